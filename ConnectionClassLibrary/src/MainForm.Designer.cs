namespace ConnectionClassLibrary
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Settingsbutton = new System.Windows.Forms.Button();
            this.ButtonimageList = new System.Windows.Forms.ImageList(this.components);
            this.Connectbutton = new System.Windows.Forms.Button();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.UDStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.AlarmStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.FailureStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.PacketsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ConnStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Statustimer = new System.Windows.Forms.Timer(this.components);
            this.Runbutton = new System.Windows.Forms.Button();
            this.RunImageList = new System.Windows.Forms.ImageList(this.components);
            this.Databutton = new System.Windows.Forms.Button();
            this.DIgroupBox = new System.Windows.Forms.GroupBox();
            this.DI_Versionsnummerlabel = new System.Windows.Forms.Label();
            this.DI_SeriellNbrlabel = new System.Windows.Forms.Label();
            this.DI_UploadCountlabel = new System.Windows.Forms.Label();
            this.DI_CRC_PLClabel = new System.Windows.Forms.Label();
            this.DI_CRC_Configlabel = new System.Windows.Forms.Label();
            this.DI_CRC_Gesammtlabel = new System.Windows.Forms.Label();
            this.DatacontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UL_ConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UL_ProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sMFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DL_ConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DL_ProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sMFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRFSMFCRCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Debugtimer = new System.Windows.Forms.Timer(this.components);
            this.Infolabel = new System.Windows.Forms.Label();
            this.ConfigVerifypictureBox = new System.Windows.Forms.PictureBox();
            this.Debugbutton1 = new System.Windows.Forms.Button();
            this.ProgramVerifypictureBox = new System.Windows.Forms.PictureBox();
            this.Debugbutton2 = new System.Windows.Forms.Button();
            this.DI_Devicelabel = new System.Windows.Forms.Label();
            this.Serialbutton = new System.Windows.Forms.Button();
            this.DebuglistBox = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.CommandtextBox = new System.Windows.Forms.TextBox();
            this.Responcelabel = new System.Windows.Forms.Label();
            this.StatusStrip.SuspendLayout();
            this.DIgroupBox.SuspendLayout();
            this.DatacontextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigVerifypictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVerifypictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Settingsbutton
            // 
            this.Settingsbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Settingsbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Settingsbutton.ImageKey = "Setting";
            this.Settingsbutton.ImageList = this.ButtonimageList;
            this.Settingsbutton.Location = new System.Drawing.Point(9, 10);
            this.Settingsbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Settingsbutton.Name = "Settingsbutton";
            this.Settingsbutton.Size = new System.Drawing.Size(95, 27);
            this.Settingsbutton.TabIndex = 0;
            this.Settingsbutton.Text = "Setting";
            this.Settingsbutton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Settingsbutton.UseVisualStyleBackColor = true;
            this.Settingsbutton.Click += new System.EventHandler(this.Settingsbutton_Click);
            // 
            // ButtonimageList
            // 
            this.ButtonimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonimageList.ImageStream")));
            this.ButtonimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ButtonimageList.Images.SetKeyName(0, "Connect");
            this.ButtonimageList.Images.SetKeyName(1, "Disconnect");
            this.ButtonimageList.Images.SetKeyName(2, "Setting");
            this.ButtonimageList.Images.SetKeyName(3, "Data");
            this.ButtonimageList.Images.SetKeyName(4, "Serial");
            // 
            // Connectbutton
            // 
            this.Connectbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Connectbutton.Enabled = false;
            this.Connectbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Connectbutton.ImageKey = "Connect";
            this.Connectbutton.ImageList = this.ButtonimageList;
            this.Connectbutton.Location = new System.Drawing.Point(9, 41);
            this.Connectbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Connectbutton.Name = "Connectbutton";
            this.Connectbutton.Size = new System.Drawing.Size(95, 27);
            this.Connectbutton.TabIndex = 1;
            this.Connectbutton.Text = "Connect";
            this.Connectbutton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Connectbutton.UseVisualStyleBackColor = true;
            this.Connectbutton.Click += new System.EventHandler(this.Connectbutton_Click);
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UDStripProgressBar,
            this.AlarmStatusLabel,
            this.FailureStatusLabel,
            this.PacketsStatusLabel,
            this.ConnStatusLabel});
            this.StatusStrip.Location = new System.Drawing.Point(0, 177);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.StatusStrip.Size = new System.Drawing.Size(531, 22);
            this.StatusStrip.SizingGrip = false;
            this.StatusStrip.TabIndex = 2;
            this.StatusStrip.Text = "statusStrip1";
            // 
            // UDStripProgressBar
            // 
            this.UDStripProgressBar.Name = "UDStripProgressBar";
            this.UDStripProgressBar.Size = new System.Drawing.Size(112, 16);
            // 
            // AlarmStatusLabel
            // 
            this.AlarmStatusLabel.Image = ((System.Drawing.Image)(resources.GetObject("AlarmStatusLabel.Image")));
            this.AlarmStatusLabel.Name = "AlarmStatusLabel";
            this.AlarmStatusLabel.Size = new System.Drawing.Size(29, 17);
            this.AlarmStatusLabel.Text = "  ";
            this.AlarmStatusLabel.Visible = false;
            // 
            // FailureStatusLabel
            // 
            this.FailureStatusLabel.Image = ((System.Drawing.Image)(resources.GetObject("FailureStatusLabel.Image")));
            this.FailureStatusLabel.Name = "FailureStatusLabel";
            this.FailureStatusLabel.Size = new System.Drawing.Size(29, 17);
            this.FailureStatusLabel.Text = "  ";
            this.FailureStatusLabel.Visible = false;
            // 
            // PacketsStatusLabel
            // 
            this.PacketsStatusLabel.Name = "PacketsStatusLabel";
            this.PacketsStatusLabel.Size = new System.Drawing.Size(13, 17);
            this.PacketsStatusLabel.Text = "  ";
            this.PacketsStatusLabel.Visible = false;
            // 
            // ConnStatusLabel
            // 
            this.ConnStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.ConnStatusLabel.Name = "ConnStatusLabel";
            this.ConnStatusLabel.Size = new System.Drawing.Size(10, 17);
            this.ConnStatusLabel.Text = " ";
            // 
            // Statustimer
            // 
            this.Statustimer.Enabled = true;
            this.Statustimer.Interval = 500;
            this.Statustimer.Tick += new System.EventHandler(this.Statustimer_Tick);
            // 
            // Runbutton
            // 
            this.Runbutton.AccessibleDescription = "Hardware Running State";
            this.Runbutton.BackColor = System.Drawing.SystemColors.Control;
            this.Runbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Runbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Runbutton.Enabled = false;
            this.Runbutton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.Runbutton.FlatAppearance.BorderSize = 0;
            this.Runbutton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.Runbutton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.Runbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Runbutton.ImageIndex = 1;
            this.Runbutton.ImageList = this.RunImageList;
            this.Runbutton.Location = new System.Drawing.Point(152, 10);
            this.Runbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Runbutton.Name = "Runbutton";
            this.Runbutton.Size = new System.Drawing.Size(47, 41);
            this.Runbutton.TabIndex = 5;
            this.Runbutton.UseVisualStyleBackColor = false;
            this.Runbutton.Click += new System.EventHandler(this.Runbutton_Click);
            // 
            // RunImageList
            // 
            this.RunImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RunImageList.ImageStream")));
            this.RunImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.RunImageList.Images.SetKeyName(0, "RUN");
            this.RunImageList.Images.SetKeyName(1, "STOP");
            this.RunImageList.Images.SetKeyName(2, "ALARM");
            this.RunImageList.Images.SetKeyName(3, "FAILURE");
            this.RunImageList.Images.SetKeyName(4, "Init");
            this.RunImageList.Images.SetKeyName(5, "InitD");
            this.RunImageList.Images.SetKeyName(6, "Download");
            this.RunImageList.Images.SetKeyName(7, "Upload");
            this.RunImageList.Images.SetKeyName(8, "Check");
            // 
            // Databutton
            // 
            this.Databutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Databutton.Enabled = false;
            this.Databutton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Databutton.ImageKey = "Data";
            this.Databutton.ImageList = this.ButtonimageList;
            this.Databutton.Location = new System.Drawing.Point(9, 72);
            this.Databutton.Margin = new System.Windows.Forms.Padding(2);
            this.Databutton.Name = "Databutton";
            this.Databutton.Size = new System.Drawing.Size(95, 27);
            this.Databutton.TabIndex = 7;
            this.Databutton.Text = "Data";
            this.Databutton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Databutton.UseVisualStyleBackColor = true;
            this.Databutton.Click += new System.EventHandler(this.Databutton_Click);
            // 
            // DIgroupBox
            // 
            this.DIgroupBox.Controls.Add(this.DI_Versionsnummerlabel);
            this.DIgroupBox.Controls.Add(this.DI_SeriellNbrlabel);
            this.DIgroupBox.Controls.Add(this.DI_UploadCountlabel);
            this.DIgroupBox.Controls.Add(this.DI_CRC_PLClabel);
            this.DIgroupBox.Controls.Add(this.DI_CRC_Configlabel);
            this.DIgroupBox.Controls.Add(this.DI_CRC_Gesammtlabel);
            this.DIgroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DIgroupBox.Location = new System.Drawing.Point(108, 55);
            this.DIgroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.DIgroupBox.Name = "DIgroupBox";
            this.DIgroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.DIgroupBox.Size = new System.Drawing.Size(139, 101);
            this.DIgroupBox.TabIndex = 9;
            this.DIgroupBox.TabStop = false;
            this.DIgroupBox.Text = "Device Info";
            this.DIgroupBox.Visible = false;
            // 
            // DI_Versionsnummerlabel
            // 
            this.DI_Versionsnummerlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DI_Versionsnummerlabel.Location = new System.Drawing.Point(4, 84);
            this.DI_Versionsnummerlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DI_Versionsnummerlabel.Name = "DI_Versionsnummerlabel";
            this.DI_Versionsnummerlabel.Size = new System.Drawing.Size(130, 13);
            this.DI_Versionsnummerlabel.TabIndex = 5;
            // 
            // DI_SeriellNbrlabel
            // 
            this.DI_SeriellNbrlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DI_SeriellNbrlabel.Location = new System.Drawing.Point(4, 70);
            this.DI_SeriellNbrlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DI_SeriellNbrlabel.Name = "DI_SeriellNbrlabel";
            this.DI_SeriellNbrlabel.Size = new System.Drawing.Size(130, 13);
            this.DI_SeriellNbrlabel.TabIndex = 4;
            // 
            // DI_UploadCountlabel
            // 
            this.DI_UploadCountlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DI_UploadCountlabel.Location = new System.Drawing.Point(4, 56);
            this.DI_UploadCountlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DI_UploadCountlabel.Name = "DI_UploadCountlabel";
            this.DI_UploadCountlabel.Size = new System.Drawing.Size(130, 13);
            this.DI_UploadCountlabel.TabIndex = 3;
            // 
            // DI_CRC_PLClabel
            // 
            this.DI_CRC_PLClabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DI_CRC_PLClabel.Location = new System.Drawing.Point(4, 42);
            this.DI_CRC_PLClabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DI_CRC_PLClabel.Name = "DI_CRC_PLClabel";
            this.DI_CRC_PLClabel.Size = new System.Drawing.Size(130, 13);
            this.DI_CRC_PLClabel.TabIndex = 2;
            // 
            // DI_CRC_Configlabel
            // 
            this.DI_CRC_Configlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DI_CRC_Configlabel.Location = new System.Drawing.Point(4, 28);
            this.DI_CRC_Configlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DI_CRC_Configlabel.Name = "DI_CRC_Configlabel";
            this.DI_CRC_Configlabel.Size = new System.Drawing.Size(130, 13);
            this.DI_CRC_Configlabel.TabIndex = 1;
            // 
            // DI_CRC_Gesammtlabel
            // 
            this.DI_CRC_Gesammtlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DI_CRC_Gesammtlabel.Location = new System.Drawing.Point(4, 15);
            this.DI_CRC_Gesammtlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DI_CRC_Gesammtlabel.Name = "DI_CRC_Gesammtlabel";
            this.DI_CRC_Gesammtlabel.Size = new System.Drawing.Size(130, 13);
            this.DI_CRC_Gesammtlabel.TabIndex = 0;
            // 
            // DatacontextMenuStrip
            // 
            this.DatacontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadToolStripMenuItem,
            this.downloadToolStripMenuItem});
            this.DatacontextMenuStrip.Name = "DatacontextMenuStrip";
            this.DatacontextMenuStrip.Size = new System.Drawing.Size(129, 48);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UL_ConfigToolStripMenuItem,
            this.UL_ProgramToolStripMenuItem,
            this.pRFToolStripMenuItem1,
            this.sMFToolStripMenuItem1});
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.uploadToolStripMenuItem.Text = "Upload";
            // 
            // UL_ConfigToolStripMenuItem
            // 
            this.UL_ConfigToolStripMenuItem.Name = "UL_ConfigToolStripMenuItem";
            this.UL_ConfigToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.UL_ConfigToolStripMenuItem.Text = "Configuration";
            this.UL_ConfigToolStripMenuItem.Click += new System.EventHandler(this.UL_ConfigToolStripMenuItem_Click);
            // 
            // UL_ProgramToolStripMenuItem
            // 
            this.UL_ProgramToolStripMenuItem.Name = "UL_ProgramToolStripMenuItem";
            this.UL_ProgramToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.UL_ProgramToolStripMenuItem.Text = "Program";
            this.UL_ProgramToolStripMenuItem.Click += new System.EventHandler(this.UL_ProgramToolStripMenuItem_Click);
            // 
            // pRFToolStripMenuItem1
            // 
            this.pRFToolStripMenuItem1.Name = "pRFToolStripMenuItem1";
            this.pRFToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.pRFToolStripMenuItem1.Text = "PRF";
            this.pRFToolStripMenuItem1.Click += new System.EventHandler(this.pRFToolStripMenuItem1_Click);
            // 
            // sMFToolStripMenuItem1
            // 
            this.sMFToolStripMenuItem1.Name = "sMFToolStripMenuItem1";
            this.sMFToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.sMFToolStripMenuItem1.Text = "SMF";
            this.sMFToolStripMenuItem1.Click += new System.EventHandler(this.sMFToolStripMenuItem1_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DL_ConfigToolStripMenuItem,
            this.DL_ProgramToolStripMenuItem,
            this.pRFToolStripMenuItem,
            this.sMFToolStripMenuItem,
            this.pRFSMFCRCToolStripMenuItem});
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.downloadToolStripMenuItem.Text = "Download";
            // 
            // DL_ConfigToolStripMenuItem
            // 
            this.DL_ConfigToolStripMenuItem.Name = "DL_ConfigToolStripMenuItem";
            this.DL_ConfigToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.DL_ConfigToolStripMenuItem.Text = "Configuration";
            this.DL_ConfigToolStripMenuItem.Click += new System.EventHandler(this.DL_ConfigToolStripMenuItem_Click);
            // 
            // DL_ProgramToolStripMenuItem
            // 
            this.DL_ProgramToolStripMenuItem.Name = "DL_ProgramToolStripMenuItem";
            this.DL_ProgramToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.DL_ProgramToolStripMenuItem.Text = "Program";
            this.DL_ProgramToolStripMenuItem.Click += new System.EventHandler(this.DL_ConfigToolStripMenuItem_Click);
            // 
            // pRFToolStripMenuItem
            // 
            this.pRFToolStripMenuItem.Name = "pRFToolStripMenuItem";
            this.pRFToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.pRFToolStripMenuItem.Text = "PRF";
            this.pRFToolStripMenuItem.Click += new System.EventHandler(this.pRFToolStripMenuItem_Click);
            // 
            // sMFToolStripMenuItem
            // 
            this.sMFToolStripMenuItem.Name = "sMFToolStripMenuItem";
            this.sMFToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.sMFToolStripMenuItem.Text = "SMF";
            this.sMFToolStripMenuItem.Click += new System.EventHandler(this.sMFToolStripMenuItem_Click);
            // 
            // pRFSMFCRCToolStripMenuItem
            // 
            this.pRFSMFCRCToolStripMenuItem.Name = "pRFSMFCRCToolStripMenuItem";
            this.pRFSMFCRCToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.pRFSMFCRCToolStripMenuItem.Text = "PRF&&SMF CRC";
            this.pRFSMFCRCToolStripMenuItem.Click += new System.EventHandler(this.pRFSMFCRCToolStripMenuItem_Click);
            // 
            // Debugtimer
            // 
            this.Debugtimer.Interval = 1;
            this.Debugtimer.Tick += new System.EventHandler(this.Debugtimer_Tick);
            // 
            // Infolabel
            // 
            this.Infolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Infolabel.Location = new System.Drawing.Point(388, 9);
            this.Infolabel.Name = "Infolabel";
            this.Infolabel.Size = new System.Drawing.Size(131, 161);
            this.Infolabel.TabIndex = 10;
            // 
            // ConfigVerifypictureBox
            // 
            this.ConfigVerifypictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ConfigVerifypictureBox.Image")));
            this.ConfigVerifypictureBox.Location = new System.Drawing.Point(229, 10);
            this.ConfigVerifypictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.ConfigVerifypictureBox.Name = "ConfigVerifypictureBox";
            this.ConfigVerifypictureBox.Size = new System.Drawing.Size(18, 20);
            this.ConfigVerifypictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ConfigVerifypictureBox.TabIndex = 11;
            this.ConfigVerifypictureBox.TabStop = false;
            this.ConfigVerifypictureBox.Tag = "";
            this.ConfigVerifypictureBox.Visible = false;
            // 
            // Debugbutton1
            // 
            this.Debugbutton1.Location = new System.Drawing.Point(108, 10);
            this.Debugbutton1.Margin = new System.Windows.Forms.Padding(2);
            this.Debugbutton1.Name = "Debugbutton1";
            this.Debugbutton1.Size = new System.Drawing.Size(16, 18);
            this.Debugbutton1.TabIndex = 12;
            this.Debugbutton1.UseVisualStyleBackColor = true;
            this.Debugbutton1.Visible = false;
            this.Debugbutton1.Click += new System.EventHandler(this.Debugbutton_Click);
            // 
            // ProgramVerifypictureBox
            // 
            this.ProgramVerifypictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProgramVerifypictureBox.Image")));
            this.ProgramVerifypictureBox.Location = new System.Drawing.Point(207, 10);
            this.ProgramVerifypictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.ProgramVerifypictureBox.Name = "ProgramVerifypictureBox";
            this.ProgramVerifypictureBox.Size = new System.Drawing.Size(18, 20);
            this.ProgramVerifypictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ProgramVerifypictureBox.TabIndex = 13;
            this.ProgramVerifypictureBox.TabStop = false;
            this.ProgramVerifypictureBox.Tag = "";
            this.ProgramVerifypictureBox.Visible = false;
            // 
            // Debugbutton2
            // 
            this.Debugbutton2.Location = new System.Drawing.Point(108, 31);
            this.Debugbutton2.Margin = new System.Windows.Forms.Padding(2);
            this.Debugbutton2.Name = "Debugbutton2";
            this.Debugbutton2.Size = new System.Drawing.Size(16, 18);
            this.Debugbutton2.TabIndex = 14;
            this.Debugbutton2.UseVisualStyleBackColor = true;
            this.Debugbutton2.Visible = false;
            this.Debugbutton2.Click += new System.EventHandler(this.Debugbutton2_Click);
            // 
            // DI_Devicelabel
            // 
            this.DI_Devicelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DI_Devicelabel.Location = new System.Drawing.Point(112, 157);
            this.DI_Devicelabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DI_Devicelabel.Name = "DI_Devicelabel";
            this.DI_Devicelabel.Size = new System.Drawing.Size(130, 13);
            this.DI_Devicelabel.TabIndex = 15;
            // 
            // Serialbutton
            // 
            this.Serialbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Serialbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Serialbutton.ImageKey = "Serial";
            this.Serialbutton.ImageList = this.ButtonimageList;
            this.Serialbutton.Location = new System.Drawing.Point(9, 103);
            this.Serialbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Serialbutton.Name = "Serialbutton";
            this.Serialbutton.Size = new System.Drawing.Size(95, 27);
            this.Serialbutton.TabIndex = 16;
            this.Serialbutton.Text = "Serial";
            this.Serialbutton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Serialbutton.UseVisualStyleBackColor = true;
            this.Serialbutton.Visible = false;
            this.Serialbutton.Click += new System.EventHandler(this.Serialbutton_Click);
            // 
            // DebuglistBox
            // 
            this.DebuglistBox.FormattingEnabled = true;
            this.DebuglistBox.Location = new System.Drawing.Point(261, 10);
            this.DebuglistBox.Name = "DebuglistBox";
            this.DebuglistBox.Size = new System.Drawing.Size(121, 160);
            this.DebuglistBox.TabIndex = 18;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(466, 147);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "Send";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CommandtextBox
            // 
            this.CommandtextBox.Location = new System.Drawing.Point(390, 147);
            this.CommandtextBox.Name = "CommandtextBox";
            this.CommandtextBox.Size = new System.Drawing.Size(32, 20);
            this.CommandtextBox.TabIndex = 20;
            this.CommandtextBox.Text = "5";
            // 
            // Responcelabel
            // 
            this.Responcelabel.AutoSize = true;
            this.Responcelabel.Location = new System.Drawing.Point(425, 150);
            this.Responcelabel.Name = "Responcelabel";
            this.Responcelabel.Size = new System.Drawing.Size(0, 13);
            this.Responcelabel.TabIndex = 21;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 199);
            this.Controls.Add(this.Responcelabel);
            this.Controls.Add(this.CommandtextBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.DebuglistBox);
            this.Controls.Add(this.Serialbutton);
            this.Controls.Add(this.DI_Devicelabel);
            this.Controls.Add(this.Debugbutton2);
            this.Controls.Add(this.Debugbutton1);
            this.Controls.Add(this.ProgramVerifypictureBox);
            this.Controls.Add(this.Infolabel);
            this.Controls.Add(this.ConfigVerifypictureBox);
            this.Controls.Add(this.Databutton);
            this.Controls.Add(this.DIgroupBox);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.Connectbutton);
            this.Controls.Add(this.Settingsbutton);
            this.Controls.Add(this.Runbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connection Ver:1.0.0.0";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.DIgroupBox.ResumeLayout(false);
            this.DatacontextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConfigVerifypictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVerifypictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button Settingsbutton;
        private System.Windows.Forms.Button Connectbutton;
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.ToolStripProgressBar UDStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel AlarmStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel ConnStatusLabel;
        private System.Windows.Forms.Timer Statustimer;
        private System.Windows.Forms.Button Runbutton;
        private System.Windows.Forms.ImageList RunImageList;
        private System.Windows.Forms.ToolStripStatusLabel FailureStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel PacketsStatusLabel;
        private System.Windows.Forms.ImageList ButtonimageList;
        private System.Windows.Forms.Button Databutton;
        private System.Windows.Forms.GroupBox DIgroupBox;
        private System.Windows.Forms.Label DI_CRC_Gesammtlabel;
        private System.Windows.Forms.Label DI_CRC_Configlabel;
        private System.Windows.Forms.Label DI_CRC_PLClabel;
        private System.Windows.Forms.Label DI_UploadCountlabel;
        private System.Windows.Forms.Label DI_SeriellNbrlabel;
        private System.Windows.Forms.Label DI_Versionsnummerlabel;
        private System.Windows.Forms.ContextMenuStrip DatacontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UL_ConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UL_ProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DL_ConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DL_ProgramToolStripMenuItem;
        private System.Windows.Forms.Timer Debugtimer;
        private System.Windows.Forms.Label Infolabel;
        private System.Windows.Forms.PictureBox ConfigVerifypictureBox;
        private System.Windows.Forms.Button Debugbutton1;
        private System.Windows.Forms.PictureBox ProgramVerifypictureBox;
        private System.Windows.Forms.Button Debugbutton2;
        private System.Windows.Forms.Label DI_Devicelabel;
        private System.Windows.Forms.Button Serialbutton;
        private System.Windows.Forms.ToolStripMenuItem pRFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sMFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pRFToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sMFToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pRFSMFCRCToolStripMenuItem;
        public System.Windows.Forms.ListBox DebuglistBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox CommandtextBox;
        private System.Windows.Forms.Label Responcelabel;
    }
}
