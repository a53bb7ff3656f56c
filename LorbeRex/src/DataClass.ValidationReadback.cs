/*
 * Builds a validation report, pushes the project configuration to a connected device, and reads
 * the device's configuration or its PRF/SMF flags back into the project. Each device path first
 * calls StartDevice, then reads GotoStop, and only then transfers data through ConnectClass.
 * Device.Cfg is a header of Config.HeaderLen bytes followed by the configuration image.
 * Validation, UploadCurrentConfiguration and Readback all work on the part after that header.
 * Shared state includes Device.Cfg, MyParentClass.ProgBuffer, the ReportGen field, the Boarding
 * progress text and the ReportGeneration flag. Compact and Modular devices differ: only Compact
 * images carry PRF and SMF flags, and only Modular ones carry a separate program image.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.OleDb;
using System.IO;
using System.Xml;
using LibSMXReport;
using ConnectionClassLibrary;
using static ConnectionClassLibrary.ConnectionConfig;
using ConnectionConfig = ConnectionClassLibrary.ConnectionConfig;


namespace LorbeRex
{
    public partial class DataClass:IDisposable

    {
        //------------------------------------------------------------------------------
        // Create Report while Device is connected. This function is called from SCOPE
        // or COMPACT.
        public bool Validation(ReportGenerator.ReportType RType, out string error_message, bool warn = true, bool Direct = false)
        {

            // Clear First --> Re-generate
            MyParentClass.ValidationReport = null;
            // Both the report bytes and the file name are cleared first, so a failed run leaves no
            // report from an earlier call. Every failure returns false with error_message set.
            // warn decides whether message boxes and the save dialog appear. Direct chooses
            // between reading from the device and using the project data held in memory.
            MyParentClass.ValidationReportFileName = "";

            // ReportGen is a field, not a local, and it is set to null again on most exits,
            // including success. It is therefore only valid during this call.
            ReportGen = new ReportGenerator();

            error_message = "";

            byte[] temp;
            byte[] CfgModularCopy;

            // Only a Compact configuration can set these flags. For Modular they stay false, so
            // the PRF and SMF sections are skipped for that type.
            bool hasPRF = false;
            bool hasSMF = false;


            #region----- if DIF is Connected to Device, else will do Direct Validation --------
            if (!Direct)
            {
                // The return value of Connect is not inspected. The calls that follow are what
                // stop the method if the device cannot be used.
                if (ConnectClass.Connection_State != ConnectionConfig.Connect_State.Connected)
                    ConnectClass.Connect(0, 0);

                // From here on, every branch follows the connected hardware's type rather than the
                // type stored in the project.
                MyParentClass.Device_Type = ConnectClass.ConnectedDeviceType;

                if (!StartDevice(warn))
                    return false;


                if (!GetDeviceInfo(true))
                {
                    error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;

                }

                // Reading GotoStop is what requests stop mode. When it yields false, nothing is
                // read back.
                if (!ConnectClass.GotoStop)
                {
                    error_message = FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID);
                    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                ConnectClass.Wait(500);
                // Boarding holds the progress text shown while a transfer runs.
                Boarding = FastTranslate.Translate("Reading Configuration", MyParentClass.languageID);
                temp = null;
                // Flash sector 1 holds the configuration block. The header-less image returned
                // here is what gets decoded and added to the report.
                temp = ConnectClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG, ConnectionConfig.Command_Code.DS_SETFLASHSECTOR1);

                if (temp == null)
                {
                    error_message = FastTranslate.Translate("Cannot read back device configuration!", MyParentClass.languageID);
                    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                Boarding = FastTranslate.Translate("Reading Program", MyParentClass.languageID);

                CfgModularCopy = null;

                // A Modular device also keeps its program in flash sector 2, the same sector
                // UploadCurrentConfiguration writes ProgBuffer to. It is read with the same
                // request code, so a failure here is reported as a program read error.
                if (MyParentClass.Device_Type == Connected_Device_Type.Modular)
                {
                    CfgModularCopy = ConnectClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG, ConnectionConfig.Command_Code.DS_SETFLASHSECTOR2);

                    if (CfgModularCopy == null)
                    {
                        error_message = FastTranslate.Translate("Cannot read back device program!", MyParentClass.languageID);
                        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }


                switch (ConnectClass.ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact:
                        // The byte array is pinned so Marshal.PtrToStructure can map it onto
                        // SMXTransfer_TYP_NoHeader. A nonzero General_flags in the Prf or Smf part
                        // marks that block as present. The handle is freed right after decoding so
                        // the array is not left pinned.
                        GCHandle pinnedArraytemp = GCHandle.Alloc(temp, GCHandleType.Pinned);
                        smx_cfg.SMXTransfer_TYP_NoHeader conftransfer = (smx_cfg.SMXTransfer_TYP_NoHeader)Marshal.PtrToStructure(pinnedArraytemp.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP_NoHeader));
                        if (conftransfer.Config.Prf.General_flags != 0)
                            hasPRF = true;
                        if (conftransfer.Config.Smf.General_flags != 0)
                            hasSMF = true;
                        pinnedArraytemp.Free();
                        break;

                    case Connected_Device_Type.Modular:
                        break;

                    default:
                        // A device type other than Compact or Modular leaves temp null, so no
                        // configuration bytes come from it.
                        temp = null;
                        break;



                }

                // Binaries are added in a fixed sequence: configuration, Modular program, PRF,
                // then SMF. The direct branch below adds them in the same sequence.
                ReportGen.AddBinary(temp);

                if (MyParentClass.Device_Type == Connected_Device_Type.Modular)
                    ReportGen.AddBinary(CfgModularCopy);


                // PRF is downloaded when either flag is set, so a device with only SMF also has
                // its PRF read. Any failed download drops ReportGen and aborts.
                if (hasPRF || hasSMF)
                {
                    int prf_crc = 0;

                    byte[] prfArray = ConnectClass.Download_PRF(out prf_crc);
                    if (prfArray != null)
                    {
                        ReportGen.AddBinary(prfArray);
                        ReportGen.AddSetting("CRC_PRF", prf_crc);
                    }
                    else
                    {
                        error_message = FastTranslate.Translate("Cannot read back device PRF Data!", MyParentClass.languageID);
                        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ReportGen = null;
                        return false;
                    }


                }

                ConnectClass.Wait(500);
                if (hasSMF)
                {
                    int smf_crc = 0;

                    byte[] smfArray = ConnectClass.Download_SMF(out smf_crc);
                    if (smfArray != null)
                    {
                        // The raw SMF bytes go through ReconstructSMF_Device2Prog before they are
                        // added. The direct branch applies the same conversion to the project's
                        // SMF.
                        ReportGen.AddBinary(MyParentClass.ReconstructSMF_Device2Prog(smfArray));
                        ReportGen.AddSetting("CRC_SMF", smf_crc);
                    }
                    else
                    {
                        error_message = FastTranslate.Translate("Cannot read back device SMF Data!", MyParentClass.languageID);
                        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ReportGen = null;
                        return false;
                    }
                }



            }

            #endregion
            else //if DIF is not connected to Device, do direct Validation
            {

                // The configuration is copied without its header. For example, a 1000-byte Cfg
                // with a 16-byte header gives a 984-byte copy.
                CfgModularCopy = new byte[Device.Cfg.Length - Config.HeaderLen];
                Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, CfgModularCopy, 0, CfgModularCopy.Length);

                switch (MyParentClass.Device_Type)
                {
                    case Connected_Device_Type.Compact:
                        // For Compact, SetCRC_Compact returns a structure, which is serialized and
                        // written back after the header. Device.Cfg itself therefore carries the
                        // updated CRC as well.
                        CfgModularCopy = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(CfgModularCopy));
                        Buffer.BlockCopy(CfgModularCopy, 0, Device.Cfg, Config.HeaderLen, CfgModularCopy.Length);
                        break;

                    case Connected_Device_Type.Modular:
                        // For Modular, the CRC step works by reference on the copy and on
                        // ProgBuffer. Device.Cfg is not written back on this path.
                        MyParentClass.SetCRC_Modular(ref CfgModularCopy, ref MyParentClass.ProgBuffer);
                        break;

                }



                ReportGen.AddBinary(CfgModularCopy);

                if (MyParentClass.Device_Type == Connected_Device_Type.Modular)
                {

                    // A separate copy of ProgBuffer is added, so the report holds a snapshot of
                    // the program at this moment.
                    temp = new byte[MyParentClass.ProgBuffer.Length];
                    Buffer.BlockCopy(MyParentClass.ProgBuffer, 0, temp, 0, temp.Length);
                    ReportGen.AddBinary(temp);



                }

                hasPRF = false;
                hasSMF = false;


                // The PRF and SMF flags are decoded exactly as on the device path, but from the
                // CRC-updated project copy.
                switch (MyParentClass.Device_Type)
                {
                    case Connected_Device_Type.Compact:
                        GCHandle pinnedArraytemp = GCHandle.Alloc(CfgModularCopy, GCHandleType.Pinned);
                        smx_cfg.SMXTransfer_TYP_NoHeader conftransfer = (smx_cfg.SMXTransfer_TYP_NoHeader)Marshal.PtrToStructure(pinnedArraytemp.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP_NoHeader));
                        if (conftransfer.Config.Prf.General_flags != 0)
                            hasPRF = true;
                        if (conftransfer.Config.Smf.General_flags != 0)
                            hasSMF = true;
                        pinnedArraytemp.Free();
                        break;

                    case Connected_Device_Type.Modular:
                        break;


                }


                if (hasPRF || hasSMF)
                {
                    int prf_crc;

                    byte[] prfArray = MyParentClass.PRF;
                    // No device CRC exists on this path, so the fixed value 0xFFFF is passed as
                    // CRC_PRF. The same value is used for CRC_SMF below.
                    prf_crc = 0xFFFF;
                    if (prfArray != null)
                    {
                        ReportGen.AddBinary(prfArray);
                        ReportGen.AddSetting("CRC_PRF", prf_crc);
                    }
                    else
                    {
                        // Unlike the device path, this error and the SMF error below show no
                        // message box, even when warn is true.
                        error_message = FastTranslate.Translate("Cannot read back device PRF Data!", MyParentClass.languageID);
                        ReportGen = null;
                        return false;
                    }
                }

                // ConnectClass.Wait is also called on this path, although direct validation reads
                // nothing from the device.
                ConnectClass.Wait(500);
                if (hasSMF)
                {
                    int smf_crc;
                    smf_crc = 0xFFFF;

                    byte[] smfArray = MyParentClass.ReconstructSMF_Device2Prog(MyParentClass.SMF);
                    if (smfArray != null)
                    {
                        ReportGen.AddBinary(smfArray);
                        ReportGen.AddSetting("CRC_SMF", smf_crc);
                    }
                    else
                    {
                        error_message = FastTranslate.Translate("Cannot read back device SMF Data!", MyParentClass.languageID);
                        ReportGen = null;
                        return false;
                    }
                }

            }

            XmlDocument zTemplateFile = new XmlDocument();
            // ReportDef.xml is expected in a Report folder beside the executable. Without it the
            // method stops before any template lookup.
            if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\ReportDef.xml"))
            {
                error_message = FastTranslate.Translate("Cannot read Report Definition file!", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            zTemplateFile.Load(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\ReportDef.xml");

            // The vendor number is formatted with at least two digits. For example, VendorID 7
            // gives "OEM07" and 123 gives "OEM123".
            ReportGen.SetCfgType("OEM" + MyParentClass.VendorID.ToString("00"));

            string zName = "Files";

            // Modular projects read their template entries from the element "FilesM" and all
            // others from "Files". The xlsm and xml children hold file names relative to the
            // Report folder.
            if (MyParentClass.Device_Type == Connected_Device_Type.Modular)
                zName = zName + "M";//modular


            ReportGen.SetTemplate(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\" + zTemplateFile["ReportDef"][zName]["xlsm"].InnerText);
            ReportGen.SetXML(Path.GetDirectoryName(Application.ExecutablePath) + @"\Report\" + zTemplateFile["ReportDef"][zName]["xml"].InnerText);
            ReportGen.AddSetting("language", MyParentClass.languageID);

            if (!Direct)
            {
                ReportGen.AddSetting("FIRMWARE_SERIAL", DeviceSerialNumber);
                ReportGen.AddSetting("FIRMWARE_VERSION", DeviceFirmwareVersion);
                ReportGen.AddSetting("FIRMWARE_UPLOAD_CNT", DeviceUploadCounter);
            }
            else
            {
                ReportGen.AddSetting("FIRMWARE_SERIAL", 999);       //Dummy Value for Direct Validation
                ReportGen.AddSetting("FIRMWARE_VERSION", "9.9.9.9"); //Dummy Value for Direct Validation
                ReportGen.AddSetting("FIRMWARE_UPLOAD_CNT", 9999);   //Dummy Value for Direct Validation
            }

            ReportGen.AddSetting("Fld_Des_Installation", MyParentClass.Description.Installation);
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

            // With no output file name, the report name is just Config.ValidationReport. Otherwise
            // the name is built from the output's directory, its base name and that suffix. For
            // example, "plant.cfg" yields "plant" followed by the suffix. The extension is added
            // only after generation.
            if (MyParentClass.outputFilename.Length == 0)
            {
                MyParentClass.ValidationReportFileName = Config.ValidationReport;
            }
            else
            {
                MyParentClass.ValidationReportFileName = MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) +
                                                         Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) +
                                                         Config.ValidationReport;
            }

            // One stream object is reused for both XML exports. StreamToByteArray rewinds it,
            // which is needed because Save leaves the position at the end.
            Stream stream = new MemoryStream();
            if (MyParentClass.LorbeRex_mireno_xml_org != null)   //Newly created project will assign the value
            {
                MyParentClass.LorbeRex_mireno_xml_org.Save(stream);
                ReportGen.SetParamDesc(StreamToByteArray(stream), 1000); //Hardcoded Id 1000
            }

            // Compact sets the normalized offset table flag to true and Modular to false. Other
            // device types add no such setting.
            switch (MyParentClass.Device_Type)
            {
                case Connected_Device_Type.Compact:
                    ReportGen.AddSetting("NormilizedOffsetTable", true);
                    break;
                case Connected_Device_Type.Modular:
                    ReportGen.AddSetting("NormilizedOffsetTable", false);
                    break;

            }


            // The parameter export is loaded only when peXml has text. A fresh stream is used so
            // the earlier XML bytes are not mixed in.
            if (MyParentClass.peXml.InnerText != "")    //Newly created project will assign the value
            {
                stream = new MemoryStream();
                MyParentClass.peXml.Save(stream);
                ReportGen.LoadParamExport(StreamToByteArray(stream));
            }


            //Force pdf with current settings
            if (Config.PDFReport)
                RType = ReportGenerator.ReportType.pdf;



            ReportGen.SetReportType(RType);


            // ReportGeneration stays true only while RunStandalone executes and is cleared on
            // every later exit.
            ReportGeneration = true;
            // A return value of 1 counts as success. When warn is false, a different value does
            // not stop here, and the null check on OutStream decides instead.
            if (ReportGen.RunStandalone() != 1 && warn)
            {
                ReportGeneration = false;
                error_message = FastTranslate.Translate("Cannot Execute Validation Report !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReportGen = null;
                return false;
            }
            else
            {
                ReportGeneration = false;
                if (ReportGen.OutStream == null)
                {
                    ReportGeneration = false;
                    error_message = FastTranslate.Translate("Cannot Execute Validation Report !", MyParentClass.languageID);
                    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    ReportGen = null;
                    return false;
                }

                // The output is copied into ValidationReport, which outlives ReportGen. It is kept
                // even if saving below fails or is cancelled.
                MyParentClass.ValidationReport = new byte[ReportGen.OutStream.Length];
                ReportGen.OutStream.Read(MyParentClass.ValidationReport, 0, (int)ReportGen.OutStream.Length);

                // The extension comes from GetReportType, which reflects any forced PDF. A report
                // type other than excel or pdf gets no extension.
                switch (ReportGen.GetReportType())
                {
                    case ReportGenerator.ReportType.excel:
                        MyParentClass.ValidationReportFileName = MyParentClass.ValidationReportFileName + ".xlsx";
                        break;
                    case ReportGenerator.ReportType.pdf:
                        MyParentClass.ValidationReportFileName = MyParentClass.ValidationReportFileName + ".pdf";
                        break;
                }

                // The save dialog and the file write happen only with warn. Without it, the report
                // stays in memory and the method returns true.
                if (warn)
                {
                    // The report name is passed as both arguments. A null path is treated like a
                    // cancelled save and ends in the "not saved" error.
                    string zPath = GetSaveAsPath(MyParentClass.ValidationReportFileName, MyParentClass.ValidationReportFileName, ReportGen.GetReportType());
                    if (MyParentClass.ValidationReport != null && MyParentClass.ValidationReport.Length > 0 && zPath != null)
                    {
                        try
                        {
                            FileStream fs = new FileStream(zPath, FileMode.Create, FileAccess.Write, FileShare.None);
                            fs.Write(MyParentClass.ValidationReport, 0, MyParentClass.ValidationReport.Length);
                            fs.Close();
                            // Process.Start with a file path opens the saved report in whatever
                            // application the shell associates with its extension.
                            Process.Start(zPath);
                        }
                        catch (Exception exc_1)
                        {
                            ReportGeneration = false;
                            error_message = exc_1.Message;
                            if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ReportGen = null;
                            return false;
                        }


                    }
                    else
                    {
                        error_message = FastTranslate.Translate("Report file not saved!", MyParentClass.languageID);
                        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                        ReportGen = null;
                        return false;
                    }

                }

                ReportGen = null;
                return true;

            }

        }


        //------------------------------------------------------------------------------
        // Return byte array from stream
        public static byte[] StreamToByteArray(Stream inputStream)
        {

            // A stream that cannot be read is rejected with ArgumentException.
            if (!inputStream.CanRead)
            {
                throw new ArgumentException();
            }

            // This is optional
            if (inputStream.CanSeek)
            {
                // Rewinding lets callers pass a stream they have just written to, such as the XML
                // saves in Validation.
                inputStream.Seek(0, SeekOrigin.Begin);
            }

            // The buffer is sized from the full stream length and filled by a single Read call.
            byte[] output = new byte[inputStream.Length];
            int bytesRead = inputStream.Read(output, 0, output.Length);
            return output;
        }

        //------------------------------------------------------------------------------
        // Send current device configuration to connected SMX System          
        public UploadState UploadCurrentConfiguration()
        {
            // The method returns Error when StartDevice fails or the hardware type does not match,
            // and Success when every upload step succeeds. It returns None when stop mode fails or
            // an upload step fails, and in those cases it shows no message.
            if (!StartDevice(true))
                return UploadState.Error;


            UploadState UploadCurrentConfi = UploadState.None;

            if (ConnectClass.GotoStop)
            {
                ConnectClass.Wait(1000);
                Boarding = FastTranslate.Translate("Sending Configuration", MyParentClass.languageID);

                // This builds the same header-less, CRC-updated copy as direct validation. The
                // Compact case uses the StructureToByteArray overload with 0 and, unlike
                // Validation, does not write the result back into Device.Cfg.
                byte[] CfgModularCopy = new byte[Device.Cfg.Length - Config.HeaderLen];
                Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, CfgModularCopy, 0, CfgModularCopy.Length);

                switch (MyParentClass.Device_Type)
                {
                    case Connected_Device_Type.Compact:
                        CfgModularCopy = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(CfgModularCopy), 0);
                        break;
                    case Connected_Device_Type.Modular:
                        MyParentClass.SetCRC_Modular(ref CfgModularCopy, ref MyParentClass.ProgBuffer);
                        break;
                }


                // A project built for one device type is never sent to the other. The mismatch
                // shows a warning and returns Error.
                if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
                {

                    UploadCurrentConfi = UploadState.NotCompatible;
                    MessageBox.Show(FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return UploadState.Error;
                }

                // UploadCurrentConfi can only still be None here, because the mismatch case has
                // already returned.
                if (UploadCurrentConfi == UploadState.None)
                {
                    Boarding = FastTranslate.Translate("Sending Configuration", MyParentClass.languageID);
                    switch (MyParentClass.Device_Type)
                    {
                        case Connected_Device_Type.Compact:
                            // Compact sends only the configuration image, in a single upload.
                            if (ConnectClass.Upload(CfgModularCopy, UploadCommand.Config) == Upload_State.Success)
                                UploadCurrentConfi = UploadState.Success;
                            break;
                        // Modular needs four steps in order: select sector 1, upload the
                        // configuration, select sector 2, then upload ProgBuffer. Both uploads use
                        // UploadCommand.Config, so the selected sector decides where the data
                        // lands. The first failing step ends the chain, leaving None.
                        case Connected_Device_Type.Modular:
                            //Prepare flash sector to write
                            if (ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR1))
                                if (ConnectClass.Upload(CfgModularCopy, UploadCommand.Config) == Upload_State.Success)
                                    if (ConnectClass.SetFlashSector(Command_Code.DS_SETFLASHSECTOR2))
                                        //Send Program
                                        if (ConnectClass.Upload(MyParentClass.ProgBuffer, UploadCommand.Config) == Upload_State.Success)
                                            UploadCurrentConfi = UploadState.Success;
                            break;
                    }
                }


            }
            // The progress text is cleared on every path that reaches this point, including a
            // failed stop.
            Boarding = "";

            if (UploadCurrentConfi == UploadState.Success)
                MessageBox.Show(FastTranslate.Translate("Sending Successfull.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return UploadCurrentConfi;
        }


        //------------------------------------------------------------------------------
        // Read back configuration from connected SMX System         
        public bool Readback()
        {
            // The device's configuration overwrites the project only after four checks: a project
            // is loaded, the device starts, the CRC tables match and the user confirms. Any
            // refusal returns false with nothing changed.
            bool result = false;

            if (!MyParentClass.IsConfigLoaded)
            {
                MessageBox.Show(FastTranslate.Translate("No Project loaded !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return result;
            }

            if (!StartDevice(true))
                return result;

            // The device's CRC table is compared with the project's table of its own device type.
            bool SameProject = MyParentClass.Device_Type == Connected_Device_Type.Modular ?
                MyParentClass.CRC_Table_Modular.Equals(ConnectClass.Download_CRC_TABLE_Modular()) :
                MyParentClass.CRC_Table_Compact.Equals(ConnectClass.Download_CRC_TABLE_Compact());
            // A different CRC table means the device holds a configuration from another project.
            // The method stops before anything is read.
            if (!SameProject)
            {
                MessageBox.Show(FastTranslate.Translate("The values cannot be used because the configuration on the device was created with a different MIRENO project.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return result;
            }

            string zWarning_Readback = FastTranslate.Translate("Are you sure that you want to discard all changes and take the values of all parameters from the device?", MyParentClass.languageID);
            string zCaption_Readback = FastTranslate.Translate("User Confirmation", MyParentClass.languageID);

            // Any answer other than Yes returns false without reading the device.
            if (MessageBox.Show(FastTranslate.Translate(zWarning_Readback, MyParentClass.languageID), zCaption_Readback, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return result;


            if (ConnectClass.GotoStop)
            {
                Boarding = FastTranslate.Translate("Reading Configuration", MyParentClass.languageID);
                byte[] buffer = ConnectClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG, ConnectionConfig.Command_Code.DS_SETFLASHSECTOR1);
                if (buffer != null)
                {
                    // The readback is copied in after the header, which itself stays untouched.
                    // For example, with a 16-byte header, a 984-byte buffer fills bytes 16 to 999.
                    // Array.CopyTo throws if the buffer does not fit.
                    buffer.CopyTo(Device.Cfg, Config.HeaderLen);
                    // A new BinFileHandler is built over the updated Cfg, so later parameter reads
                    // see the device's values.
                    MyParentClass.binfilehandler = new BinFileHandler(Device.Cfg);
                    result = true;
                    MessageBox.Show(FastTranslate.Translate("Configuration exchanged successfully.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(FastTranslate.Translate("Cannot read back device configuration!", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
                MessageBox.Show(FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);


            return result;
        }


        //------------------------------------------------------------------------------
        // Read back PRF SMF from connected Compact 2
        public bool ReadbackSMFPRF(out bool PRFExists, out bool SMFExists)
        {

            // Both flags start false and become true only after a Compact configuration has been
            // read and decoded. This method reports presence only and does not download the PRF or
            // SMF data.
            PRFExists = false;
            SMFExists = false;


            if (!StartDevice(true))
                return false;

            Boarding =  FastTranslate.Translate("Checking Firmware Version ...", MyParentClass.languageID);

            // The result codes used here are 2 for a firmware that is too old and 0 when the
            // version cannot be read. Any other value lets the method continue.
            var isSupported = IsSupportVersion(Config.MinPRFSMFVersion);

            if (isSupported == 2)
            {
                MessageBox.Show(FastTranslate.Translate("This firmware version does not support for this functions!", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }
            if (isSupported == 0) //error taking firmwareversion
            {
                MessageBox.Show(FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }

            Boarding =  FastTranslate.Translate("Preparing Device ...", MyParentClass.languageID);
            // A failed stop returns false, and so do a failed configuration read and the version
            // checks above.
            if (!ConnectClass.GotoStop)
            {
                MessageBox.Show(FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            ConnectClass.Wait(500);

            Boarding =  FastTranslate.Translate("Reading Configuration", MyParentClass.languageID);
            byte[] Conf = null;

            //First we need to know if the device is PRF and/or SMF
            Conf = ConnectClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG, ConnectionConfig.Command_Code.DS_SETFLASHSECTOR1);
            if (Conf == null)
            {
                MessageBox.Show(FastTranslate.Translate("Cannot read back device configuration!", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Decoding matches Validation: the byte array is pinned, mapped onto
            // SMXTransfer_TYP_NoHeader, and each nonzero General_flags marks a block as present.
            // Modular and other device types leave both flags false.
            switch (ConnectClass.ConnectedDeviceType)
            {
                case Connected_Device_Type.Compact:
                    GCHandle pinnedArray2 = GCHandle.Alloc(Conf, GCHandleType.Pinned);
                    smx_cfg.SMXTransfer_TYP_NoHeader conf2 = (smx_cfg.SMXTransfer_TYP_NoHeader)Marshal.PtrToStructure(pinnedArray2.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP_NoHeader));
                    if (conf2.Config.Prf.General_flags != 0)
                        PRFExists = true;
                    if (conf2.Config.Smf.General_flags != 0)
                        SMFExists = true;
                    pinnedArray2.Free();
                    break;

                case Connected_Device_Type.Modular:
                    break;

                default:
                    Conf = null;
                    break;
            }
            // True means only that the configuration was read. Callers must check PRFExists and
            // SMFExists to learn which blocks exist.
            return true;


        }
    }
}
