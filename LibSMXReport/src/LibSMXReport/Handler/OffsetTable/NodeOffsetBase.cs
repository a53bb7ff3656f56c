/*
 * A tree of XML elements used for the offset table. Parse reads elements, attributes and text from
 * an XmlTextReader into nodes with trimmed, lower-cased names, keeping the raw element name in
 * ClassNameOriginal. Lookups go by child name (FindMember, ListMember, and GetMember, which can
 * climb to parents), by slash-separated path with optional (Axis="n") or (Id="n") selectors, or by
 * byte offset, where any node whose children are all leaves is tried as a LabelledOffsetEntry.
 * JoinTree copies children of a matching general tree into this tree's leaf parents, and the path
 * and axis helpers walk up through Parent.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.OffsetTable
{
    using System;

    class NodeOffsetBase
    {
        /// <summary>
        /// Children in document order. Lookups that return the first match depend on this order.
        /// </summary>
        public List<NodeOffsetBase> Nodes;
        public List<Pair> Attributes;
        /// <summary>
        /// Null for the root, where GetPath, GetAxis and GetDepth stop.
        /// </summary>
        public NodeOffsetBase Parent;
        public Variant Value { get; set; }
        public string ClassName { get; set; }
        public string ClassNameOriginal { get; set; }
        public OffsetTableHandler Handler;
        private Variant ValueOriginal;

        /// <summary>
        /// Shares n's Nodes and Attributes lists rather than copying them. Value takes
        /// n.GetValue(), so a node without its own text gets its single child's value or a null
        /// Variant.
        /// </summary>
        public NodeOffsetBase(NodeOffsetBase n)
        {
            Nodes = n.Nodes;
            Parent = n.Parent;
            Value = n.GetValue();
            ClassName = n.ClassName;
            Attributes = n.Attributes;
            ValueOriginal = null;
        }
        public NodeOffsetBase(string name, NodeOffsetBase parent, OffsetTableHandler handler)
        {
            Nodes = new List<NodeOffsetBase>();
            Attributes = new List<Pair>();
            ClassName = name;
            Parent = parent;
            Value = null;
            ValueOriginal = null;
            Handler = handler;
        }

        public NodeOffsetBase(string name, NodeOffsetBase parent, Variant value)
        {
            Nodes = new List<NodeOffsetBase>();
            Attributes = new List<Pair>();
            ClassName = name;
            Parent = parent;
            Value = value;
            ValueOriginal = null;
        }

        /// <summary>
        /// Follows single-child chains down. For a root with one child that has two children, it
        /// returns that child.
        /// </summary>
        public NodeOffsetBase GetBaseNode()
        {
            if (Nodes.Count == 1)
            {
                return Nodes[0].GetBaseNode();
            }
            return this;
        }

        /// <summary>
        /// At a leaf parent, appends the children of general, which are the same node objects and
        /// keep general as their Parent. Elsewhere each child looks up its namesake in general with
        /// the ascending GetMember and recurses, and a null general ends that branch. The children
        /// are gathered into toAdd first so Nodes is not changed while general.Nodes is enumerated,
        /// which matters when general is this node.
        /// </summary>
        public void JoinTree(NodeOffsetBase general)
        {
            NodeOffsetBase tmp = null;
            List<NodeOffsetBase> toAdd = new List<NodeOffsetBase>();
            if (general == null)
            {
                return;
            }
            if (IsLeafParent())
            {
                foreach (NodeOffsetBase tb in general.Nodes)
                {
                    toAdd.Add(tb);
                }
                this.Nodes.AddRange(toAdd);
            }
            else
            {
                foreach (NodeOffsetBase n in this.Nodes)
                {
                    tmp = general.GetMember(n.ClassName);
                    n.JoinTree(tmp);
                }
            }
        }

        /// <summary>
        /// Collects leaf parents, the nodes that hold an entry's value leaves, not the leaves
        /// themselves.
        /// </summary>
        public void ListLeaves(List<NodeOffsetBase> outList)
        {
            if (IsLeafParent())
                outList.Add(this);
            else
            {
                foreach (NodeOffsetBase n in this.Nodes)
                {
                    n.ListLeaves(outList);
                }
            }
        }

        /// <summary>
        /// Strips the first and last character of each mireno_id value, for example the quotes in
        /// "\"A1\"", which gives A1. Values shorter than two characters make Substring throw.
        /// </summary>
        public void AppendMIRENO_ID(List<string> MIRENO)
        {
            if (IsLeaf())
            {
                if (ClassName.ToLower().Equals("mireno_id"))
                {
                    string tmp = GetValue().ToText();
                    if (tmp != null)
                        MIRENO.Add(tmp.Substring(1, tmp.Length - 2));
                }
            }
            else
            {
                foreach (NodeOffsetBase n in Nodes)
                {
                    n.AppendMIRENO_ID(MIRENO);
                }
            }
        }

        /// <summary>
        /// True when the node has neither an id nor an axis attribute. Names are compared
        /// case-sensitively, and Parse stores them lower-cased.
        /// </summary>
        public bool IsGeneral()
        {
            foreach (Pair p in Attributes)
            {
                if (p.Name.Equals("id"))
                    return false;
                if (p.Name.Equals("axis"))
                    return false;
            }
            return true;
        }

        public bool IsLeaf()
        {
            return Nodes.Count == 0;
        }

        /// <summary>
        /// True only for a node with at least one child where no child has children of its own; a
        /// leaf itself is not a leaf parent.
        /// </summary>
        public bool IsLeafParent()
        {
            if (IsLeaf())
                return false;
            foreach (NodeOffsetBase n in Nodes)
            {
                if (!n.IsLeaf())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Uses normalized names, for example "root/drive/axis".
        /// </summary>
        public string GetPath()
        {
            if (Parent == null)
                return ClassName;
            return Parent.GetPath() + "/" + ClassName;
        }

        /// <summary>
        /// Uses the raw element names and adds -n for an id attribute, where n is id+1. So &lt;Axis
        /// id="0"&gt; under &lt;Drive&gt; under &lt;Root&gt; gives "Root/Drive/Axis-1". The root
        /// never gets a suffix.
        /// </summary>
        public string GetPathFormatted()
        {
            string _name = ClassNameOriginal;
            int instance = -1;
            Variant _attribute = null;
            if (Parent == null)
                return _name;
            _attribute = GetAttribute("id");
            if (_attribute != null)
                instance = _attribute.ToInt() + 1;
            if (instance >= 0)
                return (Parent.GetPathFormatted()) + "/" + _name + "-" + instance;
            return (Parent.GetPathFormatted()) + "/" + _name;
        }

        /// <summary>
        /// Sums the axis attributes up the parent chain, plus the id of each node named axis. For
        /// &lt;Drive axis="1"&gt; containing &lt;Axis id="2"&gt;, the inner node gives 3.
        /// </summary>
        public int GetAxis()
        {
            int _axis = 0;
            Variant _attribute = null;
            _attribute = GetAttribute("axis");
            if(_attribute!=null)
                _axis = _attribute.ToInt();
            if (ClassName.ToLower().Equals("axis"))
            {
                _attribute = GetAttribute("id");
                if (_attribute != null)
                    _axis += _attribute.ToInt();
            }
            if (Parent == null)
                return _axis;
            return Parent.GetAxis() + _axis;
        }

        public bool HasAttributes()
        {
            return Attributes.Count > 0;
        }

        public void AddAttribute(string name, Variant value)
        {
            Attributes.Add(new Pair(name, value));
        }

        /// <summary>
        /// Returns the first attribute with exactly this name, or null.
        /// </summary>
        public virtual Variant GetAttribute(string name)
        {
            Pair found = null;
            found = Attributes.Find(p => name == p.Name);
            if (found != null)
                return found.Value;
            return null;
        }

        /// <summary>
        /// Searches this node's attributes, then its children depth-first, and returns the first
        /// match.
        /// </summary>
        public virtual Variant FindAttribute(string name)
        {
            Variant found = null;
            found = GetAttribute(name);
            if (found == null)
            {
                foreach (NodeOffsetBase node in this.Nodes)
                {
                    found = node.FindAttribute(name);
                    if (found != null)
                        break;
                }
            }
            return found;
        }

        /// <summary>
        /// Adds one child per element and recurses into non-empty ones, returning the number of
        /// elements created below this node. A child returns at the end tag that matches its own
        /// normalized name, so the caller continues with the next sibling. Empty elements get no
        /// recursion because no end tag follows them. Text replaces Value and ValueOriginal, so the
        /// last text run wins.
        /// </summary>
        public virtual int Parse(XmlTextReader Reader)
        {
            int result = 0;
            string nodeName;
            bool moreChildren = false;

            while (Reader.Read())
            {
                nodeName = NormalizeName(Reader.Name);
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    NodeOffsetBase n = new NodeOffsetBase(nodeName, this, this.Handler);
                    n.ClassNameOriginal = Reader.Name;
                    result++;
                    this.Nodes.Add(n);
                    moreChildren = !Reader.IsEmptyElement;
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            nodeName = NormalizeName(Reader.Name);
                            n.AddAttribute(nodeName, new Variant(Reader.Value));
                        }
                    }

                    if (moreChildren)
                        result += n.Parse(Reader);
                }
                else if (Reader.NodeType == XmlNodeType.EndElement)
                {
                    if (nodeName.Equals(ClassName))
                        return result;
                }
                else if (Reader.NodeType == XmlNodeType.Text)
                {
                    Value = new Variant(Reader.Value);
                    ValueOriginal = Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns all children with the given normalized name, in order, or an empty list when
        /// none match.
        /// </summary>
        public virtual List<NodeOffsetBase> ListMember(string name)
        {
            List<NodeOffsetBase> result = new List<NodeOffsetBase>();
            foreach (NodeOffsetBase node in Nodes)
            {
                if (node.ClassName.Equals(NormalizeName(name)))
                {
                    result.Add(node);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks in the node's own children first, then repeats the search at each ancestor. A name
        /// missing here can therefore resolve to a sibling of a parent.
        /// </summary>
        public virtual NodeOffsetBase GetMember(string name)
        {
            NodeOffsetBase result = null;
            result = FindMember(name);
            if (result == null && Parent != null)
            {
                result = Parent.GetMember(name);
            }
            return result;
        }

        /// <summary>
        /// With ascend false, only the node's own children are searched.
        /// </summary>
        public virtual NodeOffsetBase GetMember(string name, bool ascend)
        {
            NodeOffsetBase result = null;
            result = FindMember(name);
            if (result == null)
            {
                if (ascend && Parent != null)
                    result = Parent.GetMember(name);
            }
            return result;
        }

        protected virtual NodeOffsetBase FindMember(string name)
        {
            foreach (NodeOffsetBase node in Nodes)
            {
                if (node.ClassName.Equals(NormalizeName(name)))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// With an axis selector, any child named supervision matches whatever its value. Otherwise
        /// the selector's name is lower-cased, and the node's FindAttribute result is compared with
        /// the selector value using ==.
        /// </summary>
        protected virtual NodeOffsetBase FindMember(string name, Pair attribute)
        {
            foreach (NodeOffsetBase node in Nodes)
            {
                if (node.ClassName.Equals(NormalizeName(name)))
                {
                    if (attribute != null)
                    {
                        if (attribute.Name.ToLower().Equals("axis") && node.ClassName.ToLower().Equals("supervision"))
                        {
                            return node;
                        }
                        if (node.FindAttribute(attribute.Name.ToLower())==attribute.Value)
                        {
                            return node;
                        }
                    }
                    else
                        return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Never returns null: without its own Value and without exactly one child it returns a
        /// Variant wrapping null, so callers also check IsNull.
        /// </summary>
        public Variant GetValue()
        {
            if (Value != null)
                return Value;
            if (Nodes.Count == 1)
                return Nodes[0].GetValue();
            return new Variant(null);
        }

        public int GetDepth()
        {
            if (Parent == null)
            {
                return 0;
            }
            return Parent.GetDepth() + 1;
        }

        /// <summary>
        /// Trims and lower-cases the name; null stays null.
        /// </summary>
        protected string NormalizeName(string name)
        {
            if (name != null)
                return name.Trim().ToLower();
            else
                return name;
        }

        /// <summary>
        /// Consumes one '/'-separated segment per level, case-insensitively. A segment equal to
        /// this node's name is skipped. Otherwise an optional (Axis="n") selector, or failing that
        /// an (Id="n") selector, is cut off, and the rest names the child. For
        /// "drive/axis(Id="1")/speed" on the drive node, the axis child with id 1 is found and then
        /// asked for "speed". A null path, reached after the last segment, returns the current
        /// node, and an unmatched segment returns null.
        /// </summary>
        public NodeOffsetBase GetByPath(string path)
        {
            string toGo = null, rest = null, member = null;
            NodeOffsetBase n = null;
            Pair attr = null;
            if (path == null)
            {
                return this;
            }
            if (path.ToLower().Equals(ClassName.ToLower()))
                return this;

            if (path.Contains("/"))
            {
                toGo = path.Substring(0, path.IndexOf("/"));
                rest = path.Substring(path.IndexOf("/") + 1);
            }
            else
                toGo = path;

            if (toGo.ToLower().Equals(ClassName.ToLower()))
            {
                return GetByPath(rest);
            }
            attr = ExtractAttribute(toGo, "Axis");
            if (attr == null)
            {
                attr = ExtractAttribute(toGo, "Id");
            }
            if (attr != null)
            {
                member = toGo.Replace(attr.ToPathPair(), "");
            }
            else
                member = toGo;
            n = FindMember(member, attr);
            if (n != null)
            {
                return n.GetByPath(rest);
            }
            return null;
        }

        /// <summary>
        /// Matches text such as (Axis="12") in any letter case. It returns a Pair named by the
        /// attribute parameter, here "Axis" or "Id", with the digits "12" as its value, or null
        /// when no such text is present.
        /// </summary>
        protected Pair ExtractAttribute(string input, string attribute)
        {
            Match m = Regex.Match(input, @"\(" + attribute + "=\"[\\d]+\"\\)", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                Match n = Regex.Match(m.Groups[0].Value, @"[\d]+", RegexOptions.IgnoreCase);
                if (n.Success)
                {
                    return new Pair(attribute, new Variant(n.Groups[0].Value));
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first search for the first leaf parent whose entry matches. With search false, the
        /// byte and bit offsets must equal byteAddr and bitAddr. With search true, byteAddr only
        /// has to fall in [ByteOffset, ByteOffset + ByteLen).
        /// </summary>
        public LabelledOffsetEntry GetByOffset(int byteAddr, int bitAddr, int bitLen, bool search = false)
        {
            LabelledOffsetEntry le = new LabelledOffsetEntry();
            if (le.IsOffsetNode(this))
            {
                if (HasAttributes())
                {
                    Variant attrCondition = GetAttribute("condition");
                    // A condition attribute whose Len is not 16 causes the node to be skipped when
                    // the first binary is loaded and the bits read for it differ from Expected.
                    if (attrCondition != null)
                    {
                        ValueResult rCondition = new ValueResult(attrCondition);
                        if (rCondition.Len != 16
                            && Handler.Tools.Binary != null && Handler.Tools.Binary[0] != null
                            && Handler.Tools.Binary[0].GetOffsetBit(rCondition.Offset, rCondition.Len, 1).ToInt()
                            != rCondition.Expected)
                        {
                            return null;
                        }
                    }
                }
                le.FillOffset(this);
                if (search == false)
                {
                    if (le.ByteOffset == byteAddr && le.BitOffset == bitAddr)
                        return le;
                    return null;
                }
                // For example, ByteOffset 10 with ByteLen 4 matches a byteAddr of 10 through 13.
                if (le.ByteOffset <= byteAddr && (le.ByteOffset + le.ByteLen) > byteAddr)
                    return le;
                return null;
            }
            foreach (NodeOffsetBase n in Nodes)
            {
                le = n.GetByOffset(byteAddr, bitAddr, bitLen, search);
                if (le != null)
                {
                    return le;
                }
            }
            return null;
        }

        /// <summary>
        /// Indents each level by depth with tabs and prints only element names, not values or
        /// attributes.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            string id = new string('\t', GetDepth());
            result = id + "<" + this.ClassName + ">\n";
            foreach (NodeOffsetBase node in this.Nodes)
            {
                result += node.ToString() + "\n";
            }
            result += id + "</" + this.ClassName + ">";
            return result;
        }

        /// <summary>
        /// Appends n without setting its Parent.
        /// </summary>
        public void Add(NodeOffsetBase n)
        {
            Nodes.Add(n);
        }
    }
}
