using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// Reads a value from a report binary: &lt;binget fileno="0" len="2" signed="1"&gt;offset&lt;/binget&gt;
    /// reads len bytes (1, 2, 4 or 8 give a number, other lengths text), and with bit="n"
    /// (bitlen="m", default 1) it reads m bits from bit n. The offset is the node's text or the
    /// value of its child.
    /// </summary>
    class NodeBinGet : Node
    {
        public NodeBinGet(string name, Node parent) : base(name, parent) { }

        public override void Proceed()
        {
            int fileno = 0, len = 1, offset;
            bool signed = false;
            Variant param;

            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }
            foreach (Node n in Nodes)
            {
                n.Proceed();
            }
            Variant off = GetOriginalValue();
            if (off.IsNull() && Nodes.Count == 1)
            {
                off = Nodes[0].GetValue();
            }
            offset = off.ToInt();

            param = GetAttribute("fileno");
            if (param != null) fileno = param.ToInt();
            param = GetAttribute("len");
            if (param != null) len = param.ToInt();
            param = GetAttribute("signed");
            if (param != null) signed = param.ToBool();

            BinFileHandler bf = Tools.GetBinary(fileno);
            if (bf == null)
            {
                Value = new Variant(null);
                Tools.ReportProgress();
                return;
            }

            param = GetAttribute("bit");
            if (param != null)
            {
                int bitlen = 1;
                Variant bl = GetAttribute("bitlen");
                if (bl != null) bitlen = bl.ToInt();
                Value = bf.GetOffsetBit(offset, param.ToInt(), bitlen);
            }
            else
            {
                Value = bf.GetOffsetV(offset, len, signed);
            }
            Tools.ReportProgress();
        }
    }
}
