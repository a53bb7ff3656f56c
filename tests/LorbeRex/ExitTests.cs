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
    /// Device.Main ends once its dialog is closed, also when the close comes from a message
    /// handled inside a DoEvents loop (as Exit does when chosen while a device wait pumps).
    /// </summary>
    [Collection("LorbeRex static state")]
    public class ExitTests
    {
        [Fact]
        public void CloseFromInsideDoEvents_EndsMain()
        {
            if (!ProgramDir.Run(this, nameof(CloseFromInsideDoEvents_EndsMain)))
                return;
            File.Delete(Path.ChangeExtension(Application.ExecutablePath, ".xml"));
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                DialogForm form = Application.OpenForms.OfType<DialogForm>().FirstOrDefault();
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                // the host's way out: no exit question
                ((Device)typeof(DialogForm).GetField("MyParentClass", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).ForceClose = true;
                form.BeginInvoke(new MethodInvoker(form.Close));
                Application.DoEvents();
            };
            timer.Start();

            // a Main that never returns keeps the child process alive until ProgramDir.Run gives up
            typeof(Device).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, new object[] { new string[0] });
            timer.Dispose();
        }
    }
}
