/*
 * Debug-menu handlers for the dialog form that move data blocks between the connected device and
 * files. The blocks are firmware, PDF data, offset tables, MIRENO CRC records and configuration;
 * other handlers save cached buffers or switch the form's view. Most device handlers share one
 * sequence: pass DataDoc.StartDevice, put the device into stop with ConnectClass.GotoStop, pause
 * with Wait, and show a translated status in DataDoc.Boarding. They then call ConnectClass.Upload
 * or Download and show the upload state only when it is not Success. Input files come from
 * DataDoc.LoadfileRequest and results leave through DataDoc.SavefileRequest, while
 * ProjecttabPage_Leave copies the project tab back into MyParentClass.Description.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ConnectionClassLibrary;
using LibSMXReport;

namespace LorbeRex
{
	public partial class DialogForm : Form
	{
		private void sendSerialToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Exe_SendSerial();
		}

		/// <summary>
		/// Reads the PRF and SMF CRC values only if StartDevice succeeds, GotoStop is true and the
		/// device reports Stop after a one-second wait. If any of these fails, the handler returns
		/// without a message.
		/// </summary>
		private void prfSmfCRCToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if (!DataDoc.StartDevice(true, false))
				return;

			int smfCrc = 0;
			int prfCrc = 0;
			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(1000);
				// The second check matters because GotoStop alone is not taken as proof that the
				// device has reached Stop before Download_PRFSMF_CRC runs.
				if (ConnectClass.Device_State == ConnectionConfig.Device_State.Stop)
				{
					ConnectClass.Download_PRFSMF_CRC(out smfCrc, out prfCrc);
					MessageBox.Show("PRF CRC:" + prfCrc + "\nSMF CRC:" + smfCrc);
				}
			}
		}

		/// <summary>
		/// The bytes returned by LoadfileRequest go straight to Upload as PDF data. Success is
		/// silent, and only other Upload_State values are reported.
		/// </summary>
		private void UL_pDFTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!DataDoc.StartDevice(true, false))
				return;

			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(1000);
				DataDoc.Boarding = FastTranslate.Translate("Sending PDF", MyParentClass.languageID);
				ConnectionConfig.Upload_State state = ConnectClass.Upload(DataDoc.LoadfileRequest("PDF Files|*.pdf", 0), ConnectionConfig.UploadCommand.PDF);
				if (state != ConnectionConfig.Upload_State.Success)
					MessageBox.Show(FastTranslate.Translate("PDF Data send state : ", MyParentClass.languageID) + state.ToString());
			}
		}

		/// <summary>
		/// Downloads the PDF block and offers it for saving. The default name joins
		/// GetDirectoryNameX's result, the output file's base name and ".PDFbin" without inserting
		/// a separator, so "Plant.prj" yields "...Plant.PDFbin".
		/// </summary>
		private void DL_pDFTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!DataDoc.StartDevice(true, false))
				return;

			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(1000);
				int length = 0;
				DataDoc.Boarding = FastTranslate.Translate("Reading PDF", MyParentClass.languageID);
				DataDoc.SavefileRequest(ConnectClass.Download_PDF(out length), "PDF Files|*.pdf", 0,
					MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) + ".PDFbin");
			}
		}

		/// <summary>
		/// Writes a default MIRENO_CRC_Modular record with Send_Mode set to 1. Because of
		/// &amp;&amp; short-circuiting, GotoStop is only attempted when the current send mode
		/// differs from RelatedStopMode.
		/// </summary>
		private void emptyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ConnectionConfig.MIRENO_CRC_Modular crcModular = new ConnectionConfig.MIRENO_CRC_Modular();
			crcModular.Send_Mode = 1;

			if (ConnectClass.CurrentSendMode != ConnectClass.RelatedStopMode && !ConnectClass.GotoStop)
				return;

			ConnectionConfig.Command command = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.Unknown /* ConnectionClassLibrary lacks Write_MIRENO_CRC_Modular */, 0, ConnectClass.CurrentSendMode);
			// Marshal.SizeOf gives the unmanaged size of the struct, so exactly that many bytes
			// are marshalled and copied into the packet. The unmanaged buffer is freed before
			// sending because the bytes already live in StopModeSendPacket.Data.
			int size = Marshal.SizeOf(crcModular);
			IntPtr buffer = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(crcModular, buffer, true);
			Marshal.Copy(buffer, command.StopModeSendPacket.Data, 0, size);
			Marshal.FreeHGlobal(buffer);
			ConnectClass.SendCommand(ref command);
		}

		/// <summary>
		/// Unlike the write handlers, this one sends without any stop-mode check or StartDevice
		/// call.
		/// </summary>
		private void readToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			ConnectionConfig.MIRENO_CRC_Modular crcModular = new ConnectionConfig.MIRENO_CRC_Modular();
			crcModular.Send_Mode = 1;

			ConnectionConfig.Command command = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.Unknown /* ConnectionClassLibrary lacks Read_MIRENO_CRC_Modular */, 0, ConnectClass.CurrentSendMode);
			ConnectClass.SendCommand(ref command);

			// The struct here only fixes how many received bytes are saved, namely the first
			// Marshal.SizeOf bytes of RecievePacket.Data.
			int size = Marshal.SizeOf(crcModular);
			byte[] data = new byte[size];
			Buffer.BlockCopy(command.RecievePacket.Data, 0, data, 0, size);
			DataDoc.SavefileRequest(data, "MIRENO CRC Modlar Files|*.pcm", 0, "Untitled.pcm");
		}

		/// <summary>
		/// Sends a record loaded from a .pcm file. The same stop-mode guard as the empty write
		/// applies, and a cancelled or null load returns before anything is sent.
		/// </summary>
		private void binaryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ConnectionConfig.MIRENO_CRC_Modular crcModular = new ConnectionConfig.MIRENO_CRC_Modular();
			crcModular.Send_Mode = 1;

			if (ConnectClass.CurrentSendMode != ConnectClass.RelatedStopMode && !ConnectClass.GotoStop)
				return;

			ConnectionConfig.Command command = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.Unknown /* ConnectionClassLibrary lacks Write_MIRENO_CRC_Modular */, 0, ConnectClass.CurrentSendMode);
			byte[] data = DataDoc.LoadfileRequest("MIRENO CRC Modlar Files|*.pcm", 0);
			if (data == null)
				return;
			// Only the first Marshal.SizeOf(struct) bytes of the file are copied, and any bytes
			// after them are not sent. A file shorter than that makes Buffer.BlockCopy throw.
			Buffer.BlockCopy(data, 0, command.StopModeSendPacket.Data, 0, Marshal.SizeOf(crcModular));
			ConnectClass.SendCommand(ref command);
		}

		private void pRFSMFEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The Contains check keeps the PRF/SMF tab from being inserted twice. The tab is
			// placed directly after the project tab.
			if (!MaintabControl.TabPages.Contains(PrfSmftabPage))
				MaintabControl.TabPages.Insert(MaintabControl.TabPages.IndexOf(ProjecttabPage) + 1, PrfSmftabPage);
		}

		private void readFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Device.UnknownStruct is set before StartDevice runs: true for every connected type
			// except Compact.
			Device.UnknownStruct = ConnectClass.ConnectedDeviceType != ConnectionConfig.Connected_Device_Type.Compact;
			if (!DataDoc.StartDevice(true, true))
				return;

			string extension = ".CFG";
			// An empty outputFilename is replaced permanently on MyParentClass, so later handlers
			// also see "Untitled". The suggested name then ends in "Untitled.CFG".
			if (MyParentClass.outputFilename == "")
				MyParentClass.outputFilename = "Untitled";

			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(500);
				DataDoc.Boarding = FastTranslate.Translate("Reading Firmware", MyParentClass.languageID);
				DataDoc.SavefileRequest(ConnectClass.Download(ConnectionConfig.Command_Code.DL_REQDATABLOCK_FW, ConnectionConfig.Command_Code.NONE), "Firmware Files|*.cfg", 0,
					MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + Path.GetFileNameWithoutExtension(MyParentClass.outputFilename) + extension);
			}
		}

		private void sendFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same device gating as the firmware read, then uploads the chosen .cfg file
			// unchanged.
			Device.UnknownStruct = ConnectClass.ConnectedDeviceType != ConnectionConfig.Connected_Device_Type.Compact;
			if (!DataDoc.StartDevice(true, true))
				return;

			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(500);
				DataDoc.Boarding = FastTranslate.Translate("Sending Firmware", MyParentClass.languageID);
				ConnectionConfig.Upload_State state = ConnectClass.Upload(DataDoc.LoadfileRequest("Firmware Files|*.cfg", 0), ConnectionConfig.UploadCommand.Firmware);
				if (state != ConnectionConfig.Upload_State.Success)
					MessageBox.Show(FastTranslate.Translate("Firmware Data send state : ", MyParentClass.languageID) + state.ToString());
			}
		}

		/// <summary>
		/// Uploads a firmware file after recomputing its CRC field, unlike the plain send, which
		/// passes the file bytes through as loaded.
		/// </summary>
		private void sendWithCRCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Device.UnknownStruct = ConnectClass.ConnectedDeviceType != ConnectionConfig.Connected_Device_Type.Compact;
			if (!DataDoc.StartDevice(true, true))
				return;

			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(500);
				DataDoc.Boarding = FastTranslate.Translate("Sending Firmware", MyParentClass.languageID);
				byte[] data = DataDoc.LoadfileRequest("Firmware Files|*.cfg", 0);
				// Files shorter than Firmware_TYP are dropped here, because PtrToStructure would
				// otherwise read past the end of the array.
				if (data == null || data.Length < Marshal.SizeOf(typeof(smx_cfg.Firmware_TYP)))
					return;

				// The array is pinned only long enough for PtrToStructure to copy it into the
				// managed struct, then released at once.
				GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
				smx_cfg.Firmware_TYP firmware = (smx_cfg.Firmware_TYP)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(smx_cfg.Firmware_TYP));
				handle.Free();

				// The CRC field is zeroed first so the checksum is computed over the struct with
				// an empty CRC. The result from CreateCRC is then truncated to short.
				firmware.CRC = 0;
				firmware.CRC = (short)MyParentClass.CreateCRC(Device.StructureToByteArray(firmware, 0), 0u);

				// Only the struct bytes are uploaded, so any file content beyond
				// Marshal.SizeOf(Firmware_TYP) is not sent.
				ConnectionConfig.Upload_State state = ConnectClass.Upload(Device.StructureToByteArray(firmware, 0), ConnectionConfig.UploadCommand.Firmware);
				if (state != ConnectionConfig.Upload_State.Success)
					MessageBox.Show(FastTranslate.Translate("Firmware Data send state : ", MyParentClass.languageID) + state.ToString());
			}
		}

		private void readCompactToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Downloads the offset table without StartDevice or GotoStop. Boarding is cleared
			// afterwards, which none of the other handlers here do.
			DataDoc.Boarding = FastTranslate.Translate("Downloading Offset Table", MyParentClass.languageID);
			DataDoc.SavefileRequest(ConnectClass.Download(ConnectionConfig.Command_Code.DS_DNLDATABLOCK_OFFSET, ConnectionConfig.Command_Code.NONE), "Offset Table Files|*.ot", 0, "");
			DataDoc.Boarding = "";
		}

		private void sendModularToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Modular devices only. The upload runs only when SetFlashSector returns true, and its
			// Upload_State is not checked.
			if (ConnectClass.ConnectedDeviceType != ConnectionConfig.Connected_Device_Type.Modular)
				return;

			if (ConnectClass.SetFlashSector(ConnectionConfig.Command_Code.Unknown /* ConnectionClassLibrary lacks Offset_Table_Sector */))
				ConnectClass.Upload(DataDoc.LoadfileRequest("Offset Table Files|*.ot", 0), ConnectionConfig.UploadCommand.Offset_Table);
		}

		private void readModularToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Modular devices only; the downloaded sector data is offered for saving as
			// "Untitled.ot".
			if (ConnectClass.ConnectedDeviceType != ConnectionConfig.Connected_Device_Type.Modular)
				return;

			DataDoc.SavefileRequest(ConnectClass.Download(ConnectionConfig.Command_Code.Unknown /* ConnectionClassLibrary lacks Read_Flash_Sector */, ConnectionConfig.Command_Code.Unknown /* ConnectionClassLibrary lacks Offset_Table_Sector */), "Offset Table Files|*.ot", 0, "Untitled.ot");
		}

		private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string result;
			// Runs DataDoc.Validation with the PDF report type; the result string is not used
			// afterwards.
			DataDoc.Validation(ReportGenerator.ReportType.pdf /* LibSMXReport has no ReportType.Device; its reports are PDFs */, out result, true, true);
		}

		private void exportToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			// BuildPEXML runs before ExportReport, and focus is returned to this form once the
			// export call returns.
			DataDoc.BuildPEXML();
			string result;
			DataDoc.ExportReport(ReportGenerator.ReportType.pdf /* LibSMXReport has no ReportType.Device; its reports are PDFs */, out result, true, true);
			this.Focus();
		}

		private void mireNoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string result;
			DataDoc.MIRENOValidation(ReportGenerator.ReportType.pdf /* LibSMXReport has no ReportType.Device; its reports are PDFs */, out result, true, true);
			this.Focus();
		}

		private void mireNoToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Each of these three handlers sets Config.FormCase and then reloads the form through
			// InitLoad(true), so the chosen case must be set first.
			Config.FormCase = Config.ShowingCase.MIRENO;
			InitLoad(true);
		}

		private void exportToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Config.FormCase = Config.ShowingCase.Export;
			InitLoad(true);
		}

		private void deviceToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Config.FormCase = Config.ShowingCase.Device;
			InitLoad(true);
		}

		private void oKToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Clears the stored trial serial in the settings object and resets the device serial
			// number to zero.
			LorbeRex.Properties.Settings.Default.TrySerial = "";
			DataDoc.DeviceSerialNumber = 0u;
		}

		private void denyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only sets Authenticate_state; whatever reacts to Deny or Allow is outside these
			// handlers.
			Authenticate_state = Authenticate_States.Deny;
		}

		private void allowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Authenticate_state = Authenticate_States.Allow;
		}

		private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Strips the first Config.HeaderLen bytes of Device.Cfg. For example, a 1000-byte Cfg
			// with a 100-byte header leaves 900 bytes of data.
			byte[] data = new byte[Device.Cfg.Length - Config.HeaderLen];
			Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, data, 0, data.Length);

			// For Compact devices the data goes through SetCRC_Compact and is turned back into
			// bytes, so the saved file carries the CRC that SetCRC_Compact sets.
			if (MyParentClass.Device_Type == ConnectionConfig.Connected_Device_Type.Compact)
				data = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(data), 0);

			// Only Compact and Modular are saved; any other device type writes nothing. HeaderLen
			// is passed to SavefileRequest, matching the LoadfileRequest calls in the modular and
			// compact send handlers below.
			switch (MyParentClass.Device_Type)
			{
				// SMX is ConnectionClassLibrary's Compact, handled below:
				// case ConnectionConfig.Connected_Device_Type.SMX:
				// 	DataDoc.SavefileRequest(data, "Binary Files|*.bin", 500, "");
				// 	break;
				case ConnectionConfig.Connected_Device_Type.Compact:
					DataDoc.SavefileRequest(data, "Binary Files|*.CFD", Config.HeaderLen, "");
					break;
				case ConnectionConfig.Connected_Device_Type.Modular:
					DataDoc.SavefileRequest(data, "Binary Files|*.CFD100CONF1", Config.HeaderLen, "");
					break;
			}
		}

		private void cachePRFToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each of these three handlers saves its cached buffer from MyParentClass only when it
			// is non-null; otherwise the click does nothing.
			if (MyParentClass.PDF != null)
				DataDoc.SavefileRequest(MyParentClass.PDF, "PDF Files|*..PDFbin", 0, "");
		}

		private void prfToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MyParentClass.PRF != null)
				DataDoc.SavefileRequest(MyParentClass.PRF, "PRF Files|*..PRF", 0, "");
		}

		private void sMFToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MyParentClass.SMF != null)
				DataDoc.SavefileRequest(MyParentClass.SMF, "SMF Files|*..SMF", 0, "");
		}

		/// <summary>
		/// Lock true disables the scope and diagnosis menu items and buttons and switches their tab
		/// images to the "_Dis" keys; false restores both.
		/// </summary>
		private void SetDiagMode(bool Lock)
		{
			bool enabled = !Lock;
			scopeToolStripMenuItem.Enabled = enabled;
			ScopetoolStripButton.Enabled = enabled;
			diagnosisToolStripMenuItem.Enabled = enabled;
			DiagnosistoolStripButton.Enabled = enabled;

			if (Lock)
			{
				// Each image key is assigned only when it differs from the current one, so
				// repeated calls with the same Lock leave the tabs untouched.
				if (DiagtabPage.ImageKey != "Diagnosis_Dis")
					DiagtabPage.ImageKey = "Diagnosis_Dis";
				if (ScopetabPage.ImageKey != "Scope_Dis")
					ScopetabPage.ImageKey = "Scope_Dis";
			}
			else
			{
				if (DiagtabPage.ImageKey != "Diagnosis")
					DiagtabPage.ImageKey = "Diagnosis";
				if (ScopetabPage.ImageKey != "Scope")
					ScopetabPage.ImageKey = "Scope";
			}
		}

		/// <summary>
		/// Reads the test offset table only for a Modular device in stop. A null result shows a
		/// warning and saves nothing.
		/// </summary>
		private void readTestModularToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!DataDoc.StartDevice(true, true))
				return;

			if (ConnectClass.GotoStop)
			{
				if (ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Modular)
				{
					ConnectionConfig.MIRENO_OFFSET_TYPE offsetTable = ConnectClass.Download_TEST_OFFSET_TABLE();
					if (offsetTable == null)
					{
						MessageBox.Show(FastTranslate.Translate("Cannot read back device Offset Table!", MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					DataDoc.SavefileRequest(Device.StructureToByteArray(offsetTable, 0), "Test Offset Table Files|*.tot", 0, "Untitled.tot");
				}
			}
		}

		private void modularToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Both files are requested before GotoStop is tried, so the user picks them even when
			// the stop attempt then fails. Either may be null and is then skipped.
			byte[] configuration = DataDoc.LoadfileRequest("Binary Files|*.cfd100Conf1", Config.HeaderLen);
			byte[] offsetTable = DataDoc.LoadfileRequest("Offset Table Files|*.ot", 0);

			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(500);
				// The order is VALINIT, optional configuration, optional offset table, a short
				// wait, VALFIN, then GOTORUN. VALINIT and VALFIN are sent even when both files are
				// null.
				ConnectionConfig.Command command = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.DS_MIRENO_VALINIT, 0, ConnectClass.CurrentSendMode);
				ConnectClass.SendCommand(ref command);

				if (configuration != null)
				{
					DataDoc.Boarding = FastTranslate.Translate("Sending Original Configuration", MyParentClass.languageID);
					// The uploads themselves happen only for Modular devices, although the
					// Boarding text is set for every type.
					if (ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Modular)
						ConnectClass.UploadRaw(configuration, ConnectionConfig.Command_Code.DS_MIRENO_VALCFGORI);
				}

				if (offsetTable != null)
				{
					DataDoc.Boarding = FastTranslate.Translate("Sending Offset Table", MyParentClass.languageID);
					if (ConnectClass.ConnectedDeviceType == ConnectionConfig.Connected_Device_Type.Modular)
						ConnectClass.UploadRaw(offsetTable, ConnectionConfig.Command_Code.DS_MIRENO_VALOT);
				}

				ConnectionClassLibrary.ConnectClass.Wait(100);
				command = new ConnectionConfig.Command(ConnectClass.ConnectedDeviceType, ConnectionConfig.Command_Code.DS_MIRENO_VALFIN, 0, ConnectClass.CurrentSendMode);
				ConnectClass.SendCommand(ref command);
				ConnectClass.SendCommand(ConnectionConfig.Command_Code.SYSTEM_GOTORUN, 0, ConnectClass.CurrentSendMode);
				// Transmit_State is reset to Idle after the device is sent back to run.
				ConnectClass.Transmit_State = ConnectionConfig.Transmit_State.Idle;
			}
		}

		private void compactToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!DataDoc.StartDevice(true, true))
				return;

			if (ConnectClass.GotoStop)
			{
				ConnectionClassLibrary.ConnectClass.Wait(500);
				DataDoc.Boarding = FastTranslate.Translate("Sending Original Configuration", MyParentClass.languageID);
				// Loads a .cfd with the Config.HeaderLen argument and uploads it as original
				// configuration. This handler makes no device-type check.
				ConnectionConfig.Upload_State state = ConnectClass.Upload(DataDoc.LoadfileRequest("Binary Files|*.cfd", Config.HeaderLen), ConnectionConfig.UploadCommand.Config_Ori);
				if (state != ConnectionConfig.Upload_State.Success)
					MessageBox.Show(FastTranslate.Translate("Original Configuration Data send state : ", MyParentClass.languageID) + state.ToString());
			}
		}

		private void showCRCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			byte[] data = DataDoc.LoadfileRequest("Firmware Files|*.cfg", 0);
			if (data == null)
				return;

			// Pins the file bytes, copies them into Firmware_TYP and shows the CRC stored in the
			// file; nothing is recomputed.
			GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
			smx_cfg.Firmware_TYP firmware = (smx_cfg.Firmware_TYP)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(smx_cfg.Firmware_TYP));
			handle.Free();
			MessageBox.Show("FW CRC:" + firmware.CRC);
		}

		private void versionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Fills the version dialog with the parent, the device's reported version and
			// XDVersion, then shows it modally.
			Device.Ver.Setting(MyParentClass, ConnectClass.GetVersion(), DataDoc.XDVersion);
			Device.Ver.ShowDialog();
		}

		/// <summary>
		/// Leaving the project tab copies every field, lock flag and MIRENO option from the form back
		/// into the project description, so the description only reflects edits made before the tab
		/// was left.
		/// </summary>
		private void ProjecttabPage_Leave(object sender, EventArgs e)
		{
			MyParentClass.Description.Installation = InstallationtextBox.Text;
			MyParentClass.Description.Customer = CustomertextBox.Text;
			MyParentClass.Description.Supplier = SuppliertextBox.Text;
			MyParentClass.Description.Installer = InstallertextBox.Text;
			MyParentClass.Description.Version = VersiontextBox.Text;
			MyParentClass.Description.Phone1 = PhonetextBox1.Text;
			MyParentClass.Description.Phone2 = PhonetextBox2.Text;
			MyParentClass.Description.Phone3 = PhonetextBox3.Text;
			MyParentClass.Description.Phone4 = PhonetextBox4.Text;
			MyParentClass.Description.AKZ = AKZtextBox.Text;
			MyParentClass.Description.Fax1 = FaxtextBox1.Text;
			MyParentClass.Description.Fax2 = FaxtextBox2.Text;
			MyParentClass.Description.Fax3 = FaxtextBox3.Text;
			MyParentClass.Description.Fax4 = FaxtextBox4.Text;
			MyParentClass.Description.FunctionalCharacteristic = FunctionalcharacteristictextBox.Text;
			MyParentClass.Description.Desc = DesctextBox.Text;
			MyParentClass.Description.EndCustomer = EndCustomertextBox.Text;
			MyParentClass.Description.Labelling = LabellingtextBox.Text;
			MyParentClass.Description.Location = LocationtextBox.Text;
			MyParentClass.Description.InstallerDesc = InstallertextBox_Des.Text;
			MyParentClass.Description.Configuration = ConfigurationtextBox.Text;
			MyParentClass.Description.Date = DatetextBox.Text;
			MyParentClass.Description.Hardware = HardwaretextBox.Text;

			MyParentClass.Description.InstallerLock = InstallercheckBox.Checked;
			MyParentClass.Description.CustomerLock = CustomercheckBox.Checked;
			MyParentClass.Description.SupplierLock = SuppliercheckBox.Checked;
			MyParentClass.Description.InstallationLock = InstallationcheckBox.Checked;
			MyParentClass.Description.VersionLock = VersioncheckBox.Checked;
			MyParentClass.Description.PhoneLock1 = PhonecheckBox1.Checked;
			MyParentClass.Description.PhoneLock2 = PhonecheckBox2.Checked;
			MyParentClass.Description.PhoneLock3 = PhonecheckBox3.Checked;
			MyParentClass.Description.PhoneLock4 = PhonecheckBox4.Checked;
			MyParentClass.Description.AKZLock = AKZcheckBox.Checked;
			MyParentClass.Description.FaxLock1 = FaxcheckBox1.Checked;
			MyParentClass.Description.FaxLock2 = FaxcheckBox2.Checked;
			MyParentClass.Description.FaxLock3 = FaxcheckBox3.Checked;
			MyParentClass.Description.FaxLock4 = FaxcheckBox4.Checked;
			MyParentClass.Description.FunctionalCharacteristicLock = FunctionalcharacteristiccheckBox.Checked;
			MyParentClass.Description.DescLock = DesccheckBox.Checked;
			MyParentClass.Description.EndCustomerLock = EndCustomercheckBox.Checked;
			MyParentClass.Description.LabellingLock = LabellingcheckBox.Checked;
			MyParentClass.Description.LocationLock = LocationcheckBox.Checked;
			MyParentClass.Description.InstallerDescLock = InstallercheckBox_Des.Checked;
			MyParentClass.Description.ConfigurationLock = ConfigurationcheckBox.Checked;
			MyParentClass.Description.DateLock = DatecheckBox.Checked;
			MyParentClass.Description.HardwareLock = HardwarecheckBox.Checked;

			MyParentClass.Description.MIRENOSaveProject = MIRENOSaveProjectcheckBox.Checked;
			MyParentClass.Description.MIRENOSendConfiguration = MIRENOSendConfigurationcheckBox.Checked;
			MyParentClass.Description.MIRENOSendPRF = MIRENOSendPRFcheckBox.Checked;
			MyParentClass.Description.MIRENOSendPDF = MIRENOSendPDFcheckBox.Checked;
			MyParentClass.Description.MIRENOSendSMF = MIRENOSendSMFcheckBox.Checked;
			MyParentClass.Description.MIRENOGenerateMIRENOReport = MIRENOGenerateMIRENOReportcheckBox.Checked;
			MyParentClass.Description.MIRENOGenerateCompleteReport = MIRENOGenerateCompleteReportcheckBox.Checked;
			MyParentClass.Description.MIRENOLockConfiguration = MIRENOLockConfigurationcheckBox.Checked;
			MyParentClass.Description.MIRENOAllowCP = PMTCPcheckBox.Checked;
			// With no selected report type, the previously stored MIRENOGenerateMIRENOReportType
			// is kept unchanged.
			if (MIRENOGenerateMIRENOReportcomboBox.SelectedItem != null)
				MyParentClass.Description.MIRENOGenerateMIRENOReportType = MIRENOGenerateMIRENOReportcomboBox.SelectedItem.ToString();
		}
	}
}
