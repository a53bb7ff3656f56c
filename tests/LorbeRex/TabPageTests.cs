using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorbeRex;
using Xunit;

namespace LorbeRexTests
{
    /// <summary>
    /// The Control tab's batch boxes in the MIRENO view without a project, run through Device.Main
    /// as the program starts: a timer inside the message loop works the open dialog, then closes it.
    /// </summary>
    [Collection("LorbeRex static state")]
    public class TabPageTests
    {
        private bool ticked, kept;

        private void RunMain(Action<DialogForm> act)
        {
            File.Delete(Path.ChangeExtension(Application.ExecutablePath, ".xml"));
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                DialogForm form = Application.OpenForms.OfType<DialogForm>().FirstOrDefault();
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                try
                {
                    act(form);
                }
                finally
                {
                    ((Device)typeof(DialogForm).GetField("MyParentClass", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).ForceClose = true;
                    form.Close();
                }
            };
            timer.Start();
            typeof(Device).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, new object[] { new string[0] });
            timer.Dispose();
        }

        [Fact]
        public void FocusMoveInsideControlTab_KeepsTheTickedBox()
        {
            if (!ProgramDir.Run(this, nameof(FocusMoveInsideControlTab_KeepsTheTickedBox)))
                return;

            RunMain(form =>
            {
                CheckBox config = (CheckBox)form.Controls.Find("P_ConfigcheckBox", true)[0];
                config.Checked = ticked = !config.Checked;
                // focus goes to another box of the same page, as a click on it does
                form.Controls.Find("P_SavecheckBox", true)[0].Select();
                kept = config.Checked;
                config.Checked = !ticked;
            });

            Assert.Equal(ticked, kept);
        }
    }
}
