/*
 * Windows Forms user control that shows device diagnostics on tab pages and keeps them filled from
 * a background polling loop. RefreshHandle runs on the DiagRefresh thread, reads the block of data
 * that DisplayMode selects from ConnectClass, and stores it in fields such as PI_Compact,
 * SpeedEncoder or PrfCrc, setting a field to null when its read fails. Both the UI thread and that
 * loop use ConnectClass, Hold and the current axis and device, so CloseConnection sets Hold before
 * it drops the connection. The axis, device, count and language setters re-target the connection,
 * raise the change events and reload the selected tab through Refresh_Info. The Activate methods
 * add optional tab pages at run time.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ConnectionClassLibrary;
using System.Collections.Generic;
using System.Linq;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl
    {
        /// <summary>
        /// Handler type for OnAxisChange; the argument passed is the zero-based axis index, not the
        /// 1-based ID held in CurrentAxis.
        /// </summary>
        public delegate void AxisEventHandler(byte CurrentAxis);
        /// <summary>
        /// Handler type for OnDeviceChange; device IDs start at 0, so the argument is the same
        /// value that CurrentDevice holds.
        /// </summary>
        public delegate void DeviceEventHandler(byte CurrentDevice);
        public event AxisEventHandler OnAxisChange;
        public event DeviceEventHandler OnDeviceChange;
        /// <summary>
        /// When true, the polling loop reads Compact process data through the extended call into
        /// PI_Compact_EX instead of PI_Compact; modular and SCP devices ignore it.
        /// </summary>
        public bool ExtendedPI = false;
        public ConnectionConfig.Connected_Device_Type InitCase;
        public ConnectClass ConnectClass;
        
        /// <summary>
        /// Zero-based device ID last set through CurrentDevice and passed to
        /// ConnectClass.SetActiveDevice.
        /// </summary>
        byte CurrentDeviceIDValue = 0;
        /// <summary>
        /// Unit setting, stored in CurrentEnheit and returned unchanged by the getter.
        /// </summary>
        public short Einheit
        {
            get { return CurrentEnheit; }
            set
            {
                CurrentEnheit = value;
                int Count = EncPositiondataGridView.Rows.Count;
            }
        }

        /// <summary>
        /// Adds the log book page to the tab control; the polling loop fills LogBook only for SCP
        /// devices.
        /// </summary>
        public void ActivateLogBook()
        {
            DiagtabControl.Controls.Add(LogBooktabPage);
        }

        /// <summary>
        /// Adds the field bus page; as with the log book, only SCP devices get FBus data from the
        /// polling loop.
        /// </summary>
        public void ActivateFBus()
        {
            DiagtabControl.Controls.Add(FBustabPage);
        }        
        
        /// <summary>
        /// Appends the listener to m_listeners without checking for duplicates, so a listener added
        /// twice stays in the list twice.
        /// </summary>
        public void BlockValueAddListener(FunctionBlockEvent evt)
        {
            m_listeners.Add(evt);
        }

        /// <summary>
        /// Write-only way to hand the control its connection; passing null makes HasConnection
        /// false.
        /// </summary>
        public ConnectClass SetConnection { set { ConnectClass = value; } }
        
        /// <summary>
        /// Sets Hold first, so the polling loop stops issuing reads before the connection is put
        /// into idle and released.
        /// </summary>
        public void CloseConnection()
        {
            Hold = true;
            // The finally block drops the reference even when TryIdle throws, so HasConnection
            // reads false after this call in every case.
            try
            {
                if (!ConnectClass.IsIdle)
                    ConnectClass.TryIdle();
            }
            finally
            {
                ConnectClass = null;
            }
        }

        /// <summary>
        /// True from SetConnection until CloseConnection runs or null is assigned.
        /// </summary>
        public bool HasConnection { get { return (ConnectClass != null); } }

        /// <summary>
        /// CRCs from the last PrfSmfCRC pass; they stay 0 for modular devices and until a compact
        /// read completes.
        /// </summary>
        int PrfCrc = 0;
        int SmfCrc = 0;
        int CLanguageID = 0;
        /// <summary>
        /// The polling loop starts in PrfSmfCRC mode, so before any tab changes the mode only the
        /// PRF/SMF CRCs are read.
        /// </summary>
        DisplayModes DisplayMode = DisplayModes.PrfSmfCRC;

        /// <summary>
        /// Axis IDs are 1-based, so this gives the zero-based index, for example CurrentAxis 3
        /// gives 2.
        /// </summary>
        public int CurrentActuallAxis { get { return CurrentAxisIDValue - 1; } }

        public byte CurrentAxis
        {
            get
            {
                return CurrentAxisIDValue;
            }
            // An axis ID of 0 is ignored, so the stored ID stays at 1 or more once it has been
            // set.
            set
            {
                if (value < 1)
                    return;
                CurrentAxisIDValue = value;
                // Only modular devices are re-addressed per axis; for other device types the ID is
                // only stored and reported.
                if (ConnectClass != null && ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Modular)
                    ConnectClass.SetAccessID(CurrentAxisIDValue);
                // Copies the event to a local first, so a handler removed by another thread
                // between the null check and the call cannot leave a null delegate to invoke.
                AxisEventHandler dele = OnAxisChange;
                if (dele != null)
                    dele((byte)(CurrentAxisIDValue - 1));
            }
        }
        /// <summary>
        /// Rebuilds the axis list as translated entries numbered from 1, for example a value of 3
        /// gives Axis 1, Axis 2 and Axis 3, then selects the first entry. A value of 0 or less
        /// leaves the list empty with no selection.
        /// </summary>
        public int MaxAxis
        {
            set
            {
                AxiscomboBox.Items.Clear();
                for (int i = 1; i <= value; i++)
                    AxiscomboBox.Items.Add(FastTranslate.Translate("Axis", CLanguageID) + " " + i.ToString());
                if (AxiscomboBox.Items.Count > 0)
                    AxiscomboBox.SelectedIndex = 0;

                // Reloads the selected tab so it matches the new axis count.
                Refresh_Info();
            }
        }

        public byte CurrentDevice
        {
            get
            {
                return CurrentDeviceIDValue;
            }
            set
            {
                // A byte is never below zero, so every value, including device 0, is stored and
                // passed on.
                if (value < 0)
                    return;
                CurrentDeviceIDValue = value;
                // Unlike CurrentAxis, this re-targets the connection for every device type, as
                // long as a connection is set.
                if (ConnectClass != null)
                    ConnectClass.SetActiveDevice(CurrentDeviceIDValue);
                DeviceEventHandler dele = OnDeviceChange;
                if (dele != null)
                    dele(CurrentDeviceIDValue);
            }
        }
        /// <summary>
        /// Fills Devices with zero-based, translated entries, for example a value of 2 gives Device
        /// 0 and Device 1; unlike MaxAxis, it selects nothing.
        /// </summary>
        public int MaxDevice
        {
            set
            {
                Devices.Clear();
                for (int i = 0; i < value; i++)
                    Devices.Add(FastTranslate.Translate("Device", CLanguageID) + " " + i.ToString());

                Refresh_Info();
            }
        }
        /// <summary>
        /// Calls the enter handler of the selected tab again with a null sender, so that page
        /// reloads for the changed axis or device. Only the encoder position, encoder interface and
        /// firmware info pages are handled; any other selected page is left as it is.
        /// </summary>
        public void Refresh_Info()
        {
            if (DiagtabControl.SelectedTab == EncoderPositiontabPage)
                EncoderPositiontabPage_Enter(null, EventArgs.Empty);
            if (DiagtabControl.SelectedTab == EncoderInterfacetabPage)
                EncoderInterfacetabPage_Enter(null, EventArgs.Empty);
            if (DiagtabControl.SelectedTab == FirmwareInfotabPage)
                FirmwareInfotabPage_Enter(null, EventArgs.Empty);
        }

        int s_positionOrgA;
        int s_positionOrgB;

        private System.ComponentModel.IContainer components = null;
        private TabControl DiagtabControl;
        private TabPage ProcessImgtabPage;
        private TableLayoutPanel ProcessImagetableLayoutPanel;
        private Label PIIDlabel;
        private DataGridView PAAdataGridView;
        private DataGridView PAEdataGridView;
        private Label PITickerlabel;
        private TabPage SystemInfotabPage;
        private DataGridView SystemInfodataGridView;
        private DataGridViewTextBoxColumn SIDescriptiondataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn SIValuedataGridViewTextBoxColumn;
        private TabPage EncoderPositiontabPage;
        private TableLayoutPanel EncoderPositiontableLayoutPanel;
        private DataGridView EncPositiondataGridView;
        private Panel EncoderPositionConfigpanel;
        public ComboBox AxiscomboBox;
        private Label Axislabel;
        private TabPage EncoderInterfacetabPage;
        private DataGridView EncInterfacedataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Timer Statustimer;
        private TabPage MIRENOInfotabPage;
        private DataGridView MIRENOInfodataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private TabPage FunctionBlocktabPage;
        private DataGridView FunctionBlockdataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn BlkIDColumn;
        private DataGridViewTextBoxColumn SymbolAddressColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn FP_BlkIDColumn;
        private DataGridViewTextBoxColumn FP_SymbolAddressColumn;
        private DataGridViewTextBoxColumn FP_ValueColumn;
        private DataGridViewTextBoxColumn FP_DescriptionColumn;
        private TabPage AlarmMutingtabPage;
        private DataGridView AlarmMutingdataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn Active;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn Alarm;
        private DataGridViewTextBoxColumn PAAIdx;
        private DataGridViewTextBoxColumn PAAName;
        private DataGridViewTextBoxColumn PAAValue;
        private DataGridViewTextBoxColumn PAEIdx;
        private DataGridViewTextBoxColumn PAEName;
        private DataGridViewTextBoxColumn PAEValue;
        private TableLayoutPanel ProcessDatatableLayoutPanel;
        private DataGridView ProcessDatadataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private Label ProcessDatalabel;
        private SplitContainer ProcesssplitContainer;
        private TabPage PRFSMFtabPage;
        private DataGridView PrfSmfdataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Snapshot;
        private DataGridViewTextBoxColumn Distance;
        private Button Snapshotbutton;
        private TabPage FirmwareInfotabPage;
        private DataGridView FirmwareInfodataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        public ComboBox EncoderPosition_DevicecomboBox;
        private Label EncoderPosition_Devicelabel;
        private TableLayoutPanel EncoderInterfaceLayoutPanel;
        private Panel EncoderInterfaceConfigpanel;
        public ComboBox EncoderInterface_DevicecomboBox;
        private Label EncoderInterface_Devicelabel;
        private TableLayoutPanel FirmwareInfoLayoutPanel;
        private Panel FirmwareInfoConfigpanel;
        public ComboBox FirmwareInfo_DevicecomboBox;
        private Label FirmwareInfo_Devicelabel;
        private TabPage LogBooktabPage;
        private DataGridView LogBookdataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private TabPage FBustabPage;
        private DataGridView FBusdataGridView;
        private DataGridViewTextBoxColumn AddressdataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn FSoEStatusdataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn FSoEAdrdataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MasterColumn;
        private DataGridViewTextBoxColumn SlaveColumn;

        /// <summary>
        /// Stores the language ID, then re-translates the tab titles, the axis label, the three
        /// device labels (which share one string) and the control's own text. Axis and device list
        /// entries keep their old language until MaxAxis or MaxDevice is set again.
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
                ProcessImgtabPage.Text = FastTranslate.Translate("Process Img", CLanguageID);
                SystemInfotabPage.Text = FastTranslate.Translate("System Info", CLanguageID);
                MIRENOInfotabPage.Text = FastTranslate.Translate("MIRENO Info", CLanguageID);
                FunctionBlocktabPage.Text = FastTranslate.Translate("Function Block", CLanguageID);
                EncoderPositiontabPage.Text = FastTranslate.Translate("Encoder Position", CLanguageID);
                EncoderInterfacetabPage.Text = FastTranslate.Translate("Encoder Interface", CLanguageID);
                FirmwareInfotabPage.Text = FastTranslate.Translate("Firmware Info", CLanguageID);
                Axislabel.Text = FastTranslate.Translate("Axis", CLanguageID);
                FirmwareInfo_Devicelabel.Text = EncoderInterface_Devicelabel.Text = EncoderPosition_Devicelabel.Text = FastTranslate.Translate("Device", CLanguageID);
                Text = FastTranslate.Translate("Diagnosis", CLanguageID);
            }
        }


        /// <summary>
        /// Duration in milliseconds of the last completed polling pass, measured from the start of
        /// the pass to the end of its reads.
        /// </summary>
        public int Chronometer = 0;
        /// <summary>
        /// RefreshHandle checks this thread's state to know when to stop, so the loop must run on
        /// DiagRefresh and the field must be set before the loop starts.
        /// </summary>
        private Thread DiagRefresh;
        /// <summary>
        /// Polling loop: each pass reads only the data for the current DisplayMode, picking the
        /// call by device type, and stores it in the matching field. A read that reports failure
        /// sets its field to null so the display can tell that no data is there. A mode with no
        /// branch for the device type leaves its field unchanged.
        /// </summary>
        private void RefreshHandle()
        {
            do
            {
                DateTime t1 = DateTime.Now;
                // While Hold is set, no reads are made and each pass only waits 40 ms on the
                // connection.
                if (ConnectClass == null || Hold)
                    ConnectClass.Wait(40);                  
                else 
                {
                    // Any exception from a read is swallowed, so a failed pass neither ends the
                    // thread nor clears the fields it had not yet reached.
                    try
                    {
                        switch (DisplayMode)
                        {
                            case DisplayModes.ProcessImage:
                            // Process image and function block pages share one read; each device
                            // family fills its own buffer, so only the one for SupposedDeviceType
                            // changes.
                            case DisplayModes.FunctionBlock:
                                switch (ConnectClass.SupposedDeviceType)
		                        {
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        if (ExtendedPI)
                                        {
                                            if (!ConnectClass.Diag_ProcessData_Compact_EX(ref PI_Compact_EX))
                                                PI_Compact_EX = null;
                                        }
                                        else
                                        {
                                            if (!ConnectClass.Diag_ProcessData_Compact(ref PI_Compact))
                                                PI_Compact = null;
                                        }
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        if (!ConnectClass.Diag_ProcessData_Modular(ref PI_Modular))
                                            PI_Modular = null;
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.SCP:
                                        if (!ConnectClass.Diag_ProcessData_SCP(ref PI_SCP))
                                            PI_SCP = null;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // System info is taken from properties into SI_Compact, SI_Modular or
                            // SI_SCP, so the buffer of the other device types is kept as it was.
                            case DisplayModes.SystemInfo:
                                switch (ConnectClass.SupposedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        SI_Compact = ConnectClass.Diag_SystemInfo_Compact;                                        
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        SI_Modular = ConnectClass.Diag_SystemInfo_Modular;   
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.SCP:
                                        SI_SCP = ConnectClass.Diag_SystemInfo_SCP;   
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // MIRENO CRC tables exist only for compact and modular devices; the
                            // choice follows ConnectedDeviceType, not SupposedDeviceType as the
                            // process image does.
                            case DisplayModes.MIRENOInfo:
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        MIRENO_CRC_Compact = ConnectClass.Download_CRC_TABLE_Compact();   
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        MIRENO_CRC_Modular = ConnectClass.Download_CRC_TABLE_Modular();   
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case DisplayModes.EncoderPosition:
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        // Compact and modular both read the speed encoder for the
                                        // 1-based CurrentAxisIDValue; for modular devices the
                                        // access ID was also set to that axis by the CurrentAxis
                                        // setter.
                                        if (!ConnectClass.Scope_SpeedEncoder(ref SpeedEncoder, CurrentAxisIDValue))
                                            SpeedEncoder = null;
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        if (!ConnectClass.Scope_SpeedEncoder(ref SpeedEncoder, CurrentAxisIDValue))
                                            SpeedEncoder = null;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case DisplayModes.EncoderInterface:
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        if (!ConnectClass.Diag_PicEncoderPass1(ref PicEncoder))
                                            PicEncoder = null;
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        // Modular devices have no encoder interface data, so the
                                        // buffer is cleared and the page shows nothing.
                                        PicEncoder = null;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case DisplayModes.AlarmMuting:
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        if (!ConnectClass.Diag_AlarmMuting(ref GAMData))
                                            GAMData = null;
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        // Alarm muting is only read from compact devices; for
                                        // modular devices GAMData is cleared on each pass.
                                        GAMData = null;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case DisplayModes.PrfSmfCRC:
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        // The read zeroes its out values first, so it gets locals and the
                                        // fields the display reads change only once the read is over.
                                        ConnectClass.Download_PRFSMF_CRC(out int smf, out int prf);
                                        SmfCrc = smf;
                                        PrfCrc = prf;
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        // Modular devices have no PRF/SMF CRCs, so both fields are
                                        // reset to 0 on every pass.
                                        SmfCrc = 0;
                                        PrfCrc = 0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case DisplayModes.LogBook:
                                // Log book data is read only from SCP devices; for any other type
                                // LogBook keeps whatever it last held.
                                switch (ConnectClass.SupposedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.SCP:
                                        if (!ConnectClass.Diag_LogBookData_SCP(ref LogBook))
                                            LogBook = null;
                                        break;
                                }
                                break;
                            case DisplayModes.FBus:
                                // Field bus data is read only from SCP devices; for other types
                                // FBus is left unchanged.
                                switch (ConnectClass.SupposedDeviceType)
                                {
                                    case ConnectionConfig.Connected_Device_Type.SCP:
                                        if (!ConnectClass.Diag_FBusData_SCP(ref FBus))
                                            FBus = null;
                                        break;
                                }
                                break;
                            case DisplayModes.FirmwareInfo:
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    // Compact devices have no hidden firmware parameters, so
                                    // FirmwareInfo is cleared; only modular devices fill it.
                                    case ConnectionConfig.Connected_Device_Type.Compact:
                                        FirmwareInfo = null;
                                        break;
                                    case ConnectionConfig.Connected_Device_Type.Modular:
                                        FirmwareInfo = ConnectClass.Diag_HiddenFirmwareParam_Modular;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }

                    }catch{}

                    // Records how long the reads took, including passes whose reads threw.
                    Chronometer = (int)DateTime.Now.Subtract(t1).TotalMilliseconds;
                    // With a connection that is disconnected or of unknown type, the pass waits 40
                    // ms before the next one. A working connection gets no pause, so passes then
                    // run back to back, timed only by the reads themselves.
                    if (ConnectClass != null)
                        if (ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Unknown || ConnectClass.Connection_State == ConnectionConfig.Connect_State.Disconnected)
                            ConnectClass.Wait(40);
                }
            } while (DiagRefresh.ThreadState != ThreadState.AbortRequested && !IsDisposed);
        }

        /// <summary>
        /// Adds the function block page, which shares the process image read in the polling loop.
        /// </summary>
        public void ActivateFunctionBlock()
        {
            DiagtabControl.Controls.Add(FunctionBlocktabPage);
        }
               
        /// <summary>
        /// Only stores the flag in SerialNumberVisible; nothing shown here redraws a page when it
        /// changes.
        /// </summary>
        public void ShowSerialNumber(bool flag)
        {
            SerialNumberVisible = flag;
        }

        /// <summary>
        /// Shows or hides the MIRENO info page; the Contains checks make repeated calls with the
        /// same flag do nothing.
        /// </summary>
        public void ActivateMIRENOInfo(bool flag)
        {
            if (flag)
            {
                if (!DiagtabControl.TabPages.Contains(MIRENOInfotabPage))
                    DiagtabControl.TabPages.Add(MIRENOInfotabPage);
            }
            else
            {
                if (DiagtabControl.TabPages.Contains(MIRENOInfotabPage))
                    DiagtabControl.TabPages.Remove(MIRENOInfotabPage);
            }
                
        }
        /// <summary>
        /// Shows or hides the PRF/SMF CRC page with the same Contains checks, so calling it twice
        /// with true still leaves a single page.
        /// </summary>
        public void ActivatePrfSmfInfo(bool flag)
        {
            if (flag)
            {
                if (!DiagtabControl.TabPages.Contains(PRFSMFtabPage))
                    DiagtabControl.TabPages.Add(PRFSMFtabPage);
            }
            else if (DiagtabControl.TabPages.Contains(PRFSMFtabPage))
                DiagtabControl.TabPages.Remove(PRFSMFtabPage);    
        }

        /// <summary>
        /// Same show and hide rule as the MIRENO info page.
        /// </summary>
        public void ActivateFirmwareInfo(bool flag)
        {
            if (flag)
            {
                if (!DiagtabControl.TabPages.Contains(FirmwareInfotabPage))
                    DiagtabControl.TabPages.Add(FirmwareInfotabPage);
            }
            else
            {
                if (DiagtabControl.TabPages.Contains(FirmwareInfotabPage))
                    DiagtabControl.TabPages.Remove(FirmwareInfotabPage);
            }
        }

    }
}
