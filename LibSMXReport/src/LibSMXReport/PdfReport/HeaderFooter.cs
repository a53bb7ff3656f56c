/*
 * Draws a footer and a header onto each finished page of an iTextSharp document, as a page event
 * attached to a PdfWriter. The constructor stores an image path and a language code. OnEndPage,
 * which iText calls whenever a page ends, formats the current time by that code and builds two
 * borderless three-column tables. It writes both straight onto the page content at absolute
 * positions, so they never enter the document flow or push body text.
 */
using System;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Globalization;

namespace LibSMXReport.PdfReport
{
    /// <summary>
    /// Both tables are rebuilt from scratch on every page end; no layout state is kept between
    /// pages.
    /// </summary>
    class HeaderFooter : PdfPageEventHelper
    {
        /// <summary>
        /// The image file is checked and loaded again on each page end; when no file exists there,
        /// the top-right cell stays empty.
        /// </summary>
        protected string Path = null;

        private string TimeDate;

        /// <summary>
        /// 1 selects the US-style date; any other value gives day/month/year with a 24-hour clock.
        /// </summary>
        protected int language;

        // Constructor

        public HeaderFooter( string path, int lang )
        {
            this.Path = path;
            this.language = lang;
        }

        /// <summary>
        /// Override the OnEndPage method of PdfPageEventHelper.
        /// </summary>
        /// <param name="writer">writer</param>
        /// <param name="doc">document</param>

        public override void OnEndPage(PdfWriter writer, Document doc)
        {
            iTextSharp.text.Paragraph logo = new iTextSharp.text.Paragraph("", new Font(FontFactory.GetFont("Calibri", 18)));
            int pagenumber = writer.PageNumber;
            iTextSharp.text.Paragraph pagenr = new iTextSharp.text.Paragraph("", new Font(FontFactory.GetFont("Calibri", 10)));
            if (language == 1)
            {
                // en-US is passed so the month abbreviation and AM/PM marker are English whatever
                // the machine culture is.
                TimeDate = System.DateTime.Now.ToString("MMM dd, yyyy    hh:mm tt", new CultureInfo("en-US"));
            }
            else
            {
                // No culture is passed, so the '/' placeholders become the current culture's date
                // separator.
                TimeDate = System.DateTime.Now.ToString("dd/MM/yyyy    HH:mm");
            }
            iTextSharp.text.Paragraph date = new Paragraph(TimeDate, new Font(FontFactory.GetFont("Calibri", 10)));
            PdfPTable header = new PdfPTable(3);
            // doc.Right is the page width minus the right margin, e.g. 595 − 50 = 545 on portrait
            // A4 with 50-point margins; it follows the current page size, so landscape pages get a
            // wider table.
            header.TotalWidth = doc.Right;
            header.LockedWidth = true;
            header.SpacingBefore = 10f;
            header.HorizontalAlignment = Element.ALIGN_CENTER;
            PdfPCell cellHeader = new PdfPCell(new Phrase(" ", new Font(FontFactory.GetFont("Calibri", 10))));

            cellHeader.Border = 0;
            cellHeader.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
            // The same blank cell is added four times: three fill the first row and the fourth
            // opens the second row, which the date and an empty right cell complete, giving six
            // cells in two rows.
            header.AddCell(cellHeader);
            header.AddCell(cellHeader);
            cellHeader.Border = 0;
            header.AddCell(cellHeader);
            cellHeader.Border = 0;
            header.AddCell(cellHeader);
            cellHeader = new PdfPCell(new Phrase(date));
            cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
            cellHeader.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
            cellHeader.Border = 0;
            cellHeader.PaddingLeft = 10f;
            header.AddCell(cellHeader);
            cellHeader = new PdfPCell();
            cellHeader.HorizontalAlignment = Element.ALIGN_RIGHT;
            cellHeader.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
            cellHeader.Border = 0;
            cellHeader.PaddingLeft = 10f;
            header.AddCell(cellHeader);
            Rectangle Docpage = doc.PageSize;
            float document_height = Docpage.Height;
            float document_bottom = doc.BottomMargin;

            // WriteSelectedRows takes the table's top-left corner, so the footer's top edge sits
            // 40 points above the page bottom and 25 points from the left; rows 0 to -1 means all
            // rows.
            header.WriteSelectedRows(0, -1, 25, 40f, writer.DirectContent);


            header = new PdfPTable(3);
            header.TotalWidth = doc.Right;
            header.LockedWidth = true;
            header.HorizontalAlignment = Element.ALIGN_CENTER;
            // The first two cells hold the empty logo and page-number paragraphs, so only the
            // third cell can show content.
            cellHeader = new PdfPCell(new Phrase(logo));
            cellHeader.HorizontalAlignment = Element.ALIGN_LEFT;
            cellHeader.Border = 0;
            cellHeader.PaddingLeft = 10f;
            header.AddCell(cellHeader);
            cellHeader = new PdfPCell(new Phrase(pagenr));
            cellHeader.HorizontalAlignment = Element.ALIGN_CENTER;
            cellHeader.Border = 0;
            cellHeader.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
            cellHeader.PaddingLeft = 10f;
            header.AddCell(cellHeader);

            // Abfage ob Datei existiert

            if (File.Exists(@Path) == true)
            {
                iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(@Path);
                // ScaleToFit keeps the aspect ratio while fitting the image inside 120 × 50
                // points.
                img.ScaleToFit(120f, 50f);
                cellHeader = new PdfPCell(img);
                cellHeader.HorizontalAlignment = Element.ALIGN_RIGHT;
                cellHeader.MinimumHeight = 30f;
                cellHeader.Border = 0;
                cellHeader.PaddingLeft = 10f;
                header.AddCell(cellHeader);
            }
            else
            {
                cellHeader = new PdfPCell();
                cellHeader.Border = 0;
                header.AddCell(cellHeader);
            }
            // The y value is the table's top edge: page height minus bottom margin plus the table
            // height plus 3, e.g. 842 − 50 + 40 + 3 = 835 on portrait A4 with a 40-point table,
            // which places it near the top of the page.
            header.WriteSelectedRows(0, -1, 25f, document_height - document_bottom + header.TotalHeight + 3f, writer.DirectContent);
        }

    }

}
