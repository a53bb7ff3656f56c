using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    /* Not so easy:
    /* - Added and used twice as loop parameter: 
     *      <loop><start>...</start><end>...</end><increment>1</increment></loop>
    /* - Added as text constant, which will be retrieved as child of text constant:
     *      <text><concat><datarow col="2,3"/>ff</concat></text>
     *      
    /* Trivial:
    /* - Accumulated in reports only (datarow col="rows:-5"), which is handled in datarow
     *  */

    class NodeLoopIncrement : Node
    {
        public NodeLoopIncrement(Node n) : base(n)
        {
        }
        public NodeLoopIncrement(string name, Node parent) : base(name, parent)
        {
        }
        public override long AccumulateMember(string name, int level)
        {
            return 0;
        }
    }
}
