namespace Diagnosis {
    /// <summary>
    ///    Diagnoseoberfläche die die Konnfigurationsdaten anzeigt
    ///    Diagnosis suface that displays the configuration data
    /// </summary>
    public partial class DiagnosisControl {
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// The Function Block, Log Book and FBus pages are built here but not added to
        /// DiagtabControl: ActivateFunctionBlock, ActivateLogBook and ActivateFBus add them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DiagtabControl = new System.Windows.Forms.TabControl();
            this.ProcessImgtabPage = new System.Windows.Forms.TabPage();
            this.SystemInfotabPage = new System.Windows.Forms.TabPage();
            this.EncoderPositiontabPage = new System.Windows.Forms.TabPage();
            this.EncoderInterfacetabPage = new System.Windows.Forms.TabPage();
            this.MIRENOInfotabPage = new System.Windows.Forms.TabPage();
            this.AlarmMutingtabPage = new System.Windows.Forms.TabPage();
            this.PRFSMFtabPage = new System.Windows.Forms.TabPage();
            this.FirmwareInfotabPage = new System.Windows.Forms.TabPage();
            this.FunctionBlocktabPage = new System.Windows.Forms.TabPage();
            this.LogBooktabPage = new System.Windows.Forms.TabPage();
            this.FBustabPage = new System.Windows.Forms.TabPage();
            this.ProcesssplitContainer = new System.Windows.Forms.SplitContainer();
            this.ProcessImagetableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.PIIDlabel = new System.Windows.Forms.Label();
            this.PITickerlabel = new System.Windows.Forms.Label();
            this.ProcessDatatableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ProcessDatalabel = new System.Windows.Forms.Label();
            this.EncoderPositiontableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.EncoderPositionConfigpanel = new System.Windows.Forms.Panel();
            this.Axislabel = new System.Windows.Forms.Label();
            this.AxiscomboBox = new System.Windows.Forms.ComboBox();
            this.EncoderPosition_Devicelabel = new System.Windows.Forms.Label();
            this.EncoderPosition_DevicecomboBox = new System.Windows.Forms.ComboBox();
            this.Snapshotbutton = new System.Windows.Forms.Button();
            this.EncoderInterfaceLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.EncoderInterfaceConfigpanel = new System.Windows.Forms.Panel();
            this.EncoderInterface_Devicelabel = new System.Windows.Forms.Label();
            this.EncoderInterface_DevicecomboBox = new System.Windows.Forms.ComboBox();
            this.FirmwareInfoLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FirmwareInfoConfigpanel = new System.Windows.Forms.Panel();
            this.FirmwareInfo_Devicelabel = new System.Windows.Forms.Label();
            this.FirmwareInfo_DevicecomboBox = new System.Windows.Forms.ComboBox();
            this.PAEdataGridView = new System.Windows.Forms.DataGridView();
            this.PAEIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAEName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAEValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAAdataGridView = new System.Windows.Forms.DataGridView();
            this.PAAIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAAName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAAValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProcessDatadataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SystemInfodataGridView = new System.Windows.Forms.DataGridView();
            this.SIDescriptiondataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIValuedataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EncPositiondataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Snapshot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Distance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EncInterfacedataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MIRENOInfodataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionBlockdataGridView = new System.Windows.Forms.DataGridView();
            this.FP_BlkIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FP_SymbolAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FP_ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FP_DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmMutingdataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Alarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrfSmfdataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirmwareInfodataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogBookdataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FBusdataGridView = new System.Windows.Forms.DataGridView();
            this.AddressdataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSoEStatusdataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSoEAdrdataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MasterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SlaveColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Statustimer = new System.Windows.Forms.Timer(this.components);
            this.DiagtabControl.SuspendLayout();
            this.ProcessImgtabPage.SuspendLayout();
            this.SystemInfotabPage.SuspendLayout();
            this.EncoderPositiontabPage.SuspendLayout();
            this.EncoderInterfacetabPage.SuspendLayout();
            this.MIRENOInfotabPage.SuspendLayout();
            this.AlarmMutingtabPage.SuspendLayout();
            this.PRFSMFtabPage.SuspendLayout();
            this.FirmwareInfotabPage.SuspendLayout();
            this.FunctionBlocktabPage.SuspendLayout();
            this.LogBooktabPage.SuspendLayout();
            this.FBustabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProcesssplitContainer)).BeginInit();
            this.ProcesssplitContainer.Panel1.SuspendLayout();
            this.ProcesssplitContainer.Panel2.SuspendLayout();
            this.ProcesssplitContainer.SuspendLayout();
            this.ProcessImagetableLayoutPanel.SuspendLayout();
            this.ProcessDatatableLayoutPanel.SuspendLayout();
            this.EncoderPositiontableLayoutPanel.SuspendLayout();
            this.EncoderPositionConfigpanel.SuspendLayout();
            this.EncoderInterfaceLayoutPanel.SuspendLayout();
            this.EncoderInterfaceConfigpanel.SuspendLayout();
            this.FirmwareInfoLayoutPanel.SuspendLayout();
            this.FirmwareInfoConfigpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PAEdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PAAdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessDatadataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfodataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EncPositiondataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EncInterfacedataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MIRENOInfodataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FunctionBlockdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmMutingdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrfSmfdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirmwareInfodataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogBookdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FBusdataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // DiagtabControl
            // 
            this.DiagtabControl.Controls.Add(this.ProcessImgtabPage);
            this.DiagtabControl.Controls.Add(this.SystemInfotabPage);
            this.DiagtabControl.Controls.Add(this.EncoderPositiontabPage);
            this.DiagtabControl.Controls.Add(this.EncoderInterfacetabPage);
            this.DiagtabControl.Controls.Add(this.MIRENOInfotabPage);
            this.DiagtabControl.Controls.Add(this.AlarmMutingtabPage);
            this.DiagtabControl.Controls.Add(this.PRFSMFtabPage);
            this.DiagtabControl.Controls.Add(this.FirmwareInfotabPage);
            this.DiagtabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiagtabControl.Location = new System.Drawing.Point(0, 0);
            this.DiagtabControl.Name = "DiagtabControl";
            this.DiagtabControl.SelectedIndex = 0;
            this.DiagtabControl.Size = new System.Drawing.Size(1022, 517);
            this.DiagtabControl.TabIndex = 0;
            // 
            // ProcessImgtabPage
            // 
            this.ProcessImgtabPage.Controls.Add(this.ProcesssplitContainer);
            this.ProcessImgtabPage.Location = new System.Drawing.Point(4, 22);
            this.ProcessImgtabPage.Name = "ProcessImgtabPage";
            this.ProcessImgtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProcessImgtabPage.Size = new System.Drawing.Size(1014, 491);
            this.ProcessImgtabPage.TabIndex = 0;
            this.ProcessImgtabPage.Text = "Process Img";
            this.ProcessImgtabPage.UseVisualStyleBackColor = true;
            this.ProcessImgtabPage.Enter += new System.EventHandler(this.ProcessImgtabPage_Enter);
            // 
            // SystemInfotabPage
            // 
            this.SystemInfotabPage.Controls.Add(this.SystemInfodataGridView);
            this.SystemInfotabPage.Location = new System.Drawing.Point(4, 22);
            this.SystemInfotabPage.Name = "SystemInfotabPage";
            this.SystemInfotabPage.Padding = new System.Windows.Forms.Padding(3);
            this.SystemInfotabPage.Size = new System.Drawing.Size(1014, 491);
            this.SystemInfotabPage.TabIndex = 1;
            this.SystemInfotabPage.Text = "System Info";
            this.SystemInfotabPage.UseVisualStyleBackColor = true;
            this.SystemInfotabPage.Enter += new System.EventHandler(this.SystemInfotabPage_Enter);
            // 
            // EncoderPositiontabPage
            // 
            this.EncoderPositiontabPage.Controls.Add(this.EncoderPositiontableLayoutPanel);
            this.EncoderPositiontabPage.Location = new System.Drawing.Point(4, 22);
            this.EncoderPositiontabPage.Name = "EncoderPositiontabPage";
            this.EncoderPositiontabPage.Padding = new System.Windows.Forms.Padding(3);
            this.EncoderPositiontabPage.Size = new System.Drawing.Size(1014, 491);
            this.EncoderPositiontabPage.TabIndex = 2;
            this.EncoderPositiontabPage.Text = "Encoder Position";
            this.EncoderPositiontabPage.UseVisualStyleBackColor = true;
            this.EncoderPositiontabPage.Enter += new System.EventHandler(this.EncoderPositiontabPage_Enter);
            // 
            // EncoderInterfacetabPage
            // 
            this.EncoderInterfacetabPage.Controls.Add(this.EncoderInterfaceLayoutPanel);
            this.EncoderInterfacetabPage.Location = new System.Drawing.Point(4, 22);
            this.EncoderInterfacetabPage.Name = "EncoderInterfacetabPage";
            this.EncoderInterfacetabPage.Padding = new System.Windows.Forms.Padding(3);
            this.EncoderInterfacetabPage.Size = new System.Drawing.Size(1014, 491);
            this.EncoderInterfacetabPage.TabIndex = 3;
            this.EncoderInterfacetabPage.Text = "Encoder Interface";
            this.EncoderInterfacetabPage.UseVisualStyleBackColor = true;
            this.EncoderInterfacetabPage.Enter += new System.EventHandler(this.EncoderInterfacetabPage_Enter);
            // 
            // MIRENOInfotabPage
            // 
            this.MIRENOInfotabPage.Controls.Add(this.MIRENOInfodataGridView);
            this.MIRENOInfotabPage.Location = new System.Drawing.Point(4, 22);
            this.MIRENOInfotabPage.Name = "MIRENOInfotabPage";
            this.MIRENOInfotabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MIRENOInfotabPage.Size = new System.Drawing.Size(1014, 491);
            this.MIRENOInfotabPage.TabIndex = 4;
            this.MIRENOInfotabPage.Text = "MIRENO Info";
            this.MIRENOInfotabPage.UseVisualStyleBackColor = true;
            this.MIRENOInfotabPage.Enter += new System.EventHandler(this.PMTtabPage_Enter);
            // 
            // AlarmMutingtabPage
            // 
            this.AlarmMutingtabPage.Controls.Add(this.AlarmMutingdataGridView);
            this.AlarmMutingtabPage.Location = new System.Drawing.Point(4, 22);
            this.AlarmMutingtabPage.Name = "AlarmMutingtabPage";
            this.AlarmMutingtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AlarmMutingtabPage.Size = new System.Drawing.Size(1014, 491);
            this.AlarmMutingtabPage.TabIndex = 5;
            this.AlarmMutingtabPage.Text = "Alarm Muting";
            this.AlarmMutingtabPage.UseVisualStyleBackColor = true;
            this.AlarmMutingtabPage.Enter += new System.EventHandler(this.AlarmMutingtabPage_Enter);
            // 
            // PRFSMFtabPage
            // 
            this.PRFSMFtabPage.Controls.Add(this.PrfSmfdataGridView);
            this.PRFSMFtabPage.Location = new System.Drawing.Point(4, 22);
            this.PRFSMFtabPage.Name = "PRFSMFtabPage";
            this.PRFSMFtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.PRFSMFtabPage.Size = new System.Drawing.Size(1014, 491);
            this.PRFSMFtabPage.TabIndex = 6;
            this.PRFSMFtabPage.Text = "PRF/SMF CRC";
            this.PRFSMFtabPage.UseVisualStyleBackColor = true;
            this.PRFSMFtabPage.Enter += new System.EventHandler(this.PrfSmfCRCtabPage_Enter);
            // 
            // FirmwareInfotabPage
            // 
            this.FirmwareInfotabPage.Controls.Add(this.FirmwareInfoLayoutPanel);
            this.FirmwareInfotabPage.Location = new System.Drawing.Point(4, 22);
            this.FirmwareInfotabPage.Name = "FirmwareInfotabPage";
            this.FirmwareInfotabPage.Padding = new System.Windows.Forms.Padding(3);
            this.FirmwareInfotabPage.Size = new System.Drawing.Size(1014, 491);
            this.FirmwareInfotabPage.TabIndex = 7;
            this.FirmwareInfotabPage.Text = "Firmware Info";
            this.FirmwareInfotabPage.UseVisualStyleBackColor = true;
            this.FirmwareInfotabPage.Enter += new System.EventHandler(this.FirmwareInfotabPage_Enter);
            // 
            // FunctionBlocktabPage
            // 
            this.FunctionBlocktabPage.Controls.Add(this.FunctionBlockdataGridView);
            this.FunctionBlocktabPage.Location = new System.Drawing.Point(4, 22);
            this.FunctionBlocktabPage.Name = "FunctionBlocktabPage";
            this.FunctionBlocktabPage.Padding = new System.Windows.Forms.Padding(3);
            this.FunctionBlocktabPage.Size = new System.Drawing.Size(1014, 491);
            this.FunctionBlocktabPage.TabIndex = 8;
            this.FunctionBlocktabPage.Text = "Function Block";
            this.FunctionBlocktabPage.UseVisualStyleBackColor = true;
            this.FunctionBlocktabPage.Enter += new System.EventHandler(this.FunctionBlocktabPage_Enter);
            this.FunctionBlocktabPage.Leave += new System.EventHandler(this.FunctionBlocktabPage_Leave);
            // 
            // LogBooktabPage
            // 
            this.LogBooktabPage.Controls.Add(this.LogBookdataGridView);
            this.LogBooktabPage.Location = new System.Drawing.Point(4, 22);
            this.LogBooktabPage.Name = "LogBooktabPage";
            this.LogBooktabPage.Padding = new System.Windows.Forms.Padding(3);
            this.LogBooktabPage.Size = new System.Drawing.Size(1014, 491);
            this.LogBooktabPage.TabIndex = 9;
            this.LogBooktabPage.Text = "Log Book";
            this.LogBooktabPage.UseVisualStyleBackColor = true;
            this.LogBooktabPage.Enter += new System.EventHandler(this.LogBooktabPage_Enter);
            // 
            // FBustabPage
            // 
            this.FBustabPage.Controls.Add(this.FBusdataGridView);
            this.FBustabPage.Location = new System.Drawing.Point(4, 22);
            this.FBustabPage.Name = "FBustabPage";
            this.FBustabPage.Padding = new System.Windows.Forms.Padding(3);
            this.FBustabPage.Size = new System.Drawing.Size(1014, 491);
            this.FBustabPage.TabIndex = 10;
            this.FBustabPage.Text = "FBus";
            this.FBustabPage.UseVisualStyleBackColor = true;
            this.FBustabPage.Enter += new System.EventHandler(this.FBustabPage_Enter);
            // 
            // ProcesssplitContainer
            // 
            this.ProcesssplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcesssplitContainer.Location = new System.Drawing.Point(3, 3);
            this.ProcesssplitContainer.Name = "ProcesssplitContainer";
            // 
            // ProcesssplitContainer.Panel1
            // 
            this.ProcesssplitContainer.Panel1.Controls.Add(this.ProcessImagetableLayoutPanel);
            // 
            // ProcesssplitContainer.Panel2
            // 
            this.ProcesssplitContainer.Panel2.Controls.Add(this.ProcessDatatableLayoutPanel);
            this.ProcesssplitContainer.Size = new System.Drawing.Size(1008, 485);
            this.ProcesssplitContainer.SplitterDistance = 660;
            this.ProcesssplitContainer.TabIndex = 0;
            // 
            // ProcessImagetableLayoutPanel
            // 
            this.ProcessImagetableLayoutPanel.ColumnCount = 2;
            this.ProcessImagetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ProcessImagetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ProcessImagetableLayoutPanel.Controls.Add(this.PIIDlabel, 0, 0);
            this.ProcessImagetableLayoutPanel.Controls.Add(this.PITickerlabel, 1, 0);
            this.ProcessImagetableLayoutPanel.Controls.Add(this.PAEdataGridView, 0, 1);
            this.ProcessImagetableLayoutPanel.Controls.Add(this.PAAdataGridView, 1, 1);
            this.ProcessImagetableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessImagetableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.ProcessImagetableLayoutPanel.Name = "ProcessImagetableLayoutPanel";
            this.ProcessImagetableLayoutPanel.RowCount = 2;
            this.ProcessImagetableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.ProcessImagetableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProcessImagetableLayoutPanel.Size = new System.Drawing.Size(1008, 485);
            this.ProcessImagetableLayoutPanel.TabIndex = 0;
            // 
            // PIIDlabel
            // 
            this.PIIDlabel.AutoSize = true;
            this.PIIDlabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PIIDlabel.Name = "PIIDlabel";
            this.PIIDlabel.TabIndex = 0;
            this.PIIDlabel.Text = "Process ID: ";
            this.PIIDlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PITickerlabel
            // 
            this.PITickerlabel.AutoSize = true;
            this.PITickerlabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PITickerlabel.Name = "PITickerlabel";
            this.PITickerlabel.TabIndex = 0;
            this.PITickerlabel.Text = "Ticker: ";
            this.PITickerlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProcessDatatableLayoutPanel
            // 
            this.ProcessDatatableLayoutPanel.ColumnCount = 1;
            this.ProcessDatatableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProcessDatatableLayoutPanel.Controls.Add(this.ProcessDatalabel, 0, 0);
            this.ProcessDatatableLayoutPanel.Controls.Add(this.ProcessDatadataGridView, 0, 1);
            this.ProcessDatatableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessDatatableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.ProcessDatatableLayoutPanel.Name = "ProcessDatatableLayoutPanel";
            this.ProcessDatatableLayoutPanel.RowCount = 2;
            this.ProcessDatatableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.ProcessDatatableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProcessDatatableLayoutPanel.Size = new System.Drawing.Size(1008, 485);
            this.ProcessDatatableLayoutPanel.TabIndex = 0;
            // 
            // ProcessDatalabel
            // 
            this.ProcessDatalabel.AutoSize = true;
            this.ProcessDatalabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessDatalabel.Name = "ProcessDatalabel";
            this.ProcessDatalabel.TabIndex = 0;
            this.ProcessDatalabel.Text = "Process Data";
            this.ProcessDatalabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EncoderPositiontableLayoutPanel
            // 
            this.EncoderPositiontableLayoutPanel.ColumnCount = 1;
            this.EncoderPositiontableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.EncoderPositiontableLayoutPanel.Controls.Add(this.EncoderPositionConfigpanel, 0, 0);
            this.EncoderPositiontableLayoutPanel.Controls.Add(this.EncPositiondataGridView, 0, 1);
            this.EncoderPositiontableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EncoderPositiontableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.EncoderPositiontableLayoutPanel.Name = "EncoderPositiontableLayoutPanel";
            this.EncoderPositiontableLayoutPanel.RowCount = 2;
            this.EncoderPositiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.EncoderPositiontableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.EncoderPositiontableLayoutPanel.Size = new System.Drawing.Size(1008, 485);
            this.EncoderPositiontableLayoutPanel.TabIndex = 0;
            // 
            // EncoderPositionConfigpanel
            // 
            this.EncoderPositionConfigpanel.Controls.Add(this.Snapshotbutton);
            this.EncoderPositionConfigpanel.Controls.Add(this.EncoderPosition_DevicecomboBox);
            this.EncoderPositionConfigpanel.Controls.Add(this.EncoderPosition_Devicelabel);
            this.EncoderPositionConfigpanel.Controls.Add(this.AxiscomboBox);
            this.EncoderPositionConfigpanel.Controls.Add(this.Axislabel);
            this.EncoderPositionConfigpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EncoderPositionConfigpanel.Name = "EncoderPositionConfigpanel";
            this.EncoderPositionConfigpanel.TabIndex = 0;
            // 
            // Axislabel
            // 
            this.Axislabel.AutoSize = true;
            this.Axislabel.Location = new System.Drawing.Point(6, 11);
            this.Axislabel.Name = "Axislabel";
            this.Axislabel.TabIndex = 0;
            this.Axislabel.Text = "Axis";
            // 
            // AxiscomboBox
            // 
            this.AxiscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AxiscomboBox.FormattingEnabled = true;
            this.AxiscomboBox.Location = new System.Drawing.Point(60, 8);
            this.AxiscomboBox.Name = "AxiscomboBox";
            this.AxiscomboBox.Size = new System.Drawing.Size(121, 21);
            this.AxiscomboBox.TabIndex = 1;
            this.AxiscomboBox.SelectedIndexChanged += new System.EventHandler(this.AxiscomboBox_SelectedIndexChanged);
            // 
            // EncoderPosition_Devicelabel
            // 
            this.EncoderPosition_Devicelabel.AutoSize = true;
            this.EncoderPosition_Devicelabel.Location = new System.Drawing.Point(200, 11);
            this.EncoderPosition_Devicelabel.Name = "EncoderPosition_Devicelabel";
            this.EncoderPosition_Devicelabel.TabIndex = 0;
            this.EncoderPosition_Devicelabel.Text = "Device";
            // 
            // EncoderPosition_DevicecomboBox
            // 
            this.EncoderPosition_DevicecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EncoderPosition_DevicecomboBox.FormattingEnabled = true;
            this.EncoderPosition_DevicecomboBox.Location = new System.Drawing.Point(254, 8);
            this.EncoderPosition_DevicecomboBox.Name = "EncoderPosition_DevicecomboBox";
            this.EncoderPosition_DevicecomboBox.Size = new System.Drawing.Size(121, 21);
            this.EncoderPosition_DevicecomboBox.TabIndex = 1;
            this.EncoderPosition_DevicecomboBox.SelectedIndexChanged += new System.EventHandler(this.DevicecomboBox_SelectedIndexChanged);
            // 
            // Snapshotbutton
            // 
            this.Snapshotbutton.Location = new System.Drawing.Point(400, 7);
            this.Snapshotbutton.Name = "Snapshotbutton";
            this.Snapshotbutton.Size = new System.Drawing.Size(90, 23);
            this.Snapshotbutton.TabIndex = 2;
            this.Snapshotbutton.Text = "Snapshot";
            this.Snapshotbutton.UseVisualStyleBackColor = true;
            this.Snapshotbutton.Click += new System.EventHandler(this.Snapshotbutton_Click);
            // 
            // EncoderInterfaceLayoutPanel
            // 
            this.EncoderInterfaceLayoutPanel.ColumnCount = 1;
            this.EncoderInterfaceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.EncoderInterfaceLayoutPanel.Controls.Add(this.EncoderInterfaceConfigpanel, 0, 0);
            this.EncoderInterfaceLayoutPanel.Controls.Add(this.EncInterfacedataGridView, 0, 1);
            this.EncoderInterfaceLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EncoderInterfaceLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.EncoderInterfaceLayoutPanel.Name = "EncoderInterfaceLayoutPanel";
            this.EncoderInterfaceLayoutPanel.RowCount = 2;
            this.EncoderInterfaceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.EncoderInterfaceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.EncoderInterfaceLayoutPanel.Size = new System.Drawing.Size(1008, 485);
            this.EncoderInterfaceLayoutPanel.TabIndex = 0;
            // 
            // EncoderInterfaceConfigpanel
            // 
            this.EncoderInterfaceConfigpanel.Controls.Add(this.EncoderInterface_DevicecomboBox);
            this.EncoderInterfaceConfigpanel.Controls.Add(this.EncoderInterface_Devicelabel);
            this.EncoderInterfaceConfigpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EncoderInterfaceConfigpanel.Name = "EncoderInterfaceConfigpanel";
            this.EncoderInterfaceConfigpanel.TabIndex = 0;
            // 
            // EncoderInterface_Devicelabel
            // 
            this.EncoderInterface_Devicelabel.AutoSize = true;
            this.EncoderInterface_Devicelabel.Location = new System.Drawing.Point(6, 11);
            this.EncoderInterface_Devicelabel.Name = "EncoderInterface_Devicelabel";
            this.EncoderInterface_Devicelabel.TabIndex = 0;
            this.EncoderInterface_Devicelabel.Text = "Device";
            // 
            // EncoderInterface_DevicecomboBox
            // 
            this.EncoderInterface_DevicecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EncoderInterface_DevicecomboBox.FormattingEnabled = true;
            this.EncoderInterface_DevicecomboBox.Location = new System.Drawing.Point(60, 8);
            this.EncoderInterface_DevicecomboBox.Name = "EncoderInterface_DevicecomboBox";
            this.EncoderInterface_DevicecomboBox.Size = new System.Drawing.Size(121, 21);
            this.EncoderInterface_DevicecomboBox.TabIndex = 1;
            this.EncoderInterface_DevicecomboBox.SelectedIndexChanged += new System.EventHandler(this.DevicecomboBox_SelectedIndexChanged);
            // 
            // FirmwareInfoLayoutPanel
            // 
            this.FirmwareInfoLayoutPanel.ColumnCount = 1;
            this.FirmwareInfoLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FirmwareInfoLayoutPanel.Controls.Add(this.FirmwareInfoConfigpanel, 0, 0);
            this.FirmwareInfoLayoutPanel.Controls.Add(this.FirmwareInfodataGridView, 0, 1);
            this.FirmwareInfoLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FirmwareInfoLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.FirmwareInfoLayoutPanel.Name = "FirmwareInfoLayoutPanel";
            this.FirmwareInfoLayoutPanel.RowCount = 2;
            this.FirmwareInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.FirmwareInfoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FirmwareInfoLayoutPanel.Size = new System.Drawing.Size(1008, 485);
            this.FirmwareInfoLayoutPanel.TabIndex = 0;
            // 
            // FirmwareInfoConfigpanel
            // 
            this.FirmwareInfoConfigpanel.Controls.Add(this.FirmwareInfo_DevicecomboBox);
            this.FirmwareInfoConfigpanel.Controls.Add(this.FirmwareInfo_Devicelabel);
            this.FirmwareInfoConfigpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FirmwareInfoConfigpanel.Name = "FirmwareInfoConfigpanel";
            this.FirmwareInfoConfigpanel.TabIndex = 0;
            // 
            // FirmwareInfo_Devicelabel
            // 
            this.FirmwareInfo_Devicelabel.AutoSize = true;
            this.FirmwareInfo_Devicelabel.Location = new System.Drawing.Point(6, 11);
            this.FirmwareInfo_Devicelabel.Name = "FirmwareInfo_Devicelabel";
            this.FirmwareInfo_Devicelabel.TabIndex = 0;
            this.FirmwareInfo_Devicelabel.Text = "Device";
            // 
            // FirmwareInfo_DevicecomboBox
            // 
            this.FirmwareInfo_DevicecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FirmwareInfo_DevicecomboBox.FormattingEnabled = true;
            this.FirmwareInfo_DevicecomboBox.Location = new System.Drawing.Point(60, 8);
            this.FirmwareInfo_DevicecomboBox.Name = "FirmwareInfo_DevicecomboBox";
            this.FirmwareInfo_DevicecomboBox.Size = new System.Drawing.Size(121, 21);
            this.FirmwareInfo_DevicecomboBox.TabIndex = 1;
            this.FirmwareInfo_DevicecomboBox.SelectedIndexChanged += new System.EventHandler(this.DevicecomboBox_SelectedIndexChanged);
            // 
            // PAEdataGridView
            // 
            this.PAEdataGridView.AllowUserToAddRows = false;
            this.PAEdataGridView.AllowUserToDeleteRows = false;
            this.PAEdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PAEdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PAEIdx,
            this.PAEName,
            this.PAEValue});
            this.PAEdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PAEdataGridView.Location = new System.Drawing.Point(3, 3);
            this.PAEdataGridView.Name = "PAEdataGridView";
            this.PAEdataGridView.ReadOnly = true;
            this.PAEdataGridView.RowHeadersVisible = false;
            this.PAEdataGridView.Size = new System.Drawing.Size(1008, 485);
            this.PAEdataGridView.TabIndex = 0;
            // 
            // PAEIdx
            // 
            this.PAEIdx.HeaderText = "Idx";
            this.PAEIdx.Name = "PAEIdx";
            this.PAEIdx.ReadOnly = true;
            this.PAEIdx.Width = 40;
            // 
            // PAEName
            // 
            this.PAEName.HeaderText = "Name";
            this.PAEName.Name = "PAEName";
            this.PAEName.ReadOnly = true;
            this.PAEName.Width = 200;
            // 
            // PAEValue
            // 
            this.PAEValue.HeaderText = "Value";
            this.PAEValue.Name = "PAEValue";
            this.PAEValue.ReadOnly = true;
            this.PAEValue.Width = 100;
            // 
            // PAAdataGridView
            // 
            this.PAAdataGridView.AllowUserToAddRows = false;
            this.PAAdataGridView.AllowUserToDeleteRows = false;
            this.PAAdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PAAdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PAAIdx,
            this.PAAName,
            this.PAAValue});
            this.PAAdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PAAdataGridView.Location = new System.Drawing.Point(3, 3);
            this.PAAdataGridView.Name = "PAAdataGridView";
            this.PAAdataGridView.ReadOnly = true;
            this.PAAdataGridView.RowHeadersVisible = false;
            this.PAAdataGridView.Size = new System.Drawing.Size(1008, 485);
            this.PAAdataGridView.TabIndex = 0;
            // 
            // PAAIdx
            // 
            this.PAAIdx.HeaderText = "Idx";
            this.PAAIdx.Name = "PAAIdx";
            this.PAAIdx.ReadOnly = true;
            this.PAAIdx.Width = 40;
            // 
            // PAAName
            // 
            this.PAAName.HeaderText = "Name";
            this.PAAName.Name = "PAAName";
            this.PAAName.ReadOnly = true;
            this.PAAName.Width = 200;
            // 
            // PAAValue
            // 
            this.PAAValue.HeaderText = "Value";
            this.PAAValue.Name = "PAAValue";
            this.PAAValue.ReadOnly = true;
            this.PAAValue.Width = 100;
            // 
            // ProcessDatadataGridView
            // 
            this.ProcessDatadataGridView.AllowUserToAddRows = false;
            this.ProcessDatadataGridView.AllowUserToDeleteRows = false;
            this.ProcessDatadataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProcessDatadataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13});
            this.ProcessDatadataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessDatadataGridView.Location = new System.Drawing.Point(3, 3);
            this.ProcessDatadataGridView.Name = "ProcessDatadataGridView";
            this.ProcessDatadataGridView.ReadOnly = true;
            this.ProcessDatadataGridView.RowHeadersVisible = false;
            this.ProcessDatadataGridView.Size = new System.Drawing.Size(1008, 485);
            this.ProcessDatadataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Idx";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 40;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Name";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 200;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Value";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 100;
            // 
            // SystemInfodataGridView
            // 
            this.SystemInfodataGridView.AllowUserToAddRows = false;
            this.SystemInfodataGridView.AllowUserToDeleteRows = false;
            this.SystemInfodataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SystemInfodataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SIDescriptiondataGridViewTextBoxColumn,
            this.SIValuedataGridViewTextBoxColumn});
            this.SystemInfodataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemInfodataGridView.Location = new System.Drawing.Point(3, 3);
            this.SystemInfodataGridView.Name = "SystemInfodataGridView";
            this.SystemInfodataGridView.ReadOnly = true;
            this.SystemInfodataGridView.RowHeadersVisible = false;
            this.SystemInfodataGridView.Size = new System.Drawing.Size(1008, 485);
            this.SystemInfodataGridView.TabIndex = 0;
            // 
            // SIDescriptiondataGridViewTextBoxColumn
            // 
            this.SIDescriptiondataGridViewTextBoxColumn.HeaderText = "Description";
            this.SIDescriptiondataGridViewTextBoxColumn.Name = "SIDescriptiondataGridViewTextBoxColumn";
            this.SIDescriptiondataGridViewTextBoxColumn.ReadOnly = true;
            this.SIDescriptiondataGridViewTextBoxColumn.Width = 250;
            // 
            // SIValuedataGridViewTextBoxColumn
            // 
            this.SIValuedataGridViewTextBoxColumn.HeaderText = "Value";
            this.SIValuedataGridViewTextBoxColumn.Name = "SIValuedataGridViewTextBoxColumn";
            this.SIValuedataGridViewTextBoxColumn.ReadOnly = true;
            this.SIValuedataGridViewTextBoxColumn.Width = 200;
            // 
            // EncPositiondataGridView
            // 
            this.EncPositiondataGridView.AllowUserToAddRows = false;
            this.EncPositiondataGridView.AllowUserToDeleteRows = false;
            this.EncPositiondataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EncPositiondataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.Snapshot,
            this.Distance});
            this.EncPositiondataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EncPositiondataGridView.Location = new System.Drawing.Point(3, 3);
            this.EncPositiondataGridView.Name = "EncPositiondataGridView";
            this.EncPositiondataGridView.ReadOnly = true;
            this.EncPositiondataGridView.RowHeadersVisible = false;
            this.EncPositiondataGridView.Size = new System.Drawing.Size(1008, 485);
            this.EncPositiondataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Description";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Value";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // Snapshot
            // 
            this.Snapshot.HeaderText = "Snapshot";
            this.Snapshot.Name = "Snapshot";
            this.Snapshot.ReadOnly = true;
            this.Snapshot.Width = 120;
            // 
            // Distance
            // 
            this.Distance.HeaderText = "Distance";
            this.Distance.Name = "Distance";
            this.Distance.ReadOnly = true;
            this.Distance.Width = 120;
            // 
            // EncInterfacedataGridView
            // 
            this.EncInterfacedataGridView.AllowUserToAddRows = false;
            this.EncInterfacedataGridView.AllowUserToDeleteRows = false;
            this.EncInterfacedataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EncInterfacedataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.EncInterfacedataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EncInterfacedataGridView.Location = new System.Drawing.Point(3, 3);
            this.EncInterfacedataGridView.Name = "EncInterfacedataGridView";
            this.EncInterfacedataGridView.ReadOnly = true;
            this.EncInterfacedataGridView.RowHeadersVisible = false;
            this.EncInterfacedataGridView.Size = new System.Drawing.Size(1008, 485);
            this.EncInterfacedataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Value";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // MIRENOInfodataGridView
            // 
            this.MIRENOInfodataGridView.AllowUserToAddRows = false;
            this.MIRENOInfodataGridView.AllowUserToDeleteRows = false;
            this.MIRENOInfodataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MIRENOInfodataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.MIRENOInfodataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MIRENOInfodataGridView.Location = new System.Drawing.Point(3, 3);
            this.MIRENOInfodataGridView.Name = "MIRENOInfodataGridView";
            this.MIRENOInfodataGridView.ReadOnly = true;
            this.MIRENOInfodataGridView.RowHeadersVisible = false;
            this.MIRENOInfodataGridView.Size = new System.Drawing.Size(1008, 485);
            this.MIRENOInfodataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Description";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 250;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Value";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 200;
            // 
            // FunctionBlockdataGridView
            // 
            this.FunctionBlockdataGridView.AllowUserToAddRows = false;
            this.FunctionBlockdataGridView.AllowUserToDeleteRows = false;
            this.FunctionBlockdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FunctionBlockdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FP_BlkIDColumn,
            this.FP_SymbolAddressColumn,
            this.FP_ValueColumn,
            this.FP_DescriptionColumn});
            this.FunctionBlockdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FunctionBlockdataGridView.Location = new System.Drawing.Point(3, 3);
            this.FunctionBlockdataGridView.Name = "FunctionBlockdataGridView";
            this.FunctionBlockdataGridView.ReadOnly = true;
            this.FunctionBlockdataGridView.RowHeadersVisible = false;
            this.FunctionBlockdataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FunctionBlockdataGridView.Size = new System.Drawing.Size(1008, 485);
            this.FunctionBlockdataGridView.TabIndex = 0;
            this.FunctionBlockdataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.FunctionBlockdataGridView_CellMouseDoubleClick);
            this.FunctionBlockdataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FunctionBlockdataGridView_KeyDown);
            // 
            // FP_BlkIDColumn
            // 
            this.FP_BlkIDColumn.HeaderText = "Block ID";
            this.FP_BlkIDColumn.Name = "FP_BlkIDColumn";
            this.FP_BlkIDColumn.ReadOnly = true;
            this.FP_BlkIDColumn.Width = 80;
            // 
            // FP_SymbolAddressColumn
            // 
            this.FP_SymbolAddressColumn.HeaderText = "Symbol Address";
            this.FP_SymbolAddressColumn.Name = "FP_SymbolAddressColumn";
            this.FP_SymbolAddressColumn.ReadOnly = true;
            this.FP_SymbolAddressColumn.Width = 150;
            // 
            // FP_ValueColumn
            // 
            this.FP_ValueColumn.HeaderText = "Value";
            this.FP_ValueColumn.Name = "FP_ValueColumn";
            this.FP_ValueColumn.ReadOnly = true;
            this.FP_ValueColumn.Width = 80;
            // 
            // FP_DescriptionColumn
            // 
            this.FP_DescriptionColumn.HeaderText = "Description";
            this.FP_DescriptionColumn.Name = "FP_DescriptionColumn";
            this.FP_DescriptionColumn.ReadOnly = true;
            this.FP_DescriptionColumn.Width = 300;
            // 
            // AlarmMutingdataGridView
            // 
            this.AlarmMutingdataGridView.AllowUserToAddRows = false;
            this.AlarmMutingdataGridView.AllowUserToDeleteRows = false;
            this.AlarmMutingdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AlarmMutingdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.Active,
            this.dataGridViewTextBoxColumn10,
            this.Alarm});
            this.AlarmMutingdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlarmMutingdataGridView.Location = new System.Drawing.Point(3, 3);
            this.AlarmMutingdataGridView.Name = "AlarmMutingdataGridView";
            this.AlarmMutingdataGridView.ReadOnly = true;
            this.AlarmMutingdataGridView.RowHeadersVisible = false;
            this.AlarmMutingdataGridView.Size = new System.Drawing.Size(1008, 485);
            this.AlarmMutingdataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Description";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 150;
            // 
            // Active
            // 
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.ReadOnly = true;
            this.Active.Width = 100;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Reset Counter";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 100;
            // 
            // Alarm
            // 
            this.Alarm.HeaderText = "Alarm";
            this.Alarm.Name = "Alarm";
            this.Alarm.ReadOnly = true;
            this.Alarm.Width = 100;
            // 
            // PrfSmfdataGridView
            // 
            this.PrfSmfdataGridView.AllowUserToAddRows = false;
            this.PrfSmfdataGridView.AllowUserToDeleteRows = false;
            this.PrfSmfdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PrfSmfdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15});
            this.PrfSmfdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrfSmfdataGridView.Location = new System.Drawing.Point(3, 3);
            this.PrfSmfdataGridView.Name = "PrfSmfdataGridView";
            this.PrfSmfdataGridView.ReadOnly = true;
            this.PrfSmfdataGridView.RowHeadersVisible = false;
            this.PrfSmfdataGridView.Size = new System.Drawing.Size(1008, 485);
            this.PrfSmfdataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Description";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 250;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "Value";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 200;
            // 
            // FirmwareInfodataGridView
            // 
            this.FirmwareInfodataGridView.AllowUserToAddRows = false;
            this.FirmwareInfodataGridView.AllowUserToDeleteRows = false;
            this.FirmwareInfodataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FirmwareInfodataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17});
            this.FirmwareInfodataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FirmwareInfodataGridView.Location = new System.Drawing.Point(3, 3);
            this.FirmwareInfodataGridView.Name = "FirmwareInfodataGridView";
            this.FirmwareInfodataGridView.ReadOnly = true;
            this.FirmwareInfodataGridView.RowHeadersVisible = false;
            this.FirmwareInfodataGridView.Size = new System.Drawing.Size(1008, 485);
            this.FirmwareInfodataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "Description";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 250;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "Value";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 200;
            // 
            // LogBookdataGridView
            // 
            this.LogBookdataGridView.AllowUserToAddRows = false;
            this.LogBookdataGridView.AllowUserToDeleteRows = false;
            this.LogBookdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LogBookdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19});
            this.LogBookdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogBookdataGridView.Location = new System.Drawing.Point(3, 3);
            this.LogBookdataGridView.Name = "LogBookdataGridView";
            this.LogBookdataGridView.ReadOnly = true;
            this.LogBookdataGridView.RowHeadersVisible = false;
            this.LogBookdataGridView.Size = new System.Drawing.Size(1008, 485);
            this.LogBookdataGridView.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "Description";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 250;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "Value";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Width = 200;
            // 
            // FBusdataGridView
            // 
            this.FBusdataGridView.AllowUserToAddRows = false;
            this.FBusdataGridView.AllowUserToDeleteRows = false;
            this.FBusdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FBusdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddressdataGridViewTextBoxColumn,
            this.FSoEStatusdataGridViewTextBoxColumn,
            this.FSoEAdrdataGridViewTextBoxColumn,
            this.MasterColumn,
            this.SlaveColumn});
            this.FBusdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FBusdataGridView.Location = new System.Drawing.Point(3, 3);
            this.FBusdataGridView.Name = "FBusdataGridView";
            this.FBusdataGridView.ReadOnly = true;
            this.FBusdataGridView.RowHeadersVisible = false;
            this.FBusdataGridView.Size = new System.Drawing.Size(1008, 485);
            this.FBusdataGridView.TabIndex = 0;
            // 
            // AddressdataGridViewTextBoxColumn
            // 
            this.AddressdataGridViewTextBoxColumn.HeaderText = "Slot";
            this.AddressdataGridViewTextBoxColumn.Name = "AddressdataGridViewTextBoxColumn";
            this.AddressdataGridViewTextBoxColumn.ReadOnly = true;
            this.AddressdataGridViewTextBoxColumn.Width = 60;
            // 
            // FSoEStatusdataGridViewTextBoxColumn
            // 
            this.FSoEStatusdataGridViewTextBoxColumn.HeaderText = "FSoE Status";
            this.FSoEStatusdataGridViewTextBoxColumn.Name = "FSoEStatusdataGridViewTextBoxColumn";
            this.FSoEStatusdataGridViewTextBoxColumn.ReadOnly = true;
            this.FSoEStatusdataGridViewTextBoxColumn.Width = 120;
            // 
            // FSoEAdrdataGridViewTextBoxColumn
            // 
            this.FSoEAdrdataGridViewTextBoxColumn.HeaderText = "FSoE Address";
            this.FSoEAdrdataGridViewTextBoxColumn.Name = "FSoEAdrdataGridViewTextBoxColumn";
            this.FSoEAdrdataGridViewTextBoxColumn.ReadOnly = true;
            this.FSoEAdrdataGridViewTextBoxColumn.Width = 120;
            // 
            // MasterColumn
            // 
            this.MasterColumn.HeaderText = "Master";
            this.MasterColumn.Name = "MasterColumn";
            this.MasterColumn.ReadOnly = true;
            this.MasterColumn.Width = 150;
            // 
            // SlaveColumn
            // 
            this.SlaveColumn.HeaderText = "Slave";
            this.SlaveColumn.Name = "SlaveColumn";
            this.SlaveColumn.ReadOnly = true;
            this.SlaveColumn.Width = 150;
            // 
            // Statustimer
            // 
            this.Statustimer.Enabled = true;
            this.Statustimer.Interval = 200;
            this.Statustimer.Tick += new System.EventHandler(this.Statustimer_Tick);
            // 
            // DiagnosisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DiagtabControl);
            this.Name = "DiagnosisControl";
            this.Size = new System.Drawing.Size(1022, 517);
            this.Load += new System.EventHandler(this.DiagnosisControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PAEdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PAAdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessDatadataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfodataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EncPositiondataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EncInterfacedataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MIRENOInfodataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FunctionBlockdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmMutingdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrfSmfdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirmwareInfodataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogBookdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FBusdataGridView)).EndInit();
            this.FirmwareInfoConfigpanel.ResumeLayout(false);
            this.FirmwareInfoConfigpanel.PerformLayout();
            this.FirmwareInfoLayoutPanel.ResumeLayout(false);
            this.EncoderInterfaceConfigpanel.ResumeLayout(false);
            this.EncoderInterfaceConfigpanel.PerformLayout();
            this.EncoderInterfaceLayoutPanel.ResumeLayout(false);
            this.EncoderPositionConfigpanel.ResumeLayout(false);
            this.EncoderPositionConfigpanel.PerformLayout();
            this.EncoderPositiontableLayoutPanel.ResumeLayout(false);
            this.ProcessDatatableLayoutPanel.ResumeLayout(false);
            this.ProcessDatatableLayoutPanel.PerformLayout();
            this.ProcessImagetableLayoutPanel.ResumeLayout(false);
            this.ProcessImagetableLayoutPanel.PerformLayout();
            this.ProcesssplitContainer.Panel1.ResumeLayout(false);
            this.ProcesssplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProcesssplitContainer)).EndInit();
            this.ProcesssplitContainer.ResumeLayout(false);
            this.ProcessImgtabPage.ResumeLayout(false);
            this.SystemInfotabPage.ResumeLayout(false);
            this.EncoderPositiontabPage.ResumeLayout(false);
            this.EncoderInterfacetabPage.ResumeLayout(false);
            this.MIRENOInfotabPage.ResumeLayout(false);
            this.AlarmMutingtabPage.ResumeLayout(false);
            this.PRFSMFtabPage.ResumeLayout(false);
            this.FirmwareInfotabPage.ResumeLayout(false);
            this.FunctionBlocktabPage.ResumeLayout(false);
            this.LogBooktabPage.ResumeLayout(false);
            this.FBustabPage.ResumeLayout(false);
            this.DiagtabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
