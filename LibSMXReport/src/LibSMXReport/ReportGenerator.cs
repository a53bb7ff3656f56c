/*
 * Runs report generation on top of one shared HandlerHub. Callers first set file paths, settings,
 * binaries, parameter tables and TOC structures. Parse then reads the Translate XML and the report
 * XML into a single Node tree and loads device definitions. RunPDF or RunExcel writes a log
 * header, parses if needed, walks the tree with Proceed and hands the result to the PDF or Excel
 * handler, which fills OutStream. Failures are pushed onto HHub.Errors rather than thrown, and the
 * run methods stop once Errors.Fine is false. CfgType, DeviceType, FW_5 and IsTOC are static, so
 * every instance shares them.
 */
using System;
using System.IO;
using System.Linq;
using LibSMXReport.Handler;
using LibSMXReport.Handler.Tools;
using SMXSharedLib;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using SMXSharedLib.Controls;
using LibSMXReport.Handler.Xml;
using LibSMXReport.Handler.PLC;
using LibSMXReport.Handler.Devices;
using System.Xml.Linq;
using SMXSharedLib.SharedEnums;

namespace LibSMXReport
{
    /// <summary>
    /// The fixed Guid gives this class a stable COM identity, so it should not change once clients
    /// are registered against it.
    /// </summary>
    [Guid("5573BA9A-4D79-441B-B1AC-33E646E4E7BE")]
    public class ReportGenerator : IFReportGenerator
    {
        /// <summary>
        /// The selected value is kept in the static CurrentReportType by SetReportType and is also
        /// stored as the "type" setting.
        /// </summary>
        public enum ReportType { unknown, pdf, excel };

        /// <summary>
        /// Fixed text that GetVersionString places between "REP-" and the assembly version.
        /// </summary>
        private const string BUILD_DATE = "170322";       
        /// <summary>
        /// Static, so the last SetReportType call on any instance sets the type that every
        /// instance's GetReportType returns.
        /// </summary>
        public static ReportType CurrentReportType;

        string FileBinary;
        string FileTemplate;
        string FileXML;
        string TranslateXML;
        /// <summary>
        /// Filled by Pdf.Generate in RunPDF, by Excel.Save in RunExcel or by CompleteReport, and
        /// returned by GetOutputStream.
        /// </summary>
        public MemoryStream OutStream;        
        /// <summary>
        /// Read back through the ProgressPercentage property; no method in this class writes it.
        /// </summary>
        public int ProgressPercentageValue;

        string FileName;
        /// <summary>
        /// Starts empty rather than null, so the Length checks in RunPDF and RunExcel work before
        /// SetOutput is called.
        /// </summary>
        string FileOutput = "";
        string PathData;
        /// <summary>
        /// Static and set only by SetCfgType; SetTranslate forwards its current value to the PDF
        /// handler.
        /// </summary>
        public static string CfgType;

        /// <summary>
        /// Set to true after a run when the "servo_one" setting exists; this class never sets it
        /// back to false.
        /// </summary>
        public bool ShowDialogs;
        public static string DeviceType;
        public static int DeviceHiSide;
        public static bool FW_5;
        public static int IDofTHEdevice;
        public static bool IsTOC;

        /// <summary>
        /// Created in the four-argument constructor, which every other constructor chains to, so it
        /// holds errors, settings, handlers and progress for the whole lifetime of the instance.
        /// </summary>
        HandlerHub HHub;
        /// <summary>
        /// Root of the parsed tree; stays null until Parse succeeds, and the run methods skip
        /// Proceed while it is null.
        /// </summary>
        Node MainNode;

        /// <summary>
        /// Node and step counts of the report XML, taken from Parse; Nodes == 0 makes RunPDF and
        /// RunExcel call Parse themselves, and Steps becomes HHub.ProgressMax.
        /// </summary>
        int Steps;
        int Nodes;

        /// <summary>
        /// The same counts taken right after the Translate XML is parsed into the root.
        /// </summary>
        int StepsT;
        int NodesT;

        /// <summary>
        /// Private copy of the array given to the byte-array constructor, so later changes the
        /// caller makes to its own array do not reach it.
        /// </summary>
        byte[] ByteBinary;

        public ReportGenerator()
            : this(null, null, null)
        {
            ByteBinary = null;
        }

        public ReportGenerator(string Binary)
            : this(Binary, null, null)
        {
            ByteBinary = null;
        }

        /// <summary>
        /// Binary must not be null, because Binary.Length is read before anything else; a 4-byte
        /// input gives a new 4-byte array with the same values, and FileBinary is cleared.
        /// </summary>
        public ReportGenerator(byte[] Binary)
            : this(null, null, null)
        {
           
            ByteBinary = new byte[Binary.Length];
            Array.Copy(Binary,ByteBinary, ByteBinary.Length);
            FileBinary = null;
        }        

