/*
 * Copies a slice of a byte buffer and reinterprets it as a number, byte, boolean or hex text. Each
 * numeric reader decodes from the first byte of the slice with BitConverter in the machine's byte
 * order and ignores bytes past the type's width. If the slice is too short for the type, the
 * reader logs the error and returns 0 instead of throwing.
 */
using System;

namespace LibSMXReport.Handler.Tools
{
    public class BinData
    {
        private byte[] mData;
        public byte[] Data { get { return mData; } }

        public BinData(ref byte[] data, int offset, int len)
        {
            // A new array is zero-filled, so if the copy fails because offset plus len runs past
            // the end of the source, the slice reads as zeros and the error only goes to the
            // console.
            mData = new byte[len];
            try
            {
                // The bytes are copied, so later writes to the source array do not change this
                // slice. The constructor never assigns the ref parameter, so the caller's array
                // variable is left as it was.
                Array.Copy(data, offset, mData, 0, len);
            }
            catch (Exception e)
            {
                mData[0] = 0;
                mData[0] = 0;
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Hex pairs joined by hyphens, for example bytes 0x0A and 0xFF give "0A-FF".
        /// </summary>
        public override string ToString()
        {
            // 02-01-00-05-00-00-00-02-00-00-00-00-00-00-00-10
            return BitConverter.ToString(mData);
        }

        public Int64 ToInt64()
        {
            Int64 r = 0;
            try
            {
                r = BitConverter.ToInt64(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }

        public int ToInt()
        {
            int r = 0;
            try
            {
                // Example: a 2-byte slice makes ToInt32 throw ArgumentException, so the result is
                // 0. An 8-byte slice reads only its first four bytes.
                r = BitConverter.ToInt32(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }

        public uint ToUInt()
        {
            uint r = 0;
            try
            {
                r = BitConverter.ToUInt32(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }

        public short ToShort()
        {
            short r = 0;
            try
            {
                r = BitConverter.ToInt16(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }

        public ushort ToUShort()
        {
            ushort r = 0;
            try
            {
                r = BitConverter.ToUInt16(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }
        public byte ToByte()
        {
            byte r = 0;
            try
            {
                r = mData[0];
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }
        public double ToDouble()
        {
            double r = 0;
            try
            {
                // The eight bytes are read as an IEEE 754 bit pattern, not as an integer converted
                // to double.
                r = BitConverter.ToDouble(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }
        public long ToLong()
        {
            long r = 0;
            try
            {
                r = BitConverter.ToInt64(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }
        public ulong ToULong()
        {
            ulong r = 0;
            try
            {
                r = BitConverter.ToUInt64(mData, 0);
            }
            catch (Exception e)
            {
                Console.Write("BinData Exception: " + e.Message);
            }
            return r;
        }
        /// <summary>
        /// True when any byte of the range is non-zero.
        /// </summary>
        public bool ToBool()
        {
            // With a zero-length slice the loop never runs and the result is false.
            foreach (byte b in mData)
                if (b != 0) return true;
            return false;
        }

    }
}
