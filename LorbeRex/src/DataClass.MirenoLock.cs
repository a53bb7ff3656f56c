/*
 * Locks a connected Compact or Modular device for MIRENO use by running one fixed sequence of
 * checks and transfers, and returns true only if every step succeeds and the user confirms. The
 * order is: loaded project and CRC table present, device start, firmware version, building the
 * offset table, Stop mode, project and hardware type match, original configuration upload, offset
 * table upload (followed by a device-side validation reply for Modular), reading CRCs back, and a
 * Yes/No confirmation. Each failure returns false at once and, when warn is true, shows the reason
 * in a message box. The Boarding property carries the progress text shown along the way.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Linq;
using ConnectionClassLibrary;
using LibSMXReport;



namespace LorbeRex
{
    /// <SUMMARY>
    /// Core Class Of Device.
    /// </SUMMARY>
    public partial class DataClass:IDisposable
    {
        // deviceward lock 
        public bool MIRENOLockConfigbutton(out string error_message, bool warn = true)
        {
            // error_message stays empty on success. Most failure paths set it to a translated
            // reason, but a failed StartDevice leaves it empty, and so can some validation replies
            // further down.
            error_message = "";
            // Without a loaded project the method stops before anything is sent to the device.
            if (!MyParentClass.IsConfigLoaded)
            {
                error_message = FastTranslate.Translate("No Project loaded !", MyParentClass.languageID);
                if (warn)
                    System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            // The CRC table that must be present depends on the connected device type. Any type
            // other than Compact or Modular passes this switch with no check.
            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                    if (MyParentClass.CRC_Table_Compact == null)
                    {
                        error_message = FastTranslate.Translate("CRC not present !", MyParentClass.languageID);
                        if (warn)
                            System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                    if (MyParentClass.CRC_Table_Modular == null)
                    {
                        error_message = FastTranslate.Translate("CRC not present !", MyParentClass.languageID);
                        if (warn)
                            System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
            }

            // StartDevice gets the same warn flag. If it fails, the method returns false and
            // error_message is still "".
            if (!StartDevice(warn)) return false;

            Boarding = "Checking Firmware Version ...";
            // IsSupportVersion returns 2 when the firmware is too old for MIRENO and 0 when device
            // info cannot be read. Any other result lets the lock continue.
            switch (MyParentClass.Device_Type)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    switch (IsSupportVersion(Config.MinMIRENOSupportVersion_Compact))
                    {
                        case 2:
                            error_message = FastTranslate.Translate("This firmware version does not support MIRENO functions!", MyParentClass.languageID);
                            if (warn)
                                System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            Boarding = "";
                            return false;
                        case 0:
                            error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                            if (warn)
                                System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            Boarding = "";
                            return false;
                    }
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:
                    switch (IsSupportVersion(Config.MinMIRENOSupportVersion_Modular))
                    {
                        case 2:
                            error_message = FastTranslate.Translate("This firmware version does not support MIRENO functions!", MyParentClass.languageID);
                            if (warn)
                                System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            Boarding = "";
                            return false;
                        case 0:
                            error_message = FastTranslate.Translate("Device information cannot be retrived!", MyParentClass.languageID);
                            if (warn)
                                System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            Boarding = "";
                            return false;
                    }
                    break;
            }
            
            Boarding = FastTranslate.Translate("Preparing Device ...", MyParentClass.languageID);

            ConnectClass.Wait(500);  // delay to enable MIRENO functionality from firmware 
            Int32 error_ofst = 0;
            
            // send offset table
            ReportGen = new ReportGenerator();  // Report generation is done in below function, if we attempt Report Generation in another thread results into concurrent problems, that's why ReporteGen functions are used in a special way. check whole code carefully
            // A null table ends the method before the device is put into Stop mode or sent any
            // data.
            ConnectionConfig.MIRENO_OFFSET_TYPE Table = Get_Offset_Table(out error_ofst, false);

            if (Table == null)
            {
                error_message = FastTranslate.Translate("Cannot generate offset table !", MyParentClass.languageID);
                if (warn)
                    System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }

            // ReportGen is dropped as soon as the table exists, so it is not held during the
            // transfers below.
            ReportGen = null;
        
            // up_state starts at None. Only a transfer that reports success moves it to Success,
            // so a device type that matches no case below fails the check after the configuration
            // upload.
            UploadState up_state = UploadState.None;

            // GotoStop is read as a bool, and false aborts before any configuration is sent.
            if (ConnectClass.GotoStop == false)
            {
                error_message = FastTranslate.Translate("Cannot goto Stop mode !", MyParentClass.languageID);
                if (warn)
                    System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }

            // send config to put config in Stop mode
            if (MyParentClass.Device_Type != ConnectClass.ConnectedDeviceType)
            {
                error_message = FastTranslate.Translate("Hardware is not compatible !", MyParentClass.languageID);
                if (warn)
                    System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }

            ConnectClass.Wait(1000);  // same purpose as of above delay

            Boarding = FastTranslate.Translate("Sending Original Configuration", MyParentClass.languageID);

            // The configuration is sent without its header. For example, a 1040-byte OrgCfg with
            // HeaderLen 16 gives 1024 bytes copied from index 16. If OrgCfg were shorter than
            // HeaderLen, the negative array size would throw an OverflowException, which nothing
            // here catches.
            byte[] ConfigData = new byte[Device.OrgCfg.Length - Config.HeaderLen];
            System.Buffer.BlockCopy(Device.OrgCfg, Config.HeaderLen, ConfigData, 0, ConfigData.Length);

            switch (MyParentClass.Device_Type)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:
                    // Compact takes the whole configuration in one Upload call with the Config
                    // command.
                    if (ConnectClass.Upload(ConfigData, ConnectionConfig.UploadCommand.Config) == ConnectionConfig.Upload_State.Success)
                        up_state = UploadState.Success;
                    break;
                case ConnectionConfig.Connected_Device_Type.Modular:
                    // Modular first gets a DS_MIRENO_VALINIT command, and the raw upload runs only
                    // if that command succeeded. If either step fails, up_state stays None.
                    ConnectionConfig.Command CFG_SET_MD = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.DS_MIRENO_VALINIT, 0, ConnectClass.CurrentSendMode);
                    if (ConnectClass.SendCommand(ref CFG_SET_MD) == ConnectionConfig.Command_State.Success)
                        if (ConnectClass.UploadRaw(ConfigData, ConnectionConfig.Command_Code.DS_MIRENO_VALCFGORI) == ConnectionConfig.Upload_State.Success)
                            up_state = UploadState.Success;
                    break;
            }

        
            // Any state other than Success, including None, aborts here.
            if (up_state != UploadState.Success)
            {
                error_message = FastTranslate.Translate("Cannot send configuration !", MyParentClass.languageID);
                if (warn)
                    System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Boarding = "";
                return false;
            }


            // send table
            Boarding = FastTranslate.Translate("Sending Offset Table", MyParentClass.languageID);
            

            // upload offset table
            ConfigData = new byte[Marshal.SizeOf(Table)];
            IntPtr  TablePtr = Marshal.AllocHGlobal(Marshal.SizeOf(Table));
            // Copies the offset table struct into unmanaged memory and then into a byte array of
            // exactly Marshal.SizeOf(Table) bytes. So the field layout of MIRENO_OFFSET_TYPE decides
            // the wire format of the offset table.
            Marshal.StructureToPtr (Table, TablePtr, true);         // higher level array is marshalled to byte array
            Marshal.Copy(TablePtr, ConfigData, 0, Marshal.SizeOf(Table));
            // The unmanaged copy is freed right after copying, so only the ConfigData bytes carry
            // the table onward.
            Marshal.FreeHGlobal(TablePtr);

    
            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                    // if last upload successful then only upload validation
                    if (up_state == UploadState.Success)
                    {

                        // Modular sends the table as a raw DS_MIRENO_VALOT upload, then asks for
                        // the result with DS_MIRENO_VALFIN, whose reply holds the validation
                        // result.
                        if (ConnectClass.UploadRaw(ConfigData, ConnectionConfig.Command_Code.DS_MIRENO_VALOT) == ConnectionConfig.Upload_State.Success)
                        {
                            ConnectionConfig.Command CMD_VALIDATE_MD = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.DS_MIRENO_VALFIN, 0, ConnectClass.CurrentSendMode);
                            // As read below, byte 0 is 1 if the configuration is valid and byte 1
                            // is 1 if the table is valid. Bytes 2-3 hold the Int16 configuration
                            // error offset and bytes 4-5 the Int16 table entry index. Array.Copy
                            // throws ArgumentException if the reply data is shorter than 6 bytes.
                            byte[] Val_Ret = new byte[6];
                            Boarding = "";
                            if (ConnectClass.SendCommand(ref CMD_VALIDATE_MD) == ConnectionConfig.Command_State.Success)
                                System.Array.Copy(CMD_VALIDATE_MD.RecievePacket.Data, Val_Ret, 6);
                            else
                            {
                                // A failed validation command marks the connection's
                                // Transmit_State as Error and returns. Boarding was already
                                // cleared just above.
                                ConnectClass.Transmit_State = ConnectionConfig.Transmit_State.Error;
                                up_state = UploadState.Error;
                                error_message = FastTranslate.Translate("Cannot do validation check!", MyParentClass.languageID);
                                if (warn)
                                    System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                return false;
                            }

                            // The validation transfer is over: Transmit_State goes back to Idle, so
                            // that the flash sector and verify commands of the lock below are sent.
                            ConnectClass.Transmit_State = ConnectionConfig.Transmit_State.Idle;
                            // Both flags must be exactly 1. For example, {1,1,...} succeeds.
                            // {0,1,0x20,0x00,...} reports a configuration error at offset 32 on a
                            // little-endian host, because BitConverter uses the host byte order.
                            if (Val_Ret[0] == 1 && Val_Ret[1] == 1)
                                // if possitive info came back only the Set up
                                up_state = UploadState.Success;
                            else
                            {
                                up_state = UploadState.Error;
                                // With warn false this block is skipped. up_state stays Error and
                                // the method falls through to the generic "Cannot send Offset
                                // Table !" message below instead of the detailed one.
                                if (warn)
                                {
                                    string strMsg = "";
                                    if (Val_Ret[0] == 0)
                                        strMsg = FastTranslate.Translate("There is error in configuration validating at offset: ", MyParentClass.languageID)
                                            + BitConverter.ToInt16(Val_Ret, 2).ToString() + Environment.NewLine;

                                    // Both messages can appear together. If neither flag is 0 (say
                                    // one is 2), strMsg stays empty: no box is shown,
                                    // error_message is "", and the method still returns false.
                                    if (Val_Ret[1] == 0)
                                        strMsg += FastTranslate.Translate("There is error in Offset Table validating at offset table entry: ", MyParentClass.languageID) + BitConverter.ToInt16(Val_Ret, 4).ToString();

                                    error_message = strMsg;
                                    if (strMsg.Length > 0 && warn)
                                        System.Windows.Forms.MessageBox.Show(null, strMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    return false;
                                }
                            }
                        }
                        else
                            up_state = UploadState.Error;
                    }
                    break;
                case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                    // Compact sends the table with a single Upload using the Offset_Table command,
                    // and no validation reply is read for it here.
                    if (ConnectClass.Upload(ConfigData, ConnectionConfig.UploadCommand.Offset_Table) == ConnectionConfig.Upload_State.Success)
                        up_state = UploadState.Success;
                    else
                        up_state = UploadState.Error;
                    break;
            }

            //end config


            // end table
          
            if (up_state != UploadState.Success)
            {
                error_message = FastTranslate.Translate("Cannot send Offset Table !", MyParentClass.languageID);
                Boarding = "";
                if (warn)
                    MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Commission
            UInt32 real_LDV = 0,
                real_PDV = 0,
                real_PEV = 0;
            switch (ConnectClass.ConnectedDeviceType)
            {
                case ConnectionConfig.Connected_Device_Type.Compact:

                    // A null result means the CRC table could not be read, and the lock stops
                    // before the confirmation is asked.
                    ConnectionConfig.MIRENO_CRC_Compact crc_tmpC = ConnectClass.Download_CRC_TABLE_Compact();
                    if (crc_tmpC == null)
                    {
                        error_message = FastTranslate.Translate("Cannot read CRC table !", MyParentClass.languageID);
                        if (warn)
                            System.Windows.Forms.MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Boarding = "";
                        return false;
                    }

                    real_LDV = crc_tmpC.CRC_LDV;
                    real_PDV = crc_tmpC.CRC_PDV;
                    real_PEV = crc_tmpC.CRC_PEV;

                    break;

                case ConnectionConfig.Connected_Device_Type.Modular:

                    ConnectionConfig.MIRENO_CRC_Modular crc_tmpM = ConnectClass.Download_CRC_TABLE_Modular();
                    if (crc_tmpM == null)
                    {
                        error_message = FastTranslate.Translate("Cannot read CRC table !", MyParentClass.languageID);
                        if (warn)
                            System.Windows.Forms.MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Boarding = "";
                        return false;
                    }

                    real_LDV = crc_tmpM.CRC_LDV;
                    real_PDV = crc_tmpM.CRC_PDV;
                    real_PEV = crc_tmpM.CRC_PEV;

                    break;
            }

            // The whole text is translated first and then formatted. {0} to {4} receive the serial
            // number, DeviceUploadCounter, and the LDV, PDV and PEV CRCs as decimal numbers. A
            // translation may drop a placeholder, but one with an index above 4 makes
            // string.Format throw a FormatException.
            string str = string.Format(FastTranslate.Translate("By locking the device you confirm, that the configuration was validated\nusing the Validation Report and meets all requirements and guidelines.\n\nSerial number of the device to be locked:\t{0}\n\nTransfer Count:\t\t\t{1}\n\nCRC for the PLC Code LDV:\t\t{2}\nCRC for the parameter data PDV:\t{3}\nCRC for the Offset Table PEV:\t\t{4}\n\nBy clicking 'Yes' you confirm, that the displayed CRCs match with the corresponding ones in the Validation Report.\n\nSet the device to 'locked' now?\n", MyParentClass.languageID), DeviceSerialNumber, DeviceUploadCounter, real_LDV, real_PDV, real_PEV);

            // This question is shown even when warn is false, so the method always waits for a
            // user answer at this point.
            if (MessageBox.Show(str, FastTranslate.Translate("Warning", MyParentClass.languageID), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Validated ends up true only if ConnectClass reports the configuration as
                // verified and, for Modular, the program as verified too. Compact needs only the
                // configuration flag.
                bool Validated = true;

                if (!ConnectClass.SetConfig_Verified)
                    Validated = false;

                if (ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Modular)
                {
                    if (!ConnectClass.SetProgram_Verified)
                        Validated = false;
                }

                // On success the message appears only when warn is true, and control then falls
                // through to the final return true.
                if (Validated)
                {
                    // success
                    if (warn)
                        System.Windows.Forms.MessageBox.Show(FastTranslate.Translate("Device checked and locked Successfully.", MyParentClass.languageID), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    Boarding = "";
                }
                else
                {
                    // failed
                    error_message = FastTranslate.Translate("Cannot check and lock the Device!", MyParentClass.languageID);
                    if (warn)
                        System.Windows.Forms.MessageBox.Show(error_message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    Boarding = "";
                    return false;
                }
            }
            else
            {
                // Answering No shows no message box and returns false with the cancel text.
                error_message = FastTranslate.Translate("Locking cancelled !", MyParentClass.languageID);
                // cancelled
                return false;
            }

            // This is the only path that returns true: the user answered Yes and every
            // verification flag read true.
            Boarding = "";
            return true;
        }
    }
}
