/*
 * Reads a parameter node into string fields and derives from its ID an axis number, an element
 * index and a slash-separated path. Only nodes whose class name is "parameter" fill the fields.
 * Any other node leaves them all null, so Valid is false, Axis and Index give -1 and Path gives
 * null. Axis, Index and Path are recomputed from ID on each read: a regex finds the fragment,
 * MatchGetNumeric keeps its first digit run, and Variant turns that into an integer.
 */
using System;
using System.Text.RegularExpressions;
using LibSMXReport.Handler.Tools;
using System.Linq;

namespace LibSMXReport.Handler.OffsetTable
{
    class PeXmlParam
    {
        public string ID;
        public string DispText;
        public string Desc;
        public string Min;
        public string Max;
        public string Unit;

        public string IgnoreAttr;

        public bool Valid { get { return ID != null && DispText != null; } }

        public int Axis
        {
            get
            {
                if (ID == null)
                    return -1;
                return GetAxisNumeric(ID, "Axis");
            }
        }

        public int Index
        {
            get
            {
                if (ID == null)
                    return -1;
                return GetPathNumeric(ID, "Id");
            }
        }

        public string Path
        {
            get
            {
                if (ID == null)
                    return null;
                return "/" + StripPath(ID);
            }
        }

        public PeXmlParam()
        {

        }
        public PeXmlParam(NodePeXml n)
        {
            if (!n.ClassName.Equals("parameter"))
                return;

            ID = n.ExportChild("mireno_id");
            if (ID != null)
            {
                // Angle brackets are dropped wherever they occur, e.g. <Drive(Id="0")> becomes
                // Drive(Id="0").
                ID = ID.Replace("<", "");
                ID = ID.Replace(">", "");
            }

            DispText = n.ExportChild("disptxt");
            Desc = n.ExportChild("descr");
            Min = n.ExportChild("min");
            Max = n.ExportChild("max");
            Unit = n.ExportChild("unit");
            IgnoreAttr = n.ExportChild("ignoreattrb");
        }

        protected string StripPath(string path)
        {
            Match match = null;
            string result = path;

            if (path == null)
                return null;

            // The pattern has no capture groups, so Groups holds only the whole match. The first
            // (Axis="n") fragment is removed, along with any identical copies of it.
            match = Regex.Match(path, @"\(Axis=""[\d]+""\)", RegexOptions.IgnoreCase);
            if (match.Success)
            {
                for (var i = 0; i < match.Groups.Count; i++)
                {
                    result = result.Replace(match.Groups[i].ToString(), "");
                }
            }

            // Each (Id="n") becomes "-" followed by n + 1, e.g. Drive(Id="0")/Speed becomes
            // Drive-1/Speed, which gives the Path /Drive-1/Speed.
            while (result.Contains("(Id"))
            {
                var strip = result.Substring(result.IndexOf("(Id="));
                strip = strip.Substring(0, strip.IndexOf(")") + 1);
                int i = GetPathNumeric(strip, "Id") + 1;

                result = result.Replace(strip, "-" + i);
            }
            return result;
        }

        protected int GetPathNumeric(string path, string pattern)
        {
            // Only the first Id="n") fragment counts, so Motor(Id="3")/Axis(Id="1") gives an Index
            // of 3.
            Match match = Regex.Match(path, pattern + @"=""[\d]+""\)", RegexOptions.IgnoreCase);
            String result = null;

            if (match.Success)
            {
                result = match.Groups[match.Groups.Count - 1].Value;
                result = MatchGetNumeric(result);
            }

            return new Variant(result).ToInt();
        }

        protected int GetAxisNumeric(string path, string pattern)
        {
            // A literal (Axis="n") is tried first, then Axis(Id="n"). For example, Drive(Axis="1")
            // gives 1 and Axis(Id="2")/X gives 2.
            Match match = Regex.Match(path, @"\(" + pattern + @"=""[\d]+""\)", RegexOptions.IgnoreCase);
            String result = null;

            if (match.Success)
            {
                result = match.Groups[match.Groups.Count - 1].Value;
                result = MatchGetNumeric(result);
            }
            else
            {
                match = Regex.Match(path, pattern + @"\(Id=""[\d]+""\)", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    result = match.Groups[match.Groups.Count - 1].Value;
                    result = MatchGetNumeric(result);
                }
            }

            return new Variant(result).ToInt();
        }

        protected string MatchGetNumeric(string match)
        {
            // Returns null when the matched text holds no digit.
            Match result = Regex.Match(match, @"[\d]+", RegexOptions.IgnoreCase);
            if (result.Success)
                return result.Groups[0].Value;

            return null;
        }

    }
}
