/*
 * Acts as a Windows Forms front end for one ConnectClass instance. It holds no connection state of
 * its own. A Statustimer tick every 500 ms reads the parent's connection, device and transmit
 * states and redraws the buttons, status strip, device info box and window title from them. The
 * click handlers only ask the parent to act (connect, disconnect, show settings, upload, download,
 * read CRCs, send one command), and the next tick shows the result. So a handler may disable a
 * button, and the tick decides when it comes back. File transfers read or write disk files through
 * standard dialogs around the parent's upload and download calls. In debug mode a second timer
 * writes the head of the parent's command queue into Infolabel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

using System.Collections.Generic;

using static ConnectionClassLibrary.ConnectionConfig;

namespace ConnectionClassLibrary
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Backing field for LanguageID. It is also passed to every FastTranslate call in the
        /// status tick, so a change affects the labels written from then on.
        /// </summary>
        int CLanguageID;
        /// <summary>
        /// Setting the language translates the cached button texts at once and relabels the
        /// settings button and device info box. The connect button's text is not changed here; the
        /// status tick copies Txt_Connect or Txt_DisConnect onto it once the state is Connected or
        /// Disconnected.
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

                Txt_SettingButton = FastTranslate.Translate("Settings", CLanguageID);
                Txt_Connect = FastTranslate.Translate("Connect", CLanguageID);
                Txt_DisConnect = FastTranslate.Translate("Disconnect", CLanguageID);

                Settingsbutton.Text = Txt_SettingButton;
                DIgroupBox.Text = FastTranslate.Translate("Device Info", CLanguageID);
            }
        }

        /// <summary>
        /// The three Txt_ strings start in English and are replaced only when LanguageID is set.
        /// </summary>
        string Txt_SettingButton = "Settings";
        string Txt_Connect = "Connect";
        string Txt_DisConnect = "Disconnect";


        /// <summary>
        /// The form's only link to the connection. Every handler and timer tick reads it without a
        /// null check.
        /// </summary>
        ConnectClass MyParentClass = null;
        public MainForm(ConnectClass P)
        {
            // With a null parent the constructor returns before InitializeComponent, so the form
            // gets no controls.
            if (P == null) return;

            MyParentClass = P;
            InitializeComponent();

            // Overrides the designer's fixed "Connect" caption with the cached text.
            Connectbutton.Text = Txt_Connect;
            
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // In monitoring mode the window stays on top and has no taskbar button. Further down,
            // the Data button is hidden as well.
            if (MyParentClass.Monitoring)
            {
                TopMost = true;
                ShowInTaskbar = false;
            }

            // Shows the COM port or IP address of the selected medium in the status strip. For
            // None it shows the enum name.
            switch (MyParentClass.Connection_Media)
            {
                case ConnectionConfig.Connect_Media.Serial:
                    ConnStatusLabel.Text = MyParentClass.SerialComPort;
                    break;
                case ConnectionConfig.Connect_Media.TCP:
                    ConnStatusLabel.Text = MyParentClass.IP;
                    break;
                case ConnectionConfig.Connect_Media.None:
                    ConnStatusLabel.Text = Connect_Media.None.ToString();
                    break;
            }

            if (MyParentClass.Monitoring)
            {
                this.Databutton.Visible = false;
            }

            // Debug mode shows the send/receive counters and starts Debugtimer, which the designer
            // gives a 1 ms interval.
            if (ConnectClass.DebugMode)
            {
                PacketsStatusLabel.Visible = true;
                Debugtimer.Enabled = true;

                Debugbutton2.Visible = Debugbutton1.Visible = true;
            }
            else
            {
                // Outside debug mode the form is narrowed to end just past the device info box.
                // With the designer values this is 108 + 139 + 20 = 267 pixels, which cuts off
                // most of the debug list, Infolabel and the Send controls.
                this.Width = DIgroupBox.Left + DIgroupBox.Width + 20;
            }
        }
        /// <summary>
        /// Writes into the alarm label only. The next status tick hides that label when the
        /// packet's AlarmCode is 0 and otherwise overwrites the text with the code.
        /// </summary>
        public void ShowErr(string Err)
        {
            this.AlarmStatusLabel.Text = Err;
        }


        /// <summary>
        /// Disables the button straight away so it cannot be clicked twice. The status tick
        /// re-enables it when the state settles at Connected or Disconnected.
        /// </summary>
        private void Connectbutton_Click(object sender, EventArgs e)
        {

            Connectbutton.Enabled = false;
            if (MyParentClass.Connection_State == Connect_State.Connected)
            {
                // Clearing Boarding before disconnecting stops the title from blinking and sets it
                // back to "Connection" on the next tick.
                MyParentClass.Boarding = "";
                MyParentClass.Disconnect();
                this.ConfigVerifypictureBox.Visible = false;

            }
            else if (MyParentClass.Connection_State == Connect_State.Disconnected)
            {
                // Clears the previous error so the debug text shows only errors from this attempt.
                MyParentClass.ErrorMessage = "";
                MyParentClass.Connect();
            }

        }
        /// <summary>
        /// After the settings dialog closes, the status label is refreshed for Serial or TCP. When
        /// the medium becomes None, the label keeps its previous text.
        /// </summary>
        private void Settingsbutton_Click(object sender, EventArgs e)
        {
            MyParentClass.ShowSetting();

            switch (MyParentClass.Connection_Media)
            {
                case ConnectionConfig.Connect_Media.Serial:
                    ConnStatusLabel.Text = MyParentClass.SerialComPort;
                    break;
                case ConnectionConfig.Connect_Media.TCP:
                    ConnStatusLabel.Text = MyParentClass.IP;
                    break;
            }
        }

        /// <summary>
        /// Runs every 500 ms and rebuilds the whole UI from the parent's state. The order of steps
        /// matters. Later blocks override earlier ones: the transmit-state switch disables buttons
        /// that the device-state logic just enabled. Toggling between two image keys or two titles
        /// on each tick produces a blink with a one-second period.
        /// </summary>
        private void Statustimer_Tick(object sender, EventArgs e)
        {

            // The Upload/Download menus follow the device type. Compact shows only the
            // configuration items, Modular shows configuration and program, and Unknown hides all
            // four.
            switch (MyParentClass.ConnectedDeviceType)
            {
                case Connected_Device_Type.Compact:
                    UL_ProgramToolStripMenuItem.Visible = false;
                    DL_ProgramToolStripMenuItem.Visible = false;
                    UL_ConfigToolStripMenuItem.Visible = true;
                    DL_ConfigToolStripMenuItem.Visible = true;

                    break;
                case Connected_Device_Type.Modular:

                    UL_ProgramToolStripMenuItem.Visible = true;
                    DL_ProgramToolStripMenuItem.Visible = true;
                    UL_ConfigToolStripMenuItem.Visible = true;
                    DL_ConfigToolStripMenuItem.Visible = true;
                    break;
                case Connected_Device_Type.Unknown:
                    UL_ProgramToolStripMenuItem.Visible = false;
                    DL_ProgramToolStripMenuItem.Visible = false;
                    UL_ConfigToolStripMenuItem.Visible = false;
                    DL_ConfigToolStripMenuItem.Visible = false;
                    break;
            }

            switch (MyParentClass.Connection_State)
            {
                case Connect_State.Configure:
                    // During configuring, connecting and disconnecting, both Connect and Settings
                    // stay locked.
                    Connectbutton.Enabled = Settingsbutton.Enabled = false;
                    break;
                case Connect_State.Connecting:

                    Connectbutton.Enabled = Settingsbutton.Enabled = false;

                    break;
                case Connect_State.Connected:
                    // The same string is used as the image key and the caption. ButtonimageList
                    // has a "Disconnect" key, so the icon matches only while the text is
                    // untranslated.
                    Connectbutton.ImageKey = Connectbutton.Text = Txt_DisConnect;
                    Settingsbutton.Enabled = false;

                    Connectbutton.Enabled = true;

                    // The device-type label is written once per connection. It is blanked again
                    // only in the Disconnected state.
                    if (DI_Devicelabel.Text == "")
                    {
                        DI_Devicelabel.Text = FastTranslate.Translate("Device Type: ", CLanguageID) + "\t" + MyParentClass.ConnectedDeviceType.ToString();
                    };

                    // The info box is filled once, while it is hidden. This happens only when the
                    // device reports a state other than None or Stop and no upload is running. It
                    // is hidden again on disconnect or when an upload starts, so it is refreshed
                    // afterwards.
                    if (!DIgroupBox.Visible &&
                        MyParentClass.Device_State != Device_State.None &&
                        MyParentClass.Device_State != Device_State.Stop &&
                        MyParentClass.Transmit_State != ConnectionConfig.Transmit_State.Upload)
                    {
                        switch (MyParentClass.ConnectedDeviceType)
                        {
                            case Connected_Device_Type.Compact:
                                SystemInfo_Compact_Typ S1 = MyParentClass.Diag_SystemInfo_Compact;
                                if (S1 != null)
                                {
                                    DIgroupBox.Visible = true;
                                    DI_CRC_Gesammtlabel.Text = FastTranslate.Translate("CRC Total: ", CLanguageID) + "\t" + S1.CRC_Gesammt;
                                    DI_CRC_Configlabel.Text = FastTranslate.Translate("CRC Config: ", CLanguageID) + "\t" + S1.CRC_Config;
                                    DI_CRC_PLClabel.Text = FastTranslate.Translate("CRC PLC: ", CLanguageID) + "\t" + S1.CRC_PLC;
                                    DI_UploadCountlabel.Text = FastTranslate.Translate("Transfer Count: ", CLanguageID) + "\t" + S1.UploadCount;
                                    DI_SeriellNbrlabel.Text = FastTranslate.Translate("Serial No.: ", CLanguageID) + "\t" + S1.SeriellNbr;
                                    DI_Versionsnummerlabel.Text = FastTranslate.Translate("Firmware: ", CLanguageID) + "\t" + S1.Firm_V1.ToString() + "." + S1.Firm_V2.ToString() + "." +
                                                         S1.Firm_V3.ToString() + "." + S1.Firm_V4.ToString();
                                }
                                break;
                            case Connected_Device_Type.Modular:
                                SystemInfo_Modular_Typ S2 = MyParentClass.Diag_SystemInfo_Modular;
                                if (S2 != null)
                                {
                                    DIgroupBox.Visible = true;
                                    // Modular info has no total CRC field, so that line is blanked
                                    // and the box shows five filled lines.
                                    DI_CRC_Gesammtlabel.Text = "";
                                    DI_CRC_Configlabel.Text = FastTranslate.Translate("CRC Config: ", CLanguageID) + "\t" + S2.CRC_Config2;
                                    DI_CRC_PLClabel.Text = FastTranslate.Translate("CRC PLC: ", CLanguageID) + "\t" + S2.CRC_PLC2;
                                    DI_UploadCountlabel.Text = FastTranslate.Translate("Transfer Count: ", CLanguageID) + "\t" + S2.UploadCount;
                                    DI_SeriellNbrlabel.Text = FastTranslate.Translate("Serial No.:", CLanguageID) + "\t" + S2.SeriellNbr;
                                    DI_Versionsnummerlabel.Text = FastTranslate.Translate("Firmware: ", CLanguageID) + "\t" + S2.Firm_V1.ToString() + "." + S2.Firm_V2.ToString() + "." +
                                                            S2.Firm_V3.ToString() + "." + S2.Firm_V4.ToString();
                                }
                                break;
                        }
                    }

                    break;
                case Connect_State.Disconnecting:
                    Connectbutton.Enabled = Settingsbutton.Enabled = false;
                    Databutton.Enabled = Runbutton.Enabled = false;
                    // While disconnecting, the device state is reset so the Run button disables
                    // itself below.
                    MyParentClass.Device_State = Device_State.None;
                    break;
                case Connect_State.Disconnected:
                    DI_Devicelabel.Text = "";
                    Connectbutton.ImageKey = Connectbutton.Text = Txt_Connect;
                    Connectbutton.Enabled = Settingsbutton.Enabled = true;
                    Databutton.Enabled = Runbutton.Enabled = false;
                    DIgroupBox.Visible = false;
                    MyParentClass.Device_State = Device_State.None;
                    // Resets the progress bar in case a transfer was interrupted by the
                    // disconnect.
                    UDStripProgressBar.Value = 0;

                    break;
            }
            // With no medium selected, Connect stays disabled even though the Disconnected branch
            // above enabled it.
            if (MyParentClass.Connection_Media == Connect_Media.None)
            {
                Connectbutton.Enabled = false;;
            }
            
            // The device state is only meaningful while connected. Forcing None here keeps the Run
            // and Data buttons disabled in every other state.
            if (MyParentClass.Connection_State != Connect_State.Connected)
                MyParentClass.Device_State = Device_State.None;

            // Builds the counter text, e.g. "S12-R11" for 12 sent and 11 received. The label is
            // visible only in debug mode.
            PacketsStatusLabel.Text = "S" + MyParentClass.SendCounter + "-R" + MyParentClass.ReceiveCounter;
            // Alarm and failure labels appear only for a nonzero code. The code replaces any text
            // set through ShowErr.
            AlarmStatusLabel.Visible = (MyParentClass.Packet.AlarmCode == 0) ? false : true;
            if (MyParentClass.Packet.AlarmCode != 0)
            {
                AlarmStatusLabel.Text = MyParentClass.Packet.AlarmCode.ToString();
            }
            FailureStatusLabel.Visible = (MyParentClass.Packet.FehlerCode == 0) ? false : true;
            if (MyParentClass.Packet.FehlerCode != 0)
            {
                FailureStatusLabel.Text = MyParentClass.Packet.FehlerCode.ToString();
            }

            // Run is clickable, with a hand cursor, only while the device reports some state. The
            // transmit-state switch further down may disable it again.
            Runbutton.Enabled = (MyParentClass.Device_State == ConnectionConfig.Device_State.None) ? false : true;
            if (MyParentClass.Device_State != ConnectionConfig.Device_State.None)
            {
                Runbutton.Cursor = Cursors.Hand;
            }
            else
            {
                Runbutton.Cursor = Cursors.Default;
            }

            ConfigVerifypictureBox.Visible = MyParentClass.Config_Verify;
            ProgramVerifypictureBox.Visible = MyParentClass.Program_Verify;
            // Button logic that depends on the device state applies only while no transfer runs.
            // During any transfer the Data button stays disabled.
            if (MyParentClass.Transmit_State == ConnectionConfig.Transmit_State.Idle)
            {
                switch (MyParentClass.Device_State)
                {
                    case ConnectionConfig.Device_State.None:
                        Databutton.Enabled = Runbutton.Enabled = false;
                        break;

                    case ConnectionConfig.Device_State.Init:
                    case ConnectionConfig.Device_State.SelfCheck:
                    case ConnectionConfig.Device_State.BusInit:
                        // During init, self-check and bus init, the run icon alternates between
                        // Init and InitD on each tick.
                        if (Runbutton.ImageKey == "Init")
                        {
                            Runbutton.ImageKey = "InitD";
                        }
                        else
                        {
                            Runbutton.ImageKey = "Init";
                        }
                        ;
                        Databutton.Enabled = false;

                        break;

                    case ConnectionConfig.Device_State.Run:
                    case ConnectionConfig.Device_State.Failure:
                    case ConnectionConfig.Device_State.Alarm:
                    case ConnectionConfig.Device_State.RunIntern:
                        // While the device runs or reports failure or alarm, the button shows
                        // STOP, meaning a click asks for stop.
                        if (Runbutton.ImageKey != "STOP")
                        {
                            Runbutton.ImageKey = "STOP";
                        }
                        Databutton.Enabled = false;

                        break;

                    // In Stop the button offers RUN, and Data is enabled only on a live
                    // connection, so transfers are started only while the device is stopped.
                    case ConnectionConfig.Device_State.Stop:
                        if (Runbutton.ImageKey != "RUN")
                        {
                            Runbutton.ImageKey = "RUN";
                        }
                        if (MyParentClass.Connection_State == Connect_State.Connected)
                            Databutton.Enabled = true;
                        break;
                }
            }
            else
            {
                Databutton.Enabled = false;
            }

            //Config status
            if (MyParentClass.Boarding != "")
            {
                // When Boarding text is set, the title alternates between it and an empty string
                // on each tick. Otherwise the title is fixed to "Connection", which replaces the
                // designer's versioned title.
                if (this.Text != MyParentClass.Boarding)
                {
                    this.Text = MyParentClass.Boarding;
                }
                else
                {
                    this.Text = "";
                }
            }
            else
            {
                this.Text = "Connection";
            }

            // Runs after the device-state logic, so during uploads or locked transfers it has the
            // last word on Run and Connect.
            switch (MyParentClass.Transmit_State)
            {
                case Transmit_State.Upload:
                case Transmit_State.UploadPrf:
                case Transmit_State.UploadSmf:
                    Runbutton.Enabled = false;
                    Connectbutton.Enabled = false;

                    Runbutton.ImageKey = "Upload";
                    break;
                case Transmit_State.CheckValid:

                    // With ButtonLock set, the check cannot be interrupted. Without it, the icon
                    // blinks, which marks that a click on Run will abort.
                    if (MyParentClass.ButtonLock)
                    {
                        Runbutton.Enabled = false;
                        Connectbutton.Enabled = false;
                        Runbutton.ImageKey = "Check";
                    }
                    else
                    {
                        if (Runbutton.ImageKey == "Check")
                        {
                            Runbutton.ImageKey = "Stop";
                        }
                        else
                        {
                            Runbutton.ImageKey = "Check";
                        }
                    }


                    break;
                case Transmit_State.Download:
                case Transmit_State.DownloadBinary:
                    if (MyParentClass.ButtonLock)
                    {
                        Runbutton.Enabled = false;
                        Connectbutton.Enabled = false;
                        Runbutton.ImageKey = "Download";
                    }
                    else
                    {
                        if (Runbutton.ImageKey == "Download")
                        {
                            Runbutton.ImageKey = "Stop";
                        }
                        else
                        {
                            Runbutton.ImageKey = "Download";
                        }
                    }
                    break;

            }

            // Over TCP, the Serial button appears only while the device is in bus init. On other
            // media its visibility is left unchanged.
            if (MyParentClass.Connection_Media == ConnectionConfig.Connect_Media.TCP)
            {
                Serialbutton.Visible = (MyParentClass.Device_State == Device_State.BusInit);
            }


            if (MyParentClass.Transmit_State == Transmit_State.Upload)
            {
                DIgroupBox.Visible = false;
            }

            // The progress bar follows the parent's percentage only during a transfer. The value
            // must stay within the bar's default range of 0 to 100, or the ToolStripProgressBar
            // setter throws.
            if (MyParentClass.Transmit_State == Transmit_State.Upload ||
                MyParentClass.Transmit_State == Transmit_State.DownloadBinary ||
                MyParentClass.Transmit_State == Transmit_State.Download ||
                MyParentClass.Transmit_State == Transmit_State.CheckValid ||
                MyParentClass.Transmit_State == Transmit_State.UploadPrf ||
                MyParentClass.Transmit_State == Transmit_State.UploadSmf)
            {
                UDStripProgressBar.Value = MyParentClass.CurrentProcessPercent;
            }
            else
            {
                UDStripProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Builds a multi-line diagnostic text for Infolabel from the parent's queue, last error,
        /// packet ticker and transmit state.
        /// </summary>
        private void Debugtimer_Tick(object sender, EventArgs e)
        {
            if (ConnectClass.DebugMode)
            {
                string DM = "Commands Qeue: " + MyParentClass.Commands.Count;
                DM += "\n" + MyParentClass.ErrorMessage;
                DM += "\nSystem ticker : " + MyParentClass.Packet.Systemticker.ToString();
                DM += "\nTRS: " + MyParentClass.Transmit_State.ToString();

                // Commands[0] is read only while the queue is locked, so the head entry is not
                // removed between the count check and the reads. The first count line is read
                // before the lock.
                lock (MyParentClass.Commands)
                {
                    if (MyParentClass.Commands.Count > 0)
                    {
                        DM += "\n" + MyParentClass.Commands[0].Cmd.ToString().ToLower();
                        if (MyParentClass.Packet != null)
                        {
                            DM += "\n" + MyParentClass.Packet.CommandAck.ToString().ToLower();
                           
                        }

                        // Shown as the total number of attempts. For example, MaxRetry 2 gives
                        // "RTL:3".
                        DM += "\nRTL:" + (MyParentClass.Commands[0].MaxRetry + 1);
                        DM += "\nTimeout:" + MyParentClass.Commands[0].TimeOutInterval + " (ms)";
                        DM += "\nSM:" + MyParentClass.CurrentSendMode;


                        if (MyParentClass.Transmit_State == Transmit_State.Upload ||
                MyParentClass.Transmit_State == Transmit_State.DownloadBinary ||
                MyParentClass.Transmit_State == Transmit_State.Download ||
                MyParentClass.Transmit_State == Transmit_State.CheckValid ||
                MyParentClass.Transmit_State == Transmit_State.UploadPrf ||
                MyParentClass.Transmit_State == Transmit_State.UploadSmf)
                        {
                            // During transfers this adds block progress, e.g. "Blk:40 / 128", and,
                            // when a reply packet exists, its packet counter and reserved field.
                            DM += " \nBlk:" + MyParentClass.Commands[0].SendCounter + " / " + MyParentClass.Commands[0].TotalBlocks;
                            if (MyParentClass.Commands[0].RecievePacket != null)
                            {
                                DM += "\nPCounter:" + MyParentClass.Commands[0].RecievePacket.Packet_Counter;
                                DM += "\nReserver:" + MyParentClass.Commands[0].RecievePacket.Reserved;
                            }
                        }

                    }
                }

                Infolabel.Text = DM;
            }
        }

        /// <summary>
        /// Ignored while ButtonLock is set. During a check or download, a click requests an abort
        /// by setting Transmit_State to Abort. Uploads, flash writes and config reports cannot be
        /// interrupted here. Only Idle goes on to a run/stop request.
        /// </summary>
        private void Runbutton_Click(object sender, EventArgs e)
        {
            if (MyParentClass.ButtonLock) return;
            switch (MyParentClass.Transmit_State)
            {
                case Transmit_State.CheckValid:
                case Transmit_State.Download:
                case Transmit_State.DownloadBinary:
                    MyParentClass.Transmit_State = Transmit_State.Abort;
                    UDStripProgressBar.Value = 0;
                    return;
                case Transmit_State.Upload:
                case Transmit_State.WriteToFlash:
                case Transmit_State.ReportConfig:
                    return;
                case Transmit_State.Idle:
                    break;
                default:
                    return;

            }
            

            Debug.Assert(MyParentClass.Transmit_State == Transmit_State.Idle, "Group Idle");

            // In Stop the handler evaluates GotoRun, and in every other device state GotoStop.
            // When the call returns false, Transmit_State is set back to Idle.
            switch (MyParentClass.Device_State)
            {
                case ConnectionConfig.Device_State.Stop:
                    if (MyParentClass.GotoRun)
                    {
                        
                    }
                    else
                    {
                        MyParentClass.Transmit_State = Transmit_State.Idle;
                        return;
                    }
                    break;
                default:
                    if (MyParentClass.GotoStop)
                    {
                        
                    }
                    else
                    {
                        MyParentClass.Transmit_State = Transmit_State.Idle;
                        return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the upload/download menu at the button's top-left corner.
        /// </summary>
        private void Databutton_Click(object sender, EventArgs e)
        {
            DatacontextMenuStrip.Show(Databutton, Point.Empty);
        }

        /// <summary>
        /// Handles both download menu items; the designer wires the Program item to this method
        /// too. Which one was clicked is read from the sender. The Program download also passes
        /// flash sector 2. A null result from the parent ends the handler without a dialog.
        /// </summary>
        private void DL_ConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] DATA=null;
            if (sender == DL_ConfigToolStripMenuItem)
            {
                DATA = MyParentClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG);
            }
            if (sender == DL_ProgramToolStripMenuItem)
            {
                DATA = MyParentClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG, ConnectionConfig.Command_Code.DS_SETFLASHSECTOR2);
            }
            UDStripProgressBar.Value = 0;

            if (DATA == null) return;

            
            System.Windows.Forms.SaveFileDialog F = new  SaveFileDialog();
            F.Filter = "Compact Binary Files|*.cfd|Modular Binary Files|*.cfd100Conf1|Modular Program Files|*.cfd100Prog1";

            if (F.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            // The file gets HeaderLen zero bytes in front of the data. With a header of h bytes
            // and n data bytes, it is h + n bytes long. The upload handlers skip the same header
            // by seeking past it.
            byte[] WriteData = new byte[DATA.Length + ConnectionConfig.HeaderLen];
            DATA.CopyTo(WriteData, ConnectionConfig.HeaderLen);

            FileStream FileD=null;
            // Create truncates an existing file and CreateNew makes a new one, so either way the
            // file holds only the new bytes.
            if (File.Exists(F.FileName))
            {
                FileD = new FileStream(F.FileName, FileMode.Create);
            }
            else
            {
                FileD = new FileStream(F.FileName, FileMode.CreateNew);
            }

            FileD.Write(WriteData, 0, WriteData.Length);
            FileD.Close();

        }

        /// <summary>
        /// Reads the configuration from a chosen file and uploads it. A Modular device is first
        /// switched to flash sector 1, and the upload is cancelled if that fails.
        /// </summary>
        private void UL_ConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog F = new OpenFileDialog();
            F.Filter = "Compact Binary Files|*.cfd|Modular Binary Files|*.cfd100Conf1";

            if (F.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            FileStream FileD = null;

            FileD = new FileStream(F.FileName, FileMode.Open);
            // Reads exactly Device_ConfigLen bytes after the header. A shorter file leaves the
            // rest of the buffer as zeros, and extra bytes are ignored.
            byte[] Filedata = new byte[MyParentClass.Device_ConfigLen];
            FileD.Position = ConnectionConfig.HeaderLen;
            FileD.Read(Filedata, 0, Filedata.Length);
            FileD.Close();

            if (MyParentClass.ConnectedDeviceType == Connected_Device_Type.Modular)
            {
                if (MyParentClass.SetFlashSector(ConnectionConfig.Command_Code.DS_SETFLASHSECTOR1) == false) return;
            }
            // The upload runs in this call, and its result is shown in a message box before the
            // progress bar is cleared.
            System.Windows.Forms.MessageBox.Show("Data upload state : " + MyParentClass.Upload(Filedata, ConnectionConfig.UploadCommand.Config).ToString());
            UDStripProgressBar.Value = 0;
        }

        /// <summary>
        /// Both debug buttons read a verification property on the parent and report "Done" when it
        /// returns true.
        /// </summary>
        private void Debugbutton_Click(object sender, EventArgs e)
        {
            if (MyParentClass.SetConfig_Verified)
            {
                MessageBox.Show("Done");
            }
        }

        private void Debugbutton2_Click(object sender, EventArgs e)
        {
            if (MyParentClass.SetProgram_Verified)
            {
                MessageBox.Show("Done");
            }
        }

        /// <summary>
        /// Same path as the configuration upload, but it reads Device_ProgLen bytes and selects
        /// flash sector 2 on Modular devices. The upload command passed is still Config.
        /// </summary>
        private void UL_ProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog F = new OpenFileDialog();
            F.Filter = "Modular Program Files|*.cfd100Prog1";

            if (F.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            FileStream FileD = null;

            FileD = new FileStream(F.FileName, FileMode.Open);
            byte[] Filedata = new byte[MyParentClass.Device_ProgLen];
            FileD.Position = ConnectionConfig.HeaderLen;
            FileD.Read(Filedata, 0, Filedata.Length);
            FileD.Close();

            if (MyParentClass.ConnectedDeviceType == Connected_Device_Type.Modular)
            {
                if (MyParentClass.SetFlashSector(ConnectionConfig.Command_Code.DS_SETFLASHSECTOR2) == false) return;
            }
            System.Windows.Forms.MessageBox.Show("Data upload state : " + MyParentClass.Upload(Filedata, ConnectionConfig.UploadCommand.Config).ToString());
            UDStripProgressBar.Value = 0;
        }

        /// <summary>
        /// Asks the parent to send the serial request. The button is visible only over TCP during
        /// bus init.
        /// </summary>
        private void Serialbutton_Click(object sender, EventArgs e)
        {
            MyParentClass.Request_SendSerial();
        }

        /// <summary>
        /// Downloads the PRF block. The CRC is shown even when no data came back; only then does
        /// the handler stop. The file is written raw, with no header.
        /// </summary>
        private void pRFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] DATA =null;
            UDStripProgressBar.Value = 0;

            int CRC=0;
            DATA = MyParentClass.Download_PRF(out CRC);

            MessageBox.Show("PRF CRC : " + CRC);

            if (DATA == null) return;


            System.Windows.Forms.SaveFileDialog F = new SaveFileDialog();
            F.Filter = "PRF Binary Files|*.prf";

            if (F.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;


            FileStream FileD = null;
            if (File.Exists(F.FileName))
            {
                FileD = new FileStream(F.FileName, FileMode.Create);
            }
            else
            {
                FileD = new FileStream(F.FileName, FileMode.CreateNew);
            }

            FileD.Write(DATA, 0, DATA.Length);
            FileD.Close();
        }

        /// <summary>
        /// Uploads a PRF file. It reads Device_PRFLen bytes from the very start of the file, since
        /// PRF files are saved without a header.
        /// </summary>
        private void pRFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog F = new OpenFileDialog();
            F.Filter = "PRF Binary Files|*.prf";

            if (F.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            FileStream FileD = null;

            FileD = new FileStream(F.FileName, FileMode.Open);
            byte[] Filedata = new byte[MyParentClass.Device_PRFLen];
            FileD.Read(Filedata, 0, Filedata.Length);
            FileD.Close();

            System.Windows.Forms.MessageBox.Show("Data upload state : " + MyParentClass.Upload(Filedata, ConnectionConfig.UploadCommand.PRF).ToString());
            UDStripProgressBar.Value = 0;
        }

        /// <summary>
        /// Same flow as the PRF download, for the SMF block, saved as a raw .smf file.
        /// </summary>
        private void sMFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] DATA = null;
            UDStripProgressBar.Value = 0;
            int CRC = 0;
            DATA = MyParentClass.Download_SMF(out CRC);

            MessageBox.Show("SMF CRC : " + CRC);

            if (DATA == null) return;


            System.Windows.Forms.SaveFileDialog F = new SaveFileDialog();
            F.Filter = "PRF Binary Files|*.smf";

            if (F.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;


            FileStream FileD = null;
            if (File.Exists(F.FileName))
            {
                FileD = new FileStream(F.FileName, FileMode.Create);
            }
            else
            {
                FileD = new FileStream(F.FileName, FileMode.CreateNew);
            }

            FileD.Write(DATA, 0, DATA.Length);
            FileD.Close();
        }
        /// <summary>
        /// Copies a marshalable structure into a byte array of its unmanaged size. It writes the
        /// structure into a temporary unmanaged buffer and then copies that buffer into the array.
        /// The finally block frees the buffer even if marshalling throws. false is passed because
        /// the buffer is new and holds no old structure to release.
        /// </summary>
        public static byte[] StructureToByteArray(object obj)
        {
            int len = Marshal.SizeOf(obj);

            byte[] arr = new byte[len];

            IntPtr ptr = Marshal.AllocHGlobal(len);

            try
            {
                Marshal.StructureToPtr(obj, ptr, false);

                Marshal.Copy(ptr, arr, 0, len);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return arr;
        }


        /// <summary>
        /// Unlike PRF, the SMF upload takes the whole file, whatever its length. The bytes are
        /// written back to the same file unchanged before the upload.
        /// </summary>
        private void sMFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog F = new OpenFileDialog();
            F.Filter = "SMF Binary Files|*.smf";

            if (F.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            FileStream FileD = null;

            FileD = new FileStream(F.FileName, FileMode.Open);
            byte[] Filedata = new byte[FileD.Length];
            FileD.Read(Filedata, 0, Filedata.Length);
            FileD.Close();


            FileD = new FileStream(F.FileName, FileMode.Truncate);
            FileD.Write(Filedata, 0, Filedata.Length);
            FileD.Close();

            System.Windows.Forms.MessageBox.Show("Data upload state : " + MyParentClass.Upload(Filedata, ConnectionConfig.UploadCommand.SMF).ToString());
            UDStripProgressBar.Value = 0;
        }

        /// <summary>
        /// Reads both CRCs in one request. The false branch covers any failure the parent reports.
        /// </summary>
        private void pRFSMFCRCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int SMF_CRC=0,PRF_CRC=0;

            if (MyParentClass.Download_PRFSMF_CRC(out SMF_CRC, out PRF_CRC))
            {
                System.Windows.Forms.MessageBox.Show("SMF CRC : " + SMF_CRC + "\nPRF CRC : " + PRF_CRC);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Cannot Retrive SMF and PRF CRCs");
            }
        }

        /// <summary>
        /// Sends one raw command whose number is typed in the text box, which defaults to "5". Any
        /// integer is cast to Command_Code, even one the enum does not define. Text that is not a
        /// number does nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int cmd = 5;
            
            if (int.TryParse(CommandtextBox.Text, out cmd))
            {
                 Command cmdd = new Command(MyParentClass.ConnectedDeviceType, (Command_Code)cmd, 0, MyParentClass.CurrentSendMode);
                 // The command is passed by reference, and its State and reply packet are read
                 // after the call. The response label is cleared first, so it stays empty unless
                 // the command succeeded.
                 MyParentClass.SendCommand(ref cmdd);
                Responcelabel.Text = "";
                if (cmdd.State == Command_State.Success)
                {
                    Responcelabel.Text = ((int)cmdd.RecievePacket.CommandAck).ToString();
                }
            }

            
        }
    }
}
