using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler
{
    /// <summary>
    /// basic data collection for the Device
    /// </summary>
    class BinFileHandler
    {
        /// <summary>
        /// required for Stream Loading (not needed)
        /// </summary>
        protected byte[] mData;
        /// <summary>
        /// Not usefull here
        /// </summary>
        protected byte[] mHeader;
        /// <summary>
        /// fill the variable "mData"
        /// </summary>
        private const int BUF_SIZE = 4096;
        /// <summary>
        /// not usefull value for "mHeader" fill
        /// </summary>
        private const int HDR_LEN = 500;
        /// <summary>
        /// not usefull string for "mHeader" fill
        /// </summary>
        private const string HDR_IDENT = "<Header>";
        /// <summary>
        /// not usefull string for "mHeader" fill
        /// </summary>
        private const string HDR_IDENT_END = "</Header>";

        /// <summary>
        /// so that basic values are there in 'datacollection' if it has for problems
        /// </summary>
        public BinFileHandler()
        {
            // Empty default buffer of 4096 zero bytes; no header is read.
            mData = new byte[4096];
        }
        /// <summary>
        /// fill the "datacollection", necessary in older version and not changed since then
        /// </summary>
        /// <param name="dIn"> should be filled byte[] variable</param>
        public BinFileHandler(byte[] dIn)
        {
            // mData Variablenfüllung entsprechend der Länge der Datei
            mData = new byte[dIn.Length];
            // The input is copied so later changes to dIn do not reach mData.
            Array.Copy(dIn, mData, dIn.Length);
            //check if there is a header of information  (here none required)
            ReadHeaderData();
        }
        /// <summary>
        /// load data from file into the "datacollection"
        /// </summary>
        /// <param name="stream"> For a memory stream (SMX does all in the work RAM)</param>
        public BinFileHandler(Stream stream)
        {
            // The stream is read to its end and then closed here; callers must not use it
            // afterwards.
            mData = ReadStream(stream, BUF_SIZE);
            stream.Close();
            //check if there is a header of information  (here none required)
            ReadHeaderData();
        }

        #region Bindata access
        /// <summary>
        /// Bin Data from an offset with a given length
        /// </summary>
        /// <param name="offset">where to read (begin)</param>
        /// <param name="len"> where to read  (ende)</param>
        /// <returns>Bin Data of the "mData" collection, starting from "offset" until "len</returns>
        public BinData GetOffset(int offset, int len)
        {
            return new BinData(ref mData, offset, len);
        }
        /// <summary>
        /// Returns all "mData" Values (maybe for Serial/ Bus / Stream)
        /// </summary>
        /// <returns>the class of byte data of the "mData"</returns>
        public BinData GetData()
        {
            return new BinData(ref mData, 0, mData.Length);
        }

        /// <summary>
        /// reads some bits out of the data
        /// </summary>
        /// <param name="offset"> where to read (beginn)</param>
        /// <param name="bitoffset">how far the value is shifted</param>
        /// <param name="bitlen">just the bit length of the former variable</param>
        /// <returns>some values, which should be bit_lengthed and shifted somehow</returns>
        public Variant GetOffsetBit(int offset, int bitoffset, int bitlen)
        {
            uint mask = uint.MaxValue;
            // Always reads 8 bytes from offset, so offset must leave 8 bytes in mData even for
            // short bit fields.
            BinData tmp = new BinData(ref mData, offset, 8);
            long res = tmp.ToInt64();
            res = res >> bitoffset;
            // bitlen must be 1 to 32; for example bitoffset 4 and bitlen 3 return bits 4 to 6 of
            // the value as 0 to 7.
            mask = mask >> (32 - bitlen);
            return new Variant((int)(res & mask));
        }

        /// <summary>
        /// Prepare the bit string
        /// </summary>
        /// <param name="offset">where to read out the "mData"</param>
        /// <param name="bitoffset">the long of the variable</param>
        /// <param name="bitlen">bit form of the previous variable [if 32 bit are needed, then input is '32'] </param>
        /// <param name="value">supply value of this "bitlen"/bitoffset </param>
        public void SetOffsetBit(int offset, int bitoffset, int bitlen, int value)
        {
            Variant tmp = GetOffsetBit(offset, 0, 32);
            int mask;
            int res;
            mask = (int)(uint.MaxValue >> (4 - bitlen));
            res = tmp.ToInt();
            value &= mask;
            value = value << bitoffset;
            res &= ~mask;
        }

        /// <summary>
        /// converts the bytes inside a file to text
        /// </summary>
        /// <param name="offset">where to read (begin)</param>
        /// <param name="len">where to read (end)</param>
        /// <param name="signed">just longs, no actual inherent meaning</param>
        /// <returns>text read out of the file</returns>
        public Variant GetOffsetV(int offset, int len, bool signed = false)
        {
            // Lengths 1, 2, 4 and 8 give numbers, signed only if asked; any other length yields
            // text.
            BinData tmp = new BinData(ref mData, offset, len);
            Variant v = null;
            switch (len)
            {
                case 1: v = new Variant(tmp.ToByte()); break;
                case 2:
                    if (signed)
                        v = new Variant(tmp.ToShort());
                    else
                        v = new Variant(tmp.ToUShort());
                    break;
                case 4:
                    if (signed)
                        v = new Variant(tmp.ToInt());
                    else
                        v = new Variant(tmp.ToUInt());
                    break;
                case 8:
                    if (signed)
                        v = new Variant(tmp.ToLong());
                    else
                        v = new Variant(tmp.ToULong());
                    break;
                default: v = new Variant(tmp.ToString()); break;
            }
            return v;
        }

        /// <summary>
        /// return lenght of the "datacollection"
        /// </summary>
        /// <returns> number</returns>
        public int GetLen()
        {
            // Counts the header too, so after a header is stripped this is the original input
            // length.
            int len = 0;

            if (mData != null)
                len += mData.Length;

            if (mHeader != null)
                len += mHeader.Length;

            return len;
        }
        #endregion

        #region to get more Information out of the Datacollection
        /// <summary>
        ///  get more specific meaning out of the fundamental mechanics and binaries for lengths and shifting and orintation within the stream
        /// </summary>
        private void ReadHeaderData()
        {
            mHeader = null;

            // Only data longer than 500 bytes can carry a header.
            if (mData.Length > HDR_LEN)
            {
                ASCIIEncoding enc = new ASCIIEncoding();
                mHeader = new byte[HDR_LEN];
                Array.Copy(mData, mHeader, HDR_LEN);

                // If the first 500 bytes read as ASCII start with "<Header>", they are kept as
                // mHeader and removed from mData.
                if (enc.GetString(this.mHeader).StartsWith(HDR_IDENT))
                {
                    byte[] tmp = new byte[this.mData.Length - HDR_LEN];
                    Array.Copy(this.mData, HDR_LEN, tmp, 0, tmp.Length);
                    mData = new byte[tmp.Length];
                    Array.Copy(tmp, this.mData, tmp.Length);
                }
                else
                {
                    this.mHeader = null;
                }
            }
        }
        // Extract Header Information
        /// <summary>
        /// extract additional Information for the Header and read them 
        /// </summary>
        /// <param name="token">strings indication to show that something occured</param>
        /// <returns> search for the token in the PLC</returns>
        private string ExtractHeaderData(string token)
        {
            if (mHeader != null)
            {
                ASCIIEncoding enc = new ASCIIEncoding();
                string res = enc.GetString(this.mHeader);

                string startToken = "<" + token + ">";
                string endToken = "</" + token + ">";

                // The length is added before the -1 check, so a missing start token leaves
                // tmpStart positive and the text before the end token is returned.
                int tmpStart = res.IndexOf(startToken) + startToken.Length;
                int tmpEnd = res.IndexOf(endToken);

                // If either token is absent, or mHeader is null, the result is an empty string
                // rather than null.
                if ((tmpStart != -1) && (tmpEnd != -1))
                    return res.Substring(tmpStart, tmpEnd - tmpStart).Trim();
                else
                    return "";
            }
            return "";
        }

        /// <summary>
        /// read inserted Stream for further information
        /// </summary>
        /// <param name="stream">StreamData which is passed into this class</param>
        /// <param name="initialLength">if it is empty</param>
        /// <returns>the read bytes</returns>
        private byte[] ReadStream(Stream stream, int initialLength)
        {
            int len;

            byte[] dataOut;
            int rd = 0;

            // A size below 1 falls back to 4096 bytes.
            if (initialLength < 1)
                initialLength = BUF_SIZE;

            dataOut = new byte[initialLength];

            while ((len = stream.Read(dataOut, rd, dataOut.Length - rd)) > 0)
            {
                rd += len;
                // When the buffer is exactly full, one extra byte is read to tell a stream that
                // ends right there from one that has more data.
                if (rd == dataOut.Length)
                {
                    // No end of Stream, Try Read one byte 
                    int nextByte = stream.ReadByte();
                    if (nextByte == -1)
                    {
                        // End of Stream, return
                        return dataOut;
                    }

                    // Doubling the buffer keeps the number of copies small for large streams; the
                    // probed byte is placed at index rd.
                    byte[] tmp = new byte[dataOut.Length * 2];
                    Array.Copy(dataOut, tmp, dataOut.Length);

                    // Store Previous Read Byte
                    tmp[rd] = (byte)nextByte;

                    // Change Buffer
                    dataOut = tmp;

                    // Adjust existing read count to include Read Byte
                    rd += 1;
                }
            }

            // Trims the buffer to the bytes actually read; an empty stream yields a zero-length
            // array.
            byte[] res = new byte[rd];
            Array.Copy(dataOut, res, rd);
            return res;
        }

        #endregion
    }
}
