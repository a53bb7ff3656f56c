using System.Collections.Generic;
using System.Xml;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.OffsetTable
{
    /// <summary>
    /// A node of the parameter export XML (PEX/Parameter/MIRENO_ID, DispTxt, Descr, Min, Max,
    /// Unit, IgnoreAttrb). ClassName is the trimmed, lower-case element name.
    /// </summary>
    class NodePeXml
    {
        public List<NodePeXml> Nodes;
        public NodePeXml Parent;
        public Variant Value { get; set; }
        public string ClassName { get; set; }

        public NodePeXml(string name, NodePeXml parent)
        {
            Nodes = new List<NodePeXml>();
            ClassName = name.Trim().ToLower();
            Parent = parent;
            Value = null;
        }

        /// <summary>
        /// Reads child elements until the end tag with this node's name and returns the number
        /// of elements created beneath it.
        /// </summary>
        public int Parse(XmlTextReader Reader)
        {
            int result = 0;
            string nodeName;

            while (Reader.Read())
            {
                nodeName = Reader.Name.Trim().ToLower();
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    NodePeXml n = new NodePeXml(nodeName, this);
                    result++;
                    Nodes.Add(n);
                    if (!Reader.IsEmptyElement)
                        result += n.Parse(Reader);
                }
                else if (Reader.NodeType == XmlNodeType.EndElement)
                {
                    if (nodeName.Equals(ClassName))
                        return result;
                }
                else if (Reader.NodeType == XmlNodeType.Text || Reader.NodeType == XmlNodeType.CDATA)
                {
                    Value = new Variant(Reader.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// The text of the first direct child with that name (empty when the child has no text),
        /// or null when there is no such child.
        /// </summary>
        public string ExportChild(string name)
        {
            foreach (NodePeXml n in Nodes)
            {
                if (n.ClassName.Equals(name))
                {
                    if (n.Value == null)
                        return "";
                    return n.Value.ToText();
                }
            }
            return null;
        }

        /// <summary>
        /// Adds every valid parameter below this node to the list and returns how many were
        /// added.
        /// </summary>
        public int GetParamList(List<PeXmlParam> paramList)
        {
            int count = 0;
            foreach (NodePeXml n in Nodes)
            {
                if (n.ClassName.Equals("parameter"))
                {
                    PeXmlParam p = new PeXmlParam(n);
                    if (p.Valid)
                    {
                        paramList.Add(p);
                        count++;
                    }
                }
                else
                {
                    count += n.GetParamList(paramList);
                }
            }
            return count;
        }
    }
}
