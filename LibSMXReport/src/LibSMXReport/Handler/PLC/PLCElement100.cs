/*
 * An element variant that takes its indexes, device numbers, input and output tests and operand
 * texts from PLCDictionary's extended address table. Each table entry maps bits to indexes. Input
 * and output entries also carry the device number that GetOperand uses to ask DevHandler's device
 * for its signal name. Addresses missing from the table become MX bit numbers or "Unknown".
 * GetEADef combines the device and index lookups to read an input's entry from that device's EA
 * table.
 */
using System;
using LibSMXReport.Handler.Devices;

namespace LibSMXReport.Handler.PLC
{
    class PLCElement100 : PLCElement, IComparable
    {

        #region attributes
        /// <summary>
        /// This field hides the inherited DevHandler. The base field stays null for elements built
        /// here, and only this class's methods see the handler.
        /// </summary>
        public DeviceHandler DevHandler = null;
        #endregion

        #region constructor
        public PLCElement100(DeviceHandler dev) : base()
        {
            DevHandler = dev;
        }

        public PLCElement100(int op, int bytea, int bita, int index, DeviceHandler dev) : base(op, bytea, bita, index)
        {
            DevHandler = dev;
        }

        /// <summary>
        /// Copies only the op code, the addresses and the program index. The handler comes along
        /// only from another PLCElement100, and header, EMU, flags and loopback text start at their
        /// defaults.
        /// </summary>
        public PLCElement100(PLCElement e) : base(e.OpCode, e.ByteAdr, e.BitAdr, e.AWLIndex)
        {
            if (e is PLCElement100)
                DevHandler = ((PLCElement100)e).DevHandler;
        }
        #endregion

        #region methods
        /// <summary>
        /// Non-inputs and missing devices give 0. An index of -1 turns into a very large unsigned
        /// position after the cast.
        /// </summary>
        public int GetEADef()
        {
            if (IsInput())
            {
                var dev = DevHandler.Get(DeviceIndex);
                if (dev != null)
                {
                    var offset = (uint)GetIndex();
                    return dev.EA.Get(offset);
                }
            }
            return 0;
        }

        /// <summary>
        /// Addresses in the extended table map their bit through their table entry. All other
        /// addresses fall back to PLCDictionary.GetIndex.
        /// </summary>
        public override int GetIndex()
        {
            PLCDictionary.PLCAddressOffset offset = null;
            if (PLCDictionary.PLCAdressesEx.ContainsKey(this.ByteAdr))
            {
                offset = PLCDictionary.PLCAdressesEx[this.ByteAdr];
            }

            if (offset != null)
                return offset.GetIndex(this.BitAdr);
            else
                return base.GetIndex();
        }

        /// <summary>
        /// The cast expects every entry that counts as input or output to be an IO entry. Entries
        /// that are neither give device 0.
        /// </summary>
        public override int GetDeviceID()
        {
            if (!PLCDictionary.PLCAdressesEx.ContainsKey(ByteAdr))
                return 0;

            if (IsInput() || IsOutput())
                return ((PLCDictionary.PLCAddressOffsetIO)PLCDictionary.PLCAdressesEx[ByteAdr]).DeviceIndex;
            
            return 0;
        }

        /// <summary>
        /// The name is the operand text up to its first space, dot, underscore or digit, e.g.
        /// "MX.20" gives "MX". GetFeatureName splits it again with the same result.
        /// </summary>
        public override string GetName()
        {
            return GetOperand().Split(" ._1234567890".ToCharArray())[0];
        }
        #endregion

        #region overrides
        public override bool IsInput()
        {
            return PLCDictionary.IsInputEx(this.ByteAdr) && (PLCDictionary.IsLoad(this.OpCode) || PLCDictionary.IsAnd(this.OpCode) || PLCDictionary.IsOr(this.OpCode));
        }

        public override bool IsOutput()
        {
            // Unlike the base class, an output here also needs a store op code.
            return PLCDictionary.IsOutputEx(this.ByteAdr) && PLCDictionary.IsStore(this.OpCode);
        }

