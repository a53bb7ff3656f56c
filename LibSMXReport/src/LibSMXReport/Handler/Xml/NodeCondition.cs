using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// The condition of its parent node: true when every child (or, without children, its own
    /// text) is true.
    /// </summary>
    class NodeCondition : Node
    {
        public NodeCondition(string name, Node parent) : base(name, parent) { }

        public override void Proceed()
        {
            bool result = true;
            if (Nodes.Count == 0)
            {
                result = GetOriginalValue().ToBool();
            }
            foreach (Node n in Nodes)
            {
                n.Proceed();
                result &= n.GetValue().ToBool();
            }
            Value = new Variant(result);
            Tools.ReportProgress();
        }
    }

    /// <summary>
    /// The row a table line is written to; a plain value node, counted up with
    /// accumulate="true".
    /// </summary>
    class NodeRow : Node
    {
        public NodeRow(string name, Node parent) : base(name, parent) { }
    }
}
