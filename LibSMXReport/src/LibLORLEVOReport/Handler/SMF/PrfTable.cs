using System;
using System.Runtime.InteropServices;

namespace LibLORLEVOReport.Handler.SMF
{
	class PrfTable
	{
		private byte[] Data;
		public tPrfTransferType PrfData;

		/// <summary>
		/// Keeps its own copy of the input. Returns the marshalling exception instead of throwing;
		/// null means success.
		/// </summary>
		public Exception Load(byte[] data)
		{
			Data = new byte[data.Length];
			Array.Copy(data, Data, data.Length);

			Exception e = null;

			try
			{
				if (Data.Length < Marshal.SizeOf(typeof(tPrfTransferType)))
					throw new ArgumentException("Data is shorter than the structure size.", "data");
				PrfData = StructWrapper.GetStruct<tPrfTransferType>(Data);
			}
			catch (Exception e2)
			{
				e = e2;
			}
			return e;
		}

		public readonly int uiMaxX = 2048;
		public readonly int uiMaxY = 128;
	}

	static class StructWrapper
	{
		// T must be a struct! 
		public static T GetStruct<T>(byte[] data)
		{
			// Pinning stops the garbage collector from moving the array while its address is in
			// use.
			GCHandle h = GCHandle.Alloc(data, GCHandleType.Pinned);
			T result = (T)Marshal.PtrToStructure(
				h.AddrOfPinnedObject(), typeof(T));
			h.Free();
			return result;
		}

		// Get the size of the struct 
		// sizeof does not work for structs that have reference types 
		// aligment/padding/packing is taking into consideration 
		public static int GetSize(object type)
		{
			return Marshal.SizeOf(type.GetType());
		}
	}
}
