/*
 * Manages measurement cursors on the main scope (MitovScope) and on the output scope
 * (Outputsscope), and exports the captured traces to an XML file. Cursors are kept as two parallel
 * lists, one per scope, that share indexes, and the cursor grid finds each cursor by the name in
 * its first cell. A cursor's Tag is either -1, which pins the cursor to a position on the time
 * axis, or a pixel column; zoom handlers turn that pixel back into a scale position so the cursor
 * keeps its place on screen. Cursors are added by double-click, dragged through the mouse
 * handlers, and removed or re-pinned from the grid's context menu. The remaining handlers lay out
 * the panels, turn the output grid's trigger checkboxes into a bitmask, and set the Y axis range
 * from two scrollbars.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.Globalization;
using System.IO;

using Mitov.PlotLab;

namespace Scope
{
    public partial class ScopeControl : UserControl
    {
        #region Private Methods
        

        /// <summary>
        /// Shapes the cursor menu for the selected grid row, or cancels it when no row is selected.
        /// Rows named Live, Min or Max lose the remove and stay items. For a real cursor, only one
        /// of the two stay items is left, chosen by how the cursor's Tag is set.
        /// </summary>
        private void CursorscontextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CursordataGridView.SelectedRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            if (CursordataGridView.SelectedRows[0].Cells[0].Value.ToString() == "Live" || CursordataGridView.SelectedRows[0].Cells[0].Value.ToString() == "Min" || CursordataGridView.SelectedRows[0].Cells[0].Value.ToString() == "Max")
            {
                removeToolStripMenuItem.Visible = stayInViewToolStripMenuItem.Visible = stayInTimeToolStripMenuItem.Visible = false;
            }
            else
                removeToolStripMenuItem.Visible = stayInViewToolStripMenuItem.Visible = stayInTimeToolStripMenuItem.Visible = true;
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                if (CurrentICursor.Name.Equals(CursordataGridView.SelectedRows[0].Cells[0].Value.ToString()))
                {
                    // Tag -1 means the cursor is pinned in time. The stay-in-view item is also
                    // hidden when the cursor's pixel lies outside 0..XAxis.Width, because that
                    // pixel is off screen.
                    if (CurrentICursor.Tag == -1)
                    {
                        stayInTimeToolStripMenuItem.Visible = false;
                        if (MitovScope.XAxis.ScaleToPixel(CurrentICursor.Position.X) < 0 || MitovScope.XAxis.ScaleToPixel(CurrentICursor.Position.X) > MitovScope.XAxis.Width)
                            stayInViewToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        stayInViewToolStripMenuItem.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Selects the row under the mouse so that the context menu acts on the clicked row. A
        /// click on the header row (index -1) clears the selection instead, and the menu's Opening
        /// handler then cancels.
        /// </summary>
        private void CursordataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                CursordataGridView.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                CursordataGridView.ClearSelection();
            }
        }
        /// <summary>
        /// Removes the grid row of every cursor, matching by name, then clears both cursor lists
        /// together so their indexes stay parallel. Rows whose names match no cursor, such as Live,
        /// Min or Max, are kept.
        /// </summary>
        private void RemoveAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                int CurrentIndex = -1;
                foreach (DataGridViewRow CurrentCell in CursordataGridView.Rows)
                {
                    // If several rows carry the same name, the last one wins, so only that row is
                    // removed.
                    if (CurrentICursor.Name.Equals(CurrentCell.Cells[0].Value.ToString()))
                    {
                        CurrentIndex = CurrentCell.Index;
                    }
                }
                if (CurrentIndex != -1)
                {
                    CursordataGridView.Rows.RemoveAt(CurrentIndex);
                }
            }
            MitovScope.Cursors.Clear();
            Outputsscope.Cursors.Clear();
        }
        /// <summary>
        /// Finds the cursor named in the selected row and removes the same index from both scopes,
        /// which relies on the two lists being parallel. The grid row is removed even when no
        /// cursor matches.
        /// </summary>
        private void RemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CursordataGridView.SelectedRows.Count == 0) return;
            int ICurrent = -1;
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                if (CurrentICursor.Name.Equals(CursordataGridView.SelectedRows[0].Cells[0].Value.ToString()))
                {
                    ICurrent = CurrentICursor.Index;
                }
            }
            if (ICurrent != -1)
            {
                MitovScope.Cursors.RemoveAt(ICurrent);
                Outputsscope.Cursors.RemoveAt(ICurrent);
            }
            CursordataGridView.Rows.RemoveAt(CursordataGridView.SelectedRows[0].Index);
        }
        /// <summary>
        /// Passes the matching cursor's X scale value to MoveToScalePoint. When no cursor carries
        /// the row's name, nothing happens.
        /// </summary>
        private void GotoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CursordataGridView.SelectedRows.Count == 0) return;
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                if (CurrentICursor.Name.Equals(CursordataGridView.SelectedRows[0].Cells[0].Value.ToString()))
                {
                    MoveToScalePoint(CurrentICursor.Position.X);
                }
            }
        }
        /// <summary>
        /// Stores the cursor's current pixel column in Tag. Later zooms then move its scale
        /// position so that it stays at that screen column.
        /// </summary>
        private void FixViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CursordataGridView.SelectedRows.Count == 0) return;
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                if (CurrentICursor.Name.Equals(CursordataGridView.SelectedRows[0].Cells[0].Value.ToString()))
                {
                    CurrentICursor.Tag = MitovScope.XAxis.ScaleToPixel(CurrentICursor.Position.X);
                }
            }
        }
        /// <summary>
        /// Setting Tag to -1 makes the zoom handlers leave this cursor's scale position unchanged.
        /// </summary>
        private void FixTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CursordataGridView.SelectedRows.Count == 0) return;
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                if (CurrentICursor.Name.Equals(CursordataGridView.SelectedRows[0].Cells[0].Value.ToString()))
                {
                    CurrentICursor.Tag = -1;
                }
            }
        }
        /// <summary>
        /// Copies the X position of every cursor not pinned in time to the output scope cursor at
        /// the same index. Time-pinned cursors are not copied here. Args is never read, because
        /// MouseMove calls this handler with null.
        /// </summary>
        private void Outputsscope_ZoomChanged(object Sender, ZoomChangedEventArgs Args)
        {
            if(Capturing)this.Outputsscope.RefreshView();
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                if (CurrentICursor.Tag != -1)
                {
                    Outputsscope.Cursors[CurrentICursor.Index].Position.X = CurrentICursor.Position.X;
                }
            }
        }
        /// <summary>
        /// Re-anchors each cursor that has a pixel Tag. For example, a cursor with Tag 200 gets
        /// Position.X = PixelToScale(200) on the new scale, so it stays at pixel 200 while the time
        /// under it changes. This runs before Outputsscope_ZoomChanged when dragging, so the output
        /// scope receives the updated positions.
        /// </summary>
        private void MitovScope_ZoomChanged(object Sender, ZoomChangedEventArgs Args)
        {
            if (Capturing) this.MitovScope.RefreshView();
            foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
            {
                if (CurrentICursor.Tag != -1)
                {
                    CurrentICursor.Position.X = MitovScope.XAxis.PixelToScale(CurrentICursor.Tag);
                }
            }
        }
        /// <summary>
        /// Drags the cursor captured by MainScope_Cursor_MouseDown. The mouse X is converted to a
        /// scale value and clamped to XAxis.Zooming Min..Max, then stored as a pixel Tag. Both zoom
        /// handlers are then called to move the cursor and its copy on the output scope. A dragged
        /// cursor therefore ends up anchored to the view, even if it was pinned in time before.
        /// </summary>
        private void MitovScope_MouseMove(object sender, MouseEventArgs e)
        {
            if (OnMainScope_CurrentSelectedCursor != null)
            {
                double scale = MitovScope.XAxis.PixelToScale(MitovScope.PointToClient(Cursor.Position).X);
                if (scale < MitovScope.XAxis.Zooming.Min)
                {
                    scale = (double)MitovScope.XAxis.Zooming.Min;
                }
                if (scale > MitovScope.XAxis.Zooming.Max)
                {
                    scale = (double)MitovScope.XAxis.Zooming.Max;
                }
                OnMainScope_CurrentSelectedCursor.Tag = MitovScope.XAxis.ScaleToPixel(scale);
                MitovScope_ZoomChanged(sender, null);
                Outputsscope_ZoomChanged(sender, null);
            }
        }
        private void MitovScope_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void MitovScope_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Records the pressed cursor as the drag target for MitovScope_MouseMove. The check
        /// compares exact types, so a sender of a derived type is ignored.
        /// </summary>
        private void MainScope_Cursor_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.GetType() != typeof(ScopeCursor)) return;
            OnMainScope_CurrentSelectedCursor = (ScopeCursor)sender;
        }
        /// <summary>
        /// Clearing the drag target ends dragging, and MouseMove then does nothing.
        /// </summary>
        private void MainScope_Cursor_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender.GetType() != typeof(ScopeCursor)) return;
            OnMainScope_CurrentSelectedCursor = null;
        }
        /// <summary>
        /// Inserts a cursor at the double-clicked pixel unless OnDisableCursorInsert is set. The
        /// name is the lowest free "CursorN", found by rescanning until no cursor has that name.
        /// For example, with Cursor1 and Cursor3 present, 1 is taken and 2 is free, so the new
        /// cursor is Cursor2.
        /// </summary>
        private void MitovScope_DoubleClick(object sender, EventArgs e)
        {
            if (OnDisableCursorInsert) return;
            System.Drawing.Point Position;
            Position = MitovScope.PointToClient(Cursor.Position);
            int IncIterator = 1;
            bool FLoop = true;
            while (FLoop)
            {
                FLoop = false;
                foreach (ScopeCursor CurrentICursor in MitovScope.Cursors)
                {
                    if (CurrentICursor.Name.Equals("Cursor" + IncIterator.ToString()))
                    {
                        FLoop = true;
                    }
                }
                if (FLoop)
                    IncIterator++;
            }

            // The new main cursor is anchored to the clicked pixel through Tag, can be dragged,
            // and is wired to the hover and drag handlers.
            MitovScope.Cursors.Add(new Mitov.PlotLab.ScopeCursor());
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].Tag = Position.X;
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].CanDrag = true;
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].Position.X = MitovScope.XAxis.PixelToScale(Position.X);
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].MouseEnter += new System.EventHandler(this.Cursor_MouseEnter);
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].MouseLeave += new System.EventHandler(this.Cursor_MouseLeave);
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainScope_Cursor_MouseDown);
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainScope_Cursor_MouseUp);
            MitovScope.Cursors[MitovScope.Cursors.Count - 1].Name = "Cursor" + IncIterator.ToString();

            // The output cursor is indexed by MitovScope's count, so it lands at the same index
            // only if both lists had equal length before the add. It cannot be dragged and just
            // mirrors the main cursor's X.
            Outputsscope.Cursors.Add(new Mitov.PlotLab.ScopeCursor());
            Outputsscope.Cursors[MitovScope.Cursors.Count - 1].CanDrag=false;
            Outputsscope.Cursors[MitovScope.Cursors.Count - 1].Position.X = MitovScope.Cursors[MitovScope.Cursors.Count - 1].Position.X;
            Outputsscope.Cursors[MitovScope.Cursors.Count - 1].Name = "Cursor" + IncIterator.ToString();

            // The grid row stores only the name, which the menu handlers later use to find the
            // cursor.
            CursordataGridView.Rows.Add();
            CursordataGridView.Rows[CursordataGridView.Rows.Count - 1].Cells[0].Value = MitovScope.Cursors[MitovScope.Cursors.Count - 1].Name;
        }
        private void ScopessplitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
        }
        /// <summary>
        /// Toggles the second panel of both split containers together and swaps the icon. While the
        /// panels are collapsed the icon shows maximize, and while they are open it shows minimize.
        /// </summary>
        private void MinimizepictureBox_Click(object sender, EventArgs e)
        {
            if (ScopessplitContainer.Panel2Collapsed)
            {
                MinimizepictureBox.Image = Properties.Resources.window_minimize;
                RightPanelsplitContainer.Panel2Collapsed = ScopessplitContainer.Panel2Collapsed = false;
            }
            else
            {
                MinimizepictureBox.Image = Properties.Resources.window_maximize;
                RightPanelsplitContainer.Panel2Collapsed = ScopessplitContainer.Panel2Collapsed = true;
            }
        }
        private void ScopeControl_SizeChanged(object sender, EventArgs e)
        {
            // Re-runs the splitter layout on every resize. It passes null for the event args, so
            // that handler must not read them.
            ScopessplitContainer_SplitterMoved(sender, null);
        }
        private void OutputsdataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Clears every selection as soon as it is made, so output rows never appear selected.
            OutputsdataGridView.ClearSelection();
        }
        /// <summary>
        /// Keeps Statustrigger as a bitmask with bit n for output row n. For example, checking row
        /// 2 adds 1&lt;&lt;2 = 4, and unchecking it subtracts 4. The mask stays correct only while
        /// each change flips the checkbox state, since a value is added or subtracted rather than
        /// set.
        /// </summary>
        private void OutputsdataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex != OutputsdataGridView.Columns["Trigger"].Index)return;
            if (true == ((bool)OutputsdataGridView.Rows[e.RowIndex].Cells["Trigger"].Value))
            {
                Statustrigger += (1 << e.RowIndex);
            }
            else
            {
                Statustrigger -= (1 << e.RowIndex);
            }
        }
        private void OutputsdataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit otherwise stays pending until the cell loses focus. Committing at
            // once makes CellValueChanged fire on each click.
            if(OutputsdataGridView.IsCurrentCellDirty)
                OutputsdataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        private void OutputsdataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Grid row n maps to output channel n. Hovering a row thickens that channel's line to
            // 6, and leaving the row restores it to 3. The bounds check skips rows that have no
            // channel.
            if (e.RowIndex >= 0 && e.RowIndex < Outputsscope.Channels.Count)
                Outputsscope.Channels[e.RowIndex].Width = 6;
        }
        private void OutputsdataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < Outputsscope.Channels.Count)
                Outputsscope.Channels[e.RowIndex].Width = 3;
        }
        /// <summary>
        /// Sets the Y range from a zoom value Z and a pan value P: Max = -Z - P and Min = Z - P.
        /// For example, Z = -100 and P = 20 give Max 80 and Min -120, a span of 200 centred at -20.
        /// The scrolled bar's e.NewValue is used, while the other bar's current Value is read.
        /// </summary>
        private void YAxisZoomvScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            MitovScope.YAxis.Max.Value = -e.NewValue - YAxisPanvScrollBar.Value;
            MitovScope.YAxis.Min.Value = +e.NewValue - YAxisPanvScrollBar.Value;
            Debuglabel.Text = YAxisZoomvScrollBar.Value.ToString() + " " + YAxisPanvScrollBar.Value.ToString();
        }
        /// <summary>
        /// Same formula as the zoom bar, with the pan bar's e.NewValue taking the place of P.
        /// </summary>
        private void YAxisPanvScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            MitovScope.YAxis.Max.Value = -YAxisZoomvScrollBar.Value - e.NewValue;
            MitovScope.YAxis.Min.Value = +YAxisZoomvScrollBar.Value - e.NewValue;
            Debuglabel.Text = YAxisZoomvScrollBar.Value.ToString() + " " + YAxisPanvScrollBar.Value.ToString();
        }
        private void DevicecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast to byte turns a SelectedIndex of -1, meaning no selection, into 255.
            CurrentDevice = (byte)(((ComboBox)sender).SelectedIndex);
        }
        #endregion
        
        private void ExportOldFile_Click(object sender, EventArgs e)
        {
            // Main channels 0 and 1 are read below; channels 2 and 3 only where the scheme has them.
            if (MitovScope.Channels.Count == 0) return;
            // The output chosen in this dialog decides the fifth data column. A value of 0 means
            // no output, and a value n above 0 selects Outputsscope channel n-1. The dialog's
            // result is not checked.
            SelectOutputForm CurrentSelectOutput=new SelectOutputForm();
            CurrentSelectOutput.ShowDialog();
            int MyCurrentOutput=CurrentSelectOutput.SelectedOutput;
            
            SaveFileDialog CurrentSaveFileDialog = new SaveFileDialog();
            CurrentSaveFileDialog.DefaultExt = "scpxml";
            CurrentSaveFileDialog.Filter = "Scope Package Files|*.ScpXml";
            // Cancelling the save dialog returns before anything is written.
            if (CurrentSaveFileDialog.ShowDialog() == DialogResult.Cancel) return;
            // en-US makes "F2" write '.' as the decimal point and gives English day and month
            // names in the timestamp. The change stays in effect on this thread after the export.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // No XML declaration is written, even though WriteStartDocument is called later.
            // Encoding.Default writes text in the system's default code page.
            XmlWriterSettings CurrentSettings = new XmlWriterSettings();
            CurrentSettings.OmitXmlDeclaration = true;
            CurrentSettings.Encoding = Encoding.Default;
            CurrentSettings.Indent = true;
            // The using block disposes the writer, and so releases the file, even if writing
            // throws.
            using (XmlWriter CurrentWriter = XmlWriter.Create(CurrentSaveFileDialog.FileName, CurrentSettings))
            {
                // RealScope is fixed at 1, so every GraphScale element is written as "1.000000".
                int RealScope=1;
                int Myoutputportbit;
                // Turns the output choice into a port bit: 0 gives 0, and n from 1 to 8 gives
                // 1<<(n-1). For example, output 3 gives 4 and output 8 gives 128. Any other value
                // gives 0.
                switch (MyCurrentOutput)
                {
                    case 0:
                        Myoutputportbit = 0;
                        break;
                    case 1:
                        Myoutputportbit = 1;
                        break;
                    case 2:
                        Myoutputportbit = 2;
                        break;
                    case 3:
                        Myoutputportbit = 4;
                        break;
                    case 4:
                        Myoutputportbit = 8;
                        break;
                    case 5:
                        Myoutputportbit = 16;
                        break;
                    case 6:
                        Myoutputportbit = 32;
                        break;
                    case 7:
                        Myoutputportbit = 64;
                        break;
                    case 8:
                        Myoutputportbit = 128;
                        break;
                    default:
                        Myoutputportbit = 0;
                        break;
                }

                double[] Channel1Data = MitovScope.Channels[0].Data.GetYData();
                double[] Channel2Data = MitovScope.Channels[1].Data.GetYData();
                object Channel3Name = MitovScope.Channels.Count > 2 ? MitovScope.Channels[2].Name : null;
                // The count check keeps the channel index in range. When the channel is absent, a
                // zero array of channel 1's length stands in for its column.
                double[] Channel3Data = Channel3Name == null ? new double[Channel1Data.Length] : MitovScope.Channels[2].Data.GetYData();
                object Channel4Name = MitovScope.Channels.Count > 3 ? MitovScope.Channels[3].Name : null;
                
                double[] Channel4Data;
                // A main channel 2 or 3 with no name is exported as a zero column as long as
                // channel 1, and its description is written as "-".
                if (Channel4Name == null)
                {
                    Channel4Data = new double[Channel1Data.Length];
                }
                else
                {
                    Channel4Data = MitovScope.Channels[3].Data.GetYData();
                }
                double[] Channel5Data;
                // With no output chosen, the fifth column is all zeros and matches channel 1's
                // length.
                if (MyCurrentOutput != 0)
                {
                    Channel5Data = Outputsscope.Channels[MyCurrentOutput - 1].Data.GetYData();
                }
                else
                {
                    Channel5Data = new double[Channel1Data.Length];
                }

                // Each array is passed by ref so that ExpandScopeData can replace it. The data
                // loop indexes all five arrays by channel 1's positions, so after this step each
                // must be at least as long as Channel1Data.
                ExpandScopeData(ref Channel1Data);
                ExpandScopeData(ref Channel2Data);
                ExpandScopeData(ref Channel3Data);
                ExpandScopeData(ref Channel4Data);
                ExpandScopeData(ref Channel5Data);

                CurrentWriter.WriteStartDocument();
                CurrentWriter.WriteComment("XML");
                // Root holds Header and Data, and WriteEndDocument closes it at the end.
                CurrentWriter.WriteStartElement("Root");

                CurrentWriter.WriteStartElement("Header");

                CurrentWriter.WriteStartElement("File");
                CurrentWriter.WriteStartElement("Time");
                // Local time in this format, with hh as the 12-hour hour and no AM/PM marker. Day
                // and month names follow the culture set above.
                CurrentWriter.WriteString(System.DateTime.Now.ToString("ddd MMM dd hh:mm:ss yyyy"));
                CurrentWriter.WriteEndElement();
                CurrentWriter.WriteStartElement("FileName");
                // Writes the full path chosen in the save dialog.
                CurrentWriter.WriteString(CurrentSaveFileDialog.FileName);
                CurrentWriter.WriteEndElement();
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Version");
                CurrentWriter.WriteString("26");
                CurrentWriter.WriteEndElement();

                // The element name comes from the ScopeXMLHeader field, and the element is closed
                // at the "//Scope" end.
                CurrentWriter.WriteStartElement(ScopeXMLHeader);
                
                CurrentWriter.WriteStartElement("AxisID");
                // Written one lower than the stored value, so a CurrentAxisIDValue of 1 is saved
                // as "0".
                CurrentWriter.WriteString((CurrentAxisIDValue - 1).ToString());
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ScpType");
                int ScopeTypeCode;
                // Maps the current scheme to the file's type code. Schemes not listed here are
                // written as -1.
                switch (CurrentSchemaValue)
                {
                    case ScopeType.eEncoder:
                        ScopeTypeCode = 0;
                        break;
                    case ScopeType.eSpeedEncoder:
                        ScopeTypeCode = 2;
                        break;
                    case ScopeType.eESS1:
                        ScopeTypeCode = 1;
                        break;
                    case ScopeType.eESS2:
                        ScopeTypeCode = 9;
                        break;
                    case ScopeType.eESS3:
                        ScopeTypeCode = 10;
                        break;
                    case ScopeType.eESS4:
                        ScopeTypeCode = 11;
                        break;
                    case ScopeType.eELC2:
                        ScopeTypeCode = 4;
                        break;
                    case ScopeType.eMsc1Filter:
                        ScopeTypeCode = 12;
                        break;
                    case ScopeType.ePsc1Filter:
                        ScopeTypeCode = 13;
                        break;
                    default:
                        ScopeTypeCode = -1;
                        break;
                }
                CurrentWriter.WriteString(ScopeTypeCode.ToString());
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GraphScale_1");
                CurrentWriter.WriteString(RealScope.ToString()+".000000");
                CurrentWriter.WriteEndElement();
                CurrentWriter.WriteStartElement("GraphScale_2");
                CurrentWriter.WriteString(RealScope.ToString() + ".000000");
                CurrentWriter.WriteEndElement();
                CurrentWriter.WriteStartElement("GraphScale_3");
                CurrentWriter.WriteString(RealScope.ToString() + ".000000");
                CurrentWriter.WriteEndElement();
                CurrentWriter.WriteStartElement("GraphScale_4");
                CurrentWriter.WriteString(RealScope.ToString() + ".000000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GraphDescr_1");
                // Channel names become the descriptions. Descriptions 3 and 4 fall back to "-"
                // when the channel is absent.
                CurrentWriter.WriteString(MitovScope.Channels[0].Name);
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GraphDescr_2");
                CurrentWriter.WriteString(MitovScope.Channels[1].Name);
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GraphDescr_3");
                CurrentWriter.WriteString(Channel3Name == null ? "-" : MitovScope.Channels[2].Name);
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GraphDescr_4");
                if (Channel4Name == null)
                {
                    CurrentWriter.WriteString("-");
                }
                else
                {
                    CurrentWriter.WriteString(MitovScope.Channels[3].Name);
                }
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GraphDescr_5");
                // With no output chosen, GraphDescr_5 is written as an empty element. Otherwise it
                // reads "Output Value [name]" with the output channel's name.
                if(MyCurrentOutput!=0)
                    CurrentWriter.WriteString("Output Value ["+Outputsscope.Channels[MyCurrentOutput-1].Name+"]");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("TicksBegin");
                CurrentWriter.WriteString("0");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("TicksEnd");
                // TicksEnd is the sample count of channel 1 after expansion, which is also the
                // number of T elements written under Data.
                CurrentWriter.WriteString(Channel1Data.Length.ToString());
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("OutPortBit");
                // Writes the port bit computed from the output choice above.
                CurrentWriter.WriteString(Myoutputportbit.ToString());
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("EssFilterMax");
                CurrentWriter.WriteString("0.000000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("StatusChangeCutOff");
                CurrentWriter.WriteString("0");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteEndElement();//Scope

                //Config data
                CurrentWriter.WriteStartElement("Configuration");
                // The whole Configuration block is constant and does not depend on the captured
                // data. Encoder0 and Encoder1 differ only in ShiftValPos, ShiftValSpeed,
                // ScalingPos and ScalingSpeed.
                CurrentWriter.WriteStartElement("ConfigID");
                CurrentWriter.WriteString("4113");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("DeviceConfig");
                CurrentWriter.WriteString("1");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Encoder0");

                CurrentWriter.WriteStartElement("ShiftValPos");
                CurrentWriter.WriteString("10");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ShiftValSpeed");
                CurrentWriter.WriteString("19");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ExtModes");
                CurrentWriter.WriteString("4");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Offset");
                CurrentWriter.WriteString("0");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GageLength");
                CurrentWriter.WriteString("500");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Resolution");
                CurrentWriter.WriteString("1024");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ScalingPos");
                CurrentWriter.WriteString("4194");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ScalingSpeed");
                CurrentWriter.WriteString("286331");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("MaxSpeed");
                CurrentWriter.WriteString("2000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ShutDownTshld");
                CurrentWriter.WriteString("10000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("SpeedFilterAvg");
                CurrentWriter.WriteString("0");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("SpeedShutDownTshld");
                CurrentWriter.WriteString("100");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("PosFctr");
                CurrentWriter.WriteString("1000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("SpeedFctr");
                CurrentWriter.WriteString("1");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Unit");
                CurrentWriter.WriteString("5");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteEndElement();

                // Second encoder block. Apart from the four fields named above, it repeats
                // Encoder0's values.
                CurrentWriter.WriteStartElement("Encoder1");
                
                CurrentWriter.WriteStartElement("ShiftValPos");
                CurrentWriter.WriteString("1");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ShiftValSpeed");
                CurrentWriter.WriteString("1");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ExtModes");
                CurrentWriter.WriteString("4");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Offset");
                CurrentWriter.WriteString("0");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("GageLength");
                CurrentWriter.WriteString("500");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Resolution");
                CurrentWriter.WriteString("1024");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ScalingPos");
                CurrentWriter.WriteString("1");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ScalingSpeed");
                CurrentWriter.WriteString("1");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("MaxSpeed");
                CurrentWriter.WriteString("2000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("ShutDownTshld");
                CurrentWriter.WriteString("10000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("SpeedFilterAvg");
                CurrentWriter.WriteString("0");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("SpeedShutDownTshld");
                CurrentWriter.WriteString("100");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("PosFctr");
                CurrentWriter.WriteString("1000");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("SpeedFctr");
                CurrentWriter.WriteString("1");
                CurrentWriter.WriteEndElement();

                CurrentWriter.WriteStartElement("Unit");
                CurrentWriter.WriteString("5");
                CurrentWriter.WriteEndElement();

                //end
                CurrentWriter.WriteEndElement();//Encoder1
                CurrentWriter.WriteEndElement();//Configuration
                // Header must be closed before Data starts, so that Data is a sibling of Header
                // under Root.
                CurrentWriter.WriteEndElement();//Header
                //data
                CurrentWriter.WriteStartElement("Data");

                // One element per sample of channel 1. All five arrays are read at the same index.
                for (int IPos = 0; IPos < Channel1Data.Length; IPos++)
                {
                    // Element names are "T" followed by the zero-padded index, so index 12 gives
                    // "T0012".
                    CurrentWriter.WriteStartElement("T" + IPos.ToString("000#"));
                    // Each sample holds five "F2" values separated by ", ", as the import reads
                    // them. For example, 1.5 is written as "1.50".
                    CurrentWriter.WriteString(
                    Channel1Data[IPos].ToString("F2") + ", " +
                    Channel2Data[IPos].ToString("F2") + ", " +
                    Channel3Data[IPos].ToString("F2") + ", " +
                    Channel4Data[IPos].ToString("F2") + ", " +
                    Channel5Data[IPos].ToString("F2"));
                    CurrentWriter.WriteEndElement();
                }
                // WriteEndDocument closes every element still open, here Data and Root.
                CurrentWriter.WriteEndDocument();

                // Flush and Close write the buffered XML to disk before the using block disposes
                // the writer.
                CurrentWriter.Flush();
                CurrentWriter.Close();
            }
        }

    }
}
