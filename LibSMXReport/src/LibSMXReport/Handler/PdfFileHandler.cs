using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using LibSMXReport.Handler.Tools;
using LibSMXReport.PdfReport;

namespace LibSMXReport.Handler
{
    /// <summary>
    /// CAll for PDF Handling
    /// </summary>
    class PdfFileHandler
    {
        /// <summary>
        /// Holds one report table definition; TableIndex is not set by Add.
        /// </summary>
        public class Table
        {
            public string TableName;
            public int TableColumns;
            public int TableInreport;
            public string[] TableIndex;

            public void Add(string TN, int TC, int TI)
            {
                TableName = TN;
                TableColumns = TC;
                TableInreport = TI;
            }
        }

        /// <summary>
        /// Types of content inside a PDF Table
        /// </summary>
        public class Cell
        {
            /// <summary>
            /// Table into the string should be included (e.g. INPUT)
            /// </summary>
            public string tabType;
            /// <summary>
            /// Value which should be shown in pdf
            /// </summary>
            public string Value;
            /// <summary>
            /// displays value bold or not
            /// </summary>
            public System.Object Bold;
            /// <summary>
            /// displays value italic or not
            /// </summary>
            public System.Object Italic;
            /// <summary>
            /// displays value underlined or not
            /// </summary>
            public System.Object Underline;
            /// <summary>
            /// font color
            /// </summary>
            public System.Object ForeColor;
            /// <summary>
            /// color of the background
            /// </summary>
            public System.Object BackColor;
            /// <summary>
            /// where to align the value
            /// </summary>
            public int HorizontalAlign;
            /// <summary>
            /// values of HorizontalAlign, as the PDF library counts them
            /// </summary>
            public static class Align
            {
                public const int Default = 0, Center = 1, Right = 2;
            }
            /// <summary>
            /// displays this cell as a checkbox (checked: value = "0", not checked: value = "1")
            /// </summary>
            public Boolean CheckBox;
            /// <summary>
            /// displays value in a fixed horizontal size box
            /// </summary>
            public int? TextBox;
            // int (0) := nothing  int(1) := thin  int(2) := thick => CONSTSTRUCTOR VALUE!
            /// <summary>
            /// Frame size the higher the more Line it is (0:= nothing, 1 :thin, 2: thick)
            /// </summary>
            public int LineColor;
            /// <summary>
            /// "tablename" of which config section the cell should be added 
            /// The "Value" is filled consequently with Row info (-> Max Value="50" => "Row0-49")
            /// </summary>
            public string Table;
            /// <summary>
            /// which column in the Table the item should be inserted (chain is needed for handling)
            /// is chained counting (!not adressed to zero) => (lower means more left in table)
            /// -> cell1 column == 2   cell2 column == 1  cell3 column == 3
            ///     => cell2 left , cell1 center, cell3 is left
            /// </summary>
            public int Column;

            /// <summary>
            /// Constructur without style information (no Checkbox, no Textbox, no Headline
            /// </summary>
            /// <param name="value">value of the cell</param>
            /// <param name="table">config table (->Row is the part of the value that must be incremented)</param>
            public Cell(Variant value, string table)
            {
                // Style fields start null or zero meaning "no style given"; the setters below
                // switch on checkbox, textbox or headline.
                this.Table = table;
                this.LineColor = 0;
                this.CheckBox = false;
                this.TextBox = (Int32?)null;
                // value must be non-null because ToText is called on it.
                this.Value = value.ToText();
                this.Bold = null;
                this.Italic = null;
                this.Underline = null;
                this.ForeColor = null;
                this.BackColor = null;
                this.HorizontalAlign = 0;
            }
            /// <summary>
            /// Constructur without style information (no Checkbox, no Textbox, no Headline
            /// </summary>
            /// <param name="value">value of the cell</param>
            /// <param name="table">config table (->Row is the part of the value that must be incremented)</param>
            public Cell(string value, string table)
            {
                this.Table = table;
                this.LineColor = 0;
                this.CheckBox = false;
                this.TextBox = (Int32?)null;
                this.Value = value;
                this.Bold = null;
                this.Italic = null;
                this.Underline = null;
                this.ForeColor = null;
                this.BackColor = null;
                this.HorizontalAlign = 0;
            }
            /// <summary>
            /// Converts the empty cell to Checkbox (true  && false)
            /// value="0" => unchecked , value "!=0" => checked
            /// </summary>
            public void SetCheckBox()
            {
                // Only the flag is set here; how Value is shown as a tick is decided where the
                // cell is drawn.
                CheckBox = true;
            }

            /// <summary>
            /// Converts the cell into a textbox
            /// </summary>
            /// <param name="col"> what column the cell should be at</param>
            public void SetTextBox(int col)
            {
                TextBox = col;
            }
            /// <summary>
            /// Converts the cell into a Headline
            /// </summary>
            /// <param name="val"> types of lining</param>
            public void SetHeadLine(int val)
            {
                LineColor = val;
            }
        }

        #region global Variables
        /// <summary>
        /// The Pdf classfile for easier Accessment within the Pdf class
        /// </summary>
        public Pdf oPDF;

