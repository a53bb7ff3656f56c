/*
 * A modal settings dialog that edits a ConnectClass object's connection choices: serial port, TCP
 * address, RPC library path and address, and the command timeout. The constructor fills the
 * controls from the parent object and ConnectionConfig. Load shows the media controls unless
 * ConstantSetting is set, refuses to open while the device is connected, and otherwise moves
 * Connection_State to Configure. OK (button or Enter) checks both addresses, writes every value
 * back, recomputes the timeouts and returns the state to Disconnected. Cancel, Escape and closing
 * the window also return it to Disconnected, so the Configure state lasts only as long as the
 * dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConnectionClassLibrary;
using System.Net;

namespace ConnectionClassLibrary
{
    public partial class SetupForm : Form
    {
        /// <summary>
        /// Parent connection object that supplies the initial values and receives the edits; the
        /// constructor dereferences it right away, so it must not be null.
        /// </summary>
        ConnectClass MyParentClass = null;
        int CLanguageID = 0;
        
        /// <summary>
        /// Setting this relabels the media, address and dialog controls in the chosen language, and
        /// Load uses the same ID for its refusal message, so it should be set before the dialog is
        /// shown.
        /// </summary>
        public int LanguageID 
        {
            get
            {
                return CLanguageID;
            }
            set
            {
                CLanguageID = value;

                RSradioButton.Text = FastTranslate.Translate("RS-232 Cable", CLanguageID);
                EthrradioButton.Text = FastTranslate.Translate("Ethernet", CLanguageID);
                Comlabel.Text = FastTranslate.Translate("Com Port :", CLanguageID);
                IPlabel.Text = FastTranslate.Translate("IP :", CLanguageID);
                RPCIPlabel.Text = FastTranslate.Translate("IP :", CLanguageID);

                SettinggroupBox.Text = FastTranslate.Translate("Settings", CLanguageID);
                SettingOkbutton.Text = FastTranslate.Translate("OK", CLanguageID);
                Cancelbutton.Text = FastTranslate.Translate("Cancel", CLanguageID);

                this.Text = FastTranslate.Translate("Settings", CLanguageID);
            }
        }

        public SetupForm(ConnectClass P)
        {
            MyParentClass = P;

            InitializeComponent();
            // Mono closes a modal form as soon as a button's DialogResult is set, before Click runs;
            // there OK's Click sets the result itself, so a bad address keeps the dialog open.
            if (Type.GetType("Mono.Runtime") != null) SettingOkbutton.DialogResult = DialogResult.None;

            // Serial is preselected so that, if Connection_Media matches none of the three checks
            // below, the RS-232 button stays chosen.
            RSradioButton.Checked = true;

            ComPortscomboBox.Items.Clear();
            ComPortscomboBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

            // SelectedIndex is still -1 right after Clear, so in practice this runs whenever at
            // least one port exists; with no ports the box stays empty and OK leaves SerialComPort
            // unchanged.
            if (ComPortscomboBox.Items.Count > 0 && ComPortscomboBox.SelectedIndex == -1)
            {
                // Example: with ports COM1 and COM3 and a saved COM3, index 1 is chosen; with a
                // saved COM7 the first port, COM1, is chosen instead.
                if (ComPortscomboBox.Items.IndexOf(MyParentClass.SerialComPort) != -1)
                {
                    //if device is already specified in setup not overwrite.
                    ComPortscomboBox.SelectedIndex = ComPortscomboBox.Items.IndexOf(MyParentClass.SerialComPort);
                }
                else
                {
                    ComPortscomboBox.SelectedIndex = 0;
                }
            }

            //set for port selection
            if (MyParentClass.Connection_Media == ConnectionConfig.Connect_Media.Serial)
            { 
                RSradioButton.Checked = true;
            }
            //set for ethernet selection
            if (MyParentClass.Connection_Media == ConnectionConfig.Connect_Media.TCP) 
            {
                EthrradioButton.Checked = true;
            }
            //set for RPC selection
            if (MyParentClass.Connection_Media == ConnectionConfig.Connect_Media.RPC)
            {
                RPCradioButton.Checked = true;
            }
            
            //set for ip textbox
            IPAddress IPTmp;
            // Only a saved value that parses as an address is shown, in IPAddress's own text form;
            // an empty or invalid value leaves the box blank.
            if (IPAddress.TryParse(MyParentClass.IP, out IPTmp))
            {
                IPmaskedTextBox.Text = IPTmp.ToString();
            }
            //set for rpc ip textbox
            if (IPAddress.TryParse(MyParentClass.RPCIP, out IPTmp))
            {
                RPCIPmaskedTextBox.Text = IPTmp.ToString();
            }
            //set for timeout textbox
            TimeoutmaskedTextBox.Text = ConnectionConfig.Command_Timeout_Interval.ToString();
            //set for rpc dll path textbox
            RPCmaskedTextBox.Text = MyParentClass.RPCDLL;
        }

        private void SetupForm_Load(object sender, EventArgs e)
        {
            // All three blocks test the same flag; when ConstantSetting is true every media
            // control keeps the hidden state set in InitializeComponent, and only the timeout can
            // be edited.
            if (!ConnectionConfig.ConstantSetting)
            {
                DllPathbutton.Visible = RPCradioButton.Visible = RPClabel.Visible = RPCIPmaskedTextBox.Visible = RPCmaskedTextBox.Visible = true;
            }

            if (!ConnectionConfig.ConstantSetting)
            {
                EthrradioButton.Visible = true;
                IPlabel.Visible = true;
                IPmaskedTextBox.Visible = true;
            }

            if (!ConnectionConfig.ConstantSetting)
            {
                RSradioButton.Visible = true;
                Comlabel.Visible = true;
                ComPortscomboBox.Visible = true;
            }

            // While a device is connected, the dialog cancels and hides itself without touching
            // Connection_State; the return skips the Configure step, so FormClosing later finds no
            // Configure state and does not run the Cancel path.
            if (MyParentClass.Connection_State != ConnectionConfig.Connect_State.Disconnected)
            {
                MessageBox.Show(FastTranslate.Translate("Setup cannot configure while device is connected.", CLanguageID));

                DialogResult = DialogResult.Cancel;
                this.Visible = false;
                return;
            }

            MyParentClass.Connection_State = ConnectionConfig.Connect_State.Configure;
        }

        private void SettingOkbutton_Click(object sender, EventArgs e)
        {
            IPAddress IPTmp;
            string TestIP;

            //Test data of ip address if valid
            TestIP = IPmaskedTextBox.Text.Replace(" ", "").Replace(",", ".");
            if (TestIP.Length == 0 || IPAddress.TryParse(TestIP, out IPTmp)) //if entered ip is valid
            {
               //continue
            }
            else
            {
                MessageBox.Show("IP address is not valid.");
                DialogResult = DialogResult.None;
                return;
            }

            //Test data of rpc ip address if valid
            TestIP = RPCIPmaskedTextBox.Text.Replace(" ", "").Replace(",", ".");
            if (TestIP.Length == 0 || IPAddress.TryParse(TestIP, out IPTmp)) //if entered ip is valid
            {
                //continue
            }
            else
            {
                MessageBox.Show("RPC IP address is not valid.");
                DialogResult = DialogResult.None;
                return;
            }


            if (ComPortscomboBox.Text.Length != 0)
            {
                MyParentClass.SerialComPort = ComPortscomboBox.Text;
            }
            // The cleaned text is stored as typed, not the parsed address form, so an empty box
            // saves an empty string.
            MyParentClass.IP = IPmaskedTextBox.Text.Replace(" ", "").Replace(",", ".");
            MyParentClass.RPCIP = RPCIPmaskedTextBox.Text.Replace(" ", "").Replace(",", ".");
            MyParentClass.RPCDLL= RPCmaskedTextBox.Text;

            if (RSradioButton.Checked)
            {
                MyParentClass.Connection_Media = ConnectionConfig.Connect_Media.Serial;
            }
            if (EthrradioButton.Checked)
            {
                MyParentClass.Connection_Media = ConnectionConfig.Connect_Media.TCP;
            }
            if (RPCradioButton.Checked)
            {
                MyParentClass.Connection_Media = ConnectionConfig.Connect_Media.RPC;
                // A failed interface check only warns; the RPC media and DLL path are still saved
                // and the dialog still closes with OK.
                if (!MyParentClass.CheckDllInterface(MyParentClass.RPCDLL))
                {
                    MessageBox.Show("DLL Standard functions cannot be found.");
                }
            }
            //Setting for timeout
            int TimeoutTmp;
            if (Int32.TryParse(TimeoutmaskedTextBox.Text, out TimeoutTmp))
            {
                ConnectionConfig.Command_Timeout_Interval = TimeoutTmp;
            }
            // Command_Timeout_Interval keeps its previous value when the text is not a whole
            // number, and CalcTimeouts then runs on that value.
            ConnectionConfig.CalcTimeouts();

            // The state is reset before the result is set, so the FormClosing handler sees
            // Disconnected rather than Configure and does not run the Cancel path over a saved
            // configuration.
            MyParentClass.Connection_State = ConnectionConfig.Connect_State.Disconnected;

            DialogResult = DialogResult.OK;
        }

        private void Cancelbutton_Click(object sender, EventArgs e)
        {
            // Returns the parent to Disconnected before closing, undoing the Configure state that
            // Load set.
            MyParentClass.Connection_State = ConnectionConfig.Connect_State.Disconnected;

            DialogResult = DialogResult.Cancel;
        }

        private void SetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while still in the Configure state set in Load runs the Cancel path, so
            // Connection_State returns to Disconnected and Configure never outlives the dialog.
            if (MyParentClass.Connection_State == ConnectionConfig.Connect_State.Configure)
            {
                Cancelbutton_Click(sender, null);
            }
        }

        private void SetupForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter runs the full OK handler; if validation failed it has already set
                // DialogResult to None, and the check leaves it that way so the dialog stays open.
                case Keys.Enter:
                    SettingOkbutton_Click(sender, EventArgs.Empty);
                    if (this.DialogResult != DialogResult.None)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    break;
                case Keys.Escape:
                    // Setting the result closes the form; FormClosing then finds the Configure
                    // state and runs the Cancel path.
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void DllPathbutton_Click(object sender, EventArgs e)
        {
            // Only .dll files are offered; cancelling the file dialog leaves the current path
            // unchanged.
            OpenFileDialog filedlg = new OpenFileDialog();
            filedlg.Filter = "3th Party Library Files|*.dll";
            if (filedlg.ShowDialog() == DialogResult.Cancel) return;

            RPCmaskedTextBox.Text = filedlg.FileName;
        }
    }
}
