/*
 * Runs each report job of ReportGenerator the way a caller would and checks the PDF or Excel bytes
 * it produces. Generator loads the template, structure XML, translations, header settings,
 * parameter description and parameter export. Run then picks the report type, runs the job and
 * copies OutStream into an array. The export and Mireno validation reports take an offset table
 * that a separate generator builds with LoadParamModified from two configurations; it is handed
 * over through SetParamTable. PdfText joins the raw page content so tests can find printed values
 * as PDF literal strings in parentheses.
 */
using System;
using System.IO;
using System.Text;
using ClosedXML.Excel;
using iTextSharp.text.pdf;
using LibSMXReport;
using Xunit;

namespace Tests.LibSMXReport
{
    /// <summary>
    /// The report jobs of LibSMXReport, called the way the main program calls them, on a small
    /// configuration binary: axis count at byte 0, extension devices at 1, CRC at 4, speed limit
    /// (2 bytes) at 8, position limit (4 bytes) at 10, standstill flag in bit 0 of byte 14. The
    /// validation report reads a compact configuration instead (Compact).
    /// </summary>
    [Collection("LibSMXReport")]
    public class ReportJobTests
    {
        static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report");

        /// <summary>
        /// Builds a 64-byte configuration with BitConverter in the machine's byte order. Speed is
        /// cast to ushort, so it keeps only its low 16 bits. Position is a 4-byte int, so a
        /// negative value such as -2500 is stored in two's complement.
        /// </summary>
        internal static byte[] Cfg(int speed, int pos, bool stop)
        {
            byte[] b = new byte[64];
            b[0] = 1; b[1] = 2;
            // The CRC is the same in every Cfg buffer, so two buffers differ only in the speed,
            // position and standstill arguments.
            BitConverter.GetBytes(0x12345678).CopyTo(b, 4);
            BitConverter.GetBytes((ushort)speed).CopyTo(b, 8);
            BitConverter.GetBytes(pos).CopyTo(b, 10);
            b[14] = (byte)(stop ? 1 : 0);
            return b;
        }

        // a compact configuration without its header: CRC at 4, MSC-1 speed limit at 806, PSC-1 maximum position at 164
        static byte[] Compact(short speed, int pos)
        {
            byte[] b = new byte[5464];
            // 0x1234 is 4660 in decimal, the value the validation PDF test expects to see printed.
            BitConverter.GetBytes((ushort)0x1234).CopyTo(b, 4);
            BitConverter.GetBytes(speed).CopyTo(b, 806);
            BitConverter.GetBytes(pos).CopyTo(b, 164);
            return b;
        }

        /// <summary>
        /// A null cfg adds no binary, so callers can set one later with SetBinary or build only an
        /// offset table. The desc file name is resolved under Dir, so "../" reaches the folder
        /// above it. A null export falls back to ParamExport.xml.
        /// </summary>
        internal static ReportGenerator Generator(string xml, byte[] cfg, string desc = "ParamDesc.xml", byte[] export = null)
        {
            ReportGenerator g = new ReportGenerator();
            if (cfg != null) g.AddBinary(cfg);
            g.SetCfgType("OEM01");
            g.SetTemplate(Path.Combine(Dir, "ReportTemplate.xlsx"));
            g.SetXML(xml);
            g.SetTranslate(Path.Combine(Dir, "Translate.xml"));
            g.AddSetting("language", 2);
            g.AddSetting("FIRMWARE_SERIAL", 4711);
            g.AddSetting("FIRMWARE_VERSION", "9.9.9.9");
            g.AddSetting("FIRMWARE_UPLOAD_CNT", 42);
            g.AddSetting("Fld_Des_Installation", "Press line 7");
            g.AddSetting("Fld_Des_Phone4", "0815-4711");
            g.AddSetting("Fld_Des_Fax4", "0815-4712");
            // Gives each header field a "-" placeholder.
            foreach (string f in new[] { "Customer", "Supplier", "Installer", "Version", "Phone1", "Phone2", "Phone3", "Phone4", "AKZ", "Fax1", "Fax2", "Fax3", "Fax4", "FunctionalCharacteristic", "Desc", "EndCustomer", "Labelling", "Location", "InstallerDesc", "Configuration", "Date", "Hardware" })
                g.AddSetting("Fld_Des_" + f, "-");
            g.SetParamDesc(File.ReadAllBytes(Path.Combine(Dir, desc)), 1000);
            // The setting name must be passed exactly as spelled here.
            g.AddSetting("NormilizedOffsetTable", true);
            g.LoadParamExport(export ?? File.ReadAllBytes(Path.Combine(Dir, "ParamExport.xml")));
            return g;
        }

