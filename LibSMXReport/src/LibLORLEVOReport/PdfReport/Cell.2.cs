/*
 * Wraps one Spire.Pdf grid cell, setting it up with a Calibri font and a white pen on all borders,
 * then lets callers restyle its font, fill and column span before handing it to a Table through
 * AddToTable. ColSpan must be called before AddToTable, because the span is passed to the table as
 * an int value at that call.
 */
using System.Drawing;
using LORLEVOLib;

namespace LibLORLEVOReport.PdfReport
{
    class Cell:Table
    {
        /// <summary>
        /// The wrapped Spire.Pdf cell. The styling methods change it, and AddToTable passes it on.
        /// </summary>
        Spire.Pdf.Grid.PdfGridCell cell;
        protected float CellFontSize;
        protected static int cellCount;
        protected static int TextcellCount;
        /// <summary>
        /// Number of table columns the cell covers. It is 1 unless ColSpan changes it.
        /// </summary>
        public int ColumnSpan;

        /// <summary>
        /// Empty cell in 10-point Calibri, with a white pen on every border.
        /// </summary>
        public Cell()
        {
            cell = new Spire.Pdf.Grid.PdfGridCell();
            cell.Style.Font = new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Calibri",10f,FontStyle.Regular),true);
            cell.Style.Borders.All = new Spire.Pdf.Graphics.PdfPen(Color.White);
            ColumnSpan = 1;
        }

        /// <summary>
        /// Same as the default cell, but with the given point size.
        /// </summary>
        public Cell(float fontSize)
        {
            cell = new Spire.Pdf.Grid.PdfGridCell();
            cell.Style.Font = new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Calibri", fontSize, FontStyle.Regular), true);
            cell.Style.Borders.All = new Spire.Pdf.Graphics.PdfPen(Color.White);
            ColumnSpan = 1;
        }
        public Cell(string text,float fontSize)
        {
            cell = new Spire.Pdf.Grid.PdfGridCell();
            cell.Style.Font = new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Calibri", fontSize, FontStyle.Regular), true);
            cell.Value = text;
            cell.Style.Borders.All = new Spire.Pdf.Graphics.PdfPen(Color.White);
            ColumnSpan = 1;
        }
        public Cell(string text)
        {
            cell = new Spire.Pdf.Grid.PdfGridCell();
            cell.Style.Font = new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Calibri", 10f, FontStyle.Regular), true);
            cell.Value = text;
            cell.Style.Borders.All = new Spire.Pdf.Graphics.PdfPen(Color.White);
            ColumnSpan = 1;
        }

        public void InsertTextBox(bool multiline, string text, string name)
        {
        }

        public void InsertDropList()
        {
        }

        /// <summary>
        /// Switches the font to 10-point Arial and overwrites any text with a fixed value.
        /// </summary>
        public void InsertCheckBox(string reportType)
        {
            cell.Style.Font = new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Arial", 10f, FontStyle.Regular),true);
            
            cell.Value = ";";
        }

        public void AddToTable(Table table,int col)
        {
            // Passes the wrapped cell, font size, column index and span to the table, which places
            // the cell.
            table.AddToTable(cell,CellFontSize,col,ColumnSpan);
        }

        public void ColSpan(int colspan)
        {
            ColumnSpan = colspan;
        }

        /// <summary>
        /// The border pen and the background brush use the same RGB colour, so the edges are drawn
        /// in the fill colour. For example, (200,200,200) gives a grey cell with grey edges.
        /// </summary>
        public void ChangeBGColor(byte red,byte green,byte blue)
        {
            cell.Style.Borders.All = new Spire.Pdf.Graphics.PdfPen(new Spire.Pdf.Graphics.PdfRGBColor(red,green,blue));
            cell.Style.BackgroundBrush = new Spire.Pdf.Graphics.PdfSolidBrush(new Spire.Pdf.Graphics.PdfRGBColor(red,green,blue));
        }

        /// <summary>
        /// SetItalic, SetBold and SetUnderline each replace the whole font with 10-point Calibri in
        /// one style. A size given to the constructor is lost, and styles do not combine: SetBold
        /// after SetItalic gives bold only.
        /// </summary>
        public void SetItalic()
        {
            cell.Style.Font= new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Calibri",10f,FontStyle.Italic),true);
        }

        public void SetBorder(int border)
        {
        }

        public void SetBold()
        {
            cell.Style.Font = new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Calibri", 10f, FontStyle.Bold), true);
        }

        public void SetUnderline()
        {
            cell.Style.Font = new Spire.Pdf.Graphics.PdfTrueTypeFont(new Font("Calibri", 10f, FontStyle.Underline), true);
        }

        public void ChangeHorizontalAlignment(int alignment)
        {
        }
    }
}
