/*
 * Turns raw PLC program operands, given as a byte address and a bit position, into readable
 * operand text, numeric indices and names, and classifies instruction opcodes and I/O direction.
 * Static tables keyed by byte address hold PLCAddressOffset objects whose virtual ToText, GetIndex
 * and GetName turn a bit into text; the subclasses divide one byte among several names, alternate
 * two names by bit parity, or build relay and I/O labels from HandlerHub variables. GetAddress,
 * GetIndex, GetName, IsInput and IsOutput read PLCAdressesTOC2 and add one to the bit first, while
 * the Ex variants read PLCAdressesEx with the bit unchanged and fall back to an MX range formula.
 * Every table is a static field built once during type initialization in textual order, so
 * StaticNames has to be declared before the tables that concatenate it. For a byte address with no
 * entry, most lookups return 0, an empty string or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LibSMXReport.Handler.PLC
{
    internal static class PLCDictionary
    {
        /// <summary>
        /// Indexes StaticNames. LastIndex is not a name but the element count that sizes that
        /// array, so a new identifier belongs above it and needs a matching element in the
        /// StaticNames initializer; with a constant length the initializer count must match or the
        /// code does not compile.
        /// </summary>
        public enum String_IDs
        {
            /// <summary>
            /// Value 0; selects the prefix that PLCAdresses and PLCAdressesEx concatenate into
            /// their EMU-prefixed entries while the class initializes.
            /// </summary>
            ID_EMU,

            LastIndex
        }

        /// <summary>
        /// Numbering starts at 1 and each later member is the previous plus one, so eSwitch_1s is 2
        /// and eSwitch_3oT is 14; a default value of this type is 0, which matches no member, and
        /// inserting a member in the middle renumbers every member after it.
        /// </summary>
        public enum SwitchTypes
        {
            eSwitch_1o = 1,
            eSwitch_1s,
            eSwitch_2o,
            eSwitch_1s1o,
            eSwitch_2s1o,
            eSwitch_3o,
            eTwoHand_2o,
            eTwoHand_2s,
            eMode_1s1o,
            eMode_3switch,
            eSwitch_2oT,
            eSwitch_1s1oT,
            eSwitch_2s2oT,
            eSwitch_3oT
        }

        /// <summary>
        /// eAuto is 1, eMonitored 2 and eManual 3; 0 is not a defined member, so a default value
        /// matches none of them.
        /// </summary>
        public enum SwitchStartType
        {
            eAuto = 1,
            eMonitored,
            eManual
        }

        #region Static names

        /// <summary>
        /// Overwrites one StaticNames element and then calls ReinitializePLCAddress, whose body is
        /// empty. The table entries that concatenated StaticNames during static initialization
        /// already hold finished strings, so the new value only reaches code that reads StaticNames
        /// again. An index at or beyond LastIndex throws IndexOutOfRangeException.
        /// </summary>
        public static void StatiNames_Set(String_IDs index, string value)
        {
            StaticNames[(int)index] = value;
            ReinitializePLCAddress();
        }

        /// <summary>
        /// Scans PLCAdressesEx and returns the key of the first entry, in the dictionary's
        /// enumeration order, that is a PLCAddressOffsetIO with the given DeviceIndex. The EAE
        /// input entries and the EAA output entries are both PLCAddressOffsetIO, so a match can be
        /// either. 0 means no match; key 0 holds a plain PLCAddressOffset, so 0 never comes from a
        /// real hit.
        /// </summary>
        public static int GetElementInputBase(int device)
        {
            foreach (var it in PLCAdressesEx)
            {
                // The type test runs before the cast, so entries of other classes are skipped and
                // do not throw InvalidCastException.
                if (it.Value is PLCAddressOffsetIO && ((PLCAddressOffsetIO)it.Value).DeviceIndex == device)
                    return it.Key;
            }

            return 0;
        }

        /// <summary>
        /// Like GetElementInputBase, but searches PLCAdressesTOC2 and also requires the entry's
        /// GetIndex(index) to equal index. A PLCAddressOffsetIO parses the number its ToText
        /// prints, which for the base text is index plus Offset. An entry with Offset 0 therefore
        /// matches (index 3 prints ".3" and gives 3), while one with Offset 8 gives 11 and is
        /// skipped. PLCAdressesTOC2 starts empty, so the result is 0 until entries are added to it.
        /// </summary>
        public static int GetElementInputCompact(int device, int index)
        {
            foreach (var it in PLCAdressesTOC2)
            {
                // For a PLCAddressOffsetInput, GetIndex runs ToText, which can rewrite that
                // entry's Name and Offset, so this search can change the stored state of the
                // entries it tests.
                if ((it.Value is PLCAddressOffsetIO) && (((PLCAddressOffsetIO)it.Value).DeviceIndex == device) && (((PLCAddressOffsetIO)it.Value).GetIndex(index) == index))
                    return it.Key;
            }

            return 0;
        }

        /// <summary>
        /// Together with MX_COUNT this gives the byte range 322 up to but not including 450, which
        /// GetAddressEx and GetIndexEx map to MX bits when PLCAdressesEx has no entry.
        /// PLCAdressesEx keys stop at 321 and resume at 450, so the range fills exactly that gap.
        /// Both fields are mutable statics, and changing either moves the range for every caller.
        /// </summary>
        public static int MX_OFFSET = 322;
        public static int MX_COUNT = 128;
        /// <summary>
        /// Has to stay declared above PLCAdresses and PLCAdressesEx. Static field initializers run
        /// in textual order and those tables index StaticNames while they are built, so moving the
        /// array below them would make that indexing throw NullReferenceException inside the type
        /// initializer. The initializer must list exactly LastIndex elements.
        /// </summary>
        public static string[] StaticNames = new string[(int)String_IDs.LastIndex]
        {
            "EMU"
        };      
       

        //---------------------------------------------------------------------------------------------
        public static String GetAddress(int devidx, int byteAddress, int bitAddress)
        {
            // Looks up the byte in PLCAdressesTOC2 and renders the bit through the entry's ToText,
            // passing bit + 1 because the entry classes number from 1 here. A "[%d]" placeholder
            // in the text is replaced by devidx: an entry "SCA_EN[%d]" with offset 8, bit 2 and
            // devidx 1 gives ToText(3) = "SCA_EN[%d].11" and then "SCA_EN1.11". A byte with no
            // entry returns an empty string.
            if (PLCAdressesTOC2.ContainsKey(byteAddress))
            {
                PLCAddressOffset adr = PLCAdressesTOC2[byteAddress];
                adr.ToText(bitAddress + 1);
                // Both branches produce the same text, because ToText is virtual and the cast does
                // not change which override runs; a split entry itself decides which of its names
                // and which number appear.
                if (adr is PLCAddressOffsetSplit)
                {
                    if (adr.ToText(bitAddress + 1).Contains("[%d]"))
                    {
                        return adr.ToText(bitAddress + 1).Replace("[%d]", devidx.ToString());
                    }
                    else
                    {
                        return ((PLCAddressOffsetSplit)adr).ToText(bitAddress + 1);
                    }
                }
                else
                {
                    if (adr.ToText(bitAddress + 1).Contains("[%d]"))
                    {
                        return adr.ToText(bitAddress + 1).Replace("[%d]", devidx.ToString());
                    }
                    else
                    {
                        return adr.ToText(bitAddress + 1);
                    }
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Renders an operand from PLCAdressesEx and passes the bit unchanged, unlike GetAddress,
        /// which adds one. For a byte that has an entry the checks run in this order: key -1 gives
        /// an empty string, a "[%d]" text is filled with devidx, byte 175 uses ToText3, bytes 248
        /// to 251 alternate two names by bit parity, and any other entry uses its own ToText. A
        /// byte without an entry goes to the MX formula or to an "Unknown(...)" text.
        /// </summary>
        public static String GetAddressEx(int devidx, int byteAddress, int bitAddress)
        {
            if (PLCAdressesEx.ContainsKey(byteAddress))
            {
                PLCAddressOffset adr = PLCAdressesEx[byteAddress];
                adr.ToText(bitAddress);
                // Key -1 holds a single-space name, so it passes ContainsKey and its ToText would
                // print " ." followed by the bit; this branch returns an empty string for it
                // instead.
                if (byteAddress == -1)
                {
                    return "";
                }
                else if (adr.ToText(bitAddress).Contains("[%d]"))
                {
                    return adr.ToText(bitAddress).Replace("[%d]", devidx.ToString());
                }
                else if (byteAddress == 175)
                {
                    // Entry 175 is "STO" with offset 0, and ToText3 prints the name, then (bit +
                    // offset) modulo 32, then ".1", so bit 3 gives "STO3.1".
                    return adr.ToText3(bitAddress);
                }
                else if (byteAddress == 248)
                {
                    // Bytes 248 to 251 ignore their entries' offsets: an odd bit is named META_EN,
                    // an even bit METB_EN, and the index is (bit + 1) / 2 in integer division plus
                    // 4 for each byte past 248. Byte 248, bit 3 gives (3 + 1) / 2 = 2, so
                    // "META_EN.2"; bit 0 gives 1 / 2 = 0, so "METB_EN.0".
                    if (((bitAddress % 2) == 1))
                    {
                        int indexa = (bitAddress + 1) / 2;
                        return "META_EN." + indexa;
                    }
                    else
                    {
                        int indexb = (bitAddress + 1) / 2;
                        return "METB_EN." + indexb;
                    }
                }
                else if (byteAddress == 249)
                {
                    // Byte 249 adds 4: bit 3 gives 2 + 4 = 6, "META_EN.6"; bit 2 gives 3 / 2 + 4 =
                    // 5, "METB_EN.5".
                    if (((bitAddress % 2) == 1))
                    {
                        int indexa = (bitAddress + 1) / 2 + 4;
                        return "META_EN." + indexa;
                    }
                    else
                    {
                        int indexb = (bitAddress + 1) / 2 + 4;
                        return "METB_EN." + indexb;
                    }
                }
                else if (byteAddress == 250)
                {
                    // Byte 250 adds 8: bit 7 gives 8 / 2 + 8 = 12, "META_EN.12"; bit 6 gives 7 / 2
                    // + 8 = 11, "METB_EN.11".
                    if (((bitAddress % 2) == 1))
                    {
                        int indexa = (bitAddress + 1) / 2 + 8;
                        return "META_EN." + indexa;
                    }
                    else
                    {
                        int indexb = (bitAddress + 1) / 2 + 8;
                        return "METB_EN." + indexb;
                    }
                }
                else if (byteAddress == 251)
                {
                    // Byte 251 adds 12, so for bits 0 to 7 its bit 7 gives "META_EN.16", the
                    // highest index these four bytes produce.
                    if (((bitAddress % 2) == 1))
                    {
                        int indexa = (bitAddress + 1) / 2 + 12;
                        return "META_EN." + indexa;
                    }
                    else
                    {
                        int indexb = (bitAddress + 1) / 2 + 12;
                        return "METB_EN." + indexb;
                    }
                }
                else
                {
                    // Every other PLCAdressesEx entry prints through its own ToText; byte 451
                    // ("SCO_CMD1"/"EOR_EN1", offset 8, split 4) with bit 5 reaches the second name
                    // and prints 5 + 8 - 4, so "EOR_EN1.9".
                    return adr.ToText(bitAddress);
                }
            }
            else if ((byteAddress >= MX_OFFSET) && (byteAddress < (MX_OFFSET + MX_COUNT)))
            {
                // MX bits are numbered consecutively from 1, eight per byte, as bit + 1 + (byte -
                // 322) * 8: byte 322 bit 0 is "MX.1", and byte 323 bit 0 is 1 + 8, so "MX.9".
                // ContainsKey runs first, so an entry added inside this range would take priority
                // over the formula.
                return ("MX." + ((bitAddress + 1 + ((byteAddress - MX_OFFSET) * 8))).ToString());
            }
            else
            {
                // Any byte outside both the table and the MX range produces a text such as
                // "Unknown(500.3)" instead of throwing, so the raw coordinates end up in the
                // returned text.
                return "Unknown(" + byteAddress + "." + bitAddress + ")";
            }
        }      

        //---------------------------------------------------------------------------------------------
        public static int GetPLCHeaderCRC(int byteAddress)
        {
            // Returns the stored value for the key, or 0 when there is none. Keys 87 to 114 store
            // 0 as well, and some keys between 1 and 86 (for example 23, 24, 37 and 38) are
            // absent, so a result of 0 does not say whether the key exists.
            if (PLCHeaderCRC.ContainsKey(byteAddress))
            {
                return PLCHeaderCRC[byteAddress];
            }
            else
            {
                return 0;
            }
        }

        //---------------------------------------------------------------------------------------------
        public static int GetIndex(int byteAddress, int bitAddress)
        {
            // Returns the numeric part of a PLCAdressesTOC2 operand, again handing bit + 1 to the
            // entry's GetIndex; 0 when the byte has no entry, which is also what an I/O entry
            // returns when its text ends in no number.
            if (PLCAdressesTOC2.ContainsKey(byteAddress))
            {
                return PLCAdressesTOC2[byteAddress].GetIndex(bitAddress + 1);
            }
            else
            {
                return 0;
            }
        }

        /*****************************************************************************/
        public static int GetIndexEx(int byteAddress, int bitAddress)
        {
            // Follows the same routing as GetAddressEx but returns only the number: the entry's
            // GetIndex with the bit unchanged, the MX formula for bytes 322 to 449 (byte 323 bit 0
            // gives 9), or otherwise byte plus bit (byte 500 bit 3 gives 503). Bytes 248 to 251
            // are not special-cased here, so byte 249 bit 3 gives 3 plus the entry's offset 4,
            // that is 7.
            if (PLCAdressesEx.ContainsKey(byteAddress))
            {
                return PLCAdressesEx[byteAddress].GetIndex(bitAddress);
            }
            else if ((byteAddress >= MX_OFFSET) && (byteAddress < (MX_OFFSET + MX_COUNT)))
            {
                return (bitAddress + 1 + ((byteAddress - MX_OFFSET) * 8));
            }
            else
            {
                return byteAddress + bitAddress;
            }
        }


        //---------------------------------------------------------------------------------------------
        public static String GetName(int byteAddress, int bitAddress)
        {
            // Returns only the name part of a PLCAdressesTOC2 entry for address bit + 1, so a
            // split entry reports whichever of its names covers that bit; an empty string when the
            // byte has no entry.
            if (PLCAdressesTOC2.ContainsKey(byteAddress))
            {
                return PLCAdressesTOC2[byteAddress].GetName(bitAddress + 1);
            }
            else
            {
                return "";
            }
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsInput(int address)
        {
            // Tests only PLCAdressesTOC2. An entry counts as input when its IO type is IO_INPUT or
            // IO_BIDIRECTIONAL, and a byte without an entry is reported as not an input.
            if (PLCAdressesTOC2.ContainsKey(address))
            {
                return PLCAdressesTOC2[address].IsInput();
            }
            return false;
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsInputEx(int address)
        {
            // Same test against PLCAdressesEx, where only the PLCAddressOffsetIO entries at keys
            // 80 to 111 carry IO_INPUT; every other entry there answers false.
            if (PLCAdressesEx.ContainsKey(address))
            {
                return PLCAdressesEx[address].IsInput();
            }
            return false;
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsInputTOC(int address)
        {
            // Consults PLCAdressesTOC2 first and PLCAdressesTOC only when TOC2 lacks the key, so a
            // TOC2 entry hides the TOC entry with the same key even when the TOC entry would
            // answer true. In PLCAdressesTOC only keys 26 and 71 are inputs.
            if (PLCAdressesTOC2.ContainsKey(address))
            {
                return PLCAdressesTOC2[address].IsInput();
            }
            if (PLCAdressesTOC.ContainsKey(address))
            {
                return PLCAdressesTOC[address].IsInput();
            }
            return false;
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsOutput(int address)
        {
            // Tests only PLCAdressesTOC2; true for IO_OUTPUT and IO_BIDIRECTIONAL entries, false
            // for a missing byte.
            if (PLCAdressesTOC2.ContainsKey(address))
            {
                return PLCAdressesTOC2[address].IsOutput();
            }
            return false;
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsOutputEx(int address)
        {
            // In PLCAdressesEx this is true for the EAA entries at keys 282 to 321 and for key
            // 172, because PLCAddressOffsetSplit3way always sets IO_OUTPUT.
            if (PLCAdressesEx.ContainsKey(address))
            {
                return PLCAdressesEx[address].IsOutput();
            }
            return false;
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsOutputTOC(int address)
        {
            // Same precedence as IsInputTOC; in PLCAdressesTOC the output entries are keys 22, 23,
            // 58 to 63 and 72.
            if (PLCAdressesTOC2.ContainsKey(address))
            {
                return PLCAdressesTOC2[address].IsOutput();
            }
            if (PLCAdressesTOC.ContainsKey(address))
            {
                return PLCAdressesTOC[address].IsOutput();
            }
            return false;
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsHeader(int opcode)
        {
            // 28 is the code PLCOpCodes names "SQH"; these predicates test the same even values
            // that key PLCOpCodes.
            return (opcode == 28);
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsClosing(int opcode)
        {
            // 30 is the code PLCOpCodes names "SQC".
            return (opcode == 30);
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsLoad(int opcode)
        {
            // Accepts LD (2) and LD NOT (4) alike, so a negated load is classified as a load; the
            // AND and OR checks below pair their plain and negated codes the same way.
            return (opcode == 2) || (opcode == 4);
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsStore(int opcode)
        {
            // Only ST (6); the set and reset codes 20 to 26 are not classified as stores by this
            // check.
            return (opcode == 6);
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsAnd(int opcode)
        {
            // AND is 8 and AND NOT is 10 in PLCOpCodes.
            return (opcode == 8) || (opcode == 10);
        }

        //---------------------------------------------------------------------------------------------
        public static Boolean IsOr(int opcode)
        {
            // OR is 12 and OR NOT is 14; XOR (16) and NOT (18) match none of these predicates.
            return (opcode == 12) || (opcode == 14);
        }

        /// <summary>
        /// Maps opcode numbers to mnemonic text for the listing. Keys are the even numbers 2 to 32,
        /// so an odd or larger opcode has no entry and reading it with the indexer throws
        /// KeyNotFoundException, which ContainsKey or TryGetValue avoid.
        /// </summary>
        public static Dictionary<int, string> PLCOpCodes = new Dictionary<int, string>
        {
            {2, "LD"},
            {4, "LD NOT"},
            {6, "ST"},
            {8, "AND"},
            {10, "AND NOT"},
            {12, "OR"},
            {14, "OR NOT"},
            {16, "XOR"},
            {18, "NOT"},
            {20, "S"},
            {22, "R"},
            {24, "S1"},
            {26, "S0"},

            {28, "SQH"},
            {30, "SQC"},
            {32, "INFO"}
        };

        /// <summary>
        /// The body is empty, so the call made by StatiNames_Set leaves every table entry with the
        /// strings it got during static initialization.
        /// </summary>
        public static void ReinitializePLCAddress()
        {
        }

        /// <summary>
        /// Address table keyed by byte, with keys 2 to 183 and a second block repeating that key
        /// layout at 1002 to 1183, where several names come from other HandlerHub keys or literals.
        /// Names read through HandlerHub.GetVariable are fetched once during type initialization.
        /// Keys 116 to 161 cover MX in 8-bit steps, offset (k - 116) * 8, so key 118 at address 3
        /// prints "MX.19". Entry 92 prints GAM below address 3, OCS at 3 and DCS from 4. For key 4
        /// the 2 becomes DeviceIndex, not Offset.
        /// </summary>
        public static Dictionary<int, PLCAddressOffset> PLCAdresses = new Dictionary<int, PLCAddressOffset>
        {
            {2, new PLCAddressOffsetSplit("BASE",   "ECS", 4)},
            {3, new PLCAddressOffset("SLI")},
            {4, new PLCAddressOffsetInput(HandlerHub.GetVariable("E2"), 2, IO_TYPE.IO_INPUT)},
            {5, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "0")},
            {6, new PLCAddressOffset("SCA", 0)},
            {7, new PLCAddressOffset("SCA", 8)},
            {8, new PLCAddressOffset("SSX")},
            {9, new PLCAddressOffset("SOS")},
            {10, new PLCAddressOffset("SLP")},
            {11, new PLCAddressOffset("SEL")},
            {12, new PLCAddressOffset("SLS")},
            {13, new PLCAddressOffset("SDI")},
            {14, new PLCAddressOffset("SAC")},
            {15, new PLCAddressOffset("PDM")},
            {16, new PLCAddressOffsetInput(HandlerHub.GetVariable("E0"), 0, 0, IO_TYPE.IO_INPUT)},
            {17, new PLCAddressOffsetInput(HandlerHub.GetVariable("E0"), 8, 0, IO_TYPE.IO_INPUT)},
            {18, new PLCAddressOffsetInput(HandlerHub.GetVariable("E1"), 0, 1, IO_TYPE.IO_INPUT)},
            {19, new PLCAddressOffsetInput(HandlerHub.GetVariable("E1"), 8, 1, IO_TYPE.IO_INPUT)},
            {20, new PLCAddressOffset("PLCT", 8)},

            {22, new PLCAddressOffset("MET[%d]")},
            {23, new PLCAddressOffset("MEZ[%d]")},
            {24, new PLCAddressOffset("MES[%d]")},
            {25, new PLCAddressOffset("MEA[%d]")},

            {26, new PLCAddressOffset("PLCT")},
            {27, new PLCAddressOffsetInput(HandlerHub.GetVariable("EAE2"), 6, 2, IO_TYPE.IO_BIDIRECTIONAL)},
            {78, new PLCAddressOffsetInput(HandlerHub.GetVariable("EAE1"), 0, 1, IO_TYPE.IO_BIDIRECTIONAL)},
            {79, new PLCAddressOffsetInput(HandlerHub.GetVariable("EAE1"), 8, 1, IO_TYPE.IO_BIDIRECTIONAL)},

            {81, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "1")},
            {82, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "1", 8)},
            {83, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "2")},
            {84, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "", 8)},
            {85, new PLCAddressOffset("SMF")},
            {86, new PLCAddressOffset("PLCT", 24)},

            {87, new PLCAddressOffsetInput(HandlerHub.GetVariable("FE0"), 0, 0, IO_TYPE.IO_INPUT)},
            {88, new PLCAddressOffsetInput(HandlerHub.GetVariable("FE0"), 8, 0, IO_TYPE.IO_INPUT)},
            {89, new PLCAddressOffsetInput(HandlerHub.GetVariable("FE0"), 16, 0, IO_TYPE.IO_INPUT)},
            {90, new PLCAddressOffsetInput(HandlerHub.GetVariable("FE0"), 24, 0, IO_TYPE.IO_INPUT)},
            {91, new PLCAddressOffset("DEM", 0)},
            {92, new PLCAddressOffsetSplit3way("GAM", "OCS", "DCS", 3, 4)},

            {94, new PLCAddressOffset("SCA", 16)},
            {97, new PLCAddressOffset("ECS_EN")},
            {98, new PLCAddressOffsetSplit("SLI_EN[%d]", "ECS_EN[%d]", 4)},
            {99, new PLCAddressOffset("SLI_EN[%d]", 0)},
            {100, new PLCAddressOffset("PLCT_EN", 8)},
            {101, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "_EN[%d]")},
            {102, new PLCAddressOffset("SCA_EN[%d]")},
            {103, new PLCAddressOffset("SCA_EN[%d]", 8)},
            {104, new PLCAddressOffset("SSX_EN")},
            {105, new PLCAddressOffset("SOS_EN")},
            {106, new PLCAddressOffset("SLP_EN[%d]")},
            {107, new PLCAddressOffset("SEL_EN[%d]")},
            {108, new PLCAddressOffset("SLS_EN")},
            {109, new PLCAddressOffset("SDI_EN[%d]")},
            {110, new PLCAddressOffset("SAC_EN[%d]")},
            {111, new PLCAddressOffset("PDM_EN[%d]")},

            {112, new PLCAddressOffsetRelais(HandlerHub.GetVariable("AK0"), 0)},
            {113, new PLCAddressOffsetOutput(HandlerHub.GetVariable("A"), 1)},
            {114, new PLCAddressOffset("M")},
            {115, new PLCAddressOffset("PLCT_EN")},

            {116, new PLCAddressOffset("MX")},
            {117, new PLCAddressOffset("MX", 8)},
            {118, new PLCAddressOffset("MX", 16)},
            {119, new PLCAddressOffset("MX", 24)},
            {120, new PLCAddressOffset("MX", 32)},
            {121, new PLCAddressOffset("MX", 40)},
            {122, new PLCAddressOffset("MX", 48)},
            {123, new PLCAddressOffset("MX", 56)},
            {124, new PLCAddressOffset("MX", 64)},
            {125, new PLCAddressOffset("MX", 72)},
            {126, new PLCAddressOffset("MX", 80)},
            {127, new PLCAddressOffset("MX", 88)},
            {128, new PLCAddressOffset("MX", 96)},
            {129, new PLCAddressOffset("MX", 104)},
            {130, new PLCAddressOffset("MX", 112)},
            {131, new PLCAddressOffset("MX", 120)},
            {132, new PLCAddressOffset("MX", 128)},
            {133, new PLCAddressOffset("MX", 136)},
            {134, new PLCAddressOffset("MX", 144)},
            {135, new PLCAddressOffset("MX", 152)},
            {136, new PLCAddressOffset("MX", 160)},
            {137, new PLCAddressOffset("MX", 168)},
            {138, new PLCAddressOffset("MX", 176)},
            {139, new PLCAddressOffset("MX", 184)},
            {140, new PLCAddressOffset("MX", 192)},
            {141, new PLCAddressOffset("MX", 200)},
            {142, new PLCAddressOffset("MX", 208)},
            {143, new PLCAddressOffset("MX", 216)},
            {144, new PLCAddressOffset("MX", 224)},
            {145, new PLCAddressOffset("MX", 232)},
            {146, new PLCAddressOffset("MX", 240)},
            {147, new PLCAddressOffset("MX", 248)},
            {148, new PLCAddressOffset("MX", 256)},
            {149, new PLCAddressOffset("MX", 264)},
            {150, new PLCAddressOffset("MX", 272)},
            {151, new PLCAddressOffset("MX", 280)},
            {152, new PLCAddressOffset("MX", 288)},
            {153, new PLCAddressOffset("MX", 296)},
            {154, new PLCAddressOffset("MX", 304)},
            {155, new PLCAddressOffset("MX", 312)},
            {156, new PLCAddressOffset("MX", 320)},
            {157, new PLCAddressOffset("MX", 328)},
            {158, new PLCAddressOffset("MX", 336)},
            {159, new PLCAddressOffset("MX", 344)},
            {160, new PLCAddressOffset("MX", 352)},
            {161, new PLCAddressOffset("MX", 360)},

            {162, new PLCAddressOffset("DIAGOUT", 16)},
            {163, new PLCAddressOffset("DIAGOUT", 24)},

            {164, new PLCAddressOffsetMET_EN("MET_EN")},
            {165, new PLCAddressOffset("MEZ_EN[%d]")},
            {166, new PLCAddressOffset("MES_EN[%d]")},
            {167, new PLCAddressOffset("MEAA_EN[%d]")},
            {168, new PLCAddressOffset(HandlerHub.GetVariable("EAA1"), IO_TYPE.IO_OUTPUT)},
            {169, new PLCAddressOffset(HandlerHub.GetVariable("EAA2"), IO_TYPE.IO_OUTPUT)},
            {170, new PLCAddressOffset("DIAGOUT", 0)},
            {171, new PLCAddressOffset("DIAGOUT", 8)},

            {172, new PLCAddressOffset("DIAGOUT", 32)},
            {173, new PLCAddressOffset("DIAGOUT", 40)},
            {174, new PLCAddressOffset("DIAGOUT", 48)},
            {175, new PLCAddressOffset("ME")},
            {176, new PLCAddressOffset("SMF_EN[%d]")},
            {177, new PLCAddressOffset("PLCT_EN", 24)},
            {178, new PLCAddressOffset("EOS_EN[%d]")},
            {179, new PLCAddressOffset("DEM_EN[%d]")},
            {180, new PLCAddressOffset("PRF_EN[%d]")},
            {181, new PLCAddressOffsetSplit3way("GAM_EN", "OCS_EN", "DCS_EN", 3, 4)},

            {183, new PLCAddressOffset("SCA_EN[%d]", 16)},

            // ExPlus addresses                        
            {1002, new PLCAddressOffsetSplit("BASE",   "ECS", 4)},
            {1003, new PLCAddressOffset("SLI")},
            {1004, new PLCAddressOffsetInput(HandlerHub.GetVariable("I2"), 2, IO_TYPE.IO_INPUT)},
            {1005, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "0")},
            {1006, new PLCAddressOffset("SCA", 0)},
            {1007, new PLCAddressOffset("SCA", 8)},
            {1008, new PLCAddressOffset("SSX")},
            {1009, new PLCAddressOffset("SOS")},
            {1010, new PLCAddressOffset("SLP")},
            {1011, new PLCAddressOffset("SEL")},
            {1012, new PLCAddressOffset("SLS")},
            {1013, new PLCAddressOffset("SDI")},
            {1014, new PLCAddressOffset("SAC")},
            {1015, new PLCAddressOffset("PDM")},
            {1016, new PLCAddressOffsetInput(HandlerHub.GetVariable("I0"), 0, 0, IO_TYPE.IO_INPUT)},
            {1017, new PLCAddressOffsetInput(HandlerHub.GetVariable("I0"), 8, 0, IO_TYPE.IO_INPUT)},
            {1018, new PLCAddressOffsetInput(HandlerHub.GetVariable("I1"), 0, 1, IO_TYPE.IO_INPUT)},
            {1019, new PLCAddressOffsetInput(HandlerHub.GetVariable("I1"), 8, 1, IO_TYPE.IO_INPUT)},
            {1020, new PLCAddressOffset("PLCT", 8)},

            {1022, new PLCAddressOffset("MET[%d]")},
            {1023, new PLCAddressOffset("MEZ[%d]")},
            {1024, new PLCAddressOffset("MES[%d]")},
            {1025, new PLCAddressOffset("MEA[%d]")},

            {1026, new PLCAddressOffset("PLCT")},
            {1027, new PLCAddressOffsetInput(HandlerHub.GetVariable("IQI2"), 6, 2, IO_TYPE.IO_BIDIRECTIONAL)},
            {1078, new PLCAddressOffsetInput(HandlerHub.GetVariable("IQI1"), 0, 1, IO_TYPE.IO_BIDIRECTIONAL)},
            {1079, new PLCAddressOffsetInput(HandlerHub.GetVariable("IQI1"), 8, 1, IO_TYPE.IO_BIDIRECTIONAL)},

            {1081, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "1")},
            {1082, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "1", 8)},
            {1083, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "2")},
            {1084, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "", 8)},
            {1085, new PLCAddressOffset("SMF")},
            {1086, new PLCAddressOffset("PLCT", 24)},

            {1087, new PLCAddressOffsetInput("FI", 0, 0, IO_TYPE.IO_INPUT)},
            {1088, new PLCAddressOffsetInput("FI", 8, 0, IO_TYPE.IO_INPUT)},
            {1089, new PLCAddressOffsetInput("FI", 16, 0, IO_TYPE.IO_INPUT)},
            {1090, new PLCAddressOffsetInput("FI", 24, 0, IO_TYPE.IO_INPUT)},
            {1091, new PLCAddressOffset("DEM", 0)},
            {1092, new PLCAddressOffsetSplit3way("GAM", "OCS", "DCS", 3, 4)},

            {1094, new PLCAddressOffset("SCA", 16)},
            {1097, new PLCAddressOffset("ECS_EN")},
            {1098, new PLCAddressOffsetSplit("SLI_EN[%d]", "ECS_EN[%d]", 4)},
            {1099, new PLCAddressOffset("SLI_EN[%d]", 0)},
            {1100, new PLCAddressOffset("PLCT_EN", 8)},
            {1101, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "_EN[%d]")},
            {1102, new PLCAddressOffset("SCA_EN[%d]")},
            {1103, new PLCAddressOffset("SCA_EN[%d]", 8)},
            {1104, new PLCAddressOffset("SSX_EN")},
            {1105, new PLCAddressOffset("SOS_EN")},
            {1106, new PLCAddressOffset("SLP_EN[%d]")},
            {1107, new PLCAddressOffset("SEL_EN[%d]")},
            {1108, new PLCAddressOffset("SLS_EN")},
            {1109, new PLCAddressOffset("SDI_EN[%d]")},
            {1110, new PLCAddressOffset("SAC_EN[%d]")},
            {1111, new PLCAddressOffset("PDM_EN[%d]")},

            {1112, new PLCAddressOffsetRelais(HandlerHub.GetVariable("Q1"), 0)},
            {1113, new PLCAddressOffsetOutput(HandlerHub.GetVariable("Y"), 1)},
            {1114, new PLCAddressOffset("M")},
            {1115, new PLCAddressOffset("PLCT_EN")},

            {1116, new PLCAddressOffset("MX")},
            {1117, new PLCAddressOffset("MX", 8)},
            {1118, new PLCAddressOffset("MX", 16)},
            {1119, new PLCAddressOffset("MX", 24)},
            {1120, new PLCAddressOffset("MX", 32)},
            {1121, new PLCAddressOffset("MX", 40)},
            {1122, new PLCAddressOffset("MX", 48)},
            {1123, new PLCAddressOffset("MX", 56)},
            {1124, new PLCAddressOffset("MX", 64)},
            {1125, new PLCAddressOffset("MX", 72)},
            {1126, new PLCAddressOffset("MX", 80)},
            {1127, new PLCAddressOffset("MX", 88)},
            {1128, new PLCAddressOffset("MX", 96)},
            {1129, new PLCAddressOffset("MX", 104)},
            {1130, new PLCAddressOffset("MX", 112)},
            {1131, new PLCAddressOffset("MX", 120)},
            {1132, new PLCAddressOffset("MX", 128)},
            {1133, new PLCAddressOffset("MX", 136)},
            {1134, new PLCAddressOffset("MX", 144)},
            {1135, new PLCAddressOffset("MX", 152)},
            {1136, new PLCAddressOffset("MX", 160)},
            {1137, new PLCAddressOffset("MX", 168)},
            {1138, new PLCAddressOffset("MX", 176)},
            {1139, new PLCAddressOffset("MX", 184)},
            {1140, new PLCAddressOffset("MX", 192)},
            {1141, new PLCAddressOffset("MX", 200)},
            {1142, new PLCAddressOffset("MX", 208)},
            {1143, new PLCAddressOffset("MX", 216)},
            {1144, new PLCAddressOffset("MX", 224)},
            {1145, new PLCAddressOffset("MX", 232)},
            {1146, new PLCAddressOffset("MX", 240)},
            {1147, new PLCAddressOffset("MX", 248)},
            {1148, new PLCAddressOffset("MX", 256)},
            {1149, new PLCAddressOffset("MX", 264)},
            {1150, new PLCAddressOffset("MX", 272)},
            {1151, new PLCAddressOffset("MX", 280)},
            {1152, new PLCAddressOffset("MX", 288)},
            {1153, new PLCAddressOffset("MX", 296)},
            {1154, new PLCAddressOffset("MX", 304)},
            {1155, new PLCAddressOffset("MX", 312)},
            {1156, new PLCAddressOffset("MX", 320)},
            {1157, new PLCAddressOffset("MX", 328)},
            {1158, new PLCAddressOffset("MX", 336)},
            {1159, new PLCAddressOffset("MX", 344)},
            {1160, new PLCAddressOffset("MX", 352)},
            {1161, new PLCAddressOffset("MX", 360)},

            {1162, new PLCAddressOffset("FO", 16)},
            {1163, new PLCAddressOffset("FO", 24)},

            {1164, new PLCAddressOffsetMET_EN("MET_EN")},
            {1165, new PLCAddressOffset("MEZ_EN[%d]")},
            {1166, new PLCAddressOffset("MES_EN[%d]")},
            {1167, new PLCAddressOffset("MEAA_EN[%d]")},
            {1168, new PLCAddressOffset(HandlerHub.GetVariable("Q1"), IO_TYPE.IO_OUTPUT)},
            {1169, new PLCAddressOffset(HandlerHub.GetVariable("Q2"), IO_TYPE.IO_OUTPUT)},
            {1170, new PLCAddressOffset("FO", 0)},
            {1171, new PLCAddressOffset("FO", 8)},

            {1172, new PLCAddressOffset("FO", 32)},
            {1173, new PLCAddressOffset("FO", 40)},
            {1174, new PLCAddressOffset("FO", 48)},
            {1175, new PLCAddressOffset("ME")},
            {1176, new PLCAddressOffset("SMF_EN[%d]")},
            {1177, new PLCAddressOffset("PLCT_EN", 24)},
            {1178, new PLCAddressOffset("EOS_EN[%d]")},
            {1179, new PLCAddressOffset("DEM_EN[%d]")},
            {1180, new PLCAddressOffset("PRF_EN[%d]")},
            {1181, new PLCAddressOffsetSplit3way("GAM_EN", "OCS_EN", "DCS_EN", 3, 4)},
            {1183, new PLCAddressOffset("SCA_EN[%d]", 16)}
        };

        /// <summary>
        /// Table read by GetAddressEx, GetIndexEx, IsInputEx, IsOutputEx and GetElementInputBase.
        /// Consecutive keys of one function step their offset by 8 so numbering continues across
        /// bytes: key 25 ("SCA", 8) at bit 2 prints "SCA.10". Keys 80 to 111 (EAE, inputs) and 282
        /// to 321 (EAA, outputs) are PLCAddressOffsetIO carrying a device index, keys 450 to 481
        /// give bits 0 to 3 to SCO_CMDn and bits from 4 to EOR_ENn, and key -1 is the blank
        /// operand. Entry 172 splits into SBT_STAT, SBT_ERR and SBT_TOUT at bits 2 and 3.
        /// </summary>
        public static Dictionary<int, PLCAddressOffset> PLCAdressesEx = new Dictionary<int, PLCAddressOffset>
        {
            {-1, new PLCAddressOffset(" ")},

            {0, new PLCAddressOffset("SAC")},
            {1, new PLCAddressOffset("SAC", 8)},
            {2, new PLCAddressOffset("SAC", 16)},
            {3, new PLCAddressOffset("SAC", 24)},
            {4, new PLCAddressOffset("SAC", 32)},
            {5, new PLCAddressOffset("SAC", 40)},
            {6, new PLCAddressOffset("SDI")},
            {7, new PLCAddressOffset("SDI", 8)},
            {8, new PLCAddressOffset("SLI")},
            {9, new PLCAddressOffset("SLI", 8)},
            {10, new PLCAddressOffset("SEL")},
            {11, new PLCAddressOffset("SEL", 8)},
            {12, new PLCAddressOffset("SSX")},
            {13, new PLCAddressOffset("SSX", 8)},
            {14, new PLCAddressOffset("SSX", 16)},
            {15, new PLCAddressOffset("BASE")},
            {16, new PLCAddressOffset("SLP")},
            {17, new PLCAddressOffset("SLP", 8)},
            {18, new PLCAddressOffset("SLS")},
            {19, new PLCAddressOffset("SLS", 8)},
            {20, new PLCAddressOffset("SLS", 16)},
            {21, new PLCAddressOffset("SLS", 24)},
            {22, new PLCAddressOffset("SLS", 32)},
            {23, new PLCAddressOffset("SLS", 40)},
            {24, new PLCAddressOffset("SCA")},
            {25, new PLCAddressOffset("SCA", 8)},
            {26, new PLCAddressOffset("SCA", 16)},
            {27, new PLCAddressOffset("SCA", 24)},
            {28, new PLCAddressOffset("SCA", 32)},
            {29, new PLCAddressOffset("SCA", 40)},
            {30, new PLCAddressOffset("SCA", 48)},
            {31, new PLCAddressOffset("SCA", 56)},
            {32, new PLCAddressOffset("SCA", 64)},
            {33, new PLCAddressOffset("SCA", 72)},
            {34, new PLCAddressOffset("SOS")},
            {35, new PLCAddressOffset("SOS", 8)},

            {36, new PLCAddressOffset("PDM")},
            {37, new PLCAddressOffset("PDM", 8)},
            {38, new PLCAddressOffset("ECS")},
            {39, new PLCAddressOffset("ECS", 8)},
            {40, new PLCAddressOffset("ACS")},
            {41, new PLCAddressOffset("ICS")},
            {42, new PLCAddressOffset("DEM")},

            {48, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "0")},
            {49, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "0", 8)},
            {50, new PLCAddressOffset("PLCT")},
            {51, new PLCAddressOffset("PLCT", 8)},
            {52, new PLCAddressOffset("PLCT", 16)},
            {53, new PLCAddressOffset("PLCT", 24)},
            {54, new PLCAddressOffset("PLCT", 32)},
            {55, new PLCAddressOffset("PLCT", 40)},
            {56, new PLCAddressOffset("PLCT", 48)},
            {57, new PLCAddressOffset("PLCT", 56)},

            {58, new PLCAddressOffset("MET")},
            {59, new PLCAddressOffset("MET", 8)},
            {60, new PLCAddressOffset("MET", 16)},
            {61, new PLCAddressOffset("MET", 24)},

            {70, new PLCAddressOffset("MEA[%d]")},
            {71, new PLCAddressOffset("MEA[%d]", 8)},
            {72, new PLCAddressOffset("MEA[%d]", 16)},
            {73, new PLCAddressOffset("MEA[%d]", 24)},
            {74, new PLCAddressOffset("MEA[%d]", 32)},
            {75, new PLCAddressOffset("MEA[%d]", 40)},
            {76, new PLCAddressOffset("MEA[%d]", 48)},
            {77, new PLCAddressOffset("MEA[%d]", 56)},

            {78, new PLCAddressOffset("MEZ[%d]")},
            {79, new PLCAddressOffset("MEZ[%d]", 8)},
            {80, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 0, IO_TYPE.IO_INPUT)},
            {81, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 0, IO_TYPE.IO_INPUT)},
            {82, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 14, 0, IO_TYPE.IO_INPUT)},

            {83, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 22, 0, IO_TYPE.IO_INPUT)},
            {84, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 30, 0, IO_TYPE.IO_INPUT)},
            {85, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 38, 0, IO_TYPE.IO_INPUT)},
            {86, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 46, 0, IO_TYPE.IO_INPUT)},
            {87, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 54, 0, IO_TYPE.IO_INPUT)},
            {88, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 1, IO_TYPE.IO_INPUT)},
            {89, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 1, IO_TYPE.IO_INPUT)},

            {90, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 1, IO_TYPE.IO_INPUT)},
            {91, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 2, IO_TYPE.IO_INPUT)},
            {92, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 2, IO_TYPE.IO_INPUT)},
            {93, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 2, IO_TYPE.IO_INPUT)},
            {94, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 3, IO_TYPE.IO_INPUT)},
            {95, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 3, IO_TYPE.IO_INPUT)},
            {96, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 3, IO_TYPE.IO_INPUT)},
            {97, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 4, IO_TYPE.IO_INPUT)},
            {98, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 4, IO_TYPE.IO_INPUT)},
            {99, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 4, IO_TYPE.IO_INPUT)},

            {100, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 5, IO_TYPE.IO_INPUT)},
            {101, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 5, IO_TYPE.IO_INPUT)},
            {102, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 5, IO_TYPE.IO_INPUT)},
            {103, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 6, IO_TYPE.IO_INPUT)},
            {104, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 6, IO_TYPE.IO_INPUT)},
            {105, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 6, IO_TYPE.IO_INPUT)},
            {106, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 7, IO_TYPE.IO_INPUT)},
            {107, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 7, IO_TYPE.IO_INPUT)},
            {108, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 7, IO_TYPE.IO_INPUT)},
            {109, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 0, 8, IO_TYPE.IO_INPUT)},
            {110, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 8, 8, IO_TYPE.IO_INPUT)},

            {111, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAE"), 16, 8, IO_TYPE.IO_INPUT)},

            {120, new PLCAddressOffset("STO")},

            {136, new PLCAddressOffset("SCO_STS1")},
            {137, new PLCAddressOffset("SCO_STS1", 8)},
            {138, new PLCAddressOffset("SCO_STS1", 16)},
            {139, new PLCAddressOffset("SCO_STS1", 24)},
            {140, new PLCAddressOffset("SCO_STS2")},
            {141, new PLCAddressOffset("SCO_STS2", 8)},
            {142, new PLCAddressOffset("SCO_STS2", 16)},
            {143, new PLCAddressOffset("SCO_STS2", 24)},
            {144, new PLCAddressOffset("SCO_STS3")},
            {145, new PLCAddressOffset("SCO_STS3", 8)},
            {146, new PLCAddressOffset("SCO_STS3", 16)},
            {147, new PLCAddressOffset("SCO_STS3", 24)},
            {148, new PLCAddressOffset("SCO_STS4")},
            {149, new PLCAddressOffset("SCO_STS4", 8)},
            {150, new PLCAddressOffset("SCO_STS4", 16)},
            {151, new PLCAddressOffset("SCO_STS4", 24)},
            {152, new PLCAddressOffset("SCO_STS5")},
            {153, new PLCAddressOffset("SCO_STS5", 8)},
            {154, new PLCAddressOffset("SCO_STS5", 16)},
            {155, new PLCAddressOffset("SCO_STS5", 24)},
            {156, new PLCAddressOffset("SCO_STS6")},
            {157, new PLCAddressOffset("SCO_STS6", 8)},
            {158, new PLCAddressOffset("SCO_STS6", 16)},
            {159, new PLCAddressOffset("SCO_STS6", 24)},
            {160, new PLCAddressOffset("SCO_STS7")},
            {161, new PLCAddressOffset("SCO_STS7", 8)},
            {162, new PLCAddressOffset("SCO_STS7", 16)},
            {163, new PLCAddressOffset("SCO_STS7", 24)},
            {164, new PLCAddressOffset("SCO_STS8")},
            {165, new PLCAddressOffset("SCO_STS8", 8)},
            {166, new PLCAddressOffset("SCO_STS8", 16)},
            {167, new PLCAddressOffset("SCO_STS8", 24)},
            {168, new PLCAddressOffset("MST[%d]")},
            {169, new PLCAddressOffset("MST[%d]", 8)},
            {170, new PLCAddressOffset("MST[%d]", 16)},
            {171, new PLCAddressOffset("MST[%d]", 24)},
            {172, new PLCAddressOffsetSplit3way("SBT_STAT", "SBT_ERR", "SBT_TOUT", 2, 3)},
            {173, new PLCAddressOffset("SSM")},
            {174, new PLCAddressOffset("SBT", 8)},
            {175, new PLCAddressOffset("STO")},
            {176, new PLCAddressOffset("SLT")},
            {177, new PLCAddressOffset("SSM")},

            {184, new PLCAddressOffset("SAC_EN")},
            {185, new PLCAddressOffset("SAC_EN", 8)},
            {186, new PLCAddressOffset("SAC_EN", 16)},
            {187, new PLCAddressOffset("SAC_EN", 24)},
            {188, new PLCAddressOffset("SAC_EN", 32)},
            {189, new PLCAddressOffset("SAC_EN", 40)},
            {190, new PLCAddressOffset("SDI_EN")},
            {191, new PLCAddressOffset("SDI_EN", 8)},
            {192, new PLCAddressOffset("SDI_EN", 16)},
            {193, new PLCAddressOffset("SLI_EN")},
            {194, new PLCAddressOffset("SLI_EN", 8)},
            {195, new PLCAddressOffset("SLI_EN", 16)},
            {196, new PLCAddressOffset("SEL_EN")},
            {197, new PLCAddressOffset("SEL_EN", 8)},
            {198, new PLCAddressOffset("SSX_EN")},
            {199, new PLCAddressOffset("SSX_EN", 8)},
            {200, new PLCAddressOffset("SSX_EN", 16)},
            {201, new PLCAddressOffset("SLP_EN")},
            {202, new PLCAddressOffset("SLP_EN", 8)},
            {203, new PLCAddressOffset("SLP_EN", 16)},
            {204, new PLCAddressOffset("SLP_EN", 24)},
            {205, new PLCAddressOffset("SLP_EN", 32)},
            {206, new PLCAddressOffset("SLP_EN", 40)},
            {207, new PLCAddressOffset("SLS_EN")},
            {208, new PLCAddressOffset("SLS_EN", 8)},
            {209, new PLCAddressOffset("SLS_EN", 16)},
            {210, new PLCAddressOffset("SLS_EN", 24)},
            {211, new PLCAddressOffset("SLS_EN", 32)},
            {212, new PLCAddressOffset("SLS_EN", 40)},
            {213, new PLCAddressOffset("SCA_EN")},
            {214, new PLCAddressOffset("SCA_EN", 8)},
            {215, new PLCAddressOffset("SCA_EN", 16)},
            {216, new PLCAddressOffset("SCA_EN", 24)},
            {217, new PLCAddressOffset("SCA_EN", 32)},
            {218, new PLCAddressOffset("SCA_EN", 40)},
            {219, new PLCAddressOffset("SCA_EN", 48)},
            {220, new PLCAddressOffset("SCA_EN", 56)},
            {221, new PLCAddressOffset("SCA_EN", 64)},
            {222, new PLCAddressOffset("SCA_EN", 72)},
            {223, new PLCAddressOffset("SOS_EN")},
            {224, new PLCAddressOffset("SOS_EN", 8)},

            {225, new PLCAddressOffset("BASE_EN")},
            {226, new PLCAddressOffset("PDM_EN")},
            {227, new PLCAddressOffset("PDM_EN", 8)},
            {228, new PLCAddressOffset("ECS_EN")},
            {229, new PLCAddressOffset("ECS_EN", 8)},
            {230, new PLCAddressOffset("ACS_EN")},
            {231, new PLCAddressOffset("ICS_EN")},
            {232, new PLCAddressOffset("DEM_EN")},

            {238, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "_EN[%d]")},
            {239, new PLCAddressOffset(StaticNames[(int)String_IDs.ID_EMU] + "_EN[%d]", 8)},
            {240, new PLCAddressOffset("PLCT_EN")},
            {241, new PLCAddressOffset("PLCT_EN", 8)},
            {242, new PLCAddressOffset("PLCT_EN", 16)},
            {243, new PLCAddressOffset("PLCT_EN", 24)},
            {244, new PLCAddressOffset("PLCT_EN", 32)},
            {245, new PLCAddressOffset("PLCT_EN", 40)},
            {246, new PLCAddressOffset("PLCT_EN", 48)},
            {247, new PLCAddressOffset("PLCT_EN", 56)},
            {248, new PLCAddressOffset("META_EN")},
            {249, new PLCAddressOffset("META_EN", 4)},
            {250, new PLCAddressOffset("META_EN", 8)},
            {251, new PLCAddressOffset("META_EN", 12)},
            {259, new PLCAddressOffset("METB_EN")},
            {260, new PLCAddressOffset("MEAA_EN")},

            {264, new PLCAddressOffset("MEAA_EN")},
            {280, new PLCAddressOffset("MEZ_EN[%d]")},
            {281, new PLCAddressOffset("MEZ_EN[%d]", 8)},
            {282, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 0, IO_TYPE.IO_OUTPUT)},
            {283, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 0, IO_TYPE.IO_OUTPUT)},
            {284, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 0, IO_TYPE.IO_OUTPUT)},

            {285, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 0, IO_TYPE.IO_OUTPUT)},
            {286, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 32, 0, IO_TYPE.IO_OUTPUT)},
            {287, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 40, 0, IO_TYPE.IO_OUTPUT)},
            {288, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 48, 0, IO_TYPE.IO_OUTPUT)},
            {289, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 56, 0, IO_TYPE.IO_OUTPUT)},
            {290, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 1, IO_TYPE.IO_OUTPUT)},
            {291, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 1, IO_TYPE.IO_OUTPUT)},
            {292, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 1, IO_TYPE.IO_OUTPUT)},

            {293, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 1, IO_TYPE.IO_OUTPUT)},
            {294, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 2, IO_TYPE.IO_OUTPUT)},
            {295, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 2, IO_TYPE.IO_OUTPUT)},
            {296, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 2, IO_TYPE.IO_OUTPUT)},
            {297, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 2, IO_TYPE.IO_OUTPUT)},
            {298, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 3, IO_TYPE.IO_OUTPUT)},
            {299, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 3, IO_TYPE.IO_OUTPUT)},
            {300, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 3, IO_TYPE.IO_OUTPUT)},

            {301, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 3, IO_TYPE.IO_OUTPUT)},
            {302, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 4, IO_TYPE.IO_OUTPUT)},
            {303, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 4, IO_TYPE.IO_OUTPUT)},
            {304, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 4, IO_TYPE.IO_OUTPUT)},
            {305, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 4, IO_TYPE.IO_OUTPUT)},
            {306, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 5, IO_TYPE.IO_OUTPUT)},
            {307, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 5, IO_TYPE.IO_OUTPUT)},
            {308, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 5, IO_TYPE.IO_OUTPUT)},

            {309, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 5, IO_TYPE.IO_OUTPUT)},
            {310, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 6, IO_TYPE.IO_OUTPUT)},
            {311, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 6, IO_TYPE.IO_OUTPUT)},
            {312, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 6, IO_TYPE.IO_OUTPUT)},
            {313, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 6, IO_TYPE.IO_OUTPUT)},
            {314, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 7, IO_TYPE.IO_OUTPUT)},
            {315, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 7, IO_TYPE.IO_OUTPUT)},
            {316, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 7, IO_TYPE.IO_OUTPUT)},

            {317, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 7, IO_TYPE.IO_OUTPUT)},
            {318, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 0, 8, IO_TYPE.IO_OUTPUT)},
            {319, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 8, 8, IO_TYPE.IO_OUTPUT)},
            {320, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 16, 8, IO_TYPE.IO_OUTPUT)},
            {321, new PLCAddressOffsetIO(HandlerHub.GetVariable("EAA"), 24, 8, IO_TYPE.IO_OUTPUT)},

            {450, new PLCAddressOffsetSplit("SCO_CMD1", "EOR_EN1", 4)},
            {451, new PLCAddressOffsetSplit("SCO_CMD1", "EOR_EN1", 8, 4)},
            {452, new PLCAddressOffsetSplit("SCO_CMD1", "EOR_EN1", 16, 4)},
            {453, new PLCAddressOffsetSplit("SCO_CMD1", "EOR_EN1", 24, 4)},
            {454, new PLCAddressOffsetSplit("SCO_CMD2", "EOR_EN2", 4)},
            {455, new PLCAddressOffsetSplit("SCO_CMD2", "EOR_EN2", 8, 4)},
            {456, new PLCAddressOffsetSplit("SCO_CMD2", "EOR_EN2", 16, 4)},
            {457, new PLCAddressOffsetSplit("SCO_CMD2", "EOR_EN2", 24, 4)},
            {458, new PLCAddressOffsetSplit("SCO_CMD3", "EOR_EN3", 4)},
            {459, new PLCAddressOffsetSplit("SCO_CMD3", "EOR_EN3", 8, 4)},
            {460, new PLCAddressOffsetSplit("SCO_CMD3", "EOR_EN3", 16, 4)},
            {461, new PLCAddressOffsetSplit("SCO_CMD3", "EOR_EN3", 24, 4)},
            {462, new PLCAddressOffsetSplit("SCO_CMD4", "EOR_EN4", 4)},
            {463, new PLCAddressOffsetSplit("SCO_CMD4", "EOR_EN4", 8, 4)},
            {464, new PLCAddressOffsetSplit("SCO_CMD4", "EOR_EN4", 16, 4)},
            {465, new PLCAddressOffsetSplit("SCO_CMD4", "EOR_EN4", 24, 4)},
            {466, new PLCAddressOffsetSplit("SCO_CMD5", "EOR_EN5", 4)},
            {467, new PLCAddressOffsetSplit("SCO_CMD5", "EOR_EN5", 8, 4)},
            {468, new PLCAddressOffsetSplit("SCO_CMD5", "EOR_EN5", 16, 4)},
            {469, new PLCAddressOffsetSplit("SCO_CMD5", "EOR_EN5", 24, 4)},
            {470, new PLCAddressOffsetSplit("SCO_CMD6", "EOR_EN6", 4)},
            {471, new PLCAddressOffsetSplit("SCO_CMD6", "EOR_EN6", 8, 4)},
            {472, new PLCAddressOffsetSplit("SCO_CMD6", "EOR_EN6", 16, 4)},
            {473, new PLCAddressOffsetSplit("SCO_CMD6", "EOR_EN6", 24, 4)},
            {474, new PLCAddressOffsetSplit("SCO_CMD7", "EOR_EN7", 4)},
            {475, new PLCAddressOffsetSplit("SCO_CMD7", "EOR_EN7", 8, 4)},
            {476, new PLCAddressOffsetSplit("SCO_CMD7", "EOR_EN7", 16, 4)},
            {477, new PLCAddressOffsetSplit("SCO_CMD7", "EOR_EN7", 24, 4)},
            {478, new PLCAddressOffsetSplit("SCO_CMD8", "EOR_EN8", 4)},
            {479, new PLCAddressOffsetSplit("SCO_CMD8", "EOR_EN8", 8, 4)},
            {480, new PLCAddressOffsetSplit("SCO_CMD8", "EOR_EN8", 16, 4)},
            {481, new PLCAddressOffsetSplit("SCO_CMD8", "EOR_EN8", 24, 4)},

            {482, new PLCAddressOffset("MST_EN[%d]")},
            {483, new PLCAddressOffset("MST_EN[%d]", 8)},
            {484, new PLCAddressOffset("MST_EN[%d]", 16)},
            {485, new PLCAddressOffset("MST_EN[%d]", 24)},
            {486, new PLCAddressOffset("STO_EN")},
            {487, new PLCAddressOffset("SLT_EN")},
            {488, new PLCAddressOffset("SBT_EN")},
            {489, new PLCAddressOffset("SSM_EN")}
        };

        /// <summary>
        /// Starts empty, so GetAddress, GetIndex, GetName, IsInput, IsOutput and
        /// GetElementInputCompact return their defaults until entries are added; IsInputTOC and
        /// IsOutputTOC consult it before PLCAdressesTOC.
        /// </summary>
        public static Dictionary<int, PLCAddressOffset> PLCAdressesTOC2 = new Dictionary<int, PLCAddressOffset>();

        /// <summary>
        /// Maps an operand index to a device number for DynamicOperand, which returns the index
        /// unchanged when no entry exists; the table starts empty.
        /// </summary>
        public static Dictionary<int, int> DeviceTable = new Dictionary<int, int>();

        /// <summary>
        /// Names keyed 0 to 94; keys 0 and 92 hold a single space as a blank name. Only the
        /// PLCAddressOffsetIO entries carry a direction, so IsInputTOC and IsOutputTOC return true
        /// only for those keys when PLCAdressesTOC2 has no entry for them.
        /// </summary>
        public static Dictionary<int, PLCAddressOffset> PLCAdressesTOC = new Dictionary<int, PLCAddressOffset>
        {
            // TOC addresses
            {0, new PLCAddressOffset(" ")},
            {1, new PLCAddressOffset("DriveSAC")},
            {2, new PLCAddressOffset("DriveSDI")},
            {3, new PLCAddressOffset("DriveSLI")},
            {4, new PLCAddressOffset("DriveSEL")},
            {5, new PLCAddressOffset("DriveSSX")},
            {6, new PLCAddressOffset("DriveBase")},
            {7, new PLCAddressOffset("DriveSLP")},
            {8, new PLCAddressOffset("DriveSLS")},
            {9, new PLCAddressOffset("DriveSCA")},
            {10, new PLCAddressOffset("DriveOES")},
            {11, new PLCAddressOffset("DriveSOS")},
            {12, new PLCAddressOffset("DriveECS")},
            {13, new PLCAddressOffset("DriveACS")},
            {14, new PLCAddressOffset("DriveICS")},
            {15, new PLCAddressOffset("DriveDEM")},
            {16, new PLCAddressOffset("DriveEDM")},
            {17, new PLCAddressOffset("DrievESA")},
            {18, new PLCAddressOffset("DriveSBT")},
            {19, new PLCAddressOffset("PLCTimer")},
            {20, new PLCAddressOffset("ETimer")},
            {21, new PLCAddressOffset("Starttest")},
            {22, new PLCAddressOffsetIO("Twohand", 0, 0, IO_TYPE.IO_OUTPUT)},
            {23, new PLCAddressOffsetIO("Masterswitch", 0, 0, IO_TYPE.IO_OUTPUT)},
            {24, new PLCAddressOffset("Edge")},
            {25, new PLCAddressOffset("Restart")},
            {26, new PLCAddressOffsetIO("SDI", 0, 0, IO_TYPE.IO_INPUT)},
            {27, new PLCAddressOffset("EAddress")},
            {28, new PLCAddressOffset("FE")},
            {29, new PLCAddressOffset("SCO_Status")},
            {30, new PLCAddressOffset("DriveSZMc")},
            {31, new PLCAddressOffset("DriveSLSc")},
            {32, new PLCAddressOffset("DriveSCUc")},
            {33, new PLCAddressOffset("DriveSOM")},
            {34, new PLCAddressOffset("DriveSAC_EN")},
            {35, new PLCAddressOffset("DriveSDI_EN")},
            {36, new PLCAddressOffset("DriveSLI_EN")},
            {37, new PLCAddressOffset("DriveSEL_EN")},
            {38, new PLCAddressOffset("DriveSSX_EN")},
            {39, new PLCAddressOffset("DriveBase_EN")},
            {40, new PLCAddressOffset("DriveSLP_EN")},
            {41, new PLCAddressOffset("DriveSLS_EN")},
            {42, new PLCAddressOffset("DriveSCA_EN")},
            {43, new PLCAddressOffset("DriveEOS_EN")},
            {44, new PLCAddressOffset("DriveSOS_EN")},
            {45, new PLCAddressOffset("DriveECS_EN")},
            {46, new PLCAddressOffset("DriveACS_EN")},
            {47, new PLCAddressOffset("DriveICS_EN")},
            {48, new PLCAddressOffset("DriveDEM_EN")},
            {49, new PLCAddressOffset("DriveEDM_EN")},
            {50, new PLCAddressOffset("DriveESA_EN")},
            {51, new PLCAddressOffset("PLCTimer_EN")},
            {52, new PLCAddressOffset("ETimer_EN")},
            {53, new PLCAddressOffset("Starttest_EN")},
            {54, new PLCAddressOffset("Twohand_EN")},
            {55, new PLCAddressOffset("Masterswitch_EN")},
            {56, new PLCAddressOffset("Edge_EN")},
            {57, new PLCAddressOffset("Restart_EN")},
            {58, new PLCAddressOffsetIO("DO", 0, 0, IO_TYPE.IO_OUTPUT)},
            {59, new PLCAddressOffsetIO("SDO", 0, 0, IO_TYPE.IO_OUTPUT)},
            {60, new PLCAddressOffsetIO("SRO", 0, 0, IO_TYPE.IO_OUTPUT)},
            {61, new PLCAddressOffsetIO("DOut", 0, 0, IO_TYPE.IO_OUTPUT)},
            {62, new PLCAddressOffsetIO("S_Hi", 0, 0, IO_TYPE.IO_OUTPUT)},
            {63, new PLCAddressOffsetIO("S_Lo", 0, 0, IO_TYPE.IO_OUTPUT)},
            {64, new PLCAddressOffset("AAddress")},
            {65, new PLCAddressOffset("MX")},
            {66, new PLCAddressOffset("SCO_cmd")},
            {67, new PLCAddressOffset("DriveSZMc_EN")},
            {68, new PLCAddressOffset("DriveSLSc_EN")},
            {69, new PLCAddressOffset("DriveSCUc_EN")},
            {70, new PLCAddressOffset("DriveSOM_EN")},
            {71, new PLCAddressOffsetIO("EAE", 0, 0, IO_TYPE.IO_INPUT)},
            {72, new PLCAddressOffsetIO("EAA", 0, 0, IO_TYPE.IO_OUTPUT)},
            {73, new PLCAddressOffset("FA")},
            {74, new PLCAddressOffset("CBool")},
            {75, new PLCAddressOffset("CFlipFlop")},
            {76, new PLCAddressOffset("CFlipFlop_EN")},
            {77, new PLCAddressOffset("DriveFDB")},
            {78, new PLCAddressOffset("DriveFDB_EN")},
            {79, new PLCAddressOffset("DriveSRX")},
            {80, new PLCAddressOffset("DriveSRX_EN")},
            {81, new PLCAddressOffset("DriveSRS")},
            {82, new PLCAddressOffset("DriveSRS_EN")},
            {83, new PLCAddressOffset("DriveSRTc")},
            {84, new PLCAddressOffset("DriveSRTc_EN")},
            {85, new PLCAddressOffset("DriveSLA")},
            {86, new PLCAddressOffset("DriveSLA_EN")},
            {87, new PLCAddressOffset("FBus_In")},
            {88, new PLCAddressOffset("FBus_Out")},
            {89, new PLCAddressOffset("SSF_Slave_In")},
            {90, new PLCAddressOffset("SSF_Slave_Out")},
            {91, new PLCAddressOffset("GBox_State")},
            {92, new PLCAddressOffset(" ")},
            {93, new PLCAddressOffset("DriveESM")},
            {94, new PLCAddressOffset("DriveESM_EN")}
        };

        /// <summary>
        /// Fixed per-key values returned by GetPLCHeaderCRC. Keys 87 to 114 all hold 0, several
        /// keys share a value, and keys such as 23, 24, 37, 38, 51, 52, 65, 66, 79 and 80 are
        /// absent, which GetPLCHeaderCRC also reports as 0.
        /// </summary>
        public static Dictionary<int, int> PLCHeaderCRC = new Dictionary<int, int>()
        {
            {1, 20620},
            {2, 20620},
            {3, 55539},
            {4, 56051},
            {5, 46451},
            {6, 46963},
            {7, 64578},
            {8, 13015},
            {9, 44101},
            {10, 53864},
            {11, 15697},
            {12, 8112},
            {13, 17756},
            {14, 43134},
            {15, 19776},
            {16, 19776},
            {17, 20747},
            {18, 42953},
            {19, 16244},
            {20, 30215},
            {21, 64126},
            {22, 2787},
            {25, 9423},
            {26, 51385},
            {27, 62647},
            {28, 57272},
            {29, 14236},
            {30, 14236},
            {31, 55887},
            {32, 21993},
            {33, 43626},
            {34, 47164},
            {35, 58463},
            {36, 50686},
            {39, 18212},
            {40, 4968},
            {41, 1016},
            {42, 11184},
            {43, 30537},
            {44, 30537},
            {45, 53122},
            {46, 44897},
            {47, 17074},
            {48, 8785},
            {49, 57022},
            {50, 6022},
            {53, 50350},
            {54, 1059},
            {55, 40225},
            {56, 53632},
            {57, 8171},
            {58, 8171},
            {59, 54089},
            {60, 26756},
            {61, 53828},
            {62, 44824},
            {63, 23540},
            {64, 62603},
            {67, 38430},
            {68, 5355},
            {69, 40878},
            {70, 32628},
            {71, 51091},
            {72, 51091},
            {73, 24366},
            {74, 4855},
            {75, 44358},
            {76, 1963},
            {77, 11951},
            {78, 23728},
            {81, 46364},
            {82, 65470},
            {83, 1633},
            {84, 40040},
            {85, 4383},
            {86, 55539},

            {87, 0},
            {88, 0},
            {89, 0},
            {90, 0},
            {91, 0},
            {92, 0},
            {93, 0},
            {94, 0},
            {95, 0},
            {96, 0},
            {97, 0},
            {98, 0},
            {99, 0},
            {100, 0},
            {101, 0},
            {102, 0},
            {103, 0},
            {104, 0},
            {105, 0},
            {106, 0},
            {107, 0},
            {108, 0},
            {109, 0},
            {110, 0},
            {111, 0},
            {112, 0},
            {113, 0},
            {114, 0}
        };
        #endregion

        #region Classes
        /// <summary>
        /// IO_NONE is 0, so a default value means no direction. IsInput covers IO_INPUT and
        /// IO_BIDIRECTIONAL, IsOutput covers IO_OUTPUT and IO_BIDIRECTIONAL, so a bidirectional
        /// entry answers true to both.
        /// </summary>
        public enum IO_TYPE
        {
            IO_NONE = 0,
            IO_INPUT,
            IO_OUTPUT,
            IO_BIDIRECTIONAL,
        };

        /// <summary>
        /// Base entry: one name plus a bit offset, printed as Name.(address + Offset). Every
        /// constructor chains to the four-argument one, so IO stays IO_NONE unless a direction is
        /// passed, and Dynamic is true only through the (name, offset, bool) overload. Subclasses
        /// override ToText, GetIndex and GetName and read the protected fields directly, and
        /// PLCAddressOffsetInput even rewrites Name and Offset at run time.
        /// </summary>
        public class PLCAddressOffset
        {
            /// <summary>
            /// Protected and not read-only: PLCAddressOffsetInput.ToText reassigns it, so its value
            /// on a shared table entry can change after construction.
            /// </summary>
            protected string Name;
            /// <summary>
            /// Added to the address in both text and index; the split classes subtract their split
            /// point after adding it, and PLCAddressOffsetInput can set it to a negative value.
            /// </summary>
            protected int Offset;
            /// <summary>
            /// Read by IsInput and IsOutput; the IsOutput overrides in the subclasses repeat the
            /// same test on this field.
            /// </summary>
            protected IO_TYPE IO;
            /// <summary>
            /// Only reported back by IsDynamic; no table entry in this class is built with it set
            /// to true.
            /// </summary>
            protected bool Dynamic;

            //---------------------------------------------------------------------------------------------                  
            public PLCAddressOffset(string name)
                : this(name, 0, IO_TYPE.IO_NONE, false)
            {
            }

            //---------------------------------------------------------------------------------------------                          
            public PLCAddressOffset(string name, int offset)
                : this(name, offset, IO_TYPE.IO_NONE, false)
            {
            }

            //---------------------------------------------------------------------------------------------                          
            public PLCAddressOffset(string name, int offset, bool dyn)
                : this(name, offset, IO_TYPE.IO_NONE, dyn)
            {
            }

            //---------------------------------------------------------------------------------------------                  
            public PLCAddressOffset(string name, IO_TYPE io)
                : this(name, 0, io, false)
            {
            }

            //---------------------------------------------------------------------------------------------                          
            public PLCAddressOffset(string name, int offset, IO_TYPE io, bool Dyn)
            {
                Name = name;
                Offset = offset;
                IO = io;
                Dynamic = Dyn;
            }

            //---------------------------------------------------------------------------------------------
            public virtual Boolean IsInput()
            {
                return (IO == IO_TYPE.IO_INPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual Boolean IsOutput()
            {
                return (IO == IO_TYPE.IO_OUTPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual string GetName(int address)
            {
                // Ignores the address and returns the stored name; the split and array subclasses
                // choose among several names by address.
                return Name;
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual int GetIndex(int address)
            {
                // Address plus Offset: offset 16 and address 3 give 19. No bounds are applied, so
                // negative or large addresses pass through unchanged.
                return (address + Offset);
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual string ToText(int address)
            {
                // Name "SCA", Offset 8 and address 3 give "SCA.11". GetAddress passes the
                // one-based bit and GetAddressEx the raw bit; this method applies no correction of
                // its own.
                return Name + "." + (address + Offset);
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual string ToText2(int address)
            {
                // Same text as ToText in the base class; PLCAddressOffsetRelais overrides it with
                // a second relay naming scheme.
                return Name + "." + (address + Offset);
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual string ToText3(int address)
            {
                // Wraps the bit number modulo 32 and ends with a fixed ".1": Name "STO", Offset 0
                // and address 35 give "STO3.1".
                return Name + ((address + Offset) % 32) + ".1";
            }

            /// <summary>
            /// Builds an output label from HandlerHub variables only; the entry's own Name and
            /// Offset do not take part. The result depends on address and on first, which chooses
            /// between the "1" and "2" side.
            /// </summary>
            public virtual string ToTextSPLC2(int address, int dev, bool first)
            {
                // Default label, the "Q" variable plus "1" or "2"; addresses outside 1 to 6 return
                // this text.
                string Q = HandlerHub.GetVariable("Q");
                if (first)
                    Q = Q + "1";
                else
                    Q = Q + "2";

                // Addresses 1 and 2 select the IQQ variables, while 3 to 6 select the Q variables
                // with bit suffixes 0 to 3, so the suffix there is the address minus 3.
                switch (address)
                {
                    case 1:
                        if (first)
                            Q = HandlerHub.GetVariable("IQQ1.00");
                        else
                            Q = HandlerHub.GetVariable("IQQ2.00");
                        break;
                    case 2:
                        if (first)
                            Q = HandlerHub.GetVariable("IQQ1.01");
                        else
                            Q = HandlerHub.GetVariable("IQQ2.01");
                        break;
                    case 3:
                        if (first)
                            Q = HandlerHub.GetVariable("Q1.0");
                        else
                            Q = HandlerHub.GetVariable("Q2.0");
                        break;
                    case 4:
                        if (first)
                            Q = HandlerHub.GetVariable("Q1.1");
                        else
                            Q = HandlerHub.GetVariable("Q2.1");
                        break;
                    case 5:
                        if (first)
                            Q = HandlerHub.GetVariable("Q1.2");
                        else
                            Q = HandlerHub.GetVariable("Q2.2");
                        break;
                    case 6:
                        if (first)
                            Q = HandlerHub.GetVariable("Q1.3");
                        else
                            Q = HandlerHub.GetVariable("Q2.3");
                        break;
                }
                return Q;
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual Boolean IsDynamic()
            {
                return Dynamic;
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string ToString()
            {
                // Returns the bare name with no bit number, which is the text an entry yields when
                // printed or concatenated directly.
                return Name;
            }

            //---------------------------------------------------------------------------------------------                                      
            public virtual int DynamicOperand(int Index)
            {
                // Translates an index through DeviceTable and passes unknown indices through
                // unchanged, so while that table is empty it returns its argument.
                if (DeviceTable.ContainsKey(Index))
                    return DeviceTable[Index];
                else
                    return Index;
            }
        }

        /// <summary>
        /// GetName labels bits 0 to 7 with fixed texts, with 5, 6 and 7 all "AMF", and returns an
        /// empty string for any other address. It is built with IO_NONE, so IsOutput is false, and
        /// it inherits ToText and GetIndex unchanged.
        /// </summary>
        public class PLCAddressOffsetDriveBase : PLCAddressOffset
        {

            //---------------------------------------------------------------------------------------------                  
            public PLCAddressOffsetDriveBase(string name)
                : base(name, 0, IO_TYPE.IO_NONE, false)
            {
            }

            //---------------------------------------------------------------------------------------------                                      
            public override bool IsOutput()
            {
                return (IO == IO_TYPE.IO_OUTPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string GetName(int address)
            {
                // Starts empty so that any address outside 0 to 7 falls through the switch and
                // returns an empty string.
                string Result = "";

                switch (address)
                {
                    case 0: Result = "ECS"; break;
                    case 1: Result = "free"; break;
                    case 2: Result = "ACS"; break;
                    case 3: Result = "ICS"; break;
                    case 4: Result = "ALARM"; break;
                    case 5: Result = "AMF"; break;
                    case 6: Result = "AMF"; break;
                    case 7: Result = "AMF"; break;
                }

                return Result;
            }
        }


        /// <summary>
        /// One byte shared by two names: addresses below Split use the first name and the base
        /// rules, and addresses from Split up use Name2, counted as address + Offset - Split. With
        /// BASE/ECS and split 4, address 2 prints "BASE.2" and address 5 prints "ECS.1". Built with
        /// IO_NONE, so it is neither input nor output.
        /// </summary>
        public class PLCAddressOffsetSplit : PLCAddressOffset
        {
            private string Name2;
            /// <summary>
            /// First address that belongs to Name2; with 0, every non-negative address goes to
            /// Name2.
            /// </summary>
            private int Split;

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetSplit(string name1, string name2, int split)
                : base(name1, 0, IO_TYPE.IO_NONE, false)
            {
                Name2 = name2;
                Split = split;
            }

            //---------------------------------------------------------------------------------------------                                  
            public PLCAddressOffsetSplit(string name1, string name2, int offset, int split)
                : base(name1, offset, IO_TYPE.IO_NONE, false)
            {
                // Offset is added before Split is subtracted: for "SCO_CMD1"/"EOR_EN1", offset 8
                // and split 4, address 2 prints "SCO_CMD1.10" and address 5 prints "EOR_EN1.9".
                Name2 = name2;
                Split = split;
            }

            //---------------------------------------------------------------------------------------------                                      
            public override bool IsOutput()
            {
                return (IO == IO_TYPE.IO_OUTPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string GetName(int address)
            {
                if (address >= Split)
                {
                    return Name2;
                }
                else
                {
                    return base.GetName(address);
                }
            }

            //---------------------------------------------------------------------------------------------                                      
            public override int GetIndex(int address)
            {
                // Uses the same arithmetic as ToText, so the printed number and the returned index
                // agree for both names: split 4 and offset 8 give 9 for address 5.
                if (address >= Split)
                {
                    return (address + Offset - Split);
                }
                else
                {
                    return base.GetIndex(address);
                }
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string ToText(int address)
            {
                if (address >= Split)
                {
                    return Name2 + "." + (address + Offset - Split);
                }
                else
                {
                    return base.ToText(address);
                }
            }
        }

        /// <summary>
        /// One byte shared by three names: addresses below Split1 use the base rules, Split1 up to
        /// Split2 use Name2, and from Split2 up use Name3. It is always built as IO_OUTPUT. When
        /// Split1 is not below Split2 the middle range is empty and those addresses go straight to
        /// Name3.
        /// </summary>
        public class PLCAddressOffsetSplit3way : PLCAddressOffset
        {
            private string Name2;
            private string Name3;
            private int Split1;
            private int Split2;

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetSplit3way(string name1, string name2, string name3, int split1, int split2)
                : base(name1, 0, IO_TYPE.IO_OUTPUT, false)
            {
                Name2 = name2;
                Split1 = split1;
                Name3 = name3;
                Split2 = split2;
            }

            /// <summary>
            /// Offset is added before the split point is subtracted in both GetIndex and ToText.
            /// </summary>
            public PLCAddressOffsetSplit3way(string name1, string name2, string name3, int offset, int split1, int split2)
                : base(name1, offset, IO_TYPE.IO_OUTPUT, false)
            {
                Name2 = name2;
                Split1 = split1;
                Name3 = name3;
                Split2 = split2;
            }

            //---------------------------------------------------------------------------------------------                                      
            public override bool IsOutput()
            {
                return (IO == IO_TYPE.IO_OUTPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string GetName(int address)
            {
                // For entry 92 (GAM, OCS, DCS with splits 3 and 4), address 2 is GAM, address 3 is
                // OCS, and 4 and above are DCS.
                if ((address >= Split1) && (address < Split2))
                {
                    return Name2;
                }
                else if (address >= Split2)
                {
                    return Name3;
                }
                else
                {
                    return base.GetName(address);
                }
            }

            //---------------------------------------------------------------------------------------------                                      
            public override int GetIndex(int address)
            {
                // Counts the second and third ranges from 0: with splits 3 and 4, address 3
                // returns 0 and address 5 returns 1.
                if ((address >= Split1) && (address < Split2))
                {
                    return (address + Offset - Split1);
                }
                else if (address >= Split2)
                {
                    return (address + Offset - Split2);
                }
                else
                {
                    return base.GetIndex(address);
                }
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string ToText(int address)
            {
                // Adds 1 for the second and third names, so their printed numbers start at 1 while
                // the first name prints the raw address: with GAM/OCS/DCS and splits 3 and 4,
                // address 2 gives "GAM.2", 3 gives "OCS.1" and 5 gives "DCS.2". For those two
                // ranges the printed number is one higher than GetIndex.
                if ((address >= Split1) && (address < Split2))
                {
                    return Name2 + "." + (address + Offset + 1 - Split1);
                }
                else if (address >= Split2)
                {
                    return Name3 + "." + (address + Offset + 1 - Split2);
                }
                else
                {
                    return base.ToText(address);
                }
            }
        }

        /// <summary>
        /// Holds a semicolon-separated list of names and returns the element at the address as the
        /// whole text, without a dot or number. Addresses past the list fall back to the base
        /// rules, which use the full unsplit string. The one-argument constructor sets IO_OUTPUT.
        /// </summary>
        public class PLCAddressOffsetArray : PLCAddressOffset
        {

            /// <summary>
            /// Split once in the constructor; Name keeps the original string with its semicolons,
            /// and the base fallbacks print that string.
            /// </summary>
            string[] NameArray;

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetArray(string name)
                : base(name, 0, IO_TYPE.IO_OUTPUT, false)
            {
                // "A;B;C" gives three elements; a name without ';' gives one element, so only
                // address 0 maps to it.
                NameArray = name.Split(';');
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetArray(string name, IO_TYPE io)
                : base(name, 0, io, false)
            {
                NameArray = name.Split(';');
            }

            //---------------------------------------------------------------------------------------------                                      
            public override bool IsOutput()
            {
                return (IO == IO_TYPE.IO_OUTPUT) || (IO == IO_TYPE.IO_BIDIRECTIONAL);
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string GetName(int address)
            {
                // An address at or beyond Length goes to base GetName and returns the whole
                // unsplit string. A negative address passes the Length test, and NameArray[-1]
                // throws IndexOutOfRangeException.
                if (NameArray.Length > address)
                {
                    return NameArray[address];
                }
                else
                {
                    return base.GetName(address);
                }
            }

            //---------------------------------------------------------------------------------------------                                      
            public override int GetIndex(int address)
            {
                return base.GetIndex(address);
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string ToText(int address)
            {
                // With "A;B;C", address 1 gives "B" and address 5 gives the base text "A;B;C.5".
                if (NameArray.Length > address)
                {
                    return NameArray[address];
                }
                else
                {
                    return base.ToText(address);
                }
            }
        }

        /// <summary>
        /// Relay output entry built with IO_OUTPUT and Offset 0. Addresses are handled in three
        /// bands: low addresses name relay contacts, the next two use the base text shifted down by
        /// 4, and higher addresses build an EAA label from DeviceIndex + 1. ToText and ToText2 draw
        /// these bands at different points, 5 and 7 versus 4 and 6.
        /// </summary>
        public class PLCAddressOffsetRelais : PLCAddressOffset
        {
            /// <summary>
            /// Appears only in the top band, printed as DeviceIndex + 1, so device 0 shows as 1.
            /// </summary>
            private int DeviceIndex;

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetRelais(string name, int device)
                : base(name, 0, IO_TYPE.IO_OUTPUT, false)
            {
                DeviceIndex = device;
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string GetName(int address)
            {
                // Names follow ToText's bands: below 5 the "D0" variable, 5 and 6 the "K"
                // variable, and 7 and above the "EAA" variable, each looked up on every call.
                if (address < 5)
                {
                    return HandlerHub.GetVariable("D0");
                }
                else if (address < 7)
                {
                    return HandlerHub.GetVariable("K");
                }
                else
                {
                    return HandlerHub.GetVariable("EAA");
                }
            }

            //---------------------------------------------------------------------------------------------                                      
            public override int GetIndex(int address)
            {
                // Below 5 the address is halved in integer division, so 1 gives 0, 3 gives 1 and 4
                // gives 2, and neighbouring contacts share an index; from 5 up it is address - 4 +
                // Offset, so 5 gives 1 and 9 gives 5.
                if (address < 5)
                {
                    return (address / 2);
                }
                else
                {
                    return (address + Offset - 4);

                }
            }



            //---------------------------------------------------------------------------------------------  
            public override string ToText(int address)
            {
                string s = "";
                bool b;
                // The flag is evaluated on every call from ReportGenerator's current static
                // values, so the same table entry can print differently when those values change
                // between calls.
                if (ReportGenerator.DeviceHiSide == 1101 || ReportGenerator.IDofTHEdevice == 4198 || ReportGenerator.IDofTHEdevice == 4199 || ReportGenerator.IDofTHEdevice == 4208 || ReportGenerator.IDofTHEdevice == 4218 || ReportGenerator.IDofTHEdevice == 4219 || ReportGenerator.IDofTHEdevice == 4198)
                    b = true;
                else
                    b = false;

                // Below 5 with the flag set the text is "AH0" plus ".1" to ".4" for addresses 1 to
                // 4, and address 0 leaves plain "AH0". Without the flag the "D0" variable's value
                // is itself looked up as a variable key before the suffix variables are appended;
                // address 0 gets no suffix in either case.
                if (address < 5)
                {
                    if (b)
                    {
                        s = s + "AH0";
                        switch (address)
                        {
                            case 1:
                                s = s + ".1";
                                break;
                            case 2:
                                s = s + ".2";
                                break;
                            case 3:
                                s = s + ".3";
                                break;
                            case 4:
                                s = s + ".4";
                                break;
                        }

                    }
                    else
                    {
                        s = s + HandlerHub.GetVariable(HandlerHub.GetVariable("D0"));
                        switch (address)
                        {
                            case 1:
                                s = s + HandlerHub.GetVariable(".0_P");
                                break;
                            case 2:
                                s = s + HandlerHub.GetVariable(".0_M");
                                break;
                            case 3:
                                s = s + HandlerHub.GetVariable(".1_P");
                                break;
                            case 4:
                                s = s + HandlerHub.GetVariable(".1_M");
                                break;
                        }
                    }
                }
                else if (address < 7)
                {
                    // Calls the base ToText directly, not this override, so with Offset 0 address
                    // 5 prints Name.1 and address 6 prints Name.2.
                    s = base.ToText(address - 4);
                }
                else
                {
                    // Uses the literal "EAA", not the HandlerHub variable that GetName uses;
                    // device 0 at address 7 gives "EAA1.9", the address shifted up by 2.
                    s = "EAA" + (DeviceIndex + 1) + "." + (address + 2);
                }

                return s;
            }

            //---------------------------------------------------------------------------------------------  
            public override string ToText2(int address)
            {
                // Alternative relay text with bands one lower than ToText: 0 to 3 use the "Q0"
                // variable with a per-address suffix variable, 4 and 5 use the base text shifted
                // by 4 (4 gives Name.0, 5 gives Name.1), and from 6 up the "IQQ" variable plus
                // DeviceIndex + 1 and address + 2, so device 0 at address 6 ends in "1.8".
                string s = "";
                if (address < 4)
                {
                    s = s + HandlerHub.GetVariable("Q0");
                    switch (address)
                    {
                        case 0:
                            s = s + HandlerHub.GetVariable(".0_P");
                            break;
                        case 1:
                            s = s + HandlerHub.GetVariable(".1_N");
                            break;
                        case 2:
                            s = s + HandlerHub.GetVariable(".2_P");
                            break;
                        case 3:
                            s = s + HandlerHub.GetVariable(".3_N");
                            break;
                    }
                }
                else if (address < 6)
                {
                    s = base.ToText(address - 4);
                }
                else
                {
                    s = HandlerHub.GetVariable("IQQ") + (DeviceIndex + 1) + "." + (address + 2);
                }

                return s;
            }
        }

        /// <summary>
        /// Output entry built with IO_OUTPUT whose ToText splits addresses into three bands. The
        /// low band prints DeviceIndex unchanged after Name, while the higher bands print
        /// DeviceIndex + 1 after a HandlerHub variable. GetIndex is plain address plus Offset.
        /// </summary>
        public class PLCAddressOffsetOutput : PLCAddressOffset
        {
            /// <summary>
            /// Printed raw for addresses 1 to 4 but plus one from 5 up, so device 1 appears as 1 in
            /// the low band and as 2 in the higher ones.
            /// </summary>
            private int DeviceIndex;

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetOutput(string name, int device)
                : base(name, 0, IO_TYPE.IO_OUTPUT, false)
            {
                DeviceIndex = device;
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetOutput(string name, int offset, int device)
                : base(name, offset, IO_TYPE.IO_OUTPUT, false)
            {
                DeviceIndex = device;
            }
            //---------------------------------------------------------------------------------------------          
            public override int GetIndex(int address)
            {
                return (address + Offset);
            }

            //---------------------------------------------------------------------------------------------          
            public override string ToText(int address)
            {
                string s = Name;
                // Addresses 1 and 3 end in ".1" and 2 and 4 in ".2" after the device index: entry
                // 113 (device 1) at address 2 gives Name + "1.2". Address 0 reaches the default,
                // which prints address >> 1 and address % 2, giving Name + "0.0".
                if (address < 5)
                {
                    switch (address)
                    {
                        case 1:
                            s = s + DeviceIndex + ".1";
                            break;
                        case 2:
                            s = s + DeviceIndex + ".2";
                            break;
                        case 3:
                            s = s + DeviceIndex + ".1";
                            break;
                        case 4:
                            s = s + DeviceIndex + ".2";
                            break;


                        default:
                            s = s + (address >> 1) + "." + (address % 2);
                            break;
                    }
                }
                else if (address < 7)
                {
                    // Addresses 5 and 6: the "DO" variable, DeviceIndex + 1, then address - 4, so
                    // device 1 at address 6 ends in "2.2".
                    s = HandlerHub.GetVariable("DO") + (DeviceIndex + 1) + "." + (address - 4);
                }
                else
                {
                    // Address 7 and above: the "EAA" variable, DeviceIndex + 1, then address + 2,
                    // so device 1 at address 8 ends in "2.10".
                    s = HandlerHub.GetVariable("EAA") + (DeviceIndex + 1) + "." + (address + 2);
                }

                return s;
            }
        }

        /// <summary>
        /// Input entry whose ToText switches between paired names. Its constructors pick
        /// PLCAddressOffsetIO overloads by argument types: the (name, offset) and (name, offset,
        /// iotype) forms land on overloads whose int is the device index. The value passed as
        /// offset therefore becomes DeviceIndex and Offset stays 0, as in PLCAdresses key 4, which
        /// prints the bare address with DeviceIndex 2. Only the four-argument form sets both offset
        /// and device, and the (name) and (name, iotype) forms give device 0.
        /// </summary>
        public class PLCAddressOffsetInput : PLCAddressOffsetIO
        {
            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetInput(string name)
                : base(name, 0, IO_TYPE.IO_INPUT)
            {
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetInput(string name, int offset)
                : base(name, offset, IO_TYPE.IO_INPUT)
            {
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetInput(string name, IO_TYPE iotype)
                : base(name, 0, iotype)
            {
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetInput(string name, int offset, IO_TYPE iotype)
                : base(name, offset, iotype)
            {
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetInput(string name, int offset, int deviceIndex, IO_TYPE iotype)
                : base(name, offset, deviceIndex, iotype)
            {
            }

            /// <summary>
            /// Parses the number after the last dot of ToText, falling back to 0 when it is not
            /// numeric; because it runs ToText, asking for an index can switch the entry's stored
            /// name and offset.
            /// </summary>
            public override int GetIndex(int address)
            {
                string Temp = ToText(address);
                int Result;
                if (!int.TryParse(Temp.Substring(Temp.LastIndexOf('.') + 1), out Result))
                    Result = 0;

                return Result;
            }

            //---------------------------------------------------------------------------------------------  
            public override string ToText(int address)
            {
                // DI1 with Offset 8 and an address above 4 becomes DI2 with Offset 4 and stays
                // that way; DI2 with Offset 4 and an address of 4 or less switches back. The
                // change is stored on the shared table entry, but the text for a given address
                // does not depend on which state came before: address 5 always prints DI2 with 9,
                // and address 4 always prints DI1 with 12.
                if (Name.Equals(HandlerHub.GetVariable("DI1")) && (Offset == 8) && (address > 4))
                {
                    Name = HandlerHub.GetVariable("DI2");
                    Offset -= 4;
                    return base.ToText(address);
                }
                else if (Name.Equals(HandlerHub.GetVariable("DI2")) && (Offset == 4) && (address <= 4))
                {
                    Name = HandlerHub.GetVariable("DI1");
                    Offset += 4;
                    return base.ToText(address);
                }
                else if (Name.Equals(HandlerHub.GetVariable("EAE1")) && (Offset == 8) && (address > 2))
                {
                    // EAE1 with Offset 8 and an address above 2 becomes EAE2 with Offset -2, so
                    // address 3 prints EAE2 with 1; the next address of 2 or less restores EAE1
                    // with 8, so address 2 prints EAE1 with 10. An EAE2 entry created with another
                    // offset, such as PLCAdresses key 27 with 6, never matches these branches.
                    Offset = -2;
                    Name = HandlerHub.GetVariable("EAE2");
                    return base.ToText(address);
                }
                else if (Name.Equals(HandlerHub.GetVariable("EAE2")) && (Offset == -2) && (address <= 2))
                {
                    Offset = 8;
                    Name = HandlerHub.GetVariable("EAE1");
                    return base.ToText(address);
                }
                else
                {
                    // Any other name and offset combination prints the plain base text and leaves
                    // the entry's state unchanged.
                    return base.ToText(address);
                }
            }
        }

        /// <summary>
        /// I/O entry that carries a device index; constructors without a direction default to
        /// IO_BIDIRECTIONAL. Its GetIndex reads the number back out of ToText, so an override of
        /// ToText decides the index as well.
        /// </summary>
        public class PLCAddressOffsetIO : PLCAddressOffset
        {
            /// <summary>
            /// Public and settable; GetElementInputBase and GetElementInputCompact choose entries
            /// by comparing this value.
            /// </summary>
            public int DeviceIndex { get; set; }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetIO(string name, int deviceIndex)
                : base(name, 0, IO_TYPE.IO_BIDIRECTIONAL, false)
            {
                DeviceIndex = deviceIndex;
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetIO(string name, int deviceIndex, IO_TYPE dir)
                : base(name, 0, dir, false)
            {
                DeviceIndex = deviceIndex;
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetIO(string name, int offset, int deviceIndex)
                : base(name, offset, IO_TYPE.IO_BIDIRECTIONAL, false)
            {
                DeviceIndex = deviceIndex;
            }

            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetIO(string name, int offset, int deviceIndex, IO_TYPE dir)
                : base(name, offset, dir, false)
            {
                DeviceIndex = deviceIndex;
            }

            //---------------------------------------------------------------------------------------------          
            public override int GetIndex(int address)
            {
                // The base ToText always ends with "." and a number, so for those texts parsing
                // after the last dot yields address + Offset even when Name contains dots. A text
                // with no dot makes LastIndexOf return -1, the substring start becomes 0, and the
                // whole text is parsed, which normally fails and gives 0.
                string Temp = ToText(address);
                int Result;
                if (!int.TryParse(Temp.Substring(Temp.LastIndexOf('.') + 1), out Result))
                    Result = 0;

                return Result;
            }
        }

        /// <summary>
        /// Alternates two names by bit parity, with pairs of bits sharing one index. It is the same
        /// scheme GetAddressEx applies to bytes 248 to 251, but without their per-byte shift of 4,
        /// and PLCAdresses keys 164 and 1164 use it.
        /// </summary>
        public class PLCAddressOffsetMET_EN : PLCAddressOffset
        {


            //---------------------------------------------------------------------------------------------          
            public PLCAddressOffsetMET_EN(string name)
                : base(name, 0, IO_TYPE.IO_NONE, false)
            {
            }

            //---------------------------------------------------------------------------------------------          
            public override string GetName(int address)
            {
                // Even addresses (0, 2, 4 and so on) are METB_EN and odd addresses are META_EN.
                if ((address % 2) == 0)
                {
                    return "METB_EN";
                }
                else
                {
                    return "META_EN";
                }
            }

            //---------------------------------------------------------------------------------------------          
            public override int GetIndex(int address)
            {
                // Integer division pairs the addresses: 0 gives 0, 1 and 2 give 1, and 3 and 4
                // give 2.
                return (address + 1) / 2;
            }

            //---------------------------------------------------------------------------------------------                                      
            public override string ToText(int address)
            {
                // Combines the two rules: address 5 gives "META_EN.3" and address 4 gives
                // "METB_EN.2".
                return GetName(address) + "." + GetIndex(address);
            }
        }
        #endregion
    }
}
