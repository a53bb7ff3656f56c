/*
 * Sends up to three text parts to the PDF dictionary through FillDict and stores them as this
 * node's value. The first part starts with the node's original text, and each child's value is
 * appended to the slot for its position.
 */
namespace LibSMXReport.Handler.Xml
{
    using System.Xml;
    using LibSMXReport.Handler.Tools;
   

    /// <summary>
    /// Summary description for NodeTranslate.
    /// </summary>
    internal class NodeTranslate : Node
    {
        public NodeTranslate(string name, Node parent)
            :base(name, parent)
        {
        }

        #region Implementation of Node abstract methods

        public override void Proceed()
        {
            Variant original = GetOriginalValue();
            // Slots that no child fills stay empty, so FillDict always gets three strings.
            string[] valueKey = new string[]{"","",""} ;

            if(!original.IsNull())
                valueKey[0] = original.ToText();

            if(!GetCondition()) {
                Tools.ReportProgress();
                return;
            }
            int i = 0;
            // The first child extends slot 0: with original "A" and children "x" and "y", the
            // parts are "Ax", "y" and "".
            foreach(Node child in Nodes) {
                child.Proceed();
                valueKey[i]+=child.GetValue().ToText();
                i++;
            }
            Tools.Pdf.FillDict(valueKey[0], valueKey[1], valueKey[2]);
            Value = new Variant(valueKey);
            DoAccumulate();
            Tools.ReportProgress();
        }
#endregion
    }
}
