/*
 * Builds report PDFs with Spire.Pdf. Generate lays out a flat list of cells as rows of the listed
 * tables, and CompleteReport merges three finished reports into one. Callers hand over the lists
 * through GetTables and GetRows and must call SetXmlPath first, because both methods translate
 * through the static ft. That translator is shared by every instance, and so is CfgType. Generate
 * builds the document, then saves and reloads it to put a check box field at each ';' in the text,
 * and saves and reloads again to stamp page numbers and a time; it can also write the bytes to a
 * file. CompleteReport copies pages from three byte arrays between divider pages and stamps the
 * same footer over the result.
 */
using Spire.Pdf;
using Spire.Pdf.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using LibSMXReport.Handler;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Globalization;
using SpreadsheetLight;
using Spire.Pdf.Tables;
using System.Drawing.Drawing2D;
using Spire.Pdf.Fields;
using Spire.Pdf.General.Find;
using SMXSharedLib;
using LibSMXReport.Handler.Tools;
using Spire.License;

namespace LibSMXReport.PdfReport
{
    class Pdf
    {
        /// <summary>
        /// Handed unchanged to FirstPages in Generate.
        /// </summary>
        public Dictionary<string, string> dict = new Dictionary<string, string>();
        /// <summary>
        /// Passed to every translation; the value 1 also switches footer times to the en-US form,
        /// and any other value gives day/month/year with a 24-hour time.
        /// </summary>
        public int LangID;
        public string filename;
        /// <summary>
        /// Cells of all tables in one list; Generate picks each table's cells by their Table name
        /// and starts a new row when a cell's Column does not rise above the previous one.
        /// </summary>
        public List<PdfFileHandler.Cell> cells;
        protected List<PdfFileHandler.Table> tables;

        protected string PathXml;
        /// <summary>
        /// Replaced by a new Table for every input table in Generate, so afterwards it holds the
        /// last one.
        /// </summary>
        public Table tab;

        /// <summary>
        /// Static, so every Pdf shares the translator made by the latest SetXmlPath call on any
        /// instance; Generate and CompleteReport dereference it without a null check.
        /// </summary>
        public static FastTranslate ft;
        /// <summary>
        /// Static, so a value set through any instance's constructor or SetCfgType applies to all
        /// instances; "OEM02" turns on the lastBoldColumn reset after each table in Generate.
        /// </summary>
        protected static string CfgType;
        /// <summary>
        /// Read only for the AfterTextAXIS marker, where true gives lastBoldColumn 2 instead of 0.
        /// </summary>
        public bool TwoAxes;

        /// <summary>
        /// Passed to FirstPages, to each Table and to InsertCheckBox, and appended to text box
        /// field names.
        /// </summary>
        public string ReportType;

        public static int PageCount = 0;

        /// <summary>
        /// Only stores the values; the constructor does not create the translator, which SetXmlPath
        /// does.
        /// </summary>
        public Pdf(string path, string cfgtype)
        {

            PathXml = path;
            CfgType = cfgtype;
        }

        public string TranslateLang(string ID)
        {
            // Uses this instance's LangID with the shared translator.
            return ft.Translate(ID, LangID);
        }

        public void FillDict(string DEU, string ENG, string ID)
        {
            // The entry goes into the static translator, so it reaches every instance until
            // SetXmlPath replaces that translator.
            ft.FillDict(DEU, ENG, ID);

        }

        public void GetTables(List<PdfFileHandler.Table> intables)
        {
            // Keeps the caller's list reference, so later changes to that list show in the next
            // Generate.
            tables = intables;
        }

        public void GetRows(List<PdfFileHandler.Cell> Incells)
        {
            // Also keeps the caller's list reference; Generate sizes its working arrays from this
            // list's Count.
            cells = Incells;
        }

        public void SetXmlPath(string path)
        {
            PathXml = path;
            // Replaces the translator for all instances; entries added earlier through FillDict
            // stay with the old object and are no longer reached from here.
            ft = new FastTranslate(PathXml);
        }