        /// <summary>
        /// HHub must exist before SetXML runs, since SetXML calls SetTranslate, which reads
        /// HHub.Pdf. That is why the hub, the cleared cancel flag, the empty Excel and worker
        /// slots, the offset table and the empty TOC list are all set up first.
        /// </summary>
        public ReportGenerator(string Binary, string XML, string Template)
        {
            FileBinary = Binary;
            FileTemplate = Template;
            FileXML = XML;
            PathData = null;
            
            MainNode = null;
            Steps = 0;
            Nodes = 0;

            HHub = new HandlerHub();
            HHub.RequestCancel(false);
            HHub.Excel = null;
            HHub.Worker = null;
            HHub.Offsets = new OffsetTableHandler(1000, HHub);
            HHub.ListOfToc = new List<HandlerHub.TocStructure>();
            if (XML != null) SetXML(XML);
        }

        /// <summary>
        /// Number of exceptions collected so far, or 0 without a hub.
        /// </summary>
        public int GetErrorCount()
        {
            if (HHub != null)
            {
                return HHub.Errors.Count;
            }
            return 0;
        }
        /// <summary>
        /// Returns the hub's list of collected exceptions, or a new empty list when there is no
        /// hub.
        /// </summary>
        public LinkedList<Exception> GetErrors()
        {
            if (HHub != null)
            {
                return HHub.Errors.GetList();
            }
            return new LinkedList<Exception>();
        }
        /// <summary>
        /// Lets callers record their own failures in the same list that makes the run methods stop.
        /// </summary>
        public void AddError(Exception ex)
        {
            HHub.Errors.Push(ex);
        }


         
        /// <summary>
        /// Parse - Process the XML file and call the functions to do the operation
        /// </summary>
        public int Parse()
        {
            // Returns -1 when no XML path is set or when any step throws, with the exception
            // pushed onto HHub.Errors; otherwise returns the node count of the report XML.
            if (FileXML == null) return -1;
            try
            {
                // A new root is made on every call, so parsing again throws away the previous
                // tree.
                MainNode = new Node("XML", null, null, ref HHub);
                // Clears the static PLC TOC address table before parsing fills it again; the table
                // is shared by every instance.
                PLCDictionary.PLCAdressesTOC2.Clear();
                //Parse Translate
                XmlTextReader XTR = new XmlTextReader(TranslateXML);
                // With no resolver, external references in the XML are not fetched while it is
                // read.
                XTR.XmlResolver = null;
                // The Translate XML is parsed into the root first, and the report XML then goes
                // into the same root.
                NodesT = MainNode.Parse(XTR);
                StepsT = MainNode.GetSteps();
                //Parse XML
                XTR.Close();
                XTR = new XmlTextReader(FileXML);
                XTR.XmlResolver = null;
                Nodes = MainNode.Parse(XTR);
                Steps = MainNode.GetSteps();
                XTR.Close();
                // Any XML path that contains "ReportStructM.xml" keeps the current static device
                // list; every other path replaces DeviceDictionary.Devices.
                if (!FileXML.Contains("ReportStructM.xml"))
                {
                    DeviceDictionary.Devices = loadDevices(FileXML);
                }
            }
            catch (Exception ex)
            {
                HHub.Errors.Push(ex);
                return -1;
            }
            return Nodes;
        }

