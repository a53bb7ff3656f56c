/*
 * Builds the main parameter dialog for a Device and translates its visible text. The constructor
 * chooses how the ConnectClass is set up from the parent's fields: a fixed RPC link when both an
 * IP and an RPC DLL path are given, otherwise the startup defaults, otherwise a plain
 * ConnectClass(true). It then loads icons, hooks the connection events, processes Dispatch.xml,
 * and, for MIRENO and Device mode, sets up or removes the Diagnosis and Scope tabs and hides items
 * for features that are switched off, before InitLoad(true). RefreshLables sets every caption
 * through FastTranslate using the parent's languageID. The connection events keep CurrentSyncState
 * and the cached device CRC info current: going to run recomputes them through GetSyncState, while
 * stop and disconnect clear them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Xml;
using System.Reflection;
using System.Resources;
using ConnectionClassLibrary;



namespace LorbeRex
{
	/// <summary>
	/// Main Interface form
	/// </summary>
	public partial class DialogForm : System.Windows.Forms.Form
	{
		#region properties 

		/// <summary>
		/// Starts as an empty list rather than null, so code can iterate over it before any
		/// parameter has been added.
		/// </summary>
		public List<DataClass.Parameter> ActiveParams = new List<DataClass.Parameter>();
		/// <summary>
		/// Stays null unless InitDiagnosisControl has been run. RefreshLables checks for null
		/// before forwarding the language, so it also works when the Diagnosis tab was disabled or
		/// FormCase is neither MIRENO nor Device.
		/// </summary>
		private Diagnosis.DiagnosisControl DiagnosisControl = null;
		/// <summary>
		/// Same null rule as DiagnosisControl. It is only expected to be set when initScopeControl
		/// ran, and RefreshLables tests it before setting LanguageID.
		/// </summary>
		private Scope.ScopeControl ScopeControl = null;
		/// <summary>
		/// Read by MainForm_FormClosing. When it is true the handler lets the close go ahead
		/// without calling Exit again. When it is still false after Exit returns, the close is
		/// cancelled.
		/// </summary>
		private bool closingPending = false;

		/// <summary>
		/// Pointer to communication class
		/// </summary>
		public ConnectClass ConnectClass = null;
		/// <summary>
		/// Pointer to parent class
		/// </summary>
		public Device MyParentClass = null;
		/// <summary>
		/// Pointer to data class
		/// this DataClass class provides data structures for all data exchange
		/// 
		/// </summary>
		public DataClass DataDoc = null;

		/// <summary>
		/// Flags if form is finilized (all parameters are loded in dialog) and becomes true after Form_Activated
		/// </summary>
		public bool Finilized = false;
		/// <summary>
		/// Set this one true if device is locked
		/// </summary>
		public bool DeviceLocked = false;
		public bool Device_DU_Locked = false;
		/// <summary>
		/// Set this one true if dialog is locked
		/// </summary>
		public bool Locked = false;

		/// <summary>
		/// Filled from Owner at the very end of the constructor, just before RefreshWindowsOwner
		/// runs.
		/// </summary>
		private System.Windows.Forms.Form OwnerForm = null;
		/// <summary>
		/// flag to check if form is always on top
		/// </summary>
		public bool OnTop = false;




		/// <summary>
		/// Current device sync state
		/// </summary>
		public Config.SyncState CurrentSyncState = Config.SyncState.None;

		public Authenticate_States Authenticate_state = Authenticate_States.None;

		/// <summary>
		/// Current device (Compact Files) CRC's
		/// </summary>
		public ConnectionConfig.SystemInfo_Compact_Typ CurrentDeviceCompactInfo = null;
		/// <summary>
		/// Current device (Modular Files) CRC's
		/// </summary>
		public ConnectionConfig.SystemInfo_Modular_Typ CurrentDeviceModularInfo = null;

		#endregion

		//---------------------------------------------------------
		#region Initialisation
		/// <summary>
		/// Use this one in standalone mode (no dotNet conatiner) to use this GUI
		/// </summary>
		/// <param name="P">Parent class with all possible setting parameters</param>
		public DialogForm(Device P)
		{
			//Init class pointers
			this.MyParentClass = P;




			// Both strings must be non-empty to take the fixed RPC branch. An empty one in either
			// falls through to the startup defaults, and a null one would throw here because
			// Length is read directly.
			if ((MyParentClass.IPAdr.Length>0) && (MyParentClass.RPC_DllPath.Length>0))
			{
				// Gets the false argument like the defaults branch does. Only the case with no
				// defaults builds the ConnectClass with true.
				this.ConnectClass= new ConnectionClassLibrary.ConnectClass(false);
				this.ConnectClass.IP = MyParentClass.IPAdr;
				this.ConnectClass.RPCDLL = MyParentClass.RPC_DllPath;
				this.ConnectClass.Connection_Media = ConnectionConfig.Connect_Media.RPC;
				// ConstantSetting is set only in this branch, where IP, DLL path and RPC media all
				// come from the parent Device.
				this.ConnectClass.ConstantSetting = true;
			}
			else
			{
				// Every branch here assigns ConnectClass, so the event hooks further down never
				// meet a null ConnectClass.
				if (MyParentClass.StartupParameter.SetDefaults)
				{
					this.ConnectClass= new ConnectionClassLibrary.ConnectClass(false);
					// A default media of None is replaced by Serial. For example, startup
					// parameters that name no media give a Serial connection.
					if (MyParentClass.StartupParameter.DefaultConnection_Media != ConnectionConfig.Connect_Media.None)
						this.ConnectClass.Connection_Media = MyParentClass.StartupParameter.DefaultConnection_Media;
					else	this.ConnectClass.Connection_Media = ConnectionConfig.Connect_Media.Serial;
					// Each default string overrides the ConnectClass value only when it is
					// non-empty. Otherwise the value the ConnectClass constructor set stays in
					// place.
					if (MyParentClass.StartupParameter.DefaultRPCDLLPath.Length!=0)
						this.ConnectClass.RPCDLL = MyParentClass.StartupParameter.DefaultRPCDLLPath;
					if (MyParentClass.StartupParameter.DefaultRPCIP.Length!=0)
						this.ConnectClass.RPCIP = MyParentClass.StartupParameter.DefaultRPCIP;
					if (MyParentClass.StartupParameter.DefaultIP.Length!=0)
						this.ConnectClass.IP = MyParentClass.StartupParameter.DefaultIP;
					// The extended startup parameters are optional. COM port and timeout are
					// copied only when that object exists.
					if (MyParentClass.StartupParameter_Ex != null)
					{
						this.ConnectClass.SerialComPort = MyParentClass.StartupParameter_Ex.ComPort;
						this.ConnectClass.Timeout_Interval = MyParentClass.StartupParameter_Ex.ConnectionTimeout;
					}
				}
				else 
					this.ConnectClass= new ConnectionClassLibrary.ConnectClass(true);
			}
 


			// Visual styles must be enabled before InitializeComponent creates the controls, or
			// those controls are drawn without them. DoEvents handles any window messages already
			// waiting.
			Application.EnableVisualStyles();
			Application.DoEvents();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Select active image	
			if( Directory.Exists( this.MyParentClass.GetDirectoryNameX( Application.ExecutablePath) + "Images" ) )
			{
				// The folder name is appended directly to GetDirectoryNameX's result, so that
				// result has to end in a path separator for the Images folder to be found.
				string [] Files =
                    Directory.GetFiles( MyParentClass.GetDirectoryNameX(Application.ExecutablePath) + "Images" , "*.ico");

				for(int Item = 0; Item < Files.Length; Item++)
				{
					string FileName = Files[Item];

					// Each .ico file becomes one Image that is added to both lists under its file
					// name without extension. For example, Images\Motor.ico is stored under the
					// key "Motor" in BigIconsimageList and in IconsimageList.
					Image BigImage = Image.FromFile( FileName );
				
					this.BigIconsimageList.Images.Add( Path.GetFileNameWithoutExtension(FileName), BigImage);
					this.IconsimageList.Images.Add( Path.GetFileNameWithoutExtension(FileName), BigImage);
				}
			}
			// The tree view takes its node icons from the small list. Nodes refer to them by the
			// file-name keys built in the loop above.
			ElementstreeView.ImageList = this.IconsimageList;  


#region Hook events

			// ConnectClass is non-null here because every branch of the connection setup created
			// one. Run and stop events drive GetSyncState and the reset of the sync state.
			ConnectClass.OnConnect += new System.EventHandler(OnConnect);
			ConnectClass.OnDisconnect += new System.EventHandler(this.OnDisconnect);
			ConnectClass.OnGotoRun += new ConnectClass.GotorunEventHandler(this.OnGotoRun);
			ConnectClass.OnGotoStop += new ConnectClass.GotoStopEventHandler(this.OnGotoStop);

			// In MIRENO mode the parent is initialised only when an input file name was given.
			if ((Config.FormCase == Config.ShowingCase.MIRENO) && (MyParentClass != null))
			{
				if (MyParentClass.inputFilename.Length != 0)
				{
					MyParentClass.Init();
				}
			}

#endregion

			//Now the Form is initialised and Parameter dialog will open
			//Init loading of parameter values
			if ((Config.FormCase == Config.ShowingCase.Export)|| (Config.FormCase == Config.ShowingCase.Device))
				if(File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\Pic\splash.bmp"))
				{
					// The whole file is read into memory first, so no handle on splash.bmp stays
					// open while the images built from it are alive. Both images decode from the
					// same bytes, each through its own stream.
					MemoryStream ms = new MemoryStream( File.ReadAllBytes(Path.GetDirectoryName(Application.ExecutablePath) + @"\Pic\splash.bmp"));
					MyParentClass.PictureBoxImage = Image.FromStream((ms));
					LogopictureBox.Image = Image.FromStream(new MemoryStream(ms.ToArray()));
					((Bitmap)LogopictureBox.Image).MakeTransparent(System.Drawing.Color.White);
					LogopictureBox.BackColor = System.Drawing.Color.Transparent;
				}

#region "Dispatch"

			// A root Node with a null parent is filled from Dispatch.xml in the executable's
			// folder. The reader is closed after Parse and GetSteps and before Proceed is called,
			// so the file is not held open while Proceed runs.
			Tools.Node D = new Tools.Node(null);
			XmlTextReader r = new XmlTextReader( MyParentClass.GetDirectoryNameX(Application.ExecutablePath) + "Dispatch.xml" );

			int res = D.Parse(r);
			int steps = D.GetSteps();
			r.Close();

			D.Proceed();
#endregion


			// In Device mode a non-standalone parent raises the compile request before the tabs
			// are set up and before InitLoad(true) runs.
			if (Config.FormCase == Config.ShowingCase.Device)
			{
				if (!MyParentClass.Standalone) //do not need to create the frame again
				{
					MyParentClass.Device_event.OnCompileRequest(); //CREATE FRAME
				}
			}

			// Only MIRENO and Device mode set up tabs and hide items. Export and None keep the
			// layout from InitializeComponent.
			if ((Config.FormCase == Config.ShowingCase.MIRENO) || (Config.FormCase == Config.ShowingCase.Device))
			{
#region Diagnosis tab
//---------------------Diganosis tab---------------------------------
				if (MyParentClass.StartupParameter.DisableDiagnosis)
				{
					// When diagnosis is disabled, the tab is taken out of the tab control. Because
					// this branch runs only when DisableDiagnosis is true, the toolbar button and
					// menu entry are both set to hidden.
					this.MaintabControl.TabPages.Remove(this.DiagtabPage);
					this.DiagnosistoolStripButton.Visible = this.diagnosisToolStripMenuItem.Visible = !MyParentClass.StartupParameter.DisableDiagnosis;
				}
				else
					InitDiagnosisControl();
#endregion Diagnosis tab

				// With PPS off, every PRF, PDF and SMF download and upload menu entry is hidden,
				// along with the matching send checkboxes in the MIRENO, P_, E_ and D_ groups.
				if (!Config.PPSActivate)
				{
					this.DL_pRFTableToolStripMenuItem.Visible = this.UL_pRFTableToolStripMenuItem.Visible = 
						this.DL_pDFTableToolStripMenuItem.Visible = this.UL_pDFTableToolStripMenuItem.Visible =
						this.DL_sMFMatrixToolStripMenuItem.Visible = this.UL_sMFMatrixToolStripMenuItem.Visible =
						this.MIRENOSendSMFcheckBox.Visible = this.MIRENOSendPDFcheckBox.Visible = this.MIRENOSendPRFcheckBox.Visible =
						this.P_SendSMFcheckBox.Visible = this.P_SendPDFcheckBox.Visible = this.P_SendPRFcheckBox.Visible =
						this.E_SendSMFcheckBox.Visible = this.E_SendPDFcheckBox.Visible = this.E_SendPRFcheckBox.Visible =
						this.D_SendSMFcheckBox.Visible = this.D_SendPDFcheckBox.Visible = this.D_SendPRFcheckBox.Visible = false;
				}
				// With lock configuration off, the lock checkboxes of the P_, MIRENO and D_ groups
				// are hidden.
				if (!Config.LockConfigActivate)
				{
					this.P_LockcheckBox.Visible = this.MIRENOLockConfigurationcheckBox.Visible = false;
					this.D_LockcheckBox.Visible = false;
				}
				if (!Config.AnalogFunctions)
				{
					// The parent's analog flag is cleared before the scope is set up, so
					// initScopeControl receives false whenever Config.AnalogFunctions is off.
					MyParentClass.AnalogFunctions = false;
				}

				//if new product, display a menu entry for debuggint - read FRAM backup to find our misscongigured deleted fields
				if (Config.FRam_Read)
					this.fRamDiagToolStripMenuItem.Visible = true;

				//TabPage for standalone devices
#region Scope tab
//-------------------Scope tab----------------------
				if (MyParentClass.StartupParameter.DisableScope)
				{
					// This mirrors the Diagnosis branch. The Scope tab is removed, and its button
					// and menu entry are hidden because DisableScope is true here.
					this.MaintabControl.TabPages.Remove(this.ScopetabPage);
					this.ScopetoolStripButton.Visible = this.scopeToolStripMenuItem.Visible = !MyParentClass.StartupParameter.DisableScope;
				}
				else
					initScopeControl(MyParentClass.AnalogFunctions);
#endregion Scope tab

				// The separator is hidden only when both Scope and Diagnosis are disabled, since
				// at least one of their buttons is still next to it otherwise.
				if (MyParentClass.StartupParameter.DisableScope && MyParentClass.StartupParameter.DisableDiagnosis)
					toolStripSeparator1.Visible=false;
			}

			//Init data loading
			InitLoad(true);

			//this is used to fix the window owner bug
			OwnerForm = Owner;
			// Runs last, after OwnerForm has taken the value Owner has at the end of construction.
			RefreshWindowsOwner();            
		}

		/// <summary>
		/// Use this one to dispose the GUI
		/// </summary>
		private void Dispose()
		{
			// Only tells the garbage collector to skip this object's finalizer. It does not
			// release controls, images or the connection.
			System.GC.SuppressFinalize(this);
		}

		//======================================================
		void RefreshLables()
		{
			//Top Menus########################################

			this.fileToolStripMenuItem.Text = FastTranslate.Translate("File", MyParentClass.languageID);
			// Each caption is read again from FastTranslate with the current languageID, so
			// calling this method after languageID changes translates the form again.
			this.openToolStripMenuItem.Text = FastTranslate.Translate("Open", MyParentClass.languageID);
			this.saveToolStripMenuItem.Text = FastTranslate.Translate("Save", MyParentClass.languageID);
			this.saveAsToolStripMenuItem.Text = FastTranslate.Translate("Save As", MyParentClass.languageID);
			this.exitToolStripMenuItem.Text = FastTranslate.Translate("Exit", MyParentClass.languageID);
			this.editToolStripMenuItem.Text = FastTranslate.Translate("Edit", MyParentClass.languageID);
			this.selectAllToolStripMenuItem.Text = FastTranslate.Translate("Select All", MyParentClass.languageID);
			// Chained assignments give a main menu item and its context-menu or toolbar twin the
			// same translated text from a single lookup.
			this.undoSelectedToolStripMenuItem.Text = this.UndoselectedtoolStripMenuItemContext.Text =
                FastTranslate.Translate("Undo (Selected)", MyParentClass.languageID);
			this.undoGlobalToolStripMenuItem.Text = this.undoGlobalToolStripMenuItemContext.Text = 
                FastTranslate.Translate("Undo (Global)", MyParentClass.languageID);
			this.changeValueToolStripMenuItem.Text = this.changeValueToolStripMenuItemContext.Text =
                FastTranslate.Translate("Change Value", MyParentClass.languageID);
			this.resetToOriginalSelectedToolStripMenuItem.Text = this.resetToOriginalSelectedToolStripMenuItemContext.Text =
                FastTranslate.Translate("Reset to original (Selected)", MyParentClass.languageID);
			this.resetToOriginalGlobalToolStripMenuItem.Text = this.resetToOriginalGlobalToolStripMenuItemContext.Text =
                FastTranslate.Translate("Reset to original (Global)", MyParentClass.languageID);
			this.activateSelectedToolStripMenuItem.Text = this.activateSelectedToolStripMenuItemContext.Text =
                FastTranslate.Translate("Activate Selected", MyParentClass.languageID);
			this.activateAllToolStripMenuItem.Text = this.activateAllToolStripMenuItemContext.Text =
                FastTranslate.Translate("Activate All", MyParentClass.languageID);
			this.activateGlobalToolStripMenuItem.Text = this.activateGlobalToolStripMenuItemContext.Text =
                FastTranslate.Translate("Activate Global", MyParentClass.languageID);
			this.deactivateSelectedToolStripMenuItem.Text = this.deactivateSelectedToolStripMenuItemContext.Text =
                FastTranslate.Translate("Deactivate Selected", MyParentClass.languageID);
			this.deactivateAllToolStripMenuItem.Text = this.deactivateAllToolStripMenuItemContext.Text =
                FastTranslate.Translate("Deactivate All", MyParentClass.languageID);
			this.deactivateGlobalToolStripMenuItem.Text = this.deactivateGlobalToolStripMenuItemContext.Text =
                FastTranslate.Translate("Deactivate Global", MyParentClass.languageID);
			this.lockValuesToolStripMenuItem.Text = FastTranslate.Translate("Lock Values", MyParentClass.languageID);
			this.unlockValuesToolStripMenuItem.Text = FastTranslate.Translate("Unlock Values", MyParentClass.languageID);
			this.viewToolStripMenuItem.Text = FastTranslate.Translate("View", MyParentClass.languageID);
			this.languagesToolStripMenuItem.Text = FastTranslate.Translate("Languages", MyParentClass.languageID);
			this.deutschToolStripMenuItem.Text = FastTranslate.Translate("Deutsch", MyParentClass.languageID);
			this.englishToolStripMenuItem.Text = FastTranslate.Translate("English", MyParentClass.languageID);
			this.alwaysOnTopToolStripMenuItem.Text = FastTranslate.Translate("Always On Top", MyParentClass.languageID);
			this.ConnectionToolStripMenuItem.Text = FastTranslate.Translate("Connection", MyParentClass.languageID);
			
			//Menu Buttons#####################################
			this.SettingToolStripMenuItem.Text = this.SettingtoolStripButton.Text = 
                FastTranslate.Translate("Settings", MyParentClass.languageID);
			this.connectToolStripMenuItem.Text = this.ConnecttoolStripButton.Text = 
                FastTranslate.Translate("Connect", MyParentClass.languageID);
			this.disconnectToolStripMenuItem.Text = this.DisconnecttoolStripButton.Text = 
                FastTranslate.Translate("Disconnect", MyParentClass.languageID);
			// Run, Stop and Send SerialNumber put the translation into the toolbar button's
			// ToolTipText and not its Text, unlike Settings, Connect and Disconnect.
			this.runToolStripMenuItem.Text = this.RuntoolStripButton.ToolTipText = 
                FastTranslate.Translate("Run", MyParentClass.languageID);
			this.stopToolStripMenuItem.Text = this.StoptoolStripButton.ToolTipText = 
                FastTranslate.Translate("Stop", MyParentClass.languageID);
			this.sendSerialToolStripMenuItem.Text = this.SendSerialtoolStripButton.ToolTipText = 
                FastTranslate.Translate("Send SerialNumber", MyParentClass.languageID);
			this.sendConfigToolStripMenuItem.Text = this.SendConfigtoolStripButton.Text = 
                FastTranslate.Translate("Send Config", MyParentClass.languageID);

			// The Diagnosis and Scope tab pages get their text even when the constructor removed
			// them from MaintabControl. The page objects still exist, so the assignment is
			// harmless.
			this.DiagtabPage.Text = 
                this.diagnosisToolStripMenuItem.Text = this.DiagnosistoolStripButton.Text =
                FastTranslate.Translate("Diagnosis", MyParentClass.languageID);

			this.ScopetabPage.Text = this.scopeToolStripMenuItem.Text = this.ScopetoolStripButton.Text = 
                FastTranslate.Translate("Scope", MyParentClass.languageID);

			this.sendToolStripMenuItem.Text = 
                FastTranslate.Translate("Send", MyParentClass.languageID);
			this.readToolStripMenuItem.Text = 
                FastTranslate.Translate("Read", MyParentClass.languageID);
			this.UL_configurationToolStripMenuItem.Text = this.DL_configurationToolStripMenuItem.Text = 
                FastTranslate.Translate("Configuration", MyParentClass.languageID);
			this.DL_programToolStripMenuItem.Text = this.UL_programToolStripMenuItem.Text = 
                FastTranslate.Translate("Program", MyParentClass.languageID);
			this.sendPRFTableToolStripMenuItem.Text = this.SendPRFtoolStripButton.Text = 
                FastTranslate.Translate("Send PRF Table", MyParentClass.languageID);
			this.sendPDFTableToolStripMenuItem.Text = this.SendPDFtoolStripButton.Text = 
                FastTranslate.Translate("Send PDF Table", MyParentClass.languageID);
			this.UL_pRFTableToolStripMenuItem.Text = this.DL_pRFTableToolStripMenuItem.Text = 
                FastTranslate.Translate("PRF Table", MyParentClass.languageID);
			this.UL_pDFTableToolStripMenuItem.Text = this.DL_pDFTableToolStripMenuItem.Text = 
                FastTranslate.Translate("PDF Table", MyParentClass.languageID);
			this.sendSMFMartixToolStripMenuItem.Text = this.SendSMFtoolStripButton.Text = 
                FastTranslate.Translate("Send SMF Matrix", MyParentClass.languageID);
			this.UL_sMFMatrixToolStripMenuItem.Text = this.DL_sMFMatrixToolStripMenuItem.Text = 
                FastTranslate.Translate("SMF Matrix", MyParentClass.languageID);
			this.recoverFromDeviceToolStripMenuItem.Text = 
                FastTranslate.Translate("Recover from device", MyParentClass.languageID);
			this.validationToolStripMenuItem.Text = 
                FastTranslate.Translate("Validation", MyParentClass.languageID);			
			this.generateReportToolStripMenuItem.Text = this.GenerateReporttoolStripButton.Text = 
                FastTranslate.Translate("Generate Report", MyParentClass.languageID);
			this.generateExportToolStripMenuItem.Text = 
                FastTranslate.Translate("Generate Export", MyParentClass.languageID);
			this.validateAndSaveToolStripMenuItem.Text = this.ValidateAndSavetoolStripButton.Text = 
                FastTranslate.Translate("Validate and Save", MyParentClass.languageID);

			this.generateMIRENOReportToolStripMenuItem.Text = this.GenerateMIRENOReporttoolStripButton.Text =
                FastTranslate.Translate("Generate MIRENO Report", MyParentClass.languageID);
			this.lockConfigToolStripMenuItem.Text = this.LockConfigurationtoolStripButton.Text =
                FastTranslate.Translate("Lock Configuration", MyParentClass.languageID);

			DLocktoolStripStatusLabel.Text = FastTranslate.Translate("Locked", MyParentClass.languageID);

			ControltabPage.Text =       FastTranslate.Translate("Control", MyParentClass.languageID);
			ParameterstabPage.Text =    FastTranslate.Translate("Parameters", MyParentClass.languageID);

			ProjecttabPage.Text =       FastTranslate.Translate("Project", MyParentClass.languageID);
			// The whole English sentence is the translation key, so any change to its wording must
			// also be made in the translation table or the text will not match.
			AgreementcheckBox.Text =    FastTranslate.Translate("By checking this box I accept that the device state/CRC may change during execution of these procedures and new validation report required", MyParentClass.languageID);

			MIRENO_ExportReportOpen.Text = FastTranslate.Translate("Export Report", MyParentClass.languageID);
			MIRENO_ValidationReportOpen.Text = FastTranslate.Translate("Validation Report", MyParentClass.languageID);
			Applybutton.Text =          FastTranslate.Translate("Execute Batch", MyParentClass.languageID);

			// One lookup labels the equivalent checkbox in each batch group: MIRENO, P_, D_ and,
			// for the tables, E_.
			this.MIRENOSendConfigurationcheckBox.Text =P_ConfigcheckBox.Text = D_ConfigcheckBox.Text= 
                FastTranslate.Translate("Send Configuration", MyParentClass.languageID);
			this.MIRENOSendPRFcheckBox.Text = P_SendPRFcheckBox.Text = D_SendPRFcheckBox.Text = E_SendPRFcheckBox.Text =  
                FastTranslate.Translate("Send PRF Table", MyParentClass.languageID);
			this.MIRENOSendPDFcheckBox.Text = P_SendPDFcheckBox.Text = D_SendPDFcheckBox.Text = E_SendPDFcheckBox.Text =  
                FastTranslate.Translate("Send PDF Table", MyParentClass.languageID);
			this.MIRENOSendSMFcheckBox.Text = P_SendSMFcheckBox.Text= D_SendSMFcheckBox.Text= E_SendSMFcheckBox.Text =  
                FastTranslate.Translate("Send SMF Matrix", MyParentClass.languageID);
			this.D_GenerateReportcheckBox.Text  =P_GenerateReportcheckBox.Text  = E_GenerateReportcheckBox.Text = 
                FastTranslate.Translate("Generate Validation Report", MyParentClass.languageID);
			this.D_GotoRUNcheckBox.Text = FastTranslate.Translate("Change device state to RUN", MyParentClass.languageID);
			this.MIRENOLockConfigurationcheckBox.Text = P_LockcheckBox.Text = D_LockcheckBox.Text = 
                FastTranslate.Translate("Lock Configuration", MyParentClass.languageID);

			E_GenerateExportcheckBox.Text = FastTranslate.Translate("Generate Export", MyParentClass.languageID);
			E_GenerateExportReportcheckBox.Text = FastTranslate.Translate("Generate Export Report", MyParentClass.languageID);
			E_ValidateSavecheckBox.Text = FastTranslate.Translate("Validate and Save Export", MyParentClass.languageID);

			this.MIRENOSaveProjectcheckBox.Text = P_SavecheckBox.Text = 
                FastTranslate.Translate("Save Project", MyParentClass.languageID);

			this.MIRENOGenerateMIRENOReportcheckBox.Text =P_GenerateMIRENOReportcheckBox.Text =  
                FastTranslate.Translate("Generate MIRENO Report", MyParentClass.languageID);
			this.MIRENOGenerateCompleteReportcheckBox.Text = P_GenerateCompleteReportcheckBox.Text =  
                FastTranslate.Translate("Generate Complete Report", MyParentClass.languageID);
		
			
			
			
			MIRENOSettingsgroupBox.Text = FastTranslate.Translate("MIRENO Batch", MyParentClass.languageID);
			PMTCPcheckBox.Text = FastTranslate.Translate("Allow Control Panel in MIRENO", MyParentClass.languageID);

			InstallationLabel.Text = FastTranslate.Translate("Installation", MyParentClass.languageID);
			Customerlabel.Text = FastTranslate.Translate("Customer", MyParentClass.languageID);
			Supplierlabel.Text = FastTranslate.Translate("Supplier", MyParentClass.languageID);
			Installerlabel.Text = FastTranslate.Translate("Installer", MyParentClass.languageID);
			Versionlabel.Text = FastTranslate.Translate("Version", MyParentClass.languageID);
			Phonelabel1.Text = Phonelabel2.Text = Phonelabel3.Text =  Phonelabel4.Text =
                FastTranslate.Translate("Phone", MyParentClass.languageID);
			AKZlabel.Text = FastTranslate.Translate("AKZ", MyParentClass.languageID);
			Faxlabel1.Text = Faxlabel2.Text = Faxlabel3.Text =  Faxlabel4.Text =
                FastTranslate.Translate("Fax", MyParentClass.languageID);
			Functionalcharacteristicslabel.Text = FastTranslate.Translate("Functional characteristics", MyParentClass.languageID);
			Desclabel.Text = FastTranslate.Translate("Comments", MyParentClass.languageID);

			ContactDetailsgroupBox.Text = FastTranslate.Translate("Contact Details", MyParentClass.languageID);

			DescriptionsgroupBox.Text = FastTranslate.Translate("Descriptions", MyParentClass.languageID);
			EndCustomerlabel.Text = FastTranslate.Translate("End Customer", MyParentClass.languageID);
			Labellinglabel.Text = FastTranslate.Translate("Labelling", MyParentClass.languageID);
			Locationlabel.Text = FastTranslate.Translate("Location", MyParentClass.languageID);
			Installerlabel_Des.Text = FastTranslate.Translate("Installer", MyParentClass.languageID);
			Configurationlabel.Text = FastTranslate.Translate("Configuration", MyParentClass.languageID);
			Datelabel.Text = FastTranslate.Translate("Create Date", MyParentClass.languageID);
			Hardwarelabel.Text = FastTranslate.Translate("Hardware", MyParentClass.languageID);
			// Child controls set their own text. They only get the new language ID when they were
			// created, which is why the null checks are needed.
			if (this.DiagnosisControl != null)
				this.DiagnosisControl.LanguageID = this.MyParentClass.languageID;
			if (this.ScopeControl != null)
				this.ScopeControl.LanguageID = this.MyParentClass.languageID;

			// The column's Name is used as the translation key. For example, a column named
			// "Value" gets the header Translate("Value").
			foreach (DataGridViewColumn Col in ParametersdataGridView.Columns )
				Col.HeaderText = FastTranslate.Translate(Col.Name, MyParentClass.languageID);


			// The window title depends on the mode. This switch must stay after the Send Config
			// assignment above, because Export mode replaces that button's text with "Generate
			// Export".
			switch (Config.FormCase)
			{
				case Config.ShowingCase.Export:
					// The \n breaks are part of the key and must match the translation entry
					// exactly. They also become line breaks in the tooltip.
					LockValuestoolStripButton.ToolTipText = FastTranslate.Translate("Values are locked for editing in SafeMIRENO and can\nbe unlocked by entering correct password in\nUnlock menu or by clicking on this icon", MyParentClass.languageID);
					this.Text = FastTranslate.Translate("Parameter Export", MyParentClass.languageID);
					this.SendConfigtoolStripButton.Text = FastTranslate.Translate("Generate Export", MyParentClass.languageID);
					break;
				case Config.ShowingCase.MIRENO:
					LockValuestoolStripButton.ToolTipText = FastTranslate.Translate("Values are locked for editing and\ncan be unlocked by entering correct password in\nUnlock menu or by clicking on this icon", MyParentClass.languageID);
					// Vendor ID 9 gets its own window title in MIRENO mode.
					if (MyParentClass.VendorID == 9)
						this.Text = FastTranslate.Translate("Zallevia Parameter Editor For CMGA", MyParentClass.languageID);
					else
						this.Text = FastTranslate.Translate("SafeMIRENO Parameter Editor", MyParentClass.languageID);
					break;
				case Config.ShowingCase.Device:
					this.Text = FastTranslate.Translate("Device Interface", MyParentClass.languageID);
					break;
				case Config.ShowingCase.None:
					// None mode gets an empty title without going through the translator.
					this.Text = "";
					break;
				default:
					break;
			}
			// The connection library gets the same language ID, so texts that come from its own
			// dialogs follow the form.
			if (this.ConnectClass != null)
				this.ConnectClass.LanguageID = this.MyParentClass.languageID;
			// The handler is called with a null sender and null event args to refresh the view of
			// the current tree selection, so it has to cope with both being null.
			this.ElementstreeView_AfterSelect(null, null);
		}
		#endregion Initialisation

		//---------------------------------------------------------------
		#region Event handling

		private void OnConnect(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears the cached device info and resets the sync state, the same reset that OnGotoStop
		/// performs.
		/// </summary>
		private void OnDisconnect(object sender, System.EventArgs e)
		{
			//Disable all parts
			CurrentDeviceCompactInfo = null;
			CurrentDeviceModularInfo = null;
			CurrentSyncState = Config.SyncState.None;
		}
		/// <summary>
		/// Compares the connected device's CRCs with the loaded data and sets CurrentSyncState. The
		/// checks run in order: NoConfig first, then ConfigNotSync, then (for Compact only)
		/// ProgramNotSync, and Synced last. The first failing check wins.
		/// </summary>
		void GetSyncState()
		{

			// Device types other than Compact and Modular match no case and leave the state
			// unchanged.
			switch (ConnectClass.ConnectedDeviceType)
			{
				case ConnectionConfig.Connected_Device_Type.Compact:
					CurrentDeviceCompactInfo = ConnectClass.Diag_SystemInfo_Compact;
					// The cached info is overwritten even when it is null, but CurrentSyncState
					// then keeps its previous value, because the method returns before setting it.
					if (CurrentDeviceCompactInfo == null)
						return;

					//no Config
					if (!DataDoc.CompactCase || !MyParentClass.IsConfigLoaded)
					{
						// Reached when the loaded data is not a compact configuration or no
						// configuration is loaded. No CRC comparison happens then.
						CurrentSyncState = Config.SyncState.NoConfig;
						return;
					}

					// The reference CRCs come from the static Device.SMX data and are compared
					// with what the device reports.
					if (Device.SMX.CRC_Config != CurrentDeviceCompactInfo.CRC_Config)
					{
						CurrentSyncState = Config.SyncState.ConfigNotSync;
						return;
					}

					// The PLC program is checked only after the configuration CRC matched. For
					// example, matching config CRCs with different PLC CRCs give ProgramNotSync,
					// while different config CRCs give ConfigNotSync whatever the PLC CRCs are.
					if (Device.SMX.CRC_PLC != CurrentDeviceCompactInfo.CRC_PLC)
					{
						CurrentSyncState = Config.SyncState.ProgramNotSync;
						return;
					}

					CurrentSyncState = Config.SyncState.Synced;										
					break;
				case ConnectionConfig.Connected_Device_Type.Modular:
					CurrentDeviceModularInfo = ConnectClass.Diag_SystemInfo_Modular;
					if (CurrentDeviceModularInfo == null)
						return;
					//no Config
					if (!DataDoc.ModularCase || !MyParentClass.IsConfigLoaded)
					{
						CurrentSyncState = Config.SyncState.NoConfig;
						return;
					}

					// Modular devices compare only the param1 header CRC with CRC_Config2. There
					// is no program check, so a matching configuration gives Synced at once.
					if (Device.SMX100.smx100_param1_Header.crc_param1 != CurrentDeviceModularInfo.CRC_Config2)
					{
						CurrentSyncState = Config.SyncState.ConfigNotSync;
						return;
					}

					CurrentSyncState = Config.SyncState.Synced;
					break;
			}
							
		}

		/// <summary>
		/// Entering run mode is the point where the device's system info is read again and the sync
		/// state is recomputed.
		/// </summary>
		private void OnGotoRun()
		{
			GetSyncState();
		}

		/// <summary>
		/// Leaving run mode drops the cached info, so a stale sync state is not shown until the
		/// next run.
		/// </summary>
		private void OnGotoStop()
		{
			CurrentDeviceCompactInfo = null;
			CurrentDeviceModularInfo = null;
			CurrentSyncState = Config.SyncState.None;
		}



		#endregion Event handling

		#region Dialog_Close

		//close interface
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Once closing is pending, the handler does nothing more, so a second closing event
			// does not run Exit again.
			if (closingPending)	
				return;			
			Exit();
			// The null check allows the handler to be called directly without event args. A real
			// close is cancelled whenever Exit did not set closingPending.
			if (!closingPending && e !=null)
				e.Cancel = true;
		}

		#endregion Dialog_Close


		/// <summary>
		/// Walks Parent links up to the top-level node of the tree. A top-level node returns
		/// itself, and a node two levels down returns its grandparent. The argument must not be
		/// null, because node.Parent is read straight away.
		/// </summary>
		public TreeNode GetNodeCategory(TreeNode node)
		{
			while (node.Parent != null)
				node = node.Parent;

			return node;
		}



	}
}
