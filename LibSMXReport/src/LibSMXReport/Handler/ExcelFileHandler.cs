using System;
using System.Collections.Generic;
using SpreadsheetLight;
using DocumentFormat.OpenXml.Spreadsheet;
using LibSMXReport.Handler.Tools;
using System.IO;
using SMXSharedLib;


//https://www.c-sharpcorner.com/article/export-to-excel-using-openxml-sdk-spreadsheet/

namespace LibSMXReport.Handler
{
    class ExcelFileHandler
    {
        #region defines
        private const int CHECKBOX_NOCAPTION = 10;

        private const int INDEX_TEMPLATE = 1;

        private const string EXCEL_XP = "10.0";
        private const string EXCEL_2003 = "11.0";
        private const string EXCEL_2007 = "12.0";
        private const string EXCEL_2010 = "14.0";


        private const string CONFIG_SHEET = "P_CONFIG";

        private const int FORMAT_ROW = 2;
        private const int FORMAT_MAX = 10;
        private const int PAGE_COLS_ROW = 3;

        #endregion
        #region variables
        protected SLDocument oWorkbook;
        protected SLStyle[] Fonts;
        protected int PageCols;
        protected object missing = System.Reflection.Missing.Value;
        protected SLSheetProtection sp;
        protected PdfFileHandler PDF;
        private string[] CONFIG_SHEETS_HIDDEN = new string[]{
            CONFIG_SHEET,
            "Language",
            "Einheiten",
            "AxisCfg",
            "Text",
            "Template"
        };
        protected Dictionary<SLCellPoint, SLCell> LC;
        #endregion
        #region Cell
        public class Cell
        {
            public object Value;
            public bool Bold;
            public bool Italic;
            public bool Underline;
            public object ForeColor;
            public object BackColor;
            public ExcelFileHandler.Cell.Align HorizontalAlign;

            public enum Align
            {
                Default = (int)HorizontalAlignmentValues.Left,
                Left = (int)HorizontalAlignmentValues.Left,
                Center = (int)HorizontalAlignmentValues.Center,
                Right = (int)HorizontalAlignmentValues.Right,
            }

            public Cell(Variant value)
            {
                if (value.ToText() == "<null>") { Value = " "; }
                else { Value = value.ToText(); }
                Bold = false;
                Italic = false;
                Underline = false;
                ForeColor = null;
                BackColor = null;
                HorizontalAlign = ExcelFileHandler.Cell.Align.Default;
            }
            public override string ToString()
            {
                return (string)Value;
            }
        }
        #endregion
        #region public functions
        public ExcelFileHandler(ref PdfFileHandler pdf)
        {
            this.PDF = pdf;
            oWorkbook = new SLDocument();
            Fonts = new SLStyle[FORMAT_MAX];
        }

        /// <summary>
        /// Fills the Fonts table and PageCols from the config sheet. Callers must run this after a
        /// template is loaded, because SetCell, SetHeadLine and PasteFont index into Fonts.
        /// </summary>
        private void ReadConfig()
        {
            if (oWorkbook != null)
            {
                oWorkbook.SelectWorksheet(CONFIG_SHEET);
                for (int i = FORMAT_ROW; i < FORMAT_ROW + FORMAT_MAX; i++)
                {
                    // Reads FORMAT_MAX styles from row FORMAT_ROW, columns
                    // FORMAT_ROW..FORMAT_ROW+FORMAT_MAX-1 of the config sheet (B2..K2). Fonts[0]
                    // holds B2, so color index n maps to Fonts[n-1].
                    Fonts[i - FORMAT_ROW] = oWorkbook.GetCellStyle(FORMAT_ROW, i);
                }
                // Page column count sits in cell C2 of the config sheet; GetCell takes (col, row),
                // so this reads column PAGE_COLS_ROW of row FORMAT_ROW.
                PageCols = new Variant(GetCell(FORMAT_ROW, PAGE_COLS_ROW)).ToInt();
            }
        }

        /// <summary>
        /// load excel-template
        /// </summary>
        /// <param name="source">path of xls-template</param>
        /// <returns></returns>
        public Exception LoadWorkbook(string source)
        {
            SLDocument newWorkbook = null;
            try
            {
                // The workbook is swapped in only after the stream opens, so a missing file leaves
                // the previous workbook in place. The stream itself is never closed here.
                newWorkbook = new SLDocument(new FileStream(source, FileMode.Open, FileAccess.Read));

                // The new workbook is assigned before ReadConfig runs. If the template has no
                // config sheet, the workbook is kept but Fonts may be partly filled.
                this.oWorkbook = newWorkbook;
                ReadConfig();
            }
            catch (Exception e) { return e; }
            return null;
        }