        /// <summary>
        /// Makes two passes over the whole document. The first collects each EAdefinition under
        /// DeviceDictionary/EAdefinitions into a list keyed by its ID. The second builds a DeviceEA
        /// for each DeviceEA child of DeviceDictionary, resolving its Inputs and Outputs text
        /// against those lists. Only direct children are checked at each level below a
        /// DeviceDictionary element.
        /// </summary>
        private DeviceEA[] loadDevices(string FileXML)
        {
            XDocument doc = XDocument.Load(FileXML, LoadOptions.SetLineInfo);
            Dictionary<string, List<DeviceEAName>> eAdefinitions = new Dictionary<string, List<DeviceEAName>>();

            foreach (XElement el in doc.Descendants())
            {
                if (el.Name.LocalName.Equals("DeviceDictionary"))
                {
                    foreach (XElement node in el.Elements())
                    {
                        if (node.Name.LocalName.Equals("EAdefinitions"))
                        {
                            foreach (XElement eAdefinition in node.Elements())
                            {
                                if (eAdefinition.Name.LocalName.Equals("EAdefinition"))
                                {
                                    string name = "";
                                    List<DeviceEAName> list = new List<DeviceEAName>();
                                    foreach (XElement innerchild in eAdefinition.Elements())
                                    {
                                        if (innerchild.Name.LocalName.Equals("EAName"))
                                        {
                                            // The text is in the form "decimals;variable":
                                            // "2;Speed" gives DeviceEAName(GetVariable("Speed"),
                                            // 2).
                                            string[] split = innerchild.Value.Trim().Split(';');
                                            int decimalPlaces = -1;
                                            // Entries whose first part is not an integer, or that
                                            // do not split into exactly two parts, are dropped.
                                            // Split always returns at least one element, so
                                            // split[0] exists.
                                            if (int.TryParse(split[0], out decimalPlaces) && split.Length == 2)
                                            {
                                                DeviceEAName part = new DeviceEAName(HandlerHub.GetVariable(split[1]), decimalPlaces);
                                                list.Add(part);
                                            }
                                        }
                                        else if (innerchild.Name.LocalName.Equals("ID"))
                                        {
                                            name = innerchild.Value;
                                        }
                                    }
                                    // Dictionary.Add throws on a duplicate ID, which includes two
                                    // definitions that both lack an ID and so share "". Parse then
                                    // catches it, records it and returns -1.
                                    eAdefinitions.Add(name, list);
                                }
                            }
                        }
                    }
                }
            }

            List<DeviceEA> Devs = new List<DeviceEA>();
            foreach (XElement el in doc.Descendants())
            {
                if (el.Name.LocalName.Equals("DeviceDictionary"))
                {
                    foreach (XElement node in el.Elements())
                    {
                        if (node.Name.LocalName.Equals("DeviceEA"))
                        {
                            // A device without an ID element keeps id null, so TryParse fails and
                            // the device is skipped. Missing Inputs or Outputs are passed on as
                            // null.
                            string id = null;
                            string name = null;
                            DeviceEAName[] inputs = null;
                            DeviceEAName[] outputs = null;
                            foreach (XElement child in node.Elements())
                            {
                                if (child.Name.LocalName.Equals("ID"))
                                {
                                    id = child.Value;
                                }
                                else if (child.Name.LocalName.Equals("Name"))
                                {
                                    name = child.Value;
                                }
                                else if (child.Name.LocalName.Equals("Inputs"))
                                {
                                    inputs = parseDeviceEAName(child.Value, eAdefinitions);
                                }
                                else if (child.Name.LocalName.Equals("Outputs"))
                                {
                                    outputs = parseDeviceEAName(child.Value, eAdefinitions);
                                }
                            }
                            int type;
                            // Only devices whose ID parses as an integer are kept; that integer
                            // becomes the device type.
                            if (int.TryParse(id, out type))
                            {
                                DeviceEA d = new DeviceEA(name, type, inputs, outputs);
                                Devs.Add(d);
                            }
                        }
                    }
                }
            }
            return Devs.ToArray();
        }

        /// <summary>
        /// When the text exactly matches a definition ID, that definition's list is returned as a
        /// new array. Otherwise the text is split on ';' and each part becomes a variable whose
        /// decimal places equal its position: "A;B;C" gives A with 0, B with 1 and C with 2.
        /// </summary>
        private DeviceEAName[] parseDeviceEAName(string value, Dictionary<string, List<DeviceEAName>> eAdefinitions)
        {
            List<DeviceEAName> inputs = new List<DeviceEAName>();
            // The lookup uses the untrimmed text, while the fallback split trims it, so
            // surrounding whitespace keeps a definition from being matched.
            if (eAdefinitions.ContainsKey(value))
            {
                eAdefinitions.TryGetValue(value, out inputs);
            }
            else
            {
                int decimalPlaces = 0;
                foreach (string part in value.Trim().Split(';'))
                {
                    inputs.Add(new DeviceEAName(HandlerHub.GetVariable(part), decimalPlaces));
                    decimalPlaces++;
                }
            }
            return inputs.ToArray();
        }

        /// <summary>
        /// ProgressPercentage - Give progress
        /// </summary>
        public int ProgressPercentage
        {
            get
            {
                return ProgressPercentageValue;
            }
        }

        /// <summary>
        /// RunStandalone - Invoke the progress worker and generate the report
        /// </summary>
        public int RunStandalone()
        {
            // Runs without a preset file type.
            return RunStandalone(null);
        }
  
        /// <summary>
        /// Logging is turned on when the "log" setting exists. The frmWorker gets this generator
        /// and the file type, and its result becomes the return value.
        /// </summary>
        public int RunStandalone(ReportFileType? fileType)
        {
            bool hasLoggingEnabled=false;
            if (HHub != null)
            {
                if (HHub.Settings.Contains("log"))
                {
                    hasLoggingEnabled = true;
                }
            }
            frmWorker wrk = new frmWorker(this, "Report", hasLoggingEnabled);
            wrk.Run(fileType);
            return wrk.GetResult();
        }