        public void SetCfgType(string cfgtype)
        {
            CfgType = cfgtype;
        }

        /// <summary>
        /// Adds one trailing backslash to the directory part: "C:\\App\\run.exe" gives "C:\\App\\",
        /// a result already ending in a backslash is kept, and "run.exe" gives an empty string,
        /// which stays empty.
        /// </summary>
        public string GetDirectoryNameX(string path)
        {
            string dirname = Path.GetDirectoryName(path);

            if (dirname.Length > 0)
            {
                if (dirname[dirname.Length - 1] != '\\')
                {
                    dirname = dirname + "\\";
                }
            }

            return dirname;
        }

        /// <summary>
        /// Needs SetXmlPath, GetTables and GetRows to have run. Only tables with TableInreport
        /// above zero get rows. OutStream ends at position 0 with the final bytes, and the same
        /// bytes are written to infilename unless it is empty.
        /// </summary>
        public void Generate(out MemoryStream OutStream, string infilename)
        {
            LicenseProvider.SetLicenseKey("YOUR_SPIRE_LICENSE_KEY");
            int i;
            // An array copy of cells, so the loop can index cells directly, including the
            // look-back of six cells for the ANALOG marker.
            PdfFileHandler.Cell[] last_check_cells = new PdfFileHandler.Cell[cells.Count];
            // Gets a value-and-table copy of each cell that is rendered as a text box.
            PdfFileHandler.Cell[] textbox_cells = new PdfFileHandler.Cell[cells.Count];
            i = 0;

            // The translations are not kept here; only what Translate itself does with these
            // subDict entries has any effect.
            foreach (var ds in ft.subDict)
            {
                ft.Translate(ds.Value, LangID);
            }

            foreach (PdfFileHandler.Cell singlecell in cells)
            {
                last_check_cells[i] = singlecell;
                i++;
            }

            filename = infilename;

            PdfDocument PDFDATA = new PdfDocument();
            // 50-point margins on every side of the pages created from here on.
            PDFDATA.PageSettings.Margins.All = 50;

            string logoName = GetDirectoryNameX(Application.ExecutablePath) + "Pic\\logo.jpg";

            // Receives the new document before any table is built, so any pages it adds come
            // before the tables; the file name goes in without its extension.
            FirstPages fp = new FirstPages(PDFDATA, dict, LangID, ft, CfgType, ReportType, Path.GetFileNameWithoutExtension(filename));

            // Row colour flags. They are set by a cell's LineColor while a row is collected and
            // cleared when the next row starts. At a row break they are tested in the order
            // nevergrey, darkgrey, green, yellow, Dright, changegrey, then the alternating
            // fillgrey.
            bool fillgrey = false;
            bool darkgrey = false;
            bool nevergrey = false;
            bool green = false;
            bool changegrey = false;
            bool yellow = false;
            bool Dright = false;

            // Number of cells placed in the open row; 0 means the next content cell starts a fresh
            // row.
            int tablecol = 0;
            // True while the open row has content not yet added to tab.
            bool inThisTable = false;

            // Set by the AfterText marker cells; under OEM02 it is reset to -1 after each table.
            int lastBoldColumn = -1;
            // Cleared by an AfterTextANALOG marker that does not follow an Analog cell, which
            // keeps the current table out of the document; set to true again after every table.
            bool ispmtconf = true;

            int textboxcount = 0;
            // Column of the previous cell in the list. A cell whose Column is not greater closes
            // the open row: columns 1, 2, 3, 1 close the row at the second 1.
            int columnspot = 0;
            // Keeps columnspot at 7 for one more cell after a divider row (LineColor 3 or 4).
            bool oneColumn = false;

            // Column taken from a cell's TextBox value. The next cell in that column, which may be
            // this same cell, becomes a text box; with TextBox 3 on a column-1 cell, the following
            // column-3 cell gets it.
            int? textboxcheck = null;

            foreach (var intable in tables)
            {
                // Built for every input table, including those with TableInreport of 0 or less,
                // which the block below skips, so tab.Insert is never called for them.
                tab = new Table(PDFDATA, intable.TableColumns, ft.Translate(intable.TableName, LangID), intable.TableInreport, ReportType, true);

                // Reset per table. It is toggled before each row is written, so the first plain
                // row of a table gets the light grey 240 fill, the second none, and so on.
                fillgrey = false;

                if (intable.TableInreport > 0)
                {
                    inThisTable = false;
                    tablecol = 0;
                    // One slot per column, new for each table; Column values are 1-based, so
                    // column c lives in slot c - 1.
                    Cell[] tableCells = new Cell[intable.TableColumns];

                    columnspot = 0;



                    // Walks every cell in the list, not only this table's; cells of other tables
                    // skip the body but still update columnspot at the bottom.
                    for (int j = 0; j < last_check_cells.Length; j++)
                    {
                        if (last_check_cells[j].Table == intable.TableName)
                        {
                            // A column that is not beyond the previous one means a new row, so the
                            // row collected so far is written out first.
                            if (columnspot >= last_check_cells[j].Column)
                            {
                                if (inThisTable)
                                {
                                    fillgrey = !fillgrey;

                                    for (i = 0; i < intable.TableColumns; i++)
                                    {
                                        // Reset to 1 on each write, so only a Dright row gets
                                        // wider or hidden cells.
                                        tableCells[i].ColumnSpan = 1;

                                        if (nevergrey)
                                        {
                                            tableCells[i].ChangeBGColor(150, 150, 150);
                                        }
                                        else if (darkgrey == true)
                                        {
                                            tableCells[i].ChangeBGColor(170, 170, 170);
                                        }
                                        else if (green == true)
                                        {
                                            tableCells[i].ChangeBGColor(190, 190, 190);
                                        }
                                        else if (yellow == true)
                                        {
                                            tableCells[i].ChangeBGColor(255, 255, 100);
                                        }
                                        else if (Dright == true)
                                        {
                                            // Slot 0 keeps span 1, slot 1 spans four columns, and
                                            // every later slot gets span 0, which the check below
                                            // leaves out of the table.
                                            tableCells[i].ChangeBGColor(190, 190, 190);
                                            if (i == 1)
                                                tableCells[i].ColumnSpan = 4;
                                            else if (i > 1)
                                                tableCells[i].ColumnSpan = 0;
                                        }
                                        else if (changegrey == true)
                                        {
                                            // Slot 0 keeps its own background; only the other
                                            // columns get 200 grey.
                                            if (i != 0)
                                            {
                                                tableCells[i].ChangeBGColor(200, 200, 200);
                                            }
                                        }
                                        else if (fillgrey == true)
                                        {
                                            tableCells[i].ChangeBGColor(240, 240, 240);
                                        }

                                        tableCells[i].SetBorder(0);

                                        // Span-0 cells are left out; a span above 1 is applied
                                        // with ColSpan before the cell is added at column index i.
                                        if (tableCells[i].ColumnSpan > 0)
                                        {
                                            if (tableCells[i].ColumnSpan > 1)
                                            {
                                                int x = tableCells[i].ColumnSpan;
                                                tableCells[i].ColSpan(x);
                                            }
                                            tableCells[i].AddToTable(tab, i);
                                        }

                                    }
                                    tablecol = 0;
                                    inThisTable = false;
                                }

                            }


                            // Values beginning with AfterText are markers: they only set
                            // lastBoldColumn or ispmtconf and put no content in the row.
                            switch (last_check_cells[j].Value)
                            {
                                case "AfterTextAXIS":
                                    if (TwoAxes)
                                    {
                                        lastBoldColumn = 2;
                                        break;
                                    }
                                    lastBoldColumn = 0;
                                    break;
                                case "AfterTextSLS":
                                    lastBoldColumn = 4;
                                    break;
                                case "AfterTextSLP":
                                    lastBoldColumn = 1;
                                    break;
                                case "AfterTextSSX":
                                    lastBoldColumn = 3;
                                    break;
                                case "AfterTextSLI":
                                    lastBoldColumn = 7;
                                    break;
                                case "AfterTextANALOG":

                                    // Looks at the cell six places earlier, so this marker needs
                                    // at least six cells before it in the list.
                                    if (last_check_cells[j - 6].Table == "Analog")
                                    {
                                        lastBoldColumn = 9;
                                        break;
                                    }
                                    else
                                    {
                                        // Only affects whether this table is inserted; the marker
                                        // itself adds nothing to the row.
                                        ispmtconf = false;
                                        break;
                                    }

                                default:
                                    inThisTable = true;
                                    // First content cell of a row: every slot gets a blank Cell
                                    // and all colour flags are cleared. fillgrey is not cleared,
                                    // so the alternation carries on across rows.
                                    if (tablecol == 0)
                                    {
                                        for (int p = 0; p < intable.TableColumns; p++)
                                        {
                                            tableCells[p] = new Cell();
                                        }
                                        nevergrey = false;
                                        darkgrey = false;
                                        green = false;
                                        changegrey = false;
                                        Dright = false;
                                        yellow = false;
                                    }

                                    // LineColor 2 gives 150 grey, which wins over all other flags.
                                    // Each coloured LineColor sets fillgrey to false, so the
                                    // toggle at the next write makes it true and the next plain
                                    // row comes out with no fill.
                                    if (last_check_cells[j].LineColor == 2)
                                    {
                                        nevergrey = true;
                                        fillgrey = false;
                                    }
                                    if (last_check_cells[j].LineColor == 3) //Divider Maxima
                                    {

                                        green = true;
                                        fillgrey = false;
                                        // With oneColumn set, columnspot stays 7 through the
                                        // bottom of this pass, so the next cell with Column 7 or
                                        // less starts a new row and this divider row holds one
                                        // cell.
                                        columnspot = 7;
                                        oneColumn = true;
                                    }
                                    if (last_check_cells[j].LineColor == 4) //Divider Current rms
                                    {
                                        changegrey = true;
                                        fillgrey = false;
                                        columnspot = 7;
                                        oneColumn = true;

                                    }

                                    if (last_check_cells[j].LineColor == 1)
                                    {
                                        darkgrey = true;
                                        fillgrey = false;
                                    }

                                    // LineColor 5 gives 190 grey and, at a row break, the spans
                                    // set in the Dright branch above.
                                    if (last_check_cells[j].LineColor == 5)
                                    {
                                        Dright = true;
                                        fillgrey = false;
                                    }

                                    // LineColor 7 gives the yellow fill (255, 255, 100).
                                    if (last_check_cells[j].LineColor == 7)
                                    {
                                        yellow = true;
                                        fillgrey = false;
                                    }

                                    // The check box always goes into the last slot, whatever this
                                    // cell's Column is, and it counts as a placed cell.
                                    if (last_check_cells[j].CheckBox)
                                    {
                                        tableCells[intable.TableColumns - 1].InsertCheckBox(ReportType);
                                        tablecol++;
                                    }

                                    if (last_check_cells[j].TextBox != null)
                                    {
                                        textboxcheck = last_check_cells[j].TextBox;
                                    }

                                    // A null textboxcheck never matches, so without a pending
                                    // TextBox every cell takes the plain branch below.
                                    if (textboxcheck == last_check_cells[j].Column)
                                    {
                                        // textboxcount rises twice per text box: the first is
                                        // stored at index 0 and named "textboxcell1" plus
                                        // ReportType, and the second is stored at index 2 and
                                        // named "textboxcell3".
                                        textbox_cells[textboxcount++] = new PdfFileHandler.Cell((last_check_cells[j].Value), last_check_cells[j].Table);
                                        tableCells[last_check_cells[j].Column - 1].InsertTextBox(false, last_check_cells[j].Value, "textboxcell" + textboxcount++ + ReportType);
                                        tablecol++;
                                        // Cleared so one TextBox value turns only one cell into a
                                        // text box.
                                        textboxcheck = null;
                                    }
                                    else
                                    {
                                        // A new Cell replaces whatever the slot held for this row.
                                        tableCells[last_check_cells[j].Column - 1] = new Cell(last_check_cells[j].Value);
                                        tablecol++;
                                    }

                                    // Any non-null Bold, Italic or Underline value applies the
                                    // style; its content is not looked at.
                                    if (last_check_cells[j].Bold != null)
                                    {
                                        tableCells[last_check_cells[j].Column - 1].SetBold();
                                    }
                                    tableCells[last_check_cells[j].Column - 1].ChangeHorizontalAlignment(last_check_cells[j].HorizontalAlign);

                                    if (last_check_cells[j].Italic != null)
                                    {
                                        tableCells[last_check_cells[j].Column - 1].SetItalic();
                                    }
                                    if (last_check_cells[j].Underline != null)
                                    {
                                        tableCells[last_check_cells[j].Column - 1].SetUnderline();
                                    }
                                    break;
                            }

                        }

                        // The last cell of the whole list flushes the row still open in this table.
                        if (j == cells.Count - 1)
                        {
                            // At the end of the list the open row is written with some differences
                            // from a row break: no border or column span is set, null slots are
                            // skipped, and Dright is tested before yellow.
                            if (inThisTable)
                            {
                                fillgrey = !fillgrey;

                                for (int p = 0; p < intable.TableColumns; p++)
                                {
                                    if (tableCells[p] == null) continue;
                                    if (nevergrey)
                                    {
                                        tableCells[p].ChangeBGColor(150, 150, 150);
                                    }
                                    else if (darkgrey == true)
                                    {
                                        tableCells[p].ChangeBGColor(170, 170, 170);
                                    }
                                    else if (green == true)
                                    {
                                        tableCells[p].ChangeBGColor(190, 190, 190);
                                    }
                                    else if (Dright == true)
                                    {
                                        tableCells[p].ChangeBGColor(190, 190, 190);
                                    }
                                    else if (yellow == true)
                                    {
                                        tableCells[p].ChangeBGColor(255, 255, 100);
                                    }
                                    else if (changegrey == true)
                                    {
                                        if (p != 0)
                                        {
                                            tableCells[p].ChangeBGColor(200, 200, 200);
                                        }
                                    }
                                    else if (fillgrey == true)
                                    {
                                        if (tableCells[p] != null)
                                        {
                                            tableCells[p].ChangeBGColor(240, 240, 240);
                                        }
                                    }
                                    if (tableCells[p] != null)
                                    {
                                        tableCells[p].AddToTable(tab, p);
                                    }

                                }
                                tablecol = 0;
                                inThisTable = false;
                            }
                        }

                        // After a divider, columnspot stays at 7 for the next cell. Otherwise it
                        // takes this cell's Column, also for cells of other tables, so the first
                        // cell of a table is compared with the last column seen before it.
                        if (columnspot == 7 && oneColumn != false)
                        {
                            oneColumn = false;
                        }
                        else
                        {
                            columnspot = last_check_cells[j].Column;
                        }

                    }

                    if (ispmtconf)  //Result tables should be inserted after the "Results" text
                    {
                        tab.Insert(PDFDATA);
                    }
                    // Restored here, so an ANALOG marker only keeps its own table out of the
                    // document.
                    ispmtconf = true;

                    if (CfgType == "OEM02") //actual fix to resolve duplicated title in result tables (OEM02 trips)
                    {
                        // Every listed case sets -1, so under OEM02 any of 0, 1, 2, 3, 4, 7 or 9
                        // is cleared and other values are kept.
                        switch (lastBoldColumn)
                        {
                            case 0:
                                lastBoldColumn = -1;
                                break;
                            case 1:
                                lastBoldColumn = -1;
                                break;
                            case 2:
                                lastBoldColumn = -1;
                                break;
                            case 3:
                                lastBoldColumn = -1;
                                break;
                            case 4:
                                lastBoldColumn = -1;
                                break;
                            case 7:
                                lastBoldColumn = -1;
                                break;
                            case 9:
                                lastBoldColumn = -1;
                                break;
                        }
                    }
                }
            }

            // Page count of the built document, taken before the reloads; the footer loop below
            // numbers exactly this many pages.
            int Count = PDFDATA.Pages.Count;



            PdfTrueTypeFont font = new PdfTrueTypeFont(new Font("HELVETICA", 10f, FontStyle.Regular), true);

            OutStream = new MemoryStream();
            // The built document is saved and read back as UpdatedPDF; all later steps work on
            // that copy and leave PDFDATA alone.
            PDFDATA.SaveToStream(OutStream);
            PdfDocument UpdatedPDF = new PdfDocument();
            OutStream.Position = 0;
            UpdatedPDF.LoadFromStream(OutStream);

            // Lets UpdatedPDF take the form fields added below.
            UpdatedPDF.AllowCreateForm = true;

            // Every ';' in the page text gets a check box, including one that is ordinary text.
            string textToFind = ";";


            int pageNumber = 0;
            int CheckNumber = 0;

            foreach (PdfPageBase page in UpdatedPDF.Pages)
            {
                pageNumber++;

                // Each find yields one 15 by 15 check box whose top-left corner is at the find's
                // position.
                PdfTextFind[] results = page.FindText(textToFind).Finds;
                PointF point;
                for (i = 0; i < results.Length; i++)
                {
                    PdfTextFind find = results[i];
                    // Counts across all pages, not per page, so the name is ';' followed by the
                    // page number and the running count: the fifth box overall, on page 2, is
                    // named ";25".
                    CheckNumber++;

                    point = find.Position;
                    PdfCheckBoxField checkBoxField = new PdfCheckBoxField(page, textToFind + pageNumber.ToString() + CheckNumber.ToString());
                    float x = 15;
                    float y = 15;
                    checkBoxField.Bounds = new RectangleF(point.X, point.Y, x, y);
                    checkBoxField.BorderWidth = 0.25f;
                    checkBoxField.Style = PdfCheckBoxStyle.Check;
                    UpdatedPDF.Form.Fields.Add(checkBoxField);
                }
            }

            // The second save goes into a fresh stream, which is read back from its start.
            OutStream = new MemoryStream();
            UpdatedPDF.SaveToStream(OutStream);
            OutStream.Position = 0;
            // The copy that now holds the check box fields is loaded back before the footers are
            // drawn on it.
            UpdatedPDF.LoadFromStream(OutStream);

            float pageWidth = 0;
            float pageHeight = 0;
            PdfDocument pdf = new PdfDocument();
            PdfStringFormat sF;
            PdfBrush blackBrush = PdfBrushes.Black;

            for (int index = 1; index <= Count; index++)
            {
                if (index < 4) //Fix for mixed page orientation
                {
                    // Pages 1 to 3 are taken as A4 portrait (595 by 842 points) and all later
                    // pages as landscape, without reading their real size. For example, the footer
                    // of page 4 sits at y 565.
                    pageWidth = 595;
                    pageHeight = 842;
                }
                else
                {
                    pageWidth = 842;
                    pageHeight = 595;
                }

                String time;


                sF = new PdfStringFormat(PdfTextAlignment.Left);

                // DateTime.Now is read again for each page. LangID 1 gives the abbreviated English
                // month, then day and year, with 12-hour time. Other values use the current
                // culture, which also replaces the '/' with its own date separator.
                if (LangID == 1)
                {
                    time = DateTime.Now.ToString("MMM dd, yyyy    hh:mm tt", new CultureInfo("en-US"));
                }
                else
                {
                    time = DateTime.Now.ToString("dd/MM/yyyy    HH:mm");
                }

                // Draws the translated ID_PAGES word, the page index, the translated ID_VON word
                // and the total count. The line starts at x 50, 30 points above the bottom edge,
                // and the time starts 150 points from the right edge.
                UpdatedPDF.Pages[index - 1].Canvas.DrawString(string.Format(ft.Translate("ID_PAGES", LangID) + " {0} " + ft.Translate("ID_VON", LangID) + " {1}", index, Count), font, blackBrush, 50, pageHeight - 30, sF);
                UpdatedPDF.Pages[index - 1].Canvas.DrawString(time, font, blackBrush, pageWidth - 150, pageHeight - 30, sF);
            }
            OutStream = new MemoryStream();
            // Saves a third stream with the footers; this stream is the one handed back through
            // OutStream.
            UpdatedPDF.SaveToStream(OutStream);
            OutStream.Position = 0;
            if (infilename.Length != 0)
            {
                // FileMode.Create replaces an existing file of that name.
                FileStream fs = new FileStream(infilename, FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                // The whole stream is copied into one array, so its length must fit in an int.
                byte[] bytes = new byte[OutStream.Length];
                OutStream.Read(bytes, 0, (int)OutStream.Length);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
                // Rewound again after the copy so the caller reads the stream from its start.
                OutStream.Position = 0;
            }
        }

        /// <summary>
        /// Returns false with a null stream when any input does not load. The result is the first
        /// three pages of MIRENO, then a divider and the remaining pages for each of MIRENO, Export and
        /// Validation. The first three pages of Export and Validation are left out.
        /// </summary>
        public bool CompleteReport(byte[] Validation, byte[] Export, byte[] MIRENO, out MemoryStream OutStream, Variant lang, int VendorID)
        {
            float pageWidth;
            float pageHeight;

            PdfDocument Validation_Doc = new PdfDocument();
            PdfDocument Export_Doc = new PdfDocument();
            PdfDocument MIRENO_Doc = new PdfDocument();
            try
            {
            
                Validation_Doc.LoadFromBytes(Validation);
                Export_Doc.LoadFromBytes(Export);
                MIRENO_Doc.LoadFromBytes(MIRENO);
            }
            catch
            {
                OutStream = null;
                return false;
            }


            OutStream = new MemoryStream();
            MemoryStream ValidationStr = new MemoryStream();
            MemoryStream ExportStr = new MemoryStream();

            PdfDocument CompleteReport = new PdfDocument();

            // Requires MIRENO to have at least three pages.
            for (int i = 0; i < 3; i++)
            {
                CompleteReport.InsertPage(MIRENO_Doc, i);
            }

            const float pads = 50;

            // White box starting at x 50, y 70, as wide as the page's client area less 100, and 80
            // high. It is painted over the first copied page, and the title is drawn inside it at
            // y 120, centred on x 297.5, which is half the A4 width.
            RectangleF r0 = new RectangleF(pads, pads + 20, CompleteReport.Pages[0].Canvas.ClientSize.Width - pads * 2, 80);
            CompleteReport.Pages[0].Canvas.DrawRectangle(new PdfSolidBrush(Color.White), r0);

            CompleteReport.Pages[0].Canvas.DrawString("Complete Report", new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true), PdfBrushes.Black, 297.5f, 120, new PdfStringFormat(PdfTextAlignment.Center));

            // Appended after the first three copied pages, so it becomes page index 3: the divider
            // labelled "MIRENO Report" and "3/3".
            CompleteReport.Pages.Add(PdfPageSize.A4);
            CompleteReport.Pages[3].Canvas.DrawString("MIRENO Report", new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true), PdfBrushes.Black, 247, 250, new PdfStringFormat(PdfTextAlignment.Center));
            CompleteReport.Pages[3].Canvas.DrawString("3/3", new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true), PdfBrushes.Black, 247, 430, new PdfStringFormat(PdfTextAlignment.Center));
            // Copies the MIRENO pages from index 3 onward; the first three were copied above.
            for (int i = 3; i < MIRENO_Doc.Pages.Count; i++)
            {
                CompleteReport.InsertPage(MIRENO_Doc, i);
            }

