/*
 * Defines the signal-direction and switch enums and a family of classes that turn a numeric PLC
 * address into a signal name, an index and a text label. The base class stores a name, an index
 * offset and an IO direction; it adds the offset to the address and formats the result as name
 * plus index. Subclasses change that mapping: some split the address range across two or three
 * names, some map fixed address ranges to labels fetched through HandlerHub.GetVariable, and some
 * rebuild the index by parsing their own text label. The input subclass changes its inherited Name
 * and Offset inside ToText, so what GetName and ToString return depends on which address was last
 * formatted.
 */
using System;
using LibSMXReport.Handler.Devices;
using LibSMXReport.Test.Setup;

namespace LibSMXReport.Handler.PLC
{
    static partial class PLCDictionary
    {
        #region enums
        /// <summary>
        /// IO_BIDIRECTIONAL is checked by equality in IsInput and IsOutput and counts as both
        /// directions there.
        /// </summary>
        public enum IO_TYPE { IO_NONE = 0, IO_INPUT = 1, IO_OUTPUT = 2, IO_BIDIRECTIONAL = 3 };
        /// <summary>
        /// LastIndex equals the number of IDs declared before it.
        /// </summary>
        public enum String_IDs { ID_EMU = 0, LastIndex=1 };
        /// <summary>
        /// type of the switch item
        /// </summary>
        public enum SwitchTypes
        {
            /// <summary>
            /// switch with change over contact
            /// </summary>
            eSwitch_1o = 1,
            /// <summary>
            /// switch with break contact
            /// </summary>
            eSwitch_1s = 2,
            /// <summary>
            /// switch with 2 change over contacts
            /// </summary>
            eSwitch_2o = 3,
            /// <summary>
            /// switch with break contact ans one change over contact
            /// </summary>
            eSwitch_1s1o = 4,
            /// <summary>
            /// switch with 2 break contacts and one change over contact
            /// </summary>
            eSwitch_2s1o = 5,
            /// <summary>
            /// switch with 3 change over contacts
            /// </summary>
            eSwitch_3o = 6,
            /// <summary>
            /// two hand operation with 2 change over contacts
            /// </summary>
            eTwoHand_2o = 7,
            /// <summary>
            /// two hand operation with 2 break contacts
            /// </summary>
            eTwoHand_2s = 8,
            /// <summary>
            /// mode selector switch with break contact and one change over contact
            /// </summary>
            eMode_1s1o=9,
            /// <summary>
            /// mode selector switch with three switch positions (1 in off state, 2 in active state)
            /// </summary>
            eMode_3switch=10,
            /// <summary>
            /// switch 2 change over contacts (with delayed monitoring)
            /// </summary>
            eSwitch_2oT = 11,
            /// <summary>
            /// switch break contact ans one change over contact (with delayed monitoring)
            /// </summary>
            eSwitch_1s1oT=12,
            /// <summary>
            /// switch 2 break contacts and 2 change over contacts (with delayed monitoring)
            /// </summary>
            eSwitch_2s2oT=13,
            /// <summary>
            /// switch 3 change over contacts (with delayed monitoring)
            /// </summary>
            eSwitch_3oT=14
        }
        /// <summary>
        /// autostart property of an switch item
        /// </summary>
        public enum SwitchStartType
        {
            /// <summary>
            /// auto-start
            /// </summary>
            eAuto = 1,
            /// <summary>
            /// monitored manual start
            /// </summary>
            eMonitored = 2,
            /// <summary>
            /// manual start
            /// </summary>
            eManual = 3
        }
        #endregion enums
        /// <summary>
        /// Maps an address to a signal by adding a fixed offset, e.g. name "X" with offset 2 turns
        /// address 5 into index 7 and text "X.7".
        /// </summary>
        public class PLCAddressOffset
        {
            /// <summary>
            /// These fields are protected so subclasses can read them; PLCAddressOffsetInput also
            /// overwrites Name and Offset while formatting.
            /// </summary>
            protected string Name;
            protected int Offset;
            protected IO_TYPE IO;

            public PLCAddressOffset(string name) : this(name, 0, IO_TYPE.IO_NONE)
            {
            }

            public PLCAddressOffset(string name, int offset) : this(name, offset, IO_TYPE.IO_NONE)
            {
            }

