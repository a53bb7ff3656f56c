/*
 * Keeps the dialog's toolbar, menus and status strip in step with the connected device, and moves
 * configuration, PRF and SMF data between files and the device. Each download or upload handler
 * follows the same order: StartDevice, GotoStop, a one-second wait, setting DataDoc.Boarding, then
 * the transfer. Statustimer_Tick runs on every timer tick. It reads the connection, device and
 * transmit states and uses them to enable or lock controls through Device_DU_Lock and DeviceLock,
 * and to fill the status labels and the progress bar. While a transfer runs, the tick sets
 * MyParentClass.Freez and shows DataDoc.Boarding with the percentage. The diagnosis and scope tab
 * handlers skip their refresh while Freez is set, and the tick clears Freez once the device is
 * idle again. The activation handlers change Parameter.Active, clear ActiveParams and re-run the
 * tree selection handler.
 */
using System;
using System.Windows.Forms;
using System.IO;
using LorbeRex.Tools;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;

using static LorbeRex.DataClass;
using static ConnectionClassLibrary.ConnectionConfig;
using ConnectionClassLibrary;
using Scope;
using System.Collections.Generic;

namespace LorbeRex
{
    public partial class DialogForm
    {

        /// <summary>
        /// شارژی دستگاه برای خواندن و نوشتن قفل می شود
        /// </summary>
        /// <param name="Lock"></param>
        public void Device_DU_Lock(bool Lock = true)
        {
            // Device_DU_Locked is read by Statustimer_Tick, which unlocks only when this flag is
            // set, so the flag must follow the last call here. Every listed control gets the
            // inverse of Lock, so the default call disables all read, send, report and
            // download/upload items.
            Device_DU_Locked = Lock;
            bool bl = !Lock;
            prfSmfCRCToolStripMenuItem.Enabled = bl;
            SendSMFtoolStripButton.Enabled =
            sendSMFMartixToolStripMenuItem.Enabled =
            SendPDFtoolStripButton.Enabled =
            sendPDFTableToolStripMenuItem.Enabled =
            SendPRFtoolStripButton.Enabled =
            sendPRFTableToolStripMenuItem.Enabled =
            readToolStripMenuItem.Enabled =
            sendToolStripMenuItem.Enabled = recoverFromDeviceToolStripMenuItem.Enabled =
            SendSerialtoolStripButton.Enabled =
            sendSerialToolStripMenuItem.Enabled =
            SendConfigtoolStripButton.Enabled =
                    sendConfigToolStripMenuItem.Enabled =
                    LockConfigurationtoolStripButton.Enabled =
                    lockConfigToolStripMenuItem.Enabled =
                    GenerateReporttoolStripButton.Enabled =
                    generateReportToolStripMenuItem.Enabled =
                    GenerateMIRENOReporttoolStripButton.Enabled =
                    generateMIRENOReportToolStripMenuItem.Enabled =
            ValidateAndSavetoolStripButton.Enabled =
             validateAndSaveToolStripMenuItem.Enabled =   generateExportToolStripMenuItem.Enabled
             = DL_sMFMatrixToolStripMenuItem.Enabled = DL_pDFTableToolStripMenuItem.Enabled = DL_pRFTableToolStripMenuItem.Enabled = DL_configurationToolStripMenuItem.Enabled =
             UL_sMFMatrixToolStripMenuItem.Enabled = UL_pDFTableToolStripMenuItem.Enabled = UL_pRFTableToolStripMenuItem.Enabled = UL_configurationToolStripMenuItem.Enabled

            = bl;
        }


        /// <summary>
        /// Reads the configuration block from the device and offers to save it. The extension
        /// depends on the device type: Compact gives ".CFD", Modular gives ".CFD100CONF1", and any
        /// other type leaves it empty.
        /// </summary>
        private void DL_configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every transfer handler stops here when StartDevice(true) returns false, before any
            // device command is sent.
            if (!DataDoc.StartDevice(true)) return;

            String FileExtention = "";

            switch (ConnectClass.ConnectedDeviceType)
            {
                case Connected_Device_Type.Compact:
                    FileExtention = ".CFD";
                    break;
                case Connected_Device_Type.Modular:
                    FileExtention = ".CFD100CONF1";
                    break;
            }


            // Only this handler replaces an empty output name, so the proposed file is based on
            // "Untitled" instead of a bare extension.
            if (MyParentClass.outputFilename == "") MyParentClass.outputFilename = "Untitled";

