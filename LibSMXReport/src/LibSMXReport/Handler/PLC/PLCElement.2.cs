/*
 * Represents one PLC program instruction as an op code with a byte and bit address, plus links to
 * a header, a closing and an emulation element. Names, indexes and address text come from static
 * PLCDictionary tables. GetOperand(bool) also maps known input and output byte addresses onto
 * devices from DevHandler and returns that device's signal name. DeviceIndex is parsed back out of
 * the GetOperand() text. Equality and hashing use the byte and bit address, and sort order uses
 * feature name, device and index. The address lookups are virtual, so a derived element type can
 * substitute its own tables.
 */
using System;
using System.Text.RegularExpressions;

namespace LibSMXReport.Handler.PLC
{
    class PLCElement : IComparable
    {
        #region Members

        /// <summary>
        /// Group 1 is the leading digit run and group 2 the digits after the separator. GetDeviceID
        /// reads group 1, e.g. 3 from "3.12".
        /// </summary>
        private const string REGEX_GROUPS = @"(?<device>\d+).(?<index>\d+)";

        /// <summary>
        /// Read by GetOperand(bool) to turn input and output addresses into device signal names.
        /// Only the (DeviceHandler, bool) constructor sets it; the others leave it null.
        /// </summary>
        public DeviceHandler DevHandler = null;

        /// <summary>
        /// Both are recomputed on every read through the virtual GetIndex and GetDeviceID, so a
        /// derived class changes them by overriding those methods.
        /// </summary>
        public int Index { get { return GetIndex(); } }
        public int DeviceIndex { get { return GetDeviceID(); } }

        public int OpCode { get; set; }
        public int OperandCode { get; set; }
        public int ByteAdr { get; set; }
        public int ByteAdrSQH { get; set; }
        public int BitAdr { get; set; }
        public int AWLIndex { get; set; }
        public int PseudoAdr { get; set; }
        public int Instanz { get; set; }
        public int PLCIndex { get; set; }
        public bool Redundant { get; set; }
        public bool ResetAlarm { get; set; }
        public bool ResetLogic { get; set; }
        public bool FBusReset { get; set; }

        /// <summary>
        /// Selects the extended output address set in GetOperand(bool): 128, 129, 184 and 185
        /// instead of 112, 113, 168 and 169.
        /// </summary>
        public bool ExtendedPI { get; set; }
        /// <summary>
        /// Returned by GetEMUMonitored when no EMU element is linked. The constructors set it to
        /// empty text.
        /// </summary>
        public string EmuLoopback { get; set; }