        /// <summary>
        /// RunStandalone returns 1 on success and 0 when the run fails, as the broken-structure
        /// test in ReportRuleTests shows. The buffer is sized from OutStream.Length and filled from
        /// the stream's current position.
        /// </summary>
        internal static byte[] Run(ReportGenerator g, ReportGenerator.ReportType type)
        {
            g.SetReportType(type);
            Assert.Equal(1, g.RunStandalone());
            byte[] b = new byte[g.OutStream.Length];
            g.OutStream.Read(b, 0, b.Length);
            return b;
        }

        /// <summary>
        /// The old configuration has speed 1500 and position -2500, the new one 1800 and 3000, and
        /// both set the standstill flag. So offsets 8 and 10 change while offset 14 stays equal.
        /// </summary>
        static uint[] OffsetTable()
        {
            ReportGenerator gen = new ReportGenerator();
            gen.SetParamDesc(File.ReadAllBytes(Path.Combine(Dir, "ParamDesc.xml")), 1000);
            gen.AddSetting("NormilizedOffsetTable", true);
            gen.LoadParamExport(File.ReadAllBytes(Path.Combine(Dir, "ParamExport.xml")));
            gen.LoadParamModified(Cfg(1500, -2500, true), Cfg(1800, 3000, true));
            return gen.GetParamTable();
        }

        /// <summary>
        /// Builds the generator without a binary, sets the new configuration from OffsetTable, and
        /// then selects the report kind through mireno_mode.
        /// </summary>
        static byte[] Export(string mode)
        {
            ReportGenerator g = Generator(Path.Combine(Dir, "ReportStructPmt.xml"), null);
            g.SetBinary(Cfg(1800, 3000, true));
            g.AddSetting("mireno_mode", mode);
            g.SetParamTable(OffsetTable());
            return Run(g, ReportGenerator.ReportType.pdf);
        }

        /// <summary>
        /// Page numbers run from 1 to NumberOfPages. The content bytes are decoded as code page
        /// 1252.
        /// </summary>
        internal static string PdfText(byte[] pdf)
        {
            PdfReader reader = new PdfReader(pdf);
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= reader.NumberOfPages; i++)
                sb.Append(Encoding.GetEncoding(1252).GetString(reader.GetPageContent(i)));
            return sb.ToString();
        }

        [Fact]
        public void ValidationPdfShowsTheConfigurationValues()
        {
            string text = PdfText(Run(Generator(Path.Combine(Dir, "ReportStruct.xml"), Compact(1800, 3000)), ReportGenerator.ReportType.pdf));
            Assert.Contains("(Speed limit)", text);
            Assert.Contains("(1800)", text);
            Assert.Contains("(3000)", text);
            // This is the CRC 0x1234 written by Compact.
            Assert.Contains("(4660)", text);
            // the partner table's last row, half full
            Assert.Contains("(0815-4711)", text);
            Assert.Contains("(0815-4712)", text);
        }

        [Fact]
        public void ValidationExcelFillsTheTableSheetAndTheHeader()
        {
            byte[] xlsx = Run(Generator(Path.Combine(Dir, "ReportStruct.xml"), Compact(1800, -20)), ReportGenerator.ReportType.excel);
            XLWorkbook wb = new XLWorkbook(new MemoryStream(xlsx));
            IXLWorksheet ws = wb.Worksheet("Configuration");
            Assert.Equal("Speed limit", ws.Cell(4, 1).GetString());
            Assert.Equal("1800", ws.Cell(4, 2).GetString());
            // A negative position must come through as a signed 4-byte value.
            Assert.Equal("-20", ws.Cell(5, 2).GetString());
            Assert.Equal("Press line 7", wb.Worksheet("Text").Cell(6, 1).GetString());
            Assert.Equal("Configuration Report", wb.Worksheet("Header").Cell(1, 1).GetString());
            Assert.Equal(XLWorksheetVisibility.VeryHidden, wb.Worksheet("P_CONFIG").Visibility);
        }

