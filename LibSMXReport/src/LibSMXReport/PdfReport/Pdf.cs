/*
 * Builds a PDF report with iTextSharp and merges finished reports into one combined file. Before
 * calling Generate, callers set the translator (SetXmlPath), the cell and table lists (GetRows,
 * GetTables), dict, LangID, ReportType and TwoAxes. Generate passes the portrait document to
 * FirstPages, then lays out one landscape table per reported table and adds a closing page. It
 * then reopens the bytes with a PdfStamper to print page numbers and fill form fields.
 * CompleteReport copies selected pages of three finished report PDFs into one document and stamps
 * a title, page numbers and section headings; the translator and CfgType are static and shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using LibSMXReport.Handler;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.PdfReport
{
    class Pdf
    {
        /// <summary>
        /// Language code passed to every translation and to the page header, where 1 selects the US
        /// date format.
        /// </summary>
        public int LangID = 0;

        public string filename = null;

        /// <summary>
        /// Data handed to FirstPages; Generate also reads FIRMWARE_UPLOAD_CNT from it to fill a
        /// form field.
        /// </summary>
        public Dictionary<string, string> dict = new Dictionary<string, string>();

        /// <summary>
        /// Flat list of the cells of all tables in order; Generate groups consecutive cells into
        /// rows by their column numbers.
        /// </summary>
        public List<LibSMXReport.Handler.PdfFileHandler.Cell> cells;

        protected List<LibSMXReport.Handler.PdfFileHandler.Table> tables;

        protected string PathXml = null;

        public Table tab;

        /// <summary>
        /// Static and created only by SetXmlPath; Generate, TranslateLang, FillDict and the
        /// headings in CompleteReport all use it, so SetXmlPath must run first.
        /// </summary>
        public static FastTranslate ft;

        /// <summary>
        /// Static, so setting it through one instance changes it for all; Generate adds the
        /// after-table sections only when it equals "OEM02".
        /// </summary>
        protected static string CfgType = null;

        /// <summary>
        /// Sizes are in points (1/72 inch): A4 portrait and its landscape form.
        /// </summary>
        public Rectangle A4 = new Rectangle(595f, 842f);

        public Rectangle A4_landscape = new Rectangle(842f, 595f);

        /// <summary>
        /// Chooses between the two AXIS sections when the AfterTextAXIS marker is met.
        /// </summary>
        public bool TwoAxes;

        public string ReportType;

        // Constructor
	

        public Pdf( string path, string cfgtype)
        {
            // The constructor does not create the translator; SetXmlPath must still be called
            // before any translation.
            PathXml = path;
	    CfgType = cfgtype;
        }

        public string TranslateLang(string ID)
        {
            return ft.Translate(ID, LangID);
        }

        public void FillDict(string DEU, string ENG, string ID)
        {
            ft.FillDict(DEU, ENG, ID);
        }

        public void GetTables(List<LibSMXReport.Handler.PdfFileHandler.Table> intables)
        {
            tables = intables;
        }

        public void GetRows(List<LibSMXReport.Handler.PdfFileHandler.Cell> Incells)
        {
            this.cells = Incells;
        }

        public void SetXmlPath(string path)
        {
            PathXml = path;
            // Replaces the shared translator for every instance.
            ft = new FastTranslate(PathXml);
        }

	public void SetCfgType(string cfgtype)
        {
            CfgType = cfgtype;
        }

        /// <summary>
        /// Returns the directory of path with a trailing backslash, e.g. C:\App\x.exe gives
        /// C:\App\; an empty directory name is returned unchanged.
        /// </summary>
        public string GetDirectoryNameX(string path)
        {
            string Dir = Path.GetDirectoryName(path);

            if (Dir.Length > 0)
            {
                if (Dir[Dir.Length - 1] != '\\')
                {
                    Dir = Dir + "\\";
                }
            }

            return Dir;
        }

        /// <summary>
        /// Works in two passes: iTextSharp lays out the document into a memory stream, then a
        /// PdfStamper reopens those bytes to add page numbers and form values. OutStream is
        /// returned rewound to 0, and when infilename is not empty the same bytes are also saved to
        /// that file.
        /// </summary>
        public void Generate(out System.IO.MemoryStream OutStream, string infilename)
        {
            int index = 0;
            // Both arrays are sized to the whole cell count; textboxcells is filled only at the
            // indices used for text fields, and every other slot stays null.
            LibSMXReport.Handler.PdfFileHandler.Cell[] Tablecells = new LibSMXReport.Handler.PdfFileHandler.Cell[cells.Count];                  
            LibSMXReport.Handler.PdfFileHandler.Cell[] textboxcells = new LibSMXReport.Handler.PdfFileHandler.Cell[cells.Count];

	    foreach(KeyValuePair <string, string> item in ft.subDict) 
            {
                ft.Translate(item.Value, LangID);
            }

            foreach (LibSMXReport.Handler.PdfFileHandler.Cell cell in cells)
            {
                Tablecells[index] = cell;
                index++;
            }

            filename = infilename;
            Document doc = new Document();
            doc.SetPageSize(A4);
            doc.SetMargins(50, 50, 50, 50);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            PdfWriter write = PdfWriter.GetInstance(doc, ms);
            doc.Open();
            // The logo is looked up in a Pic folder next to the running executable.
            var Path = GetDirectoryNameX(Application.ExecutablePath) + @"Pic\logo.jpg";
            // The page event is set after Open, so the header and footer go on every page ended
            // from here on.
            write.PageEvent = new HeaderFooter(Path, LangID);
 
            // FirstPages receives the document while it is still portrait A4, together with the
            // output file name without its extension.
            FirstPages fp = new FirstPages(doc, write, dict, LangID, ft, CfgType, ReportType, System.IO.Path.GetFileNameWithoutExtension(filename));
            // SetPageSize affects only pages started afterwards, so NewPage is needed for the
            // tables to begin on a landscape page.
            doc.SetPageSize(A4_landscape);
            doc.NewPage();
            // Row state carried from cell to cell: the colour flags describe the row being
            // assembled, grey alternates for striping and is not reset per row, findcol counts
            // filled columns (0 means a new row must be allocated), and visible marks that the
            // pending row has content.
            bool grey = false;
            bool red = false;
            bool green = false;
            bool blue = false;
            bool orange = false;
            bool purple = false;
            bool average = false;
            int findcol = 0;
            bool visible = false;

            // finditem holds a column that should become a text field; skipspan keeps findcol2 at
            // 7 for one step after a LineColor 3 or 4 cell.
            bool skipspan = false;
            Nullable<int> finditem = null;
	    // Selects the section drawn after the current table; -1 means none.
	    int y = -1;
            bool addtable = true;
            // Running number for text fields; it keeps counting across all tables, so field names
            // are unique in the document.
            int z = 0;

            foreach (LibSMXReport.Handler.PdfFileHandler.Table table in tables)
            {
                // A Table is created for every table, but only those with TableInreport above 0
                // are filled and added.
                tab = new Table(write, doc, table.TableColumns, ft.Translate(table.TableName, LangID), table.TableInreport, ReportType, true);

                // Reset per table so each table's striping starts the same way.
                grey = false;

                if (table.TableInreport > 0)
                {
                    visible = false;
                    findcol = 0;
                    // Column slots for the row being built; Column values are 1-based, so column n
                    // lands in cell[n - 1].
                    Cell[] cell = new Cell[table.TableColumns];
                    // Holds the previous cell's column; a cell whose column is not greater than it
                    // starts a new row.
                    int findcol2 = 0;
                    for (int i = 0; i < Tablecells.Length; i++)
                    {
                        if (Tablecells[i].Table == table.TableName)
                        {
                            // E.g. columns 1, 2, 3 and then 1 again: at the second 1, findcol2 is
                            // 3, so the finished row is flushed before the new cell is handled.
                            if (findcol2 >= Tablecells[i].Column)
                            {
                                if (visible == true)
                                {
                                    // grey flips on every flushed row, but it only shows on rows
                                    // without a colour flag, which gives alternating light
                                    // stripes.
                                    grey = !grey;
                                    for (int j = 0; j < table.TableColumns; j++)
                                    {
                                        cell[j].ColumnSpan = 1;
                                        if(red == true)
                                        {
                                            cell[j].ChangeBGColor(150,150,150);
                                        }

                                        else if(green == true)
                                        {
                                            cell[j].ChangeBGColor(170,170,170);
                                        }
                                        else if(blue == true)
                                        {
                                            cell[j].ChangeBGColor (190,190,190);
                                        }
                                        else if(orange == true)
                                        {
                                            cell[j].ChangeBGColor(255,255,100);
                                        }
                                        else if(purple == true)
                                        {
                                            cell[j].ChangeBGColor(190,190,190);
                                            // Purple rows merge columns: index 1 spans 4 columns,
                                            // and every later index gets span 0 so its slot is not
                                            // added.
                                            if(j == 1)
                                            {
                                                cell[j].ColumnSpan = 4;
                                            }
                                            else if(j > 1)
                                            {
                                                cell[j].ColumnSpan = 0;
                                            }
                                        }
                                        else if (average == true)
                                        {
                                            // Average rows leave the first column's background
                                            // unchanged.
                                            if(j != 0)
                                            {
                                                cell[j].ChangeBGColor(200,200,200);
                                            }
                                        }
                                        else
                                        {
                                            if (grey == true)
                                            {
                                                cell[j].ChangeBGColor(240, 240, 240);
                                            }
                                        }
                                        cell[j].SetBorder(0);
                                        // Slots with span 0 are skipped, and ColSpan is called
                                        // only for spans above 1.
                                        if(cell[j].ColumnSpan > 0)
                                        {
                                            if(cell[j].ColumnSpan > 1)
                                            {
                                                cell[j].ColSpan(cell[j].ColumnSpan);
                                            }
                                            cell[j].AddToTable(tab);
                                        }
                                    }
                                    findcol = 0;
                                    visible = false;
                                }                    
                            }
                            // Values starting with AfterText are markers rather than content: they
                            // set y (or addtable) and add nothing to the row.
                            switch (Tablecells[i].Value)
                            {
                                case "AfterTextAXIS":
                                    if (TwoAxes)
                                    {
                                        y = 2;
                                    }
                                    else
                                    {
                                        y = 0;
                                    }
                                    break;
                                case "AfterTextSLS":
                                    y = 4;
                                    break;
                                case "AfterTextSLP":
                                    y = 1;
                                    break;
                                case "AfterTextSSX":
                                    y = 3;
                                    break;
                                case "AfterTextSLI":
                                    y = 7;
                                    break;
                                case "AfterTextANALOG":
                                  // Looks six cells back; y becomes 9 only if that cell belongs to
                                  // the Analog table, otherwise addtable keeps this table out of
                                  // the document.
                                  if (Tablecells[i - 6].Table == "Analog")
                                  {
                                      y = 9;
                                  }
                                  else
                                  {
                                      addtable = false;
                                  }
                                  break;
                                default:
                                    visible = true;
                                    
                                    // First content cell of a row: every slot gets a fresh empty
                                    // Cell so unfilled columns still print, and the colour flags
                                    // are cleared, while grey is kept so stripes keep alternating.
                                    if (findcol == 0)
                                    {
                                        for (int j = 0; j < table.TableColumns; j++)
                                        {
                                            cell[j] = new Cell();
                                        }
                                        red = false;
                                        green = false;
                                        blue = false;
                                        orange = false;
                                        purple = false;
                                        average = false;
                                    }

                                    // LineColor codes: 1 green, 2 red, 3 blue, 4 average, 5
                                    // purple, 7 orange; each listed code clears grey, and any
                                    // other value leaves the row striped.
                                    if (Tablecells[i].LineColor == 2)
                                    {
                                        red = true;
                                        grey = false;
                                    }
                                    else if (Tablecells[i].LineColor == 3)
                                    {
                                        blue = true;
                                        grey = false;
                                        // findcol2 = 7 with skipspan makes the end of this
                                        // iteration keep 7 instead of this cell's column, so the
                                        // next cell in column 7 or lower closes this row.
                                        findcol2 = 7;
                                        skipspan = true;

                                    }
                                    else if (Tablecells[i].LineColor == 4)
                                    {
                                        average = true;
                                        grey = false;
                                        findcol2 = 7;
                                        skipspan = true;

                                    }
                                    else if (Tablecells[i].LineColor == 1)
                                    {
                                        green = true;
                                        grey = false;
                                    }
                                    else if (Tablecells[i].LineColor == 5)
                                    {
                                        purple = true;
                                        grey = false;
                                    }
                                    else if (Tablecells[i].LineColor == 7)
                                    {
                                        orange = true;
                                        grey = false;
                                    }

                                    if (Tablecells[i].CheckBox == true)
                                    {
                                        // A checkbox always goes into the last column, on top of
                                        // this cell's own column.
                                        cell[table.TableColumns - 1].InsertCheckBox(write, ReportType);
                                        findcol = findcol + 1;
                                    }

                                    if(Tablecells[i].TextBox != null)
                                    {
                                        // TextBox names a column; the next cell in that column,
                                        // possibly this one, becomes a form field instead of plain
                                        // text.
                                        finditem = Tablecells[i].TextBox;
                                    }

                                    if (finditem == Tablecells[i].Column)
                                    {
                                        textboxcells[z] = new LibSMXReport.Handler.PdfFileHandler.Cell(Tablecells[i].Value, Tablecells[i].Table);
                                        // z++ runs after textboxcells[z] is set, so index and name
                                        // agree: with z = 0 the value goes to textboxcells[0], the
                                        // field is named textboxcell0 plus ReportType, and z
                                        // becomes 1.
                                        cell[Tablecells[i].Column - 1].InsertTextBox(write, false, Tablecells[i].Value, "textboxcell" + z++ + ReportType);
                                        findcol = findcol + 1;
                                        // Cleared so each TextBox marker turns exactly one cell
                                        // into a field.
                                        finditem = null;
                                    }
                                    else
                                    {
                                        cell[Tablecells[i].Column - 1] = new Cell(Tablecells[i].Value);
                                        findcol = findcol + 1;
                                    }

                                    // Bold, Italic and Underline are only tested for non-null, not
                                    // for their values.
                                    if (Tablecells[i].Bold != null)
                                    {
                                        cell[Tablecells[i].Column - 1].SetBold();
                                    }
                                    cell[Tablecells[i].Column - 1].ChangeHorizontalAlignment(Tablecells[i].HorizontalAlign);
                                    if (Tablecells[i].Italic != null)
                                    {
                                        cell[Tablecells[i].Column - 1].SetItalic();
                                    }
                                    if (Tablecells[i].Underline != null)
                                    {
                                        cell[Tablecells[i].Column - 1].SetUnderline();
                                    }
                                    break;
                            }
                        }

                        // After the last cell of the whole list no following cell can trigger a
                        // flush, so the pending row is flushed here, skipping null slots.
                        if (i == cells.Count - 1)
                        {
                            if (visible != false)
                            {
                                grey = !grey;
                                for (int j = 0; j < table.TableColumns; j++)
                                {
                                    if (red == true)
                                    {
                                        cell[j].ChangeBGColor(150, 150, 150);
                                    }
                                    else if (green == true)
                                    {
                                        cell[j].ChangeBGColor(170, 170, 170);
                                    }
                                    else if (blue == true)
                                    {
                                        cell[j].ChangeBGColor(190, 190, 190);
                                    }
                                    else if (purple == true)
                                    {
                                        cell[j].ChangeBGColor(190, 190, 190);
                                    }
                                    else if (orange == true)
                                    {
                                        cell[j].ChangeBGColor(255, 255, 100);
                                    }
                                    else if (average == true)
                                    {
                                        if(j != 0)
                                        {
                                            cell[j].ChangeBGColor(200,200,200);
                                        }
                                    }
                                    else if (grey == true && cell[j] != null)
                                    {
                                        cell[j].ChangeBGColor(240, 240, 240);
                                    }
                                    if (cell[j] != null)
                                    {
                                        cell[j].AddToTable(tab);
                                    }
                                }
                                findcol = 0;
                                visible = false;
                            }
                        }  
                        // This runs for every cell in the list, including other tables' cells, so
                        // a table's first cell is compared with the column of the cell just before
                        // it in the list.
                        if(findcol2 == 7 && skipspan == true)
                        {
                            skipspan = false;
                        }
                        else
                        {
                            findcol2 = Tablecells[i].Column;
                        }
                    }
                    if (addtable)
                    {
                        tab.AddToDocument(doc);
                    }
                    // Reset so a suppressed Analog table does not hide the next table.
                    addtable = true;
                    // Only OEM02 draws the after-table sections; y returns to -1 after drawing, so
                    // each marker triggers once.
                    if (CfgType == "OEM02")
                    {
                        switch (y)
                        {                        
                            case 0:
                                fp.AfterTextAXIS(write, doc);
                                y = -1;
                                break;

                            case 1:
                                fp.AfterTextSLP(write, doc);
                                y = -1;
                                break;
                            case 2:
                                fp.AfterTextAXIS2(write, doc);
                                y = -1;
                                break;
			    case 3:
                                fp.AfterTextSSX(write, doc);
                                y = -1;
                                break;
			    case 4:
                                fp.AfterTextSLS(write, doc);
                                y = -1;
                                break;
                            case 7:
                                fp.AfterTextSLI(write, doc);
                                y = -1;
                                break;
                            case 9:
                                fp.AfterTextANALOG(write, doc);
                                y = -1;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // Closing page; it is later left out of the page numbering.
            doc.NewPage();
            iTextSharp.text.Paragraph existing = new iTextSharp.text.Paragraph(ft.Translate("ID_EXISTING_FIELDS", LangID), new Font(FontFactory.GetFont("Calibri", 11)));
            // 0 is left alignment.
            existing.Alignment = 0;
            existing.SpacingBefore = 30f;
            doc.Add(existing);
            doc.Close();

            // Second pass: the finished bytes are reopened so text and field values can be stamped
            // over them.
            PdfReader reader = new PdfReader(ms.ToArray());
            OutStream = new System.IO.MemoryStream();
            PdfStamper stamper = new PdfStamper(reader, OutStream);
            int number_of_pages = reader.NumberOfPages;
            BaseFont helvetica = BaseFont.CreateFont("Helvetica", "Cp1252", true);

            // Numbers every page except the last (the closing page), and the total shown is one
            // less than the page count, e.g. 12 pages are numbered 1 to 11 of 11.
            for (int j = 1; j <= number_of_pages - 1; j++)
            {
                Rectangle pageSize;
                // Pages 1 to 3 are taken as portrait and all later pages as landscape, so the text
                // starts at 5% of that width (29.75 or 42.1 points), 13 points above the bottom.
                if (j < 4)
                {
                    pageSize = new Rectangle(595f, 842f);
                }
                else
                {
                    pageSize = new Rectangle(842f, 595f);
                }
                string pgn = null;
                pgn = string.Format(ft.Translate("ID_PAGES", LangID) + " {0} " + ft.Translate("ID_VON", LangID) + " {1}", j, number_of_pages - 1);
                PdfContentByte cb_page = stamper.GetOverContent(j);
                cb_page.BeginText();
                cb_page.SetTextMatrix(pageSize.Width * 0.05f, 13);
                cb_page.SetFontAndSize(helvetica, 10);
                cb_page.ShowText(pgn);
                cb_page.EndText();
            }

            AcroFields fields_form = stamper.AcroFields;
            // If the key is present but null, the field is left as it is; if the key is absent,
            // the field gets "0".
            if (dict.ContainsKey("FIRMWARE_UPLOAD_CNT"))
            {
                if (dict["FIRMWARE_UPLOAD_CNT"] != null)
                {
                    fields_form.SetField("celasdsdlTB10", dict["FIRMWARE_UPLOAD_CNT"]);
                }
            }
            else
            {
                fields_form.SetField("celasdsdlTB10", "0");
            }
            // Only slots filled during layout are written, under the same names the fields were
            // created with.
            for (int j = 0; j < textboxcells.Count(); j++)
            {
                if (textboxcells[j] != null)
                {
                    fields_form.SetField("textboxcell" + j + ReportType, textboxcells[j].Value);              
                }
            }

            // CloseStream false keeps OutStream open after stamper.Close, so it can still be read
            // and returned.
            stamper.Writer.CloseStream = false;
            // Without flattening, the form fields stay editable in the output.
            stamper.FormFlattening = false;
            stamper.Close();



            OutStream.Position = 0;

            if (infilename.Length != 0)
            {
                FileStream file = new FileStream(infilename, FileMode.Create, FileAccess.Write, FileShare.None);
                byte[] bytes = new byte[OutStream.Length];
                OutStream.Read(bytes, 0, (int)OutStream.Length);
                file.Write(bytes, 0, (int)bytes.Length);
                file.Close();
                // Rewound again because the Read above leaves the position at the end.
                OutStream.Position = 0;
            }       
        }

        /// <summary>
        /// Page order: MIRENO pages 1-3 as cover, then the pages from page 4 on of MIRENO, Export and
        /// Validation. Each group is preceded by a blank portrait page. Returns false with a null
        /// OutStream when any input cannot be read.
        /// </summary>
        public bool CompleteReport(byte[] Validation, byte[] Export, byte[] MIRENO, out System.IO.MemoryStream OutStream, LibSMXReport.Handler.Tools.Variant lang, int VendorID)
        {
            PdfReader readValidation, readExport, readMIRENO;
            // A failure parsing any of the three inputs returns false before anything is written.
            try
            {
                readValidation = new PdfReader(Validation);
                readExport = new PdfReader(Export);
                readMIRENO = new PdfReader(MIRENO);
            }
            catch
            {
                OutStream = null;
                return false;
            }          

            OutStream = new System.IO.MemoryStream();
            // TwoReportsPdf receives the merged pages, ThreeReportsPdf the stamped version, and
            // OutStream the compressed final copy.
            System.IO.MemoryStream TwoReportsPdf = new System.IO.MemoryStream();
            System.IO.MemoryStream ThreeReportsPdf = new System.IO.MemoryStream();

            Document doc = null;
            PdfCopy writer = null;
            PdfImportedPage p = null;

            doc = new Document(A4);
            writer = new PdfCopy(doc, TwoReportsPdf);
            doc.Open();

            // MIRENO must have at least three pages, since pages 1 to 3 are imported
            // unconditionally.
            for (int j = 1; j <= 3; j++)
            {
                p = writer.GetImportedPage(readMIRENO, j);
                writer.AddPage(p);
            }

            // A rectangle with rotation 0 adds a blank portrait A4 page; these blank pages are
            // where the section headings are stamped later.
            writer.AddPage(new Rectangle(595f, 842f), 0);

            // For MIRENO and Export the last page is left out. For Validation every page from 4 on is
            // kept.
            for (int j = 4; j < readMIRENO.NumberOfPages; j++)
            {
                p = writer.GetImportedPage(readMIRENO, j);
                writer.AddPage(p);
            }

            writer.AddPage(new Rectangle(595f, 842f), 0);
            for (int j = 4; j < readExport.NumberOfPages; j++)
            {
                p = writer.GetImportedPage(readExport, j);
                writer.AddPage(p);
            }

            writer.AddPage(new Rectangle(595f, 842f), 0);

            // add pages Validation to Export

            for (int j = 4; j <= readValidation.NumberOfPages; j++)
            {
                p = writer.GetImportedPage(readValidation, j);
                writer.AddPage(p);
            }

            // E.g. MIRENO with 10 pages, Export with 8 and Validation with 6 give 3 + 1 + 6 + 1 +
            // 4 + 1 + 3 = 19 pages.
            doc.Close();

            PdfReader reader = new PdfReader(TwoReportsPdf.ToArray());
            PdfStamper stamper = new PdfStamper(reader, ThreeReportsPdf);

            // Titelseite PDF 

            PdfContentByte cb_title = stamper.GetOverContent(1);
            //create a white area to conseal the odd front page of the file
            Rectangle pageSize1 = new Rectangle(50f, 630f, 545f, 750f);
            pageSize1.BackgroundColor = iTextSharp.text.BaseColor.White;
            cb_title.Rectangle(pageSize1);
            cb_title.BeginText();
            // The title is placed at (210, 720), inside the white box that spans 50 to 545
            // horizontally and 630 to 750 vertically.
            cb_title.SetTextMatrix(210, 720);
            cb_title.SetFontAndSize(BaseFont.CreateFont("Helvetica", "Cp1252", true), 25);
            cb_title.ShowText(FastTranslate.WordTranslate("Complete Report", lang.ToInt()));
            cb_title.EndText();

            Rectangle prevSize = new Rectangle(595f, 842f);
            // Counts sections down from 4; each heading page decrements it first, so the headings
            // come out 3, 2, 1 for MIRENO, Export and Validation in page order.
            int i = 4;
            BaseFont helvetica = BaseFont.CreateFont("Helvetica", "Cp1252", true);

            // As in Generate, the last page is neither numbered nor counted.
            for (int j = 1; j <= reader.NumberOfPages-1; j++)
            {
                // Seitennummerierung

                PdfContentByte cb_fakecon = stamper.GetOverContent(j);
                Rectangle pageSize = reader.GetPageSize(j);
                // A white 140 × 40 box at the bottom-left hides whatever is already printed in
                // that corner, such as an earlier page number, before the new one is written.
                pageSize1 = new Rectangle (0, 0, 140 , 40);
                pageSize1.BackgroundColor = iTextSharp.text.BaseColor.White;
                cb_fakecon.Rectangle(pageSize1);
                string pgn = null;

                // These words come from the static WordTranslate, not from the shared ft instance.
                pgn = FastTranslate.WordTranslate("ID_PAGES", lang.ToInt()) + j.ToString() + FastTranslate.WordTranslate("ID_VON", lang.ToInt()) + (reader.NumberOfPages - 1).ToString();                   
                PdfContentByte cb_page = stamper.GetOverContent(j);
                cb_page.BeginText();
                cb_page.SetTextMatrix(pageSize.Width * 0.05f, 13);
                cb_page.SetFontAndSize(helvetica, 10);
                cb_page.ShowText(pgn);
                cb_page.EndText();

                // Überschriften Page 4-6 Validation Report - Export Report - MIRENO Report 

                if (j == 4 || prevSize.Width > pageSize.Width)
                {
                    PdfContentByte cb_fake = stamper.GetOverContent(j);
                    cb_fake.BeginText();
                    // Seitennummerierung
                    cb_fake.SetTextMatrix(pageSize.Width * 0.49f, 350);
                    cb_fake.SetFontAndSize(helvetica, 25);
                    i--;
                    // VendorID 2 shows a blank instead of the "n/3" count and places the MIRENO
                    // heading further left.
                    if (VendorID != 2)
                    {
                        cb_fake.ShowText(i.ToString() + "/3");
                    }
                    else
                    {
                        cb_fake.ShowText(" ");
                    }
                    cb_fake.EndText();                  
                    // Überschriften
                    cb_fake.BeginText();
                    cb_fake.SetFontAndSize(helvetica, 25);
                    if (i == 1)
                    {
                        cb_fake.SetTextMatrix(pageSize.Width * 0.35f, 530);
                        // These headings use the shared ft, so SetXmlPath must already have been
                        // called on some instance.
                        cb_fake.ShowText(ft.Translate("Validation Report", lang.ToInt()));
                    }
                    else if (i == 2)
                    {
                        cb_fake.SetTextMatrix(pageSize.Width * 0.38f, 530);
                        cb_fake.ShowText(ft.Translate("Export Report", lang.ToInt())); 
                    }
                    else if (i == 3)
                    {
                        if (VendorID != 2)
                        {
                            cb_fake.SetTextMatrix(pageSize.Width * 0.41f, 530);
                        }
                        else
                        {
                            cb_fake.SetTextMatrix(pageSize.Width * 0.35f, 530);
                        }
                        cb_fake.ShowText(ft.Translate("MIRENO Report", lang.ToInt())); 
                    }

                    cb_fake.EndText();
                }
                prevSize = pageSize;
            }
            stamper.FormFlattening = false;
            stamper.Writer.CloseStream = false;
            stamper.Close();

            // The final pass changes no content; it re-stamps the pages into OutStream with full
            // compression and rewinds it.
            reader = new PdfReader(ThreeReportsPdf.ToArray());

            stamper = new PdfStamper( reader, OutStream );
            stamper.FormFlattening = false;
            stamper.SetFullCompression();
            stamper.Writer.CloseStream = false;
            stamper.Close();
            OutStream.Position = 0;

            return true;
        }
    }
}
