/*
 * Implements the form's menu and toolbar commands: exiting with a save prompt, locking and
 * unlocking values with a password, opening, saving and exporting files, and driving the device
 * (run, stop, connect, disconnect, sending configuration and tables, generating reports). Most
 * commands come as a public Exe_X method with a matching CanExe_X (and sometimes IsVisible_X)
 * property that mirrors the toolbar button's state, so outside callers can check a command before
 * running it. Each menu click handler calls its Exe_X and then Focus(). Run, stop and connect wrap
 * their device traffic in HoldAll(true) and HoldAll(false), which pause and resume the diagnosis
 * and scope controls. Most send and report commands run only if SetIdleCase(true) returns true,
 * and DeviceLock enables or disables the device-dependent items as one group.
 */
using System.Windows.Forms;
using System;
using SimplePackage;
using ConnectionClassLibrary;
using LibSMXReport;
using LorbeRex.Properties;
using System.Security.Cryptography;

namespace LorbeRex
{
    public partial class DialogForm
    {
        #region not visual functions
        /// <summary>
        /// Asks whether to close and, if the answer allows it, disposes the scope and diagnosis
        /// controls and the connection, then asks the parent to finalize. Any exception along the
        /// way calls DeviceInterfaceMessage and then ends the whole application with
        /// Application.Exit.
        /// </summary>
        private void Exit()
        {
            try
            {
                // Runs the control tab's leave handler with a null sender before anything else, so
                // its work is done before the view settings are read and before the dirty check
                // below.
                ControltabPage_Leave(null, EventArgs.Empty);
                // Copies the current diagnosis axis and scope layout into Settings.Default, but
                // only for controls that exist.
                if (DiagnosisControl != null) Settings.Default.bDiagAxis = DiagnosisControl.CurrentAxis;
                if (ScopeControl != null)
                {
                    // The setting holds a byte, so CurrentSchema is cast down to fit it.
                    Settings.Default.bScopeSchema = (byte)ScopeControl.CurrentSchema;
                    Settings.Default.iScopeSplitterDistance = ScopeControl.SplitterDistance;
                }

                string msg = FastTranslate.Translate("Do you want to Exit ?", MyParentClass.languageID);
                string caption = FastTranslate.Translate("Exit", MyParentClass.languageID);
                bool close = false;

                // There are unsaved changes when Device.Cfg and Device.BakCfg differ byte by byte
                // or DataIsDirty is set. In the Device case the save prompt is never shown, even
                // when such changes exist.
                if ((!DataClass.ByteArrayCompare(Device.Cfg, Device.BakCfg) || MyParentClass.DataIsDirty) && Config.FormCase != Config.ShowingCase.Device)
                {
                    // Yes saves and then closes, No closes without saving, and Cancel keeps the
                    // form open unless ForceClose is already set, in which case the form still
                    // closes.
                    DialogResult stat = MessageBox.Show(FastTranslate.Translate("Do you want to save the changes?", MyParentClass.languageID), FastTranslate.Translate("Save", MyParentClass.languageID), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    close = true;
                    if (stat == DialogResult.Yes)
                    {
                        string un;
                        DataDoc.SaveProject(out un, true, false, true);
                    }
                    if (stat == DialogResult.Cancel && !MyParentClass.ForceClose) close = false;
                }
                else
                {
                    // In the Device case ForceClose is set, so the plain confirmation below is
                    // skipped and the form closes without asking.
                    if (Config.FormCase == Config.ShowingCase.Device) MyParentClass.ForceClose = true;
                    if(!MyParentClass.ForceClose) close = (MessageBox.Show(FastTranslate.Translate(msg, MyParentClass.languageID), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    else close = true;
                } 

                if (close) //close project
                {
                    closingPending = true;
                    if (ScopeControl != null) ScopeControl.Dispose();
                    if (DiagnosisControl != null)
                    {
                        // The diagnosis control is taken out of the parent's DiagControls list
                        // before it is disposed, so that list no longer holds the disposed
                        // instance.
                        MyParentClass.DiagControls.Remove(DiagnosisControl);
                        DiagnosisControl.Dispose();
                    }
                    ConnectClass.Dispose();
                    // Finilized is set before FinalizeRequest, so the flag is already true when
                    // the parent acts on the request.
                    Finilized = true;
                    MyParentClass.FinalizeRequest();
                }
            }catch(Exception)
            {
                MyParentClass.DeviceInterfaceMessage();
                Application.Exit();
            }
        }

        /// <summary>
        /// Shows the password dialog and acts only on OK. Cancel changes nothing.
        /// </summary>
        private void LockValues()
        {
            PasswordForm pasform = new PasswordForm(MyParentClass.languageID);
            pasform.ShowDialog();
            if (pasform.DialogResult == DialogResult.OK)
            {
                // The emptiness test uses the trimmed text, so a password of only spaces clears
                // the lock. A non-blank password is hashed untrimmed, so surrounding spaces become
                // part of it.
                if (pasform.PasstextBox.Text.Trim().Length == 0)
                {
                    MyParentClass.PasswordHash = "";
                    MyParentClass.IsValuesLocked = false;
                }
                else
                {
                    MyParentClass.PasswordHash = CryptoProvider.CalculateHashMD5(pasform.PasstextBox.Text);
                    MyParentClass.IsValuesLocked = true;
                    // Setting the lock marks the data dirty so the new hash counts as an unsaved
                    // change. Clearing the lock above does not set this flag.
                    MyParentClass.DataIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Behaves by FormCase. MIRENO asks for the password, and Export asks only for a yes/no
        /// confirmation. In any other case nothing happens.
        /// </summary>
        private void UnLockValues()
        {

            if (Config.FormCase == Config.ShowingCase.MIRENO)
            {
                PasswordForm pasform = new PasswordForm(MyParentClass.languageID);
                pasform.ShowDialog();
                if (pasform.DialogResult == DialogResult.OK)
                {
                    // The typed text is hashed the same way LockValues hashed it, and the two
                    // hashes are compared. A true CHardlock.IsDevelooper() passes the check
                    // whatever was typed.
                    if ((MyParentClass.PasswordHash == CryptoProvider.CalculateHashMD5(pasform.PasstextBox.Text))  || CHardlock.IsDevelooper())
                    {
                        Locked = false;
                        // Hides the unlock items and shows the lock item, so the menu now offers
                        // only locking again.
                        unlockValuesToolStripMenuItem.Visible = toolStripMenuItem9.Visible = false;
                        lockValuesToolStripMenuItem.Visible = true;
                        // Runs the tree selection handler again with null arguments, now that
                        // Locked is false.
                        ElementstreeView_AfterSelect(null, null);
                        undoSelectedToolStripMenuItem.Enabled = UndoselectedtoolStripMenuItemContext.Enabled =
                                undoGlobalToolStripMenuItem.Enabled = undoGlobalToolStripMenuItemContext.Enabled =
                                resetToOriginalSelectedToolStripMenuItem.Enabled = resetToOriginalSelectedToolStripMenuItemContext.Enabled =
                                resetToOriginalGlobalToolStripMenuItem.Enabled = resetToOriginalGlobalToolStripMenuItemContext.Enabled = true;
                    }
                    else MessageBox.Show(FastTranslate.Translate("Wrong password!", MyParentClass.languageID), Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            if (Config.FormCase == Config.ShowingCase.Export)
            {
                // Export case: unlocking takes only this confirmation and clears IsValuesLocked.
                // No password is asked.
                string msg = string.Format(FastTranslate.Translate("This will unlock values for editing in MIRENO. Are you sure?", MyParentClass.languageID));
                if (MessageBox.Show(msg, FastTranslate.Translate("Warning", MyParentClass.languageID), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    MyParentClass.IsValuesLocked = false;
                    lockValuesToolStripMenuItem.Text = FastTranslate.Translate("Lock Values", MyParentClass.languageID);
                }
            }
        }
        #endregion

        #region Menu creator
        #region File Menu
        /// <summary>
        /// Cancel in the file dialog returns with no change. Otherwise the chosen file becomes both
        /// the input and the output name, so a later plain save writes back to the same file.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The combined "All supported files" entry comes first, so the dialog starts by
            // showing all three project formats together.
            openFileDialog1.Filter = "All supported files|*.MIRENO;*.CFD;*.PEXML|MIRENO Package|*.MIRENO|Binary Files|*.CFD|PeXml Files|*.PEXML|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel) return;
            MyParentClass.outputFilename = MyParentClass.inputFilename = openFileDialog1.FileName;

            // InitLoad runs only when Init succeeds, but the tree selection handler below runs in
            // either case.
            if (MyParentClass.Init()) InitLoad(true);
            ElementstreeView_AfterSelect(sender, null);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The project tab's leave handler runs before saving, so its work is done before
            // SaveProject reads the data.
            ProjecttabPage_Leave(sender, e);
            string un;
            DataDoc.SaveProject(out un, true, false, true);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProjecttabPage_Leave(sender, e);
            string un;
            // Save As differs from Save only in the last two flags passed to SaveProject.
            DataDoc.SaveProject(out un, true, true, false);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exit();
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ex;
            // Export writes the MIRENO package and then the PDF report. The out text from the
            // first call is overwritten by the second.
            DataDoc.MIRENOExport(out ex, true);
            DataDoc.ExportReport(ReportGenerator.ReportType.pdf /* LibSMXReport has no ReportType.Internal; its reports are PDFs */, out ex, true, false);
        }
        #endregion

        #region Edit Menu
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ParametersdataGridView.SelectAll();
        }

        private void undoSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Undo(false);
        }

        private void undoGlobalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Undo(true);
        }
        #endregion

        #region Tools Menu
        public bool CanExe_Settings
        {
            get { return SettingtoolStripButton.Enabled; }
        }
        public void Exe_Settings()
        {
            // The connection object gets the form's current language before its settings dialog
            // opens.
            ConnectClass.LanguageID = MyParentClass.languageID;
            ConnectClass.ShowSetting();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_Settings();
            // Brings focus back to this form after the settings dialog closes.
            Focus();
        }
        #endregion

        /// <summary>
        /// HoldAll(true) holds both controls without condition. HoldAll(false) releases each
        /// control only while its tab is active. For example, with the scope tab open,
        /// HoldAll(false) releases the scope and leaves diagnosis held.
        /// </summary>
        private void HoldAll(bool value = true)
        {
            if (value)
            {
                if (DiagnosisControl != null) DiagnosisControl.Hold = true;
                if (ScopeControl != null) ScopeControl.Hold = true;
            }
            else
            {
                if (IsInDiag && (DiagnosisControl != null)) DiagnosisControl.Hold = false;
                if (IsInScope && (ScopeControl != null)) ScopeControl.Hold = false;
            }
        }

        #region Connect Menu
        public bool CanExe_Run
        {
            get { return RuntoolStripButton.Enabled; }
        }
        public void Exe_Run()
        {
            HoldAll();
            // A false GotoRun shows a translated error. The hold is released in either case.
            if (!ConnectClass.GotoRun)
                MessageBox.Show(FastTranslate.Translate("Cannot goto Run mode!", MyParentClass.languageID));
            else
            if (false /* ConnectionClassLibrary has no Connect_Media.USB */)
            {
                if (!ConnectClass.Config_Verify)
                {
                    DateTime tt = DateTime.Now;
                    while ((ConnectClass.Device_State != ConnectionConfig.Device_State.Init) && (DateTime.Now.Subtract(tt).TotalMilliseconds < 10000))
                        ConnectionClassLibrary.ConnectClass.Wait(1000);

                    ConnectClass.Request_SendSerial(Settings.Default.TrySerial);
                    tt = DateTime.Now;
                    while ((ConnectClass.Device_State != ConnectionConfig.Device_State.Init) && (DateTime.Now.Subtract(tt).TotalMilliseconds < 5000))
                        ConnectionClassLibrary.ConnectClass.Wait(1000);

                    if (ConnectClass.Device_State == ConnectionConfig.Device_State.Init)
                        ConnectClass.Request_SendSerial(null);                
                }
            }
            HoldAll(false);
        }

        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_Run();
            Focus();
        }
        
        public bool CanExe_Stop
        {
            get { return StoptoolStripButton.Enabled; }
        }
        public void Exe_Stop()
        {
            HoldAll();
            // Same pattern as Exe_Run: hold, request the stop, show an error on false, then
            // release the hold.
            if (!ConnectClass.GotoStop) MessageBox.Show(FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID));
            HoldAll(false);
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_Stop();
            Focus();
        }
        /// <summary>
        /// Returns false with empty text only when the dialog result is Cancel. Any other result
        /// returns true with whatever was typed, even an empty string.
        /// </summary>
        private bool GetPassword(out string text)
        {
            text = "";
            PasswordForm pasform = new PasswordForm(MyParentClass.languageID);
            pasform.ShowDialog();
            if (pasform.DialogResult == DialogResult.Cancel) return false;
            text = pasform.PasstextBox.Text;
            return true;
        }

        /// <summary>
        /// A stored serial of 0 always fails, and TrySerial is left untouched. Otherwise the tried
        /// number is saved to Settings.TrySerial and both values are compared as decimal strings,
        /// so 12345 against 12345 gives true.
        /// </summary>
        private bool Authenticate(int serialnumber)
        {
            if (DataDoc.DeviceSerialNumber == 0) return false;
            Settings.Default.TrySerial = serialnumber.ToString();
            return (serialnumber.ToString() == DataDoc.DeviceSerialNumber.ToString());
        }

        public bool CanExe_Connect
        {
            get { return ConnecttoolStripButton.Enabled; }
        }
        /// <summary>
        /// Returns at once when the connect button is disabled. Authenticate_state starts at Check
        /// and is moved to Allow or Deny by the steps below.
        /// </summary>
        public void Exe_Connect()
        {
            if (!ConnecttoolStripButton.Enabled) return;

            DataDoc.DeviceFirmware = new ConnectionConfig.Firmware(0, 0, 0, 0);            
            HoldAll(true);

            // A nonzero DeviceSerial in the startup parameters replaces
            // DataDoc.DeviceSerialNumber. A value of zero leaves it as it was.
            if ((MyParentClass.StartupParameter_Ex != null) && (MyParentClass.StartupParameter_Ex.DeviceSerial != 0))
                DataDoc.DeviceSerialNumber = MyParentClass.StartupParameter_Ex.DeviceSerial;

            int passtext = 0;
            Authenticate_state = Authenticate_States.Check;
            if (false /* ConnectionClassLibrary has no Connect_Media.USB */)
            {
                string ptx = "";
                if (GetPassword(out ptx))
                {
                    if (!int.TryParse(ptx, out passtext))
                    {
                        Authenticate_state = Authenticate_States.Deny;
                        MessageBox.Show(FastTranslate.Translate("Wrong password!", MyParentClass.languageID), FastTranslate.Translate("Wrong password!", MyParentClass.languageID), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        HoldAll(false);
                        return;
                    }
                }
                else { HoldAll(false); return; }
                if (passtext == 0)
                {
                    Authenticate_state = Authenticate_States.Deny;
                    MessageBox.Show(FastTranslate.Translate("Wrong password!", MyParentClass.languageID), FastTranslate.Translate("Wrong password!", MyParentClass.languageID), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    HoldAll(false);
                    return;
                }

            }

            // COM port and address are cast to ushort for Connect. If Connect fails, all
            // authentication steps are skipped and the state stays Check.
            if (ConnectClass.Connect((ushort)MyParentClass.m_OemComIfArg.m_ComPort, (ushort)MyParentClass.m_OemComIfArg.m_Address))
            {
                // The expected device type is set before the first device info read.
                ConnectClass.SupposedDeviceType = MyParentClass.Device_Type;
                bool tryGoto = false;
                // tryGoto becomes true only when the first read fails and the device reports Run,
                // because the second read needs a state change.
                if (!DataDoc.GetDeviceInfo(false, true))
                {
                    tryGoto = (ConnectClass.Device_State == ConnectionConfig.Device_State.Run);
                    if (tryGoto)
                    {
                        string msg = FastTranslate.Translate("The device is in stop mode and the authentication needs to change device state. are you sure you want to continue?", MyParentClass.languageID);
                        string caption = FastTranslate.Translate("Confirm", MyParentClass.languageID);
                        // Declining the confirmation turns Check into Deny. That stops the second
                        // read and the stop request.
                        if (MessageBox.Show(FastTranslate.Translate(msg, MyParentClass.languageID), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            if (Authenticate_state == Authenticate_States.Check) Authenticate_state = Authenticate_States.Deny;
                    }
                   
                  
                    if (Authenticate_state == Authenticate_States.Check)
                    {
                        // A second read with different flags. If it fails while still in Check,
                        // the user is told and access is denied.
                        if (!DataDoc.GetDeviceInfo(false, false))
                            if (Authenticate_state == Authenticate_States.Check)
                            {
                                MessageBox.Show(FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID));
                                Authenticate_state = Authenticate_States.Deny;
                            }
                        // tryGoto now holds the result of the GotoStop request.
                        if (tryGoto) tryGoto = ConnectClass.GotoStop;
                    }
                }

                // Any state still Check at this point ends as Allow through the final else.
                if (Authenticate_state == Authenticate_States.Check)
                {
                    if (false /* ConnectionClassLibrary has no Connect_Media.USB */)
                    {
                        if (Authenticate_state == Authenticate_States.Check)
                        {
                            if (DataDoc.DeviceSerialNumber == 0)
                            {
                                ConnectClass.Request_SendSerial(passtext.ToString());
                                if (!DataDoc.GetDeviceInfo(true, false))
                                    if (Authenticate_state == Authenticate_States.Check)
                                    {
                                        MessageBox.Show(FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID));
                                        Authenticate_state = Authenticate_States.Deny;
                                    }
                            }
                            if(Authenticate(passtext))
                                Authenticate_state = Authenticate_States.Allow;
                            else
                            {
                                MessageBox.Show(FastTranslate.Translate("Wrong password!", MyParentClass.languageID), FastTranslate.Translate("Wrong password!", MyParentClass.languageID), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Authenticate_state = Authenticate_States.Deny;
                            }
                        }
                    }
                    else Authenticate_state = Authenticate_States.Allow;
                }
            }
            // passtext is copied to the parent's DeviceSerialNumber whatever the outcome.
            MyParentClass.DeviceSerialNumber = passtext;
            // Only Deny disconnects. A failed Connect leaves the state at Check, so Disconnect is
            // not called for it.
            if (Authenticate_state == Authenticate_States.Deny) ConnectClass.Disconnect();
            
            // Device_DU_Locked is set on every path that reaches here, including a failed
            // connection. Only the view of the active tab is refreshed.
            Device_DU_Locked = true;
            if (IsInDiag) Refresh_Diagnosis();
            if (IsInScope) Refresh_Scope();
                        
            HoldAll(false);
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_Connect();
            Focus();
        }

        public bool CanExe_Disconnect
        {
            get { return DisconnecttoolStripButton.Enabled; }
        }
        /// <summary>
        /// Returns at once when the disconnect button is disabled. Otherwise the authentication
        /// state goes back to None and the firmware is reset to zeros after disconnecting.
        /// </summary>
        public void Exe_Disconnect()
        {
            if (!DisconnecttoolStripButton.Enabled) return;

            Authenticate_state = Authenticate_States.None;
            ConnectClass.Disconnect();
            DataDoc.DeviceFirmware = new ConnectionConfig.Firmware(0, 0, 0, 0);

        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_Disconnect();
            Focus();
        }

        public bool CanExe_SendConfig
        {
            get { return SendConfigtoolStripButton.Enabled; }
        }
        public void Exe_SendConfig()
        {
            string un;
            // Export only writes the package and its PDF report, with no device traffic. MIRENO
            // sends the configuration once SetIdleCase allows it.
            switch (Config.FormCase)
            {
                case Config.ShowingCase.Export:
                    DataDoc.MIRENOExport(out un, true);
                    DataDoc.ExportReport(ReportGenerator.ReportType.pdf /* LibSMXReport has no ReportType.Internal; its reports are PDFs */, out un, true, false);
                    break;
                case Config.ShowingCase.MIRENO:
                    // Ends any cell edit still in progress by calling the end-edit handler for the
                    // current cell, so a value still being typed is included in what is sent.
                    if (ParametersdataGridView.CurrentCell != null)
                        ParametersdataGridView_CellEndEdit(this, new DataGridViewCellEventArgs(ParametersdataGridView.CurrentCell.ColumnIndex, ParametersdataGridView.CurrentCell.RowIndex));
                    if (SetIdleCase(true))
                    {
                        DataDoc.MIRENOSendConfig(out un, true);
                    }
                    break;
            }
            // This check follows the switch instead of being a case in it, so a MIRENO or Export
            // form with Device.UnknownStruct set runs both paths and calls SetIdleCase twice.
            if ((Config.FormCase == Config.ShowingCase.Device) || (Device.UnknownStruct))
                if (SetIdleCase(true))
                {
                    // With no Device_event nothing is compiled or sent, and no message is shown.
                    if (MyParentClass.Device_event != null)
                    {
                        // Requests a compile, reloads, and sends only if a configuration was
                        // loaded afterwards. Otherwise the user is asked to fix the diagram.
                        MyParentClass.Device_event.OnCompileRequest();
                        InitLoad(true);
                        if (MyParentClass.IsConfigLoaded)
                        {
                            DataDoc.DeviceSendConfig(true, true);
                        }
                        else MessageBox.Show(FastTranslate.Translate("Cannot compile digram.\nPlease correct error(s) in function plane and compile again", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
        }

        private void sendConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_SendConfig();
            Focus();
        }

        private void resetToOriginalSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetToOrigin(false);
        }

        private void resetToOroginalGlobalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetToOrigin(true);
        }

        private void lockValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LockValues();
        }

        private void unlockValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnLockValues();
        }

        public bool CanExe_Diagnosis
        {
            get { return DiagnosistoolStripButton.Enabled; }
        }
        /// <summary>
        /// Switches to the diagnosis tab only if that tab is present in the tab control. Otherwise
        /// nothing happens.
        /// </summary>
        public void Exe_Diagnosis()
        {
            if (MaintabControl.TabPages.Contains(DiagtabPage))
                MaintabControl.SelectedTab = DiagtabPage;

        }
        private void diagnosisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_Diagnosis();
            Focus();
        }

        public bool CanExe_Scope
        {
            get { return ScopetoolStripButton.Enabled; }
        }
        public void Exe_Scope()
        {
            // Unlike the other commands, Exe_Scope calls Focus itself, and its menu handler does
            // not.
            if (MaintabControl.TabPages.Contains(ScopetabPage)) MaintabControl.SelectedTab = ScopetabPage;
            Focus();
        }

        private void scopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_Scope();
        }

        public bool CanExe_GenerateMIRENOReport
        {
            get { return GenerateMIRENOReporttoolStripButton.Enabled; }
        }
        public bool IsVisible_GenerateMIRENOReport
        {
            get { return GenerateMIRENOReporttoolStripButton.Visible; }
        }
        public void Exe_GenerateMIRENOReport()
        {
            // Both report commands run only if SetIdleCase(true) allows it. This one calls
            // MIRENOValidation, while Exe_GenerateReport calls Validation.
            if (SetIdleCase(true))
            {
                string un;
                DataDoc.MIRENOValidation(ReportGenerator.ReportType.pdf /* LibSMXReport has no ReportType.Internal; its reports are PDFs */, out un, true, false);
            }
        }
        private void generateMIRENOReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_GenerateMIRENOReport();
            Focus();
        }

        public bool CanExe_GenerateReport
        {
            get { return GenerateReporttoolStripButton.Enabled; }
        }
        public bool IsVisible_GenerateReport
        {
            get { return GenerateReporttoolStripButton.Visible; }
        }
        public void Exe_GenerateReport()
        {
            if (SetIdleCase(true))
            {
                string un;
                DataDoc.Validation(ReportGenerator.ReportType.pdf /* LibSMXReport has no ReportType.Internal; its reports are PDFs */, out un, true, false);
            }
        }
        private void generateReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_GenerateReport();
            Focus();
        }

        public bool CanExe_SendPRFTable
        {
            get { return SendPRFtoolStripButton.Enabled; }
        }
        public bool IsVisible_SendPRFTable
        {
            get { return SendPRFtoolStripButton.Visible; }
        }
        public void Exe_SendPRFTable()
        {
            // When the grid differs from the PRF/SMF data, the grid is applied first only if the
            // PRF/SMF tab is selected. From any other tab, the stored tables are sent as they are.
            if (!CompaireGUItoSMFPRF(MyParentClass.PRF, MyParentClass.SMF))
                if (MaintabControl.SelectedTab == PrfSmftabPage) ApplyApplyGUItoSMFPRFbuttonbutton_Click(this, EventArgs.Empty);
            if (SetIdleCase(true)) DataDoc.SendPRF(true, true);
        }
        private void sendPRFTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_SendPRFTable();
            Focus();
        }

        public bool CanExe_SendPDFTable
        {
            get { return SendPDFtoolStripButton.Enabled; }
        }
        public bool IsVisible_SendPDFTable
        {
            get { return SendPDFtoolStripButton.Visible; }
        }
        public void Exe_SendPDFTable()
        {
            // The PDF table is sent without the grid comparison that the PRF and SMF commands do.
            if (SetIdleCase(true)) DataDoc.SendPDF(true, true);
        }
        private void sendPDFTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_SendPDFTable();
            Focus();
        }

