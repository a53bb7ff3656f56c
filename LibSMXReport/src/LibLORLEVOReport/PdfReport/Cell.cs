/*
 * Wraps a single iText PdfPCell in a Cell, built with Calibri text at a chosen size, with no
 * border by default. Setter methods change that wrapped cell's style, and the Insert methods
 * attach form fields to it. AddToTable then places it into a PdfPTable directly, or passes it with
 * its font size to a Table. The Insert methods create each field at a zero-size rectangle. A
 * FieldPositioningEvents cell event positions that field over the cell once the cell is laid out.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.factories;

namespace LibSMXReport.PdfReport
{
    internal class Cell : Table
    {
        /// <summary>
        /// The wrapped iText cell. InsertCheckBox replaces it, so style calls made earlier are
        /// lost.
        /// </summary>
        private PdfPCell cell;
        private TextField tf;
        private iTextSharp.text.pdf.events.FieldPositioningEvents events;
        /// <summary>
        /// Kept so fields added later use the same font size as the constructor text.
        /// </summary>
        protected float CellFontSize;
        /// <summary>
        /// Shared by every Cell instance. It makes drop-list and checkbox field names distinct
        /// within one document, e.g. the first drop list is "code0" and a following checkbox with
        /// ReportType "A" is "check1A".
        /// </summary>
        protected static int cellCount = 0;
        protected static int TextcellCount = 0;
        public int ColumnSpan;

        public Cell()
        {
            cell = new PdfPCell(new Phrase(" ", new Font(FontFactory.GetFont("Calibri", 10))));
            CellFontSize = 10;
            cell.Border = 0;
            ColumnSpan = 1;
        }

        public Cell(float fontSize)
        {
            cell = new PdfPCell(new Phrase(" ", new Font(FontFactory.GetFont("Calibri", fontSize))));
            CellFontSize = fontSize;
            cell.Border = 0;
        }

        public Cell(string text, float fontSize)
        {
            cell = new PdfPCell(new Phrase(text, new Font(FontFactory.GetFont("Calibri", fontSize))));
            // A minimum height equal to the font size keeps a row from collapsing below one line
            // of text.
            cell.MinimumHeight = fontSize;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            CellFontSize = fontSize;
            cell.Border = 0;
        }

        public Cell(string text, float fontSize, BaseColor FontColor)
        {
            cell = new PdfPCell(new Phrase(text, new Font(FontFactory.GetFont("Calibri", fontSize, Font.NORMAL, FontColor))));
            cell.MinimumHeight = fontSize;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            CellFontSize = fontSize;
            cell.Border = 0;
        }

        public Cell(string text)
        {
            cell = new PdfPCell(new Phrase(text, new Font(FontFactory.GetFont("Calibri", 10))));
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            CellFontSize = 10;
            cell.MinimumHeight = 10;
            cell.Border = 0;
        }

        public void InsertTextBox(PdfWriter Writer, bool multiline, string text, string name)
        {
            // The zero-size rectangle is only a placeholder, because the cell event below gives
            // the field its real position. The field name comes from the caller and is not made
            // unique here.
            tf = new TextField(Writer, new Rectangle(0, 0), name);
            tf.Text = text;
            tf.FontSize = CellFontSize;
            // Options are reset first, so a single-line field carries no flags and multiline adds
            // only MULTILINE.
            tf.Options = 0;
            if (multiline)
            {
                tf.Options = TextField.MULTILINE;
                tf.FontSize = CellFontSize;
            }
            events = new iTextSharp.text.pdf.events.FieldPositioningEvents(Writer, tf.GetTextField());
            this.cell.CellEvent = events;
        }

        public void InsertDropList(PdfWriter Writer)
        {
            // Post-increment means this field takes the current count and the next named field
            // gets the following number.
            tf = new TextField(Writer, new Rectangle(0, 0), "code" + cellCount++);
            // Offers a fixed two-choice combo whose field value is one of these strings.
            tf.Choices = new String[] { "Not checked", "Checked" };
            tf.FontSize = CellFontSize;
            events = new iTextSharp.text.pdf.events.FieldPositioningEvents(Writer, tf.GetComboField());
            this.cell.CellEvent = events;
        }

        public void InsertCheckBox(PdfWriter Writer, string ReportType)
        {
            PdfFormField check;
            PdfPTable checkTable;
            PdfContentByte cb = Writer.DirectContent;
            // The name joins the shared counter and ReportType, e.g. a count of 3 and "Std" gives
            // "check3Std".
            RadioCheckField checkbox = new RadioCheckField(Writer, new Rectangle(1, 1), "check" + cellCount++ +ReportType, "Yes");
            checkbox.CheckType = RadioCheckField.TYPE_CHECK;
            checkbox.Rotation = 180;
            checkbox.BorderColor = new BaseColor(240, 240, 240);

            check = checkbox.CheckField;

            checkTable = new PdfPTable(1);

            // The box scales with the font, so a size of 10 gives a 17-point-wide box, and the
            // outer cell below gets a minimum height of 17.
            checkTable.TotalWidth = CellFontSize * 1.7f;
            checkTable.HorizontalAlignment = Element.ALIGN_LEFT;
            checkTable.LockedWidth = true;

            // This grey inner cell carries the field event, so the checkbox sits over the box
            // rather than the whole column.
            this.cell = new PdfPCell(new Phrase(" "));

            this.cell.BackgroundColor = new BaseColor(240, 240, 240);
            this.cell.HorizontalAlignment = Element.ALIGN_LEFT;

            events = new iTextSharp.text.pdf.events.FieldPositioningEvents(Writer, check);
            this.cell.CellEvent = events;
            checkTable.AddCell(this.cell);
            
            // The outer borderless cell holds the one-cell table, so its width stays locked.
            // Because this cell is built from a table, it has no Phrase, and the style setters
            // skip it.
            this.cell = new PdfPCell(checkTable);
            this.cell.MinimumHeight = CellFontSize * 1.7f;
            this.cell.HorizontalAlignment = Element.ALIGN_LEFT;
            this.cell.Border = 0;
        }

        public void AddToTable(Table table)
        {
            // Passes the font size as well, so the Table receives it together with the cell.
            table.AddToTable((PdfPCell)this.cell, CellFontSize);
        }

        public void ColSpan(int colspan)
        {
            cell.Colspan =colspan;
            // Keeps the public ColumnSpan in step with the iText colspan, so callers can read the
            // span back.
            ColumnSpan = colspan;
        }

        public void AddToTable(PdfPTable table)
        {
            table.AddCell(cell);
        }

        public void ChangeBGColor(int red, int green, int blue)
        {
            cell.BackgroundColor = new BaseColor(red, green, blue);
        }

        public void SetItalic()
        {
            if (cell.Phrase != null)
                cell.Phrase.Font.SetStyle("italic");
        }

        public void SetBorder(int border)
        {
            cell.Border = border;
        }

        public void SetBold()
        {
            if (cell.Phrase != null)
                cell.Phrase.Font.SetStyle("bold");
        }

        public void SetUnderline()
        {
            if (cell.Phrase != null)
                cell.Phrase.Font.SetStyle("underline");
        }

        public void ChangeHorizontalAlignment(int alignment)
        {
            // Maps 0, 1 and 2 to left, center and right. Any other value falls back to center.
            switch (alignment)
            {
                case 0:
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    break;
                case 1:
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    break;
                case 2:
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    break;
                default:
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    break;
            }
        }

        public void ChangeVerticalAlignment(int alignment)
        {
            // Only 0 (top) and 2 (middle) have cases. Every other value, including 1, gives bottom
            // alignment.
            switch (alignment)
            {
                case 0:
                    cell.VerticalAlignment = Element.ALIGN_TOP;
                    break;
                case 2:
                    cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    break;
                default:
                    cell.VerticalAlignment = Element.ALIGN_BOTTOM;
                    break;
            }
        }
    }
}
