/*
 * Exposes the settings of a scope user control and rebuilds its plots and tables when the selected
 * ScopeType changes. The simple properties pass values on to the connection object, the two split
 * containers, the device combo box and the description label. CurrentDevice stores the chosen
 * device number, forwards it to ConnectClass and raises OnDeviceChange. CurrentSchema stops
 * DeviceClockGen, picks how many values the schema carries, resizes the live, min and max buffers
 * under LiveValuesLock and CursordataGridView, and renames the channels of MitovScope and the
 * cursor grid columns. It restarts the clock at the end, except for schemas with no outputs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConnectionClassLibrary;

namespace Scope
{
    public partial class ScopeControl : UserControl
    {
        #region Definitions
        public event AxisEventHandler OnAxisChange;
        /// <summary>
        /// Raised by the CurrentDevice setter with the stored device number, after ConnectClass has
        /// been told about it.
        /// </summary>
        public event DeviceEventHandler OnDeviceChange;
        public event AccessIDEventHandler OnAccessIDChange;

        /// <summary>
        /// Write-only; it only stores the object in ConnectClass. CurrentDevice uses it when it is
        /// not null, so a device chosen before a connection is set is not forwarded to it.
        /// </summary>
        public ConnectionClassLibrary.ConnectClass SetConnection
        {
            set{ConnectClass = value;}
        }

        /// <summary>
        /// The getter reads only ScopessplitContainer, while the setter writes the same distance to
        /// both containers so the scope area and the right-hand panel stay aligned.
        /// </summary>
        public int SplitterDistance
        {
            get { return ScopessplitContainer.SplitterDistance; }
            set
            {
                ScopessplitContainer.SplitterDistance = value;
                RightPanelsplitContainer.SplitterDistance = value;
            }
        }

        /// <summary>
        /// The value is stored first, so SetActiveDevice and the OnDeviceChange handlers both
        /// receive the new number and can read it back through the getter.
        /// </summary>
        public byte CurrentDevice
        {
            set {
                if (value < 0)
                    return;
                else
                    CurrentDeviceIDValue = value;

                // With no connection set, the device number is still stored and the event below
                // still fires.
                if (ConnectClass != null)
                    ConnectClass.SetActiveDevice(CurrentDeviceIDValue);

                if (OnDeviceChange != null)
                    OnDeviceChange(CurrentDeviceIDValue);
            }
            get {return CurrentDeviceIDValue; }
        }

        /// <summary>
        /// Write-only: it rebuilds the Devices list and the combo box from scratch, each with the
        /// entries "Device 0" up to value minus one, translated for CLanguageID.
        /// </summary>
        public int MaxDevice
        {
            set {
                    Devices.Clear();
                    DevicecomboBox.Items.Clear();
                    for (int i = 0; i < value; i++)
                        Devices.Add(FastTranslate.Translate("Device", CLanguageID) + " " + i.ToString());
                    // The combo box is filled from Devices.Count rather than from value, so both
                    // lists end up the same length.
                    for (int i = 0; i < Devices.Count; i++)
                        DevicecomboBox.Items.Add(FastTranslate.Translate("Device", CLanguageID) + " " + i.ToString());
                    // The current device stays selected if it still exists, otherwise the first
                    // entry is chosen. For example, value 3 and CurrentDevice 5 selects index 0.
                    // With value 0 the box is empty and no selection is made.
                    if (DevicecomboBox.Items.Count > 0)
                        if (CurrentDevice <= DevicecomboBox.Items.Count - 1)
                            DevicecomboBox.SelectedIndex = CurrentDevice;
                        else
                            DevicecomboBox.SelectedIndex = 0;
                  }
         }

        /// <summary>
        /// Write-only; the text goes straight to Desclabel.
        /// </summary>
        public string Description
        {
            set { Desclabel.Text = value;}
        }
        #endregion

        /// <summary>
        /// Gives the names of the eight fixed channels of Outputsscope, which the CurrentSchema
        /// setter also writes into the first column of OutputsdataGridView.
        /// </summary>
        public string GetOutputName(int index)
        {
            switch (index)
            {
                case 0: return "AD0.0_P";
                case 1: return "AD0.0_M";
                case 2: return "AD0.1_P";
                case 3: return "AD0.1_M";
                case 4: return "AK0.1";
                case 5: return "AK0.2";
                case 6: return "A0.1";
                case 7: return "A0.2";
                // Any index outside 0 to 7 gives an empty name.
                default: return "";
            }
        }

        /// <summary>
        /// True for nine schema types. The CurrentSchema setter uses it to decide whether the
        /// outputs panel is shown.
        /// </summary>
        public bool IsScopeHaveOutputs(ScopeType ST)
        {
            switch (ST)
            {
                case ScopeType.eEncoder:
                case ScopeType.eSpeedEncoder:
                case ScopeType.eESS1:
                case ScopeType.eESS2:
                case ScopeType.eESS3:
                case ScopeType.eESS4:
                case ScopeType.eELC2:
                case ScopeType.eMsc1Filter:
                case ScopeType.ePsc1Filter: return true;
                default: return false;
            }
        }

        /// <summary>
        /// The getter only returns CurrentSchemaValue. The setter does the whole rebuild of scopes,
        /// grids and buffers described in the comments below.
        /// </summary>
        public ScopeType CurrentSchema
        {
            get { return CurrentSchemaValue; }
            set 
            {
                // The change flag is taken before anything is written. Later steps use it to
                // choose between a full reset and a rebuild of only the cursor grid and cursors.
                ScopeType tmp = CurrentSchema;
                bool change = tmp != value ? true : false;
                // The clock is stopped for the rebuild and started again at the end of the setter.
                DeviceClockGen.Stop();
                // The enum value doubles as the SchemacomboBox index, so the ScopeType order must
                // match the combo item order. Values at or above the item count fall back to
                // eSpeedEncoder.
                if (change)
                    if ((int)value < SchemacomboBox.Items.Count)
                        CurrentSchemaValue = value;
                    else
                        CurrentSchemaValue = ScopeType.eSpeedEncoder;
                // When the combo box is out of step, this assignment makes it match
                // CurrentSchemaValue. The index is only written if it differs, so selecting the
                // same schema does not set it again.
                if (SchemacomboBox.SelectedIndex != (int)CurrentSchemaValue)
                    SchemacomboBox.SelectedIndex = (int)CurrentSchemaValue;
                // Outputs is the number of values the schema plots. The sizes of LiveValues,
                // MinValues, MaxValues and the MitovScope and Fullscope channel lists follow it.
                int Outputs = 0;

                switch (CurrentSchemaValue)
                {
                    // eSpeedEncoder carries three values: speed A, speed B and their difference,
                    // named further down.
                    case ScopeType.eSpeedEncoder: Outputs = 3; break;

                    case ScopeType.eEncoder:
                    case ScopeType.eESS1:
                    case ScopeType.eESS2:
                    case ScopeType.eESS3:
                    case ScopeType.eESS4:
                    case ScopeType.eELC2:
                    case ScopeType.eMsc1Filter:
                    case ScopeType.ePsc1Filter: Outputs = 4; break;

                    case ScopeType.eSensorPass:
                    case ScopeType.eAnalogFilter: Outputs = 4; break;

                    // These two schemas name only two channels below, so they get two buffers.
                    case ScopeType.eEncoderPosition:
                    case ScopeType.eAnalogAdder: Outputs = 2; break;
                    // Any other ScopeType keeps Outputs at 0 and leaves the setter early below.
                    default: break;
                }


                // Panel2 of both split containers is collapsed or shown together, so the outputs
                // area either appears in full or not at all.
                if (IsScopeHaveOutputs(CurrentSchemaValue))
                {
                    MinimizepictureBox.Visible = true;
                    RightPanelsplitContainer.Panel2Collapsed = ScopessplitContainer.Panel2Collapsed = false;
                }
                else
                {
                    MinimizepictureBox.Visible = false;
                    RightPanelsplitContainer.Panel2Collapsed = ScopessplitContainer.Panel2Collapsed = true;
                }
                // Leaving here skips the rest of the rebuild, including DeviceClockGen.Start at
                // the end, so for such a schema the clock stays stopped.
                if (Outputs == 0)
                    return;
                // Locks are taken in the order LiveValuesLock, then CursordataGridView.
                lock (LiveValuesLock)
                {
                    // LiveValues is replaced on every call, even when the schema is unchanged, so
                    // earlier live readings are discarded.
                    LiveValues = new double[Outputs];
                    lock (CursordataGridView)
                    {
                        // Outputsscope always has eight channels, whatever the schema. It is
                        // rebuilt on a schema change or when it does not have exactly eight
                        // channels.
                        if (change || Outputsscope.Channels.Count != 8)
                        {
                            // MinValues and MaxValues are reallocated only in this branch. When it
                            // is skipped they keep their old arrays, and the Fullscope branch
                            // below zeroes them.
                            MinValues = new double[Outputs];
                            MaxValues = new double[Outputs];
                            Outputsscope.Channels.Clear();
                            // A single Add call with a count creates all eight channels; the loop
                            // below then sets their names, step mode and width.
                            Outputsscope.Channels.Add(8);
                            OutputsdataGridView.Columns.Clear();
                            OutputsdataGridView.Rows.Clear();
                            OutputsdataGridView.Columns.Add("Name", "");
                            OutputsdataGridView.Columns.Add("Live", "Live");
                            OutputsdataGridView.Columns.Add("Min", "Min");
                            OutputsdataGridView.Columns.Add("Max", "Max");
                            OutputsdataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            DataGridViewCheckBoxColumn NewCheckBoxColumn = new DataGridViewCheckBoxColumn();
                            NewCheckBoxColumn.Name = "Trigger";
                            NewCheckBoxColumn.ReadOnly = false;
                            NewCheckBoxColumn.HeaderText = FastTranslate.Translate("Hold on change", CLanguageID);
                            OutputsdataGridView.Columns.Add(NewCheckBoxColumn);
                            // Each row j of OutputsdataGridView matches channel j of Outputsscope,
                            // so row and channel indices can be used interchangeably.
                            for (int j = 0; j < (int)8; j++)
                            {
                                Outputsscope.Channels[j].Name = GetOutputName(j);
                                Outputsscope.Channels[j].ChannelMode = Mitov.PlotLab.ScopeChannelMode.Step;
                                Outputsscope.Channels[j].Width = 3;
                                OutputsdataGridView.Rows.Add(new object[] { Outputsscope.Channels[j].Name });
                                // The name cell takes the channel's plot colour, so the grid row
                                // serves as the legend for its trace.
                                OutputsdataGridView.Rows[j].Cells["Name"].Style.BackColor = Outputsscope.Channels[j].Color;
                                OutputsdataGridView.Rows[j].Cells["Name"].ReadOnly = true;
                                OutputsdataGridView.Rows[j].Cells["Live"].ReadOnly = true;
                                // Every "Hold on change" check box starts unchecked, and
                                // Statustrigger is reset to 0 after the loop.
                                OutputsdataGridView.Rows[j].Cells["Trigger"].Value = false;
                            }
                            Statustrigger = 0;
                        }
                        // Cursors are always cleared, even when no schema change took place,
                        // because the cursor grid columns are rebuilt below.
                        CursordataGridView.Columns.Clear();
                        CursordataGridView.Rows.Clear();
                        MitovScope.Cursors.Clear();
                        Outputsscope.Cursors.Clear();
                        // Recorded data is reset only on a schema change or when Fullscope's
                        // channels do not fit the schema (the SelectedIndex assignment above runs
                        // this setter again with no change). The Y axis returns to -100 through
                        // 100, and the pan and zoom bars return to their start.
                        if (change || Fullscope.Channels.Count != Outputs)
                        {
                            // Fullscope and MitovScope are cleared and refilled with the same
                            // count, so both hold Outputs channels. The naming switch below writes
                            // to MitovScope.Channels by index up to Outputs minus one.
                            Fullscope.Channels.Clear();
                            MitovScope.Channels.Clear();
                            MitovScope.Channels.Add(Outputs);
                            Fullscope.Channels.Add(Outputs);

                            // TimeSeed goes back to tick zero and RecordedMS to 0 along with the
                            // min and max buffers.
                            TimeSeed = new DateTime(0);
                            // This loop zeroes whatever arrays MinValues and MaxValues hold,
                            // whether they were just allocated above or kept from an earlier call.
                            for (int i = 0; i < MinValues.Length; i++)
                                MinValues[i] = MaxValues[i] = 0;
                            RecordedMS = 0;

							MaxYAxis = 100;
                            MaxYAxis_Ori = 1;

                            YAxisPanvScrollBar.Value = 0;
                            YAxisZoomvScrollBar.Maximum = 1;
                            MitovScope.YAxis.Max.Value = MaxYAxis;
                            MitovScope.YAxis.Min.Value = -MaxYAxis;
                        }

                        // The cursor grid always starts with an unlabelled Name column and ends
                        // with the Time column added after the switch. For eSpeedEncoder that
                        // gives Name, Speed A, Speed B, Difference and Time, which is five
                        // columns.
                        CursordataGridView.Columns.Add("Name", "");
                        switch (CurrentSchemaValue)
                        {
                            case ScopeType.eEncoder:
                                ShowAxisCase();
                                MitovScope.Title.Text = FastTranslate.Translate("Encoder Data", CLanguageID);
                                // Einheit is used as a 1-based index into ScopeClass.Einheit_A,
                                // Einheit_S and Einheit_V, so it must lie between 1 and the array
                                // length; Einheit 1 reads element 0. Channel names put the unit in
                                // brackets on one line.
                                MitovScope.Channels[0].Name = FastTranslate.Translate("Acceleration", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_A[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[1].Name = FastTranslate.Translate("Position", CLanguageID) + " A (" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[2].Name = FastTranslate.Translate("Position", CLanguageID) + " B (" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[3].Name = FastTranslate.Translate("Speed", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";

                                // Grid headers put the unit on a second line through "\n(", unlike
                                // the plot channel names above.
                                CursordataGridView.Columns.Add("Acceleration", FastTranslate.Translate("Acceleration", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_A[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Position A", FastTranslate.Translate("Position", CLanguageID) + " A\n(" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Position B", FastTranslate.Translate("Position", CLanguageID) + " B\n(" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Speed", FastTranslate.Translate("Speed", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");

                                break;
                            // Only three MitovScope channels are named here, which matches Outputs
                            // being 3 for this schema.
                            case ScopeType.eSpeedEncoder:
                                ShowAxisCase();
                                MitovScope.Title.Text = FastTranslate.Translate("Speed Encoder", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("Speed", CLanguageID) + " A (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[1].Name = FastTranslate.Translate("Speed", CLanguageID) + " B (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[2].Name = FastTranslate.Translate("Difference", CLanguageID);

                                CursordataGridView.Columns.Add("Speed A", FastTranslate.Translate("Speed", CLanguageID) + " A \n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Speed B", FastTranslate.Translate("Speed", CLanguageID) + " B \n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Difference", FastTranslate.Translate("Difference", CLanguageID));
                                break;
                            case ScopeType.eESS1:
                            case ScopeType.eESS2:
                            case ScopeType.eESS3:
                            case ScopeType.eESS4:
                                ShowAxisCase();
                                // The block number in the title is the last character of the enum
                                // name, so eESS3 gives "Dat SSX 3 Block", which is then passed to
                                // Translate.
                                MitovScope.Title.Text = FastTranslate.Translate("Dat SSX " + CurrentSchemaValue.ToString()[CurrentSchemaValue.ToString().Length - 1] + " Block", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("Acceleration", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_A[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[1].Name = FastTranslate.Translate("Lower Limit Speed", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[2].Name = FastTranslate.Translate("Upper Limit Speed", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[3].Name = FastTranslate.Translate("Act. Speed", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";

                                CursordataGridView.Columns.Add("Acceleration", FastTranslate.Translate("Acceleration", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_A[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Lower Limit Speed", FastTranslate.Translate("Lower Limit Speed", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Upper Limit Speed", FastTranslate.Translate("Upper Limit Speed", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Act. Speed", FastTranslate.Translate("Act. Speed", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                break;
                            case ScopeType.eELC2:
                                ShowAxisCase();
                                MitovScope.Title.Text = FastTranslate.Translate("SEL (Time Based)", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("Act. Position", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[1].Name = FastTranslate.Translate("Speed", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[2].Name = FastTranslate.Translate("Acceleration", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_A[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[3].Name = FastTranslate.Translate("Stop Distance", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")";

                                CursordataGridView.Columns.Add("Act. Position", FastTranslate.Translate("Act. Position", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Speed", FastTranslate.Translate("Speed", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Acceleration", FastTranslate.Translate("Acceleration", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_A[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Stop Distance", FastTranslate.Translate("Stop Distance", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_S[Einheit - 1], CLanguageID) + ")");
                                break;
                            // eMsc1Filter and ePsc1Filter call ShowAccessIDCase instead of
                            // ShowAxisCase, after their columns are added. The other schemas call
                            // ShowAxisCase, some before and some after naming.
                            case ScopeType.eMsc1Filter:
                                MitovScope.Title.Text = FastTranslate.Translate("SLS Filter", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("Speed", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[1].Name = FastTranslate.Translate("Limit", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                // Integral and State carry no unit suffix, so they do not depend
                                // on Einheit.
                                MitovScope.Channels[2].Name = FastTranslate.Translate("Integral", CLanguageID);
                                MitovScope.Channels[3].Name = FastTranslate.Translate("State", CLanguageID);

                                CursordataGridView.Columns.Add("Speed", FastTranslate.Translate("Speed", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Limit", FastTranslate.Translate("Limit", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Integral", FastTranslate.Translate("Integral", CLanguageID));
                                CursordataGridView.Columns.Add("State", FastTranslate.Translate("State", CLanguageID));
                                ShowAccessIDCase();
                                break;
                            case ScopeType.ePsc1Filter:
                                MitovScope.Title.Text = FastTranslate.Translate("SCA Filter", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("Speed", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[1].Name = FastTranslate.Translate("Limit", CLanguageID) + " (" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")";
                                MitovScope.Channels[2].Name = FastTranslate.Translate("Integral", CLanguageID);
                                MitovScope.Channels[3].Name = FastTranslate.Translate("State", CLanguageID);

                                CursordataGridView.Columns.Add("Speed", FastTranslate.Translate("Speed", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Limit", FastTranslate.Translate("Limit", CLanguageID) + "\n(" + FastTranslate.Translate(ScopeClass.Einheit_V[Einheit - 1], CLanguageID) + ")");
                                CursordataGridView.Columns.Add("Integral", FastTranslate.Translate("Integral", CLanguageID));
                                CursordataGridView.Columns.Add("State", FastTranslate.Translate("State", CLanguageID));
                                ShowAccessIDCase();
                                break;
                            // The sensor pass, analog filter, analog adder and encoder position
                            // schemas have fixed names with no unit, so Einheit is not read for
                            // them.
                            case ScopeType.eSensorPass:
                                MitovScope.Title.Text = FastTranslate.Translate("Sensor Pass", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("System A - Sensor1 Pass1", CLanguageID);
                                MitovScope.Channels[1].Name = FastTranslate.Translate("System B - Sensor2 Pass1", CLanguageID);
                                MitovScope.Channels[2].Name = FastTranslate.Translate("System A - Sensor3 Pass1", CLanguageID);
                                MitovScope.Channels[3].Name = FastTranslate.Translate("System B - Sensor4 Pass1", CLanguageID);

                                CursordataGridView.Columns.Add("System A - Sensor1 Pass1", FastTranslate.Translate("System A - Sensor1 Pass1", CLanguageID));
                                CursordataGridView.Columns.Add("System B - Sensor2 Pass1", FastTranslate.Translate("System B - Sensor2 Pass1", CLanguageID));
                                CursordataGridView.Columns.Add("System A - Sensor3 Pass1", FastTranslate.Translate("System A - Sensor3 Pass1", CLanguageID));
                                CursordataGridView.Columns.Add("System B - Sensor4 Pass1", FastTranslate.Translate("System B - Sensor4 Pass1", CLanguageID));
                                ShowAxisCase();
                                break;
                            case ScopeType.eAnalogFilter:
                                MitovScope.Title.Text = FastTranslate.Translate("Analog Filter", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("System A - Ain1 Filter", CLanguageID);
                                MitovScope.Channels[1].Name = FastTranslate.Translate("System B - Ain1 Filter", CLanguageID);
                                MitovScope.Channels[2].Name = FastTranslate.Translate("System A - Ain2 Filter", CLanguageID);
                                MitovScope.Channels[3].Name = FastTranslate.Translate("System B - Ain2 Filter", CLanguageID);

                                CursordataGridView.Columns.Add("System A - Ain1 Filter", FastTranslate.Translate("System A - Ain1 Filter", CLanguageID));
                                CursordataGridView.Columns.Add("System B - Ain1 Filter", FastTranslate.Translate("System B - Ain1 Filter", CLanguageID));
                                CursordataGridView.Columns.Add("System A - Ain2 Filter", FastTranslate.Translate("System A - Ain2 Filter", CLanguageID));
                                CursordataGridView.Columns.Add("System B - Ain2 Filter", FastTranslate.Translate("System B - Ain2 Filter", CLanguageID));
                                ShowAxisCase();
                                break;
                            case ScopeType.eAnalogAdder:
                                MitovScope.Title.Text = FastTranslate.Translate("Analog Adder", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("System A", CLanguageID);
                                MitovScope.Channels[1].Name = FastTranslate.Translate("System B", CLanguageID);

                                CursordataGridView.Columns.Add("System A", FastTranslate.Translate("System A", CLanguageID));
                                CursordataGridView.Columns.Add("System B", FastTranslate.Translate("System B", CLanguageID));
                                ShowAxisCase();
                                break;
                            // Two channels and two columns, matching Outputs being 2.
                            case ScopeType.eEncoderPosition:
                                MitovScope.Title.Text = FastTranslate.Translate("Encoder Position", CLanguageID);
                                MitovScope.Channels[0].Name = FastTranslate.Translate("Raw Position A", CLanguageID);
                                MitovScope.Channels[1].Name = FastTranslate.Translate("Raw Position B", CLanguageID);

                                CursordataGridView.Columns.Add("Raw Position A", FastTranslate.Translate("Raw Position A", CLanguageID));
                                CursordataGridView.Columns.Add("Raw Position B", FastTranslate.Translate("Raw Position B", CLanguageID));
                                ShowAxisCase();
                                break;
                        }
                        // Time is always added last, so its column index is Outputs plus one.
                        CursordataGridView.Columns.Add("Time", "Time\n(ms)");
                    }
                }
                // This runs outside the locks, for every column including Name and Time.
                foreach (DataGridViewColumn col in CursordataGridView.Columns)
                {
                    col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                // The clock is restarted only after every buffer, grid and channel list has been
                // rebuilt for the new schema.
                DeviceClockGen.Start();
            }
        }
    }
}