            // The download runs only when GotoStop reports the device stopped. After that comes a
            // one-second wait before the request is sent.
            if (ConnectClass.GotoStop)
            {
                ConnectClass.Wait(1000);

                // Boarding is the text that Statustimer_Tick shows with the transfer percentage
                // while Transmit_State is a transfer state.
                DataDoc.Boarding = FastTranslate.Translate("Reading Configuration", MyParentClass.languageID);

                // The downloaded bytes, a file filter, Config.HeaderLen and a proposed path are
                // passed to SavefileRequest. The path is the output file's directory, its name
                // without extension, and the device-specific extension. For example, an output
                // file named Proj.xml on a Compact device gives Proj.CFD.
                this.DataDoc.SavefileRequest(ConnectClass.Download(Command_Code.DL_REQDATABLOCK_CFG), "Binary Files|*" + FileExtention, Config.HeaderLen, MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) + FileExtention);
            }
        }
        /// <summary>
        /// Same sequence as the configuration download, but with a fixed ".PRF" name, a header
        /// length of 0, and no "Untitled" fallback.
        /// </summary>
        private void DL_pRFTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DataDoc.StartDevice(true)) return;

            if (ConnectClass.GotoStop)
            {
                ConnectClass.Wait(1000);

                // Download_PRF sets this status through its out parameter, but the handler does
                // not read it afterwards.
                int nPrfStatus = 0;

                DataDoc.Boarding = FastTranslate.Translate("Reading PRF", MyParentClass.languageID);

                this.DataDoc.SavefileRequest(ConnectClass.Download_PRF(out nPrfStatus), "PRF Files|*.prf", 0, MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) + ".PRF");
            }
        }
        /// <summary>
        /// SMF counterpart of the PRF download. Its status output is also left unread.
        /// </summary>
        private void DL_sMFMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DataDoc.StartDevice(true)) return;

            if (ConnectClass.GotoStop)
            {
                ConnectClass.Wait(1000);

                DataDoc.Boarding = FastTranslate.Translate("Reading SMF", MyParentClass.languageID);

                int nSmfStatus = 0;

                this.DataDoc.SavefileRequest(ConnectClass.Download_SMF(out nSmfStatus), "SMF Files|*.smf", 0, MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) + ".SMF");
            }
        }

        /// <summary>
        /// Sends a configuration file to the device. On a Modular device, flash sector 1 must be
        /// selected first; if that fails, nothing is uploaded.
        /// </summary>
        private void UL_configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DataDoc.StartDevice(true)) return;

            Boolean bRet = true;

            if (ConnectClass.GotoStop)
            {
                ConnectClass.Wait(1000);

                this.DataDoc.Boarding = FastTranslate.Translate("Sending Configuration", MyParentClass.languageID);

                if (ConnectClass.ConnectedDeviceType == Connected_Device_Type.Modular)
                {
                    if (!(ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR1)))
                        bRet = false;
                } // if


                if (bRet)
                {
                    // The filter picks up the same device-specific extension that the
                    // configuration download uses, so files saved there can be chosen here.
                    String FileExtention = "Binary Files|*";

                    if (ConnectClass.ConnectedDeviceType == Connected_Device_Type.Modular)
                        FileExtention += ".CFD100CONF1";
                    else
                        FileExtention += ".CFD";


                    // The sector is selected a second time right before the upload. If that
                    // selection fails, the handler returns silently with no message.
                    if (ConnectClass.ConnectedDeviceType == Connected_Device_Type.Modular)
                    {
                        if (!(ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR1)))
                            return;
                    } // if


                    // The loaded file is passed to Upload with Config.HeaderLen, the same header
                    // length the download uses when saving.
                    Upload_State state = ConnectClass.Upload(this.DataDoc.LoadfileRequest(FileExtention, Config.HeaderLen), UploadCommand.Config);

                    // Only a non-success state is reported, with the state name appended to the
                    // translated text.
                    if (!(state == Upload_State.Success))
                        MessageBox.Show(FastTranslate.Translate("Configuration Data send state : ", MyParentClass.languageID) + state.ToString());
                }//if
            }
        }
        /// <summary>
        /// Uploads a PRF file chosen by the user, with a header length of 0. It follows the
        /// stop-and-wait sequence of the download handlers.
        /// </summary>
        private void UL_pRFTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DataDoc.StartDevice(true)) return;

            if (ConnectClass.GotoStop)
            {
                ConnectClass.Wait(1000);

                DataDoc.Boarding = FastTranslate.Translate("Sending PRF", MyParentClass.languageID);

                Upload_State state = ConnectClass.Upload(this.DataDoc.LoadfileRequest("PRF Files|*.prf", 0), UploadCommand.PRF);

                if (!(state == Upload_State.Success))
                    MessageBox.Show(FastTranslate.Translate("PRF data send state : ", MyParentClass.languageID) + state.ToString());
            }
        }
        /// <summary>
        /// Uploads an SMF file the same way as the PRF upload.
        /// </summary>
        private void UL_sMFMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DataDoc.StartDevice(true)) return;

            if (ConnectClass.GotoStop)
            {
                ConnectClass.Wait(1000);

                DataDoc.Boarding = FastTranslate.Translate("Sending SMF", MyParentClass.languageID);

                Upload_State state = ConnectClass.Upload(this.DataDoc.LoadfileRequest("SMF Files|*.smf", 0), UploadCommand.SMF);

                if (!(state == Upload_State.Success))
                    MessageBox.Show(FastTranslate.Translate("SMF Data send state : ", MyParentClass.languageID) + state.ToString());
            }
        }
        /// <summary>
        /// True only when the diagnosis control exists and its tab is selected. Before the control
        /// is created, it is false whatever tab is shown.
        /// </summary>
        public Boolean IsInDiag
        {
            get
            {
                if (DiagnosisControl == null) return false;
                return MaintabControl.SelectedTab == DiagtabPage;
            }
        }
        /// <summary>
        /// Same test as IsInDiag, applied to the scope control and its tab page.
        /// </summary>
        public Boolean IsInScope
        {
            get
            {
                if (ScopeControl == null) return false;
                return MaintabControl.SelectedTab == ScopetabPage;
            }
        }

        /// <summary>
        /// Runs repeatedly and derives all of its state from ConnectClass, the authentication state
        /// and the loaded data. Most controls are set again on every tick, so changes made
        /// elsewhere to these items can be overwritten on the next tick.
        /// </summary>
        private void Statustimer_Tick(object sender, EventArgs e)
        {
            // The logo is only ever shown here, never hidden, and only once an image has been
            // assigned.
            if (!LogopictureBox.Visible)
                if (LogopictureBox.Image != null) LogopictureBox.Visible = true;

            // Change Value is offered only for an editable current cell. With no current cell,
            // both the menu and the context item are disabled.
            if (ParametersdataGridView.CurrentCell != null)
            {
                    changeValueToolStripMenuItem.Enabled =
                    changeValueToolStripMenuItemContext.Enabled = !ParametersdataGridView.CurrentCell.ReadOnly;

            }
            else
            {
                    changeValueToolStripMenuItem.Enabled =
                    changeValueToolStripMenuItemContext.Enabled = false;
            }

            // The serial-number send items are visible only while the device reports BusInit.
            if (ConnectClass.Device_State == Device_State.BusInit)
                sendSerialToolStripMenuItem.Visible =
                SendSerialtoolStripButton.Visible = true;
            else
                sendSerialToolStripMenuItem.Visible =
                SendSerialtoolStripButton.Visible = false;


            // Connect and Settings can be used only in the Disconnected state. Any other
            // connection state, including ones in between, disables them.
            if (ConnectClass.Connection_State == Connect_State.Disconnected)
            {
                connectToolStripMenuItem.Enabled =
                SettingtoolStripButton.Enabled =
                ConnecttoolStripButton.Enabled =
                SettingToolStripMenuItem.Enabled = true;
            }
            else
            {
                connectToolStripMenuItem.Enabled =
                ConnecttoolStripButton.Enabled =
                SettingtoolStripButton.Enabled =
                SettingToolStripMenuItem.Enabled = false;
            }


            if (ConnectClass.Connection_State == Connect_State.Connected)
            {
                // Shows the lock indicator when ConnectClass reports the configuration as
                // verified.
                DLocktoolStripStatusLabel.Visible = ConnectClass.Config_Verify;

                // Without Allow authentication, the data transfer items are locked at the start of
                // the tick.
                if (Authenticate_state != Authenticate_States.Allow)
                    Device_DU_Lock();

                // The unlock work happens only when the link is idle and no authentication check
                // is running. Otherwise the else branch locks the items.
                if (ConnectClass.IsIdle && Authenticate_state != Authenticate_States.Check)
                {
                    // Clears the freeze set during a transfer and leaves diagnosis mode through
                    // SetDiagMode(false).
                    if (MyParentClass.Freez) { MyParentClass.Freez = false; SetDiagMode(MyParentClass.Freez); }

                    if (DeviceLocked) DeviceLock(false);

                    // Transfer items stay locked while the scope or diagnosis tab is active,
                    // because those tabs use the connection.
                    if (!IsInScope && !IsInDiag && Device_DU_Locked) Device_DU_Lock(false);

                    if (!MyParentClass.IsConfigLoaded)
                    {
                        generateMIRENOReportToolStripMenuItem.Enabled = false;
                    } // if



                    // Run is enabled only on a stopped device and Stop only on a device that is
                    // not stopped. Both also need Allow authentication.
                    runToolStripMenuItem.Enabled =
                        RuntoolStripButton.Enabled =
                        (ConnectClass.Device_State == Device_State.Stop) && Authenticate_state == Authenticate_States.Allow;



                    stopToolStripMenuItem.Enabled =
                        StoptoolStripButton.Enabled =
                        (ConnectClass.Device_State != Device_State.Stop) && Authenticate_state == Authenticate_States.Allow;

                }
                else
                {
                    // While busy, only the transfer items are locked on the scope or diagnosis
                    // tabs. On other tabs, DeviceLock is used instead.
                    if (IsInScope || IsInDiag) Device_DU_Lock();
                    else 
                    DeviceLock();
                }
            }
            else
            {
                // Any state other than Connected locks the device controls and hides the lock
                // indicator.
                DeviceLock();
                DLocktoolStripStatusLabel.Visible = false;
            }

            //تنظیمات مربوط به قفل کردن تغییر پارامترها
            if (Config.FormCase == Config.ShowingCase.MIRENO)
                lockValuesToolStripMenuItem.Enabled = !Locked;

            // In Export mode, locking depends on MyParentClass.IsValuesLocked. In MIRENO mode, it
            // depends on the Locked flag above.
            if (Config.FormCase == Config.ShowingCase.Export)
                lockValuesToolStripMenuItem.Enabled = !MyParentClass.IsValuesLocked;

            // Unlock follows IsValuesLocked whatever the form mode is.
            unlockValuesToolStripMenuItem.Enabled = MyParentClass.IsValuesLocked;

            SendPDFtoolStripButton.Visible = sendPDFTableToolStripMenuItem.Visible = MyParentClass.PDF == null ? false : true;

            // The PRF send items are shown when either a PRF or an SMF table is loaded. The SMF
            // items need an SMF table.
            SendPRFtoolStripButton.Visible = sendPRFTableToolStripMenuItem.Visible = (MyParentClass.PRF == null && MyParentClass.SMF == null) ? false : true;
            SendSMFtoolStripButton.Visible = sendSMFMartixToolStripMenuItem.Visible = MyParentClass.SMF == null ? false : true;

            if (Config.FormCase == Config.ShowingCase.Export)
                LockValuestoolStripButton.Visible = MyParentClass.IsValuesLocked;

            if (Config.FormCase == Config.ShowingCase.MIRENO)
                LockValuestoolStripButton.Visible = Locked;


            #region Updating contents of StatusStrip

            //For updating connection state
            if (Authenticate_state == Authenticate_States.Check)
            {
                // During the authentication check, the connection label shows "Authenticating"
                // instead of the connection state.
                ConnectiontoolStripStatusLabel.Text = FastTranslate.Translate("Authenticating", MyParentClass.languageID);
            }
            else
                ConnectiontoolStripStatusLabel.Text = FastTranslate.Translate(ConnectClass.Connection_State.ToString(), MyParentClass.languageID);

            // In debug mode, the connection label also shows both chronometer values from
            // ConnectClass.
            if (Device.DebugMode)
                ConnectiontoolStripStatusLabel.Text += " " + ConnectClass.Chronometer.ToString() + " " + ConnectClass.SendDelayChronometer.ToString();

            // The transmit label names the active tab for diagnosis or scope. Otherwise it shows
            // the translated transmit state.
            if (IsInDiag)
            {
                TransmittoolStripStatusLabel.Text = FastTranslate.Translate("Diagnosis", MyParentClass.languageID);
                if (Device.DebugMode)
                    TransmittoolStripStatusLabel.Text += " " + DiagnosisControl.Chronometer.ToString();
            }
            else
                if (IsInScope)
            {
                TransmittoolStripStatusLabel.Text = FastTranslate.Translate("Scope", MyParentClass.languageID);
                if (Device.DebugMode)
                    TransmittoolStripStatusLabel.Text += " " + ScopeControl.Chronometer.ToString();
            }
            else
                TransmittoolStripStatusLabel.Text = FastTranslate.Translate(ConnectClass.Transmit_State.ToString(), MyParentClass.languageID);



            // The status label starts as the translated device state. Failure and Alarm then
            // append a code to it.
            StatustoolStripStatusLabel.Text = FastTranslate.Translate(ConnectClass.Device_State.ToString(), MyParentClass.languageID);
            StatustoolStripStatusLabel.ToolTipText = "Working Status";
            DescStripStatusLabel.Text = "";
            // ErrorWarningCode stays empty unless the device is in Failure or Alarm, so only then
            // can the alarm lookup below match.
            string ErrorWarningCode = "";
            // A fault code with fewer than five digits is shown as is and used whole as the lookup
            // key. A longer code is split after its first character. For example, 12345 is shown
            // as "1-2345" and looked up as "2345".
            if (ConnectClass.Device_State == Device_State.Failure)
            {
                ErrorWarningCode = ConnectClass.Packet.FehlerCode.ToString();
                if (ConnectClass.Packet.FehlerCode.ToString().Length < 5)
                {
                    StatustoolStripStatusLabel.Text += " " + ConnectClass.Packet.FehlerCode;
                }
                else
                {
                    ErrorWarningCode = ConnectClass.Packet.FehlerCode.ToString().Substring(1, ConnectClass.Packet.FehlerCode.ToString().Length - 1);
                    StatustoolStripStatusLabel.Text += " " + ConnectClass.Packet.FehlerCode.ToString().Substring(0, 1) + "-" + ErrorWarningCode;
                }
            }

            // Alarm codes follow the same rule as fault codes. For example, 40017 is shown as
            // "4-0017" and its lookup key is "0017".
            if (ConnectClass.Device_State == Device_State.Alarm)
            {
                ErrorWarningCode = ConnectClass.Packet.AlarmCode.ToString();
                if (ConnectClass.Packet.AlarmCode.ToString().Length < 5)
                {
                    StatustoolStripStatusLabel.Text += " " + ConnectClass.Packet.AlarmCode;
                }
                else
                {
                    ErrorWarningCode = ConnectClass.Packet.AlarmCode.ToString().Substring(1, ConnectClass.Packet.AlarmCode.ToString().Length - 1);
                    StatustoolStripStatusLabel.Text += " " + ConnectClass.Packet.AlarmCode.ToString().Substring(0, 1) + "-" + ErrorWarningCode;
                }
            }
            // A known code fills the description label and the tooltip. A languageID of 1 selects
            // the DEU text, and any other ID selects ENG.
            if (Tools.NodeAlarm.ListOfAlarms.ContainsKey(ErrorWarningCode))
            {
                if (MyParentClass.languageID == 1)
                {
                    DescStripStatusLabel.Text = Tools.NodeAlarm.ListOfAlarms[ErrorWarningCode].DEU;
                    StatustoolStripStatusLabel.ToolTipText = Tools.NodeAlarm.ListOfAlarms[ErrorWarningCode].DEU;
                }
                else
                {
                    DescStripStatusLabel.Text = Tools.NodeAlarm.ListOfAlarms[ErrorWarningCode].ENG;
                    StatustoolStripStatusLabel.ToolTipText = Tools.NodeAlarm.ListOfAlarms[ErrorWarningCode].ENG;
                }
            }

            // In Run or None, a non-zero alarm code is added in brackets, for example " (E12)",
            // without a description lookup.
            if ((ConnectClass.Device_State == Device_State.Run || ConnectClass.Device_State == Device_State.None) && ConnectClass.Packet.AlarmCode != 0)
                StatustoolStripStatusLabel.Text += " (E" + ConnectClass.Packet.AlarmCode + ")";

            //For updating connection media
            switch (ConnectClass.Connection_Media)
            {
                // Serial links show the COM port name and TCP links show the IP.
                case Connect_Media.Serial:
                    MediatoolStripStatusLabel.Text = ConnectClass.SerialComPort;
                    break;
                case Connect_Media.TCP:
                    MediatoolStripStatusLabel.Text = ConnectClass.IP;
                    break;
                // RPC links show only the DLL's file name, without its directory.
                case Connect_Media.RPC: // CAN RPC-DLL
                    MediatoolStripStatusLabel.Text = Path.GetFileName(ConnectClass.RPCDLL);
                    break;
                // Any other medium shows the name of Connect_Media.None.
                default:
                    MediatoolStripStatusLabel.Text = Connect_Media.None.ToString();
                    break;
            }

            // Transfer progress is shown only when neither the diagnosis nor the scope tab is
            // active.
            if (!IsInDiag && !IsInScope)
            {
                switch (ConnectClass.Transmit_State)
                {
                    case Transmit_State.Upload: // SendConfig, UploadConfig
                    case Transmit_State.Download: // DownloadConfig
                    case Transmit_State.UploadSmf:
                    case Transmit_State.UploadPrf:
                    case Transmit_State.DownloadBinary: // DirectDownloadProgram; ConnectionClassLibrary has no BootDownloadProgram
                        // Any transfer state shows Boarding with the current percentage, for
                        // example "Reading PRF (40%)".
                        DUStatustoolStripStatusLabel.Text = DataDoc.Boarding + " (" + ConnectClass.CurrentProcessPercent + "%)";
                        // Freezing here makes the diagnosis and scope tab-enter handlers skip
                        // their refresh until the idle branch above clears Freez.
                        if (!MyParentClass.Freez)
                        {
                            MyParentClass.Freez = true;
                            SetDiagMode(MyParentClass.Freez);
                        }
                        // The progress bar is assigned only when the percentage has changed.
                        if (DeviceProgressBar.Value != ConnectClass.CurrentProcessPercent)
                            DeviceProgressBar.Value = ConnectClass.CurrentProcessPercent;
                        // Returning here keeps the report progress below from overwriting transfer
                        // progress during the same tick.
                        return;
                    case Transmit_State.Idle: // None; ConnectionClassLibrary has no Recover
                        break;
                }

                // When no transfer is running, the bar shows report generation progress, or it is
                // reset to 0 with an empty label.
                if (DataDoc != null && DataDoc.ReportGeneration)
                {
                    this.DeviceProgressBar.Value = DataDoc.ReportGen.ProgressPercentage;
                    this.DUStatustoolStripStatusLabel.Text = FastTranslate.Translate("Generating Report", MyParentClass.languageID);
                }
                else
                {
                    DeviceProgressBar.Value = 0;
                    DUStatustoolStripStatusLabel.Text = "";
                }
            }
            #endregion

        }

        /// <summary>
        /// Sets Active to State for every parameter in a row that has a selected cell. Several
        /// selected cells in one row change that parameter only once, because GoneThrough is
        /// checked by RowID.
        /// </summary>
        public void ExportActivation(Boolean State = true)
        {
            // With no selected cells the method stops here, so RowsToChange always has an entry
            // when it is indexed below.
            if (ParametersdataGridView.SelectedCells.Count == 0) return;

            List<int> RowsToChange = new List<int>();

            List<Parameter> GoneThrough = new List<Parameter>();

            foreach (DataGridViewCell dgc in ParametersdataGridView.SelectedCells)
            {
                if (!GoneThrough.Exists(p => p.RowID == dgc.RowIndex))
                {
                    GoneThrough.Add((Parameter)ActiveParams.Find(p => p.RowID == dgc.RowIndex));
                    RowsToChange.Add(dgc.RowIndex);
                    ((Parameter)ActiveParams.Find(p => p.RowID == dgc.RowIndex)).Active = State;
                }
            }//foreach

            // ActiveParams is cleared before the tree selection handler is called again with null
            // arguments. Every activation handler here uses this same order.
            ActiveParams = null;

            ElementstreeView_AfterSelect(null, null);


            // The current cell is put back in the first changed row: column 0 in Export mode,
            // column 1 in any other mode.
            if (Config.FormCase == Config.ShowingCase.Export)
                ParametersdataGridView.CurrentCell = ParametersdataGridView.Rows[RowsToChange[0]].Cells[0];
            else
                ParametersdataGridView.CurrentCell = ParametersdataGridView.Rows[RowsToChange[0]].Cells[1];

            // Selects again, by index, each row whose activation was changed.
            foreach (int Row in RowsToChange)
                ParametersdataGridView.Rows[Row].Selected = true;

        }


        /// <summary>
        /// Opens the current cell for editing. The timer enables this item only for cells that are
        /// not read-only.
        /// </summary>
        private void changeValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ParametersdataGridView.CurrentCell != null)
                ParametersdataGridView.BeginEdit(false);
        }


        #region ExportActivation
        /// <summary>
        /// Activates the parameters in the selected rows.
        /// </summary>
        private void activateSelectedToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportActivation();
        }


        /// <summary>
        /// Deactivates the parameters in the selected rows.
        /// </summary>
        private void deactivateSelectedToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportActivation(false);
        }


        /// <summary>
        /// Works on every parameter in ActiveParams, not only on the selected rows. It does nothing
        /// while ActiveParams is null.
        /// </summary>
        private void activateAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveParams == null) return;

            foreach (Parameter TempParam in ActiveParams)
                TempParam.Active = true;

            ActiveParams = null;

            ElementstreeView_AfterSelect(null, null);
        }


        /// <summary>
        /// Deactivating counterpart of activate-all. It also returns early on a null ActiveParams.
        /// </summary>
        private void deactivateAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveParams == null) return;

            foreach (Parameter TempParam in ActiveParams)
                TempParam.Active = false;

            ActiveParams = null;

            ElementstreeView_AfterSelect(null, null);
        }

        /// <summary>
        /// Activates every parameter that is both visible and editable in the Supervision, AchsBG
        /// and Timer collections. For AchsBG it goes through TotalActiveParameters.
        /// </summary>
        private void activateGlobalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Parameter p in DataDoc.Supervision.TotalParameters)
                if (p.Visible) if (p.Editable) p.Active = true;

            foreach (Parameter p in DataDoc.AchsBG.TotalActiveParameters)
                if (p.Visible) if (p.Editable) p.Active = true;
            foreach (Parameter p in DataDoc.Timer.TotalParameters)
                if (p.Visible) if (p.Editable) p.Active = true;

            ActiveParams = null;

            ElementstreeView_AfterSelect(null, null);
        }

        /// <summary>
        /// Deactivates visible, editable parameters in the same three collections. For AchsBG it
        /// goes through TotalParameters.
        /// </summary>
        private void deactivateGlobalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Parameter p in DataDoc.Supervision.TotalParameters)
                if (p.Visible) if (p.Editable) p.Active = false;

            foreach (Parameter p in DataDoc.AchsBG.TotalParameters)
                if (p.Visible) if (p.Editable) p.Active = false;
            foreach (Parameter p in DataDoc.Timer.TotalParameters)
                if (p.Visible) if (p.Editable) p.Active = false;

            ActiveParams = null;

            ElementstreeView_AfterSelect(null, null);
        }
        #endregion





        /// <summary>
        /// Sets up the diagnosis control for the connected device. The serial number is shown only
        /// with Allow authentication, the axis count is fixed at 2, and the device count starts at
        /// 1.
        /// </summary>
        private void Refresh_Diagnosis()
        {
            DiagnosisControl.ShowSerialNumber(Authenticate_state == Authenticate_States.Allow);
            DiagnosisControl.MaxAxis = 2;
            DiagnosisControl.MaxDevice = 1;
            // ExtendedPI is copied only when extended startup parameters exist. Otherwise the
            // control keeps its current value.
            if (MyParentClass.StartupParameter_Ex != null)
                DiagnosisControl.ExtendedPI = MyParentClass.StartupParameter_Ex.ExtendedPI;

            DiagnosisControl.init_Compact_Text();

            // When Config turns MIRENO info off, it is switched off explicitly. Otherwise the
            // device type sets the device limit, Compact 1 and Modular 9, and decides the version
            // check.
            if (!Config.MIRENOInfoActivate)
            {
                DiagnosisControl.ActivateMIRENOInfo(false);
            }
            else
            {
                switch (ConnectClass.ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact:
                        DiagnosisControl.MaxDevice = 1;
                        // MIRENO info is turned on only when IsSupportVersion returns exactly 1 for
                        // the minimum version of this device type.
                        if (DataDoc.IsSupportVersion(Config.MinMIRENOInfoVersion_Compact) == 1)
                            DiagnosisControl.ActivateMIRENOInfo(true);
                        break;
                    case Connected_Device_Type.Modular:
                        DiagnosisControl.MaxDevice = 9;
                        if (DataDoc.IsSupportVersion(Config.MinMIRENOInfoVersion_Modular) == 1)
                            DiagnosisControl.ActivateMIRENOInfo(true);
                        break;
                }
            }

            // PRF/SMF info is only ever switched on here, after a version check against
            // Config.MinPRFSMFVersion.
            if (DataDoc.IsSupportVersion(Config.MinPRFSMFVersion) == 1)
                DiagnosisControl.ActivatePrfSmfInfo(true);

            // Firmware info follows debug mode on every refresh.
            if (Device.DebugMode)
                DiagnosisControl.ActivateFirmwareInfo(true);
            else
                DiagnosisControl.ActivateFirmwareInfo(false);
        }


        /// <summary>
        /// Skips the refresh while a transfer has frozen the UI. It refreshes and releases Hold
        /// only when the control has a connection and ConnectClass.IdleRequest returns true.
        /// </summary>
        private void DiagtabPage_Enter(object sender, EventArgs e)
        {
            if (DiagnosisControl == null || MyParentClass.Freez) return;
            if (DiagnosisControl.HasConnection && ConnectClass.IdleRequest)
            {
                Refresh_Diagnosis();
                DiagnosisControl.Hold = false;
                // Restores the axis that DiagtabPage_Leave stored in the settings.
                DiagnosisControl.CurrentAxis = Properties.Settings.Default.bDiagAxis;
            }
        }
        /// <summary>
        /// Holds the diagnosis control and stores its current axis in the settings for the next
        /// time the tab is entered.
        /// </summary>
        private void DiagtabPage_Leave(object sender, EventArgs e)
        {
            if (DiagnosisControl != null)
            {
                DiagnosisControl.Hold = true;
                Properties.Settings.Default.bDiagAxis = DiagnosisControl.CurrentAxis;
            }
        }





        /// <summary>
        /// Fills the scope description from the sync state and sets the device and access-ID limits
        /// from the device type.
        /// </summary>
        private void Refresh_Scope()
        {
            // A None state triggers GetSyncState before the switch. If the state is still None,
            // the description is left unchanged.
            if (CurrentSyncState == Config.SyncState.None)
                GetSyncState();

            switch (CurrentSyncState)
            {
                case Config.SyncState.Disconnected:
                    ScopeControl.Description = FastTranslate.Translate("Not connected", MyParentClass.languageID);
                    break;
                case Config.SyncState.NoConfig:
                    ScopeControl.Description = FastTranslate.Translate("Not initialized", MyParentClass.languageID);
                    break;
                case Config.SyncState.ConfigNotSync:
                    ScopeControl.Description = FastTranslate.Translate("Device out of sync", MyParentClass.languageID);
                    break;
                case Config.SyncState.ProgramNotSync:
                    ScopeControl.Description = FastTranslate.Translate("Program out of sync", MyParentClass.languageID);
                    break;
                case Config.SyncState.Synced:
                    ScopeControl.Description = FastTranslate.Translate("Device synced", MyParentClass.languageID);
                    break;
            }

            // MaxDevice is reset to 1 first, so other device types keep 1. MaxAccessID changes
            // only for Compact (16) and Modular (64).
            ScopeControl.MaxDevice = 1;
            switch (ConnectClass.ConnectedDeviceType)
            {
                case Connected_Device_Type.Compact:
                    ScopeControl.MaxDevice = 1;
                    ScopeControl.MaxAccessID = 16;
                    break;
                case Connected_Device_Type.Modular:
                    ScopeControl.MaxDevice = 9;
                    ScopeControl.MaxAccessID = 64;
                    break;
            }
            ScopeControl.MaxAxis = 2;

        }

        /// <summary>
        /// Follows the same gating as DiagtabPage_Enter, then restores the scope schema, access ID,
        /// axis and splitter position from the settings.
        /// </summary>
        private void ScopetabPage_Enter(object sender, EventArgs e)
        {
            if (ScopeControl == null || MyParentClass.Freez) return;
            if (ScopeControl.HasConnection && ConnectClass.IdleRequest)
            {
                Refresh_Scope();
                ScopeControl.Hold = false;
                ScopeControl.CurrentSchema = (ScopeControl.ScopeType)Properties.Settings.Default.bScopeSchema;
                // The access ID and axis are assigned only when the stored value differs from the
                // current one.
                if (ScopeControl.CurrentAccessID != Properties.Settings.Default.bScopeAccessID)
                    ScopeControl.CurrentAccessID = Properties.Settings.Default.bScopeAccessID;

                if (ScopeControl.CurrentAxis != Properties.Settings.Default.bScopeAxis)
                    ScopeControl.CurrentAxis = Properties.Settings.Default.bScopeAxis;

                // A stored splitter distance of 0 means no value was saved, so the control's
                // current layout is kept.
                if (Properties.Settings.Default.iScopeSplitterDistance != 0)
                    ScopeControl.SplitterDistance = Properties.Settings.Default.iScopeSplitterDistance;
            }
        }
    }
}
