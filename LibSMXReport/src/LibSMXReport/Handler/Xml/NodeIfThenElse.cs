/*
 * Chooses between a then branch and an else branch by evaluating a condition child as a boolean,
 * and takes the chosen branch's value as its own. Only the selected branch is run, and all three
 * parts are kept in their own fields by AcceptNode.
 */
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    class NodeIfThenElse : Node
    {
        protected Node NodeIf;
        protected Node NodeThen;
        protected Node NodeElse;

        public NodeIfThenElse(string name, Node parent) : base(name, parent)
        {
        }

        /// <summary>
        /// Counts this node plus all three parts, although Proceed runs only one of then or else.
        /// </summary>
        public override int GetSteps()
        {
            // Nodes are wrapper functions : +1
            int ret = 1;
            if (NodeIf != null)
            {
                ret += NodeIf.GetSteps();
            }
            if (NodeThen != null)
            {
                ret += NodeThen.GetSteps();
            }
            if (NodeElse != null)
            {
                ret += NodeElse.GetSteps();
            }

            return ret;
        }

        public override void Proceed()
        {
            // A false node condition returns early and keeps the previous Value.
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }

            // Without a condition child the Value is left as it was.
            if (NodeIf != null)
            {
                NodeIf.Proceed();
                if (NodeIf.GetValue().ToBool())
                {
                    if (NodeThen != null)
                    {
                        NodeThen.Proceed();
                        Value = NodeThen.GetValue();
                    }
                    else
                    {
                        // A missing branch yields a null Variant, so a true condition with no then
                        // child, or a false one with no else child, produces null.
                        Value = new Variant(null);
                    }
                }
                else if (NodeElse != null)
                {
                    NodeElse.Proceed();
                    Value = NodeElse.GetValue();
                }
                else
                {
                    Value = new Variant(null);
                }
            }

            // Progress is reported once, whichever path was taken.
            Tools.ReportProgress();
        }

        /// <summary>
        /// Children named condition, then and else fill the three fields; a repeated name replaces
        /// the earlier node.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("condition"))
            {
                NodeIf = n;
                return true;
            }

            if (name.Equals("then"))
            {
                NodeThen = n;
                return true;
            }

            if (name.Equals("else"))
            {
                NodeElse = n;
                return true;
            }

            return base.AcceptNode(name, n);
        }

        public override string ToString()
        {
            string ret;
            string indent = new string('\t', GetDepth());

            // Trace
            ret = indent + "<" + ClassName + ">" + "\n";
            if (NodeIf != null)
                ret += NodeIf.ToString() + "\n";
            if (NodeThen != null)
                ret += NodeThen.ToString() + "\n";
            if (NodeElse != null)
                ret += NodeElse.ToString() + "\n";
            ret += indent + "</" + ClassName + ">";

            return ret;
        }

        /// <summary>
        /// Lists each present part with its held value; a branch that Proceed did not run shows
        /// whatever value it last had.
        /// </summary>
        public override string Trace()
        {
            string ret = "";
            string indent = new string('\t', GetDepth());

            // Trace
            ret = base.Trace();
            if (NodeIf != null)
                ret += indent + NodeIf.ClassName + " (" + NodeIf.GetValue().ToText() + ")\n";
            if (NodeThen != null)
                ret += indent + NodeThen.ClassName + " (" + NodeThen.GetValue().ToText() + ")\n";
            if (NodeElse != null)
                ret += indent + NodeElse.ClassName + " (" + NodeElse.GetValue().ToText() + ")\n";

            return ret;
        }
    }
}
