/*
 * Decodes a raw byte block into the tPrfTransferType structure by pinning the bytes and letting
 * the marshaller lay them over the structure's layout. Load decodes from its own copy of the
 * input. It reports a decoding failure by returning the exception, and returns null on success, so
 * callers check the result instead of catching.
 */
using System;
using System.Runtime.InteropServices;

namespace LibSMXReport.Handler.SMF
{
    class PrfTable
    {
        readonly public int uiMaxX = 2048;
        readonly public int uiMaxY = 128;


        private byte[] Data;
        public tPrfTransferType PrfData;

        public Exception Load(byte[] data)
        {
            Data = new byte[data.Length];
            Array.Copy(data, Data, data.Length);
            Exception e = null;
            try
            {
                PrfData = StructWrapper.GetStruct<tPrfTransferType>(Data);
            }
            catch (Exception x)
            {
                e = x;
            }
            return e;
        }

    }

    static class StructWrapper
    {
        public static T GetStruct<T>(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            int size = Marshal.SizeOf(typeof(T));
            if (data.Length < size)
                throw new ArgumentException("Data length " + data.Length.ToString() + " is smaller than the structure size " + size.ToString() + ".", "data");
            // Pinning stops the garbage collector from moving the array while PtrToStructure reads
            // through its address, and the finally block unpins it even when marshalling throws.
            // Bytes beyond the structure size are ignored.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                var theStructure = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
                return theStructure;
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// Takes an instance, not a Type, and measures the marshalled size of its runtime type.
        /// </summary>
        public static int GetSize(object type)
        {
            return Marshal.SizeOf(type.GetType());
        }


    }
}
