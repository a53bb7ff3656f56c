using System;
using Spire.Pdf;
using Spire.Pdf.Grid;
using System.Drawing;
using Spire.Pdf.Graphics;

namespace LibSMXReport.PdfReport
{
    /// <summary>
    /// Tabelleninhalte, welche im Pdf Report angezeigt werden
    /// </summary>
    class Table
    {
        /// <summary>
        /// Pdf Inhalte einer Tabelle, werden im Pdf Report darauf angezeigt
        /// </summary>
        protected Spire.Pdf.Grid.PdfGrid table;
        /// <summary>
        /// Anzahl der Spalten der aktuellen Tabelle
        /// </summary>
        protected int Columns;
        /// <summary>
        /// Breiten der Spalten
        /// </summary>
        public float[] Widths = new float[] { 1f, 1f, 1f, 1f, 1f };
        /// <summary>
        /// Pdf Element zum erstellen des Pdf Dokumentes 
        /// </summary>
        protected Spire.Pdf.PdfDocument Document;
        /// <summary>
        /// benötigt um am Ende einen EIntrag ohne Beschriftung zu erstellen
        /// </summary>
        protected int count;
        /// <summary>
        /// benötigt um am Ende einen EIntrag ohne Beschriftung zu erstellen
        /// </summary>
        protected int columnsNew;
        /// <summary>
        /// Indicates that the class is instantiated without a Pdf Document
        /// </summary>
        public Table()
        {
            table = new PdfGrid();
        }
        /// <summary>
        /// Initializes an empty table, ready to fill
        /// </summary>
        /// <param name="doc">Pdf Document in which the table is supposed to be</param>
        /// <param name="columns">amount of columns for the table and if "0" results in a reference Word table</param>
        /// <param name="header">OverInformation about this TableGroup</param>
        /// <param name="InReport">Dis-/Enables all GUI Column for the INPUT/OUT Table</param>
        /// <param name="reportType">DataExport or Config/Validation Report</param>
        public Table(PdfDocument doc, int columns, string header, int InReport, string reportType, bool OnNextPage)
        {
            // The first row is picked by InReport, then by reportType; each has six entries so
            // columnsNew up to 6 can be copied without running past the end.
            float[] BaseColumnWidth;
            if (InReport == 1)
            {
                BaseColumnWidth = new float[] { 1f, 2f, 2f, 2f, 2f, 1f };
            }
            else if (reportType.Contains("export") || reportType.Contains("validation"))
            {
                // reportType.Contains is case-sensitive and throws on null, so reportType must be
                // non-null even when InReport is 1 is not the case.
                BaseColumnWidth = new float[] { 1f, 4f, 1f, 1f, 1f, 1f };
            }
            else
            {
                BaseColumnWidth = new float[] { 2f, 2f, 2f, 2f, 1f, 1f };
            }

            #region Constructor
            Document = doc;
            Columns = columns;
            // Zwei Zeilen in einem 5 Spalten Grid benötigt einen '0'-Eintrag wenn 4 Spalten benutzt werden
            if (columns == 6)
            {
                // Only a six-column table uses six grid columns; every other count, including 3
                // and 4, lays out on a five-column grid and leaves the spare cells blank.
                columnsNew = 6;
            }
            else
            {
                columnsNew = 5;
            }

            // Breite der einzelnen Elemente berechnen 
            float[] wids = new float[columnsNew];

            #region Widths
            // wenn spezifizierte Breite vorhanden ist => benutzen
            if (columns != 0)
            {
                // With columns 4 and reportType "export", widths become 1,4,1,1,1 (sum 8), giving
                // columns of 92.75, 371, 92.75, 92.75 and 92.75 points.
                for (int i = 0; i < columnsNew; i++)
                {
                    wids[i] = BaseColumnWidth[i];
                }
                // When columns is 0 the widths stay all zero; the sum below is then 0 and the
                // column sizing is skipped.
                Widths = wids;
            }
            // normale Table
            else
                Widths = new float[5];
            #endregion
            // The grid is created only after Widths is settled because the column sizing loop
            // reads Widths.Length and must match columnsNew.
            table = new PdfGrid();

            #region TableGeneration
            // Breite des Doc.Page.Wid - Ränder
            Single PageSize = 742f;

            // Spalten konfigurieren 
            table.Columns.Add(columnsNew);

            #region TableColumn Sizes
            // Größe der Spalten setzen
            if (Widths.Length != 0)
            {
                float wod = 0;
                for (int i = 0; i < Widths.Length; i++)
                {
                    wod += Widths[i];
                }
                for (int i = 0; wod > 0 && i < Widths.Length; i++)
                {
                    // Each width is scaled so the columns together fill 742 points, the usable
                    // landscape A4 width used here.
                    float faktor = PageSize / wod;
                    table.Columns[i].Width = faktor * Widths[i];
                }
            }
            #endregion TableColumn Sizes

            // neue Reihe anlegen
            table.Rows.Add();

            #region Header
            // der Titel erstreckt sich über die gesamte Breite
            table.Rows[0].Cells[0].ColumnSpan = columnsNew;
            // Row 0 holds the header spanning all columns; AddToTable and Insert rely on rows 0
            // and 1 being the header and the white spacer.
            table.Rows[0].Cells[0].Style.Borders.All = new PdfPen(System.Drawing.Color.LightGray);

            table.Rows[0].Height = 18f;
            // Zelle je Reihe
            table.Rows[0].Cells[0].Value = header;
            table.Rows[0].Cells[0].Style.Font = new PdfTrueTypeFont(new Font("Calibri", 10, System.Drawing.FontStyle.Bold), true);
            // die erste Reihe (0) ist ausgegraut
            table.Rows[0].Style.BackgroundBrush = PdfBrushes.LightGray;
            #endregion

            // weißen Streifen als Border im Header 
            table.Rows.Add();
            // Row 1 is a white spacer row, so the first content row is always index 2.
            table.Rows[1].Cells[0].ColumnSpan = columnsNew;
            table.Rows[1].Cells[0].Style.Borders.All = new PdfPen(System.Drawing.Color.White);
            // mit "weiß"
            table.Rows[1].Height = 10f;
            table.Rows[1].Style.BackgroundBrush = PdfBrushes.White;
            #endregion
        }
        #endregion