        /// <summary>
        /// load or create sheet, looks if sheet allready exist and creates a new sheet
        /// if not.
        /// </summary>
        /// <param name="name">sheetname to load</param>
        /// <returns></returns>
        public Exception GetSheet(string name) { return GetSheet(name, null); }
        public Exception GetSheet(string name, object visible)
        {
            // Names are cleaned first so the lookup and the created sheet use the same string.
            name = StripInvalidChars(name);
            try
            {
                oWorkbook.SelectWorksheet(name);
                // SelectWorksheet does not switch when the name is missing, so a name that still
                // differs after the call means the sheet does not exist yet.
                if (oWorkbook.GetCurrentWorksheetName() != name)
                {
                    CreateSheet(name);
                }
                // A null visible leaves the sheet's visibility unchanged; otherwise it must be a
                // boxed bool.
                if (visible != null)
                {
                    if ((bool)visible) { oWorkbook.ShowWorksheet(name); }
                    else { oWorkbook.HideWorksheet(name, true); }
                }

            }
            catch (Exception e) { return e; }
            return null;
        }

        /// <summary>
        /// create a sheet in current excel file
        /// insert after template
        /// </summary>
        /// <param name="name">name of the sheet</param>
        protected void CreateSheet(string name)
        {
            if (oWorkbook != null)
            {
                // Every new sheet is a copy of the "Template" sheet, so its layout and styles come
                // from there. The template must contain a sheet with that name.
                oWorkbook.CopyWorksheet("Template", name);
                oWorkbook.SelectWorksheet(name);
            }
        }

        /// <summary>
        /// switch sheetlock on current excel sheet
        /// also switch off insert cells / rows / columns
        /// </summary>
        /// <param name="bLock">switch on/off sheetlock</param>
        /// <returns></returns>
        public Exception LockSheet(bool bLock)
        {
            try
            {
                if (oWorkbook != null)
                {
                    if (bLock)
                    {
                        // Insert rows and insert columns are disabled while formatting cells and
                        // deleting columns stay allowed. The instance is kept in sp.
                        sp = new SLSheetProtection();
                        sp.AllowInsertRows = false;
                        sp.AllowInsertColumns = false;
                        sp.AllowFormatCells = true;
                        sp.AllowDeleteColumns = true;

                        oWorkbook.ProtectWorksheet(sp);
                    }
                    else
                    {
                        oWorkbook.UnprotectWorksheet();
                    }
                }
            }
            catch (Exception e) { return e; }
            return null;
        }

        /// <summary>
        /// convert column index to cell index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string IndexToLetter(long index)//https://www.myofficetricks.com/convert-column-index-to-column-name-vice-versa-excel/
        {
            string Col = "";
            // Valid range is 1..16384 (A..XFD); anything else yields an empty string.
            if (index > 16384 || index <= 0) { return ""; }
            // Columns 703 and up have three letters. Example: 703 gives AAA, because 703-1-26-676
            // = 0 yields A in each place.
            if (index > 702)
            {
                Col += (char)(65 + ((index - 1 - 26 - 26 * 26) / (26 * 26) % (26 * 26)));
                Col += (char)(65 + ((index - 1 - 26) / (26) % 26));
                Col += (char)(65 + ((index - 1) % 26));
            }
            else if (index > 26)
            {
                // For two letters, 27 gives "AA": (26/26)+64 = 'A' and (26%26)+65 = 'A'.
                Col += (char)(((index - 1) / 26) + 64);
                Col += (char)(((index - 1) % 26) + 65);
            }
            else
            {
                Col += (char)(index + 64);
            }
            return Col;
        }

