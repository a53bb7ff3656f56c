using System;
using System.Collections.Generic;
using LibSMXReport.Handler.Tools;
using System.Collections;

namespace LibSMXReport.Handler
{
    /// <summary>
    /// IList<Pair> List
    /// list of all variables already entered and saved.
    /// </summary>
    class AkkuHandler
    {
        /// <summary>
        /// list of all variables "pairs with values" alread entered
        /// </summary>
        protected List<Pair> Values;
        /// <summary>
        /// Caches the most recently set pair so a Get right after a Set of the same name skips the
        /// linear search.
        /// </summary>
        private Pair Last;

        /// <summary>
        /// Default construcor to set up "Values" list
        /// </summary>
        public AkkuHandler()
        {
            Values = new List<Pair>();
        }

        /// <summary>
        /// Method to add variables by name
        /// </summary>
        /// <param name="name">it´s name ( for example: "Row06g[4552] ,... ")</param>
        /// <param name="v">its value</param>
        public void Set(string name, Variant v)
        {
            // Names are unique in Values: an existing pair is updated in place rather than added
            // again.
            Pair p = Find(name);

            if (p == null)
            {
                p = new Pair(name, v);
                Values.Add(p);
            }
            else
                p.Value = v;

            Last = p;
        }

        /// <summary>
        /// returns the value of the passed name, naturally "empty" if not found
        /// </summary>
        /// <param name="name">it´s name ( for example: "Row06g[4552] ,... ")</param>
        /// <returns>variable of the required name</returns>
        public Variant Get(string name)
        {
            // Last still points to the same Pair object that is in Values, so it stays current
            // after later updates of that name.
            if (Last != null && Last.Name.Equals(name))
                return Last.Value;

            Pair p = Find(name);

            // A missing name yields a Variant holding "<empty>", never null.
            if (p == null)
                return new Variant("<empty>");
            else
                return p.Value;
        }

        /// <summary>
        /// efficiency (not too much effort) and easy to find way 
        /// </summary>
        /// <param name="name">it´s name ( for example: "Row06g[4552] ,... ")</param>
        /// <returns>fiunde pair or returns null if not found</returns>
        private Pair Find(string name)
        {
            // Linear search with ordinal, case-sensitive name comparison.
            return Values.Find(
                delegate(Pair p)
                {
                    return name == p.Name;
                }
            );
        }

        /// <summary>
        /// Quick Draft if  a Pair is contained in the current Akku
        /// </summary>
        /// <param name="name">name to check</param>
        /// <returns>if found name</returns>
        public bool Contains(string name)
        {
            return (Find(name) != null);
        }

        /// <summary>
        /// Clear the "Values" to wipe previously finded variables (normally not needed)
        /// </summary>
        public void Clear()
        {
            // Last is cleared too, so Get cannot return a value that is no longer in Values.
            Values.Clear();
            Last = null;
        }

        public override string ToString()
        {
            string msg = "Akku: \r\n";
            #region AkkuContent
            foreach (Pair p in Values)
            {
                msg += "\t" + p.ToString() + "\r\n";
            }
            #endregion
            return msg;
        }
    }
}
