/*
 * Turns one parsed instruction of a 200 controller into operand text, a sort index and an
 * input/output classification. Opcode, operand code, byte address, bit address and instance are
 * combined with the static PLCDictionary tables. For operand text, TOC2 is checked before TOC. The
 * index comes from the extended table keyed by byte address, and input/output status comes from
 * the dictionary's predicates. Input elements can also read a definition value from the device
 * that the device handler returns for their instance. Sorting through IComparable orders elements
 * of the same device by index and all others by operand text.
 */
using System;
using LibSMXReport.Handler.Devices;

namespace LibSMXReport.Handler.PLC
{
    // Parsed PLCElement for 200 Controller
    class PLCElement200 : PLCElement, IComparable
    {
        /// <summary>
        /// Set by the constructors. GetEADef needs it to be set for input elements.
        /// </summary>
        public DeviceHandler DevHandler = null;
        public PLCElement200(DeviceHandler dev) :base()
        {
            DevHandler = dev;
        }

        public PLCElement200(int op, int bytea, int bita, int index, DeviceHandler dev) :base(op,bytea,bita,index)
        {
            DevHandler = dev;
        }

        /// <summary>
        /// The copy keeps opcode, byte address, bit address and AWL index. The device handler is
        /// carried over only when the source is itself a PLCElement200; otherwise it stays null.
        /// </summary>
        public PLCElement200(PLCElement e) : base(e.OpCode, e.ByteAdr, e.BitAdr, e.AWLIndex)
        {
            if (e as PLCElement200 != null)
            DevHandler = ((PLCElement200)e).DevHandler; ;
        }

        /// <summary>
        /// Returns 0 for non-input elements or when the handler returns no device for Instanz.
        /// Otherwise it looks up this element's GetIndex value, cast to uint, in the device's EA
        /// table.
        /// </summary>
        public int GetEADef()
        {
            if (IsInput())
            {
                Device device = this.DevHandler.Get(Instanz);
                if (device != null)
                {
                    uint searchingData = (uint)GetIndex();
                    int devID = device.ID;
                    return device.EA.Get(searchingData);
                }
            }
            return 0;
        }

        /// <summary>
        /// The extended table, keyed by byte address, maps the bit address to an index. A byte
        /// address that is missing from the table, or mapped to null, falls back to the base class
        /// index.
        /// </summary>
        public override int GetIndex()
        {
            PLCDictionary.PLCAddressOffset ao=null;
            if (PLCDictionary.PLCAdressesEx.ContainsKey(this.ByteAdr))
                ao = PLCDictionary.PLCAdressesEx[this.ByteAdr];
            if (ao != null)
                return ao.GetIndex(this.BitAdr);
            return base.GetIndex();
        }

        public override int GetDeviceID()
        {
            PLCDictionary.PLCAdressesEx.ContainsKey(this.ByteAdr);

            return 0;
        }

        /// <summary>
        /// Keeps the operand text up to the first space, dot, underscore or digit. For example,
        /// "ABC12.3" gives "ABC", and text that starts with a digit gives an empty name.
        /// </summary>
        public override string GetName()
        {
            return GetOperand().Split(" ._1234567890".ToCharArray())[0];
        }

        /// <summary>
        /// Both conditions must hold: the operand code must be an input type, and the opcode must
        /// be a load, AND or OR. PLCBlock.SetStartTest uses this to pick which elements it changes.
        /// </summary>
        public override bool IsInput()
        {
            return (PLCDictionary.IsInputTOC(this.OperandCode) && (PLCDictionary.IsLoad(this.OpCode) ||
                    PLCDictionary.IsAnd(this.OpCode) || PLCDictionary.IsOr(this.OpCode)));
        }

        /// <summary>
        /// Only store opcodes on output-type operand codes count as outputs.
        /// </summary>
        public override bool IsOutput()
        {
            return (PLCDictionary.IsOutputTOC(this.OperandCode) && PLCDictionary.IsStore(this.OpCode));
        }

