/*
 * Builds the export report for a configuration and checks a generated export against the device
 * before saving it. ExportReport fills a ReportGenerator from several sources: the report
 * definition XML, the parameter description and export documents, a configuration binary, the
 * offset table, device identity values, the description fields and CRC values. It then runs the
 * generator and either saves and opens the result or leaves the bytes in
 * MyParentClass.ExportReport. When Direct is false the binary and offset table are read from the
 * device; when it is true they come from Device.Cfg and Get_Offset_Table. GetDeviceInfo caches
 * serial number, upload counter and firmware in class fields, which ExportReport, IsSupportVersion
 * and MIRENOValidateExport then read. MIRENOValidateExport compares the stored CRC tables with the
 * device's, asks the user to confirm, and then saves the project.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using ConnectionClassLibrary;
using System.ComponentModel;
using LibSMXReport;

namespace LorbeRex
{
    /// <summary>
    /// class for organization data transparency between UI and SMXReport.
    /// </summary>
    public partial class DataClass : IDisposable
    {
        //Create File Report
        //warn is the value that should be controlable to show message for error checkings
        //this method can be used directly to only export configuration report
        public bool ExportReport(ReportGenerator.ReportType RType, out string error_message, bool warn = true, bool Direct = false)
        {
            // The report bytes are cleared first, so any failed return leaves no bytes from an
            // earlier call. The file name is rebuilt from the base name on every call, so
            // extensions added on earlier calls do not pile up.
            MyParentClass.ExportReport = null;
            MyParentClass.ExportReportFileName = MyParentClass.outputFilename + Config.ExportReport;
            error_message = "";
            // Each call gets a fresh generator. The exits after RunStandalone clear ReportGen, but
            // the earlier failure returns leave this instance in the field.
            ReportGen = new ReportGenerator();
            ConnectionConfig.MIRENO_OFFSET_TYPE Offset_Table;
            XmlDocument XmlDoc = new XmlDocument();
            // The definition file is looked up in a Report folder beside the executable. Every
            // failure in this method follows the same pattern: it sets the translated
            // error_message, shows it only when warn is true, and returns false.
            if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\ReportDef.xml")) //if report definition file doesn't exist
            {
                error_message = FastTranslate.Translate("Cannot read Report Definition file!", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
                XmlDoc.Load(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\ReportDef.xml");
            // The config type is the vendor ID padded to two digits; for example VendorID 7 gives
            // "OEM07" and VendorID 12 gives "OEM12".
            ReportGen.SetCfgType(string.Format(@"OEM{0:00}", MyParentClass.VendorID));
            string f = "Files";
            // Modular devices take the template and parameter XML names from the FilesM element
            // instead of Files. A missing element makes the XmlDocument indexer return null, and
            // the InnerText access then throws.
            if (MyParentClass.Device_Type == ConnectionConfig.Connected_Device_Type.Modular) f += "M";
            ReportGen.SetTemplate(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\" + XmlDoc["ReportDef"][f]["xlsm"].InnerText);
            ReportGen.SetXML(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\" + XmlDoc["ReportDef"][f]["xmlpmt"].InnerText);
            XmlDoc = null;
            // The original parameter description document is serialized into memory and handed to
            // the generator as a byte array.
            Stream ms = new MemoryStream();
            MyParentClass.LorbeRex_mireno_xml_org.Save(ms);
            ReportGen.SetParamDesc(StreamToByteArray(ms), 1000);
            // A new stream is used for the export document so its bytes are not written after the
            // first document's.
            ms = new MemoryStream();
            MyParentClass.peXml.Save(ms);
            // The NormilizedOffsetTable setting follows MyParentClass.Device_Type and is added
            // before LoadParamExport, the same order Get_Offset_Table uses. A device type that is
            // neither Compact nor Modular adds no setting.
            switch (MyParentClass.Device_Type)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    ReportGen.AddSetting("NormilizedOffsetTable", true);
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:
                    ReportGen.AddSetting("NormilizedOffsetTable", false);
                    break;
            }
            ReportGen.LoadParamExport(StreamToByteArray(ms));
            // The device path checks the original CRC table, reads device info, switches to Stop,
            // and then downloads the configuration and offset table, in that order.
            if (!Direct)
            {
                // found becomes true when the original CRC table for the connected type is
                // missing. A connected type other than Compact or Modular leaves it false, and the
                // export goes on.
                bool found = false;
                switch (ConnectClass.ConnectedDeviceType)
                {
                    case ConnectionConfig.Connected_Device_Type.Compact:
                        if (MyParentClass.OriCRC_Table_Compact == null) found = true;
                        break;
                    case ConnectionConfig.Connected_Device_Type.Modular:
                        if (MyParentClass.OriCRC_Table_Modular == null) found = true;
                        break;
                }
                if (found)
                {
                    error_message = FastTranslate.Translate("CRC not present!", MyParentClass.languageID);
                    if (warn)
                        MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                //readout device info registers //to init class variable architecture and other things
                if (!GetDeviceInfo(true))
                {
                    error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                    if (warn)
                        MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                //read current IO configuration in Stop mode
                if (!ConnectClass.GotoStop)
                {
                    error_message = FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID);
                    if (warn)
                        MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Boarding carries the progress text for each download and is cleared once both
                // downloads have returned.
                Boarding = FastTranslate.Translate("Reading Configuration", MyParentClass.languageID);
                byte[] cfg = null;
                cfg = ConnectClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG);
                if (cfg == null)
                {
                    error_message = FastTranslate.Translate("Cannot read back device configuration!", MyParentClass.languageID);
                    if (warn)
                        MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // The downloaded block goes to the generator unchanged.
                ReportGen.SetBinary(cfg);
                Boarding = FastTranslate.Translate("Reading Offset Table", MyParentClass.languageID);
                Offset_Table = ConnectClass.Download_TEST_OFFSET_TABLE();
                Boarding = "";
                //Get offset table from connectClass
                if (Offset_Table == null)
                {
                    error_message = FastTranslate.Translate("Cannot read back device Offset Table!", MyParentClass.languageID);
                    if (warn)
                        MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                // This path works from the in-memory Device.Cfg without reading from the device.
                // ModifiedCounter is only an out target and is not read afterwards.
                int ModifiedCounter = 0;
                //Before calculating CRC, we should remove Var Sign Check
                byte[] temp = new byte[Device.Cfg.Length - Config.HeaderLen];
                Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, temp, 0, temp.Length);
                switch (MyParentClass.Device_Type)
                {
                    case ConnectionConfig.Connected_Device_Type.Compact:
                        // For Compact, the structure returned by SetCRC_Compact is turned into
                        // bytes that replace temp and are copied back over Device.Cfg after the
                        // header, so the in-memory configuration itself changes.
                        temp = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(temp));
                        Buffer.BlockCopy(temp, 0, Device.Cfg, Config.HeaderLen, temp.Length);
                        break;
                    case ConnectionConfig.Connected_Device_Type.Modular:
                        // For Modular, temp and ProgBuffer are passed by reference and may be
                        // replaced; Device.Cfg is not written on this branch.
                        MyParentClass.SetCRC_Modular(ref temp, ref MyParentClass.ProgBuffer);
                        break;
                }
                // The generator receives the headerless bytes as left by the CRC step above.
                ReportGen.SetBinary(temp);
                // Direct is left at its default here, so in the MIRENO form Get_Offset_Table still
                // compares Device.OrgCfg with Device.Cfg.
                Offset_Table = Get_Offset_Table(out ModifiedCounter);
                if (Offset_Table == null)
                {
                    error_message = FastTranslate.Translate("Cannot read back device Offset Table!", MyParentClass.languageID);
                    if (warn)
                        MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Both original CRC tables are replaced by newly constructed objects. The CRC and
                // build values written below therefore come from these fresh instances, and a
                // later non-direct call will find the tables present.
                MyParentClass.OriCRC_Table_Compact = new ConnectionConfig.MIRENO_CRC_Compact();
                MyParentClass.OriCRC_Table_Modular = new ConnectionConfig.MIRENO_CRC_Modular();
            }
            uint[] modoffSet = new uint[Offset_Table.ModifiedVarsTable.Length];
            for (int j = 0; j < Offset_Table.ModifiedVarsTable.Length; j++)
            {
                // Each entry is packed into one uint, with BitInfo in the upper 16 bits and
                // ByteOffset in the lower 16. For example, BitInfo 3 and ByteOffset 0x0120 give
                // 0x00030120, and a BitInfo of -1 becomes 0xFFFF through the UInt16 cast.
                // Get_Offset_Table performs the reverse split.
                modoffSet[j] = ((UInt32)((((UInt16)Offset_Table.ModifiedVarsTable[j].BitInfo) << 16) | ((UInt16)Offset_Table.ModifiedVarsTable[j].ByteOffset) & (0xffff)));
            }
            // The firmware values come from the fields GetDeviceInfo fills. In direct mode they
            // hold whatever an earlier read left in them.
            ReportGen.AddSetting("mireno_mode", "export");
            ReportGen.AddSetting("language", MyParentClass.languageID);
            ReportGen.AddSetting("FIRMWARE_SERIAL", DeviceSerialNumber);
            ReportGen.AddSetting("FIRMWARE_VERSION", DeviceFirmwareVersion);
            ReportGen.AddSetting("FIRMWARE_UPLOAD_CNT", DeviceUploadCounter);

            /********Description***********/
            ReportGen.AddSetting("Fld_Des_Installation", MyParentClass.Description.Installation);
            // Every description field is passed under its own Fld_Des_ key, with one AddSetting
            // call per field.
            ReportGen.AddSetting("Fld_Des_Customer", MyParentClass.Description.Customer);
            ReportGen.AddSetting("Fld_Des_Supplier", MyParentClass.Description.Supplier);
            ReportGen.AddSetting("Fld_Des_Installer", MyParentClass.Description.Installer);
            ReportGen.AddSetting("Fld_Des_Version", MyParentClass.Description.Version);
            ReportGen.AddSetting("Fld_Des_Phone1", MyParentClass.Description.Phone1);
            ReportGen.AddSetting("Fld_Des_Phone2", MyParentClass.Description.Phone2);
            ReportGen.AddSetting("Fld_Des_Phone3", MyParentClass.Description.Phone3);
            ReportGen.AddSetting("Fld_Des_Phone4", MyParentClass.Description.Phone4);
            ReportGen.AddSetting("Fld_Des_AKZ", MyParentClass.Description.AKZ);
            ReportGen.AddSetting("Fld_Des_Fax1", MyParentClass.Description.Fax1);
            ReportGen.AddSetting("Fld_Des_Fax2", MyParentClass.Description.Fax2);
            ReportGen.AddSetting("Fld_Des_Fax3", MyParentClass.Description.Fax3);
            ReportGen.AddSetting("Fld_Des_Fax4", MyParentClass.Description.Fax4);
            ReportGen.AddSetting("Fld_Des_FunctionalCharacteristic", MyParentClass.Description.FunctionalCharacteristic);
            ReportGen.AddSetting("Fld_Des_Desc", MyParentClass.Description.Desc);
            ReportGen.AddSetting("Fld_Des_EndCustomer", MyParentClass.Description.EndCustomer);
            ReportGen.AddSetting("Fld_Des_Labelling", MyParentClass.Description.Labelling);
            ReportGen.AddSetting("Fld_Des_Location", MyParentClass.Description.Location);
            ReportGen.AddSetting("Fld_Des_InstallerDesc", MyParentClass.Description.InstallerDesc);
            ReportGen.AddSetting("Fld_Des_Configuration", MyParentClass.Description.Configuration);
            ReportGen.AddSetting("Fld_Des_Date", MyParentClass.Description.Date);
            ReportGen.AddSetting("Fld_Des_Hardware", MyParentClass.Description.Hardware);

            // The CRC source is chosen by ConnectClass.ConnectedDeviceType, while the template and
            // offset settings above use MyParentClass.Device_Type. In the non-direct path the
            // check above has already ensured the table for the connected type exists.
            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    ReportGen.AddSetting("CRC_LDV", MyParentClass.OriCRC_Table_Compact.CRC_LDV);
                    ReportGen.AddSetting("CRC_PDV", MyParentClass.OriCRC_Table_Compact.CRC_PDV);
                    ReportGen.AddSetting("CRC_PEV", MyParentClass.OriCRC_Table_Compact.CRC_PEV);
                    ReportGen.AddSetting("SERIAL", MyParentClass.OriCRC_Table_Compact.Seriennummer);
                    ReportGen.AddSetting("BUILD_LDV", MyParentClass.OriCRC_Table_Compact.BuildNr_LDV);
                    ReportGen.AddSetting("BUILD_PDV", MyParentClass.OriCRC_Table_Compact.BuildNr_PDV);
                    ReportGen.AddSetting("BUILD_PEV", MyParentClass.OriCRC_Table_Compact.BuildNr_PEV);
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:
                    ReportGen.AddSetting("CRC_LDV", MyParentClass.OriCRC_Table_Modular.CRC_LDV);
                    ReportGen.AddSetting("CRC_PDV", MyParentClass.OriCRC_Table_Modular.CRC_PDV);
                    ReportGen.AddSetting("CRC_PEV", MyParentClass.OriCRC_Table_Modular.CRC_PEV);
                    ReportGen.AddSetting("SERIAL", MyParentClass.OriCRC_Table_Modular.Seriennummer);
                    ReportGen.AddSetting("BUILD_LDV", MyParentClass.OriCRC_Table_Modular.BuildNr_LDV);
                    ReportGen.AddSetting("BUILD_PDV", MyParentClass.OriCRC_Table_Modular.BuildNr_PDV);
                    ReportGen.AddSetting("BUILD_PEV", MyParentClass.OriCRC_Table_Modular.BuildNr_PEV);
                    break;
            }
            // The packed offsets from the loop above are handed over after all settings.
            ReportGen.SetParamTable(modoffSet);
            // Config.PDFReport overrides the caller's RType. GetReportType is read back later to
            // choose the file extension.
            if (Config.PDFReport) RType = ReportGenerator.ReportType.pdf;
            ReportGen.SetReportType(RType);
            // ReportGeneration is true only while RunStandalone runs and is reset on both
            // outcomes.
            ReportGeneration = true;
            // A result other than 1 counts as a failure here only when warn is true. With warn
            // false, execution falls through and the OutStream null check below decides instead.
            if (ReportGen.RunStandalone() != 1 && warn)
            {
                ReportGeneration = false;
                error_message = FastTranslate.Translate("Cannot Execute Export Report !", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReportGen = null;
                return false;
            }
            ReportGeneration = false;
            if (ReportGen.OutStream == null)
            {
                error_message = FastTranslate.Translate("Cannot Execute Export Report !", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReportGen = null;
                return false;

            }
            // The whole output stream is copied into MyParentClass.ExportReport. With warn false
            // nothing is written to disk, so a caller reads the report from that array.
            MyParentClass.ExportReport = new byte[ReportGen.OutStream.Length];
            ReportGen.OutStream.Read(MyParentClass.ExportReport, 0, MyParentClass.ExportReport.Length);
            // The extension follows the report type; for example a base name "Plant" becomes
            // "Plant.pdf" for pdf or "Plant.xlsx" for excel. Any other type gets no extension.
            switch (ReportGen.GetReportType())
            {
                case ReportGenerator.ReportType.excel:
                    MyParentClass.ExportReportFileName += ".xlsx";
                    break;
                case ReportGenerator.ReportType.pdf:
                    MyParentClass.ExportReportFileName += ".pdf";
                    break;
            }
            if (warn)
            {
                // The save path is requested only when warn is true. A null path or an empty
                // report leads to the "Report file not saved!" failure.
                string FileFullPath = GetSaveAsPath(MyParentClass.ExportReportFileName,
                                                    MyParentClass.ExportReportFileName, ReportGen.GetReportType());
                if (MyParentClass.ExportReport != null && MyParentClass.ExportReport.Length > 0 &&
                    FileFullPath != null)
                {
                    // FileMode.Create overwrites an existing file. The stream is closed before
                    // Process.Start opens the file with the program associated with its extension.
                    FileStream fs = new FileStream(FileFullPath, FileMode.Create, FileAccess.Write, FileShare.None);
                    fs.Write(MyParentClass.ExportReport, 0, MyParentClass.ExportReport.Length);
                    fs.Close();
                    Process.Start(FileFullPath);
                }
                else
                {
                    error_message = FastTranslate.Translate("Report file not saved!", MyParentClass.languageID);
                    if (warn)
                        MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ReportGen = null;
                    return false;
                }
            }
            // Reached on success, both when the file was saved and when warn is false.
            ReportGen = null;
            return true;
        }

        /// <summary>
        /// This function using for validate current configuration
        /// </summary>
        public bool MIRENOValidateExport(out string error_message, bool warn = true)
        {
            // The first check passes when either stored CRC table is non-null; the switch below
            // then uses the table matching the connected type.
            error_message = "";
            //validate CRC
            //Check if CRC generated or not
            if (MyParentClass.CRC_Table_Compact == null && MyParentClass.CRC_Table_Modular == null)
            {
                error_message = FastTranslate.Translate("CRCs are not generated! Please generate export first.", MyParentClass.languageID);
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            //Start device
            if (!StartDevice(warn, true)) return false;
            ConnectionConfig.MIRENO_CRC_Compact CRC_Table_Compact;
            ConnectionConfig.MIRENO_CRC_Modular CRC_Table_Modular;
            // The CRC values stay 0 when the connected type is neither Compact nor Modular, and
            // the prompt then shows zeros.
            UInt32 ldv = 0;
            UInt32 pdv = 0;
            UInt32 pev = 0;
            //read from device
            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    CRC_Table_Compact = ConnectClass.Download_CRC_TABLE_Compact();

                    // The stored table is compared with the one just downloaded. Any difference
                    // means the device no longer matches the generated export.
                    if (!MyParentClass.CRC_Table_Compact.Equals(CRC_Table_Compact))
                    {
                        error_message = FastTranslate.Translate("Device CRCs are changed! Please generate export again.", MyParentClass.languageID);
                        if (warn)
                            MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // The values shown come from the stored table, which at this point equals the
                    // device's.
                    ldv = MyParentClass.CRC_Table_Compact.CRC_LDV;
                    pdv = MyParentClass.CRC_Table_Compact.CRC_PDV;
                    pev = MyParentClass.CRC_Table_Compact.CRC_PEV;
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:
                    CRC_Table_Modular = ConnectClass.Download_CRC_TABLE_Modular();
                    if (!MyParentClass.CRC_Table_Modular.Equals(CRC_Table_Modular))
                    {
                        error_message = FastTranslate.Translate("Device CRCs are changed! Please generate export again.", MyParentClass.languageID);
                        if (warn)
                            MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    ldv = MyParentClass.CRC_Table_Modular.CRC_LDV;
                    pdv = MyParentClass.CRC_Table_Modular.CRC_PDV;
                    pev = MyParentClass.CRC_Table_Modular.CRC_PEV;
                    break;
            }
            //validate export CRCs
            string prompt =
                string.Format(
                    FastTranslate.Translate("Please make sure that the configurations are valid and the CRCs are correct\nusing the Validation Report and meets all requirements and guidelines.\n\nSerial number:\t{0}\n\nTransfer Count:\t\t\t{1}\n\nCRC for the PLC Code LDV:\t\t{2}\nCRC for the parameter data PDV:\t{3}\nCRC for the Offset Table PEV:\t\t{4}\n\nBy clicking 'Yes' you confirm, that the displayed CRCs match with the corresponding ones in the Validation Report.\n\ncan save exported file now?\n", MyParentClass.languageID),
                              DeviceSerialNumber, DeviceUploadCounter, ldv, pdv, pev);
            // The confirmation box is shown whatever warn is, and only Yes continues. Declining
            // sets the cancel message without a warning box.
            if (
                MessageBox.Show(prompt, FastTranslate.Translate("Warning", MyParentClass.languageID),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                error_message = FastTranslate.Translate("Export save Canceled", MyParentClass.languageID);
                return false;
            }

            // SaveProject fills error_message itself, so its result is passed straight through.
            if (!SaveProject(out error_message, warn, true, false)) return false;
            return true;
        }
        /// <summary>
        /// Read out device information from device
        /// </summary>
        /// <returns>true for success to retrive device info</returns>
        public bool GetDeviceInfo(bool Force = false, bool SkipRun = false)
        {
            // ret stays false unless system info is read here, or cached firmware is found in the
            // else branch.
            bool ret = false;
            // A DeviceFirmware that compares equal to 0,0,0,0 is treated as not yet read, and
            // Force rereads regardless. Otherwise the cached fields are kept and true is returned.
            if (DeviceFirmware.compaire(0, 0, 0, 0) == 0 || Force)
            {
                // Published records whether the device was in Stop on entry; only in that case
                // does the method poll for Run.
                bool Published = ((ConnectClass.Device_State == ConnectionConfig.Device_State.Stop));
                // StartTime also bounds the info polling below, so time spent waiting for Run
                // reduces that budget. With timeout T, if Run takes T, only 3T of the 4T remain
                // for polling.
                DateTime StartTime = DateTime.Now;
                if (!SkipRun)
                {
                    // If GotoRun fails there is no wait, and the info is read in the current
                    // state.
                    if (ConnectClass.GotoRun)
                    {
                        if (ConnectClass.Connection_Media != ConnectionConfig.Connect_Media.Serial)
                        {
                            if (Published)
                            {
                                // The loop condition reduces to "not both Connected and Run". The
                                // loop waits 500 ms per pass until both hold or the timeout
                                // passes.
                                while (DateTime.Now.Subtract(StartTime).TotalMilliseconds < ConnectionConfig.FirmwareRetriveTimeout &&
                                       (!(ConnectClass.Connection_State == ConnectionConfig.Connect_State.Connected && ConnectClass.Device_State == ConnectionConfig.Device_State.Run) ||
                                        ConnectClass.Device_State != ConnectionConfig.Device_State.Run))
                                    ConnectClass.Wait(500);
                            }
                            else
                                ConnectClass.Wait(ConnectionConfig.Command_Timeout_Interval);
                        }
                        else
                            ConnectClass.Wait(1000);
                    }
                }

                // A connected type other than Compact or Modular reads nothing and leaves ret
                // false.
                switch (ConnectClass.ConnectedDeviceType)
                {
                    case ConnectionConfig.Connected_Device_Type.Compact:
                        ConnectionConfig.SystemInfo_Compact_Typ info = null;
                        // Polling stops on the first non-null info, on timeout, or as soon as the
                        // connection is lost.
                        while (DateTime.Now.Subtract(StartTime).TotalMilliseconds <
                               ConnectionConfig.FirmwareRetriveTimeout*4 &&
                               ConnectClass.Connection_State == ConnectionConfig.Connect_State.Connected)
                        {
                            info = ConnectClass.Diag_SystemInfo_Compact;
                            if (info != null)
                            {
                                break;
                            }
                            else
                                ConnectClass.Wait(500);
                        }

                        if (info != null)
                        {
                            DeviceSerialNumber = info.SeriellNbr;
                            DeviceUploadCounter = info.UploadCount;
                            DeviceFirmware = new ConnectionConfig.Firmware(info.Firm_V1, info.Firm_V2,
                                                                           info.Firm_V3, info.Firm_V4);
                            DeviceFirmwareVersion = info.Firm_V1 + "." + info.Firm_V2 + "." + info.Firm_V3 + "." +
                                                    info.Firm_V4;
                            ret = true;
                        }
                        break;
                    case ConnectionConfig.Connected_Device_Type.Modular:
                        ConnectionConfig.SystemInfo_Modular_Typ systemInfo = null;
                        while (DateTime.Now.Subtract(StartTime).TotalMilliseconds <
                               ConnectionConfig.FirmwareRetriveTimeout*4 &&
                               ConnectClass.Connection_State == ConnectionConfig.Connect_State.Connected)
                        {
                            systemInfo = ConnectClass.Diag_SystemInfo_Modular;
                            if (systemInfo != null)
                            {
                                break;
                            }
                            else
                                ConnectClass.Wait(500);
                        }

                        if (systemInfo != null)
                        {
                            DeviceSerialNumber = systemInfo.SeriellNbr;
                            DeviceUploadCounter = systemInfo.UploadCount;
                            DeviceFirmware = new ConnectionConfig.Firmware(systemInfo.Firm_V1, systemInfo.Firm_V2,
                                                                           systemInfo.Firm_V3, systemInfo.Firm_V4);
                            DeviceFirmwareVersion = systemInfo.Firm_V1 + "." + systemInfo.Firm_V2 + "." + systemInfo.Firm_V3 + "." +
                                                    systemInfo.Firm_V4;
                            ret = true;
                        }
                        break;
                }
                // Unless SkipRun is set, a further 500 ms wait follows the read.
                if (!SkipRun)
                    ConnectClass.Wait(500);
            }
            else if (DeviceFirmware.compaire(0, 0, 0, 0) != 0) ret = true;


            return ret;
        }
        //Check if parameter support on device
        public int IsSupportVersion(ConnectionConfig.Firmware Version)
        {
            // Returns 0 when device info cannot be obtained, 1 when Version.compaire against the
            // device firmware parts gives 0 or more, and 2 otherwise. GetDeviceInfo is not forced,
            // so cached firmware is used when present.
            int ret = 0;
            if (GetDeviceInfo())
            {
                if (Version.compaire(DeviceFirmware.Firm_V1, DeviceFirmware.Firm_V2, DeviceFirmware.Firm_V3, DeviceFirmware.Firm_V4) >= 0)
                    ret = 1;                    
                else                    
                    ret = 2;                    
            }
            return ret;
        }

        public ConnectionConfig.MIRENO_OFFSET_TYPE Get_Offset_Table(out int ModifiedCounter, bool Direct = false)
        {
            /******Calcualte the offset table*********/
            Stream ms = new MemoryStream();
            // A separate local generator repeats the setup used in ExportReport, so ReportGen is
            // left untouched.
            MyParentClass.LorbeRex_mireno_xml_org.Save(ms);
            ReportGenerator gen = new ReportGenerator();
            gen.SetParamDesc(StreamToByteArray(ms), 1000);
            ms = new MemoryStream();
            MyParentClass.peXml.Save(ms);
            switch (MyParentClass.Device_Type)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    gen.AddSetting("NormilizedOffsetTable", true);
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:
                    gen.AddSetting("NormilizedOffsetTable", false);
                    break;
            }
            gen.LoadParamExport(StreamToByteArray(ms));
            // In the MIRENO form the original configuration is compared with the current one, so only
            // the changed variables are listed; in every other case, including direct mode, Cfg is
            // compared with itself.
            if (Config.FormCase == Config.ShowingCase.MIRENO && !Direct)
                ModifiedCounter = gen.LoadParamModified(Device.OrgCfg, Device.Cfg);
            else ModifiedCounter = gen.LoadParamModified(Device.Cfg, Device.Cfg);

            ConnectionConfig.MIRENO_OFFSET_TYPE offsetTable = new ConnectionConfig.MIRENO_OFFSET_TYPE();
            // When the generator returns no table the result is null; ModifiedCounter has already
            // been assigned either way.
            uint[] Off = gen.GetParamTable();
            if (Off == null) return null;
            offsetTable.ModifiedVarsTable = new ConnectionConfig.MIRENO_VAR_TYPE[Off.Length];
            for (int i = 0; i < Off.Length; i++)
            {
                // Each uint is split back into its parts: the low 16 bits go to ByteOffset and the
                // high 16 to BitInfo. For example 0x00030120 gives 0x0120 and 3, and 0xFFFF0120
                // gives a BitInfo of -1 after the short cast.
                offsetTable.ModifiedVarsTable[i].ByteOffset = (short)(Off[i] & 0xffff);
                offsetTable.ModifiedVarsTable[i].BitInfo = (short)(Off[i] >> 16);
            }
            gen = null;
            return offsetTable;
        }
    }
}
