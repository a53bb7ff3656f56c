/*
 * Builds a tree from XML and then evaluates it. Parse reads elements from an XmlTextReader
 * recursively, creating each child through GetNode, attaching lowercased attributes and storing
 * text as the node's original value. A child element named "condition" is kept in Condition rather
 * than among the children. Proceed then walks the tree: it evaluates each condition, resets values
 * to their parsed text, recurses into the children and finally accumulates numeric values when the
 * "accumulate" attribute is true. Name lookups compare trimmed, lowercased names and search either
 * down through children or up through parents, while ToString and Trace render the tree as text.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using LorbeRex.Tools;



namespace LorbeRex.Tools
{
    class Node:NodeHub
    {
        /// <summary>
        /// Children in document order; a "condition" element is stored in Condition instead and is
        /// not part of this list.
        /// </summary>
        public List<Node> Nodes;
        public List<Pair> Attributes;
        public Node Parent;
        public Node Condition;
        public Variant Value { get; set; }
        /// <summary>
        /// Text read during Parse. Proceed restores Value from it, and accumulation reads it, so it
        /// keeps the parsed text while Value may change.
        /// </summary>
        private Variant ValueOriginal;
      
        public string ClassName { get; set; }


        /// <summary>
        /// Copies by reference: the new node shares the source's child and attribute lists and
        /// takes its resolved value, but ValueOriginal starts null, so restore and accumulation
        /// skip it. With null it builds an empty root named "NewNode".
        /// </summary>
        public Node(Node n)
            {
            
            if (n != null)
            {
                Nodes = n.Nodes;
                Parent = n.Parent;
                Value = n.GetValue();
                ClassName = n.ClassName;
                Attributes = n.Attributes;
                ValueOriginal = null;
            }
            else 
            {
                Nodes = new List<Node>();
                Parent = null;
                Value = null;
                ClassName = "NewNode";
                Attributes = new List<Pair>();
                ValueOriginal = null;

            }
        }

        public Node(string name, Node parent)
        {
            Nodes = new List<Node>();
            Attributes = new List<Pair>();
           
            ClassName = name;
            Parent = parent;

            Value = null;
            ValueOriginal = null;
        }

        public void AddAttribute(string name, Variant value)
        {
            Attributes.Add(new Pair(name, value));
        }

        /// <summary>
        /// Returns the first attribute whose name matches exactly, or null. Parse stores attribute
        /// names lowercased, so callers should pass lowercase names.
        /// </summary>
        public virtual Variant GetAttribute(string name)
        {
            Pair found = null;

            found = Attributes.Find(p => name == p.Name);
            if (found != null)
            {
                return found.Value;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Depth-first search: own attributes first, then each child subtree in order, stopping at
        /// the first hit.
        /// </summary>
        public virtual Variant FindAttribute(string name)
        {
            Variant a = null;

            a = GetAttribute(name);
            if (a == null)
            {
                foreach (Node n in Nodes)
                {
                    a = n.FindAttribute(name);
                    if (a != null)
                    {
                        break;
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Counts this node plus all descendants in Nodes; the Condition subtree is not counted.
        /// </summary>
        public virtual int GetSteps()
        {
            int steps = 1;
            foreach (Node n in Nodes)
            {
                steps += n.GetSteps();
            }
            return steps;
        }

        /// <summary>
        /// Expects the reader to sit just after this node's start tag and consumes it up to this
        /// node's end tag. Returns the number of element start tags read beneath this node, nested
        /// ones included.
        /// </summary>
        public virtual int Parse(XmlTextReader Reader)
        {
            bool tagnotclosed = false;
            int steps = 0;
            string nodename;

            while (Reader.Read())
            {
                nodename = NormalizeName(Reader.Name);
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    // AcceptNode may divert a "condition" element to Condition; attributes are
                    // added to the child either way.
                    Node child = GetNode(nodename, this);
                    steps++;

                    if (!(AcceptNode(nodename, child)))
                    {
                        Nodes.Add(child);
                    }

                    // Read while the reader is still on the element, before it moves to the
                    // attributes. An empty element such as <x/> has no end tag, so recursing into
                    // it would swallow the parent's remaining content.
                    tagnotclosed = !Reader.IsEmptyElement;

                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            nodename = NormalizeName(Reader.Name);
                            child.AddAttribute(nodename, new Variant(Reader.Value));
                        }
                    }

                    if (tagnotclosed)
                    {
                        // The child reads up to and including its own end tag, so this loop
                        // resumes at the next sibling.
                        steps += child.Parse(Reader);

                    }
                                
                }
                else if(Reader.NodeType == XmlNodeType.EndElement && nodename.Equals(ClassName)) 
                {
                    // Children consume their own end tags, so the first matching end tag seen here
                    // closes this node.
                    return steps;
  
                                
                } 
                else if (Reader.NodeType == XmlNodeType.Text)
                {
                    // Sets both the current and the original value; if several text pieces appear,
                    // only the last is kept.
                    Value = new Variant(Reader.Value);
                    ValueOriginal = Value;
                }
           
                        
            }
            return steps;
        }
        /// <summary>
        /// Replaces the value with the sum of its original number and the original values of
        /// same-named relatives further up. This happens only when the "accumulate" attribute is
        /// true and text was parsed.
        /// </summary>
        public void DoAccumulate()
        {
          
            if (IsAccumulate() == false) return;
            if ((Value != null) && (Value.IsNumeric()))
            {
                int myLevel = GetDepth();
                if (ValueOriginal != null)
                {
                    if (Parent != null)
                    {
                        // Example: "sum" at depth 3 holds 5, and its ancestors at depths 1 and 0
                        // each have a child "sum" holding 10 and 7. The parent returns 17, so
                        // Value becomes 22.
                        long accumulated = Parent.AccumulateMember(ClassName, myLevel);
                        Value = new Variant(accumulated + GetOriginalValue().ToLong());
                    }
                }
            }
        }

        protected bool IsAccumulate()
        {
            bool accu = false;
            Variant v = null;

            v = GetAttribute("accumulate");
            if (v != null)
            {
                accu = v.ToBool();
            }
            return accu;
        }



        /// <summary>
        /// Walks from this node up to the root. Each ancestor shallower than level-1 adds the
        /// original value of its first child with that name, so the caller's own parent contributes
        /// nothing.
        /// </summary>
        public virtual long AccumulateMember(string name, int level)
        { 
            Node n = null;
            long acc = 0;

            if (GetDepth() < (level - 1))
            {
                n = FindMember(name);
            }
            if (n != null)
            {
                Variant v = n.GetOriginalValue();
                if ((v != null) && (!(v.IsNull())))
                {
                    acc += v.ToLong();
                }
            }
            if (Parent != null)
            {
                acc += Parent.AccumulateMember(name, level);
            }

            return acc;
        }


        /// <summary>
        /// Searches this node's children, then each ancestor's children in turn, nearest first;
        /// returns null if none match.
        /// </summary>
        public virtual Node GetMember(string name)
        {
            Node found = null;

            found = FindMember(name);
           
            if(found == null)
            {
                if (Parent != null)
                {
                    found = Parent.GetMember(name);
                }
            }
            
            return found;
        }

        /// <summary>
        /// Takes the first child whose ClassName equals the normalized name.
        /// </summary>
        protected virtual Node FindMember(string name)
        {
            foreach (Node m in Nodes)
            {
                if (m.ClassName.Equals(NormalizeName(name)))
                {
                    return m;
                }
            }
            return null;
        }

       
        /// <summary>
        /// With no own text and exactly one child, returns that child's value recursively, so a
        /// wrapper element reports its single child's text. Zero or several children yield a null
        /// Variant rather than null.
        /// </summary>
        public Variant GetValue()
        {
            if (Value != null)
            {
                return Value;
            }
            else
            {
                if (Nodes.Count == 1)
                {
                    return Nodes[0].GetValue();
                }
                else
                {
                    return new Variant(null);
                }
            }
        }

        /// <summary>
        /// The root is depth 0; the depth is recomputed by walking Parent links on every call.
        /// </summary>
        public int GetDepth()
        {
            if (Parent == null)
            {
                return 0;
            }
            else
            {
                return Parent.GetDepth() + 1;
            }
        }

        protected string NormalizeName(string name)
        {
            return name.Trim().ToLower();
        }

        /// <summary>
        /// Returning true tells Parse not to add the node to Nodes.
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
        /// A false condition skips this node and its whole subtree. Resetting Value first returns a
        /// value replaced by an earlier accumulation to its parsed text before the children run and
        /// accumulation repeats.
        /// </summary>
        public virtual void Proceed()
        {
            if (!(GetCondition()))
            {
                return;
            }
            if (ValueOriginal != null)
            {
                Value = ValueOriginal;
            }
            foreach (Node n in Nodes)
            {
                n.Proceed();
            }
            DoAccumulate();
        }

        /// <summary>
        /// Without a condition the node always proceeds; otherwise the condition subtree runs first
        /// and its resolved value is read as a bool.
        /// </summary>
        public bool GetCondition()
        {
            bool proceed = true;
            if (Condition != null)
            {
                Condition.Proceed();
                proceed = Condition.GetValue().ToBool();
            }
            return proceed;
        }

        /// <summary>
        /// Never returns null: missing text yields a null Variant, which callers test with IsNull.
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
        /// Indents with one tab per depth level and prints the condition before the children.
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            string depth = new string('\t', GetDepth());
            ret = depth + "<" + ClassName + ">\n";
            if (Condition != null)
            {
                ret += Condition.ToString() + "\n";
            }
            foreach (Node n in Nodes)
            {
                ret += n.ToString() + "\n";
            }
            ret += depth + "</" + ClassName + ">";
            return ret;

        }


        /// <summary>
        /// Prints the ancestor chain from the root down, then this node's condition and direct
        /// children with their current values.
        /// </summary>
        public virtual string Trace()
        {
            string ret = "";
            string depth = new string('\t', GetDepth());
            if (Parent != null)
            {
                ret = Parent.Trace();
            }
            ret = ret
                + depth + ">>> " 
                + "ClassName: " + ClassName 
                + "(" + GetType() + ")\n"
                ;
            if (Condition != null)
            {
                ret += depth + Condition.ClassName 
                + " (" + Condition.GetValue().ToText() + ")\n";
            }
            foreach (Node n in Nodes)
            {
                ret +=  depth + n.ClassName + " (" + n.GetValue().ToText() + ")\n";
            }
            return ret;
        }




        /// <summary>
        /// Logs the message together with the current trace and returns Ignore.
        /// </summary>
        protected DialogResult ReportError(Exception ex, string msg)
        {
            Log(ex, msg, Trace());
            return DialogResult.Ignore;
        }

        /// <summary>
        /// Joins the message, the exception text and the trace; if building the text fails, the
        /// error is written to the console.
        /// </summary>
        protected void Log(Exception ex, string Message, string Trace)
        {
            string msg = "";
            try
            {
                msg += "* " + Message + "\n";
                if (ex != null)
                {
                    msg += ex + "\n";
                }
                msg += Trace;

            }
            catch (Exception exc2)
            {
                Console.WriteLine("Write Log failed.\n" + exc2);
            }
        }
    }
}
