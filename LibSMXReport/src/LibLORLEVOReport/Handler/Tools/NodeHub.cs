/*
 * Maps an element name to the Node subclass that handles it and constructs that node with the
 * given name and parent. Names are matched exactly and case-sensitively. Any name without a case
 * gets a plain Node, so unknown elements still produce a node rather than an error. Several names
 * share one class, and every constructor receives the name unchanged.
 */
using LibLORLEVOReport.Handler.OffsetTable;
using LibLORLEVOReport.Handler.Xml;
using LibLORLEVOReport.Handler.Xml.Mireno;
using LibLORLEVOReport.Handler.Xml.SmfPrf;

namespace LibLORLEVOReport.Handler.Tools
{
	class NodeHub
	{
		/// <summary>
		/// Returns a new node on every call; nothing is cached, and parent is handed to the
		/// constructor without being checked here.
		/// </summary>
		public Node GetNode(string name, Node parent)
		{
			Node newNode;
			switch (name)
			{
				case "log":
					newNode = new NodeLog(name, parent);
					break;
				case "excelsetrange":
					newNode = new NodeExcelSetRange(name, parent);
					break;
				case "binget":
					newNode = new NodeBinGet(name, parent);
					break;
				// loopwhile and loop both build NodeLoop, with the name kept as given.
				case "loopwhile":
				case "loop":
					newNode = new NodeLoop(name, parent);
					break;
				// concat and name share NodeConcat.
				case "concat":
				case "name":
					newNode = new NodeConcat(name, parent);
					break;
				// excelset maps to the same class as excelsetrange above.
				case "excelset":
					newNode = new NodeExcelSetRange(name, parent);
					break;
				case "excelget":
					newNode = new NodeExcelGet(name, parent);
					break;
				case "akkuget":
					newNode = new NodeAkkuGet(name, parent);
					break;
				case "akkuset":
					newNode = new NodeAkkuSet(name, parent);
					break;
				case "increment":
					newNode = new NodeLoopIncrement(name, parent);
					break;
				case "condition":
					newNode = new NodeCondition(name, parent);
					break;
				case "math":
					newNode = new NodeMath(name, parent);
					break;
				case "switch":
					newNode = new NodeSwitch(name, parent);
					break;
				case "ifthen":
					newNode = new NodeIfThenElse(name, parent);
					break;
				case "row":
					newNode = new NodeRow(name, parent);
					break;
				case "lang":
					newNode = new NodeLang(name, parent);
					break;
				case "empty":
					newNode = new NodeEmpty(name, parent);
					break;
				case "setting":
					newNode = new NodeSetting(name, parent);
					break;
				case "plcoperand":
					newNode = new NodePLCOperand(name, parent);
					break;
				case "plc":
					newNode = new NodePLC(name, parent);
					break;
				case "plcinfo":
					newNode = new NodePLCInfo(name, parent);
					break;
				case "datetime":
					newNode = new NodeDateTime(name, parent);
					break;
				// pmtload, pmtcount, mireno, pmtextload and pmtext each build their own NodeMIRENO
				// class.
				case "pmtload":
					newNode = new NodeMIRENOLoad(name, parent);
					break;
				case "pmtcount":
					newNode = new NodeMIRENOCount(name, parent);
					break;
				case "mireno":
					newNode = new NodeMIRENOPrm(name, parent);
					break;
				case "pmtextload":
					newNode = new NodeMIRENOExtLoad(name, parent);
					break;
				case "pmtext":
					newNode = new NodeMIRENOExt(name, parent);
					break;
				// device, deviceeadef, devicereset and deviceemu each build a separate class;
				// devicereset builds NodeResetAlarm.
				case "device":
					newNode = new NodeDevice(name, parent);
					break;
				case "deviceeadef":
					newNode = new NodeEADef(name, parent);
					break;
				case "devicereset":
					newNode = new NodeResetAlarm(name, parent);
					break;
				case "deviceemu":
					newNode = new NodeDeviceEMU(name, parent);
					break;
				case "smfprfload":
					newNode = new NodeSmfPrfLoad(name, parent);
					break;
				case "prfinfo":
					newNode = new NodePrfInfo(name, parent);
					break;
				case "smfinfo":
					newNode = new NodeSmfInfo(name, parent);
					break;
				case "pdf":
					newNode = new NodePdf(name, parent);
					break;
				// The name word builds NodeTranslate, whose class name differs from the element
				// name.
				case "word":
					newNode = new NodeTranslate(name, parent);
					break;
				case "gethead":
					newNode = new NodeGetHead(name, parent);
					break;
				case "variable":
					newNode = new NodeVariable(name, parent);
					break;
				case "opcodeentry":
					newNode = new NodeOPcodeEntry(name, parent);
					break;
				// Fallback for every unlisted name, including names that differ only in letter
				// case from a listed one.
				default:
					newNode = new Node(name, parent);
					break;
			}

			return newNode;
		}
	}
}
