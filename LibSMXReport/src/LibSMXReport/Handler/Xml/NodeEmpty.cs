/*
 * Always yields an empty text value and counts as one progress step, without evaluating any
 * children.
 */
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    class NodeEmpty : Node
    {
        public NodeEmpty(string name, Node parent) : base(name, parent)
        {
        }

        public override int GetSteps()
        {
            return 1;
        }

        public override void Proceed()
        {
            Value = new Variant("");
        }
    }
}