        /// <summary>
        /// Builds the full operand text. The prefix comes from the dictionary entry, and then
        /// instance, byte and bit numbers are appended in a layout chosen by the entry's kind or,
        /// failing that, by the operand code.
        /// </summary>
        public override string GetOperand(bool safePLC2)
        {
            // give the operand as text;
            PLCDictionary.PLCAddressOffset ao = null;
                       
            // If a code is in both tables, TOC2 takes precedence over TOC.
            if (PLCDictionary.PLCAdressesTOC2.ContainsKey(this.OperandCode))
                ao = PLCDictionary.PLCAdressesTOC2[this.OperandCode];
            else if (PLCDictionary.PLCAdressesTOC.ContainsKey(this.OperandCode))
                ao = PLCDictionary.PLCAdressesTOC[this.OperandCode];

            String s="";
            // Array entries format the bit address themselves and skip the dynamic lookup and the
            // operand-code switch.
            if (ao as PLCDictionary.PLCAddressOffsetArray != null)
                s = ao.ToText(this.BitAdr);     
            else
            {
                // Dynamic entries are looked up again with a composite key: the instance-dependent
                // operand is shifted into the upper 16 bits and the code is added. For example,
                // DynamicOperand 0x10 with OperandCode 0x05 gives key 0x100005.
                if (ao.IsDynamic() && PLCDictionary.PLCAdressesTOC2.ContainsKey(((ao.DynamicOperand(this.Instanz) << 16)+this.OperandCode)))
                {
                    ao = PLCDictionary.PLCAdressesTOC2[(ao.DynamicOperand(this.Instanz) << 16) + this.OperandCode];
                    // DynamicOperand is evaluated again on the entry found with the composite key.
                    // For these three values the bit is printed one-based, so BitAdr 0 shows as
                    // ".1".
                    if(ao.DynamicOperand(this.Instanz)==0x6200 || ao.DynamicOperand(this.Instanz)==0x6201 || ao.DynamicOperand(this.Instanz)==0x6210)
                        s = ao.ToString() +this.Instanz.ToString()+"."+(this.BitAdr+1).ToString();
                    else
                        s = ao.ToString() + this.Instanz.ToString() + "." + this.BitAdr.ToString();
                } else
                {
                    // Operand codes that match no case below keep just this prefix text.
                    s = ao.ToString();

                    switch (this.OperandCode){    
                        case 0x00: // M Merker
                            // Opcode 28 prints bit address then instance, and opcode 30 prints
                            // ByteAdrSQH then instance. Any other opcode leaves the bare prefix.
                            if (this.OpCode == 28) // R
                                s = s + this.BitAdr.ToString() + "." + this.Instanz.ToString();
                            else if (this.OpCode == 30) //s
                                s = s + this.ByteAdrSQH.ToString() + "." + this.Instanz.ToString();
                            else
                                s = s??"";
                            break;
                        case 0x01: // I, Eingabebyte
                        case 0x02: // Q, akt. Ausgabebyte
                        case 0x03: // A, Ausgabebyte
                        case 0x04: // P Eingabeperipheriewort
                        case 0x05: // PA Ausgabeperipheriewort 
                        case 0x06: // AS
                        case 0x07: // ES
                        case 0x08: // EW
                        case 0x09: // AW
                        case 0x0A: // E
                        case 0x0B: // EAP
                        case 0x0C: // EAS
                        case 0x0D: // MW
                        case 0x0E: // MD
                        case 0x0F: // MF
                        case 0x10: // DE
                        case 0x11: // DA
                        case 0x12: // T
                        case 0x1E: // PZD
                        case 0x1F: // PWE
                        case 0x20: // A_PROFIL
                        case 0x21: // A_PROFIL_NR
                        case 0x22: // E_PROFIL
                        case 0x23: // E_PROFIL_NR
                        case 0x24: // A_PROFIL_E
                        case 0x25: // A_PROFIL_NR_E
                        case 0x26: // E_PROFIL_E
                        case 0x27: // E_PROFIL_NR_E
                        case 0x28: // PNE
                        case 0x29: // PAE
                        case 0x2A: // PROFIDRIVE_PAR_E
                        case 0x2B: // PROFIDRIVE_PAR
                        case 0x2C: // DO
                        case 0x2D: // DI
                        case 0x2E: // LB
                        case 0x2F: // PA_BASE
                        case 0x30: // PA_BASE_NR
                        case 0x31: // PE_BASE
                        case 0x32: // PE_BASE_NR
                        case 0x43: // SAFE
                        case 0x44:
                        case 0x45:
                        case 0x46:
                        case 0x4F: // LED
                        case 0x50: // PNE_NEU
                        case 0x51: // PAE_NEU
                        case 0x52: // LB_LESEN
                        case 0x53: // LB_SCHREIBEN
                        case 0x54: // PE_BASE_SCHREIBEN
                        case 0x55: // PA_BASE_SCHREIBEN
                        case 0x56: // PE_BASE_LESEN
                        case 0x57: // PA_BASE_LESEN
                        case 0x58: // PE_BASE_NR_LESEN
                        case 0x5D: // ANW_SPEC
                        case 0x5E: // ANW_STD
                            // For a prefix X with Instanz 2, ByteAdr 3 and BitAdr 4, this yields
                            // "X2.3.4".
                            s = s + this.Instanz.ToString() + "." + this.ByteAdr.ToString() + "." + this.BitAdr.ToString();
                            break;
                        case 0x14: // RIS
                        case 0x16: // RID
                        case 0x19: // BPD
                        case 0x1A:
                        case 0x1C:
                        case 0x34:
                        case 0x36:
                        // Computed labels evaluate to 0x39, 0x3B, 0x47, 0x48, 0x4B, 0x4C, 0x4D and
                        // 0x5F. C# rejects duplicate case values, so any new label must differ
                        // from these.
                        case 0x34 + 0x05: // ARW
                        case 0x3A:
                        case 0x34 + 0x07: // AIX
                        case 0x3C:
                        case 0x3D:
                        case 0x3E: // ADI
                        case 0x3F:
                        case 0x3F + 0x08: // IRM_IN
                        case 0x3F + 0x09: // IRM_ZUSTAND
                        case 0x49:
                        case 0x3F + 0x0C: // IRM_WA
                        case 0x3F + 0x0D: // IRM_FB
                        case 0x3F + 0x0E: // IRM_PRETRIGGER 
                        case 0x4E:
                            s = s + this.Instanz.ToString() + "." + this.BitAdr.ToString();
                            break;
                        case 0x58 + 0x07: // SFB_PARAM_ES
                        case 0x61:
                        case 0x62:
                            // Prints byte and bit address without the instance.
                            s = s + this.ByteAdr.ToString() + "." + this.BitAdr.ToString();
                            break;
                        case 0x15:
                        case 0x17:
                        case 0x18:
                        case 0x1B:
                        case 0x1D:
                        case 0x35:
                        case 0x37:
                        case 0x38:
                        case 0x40:
                        case 0x42:
                        case 0x4A:
                        case 0x59:
                        case 0x5A:
                        case 0x5B:
                        case 0x5C:
                            // Only a dot and the bit address follow the prefix; neither Instanz
                            // nor ByteAdr is printed.
                            s = s + "." + this.BitAdr.ToString();
                            break;
                        case 0x41:
                            // The printed text uses ByteAdrSQH + 1, not BitAdr.
                            s = s + "."  + (this.ByteAdrSQH + 1).ToString();
                            break;
                        case 0x13: // C
                        case 0x33:
                            // Prints the instance number after the dot instead of an address.
                            s = s + "." + this.Instanz.ToString();
                            break;
                        }
                    }
                }
            return s;
        }

