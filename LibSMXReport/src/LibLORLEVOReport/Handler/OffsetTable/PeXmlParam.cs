/*
 * Reads one parameter description from a NodePeXml node into text fields, then derives an axis
 * number, an index and a slash path from its ID. The ID is a path carrying qualifiers such as
 * (Axis="2") and (Id="0"). Regex helpers find these qualifiers and pull out their digits, and
 * Variant turns the digits into an int.
 */
using System;
using LibLORLEVOReport.Handler.Xml;
using LibLORLEVOReport.Handler.Tools;

namespace LibLORLEVOReport.Handler.OffsetTable
{
	class PeXmlParam
	{
		public String ID;
		public String DispText;
		public String Desc;
		public String Min;
		public String Max;
		public String Unit;
		public String IgnoreAttr;

		public bool Valid {
			get {
				return ID != null && DispText != null;
			}
		}

		public int Axis {
			get {
				if(ID == null)
				{
					return -1;
				}
				return GetAxisNumeric(ID, "Axis");
			}
		}

		public int Index {
			get {
				if(ID == null)
				{
					return -1;
				}
				return GetPathNumeric(ID, "Id");
			}
		}

		public String Path {
			get {
				if (ID == null)
				{
					return null;
				}
				return ("/" + StripPath(ID));
			}
		}

		public PeXmlParam()
		{

		}

		/// <summary>
		/// Nodes whose ClassName is not "parameter" leave every field null, so Valid is false.
		/// </summary>
		public PeXmlParam(NodePeXml n)
		{
			if(!n.ClassName.Equals("parameter"))
			{
				return;
			}
			ID = n.ExportChild("mireno_id");
			if (ID != null)
			{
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

		protected String StripPath(String path)
		{
			System.Text.RegularExpressions.Match match = null;

			String realPath = path;
			if (path == null)
			{
				return null;
			}

			// Only the first Axis qualifier is found, and Replace then removes every copy of that
			// same text: Foo(Axis="2")/Bar(Id="0") becomes Foo/Bar(Id="0").
			match = System.Text.RegularExpressions.Regex.Match(path, "\\(Axis=\"[\\d]+\"\\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			if (match.Success)
			{
				for (int idx = 0; idx < match.Groups.Count; idx++)
				{
					realPath = realPath.Replace(match.Groups[idx].ToString(), "");
				}
			}

			// Each Id qualifier turns into a one-based suffix, so Foo/Bar(Id="0") becomes
			// Foo/Bar-1, which Path returns as /Foo/Bar-1.
			while (realPath.Contains("(Id"))
			{
				String id = realPath.Substring(realPath.IndexOf("(Id="));
				id = id.Substring(0, id.IndexOf(")") + 1);
				int idx = GetPathNumeric(id, "Id") + 1;
				realPath = realPath.Replace(id, "-" + idx);
			}
			return realPath;
		}

		protected int GetPathNumeric(String path, String pattern)
		{
			// The pattern has no capturing group, so the last group is the whole match, and
			// MatchGetNumeric keeps its first run of digits. With no match, Variant(null).ToInt()
			// fails to parse, logs the error and yields 0.
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(path, pattern + "=\"[\\d]+\"\\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			String numeric = null;

			if (match.Success)
			{
				numeric = match.Groups[match.Groups.Count - 1].Value;
				numeric = MatchGetNumeric(numeric);
			}
			return new Variant(numeric).ToInt();
		}

		protected int GetAxisNumeric(String path, String pattern)
		{
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(path, "\\(" + pattern + "=\"[\\d]+\"\\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			String numeric = null;

			if (match.Success)
			{
				numeric = match.Groups[match.Groups.Count - 1].Value;
				numeric = MatchGetNumeric(numeric);
			} else
			{
				// Fallback form, where the axis number sits in an Id qualifier right after the
				// pattern text, as in Axis(Id="1").
				match = System.Text.RegularExpressions.Regex.Match(path, pattern + "\\(Id=\"[\\d]+\"\\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				if (match.Success)
				{
					numeric = match.Groups[match.Groups.Count - 1].Value;
					numeric = MatchGetNumeric(numeric);
				}
			}
			return new Variant(numeric).ToInt();
		}

		protected String MatchGetNumeric(String match)
		{
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(match, "[\\d]+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

			if (m.Success) {
				return m.Groups[0].Value;
			}
			return null;
		}
	}
}
