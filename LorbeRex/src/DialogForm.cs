/*
 * Sets up the batch option panels and the project tab's description and contact fields.
 */
using System.Windows.Forms;
namespace LorbeRex
{
	public partial class DialogForm : Form
	{
		/// <summary>
		/// Every lock toggle here starts checked and shares one handler; Applybutton starts
		/// disabled.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.P_SendSMFcheckBox.Size = new System.Drawing.Size(95, 21);
			this.P_SendSMFcheckBox.TabIndex = 4;
			this.P_SendSMFcheckBox.Text = "Send SMF";
			this.P_SendSMFcheckBox.UseVisualStyleBackColor = true;
			// 
			// P_SendPDFcheckBox
			// 
			this.P_SendPDFcheckBox.AutoSize = true;
			this.P_SendPDFcheckBox.Location = new System.Drawing.Point(20, 108);
			this.P_SendPDFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_SendPDFcheckBox.Name = "P_SendPDFcheckBox";
			this.P_SendPDFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.P_SendPDFcheckBox.TabIndex = 3;
			this.P_SendPDFcheckBox.Text = "Send PDF";
			this.P_SendPDFcheckBox.UseVisualStyleBackColor = true;
			// 
			// P_SendPRFcheckBox
			// 
			this.P_SendPRFcheckBox.AutoSize = true;
			this.P_SendPRFcheckBox.Location = new System.Drawing.Point(20, 81);
			this.P_SendPRFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_SendPRFcheckBox.Name = "P_SendPRFcheckBox";
			this.P_SendPRFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.P_SendPRFcheckBox.TabIndex = 2;
			this.P_SendPRFcheckBox.Text = "Send PRF";
			this.P_SendPRFcheckBox.UseVisualStyleBackColor = true;
			// 
			// P_ConfigcheckBox
			// 
			this.P_ConfigcheckBox.AutoSize = true;
			this.P_ConfigcheckBox.Location = new System.Drawing.Point(20, 54);
			this.P_ConfigcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.P_ConfigcheckBox.Name = "P_ConfigcheckBox";
			this.P_ConfigcheckBox.Size = new System.Drawing.Size(151, 21);
			this.P_ConfigcheckBox.TabIndex = 1;
			this.P_ConfigcheckBox.Text = "Send Configuration";
			this.P_ConfigcheckBox.UseVisualStyleBackColor = true;
			// 
			// Exportpanel
			// 
			this.Exportpanel.Controls.Add(this.E_ValidationReportOpen);
			this.Exportpanel.Controls.Add(this.E_ExportReportOpen);
			this.Exportpanel.Controls.Add(this.E_ReportTypecomboBox);
			this.Exportpanel.Controls.Add(this.E_ExportReportTypecomboBox);
			this.Exportpanel.Controls.Add(this.E_GenerateReportcheckBox);
			this.Exportpanel.Controls.Add(this.E_GenerateExportReportcheckBox);
			this.Exportpanel.Controls.Add(this.E_ValidateSavecheckBox);
			this.Exportpanel.Controls.Add(this.E_SendSMFcheckBox);
			this.Exportpanel.Controls.Add(this.E_SendPDFcheckBox);
			this.Exportpanel.Controls.Add(this.E_SendPRFcheckBox);
			this.Exportpanel.Controls.Add(this.E_GenerateExportcheckBox);
			this.Exportpanel.Location = new System.Drawing.Point(387, 1);
			this.Exportpanel.Margin = new System.Windows.Forms.Padding(4);
			this.Exportpanel.Name = "Exportpanel";
			this.Exportpanel.Size = new System.Drawing.Size(351, 239);
			this.Exportpanel.TabIndex = 45;
			this.Exportpanel.Visible = false;
			// 
			// E_ValidationReportOpen
			// 
			this.E_ValidationReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.E_ValidationReportOpen.Location = new System.Drawing.Point(220, 165);
			this.E_ValidationReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.E_ValidationReportOpen.Name = "E_ValidationReportOpen";
			this.E_ValidationReportOpen.Size = new System.Drawing.Size(27, 25);
			this.E_ValidationReportOpen.TabIndex = 8;
			this.E_ValidationReportOpen.UseVisualStyleBackColor = true;
			this.E_ValidationReportOpen.Visible = false;
			this.E_ValidationReportOpen.Click += new System.EventHandler(this.ValidationReportOpen_Click);
			// 
			// E_ExportReportOpen
			// 
			this.E_ExportReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.E_ExportReportOpen.Location = new System.Drawing.Point(220, 137);
			this.E_ExportReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.E_ExportReportOpen.Name = "E_ExportReportOpen";
			this.E_ExportReportOpen.Size = new System.Drawing.Size(27, 25);
			this.E_ExportReportOpen.TabIndex = 5;
			this.E_ExportReportOpen.UseVisualStyleBackColor = true;
			this.E_ExportReportOpen.Visible = false;
			this.E_ExportReportOpen.Click += new System.EventHandler(this.E_ExportReportOpen_Click);
			// 
			// E_ReportTypecomboBox
			// 
			this.E_ReportTypecomboBox.DisplayMember = "1";
			this.E_ReportTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.E_ReportTypecomboBox.FormattingEnabled = true;
			this.E_ReportTypecomboBox.Items.AddRange(new object[] {
            "PDF",
            "Excel"});
			this.E_ReportTypecomboBox.Location = new System.Drawing.Point(251, 164);
			this.E_ReportTypecomboBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_ReportTypecomboBox.Name = "E_ReportTypecomboBox";
			this.E_ReportTypecomboBox.Size = new System.Drawing.Size(89, 25);
			this.E_ReportTypecomboBox.TabIndex = 9;
			// 
			// E_ExportReportTypecomboBox
			// 
			this.E_ExportReportTypecomboBox.DisplayMember = "1";
			this.E_ExportReportTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.E_ExportReportTypecomboBox.FormattingEnabled = true;
			this.E_ExportReportTypecomboBox.Items.AddRange(new object[] {
            "PDF",
            "Excel"});
			this.E_ExportReportTypecomboBox.Location = new System.Drawing.Point(251, 135);
			this.E_ExportReportTypecomboBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_ExportReportTypecomboBox.Name = "E_ExportReportTypecomboBox";
			this.E_ExportReportTypecomboBox.Size = new System.Drawing.Size(89, 25);
			this.E_ExportReportTypecomboBox.TabIndex = 6;
			// 
			// E_GenerateReportcheckBox
			// 
			this.E_GenerateReportcheckBox.AutoSize = true;
			this.E_GenerateReportcheckBox.Location = new System.Drawing.Point(12, 169);
			this.E_GenerateReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_GenerateReportcheckBox.Name = "E_GenerateReportcheckBox";
			this.E_GenerateReportcheckBox.Size = new System.Drawing.Size(203, 21);
			this.E_GenerateReportcheckBox.TabIndex = 7;
			this.E_GenerateReportcheckBox.Text = "Generate Validation Report";
			this.E_GenerateReportcheckBox.UseVisualStyleBackColor = true;
			// 
			// E_GenerateExportReportcheckBox
			// 
			this.E_GenerateExportReportcheckBox.AutoSize = true;
			this.E_GenerateExportReportcheckBox.Location = new System.Drawing.Point(12, 140);
			this.E_GenerateExportReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_GenerateExportReportcheckBox.Name = "E_GenerateExportReportcheckBox";
			this.E_GenerateExportReportcheckBox.Size = new System.Drawing.Size(181, 21);
			this.E_GenerateExportReportcheckBox.TabIndex = 4;
			this.E_GenerateExportReportcheckBox.Text = "Generate Export Report";
			this.E_GenerateExportReportcheckBox.UseVisualStyleBackColor = true;
			// 
			// E_ValidateSavecheckBox
			// 
			this.E_ValidateSavecheckBox.AutoSize = true;
			this.E_ValidateSavecheckBox.Location = new System.Drawing.Point(12, 197);
			this.E_ValidateSavecheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_ValidateSavecheckBox.Name = "E_ValidateSavecheckBox";
			this.E_ValidateSavecheckBox.Size = new System.Drawing.Size(189, 21);
			this.E_ValidateSavecheckBox.TabIndex = 10;
			this.E_ValidateSavecheckBox.Text = "Validate and Save Export";
			this.E_ValidateSavecheckBox.UseVisualStyleBackColor = true;
			this.E_ValidateSavecheckBox.CheckedChanged += new System.EventHandler(this.E_ValidateSavecheckBox_CheckedChanged);
			// 
			// E_SendSMFcheckBox
			// 
			this.E_SendSMFcheckBox.AutoSize = true;
			this.E_SendSMFcheckBox.Location = new System.Drawing.Point(12, 112);
			this.E_SendSMFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_SendSMFcheckBox.Name = "E_SendSMFcheckBox";
			this.E_SendSMFcheckBox.Size = new System.Drawing.Size(95, 21);
			this.E_SendSMFcheckBox.TabIndex = 3;
			this.E_SendSMFcheckBox.Text = "Send SMF";
			this.E_SendSMFcheckBox.UseVisualStyleBackColor = true;
			// 
			// E_SendPDFcheckBox
			// 
			this.E_SendPDFcheckBox.AutoSize = true;
			this.E_SendPDFcheckBox.Location = new System.Drawing.Point(12, 84);
			this.E_SendPDFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_SendPDFcheckBox.Name = "E_SendPDFcheckBox";
			this.E_SendPDFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.E_SendPDFcheckBox.TabIndex = 2;
			this.E_SendPDFcheckBox.Text = "Send PDF";
			this.E_SendPDFcheckBox.UseVisualStyleBackColor = true;
			// 
			// E_SendPRFcheckBox
			// 
			this.E_SendPRFcheckBox.AutoSize = true;
			this.E_SendPRFcheckBox.Location = new System.Drawing.Point(12, 55);
			this.E_SendPRFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_SendPRFcheckBox.Name = "E_SendPRFcheckBox";
			this.E_SendPRFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.E_SendPRFcheckBox.TabIndex = 1;
			this.E_SendPRFcheckBox.Text = "Send PRF";
			this.E_SendPRFcheckBox.UseVisualStyleBackColor = true;
			// 
			// E_GenerateExportcheckBox
			// 
			this.E_GenerateExportcheckBox.AutoSize = true;
			this.E_GenerateExportcheckBox.Location = new System.Drawing.Point(12, 27);
			this.E_GenerateExportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.E_GenerateExportcheckBox.Name = "E_GenerateExportcheckBox";
			this.E_GenerateExportcheckBox.Size = new System.Drawing.Size(134, 21);
			this.E_GenerateExportcheckBox.TabIndex = 0;
			this.E_GenerateExportcheckBox.Text = "Generate Export";
			this.E_GenerateExportcheckBox.UseVisualStyleBackColor = true;
			// 
			// Applybutton
			// 
			this.Applybutton.Enabled = false;
			this.Applybutton.Location = new System.Drawing.Point(387, 288);
			this.Applybutton.Margin = new System.Windows.Forms.Padding(4);
			this.Applybutton.Name = "Applybutton";
			this.Applybutton.Size = new System.Drawing.Size(124, 43);
			this.Applybutton.TabIndex = 1;
			this.Applybutton.Text = "Execute Batch";
			this.Applybutton.UseVisualStyleBackColor = true;
			this.Applybutton.Click += new System.EventHandler(this.Applybutton_Click);
			// 
			// DevicePanel
			// 
			this.DevicePanel.Controls.Add(this.D_ValidationReportOpen);
			this.DevicePanel.Controls.Add(this.D_ReportTypecomboBox);
			this.DevicePanel.Controls.Add(this.D_LockcheckBox);
			this.DevicePanel.Controls.Add(this.D_GotoRUNcheckBox);
			this.DevicePanel.Controls.Add(this.D_GenerateReportcheckBox);
			this.DevicePanel.Controls.Add(this.D_SendSMFcheckBox);
			this.DevicePanel.Controls.Add(this.D_SendPDFcheckBox);
			this.DevicePanel.Controls.Add(this.D_SendPRFcheckBox);
			this.DevicePanel.Controls.Add(this.D_ConfigcheckBox);
			this.DevicePanel.Location = new System.Drawing.Point(47, 1);
			this.DevicePanel.Margin = new System.Windows.Forms.Padding(4);
			this.DevicePanel.Name = "DevicePanel";
			this.DevicePanel.Size = new System.Drawing.Size(337, 239);
			this.DevicePanel.TabIndex = 40;
			// 
			// D_ValidationReportOpen
			// 
			this.D_ValidationReportOpen.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
			this.D_ValidationReportOpen.Location = new System.Drawing.Point(220, 137);
			this.D_ValidationReportOpen.Margin = new System.Windows.Forms.Padding(4);
			this.D_ValidationReportOpen.Name = "D_ValidationReportOpen";
			this.D_ValidationReportOpen.Size = new System.Drawing.Size(27, 25);
			this.D_ValidationReportOpen.TabIndex = 5;
			this.D_ValidationReportOpen.UseVisualStyleBackColor = true;
			this.D_ValidationReportOpen.Visible = false;
			this.D_ValidationReportOpen.Click += new System.EventHandler(this.ValidationReportOpen_Click);
			// 
			// D_ReportTypecomboBox
			// 
			this.D_ReportTypecomboBox.DisplayMember = "1";
			this.D_ReportTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.D_ReportTypecomboBox.FormattingEnabled = true;
			this.D_ReportTypecomboBox.Items.AddRange(new object[] {
            "PDF",
            "Excel"});
			this.D_ReportTypecomboBox.Location = new System.Drawing.Point(252, 135);
			this.D_ReportTypecomboBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_ReportTypecomboBox.Name = "D_ReportTypecomboBox";
			this.D_ReportTypecomboBox.Size = new System.Drawing.Size(80, 25);
			this.D_ReportTypecomboBox.TabIndex = 6;
			// 
			// D_LockcheckBox
			// 
			this.D_LockcheckBox.AutoSize = true;
			this.D_LockcheckBox.Location = new System.Drawing.Point(16, 197);
			this.D_LockcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_LockcheckBox.Name = "D_LockcheckBox";
			this.D_LockcheckBox.Size = new System.Drawing.Size(148, 21);
			this.D_LockcheckBox.TabIndex = 8;
			this.D_LockcheckBox.Text = "Lock Configuration";
			this.D_LockcheckBox.UseVisualStyleBackColor = true;
			// 
			// D_GotoRUNcheckBox
			// 
			this.D_GotoRUNcheckBox.AutoSize = true;
			this.D_GotoRUNcheckBox.Location = new System.Drawing.Point(16, 169);
			this.D_GotoRUNcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_GotoRUNcheckBox.Name = "D_GotoRUNcheckBox";
			this.D_GotoRUNcheckBox.Size = new System.Drawing.Size(209, 21);
			this.D_GotoRUNcheckBox.TabIndex = 7;
			this.D_GotoRUNcheckBox.Text = "Change device state to RUN";
			this.D_GotoRUNcheckBox.UseVisualStyleBackColor = true;
			// 
			// D_GenerateReportcheckBox
			// 
			this.D_GenerateReportcheckBox.AutoSize = true;
			this.D_GenerateReportcheckBox.Location = new System.Drawing.Point(16, 140);
			this.D_GenerateReportcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_GenerateReportcheckBox.Name = "D_GenerateReportcheckBox";
			this.D_GenerateReportcheckBox.Size = new System.Drawing.Size(203, 21);
			this.D_GenerateReportcheckBox.TabIndex = 4;
			this.D_GenerateReportcheckBox.Text = "Generate Validation Report";
			this.D_GenerateReportcheckBox.UseVisualStyleBackColor = true;
			// 
			// D_SendSMFcheckBox
			// 
			this.D_SendSMFcheckBox.AutoSize = true;
			this.D_SendSMFcheckBox.Location = new System.Drawing.Point(16, 112);
			this.D_SendSMFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_SendSMFcheckBox.Name = "D_SendSMFcheckBox";
			this.D_SendSMFcheckBox.Size = new System.Drawing.Size(95, 21);
			this.D_SendSMFcheckBox.TabIndex = 3;
			this.D_SendSMFcheckBox.Text = "Send SMF";
			this.D_SendSMFcheckBox.UseVisualStyleBackColor = true;
			// 
			// D_SendPDFcheckBox
			// 
			this.D_SendPDFcheckBox.AutoSize = true;
			this.D_SendPDFcheckBox.Location = new System.Drawing.Point(16, 84);
			this.D_SendPDFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_SendPDFcheckBox.Name = "D_SendPDFcheckBox";
			this.D_SendPDFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.D_SendPDFcheckBox.TabIndex = 2;
			this.D_SendPDFcheckBox.Text = "Send PDF";
			this.D_SendPDFcheckBox.UseVisualStyleBackColor = true;
			// 
			// D_SendPRFcheckBox
			// 
			this.D_SendPRFcheckBox.AutoSize = true;
			this.D_SendPRFcheckBox.Location = new System.Drawing.Point(16, 55);
			this.D_SendPRFcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_SendPRFcheckBox.Name = "D_SendPRFcheckBox";
			this.D_SendPRFcheckBox.Size = new System.Drawing.Size(94, 21);
			this.D_SendPRFcheckBox.TabIndex = 1;
			this.D_SendPRFcheckBox.Text = "Send PRF";
			this.D_SendPRFcheckBox.UseVisualStyleBackColor = true;
			// 
			// D_ConfigcheckBox
			// 
			this.D_ConfigcheckBox.AutoSize = true;
			this.D_ConfigcheckBox.Location = new System.Drawing.Point(16, 27);
			this.D_ConfigcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.D_ConfigcheckBox.Name = "D_ConfigcheckBox";
			this.D_ConfigcheckBox.Size = new System.Drawing.Size(151, 21);
			this.D_ConfigcheckBox.TabIndex = 0;
			this.D_ConfigcheckBox.Text = "Send Configuration";
			this.D_ConfigcheckBox.UseVisualStyleBackColor = true;
			// 
			// LogtextBox
			// 
			this.LogtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LogtextBox.Location = new System.Drawing.Point(5, 348);
			this.LogtextBox.Margin = new System.Windows.Forms.Padding(4);
			this.LogtextBox.Multiline = true;
			this.LogtextBox.Name = "LogtextBox";
			this.LogtextBox.ReadOnly = true;
			this.LogtextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.LogtextBox.Size = new System.Drawing.Size(1472, 259);
			this.LogtextBox.TabIndex = 2;
			// 
			// AgreementcheckBox
			// 
			this.AgreementcheckBox.Location = new System.Drawing.Point(33, 266);
			this.AgreementcheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.AgreementcheckBox.Name = "AgreementcheckBox";
			this.AgreementcheckBox.Size = new System.Drawing.Size(345, 79);
			this.AgreementcheckBox.TabIndex = 0;
			this.AgreementcheckBox.Text = "By checking this box I accept that the device state/CRC may change during executi" +
				"on of these procedures and new validation report required";
			this.AgreementcheckBox.UseVisualStyleBackColor = true;
			this.AgreementcheckBox.CheckedChanged += new System.EventHandler(this.AgreementcheckBox_CheckedChanged);
			// 
			// ProjecttabPage
			// 
			this.ProjecttabPage.BackColor = System.Drawing.SystemColors.Control;
			this.ProjecttabPage.Controls.Add(this.ContactDetailsgroupBox);
			this.ProjecttabPage.Controls.Add(this.DescriptionsgroupBox);
			this.ProjecttabPage.ImageKey = "Version";
			this.ProjecttabPage.Location = new System.Drawing.Point(50, 4);
			this.ProjecttabPage.Margin = new System.Windows.Forms.Padding(4);
			this.ProjecttabPage.Name = "ProjecttabPage";
			this.ProjecttabPage.Padding = new System.Windows.Forms.Padding(4);
			this.ProjecttabPage.Size = new System.Drawing.Size(1434, 623);
			this.ProjecttabPage.TabIndex = 3;
			this.ProjecttabPage.Text = "Project";
			this.ProjecttabPage.Leave += new System.EventHandler(this.ProjecttabPage_Leave);
			// 
			// ContactDetailsgroupBox
			// 
			this.ContactDetailsgroupBox.Controls.Add(this.InstallationtextBox);
			this.ContactDetailsgroupBox.Controls.Add(this.InstallationLabel);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxcheckBox4);
			this.ContactDetailsgroupBox.Controls.Add(this.Customerlabel);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxcheckBox3);
			this.ContactDetailsgroupBox.Controls.Add(this.Versionlabel);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxcheckBox2);
			this.ContactDetailsgroupBox.Controls.Add(this.Phonelabel1);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxcheckBox1);
			this.ContactDetailsgroupBox.Controls.Add(this.VersiontextBox);
			this.ContactDetailsgroupBox.Controls.Add(this.InstallercheckBox);
			this.ContactDetailsgroupBox.Controls.Add(this.Phonelabel2);
			this.ContactDetailsgroupBox.Controls.Add(this.AKZcheckBox);
			this.ContactDetailsgroupBox.Controls.Add(this.AKZlabel);
			this.ContactDetailsgroupBox.Controls.Add(this.SuppliercheckBox);
			this.ContactDetailsgroupBox.Controls.Add(this.Phonelabel3);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonecheckBox4);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonetextBox1);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonecheckBox3);
			this.ContactDetailsgroupBox.Controls.Add(this.Phonelabel4);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonecheckBox2);
			this.ContactDetailsgroupBox.Controls.Add(this.Faxlabel1);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonecheckBox1);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonetextBox2);
			this.ContactDetailsgroupBox.Controls.Add(this.CustomercheckBox);
			this.ContactDetailsgroupBox.Controls.Add(this.AKZtextBox);
			this.ContactDetailsgroupBox.Controls.Add(this.VersioncheckBox);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonetextBox3);
			this.ContactDetailsgroupBox.Controls.Add(this.InstallationcheckBox);
			this.ContactDetailsgroupBox.Controls.Add(this.Faxlabel2);
			this.ContactDetailsgroupBox.Controls.Add(this.InstallertextBox);
			this.ContactDetailsgroupBox.Controls.Add(this.PhonetextBox4);
			this.ContactDetailsgroupBox.Controls.Add(this.SuppliertextBox);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxtextBox1);
			this.ContactDetailsgroupBox.Controls.Add(this.Installerlabel);
			this.ContactDetailsgroupBox.Controls.Add(this.Faxlabel3);
			this.ContactDetailsgroupBox.Controls.Add(this.CustomertextBox);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxtextBox2);
			this.ContactDetailsgroupBox.Controls.Add(this.Supplierlabel);
			this.ContactDetailsgroupBox.Controls.Add(this.Faxlabel4);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxtextBox4);
			this.ContactDetailsgroupBox.Controls.Add(this.FaxtextBox3);
			this.ContactDetailsgroupBox.Location = new System.Drawing.Point(23, 426);
			this.ContactDetailsgroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.ContactDetailsgroupBox.Name = "ContactDetailsgroupBox";
			this.ContactDetailsgroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.ContactDetailsgroupBox.Size = new System.Drawing.Size(1411, 188);
			this.ContactDetailsgroupBox.TabIndex = 64;
			this.ContactDetailsgroupBox.TabStop = false;
			this.ContactDetailsgroupBox.Text = "Contact Details";
			// 
			// InstallationtextBox
			// 
			this.InstallationtextBox.Location = new System.Drawing.Point(121, 23);
			this.InstallationtextBox.Margin = new System.Windows.Forms.Padding(4);
			this.InstallationtextBox.Name = "InstallationtextBox";
			this.InstallationtextBox.Size = new System.Drawing.Size(297, 23);
			this.InstallationtextBox.TabIndex = 120;
			// 
			// InstallationLabel
			// 
			this.InstallationLabel.AutoSize = true;
			this.InstallationLabel.Location = new System.Drawing.Point(15, 27);
			this.InstallationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.InstallationLabel.Name = "InstallationLabel";
			this.InstallationLabel.Size = new System.Drawing.Size(75, 17);
			this.InstallationLabel.TabIndex = 44;
			this.InstallationLabel.Text = "Installation";
			// 
			// FaxcheckBox4
			// 
			this.FaxcheckBox4.Appearance = System.Windows.Forms.Appearance.Button;
			this.FaxcheckBox4.Checked = true;
			this.FaxcheckBox4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FaxcheckBox4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FaxcheckBox4.FlatAppearance.BorderSize = 0;
			this.FaxcheckBox4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.FaxcheckBox4.ImageKey = "Lock";
			this.FaxcheckBox4.ImageList = this.IconsimageList;
			this.FaxcheckBox4.Location = new System.Drawing.Point(1383, 119);
			this.FaxcheckBox4.Margin = new System.Windows.Forms.Padding(0);
			this.FaxcheckBox4.Name = "FaxcheckBox4";
			this.FaxcheckBox4.Size = new System.Drawing.Size(27, 25);
			this.FaxcheckBox4.TabIndex = 147;
			this.FaxcheckBox4.Text = "  ";
			this.FaxcheckBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FaxcheckBox4.UseVisualStyleBackColor = false;
			this.FaxcheckBox4.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Customerlabel
			// 
			this.Customerlabel.AutoSize = true;
			this.Customerlabel.Location = new System.Drawing.Point(15, 60);
			this.Customerlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Customerlabel.Name = "Customerlabel";
			this.Customerlabel.Size = new System.Drawing.Size(68, 17);
			this.Customerlabel.TabIndex = 48;
			this.Customerlabel.Text = "Customer";
			// 
			// FaxcheckBox3
			// 
			this.FaxcheckBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.FaxcheckBox3.Checked = true;
			this.FaxcheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FaxcheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FaxcheckBox3.FlatAppearance.BorderSize = 0;
			this.FaxcheckBox3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.FaxcheckBox3.ImageKey = "Lock";
			this.FaxcheckBox3.ImageList = this.IconsimageList;
			this.FaxcheckBox3.Location = new System.Drawing.Point(1383, 87);
			this.FaxcheckBox3.Margin = new System.Windows.Forms.Padding(0);
			this.FaxcheckBox3.Name = "FaxcheckBox3";
			this.FaxcheckBox3.Size = new System.Drawing.Size(27, 25);
			this.FaxcheckBox3.TabIndex = 145;
			this.FaxcheckBox3.Text = "  ";
			this.FaxcheckBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FaxcheckBox3.UseVisualStyleBackColor = false;
			this.FaxcheckBox3.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Versionlabel
			// 
			this.Versionlabel.AutoSize = true;
			this.Versionlabel.Location = new System.Drawing.Point(15, 155);
			this.Versionlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Versionlabel.Name = "Versionlabel";
			this.Versionlabel.Size = new System.Drawing.Size(56, 17);
			this.Versionlabel.TabIndex = 45;
			this.Versionlabel.Text = "Version";
			// 
			// FaxcheckBox2
			// 
			this.FaxcheckBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.FaxcheckBox2.Checked = true;
			this.FaxcheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FaxcheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FaxcheckBox2.FlatAppearance.BorderSize = 0;
			this.FaxcheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.FaxcheckBox2.ImageKey = "Lock";
			this.FaxcheckBox2.ImageList = this.IconsimageList;
			this.FaxcheckBox2.Location = new System.Drawing.Point(1383, 55);
			this.FaxcheckBox2.Margin = new System.Windows.Forms.Padding(0);
			this.FaxcheckBox2.Name = "FaxcheckBox2";
			this.FaxcheckBox2.Size = new System.Drawing.Size(27, 25);
			this.FaxcheckBox2.TabIndex = 143;
			this.FaxcheckBox2.Text = "  ";
			this.FaxcheckBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FaxcheckBox2.UseVisualStyleBackColor = false;
			this.FaxcheckBox2.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Phonelabel1
			// 
			this.Phonelabel1.AutoSize = true;
			this.Phonelabel1.Location = new System.Drawing.Point(511, 28);
			this.Phonelabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Phonelabel1.Name = "Phonelabel1";
			this.Phonelabel1.Size = new System.Drawing.Size(49, 17);
			this.Phonelabel1.TabIndex = 43;
			this.Phonelabel1.Text = "Phone";
			// 
			// FaxcheckBox1
			// 
			this.FaxcheckBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.FaxcheckBox1.Checked = true;
			this.FaxcheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FaxcheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FaxcheckBox1.FlatAppearance.BorderSize = 0;
			this.FaxcheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.FaxcheckBox1.ImageKey = "Lock";
			this.FaxcheckBox1.ImageList = this.IconsimageList;
			this.FaxcheckBox1.Location = new System.Drawing.Point(1383, 23);
			this.FaxcheckBox1.Margin = new System.Windows.Forms.Padding(0);
			this.FaxcheckBox1.Name = "FaxcheckBox1";
			this.FaxcheckBox1.Size = new System.Drawing.Size(27, 25);
			this.FaxcheckBox1.TabIndex = 141;
			this.FaxcheckBox1.Text = "  ";
			this.FaxcheckBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FaxcheckBox1.UseVisualStyleBackColor = false;
			this.FaxcheckBox1.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// VersiontextBox
			// 
			this.VersiontextBox.Location = new System.Drawing.Point(121, 151);
			this.VersiontextBox.Margin = new System.Windows.Forms.Padding(4);
			this.VersiontextBox.Name = "VersiontextBox";
			this.VersiontextBox.Size = new System.Drawing.Size(297, 23);
			this.VersiontextBox.TabIndex = 128;
			// 
			// InstallercheckBox
			// 
			this.InstallercheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.InstallercheckBox.Checked = true;
			this.InstallercheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InstallercheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.InstallercheckBox.FlatAppearance.BorderSize = 0;
			this.InstallercheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.InstallercheckBox.ImageKey = "Lock";
			this.InstallercheckBox.ImageList = this.IconsimageList;
			this.InstallercheckBox.Location = new System.Drawing.Point(428, 118);
			this.InstallercheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.InstallercheckBox.Name = "InstallercheckBox";
			this.InstallercheckBox.Size = new System.Drawing.Size(27, 25);
			this.InstallercheckBox.TabIndex = 127;
			this.InstallercheckBox.Text = "  ";
			this.InstallercheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.InstallercheckBox.UseVisualStyleBackColor = false;
			this.InstallercheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Phonelabel2
			// 
			this.Phonelabel2.AutoSize = true;
			this.Phonelabel2.Location = new System.Drawing.Point(511, 60);
			this.Phonelabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Phonelabel2.Name = "Phonelabel2";
			this.Phonelabel2.Size = new System.Drawing.Size(49, 17);
			this.Phonelabel2.TabIndex = 43;
			this.Phonelabel2.Text = "Phone";
			// 
			// AKZcheckBox
			// 
			this.AKZcheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.AKZcheckBox.Checked = true;
			this.AKZcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AKZcheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AKZcheckBox.FlatAppearance.BorderSize = 0;
			this.AKZcheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.AKZcheckBox.ImageKey = "Lock";
			this.AKZcheckBox.ImageList = this.IconsimageList;
			this.AKZcheckBox.Location = new System.Drawing.Point(905, 150);
			this.AKZcheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.AKZcheckBox.Name = "AKZcheckBox";
			this.AKZcheckBox.Size = new System.Drawing.Size(27, 25);
			this.AKZcheckBox.TabIndex = 139;
			this.AKZcheckBox.Text = "  ";
			this.AKZcheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.AKZcheckBox.UseVisualStyleBackColor = false;
			this.AKZcheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// AKZlabel
			// 
			this.AKZlabel.AutoSize = true;
			this.AKZlabel.Location = new System.Drawing.Point(511, 155);
			this.AKZlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.AKZlabel.Name = "AKZlabel";
			this.AKZlabel.Size = new System.Drawing.Size(35, 17);
			this.AKZlabel.TabIndex = 42;
			this.AKZlabel.Text = "AKZ";
			// 
			// SuppliercheckBox
			// 
			this.SuppliercheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.SuppliercheckBox.Checked = true;
			this.SuppliercheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SuppliercheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SuppliercheckBox.FlatAppearance.BorderSize = 0;
			this.SuppliercheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.SuppliercheckBox.ImageKey = "Lock";
			this.SuppliercheckBox.ImageList = this.IconsimageList;
			this.SuppliercheckBox.Location = new System.Drawing.Point(428, 87);
			this.SuppliercheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.SuppliercheckBox.Name = "SuppliercheckBox";
			this.SuppliercheckBox.Size = new System.Drawing.Size(27, 25);
			this.SuppliercheckBox.TabIndex = 125;
			this.SuppliercheckBox.Text = "  ";
			this.SuppliercheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.SuppliercheckBox.UseVisualStyleBackColor = false;
			this.SuppliercheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Phonelabel3
			// 
			this.Phonelabel3.AutoSize = true;
			this.Phonelabel3.Location = new System.Drawing.Point(511, 92);
			this.Phonelabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Phonelabel3.Name = "Phonelabel3";
			this.Phonelabel3.Size = new System.Drawing.Size(49, 17);
			this.Phonelabel3.TabIndex = 43;
			this.Phonelabel3.Text = "Phone";
			// 
			// PhonecheckBox4
			// 
			this.PhonecheckBox4.Appearance = System.Windows.Forms.Appearance.Button;
			this.PhonecheckBox4.Checked = true;
			this.PhonecheckBox4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PhonecheckBox4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PhonecheckBox4.FlatAppearance.BorderSize = 0;
			this.PhonecheckBox4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.PhonecheckBox4.ImageKey = "Lock";
			this.PhonecheckBox4.ImageList = this.IconsimageList;
			this.PhonecheckBox4.Location = new System.Drawing.Point(905, 119);
			this.PhonecheckBox4.Margin = new System.Windows.Forms.Padding(0);
			this.PhonecheckBox4.Name = "PhonecheckBox4";
			this.PhonecheckBox4.Size = new System.Drawing.Size(27, 25);
			this.PhonecheckBox4.TabIndex = 137;
			this.PhonecheckBox4.Text = "  ";
			this.PhonecheckBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PhonecheckBox4.UseVisualStyleBackColor = false;
			this.PhonecheckBox4.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// PhonetextBox1
			// 
			this.PhonetextBox1.Location = new System.Drawing.Point(599, 23);
			this.PhonetextBox1.Margin = new System.Windows.Forms.Padding(4);
			this.PhonetextBox1.Name = "PhonetextBox1";
			this.PhonetextBox1.Size = new System.Drawing.Size(297, 23);
			this.PhonetextBox1.TabIndex = 130;
			// 
			// PhonecheckBox3
			// 
			this.PhonecheckBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.PhonecheckBox3.Checked = true;
			this.PhonecheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PhonecheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PhonecheckBox3.FlatAppearance.BorderSize = 0;
			this.PhonecheckBox3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.PhonecheckBox3.ImageKey = "Lock";
			this.PhonecheckBox3.ImageList = this.IconsimageList;
			this.PhonecheckBox3.Location = new System.Drawing.Point(905, 87);
			this.PhonecheckBox3.Margin = new System.Windows.Forms.Padding(0);
			this.PhonecheckBox3.Name = "PhonecheckBox3";
			this.PhonecheckBox3.Size = new System.Drawing.Size(27, 25);
			this.PhonecheckBox3.TabIndex = 135;
			this.PhonecheckBox3.Text = "  ";
			this.PhonecheckBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PhonecheckBox3.UseVisualStyleBackColor = false;
			this.PhonecheckBox3.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Phonelabel4
			// 
			this.Phonelabel4.AutoSize = true;
			this.Phonelabel4.Location = new System.Drawing.Point(511, 124);
			this.Phonelabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Phonelabel4.Name = "Phonelabel4";
			this.Phonelabel4.Size = new System.Drawing.Size(49, 17);
			this.Phonelabel4.TabIndex = 43;
			this.Phonelabel4.Text = "Phone";
			// 
			// PhonecheckBox2
			// 
			this.PhonecheckBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.PhonecheckBox2.Checked = true;
			this.PhonecheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PhonecheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PhonecheckBox2.FlatAppearance.BorderSize = 0;
			this.PhonecheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.PhonecheckBox2.ImageKey = "Lock";
			this.PhonecheckBox2.ImageList = this.IconsimageList;
			this.PhonecheckBox2.Location = new System.Drawing.Point(905, 55);
			this.PhonecheckBox2.Margin = new System.Windows.Forms.Padding(0);
			this.PhonecheckBox2.Name = "PhonecheckBox2";
			this.PhonecheckBox2.Size = new System.Drawing.Size(27, 25);
			this.PhonecheckBox2.TabIndex = 133;
			this.PhonecheckBox2.Text = "  ";
			this.PhonecheckBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PhonecheckBox2.UseVisualStyleBackColor = false;
			this.PhonecheckBox2.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Faxlabel1
			// 
			this.Faxlabel1.AutoSize = true;
			this.Faxlabel1.Location = new System.Drawing.Point(988, 28);
			this.Faxlabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Faxlabel1.Name = "Faxlabel1";
			this.Faxlabel1.Size = new System.Drawing.Size(30, 17);
			this.Faxlabel1.TabIndex = 46;
			this.Faxlabel1.Text = "Fax";
			// 
			// PhonecheckBox1
			// 
			this.PhonecheckBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.PhonecheckBox1.Checked = true;
			this.PhonecheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PhonecheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PhonecheckBox1.FlatAppearance.BorderSize = 0;
			this.PhonecheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.PhonecheckBox1.ImageKey = "Lock";
			this.PhonecheckBox1.ImageList = this.IconsimageList;
			this.PhonecheckBox1.Location = new System.Drawing.Point(905, 23);
			this.PhonecheckBox1.Margin = new System.Windows.Forms.Padding(0);
			this.PhonecheckBox1.Name = "PhonecheckBox1";
			this.PhonecheckBox1.Size = new System.Drawing.Size(27, 25);
			this.PhonecheckBox1.TabIndex = 131;
			this.PhonecheckBox1.Text = "  ";
			this.PhonecheckBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PhonecheckBox1.UseVisualStyleBackColor = false;
			this.PhonecheckBox1.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// PhonetextBox2
			// 
			this.PhonetextBox2.Location = new System.Drawing.Point(599, 55);
			this.PhonetextBox2.Margin = new System.Windows.Forms.Padding(4);
			this.PhonetextBox2.Name = "PhonetextBox2";
			this.PhonetextBox2.Size = new System.Drawing.Size(297, 23);
			this.PhonetextBox2.TabIndex = 132;
			// 
			// CustomercheckBox
			// 
			this.CustomercheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.CustomercheckBox.Checked = true;
			this.CustomercheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CustomercheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CustomercheckBox.FlatAppearance.BorderSize = 0;
			this.CustomercheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CustomercheckBox.ImageKey = "Lock";
			this.CustomercheckBox.ImageList = this.IconsimageList;
			this.CustomercheckBox.Location = new System.Drawing.Point(428, 55);
			this.CustomercheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.CustomercheckBox.Name = "CustomercheckBox";
			this.CustomercheckBox.Size = new System.Drawing.Size(27, 25);
			this.CustomercheckBox.TabIndex = 123;
			this.CustomercheckBox.Text = "  ";
			this.CustomercheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CustomercheckBox.UseVisualStyleBackColor = false;
			this.CustomercheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// AKZtextBox
			// 
			this.AKZtextBox.Location = new System.Drawing.Point(599, 151);
			this.AKZtextBox.Margin = new System.Windows.Forms.Padding(4);
			this.AKZtextBox.Name = "AKZtextBox";
			this.AKZtextBox.Size = new System.Drawing.Size(297, 23);
			this.AKZtextBox.TabIndex = 138;
			// 
			// VersioncheckBox
			// 
			this.VersioncheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.VersioncheckBox.Checked = true;
			this.VersioncheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.VersioncheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.VersioncheckBox.FlatAppearance.BorderSize = 0;
			this.VersioncheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.VersioncheckBox.ImageKey = "Lock";
			this.VersioncheckBox.ImageList = this.IconsimageList;
			this.VersioncheckBox.Location = new System.Drawing.Point(428, 150);
			this.VersioncheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.VersioncheckBox.Name = "VersioncheckBox";
			this.VersioncheckBox.Size = new System.Drawing.Size(27, 25);
			this.VersioncheckBox.TabIndex = 129;
			this.VersioncheckBox.Text = "  ";
			this.VersioncheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.VersioncheckBox.UseVisualStyleBackColor = false;
			this.VersioncheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// PhonetextBox3
			// 
			this.PhonetextBox3.Location = new System.Drawing.Point(599, 87);
			this.PhonetextBox3.Margin = new System.Windows.Forms.Padding(4);
			this.PhonetextBox3.Name = "PhonetextBox3";
			this.PhonetextBox3.Size = new System.Drawing.Size(297, 23);
			this.PhonetextBox3.TabIndex = 134;
			// 
			// InstallationcheckBox
			// 
			this.InstallationcheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.InstallationcheckBox.Checked = true;
			this.InstallationcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InstallationcheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.InstallationcheckBox.FlatAppearance.BorderSize = 0;
			this.InstallationcheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.InstallationcheckBox.ImageKey = "Lock";
			this.InstallationcheckBox.ImageList = this.IconsimageList;
			this.InstallationcheckBox.Location = new System.Drawing.Point(428, 23);
			this.InstallationcheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.InstallationcheckBox.Name = "InstallationcheckBox";
			this.InstallationcheckBox.Size = new System.Drawing.Size(27, 25);
			this.InstallationcheckBox.TabIndex = 121;
			this.InstallationcheckBox.Text = "  ";
			this.InstallationcheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.InstallationcheckBox.UseVisualStyleBackColor = false;
			this.InstallationcheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Faxlabel2
			// 
			this.Faxlabel2.AutoSize = true;
			this.Faxlabel2.Location = new System.Drawing.Point(988, 60);
			this.Faxlabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Faxlabel2.Name = "Faxlabel2";
			this.Faxlabel2.Size = new System.Drawing.Size(30, 17);
			this.Faxlabel2.TabIndex = 46;
			this.Faxlabel2.Text = "Fax";
			// 
			// InstallertextBox
			// 
			this.InstallertextBox.Location = new System.Drawing.Point(121, 119);
			this.InstallertextBox.Margin = new System.Windows.Forms.Padding(4);
			this.InstallertextBox.Name = "InstallertextBox";
			this.InstallertextBox.Size = new System.Drawing.Size(297, 23);
			this.InstallertextBox.TabIndex = 126;
			// 
			// PhonetextBox4
			// 
			this.PhonetextBox4.Location = new System.Drawing.Point(599, 119);
			this.PhonetextBox4.Margin = new System.Windows.Forms.Padding(4);
			this.PhonetextBox4.Name = "PhonetextBox4";
			this.PhonetextBox4.Size = new System.Drawing.Size(297, 23);
			this.PhonetextBox4.TabIndex = 136;
			// 
			// SuppliertextBox
			// 
			this.SuppliertextBox.Location = new System.Drawing.Point(121, 87);
			this.SuppliertextBox.Margin = new System.Windows.Forms.Padding(4);
			this.SuppliertextBox.Name = "SuppliertextBox";
			this.SuppliertextBox.Size = new System.Drawing.Size(297, 23);
			this.SuppliertextBox.TabIndex = 124;
			// 
			// FaxtextBox1
			// 
			this.FaxtextBox1.Location = new System.Drawing.Point(1076, 23);
			this.FaxtextBox1.Margin = new System.Windows.Forms.Padding(4);
			this.FaxtextBox1.Name = "FaxtextBox1";
			this.FaxtextBox1.Size = new System.Drawing.Size(297, 23);
			this.FaxtextBox1.TabIndex = 140;
			// 
			// Installerlabel
			// 
			this.Installerlabel.AutoSize = true;
			this.Installerlabel.Location = new System.Drawing.Point(15, 124);
			this.Installerlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Installerlabel.Name = "Installerlabel";
			this.Installerlabel.Size = new System.Drawing.Size(57, 17);
			this.Installerlabel.TabIndex = 51;
			this.Installerlabel.Text = "Installer";
			// 
			// Faxlabel3
			// 
			this.Faxlabel3.AutoSize = true;
			this.Faxlabel3.Location = new System.Drawing.Point(988, 92);
			this.Faxlabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Faxlabel3.Name = "Faxlabel3";
			this.Faxlabel3.Size = new System.Drawing.Size(30, 17);
			this.Faxlabel3.TabIndex = 46;
			this.Faxlabel3.Text = "Fax";
			// 
			// CustomertextBox
			// 
			this.CustomertextBox.Location = new System.Drawing.Point(121, 55);
			this.CustomertextBox.Margin = new System.Windows.Forms.Padding(4);
			this.CustomertextBox.Name = "CustomertextBox";
			this.CustomertextBox.Size = new System.Drawing.Size(297, 23);
			this.CustomertextBox.TabIndex = 122;
			// 
			// FaxtextBox2
			// 
			this.FaxtextBox2.Location = new System.Drawing.Point(1076, 55);
			this.FaxtextBox2.Margin = new System.Windows.Forms.Padding(4);
			this.FaxtextBox2.Name = "FaxtextBox2";
			this.FaxtextBox2.Size = new System.Drawing.Size(297, 23);
			this.FaxtextBox2.TabIndex = 142;
			// 
			// Supplierlabel
			// 
			this.Supplierlabel.AutoSize = true;
			this.Supplierlabel.Location = new System.Drawing.Point(15, 92);
			this.Supplierlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Supplierlabel.Name = "Supplierlabel";
			this.Supplierlabel.Size = new System.Drawing.Size(60, 17);
			this.Supplierlabel.TabIndex = 49;
			this.Supplierlabel.Text = "Supplier";
			// 
			// Faxlabel4
			// 
			this.Faxlabel4.AutoSize = true;
			this.Faxlabel4.Location = new System.Drawing.Point(988, 124);
			this.Faxlabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Faxlabel4.Name = "Faxlabel4";
			this.Faxlabel4.Size = new System.Drawing.Size(30, 17);
			this.Faxlabel4.TabIndex = 46;
			this.Faxlabel4.Text = "Fax";
			// 
			// FaxtextBox4
			// 
			this.FaxtextBox4.Location = new System.Drawing.Point(1076, 119);
			this.FaxtextBox4.Margin = new System.Windows.Forms.Padding(4);
			this.FaxtextBox4.Name = "FaxtextBox4";
			this.FaxtextBox4.Size = new System.Drawing.Size(297, 23);
			this.FaxtextBox4.TabIndex = 146;
			// 
			// FaxtextBox3
			// 
			this.FaxtextBox3.Location = new System.Drawing.Point(1076, 87);
			this.FaxtextBox3.Margin = new System.Windows.Forms.Padding(4);
			this.FaxtextBox3.Name = "FaxtextBox3";
			this.FaxtextBox3.Size = new System.Drawing.Size(297, 23);
			this.FaxtextBox3.TabIndex = 144;
			// 
			// DescriptionsgroupBox
			// 
			this.DescriptionsgroupBox.Controls.Add(this.EndCustomertextBox);
			this.DescriptionsgroupBox.Controls.Add(this.EndCustomerlabel);
			this.DescriptionsgroupBox.Controls.Add(this.FunctionalcharacteristictextBox);
			this.DescriptionsgroupBox.Controls.Add(this.HardwarecheckBox);
			this.DescriptionsgroupBox.Controls.Add(this.Labellinglabel);
			this.DescriptionsgroupBox.Controls.Add(this.Desclabel);
			this.DescriptionsgroupBox.Controls.Add(this.HardwaretextBox);
			this.DescriptionsgroupBox.Controls.Add(this.Datelabel);
			this.DescriptionsgroupBox.Controls.Add(this.Configurationlabel);
			this.DescriptionsgroupBox.Controls.Add(this.DesctextBox);
			this.DescriptionsgroupBox.Controls.Add(this.Hardwarelabel);
			this.DescriptionsgroupBox.Controls.Add(this.Functionalcharacteristicslabel);
			this.DescriptionsgroupBox.Controls.Add(this.DesccheckBox);
			this.DescriptionsgroupBox.Controls.Add(this.DatetextBox);
			this.DescriptionsgroupBox.Controls.Add(this.ConfigurationtextBox);
			this.DescriptionsgroupBox.Controls.Add(this.FunctionalcharacteristiccheckBox);
			this.DescriptionsgroupBox.Controls.Add(this.InstallercheckBox_Des);
			this.DescriptionsgroupBox.Controls.Add(this.Locationlabel);
			this.DescriptionsgroupBox.Controls.Add(this.LabellingtextBox);
			this.DescriptionsgroupBox.Controls.Add(this.Installerlabel_Des);
			this.DescriptionsgroupBox.Controls.Add(this.LocationtextBox);
			this.DescriptionsgroupBox.Controls.Add(this.LocationcheckBox);
			this.DescriptionsgroupBox.Controls.Add(this.InstallertextBox_Des);
			this.DescriptionsgroupBox.Controls.Add(this.DatecheckBox);
			this.DescriptionsgroupBox.Controls.Add(this.EndCustomercheckBox);
			this.DescriptionsgroupBox.Controls.Add(this.ConfigurationcheckBox);
			this.DescriptionsgroupBox.Controls.Add(this.LabellingcheckBox);
			this.DescriptionsgroupBox.Location = new System.Drawing.Point(23, 4);
			this.DescriptionsgroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.DescriptionsgroupBox.Name = "DescriptionsgroupBox";
			this.DescriptionsgroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.DescriptionsgroupBox.Size = new System.Drawing.Size(1409, 415);
			this.DescriptionsgroupBox.TabIndex = 63;
			this.DescriptionsgroupBox.TabStop = false;
			this.DescriptionsgroupBox.Text = "Descriptions";
			// 
			// EndCustomertextBox
			// 
			this.EndCustomertextBox.Location = new System.Drawing.Point(121, 25);
			this.EndCustomertextBox.Margin = new System.Windows.Forms.Padding(4);
			this.EndCustomertextBox.Name = "EndCustomertextBox";
			this.EndCustomertextBox.Size = new System.Drawing.Size(297, 23);
			this.EndCustomertextBox.TabIndex = 100;
			// 
			// EndCustomerlabel
			// 
			this.EndCustomerlabel.AutoSize = true;
			this.EndCustomerlabel.Location = new System.Drawing.Point(19, 28);
			this.EndCustomerlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.EndCustomerlabel.Name = "EndCustomerlabel";
			this.EndCustomerlabel.Size = new System.Drawing.Size(97, 17);
			this.EndCustomerlabel.TabIndex = 44;
			this.EndCustomerlabel.Text = "End Customer";
			// 
			// FunctionalcharacteristictextBox
			// 
			this.FunctionalcharacteristictextBox.Location = new System.Drawing.Point(597, 26);
			this.FunctionalcharacteristictextBox.Margin = new System.Windows.Forms.Padding(4);
			this.FunctionalcharacteristictextBox.Multiline = true;
			this.FunctionalcharacteristictextBox.Name = "FunctionalcharacteristictextBox";
			this.FunctionalcharacteristictextBox.Size = new System.Drawing.Size(776, 120);
			this.FunctionalcharacteristictextBox.TabIndex = 112;
			// 
			// HardwarecheckBox
			// 
			this.HardwarecheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.HardwarecheckBox.Checked = true;
			this.HardwarecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.HardwarecheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.HardwarecheckBox.FlatAppearance.BorderSize = 0;
			this.HardwarecheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.HardwarecheckBox.ImageKey = "Lock";
			this.HardwarecheckBox.ImageList = this.IconsimageList;
			this.HardwarecheckBox.Location = new System.Drawing.Point(1381, 154);
			this.HardwarecheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.HardwarecheckBox.Name = "HardwarecheckBox";
			this.HardwarecheckBox.Size = new System.Drawing.Size(27, 25);
			this.HardwarecheckBox.TabIndex = 115;
			this.HardwarecheckBox.Text = "  ";
			this.HardwarecheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.HardwarecheckBox.UseVisualStyleBackColor = false;
			this.HardwarecheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Labellinglabel
			// 
			this.Labellinglabel.AutoSize = true;
			this.Labellinglabel.Location = new System.Drawing.Point(19, 62);
			this.Labellinglabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Labellinglabel.Name = "Labellinglabel";
			this.Labellinglabel.Size = new System.Drawing.Size(65, 17);
			this.Labellinglabel.TabIndex = 48;
			this.Labellinglabel.Text = "Labelling";
			// 
			// Desclabel
			// 
			this.Desclabel.AutoSize = true;
			this.Desclabel.Location = new System.Drawing.Point(489, 286);
			this.Desclabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Desclabel.Name = "Desclabel";
			this.Desclabel.Size = new System.Drawing.Size(74, 17);
			this.Desclabel.TabIndex = 40;
			this.Desclabel.Text = "Comments";
			// 
			// HardwaretextBox
			// 
			this.HardwaretextBox.Location = new System.Drawing.Point(596, 154);
			this.HardwaretextBox.Margin = new System.Windows.Forms.Padding(4);
			this.HardwaretextBox.Multiline = true;
			this.HardwaretextBox.Name = "HardwaretextBox";
			this.HardwaretextBox.Size = new System.Drawing.Size(776, 120);
			this.HardwaretextBox.TabIndex = 114;
			// 
			// Datelabel
			// 
			this.Datelabel.AutoSize = true;
			this.Datelabel.Location = new System.Drawing.Point(19, 250);
			this.Datelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Datelabel.Name = "Datelabel";
			this.Datelabel.Size = new System.Drawing.Size(84, 17);
			this.Datelabel.TabIndex = 45;
			this.Datelabel.Text = "Create Date";
			// 
			// Configurationlabel
			// 
			this.Configurationlabel.AutoSize = true;
			this.Configurationlabel.Location = new System.Drawing.Point(19, 218);
			this.Configurationlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Configurationlabel.Name = "Configurationlabel";
			this.Configurationlabel.Size = new System.Drawing.Size(92, 17);
			this.Configurationlabel.TabIndex = 45;
			this.Configurationlabel.Text = "Configuration";
			// 
			// DesctextBox
			// 
			this.DesctextBox.Location = new System.Drawing.Point(596, 282);
			this.DesctextBox.Margin = new System.Windows.Forms.Padding(4);
			this.DesctextBox.Multiline = true;
			this.DesctextBox.Name = "DesctextBox";
			this.DesctextBox.Size = new System.Drawing.Size(776, 120);
			this.DesctextBox.TabIndex = 116;
			// 
			// Hardwarelabel
			// 
			this.Hardwarelabel.Location = new System.Drawing.Point(489, 159);
			this.Hardwarelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Hardwarelabel.Name = "Hardwarelabel";
			this.Hardwarelabel.Size = new System.Drawing.Size(107, 47);
			this.Hardwarelabel.TabIndex = 60;
			this.Hardwarelabel.Text = "Hardware";
			// 
			// Functionalcharacteristicslabel
			// 
			this.Functionalcharacteristicslabel.Location = new System.Drawing.Point(491, 30);
			this.Functionalcharacteristicslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Functionalcharacteristicslabel.Name = "Functionalcharacteristicslabel";
			this.Functionalcharacteristicslabel.Size = new System.Drawing.Size(107, 47);
			this.Functionalcharacteristicslabel.TabIndex = 39;
			this.Functionalcharacteristicslabel.Text = "Functional characteristics";
			// 
			// DesccheckBox
			// 
			this.DesccheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.DesccheckBox.Checked = true;
			this.DesccheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DesccheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DesccheckBox.FlatAppearance.BorderSize = 0;
			this.DesccheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.DesccheckBox.ImageKey = "Lock";
			this.DesccheckBox.ImageList = this.IconsimageList;
			this.DesccheckBox.Location = new System.Drawing.Point(1381, 281);
			this.DesccheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.DesccheckBox.Name = "DesccheckBox";
			this.DesccheckBox.Size = new System.Drawing.Size(27, 25);
			this.DesccheckBox.TabIndex = 117;
			this.DesccheckBox.Text = "  ";
			this.DesccheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DesccheckBox.UseVisualStyleBackColor = false;
			this.DesccheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// DatetextBox
			// 
			this.DatetextBox.Location = new System.Drawing.Point(121, 246);
			this.DatetextBox.Margin = new System.Windows.Forms.Padding(4);
			this.DatetextBox.Name = "DatetextBox";
			this.DatetextBox.Size = new System.Drawing.Size(297, 23);
			this.DatetextBox.TabIndex = 110;
			// 
			// ConfigurationtextBox
			// 
			this.ConfigurationtextBox.Location = new System.Drawing.Point(121, 214);
			this.ConfigurationtextBox.Margin = new System.Windows.Forms.Padding(4);
			this.ConfigurationtextBox.Name = "ConfigurationtextBox";
			this.ConfigurationtextBox.Size = new System.Drawing.Size(297, 23);
			this.ConfigurationtextBox.TabIndex = 108;
			// 
			// FunctionalcharacteristiccheckBox
			// 
			this.FunctionalcharacteristiccheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.FunctionalcharacteristiccheckBox.Checked = true;
			this.FunctionalcharacteristiccheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FunctionalcharacteristiccheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FunctionalcharacteristiccheckBox.FlatAppearance.BorderSize = 0;
			this.FunctionalcharacteristiccheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.FunctionalcharacteristiccheckBox.ImageKey = "Lock";
			this.FunctionalcharacteristiccheckBox.ImageList = this.IconsimageList;
			this.FunctionalcharacteristiccheckBox.Location = new System.Drawing.Point(1383, 26);
			this.FunctionalcharacteristiccheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.FunctionalcharacteristiccheckBox.Name = "FunctionalcharacteristiccheckBox";
			this.FunctionalcharacteristiccheckBox.Size = new System.Drawing.Size(27, 25);
			this.FunctionalcharacteristiccheckBox.TabIndex = 113;
			this.FunctionalcharacteristiccheckBox.Text = "  ";
			this.FunctionalcharacteristiccheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FunctionalcharacteristiccheckBox.UseVisualStyleBackColor = false;
			this.FunctionalcharacteristiccheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// InstallercheckBox_Des
			// 
			this.InstallercheckBox_Des.Appearance = System.Windows.Forms.Appearance.Button;
			this.InstallercheckBox_Des.Checked = true;
			this.InstallercheckBox_Des.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InstallercheckBox_Des.Cursor = System.Windows.Forms.Cursors.Hand;
			this.InstallercheckBox_Des.FlatAppearance.BorderSize = 0;
			this.InstallercheckBox_Des.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.InstallercheckBox_Des.ImageKey = "Lock";
			this.InstallercheckBox_Des.ImageList = this.IconsimageList;
			this.InstallercheckBox_Des.Location = new System.Drawing.Point(428, 119);
			this.InstallercheckBox_Des.Margin = new System.Windows.Forms.Padding(0);
			this.InstallercheckBox_Des.Name = "InstallercheckBox_Des";
			this.InstallercheckBox_Des.Size = new System.Drawing.Size(27, 25);
			this.InstallercheckBox_Des.TabIndex = 107;
			this.InstallercheckBox_Des.Text = "  ";
			this.InstallercheckBox_Des.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.InstallercheckBox_Des.UseVisualStyleBackColor = false;
			this.InstallercheckBox_Des.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
			// 
			// Locationlabel
			// 
			this.Locationlabel.AutoSize = true;
			this.Locationlabel.Location = new System.Drawing.Point(19, 94);
			this.Locationlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Locationlabel.Name = "Locationlabel";
			this.Locationlabel.Size = new System.Drawing.Size(62, 17);
			this.Locationlabel.TabIndex = 49;
			this.Locationlabel.Text = "Location";
			// 
			// LabellingtextBox
			// 
			this.LabellingtextBox.Location = new System.Drawing.Point(121, 57);
			this.LabellingtextBox.Margin = new System.Windows.Forms.Padding(4);
			this.LabellingtextBox.Name = "LabellingtextBox";
		}
	}
}
