/*
 * Holds a copy of a slice of a byte array and reads it back as hex text or as a number of a chosen
 * width. Each reader decodes from index 0 in the machine's byte order through BitConverter. When
 * the buffer is too short, the exception is printed without a newline and 0 is returned.
 */
using System;

namespace LibLORLEVOReport.Handler.Tools
{
	public class BinData
	{
		private byte[] mData;

		/// <summary>
		/// Returns the byte array
		/// </summary>
		public byte[] Data { get { return mData; } }

		/// <summary>
		/// Copies len bytes starting at offset, so offset 4 and len 2 on a 10-byte array keep bytes
		/// 4 and 5; a copy that throws is caught and printed.
		/// </summary>
		public BinData(ref byte[] data, int offset, int len)
		{
			mData = new byte[len];
			try {
				Array.Copy(data, offset, mData, 0, len);
			} catch(Exception e)
			{
				mData[0] = 0;
				mData[0] = 0;
				Console.WriteLine(e);
			}
		}

		/// <summary>
		/// Hyphenated hex of every byte: bytes 1, 10 and 255 give "01-0A-FF".
		/// </summary>
		public override string ToString()
		{
			return BitConverter.ToString(mData);
		}

		public long ToInt64()
		{
			long retVal = 0;
			try
			{
				retVal = BitConverter.ToInt64(mData, 0);
			} catch(Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		public int ToInt()
		{
			int retVal = 0;
			try
			{
				retVal = BitConverter.ToInt32(mData, 0);
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		public UInt32 ToUInt()
		{
			UInt32 retVal = 0;
			try
			{
				retVal = BitConverter.ToUInt32(mData, 0);
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		public Int16 ToShort()
		{
			Int16 retVal = 0;
			try
			{
				retVal = BitConverter.ToInt16(mData, 0);
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		public UInt16 ToUShort()
		{
			UInt16 retVal = 0;
			try
			{
				retVal = BitConverter.ToUInt16(mData, 0);
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		/// <summary>
		/// Fails only on an empty buffer, returning 0.
		/// </summary>
		public byte ToByte()
		{
			byte retVal = 0;
			try
			{
				retVal = mData[0];
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		public double ToDouble()
		{
			double retVal = 0.0;
			try
			{
				retVal = BitConverter.ToDouble(mData, 0);
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		/// <summary>
		/// Reads the same eight bytes as ToInt64.
		/// </summary>
		public Int64 ToLong()
		{
			Int64 retVal = 0;
			try
			{
				retVal = BitConverter.ToInt64(mData, 0);
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}

		public UInt64 ToULong()
		{
			UInt64 retVal = 0;
			try
			{
				retVal = BitConverter.ToUInt64(mData, 0);
			}
			catch (Exception e)
			{
				Console.Write("BinData Exception: " + e.Message);
			}
			return retVal;
		}
	}
}
