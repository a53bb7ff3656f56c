/*
 * Declares an interface with a fixed GUID through which callers set report inputs such as files,
 * template, XML and binaries, exchange the parameter table as packed uint words, and read strings
 * by byte offset.
 */
using System;
using System.Runtime.InteropServices;

namespace LibSMXReport
{
    [Guid("26EF6E21-ABDE-435E-87FE-ECA2822CBEA4")]
    public interface IFReportGenerator
    {
        int RunStandalone();
        /// <summary>
        /// Marked obsolete, so the compiler warns at call sites; its message states the method does
        /// nothing.
        /// </summary>
        [Obsolete("This method is deprecated and has no functionality whatsoever.")]
        void SetDataPath(string s);
        void SetFilename(string s);
        void SetTemplate(string s);
        void SetOutput(string s);
        void SetXML(string s);
        void AddBinary(byte[] b);
        void AddBinaryFile(string s);
        void AddSetting(string s, object o);

        void SetParamDesc(string s, uint count);
        void LoadParamExport(string s);
        int LoadParamModified(byte[] original, byte[] modified);

        uint[] GetParamTable();
        void SetParamTable(uint[] buffer);
        String GetStringConfig(int byteOffset);
        String GetStringParam(int byteOffset);
        String GetVersionString();
    }
}
