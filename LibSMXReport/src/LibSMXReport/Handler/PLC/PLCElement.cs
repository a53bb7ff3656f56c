using System;
using System.Linq;
using LibSMXReport.Handler.Devices;

namespace LibSMXReport.Handler.PLC
{
    /// <summary>
    /// class holds parameters of an element in the PLC code
    /// references to header, monitoring and feature
    /// </summary>
    class PLCElement : IComparable
    {
        /// <summary>
        /// The first "digits, any one character, digits" run in an operand. The dot is not escaped,
        /// so it matches any character, and a run of three digits such as "123" matches with device
        /// 1.
        /// </summary>
        private const string REGEX_GROUPS = @"(?<device>\d+).(?<index>\d+)";

        /// <summary>
        /// handler of the devices used to resolve device specific addresses
        /// </summary>
        public DeviceHandler DevHandler;

        #region property acccess
        /// <summary>
        /// PLC list index of the element
        /// </summary>
        public int Index { get { return GetIndex(); } }
        /// <summary>
        /// index of the device
        /// </summary>
        public int DeviceIndex { get { return GetDeviceID(); } }
        /// <summary>
        /// operator code
        /// </summary>
        public int OpCode { get; set; }
        /// <summary>
        /// operand code
        /// </summary>
        public int OperandCode { get; set; }
        /// <summary>
        /// byte address
        /// </summary>
        public int ByteAdr { get; set; }
        /// <summary>
        /// byte adress for safe PLC 2
        /// </summary>
        public int ByteAdrSQH { get; set; }
        /// <summary>
        /// bit address
        /// </summary>
        public int BitAdr { get; set; }
        /// <summary>
        /// PLC list index of the element
        /// </summary>
        public int AWLIndex { get; set; }
        /// <summary>
        /// pseoudo address, for all exceptional cases
        /// </summary>
        public int PseudoAdr { get; set; }
        /// <summary>
        /// Instanz defines the set of variables, use -1 if not set
        /// </summary>
        public int Instanz { get; set; }
        /// <summary>
        /// Plc Index of the monitoring element for header or emu receive
        /// </summary>
        public int PLCIndex { get; set; }
        /// <summary>
        /// indicates that this element is a redundant object (A A B A A B)
        /// </summary>
        public bool Redundant { get; set; }
        /// <summary>
        /// flag if this element has a alarm reset statement
        /// </summary>
        public bool ResetAlarm { get; set; }
        /// <summary>
        /// flag if this element has a logic reset statement
        /// </summary>
        public bool ResetLogic { get; set; }
        /// <summary>
        /// flag indicates F-Bus reset statement with acknowledge (signal)
        /// </summary>
        public bool FBusReset { get; set; }
        /// <summary>
        /// loopback definition for emu, use if pointer EMU is null
        /// </summary>
        public string EmuLoopback { get; set; }
        /// <summary>
        /// Pointer to the element containing the emu monitoring data (Header test)
        /// </summary>
        public PLCElement EMU { get; set; }
        /// <summary>
        /// Pointer to the element containing header data (CAdapter, Dev-Query header)
        /// </summary>
        public PLCElement Header { get; set; }
        /// <summary>
        /// Pointer to the element containing header closing data
        /// </summary>
        public PLCElement Closing { get; set; }
        /// <summary>
        /// Obtains a test start indicator
        /// </summary>
        public bool StartTest { get; set; }
        #endregion property access

        /// <summary>
        /// instantiates the object with the required parameters, set redundancy to false an obj refs to null
        /// </summary>
        /// <param name="op"></param>
        /// <param name="bytea"></param>
        /// <param name="bita"></param>
        /// <param name="index"></param>
        public PLCElement(int op, int bytea, int bita, int index)
        {
            // Members not set here keep their defaults of 0, null or false.
            OpCode = op;
            ByteAdr = bytea;
            BitAdr = bita;
            AWLIndex = index;
            Redundant = false;
            EMU = null;
            ResetAlarm = false;
            ResetLogic = false;
            Header = null;
            StartTest = false;
            EmuLoopback = "";
            FBusReset = false;
            Closing = null;
        }

