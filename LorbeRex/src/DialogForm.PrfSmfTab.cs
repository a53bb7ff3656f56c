/*
 * Shows a device's PRF and SMF data in three linked grids and writes edits back, alongside the
 * dialog's toolbar, tab and scope/diagnosis handlers. LoadSMFPRFtoGUI pins each byte buffer,
 * marshals it into its transfer structure, and fills the grids: the X position table goes across
 * PRFXdataGridView, the Y table down PRFYdataGridView, and the SMF matrix into SMFdataGridView
 * with rows matching Y and columns matching X. StoreGUItoSMFPRF does the reverse, and the grids'
 * Visible flags decide which blocks exist. Entering the tab loads the parent's PRF/SMF buffers,
 * leaving it compares them with the grids and offers to apply. Selection and scroll handlers keep
 * the three grids in step, and the scope and diagnosis handlers copy scaling from the project's
 * axis list.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using LorbeRex.Properties;
using System.Collections.Generic;
using System.Xml;
using LorbeRex;

namespace LorbeRex
{
    public partial class DialogForm : Form
    {
        //*****************************************************************************************************************
        //*   Scope Events
        //*****************************************************************************************************************
        #region ScopeEvents

        private void ScopetabPage_Leave(object sender, EventArgs e)
        {
            // ScopeControl can be null, which is also why the Selecting handler refuses the scope
            // page. On leaving, the scope is put on hold and its schema and splitter position are
            // saved to the user settings.
            if (null != ScopeControl)
            {
                ScopeControl.Hold = true;
                Properties.Settings.Default.bScopeSchema = (byte)ScopeControl.CurrentSchema;
                Properties.Settings.Default.iScopeSplitterDistance = ScopeControl.SplitterDistance;
            }
        }

        //*****************************************************************************************************************/
        #endregion

        #region Tab Control Events

        /// <summary>
        /// Runs a tab page's Enter handler when the page is entered: on its first Enter and on the
        /// first Enter after its Leave. Mono raises Enter again, with no Leave before it, when focus
        /// moves between containers inside the page and when a dialog opened from the page closes.
        /// </summary>
        private void HookTabPageEnter(TabPage page, EventHandler handler)
        {
            bool entered = false;
            // Each call captures its own entered flag in the closures, so every hooked page tracks
            // itself. The handler runs only while the flag is false, and only Leave clears it
            // again.
            page.Enter += (sender, e) => { if (!entered) { entered = true; handler(sender, e); } };
            page.Leave += (sender, e) => entered = false;
        }

        /// <summary>
        /// Blocks a page switch in three cases: while authentication is in the Check state, when
        /// the scope or diagnosis page is chosen but its control was never created, and while the
        /// parent is frozen.
        /// </summary>
        private void MaintabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancel the event if the page is not Selectable anymore
            if (Authenticate_state == Authenticate_States.Check)
                e.Cancel = true;
            // The first test does not return, so any one true condition is enough to cancel. No
            // branch sets Cancel back to false, so a cancel made earlier in the event stands.
            if (((e.TabPage == ScopetabPage) && (null == ScopeControl)) ||
                ((e.TabPage == DiagtabPage) && (null == DiagnosisControl)) ||
                (MyParentClass.Freez))
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region ToolBar

        //Lock Values -------------------
        public bool CanExe_LockValues { get { return LockValuestoolStripButton.Enabled; } }
        /// <summary>
        /// The CanExe/IsVisible pairs report the toolbar button's Enabled and Visible state, so
        /// callers outside the form can check before calling Exe_LockValues, which runs
        /// UnLockValues.
        /// </summary>
        public bool IsVisible_LockValues { get { return LockValuestoolStripButton.Visible; } }
        public void Exe_LockValues()
        {
            UnLockValues();
        }
        private void LockValuestoolStripButton_Click(object sender, EventArgs e)
        {
            Exe_LockValues();
            // Focus goes back to the form after a toolbar click.
            Focus();
        }

        //Save and Export --------------
        public bool CanExe_ValidateAndSave { get { return ValidateAndSavetoolStripButton.Enabled; } }
        public bool IsVisible_ValidateAndSave { get { return ValidateAndSavetoolStripButton.Visible; } }
        public void Exe_ValidateAndSave()
        {
            string ErrorStr;
            // The error text from the validation is received into ErrorStr and not used here.
            DataDoc.MIRENOValidateExport(out ErrorStr, true);
        }
        private void validateAndSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exe_ValidateAndSave();
            Focus();
        }

        //Language --------------
        private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The handlers set the language ID (1 here, 2 in the next one) and then relabel the
            // form in that language.
            MyParentClass.languageID = 1;
            RefreshLables();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyParentClass.languageID = 2;
            RefreshLables();
        }

        //Windows always on top
        public void RefreshWindowsOwner()
        {
            // The menu check mark always follows OnTop, whichever way the window is then shown.
            alwaysOnTopToolStripMenuItem.Checked = OnTop;
            
            // A standalone window uses TopMost. Otherwise the form is hidden and shown again,
            // owned by the parent's main window when on top and unowned when not. The Hide comes
            // first because WinForms rejects Show(owner) on a form that is already visible.
            if (MyParentClass.Standalone) TopMost = OnTop;
            else
            {
                Hide();
                if (OnTop)
                {
                    Show(MyParentClass.MainWindow());
                }
                else
                {
                    Show();
                }
            }
        }
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the flag and then reapplies ownership or TopMost with the new value.
            OnTop = !OnTop;
            RefreshWindowsOwner();
        }

        //Device Monitor

        private void deviceMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The language is handed over before StartDialog so the monitor opens in the current
            // language.
            ConnectClass.LanguageID = MyParentClass.languageID;
            ConnectClass.StartDialog();
        }
        #endregion
        //*****************************************************************************************************************
        //*   Scope Events
        //*****************************************************************************************************************
        #region ScopeEvents
        private void ScopeControl_OnDeviceChange(byte DeviceNo)
        {
            // Defaults are set first, so a device with no project axis keeps factors 1 and unit 5.
            // For example, DeviceNo 3 with no element whose GetDevID is 3 ends with PFactor 1,
            // VFactor 1, Einheit 5.
            ScopeControl.VFactor = 1;
            ScopeControl.PFactor = 1;
            ScopeControl.Einheit = 5;
            // For this device type the scope numbers devices one higher than the project does.
            // Decrementing a byte of 0 wraps to 255, which matches no axis.
            // ConnectionClassLibrary has no OSAI_SMX device type:
            // if (ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.OSAI_SMX == ConnectClass.ConnectedDeviceType)
            //     --DeviceNo;
            // The first project axis on the device is used. The search is repeated only to get the
            // element; Find returns null when nothing matches.
            if (DataDoc.AchsBG.TotalAxis.Find(
                delegate(DataClass.Element Ele)
                {
                    return (Ele.GetDevID == DeviceNo);
                }) != null)
            {
                DataClass.Element element = DataDoc.AchsBG.TotalAxis.Find(
                   delegate(DataClass.Element Ele)
                   {
                       return (Ele.GetDevID == DeviceNo);
                   });
                // The factors are cast to long before they go to the scope. Einheit is copied as
                // it is.
                ScopeControl.PFactor = (long)element.FaktorPos;
                ScopeControl.VFactor = (long)element.FaktorSpeed;
                ScopeControl.Einheit = element.Einheit;
            }

        }
        private void ScopeControl_OnAxisChange(byte AxisNo)
        {
            // The chosen axis is saved to the settings before the lookup, so it is kept even when
            // no project axis matches.
            Properties.Settings.Default.bScopeAxis = ScopeControl.CurrentAxis;
            ScopeControl.VFactor = 1;
            ScopeControl.PFactor = 1;
            ScopeControl.Einheit = 5;
            // The device comes from the scope's current selection, not from an event argument. The
            // match needs both numbers: device 2, axis 1 finds only an element with GetDevID 2 and
            // GetDevAxisID 1.
            byte DeviceNo = ScopeControl.CurrentDevice;

            // ConnectionClassLibrary has no OSAI_SMX device type:
            // if (ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.OSAI_SMX == ConnectClass.ConnectedDeviceType)
            //     --DeviceNo;
            if (DataDoc.AchsBG.TotalAxis.Find(
                delegate(DataClass.Element Ele)
                {
                    return (Ele.GetDevID == DeviceNo) && (Ele.GetDevAxisID == AxisNo);
                }) != null)
            {
                DataClass.Element element = DataDoc.AchsBG.TotalAxis.Find(
                   delegate(DataClass.Element Ele)
                   {
                       return (Ele.GetDevID == DeviceNo) && (Ele.GetDevAxisID == AxisNo);
                   });
                ScopeControl.PFactor = (long)element.FaktorPos;
                ScopeControl.VFactor = (long)element.FaktorSpeed;
                ScopeControl.Einheit = element.Einheit;
            }

        }
        private void DiagnosisControl_OnDeviceChange(byte DeviceNo)
        {
            // Unlike the scope handler, Einheit is not reset here. When nothing matches, the
            // diagnosis control gets factors 1 but keeps its previous unit.
            DiagnosisControl.VFactor = 1;
            DiagnosisControl.PFactor = 1;
            // ConnectionClassLibrary has no OSAI_SMX device type:
            // if (ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.OSAI_SMX == ConnectClass.ConnectedDeviceType)
            //     --DeviceNo;
            if (DataDoc.AchsBG.TotalAxis.Find(
                delegate(DataClass.Element Ele)
                {
                    return (Ele.GetDevID == DeviceNo);
                }) != null)
            {
                DataClass.Element element = DataDoc.AchsBG.TotalAxis.Find(
                   delegate(DataClass.Element Ele)
                   {
                       return (Ele.GetDevID == DeviceNo);
                   });
                DiagnosisControl.PFactor = (long)element.FaktorPos;
                DiagnosisControl.VFactor = (long)element.FaktorSpeed;
                DiagnosisControl.Einheit = element.Einheit;
            }

        }

        private void DiagnosisControl_OnAxisChange(byte AxisNo)
        {
            // Saves the diagnosis axis in its own setting, separate from the scope's. The lookup
            // then uses the control's current device together with AxisNo.
            Properties.Settings.Default.bDiagAxis = DiagnosisControl.CurrentAxis;
            DiagnosisControl.VFactor = 1;
            DiagnosisControl.PFactor = 1;
            byte DeviceNo = DiagnosisControl.CurrentDevice;

            // ConnectionClassLibrary has no OSAI_SMX device type:
            // if (ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.OSAI_SMX == ConnectClass.ConnectedDeviceType)
            //     --DeviceNo;
            if (DataDoc.AchsBG.TotalAxis.Find(
                delegate(DataClass.Element Ele)
                {
                    return (Ele.GetDevID == DeviceNo) && (Ele.GetDevAxisID == AxisNo);
                }) != null)
            {
                DataClass.Element element = DataDoc.AchsBG.TotalAxis.Find(
                   delegate(DataClass.Element Ele)
                   {
                       return (Ele.GetDevID == DeviceNo) && (Ele.GetDevAxisID == AxisNo);
                   });
                DiagnosisControl.PFactor = (long)element.FaktorPos;
                DiagnosisControl.VFactor = (long)element.FaktorSpeed;
                DiagnosisControl.Einheit = element.Einheit;
            }

        }

        private void ScopeControl_OnAccessIDChange(Scope.ScopeControl.ScopeType Function, byte AccessID)
        {
            List<DataClass.Element> Suppervision_Fcts;
            // The access ID is saved to the settings whether or not it leads to an axis change.
            Properties.Settings.Default.bScopeAccessID = ScopeControl.CurrentAccessID;

            // The list starts empty and is filled only by a matching case of the switch below.
            // With an empty list, Exists is false and the axis stays as it is.
            Suppervision_Fcts = new List<DataClass.Element>();
            switch (Function)
            {
                // Scope's ScopeType has no Function_SLS / Funktion_SCA:
                /* case Scope.ScopeControl.ScopeType.Function_SLS:
                    Suppervision_Fcts = DataDoc.Supervision.Elements.FindAll(
                            delegate(DataClass.Element item) { return (item.Name == "SLS"); }
                        );
                    break;
                case Scope.ScopeControl.ScopeType.Funktion_SCA:
                    Suppervision_Fcts = DataDoc.Supervision.Elements.FindAll(
                            delegate(DataClass.Element item) { return (item.Name == "SCA"); }
                        );
                    break; */
            }
            // When an element with this ID exists, the scope axis becomes its GetAxisID plus one.
            // For example, GetAxisID 0 selects scope axis 1.
            if (Suppervision_Fcts.Exists(
                    delegate(DataClass.Element item)
                    {
                        return item.ID == AccessID;
                    }
                ))
                ScopeControl.CurrentAxis = (byte)(
                    Suppervision_Fcts.Find(
                        delegate(DataClass.Element item)
                        {
                            return item.ID == AccessID;
                        }
                    ).GetAxisID + 1
                );
        }
        #endregion
        //*****************************************************************************************************************
        //*   Maintenance Events
        //*****************************************************************************************************************
        #region MaintenanceEvents
        private void uploadCurrentConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The upload is done entirely by the data document.
            DataDoc.UploadCurrentConfiguration();
        }
        #endregion
        //*****************************************************************************************************************
        //*   Control Events
        //*****************************************************************************************************************
        #region ControlEvents
        private bool SetIdleCase(bool WaitAfter = false)
        {
            //Finish controlling mode
            if (IsInDiag)
            {
                // Only in diagnosis mode: the Control page is selected if it exists, otherwise the
                // Project page if it exists, otherwise no tab changes.
                if (MaintabControl.TabPages.Contains(ControltabPage)) MaintabControl.SelectTab(ControltabPage);
                else
                {
                    if (MaintabControl.TabPages.Contains(ProjecttabPage)) MaintabControl.SelectTab(ProjecttabPage);
                }
                // The optional wait applies only after such a tab change. The method returns true
                // on every path.
                if (WaitAfter) ConnectionClassLibrary.ConnectClass.Wait(400);
            }
            return true;
        }
        #endregion

        //*****************************************************************************************************************
        #region Tabs
        
        //*****************************************************************************************************************
        //*   Load Data to the Grid Views
        //*****************************************************************************************************************
        private void LoadSMFPRFtoGUI(byte[] PRF, byte[] SMF)
        {
            GCHandle SourceHandle;
            if (null != PRF)
            {
                // The array is pinned so AddrOfPinnedObject gives a fixed address for
                // PtrToStructure, and freed right after because the structure is now a managed
                // copy. Unlike SMF, PRF is read in place, so it is expected to hold at least a
                // full PRF_Transfer_Typ.
                SourceHandle = GCHandle.Alloc(PRF, GCHandleType.Pinned);
                smx_cfg.PRF_Transfer_Typ Helper = (smx_cfg.PRF_Transfer_Typ)Marshal.PtrToStructure(SourceHandle.AddrOfPinnedObject(), typeof(smx_cfg.PRF_Transfer_Typ));
                SourceHandle.Free();

                // The X table is laid out across: row 0 holds read-only index labels styled like
                // headers, row 1 holds the values. Used_Pos_X 3 gives columns 0 to 2, labels
                // "0","1","2" and values PTableX[0] to PTableX[2].
                if (0 < Helper.PositionTables.Used_Pos_X)
                {
                    PRFXdataGridView.Visible = true;
                    PRFXdataGridView.ColumnCount = Helper.PositionTables.Used_Pos_X;
                    PRFXdataGridView.RowCount = 2;

                    PRFXdataGridView.Rows[0].Height = 20;
                    PRFXdataGridView.Rows[1].Height = 30;
                    foreach (DataGridViewColumn column in PRFXdataGridView.Columns)
                    {
                        PRFXdataGridView.Rows[0].Cells[column.Index].Value = column.Index.ToString();
                        PRFXdataGridView.Rows[0].Cells[column.Index].ReadOnly = true;
                        PRFXdataGridView.Rows[0].Cells[column.Index].Style = this.PRFXdataGridView.ColumnHeadersDefaultCellStyle;
                        column.Width = 40;

                        PRFXdataGridView.Rows[1].Cells[column.Index].Value = Helper.PositionTables.PTableX[column.Index];
                    }
                    XCountlabel.Text = Helper.PositionTables.Used_Pos_X.ToString();
                }
                else
                    PRFXdataGridView.Visible = false;

                // The Y table is laid out down: column 0 holds the read-only row index, column 1
                // the value. Used_Pos_Y 0 hides the grid.
                if (0 < Helper.PositionTables.Used_Pos_Y)
                {
                    PRFYdataGridView.Visible = true;
                    PRFYdataGridView.ColumnCount = 2;
                    PRFYdataGridView.RowCount = Helper.PositionTables.Used_Pos_Y;

                    PRFYdataGridView.Columns[0].Width = 25;
                    PRFYdataGridView.Columns[1].Width = 40;
                    foreach (DataGridViewRow row in PRFYdataGridView.Rows)
                    {
                        row.Cells[0].Value = row.Index;
                        row.Cells[0].ReadOnly = true;
                        row.Cells[0].Style = PRFYdataGridView.ColumnHeadersDefaultCellStyle;
                        row.Height = 30;
                        PRFYdataGridView.Rows[row.Index].Cells[1].Value = Helper.PositionTables.PTableY[row.Index];
                    }
                    YCountlabel.Text = Helper.PositionTables.Used_Pos_Y.ToString();
                }
                else
                    PRFYdataGridView.Visible = false;
            }
            else
            {
                // A null PRF hides both PRF grids. This matters because StoreGUItoSMFPRF and the
                // export decide from Visible whether PRF data exists.
                PRFXdataGridView.Visible = false;
                PRFYdataGridView.Visible = false;
            }

            if (null != SMF)
            {
                SMFdataGridView.Visible = true;

                // The structure is read from a buffer of its full size; SMF holds only the used cells.
                byte[] SMFFull = new byte[Marshal.SizeOf(typeof(smx_cfg.SMF_Transfer_Typ))];
                // The bytes after SMF's length stay zero. For example, a 100-byte SMF fills the
                // first 100 bytes of the full-size buffer and the rest reads as zero.
                Buffer.BlockCopy(SMF, 0, SMFFull, 0, Math.Min(SMF.Length, SMFFull.Length));
                SourceHandle = GCHandle.Alloc(SMFFull, GCHandleType.Pinned);
                smx_cfg.SMF_Transfer_Typ SMFHelper = new smx_cfg.SMF_Transfer_Typ();
                SMFHelper = (smx_cfg.SMF_Transfer_Typ)Marshal.PtrToStructure(SourceHandle.AddrOfPinnedObject(), typeof(smx_cfg.SMF_Transfer_Typ));
                SourceHandle.Free();
                // ConvertMatrix turns the flat cell array into a [row, column] matrix, which the
                // loop below reads as values[RowIndex, ColumnIndex]. Anzahl_X sets the column
                // count and Anzahl_Y the row count.
                byte[,] values = DataClass.ConvertMatrix(SMFHelper.Cellvalue, SMFHelper.Anzahl_X, SMFHelper.Anzahl_Y);
                SMFdataGridView.ColumnCount = SMFHelper.Anzahl_X;
                foreach (DataGridViewColumn column in SMFdataGridView.Columns)
                {
                    column.Width = 40;
                }
                SMFdataGridView.RowCount = SMFHelper.Anzahl_Y;
                foreach (DataGridViewRow row in SMFdataGridView.Rows)
                    row.Height = 30;
                foreach (DataGridViewRow row in SMFdataGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Every cell is overwritten, so no value from an earlier load survives in
                        // the grid.
                        cell.Value = values[cell.RowIndex, cell.ColumnIndex];
                    }
                }
            }
            else
                SMFdataGridView.Visible = false;
        }

        //*****************************************************************************************************************
        //*   Store Data to the Byte Array
        //*****************************************************************************************************************
        private void StoreGUItoSMFPRF(ref byte[] PRF, ref byte[] SMF)
        {
            // Rebuilds the byte arrays from the grids and replaces the caller's variables through
            // ref. A block whose grid is hidden becomes null.
            smx_cfg.PRF_Transfer_Typ PRFHelper;
            GCHandle TargerHandle;
            if (PRFXdataGridView.Visible || PRFYdataGridView.Visible) 
            {
                if (null != PRF) 
                {
                    // An existing PRF is the base, so fields not shown in the grids keep their
                    // values. Without one, a new structure gets table arrays of fixed size 2048
                    // and 128.
                    TargerHandle = GCHandle.Alloc(PRF, GCHandleType.Pinned);
                    PRFHelper = (smx_cfg.PRF_Transfer_Typ)Marshal.PtrToStructure(TargerHandle.AddrOfPinnedObject(), typeof(smx_cfg.PRF_Transfer_Typ));
                    TargerHandle.Free();
                }
                else
                {
                    PRFHelper = new smx_cfg.PRF_Transfer_Typ();
                    PRFHelper.PositionTables.PTableX = new int[2048];
                    PRFHelper.PositionTables.PTableY = new int[128];
                }


                // The used counts come from the grid sizes, the X count from PRFX's columns and
                // the Y count from PRFY's rows, even when only one of the two grids is visible.
                PRFHelper.PositionTables.Used_Pos_X = (ushort)PRFXdataGridView.Columns.Count;
                PRFHelper.PositionTables.Used_Pos_Y = (ushort)PRFYdataGridView.Rows.Count;
                for (int i = 0; i < (int)PRFHelper.PositionTables.Used_Pos_X; i++)
                {
                    // Text that is not an int is stored as 0. For example, a cell holding "12a"
                    // writes 0 to that table slot.
                    if (!int.TryParse(PRFXdataGridView.Rows[1].Cells[i].Value.ToString(), out PRFHelper.PositionTables.PTableX[i]))
                        PRFHelper.PositionTables.PTableX[i] = 0;
                }
                for (int i = 0; i < (int)PRFHelper.PositionTables.Used_Pos_Y; i++)
                {
                    if (!int.TryParse(PRFYdataGridView.Rows[i].Cells[1].Value.ToString(), out PRFHelper.PositionTables.PTableY[i]))
                        PRFHelper.PositionTables.PTableY[i] = 0;
                }
                // The checksum is set after the structure is serialized, so it covers the final
                // bytes.
                PRF = Device.StructureToByteArray(PRFHelper, 0);
                MyParentClass.SetCRC_PRF(ref PRF);
            }
            else
                PRF = null;

            if (SMFdataGridView.Visible) 
            {
                smx_cfg.SMF_Transfer_Typ Helper;
                if (null != SMF)
                {
                    // An existing SMF is padded to full structure size exactly as LoadSMFPRFtoGUI
                    // does before it is marshalled.
                    byte[] SMFFull = new byte[Marshal.SizeOf(typeof(smx_cfg.SMF_Transfer_Typ))];
                    Buffer.BlockCopy(SMF, 0, SMFFull, 0, Math.Min(SMF.Length, SMFFull.Length));
                    TargerHandle = GCHandle.Alloc(SMFFull, GCHandleType.Pinned);
                    Helper = new smx_cfg.SMF_Transfer_Typ();
                    Helper = (smx_cfg.SMF_Transfer_Typ)Marshal.PtrToStructure(TargerHandle.AddrOfPinnedObject(), typeof(smx_cfg.SMF_Transfer_Typ));
                    TargerHandle.Free();
                 }
                else
                {
                    Helper = new smx_cfg.SMF_Transfer_Typ();
                }

                Helper.Anzahl_X = (short)SMFdataGridView.ColumnCount;
                Helper.Anzahl_Y = (short)SMFdataGridView.RowCount;
                // Cells are stored row by row at column plus Anzahl_X times row, the same order
                // the import uses. With 4 columns, row 2 column 1 goes to index 9.
                Helper.Cellvalue = new byte[Helper.Anzahl_X * Helper.Anzahl_Y];
                foreach (DataGridViewRow row in SMFdataGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // A cell that is not a byte from 0 to 255 is stored as 0.
                        if (!byte.TryParse(cell.Value.ToString(), out Helper.Cellvalue[cell.ColumnIndex + Helper.Anzahl_X * cell.RowIndex]))
                            Helper.Cellvalue[cell.ColumnIndex + Helper.Anzahl_X * cell.RowIndex] = 0;
                    }
                }
                SMF = DataClass.SMFStructureToByteArray(Helper);
            }
            else
                SMF = null;
        }

        #endregion

        #region Events

        private void SMFdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only when exactly one cell is selected and it holds a byte value. Any other
            // cell is left alone.
            if (1 == SMFdataGridView.SelectedCells.Count)
            {
                byte value = 0;
                if (byte.TryParse(SMFdataGridView.SelectedCells[0].Value.ToString(), out value))
                {
                    ByteEditorForm dlg = new ByteEditorForm(value, MyParentClass.languageID);
                    // Mono begins editing the cell on the second click of the double-click; the edit
                    // is ended first, as on .NET, or the commit below writes the old text back.
                    SMFdataGridView.EndEdit();
                    dlg.ShowDialog();
                    if (DialogResult.OK == dlg.DialogResult)
                    {
                        // The dialog's value is written, committed and the edit ended, so the grid
                        // holds the new value at once.
                        SMFdataGridView.SelectedCells[0].Value = dlg.Value;
                        SMFdataGridView.CommitEdit(default(DataGridViewDataErrorContexts));
                        SMFdataGridView.EndEdit();
                    }
                }
            }

        }

        private void SMFdataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            byte helper = 0;
            // Cancelling keeps the user in the cell until the text parses as a byte. For example,
            // "256" or "-1" is refused.
            if (!byte.TryParse(e.FormattedValue.ToString(), out helper))
                e.Cancel = true;

        }

        private void PrfSmftabPage_Enter(object sender, EventArgs e)
        {
            // Each Enter reloads from the parent's current buffers, so edits that were not applied
            // are dropped.
            LoadSMFPRFtoGUI(MyParentClass.PRF, MyParentClass.SMF);
        }

        private void Originalbutton_Click(object sender, EventArgs e)
        {
            string Message = FastTranslate.Translate("All PRF and SMF data will be reset to the original file values. Do you want to discard all changes and continue?", MyParentClass.languageID);
            string Header = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);
            // Returns without asking when neither original exists. Otherwise the originals go only
            // into the grids, and the parent's buffers change only through Apply or on leaving the
            // tab.
            if ((null == MyParentClass.OrgPRF) && (null == MyParentClass.OrgSMF)) return;
            if (DialogResult.Yes == MessageBox.Show(Message, Header, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                LoadSMFPRFtoGUI(MyParentClass.OrgPRF, MyParentClass.OrgSMF);
        }

        private void Devicebutton_Click(object sender, EventArgs e)
        {
            if (!MyParentClass.IsConfigLoaded)
            {
                MessageBox.Show(FastTranslate.Translate("No Project loaded !", MyParentClass.languageID), Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
            
                bool PRF_Flag = false;
                bool SMF_Flag = false;

                // The readback reports which blocks the device holds. A false result ends the
                // click before the user is asked anything.
                if (!DataDoc.ReadbackSMFPRF(out PRF_Flag, out SMF_Flag))
                    return;

                string Message = FastTranslate.Translate("All PRF and SMF data will be reset to the device values. Do you want to discard all changes and continue?", MyParentClass.languageID);
                string Header = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);
                if (DialogResult.No == MessageBox.Show(Message, Header, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;

                // When the device has neither block, the warning is shown but the code goes on and
                // loads two nulls, which hides all three grids.
                if (!PRF_Flag && !SMF_Flag)
                    MessageBox.Show(FastTranslate.Translate("This device does not contains any PRF or SMF data.", MyParentClass.languageID), Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                byte[] SMFData = null;
                byte[] PRFData = null;
                int offset = 0;
                int Size = 0;

                // Only the returned arrays are used. The size and offset outputs of the downloads
                // are not read here.
                if (SMF_Flag)
                    SMFData = ConnectClass.Download_SMF(out Size);
                if (PRF_Flag)
                    PRFData = ConnectClass.Download_PRF(out offset);

                LoadSMFPRFtoGUI(PRFData, SMFData);

            }
        }

        private void Exportbutton_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            // Set Save Dialog
            sf.DefaultExt = "psxml";
            sf.Filter = "PRF - SMF Data Files|*.psxml";
            if (DialogResult.Cancel == sf.ShowDialog()) return;
            // Writes a root PRFSMF element with one child per visible grid. Cells are named by
            // index, X0..Xn under PRFx, Y0..Yn under PRFy, and XnYm under SMF, row by row, so a
            // 2x2 SMF gives X0Y0, X1Y0, X0Y1, X1Y1.
            using (XmlWriter writer = XmlWriter.Create(sf.FileName))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("PRFSMF");
                if (PRFXdataGridView.Visible)
                {
                    writer.WriteStartElement("PRFx");
                    writer.WriteAttributeString("Size", PRFXdataGridView.Columns.Count.ToString());
                    for (int i = 0; i < PRFXdataGridView.Columns.Count; i++)
                    {
                        writer.WriteStartElement("X" + i.ToString());
                        writer.WriteValue(PRFXdataGridView.Rows[1].Cells[i].Value);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                if (PRFYdataGridView.Visible)
                {
                    writer.WriteStartElement("PRFy");
                    writer.WriteAttributeString("Size", PRFYdataGridView.Rows.Count.ToString());
                    for (int i = 0; i < PRFYdataGridView.Rows.Count; i++)
                    {
                        writer.WriteStartElement("Y" + i.ToString());
                        writer.WriteValue(PRFYdataGridView.Rows[i].Cells[1].Value);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                if (SMFdataGridView.Visible)
                {
                    writer.WriteStartElement("SMF");
                    writer.WriteAttributeString("SizeX", SMFdataGridView.Columns.Count.ToString());
                    writer.WriteAttributeString("SizeY", SMFdataGridView.Rows.Count.ToString());
                    for (int iY = 0; iY < SMFdataGridView.Rows.Count; iY++)
                        for (int iX = 0; iX < SMFdataGridView.Columns.Count; iX++)
                        {
                            writer.WriteStartElement("X" + iX.ToString() + "Y" + iY.ToString());
                            writer.WriteValue(SMFdataGridView.Rows[iY].Cells[iX].Value);
                            writer.WriteEndElement();
                        }
                    writer.WriteEndElement();
                }
                // A comment with the current local time is added before the document is closed.
                writer.WriteComment("Created by Mireno-Scope: " + DateTime.Now.ToString());
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        private void Importbutton_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.DefaultExt = "psxml";
            of.Filter = "PRF - SMF Data Files|*.psxml";
            if (DialogResult.Cancel == of.ShowDialog()) return;

            // The PRF structure is always built. If the file has no PRF elements its counts stay
            // 0, and loading it hides both PRF grids.
            smx_cfg.PRF_Transfer_Typ PRFHelper = new smx_cfg.PRF_Transfer_Typ();
            PRFHelper.PositionTables.PTableX = new int[2048];
            PRFHelper.PositionTables.PTableY = new int[128];
            smx_cfg.SMF_Transfer_Typ SMFHelper = null;

            try
            {
                using (XmlReader reader = XmlReader.Create(of.FileName))
                {
                    // Elements are read in document order. A child whose name is not the expected
                    // next index leaves that slot at 0, and int/byte TryParse also leaves 0 on
                    // text that is not a number.
                    reader.MoveToContent();
                    while (!reader.EOF)
                    {
                        reader.Read();
                        switch (reader.Name)
                        {
                            case "PRFx":
                                // When Size parses, General_flags is set and Size children are
                                // read. For example, Size 3 expects X0, X1, X2.
                                if (ushort.TryParse(reader.GetAttribute("Size"), out PRFHelper.PositionTables.Used_Pos_X))
                                {
                                    PRFHelper.PositionTables.General_flags = 1;
                                    for (int i = 0; i < PRFHelper.PositionTables.Used_Pos_X; i++)
                                    {
                                        if (reader.Read() && (reader.Name == ("X" + i.ToString())))
                                            int.TryParse(reader.ReadString(), out PRFHelper.PositionTables.PTableX[i]);
                                    }
                                }
                                reader.ReadEndElement();
                                break;
                            case "PRFy":
                                if (ushort.TryParse(reader.GetAttribute("Size"), out PRFHelper.PositionTables.Used_Pos_Y))
                                {
                                    PRFHelper.PositionTables.General_flags = 1;
                                    for (int i = 0; i < PRFHelper.PositionTables.Used_Pos_Y; i++)
                                    {
                                        if (reader.Read() && (reader.Name == ("Y" + i.ToString())))
                                            int.TryParse(reader.ReadString(), out PRFHelper.PositionTables.PTableY[i]);
                                    }
                                }
                                reader.ReadEndElement();
                                break;
                            case "SMF":
                                SMFHelper = new smx_cfg.SMF_Transfer_Typ();
                                // The cell array has a fixed length of 262144, and cells are
                                // placed at row times SizeX plus column, as StoreGUItoSMFPRF
                                // stores them.
                                SMFHelper.Cellvalue = new byte[262144];
                                // If either SMF size does not parse, the element is closed without
                                // reading cells, but SMFHelper stays non-null with zero sizes.
                                if (!short.TryParse(reader.GetAttribute("SizeX"), out SMFHelper.Anzahl_X) || !short.TryParse(reader.GetAttribute("SizeY"), out SMFHelper.Anzahl_Y))
                                {
                                    reader.ReadEndElement();
                                }
                                else
                                {
                                    SMFHelper.General_flags |= 1;
                                    for (int iY = 0; iY < SMFHelper.Anzahl_Y; iY++)
                                        for (int iX = 0; iX < SMFHelper.Anzahl_X; iX++)
                                        {
                                            if (reader.Read() && (reader.Name == ("X" + iX.ToString() + "Y" + iY.ToString())))
                                                byte.TryParse(reader.ReadString(), out SMFHelper.Cellvalue[iY * SMFHelper.Anzahl_X + iX]);
                                        }
                                    reader.ReadEndElement();
                                }   
                                break;
                        }
                    }
                    reader.Close();
                }
                // The grids change only after the whole file has been parsed. Any exception before
                // that, such as a missing file, bad XML, or a Size larger than the table arrays,
                // shows the message and leaves the grids as they were.
                LoadSMFPRFtoGUI(Device.StructureToByteArray(PRFHelper, 0), DataClass.SMFStructureToByteArray(SMFHelper));
            }
            catch
            {
                MessageBox.Show(FastTranslate.Translate("Cannot load PRF SMF Data file!", MyParentClass.languageID));
            }
        }

        private void PRFXdataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // A click on the index row is moved to the value cell of the same column.
            if (1 == PRFXdataGridView.SelectedCells.Count)
                if (0 == PRFXdataGridView.SelectedCells[0].RowIndex)
                    PRFXdataGridView.Rows[1].Cells[PRFXdataGridView.SelectedCells[0].ColumnIndex].Selected = true;
            try
            {
                // The SMF cell at the PRFY grid's selected row and this column is then selected.
                // Exceptions from an empty selection or an index past the matrix are caught and
                // ignored.
                if (PRFXdataGridView.SelectedCells[0].ColumnIndex != SMFdataGridView.SelectedCells[0].ColumnIndex)
                    SMFdataGridView.Rows[PRFYdataGridView.SelectedCells[0].RowIndex].Cells[PRFXdataGridView.SelectedCells[0].ColumnIndex].Selected = true;
            }
            catch
            {
            }
        }

        private void PRFYdataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // A click on the index column is moved to the value cell of the same row. The SMF cell
            // at this row and the PRFX grid's column is then selected.
            if (1 == PRFYdataGridView.SelectedCells.Count)
                if (0 == PRFYdataGridView.SelectedCells[0].ColumnIndex)
                    PRFYdataGridView.Rows[PRFYdataGridView.SelectedCells[0].RowIndex].Cells[1].Selected = true;
            try
            {
                if (PRFYdataGridView.SelectedCells[0].RowIndex != SMFdataGridView.SelectedCells[0].RowIndex)
                    SMFdataGridView.Rows[PRFYdataGridView.SelectedCells[0].RowIndex].Cells[PRFXdataGridView.SelectedCells[0].ColumnIndex].Selected = true;
            }
            catch
            {
            }
        }

        private void SMFdataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // A single selected matrix cell selects the matching Y row and X column. Each Selected
            // change raises the other grids' SelectionChanged, and the inequality checks end this
            // back-and-forth once the indices agree.
            if (1 == SMFdataGridView.SelectedCells.Count)
            {
                try
                {
                    if (PRFYdataGridView.SelectedCells[0].RowIndex != SMFdataGridView.SelectedCells[0].RowIndex)
                        PRFYdataGridView.Rows[SMFdataGridView.SelectedCells[0].RowIndex].Cells[1].Selected = true;
                }
                catch
                {
                }
                try
                {
                    if (PRFXdataGridView.SelectedCells[0].ColumnIndex != SMFdataGridView.SelectedCells[0].ColumnIndex)
                        PRFXdataGridView.Rows[1].Cells[SMFdataGridView.SelectedCells[0].ColumnIndex].Selected = true;
                }
                catch
                {
                }
            }
        }

        private void SMFdataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // The matrix's vertical scroll is copied to the Y grid and its horizontal scroll
                // to the X grid. Each copy has its own try, so a failure on one axis does not stop
                // the other.
                if (PRFYdataGridView.FirstDisplayedScrollingRowIndex != SMFdataGridView.FirstDisplayedScrollingRowIndex)
                    PRFYdataGridView.FirstDisplayedScrollingRowIndex = SMFdataGridView.FirstDisplayedScrollingRowIndex;
            }
            catch
            {
            }
            
            try
            {
                if (PRFXdataGridView.FirstDisplayedScrollingColumnIndex != SMFdataGridView.FirstDisplayedScrollingColumnIndex)
                    PRFXdataGridView.FirstDisplayedScrollingColumnIndex = SMFdataGridView.FirstDisplayedScrollingColumnIndex;
            }
            catch
            {
            }

        }
        
        private void PRFYdataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Scrolling the Y grid moves the matrix to the same first row. The matrix then
                // raises its own Scroll event, and the inequality check stops it there.
                if (PRFYdataGridView.FirstDisplayedScrollingRowIndex != SMFdataGridView.FirstDisplayedScrollingRowIndex)
                    SMFdataGridView.FirstDisplayedScrollingRowIndex = PRFYdataGridView.FirstDisplayedScrollingRowIndex;
            }
            catch
            {
            }
        }

        private void PRFXdataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Scrolling the X grid moves the matrix to the same first column.
                if (PRFXdataGridView.FirstDisplayedScrollingColumnIndex != SMFdataGridView.FirstDisplayedScrollingColumnIndex)
                    SMFdataGridView.FirstDisplayedScrollingColumnIndex = PRFXdataGridView.FirstDisplayedScrollingColumnIndex;
            }
            catch
            {
            }
        }

        public bool CompaireGUItoSMFPRF(byte[] PRFbuff, byte[] SMFbuff)
        {
            // StoreGUItoSMFPRF replaces the variables it gets by ref, so it works on separate
            // copies and PRFbuff and SMFbuff keep the original bytes for the comparison.
            byte[] tmpPRF = null;
            byte[] tmpSMF = null;
            if (null != PRFbuff)
            {
                tmpPRF = new byte[PRFbuff.Length];
                PRFbuff.CopyTo(tmpPRF, 0);
            }
            if (null != SMFbuff)
            {
                tmpSMF = new byte[SMFbuff.Length];
                SMFbuff.CopyTo(tmpSMF, 0);
            }
            StoreGUItoSMFPRF(ref tmpPRF, ref tmpSMF);
            // Returns true only when both rebuilt blocks compare equal to the originals. This
            // includes a block that is null on both sides, as long as ByteArrayCompare treats two
            // nulls as equal.
            return (DataClass.ByteArrayCompare(tmpPRF, PRFbuff) && DataClass.ByteArrayCompare(tmpSMF, SMFbuff));
        }

        private void PrfSmftabPage_Leave(object sender, EventArgs e)
        {
            // Any difference between grids and parent buffers runs the Apply handler. If the user
            // answers No there, the parent's buffers stay as they were and the next Enter reloads
            // them over the edits.
            if (!CompaireGUItoSMFPRF(MyParentClass.PRF, MyParentClass.SMF))
                ApplyApplyGUItoSMFPRFbuttonbutton_Click(sender, e);
        }

        private void ApplyApplyGUItoSMFPRFbuttonbutton_Click(object sender, EventArgs e)
        {
            string Message = FastTranslate.Translate("All PRF and SMF data going to be changed. Do you want to discard all old data and continue?", MyParentClass.languageID);
            string Header = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);
            if (DialogResult.No == MessageBox.Show(Message, Header, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            // Writes straight into the parent's PRF and SMF fields, including the PRF checksum. A
            // hidden grid sets the parent's block to null.
            StoreGUItoSMFPRF(ref MyParentClass.PRF, ref MyParentClass.SMF);
        }

        #endregion

        //*****************************************************************************************************************
        //*   Send Serial to connected SMX Device
        //*****************************************************************************************************************
        #region Send Serial
        public bool CanExe_SendSerial { get { return SendSerialtoolStripButton.Enabled; } }
        public bool IsVisible_SendSerial { get { return SendSerialtoolStripButton.Visible; } }
        public void Exe_SendSerial()
        {
            // The request is passed null as its argument.
            ConnectClass.Request_SendSerial(null);
        }
        #endregion
    }
}
