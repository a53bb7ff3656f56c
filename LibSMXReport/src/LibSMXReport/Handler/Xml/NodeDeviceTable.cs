/*
 * Fills the shared PLC device table from two child nodes picked out by element name. During
 * Proceed it evaluates the address and identifier children and, when both exist, maps the address
 * integer to the identifier integer, skipping addresses already present so the first entry wins.
 * GetSteps, ToString and Trace walk the same two children, so step counts and debug dumps follow
 * what Proceed evaluates.
 */
using System;

namespace LibSMXReport.Handler.Xml
{
    class NodeDeviceTable : Node
    {
        protected Node Address;
        protected Node Identifier;

        public NodeDeviceTable(string name, Node parent)
            : base(name, parent)
        {
        }

        /// <summary>
        /// Counts one step for this node plus each present child's own count, e.g. 1 + 1 + 1 = 3
        /// when both children report one step.
        /// </summary>
        public override int GetSteps()
        {
            int i = 1;
            if (Address != null)
                i += Address.GetSteps();
            if (Identifier != null)
                i += Identifier.GetSteps();
            return i;
        }

        public override void Proceed()
        {
            // A false condition still reports this node's progress step, then leaves without
            // evaluating either child or touching the table.
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }
            if (Address != null)
                Address.Proceed();
            if (Identifier != null)
                Identifier.Proceed();

            if (null != Address && null != Identifier)
            {
                // ContainsKey guards Add, which would throw on a duplicate key, so a repeated
                // address keeps its first identifier.
                if (!PLC.PLCDictionary.DeviceTable.ContainsKey(Address.GetValue().ToInt()))
                    PLC.PLCDictionary.DeviceTable.Add(Address.GetValue().ToInt(), Identifier.GetValue().ToInt());
            }
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            // Children named address or identifier go into the dedicated fields instead of the
            // base; a later child with the same name replaces the earlier one.
            if (name.Equals("address"))
            {
                Address = n;
                return true;
            }
            else if (name.Equals("identifier"))
            {
                Identifier = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }

        public override string ToString()
        {
            string ret;
            string preTabs = new string('\t', GetDepth());
            ret = preTabs + "<" + ClassName + ">\n";
            if (Address != null)
                ret += Address.ToString() + "\n";
            if (Identifier != null)
                ret += Identifier.ToString() + "\n";
            ret += preTabs + "</" + ClassName + ">";
            return ret;
        }

        public override string Trace()
        {
            string ret = "";
            string preTabs = new string('\t', GetDepth());
            ret = base.Trace();
            if (Address != null)
                ret += preTabs + Address.ClassName + " (" + Address.GetValue().ToText() + ")\n";
            if (Identifier != null)
                ret += preTabs + Identifier.ClassName + " (" + Identifier.GetValue().ToText() + ")\n";

            return ret;
        }

    }
}
