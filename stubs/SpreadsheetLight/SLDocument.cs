// Stand-in for SpreadsheetLight's SLDocument (the spreadsheet library LibSMXReport was written
// against, not served by the package registry): the members LibSMXReport calls, doing the work
// on a ClosedXML workbook. Rows and columns are 1-based, as in SpreadsheetLight.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace SpreadsheetLight
{
    public class SLDocument
    {
        private XLWorkbook Workbook;
        private IXLWorksheet Current;

        public SLDocument()
        {
            Workbook = new XLWorkbook();
            Current = Workbook.AddWorksheet("Sheet1");
        }

        public SLDocument(Stream stream)
        {
            Workbook = new XLWorkbook(stream);
            Current = Workbook.Worksheets.First();
        }

        /// <summary>
        /// Makes the named sheet the one the cell calls work on; a name that does not exist
        /// leaves the current sheet and gives false.
        /// </summary>
        public bool SelectWorksheet(string name)
        {
            IXLWorksheet ws;
            if (!Workbook.TryGetWorksheet(name, out ws))
                return false;
            Current = ws;
            return true;
        }

        public string GetCurrentWorksheetName()
        {
            return Current.Name;
        }

        public List<string> GetSheetNames()
        {
            return Workbook.Worksheets.Select(w => w.Name).ToList();
        }

        public bool ShowWorksheet(string name)
        {
            IXLWorksheet ws;
            if (!Workbook.TryGetWorksheet(name, out ws))
                return false;
            ws.Visibility = XLWorksheetVisibility.Visible;
            return true;
        }

        public bool HideWorksheet(string name, bool VeryHidden)
        {
            IXLWorksheet ws;
            if (!Workbook.TryGetWorksheet(name, out ws))
                return false;
            ws.Visibility = VeryHidden ? XLWorksheetVisibility.VeryHidden : XLWorksheetVisibility.Hidden;
            return true;
        }

        public bool CopyWorksheet(string existing, string name)
        {
            IXLWorksheet ws;
            if (!Workbook.TryGetWorksheet(existing, out ws) || Workbook.Worksheets.Contains(name))
                return false;
            ws.CopyTo(name);
            return true;
        }

        public void ProtectWorksheet(SLSheetProtection sp)
        {
            IXLSheetProtection p = Current.Protect();
            if (sp.AllowInsertRows) p.AllowElement(XLSheetProtectionElements.InsertRows);
            if (sp.AllowInsertColumns) p.AllowElement(XLSheetProtectionElements.InsertColumns);
            if (sp.AllowFormatCells) p.AllowElement(XLSheetProtectionElements.FormatCells);
            if (sp.AllowDeleteColumns) p.AllowElement(XLSheetProtectionElements.DeleteColumns);
        }

        public void UnprotectWorksheet()
        {
            Current.Unprotect();
        }

        public SLStyle GetCellStyle(int row, int col)
        {
            return SLStyle.From(Current.Cell(row, col).Style);
        }

        /// <summary>
        /// Replaces the whole style of the cell with the given one.
        /// </summary>
        public bool SetCellStyle(int row, int col, SLStyle style)
        {
            IXLCell cell = Current.Cell(row, col);
            cell.Style = Workbook.Style;
            style.ApplyTo(cell.Style);
            return true;
        }

        public bool SetCellValue(int row, int col, string value)
        {
            Current.Cell(row, col).SetValue(value);
            return true;
        }

        /// <summary>
        /// The cell's text; for a formula, the value last computed and stored in the file.
        /// </summary>
        public string GetCellValueAsString(int row, int col)
        {
            IXLCell cell = Current.Cell(row, col);
            if (cell.HasFormula)
                return cell.CachedValue?.ToString() ?? "";
            return cell.GetString();
        }

        /// <summary>
        /// The cells of the current sheet that hold a value or a formula.
        /// </summary>
        public Dictionary<SLCellPoint, SLCell> GetCells()
        {
            Dictionary<SLCellPoint, SLCell> cells = new Dictionary<SLCellPoint, SLCell>();
            foreach (IXLCell cell in Current.CellsUsed(c => c.HasFormula || !c.IsEmpty()))
            {
                SLCell sl = new SLCell();
                if (cell.HasFormula)
                    sl.CellFormula = new SLCellFormula { FormulaText = cell.FormulaA1 };
                sl.CellText = cell.HasFormula ? cell.CachedValue?.ToString() : cell.GetString();
                cells[new SLCellPoint(cell.Address.RowNumber, cell.Address.ColumnNumber)] = sl;
            }
            return cells;
        }

        public bool ClearCellContent(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex)
        {
            Current.Range(StartRowIndex, StartColumnIndex, EndRowIndex, EndColumnIndex).Clear(XLClearOptions.Contents);
            return true;
        }

        public void SaveAs(Stream stream)
        {
            if (Current.Visibility == XLWorksheetVisibility.Visible)
            {
                foreach (IXLWorksheet ws in Workbook.Worksheets)
                    ws.TabSelected = false;
                Current.SetTabActive().SetTabSelected();
            }
            Workbook.SaveAs(stream);
        }
    }
}
