/*
 * Configures the shared PLC handler and has it load data. Proceed attaches the shared accumulator
 * and the binary file chosen by the fileno attribute, evaluates the layout children, and reads the
 * mode, toc, extended and safeplc2 attributes. It then calls Load, the three LoadEADef slots and
 * LoadResetAlarm, in that order, before SortElements. The node's own Value ends up as an empty
 * string.
 */
using System;
using Variant = LibSMXReport.Handler.Tools.Variant;

namespace LibSMXReport.Handler.Xml
{
    class NodePLC : Node
    {
        protected Node Offset;
        protected Node Count;
        protected Node CountMax;
        protected Node ClassID;
        protected Node ESize;
        protected Node EADefBase;
        protected Node EADef311;
        protected Node EADef312;
        protected Node ResetAlarm;

        public NodePLC(string name, Node parent)
            : base(name, parent)
        {
        }

        public override void Proceed()
        {
            string val = "";
            PLCHandler ph = null;
            int fileno = 0;
            Variant ret = null;
            bool mode = false;
            bool toc = false;
            bool safeplc2 = false;
            byte[] toctable = new byte[0];
            bool extended = false;
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }

            // The handler and binary are wired only when there is a parent; without one, ph stays
            // null and every handler call below is skipped. fileno defaults to 0 when the
            // attribute is absent or null.
            if (Parent != null)
            {
                ph = Tools.PLC;
                BinFileHandler bh;
                ph.SetAkkuHandler(ref Tools.Akku);
                ret = GetAttribute("fileno");
                if (ret != null && !ret.IsNull())
                    fileno = ret.ToInt();
                bh = Tools.GetBinary(fileno);
                ph.SetBinHandler(ref bh);
            }
            // The four layout children are evaluated only as a set; if any one is missing, none of
            // them is evaluated and Load is skipped.
            if (Offset != null && Count != null && CountMax != null && ESize != null)
            {
                Offset.Proceed();
                Count.Proceed();
                CountMax.Proceed();
                ESize.Proceed();
            }

            if (ClassID != null)
                ClassID.Proceed();

            // mode and toc take the attribute's boolean value, while extended and safeplc2 become
            // true whenever their attribute exists, whatever its value.
            ret = GetAttribute("mode");
            if (ret != null)
                mode = ret.ToBool();


            ret = GetAttribute("toc");
            if (ret != null)
                toc = ret.ToBool();

            ret = FindAttribute("extended");
            if (ret != null)
                extended = true;
            ret = GetAttribute("safeplc2");
            if (ret != null)
                safeplc2 = true;
            // The TOC table for the class id is fetched with a second argument of 0; when it
            // returns null, Load gets an empty array.
            if (ClassID != null && Tools.GetTocStructArray(ClassID.GetValue().ToInt(), 0) != null)
            {
                toctable = Tools.GetTocStructArray(ClassID.GetValue().ToInt(), 0);
            }

            if (ph != null && Offset != null && Count != null && CountMax != null && ESize != null)
                ph.Load(Offset.GetValue().ToInt(), ESize.GetValue().ToInt(), Count.GetValue().ToInt(), CountMax.GetValue().ToInt(), safeplc2, toctable, extended, mode, toc);
            // Each EADef child goes to its own slot: 0 for base, 1 for 311 and 2 for 312.
            if (EADefBase != null)
            {
                EADefBase.Proceed();
                if (ph != null) ph.LoadEADef(0, EADefBase.GetValue().ToInt());
            }
            if (EADef311 != null)
            {
                EADef311.Proceed();
                if (ph != null) ph.LoadEADef(1, EADef311.GetValue().ToInt());
            }
            if (EADef312 != null)
            {
                EADef312.Proceed();
                if (ph != null) ph.LoadEADef(2, EADef312.GetValue().ToInt());
            }
            // With a resetalarm child its value is passed on; without one, the parameterless
            // overload runs only when there is also no classid child.
            if (ResetAlarm != null)
            {
                ResetAlarm.Proceed();
                if (ph != null) ph.LoadResetAlarm(ResetAlarm.GetValue().ToInt(), safeplc2);
            }
            else if (ClassID == null && ph != null)
            {
                ph.LoadResetAlarm(safeplc2);
            }
            // Sorting runs after all loads have been made.
            if( ph != null)
            	ph.SortElements();
            Value = new Variant(val);
            Tools.ReportProgress();
        }

        /// <summary>
        /// A repeated name replaces the earlier child; unknown names go to the base.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("offset"))
            {
                Offset = n;
                return true;
            }
            else if (name.Equals("count"))
            {
                Count = n;
                return true;
            }
            if (name.Equals("countmax"))
            {
                CountMax = n;
                return true;
            }
            if (name.Equals("classid"))
            {
                ClassID = n;
                return true;
            }
            if (name.Equals("esize"))
            {
                ESize = n;
                return true;
            }
            if (name.Equals("eadefbase"))
            {
                EADefBase = n;
                return true;
            }
            if (name.Equals("eadef311"))
            {
                EADef311 = n;
                return true;
            }
            if (name.Equals("eadef312"))
            {
                EADef312 = n;
                return true;
            }
            if (name.Equals("resetalarm"))
            {
                ResetAlarm = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }
}
