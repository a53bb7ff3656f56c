using System;
using System.IO;
using ClosedXML.Excel;
using LibSMXReport;
using Xunit;

namespace Tests.LibSMXReport
{
    /// <summary>
    /// The rules under the report jobs: conditions of the node language, conditions of the
    /// parameter description, and what a broken structure XML does.
    /// </summary>
    [Collection("LibSMXReport")]
    public class ReportRuleTests
    {
        static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report");

        static string Write(string name, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "Tests.LibSMXReport");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Theory]
        [InlineData("<binget bit=\"0\">14</binget>", true, "1800")]
        [InlineData("<binget bit=\"0\">14</binget>", false, "")]
        [InlineData("<text>False</text>", true, "")]
        public void ConditionNodeWritesTheLineOnlyWhenItHolds(string condition, bool stop, string expected)
        {
            string xml = Write("cond.xml", "<report><section><table>Configuration</table><columns>2</columns><inreport>1</inreport>"
                + "<line><row>4</row><condition>" + condition + "</condition>"
                + "<excelset><text>speed</text><binget len=\"2\">8</binget></excelset></line></section></report>");
            byte[] xlsx = ReportJobTests.Run(ReportJobTests.Generator(xml, ReportJobTests.Cfg(1800, 0, stop)), ReportGenerator.ReportType.excel);
            XLWorkbook wb = new XLWorkbook(new MemoryStream(xlsx));
            IXLWorksheet ws;
            string value = wb.TryGetWorksheet("Configuration", out ws) ? ws.Cell(4, 2).GetString() : "";
            Assert.Equal(expected, value);
        }

        [Fact]
        public void LangWithATextChildIsTranslatedOnEveryRun()
        {
            string xml = Write("lang.xml", "<report><section><table>Configuration</table><columns>2</columns><inreport>1</inreport>"
                + "<line><row>4</row><excelset><lang><text>ID_SPEED_LIMIT</text></lang></excelset></line></section></report>");
            ReportGenerator g = ReportJobTests.Generator(xml, ReportJobTests.Cfg(1800, 0, true));
            ReportJobTests.Run(g, ReportGenerator.ReportType.excel);
            byte[] xlsx = ReportJobTests.Run(g, ReportGenerator.ReportType.excel);
            Assert.Equal("Speed limit", new XLWorkbook(new MemoryStream(xlsx)).Worksheet("Configuration").Cell(4, 1).GetString());
        }

        [Theory]
        [InlineData(1, "/MIRENO/Supervision-1/PosLimit")]
        [InlineData(0, "Unknown parameter.")]
        public void ParameterConditionHidesTheParameterWhenTheBitDiffers(int flag, string expected)
        {
            string desc = Write("desc.xml", File.ReadAllText(Path.Combine(Dir, "ParamDesc.xml")).Replace("<PosLimit>", "<PosLimit condition=\"14#0=1\">"));
            ReportGenerator g = new ReportGenerator();
            g.AddBinary(ReportJobTests.Cfg(1800, 3000, flag == 1));
            g.SetParamDesc(File.ReadAllBytes(desc), 1000);
            Assert.Equal(expected, g.GetStringConfig(10));
        }

        /// <summary>
        /// Runs the Excel job on a structure whose row 4 holds the given cells (after the optional
        /// nodes in front of the section) and returns that row.
        /// </summary>
        static IXLRow Row4(string name, string cells, byte[] cfg, string before = "", string after = "")
        {
            string xml = Write(name, "<report>" + before + "<section><table>Configuration</table><columns>5</columns><inreport>1</inreport>"
                + "<line><row>4</row><excelset>" + cells + "</excelset></line></section>" + after + "</report>");
            byte[] xlsx = ReportJobTests.Run(ReportJobTests.Generator(xml, cfg), ReportGenerator.ReportType.excel);
            return new XLWorkbook(new MemoryStream(xlsx)).Worksheet("Configuration").Row(4);
        }

