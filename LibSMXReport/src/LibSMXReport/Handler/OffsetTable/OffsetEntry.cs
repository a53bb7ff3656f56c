using System;

namespace LibSMXReport.Handler.OffsetTable
{
    /// <summary>
    /// Container class to handle offset triplets.
    /// The Entries are of the form 4 byte little endian.
    /// </summary>
    /// <remarks>
    /// Example:
    /// 	    high                low
    /// 11111111  1111 11  0000  00000000
    /// modified  bit_len  bit   byte_offset
    /// </remarks>
    class OffsetEntry
    {
        /// <summary>
        /// Size in bytes of one serialized entry; Deserialize ignores any array of another length.
        /// </summary>
        public const int OFFSET_LEN = 4;

        public ushort ByteOffset { get; set; }
        public byte BitOffset { get; set; }
        public byte BitLen { get; set; }
        /// <summary>
        /// Get the length in bytes of the data to display.
        /// If less than 8 bit, a byte will still be read.
        /// </summary>
        public int ByteLen
        {
            get
            {
                // Rounds the bit length up to whole bytes: 1..8 bits give 1, 9..16 give 2, 12 bits
                // give ((11 >> 3) + 1) = 2. A BitLen of 0 gives ((-1 >> 3) + 1) = 0.
                return ((BitLen - 1) >> 3) + 1;
            }
        }
        public Boolean Modified { get; set; }

        public uint RawData
        {
            get
            {
                return SerializeLong();
            }
        }


        /// <summary>
        /// Default Constructor.
        /// </summary>
        public OffsetEntry()
        {
            this.ByteOffset = 0;
            this.BitOffset  = 0;
            this.BitLen     = 0;
            this.Modified   = false;
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        public OffsetEntry(OffsetEntry e)
        {
            this.ByteOffset = e.ByteOffset;
            this.BitOffset = e.BitOffset;
            this.BitLen = e.BitLen;
            this.Modified = e.Modified;
        }

        public uint SerializeLong()
        {
            return ByteToLong(Serialize());
        }
        public void DeserializeLong(uint data)
        {
            Deserialize(LongToByte(data));
        }

        public byte[] Serialize()
        {
            byte[] data = new byte[OFFSET_LEN];

            int writedata = 0;
            for (int i = 0; i < data.Length; i++)
                data[i] = 0;

            /* Mind the Little endianness! */
            data[0] = (byte)((ByteOffset) & 0xFF);
            // Low byte of the offset goes first, so offset 0x1234 is written as 0x34, 0x12.
            data[1] = (byte)((ByteOffset) >> 8);

            // Packs flag, length and bit into 11 bits: Modified at bit 10, BitLen in bits 4..9,
            // BitOffset in bits 0..3. Values wider than their fields are cut by the masks, so
            // BitLen above 63 or BitOffset above 15 do not survive a round trip.
            if (Modified) writedata = 1;
            writedata <<= 6;
            writedata |= BitLen & 0x3F;
            writedata <<= 4;
            writedata |= BitOffset & 0xF;
            // Example: Modified, BitLen 8, BitOffset 3 gives 0x483, stored as 0x83, 0x04.
            data[2] = (byte)((writedata) & 0xFF);
            data[3] = (byte)((writedata) >> 8);

            return data;
        }

        public void Deserialize(byte[] data)
        {
            int tmp = 0;
            // A wrong-sized array leaves every property unchanged.
            if (data.Length != OFFSET_LEN) return;

            /* Mind the Little endianness! */
            ByteOffset = data[1];
            ByteOffset <<= 8;
            ByteOffset |= data[0];

            tmp = data[3];
            tmp <<= 8;
            tmp |= data[2];

            // Reverses Serialize: the lowest 4 bits are the bit offset, the next 6 the length, the
            // next one the flag.
            BitOffset = (byte)(tmp & 0xF);
            tmp >>= 4;

            BitLen = (byte)(tmp & 0x3F);
            tmp >>= 6;
            if ((tmp & 1) > 0) this.Modified = true;
            else Modified = false;
        }

        /// <summary>
        /// Watch out! Little endianness!
        /// </summary>
        public static uint ByteToLong(byte[] data)
        {
            // Byte 3 ends up most significant, so { 0x34, 0x12, 0x83, 0x04 } gives 0x04831234.
            return (uint)((data[3] << 8 | data[2]) << 8 | data[1]) << 8 | data[0];
        }

        /// <summary>
        /// Inverse of ByteToLong: the lowest byte of the value goes to index 0.
        /// </summary>
        public static byte[] LongToByte(uint ldata)
        {
            byte[] data = { (byte)(ldata & 0xFF), 0, 0, 0 };

            ldata >>= 8;
            data[1] = (byte)(ldata & 0xFF);

            ldata >>= 8;
            data[2] = (byte)(ldata & 0xFF);

            ldata >>= 8;
            data[3] = (byte)(ldata & 0xFF);

            return data;
        }
    }
}
