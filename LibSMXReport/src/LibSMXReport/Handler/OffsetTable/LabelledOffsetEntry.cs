/*
 * Describes one parameter in a binary image: where it sits (byte offset, bit offset and bit
 * length, kept in OffsetEntry), how to show it, and how to turn its raw bits into a display value.
 * FillOffset copies these settings from the child leaves of a NodeOffsetBase that IsOffsetNode
 * accepted. GetValue later reads the bits through a BinFileHandler, converts them according to
 * Typ, and maps the result through List or Dict when either was filled from "datalist". Entries
 * compare and sort by byte offset, then by bit offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.OffsetTable
{
    class LabelledOffsetEntry : OffsetEntry, IComparable
    {
        /// <summary>
        /// Labels indexed by the raw value, filled from a '|'-separated datalist when the node has
        /// no valuelist.
        /// </summary>
        public List<string> List;
        /// <summary>
        /// Maps raw value text to a label. The keys come from valuelist and the values from
        /// datalist, both '|'-separated.
        /// </summary>
        public Dictionary<string, string> Dict;
        /// <summary>
        /// One-based: FillOffset stores the node's GetAxis result plus 1.
        /// </summary>
        public int Axis { get; set; }
        public int Index { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }
        public bool Export { get; set; }
        public bool Visible { get; set; }
        public bool Internal { get; set; }
        public string RoundFkt { get; set; }
        public string NormFkt { get; set; }
        public string NormStyle { get; set; }
        public string NormConstFaktor { get; set; }
        public string Unit { get; set; }
        public string DispText { get; set; }
        public string ParamType { get; set; }
        public int Typ { get; set; }
        public string Table { get; set; }
        public List<Dependency> Dependencies { get; set; }
        public ValueResult Condition { get; set; }
        /// <summary>
        /// Checked by GetDisplayCondition against the binary; an empty list counts as displayable.
        /// </summary>
        public LinkedList<ValueResult> DisplayCondition { get; set; }


        public bool HasCondition { get { return Condition != null;} }
        public bool HasDependencies { get { return Dependencies.Count > 0; } }

        public LabelledOffsetEntry()
        {
            Export = false;
            Visible = false;
            Internal = false;
            List = new List<string>();
            Dict = new Dictionary<string, string>();
            Dependencies = new List<Dependency>();
            Condition = null;
            DisplayCondition = new LinkedList<ValueResult>();
        }

        /// <summary>
        /// Reference-type members such as List, Dict, Dependencies and DisplayCondition are shared
        /// with e, not copied, so adding to one entry's Dependencies also shows in the other.
        /// PopulateList and PopulateDict assign new collections, so they do not affect the copy.
        /// </summary>
        public LabelledOffsetEntry(LabelledOffsetEntry e) : base(e)
        {
            Axis = e.Axis;
            Index = e.Index;
            Path = e.Path;
            Name = e.Name;
            Export = e.Export;
            Visible = e.Visible;
            Internal = e.Internal;
            NormConstFaktor = e.NormConstFaktor;
            NormFkt = e.NormFkt;
            NormStyle = e.NormStyle;
            Unit = e.Unit;
            DispText = e.DispText;
            ParamType = e.ParamType;
            Typ = e.Typ;
            Table = e.Table;
            List = e.List;
            Dict = e.Dict;
            Dependencies = e.Dependencies;
            Condition = e.Condition;
            DisplayCondition = e.DisplayCondition;
        }

        /// <summary>
        /// Returns the label at index, or an empty string when List is null or index is past its
        /// end. A negative index is not checked, and the List indexer throws for it.
        /// </summary>
        public string GetListIndex(int index)
        {
            string val = "";
            if (List == null)
            {
                return val;
            }
            if (index < List.Count)
                val = List[index];
            return val;
        }

        /// <summary>
        /// Accepts a node whose children are all leaves and that can reach byteoffs, bitoffs and
        /// bitlength members. The one-argument GetMember also searches up through the parents, so a
        /// member found at a higher level satisfies this check, while FillOffset reads only the
        /// node's own children. The instance's own state is not used.
        /// </summary>
        public bool IsOffsetNode(NodeOffsetBase parent)
        {
            if (!parent.IsLeafParent())
                return false;
            if (parent.GetMember("byteoffs") == null)
                return false;
            if (parent.GetMember("bitoffs") == null)
                return false;
            if (parent.GetMember("bitlength") == null)
                return false;
            return true;
        }

        /// <summary>
        /// Reads each known child leaf of parent without searching ancestors. A missing member, or
        /// one whose value is null or IsNull, leaves the property as it was. The exceptions are
        /// normconstfactor, which then becomes null, and unit and paramtype, which become empty
        /// strings. Always returns true.
        /// </summary>
        public bool FillOffset(NodeOffsetBase parent)
        {
            Variant val;
            NodeOffsetBase n = parent.GetMember("visible", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    Visible = val.ToBool();
                }
            }
            n = parent.GetMember("internal", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    Internal = val.ToBool();
                }
            }
            n = parent.GetMember("normfkt", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    NormFkt = val.ToText();
                }
            }
            n = parent.GetMember("normconstfactor", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    NormConstFaktor = val.ToText();
                }
                else
                    NormConstFaktor = null;
            }
            n = parent.GetMember("normstyle", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    NormStyle = val.ToText();
                }
            }
            n = parent.GetMember("unit", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    Unit = val.ToText();
                }
                else
                    Unit = "";
            }
            n = parent.GetMember("paramtype", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    ParamType = val.ToText();
                }
                else
                    ParamType = "";
            }
            n = parent.GetMember("disptext", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    DispText = val.ToText();
                }
            }
            n = parent.GetMember("roundfkt", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    RoundFkt = val.ToText();
                }
            }
            n = parent.GetMember("typ", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    Typ = val.ToInt();
                }
            }

            n = parent.GetMember("byteoffs", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    ByteOffset = val.ToUShort();
                }
            }

            // Bit offset and bit length are read as short and narrowed to byte.
            n = parent.GetMember("bitoffs", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    BitOffset = (byte)val.ToShort();
                }
            }

            n = parent.GetMember("bitlength", false);
            if (n != null)
            {
                val = n.GetValue();
                if (val != null && !val.IsNull())
                {
                    BitLen = (byte)val.ToShort();
                }
            }
            // A zero or absent bitlength is replaced by a width chosen from Typ: 32 for 0x04 and
            // 0x0b, 8 for 0x05, 0x06 and 0x08, and 16 for 0x01, 0x07 and any other value. After
            // this step BitLen is never 0.
            if (BitLen == 0)
            {
                switch (Typ)
                {
                    case 0x01:
                        BitLen = 16;
                        break;
                    case 0x04:
                    case 0x0b:
                        BitLen = 32;
                        break;
                    case 0x05:
                        BitLen = 8;
                        break;
                    case 0x06:
                        BitLen = 8;
                        break;
                    case 0x07:
                        BitLen = 16;
                        break;
                    case 0x08:
                        BitLen = 8;
                        break;
                    default:
                        BitLen = 16;
                        break;
                }
            }
            // Adds one Dependency per child named dependency. Calling FillOffset again on the same
            // entry appends them a second time.
            foreach (NodeOffsetBase i in parent.ListMember("dependency"))
            {
                Dependency d = new Dependency(i);
                Dependencies.Add(d);
            }
            // A datalist alone fills List, while a datalist with a sibling valuelist fills Dict
            // instead. For datalist "Off|On", List becomes Off, On, so GetValue turns raw 1 into
            // "On".
            n = parent.GetMember("datalist", false);
            if (n != null)
            {
                NodeOffsetBase valueList = parent.GetMember("valuelist", false);
                if (valueList == null)
                {
                    val = n.GetValue();
                    if (val != null  && !val.IsNull())
                    {
                        String _d = val.ToText();
                        PopulateList(_d);
                    }
                }
                else
                {
                    Variant v = n.GetValue();
                    Variant v2 = valueList.GetValue();
                    if (v != null && !v.IsNull() && v2 != null && !v2.IsNull())
                    {
                        String _key = v2.ToText();
                        String _val = v.ToText();
                        PopulateDict(_key, _val);
                    }
                }
            }

            // Name is the normalized lower-case ClassName, which GetValue compares against fixed
            // names. Path uses the original element names with -n instance suffixes.
            Name = parent.ClassName;
            Path = parent.GetPathFormatted();
            Axis = parent.GetAxis() + 1;

            return true;
        }

        /// <summary>
        /// Fills the entry only when IsOffsetNode accepts node, and returns false otherwise.
        /// </summary>
        public bool AcceptOffset(NodeOffsetBase node)
        {
            if (IsOffsetNode(node))
            {
                return FillOffset(node);
            }
            return false;
        }

        /// <summary>
        /// Replaces List with a new list of the '|'-separated parts. Empty parts are kept, so
        /// "a||b" gives three labels.
        /// </summary>
        private void PopulateList(string value)
        {
            string[] list = value.Split('|');
            List = new List<string>();
            foreach (string s in list)
                List.Add(s);
        }

        /// <summary>
        /// Pairs the i-th key with the i-th value. The value text needs at least as many parts as
        /// the key text, and a repeated key makes Dictionary.Add throw.
        /// </summary>
        private void PopulateDict(string key, string value)
        {
            string[] keyList = key.Split('|');
            string[] valueList = value.Split('|');
            Dict = new Dictionary<string, string>();
            for (int i = 0; i < keyList.Length; i++)
                Dict.Add(keyList[i], valueList[i]);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two entries are equal when their byte and bit offsets match, regardless of name or
        /// length.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is LabelledOffsetEntry)
                return ((LabelledOffsetEntry)obj).ByteOffset == this.ByteOffset && ((LabelledOffsetEntry)obj).BitOffset == this.BitOffset;
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Orders by ByteOffset, then by BitOffset; any other kind of object compares as equal (0).
        /// </summary>
        int IComparable.CompareTo(object obj)
        {

            if (obj is LabelledOffsetEntry)
            {
                if (((LabelledOffsetEntry)obj).ByteOffset == this.ByteOffset)
                    return this.BitOffset.CompareTo(((LabelledOffsetEntry)obj).BitOffset);
                else
                    return this.ByteOffset.CompareTo(((LabelledOffsetEntry)obj).ByteOffset);
            }
            return 0;
        }

        /// <summary>
        /// Returns the path part that starts at the token, taken after its first '-' and cut at the
        /// next '/'. For example, token "axis" on "x/axis-2/y" gives "2". The path and the token
        /// are both lower-cased before the search.
        /// </summary>
        public Variant GetPathComponent(string token)
        {
            if(Path.ToLower().Contains(token.ToLower()))
            {
                string tmpPath = (Path).ToLower();
                string component = tmpPath.Substring(tmpPath.IndexOf(token.ToLower()));
                if (component.Contains("-"))
                    component = component.Substring(component.IndexOf("-") + 1);
                if (component.Contains("/"))
                    component = component.Substring(0, component.IndexOf("/"));
                return new Variant(component);
            }
            return null;
        }

        /// <summary>
        /// Reads Len bits at each condition's Offset with bit offset 0, and ANDs together whether
        /// each read value differs from Expected. The result is true only when every condition
        /// differs, and it is true for an empty DisplayCondition.
        /// </summary>
        public Variant GetDisplayCondition(ref BinFileHandler bin)
        {
            bool result = true;
            foreach (ValueResult vr in DisplayCondition)
            {
                Variant _expected = new Variant(vr.Expected);
                Variant _value = bin.GetOffsetBit(vr.Offset, 0, vr.Len);
                result &= (_expected != _value);
            }
            return new Variant(result);
        }

        /// <summary>
        /// Reads the raw bits, then applies the Typ-specific conversion, then the label lookups, in
        /// that order. The List and Dict lookups therefore see the converted value, not the raw
        /// one.
        /// </summary>
        public Variant GetValue(ref BinFileHandler bin)
        {
            Variant val = null;
            int _bitLen = 0;
            // When BitLen is 0 the width comes from Typ (32 for 0x04 and 0x0b, 8 for 0x06,
            // otherwise 16), and a zero bit offset then reads through GetOffsetV instead of
            // GetOffsetBit. FillOffset never leaves BitLen at 0, so entries filled through it take
            // the other branch.
            if (this.BitLen == 0)
            {
                switch (this.Typ)
                {
                    case 0x01:
                        _bitLen = 16;
                        break;
                    case 0x04:
                    case 0x0b:
                        _bitLen = 32;
                        break;
                    case 0x06:
                        _bitLen = 8;
                        break;
                    default:
                        _bitLen = 16;
                        break;
                }
                if (this.BitOffset == 0)
                {
                    val = bin.GetOffsetV(this.ByteOffset, _bitLen, true);
                }
                else
                {
                    val = bin.GetOffsetBit(this.ByteOffset, this.BitOffset, _bitLen);
                }
            }
            else
            {
                val = bin.GetOffsetBit(this.ByteOffset, this.BitOffset, this.BitLen);
            }
            // Typ 0x0b values are read as 32-bit floats with their 16-bit halves swapped. One
            // fixed integer value is passed on as that integer without conversion.
            if (this.Typ == 0x0b)
            {
                if (val.ToInt() == -266109057)
                {
                    val = new Variant(-266109057);
                }
                else
                {
                    // Swaps the two 16-bit halves of the integer's bytes before reading them as a
                    // float, so bytes b0 b1 b2 b3 become b2 b3 b0 b1. With little-endian order,
                    // raw 0x00003F80 gives bytes 80 3F 00 00, which are swapped to 00 00 80 3F,
                    // read as 1.0f.
                    Byte[] _tmp = BitConverter.GetBytes(val.ToInt());
                    byte _b1, _b2;
                    _b1 = _tmp[0];
                    _b2 = _tmp[1];
                    _tmp[0] = _tmp[2];
                    _tmp[1] = _tmp[3];

                    _tmp[2] = _b1;
                    _tmp[3] = _b2;
                    val = new Variant(BitConverter.ToSingle(_tmp, 0));
                    // These two names are turned from a cosine into degrees, so 0.5 gives 60.
                    if (Name == "mcostolanglex" || Name == "mcostolanglez")
                    {
                        val = new Variant(Math.Acos(val.ToDouble()) * 180 / Math.PI);
                    }
                    // For this name the square root is returned, so 4 gives 2.
                    if (Name == "mspeedlimitsqr")
                    {
                        val = new Variant(Math.Sqrt(val.ToDouble()));
                    }
                }
            }
            // Typ 0x08 and 0x0a turn a bit mask into the position of its lowest set bit, counted
            // from 1 for 0x08 and from 0 for 0x0a. Raw 4 (binary 100) gives 3 for 0x08 and 2 for
            // 0x0a. A value of 0 or a negative value skips the loop and gives 0.
            if (this.Typ == 0x08 || this.Typ == 0x0a)
            {
                int idx = 0;
                int _tmp = val.ToInt();
                int offs = 1;
                if (Typ == 0x0a)
                {
                    offs = 0;
                }
                for (int i = offs; _tmp > 0; i++, _tmp >>= 1)
                {
                    if ((_tmp & 0x01) == 1)
                    {
                        idx = i;
                        break;
                    }
                }
                val = new Variant(idx);
            }
            // An in-range index is replaced by its label; an out-of-range one keeps the numeric
            // value.
            if (List != null && List.Count > 0)
            {
                int index = val.ToInt();
                if (index < List.Count && index >= 0)
                    val = new Variant(List[index]);
            }
            // The Dict lookup uses the value's text; a value without a key is returned unchanged.
            if (Dict != null && Dict.Count > 0)
            {
                string index = val.ToText();
                if (Dict.ContainsKey(index))
                    val = new Variant(Dict[index]);
            }
            return val;
        }
    }
}