        [Theory]
        [InlineData("<BinGet LEN=\"2\">8</BinGet>", "1800")]
        [InlineData("<wrap><binget len=\"2\">8</binget></wrap>", "1800")]
        [InlineData("<binget len=\"2\"><wrap len=\"1\">8</wrap></binget>", "1800")]
        [InlineData("<wrap><binget len=\"2\">8</binget><binget len=\"2\">8</binget></wrap>", " ")]
        public void StructureElementsBecomeNodesByLowerCaseNameAndOwnAttributes(string cell, string expected)
        {
            // Tag and attribute names are read in lower case; an unknown tag is a plain node that
            // passes on the value of its single child (and has none with several, which the Excel
            // cell shows as " "); a node reads only its own attributes, not those of its children.
            IXLRow row = Row4("nodes.xml", "<text>speed</text>" + cell, ReportJobTests.Cfg(1800, 0, true));
            Assert.Equal(expected, row.Cell(2).GetString());
        }

        /// <summary>
        /// A logic program of 8-byte records (opcode, bit, byte address, pseudo address, program
        /// index) after the configuration, on device 0 whose channels the DeviceDictionary names:
        /// LD input 80.3, ST output 282.1, ST output 282.0, opcode 99 on marker byte 330.2,
        /// LD on byte 500 (in no table), AND input 80.3 again.
        /// </summary>
        static IXLRow PlcRow(string cells)
        {
            int[,] prog = { { 2, 3, 80 }, { 6, 1, 282 }, { 6, 0, 282 }, { 99, 2, 330 }, { 2, 0, 500 }, { 8, 3, 80 } };
            byte[] b = new byte[64 + 8 * prog.GetLength(0)];
            ReportJobTests.Cfg(1800, 0, true).CopyTo(b, 0);
            for (int i = 0; i < prog.GetLength(0); i++)
            {
                b[64 + i * 8] = (byte)prog[i, 0];
                b[65 + i * 8] = (byte)prog[i, 1];
                BitConverter.GetBytes((ushort)prog[i, 2]).CopyTo(b, 66 + i * 8);
                BitConverter.GetBytes((ushort)i).CopyTo(b, 70 + i * 8);
            }
            string before = "<device><devindex>0</devindex><devid>4711</devid></device>"
                + "<plc><offset>64</offset><count>6</count><countmax>6</countmax><esize>8</esize></plc>";
            string after = "<DeviceDictionary><DeviceEA><ID>4711</ID><Name>Base</Name>"
                + "<Inputs>Door;Light curtain;Key switch;Emergency stop</Inputs><Outputs>Lamp;Brake</Outputs></DeviceEA></DeviceDictionary>";
            return Row4("plc.xml", cells, b, before, after);
        }

        [Theory]
        [InlineData(0, "LD", "Emergency stop")]
        [InlineData(1, "ST", "Brake")]
        [InlineData(3, "<unknown>", "MX.67")]
        [InlineData(4, "LD", "Unknown")]
        public void PlcRecordDecodesToOpcodeAndOperandName(int index, string opcode, string name)
        {
            // Inputs and outputs are named from the device's channel table, marker bytes without
            // a table entry count bits from 1 across the marker block, other bytes are unknown.
            IXLRow row = PlcRow("<plcinfo type=\"opc\"><index>" + index + "</index></plcinfo><plcinfo type=\"name\"><index>" + index + "</index></plcinfo>");
            Assert.Equal(opcode, row.Cell(1).GetString());
            Assert.Equal(name, row.Cell(2).GetString());
        }

