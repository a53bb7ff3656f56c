/*
 * Loads and saves the options of a control tab, then runs the device's send sequence. On entering
 * the tab, stored values from Settings.Default are copied into the checkboxes and combo boxes of
 * one panel (Device, Export or MIRENO), chosen by Config.FormCase. Send options whose table (PDF,
 * PRF, SMF) is null on MyParentClass are unchecked and disabled. On leaving, the same FormCase
 * picks which controls are written back into Settings.Default. SendSeqStart checks preconditions
 * and logs each refusal. D_SendSeq runs the checked Device steps in a fixed order and stops at the
 * first failure, moving the status and error icons next to the step in progress.
 */
using System;
using System.Windows.Forms;
using Diagnosis;
using System.IO.Ports;
using LorbeRex.Properties;
using System.Net.Sockets;
using LorbeRex;
using LibSMXReport;

namespace LorbeRex
{
    #region Dialog GUI

    public partial class DialogForm : System.Windows.Forms.Form, IDisposable
    {

        /// <summary>
        /// Hides all three panels, then shows only the one for the current FormCase. If FormCase
        /// matches none of the three cases, every panel stays hidden.
        /// </summary>
        private void ControltabPage_Enter(object sender, EventArgs e)
        {
            // Hiding every panel first means a panel shown on an earlier visit under another
            // FormCase does not stay visible.
            DevicePanel.Visible = Exportpanel.Visible = PMTpanel.Visible = false;
            // All three panels share DevicePanel's horizontal position, so whichever panel is
            // shown appears in the same place.
            Exportpanel.Left = PMTpanel.Left = DevicePanel.Left;
            switch (Config.FormCase)
            {
                case Config.ShowingCase.Device:
                    D_ConfigcheckBox.Checked = Settings.Default.D_SendConfig;
                    D_SendPRFcheckBox.Checked = Settings.Default.D_SendPRF;
                    D_SendPDFcheckBox.Checked = Settings.Default.D_SendPDF;
                    D_SendSMFcheckBox.Checked = Settings.Default.D_SendSMF;
                    D_GenerateReportcheckBox.Checked = Settings.Default.D_Report;
                    // A null stored type leaves the combo box as it is. If no item ends up
                    // selected, for example because nothing was ever stored, the next line falls
                    // back to the first item.
                    if (Settings.Default.D_ReportType != null) D_ReportTypecomboBox.SelectedItem = Settings.Default.D_ReportType;
                    if (D_ReportTypecomboBox.SelectedIndex == -1)
                        D_ReportTypecomboBox.SelectedIndex = 0;
                    // With PDFReport set, the type selector is hidden, but its SelectedIndex has
                    // already been set, so D_SendSeq still reads a selected item.
                    if (Config.PDFReport)
                        D_ReportTypecomboBox.Visible = false;
                    D_GotoRUNcheckBox.Checked = Settings.Default.D_GotoRUN;
                    D_LockcheckBox.Checked = Settings.Default.D_Lock;

                    // Re-enabling all three first undoes any disabling from an earlier visit, when
                    // a table may have been missing that is now loaded.
                    D_SendSMFcheckBox.Enabled = D_SendPRFcheckBox.Enabled = D_SendPDFcheckBox.Enabled = true;
                    // The chained assignment sets both Checked and Enabled to false, which
                    // overrides the stored setting when no PDF table is loaded; PRF and SMF below
                    // work the same way.
                    if (MyParentClass.PDF == null) D_SendPDFcheckBox.Checked = D_SendPDFcheckBox.Enabled = false;
                    if (MyParentClass.PRF == null) D_SendPRFcheckBox.Checked = D_SendPRFcheckBox.Enabled = false;
                    if (MyParentClass.SMF == null) D_SendSMFcheckBox.Checked = D_SendSMFcheckBox.Enabled = false;
                    DevicePanel.Visible = true;
                    break;
                case Config.ShowingCase.Export:
                    E_GenerateExportcheckBox.Checked = Settings.Default.E_GenerateExport;
                    E_SendPRFcheckBox.Checked = Settings.Default.E_SendPRF;
                    E_SendPDFcheckBox.Checked = Settings.Default.E_SendPDF;
                    E_SendSMFcheckBox.Checked = Settings.Default.E_SendSMF;
                    E_GenerateReportcheckBox.Checked = Settings.Default.E_Report;
                    E_GenerateExportReportcheckBox.Checked = Settings.Default.E_ExportReport;

                    if (Settings.Default.E_ExportReportType != null) E_ExportReportTypecomboBox.SelectedItem = Settings.Default.E_ExportReportType;
                    if (Settings.Default.E_ReportType != null) E_ReportTypecomboBox.SelectedItem = Settings.Default.E_ReportType;
                    if (Config.PDFReport)
                        E_ExportReportTypecomboBox.Visible = E_ReportTypecomboBox.Visible = false;
                    E_ValidateSavecheckBox.Checked = Settings.Default.E_ValidateSave;
                    // The CheckedChanged handler is called directly with a null sender, so
                    // whatever it updates matches the value just loaded.
                    E_ValidateSavecheckBox_CheckedChanged(null, EventArgs.Empty);
                    // These fallbacks run after the stored types are applied, so a stored type
                    // that selects an item is kept and only an empty selection becomes index 0.
                    if (E_ReportTypecomboBox.SelectedIndex == -1)
                        E_ReportTypecomboBox.SelectedIndex = 0;
                    if (E_ExportReportTypecomboBox.SelectedIndex == -1)
                        E_ExportReportTypecomboBox.SelectedIndex = 0;

                    // The MIRENO-prefixed controls are initialised in the Export case. The MIRENO case
                    // uses the separate P_ controls.
                    if (MIRENOGenerateMIRENOReportcomboBox.SelectedIndex == -1)
                        MIRENOGenerateMIRENOReportcomboBox.SelectedIndex = 0;
                    // Both the MIRENO-prefixed and the E_ send checkboxes are re-enabled here,
                    // before the null checks below disable those without data.
                    MIRENOSendPDFcheckBox.Enabled = MIRENOSendPRFcheckBox.Enabled = MIRENOSendSMFcheckBox.Enabled = E_SendPDFcheckBox.Enabled = E_SendPRFcheckBox.Enabled = E_SendSMFcheckBox.Enabled = true;
                    if (MyParentClass.PDF == null) MIRENOSendPDFcheckBox.Checked = MIRENOSendPDFcheckBox.Enabled = E_SendPDFcheckBox.Checked = E_SendPDFcheckBox.Enabled = false;
                    if (MyParentClass.PRF == null) MIRENOSendPRFcheckBox.Checked = MIRENOSendPRFcheckBox.Enabled = E_SendPRFcheckBox.Checked = E_SendPRFcheckBox.Enabled = false;
                    if (MyParentClass.SMF == null) MIRENOSendSMFcheckBox.Checked = MIRENOSendSMFcheckBox.Enabled = E_SendSMFcheckBox.Checked = E_SendSMFcheckBox.Enabled = false;
                    Exportpanel.Visible = true;
                    break;
                case Config.ShowingCase.MIRENO:
                    // Stored settings are loaded only while no configuration is loaded. Otherwise
                    // the P_ controls keep their current states, and their Enabled flags are not
                    // reset to true in this case.
                    if (!MyParentClass.IsConfigLoaded)
                    {
                        P_SavecheckBox.Checked = Settings.Default.P_Save;
                        P_ConfigcheckBox.Checked = Settings.Default.P_SendConfig;
                        P_SendPRFcheckBox.Checked = Settings.Default.P_SendPRF;
                        P_SendPDFcheckBox.Checked = Settings.Default.P_SendPDF;
                        P_SendSMFcheckBox.Checked = Settings.Default.P_SendSMF;
                        P_GenerateMIRENOReportcheckBox.Checked = Settings.Default.P_MIRENOReport;
                        P_GenerateReportcheckBox.Checked = Settings.Default.P_Report;

                        if (Settings.Default.P_MIRENOReportType != null) P_MIRENOReportTypecomboBox.SelectedItem = Settings.Default.P_MIRENOReportType;
                        if (Settings.Default.P_ReportType != null) P_ReportTypecomboBox.SelectedItem = Settings.Default.P_ReportType;
                        P_GenerateCompleteReportcheckBox.Checked = Settings.Default.P_Complete;

                        P_LockcheckBox.Checked = Settings.Default.P_Lock;
                        P_SendSMFcheckBox.Enabled = P_SendPRFcheckBox.Enabled = P_SendPDFcheckBox.Enabled = true;
                    }
                    // The report-type selectors are hidden whether or not settings were just
                    // loaded.
                    if (Config.PDFReport)
                    {
                        P_ReportTypecomboBox.Visible = P_MIRENOReportTypecomboBox.Visible = false;
                    }
                    // The defaults apply in both branches, so each P_ combo box always has an item
                    // selected after this.
                    if (P_ReportTypecomboBox.SelectedIndex == -1)
                        P_ReportTypecomboBox.SelectedIndex = 0;
                    if (P_MIRENOReportTypecomboBox.SelectedIndex == -1)
                        P_MIRENOReportTypecomboBox.SelectedIndex = 0;
                    // These null checks run on every entry, even when a configuration is loaded,
                    // so a missing table always ends up unchecked and disabled.
                    if (MyParentClass.PDF == null) P_SendPDFcheckBox.Checked = P_SendPDFcheckBox.Enabled = false;
                    if (MyParentClass.PRF == null) P_SendPRFcheckBox.Checked = P_SendPRFcheckBox.Enabled = false;
                    if (MyParentClass.SMF == null) P_SendSMFcheckBox.Checked = P_SendSMFcheckBox.Enabled = false;
                    PMTpanel.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Copies the control states back into Settings.Default for the panel of the current
        /// FormCase. FormCase is read at leave time, so the case in force then decides which
        /// controls are saved.
        /// </summary>
        private void ControltabPage_Leave(object sender, EventArgs e)
        {
            switch (Config.FormCase)
            {
                case Config.ShowingCase.Device:
                    Settings.Default.D_SendConfig = D_ConfigcheckBox.Checked;
                    Settings.Default.D_SendPRF = D_SendPRFcheckBox.Checked;
                    Settings.Default.D_SendPDF = D_SendPDFcheckBox.Checked;
                    Settings.Default.D_SendSMF = D_SendSMFcheckBox.Checked;
                    Settings.Default.D_Report = D_GenerateReportcheckBox.Checked;
                    // A stored type is overwritten only when an item is selected. With no
                    // selection the previous stored string is kept, and it is stored as the item's
                    // ToString text.
                    if (D_ReportTypecomboBox.SelectedItem != null)
                        Settings.Default.D_ReportType = D_ReportTypecomboBox.SelectedItem.ToString();
                    Settings.Default.D_GotoRUN = D_GotoRUNcheckBox.Checked;
                    Settings.Default.D_Lock = D_LockcheckBox.Checked;
                    break;
                case Config.ShowingCase.Export:
                    Settings.Default.E_GenerateExport = E_GenerateExportcheckBox.Checked;
                    Settings.Default.E_SendPRF = E_SendPRFcheckBox.Checked;
                    Settings.Default.E_SendPDF = E_SendPDFcheckBox.Checked;
                    Settings.Default.E_SendSMF = E_SendSMFcheckBox.Checked;
                    Settings.Default.E_ExportReport = E_GenerateExportReportcheckBox.Checked;
                    if (E_ExportReportTypecomboBox.SelectedItem != null)
                        Settings.Default.E_ExportReportType = E_ExportReportTypecomboBox.SelectedItem.ToString();
                    Settings.Default.E_Report = E_GenerateReportcheckBox.Checked;
                    if (E_ReportTypecomboBox.SelectedItem != null)
                        Settings.Default.E_ReportType = E_ReportTypecomboBox.SelectedItem.ToString();
                    // The validate-save flag is saved last for Export. The MIRENO-prefixed
                    // controls loaded on entry are not saved in any case here.
                    Settings.Default.E_ValidateSave = E_ValidateSavecheckBox.Checked;
                    break;
                case Config.ShowingCase.MIRENO:
                    Settings.Default.P_Save = P_SavecheckBox.Checked;
                    Settings.Default.P_SendConfig = P_ConfigcheckBox.Checked;
                    Settings.Default.P_SendPRF = P_SendPRFcheckBox.Checked;
                    Settings.Default.P_SendPDF = P_SendPDFcheckBox.Checked;
                    Settings.Default.P_SendSMF = P_SendSMFcheckBox.Checked;
                    Settings.Default.P_MIRENOReport = P_GenerateMIRENOReportcheckBox.Checked;
                    if (P_MIRENOReportTypecomboBox.SelectedItem != null)
                        Settings.Default.P_MIRENOReportType = P_MIRENOReportTypecomboBox.SelectedItem.ToString();
                    Settings.Default.P_Report = P_GenerateReportcheckBox.Checked;
                    if (P_ReportTypecomboBox.SelectedItem != null)
                        Settings.Default.P_ReportType = P_ReportTypecomboBox.SelectedItem.ToString();
                    Settings.Default.P_Complete = P_GenerateCompleteReportcheckBox.Checked;
                    Settings.Default.P_Lock = P_LockcheckBox.Checked;
                    break;
            }
        }

        /// <summary>
        /// Builds a log prefix of the current local time in square brackets followed by a space. It
        /// is formatted with the default DateTime.ToString of the current culture and is prepended
        /// to every log line.
        /// </summary>
        private string Jetz { get { return "[" + DateTime.Now.ToLocalTime() + "] "; } }

        /// <summary>
        /// Checks in order the agreement checkbox, hardware compatibility, the connection state and
        /// idle mode. The first failure appends a translated reason to the given log box and
        /// returns false. True means every check passed. Both icons are hidden on entry.
        /// </summary>
        private bool SendSeqStart(System.Windows.Forms.TextBox InLogTextBox, System.Windows.Forms.CheckBox InAgreementcheckBox)
        {
            ErrorpictureBox.Visible = false;
            StatuspictureBox.Visible = false;
            // The agreement checkbox is tested before anything else, so nothing is logged as
            // started unless it is checked.
            if (!InAgreementcheckBox.Checked)
            {
                InLogTextBox.AppendText(Jetz + FastTranslate.Translate("State/CRC change not allowed", MyParentClass.languageID) + Environment.NewLine);
                return false;
            }

            InLogTextBox.AppendText(Jetz + FastTranslate.Translate("Sequence start", MyParentClass.languageID) + Environment.NewLine);
            this.Focus();
            // The compatibility check is skipped in the Device case, where UnknownStruct does not
            // block the sequence.
            if ((Config.FormCase != Config.ShowingCase.Device) && Device.UnknownStruct)
            {
                InLogTextBox.AppendText(Jetz + FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID) + Environment.NewLine);
                return false;
            }

            // Any state other than Connected, not only a disconnected one, stops the sequence
            // here.
            if (ConnectClass.Connection_State != ConnectionClassLibrary.ConnectionConfig.Connect_State.Connected)
            {
                InLogTextBox.AppendText(Jetz + FastTranslate.Translate("Device cannot be connected!", MyParentClass.languageID) + Environment.NewLine);
                return false;
            }
            // The boolean result of SetIdleCase(true) decides the last check, and false is
            // reported as the device not being in idle mode.
            if (!SetIdleCase(true))
            {
                InLogTextBox.AppendText(Jetz + FastTranslate.Translate("Device should be in Idle mode!", MyParentClass.languageID) + Environment.NewLine);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the Device steps in this order: configuration, PRF, PDF, SMF, report, RUN, lock. An
        /// unchecked step counts as passed. A checked step moves the icons to its checkbox row and
        /// passes only on a success result. After each step a failed result shows the error icon
        /// and returns, and any exception ends the whole sequence in the catch block.
        /// </summary>
        private void D_SendSeq()
        {
            // ret carries each step's outcome. It is reset to false before every step, so a step
            // counts as passed only if its own branch sets ret to true.
            bool ret = false;

            try
            {
                // The status icon stays visible while the steps run. The open-report control is
                // hidden until a new report is generated in this run.
                StatuspictureBox.Visible = true;
                D_ValidationReportOpen.Visible = false;
                if (D_ConfigcheckBox.Checked)
                {
                    // Subtracting 5 from the checkbox's Top puts both icons beside the row of the
                    // current step.
                    StatuspictureBox.Top = ErrorpictureBox.Top = D_ConfigcheckBox.Top - 5;
                    // Without a Device_event handler the compile message is logged and ret stays
                    // false, so the sequence stops. With a handler, compiling and InitLoad(true)
                    // run before IsConfigLoaded is checked.
                    if (MyParentClass.Device_event != null)
                    {
                        MyParentClass.Device_event.OnCompileRequest();
                        InitLoad(true);
                        if (MyParentClass.IsConfigLoaded)
                        {
                            LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending Configuration", MyParentClass.languageID) + Environment.NewLine);
                            // Only UploadState.Success counts. Any other upload state is logged as
                            // a failure.
                            if (DataDoc.DeviceSendConfig(false, false) == DataClass.UploadState.Success)
                            {
                                LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending Configuration done", MyParentClass.languageID) + Environment.NewLine);
                                ret = true;
                            }
                            else
                                LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending Configuration failed!", MyParentClass.languageID) + Environment.NewLine);
                        }
                        else
                            LogtextBox.AppendText(Jetz + FastTranslate.Translate("No file loaded !", MyParentClass.languageID) + Environment.NewLine);
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Cannot compile digram.\nPlease correct error(s) in function plane and compile again", MyParentClass.languageID) + Environment.NewLine);
                }
                else ret = true;
                // The same failure block follows every step: the error icon is shown at the step's
                // row, the status icon is hidden, and the method returns.
                if (!ret) { ErrorpictureBox.Visible = true; StatuspictureBox.Visible = false; return; }
                ret = false;
                if (D_SendPRFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF Data", MyParentClass.languageID) + Environment.NewLine);
                    StatuspictureBox.Top = ErrorpictureBox.Top = D_SendPRFcheckBox.Top - 5;
                    // A null PRF table returns at once after logging, without going through the
                    // failure block, so the icons are left as they are; PDF and SMF below work the
                    // same way.
                    if (MyParentClass.PRF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No PRF Table loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }

                    if (DataDoc.SendPRF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF done", MyParentClass.languageID) + Environment.NewLine);
                        ret = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else ret = true;
                if (!ret) { ErrorpictureBox.Visible = true; StatuspictureBox.Visible = false; return; }
                ret = false;
                if (D_SendPDFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF Data", MyParentClass.languageID) + Environment.NewLine);
                    StatuspictureBox.Top = ErrorpictureBox.Top = D_SendPDFcheckBox.Top - 5;
                    if (MyParentClass.PDF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No PDF Table loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }
                    if (DataDoc.SendPDF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF done", MyParentClass.languageID) + Environment.NewLine);
                        ret = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else ret = true;
                if (!ret) { ErrorpictureBox.Visible = true; StatuspictureBox.Visible = false; return; }
                ret = false;
                if (D_SendSMFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF Matrix", MyParentClass.languageID) + Environment.NewLine);
                    StatuspictureBox.Top = ErrorpictureBox.Top = D_SendSMFcheckBox.Top - 5;
                    if (MyParentClass.SMF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No SMF Martix loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }
                    if (DataDoc.SendSMF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF done", MyParentClass.languageID) + Environment.NewLine);
                        ret = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else ret = true;
                if (!ret) { ErrorpictureBox.Visible = true; StatuspictureBox.Visible = false; return; }
                ret = false;

                // ErrorText receives the message from Validation and is logged as given when
                // report generation fails.
                string ErrorText = "";
                if (D_GenerateReportcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Report", MyParentClass.languageID) + Environment.NewLine);
                    StatuspictureBox.Top = ErrorpictureBox.Top = D_GenerateReportcheckBox.Top - 5;
                    // The report type defaults to pdf, and only an item whose text is exactly
                    // "Excel" selects excel. For example, an item "excel" in lower case still
                    // produces a PDF.
                    ReportGenerator.ReportType type = ReportGenerator.ReportType.pdf;
                    if (D_ReportTypecomboBox.SelectedItem != null && D_ReportTypecomboBox.SelectedItem.ToString() == "Excel")
                        type = ReportGenerator.ReportType.excel;

                    // The two false arguments are passed as for the send calls, and success alone
                    // decides whether the report step passes.
                    if (DataDoc.Validation(type, out ErrorText, false, false))
                    {
                        // The open-report control becomes visible only after a report has been
                        // generated successfully in this run.
                        D_ValidationReportOpen.Visible = true;
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Report done", MyParentClass.languageID) + Environment.NewLine);
                        ret = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + ErrorText + Environment.NewLine);
                }
                else ret = true;
                if (!ret) { ErrorpictureBox.Visible = true; StatuspictureBox.Visible = false; return; }
                ret = false;

                if (D_GotoRUNcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Setting device state to RUN", MyParentClass.languageID) + Environment.NewLine);
                    StatuspictureBox.Top = ErrorpictureBox.Top = D_GotoRUNcheckBox.Top - 5;
                    // Reading the GotoRun property both attempts the state change and gives its
                    // result. False is logged as a failure.
                    if (ConnectClass.GotoRun)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Setting device state to RUN done", MyParentClass.languageID) + Environment.NewLine);
                        ret = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Cannot make device state to RUN !", MyParentClass.languageID) + Environment.NewLine);
                }
                else ret = true;
                // A failed RUN step returns without the failure block, so the error icon is not
                // shown and the status icon stays visible.
                if (!ret) return;

                if (D_LockcheckBox.Checked)
                {
                    StatuspictureBox.Top = ErrorpictureBox.Top = D_LockcheckBox.Top - 5;
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Locking device", MyParentClass.languageID) + Environment.NewLine);
                    // The lock step passes only if LockConfigbutton(false) returns true.
                    if (DataDoc.LockConfigbutton(false))
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Config checked and locked", MyParentClass.languageID) + Environment.NewLine);
                        ret = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Cannot lock the device !", MyParentClass.languageID) + Environment.NewLine);
                }
                else ret = true;

                if (!ret)
                { ErrorpictureBox.Visible = true; StatuspictureBox.Visible = false; return; }

                // Reaching this point means every checked step passed, so both icons are hidden
                // before the success line is logged.
                ErrorpictureBox.Visible = false;
                StatuspictureBox.Visible = false;
                LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sequence ended Successfully", MyParentClass.languageID) + Environment.NewLine);
            }
            catch (Exception ex)
            {
                // Any exception from a step skips all remaining steps. Only its message is logged,
                // untranslated, and the error icon is shown at the last step's row.
                LogtextBox.AppendText(Jetz + ex.Message + Environment.NewLine);
                ErrorpictureBox.Visible = true;
                StatuspictureBox.Visible = false;
            }
        }
    }
    #endregion Dialog GUI
}