        public override string GetOperand(bool safePLC2)
        {
            PLCDictionary.PLCAddressOffset offset = null;
            if (PLCDictionary.PLCAdressesEx.ContainsKey(this.ByteAdr))
            {
                offset = PLCDictionary.PLCAdressesEx[this.ByteAdr];
            }

            if (IsHeader())
            {
                if (OpCode == 28)
                    return ByteAdr.ToString();
                else
                    return ByteAdr.ToString() + "." + (BitAdr + 1);
            }
            else if (IsClosing())
            {
                // Op code 28 is checked before the header here, so a closing with op code 28
                // prints its own byte even without a header.
                if (OpCode == 28)
                    return ByteAdr.ToString();
                else
                    if (Header != null)
                    return PLCDictionary.GetPLCHeaderCRC(Header.ByteAdr).ToString() + "." + (Header.BitAdr + 1);
                else
                    return "";
            }
            else if (offset == null)
            {
                // An address missing from the table but inside the MX range becomes one running
                // bit number: 1 + bit + 8 per byte past MX_OFFSET. For example, byte MX_OFFSET + 2
                // bit 3 gives "MX.20". Addresses outside the range give "Unknown".
                if ((ByteAdr >= PLCDictionary.MX_OFFSET) && (ByteAdr < PLCDictionary.MX_OFFSET + PLCDictionary.MX_COUNT))
                {
                    return "MX." + (BitAdr + 1 + (ByteAdr - PLCDictionary.MX_OFFSET) * 8);
                }
                else
                {
                    return "Unknown";
                }
            }
            else if (IsInput())
            {
                var dev = DevHandler.Get(DeviceIndex);
                if (dev != null)
                {
                    return dev.GetInput(offset.GetIndex(BitAdr));
                }
            }

            if (IsOutput())
            {
                var dev = DevHandler.Get(DeviceIndex);
                if (dev != null)
                {
                    return dev.GetOutput(offset.GetIndex(BitAdr));
                }
            }

            // The fallback text comes from GetAddressEx with the device number and the one-based
            // bit.
            return PLCDictionary.GetAddressEx(DeviceIndex, ByteAdr, BitAdr + 1);
        }

        /// <summary>
        /// Works like GetOperand(bool), plus an output bit correction and empty text for byte
        /// address -1.
        /// </summary>
        public override string GetOperand()
        {
            PLCDictionary.PLCAddressOffset offset = null;
            if (PLCDictionary.PLCAdressesEx.ContainsKey(this.ByteAdr))
            {
                offset = PLCDictionary.PLCAdressesEx[this.ByteAdr];
            }

            if (IsHeader())
            {
                if (OpCode == 28)
                    return ByteAdr.ToString();
                else
                    return ByteAdr.ToString() + "." + (BitAdr + 1);
            }
            else if (IsClosing())
            {
                if (OpCode == 28)
                    return ByteAdr.ToString();
                else
                    if (Header != null)
                    return PLCDictionary.GetPLCHeaderCRC(Header.ByteAdr).ToString() + "." + (Header.BitAdr + 1);
                else
                    return "";
            }
            else if (offset == null)
            {
                if ((ByteAdr >= PLCDictionary.MX_OFFSET) && (ByteAdr < PLCDictionary.MX_OFFSET + PLCDictionary.MX_COUNT))
                {
                    return "MX." + (BitAdr + 1 + (ByteAdr - PLCDictionary.MX_OFFSET) * 8);
                }
                else
                {
                    return "Unknown";
                }
            }
            else if (IsInput())
            {
                var dev = DevHandler.Get(DeviceIndex);
                if (dev != null)
                {
                    return dev.GetInput(offset.GetIndex(BitAdr));
                }
            }

            if (IsOutput())
            {
                // Bits above 100 are lowered by 97 and written back, e.g. 103 becomes 6. The
                // element keeps the changed BitAdr, and later operands, Equals and GetHashCode all
                // see it.
                if (BitAdr > 100) BitAdr = BitAdr - 97;

                var dev = DevHandler.Get(DeviceIndex);
                if(dev != null)
                {
                    return dev.GetOutput(offset.GetIndex(BitAdr));
                }               
            }

            if (this.ByteAdr == -1)
                return "";

            return PLCDictionary.GetAddressEx(DeviceIndex, ByteAdr, BitAdr + 1);
        }
        #endregion

        #region compare interface
        /// <summary>
        /// This class lists IComparable again, so this implementation replaces the inherited one
        /// for these elements. With the same device, elements sort by table index; with different
        /// devices, by operand text rather than device number. Plain PLCElement objects compare by
        /// operand text. Anything else, including null, returns -1.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            if (obj is PLCElement100)
            {
                var that = (PLCElement100)obj;

                if (DeviceIndex == that.DeviceIndex)
                    return GetIndex() - that.GetIndex();
                else
                    return string.Compare(GetOperand(), that.GetOperand());
            }
            else if (obj is PLCElement)
            {
                var that = (PLCElement)obj;
                return string.Compare(GetOperand(), that.GetOperand());
            }
            else
            {
                return -1;
            }
        }
        #endregion
    }
}
