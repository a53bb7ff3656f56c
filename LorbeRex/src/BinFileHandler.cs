/*
 * Holds a binary image in memory and reads typed values out of it at byte offsets. Each
 * constructor that takes input, whether an array or a stream, first copies or reads it into mData
 * and then calls ReadHeaderData. That method splits off a leading 500-byte text header when one is
 * present, so later offsets count from the first byte after it. The accessor methods read mData
 * without range checks of their own, and GetLen adds the header length back to give the size of
 * the whole input.
 */
using System;
using System.Text;
using System.IO;
using LorbeRex.Tools;
using BinData = LibSMXReport.Handler.Tools.BinData;

namespace LorbeRex
{
    public class BinFileHandler
    {
        /// <summary>
        /// Size of the buffer made by the parameterless constructor, and the starting size in
        /// ReadStream, which doubles it as needed (4096, 8192, 16384, ...).
        /// </summary>
        private const int BUF_SIZE = (1024 * 4);            // 4 KB
        /// <summary>
        /// A header is split off only when the input is strictly longer than this; input of exactly
        /// 500 bytes stays whole in mData.
        /// </summary>
        private const int HDR_LEN = 500;                    // Length of binary file header
        /// <summary>
        /// Matched with StartsWith against the ASCII decoding of the first HDR_LEN bytes.
        /// </summary>
        private const string HDR_IDENT = "<Header>";        // Indentifies binary data as containing header data
        private const string HDR_IDENT_END = "</Header>";

        /// <summary>
        /// After construction this holds only the payload, with any header removed.
        /// </summary>
        protected byte[] mData;
        /// <summary>
        /// Stays null when the input has no recognised header.
        /// </summary>
        protected byte[] mHeader;

        #region CONSTRUCTOR

        /// <summary>
        /// Gives a zeroed 4096-byte buffer; ReadHeaderData is not called, so mHeader stays null.
        /// </summary>
        public BinFileHandler()
        {
            mData = new byte[BUF_SIZE];
        }

        public BinFileHandler(byte[] dIn)
        {
            // Works on a private copy, so later changes to the caller's array do not reach mData.
            mData = new byte[dIn.Length];
            Array.Copy(dIn, mData, dIn.Length);
            ReadHeaderData();
        }

        public BinFileHandler(Stream stream)
        {
            mData = ReadStream(stream, BUF_SIZE);
            // The stream is closed here, so the caller cannot read from it afterwards.
            stream.Close();
            ReadHeaderData();
        }

        #endregion

        #region PUBLIC

        /// <summary>
        /// Offsets are relative to the payload, because the header was already removed from mData.
        /// </summary>
        public BinData GetOffset(int offset, int len)
        {
            return new BinData(ref mData, offset, len);
        }

        public byte[] Getbytes(int offset, int len)
        {
            byte[] res = new byte[len];
            Buffer.BlockCopy(mData, offset, res, 0, len);
            return res;
        }

        /// <summary>
        /// Reads 8 bytes at offset, shifts right by bitoffset, and keeps the low bitlen bits. For
        /// example, bitoffset 3 and bitlen 4 give mask 0xFFFFFFFF &gt;&gt; 28 = 0xF, which returns
        /// bits 3 to 6.
        /// </summary>
        public Variant GetOffsetBit(int offset, int bitoffset, int bitlen)
        {
            BinData bin = null;
            Int64 val;
            UInt32 mask = 0xFFFFFFFF;
            bin = new BinData(ref mData, offset, 8);
            val = bin.ToInt64();
            val >>= bitoffset;
            mask >>= (32 - bitlen);
            return new Variant((int)(val & mask));
        }

        /// <summary>
        /// The byte length picks the integer width, and signed picks between the signed and
        /// unsigned reader.
        /// </summary>
        public Variant GetOffsetV(int offset, int len, bool signed=false)
        {
            BinData bin = new BinData(ref mData, offset, len);
            Variant val = null;
            switch (len)
            {
                case 1:
                    {
                        val = new Variant(bin.ToByte());
                        break;
                    }
                case 2:
                    {
                        if (signed)
                            val = new Variant(bin.ToShort());
                        else
                            val = new Variant(bin.ToUShort());
                        break;
                    }
                case 4:
                    {
                        if (signed)
                            val = new Variant(bin.ToInt());
                        else
                            val = new Variant(bin.ToUInt());
                        break;
                    }
                case 8:
                    {
                        if (signed)
                            val = new Variant(bin.ToLong());
                        else
                            val = new Variant(bin.ToULong());
                        break;
                    }
                // Any length other than 1, 2, 4 or 8 is returned as text.
                default:
                    {
                        val = new Variant(bin.ToString());
                        break;
                    }
            }
            return val;
        }

