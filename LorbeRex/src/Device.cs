/*
 * Holds the binary configuration of a compact or modular unit together with its side buffers and
 * opens the dialog that edits them. The side buffers are the position, PDF and matrix tables,
 * program data, reports and CRC tables. Data comes either from a host through the Save*, Do* and
 * Start* entry points, or from disk and packages through Init and ReadProject, which find sibling
 * files by extension next to the input file. Raw bytes become marshalled structs by pinning the
 * array and calling PtrToStructure, and turn back into bytes through StructureToByteArray before
 * the CRC methods rewrite their checksum fields. Cfg, BakCfg, OrgCfg, SMX and SMX100 are static,
 * and many steps read or write the static Config flags, so the buffers and Device_Type must be set
 * before ShowDialog. FinalizeRequest stores the window settings and clears the CRC tables when the
 * dialog ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Runtime.InteropServices;
using ConnectionClassLibrary;
using Diagnosis;
using System.IO;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using SimplePackage;
using System.Diagnostics;
using System.Security;
using System.Reflection;

namespace LorbeRex
{
    //<summary>
    /// A transport layer for config binary files from access units.
    /// Header struct has been removed and stored in an extra class
    /// </summary>
    [ComVisible(true)]
    [Guid("7519510D-84C1-4EBE-A688-65A1586E49F6")]

    [ClassInterface(ClassInterfaceType.None)]
    public class Device : SMXInterface, IDisposable
    {
        //Event for OCX version0
        public DeviceEvent Device_event;
        //<summary>
        //Basic document that contains all descriptions of values
        //</summary>
        public XmlDocument LorbeRex_mireno_xml_org;

        /// <summary>
        /// Binary compact config container, engine for all possiable MIRENO interactions
        /// </summary>
        public BinFileHandler binfilehandler = null;
        #region variables

        /// <summary>
        /// Reads and writes the stored application setting directly, so a value assigned here
        /// persists once Settings.Default.Save runs, as it does in Dispose and FinalizeRequest.
        /// </summary>
        public int languageID
        {
            get { return global::LorbeRex.Properties.Settings.Default.iLanguage; }
            set { global::LorbeRex.Properties.Settings.Default.iLanguage = value; }
        }


        public static bool DebugMode = false;

        /// <summary>
        /// Static, so one set of config arrays is shared by every Device. Cfg is the working copy,
        /// BakCfg is a copy taken whenever a config is loaded, and OrgCfg holds the "_ORI" original
        /// in the MIRENO view or a copy of Cfg in the Export view.
        /// </summary>
        public static byte[] Cfg = null, BakCfg = null, OrgCfg = null;
        /// <summary>
        /// Parameter export document. Its resolver is cleared in the constructor and again whenever
        /// the document is replaced, so loading never fetches external resources.
        /// </summary>
        public XmlDocument peXml = new XmlDocument();
        /// <summary>
        /// Filled field by field by PexmlLoadExtra. Values not present in the XML keep whatever
        /// they held before.
        /// </summary>
        public Description Description = new Description();

        /// <summary>
        /// outputFilename is first set to the caller's name and then rebuilt as a .PEXML or .peXML
        /// path next to the input.
        /// </summary>
        public string inputFilename = "", outputFilename = "";
        /// <summary>
        /// A value of 12 or 2 switches Config.PDFReport on in every start path. PexmlLoadExtra
        /// takes the VendorID attribute from the XML only while this is still 0, which is why Init
        /// resets it to 0.
        /// </summary>
        public int VendorID = 0;
        /// <summary>
        /// Holds the text that IPAddress produced in SetIPAddress, or stays empty when the last
        /// value did not parse.
        /// </summary>
        public string IPAdr = "";
        public string RPC_DllPath = "";
        /// <summary>
        /// Set to true when a start path throws, and by Main just before Dispose.
        /// </summary>
        public bool ForceClose = false;
        /// <summary>
        /// Each Org* array keeps the table as loaded and its partner is the working copy. For PRF
        /// and PDF both copies already carry recomputed CRCs. A table whose General_flags is zero
        /// leaves the working copy null.
        /// </summary>
        public byte[] PRF = null, OrgPRF = null, SMF = null, OrgSMF = null, PDF = null, OrgPDF = null;
        /// <summary>
        /// ConfigBuffer keeps the host's bytes at their own length, while Cfg is cut or padded to
        /// the struct size by the compact and modular paths. ProgBuffer is 24636 bytes when read
        /// from a file or package.
        /// </summary>
        public byte[] ConfigBuffer = null, ProgBuffer = null;
        /// <summary>
        /// Raw bytes of report files, taken from the package entries or from sibling files. Their
        /// names are kept in the matching *FileName fields.
        /// </summary>
        public byte[] ValidationReport = null, ExportReport = null, MIRENOValidationReport = null;
        public string ValidationReportFileName = "", ExportReportFileName = "", MIRENOValidationReportFileName = "", MIRENOCompleteReportFileName = "";


        /// <summary>
        /// Stays Unknown until a host, the side XML or a MIRENO-view load sets it. Init returns
        /// false while it is Unknown, and the value chooses which descriptor XML is loaded.
        /// </summary>
        public ConnectionConfig.Connected_Device_Type Device_Type = ConnectionConfig.Connected_Device_Type.Unknown;
        /// <summary>
        /// Each working table comes with an Ori clone taken at load time. Init and FinalizeRequest
        /// set all four tables to null.
        /// </summary>
        public ConnectionConfig.MIRENO_CRC_Compact CRC_Table_Compact = null, OriCRC_Table_Compact = null;
        public ConnectionConfig.MIRENO_CRC_Modular CRC_Table_Modular = null, OriCRC_Table_Modular = null;
        /// <summary>
        /// C Structure that pinned struct in memeory 
        /// </summary>
		public static smx_cfg.SMXTransfer_TYP SMX;


        /// <summary>
        /// C Structure that pinned struct in memeory SMX 100   sfp 
        /// </summary>
        public static smx100_cfg.SMX_PARAM1_TYP SMX100; 

        /// <summary>
        /// True after SaveConfig, which stores the bytes without parsing them into a struct. The
        /// compact and modular Save paths set it back to false.
        /// </summary>
        public static bool UnknownStruct = false;

        /// <summary>
        /// Bool that give a signal the if the config is for a locked MIRENO version loaded 
        /// </summary>
		public static bool IsLocked = false;

        /// <summary>
        /// Table that contains informations from the axis-categoriey.txt file
        /// </summary>
		public static Config.IF_ENC_COMB_TABLE encCombTable = new Config.IF_ENC_COMB_TABLE();

        /// <summary>
        /// Static export form whose package and password controls ReadProject and Init fill in when
        /// a .MIRENO package is opened.
        /// </summary>
        public static ExportForm Exp = new ExportForm();

        public static Version Ver = new Version();

        /// <summary>
        /// dll access
        /// </summary>
        /// <param name="table"></param>
        [DllImport("dllAxisCfg.dll", EntryPoint = "?GetEncCombinationTable@@YAHAAUIF_ENC_COMB_TABLE@@@Z")]
        public static extern int GetEncCombinationTable(ref Config.IF_ENC_COMB_TABLE table);



        /// <summary>
        /// Image to store HBC in memory
        /// </summary>
        public System.Drawing.Image PictureBoxImage = null;
        /// <summary>
        /// Event handler for any GUI function block
        /// </summary>
        public Diagnosis.FunctionBlockEvent BlockEventHandler = null;
        /// <summary>
        /// Holder for any Smx User Controls in list (payload emulation, diagnosis, scope)
        /// </summary>
        public List<Diagnosis.DiagnosisControl> DiagControls = new List<Diagnosis.DiagnosisControl>();

        /// <summary>
        /// Copied from the startup parameters by the device-view start paths.
        /// </summary>
        public bool ActiveFunctionBlock = false;
        /// <summary>
        /// Bool that give a signal the if the config was successful deployed into struct
        /// </summary>
        public bool IsConfigLoaded = false;
        /// <summary>
        /// disable complete MIRENO-GUI if true
        /// </summary>
        public bool IsValuesLocked = false;
        /// <summary>
        /// The password mapped into a simple hash
        /// </summary>
        public string PasswordHash = "";
        /// <summary>
        /// belongs to -> codesys
        /// </summary>
        public bool DataIsDirty = false;


        public int DeviceSerialNumber = 0;


        /// <summary>
        /// Give a signal the interface must not change size or replace codesys
        /// </summary>
        public bool Freez = false;

        /// <summary>
        /// start interface as standalone
        /// </summary>
        public bool Standalone = false;



        /// <summary>
        /// Store all Startparameters in memory while GUI is open
        /// </summary>
        public StartupParameters StartupParameter = new StartupParameters();
        //<summary>
        /// If null -> no extended Startup parameter in memory
        /// </summary>
        public StartupParameters_Ex StartupParameter_Ex = null;

        /// <summary>
        /// The single open dialog. While it is non-null ShowDialog returns at once, and
        /// FinalizeRequest closes the form and sets this field back to null.
        /// </summary>
        private DialogForm mform = null;
        /// <summary>
        /// Path to XML descriptor file
        /// </summary>
        public string Xml_DescriptorFile = "";
        /// <summary>
        /// size of binary config file
        /// </summary>
        public int Data_length = 0;


        /// <summary>
        /// Replaced as a whole by SetOEMParameters. It starts as a default instance.
        /// </summary>
        public OEM_COM_INTERFACE_ARG m_OemComIfArg = new OEM_COM_INTERFACE_ARG();

        public bool AnalogFunctions = true;
        #endregion variables

        #region device operations
        /// <summary>
        /// A null resolver keeps peXml.Load from resolving external entities or DTDs referenced by
        /// the loaded file.
        /// </summary>
        public Device()
        {
            peXml.XmlResolver = null;
        }

        /// <summary>
        /// Stores the host callback. FinalizeRequest and DeviceInterfaceMessage raise OnCloseDialog
        /// on it and skip the call while it is null.
        /// </summary>
        public void SetDeviceEvent(DeviceEvent DE)
        {
            Device_event = DE;
        }

        ~Device()
        {
        }


        /// <summary>
        /// Runs FinalizeRequest, which closes any open dialog, stores its geometry and raises
        /// OnCloseDialog. It then saves the settings again and forces a garbage collection.
        /// </summary>
        public void Dispose()
        {
            FinalizeRequest();
            global::LorbeRex.Properties.Settings.Default.Save();
            GC.Collect();
        }

        public string GetProgramVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }


        public void SetRPCDllPath(string RPCDllPath)
        {
            this.RPC_DllPath = RPCDllPath;
        }

        /// <summary>
        /// Set Ip adress depend on parameter
        /// </summary>
        /// <param name="IPAddressParam"></param>
        public void SetIPAddress(string IPAddressParam)
        {
            // Cleared first, so an unparseable argument leaves an empty address instead of the
            // previous one.
            this.IPAdr = "";
            System.Net.IPAddress sortIP;
            if (System.Net.IPAddress.TryParse(IPAddressParam, out sortIP))
            {
                // Stores the text that IPAddress produces for the parsed value, which need not be
                // the caller's exact string.
                this.IPAdr = sortIP.ToString();
            }
        }

        /// <summary>
        /// Set OEM Core Interface infos in struct for usage in OEM interface lib
        /// </summary>
        /// <param name="OemComIfArg"></param>
        public void SetOEMParameters(OEM_COM_INTERFACE_ARG OemComIfArg)
        {
            this.m_OemComIfArg = OemComIfArg;
        }
        
        /// <summary>
        /// Forwards the block to every registered diagnosis control in list order. With an empty
        /// list the call does nothing.
        /// </summary>
        public void AddFunctionBlock(Diagnosis.FunctionBlockStruct FB)
        {
            foreach (Diagnosis.DiagnosisControl dc in DiagControls)
                dc.AddFunctionBlock(FB);
        }


        /// <summary>
        /// Store PRF into PRF structure with CRC enabled
        /// </summary>
        /// <param name="bArray"></param>
		public bool SavePRF(byte[] bArray)
        {
            // Cleared before parsing, so an exception or zero General_flags leaves PRF null.
            this.PRF = null;
            try
            {
                // Pinning keeps the array at a fixed address while PtrToStructure reads it. The
                // struct is a managed copy, so the handle is released immediately afterwards.
                GCHandle gch = GCHandle.Alloc(bArray, GCHandleType.Pinned);
                smx_cfg.PRF_Transfer_Typ Struct = (smx_cfg.PRF_Transfer_Typ)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.PRF_Transfer_Typ));
                gch.Free();

                // Zero General_flags counts as no table: nothing is stored, but the method still
                // returns true.
                if (Struct.PositionTables.General_flags != 0)
                {
                    this.PRF = new byte[bArray.Length];
                    // OrgPRF receives the input, then SetCRC_PRF rewrites its CRC fields in place.
                    // PRF is copied from the result, so both start identical and carry valid CRCs.
                    this.OrgPRF = new byte[bArray.Length];
                    bArray.CopyTo(this.OrgPRF, 0);
                    SetCRC_PRF(ref OrgPRF);
                    OrgPRF.CopyTo(this.PRF, 0);
                }
                // Returns true whether or not a table was stored. Only an exception while parsing
                // or copying yields false.
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Store PDF into PDF structure with CRC enabled
        /// </summary>
        /// <param name="bArray"></param>
		public bool SavePDF(byte[] bArray)
        {

            // Same sequence as SavePRF: cleared first, parsed through a pinned handle, stored only
            // when the table flags are non-zero, and given fresh CRCs by SetCRC_PDF.
            this.PDF = null;
            try
            {
                GCHandle gch = GCHandle.Alloc(bArray, GCHandleType.Pinned);
                smx_cfg.PDF_Transfer_Typ Struct = (smx_cfg.PDF_Transfer_Typ)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.PDF_Transfer_Typ));
                gch.Free();

                // A zero flags word leaves PDF null and still returns true.
                if (Struct.PDFTable.General_flags != 0)
                {


                    // OrgPDF gets the CRC-corrected bytes, and PDF is copied from it afterwards.
                    this.PDF = new byte[bArray.Length];
                    this.OrgPDF= new byte[bArray.Length];
                    bArray.CopyTo(this.OrgPDF, 0);
                    SetCRC_PDF(ref OrgPDF);
                    OrgPDF.CopyTo(this.PDF, 0);

                }
                return true;
            }
            catch { return false; }
        }



       /// <summary>
       /// Turns the struct layout, where cell (row i, column j) sits at Cellvalue[j*128 + i], into
       /// a packed row-major copy that follows the first 208 bytes. The packed copy is 208 +
       /// Anzahl_X*Anzahl_Y bytes long. For Anzahl_X=3 and Anzahl_Y=2 the result is 214 bytes.
       /// </summary>
       private byte[] ReconstructSMF_Prog2Device(byte[] bArray)
       {


           // Only the header counts and Cellvalue are taken from the parsed struct. The pinned
           // handle is released once the copy exists.
           GCHandle gch = GCHandle.Alloc(bArray, GCHandleType.Pinned);
           smx_cfg.SMF_Transfer_Typ Struct = (smx_cfg.SMF_Transfer_Typ)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.SMF_Transfer_Typ));
           gch.Free();
           // calc matrix size
           int temp_anzahl = 208 + Struct.Anzahl_Y * Struct.Anzahl_X;
           // Sized exactly for the header plus the used cells, so cells beyond Anzahl_X or
           // Anzahl_Y in the struct are dropped.
           byte[] bytearray = new byte[temp_anzahl];

           // copy Header
           Buffer.BlockCopy(bArray, 0, bytearray, 0, 208);

           // The outer loop runs over rows and the inner loop over columns, so packed bytes come
           // out row after row.
           for (int i = 0; i < Struct.Anzahl_Y; i++) // row
           {
               for (int j = 0; j < Struct.Anzahl_X; j++) // column
               {
                   // calc orig address
                   byte actvalue = Struct.Cellvalue[(j * 128) + i];
                   // Row-major packed index. With Anzahl_X=3, row 1 and column 2 read
                   // Cellvalue[2*128+1]=Cellvalue[257] and land at 208+2+3*1=213.
                   bytearray[208 + j + Struct.Anzahl_X * i] = actvalue;

               }
           }
           return bytearray;
        
       }
        /// <summary>
        /// reconstruc oem matrix structure from original structure used in CODESYS (the first byte from each structure are the Anzahl_X var)
        /// </summary>
        /// <param name="bArray"></param>
		public byte[] ReconstructSMF_Device2Prog(byte[] bArray)
        {

            //skip header bytes , not part from oem struct
            byte[] bytearray = new byte[Marshal.SizeOf(typeof(smx_cfg.SMF_Transfer_Typ))];
            
            // copy Header
            Buffer.BlockCopy(bArray, 0, bytearray, 0, 208);
            
            // Inverse of ReconstructSMF_Prog2Device. The packed input is parsed only to obtain
            // Anzahl_X and Anzahl_Y from its first 208 bytes, and the output is the full struct
            // size with every unused cell left zero.
            GCHandle gch = GCHandle.Alloc(bArray, GCHandleType.Pinned);
            smx_cfg.SMF_Transfer_Typ Struct  = new smx_cfg.SMF_Transfer_Typ();

            Struct = (smx_cfg.SMF_Transfer_Typ)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.SMF_Transfer_Typ));
            gch.Free();
            // calc matrix size
            int temp_anzahl = 208 + Struct.Anzahl_Y * Struct.Anzahl_X;
            
            // Walks the same row and column ranges as the forward conversion, so a round trip
            // restores every used cell.
            for (int i = 0; i < Struct.Anzahl_Y; i++)
            {
                for (int j = 0; j < Struct.Anzahl_X; j++) 
                {
                  // calc orig address
                  byte actvalue = bArray[208 +( j + (Struct.Anzahl_X * i))];
                  // The packed byte at 208 + j + Anzahl_X*i goes to 208 + j*128 + i. With
                  // Anzahl_X=3, i=1 and j=2, byte 213 moves to 208+256+1=465.
                  bytearray[208 + j *128+ i] = actvalue;
                    
                }
            }
            return bytearray;

        }

        /// <summary>
        /// Returns a new array of length elements starting at index. For {1,2,3,4} with index 1 and
        /// length 2 it returns {2,3}. Array.Copy throws when the range runs past the end of data.
        /// </summary>
        public static T[] SubArray<T>(T[] data, int index, int length)
        {
            T[] result = new T[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }
        /// <summary>
        /// Store SMF into SMF structure with CRC enabled
        /// </summary>
        /// <param name="bArray"></param>
		public bool SaveSMF(byte[] bArray , bool  Reconstruct = false)
        {

            // Cleared before parsing, so a failure or zero flags leaves SMF null.
            SMF = null;
            try
            {
                GCHandle gch = GCHandle.Alloc(bArray, GCHandleType.Pinned);
                // Only the frame header is needed here, to read General_flags.
                smx_cfg.SMF_Frame_Typ Struct = (smx_cfg.SMF_Frame_Typ)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.SMF_Frame_Typ));
                gch.Free();

                // Zero flags means no matrix: nothing is stored and the result is still true.
                if (Struct.General_flags != 0)
                {


                    byte[] temp_array = null;

                    // With Reconstruct set, the input is in the stride-128 struct layout and is
                    // packed first. Init and the package loader call without it and store the
                    // bytes unchanged.
                    if (Reconstruct)
                    {
                        temp_array = ReconstructSMF_Prog2Device(bArray);
                    }
                    else
                    {
                        temp_array = new byte[bArray.Length];
                        bArray.CopyTo(temp_array, 0);
                    }

                    // Both copies get the same bytes. Unlike PRF and PDF, no CRC is recomputed for
                    // the matrix.
                    this.SMF = new byte[temp_array.Length];
                    this.OrgSMF = new byte[temp_array.Length];
           
                    temp_array.CopyTo(this.SMF, 0);
                    temp_array.CopyTo(this.OrgSMF, 0);

                }
                return true;
            }
            catch { return false; }


        }

        /// <summary>
        /// save compact config structure to memory
        /// </summary>
        /// <param name="bArray"></param>
		public bool SaveConfig(byte[] bArray)
        {
            try
            {
                // Cleared first, so a null argument leads into the reset branch below.
                ConfigBuffer = null;
                if (bArray != null)
                {
                    this.ConfigBuffer = new byte[bArray.Length];
                    // Byte-by-byte copy that keeps the caller's length. This path never fits the
                    // data to a struct size.
                    for (int i = 0; i < bArray.Length; i++)
                        ConfigBuffer[i] = bArray[i];
                }

                if (ConfigBuffer != null)
                {
                    Cfg = new byte[ConfigBuffer.Length];
                    BakCfg = new byte[Cfg.Length];
                    ConfigBuffer.CopyTo(Cfg, 0);
                    Cfg.CopyTo(BakCfg, 0);
                    // Marks Cfg as bytes of no parsed struct. No BinFileHandler is created and SMX
                    // is left untouched.
                    UnknownStruct = true;
                    this.IsConfigLoaded = true;
                }
                else
                {
                    // A null argument resets SMX to a default struct, drops the handler and the
                    // config arrays, and marks nothing loaded. It still returns true.
                    SMX = new smx_cfg.SMXTransfer_TYP();
                    this.binfilehandler = null;
                    Cfg = null;
                    BakCfg = null;
                    this.IsConfigLoaded = false;
                }
                return true;
            }
            catch { return false; }
        }


        /// <summary>
        /// save compact config structure to memory
        /// </summary>
        /// <param name="bArray"></param>
        public bool SaveConfigCompact(byte[] bArray)
        {
            try
            {
                ConfigBuffer = null;
                if (bArray != null)
                {

                    this.ConfigBuffer = new byte[bArray.Length];
                    bArray.CopyTo(ConfigBuffer, 0);
                }

                if (ConfigBuffer != null)
                {
                    // Cfg takes the compact struct size, not the input length. Shorter input
                    // leaves trailing zeros. Longer input makes CopyTo throw, so the method
                    // returns false after ConfigBuffer has already been replaced.
                    Cfg = new byte[Marshal.SizeOf(typeof(smx_cfg.SMXTransfer_TYP))];
                    BakCfg = new byte[Cfg.Length];
                    ConfigBuffer.CopyTo(Cfg, 0);
                    Cfg.CopyTo(BakCfg, 0);


                    // Decodes the fitted copy into the static SMX through a short-lived pinned
                    // handle.
                    GCHandle gch = GCHandle.Alloc(Cfg, GCHandleType.Pinned);
                    SMX = (smx_cfg.SMXTransfer_TYP)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP));
                    gch.Free();


                    // The handler is built on the fitted Cfg, so it sees exactly the struct size.
                    this.binfilehandler = new BinFileHandler(Cfg);
                    // Cleared because the bytes now match a known layout.
                    UnknownStruct = false;
                    this.IsConfigLoaded = true;
                }
                else
                {
                    SMX = new smx_cfg.SMXTransfer_TYP();
                    this.binfilehandler = null;
                    Cfg = null;
                    BakCfg = null;
                    this.IsConfigLoaded = false;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// save SMX100 modular config structure to memory
        /// </summary>
        /// <param name="bArray"></param>
        public bool SaveConfigModular(byte[] bArray)
        {
            try
            {
                ConfigBuffer = null;
                if (bArray != null)
                {

                    this.ConfigBuffer = new byte[bArray.Length];
                    bArray.CopyTo(ConfigBuffer, 0);
                }

                if (ConfigBuffer != null)
                {
                    // Sized to the modular struct. As in the compact variant, input longer than
                    // the struct throws and yields false, and shorter input is zero-padded.
                    Cfg = new byte[Marshal.SizeOf(typeof(smx100_cfg.SMX_PARAM1_TYP))];
                    BakCfg = new byte[Cfg.Length];
                    ConfigBuffer.CopyTo(Cfg, 0);
                    Cfg.CopyTo(BakCfg, 0);


                    // Fills the static SMX100 from the fitted bytes. The handle is only held while
                    // copying.
                    GCHandle gch = GCHandle.Alloc(Cfg, GCHandleType.Pinned);
                    SMX100 = (smx100_cfg.SMX_PARAM1_TYP)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx100_cfg.SMX_PARAM1_TYP));
                    gch.Free();


                    // Same handler setup as the compact variant, built on the modular Cfg.
                    this.binfilehandler = new BinFileHandler(Cfg);
                    UnknownStruct = false;
                    this.IsConfigLoaded = true;
                }
                else
                {
                    // The null branch matches the one in SaveConfigCompact and leaves nothing
                    // loaded.
                    SMX = new smx_cfg.SMXTransfer_TYP();
                    this.binfilehandler = null;
                    Cfg = null;
                    BakCfg = null;
                    this.IsConfigLoaded = false;
                }
                return true;
            }
            catch { return false; }
        }
        
       

        /// <summary>
        /// Save binary encoder configuration settings into memory
        /// </summary>
        /// <param name="bArray"></param>
		public bool SaveProg(byte[] bArray)
        {
            try
            {
                // Keeps an exact copy at the caller's length. A null argument leaves ProgBuffer
                // null, and DoBinaryOperationModular later reads its Length.
                this.ProgBuffer = null;
                if (bArray != null)
                {
                    this.ProgBuffer = new byte[bArray.Length];
                    bArray.CopyTo(this.ProgBuffer, 0);
                }

                return true;
            }
            catch { return false; }
        }



        public System.Windows.Forms.NativeWindow MainWindow()
        {
            // Wraps the process's main window handle in a NativeWindow so it can serve as an owner
            // for other windows.
            Process procCurrent = Process.GetCurrentProcess(); //Get the currently running process

            if (null == procCurrent) return null;

            IntPtr hMainWindow = procCurrent.MainWindowHandle; //Get the main window handle from the current process

            // MainWindowHandle is IntPtr.Zero when the process has no main window, for example
            // before a form is shown. The method then returns null.
            if (IntPtr.Zero == hMainWindow) return null;

            NativeWindow MainWind = new NativeWindow(); //Instantiate a native window object
            // AssignHandle attaches the NativeWindow to the existing window without creating a new
            // one.
            MainWind.AssignHandle(hMainWindow); //Assign the handle to your NativeWindow object

            return MainWind;
        }
        #endregion device operations

        /// <summary>
        /// Open SMX MIRENO - CFD(Compact) or CFD100(Modular) 
        /// </summary>
		public void ShowDialog()
        {

            // Returns without doing anything while a dialog exists, so repeated calls never stack
            // forms.
            if (mform != null) return;
            // When the new form reports Finilized nothing is shown. mform still holds it, so later
            // calls return early until FinalizeRequest runs.
            mform = new DialogForm(this);
            if (!mform.Finilized)
            {
                // The device view uses its own Device* setting keys, and all other views share the
                // i* keys, so each keeps a separate window geometry.
                if (Config.FormCase == Config.ShowingCase.Device)
                {
                    // A stored 0 counts as unset and keeps the form's own value. Setting Top or
                    // Left also switches StartPosition to Manual, which the form's start position
                    // would otherwise override. With DeviceiTop 0 and DeviceiLeft 150, only Left
                    // becomes 150.
                    if (global::LorbeRex.Properties.Settings.Default.DeviceiHeight != 0) mform.Height = global::LorbeRex.Properties.Settings.Default.DeviceiHeight;
                    if (global::LorbeRex.Properties.Settings.Default.DeviceiWidth != 0) mform.Width = global::LorbeRex.Properties.Settings.Default.DeviceiWidth;
                    if (global::LorbeRex.Properties.Settings.Default.DeviceiTop != 0) { mform.Top = global::LorbeRex.Properties.Settings.Default.DeviceiTop; mform.StartPosition = FormStartPosition.Manual; }
                    if (global::LorbeRex.Properties.Settings.Default.DeviceiLeft != 0) { mform.Left = global::LorbeRex.Properties.Settings.Default.DeviceiLeft; mform.StartPosition = FormStartPosition.Manual; }
                    // The state is stored as the byte value of FormWindowState: Normal 0,
                    // Minimized 1, Maximized 2. A stored Normal is skipped, which matches the
                    // default anyway.
                    if (global::LorbeRex.Properties.Settings.Default.DevicebWindowsState != 0) mform.WindowState = (FormWindowState)global::LorbeRex.Properties.Settings.Default.DevicebWindowsState;
                    mform.OnTop = global::LorbeRex.Properties.Settings.Default.DevicebTopMost;
                }
                else
                {
                    // Same restore rules as the device branch, applied to the shared keys.
                    if (global::LorbeRex.Properties.Settings.Default.iHeight != 0) mform.Height = global::LorbeRex.Properties.Settings.Default.iHeight;
                    if (global::LorbeRex.Properties.Settings.Default.iWidth != 0) mform.Width = global::LorbeRex.Properties.Settings.Default.iWidth;
                    if (global::LorbeRex.Properties.Settings.Default.iTop != 0) { mform.Top = global::LorbeRex.Properties.Settings.Default.iTop; mform.StartPosition = FormStartPosition.Manual; }
                    if (global::LorbeRex.Properties.Settings.Default.iLeft != 0) { mform.Left = global::LorbeRex.Properties.Settings.Default.iLeft; mform.StartPosition = FormStartPosition.Manual; }
                    if (global::LorbeRex.Properties.Settings.Default.bWindowsState != 0) mform.WindowState = (FormWindowState)global::LorbeRex.Properties.Settings.Default.bWindowsState;
                    // In the MIRENO case the TopMost setting is neither applied here nor saved in
                    // FinalizeRequest.
                    if (!(Config.FormCase == Config.ShowingCase.MIRENO))
                        mform.OnTop = global::LorbeRex.Properties.Settings.Default.bTopMost;
                }
                // Standalone runs its own message loop and calls FinalizeRequest when that loop
                // ends. Hosted use shows the form modelessly and returns at once, which leaves
                // FinalizeRequest to the host or to Dispose.
                if (Standalone)
                {
                    // Under Mono a form closed from inside a DoEvents loop (a menu or key handled
                    // while a device wait pumps) loses the loop's quit message; the loop is then
                    // ended at the next idle time once the form is gone (disposed, or no longer held by the
                    // context, as after a message box that followed the close).
                    ApplicationContext context = new ApplicationContext(mform);
                    Application.Idle += delegate { if (context.MainForm == null || context.MainForm.IsDisposed) { context.MainForm = null; context.ExitThread(); } };
                    // Blocks until ExitThread is called from the idle handler or the loop ends
                    // when its main form closes.
                    Application.Run(context);
                    // Stores the geometry and clears state after the loop. A later call from
                    // Dispose finds mform null and only saves settings, raises OnCloseDialog and
                    // clears fields again.
                    FinalizeRequest();
                }
                else
                {
                    // Non-modal: control returns to the host while the form stays open.
                    mform.Show();
                }
            }
        }


        #region window operations

        /// <summary>
        /// Writes the dialog's geometry back to the same setting keys that ShowDialog read, closes
        /// the form and resets per-session fields.
        /// </summary>
        public void FinalizeRequest()
        {
           
            if (mform != null)
            {
                // Device-view values go to the Device* keys, so they never overwrite the geometry
                // of the other views.
                if (Config.FormCase == Config.ShowingCase.Device)
                {
                    global::LorbeRex.Properties.Settings.Default.DevicebTopMost = mform.OnTop;
                    // A minimized window stores nothing about its state or size, so the next open
                    // restores the last stored geometry.
                    if (!(mform.WindowState == FormWindowState.Minimized))
                    {
                        // Bounds are stored only in the Normal state, so a maximized window stores
                        // state 2 and keeps the last normal size and position.
                        if (mform.WindowState == FormWindowState.Normal)
                        {
                            global::LorbeRex.Properties.Settings.Default.DeviceiHeight = mform.Height;
                            global::LorbeRex.Properties.Settings.Default.DeviceiWidth = mform.Width;
                            global::LorbeRex.Properties.Settings.Default.DeviceiTop = mform.Top;
                            global::LorbeRex.Properties.Settings.Default.DeviceiLeft = mform.Left;
                        }
                        // Stored as a byte, the same form that ShowDialog casts back to
                        // FormWindowState.
                        global::LorbeRex.Properties.Settings.Default.DevicebWindowsState = (byte)mform.WindowState;
                    }
                }
                
                else
                {
                    // Same rules as the device branch, written to the shared keys.
                    if (!(Config.FormCase == Config.ShowingCase.MIRENO))
                        global::LorbeRex.Properties.Settings.Default.bTopMost = mform.OnTop;
                    if (!(mform.WindowState == FormWindowState.Minimized))
                    {
                        if (mform.WindowState == FormWindowState.Normal)
                        {
                            global::LorbeRex.Properties.Settings.Default.iHeight = mform.Height;
                            global::LorbeRex.Properties.Settings.Default.iWidth = mform.Width;
                            global::LorbeRex.Properties.Settings.Default.iTop = mform.Top;
                            global::LorbeRex.Properties.Settings.Default.iLeft = mform.Left;
                        }
                        global::LorbeRex.Properties.Settings.Default.bWindowsState = (byte)mform.WindowState;
                    }
                }

                // Closes the form but does not dispose it here. The reference is dropped further
                // down.
                mform.Close();
            }
            // Saved on every call, even when no dialog was open.
            global::LorbeRex.Properties.Settings.Default.Save();

			// Raised on every call, including calls made when no dialog was open, such as the
			// repeat call from Dispose in standalone mode.
			if(Device_event != null)
				Device_event.OnCloseDialog();
			                
         
            // Drops the block handler and all four CRC tables, so a later load starts without
            // stale tables.
            this.BlockEventHandler = null;
            this.CRC_Table_Compact = null;
            this.OriCRC_Table_Compact = null;
            this.CRC_Table_Modular = null;
            this.OriCRC_Table_Modular = null;
            // Cleared last, which lets ShowDialog create a new form on its next call.
            mform = null;
        }

        public void FinalizeApplication()
        {
            
             // Asks all message loops to end and closes their forms. It does not call
             // FinalizeRequest.
             Application.Exit();
        }

        /// <summary>
        /// Tells the host that the device interface dialog is gone, when closing it failed and
        /// the application exits without FinalizeRequest.
        /// </summary>
        public void DeviceInterfaceMessage()
        {
            // Only the event is raised. Settings, the form reference and the CRC tables stay as
            // they are.
            if (Device_event != null)
                Device_event.OnCloseDialog();
        }
        #endregion window operations

        #region OemCom
        /// <summary>
        /// This function calculates the crc16 
        /// </summary>
        /// <param name="Buf"> Data array as unsigned character </param>
        /// <param name="aktcrc_pol"> Used polynom for calculation --> initvalue=0x0000 e.g.</param>
		public UInt16 Make_CRC16_SMXCOM(byte[] Buf, uint aktcrc_pol)
        {
            uint[] crctabelle16 = {0, 51308, 22708, 37080, 45416, 30980, 59868, 8624,
            43708, 25296, 61960, 14948, 7124, 54200, 17248, 35596,
            40212, 21880, 50592, 3532, 11388, 58384, 29896, 48292,
            14248, 65476, 28444, 42864, 34496, 20140, 56948, 5656,
            62020, 14888, 43760, 25244, 17196, 35648, 7064, 54260,
            22776, 37012, 76, 51232, 59792, 8700, 45348, 31048,
            28496, 42812, 14308, 65416, 56888, 5716, 34444, 20192,
            50668, 3456, 40280, 21812, 29828, 48360, 11312, 58460,
            11492, 58504, 29776, 48188, 40332, 21984, 50488, 3412,
            34392, 20020, 57068, 5760, 14128, 65372, 28548, 42984,
            45552, 31132, 59716, 8488, 152, 51444, 22572, 36928,
            6988, 54048, 17400, 35732, 43556, 25160, 62096, 15100,
            56992, 5836, 34324, 20088, 28616, 42916, 14204, 65296,
            29724, 48240, 11432, 58564, 50548, 3352, 40384, 21932,
            17332, 35800, 6912, 54124, 62172, 15024, 43624, 25092,
            59656, 8548, 45500, 31184, 22624, 36876, 212, 51384,
            22984, 37284, 380, 51472, 59552, 8396, 45076, 30840,
            62324, 15128, 43968, 25516, 16924, 35440, 6824, 53956,
            50396, 3248, 40040, 21508, 30132, 48600, 11520, 58732,
            28256, 42508, 14036, 65208, 57096, 5988, 34748, 20432,
            43916, 25568, 62264, 15188, 6884, 53896, 16976, 35388,
            304, 51548, 22916, 37352, 45144, 30772, 59628, 8320,
            13976, 65268, 28204, 42560, 34800, 20380, 57156, 5928,
            39972, 21576, 50320, 3324, 11596, 58656, 30200, 48532,
            29996, 48448, 11672, 58868, 50244, 3112, 40176, 21660,
            57232, 6140, 34596, 20296, 28408, 42644, 13900, 65056,
            59448, 8276, 45196, 30944, 22864, 37180, 484, 51592,
            17028, 35560, 6704, 53852, 62444, 15232, 43864, 25396,
            34664, 20228, 57308, 6064, 13824, 65132, 28340, 42712,
            11732, 58808, 30048, 48396, 40124, 21712, 50184, 3172,
            6780, 53776, 17096, 35492, 43796, 25464, 62368, 15308,
            45248, 30892, 59508, 8216, 424, 51652, 22812, 37232};



            // CRC 16
            uint crc = aktcrc_pol;
            // Table-driven 16-bit CRC, most significant byte first. aktcrc_pol is used as the
            // starting register value, not as a polynomial.
            uint temp1, temp2;


            // Each byte XORs into the register's high byte to form the table index, and the
            // register shifts left by 8. A zero-length buffer returns the start value cut to 16
            // bits.
            for (int i = 0; i < Buf.Length; i++)
            {
                // temp1 is not masked, so bits above 16 build up in the uint register. They never
                // reach the index, which uses only bits 8 to 15, and the final cast drops them.
                temp1 = crc << 8;

                temp2 = crc >> 8;
                temp2 = temp2 ^ Buf[i];


                // The (byte) cast keeps only bits 8 to 15 of the old register XORed with the data
                // byte. With start value 0 and a single 0x00 byte, the index is 0.
                crc = crctabelle16[(byte)temp2] ^ temp1;
            }

            // The cast removes the high bits left over from the unmasked shifts, leaving a clean
            // 16-bit result.
            return (UInt16)crc;
        }
        public short CreateCRC_Short(byte[] Buf, uint aktcrc_pol)
        {

            uint[] crctabelle16 = {

									 0x3ad7,0x1021,0x2042,0x3063,0x4084,0x50a5,0x60c6,0x70e7,0x8108,0x9129,
									 0xa14a,0xb16b,0xc18c,0xd1ad,0xe1ce,0xf1ef,0x1231,0x0210,0x3273,0x2252,0x52b5,
									 0x4294,0x72f7,0x62d6,0x9339,0x8318,0xb37b,0xa35a,0xd3bd,0xc39c,0xf3ff,0xe3de,
									 0x2462,0x3443,0x0420,0x1401,0x64e6,0x74c7,0x44a4,0x5485,0xa56a,0xb54b,0x8528,
									 0x9509,0xe5ee,0xf5cf,0xc5ac,0xd58d,0x3653,0x2672,0x1611,0x0630,0x76d7,0x66f6,
									 0x5695,0x46b4,0xb75b,0xa77a,0x9719,0x8738,0xf7df,0xe7fe,0xd79d,0xc7bc,0x48c4,
									 0x58e5,0x6886,0x78a7,0x0840,0x1861,0x2802,0x3823,0xc9cc,0xd9ed,0xe98e,0xf9af,
									 0x8948,0x9969,0xa90a,0xb92b,0x5af5,0x4ad4,0x7ab7,0x6a96,0x1a71,0x0a50,0x3a33,
									 0x2a12,0xdbfd,0xcbdc,0xfbbf,0xeb9e,0x9b79,0x8b58,0xbb3b,0xab1a,0x6ca6,0x7c87,
									 0x4ce4,0x5cc5,0x2c22,0x3c03,0x0c60,0x1c41,0xedae,0xfd8f,0xcdec,0xddcd,0xad2a,
									 0xbd0b,0x8d68,0x9d49,0x7e97,0x6eb6,0x5ed5,0x4ef4,0x3e13,0x2e32,0x1e51,0x0e70,
									 0xff9f,0xefbe,0xdfdd,0xcffc,0xbf1b,0xaf3a,0x9f59,0x8f78,0x9188,0x81a9,0xb1ca,
									 0xa1eb,0xd10c,0xc12d,0xf14e,0xe16f,0x1080,0x00a1,0x30c2,0x20e3,0x5004,0x4025,
									 0x7046,0x6067,0x83b9,0x9398,0xa3fb,0xb3da,0xc33d,0xd31c,0xe37f,0xf35e,0x02b1,
									 0x1290,0x22f3,0x32d2,0x4235,0x5214,0x6277,0x7256,0xb5ea,0xa5cb,0x95a8,0x8589,
									 0xf56e,0xe54f,0xd52c,0xc50d,0x34e2,0x24c3,0x14a0,0x0481,0x7466,0x6447,0x5424,
									 0x4405,0xa7db,0xb7fa,0x8799,0x97b8,0xe75f,0xf77e,0xc71d,0xd73c,0x26d3,0x36f2,
									 0x0691,0x16b0,0x6657,0x7676,0x4615,0x5634,0xd94c,0xc96d,0xf90e,0xe92f,0x99c8,
									 0x89e9,0xb98a,0xa9ab,0x5844,0x4865,0x7806,0x6827,0x18c0,0x08e1,0x3882,0x28a3,
									 0xcb7d,0xdb5c,0xeb3f,0xfb1e,0x8bf9,0x9bd8,0xabbb,0xbb9a,0x4a75,0x5a54,0x6a37,
									 0x7a16,0x0af1,0x1ad0,0x2ab3,0x3a92,0xfd2e,0xed0f,0xdd6c,0xcd4d,0xbdaa,0xad8b,
									 0x9de8,0x8dc9,0x7c26,0x6c07,0x5c64,0x4c45,0x3ca2,0x2c83,0x1ce0,0x0cc1,0xef1f,
									 0xff3e,0xcf5d,0xdf7c,0xaf9b,0xbfba,0x8fd9,0x9ff8,0x6e17,0x7e36,0x4e55,0x5e74,
									 0x2e93,0x3eb2,0x0ed1,0x1ef0

			};

            // CRC 16
            uint crc = aktcrc_pol;
            // Variant where the data byte is XORed in after the table lookup, into the low byte of
            // the register, instead of being mixed into the index.
            uint temp1, temp2;



            // A zero-length buffer returns the start value unchanged. A null buffer throws at
            // Length.
            for (int i = 0; i < Buf.Length; i++)
            {


                // Only the low byte is shifted up, so the register stays within 16 bits as long as
                // the start value does.
                temp1 = (crc & 0x00ff) << 8;

                temp2 = crc >> 8;


                // temp2 is the old high byte, between 0 and 255 while the register stays within 16
                // bits, and the table value, the shifted low byte and the data byte are XORed
                // together.
                crc = crctabelle16[temp2] ^ temp1 ^ Buf[i];
            }

            // The signed cast wraps results above 0x7FFF, so 0x8000 becomes -32768. This is the
            // form stored in the short SMX31_CRC fields.
            return (short)crc;
        }

        /// <summary>
        /// Following CRC16 algorithm
        /// </summary>
        /// <param name="Buf"> Data array as unsigned character </param>
        /// <param name="aktcrc_pol"> Used polynom for calculation --> initvalue=0x0000 e.g.</param>
        /// <returns>CRC16 </returns>
		public UInt16 CreateCRC(byte[] Buf, uint aktcrc_pol)
        {

            uint[] crctabelle16 =  {
									 0x3ad7,0x1021,0x2042,0x3063,0x4084,0x50a5,0x60c6,0x70e7,0x8108,0x9129,
									 0xa14a,0xb16b,0xc18c,0xd1ad,0xe1ce,0xf1ef,0x1231,0x0210,0x3273,0x2252,0x52b5,
									 0x4294,0x72f7,0x62d6,0x9339,0x8318,0xb37b,0xa35a,0xd3bd,0xc39c,0xf3ff,0xe3de,
									 0x2462,0x3443,0x0420,0x1401,0x64e6,0x74c7,0x44a4,0x5485,0xa56a,0xb54b,0x8528,
									 0x9509,0xe5ee,0xf5cf,0xc5ac,0xd58d,0x3653,0x2672,0x1611,0x0630,0x76d7,0x66f6,
									 0x5695,0x46b4,0xb75b,0xa77a,0x9719,0x8738,0xf7df,0xe7fe,0xd79d,0xc7bc,0x48c4,
									 0x58e5,0x6886,0x78a7,0x0840,0x1861,0x2802,0x3823,0xc9cc,0xd9ed,0xe98e,0xf9af,
									 0x8948,0x9969,0xa90a,0xb92b,0x5af5,0x4ad4,0x7ab7,0x6a96,0x1a71,0x0a50,0x3a33,
									 0x2a12,0xdbfd,0xcbdc,0xfbbf,0xeb9e,0x9b79,0x8b58,0xbb3b,0xab1a,0x6ca6,0x7c87,
									 0x4ce4,0x5cc5,0x2c22,0x3c03,0x0c60,0x1c41,0xedae,0xfd8f,0xcdec,0xddcd,0xad2a,
									 0xbd0b,0x8d68,0x9d49,0x7e97,0x6eb6,0x5ed5,0x4ef4,0x3e13,0x2e32,0x1e51,0x0e70,
									 0xff9f,0xefbe,0xdfdd,0xcffc,0xbf1b,0xaf3a,0x9f59,0x8f78,0x9188,0x81a9,0xb1ca,
									 0xa1eb,0xd10c,0xc12d,0xf14e,0xe16f,0x1080,0x00a1,0x30c2,0x20e3,0x5004,0x4025,
									 0x7046,0x6067,0x83b9,0x9398,0xa3fb,0xb3da,0xc33d,0xd31c,0xe37f,0xf35e,0x02b1,
									 0x1290,0x22f3,0x32d2,0x4235,0x5214,0x6277,0x7256,0xb5ea,0xa5cb,0x95a8,0x8589,
									 0xf56e,0xe54f,0xd52c,0xc50d,0x34e2,0x24c3,0x14a0,0x0481,0x7466,0x6447,0x5424,
									 0x4405,0xa7db,0xb7fa,0x8799,0x97b8,0xe75f,0xf77e,0xc71d,0xd73c,0x26d3,0x36f2,
									 0x0691,0x16b0,0x6657,0x7676,0x4615,0x5634,0xd94c,0xc96d,0xf90e,0xe92f,0x99c8,
									 0x89e9,0xb98a,0xa9ab,0x5844,0x4865,0x7806,0x6827,0x18c0,0x08e1,0x3882,0x28a3,
									 0xcb7d,0xdb5c,0xeb3f,0xfb1e,0x8bf9,0x9bd8,0xabbb,0xbb9a,0x4a75,0x5a54,0x6a37,
									 0x7a16,0x0af1,0x1ad0,0x2ab3,0x3a92,0xfd2e,0xed0f,0xdd6c,0xcd4d,0xbdaa,0xad8b,
									 0x9de8,0x8dc9,0x7c26,0x6c07,0x5c64,0x4c45,0x3ca2,0x2c83,0x1ce0,0x0cc1,0xef1f,
									 0xff3e,0xcf5d,0xdf7c,0xaf9b,0xbfba,0x8fd9,0x9ff8,0x6e17,0x7e36,0x4e55,0x5e74,
									 0x2e93,0x3eb2,0x0ed1,0x1ef0
			};

            // CRC 16
            uint crc = aktcrc_pol;
            // Same computation as CreateCRC_Short with the same table. Only the return type
            // differs, giving the unsigned 16-bit value.
            uint temp1, temp2;



            // A zero-length buffer returns the start value. SetCRC_PRF, SetCRC_PDF and
            // SetCRC_Compact all start from 0.
            for (int i = 0; i < Buf.Length; i++)
            {


                // The low byte moves up and the high byte becomes the table index, as in
                // CreateCRC_Short.
                temp1 = (crc & 0x00ff) << 8;

                temp2 = crc >> 8;


                // With a start value below 0x10000 the register never exceeds 16 bits, because
                // each table entry and the shifted low byte fit in 16 bits.
                crc = crctabelle16[temp2] ^ temp1 ^ Buf[i];
            }

            // Unsigned cast, so 0x8000 stays 32768 here, unlike in CreateCRC_Short.
            return (UInt16)crc;
        }

        public uint CreateCRC32(byte[] Buf, uint aktcrc_pol)
        {
            UInt64[] crc32table ={

			                     0x00000000L, 0x77073096L, 0xEE0E612CL, 0x990951BAL, 
                                          0x076DC419L, 0x706AF48FL, 0xE963A535L, 0x9E6495A3L, 
                                          0x0EDB8832L, 0x79DCB8A4L, 0xE0D5E91EL, 0x97D2D988L, 
                                          0x09B64C2BL, 0x7EB17CBDL, 0xE7B82D07L, 0x90BF1D91L,
                                          0x1DB71064L, 0x6AB020F2L, 0xF3B97148L, 0x84BE41DEL, 
                                          0x1ADAD47DL, 0x6DDDE4EBL, 0xF4D4B551L, 0x83D385C7L, 
                                          0x136C9856L, 0x646BA8C0L, 0xFD62F97AL, 0x8A65C9ECL, 
                                          0x14015C4FL, 0x63066CD9L, 0xFA0F3D63L, 0x8D080DF5L,

                                          0x3B6E20C8L, 0x4C69105EL, 0xD56041E4L, 0xA2677172L, 
                                          0x3C03E4D1L, 0x4B04D447L, 0xD20D85FDL, 0xA50AB56BL, 
                                          0x35B5A8FAL, 0x42B2986CL, 0xDBBBC9D6L, 0xACBCF940L, 
                                          0x32D86CE3L, 0x45DF5C75L, 0xDCD60DCFL, 0xABD13D59L, 

                                          0x26D930ACL, 0x51DE003AL, 0xC8D75180L, 0xBFD06116L, 
                                          0x21B4F4B5L, 0x56B3C423L, 0xCFBA9599L, 0xB8BDA50FL, 
                                          0x2802B89EL, 0x5F058808L, 0xC60CD9B2L, 0xB10BE924L, 
                                          0x2F6F7C87L, 0x58684C11L, 0xC1611DABL, 0xB6662D3DL,

	                                       0x76DC4190L, 0x01DB7106L, 0x98D220BCL, 0xEFD5102AL,
	                                       0x71B18589L, 0x06B6B51FL, 0x9FBFE4A5L, 0xE8B8D433L,
	                                       0x7807C9A2L, 0x0F00F934L, 0x9609A88EL, 0xE10E9818L,
	                                       0x7F6A0DBBL, 0x086D3D2DL, 0x91646C97L, 0xE6635C01L,

	                                       0x6B6B51F4L, 0x1C6C6162L, 0x856530D8L, 0xF262004EL,
	                                       0x6C0695EDL, 0x1B01A57BL, 0x8208F4C1L, 0xF50FC457L,
	                                       0x65B0D9C6L, 0x12B7E950L, 0x8BBEB8EAL, 0xFCB9887CL,
	                                       0x62DD1DDFL, 0x15DA2D49L, 0x8CD37CF3L, 0xFBD44C65L,

	                                       0x4DB26158L, 0x3AB551CEL, 0xA3BC0074L, 0xD4BB30E2L,
	                                       0x4ADFA541L, 0x3DD895D7L, 0xA4D1C46DL, 0xD3D6F4FBL,
	                                       0x4369E96AL, 0x346ED9FCL, 0xAD678846L, 0xDA60B8D0L,
	                                       0x44042D73L, 0x33031DE5L, 0xAA0A4C5FL, 0xDD0D7CC9L,

	                                       0x5005713CL, 0x270241AAL, 0xBE0B1010L, 0xC90C2086L,
	                                       0x5768B525L, 0x206F85B3L, 0xB966D409L, 0xCE61E49FL,
	                                       0x5EDEF90EL, 0x29D9C998L, 0xB0D09822L, 0xC7D7A8B4L,
	                                       0x59B33D17L, 0x2EB40D81L, 0xB7BD5C3BL, 0xC0BA6CADL,

                                          0xEDB88320L, 0x9ABFB3B6L, 0x03B6E20CL, 0x74B1D29AL, 
                                          0xEAD54739L, 0x9DD277AFL, 0x04DB2615L, 0x73DC1683L, 
                                          0xE3630B12L, 0x94643B84L, 0x0D6D6A3EL, 0x7A6A5AA8L, 
                                          0xE40ECF0BL, 0x9309FF9DL, 0x0A00AE27L, 0x7D079EB1L, 
                                          0xF00F9344L, 0x8708A3D2L, 0x1E01F268L, 0x6906C2FEL, 
                                          0xF762575DL, 0x806567CBL, 0x196C3671L, 0x6E6B06E7L, 
                                          0xFED41B76L, 0x89D32BE0L, 0x10DA7A5AL, 0x67DD4ACCL, 
                                          0xF9B9DF6FL, 0x8EBEEFF9L, 0x17B7BE43L, 0x60B08ED5L,

	                                       0xD6D6A3E8L, 0xA1D1937EL, 0x38D8C2C4L, 0x4FDFF252L,
	                                       0xD1BB67F1L, 0xA6BC5767L, 0x3FB506DDL, 0x48B2364BL,
	                                       0xD80D2BDAL, 0xAF0A1B4CL, 0x36034AF6L, 0x41047A60L,
	                                       0xDF60EFC3L, 0xA867DF55L, 0x316E8EEFL, 0x4669BE79L,

	                                       0xCB61B38CL, 0xBC66831AL, 0x256FD2A0L, 0x5268E236L,
	                                       0xCC0C7795L, 0xBB0B4703L, 0x220216B9L, 0x5505262FL,
	                                       0xC5BA3BBEL, 0xB2BD0B28L, 0x2BB45A92L, 0x5CB36A04L,
	                                       0xC2D7FFA7L, 0xB5D0CF31L, 0x2CD99E8BL, 0x5BDEAE1D,

	                                       0x9B64C2B0L, 0xEC63F226L, 0x756AA39CL, 0x026D930AL,
	                                       0x9C0906A9L, 0xEB0E363FL, 0x72076785L, 0x05005713L,
	                                       0x95BF4A82L, 0xE2B87A14L, 0x7BB12BAEL, 0x0CB61B38L,
	                                       0x92D28E9BL, 0xE5D5BE0DL, 0x7CDCEFB7L, 0x0BDBDF21L,

	                                       0x86D3D2D4L, 0xF1D4E242L, 0x68DDB3F8L, 0x1FDA836EL,
	                                       0x81BE16CDL, 0xF6B9265BL, 0x6FB077E1L, 0x18B74777L,
	                                       0x88085AE6L, 0xFF0F6A70L, 0x66063BCAL, 0x11010B5CL,
	                                       0x8F659EFFL, 0xF862AE69L, 0x616BFFD3L, 0x166CCF45L,

	                                       0xA00AE278L, 0xD70DD2EEL, 0x4E048354L, 0x3903B3C2L,
	                                       0xA7672661L, 0xD06016F7L, 0x4969474DL, 0x3E6E77DBL,
	                                       0xAED16A4AL, 0xD9D65ADCL, 0x40DF0B66L, 0x37D83BF0L,
	                                       0xA9BCAE53L, 0xDEBB9EC5L, 0x47B2CF7FL, 0x30B5FFE9L,

	                                       0xBDBDF21CL, 0xCABAC28AL, 0x53B39330L, 0x24B4A3A6L,
	                                       0xBAD03605L, 0xCDD70693L, 0x54DE5729L, 0x23D967BFL,
	                                       0xB3667A2EL, 0xC4614AB8L, 0x5D681B02L, 0x2A6F2B94L,
	                                       0xB40BBE37L, 0xC30C8EA1L, 0x5A05DF1BL, 0x2D02EF8D
		};

            // Table-driven 32-bit CRC processed least significant byte first. The start value is
            // used as given and nothing is inverted at the end.
            int j;
            UInt64 crc;
            // With the start value 0 used by SetCRC_Modular and a zero-length buffer, the result
            // is 0.
            crc = aktcrc_pol;
            for (j = 0; j < Buf.Length; j++)
            {
                // The low byte of the register XOR the data byte picks the entry, and the register
                // shifts right by 8. Every table entry fits in 32 bits, so the 64-bit register
                // never grows past them.
                crc = crc32table[(crc ^ (Buf[j])) & 0xff] ^ (crc >> 8);
            }

            // Narrowed to 32 bits, which loses nothing since the register stays within 32 bits
            // when the start value does.
            return (uint)crc;

        }
        #endregion OemCom

        #region conversion section
        public static byte[] StructureToByteArray(object obj, int index = 0)
        {
            try
            {
                // Marshal.SizeOf of the boxed value gives the unmanaged size, which can differ
                // from the managed size of the struct.
                int len = Marshal.SizeOf(obj);
                // The result drops the first index bytes. A 10-byte struct with index 6 returns
                // bytes 6 to 9, four bytes in all.
                byte[] temp_array = new byte[len - index];
                byte[] arrRet = new byte[len];

                // The struct is laid out in a fresh unmanaged block. fDeleteOld is false because
                // that block holds nothing to release yet.
                IntPtr buff = Marshal.AllocHGlobal(len);
                Marshal.StructureToPtr(obj, buff, false);
                Marshal.Copy(buff, arrRet, 0, len);

                // SetCRC_Modular passes 6 or a header size here, so its CRCs skip the leading
                // bytes of each struct.
                Buffer.BlockCopy(arrRet, index, temp_array, 0, len - index); // skip first byte 

                Marshal.FreeHGlobal(buff);
                return temp_array;
            }
            catch
            {
                // Any marshalling error returns null. The callers pass the result straight on, so
                // a null reaches the CRC routines and throws at their Length check.
                return null;
            }
        }


        /// <summary>
        /// transform byte array in uint array
        /// only working for x number uint's not for split one uint into two
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="index"></param>
        public static uint[] StructureToUIntArray(object obj, int index = 0)
        {
            try
            {
                // Same marshalling as StructureToByteArray, but the result is a uint array.
                int len = Marshal.SizeOf(obj);
                // The array length is counted in elements equal to the byte count. An 8-byte
                // struct gives uint[8]: the copy fills elements 0 and 1 and leaves the other six
                // zero.
                uint[] temp_array = new uint[len - index];
                byte[] arrRet = new byte[len];

                IntPtr buff = Marshal.AllocHGlobal(len);
                Marshal.StructureToPtr(obj, buff, false);
                Marshal.Copy(buff, arrRet, 0, len);

                // BlockCopy moves raw bytes, so each uint takes its value from the machine byte
                // order.
                Buffer.BlockCopy(arrRet, index, temp_array, 0, len - index); // skip first byte 

                Marshal.FreeHGlobal(buff);
                return temp_array;
            }
            catch
            {
                return null;
            }
        }

        public static void ByteArrayToStructure(byte[] bytearray, ref object obj)
        {
            // obj must be a boxed instance of the target struct, because its size and runtime type
            // decide what is read.
            int len = System.Runtime.InteropServices.Marshal.SizeOf(obj);
            IntPtr i = System.Runtime.InteropServices.Marshal.AllocHGlobal(len);
            // Copies exactly the struct's size from the start of the array. A shorter array makes
            // Marshal.Copy throw.
            System.Runtime.InteropServices.Marshal.Copy(bytearray, 0, i, len);
            // obj is replaced by a new boxed struct, which is why it is passed by ref.
            obj = System.Runtime.InteropServices.Marshal.PtrToStructure(i, obj.GetType());
            System.Runtime.InteropServices.Marshal.FreeHGlobal(i);
        }

        #endregion conversion section

        #region CRC assignments

        public smx_cfg.PRF_Transfer_Typ SetCRC_PRF(ref byte[] PRFBuffer)
        {
            // Reads the frame from the start of the buffer. Bytes past the struct size are neither
            // read nor changed.
            GCHandle gch = GCHandle.Alloc(PRFBuffer, GCHandleType.Pinned);
            smx_cfg.PRF_Transfer_Typ Struct = (smx_cfg.PRF_Transfer_Typ)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.PRF_Transfer_Typ));
            gch.Free();


            // Zeroed first, so the frame CRC is computed with its own field at 0.
            Struct.CRC_Frame = 0;
            // The table CRC comes before the frame CRC so that the frame CRC covers the new table
            // CRC.
            Struct.CRC_PositionTable = (ushort)CreateCRC(StructureToByteArray(Struct.PositionTables, 0), 0);
            // The order is: frame field 0, table CRC set, frame CRC over the whole struct.
            Struct.CRC_Frame = (ushort)CreateCRC(StructureToByteArray(Struct), 0);


            // Writes the corrected struct over the start of the caller's buffer. A buffer shorter
            // than the struct makes CopyTo throw, which SavePRF catches.
            StructureToByteArray(Struct).CopyTo(PRFBuffer, 0);

            // The returned struct matches the bytes now in the buffer.
            return Struct;
        }


        public smx_cfg.PDF_Transfer_Typ SetCRC_PDF(ref byte[] PDFBuffer)
        {
            // Same procedure as SetCRC_PRF, applied to the PDF frame.
            GCHandle gch = GCHandle.Alloc(PDFBuffer, GCHandleType.Pinned);
            smx_cfg.PDF_Transfer_Typ Struct = (smx_cfg.PDF_Transfer_Typ)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.PDF_Transfer_Typ));
            gch.Free();


            // The frame field must be 0 while the frame CRC is computed.
            Struct.CRC_Frame = 0;
            // The table CRC is computed first and is therefore part of the frame CRC.
            Struct.CRC_PDFTable = (ushort)CreateCRC(StructureToByteArray(Struct.PDFTable, 0), 0);
            Struct.CRC_Frame = (ushort)CreateCRC(StructureToByteArray(Struct), 0);


            // Updates the caller's buffer in place, and the same struct is returned.
            StructureToByteArray(Struct).CopyTo(PDFBuffer, 0);
            return Struct;
        }
        public smx_cfg.SMXTransfer_TYP_NoHeader SetCRC_Compact(byte[] SMXConfigNoHeaderBuffer)
        {
            // The input buffer is only read. Every CRC ends up in the returned struct, and the
            // caller writes it back.
            GCHandle gch = GCHandle.Alloc(SMXConfigNoHeaderBuffer, GCHandleType.Pinned);
            smx_cfg.SMXTransfer_TYP_NoHeader Struct = (smx_cfg.SMXTransfer_TYP_NoHeader)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP_NoHeader));
            gch.Free();

            // All five CRC fields are zeroed before anything is computed, so no CRC covers an old
            // checksum.
            Struct.CRC_Config = 0;
            Struct.CRC_PLC = 0;
            Struct.CRC_Rahmen = 0;
            Struct.Config.SMX31[0].SMX31_CRC = 0;
            Struct.Config.SMX31[1].SMX31_CRC = 0;





            ushort rahmen_crc = 0;
            ushort config_crc = 0;
            ushort plc_crc = 0;
            short smx31_crc = 0;
            short smx32_crc = 0;

            // calc CRC of axis PLC configuration
            plc_crc = CreateCRC(StructureToByteArray(Struct.PLC_Daten), 0);

            // calc crc of config - > begin
            config_crc = CreateCRC(StructureToByteArray(Struct.Config), 0);

            // This is the CRC_Config value that gets stored. It covers the first
            // SizeOf(SMXConfiguration_TYP) bytes of the whole struct and replaces the value
            // computed from Struct.Config just above. It is taken while both SMX31_CRC fields are
            // still zero.
            byte[] config_array = new byte[Marshal.SizeOf(typeof(smx_cfg.SMXConfiguration_TYP))];

            Buffer.BlockCopy(StructureToByteArray((Struct)), 0, config_array, 0, config_array.Length);
            config_crc = CreateCRC(config_array, 0);

            // calc crc of config - > end

            // calc crc of axis configuration (SMX31)
            smx31_crc = CreateCRC_Short(StructureToByteArray(Struct.Config.SMX31[0]), 0);
            // Each axis block gets a signed 16-bit CRC over its bytes while its own CRC field is
            // 0.
            smx32_crc = CreateCRC_Short(StructureToByteArray(Struct.Config.SMX31[1]), 0);



            // The four sub-CRCs are written in before the frame CRC, so the frame CRC covers them.
            Struct.CRC_PLC = plc_crc;
            Struct.CRC_Config = config_crc;
            Struct.Config.SMX31[0].SMX31_CRC = smx31_crc;
            Struct.Config.SMX31[1].SMX31_CRC = smx32_crc;
            // Computed while CRC_Rahmen is still 0 and then stored, the same pattern as the PRF
            // and PDF frames.
            rahmen_crc = CreateCRC(StructureToByteArray(Struct), 0);

            Struct.CRC_Rahmen = rahmen_crc;



            return Struct;
        }


        /// <summary>
        /// Calculates the CRCs of the modular config and program structures
        /// </summary>
        /// <param name="SMX100ConfigNoHeaderBuffer"></param>
        /// <param name="SMX100ProgramNoHeaderBuffer"></param>
        public void SetCRC_Modular(ref byte[] SMX100ConfigNoHeaderBuffer, ref byte[] SMX100ProgramNoHeaderBuffer)
        {
            // Parses both buffers into structs. Results go back through the ref parameters as new
            // arrays of exactly the struct sizes.
            GCHandle gch = GCHandle.Alloc(SMX100ConfigNoHeaderBuffer, GCHandleType.Pinned);
            smx100_cfg.SMX_PARAM1_TYPNoHeader SMX100Struct = (smx100_cfg.SMX_PARAM1_TYPNoHeader)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx100_cfg.SMX_PARAM1_TYPNoHeader));
            gch.Free();

            // The program buffer is parsed with its own type and receives only the CRC32 below.
            gch = GCHandle.Alloc(SMX100ProgramNoHeaderBuffer, GCHandleType.Pinned);
            smx100_cfg.SMX_PARAM2_TYP SMX100StructProg = (smx100_cfg.SMX_PARAM2_TYP)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx100_cfg.SMX_PARAM2_TYP));
            gch.Free();



            uint config_crc = SMX100Struct.smx100_param1_Header.crc_param1;


            // axis bit generator

            for (int n = 0; n < 6; n++)
            {
                // Each of the six axis blocks gets a CRC over its bytes from offset 6 on, start
                // value 0.
                SMX100Struct.AchsBG[n].ABG_CRC = Make_CRC16_SMXCOM(StructureToByteArray(SMX100Struct.AchsBG[n], 6), 0x0000);
            }


            // digital bit generator

            for (int n = 0; n < 8; n++)
            {
                // The same CRC scheme applied to the eight SMX31 blocks.
                SMX100Struct.SMX31[n].SMX31_CRC = Make_CRC16_SMXCOM(StructureToByteArray(SMX100Struct.SMX31[n], 6), 0x0000);
            }


            // analog bit generator

            for (int n = 0; n < 4; n++)
            {
                // Analog blocks store the result as short, so values above 0x7FFF wrap to negative
                // numbers, as in CreateCRC_Short.
                SMX100Struct.SMX33[n].SMX32_CRC = (short)Make_CRC16_SMXCOM(StructureToByteArray(SMX100Struct.SMX33[n], 6), 0x0000);
            }


            // CRC over all PLC data --->
            SMX100Struct.smx100_param1_Header.crc_param1 = 0;
            // The CRC32 runs over the struct bytes after the first SizeOf(SMX100PARAM1_HEADER_TYP)
            // bytes, start value 0. The element CRCs above are already in place, so it covers
            // them.
            SMX100Struct.smx100_param1_Header.crc_param1 = CreateCRC32(StructureToByteArray(SMX100Struct, Marshal.SizeOf(typeof(smx100_cfg.SMX100PARAM1_HEADER_TYP))), 0);

            SMX100StructProg.smx100_param2_Header.crc_param2 = 0;
            // Same header-skipping CRC32 over the program struct, independent of the config CRCs.
            SMX100StructProg.smx100_param2_Header.crc_param2 = CreateCRC32(StructureToByteArray(SMX100StructProg, Marshal.SizeOf(typeof(smx100_cfg.SMX100PARAM2_HEADER_TYP))), 0);

            // store crc calculations
            SMX100ConfigNoHeaderBuffer = StructureToByteArray(SMX100Struct);
            // Both ref arrays are replaced, so the caller's buffers become exactly the struct
            // sizes, whatever lengths were passed in.
            SMX100ProgramNoHeaderBuffer = StructureToByteArray(SMX100StructProg);// prog data 
        }
        #endregion CRC assignments

        #region class operation section

		public void PexmlLoadExtra()
        {
            // An empty document means nothing was loaded, and every Description field keeps its
            // value.
            if (peXml.InnerXml == "") return;
            // Only a top-level element named PEX is read. Any other root leaves everything
            // unchanged.
            if (peXml["PEX"] == null) return;
            // The attribute is used only while VendorID is still 0. Text that does not parse sets
            // VendorID to 0 through TryParse.
            if (peXml["PEX"].Attributes["VendorID"] != null)
                if (this.VendorID == 0)
                    Int32.TryParse(peXml["PEX"].Attributes["VendorID"].InnerText, out VendorID);



            if (peXml["PEX"]["Description"] != null)
            {


                // Each text field is copied only when its element exists, so missing elements keep
                // the earlier values.
                if (peXml["PEX"]["Description"]["Installation"] != null) this.Description.Installation = peXml["PEX"]["Description"]["Installation"].InnerText;
                if (peXml["PEX"]["Description"]["Customer"] != null) this.Description.Customer = peXml["PEX"]["Description"]["Customer"].InnerText;
                if (peXml["PEX"]["Description"]["Supplier"] != null) this.Description.Supplier = peXml["PEX"]["Description"]["Supplier"].InnerText;
                if (peXml["PEX"]["Description"]["Installer"] != null) this.Description.Installer = peXml["PEX"]["Description"]["Installer"].InnerText;
                if (peXml["PEX"]["Description"]["Version"] != null) this.Description.Version = peXml["PEX"]["Description"]["Version"].InnerText;

                // The unnumbered element names map to the first slot, so "Phone" fills Phone1,
                // while "Phone2" to "Phone4" fill their own slots. Fax follows the same pattern.
                if (peXml["PEX"]["Description"]["Phone"] != null) this.Description.Phone1 = peXml["PEX"]["Description"]["Phone"].InnerText;
                if (peXml["PEX"]["Description"]["Phone2"] != null) this.Description.Phone2 = peXml["PEX"]["Description"]["Phone2"].InnerText;
                if (peXml["PEX"]["Description"]["Phone3"] != null) this.Description.Phone3 = peXml["PEX"]["Description"]["Phone3"].InnerText;
                if (peXml["PEX"]["Description"]["Phone4"] != null) this.Description.Phone4 = peXml["PEX"]["Description"]["Phone4"].InnerText;

                if (peXml["PEX"]["Description"]["AKZ"] != null) this.Description.AKZ = peXml["PEX"]["Description"]["AKZ"].InnerText;

                if (peXml["PEX"]["Description"]["Fax"] != null) this.Description.Fax1 = peXml["PEX"]["Description"]["Fax"].InnerText;
                if (peXml["PEX"]["Description"]["Fax2"] != null) this.Description.Fax2 = peXml["PEX"]["Description"]["Fax2"].InnerText;
                if (peXml["PEX"]["Description"]["Fax3"] != null) this.Description.Fax3 = peXml["PEX"]["Description"]["Fax3"].InnerText;
                if (peXml["PEX"]["Description"]["Fax4"] != null) this.Description.Fax4 = peXml["PEX"]["Description"]["Fax4"].InnerText;

                if (peXml["PEX"]["Description"]["FunctionalCharacteristic"] != null) this.Description.FunctionalCharacteristic = peXml["PEX"]["Description"]["FunctionalCharacteristic"].InnerText;
                if (peXml["PEX"]["Description"]["Desc"] != null) this.Description.Desc = peXml["PEX"]["Description"]["Desc"].InnerText;
                if (peXml["PEX"]["Description"]["EndCustomer"] != null) this.Description.EndCustomer = peXml["PEX"]["Description"]["EndCustomer"].InnerText;
                if (peXml["PEX"]["Description"]["Labelling"] != null) this.Description.Labelling = peXml["PEX"]["Description"]["Labelling"].InnerText;
                if (peXml["PEX"]["Description"]["Location"] != null) this.Description.Location = peXml["PEX"]["Description"]["Location"].InnerText;
                if (peXml["PEX"]["Description"]["InstallerDesc"] != null) this.Description.InstallerDesc = peXml["PEX"]["Description"]["InstallerDesc"].InnerText;
                if (peXml["PEX"]["Description"]["Configuration"] != null) this.Description.Configuration = peXml["PEX"]["Description"]["Configuration"].InnerText;
                if (peXml["PEX"]["Description"]["Date"] != null) this.Description.Date = peXml["PEX"]["Description"]["Date"].InnerText;
                if (peXml["PEX"]["Description"]["Hardware"] != null) this.Description.Hardware = peXml["PEX"]["Description"]["Hardware"].InnerText;

                // Boolean.TryParse ignores case and surrounding spaces, so "true" and " True "
                // both parse. Unparseable text such as "yes" sets the flag to false.
                if (peXml["PEX"]["Description"]["InstallationLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["InstallationLock"].InnerText, out this.Description.InstallationLock);
                if (peXml["PEX"]["Description"]["CustomerLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["CustomerLock"].InnerText, out this.Description.CustomerLock);
                if (peXml["PEX"]["Description"]["SupplierLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["SupplierLock"].InnerText, out this.Description.SupplierLock);
                if (peXml["PEX"]["Description"]["InstallerLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["InstallerLock"].InnerText, out this.Description.InstallerLock);
                if (peXml["PEX"]["Description"]["VersionLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["VersionLock"].InnerText, out this.Description.VersionLock);

                // "PhoneLock" maps to PhoneLock1, matching the Phone and Phone1 pairing above.
                if (peXml["PEX"]["Description"]["PhoneLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["PhoneLock"].InnerText, out this.Description.PhoneLock1);
                if (peXml["PEX"]["Description"]["PhoneLock2"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["PhoneLock2"].InnerText, out this.Description.PhoneLock2);
                if (peXml["PEX"]["Description"]["PhoneLock3"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["PhoneLock3"].InnerText, out this.Description.PhoneLock3);
                if (peXml["PEX"]["Description"]["PhoneLock4"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["PhoneLock4"].InnerText, out this.Description.PhoneLock4);

                if (peXml["PEX"]["Description"]["AKZLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["AKZLock"].InnerText, out this.Description.AKZLock);

                if (peXml["PEX"]["Description"]["FaxLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["FaxLock"].InnerText, out this.Description.FaxLock1);
                if (peXml["PEX"]["Description"]["FaxLock2"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["FaxLock2"].InnerText, out this.Description.FaxLock2);
                if (peXml["PEX"]["Description"]["FaxLock3"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["FaxLock3"].InnerText, out this.Description.FaxLock3);
                if (peXml["PEX"]["Description"]["FaxLock4"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["FaxLock4"].InnerText, out this.Description.FaxLock4);

                if (peXml["PEX"]["Description"]["FunctionalCharacteristicLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["FunctionalCharacteristicLock"].InnerText, out this.Description.FunctionalCharacteristicLock);
                if (peXml["PEX"]["Description"]["DescLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["DescLock"].InnerText, out this.Description.DescLock);
                if (peXml["PEX"]["Description"]["EndCustomerLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["EndCustomerLock"].InnerText, out this.Description.EndCustomerLock);
                if (peXml["PEX"]["Description"]["LabellingLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["LabellingLock"].InnerText, out this.Description.LabellingLock);
                if (peXml["PEX"]["Description"]["LocationLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["LocationLock"].InnerText, out this.Description.LocationLock);
                if (peXml["PEX"]["Description"]["InstallerDescLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["InstallerDescLock"].InnerText, out this.Description.InstallerDescLock);
                if (peXml["PEX"]["Description"]["ConfigurationLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["ConfigurationLock"].InnerText, out this.Description.ConfigurationLock);
                if (peXml["PEX"]["Description"]["DateLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["DateLock"].InnerText, out this.Description.DateLock);
                if (peXml["PEX"]["Description"]["HardwareLock"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["HardwareLock"].InnerText, out this.Description.HardwareLock);


                // The MIRENO action flags are parsed like the lock flags, so a present but
                // unparseable element switches the action off.
                if (peXml["PEX"]["Description"]["MIRENOSaveProject"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOSaveProject"].InnerText, out this.Description.MIRENOSaveProject);
                if (peXml["PEX"]["Description"]["MIRENOSendConfiguration"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOSendConfiguration"].InnerText, out this.Description.MIRENOSendConfiguration);
                if (peXml["PEX"]["Description"]["MIRENOSendPRF"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOSendPRF"].InnerText, out this.Description.MIRENOSendPRF);
                if (peXml["PEX"]["Description"]["MIRENOSendPDF"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOSendPDF"].InnerText, out this.Description.MIRENOSendPDF);
                if (peXml["PEX"]["Description"]["MIRENOSendSMF"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOSendSMF"].InnerText, out this.Description.MIRENOSendSMF);
                if (peXml["PEX"]["Description"]["MIRENOGenerateMIRENOReport"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOGenerateMIRENOReport"].InnerText, out this.Description.MIRENOGenerateMIRENOReport);
                if (peXml["PEX"]["Description"]["MIRENOGenerateCompleteReport"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOGenerateCompleteReport"].InnerText, out this.Description.MIRENOGenerateCompleteReport);
                // The report type is kept as raw text and not checked against any list.
                if (peXml["PEX"]["Description"]["MIRENOGenerateMIRENOReportType"] != null) this.Description.MIRENOGenerateMIRENOReportType = peXml["PEX"]["Description"]["MIRENOGenerateMIRENOReportType"].InnerText;
                if (peXml["PEX"]["Description"]["MIRENOLockConfiguration"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOLockConfiguration"].InnerText, out this.Description.MIRENOLockConfiguration);
                if (peXml["PEX"]["Description"]["MIRENOAllowCP"] != null) Boolean.TryParse(peXml["PEX"]["Description"]["MIRENOAllowCP"].InnerText, out this.Description.MIRENOAllowCP);





            }

        }
        /// <summary>
        /// Host entry for the modular Export view. ConfigBuffer and ProgBuffer must already be set
        /// through SaveConfig* and SaveProg.
        /// </summary>
        public void DoBinaryOperationModular(StartupParametersSMXModular inval)
        {
            Device_Type = ConnectionConfig.Connected_Device_Type.Modular;


            IsLocked = inval.IsLocked;
            // Writes into the stored setting through the languageID property.
            this.languageID = inval.languageID;
            this.VendorID = inval.VendorID;
            // These two vendor IDs switch Config.PDFReport on. The flag is never switched off
            // here.
            if ((VendorID == 12) || (VendorID == 2)) Config.PDFReport = true;

            LorbeRex_mireno_xml_org = new XmlDocument();
            outputFilename = inputFilename = inval.DocName;

            // Only inputFilename becomes "Untitled", and the PEXML path below is then built from
            // that name.
            if (inputFilename.Length == 0) inputFilename = "Untitled";
            try
            {
                // A bare file name gets no directory prefix. Otherwise GetDirectoryNameX adds the
                // trailing separator. For example, "C:\p\a.cfd" gives "C:\p\a.PEXML".
                if (System.IO.Path.GetDirectoryName(inputFilename).Length == 0)
                    outputFilename = System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";
                else
                    outputFilename = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";

          
                // A fresh document is built only when peXml is empty, so content that was already
                // loaded is kept.
                if (this.peXml.InnerXml == "")
                {
                    this.peXml = new XmlDocument();
                    this.peXml.XmlResolver = null;
                    // The stub has a PEX root and a comment stamped with the current local time.
                    // An existing .PEXML next to the document then replaces it.
                    this.peXml.LoadXml("<PEX> </PEX>\n<!--Created by LorbeRex Mireno-Export: " + DateTime.Now.ToString() + "-->");
                    if (System.IO.File.Exists(outputFilename))
                    {
                        this.peXml.Load(outputFilename);
                        PexmlLoadExtra();
                    }
                }


           
                int temp_data_length = 0;
                
                // The modular descriptor must sit next to the executable. A missing file throws
                // and ends in the catch below.
                LorbeRex_mireno_xml_org.Load(GetDirectoryNameX(Application.ExecutablePath) + "MIRENO_Modular.xml");
                temp_data_length = Marshal.SizeOf(typeof(smx100_cfg.SMX_PARAM1_TYP));


                // Rebuilds the static config exactly as SaveConfigModular does, but leaves
                // UnknownStruct as it is.
                if (ConfigBuffer != null)
                {
                    Cfg = new byte[temp_data_length];
                    BakCfg = new byte[Cfg.Length];

                    ConfigBuffer.CopyTo(Cfg, 0);
                    Cfg.CopyTo(BakCfg, 0);
                    GCHandle gch = GCHandle.Alloc(Cfg, GCHandleType.Pinned);
                    SMX100 = (smx100_cfg.SMX_PARAM1_TYP)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx100_cfg.SMX_PARAM1_TYP));
                    gch.Free();

                    this.binfilehandler = new BinFileHandler(Cfg);
                    this.IsConfigLoaded = true;
                }

                DataIsDirty = false;
                // Forces the Export view, whatever the side XML or the host chose before.
                Config.FormCase = Config.ShowingCase.Export;

                // Two conditions decide whether the dialog opens: the encoder table must load, and
                // ProgBuffer must not be empty. A null ProgBuffer throws at Length and ends in the
                // catch below.
                if (GetEncoderTable()) //  for x>64 encoder
                    if (ProgBuffer.Length != 0) ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure shows the message and runs FinalizeRequest, which closes a dialog if
                // one is open and raises OnCloseDialog.
                ForceClose = true;
                MessageBox.Show(ex.Message);
                FinalizeRequest();
            }
        }

        public void DoBinaryOperationCompact(StartupParametersSMXCompact inval)
        {
            // Host entry for the compact Export view. It relies on SaveConfigCompact having filled
            // Cfg and SMX beforehand, as Main does.
            Device_Type = ConnectionConfig.Connected_Device_Type.Compact;


            IsLocked = inval.IsLocked;
            this.languageID = inval.languageID;
            this.VendorID = inval.VendorID;

            String PdfString = "";
            ConnectionConfig.Connected_Device_Type Device_TypeTemp = Device_Type;
            // Applies the side XML flags to Config. The path string and device type it returns are
            // discarded, and the view it may set is replaced below.
            Device.PreConfig(ref PdfString, ref Device_TypeTemp); // for XML config


            LorbeRex_mireno_xml_org = new XmlDocument();
            outputFilename = inputFilename = inval.DocName;

            if (inputFilename.Length == 0) inputFilename = "Untitled";
            // Same vendor rule as the other start paths.
            if ((VendorID == 12) || (VendorID == 2)) Config.PDFReport = true;
            try
            {

                // Runs before the stub check, so a PEXML loaded from a .MIRENO package takes
                // priority. Its false result is not checked.
                ReadProject();
                if (System.IO.Path.GetDirectoryName(inputFilename).Length == 0)
                    outputFilename = System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";
                else
                    outputFilename = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";




                if (this.peXml.InnerXml == "")
                {
                    this.peXml = new XmlDocument();
                    this.peXml.XmlResolver = null;
                    this.peXml.LoadXml("<PEX> </PEX>\n<!--Created by LorbeRex Mireno-Export: " + DateTime.Now.ToString() + "-->");
                    if (System.IO.File.Exists(outputFilename))
                    {
                        this.peXml.Load(outputFilename);
                        PexmlLoadExtra();
                    }
                }


                // The compact descriptor is read from the executable's folder. A missing file
                // throws into the catch.
                LorbeRex_mireno_xml_org.Load(GetDirectoryNameX(Application.ExecutablePath) + "MIRENO_Compact.xml");

                DataIsDirty = false;
                Config.FormCase = Config.ShowingCase.Export;

                // The dialog opens only when the native encoder table loads.
                if (GetEncoderTable())
                    ShowDialog();
            }
            catch (Exception ex)
            {
                ForceClose = true;
                MessageBox.Show(ex.Message);
                FinalizeRequest();
            }
        }

        /// <summary>
        /// Host entry for the modular device view. No config bytes are parsed here.
        /// </summary>
        public void DoDeviceOperationModular(StartupParametersSMXModular inval)
        {
            Device_Type = ConnectionConfig.Connected_Device_Type.Modular;


            IsLocked = inval.IsLocked;
            this.languageID = inval.languageID;
            this.VendorID = inval.VendorID;

            String PdfString = "";
            ConnectionConfig.Connected_Device_Type Device_TypeTemp = Device_Type;
            // Only the Config flags from the side XML take effect. The returned values are thrown
            // away.
            Device.PreConfig(ref PdfString, ref Device_TypeTemp); // for XML config


            if ((VendorID == 12) || (VendorID == 2)) Config.PDFReport = true;

            // The function block settings come from the caller, and the dialog receives them
            // through this instance.
            BlockEventHandler = inval.BlockEventHandler;
            this.ActiveFunctionBlock = inval.ActFunctionBlock;

            LorbeRex_mireno_xml_org = new XmlDocument();
            outputFilename = inputFilename = inval.DocName;

            if (inputFilename.Length == 0) inputFilename = "Untitled";

            try
            {
                // Built without the bare-name check used elsewhere. For a bare name
                // GetDirectoryNameX returns "", so only the lowercase ".peXML" suffix differs from
                // the other paths.
                outputFilename = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".peXML";

                int temp_data_length = 0;


                // Only the descriptor is loaded. Unlike the compact device path, no encoder table
                // is required before the dialog opens.
                LorbeRex_mireno_xml_org.Load(GetDirectoryNameX(Application.ExecutablePath) + "MIRENO_Modular.xml");
                temp_data_length = Marshal.SizeOf(typeof(smx100_cfg.SMX_PARAM1_TYP));

                // Fixes the device view, then opens the dialog.
                Config.FormCase = Config.ShowingCase.Device;
                ShowDialog();
            }
            catch (Exception ex)
            {
                ForceClose = true;
                MessageBox.Show(ex.Message);
                FinalizeRequest();
            }
        }


        /// <summary>
        /// General host entry. The parameter object is kept in StartupParameter and decides the
        /// device type, the view and the data length.
        /// </summary>
        public void StartDeviceInterface(StartupParameters Parameters)
        {
            this.StartupParameter = Parameters;
            this.Device_Type = Parameters.Device_Type;
            IsLocked = Parameters.IsLocked;
            this.languageID = Parameters.languageID;
            this.VendorID = Parameters.VendorID;

            String PdfString = "";
            ConnectionConfig.Connected_Device_Type Device_TypeTemp = this.Device_Type;
            // Only the Config flags are taken. The view is replaced by Parameters.ShowCase below.
            Device.PreConfig(ref PdfString, ref Device_TypeTemp); // for XML config

            if ((VendorID == 12) || (VendorID == 2)) Config.PDFReport = true;

            BlockEventHandler = Parameters.BlockEventHandler;
            this.ActiveFunctionBlock = Parameters.ActFunctionBlock;
            Xml_DescriptorFile = Parameters.Xml_DescriptorFile;
            // Starts from the caller's length. The compact and modular branches below replace it
            // with the struct size.
            Data_length = Parameters.Data_length;

            LorbeRex_mireno_xml_org = new XmlDocument();
            outputFilename = inputFilename = Parameters.DocName;

            if (inputFilename.Length == 0) inputFilename = "Untitled";

            try
            {
                // Reads a .MIRENO package first. Its result is ignored, so a cancelled password
                // prompt still continues with the start.
                ReadProject();

                if (System.IO.Path.GetDirectoryName(inputFilename).Length == 0)
                    outputFilename = System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";
                else
                    outputFilename = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";

                // The view comes from the parameters, not from any ShowCase in the side XML.
                Config.FormCase = Parameters.ShowCase; // compute after reading config

                // Only the Export view prepares peXml, using the same stub-then-file rule as the
                // Do* paths.
                if (Config.FormCase == Config.ShowingCase.Export)
                {

                    if (this.peXml.InnerXml == "")
                    {

                        this.peXml = new XmlDocument();
                        this.peXml.XmlResolver = null;
                        this.peXml.LoadXml("<PEX> </PEX>\n<!--Created by LorbeRex Mireno-Export: " + DateTime.Now.ToString() + "-->");
                        if (System.IO.File.Exists(outputFilename))
                        {

                            this.peXml.Load(outputFilename);
                            PexmlLoadExtra();
                        }
                    }

                    DataIsDirty = false;


                }
                // Stays true except in the compact branch, where the encoder table decides whether
                // the dialog opens.
                bool ResultFlag = true;
                // only optional
                if (Device_Type == ConnectionConfig.Connected_Device_Type.Unknown)
                {
                    // With an unknown type the descriptor is the caller's file. A missing file
                    // leaves an empty document without any error.
                    if (System.IO.File.Exists(this.Xml_DescriptorFile)) LorbeRex_mireno_xml_org.Load(this.Xml_DescriptorFile);
                }
                // Compact: fixed descriptor, struct size as length, and the encoder table is
                // required.
                if (Device_Type == ConnectionConfig.Connected_Device_Type.Compact)
                {

                    LorbeRex_mireno_xml_org.Load(GetDirectoryNameX(Application.ExecutablePath) + "MIRENO_Compact.xml");
                    Data_length = Marshal.SizeOf(typeof(smx_cfg.SMXTransfer_TYP));
                    ResultFlag = GetEncoderTable(); // for smx40 encoder



                }
                // Modular: fixed descriptor and struct size. No encoder table is needed.
                if (Device_Type == ConnectionConfig.Connected_Device_Type.Modular)
                {
                    LorbeRex_mireno_xml_org.Load(GetDirectoryNameX(Application.ExecutablePath) + "MIRENO_Modular.xml");
                    Data_length = Marshal.SizeOf(typeof(smx100_cfg.SMX_PARAM1_TYP));
                }

                // Only an extended start with allowVarConfigSize restores the caller's length. A
                // modular start with Data_length 1000 becomes the struct size and then returns to
                // 1000.
                if ((this.StartupParameter_Ex != null) && (this.StartupParameter_Ex.allowVarConfigSize))
                    Data_length = StartupParameter.Data_length;

                if (ResultFlag) ShowDialog();
            }
            catch (Exception ex)
            {
                ForceClose = true;
                MessageBox.Show(ex.Message);
                FinalizeRequest();
            }
        }

        public void StartDeviceInterfaceEx(StartupParameters_Ex Parameters)
        {
            // Stored first, so StartDeviceInterface finds it when it checks allowVarConfigSize.
            this.StartupParameter_Ex = Parameters;

            // Copies the fields shared with the basic parameters into StartupParameter, then runs
            // the normal start with that object.
            this.StartupParameter.Device_Type = Parameters.Device_Type;
            this.StartupParameter.IsLocked = Parameters.IsLocked;
            this.StartupParameter.languageID = Parameters.languageID;
            this.StartupParameter.VendorID = Parameters.VendorID;

            this.StartupParameter.BlockEventHandler = Parameters.BlockEventHandler;
            this.StartupParameter.ActFunctionBlock = Parameters.ActFunctionBlock;
            this.StartupParameter.Xml_DescriptorFile = Parameters.Xml_DescriptorFile;
            this.StartupParameter.Data_length = Parameters.Data_length;

            this.StartupParameter.DocName = Parameters.DocName;
            this.StartupParameter.ShowCase = Parameters.ShowCase;
            this.StartupParameter.SetDefaults = Parameters.SetDefaults;
            this.StartupParameter.DefaultConnection_Media = Parameters.DefaultConnection_Media;
            this.StartupParameter.Device_Type = Parameters.Device_Type;
            this.StartupParameter.DefaultIP = Parameters.DefaultIP;
            this.StartupParameter.DefaultRPCIP = Parameters.DefaultRPCIP;
            this.StartupParameter.DefaultRPCDLLPath = Parameters.DefaultRPCDLLPath;

            this.StartupParameter.DisableScope = Parameters.DisableScope;
            this.StartupParameter.DisableDiagnosis = Parameters.DisableDiagnosis;
            this.StartupParameter.DisableDiagnosisEncoders = Parameters.DisableDiagnosisEncoders;

            // Everything else, including the view and any errors, is handled by
            // StartDeviceInterface.
            StartDeviceInterface(StartupParameter);
        }

        public void DoDeviceOperationCompact(StartupParametersSMXCompact inval)
        {




            // Host entry for the compact device view. The type, lock state, language and vendor
            // are set before the side XML is read.
            Device_Type = ConnectionConfig.Connected_Device_Type.Compact;
            IsLocked = inval.IsLocked;
            this.languageID = inval.languageID;
            this.VendorID = inval.VendorID;

            this.BlockEventHandler = inval.BlockEventHandler;
            this.ActiveFunctionBlock = inval.ActFunctionBlock;


            String PdfString = "";
            ConnectionConfig.Connected_Device_Type Device_TypeTemp = Device_Type;
            Device.PreConfig(ref PdfString, ref Device_TypeTemp); // for XML config


            if ((VendorID == 12) || (VendorID == 2)) Config.PDFReport = true;

            LorbeRex_mireno_xml_org = new XmlDocument();
            outputFilename = inputFilename = inval.DocName;

            if (inputFilename.Length == 0) inputFilename = "Untitled";


            try
            {
                // Same path rule as the modular device path, with the lowercase ".peXML" suffix.
                outputFilename = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".peXML";
                int temp_data_length = 0;
                LorbeRex_mireno_xml_org.Load(GetDirectoryNameX(Application.ExecutablePath) + "MIRENO_Compact.xml");
                temp_data_length = Marshal.SizeOf(typeof(smx_cfg.SMXTransfer_TYP));

                Config.FormCase = Config.ShowingCase.Device;
                // The compact device view opens only when the native encoder table loads.
                if (GetEncoderTable()) ShowDialog();

            }
            catch (Exception ex)
            {
                ForceClose = true;
                MessageBox.Show(ex.Message);
                FinalizeRequest();
            }
        }



        public bool GetEncoderTable()
        {
            try
            {
                // The native call fills the static encCombTable in place. Only a return of 1
                // counts as success, so a table loaded once is shared by every instance.
                if (GetEncCombinationTable(ref encCombTable) != 1)
                {
                    MessageBox.Show("Can't load encoder information from dllAxisCfg.dll");
                    return false;
                }

            }
            catch (Exception ex)
            {
                // A missing DLL or entry point throws here. The message is shown and the start
                // path does not open the dialog.
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }



        /// <summary>
        /// replacement from System.IO namespace for DevCore packages
        /// </summary>
        /// <param name="path"></param>
        public string GetDirectoryNameX(String path)
        {
            // Adds a trailing separator to the folder part, so file names can be appended
            // directly. "a.cfd" gives "". A null result from GetDirectoryName, as for null input
            // or a root path, throws at Length.
            String DirName = System.IO.Path.GetDirectoryName(path);

            // A folder that already ends in a separator, like the root "C:\" for "C:\a.cfd", is
            // returned unchanged.
            if (DirName.Length > 0)
                if (DirName[DirName.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                    DirName = DirName + System.IO.Path.DirectorySeparatorChar;
            return DirName;
        }
        /// <summary>
        /// Read package with mireno informations like compile code, passwords, signatures ...
        /// </summary>
		public bool ReadProject()
        {
            string inputfilenamePexml = "";

            string inputfilename = "";
            if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML") && (!System.IO.Path.GetExtension(inputFilename).Equals(".MIRENO")))
            {

                inputfilenamePexml = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";
            }
            // Builds a .MIRENO name from the input. It is the input itself only when the input
            // already ends in ".MIRENO".
            inputfilename = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".MIRENO";
            // Ordinal, case-sensitive comparison: "plant.mireno" does not match, and the method
            // returns true without loading anything.
            if (System.IO.File.Exists(inputfilename) && (System.IO.Path.GetExtension(inputFilename).Equals(".MIRENO")))
            {
                bool ppTrue;
                // Marks the export form and Config as working from a package container.
                Exp.PCradioButton.Checked = ppTrue = true;
                Config.PackageContainer = ppTrue;
                Package PM = new Package();
                // A return of 1 means the package opened without a password. Any other value
                // starts the password prompt.
                if (!(PM.LoadPackage(inputfilename, (string)null) == 1))  // not generic
                {
                    Exp.EPcheckBox.Checked = ppTrue = true;
                    Config.PassProtect = ppTrue;
                    PasswordForm PF = new PasswordForm(this.languageID);
                    int result = 0;
                    // Repeats until the package opens or the user cancels. Cancel returns false
                    // and stops reading.
                    while (result != 1)
                    {
                        PF.ShowDialog();
                        if (PF.DialogResult == DialogResult.Cancel)
                            return false;
                        result = PM.LoadPackage(inputfilename, PF.PasstextBox.Text);
                        string text;
                        // The text of every attempt, including failed ones, is copied into both
                        // export-form password fields and into Config.password.
                        Exp.PasstextBox.Text = text = PF.PasstextBox.Text;
                        Exp.CPasstextBox.Text = text = text;
                        Config.password = text;
                    }
                }
                // Only .PSW and .PEXML entries matter here. Extensions are compared in upper case
                // and every other entry is ignored.
                foreach (string filename in PM.FileNames())
                {
                    try
                    {
                        switch (System.IO.Path.GetExtension(filename).ToUpper())
                        {
                            case ".PSW":	// password file
                                // The password file's bytes are read as ASCII text, and values are
                                // locked from then on.
                                PasswordHash = System.Text.Encoding.ASCII.GetString(PM.GetFileContent(filename));
                                IsValuesLocked = true;
                                break;
                            case ".PEXML":	// parameter export backup file
                                System.IO.MemoryStream stream = new System.IO.MemoryStream(PM.GetFileContent(filename));
                                // Loads the package's PEXML into peXml and refreshes Description
                                // from it.
                                peXml.Load(stream);
                                PexmlLoadExtra();
                                stream.Close();
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing entry stops the loop and returns false. Entries already read
                        // stay applied.
                        MessageBox.Show(ex.Message);
                        return false;
                    }

                }
            }



            // Returns true also when the input was no package and nothing was read.
            return true;
        }

        /// <summary>
        /// Read input file and init all entities with empty values, for example crc table, cfg structs, images ...
        /// Transfer file content into file or struct 
        /// </summary>
        /// <returns>true if all fine</returns>
		public bool Init()
        {
            // Resets the loaded-config state, the reports, the CRC tables, the config and program
            // buffers, the password and the side tables before reading a new input.
            this.IsConfigLoaded = false;
            this.ExportReport = MIRENOValidationReport = ValidationReport = null;
            this.OriCRC_Table_Compact = CRC_Table_Compact = null;
            this.OriCRC_Table_Modular = CRC_Table_Modular = null;
            Cfg = OrgCfg = null;
            ProgBuffer = null;
            this.PasswordHash = "";
            this.PRF = this.SMF = this.OrgPRF =
            this.OrgSMF = PDF = this.OrgPDF = null;

            string peXmlFileName = "";
            string cfgFileName = "";

            // Reset so PexmlLoadExtra can take the vendor ID from the loaded PEXML.
            this.VendorID = 0;

			// The extension is compared in upper case, unlike ReadProject. Any extension without a
			// case leaves cfgFileName empty and Cfg null.
			switch(Path.GetExtension(inputFilename).ToUpper())
			{
				// A .CFD input may have a sibling .PEXML. Only the MIRENO view requires it.
				case ".CFD":
					if(System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML"))
                    {
                        peXmlFileName = GetDirectoryNameX(inputFilename) + Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";
                    }

                    else if (Config.FormCase == Config.ShowingCase.MIRENO)
                    {
                        // In the MIRENO view a missing parameter export stops the load.
                        MessageBox.Show("No Parameter Export file detected !");
                        return false;
                    }
					cfgFileName = inputFilename;
					break;
				// A modular config needs both the optional .PEXML, required only in the MIRENO
				// view, and a mandatory .CFD100PROG1 sibling.
				case ".CFD100CONF1":
					if(System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML"))
						peXmlFileName = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PEXML";
                    else if (Config.FormCase == Config.ShowingCase.MIRENO)
                    {
                        MessageBox.Show("No Parameter Export file detected !");
                        return false;
                    }

					if(!System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CFD100PROG1"))
					{
                        MessageBox.Show("No Prog file detected !");
						return false;
					}
					cfgFileName = inputFilename;
					break;
				// A .PEXML input looks for a .CFD sibling first, then a .CFD100CONF1. With only
				// "plant.CFD100CONF1" present, that becomes cfgFileName.
				case ".PEXML":
					if(System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CFD") ||
						System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CFD100CONF1"))
					{
						peXmlFileName = inputFilename;
						cfgFileName = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CFD";
						if(!System.IO.File.Exists(cfgFileName))
							cfgFileName = GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CFD100CONF1";
						// Returns false without a message if neither config file is found at this
						// second check.
						if(!System.IO.File.Exists(cfgFileName))
							return false;
					}
					else
					{
                        MessageBox.Show("No Binary Config file detected !");
						return false;
					}
					break;


                // Same package and password flow as ReadProject, but every relevant entry is
                // loaded here.
                case ".MIRENO":
                    bool ppTrue;
                    Exp.PCradioButton.Checked = ppTrue = true;
                    Config.PackageContainer = ppTrue;
                    Package PM = new Package();
                    if (System.IO.File.Exists(inputFilename))
                    {
                        if (!(PM.LoadPackage(inputFilename, (string)null) == 1))
                        {
                            Exp.EPcheckBox.Checked = ppTrue = true;
                            Config.PassProtect = ppTrue;
                            PasswordForm PF = new PasswordForm(this.languageID);
                            int result = 0;
                            while (result != 1)
                            {
                                PF.ShowDialog();
                                if (PF.DialogResult == DialogResult.Cancel)
                                    return false;
                                result = PM.LoadPackage(inputFilename, PF.PasstextBox.Text);
                                string text;
                                Exp.PasstextBox.Text = text = PF.PasstextBox.Text;
                                Exp.CPasstextBox.Text = text = text;
                                Config.password = text;
                            }
                        }

                        // Each entry is handled by its upper-case extension. Entries without a
                        // matching case are skipped.
                        foreach (string filename in PM.FileNames())
                        {
                            try
                            {
                                switch (System.IO.Path.GetExtension(filename).ToUpper())
                                {
                                    case ".IMG":    // HBC image
                                        try
                                        {
                                            // An image that fails to decode is ignored, and
                                            // PictureBoxImage keeps its earlier value.
                                            PictureBoxImage = new System.Drawing.Bitmap(new System.IO.MemoryStream(PM.GetFileContent(filename)));
                                        }
                                        catch
                                        {

                                        }

                                        break;
                                    case ".PSW":	// password file
                                        PasswordHash = System.Text.Encoding.ASCII.GetString(PM.GetFileContent(filename));
                                       IsValuesLocked =true;
                                        break;
                                    case ".PRF":	// position table file
                                         // The result is not checked, so a bad table leaves PRF
                                         // null and loading goes on.
                                         SavePRF(PM.GetFileContent(filename));
                                        
                                        break;
                                    case ".PDFBIN":	// PDF table file
                                        SavePDF(PM.GetFileContent(filename));
                                        break;
                                    case ".SMF":	// compact matrix file
                                        // The matrix entry is stored unchanged, without converting
                                        // its layout.
                                        SaveSMF(PM.GetFileContent(filename));
                                        break;
								    // A report is identified by a Config marker in its name. A
								    // name that contains both markers fills both reports.
								    case ".PDF":  // Validation report
								    case ".XLSX": // Validation report
									    if(filename.Contains(Config.ValidationReport))
									    {
										    ValidationReportFileName = filename;
										    this.ValidationReport = new byte[PM.GetFileContent(filename).Length];
										    PM.GetFileContent(filename).CopyTo(this.ValidationReport, 0);
									    }
									    if(filename.Contains(Config.ExportReport))
									    {
										    ExportReportFileName = filename;
										    this.ExportReport = new byte[PM.GetFileContent(filename).Length];
										    PM.GetFileContent(filename).CopyTo(this.ExportReport, 0);
									    }
									    break;
                                    // An entry exactly the struct's size is copied whole.
                                    // Otherwise the first Config.HeaderLen bytes are skipped: with
                                    // struct size S, bytes HeaderLen to HeaderLen+S-1 are used. An
                                    // entry that is too short throws.
                                    case ".CRC":
                                        byte[] tmparray = new byte[Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Compact))];
                                        if (PM.GetFileContent(filename).Length == tmparray.Length)
                                            PM.GetFileContent(filename).CopyTo(tmparray, 0);
                                        else
                                            Buffer.BlockCopy(PM.GetFileContent(filename), Config.HeaderLen, tmparray, 0, tmparray.Length);
                                        GCHandle gch = GCHandle.Alloc(tmparray, GCHandleType.Pinned);
                                        this.CRC_Table_Compact = (ConnectionConfig.MIRENO_CRC_Compact)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(ConnectionConfig.MIRENO_CRC_Compact));
                                        // A clone, so Ori keeps the values as loaded
                                        // while CRC_Table_Compact is edited.
                                        this.OriCRC_Table_Compact = (ConnectionConfig.MIRENO_CRC_Compact)CRC_Table_Compact.Clone();
                                        gch.Free();
                                        break;
                                    case ".CRCM":
                                        // Same header rule as .CRC, but for the modular table and
                                        // its Ori clone.
                                        tmparray = new byte[Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Modular))];
                                        if (PM.GetFileContent(filename).Length == tmparray.Length)
                                            PM.GetFileContent(filename).CopyTo(tmparray, 0);
                                        else
                                            Buffer.BlockCopy(PM.GetFileContent(filename), Config.HeaderLen, tmparray, 0, tmparray.Length);
                                        gch = GCHandle.Alloc(tmparray, GCHandleType.Pinned);
                                        this.CRC_Table_Modular = (ConnectionConfig.MIRENO_CRC_Modular)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(ConnectionConfig.MIRENO_CRC_Modular));
                                        this.OriCRC_Table_Modular = (ConnectionConfig.MIRENO_CRC_Modular)CRC_Table_Modular.Clone();
                                        gch.Free();
                                        break;
                                    // Takes the compact config from the package. The device type
                                    // follows only in the MIRENO view.
                                    case ".CFD":
                                        // for compact case only
                                        Cfg = new byte[PM.GetFileContent(filename).Length];
                                        PM.GetFileContent(filename).CopyTo(Cfg, 0);
                                        if (Config.FormCase == Config.ShowingCase.MIRENO)
                                            Device_Type = ConnectionConfig.Connected_Device_Type.Compact;
                                        break;
                                    case ".CFD_ORI":
                                        // for compact case only
                                        OrgCfg = new byte[PM.GetFileContent(filename).Length];
                                        PM.GetFileContent(filename).CopyTo(OrgCfg, 0);
                                        break;
                                    case ".CFD100CONF1_ORI":
                                        OrgCfg = new byte[PM.GetFileContent(filename).Length];
                                        PM.GetFileContent(filename).CopyTo(OrgCfg, 0);
                                        break;
                                    case ".CFD100CONF1":
                                        Cfg = new byte[PM.GetFileContent(filename).Length];
                                        PM.GetFileContent(filename).CopyTo(Cfg, 0);
                                        // The program buffer is fixed at 24636 bytes. The PROG1
                                        // entry name is built from the config entry's base name,
                                        // and content longer than the buffer makes CopyTo throw.
                                        ProgBuffer = new byte[24636];
                                        PM.GetFileContent(System.IO.Path.GetFileNameWithoutExtension(filename) + ".CFD100PROG1").CopyTo(ProgBuffer, 0);
                                        if (Config.FormCase == Config.ShowingCase.MIRENO)
                                            Device_Type = ConnectionConfig.Connected_Device_Type.Modular;
                                        break;
                                    case ".PEXML":
                                        System.IO.MemoryStream stream = new System.IO.MemoryStream(PM.GetFileContent(filename));
                                        peXml.Load(stream);
                                        PexmlLoadExtra();
                                        stream.Close();
                                        break;
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                return false;
                            }
                        }

                    }
                    else
                    {
                        // A missing package file stops the load with a message.
                        MessageBox.Show("No file detected !");
                        return false;
                    }
                    break;
            }


            try
            {
                // Runs only for non-package inputs. For .MIRENO, cfgFileName stays empty and Cfg came
                // from the package.
                if (cfgFileName.Length != 0)
                {

                    System.IO.FileStream FS = null;
                    // FileMode.Open without an access argument opens for read and write, so a
                    // read-only file throws. The catch at the end shows the message and returns
                    // false.
                    FS = new System.IO.FileStream(cfgFileName, System.IO.FileMode.Open);
                    Cfg = new byte[FS.Length];
                    FS.Read(Cfg, 0, (int)FS.Length);
                    
                    FS.Close();

                    if (Config.FormCase == Config.ShowingCase.MIRENO)
                    {

                        // In the MIRENO view the original configuration is mandatory, because CRC
                        // checks compare against it.
                        if (!System.IO.File.Exists(cfgFileName + "_ORI"))
                        {
                            MessageBox.Show("No Binary Original Config file detected !");
                            return false;
                        }
                        // origin config for cyclic redundant calculation
                        FS = new System.IO.FileStream(cfgFileName + "_ORI", System.IO.FileMode.Open);
                        OrgCfg = new byte[FS.Length];
                        FS.Read(OrgCfg, 0, (int)FS.Length);
                        FS.Close();

                        // cyclic redundant advanced calculation structure
                        if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CRC"))
                        {
                            // The .CRC sibling is optional at this point. The check after the try
                            // decides whether it must be present.
                            FS = new System.IO.FileStream(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CRC", System.IO.FileMode.Open);

                            byte[] temp_array = new byte[Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Compact))];
                            if (FS.Length == temp_array.Length)
                                FS.Read(temp_array, 0, Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Compact)));
                            else
                            {
                                // Longer files start with a header of Config.HeaderLen bytes that
                                // is skipped, as in the package case.
                                FS.Position = Config.HeaderLen;
                                FS.Read(temp_array, 0, Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Compact)));
                            }
                            FS.Close();
                            GCHandle gch = GCHandle.Alloc(temp_array, GCHandleType.Pinned);
                            this.CRC_Table_Compact = (ConnectionConfig.MIRENO_CRC_Compact)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(ConnectionConfig.MIRENO_CRC_Compact));
                            this.OriCRC_Table_Compact = (ConnectionConfig.MIRENO_CRC_Compact)CRC_Table_Compact.Clone();
                            gch.Free();
                        }
                        // The modular CRC table follows the same size and header rule.
                        if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CRCM"))
                        {
                            FS = new System.IO.FileStream(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".CRCM", System.IO.FileMode.Open);
                            byte[] temp_array = new byte[Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Modular))];
                            if (FS.Length == temp_array.Length)
                                FS.Read(temp_array, 0, Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Modular)));
                            else
                            {
                                FS.Position = Config.HeaderLen;
                                FS.Read(temp_array, 0, Marshal.SizeOf(typeof(ConnectionConfig.MIRENO_CRC_Modular)));
                            }
                            FS.Close();
                            GCHandle gch = GCHandle.Alloc(temp_array, GCHandleType.Pinned);
                            this.CRC_Table_Modular = (ConnectionConfig.MIRENO_CRC_Modular)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(ConnectionConfig.MIRENO_CRC_Modular));
                            this.OriCRC_Table_Modular = (ConnectionConfig.MIRENO_CRC_Modular)CRC_Table_Modular.Clone();
                            gch.Free();
                        }
                    }




                    // Always false, so PRF and SMF files are read only in the MIRENO view.
                    bool tempreadprfsmf = false;
                    // Both tables are read only in the MIRENO view, and each is optional.
                    if ((Config.FormCase == Config.ShowingCase.MIRENO) || (tempreadprfsmf))
                    {
                        // PRF is optional
                        if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PRF"))
                        {
                            // Loaded through SavePRF, which recomputes the CRCs and keeps both
                            // copies.
                            FS = new System.IO.FileStream(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".PRF", System.IO.FileMode.Open);
                            byte[] temp_array = new byte[FS.Length];
                            FS.Read(temp_array, 0, (int)FS.Length);
                            FS.Close();
                            SavePRF(temp_array);

                        }
                        // SMF is optional
                        if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".SMF"))
                        {
                            // Stored without layout conversion, like the package entry.
                            FS = new System.IO.FileStream(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + ".SMF", System.IO.FileMode.Open);
                            byte[] temp_array = new byte[FS.Length];
                            FS.Read(temp_array, 0, (int)FS.Length);
                            FS.Close();
                            SaveSMF(temp_array);
                        }
                    }


                    // The .xlsx check runs after the .pdf check, so the .xlsx file wins when both
                    // exist. The name is stored without its folder and read with the folder added.
                    ValidationReportFileName = "";
                    if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ValidationReport + ".pdf")) ValidationReportFileName = System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ValidationReport + ".pdf";
                    if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ValidationReport + ".xlsx")) ValidationReportFileName = System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ValidationReport + ".xlsx";
                    if (ValidationReportFileName.Length > 0)
                    {
                        FS = new System.IO.FileStream(GetDirectoryNameX(inputFilename) + ValidationReportFileName, System.IO.FileMode.Open);
                        this.ValidationReport = new byte[FS.Length];
                        FS.Read(this.ValidationReport, 0, (int)FS.Length);
                        FS.Close();
                    }

                    // The export report uses the same lookup as the validation report, with the
                    // Config.ExportReport marker.
                    ExportReportFileName = "";
                    if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ExportReport + ".pdf")) ExportReportFileName = System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ExportReport + ".pdf";
                    if (System.IO.File.Exists(GetDirectoryNameX(inputFilename) + System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ExportReport + ".xlsx")) ExportReportFileName = System.IO.Path.GetFileNameWithoutExtension(inputFilename) + Config.ExportReport + ".xlsx";
                    if (ExportReportFileName.Length > 0)
                    {
                        FS = new System.IO.FileStream(GetDirectoryNameX(inputFilename) + ExportReportFileName, System.IO.FileMode.Open);
                        this.ExportReport = new byte[FS.Length];
                        FS.Read(this.ExportReport, 0, (int)FS.Length);
                        FS.Close();
                    }

                    // The device type is taken from the config extension only in the MIRENO view.
                    // Other views keep the caller's type.
                    switch (Path.GetExtension(cfgFileName).ToUpper())
                    {
						case ".CFD":
							if(Config.FormCase == Config.ShowingCase.MIRENO)
								Device_Type = ConnectionConfig.Connected_Device_Type.Compact;

							break;
						case ".CFD100CONF1":
							if(Config.FormCase == Config.ShowingCase.MIRENO)
								Device_Type = ConnectionConfig.Connected_Device_Type.Modular;
							try
							{
								// A modular config always loads its PROG1 sibling. A missing file
								// shows a message and returns false.
								FS = new System.IO.FileStream(GetDirectoryNameX(cfgFileName) + System.IO.Path.GetFileNameWithoutExtension(cfgFileName) + ".CFD100PROG1", System.IO.FileMode.Open);
								this.ProgBuffer = new byte[24636];
								// The read count is the file length, so a file longer than 24636
								// bytes throws, while a shorter one leaves the rest zero.
								FS.Read(this.ProgBuffer, 0, (int)FS.Length);
								FS.Close();
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message);
								return false;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}

			if(Config.FormCase == Config.ShowingCase.MIRENO)
			{
				// Without the original CRC table the MIRENO view refuses the project, unless SkipCRC
				// is configured.
				if(Config.SkipCRCChecks == false &&
					((Device_Type == ConnectionConfig.Connected_Device_Type.Compact && OriCRC_Table_Compact == null) || (Device_Type == ConnectionConfig.Connected_Device_Type.Modular && OriCRC_Table_Modular == null)))
				{
					// The message is translated into the current language through FastTranslate.
					MessageBox.Show(FastTranslate.Translate("There is no CRC file included in this project! This project is not yet validated for export.", this.languageID));
					return false;
				}
			}

            // Outside the MIRENO view nothing here sets the device type, so a type not supplied by
            // the caller or the side XML ends the load with false.
            if (Device_Type == ConnectionConfig.Connected_Device_Type.Unknown)
            {
                return false;
            }
            else
            {
                LorbeRex_mireno_xml_org = new XmlDocument();
                switch (Device_Type)
                {
                    case ConnectionConfig.Connected_Device_Type.Compact:
                        // This path is built from GetDirectoryName plus a fixed backslash, unlike
                        // the Do* paths, which use GetDirectoryNameX.
                        LorbeRex_mireno_xml_org.Load(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\MIRENO_Compact.xml");
                        break;
                    case ConnectionConfig.Connected_Device_Type.Modular:
                        LorbeRex_mireno_xml_org.Load(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\MIRENO_Modular.xml");
                        break;
                }
                // BakCfg always mirrors the config as loaded, whatever the view.
                BakCfg = new byte[Cfg.Length];
                Cfg.CopyTo(BakCfg, 0);
                DataIsDirty = false;

                // In the Export view the loaded config is also its own original.
                if (Config.FormCase == Config.ShowingCase.Export)
                {
                    OrgCfg = new byte[Cfg.Length];
                    Cfg.CopyTo(OrgCfg, 0);
                }
                else if(Config.FormCase == Config.ShowingCase.MIRENO)
                {
                    // A sibling .PEXML found in the switch above is loaded here and replaces any
                    // PEXML that came from the package.
                    if (peXmlFileName.Length != 0)
                    {

                        this.peXml.Load(peXmlFileName);
                        PexmlLoadExtra();
                    }
                    else if (Config.FormCase == Config.ShowingCase.Export) 
                    {
                        if (this.peXml.ChildNodes.Count == 0)
                            this.peXml.LoadXml("<PEX> </PEX>\n<!--Created by LorbeRex Mireno-Export: " + DateTime.Now.ToString() + "-->");
                    }
                    
                    {
        
                        // The MIRENO view builds the handler and requires the encoder table. If
                        // the table fails, false is returned and IsConfigLoaded stays false.
                        binfilehandler = new BinFileHandler(Cfg);
                        if (!GetEncoderTable()) return false; // x>64 encoder
                    }
                }
                // Reached on every successful load, whatever the view.
                this.IsConfigLoaded = true; // for button PRF ...
                return true;


            }

        }


        /// <summary>
        /// set paths for pmtrepair mode
        /// </summary>
        /// <param name="inputarg"></param>
		static void PreConfig(ref string inputarg, ref ConnectionConfig.Connected_Device_Type dt)
        {
            // The side XML carries the executable's name with an .xml extension and sits in the
            // executable's folder. Without it nothing changes.
            string Actpath = Path.GetDirectoryName(Application.ExecutablePath);
           
            if (System.IO.File.Exists(Actpath + "\\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".xml"))
            {
                XmlDocument XmlParameter = new XmlDocument();
                XmlParameter.Load(Actpath + "\\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".xml");
                // Only a top-level Config element is read.
                if (XmlParameter["Config"] != null)
                {
					if(XmlParameter["Config"].Attributes["PdfReport"] != null)
					{
						// Attributes are compared to "True" with ordinal case, so "true" is
						// ignored. Each flag is only switched one way, and absent attributes leave
						// Config as it was.
						if(XmlParameter["Config"].Attributes["PdfReport"].InnerText.Equals("True")) Config.PDFReport = true;
					}

					if(XmlParameter["Config"].Attributes["PPSDeactive"] != null)
					{
						if(XmlParameter["Config"].Attributes["PPSDeactive"].InnerText.Equals("True")) Config.PPSActivate = false;
					}


					if(XmlParameter["Config"].Attributes["AnalogFunctionsDeactivate"] != null)
					{
						if(XmlParameter["Config"].Attributes["AnalogFunctionsDeactivate"].InnerText.Equals("True")) Config.AnalogFunctions = false;
					}				
					
					if(XmlParameter["Config"].Attributes["FRam_Read"] != null)
					{
						if(XmlParameter["Config"].Attributes["FRam_Read"].InnerText.Equals("True")) Config.FRam_Read = true;
					}

					if(XmlParameter["Config"].Attributes["MIRENOInfoDeactive"] != null)
					{
						if(XmlParameter["Config"].Attributes["MIRENOInfoDeactive"].InnerText.Equals("True")) Config.MIRENOInfoActivate = false;
					}					

					if(XmlParameter["Config"].Attributes["LockConfigDeactive"] != null)
					{
						if(XmlParameter["Config"].Attributes["LockConfigDeactive"].InnerText.Equals("True")) Config.LockConfigActivate = false;
					}
                        // E, P and D select the Export, MIRENO and Device views. Any other value
                        // leaves the view at None.
                        if (XmlParameter["Config"].Attributes["ShowCase"] != null)
                    {
                        Config.FormCase = Config.ShowingCase.None;
                        if (XmlParameter["Config"].Attributes["ShowCase"].InnerText.Equals("E"))
                            Config.FormCase = Config.ShowingCase.Export;
                        if (XmlParameter["Config"].Attributes["ShowCase"].InnerText.Equals("P"))
                            Config.FormCase = Config.ShowingCase.MIRENO;
                        if (XmlParameter["Config"].Attributes["ShowCase"].InnerText.Equals("D"))
                            Config.FormCase = Config.ShowingCase.Device;
                    }
						// SkipCRC lets the MIRENO view open projects that have no CRC table.
						if(XmlParameter["Config"].Attributes["SkipCRC"] != null)
							if(XmlParameter["Config"].Attributes["SkipCRC"].InnerText.Equals("True")) Config.SkipCRCChecks = true;
					
					// Set to Unknown whenever a Config element exists, so a Device element of "C"
					// or "M" is the only way to keep a type.
					dt = ConnectionConfig.Connected_Device_Type.Unknown;
                    if (XmlParameter["Config"]["Device"] != null)
                    {
                        if (XmlParameter["Config"]["Device"].InnerText.Equals("C")) dt = ConnectionConfig.Connected_Device_Type.Compact;
                        if (XmlParameter["Config"]["Device"].InnerText.Equals("M")) dt = ConnectionConfig.Connected_Device_Type.Modular;
                    }
                    // Args replaces the command-line path, which lets the side XML choose the
                    // input file.
                    if (XmlParameter["Config"]["Args"] != null)
                        inputarg = XmlParameter["Config"]["Args"].InnerText;
                }
            }



        }


        /// <summary>
        /// Standalone entry. MIRENO is the default view unless the side XML says otherwise. A path
        /// from the side XML's Args replaces the command line argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {


            // Default view before the side XML is read.
            Config.FormCase = Config.ShowingCase.MIRENO;

            string inputarg = "";

            // Only the first argument is used, as the input file path.
            if (args.Length > 0) inputarg = args[0]; // commandline-args , for standalone MIRENO , EXPORT , CONFIG , HBC-VIEW
            ConnectionConfig.Connected_Device_Type dt = ConnectionConfig.Connected_Device_Type.Unknown;
            // May change the view, the device type and the input path.
            PreConfig(ref inputarg, ref dt);

            Device LorbeRex = null;

                LorbeRex = new Device();
                // The type from the side XML is the only source of Device_Type in the Export path,
                // because Init sets it only in the MIRENO view.
                LorbeRex.Device_Type = dt;
                LorbeRex.Standalone = true;
                bool resultflag;

                // Device view: loads the given file if there is one, ignores Init's result and
                // opens the dialog.
                if (Config.FormCase == Config.ShowingCase.Device)// connected device
                {
                    if (inputarg.Length != 0)
                    {
                        LorbeRex.inputFilename = LorbeRex.outputFilename = inputarg;
                        LorbeRex.Init();
                    }
                    LorbeRex.ShowDialog();
                }
                else
                {
                    resultflag = false;


                    if (inputarg.Length != 0)
                    {
                        LorbeRex.inputFilename = LorbeRex.outputFilename = inputarg;
                        // The MIRENO view loads nothing here. Its dialog is opened without Init.
                        if (Config.FormCase != Config.ShowingCase.MIRENO)
                        {
                            // Init reads the config into the static Cfg.
                            if (LorbeRex.Init())
                                resultflag = true;
                        }
                    }
                    resultflag = true;// always true

                    // The MIRENO view goes straight to the dialog.
                    if (Config.FormCase == Config.ShowingCase.MIRENO) LorbeRex.ShowDialog(); // allready loaded

                    else
                        if (resultflag)
                        {


                            // Other views hand the loaded Cfg to the matching Save path and Export
                            // start. An Unknown type opens nothing. For "plant.CFD" with Device
                            // "C" and ShowCase "E" the flow is Init, SaveConfigCompact and
                            // DoBinaryOperationCompact.
                            switch (LorbeRex.Device_Type)
                            {
                                case ConnectionConfig.Connected_Device_Type.Compact:
                                    StartupParametersSMXCompact ValSMX = new StartupParametersSMXCompact();
                                    ValSMX.DocName = LorbeRex.outputFilename;

                                    // The static Cfg is passed in and copied into ConfigBuffer
                                    // before Cfg is replaced, so the argument stays valid during
                                    // the call.
                                    LorbeRex.SaveConfigCompact(Cfg);
                                    // The stored language is cast to byte, so a value above 255
                                    // wraps.
                                    ValSMX.languageID = (byte)LorbeRex.languageID;
                                    LorbeRex.DoBinaryOperationCompact(ValSMX);
                                    break;
                                case ConnectionConfig.Connected_Device_Type.Modular:
                                    StartupParametersSMXModular ValSMX100 = new StartupParametersSMXModular();
                                    ValSMX100.DocName = LorbeRex.outputFilename;

                                    // ProgBuffer was filled by Init from the PROG1 file, and
                                    // DoBinaryOperationModular opens the dialog only if it is not
                                    // empty.
                                    LorbeRex.SaveConfigModular(Device.Cfg);
                                    ValSMX100.languageID = (byte)LorbeRex.languageID;
                                    LorbeRex.DoBinaryOperationModular(ValSMX100);
                                    break;
                            }
                        }

                }

                if (LorbeRex != null)
                {
                    // Dispose runs FinalizeRequest again and saves the settings before the
                    // application exits.
                    LorbeRex.ForceClose = true;
                    LorbeRex.Dispose();
                }

            Application.Exit();	//workaround			
        }
        #endregion class operation section
    }
}
