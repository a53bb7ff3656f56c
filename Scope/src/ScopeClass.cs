/*
 * Entry point and COM-visible wrapper that opens the scope window, ScopeForm, either standalone or
 * for a caller that passes its own connection. A null connection makes the class create one with
 * monitoring on and take ownership of it, and Dispose later releases it. StartDialog creates or
 * reuses the form and sets its top-row height and language. It then shows the form modal or, when
 * Monitoring is set, modeless and topmost. IsAlive and EndDialog query and close that same form.
 */
namespace Scope
{
    using System;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [Guid("648C840F-C968-4433-80D2-97BA8201D04E"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ScopeClass : IDisposable
    {
        public int AxisCount { get; set; }
        public bool SelfCreate;
        public ConnectionClassLibrary.ConnectClass ConnectClass;
        public bool Monitoring;
        private ScopeForm FMain;

        public void Dispose()
        {
            if (this.SelfCreate)
            {
                this.ConnectClass.Dispose();
            }
        }

        /// <summary>
        /// Unit labels for acceleration, distance and speed. The three arrays hold five entries
        /// each in the same order, so one index selects matching units.
        /// </summary>
        public static string[] Einheit_A = new string[] {
            "(mm/s)/s","(m/s)/s","(degr/s)/s","(rnd/sec)/s","rpm/s"
        };

        public static string[] Einheit_S = new string[] {
            "mm","m","degr","rounds","rounds"
        };

        public static string[] Einheit_V = new string[] {
            "mm/s","m/s","degr/s","rnd/sec","rpm"
        };

        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public int LanguageID = 2;

        /// <summary>
        /// Only a connection created here sets SelfCreate, so Dispose never disposes a caller's
        /// connection.
        /// </summary>
        public ScopeClass(ConnectionClassLibrary.ConnectClass InputConnectClass)
        {
            this.ConnectClass = InputConnectClass;
            AxisCount = 1;           
            if (this.ConnectClass == null)
            {
                this.ConnectClass = new ConnectionClassLibrary.ConnectClass(true);
                this.ConnectClass.Monitoring = true;
                this.SelfCreate = true;
            }
        }

        public bool IsAlive
        {
            get
            {
                if (this.FMain == null)
                {
                    return false;
                }
                return this.FMain.Visible;
            }
        }

        public void EndDialog()
        {
            if ((this.FMain == null) || this.FMain.IsDisposed)
            {
                return;
            }
            this.FMain.Dispose();
        }

        [STAThread]
        private static void Main(string[] args)
        {
            ScopeClass class2 = new ScopeClass(null) {
                Monitoring = false
            };
            // Monitoring is false, so ShowDialog blocks until the window closes, and only then is
            // the connection disposed.
            class2.StartDialog(true);
            class2.Dispose();
        }

        public void StartDialog(bool Tools = false)
        {
            // A form closed through EndDialog is disposed, so the next call builds a new one.
            if ((this.FMain == null) || this.FMain.IsDisposed)
            {
                this.FMain = new ScopeForm(this);
            }

            if ( Tools )
            {
                // With Tools, the top row is shown at a fixed 45 pixels; otherwise its height is
                // set to 0.
                this.FMain.MaintableLayoutPanel.RowStyles[0].SizeType = SizeType.Absolute;
                this.FMain.MaintableLayoutPanel.RowStyles[0].Height = 45;
            }
            else
                this.FMain.MaintableLayoutPanel.RowStyles[0].Height = 0;
            this.FMain.LanguageID = this.LanguageID;
            if (this.Monitoring)
            {
                this.FMain.TopMost = true;
                this.FMain.Show();
                this.FMain.Focus();
            }
            else
            {
                this.FMain.ShowDialog();
            }
        }
    }
}