        /// <summary>
        /// DevHandler stays null, so the device lookups in GetOperand(bool) are skipped.
        /// </summary>
        public PLCElement()
            : this(0, 0, 0, 0)
        {
        }

        public PLCElement(DeviceHandler dev)
            : this(0, 0, 0, 0)
        {
            DevHandler = dev;
        }

        /// <summary>
        /// For "Q", bits 4 to 7 use their own language key, e.g. bit 2 gives "ID_Q" and bit 5 gives
        /// "ID_QK".
        /// </summary>
        public string GetLangID()
        {
            if (GetName() == "Q")
            {
                if (BitAdr == 4 || BitAdr == 5 || BitAdr == 6 || BitAdr == 7)
                    return "ID_QK";
            }
            return "ID_" + GetName();
        }
        #region obj property acces
        /// <summary>
        /// returns the ByteAdr of the monitored element, applies only for headers
        /// </summary>
        /// <returns>ByteAdr of the header element</returns>
        public virtual int GetMonitored()
        {
            // Returns 0 when no header is linked.
            if (Header == null)
                return 0;
            return Header.ByteAdr;
        }
        /// <summary>
        /// returns the full name of the PLCElement, using public GetName function
        /// </summary>
        /// <returns>signal name</returns>
        public virtual string GetName()
        {
            return PLCDictionary.GetName(ByteAdr, BitAdr);
        }
        /// <summary>
        /// returns the main name of the PLCElement, only one text reference, 
        ///for example IQQ for IQQ1.8 or IQQ2.8, D for DO1.2 or D0.1
        /// </summary>
        /// <returns>a signal name with equal semantics</returns>
        public string GetFeatureName()
        {
            // Splitting on space, dot, underscore and digits keeps the text before the first of
            // them, e.g. "IQQ1.08" gives "IQQ" and "DO1.2" gives "DO". A name that starts with one
            // of these characters gives an empty string.
            return GetName().Split(" ._1234567890".ToCharArray())[0];
        }
        /// <summary>
        /// returns the index of the PLCElement only
        /// </summary>
        /// <returns>the index in decimal</returns>
        public virtual int GetIndex()
        {
            return PLCDictionary.GetIndex(ByteAdr, BitAdr);
        }
        /// <summary>
        /// Returns the OpCode Name
        /// <see cref="PLCDictionary.PLCOpCodes"/>
        /// </summary>
        /// <returns>OpCode string</returns>
        public string GetOpCode()
        {
            if (PLCDictionary.PLCOpCodes.ContainsKey(OpCode))
                return PLCDictionary.PLCOpCodes[OpCode];
            else
                return "<unknown>";
        }
        /// <summary>
        /// Returns the operand address (logical name) including the operand Code
        /// </summary>
        /// <returns>logical name of the operand</returns>
        public virtual string GetOperand()
        {
            // Headers print the raw byte address: OpCode 28 without a bit, other opcodes with a
            // one-based bit, e.g. byte 12 bit 0 gives "12.1". Closings take their number from the
            // CRC entry of the linked header and are empty without one.
            if (IsHeader())
            {
                if (OpCode == 28)
                {
                    return ByteAdr.ToString();
                }
                else
                {
                    return ByteAdr.ToString() + "." + (BitAdr + 1).ToString();
                }
            }
            else if (IsClosing())
            {
                if (Header != null)
                {
                    if (OpCode == 28)
                    {
                        return ByteAdr.ToString();
                    }
                    else
                    {
                        return PLCDictionary.GetPLCHeaderCRC(Header.ByteAdr).ToString() + "." + (Header.BitAdr + 1).ToString();
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return PLCDictionary.GetAddress(0, ByteAdr, BitAdr);
            }
        }

        /// <summary>
        /// Returns the operand address (logical name) including the operand code
        /// For CRSU-E... only
        /// </summary>
        /// <returns>logical name of the operand CRSU-E...  specific</returns>
        public virtual string GetOperand(bool safePLC2)
        {
            // With offset 0, ByteAdr - offset equals ByteAdr. ret is null when ByteAdr has no
            // entry in PLCAdressesSPLC2; the device lookups below use it.
            int offset = 0;
            PLCDictionary.PLCAddressOffset ret = null;
            if(PLCDictionary.PLCAdressesSPLC2.ContainsKey(ByteAdr - offset))
                ret = PLCDictionary.PLCAdressesSPLC2[ByteAdr - offset];
            if (IsHeader())
            {
                // In this variant, OpCode 28 prints the zero-based bit, e.g. "12.0", while the
                // closing always ends in ".1" whatever the header bit is.
                if (OpCode == 28)
                {
                    return ByteAdr - offset + "." + BitAdr;
                }
                else
                {
                    return ByteAdr + "." + (BitAdr + 1).ToString();
                }
            }
            else if (IsClosing())
            {
                if (Header != null)
                {
                    if (OpCode == 28)
                    {
                        return ByteAdr.ToString();
                    }
                    else
                    {
                        return PLCDictionary.GetPLCHeaderCRC(Header.ByteAdr - offset) + ".1";
                    }
                }
                else
                {
                    return "";
                }
            }
            // Fixed tables for input bytes 78, 79 and 27 and output bytes 184, 185, 128 and 129
            // take precedence over the device lookup. An input bit outside 0..7 gives an empty
            // string.
            if (safePLC2)
            {
                if (IsInput())
                {
                    // Bytes 78 and 79 run on as one sequence of ten terminals per group. Byte 79
                    // bit 1 is IQI1.09, bit 2 starts IQI2.00, and byte 27 ends the second group at
                    // IQI2.09.
                    if (ByteAdr == 78)
                    {
                        string ret1 = "";
                        switch (BitAdr)
                        {
                            case 0: ret1 += HandlerHub.GetVariable("IQI1.00"); break;
                            case 1: ret1 += HandlerHub.GetVariable("IQI1.01"); break;
                            case 2: ret1 += HandlerHub.GetVariable("IQI1.02"); break;
                            case 3: ret1 += HandlerHub.GetVariable("IQI1.03"); break;
                            case 4: ret1 += HandlerHub.GetVariable("IQI1.04"); break;
                            case 5: ret1 += HandlerHub.GetVariable("IQI1.05"); break;
                            case 6: ret1 += HandlerHub.GetVariable("IQI1.06"); break;
                            case 7: ret1 += HandlerHub.GetVariable("IQI1.07"); break;
                            default: break;
                        }
                        return ret1;
                    }
                    else if (ByteAdr == 79)
                    {
                        string ret1 = "";
                        switch (BitAdr)
                        {
                            case 0: ret1 += HandlerHub.GetVariable("IQI1.08"); break;
                            case 1: ret1 += HandlerHub.GetVariable("IQI1.09"); break;
                            case 2: ret1 += HandlerHub.GetVariable("IQI2.00"); break;
                            case 3: ret1 += HandlerHub.GetVariable("IQI2.01"); break;
                            case 4: ret1 += HandlerHub.GetVariable("IQI2.02"); break;
                            case 5: ret1 += HandlerHub.GetVariable("IQI2.03"); break;
                            case 6: ret1 += HandlerHub.GetVariable("IQI2.04"); break;
                            case 7: ret1 += HandlerHub.GetVariable("IQI2.05"); break;
                            default: break;
                        }
                        return ret1;
                    }
                    else if (ByteAdr == 27)
                    {
                        string ret1 = "";
                        switch (BitAdr)
                        {
                            case 0: ret1 += HandlerHub.GetVariable("IQI2.06"); break;
                            case 1: ret1 += HandlerHub.GetVariable("IQI2.07"); break;
                            case 2: ret1 += HandlerHub.GetVariable("IQI2.08"); break;
                            case 3: ret1 += HandlerHub.GetVariable("IQI2.09"); break;
                            default: break;
                        }
                        return ret1;
                    }
                    else if (DevHandler != null && ByteAdr < 87)
                    {
                        Device dev = DevHandler.Get(DeviceIndex);
                        if (dev != null && ret != null)
                        {
                            return dev.GetInput(ret.GetIndex(BitAdr));
                        }
                    }
                }
                // The input branch does not return on every path, so an unresolved input is also
                // checked as an output.
                if (IsOutput())
                {
                    // Bits outside 0..7 keep the "Q1" variable as text, and 185 does the same with
                    // "Q2". Bits 6 and 7 join two terminal names with "/".
                    if (ByteAdr == 184)
                    {
                        string ret1 = HandlerHub.GetVariable("Q1");
                        switch (BitAdr)
                        {
                            case 0: ret1 = HandlerHub.GetVariable("IQQ1.00"); break;
                            case 1: ret1 = HandlerHub.GetVariable("IQQ1.01"); break;
                            case 2: ret1 = HandlerHub.GetVariable("IQQ1.02"); break;
                            case 3: ret1 = HandlerHub.GetVariable("IQQ1.03"); break;
                            case 4: ret1 = HandlerHub.GetVariable("IQQ1.04"); break;
                            case 5: ret1 = HandlerHub.GetVariable("IQQ1.05"); break;
                            case 6: ret1 = HandlerHub.GetVariable("IQQ1.06") + "/" + HandlerHub.GetVariable("Q1.0"); break;
                            case 7: ret1 = HandlerHub.GetVariable("IQQ1.07") + "/" + HandlerHub.GetVariable("Q1.1"); break;
                            default: break;
                        }
                        return ret1;
                    }
                    else if (ByteAdr == 185)
                    {
                        string ret1 = HandlerHub.GetVariable("Q2");
                        switch (BitAdr)
                        {
                            case 0: ret1 = HandlerHub.GetVariable("IQQ2.00"); break;
                            case 1: ret1 = HandlerHub.GetVariable("IQQ2.01"); break;
                            case 2: ret1 = HandlerHub.GetVariable("IQQ2.02"); break;
                            case 3: ret1 = HandlerHub.GetVariable("IQQ2.03"); break;
                            case 4: ret1 = HandlerHub.GetVariable("IQQ2.04"); break;
                            case 5: ret1 = HandlerHub.GetVariable("IQQ2.05"); break;
                            case 6: ret1 = HandlerHub.GetVariable("IQQ2.06") + "/" + HandlerHub.GetVariable("Q2.0"); break;
                            case 7: ret1 = HandlerHub.GetVariable("IQQ2.07") + "/" + HandlerHub.GetVariable("Q2.1"); break;
                            default: break;
                        }
                        return ret1;
                    }
                    else if (ByteAdr == 128)
                    {
                        string ret1 = "";
                        switch (BitAdr)
                        {
                            case 0: ret1 += HandlerHub.GetVariable("Q0.0_P"); break;
                            case 1: ret1 += HandlerHub.GetVariable("Q0.1_N"); break;
                            case 2: ret1 += HandlerHub.GetVariable("Q0.2_P"); break;
                            case 3: ret1 += HandlerHub.GetVariable("Q0.3_N"); break;
                            case 4: ret1 += HandlerHub.GetVariable("Q0.4"); break;
                            // Q0.5 is added only for device index 0 or 1; any other index leaves
                            // the text empty.
                            case 5:
                                if (DeviceIndex == 1)
                                {
                                    ret1 += HandlerHub.GetVariable("Q0.5");
                                }
                                else if (DeviceIndex == 0)
                                {
                                    ret1 += HandlerHub.GetVariable("Q0.5");
                                }
                                break;
                            case 6: ret1 = HandlerHub.GetVariable("IQQ1.08") + "/" + HandlerHub.GetVariable("Q1.2"); break;
                            case 7: ret1 = HandlerHub.GetVariable("IQQ1.09") + "/" + HandlerHub.GetVariable("Q1.3"); break;
                            default: break;
                        }
                        return ret1;
                    }
                    else if (ByteAdr == 129)
                    {
                        string ret1 = "";
                        switch (BitAdr)
                        {
                            case 0: ret1 += HandlerHub.GetVariable("Y0.0"); break;
                            case 1: ret1 += HandlerHub.GetVariable("Y0.1"); break;
                            case 2: ret1 += HandlerHub.GetVariable("Y1.0"); break;
                            case 3: ret1 += HandlerHub.GetVariable("Y1.1"); break;
                            case 4: ret1 += HandlerHub.GetVariable("Y2.0"); break;
                            case 5: ret1 += HandlerHub.GetVariable("Y2.1"); break;
                            case 6: ret1 += HandlerHub.GetVariable("IQQ2.08") + "/" + HandlerHub.GetVariable("Q2.2"); break;
                            case 7: ret1 += HandlerHub.GetVariable("IQQ2.09") + "/" + HandlerHub.GetVariable("Q2.3"); break;
                            default: break;
                        }
                        return ret1;
                    }

                    else if (DevHandler != null && DeviceIndex != 0)
                    {
                        Device dev = DevHandler.Get(DeviceIndex);
                        if (dev != null && ret != null)
                        {
                            return dev.GetOutput(ret.GetIndex(BitAdr));
                        }
                    }
                }
            }
            // Anything not resolved above falls back to the safe PLC 2 dictionary or to the
            // generic one.
            if (safePLC2)
            {
                return PLCDictionary.GetAddressSP2(0, ByteAdr, BitAdr);
            }
            return PLCDictionary.GetAddress(0, ByteAdr, BitAdr);
        }
        /// <summary>
        /// indicates if this element is an input port, based on the opcode and the byte address
        /// </summary>
        /// <returns>true if this object is an input port</returns>
        public virtual bool IsPAE()
        {
            // Counts load and AND only; unlike IsInput, OR is not counted.
            return IsMX() && (PLCDictionary.IsLoad(OpCode) || PLCDictionary.IsAnd(OpCode));
        }
        /// <summary>
        /// indicates if this element is an output port, based on the opcode and the byte address
        /// </summary>
        /// <returns>true if this object is an output port</returns>
        public virtual bool IsPAA()
        {
            return IsMX() && PLCDictionary.IsStore(OpCode);
        }
        /// <summary>
        /// returns if the element is an memory element
        /// </summary>
        /// <returns></returns>
        public virtual bool IsMX()
        {
            // Only a feature name of exactly "MX" counts.
            return GetFeatureName().Equals("MX");
        }
        /// <summary>
        /// checks is the ByteAdr is within the range of IQQ addresses
        /// </summary>
        /// <returns>true if IQQ address space</returns>
        public virtual bool IsInput()
        {
            // Needs both an input byte address and a reading opcode (load, AND or OR). IsOutput
            // checks the byte address only.
            return PLCDictionary.IsInput(ByteAdr) && (PLCDictionary.IsLoad(OpCode) || PLCDictionary.IsAnd(OpCode) || PLCDictionary.IsOr(OpCode));
        }
        /// <summary>
        /// checks if the ByteAdr is an output address
        /// </summary>
        /// <returns>true if output address space</returns>
        public virtual bool IsOutput()
        {
            return PLCDictionary.IsOutput(ByteAdr);
        }
        /// <summary>
        /// checks is the operator State is within the range of the PLC_OP_SPAA respectivly is a header element
        /// </summary>
        /// <returns>true if it is a statement for closing a header element</returns>
        public bool IsHeader()
        {
            return PLCDictionary.IsHeader(OpCode);
        }
        /// <summary>
        /// checks is the operator State is within the range of the PLC_OP_SPAA respectivly is a footer element
        /// </summary>
        /// <returns>true if it is a statement for closing a header element</returns>
        public bool IsClosing()
        {
            return PLCDictionary.IsClosing(OpCode);
        }
        /// <summary>
        /// checks if the current element is redundant, set by a compare algorithm
        /// </summary>
        /// <returns>true if redundant</returns>
        public bool IsRedundant()
        {
            return Redundant;
        }
        /// <summary>
        /// returns true if this object is a alarm ack/reset
        /// </summary>
        /// <returns>true if output = statement BIE, NTQ, BMFCLR</returns>
        public virtual bool IsAlarmReset()
        {
            return this.ResetAlarm;
        }
        /// <summary>
        /// returns true if this object is a F-Bus reset
        /// </summary>
        /// <returns>true if output = statement BIE, NTQ, BMFCLR</returns>
        public virtual bool IsFBusReset()
        {
            return this.FBusReset;
        }
        /// <summary>
        /// if Pointer EMU is NULL, return EmuLoopback, otherwise redirect to EMU->GetOperand
        /// </summary>
        /// <returns>logical Name</returns>
        public string GetEMUMonitored(bool safeplc2)
        {
            // A linked element takes precedence. Without one the loopback text is returned, which
            // the constructor sets to "".
            if (EMU == null)
            {
                return EmuLoopback;
            }
            else
            {
                return EMU.GetOperand(safeplc2);
            }
        }
        #endregion obj-property acccess

        #region implmentation of IComparable
        /// <summary>
        /// compare function to determine if obj is the same as the current instance
        /// </summary>
        /// <param name="obj">PLCElement to compare with</param>
        /// <returns>true on equal byte and bit address</returns>
        public override bool Equals(object obj)
        {
            // Equality looks only at byte and bit address and ignores the opcode. Other object
            // types fall back to reference equality.
            if (obj is PLCElement)
                return ((PLCElement)obj).ByteAdr == ByteAdr && ((PLCElement)obj).BitAdr == BitAdr;
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return ByteAdr.GetHashCode() * 31 + BitAdr.GetHashCode();
        }

        /// <summary>
        /// Same feature name orders by device index, then by index. Otherwise the operand texts are
        /// compared with the culture-sensitive string.Compare. The cast throws for an object that
        /// is not a PLCElement.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            PLCElement entry1 = (PLCElement)obj;
            if (GetFeatureName() == entry1.GetFeatureName())
                if (DeviceIndex == entry1.DeviceIndex)
                    return GetIndex() - entry1.GetIndex();
                else
                    return DeviceIndex - entry1.DeviceIndex;
            else
                return string.Compare(GetOperand(), entry1.GetOperand());
        }
        #endregion implmentation of IComparable
        /// <summary>
        /// returns the index of the device
        /// </summary>
        /// <returns></returns>
        public virtual int GetDeviceID()
        {
            // Takes the first number before a separator in the operand: "IQQ2.08" gives 2 and
            // header "12.1" gives 12. A header with OpCode 28 prints "12", which does not match
            // and gives 0.
            return ParseGroups(GetOperand(), REGEX_GROUPS, 1);
        }
        /// <summary>
        /// extracts the int of a regexGroup in the input string. 
        /// groups are indexed from 1. 0 is the total match
        /// </summary>
        /// <param name="input"></param>
        /// <param name="regex"></param>
        /// <param name="groupindex"></param>
        /// <returns></returns>
        private int ParseGroups(string input, string regex, int groupindex)
        {
            // Returns 0 when nothing matches or the group is not a valid int, including overflow.
            // A group index the pattern does not have gives an empty value and therefore 0.
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(input, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int ret = 0;
            if (!match.Success)
                return 0;
            try
            {
                ret = int.Parse(match.Groups[groupindex].Value);
            }
            catch (Exception)
            {
                ret = 0;
            }
            return ret;
        }
        /// <summary>
        /// return the address of a PLC element as text
        /// </summary>
        /// <returns>ByteAddress.BitAddress</returns>
        public override string ToString()
        {
            // Uses the generic operand, not the safe PLC 2 variant.
            return GetOpCode() + " " + GetOperand();
        }
        /// <summary>
        /// extended output for debugging
        /// </summary>
        /// <returns>ByteAdd and BitAdr</returns>
        public string ToDebug()
        {
            // Raw numbers with a zero-based bit, e.g. "28 12.0".
            return OpCode + " " + ByteAdr + "." + BitAdr;
        }
    }
}
