using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using LibSMXReport;
using Xunit;

namespace Tests.LibSMXReport
{
    /// <summary>
    /// The offset table of changed parameters, built from a parameter export in the form the main
    /// program writes it: each DispTxt element is empty unless the user typed a name.
    /// </summary>
    [Collection("LibSMXReport")]
    public class OffsetTableTests
    {
        static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report");

        [Fact]
        public void ExportWithEmptyDisplayTextsListsTheChangedParameter()
        {
            string export = Regex.Replace(File.ReadAllText(Path.Combine(Dir, "ParamExport.xml")), "<DispTxt Type=\"str\">[^<]*</DispTxt>", "<DispTxt Type=\"str\"></DispTxt>");
            ReportGenerator gen = new ReportGenerator();
            gen.SetParamDesc(File.ReadAllBytes(Path.Combine(Dir, "ParamDesc.xml")), 1000);
            gen.AddSetting("NormilizedOffsetTable", true);
            gen.LoadParamExport(Encoding.UTF8.GetBytes(export));
            gen.LoadParamModified(ReportJobTests.Cfg(1500, 3000, true), ReportJobTests.Cfg(1800, 3000, true));
            Assert.Contains(gen.GetParamTable(), u => (u & 0xffff) == 8 && (u >> 16 & 0x400) != 0);
        }
    }
}
