/*
 * Turns the program section of a binary image into element lists for reporting. Load decodes
 * fixed-size records into element objects. AddElement groups the elements into blocks that start
 * at a header and end at a closing element, and also files each element into the all, input,
 * output, PAA and PAE lists. After the loop, Load runs passes that mark redundant output pairs,
 * EMU loopbacks and fieldbus reset starts, and that write akku entries for S1 opcodes. Report code
 * reads the results through GetElementInfo, using the string-keyed tables at the end of the class.
 * Devices must be set before Load or LoadResetAlarm, Bin before Load or LoadEADef, and Akku before
 * Load.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using LibSMXReport.Handler.Devices;
using LibSMXReport.Handler.PLC;
using LibSMXReport.Handler.PLC.EADef;
using LibSMXReport.Handler.Tools;

#endregion

namespace LibSMXReport.Handler
{
    class PLCHandler
    {
        /// <summary>
        /// Selects which list GetElementCount and GetElementPLC read; text keys for these values
        /// are in PLC_INFO_FILTER.
        /// </summary>
        public const int PLC_FILTER_ALL = 0, PLC_FILTER_INPUT = 1, PLC_FILTER_OUTPUT = 2, PLC_FILTER_BLOCKS = 3, PLC_FILTER_PAA = 4, PLC_FILTER_PAE = 5;
        /// <summary>
        /// Selects which field GetElementInfo returns; text keys for these values are in
        /// PLC_INFO_TYPE.
        /// </summary>
        public const int PLC_TYPE_OPCODE = 0, PLC_TYPE_NAME = 1, PLC_TYPE_DESC = 2, PLC_TYPE_COUNT = 3, PLC_TYPE_LANGID = 4, PLC_TYPE_EADEF = 5, PLC_TYPE_EMUMON = 6, PLC_TYPE_REDUNDANT = 7, PLC_TYPE_RESETALARM = 8, PLC_TYPE_CAT = 9, PLC_TYPE_MONITORED = 10, PLC_TYPE_BYTEADR = 11, PLC_TYPE_BITADR = 12, PLC_TYPE_FBUSRESET = 13, PLC_TYPE_BLOCK = 14, PLC_TYPE_HEADER = 15;
        /// <summary>
        /// Index into the EADef array, so each value must stay below its length of 3.
        /// </summary>
        public const int PLC_DEVICE_BASE = 0, PLC_DEVICE_SMX311 = 1, PLC_DEVICE_SMX312 = 2;

        /// <summary>
        /// Set by Load. It decides how dummy inputs are built and whether FindEmus runs its
        /// device-based loopback scan.
        /// </summary>
        private bool SMXCompact;
        private bool TOC;

        /// <summary>
        /// Every block starts at a header element, or at the first element after a closing element.
        /// </summary>
        private List<PLCBlock> AWLBlocks;
        /// <summary>
        /// AWL holds every element in load order. The input and output lists drop duplicates
        /// through ContainsElement, while PAA and PAE drop them through List.Contains.
        /// </summary>
        private List<PLCElement> AWL, AWLOutput, AWLInput, AWLPAA, AWLPAE;
        private BinFileHandler Bin;
        private AkkuHandler Akku;
        private DeviceHandler Devices;

        /// <summary>
        /// While this is null, the next element added starts a new block.
        /// </summary>
        private PLCBlock CurBlock;
        /// <summary>
        /// The most recent header. Every following non-header element gets it as its Header; Load
        /// resets it at the start.
        /// </summary>
        private PLCElement CurHeader;

        /// <summary>
        /// Separate instances per device index, although both SMX entries use the EADef31 type.
        /// </summary>
        private EADef[] EADef;
        /// <summary>
        /// Bit index read by LoadResetAlarm(int, bool); 0 means no reset input is configured.
        /// </summary>
        private int ResetAlarm;

        /// <summary>
        /// Devices is left unset here, and Bin and Akku start as null. The other constructors or
        /// the setters must supply them.
        /// </summary>
        public PLCHandler()
        {
            Bin = null;
            AWLBlocks = new List<PLCBlock>();
            AWL = new List<PLCElement>();
            AWLOutput = new List<PLCElement>();
            AWLInput = new List<PLCElement>();

            CurBlock = null;

            EADef = new EADef[3];
            EADef[PLC_DEVICE_BASE] = new EADefBase();
            EADef[PLC_DEVICE_SMX311] = new EADef31();
            EADef[PLC_DEVICE_SMX312] = new EADef31();

            Akku = null;
            ResetAlarm = 0;
            CurHeader = null;
            SMXCompact = true;

            AWLPAA = new List<PLCElement>();
            AWLPAE = new List<PLCElement>();
        }
        public PLCHandler(ref DeviceHandler dev)
            : this()
        {
            Devices = dev;
        }
        public PLCHandler(ref BinFileHandler bin, ref AkkuHandler a, ref DeviceHandler dev) : this()
        {
            Bin = bin;
            Akku = a;
            Devices = dev;
        }
        /// <summary>
        /// Replaces every element list and the block list with new empty lists, but only when
        /// AWLBlocks is not null.
        /// </summary>
        public void Clear()
        {
            if (AWLBlocks != null)
            {
                AWLBlocks.Clear();
                AWLBlocks = new List<PLCBlock>();

                AWL = new List<PLCElement>();
                AWLOutput = new List<PLCElement>();
                AWLInput = new List<PLCElement>();
                AWLPAA = new List<PLCElement>();
                AWLPAE = new List<PLCElement>();
            }
        }

        /// <summary>
        /// Each element goes into the current block and into the filtered lists. A header always
        /// opens a new block, so the previous block ends without SetClosing. A closing element is
        /// added to its block before CurBlock is cleared, which makes it that block's last element.
        /// </summary>
        protected void AddElement(ref PLCElement e)
        {
            // A header is recorded as CurHeader but never gets itself as its own Header.
            if (e.IsHeader())
            {
                CurHeader = e;
            }
            else
            {
                if (CurHeader != null)
                    e.Header = CurHeader;
            }
            
            if (CurBlock == null || e.IsHeader())
            {
                CurBlock = new PLCBlock();
                AWLBlocks.Add(CurBlock);
            }
            CurBlock.AddElement(e);

            // In TOC mode, duplicates in the input and output lists are judged by operand code and
            // instance instead of byte address.
            bool toc = false; 
            if (ReportGenerator.IsTOC)
                toc = true;
            AWL.Add(e);
            // An element that is both input and output lands in both lists.
            if (e.IsOutput() && !ContainsElement(ref AWLOutput, ref e, toc))
                AWLOutput.Add(e);
            if (e.IsInput() && !ContainsElement(ref AWLInput, ref e, toc))
                AWLInput.Add(e);
            if (e.IsPAA() && !AWLPAA.Contains(e))
               AWLPAA.Add(e);
            if (e.IsPAE() && !AWLPAE.Contains(e))
               AWLPAE.Add(e);

            if (e.IsClosing())
            {
                if (CurBlock != null)
                {
                    CurBlock.SetClosing(e);
                }
                CurBlock = null;
            }
        }
        /// <summary>
        /// Linear scan. Outside TOC mode, an element at ByteAdr 5, BitAdr 3 counts as already
        /// present if any listed element has the same two addresses, whatever its opcode.
        /// </summary>
        protected bool ContainsElement(ref List<PLCElement> list, ref PLCElement e, bool Toc)
        {
            foreach (PLCElement i in list)
            {
                if (Toc == true)
                {
                    if (i.OperandCode == e.OperandCode && i.Instanz == e.Instanz && i.BitAdr == e.BitAdr)
                        return true;
                }
                else
                {
                    if (i.ByteAdr == e.ByteAdr && i.BitAdr == e.BitAdr)
                        return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Any filter value without a case falls back to the full AWL count.
        /// </summary>
        public int GetElementCount(int filter)
        {
            switch (filter)
            {
                case PLC_FILTER_ALL:
                    return AWL.Count;
                case PLC_FILTER_OUTPUT:
                    return AWLOutput.Count;
                case PLC_FILTER_INPUT:
                    return AWLInput.Count;
                case PLC_FILTER_BLOCKS:
                    return AWLBlocks.Count;
                case PLC_FILTER_PAA:
                    return AWLPAA.Count;
                case PLC_FILTER_PAE:
                    return AWLPAE.Count;
                default:
                    return AWL.Count;
            }
        }
        /// <summary>
        /// Any filter without a case reads from AWL. An out-of-range index is caught, printed to
        /// the console and turned into null.
        /// </summary>
        public PLCElement GetElementPLC(int filter, int index)
        {
            try
            {
                switch (filter)
                {
                    case PLC_FILTER_ALL:
                        return AWL[index];
                    case PLC_FILTER_OUTPUT:
                        return AWLOutput[index];
                    case PLC_FILTER_INPUT:
                        return AWLInput[index];
                    case PLC_FILTER_PAA:
                        return AWLPAA[index];
                    case PLC_FILTER_PAE:
                        return AWLPAE[index];
                    default:
                        return AWL[index];
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>
        /// Returns every field as a string. The count is answered before any element lookup, so the
        /// index is ignored for it. The method returns null when no element exists at that index,
        /// and sp2 is passed on to operand naming.
        /// </summary>
        public string GetElementInfo(int filter, int type, int index, bool sp2)
        {
            PLCElement e = null;
            
            if (type == PLC_TYPE_COUNT)
                return GetElementCount(filter).ToString();

            e = GetElementPLC(filter, index);
            if (e != null)
            {
                switch (type)
                {
                    case PLC_TYPE_OPCODE:
                        return e.GetOpCode();
                    case PLC_TYPE_NAME:
                        return e.GetOperand(sp2);
                    case PLC_TYPE_DESC:
                        return e.GetName();
                    case PLC_TYPE_LANGID:
                        return e.GetLangID();
                    case PLC_TYPE_COUNT:
                        return GetElementCount(filter).ToString();
                    case PLC_TYPE_EADEF:
                        // Elements of the two extended types carry their own EADef value; the rest
                        // look it up from the operand text through GetEADef(string).
                        if (e is PLCElement100)
                            return ((PLCElement100)e).GetEADef().ToString() + "";
                        if (e is PLCElement200)
                            return ((PLCElement200)e).GetEADef().ToString() + "";
                        return GetEADef(e.GetOperand(sp2)).ToString();
                    case PLC_TYPE_EMUMON:
                        return e.GetEMUMonitored(sp2);
                    case PLC_TYPE_REDUNDANT:
                        return e.IsRedundant() == true ? "1" : "0";
                    case PLC_TYPE_RESETALARM:
                        return e.IsAlarmReset() == true ? "1" : "0";
                    case PLC_TYPE_CAT:
                        // Encodes the category as a bit pair: input 1, output 2, both 3, neither
                        // 0.
                        if (e.IsInput() && e.IsOutput())
                            return "3";
                        if (e.IsInput())
                            return "1";
                        if (e.IsOutput())
                            return "2";
                        return "0";
                    case PLC_TYPE_MONITORED:
                        return e.GetMonitored().ToString();
                    case PLC_TYPE_BITADR:
                        return e.BitAdr + "";
                    case PLC_TYPE_BYTEADR:
                        return e.ByteAdr + "";
                    case PLC_TYPE_FBUSRESET:
                        return e.IsFBusReset() == true ? "1" : "0";
                    case PLC_TYPE_BLOCK:
                        // Returns the operand name of the element's closing element, or "0" when
                        // none was set.
                        if (e.Closing != null)
                            return e.Closing.GetOperand(sp2);
                        return "0";
                    case PLC_TYPE_HEADER:
                        // A header byte address above 1000 is reduced by 1000 (1005 reads
                        // HEADER_TEXT[5]). In TOC mode the key comes from ByteAdrSQH instead, and
                        // instance 1 with key 3 or 11 is redirected to keys 87 or 88. A key
                        // missing from HEADER_TEXT throws KeyNotFoundException.
                        if (e.Header != null)
                        {
                            if (e.Header.ByteAdr > 1000)
                            {
                                return "ID_" + HEADER_TEXT[e.Header.ByteAdr - 1000];
                            }
                            else if (ReportGenerator.IsTOC==true)
                            {
                                if (e.Header.ByteAdrSQH == 3 && e.Header.Instanz == 1)
                                    return "ID_" + HEADER_TEXT[87];
                                else if (e.Header.ByteAdrSQH == 11 && e.Header.Instanz == 1)
                                    return "ID_" + HEADER_TEXT[88];
                                return "ID_" + HEADER_TEXT[e.Header.ByteAdrSQH];
                            }
                            return "ID_" + HEADER_TEXT[e.Header.ByteAdr];
                        }
                        return "";
                    default:
                        return e.ToString();
                }
            }
            return null;
        }

        public void SetBinHandler(ref BinFileHandler bin)
        {
            Bin = bin;
        }
        public void SetAkkuHandler(ref AkkuHandler akku)
        {
            Akku = akku;
        }
        public void SetDeviceHandler(ref DeviceHandler dev)
        {
            Devices = dev;
        }

        /// <summary>
        /// Bounds-checked access to AWL that returns null instead of throwing.
        /// </summary>
        private PLCElement GetPLCElement(int index)
        {
            if (index >= 0 && index < AWL.Count)
                return AWL[index];
            return null;
        }

        /// <summary>
        /// Reads count values, each len bytes wide, packed back to back from offset, and hands them
        /// to the definition object. Example: the base call with count 14 and len 2 reads at
        /// offset, offset+2, …, offset+26.
        /// </summary>
        private void LoadEADef(int offset, ref EADef EA, uint count, uint len)
        {
            int[] data;
            int i = 0;

            data = new int[count];
            for (i = 0; i < data.Count(); i++)
                data[i] = Bin.GetOffsetV(offset + i * (int)len, (int)len, true).ToInt();
            EA.Deserialize(ref data);
        }
        /// <summary>
        /// The base device reads 14 two-byte values and then adds proxy counter inputs. The other
        /// devices read 11 one-byte values. A device index above 2 throws from the array.
        /// </summary>
        public void LoadEADef(int device, int offset)
        {
            if (device == PLC_DEVICE_BASE)
            {
                LoadEADef(offset, ref EADef[0], 14, 2);
                FindProxyCounterInputs();
            }
            else
            {
                LoadEADef(offset, ref EADef[device], 11, 1);
            }
        }
        /// <summary>
        /// Returns 0 for a device index beyond the array; a negative index throws.
        /// </summary>
        public int GetEADef(int device, int index)
        {
            if (EADef.Length > device)
                return EADef[device].Get((uint)index);
            return 0;
        }
        /// <summary>
        /// The device digit is the character just before the last '.'. In "E1.3", '.' sits at
        /// position 2, so the character at 1 gives d = 1. Without a '.', Substring gets a negative
        /// start and throws; that is caught and d becomes 0, as does any non-digit. Text starting
        /// with "fe", in any case, returns 3 whatever the digit. A digit above 2 returns 0.
        /// </summary>
        public int GetEADef(string ea)
        {
            int d;

            try
            {
                if (int.TryParse(ea.Substring(ea.LastIndexOf('.')-1, 1), out d) == false)
                {
                    d = 0;
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
                d = 0;
            }
            
            if (ea.ToLower().StartsWith("fe"))
                return 3;

            if (EADef.Length > d)
                return EADef[d].Get(ea);
            return 0;
        }

        /// <summary>
        /// Reset position comes from Devices. Each AWL entry is cast to PLCElement100, so any other
        /// element type throws here. Every matching input is marked, not just the first. If none
        /// matches and the index is positive, a dummy input is added instead.
        /// </summary>
        public void LoadResetAlarm(bool Safeplc2)
        {
            bool found = false;

            int ReadDevices_index = Devices.ResetIndex;
            int ReadDevices_device = Devices.ResetDevice;

            foreach (PLCElement100 e in AWL)
            {
                switch (Devices.MasterId)
                {
                    case 5151:
                    case 5152:
                        // For these master IDs the element index is offset by the value of
                        // PLC_TYPE_FBUSRESET (13), so element index 20 matches reset index 7.
                        if ((e.IsInput() && e.DeviceIndex == ReadDevices_device) && ((e.GetIndex() - PLC_TYPE_FBUSRESET == ReadDevices_index && ReadDevices_index > 0)))
                        {
                            e.ResetAlarm = true;
                            e.ResetLogic = true;
                            found = true;
                        }
                        break;
                   default:
                        if ((e.IsInput() && e.DeviceIndex == ReadDevices_device) && ((e.GetIndex() == ReadDevices_index && ReadDevices_index > 0)))
                        {
                        e.ResetAlarm = true;
                        e.ResetLogic = true;
                        found = true; }
                   break;
                }
            }
            if (found == false && ReadDevices_index > 0)
                AddDummyInput(ReadDevices_device, ReadDevices_index, true);
        }
        /// <summary>
        /// Converts a flat input index into a byte operand and a bit. (index - index % 8) / 8
        /// equals index / 8 for non-negative input, so index 11 gives the base operand + 1 with bit
        /// 3. The dummy goes only into AWLInput, never into AWL or a block, and it is not checked
        /// for duplicates.
        /// </summary>
        public void AddDummyInput(int device, int index, bool SafePLC2, bool reset_alarm = false)
        {
            int op = 0;
            PLCElement e = null;
            if (SMXCompact == true)
            {
                if (SafePLC2 == true)
                {
                    op = PLCDictionary.GetElementInputCompact(device, index);
                    op += (index - (index % 8)) / 8;
                    e = new PLCElement(2, op, index % 8);
                }
                else
                {
                    op = PLCDictionary.GetElementInputCompact(device, index);
                    op += (index - (index % 8)) / 8;
                    e = new PLCElement(2, op, index % 8);
                }
            }
            else
            {
                switch (Devices.MasterId)
                {
                    case 5151:
                    case 5152:
                        // These master IDs use a fixed base operand of 82 and shift the bit down
                        // by one.
                        op = 82 + (index / 8);
                        e = new PLCElement100(2, op, index % 8 - 1, -1, Devices);
                        break;
                    case 5190:
                        // This master ID takes its base operand from the next device number and
                        // also shifts the bit down by one.
                        op = PLCDictionary.GetElementInputBase(device + 1);
                        op += (index - (index % 8)) / 8;
                        e = new PLCElement100(2, op, index % 8 - 1, -1, Devices);
                        break;
                    default:
                        op = PLCDictionary.GetElementInputBase(device);
                        op += (index - (index % 8)) / 8;
                        e = new PLCElement100(2, op, index % 8, -1, Devices);
                        break;
                }
                // Only the non-compact dummy is flagged as a reset alarm.
                e.ResetAlarm = true;
            }
            // Only added when the built element reports a non-negative Index.
            if(e.Index >= 0)
                AWLInput.Add(e);
        }
        /// <summary>
        /// Same addressing as the compact and default branches of AddDummyInput. Unlike that
        /// method, it skips inputs already present according to ContainsElement in the current TOC
        /// mode.
        /// </summary>
        public void AddDummyEMUInput(int device, int index, bool reset_alarm = false)
        {
            int op = 0;
            PLCElement e = null;
            if (SMXCompact == true)
            {
                op = PLCDictionary.GetElementInputCompact(device, index);
                op += (index - (index % 8)) / 8;
                e = new PLCElement(2, op, index % 8);
            }
            else
            {
                op = PLCDictionary.GetElementInputBase(device);
                op += (index - (index % 8)) / 8;
                e = new PLCElement100(2, op, index % 8, -1, Devices);
            }
            if (e.Index >= 0 && !ContainsElement(ref AWLInput, ref e, ReportGenerator.IsTOC))
                AWLInput.Add(e);
        }

        /// <summary>
        /// Reads a two-byte field at offset and converts it to a bit index; 0 stops here. It marks
        /// every element whose index matches and whose name is "I0" (sp2) or "E0". If none matches,
        /// it adds an input at byte 16 with bit ResetAlarm - 1, so ResetAlarm 3 gives bit 2.
        /// </summary>
        public void LoadResetAlarm(int offset, bool Safeplc2)
        {
            bool found = false;
            ResetAlarm = Bin.GetOffsetV(offset, 2).ToBitIndex();

            if (ResetAlarm == 0)
                return;

            if (Safeplc2 == true)
            {
                foreach (PLCElement e in AWL)
                {
                    if (e.GetIndex() == ResetAlarm && e.GetName().Equals("I0"))
                    {
                        e.ResetAlarm = true;
                        e.ResetLogic = true;
                        found = true;
                    }
                }
            }
            else
            {
                foreach (PLCElement e in AWL)
                {
                    if (e.GetIndex() == ResetAlarm && e.GetName().Equals("E0"))
                    {
                        e.ResetAlarm = true;
                        e.ResetLogic = true;
                        found = true;
                    }
                }
            }
            if (found == false && ResetAlarm > 0)
            {
                PLCElement e = new PLCElement(2, 16, ResetAlarm - 1);
                e.ResetAlarm = true;
                AWLInput.Add(e);
            }
        }

        /// <summary>
        /// Decodes count records starting at offset. Sizes 4 and 8 are read through Bin with a
        /// stride of esize. Size 10 reads from the array b with a stride of 8 bytes. Each element
        /// passes through AddElement, so headers and closings shape the blocks. The post-passes
        /// then run in a fixed order on the complete AWL list.
        /// </summary>
        public void Load(int offset, int esize, int count, int countMax, bool sp2, byte[] b, bool extend, bool compact = false, bool ToC = false)
        {
            // Overwrites a shared dictionary entry, so the change also applies to every later
            // load.
            if (Devices.Get(0).ID == 5151 || Devices.Get(0).ID == 5152)
                PLCDictionary.StatiNames_Set(PLCDictionary.String_IDs.ID_EMU, "EDM");
            int old_base = 0;
            bool flag = false;
            PLCBlock tmpblock = new PLCBlock();
            SMXCompact = compact;
            TOC = ToC;
            // Cleared so a header from an earlier load is not attached to this load's elements.
            CurHeader = null;
            for (int i = 0; i < count; i++)
            {
                PLCElement e = null;
                old_base = 0;
                // Four-byte layout: opcode, byte address, bit address, AWL index. There is no
                // pseudo address, so it is set to 0.
                if (esize == 4)
                {
                    Bin.GetOffset(2263, 1).ToByte();
                    // The byte at image offset 2263 decides the flag given to the element
                    // constructor: 98 gives false, anything else gives true.
                    if (Bin.GetOffset(2263, 1).ToByte() == 98)
                    {
                        e = new PLCElement(Devices, false);
                    }
                    else
                    {
                        e = new PLCElement(Devices, true);
                    }
                    e.OpCode = Bin.GetOffsetV(offset + i * esize, 1).ToInt();
                    if (HandlerHub.FWversion != null && HandlerHub.FWversion.StartsWith("5") && Bin.GetOffsetV(offset + 1 + (i * esize), 1).ToInt() > 107)
                    {
                        old_base = 0;
                        flag = true;
                    }
                    if (sp2 == true)
                    {
                        e.ByteAdr = Bin.GetOffsetV(offset + 1 + (i * esize), 1).ToInt() - old_base;
                        if (extend == true && e.ByteAdr >= 1112 && flag == false)
                            e.ByteAdr= e.ByteAdr + 0;
                    }
                    else
                    {
                        if (Bin.GetOffsetV(offset + 1 + (i * esize), 1).ToInt() > 111)
                            e.ByteAdr = Bin.GetOffsetV(offset + 1 + (i * esize), 1).ToInt() - old_base;
                        else
                            e.ByteAdr = Bin.GetOffsetV(offset + 1 + (i * esize), 1).ToInt();
                    }
                    e.BitAdr = Bin.GetOffsetV(offset + 2 + (i * esize), 1).ToInt();
                    e.AWLIndex = Bin.GetOffsetV(offset + 3 + (i * esize), 1).ToInt();
                    e.PseudoAdr = 0;
                }
                else if (esize == 8)
                {
                    e = new PLCElement100(Devices);
                    e.OpCode = Bin.GetOffsetV(offset + i * esize, 1).ToInt(); //byte 0
                    e.BitAdr = Bin.GetOffsetV((offset + 1) + (i * esize), 1).ToInt(); //byte 1
                    e.ByteAdr = Bin.GetOffsetV((offset + 2) + (i * esize), 2).ToInt(); //byte 2 & 3
                    // Opcode 18 records store the byte address one higher, so a stored 17 becomes
                    // 16.
                    if (e.OpCode == 18)
                        e.ByteAdr--;
                    e.PseudoAdr = Bin.GetOffsetV((offset + 4) + (i * esize), 2).ToInt(); //byte 4 & 5
                    e.AWLIndex = Bin.GetOffsetV((offset + 6) + (i * esize), 2).ToInt(); //byte 6 & 7
                }
                else if (esize == 10)
                {
                    e = new PLCElement200(Devices);
                    BinData data = new BinData(ref b, offset + i * 8, 1);
                    e.OpCode = data.ToByte();
                    data = new BinData(ref b, (offset + 1) + (i * 8), 1);
                    e.OperandCode = data.ToByte();
                    data = new BinData(ref b, (offset + 2) + (i * 8), 1);
                    e.BitAdr = data.ToByte();
                    data = new BinData(ref b, (offset + 3) + (i * 8), 1);
                    e.ByteAdr = data.ToByte();
                    data = new BinData(ref b, (offset + 2) + (i * 8), 2);
                    e.ByteAdrSQH = data.ToUShort();
                    data = new BinData(ref b, (offset + 4) + (i * 8), 2);
                    e.Instanz = data.ToShort();
                }

                AddElement(ref e);
            }

            // Order matters. Redundancy, EMU and fieldbus-reset passes all scan AWL in load order,
            // and the akku pass needs Akku to be set. FindEmus is skipped for 10-byte records.
            Devices.LoadEMUInputs(this);
            FindRedundant();
            if (esize != 10)
            {
              FindEmus();
            }
            FindFBusReset();

            CreateAlwaysEnabledAkku();
        }
        /// <summary>
        /// Sorts only the input and output lists with the elements' own ordering. AWL and the
        /// blocks keep load order.
        /// </summary>
        public void SortElements()
        {
            AWLInput.Sort();
            AWLOutput.Sort();
        }

        /// <summary>
        /// Each base definition slot equal to 4 adds an input at byte 16 with bit equal to the slot
        /// number and AWL index -1. Each call adds them again without checking for duplicates.
        /// </summary>
        private void FindProxyCounterInputs()
        {
            for (int i = 0; i < 14; i++)
            {
                if (GetEADef(PLC_DEVICE_BASE, i) == 4)
                {
                    PLCElement e = new PLCElement
                    {
                        AWLIndex = -1,
                        BitAdr = i,
                        ByteAdr = 16,
                        OpCode = 2,
                    };
                    AWLInput.Add(e);
                }
            }
        }

        /// <summary>
        /// Every S1 element sets an akku entry named feature name plus index to "1". PLCElement100
        /// uses a one-based index (index 0 gives suffix 1), while other types use the index as is.
        /// </summary>
        private void CreateAlwaysEnabledAkku()
        {
            string akku = "";
            foreach (PLCElement e in AWL)
            {
                
                if (e is PLCElement100)
                {
                    if (e.GetOpCode().Equals("S1") == true)
                    {
                        akku = e.GetFeatureName() + (e.GetIndex() + 1);
                        Akku.Set(akku, new Variant("1"));
                    }
                }
                else
                {
                    if (e.GetOpCode().Equals("S1") == true)
                    {
                        akku = e.GetFeatureName() + (e.GetIndex());
                        Akku.Set(akku, new Variant("1"));
                    }
                }
            }
        }
        /// <summary>
        /// A small state machine over AWL. Opcode 2 starts a run, and a following opcode 8 whose
        /// name starts with StaticNames[0] becomes the loopback. Each output after that receives
        /// the loopback as its EMU. Any other element ends the run. Example: 2, 8 (loopback L),
        /// output A, output B gives both A and B the EMU L, and a following input clears the state.
        /// </summary>
        private void FindEmus()
        {
            PLCElement start = null;
            PLCElement loopback = null;

            foreach (PLCElement e in AWL)
            {
                if (e.OpCode == 2)
                {
                    start = e;
                    loopback = null;
                }
                else if (e.OpCode == 8 && e.GetName().StartsWith(PLCDictionary.StaticNames[0]) == true && start != null)
                {
                    loopback = e;
                }
                else if (e.IsOutput() && start != null && loopback != null)
                {
                    e.EMU = loopback;
                }
                else
                {
                    loopback = null;
                    start = null;
                }
            }
            // In non-compact mode, outputs on devices with ID 5031 are matched against that
            // device's EMU table. Entry i matches when its Output equals the element index minus 5
            // and its GeneralFlags is 1. The loopback text is then StaticNames[0] + device ID +
            // "." + (i + 1), so entry 0 on device 3 ends in "3.1". Each output is cast to
            // PLCElement100.
            if (SMXCompact == false)
            {
                foreach (PLCElement100 e in AWLOutput)
                {
                    Device dev = Devices.Get(e.GetDeviceID());

                    if (dev.EMU != null && dev.ID == 5031)
                    {
                        int idx;
                        for (int i = 0; i < dev.EMU.Count; i++)
                        {
                            idx = e.GetIndex() - 5;

                            if (dev.EMU[i].Output == idx && dev.EMU[i].GeneralFlags == 1)
                            {
                                e.EmuLoopback = PLCDictionary.StaticNames[0] + e.GetDeviceID() + "." + (i + 1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts "mea" and "meaa" feature names since the last header and remembers the last input
        /// seen. At a closing element with exactly one "mea" and two "meaa", that input is marked
        /// StartTest. The counts reset only at headers, not at closings.
        /// </summary>
        private void FindStartTest()
        {
            int countM = 0;
            int countMEAA = 0;
            PLCElement s = null;
 
            foreach (PLCElement e in AWL)
            {
                if(e.IsHeader() == true)
                {
                    countM = 0;
                    countMEAA = 0;
                    s = null;
                }
                if (e.IsInput())
                {
                    s = e;
                }
                string n = e.GetFeatureName().ToLower();

                if (n.Equals("meaa"))
                {
                    countMEAA++;
                }
                if (n.Equals("mea"))
                {
                    countM++;
                }
                if (e.IsClosing() == true && s!=null && countM == 1 && countMEAA == 2)
                {
                    s.StartTest = true;
                }
            }
        }
        /// <summary>
        /// An opcode 2 MX element opens a candidate, and any following opcode 6 element with
        /// feature "BASE" marks it. The candidate is not cleared after a match, so further such
        /// elements keep it open. Any other element clears it.
        /// </summary>
        private void FindFBusReset()
        {
            PLCElement start = null;

            foreach (PLCElement e in AWL)
            {
                if (e.OpCode == 2 && e.IsMX())
                {
                    start = e;
                }
                else
                {
                    if (start != null)
                    {
                        if (e.OpCode == 6 && e.GetFeatureName().Equals("BASE"))
                        {
                            start.FBusReset = true;
                        }
                        else
                        {
                            start = null;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opcode 8 elements are skipped without changing state. After an opcode 2 start, the first
        /// output is held and the second output marks both as redundant, then the state resets. Any
        /// non-output clears it. Example: 2, A, 8, B marks A and B; 2, A, B, C marks A and B only,
        /// because C arrives after the reset with no start.
        /// </summary>
        private void FindRedundant()
        {
            PLCElement AWL1 = null, AWL2 = null;
            foreach (PLCElement e in AWL)
            {
                if (e.OpCode == 2)
                {
                    AWL1 = e;
                    AWL2 = null;
                }
                else if(e.OpCode != 8)
                {
                    if (AWL1 != null)
                    {
                        if (e.IsOutput() == true)
                        {
                            if (AWL2 != null)
                            {
                                e.Redundant = true;
                                AWL2.Redundant = true;
                                AWL1 = null;
                                AWL2 = null;
                            }
                            else
                            {
                                AWL2 = e;
                            }
                        }
                        else
                        {
                            AWL1 = null;
                            AWL2 = null;
                        }
                    }
                    else
                    {
                        AWL1 = null;
                        AWL2 = null;
                    }
                }
            }
        }

        /// <summary>
        /// Text keys used to pick a filter constant; lookups use the default case-sensitive
        /// comparer.
        /// </summary>
        public static Dictionary<string, int> PLC_INFO_FILTER = new Dictionary<string, int>()
        {
            {"all",     PLCHandler.PLC_FILTER_ALL},
            {"input",   PLCHandler.PLC_FILTER_INPUT},
            {"output",  PLCHandler.PLC_FILTER_OUTPUT},
            {"blocks",  PLCHandler.PLC_FILTER_BLOCKS},
            {"paa", PLCHandler.PLC_FILTER_PAA},
            {"pae", PLCHandler.PLC_FILTER_PAE},
        };

        /// <summary>
        /// Text keys used to pick the field that GetElementInfo returns.
        /// </summary>
        public static Dictionary<string, int> PLC_INFO_TYPE = new Dictionary<string, int>()
        {
            {"opc",     PLCHandler.PLC_TYPE_OPCODE},
            {"byteadr",  PLCHandler.PLC_TYPE_BYTEADR},
            {"bitadr",  PLCHandler.PLC_TYPE_BITADR},
            {"name",    PLCHandler.PLC_TYPE_NAME},
            {"desc",    PLCHandler.PLC_TYPE_DESC},
            {"count",   PLCHandler.PLC_TYPE_COUNT},
            {"langid",  PLCHandler.PLC_TYPE_LANGID},
            {"eadef",   PLCHandler.PLC_TYPE_EADEF},
            {"emumon",  PLCHandler.PLC_TYPE_EMUMON},
            {"resetalarm",  PLCHandler.PLC_TYPE_RESETALARM},
            {"redundant",  PLCHandler.PLC_TYPE_REDUNDANT},
            {"cat",  PLCHandler.PLC_TYPE_CAT},
            {"monitored",  PLCHandler.PLC_TYPE_MONITORED},
            {"fbusreset",  PLCHandler.PLC_TYPE_FBUSRESET},
            {"block",  PLCHandler.PLC_TYPE_BLOCK},
            {"header",  PLCHandler.PLC_TYPE_HEADER}
        };
        /// <summary>
        /// Text keys for the device indexes used with EADef.
        /// </summary>
        public static Dictionary<string, int> PLC_INFO_DEVICE = new Dictionary<string, int>()
        {
            {"base",    PLCHandler.PLC_DEVICE_BASE},
            {"smx311",  PLCHandler.PLC_DEVICE_SMX311},
            {"smx312",  PLCHandler.PLC_DEVICE_SMX312}
        };

        /// <summary>
        /// Read by the header branch of GetElementInfo. The keys have gaps (23, 24, 37, 38, …), and
        /// asking for a missing key throws. Key 0 maps to the empty string, giving the result
        /// "ID_".
        /// </summary>
        public static Dictionary<int, string> HEADER_TEXT = new Dictionary<int, string>()
        {
            {00,""},
            {1,"eSwitch_1o"},
            {2,"eSwitch_1s"},
            {3,"eSwitch_2o"},
            {4,"eSwitch_1s1o"},
            {5,"eSwitch_2s2o"},
            {6,"eSwitch_3o"},
            {7,"eTwoHand_2o"},
            {8,"eTwoHand_2s"},
            {9,"eMode_1s1o"},
            {10,"eMode_3switch"},
            {11,"eSwitch_2oT"},
            {12,"eSwitch_1s1oT"},
            {13,"eSwitch_2s2oT"},
            {14,"eSwitch_3oT"},
            {15,"eSwitch_1o"},
            {16,"eSwitch_1s"},
            {17,"eSwitch_2o"},
            {18,"eSwitch_1s1o"},
            {19,"eSwitch_2s2o"},
            {20,"eSwitch_3o"},
            {21,"eTwoHand_2o"},
            {22,"eTwoHand_2s"},
            {25,"eSwitch_2oT"},
            {26,"eSwitch_1s1oT"},
            {27,"eSwitch_2s2oT"},
            {28,"eSwitch_3oT"},
            {29,"eSwitch_1o"},
            {30,"eSwitch_1s"},
            {31,"eSwitch_2o"},
            {32,"eSwitch_1s1o"},
            {33,"eSwitch_2s2o"},
            {34,"eSwitch_3o"},
            {35,"eTwoHand_2o"},
            {36,"eTwoHand_2s"},
            {39,"eSwitch_2oT"},
            {40,"eSwitch_1s1oT"},
            {41,"eSwitch_2s2oT"},
            {42,"eSwitch_3oT"},
            {43,"eSwitch_1o"},
            {44,"eSwitch_1s"},
            {45,"eSwitch_2o"},
            {46,"eSwitch_1s1o"},
            {47,"eSwitch_2s2o"},
            {48,"eSwitch_3o"},
            {49,"eTwoHand_2o"},
            {50,"eTwoHand_2s"},
            {53,"eSwitch_2oT"},
            {54,"eSwitch_1s1oT"},
            {55,"eSwitch_2s2oT"},
            {56,"eSwitch_3oT"},
            {57,"eSwitch_1o"},
            {58,"eSwitch_1s"},
            {59,"eSwitch_2o"},
            {60,"eSwitch_1s1o"},
            {61,"eSwitch_2s2o"},
            {62,"eSwitch_3o"},
            {63,"eTwoHand_2o"},
            {64,"eTwoHand_2s"},
            {67,"eSwitch_2oT"},
            {68,"eSwitch_1s1oT"},
            {69,"eSwitch_2s2oT"},
            {70,"eSwitch_3oT"},
            {71,"eSwitch_1o"},
            {72,"eSwitch_1s"},
            {73,"eSwitch_2o"},
            {74,"eSwitch_1s1o"},
            {75,"eSwitch_2s2o"},
            {76,"eSwitch_3o"},
            {77,"eTwoHand_2o"},
            {78,"eTwoHand_2s"},
            {81,"eSwitch_2oT"},
            {82,"eSwitch_1s1oT"},
            {83,"eSwitch_2s2oT"},
            {84,"eSwitch_3oT"},
            {85,"eMode_4switch"},
            {86,"eFunctionalInp_0"},
            {87,"eSwitch_2s"},
            {88,"eSwitch_2sT"}
        }
        ;
    }
}
