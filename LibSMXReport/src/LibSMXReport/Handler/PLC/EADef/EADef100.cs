/*
 * Holds a table of integer entries, filled in one of two ways. Deserialize and Append split each
 * source value into a low nibble and the remaining high bits, while Fill copies values one to one.
 * Lookups by position return -1 past the end, and lookups by name always return -1.
 */
using System;
using System.Linq;

namespace LibSMXReport.Handler.PLC.EADef
{
    class EADef100 : EADef
    {
        #region fields
        protected Int32[] EA;
        #endregion

        #region constructor
        public EADef100() : this(0) { }
        public EADef100(uint size)
        {
            EA = new Int32[size];
            Init();
        }
        #endregion

        #region methods
        protected void Init()
        {
            for(int i = 0; i < EA.Count(); i++)
            {
                EA[i] = 0;
            }
        }
        public int Get(uint index)
        {
            if (index < EA.Count())
                return EA[index];
            else
                return -1;
        }
        public int Get(String index)
        {
            return -1;
        }

        public virtual void Deserialize(ref int[] eadef)
        {
            // Each source value makes two entries: the low four bits first, then the value shifted
            // right by four. For example, 0x35 gives 5 then 3, and 0x123 gives 3 then 18.
            EA = new Int32[eadef.Count() * 2];
            Init();

            for (int i = 0; i < eadef.Count(); i++)
            {
                EA[2 * i] = eadef[i] & 0x0F;
                EA[2 * i + 1] = eadef[i] >> 4;
            }
        }

        public void Append(ref int[] eadef)
        {
            var count = EA.Count();
            // Existing entries keep their places and the split pairs follow them, so appending two
            // values to four entries leaves eight.
            Array.Resize(ref EA, EA.Count() + eadef.Count() * 2);
            for (int i = 0; i < eadef.Count(); i++)
            {
                EA[count + 2 * i] = eadef[i] & 0x0F;
                EA[count + 2 * i + 1] = eadef[i] >> 4;
            }
        }

        public void Fill(ref int[] eadef)
        {
            EA = new Int32[eadef.Count()];
            Init();

            for (int i = 0; i < eadef.Count(); i++)
            {
                EA[i] = eadef[i];
            }
        }

        public override string ToString()
        {
            var result = "EADef[" + EA.Count().ToString() + "]";

            foreach (var a in EA)
            {
                result += a.ToString() + "\t\n";
            }

            return result;
        }
        #endregion
    }
}