        /// <summary>
        /// EMU supplies the operand text of GetEMUMonitored. Header supplies the byte and bit that
        /// a closing element reports, and the byte that GetMonitored returns.
        /// </summary>
        public PLCElement EMU { get; set; }
        public PLCElement Header { get; set; }
        public PLCElement Closing { get; set; }
        public bool StartTest { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Every flag starts false and every linked element null, so an element gains header, EMU
        /// or reset meaning only through later property sets.
        /// </summary>
        public PLCElement(int op, int bytea, int bita, int index)
        {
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

        public PLCElement() : this(0, 0, 0, 0) { }

        /// <summary>
        /// An element that stands in no program line, such as a reset input; its index is -1.
        /// </summary>
        public PLCElement(int op, int bytea, int bita) : this(op, bytea, bita, -1) { }

        /// <summary>
        /// Builds an all-zero element bound to a device handler, with the extended address set on
        /// or off.
        /// </summary>
        public PLCElement(DeviceHandler dev, bool Extended) : this(0, 0, 0, 0)
        {
            this.DevHandler = dev;
            this.ExtendedPI = Extended;
        }

        #endregion

        #region Methods    
        public string GetLangID()
        {
            return "ID_" + GetName();
        }

        /// <summary>
        /// Reports the header's byte address, or 0 when no header is linked.
        /// </summary>
        public virtual int GetMonitored()
        {
            if (Header == null)
                return 0;

            return Header.ByteAdr;
        }

        public virtual string GetName()
        {
            return PLCDictionary.GetName(ByteAdr, BitAdr);
        }
        /// <summary>
        /// Keeps the name up to its first space, dot, underscore or digit, so "MX.12" gives "MX". A
        /// name starting with one of these characters gives empty text.
        /// </summary>
        public string GetFeatureName()
        {
            return GetName().Split(" ._1234567890".ToCharArray())[0];
        }

        public virtual int GetIndex()
        {
            return PLCDictionary.GetIndex(this.ByteAdr, this.BitAdr);
        }

        public string GetOpCode()
        {
            if (PLCDictionary.PLCOpCodes.ContainsKey(OpCode))
                return PLCDictionary.PLCOpCodes[OpCode];
            else
                return "<unknown>";
        }

        public virtual string GetOperand()
        {
            if (IsHeader())
            {
                // Op code 28 prints the byte address alone. Other headers add the bit as a
                // one-based number, e.g. byte 5 bit 2 gives "5.3".
                if (this.OpCode == 28)
                    return ByteAdr.ToString();
                else
                    return ByteAdr.ToString() + "." + (BitAdr + 1);
            }
            else if (IsClosing())
            {
                // A closing element without a linked header has empty operand text, even for op
                // code 28. With a header it prints the header's CRC from PLCDictionary and the
                // header's one-based bit.
                if (Header != null)
                {
                    if (this.OpCode == 28)
                        return ByteAdr.ToString();
                    else
                        return PLCDictionary.GetPLCHeaderCRC(Header.ByteAdr).ToString() + "." + (Header.BitAdr + 1);
                }
                else
                    return "";
            }
            else
            {
                // Every other element takes its address text from PLCDictionary with device 0.
                return PLCDictionary.GetAddress(0, this.ByteAdr, BitAdr);
            }
        }

        /// <summary>
        /// Headers and closings are handled much as in GetOperand(). Input and output addresses,
        /// however, are resolved through the TOC2 offset table and DevHandler into a device's
        /// signal name. Special byte addresses split their bits over several devices, and when a
        /// device lookup returns null the following test still runs. Anything left over falls back
        /// to PLCDictionary.GetAddress with device 0.
        /// </summary>
        public virtual string GetOperand(bool safePLC2)
        {

            PLCDictionary.PLCAddressOffset offset = null;

            int headeroffset = 0;
            // offset stays null for byte addresses that are absent from the TOC2 table.
            if (PLCDictionary.PLCAdressesTOC2.ContainsKey(ByteAdr))
                offset = PLCDictionary.PLCAdressesTOC2[ByteAdr];

            if (IsHeader())
            {
                // Here an op code 28 header also prints its bit, unchanged and zero-based, e.g.
                // byte 5 bit 2 gives "5.2". headeroffset is 0, so the byte is printed as is.
                if (OpCode == 28)
                    return (ByteAdr - headeroffset).ToString() + "." + BitAdr;
                else
                    return ByteAdr.ToString() + "." + (BitAdr + 1);
            }
            else if (IsClosing())
            {
                if (Header != null)
                {
                    // With a header, op code 28 prints this element's byte. Other closings print
                    // this element's byte times 256 plus its bit, followed by ".0", e.g. byte 2
                    // bit 5 gives "517.0".
                    if (this.OpCode == 28)
                        return ByteAdr.ToString();
                    else
                        return ((ByteAdr * 256 + BitAdr)).ToString() + ".0";
                }
                else
                    return "";
            }
            else if (IsInput())
            {
                // Input byte 78 belongs to device 1, and the bit is raised by 14 before the offset
                // lookup.
                if (ByteAdr == 78)
                {
                    var d = DevHandler.Get(1);
                    if (d != null)
                    {
                        return d.GetInput(offset.GetIndex(BitAdr + 14));
                    }
                }

                // Byte 19 is split between devices. Bits 0 to 3 go to device 1 raised by 8, and
                // bits 4 and up go to device 2 lowered by 4, so bit 5 passes 1.
                if (ByteAdr == 19)
                {
                    if (BitAdr < 4)
                    {
                        var d = DevHandler.Get(1);
                        if (d != null)
                        {
                            return d.GetInput(offset.GetIndex(BitAdr + 8));
                        }
                    }
                    if (BitAdr >= 4)
                    {
                        var d = DevHandler.Get(2);
                        if (d != null)
                        {
                            return d.GetInput(offset.GetIndex(BitAdr - 4));
                        }
                    }
                }

                // Byte 27 belongs to device 2, with the bit raised by 20.
                if (ByteAdr == 27)
                {
                    var d = DevHandler.Get(2);
                    if (d != null)
                    {
                        return d.GetInput(offset.GetIndex(BitAdr + 20));
                    }
                }

                // Byte 79 is split between devices. Bits 0 and 1 go to device 1 raised by 22, and
                // higher bits go to device 2 raised by 12.
                if (ByteAdr == 79)
                {
                    if (BitAdr < 2)
                    {
                        var d = DevHandler.Get(1);
                        if (d != null)
                        {
                            return d.GetInput(offset.GetIndex(BitAdr + 22));
                        }
                    }
                    if (BitAdr >= 2)
                    {
                        var d = DevHandler.Get(2);
                        if (d != null)
                        {
                            return d.GetInput(offset.GetIndex(BitAdr + 12));
                        }
                    }
                }

                // Other inputs use the device parsed from GetOperand(). Device 0 is skipped here,
                // so such inputs go on to the output test and the fallback.
                if ((DevHandler != null) && (DeviceIndex != 0))
                {
                    var dev = DevHandler.Get(DeviceIndex);
                    if (dev != null)
                    {
                        return dev.GetInput(offset.GetIndex(BitAdr));
                    }
                }
            }

            // The output test runs even for inputs whose device lookup returned null.
            if (IsOutput())
            {
                // The first output byte (112, or 128 when ExtendedPI is set) is split. Bits 0 to 5
                // belong to device 0 unshifted, and bits 6 and up belong to device 1 raised by 4.
                if (((ByteAdr == 112) && !ExtendedPI) || ((ByteAdr == 128) && ExtendedPI))
                {
                    if (BitAdr >= 6)
                    {
                        var d = DevHandler.Get(1);
                        if (d != null)
                        {
                            return d.GetOutput(offset.GetIndex(BitAdr + 4));
                        }
                    }
                    if (BitAdr < 6)
                    {
                        var d = DevHandler.Get(0);
                        if (d != null)
                        {
                            return d.GetOutput(offset.GetIndex(BitAdr));
                        }
                    }
                }

                // The second output byte (113, or 129 when extended) spreads over three devices.
                // Bits 0-1 go to device 0 raised by 6, 2-3 to device 1 lowered by 2, 4-5 to device
                // 2 lowered by 4, and 6 and up to device 2 raised by 4. The range tests are not
                // exclusive, so a low bit whose device is missing is tried in the next range.
                if (((ByteAdr == 113) && !ExtendedPI) || ((ByteAdr == 129) && ExtendedPI))
                {
                    if (BitAdr < 2)
                    {
                        var d = DevHandler.Get(0);
                        if (d != null)
                        {
                            return d.GetOutput(offset.GetIndex(BitAdr + 6));
                        }
                    }
                    if (BitAdr < 4)
                    {
                        var d = DevHandler.Get(1);
                        if (d != null)
                        {
                            return d.GetOutput(offset.GetIndex(BitAdr - 2));
                        }
                    }
                    if (BitAdr < 6)
                    {
                        var d = DevHandler.Get(2);
                        if (d != null)
                        {
                            return d.GetOutput(offset.GetIndex(BitAdr - 4));
                        }
                    }
                    if (BitAdr >= 6)
                    {
                        var d = DevHandler.Get(2);
                        if (d != null)
                        {
                            return d.GetOutput(offset.GetIndex(BitAdr + 4));
                        }
                    }
                }

                // Bytes 168 and 169 (184 and 185 when extended) map whole bytes, unshifted, to
                // device 1 and device 2.
                if ((ByteAdr == 168) && !ExtendedPI || ((ByteAdr == 184) && ExtendedPI))
                {
                    var d = DevHandler.Get(1);
                    if (d != null)
                    {
                        return d.GetOutput(offset.GetIndex(BitAdr));
                    }
                }

                if ((ByteAdr == 169) && !ExtendedPI || ((ByteAdr == 185) && ExtendedPI))
                {
                    var d = DevHandler.Get(2);
                    if (d != null)
                    {
                        return d.GetOutput(offset.GetIndex(BitAdr));
                    }
                }

                // Remaining outputs use the device parsed from GetOperand(), including device 0.
                var dev = DevHandler.Get(DeviceIndex);
                if (dev != null)
                {
                    return dev.GetOutput(offset.GetIndex(BitAdr));
                }
            }

            return PLCDictionary.GetAddress(0, this.ByteAdr, BitAdr);
        }

        /// <summary>
        /// PAE means an MX element read by a load or an and op code. IsPAA below means an MX
        /// element written by a store.
        /// </summary>
        public virtual bool IsPAE()
        {
            return IsMX() && (PLCDictionary.IsLoad(this.OpCode) || PLCDictionary.IsAnd(this.OpCode));
        }

        public virtual bool IsPAA()
        {
            return IsMX() && PLCDictionary.IsStore(this.OpCode);
        }

        public virtual bool IsMX()
        {
            return GetFeatureName().Equals("MX");
        }

        /// <summary>
        /// In this class an input needs both an input byte address and a load, and or or op code.
        /// IsOutput checks only the address.
        /// </summary>
        public virtual bool IsInput()
        {
            return PLCDictionary.IsInput(this.ByteAdr) && (PLCDictionary.IsLoad(this.OpCode) || PLCDictionary.IsAnd(this.OpCode) || PLCDictionary.IsOr(this.OpCode));
        }

        public virtual bool IsOutput()
        {
            return PLCDictionary.IsOutput(this.ByteAdr);
        }

        public bool IsHeader()
        {
            return PLCDictionary.IsHeader(OpCode);
        }

        public bool IsClosing()
        {
            return PLCDictionary.IsClosing(OpCode);
        }

        public bool IsRedundant()
        {
            return Redundant;
        }

        public virtual bool IsAlarmReset()
        {
            return this.ResetAlarm;
        }

        public virtual bool IsFBusReset()
        {
            return FBusReset;
        }

        /// <summary>
        /// Without a linked EMU element, the loopback text is returned instead of an operand.
        /// </summary>
        public string GetEMUMonitored(bool safeplc2)
        {
            if (EMU == null)
                return EmuLoopback;
            return EMU.GetOperand(safeplc2);
        }

        public override bool Equals(object obj)
        {
            if (obj is PLCElement)
            {
                // Only byte and bit addresses are compared, so elements with different op codes at
                // one address are equal. Any other object falls back to reference equality.
                return ((PLCElement)obj).ByteAdr == ByteAdr && ((PLCElement)obj).BitAdr == BitAdr;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// The hash follows byte and bit, so elements that are equal by address hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ByteAdr.GetHashCode() * 31 + BitAdr.GetHashCode();
        }

        /// <summary>
        /// Elements with the same feature name sort by device index, then by index, both as plain
        /// differences. Different features sort by string.Compare of their operand texts. An object
        /// that is not a PLCElement makes the cast throw.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            var that = (PLCElement)obj;

            if (GetFeatureName() == that.GetFeatureName())
            {
                if (DeviceIndex == that.DeviceIndex)
                    return GetIndex() - that.GetIndex();
                else
                    return DeviceIndex - that.DeviceIndex;
            }
            else
                return string.Compare(GetOperand(), that.GetOperand());
        }

        /// <summary>
        /// The device is the leading number of the operand text. Operand text without the
        /// digits-separator-digits shape gives 0.
        /// </summary>
        public virtual int GetDeviceID()
        {
            return ParseGroups(GetOperand(), REGEX_GROUPS, 1);
        }

        /// <summary>
        /// A failed match and a failed int.Parse both give 0. A parse fails, for example, on a
        /// digit run beyond the int range.
        /// </summary>
        private int ParseGroups(string input, string regex, int groupindex)
        {
            var match = Regex.Match(input, regex, RegexOptions.IgnoreCase);

            int result = 0;
            if (!match.Success)
            {
                return 0; //not found: do not filter this command
            }

            try
            {
                result = int.Parse(match.Groups[groupindex].Value);
            }
            catch (Exception)
            {
                result = 0;
            }

            return result;
        }

        public override string ToString()
        {
            return GetOpCode() + " " + GetOperand();
        }

        /// <summary>
        /// Prints the raw op code and the zero-based byte.bit without any dictionary lookups, e.g.
        /// "12 5.2".
        /// </summary>
        public string ToDebug()
        {
            return OpCode.ToString() + " " + ByteAdr.ToString() + "." + BitAdr.ToString();
        }

        #endregion

    }
}
