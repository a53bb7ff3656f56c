/*
 * Replaces the form's DataClass instance and unpacks the device's raw configuration bytes into the
 * structure that matches the connected device type. It then refills the element tree and the
 * description fields from the parent's loaded XML and Description. Next it resets the menus,
 * toolbar and grid context menu, and switches on the controls that the Export, MIRENO or Device
 * mode uses, taking lock, report and table-availability state from MyParentClass and Device. Order
 * matters: everything is hidden before the common set is shown, the mode branches then override
 * the common set, and the startup-parameter checks override the mode branches. It ends by
 * refreshing the detail panels, restoring or dropping the PRF/SMF tab and extending the window
 * title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Drawing;


namespace LorbeRex
{
    public partial class DialogForm : Form, IDisposable
    {



        /// <summary>
        /// Rebuilds the data document and the whole window for the current Config.FormCase. It
        /// first hides every menu, toolbar and context item, then shows a common set, then adds
        /// what the mode needs. ApplyLock only matters in the MIRENO case, where it decides whether
        /// the value lock is read again.
        /// </summary>
        private void InitLoad(bool ApplyLock = true)
        {

            //Data                       
            if (DataDoc != null)
            {
                // Errors thrown while disposing the old document are swallowed. The finally block
                // drops the reference even when Dispose throws, so the rebuild still goes on with
                // a fresh DataClass.
                try
                {
                    DataDoc.Dispose();
                }
                catch { }
                finally
                {
                    DataDoc = null;
                }

            }
            // Each call builds a new DataClass on the same parent and connection objects, so
            // nothing that was stored on the previous document is carried over.
            DataDoc = new DataClass(MyParentClass, ConnectClass);

            // Both case flags start false, and the device-type switch sets at most one of them. A
            // Device_Type other than Compact or Modular leaves both false and leaves the Device
            // structures untouched.
            DataDoc.ModularCase = false;
            DataDoc.CompactCase = false;

            // Monitoring is switched on in every form mode, before the device data is unpacked.
            ConnectClass.Monitoring = true;

            switch (MyParentClass.Device_Type)
            {

                case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:


                    // The raw bytes are copied into unmanaged memory of the same length so that
                    // PtrToStructure can lay them out as SMXTransfer_TYP. The structure it returns
                    // is a separate managed object, which is why the buffer can be freed straight
                    // afterwards. When Device.Cfg is null, Device.SMX keeps its earlier value, but
                    // CompactCase is still set.
                    if (Device.Cfg != null)
                    {
                        //Pointer and structure on received byte array
                        IntPtr intptr_new = System.Runtime.InteropServices.Marshal.AllocHGlobal(Device.Cfg.Length);
                        System.Runtime.InteropServices.Marshal.Copy(Device.Cfg, 0, intptr_new, Device.Cfg.Length);
                        Device.SMX = (LorbeRex.smx_cfg.SMXTransfer_TYP)System.Runtime.InteropServices.Marshal.PtrToStructure(intptr_new, typeof(LorbeRex.smx_cfg.SMXTransfer_TYP));
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(intptr_new);
                    }

                    DataDoc.CompactCase = true;



                    break;

                case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:


                    // This is the same unpacking as in the Compact case, but into SMX_PARAM1_TYP
                    // stored in Device.SMX100. ModularCase is set even when no configuration bytes
                    // were received.
                    if (Device.Cfg != null)
                    {
                        //Pointer and structure on received byte array
                        IntPtr intptr_new = System.Runtime.InteropServices.Marshal.AllocHGlobal(Device.Cfg.Length);
                        System.Runtime.InteropServices.Marshal.Copy(Device.Cfg, 0, intptr_new, Device.Cfg.Length);
                        Device.SMX100 = (LorbeRex.smx100_cfg.SMX_PARAM1_TYP)System.Runtime.InteropServices.Marshal.PtrToStructure(intptr_new, typeof(LorbeRex.smx100_cfg.SMX_PARAM1_TYP));
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(intptr_new);
                    }
                    DataDoc.ModularCase = true;

                    break;


            }


            //GUI
            // Clearing raises no AfterSelect on .NET; Mono raises it, while the new DataDoc is still empty.
            ElementstreeView.AfterSelect -= ElementstreeView_AfterSelect;
            ElementstreeView.Nodes.Clear();
            // The handler is attached again before the tree is refilled, so selections made later
            // in this method reach it.
            ElementstreeView.AfterSelect += ElementstreeView_AfterSelect;

            // The tree and the description fields are filled only when a configuration is loaded
            // and the structure is known. Otherwise the tree stays empty, and the text boxes and
            // check boxes keep whatever an earlier call or the user left in them.
            if (MyParentClass.IsConfigLoaded && !Device.UnknownStruct)
            {
                // XMLParser receives the root element of the parent's XML document and adds nodes
                // straight into the tree's node collection, which was emptied above.
                DataDoc.XMLParser(MyParentClass.LorbeRex_mireno_xml_org.DocumentElement, ElementstreeView.Nodes);

                // Each description text box receives the matching Description property one to one.
                // The lock check boxes below follow the same pattern.
                InstallationtextBox.Text = MyParentClass.Description.Installation;
                CustomertextBox.Text = MyParentClass.Description.Customer;
                SuppliertextBox.Text = MyParentClass.Description.Supplier;
                InstallertextBox.Text = MyParentClass.Description.Installer;
                VersiontextBox.Text = MyParentClass.Description.Version;
                PhonetextBox1.Text = MyParentClass.Description.Phone1;
                PhonetextBox2.Text = MyParentClass.Description.Phone2;
                PhonetextBox3.Text = MyParentClass.Description.Phone3;
                PhonetextBox4.Text = MyParentClass.Description.Phone4;
                AKZtextBox.Text = MyParentClass.Description.AKZ;
                FaxtextBox1.Text = MyParentClass.Description.Fax1;
                FaxtextBox2.Text = MyParentClass.Description.Fax2;
                FaxtextBox3.Text = MyParentClass.Description.Fax3;
                FaxtextBox4.Text = MyParentClass.Description.Fax4;
                FunctionalcharacteristictextBox.Text = MyParentClass.Description.FunctionalCharacteristic;
                DesctextBox.Text = MyParentClass.Description.Desc;
                EndCustomertextBox.Text = MyParentClass.Description.EndCustomer;
                LabellingtextBox.Text = MyParentClass.Description.Labelling;
                LocationtextBox.Text = MyParentClass.Description.Location;
                InstallertextBox_Des.Text = MyParentClass.Description.InstallerDesc;
                ConfigurationtextBox.Text = MyParentClass.Description.Configuration;
                DatetextBox.Text = MyParentClass.Description.Date;
                HardwaretextBox.Text = MyParentClass.Description.Hardware;


                // These check boxes mirror the stored field locks. In MIRENO mode the same flags make
                // the text boxes read-only instead.
                InstallercheckBox.Checked = MyParentClass.Description.InstallerLock;
                CustomercheckBox.Checked = MyParentClass.Description.CustomerLock;
                SuppliercheckBox.Checked = MyParentClass.Description.SupplierLock;
                InstallationcheckBox.Checked = MyParentClass.Description.InstallationLock;

                VersioncheckBox.Checked = MyParentClass.Description.VersionLock;
                PhonecheckBox1.Checked = MyParentClass.Description.PhoneLock1;
                PhonecheckBox2.Checked = MyParentClass.Description.PhoneLock2;
                PhonecheckBox3.Checked = MyParentClass.Description.PhoneLock3;
                PhonecheckBox4.Checked = MyParentClass.Description.PhoneLock4;
                AKZcheckBox.Checked = MyParentClass.Description.AKZLock;
                FaxcheckBox1.Checked = MyParentClass.Description.FaxLock1;
                FaxcheckBox2.Checked = MyParentClass.Description.FaxLock2;
                FaxcheckBox3.Checked = MyParentClass.Description.FaxLock3;
                FaxcheckBox4.Checked = MyParentClass.Description.FaxLock4;
                FunctionalcharacteristiccheckBox.Checked = MyParentClass.Description.FunctionalCharacteristicLock;
                DesccheckBox.Checked = MyParentClass.Description.DescLock;
                EndCustomercheckBox.Checked = MyParentClass.Description.EndCustomerLock;
                LabellingcheckBox.Checked = MyParentClass.Description.LabellingLock;
                LocationcheckBox.Checked = MyParentClass.Description.LocationLock;
                InstallercheckBox_Des.Checked = MyParentClass.Description.InstallerDescLock;
                ConfigurationcheckBox.Checked = MyParentClass.Description.ConfigurationLock;
                DatecheckBox.Checked = MyParentClass.Description.DateLock;
                HardwarecheckBox.Checked = MyParentClass.Description.HardwareLock;

                // The tree is fully expanded and its first root node is selected. With no roots,
                // nothing is selected here, and the AfterSelect call near the end covers the empty
                // case.
                ElementstreeView.ExpandAll();
                if (ElementstreeView.Nodes.Count > 0)
                    ElementstreeView.SelectedNode = ElementstreeView.Nodes[0];
            }

            // For an unknown structure, the connection is given the data length taken from the
            // parent. This happens whether or not a configuration is loaded.
            if (Device.UnknownStruct)
                ConnectClass.UnknownDevice_Length = MyParentClass.Data_length;

            RefreshLables();


            // The reset covers the top-level menu items and their direct drop-down items only, so
            // deeper submenus are not touched here. Each top-level entry is cast to
            // ToolStripMenuItem, so the main menu must contain no other item type.
            foreach (ToolStripMenuItem MenuItem_Up in MainmenuStrip.Items)
            {
                MenuItem_Up.Enabled = MenuItem_Up.Visible = false;

                foreach (ToolStripItem MenuItem_Low in MenuItem_Up.DropDownItems)
                {
                    MenuItem_Low.Enabled = MenuItem_Low.Visible = false;

                }
            }

            // Every toolbar item, separators included, is hidden and disabled before the mode
            // decides which ones come back.
            foreach (ToolStripItem ToolItem_ in MaintoolStrip.Items)
            {
                ToolItem_.Enabled = ToolItem_.Visible = false;
            }

            // The grid context menu is cleared the same way. Export is the branch that turns all
            // of its items back on before hiding the reset entries again.
            foreach (ToolStripItem ToolItem_ in GridcontextMenuStrip.Items)
            {
                ToolItem_.Enabled = ToolItem_.Visible = false;
            }

            // Shows and enables the set that every mode shares. In a chained assignment every
            // target receives the final true. Separators get only Visible. Entries that get only
            // Enabled keep the visibility they already had, unless a mode branch shows them. The
            // description labels and text boxes belong to no strip, so this chain is what makes
            // them visible and editable.
            exitToolStripMenuItem.Visible = exitToolStripMenuItem.Enabled =
                fileToolStripMenuItem.Visible = fileToolStripMenuItem.Enabled =
                viewToolStripMenuItem.Visible = viewToolStripMenuItem.Enabled =
                languagesToolStripMenuItem.Visible = languagesToolStripMenuItem.Enabled =
                alwaysOnTopToolStripMenuItem.Visible = alwaysOnTopToolStripMenuItem.Enabled =
                versionToolStripMenuItem.Visible = versionToolStripMenuItem.Enabled =
                ConnectionToolStripMenuItem.Visible = ConnectionToolStripMenuItem.Enabled =
                SettingToolStripMenuItem.Visible = SettingToolStripMenuItem.Enabled =
                connectToolStripMenuItem.Visible = connectToolStripMenuItem.Enabled =
                disconnectToolStripMenuItem.Visible = disconnectToolStripMenuItem.Enabled =
                toolStripMenuItem4.Visible =
                runToolStripMenuItem.Visible = runToolStripMenuItem.Enabled =
                stopToolStripMenuItem.Visible = stopToolStripMenuItem.Enabled =
                toolStripMenuItem6.Visible =
                SendSerialtoolStripButton.Visible = SendSerialtoolStripButton.Enabled =
                sendSerialToolStripMenuItem.Visible =
                SendSerialtoolStripButton.Visible =
                sendPRFTableToolStripMenuItem.Enabled = sendPDFTableToolStripMenuItem.Enabled = sendSMFMartixToolStripMenuItem.Enabled =
                prfSmfCRCToolStripMenuItem.Visible = prfSmfCRCToolStripMenuItem.Enabled =
                scopeToolStripMenuItem.Enabled = ScopetoolStripButton.Enabled =
                diagnosisToolStripMenuItem.Enabled = DiagnosistoolStripButton.Enabled =
                validationToolStripMenuItem.Visible = validationToolStripMenuItem.Enabled =
                InstallationLabel.Visible = InstallationtextBox.Visible = InstallationLabel.Enabled = InstallationtextBox.Enabled =
                Customerlabel.Visible = CustomertextBox.Visible = Customerlabel.Enabled = CustomertextBox.Enabled =
                Supplierlabel.Visible = SuppliertextBox.Visible = Supplierlabel.Enabled = SuppliertextBox.Enabled =
                Installerlabel.Visible = InstallertextBox.Visible = Installerlabel.Enabled = InstallertextBox.Enabled =
                Versionlabel.Visible = VersiontextBox.Visible = Versionlabel.Enabled = VersiontextBox.Enabled =
                Phonelabel1.Visible = PhonetextBox1.Visible = Phonelabel2.Visible = PhonetextBox2.Visible = Phonelabel3.Visible = PhonetextBox3.Visible = Phonelabel4.Visible = PhonetextBox4.Visible =
                Phonelabel1.Enabled = PhonetextBox1.Enabled = Phonelabel2.Enabled = PhonetextBox2.Enabled = Phonelabel3.Enabled = PhonetextBox3.Enabled = Phonelabel4.Enabled = PhonetextBox4.Enabled =
                AKZlabel.Visible = AKZtextBox.Visible = AKZlabel.Enabled = AKZtextBox.Enabled =
                Faxlabel1.Visible = FaxtextBox1.Visible = Faxlabel2.Visible = FaxtextBox1.Visible = Faxlabel3.Visible = FaxtextBox2.Visible = Faxlabel4.Visible = FaxtextBox4.Visible =
                Faxlabel1.Enabled = FaxtextBox1.Enabled = Faxlabel2.Enabled = FaxtextBox2.Enabled = Faxlabel3.Enabled = FaxtextBox3.Enabled = Faxlabel4.Enabled = FaxtextBox4.Enabled =
                Functionalcharacteristicslabel.Visible = FunctionalcharacteristictextBox.Visible = Functionalcharacteristicslabel.Enabled = FunctionalcharacteristictextBox.Enabled =
                Desclabel.Visible = DesctextBox.Visible = Desclabel.Enabled = DesctextBox.Enabled =
                EndCustomerlabel.Visible = EndCustomertextBox.Visible = EndCustomerlabel.Enabled = EndCustomertextBox.Enabled =
                Labellinglabel.Visible = LabellingtextBox.Visible = Labellinglabel.Enabled = LabellingtextBox.Enabled =
                Locationlabel.Visible = LocationtextBox.Visible = Locationlabel.Enabled = LocationtextBox.Enabled =
                Installerlabel_Des.Visible = InstallertextBox_Des.Visible = Installerlabel_Des.Enabled = InstallertextBox_Des.Enabled =
                Configurationlabel.Visible = ConfigurationtextBox.Visible = Configurationlabel.Enabled = ConfigurationtextBox.Enabled =
                Datelabel.Visible = DatetextBox.Visible = Datelabel.Enabled = DatetextBox.Enabled =
                Hardwarelabel.Visible = HardwaretextBox.Visible = Hardwarelabel.Enabled = HardwaretextBox.Enabled = true;
            // A second common chain for toolbar buttons. The PRF, PDF and SMF send buttons become
            // enabled but keep their hidden state from the toolbar reset unless something sets
            // Visible.
            SettingtoolStripButton.Visible = SettingtoolStripButton.Enabled = ConnecttoolStripButton.Visible = ConnecttoolStripButton.Enabled = DisconnecttoolStripButton.Visible = DisconnecttoolStripButton.Enabled = RuntoolStripButton.Visible = RuntoolStripButton.Enabled = StoptoolStripButton.Visible =
                stopToolStripMenuItem.Enabled =
                toolStripSeparator8.Visible =
                SendPRFtoolStripButton.Enabled = SendPDFtoolStripButton.Enabled = SendSMFtoolStripButton.Enabled =
                prfSmfCRCToolStripMenuItem.Enabled = true;
            // The lock picture and the grid's ActiveColumn are hidden by default, and only the
            // Export branch sets them from Device.IsLocked. The column is looked up by name, so
            // the grid must have a column named ActiveColumn.
            LockpictureBox.Visible = ParametersdataGridView.Columns["ActiveColumn"].Visible = false;


            //Debug
            if (CHardlock.IsDevelooper())
            {
                // The static ConnectClass flag and Device.DebugMode are only ever set to true in
                // this method, never cleared. Once IsDevelooper has returned true, debug mode
                // stays on for later InitLoad calls.
                ConnectionClassLibrary.ConnectClass.DebugMode = Device.DebugMode = true;


                debugToolStripMenuItem.Visible =
                debugToolStripMenuItem.Enabled = true;
                // The debug menu and its direct items are shown after the general reset, so the
                // reset cannot hide them again during this call.
                foreach (ToolStripItem item in debugToolStripMenuItem.DropDownItems)
                {
                    item.Visible =
                    item.Enabled = true;
                }
            }

            // Hidden by default. Export re-shows the settings group, and MIRENO shows each report
            // link only when that report exists.
            MIRENO_ValidationReportOpen.Visible =
            MIRENO_ExportReportOpen.Visible =
            MIRENOSettingsgroupBox.Visible = false;

            // Each branch adds to the common set. A FormCase other than these three keeps only the
            // common set.
            switch (Config.FormCase)
            {
                #region Export
                case Config.ShowingCase.Export:

                    // Export copies the stored commissioning flags from Description into the
                    // settings-group check boxes so they can be edited. The report type is copied
                    // into the combo below.
                    MIRENOSaveProjectcheckBox.Checked = MyParentClass.Description.MIRENOSaveProject;
                    MIRENOSendConfigurationcheckBox.Checked = MyParentClass.Description.MIRENOSendConfiguration;
                    MIRENOSendPRFcheckBox.Checked = MyParentClass.Description.MIRENOSendPRF;
                    MIRENOSendPDFcheckBox.Checked = MyParentClass.Description.MIRENOSendPDF;
                    MIRENOSendSMFcheckBox.Checked = MyParentClass.Description.MIRENOSendSMF;
                    MIRENOGenerateMIRENOReportcheckBox.Checked = MyParentClass.Description.MIRENOGenerateMIRENOReport;
                    MIRENOGenerateCompleteReportcheckBox.Checked = MyParentClass.Description.MIRENOGenerateCompleteReport;
                    MIRENOLockConfigurationcheckBox.Checked = MyParentClass.Description.MIRENOLockConfiguration;
                    PMTCPcheckBox.Checked = MyParentClass.Description.MIRENOAllowCP;

                    MIRENOGenerateMIRENOReportcomboBox.SelectedItem = MyParentClass.Description.MIRENOGenerateMIRENOReportType;

                    MIRENOSettingsgroupBox.Visible = true;
                    // The group is placed 200 pixels to the right of the export panel's left edge.
                    // With Exportpanel.Left at 12, it ends up at 212.
                    MIRENOSettingsgroupBox.Left = Exportpanel.Left + 200;

                    //Image
                    DataDoc.Picstream = new MemoryStream();

                    // Picstream stays empty when the parent has no image. Export stores it as BMP,
                    // while MIRENO stores it as JPEG.
                    if (MyParentClass.PictureBoxImage != null)
                        MyParentClass.PictureBoxImage.Save(DataDoc.Picstream, System.Drawing.Imaging.ImageFormat.Bmp);



                    //GUI special
                    saveToolStripMenuItem.Visible = saveToolStripMenuItem.Enabled =
                    saveAsToolStripMenuItem.Visible = saveAsToolStripMenuItem.Enabled =
                    toolStripMenuItem1.Visible =
                    editToolStripMenuItem.Visible = editToolStripMenuItem.Enabled = true;
                    // Every edit-menu entry and every grid context entry is switched on. The
                    // reset-to-original entries are then hidden again in both menus.
                    foreach (ToolStripItem item in editToolStripMenuItem.DropDownItems)
                    {
                        item.Visible = item.Enabled = true;
                    }
                    foreach (ToolStripItem item in GridcontextMenuStrip.Items)
                    {
                        item.Visible = item.Enabled = true;
                    }
                    resetToOriginalSelectedToolStripMenuItemContext.Visible = resetToOriginalSelectedToolStripMenuItem.Visible =
                    resetToOriginalGlobalToolStripMenuItemContext.Visible = resetToOriginalGlobalToolStripMenuItem.Visible = false;

                    // Export offers validate-and-save, export generation and report generation in
                    // the menu.
                    validateAndSaveToolStripMenuItem.Visible = validateAndSaveToolStripMenuItem.Enabled =
                    generateExportToolStripMenuItem.Visible = generateExportToolStripMenuItem.Enabled =
                    generateReportToolStripMenuItem.Visible = generateReportToolStripMenuItem.Enabled = true;

                    // The matching toolbar buttons are send configuration, validate-and-save and
                    // generate report.
                    SendConfigtoolStripButton.Visible = SendConfigtoolStripButton.Enabled =
                    ValidateAndSavetoolStripButton.Visible = ValidateAndSavetoolStripButton.Enabled =
                    GenerateReporttoolStripButton.Visible = GenerateReporttoolStripButton.Enabled = true;

                    // The activate, deactivate, undo and reset actions in both the main and
                    // context menus are usable only while the device is not locked. The reset
                    // entries get this Enabled value even though they were hidden above.
                    activateSelectedToolStripMenuItem.Enabled = activateSelectedToolStripMenuItemContext.Enabled =
                    activateAllToolStripMenuItem.Enabled = activateAllToolStripMenuItemContext.Enabled =
                    activateGlobalToolStripMenuItem.Enabled = activateGlobalToolStripMenuItemContext.Enabled =
                    deactivateSelectedToolStripMenuItem.Enabled = deactivateSelectedToolStripMenuItemContext.Enabled =
                    deactivateAllToolStripMenuItem.Enabled = deactivateAllToolStripMenuItemContext.Enabled =
                    deactivateGlobalToolStripMenuItem.Enabled = deactivateGlobalToolStripMenuItemContext.Enabled =
                    undoSelectedToolStripMenuItem.Enabled = UndoselectedtoolStripMenuItemContext.Enabled =
                    undoGlobalToolStripMenuItem.Enabled = undoGlobalToolStripMenuItemContext.Enabled =
                    resetToOriginalSelectedToolStripMenuItem.Enabled = resetToOriginalSelectedToolStripMenuItemContext.Enabled =
                    resetToOriginalGlobalToolStripMenuItem.Enabled = resetToOriginalGlobalToolStripMenuItemContext.Enabled = !Device.IsLocked;

                    // A locked device hides ActiveColumn, makes the grid read-only and shows the
                    // lock picture. An unlocked device gives the opposite.
                    ParametersdataGridView.Columns["ActiveColumn"].Visible = !Device.IsLocked;
                    LockpictureBox.Visible = ParametersdataGridView.ReadOnly = Device.IsLocked;

                    // Export shows diagnosis and scope only in debug mode. Otherwise their tab
                    // pages are removed, and nothing in this method adds them back, so a later
                    // call in debug mode does not restore them.
                    if (Device.DebugMode)
                    {
                        diagnosisToolStripMenuItem.Visible =
                        scopeToolStripMenuItem.Visible = true;

                        DiagnosistoolStripButton.Visible =
                        ScopetoolStripButton.Visible =
                        toolStripSeparator1.Visible = true;
                    }
                    else
                    {
                        MaintabControl.TabPages.Remove(DiagtabPage);
                        MaintabControl.TabPages.Remove(ScopetabPage);
                    }
                    //Report
                    MIRENOGenerateMIRENOReportcheckBox_CheckedChanged(null, new EventArgs());
                    // The check-box handler above runs first, so the dependent controls match the
                    // value just loaded. When Config.PDFReport is set, the report-type combo is
                    // then hidden regardless of that handler.
                    if (Config.PDFReport)
                    {
                        MIRENOGenerateMIRENOReportcomboBox.Visible = false;
                    }
                    break;
                #endregion
                #region MIRENO
                case Config.ShowingCase.MIRENO:
                    // In MIRENO mode the lock check boxes are hidden. The locks are applied instead
                    // as ReadOnly on the text boxes below.
                    InstallationcheckBox.Visible =
                    CustomercheckBox.Visible =
                    SuppliercheckBox.Visible =
                    InstallercheckBox.Visible =
                    VersioncheckBox.Visible =
                    PhonecheckBox1.Visible = PhonecheckBox2.Visible = PhonecheckBox3.Visible = PhonecheckBox4.Visible =
                    AKZcheckBox.Visible =
                    FaxcheckBox1.Visible = FaxcheckBox2.Visible = FaxcheckBox3.Visible = FaxcheckBox4.Visible =
                    FunctionalcharacteristiccheckBox.Visible =
                    EndCustomercheckBox.Visible =
                    LabellingcheckBox.Visible =
                    LocationcheckBox.Visible =
                    InstallercheckBox_Des.Visible =
                    ConfigurationcheckBox.Visible =
                    DatecheckBox.Visible =
                    HardwarecheckBox.Visible =
                    DesccheckBox.Visible = false;



                    // Each report link appears only when the parent holds the matching report.
                    if (MyParentClass.ValidationReport != null) MIRENO_ValidationReportOpen.Visible = true;
                    if (MyParentClass.ExportReport != null) MIRENO_ExportReportOpen.Visible = true;
                    // When the customer may not change the commissioning options, the stored
                    // choices are loaded and fixed. When MIRENOAllowCP is set, this method leaves the
                    // P_ check boxes as they are.
                    if (!MyParentClass.Description.MIRENOAllowCP)
                    {
                        P_SavecheckBox.Checked = MyParentClass.Description.MIRENOSaveProject;
                        P_ConfigcheckBox.Checked = MyParentClass.Description.MIRENOSendConfiguration;
                        P_SendPRFcheckBox.Checked = MyParentClass.Description.MIRENOSendPRF;
                        P_SendPDFcheckBox.Checked = MyParentClass.Description.MIRENOSendPDF;
                        P_SendSMFcheckBox.Checked = MyParentClass.Description.MIRENOSendSMF;
                        P_GenerateMIRENOReportcheckBox.Checked = MyParentClass.Description.MIRENOGenerateMIRENOReport;
                        P_GenerateCompleteReportcheckBox.Checked = MyParentClass.Description.MIRENOGenerateCompleteReport;
                        // The complete-report choice is forced off when either the validation
                        // report or the export report is missing, even if it was stored as on.
                        if (MyParentClass.ValidationReport == null || MyParentClass.ExportReport == null)
                            P_GenerateCompleteReportcheckBox.Checked = false;
                        P_LockcheckBox.Checked = MyParentClass.Description.MIRENOLockConfiguration;

                        P_MIRENOReportTypecomboBox.SelectedItem = MyParentClass.Description.MIRENOGenerateMIRENOReportType;
                    }
                    // The allow-customer-change option belongs to the Export settings and is
                    // hidden here.
                    PMTCPcheckBox.Visible = false;

                    // Without a loaded, known configuration, this block is skipped. The P_
                    // controls then keep their earlier Enabled state and positions, and their
                    // checks are not cleared for missing tables.
                    if (MyParentClass.IsConfigLoaded && !Device.UnknownStruct)
                    {
                        // The chain ends in MIRENOAllowCP, so all these options are editable only
                        // when the customer is allowed to change them. The report-type combo and
                        // the report check box are also shown only then.
                        P_SavecheckBox.Enabled =
                        P_ConfigcheckBox.Enabled =
                        P_SendPRFcheckBox.Enabled =
                        P_SendPDFcheckBox.Enabled =
                        P_SendSMFcheckBox.Enabled =
                        P_GenerateMIRENOReportcheckBox.Enabled =
                        P_MIRENOReportTypecomboBox.Enabled =
                        P_ReportTypecomboBox.Visible =
                        P_ReportTypecomboBox.Enabled =
                        P_GenerateReportcheckBox.Visible =
                        P_GenerateReportcheckBox.Enabled =
                        P_GenerateCompleteReportcheckBox.Enabled =
                        P_LockcheckBox.Enabled = MyParentClass.Description.MIRENOAllowCP;
                        if (!MyParentClass.Description.MIRENOAllowCP)
                        {
                            // Without MIRENOAllowCP the separate report option is hidden, so the
                            // complete-report row moves up into its slot. With MIRENOAllowCP it sits
                            // one 23-pixel row below. Example: with P_GenerateReportcheckBox.Top
                            // at 100, the complete-report row goes to 100 when not allowed and to
                            // 123 when allowed.
                            P_CompleteReportOpen.Top = P_GenerateCompleteReportcheckBox.Top = P_GenerateReportcheckBox.Top;
                            // Clearing the hidden report check means no separate report stays
                            // requested while the customer may not change options.
                            P_GenerateReportcheckBox.Checked = false;
                        }
                        else
                        {
                            P_CompleteReportOpen.Top = P_GenerateCompleteReportcheckBox.Top = P_GenerateReportcheckBox.Top + 23;
                        }
                        // The lock row always sits 23 pixels below the complete-report row. In the
                        // example above, it goes to 123 when not allowed and to 146 when allowed.
                        P_LockcheckBox.Top = P_GenerateCompleteReportcheckBox.Top + 23;
                        // A table the parent does not hold can never be sent. These checks run
                        // after the MIRENOAllowCP enabling above, so they override it and also clear
                        // any stored choice.
                        if (MyParentClass.PDF == null)
                        {
                            P_SendPDFcheckBox.Enabled = false;
                            P_SendPDFcheckBox.Checked = false;
                        }
                        if (MyParentClass.PRF == null)
                        {
                            P_SendPRFcheckBox.Enabled = false;
                            P_SendPRFcheckBox.Checked = false;
                        }
                        if (MyParentClass.SMF == null)
                        {
                            P_SendSMFcheckBox.Enabled = false;
                            P_SendSMFcheckBox.Checked = false;
                        }

                    }

                    // As in Export, PDFReport hides the report-type combo of the settings group,
                    // although that group stays hidden in this mode.
                    if (Config.PDFReport)
                    {
                        MIRENOGenerateMIRENOReportcomboBox.Visible = false;
                    }
                    // Only this branch sets ReadOnly on the description text boxes. Export and
                    // Device leave ReadOnly as it was, so values from an earlier MIRENO call carry
                    // over.
                    InstallertextBox.ReadOnly = MyParentClass.Description.InstallerLock;
                    CustomertextBox.ReadOnly = MyParentClass.Description.CustomerLock;
                    SuppliertextBox.ReadOnly = MyParentClass.Description.SupplierLock;
                    InstallationtextBox.ReadOnly = MyParentClass.Description.InstallationLock;

                    VersiontextBox.ReadOnly = MyParentClass.Description.VersionLock;
                    PhonetextBox1.ReadOnly = MyParentClass.Description.PhoneLock1;
                    PhonetextBox2.ReadOnly = MyParentClass.Description.PhoneLock2;
                    PhonetextBox3.ReadOnly = MyParentClass.Description.PhoneLock3;
                    PhonetextBox4.ReadOnly = MyParentClass.Description.PhoneLock4;
                    AKZtextBox.ReadOnly = MyParentClass.Description.AKZLock;
                    FaxtextBox1.ReadOnly = MyParentClass.Description.FaxLock1;
                    FaxtextBox2.ReadOnly = MyParentClass.Description.FaxLock2;
                    FaxtextBox3.ReadOnly = MyParentClass.Description.FaxLock3;
                    FaxtextBox4.ReadOnly = MyParentClass.Description.FaxLock4;
                    FunctionalcharacteristictextBox.ReadOnly = MyParentClass.Description.FunctionalCharacteristicLock;
                    DesctextBox.ReadOnly = MyParentClass.Description.DescLock;
                    EndCustomertextBox.ReadOnly = MyParentClass.Description.EndCustomerLock;
                    LabellingtextBox.ReadOnly = MyParentClass.Description.LabellingLock;
                    LocationtextBox.ReadOnly = MyParentClass.Description.LocationLock;
                    InstallertextBox_Des.ReadOnly = MyParentClass.Description.InstallerDescLock;
                    ConfigurationtextBox.ReadOnly = MyParentClass.Description.ConfigurationLock;
                    DatetextBox.ReadOnly = MyParentClass.Description.DateLock;
                    HardwaretextBox.ReadOnly = MyParentClass.Description.HardwareLock;

                    //GUI special
                    //Image
                    
                    if (MyParentClass.PictureBoxImage != null)
                    {
                        // The logo is first saved as JPEG into a fresh Picstream, and only then is
                        // white made transparent on the bitmap, so the stored copy keeps its
                        // original colours. The cast requires the parent's image to be a Bitmap.
                        LogopictureBox.Image = MyParentClass.PictureBoxImage;
                        DataDoc.Picstream = new MemoryStream();
                        if (LogopictureBox.Image != null)
                        {
                            LogopictureBox.Image.Save(DataDoc.Picstream, System.Drawing.Imaging.ImageFormat.Jpeg);
                            ((Bitmap)LogopictureBox.Image).MakeTransparent(Color.FromArgb(255, 255, 255));
                            LogopictureBox.BackColor = Color.Transparent;
                        }
                    }

                    // The always-on-top entry from the common set is hidden in MIRENO.
                    alwaysOnTopToolStripMenuItem.Visible = false;

                    // MIRENO exposes the file, send, read, recovery, report and lock commands. The
                    // lock-values items are enabled here, but the ApplyLock block decides their
                    // visibility.
                    saveToolStripMenuItem.Visible = saveToolStripMenuItem.Enabled = 
                    saveAsToolStripMenuItem.Visible = saveAsToolStripMenuItem.Enabled =
                    openToolStripMenuItem.Visible = openToolStripMenuItem.Enabled =
                    toolStripMenuItem1.Visible =
                    sendConfigToolStripMenuItem.Visible =
                    toolStripSeparator2.Visible =
                    diagnosisToolStripMenuItem.Visible = scopeToolStripMenuItem.Visible =
                    toolStripMenuItem5.Visible =
                    sendToolStripMenuItem.Visible =
                    readToolStripMenuItem.Visible =
                    toolStripMenuItem7.Visible =
                    recoverFromDeviceToolStripMenuItem.Visible = recoverFromDeviceToolStripMenuItem.Enabled =
                    generateMIRENOReportToolStripMenuItem.Visible =
                    lockConfigToolStripMenuItem.Visible =
                    generateReportToolStripMenuItem.Visible =
                    editToolStripMenuItem.Visible = editToolStripMenuItem.Enabled =
                    lockValuesToolStripMenuItem.Enabled =
                    LockValuestoolStripButton.Enabled = true;

                    // These are the toolbar counterparts of the commands shown above. The startup
                    // parameters below can still hide scope and diagnosis.
                    DiagnosistoolStripButton.Visible =
                    ScopetoolStripButton.Visible =
                    toolStripSeparator1.Visible =
                    SendConfigtoolStripButton.Visible =
                    GenerateMIRENOReporttoolStripButton.Visible =
                    LockConfigurationtoolStripButton.Visible =
                    GenerateReporttoolStripButton.Visible = true;

                    // Value editing, select-all, undo and reset entries are made visible in both
                    // menus. Their Enabled state for undo and reset follows Locked further down.
                    changeValueToolStripMenuItem.Visible = changeValueToolStripMenuItem.Enabled =
                    changeValueToolStripMenuItemContext.Visible = changeValueToolStripMenuItemContext.Enabled =
                    selectAllToolStripMenuItem.Visible = selectAllToolStripMenuItem.Enabled =
                    SelectAlltoolStripMenuItemContext.Visible = SelectAlltoolStripMenuItemContext.Enabled =
                    undoSelectedToolStripMenuItem.Visible = UndoselectedtoolStripMenuItemContext.Visible =
                    undoGlobalToolStripMenuItem.Visible = undoGlobalToolStripMenuItemContext.Visible =
                    toolStripMenuItem8.Visible =
                    toolStripMenuItem2.Visible =
                    toolStripMenuItem3.Visible =
                    toolStripMenuItem11.Visible =
                    toolStripSeparator3.Visible =
                    toolStripSeparator4.Visible =
                    toolStripSeparator5.Visible =
                    resetToOriginalSelectedToolStripMenuItem.Visible = resetToOriginalSelectedToolStripMenuItemContext.Visible =
                    resetToOriginalGlobalToolStripMenuItem.Visible = resetToOriginalGlobalToolStripMenuItemContext.Visible = true;

                    if (ApplyLock)
                    {
                        // Locked receives the IsValuesLocked value that was assigned, not the menu
                        // item's Visible getter. It therefore holds the lock state even while the
                        // menu is not on screen.
                        Locked = unlockValuesToolStripMenuItem.Visible = MyParentClass.IsValuesLocked;
                        // The lock item is relabelled as a password change. It is hidden while
                        // values are locked, and this method does not set its visibility when no
                        // configuration is loaded.
                        lockValuesToolStripMenuItem.Text = FastTranslate.Translate("Change lock password", MyParentClass.languageID);
                        if (MyParentClass.IsConfigLoaded)
                            lockValuesToolStripMenuItem.Visible = !Locked;
                    }

                    // When ApplyLock is false, Locked keeps the value from an earlier call, so
                    // undo and reset follow the lock state that was last read.
                    undoSelectedToolStripMenuItem.Enabled = UndoselectedtoolStripMenuItemContext.Enabled =
                    undoGlobalToolStripMenuItem.Enabled = undoGlobalToolStripMenuItemContext.Enabled =
                    resetToOriginalSelectedToolStripMenuItem.Enabled = resetToOriginalSelectedToolStripMenuItemContext.Enabled =
                    resetToOriginalGlobalToolStripMenuItem.Enabled = resetToOriginalGlobalToolStripMenuItemContext.Enabled = !Locked;
                    // The startup parameters are checked after the mode's own settings, so they
                    // override them for scope and diagnosis.
                    if (MyParentClass.StartupParameter.DisableScope)
                    {
                        ScopetoolStripButton.Visible =
                        scopeToolStripMenuItem.Visible = false;
                    }
                    if (MyParentClass.StartupParameter.DisableDiagnosis)
                    {
                        diagnosisToolStripMenuItem.Visible =
                        DiagnosistoolStripButton.Visible = false;
                    }


                    break;
                #endregion
                #region Device
                case Config.ShowingCase.Device:
                    // Device mode resets the title to the translated label, and the end of the
                    // method extends it.
                    this.Text = FastTranslate.Translate("Device Interface", MyParentClass.languageID);

                    // Compact and Modular devices each get their own icon. Any other type keeps
                    // the current icon unless the vendor check below replaces it.
                    switch (MyParentClass.Device_Type)
                    {
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                            this.Icon = Properties.Resources.Icon;
                            break;
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                            this.Icon = Properties.Resources.Icon100;
                            break;
                    }
                    // When extended startup parameters exist, their DeviceTitle is appended after
                    // a dash.
                    if (MyParentClass.StartupParameter_Ex != null)
                        this.Text = this.Text + " - " + MyParentClass.StartupParameter_Ex.DeviceTitle;
                    // VendorID 2 replaces whichever icon was chosen above, for either device type.
                    if (MyParentClass.VendorID == (ushort)2)
                    {
                        this.Icon = Properties.Resources.IconSEW;
                    }
                    //GUI special
                    MaintabControl.TabPages.Remove(ParameterstabPage);
                    // With ProjecttabPage removed, the PRF/SMF handling at the end appends that
                    // tab at the end of the collection instead of inserting it before
                    // ProjecttabPage.
                    MaintabControl.TabPages.Remove(ProjecttabPage);

                    // Device mode shows the send, read, diagnosis, scope, report and lock
                    // commands, without the edit, save or open menus.
                    sendConfigToolStripMenuItem.Visible =
                    toolStripSeparator2.Visible =
                    diagnosisToolStripMenuItem.Visible = scopeToolStripMenuItem.Visible =
                    toolStripMenuItem5.Visible =
                    sendToolStripMenuItem.Visible =
                    readToolStripMenuItem.Visible =
                    generateReportToolStripMenuItem.Visible =
                    lockConfigToolStripMenuItem.Visible = true;

                    SendConfigtoolStripButton.Visible =
                    DiagnosistoolStripButton.Visible =
                    ScopetoolStripButton.Visible =
                    toolStripSeparator1.Visible =
                    GenerateReporttoolStripButton.Visible =
                    LockConfigurationtoolStripButton.Visible = true;
                    // As in MIRENO, the startup parameters override the scope and diagnosis items
                    // shown just above.
                    if (MyParentClass.StartupParameter.DisableScope)
                    {
                        ScopetoolStripButton.Visible =
                        scopeToolStripMenuItem.Visible = false;
                    }
                    if (MyParentClass.StartupParameter.DisableDiagnosis)
                    {
                        diagnosisToolStripMenuItem.Visible =
                        DiagnosistoolStripButton.Visible = false;
                    }

                    break;
                    #endregion
            }

            #region Main
            // With null arguments this refreshes the panels for the node selected above, or for
            // none when the tree is empty. Below it, the PRF/SMF tab is dropped when the parent
            // holds neither table. Otherwise it is put back in front of ProjecttabPage if it is
            // missing, or at the end when ProjecttabPage is not in the collection.
            ElementstreeView_AfterSelect(null, null);



            //prf/smf
            if (MyParentClass.PRF == null && MyParentClass.SMF == null)
                MaintabControl.TabPages.Remove(PrfSmftabPage);
            else
                if (!MaintabControl.TabPages.Contains(PrfSmftabPage))
                {
                    // Example: with ProjecttabPage at index 2, the PRF/SMF tab is inserted at
                    // index 2 and ProjecttabPage moves to index 3.
                    if (MaintabControl.TabPages.Contains(ProjecttabPage))
                        MaintabControl.TabPages.Insert(MaintabControl.TabPages.IndexOf(ProjecttabPage), PrfSmftabPage);
                    else
                        MaintabControl.TabPages.Add(PrfSmftabPage);
                }


            //Runtime
            DeviceLock(true);

            //GUI


            this.Text = this.Text + " " + FastTranslate.Translate(MyParentClass.Device_Type.ToString(), MyParentClass.languageID);
            // The translated device-type name is appended to the title. The input file name
            // follows after a dash only outside Device mode and only when it is not empty, so
            // inputFilename must not be null.
            if (MyParentClass.inputFilename.Length > 0 && Config.FormCase != Config.ShowingCase.Device)
                this.Text = this.Text + " - " + MyParentClass.inputFilename;
            #endregion
        }
    }
}