        /// <summary>
        /// Counts both parts, so the result equals the original input length after a header has
        /// been split off.
        /// </summary>
        public int GetLen()
        {
            int res = 0;
            if (mData != null)
            {
                res += mData.Length;
            }
            if (mHeader != null)
            {
                res += mHeader.Length;
            }
            return res;
        }

        #endregion

        #region PRIVATE
        
        /// <summary>
        /// On a match, the first 500 bytes stay in mHeader and mData is rebuilt from the remaining
        /// bytes.
        /// </summary>
        private void ReadHeaderData()
        {
            mHeader = null;
            if (mData.Length > HDR_LEN)
            {
                ASCIIEncoding ascii = new ASCIIEncoding();
                mHeader = new byte[HDR_LEN];
                Array.Copy(mData, mHeader, HDR_LEN);
                string hdr = ascii.GetString(mHeader);
                if (hdr.StartsWith(HDR_IDENT))
                {
                    byte[] tmp = new byte[mData.Length - HDR_LEN];
                    Array.Copy(mData, HDR_LEN, tmp, 0, tmp.Length);
                    mData = new byte[tmp.Length];
                    Array.Copy(tmp, mData, tmp.Length);
                }
                else
                {
                    // Indicates file doesn't contain a valid header
                    mHeader = null;
                }
            }
        }

        /// <summary>
        /// Returns the trimmed text between &lt;token&gt; and &lt;/token&gt; in the header. For
        /// example, "&lt;Header&gt;&lt;Ver&gt; 2 &lt;/Ver&gt;&lt;/Header&gt;" with token "Ver"
        /// gives "2". Returns "" when there is no header.
        /// </summary>
        private string ExtractHeaderData(string token)
        {
            if (mHeader != null)
            {
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] h = new byte[mHeader.Length];
                Array.Copy(mHeader, h, mHeader.Length);
                string strValue = "";
                string hdr = ascii.GetString(h);
                int iStart = hdr.IndexOf(HDR_IDENT);
                int iEnd = hdr.IndexOf(HDR_IDENT_END) + HDR_IDENT_END.Length;
                string sToken = "<" + token + ">";
                string eToken = "</" + token + ">";
                int sTokenIndex = hdr.IndexOf(sToken) + sToken.Length;
                int eTokenIndex = hdr.IndexOf(eToken);
                if (sTokenIndex != -1 && eTokenIndex != -1)
                {
                    strValue = hdr.Substring(sTokenIndex, eTokenIndex - sTokenIndex).Trim();
                    return strValue;
                }
                else
                {
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Reads until Read returns 0. A value of initialLength below 1 falls back to BUF_SIZE.
        /// </summary>
        private byte[] ReadStream(Stream stream, int initialLength)
        {
            if (initialLength < 1)
            {
                initialLength = BUF_SIZE;
            }

            byte[] buffer = new byte[initialLength];
            int read = 0;

            int chunk=0;
            while ((chunk = stream.Read(buffer, read, buffer.Length - read)) > 0)
            {
                read += chunk;

                // When the buffer is full, one byte is probed. At end of stream the full buffer is
                // returned exactly as is; otherwise the buffer doubles and the probed byte is
                // stored at index read.
                if (read == buffer.Length)
                {
                    int nextByte = stream.ReadByte();

                    if (nextByte == -1)
                    {
                        return buffer;
                    }

                    byte[] newBuffer = new byte[buffer.Length * 2];
                    Array.Copy(buffer, newBuffer, buffer.Length);
                    newBuffer[read] = (byte)nextByte;
                    buffer = newBuffer;
                    read++;
                }
            }
            // Trims to the bytes actually read. For example, a 5000-byte stream fills 4096,
            // doubles to 8192, reaches 5000 bytes, and returns 5000 bytes.
            byte[] res = new byte[read];
            Array.Copy(buffer, res, read);

            return res;
        }

        #endregion
    }
}