        public void RunPDF()
        {
            // The setting picks the device family: without a normalised offset table the device is
            // "modular"; with one it is "compact". FW_5 is reset here and set to true only for a
            // compact device with firmware 5; it is static, so it is shared across instances.
            FW_5 = false;
            if (!HHub.Settings.Get("NormilizedOffsetTable").ToBool())
            {
                DeviceType = "modular";
            }
            else
            {
                if (HHub.Settings.Get("FIRMWARE_VERSION").ToText().StartsWith("5"))
                {
                    FW_5 = true;
                }
                DeviceType = "compact";
            }
            // The "language" setting is read as an integer and passed to the PDF handler before
            // the log header is written.
            HHub.Pdf.SetLanguage(HHub.Settings.Get("language").ToInt());

            bool retry = true;
            if (HHub == null) return;
            if (!HHub.Errors.Fine) return;

            HHub.WriteLog("*** Report Generator Log ***\n");
            HHub.WriteLog(DateTime.Now.ToString() + "\n\n");

            HHub.WriteLog("Binary: " + FileBinary + "\n");
            HHub.WriteLog("Template: " + FileTemplate + "\n");
            HHub.WriteLog("XML: " + FileXML + "\n");
            HHub.WriteLog("Output: " + FileOutput + "\n\n");

            HHub.WriteLog("Lib: " + GetVersion().ToString() + "\n");


            HHub.WriteLog("****************************\n");

            // Parses here only if Parse has not yet produced nodes. A failed Parse leaves Nodes at
            // 0 and pushes an error, so the Fine check right after returns.
            if (Nodes == 0)
            {
                Parse();
            }
            if (!HHub.Errors.Fine) return;

            HHub.WriteLog(Nodes.ToString() + " Nodes, " + Steps.ToString() + " Steps\n\n");

#region wait for spire
            // A PDF handler is created only when none exists, so settings already mirrored into an
            // existing one are kept.
            if(HHub.Pdf == null)
            {
                    HHub.Pdf = new PdfFileHandler();  
            }
            if (HHub.Pdf == null)
            { 
                retry = false;
                return;
            }
#endregion

            // There is no retry branch in this loop: it either runs once and stops, or returns when
            // Errors.Fine is false. Progress and cancel state are reset before each pass.
            while (retry)
            {
                HHub.ResetProgress();
                HHub.RequestCancel(false);

                // Progress is measured against the step count from Parse.
                HHub.ProgressMax = Steps;

               

                if (HHub.Errors.Fine)
                {
                 
                    if (MainNode != null)
                    {
                        HHub.WriteLog("Proceeding...");
                        // Walking the tree fills the hub's handlers. The accumulator, device and
                        // settings dumps that follow go into the log only.
                        MainNode.Proceed();
                        HHub.WriteLog("done.\n\n");

                        HHub.WriteLog(HHub.Akku.ToString());
                        HHub.WriteLog(HHub.Devices.ToString());
                        HHub.WriteLog(HHub.Settings.ToString());
                    }

                    HHub.ReportProgressComplete();

                    retry = false;
                }
                else
                {
                    return;
                }

            }
            // Forces the .pdf extension while keeping folder and base name: "C:\out\report.xlsx"
            // becomes "C:\out\report.pdf". An empty output path stays empty.
            if (FileOutput.Length != 0)
            {
                FileOutput = Path.GetDirectoryName(FileOutput) + "\\" + Path.GetFileNameWithoutExtension(FileOutput) + ".pdf";
            }
            // The "mireno_mode" setting is passed as text together with the output path, and the
            // handler writes the result into OutStream.
            HHub.Pdf.Generate(out OutStream, GetSetting("mireno_mode").ToString(), FileOutput);

            if (HHub.Settings.Contains("servo_one"))
            {
                ShowDialogs = true;
            }
        }
        /// <summary>
        /// Follows the same header, lazy parse and Proceed steps as RunPDF, but without setting
        /// DeviceType or FW_5. The loop repeats only when loading the template fails and the user
        /// chooses Retry.
        /// </summary>
        public void RunExcel()//Excel
        {
            HHub.Pdf.SetLanguage(HHub.Settings.Get("language").ToInt());
            Exception preEx;
            bool retry = true;
            if (HHub == null) return;
            if (!HHub.Errors.Fine) return;

            HHub.WriteLog("*** Report Generator Log ***\n");
            HHub.WriteLog(DateTime.Now.ToString() + "\n\n");

            HHub.WriteLog("Binary: " + FileBinary + "\n");
            HHub.WriteLog("Template: " + FileTemplate + "\n");
            HHub.WriteLog("XML: " + FileXML + "\n");
            HHub.WriteLog("Output: " + FileOutput + "\n\n");

            HHub.WriteLog("Lib: " + GetVersion().ToString() + "\n");

            HHub.WriteLog("****************************\n");

            if (Nodes == 0)
            {
                Parse();
            }
            if (!HHub.Errors.Fine) return;

            HHub.WriteLog(Nodes.ToString() + " Nodes, " + Steps.ToString() + " Steps\n\n");


            while (retry)
            {
                if (HHub.Excel == null)
                {
                    // The Excel handler is created once, gets a reference to the hub's PDF
                    // handler, and is kept when the loop repeats.
                    HHub.Excel = new ExcelFileHandler(ref HHub.Pdf);

                }
                if (HHub.Excel == null)
                {
                    DiMessageHelper.ShowMessage("Unable to automate Excel!\nPlease make sure, Excel is installed properly.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    retry = false;
                    return;
                }
                #region Loading Workbook + Headers
                // LoadWorkbook returns its failure instead of throwing. The headers below are
                // still written before that result is checked.
                preEx = HHub.Excel.LoadWorkbook(FileTemplate);
                HHub.WriteLog("Workbook loaded. \n\n");
                ExcelFileHandler.Cell[] Headers = new ExcelFileHandler.Cell[]
                {
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Installation")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Customer")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Supplier")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Installer")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Version")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Phone1")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_AKZ")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Fax1")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_FunctionalCharacteristic")),
                    new ExcelFileHandler.Cell(HHub.Settings.Get("Fld_Des_Desc"))
                };

