// Stand-in for SMXSharedLib.DiMessageHelper (the shared message box helper of the device
// libraries, not available here): shows the message with the standard WinForms message box.
using System.Windows.Forms;

namespace SMXSharedLib
{
    public static class DiMessageHelper
    {
        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
