/*
 * Concatenates its original value and the text of each child into one string, stores it as Value
 * and, when the node has attributes, files it in Tools.Pdf under the first attribute's value. Two
 * attribute values, HiSide and IDofTHEdevice, also parse the text into static integer fields on
 * ReportGenerator.
 */
using System;
using Variant = LibSMXReport.Handler.Tools.Variant;

namespace LibSMXReport.Handler.Xml
{
    class NodePdf : Node
    {
        protected Node Table;
        protected Node CName;
        protected Node CValue;
        protected Node CUnit;
        protected Node CIndex;

        public NodePdf(string name, Node parent)
            : base(name, parent)
            {
            }
   

        public override void Proceed()
        {
            // The original value is read before the condition check but is only used when the
            // condition holds; a null original value contributes nothing.
            Variant ret = GetOriginalValue();
            string retRaw = "";
            if (!ret.IsNull())
                retRaw += ret.ToText();
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }
            foreach (Node node in Nodes)
            {
                node.Proceed();
                retRaw += node.GetValue().ToText();
            }
           
            Value = new Variant(retRaw);
            // Only the first attribute counts, and its value is the key.
            if (Attributes.Count > 0)
                Tools.Pdf.Add(Attributes[0].Value.ToText(), retRaw);
            if (Attributes.Count > 0 && Attributes[0].Value.ToText() == "HiSide")
            {
                // int.TryParse sets the field to 0 when the text isn't an integer, e.g. '12' gives
                // 12 and '12a' gives 0.
                int.TryParse(retRaw, out ReportGenerator.DeviceHiSide);
            }
            if (Attributes.Count > 0 && Attributes[0].Value.ToText() == "IDofTHEdevice")
            {
                int.TryParse(retRaw, out ReportGenerator.IDofTHEdevice);
            }
            // These children are evaluated only when all five are present, in the order name,
            // value, unit, table, prmno.
            if (Table != null && CName != null && CValue != null && CUnit != null && CIndex != null)
            {
                CName.Proceed();
                CValue.Proceed();
                CUnit.Proceed();
                Table.Proceed();
                CIndex.Proceed();
                var tempTable = Table.GetValue().ToText();
                var tempCName = CName.GetValue().ToText();
                var tempCIndex= CIndex.GetValue().ToText();
                var tempCUnit = CUnit.GetValue().ToText();
                var tempCval = CValue.GetValue().ToText();
            }
            DoAccumulate();
            Tools.ReportProgress();
        }

        /// <summary>
        /// The child named prmno fills CIndex, table, name, value and unit fill their matching
        /// fields, and unknown names go to the base.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("table"))
            {
                Table = n;
                return true;
            }
            else if (name.Equals("name"))
            {
                CName = n;
                return true;
            }
            else if (name.Equals("value"))
            {
                CValue = n;
                return true;
            }
            else if (name.Equals("unit"))
            {
                CUnit = n;
                return true;
            }
            else if (name.Equals("prmno"))
            {
                CIndex = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }
}
