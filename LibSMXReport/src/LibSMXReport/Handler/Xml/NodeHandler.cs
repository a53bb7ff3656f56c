/*
 * Builds a tree of report nodes from XML and then runs it to compute values and fill shared
 * device, accumulator and log state. Parse reads elements recursively and creates a child for each
 * one through GetNode. AcceptNode lets a node keep some named children in its own fields instead
 * of in Nodes. Proceed then walks the tree: each node checks GetCondition, works out its Value
 * (often from its children or from the shared HandlerHub in Tools), may apply DoAccumulate, and
 * reports one progress step. Tools is copied from the parent when a node is built, so a parent
 * must have it before its children are parsed, and Parse must finish before Proceed runs.
 */
using LibSMXReport.Handler.Devices;
using LibSMXReport.Handler.PLC.EADef;
using LibSMXReport.Handler.Tools;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// Sets Value to the current local time as text, using DateTime.ToString with the current
    /// culture. It checks no condition and runs no children.
    /// </summary>
    class NodeDateTime : Node
    {
        public NodeDateTime(string name, Node parent) : base(name, parent) { }
        public override void Proceed()
        {
            DateTime now = DateTime.Now;
            Value = new Variant(now.ToString());
            DoAccumulate();
            Tools.ReportProgress();
        }
    }

    /// <summary>
    /// Creates or updates one Device in Tools.Devices from up to four child nodes that AcceptNode
    /// stores in fields rather than in Nodes.
    /// </summary>
    class NodeDevice : Node
    {
        /// <summary>
        /// Children named devindex, devid, devflags and devcycle; each stays null when its element
        /// is absent.
        /// </summary>
        protected Node DevIndex;
        protected Node DevID;
        protected Node DevFlags;
        protected Node DevCycle;

        public NodeDevice(string name, Node parent) : base(name, parent) 
        {
            DevIndex = null;
            DevID = null;
            DevFlags = null;
            DevCycle = null;
        }

        /// <summary>
        /// Returns 0, so this node and everything under it add no steps to a parent's GetSteps
        /// total, although Proceed still calls ReportProgress once.
        /// </summary>
        public override int GetSteps()
        {
            int sum = 0;
            return sum;
        } 

        /// <summary>
        /// Does nothing without a devindex child. Otherwise it looks up the device by that index
        /// and adds a new Device if none exists, so repeated runs with the same index update one
        /// entry. Each of ID, Cycle and Flags is written only when its child exists; otherwise the
        /// device keeps its earlier value.
        /// </summary>
        public override void Proceed()
        {
            DeviceHandler devs = Tools.Devices;
            Device dev = null;
            int Index = 0;

            // A false condition or a cancelled run skips the node but still reports its one
            // progress step.
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }

            if (DevIndex == null)
            {
                Tools.ReportProgress();
                return;
            }
            // The child must run before its value is read, because Proceed is what sets Value for
            // computed nodes.
            DevIndex.Proceed();
            Index = DevIndex.GetValue().ToInt();
            dev = devs.Get(Index);
            if (dev == null)
            {
                dev = new Device();
                dev.Index = Index;
                devs.Add(dev);
            }

            if (DevID != null)
            {
                DevID.Proceed();
                dev.ID = DevID.GetValue().ToInt();
            }

            if (DevCycle != null)
            {
                DevCycle.Proceed();
                dev.Cycle = DevCycle.GetValue().ToInt();
            }

            if (DevFlags != null)
            {
                DevFlags.Proceed();
                dev.Flags = DevFlags.GetValue().ToInt();
            }
            Tools.ReportProgress();
        }

        /// <summary>
        /// Parse passes names through NormalizeName, so these lower-case checks also match
        /// mixed-case tags. Returning true keeps the node out of Nodes, so the inherited ToString
        /// and Trace do not show these four children.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if(name.Equals("devindex"))
            {
                DevIndex = n;
                return true;
            }
            else if (name.Equals("devid"))
            {
                DevID = n;
                return true;
            }
            else if (name.Equals("devcycle"))
            {
                DevCycle = n;
                return true;
            }
            else if (name.Equals("devflags"))
            {
                DevFlags = n;
                return true;
            }

            return base.AcceptNode(name, n);
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public override string Trace()
        {
            return base.Trace();
        }
    }

    /// <summary>
    /// Reads Count fixed-size EMU records from a binary file into a Device. The node's own value is
    /// the start offset, and the size attribute picks the record layout.
    /// </summary>
    class NodeDeviceEMU : Node
    {
        /// <summary>
        /// Byte offsets inside one record. Field n of record i is read at start + offset + i *
        /// size; for example, with start 100, size 8 and i = 2, the OFFSET_INPUT byte is at 100 + 6
        /// + 16 = 122.
        /// </summary>
        private static int OFFSET_LOOPBACK = 7;
        private static int OFFSET_INPUT = 6;

        private static int OFFSET_FLAGS = 2;

        private static int OFFSET_LOOPBACK_COMPACT = 10;
        private static int OFFSET_INPUT_COMPACT = 8;

        private static int OFFSET_LOOPBACK_SMX31 = 8;
        private static int OFFSET_INPUT_SMX31 = 6;

        /// <summary>
        /// Record sizes that select a layout. Any other size adds no records.
        /// </summary>
        private static int SIZE_100 = 8;
        private static int SIZE_SMX31 = 10;
        private static int SIZE_COMPACT = 12;
        public NodeDeviceEMU(string name, Node parent) : base(name, parent) { }

        public override void Proceed()
        {
            int DevIndex = 0;
            int fileno = 0;
            int size = 0;
            int Count = 0;
            Variant param = null;

            // fileno is looked up with FindAttribute, which also searches descendants; the other
            // attributes come only from this node. All of them default to 0.
            if (FindAttribute("fileno") != null)
            {
                fileno = GetAttribute("fileno").ToInt();
            }
            param = GetAttribute("index");
            if (param != null)
            {
                DevIndex = param.ToInt();
            }
            param = GetAttribute("count");
            if (param != null)
            {
                Count = param.ToInt();
            }
            param = GetAttribute("size");
            if (param != null)
            {
                size = param.ToInt();
            }

            BinFileHandler bf = Tools.GetBinary(fileno);
            Device dev = Tools.Devices.Get(DevIndex);
            // A missing binary file or an unknown device index loads nothing.
            if (bf == null || dev == null)
            {
                Tools.ReportProgress();
                return;
            }

            // Only this layout clears the device's EMU list first. The compact and SMX31 layouts
            // append to whatever the device already holds.
            if (size == SIZE_100)
            {
                if (dev.EMU != null)
                {
                    dev.EMU.Clear();
                }
                for (int i = 0; i < Count; ++i)
                {
                    DeviceEMU EMU = new DeviceEMU();
                    // In this layout Loopback and Output are single bytes converted with ToInt.
                    // GeneralFlags is two bytes in every layout.
                    EMU.Loopback = bf.GetOffsetV(GetValue().ToInt() + OFFSET_INPUT + i * size, 1, false).ToInt(); ;
                    EMU.GeneralFlags = bf.GetOffsetV(GetValue().ToInt() + OFFSET_FLAGS + i * size, 2, false).ToInt();
                    EMU.Output = bf.GetOffsetV(GetValue().ToInt() + OFFSET_LOOPBACK + i * size, 1, false).ToInt();
                    dev.AddEMU(EMU);
                }
            }
            else if (size == SIZE_COMPACT)
            {
                for (int i = 0; i < Count; ++i)
                {
                    DeviceEMU EMU = new DeviceEMU();
                    // In the 10- and 12-byte layouts, Loopback and Output are two-byte fields
                    // converted with ToBitIndex rather than ToInt.
                    EMU.Loopback = bf.GetOffsetV(GetValue().ToInt() + OFFSET_INPUT_COMPACT + i * size, 2, false).ToBitIndex();
                    EMU.GeneralFlags = bf.GetOffsetV(GetValue().ToInt() + OFFSET_FLAGS + i * size, 2, false).ToInt();
                    EMU.Output = bf.GetOffsetV(GetValue().ToInt() + OFFSET_LOOPBACK_COMPACT + i * size, 2, false).ToBitIndex();
                    dev.AddEMU(EMU);
                }
            }
            else if (size == SIZE_SMX31)
            {
                for (int i = 0; i < Count; ++i)
                {
                    DeviceEMU EMU = new DeviceEMU();
                    EMU.Loopback = bf.GetOffsetV(GetValue().ToInt() + OFFSET_INPUT_SMX31 + i * size, 2, false).ToBitIndex();
                    EMU.GeneralFlags = bf.GetOffsetV(GetValue().ToInt() + OFFSET_FLAGS + i * size, 2, false).ToInt();
                    EMU.Output = bf.GetOffsetV(GetValue().ToInt() + OFFSET_LOOPBACK_SMX31 + i * size, 2, false).ToBitIndex();
                    dev.AddEMU(EMU);
                }
            }

            Tools.ReportProgress();
        }
    }

    /// <summary>
    /// Loads an EADef for one device, either from a TOC struct array when ReportGenerator.IsTOC is
    /// set or from a binary file otherwise.
    /// </summary>
    class NodeEADef : Node
    {
        /// <summary>
        /// Optional child named index. When present, its computed value overrides the index
        /// attribute.
        /// </summary>
        private Node NodeIndex;
        public NodeEADef(string name, Node parent) : base(name, parent)
        {
            NodeIndex = null;
        }

        /// <summary>
        /// In TOC mode, arr gets count * 2 entries from the class's struct array and is passed to
        /// Fill, and also to Append when extend is set. Otherwise, count entries of len bytes each
        /// are read from the binary at offset. With extend, they are only appended; without it,
        /// they go to Deserialize.
        /// </summary>
        private void LoadEADef(int offset, EADef EA,  uint count, uint len, int binIndex, bool extend, int ClassID, int ClassIndex)
        {
            int[] arr;
            BinFileHandler bf = Tools.Binary[binIndex];
            arr = new int[count];
            //offset TOC
            if (ReportGenerator.IsTOC)
            {
                arr = new int[count * 2];
                byte[] data;
                int cnt = (int)len;

                data = Tools.GetTocStructArray(ClassID, ClassIndex);
                if(data.Length == 0)
                {
                    // An empty struct array sends the code into the branch that fills every entry
                    // with -1.
                    ClassID = 0;
                }

                BinData bd = new BinData(ref data, offset, cnt);
                // For class ID 12352, each entry takes one whole byte, read from offset + i.
                if (ClassID == 12352)
                {
                    for(int i = 0; i < arr.Length; ++i)
                    {
                        bd = new BinData(ref data, offset + i, 1);
                        arr[i] = bd.ToByte();
                    }
                } 
                else if (ClassID != 0)
                {
                    // For other non-zero class IDs, each byte gives two 4-bit entries, low nibble
                    // first. For example, byte 0x3A at offset gives arr[0] = 10 and arr[1] = 3;
                    // arr[3] is the high nibble of the byte at offset + 1.
                    for(int i = 0; i < arr.Length; ++i)
                    {
                        bd = new BinData(ref data, offset + (i / 2), 1);
                        if (i % 2 == 0)
                        {
                            arr[i] = bd.ToByte() & 0xF;
                        }
                        else
                        {
                            arr[i] = (bd.ToByte() >> 4) & 0xF;
                        }
                    }
                }
                else
                {
                    for(int i = 0; i < arr.Length; ++i)
                    {
                        arr[i] = -1;
                    }   
                }
                EA.Fill(ref arr);

                if (extend)
                {
                    EA.Append(ref arr);
                }
            }
            else
            {
                for (int i = 0; i < arr.Length; ++i)
                {
                    // Entries are consecutive. With len 2 and offset 40, entry 0 is read from
                    // bytes 40–41 and entry 1 from bytes 42–43.
                    arr[i] = bf.GetOffsetV(offset + i * (int)len, (int)len, true).ToInt();
                }
                if (extend)
                {
                    EA.Append(ref arr);
                    return;
                }
                EA.Deserialize(ref arr);
            }
        }

        /// <summary>
        /// Reads the attributes, picks the device, and passes the node's own value as the start
        /// offset to LoadEADef. The size attribute is used as the entry count.
        /// </summary>
        public override void Proceed()
        {
            int Index = 0;
            int size = 0;
            int fileno = 0;
            int classID = 0;
            int classIndex = 0;
            // When no len attribute is given, each entry is one byte long.
            uint len = 1;
            bool extend = false;
            bool compact = false;
            Variant param = null;

            if (FindAttribute("fileno") != null)
            {
                fileno = GetAttribute("fileno").ToInt();
            }

            param = GetAttribute("index");
            if (param != null)
            {
                Index = param.ToInt();
            }

            // The index child is run here, so its value wins over the index attribute.
            if (NodeIndex != null)
            {
                NodeIndex.Proceed();
                Index = NodeIndex.GetValue().ToInt();
            }

            param = GetAttribute("len");
            if (param != null)
            {
                len = (uint)param.ToUInt();
            }

            param = GetAttribute("size");
            if (param != null)
            {
                size = param.ToInt();
            }

            
            param = GetAttribute("compact");
            if (param != null)
            {
                compact = param.ToBool();
            }

            param = GetAttribute("extended");
            if (param != null)
            {
                extend = param.ToBool();
            }
            param = GetAttribute("classid");
            if (param != null)
            {
                classID = param.ToInt();
            }
            param = GetAttribute("classindex");
            if (param != null)
            {
                classIndex = param.ToInt();
            }
            // An unknown device index skips loading but still reports progress.
            Device dev = Tools.Devices.Get(Index);
            if (dev == null)
            {
                Tools.ReportProgress();
                return;
            }
            // With compact set, the device's EA is replaced by a new EADefBase before loading, so
            // earlier definitions are dropped.
            if (compact)
            {
                dev.EA = new EADefBase();
            }
            // If size is missing, the count is 0. In binary mode nothing is read; in TOC mode an
            // empty array is still passed to Fill.
            LoadEADef(GetValue().ToInt(), dev.EA, (uint)size, len, fileno, extend, classID, classIndex);
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("index"))
            {
                NodeIndex = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }

    /// <summary>
    /// In TOC mode, sets Value to the head index that Tools.GetTocStructHeadIndex returns for the
    /// class ID and index from its two child nodes.
    /// </summary>
    class NodeGetHead : Node
    {
        protected Node ClassID;
        protected Node Index;
        public NodeGetHead(string name, Node parent) : base(name, parent) { }

        public override void Proceed()
        {
            int classID = 0;
            int index = -1;
            int headIndex = -1;
            if(ClassID != null)
            {
                ClassID.Proceed();
                classID = ClassID.GetValue().ToInt();
            }
            if (Index != null)
            {
                Index.Proceed();
                index = Index.GetValue().ToInt();
            }
            // With no index child, index stays -1. In that case, or outside TOC mode, Value is
            // left as it was, which is either the parsed text or the result of an earlier run.
            if(ReportGenerator.IsTOC && index != -1)
            {
                headIndex = Tools.GetTocStructHeadIndex(classID, index);
                Value = new Variant((object)headIndex);
            }
            DoAccumulate();
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("classid"))
            {
                ClassID = n;
                return true;
            }
            if (name.Equals("index"))
            {
                Index = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }

    /// <summary>
    /// Runs every child in order and writes one log entry listing each child's class name and
    /// value. It never calls GetCondition, so a condition child has no effect here.
    /// </summary>
    class NodeLog : Node
    {
        public NodeLog(string name, Node parent) : base(name, parent) { }
        public override void Proceed()
        {
            string msg = "NodeLog: \n";
            foreach (Node n in Nodes)
            {
                n.Proceed();
                msg += "\t" + n.ClassName + ": " + (n.GetValue())?.ToString() + "\n";
            }
            Tools.WriteLog(msg);
            // If a trace attribute is present, whatever its value, the full Trace chain from the
            // root down is logged as well.
            if (null != GetAttribute("trace"))
            {
                Tools.WriteLog(Trace());
            }
            Tools.ReportProgress();
        }
    }

    /// <summary>
    /// Base element of the report tree. It holds children, attributes and the parsed text value,
    /// and provides parsing, evaluation, accumulation and tracing.
    /// </summary>
    class Node : NodeHub
    {
        /// <summary>
        /// Children in document order, except those a node's AcceptNode stores in its own fields.
        /// </summary>
        public List<Node> Nodes;
        /// <summary>
        /// Name/value pairs in document order, with names normalized by Parse. Duplicate names are
        /// all kept, and GetAttribute returns the first.
        /// </summary>
        public List<Pair> Attributes;
        public Node Parent;
        public Node Condition;
        public Variant Value { get; set; }
        public string ClassName { get; set; }

        /// <summary>
        /// The last text content read by Parse. Proceed resets Value to it, and DoAccumulate uses
        /// it as the node's own term.
        /// </summary>
        private Variant ValueOriginal;
        /// <summary>
        /// Shared hub for devices, binary files, accumulators, logging, progress and cancellation,
        /// normally inherited from the parent.
        /// </summary>
        protected HandlerHub Tools;

        /// <summary>
        /// Node Copy Ctor
        /// </summary>
        public Node(Node n)
        {
            if (n != null)
            {
                Nodes = n.Nodes;
                Parent = n.Parent;
                Value = n.GetValue();
                ClassName = n.ClassName;
                Tools = n.GetTools();
                Attributes = n.Attributes;
            }
            else
            {
                Nodes = new List<Node>();
                Parent = null;
                Value = null;
                ClassName = "NewNode";
                Tools = null;
                Attributes = new List<Pair>();
            }
            ValueOriginal = null;
        }

        /// <summary>
        /// A null parent leaves Tools null. The four-argument constructor is the one that sets
        /// Tools directly.
        /// </summary>
        public Node(string name, Node parent)
        {
            Nodes = new List<Node>();
            Attributes= new List<Pair>();
            ClassName = name;
            Parent = parent;
            Value = null;
            if(parent != null)
            {
                Tools = parent.GetTools();
            }
            ValueOriginal = null;
        }

        public Node(string name, Node parent, Variant value, ref HandlerHub tools)
        {
            Nodes = new List<Node>();
            Attributes = new List<Pair>();
            ClassName = name;
            Parent = parent;
            Value = value;
            Tools = tools;
            ValueOriginal = null;
        }

        public void AddAttribute(string name, Variant value){
            Attributes.Add(new Pair(name, value));
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively. Because Parse stores names in lower
        /// case, callers must pass lower-case names. Returns null when the name is absent.
        /// </summary>
        public virtual Variant GetAttribute(string name)
        {
            Pair attribute = null;
            attribute = Attributes.Find(p => name == p.Name);
            if(attribute != null)
            {
                return attribute.Value;
            }
            return null;
        }

        /// <summary>
        /// Searches depth-first, checking this node's attributes first and then each child's
        /// subtree in order. Children stored by AcceptNode are not in Nodes and so are not
        /// searched.
        /// </summary>
        public virtual Variant FindAttribute(string name)
        {
            Variant result = null;
            result = GetAttribute(name);
            if(result == null)
            {
                foreach(Node node in Nodes)
                {
                    result = node.FindAttribute(name);
                    if(result != null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        public HandlerHub GetTools()
        {
            return Tools;
        }

        /// <summary>
        /// Counts this node plus the steps of every child in Nodes. Children stored by AcceptNode
        /// are counted only where a subclass overrides this method.
        /// </summary>
        public virtual int GetSteps()
        {
            int nr = 1;
            foreach(Node n in Nodes)
            {
                nr += n.GetSteps();
            }
            return nr;
        }

        /// <summary>
        /// Expects the reader to be just past this node's start tag. It reads until the end tag
        /// whose normalized name equals ClassName and returns how many elements it created beneath
        /// this node. For example, parsing "&lt;sum&gt;&lt;a&gt;1&lt;/a&gt;&lt;b/&gt;&lt;/sum&gt;"
        /// from sum returns 2.
        /// </summary>
        public virtual int Parse(XmlTextReader Reader)
        {
            int nr = 0;
            string nodeName;
            bool subs = false;

            while (Reader.Read())
            {
                nodeName = NormalizeName(Reader.Name);
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    Node n = GetNode(nodeName, this);
                    nr++;            
                    // AcceptNode runs before the attributes are added, so it cannot base its
                    // choice on them.
                    if(!AcceptNode(nodeName, n))
                    {
                        Nodes.Add(n);
                    }
                    // An empty element such as <b/> has no end tag, so recursing into it would
                    // consume the parent's content.
                    subs = !Reader.IsEmptyElement;
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            nodeName = NormalizeName(Reader.Name);
                            n.AddAttribute(nodeName, new Variant(Reader.Value));
                        }
                    }
                    if (subs)
                    {
                        nr += n.Parse(Reader);
                    }
                }
                else
                {
                    if (Reader.NodeType == XmlNodeType.EndElement)
                    {
                        // Nested end tags with the same name have already been consumed by the
                        // child's own Parse call. If nothing matches, reading continues to the end
                        // of the document.
                        if (nodeName.Equals(ClassName))
                        {
                            return nr;
                        }
                    }
                    else if (Reader.NodeType == XmlNodeType.Text)
                    {
                        // When an element has several text parts, the last one wins.
                        Value = new Variant(Reader.Value);
                        ValueOriginal = Value;
                    }
                }
            }
            return nr;
        }

        /// <summary>
        /// Runs only when the accumulate attribute is true, Value is numeric, the node has parsed
        /// text, and it has a parent. It then sets Value to this node's original value plus the
        /// original values of same-named members that AccumulateMember finds among its ancestors.
        /// </summary>
        public void DoAccumulate()
        {
            int Depth = GetDepth();
            if (!IsAccumulate() || !(Value?.IsNumeric() ?? false))
            {
                return;
            }
            if (ValueOriginal != null && Parent != null)
            {
                long accumulate = Parent.AccumulateMember(ClassName, Depth);
                Value = new Variant((object)(accumulate + GetOriginalValue().ToLong()));
            }
        }

        protected bool IsAccumulate()
        {
            bool bRes = false;
            Variant param = null;
            param = GetAttribute("accumulate");
            if (param != null)
            {
                bRes = param.ToBool();
            }
            return bRes;
        }

        /// <summary>
        /// Walks from this node up to the root. At each level whose depth is below level - 1, it
        /// adds the original value of the first direct child named name. Called for a node at depth
        /// 3, the parent (depth 2) is skipped, while the grandparent (depth 1) and the root (depth
        /// 0) each contribute, so the caller's own siblings are never summed.
        /// </summary>
        public virtual long AccumulateMember(string name, int level)
        {
            Node n = null;
            long sum = 0;
            if (GetDepth() < level - 1)
            {
                n = FindMember(name);

            }
            if (n != null)
            {
                Variant v = n.GetOriginalValue();
                if (v != null && !v.IsNull())
                {
                    sum += v.ToLong();
                }
            }
            if (Parent != null)
            {
                sum += Parent.AccumulateMember(name, level);
            }
            return sum;
        }
        /// <summary>
        /// Checks this node's direct children first, then each ancestor's in turn, so the nearest
        /// match wins. Returns null if none is found.
        /// </summary>
        public virtual Node GetMember(string name)
        {
            Node res = null;
            res = FindMember(name);
            if (res == null && Parent != null)
            {
                res = Parent.GetMember(name);
            }
            return res;
        }

        /// <summary>
        /// True when any ancestor's ClassName equals name exactly.
        /// </summary>
        public virtual bool HasParent(string name)
        {
            bool bResult = false;
            if (Parent != null)
            {
                if (Parent.ClassName == name)
                {
                    bResult = true;
                }
                if (!bResult && Parent != null)
                {
                    bResult = Parent.HasParent(name);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Only the argument is normalized here. It matches because Parse already stored ClassName
        /// in normalized form.
        /// </summary>
        protected virtual Node FindMember(string name)
        {
            foreach (Node node in Nodes)
            {
                if (node.ClassName.Equals(NormalizeName(name)))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Never returns null. A node with no value and exactly one child passes that child's value
        /// through, recursively, so &lt;a&gt;&lt;b&gt;5&lt;/b&gt;&lt;/a&gt; gives 5 for a. Other
        /// cases give a Variant holding null.
        /// </summary>
        public Variant GetValue()
        {
            if (Value != null)
            {
                return Value;
            }
            else if (Nodes.Count == 1)
            {
                return Nodes[0].GetValue();
            }
            else
            {
                return new Variant(null);
            }
        }

        /// <summary>
        /// The root has depth 0. Each call walks the whole parent chain.
        /// </summary>
        public int GetDepth()
        {
            if (Parent == null)
            {
                return 0; 
            }
            return Parent.GetDepth() + 1;
        }

        protected string NormalizeName(string name)
        {
            return name.Trim().ToLower();
        }

        /// <summary>
        /// The base class keeps only a child named condition. Subclasses check their own names
        /// first and then fall back to this.
        /// </summary>
        protected virtual bool AcceptNode(string name, Node n)
        {
            if (name.Equals("condition"))
            {
                Condition = n;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resetting Value to the parsed text first keeps a value left from an earlier run from
        /// leaking into this one. Children run in document order before DoAccumulate, which may
        /// then combine their effects.
        /// </summary>
        public virtual void Proceed()
        {
            if (!(GetCondition()))
            {
                Tools.ReportProgress();
                return;
            }
            if (null != ValueOriginal)
            {
                Value = ValueOriginal;
            }
            
            foreach (Node n in Nodes)
            {
                n.Proceed();
            }
            DoAccumulate();
            Tools.ReportProgress();
        }

        /// <summary>
        /// Cancellation is checked first and returns false even in debug mode. The condition node
        /// is run on every call, and in debug mode its result is then overridden to true.
        /// </summary>
        public bool GetCondition()
        {
            bool retval = true;

            if (Tools.IsCancelled())
            {
                // Indicate task was canceled
                return false;
            }
            if (Condition != null)
            {
                Condition.Proceed();
                retval = Condition.GetValue().ToBool();
            }
            if(Tools.GetDebug())
            {
                retval = true;
            }
            
            return retval;
        }
        #region Trace 
        /// <summary>
        /// Never returns null. A node without parsed text yields a Variant holding null.
        /// </summary>
        public virtual Variant GetOriginalValue()
        {
            if (ValueOriginal != null)
            {
                return ValueOriginal;
            }
            else
            {
                return new Variant(null);
            }
        }

        /// <summary>
        /// Renders the tree as indented tags, one tab per depth level. It includes Condition and
        /// Nodes but not children that subclasses store in their own fields.
        /// </summary>
        public override string ToString()
        {
            string name = "";
            string tabs = new string('\t', GetDepth());

            name = tabs + "<" + ClassName + ">" + "\n";
            if (Condition != null)
            {
                name += Condition.ToString() + "\n";
            }
            foreach (Node n in Nodes)
            {
                name += n.ToString() + "\n";
            }
            name += tabs + "</" + ClassName + ">";
            return name;
        }

        /// <summary>
        /// Builds the trace from the root down: the parent's trace is built first, then this node's
        /// line and its children's values. The values come from GetValue without running anything,
        /// so they show results from the last Proceed.
        /// </summary>
        public virtual string Trace()
        {
            string traceMsg = "";
            string tabs = new string('\t', GetDepth());
            if (Parent != null)
            {
                traceMsg = Parent.Trace();
            }
            
            traceMsg += tabs + ">>>" + " ClassName: " + ClassName + "(" + GetType()?.ToString() + ")" + "\n";
            if (Condition != null)
            {
                traceMsg += tabs + Condition.ClassName + " (" + Condition.GetValue().ToText() + ")" + "\n";
            }
            foreach (Node n in Nodes)
            {
                traceMsg += tabs + n.ClassName + " (" + n.GetValue().ToText() + ")" + "\n";
            }
            return traceMsg;
        }
        #endregion
        /// <summary>
        /// Logs the message with the exception and the trace, pushes the exception onto
        /// Tools.Errors, and always returns Ignore.
        /// </summary>
        protected DialogResult ReportError(Exception ex, string msg)
        {
            Log(ex, msg, Trace());
            Tools.Errors.Push(ex);
            return DialogResult.Ignore;
        }

        protected void Log(Exception ex, string Message, string Trace)
        {
            string LogMsg = "";
            // Any failure while building or writing the log is caught and written to the console,
            // so logging never throws to the caller.
            try
            {
                LogMsg += "* " + Message + "\n";
                if (ex != null)
                {
                    LogMsg += ex?.ToString() + "\n";
                }
                LogMsg += Trace;
                Tools.WriteLog(LogMsg);
            }
            catch (Exception exception)
            {
                Console.WriteLine("Write Log failed." + "\n" + exception?.ToString());
            }
        }
    }


    /// <summary>
    /// Sets Value to a named entry from Tools.Akku. The key comes from the name child when present,
    /// otherwise from the node's own parsed text.
    /// </summary>
    class NodeAkkuGet : Node
    {
        protected Node Name;

        public NodeAkkuGet(string name, Node parent) : base(name, parent) { }

        /// <summary>
        /// Counts this node and the name child only. Nodes and Condition are not included.
        /// </summary>
        public override int GetSteps()
        {
            int nr = 1;
            if (Name != null)
            {
                nr += Name.GetSteps();
            }
            return nr;
        }

        public override void Proceed()
        {
            AkkuHandler akkus = null;
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }

            if (Name != null)
            {
                Name.Proceed();
            }

            if (Tools != null)
            {
                akkus = Tools.Akku;
            }
            // Without an Akku handler, Value is left unchanged.
            if (akkus != null)
            {
                if (Name != null)
                {
                    Value = akkus.Get(Name.GetValue().ToText());
                }
                else
                {
                    // For example, if the element's text is total, this looks up the key total.
                    Value = akkus.Get(GetOriginalValue().ToText());
                }

            }

            DoAccumulate();
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("name"))
            {
                Name = n;
                return true;
            }

            return base.AcceptNode(name, n);
        }

        public override string ToString()
        {
            string name = "";
            string tabs = new string('\t', GetDepth());

            name = tabs + "<" + ClassName + ">" + "\n";
            if (Name != null)
            {
                name += Name.ToString() + "\n";
            }
            foreach (Node n in Nodes)
            {
                name += n.ToString() + "\n";
            }
            name += tabs + "</" + ClassName + ">";
            return name;
        }

        public override string Trace()
        {
            string traceMsg = "";
            string tabs = new string('\t', GetDepth());

            traceMsg = base.Trace();

            if (Name != null)
            {
                traceMsg += tabs + Name.ClassName + " (" + Name.GetValue().ToText() + ")" + "\n";
            }

            return traceMsg;
        }
    }

    /// <summary>
    /// Runs the value child and stores its result both in Value and in Tools.Akku under the key
    /// taken from the name child or, failing that, from the node's own parsed text. It does not
    /// call DoAccumulate.
    /// </summary>
    class NodeAkkuSet : Node
    {
        protected Node Name;
        protected Node NodeValue;

        public NodeAkkuSet(string name, Node parent) : base(name, parent) { }

        public override int GetSteps()
        {
            int nr = 1;
            if (Name != null)
            {
                nr += Name.GetSteps();
            }
            if (NodeValue != null)
            {
                nr += NodeValue.GetSteps();
            }
            return nr;
        }
        public override void Proceed()
        {
            AkkuHandler akkus = null;
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }

            if (Name != null)
            {
                Name.Proceed();
            }
            // Without a value child, Value is whatever it already was, usually the parsed text,
            // and that is what gets stored.
            if (NodeValue != null)
            {
                NodeValue.Proceed();
                Value = NodeValue.GetValue();
            }

            if (Tools != null)
            {
                akkus = Tools.Akku;
            }
            if (akkus != null)
            {
                if (Name != null)
                {
                    akkus.Set(Name.GetValue().ToText(), Value);
                }
                else
                {
                    akkus.Set(GetOriginalValue().ToText(), Value);
                }

            }

            Tools.ReportProgress();
        }

        /// <summary>
        /// Children named name and value are stored in fields, so they are neither in Nodes nor run
        /// by the base Proceed.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("name"))
            {
                Name = n;
                return true;
            }

            if (name.Equals("value"))
            {
                NodeValue = n;
                return true;
            }

            return base.AcceptNode(name, n);
        }

        public override string ToString()
        {
            string name = "";
            string tabs = new string('\t', GetDepth());

            name = tabs + "<" + ClassName + ">" + "\n";
            if (Name != null)
            {
                name += Name.ToString() + "\n";
            }
            if (NodeValue != null)
            {
                name += NodeValue.ToString() + "\n";
            }
            foreach (Node n in Nodes)
            {
                name += n.ToString() + "\n";
            }
            name += tabs + "</" + ClassName + ">";
            return name;
        }

        public override string Trace()
        {
            string traceMsg = "";
            string tabs = new string('\t', GetDepth());

            traceMsg = base.Trace();

            if (Name != null)
            {
                traceMsg += tabs + Name.ClassName + " (" + Name.GetValue().ToText() + ")" + "\n";
            }
            if (NodeValue != null)
            {
                traceMsg += tabs + NodeValue.ClassName + " (" + NodeValue.GetValue().ToText() + ")" + "\n";
            }
            return traceMsg;
        }
    }

}
