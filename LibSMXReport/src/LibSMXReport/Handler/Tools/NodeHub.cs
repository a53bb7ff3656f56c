/*
 * Builds the tree node object for a tag name. Each known name maps to its node class, the name and
 * parent pass into the constructor, and anything unmatched becomes a plain Node, so a node is
 * always returned. Matching is exact and case-sensitive, as C# string switches are, so "Log" falls
 * to the default. Several names share a class, and the classes come from the Tools, Xml,
 * Xml.Mireno, Xml.SmfPrf and OffsetTable namespaces.
 */
using LibSMXReport.Handler.Tools;
using LibSMXReport.Handler.Xml;

namespace LibSMXReport.Handler.Tools
{
    class NodeHub
    {
        public Node GetNode(string name, Node parent)
        {
            Node n;
            switch (name)
            {
                // Each branch creates a fresh instance per call with nothing cached, so two calls
                // with the same name yield distinct nodes.
                case "log":
                    n = new NodeLog(name, parent);
                    break;
                case "excelsetrange":
                    n = new NodeExcelSetRange(name, parent);
                    break;
                case "binget":
                    n = new NodeBinGet(name, parent);
                    break;
                // Both loop tags build NodeLoop. The tag name is passed on unchanged, so the
                // instance still receives which of the two it came from.
                case "loop":
                case "loopwhile":
                    n = new NodeLoop(name, parent);
                    break;
                // "name" is an alias of "concat", and both build NodeConcat.
                case "name":
                    n = new NodeConcat(name, parent);
                    break;
                case "concat":
                    n = new NodeConcat(name, parent);
                    break;
                // "excelset" builds the same class as "excelsetrange".
                case "excelset":
                    n = new NodeExcelSetRange(name, parent);
                    break;
                case "excelget":
                    n = new NodeExcelGet(name, parent);
                    break;
                case "akkuget":
                    n = new NodeAkkuGet(name, parent);
                    break;
                case "akkuset":
                    n = new NodeAkkuSet(name, parent);
                    break;
                case "increment":
                    n = new NodeLoopIncrement(name, parent);
                    break;

                case "condition":
                    n = new NodeCondition(name, parent);
                    break;

                case "math":
                    n = new NodeMath(name, parent);
                    break;
                case "switch":
                    n = new NodeSwitch(name, parent);
                    break;

                case "ifthen":
                    n = new NodeIfThenElse(name, parent);
                    break;

                case "row":
                    n = new NodeRow(name, parent);
                    break;

                case "lang":
                    n = new NodeLang(name, parent);
                    break;
                case "empty":
                    n = new NodeEmpty(name, parent);
                    break;
                case "setting":
                    n = new NodeSetting(name, parent);
                    break;
                case "plcoperand":
                    n = new NodePLCOperand(name, parent);
                    break;
                case "plc":
                    n = new NodePLC(name, parent);
                    break;
                case "plcinfo":
                    n = new NodePLCInfo(name, parent);
                    break;
                case "datetime":
                    n = new NodeDateTime(name, parent);
                    break;

                // The pmt and mireno tags build classes from the Xml.Mireno namespace, except
                // "pmtext", which comes fully qualified from OffsetTable.
                case "pmtload":
                    n = new Xml.Mireno.NodeMIRENOLoad(name, parent);
                    break;
                case "pmtcount":
                    n = new Xml.Mireno.NodeMIRENOCount(name, parent);
                    break;
                case "mireno":
                    n = new Xml.Mireno.NodeMIRENOPrm(name, parent);
                    break;
                case "pmtextload":
                    n = new Xml.Mireno.NodeMIRENOExtLoad(name, parent);
                    break;
                case "pmtext":
                    n = new LibSMXReport.Handler.OffsetTable.NodeMIRENOExt(name, parent);
                    break;
                case "device":
                    n = new NodeDevice(name, parent);
                    break;
                // "deviceeadef" builds NodeEADef and "devicereset" builds NodeResetAlarm, class
                // names that do not follow their tags.
                case "deviceeadef":
                    n = new NodeEADef(name, parent);
                    break;
                case "devicereset":
                    n = new NodeResetAlarm(name, parent);
                    break;
                case "deviceemu":
                    n = new NodeDeviceEMU(name, parent);
                    break;
                // The smf and prf tags map to Xml.SmfPrf classes.
                case "smfprfload":
                    n = new Xml.SmfPrf.NodeSmfPrfLoad(name, parent);
                    break;
                case "prfinfo":
                    n = new Xml.SmfPrf.NodePrfInfo(name, parent);
                    break;
                case "smfinfo":
                    n = new Xml.SmfPrf.NodeSmfInfo(name, parent);
                    break;
                
                case "pdf":
                    n = new NodePdf(name, parent);
                    break;

                // "word" builds NodeTranslate, so tag and class names differ here as well.
                case "word":
                    n = new NodeTranslate(name, parent);
                    break;

                case "gethead":
                    n = new NodeGetHead(name, parent);
                    break;
                
                case "variable":
                    n = new NodeVariable(name, parent);
                    break;

                case "opcodeentry":
                    n = new NodeOPcodeEntry(name, parent);
                    break;
                case "devicetable":
                    n = new NodeDeviceTable(name, parent);
                    break;
                // A null name also lands here, since no case label matches null, and is passed to
                // the Node constructor as is.
                default:
                    n = new Node(name, parent);
                    break;
            }
            return n;
        }
    }
}