        [Fact]
        public void PlcInputAndOutputListsDropRepeatedAddressesAndMarkRedundantOutputs()
        {
            IXLRow row = PlcRow("<plcinfo filter=\"all\" type=\"count\"/><plcinfo filter=\"input\" type=\"count\"/>"
                + "<plcinfo filter=\"output\" type=\"count\"/><plcinfo filter=\"output\" type=\"name\"><index>0</index></plcinfo>"
                + "<plcinfo filter=\"output\" type=\"redundant\"><index>1</index></plcinfo>");
            Assert.Equal(new[] { "6", "1", "2", "Lamp", "1" }, new[] { row.Cell(1).GetString(), row.Cell(2).GetString(), row.Cell(3).GetString(), row.Cell(4).GetString(), row.Cell(5).GetString() });
        }

        [Fact]
        public void PlcOperandTextLeavesTheElementsAddressAsItWas()
        {
            // a TOC program of one record: LD on operand code 0x41 (MX), bit 3, byte 5
            string xml = Write("plc200.xml", "<report><device><devindex>0</devindex><devid>4711</devid></device>"
                + "<plc><classid>7</classid><offset>0</offset><count>1</count><countmax>1</countmax><esize>10</esize></plc>"
                + "<section><table>Configuration</table><columns>3</columns><inreport>1</inreport><line><row>4</row><excelset>"
                + "<plcinfo type=\"name\"/><plcinfo type=\"name\"/><plcinfo type=\"bitadr\"/></excelset></line></section></report>");
            ReportGenerator g = ReportJobTests.Generator(xml, ReportJobTests.Cfg(1800, 0, true));
            g.AddTocStruct(new byte[] { 2, 0x41, 3, 5, 0, 0, 0, 0 }, 7, 0, 0, 0);
            IXLRow row;
            try { row = new XLWorkbook(new MemoryStream(ReportJobTests.Run(g, ReportGenerator.ReportType.excel))).Worksheet("Configuration").Row(4); }
            finally { ReportGenerator.IsTOC = false; }   // set for the whole process by AddTocStruct
            Assert.Equal(new[] { "MX.1284", "MX.1284", "3" }, new[] { row.Cell(1).GetString(), row.Cell(2).GetString(), row.Cell(3).GetString() });
        }

        [Fact]
        public void ExcelLineWithoutARowIsAddedBelowTheFilledRows()
        {
            string xml = Write("append.xml", "<report><section><table>Configuration</table><columns>2</columns><inreport>1</inreport>"
                + "<line><row>3</row><excelset><text>a</text><text>b</text></excelset></line>"
                + "<line><excelset><text>c</text><text>d</text></excelset></line></section></report>");
            byte[] xlsx = ReportJobTests.Run(ReportJobTests.Generator(xml, ReportJobTests.Cfg(1800, 0, true)), ReportGenerator.ReportType.excel);
            IXLWorksheet ws = new XLWorkbook(new MemoryStream(xlsx)).Worksheet("Configuration");
            Assert.Equal(new[] { "a", "b", "c", "d" }, new[] { ws.Cell(3, 1).GetString(), ws.Cell(3, 2).GetString(), ws.Cell(4, 1).GetString(), ws.Cell(4, 2).GetString() });
        }

        [Fact]
        public void TextNumbersReadTheSameOnAMachineWithDecimalCommas()
        {
            // the report's numbers are written with a decimal point, whatever the machine's culture;
            // text with a decimal comma is no number there, so its product stays empty (not 1,5 read as 15)
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                IXLRow row = Row4("culture.xml", "<math><op>*</op><text>1.5</text><text>2</text></math><math><op>*</op><text>1,5</text><text>2</text></math>", ReportJobTests.Cfg(1800, 0, true));
                Assert.Equal("3", row.Cell(1).GetString());
                Assert.Equal(" ", row.Cell(2).GetString());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void BrokenStructureXmlEndsTheRunWithAnError()
        {
            string xml = Write("broken.xml", "<report><section><table>Configuration</table>");
            ReportGenerator g = ReportJobTests.Generator(xml, ReportJobTests.Cfg(1800, 3000, true));
            g.SetReportType(ReportGenerator.ReportType.pdf);
            Assert.Equal(0, g.RunStandalone());
            Assert.NotEqual(0, g.GetErrorCount());
        }
    }
}
