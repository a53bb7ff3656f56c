using System;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LorbeRex
{
    class FixedTabControl : TabControl
    {
        /// <summary>
        /// Empty theme names switch off visual styles for this control only. This needs the handle,
        /// so it runs in OnHandleCreated.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Disable visual style API (there is no uxtheme.dll under Mono; the default look stays)
            try
            {
                SetWindowTheme(this.Handle, "", "");
            }
            catch (DllNotFoundException)
            {
            }

            base.OnHandleCreated(e);
        }
        [DllImport("uxtheme.dll")]
        private static extern int SetWindowTheme(IntPtr hWnd, string appname, string idlist);
    }

}
