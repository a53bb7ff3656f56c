/*
 * A report node that answers one question, chosen by its "type" attribute, about the offset-table
 * parameter whose number comes from its "index" child node. Proceed evaluates the index child
 * first. GetParamValue then looks the parameter up in Tools.Offsets, reads from Tools.GetBinary
 * when needed, and stores the answer in Value before DoAccumulate runs.
 */
using System;
using System.Linq;
using LibSMXReport.Handler.Xml;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.OffsetTable
{
    class NodeMIRENOExt : Node
    {
        /// <summary>
        /// Set by AcceptNode when a child named index is attached. It stays null otherwise, and
        /// then every command except count yields null.
        /// </summary>
        protected Node Index;

        public NodeMIRENOExt(string name, Node parent) : base(name, parent)
        {
            Index = null;
        }

        /// <summary>
        /// Progress is reported on both paths, so a skipped node still counts once.
        /// </summary>
        public override void Proceed()
        {
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }
            if (Index != null)
                Index.Proceed();
            Value = GetParamValue();
            DoAccumulate();
            Tools.ReportProgress();
        }

        /// <summary>
        /// Returns null when type is missing, the index node or binary is absent, no parameter
        /// exists at that number, or GetParamPeXml finds nothing for its path. The count command
        /// needs none of these and returns the table's count.
        /// </summary>
        private Variant GetParamValue()
        {
            Variant result = null;
            string _command;
            Variant _commandV;
            OffsetTableHandler _ot = Tools.Offsets;
            LabelledOffsetEntry _offset=null;
            BinFileHandler _bin;
            Variant _index;
            PeXmlParam _pp = null;
            _commandV = GetAttribute("type");
            if (_commandV == null)
                return null;
            // Commands are compared lower-case, so type="Value" and type="value" act alike.
            _command = _commandV.ToTextLower();
            if (_command.Equals("count"))
            {
                result = new Variant(_ot.GetCount());
                return result;
            }
            if (Index != null)
                _index = Index.GetValue();
            else
                return null;
            _bin = Tools.GetBinary();
            if (_bin == null)
                return null;
            _offset = _ot.GetParam(_index.ToInt());
            // For the OEM02 configuration the shared entry's Path is rewritten in place, so later
            // lookups through the same entry also see the rewritten path. Repeating the Replace
            // changes nothing further.
            if (_offset != null && ReportGenerator.CfgType == "OEM02")
                _offset.Path = _offset.Path.Replace("MIRENO", "Assist");
            if (_offset == null)
                return null;
            _pp = _ot.GetParamPeXml(_offset.Path);
            if (_pp != null)
            {
                if (_command.Equals("visible"))
                {
                    result = new Variant(_offset.Visible);
                }
                else if (_command.Equals("internal"))
                {
                    result = new Variant(_offset.Internal);
                }
                else if (_command.Equals("paramtype"))
                {
                    result = new Variant(_offset.ParamType);
                }
                else if (_command.Equals("roundfkt"))
                {
                    result = new Variant(_offset.RoundFkt);
                }
                else if (_command.Equals("value"))
                {
                    // The value command reads and converts the bits through
                    // LabelledOffsetEntry.GetValue, including the List and Dict label lookups.
                    result = _offset.GetValue(ref _bin);
                }
                else if (_command.Equals("modified"))
                {
                    result = new Variant(_offset.Modified);
                }
                else if (_command.Equals("offset"))
                {
                    result = new Variant(_offset.ByteOffset);
                }
                else if (_command.Equals("index"))
                {
                    result = new Variant(_offset.Index);
                }
                else if (_command.Equals("unit"))
                {
                    result = new Variant(_offset.Unit);
                }
                else if (_command.Equals("table"))
                {
                    result = new Variant(_offset.Table);
                }
                else if (_command.Equals("path"))
                {
                    result = new Variant(_offset.Path);
                }
                else if (_command.Equals("normfkt"))
                {
                    result = new Variant(_offset.NormFkt);
                }
                else if (_command.Equals("normstyle"))
                {
                    result = new Variant(_offset.NormStyle);
                }
                else if (_command.Equals("normconstfactor"))
                {
                    result = new Variant(_offset.NormConstFaktor);
                }
                else if (_command.Equals("axis"))
                {
                    if (_pp != null)
                        result = new Variant(_pp.Axis);
                    else
                        result = new Variant(_offset.Axis - 1);
                }
                else if (_command.Equals("disptext"))
                {
                    result = new Variant(_offset.DispText);
                }
                else if (_command.Equals("usertext"))
                {
                    string _ut = "";
                    if (_pp != null)
                        _ut = _pp.DispText;
                    if (_ut.Length == 0)
                        _ut = _offset.DispText;
                    if (_ut.ToLower().Equals("<null>"))
                        _ut = _offset.DispText;
                    result = new Variant(_ut);
                }
                else if (_command.Equals("typ"))
                {
                    result = new Variant(_offset.Typ);
                }
                else if (_command.Equals("displaycondition"))
                {
                    result = _offset.GetDisplayCondition(ref _bin);
                }
                else
                {
                    // Any other command is treated as a path token. For type "drive" and path
                    // ".../drive-2/..." the result is "2", or null when the path lacks the token.
                    result = _offset.GetPathComponent(_command);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps the child named index for this node's own use instead of passing it to the base
        /// class.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("index"))
            {
                Index = n;
                return true;
            }
            return base.AcceptNode(name,n);
        }
    }
}
