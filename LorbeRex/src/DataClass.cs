/*
 * Holds one device's configuration model and sends its tables and configuration to a connected
 * device. XMLParser hands the XML child nodes to the four category objects created in the
 * constructor, loads them, hangs their elements under StartElement and, if given a tree view, adds
 * their visible nodes. ResetTotalToOrigin and UndoTotal overwrite the shared Device.Cfg buffer
 * from OrgCfg or BakCfg, then rebuild the file handler and reload the categories. SendSMF, SendPRF
 * and SendPDF call StartDevice first, then need GotoStop, wait, recheck the device type and upload
 * only to Compact devices. UploadConfig sends Cfg without its header under the same GotoStop and
 * type rules.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using ConnectionClassLibrary;
using static ConnectionClassLibrary.ConnectionConfig;
using static LorbeRex.smx_cfg;

namespace LorbeRex
{
    public partial class DataClass : IDisposable
    {
        public LibSMXReport.ReportGenerator ReportGen = null;

        /// <summary>
        /// Connection handle set by the constructor and used by every send and upload method
        /// without a null check, so those paths need a non-null handle.
        /// </summary>
        private ConnectClass ConnectClass = null;
        /// <summary>
        /// Translated progress text set while a send method is uploading and reset to "" once the
        /// upload branch finishes.
        /// </summary>
        public string Boarding = "";
        public bool ReportGeneration = false;
        public UInt32 DeviceSerialNumber = 0;
        public string DeviceFirmwareVersion = "";
        public Firmware DeviceFirmware = new Firmware(0, 0, 0, 0);
        public UInt32 DeviceUploadCounter = 0;
        /// <summary>
        /// Root of the element tree; XMLParser replaces it on each call, so an earlier tree is
        /// dropped rather than merged.
        /// </summary>
        public Element StartElement = null;
        public SupervisionCategory Supervision = null;
        public AchsBGCategory AchsBG = null;
        public PlcTimerCategory Timer = null;
        public Category Configuration = null;
        public Device MyParentClass = null;
        /// <summary>
        /// Filled from the VERSION node under CONFIG; it keeps its previous value if no such node
        /// is present.
        /// </summary>
        public string XDVersion = "";
        public bool CompactCase = false;
        public bool ModularCase = false;
        public Font DefaultTreeviewFont = new Font("Microsoft Sans Serif", 8);
        public Stream Picstream = null;

        /// <summary>
        /// Both overloads bind the same native entry point. This one passes the type as a byte
        /// array and gets the range and normalized value back as out parameters.
        /// </summary>
        [DllImport("dllsp100Norm.dll", EntryPoint = "dllsp100NormCheck")]
        public static extern int dllsp100NormCheck(int i_fkt, byte[] io_pTyp, double i_val, out Config.Range_typ o_rangeTyp, out int o_normVal, double i_Zykluszeit, int i_actAxis, short i_actAcc);

        /// <summary>
        /// This overload passes the struct and both outputs by ref, so callers must set the range
        /// and normVal before the call; the native side may read them.
        /// </summary>
        [DllImport("dllsp100Norm.dll", EntryPoint = "dllsp100NormCheck")]
        public static extern int dllsp100NormCheck(int i_fkt, ref SMXConfigPeripherie_TYP io_pTyp, double i_val, ref Config.Range_typ o_rangeTyp, ref int o_normVal, double i_Zykluszeit, int i_actAxis, short i_actAcc);

        /// <summary>
        /// The native function writes its version key into the caller's buffer; sizeOfBuffer must
        /// not be larger than charBuff.Length.
        /// </summary>
        [DllImport("dllsp100Norm.dll", EntryPoint = "dllNormGetVersionKey")]
        public static extern int dllNormGetVersionKey(byte[] charBuff, int sizeOfBuffer);

        /// <summary>
        /// The entry point is the literal exported symbol, so it has to match the DLL's export
        /// table character for character.
        /// </summary>
        [DllImport("dllAxisCfg.dll", EntryPoint = "?dllAxisCfgGetVersionKey@@YAHPADH@Z")]
        public static extern int dllAxisCfgGetVersionKey(byte[] charBuff, int sizeOfBuffer);

        //***********************************************************
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="P">Parent Class</param>
        /// <param name="CC">Connection Class Handle</param>
        //***********************************************************

        public DataClass(Device P, ConnectClass CC)
        {
            // Parent device; its IsConfigLoaded, Device_Type, languageID and tables drive every
            // method below.
            MyParentClass = P;
            ConnectClass = CC;

            // The categories get this instance and are never null until Dispose, which XMLParser,
            // ResetTotalToOrigin and UndoTotal rely on, as none of them checks.
            AchsBG = new AchsBGCategory(this);
            Supervision = new SupervisionCategory(this);
            Timer = new PlcTimerCategory(this);
            Configuration = new Category(this);
        }

        //***********************************************************
        /// <summary>
        /// Make Dispose of all Different Modules
        /// </summary>
        //***********************************************************

        public void Dispose()
        {
            // Each category is disposed and then set to null, so a second Dispose call skips it.
            // Any later XMLParser, reset or undo call would dereference a null category.
            if (Timer != null)
            {
                Timer.Dispose();
                Timer = null;
            }
            if (Supervision != null)
            {
                Supervision.Dispose();
                Supervision = null;
            }
            if (AchsBG != null)
            {
                AchsBG.Dispose();
                AchsBG = null;
            }
            if (Configuration != null)
            {
                Configuration.Dispose();
                Configuration = null;
            }

            // Tells the runtime not to run a finalizer for this object, since cleanup has already
            // been done.
            GC.SuppressFinalize(this);
        }

        //***********************************************************
        /// <summary>
        /// parse the org xml and find out the version of programming tool
        /// </summary>
        /// <param name="document">xml's parent node</param>
        //***********************************************************

        void mireno_xml_org_Version(XmlNode document)
        {
            // Only direct children are scanned and names are compared in upper case. If several
            // VERSION nodes exist, the last one's text wins.
            foreach (XmlNode n in document.ChildNodes)
            {
                switch (n.Name.ToUpper())
                {
                    case "VERSION":
                        XDVersion = n.InnerText;
                        break;
                }
            }
        }

        //***********************************************************
        /// <summary>
        /// Parse Xml Table and Get Categories Data
        /// </summary>
        /// <param name="document">XML Parent Node</param>
        //***********************************************************

        public void XMLParser(XmlNode document, TreeNodeCollection TreeViewNodes = null)
        {
            // The root element is built over the whole document and Device.Cfg; the category
            // elements are appended to its Childs below.
            StartElement = new Element(document, document, null, Device.Cfg, this, "MIRENO", true);

            foreach (XmlNode n in document.ChildNodes)
            {
                // Upper-casing makes the match case-insensitive, so "Timer" and "TIMER" both hit;
                // unknown node names are ignored.
                switch (n.Name.ToUpper())
                {
                    case "CONFIG":
                        mireno_xml_org_Version(n);
                        break;
                    case "SUPERVISION":
                        // A node without an Axis attribute is the category's main node; a node
                        // with one holds the per-axis fields. For Supervision, Timer and
                        // Configuration a later Axis node replaces an earlier one.
                        if (n.Attributes["Axis"] == null)
                            Supervision.XML_Category = n;
                        else
                            Supervision.XML_FieldsWithID = n;
                        break;
                    case "ACHSBG":
                        // AchsBG keeps every Axis node in a list, so three ACHSBG nodes with Axis
                        // attributes give three entries. The list is not cleared, so a second
                        // parse adds to it.
                        if (n.Attributes["Axis"] == null)
                            AchsBG.XML_Category = n;
                        else
                            AchsBG.XML_FieldsWithID.Add(n);
                        break;
                    case "TIMER":
                        if (n.Attributes["Axis"] == null)
                            Timer.XML_Category = n;
                        else
                            Timer.XML_FieldsWithID = n;
                        break;
                    case "CONFIGURATION":
                        if (n.Attributes["Axis"] == null)
                            Configuration.XML_Category = n;
                        else
                            Configuration.XML_FieldsWithID = n;
                        break;
                }
            }

            // Loading waits until the loop has seen every node, because a category's Axis node may
            // come before or after its main node. Children are appended in the order AchsBG,
            // Supervision, Timer, Configuration.
            AchsBG.LoadCategoryInfo();
            StartElement.Childs.AddRange(AchsBG.AchsBGs);

            Supervision.LoadCategoryInfo();
            StartElement.Childs.AddRange(Supervision.Elements);

            Timer.LoadCategoryInfo();
            // Timer adds a single element, while the other categories add whole lists.
            StartElement.Childs.Add(Timer.TimerElement);

            Configuration.LoadCategoryInfo();
            StartElement.Childs.AddRange(Configuration.Elements);

            // With no tree view, only the model is built. With one, the used parameters are
            // refreshed before visibility is read, and visible nodes are added in the order
            // Supervision, AchsBG, Timer, Configuration.
            if (TreeViewNodes != null)
            {
                Supervision.RefreshUsedParameters();
                AchsBG.RefreshUsedParameters();
                Timer.RefreshUsedParameters();
                Configuration.RefreshUsedParameters();

                if (Supervision.Visiblity)
                    TreeViewNodes.Add(Supervision.Tree_Node);
                if (AchsBG.Visiblity)
                    TreeViewNodes.Add(AchsBG.Tree_Node);
                if (Timer.Visiblity)
                    TreeViewNodes.Add(Timer.Tree_Node);
                if (Configuration.Visiblity)
                    TreeViewNodes.Add(Configuration.Tree_Node);
            }
        }

        //***********************************************************
        /// <summary>
        /// Undo All Setting on AchsBG , Supervision and PlcTimer
        /// </summary>
        //***********************************************************

        public void ResetTotalToOrigin()
        {
            // Does nothing until the parent reports a loaded configuration.
            if (MyParentClass.IsConfigLoaded == false)
                return;

            // In MIRENO mode the buffer is restored before reloading; in Export mode only the
            // categories reload. Any other FormCase does nothing.
            if (Config.FormCase == Config.ShowingCase.MIRENO)
            {
                // Without an original copy there is nothing to restore, so it returns before
                // touching Cfg.
                if (Device.OrgCfg == null)
                    return;
                // Copies in place from index 0, so Cfg keeps its identity for everyone holding it;
                // CopyTo throws if OrgCfg is longer than Cfg.
                Device.OrgCfg.CopyTo(Device.Cfg, 0);

                // Pinning stops the garbage collector from moving the array while PtrToStructure
                // reads it, so SMX is rebuilt from the restored bytes; the handle is freed right
                // after.
                GCHandle SMCpin = GCHandle.Alloc(Device.Cfg, GCHandleType.Pinned);
                Device.SMX = (SMXTransfer_TYP)Marshal.PtrToStructure(SMCpin.AddrOfPinnedObject(), typeof(SMXTransfer_TYP));
                SMCpin.Free();

                // A new handler is built over the restored buffer so it reads the restored bytes.
                MyParentClass.binfilehandler = new BinFileHandler(Device.Cfg);
                
                // Only Supervision, AchsBG and Timer are reloaded, here and in the Export branch
                // below; Configuration is not.
                Supervision.Reload();
                AchsBG.Reload();
                Timer.Reload();
            }
            if (Config.FormCase == Config.ShowingCase.Export)
            {
                Supervision.Reload();
                AchsBG.Reload();
                Timer.Reload();
            }
        }

        public void UndoTotal()
        {
            if (MyParentClass.IsConfigLoaded == false)
                return;

            // In MIRENO mode the buffer is restored from the last saved version (BakCfg), as
            // ResetTotalToOrigin restores it from the original; the handler and categories are
            // then rebuilt from it.
            if (Config.FormCase == Config.ShowingCase.MIRENO)
                Device.BakCfg.CopyTo(Device.Cfg, 0);
            // Unlike ResetTotalToOrigin, the handler is rebuilt and the categories are reloaded in
            // every FormCase; only the copy depends on MIRENO mode. BakCfg is not null-checked, so
            // it must exist in that mode.
            MyParentClass.binfilehandler = new BinFileHandler(Device.Cfg);
            
            Supervision.Reload();
            AchsBG.Reload();
            Timer.Reload();
        }

        //***********************************************************
        /// <summary>
        /// Send SMF Matrix To Device
        /// </summary>
        //***********************************************************

        public UploadState SendSMF(bool ShowSuccess = true, bool warn = true)
        {
            // Without a loaded SMF it returns Error. The warning box appears only when warn is
            // true.
            if (MyParentClass.SMF == null)
            {
                if (warn)
                    MessageBox.Show(FastTranslate.Translate("No SMF Martix loaded !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return UploadState.Error;
            }

            // StartDevice connects if needed and checks idle state, hardware type and the user's
            // confirmation; any failure there returns Error.
            if (!StartDevice(warn))
                return UploadState.Error;

            UploadState Result = UploadState.None;

            // If GotoStop is false, nothing is uploaded and the method returns None without a
            // message.
            if (ConnectClass.GotoStop == true)
            {
                // The wait value here is 500, while SendPRF and SendPDF pass 1000.
                ConnectClass.Wait(500);
                // The type is checked again here even when StartDevice skipped its own check
                // because Device.UnknownStruct is set.
                if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
                {
                    Result = UploadState.NotCompatible;
                    if (warn)
                        MessageBox.Show(FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return UploadState.NotCompatible;
                }

                if (Result == UploadState.None)
                {
                    Boarding = FastTranslate.Translate("Sending SMF Matrix", MyParentClass.languageID);

                    // Only Compact devices get an upload; a Modular device leaves Result at None.
                    switch (MyParentClass.Device_Type)
                    {
                        case Connected_Device_Type.Compact:

                            // Any library result other than Success leaves None. For example, with
                            // warn false, a Compact device and a failed upload, the method returns
                            // None silently.
                            if (ConnectClass.Upload(MyParentClass.SMF, UploadCommand.SMF) == Upload_State.Success)
                                Result = UploadState.Success;

                            break;

                        case Connected_Device_Type.Modular:

                            break;
                    }
                }
            }

            // Cleared on every path that passes the GotoStop test, whether or not the upload
            // succeeded.
            Boarding = "";

            // The success box appears only when warn is true and the upload succeeded; None gets
            // no message here.
            if (warn == true && Result == UploadState.Success)
                MessageBox.Show(FastTranslate.Translate("Sending Successfull.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return Result;
        }

        //***********************************************************
        /// <summary>
        /// Send PRF Table to Device
        /// </summary>
        //***********************************************************

        public UploadState SendPRF(bool ShowSuccess = true, bool warn = true)
        {
            // Same flow as SendSMF, using the PRF table and UploadCommand.PRF.
            if (MyParentClass.PRF == null)
            {
                if (warn)
                    MessageBox.Show(FastTranslate.Translate("No PRF Table loaded !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return UploadState.Error;
            }

            if (!StartDevice(warn))
                return UploadState.Error;

            UploadState Result = UploadState.None;

            if (ConnectClass.GotoStop == true)
            {
                // Passes 1000 to Wait, where SendSMF passes 500.
                ConnectClass.Wait(1000);

                if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
                {
                    Result = UploadState.NotCompatible;
                    if (warn)
                        MessageBox.Show(FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return UploadState.NotCompatible;
                }

                if (Result == UploadState.None)
                {
                    Boarding = FastTranslate.Translate("Sending PRF Table", MyParentClass.languageID);
                    switch (MyParentClass.Device_Type)
                    {
                        case Connected_Device_Type.Compact:

                            // Returns Success only if the library reports Success for this PRF
                            // upload.
                            if (ConnectClass.Upload(MyParentClass.PRF, UploadCommand.PRF) == Upload_State.Success)
                                Result = UploadState.Success;

                            break;

                        case Connected_Device_Type.Modular:

                            break;
                    }
                }
            }

            Boarding = "";

            if (warn == true && Result == UploadState.Success)
                MessageBox.Show(FastTranslate.Translate("Sending Successfull.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return Result;
        }

        //***********************************************************
        /// <summary>
        /// Send PDF Table to Device
        /// </summary>
        //***********************************************************

        public UploadState SendPDF(bool ShowSuccess = true, bool warn = true)
        {
            // Same flow as SendSMF, using the PDF table and UploadCommand.PDF.
            if (MyParentClass.PDF == null)
            {
                if (warn)
                    MessageBox.Show(FastTranslate.Translate("No PDF Table loaded !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return UploadState.Error;
            }

            if (!StartDevice(warn))
                return UploadState.Error;

            UploadState Result = UploadState.None;

            if (ConnectClass.GotoStop == true)
            {
                ConnectClass.Wait(1000);

                if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
                {
                    Result = UploadState.NotCompatible;
                    if (warn)
                        MessageBox.Show(FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return UploadState.NotCompatible;
                }

                if (Result == UploadState.None)
                {
                    Boarding = FastTranslate.Translate("Sending PDF Table", MyParentClass.languageID);
                    switch (MyParentClass.Device_Type)
                    {
                        case Connected_Device_Type.Compact:

                            // The PDF table is sent with UploadCommand.PDF; any other library
                            // result leaves None.
                            if (ConnectClass.Upload(MyParentClass.PDF, UploadCommand.PDF) == Upload_State.Success)
                                Result = UploadState.Success;

                            break;

                        case Connected_Device_Type.Modular:

                            break;
                    }
                }
            }

            Boarding = "";

            if (warn == true && Result == UploadState.Success)
                MessageBox.Show(FastTranslate.Translate("Sending Successfull.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return Result;
        }

        //***********************************************************
        /// <summary>
        /// Send Configuration to Device
        /// </summary>
        //***********************************************************

        public void UploadConfig()
        {
            // Passes the current language to the connection before any check.
            ConnectClass.LanguageID = MyParentClass.languageID;

            // Unlike the Send methods, it neither connects nor calls StartDevice. It returns
            // silently unless the device is idle and already connected.
            if (ConnectClass.Transmit_State != Transmit_State.Idle)
                return;
            if (ConnectClass.Connection_State != Connect_State.Connected)
                return;

            if (ConnectClass.GotoStop == true)
            {
                UploadState Result = UploadState.None;

                // Drops the header from the copy; for example, a 1000-byte Cfg with a HeaderLen of
                // 16 gives 984 bytes taken from offset 16. A Cfg shorter than HeaderLen gives a
                // negative length, which throws.
                Byte[] Copy = new Byte[Device.Cfg.Length - Config.HeaderLen];
                Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, Copy, 0, Copy.Length);

                // A type mismatch gives NotCompatible, and its message is shown at the end of the
                // method.
                if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
                    Result = UploadState.NotCompatible;

                if (Result == UploadState.None)
                    switch (MyParentClass.Device_Type)
                    {
                        case Connected_Device_Type.Compact:

                            // Only the copied bytes after the header are sent; Cfg itself is not
                            // changed.
                            if (ConnectClass.Upload(Copy, UploadCommand.Config) == Upload_State.Success)
                                Result = UploadState.Success;
                            break;

                        case Connected_Device_Type.Modular:

                            if (false /* Command_Code.START_DIAGNOSIS: no such command in ConnectionClassLibrary */)
                                if (ConnectClass.Upload(Copy, UploadCommand.Config) == Upload_State.Success)
                                    if (false /* Command_Code.STOP_DIAGNOSIS: no such command in ConnectionClassLibrary */)
                                        if (ConnectClass.Upload(MyParentClass.ProgBuffer, UploadCommand.Config) == Upload_State.Success)
                                            Result = UploadState.Success;
                            break;
                    }

                // One message per outcome: Success confirms, NotCompatible warns about the
                // hardware, and None (no upload or a failed upload) reports that the send could
                // not be completed.
                if (Result == UploadState.Success)
                    MessageBox.Show(FastTranslate.Translate("Send Done Successfully.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (Result == UploadState.NotCompatible)
                    MessageBox.Show(FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (Result == UploadState.None)
                    MessageBox.Show(FastTranslate.Translate("Send Cannot be compeleted !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //***********************************************************
        /// <summary>
        /// Connect to Device and check that it is ready for a state change
        /// </summary>
        /// <param name="warn">Show warning messagebox bool</param>
        /// <param name="HardwareCheck">if true check Hardware compatiblity</param>
        /// <returns>If succeed return true</returns>
        //***********************************************************

        public bool StartDevice(bool warn = true, bool HardwareCheck = true)
        {
            // Tries Connect(0, 0) when not connected, but the result is checked only after the
            // idle and hardware checks. A failed connect may therefore show the idle or hardware
            // warning first.
            if (ConnectClass.Connection_State != Connect_State.Connected)
                ConnectClass.Connect(0, 0);

            // Any transmit state other than Idle refuses the action.
            if (ConnectClass.Transmit_State != Transmit_State.Idle)
            {
                if (warn)
                    MessageBox.Show(FastTranslate.Translate("Device should be in Idle mode!", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The hardware check is skipped when Device.UnknownStruct is set or the caller passes
            // HardwareCheck false.
            if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType && !Device.UnknownStruct && HardwareCheck)
            {
                if (warn)
                    MessageBox.Show(FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (ConnectClass.Connection_State != Connect_State.Connected)
            {
                if (warn)
                    MessageBox.Show(FastTranslate.Translate("Device cannot be connected!", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Confirmation is asked only when warn is true and the device is not already stopped.
            // Answering No returns false, while warn false returns true with no prompt.
            if (warn)
            {
                string MessageText = FastTranslate.Translate("This action will change device state. are you sure ?", MyParentClass.languageID);
                string MessageTitle = FastTranslate.Translate("Confirm", MyParentClass.languageID);
                if (ConnectClass.Device_State != Device_State.Stop)
                    if (MessageBox.Show(FastTranslate.Translate(MessageText, MyParentClass.languageID), MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return false;
            }
            return true;
        }
    }
}
