/*
 * Saves and loads captured scope traces as an XML package, refreshes the status grids and buttons
 * on a timer, and drives the two-cursor window on the overview plot that picks the range shown in
 * the main and outputs plots. Saving writes one shared X array, then each main channel's Y array,
 * then each output channel's Y array, all as base64 of raw doubles. Loading expects that same
 * order, because every channel is given the X array read first. Mouse handlers on the overview
 * plot write CurrentXMin and CurrentXMax, which SetScopeProperties applies to the main and outputs
 * plots and to the overview cursors. IsPressed, OnDisableCursorInsert and
 * OnFullScope_CurrentSelectedCursor are shared across these handlers to tell a drag of one cursor
 * from a move of the whole window.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using Mitov.PlotLab;
using Mitov.SignalLab;

namespace Scope
{
    public partial class ScopeControl : UserControl
    {
        /// <summary>
        /// Copies the raw in-memory bytes of the doubles, eight per value in the machine's byte
        /// order, so three values give a 24-byte array; GetDoublesAlt turns such an array back into
        /// doubles.
        /// </summary>
        private static Byte[] GetBytesAlt(double[] values)
        {
            Byte[] result = new Byte[values.Length * sizeof(double)];
            System.Buffer.BlockCopy(values, 0, result, 0, result.Length);
            return result;
        }
        /// <summary> 
        /// Converts a byte array to a double array. 
        /// </summary> 
        /// <param name="bytes">The byte array.</param> 
        /// <returns>The converted array.</returns> 
        private static double[] GetDoublesAlt(Byte[] bytes)
        {
            // The count comes from integer division; a 24-byte input yields three doubles holding
            // the same bit patterns that GetBytesAlt wrote.
            double[] result = new double[bytes.Length / sizeof(double)];
            System.Buffer.BlockCopy(bytes, 0, result, 0, bytes.Length);
            return result;
        }
        private void Savebutton_Click(object sender, EventArgs e)
        {
            // With no main channels there is no channel 0 to take the X array from, so nothing is
            // saved.
            if(MitovScope.Channels.Count==0)
                return;
            
            SaveFileDialog FileDialog = new SaveFileDialog();
            FileDialog.DefaultExt = "sxml";
            FileDialog.Filter = "Scope Package Files|*.sxml";

            if (FileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            Byte[] DataBytes;
            // Element order matters here: Loadbutton_Click reads the root attribute, then expects
            // XAxis as the next node, then Axis and output elements.
            using (XmlWriter writer = XmlWriter.Create(FileDialog.FileName))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(ScopeXMLHeader);
                // The schema enum is stored by its name, which Loadbutton_Click turns back into
                // the enum with Enum.Parse.
                writer.WriteAttributeString("Name", CurrentSchemaValue.ToString());

                //save x axis at first
                writer.WriteStartElement("XAxis");
                // Only channel 0's X array is written, and loading assigns it to every channel.
                DataBytes = GetBytesAlt(MitovScope.Channels[0].Data.GetXData());
                // Size is the byte count, not the sample count, so the reader can size its buffer
                // before decoding; 1000 samples give Size 8000.
                writer.WriteAttributeString("Size", DataBytes.Length.ToString());
                writer.WriteStartElement("Data");
                writer.WriteBase64(DataBytes, 0, DataBytes.Length);
                writer.WriteEndElement();
                writer.WriteEndElement();
                
                //save Master Scope Data
                foreach (ScopeChannel channel in MitovScope.Channels)
                {
                    writer.WriteStartElement("Axis");
                    // The channel name is written as an attribute so loading can recreate the
                    // channel with its label.
                    writer.WriteAttributeString("Name", channel.Name.ToString());
                    DataBytes = GetBytesAlt(channel.Data.GetYData());
                    writer.WriteAttributeString("Size", DataBytes.Length.ToString());
                    writer.WriteStartElement("Data");
                    writer.WriteBase64(DataBytes, 0, DataBytes.Length);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //save outputs data
                foreach (ScopeChannel channel in Outputsscope.Channels)
                {
                    // Output channels get an element named from their index rather than an Axis
                    // element, which is how loading tells them apart from main channels.
                    writer.WriteStartElement(GetOutputName(channel.Index));
                    DataBytes = GetBytesAlt(channel.Data.GetYData());
                    writer.WriteAttributeString("Size", DataBytes.Length.ToString());
                    writer.WriteStartElement("Data");
                    writer.WriteBase64(DataBytes, 0, DataBytes.Length);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // The comment holds only the creation time and is not read back.
                writer.WriteComment("Created by Mireno-Scope: " + DateTime.Now.ToString());
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
            
        }

        /// <summary>
        /// Replaces the main channels with those in the file, refills the existing output channels
        /// by name, then recomputes the Y scaling and the per-channel minima and maxima. Any
        /// exception while reading or applying the file ends in a single error message.
        /// </summary>
        private void Loadbutton_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog = new OpenFileDialog();
            FileDialog.DefaultExt = "sxml";
            FileDialog.Filter = "Scope Package Files|*.sxml";

            if (FileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            try
            {
                double[] XValue = null;

                using (XmlReader reader = XmlReader.Create(FileDialog.FileName))
                {
                    // MoveToContent positions the reader on the root element, whose Name attribute
                    // holds the schema; a name that is not an enum member makes Enum.Parse throw
                    // into the catch.
                    reader.MoveToContent();
                    CurrentSchemaValue = (ScopeType)Enum.Parse(typeof(ScopeType), reader.GetAttribute("Name"));
                    // The combo box index is taken to equal the enum's integer value.
                    SchemacomboBox.SelectedIndex = (Int32)CurrentSchemaValue;
                    // One Read steps to the next node, which in a file written by Savebutton_Click
                    // is the XAxis element.
                    reader.Read();
                    if (reader.Name == "XAxis")
                    {
                        int CharArraySize = 0;
                        Byte[] CharArray;
                        // Size must be read from the attributes before Read moves off this
                        // element.
                        if (Int32.TryParse(reader.GetAttribute("Size"), out CharArraySize))
                        {
                            reader.Read();
                            if (reader.Name == "Data")
                            {
                                CharArray = new Byte[CharArraySize];
                                // Decodes the base64 into a buffer sized from the Size attribute;
                                // Size 8000 gives 1000 X samples.
                                reader.ReadElementContentAsBase64(CharArray, 0, CharArray.Length);
                                XValue = GetDoublesAlt(CharArray);
                            }
                        }
                    }
                    // The recorded length is the last X value truncated to an integer, so 2500.7
                    // becomes 2500.
                    RecordedMS = (Int32)XValue[XValue.Length-1];
                    // Output channels are kept and only emptied, while main channels are removed
                    // and rebuilt from the file's Axis elements.
                    foreach (ScopeChannel channel in Outputsscope.Channels)
                    {
                        channel.Data.Clear();
                    }
                    
                    MitovScope.Channels.Clear();
                    
                    // Reads node by node to the end of the file. Each Axis element adds one main
                    // channel, each element named after an output channel refills that channel,
                    // and any other node passes through unmatched.
                    while (!reader.EOF)
                    {
                        reader.Read();
                        if (reader.Name == "Axis")
                        {
                            int CharArraySize = 0;
                            if (Int32.TryParse(reader.GetAttribute("Size"), out CharArraySize))
                            {
                                String ChnnaelName = reader.GetAttribute("Name");
                                int ChannelValue = MitovScope.Channels.Count;
                                MitovScope.Channels.Add();
                                // Removes " 0" from the saved name, so "Speed 0" is shown as
                                // "Speed".
                                MitovScope.Channels[ChannelValue].Name = ChnnaelName.Replace(" 0", "");
                                if (ChannelValue > -1)
                                {
                                    reader.Read();
                                    if (reader.Name == "Data")
                                    {
                                        Byte[] CharArray = new Byte[CharArraySize];
                                        reader.ReadElementContentAsBase64(CharArray, 0, CharArray.Length);
                                        // Every loaded channel shares the XValue array from the
                                        // XAxis element.
                                        MitovScope.Channels[ChannelValue].Data.SetXYData(XValue, GetDoublesAlt(CharArray));
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (ScopeChannel channel in Outputsscope.Channels)
                            {
                                // Outputs are matched by the element name that Savebutton_Click
                                // built with the same GetOutputName call.
                                if (reader.Name == GetOutputName(channel.Index))
                                {
                                    int CharArraySize = 0;
                                    if (Int32.TryParse(reader.GetAttribute("Size"), out CharArraySize))
                                    {
                                        reader.Read();
                                        if (reader.Name == "Data")
                                        {
                                            Byte[] CharArray = new Byte[CharArraySize];
                                            reader.ReadElementContentAsBase64(CharArray, 0, CharArray.Length);
                                            channel.Data.SetXYData(XValue, GetDoublesAlt(CharArray));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    reader.Close();
                    //load finished
                    XDistance = (int)(Fullscope.Zooming.XMax - Fullscope.Zooming.XMin);
                    if (XDistance > MinXDistance)
                        XDistance = MinXDistance;
                    // Y scaling restarts from a floor of 100 for the main plot range and 1 for the
                    // original range. Both then grow to the largest absolute sample found below.
                    MaxYAxis = 100;
                    MaxYAxis_Ori = 1;
                    YAxisPanvScrollBar.Value = 0;
                    YAxisZoomvScrollBar.Maximum = 1;
                    MitovScope.YAxis.Max.Value = MaxYAxis;
                    MitovScope.YAxis.Min.Value = -MaxYAxis;
                    // The overview plot is rebuilt with one channel per main channel holding the
                    // same data, so its channel indexes match MitovScope's.
                    Fullscope.Channels.Clear();
                    Fullscope.Channels.Add(MitovScope.Channels.Count);
                    // Fresh arrays sized to the new channel count, indexed by channel.Index.
                    MinValues = new double[MitovScope.Channels.Count];
                    MaxValues = new double[MitovScope.Channels.Count];
                    double[] YValue;
                    foreach (ScopeChannel channel in MitovScope.Channels)
                    {
                        Fullscope.Channels[channel.Index].Data.SetXYData(channel.Data.GetXData(), channel.Data.GetYData());
                        YValue = channel.Data.GetYData();
                        // MaxYAxis and MaxYAxis_Ori track the largest magnitude across all
                        // channels, so the axes stay symmetric. A sample of -250 raises MaxYAxis
                        // from 100 to 250 and MaxYAxis_Ori from 1 to 250.
                        for (int i = 0; i < YValue.Length-1; i++)
                        {
                            if (YValue[i] > MaxYAxis)
                                MaxYAxis = YValue[i];
                            if (YValue[i] < -MaxYAxis)
                                MaxYAxis = -YValue[i];
                            if (YValue[i] > MaxYAxis_Ori)
                                MaxYAxis_Ori = YValue[i];
                            if (YValue[i] < -MaxYAxis_Ori)
                                MaxYAxis_Ori = -YValue[i];
                            // The i == 0 test seeds the minimum and maximum with the first sample,
                            // because the new arrays start at zero.
                            if (MinValues[channel.Index] > YValue[i] || i == 0)
                                MinValues[channel.Index] = YValue[i];
                            if (MaxValues[channel.Index] < YValue[i] || i == 0)
                                MaxValues[channel.Index] = YValue[i];
                        }
                    }
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Cannot load scope file!");
            }
        }

        private void Pausebutton_Click(object sender, EventArgs e)
        {
            // XOR with true toggles Hold; Statustimer_Tick shows the current state in the button
            // text.
            MitovScope.Hold ^= true;
        }

        /// <summary>
        /// Periodic UI refresh. It sets scroll and axis ranges from the Y maxima, keeps the device
        /// clock running, fills the Live, Min, Max and cursor rows and the outputs grid, then
        /// enables controls from the connection and capture state.
        /// </summary>
        private void Statustimer_Tick(object sender, EventArgs e)
        {
            // Nothing else can be set until the overview plot has a Y axis.
            if (Fullscope.YAxis == null)
            {
                return;
            }
            // The scroll bars span plus and minus 1.2 times MaxYAxis, so MaxYAxis 100 gives -120
            // to 120.
            YAxisZoomvScrollBar.Minimum = -(int)(MaxYAxis * 1.2);
            YAxisPanvScrollBar.Maximum = (int)(MaxYAxis * 1.2);
            YAxisPanvScrollBar.Minimum = -(int)(MaxYAxis * 1.2);

            // The overview Y range is written only when it differs from plus and minus 1.2 times
            // MaxYAxis_Ori; with MaxYAxis_Ori 250 it becomes -300 to 300.
            if (Fullscope.YAxis.Max.Value != MaxYAxis_Ori * 1.2)
            {
                Fullscope.YAxis.Max.Value = MaxYAxis_Ori * 1.2;
                Fullscope.YAxis.Min.Value = -MaxYAxis_Ori * 1.2;
            }

            //Make sure that clock is running 
            if (!DeviceClockGen.Enabled)
                DeviceClockGen.Start();
            CaptureLabel();

            int RowIndex;
            // A row index of -1 means no row has that label, and the row is skipped. Cell 0 holds
            // the label and cell i + 1 holds the value for channel i.
            RowIndex = CursordataGridViewRowIndex("Live", 0);
            // The format gives two decimals, so 3.14159 shows as 3.14; the cell-count check stops
            // at grids with fewer columns than values.
            if (RowIndex != -1)
                for (int i = 0; i < LiveValues.Length; i++)
                    if (CursordataGridView.Rows[RowIndex].Cells.Count > i + 1)
                        CursordataGridView.Rows[RowIndex].Cells[i + 1].Value = String.Format("{0,0:0.00}", LiveValues[i]);
            RowIndex = CursordataGridViewRowIndex("Min", 0);
            if (RowIndex != -1)
                for (int i = 0; i < MinValues.Length; i++)
                    if (CursordataGridView.Rows[RowIndex].Cells.Count > i + 1)
                        CursordataGridView.Rows[RowIndex].Cells[i + 1].Value = String.Format("{0,0:0.00}", MinValues[i]);
            RowIndex = CursordataGridViewRowIndex("Max", 0);
            if (RowIndex != -1)
                for (int i = 0; i < MaxValues.Length; i++)
                    if (CursordataGridView.Rows[RowIndex].Cells.Count > i + 1)
                        CursordataGridView.Rows[RowIndex].Cells[i + 1].Value = String.Format("{0,0:0.00}", MaxValues[i]);

            ScopeCursor Cursor;
            ScopeChannel Channel;
            //Show Values at cursor
            foreach (Object Item in MitovScope.Cursors)
            {
                Cursor = (ScopeCursor)Item;
                // Each cursor's row is found by the cursor's name.
                RowIndex = CursordataGridViewRowIndex(Cursor.Name, -1);
                if (RowIndex != -1)
                {
                    foreach (Object ChannelItem in MitovScope.Channels)
                    {
                        Channel = (ScopeChannel)ChannelItem;
                        // A channel with no point at the cursor's X leaves its cell unchanged;
                        // otherwise the first Y point found is shown.
                        if (Channel.GetYPointsAtValue(Cursor.Position.X).Length > 0)
                            CursordataGridView.Rows[RowIndex].Cells[Channel.Index + 1].Value = String.Format("{0,0:0.00}", Channel.GetYPointsAtValue(Cursor.Position.X).GetValue(0));
                    }

                    // The column after the last channel shows the cursor's X position.
                    CursordataGridView.Rows[RowIndex].Cells[MitovScope.Channels.Count + 1].Value = String.Format("{0,0:0.00}", Cursor.Position.X);
                }
            }
            
            //Show Outputs
            if (IsScopeHaveOutputs(CurrentSchemaValue))
                for (int i = 0; i < 8; i++)
                {
                    if (OutputsdataGridView.Rows.Count >= i + 1)
                        OutputsdataGridView.Rows[i].Cells[1].Value = LiveOutputs[i] ? "1" : "0";
                }

            // SSbutton is enabled only while connected and while the device reports Run,
            // RunIntern, Alarm or Failure.
            SSbutton.Enabled = (ConnectClass != null && (ConnectClass.Device_State == ConnectionClassLibrary.ConnectionConfig.Device_State.Run ||
            ConnectClass.Device_State == ConnectionClassLibrary.ConnectionConfig.Device_State.RunIntern ||
            ConnectClass.Device_State == ConnectionClassLibrary.ConnectionConfig.Device_State.Alarm ||
            ConnectClass.Device_State == ConnectionClassLibrary.ConnectionConfig.Device_State.Failure));
           
            Pausebutton.Enabled = Capturing;

            // Device, schema and ID choices are locked during capture and when no port is
            // connected; the ID list must also be non-empty.
            DevicecomboBox.Enabled = SchemacomboBox.Enabled = IDcomboBox.Enabled =
                ((ConnectClass != null && ConnectClass.IsPortConnected) && !Capturing);
            IDcomboBox.Enabled &= (IDcomboBox.Items.Count > 0);
            Resetbutton.Enabled = !Capturing;

            // The button text names the action the next click performs, translated into the
            // current language.
            if (MitovScope.Hold)
                Pausebutton.Text = FastTranslate.Translate("Continue", CLanguageID);
            else
                Pausebutton.Text = FastTranslate.Translate("Hold", CLanguageID);
            
            SSbutton.Visible = Pausebutton.Visible = ConnectClass != null && ConnectClass.IsPortConnected;
        }

        /// <summary>
        /// Applies CurrentXMin and CurrentXMax. It zooms both the main and outputs plots when the
        /// main plot's zoom differs, and places the two overview cursors at the window edges. The
        /// flag makes a call that arrives while one is already running return at once.
        /// </summary>
        public void SetScopeProperties()
        {
            if (SetScopePropertiesExecute)
                return;

            SetScopePropertiesExecute = true;
            if (MitovScope.XAxis.Zooming.Min != CurrentXMin || MitovScope.XAxis.Zooming.Max != CurrentXMax)
            {
                MitovScope.XAxis.ZoomTo(CurrentXMin, CurrentXMax, false);
                Outputsscope.XAxis.ZoomTo(CurrentXMin, CurrentXMax, false);
            }
            
            // Cursor positions are set only once both overview cursors exist, as
            // Fullscope_MouseDown creates them.
            if (Fullscope.Cursors.Count == 2)
            {
                Fullscope.Cursors[0].Position.X = CurrentXMin;
                Fullscope.Cursors[1].Position.X = CurrentXMax;
            }

            SetScopePropertiesExecute = false;
        }
        
        private void Outputsscope_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void Outputsscope_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void Outputsscope_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// With a cursor selected, the pointer moves that cursor and the window becomes the span
        /// between it and the other cursor. Otherwise a held button drags the whole window,
        /// centered on the pointer. Either way only CurrentXMin and CurrentXMax change.
        /// </summary>
        private void Fullscope_MouseMove(object sender, MouseEventArgs e)
        {
            if (OnFullScope_CurrentSelectedCursor != null)
            {
                // Pointer position converted from pixels to X scale units.
                double X = Fullscope.XAxis.PixelToScale(Fullscope.PointToClient(Cursor.Position).X);
                double OtherCursursorPosition = Fullscope.Cursors[0].Position.X;
                if (OnFullScope_CurrentSelectedCursor == Fullscope.Cursors[0])
                    OtherCursursorPosition = Fullscope.Cursors[1].Position.X;

                // Both ends are clamped to the range from 0 to the scale value at the axis's right
                // pixel.
                if (X < 0)
                    X = 0;
                if (OtherCursursorPosition < 0)
                    OtherCursursorPosition = 0;
                if (X > Fullscope.XAxis.PixelToScale(Fullscope.XAxis.Width))
                    X = Fullscope.XAxis.PixelToScale(Fullscope.XAxis.Width);
                if (OtherCursursorPosition > Fullscope.XAxis.PixelToScale(Fullscope.XAxis.Width))
                    OtherCursursorPosition = Fullscope.XAxis.PixelToScale(Fullscope.XAxis.Width);

                XDistance = (int)Math.Abs(X - OtherCursursorPosition);
                // If the cursors are closer than XDistanceMin, the other cursor is pushed away, or
                // the moved one is pushed when moving the other would not stay above 0. With
                // XDistanceMin 10, X 50 and other 45, the other moves to 40. With X 8 and other 3,
                // 3 - 5 is not above 0, so X moves to 13.
                if (XDistance < XDistanceMin)
                {
                    if (X > OtherCursursorPosition)
                    {
                        if ((OtherCursursorPosition - (XDistanceMin-XDistance)) > 0)
                            OtherCursursorPosition -= (XDistanceMin - XDistance);
                        else
                            X += (XDistanceMin - XDistance);
                    }
                    else
                    {
                        // This is the mirror case, with the moved cursor on the left. It moves
                        // further left unless that would not stay above 0, and then the other
                        // cursor moves right instead.
                        if ((X - (XDistanceMin - XDistance)) > 0)
                            X -= (XDistanceMin - XDistance);
                        else
                            OtherCursursorPosition += (XDistanceMin - XDistance);
                    }
                }
                XDistance = (int)Math.Abs(X - OtherCursursorPosition);

                // The lower and upper edges are taken whichever side each cursor is on.
                CurrentXMin = (X < OtherCursursorPosition) ? X : OtherCursursorPosition;
                CurrentXMax = (X >= OtherCursursorPosition) ? X : OtherCursursorPosition;
            }
            else
            {
                if(IsPressed)
                    MoveToScalePoint(Fullscope.XAxis.PixelToScale(Fullscope.PointToClient(Cursor.Position).X));
            }
        }

        /// <summary>
        /// Centers a window of width XDistance on X, raising the width to XDistanceMin first; with
        /// XDistance 20 and X 50 the window is 40 to 60. Near the right end the window is pinned
        /// instead: with the right scale edge at 100 and X at 95 it becomes 80 to 100.
        /// </summary>
        private void MoveToScalePoint(double X)
        {
            if (XDistance < XDistanceMin)
                XDistance = XDistanceMin;

            if (X + XDistance / 2 < Fullscope.XAxis.PixelToScale(Fullscope.XAxis.Width))
            {
                CurrentXMin = X - XDistance / 2;
                CurrentXMax = X + XDistance / 2;
            }
            else
            {
                CurrentXMin = Fullscope.XAxis.PixelToScale(Fullscope.XAxis.Width)-XDistance;
                CurrentXMax = Fullscope.XAxis.PixelToScale(Fullscope.XAxis.Width);
            }
        }


        /// <summary>
        /// Ignored while capturing or while the pointer is over a cursor. The first press creates
        /// two cursors at the pointer, links them with a visible selection, hooks their mouse
        /// events and selects the second. The moves that follow then drag that cursor and open a
        /// window. Later presses start a window drag.
        /// </summary>
        private void Fullscope_MouseDown(object sender, MouseEventArgs e)
        {
            if (Capturing || OnDisableCursorInsert)
                return;

            if (Fullscope.Cursors.Count == 0)
            {
                Fullscope.Cursors.Add(new ScopeCursor());
                Fullscope.Cursors[Fullscope.Cursors.Count - 1].Position.X = Fullscope.XAxis.PixelToScale(Fullscope.PointToClient(Cursor.Position).X);
                // The first cursor cannot be dragged until Fullscope_MouseUp, so this first press
                // stretches only the second cursor.
                Fullscope.Cursors[Fullscope.Cursors.Count - 1].CanDrag = false;
                Fullscope.Cursors[Fullscope.Cursors.Count - 1].Name = "1st";

                Fullscope.Cursors.Add(new ScopeCursor());
                Fullscope.Cursors[Fullscope.Cursors.Count - 1].Position.X = Fullscope.XAxis.PixelToScale(Fullscope.PointToClient(Cursor.Position).X);
                Fullscope.Cursors[Fullscope.Cursors.Count - 1].Name = "2nd";
                
                Fullscope.CursorLinks.Add();
                Fullscope.CursorLinks[0].Selection.Visible = true;

                foreach (ScopeCursor FullScopeCursor in Fullscope.Cursors)
                {
                    FullScopeCursor.MouseEnter += Cursor_MouseEnter;
                    FullScopeCursor.MouseLeave += Cursor_MouseLeave;
                    FullScopeCursor.MouseDown += FullScope_Cursor_MouseDown;
                    FullScopeCursor.MouseUp += FullScope_Cursor_MouseUp;
                }
                OnFullScope_CurrentSelectedCursor = (ScopeCursor)Fullscope.Cursors[Fullscope.Cursors.Count - 1];
            }

            IsPressed = true;
            // Calling the move handler at once applies the press position without waiting for
            // motion.
            Fullscope_MouseMove(sender,e);
        }

        private void Fullscope_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing ends any cursor or window drag and lets the first cursor be dragged from
            // now on.
            if (Fullscope.Cursors.Count > 0 && !Fullscope.Cursors[0].CanDrag)
                Fullscope.Cursors[0].CanDrag = true;
            OnFullScope_CurrentSelectedCursor = null;
            IsPressed = false;
        }

        /// <summary>
        /// Applies the chosen schema and gives it its number of main channels. It rebuilds eight
        /// output channels, empties the main and overview channels, and removes the overview
        /// cursors so the next press creates them again. Schemas not in the switch leave Channels
        /// at 0 and return before anything is cleared.
        /// </summary>
        private void Resetbutton_Click(object sender, EventArgs e)
        {
            ScopeType NewScope = CurrentSchema;
            if ((Int32)NewScope <= SchemacomboBox.Items.Count)
                CurrentSchemaValue = NewScope;
            if (SchemacomboBox.SelectedIndex != (Int32)CurrentSchemaValue)
                SchemacomboBox.SelectedIndex = (Int32)CurrentSchemaValue;

            int Channels = 0;
            // Channel count per schema: 3 for eSpeedEncoder; 4 for the encoder, ESS, ELC2, filter,
            // sensor pass and analog filter schemas; 2 for encoder position and analog adder.
            switch (CurrentSchemaValue) {
                case ScopeType.eSpeedEncoder:
                    Channels = 3;
                    break;
                case ScopeType.eEncoder:
                case ScopeType.eESS1:
                case ScopeType.eESS2:
                case ScopeType.eESS3:
                case ScopeType.eESS4:
                case ScopeType.eELC2:
                case ScopeType.eMsc1Filter:
                case ScopeType.ePsc1Filter:
                    Channels = 4;
                    break;
                case ScopeType.eSensorPass:
                case ScopeType.eAnalogFilter:
                    Channels = 4;
                    break;
                case ScopeType.eEncoderPosition:
                case ScopeType.eAnalogAdder:
                    Channels = 2;
                    break;
            }
            if(Channels == 0)
                return;
            MinValues = new double[Channels];
            MaxValues = new double[Channels];

            Outputsscope.Channels.Clear();
            Outputsscope.Channels.Add(8);
            MitovScope.Channels.Clear(); 
            Fullscope.Channels.Clear();
            MitovScope.Channels.Add(Channels);
            Fullscope.Channels.Add(Channels);
            
            // XDistance 0 is raised to XDistanceMin the next time MoveToScalePoint runs.
            XDistance = 0; 
            Fullscope.Cursors.Clear();
            OnDisableCursorInsert = false;
            Fullscope.CursorLinks.Clear(); 

            // The time base and the recorded length restart from zero.
            TimeSeed = new DateTime(0);
            RecordedMS = 0;
            CurrentSchema = CurrentSchema;
        }

        /// <summary>
        /// Keeps the right panel's splitter at the same distance. Any exception from setting it,
        /// such as a value outside that container's range, is ignored.
        /// </summary>
        private void ScopessplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                RightPanelsplitContainer.SplitterDistance = ScopessplitContainer.SplitterDistance;
            }
            catch { }
            
        }

        private void CursordataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 holds the row labels, so only value columns are selected as the pointer
            // moves.
            if (e.ColumnIndex > 0 && e.ColumnIndex < CursordataGridView.Columns.Count)
                CursordataGridView.Columns[e.ColumnIndex].Selected = true;
        }

        private void CursordataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column n maps to main channel n - 1. That channel is drawn 3 wide while hovered and
            // set back to 1 on leave.
            if (e.ColumnIndex > 0 && e.ColumnIndex <= MitovScope.Channels.Count)
                MitovScope.Channels[e.ColumnIndex - 1].Width = 3;
            // A cursor whose name matches the row's first cell turns yellow. Its previous color is
            // kept in CurrentCursorColor for CursordataGridView_CellMouseLeave to restore.
            if (e.RowIndex > 0 && CursordataGridView.Columns.Count > 0)
                foreach (ScopeCursor cursor in MitovScope.Cursors)
                    if (cursor.Name.Equals(CursordataGridView.Rows[e.RowIndex].Cells[0].Value.ToString()))
                    {
                        CurrentCursorColor = cursor.Color;
                        cursor.Color = Color.Yellow;
                    }
        }

        private void CursordataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0 && e.ColumnIndex <= MitovScope.Channels.Count)
                MitovScope.Channels[e.ColumnIndex - 1].Width = 1;
            
            if (e.RowIndex > 0 && CursordataGridView.Columns.Count > 0)
                foreach (ScopeCursor cursor in MitovScope.Cursors)
                    if (cursor.Name.Equals(CursordataGridView.Rows[e.RowIndex].Cells[0].Value.ToString()))
                    {
                        // After the color is restored, the saved color is set to black.
                        cursor.Color = CurrentCursorColor;
                        CurrentCursorColor = Color.Black;
                    }
        }
        /// <summary>
        /// Selects a grid column when the pointer is over a channel in the main plot.
        /// </summary>
        private void MitovScope_OverChannel(object sender, OverChannelEventArgs Args)
        {
            if ((Args.ChannelIndex <= CursordataGridView.Columns.Count) && (Args.ChannelIndex>0))
                CursordataGridView.Columns[Args.ChannelIndex+1].Selected = true;
        }
        private void Cursor_MouseEnter(object sender, EventArgs e)
        {
            // Only cursor objects are handled; grid rows labelled with the cursor's name are
            // selected.
            if (sender.GetType() != typeof(ScopeCursor))
                return;

            foreach (DataGridViewRow Item in CursordataGridView.Rows)
            {
                if (((ScopeCursor)sender).Name.Equals(Item.Cells[0].Value.ToString()))
                {
                    Item.Selected = true;
                }
            }
            // While the pointer is over a cursor, Fullscope_MouseDown does nothing, so pressing on
            // a cursor does not restart the window. Cursor_MouseLeave clears the flag.
            OnDisableCursorInsert = true;
        }

        private void Cursor_MouseLeave(object sender, EventArgs e)
        {
            if (sender.GetType() != typeof(ScopeCursor))
                return;
            OnDisableCursorInsert = false;
        }

        private void FullScope_Cursor_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.GetType() != typeof(ScopeCursor))
                return;
            // The pressed cursor becomes the one that Fullscope_MouseMove moves, until a mouse up
            // clears it.
            OnFullScope_CurrentSelectedCursor = (ScopeCursor)sender;
        }

        private void FullScope_Cursor_MouseUp(object sender, MouseEventArgs e)
        {
            OnFullScope_CurrentSelectedCursor = null;
        }
        /// <summary>
        /// Clicking a row whose first cell names a cursor with Tag -1 centers the overview window
        /// on that cursor's X through MoveToScalePoint. Row 0 is never matched.
        /// </summary>
        private void CursordataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > 0 && CursordataGridView.Columns.Count > 0)
                foreach (ScopeCursor cursor in MitovScope.Cursors)
                    if (cursor.Name.Equals(CursordataGridView.Rows[e.RowIndex].Cells[0].Value.ToString()) && cursor.Tag == -1)
                        MoveToScalePoint(cursor.Position.X);
        }
    }
}
