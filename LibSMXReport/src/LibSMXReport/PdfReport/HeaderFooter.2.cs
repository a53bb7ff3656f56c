/*
 * Stores a path and a language number from its constructor in protected fields, which only this
 * class and classes derived from it can read; it draws nothing itself.
 */
using Spire.Pdf;
using Spire.Pdf.Graphics;
using System.IO;
using System.Security.Cryptography;
using LibSMXReport.Handler;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SpreadsheetLight;
using Spire.Pdf.Tables;
using System.Drawing.Drawing2D;
using Spire.Pdf.Fields;
using SMXSharedLib;
using LibSMXReport.Handler.Tools;


namespace LibSMXReport.PdfReport
{
    class HeaderFooter
    {
        protected string Path;
        protected int language;

        public HeaderFooter(string path, int lang)
        {
            Path = path;
            language = lang;
        }

    }
}
