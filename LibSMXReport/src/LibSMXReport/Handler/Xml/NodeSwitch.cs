/*
 * Selects one child node by comparing each child's value attribute with the result of the value
 * child, and takes that child's value. Text is lowercased on both sides, while numbers are
 * compared as they are. The first match wins. With no match, the default child supplies the value,
 * or the text "<empty>" is used when there is no default.
 */
namespace LibSMXReport.Handler.Xml
{
    using System;
    using System.Xml;
    using LibSMXReport.Handler.Tools;
   

    /// <summary>
    /// Implementation of the NodeSwitch Class.
    /// </summary>
    internal class NodeSwitch : Xml.Node
    {
        #region Variables
        protected Xml.Node SwitchValue;
        protected Xml.Node SwitchDefault;
        #endregion
        #region States
        public NodeSwitch(string name, Xml.Node parent)
        : base(name, parent)
        {
        }
        #endregion
        #region Implement Node
        /// <summary>
        /// Counts one step for the node itself plus one each for the value and default children:
        /// with both present that is 3 plus the base steps.
        /// </summary>
        public override int GetSteps()
        {
            int steps = 1;
            if(SwitchDefault != null){steps ++;}
            if(SwitchValue != null){steps ++;}
            return (steps + base.GetSteps());
        }
        public override void Proceed()
        {
            Variant value = null;
            Variant key = null;
            bool found = false;
            
            if(!GetCondition()) {
                Tools.ReportProgress();
                return;
            }
            if(SwitchValue != null) {
                SwitchValue.Proceed();
                value = SwitchValue.GetValue();
                // Numeric values keep their type; text is lowercased to match the lowercased keys.
                if(!value.IsNumeric()) {
                    value = new Variant(value.ToTextLower());
                }
            }
            // Children without a value attribute are never selected; only the matching child is
            // run, and the loop stops at the first match.
            foreach(Xml.Node child in Nodes) {
                key= child.GetAttribute("value");
                if(key != null) {
                    if(!key.IsNumeric()) {
                        key = new Variant(key.ToTextLower());
                    }
                    // The match relies on Variant's == operator between the normalized key and
                    // value.
                    if(key == value) {
                        found = true;
                        child.Proceed();
                        Value = child.GetValue();
                        break;
                    }
                }
            }
            // The default child is run only when no case matched.
            if(!found) {
                if(SwitchDefault != null) {
                    SwitchDefault.Proceed();
                    Value = SwitchDefault.GetValue();
                } else {
                    Value = new Variant("<empty>");
                }
            }
            Tools.ReportProgress();
        }
        protected override bool AcceptNode(string name, Node n)
        {
            if(name.Equals("value")) {
                SwitchValue = n;
                return true;
            } else if(name.Equals("default")) {
                SwitchDefault = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
        /// <summary>
        /// Renders the value and default children first, then the cases, each indented by a number
        /// of tabs equal to the depth.
        /// </summary>
        public override string ToString()
        {
            string ret = null;
            string sep = new string('\t', GetDepth());
            ret = sep+"<"+ClassName+">\n";
            if(SwitchValue != null) {
                ret += SwitchValue.ToString()+"\n";
            }
            if(SwitchDefault != null) {
                ret += SwitchDefault.ToString()+"\n";
            }
            foreach(Xml.Node child in Nodes) {
                ret += child.ToString()+"\n";
            }
            ret += sep+"</"+ClassName+">";
            return ret;
        }
        /// <summary>
        /// Extends the base trace with the class name and current value of the value and default
        /// children.
        /// </summary>
        public override string Trace()
        {
            string ret = "";
            string sep = new String('\t', GetDepth());
            ret = base.Trace();
            if(SwitchValue != null) {
                ret += sep+SwitchValue.ClassName+" ("+SwitchValue.GetValue().ToText()+")\n";
            }
            if(SwitchDefault != null) {
                ret += sep+SwitchDefault.ClassName+" ("+SwitchDefault.GetValue().ToText()+")\n";
            }
            return ret;
        }
        #endregion
    }
}
