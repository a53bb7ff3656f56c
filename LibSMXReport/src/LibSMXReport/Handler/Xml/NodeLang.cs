/*
 * Produces a translated label. An ID is taken from the id attribute, else from an id child, else
 * from the text child, else from the unknown-ID constant, and is passed through the PDF handler's
 * TranslateLang. The original value and then the text child are appended, each after a space, when
 * present and not null.
 */
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    class NodeLang : Node
    {
        const string LANG_MATRIX    = "Language!A2:C600";
        const string LANG_COL       = "P_CONFIG!B1";
        const string LANG_UNKNOWN   = "ID_UNKNOWN";
        const string LANG_SETTING   = "language";

        const int LANG_GERMAN       = 0;

        private Node NodeText = null;
        private Node ID = null;

        public NodeLang(string name, Node parent) : base(name, parent)
        {
        }

        public override void Proceed()
        {
            // The attribute wins over both children, even when an id child exists.
            var attribute = GetAttribute("id");
            string ID;
            bool textUsedAsID = false;

            // a) read ID from id=""
            if (attribute != null)
            {
                ID = attribute.ToText();
            }

            // b) read ID from <id>...</id>
            else if (this.ID != null)
            {
                this.ID.Proceed();
                ID = this.ID.GetValue().ToText();
            }

            // c) read from <node>...</node> as ID
            else if (NodeText != null)
            {
                NodeText.Proceed();
                ID = NodeText.GetValue().ToText();
                // Marking NodeText as used here stops it from being appended again below, so its
                // value appears only once; the node is kept for later calls.
                textUsedAsID = true; // Will not be added any more.
            }

            // d) ID_UNKNOWN
            else
            {
                ID = LANG_UNKNOWN;
            }

            // Example: id attribute X, original value 5 and a text child giving kg yield the
            // translation of X followed by " 5 kg".
            string text = ID;

            text = Tools.Pdf.TranslateLang(text);

            Value = GetOriginalValue();
            if (!Value.IsNull()) text += " " + Value.ToText();

            // Append text
            if (NodeText != null && !textUsedAsID)
            {
                NodeText.Proceed();
                Variant v = NodeText.GetValue();
                // A null value from the text child adds nothing, not even the space.
                if (v != null && !v.IsNull()) text += " " + v.ToText();
            }

            Value = new Variant(text);
            Tools.ReportProgress();
        }

        /// <summary>
        /// Every child is accepted and none is passed to the base class. A child named id becomes
        /// the ID node; any other child replaces NodeText, so only the last non-id child is kept.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("id"))
            {
                ID = n;
            }
            else
            {
                NodeText = n;
            }

            return true;
        }

        /// <summary>
        /// ToString and Trace show only the text child, not the ID node.
        /// </summary>
        public override string ToString()
        {
            string ret;
            string indent = new string('\t', GetDepth());

            // Trace
            ret = indent + "<" + ClassName + ">" + "\n";
            if (NodeText != null)
                ret += NodeText.ToString() + "\n";
            ret += indent + "</" + ClassName + ">";

            return ret;
        }

        public override string Trace()
        {
            string ret = "";
            string indent = new string('\t', GetDepth());

            // Trace
            ret = base.Trace();
            if (NodeText != null)
                ret += indent + NodeText.ClassName + " (" + NodeText.GetValue().ToText() + ")\n";

            return ret;
        }
    }
}
