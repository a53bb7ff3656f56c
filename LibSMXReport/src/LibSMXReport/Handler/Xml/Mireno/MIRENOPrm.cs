/*
 * Describes one parameter of a MIRENO template and reads its value from a binary file.
 * NodeMIRENOLoad builds one instance for each prm element, passing in the running byte offset and
 * the language number, and then calls Parse to fill the metadata from the element's children. The
 * type attribute selects the byte width, and GetNextOffset gives the offset of the next parameter,
 * so parameters sit back to back. Later, GetValue decodes the stored bytes, and GetPath and
 * GetIDShort derive display strings from ID.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Linq;

using SMXSharedLib;

namespace LibSMXReport.Handler.Xml.Mireno
{
    using Handler.Tools;

    /// <summary>
    /// Parameter Table Descriptor
    /// </summary>
    class MIRENOPrm : IComparable
    {
        #region Variables
        public string ID;
        public string Name;
        /// <summary>
        /// Holds the type name taken from a type attribute (for example "int32_t"), not a number;
        /// GetLen and GetSigned interpret it.
        /// </summary>
        public string Len;
        public string Unit;
        public string Description;
        /// <summary>
        /// Byte position of this parameter in the binary, fixed when the object is constructed.
        /// </summary>
        public int Offset;
        public int Value;
        public bool Visible;
        public int Language;
        public int Index;
        public int Axis;
        /// <summary>
        /// Stays null unless a PrmList element is parsed; when set, GetValue turns raw numbers into
        /// list entries.
        /// </summary>
        public List<string> List;
        #endregion
        #region constructor
        public MIRENOPrm(int offset, int lang)
        {
            Offset = offset;
            ID = null;
            Name = null;
            Len = "";
            Unit = "";
            Index = 0;
            Axis = 0;
            Value = 0;
            List = null;
            Visible = true;
            Language = lang;
            Description = "";
        }
        #endregion
        #region Functions
        /// <summary>
        /// Orders parameters by their nbr index, so sorting puts them in index order rather than
        /// file order.
        /// </summary>
        int IComparable.CompareTo(Object obj)
        {
            MIRENOPrm o = (MIRENOPrm)obj;
            return this.Index - o.Index;
        }

        #region lookup for MIRENO types
        /// <summary>
        /// Maps type names to byte widths; any other type name gives a width of 0 in GetLen.
        /// </summary>
        public static Dictionary<string, int> VarLen = new Dictionary<string, int>()
        {
            {"uint16_t", 2},
            {"int16_t", 2},
            {"uint32_t", 4},
            {"int32_t", 4}
        };
        /// <summary>
        /// Maps the language number to the suffix that localized element names end with; 0 means
        /// the unsuffixed element.
        /// </summary>
        public static Dictionary<int, string> LangID = new Dictionary<int, string>()
        {
            {0, ""},
            {1, "_EN"},
            {2, "_IT"}
        };

        #endregion
        // Calculate len based on table
        public int GetLen()
        {
            // An unknown or empty type gives 0, so the next parameter gets the same offset as this
            // one.
            if (VarLen.ContainsKey(Len))
            {
                return VarLen[Len];
            }
            return 0;
        }
        // If len starts with u then it is unsigned
        public bool GetSigned()
        {
            // "uint16_t" counts as unsigned and "int16_t" as signed; an empty type counts as
            // signed.
            return !Len.StartsWith("u");
        }
        // Calculate next offset value
        public int GetNextOffset()
        {
            return (Offset + GetLen());
        }

        /// <summary>
        /// Reads GetLen() bytes at Offset with the derived signedness. If a list is present, the
        /// number is used as an index: a value of 2 with list "Off|On|Auto" gives "Auto", and an
        /// out-of-range number is returned unchanged.
        /// </summary>
        public Variant GetValue(ref BinFileHandler bin)
        {
            Variant ret = null;

            ret = bin.GetOffsetV(Offset, GetLen(), GetSigned());
            if (List != null)
            {
                var index = ret.ToInt();
                if (index >= 0 && index < List.Count)
                    ret = new Variant(List[index]);
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// Reads forward until the closing prm element, so the caller's reader ends up after this
        /// parameter.
        /// </summary>
        public int Parse(XmlTextReader Reader)
        {
            int ret = 0;
            while(Reader.Read()) {
                string name = Reader.Name.ToLower();
                string xmlname = Reader.Name;
                if(Reader.HasAttributes) {
                    // A type attribute on any element inside the parameter sets Len; the last one
                    // read wins.
                    while(Reader.MoveToNextAttribute()) {
                        name = Reader.Name.ToLower();
                        if(name.Equals("type")) {
                            Len = Reader.Value;
                        }
                    }
                    Reader.MoveToElement();
                }
                if(Reader.NodeType == XmlNodeType.Element && !Reader.IsEmptyElement) {
                    // Moves to the element's content; only a direct text node is stored, under the
                    // element name in its original case.
                    Reader.Read(); // Skip node
                    if(Reader.NodeType == XmlNodeType.Text) {
                        AddElement(xmlname, Reader.Value);
                    }
                }
                // name holds the last attribute name when the element had attributes, and the
                // lowercased element name otherwise.
                if (Reader.NodeType == XmlNodeType.EndElement && name.Equals("prm")) {
                    return ret;
                }
            }
            return ret;
        }
        private bool AddElement(string name, string value)
        {
            if(name.Equals("PrmInvisible")) {
                if(value.Equals("1")) {
                    Visible = false;
                }
            } else if(name.StartsWith("PrmName")) {
                // An element for the configured language replaces the current value, while any
                // other one only fills an empty field. With language 1, "PrmName" followed by
                // "PrmName_EN" ends as the English text, and the reverse order keeps the English
                // text too.
                if(MatchesLanguage(name) || Name == null) {
                    Name = value;
                }
            } else if(name.StartsWith("MIRENO-Id")) {
                if(MatchesLanguage(name) || ID == null) {
                    ID = value;
                }
            } else if(name.Equals("PrmUnit")) {
                Unit = value;
            } else if(name.StartsWith("PrmList")) {
                if(MatchesLanguage(name) || List == null)
                    PopulateList(value);
            } else if(name.StartsWith("PrmDesc")) {
                if(MatchesLanguage(name) || Description == null)
                    Description = value;
            }
            return true;
        }
        private bool MatchesLanguage(String name)
        {
            // Language numbers outside the suffix table never match.
            if(Language < 0 || Language > LangID.Count-1)
                return false;
            // Language 0 matches only names without an underscore, because every name ends with
            // the empty suffix.
            if (Language == 0 && name.Contains('_'))
                return false;
            if (name.EndsWith(LangID[Language]))
                return true;
            return false;
        }
        public string GetPath()
        {
            string str = ID.Replace("<", "");
            str = str.Replace(">", "");
            str = str.Replace("&lt;", "");
            str = str.Replace("&gt;", "");
            // Strips literal and escaped angle brackets and keeps the text after the first '/':
            // "<A/B>" gives "B". If there is no '/', IndexOf returns -1 and the whole string is
            // kept.
            return (str.Substring(str.IndexOf('/')+1));
        }
        public string GetIDShort()
        {
            string name = ID;
             string tmp = null;

            name = name.Replace("&lt;", "");
            name = name.Replace("&gt;", "");
            name = name.Replace("<", "");
            name = name.Replace(">", "");
            name = name.Substring(name.IndexOf('/')+1);
            // If a '(' comes before a ')', the text between them is returned: "Grp/Speed (RPM)"
            // gives "RPM".
            if(name.Contains("(")
            && name.Contains(")")
            && name.IndexOf("(") < name.IndexOf(")")) {
                tmp = name;
                tmp = tmp.Substring(tmp.IndexOf("("));
                tmp = tmp.Substring(1, tmp.IndexOf(")")-1);
                name = tmp;
            } else {
                // note: if this is a 3-Line table we want to give both lines:
                Variant tail = new Variant(name.Substring(Math.Max(0, name.Length - 2)));
                // Names over 31 characters are cut. If the last two characters are numeric, 28
                // characters are kept and the number is appended after a space, so the
                // 31-character limit is still met.
                if(name.Length > 31) {
                    if (tail.IsNumeric()) {
                        name = name.Substring(0, 28);
                        name = name + " " + tail.ToInt().ToString();
                    }
                    else {
                        name = name.Substring(0, 31);
                    }
                }        
            }
            return name;
        }
        private void PopulateList(string value)
        {
            // Each '|'-separated option becomes one entry, and the list built here replaces any
            // earlier list.
            string[] opts = value.Split('|');

            List = new List<string>();
            foreach(string o in opts) {
                List.Add(o);
            }
        }

        public override string ToString()
        {
            return "MIRENOPrm at offset "+Offset.ToString();
        }
    }
}
