/*
 * Builds and exports MIRENO reports and locks the connected device, sharing the ReportGen
 * generator field, the Boarding progress text and the ReportGeneration flag across its methods.
 * MIRENOValidation gathers the configuration, PRF and SMF data, the offset table and the CRC
 * tables, either read from the device or taken from the loaded project. It feeds them into a
 * ReportGenerator and keeps the finished bytes in MyParentClass.MIRENOValidationReport.
 * GenerateCompleteReport refuses to run until that report, the export report and the validation
 * report are all in memory, so MIRENOValidation must succeed first. LockConfigbutton asks the user
 * for confirmation and then marks the device as verified. The support helpers sum frame CRCs of an
 * SMF file and slice, reshape, compare and pad byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ConnectionClassLibrary;
using LibSMXReport;

namespace LorbeRex
{
    public partial class DataClass: IDisposable
    {
#region MIRENO Validation
	/// <summary>
	/// Builds the MIRENO validation report and, when warn is set, saves and opens it. With Direct
	/// false every input is read back from the connected device. With Direct true the loaded
	/// project is used and nothing is read from the device. Each failure sets error_message, shows
	/// it only when warn is set, and returns false.
	/// </summary>
	public bool MIRENOValidation(ReportGenerator.ReportType RType,out string error_message,bool warn=true, bool Direct = false)
	{
	    // The out parameter is cleared first, so every successful return leaves an empty message
	    // and every failure path overwrites it.
	    error_message = "";
	    // Each run starts from a fresh generator; most failure paths after data has been added set
	    // ReportGen back to null.
	    ReportGen = new ReportGenerator();

	    // Filled by exactly one of the two branches below; the modified-values list after them
	    // reads it without a null check.
	    ConnectionConfig.MIRENO_OFFSET_TYPE OFFSET_TABLE = null;
	
	    // A loaded project is required in both modes, because the description fields, VendorID,
	    // output file name and parameter XML are all read from MyParentClass.
	    if (!MyParentClass.IsConfigLoaded)
	    {
	        error_message = FastTranslate.Translate("No Project loaded !", MyParentClass.languageID);
	        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        return false;
	    }
	
	    byte[] buffer;
	    if (!Direct)
	    {
	        // When StartDevice fails the method returns without setting error_message, so the
	        // caller gets false with an empty message.
	        if (!StartDevice(warn))
                return false;

#region Checking Firmware Version
            // Boarding holds the progress text and is reset to an empty string on most exit paths.
            Boarding = FastTranslate.Translate("Checking Firmware Version ...", MyParentClass.languageID);

            // FWVersion stays 0 for any device type other than Compact or Modular, and that case
            // is then reported as unreadable device information.
            int FWVersion = 0;
            switch (MyParentClass.Device_Type)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    FWVersion = IsSupportVersion(Config.MinMIRENOSupportVersion_Compact);
                break;
            
                case ConnectionConfig.Connected_Device_Type.Modular:
                    FWVersion = IsSupportVersion(Config.MinMIRENOSupportVersion_Modular);
                break;
            }

            // A result of 2 means the firmware is older than the minimum MIRENO version for this
            // device type. A result of 0 means the version could not be read. Any other value
            // continues.
            if (FWVersion == 2)
            {
                error_message = FastTranslate.Translate("This firmware version does not support MIRENO functions!", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }

            if (FWVersion == 0)
            {
                error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }
            #endregion

            // Runs only after the firmware check has passed.
            if (!GetDeviceInfo(true,false))
            {
                error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The device must be in stop mode before its configuration is read back; if it cannot
            // be stopped, the method aborts.
            if(!ConnectClass.GotoStop)
            {
                error_message = FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID);
                if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A pause follows the stop request before the configuration download starts.
            ConnectClass.Wait(1000);
            Boarding = FastTranslate.Translate("Reading Configuration", MyParentClass.languageID);
            buffer = null;
            // Reads the configuration flash sector using the read-request command cast from the
            // smx_cfg enum; a null result means the read failed.
            buffer = ConnectClass.Download((ConnectionConfig.Command_Code)smx_cfg.ConfigCommand.CMD_REQUEST_READ,ConnectionConfig.Command_Code.DS_SETFLASHSECTOR1);
            if (buffer == null)
            {
                error_message = FastTranslate.Translate("Cannot read back device configuration!", MyParentClass.languageID);
                if (warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }
            // These flags decide which extra data blocks are read: PRF when either flag is set,
            // SMF only when IsSMF is set.
            bool IsPRF = false;
            bool IsSMF = false;
            // This switch uses ConnectClass.ConnectedDeviceType, while the firmware check above
            // used MyParentClass.Device_Type.
            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    // The buffer is pinned so Marshal.PtrToStructure can read it in place as the
                    // header-less transfer structure; the handle is freed as soon as both flags
                    // are read.
                    GCHandle gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    smx_cfg.SMXTransfer_TYP_NoHeader config = (smx_cfg.SMXTransfer_TYP_NoHeader)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP_NoHeader));
                    // A non-zero General_flags value in the Prf or Smf part marks that block as in
                    // use. For Modular devices both flags stay false, so no PRF or SMF block is
                    // read.
                    if (config.Config.Prf.General_flags != 0)
                        IsPRF = true;
                    if (config.Config.Smf.General_flags != 0)
                        IsSMF = true;
                    gch.Free();
                    break;

                case ConnectionConfig.Connected_Device_Type.Modular:
                    break;

                // For any other device type the buffer becomes null, and that null is what gets
                // added to the report.
                default:
                    buffer = null;
                    break;
            }

            ReportGen.AddBinary(buffer);
            // PRF is read when either flag is set, so SMF data is always preceded by PRF data in
            // the report's binary list.
            if (IsPRF || IsSMF)
            {
                int PRF_CRC = 0;
                // Returns the PRF bytes and their CRC through the out parameter; a null array
                // signals a failed read.
                byte[] prfbuf = ConnectClass.Download_PRF(out PRF_CRC);
                if (prfbuf != null)
                {
                    ReportGen.AddBinary(prfbuf);
                    ReportGen.AddSetting("CRC_PRF", PRF_CRC);
                }
                else
                {
                    // The partly filled generator is dropped before this failure returns.
                    ReportGen = null;
                    error_message = FastTranslate.Translate("Cannot read back device PRF Data!", MyParentClass.languageID);
                    if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Boarding = "";
                    return false;
                }
            }
            // A pause separates the PRF read from the SMF read.
            ConnectClass.Wait(500);
            if (IsSMF)
            {
                int SMFCRC = 0;
                byte[] smfbuf = ConnectClass.Download_SMF(out SMFCRC);
                if (smfbuf != null)
                {
                    // The SMF bytes read from the device are converted back into the program's
                    // layout by ReconstructSMF_Device2Prog before they are added.
                    ReportGen.AddBinary(MyParentClass.ReconstructSMF_Device2Prog(smfbuf));
                    ReportGen.AddSetting("CRC_SMF", SMFCRC);
                }
                else
                {
                    error_message = FastTranslate.Translate("Cannot read back device SMF Data!", MyParentClass.languageID);
                    if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Boarding = "";
                    ReportGen = null;
                    return false;
                }
            }
            // The offset table read is the last device step of this branch; Boarding is cleared
            // right after it, whether or not the read succeeded.
            Boarding = FastTranslate.Translate("Downloading Offset Table", MyParentClass.languageID);
            OFFSET_TABLE = ConnectClass.Download_OFFSET_TABLE();
		    Boarding = "";
	        if(OFFSET_TABLE == null)
            {
                error_message = FastTranslate.Translate("Cannot read back device Offset Table!", MyParentClass.languageID);
		        if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }

	    }
	    else
	    {
	    ////////////////////////////////////
	    // Direct offset table Calculation 
	    ///////////////////////////////////
		// Make buffers
		buffer = new byte[Device.Cfg.Length-Config.HeaderLen];
		// Device.Cfg starts with Config.HeaderLen header bytes, which this copy skips. For
		// example, with HeaderLen 500 and a Cfg of 1500 bytes, buffer receives bytes 500 to 1499.
		Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, buffer, 0, buffer.Length);

		switch(MyParentClass.Device_Type)
		{
			case ConnectionConfig.Connected_Device_Type.Compact:
				// SetCRC_Compact returns a structure with its CRC fields set. That structure is
				// turned back into bytes and also written into Device.Cfg after the header, so the
				// project copy carries the same CRCs as the report.
				buffer = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(buffer));
				Buffer.BlockCopy(buffer, 0, Device.Cfg, Config.HeaderLen, buffer.Length);
			break;
			case ConnectionConfig.Connected_Device_Type.Modular:
				// For Modular devices, SetCRC_Modular updates both buffer and the program buffer
				// by reference.
				MyParentClass.SetCRC_Modular(ref buffer, ref MyParentClass.ProgBuffer);
			break;
		}

		// Added only after the CRC step, so the report receives the updated configuration bytes.
		ReportGen.AddBinary(buffer);

        bool IsPRF = false;
        bool IsSMF = false;
		switch(MyParentClass.Device_Type)
		{
			case ConnectionConfig.Connected_Device_Type.Compact:
				// Decodes the same PRF and SMF flags as the device branch, this time from the
				// project's configuration.
				GCHandle gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
				smx_cfg.SMXTransfer_TYP_NoHeader config =(smx_cfg.SMXTransfer_TYP_NoHeader)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP_NoHeader));
				if (config.Config.Prf.General_flags != 0)
					IsPRF = true;
				if (config.Config.Smf.General_flags != 0)
					IsSMF = true;
				gch.Free();
			break;
			case ConnectionConfig.Connected_Device_Type.Modular:
			break;
		}

	    int PRF_CRC =0,SMF_CRC=0;
	    if (IsPRF || IsSMF)
		{
		    // With no device read, the CRC settings get the fixed value 0xFFFF instead of a CRC
		    // reported by the device.
		    PRF_CRC = 0xFFFF;
		    // The project's PRF and SMF arrays are added in the same order as in the device
		    // branch: configuration, then PRF, then SMF.
		    ReportGen.AddBinary(MyParentClass.PRF);
		    ReportGen.AddSetting("CRC_PRF", PRF_CRC);
		}
		ConnectClass.Wait(500);
		if (IsSMF)
		{
		    SMF_CRC = 0xFFFF;
		    ReportGen.AddBinary(MyParentClass.SMF);
		    ReportGen.AddSetting("CRC_SMF", SMF_CRC);
		}

		int j;
		// In Direct mode the offset table is computed from the project rather than downloaded.
		OFFSET_TABLE = Get_Offset_Table(out j,Direct);

        }	
	
	    // Each modified variable is packed into one uint, with BitInfo in the upper 16 bits and
	    // the low 16 bits of ByteOffset below it. For example, BitInfo 3 and ByteOffset 0x0120
	    // give 0x00030120.
	    uint[] ModifiedValuesList = new uint[OFFSET_TABLE.ModifiedVarsTable.Length];
	    for (int i = 0; i < OFFSET_TABLE.ModifiedVarsTable.Length; i++)
	    {
	        ModifiedValuesList[i] = (uint) ((OFFSET_TABLE.ModifiedVarsTable[i].BitInfo << 16) | (OFFSET_TABLE.ModifiedVarsTable[i].ByteOffset & 0xFFFF));
	    }

        XmlDocument doc = new XmlDocument();

        // The report definition is expected in a Report folder next to the executable; if it is
        // missing, the method aborts before any template is set.
        if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\ReportDef.xml"))
	    {
	        error_message = FastTranslate.Translate("Cannot read Report Definition file!", MyParentClass.languageID);
	        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        Boarding = "";
	        return false;
	    }

        doc.Load(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\ReportDef.xml");
        // The configuration type is "OEM" followed by VendorID padded to at least two digits, so
        // VendorID 7 gives "OEM07".
        ReportGen.SetCfgType(string.Format("OEM{0:00}", MyParentClass.VendorID));
		// Compact projects read the Files element and Modular projects read FilesM. Each of these
		// must have xlsm and xmlpmt children that name the template file and the parameter XML
		// file inside the Report folder.
		string FileTag = "Files";
		if (MyParentClass.Device_Type == ConnectionConfig.Connected_Device_Type.Modular)
			FileTag = FileTag + "M";
        ReportGen.SetTemplate(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\" +  doc["ReportDef"][FileTag]["xlsm"].InnerText);
        ReportGen.SetXML(Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\" + doc["ReportDef"][FileTag]["xmlpmt"].InnerText);

	    // Both tables are created so the later switch can read whichever one applies. In Direct
	    // mode neither is downloaded, so the values they get from the constructor are what go into
	    // the report.
	    ConnectionConfig.MIRENO_CRC_Compact compactCRCTable = new ConnectionConfig.MIRENO_CRC_Compact();
        ConnectionConfig.MIRENO_CRC_Modular modularCRCTable = new ConnectionConfig.MIRENO_CRC_Modular();
        switch (MyParentClass.Device_Type)
        {
            case ConnectionConfig.Connected_Device_Type.Compact:
                // The offset table is marked as normalized for Compact devices and as not
                // normalized for Modular devices.
                ReportGen.AddSetting("NormilizedOffsetTable", true);
            break;

            case ConnectionConfig.Connected_Device_Type.Modular:
                ReportGen.AddSetting("NormilizedOffsetTable", false);
            break;
        }

        if (!Direct)
	    {
	        switch (MyParentClass.Device_Type)
	        {
	            case ConnectionConfig.Connected_Device_Type.Compact:
	                compactCRCTable = ConnectClass.Download_CRC_TABLE_Compact();
	                if (compactCRCTable == null)
	                {
	                    error_message = FastTranslate.Translate("Cannot read back device CRC !", MyParentClass.languageID);
	                    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	                    Boarding = "";
	                    return false;
	                }
	                break;
	            case ConnectionConfig.Connected_Device_Type.Modular:
	                modularCRCTable = ConnectClass.Download_CRC_TABLE_Modular();
	                if (modularCRCTable == null)
	                {
	                    error_message = FastTranslate.Translate("Cannot read back device CRC !", MyParentClass.languageID);
	                    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	                    Boarding = "";
	                    return false;
	                }
	                break;
	        }

	        // Device serial number and upload count settings are added only when the data came
	        // from the device.
	        ReportGen.AddSetting("Device_Serial", DeviceSerialNumber);
	        ReportGen.AddSetting("Device_Uploads", DeviceUploadCounter);
	    }	
	   
		ReportGen.AddSetting("mireno_mode", "validation");
        ReportGen.AddSetting("language", MyParentClass.languageID);

	    // These three settings are added in both modes, so in Direct mode they carry whatever
	    // values the members currently hold.
	    ReportGen.AddSetting("FIRMWARE_SERIAL", DeviceSerialNumber);
	    ReportGen.AddSetting("FIRMWARE_VERSION", DeviceFirmwareVersion);
	    ReportGen.AddSetting("FIRMWARE_UPLOAD_CNT", DeviceUploadCounter);


	    // General Fields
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

        // The CRC table is chosen by ConnectClass.ConnectedDeviceType, while the table was filled
        // above according to MyParentClass.Device_Type.
        switch (ConnectClass.ConnectedDeviceType)
        {
            case ConnectionConfig.Connected_Device_Type.Compact:
                ReportGen.AddSetting("CRC_LDV", compactCRCTable.CRC_LDV);
                ReportGen.AddSetting("CRC_PDV", compactCRCTable.CRC_PDV);
                ReportGen.AddSetting("CRC_PEV", compactCRCTable.CRC_PEV);
                ReportGen.AddSetting("SERIAL", compactCRCTable.Seriennummer);
                ReportGen.AddSetting("BUILD_LDV", compactCRCTable.BuildNr_LDV);
                ReportGen.AddSetting("BUILD_PDV", compactCRCTable.BuildNr_PDV);
                ReportGen.AddSetting("BUILD_PEV", compactCRCTable.BuildNr_PEV);
            break;

            case ConnectionConfig.Connected_Device_Type.Modular:
                ReportGen.AddSetting("CRC_LDV", modularCRCTable.CRC_LDV);
                ReportGen.AddSetting("CRC_PDV", modularCRCTable.CRC_PDV);
                ReportGen.AddSetting("CRC_PEV", modularCRCTable.CRC_PEV);
                ReportGen.AddSetting("SERIAL", modularCRCTable.Seriennummer);
                ReportGen.AddSetting("BUILD_LDV", modularCRCTable.BuildNr_LDV);
                ReportGen.AddSetting("BUILD_PDV", modularCRCTable.BuildNr_PDV);
                ReportGen.AddSetting("BUILD_PEV", modularCRCTable.BuildNr_PEV);
            break;
        }
        
		// The file name is the project output name plus the MIRENO suffix. The extension is added
		// further down, once the final report type is known.
		MyParentClass.MIRENOValidationReportFileName = Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) + Config.MIRENOReport;
		// One stream variable serves two XML saves; a new MemoryStream is created before the
		// second save so the two documents' bytes stay separate.
		Stream VersionInfoStream = new MemoryStream();

		// XML for parameter description
		MyParentClass.LorbeRex_mireno_xml_org.Save(VersionInfoStream);
		ReportGen.SetParamDesc(StreamToByteArray(VersionInfoStream), 1000u);

		// Parameter Export XML
		VersionInfoStream = new MemoryStream();
		MyParentClass.peXml.Save(VersionInfoStream);
		ReportGen.LoadParamExport(StreamToByteArray(VersionInfoStream));

		// List of Modified Values
		ReportGen.SetParamTable(ModifiedValuesList);

		// When Config.PDFReport is set, it overrides the report type the caller asked for.
		if(Config.PDFReport)
			RType = ReportGenerator.ReportType.pdf;

		ReportGen.SetReportType(RType);
		// ReportGeneration is true only while the generator runs, and it is reset on both the
		// success and the failure path.
		ReportGeneration = true;
		// RunStandalone signals success with 1; any other return value fails the whole validation.
		if (!(1 == ReportGen.RunStandalone()))
		{
			ReportGeneration = false;
			error_message = FastTranslate.Translate("Cannot Execute Validation Report !", MyParentClass.languageID);
			if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK,MessageBoxIcon.Warning);
			ReportGen = null;
			return false;
		}
		ReportGeneration = false;

		// Even when the run succeeds, a missing output stream is treated as a failure.
		if (ReportGen.OutStream == null)
		{
		    error_message = FastTranslate.Translate("Cannot Execute Validation Report !", MyParentClass.languageID);
		    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		    ReportGen = null;
		    return false;
		}
		// The finished report stays in MyParentClass.MIRENOValidationReport. GenerateCompleteReport
		// requires it to be there.
		MyParentClass.MIRENOValidationReport = new byte[ReportGen.OutStream.Length];
		// The array is sized to the stream length and filled with a single Read call starting at
		// the stream's current position.
		ReportGen.OutStream.Read(MyParentClass.MIRENOValidationReport, 0, (int)ReportGen.OutStream.Length);

		// The extension follows the generator's final report type; any type other than excel or
		// pdf leaves the name without an extension.
		switch (ReportGen.GetReportType())
		{
			case ReportGenerator.ReportType.excel:
				MyParentClass.MIRENOValidationReportFileName = MyParentClass.MIRENOValidationReportFileName + ".xlsx";
				break;
			case ReportGenerator.ReportType.pdf:
				MyParentClass.MIRENOValidationReportFileName = MyParentClass.MIRENOValidationReportFileName + ".pdf";
				break;
		}
		// Saving and opening happen only when warn is set. With warn false the report is kept in
		// memory only and the method still returns true.
		if (warn)
		{
            // A null path from GetSaveAsPath is treated below as "not saved" and makes the method
            // return false.
            string Path2Save = GetSaveAsPath(MyParentClass.MIRENOValidationReportFileName,
                                    MyParentClass.MIRENOValidationReportFileName,
                                    ReportGen.GetReportType());
            if (MyParentClass.MIRENOValidationReport != null && MyParentClass.MIRENOValidationReport.Length > 0 && Path2Save != null)
			{
                // FileMode.Create overwrites any existing file at the chosen path.
                FileStream ReportFile = new FileStream(Path2Save, FileMode.Create, FileAccess.Write, FileShare.None);
                ReportFile.Write(MyParentClass.MIRENOValidationReport, 0, MyParentClass.MIRENOValidationReport.Length);
				ReportFile.Close();
				// Process.Start opens the saved report with the application associated with its
				// extension.
				Process.Start(Path2Save);
			}
			else
			{
			    error_message = FastTranslate.Translate("Report file not saved!", MyParentClass.languageID);
			    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK,MessageBoxIcon.Warning);
			    ReportGen = null;
			    return false;
			}
		}
		ReportGen = null;
		return true;
	}
#endregion

#region Generate DataReport
	/// <summary>
	/// Merges the validation, export and MIRENO reports into one PDF, then asks where to save it and
	/// opens it. All three reports must already be in memory.
	/// </summary>
	public bool GenerateCompleteReport(out string error_message,bool warn=true)
	{
	    error_message = "";
	    // The three reports are checked in the order MIRENO, export, validation, and only the
	    // first missing one is reported.
	    if(MyParentClass.MIRENOValidationReport==null)
	    {
	        error_message = FastTranslate.Translate("MIRENO Report should be generated first!", MyParentClass.languageID);
	        if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        return false;
	    }
    
		if(MyParentClass.ExportReport==null)
	    {
	        error_message = FastTranslate.Translate("Export Report is not avaliable!", MyParentClass.languageID);
	        if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        return false;
	    }
    
		if(MyParentClass.ValidationReport==null)
	    {
	        error_message = FastTranslate.Translate("Validation Report is not avaliable!", MyParentClass.languageID);
	        if(warn)MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        return false;
	    }

		// A fresh generator is used, with only the language setting added before the merge.
		ReportGen = new ReportGenerator();
        ReportGen.AddSetting("language", MyParentClass.languageID);

		ReportGeneration = true;
		// The reports are passed in the order validation, export, then MIRENO.
		if(!(1 == ReportGen.GenerateCompleteReport(MyParentClass.ValidationReport,MyParentClass.ExportReport,MyParentClass.MIRENOValidationReport,MyParentClass.VendorID)))
		{
			ReportGeneration = false;
			error_message = FastTranslate.Translate("Cannot Execute Complete Report !", MyParentClass.languageID);
			if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK,MessageBoxIcon.Warning);
			ReportGen = null;
			return false;
		}
		ReportGeneration = false;

	    if (ReportGen.OutStream == null)
	    {
	        error_message = FastTranslate.Translate("Cannot Execute Complete Report !", MyParentClass.languageID);
	        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        ReportGen = null;
	        return false;
	    }
        byte[] ReportFile = new byte[ReportGen.OutStream.Length];
        // Copies the whole output stream with a single Read call, the same way MIRENOValidation
        // does.
        ReportGen.OutStream.Read(ReportFile, 0, (int)ReportGen.OutStream.Length);

        // The name built here is only the suggested name; it is then replaced by the path
        // GetSaveAsPath returns, which may be null.
        MyParentClass.MIRENOCompleteReportFileName = Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) + Config.CompleteReport;

        MyParentClass.MIRENOCompleteReportFileName = GetSaveAsPath(MyParentClass.MIRENOCompleteReportFileName,
                                                MyParentClass.MIRENOCompleteReportFileName,
                                                ReportGenerator.ReportType.pdf);
        // A null path leaves the merged report unsaved and the method returns false.
        if (ReportFile != null && ReportFile.Length > 0 && MyParentClass.MIRENOCompleteReportFileName != null)
	    {
            FileStream outputFile = new FileStream(MyParentClass.MIRENOCompleteReportFileName, FileMode.Create, FileAccess.Write, FileShare.None);
            outputFile.Write(ReportFile, 0, ReportFile.Length);
	        outputFile.Close();
            Process.Start(MyParentClass.MIRENOCompleteReportFileName);
	    }
	    else
	    {
	        error_message = FastTranslate.Translate("Report file not saved!", MyParentClass.languageID);
	        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        ReportGen = null;
	        return false;
	    }

		ReportGen = null;
		return true;
	}
#endregion

#region Locking a Device
/// <summary>
/// Connects when needed, takes over the connected device type, asks the user to confirm, then sets
/// the configuration, and for Modular devices also the program, to verified on the device.
/// </summary>
public bool LockConfigbutton(bool warn=true) // "Lock Device" button in User interface
{
    // Connects only when not already connected. The connected device type is then copied to
    // MyParentClass, so the following steps use the type actually connected.
    if(ConnectClass.Connection_State!=ConnectionConfig.Connect_State.Connected)
        ConnectClass.Connect();
    MyParentClass.Device_Type = ConnectClass.ConnectedDeviceType;

	string error_message;

    // StartDevice is called with false here, regardless of the warn argument.
    if (!StartDevice(false))
        return false;

	ConnectClass.Wait(500);

    // The translated text is passed through string.Format without any format arguments.
    string msg = string.Format(FastTranslate.Translate("By locking the device you confirm, that the configuration was validated\nusing the Validation Report and meets all requirements and guidelines."
                                + "Set the device to 'locked' now?\n", MyParentClass.languageID));
    error_message = "";
    // The confirmation dialog always appears, even when warn is false; only the result messages
    // depend on warn.
    if (MessageBox.Show(msg, FastTranslate.Translate("Warning", MyParentClass.languageID),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
    {
        bool res = true;
        // The verified state is set through SetConfig_Verified; any failure, including the program
        // step for Modular devices, turns res false.
        if (!ConnectClass.SetConfig_Verified)
            res = false;
        // Only Modular devices also need the program to be marked as verified.
        if (ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Modular)
            if (!ConnectClass.SetProgram_Verified)
                res = false;
        if (res)
        {
            if (warn) MessageBox.Show(FastTranslate.Translate("Device checked and locked Successfully.", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Boarding = "";
        }
        else
        {
            error_message = FastTranslate.Translate("Cannot check and lock the Device!", MyParentClass.languageID);
            if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Boarding = "";
            return false;
        }
    }
    else
    {
        // When the user declines, the method returns false with a cancellation message.
        error_message = FastTranslate.Translate("Locking cancelled !", MyParentClass.languageID);
        if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
    }
    return true;
}
#endregion
#region Support Functions

    /// <summary>
    /// Lets the user pick a file, splits it into 26-byte frames and adds up the CRC of each frame,
    /// then shows the total in a message box. Cancelling the dialog returns without doing anything.
    /// </summary>
    public void CalcSMFFileCRC()
    {
        OpenFileDialog OpenSMFFileDLG = new OpenFileDialog();
        OpenSMFFileDLG.Filter = "All Files|*.*";
        if (OpenSMFFileDLG.ShowDialog() == DialogResult.Cancel)
            return;

        FileStream SMFFileStream = null;
        // The whole file is read into memory in a single Read call before any frame is processed.
        SMFFileStream = new FileStream(OpenSMFFileDLG.FileName, FileMode.Open);
        byte[] SMFBuf = new byte[SMFFileStream.Length];
        SMFFileStream.Read(SMFBuf, 0, SMFBuf.Length);
        SMFFileStream.Close();

        uint SMF_CRC = 0;
        // Frames start every 26 bytes, and the last one is shorter when the length is not a
        // multiple of 26. For example, a 60-byte file gives frames at 0, 26 and 52 with lengths
        // 26, 26 and 8.
        for (int j = 0; j < SMFBuf.Length; j += 26)
        {
            // Each frame is copied into a fresh 28-byte array, so the bytes after the frame data
            // stay zero.
            byte[] SMF_Frame = new byte[28];
            int SMFFrameLen = 26;
            if (SMFBuf.Length < j + SMFFrameLen) SMFFrameLen = SMFBuf.Length - j;
            SubArray(SMFBuf, j, SMFFrameLen).CopyTo(SMF_Frame, 0);
            // Each frame's CRC from CreateCRC is added into a running uint sum.
            uint SMF_CRC_Tmp = MyParentClass.CreateCRC(SMF_Frame, 0);
            SMF_CRC += SMF_CRC_Tmp;
        }

        MessageBox.Show("CRC_Frame:" + SMF_CRC);
    }

    /// <summary>
    /// Returns a new array holding length elements of data starting at index; Array.Copy throws if
    /// that range runs past the end of data.
    /// </summary>
    public static T[] SubArray<T>(T[] data, int index, int length)
    {
        T[] result = new T[length];
        Array.Copy(data, index, result, 0, length);
        return result;
    }

    /// <summary>
    /// Reshapes a flat array into n rows of m columns, row by row. For example, with m 3 and n 2,
    /// element 4 goes to r[1,1]. arr must hold at least m*n bytes.
    /// </summary>
    public static byte[,] ConvertMatrix(byte[] arr, int m, int n)
    {
        byte[,] r = new byte[n, m];
        for (int i = 0; i < m * n; i++)
        {
            r[i / m, i % m] = arr[i];
        }
        return r;
    }

    /// <summary>
    /// The same reference, including two nulls, counts as equal. A single null or a length
    /// difference counts as unequal; otherwise the arrays are compared byte by byte.
    /// </summary>
    public static bool ByteArrayCompare(byte[] a1, byte[] a2)
    {
        if (a1 == a2)
            return true;

        if (a1 == null || a2 == null)
            return false;

        if (a1.Length != a2.Length)
            return false;

        for (int i = 0; i < a1.Length; i++)
            if (a1[i] != a2[i]) return false;

        return true;
    }

    /// <summary>
    /// Prepends an empty 500 bytes header to the Configuration area
    /// </summary>
    /// <param name="CRCBuf">Configuration area without 500 bytes of Header</param>
    /// <returns>Merged byte array</returns>
    public byte[] MakeCRCHeader(byte[] CRCBuf)
    {
        // The new array starts with Config.HeaderLen zero bytes followed by CRCBuf. For example, a
        // 100-byte input gives HeaderLen plus 100 bytes, with the data starting at HeaderLen. This
        // is the reverse of the header removal in MIRENOValidation's Direct branch.
        byte[] buf = new byte[CRCBuf.Length + Config.HeaderLen];
        Buffer.BlockCopy(CRCBuf, 0, buf, Config.HeaderLen, CRCBuf.Length);
        return buf;
    }
#endregion
}
}