        /// <summary>
        ///  write one cell, this contain all custom data like font, formula...
        /// </summary>
        /// <param name="col">collumn</param>
        /// <param name="row">row</param>
        /// <param name="cell">excelcell contains information</param>
        /// <returns></returns>
        public Exception SetCell(int col, int row, Cell cell)
        {
            try
            {
                SLStyle style;
                // A row of zero or less means "append": the row after the one GetUsedRow gives.
                if (row <= 0)
                {
                    row = GetUsedRow() + 1;
                }
                if (oWorkbook != null)
                {
                    if (cell != null)
                    {
                        style = new SLStyle();
                        if (cell.Bold) { style.Font.Bold = true; }
                        // ForeColor is a 1-based boxed int into Fonts, and the font color is taken
                        // from that style's pattern foreground color. Unlike BackColor, there is
                        // no upper-bound check here.
                        if (cell.ForeColor != null) { style.SetFontColor(Fonts[(int)cell.ForeColor - 1].Fill.PatternForegroundColor); }

                        if (cell.Italic) { style.Font.Italic = true; }
                        if (cell.Underline) { style.Font.Underline = UnderlineValues.Single; }
                        // BackColor must be a boxed int below FORMAT_MAX, and it is used 1-based
                        // (value 1 gives Fonts[0]). Values of FORMAT_MAX or more are ignored.
                        if (cell.BackColor != null && ((int)cell.BackColor) < FORMAT_MAX)
                        {
                            style.Fill.SetPatternBackgroundColor(Fonts[(int)cell.BackColor - 1].Fill.PatternBackgroundColor);
                        }
                        if (cell.HorizontalAlign != Cell.Align.Default)
                        {
                            style.Alignment.Horizontal = (HorizontalAlignmentValues)cell.HorizontalAlign;
                        }

                        // The style is replaced with one built only from the Cell flags, so any
                        // existing template style on that cell is overwritten before the value is
                        // written.
                        oWorkbook.SetCellStyle(row, col, style);

                        if (cell.Value != null)
                        {
                            // Values are always written as text, so numbers are stored as strings.
                            oWorkbook.SetCellValue(row, col, cell.Value.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return e;
            }
            return null;
        }

        /// <summary>
        /// lock cell protection
        /// </summary>
        /// <param name="col">collumn</param>
        /// <param name="row">row</param>
        /// <returns></returns>
        public Exception LockCell(int col, int row)
        {
            try
            {
                SLStyle slStyle = new SLStyle();
                if (row > 0)
                {
                    if (oWorkbook != null)
                    {
                        // The cell's existing style is kept and only the Locked flag is added.
                        // Rows of zero or less are ignored.
                        slStyle = oWorkbook.GetCellStyle(row, col);
                        slStyle.Protection.Locked = true;
                        oWorkbook.SetCellStyle(row, col, slStyle);
                    }
                }
            }
            catch (Exception e) { return e; }
            return null;
        }

        /// <summary>
        /// lock a collumn range
        /// </summary>
        /// <param name="col">start collumn</param>
        /// <param name="row">start row</param>
        /// <param name="count">lenght of row</param>
        /// <returns></returns>
        public Exception LockRange(int col, int row, int count)
        {
            Exception e = null;
            for (int i = 0; i < count; i++)
            {
                // Locks count cells to the right along one row and stops at the first failure;
                // earlier cells stay locked.
                e = LockCell(col + i, row);
                if (e != null) { return e; }
            }
            return null;
        }

        /// <summary>
        /// set a collumn range
        /// </summary>
        /// <param name="col">start collumn</param>
        /// <param name="row">start row</param>
        /// <param name="values">Cell array</param>
        /// <returns></returns>
        public Exception SetRange(int col, int row, Cell[] values)
        {
            Exception error = null;

            try
            {
                // values must not be null; a null element is skipped by SetCell but still takes up
                // a column. An appended range takes one new row for all its cells.
                if (row <= 0) { row = GetUsedRow() + 1; }
                for (int i = 0; i < values.Length; i++)
                {
                    error = SetCell(col + i, row, values[i]);
                    if (error != null) { return error; }
                }
            }
            catch (Exception e) { return e; }
            return null;
        }

        /// <summary>
        /// excel automaticaly, if file has an link, they open the file in english data format.
        /// so it wil break the printed document, these function removes the characters which
        /// break the file.
        /// </summary>
        /// <param name="sin"></param>
        /// <returns></returns>
        private string StripInvalidChars(string sin)
        {
            // These are the characters a sheet name may not contain. Each one is replaced with a
            // space.
            sin = sin.Replace('\\', ' ');
            sin = sin.Replace('/', ' ');
            sin = sin.Replace('\'', ' ');
            sin = sin.Replace('*', ' ');
            sin = sin.Replace('[', ' ');
            sin = sin.Replace(']', ' ');
            sin = sin.Replace('?', ' ');
            sin = sin.Replace(':', ' ');
            // Sheet names are limited to 31 characters, so longer names are cut.
            if (sin.Length > 31) { sin = sin.Substring(0, 31); }
            return sin;
        }

        /// <summary>
        /// funktion was added for test with setting checkboxes.
        /// But checkboxes are ActiveX objects, they are very slow and so the
        /// func is deprecated.
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public Exception SetCheckBox(int col, int row, string caption)
        {
            return null;
        }

        /// <summary>
        /// get the counter for the row
        /// </summary>
        /// <returns>highest rowindex written</returns>
        public int GetUsedRow()
        {
            SLCellPoint sLCell;
            bool empty_row;

            // The scan starts at row 3 and looks at columns 1..7. A row counts as used while it or
            // the row below has text. That way a single blank row does not end the scan, but two
            // blank rows in a row do.
            int row = 3;
            do
            {
                empty_row = true;
                sLCell.RowIndex = row;
                for (int col = 1; col <= 7; col++)
                {
                    sLCell.ColumnIndex = col;
                    oWorkbook.GetCellValueAsString(row, col);
                    if (oWorkbook.GetCellValueAsString(row, col) != "" || oWorkbook.GetCellValueAsString(row + 1, col) != "")
                    {
                        empty_row = false;
                    }
                }
                row = row + 1;
            } while (!empty_row);

            // row ends two past the first of two empty rows, so this returns the row just before
            // that gap. For example, if rows 3..5 are filled and 6 and 7 are empty, the scan stops
            // at row 6 with row 7, and this returns 5.
            return row - 2;
        }
        /// <summary>
        /// get a cell value by index
        /// </summary>
        /// <param name="col">index of coll</param>
        /// <param name="row">index of row</param>
        /// <returns></returns>
        public string GetCell(int col, int row)
        {
            return oWorkbook.GetCellValueAsString(row, col);
        }

        /// <summary>
        /// fill a specific row with special color
        /// collumn is always set from index 1 to 5
        /// </summary>
        /// <param name="col">dummy</param>
        /// <param name="row">rowindex</param>
        /// <param name="colorIndex">color index</param>
        /// <returns></returns>
        public Exception SetHeadLine(int col, int row, int colorIndex)
        {
            SLStyle style = new SLStyle();

            try
            {
                if (oWorkbook != null)
                {
                    // colorIndex is 1-based (PasteFont uses Fonts[colorIndex - 1]), so 0 or a
                    // negative value makes PasteFont throw inside the try.
                    if (colorIndex < FORMAT_MAX)
                    {
                        LC = new Dictionary<SLCellPoint, SLCell> { };
                        // Only cells that already exist on the current sheet are restyled; empty
                        // cells in columns 1..5 stay untouched.
                        LC = oWorkbook.GetCells();
                        foreach (SLCellPoint cell in LC.Keys)
                        {
                            // The whole style is replaced, including fill, font and protection,
                            // with the config style.
                            if (cell.RowIndex == row && cell.ColumnIndex < 6) { PasteFont(cell.RowIndex, cell.ColumnIndex, colorIndex); }
                        }
                    }
                }
            }

            catch (Exception e) { return e; }
            return null;
        }

        /// <summary>
        /// paste background and fontcolor
        /// </summary>
        /// <param name="row">rowindex</param>
        /// <param name="col">collumn</param>
        /// <param name="colorIndex">color index</param>
        /// <returns></returns>
        private void PasteFont(int row, int col, int colorIndex)
        {
            oWorkbook.SetCellStyle(row, col, Fonts[colorIndex - 1]);
        }

        #endregion

        #region saving excel & okay events

        /// <summary>
        /// opens the excel document after all data were written, val is not used
        /// seem to be deprecated, because the commands are called in the GUi.cs
        /// </summary>
        /// <param name="val">open excel after save</param>
        /// <param name="filename">excel filename</param>
        /// <returns></returns>
        public Exception Visible(bool val, string filename)
        {
            try
            {
                System.Diagnostics.Process.Start(filename);
            }
            catch (Exception e) { return e; }
            return null;
        }

        /// <summary>
        /// saves excel file to filesystem and returns the file as MemoryStream
        /// </summary>
        /// <param name="OutStream">get the excel file as memorystream</param>
        /// <param name="filename">filename to save on filesystem</param>
        /// <returns></returns>
        public Exception Save(out MemoryStream OutStream, string filename)
        {
            try
            {
                OutStream = new System.IO.MemoryStream();
                // The stream is rewound after SaveAs so that the file copy and the caller both
                // read from the start.
                oWorkbook.SaveAs(OutStream);
                OutStream.Position = 0;
                // An empty filename skips the disk write; filename must not be null.
                if (filename.Length>0)
                {
                    // FileMode.Create overwrites an existing file. Because of FileShare.None, a
                    // file already open elsewhere makes this fail with the exception returned.
                    FileStream file = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                    byte[] bytes = new byte[OutStream.Length];
                    OutStream.Read(bytes, 0, (int)OutStream.Length);
                    file.Write(bytes, 0, bytes.Length);
                    file.Close();

                    // Rewound again so the caller receives a readable stream.
                    OutStream.Position = 0;
                }
            }
            catch (Exception e) { OutStream = null; return e; }
            return null;
        }

        /// <summary>
        /// saves excel file but does not save the file in the filesystem.
        /// </summary>
        /// <param name="OutStream">the MemoryStream of complete excel file</param>
        /// <returns></returns>
        public Exception Save(out MemoryStream OutStream)
        {
            try
            {
                OutStream = new System.IO.MemoryStream();
                oWorkbook.SaveAs(OutStream);
                OutStream.Position = 0;
                
            }
            catch (Exception e) { OutStream = null; return e; }
            return null;
        }

        /// <summary>
        /// excel close
        /// </summary>
        /// <returns></returns>
        public Exception Quit()
        {
            try
            {
                // After Quit, any method that does not check for null throws, including Polish,
                // GetCell and GetUsedRow.
                oWorkbook = null;
                GC.Collect();
            }
            catch (Exception e) { return e; }
            return null;
        }

        /// <summary>
        /// hide the config sheets
        /// translate language codes in cells
        /// </summary>
        /// <returns></returns>
        public Exception Polish()
        {
            // Header must exist, because these select calls have no try block.
            oWorkbook.SelectWorksheet("Header");
            //iterate trough all sheets
            List<string> sheets = oWorkbook.GetSheetNames();
            foreach (string sheet in sheets)
            {
                oWorkbook.SelectWorksheet(sheet);


                Dictionary<SLCellPoint, SLCell> Cells = oWorkbook.GetCells();

                string txt, add;
                foreach (SLCellPoint key in Cells.Keys)
                {
                    //write translated language term to the cell, ist is currently a function
                    if (Cells[key].CellFormula != null && Cells[key].CellFormula.FormulaText.Contains("GetLString(\""))
                    {
                        // Removes the leading 12 characters, which is the length of GetLString(".
                        // That only works when the formula starts with this call.
                        txt = Cells[key].CellFormula.FormulaText.Remove(0, 12);
                        // The formula is dropped so the cell keeps the computed text instead of an
                        // evaluated function.
                        Cells[key].CellFormula = null;
                        // This throws if the closing quote and parenthesis are missing. Because it
                        // is outside any try block, one malformed formula stops Polish.
                        add = txt.Substring(txt.IndexOf("\")") + 2);
                        txt = txt.Remove(txt.IndexOf("\")"));
                        add = add.Replace("&", null);
                        add = add.Replace("\"", null);
                        txt = this.PDF.TranslateLang(txt);
                        oWorkbook.ClearCellContent(key.RowIndex, key.ColumnIndex, key.RowIndex, key.ColumnIndex);
                        oWorkbook.SetCellValue(key.RowIndex, key.ColumnIndex, txt + add);
                    }
                }
                foreach (string cond_sheet in CONFIG_SHEETS_HIDDEN)
                {
                    try
                    {
                        //hide program sheet
                        if (sheet == cond_sheet)
                        {
                            // The sheet being hidden must not be the selected one, so Header is
                            // selected first. Errors, for example a sheet that cannot be hidden,
                            // are ignored.
                            oWorkbook.SelectWorksheet("Header");
                            oWorkbook.HideWorksheet(sheet, true);
                        }
                    }
                    catch (Exception) { }
                }

            }

            oWorkbook.SelectWorksheet("Header");
            return null;
        }
        #endregion
    }
}
