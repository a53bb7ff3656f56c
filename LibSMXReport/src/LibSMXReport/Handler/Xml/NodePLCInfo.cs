using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// One property of a loaded PLC element: &lt;plcinfo filter="input" type="name"&gt;&lt;index&gt;..&lt;/index&gt;&lt;/plcinfo&gt;.
    /// filter and type are the keywords of PLCHandler.PLC_INFO_FILTER and PLC_INFO_TYPE
    /// (default "all" and "count"); the safeplc2 attribute names operands the SafePLC2 way.
    /// </summary>
    class NodePLCInfo : Node
    {
        protected Node Index = null;

        public NodePLCInfo(string name, Node parent) : base(name, parent) { }

        public override void Proceed()
        {
            int filter = PLCHandler.PLC_FILTER_ALL, type = PLCHandler.PLC_TYPE_COUNT, index = 0;
            Variant param;

            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }
            param = GetAttribute("filter");
            if (param != null) filter = PLCHandler.PLC_INFO_FILTER[param.ToTextLower().Trim()];
            param = GetAttribute("type");
            if (param != null) type = PLCHandler.PLC_INFO_TYPE[param.ToTextLower().Trim()];
            if (Index != null)
            {
                Index.Proceed();
                index = Index.GetValue().ToInt();
            }
            Value = new Variant(Tools.PLC.GetElementInfo(filter, type, index, GetAttribute("safeplc2") != null));
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("index"))
            {
                Index = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }
}
