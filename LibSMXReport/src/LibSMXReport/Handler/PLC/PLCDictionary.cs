/*
 * Translates PLC byte and bit addresses into display text, names, indices and input/output flags,
 * and classifies instruction opcodes. It does this by looking up static tables in this partial
 * class, each keyed by byte address: PLCAdresses, PLCAdressesEx, PLCAdressesSPLC2, PLCAdressesTOC,
 * PLCAdressesTOC2 and PLCHeaderCRC. Some methods pass bitAddress + 1 to the offset object and
 * others pass bitAddress unchanged, so callers must pick the method that matches the table the
 * address belongs to. A missing key gives "", 0 or false, except in GetAddressEx and GetIndexEx,
 * which build a value from the numbers themselves.
 */
namespace LibSMXReport.Handler.PLC;

using System;
using System.Collections.Generic;
using System.Linq;

internal static partial class PLCDictionary
{
   /// <summary>
   /// Writes the name into StaticNames at the slot given by the enum's integer value, then calls
   /// ReinitializePLCAddress. The write comes first, so the reinitialization runs after the new
   /// value is already in place.
   /// </summary>
   public static void StatiNames_Set(String_IDs index, string value)
   {
      StaticNames[(int)index] = value;

      ReinitializePLCAddress();
   }

   /// <summary>
   /// Walks PLCAdressesEx in enumeration order and returns the key of the first PLCAddressOffsetIO
   /// entry whose DeviceIndex equals device. Entries of other offset types are skipped. If nothing
   /// matches, the result is 0, which cannot be told apart from a match stored under key 0.
   /// </summary>
   public static int GetElementInputBase(int device)
   {
      for (int i = 0; i < PLCAdressesEx.Count; i++)
      {
         KeyValuePair<int, PLCAddressOffset> item = PLCAdressesEx.ElementAt(i);

         if (item.Value is PLCAddressOffsetIO && ((PLCAddressOffsetIO)item.Value).DeviceIndex == device)
            return item.Key;
      }

      return 0;
   }

   /// <summary>
   /// Same scan as GetElementInputBase, but over PLCAdresses. It also requires the entry's
   /// GetIndex(index) to return index itself. The index is passed unchanged here, with no +1 shift
   /// as in GetIndex.
   /// </summary>
   public static int GetElementInputCompact(int device, int index)
   {
      for (int i = 0; i < PLCAdresses.Count; i++)
      {
         KeyValuePair<int, PLCAddressOffset> item = PLCAdresses.ElementAt(i);

         if (item.Value is PLCAddressOffsetIO && ((PLCAddressOffsetIO)item.Value).DeviceIndex == device && ((PLCAddressOffsetIO)item.Value).GetIndex(index) == index)
            return item.Key;
      }

      return 0;
   }

   /// <summary>
   /// Same lookup as GetElementInputCompact, run against PLCAdressesSPLC2. Returns 0 when no IO
   /// entry for the device maps index to itself.
   /// </summary>
   public static int GetElementInputSafePLC2(int device, int index)
   {
      for (int i = 0; i < PLCAdressesSPLC2.Count; i++)
      {
         KeyValuePair<int, PLCAddressOffset> item = PLCAdressesSPLC2.ElementAt(i);

         if (item.Value is PLCAddressOffsetIO && ((PLCAddressOffsetIO)item.Value).DeviceIndex == device && ((PLCAddressOffsetIO)item.Value).GetIndex(index) == index)
            return item.Key;
      }

      return 0;
   }

   /// <summary>
   /// Looks up the byte in PLCAdressesSPLC2. Bytes 81–84 and 5 are rendered by ToTextEMU with the
   /// raw bit. Every other byte uses ToText with the bit shifted to one-based, and every "[%d]" in
   /// that text is replaced by devidx: with devidx 3, each "[%d]" becomes "3". An unknown byte
   /// gives "".
   /// </summary>
   public static String GetAddress(int devidx, int byteAddress, int bitAddress)
   {
      if (PLCAdressesSPLC2.ContainsKey(byteAddress))
      {
         PLCAddressOffset poffset = PLCAdressesSPLC2[byteAddress];

         String str = poffset.ToText(bitAddress + 1);

         // The byte checks come before the "[%d]" test, so these bytes never get the device
         // substitution.
         if (byteAddress == 81 || byteAddress == 82 || byteAddress == 83 || byteAddress == 84)
         {
            return poffset.ToTextEMU(bitAddress);
         }
         else if (byteAddress == 5)
         {
            return poffset.ToTextEMU(bitAddress);
         }
         else if (poffset is PLCAddressOffsetSplit)
         {
            if (poffset.ToText(bitAddress + 1).Contains("[%d]"))
            {
               return poffset.ToText(bitAddress + 1).Replace("[%d]", devidx.ToString());
            }
            else
            {
               return ((PLCAddressOffsetSplit)poffset).ToText(bitAddress + 1);
            }
         }
         else
         {
            if (poffset.ToText(bitAddress + 1).Contains("[%d]"))
            {
               return poffset.ToText(bitAddress + 1).Replace("[%d]", devidx.ToString());
            }
            else
            {
               return poffset.ToText(bitAddress + 1);
            }
         }
      }
      else
      {
         return "";
      }
   }

