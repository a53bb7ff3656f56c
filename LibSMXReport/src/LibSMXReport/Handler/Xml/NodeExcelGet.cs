/*
 * Reads one cell of the current Excel workbook into the node's value when the node's condition
 * holds. Row and column default to 1 and are taken from attributes. Row or col child nodes, stored
 * by AcceptNode during parsing, are evaluated in Proceed and override those attributes.
 */
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// Reads a cell of the Excel template: &lt;excelget sheet="Text" col="1" row="6"/&gt;; col
    /// and row may also be child nodes. Without a workbook (PDF reports) the value is null.
    /// </summary>
    class NodeExcelGet : Node
    {
        protected Node Row = null, Col = null;

        public NodeExcelGet(string name, Node parent) : base(name, parent) { }

        public override void Proceed()
        {
            int row = 1, col = 1;
            Variant param;

            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }
            param = GetAttribute("row");
            if (param != null) row = param.ToInt();
            param = GetAttribute("col");
            if (param != null) col = param.ToInt();
            // Children override attributes: with row="6" and a row child that evaluates to 8, the
            // cell in row 8 is read.
            if (Row != null) { Row.Proceed(); row = Row.GetValue().ToInt(); }
            if (Col != null) { Col.Proceed(); col = Col.GetValue().ToInt(); }

            // Reset first, so the value is null when there is no workbook.
            Value = new Variant(null);
            if (Tools.Excel != null)
            {
                param = GetAttribute("sheet");
                if (param != null) Tools.Excel.GetSheet(param.ToText());
                Value = new Variant(Tools.Excel.GetCell(col, row));
            }
            Tools.ReportProgress();
        }

        /// <summary>
        /// Stores row and col children for Proceed; any other name goes to the base handling.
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
            return base.AcceptNode(name, n);
        }
    }
}