            // Each later divider is appended at the end, so it sits at index Count - 1: Export is
            // labelled "2/3" and Validation "1/3". Only source pages from index 3 onward follow
            // each divider.
            CompleteReport.Pages.Add(PdfPageSize.A4);
            CompleteReport.Pages[CompleteReport.Pages.Count - 1].Canvas.DrawString("Export Report", new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true), PdfBrushes.Black, 247, 250, new PdfStringFormat(PdfTextAlignment.Center));
            CompleteReport.Pages[CompleteReport.Pages.Count - 1].Canvas.DrawString("2/3", new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true), PdfBrushes.Black, 247, 430, new PdfStringFormat(PdfTextAlignment.Center));
            for (int i = 3; i < Export_Doc.Pages.Count; i++)
            {
                CompleteReport.InsertPage(Export_Doc, i);
            }

            CompleteReport.Pages.Add(PdfPageSize.A4);
            CompleteReport.Pages[CompleteReport.Pages.Count - 1].Canvas.DrawString("Validation Report", new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true), PdfBrushes.Black, 247, 250, new PdfStringFormat(PdfTextAlignment.Center));
            CompleteReport.Pages[CompleteReport.Pages.Count - 1].Canvas.DrawString("1/3", new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true), PdfBrushes.Black, 247, 430, new PdfStringFormat(PdfTextAlignment.Center));
            for (int i = 3; i < Validation_Doc.Pages.Count; i++)
            {
                CompleteReport.InsertPage(Validation_Doc, i);
            }


            CompleteReport.PageSettings.Margins.All = 50;

            // Saved and read back before the footers, as in Generate.
            CompleteReport.SaveToStream(OutStream);
            OutStream.Position = 0;
            CompleteReport.LoadFromStream(OutStream);

            PdfTrueTypeFont font = new PdfTrueTypeFont(new Font("HELVETICA", 10f, FontStyle.Regular), true);
            PdfStringFormat sF = new PdfStringFormat(PdfTextAlignment.Left);
            PdfBrush blackBrush = PdfBrushes.Black;

            // Unlike in Generate, this is the real page count of the merged result, so the
            // numbering covers every copied and divider page.
            int Count = CompleteReport.Pages.Count;
            for (int index = 1; index <= Count; index++)
            {
                // Orientation comes from each page's actual height: 595 means landscape (842 by
                // 595), and any other height is treated as A4 portrait.
                if (CompleteReport.Pages[index - 1].Size.Height == 595) //Fix for mixed page orientation
                {
                    pageWidth = 842;
                    pageHeight = 595;
                }
                else
                {
                    pageWidth = 595;
                    pageHeight = 842;
                }

                // Paints the bottom 50 points white across the client width. This covers the strip
                // where footers like Generate's sit, 30 points above the edge, before the new
                // numbering is drawn.
                r0 = new RectangleF(0, pageHeight - 50, CompleteReport.Pages[index - 1].Canvas.ClientSize.Width, 50);
                CompleteReport.Pages[index - 1].Canvas.DrawRectangle(new PdfSolidBrush(Color.White), r0);

                String time;
                // Uses the instance's LangID for the date form, not the lang argument.
                if (LangID == 1)
                {
                    time = DateTime.Now.ToString("MMM dd, yyyy    hh:mm tt", new CultureInfo("en-US"));
                }
                else
                {
                    time = DateTime.Now.ToString("dd/MM/yyyy    HH:mm");
                }

                CompleteReport.Pages[index - 1].Canvas.DrawString(string.Format(ft.Translate("ID_PAGES", LangID) + " {0} " + ft.Translate("ID_VON", LangID) + " {1}", index, Count), font, blackBrush, 50, pageHeight - 30, sF);
                CompleteReport.Pages[index - 1].Canvas.DrawString(time, font, blackBrush, pageWidth - 150, pageHeight - 30, sF);
            }


            // The result goes into a fresh stream rewound to 0, replacing the one used for the
            // reload above.
            OutStream = new MemoryStream();
            CompleteReport.SaveToStream(OutStream);
            OutStream.Position = 0;

            return true;
        }
    }
}
