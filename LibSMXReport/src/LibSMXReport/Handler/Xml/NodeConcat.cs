/*
 * Builds one text from this node's original value followed by each child's value in order, then
 * passes it through the PDF handler's language translation, stores it as Value and accumulates it.
 * When the condition fails it only reports progress and leaves Value untouched.
 */
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    class NodeConcat : Node
    {
        public NodeConcat(string name, Node parent) : base(name, parent)
        {
        }

        public override void Proceed()
        {
            Variant v = GetOriginalValue();
            string s = "";
            if (!v.IsNull())
            {
                s += v.ToText();
            }

            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }

            foreach (Node n in Nodes)
            {
                n.Proceed();
                s += n.GetValue().ToText();
            }

            // Two exact results also switch report settings before translation.
            if (s == "ID_DEVICEID_4216")
            {
                Tools.Pdf.oPDF.TwoAxes = true;
            }
            else if (s == "ID_DEVICEID_5190")
            {
                Tools.Settings.Set("servo_one", 0);
            }

            s = Tools.Pdf.TranslateLang(s);
            Value = new Variant(s);
            DoAccumulate();
            Tools.ReportProgress();
        }
    }
}
