/*
 * A named Variant, rendered as "name = text" or as the path segment (name="text"), with null
 * written when Value is missing.
 */
using System;

namespace LibLORLEVOReport.Handler.Tools
{
	class Pair
	{
		public Pair(string n, Variant v)
		{
			Name = n;
			Value = v;
		}

		public string Name { get; set; }
		public Variant Value { get; set; }

		/// <summary>
		/// Ordinal, case-sensitive comparison of Name only; Value is ignored.
		/// </summary>
		public bool Equals(string s)
		{
			return Name.Equals(s);
		}

		public override string ToString()
		{
			if (Value != null)
			{
				return Name + " = " + Value.ToText();
			}
			return Name + " = null";
		}

		public string ToPathPair()
		{
			if (Value != null)
			{
				return "(" + Name + "=\"" + Value.ToText() + "\")";
			}
			return "(" + Name + "=\"null\")";
		}
	}
}
