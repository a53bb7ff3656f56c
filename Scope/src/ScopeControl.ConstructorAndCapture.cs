/*
 * Builds and drives a scope user control that polls a connected device for diagnostic values and
 * plots them over time. The constructor fills the scheme list, and LanguageID later overwrites
 * those entries by index with translations. The axis and access-ID combobox handlers route user
 * choices into the CurrentAxis and CurrentAccessID setters, which push the ID to the connection
 * and raise change events. DeviceClockGen_Clock is the per-tick loop: it chooses idle, read-only
 * or capturing mode from ConnectClass, Capturing and Hold, then reads the record for
 * CurrentSchemaValue under LiveValuesLock. It writes LiveValues and the two plots, then updates
 * LiveOutputs, min/max, the output-change hold, the Y range and the visible X window.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ConnectionClassLibrary;

namespace Scope
{
    #region Class ScopeControl
    public partial class ScopeControl : System.Windows.Forms.UserControl, IDisposable
    // Control, with labels etc on it
    // the individual labels on the control can be translated to different languages
    {
        /// <summary>
        /// Setting this re-translates every visible caption; the getter only returns the stored ID.
        /// </summary>
        public int LanguageID {
            get { 
                return CLanguageID; 
            }
            set {
                CLanguageID = value;
                this.Text = FastTranslate.Translate(ScopeXMLHeader, CLanguageID);
 
                this.Schemlabel.Text = FastTranslate.Translate("Scheme", CLanguageID);

                Savebutton.Text = FastTranslate.Translate("Save", CLanguageID);
                Loadbutton.Text = FastTranslate.Translate("Load", CLanguageID);
                Importbutton.Text = FastTranslate.Translate("Import", CLanguageID);
                Exportbutton.Text = FastTranslate.Translate("Export", CLanguageID);

                // Items are overwritten by index in the order the constructor adds them, so the
                // combobox must already hold at least 11 entries.
                SchemacomboBox.Items[0] = FastTranslate.Translate("Encoder Data", CLanguageID);
                SchemacomboBox.Items[1] = FastTranslate.Translate("Speed Encoder", CLanguageID);
                SchemacomboBox.Items[2] = FastTranslate.Translate("Data SSX1 Block", CLanguageID);
                SchemacomboBox.Items[3] = FastTranslate.Translate("Data SSX2 Block", CLanguageID);
                SchemacomboBox.Items[4] = FastTranslate.Translate("Data SSX3 Block", CLanguageID);
                SchemacomboBox.Items[5] = FastTranslate.Translate("Data SSX4 Block", CLanguageID);
                SchemacomboBox.Items[6] = FastTranslate.Translate("SEL (Time Based)", CLanguageID);
                SchemacomboBox.Items[7] = FastTranslate.Translate("SLS Filter", CLanguageID);
                SchemacomboBox.Items[8] = FastTranslate.Translate("SCA Filter", CLanguageID);
                SchemacomboBox.Items[9] = FastTranslate.Translate("Sensor Pass", CLanguageID);
                SchemacomboBox.Items[10] = FastTranslate.Translate("Encoder Position", CLanguageID);
                
                Devicelabel.Text = FastTranslate.Translate("Device", CLanguageID);

                // Entries 11 and 12 exist only when AnalogFunctions is true, the same condition
                // under which the constructor adds them.
                if (this.AnalogFunctions) {
                    SchemacomboBox.Items[11] = FastTranslate.Translate("Analog Filter", CLanguageID);
                    SchemacomboBox.Items[12] = FastTranslate.Translate("Analog Adder", CLanguageID);
                }
                
                this.MitovScope.XAxis.AxisLabel.Text = FastTranslate.Translate("Time", CLanguageID) + " (ms)";
                this.MitovScope.YAxis.AxisLabel.Text  = FastTranslate.Translate("Value", CLanguageID);               
                // The button text is translated from its own current caption, which CaptureLabel
                // sets to either "Stop" or "Capture".
                this.SSbutton.Text = FastTranslate.Translate(this.SSbutton.Text, CLanguageID);
                this.Resetbutton.Text  = FastTranslate.Translate("Reset", CLanguageID);
                OutputsdataGridView.Columns["Trigger"].HeaderText = FastTranslate.Translate("Hold on change", CLanguageID);
            }
        }

        /// <summary>
        /// Zero-based form of CurrentAxis, so axis 1 maps to 0.
        /// </summary>
        public int CurrentActuallAxis {
            get {
                return CurrentAxisIDValue - 1;
            }            
        }

        /// <summary>
        /// Axis IDs are one-based; 0 is rejected by the setter below.
        /// </summary>
        private byte CurrentAxisIDValue = 0x01;
        public byte CurrentAxis {
            get {
                return CurrentAxisIDValue;
            }
            set {
                // Values below 1 are ignored, so a combobox index of -1 (which becomes 0) leaves
                // the axis unchanged.
                if (value < 1) return;
                CurrentAxisIDValue = value;
                // The status timer is stopped while the access ID is switched on a modular device
                // and started again afterwards, even if it had been stopped before.
                Statustimer.Enabled = false;
                if (ConnectClass != null && ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Modular) ConnectClass.SetAccessID(CurrentAxisIDValue);                
                Statustimer.Enabled = true;
                // Subscribers get the zero-based axis: setting 3 raises OnAxisChange(2).
                if (OnAxisChange != null) OnAxisChange(Convert.ToByte(CurrentAxisIDValue - 1));
            }
        }

        private byte CurrentAccessIDValue = 0x01;
        public byte CurrentAccessID {
            get {
                return CurrentAccessIDValue;
            }
            set {
                // Like CurrentAxis, 0 is ignored so an empty combobox selection cannot store it.
                if (value < 1) return;
                CurrentAccessIDValue = value;
                // The event carries the current schema and the zero-based axis index taken from
                // CurrentAxisIDValue.
                if (OnAccessIDChange != null) OnAccessIDChange(CurrentSchema, Convert.ToByte(CurrentAxisIDValue - 1));
            }
        }

        /// <summary>
        /// Backing value of CurrentSchema; the capture loop switches on it to pick which device
        /// record to read.
        /// </summary>
        private ScopeType CurrentSchemaValue = ScopeType.eSpeedEncoder;

        public bool HasConnection {
            get {
                return ConnectClass != null;
            }
        }

        /// <summary>
        /// Stops capturing and holds the display before the connection is released, so the next
        /// clock tick takes the early-return path. It expects a connection; HasConnection can be
        /// checked first.
        /// </summary>
        public void CloseConnection() {
            Capturing = false;
            Hold = true;

            try
            {
                // The device is asked to go idle only if it is not idle already.
                if (!ConnectClass.IsIdle)
                {
                    ConnectClass.TryIdle();
                }
            }
            finally
            {
                // Runs in finally so the reference is dropped even when TryIdle throws.
                ConnectClass = null;
            }
        }

        /// <summary>
        /// Divisors applied to raw speed/acceleration (VFactor) and position (PFactor) values
        /// before they are shown.
        /// </summary>
        public long VFactor = 1;
        public long PFactor = 1;
        /// <summary>
        /// Unit selector; the value 5 makes the filter schemes divide their integral by a further
        /// 60.
        /// </summary>
        public short Einheit = 1;

        /// <summary>
        /// The capture cases write indices 0 to 3, so the schema change must size this array before
        /// capturing starts.
        /// </summary>
        public double[] LiveValues = new double[1];
        // LiveValues is replaced when the schema changes, so its readers and writers lock this.
        private readonly object LiveValuesLock = new object();
        /// <summary>
        /// Parallel to LiveValues: GetMinMax indexes both by LiveValues.Length, so these must be at
        /// least as long.
        /// </summary>
        public double[] MaxValues = new double[1];
        public double[] MinValues = new double[1];
        /// <summary>
        /// One flag per output bit 0 to 7, written under a lock on the array itself.
        /// </summary>
        public bool[] LiveOutputs = new bool[8];

        /// <summary>
        /// While true, each clock tick only refreshes scope properties and returns without reading
        /// the device.
        /// </summary>
        public bool Hold = true;

        public bool AnalogFunctions = true;

        private List<string> Devices = new List<string>();

        /// <summary>
        /// Start of the current capture segment; DateTime(0) means no segment is running.
        /// </summary>
        public DateTime TimeSeed = new DateTime(0);

        /// <summary>
        /// Switches the shared ID combobox to axis selection, listing 1 to MaxAxis.
        /// </summary>
        private void ShowAxisCase() {
            IDlabel.Text = FastTranslate.Translate("Axis", CLanguageID);
            CurrentIDCase = IDCase.Axis;
            IDcomboBox.Items.Clear();
            for (int i = 1; i <= MaxAxis; i++) {
                IDcomboBox.Items.Add(i.ToString());              
            }
            // Selecting an index fires IDcomboBox_SelectedIndexChanged, which writes CurrentAxis
            // back. With MaxAxis 4 and CurrentAxis 6, index 0 is chosen and the axis becomes 1.
            if (IDcomboBox.Items.Count > (CurrentAxis - 1)) {
                IDcomboBox.SelectedIndex = CurrentAxis - 1;
            }
            else if (IDcomboBox.Items.Count > 0) {
                IDcomboBox.SelectedIndex = 0; 
            }
        }

        /// <summary>
        /// Same pattern as ShowAxisCase, listing access IDs 1 to MaxAccessID.
        /// </summary>
        private void ShowAccessIDCase() {
            IDlabel.Text = FastTranslate.Translate("Access ID", CLanguageID);
            CurrentIDCase = IDCase.AccessID;
            IDcomboBox.Items.Clear();
            for (int i = 1; i <= MaxAccessID; i++)
            {
                IDcomboBox.Items.Add(i.ToString());
            }
            // An out-of-range stored ID falls back to the first entry, which resets
            // CurrentAccessID to 1 through the change handler.
            if (IDcomboBox.Items.Count > (CurrentAccessID - 1))
            {
                IDcomboBox.SelectedIndex = CurrentAccessID - 1;
            }
            else if (IDcomboBox.Items.Count > 0)
            {
                IDcomboBox.SelectedIndex = 0;
            }
        }
        
        public ScopeControl(bool InAnalogFunctions = true)
        // constructor
        // set properties etc
        {
            // Must be set before the item list is built, because it decides whether the two analog
            // schemes are added.
            AnalogFunctions = InAnalogFunctions;
            InitializeComponent();
            // Clears designer-created rows and items so the lists start empty.
            this.CursordataGridView.Rows.Clear();
            this.SchemacomboBox.Items.Clear();
            // The order of these entries defines the scheme index that
            // SchemacomboBox_SelectedIndexChanged casts to ScopeType and that LanguageID
            // overwrites by position.
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Encoder Data", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Speed Encoder", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Data SSX1 Block", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Data SSX2 Block", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Data SSX3 Block", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Data SSX4 Block", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("SEL (Time Based)", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("SLS Filter", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("SCA Filter", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Sensor Pass", CLanguageID));
            this.SchemacomboBox.Items.Add(FastTranslate.Translate("Encoder Position", CLanguageID));
            if (this.AnalogFunctions) {
                this.SchemacomboBox.Items.Add(FastTranslate.Translate("Analog Filter", CLanguageID));
                this.SchemacomboBox.Items.Add(FastTranslate.Translate("Analog Adder", CLanguageID));
            }
            this.MoveToScalePoint(0);
        }

        /// <summary>
        /// Maps the zero-based combobox index to a one-based ID, routed by which list ShowAxisCase
        /// or ShowAccessIDCase last filled.
        /// </summary>
        private void IDcomboBox_SelectedIndexChanged(object sender, EventArgs e) {
            switch (CurrentIDCase) {
                case IDCase.Axis:
                    CurrentAxis = Convert.ToByte(IDcomboBox.SelectedIndex + 1);
                    break;
                case IDCase.AccessID:
                    CurrentAccessID = Convert.ToByte(IDcomboBox.SelectedIndex + 1);
                    // Sends the stored access ID; if the setter rejected a 0, this resends the
                    // previous ID. Needs a live ConnectClass.
                    ConnectClass.SetAccessID(CurrentAccessID);
                    break;
            }
        }

        private void SchemacomboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // The cast relies on ScopeType's numeric values following the combobox order built in
            // the constructor.
            this.CurrentSchema = (ScopeType)SchemacomboBox.SelectedIndex;
        }

        /// <summary>
        /// Largest absolute plotted value seen so far, starting at 100 and 1. The capture loop only
        /// ever raises them.
        /// </summary>
        private double MaxYAxis = 100, MaxYAxis_Ori = 1;

        #region Name in CursordataGrid finden, wenn nicht da, neuen an  gegebener Stelle erstellen!
        // Parameter: Name der Zeile, Zeile in die eingeordnet wird, wenn sie noch nicht vorhanden ist (default: an letzter Stelle)
        // Output: Index, der Zeile mit dem gesuchten Namen
        private int CursordataGridViewRowIndex(string Name, int Add = -1) {
            // The match is case-insensitive on the first cell: searching "min" finds a row named
            // "Min".
            foreach (DataGridViewRow Row in CursordataGridView.Rows) {
                if (Row.Cells[0].Value.ToString().ToUpper().Equals(Name.ToUpper())) {
                    return Row.Index;
                }
            }
            // Create one, if there is none!
            if (Add != -1 && CursordataGridView.Columns.Count > 0) {
                CursordataGridView.Rows.Insert(Add, 1);
                CursordataGridView.Rows[Add].Cells[0].Value = Name;
                return Add;
            } else {
                return -1;
            }
        }
        #endregion

        #region Log Max-Min-Value
        // Records the highest and smallest Value of the last recordings
        private void GetMinMax(long timepoint) {                    
            // Reads the TimePoint field. At TimePoint 0 both extremes are reset to the current
            // value; after that they only widen.
            for (int i = 0; i < LiveValues.Length; i++) {
                if (MinValues[i] > LiveValues[i] || TimePoint == 0) {
                    MinValues[i] = LiveValues[i];
                }               
                if (MaxValues[i] < LiveValues[i] || TimePoint == 0) {
                    MaxValues[i] = LiveValues[i];
                }
            }
        }
        #endregion

        #region Loop for PeakData
        // Calls the update function of ConnectClass in regular intervals
        private void DeviceClockGen_Clock(object sender, EventArgs e) {
            // Start time of this tick, used at the end to measure how long the tick took
            // (Chronometer).
            DateTime start = DateTime.Now;            
            // When true, values are read into LiveValues but nothing is added to the plots or the
            // min/max.
            bool PutData = false;
            short Outputs = 0x00;
            // Not capturing, held or disconnected: the running segment, if any, is closed first.
            if (ConnectClass == null || !Capturing || Hold) {
                if (TimeSeed != new DateTime(0)) {
                    // Elapsed segment time is banked in RecordedMS so a later resume continues the
                    // time axis. After 1500 ms of capture, RecordedMS becomes 1500 and the next
                    // segment starts there.
                    RecordedMS += (long)DateTime.Now.Subtract(TimeSeed).TotalMilliseconds;
                    TimeSeed = new DateTime(0);
                }
                // Without a connection or while held, only the display is refreshed.
                if (ConnectClass == null || Hold) {
                    this.SetScopeProperties();
                    ConnectionClassLibrary.ConnectClass.Wait(8);
                    return;
                } else if (ConnectClass.Device_State != ConnectionConfig.Device_State.Failure && ConnectClass.Device_State == ConnectionConfig.Device_State.Run && ConnectClass.Device_State != ConnectionConfig.Device_State.Alarm && ConnectClass.Device_State != ConnectionConfig.Device_State.RunIntern) {
                    this.SetScopeProperties();
                    ConnectionClassLibrary.ConnectClass.Wait(8);
                    ConnectClass.Transmit_State = ConnectionConfig.Transmit_State.Idle;
                    return;
                }
                // Connected and not held but not capturing, in any state but Run: live values are
                // still read so they can be shown, but not plotted.
                ConnectClass.Transmit_State = ConnectionConfig.Transmit_State.Scope;
                PutData = true;
            } else {
                // While capturing, any state other than Failure, Alarm, RunIntern or Run stops
                // capturing and sets the transmit mode back to Idle.
                if (ConnectClass.Device_State != ConnectionConfig.Device_State.Failure && ConnectClass.Device_State != ConnectionConfig.Device_State.Alarm && ConnectClass.Device_State != ConnectionConfig.Device_State.RunIntern && ConnectClass.Device_State != ConnectionConfig.Device_State.Run) {                    
                    this.SetScopeProperties();
                    ConnectionClassLibrary.ConnectClass.Wait(8);
                    ConnectClass.Transmit_State = ConnectionConfig.Transmit_State.Idle;
                    Capturing = false;
                    return;
                } else {
                    ConnectClass.Transmit_State = ConnectionConfig.Transmit_State.Scope;
                    // The first tick of a segment sets the seed and marks FirstCapture, so the
                    // output-change hold below skips the comparison with stale outputs.
                    if (TimeSeed == new DateTime(0)) {
                        FirstCapture = true;
                        TimeSeed = DateTime.Now;
                    }
                }
            }
            // Milliseconds since the segment started plus earlier banked segments, used as the X
            // coordinate of every point added this tick.
            this.TimePoint = (long)DateTime.Now.Subtract(TimeSeed).TotalMilliseconds + RecordedMS;

            // Get Diagnose Values
            Outputs = 0x00;
            bool dataAvailable = false;
            // Held for the whole read so a schema change cannot replace LiveValues while a case
            // writes into it.
            lock (LiveValuesLock)
            {
                // Exactly one case runs. Each one that gets data sets dataAvailable to true and
                // copies the record's output bits into Outputs.
                switch (CurrentSchemaValue)
                {
                    case ScopeType.eEncoder:
                        ConnectionConfig.Scope_Encoder_Typ Encoder = null;
                        if (ConnectClass.Scope_ScopeEncoder(ref Encoder, CurrentAxis))
                        {
                            // Channel order: 0 acceleration, 1 and 2 positions A and B, 3 speed A.
                            // Speed-type values are divided by VFactor and positions by PFactor.
                            LiveValues[0] = Convert.ToDouble(Encoder.acc_system) / VFactor;
                            LiveValues[1] = Convert.ToDouble(Encoder.position20A) / PFactor;
                            LiveValues[2] = Convert.ToDouble(Encoder.position20B) / PFactor;
                            LiveValues[3] = Convert.ToDouble(Encoder.vsystemA) / VFactor;
                            Outputs = Encoder.Outputs;
                            dataAvailable = !dataAvailable;
                            if (!PutData)
                            {
                                MitovScope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.acc_system) / VFactor);
                                MitovScope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.position20A) / PFactor);
                                MitovScope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.position20B) / PFactor);
                                MitovScope.Channels[3].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.vsystemA) / VFactor);
                                Fullscope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.acc_system) / VFactor);
                                Fullscope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.position20A) / PFactor);
                                Fullscope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.position20B) / PFactor);
                                Fullscope.Channels[3].Data.AddXYPoint(TimePoint, Convert.ToDouble(Encoder.vsystemA) / VFactor);
                            }
                        }
                        break;
                    case ScopeType.eSpeedEncoder:
                        ConnectionConfig.Scope_SpeedEncoder_Typ SpeedEncoder = null;
                        if (ConnectClass.Scope_SpeedEncoder(ref SpeedEncoder, CurrentAxis))
                        {
                            LiveValues[0] = Convert.ToDouble(SpeedEncoder.vsystemA) / VFactor;
                            LiveValues[1] = Convert.ToDouble(SpeedEncoder.vsystemB) / VFactor;
                            LiveValues[2] = Convert.ToDouble(SpeedEncoder.vdiff) / VFactor;
                            Outputs = SpeedEncoder.Outputs;
                            dataAvailable = !dataAvailable;
                            if (!PutData)
                            {
                                MitovScope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(SpeedEncoder.vsystemA) / VFactor);
                                MitovScope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(SpeedEncoder.vsystemB) / VFactor);
                                MitovScope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(SpeedEncoder.vdiff) / VFactor);
                                Fullscope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(SpeedEncoder.vsystemA) / VFactor);
                                Fullscope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(SpeedEncoder.vsystemB) / VFactor);
                                Fullscope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(SpeedEncoder.vdiff) / VFactor);
                            }
                        }
                        break;
                    case ScopeType.eESS1:
                    case ScopeType.eESS2:
                    case ScopeType.eESS3:
                    case ScopeType.eESS4:
                        // Module number 1 to 4 for the selected ESS block, passed to the device
                        // read together with the axis.
                        byte mnr = 0;
                        if (CurrentSchemaValue == ScopeType.eESS1) mnr = 1;
                        if (CurrentSchemaValue == ScopeType.eESS2) mnr = 2;
                        if (CurrentSchemaValue == ScopeType.eESS3) mnr = 3;
                        if (CurrentSchemaValue == ScopeType.eESS4) mnr = 4;
                        ConnectionConfig.Scope_ESS_Typ ESS = null;
                        if (ConnectClass.Scope_ScopeESS(ref ESS, mnr, CurrentAxis))
                        {
                            if (!PutData)
                            {
                                MitovScope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(ESS.acc_akt) / VFactor);
                                Fullscope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(ESS.acc_akt) / VFactor);
                            }
                            // Extracts this block's bit from statusdiagnose as 0 or 1. With
                            // statusdiagnose 6 and ESS3: 6 & 4 = 4, then 4 / 4 = 1.
                            double derrorstate = 0;
                            switch (CurrentSchemaValue) {
                                case ScopeType.eESS1:
                                    derrorstate = ESS.statusdiagnose & 1;
                                    break;
                                case ScopeType.eESS2:
                                    derrorstate = (ESS.statusdiagnose & 2)/2;
                                    break;
                                case ScopeType.eESS3:
                                    derrorstate = (ESS.statusdiagnose & 4)/4;
                                    break;
                                case ScopeType.eESS4:
                                    derrorstate = (ESS.statusdiagnose & 8)/8;
                                    break;
                            }
                            if (!PutData) {
                                MitovScope.Channels[1].Data.AddXYPoint(TimePoint, derrorstate);
                                MitovScope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(ESS.v_grenze_akt) / VFactor);
                                MitovScope.Channels[3].Data.AddXYPoint(TimePoint, Convert.ToDouble(ESS.vsystem) / VFactor);
                                Fullscope.Channels[1].Data.AddXYPoint(TimePoint, derrorstate);
                                Fullscope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(ESS.v_grenze_akt) / VFactor);
                                Fullscope.Channels[3].Data.AddXYPoint(TimePoint, Convert.ToDouble(ESS.vsystem) / VFactor);
                            }
                            LiveValues[0] = Convert.ToDouble(ESS.acc_akt) / VFactor;
                            LiveValues[1] = derrorstate;
                            LiveValues[2] = Convert.ToDouble(ESS.v_grenze_akt) / VFactor;
                            LiveValues[3] = Convert.ToDouble(ESS.vsystem) / VFactor;
                            Outputs = ESS.Outputs;
                            dataAvailable = !dataAvailable;
                        }
                        break;
                    // Channels 0 and 3 are positions (PFactor); channels 1 and 2 are speed and
                    // acceleration (VFactor).
                    case ScopeType.eELC2:
                        ConnectionConfig.Scope_ELC_Typ ELC = null;
                        if (ConnectClass.Scope_ScopeELC(ref ELC, CurrentAxis))
                        {
                            if (!PutData)
                            {
                                MitovScope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.position20A) / PFactor);
                                MitovScope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.vsystemA) / VFactor);
                                MitovScope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.acc_system) / VFactor);
                                MitovScope.Channels[3].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.bremspositionA) / PFactor);
                                Fullscope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.position20A) / PFactor);
                                Fullscope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.vsystemA) / VFactor);
                                Fullscope.Channels[2].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.acc_system) / VFactor);
                                Fullscope.Channels[3].Data.AddXYPoint(TimePoint, Convert.ToDouble(ELC.bremspositionA) / PFactor);
                            }
                            LiveValues[0] = Convert.ToDouble(ELC.position20A) / PFactor;
                            LiveValues[1] = Convert.ToDouble(ELC.vsystemA) / VFactor;
                            LiveValues[2] = Convert.ToDouble(ELC.acc_system) / VFactor;
                            LiveValues[3] = Convert.ToDouble(ELC.bremspositionA) / PFactor;
                            Outputs = ELC.Outputs;
                            dataAvailable = !dataAvailable;
                        }
                        break;
                    case ScopeType.eMsc1Filter:
                        ConnectionConfig.Scope_Filter_Typ FilterMSC = null;
                        if (ConnectClass.Scope_ScopeMSCFilter(ref FilterMSC, CurrentAxis))
                        {
                            // The integral is scaled by 1/125, then by 1/60 when Einheit is 5. An
                            // integral of 2500 gives 20, or about 0.333 with Einheit 5, before the
                            // VFactor division.
                            double gefiltered = FilterMSC.integral / 125.0;
                            if (Einheit == 5)
                            {
                                gefiltered = gefiltered / 60;
                            }
                            if (!PutData)
                            {
                                MitovScope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterMSC.vsystem) / VFactor);
                                MitovScope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterMSC.v_limit) / VFactor);
                                MitovScope.Channels[2].Data.AddXYPoint(TimePoint, gefiltered / VFactor);
                                // Channel 3 plots the raw filter status without scaling.
                                MitovScope.Channels[3].Data.AddXYPoint(TimePoint, FilterMSC.status);
                                Fullscope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterMSC.vsystem) / VFactor);
                                Fullscope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterMSC.v_limit) / VFactor);
                                Fullscope.Channels[2].Data.AddXYPoint(TimePoint, gefiltered / VFactor);
                                Fullscope.Channels[3].Data.AddXYPoint(TimePoint, FilterMSC.status);
                            }
                            LiveValues[0] = Convert.ToDouble(FilterMSC.vsystem) / VFactor;
                            LiveValues[1] = Convert.ToDouble(FilterMSC.v_limit) / VFactor;
                            LiveValues[2] = Convert.ToDouble(gefiltered / VFactor);
                            LiveValues[3] = FilterMSC.status;
                            Outputs = FilterMSC.Outputs;
                            dataAvailable = !dataAvailable;
                        }
                        break;
                    case ScopeType.ePsc1Filter:
                        ConnectionConfig.Scope_Filter_Typ FilterPSC = null;
                        if (ConnectClass.Scope_ScopePSCFilter(ref FilterPSC, CurrentAxis))
                        {
                            double gefilteredpsc = FilterPSC.integral / 125.0;
                            if (Einheit == 5)
                            {
                                gefilteredpsc = gefilteredpsc / 60;
                            }
                            if (!PutData)
                            {
                                MitovScope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterPSC.vsystem) / VFactor);
                                MitovScope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterPSC.v_limit) / VFactor);
                                MitovScope.Channels[2].Data.AddXYPoint(TimePoint, gefilteredpsc / VFactor);
                                MitovScope.Channels[3].Data.AddXYPoint(TimePoint, FilterPSC.status);
                                Fullscope.Channels[0].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterPSC.vsystem) / VFactor);
                                Fullscope.Channels[1].Data.AddXYPoint(TimePoint, Convert.ToDouble(FilterPSC.v_limit) / VFactor);
                                Fullscope.Channels[2].Data.AddXYPoint(TimePoint, gefilteredpsc / VFactor);
                                Fullscope.Channels[3].Data.AddXYPoint(TimePoint, FilterPSC.status);
                            }
                            LiveValues[0] = Convert.ToDouble(FilterPSC.vsystem) / VFactor;
                            LiveValues[1] = Convert.ToDouble(FilterPSC.v_limit) / VFactor;
                            LiveValues[2] = Convert.ToDouble(gefilteredpsc / VFactor);
                            LiveValues[3] = FilterPSC.status;
                            Outputs = FilterPSC.Outputs;
                            dataAvailable = !dataAvailable;
                        }
                        break;
                    case ScopeType.eSensorPass:
                    case ScopeType.eAnalogFilter:
                    case ScopeType.eAnalogAdder:
                        // These three schemes share one diagnostic read that takes no axis, and
                        // they differ only in which fields are shown.
                        ConnectionConfig.PicEncoderPass1s_Typ PEP = null;
                        if (ConnectClass.Diag_PicEncoderPass1(ref PEP))
                        {
                            switch (this.CurrentSchemaValue) {
                                case ScopeType.eSensorPass:
                                    LiveValues[0] = PEP.PicEncoderPass1SysA.AnalogPass1;
                                    LiveValues[1] = PEP.PicEncoderPass1SysB.AnalogPass1;
                                    LiveValues[2] = PEP.PicEncoderPass1SysA.AnalogPass2;
                                    LiveValues[3] = PEP.PicEncoderPass1SysB.AnalogPass2;
                                    if (!PutData)
                                    {
                                        MitovScope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                        MitovScope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                                        MitovScope.Channels[2].Data.AddXYPoint(TimePoint, LiveValues[2]);
                                        MitovScope.Channels[3].Data.AddXYPoint(TimePoint, LiveValues[3]);
                                        Fullscope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                        Fullscope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                                        Fullscope.Channels[2].Data.AddXYPoint(TimePoint, LiveValues[2]);
                                        Fullscope.Channels[3].Data.AddXYPoint(TimePoint, LiveValues[3]);
                                    }
                                    break;
                                case ScopeType.eAnalogFilter:
                                    LiveValues[0] = PEP.PicEncoderPass1SysA.AnalogFilter1;
                                    LiveValues[1] = PEP.PicEncoderPass1SysB.AnalogFilter1;
                                    LiveValues[2] = PEP.PicEncoderPass1SysA.AnalogFilter2;
                                    LiveValues[3] = PEP.PicEncoderPass1SysB.AnalogFilter2;
                                    if (!PutData)
                                    {
                                        MitovScope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                        MitovScope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                                        MitovScope.Channels[2].Data.AddXYPoint(TimePoint, LiveValues[2]);
                                        MitovScope.Channels[3].Data.AddXYPoint(TimePoint, LiveValues[3]);
                                        Fullscope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                        Fullscope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                                        Fullscope.Channels[2].Data.AddXYPoint(TimePoint, LiveValues[2]);
                                        Fullscope.Channels[3].Data.AddXYPoint(TimePoint, LiveValues[3]);
                                    }
                                    break;
                                // The adder scheme fills only channels 0 and 1; entries 2 and 3
                                // keep whatever they held before.
                                case ScopeType.eAnalogAdder:
                                    LiveValues[0] = PEP.PicEncoderPass1SysA.AnalogAddierer;
                                    LiveValues[1] = PEP.PicEncoderPass1SysB.AnalogAddierer;
                                    if (!PutData)
                                    {
                                        MitovScope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                        MitovScope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                                        Fullscope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                        Fullscope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                                    }
                                    break;
                            }
                            dataAvailable = !dataAvailable;
                        }
                        break;
                    case ScopeType.eEncoderPosition:
                        ConnectionConfig.Scope_SpeedEncoder_Typ EncPos = null;
                        // Only compact devices supply positions here. On modular or any other
                        // device type EncPos stays null, so this scheme never reports data for
                        // them.
                        switch (ConnectClass.ConnectedDeviceType) {
                            case ConnectionConfig.Connected_Device_Type.Compact:
                                if (!ConnectClass.Scope_SpeedEncoder(ref EncPos, CurrentAxis)) EncPos = null;
                                break;
                            case ConnectionConfig.Connected_Device_Type.Modular:
                                EncPos = null;
                                break;
                        }
                        if (EncPos != null) {
                            LiveValues[0] = EncPos.positionOrgA;
                            LiveValues[1] = EncPos.positionOrgB;
                            if (!PutData) {
                                MitovScope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                MitovScope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                                Fullscope.Channels[0].Data.AddXYPoint(TimePoint, LiveValues[0]);
                                Fullscope.Channels[1].Data.AddXYPoint(TimePoint, LiveValues[1]);
                            }
                            dataAvailable = !dataAvailable;
                        }
                        break;
                }
            }

            if (dataAvailable)
            {
                // The min/max update is skipped in read-only mode, because those ticks are not
                // plotted.
                if (!PutData) GetMinMax(TimePoint);

                if (IsScopeHaveOutputs(CurrentSchemaValue))
                {
                    lock (LiveOutputs)
                    {
                        for (int i1 = 0; i1 < 8; i1++)
                        {
                            // Bit i1 set plots channel i1 at height 8 - i1, stacking the outputs
                            // in separate lanes. Outputs 0x05 puts channel 0 at 8 and channel 2 at
                            // 6, and all others at 0.
                            if ((Outputs & (1 << i1)) != 0)
                            {
                                LiveOutputs[i1] = true;
                                if (!PutData) Outputsscope.Channels[i1].Data.AddXYPoint(this.TimePoint, Convert.ToDouble(8 - i1));
                            }
                            else
                            {
                                LiveOutputs[i1] = false;
                                if (!PutData) Outputsscope.Channels[i1].Data.AddXYPoint(TimePoint, 0);
                            }
                        }
                    }
                }
                else
                {
                    // Schemes without outputs report every output as off.
                    for (int i1 = 0; i1 < 8; i1++)
                    {
                        LiveOutputs[i1] = false;
                    }
                }
                // Hold on change of the triggered outputs, except on the first capture
                if (!FirstCapture)
                {
                    // Freezes the scope when an output selected in Statustrigger changed since the
                    // last tick. With previous 0x01, new 0x03 and trigger 0x02, the XOR is 0x02
                    // and masks to non-zero, so the scope holds.
                    if ((((CurrentOutputs ^ Outputs) & Statustrigger) != 0))
                    {
                        this.MitovScope.Hold = true;
                    }
                }
                else
                {
                    // Clears FirstCapture so comparisons start on the next tick.
                    FirstCapture = !FirstCapture;
                }
                CurrentOutputs = Outputs;
                //Autoadjust for visualisation and range
                for (int i1 = 0; i1 < LiveValues.Length - 1; i1++)
                {
                    if (LiveValues[i1] > MaxYAxis)
                    {
                        MaxYAxis = LiveValues[i1];
                    }
                    if (LiveValues[i1] < -MaxYAxis)
                    {
                        MaxYAxis = -LiveValues[i1];
                    }
                }
                // Same growth for MaxYAxis_Ori, which starts at 1 instead of 100 and so tracks
                // smaller ranges.
                for (int i1 = 0; i1 < LiveValues.Length - 1; i1++)
                {
                    if (LiveValues[i1] > MaxYAxis_Ori)
                    {
                        MaxYAxis_Ori = LiveValues[i1];
                    }
                    if (LiveValues[i1] < -MaxYAxis_Ori)
                    {
                        MaxYAxis_Ori = -LiveValues[i1];
                    }
                }
            } else {
                // No data this tick: all outputs are shown as off, and Wait(8) is called before
                // the display refresh.
                for (int i1 = 0; i1 < 8; i1++) {
                    LiveOutputs[i1] = false;
                }
                ConnectionClassLibrary.ConnectClass.Wait(8);
            }
            if (!PutData) {
                // The visible window widens with elapsed time until it reaches MinXDistance. With
                // MinXDistance 5000, TimePoint 1200 and RecordedMS 0, XDistance becomes 1200.
                if (TimePoint + RecordedMS != 0 && XDistance < MinXDistance) {
                    if (TimePoint + RecordedMS < MinXDistance) {
                        XDistance = Convert.ToInt32(TimePoint + RecordedMS);
                    } else {
                        XDistance = MinXDistance;
                    }
                }
                // While the scope is not held, the window scrolls so its right edge is the newest
                // sample.
                if (!this.MitovScope.Hold) {
                    CurrentXMax = TimePoint;
                    CurrentXMin = CurrentXMax - XDistance;
                }
                // Duration of this tick's work in milliseconds.
                Chronometer = (long)DateTime.Now.Subtract(start).TotalMilliseconds;
            }
            ConnectionClassLibrary.ConnectClass.Wait(1);
            SetScopeProperties();
        }

        /// <summary>
        /// The caption reflects the action the button will take next, so it reads "Stop" while
        /// capturing.
        /// </summary>
        private void CaptureLabel() {
            if (Capturing) {
                SSbutton.Text = FastTranslate.Translate("Stop", CLanguageID);
            } else {
                SSbutton.Text = FastTranslate.Translate("Capture", CLanguageID);
            }
        }
        #endregion

        private void SSbutton_Click(object sender, EventArgs e) {
            // Toggles capture. The clock tick reads Capturing to decide whether to plot.
            Capturing = !Capturing;
            if (!Capturing) {
                // Stopping also releases a hold set by an output change, so the display follows
                // new data again on the next capture.
                if (this.MitovScope.Hold) { 
                    this.MitovScope.Hold = false;
                }
            }
            CaptureLabel();
        }
    }
    #endregion
}