        public bool CanExe_SendSMFTable
        {
            get { return SendSMFtoolStripButton.Enabled; }
        }
        public bool IsVisible_SendSMFTable
        {
            get { return SendSMFtoolStripButton.Visible; }
        }
        public void Exe_SendSMFMartix()
        {
            // Same apply-then-send order as Exe_SendPRFTable, ending in SendSMF.
            if (!CompaireGUItoSMFPRF(MyParentClass.PRF, MyParentClass.SMF))
                if (MaintabControl.SelectedTab == PrfSmftabPage) ApplyApplyGUItoSMFPRFbuttonbutton_Click(this, EventArgs.Empty);
            if (SetIdleCase(true)) DataDoc.SendSMF(true, true);
        }
        private void sendSMFMartixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_SendSMFMartix();
            Focus();
        }

        public bool CanExe_LockConfig
        {
            get { return LockConfigurationtoolStripButton.Enabled; }
        }
        public bool IsVisible_LockConfig
        {
            get { return LockConfigurationtoolStripButton.Visible; }
        }
        public void Exe_LockConfig()
        {
            if (SetIdleCase(true))
            {
                // The Device case always uses LockConfigbutton. Other cases use the MIRENO variant
                // only when a configuration is loaded.
                if (Config.FormCase == Config.ShowingCase.Device) DataDoc.LockConfigbutton(true);
                else
                {
                    if (MyParentClass.IsConfigLoaded)
                    {
                        string un;
                        DataDoc.MIRENOLockConfigbutton(out un, true);
                    }
                    else DataDoc.LockConfigbutton(true);
                }
            }
        }
        private void lockConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_LockConfig();
            Focus();
        }

        private void recoverFromDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form reloads only when the readback reports success.
            if (DataDoc.Readback()) InitLoad(true);
        }
        /// <summary>
        /// Stores the flag and sets every listed menu item and button to !Lock in one chained
        /// assignment, so DeviceLock(true) disables them all. The connect button is not in the list
        /// and keeps its state.
        /// </summary>
        public void DeviceLock(bool Lock = true)
        {
            DeviceLocked = Lock;
            runToolStripMenuItem.Enabled = RuntoolStripButton.Enabled 
                = stopToolStripMenuItem.Enabled = StoptoolStripButton.Enabled 
                = DisconnecttoolStripButton.Enabled = disconnectToolStripMenuItem.Enabled
                = UL_configurationToolStripMenuItem.Enabled
                = UL_pRFTableToolStripMenuItem.Enabled 
                = UL_pDFTableToolStripMenuItem.Enabled 
                = UL_sMFMatrixToolStripMenuItem.Enabled
                = DL_configurationToolStripMenuItem.Enabled
                = DL_pRFTableToolStripMenuItem.Enabled 
                = DL_pDFTableToolStripMenuItem.Enabled
                = DL_sMFMatrixToolStripMenuItem.Enabled
                = generateExportToolStripMenuItem.Enabled 
                = validateAndSaveToolStripMenuItem.Enabled 
                = ValidateAndSavetoolStripButton.Enabled = generateMIRENOReportToolStripMenuItem.Enabled
                = GenerateMIRENOReporttoolStripButton.Enabled = GenerateReporttoolStripButton.Enabled
                = generateReportToolStripMenuItem.Enabled
                = lockConfigToolStripMenuItem.Enabled = LockConfigurationtoolStripButton.Enabled
                = sendConfigToolStripMenuItem.Enabled = SendConfigtoolStripButton.Enabled
                = sendSerialToolStripMenuItem.Enabled = SendSerialtoolStripButton.Enabled
                = recoverFromDeviceToolStripMenuItem.Enabled
                = sendToolStripMenuItem.Enabled = readToolStripMenuItem.Enabled
                = sendPRFTableToolStripMenuItem.Enabled = SendPRFtoolStripButton.Enabled
                = sendPDFTableToolStripMenuItem.Enabled = SendPDFtoolStripButton.Enabled
                = sendSMFMartixToolStripMenuItem.Enabled = SendSMFtoolStripButton.Enabled
                = prfSmfCRCToolStripMenuItem.Enabled = !Lock;
        }
    }
        #endregion
    #endregion
}
