/*
 * Builds a text label for a PLC operand from its opcode, byte address and bit address child nodes.
 * Fixed addresses 0x71 and 0x70 map to output names. Any other address produces a formula-like
 * text that references the value of the reftable child. Opcodes NOT, SQ and S/Q give an empty
 * label.
 */
namespace LibSMXReport.Handler.Xml
{
    using System;
    using System.Windows.Forms;
    using LibSMXReport.Handler.Tools;
   
    internal class NodePLCOperand : Xml.Node
    {
        #region Variables
        private Xml.Node OpCode;
        private Xml.Node ByteAdr;
        private Xml.Node BitAdr;
        private Xml.Node AWLIndex;
        private Xml.Node RefTable;
    
        /// <summary>
        /// Opcodes whose operand gets no label.
        /// </summary>
        private const int OP_NOT = 18; // NOT
        private const int OP_SQH = 28; // SQ
        private const int OP_SQC = 30; // S/Q
        
        private const string OutRelais = "AK0"; 
        private const string OutDefault = "A";// Q000..Q003
        private const string OutHiLo = "AD0"; // Rate high and low sides
        #endregion
        #region States
        public NodePLCOperand(string name, Xml.Node parent)
        : base(name, parent)
        {
        }
        #endregion
        #region Implement Node
        public override void Proceed()
        {
            if(!GetCondition()) {
                Tools.ReportProgress();
                return;
            }
            if(OpCode != null) {
                OpCode.Proceed();
            }
            if(RefTable != null) {
                RefTable.Proceed();
            }
            if(BitAdr != null) {
                BitAdr.Proceed();
            }
            if(ByteAdr != null) {
                ByteAdr.Proceed();
            }
            // The opcode, byte-address and bit-address children are read here without a null
            // check, so those three children are expected to be present.
            int opCode = OpCode.GetValue().ToInt();
            int byteAdr =  ByteAdr.GetValue().ToInt();
            int bitAdr = BitAdr.GetValue().ToInt();
            string _out ="";
            // The three listed opcodes leave _out as the empty string.
            switch(opCode) {
                case OP_NOT:
                case OP_SQH:
                case OP_SQC:
                    break;
                default:
                    // Bit 0 gives "A0.1", bit 1 gives "A0.2", bit 2 gives "A1.1" and bit 3 gives
                    // "A1.2".
                    if(byteAdr == 0x71) { // Output Q000 .. Q003
                        _out = OutDefault;
                        if(bitAdr >= 2) {
                            _out += "1." + ((bitAdr-1).ToString());
                        } else {
                            _out += "0." + ((bitAdr+1).ToString());
                        }
                    } else if(byteAdr == 0x70){ // Relais and pwm 'out'
                        // Bits 0 to 3 give "AD0.0_P", "AD0.0_M", "AD0.1_P" and "AD0.1_M"; higher
                        // bits are relay outputs.
                        if(bitAdr < 4) {
                            _out = OutHiLo;
                            switch(bitAdr) {
                                case 0: _out += ".0_P"; break;
                                case 1: _out += ".0_M"; break;
                                case 2: _out += ".1_P"; break;
                                case 3: _out += ".1_M"; break;
                            }
                        } else {
                            // Bit 4 gives "AK0.1" and bit 5 gives "AK0.2".
                            _out = OutRelais;
                            _out += "."+((bitAdr-3).ToString());
                        }
                    } else {
                        // With reftable "T", byte 5 and bit 2, the result is =T!A5&"3"+T!B5, where
                        // the bit number is shifted up by one.
                        _out = "=";
                        _out += RefTable.GetValue().ToText();
                        _out += "!A";
                        _out += byteAdr.ToString();                        // byte-adr
                        _out += "&\""+((bitAdr+1).ToString())+"\"";  // bit-adr
                        _out += "+"+RefTable.GetValue().ToText();
                        _out += "!B"+byteAdr.ToString();
                    }
                    break;
            }
            Value = new Variant(_out);
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            if(name.Equals("byteadr")) {
                ByteAdr = n;
                return true;
            } else if(name.Equals("bitadr")) {
                BitAdr = n;
                return true;
            } else if(name.Equals("opcode")) {
                OpCode = n;
                return true;
            } else if(name.Equals("awlindex")) {
                AWLIndex = n;
                return true;
            } else if(name.Equals("reftable")) {
                RefTable = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
        #endregion Implement Node
    }
}
