using System.Windows.Forms;
namespace LorbeRex
{
	public partial class DialogForm : Form
	{
		/// <summary>
		/// View menu tail, Connection, Validation and Debug menus, status strip, tab control with the
		/// Control tab (MIRENO batch group, status pictures, PMT panel) and the status timer.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("englishToolStripMenuItem.Image")));
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Size = new System.Drawing.Size(131, 24);
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			this.versionToolStripMenuItem.Size = new System.Drawing.Size(177, 24);
			this.versionToolStripMenuItem.Text = "Version";
			this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
			// 
			// alwaysOnTopToolStripMenuItem
			// 
			this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
			this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(177, 24);
			this.alwaysOnTopToolStripMenuItem.Text = "Always On Top";
			this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
			// 
			// ConnectionToolStripMenuItem
			// 
			this.ConnectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SettingToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.toolStripMenuItem4,
            this.runToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripMenuItem6,
            this.sendConfigToolStripMenuItem,
            this.sendSerialToolStripMenuItem,
            this.sendPRFTableToolStripMenuItem,
            this.sendPDFTableToolStripMenuItem,
            this.sendSMFMartixToolStripMenuItem,
            this.toolStripSeparator2,
            this.diagnosisToolStripMenuItem,
            this.scopeToolStripMenuItem,
            this.toolStripMenuItem5,
            this.sendToolStripMenuItem,
            this.readToolStripMenuItem,
            this.prfSmfCRCToolStripMenuItem,
            this.fRamDiagToolStripMenuItem,
            this.toolStripMenuItem7,
            this.recoverFromDeviceToolStripMenuItem});
			this.ConnectionToolStripMenuItem.Name = "ConnectionToolStripMenuItem";
			this.ConnectionToolStripMenuItem.Size = new System.Drawing.Size(96, 24);
			this.ConnectionToolStripMenuItem.Text = "Connection";
			// 
			// SettingToolStripMenuItem
			// 
			this.SettingToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.Action_configure_icon32;
			this.SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
			this.SettingToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.SettingToolStripMenuItem.Text = "Settings";
			this.SettingToolStripMenuItem.ShortcutKeyDisplayString = "F9";
			this.SettingToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// connectToolStripMenuItem
			// 
			this.connectToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.connect_icon;
			this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
			this.connectToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.connectToolStripMenuItem.Text = "Connect";
			this.connectToolStripMenuItem.ShortcutKeyDisplayString = "F10";
			this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
			// 
			// disconnectToolStripMenuItem
			// 
			this.disconnectToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.disconnect_icon;
			this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
			this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.disconnectToolStripMenuItem.Text = "Disconnect";
			this.disconnectToolStripMenuItem.ShortcutKeyDisplayString = "F11";
			this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(255, 6);
			// 
			// runToolStripMenuItem
			// 
			this.runToolStripMenuItem.Name = "runToolStripMenuItem";
			this.runToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.runToolStripMenuItem.Text = "Run";
			this.runToolStripMenuItem.ShortcutKeyDisplayString = "F5";
			this.runToolStripMenuItem.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.stopToolStripMenuItem.Text = "Stop";
			this.stopToolStripMenuItem.ShortcutKeyDisplayString = "Shift+F5";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(255, 6);
			// 
			// sendConfigToolStripMenuItem
			// 
			this.sendConfigToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.Actions_document_export_icon;
			this.sendConfigToolStripMenuItem.Name = "sendConfigToolStripMenuItem";
			this.sendConfigToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.sendConfigToolStripMenuItem.Text = "Send Config";
			this.sendConfigToolStripMenuItem.Click += new System.EventHandler(this.sendConfigToolStripMenuItem_Click);
			// 
			// sendSerialToolStripMenuItem
			// 
			this.sendSerialToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.Serial;
			this.sendSerialToolStripMenuItem.Name = "sendSerialToolStripMenuItem";
			this.sendSerialToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.sendSerialToolStripMenuItem.Text = "Send SerialNumber";
			this.sendSerialToolStripMenuItem.Click += new System.EventHandler(this.sendSerialToolStripMenuItem_Click);
			// 
			// sendPRFTableToolStripMenuItem
			// 
			this.sendPRFTableToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.PRF;
			this.sendPRFTableToolStripMenuItem.Name = "sendPRFTableToolStripMenuItem";
			this.sendPRFTableToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.sendPRFTableToolStripMenuItem.Text = "Send PRF Table";
			this.sendPRFTableToolStripMenuItem.Click += new System.EventHandler(this.sendPRFTableToolStripMenuItem_Click);
			// 
			// sendPDFTableToolStripMenuItem
			// 
			this.sendPDFTableToolStripMenuItem.Name = "sendPDFTableToolStripMenuItem";
			this.sendPDFTableToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.sendPDFTableToolStripMenuItem.Text = "Send PDF Table";
			this.sendPDFTableToolStripMenuItem.Click += new System.EventHandler(this.sendPDFTableToolStripMenuItem_Click);
			// 
			// sendSMFMartixToolStripMenuItem
			// 
			this.sendSMFMartixToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.SMF;
			this.sendSMFMartixToolStripMenuItem.Name = "sendSMFMartixToolStripMenuItem";
			this.sendSMFMartixToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.sendSMFMartixToolStripMenuItem.Text = "Send SMF Matrix";
			this.sendSMFMartixToolStripMenuItem.Click += new System.EventHandler(this.sendSMFMartixToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(255, 6);
			// 
			// diagnosisToolStripMenuItem
			// 
			this.diagnosisToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.connect_icon48;
			this.diagnosisToolStripMenuItem.Name = "diagnosisToolStripMenuItem";
			this.diagnosisToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.diagnosisToolStripMenuItem.Text = "Diagnosis";
			this.diagnosisToolStripMenuItem.ShortcutKeyDisplayString = "F4";
			this.diagnosisToolStripMenuItem.Click += new System.EventHandler(this.diagnosisToolStripMenuItem_Click);
			// 
			// scopeToolStripMenuItem
			// 
			this.scopeToolStripMenuItem.Image = global::LorbeRex.Properties.Resources._1358967089_button_34;
			this.scopeToolStripMenuItem.Name = "scopeToolStripMenuItem";
			this.scopeToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.scopeToolStripMenuItem.Text = "Scope";
			this.scopeToolStripMenuItem.ShortcutKeyDisplayString = "F3";
			this.scopeToolStripMenuItem.Click += new System.EventHandler(this.scopeToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(255, 6);
			// 
			// sendToolStripMenuItem
			// 
			this.sendToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UL_configurationToolStripMenuItem,
            this.UL_programToolStripMenuItem,
            this.UL_pRFTableToolStripMenuItem,
            this.UL_pDFTableToolStripMenuItem,
            this.UL_sMFMatrixToolStripMenuItem});
			this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
			this.sendToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.sendToolStripMenuItem.Text = "Send";
			// 
			// UL_configurationToolStripMenuItem
			// 
			this.UL_configurationToolStripMenuItem.Name = "UL_configurationToolStripMenuItem";
			this.UL_configurationToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.UL_configurationToolStripMenuItem.Text = "Configuration";
			this.UL_configurationToolStripMenuItem.Click += new System.EventHandler(this.UL_configurationToolStripMenuItem_Click);
			// 
			// UL_programToolStripMenuItem
			// 
			this.UL_programToolStripMenuItem.Name = "UL_programToolStripMenuItem";
			this.UL_programToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.UL_programToolStripMenuItem.Text = "Program";
			this.UL_programToolStripMenuItem.Visible = false;
			// 
			// UL_pRFTableToolStripMenuItem
			// 
			this.UL_pRFTableToolStripMenuItem.Name = "UL_pRFTableToolStripMenuItem";
			this.UL_pRFTableToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.UL_pRFTableToolStripMenuItem.Text = "PRF Table";
			this.UL_pRFTableToolStripMenuItem.Click += new System.EventHandler(this.UL_pRFTableToolStripMenuItem_Click);
			// 
			// UL_pDFTableToolStripMenuItem
			// 
			this.UL_pDFTableToolStripMenuItem.Name = "UL_pDFTableToolStripMenuItem";
			this.UL_pDFTableToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.UL_pDFTableToolStripMenuItem.Text = "PDF Table";
			this.UL_pDFTableToolStripMenuItem.Click += new System.EventHandler(this.UL_pDFTableToolStripMenuItem_Click);
			// 
			// UL_sMFMatrixToolStripMenuItem
			// 
			this.UL_sMFMatrixToolStripMenuItem.Name = "UL_sMFMatrixToolStripMenuItem";
			this.UL_sMFMatrixToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.UL_sMFMatrixToolStripMenuItem.Text = "SMF Matrix";
			this.UL_sMFMatrixToolStripMenuItem.Click += new System.EventHandler(this.UL_sMFMatrixToolStripMenuItem_Click);
			// 
			// readToolStripMenuItem
			// 
			this.readToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DL_configurationToolStripMenuItem,
            this.DL_programToolStripMenuItem,
            this.DL_pRFTableToolStripMenuItem,
            this.DL_pDFTableToolStripMenuItem,
            this.DL_sMFMatrixToolStripMenuItem});
			this.readToolStripMenuItem.Name = "readToolStripMenuItem";
			this.readToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.readToolStripMenuItem.Text = "Read";
			// 
			// DL_configurationToolStripMenuItem
			// 
			this.DL_configurationToolStripMenuItem.Name = "DL_configurationToolStripMenuItem";
			this.DL_configurationToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.DL_configurationToolStripMenuItem.Text = "Configuration";
			this.DL_configurationToolStripMenuItem.Click += new System.EventHandler(this.DL_configurationToolStripMenuItem_Click);
			// 
			// DL_programToolStripMenuItem
			// 
			this.DL_programToolStripMenuItem.Name = "DL_programToolStripMenuItem";
			this.DL_programToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.DL_programToolStripMenuItem.Text = "Program";
			this.DL_programToolStripMenuItem.Visible = false;
			// 
			// DL_pRFTableToolStripMenuItem
			// 
			this.DL_pRFTableToolStripMenuItem.Name = "DL_pRFTableToolStripMenuItem";
			this.DL_pRFTableToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.DL_pRFTableToolStripMenuItem.Text = "PRF Table";
			this.DL_pRFTableToolStripMenuItem.Click += new System.EventHandler(this.DL_pRFTableToolStripMenuItem_Click);
			// 
			// DL_pDFTableToolStripMenuItem
			// 
			this.DL_pDFTableToolStripMenuItem.Name = "DL_pDFTableToolStripMenuItem";
			this.DL_pDFTableToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.DL_pDFTableToolStripMenuItem.Text = "PDF Table";
			this.DL_pDFTableToolStripMenuItem.Click += new System.EventHandler(this.DL_pDFTableToolStripMenuItem_Click);
			// 
			// DL_sMFMatrixToolStripMenuItem
			// 
			this.DL_sMFMatrixToolStripMenuItem.Name = "DL_sMFMatrixToolStripMenuItem";
			this.DL_sMFMatrixToolStripMenuItem.Size = new System.Drawing.Size(176, 24);
			this.DL_sMFMatrixToolStripMenuItem.Text = "SMF Matrix";
			this.DL_sMFMatrixToolStripMenuItem.Click += new System.EventHandler(this.DL_sMFMatrixToolStripMenuItem_Click);
			// 
			// prfSmfCRCToolStripMenuItem
			// 
			this.prfSmfCRCToolStripMenuItem.Name = "prfSmfCRCToolStripMenuItem";
			this.prfSmfCRCToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.prfSmfCRCToolStripMenuItem.Text = "PRF/SMF CRC";
			this.prfSmfCRCToolStripMenuItem.Click += new System.EventHandler(this.prfSmfCRCToolStripMenuItem1_Click);
			// 
			// fRamDiagToolStripMenuItem
			// 
			this.fRamDiagToolStripMenuItem.Name = "fRamDiagToolStripMenuItem";
			this.fRamDiagToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.fRamDiagToolStripMenuItem.Text = "FRam Diagnosis";
			this.fRamDiagToolStripMenuItem.Visible = false;
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(255, 6);
			// 
			// recoverFromDeviceToolStripMenuItem
			// 
			this.recoverFromDeviceToolStripMenuItem.Name = "recoverFromDeviceToolStripMenuItem";
			this.recoverFromDeviceToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
			this.recoverFromDeviceToolStripMenuItem.Text = "Recover from device";
			this.recoverFromDeviceToolStripMenuItem.Click += new System.EventHandler(this.recoverFromDeviceToolStripMenuItem_Click);
			// 
			// validationToolStripMenuItem
			// 
			this.validationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateExportToolStripMenuItem,
            this.validateAndSaveToolStripMenuItem,
            this.generateMIRENOReportToolStripMenuItem,
            this.lockConfigToolStripMenuItem,
            this.generateReportToolStripMenuItem});
			this.validationToolStripMenuItem.Name = "validationToolStripMenuItem";
			this.validationToolStripMenuItem.Size = new System.Drawing.Size(89, 24);
			this.validationToolStripMenuItem.Text = "Validation";
			// 
			// generateExportToolStripMenuItem
			// 
			this.generateExportToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.Actions_document_export_icon;
			this.generateExportToolStripMenuItem.Name = "generateExportToolStripMenuItem";
			this.generateExportToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
			this.generateExportToolStripMenuItem.Text = "Generate Export";
			this.generateExportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			// 
			// validateAndSaveToolStripMenuItem
			// 
			this.validateAndSaveToolStripMenuItem.Image = global::LorbeRex.Properties.Resources._1358966982_input_validation;
			this.validateAndSaveToolStripMenuItem.Name = "validateAndSaveToolStripMenuItem";
			this.validateAndSaveToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
			this.validateAndSaveToolStripMenuItem.Text = "Validate and Save";
			this.validateAndSaveToolStripMenuItem.Click += new System.EventHandler(this.validateAndSaveToolStripMenuItem_Click);
			// 
			// generateMIRENOReportToolStripMenuItem
			// 
			this.generateMIRENOReportToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.page_excel;
			this.generateMIRENOReportToolStripMenuItem.Name = "generateMIRENOReportToolStripMenuItem";
			this.generateMIRENOReportToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
			this.generateMIRENOReportToolStripMenuItem.Text = "Generate MIRENO Report";
			this.generateMIRENOReportToolStripMenuItem.Click += new System.EventHandler(this.generateMIRENOReportToolStripMenuItem_Click);
			// 
			// lockConfigToolStripMenuItem
			// 
			this.lockConfigToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.Lock_icon;
			this.lockConfigToolStripMenuItem.Name = "lockConfigToolStripMenuItem";
			this.lockConfigToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
			this.lockConfigToolStripMenuItem.Text = "Lock Configuration";
			this.lockConfigToolStripMenuItem.Click += new System.EventHandler(this.lockConfigToolStripMenuItem_Click);
			// 
			// generateReportToolStripMenuItem
			// 
			this.generateReportToolStripMenuItem.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.generateReportToolStripMenuItem.Name = "generateReportToolStripMenuItem";
			this.generateReportToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
			this.generateReportToolStripMenuItem.Text = "Generate Report";
			this.generateReportToolStripMenuItem.Click += new System.EventHandler(this.generateReportToolStripMenuItem_Click);
			// 
			// debugToolStripMenuItem
			// 
			this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceMonitorToolStripMenuItem,
            this.showingCaseToolStripMenuItem,
            this.uploadCurrentConfigurationToolStripMenuItem,
            this.pRFSMFEditorToolStripMenuItem,
            this.toolStripMenuItem12,
            this.firmwareToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.resetCachePasswordToolStripMenuItem,
            this.saveToolStripMenuItem1,
            this.offsetTableToolStripMenuItem,
            this.sendPMTCRCModularToolStripMenuItem,
            this.sendOriginalConfigToolStripMenuItem,
            this.readFRAMToolStripMenuItem});
			this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
			this.debugToolStripMenuItem.Size = new System.Drawing.Size(66, 24);
			this.debugToolStripMenuItem.Text = "Debug";
			this.debugToolStripMenuItem.Visible = false;
			// 
			// deviceMonitorToolStripMenuItem
			// 
			this.deviceMonitorToolStripMenuItem.Name = "deviceMonitorToolStripMenuItem";
			this.deviceMonitorToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.deviceMonitorToolStripMenuItem.Text = "Device monitor";
			this.deviceMonitorToolStripMenuItem.Click += new System.EventHandler(this.deviceMonitorToolStripMenuItem_Click);
			// 
			// showingCaseToolStripMenuItem
			// 
			this.showingCaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem1,
            this.exportToolStripMenuItem1,
            this.mireNoToolStripMenuItem1});
			this.showingCaseToolStripMenuItem.Name = "showingCaseToolStripMenuItem";
			this.showingCaseToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.showingCaseToolStripMenuItem.Text = "Showing case";
			// 
			// deviceToolStripMenuItem1
			// 
			this.deviceToolStripMenuItem1.Name = "deviceToolStripMenuItem1";
			this.deviceToolStripMenuItem1.Size = new System.Drawing.Size(130, 24);
			this.deviceToolStripMenuItem1.Text = "Device";
			this.deviceToolStripMenuItem1.Click += new System.EventHandler(this.deviceToolStripMenuItem1_Click);
			// 
			// exportToolStripMenuItem1
			// 
			this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
			this.exportToolStripMenuItem1.Size = new System.Drawing.Size(130, 24);
			this.exportToolStripMenuItem1.Text = "Export";
			this.exportToolStripMenuItem1.Click += new System.EventHandler(this.exportToolStripMenuItem1_Click);
			// 
			// mireNoToolStripMenuItem1
			// 
			this.mireNoToolStripMenuItem1.Name = "mireNoToolStripMenuItem1";
			this.mireNoToolStripMenuItem1.Size = new System.Drawing.Size(130, 24);
			this.mireNoToolStripMenuItem1.Text = "MIRENO";
			this.mireNoToolStripMenuItem1.Click += new System.EventHandler(this.mireNoToolStripMenuItem1_Click);
			// 
			// uploadCurrentConfigurationToolStripMenuItem
			// 
			this.uploadCurrentConfigurationToolStripMenuItem.Name = "uploadCurrentConfigurationToolStripMenuItem";
			this.uploadCurrentConfigurationToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.uploadCurrentConfigurationToolStripMenuItem.Text = "Upload current configuration";
			this.uploadCurrentConfigurationToolStripMenuItem.Click += new System.EventHandler(this.uploadCurrentConfigurationToolStripMenuItem_Click);
			// 
			// pRFSMFEditorToolStripMenuItem
			// 
			this.pRFSMFEditorToolStripMenuItem.Name = "pRFSMFEditorToolStripMenuItem";
			this.pRFSMFEditorToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.pRFSMFEditorToolStripMenuItem.Text = "PRF/SMF editor";
			this.pRFSMFEditorToolStripMenuItem.Click += new System.EventHandler(this.pRFSMFEditorToolStripMenuItem_Click);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(273, 6);
			// 
			// firmwareToolStripMenuItem
			// 
			this.firmwareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readFileToolStripMenuItem,
            this.sendFileToolStripMenuItem,
            this.sendWithCRCToolStripMenuItem,
            this.showCRCToolStripMenuItem,
            this.edtorToolStripMenuItem});
			this.firmwareToolStripMenuItem.Name = "firmwareToolStripMenuItem";
			this.firmwareToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.firmwareToolStripMenuItem.Text = "Firmware";
			// 
			// readFileToolStripMenuItem
			// 
			this.readFileToolStripMenuItem.Name = "readFileToolStripMenuItem";
			this.readFileToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.readFileToolStripMenuItem.Text = "Read File";
			this.readFileToolStripMenuItem.Click += new System.EventHandler(this.readFileToolStripMenuItem_Click);
			// 
			// sendFileToolStripMenuItem
			// 
			this.sendFileToolStripMenuItem.Name = "sendFileToolStripMenuItem";
			this.sendFileToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.sendFileToolStripMenuItem.Text = "Send File";
			this.sendFileToolStripMenuItem.Click += new System.EventHandler(this.sendFileToolStripMenuItem_Click);
			// 
			// sendWithCRCToolStripMenuItem
			// 
			this.sendWithCRCToolStripMenuItem.Name = "sendWithCRCToolStripMenuItem";
			this.sendWithCRCToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.sendWithCRCToolStripMenuItem.Text = "Send with CRC";
			this.sendWithCRCToolStripMenuItem.Click += new System.EventHandler(this.sendWithCRCToolStripMenuItem_Click);
			// 
			// showCRCToolStripMenuItem
			// 
			this.showCRCToolStripMenuItem.Name = "showCRCToolStripMenuItem";
			this.showCRCToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.showCRCToolStripMenuItem.Text = "Show CRC";
			this.showCRCToolStripMenuItem.Click += new System.EventHandler(this.showCRCToolStripMenuItem_Click);
			// 
			// edtorToolStripMenuItem
			// 
			this.edtorToolStripMenuItem.Name = "edtorToolStripMenuItem";
			this.edtorToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.edtorToolStripMenuItem.Text = "Editor";
			this.edtorToolStripMenuItem.Visible = false;
			// 
			// reportToolStripMenuItem
			// 
			this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.mireNoToolStripMenuItem,
            this.completeToolStripMenuItem});
			this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
			this.reportToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.reportToolStripMenuItem.Text = "Report";
			// 
			// deviceToolStripMenuItem
			// 
			this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
			this.deviceToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
			this.deviceToolStripMenuItem.Text = "Device";
			this.deviceToolStripMenuItem.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
			this.exportToolStripMenuItem.Text = "Export";
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click_1);
			// 
			// mireNoToolStripMenuItem
			// 
			this.mireNoToolStripMenuItem.Name = "mireNoToolStripMenuItem";
			this.mireNoToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
			this.mireNoToolStripMenuItem.Text = "MIRENO";
			this.mireNoToolStripMenuItem.Click += new System.EventHandler(this.mireNoToolStripMenuItem_Click);
			// 
			// completeToolStripMenuItem
			// 
			this.completeToolStripMenuItem.Name = "completeToolStripMenuItem";
			this.completeToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
			this.completeToolStripMenuItem.Text = "Complete";
			this.completeToolStripMenuItem.Visible = false;
			// 
			// resetCachePasswordToolStripMenuItem
			// 
			this.resetCachePasswordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oKToolStripMenuItem,
            this.denyToolStripMenuItem,
            this.allowToolStripMenuItem});
			this.resetCachePasswordToolStripMenuItem.Name = "resetCachePasswordToolStripMenuItem";
			this.resetCachePasswordToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.resetCachePasswordToolStripMenuItem.Text = "Reset cache password";
			// 
			// oKToolStripMenuItem
			// 
			this.oKToolStripMenuItem.Name = "oKToolStripMenuItem";
			this.oKToolStripMenuItem.Size = new System.Drawing.Size(118, 24);
			this.oKToolStripMenuItem.Text = "OK";
			this.oKToolStripMenuItem.Click += new System.EventHandler(this.oKToolStripMenuItem_Click);
			// 
			// denyToolStripMenuItem
			// 
			this.denyToolStripMenuItem.Name = "denyToolStripMenuItem";
			this.denyToolStripMenuItem.Size = new System.Drawing.Size(118, 24);
			this.denyToolStripMenuItem.Text = "Deny";
			this.denyToolStripMenuItem.Click += new System.EventHandler(this.denyToolStripMenuItem_Click);
			// 
			// allowToolStripMenuItem
			// 
			this.allowToolStripMenuItem.Name = "allowToolStripMenuItem";
			this.allowToolStripMenuItem.Size = new System.Drawing.Size(118, 24);
			this.allowToolStripMenuItem.Text = "Allow";
			this.allowToolStripMenuItem.Click += new System.EventHandler(this.allowToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem1
			// 
			this.saveToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.programToolStripMenuItem,
            this.cachePRFToolStripMenuItem,
            this.prfToolStripMenuItem,
            this.sMFToolStripMenuItem});
			this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
			this.saveToolStripMenuItem1.Size = new System.Drawing.Size(276, 24);
			this.saveToolStripMenuItem1.Text = "Save";
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.configurationToolStripMenuItem.Text = "Configuration";
			this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
			// 
			// programToolStripMenuItem
			// 
			this.programToolStripMenuItem.Name = "programToolStripMenuItem";
			this.programToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.programToolStripMenuItem.Text = "Program";
			this.programToolStripMenuItem.Click += new System.EventHandler(this.programToolStripMenuItem_Click);
			// 
			// cachePRFToolStripMenuItem
			// 
			this.cachePRFToolStripMenuItem.Name = "cachePRFToolStripMenuItem";
			this.cachePRFToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.cachePRFToolStripMenuItem.Text = "Cache PDF";
			this.cachePRFToolStripMenuItem.Click += new System.EventHandler(this.cachePRFToolStripMenuItem_Click);
			// 
			// prfToolStripMenuItem
			// 
			this.prfToolStripMenuItem.Name = "prfToolStripMenuItem";
			this.prfToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.prfToolStripMenuItem.Text = "PRF";
			this.prfToolStripMenuItem.Click += new System.EventHandler(this.prfToolStripMenuItem_Click);
			// 
			// sMFToolStripMenuItem
			// 
			this.sMFToolStripMenuItem.Name = "sMFToolStripMenuItem";
			this.sMFToolStripMenuItem.Size = new System.Drawing.Size(170, 24);
			this.sMFToolStripMenuItem.Text = "SMF";
			this.sMFToolStripMenuItem.Click += new System.EventHandler(this.sMFToolStripMenuItem_Click);
			// 
			// offsetTableToolStripMenuItem
			// 
			this.offsetTableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readCompactToolStripMenuItem,
            this.writeCompactToolStripMenuItem,
            this.toolStripMenuItem13,
            this.readModularToolStripMenuItem,
            this.sendModularToolStripMenuItem,
            this.readTestModularToolStripMenuItem});
			this.offsetTableToolStripMenuItem.Name = "offsetTableToolStripMenuItem";
			this.offsetTableToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.offsetTableToolStripMenuItem.Text = "Offset table";
			// 
			// readCompactToolStripMenuItem
			// 
			this.readCompactToolStripMenuItem.Name = "readCompactToolStripMenuItem";
			this.readCompactToolStripMenuItem.Size = new System.Drawing.Size(196, 24);
			this.readCompactToolStripMenuItem.Text = "Read Compact";
			this.readCompactToolStripMenuItem.Click += new System.EventHandler(this.readCompactToolStripMenuItem_Click);
			// 
			// writeCompactToolStripMenuItem
			// 
			this.writeCompactToolStripMenuItem.Name = "writeCompactToolStripMenuItem";
			this.writeCompactToolStripMenuItem.Size = new System.Drawing.Size(196, 24);
			this.writeCompactToolStripMenuItem.Text = "Write Compact";
			this.writeCompactToolStripMenuItem.Visible = false;
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(193, 6);
			// 
			// readModularToolStripMenuItem
			// 
			this.readModularToolStripMenuItem.Name = "readModularToolStripMenuItem";
			this.readModularToolStripMenuItem.Size = new System.Drawing.Size(196, 24);
			this.readModularToolStripMenuItem.Text = "Read Modular";
			this.readModularToolStripMenuItem.Click += new System.EventHandler(this.readModularToolStripMenuItem_Click);
			// 
			// sendModularToolStripMenuItem
			// 
			this.sendModularToolStripMenuItem.Name = "sendModularToolStripMenuItem";
			this.sendModularToolStripMenuItem.Size = new System.Drawing.Size(196, 24);
			this.sendModularToolStripMenuItem.Text = "Send Modular";
			this.sendModularToolStripMenuItem.Click += new System.EventHandler(this.sendModularToolStripMenuItem_Click);
			// 
			// readTestModularToolStripMenuItem
			// 
			this.readTestModularToolStripMenuItem.Name = "readTestModularToolStripMenuItem";
			this.readTestModularToolStripMenuItem.Size = new System.Drawing.Size(196, 24);
			this.readTestModularToolStripMenuItem.Text = "Read Test Modular";
			this.readTestModularToolStripMenuItem.Click += new System.EventHandler(this.readTestModularToolStripMenuItem_Click);
			// 
			// sendPMTCRCModularToolStripMenuItem
			// 
			this.sendPMTCRCModularToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emptyToolStripMenuItem,
            this.binaryToolStripMenuItem,
            this.readToolStripMenuItem1});
			this.sendPMTCRCModularToolStripMenuItem.Name = "sendPMTCRCModularToolStripMenuItem";
			this.sendPMTCRCModularToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.sendPMTCRCModularToolStripMenuItem.Text = "MIRENO CRC Modular";
			// 
			// emptyToolStripMenuItem
			// 
			this.emptyToolStripMenuItem.Name = "emptyToolStripMenuItem";
			this.emptyToolStripMenuItem.Size = new System.Drawing.Size(122, 24);
			this.emptyToolStripMenuItem.Text = "Empty";
			this.emptyToolStripMenuItem.Click += new System.EventHandler(this.emptyToolStripMenuItem_Click);
			// 
			// binaryToolStripMenuItem
			// 
			this.binaryToolStripMenuItem.Name = "binaryToolStripMenuItem";
			this.binaryToolStripMenuItem.Size = new System.Drawing.Size(122, 24);
			this.binaryToolStripMenuItem.Text = "Binary";
			this.binaryToolStripMenuItem.Click += new System.EventHandler(this.binaryToolStripMenuItem_Click);
			// 
			// readToolStripMenuItem1
			// 
			this.readToolStripMenuItem1.Name = "readToolStripMenuItem1";
			this.readToolStripMenuItem1.Size = new System.Drawing.Size(122, 24);
			this.readToolStripMenuItem1.Text = "Read";
			this.readToolStripMenuItem1.Click += new System.EventHandler(this.readToolStripMenuItem1_Click);
			// 
			// sendOriginalConfigToolStripMenuItem
			// 
			this.sendOriginalConfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modularToolStripMenuItem,
            this.compactToolStripMenuItem});
			this.sendOriginalConfigToolStripMenuItem.Name = "sendOriginalConfigToolStripMenuItem";
			this.sendOriginalConfigToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.sendOriginalConfigToolStripMenuItem.Text = "Send original config";
			// 
			// modularToolStripMenuItem
			// 
			this.modularToolStripMenuItem.Name = "modularToolStripMenuItem";
			this.modularToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
			this.modularToolStripMenuItem.Text = "Modular";
			this.modularToolStripMenuItem.Click += new System.EventHandler(this.modularToolStripMenuItem_Click);
			// 
			// compactToolStripMenuItem
			// 
			this.compactToolStripMenuItem.Name = "compactToolStripMenuItem";
			this.compactToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
			this.compactToolStripMenuItem.Text = "Compact";
			this.compactToolStripMenuItem.Click += new System.EventHandler(this.compactToolStripMenuItem_Click);
			// 
			// readFRAMToolStripMenuItem
			// 
			this.readFRAMToolStripMenuItem.Name = "readFRAMToolStripMenuItem";
			this.readFRAMToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
			this.readFRAMToolStripMenuItem.Text = "Read FRAM";
			this.readFRAMToolStripMenuItem.Visible = false;
			// 
			// Statustimer
			// 
			this.Statustimer.Enabled = true;
			this.Statustimer.Interval = 250;
			this.Statustimer.Tick += new System.EventHandler(this.Statustimer_Tick);
			// 
			// DeviceProgressBar
			// 
			this.DeviceProgressBar.Name = "DeviceProgressBar";
			this.DeviceProgressBar.Size = new System.Drawing.Size(133, 19);
			// 
			// ConnectiontoolStripStatusLabel
			// 
			this.ConnectiontoolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.ConnectiontoolStripStatusLabel.Name = "ConnectiontoolStripStatusLabel";
			this.ConnectiontoolStripStatusLabel.Size = new System.Drawing.Size(94, 20);
			this.ConnectiontoolStripStatusLabel.Text = "Disconnected";
			// 
			// TransmittoolStripStatusLabel
			// 
			this.TransmittoolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.TransmittoolStripStatusLabel.Name = "TransmittoolStripStatusLabel";
			this.TransmittoolStripStatusLabel.Size = new System.Drawing.Size(37, 20);
			this.TransmittoolStripStatusLabel.Text = "Idle";
			// 
			// StatustoolStripStatusLabel
			// 
			this.StatustoolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.StatustoolStripStatusLabel.Name = "StatustoolStripStatusLabel";
			this.StatustoolStripStatusLabel.Size = new System.Drawing.Size(48, 20);
			this.StatustoolStripStatusLabel.Text = "None";
			// 
			// MediatoolStripStatusLabel
			// 
			this.MediatoolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.MediatoolStripStatusLabel.Name = "MediatoolStripStatusLabel";
			this.MediatoolStripStatusLabel.Size = new System.Drawing.Size(48, 20);
			this.MediatoolStripStatusLabel.Text = "None";
			// 
			// MainstatusStrip
			// 
			this.MainstatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.MainstatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeviceProgressBar,
            this.ConnectiontoolStripStatusLabel,
            this.TransmittoolStripStatusLabel,
            this.StatustoolStripStatusLabel,
            this.MediatoolStripStatusLabel,
            this.DUStatustoolStripStatusLabel,
            this.DescStripStatusLabel,
            this.DLocktoolStripStatusLabel});
			this.MainstatusStrip.Location = new System.Drawing.Point(0, 707);
			this.MainstatusStrip.Name = "MainstatusStrip";
			this.MainstatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
			this.MainstatusStrip.Size = new System.Drawing.Size(1485, 25);
			this.MainstatusStrip.TabIndex = 3;
			this.MainstatusStrip.Text = "statusStrip1";
			// 
			// DUStatustoolStripStatusLabel
			// 
			this.DUStatustoolStripStatusLabel.Name = "DUStatustoolStripStatusLabel";
			this.DUStatustoolStripStatusLabel.Size = new System.Drawing.Size(0, 20);
			// 
			// DescStripStatusLabel
			// 
			this.DescStripStatusLabel.Name = "DescStripStatusLabel";
			this.DescStripStatusLabel.Size = new System.Drawing.Size(1000, 20);
			this.DescStripStatusLabel.Spring = true;
			this.DescStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DLocktoolStripStatusLabel
			// 
			this.DLocktoolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
			this.DLocktoolStripStatusLabel.Image = global::LorbeRex.Properties.Resources.Lock_icon;
			this.DLocktoolStripStatusLabel.Name = "DLocktoolStripStatusLabel";
			this.DLocktoolStripStatusLabel.Size = new System.Drawing.Size(72, 20);
			this.DLocktoolStripStatusLabel.Text = "Locked";
			this.DLocktoolStripStatusLabel.Visible = false;
			// 
			// LogopictureBox
			// 
			this.LogopictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LogopictureBox.Location = new System.Drawing.Point(1280, 30);
			this.LogopictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.LogopictureBox.Name = "LogopictureBox";
			this.LogopictureBox.Size = new System.Drawing.Size(200, 46);
			this.LogopictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.LogopictureBox.TabIndex = 4;
			this.LogopictureBox.TabStop = false;
			this.LogopictureBox.Visible = false;
			// 
			// MaintabControl
			// 
			this.MaintabControl.Alignment = System.Windows.Forms.TabAlignment.Left;
			this.MaintabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MaintabControl.Controls.Add(this.ControltabPage);
			this.MaintabControl.Controls.Add(this.ProjecttabPage);
			this.MaintabControl.Controls.Add(this.ParameterstabPage);
			this.MaintabControl.Controls.Add(this.DiagtabPage);
			this.MaintabControl.Controls.Add(this.ScopetabPage);
			this.MaintabControl.Controls.Add(this.PrfSmftabPage);
			this.MaintabControl.ImageList = this.TabimageList;
			this.MaintabControl.ItemSize = new System.Drawing.Size(46, 46);
			this.MaintabControl.Location = new System.Drawing.Point(0, 76);
			this.MaintabControl.Margin = new System.Windows.Forms.Padding(0);
			this.MaintabControl.Multiline = true;
			this.MaintabControl.Name = "MaintabControl";
			this.MaintabControl.SelectedIndex = 0;
			this.MaintabControl.Size = new System.Drawing.Size(1485, 631);
			this.MaintabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.MaintabControl.TabIndex = 2;
			this.MaintabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MaintabControl_Selecting);
			// 
			// ControltabPage
			// 
			this.ControltabPage.BackColor = System.Drawing.SystemColors.Control;
			this.ControltabPage.Controls.Add(this.MIRENOSettingsgroupBox);
			this.ControltabPage.Controls.Add(this.MIRENO_ExportReportOpen);
			this.ControltabPage.Controls.Add(this.Statuspanel);
			this.ControltabPage.Controls.Add(this.MIRENO_ValidationReportOpen);
			this.ControltabPage.Controls.Add(this.PMTpanel);
			this.ControltabPage.Controls.Add(this.Exportpanel);
			this.ControltabPage.Controls.Add(this.Applybutton);
			this.ControltabPage.Controls.Add(this.DevicePanel);
			this.ControltabPage.Controls.Add(this.LogtextBox);
			this.ControltabPage.Controls.Add(this.AgreementcheckBox);
			this.ControltabPage.ImageKey = "Control";
			this.ControltabPage.Location = new System.Drawing.Point(50, 4);
			this.ControltabPage.Margin = new System.Windows.Forms.Padding(4);
			this.ControltabPage.Name = "ControltabPage";
			this.ControltabPage.Padding = new System.Windows.Forms.Padding(4);
			this.ControltabPage.Size = new System.Drawing.Size(1434, 623);
			this.ControltabPage.TabIndex = 5;
			this.ControltabPage.Text = "Control";
			this.HookTabPageEnter(this.ControltabPage, this.ControltabPage_Enter);
			this.ControltabPage.Leave += new System.EventHandler(this.ControltabPage_Leave);
			// 
			// MIRENOSettingsgroupBox
			// 
			this.MIRENOSettingsgroupBox.Controls.Add(this.PMTCPcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOSendConfigurationcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOSendPRFcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOGenerateMIRENOReportcomboBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOSendPDFcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOSendSMFcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOGenerateCompleteReportcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOLockConfigurationcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOGenerateMIRENOReportcheckBox);
			this.MIRENOSettingsgroupBox.Controls.Add(this.MIRENOSaveProjectcheckBox);
			this.MIRENOSettingsgroupBox.Location = new System.Drawing.Point(587, 1);
			this.MIRENOSettingsgroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOSettingsgroupBox.Name = "MIRENOSettingsgroupBox";
			this.MIRENOSettingsgroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.MIRENOSettingsgroupBox.Size = new System.Drawing.Size(360, 300);
			this.MIRENOSettingsgroupBox.TabIndex = 46;
			this.MIRENOSettingsgroupBox.TabStop = false;
			this.MIRENOSettingsgroupBox.Text = "MIRENO Batch";
			this.MIRENOSettingsgroupBox.Visible = false;
			// 
			// PMTCPcheckBox
			// 
			this.PMTCPcheckBox.AutoSize = true;
			this.PMTCPcheckBox.Location = new System.Drawing.Point(16, 268);
			this.PMTCPcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.PMTCPcheckBox.Name = "PMTCPcheckBox";
			this.PMTCPcheckBox.Size = new System.Drawing.Size(237, 21);
			this.PMTCPcheckBox.TabIndex = 9;
			this.PMTCPcheckBox.Text = "Allow Control Panel in MIRENO";
			this.PMTCPcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENOSendConfigurationcheckBox
			// 
			this.MIRENOSendConfigurationcheckBox.AutoSize = true;
			this.MIRENOSendConfigurationcheckBox.Location = new System.Drawing.Point(16, 54);
			this.MIRENOSendConfigurationcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOSendConfigurationcheckBox.Name = "MIRENOSendConfigurationcheckBox";
			this.MIRENOSendConfigurationcheckBox.Size = new System.Drawing.Size(151, 21);
			this.MIRENOSendConfigurationcheckBox.TabIndex = 1;
			this.MIRENOSendConfigurationcheckBox.Text = "Send Configuration";
			this.MIRENOSendConfigurationcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENOSendPRFcheckBox
			// 
			this.MIRENOSendPRFcheckBox.AutoSize = true;
			this.MIRENOSendPRFcheckBox.Location = new System.Drawing.Point(16, 81);
			this.MIRENOSendPRFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOSendPRFcheckBox.Name = "MIRENOSendPRFcheckBox";
			this.MIRENOSendPRFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.MIRENOSendPRFcheckBox.TabIndex = 2;
			this.MIRENOSendPRFcheckBox.Text = "Send PRF";
			this.MIRENOSendPRFcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENOGenerateMIRENOReportcomboBox
			// 
			this.MIRENOGenerateMIRENOReportcomboBox.DisplayMember = "1";
			this.MIRENOGenerateMIRENOReportcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MIRENOGenerateMIRENOReportcomboBox.FormattingEnabled = true;
			this.MIRENOGenerateMIRENOReportcomboBox.Items.AddRange(new object[] {
            "PDF",
            "Excel"});
			this.MIRENOGenerateMIRENOReportcomboBox.Location = new System.Drawing.Point(250, 158);
			this.MIRENOGenerateMIRENOReportcomboBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOGenerateMIRENOReportcomboBox.Name = "MIRENOGenerateMIRENOReportcomboBox";
			this.MIRENOGenerateMIRENOReportcomboBox.Size = new System.Drawing.Size(89, 25);
			this.MIRENOGenerateMIRENOReportcomboBox.TabIndex = 6;
			// 
			// MIRENOSendPDFcheckBox
			// 
			this.MIRENOSendPDFcheckBox.AutoSize = true;
			this.MIRENOSendPDFcheckBox.Location = new System.Drawing.Point(16, 108);
			this.MIRENOSendPDFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOSendPDFcheckBox.Name = "MIRENOSendPDFcheckBox";
			this.MIRENOSendPDFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.MIRENOSendPDFcheckBox.TabIndex = 3;
			this.MIRENOSendPDFcheckBox.Text = "Send PDF";
			this.MIRENOSendPDFcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENOSendSMFcheckBox
			// 
			this.MIRENOSendSMFcheckBox.AutoSize = true;
			this.MIRENOSendSMFcheckBox.Location = new System.Drawing.Point(16, 135);
			this.MIRENOSendSMFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOSendSMFcheckBox.Name = "MIRENOSendSMFcheckBox";
			this.MIRENOSendSMFcheckBox.Size = new System.Drawing.Size(95, 21);
			this.MIRENOSendSMFcheckBox.TabIndex = 4;
			this.MIRENOSendSMFcheckBox.Text = "Send SMF";
			this.MIRENOSendSMFcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENOGenerateCompleteReportcheckBox
			// 
			this.MIRENOGenerateCompleteReportcheckBox.AutoSize = true;
			this.MIRENOGenerateCompleteReportcheckBox.Location = new System.Drawing.Point(16, 189);
			this.MIRENOGenerateCompleteReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOGenerateCompleteReportcheckBox.Name = "MIRENOGenerateCompleteReportcheckBox";
			this.MIRENOGenerateCompleteReportcheckBox.Size = new System.Drawing.Size(200, 21);
			this.MIRENOGenerateCompleteReportcheckBox.TabIndex = 7;
			this.MIRENOGenerateCompleteReportcheckBox.Text = "Generate Complete Report";
			this.MIRENOGenerateCompleteReportcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENOLockConfigurationcheckBox
			// 
			this.MIRENOLockConfigurationcheckBox.AutoSize = true;
			this.MIRENOLockConfigurationcheckBox.Location = new System.Drawing.Point(16, 216);
			this.MIRENOLockConfigurationcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOLockConfigurationcheckBox.Name = "MIRENOLockConfigurationcheckBox";
			this.MIRENOLockConfigurationcheckBox.Size = new System.Drawing.Size(148, 21);
			this.MIRENOLockConfigurationcheckBox.TabIndex = 8;
			this.MIRENOLockConfigurationcheckBox.Text = "Lock Configuration";
			this.MIRENOLockConfigurationcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENOGenerateMIRENOReportcheckBox
			// 
			this.MIRENOGenerateMIRENOReportcheckBox.AutoSize = true;
			this.MIRENOGenerateMIRENOReportcheckBox.Location = new System.Drawing.Point(16, 162);
			this.MIRENOGenerateMIRENOReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOGenerateMIRENOReportcheckBox.Name = "MIRENOGenerateMIRENOReportcheckBox";
			this.MIRENOGenerateMIRENOReportcheckBox.Size = new System.Drawing.Size(190, 21);
			this.MIRENOGenerateMIRENOReportcheckBox.TabIndex = 5;
			this.MIRENOGenerateMIRENOReportcheckBox.Text = "Generate MIRENO Report";
			this.MIRENOGenerateMIRENOReportcheckBox.UseVisualStyleBackColor = true;
			this.MIRENOGenerateMIRENOReportcheckBox.CheckedChanged += new System.EventHandler(this.MIRENOGenerateMIRENOReportcheckBox_CheckedChanged);
			// 
			// MIRENOSaveProjectcheckBox
			// 
			this.MIRENOSaveProjectcheckBox.AutoSize = true;
			this.MIRENOSaveProjectcheckBox.Location = new System.Drawing.Point(16, 27);
			this.MIRENOSaveProjectcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENOSaveProjectcheckBox.Name = "MIRENOSaveProjectcheckBox";
			this.MIRENOSaveProjectcheckBox.Size = new System.Drawing.Size(110, 21);
			this.MIRENOSaveProjectcheckBox.TabIndex = 0;
			this.MIRENOSaveProjectcheckBox.Text = "Save Project";
			this.MIRENOSaveProjectcheckBox.UseVisualStyleBackColor = true;
			// 
			// MIRENO_ExportReportOpen
			// 
			this.MIRENO_ExportReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.MIRENO_ExportReportOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MIRENO_ExportReportOpen.Location = new System.Drawing.Point(400, 66);
			this.MIRENO_ExportReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENO_ExportReportOpen.Name = "MIRENO_ExportReportOpen";
			this.MIRENO_ExportReportOpen.Size = new System.Drawing.Size(170, 33);
			this.MIRENO_ExportReportOpen.TabIndex = 48;
			this.MIRENO_ExportReportOpen.Text = "Export Report";
			this.MIRENO_ExportReportOpen.UseVisualStyleBackColor = true;
			this.MIRENO_ExportReportOpen.Visible = false;
			this.MIRENO_ExportReportOpen.Click += new System.EventHandler(this.E_ExportReportOpen_Click);
			// 
			// Statuspanel
			// 
			this.Statuspanel.Controls.Add(this.StatuspictureBox);
			this.Statuspanel.Controls.Add(this.ErrorpictureBox);
			this.Statuspanel.Location = new System.Drawing.Point(5, 1);
			this.Statuspanel.Margin = new System.Windows.Forms.Padding(4);
			this.Statuspanel.Name = "Statuspanel";
			this.Statuspanel.Size = new System.Drawing.Size(40, 262);
			this.Statuspanel.TabIndex = 47;
			// 
			// StatuspictureBox
			// 
			this.StatuspictureBox.Image = ((System.Drawing.Image)(resources.GetObject("StatuspictureBox.Image")));
			this.StatuspictureBox.Location = new System.Drawing.Point(6, 22);
			this.StatuspictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.StatuspictureBox.Name = "StatuspictureBox";
			this.StatuspictureBox.Size = new System.Drawing.Size(27, 27);
			this.StatuspictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.StatuspictureBox.TabIndex = 0;
			this.StatuspictureBox.TabStop = false;
			this.StatuspictureBox.Visible = false;
			// 
			// ErrorpictureBox
			// 
			this.ErrorpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ErrorpictureBox.Image")));
			this.ErrorpictureBox.Location = new System.Drawing.Point(6, 22);
			this.ErrorpictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.ErrorpictureBox.Name = "ErrorpictureBox";
			this.ErrorpictureBox.Size = new System.Drawing.Size(27, 27);
			this.ErrorpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ErrorpictureBox.TabIndex = 1;
			this.ErrorpictureBox.TabStop = false;
			this.ErrorpictureBox.Visible = false;
			// 
			// MIRENO_ValidationReportOpen
			// 
			this.MIRENO_ValidationReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.MIRENO_ValidationReportOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MIRENO_ValidationReportOpen.Location = new System.Drawing.Point(400, 27);
			this.MIRENO_ValidationReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.MIRENO_ValidationReportOpen.Name = "MIRENO_ValidationReportOpen";
			this.MIRENO_ValidationReportOpen.Size = new System.Drawing.Size(170, 33);
			this.MIRENO_ValidationReportOpen.TabIndex = 49;
			this.MIRENO_ValidationReportOpen.Text = "Validation Report";
			this.MIRENO_ValidationReportOpen.UseVisualStyleBackColor = true;
			this.MIRENO_ValidationReportOpen.Visible = false;
			this.MIRENO_ValidationReportOpen.Click += new System.EventHandler(this.ValidationReportOpen_Click);
			// 
			// PMTpanel
			// 
			this.PMTpanel.Controls.Add(this.P_CompleteReportOpen);
			this.PMTpanel.Controls.Add(this.P_ValidationReportOpen);
			this.PMTpanel.Controls.Add(this.P_SavecheckBox);
			this.PMTpanel.Controls.Add(this.P_MIRENOReportOpen);
			this.PMTpanel.Controls.Add(this.P_ReportTypecomboBox);
			this.PMTpanel.Controls.Add(this.P_MIRENOReportTypecomboBox);
			this.PMTpanel.Controls.Add(this.P_GenerateReportcheckBox);
			this.PMTpanel.Controls.Add(this.P_GenerateCompleteReportcheckBox);
			this.PMTpanel.Controls.Add(this.P_GenerateMIRENOReportcheckBox);
			this.PMTpanel.Controls.Add(this.P_LockcheckBox);
			this.PMTpanel.Controls.Add(this.P_SendSMFcheckBox);
			this.PMTpanel.Controls.Add(this.P_SendPDFcheckBox);
			this.PMTpanel.Controls.Add(this.P_SendPRFcheckBox);
			this.PMTpanel.Controls.Add(this.P_ConfigcheckBox);
			this.PMTpanel.Location = new System.Drawing.Point(741, 1);
			this.PMTpanel.Margin = new System.Windows.Forms.Padding(4);
			this.PMTpanel.Name = "PMTpanel";
			this.PMTpanel.Size = new System.Drawing.Size(337, 262);
			this.PMTpanel.TabIndex = 44;
			this.PMTpanel.Visible = false;
			// 
			// P_CompleteReportOpen
			// 
			this.P_CompleteReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.P_CompleteReportOpen.Location = new System.Drawing.Point(220, 212);
			this.P_CompleteReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.P_CompleteReportOpen.Name = "P_CompleteReportOpen";
			this.P_CompleteReportOpen.Size = new System.Drawing.Size(27, 25);
			this.P_CompleteReportOpen.TabIndex = 11;
			this.P_CompleteReportOpen.UseVisualStyleBackColor = true;
			this.P_CompleteReportOpen.Visible = false;
			this.P_CompleteReportOpen.Click += new System.EventHandler(this.P_CompleteReportOpen_Click);
			// 
			// P_ValidationReportOpen
			// 
			this.P_ValidationReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.P_ValidationReportOpen.Location = new System.Drawing.Point(220, 185);
			this.P_ValidationReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.P_ValidationReportOpen.Name = "P_ValidationReportOpen";
			this.P_ValidationReportOpen.Size = new System.Drawing.Size(27, 25);
			this.P_ValidationReportOpen.TabIndex = 9;
			this.P_ValidationReportOpen.UseVisualStyleBackColor = true;
			this.P_ValidationReportOpen.Visible = false;
			this.P_ValidationReportOpen.Click += new System.EventHandler(this.ValidationReportOpen_Click);
			// 
			// P_SavecheckBox
			// 
			this.P_SavecheckBox.AutoSize = true;
			this.P_SavecheckBox.Location = new System.Drawing.Point(20, 27);
			this.P_SavecheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_SavecheckBox.Name = "P_SavecheckBox";
			this.P_SavecheckBox.Size = new System.Drawing.Size(110, 21);
			this.P_SavecheckBox.TabIndex = 0;
			this.P_SavecheckBox.Text = "Save Project";
			this.P_SavecheckBox.UseVisualStyleBackColor = true;
			// 
			// P_MIRENOReportOpen
			// 
			this.P_MIRENOReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.P_MIRENOReportOpen.Location = new System.Drawing.Point(220, 158);
			this.P_MIRENOReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.P_MIRENOReportOpen.Name = "P_MIRENOReportOpen";
			this.P_MIRENOReportOpen.Size = new System.Drawing.Size(27, 25);
			this.P_MIRENOReportOpen.TabIndex = 6;
			this.P_MIRENOReportOpen.UseVisualStyleBackColor = true;
			this.P_MIRENOReportOpen.Visible = false;
			this.P_MIRENOReportOpen.Click += new System.EventHandler(this.P_MIRENOReportOpen_Click);
			// 
			// P_ReportTypecomboBox
			// 
			this.P_ReportTypecomboBox.DisplayMember = "1";
			this.P_ReportTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.P_ReportTypecomboBox.FormattingEnabled = true;
			this.P_ReportTypecomboBox.Items.AddRange(new object[] {
            "PDF",
            "Excel"});
			this.P_ReportTypecomboBox.Location = new System.Drawing.Point(251, 185);
			this.P_ReportTypecomboBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_ReportTypecomboBox.Name = "P_ReportTypecomboBox";
			this.P_ReportTypecomboBox.Size = new System.Drawing.Size(80, 25);
			this.P_ReportTypecomboBox.TabIndex = 10;
			// 
			// P_MIRENOReportTypecomboBox
			// 
			this.P_MIRENOReportTypecomboBox.DisplayMember = "1";
			this.P_MIRENOReportTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.P_MIRENOReportTypecomboBox.FormattingEnabled = true;
			this.P_MIRENOReportTypecomboBox.Items.AddRange(new object[] {
            "PDF",
            "Excel"});
			this.P_MIRENOReportTypecomboBox.Location = new System.Drawing.Point(251, 158);
			this.P_MIRENOReportTypecomboBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_MIRENOReportTypecomboBox.Name = "P_MIRENOReportTypecomboBox";
			this.P_MIRENOReportTypecomboBox.Size = new System.Drawing.Size(80, 25);
			this.P_MIRENOReportTypecomboBox.TabIndex = 7;
			// 
			// P_GenerateReportcheckBox
			// 
			this.P_GenerateReportcheckBox.AutoSize = true;
			this.P_GenerateReportcheckBox.Location = new System.Drawing.Point(20, 189);
			this.P_GenerateReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_GenerateReportcheckBox.Name = "P_GenerateReportcheckBox";
			this.P_GenerateReportcheckBox.Size = new System.Drawing.Size(203, 21);
			this.P_GenerateReportcheckBox.TabIndex = 8;
			this.P_GenerateReportcheckBox.Text = "Generate Validation Report";
			this.P_GenerateReportcheckBox.UseVisualStyleBackColor = true;
			// 
			// P_GenerateCompleteReportcheckBox
			// 
			this.P_GenerateCompleteReportcheckBox.AutoSize = true;
			this.P_GenerateCompleteReportcheckBox.Location = new System.Drawing.Point(20, 212);
			this.P_GenerateCompleteReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_GenerateCompleteReportcheckBox.Name = "P_GenerateCompleteReportcheckBox";
			this.P_GenerateCompleteReportcheckBox.Size = new System.Drawing.Size(200, 21);
			this.P_GenerateCompleteReportcheckBox.TabIndex = 11;
			this.P_GenerateCompleteReportcheckBox.Text = "Generate Complete Report";
			this.P_GenerateCompleteReportcheckBox.UseVisualStyleBackColor = true;
			// 
			// P_GenerateMIRENOReportcheckBox
			// 
			this.P_GenerateMIRENOReportcheckBox.AutoSize = true;
			this.P_GenerateMIRENOReportcheckBox.Location = new System.Drawing.Point(20, 162);
			this.P_GenerateMIRENOReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_GenerateMIRENOReportcheckBox.Name = "P_GenerateMIRENOReportcheckBox";
			this.P_GenerateMIRENOReportcheckBox.Size = new System.Drawing.Size(190, 21);
			this.P_GenerateMIRENOReportcheckBox.TabIndex = 5;
			this.P_GenerateMIRENOReportcheckBox.Text = "Generate MIRENO Report";
			this.P_GenerateMIRENOReportcheckBox.UseVisualStyleBackColor = true;
			// 
			// P_LockcheckBox
			// 
			this.P_LockcheckBox.AutoSize = true;
			this.P_LockcheckBox.Location = new System.Drawing.Point(20, 235);
			this.P_LockcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_LockcheckBox.Name = "P_LockcheckBox";
			this.P_LockcheckBox.Size = new System.Drawing.Size(148, 21);
			this.P_LockcheckBox.TabIndex = 12;
			this.P_LockcheckBox.Text = "Lock Configuration";
			this.P_LockcheckBox.UseVisualStyleBackColor = true;
			// 
			// P_SendSMFcheckBox
			// 
			this.P_SendSMFcheckBox.AutoSize = true;
			this.P_SendSMFcheckBox.Location = new System.Drawing.Point(20, 135);
			this.P_SendSMFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_SendSMFcheckBox.Name = "P_SendSMFcheckBox";
		}
	}
}
