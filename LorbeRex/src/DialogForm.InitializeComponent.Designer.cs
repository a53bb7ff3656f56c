namespace LorbeRex
{
    using ConnectionClassLibrary;
    using LibSMXReport;
    using SimplePackage;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class DialogForm : Form
    {

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            IconsimageList = new ImageList(components);
            BigIconsimageList = new ImageList(components);
            FlagsImageList = new ImageList(components);
            GridcontextMenuStrip = new ContextMenuStrip(components);
            UndoselectedtoolStripMenuItemContext = new ToolStripMenuItem();
            undoGlobalToolStripMenuItemContext = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            changeValueToolStripMenuItemContext = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            resetToOriginalSelectedToolStripMenuItemContext = new ToolStripMenuItem();
            resetToOriginalGlobalToolStripMenuItemContext = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            SelectAlltoolStripMenuItemContext = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            activateSelectedToolStripMenuItemContext = new ToolStripMenuItem();
            activateAllToolStripMenuItemContext = new ToolStripMenuItem();
            activateGlobalToolStripMenuItemContext = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            deactivateSelectedToolStripMenuItemContext = new ToolStripMenuItem();
            deactivateAllToolStripMenuItemContext = new ToolStripMenuItem();
            deactivateGlobalToolStripMenuItemContext = new ToolStripMenuItem();
            TabimageList = new ImageList(components);
            MaintoolStrip = new ToolStrip();
            ConnecttoolStripButton = new ToolStripButton();
            DisconnecttoolStripButton = new ToolStripButton();
            RuntoolStripButton = new ToolStripButton();
            StoptoolStripButton = new ToolStripButton();
            SettingtoolStripButton = new ToolStripButton();
            toolStripSeparator8 = new ToolStripSeparator();
            DiagnosistoolStripButton = new ToolStripButton();
            ScopetoolStripButton = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            LockValuestoolStripButton = new ToolStripButton();
            SendConfigtoolStripButton = new ToolStripButton();
            SendPRFtoolStripButton = new ToolStripButton();
            SendPDFtoolStripButton = new ToolStripButton();
            SendSMFtoolStripButton = new ToolStripButton();
            ValidateAndSavetoolStripButton = new ToolStripButton();
            GenerateMIRENOReporttoolStripButton = new ToolStripButton();
            LockConfigurationtoolStripButton = new ToolStripButton();
            GenerateReporttoolStripButton = new ToolStripButton();
            SendSerialtoolStripButton = new ToolStripButton();
            MainmenuStrip = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            openToolStripMenuItem = new ToolStripMenuItem();
            saveToolStripMenuItem = new ToolStripMenuItem();
            saveAsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            exitToolStripMenuItem = new ToolStripMenuItem();
            editToolStripMenuItem = new ToolStripMenuItem();
            undoSelectedToolStripMenuItem = new ToolStripMenuItem();
            undoGlobalToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem8 = new ToolStripSeparator();
            changeValueToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            resetToOriginalSelectedToolStripMenuItem = new ToolStripMenuItem();
            resetToOriginalGlobalToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            selectAllToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem11 = new ToolStripSeparator();
            activateSelectedToolStripMenuItem = new ToolStripMenuItem();
            activateAllToolStripMenuItem = new ToolStripMenuItem();
            activateGlobalToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem10 = new ToolStripSeparator();
            deactivateSelectedToolStripMenuItem = new ToolStripMenuItem();
            deactivateAllToolStripMenuItem = new ToolStripMenuItem();
            deactivateGlobalToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem9 = new ToolStripSeparator();
            lockValuesToolStripMenuItem = new ToolStripMenuItem();
            unlockValuesToolStripMenuItem = new ToolStripMenuItem();
            viewToolStripMenuItem = new ToolStripMenuItem();
            languagesToolStripMenuItem = new ToolStripMenuItem();
            deutschToolStripMenuItem = new ToolStripMenuItem();
            englishToolStripMenuItem = new ToolStripMenuItem();
            versionToolStripMenuItem = new ToolStripMenuItem();
            alwaysOnTopToolStripMenuItem = new ToolStripMenuItem();
            ConnectionToolStripMenuItem = new ToolStripMenuItem();
            SettingToolStripMenuItem = new ToolStripMenuItem();
            connectToolStripMenuItem = new ToolStripMenuItem();
            disconnectToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            runToolStripMenuItem = new ToolStripMenuItem();
            stopToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem6 = new ToolStripSeparator();
            sendConfigToolStripMenuItem = new ToolStripMenuItem();
            sendSerialToolStripMenuItem = new ToolStripMenuItem();
            sendPRFTableToolStripMenuItem = new ToolStripMenuItem();
            sendPDFTableToolStripMenuItem = new ToolStripMenuItem();
            sendSMFMartixToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            diagnosisToolStripMenuItem = new ToolStripMenuItem();
            scopeToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripSeparator();
            sendToolStripMenuItem = new ToolStripMenuItem();
            UL_configurationToolStripMenuItem = new ToolStripMenuItem();
            UL_programToolStripMenuItem = new ToolStripMenuItem();
            UL_pRFTableToolStripMenuItem = new ToolStripMenuItem();
            UL_pDFTableToolStripMenuItem = new ToolStripMenuItem();
            UL_sMFMatrixToolStripMenuItem = new ToolStripMenuItem();
            readToolStripMenuItem = new ToolStripMenuItem();
            DL_configurationToolStripMenuItem = new ToolStripMenuItem();
            DL_programToolStripMenuItem = new ToolStripMenuItem();
            DL_pRFTableToolStripMenuItem = new ToolStripMenuItem();
            DL_pDFTableToolStripMenuItem = new ToolStripMenuItem();
            DL_sMFMatrixToolStripMenuItem = new ToolStripMenuItem();
            prfSmfCRCToolStripMenuItem = new ToolStripMenuItem();
            fRamDiagToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem7 = new ToolStripSeparator();
            recoverFromDeviceToolStripMenuItem = new ToolStripMenuItem();
            validationToolStripMenuItem = new ToolStripMenuItem();
            generateExportToolStripMenuItem = new ToolStripMenuItem();
            validateAndSaveToolStripMenuItem = new ToolStripMenuItem();
            generateMIRENOReportToolStripMenuItem = new ToolStripMenuItem();
            lockConfigToolStripMenuItem = new ToolStripMenuItem();
            generateReportToolStripMenuItem = new ToolStripMenuItem();
            debugToolStripMenuItem = new ToolStripMenuItem();
            deviceMonitorToolStripMenuItem = new ToolStripMenuItem();
            showingCaseToolStripMenuItem = new ToolStripMenuItem();
            deviceToolStripMenuItem1 = new ToolStripMenuItem();
            exportToolStripMenuItem1 = new ToolStripMenuItem();
            mireNoToolStripMenuItem1 = new ToolStripMenuItem();
            uploadCurrentConfigurationToolStripMenuItem = new ToolStripMenuItem();
            pRFSMFEditorToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem12 = new ToolStripSeparator();
            firmwareToolStripMenuItem = new ToolStripMenuItem();
            readFileToolStripMenuItem = new ToolStripMenuItem();
            sendFileToolStripMenuItem = new ToolStripMenuItem();
            sendWithCRCToolStripMenuItem = new ToolStripMenuItem();
            showCRCToolStripMenuItem = new ToolStripMenuItem();
            edtorToolStripMenuItem = new ToolStripMenuItem();
            reportToolStripMenuItem = new ToolStripMenuItem();
            deviceToolStripMenuItem = new ToolStripMenuItem();
            exportToolStripMenuItem = new ToolStripMenuItem();
            mireNoToolStripMenuItem = new ToolStripMenuItem();
            completeToolStripMenuItem = new ToolStripMenuItem();
            resetCachePasswordToolStripMenuItem = new ToolStripMenuItem();
            oKToolStripMenuItem = new ToolStripMenuItem();
            denyToolStripMenuItem = new ToolStripMenuItem();
            allowToolStripMenuItem = new ToolStripMenuItem();
            saveToolStripMenuItem1 = new ToolStripMenuItem();
            configurationToolStripMenuItem = new ToolStripMenuItem();
            programToolStripMenuItem = new ToolStripMenuItem();
            cachePRFToolStripMenuItem = new ToolStripMenuItem();
            prfToolStripMenuItem = new ToolStripMenuItem();
            sMFToolStripMenuItem = new ToolStripMenuItem();
            offsetTableToolStripMenuItem = new ToolStripMenuItem();
            readCompactToolStripMenuItem = new ToolStripMenuItem();
            writeCompactToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem13 = new ToolStripSeparator();
            readModularToolStripMenuItem = new ToolStripMenuItem();
            sendModularToolStripMenuItem = new ToolStripMenuItem();
            readTestModularToolStripMenuItem = new ToolStripMenuItem();
            sendPMTCRCModularToolStripMenuItem = new ToolStripMenuItem();
            emptyToolStripMenuItem = new ToolStripMenuItem();
            binaryToolStripMenuItem = new ToolStripMenuItem();
            readToolStripMenuItem1 = new ToolStripMenuItem();
            sendOriginalConfigToolStripMenuItem = new ToolStripMenuItem();
            modularToolStripMenuItem = new ToolStripMenuItem();
            compactToolStripMenuItem = new ToolStripMenuItem();
            readFRAMToolStripMenuItem = new ToolStripMenuItem();
            Statustimer = new Timer(components);
            DeviceProgressBar = new ToolStripProgressBar();
            ConnectiontoolStripStatusLabel = new ToolStripStatusLabel();
            TransmittoolStripStatusLabel = new ToolStripStatusLabel();
            StatustoolStripStatusLabel = new ToolStripStatusLabel();
            MediatoolStripStatusLabel = new ToolStripStatusLabel();
            MainstatusStrip = new StatusStrip();
            DUStatustoolStripStatusLabel = new ToolStripStatusLabel();
            DescStripStatusLabel = new ToolStripStatusLabel();
            DLocktoolStripStatusLabel = new ToolStripStatusLabel();
            LogopictureBox = new PictureBox();
            MaintabControl = new FixedTabControl();
            ControltabPage = new TabPage();
            MIRENOSettingsgroupBox = new GroupBox();
            PMTCPcheckBox = new CheckBox();
            MIRENOSendConfigurationcheckBox = new CheckBox();
            MIRENOSendPRFcheckBox = new CheckBox();
            MIRENOGenerateMIRENOReportcomboBox = new ComboBox();
            MIRENOSendPDFcheckBox = new CheckBox();
            MIRENOSendSMFcheckBox = new CheckBox();
            MIRENOGenerateCompleteReportcheckBox = new CheckBox();
            MIRENOLockConfigurationcheckBox = new CheckBox();
            MIRENOGenerateMIRENOReportcheckBox = new CheckBox();
            MIRENOSaveProjectcheckBox = new CheckBox();
            MIRENO_ExportReportOpen = new Button();
            Statuspanel = new Panel();
            StatuspictureBox = new PictureBox();
            ErrorpictureBox = new PictureBox();
            MIRENO_ValidationReportOpen = new Button();
            PMTpanel = new Panel();
            P_CompleteReportOpen = new Button();
            P_ValidationReportOpen = new Button();
            P_SavecheckBox = new CheckBox();
            P_MIRENOReportOpen = new Button();
            P_ReportTypecomboBox = new ComboBox();
            P_MIRENOReportTypecomboBox = new ComboBox();
            P_GenerateReportcheckBox = new CheckBox();
            P_GenerateCompleteReportcheckBox = new CheckBox();
            P_GenerateMIRENOReportcheckBox = new CheckBox();
            P_LockcheckBox = new CheckBox();
            P_SendSMFcheckBox = new CheckBox();
            P_SendPDFcheckBox = new CheckBox();
            P_SendPRFcheckBox = new CheckBox();
            P_ConfigcheckBox = new CheckBox();
            Exportpanel = new Panel();
            E_ValidationReportOpen = new Button();
            E_ExportReportOpen = new Button();
            E_ReportTypecomboBox = new ComboBox();
            E_ExportReportTypecomboBox = new ComboBox();
            E_GenerateReportcheckBox = new CheckBox();
            E_GenerateExportReportcheckBox = new CheckBox();
            E_ValidateSavecheckBox = new CheckBox();
            E_SendSMFcheckBox = new CheckBox();
            E_SendPDFcheckBox = new CheckBox();
            E_SendPRFcheckBox = new CheckBox();
            E_GenerateExportcheckBox = new CheckBox();
            Applybutton = new Button();
            DevicePanel = new Panel();
            D_ValidationReportOpen = new Button();
            D_ReportTypecomboBox = new ComboBox();
            D_LockcheckBox = new CheckBox();
            D_GotoRUNcheckBox = new CheckBox();
            D_GenerateReportcheckBox = new CheckBox();
            D_SendSMFcheckBox = new CheckBox();
            D_SendPDFcheckBox = new CheckBox();
            D_SendPRFcheckBox = new CheckBox();
            D_ConfigcheckBox = new CheckBox();
            LogtextBox = new TextBox();
            AgreementcheckBox = new CheckBox();
            ProjecttabPage = new TabPage();
            ContactDetailsgroupBox = new GroupBox();
            InstallationtextBox = new TextBox();
            InstallationLabel = new Label();
            FaxcheckBox4 = new CheckBox();
            Customerlabel = new Label();
            FaxcheckBox3 = new CheckBox();
            Versionlabel = new Label();
            FaxcheckBox2 = new CheckBox();
            Phonelabel1 = new Label();
            FaxcheckBox1 = new CheckBox();
            VersiontextBox = new TextBox();
            InstallercheckBox = new CheckBox();
            Phonelabel2 = new Label();
            AKZcheckBox = new CheckBox();
            AKZlabel = new Label();
            SuppliercheckBox = new CheckBox();
            Phonelabel3 = new Label();
            PhonecheckBox4 = new CheckBox();
            PhonetextBox1 = new TextBox();
            PhonecheckBox3 = new CheckBox();
            Phonelabel4 = new Label();
            PhonecheckBox2 = new CheckBox();
            Faxlabel1 = new Label();
            PhonecheckBox1 = new CheckBox();
            PhonetextBox2 = new TextBox();
            CustomercheckBox = new CheckBox();
            AKZtextBox = new TextBox();
            VersioncheckBox = new CheckBox();
            PhonetextBox3 = new TextBox();
            InstallationcheckBox = new CheckBox();
            Faxlabel2 = new Label();
            InstallertextBox = new TextBox();
            PhonetextBox4 = new TextBox();
            SuppliertextBox = new TextBox();
            FaxtextBox1 = new TextBox();
            Installerlabel = new Label();
            Faxlabel3 = new Label();
            CustomertextBox = new TextBox();
            FaxtextBox2 = new TextBox();
            Supplierlabel = new Label();
            Faxlabel4 = new Label();
            FaxtextBox4 = new TextBox();
            FaxtextBox3 = new TextBox();
            DescriptionsgroupBox = new GroupBox();
            EndCustomertextBox = new TextBox();
            EndCustomerlabel = new Label();
            FunctionalcharacteristictextBox = new TextBox();
            HardwarecheckBox = new CheckBox();
            Labellinglabel = new Label();
            Desclabel = new Label();
            HardwaretextBox = new TextBox();
            Datelabel = new Label();
            Configurationlabel = new Label();
            DesctextBox = new TextBox();
            Hardwarelabel = new Label();
            Functionalcharacteristicslabel = new Label();
            DesccheckBox = new CheckBox();
            DatetextBox = new TextBox();
            ConfigurationtextBox = new TextBox();
            FunctionalcharacteristiccheckBox = new CheckBox();
            InstallercheckBox_Des = new CheckBox();
            Locationlabel = new Label();
            LabellingtextBox = new TextBox();
            Installerlabel_Des = new Label();
            LocationtextBox = new TextBox();
            LocationcheckBox = new CheckBox();
            InstallertextBox_Des = new TextBox();
            DatecheckBox = new CheckBox();
            EndCustomercheckBox = new CheckBox();
            ConfigurationcheckBox = new CheckBox();
            LabellingcheckBox = new CheckBox();
            ParameterstabPage = new TabPage();
            MainsplitContainer = new SplitContainer();
            ParameterCounterlabel = new Label();
            ElementstreeView = new TreeView();
            ParametersdataGridView = new DataGridView();
            ActiveColumn = new DataGridViewCheckBoxColumn();
            NameColumn = new DataGridViewTextBoxColumn();
            RengeFagColumn = new DataGridViewCheckBoxColumn();
            ValColumn = new DataGridViewTextBoxColumn();
            MinColumn = new DataGridViewTextBoxColumn();
            MaxColumn = new DataGridViewTextBoxColumn();
            UnitColumn = new DataGridViewTextBoxColumn();
            DescriptionColumn = new DataGridViewTextBoxColumn();
            Configurationpanel = new Panel();
            LockpictureBox = new PictureBox();
            Titlelabel = new Label();
            ElementSymbolpictureBox = new PictureBox();
            CycleTimelabel = new Label();
            DiagtabPage = new TabPage();
            ScopetabPage = new TabPage();
            PrfSmftabPage = new TabPage();
            ApplyGUItoSMFPRFbutton = new Button();
            Exportbutton = new Button();
            Importbutton = new Button();
            Devicebutton = new Button();
            Originalbutton = new Button();
            YCountlabel = new Label();
            XCountlabel = new Label();
            SMFdataGridView = new DataGridView();
            PRFYdataGridView = new DataGridView();
            PRFXlabel = new Label();
            PRFXdataGridView = new DataGridView();
            PRFYlabel = new Label();
            GridcontextMenuStrip.SuspendLayout();
            MaintoolStrip.SuspendLayout();
            MainmenuStrip.SuspendLayout();
            MainstatusStrip.SuspendLayout();
            ((ISupportInitialize)(LogopictureBox)).BeginInit();
            MaintabControl.SuspendLayout();
            ControltabPage.SuspendLayout();
            MIRENOSettingsgroupBox.SuspendLayout();
            Statuspanel.SuspendLayout();
            ((ISupportInitialize)(StatuspictureBox)).BeginInit();
            ((ISupportInitialize)(ErrorpictureBox)).BeginInit();
            PMTpanel.SuspendLayout();
            Exportpanel.SuspendLayout();
            DevicePanel.SuspendLayout();
            ProjecttabPage.SuspendLayout();
            ContactDetailsgroupBox.SuspendLayout();
            DescriptionsgroupBox.SuspendLayout();
            ParameterstabPage.SuspendLayout();
            MainsplitContainer.Panel1.SuspendLayout();
            MainsplitContainer.Panel2.SuspendLayout();
            MainsplitContainer.SuspendLayout();
            ((ISupportInitialize)(ParametersdataGridView)).BeginInit();
            Configurationpanel.SuspendLayout();
            ((ISupportInitialize)(LockpictureBox)).BeginInit();
            ((ISupportInitialize)(ElementSymbolpictureBox)).BeginInit();
            PrfSmftabPage.SuspendLayout();
            ((ISupportInitialize)(SMFdataGridView)).BeginInit();
            ((ISupportInitialize)(PRFYdataGridView)).BeginInit();
            ((ISupportInitialize)(PRFXdataGridView)).BeginInit();
            SuspendLayout();
            // 
            // IconsimageList
            // 
            IconsimageList.ImageStream = ((ImageListStreamer)(resources.GetObject("IconsimageList.ImageStream")));
            IconsimageList.TransparentColor = Color.Transparent;
            IconsimageList.Images.SetKeyName(0, "Null");
            IconsimageList.Images.SetKeyName(1, "Pointer");
            IconsimageList.Images.SetKeyName(2, "Lock");
            IconsimageList.Images.SetKeyName(3, "Unlock");
            // 
            // BigIconsimageList
            // 
            BigIconsimageList.ColorDepth = ColorDepth.Depth32Bit;
            BigIconsimageList.ImageSize = new Size(64, 64);
            BigIconsimageList.TransparentColor = Color.Transparent;
            // 
            // FlagsImageList
            // 
            FlagsImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("FlagsImageList.ImageStream")));
            FlagsImageList.TransparentColor = Color.Transparent;
            FlagsImageList.Images.SetKeyName(0, "deu.png");
            FlagsImageList.Images.SetKeyName(1, "Eng");
            // 
            // GridcontextMenuStrip
            // 
            GridcontextMenuStrip.Items.AddRange(new ToolStripItem[] {
            UndoselectedtoolStripMenuItemContext,
            undoGlobalToolStripMenuItemContext,
            toolStripSeparator3,
            changeValueToolStripMenuItemContext,
            toolStripSeparator4,
            resetToOriginalSelectedToolStripMenuItemContext,
            resetToOriginalGlobalToolStripMenuItemContext,
            toolStripSeparator5,
            SelectAlltoolStripMenuItemContext,
            toolStripSeparator6,
            activateSelectedToolStripMenuItemContext,
            activateAllToolStripMenuItemContext,
            activateGlobalToolStripMenuItemContext,
            toolStripSeparator7,
            deactivateSelectedToolStripMenuItemContext,
            deactivateAllToolStripMenuItemContext,
            deactivateGlobalToolStripMenuItemContext});
            GridcontextMenuStrip.Name = "GridcontextMenuStrip";
            GridcontextMenuStrip.Size = new Size(259, 322);
            // 
            // UndoselectedtoolStripMenuItemContext
            // 
            UndoselectedtoolStripMenuItemContext.Name = "UndoselectedtoolStripMenuItemContext";
            UndoselectedtoolStripMenuItemContext.ShortcutKeys = ((Keys)((Keys.Control | Keys.Z)));
            UndoselectedtoolStripMenuItemContext.Size = new Size(258, 24);
            UndoselectedtoolStripMenuItemContext.Text = "Undo (Selected)";
            UndoselectedtoolStripMenuItemContext.Click += new EventHandler(undoSelectedToolStripMenuItem_Click);
            // 
            // undoGlobalToolStripMenuItemContext
            // 
            undoGlobalToolStripMenuItemContext.Name = "undoGlobalToolStripMenuItemContext";
            undoGlobalToolStripMenuItemContext.Size = new Size(258, 24);
            undoGlobalToolStripMenuItemContext.Text = "Undo (Global)";
            undoGlobalToolStripMenuItemContext.Click += new EventHandler(undoGlobalToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(255, 6);
            // 
            // changeValueToolStripMenuItemContext
            // 
            changeValueToolStripMenuItemContext.Name = "changeValueToolStripMenuItemContext";
            changeValueToolStripMenuItemContext.ShortcutKeys = Keys.F2;
            changeValueToolStripMenuItemContext.Size = new Size(258, 24);
            changeValueToolStripMenuItemContext.Text = "Change Value";
            changeValueToolStripMenuItemContext.Click += new EventHandler(changeValueToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(255, 6);
            // 
            // resetToOriginalSelectedToolStripMenuItemContext
            // 
            resetToOriginalSelectedToolStripMenuItemContext.Name = "resetToOriginalSelectedToolStripMenuItemContext";
            resetToOriginalSelectedToolStripMenuItemContext.Size = new Size(258, 24);
            resetToOriginalSelectedToolStripMenuItemContext.Text = "Reset to original (Selected)";
            resetToOriginalSelectedToolStripMenuItemContext.Click += new EventHandler(resetToOriginalSelectedToolStripMenuItem_Click);
            // 
            // resetToOriginalGlobalToolStripMenuItemContext
            // 
            resetToOriginalGlobalToolStripMenuItemContext.Name = "resetToOriginalGlobalToolStripMenuItemContext";
            resetToOriginalGlobalToolStripMenuItemContext.Size = new Size(258, 24);
            resetToOriginalGlobalToolStripMenuItemContext.Text = "Reset to original (Global)";
            resetToOriginalGlobalToolStripMenuItemContext.Click += new EventHandler(resetToOroginalGlobalToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(255, 6);
            // 
            // SelectAlltoolStripMenuItemContext
            // 
            SelectAlltoolStripMenuItemContext.Name = "SelectAlltoolStripMenuItemContext";
            SelectAlltoolStripMenuItemContext.ShortcutKeys = ((Keys)((Keys.Control | Keys.A)));
            SelectAlltoolStripMenuItemContext.Size = new Size(258, 24);
            SelectAlltoolStripMenuItemContext.Text = "Select All";
            SelectAlltoolStripMenuItemContext.Click += new EventHandler(selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(255, 6);
            // 
            // activateSelectedToolStripMenuItemContext
            // 
            activateSelectedToolStripMenuItemContext.Name = "activateSelectedToolStripMenuItemContext";
            activateSelectedToolStripMenuItemContext.Size = new Size(258, 24);
            activateSelectedToolStripMenuItemContext.Text = "Activate Selected";
            activateSelectedToolStripMenuItemContext.Click += new EventHandler(activateSelectedToolStripMenuItem1_Click);
            // 
            // activateAllToolStripMenuItemContext
            // 
            activateAllToolStripMenuItemContext.Name = "activateAllToolStripMenuItemContext";
            activateAllToolStripMenuItemContext.Size = new Size(258, 24);
            activateAllToolStripMenuItemContext.Text = "Activate All";
            activateAllToolStripMenuItemContext.Click += new EventHandler(activateAllToolStripMenuItem_Click);
            // 
            // activateGlobalToolStripMenuItemContext
            // 
            activateGlobalToolStripMenuItemContext.Name = "activateGlobalToolStripMenuItemContext";
            activateGlobalToolStripMenuItemContext.Size = new Size(258, 24);
            activateGlobalToolStripMenuItemContext.Text = "Activate Global";
            activateGlobalToolStripMenuItemContext.Click += new EventHandler(activateGlobalToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(255, 6);
            // 
            // deactivateSelectedToolStripMenuItemContext
            // 
            deactivateSelectedToolStripMenuItemContext.Name = "deactivateSelectedToolStripMenuItemContext";
            deactivateSelectedToolStripMenuItemContext.Size = new Size(258, 24);
            deactivateSelectedToolStripMenuItemContext.Text = "Deactivate Selected";
            deactivateSelectedToolStripMenuItemContext.Click += new EventHandler(deactivateSelectedToolStripMenuItem1_Click);
            // 
            // deactivateAllToolStripMenuItemContext
            // 
            deactivateAllToolStripMenuItemContext.Name = "deactivateAllToolStripMenuItemContext";
            deactivateAllToolStripMenuItemContext.Size = new Size(258, 24);
            deactivateAllToolStripMenuItemContext.Text = "Deactivate All";
            deactivateAllToolStripMenuItemContext.Click += new EventHandler(deactivateAllToolStripMenuItem_Click);
            // 
            // deactivateGlobalToolStripMenuItemContext
            // 
            deactivateGlobalToolStripMenuItemContext.Name = "deactivateGlobalToolStripMenuItemContext";
            deactivateGlobalToolStripMenuItemContext.Size = new Size(258, 24);
            deactivateGlobalToolStripMenuItemContext.Text = "Deactivate Global";
            deactivateGlobalToolStripMenuItemContext.Click += new EventHandler(deactivateGlobalToolStripMenuItem_Click);
            // 
            // TabimageList
            // 
            TabimageList.ImageStream = ((ImageListStreamer)(resources.GetObject("TabimageList.ImageStream")));
            TabimageList.TransparentColor = Color.Transparent;
            TabimageList.Images.SetKeyName(0, "Control");
            TabimageList.Images.SetKeyName(1, "Parameters");
            TabimageList.Images.SetKeyName(2, "Diagnosis");
            TabimageList.Images.SetKeyName(3, "Scope");
            TabimageList.Images.SetKeyName(4, "PRFSMF");
            TabimageList.Images.SetKeyName(5, "Version");
            TabimageList.Images.SetKeyName(6, "Scope_Dis");
            TabimageList.Images.SetKeyName(7, "Diagnosis_Dis");
            // 
            // MaintoolStrip
            // 
            MaintoolStrip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            MaintoolStrip.AutoSize = false;
            MaintoolStrip.Dock = DockStyle.None;
            MaintoolStrip.GripStyle = ToolStripGripStyle.Hidden;
            MaintoolStrip.ImageScalingSize = new Size(32, 32);
            MaintoolStrip.Items.AddRange(new ToolStripItem[] {
            ConnecttoolStripButton,
            DisconnecttoolStripButton,
            RuntoolStripButton,
            StoptoolStripButton,
            SettingtoolStripButton,
            toolStripSeparator8,
            DiagnosistoolStripButton,
            ScopetoolStripButton,
            toolStripSeparator1,
            LockValuestoolStripButton,
            SendConfigtoolStripButton,
            SendPRFtoolStripButton,
            SendPDFtoolStripButton,
            SendSMFtoolStripButton,
            ValidateAndSavetoolStripButton,
            GenerateMIRENOReporttoolStripButton,
            LockConfigurationtoolStripButton,
            GenerateReporttoolStripButton,
            SendSerialtoolStripButton});
            MaintoolStrip.Location = new Point(0, 30);
            MaintoolStrip.Name = "MaintoolStrip";
            MaintoolStrip.Size = new Size(1488, 48);
            MaintoolStrip.TabIndex = 1;
            // 
            // ConnecttoolStripButton
            // 
            ConnecttoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ConnecttoolStripButton.Image = global::LorbeRex.Properties.Resources.connect_icon;
            ConnecttoolStripButton.ImageTransparentColor = Color.Magenta;
            ConnecttoolStripButton.Margin = new Padding(2, 1, 0, 2);
            ConnecttoolStripButton.Name = "ConnecttoolStripButton";
            ConnecttoolStripButton.Size = new Size(36, 45);
            ConnecttoolStripButton.Text = "Connect";
            ConnecttoolStripButton.Click += new EventHandler(connectToolStripMenuItem_Click);
            // 
            // DisconnecttoolStripButton
            // 
            DisconnecttoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            DisconnecttoolStripButton.Image = global::LorbeRex.Properties.Resources.disconnect_icon;
            DisconnecttoolStripButton.ImageTransparentColor = Color.Magenta;
            DisconnecttoolStripButton.Name = "DisconnecttoolStripButton";
            DisconnecttoolStripButton.Size = new Size(36, 45);
            DisconnecttoolStripButton.Text = "Disconnect";
            DisconnecttoolStripButton.Click += new EventHandler(disconnectToolStripMenuItem_Click);
            // 
            // RuntoolStripButton
            // 
            RuntoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            RuntoolStripButton.Image = ((Image)(resources.GetObject("RuntoolStripButton.Image")));
            RuntoolStripButton.ImageTransparentColor = Color.Magenta;
            RuntoolStripButton.Name = "RuntoolStripButton";
            RuntoolStripButton.Size = new Size(36, 45);
            RuntoolStripButton.Text = "Run";
            RuntoolStripButton.ToolTipText = "Run";
            RuntoolStripButton.Click += new EventHandler(runToolStripMenuItem_Click);
            // 
            // StoptoolStripButton
            // 
            StoptoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            StoptoolStripButton.Image = ((Image)(resources.GetObject("StoptoolStripButton.Image")));
            StoptoolStripButton.ImageTransparentColor = Color.White;
            StoptoolStripButton.Name = "StoptoolStripButton";
            StoptoolStripButton.Size = new Size(36, 45);
            StoptoolStripButton.Text = "Stop";
            StoptoolStripButton.ToolTipText = "Stop";
            StoptoolStripButton.Click += new EventHandler(stopToolStripMenuItem_Click);
            // 
            // SettingtoolStripButton
            // 
            SettingtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SettingtoolStripButton.Image = global::LorbeRex.Properties.Resources.Action_configure_icon32;
            SettingtoolStripButton.ImageTransparentColor = Color.Magenta;
            SettingtoolStripButton.Name = "SettingtoolStripButton";
            SettingtoolStripButton.Size = new Size(36, 45);
            SettingtoolStripButton.Text = "Connection Settings";
            SettingtoolStripButton.Click += new EventHandler(settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(6, 48);
            // 
            // DiagnosistoolStripButton
            // 
            DiagnosistoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            DiagnosistoolStripButton.Image = global::LorbeRex.Properties.Resources.connect_icon48;
            DiagnosistoolStripButton.ImageTransparentColor = Color.Magenta;
            DiagnosistoolStripButton.Name = "DiagnosistoolStripButton";
            DiagnosistoolStripButton.Size = new Size(36, 45);
            DiagnosistoolStripButton.Text = "Diagnosis";
            DiagnosistoolStripButton.Click += new EventHandler(diagnosisToolStripMenuItem_Click);
            // 
            // ScopetoolStripButton
            // 
            ScopetoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ScopetoolStripButton.Image = global::LorbeRex.Properties.Resources._1358967089_button_34;
            ScopetoolStripButton.ImageTransparentColor = Color.Magenta;
            ScopetoolStripButton.Name = "ScopetoolStripButton";
            ScopetoolStripButton.Size = new Size(36, 45);
            ScopetoolStripButton.Text = "toolStripButton1";
            ScopetoolStripButton.Click += new EventHandler(scopeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 48);
            // 
            // LockValuestoolStripButton
            // 
            LockValuestoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            LockValuestoolStripButton.Image = global::LorbeRex.Properties.Resources.Status_dialog_password_icon;
            LockValuestoolStripButton.ImageTransparentColor = Color.Magenta;
            LockValuestoolStripButton.Name = "LockValuestoolStripButton";
            LockValuestoolStripButton.Size = new Size(36, 45);
            LockValuestoolStripButton.Text = "Lock Values";
            LockValuestoolStripButton.Click += new EventHandler(LockValuestoolStripButton_Click);
            // 
            // SendConfigtoolStripButton
            // 
            SendConfigtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SendConfigtoolStripButton.Image = global::LorbeRex.Properties.Resources.Actions_document_export_icon;
            SendConfigtoolStripButton.ImageTransparentColor = Color.Magenta;
            SendConfigtoolStripButton.Name = "SendConfigtoolStripButton";
            SendConfigtoolStripButton.Size = new Size(36, 45);
            SendConfigtoolStripButton.Text = "toolStripButton1";
            SendConfigtoolStripButton.Click += new EventHandler(sendConfigToolStripMenuItem_Click);
            // 
            // SendPRFtoolStripButton
            // 
            SendPRFtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SendPRFtoolStripButton.Image = global::LorbeRex.Properties.Resources.PRF;
            SendPRFtoolStripButton.ImageTransparentColor = Color.Magenta;
            SendPRFtoolStripButton.Name = "SendPRFtoolStripButton";
            SendPRFtoolStripButton.Size = new Size(36, 45);
            SendPRFtoolStripButton.Text = "PRF";
            SendPRFtoolStripButton.Click += new EventHandler(sendPRFTableToolStripMenuItem_Click);
            // 
            // SendPDFtoolStripButton
            // 
            SendPDFtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SendPDFtoolStripButton.Image = ((Image)(resources.GetObject("SendPDFtoolStripButton.Image")));
            SendPDFtoolStripButton.ImageTransparentColor = Color.Magenta;
            SendPDFtoolStripButton.Name = "SendPDFtoolStripButton";
            SendPDFtoolStripButton.Size = new Size(36, 45);
            SendPDFtoolStripButton.Text = "PDF";
            SendPDFtoolStripButton.Click += new EventHandler(sendPDFTableToolStripMenuItem_Click);
            // 
            // SendSMFtoolStripButton
            // 
            SendSMFtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SendSMFtoolStripButton.Image = global::LorbeRex.Properties.Resources.SMF;
            SendSMFtoolStripButton.ImageTransparentColor = Color.Magenta;
            SendSMFtoolStripButton.Name = "SendSMFtoolStripButton";
            SendSMFtoolStripButton.Size = new Size(36, 45);
            SendSMFtoolStripButton.Text = "SMF";
            SendSMFtoolStripButton.Click += new EventHandler(sendSMFMartixToolStripMenuItem_Click);
            // 
            // ValidateAndSavetoolStripButton
            // 
            ValidateAndSavetoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ValidateAndSavetoolStripButton.Image = global::LorbeRex.Properties.Resources._1358966982_input_validation;
            ValidateAndSavetoolStripButton.ImageTransparentColor = Color.Magenta;
            ValidateAndSavetoolStripButton.Name = "ValidateAndSavetoolStripButton";
            ValidateAndSavetoolStripButton.Size = new Size(36, 45);
            ValidateAndSavetoolStripButton.Text = "toolStripButton2";
            ValidateAndSavetoolStripButton.Click += new EventHandler(validateAndSaveToolStripMenuItem_Click);
            // 
            // GenerateMIRENOReporttoolStripButton
            // 
            GenerateMIRENOReporttoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            GenerateMIRENOReporttoolStripButton.Image = global::LorbeRex.Properties.Resources.page_excel;
            GenerateMIRENOReporttoolStripButton.ImageTransparentColor = Color.Magenta;
            GenerateMIRENOReporttoolStripButton.Name = "GenerateMIRENOReporttoolStripButton";
            GenerateMIRENOReporttoolStripButton.Size = new Size(36, 45);
            GenerateMIRENOReporttoolStripButton.Text = "toolStripButton3";
            GenerateMIRENOReporttoolStripButton.Click += new EventHandler(generateMIRENOReportToolStripMenuItem_Click);
            // 
            // LockConfigurationtoolStripButton
            // 
            LockConfigurationtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            LockConfigurationtoolStripButton.Image = global::LorbeRex.Properties.Resources.Lock_icon;
            LockConfigurationtoolStripButton.ImageTransparentColor = Color.Magenta;
            LockConfigurationtoolStripButton.Name = "LockConfigurationtoolStripButton";
            LockConfigurationtoolStripButton.Size = new Size(36, 45);
            LockConfigurationtoolStripButton.Text = "toolStripButton4";
            LockConfigurationtoolStripButton.Click += new EventHandler(lockConfigToolStripMenuItem_Click);
            // 
            // GenerateReporttoolStripButton
            // 
            GenerateReporttoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            GenerateReporttoolStripButton.Image = global::LorbeRex.Properties.Resources.Clipboard_icon;
            GenerateReporttoolStripButton.ImageTransparentColor = Color.Magenta;
            GenerateReporttoolStripButton.Name = "GenerateReporttoolStripButton";
            GenerateReporttoolStripButton.Size = new Size(36, 45);
            GenerateReporttoolStripButton.Text = "GenerateReporttoolStripButton";
            GenerateReporttoolStripButton.Click += new EventHandler(generateReportToolStripMenuItem_Click);
            // 
            // SendSerialtoolStripButton
            // 
            SendSerialtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SendSerialtoolStripButton.Image = global::LorbeRex.Properties.Resources.Serial;
            SendSerialtoolStripButton.ImageTransparentColor = Color.Magenta;
            SendSerialtoolStripButton.Name = "SendSerialtoolStripButton";
            SendSerialtoolStripButton.Size = new Size(36, 45);
            SendSerialtoolStripButton.Text = "toolStripButton1";
            SendSerialtoolStripButton.Click += new EventHandler(sendSerialToolStripMenuItem_Click);
            // 
            // MainmenuStrip
            // 
            MainmenuStrip.Items.AddRange(new ToolStripItem[] {
            fileToolStripMenuItem,
            editToolStripMenuItem,
            viewToolStripMenuItem,
            ConnectionToolStripMenuItem,
            validationToolStripMenuItem,
            debugToolStripMenuItem});
            MainmenuStrip.Location = new Point(0, 0);
            MainmenuStrip.Name = "MainmenuStrip";
            MainmenuStrip.Padding = new Padding(8, 2, 0, 2);
            MainmenuStrip.Size = new Size(1485, 28);
            MainmenuStrip.TabIndex = 0;
            MainmenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            openToolStripMenuItem,
            saveToolStripMenuItem,
            saveAsToolStripMenuItem,
            toolStripMenuItem1,
            exitToolStripMenuItem});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(44, 24);
            fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Image = ((Image)(resources.GetObject("openToolStripMenuItem.Image")));
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
            openToolStripMenuItem.Size = new Size(219, 24);
            openToolStripMenuItem.Text = "Open";
            openToolStripMenuItem.Click += new EventHandler(openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Image = ((Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            saveToolStripMenuItem.Size = new Size(219, 24);
            saveToolStripMenuItem.Text = "Save";
            saveToolStripMenuItem.Click += new EventHandler(saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Image = ((Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.Control | Keys.Shift)
            | Keys.S)));
            saveAsToolStripMenuItem.Size = new Size(219, 24);
            saveAsToolStripMenuItem.Text = "Save As";
            saveAsToolStripMenuItem.Click += new EventHandler(saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(216, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Image = ((Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.X)));
            exitToolStripMenuItem.Size = new Size(219, 24);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += new EventHandler(exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            undoSelectedToolStripMenuItem,
            undoGlobalToolStripMenuItem,
            toolStripMenuItem8,
            changeValueToolStripMenuItem,
            toolStripMenuItem2,
            resetToOriginalSelectedToolStripMenuItem,
            resetToOriginalGlobalToolStripMenuItem,
            toolStripMenuItem3,
            selectAllToolStripMenuItem,
            toolStripMenuItem11,
            activateSelectedToolStripMenuItem,
            activateAllToolStripMenuItem,
            activateGlobalToolStripMenuItem,
            toolStripMenuItem10,
            deactivateSelectedToolStripMenuItem,
            deactivateAllToolStripMenuItem,
            deactivateGlobalToolStripMenuItem,
            toolStripMenuItem9,
            lockValuesToolStripMenuItem,
            unlockValuesToolStripMenuItem});
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new Size(47, 24);
            editToolStripMenuItem.Text = "Edit";
            // 
            // undoSelectedToolStripMenuItem
            // 
            undoSelectedToolStripMenuItem.Name = "undoSelectedToolStripMenuItem";
            undoSelectedToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Z)));
            undoSelectedToolStripMenuItem.Size = new Size(258, 24);
            undoSelectedToolStripMenuItem.Text = "Undo (Selected)";
            undoSelectedToolStripMenuItem.Click += new EventHandler(undoSelectedToolStripMenuItem_Click);
            // 
            // undoGlobalToolStripMenuItem
            // 
            undoGlobalToolStripMenuItem.Name = "undoGlobalToolStripMenuItem";
            undoGlobalToolStripMenuItem.Size = new Size(258, 24);
            undoGlobalToolStripMenuItem.Text = "Undo (Global)";
            undoGlobalToolStripMenuItem.Click += new EventHandler(undoGlobalToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new Size(255, 6);
            // 
            // changeValueToolStripMenuItem
            // 
            changeValueToolStripMenuItem.Name = "changeValueToolStripMenuItem";
            changeValueToolStripMenuItem.ShortcutKeys = Keys.F2;
            changeValueToolStripMenuItem.Size = new Size(258, 24);
            changeValueToolStripMenuItem.Text = "Change Value";
            changeValueToolStripMenuItem.Click += new EventHandler(changeValueToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(255, 6);
            // 
            // resetToOriginalSelectedToolStripMenuItem
            // 
            resetToOriginalSelectedToolStripMenuItem.Name = "resetToOriginalSelectedToolStripMenuItem";
            resetToOriginalSelectedToolStripMenuItem.Size = new Size(258, 24);
            resetToOriginalSelectedToolStripMenuItem.Text = "Reset to original (Selected)";
            resetToOriginalSelectedToolStripMenuItem.Click += new EventHandler(resetToOriginalSelectedToolStripMenuItem_Click);
            // 
            // resetToOriginalGlobalToolStripMenuItem
            // 
            resetToOriginalGlobalToolStripMenuItem.Name = "resetToOriginalGlobalToolStripMenuItem";
            resetToOriginalGlobalToolStripMenuItem.Size = new Size(258, 24);
            resetToOriginalGlobalToolStripMenuItem.Text = "Reset to original (Global)";
            resetToOriginalGlobalToolStripMenuItem.Click += new EventHandler(resetToOroginalGlobalToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(255, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.A)));
            selectAllToolStripMenuItem.Size = new Size(258, 24);
            selectAllToolStripMenuItem.Text = "Select All";
            selectAllToolStripMenuItem.Click += new EventHandler(selectAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem11.Size = new Size(255, 6);
            // 
            // activateSelectedToolStripMenuItem
            // 
            activateSelectedToolStripMenuItem.Name = "activateSelectedToolStripMenuItem";
            activateSelectedToolStripMenuItem.Size = new Size(258, 24);
            activateSelectedToolStripMenuItem.Text = "Activate Selected";
            activateSelectedToolStripMenuItem.Click += new EventHandler(activateSelectedToolStripMenuItem1_Click);
            // 
            // activateAllToolStripMenuItem
            // 
            activateAllToolStripMenuItem.Name = "activateAllToolStripMenuItem";
            activateAllToolStripMenuItem.Size = new Size(258, 24);
            activateAllToolStripMenuItem.Text = "Activate All";
            activateAllToolStripMenuItem.Click += new EventHandler(activateAllToolStripMenuItem_Click);
            // 
            // activateGlobalToolStripMenuItem
            // 
            activateGlobalToolStripMenuItem.Name = "activateGlobalToolStripMenuItem";
            activateGlobalToolStripMenuItem.Size = new Size(258, 24);
            activateGlobalToolStripMenuItem.Text = "Activate Global";
            activateGlobalToolStripMenuItem.Click += new EventHandler(activateGlobalToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new Size(255, 6);
            // 
            // deactivateSelectedToolStripMenuItem
            // 
            deactivateSelectedToolStripMenuItem.Name = "deactivateSelectedToolStripMenuItem";
            deactivateSelectedToolStripMenuItem.Size = new Size(258, 24);
            deactivateSelectedToolStripMenuItem.Text = "Deactivate Selected";
            deactivateSelectedToolStripMenuItem.Click += new EventHandler(deactivateSelectedToolStripMenuItem1_Click);
            // 
            // deactivateAllToolStripMenuItem
            // 
            deactivateAllToolStripMenuItem.Name = "deactivateAllToolStripMenuItem";
            deactivateAllToolStripMenuItem.Size = new Size(258, 24);
            deactivateAllToolStripMenuItem.Text = "Deactivate All";
            deactivateAllToolStripMenuItem.Click += new EventHandler(deactivateAllToolStripMenuItem_Click);
            // 
            // deactivateGlobalToolStripMenuItem
            // 
            deactivateGlobalToolStripMenuItem.Name = "deactivateGlobalToolStripMenuItem";
            deactivateGlobalToolStripMenuItem.Size = new Size(258, 24);
            deactivateGlobalToolStripMenuItem.Text = "Deactivate Global";
            deactivateGlobalToolStripMenuItem.Click += new EventHandler(deactivateGlobalToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new Size(255, 6);
            // 
            // lockValuesToolStripMenuItem
            // 
            lockValuesToolStripMenuItem.Image = ((Image)(resources.GetObject("lockValuesToolStripMenuItem.Image")));
            lockValuesToolStripMenuItem.Name = "lockValuesToolStripMenuItem";
            lockValuesToolStripMenuItem.Size = new Size(258, 24);
            lockValuesToolStripMenuItem.Text = "Lock Values";
            lockValuesToolStripMenuItem.Click += new EventHandler(lockValuesToolStripMenuItem_Click);
            // 
            // unlockValuesToolStripMenuItem
            // 
            unlockValuesToolStripMenuItem.Name = "unlockValuesToolStripMenuItem";
            unlockValuesToolStripMenuItem.Size = new Size(258, 24);
            unlockValuesToolStripMenuItem.Text = "Unlock Values";
            unlockValuesToolStripMenuItem.Click += new EventHandler(unlockValuesToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            languagesToolStripMenuItem,
            versionToolStripMenuItem,
            alwaysOnTopToolStripMenuItem});
            viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            viewToolStripMenuItem.Size = new Size(53, 24);
            viewToolStripMenuItem.Text = "View";
            // 
            // languagesToolStripMenuItem
            // 
            languagesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            deutschToolStripMenuItem,
            englishToolStripMenuItem});
            languagesToolStripMenuItem.Image = ((Image)(resources.GetObject("languagesToolStripMenuItem.Image")));
            languagesToolStripMenuItem.Name = "languagesToolStripMenuItem";
            languagesToolStripMenuItem.Size = new Size(177, 24);
            languagesToolStripMenuItem.Text = "Languages";
            // 
            // deutschToolStripMenuItem
            // 
            deutschToolStripMenuItem.Image = ((Image)(resources.GetObject("deutschToolStripMenuItem.Image")));
            deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            deutschToolStripMenuItem.Size = new Size(131, 24);
            deutschToolStripMenuItem.Text = "Deutsch";
            deutschToolStripMenuItem.Click += new EventHandler(deutschToolStripMenuItem_Click);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