            public PLCAddressOffset(string name, IO_TYPE io) : this(name, 0, io)
            {
            }
            /// <summary>
            /// The other three constructors chain here, defaulting a missing offset to 0 and a
            /// missing direction to IO_NONE.
            /// </summary>
            public PLCAddressOffset(string name, int offset, IO_TYPE io)
            {
                Name = name;
                Offset = offset;
                IO = io;
            }

            /// <summary>
            /// A bidirectional signal counts as an input as well as an output.
            /// </summary>
            public virtual bool IsInput()
            {
                return (IO == IO_TYPE.IO_INPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            public virtual bool IsOutput()
            {
                return (IO == IO_TYPE.IO_OUTPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            /// <summary>
            /// The address is ignored here; subclasses that cover several names choose one by
            /// address.
            /// </summary>
            public virtual string GetName(int address)
            {
                return Name;
            }

            public virtual int GetIndex(int address)
            {
                return address + Offset;
            }

            /// <summary>
            /// For example, name "X", offset 0 and address 3 give "X.3".
            /// </summary>
            public virtual string ToText(int address)
            {
                return Name + "." + (address + Offset).ToString();
            }

            /// <summary>
            /// Puts a literal "0" after the dot without padding, so address 3 gives "X.03" but
            /// address 12 gives "X.012".
            /// </summary>
            public virtual string ToTextEMU(int address)
            {
                return Name + ".0" + (address + Offset).ToString();
            }

            /// <summary>
            /// Index is one less than address plus offset and is padded to two digits, e.g. name
            /// "X", offset 0: address 3 gives "X0.02" and address 12 gives "X0.11".
            /// </summary>
            public virtual string ToText2digitsEMU(int address)
            {
                if (address + Offset - 1 < 10)
                {
                    return Name + "0.0" + (address + Offset - 1).ToString();
                }
                return Name + "0." + (address + Offset - 1).ToString();
            }

            /// <summary>
            /// Same text as the base ToText, but subclasses override the two separately, so their
            /// results can differ.
            /// </summary>
            public virtual string ToText2(int address)
            {
                return Name + "." + (address + Offset).ToString();
            }

            /// <summary>
            /// The index wraps every 32 addresses, e.g. offset 0 and address 33 give Name + "1.1".
            /// </summary>
            public virtual string ToText3(int address)
            {
                return Name + ((address + Offset) % 32).ToString() + ".1";
            }

            /// <summary>
            /// The result depends only on address and first; Name and Offset are not used.
            /// </summary>
            public virtual string ToTextSPLC2(int address, int dev, bool first)
            {
                // This prefix plus "1" or "2" is what is returned for any address outside 1 to 6.
                string ret = HandlerHub.GetVariable("Q");
                if (first) ret += "1"; else ret += "2";
                switch (address)
                {
                    case 1: if (first) ret = HandlerHub.GetVariable("IQQ1.00"); else ret = HandlerHub.GetVariable("IQQ2.00"); break;
                    case 2: if (first) ret = HandlerHub.GetVariable("IQQ1.01"); else ret = HandlerHub.GetVariable("IQQ2.01"); break;
                    case 3: if (first) ret = HandlerHub.GetVariable("Q1.0"); else ret = HandlerHub.GetVariable("Q2.0"); break;
                    case 4: if (first) ret = HandlerHub.GetVariable("Q1.1"); else ret = HandlerHub.GetVariable("Q2.1"); break;
                    case 5: if (first) ret = HandlerHub.GetVariable("Q1.2"); else ret = HandlerHub.GetVariable("Q2.2"); break;
                    case 6: if (first) ret = HandlerHub.GetVariable("Q1.3"); else ret = HandlerHub.GetVariable("Q2.3"); break;
                    default: break;
                }
                return ret;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Gives a fixed label per bit address and reports neither direction.
        /// </summary>
        public class PLCAddressOffsetDriveBase : PLCAddressOffset
        {
            public PLCAddressOffsetDriveBase(string name)
                : base(name)
            {
                // The base constructor has already set IO_NONE; the assignment keeps IsInput
                // false.
                this.IO = IO_TYPE.IO_NONE;
            }
            public override bool IsOutput()
            {
                return false;
            }
            /// <summary>
            /// Addresses 5 to 7 share one label, and any address outside 0 to 7 gives an empty
            /// string.
            /// </summary>
            public override string GetName(int address)
            {
                string ret = "";
                switch (address)
                {
                    case 0: ret = "ECS"; break;
                    case 1: ret = "free"; break;
                    case 2: ret = "ACS"; break;
                    case 3: ret = "ICS"; break;
                    case 4: ret = "ALARM"; break;
                    case 5: ret = "AMF"; break;
                    case 6: ret = "AMF"; break;
                    case 7: ret = "AMF"; break;
                }
                return ret;
            }
        }

        /// <summary>
        /// Splits one address range across two names: addresses below Split use the first name,
        /// those from Split upward use Name2 and restart their index at zero.
        /// </summary>
        public class PLCAddressOffsetSplit : PLCAddressOffset
        {
            private string Name2;
            private int Split;

            /// <summary>
            /// IO is set to IO_OUTPUT but IsOutput is overridden to false, and IsInput is false for
            /// IO_OUTPUT, so the object reports neither direction.
            /// </summary>
            public PLCAddressOffsetSplit(string name1, string name2, int split) : base(name1, 0, IO_TYPE.IO_OUTPUT)
            {
                Name2 = name2;
                Split = split;
            }
            public PLCAddressOffsetSplit(string name1, string name2, int offset, int split) : base(name1, offset, IO_TYPE.IO_OUTPUT)
            {
                Name2 = name2;
                Split = split;
            }
            public override bool IsOutput()
            {
                return false;
            }
            public override string GetName(int address)
            {
                // With Split 8, address 10 selects Name2 and address 7 the first name.
                return (address >= Split) ? Name2 : base.GetName(address);
            }
            public override int GetIndex(int address)
            {
                // With Split 8 and offset 0, address 10 gives index 2, and address 7 gives index 7
                // through the base.
                return (address >= Split) ? address + Offset - Split : base.GetIndex(address);
            }
            public override string ToText(int address)
            {
                return (address >= Split) ? (Name2 + "." + (address + Offset - Split).ToString()) : base.ToText(address);
            }
        }

        /// <summary>
        /// Splits the address range three ways: below Split1 the first name, from Split1 up to but
        /// excluding Split2 Name2, and from Split2 on Name3.
        /// </summary>
        public class PLCAddressOffsetSplit3way : PLCAddressOffset
        {
            private string Name2;
            private string Name3;
            private int Split1;
            private int Split2;

            public PLCAddressOffsetSplit3way(string name1, string name2, string name3, int split1, int split2) : base(name1, 0, IO_TYPE.IO_OUTPUT)
            {
                Name2 = name2;
                Split1 = split1;
                Name3 = name3;
                Split2 = split2;
            }
            public PLCAddressOffsetSplit3way(string name1, string name2, string name3, int offset, int split1, int split2) : base(name1, offset, IO_TYPE.IO_OUTPUT)
            {
                Name2 = name2;
                Split1 = split1;
                Name3 = name3;
                Split2 = split2;
            }
            public override bool IsOutput()
            {
                return false;
            }
            public override string GetName(int address)
            {
                // The ranges are tested with Split1 first, so an address at or above Split2 is
                // checked against Name3 only after the middle range fails.
                if (address >= Split1 && address < Split2)
                {
                    return Name2;
                }
                else if (address >= Split2)
                {
                    return Name3;
                }
                return base.GetName(address);
            }
            public override int GetIndex(int address)
            {
                // Index restarts at zero at each split, e.g. Split1 4, Split2 8, offset 0: address
                // 5 gives 1 and address 9 gives 1.
                if (address >= Split1 && address < Split2)
                {
                    return address + Offset - Split1;
                }
                else if (address >= Split2)
                {
                    return address + Offset - Split2;
                }
                return base.GetIndex(address);
            }
            public override string ToText(int address)
            {
                // Unlike GetIndex, the text adds one, so the upper ranges are numbered from 1:
                // with Split1 4 and offset 0, address 5 gives Name2 + ".2" while GetIndex returns
                // 1.
                if (address >= Split1 && address < Split2)
                    return Name2 + "." + (address + Offset + 1 - Split1).ToString();
                else if (address >= Split2)
                    return Name3 + "." + (address + Offset + 1 - Split2).ToString();
                return base.ToText(address);
            }
        }

        /// <summary>
        /// summary of all available addresses for relay outputs
        /// </summary>
        public class PLCAddressOffsetRelais : PLCAddressOffset
        {
            /// <summary>
            /// Used only for the EAA label of addresses 7 and up, written as DeviceIndex + 1.
            /// </summary>
            private int DeviceIndex;
            public PLCAddressOffsetRelais(string name, int device)
                : base(name, 0, IO_TYPE.IO_OUTPUT)
            {
                DeviceIndex = device;
            }
            /// <summary>
            /// Addresses 0 to 4 take the D0 label, 5 and 6 the K label, and 7 upward the EAA label,
            /// each fetched through HandlerHub.GetVariable.
            /// </summary>
            public override string GetName(int address)
            {
                // D0 for relay device (8Q1.0 etc)
                if (address < 5)
                    return HandlerHub.GetVariable("D0");
                else
                if (address < 7)
                    return HandlerHub.GetVariable("K");
                else
                    return HandlerHub.GetVariable("EAA");
            }

            public override int GetIndex(int address)
            {
                // Addresses 0 to 4 pair up, e.g. 3 gives 1; higher addresses count from 5, e.g.
                // address 6 with offset 0 gives 2.
                if (address < 5)
                    return address / 2;
                else
                    return address + Offset - 4;
            }

            public override string ToText(int address)
            {
                string ret = "";
                bool IsDevice = false;
                // The choice is read from static ReportGenerator values on every call, so the same
                // address can give different text depending on the current report context.
                if (ReportGenerator.DeviceHiSide == 1101 
                    || ReportGenerator.IDofTHEdevice    == 4198
                    || ReportGenerator.IDofTHEdevice    == 4199
                    || ReportGenerator.IDofTHEdevice == 4208
                    || ReportGenerator.IDofTHEdevice == 4218
                    || ReportGenerator.IDofTHEdevice == 4219
                    || ReportGenerator.IDofTHEdevice == 4198)
                {
                    IsDevice = true;
                }
                else
                {
                    IsDevice = false;
                }

                // Addresses 0 to 4 use either the AH0 form or the looked-up form; 5 and 6 fall
                // back to the base text with address minus 4; 7 upward build an EAA label.
                if (address < 5)
                {
                    if (IsDevice)
                    {
                        // Address 0 yields plain "AH0" because no case matches it.
                        ret += "AH0";
                        switch (address)
                        {
                            case 1: ret += ".1"; break;
                            case 2: ret += ".2"; break;
                            case 3: ret += ".3"; break;
                            case 4: ret += ".4"; break;
                            default: break;
                        }
                    }
                    else
                    {
                        // The value found for "D0" is itself used as a variable name and looked up
                        // again.
                        ret += HandlerHub.GetVariable(HandlerHub.GetVariable("D0"));
                        switch (address)
                        {
                            case 1: ret += HandlerHub.GetVariable(".0_P"); break;
                            case 2: ret += HandlerHub.GetVariable(".0_M"); break;
                            case 3: ret += HandlerHub.GetVariable(".1_P"); break;
                            case 4: ret += HandlerHub.GetVariable(".1_M"); break;
                            default: break;
                        }
                    }
                }
                else if (address < 7)
                        ret = base.ToText(address-4);
                    else
                        ret = "EAA" + (DeviceIndex + 1).ToString() + "." + (address + 2).ToString();
                // For example, address 6 gives Name + ".2", and address 7 with DeviceIndex 0 gives
                // "EAA1.9".
                return ret;
            }

            /// <summary>
            /// Address ranges are shifted one lower than in ToText: 0 to 3 use the looked-up Q0
            /// form, 4 and 5 the base text, and 6 upward an IQQ label, e.g. address 6 with
            /// DeviceIndex 1 gives the IQQ value + "2.8".
            /// </summary>
            public override string ToText2(int address)
            {
                string ret = "";
                if (address < 4)
                {
                    ret += HandlerHub.GetVariable("Q0");
                    switch (address)
                    {
                        case 0: ret += HandlerHub.GetVariable(".0_P"); break;
                        case 1: ret += HandlerHub.GetVariable(".1_N"); break;
                        case 2: ret += HandlerHub.GetVariable(".2_P"); break;
                        case 3: ret += HandlerHub.GetVariable(".3_N"); break;
                        default: break;
                    }
                }
                else if (address < 6)
                    ret = base.ToText(address-4);
                else
                        ret = HandlerHub.GetVariable("IQQ") + (DeviceIndex + 1).ToString() + "." + (address + 2).ToString();
                return ret;
            }
        }

        /// <summary>
        /// summary of all available addresses for digital outputs
        /// </summary>
        public class PLCAddressOffsetOutput : PLCAddressOffset
        {
            /// <summary>
            /// Written as DeviceIndex + 1 into the labels for addresses 5 and up.
            /// </summary>
            private int DeviceIndex;
            public PLCAddressOffsetOutput(string name, int device)
                : base(name, 0, IO_TYPE.IO_OUTPUT)
            {
                DeviceIndex = device;
            }
            public override int GetIndex(int address)
            {
                // Only the low bit is kept, e.g. address 3 gives 1 and address 4 gives 0.
                return address % 2;
            }

            public override string ToText(int address)
            {
                // Addresses 1 to 4 are hard-coded to byte 0 or 1, bit 1 or 2; addresses 5 and 6
                // give the DO label, e.g. address 5 with DeviceIndex 0 gives the DO value + "1.1";
                // addresses 7 and up give the EAA label with index address + 2.
                string ret = Name;
                if (address < 5)
                {
                    switch (address)
                    {
                        case 1: ret += "0.1"; break;
                        case 2: ret += "0.2"; break;
                        case 3: ret += "1.1"; break;
                        case 4: ret += "1.2"; break;
                        // Only address 0 or a negative address reaches this, with address 0 giving
                        // Name + "0.0".
                        default: ret += (address >> 1).ToString() + "." + (address % 2).ToString(); break;
                    }
                }
                else if (address < 7)
                        ret = HandlerHub.GetVariable("DO") + (DeviceIndex + 1).ToString() + "." + (address - 4).ToString();
                    else
                        ret = HandlerHub.GetVariable("EAA") + (DeviceIndex + 1).ToString() + "." + (address + 2).ToString();
                return ret;
            }
        }

        /// <summary>
        /// PLC object for digital inputs
        /// </summary>
        public class PLCAddressOffsetInput : PLCAddressOffsetIO
        {
            /// <summary>
            /// Resolves to the PLCAddressOffsetIO constructor taking name, device index and
            /// direction, so offset and device index are both 0.
            /// </summary>
            public PLCAddressOffsetInput(string name) : base(name, 0, IO_TYPE.IO_INPUT)
            {
            }

            /// <summary>
            /// Device index is fixed at 0 and only the offset is taken over.
            /// </summary>
            public PLCAddressOffsetInput(string name, int offset) : base(name, offset, 0, IO_TYPE.IO_INPUT)
            {
            }
            /// <summary>
            /// PLC object for all IO's
            /// </summary>
            /// <param name="name">name of the signal</param>
            /// <param name="iotype">type of the PLC object => Input, Output or IO</param>
            public PLCAddressOffsetInput(string name, IO_TYPE iotype) : base(name, 0, iotype)
            {
            }

            /// <summary>
            /// PLC object for all IO's
            /// </summary>
            /// <param name="name">name of the signal</param>
            /// <param name="offset">offset to the index</param>
            /// <param name="iotype">type of the PLC object => Input, Output or IO</param>
            public PLCAddressOffsetInput(string name, int offset, IO_TYPE iotype) : base(name, offset, 0, iotype)
            {
            }

            /// <summary>
            /// The only constructor that passes a caller-given device index through.
            /// </summary>
            public PLCAddressOffsetInput(string name, int offset, int deviceIndex, IO_TYPE iotype) : base(name, offset, deviceIndex, iotype)
            {
            }

            /// <summary>
            /// The index is recovered by parsing the digits after the last dot of ToText, e.g.
            /// "DI.10" gives 10; if there is no dot the whole text is parsed, and text that is not
            /// a number gives 0.
            /// </summary>
            public override int GetIndex(int address)
            {
                string text = ToText(address);
                int ret;
                if(!int.TryParse(text.Substring(text.LastIndexOf('.')+1), out ret))
                {
                    ret = 0;
                }
                return ret;
            }

            /// <summary>
            /// Formats through the base after possibly switching this object between two name and
            /// offset pairs; the switch is stored in Name and Offset, so later calls, GetName and
            /// ToString see the new pair.
            /// </summary>
            public override string ToText(int address)
            {
                // With offset 8, address 6 becomes DI2 with offset 4 and text DI2 + ".10", the
                // same text the DI2 pair produces for address 6, so the numbering stays continuous
                // across the swap.
                if (Name.Equals(HandlerHub.GetVariable("DI1")) && Offset == 8 && address > 4)
                {
                    // The names are compared and set with the values from HandlerHub.GetVariable,
                    // so the swap only triggers if Name holds that looked-up value.
                    Name = HandlerHub.GetVariable("DI2");
                    Offset -= 4;
                    return base.ToText(address);
                }
                else if (Name.Equals(HandlerHub.GetVariable("DI2")) && Offset == 4 && address <= 4)
                {
                    Name = HandlerHub.GetVariable("DI1");
                    Offset += 4;
                    return base.ToText(address);
                }
                else if (Name.Equals(HandlerHub.GetVariable("EAE1")) && Offset == 8 && address > 2)
                {
                    // Address 5 is then written as EAE2 + ".3", while address 2 stays in the EAE1
                    // pair and gives EAE1 + ".10".
                    Offset = -2;
                    Name = HandlerHub.GetVariable("EAE2");
                    return base.ToText(address);
                }
                else if (Name.Equals(HandlerHub.GetVariable("EAE2")) && Offset ==  -2 && address <= 2)
                {
                    Offset = 8;
                    Name = HandlerHub.GetVariable("EAE1");
                    return base.ToText(address);
                }

                return base.ToText(address);
            }
        }

        /// <summary>
        /// Adds a device index to the base mapping and, like the input subclass, reads the index
        /// back from the text produced by ToText.
        /// </summary>
        public class PLCAddressOffsetIO : PLCAddressOffset
        {
            /// <summary>
            /// Stored only; nothing in this class reads it, but subclasses and callers can.
            /// </summary>
            public int DeviceIndex {get; set;}
            public PLCAddressOffsetIO(string name, int deviceIndex) : base(name, 0, IO_TYPE.IO_BIDIRECTIONAL)
            {
                this.DeviceIndex = deviceIndex;
            }
            /// <summary>
            /// generic device PLC object
            /// </summary>
            /// <param name="name">prefix of the address, such as DO1, Q0, IQQ etc</param>
            /// <param name="deviceIndex">number of relay device 0=> CRCTAM, 1=> CRMTR, 2=> second CRMTR</param>
            /// <param name="dir">direction of the signal, input, output or both</param>
            public PLCAddressOffsetIO(string name, int deviceIndex, IO_TYPE dir)
                : base(name, 0, dir)
            {
                this.DeviceIndex = deviceIndex;
            }

            public PLCAddressOffsetIO(string name, int offset, int deviceIndex) : base(name, offset, IO_TYPE.IO_BIDIRECTIONAL)
            {
                this.DeviceIndex = deviceIndex;
            }
            /// <summary>
            /// generic device PLC object
            /// </summary>
            /// <param name="name">prefix of the address, such as DO1, Q0, IQQ etc</param>
            /// <param name="offset">index offset</param>
            /// <param name="deviceIndex">number of relay device 0=> CRCTAM, 1=> CRMTR, 2=> second CRMTR</param>
            /// <param name="dir">direction of the signal, input, output or both</param>
            public PLCAddressOffsetIO(string name, int offset, int deviceIndex, IO_TYPE dir)
                : base(name, offset, dir)
            {
                this.DeviceIndex = deviceIndex;
            }
            /// <summary>
            /// Takes the digits after the last dot of whatever ToText a subclass produces; text
            /// without a numeric tail yields 0.
            /// </summary>
            public override int GetIndex(int address)
            {
                string text = ToText(address);
                int ret;
                if (!int.TryParse(text.Substring(text.LastIndexOf('.') + 1), out ret))
                {
                    ret = 0;
                }
                return ret;
            }
        }       

        /// <summary>
        /// Alternates between two fixed names by address parity and pairs each odd address with the
        /// even one after it.
        /// </summary>
        public class PLCAddressOffsetMET_EN : PLCAddressOffset
        {
            public PLCAddressOffsetMET_EN(string name) 
                : base(name, 0, IO_TYPE.IO_NONE)
            {
            }

            /// <summary>
            /// Odd addresses map to META_EN and even addresses, including 0, to METB_EN.
            /// </summary>
            public override string  GetName(int address)
            {
                if(address%2==0)
                {
                    return "METB_EN";
                }
                return "META_EN";
            }

            /// <summary>
            /// Integer division pairs addresses: 1 and 2 give 1, 3 and 4 give 2, and 0 gives 0.
            /// </summary>
            public override int GetIndex(int address)
            {
                return (address + 1) / 2;
            }

            /// <summary>
            /// For example, address 3 gives "META_EN.2" and address 2 gives "METB_EN.1".
            /// </summary>
            public override string ToText(int address)
            {
                return GetName(address) + "." + GetIndex(address).ToString();
            }
        }

    }
}
