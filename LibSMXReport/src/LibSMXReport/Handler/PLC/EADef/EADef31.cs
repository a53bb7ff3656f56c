/*
 * A variant of the base table with two differences. Deserialize splits each value into a low
 * nibble and high bits, and the name lookup shifts names containing "eae" by 12 entries.
 */
using System;
using System.Linq;

namespace LibSMXReport.Handler.PLC.EADef
{
    class EADef31 : EADefBase, EADef
    {
        #region methods
        public EADef31() : this(0) { }
        public EADef31(uint size) : base(size) { }

        public override int Get(String index)
        {
            int i;
            if (!int.TryParse(index.Substring(index.LastIndexOf('.') + 1), out i))
                i = 0;
            else
                i--;

            // Example: "EAE.3" reads entry 3 - 1 + 12 = 14. An unparsable suffix reads entry 0, or
            // entry 12 when the name contains "eae".
            if (index.ToLower().Contains("eae"))
                i = i + 12; 

            if (EA.Length > i && i >= 0)
                return EA[i];
            else
                return 0;
        }

        public override void Deserialize(ref int[] eadef)
        { 
            EA = new Int32[eadef.Count() * 2];
            Init();

            for (int i = 0; i < eadef.Count(); i++)
            {
                EA[2 * i] = eadef[i] & 0x0F;
                EA[2 * i + 1] = eadef[i] >> 4;
            }
        }
        #endregion
    }
}