        /// <summary>
        /// Add content to a simple row (one column ~ one value) with a possible column span
        /// </summary>
        /// <param name="cell">the value with some style / formatttings</param>
        /// <param name="cellSize">Size for current cell</param>
        /// <param name="col">index for the column (must be smaller than Case statement)</param>
        /// <param name="columnSpan">if previous column should span over more than one column (skips next one)</param>
        public void AddToTable(Spire.Pdf.Grid.PdfGridCell cell, float cellSize, int col, int columnSpan)
        {
            #region comment
            // bei Spalte 0 wird eine neue Zeile angelegt
            if (col == 0)
            {
                // A new row is started only when col is 0; cells with a higher col are written
                // into the last existing row, so callers must send col 0 first for each row.
                table.Rows.Add();
            }


            int row = table.Rows.Count - 1;

            // die groß geraden Spalten von 5 werden zu kompakten 4 Spalten 5 = 4 + Leerzeile
            // die ungeraden und das eine Loch
            if (Columns == 4)
            {
                // count tracks cell slots in the five-column grid; with four columns the first
                // slot of each group of five is left as a white-bordered gap and the extra
                // increment skips it.
                count++;
                // zufällig, wird reguliert
                if (count % columnsNew == 1)
                {
                    // This whitens cell 0 of the current row, so a four-column table's first
                    // column is treated as the gap.
                    table.Rows[row].Cells[0].Style.Borders.All = PdfPens.White;
                    count++;
                    table.Rows[row].Cells[col].Style = cell.Style;
                    table.Rows[row].Cells[col].Value = cell.Value;
                }
                else

                {
                    table.Rows[row].Cells[col].Style = cell.Style;
                    table.Rows[row].Cells[col].Value = cell.Value;
                }
            }
            // 3 Spalten
            else if (Columns == 3)
            {
                // With three columns, after the third slot of each group of five the two following
                // slots are skipped and cells 3 and 4 get white borders.
                count++;
                // wieder etwas zufällig, aber da wo die Trennungslücke sein soll
                if (count % columnsNew == 3)
                {
                    table.Rows[row].Cells[col].Style = cell.Style;
                    table.Rows[row].Cells[col].Value = cell.Value;
                    count++;
                    count++;
                    // Cells 3 and 4 must exist, so a three-column table still needs the
                    // five-column grid.
                    table.Rows[row].Cells[3].Style.Borders.All = PdfPens.White;
                    table.Rows[row].Cells[4].Style.Borders.All = PdfPens.White;
                }
                else
                {
                    table.Rows[row].Cells[col].Style = cell.Style;
                    table.Rows[row].Cells[col].Value = cell.Value;
                }
            }
            // 5 Spalten
            else
            {
                count++;
                table.Rows[row].Cells[col].Style = cell.Style;
                table.Rows[row].Cells[col].Value = cell.Value;
            }


            // The span is set after the value; a span above 1 covers the following cells, and the
            // caller should not also fill those.
            table.Rows[row].Cells[col].ColumnSpan = columnSpan;
            #endregion Comment
        }

        /// <summary>
        /// Insert / Draw the created table in the PDF document
        /// </summary>
        /// <param name="doc">Pdf Document in which the data is inserted</param>
        public void Insert(PdfDocument doc)
        {
            // More than three rows means at least two content rows after the header and spacer; a
            // table with fewer is not drawn at all.
            if (table.Rows.Count > 3)
            {

                // Each table gets its own landscape A4 section and page, so tables never share a
                // page.
                PdfSection section = doc.Sections.Add();
                section.PageSettings.Orientation = PdfPageOrientation.Landscape;
                section.PageSettings.Size = PdfPageSize.A4;
                section.Pages.Add();

                // als neue Seite anhängen
                int pageInd = doc.Pages.Count - 1;
                PdfPageBase page = doc.Pages[pageInd];
                // Drawing at 0,0 on the newest page; a grid longer than the page is left to
                // Spire.PDF's own pagination.
                this.table.Draw(page, new PointF(0, 0));
            }
        }
    }
}
