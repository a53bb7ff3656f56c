/*
 * Sends a loaded project's configuration to a connected Compact or Modular device, through two
 * public entry points that share the same core. MIRENOSendConfig checks the firmware version and
 * loads report definitions into a LibSMXReport generator so Get_Offset_Table can build an offset
 * table. It then uploads the configuration, the offset table and a CRC table in that order.
 * DeviceSendConfig uploads only the configuration block. Both strip the header from Device.Cfg,
 * let the parent class add CRC data, switch the device to stop mode and show progress through
 * Boarding. ReBuildPEXML copies the parent's Description fields into the peXml document's
 * Description element.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ConnectionClassLibrary;

using static ConnectionClassLibrary.ConnectionConfig;
using static ConnectionClassLibrary.ConnectClass;

namespace LorbeRex
{
    public partial class DataClass : IDisposable
    {
        #region Send Configuration

        #region MIRENO

        /// <summary>
        /// Returns true only after every block has been sent; any failed step returns false with
        /// error_message set. When warn is false, no dialog is shown, including the confirmation
        /// prompt, so the send goes ahead without asking.
        /// </summary>
        public bool MIRENOSendConfig(out string error_message, bool warn = true)
        {
            error_message = string.Empty;

            // Nothing is contacted when no project is loaded; the translated text is returned
            // through error_message as well as shown.
            if (!MyParentClass.IsConfigLoaded)
            {
                error_message = FastTranslate.Translate("No Project loaded !", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            #region Create CRC Alias

            // Refreshes the working CRC table for the current device type from its stored original
            // by cloning it, so each send starts from the original values. For any other device
            // type no table is copied and the check passes.
            switch (MyParentClass.Device_Type)
            {
                case Connected_Device_Type.Compact:
                    if (MyParentClass.OriCRC_Table_Compact is null)
                    {
                        error_message = FastTranslate.Translate("CRC not present !", MyParentClass.languageID);
                        if (warn)
                            MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    MyParentClass.CRC_Table_Compact = (MyParentClass.OriCRC_Table_Compact.Clone() as ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Compact);
                    break;
                case Connected_Device_Type.Modular:
                    if (MyParentClass.OriCRC_Table_Modular is null)
                    {
                        error_message = FastTranslate.Translate("CRC not present !", MyParentClass.languageID);
                        if (warn)
                            MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    MyParentClass.CRC_Table_Modular = (MyParentClass.OriCRC_Table_Modular.Clone() as ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Modular);
                    break;
            }

            #endregion

            // The confirmation is asked before StartDevice, so a "No" answer returns false without
            // touching the connection and with error_message still empty.
            if (warn) if (MessageBox.Show(FastTranslate.Translate("Do you want to Send Configurations to device ?", MyParentClass.languageID),
                                          FastTranslate.Translate("Warning", MyParentClass.languageID),
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return false;

            if (!StartDevice(warn, true)) return false;


            #region Check Version

            Boarding = FastTranslate.Translate("Checking Firmware Version ...", MyParentClass.languageID);

            // IsSupportVersion's result is read as a code: 2 means the firmware is too old, 0
            // means the version could not be read, and any other value continues.
            int IS_CONFIGURATION_SUPPORT = 0;
            switch (MyParentClass.Device_Type)
            {
                case Connected_Device_Type.Compact: IS_CONFIGURATION_SUPPORT = IsSupportVersion(Config.MinMIRENOSupportVersion_Compact); break;
                case Connected_Device_Type.Modular: IS_CONFIGURATION_SUPPORT = IsSupportVersion(Config.MinMIRENOSupportVersion_Modular); break;
            }

            if (IS_CONFIGURATION_SUPPORT == 2)
            {
                error_message = FastTranslate.Translate("This firmware version does not support MIRENO functions!", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = string.Empty;
                return false;
            }

            if (IS_CONFIGURATION_SUPPORT == 0)
            {
                error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = string.Empty;
                return false;
            }

            #endregion
            #region Check Report File

            Boarding = FastTranslate.Translate("Preparing Device ...", MyParentClass.languageID);
            Wait(500);

            // A fresh generator is built on every call and set to null right after
            // Get_Offset_Table, so it exists only while the offset table is being built.
            ReportGen = new LibSMXReport.ReportGenerator();

            XmlDocument ReportDefDoc = new XmlDocument();

            // Open Configuration Report Definition File
            if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\ReportDef.xml"))
            {
                error_message = FastTranslate.Translate("Cannot read Report Definition file!", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            ReportDefDoc.Load(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\ReportDef.xml");

            // The configuration type is "OEM" plus the vendor ID padded to two digits, so VendorID
            // 7 gives "OEM07".
            ReportGen.SetCfgType($"OEM{MyParentClass.VendorID:00}");
            // Chooses the node in ReportDef.xml: "Files" for Compact and "FilesM" for Modular. The
            // xlsm and xmlpmt children of that node name the template and XML files, relative to
            // the Report folder.
            string FileStr = "Files";
            if (MyParentClass.Device_Type == Connected_Device_Type.Modular)
                FileStr += "M";
            ReportGen.SetTemplate(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\" + ReportDefDoc["ReportDef"][FileStr]["xlsm"].InnerText);
            ReportGen.SetXML(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\" + ReportDefDoc["ReportDef"][FileStr]["xmlpmt"].InnerText);

            ReportDefDoc = null;

            #endregion
            #region Load File

            #region Save Param_Desc XML

            // The parameter description document is written to a memory stream and passed on as a
            // byte array.
            Stream xmlStream = new MemoryStream();

            MyParentClass.LorbeRex_mireno_xml_org.Save(xmlStream);
            ReportGen.SetParamDesc(StreamToByteArray(xmlStream), 1000);

            // A new stream is needed for peXml, because the previous one already holds the
            // parameter description bytes.
            xmlStream = new MemoryStream();
            MyParentClass.peXml.Save(xmlStream);

            // The NormilizedOffsetTable setting is added before LoadParamExport is called: true
            // for Compact, false for Modular. Other device types add no setting.
            switch (MyParentClass.Device_Type)
            {
                case Connected_Device_Type.Compact:
                    ReportGen.AddSetting("NormilizedOffsetTable", true);
                    break;
                case Connected_Device_Type.Modular:
                    ReportGen.AddSetting("NormilizedOffsetTable", false);
                    break;
            }
            
            ReportGen.LoadParamExport(StreamToByteArray(xmlStream));

            #endregion

            int OffsetTableType = 0;
            // OffsetTableType is filled here and later chooses the CRC Send_Mode; a null table
            // aborts before stop mode is requested.
            MIRENO_OFFSET_TYPE Offset_Table = Get_Offset_Table(out OffsetTableType, false);
            if(Offset_Table is null)
            {
                error_message = FastTranslate.Translate("Cannot generate offset table !", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            #endregion

            ReportGen = null;

            // Reading GotoStop decides whether the device is in stop mode; if it is false, nothing
            // is uploaded.
            if (!ConnectClass.GotoStop)
            {
                error_message = FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            Wait(1000);

            // Drops the first Config.HeaderLen bytes of Device.Cfg. For example, a 1024-byte Cfg
            // with a 32-byte header gives a 992-byte array copied from offset 32.
            byte[] ConfigArray = new byte[Device.Cfg.Length - Config.HeaderLen];
            Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, ConfigArray, 0, ConfigArray.Length);


            #region CRC

            switch (MyParentClass.Device_Type)
            {
                case Connected_Device_Type.Compact:
                    // Compact: SetCRC_Compact returns a structure, which is turned back into the
                    // bytes to upload. Modular: both buffers are passed by ref, so SetCRC_Modular
                    // may replace either one, and ProgBuffer is uploaded later as a second block.
                    ConfigArray = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(ConfigArray));
                    break;
                case Connected_Device_Type.Modular:
                    MyParentClass.SetCRC_Modular(ref ConfigArray, ref MyParentClass.ProgBuffer);
                    break;
            }

            #endregion


            // Downloading/Enable/Running
            if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
            {
                error_message = FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            #region Send Config

            UploadState Config_OK = UploadState.None;

            Boarding = FastTranslate.Translate("Sending Configuration", MyParentClass.languageID);
            // Config_OK becomes Success only when the whole upload path for the device type
            // succeeds; any other device type leaves it at None and ends in the error branch.
            switch (MyParentClass.Device_Type)
            {
                case Connected_Device_Type.Compact:
                    if (ConnectClass.Upload(ConfigArray, UploadCommand.Config) == Upload_State.Success) Config_OK = UploadState.Success;
                    break;
                case Connected_Device_Type.Modular:
                    // Modular writes two flash areas in a fixed order: select sector 1, upload the
                    // configuration, select sector 2, upload ProgBuffer. Each step runs only if
                    // the one before it succeeded.
                    if (ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR1)) // erase USER variable memory
                        if (ConnectClass.Upload(ConfigArray, UploadCommand.Config) == Upload_State.Success)
                            if (ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR2)) // erase USER bootloader memory    
                                if (ConnectClass.Upload(MyParentClass.ProgBuffer, UploadCommand.Config) == Upload_State.Success)
                                    Config_OK = UploadState.Success;
                    break;
            }
            if (Config_OK != UploadState.Success)
            {
                error_message = FastTranslate.Translate("cannot Send Configuration !", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = string.Empty;
                return false;
            }
            else
            {
                #region Offset Table

                Boarding = FastTranslate.Translate("Sending Offset Table", MyParentClass.languageID);

                // Copies the offset structure's marshalled layout into a byte array of exactly
                // Marshal.SizeOf bytes through a temporary unmanaged block, which is freed before
                // the upload.
                ConfigArray = new byte[Marshal.SizeOf(Offset_Table)];
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(Offset_Table));
                Marshal.StructureToPtr(Offset_Table, ptr, true);
                Marshal.Copy(ptr, ConfigArray, 0, Marshal.SizeOf(Offset_Table));
                Marshal.FreeHGlobal(ptr);

                switch (MyParentClass.Device_Type)
                {
                    case Connected_Device_Type.Compact:
                        if (ConnectClass.Upload(ConfigArray, UploadCommand.Offset_Table) != Upload_State.Success)
                        {
                            error_message = FastTranslate.Translate("cannot Send Offset Table !", MyParentClass.languageID);
                            if (warn)
                                MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Boarding = string.Empty;
                            return false;
                        }
                        break;
                    case Connected_Device_Type.Modular:
                        // Modular selects the offsets sector first; the || short-circuits, so the
                        // upload is attempted only after the sector is selected, and a failure of
                        // either step gives the same error.
                        if (!ConnectClass.SetFlashSector(Command_Code.DS_MIRENO_OFFSETS) ||
                            ConnectClass.Upload(ConfigArray, UploadCommand.Config) != Upload_State.Success)
                            {
                                error_message = FastTranslate.Translate("cannot Send Offset Table !", MyParentClass.languageID);
                                if (warn)
                                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                Boarding = string.Empty;
                                return false;
                            }
                        break;
                }

                #endregion
                #region CRC

                switch (MyParentClass.Device_Type)
                {
                    // The CRC table is sent last, after the configuration and the offset table
                    // have both succeeded.
                    case Connected_Device_Type.Compact:

                        // MIRENO_CRC_Compact is copied by value if it is a struct, so the edits below
                        // reach only this local copy and the bytes sent, not the stored table.
                        MIRENO_CRC_Compact CRC_Table_Compact = MyParentClass.CRC_Table_Compact;
                        
                        // Send_Mode 3 is used when OffsetTableType is 0; otherwise Send_Mode is 2
                        // and CRC_PDV is zeroed.
                        if (OffsetTableType == 0)
                            CRC_Table_Compact.Send_Mode = 3;
                        else
                        {
                            CRC_Table_Compact.Send_Mode = 2;
                            CRC_Table_Compact.CRC_PDV = 0;
                            // Keeps INV_CRC_PDV as the bitwise complement of CRC_PDV; with CRC_PDV
                            // at 0 this gives 0xFFFF.
                            CRC_Table_Compact.INV_CRC_PDV = (ushort)~CRC_Table_Compact.CRC_PDV;
                        }

                        Boarding = $"{FastTranslate.Translate("Sending CRC table", MyParentClass.languageID)}";
                        
                        // Same marshalling as the offset table: the structure is converted to a
                        // byte array of Marshal.SizeOf bytes and uploaded with UploadCommand.CRC.
                        ConfigArray = new byte[Marshal.SizeOf(CRC_Table_Compact)];
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(CRC_Table_Compact));
                        Marshal.StructureToPtr(CRC_Table_Compact, ptr, true);
                        Marshal.Copy(ptr, ConfigArray, 0, Marshal.SizeOf(CRC_Table_Compact));
                        Marshal.FreeHGlobal(ptr);
                        
                        if (ConnectClass.Upload(ConfigArray, UploadCommand.CRC) != Upload_State.Success)
                        {
                            error_message = FastTranslate.Translate("cannot Send CRC table !", MyParentClass.languageID);
                            if (warn)
                                MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Boarding = string.Empty;
                            return false;
                        }
                        break;
                    case Connected_Device_Type.Modular:

                        // Modular uses the same Send_Mode rule, but has no inverse field to update
                        // here; instead a Checksum is computed over the table.
                        MIRENO_CRC_Modular CRC_Table_Modular = MyParentClass.CRC_Table_Modular;
                        if (OffsetTableType == 0)
                        {
                            CRC_Table_Modular.Send_Mode = 3;
                        }
                        else
                        {
                            CRC_Table_Modular.Send_Mode = 2;
                            CRC_Table_Modular.CRC_PDV = 0;
                        }
                        // Checksum is set to 0 before the structure is serialised, so the words
                        // that are XORed carry 0 in that field rather than an earlier value.
                        CRC_Table_Modular.Checksum = 0;

                        uint[] CRCArray = Device.StructureToUIntArray(CRC_Table_Modular);

                        uint INV_CRC_PDV_Checksum = 0;
                        // XORs the first CRCArray.Length / 4 words of the serialised table; for a
                        // 16-word table that is words 0 to 3. The result is then stored in
                        // Checksum.
                        for (int c = 0; c < (CRCArray.Length / 4); c++)
                        {
                            INV_CRC_PDV_Checksum ^= CRCArray[c];
                        }
                        CRC_Table_Modular.Checksum = INV_CRC_PDV_Checksum;


                        Boarding = $"{FastTranslate.Translate("Sending CRC table", MyParentClass.languageID)}";

                        ConfigArray = new byte[Marshal.SizeOf(CRC_Table_Modular)];
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(CRC_Table_Modular));
                        Marshal.StructureToPtr(CRC_Table_Modular, ptr, true);
                        Marshal.Copy(ptr, ConfigArray, 0, Marshal.SizeOf(CRC_Table_Modular));
                        Marshal.FreeHGlobal(ptr);

                        // Modular sends the CRC table as the data of a single DS_MIRENO_CRC
                        // command in the current send mode, not through Upload. The packet's Data
                        // buffer must hold Marshal.SizeOf(CRC_Table_Modular) bytes.
                        Command Cmd = new Command(ConnectClass.ConnectedDeviceType, Command_Code.DS_MIRENO_CRC, 0, ConnectClass.CurrentSendMode);
                        Buffer.BlockCopy(ConfigArray, 0, Cmd.StopModeSendPacket.Data, 0, Marshal.SizeOf(CRC_Table_Modular));
                        
                        if (ConnectClass.SendCommand(ref Cmd) != Command_State.Success)
                        {
                            error_message = FastTranslate.Translate("cannot Send CRC table !", MyParentClass.languageID);
                            if (warn)
                                MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Boarding = string.Empty;
                            return false;
                        }
                        break;
                }

                #endregion

                // Boarding is cleared only on this success path and on the failure branches that
                // clear it explicitly.
                Boarding = string.Empty;

                if (warn) MessageBox.Show(FastTranslate.Translate("Sending Successfull.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            #endregion
        }
        
        #endregion

        #region Sensor

        /// <summary>
        /// Unlike MIRENOSendConfig this returns an UploadState; when stop mode cannot be reached it
        /// returns None without a message.
        /// </summary>
        public UploadState DeviceSendConfig(bool ShowSuccess = true, bool warn = true)
        {
            // Returns Error both when no file is loaded and when StartDevice fails. Unlike
            // MIRENOSendConfig, there is no confirmation prompt, no version check and no offset or
            // CRC table.
            if (!MyParentClass.IsConfigLoaded)
            {
                if (warn)
                    MessageBox.Show(FastTranslate.Translate("No file loaded !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return UploadState.Error;
            }

            if (!StartDevice(warn, true)) return UploadState.Error;
            UploadState state = UploadState.None;

            // Everything below runs only in stop mode. The one-second wait comes before the header
            // is stripped and the CRC is added, in the same order as in MIRENOSendConfig.
            if (ConnectClass.GotoStop)
            {
                Wait(1000);

                Boarding = FastTranslate.Translate("Sending Configuration", MyParentClass.languageID);
                
                // Strips the Config.HeaderLen header from Device.Cfg, exactly as in
                // MIRENOSendConfig.
                byte[] ConfigArray = new byte[Device.Cfg.Length - Config.HeaderLen];
                Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, ConfigArray, 0, ConfigArray.Length);

                #region CRC

                // The CRC is added by the parent class; for Modular it may also change ProgBuffer,
                // which is uploaded as the second block.
                switch (MyParentClass.Device_Type)
                {
                    case Connected_Device_Type.Compact:
                        ConfigArray = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(ConfigArray));
                        break;
                    case Connected_Device_Type.Modular:
                        MyParentClass.SetCRC_Modular(ref ConfigArray, ref MyParentClass.ProgBuffer);
                        break;
                }

                #endregion

                // Downloading/Enable/Running
                if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType && (!Device.UnknownStruct))
                {
                    state = UploadState.NotCompatible;
                    if (warn)
                        MessageBox.Show(FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return UploadState.NotCompatible;
                }
                
                if (state == UploadState.None)
                {
                    Boarding = FastTranslate.Translate("Sending Configuration", MyParentClass.languageID);

                    // Only Compact and Modular have an upload path; any other type leaves state at
                    // None.
                    switch (MyParentClass.Device_Type)
                    {
                        // ConnectionClassLibrary has no device types SimpleL and SimpleS, so
                        // their case below stays out.
//                        // SimpleL and SimpleS take the plain single upload path, as Compact does;
//                        // they have no sector erase.
//                        case Connected_Device_Type.SimpleL:
//                        case Connected_Device_Type.SimpleS:
//                            if (ConnectClass.Upload(ConfigArray, UploadCommand.Config) == Upload_State.Success) state = UploadState.Success;
//                            break;
                        case Connected_Device_Type.Compact:
                            if (ConnectClass.Upload(ConfigArray, UploadCommand.Config) == Upload_State.Success) state = UploadState.Success;
                            break;
                        case Connected_Device_Type.Modular:
                            // Same four-step order as MIRENOSendConfig: sector 1, configuration,
                            // sector 2, ProgBuffer. A failed step leaves state at None.
                            if (ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR1)) // erase USER variable memory
                                if (ConnectClass.Upload(ConfigArray, UploadCommand.Config) == Upload_State.Success)
                                    if (ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR2)) // erase USER bootloader memory    
                                        if (ConnectClass.Upload(MyParentClass.ProgBuffer, UploadCommand.Config) == Upload_State.Success)
                                            state = UploadState.Success;
                            break;
                    }
                }
            }
            
            Boarding = string.Empty;

            // A success dialog is shown only for Success. Failed uploads also return None, with no
            // message.
            if (warn)
                if (state == UploadState.Success) MessageBox.Show(FastTranslate.Translate("Sending Successfull.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Possible results are Error, NotCompatible, Success or None, where None covers both a
            // failed stop-mode request and a failed upload.
            return state;
        }
        
        #endregion

        #endregion         
        #region Build PE XML

        /// <summary>
        /// Writes the parent's Description values into an existing peXml document; it creates no
        /// elements. It returns silently when peXml or its PEX/Description element is null.
        /// </summary>
        public void ReBuildPEXML()
        {
            if (MyParentClass.peXml is null)
                return;

            if (MyParentClass.peXml["PEX"]["Description"] is null)
                return;

            System.Xml.XmlElement Desc = MyParentClass.peXml["PEX"]["Description"];
            // Each field is written only if its element already exists, so a document without, for
            // example, a Phone3 element keeps that field out of the document.
            if (!(Desc["Installation"] is null)) Desc["Installation"].InnerText = MyParentClass.Description.Installation;
            if (!(Desc["Customer"] is null)) Desc["Customer"].InnerText = MyParentClass.Description.Customer;
            if (!(Desc["Supplier"] is null)) Desc["Supplier"].InnerText = MyParentClass.Description.Supplier;
            if (!(Desc["Installer"] is null)) Desc["Installer"].InnerText = MyParentClass.Description.Installer;
            if (!(Desc["Version"] is null)) Desc["Version"].InnerText = MyParentClass.Description.Version;
            // The element names without a suffix take the numbered fields: "Phone" gets Phone1 and
            // "Fax" gets Fax1.
            if (!(Desc["Phone"] is null)) Desc["Phone"].InnerText = MyParentClass.Description.Phone1;
            if (!(Desc["Phone2"] is null)) Desc["Phone2"].InnerText = MyParentClass.Description.Phone2;
            if (!(Desc["Phone3"] is null)) Desc["Phone3"].InnerText = MyParentClass.Description.Phone3;
            if (!(Desc["Phone4"] is null)) Desc["Phone4"].InnerText = MyParentClass.Description.Phone4;
            if (!(Desc["AKZ"] is null)) Desc["AKZ"].InnerText = MyParentClass.Description.AKZ;
            if (!(Desc["Fax"] is null)) Desc["Fax"].InnerText = MyParentClass.Description.Fax1;
            if (!(Desc["Fax2"] is null)) Desc["Fax2"].InnerText = MyParentClass.Description.Fax2;
            if (!(Desc["Fax3"] is null)) Desc["Fax3"].InnerText = MyParentClass.Description.Fax3;
            if (!(Desc["Fax4"] is null)) Desc["Fax4"].InnerText = MyParentClass.Description.Fax4;
            if (!(Desc["FunctionalCharacteristic"] is null)) Desc["FunctionalCharacteristic"].InnerText = MyParentClass.Description.FunctionalCharacteristic;
            if (!(Desc["Desc"] is null)) Desc["Desc"].InnerText = MyParentClass.Description.Desc;
            if (!(Desc["EndCustomer"] is null)) Desc["EndCustomer"].InnerText = MyParentClass.Description.EndCustomer;
            if (!(Desc["Labelling"] is null)) Desc["Labelling"].InnerText = MyParentClass.Description.Labelling;
            if (!(Desc["Location"] is null)) Desc["Location"].InnerText = MyParentClass.Description.Location;
            if (!(Desc["InstallerDesc"] is null)) Desc["InstallerDesc"].InnerText = MyParentClass.Description.InstallerDesc;
            if (!(Desc["Configuration"] is null)) Desc["Configuration"].InnerText = MyParentClass.Description.Configuration;
            // Date is copied as stored in Description, with no formatting applied.
            if (!(Desc["Date"] is null)) Desc["Date"].InnerText = MyParentClass.Description.Date;
            if (!(Desc["Hardware"] is null)) Desc["Hardware"].InnerText = MyParentClass.Description.Hardware;
        }


        #endregion
    }
}
