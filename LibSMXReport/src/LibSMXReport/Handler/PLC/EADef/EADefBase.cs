/*
 * The base integer table behind the EADef interface. It is read by position or by a dotted name
 * and is filled by copying source values one to one. Deserialize is virtual, so variants can
 * change how the source is unpacked.
 */
using System;
using System.Linq;

namespace LibSMXReport.Handler.PLC.EADef
{
    class EADefBase : EADef
    {
        #region fields
        protected int[] EA;
        #endregion

        #region methods
        public EADefBase() : this(0) { }
        public EADefBase(uint size)
        {
            EA = new int[size];
            Init();
        }

        /// <summary>
        /// Out-of-range positions return -1, unlike the name lookup below, which returns 0.
        /// </summary>
        public int Get(uint index)
        {
            if (index < EA.Count())
                return EA[index];
            else
                return -1;
        }

        public virtual int Get(String index)
        {
            int i;
            // The text after the last dot is read as a one-based number, and a name without a dot
            // is parsed whole, so "E.4" and "4" both read entry 3. An unparsable suffix reads
            // entry 0.
            if (!int.TryParse(index.Substring(index.LastIndexOf('.') + 1), out i))
                i = 0;
            else
                i--;

            if (EA.Length > i && i >= 0)
                return EA[i];
            else
                return 0;
        }

        public virtual void Deserialize(ref int[] eadef)
        {
            EA = new Int32[eadef.Count()];
            Init();

            for (int i = 0; i < eadef.Count(); i++)
            {
                EA[i] = eadef[i];
            }
        }

        /// <summary>
        /// The array grows by the appended count, and every new entry is filled from the source.
        /// </summary>
        public void Append(ref int[] eadef)
        {
            var count = EA.Count();
            Array.Resize(ref EA, EA.Count() + eadef.Count());
            for (int i = 0; i < eadef.Count(); i++)
            {
                EA[count + i] = eadef[i];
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
            // The output is the header EADef[n] followed by each entry with a tab and newline
            // after it.
            var result = "EADef[" + EA.Count().ToString() + "]";

            foreach (var a in EA)
            {
                result += a.ToString() + "\t\n";
            }

            return result;
        }

        protected void Init()
        {
            for (int i = 0; i < EA.Count(); i++)
            {
                EA[i] = 0;
            }
        }
        #endregion
    }
}