        [Fact]
        public void ExportReportListsTheParametersOfTheOffsetTable()
        {
            string text = PdfText(Export("export"));
            Assert.Contains("(Speed limit axis 1)", text);
            Assert.Contains("(1800)", text);
            Assert.Contains("(mm/s)", text);
        }

        [Fact]
        public void MirenoValidationReportListsTheChangedParameters()
        {
            // 3000 is the new position, which changed from -2500.
            string text = PdfText(Export("validation"));
            Assert.Contains("(Speed limit axis 1)", text);
            Assert.Contains("(3000)", text);
        }

        [Fact]
        public void ExportReportPrintsTheListTextTheGridShows()
        {
            // MSC-1 mode of the shipped compact descriptor stored as bit 0, which the grid shows as "Off"
            byte[] cfg = new byte[5464];
            cfg[804] = 1;
            byte[] pex = Encoding.UTF8.GetBytes("<PEX><Parameter Nbr=\"0\"><MIRENO_ID Type=\"str\">&lt;MIRENO/Supervision(Axis=\"0\")/MSC(Id=\"0\")/Mode&gt;</MIRENO_ID>"
                + "<DispTxt Type=\"str\">MSC mode</DispTxt><Unit Type=\"str\"></Unit></Parameter></PEX>");
            // Two generators with the same descriptor and export: this one only computes the
            // offset table. Passing the same array twice means no parameter differs between old
            // and new.
            ReportGenerator table = Generator(Path.Combine(Dir, "ReportStructPmt.xml"), null, "../MIRENO_Compact.xml", pex);
            table.LoadParamModified(cfg, cfg);
            ReportGenerator g = Generator(Path.Combine(Dir, "ReportStructPmt.xml"), null, "../MIRENO_Compact.xml", pex);
            g.SetBinary(cfg);
            g.AddSetting("mireno_mode", "export");
            g.SetParamTable(table.GetParamTable());
            Assert.Contains("(Off)", PdfText(Run(g, ReportGenerator.ReportType.pdf)));
        }

        [Fact]
        public void CompleteReportMergesTheThreeReports()
        {
            byte[] v = Run(Generator(Path.Combine(Dir, "ReportStruct.xml"), Compact(1800, 3000)), ReportGenerator.ReportType.pdf);
            byte[] e = Export("export");
            byte[] m = Export("validation");
            ReportGenerator g = new ReportGenerator();
            g.AddSetting("language", 2);
            Assert.Equal(1, g.GenerateCompleteReport(v, e, m));
            PdfReader reader = new PdfReader(g.OutStream.ToArray());
            // Strictly more pages than the validation and export reports together, so the Mireno
            // report's pages must be in the merged file.
            Assert.True(reader.NumberOfPages > new PdfReader(v).NumberOfPages + new PdfReader(e).NumberOfPages);
            string text = PdfText(g.OutStream.ToArray());
            Assert.Contains("(Complete Report)", text);
            Assert.Contains("(Export Report)", text);
        }

        [Fact]
        public void OffsetTableMarksOnlyChangedParametersModified()
        {
            // Low 16 bits of each entry hold the byte offset, and bit 0x400 of the high half is
            // the modified flag. Speed at offset 8 goes from 1500 to 1800 and is flagged; the
            // standstill byte at 14 is 1 in both and is not. If an offset repeats, its last entry
            // decides.
            uint[] table = OffsetTable();
            bool speed = false, stop = false;
            foreach (uint u in table)
            {
                if ((u & 0xffff) == 8) speed = (u >> 16 & 0x400) != 0;
                if ((u & 0xffff) == 14) stop = (u >> 16 & 0x400) != 0;
            }
            Assert.True(speed);
            Assert.False(stop);
        }

        [Fact]
        public void VersionStringNamesBuildAndAssembly()
        {
            Assert.Matches(@"^REP-170322-\d+\.\d+\.\d+\.\d+$", new ReportGenerator().GetVersionString());
        }
    }
}
