using LibSMXReport.Handler.Devices;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// Sets the reset alarm bits of a device: &lt;devicereset index="0"&gt;value&lt;/devicereset&gt;;
    /// the device index may also be an index child, the value the node's text or child. A device
    /// that is not loaded is skipped.
    /// </summary>
    class NodeResetAlarm : Node
    {
        protected Node NodeIndex = null;

        public NodeResetAlarm(string name, Node parent) : base(name, parent) { }

        public override void Proceed()
        {
            int index = 0;
            Variant param;

            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }
            param = GetAttribute("index");
            if (param != null) index = param.ToInt();
            if (NodeIndex != null)
            {
                NodeIndex.Proceed();
                index = NodeIndex.GetValue().ToInt();
            }
            foreach (Node n in Nodes)
            {
                n.Proceed();
            }
            Device dev = Tools.Devices.Get(index);
            if (dev != null)
            {
                dev.ResetAlarm = GetValue().ToInt();
            }
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("index"))
            {
                NodeIndex = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }
}
