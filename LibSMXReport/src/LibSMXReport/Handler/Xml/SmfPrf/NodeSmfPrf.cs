/*
 * These Node types let a report tree load PRF and SMF tables and read fields from them. All of
 * them share the handler at Tools.PrfSmf. NodeSmfPrfLoad fills that handler from entries of
 * Tools.Binary, chosen by index. NodePrfInfo and NodeSmfInfo then copy one field of the loaded
 * table into Value, so they only produce a value when a load has run before them. Each Proceed
 * ends with DoAccumulate and Tools.ReportProgress, and a child named "index" is captured through
 * AcceptNode to choose array elements.
 */
using System;
using System.Xml;

namespace LibSMXReport.Handler.Xml.SmfPrf
{
    using Handler.Tools;

    /// <summary>
    /// Implementation of the NodePrfInfo Class
    /// </summary>
    class NodePrfInfo : Node
    {
        /// <summary>
        /// Set by AcceptNode from the child named "index"; it is evaluated again on each valuex or
        /// valuey request.
        /// </summary>
        protected Node Index;

        #region states
        public NodePrfInfo(string name, Node parent)
            : base(name, parent)
        {
        }
        #endregion

        #region Implemtation of Node class
        /// <summary>
        /// Returns one property of the loaded PRF position table, chosen by the "info" attribute,
        /// ignoring case and surrounding spaces.
        /// </summary>
        public override void Proceed()
        {
            PrfSmfHandler prfsmf;

            prfsmf = Tools.PrfSmf;
            Variant info = null;
            string sinfo = null;
            int index = 0;
            info = GetAttribute("info");
            if (info != null && !info.IsNull())
            {
                // Lowercasing here and trimming before the comparisons lets an attribute such as "
                // CrcX " match "crcx".
                sinfo = info.ToTextLower();
            }

            // Without a loaded PRF table Value is left unchanged.
            if (Tools.PrfSmf.Prf == null)
            {
                DoAccumulate();
                Tools.ReportProgress();
                return;
            }

            // A missing or unrecognised info name leaves Value unchanged, but the node still
            // accumulates and reports progress below.
            if (sinfo != null)
            {
                sinfo = sinfo.Trim();
                if (sinfo.Equals("crcx"))
                {
                    // crcx, crcy, countx, county and the value tables come from tPositionTable,
                    // while crcframe and crctable are read directly from PrfData.
                    Value = new Variant(prfsmf.Prf.PrfData.tPositionTable.uiCrcX);
                }
                else if (sinfo.Equals("crcy"))
                {
                    Value = new Variant(prfsmf.Prf.PrfData.tPositionTable.uiCrcY);
                }
                else if (sinfo.Equals("crcframe"))
                {
                    Value = new Variant(prfsmf.Prf.PrfData.uiFrameCRC);
                }
                else if (sinfo.Equals("crctable"))
                {
                    Value = new Variant(prfsmf.Prf.PrfData.uiTableCRC);
                }
                else if (sinfo.Equals("countx"))
                {
                    Value = new Variant(prfsmf.Prf.PrfData.tPositionTable.uiUsedX);
                }
                else if (sinfo.Equals("county"))
                {
                    Value = new Variant(prfsmf.Prf.PrfData.tPositionTable.uiUsedY);
                }
                else if (sinfo.Equals("valuex"))
                {
                    // A missing or null index result reads element 0; an out-of-range index is not
                    // checked before the array access.
                    if (Index != null)
                    {
                        // Index runs first so that GetValue returns its current result; an index
                        // child that evaluates to 3 reads alTableX[3].
                        Index.Proceed();
                        info = Index.GetValue();
                        if (info != null && !info.IsNull())
                        {
                            index = info.ToInt();
                        }
                        // With no index child this branch assigns nothing, so Value keeps its
                        // previous content.
                        Value = new Variant(prfsmf.Prf.PrfData.tPositionTable.alTableX[index]);
                    }
                }
                else if (sinfo.Equals("valuey"))
                {
                    if (Index != null)
                    {
                        Index.Proceed();
                        info = Index.GetValue();
                        if (info != null && !info.IsNull())
                        {
                            index = info.ToInt();
                        }
                        Value = new Variant(prfsmf.Prf.PrfData.tPositionTable.alTableY[index]);
                    }
                }
            }
            // Every path that passes the PRF check, including unknown info names, reaches this
            // accumulate and progress step.
            DoAccumulate();
            Tools.ReportProgress();
        }

        /// <summary>
        /// Only the exact, case-sensitive name "index" is captured; a later "index" child replaces
        /// an earlier one, and any other name goes to the base handling.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("index"))
            {
                Index = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }

        #endregion
    }