        /// <summary>
        /// A shorter form used by GetName and CompareTo. It ignores array and dynamic entries and
        /// applies only the three-part instance.byte.bit layout. Compared with the bool overload,
        /// 0x20 and 0x21 stay bare here, and 0x4D through 0x56 get three parts.
        /// </summary>
        public override string GetOperand()
        {
            // give the operand as text;
            PLCDictionary.PLCAddressOffset ao = null;

            if (PLCDictionary.PLCAdressesTOC2.ContainsKey(this.OperandCode))
                ao = PLCDictionary.PLCAdressesTOC2[this.OperandCode];
            else if (PLCDictionary.PLCAdressesTOC.ContainsKey(this.OperandCode))
                ao = PLCDictionary.PLCAdressesTOC[this.OperandCode];

            String s = ao.ToString();

            switch (this.OperandCode)
            {
                case 0x00: // M Merker
                    // Merker operands print as empty text here, while the bool overload prints the
                    // prefix and possibly numbers.
                    s = "";
                    break;
                case 0x01: // I, Eingabebyte
                case 0x02: // Q, akt. Ausgabebyte
                case 0x03: // A, Ausgabebyte
                case 0x04: // P Eingabeperipheriewort
                case 0x05: // PA Ausgabeperipheriewort 
                case 0x06: // AS
                case 0x07: // ES
                case 0x08: // EW
                case 0x09: // AW
                case 0x0A: // E
                case 0x0B: // EAP
                case 0x0C: // EAS
                case 0x0D: // MW
                case 0x0E: // MD
                case 0x0F: // MF
                case 0x10: // DE
                case 0x11: // DA
                case 0x12: // T
                case 0x22: // E_PROFIL
                case 0x23: // E_PROFIL_NR
                case 0x24: // A_PROFIL_E
                case 0x25: // A_PROFIL_NR_E
                case 0x26: // E_PROFIL_E
                case 0x27: // E_PROFIL_NR_E
                case 0x28: // PNE
                case 0x29: // PAE
                case 0x2A: // PROFIDRIVE_PAR_E
                case 0x2B: // PROFIDRIVE_PAR
                case 0x2C: // DO
                case 0x2D: // DI
                case 0x2E: // LB
                case 0x2F: // PA_BASE
                case 0x30: // PA_BASE_NR
                case 0x31: // PE_BASE
                case 0x32: // PE_BASE_NR
                case 0x4D:
                case 0x4E:
                case 0x4F:
                case 0x50:
                case 0x51:
                case 0x52:
                case 0x53:
                case 0x54:
                case 0x55:
                case 0x56:
                case 0x5D: // ANW_SPEC
                case 0x5E: // ANW_STD
                    // The same instance.byte.bit layout as in the bool overload. Codes outside
                    // this list return only the prefix text.
                    s = s + this.Instanz.ToString() + "." + this.ByteAdr.ToString() + "." + this.BitAdr.ToString();
                    break;
            }          
            return s;
        }

        /// <summary>
        /// Callable only through an IComparable reference, as used by default sorting. Elements
        /// with the same device index are ordered by their index, and all other elements by their
        /// operand text.
        /// </summary>
        int IComparable.CompareTo(Object obj)
        {
            if(obj as PLCElement200!=null) {
                PLCElement200 e=(PLCElement200) obj;
                if(DeviceIndex==e.DeviceIndex) {
                    // The index difference gives the order. For example, index 5 against 3 returns
                    // 2, so this element sorts after the other.
                    return this.GetIndex()-e.GetIndex();
                }
                else
                {
                    return String.Compare(this.GetOperand(), e.GetOperand());
                }
            }
            // Reached only for PLCElement objects that are not PLCElement200, because the check
            // above already handles those.
            if(obj as PLCElement != null) {
                PLCElement e=(PLCElement) obj;
                return String.Compare(this.GetOperand(), e.GetOperand());
            }
            // Null and objects that are not PLCElement always sort as greater than this element.
            return -1;
        }
    }
}
