/*
 * Connects MIRENO parameter data to the XML report node tree. NodeMIRENOExtLoad reads a
 * parameter-description file and an export file into the shared offset table. NodeMIRENOLoad
 * parses the parameter template while the tree is being parsed: it registers one MIRENOPrm per prm
 * element with Tools.MIRENO, and at Proceed it checks that the last parameter fits inside the
 * loaded binary. NodeMIRENOCount reports how many parameters are registered. NodeMIRENOPrm looks
 * up one parameter by the value of its index child and returns the field that its type attribute
 * names.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;


using SMXSharedLib;

namespace LibSMXReport.Handler.Xml.Mireno
{
    using Handler.Tools;

    /// <summary>
    /// Descriptor for PARAM_EXPORT and PARAM_DESCRIPTION File
    /// </summary>
    class NodeMIRENOExtLoad : Xml.Node
    {
        #region Variables/Properties
        /// <summary>
        /// Child nodes whose values give the file names; AcceptNode assigns them from the paramdesc
        /// and paramexport elements.
        /// </summary>
        protected Xml.Node FileParamDescription;
        protected Xml.Node FileExport;
        #endregion
        #region States
        public NodeMIRENOExtLoad(string name, Xml.Node parent)
            : base(name, parent)
        {
            FileParamDescription = null;
            FileExport = null;
        }
        #endregion
        #region Implemtation of Node class
        public override int Parse(XmlTextReader Reader)
        {
            // Creates the shared offset table during parsing, so that it exists before any node's
            // Proceed runs.
            if(Tools.Offsets == null) {
                Tools.Offsets = new OffsetTableHandler(1000, Tools);
            }
            return base.Parse(Reader);
        }
        public override void Proceed()
        {
            OffsetTableHandler offsets = Tools.Offsets;
            string fname = null;

            if (offsets == null)
            {
                offsets = new OffsetTableHandler(1000, Tools);
                Tools.Offsets = offsets;
            }

            // The description file is read before the export file. A child without a value is
            // skipped, but a value that is blank or "<empty>" (the text NodeSwitch yields when no
            // case matches) throws.
            if(FileParamDescription != null && FileParamDescription.GetValue() != null) {
                FileParamDescription.Proceed();
                fname = FileParamDescription.GetValue().ToText().Trim();
                if(fname.Length != 0 && (!fname.Equals("<empty>"))) {
                    offsets.ReadParamDescription(fname);
                }
                else {
                    throw new Exception("Invalid Parameter Description file ("+fname+")");
                }
            }
            if(FileExport != null && FileExport.GetValue() != null) {
                FileExport.Proceed();
                fname = FileExport.GetValue().ToText().Trim();
                if(fname.Length != 0 && (!fname.Equals("<empty>"))) {
                    offsets.ReadParamExport(fname);
                }
                else {
                    throw new Exception("Invalid Parameter Export file ("+fname+")");
                }
            }

            DoAccumulate();

            Tools.ReportProgress();
        }
        #endregion
        #region Protected function
        /// <summary>
        /// Takes paramdesc and paramexport children for itself and passes every other child to the
        /// base class.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if(name.Equals("paramdesc")) {
                FileParamDescription = n;
                return true;
            } else if(name.Equals("paramexport")) {
                FileExport = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
        #endregion
    }
    /// <summary>
    /// Descriptor for MIRENO.xml
    /// </summary>
    class NodeMIRENOLoad : Xml.Node
    {
        #region Variables/Properties
        /// <summary>
        /// Shown at Proceed when the last parameter ends beyond the binary's length.
        /// </summary>
        private static string PARAMETER_ERROR = "The parameter description template does not fit the binary file!\n\nDo you want to proceed anyway?";
        protected Xml.Node FileXML;
        protected Xml.Node Lang;
        protected Xml.Node NodeOffset;
        #endregion
        #region States
        public NodeMIRENOLoad(string name, Xml.Node parent)
            : base(name, parent)
        {
            FileXML = null;
            Lang = null;
        }
        #endregion
        #region Implemtation of Node class
        /// <summary>
        /// The MIRENO description is loaded during parse, so offsets exist before any node is
        /// processed.
        /// </summary>
        public override int Parse(XmlTextReader Reader)
        {
            int offset = 0;
            string name;
            Variant lang;
            // The base parse runs first so that AcceptNode has assigned the pmtfile, pmtlang and
            // offset children before they are used here.
            int ret = base.Parse(Reader);

            if (Lang != null)
            {
                Lang.Proceed();
                lang = Lang.GetValue();
            }
            else
            {
                // Without a pmtlang child, the language comes from the "language" setting.
                lang = Tools.Settings.Get("language");
            }
            // The first parameter starts at 0 unless an offset child gives another start.
            if (NodeOffset != null)
            {
                NodeOffset.Proceed();
                offset = NodeOffset.GetValue().ToInt();
            }
            // Without a MIRENO handler or a pmtfile child, nothing is loaded and the child count
            // from the base parse is returned.
            MIRENOHandler mireno = Tools.MIRENO;
            if (mireno == null)
                return ret;

            if (FileXML == null)
                return ret;
            FileXML.Proceed();
            XmlTextReader txtReader = new XmlTextReader(FileXML.GetValue().ToText());
            // With no resolver, the reader does not fetch external DTDs or entities that the
            // template references.
            txtReader.XmlResolver = null;

            while(txtReader.Read()) {
                name = NormalizeName(txtReader.Name);
                if(txtReader.NodeType == XmlNodeType.Element) {
                    if(name.Equals("prm")) {
                        // Each parameter gets the current running offset and the chosen language
                        // number.
                        MIRENOPrm prm = new MIRENOPrm(offset, lang.ToInt());
                        if(txtReader.HasAttributes) {
                            while(txtReader.MoveToNextAttribute()) {
                                name = txtReader.Name.ToLower();
                                if(name.Equals("nbr")) {
                                    // The nbr attribute becomes Index, which is used for sorting
                                    // and by FindParameter lookups; axis becomes Axis.
                                    prm.Index = new Variant(txtReader.Value).ToInt();
                                } else if(name.Equals("axis")) {
                                    prm.Axis = new Variant(txtReader.Value).ToInt();
                                }
                            }
                        }
                        prm.Parse(txtReader);
                        // Chains the offsets: starting at 0, an int32_t followed by a uint16_t
                        // gets offsets 0 and 4, and the next parameter starts at 6.
                        offset = prm.GetNextOffset();
                        mireno.AddParameter(prm);
                        ret++;
                    } else if(name.Equals("version")) {
                        // For version, templatecrc and cntprm, the next node is read and its text
                        // is stored only if it is a text node.
                        txtReader.Read();
                        if(txtReader.NodeType == XmlNodeType.Text) {
                            mireno.Version = txtReader.Value;
                        }
                    } else if(name.Equals("templatecrc")) {
                        txtReader.Read();
                        if(txtReader.NodeType == XmlNodeType.Text) {
                            mireno.CRCTemplate = txtReader.Value;
                        }
                    } else if(name.Equals("cntprm")) {
                        txtReader.Read();
                        if(txtReader.NodeType == XmlNodeType.Text) {
                            mireno.PrmCount = new Variant(txtReader.Value).ToInt();
                        }
                    }
                } else if(txtReader.NodeType == XmlNodeType.EndElement) {
                    if(name.Equals(ClassName)) {
                        return ret;
                    }
                }
            }
            // Runs when the template document has been read to its end.
            mireno.SortParameter();
            mireno.CalculateOffsets();
            return ret;
        }
        public override void Proceed()
        {
            MIRENOHandler mireno = Tools.MIRENO;
            if(mireno == null) {
                return;
            }

            // Compares the end of the last parameter with the binary length: a last parameter at
            // 100 of width 4 ends at 104, which exceeds a 102-byte binary.
            if(mireno.GetParameter(mireno.GetCount()-1).GetNextOffset() > Tools.GetBinary().GetLen())
            {
                if(DiMessageHelper.ShowMessage(PARAMETER_ERROR
                                              , "Validation Report"
                                              , MessageBoxButtons.YesNo
                                              , MessageBoxIcon.Warning) == DialogResult.No) {
                    // Answering No asks the tools to cancel; answering Yes continues with the
                    // mismatched template.
                    Tools.RequestCancel(true);
                }
            }

            DoAccumulate();

            Tools.ReportProgress();
        }
        #endregion
        #region Protected function
        protected override bool AcceptNode(string name, Node n)
        {
            // The pmtfile, pmtlang and offset children are taken here; other children go to the
            // base class.
            if(name.Equals("pmtfile")) {
                FileXML = n;
                return true;
            } else if(name.Equals("pmtlang")) {
                Lang = n;
                return true;
            } else if(name.Equals("offset")) {
                NodeOffset = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
        #endregion
    }

    class NodeMIRENOCount : Node
    {
        public NodeMIRENOCount(string name, Node parent)
            : base(name, parent)
        {
        }

        public override void Proceed()
        {
            MIRENOHandler mireno = Tools.MIRENO;
            if(mireno == null) {
                // With no MIRENO handler the count is a null value, not zero.
                Value = new Variant((string) null);
            } else {
                Value = new Variant(mireno.GetCount());
            }

            DoAccumulate();

            Tools.ReportProgress();
        }
    }
    /// <summary>
    /// Sets Handler using paramidx and binfile
    /// </summary>
    class NodeMIRENOPrm : Node
    {
        protected Node Index;

        public NodeMIRENOPrm(string name, Node parent)
            : base(name, parent)
        {
            Index = null;
        }

        public override void Proceed()
        {
            // If the node's condition is false, only progress is reported, and Value keeps
            // whatever it held before.
            if(!GetCondition()) {
                Tools.ReportProgress();
                return;
            }
            // Without an index child, no parameter lookup happens.
            if(Index != null) {
                Index.Proceed();
                Value = GetParamValue();
            }

            DoAccumulate();

            Tools.ReportProgress();
        }

        /// <summary>
        /// Returns null when no binary is loaded, when no parameter has the index value, when the
        /// type attribute is missing, or when the type is unrecognised.
        /// </summary>
        private Variant GetParamValue()
        {
            Variant ret = null;
            string type;
            Variant attr;
            
            MIRENOHandler mireno = Tools.MIRENO;
            MIRENOPrm prm = null;
            BinFileHandler bin;
            Variant param = Index.GetValue();

            bin = Tools.GetBinary();
            
            if (bin == null)
            {
                return null;
            }
            prm = mireno.FindParameter(param.ToInt());
            if(prm == null) {
                return null;
            }
            attr = GetAttribute("type");
            
            // type may not exist
            if (attr == null)
            {
                return null;
            }
            // The type is lowercased, so "Value" and "value" select the same field.
            type = attr.ToTextLower();

            if(type.Equals("visible")) {
                ret = new Variant(prm.Visible);
            } else if(type.Equals("value")) {
                // Only "value" reads the binary; the other types return metadata held on the
                // parameter.
                ret = prm.GetValue(ref bin);
            } else if(type.Equals("index")) {
                ret = new Variant(prm.Index);
            } else if(type.Equals("unit")) {
                ret = new Variant(prm.Unit);
            } else if(type.Equals("name")) {
                ret = new Variant(prm.Name);
            } else if(type.Equals("table")) {
                // "table" returns the shortened ID from GetIDShort, and "path" returns the part
                // after the first '/'.
                ret = new Variant(prm.GetIDShort());
            } else if(type.Equals("desc")) {
                ret = new Variant(prm.Description);
            } else if(type.Equals("path")) {
                ret = new Variant(prm.GetPath());
            } else if(type.Equals("axis")) {
                ret = new Variant(prm.Axis);
            }
            else
            {
                return null;
            }
            return ret;
        }
        protected override bool AcceptNode(string name, Node n)
        {
            if(name.Equals("index")) {
                Index = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }
    }
}
