// Stand-in for SpreadsheetLight's SLCell, SLCellFormula, SLCellPoint and SLSheetProtection (the
// spreadsheet library LibSMXReport was written against, not served by the package registry):
// the plain data the callers read and set.
namespace SpreadsheetLight
{
    public struct SLCellPoint
    {
        public int RowIndex;
        public int ColumnIndex;

        public SLCellPoint(int RowIndex, int ColumnIndex)
        {
            this.RowIndex = RowIndex;
            this.ColumnIndex = ColumnIndex;
        }
    }

    public class SLCellFormula
    {
        public string FormulaText;
    }

    public class SLCell
    {
        public SLCellFormula CellFormula;
        public string CellText;
    }

    public class SLSheetProtection
    {
        public bool AllowInsertRows;
        public bool AllowInsertColumns;
        public bool AllowFormatCells;
        public bool AllowDeleteColumns;
    }
}
