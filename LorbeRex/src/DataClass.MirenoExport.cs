/*
 * Builds an XML document from the parent project's parameters and description, then sends a
 * configuration to a connected Compact or Modular device in a fixed order of stages. It also
 * offers helpers for choosing report files. BuildPEXML fills MyParentClass.peXml from four
 * parameter groups and the Description record. MIRENOExport calls it first, then checks the device
 * state, type and firmware, stamps CRCs into the configuration, sends the configuration, offset
 * table and CRC, and finally reads back the device's CRC table. Each stage that fails ends the
 * export with a translated message, shown in a message box only when warn is true, and a false
 * result. The report helpers map a file extension to a report type and ask the user where to save.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ConnectionClassLibrary;
using System.IO;

namespace LorbeRex
{
    /// <summary>
    /// 裝置
    /// </summary>
    public partial class DataClass : IDisposable
    {
        #region MIRENO Function /////////////////////////////////////////////////////////

        #region Build MIRENO XML ///////////////////////////////////////////

        /// <summary>
        /// 建立XML檔案，檔案型態為byte[]
        /// </summary>
        public void BuildPEXML()
        {
            // Replacing peXml on every call means nothing from an earlier export survives; the
            // document is rebuilt from scratch each time.
            MyParentClass.peXml = new XmlDocument();

            //加入必要的節點,以加入Parameters
            MyParentClass.peXml.LoadXml("<PEX VendorID=\"" + MyParentClass.VendorID.ToString() + "\" > </PEX>\n<!--Created by Mireno-Export: " + System.DateTime.Now.ToString() +"-->");

            // LoadXml above parsed the root PEX element, with VendorID as an attribute, plus a
            // trailing comment stamped with DateTime.Now in the current culture's format. The
            // declaration is created separately because it has to sit before the root.
            XmlDeclaration xmldecl = MyParentClass.peXml.CreateXmlDeclaration("1.0", null, null);

            // DocumentElement is the PEX element, so every parameter element and the Description
            // block below become its direct children.
            XmlElement root = MyParentClass.peXml.DocumentElement;
            //加入宣告
            MyParentClass.peXml.InsertBefore(xmldecl, root);

            // count is shared by all four loops and advances only on active parameters, so indexes
            // run on without gaps or resets across groups. For example, with 3 active Supervision
            // parameters and 2 active AchsBG ones, the AchsBG pair get indexes 3 and 4, and the
            // first active Timer parameter gets 5.
            int count = 0;

            Parameter parameter;

            // The group order Supervision, AchsBG, Timer, Configuration fixes both the order of
            // the children in the XML and the index each one receives; reordering the loops
            // renumbers the output.
            foreach (Parameter parameter_mid in Supervision.TotalParameters)
            {
                parameter = parameter_mid;

                // Inactive parameters are skipped entirely: they produce no element and consume no
                // index.
                if (parameter.Active)
                {
                    // Each parameter creates its own element through peXml, so the node belongs to
                    // this document, as AppendChild requires. It uses the running index and the
                    // current language.
                    root.AppendChild(parameter.CreateXML(MyParentClass.peXml, count, MyParentClass.languageID));
                    ++count;
                }
            }

            foreach (Parameter parameter_mid in AchsBG.TotalParameters)
            {
                parameter = parameter_mid;

                if (parameter.Active)
                {
                    root.AppendChild(parameter.CreateXML(MyParentClass.peXml, count, MyParentClass.languageID));
                    ++count;
                }
            }

            foreach (Parameter parameter_mid in Timer.TotalParameters)
            {
                parameter = parameter_mid;

                if (parameter.Active)
                {
                    root.AppendChild(parameter.CreateXML(MyParentClass.peXml, count, MyParentClass.languageID));
                    ++count;
                }
            }

            // Configuration parameters come last, so their indexes follow all active Supervision,
            // AchsBG and Timer ones.
            foreach (Parameter parameter_mid in Configuration.TotalParameters)

            {
                parameter = parameter_mid;

                if (parameter.Active)
                {
                    root.AppendChild(parameter.CreateXML(MyParentClass.peXml, count, MyParentClass.languageID));
                    ++count;
                }
            }

            #region Plc config 2011/09/29 必須要有然PMT IDE可以打開檔案
            // The Description element collects the project's descriptive fields and their lock
            // flags. Each child is first appended and then looked up by name through the element
            // indexer, which returns the first child with that name. Every child name here must
            // therefore stay unique, or a value would land in the earlier element.
            XmlNode mydescription = MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Description", "");

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Installation", ""));
            // Text fields are copied as they are; InnerText escapes characters such as < and &
            // when the document is written, so free text keeps the XML well formed.
            mydescription["Installation"].InnerText = MyParentClass.Description.Installation;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Customer", ""));
            mydescription["Customer"].InnerText = MyParentClass.Description.Customer;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Supplier", ""));
            mydescription["Supplier"].InnerText = MyParentClass.Description.Supplier;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Installer", ""));
            mydescription["Installer"].InnerText = MyParentClass.Description.Installer;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Version", ""));
            mydescription["Version"].InnerText = MyParentClass.Description.Version;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Phone", ""));
            // Description's Phone1 and Fax1 are written under the plain names Phone and Fax, while
            // the second to fourth entries keep their numbers; PhoneLock and FaxLock below follow
            // the same pattern.
            mydescription["Phone"].InnerText = MyParentClass.Description.Phone1;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Phone2", ""));
            mydescription["Phone2"].InnerText = MyParentClass.Description.Phone2;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Phone3", ""));
            mydescription["Phone3"].InnerText = MyParentClass.Description.Phone3;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Phone4", ""));
            mydescription["Phone4"].InnerText = MyParentClass.Description.Phone4;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "AKZ", ""));
            mydescription["AKZ"].InnerText = MyParentClass.Description.AKZ;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Fax", ""));
            mydescription["Fax"].InnerText = MyParentClass.Description.Fax1;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Fax2", ""));
            mydescription["Fax2"].InnerText = MyParentClass.Description.Fax2;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Fax3", ""));
            mydescription["Fax3"].InnerText = MyParentClass.Description.Fax3;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Fax4", ""));
            mydescription["Fax4"].InnerText = MyParentClass.Description.Fax4;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "FunctionalCharacteristic", ""));
            mydescription["FunctionalCharacteristic"].InnerText = MyParentClass.Description.FunctionalCharacteristic;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Desc", ""));
            mydescription["Desc"].InnerText = MyParentClass.Description.Desc;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "EndCustomer", ""));
            mydescription["EndCustomer"].InnerText = MyParentClass.Description.EndCustomer;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Labelling", ""));
            mydescription["Labelling"].InnerText = MyParentClass.Description.Labelling;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Location", ""));
            mydescription["Location"].InnerText = MyParentClass.Description.Location;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "InstallerDesc", ""));
            mydescription["InstallerDesc"].InnerText = MyParentClass.Description.InstallerDesc;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Configuration", ""));
            mydescription["Configuration"].InnerText = MyParentClass.Description.Configuration;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Date", ""));
            mydescription["Date"].InnerText = MyParentClass.Description.Date;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Hardware", ""));
            mydescription["Hardware"].InnerText = MyParentClass.Description.Hardware;

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "InstallationLock", ""));
            // Lock flags and the MIRENO options are written through ToString, so their text form
            // is whatever that member type's ToString produces.
            mydescription["InstallationLock"].InnerText = MyParentClass.Description.InstallationLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "CustomerLock", ""));
            mydescription["CustomerLock"].InnerText = MyParentClass.Description.CustomerLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "SupplierLock", ""));
            mydescription["SupplierLock"].InnerText = MyParentClass.Description.SupplierLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "InstallerLock", ""));
            mydescription["InstallerLock"].InnerText = MyParentClass.Description.InstallerLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "VersionLock", ""));
            mydescription["VersionLock"].InnerText = MyParentClass.Description.VersionLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "PhoneLock", ""));
            mydescription["PhoneLock"].InnerText = MyParentClass.Description.PhoneLock1.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "PhoneLock2", ""));
            mydescription["PhoneLock2"].InnerText = MyParentClass.Description.PhoneLock2.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "PhoneLock3", ""));
            mydescription["PhoneLock3"].InnerText = MyParentClass.Description.PhoneLock3.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "PhoneLock4", ""));
            mydescription["PhoneLock4"].InnerText = MyParentClass.Description.PhoneLock4.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "AKZLock", ""));
            mydescription["AKZLock"].InnerText = MyParentClass.Description.AKZLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "FaxLock", ""));
            mydescription["FaxLock"].InnerText = MyParentClass.Description.FaxLock1.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "FaxLock2", ""));
            mydescription["FaxLock2"].InnerText = MyParentClass.Description.FaxLock2.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "FaxLock3", ""));
            mydescription["FaxLock3"].InnerText = MyParentClass.Description.FaxLock3.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "FaxLock4", ""));
            mydescription["FaxLock4"].InnerText = MyParentClass.Description.FaxLock4.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "FunctionalCharacteristicLock", ""));
            mydescription["FunctionalCharacteristicLock"].InnerText = MyParentClass.Description.FunctionalCharacteristicLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "DescLock", ""));
            mydescription["DescLock"].InnerText = MyParentClass.Description.DescLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "EndCustomerLock", ""));
            mydescription["EndCustomerLock"].InnerText = MyParentClass.Description.EndCustomerLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "LabellingLock", ""));
            mydescription["LabellingLock"].InnerText = MyParentClass.Description.LabellingLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "LocationLock", ""));
            mydescription["LocationLock"].InnerText = MyParentClass.Description.LocationLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "InstallerDescLock", ""));
            mydescription["InstallerDescLock"].InnerText = MyParentClass.Description.InstallerDescLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "ConfigurationLock", ""));
            mydescription["ConfigurationLock"].InnerText = MyParentClass.Description.ConfigurationLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "DateLock", ""));
            mydescription["DateLock"].InnerText = MyParentClass.Description.DateLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "HardwareLock", ""));
            mydescription["HardwareLock"].InnerText = MyParentClass.Description.HardwareLock.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOSaveProject", ""));
            mydescription["MIRENOSaveProject"].InnerText = MyParentClass.Description.MIRENOSaveProject.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOSendConfiguration", ""));
            mydescription["MIRENOSendConfiguration"].InnerText = MyParentClass.Description.MIRENOSendConfiguration.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOSendPRF", ""));
            mydescription["MIRENOSendPRF"].InnerText = MyParentClass.Description.MIRENOSendPRF.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOSendPDF", ""));
            mydescription["MIRENOSendPDF"].InnerText = MyParentClass.Description.MIRENOSendPDF.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOSendSMF", ""));
            mydescription["MIRENOSendSMF"].InnerText = MyParentClass.Description.MIRENOSendSMF.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOGenerateMIRENOReport", ""));
            mydescription["MIRENOGenerateMIRENOReport"].InnerText = MyParentClass.Description.MIRENOGenerateMIRENOReport.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOGenerateCompleteReport", ""));
            mydescription["MIRENOGenerateCompleteReport"].InnerText = MyParentClass.Description.MIRENOGenerateCompleteReport.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOGenerateMIRENOReportType", ""));
            // When MIRENOGenerateMIRENOReportType is null, the element is still added but left
            // empty instead of calling ToString on it.
            if (MyParentClass.Description.MIRENOGenerateMIRENOReportType != null) mydescription["MIRENOGenerateMIRENOReportType"].InnerText = MyParentClass.Description.MIRENOGenerateMIRENOReportType.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOLockConfiguration", ""));
            mydescription["MIRENOLockConfiguration"].InnerText = MyParentClass.Description.MIRENOLockConfiguration.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "MIRENOAllowCP", ""));
            mydescription["MIRENOAllowCP"].InnerText = MyParentClass.Description.MIRENOAllowCP.ToString();

            mydescription.AppendChild(MyParentClass.peXml.CreateNode(XmlNodeType.Element, "Device", ""));
            // Device_Type is compared with Connected_Device_Type members elsewhere, so ToString
            // writes the enum member name, for example Compact or Modular.
            mydescription["Device"].InnerText = MyParentClass.Device_Type.ToString();

            // Description is appended after all parameter loops, so it is the last child of PEX.
            root.AppendChild(mydescription);
            #endregion

            // This is set after the tree is complete, so it only affects later Save or Load calls
            // on peXml; with PreserveWhitespace true, saving writes the nodes as they are instead
            // of auto-indenting them.
            MyParentClass.peXml.PreserveWhitespace = true;
        } 

        #endregion  
        #region Add By 2010/05/11 , MIRENOExport (檢查是否為PMTIDE 6.3 之後的硬體) /////////////////////////////////////////
        /// <summary>
        /// Runs the whole export to the device and returns true only when every stage succeeds.
        /// error_message is empty on success and holds the translated reason otherwise. Stages run
        /// in order: idle check, XML build, device start, type match, firmware check, CRC stamping,
        /// offset table, Stop mode, configuration upload, offset upload, CRC upload and CRC table
        /// read-back.
        /// </summary>
        public bool MIRENOExport(out string error_message, bool warn = true)
        {
            error_message = "";

            // Any Transmit_State other than Idle ends the export before anything is changed,
            // including the output file name.
            if ( ConnectClass.Transmit_State != ConnectionConfig.Transmit_State.Idle)
            {
                error_message = FastTranslate.Translate("Device should be in Idle mode!", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The output name is rebuilt from GetDirectoryNameX and the file name without its
            // extension, so an extension such as .xml on plant.xml is dropped. This happens before
            // any device check, so the change stays even when the export fails later.
            MyParentClass.outputFilename = MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + System.IO.Path.GetFileNameWithoutExtension(MyParentClass.outputFilename);

            // The XML is built before the device is started; if any later stage fails, peXml still
            // holds this new document.
            this.BuildPEXML();

            // StartDevice receives the warn flag and handles its own reporting, so error_message
            // is not set here and stays empty on this return.
            if (!this.StartDevice(warn, true)) return false;

            // After this check Device_Type and ConnectedDeviceType are equal, so the switches
            // below can use either one to pick the Compact or Modular path.
            if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
            {
                error_message = FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Boarding carries the progress text, and each stage replaces it when it starts.
            Boarding = FastTranslate.Translate("Checking Firmware Version ...", MyParentClass.languageID);
            //Check fw ////////////////////////////////////////////
            int boarding_state = 0;

            // IsSupportVersion is given the per-type minimum from Config. boarding_state stays 0
            // for any device type other than Compact or Modular, so the check below reports that
            // case as unreadable device information.
            switch (MyParentClass.Device_Type)
            { 
                case ConnectionConfig.Connected_Device_Type.Compact:

                    boarding_state = this.IsSupportVersion(Config.MinMIRENOSupportVersion_Compact);
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:

                    boarding_state = this.IsSupportVersion(Config.MinMIRENOSupportVersion_Modular);
                    break;
            }

            // A result of 2 is treated as firmware without MIRENO support and 0 as information
            // that could not be read; any other value lets the export continue.
            if (boarding_state == 2)
            {
                error_message = FastTranslate.Translate("This firmware version does not support MIRENO functions!", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Boarding = "";
                return false;
            }
            else if (boarding_state == 0)
            {
                error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Boarding = "";
                return false;
            }

            ///////////////////////////////////////////////////////////
            byte[] cfg = new byte[Device.Cfg.Length - Config.HeaderLen];//Copy from 0x2001:F4 to 0x2001:1980

            // The working copy skips the first Config.HeaderLen bytes of Device.Cfg, so it holds
            // only the configuration body, Device.Cfg.Length minus HeaderLen bytes long.
            System.Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, cfg, 0, cfg.Length);

           

            switch (MyParentClass.Device_Type)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:

                    // For Compact, SetCRC_Compact returns a structure with the CRCs set. It is
                    // turned back into bytes and written into Device.Cfg just after the header, so
                    // the CRC stage below reads these updated values from Device.Cfg.
                    cfg = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(cfg));
                    System.Buffer.BlockCopy(cfg, 0, Device.Cfg, Config.HeaderLen, cfg.Length);
                    break;

                case ConnectionConfig.Connected_Device_Type.Modular:

                    // For Modular, SetCRC_Modular updates cfg and ProgBuffer in place through ref;
                    // Device.Cfg is not written back here, so these two buffers carry the result
                    // into the uploads.
                    MyParentClass.SetCRC_Modular(ref cfg, ref MyParentClass.ProgBuffer);
                    break;
            }

            Boarding = FastTranslate.Translate("Preparing Device ...", MyParentClass.languageID);
            ///////////////////////////////////////////////////////////
            //Stage one 
            ///////////////////////////////////////////////////////////
            int computerError_ID = 0;
            // The offset table is generated before the device is put into Stop mode, so a failure
            // here ends the export without a mode change or any upload.
            ConnectionConfig.MIRENO_OFFSET_TYPE Offset_Table = Get_Offset_Table(out computerError_ID, false);
            
            // STAGE starts as None and becomes Success only after a successful transfer, so any
            // branch that does not run to its end counts as a failure.
            UploadState STAGE = UploadState.None;

            if (Offset_Table == null)
            {
                error_message = FastTranslate.Translate("Cannot generate offset table !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // GotoStop must be true before anything is uploaded; otherwise the export stops here
            // without sending the configuration.
            if (!ConnectClass.GotoStop)
            {
                error_message = FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            ///////////////////////////////////////////////////////////
            ConnectClass.Wait(500);
            ///////////////////////////////////////////////////////////
            Boarding = FastTranslate.Translate("Sending Configuration", MyParentClass.languageID);         
            //Send ABL all 
            switch (MyParentClass.Device_Type)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:

                    // Compact takes the whole configuration body in one upload with the Config
                    // command.
                    if (ConnectClass.Upload(cfg, ConnectionConfig.UploadCommand.Config) == ConnectionConfig.Upload_State.Success)
                        STAGE = UploadState.Success;                   
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:

                    // Modular needs four steps in this order: select flash sector 1 and upload
                    // cfg, then select sector 2 and upload ProgBuffer. The nested ifs stop at the
                    // first failure and leave STAGE at None.
                    if (ConnectClass.SetFlashSector(ConnectionConfig.Command_Code.DS_SETFLASHSECTOR1))
                        if (ConnectClass.Upload(cfg, ConnectionConfig.UploadCommand.Config) == ConnectionConfig.Upload_State.Success)
                            if (ConnectClass.SetFlashSector(ConnectionConfig.Command_Code.DS_SETFLASHSECTOR2))
                                if (ConnectClass.Upload(MyParentClass.ProgBuffer, ConnectionConfig.UploadCommand.Config) == ConnectionConfig.Upload_State.Success)
                                    STAGE = UploadState.Success;
                    break;
            }

            if (STAGE != UploadState.Success)
            {
                error_message = FastTranslate.Translate("Cannot send configuration !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            ///////////////////////////////////////////////////////////
            Boarding = FastTranslate.Translate("Sending Offset Table", MyParentClass.languageID);         
            // The offset table structure is turned into a byte array of exactly Marshal.SizeOf
            // bytes by copying it into unmanaged memory and back out; the unmanaged block is freed
            // straight after the copy.
            cfg = new byte[Marshal.SizeOf(Offset_Table)];

            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(Offset_Table));
            Marshal.StructureToPtr(Offset_Table, buffer, true);
            Marshal.Copy(buffer, cfg, 0, Marshal.SizeOf(Offset_Table));
            Marshal.FreeHGlobal(buffer);

            //Send offset table
            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionConfig.Connected_Device_Type.Modular:

                    // On Modular the offset table is sent with the Config upload command after
                    // switching to the DS_MIRENO_OFFSETS sector. This relies on STAGE still being
                    // Success from the configuration stage, so a failed sector switch sets Error
                    // and skips the upload.
                    if (!ConnectClass.SetFlashSector(ConnectionConfig.Command_Code.DS_MIRENO_OFFSETS)) STAGE = UploadState.Error;
                            
                    if (STAGE == UploadState.Success)//set flash sektor ok , download 
                    {
                        if (ConnectClass.Upload(cfg, ConnectionConfig.UploadCommand.Config) == ConnectionConfig.Upload_State.Success)
                            STAGE = UploadState.Success;
                        else STAGE = UploadState.Error;
                    }                            
                    break;

                case ConnectionConfig.Connected_Device_Type.Compact:

                    // Compact sends the offset table with its own command, MIRENO_OFFSET, and needs
                    // no sector switch.
                    if (ConnectClass.Upload(cfg, ConnectionConfig.UploadCommand.Offset_Table) == ConnectionConfig.Upload_State.Success)
                        STAGE = UploadState.Success;
                    else STAGE = UploadState.Error;
                    break;
            }

            if (STAGE != UploadState.Success)
            {
                error_message = FastTranslate.Translate("Cannot send Offset Table !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            ///////////////////////////////////////////////////////////
            Boarding = FastTranslate.Translate("Sending CRC table", MyParentClass.languageID);  
            //Send CRC
            ConnectionConfig.MIRENO_CRC_Compact smx_CRC_Compact = new ConnectionConfig.MIRENO_CRC_Compact();
            // Both CRC structures are created up front, but only the one matching the connected
            // type is sent below.
            ConnectionConfig.MIRENO_CRC_Modular smx100_CRC_Modular = new ConnectionConfig.MIRENO_CRC_Modular();

            // cfg is reloaded from Device.Cfg past the header, so for Compact it now holds the
            // body with the CRCs stamped in earlier.
            cfg = new byte[Device.Cfg.Length - Config.HeaderLen]; System.Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, cfg, 0, cfg.Length);

            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:

                    // Pinning keeps the array from moving while PtrToStructure reads it, and cfg
                    // must be at least as long as the structure being read. The handle is freed
                    // right after, because the result is a separate managed copy.
                    GCHandle comparativefence2 = GCHandle.Alloc(cfg, GCHandleType.Pinned);

                    smx_cfg.SMXTransfer_TYP_NoHeader mySMXTransfer_TYP_NoHeader = (smx_cfg.SMXTransfer_TYP_NoHeader)Marshal.PtrToStructure(
                                                                                  comparativefence2.AddrOfPinnedObject(),
                                                                                  typeof(smx_cfg.SMXTransfer_TYP_NoHeader));

                    comparativefence2.Free();

                    smx_CRC_Compact.CRC_AFB = mySMXTransfer_TYP_NoHeader.CRC_Rahmen;
                    // The frame CRC is sent together with its bitwise complement cut to 16 bits;
                    // for example, a CRC_AFB of 0x1234 gives an INV_CRC_AFB of 0xEDCB.
                    smx_CRC_Compact.INV_CRC_AFB = (UInt16)(~smx_CRC_Compact.CRC_AFB);

                    smx_CRC_Compact.Send_Mode = 0x01;
                    smx100_CRC_Modular.Send_Mode = 0x01;

                    // The CRC structure is serialized the same way as the offset table and sent
                    // with the CRC upload command instead of the Config command.
                    cfg = new byte[Marshal.SizeOf(smx_CRC_Compact)];

                    buffer = Marshal.AllocHGlobal(Marshal.SizeOf(smx_CRC_Compact));
                    Marshal.StructureToPtr(smx_CRC_Compact, buffer, true);
                    Marshal.Copy(buffer, cfg, 0, Marshal.SizeOf(smx_CRC_Compact));
                    Marshal.FreeHGlobal(buffer);

                    if (ConnectClass.Upload(cfg, ConnectionConfig.UploadCommand.CRC) == ConnectionConfig.Upload_State.Success)
                        STAGE = UploadState.Success;
                    else STAGE = UploadState.Error;
                    break;

                case ConnectionConfig.Connected_Device_Type.Modular:

                    GCHandle comparativefence3 = GCHandle.Alloc(cfg, GCHandleType.Pinned);

                    smx100_cfg.SMX_PARAM1_TYPNoHeader mySMX_PARAM1_TYPNoHeader = (smx100_cfg.SMX_PARAM1_TYPNoHeader)Marshal.PtrToStructure(
                                                                                            comparativefence3.AddrOfPinnedObject(),
                                                                                            typeof(smx100_cfg.SMX_PARAM1_TYPNoHeader));

                    comparativefence3.Free();

                    // For Modular the CRC comes from the param1 header inside the configuration
                    // body, and only that value and Send_Mode are filled in.
                    smx100_CRC_Modular.CRC_AFB = mySMX_PARAM1_TYPNoHeader.smx100_param1_Header.crc_param1;
                    smx100_CRC_Modular.Send_Mode = 0x01;

                    // Modular sends the CRC as a single command instead of an upload. The
                    // structure is copied straight into the command's StopModeSendPacket.Data,
                    // which must hold at least Marshal.SizeOf of the structure or Marshal.Copy
                    // throws.
                    ConnectionConfig.Command cmd = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.DS_MIRENO_CRC, 0x00, ConnectClass.CurrentSendMode);

                    buffer = Marshal.AllocHGlobal(Marshal.SizeOf(smx100_CRC_Modular));
                    Marshal.StructureToPtr(smx100_CRC_Modular, buffer, true);
                    Marshal.Copy(buffer, cmd.StopModeSendPacket.Data, 0, Marshal.SizeOf(smx100_CRC_Modular));
                    Marshal.FreeHGlobal(buffer);

                    // SendCommand takes the command by ref, and only a Success state lets the
                    // export go on.
                    if (ConnectClass.SendCommand(ref cmd) == ConnectionConfig.Command_State.Success)
                        STAGE = UploadState.Success;
                    else STAGE = UploadState.Error;

                    break;
            }

            if (STAGE != UploadState.Success)
            {
                error_message = FastTranslate.Translate("Cannot send CRC table !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:

                    // The table read back from the device is stored both as the current and as the
                    // original Compact CRC table; a null result means the read failed and ends the
                    // export.
                    MyParentClass.CRC_Table_Compact = MyParentClass.OriCRC_Table_Compact = ConnectClass.Download_CRC_TABLE_Compact();

                    if (MyParentClass.OriCRC_Table_Compact != null) STAGE = UploadState.Success;
                    else STAGE = UploadState.Error;
                    
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:

                    // Same read-back for Modular, stored in the Modular table fields.
                    MyParentClass.CRC_Table_Modular = MyParentClass.OriCRC_Table_Modular = ConnectClass.Download_CRC_TABLE_Modular();

                    if (MyParentClass.OriCRC_Table_Modular != null) STAGE = UploadState.Success;
                    else STAGE = UploadState.Error;
                    
                    break;                  
            }

            if (STAGE != UploadState.Success)
            {
                error_message = FastTranslate.Translate("Cannot read CRC table !", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Reached only after every stage has succeeded and a non-null CRC table has been read
            // back for the connected type.
            return true;
        }
        #endregion

        #endregion
        #region Report Relative ////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Maps a file name to a report type by its extension, ignoring case: "Report.PDF" and
        /// "report.pdf" both give pdf, while "report.xls" or a name without an extension gives
        /// unknown. filename must not be null, because GetExtension would then return null and
        /// ToUpper would throw.
        /// </summary>
        public static LibSMXReport.ReportGenerator.ReportType GetReoprtType(string filename)
        {
            switch (System.IO.Path.GetExtension(filename).ToUpper())
            {
                case ".XLSX":

                    return LibSMXReport.ReportGenerator.ReportType.excel;

                case ".PDF":

                    return LibSMXReport.ReportGenerator.ReportType.pdf;

                default:

                    return LibSMXReport.ReportGenerator.ReportType.unknown;                    
            }
        }

        /// <summary>
        /// Shows a save dialog set up for the given report type and returns the chosen full path,
        /// or null when the dialog does not end with OK.
        /// </summary>
        public static string GetSaveAsPath(string filename,string path,LibSMXReport.ReportGenerator.ReportType CurrentReportType)
        {
            string extension = "";

            System.Windows.Forms.FileDialog saveas = new SaveFileDialog();
            // With AddExtension on and DefaultExt set below, a typed name without an extension,
            // such as plant, comes back as plant.pdf for a pdf report.
            saveas.AddExtension = true;

            // For any type other than pdf or excel, no filter or default extension is set and
            // extension stays empty.
            if (CurrentReportType == LibSMXReport.ReportGenerator.ReportType.pdf)
            {
                saveas.Filter = "PDF File (*.pdf)|*.pdf|All Files (*.*)|*.*";
                saveas.DefaultExt = "pdf";
                extension = "pdf";
            }
            else if (CurrentReportType == LibSMXReport.ReportGenerator.ReportType.excel)
            {
                saveas.Filter = "Excel File (*.xlsx)|*.xlsx|All Files (*.*)|*.*";
                saveas.DefaultExt = "xlsx";
                extension = "xlsx";
            }

            saveas.FileName = filename;
            // With RestoreDirectory false, the folder the user ends in may stay the process's
            // current directory. The branch below then uses it as the start folder when no path is
            // given.
            saveas.RestoreDirectory = false;
            saveas.ValidateNames = true;

            // A non-empty path sets the start folder to its directory. Only when filename is null
            // is the suggested name taken from path with the report extension, so path
            // data/plant.cfg with a pdf report suggests plant.pdf in data.
            if (path != null && path.Length > 0)
            {
                saveas.InitialDirectory = System.IO.Path.GetDirectoryName(path);

                if(filename == null)
                {
                    saveas.FileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(path), extension);
                }
            }
            else 
            {
                // Without a path, the dialog starts in the process's current working directory.
                saveas.InitialDirectory = Directory.GetCurrentDirectory();
            }

            // Any result other than OK, including Cancel, yields null.
            if (saveas.ShowDialog() == DialogResult.OK) return saveas.FileName;

            return null;
        }

        #endregion
    }
}