                if (FileOutput.Length != 0)
                {
                    // Forces .xlsx the same way RunPDF forces .pdf. Repeating it on a retry gives
                    // the same path.
                    FileOutput = Path.GetDirectoryName(FileOutput) + "\\" + Path.GetFileNameWithoutExtension(FileOutput) + ".xlsx";
                }

                // Writes the ten header settings into column 6, rows 1 to 10, of sheet "Text": i =
                // 0 puts Fld_Des_Installation in row 1, and i = 9 puts Fld_Des_Desc in row 10. The
                // sheet is selected again before each cell.
                for (int i = 0; i < 10; i++)
                {
                    HHub.Excel.GetSheet("Text", false);
                    HHub.Excel.SetCell(i + 1, 6, Headers[i]);
                }
                #endregion

                if (preEx != null)
                {
                    // Retry leaves retry true, so the workbook is loaded again. Cancel ends the
                    // loop and records the load error, and nothing is saved.
                    if (DiMessageHelper.ShowMessage(preEx.Message, "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        retry = false;
                        HHub.Errors.Push(preEx);
                    }

                }
                else
                {
                    HHub.ResetProgress();
                    HHub.RequestCancel(false);

                    HHub.ProgressMax = Steps;



                    if (HHub.Errors.Fine)
                    {
                    
                        #region WriteToCells
                        if (MainNode != null)
                        {
                            HHub.WriteLog("Proceeding...");
                            MainNode.Proceed();
                            HHub.WriteLog("done.\n\n");

                            HHub.WriteLog(HHub.Akku.ToString());
                            HHub.WriteLog(HHub.Devices.ToString());
                            HHub.WriteLog(HHub.Settings.ToString());
                        }
                        #endregion

                        // Polish runs after Proceed has filled the cells and before Save writes
                        // OutStream and the output file.
                        HHub.Excel.Polish();
                        HHub.Excel.Save(out OutStream, FileOutput);
                        HHub.ReportProgressComplete();

                        retry = false;
                    }
                    else
                    {
                        // When errors are present, the loop ends without Proceed or Save.
                        retry = false;
                    }
                }
            }
            if (HHub.Settings.Contains("servo_one"))
            {
                ShowDialogs = true;
            }
        }

        /// <summary>
        /// Runs the shared evaluation and converts the resulting Variant to a double.
        /// </summary>
        public double evaluateDoubleValueByTemplate(string value,XmlNode formula)
        {
            return evaluateValueByTemplate(value,formula).ToDouble();
        }
        /// <summary>
        /// Runs the shared evaluation and converts the resulting Variant to text.
        /// </summary>
        public string evaluateStringValueByTemplate(string value, XmlNode formula)
        {
            return evaluateValueByTemplate(value, formula).ToText();
        }
        /// <summary>
        /// The formula node is changed in place: Math/Value gets the value, and every "{Value}"
        /// text leaf is replaced. On a later call with the same node, only Math/Value is updated,
        /// since the placeholders are gone. The node is then serialized, parsed into a new tree
        /// that shares HHub, and run.
        /// </summary>
        Variant evaluateValueByTemplate(string value, XmlNode formula)
        {
            if(formula.SelectSingleNode("Math")!=null&&formula.SelectSingleNode("Math").SelectSingleNode("Value")!=null)
            {
                formula.SelectSingleNode("Math").SelectSingleNode("Value").InnerText = value.ToString();
            }
            SetValueToFormula(formula, "{Value}", value);
            XmlTextReader XTR = new XmlTextReader(GenerateStreamFromString(formula.OuterXml));
            XTR.XmlResolver = null;
            Node Axclusive = new Node("XML", null, null, ref HHub);
            Axclusive.Parse(XTR);
            Axclusive.Proceed();

            // The result is the first child of the first child of the new root, so the formula's
            // top element must have at least one child node.
            return Axclusive.Nodes[0].Nodes[0].GetValue();
        }

        /// <summary>
        /// Walks the node recursively and changes only leaf nodes whose whole value equals the
        /// mask. A text such as "x {Value}" stays unchanged, and empty elements have a null value
        /// and never match. Returns the same node it was given.
        /// </summary>
        XmlNode SetValueToFormula(XmlNode formula, string mask, string value)
        {
            foreach(XmlNode child in formula.ChildNodes)
            {
                if (child.HasChildNodes)
                {
                    SetValueToFormula(child, mask, value);
                }
                else
                {
                    if (mask.Equals(child.Value))
                    {
                        child.Value = value;
                    }
                }
            }
            return formula;
        }
        /// <summary>
        /// The writer is flushed but not disposed, since disposing it would close the stream. The
        /// position is reset to 0 so the XML reader starts at the beginning. The text is encoded
        /// with the StreamWriter default, UTF-8.
        /// </summary>
        internal Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
        /// <summary>
        /// Only an existing Excel handler can produce the stream; in every other case the out value
        /// is null.
        /// </summary>
        public void Save(out MemoryStream OutStream)
        {
            if ((HHub != null) && (HHub.Excel != null))
            {
                HHub.Excel.Save(out OutStream);
            }
            else
            {
                OutStream = null;
            }
        }

        /// <summary>
        /// Passes the flag to each handler that exists; the Excel handler also gets the current
        /// output path.
        /// </summary>
        public void SetVisible(bool vis)
        {
            if ((HHub != null) && (HHub.Pdf != null))
            {
                HHub.Pdf.Visible(vis);
            }
            if((HHub != null) && (HHub.Excel != null))
            {
                HHub.Excel.Visible(vis, FileOutput);
            }
        }

        /// <summary>
        /// Passes the TOC request to the hub and also returns the offset the hub reports.
        /// </summary>
        public byte[] GetTocStructArrayWithOffset(int classid, int index, out int offset)
        {
            return HHub.GetTocStructArrayWithOffset(classid, index, out offset);
        }
        public byte[] GetTocStructArray(int classid, int index)
        {
            return HHub.GetTocStructArray(classid, index);
        }
        public byte[] GetTocStructArray(int classid, int index, int headindex)
        {
            return HHub.GetTocStructArray(classid, index, headindex);
        }
        public void SetTocStructArray(int classid, int index,int offset,int len,int value)
        {
            HHub.SetTocStructArray(classid, index,offset,len,value);
        }



        public void Quit()
        {
            if ((HHub != null) && (HHub.Excel != null))
            {
                HHub.Excel.Quit();
            }
        }

        /// <summary>
        /// The cancel flag is cleared again at the start of each pass in RunPDF and RunExcel, so a
        /// cancel sent before a run starts has no effect on it.
        /// </summary>
        public void Cancel()
        {
            if (HHub != null)
            {
                HHub.RequestCancel(true);
            }
        }

        /// <summary>
        /// Combines the three byte arrays through the PDF handler with the current "language"
        /// setting and vendor ID. It writes OutStream and returns 1 on success or 0 otherwise, and
        /// it needs HHub.Pdf to exist.
        /// </summary>
        public int GenerateCompleteReport(byte[] Validation, 
                                byte[] Export, 
                                byte[] MIRENO,
                                int VendorID = 0)
        { 
            if (HHub.Pdf.oPDF.CompleteReport(Validation,
                                            Export,
                                            MIRENO,
                                            out OutStream, HHub.Settings.Get("language"),VendorID))
            {
                return 1;
            }
            return 0;
        }
        public void SetDataPath(string path)
        {
            PathData = path;

        }
        public string GetDataPath()
        {
            return PathData;
        }

        public MemoryStream GetOutputStream()
        {
            return OutStream;
        }

        public string GetOutput()
        {
            return FileOutput;
        }

        /// <summary>
        /// Uses the long form of the path; when that conversion returns null, the path is kept as
        /// given.
        /// </summary>
        public void SetOutput(string output)
        {
            FileOutput = PathConversion.GetLongPath(output);
            if (FileOutput == null)
            {
                FileOutput = output;
            }
        }

        public void SetLog(StreamWriter log)
        {
            if (HHub != null)
            {
                HHub.SetLog(log);
            }
        }

        public StreamWriter GetLog()
        {
            if (HHub != null)
            {
                return (StreamWriter)HHub.Log;
            }
            return null;
        }

        public ReportType GetReportType()
        {
            return CurrentReportType;
        }

        /// <summary>
        /// A type of unknown still sets the static value but leaves the "type" setting unchanged.
        /// </summary>
        public void SetReportType(ReportType type)
        {
            CurrentReportType = type;

            if (type == ReportType.pdf)
                AddSetting("type", "pdf");
            else if (type == ReportType.excel)
                AddSetting("type", "excel");
        }

        /// <summary>
        /// Each setting is stored in the hub and copied into the PDF handler as text, or as null,
        /// so HHub.Pdf must exist when this is called. FIRMWARE_VERSION is also stored in the
        /// static HandlerHub.FWversion.
        /// </summary>
        public void AddSetting(string name, object value)
        {
            if (HHub != null)
            {
                if (name == "FIRMWARE_VERSION")
                {
                    HandlerHub.FWversion = value.ToString();
                }
                HHub.Settings.Set(name, value);
                if (value == null)
                {
                    HHub.Pdf.Add(name, null);
                }
                else
                {
                    HHub.Pdf.Add(name, value.ToString());
                }
            }
        }

        /// <summary>
        /// Marks the static IsTOC flag and adds the structure, raising Index by one on each clash
        /// with an existing entry of the same class, taken in list order. With entries at 1 and
        /// then 2, Index 1 becomes 2 and then 3. For class 0x4040, a clash also needs the same
        /// HeadIndex.
        /// </summary>
        public void AddTocStruct(byte[] structure, int ClassID, int Index,int HeadIndex,int offsetFromStart)
        {
            IsTOC = true;
            HandlerHub.TocStructure tocStructure;
            tocStructure = new HandlerHub.TocStructure();


            foreach (HandlerHub.TocStructure ts in HHub.ListOfToc.Where(x => x.ClassID == ClassID))
            {
                if (ClassID == 0x4040)
                {
                    if (Index == ts.Index && HeadIndex == ts.HeadIndex)
                    {
                        Index++;
                    }
                }
                else
                {
                    if (Index == ts.Index)
                    {
                        Index++;
                    }
                }
            }

            tocStructure.HeadIndex = HeadIndex;
            tocStructure.ClassID = ClassID;
            tocStructure.Index = Index;
            tocStructure.Structure = structure;
            tocStructure.OffsetFromStart = offsetFromStart;
            HHub.ListOfToc.Add(tocStructure);
        }

        /// <summary>
        /// Returns null when there is no hub; otherwise returns what the hub's settings give back
        /// for the name.
        /// </summary>
        public object GetSetting(string name)
        {
            if (HHub == null)
                return null;

            return HHub.Settings.Get(name);
        }

        /// <summary>
        /// The worker is kept in the hub, not in this class, so it is lost when the hub is missing.
        /// </summary>
        public void SetWorker(ref System.ComponentModel.BackgroundWorker worker)
        {
            if (HHub != null)
            {
                HHub.Worker = worker;
            }
        }
        public System.ComponentModel.BackgroundWorker GetWorker()
        {
            if (HHub != null)
            {
                return HHub.Worker;
            }
            return null;
        }

        /// <summary>
        /// Uses the long form of the path; when that conversion returns null, the path is kept as
        /// given.
        /// </summary>
        public void SetTemplate(string template)
        {
            FileTemplate = PathConversion.GetLongPath(template);
            if (FileTemplate == null)
            {
                FileTemplate = template;
            }
        }

        public string GetTemplate()
        {
            return FileTemplate;
        }

        public void SetFilename(string name)
        {
            FileName = name;
        }

        public string GetFilename()
        {
            return FileName;
        }

        /// <summary>
        /// Also points the Translate path at Translate.xml in the same folder: "reports\main.xml"
        /// gives "reports\Translate.xml", and a bare file name gives "Translate.xml".
        /// </summary>
        public void SetXML(string xml)
        {
            FileXML = PathConversion.GetLongPath(xml);
            if (FileXML == null)
            {
                FileXML = xml;
            }

            if (Path.GetDirectoryName(FileXML).Length > 0)
                SetTranslate(Path.GetDirectoryName(FileXML) + "\\" + "Translate.xml");
            else
                SetTranslate("Translate.xml");
        }

        public string GetXML()
        {
             return FileXML;
        }
        /// <summary>
        /// Call this before SetXML or SetTranslate, because only those calls pass CfgType on to the
        /// PDF handler.
        /// </summary>
        public void SetCfgType(string cfgtype)
        {
            CfgType = cfgtype;
        }
        /// <summary>
        /// Nothing reaches the PDF handler when none exists yet, so the cfg type and translate path
        /// are passed on only if it was created first.
        /// </summary>
        public void SetTranslate(string xml)
        {
            TranslateXML = PathConversion.GetLongPath(xml);
            if (TranslateXML == null)
            {
                TranslateXML = xml;
            }
            if(HHub.Pdf!=null)
            {

                HHub.Pdf.SetCfgType(CfgType);
                HHub.Pdf.SetXmlPath(TranslateXML);
            }
        }

        public string GetTranslate()
        {
             return TranslateXML;
        }
        /// <summary>
        /// Unlike SetBinary, this has no fallback to the raw path: when long-path conversion
        /// returns null, nothing is added. A failure to open the file is recorded in HHub.Errors.
        /// </summary>
        public void AddBinaryFile(string bin)
        {
             FileBinary = PathConversion.GetLongPath(bin);
             if (FileBinary != null)
            {
                try
                {
                    HHub.AddBinary(new BinFileHandler(new FileStream(FileBinary, FileMode.Open)));
                }
                catch (Exception ex)
                {
                    HHub.Errors.Push(ex);
                }
            }
        }

        /// <summary>
        /// Falls back to the raw path when conversion returns null. A failure to open the file is
        /// recorded rather than thrown.
        /// </summary>
        public void SetBinary(string bin)
        {
             FileBinary = PathConversion.GetLongPath(bin);
            if (FileBinary == null)
            {
                FileBinary = bin;
            }
            if (FileBinary != null)
            {
                try
                {
                    HHub.SetBinary(new BinFileHandler(new FileStream(FileBinary, FileMode.Open)));
                }
                catch (Exception ex)
                {
                    HHub.Errors.Push(ex);
                }
            }
        }

        /// <summary>
        /// A null array is ignored; any other array is wrapped and passed to the hub.
        /// </summary>
        public void AddBinary(byte[] bin)
        {
            if (bin != null)
            {
                HHub.AddBinary(new BinFileHandler(bin));
            }
        }

        /// <summary>
        /// A null array is ignored; any other array is wrapped and passed to HHub.SetBinary.
        /// </summary>
        public void SetBinary(byte[] bin)
        {
            if (bin != null)
            {
                HHub.SetBinary(new BinFileHandler(bin));
            }
        }

        /// <summary>
        /// The version comes from the assembly that contains this class.
        /// </summary>
        public Version GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        public string GetVersionString()
        {
            return "REP-" + BUILD_DATE + "-" +GetVersion().ToString();
        }

        /// <summary>
        /// Reads the description into the offset table and also stores the text as the "prm_desc"
        /// setting.
        /// </summary>
        public void SetParamDesc(string s, uint count)
        {
            Console.WriteLine("SetParamDesc");
            if (HHub != null)
            {
                HHub.Offsets.ReadParamDescription(s);
                HHub.Settings.Set("prm_desc", s);
            }
        }

        /// <summary>
        /// Reads the description into the offset table; unlike the string overload, it stores no
        /// setting.
        /// </summary>
        public void SetParamDesc(byte[] desc, uint count)
        {

            Console.WriteLine("SetParamDesc");
            if (HHub != null)
            {
                HHub.Offsets.ReadParamDescription(desc);                
            }
        }

        /// <summary>
        /// Loads the parameter export text into the offset table, provided a hub exists.
        /// </summary>
        public void LoadParamExport(string s)
        {
            Console.WriteLine("LoadParamExport");
            if (HHub != null)
            {
                HHub.Offsets.ReadParamExport(s);
            }
        }

        /// <summary>
        /// Loads the parameter export bytes into the offset table, provided a hub exists.
        /// </summary>
        public void LoadParamExport(byte[] buffer)
        {
            Console.WriteLine("LoadParamExport");
            if (HHub != null)
            {
                HHub.Offsets.ReadParamExport(buffer);
            }
        }

        /// <summary>
        /// Both files are opened before the hub check, and any exception from opening them reaches
        /// the caller. Returns the comparison result, or -1 without a hub.
        /// </summary>
        public int LoadParamModified(string original, string modified)
        {
            BinFileHandler oh = new BinFileHandler(new FileStream(original, FileMode.Open));
            BinFileHandler mh = new BinFileHandler(new FileStream(modified, FileMode.Open));


            if (HHub != null)
            {
                return HHub.Offsets.SetModifiedFlag(oh, mh);
            }
            return -1;

        }

        /// <summary>
        /// Wraps both arrays and returns the offset table's comparison result, or -1 without a hub.
        /// </summary>
        public int LoadParamModified(byte[] original, byte[] modified)
        {
            BinFileHandler oh = new BinFileHandler(original);
            BinFileHandler mh = new BinFileHandler(modified);
            Console.WriteLine("LoadParamModified");
            if (HHub != null)
            {
                return HHub.Offsets.SetModifiedFlag(oh, mh);
            }
            return -1;
        }

        /// <summary>
        /// Returns the offset table's buffer.
        /// </summary>
        public uint[] GetParamTable()
        {
            Console.WriteLine("GetParamTable");
            return HHub.Offsets.GetOffsetBuffer();
        }

        /// <summary>
        /// Passes the buffer to the offset table.
        /// </summary>
        public void SetParamTable(uint[] buffer)
        {
            Console.WriteLine("SetParamTable");
            HHub.Offsets.SetOffsetBuffer(buffer);
        }

        /// <summary>
        /// Reads a config string at the given byte offset in the offset table.
        /// </summary>
        public string GetStringConfig(int byteOffset)
        {
            return HHub.Offsets.GetConfigString(byteOffset);
        }

        /// <summary>
        /// Reads a table string at the given byte offset in the offset table.
        /// </summary>
        public string GetStringParam(int byteOffset)
        {
            return HHub.Offsets.GetTableString(byteOffset);
        }
    }
}
