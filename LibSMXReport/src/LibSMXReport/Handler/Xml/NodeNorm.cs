/*
 * Keeps two optional children, picked out by the element names axis and unit, beside any other
 * children the base class accepts. GetSteps, ToString and Trace include both; the class defines no
 * Proceed of its own, so evaluation is whatever the base class does.
 */
using System;

namespace LibSMXReport.Handler.Xml
{
    class NodeNorm : Node
    {
        protected Node Axis;
        protected Node Unit;

        public NodeNorm(string name, Node parent)
            : base(name, parent)
        {
        }

        /// <summary>
        /// One step for this node plus each present child's steps, e.g. 1 + 2 + 1 = 4 when axis
        /// counts two steps and unit one.
        /// </summary>
        public override int GetSteps()
        {
            int i = 1;
            if (Axis != null)
                i += Axis.GetSteps();
            if (Unit != null)
                i += Unit.GetSteps();
            return (i);
        }



        /// <summary>
        /// Prints axis and unit first, then the other children from Nodes, between tags indented by
        /// GetDepth tabs.
        /// </summary>
        public override string ToString()
        {
            string ret;
            string preTabs = new string('\t', GetDepth());
            ret = preTabs + "<" + ClassName + ">\n";
            if (Axis != null)
                ret += Axis.ToString() + "\n";
            if (Unit != null)
                ret += Unit.ToString() + "\n";
            foreach (Node node in Nodes)
                ret += node.ToString() + "\n";
            ret += preTabs + "</" + ClassName + ">";
            return ret;
        }

        public override string Trace()
        {
            string ret = "";
            string preTabs = new string('\t', GetDepth());
            ret = base.Trace();
            if (Axis != null)
                ret += preTabs + Axis.ClassName + " (" + Axis.GetValue().ToText() + ")\n";
            if (Unit != null)
                ret += preTabs + Unit.ClassName + " (" + Unit.GetValue().ToText() + ")\n";

            return ret;
        }

        /// <summary>
        /// A later child with the same name replaces the earlier one; any other name goes to the
        /// base.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("axis"))
            {
                Axis = n;
                return true;
            }
            else if (name.Equals("unit"))
            {
                Unit = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    };
}
