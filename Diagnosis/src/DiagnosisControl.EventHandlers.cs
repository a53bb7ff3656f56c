/*
 * Keeps the diagnosis control's views in step with the connection and the selected tab. The status
 * tick handler reads the connection object each time it fires. If the expected device type has
 * changed, it re-runs the text setup. While connected, it draws only the view chosen by
 * DisplayMode. When disconnected, it hides every view. Tab Enter handlers only set DisplayMode, so
 * drawing waits for the next tick. Function blocks are tracked in FBIndexes, each paired with its
 * grid row, so that grid selections and key presses can be passed back to the registered
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ConnectionClassLibrary;
using System.ComponentModel;
using System.Drawing.Design;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl
    {
        #region Alarm Muting

        /// <summary>
        /// Writes one grid row per unit: row 0 for GAM1 and row 1 for GAM2, so the grid needs at
        /// least two rows and four columns. A null argument leaves the grid unchanged.
        /// </summary>
        public void ShowAlarmMuting(ConnectionClassLibrary.ConnectionConfig.GAMDiagnosis_Typ GAMData)
        {
            if (GAMData == null)
                return;

            // Bit 4 of the reset counter goes into column 1 as "True" or "False". For a counter of
            // 0x13, 0x13 & 0x10 = 0x10, which shows "True".
            AlarmMutingdataGridView.Rows[0].Cells[1].Value = ((GAMData.GAM1_ResetCounter & 0x10) != 0).ToString();
            AlarmMutingdataGridView.Rows[1].Cells[1].Value = ((GAMData.GAM2_ResetCounter & 0x10) != 0).ToString();
            // The low four bits give column 2 a value from 0 to 15. For the same counter of 0x13,
            // 0x13 & 0xF shows "3".
            AlarmMutingdataGridView.Rows[0].Cells[2].Value = (GAMData.GAM1_ResetCounter & 0xF).ToString();
            AlarmMutingdataGridView.Rows[1].Cells[2].Value = (GAMData.GAM2_ResetCounter & 0xF).ToString();
            AlarmMutingdataGridView.Rows[0].Cells[3].Value = GAMData.GAM1_Alarm.ToString();
            AlarmMutingdataGridView.Rows[1].Cells[3].Value = GAMData.GAM2_Alarm.ToString();
        }

        #endregion

        #region StatusCallback
        /// <summary>
        /// Nothing happens while ConnectClass is null. Any return inside the switches ends the tick
        /// just as a break would, because no code follows the outer switch.
        /// </summary>
        private void Statustimer_Tick(object sender, EventArgs e)
        {

        #region ConnectClassTypeCheck
            if (ConnectClass != null)
            {
                // The text is set up again for the expected device type whenever InitCase differs
                // from it. A type with no matching case leaves the text as it was.
                if (InitCase != ConnectClass.SupposedDeviceType)
                {
                    switch (ConnectClass.SupposedDeviceType)
                    {
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                            init_Compact_Text();
                            break;
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                            init_Modular_Text();
                            break;
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.SCP:
                            init_SCP_Text();
                            break;
                        default:
                            break;
                    }
                }

                // Connected draws only the current mode's view. Disconnected hides all eleven
                // views. Any other state hides only the process image and the system info, so the
                // other views keep their last content.
                switch (ConnectClass.Connection_State)
                {
                    case ConnectionClassLibrary.ConnectionConfig.Connect_State.Connected:
                        switch (DisplayMode)
                        {
                            // The process image and system info views choose by
                            // SupposedDeviceType. The function block and MIRENO views choose by
                            // ConnectedDeviceType, so the two groups can disagree while the two
                            // type values differ.
                            case DisplayModes.ProcessImage:
                                switch (ConnectClass.SupposedDeviceType)
                                {
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                                        // For compact devices, ExtendedPI picks the extended
                                        // process image over the standard one. The same choice is
                                        // made in the function block view.
                                        if (ExtendedPI)
                                            ShowProcessImage_Compact(PI_Compact_EX);
                                        else
                                            ShowProcessImage_Compact(PI_Compact);
                                        return;
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                                        ShowProcessImage_Modular(PI_Modular);
                                        return;
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.SCP:
                                        ShowProcessImage_SCP(PI_SCP);
                                        return;
                                }
                                break;
                            case DisplayModes.FunctionBlock:
                                // Only compact and modular devices are handled here, so for SCP or
                                // any other type nothing is drawn in this view.
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                                        if (ExtendedPI)
                                            ShowFunctionBlock_Compact(PI_Compact_EX);
                                        else
                                            ShowFunctionBlock_Compact(PI_Compact);
                                        return;
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                                        ShowFunctionBlock_Modular(PI_Modular);
                                        return;
                                }
                                break;
                            case DisplayModes.SystemInfo:
                                switch (ConnectClass.SupposedDeviceType)
                                {
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                                        ShowSystemInfo_Compact(SI_Compact);
                                        return;
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                                        ShowSystemInfo_Modular(SI_Modular);
                                        return;
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.SCP:
                                        ShowSystemInfo_SCP(SI_SCP);
                                        return;
                                    default:
                                        break;
                                }
                                break;
                            case DisplayModes.MIRENOInfo:
                                // Only compact and modular devices have MIRENO checksums here. For
                                // any other type the view is left as it is.
                                switch (ConnectClass.ConnectedDeviceType)
                                {
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                                        ShowMIRENOInfo(MIRENO_CRC_Compact);
                                        break;
                                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                                        ShowMIRENOInfo(MIRENO_CRC_Modular);
                                        break;
                                }
                                break;
                            case DisplayModes.EncoderPosition:
                                // The encoder views are drawn whatever the device type is.
                                ShowEncoderSpeed(SpeedEncoder);
                                break;
                            case DisplayModes.EncoderInterface:
                                ShowEncoderInterface(PicEncoder);
                                break;
                            case DisplayModes.AlarmMuting:
                                ShowAlarmMuting(GAMData);
                                break;
                            case DisplayModes.PrfSmfCRC:
                                // The PRF/SMF checksum view is hidden while the device is in Init
                                // and shown in every other device state.
                                if (ConnectClass.Device_State != ConnectionClassLibrary.ConnectionConfig.Device_State.Init)
                                    ShowPrfSmfCRCInfo();
                                else
                                    HidePrfSmfCRCInfo();
                                break;
                            case DisplayModes.LogBook:
                                ShowLogBookInfo();
                                break;
                            case DisplayModes.FBus:
                                ShowFBusInfo();
                                break;
                            case DisplayModes.FirmwareInfo:
                                // The modular firmware view is used for every device type.
                                ShowFirmwareInfo_Modular(FirmwareInfo);
                                break;
                        }
                        break;
                    case ConnectionClassLibrary.ConnectionConfig.Connect_State.Disconnected:
                        HideProcessImage();
                        HideFunctionBlock();
                        HideSystemInfo();
                        HideMIRENOInfo();
                        HideEncoderSpeed();
                        HideEncoderInterface();
                        HideAlarmMuting();
                        HidePrfSmfCRCInfo();
                        HideFirmwareInfo();
                        HideLogBook();
                        HideFBus();
                        break;
                    // States other than Connected and Disconnected fall here.
                    default:
                        HideProcessImage();
                        HideSystemInfo();
                        break;
                }
            }
            #endregion ConnectClassTypeCheck
        }


        #endregion

        #region EventHandler
        /// <summary>
        /// This and the other Enter handlers only switch DisplayMode. The next tick then draws the
        /// view for that mode.
        /// </summary>
        private void ProcessImgtabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.ProcessImage;
        }

        private void SystemInfotabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.SystemInfo;
        }

        /// <summary>
        /// Rebuilds the device list as the translated word for "Device" followed by an index from 0
        /// to Devices.Count-1. The list keeps CurrentDevice when it is in range and otherwise falls
        /// back to 0. For example, with 3 devices and CurrentDevice 5, the index becomes 0. With no
        /// devices nothing is selected, but the mode still changes.
        /// </summary>
        private void EncoderPositiontabPage_Enter(object sender, EventArgs e)
        {
            EncoderPosition_DevicecomboBox.Items.Clear();
            for(int i =0;i < Devices.Count;i++)
                      EncoderPosition_DevicecomboBox.Items.Add(FastTranslate.Translate("Device", CLanguageID) + " " + i.ToString());
            if (EncoderPosition_DevicecomboBox.Items.Count > 0)
            {
                if (CurrentDevice < EncoderPosition_DevicecomboBox.Items.Count)
                    EncoderPosition_DevicecomboBox.SelectedIndex = CurrentDevice;
                else
                    EncoderPosition_DevicecomboBox.SelectedIndex = 0;
            }
            DisplayMode = DisplayModes.EncoderPosition;
        }

        /// <summary>
        /// Same device list rebuild and selection rule as on the encoder position tab.
        /// </summary>
        private void EncoderInterfacetabPage_Enter(object sender, EventArgs e)
        {
            EncoderInterface_DevicecomboBox.Items.Clear();
            for (int i = 0; i < Devices.Count; i++)
                EncoderInterface_DevicecomboBox.Items.Add(FastTranslate.Translate("Device", CLanguageID) + " " + i.ToString());
            if (EncoderInterface_DevicecomboBox.Items.Count > 0)
            {
                if (CurrentDevice < EncoderInterface_DevicecomboBox.Items.Count)
                    EncoderInterface_DevicecomboBox.SelectedIndex = CurrentDevice;
                else
                    EncoderInterface_DevicecomboBox.SelectedIndex = 0;
            }
            DisplayMode = DisplayModes.EncoderInterface;
        }

        private void PMTtabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.MIRENOInfo;
        }

        private void FunctionBlocktabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.FunctionBlock;
        }

        private void AlarmMutingtabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.AlarmMuting;
        }

        private void PrfSmfCRCtabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.PrfSmfCRC;
        }

        /// <summary>
        /// Same device list rebuild and selection rule as on the encoder tabs, before the view
        /// switches to firmware info.
        /// </summary>
        private void FirmwareInfotabPage_Enter(object sender, EventArgs e)
        {
            FirmwareInfo_DevicecomboBox.Items.Clear();
            for (int i = 0; i < Devices.Count; i++)
                FirmwareInfo_DevicecomboBox.Items.Add(FastTranslate.Translate("Device", CLanguageID) + " " + i.ToString());
            if (FirmwareInfo_DevicecomboBox.Items.Count > 0)
            {
                if (CurrentDevice < FirmwareInfo_DevicecomboBox.Items.Count)
                    FirmwareInfo_DevicecomboBox.SelectedIndex = CurrentDevice;
                else
                    FirmwareInfo_DevicecomboBox.SelectedIndex = 0;
            }
            DisplayMode = DisplayModes.FirmwareInfo;
        }

        /// <summary>
        /// CurrentAxis is one-based, so combo index 0 selects axis 1. With nothing selected (-1),
        /// it becomes 0.
        /// </summary>
        private void AxiscomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentAxis = (byte)(AxiscomboBox.SelectedIndex + 1);
        }

        /// <summary>
        /// Starts DiagRefresh when the control first loads.
        /// </summary>
        private void DiagnosisControl_Load(object sender, EventArgs e)
        {
            DiagRefresh.Start();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not on the finaliser path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Pairs the block with the grid row it creates, so later grid events can map a row back to
        /// its block.
        /// </summary>
        public void AddFunctionBlock(FunctionBlockStruct FB)
        {
            FunctionBlockIndex FBIndex = new FunctionBlockIndex();
            FBIndex.FB = FB;
            // A block is added only if no listed block has the same BlockID, so adding the same
            // block again is silently ignored.
            if (!FBIndexes.Exists(item => item.FB.BlockID == FB.BlockID))
            {
                // Columns are block ID, symbol address, an empty value cell and the description.
                int rowindex = FunctionBlockdataGridView.Rows.Add(
                    FBIndex.FB.BlockID.ToString(),
                    FBIndex.FB.SymbolAddress,
                    "",
                    FBIndex.FB.Description);

                // Storing the row object, not the index, keeps the pairing valid after other rows
                // are removed.
                FBIndex.row = FunctionBlockdataGridView.Rows[rowindex];

                FBIndexes.Add(FBIndex);
            }
        }

        /// <summary>
        /// For each selected row that belongs to a tracked block, every listener gets OnSelectBlock
        /// with that block. Rows not added through AddFunctionBlock are skipped. The event
        /// arguments are never read.
        /// </summary>
        private void FunctionBlockdataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            foreach(DataGridViewRow Row in FunctionBlockdataGridView.SelectedRows)
            {
                if (FBIndexes.Exists(item => item.row == Row))
                {
                    foreach (FunctionBlockEvent listener in m_listeners)
                    {
                        listener.OnSelectBlock((FBIndexes.Find(item => item.row == Row).FB));
                    }
                }
            }
        }

        private void FunctionBlockdataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return reuses the double-click path. Passing null is harmless because that
                // handler ignores its arguments.
                FunctionBlockdataGridView_CellMouseDoubleClick(sender, null);
                e.Handled = true;
            }
            // Delete first sets each selected tracked block's Value to -1, marks it and sends it
            // to every listener. Only then are marked rows removed from the grid, and the entries
            // removed from FBIndexes, so the grid and the list change together.
            if(e.KeyCode == Keys.Delete)
            {
                FunctionBlockIndex fbindex;

                foreach (DataGridViewRow Row in FunctionBlockdataGridView.SelectedRows)
                {
                    if (FBIndexes.Exists(item => item.row == Row))
                    {
                        fbindex = FBIndexes.Find(item => item.row == Row);
                        // The value and the remove flag are set while holding the entry's monitor.
                        lock (fbindex)
                        {
                            fbindex.FB.Value = -1;
                            fbindex.MarkedForRemove = true;
                        }
                        foreach (FunctionBlockEvent listener in m_listeners)
                        {
                            listener.OnValueReceive(fbindex.FB);
                        }
                    }
                }
                foreach (FunctionBlockIndex item in FBIndexes.FindAll(item => item.MarkedForRemove == true))
                {
                    FunctionBlockdataGridView.Rows.Remove(item.row);
                }
                FBIndexes.RemoveAll(item => item.MarkedForRemove == true);
            }
        }
        /// <summary>
        /// Leaving the tab sends every tracked block to the listeners with Value set to -1. Unlike
        /// Delete, the blocks stay in FBIndexes and in the grid.
        /// </summary>
        private void FunctionBlocktabPage_Leave(object sender, EventArgs e)
        {
            foreach (FunctionBlockIndex indexitem in FBIndexes)
            {
                indexitem.FB.Value = -1;
                foreach (FunctionBlockEvent listener in m_listeners)
                {
                    listener.OnValueReceive(indexitem.FB);
                }
            }
        }

        /// <summary>
        /// Records the current A and B origin positions of the speed encoder. With no encoder data
        /// nothing is recorded.
        /// </summary>
        private void Snapshotbutton_Click(object sender, EventArgs e)
        {
            if (SpeedEncoder == null)
                return;
            s_positionOrgA = SpeedEncoder.positionOrgA;
            s_positionOrgB = SpeedEncoder.positionOrgB;
        }

        /// <summary>
        /// Uses the sender, so one handler can serve any device combo box. In an unchecked context
        /// a SelectedIndex of -1 becomes 255.
        /// </summary>
        private void DevicecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentDevice = (byte)(sender as ComboBox).SelectedIndex;
        }

        /// <summary>
        /// Only switches the mode. The tick then calls ShowLogBookInfo.
        /// </summary>
        private void LogBooktabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.LogBook;
        }

        /// <summary>
        /// Only switches the mode. The tick then calls ShowFBusInfo while connected, and a
        /// disconnect hides the view through HideFBus.
        /// </summary>
        private void FBustabPage_Enter(object sender, EventArgs e)
        {
            DisplayMode = DisplayModes.FBus;
        }
    }

}
