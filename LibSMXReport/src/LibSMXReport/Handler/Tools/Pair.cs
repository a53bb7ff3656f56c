/*
 * Binds a name to a Variant value and prints it as "name = value" or as a path filter such as
 * (id="5"), with a null value printed as null. Equals(string) compares the name only, ordinal and
 * case-sensitive.
 */
using System;

namespace LibSMXReport.Handler.Tools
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

        public bool Equals(string s)
        {
            return Name.Equals(s);
        }
        public override string ToString()
        {
            if (Value != null)
                return Name + " = " + Value.ToText();
            else
                return Name + " = null";
        }
        public string ToPathPair()
        {
            if (Value != null)
                return "(" + Name + "=\"" + Value.ToText() + "\")";
            else
                return "(" + Name + "=\"null\")";
        }
    }
}