   /// <summary>
   /// Like GetAddress, but with more special bytes, checked in order. Byte 112 uses ToText2 only
   /// when its entry is a PLCAddressOffsetRelais; otherwise it falls through to the later branches.
   /// Bytes 168 and 169 use ToTextSPLC2 with devidx and a true or false flag. Bytes 16–19 use
   /// ToText with the raw bit. The general fallback ends in ToText2 rather than ToText.
   /// </summary>
   public static String GetAddressSP2(int devidx, int byteAddress, int bitAddress)
   {
      if (PLCAdressesSPLC2.ContainsKey(byteAddress))
      {
         PLCAddressOffset poffset = PLCAdressesSPLC2[byteAddress];

         String str = poffset.ToText(bitAddress + 1);

         if (byteAddress == 112 && poffset is PLCAddressOffsetRelais)
         {
            return ((PLCAddressOffsetRelais)poffset).ToText2(bitAddress + 1);
         }
         else
         if (byteAddress == 168)
         {
            return poffset.ToTextSPLC2(bitAddress + 1, devidx, true);
         }
         else
         if (byteAddress == 169)
         {
            return poffset.ToTextSPLC2(bitAddress + 1, devidx, false);
         }
         else if (byteAddress == 16 || byteAddress == 17 || byteAddress == 18 || byteAddress == 19)
         {
            return poffset.ToText(bitAddress);
         }
         else if (byteAddress == 81 || byteAddress == 82 || byteAddress == 83 || byteAddress == 84)
         {
            return poffset.ToTextEMU(bitAddress);
         }
         else if (byteAddress == 5)
         {
            return poffset.ToTextEMU(bitAddress);
         }
         else if (byteAddress == 180)
         {
            // Byte 180 numbers its bits in pairs. An even bit gives META_EN and an odd bit gives
            // METB_EN, both numbered (bit + 2) / 2. Bit 0 gives META_EN.1, bit 1 gives METB_EN.1,
            // bit 2 gives META_EN.2, and bit 7 gives METB_EN.4.
            if (bitAddress % 2 == 0)
            {
               int var = ((int)bitAddress + 2) / 2;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 2) / 2;
               return "METB_EN." + var.ToString();
            }
         }
         else if (poffset is PLCAddressOffsetSplit)
         {
            if (poffset.ToText(bitAddress + 1).Contains("[%d]"))
            {
               return poffset.ToText(bitAddress + 1).Replace("[%d]", devidx.ToString());
            }
            else
            {
               return ((PLCAddressOffsetSplit)poffset).ToText(bitAddress + 1);
            }
         }
         else
         {
            // When the text has no placeholder, this branch returns ToText2, so its output can
            // differ from the matching branch in GetAddress.
            if (poffset.ToText(bitAddress + 1).Contains("[%d]"))
            {
               return poffset.ToText(bitAddress + 1).Replace("[%d]", devidx.ToString());
            }
            else
            {
               return poffset.ToText2(bitAddress + 1);
            }
         }
      }
      else
      {
         return "";
      }
   }

   /// <summary>
   /// Works on PLCAdressesEx with the raw, zero-based bit. An unknown byte is not an error: it is
   /// rendered as "byte.bit", so byte 12, bit 3 gives "12.3".
   /// </summary>
   public static String GetAddressEx(int devidx, int byteAddress, int bitAddress)
   {
      if (PLCAdressesEx.ContainsKey(byteAddress))
      {
         PLCAddressOffset poffset = PLCAdressesEx[byteAddress];

         String str = poffset.ToText(bitAddress);

         // Key -1 is turned into "" here, but only after ToText has already been called on its
         // entry above.
         if (byteAddress == -1) return "";

         // The placeholder test runs before every byte-specific branch. Any entry whose text holds
         // "[%d]" gets devidx substituted, even at bytes 175, 48 or 248–263.
         if (poffset.ToText(bitAddress).Contains("[%d]"))
         {
            return poffset.ToText(bitAddress).Replace("[%d]", devidx.ToString());
         }
         else
            if (byteAddress == 175)
         {
            return poffset.ToText3(bitAddress);
         }
         else
            if (byteAddress == 48)
         {
            return poffset.ToText2digitsEMU(bitAddress);
         }
         else if (byteAddress == 248)
         {
            // Bytes 248–263 share one numbering. An odd bit gives META_EN and an even bit gives
            // METB_EN, numbered (bit + 1) / 2 plus 4 for each byte past 248. For byte 248: bit 0
            // gives METB_EN.0, bits 1 and 2 give META_EN.1 and METB_EN.1, and bit 7 gives
            // META_EN.4.
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 249)
         {
            // Byte 249 adds 4, so bit 0 gives METB_EN.4 and bit 1 gives META_EN.5. Each later byte
            // raises the offset by another 4, ending at +60 for byte 263.
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 4;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 4;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 250)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 8;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 8;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 251)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 12;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 12;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 252)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 16;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 16;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 253)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 20;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 20;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 254)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 24;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 24;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 255)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 28;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 28;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 256)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 32;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 32;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 257)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 36;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 36;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 258)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 40;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 40;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 259)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 44;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 44;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 260)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 48;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 48;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 261)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 52;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 52;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 262)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 56;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 56;
               return "METB_EN." + var.ToString();
            }
         }
         else if (byteAddress == 263)
         {
            if (bitAddress % 2 == 1)
            {
               int var = ((int)bitAddress + 1) / 2 + 60;
               return "META_EN." + var.ToString();
            }
            else
            {
               int var = ((int)bitAddress + 1) / 2 + 60;
               return "METB_EN." + var.ToString();
            }
         }
         else
         {
            // A table byte outside every special case is rendered by ToText with the unshifted
            // bit.
            return poffset.ToText(bitAddress);
         }
      }
      else
      {
         return byteAddress.ToString() + "." + bitAddress.ToString();
      }
   }

   /// <summary>
   /// Returns the stored value for the byte, or 0 when PLCHeaderCRC has no entry for it.
   /// </summary>
   public static int GetPLCHeaderCRC(int byteAddress)
   {
      if (PLCHeaderCRC.ContainsKey(byteAddress))
      {
         return PLCHeaderCRC[byteAddress];
      }
      else
      {
         return 0;
      }
   }

   /// <summary>
   /// Asks the PLCAdresses entry for the index of the one-based bit (bitAddress + 1). Returns 0 for
   /// an unknown byte.
   /// </summary>
   public static int GetIndex(int byteAddress, int bitAddress)
   {
      if (PLCAdresses.ContainsKey(byteAddress))
         return PLCAdresses[byteAddress].GetIndex(bitAddress + 1);
      else
         return 0;
   }

   /// <summary>
   /// Uses PLCAdressesEx with the raw bit. For bytes not in the table, an index is computed instead
   /// of returning 0.
   /// </summary>
   public static int GetIndexEx(int byteAddress, int bitAddress)
   {
      if (PLCAdressesEx.ContainsKey(byteAddress))
         return PLCAdressesEx[byteAddress].GetIndex(bitAddress);
      else
      {
         // Inside the MX range, bits are numbered one-based, eight per byte. Byte MX_OFFSET + 2,
         // bit 3 gives 1 + 3 + 2 * 8 = 20.
         if (byteAddress >= MX_OFFSET && byteAddress < MX_OFFSET + MX_COUNT)
            return 1 + bitAddress + (byteAddress - MX_OFFSET) * 8;

         // Outside the table and the MX range, the result is just the sum: byte 10, bit 3 gives
         // 13.
         return byteAddress + bitAddress;
      }
   }

   /// <summary>
   /// Reads the name from PLCAdressesSPLC2 using the one-based bit, then applies two overrides in
   /// order. First, Q1, Q2 or IQQ at bits 0–5 become "Y". Then IQQ or Y at bits 6 and above become
   /// "Q1". Any other name is returned unchanged.
   /// </summary>
   public static String GetName(int byteAddress, int bitAddress)
   {
      if (PLCAdressesSPLC2.ContainsKey(byteAddress))
      {
         // The overrides always look up the bitAddress + 1 name, even for bytes 1081–1084, whose
         // normal result below uses the raw bit.
         if ((PLCAdressesSPLC2[byteAddress].GetName(bitAddress + 1) == "Q1" || PLCAdressesSPLC2[byteAddress].GetName(bitAddress + 1) == "Q2" || PLCAdressesSPLC2[byteAddress].GetName(bitAddress + 1) == "IQQ"))
         {
            if (bitAddress < 6)
            {
               return "Y";
            }
         }
         if (PLCAdressesSPLC2[byteAddress].GetName(bitAddress + 1) == "IQQ" || PLCAdressesSPLC2[byteAddress].GetName(bitAddress + 1) == "Y")
         {
            if (bitAddress > 5)
            {
               return "Q1";
            }
         }

         // Only these four bytes pass the raw bit to GetName; every other byte shifts it by one.
         if (byteAddress == 1081 || byteAddress == 1082 || byteAddress == 1083 || byteAddress == 1084)
         {
            return PLCAdressesSPLC2[byteAddress].GetName(bitAddress);
         }
         else
         {
            return PLCAdressesSPLC2[byteAddress].GetName(bitAddress + 1);
         }

      }
      else
         return "";
   }

   /// <summary>
   /// Returns false for any address without an entry; otherwise the entry's own IsInput decides.
   /// </summary>
   public static bool IsInput(int address)
   {
      return PLCAdresses.ContainsKey(address) ? PLCAdresses[address].IsInput() : false;
   }

   public static bool IsInputEx(int address)
   {
      return PLCAdressesEx.ContainsKey(address) ? PLCAdressesEx[address].IsInput() : false;
   }

   /// <summary>
   /// PLCAdressesTOC2 takes precedence. PLCAdressesTOC is consulted only when TOC2 has no entry for
   /// the address, and false comes back when neither has one.
   /// </summary>
   public static bool IsInputTOC(int address)
   {
      if (PLCAdressesTOC2.ContainsKey(address))
         return PLCAdressesTOC2.ContainsKey(address) ? PLCAdressesTOC2[address].IsInput() : false;
      else
         return PLCAdressesTOC.ContainsKey(address) ? PLCAdressesTOC[address].IsInput() : false;
   }

   /// <summary>
   /// Consults PLCAdressesSPLC2, while IsInput consults PLCAdresses. The two predicates can
   /// therefore disagree on which table knows an address.
   /// </summary>
   public static bool IsOutput(int address)
   {
      return PLCAdressesSPLC2.ContainsKey(address) ? PLCAdressesSPLC2[address].IsOutput() : false;
   }

   public static bool IsOutputEx(int address)
   {
      return PLCAdressesEx.ContainsKey(address) ? PLCAdressesEx[address].IsOutput() : false;
   }

   /// <summary>
   /// Same precedence as IsInputTOC: an entry in PLCAdressesTOC2 hides any entry for that address
   /// in PLCAdressesTOC.
   /// </summary>
   public static bool IsOutputTOC(int address)
   {
      if (PLCAdressesTOC2.ContainsKey(address))
         return PLCAdressesTOC2.ContainsKey(address) ? PLCAdressesTOC2[address].IsOutput() : false;
      else
         return PLCAdressesTOC.ContainsKey(address) ? PLCAdressesTOC[address].IsOutput() : false;
   }

   /// <summary>
   /// The opcode predicates match exact integer codes. IsLoad, IsAnd and IsOr each accept two
   /// codes, and the rest accept one, so no code is accepted by more than one predicate.
   /// </summary>
   public static bool IsHeader(int opcode)
   {
      return opcode == 28;
   }

   public static bool IsClosing(int opcode)
   {
      return opcode == 30;
   }

   public static bool IsLoad(int opcode)
   {
      return opcode == 2 || opcode == 4;
   }

   public static bool IsStore(int opcode)
   {
      return opcode == 6;
   }

   public static bool IsAnd(int opcode)
   {
      return opcode == 8 || opcode == 10;
   }

   public static bool IsOr(int opcode)
   {
      return opcode == 12 || opcode == 14;
   }
}
