/*
 * Keeps an ordered list of MIRENOPrm parameters alongside CRC template, version and count
 * properties. Callers fill the list and may sort it. CalculateOffsets then walks the list in its
 * current order, placing the first parameter at 8 and each later one where the previous
 * parameter's GetNextOffset points. Sort before calculating offsets if the layout should follow
 * the sorted order.
 */
#region

using System.Collections.Generic;
using LibSMXReport.Handler.Xml.Mireno;

#endregion

namespace LibSMXReport.Handler
{
    class MIRENOHandler
    {
        protected List<MIRENOPrm> Parameter;
        private static int PARAMETER_OFFSET = 8;

        public string CRCTemplate { get; set; }
        public string Version { get; set; }
        public int PrmCount { get; set; }

        public MIRENOHandler()
        {
            Parameter = new List<MIRENOPrm>();
            CRCTemplate = "";
            Version = "";
            PrmCount = 0;
        }

        public void AddParameter(MIRENOPrm item)
        {
            Parameter.Add(item);
        }
        /// <summary>
        /// Looks up by list position and returns null past the end; a negative index still throws
        /// from the List indexer.
        /// </summary>
        public MIRENOPrm GetParameter(int index)
        {
            if (index < Parameter.Count)
                return Parameter[index];
            return null;
        }
        /// <summary>
        /// Searches by each parameter's own Index value rather than by position, and returns the
        /// first match or null.
        /// </summary>
        public MIRENOPrm FindParameter(int index)
        {
            foreach (MIRENOPrm prm in Parameter)
            {
                if (prm.Index == index)
                    return prm;
            }
            return null;
        }
        public bool RemoveParameter(MIRENOPrm item)
        {
            return Parameter.Remove(item);
        }
        public void ClearParameter()
        {
            Parameter.Clear();
        }
        public void SortParameter()
        {
            Parameter.Sort();
        }
        public int GetCount()
        {
            return Parameter.Count;
        }

        /// <summary>
        /// Example: the first parameter gets offset 8; if its GetNextOffset returns 12, the second
        /// parameter gets 12, and so on.
        /// </summary>
        public void CalculateOffsets()
        {
            int offset = PARAMETER_OFFSET;
            foreach (MIRENOPrm prm in Parameter)
            {
                prm.Offset = offset;
                offset = prm.GetNextOffset();
            }
        }
    }
}
