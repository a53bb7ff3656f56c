/*
 * Writes one row of cells to the current PDF or Excel report, chosen by
 * ReportGenerator.CurrentReportType. Table, row and column come from child nodes claimed in
 * AcceptNode or, when absent, from the parent's members; in PDF mode the column count and inreport
 * value are found the same way. Found nodes are cached in fields for later calls. Every other
 * child is evaluated and becomes one cell, styled by this node's attributes through FillCell. A
 * failing write is passed to ReportError, whose dialog answer repeats, skips or aborts the pass.
 */
using System.Windows.Forms;
using System;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    class NodeExcelSetRange : Node
    {
        /// <summary>
        /// Parameter nodes claimed by AcceptNode or found via the parent. The Proceed locals with
        /// the same names shadow them, so this. is needed to reach the nodes. Columns and Inreport
        /// are only claimed in PDF mode.
        /// </summary>
        protected Node Row = null, Col = null, Table = null, Columns = null, Inreport = null;

        public NodeExcelSetRange(string name, Node parent) : base(name, parent)
        {
        }

        /// <summary>
        /// Counts one step for this node plus the steps of Row, Col, Table and each cell child;
        /// Columns and Inreport add nothing here.
        /// </summary>
        public override int GetSteps()
        {
            // Nodes are wrapper functions : +1
            int ret = 1;
            if (Row != null)
                ret += Row.GetSteps();
            if (Col != null)
                ret += Col.GetSteps();
            if (Table != null)
                ret += Table.GetSteps();
            foreach (Node n in Nodes)
                ret += n.GetSteps();
            return ret;
        }

        public override void Proceed()
        {
            if (ReportGenerator.CurrentReportType == ReportGenerator.ReportType.pdf)
            {
                PdfFileHandler Pdf = Tools.Pdf;
                // Defaults used when a parameter node is absent: row -1, first column, zero
                // columns, zero inreport and the table name NewTable.
                int Row = -1, Col = 1, Columns = 0, Inreport = 0;
                string Table = "NewTable";

                Variant CheckBox = null, TextBox = null, HeadLine = null;
                PdfFileHandler.Cell[] cells;

                bool bCont = true;
                while (bCont)
                {
                    string ErrorPlace = "";
                    Exception ex = null;

                    // A false condition ends the call after reporting progress, so nothing is
                    // written.
                    if (!GetCondition())
                    {
                        Tools.ReportProgress();
                        return;
                    }

                    if (GetAttribute("debug") != null)
                        Tools.WriteLog("Debug Trace: \n" + Trace());

                    // Find nodes
                    if (this.Table == null)
                        this.Table = Parent.GetMember("table");
                    // Parameter nodes are re-run on every pass, so a repeated pass sees fresh
                    // values.
                    if (this.Table != null) { this.Table.Proceed(); Table = this.Table.GetValue().ToText(); }

                    if (this.Row == null)
                        this.Row = Parent.GetMember("row");
                    if (this.Row != null) { this.Row.Proceed(); Row = this.Row.GetValue().ToInt(); }

                    if (this.Col == null)
                        this.Col = Parent.GetMember("col");
                    if (this.Col != null) { this.Col.Proceed(); Col = this.Col.GetValue().ToInt(); }
                    if (this.Columns == null)
                        this.Columns = Parent.GetMember("columns");
                    if (this.Columns != null)
                    {
                        this.Columns.Proceed();
                        Columns = this.Columns.GetValue().ToInt();
                    }

                    if (this.Inreport == null)
                        this.Inreport = Parent.GetMember("inreport");
                    if (this.Inreport != null)
                    {
                        this.Inreport.Proceed();
                        // Only a positive value replaces the default 0; zero or negative leaves
                        // it.
                        if (this.Inreport.GetValue().ToInt() > 0)
                        {
                            Inreport = this.Inreport.GetValue().ToInt();
                        }
                    }

                    // Out-of-range positions only print a console message; processing continues
                    // with the values as they are.
                    if (Row < 1 || Col < 1)
                    {
                        System.Console.WriteLine("err");
                    }

                    // Prepare cells
                    cells = new PdfFileHandler.Cell[Nodes.Count];
                    // Each child is run before its cell is built, and cell i lands in column Col +
                    // i: with Col 3 and three children the cells take columns 3, 4 and 5.
                    for (int i = 0; i < Nodes.Count; i++)
                    {
                        Nodes[i].Proceed();
                        cells[i] = FillCell(i, Table, Col + i);
                    }
                    // Process attributes
                    CheckBox = GetAttribute("checkbox");
                    TextBox = GetAttribute("textbox");
                    HeadLine = GetAttribute("headline");
                    // Send to PDF file
                    if (CheckBox != null && ex == null) cells[0].SetCheckBox();
                    if (TextBox != null && ex == null) cells[0].SetTextBox(TextBox.ToInt());
                    // A table is opened via AddTable only when there is no headline attribute.
                    if (HeadLine != null) cells[0].SetHeadLine(HeadLine.ToInt());
                    else Pdf.AddTable(Table, Columns, Inreport);

                    // Error handling for single cells is diabled. Errors are signalled from main report control.
                    if (ex == null)
                        bCont = false;
                    else
                    {
                        // The dialog answer decides the next step: Retry keeps bCont true and
                        // repeats the pass, Ignore stops, and Abort stops and requests
                        // cancellation of the report.
                        switch (ReportError(ex, ErrorPlace))
                        {
                            case DialogResult.Retry:
                                break;
                            case DialogResult.Ignore:
                                bCont = false;
                                break;
                            case DialogResult.Abort:
                                bCont = false;
                                Tools.RequestCancel(true);
                                break;
                        }
                    }
                    // The cells are handed to the PDF handler once per pass, after the loop
                    // decision, together with the table name they were built for.
                    Pdf.AddCell(cells, Table);
                }
                // Progress is reported once for the whole node, not once per pass.
                Tools.ReportProgress();
            }
            else if (ReportGenerator.CurrentReportType == ReportGenerator.ReportType.excel)
            {
                ExcelFileHandler Excel = Tools.Excel;
                int Row = -1, Col = 1;
                string Table = "NewTable";
                Variant CheckBox = null, HeadLine = null;
                ExcelFileHandler.Cell[] cells;

                bool bCont = true;
                while (bCont)
                {
                    string ErrorPlace = "";
                    Exception ex = null;

                    if (!GetCondition())
                    {
                        Tools.ReportProgress();
                        return;
                    }

                    if (GetAttribute("debug") != null)
                        Tools.WriteLog("Debug Trace: \n" + Trace());

                    // Find nodes
                    if (this.Table == null)
                        this.Table = Parent.GetMember("table");

                    // Same lookup order as the PDF branch, but Excel mode uses no columns or
                    // inreport values.
                    if (this.Table != null) { this.Table.Proceed(); Table = this.Table.GetValue().ToText(); }

                    if (this.Row == null)
                        this.Row = Parent.GetMember("row");

                    if (this.Row != null) { this.Row.Proceed(); Row = this.Row.GetValue().ToInt(); }

                    if (this.Col == null)
                        this.Col = Parent.GetMember("col");

                    if (this.Col != null) { this.Col.Proceed(); Col = this.Col.GetValue().ToInt(); }

                    if (Row < 1 || Col < 1)
                    {
                        System.Console.WriteLine("err");
                    }

                    // Prepare cells
                    cells = new ExcelFileHandler.Cell[Nodes.Count];
                    // Excel cells carry no column; SetRange places them starting at Col on Row.
                    for (int i = 0; i < Nodes.Count; i++)
                    {
                        Nodes[i].Proceed();
                        cells[i] = FillCell(i);
                    }
                    // Process attributes
                    CheckBox = GetAttribute("checkbox");
                    HeadLine = GetAttribute("headline");

                    // Send to Excel file
                    if (ex == null) ex = Excel.GetSheet(Table, true);
                    if (ex != null) ErrorPlace = "Excel Error (GetSheet): " + ex.Message;
                    if (ex == null) ex = Excel.SetRange(Col, Row, cells);
                    if (ex != null) ErrorPlace = "Excel Error (SetRange): " + ex.Message;
                    if (CheckBox != null && ex == null)
                    {
                        // The checkbox is addressed by its attribute value and the row, not by the
                        // column.
                        ex = Excel.SetCheckBox(CheckBox.ToInt(), Row, "");
                        if (ex != null) ErrorPlace = "Excel Error (SetCheckBox): " + ex.Message;
                    }
                    if (HeadLine != null && ex == null)
                    {
                        ex = Excel.SetHeadLine(Col, Row, HeadLine.ToInt());
                        if (ex != null) ErrorPlace = "Excel Error (SetHeadLine): " + ex.Message;
                    }

                    if (ex == null)
                        bCont = false;
                    else
                    {
                        // Retry loops again, re-running parameter nodes and children. Ignore and
                        // Abort clear bCont, so continue leaves the loop, and Abort also requests
                        // cancellation.
                        switch (ReportError(ex, ErrorPlace))
                        {
                            case DialogResult.Retry:
                                break;
                            case DialogResult.Ignore:
                                bCont = false;
                                continue;
                            case DialogResult.Abort:
                                bCont = false;
                                Tools.RequestCancel(true);
                                continue;
                        }
                    }
                }
                Tools.ReportProgress();
            }
        }

        /// <summary>
        /// Builds a PDF cell from the current value of child index and the table name. Every style
        /// attribute is read from this node, so all cells of the row share the same styling and
        /// differ only in value and column.
        /// </summary>
        private PdfFileHandler.Cell FillCell(int index, string table, int column)
        {
            PdfFileHandler.Cell cell = null;

            Variant v = Nodes[index].GetValue();
            cell = new PdfFileHandler.Cell(v, table);

            v = GetAttribute("bold");
            if (v != null)
                cell.Bold = v.ToBool();
            v = GetAttribute("underline");
            if (v != null)
                cell.Underline = v.ToBool();
            v = GetAttribute("backcolor");
            if (v != null)
                cell.BackColor = v.ToInt();
            v = GetAttribute("forecolor");
            if (v != null)
                cell.ForeColor = v.ToInt();
            v = GetAttribute("italic");
            if (v != null)
                cell.Italic = v.ToBool();
            v = GetAttribute("tabletype");
            if (v != null)
                cell.tabType = v.ToText();

            v = GetAttribute("align");
            if (v != null)
            {
                // Alignment is matched after trimming and lower-casing, so "Center" or " right "
                // also match. left maps to Default, and any other text leaves the cell's own
                // default.
                string s = v.ToText().Trim().ToLower();
                switch (s)
                {
                    case "left":
                        cell.HorizontalAlign = PdfFileHandler.Cell.Align.Default;
                        break;
                    case "center":
                        cell.HorizontalAlign = PdfFileHandler.Cell.Align.Center;
                        break;
                    case "right":
                        cell.HorizontalAlign = PdfFileHandler.Cell.Align.Right;
                        break;
                }
            }

            cell.Column = column;
            return cell;
        }

        /// <summary>
        /// Excel counterpart of the PDF FillCell: it uses the same value and style attributes but
        /// sets no tabletype and no column, since the position is passed to SetRange.
        /// </summary>
        private ExcelFileHandler.Cell FillCell(int index)
        {
            ExcelFileHandler.Cell cell = null;

            Variant v = Nodes[index].GetValue();
            cell = new ExcelFileHandler.Cell(v);

            v = GetAttribute("bold");
            if (v != null)
                cell.Bold = v.ToBool();
            v = GetAttribute("underline");
            if (v != null)
                cell.Underline = v.ToBool();
            v = GetAttribute("backcolor");
            if (v != null)
                cell.BackColor = v.ToInt();
            v = GetAttribute("forecolor");
            if (v != null)
                cell.ForeColor = v.ToInt();
            v = GetAttribute("italic");
            if (v != null)
                cell.Italic = v.ToBool();

            v = GetAttribute("align");
            if (v != null)
            {
                string s = v.ToText().Trim().ToLower();
                switch (s)
                {
                    case "left":
                        cell.HorizontalAlign = ExcelFileHandler.Cell.Align.Default;
                        break;
                    case "center":
                        cell.HorizontalAlign = ExcelFileHandler.Cell.Align.Center;
                        break;
                    case "right":
                        cell.HorizontalAlign = ExcelFileHandler.Cell.Align.Right;
                        break;
                }
            }

            return cell;
        }

        /// <summary>
        /// Claims named children as parameter nodes rather than cells. columns and inreport are
        /// claimed only when the report type is PDF at the moment AcceptNode runs; otherwise the
        /// base class handles them.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("row"))
            {
                Row = n;
                return true;
            }
            if (name.Equals("col"))
            {
                Col = n;
                return true;
            }
            if (name.Equals("table"))
            {
                Table = n;
                return true;
            }
            if (ReportGenerator.CurrentReportType == ReportGenerator.ReportType.pdf)
            {
                if (name.Equals("columns"))
                {
                    Columns = n;
                    return true;
                }
                if (name.Equals("inreport"))
                {
					Inreport = n;
                    return true;
                }
            }
            return base.AcceptNode(name, n);
        }

        /// <summary>
        /// Dumps the node as a tag with its Row, Col, Table and cell children nested inside,
        /// indented by tree depth; Columns and Inreport are left out.
        /// </summary>
        public override string ToString()
        {
            string ret;
            string indent = new string('\t', GetDepth());

            // Trace
            ret = indent + "<" + ClassName + ">" + "\n";
            if (Row != null)
                ret += Row.ToString() + "\n";
            if (Col != null)
                ret += Col.ToString() + "\n";
            if (Table != null)
                ret += Table.ToString() + "\n";
            foreach (Node n in Nodes)
                ret += n.ToString() + "\n";
            ret += indent + "</" + ClassName + ">";

            return ret;
        }

        /// <summary>
        /// Extends the base trace with the class name and current value of Row, Col and Table, one
        /// per line at this node's indent.
        /// </summary>
        public override string Trace()
        {
            string ret = "";
            string indent = new string('\t', GetDepth());

            // Trace
            ret = base.Trace();
            if (Row != null)
                ret += indent + Row.ClassName + " (" + Row.GetValue().ToText() + ")\n";
            if (Col != null)
                ret += indent + Col.ClassName + " (" + Col.GetValue().ToText() + ")\n";
            if (Table != null)
                ret += indent + Table.ClassName + " (" + Table.GetValue().ToText() + ")\n";

            return ret;
        }
    }
}