    /// <summary>
    /// Loads the PRF and SMF tables from binary files picked by index in the "prf" and "smf"
    /// attributes.
    /// </summary>
    class NodeSmfPrfLoad : Node
    {
        #region states
        public NodeSmfPrfLoad(string name, Node parent)
            : base(name, parent)
        {
        }
        #endregion

        #region Implemtation of Node class
        /// <summary>
        /// All of the work is done in LoadTables, which is public and can also be called directly.
        /// </summary>
        public override void Proceed()
        {
            LoadTables();
        }
        #endregion

        #region protected functions
        public void LoadTables()
        {
            PrfSmfHandler prfsmf;
            Exception ex = null;

            Variant attr = null;

            // -1 fails the >= 0 test below, so an absent or null attribute skips that table.
            int smf = -1;
            int prf = -1;
            prfsmf = Tools.PrfSmf;

            // With no handler nothing can be loaded, but the node still accumulates and reports
            // progress, just as after a load.
            if (prfsmf == null)
            {
                DoAccumulate();
                Tools.ReportProgress();
                return;
            }
            attr = GetAttribute("smf");
            if (attr != null && !attr.IsNull())
            {
                smf = attr.ToInt();
            }
            attr = GetAttribute("prf");
            if (attr != null && !attr.IsNull())
            {
                prf = attr.ToInt();
            }
            // An absent or out-of-range index leaves that table unloaded without reporting
            // anything; parse failures are reported and processing continues.
            if (prf < Tools.Binary.Count && prf >= 0)
            {
                // With three binaries, prf="2" parses Tools.Binary[2]; prf="3" is skipped.
                ex = prfsmf.LoadPrf(Tools.Binary[prf].GetData().Data);

                if (ex != null)
                {
                    ReportError(ex, "Can not parse PRF table.");
                }
            }

            // The SMF load is independent of the PRF result, because ex is overwritten and a PRF
            // parse failure does not stop this step.
            if (smf < Tools.Binary.Count && smf >= 0)
            {
                ex = prfsmf.LoadSmf(Tools.Binary[smf].GetData().Data);
                if (ex != null)
                {
                    ReportError(ex, "Can not parse SMF table.");
                }
            }

            DoAccumulate();
            Tools.ReportProgress();
        }
        #endregion 
    }
}

namespace LibSMXReport.Handler.Xml.SmfPrf
{
    using Handler.Tools;

    /// <summary>
    /// Returns one property of the loaded SMF matrix, chosen by the "info" attribute: crcframe,
    /// crccell, countx, county, classid, or cell with an index child (byte of the matrix).
    /// </summary>
    class NodeSmfInfo : Node
    {
        /// <summary>
        /// Captured by AcceptNode from the child named "index"; its evaluated integer selects the
        /// entry in aabCells.
        /// </summary>
        protected Node Index;

        public NodeSmfInfo(string name, Node parent)
            : base(name, parent)
        {
        }

        public override void Proceed()
        {
            Variant info = GetAttribute("info");
            string sinfo = null;
            if (info != null && !info.IsNull())
            {
                // The text is lowercased and trimmed, the same matching rule NodePrfInfo uses.
                sinfo = info.ToTextLower().Trim();
            }

            // Without a loaded SMF matrix Value is left unchanged.
            if (Tools.PrfSmf.Smf == null || sinfo == null)
            {
                // This early exit is also taken when the info attribute is absent or null, so no
                // field is selected.
                DoAccumulate();
                Tools.ReportProgress();
                return;
            }
            SMF.tSmfTransferType smf = Tools.PrfSmf.Smf.Value;
            // The first matching name wins; "cell" without an index child, or any other name,
            // leaves Value unchanged.
            if (sinfo.Equals("crcframe"))
                Value = new Variant(smf.ulCrcFrame);
            else if (sinfo.Equals("crccell"))
                Value = new Variant(smf.ulCrcCellValue);
            else if (sinfo.Equals("countx"))
                Value = new Variant(smf.uiCountX);
            else if (sinfo.Equals("county"))
                Value = new Variant(smf.uiCountY);
            else if (sinfo.Equals("classid"))
                Value = new Variant(smf.uiClassId);
            else if (sinfo.Equals("cell") && Index != null)
            {
                Index.Proceed();
                // The index child runs before it is read; a result of 5 stores aabCells[5].
                Value = new Variant(smf.aabCells[Index.GetValue().ToInt()]);
            }
            DoAccumulate();
            Tools.ReportProgress();
        }

        protected override bool AcceptNode(string name, Node n)
        {
            // Same capture rule as NodePrfInfo: only an exact "index" is kept, and the last one
            // wins.
            if (name.Equals("index"))
            {
                Index = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }
}
