/*
 * Builds and edits a parameter grid for the element picked in the tree view, in two modes chosen
 * by Config.FormCase: in MIRENO, edits write only a parameter's value, and only while not Locked;
 * in Export, the value cell is read-only, while the active flag, name, description and min/max are
 * written. ElementstreeView_AfterSelect refreshes the used-parameter state and calls
 * ShowActiveParameters, which rebuilds the rows, stores each row index in the parameter's RowID
 * and styles cells through CellStyler. ParametersdataGridView_CellEndEdit maps an edited row back
 * through RowID, checks and stores the input, then restyles the cells. ResetToOrigin and Undo
 * change selected or all parameters, rebuild the grid through the AfterSelect handler and reselect
 * the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorbeRex
{
    public partial class DialogForm : Form
    {
        /// <summary>
        /// Style DataGrid cell depends on value vs. default and ReadOnlyFlag
        /// </summary>
        public void CellStyler(DataClass.Parameter P, string pval, string pdef, DataGridViewCell d)
        {
            // A font is needed before the bold or regular font is derived from d.Style.Font
            // further down, so a cell with no font of its own first gets a regular copy of the
            // grid's default cell font.
            if (d.Style.Font == null)
                d.Style.Font = new Font(ParametersdataGridView.DefaultCellStyle.Font, FontStyle.Regular);
            // Activity decides editability and background: an active parameter's cell is writable
            // and white, and an inactive one is read-only and gray. The caller may override
            // ReadOnly afterwards.
            if (P.Active)
            {
                d.ReadOnly = false;
                d.Style.BackColor = Color.White;
            }
            else
            {
                d.ReadOnly = true;
                d.Style.BackColor = Color.FromArgb(0XE0, 0XE0, 0XE0); //gray
            }
            // Value and default are compared as text, so the caller's formatting counts. For
            // example, "5" against "5" gives black regular text, while "5" against "10" gives blue
            // bold text to mark a changed entry.
            if (pval != pdef)
            {
                d.Style.ForeColor = Color.Blue;
                d.Style.Font = new Font(d.Style.Font, FontStyle.Bold);
            }
            else
            {
                d.Style.ForeColor = Color.Black;
                d.Style.Font = new Font(d.Style.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Wird über Treeview_Afterselect aktiviert.
        /// </summary>
        public void ShowActiveParameters(TreeNode node)
        {
            // Title and icon come from the tree view's current selection, not from the node
            // argument. The title is overwritten with the element's own title below when an
            // element is found.
            Titlelabel.Text = ElementstreeView.SelectedNode.Text;
            ElementSymbolpictureBox.Image = BigIconsimageList.Images[ElementstreeView.SelectedNode.ImageKey];
            // When no element matches the node, ActiveParams becomes null and the grid is left as
            // it is. ElementstreeView_AfterSelect then clears the labels and rows.
            DataClass.Element e = DataDoc.StartElement.Find(node);
            if (e == null)
                ActiveParams = null;
            else
            {
                Titlelabel.Text = e.Title;
                // Cycletime is multiplied by 1000 for display in milliseconds. For example, 0.004
                // is shown as "4 ms" after the translated label.
                CycleTimelabel.Text = FastTranslate.Translate("Cycle Time: ", MyParentClass.languageID) + (e.Cycletime * 1000.0).ToString() + " ms";
                // Rows are cleared before the rebuild, so every RowID assigned below refers to the
                // new row order.
                this.ParametersdataGridView.Rows.Clear();
                this.ActiveParams = e.ActiveParameters;
                foreach (DataClass.Parameter p in ActiveParams)
                {
                    // A parameter that is not Visible gets no row, and its RowID is not set in
                    // this pass.
                    if (p.Visible)
                    {
                        // In MIRENO mode inactive parameters get no row at all.
                        if (Config.FormCase == Config.ShowingCase.MIRENO && !p.Active)
                            continue;
                        // Rows.Add returns the new row's index. Storing it in RowID lets
                        // CellEndEdit, ResetToOrigin and Undo find the parameter for a grid row.
                        int id = ParametersdataGridView.Rows.Add(new DataGridViewRow());
                        p.RowID = id;
                        DataGridViewCell celActive = new DataGridViewCheckBoxCell();
                        DataGridViewCell celName = new DataGridViewTextBoxCell();
                        DataGridViewCell celRangeFlag = new DataGridViewCheckBoxCell();
                        DataGridViewCell celMin = new DataGridViewTextBoxCell();
                        DataGridViewCell celVal;
                        // A drop-down is used only when the parameter has a DataList and the form
                        // is not in Export mode. Export shows list entries as plain text.
                        if (p.DataList != null && Config.FormCase != Config.ShowingCase.Export)
                            celVal = new DataGridViewComboBoxCell();
                        else
                            celVal = new DataGridViewTextBoxCell();
                        DataGridViewCell celMax = new DataGridViewTextBoxCell();
                        DataGridViewCell celUnit = new DataGridViewTextBoxCell();
                        DataGridViewCell celDescr = new DataGridViewTextBoxCell();

                        celActive.Value = p.Active;
                        celName.Value = p.GetParamName(MyParentClass.languageID);
                        celRangeFlag.Value = p.RangeFlag;
                        celMin.Value = p.MinVal;
                        // For IDX parameters the value is a 1-based position in DataList, so Bias
                        // -1 turns it into an array index. For example, Val 1 shows DataList[0]
                        // and Val 3 shows DataList[2].
                        if (p.DataList != null)
                        {
                            int Bias = 0;
                            if (p.ParamType.ToUpper() == "IDX")
                                Bias = -1;

                            // In Export mode an IDV parameter shows its raw value. Any other list
                            // parameter shows its DataList entry, or 0 when the index is past the
                            // end of the list.
                            if (Config.FormCase == Config.ShowingCase.Export)
                            {
                                if (p.ParamType.ToUpper() == "IDV")
                                    celVal.Value = p.Val;
                                else
                                {
                                    if (p.DataList.Length > (int) p.Val + Bias)
                                        celVal.Value = p.DataList[(int) p.Val + Bias];
                                    else
                                        celVal.Value = 0;
                                }
                            }
                            else 
                            {
                                // The drop-down is filled with the list in the current language,
                                // so the cell shows translated entries.
                                foreach (string s in p.GetParamDatalist(MyParentClass.languageID))
                                    ((DataGridViewComboBoxCell) celVal).Items.Add(s);
                                // For IDV the value is looked up as item text: Val 3.0 becomes "3"
                                // and selects the item "3". If no item has that text, the cell
                                // keeps no value.
                                if (p.ParamType.ToUpper() == "IDV")
                                {
                                    int i = ((DataGridViewComboBoxCell) celVal).Items.IndexOf(((int) p.Val).ToString());
                                    if (i != -1)
                                        ((DataGridViewComboBoxCell) celVal).Value = ((DataGridViewComboBoxCell) celVal).Items[i];
                                }
                                else
                                {
                                    // If the index lies past the end of the items, the item list
                                    // is emptied, so the cell shows nothing instead of a wrong
                                    // entry.
                                    if ((int) p.Val + Bias < ((DataGridViewComboBoxCell) celVal).Items.Count)
                                        ((DataGridViewComboBoxCell) celVal).Value = p.GetParamDatalist(
                                            MyParentClass.languageID)[(int) p.Val + Bias];
                                    else
                                        // Val ist außerhalb der zugelassenen DataList Liste!
                                        ((DataGridViewComboBoxCell) celVal).Items.Clear();
                                }
                            }
                        }
                        else
                            celVal.Value = p.Val;
                        // A positive Einheit selects a unit table by ParamType, indexed from 1:
                        // Einheit 2 reads entry [1]. SSX_ACCMAX shares the A table, and any other
                        // type falls back to the parameter's own Unit.
                        celMax.Value = p.MaxVal;
                        if (e.Einheit > 0)
                        {
                            switch (p.ParamType.ToUpper())
                            {
                                case "S":
                                    celUnit.Value = FastTranslate.Translate(smx_cfg.Einheit_S[e.Einheit - 1],
                                        MyParentClass.languageID);
                                    break;
                                case "V":
                                    celUnit.Value = FastTranslate.Translate(smx_cfg.Einheit_V[e.Einheit - 1],
                                        MyParentClass.languageID);
                                    break;
                                case "A":
                                    celUnit.Value = FastTranslate.Translate(smx_cfg.Einheit_A[e.Einheit - 1],
                                        MyParentClass.languageID);
                                    break;
                                case "T":
                                    celUnit.Value = FastTranslate.Translate(smx_cfg.Einheit_T[e.Einheit - 1],
                                        MyParentClass.languageID);
                                    break;
                                case "RES":
                                    celUnit.Value = FastTranslate.Translate(smx_cfg.Einheit_RES[e.Einheit - 1],
                                        MyParentClass.languageID);
                                    break;
                                case "SSX_ACCMAX":
                                    celUnit.Value = FastTranslate.Translate(smx_cfg.Einheit_A[e.Einheit - 1],
                                        MyParentClass.languageID);
                                    break;
                                default:
                                    celUnit.Value = p.Unit;
                                    break;
                            }
                        }
                        else
                        {
                            celUnit.Value = p.Unit;
                        }
                        celDescr.Value = p.Descr;

                        //set table row readonly
                        ParametersdataGridView.Rows[id].ReadOnly = !p.Editable;
                        //gray readonly row
                        if (!p.Editable)
                            ParametersdataGridView.Rows[id].DefaultCellStyle.BackColor = Color.FromArgb(0XE0, 0XE0, 0XE0);

                        // The freshly built cells replace the row's placeholders by column name,
                        // so the designer's column order does not matter here.
                        using (var nrow = ParametersdataGridView.Rows[id])
                        {
                            SetCell(nrow, "ActiveColumn", celActive);
                            SetCell(nrow, "NameColumn", celName);
                            SetCell(nrow, "RengeFagColumn", celRangeFlag);
                            SetCell(nrow, "MinColumn", celMin);
                            SetCell(nrow, "ValColumn", celVal);
                            SetCell(nrow, "MaxColumn", celMax);
                            SetCell(nrow, "UnitColumn", celUnit);
                            SetCell(nrow, "DescriptionColumn", celDescr);
                        }

                        // In MIRENO mode only the value cell is styled against the default, and
                        // only while not Locked.
                        if (Config.FormCase == Config.ShowingCase.MIRENO && !Locked)
                            CellStyler(p, p.Val.ToString(), p.DefVal.ToString(), celVal);
                        // Export mode marks name, description, min and max wherever they differ
                        // from their defaults, since those are the fields edited there.
                        if (Config.FormCase == Config.ShowingCase.Export)
                        {
                            CellStyler(p, p.GetParamName(MyParentClass.languageID), p.GetDefaultParamName(MyParentClass.languageID), celName);
                            CellStyler(p, p.Descr, p.DefDescr, celDescr);
                            CellStyler(p, p.MinVal.ToString(), p.DefMinVal.ToString(), celMin);
                            CellStyler(p, p.MaxVal.ToString(), p.DefMaxVal.ToString(), celMax);
                        }

                        //EditMode
                        celVal.ReadOnly = Config.FormCase == Config.ShowingCase.Export ||
                                          ((Config.FormCase == Config.ShowingCase.MIRENO) && Locked);
                        // Name, description, min and max are read-only in MIRENO mode and writable
                        // in every other mode. This replaces the ReadOnly flag that CellStyler may
                        // have set.
                        celDescr.ReadOnly = celName.ReadOnly =
                            celMin.ReadOnly = celMax.ReadOnly = (Config.FormCase == Config.ShowingCase.MIRENO);
                        // The gray color is also set after CellStyler, so it overrides the white
                        // background CellStyler gives an active parameter.
                        if (Config.FormCase == Config.ShowingCase.MIRENO)
                        {
                            // In MIRENO mode every editable-looking cell is gray except the value
                            // cell, which is white only while not Locked.
                            celVal.Style.BackColor = celDescr.Style.BackColor = celName.Style.BackColor = celMin.Style.BackColor = celMax.Style.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                            if (!Locked)
                                celVal.Style.BackColor = Color.White;
                        }
                        // When min/max is not used, both cells become read-only and gray in every
                        // mode. Their text is blanked unless MinMaxShow asks for the limits to
                        // stay visible.
                        if (!p.IsMinMaxUsed)
                        {
                            if(!p.MinMaxShow)
                                celMin.Value = celMax.Value = "";
                            celMin.ReadOnly = celMax.ReadOnly = true;
                            celMin.Style.BackColor = celMax.Style.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                        }
                        // Mono edits no cell of a read-only row or column, even one set writable above;
                        // each cell keeps its own flag and the row and value column are cleared, as .NET does
                        if (Type.GetType("Mono.Runtime") != null)
                        {
                            // Each cell's flag is read and written back before the row flag is
                            // cleared on the next line, so the cell keeps the read-only state it
                            // has at this point.
                            foreach (DataGridViewCell c in ParametersdataGridView.Rows[id].Cells)
                                c.ReadOnly = c.ReadOnly;
                            ParametersdataGridView.Rows[id].ReadOnly = ValColumn.ReadOnly = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Das Treeview wurde bearbeitet
        /// </summary>
        void ElementstreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The four containers refresh their used-parameter state before the grid is rebuilt,
            // so ShowActiveParameters sees current ActiveParameters lists.
            if (ElementstreeView.SelectedNode != null)
            {
                DataDoc.Supervision.RefreshUsedParameters();
                DataDoc.AchsBG.RefreshUsedParameters();
                DataDoc.Timer.RefreshUsedParameters();
                DataDoc.Configuration.RefreshUsedParameters();
                ShowActiveParameters(ElementstreeView.SelectedNode);
            }
            else
                ActiveParams = null;

            // With no parameters to show, whether from no selection or no matching element, the
            // title, cycle time, icon and rows are all cleared.
            if (ActiveParams == null)
            {
                Titlelabel.Text = "";
                CycleTimelabel.Text = "";
                ElementSymbolpictureBox.Image = null;
                ParametersdataGridView.Rows.Clear();
            }
            // The counter is refreshed in every case, including an empty grid.
            RefreshParameterCounter();
        }

        /// <summary>
        /// Puts a cell into the row's column slot. Mono's cell indexer inserts instead of
        /// replacing, which shifts every later cell by one, so there the old cell is removed first.
        /// </summary>
        static void SetCell(DataGridViewRow row, string column, DataGridViewCell cell)
        {
            // The row must already belong to a grid, because the column index is looked up by name
            // through row.DataGridView.
            int i = row.DataGridView.Columns[column].Index;
            if (Type.GetType("Mono.Runtime") != null) { row.Cells.RemoveAt(i); row.Cells.Insert(i, cell); }
            else row.Cells[i] = cell;
        }

        /// <summary>
        /// A double click starts editing the cell, as Change Value does.
        /// </summary>
        private void ParametersdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The cell event arguments are passed on as plain EventArgs, so the menu handler has
            // to work on the grid's current cell, not on these arguments.
            changeValueToolStripMenuItem_Click(sender, e);
        }

       void ParametersdataGridView_KeyDown(object sender, KeyEventArgs e)
       {
       }

        /// <summary>
        /// Erlaubt eine Änderung von Min-, Max- und Wert
        /// </summary>
        private void ParametersdataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Three guards: read-only rows (non-Editable parameters), a grid with no parameter
            // list, and rows with no parameter whose RowID matches the row index are all ignored.
            if(ParametersdataGridView.Rows[e.RowIndex].ReadOnly)
                return;
            if (ActiveParams == null)
                return;
            if (!ActiveParams.Exists(delegate(DataClass.Parameter p) { return p.RowID == e.RowIndex; }))
                return;

            // The first parameter whose RowID equals the edited row index is the one written back.
            DataClass.Parameter Param = ActiveParams.Find(delegate(DataClass.Parameter p) { return p.RowID == e.RowIndex; });

            DataGridViewCell celActive = new DataGridViewCheckBoxCell();
            DataGridViewCell celName = new DataGridViewTextBoxCell();
            DataGridViewCell celRangeFlag = new DataGridViewCheckBoxCell();
            DataGridViewCell celVal;
            if (Param.DataList != null && Config.FormCase != Config.ShowingCase.Export)
                celVal = new DataGridViewComboBoxCell();
            else
                celVal = new DataGridViewTextBoxCell();
            DataGridViewCell celMin = new DataGridViewTextBoxCell();
            DataGridViewCell celMax = new DataGridViewTextBoxCell();
            DataGridViewCell celUnit = new DataGridViewTextBoxCell();
            DataGridViewCell celDescr = new DataGridViewTextBoxCell();

            //Zugriff auf die entsprechende Zelle
            using (var nrow = ParametersdataGridView.Rows[e.RowIndex])
            {
                // The row's existing cells are taken by column name, so the reads and writes below
                // act on the cells shown in the grid.
                celActive = nrow.Cells["ActiveColumn"];
                celName = nrow.Cells["NameColumn"];
                celRangeFlag = nrow.Cells["RengeFagColumn"];
                celVal = nrow.Cells["ValColumn"];
                celMin = nrow.Cells["MinColumn"];
                celMax = nrow.Cells["MaxColumn"];
                celUnit = nrow.Cells["UnitColumn"];
                celDescr = nrow.Cells["DescriptionColumn"];
            }
            //Prüft, ob valide Werte bei den nummerischen Parametern eingegeben wurden
            double val, mval = Param.Val;
            // MIRENO mode writes only the value. val starts from the current value, so a null cell
            // or an unparsable entry leaves Val unchanged. mval keeps the old value for the
            // rollback below.
            if (Config.FormCase == Config.ShowingCase.MIRENO)
            {
                val = Param.Val;
                mval = Param.Val;
                if (celVal.Value != null)
                {
                    // Bias +1 is the inverse of the -1 used when the grid is filled. Choosing the
                    // first item of an IDX list (index 0) stores 1.
                    int bias = 0;
                    if (Param.ParamType.ToUpper() == "IDX")
                        bias = 1;
                    if (Param.DataList == null)
                    {
                        // Free numeric input is parsed with the current culture. If parsing fails,
                        // the old value is kept.
                        if (!double.TryParse(celVal.Value.ToString(), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out val))
                            val = Param.Val;
                    }
                    else
                    {
                        // IDV values are parsed from the item text itself. Other list types use
                        // the item's position, so text not found in the list gives IndexOf -1,
                        // which stores 0 for IDX and -1 otherwise.
                        try
                        {
                            if (Param.ParamType.ToUpper() == "IDV")
                                double.TryParse(celVal.Value.ToString(), System.Globalization.NumberStyles.Any,
                                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out val);
                            else
                                double.TryParse(
                                    (((DataGridViewComboBoxCell) celVal).Items.IndexOf(celVal.Value) + bias).ToString(),
                                    System.Globalization.NumberStyles.Any,
                                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out val);
                        }
                        catch
                        {

                        }
                    }
                }
                // Equal MinVal and MaxVal mean no limit check, and any value is taken. For
                // example, with limits 0 and 100, an input of 150 shows the warning and leaves Val
                // unchanged.
                bool flag = true;
                if (!(Param.MinVal == Param.MaxVal))
                {
                    if (Param.MinVal <= val && Param.MaxVal >= val)
                        Param.Val = val;
                    else
                    {
                        MessageBox.Show(Param.GetParamName(MyParentClass.languageID) +
                                        FastTranslate.Translate(" value out of limit\nInput between ", MyParentClass.languageID) +
                                        Param.MinVal +
                                        FastTranslate.Translate(" and ", MyParentClass.languageID) + Param.MaxVal +
                                        FastTranslate.Translate(" allowed", MyParentClass.languageID),
                            Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        flag = false;
                    }
                }
                else
                    Param.Val = val;
                // An accepted value is saved, reloaded and decoded from Device.Cfg. If the decoded
                // value falls outside the limits, the old value mval is restored and saved again,
                // and the warning is shown.
                if (flag)
                {
                    Param.Save();
                    Param.LoadValue(Device.Cfg);
                    Param.DecodeParamValue(Device.Cfg, false, false);
                    if (Param.MinVal != Param.MaxVal)
                        if (Param.MinVal > Param.Val || Param.MaxVal < Param.Val)
                        {
                            Param.Val = mval;
                            Param.Save();
                            Param.Load(Device.Cfg);
                            Param.DecodeParamValue(Device.Cfg, false, false);
                            MessageBox.Show(Param.GetParamName(MyParentClass.languageID) +
                                            FastTranslate.Translate(" value out of limit\nInput between ",
                                                MyParentClass.languageID) +
                                            Param.MinVal +
                                            FastTranslate.Translate(" and ", MyParentClass.languageID) +
                                            Param.MaxVal +
                                            FastTranslate.Translate(" allowed", MyParentClass.languageID),
                                Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                }

                // The drop-down is refilled from DataList itself, and the stored value is shown
                // again. This way a rejected or rolled-back input is replaced by what the
                // parameter actually holds.
                if (Param.DataList != null)
                {
                    int Bias = 0;
                    if (Param.ParamType.ToUpper() == "IDX")
                        Bias = -1;
                    ((DataGridViewComboBoxCell) celVal).Items.Clear();
                    foreach (string s in Param.DataList)
                        ((DataGridViewComboBoxCell) celVal).Items.Add(s);
                    // For IDV the numeric value is set first. It is then replaced by the matching
                    // item when an item with the integer text exists.
                    if (Param.ParamType.ToUpper() == "IDV")
                    {
                        celVal.Value = Param.Val;
                        int idx = ((DataGridViewComboBoxCell) celVal).Items.IndexOf(((int) Param.Val).ToString());
                        if (idx != -1)
                            ((DataGridViewComboBoxCell) celVal).Value = ((DataGridViewComboBoxCell) celVal).Items[idx];
                    }
                    else
                    {
                        // For other list types the value is shown as the entry at Val + Bias, or
                        // as 0 when that index is past the end of the list.
                        if (Param.DataList.Length > (int) Param.Val + Bias)
                            ((DataGridViewComboBoxCell) celVal).Value = Param.DataList[(int) Param.Val + Bias];
                        else
                            ((DataGridViewComboBoxCell) celVal).Value = 0;
                    }
                }
                else
                    celVal.Value = Param.Val;
                // Restyling after the write shows at once whether the new value differs from the
                // default.
                CellStyler(Param, Param.Val.ToString(), Param.DefVal.ToString(), celVal);

                //Sonderbehandlung für Addierer-Überträge
                if (Param.Function == "Addierer" && (Param.Name == "K1" || Param.Name == "K2"))
                {
                    // For the K1 and K2 parameters of an Addierer, the dependent factor parameter
                    // is shown again in its own row with its current value and styling.
                    DataClass.Parameter Zweitparam = Param.GetDependAddiererFactorParameter();
                    if (null != Zweitparam)
                    {
                        // The row is taken from the dependent parameter's RowID. The Rows.Count
                        // check keeps the index within the grid.
                        int idx = Zweitparam.RowID;
                        if (idx > -1 && ParametersdataGridView.Rows.Count > idx)
                        {
                            DataGridViewCell c = ParametersdataGridView.Rows[idx].Cells["ValColumn"];
                            c.Value = Zweitparam.Val;
                            CellStyler(Zweitparam, Zweitparam.Val.ToString(), Zweitparam.DefVal.ToString(), c);
                        }
                    }
                }
            }

            // Export mode writes the active flag, name, range flag, description and the min/max
            // limits from the row's cells.
            if (Config.FormCase == Config.ShowingCase.Export)
            {
                // An unset checkbox ends the handler before any other column is read. The
                // parameter counter is then not refreshed either.
                if (celActive.Value == null) return;
                if (Param.Active != (bool)celActive.Value)
                {
                    // Whenever the active flag changes, CRC_Table_Compact on the parent is set to
                    // null.
                    Param.Active = (bool)celActive.Value;
                    MyParentClass.CRC_Table_Compact = null;
                }
                // The name is stored only when the cell text differs from the current name in the
                // current language. An untouched cell therefore never overwrites ParamName.
                if (Param.GetParamName(MyParentClass.languageID) != (string)celName.Value)
                    Param.ParamName = (string)celName.Value;
                Param.RangeFlag = (bool) celRangeFlag.Value;
                Param.Descr = (string) celDescr.Value;
                // Min and max start from the current limits, so they stay unchanged when min/max
                // is not used.
                val = Param.MinVal;
                double maxval = Param.MaxVal;
                if (Param.IsMinMaxUsed)
                {
                    // A failed TryParse sets its output to 0, so an unreadable entry is checked as
                    // 0 by the rules below.
                    double.TryParse(celMin.Value.ToString(), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out val);
                    double.TryParse(celMax.Value.ToString(), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out maxval);
                    // A new minimum must not exceed the current value and must lie within
                    // DefMinVal..DefMaxVal. For example, with Val 50 and defaults 0..100, min 60
                    // and min -5 are refused, while min 10 is stored.
                    if (val > Param.Val)
                    {
                        MessageBox.Show(Param.GetParamName(MyParentClass.languageID) +
                                        FastTranslate.Translate(" Min value out of limit\nInput less than ", MyParentClass.languageID) +
                                        Param.Val + FastTranslate.Translate(" allowed", MyParentClass.languageID),
                            Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (val < Param.DefMinVal || val > Param.DefMaxVal)
                            MessageBox.Show(Param.ParamName + FastTranslate.Translate(" value out of limit\nInput between ", MyParentClass.languageID) +
                                            Param.DefMinVal + FastTranslate.Translate(" and ", MyParentClass.languageID) +
                                            Param.DefMaxVal + FastTranslate.Translate(" allowed", MyParentClass.languageID),
                                Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            Param.MinVal = val;
                    }
                    // The maximum follows the mirror rule: it must not be below the current value,
                    // and it must lie within the default limits.
                    if (maxval < Param.Val)
                    {
                        MessageBox.Show(Param.GetParamName(MyParentClass.languageID) + FastTranslate.Translate(" Max value out of limit\nInput greater than ", MyParentClass.languageID) +
                                        Param.Val + FastTranslate.Translate(" allowed", MyParentClass.languageID),
                            Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (maxval < Param.DefMinVal || maxval > Param.DefMaxVal)
                            MessageBox.Show(Param.GetParamName(MyParentClass.languageID) + FastTranslate.Translate(" value out of limit\nInput between ", MyParentClass.languageID) +
                                            Param.DefMinVal + FastTranslate.Translate(" and ", MyParentClass.languageID) +
                                            Param.DefMaxVal + FastTranslate.Translate(" allowed", MyParentClass.languageID),
                                Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            Param.MaxVal = maxval;
                    }
                    // The cells are rewritten from the parameter, so a refused entry reverts to
                    // the limit that was kept.
                    celMin.Value = Param.MinVal;
                    celMax.Value = Param.MaxVal;

                    CellStyler(Param, Param.MinVal.ToString(), Param.DefMinVal.ToString(), celMin);
                    CellStyler(Param, Param.MaxVal.ToString(), Param.DefMaxVal.ToString(), celMax);
                }
                // Name and description are restyled even when min/max is not used, since both are
                // editable in Export mode.
                CellStyler(Param, Param.GetParamName(MyParentClass.languageID), Param.GetDefaultParamName(MyParentClass.languageID), celName);
                CellStyler(Param, Param.Descr, Param.DefDescr, celDescr);
            }
            RefreshParameterCounter();
        }

        void RefreshParameterCounter()
        {
            // The total adds only the Supervision, AchsBG and Timer counters. Configuration,
            // though refreshed in AfterSelect, is not counted here.
            ParameterCounterlabel.Text = FastTranslate.Translate("Parameters:", MyParentClass.languageID);
            // MIRENO mode shows only the count for true. Other modes show true/false counts, for
            // example "Parameters:12/40".
            if (Config.FormCase == Config.ShowingCase.MIRENO)
                ParameterCounterlabel.Text += (DataDoc.Supervision.ParametersCounter(true) +
                                               DataDoc.AchsBG.ParametersCounter(true) + DataDoc.Timer.ParametersCounter(true));
            else
                ParameterCounterlabel.Text += (DataDoc.Supervision.ParametersCounter(true) + DataDoc.AchsBG.ParametersCounter(true) +
                                               DataDoc.Timer.ParametersCounter(true)) + "/" +
                                              (DataDoc.Supervision.ParametersCounter(false) + DataDoc.AchsBG.ParametersCounter(false) +
                                               DataDoc.Timer.ParametersCounter(false));
        }

        /// <summary>
        /// Toggle-Step der Check-Box wird sofort an das DataGrid weiter-gereicht
        /// </summary>
        void ParametersdataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only a change in the first column is committed at once. A checkbox toggle is then
            // applied without leaving the cell, and CellEndEdit is called by hand for it.
            if (ParametersdataGridView.CurrentCell.RowIndex < 0)
                return;
            if (ParametersdataGridView.CurrentCell.ColumnIndex != 0)
                return;
            ParametersdataGridView.CommitEdit(default(DataGridViewDataErrorContexts));
            ParametersdataGridView_CellEndEdit(sender, new DataGridViewCellEventArgs(ParametersdataGridView.CurrentCell.ColumnIndex, ParametersdataGridView.CurrentCell.RowIndex));

        }

        /// <summary>
        /// Total resets every parameter after a Yes answer. Otherwise only the parameters on rows
        /// with selected cells are reset. Nothing happens until a configuration is loaded.
        /// </summary>
        private void ResetToOrigin(bool Total = true)
        {
            // load defaults from OriginContainer
            if(!MyParentClass.IsConfigLoaded)
                return;

            List<int> RowList = new List<int>();
            List<DataClass.Parameter> prm_list = new List<DataClass.Parameter>();
            // Several selected cells on one row yield one parameter. RowList keeps the row indices
            // in the order they were first met, for reselection below.
            foreach (DataGridViewCell dgc in ParametersdataGridView.SelectedCells)
            {
                if (!prm_list.Exists(x => x.RowID == dgc.RowIndex))
                {
                    prm_list.Add(ActiveParams.Find(p => p.RowID == dgc.RowIndex));
                    RowList.Add(dgc.RowIndex);
                }
            }
            if (Config.FormCase == Config.ShowingCase.MIRENO)
            {
                if (Total)
                {
                    string reset_msg = FastTranslate.Translate("All parameters will be reset to the default values. Do you want to discard all changes and continue?", MyParentClass.languageID);
                    string cap_msg = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);
                    // A full reset in MIRENO mode needs the origin configuration, and without it no
                    // question is asked.
                    if(Device.OrgCfg == null)
                        return;
                    // The full reset happens only on Yes. ResetTotalToOrigin runs before
                    // InitLoad(false), which reloads the form from the reset data.
                    if (MessageBox.Show(reset_msg, cap_msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataDoc.ResetTotalToOrigin();
                        InitLoad(false);
                    }
                }
                else
                {
                    foreach (DataClass.Parameter p in prm_list)
                    {
                        // Each selected parameter is reloaded from the origin configuration and
                        // then saved. The grid is rebuilt by calling the AfterSelect handler with
                        // null arguments, which it never reads.
                        p.Reload(Device.OrgCfg, true, false); //Jedoch alter Defaultwert ist noch nicht wirksam
                        p.Save();   //Konsistenz sicherstellen
                    }
                    ElementstreeView_AfterSelect(null, null);
                }
            }
            // Export mode asks for the full reset without checking for an origin configuration.
            // For a partial reset, each selected parameter is reset against Device.Cfg.
            if (Config.FormCase == Config.ShowingCase.Export )
            {
                if (Total)
                {
                    string reset_msg = FastTranslate.Translate("All parameters will be reset to the default values. Do you want to discard all changes and continue?", MyParentClass.languageID);
                    string cap_msg = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);
                    if (MessageBox.Show(reset_msg, cap_msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataDoc.ResetTotalToOrigin();
                        InitLoad(false);
                    }
                }
                else
                {
                    foreach (DataClass.Parameter p in prm_list)
                    {
                        p.Reset(Device.Cfg);
                    }
                    ElementstreeView_AfterSelect(null, null);
                }
            }
            // After the rebuild the first earlier row becomes current, at column 0 in Export mode
            // and column 1 otherwise. The earlier rows are then selected again by the indices they
            // had before.
            if (ParametersdataGridView.RowCount > 0 && RowList.Count > 0)
            {
                if (Config.FormCase == Config.ShowingCase.Export)
                    ParametersdataGridView.CurrentCell = ParametersdataGridView.Rows[RowList[0]].Cells[0];
                else
                    ParametersdataGridView.CurrentCell = ParametersdataGridView.Rows[RowList[0]].Cells[1];
                foreach (int i in RowList)
                    ParametersdataGridView.Rows[i].Selected = true;
            }
        }

        /// <summary>
        /// Same row collection and reselection as ResetToOrigin, but Total defaults to false. The
        /// full undo goes through DataDoc.UndoTotal, with a different question for each mode.
        /// </summary>
        private void Undo(bool Total = false)
        {
            // load defaults from the Config Container
            if(!MyParentClass.IsConfigLoaded)
                return;

            List<int> RowList = new List<int>();
            List<DataClass.Parameter> prm_list = new List<DataClass.Parameter>();
            foreach (DataGridViewCell dgc in ParametersdataGridView.SelectedCells)
            {
                if (!prm_list.Exists(x => x.RowID == dgc.RowIndex))
                {
                    prm_list.Add(ActiveParams.Find(p => p.RowID == dgc.RowIndex));
                    RowList.Add(dgc.RowIndex);
                }
            }
            if (Config.FormCase == Config.ShowingCase.MIRENO)
            {
                if (Total)
                {
                    string reset_msg = FastTranslate.Translate("All parameter values will be reset to the last saved version. Do you want to continue?", MyParentClass.languageID);
                    string cap_msg = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);
                    if (MessageBox.Show(reset_msg, cap_msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        DataDoc.UndoTotal();
                }
                else
                {
                    // In MIRENO mode each selected parameter gets DefVal as its value. It is saved
                    // and then reloaded from Device.Cfg, so the grid shows the stored result.
                    foreach (DataClass.Parameter p in prm_list)
                    {
                        p.Val = p.DefVal;
                        p.Save();
                        p.Reload(Device.Cfg, true, false);
                    }
                }
            }
            if (Config.FormCase == Config.ShowingCase.Export)
            {
                if (Total)
                {
                    string reset_msg = FastTranslate.Translate("All parameter name and Min/Max values will be reset to the default values! Do you want to continue?", MyParentClass.languageID);
                    string cap_msg = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);
                    if (MessageBox.Show(reset_msg, cap_msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        DataDoc.UndoTotal();
                }
                else
                {
                    // In Export mode a partial undo resets each selected parameter against
                    // Device.Cfg, as ResetToOrigin does.
                    foreach (DataClass.Parameter p in prm_list)
                    {
                        p.Reset(Device.Cfg);
                    }
                }
            }

            // Unlike ResetToOrigin, the grid is rebuilt here on every path, including a declined
            // confirmation.
            ElementstreeView_AfterSelect(null, null);

            // Reselection uses the row indices collected before the rebuild, with the same column
            // rule as in ResetToOrigin.
            if (ParametersdataGridView.RowCount > 0 && RowList.Count > 0)
            {
                if (Config.FormCase == Config.ShowingCase.Export)
                    ParametersdataGridView.CurrentCell = ParametersdataGridView.Rows[RowList[0]].Cells[0];
                else
                    ParametersdataGridView.CurrentCell = ParametersdataGridView.Rows[RowList[0]].Cells[1];
                foreach (int i in RowList)
                    ParametersdataGridView.Rows[i].Selected = true;
            }
        }
    }
}
