/*
 * Builds iTextSharp tables for the PDF report with a fixed look: a grey header row across the full
 * width, grey index rows, and data cells placed by AddToTable. The header constructors size the
 * table to five columns, or six when six are requested, stretch it between the document margins,
 * and may start a new page first; the constructor without a header uses the requested count as is.
 * Callers construct a Table, add header, index and data rows in order, and then pass it to
 * AddToDocument. The requested count, kept in Columns, and the running cell count decide where
 * AddToTable inserts blank padding cells.
 */
using System;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace LibSMXReport.PdfReport
{
    class Table
    {
        /// <summary>
        /// Every method appends to this iTextSharp table. Cells fill left to right and wrap to a
        /// new row after columnsNew columns, with a cell's Colspan counted.
        /// </summary>
        protected PdfPTable table;
        /// <summary>
        /// Column count the caller asked for. AddToTable pads rows only when it is 3 or 4, so the
        /// table itself can have more columns than this.
        /// </summary>
        protected int Columns;
        protected PdfWriter Writer;
        protected Document Document;
        /// <summary>
        /// Counts the cells placed by AddToTable, including its padding cells; cells added by the
        /// other methods are not counted.
        /// </summary>
        protected int count = 0;
        /// <summary>
        /// Actual column count of table: 6 when 6 were requested, 5 in the other header
        /// constructors, and the raw request in the header-less constructor.
        /// </summary>
        protected int columnsNew;

        /// <summary>
        /// Relative column widths. This default of five equal parts is what the constructor taking
        /// only colors passes to SetWidths.
        /// </summary>
        public float[] Widths = { 1, 1, 1, 1, 1 };

        /// <summary>
        /// One-column table with Columns and columnsNew left at 0, so AddToTable appends cells
        /// unchanged.
        /// </summary>
        public Table()
        {
            table = new PdfPTable(1);
        }

        /// <summary>
        /// Picks a six-entry width pattern and keeps its first columnsNew entries. Example:
        /// InReport 0, reportType "export list" and columns 4 give five columns with widths 1, 4,
        /// 1, 1, 1. reportType is only read when InReport is not 1, and then Contains needs it to
        /// be non-null.
        /// </summary>
        public Table(PdfWriter writer, Document doc, int columns, string header, int InReport, string reportType, bool OnNextPage)
        {
            float[] widthsNew;

            if (InReport == 1)
            {
                widthsNew = new float[] { 1, 2, 2, 2, 2, 1 };
            }
            else if (reportType.Contains("export") ||
                     reportType.Contains("validation"))
            {
                widthsNew = new float[] { 1, 4, 1, 1, 1, 1 };
            }
            else
            {
                widthsNew = new float[] { 2, 2, 2, 2, 1, 1 };
            }

            // NewPage runs at construction, not when the table is added, so anything written to
            // the document in between also lands on the new page.
            if (OnNextPage)
            {
                doc.NewPage();
            }
            Writer = writer;
            Document = doc;
            Columns = columns;

            if (columns == 6)
            {
                columnsNew = 6;
            }
            else
            {
                columnsNew = 5;
            }

            float[] newWidths = new float[columnsNew];
            // A columns value of 0 still gives a five-column table, but with equal widths instead
            // of the pattern.
            if (columns != 0)
            {
                for (int i = 0; i < columnsNew; i++)
                {
                    newWidths[i] = widthsNew[i];
                }
                Widths = newWidths;
            }
            else
            {
                Widths = new float[] { 1, 1, 1, 1, 1 };
            }

            table = new PdfPTable(columnsNew);
            // Right minus Left is the width between the page margins; LockedWidth makes iTextSharp
            // use this absolute width instead of a percentage.
            table.TotalWidth = doc.Right - doc.Left;
            table.LockedWidth = true;
            // SetWidths needs exactly as many entries as the table has columns, and both branches
            // above provide that.
            table.SetWidths(Widths);
            table.SpacingBefore = 25f;

            // The header spans every column on a grey background. A borderless row at least 10
            // points high follows it and separates it from the content.
            PdfPCell Headerr;
            Headerr = new PdfPCell(new Phrase(header));
            Headerr.BackgroundColor = new BaseColor(175, 175, 175);
            Headerr.Colspan = columnsNew;
            table.AddCell(Headerr);
            Headerr = new PdfPCell(new Phrase(""));
            Headerr.MinimumHeight = 10f;
            Headerr.Border = 0;
            Headerr.Colspan = columnsNew;
            table.AddCell(Headerr);
        }

        /// <summary>
        /// Same layout as the pattern constructor, but the widths come from widthRatios. When
        /// columns is not 0, widthRatios must hold at least 5 entries, or 6 when columns is 6, or
        /// the copy loop throws.
        /// </summary>
        public Table(PdfWriter writer, Document doc, int columns, string header, float[] widthRatios, bool OnNextPage)
        {
            if (OnNextPage)
            {
                doc.NewPage();
            }
            Writer = writer;
            Document = doc;
            Columns = columns;

            if (columns == 6)
            {
                columnsNew = 6;
            }
            else
            {
                columnsNew = 5;
            }

            float[] newWidths = new float[columnsNew];
            if (columns != 0)
            {
                for (int i = 0; i < columnsNew; i++)
                {
                    newWidths[i] = widthRatios[i];
                }
                Widths = newWidths;
            }
            else
            {
                Widths = new float[] { 1, 1, 1, 1, 1 };
            }

            table = new PdfPTable(columnsNew);
            table.TotalWidth = doc.Right - doc.Left;
            table.LockedWidth = true;
            table.SetWidths(Widths);
            table.SpacingBefore = 25f;

            PdfPCell Headerr;
            Headerr = new PdfPCell(new Phrase(header));
            Headerr.BackgroundColor = new BaseColor(175, 175, 175);
            Headerr.Colspan = columnsNew;
            table.AddCell(Headerr);
            Headerr = new PdfPCell(new Phrase(""));
            Headerr.MinimumHeight = 10f;
            Headerr.Border = 0;
            Headerr.Colspan = columnsNew;
            table.AddCell(Headerr);
        }


        /// <summary>
        /// Always builds five columns whatever columns says, and passes widthRatios straight to
        /// SetWidths, so it must have five entries. The header uses the given colors in 12-point
        /// Calibri, and no spacer row follows it.
        /// </summary>
        public Table(PdfWriter writer, Document doc, int columns, string header, float[] widthRatios, BaseColor HeaderBackgroundColor, BaseColor HeaderTextColor, bool OnNextPage)
        {
            if (OnNextPage)
            {
                doc.NewPage();
            }
            Writer = writer;
            Document = doc;
            Columns = columns;

            columnsNew = 5;

            // set withs for columns
            Widths = widthRatios;

            // make a new table
            table = new PdfPTable(columnsNew);
            table.TotalWidth = doc.Right - doc.Left;
            table.LockedWidth = true;
            table.SetWidths(widthRatios);
            table.SpacingBefore = 25f;

            // ading header
            PdfPCell Headerr = new PdfPCell(new Phrase(header, new iTextSharp.text.Font(FontFactory.GetFont("Calibri", 12f, Font.NORMAL, HeaderTextColor))));
            Headerr.BackgroundColor = HeaderBackgroundColor;
            Headerr.Colspan = columnsNew;
            table.AddCell(Headerr);
        }

        /// <summary>
        /// Uses five equal columns from the default Widths, because field initializers run before
        /// this body; otherwise it works like the color constructor above.
        /// </summary>
        public Table(PdfWriter writer, Document doc, int columns, string header, BaseColor HeaderBackgroundColor, BaseColor HeaderTextColor, bool OnNextPage)
        {
            if (OnNextPage)
            {
                doc.NewPage();
            }
            Writer = writer;
            Document = doc;
            Columns = columns;

            columnsNew = 5;

            // make a new table
            table = new PdfPTable(columnsNew);
            table.TotalWidth = doc.Right - doc.Left;
            table.LockedWidth = true;
            table.SetWidths(Widths);
            table.SpacingBefore = 25f;

            // ading header
            PdfPCell Headerr = new PdfPCell(new Phrase(header, new iTextSharp.text.Font(FontFactory.GetFont("Calibri", 12f, Font.NORMAL, HeaderTextColor))));
            Headerr.BackgroundColor = HeaderBackgroundColor;
            Headerr.Colspan = columnsNew;
            table.AddCell(Headerr);
        }




        /// <summary>
        /// Bare table with collumns columns and no header, width or spacing set. Writer and
        /// Document are not stored and Columns stays 0, so AddToTable adds cells without padding.
        /// </summary>
        public Table(PdfWriter writer, Document doc, int collumns, bool OnNextPage)
        {
            // new page if necessary
            if (OnNextPage)
            {
                doc.NewPage();
            }
            // make new table
            columnsNew = collumns;
            table = new PdfPTable(columnsNew);
        }

        /// <summary>
        /// Places one data cell. With Columns 4 each row starts with a borderless blank cell, and
        /// with Columns 3 each row ends with two, so both fill a five-column row; any other Columns
        /// value adds the cell alone. The blank cells are at least 1.7 times cellSize high.
        /// </summary>
        public void AddToTable(PdfPCell cell, float cellSize)
        {
            // count only sees cells added here, so the slot checks line up with real table rows
            // only while headers and index rows added in between fill whole rows.
            if (Columns == 4)
            {
                count++;

                // count % columnsNew == 1 marks the first slot of a row. Trace with five columns:
                // call 1 gives count 1, so the blank and the cell go in and count becomes 2; calls
                // 2 to 4 reach count 5; call 5 gives count 6, which is slot 1 again.
                if (count % columnsNew == 1)
                {
                    // empty cell in front of the new cell
                    PdfPCell PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 10f)));
                    PointPCell.Border = 0;
                    PointPCell.MinimumHeight = cellSize * 1.7f;
                    table.AddCell(PointPCell);

                    // The blank cell takes a slot too, so count moves past it to stay in step with
                    // the table.
                    count++;
                    table.AddCell(cell);
                }
                else
                {
                    // add cell to table
                    table.AddCell(cell);
                }
            }
            else if (Columns == 3) // pad the row with empty cells
            {
                count++;
                // Slot 3 is the last data slot of a row. Trace: calls 1 to 3 reach count 3, the
                // cell is added, count jumps to 5 for the two blanks, and call 4 starts the next
                // row at count 6.
                if (count % columnsNew == 3)
                {
                    table.AddCell(cell);
                    count++;
                    count++;

                    PdfPCell PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 10f)));
                    PointPCell.MinimumHeight = cellSize * 1.7f;
                    PointPCell.Border = 0;
                    table.AddCell(PointPCell);
                    table.AddCell(PointPCell);
                }
                else
                {
                    table.AddCell(cell);
                }
            }
            else
            {
                count++;
                table.AddCell(cell);
            }
        }

        /// <summary>
        /// Adds a thin borderless 3-point spacer row across all columns, then five 12-point cells
        /// on a grey background, which make one complete row of a five-column table.
        /// </summary>
        public void AddIndex(string index1, string index2, string index3, string index4, string index5)
        {
            Document doc = Document;

            // create three point cell
            PdfPCell PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 3f)));
            PointPCell.Colspan = columnsNew;
            PointPCell.Border = 0;
            table.AddCell(PointPCell);

            // first index and background color
            PointPCell = new PdfPCell(new Phrase(index1, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);

            // second index and background color
            PointPCell = new PdfPCell(new Phrase(index2, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);

            // third index and background color
            PointPCell = new PdfPCell(new Phrase(index3, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);

            // fourth index and background color
            PointPCell = new PdfPCell(new Phrase(index4, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);

            // fifth index and background color
            PointPCell = new PdfPCell(new Phrase(index5, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);
        }

        /// <summary>
        /// Same rows as the five-label AddIndex, with a background and text color chosen by the
        /// caller.
        /// </summary>
        public void AddIndex(string index1, string index2, string index3, string index4, string index5, BaseColor BackgroundColor, BaseColor FontColor)
        {
            Document doc = Document;

            // create three point cell
            PdfPCell PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 3f)));
            PointPCell.Colspan = columnsNew;
            PointPCell.Border = 0;
            table.AddCell(PointPCell);

            // first index and background color
            PointPCell = new PdfPCell(new Phrase(index1, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);

            // second index and background color
            PointPCell = new PdfPCell(new Phrase(index2, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);

            // third index and background color
            PointPCell = new PdfPCell(new Phrase(index3, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);

            // fourth index and background color
            PointPCell = new PdfPCell(new Phrase(index4, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);

            // fifth index and background color
            PointPCell = new PdfPCell(new Phrase(index5, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);
        }

        /// <summary>
        /// Full-width section header that spans five columns regardless of columnsNew, on a darker
        /// grey (130) than InsertHeaderOne (170) or InsertHeaderThree (180).
        /// </summary>
        public void InsertHeaderTwo(string text)
        {
            Document doc = Document;

            // make a new header
            PdfPCell textP = new PdfPCell(new Phrase(text, FontFactory.GetFont("Calibri", 12f)));
            textP.BackgroundColor = new BaseColor(130, 130, 130);
            textP.Colspan = 5;
            table.AddCell(textP);
        }

        /// <summary>
        /// Indented header: a borderless empty cell takes the first column and the text spans the
        /// remaining four, again five columns in total.
        /// </summary>
        public void InsertHeaderThree(string text)
        {
            Document doc = Document;

            // empty indent cell
            PdfPCell textP = new PdfPCell(new Phrase("", FontFactory.GetFont("Calibri", 12f)));
            textP.Border = 0;
            table.AddCell(textP);

            // make a new header
            textP = new PdfPCell(new Phrase(text, FontFactory.GetFont("Calibri", 12f)));
            textP.BackgroundColor = new BaseColor(180, 180, 180);
            textP.Colspan = 4;
            table.AddCell(textP);
        }



        /// <summary>
        /// Same as InsertHeaderTwo, with the lighter grey value 170.
        /// </summary>
        public void InsertHeaderOne(string text)
        {
            Document doc = Document;

            // make a new header
            PdfPCell textP = new PdfPCell(new Phrase(text, FontFactory.GetFont("Calibri", 12f)));
            textP.BackgroundColor = new BaseColor(170, 170, 170);
            textP.Colspan = 5;
            table.AddCell(textP);
        }

        /// <summary>
        /// Adds three grey label cells, then one grey blank cell spanning two columns, so the row
        /// still fills five columns.
        /// </summary>
        public void AddIndex(string index1, string index2, string index3)
        {
            Document doc = Document;

            // create three point cell
            PdfPCell PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 3f)));
            PointPCell.Colspan = columnsNew;
            PointPCell.Border = 0;
            table.AddCell(PointPCell);

            // first index and background color
            PointPCell = new PdfPCell(new Phrase(index1, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);

            // second index and background color
            PointPCell = new PdfPCell(new Phrase(index2, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);

            // third index and background color
            PointPCell = new PdfPCell(new Phrase(index3, FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            table.AddCell(PointPCell);

            // empty filler over two columns
            PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 12f)));
            PointPCell.BackgroundColor = new BaseColor(150, 150, 150);
            PointPCell.Colspan = 2;
            table.AddCell(PointPCell);
        }

        /// <summary>
        /// Color-parameter version of the three-label AddIndex; the two-column filler cell uses the
        /// same colors.
        /// </summary>
        public void AddIndex(string index1, string index2, string index3, BaseColor BackgroundColor, BaseColor FontColor)
        {
            Document doc = Document;

            // create three point cell
            PdfPCell PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 3f)));
            PointPCell.Colspan = columnsNew;
            PointPCell.Border = 0;
            table.AddCell(PointPCell);

            // first index and background color
            PointPCell = new PdfPCell(new Phrase(index1, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);

            // second index and background color
            PointPCell = new PdfPCell(new Phrase(index2, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);

            // third index and background color
            PointPCell = new PdfPCell(new Phrase(index3, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            table.AddCell(PointPCell);

            // empty filler over two columns
            PointPCell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            PointPCell.BackgroundColor = BackgroundColor;
            PointPCell.Colspan = 2;
            table.AddCell(PointPCell);
        }


        /// <summary>
        /// Adds the table to the document passed here, which need not be the one stored by the
        /// constructor; call it once all rows are in place.
        /// </summary>
        public void AddToDocument(Document Document)
        {
            Document.Add(table);
        }

        //Other Functions
        public void NewHeader(string header)
        {
            // Adds a header row across all columns in the lightest grey. It also resets
            // SpacingBefore from 25 to 5 points, which changes the gap above the whole table, not
            // only above this row.
            PdfPCell Headerr = new PdfPCell(new Phrase(header));
            Headerr.BackgroundColor = new BaseColor(190, 190, 190);
            Headerr.Colspan = columnsNew;
            table.SpacingBefore = 5f;
            table.AddCell(Headerr);
        }

        /// <summary>
        /// Color version of NewHeader, with the same change of SpacingBefore to 5 points.
        /// </summary>
        public void NewHeader(string header, BaseColor BackgroundColor, BaseColor FontColor)
        {
            PdfPCell Headerr = new PdfPCell(new Phrase(header, FontFactory.GetFont("Calibri", 12f, Font.NORMAL, FontColor)));
            Headerr.BackgroundColor = BackgroundColor;
            Headerr.Colspan = columnsNew;
            table.SpacingBefore = 5f;
            table.AddCell(Headerr);
        }

        /// <summary>
        /// Positions the table horizontally on the page: 0 is left, 2 is right, and any other value
        /// centers it. This only shows when the table is narrower than the text area, for example
        /// after ChangeWidth.
        /// </summary>
        public void ChangeAlignment(int alignment)
        {
            switch (alignment)
            {
                case 0:
                    table.HorizontalAlignment = Element.ALIGN_LEFT; break;
                case 2:
                    table.HorizontalAlignment = Element.ALIGN_RIGHT; break;
                default:
                    table.HorizontalAlignment = Element.ALIGN_CENTER; break;
            }
        }

        /// <summary>
        /// Sets an absolute width in points, replacing the margin-to-margin width; the column
        /// ratios stay as they are and are scaled to the new width.
        /// </summary>
        public void ChangeWidth(int width)
        {
            table.TotalWidth = width;
            table.LockedWidth = true;
        }
    }


}