        /// <summary>
        /// Tranlsation file  Path
        /// </summary>
        protected string XmlPath;
        /// <summary>
        /// Configuration Table of the program
        /// </summary>
        protected List<Table> tables = new List<Table>();
        /// <summary>
        /// Configuration Table names
        /// </summary>
        protected List<string> tabs = new List<string>();
        /// <summary>
        /// Configuration Cells
        /// </summary>
        protected List<Cell> cells = new List<Cell>();
        #endregion

        /// <summary>
        /// Constructur without any import values
        /// </summary>
        public PdfFileHandler()
        {
            // XmlPath and CfgType are still null when this runs, so Pdf starts without them and
            // SetXmlPath must pass them in later.
            oPDF = new Pdf(XmlPath, CfgType);
        }

        public void SetLanguage(int lang)
        {
            if (oPDF != null) oPDF.LangID = lang;
        }

        protected string CfgType;
        public void SetCfgType(string cfgtype)
        {
            CfgType = cfgtype;
        }

        /// <summary>
        /// Input Translate File Path 
        /// </summary>
        /// <param name="path">Path</param>
        public void SetXmlPath(string path)
        {
            // CfgType is pushed before the path, so SetCfgType should be called before SetXmlPath
            // for the Pdf object to see the type.
            this.XmlPath = path;

            if (oPDF != null)
            {
                oPDF.SetCfgType(CfgType);
                oPDF.SetXmlPath(path);
            }
        }

        /// <summary>
        /// a Translate Value (place syntax is the same as the "Compiler" / Code)
        /// </summary>
        /// <param name="name">name of the specific Config Item</param>
        /// <param name="value">its value</param>
        public void Add(string name, string value)
        {
            // The first value for a name wins; later Adds with the same name are ignored.
            if (!oPDF.dict.ContainsKey(name))
                oPDF.dict.Add(name, value);
        }

        /// <summary>
        /// Calls the generator (InputStream at the end of this will yield with the Pdf Report file
        /// </summary>
        /// <param name="OutStream">Not needed here for the PDF Report</param>
        /// <param name="reportType">tells what kind of code parser the program uses</param>
        /// <param name="infilename">shouldnt be necessary in practical use</param>
        public void Generate(out MemoryStream OutStream, string reportType, string infilename)
        {
            // Rows and tables must be handed over before Generate, since the Pdf object builds its
            // output from them.
            oPDF.GetRows(cells);
            oPDF.GetTables(tables);
            oPDF.ReportType = reportType;
            oPDF.Generate(out OutStream, infilename);
        }

        /// <summary>
        /// Add a "title" in the PDF
        /// </summary>
        /// <param name="tableName">the configuration head of the tables</param>
        /// <param name="tablecolumns">how many columns | 0 means it is WordConfiguradtion (hence not needed in the PDF)</param>
        /// <param name="inReport">Normal Report behaviour of the parameter</param>
        public void AddTable(string tableName, int tablecolumns, int inReport)
        {
            Table tab = new Table();
            // A table name is registered only once; a repeated AddTable keeps the first column
            // count and inReport.
            if (!tabs.Contains(tableName))
            {
                tabs.Add(tableName);
                tab.Add(tableName, tablecolumns, inReport);
                tables.Add(tab);
            }

        }
        /// <summary>
        /// "fills" the content of the added "title" above
        /// Its fill of n cells, which is complies to the amount of columns/ what is intended
        /// If there is more inserted, it goes to a new row inside this "title" table
        /// </summary>
        /// <param name="cell">Cell infos</param>
        /// <param name="table">what "title" the add should associate with</param>
        public void AddCell(Cell[] cell, string table)
        {
            // The table argument is not used; each cell carries its own Table name, which decides
            // where it goes.
            foreach (Cell c in cell)
                cells.Add(c);
        }
        /// <summary>
        /// starts the generated Pdf Document in the Pdf viewer of the OS
        /// </summary>
        /// <param name="val"> for further flexibility</param>
        /// <returns> System Exception if in case there was an error in the process</returns>
        public Exception Visible(bool val)
        {
            try
            {
                // Opens oPDF.filename with its associated program; any failure is returned rather
                // than thrown, and null means success.
                System.Diagnostics.Process.Start(oPDF.filename);
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }
        /// <summary>
        /// Calls the function from within the class
        /// necessary to fill a dictionary which is used to "translate" the further input
        /// it is filled with values from the AllText.xml file (where DEU and ENG are ordered by the ID)
        /// </summary>
        /// <param name="DEU">langID  = '1'  (stands for DEU)</param>
        /// <param name="ENG">langID  = '2'  (stands for ENG)</param>
        /// <param name="ID">how its called within the internal programming code</param>
        public void FillDict(string DEU, string ENG, string ID)
        {
            oPDF.FillDict(DEU, ENG, ID);
        }
        /// <summary>
        /// simply get the translated value of the input to the right langID
        /// </summary>
        /// <param name="ENG"> input value</param>
        /// <returns>translated value without any exceptions</returns>
        public string TranslateLang(string ENG)
        {
            return oPDF.TranslateLang(ENG);
        }
    }
}
