using System;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.OffsetTable
{
    /// <summary>
    /// A condition of a parameter, written "byte#n=value", e.g. "12#3=1": the value expected at
    /// byte offset 12, where n is the bit (or 16 for a whole word) that is compared.
    /// </summary>
    class ValueResult
    {
        public int Offset { get; set; }
        public int Len { get; set; }
        public int Expected { get; set; }

        public ValueResult(Variant condition)
        {
            string text = condition.ToText();
            string[] parts = text.Split('#');
            string[] rest = parts[1].Split('=');
            Offset = new Variant(parts[0].Trim()).ToInt();
            Len = new Variant(rest[0].Trim()).ToInt();
            Expected = new Variant(rest[1].Trim()).ToInt();
        }

        public override string ToString()
        {
            return Offset + "#" + Len + "=" + Expected;
        }
    }
}
