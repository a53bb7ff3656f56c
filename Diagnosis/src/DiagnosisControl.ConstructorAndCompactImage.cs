/*
 * Shows diagnostic data for a connected controller in a WinForms user control: it builds the tab
 * layout, fills two grids with the compact process image, and holds buffers for the data read from
 * the device. The constructor runs InitializeComponent first, creates the refresh thread without
 * starting it, removes the encoder tabs on request, and then calls init_Compact_Text.
 * ShowProcessImage_Compact writes each input and output of the image into column 2 of a fixed grid
 * row. HideProcessImage puts back the empty text. The buffers in the Kommunikation region are
 * created with the control, so they are not null from construction on.
 */
using static ConnectionClassLibrary.ConnectionConfig;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl
    {
        #region Parameter

        /// <summary>
        /// These settings are public fields, not properties, so a caller can change them at any
        /// time without any event being raised; the flags start true and both factors start at 1.
        /// </summary>
        public bool SerialNumberVisible = true;
        public bool Hold = true;
        public long VFactor = 1;
        public long PFactor = 1;
        
        #endregion
        #region Steuersequenz

        /// <summary>
        /// Starts at 1 when the control is built; nothing in this part changes it.
        /// </summary>
        private short CurrentEnheit = 1;
        #endregion
        #region Funktionsbaustein

        /// <summary>
        /// Links a function block to its grid row. Being a class, entries taken out of FBIndexes
        /// are references, so changing a field changes the entry stored in the list.
        /// </summary>
        private class FunctionBlockIndex
        {
            /// <summary>
            /// The function block this entry describes.
            /// </summary>
            public FunctionBlockStruct FB;
            /// <summary>
            /// The grid row that shows FB, kept so the row can be found again without searching the
            /// grid.
            /// </summary>
            public DataGridViewRow row;
            /// <summary>
            /// A flag that lets entries be marked first and taken out of FBIndexes later, instead
            /// of being removed while the list is being walked.
            /// </summary>
            public bool MarkedForRemove;
        }

        /// <summary>
        /// Starts empty and holds one entry for each function block that is linked to a grid row.
        /// </summary>
        private List<FunctionBlockIndex> FBIndexes = new List<FunctionBlockIndex>();
        /// <summary>
        /// Public and created with the control, so callers can add or remove listeners directly on
        /// the list.
        /// </summary>
        public List<FunctionBlockEvent> m_listeners = new List<FunctionBlockEvent>();
        #endregion
        #region Konstruktor

        /// <summary>
        /// By default all tabs stay visible; passing true hides the two encoder tab pages for this
        /// instance only.
        /// </summary>
        public DiagnosisControl(bool DisableEncoders = false)
            : base()
        {
            // Must come first, because the tab control, tab pages, labels and grids used below are
            // created here.
            this.InitializeComponent();

            // The thread is only created here and not started. A Thread object can be started only
            // once, so running the refresh again after it has stopped needs a new Thread.
            DiagRefresh = new Thread(RefreshHandle);

            // The Contains checks make each removal happen only when the page is still in the
            // collection.
            if (DisableEncoders)
            {
                if (DiagtabControl.TabPages.Contains(EncoderInterfacetabPage))
                    DiagtabControl.TabPages.Remove(EncoderInterfacetabPage);
                if (DiagtabControl.TabPages.Contains(EncoderPositiontabPage))
                    DiagtabControl.TabPages.Remove(EncoderPositiontabPage);
            }
            // Runs after the tabs are set up, so it sees the reduced tab set when encoders are
            // disabled.
            init_Compact_Text();
        }
        #endregion
        #region User-Interface

        /// <summary>
        /// Puts the two labels back to their translated prefix with no value, and writes "-" into
        /// column 2 of every row of both grids. It walks all rows, so unlike
        /// ShowProcessImage_Compact it does not depend on how many rows a grid has.
        /// </summary>
        public void HideProcessImage()
        {
            PIIDlabel.Text = FastTranslate.Translate("Process ID: ", CLanguageID);
            PITickerlabel.Text = FastTranslate.Translate("Ticker: ", CLanguageID);
            // Only column 2, the value column, is cleared; the other cells of each row are left as
            // they are.
            foreach (DataGridViewRow Row in PAEdataGridView.Rows)
                Row.Cells[2].Value = "-";
            foreach (DataGridViewRow Row in PAAdataGridView.Rows)
                Row.Cells[2].Value = "-";
        }

        /// <summary>
        /// Writes every field of the image into column 2 of a fixed grid row, so each row index
        /// stands for one image field. The PAE grid needs at least 61 rows and the PAA grid at
        /// least 89, or indexing a row throws. Because it sets control properties, it has to run on
        /// the thread that owns the control.
        /// </summary>
        public void ShowProcessImage_Compact(ProzessabbildA_Compact_Typ PI)
        {
            // With a null image nothing changes, and the grids keep whatever they showed before.
            if (PI == null)
                return;

            // "X" formats in hex without padding; for example an ID of 255 shows as "FF" and 4096
            // as "1000".
            PIIDlabel.Text = FastTranslate.Translate("Process ID: ", CLanguageID) + PI.ID.ToString("X");
            PITickerlabel.Text = FastTranslate.Translate("Ticker: ", CLanguageID) + PI.Ticker.ToString();
            // Without PAE the labels are already updated but neither grid is touched. PAA is not
            // shown either, because its check comes only after this return.
            if (PI.PAE == null)
                return;

            // In every grid row the value's own field is formatted into column 2, which is what
            // HideProcessImage resets to "-".
            PAEdataGridView.Rows[0].Cells[2].Value = PI.PAE.Config_ID.ToString("X");
            // "X2" pads to at least two hex digits but does not cut longer values: 5 shows as
            // "05", 26 as "1A" and 419 as "1A3".
            PAEdataGridView.Rows[1].Cells[2].Value = PI.PAE.DriveBASE.ToString("X2");
            PAEdataGridView.Rows[2].Cells[2].Value = PI.PAE.DriveJSS.ToString("X2");
            PAEdataGridView.Rows[3].Cells[2].Value = PI.PAE.EA2_In8.ToString("X2");
            PAEdataGridView.Rows[4].Cells[2].Value = PI.PAE.DriveEMU.ToString("X2");
            PAEdataGridView.Rows[5].Cells[2].Value = PI.PAE.DrivePSC.ToString("X2");
            PAEdataGridView.Rows[6].Cells[2].Value = PI.PAE.DriveESS.ToString("X2");
            PAEdataGridView.Rows[7].Cells[2].Value = PI.PAE.DriveZSC.ToString("X2");
            PAEdataGridView.Rows[8].Cells[2].Value = PI.PAE.DriveOLC.ToString("X2");
            PAEdataGridView.Rows[9].Cells[2].Value = PI.PAE.DriveELC.ToString("X2");
            PAEdataGridView.Rows[10].Cells[2].Value = PI.PAE.DriveMSC.ToString("X2");
            PAEdataGridView.Rows[11].Cells[2].Value = PI.PAE.DriveDMC.ToString("X2");
            PAEdataGridView.Rows[12].Cells[2].Value = PI.PAE.DriveAMC.ToString("X2");
            PAEdataGridView.Rows[13].Cells[2].Value = PI.PAE.DriveSF.ToString("X2");
            PAEdataGridView.Rows[14].Cells[2].Value = PI.PAE.DI8.ToString("X2");
            PAEdataGridView.Rows[15].Cells[2].Value = PI.PAE.DI16.ToString("X2");
            PAEdataGridView.Rows[16].Cells[2].Value = PI.PAE.DI24.ToString("X2");
            PAEdataGridView.Rows[17].Cells[2].Value = PI.PAE.DI32.ToString("X2");
            PAEdataGridView.Rows[18].Cells[2].Value = PI.PAE.PLCTimer16.ToString("X2");
            PAEdataGridView.Rows[19].Cells[2].Value = PI.PAE.Reserve1.ToString("X2");
            PAEdataGridView.Rows[20].Cells[2].Value = PI.PAE.StartelementTimer.ToString("X2");
            PAEdataGridView.Rows[21].Cells[2].Value = PI.PAE.AusgangZweihandTimer.ToString("X2");
            PAEdataGridView.Rows[22].Cells[2].Value = PI.PAE.Startelement.ToString("X2");
            PAEdataGridView.Rows[23].Cells[2].Value = PI.PAE.Anlauftest.ToString("X2");
            PAEdataGridView.Rows[24].Cells[2].Value = PI.PAE.PLCTimer.ToString("X2");
            PAEdataGridView.Rows[25].Cells[2].Value = PI.PAE.DriveTTS.ToString("X2");
            // The analog inputs, accelerations, limits, positions and speeds in rows 26 to 41 are
            // shown in decimal with no format string, not in hex. Each array needs at least as
            // many elements as the highest index read from it.
            PAEdataGridView.Rows[26].Cells[2].Value = PI.PAE.AIn[0].ToString();
            PAEdataGridView.Rows[27].Cells[2].Value = PI.PAE.AIn[1].ToString();
            PAEdataGridView.Rows[28].Cells[2].Value = PI.PAE.AIn[2].ToString();
            PAEdataGridView.Rows[29].Cells[2].Value = PI.PAE.AIn[3].ToString();
            PAEdataGridView.Rows[30].Cells[2].Value = PI.PAE.SysAcc[0].ToString();
            PAEdataGridView.Rows[31].Cells[2].Value = PI.PAE.SysAcc[1].ToString();
            PAEdataGridView.Rows[32].Cells[2].Value = PI.PAE.Limit20[0].ToString();
            PAEdataGridView.Rows[33].Cells[2].Value = PI.PAE.Limit20[1].ToString();
            PAEdataGridView.Rows[34].Cells[2].Value = PI.PAE.Position20[0].ToString();
            PAEdataGridView.Rows[35].Cells[2].Value = PI.PAE.Position20[1].ToString();
            PAEdataGridView.Rows[36].Cells[2].Value = PI.PAE.BG20[0].ToString();
            PAEdataGridView.Rows[37].Cells[2].Value = PI.PAE.BG20[1].ToString();
            PAEdataGridView.Rows[38].Cells[2].Value = PI.PAE.StopDistanz20[0].ToString();
            PAEdataGridView.Rows[39].Cells[2].Value = PI.PAE.StopDistanz20[1].ToString();
            PAEdataGridView.Rows[40].Cells[2].Value = PI.PAE.SysSpeed[0].ToString();
            PAEdataGridView.Rows[41].Cells[2].Value = PI.PAE.SysSpeed[1].ToString();
            // From this row on the plain "X" format is used, so small values show without a
            // leading zero, for example 5 as "5".
            PAEdataGridView.Rows[42].Cells[2].Value = PI.PAE.AnalogAddierer.ToString("X");
            PAEdataGridView.Rows[43].Cells[2].Value = PI.PAE.EA_IN8.ToString("X");
            PAEdataGridView.Rows[44].Cells[2].Value = PI.PAE.EA_IN16.ToString("X");
            PAEdataGridView.Rows[45].Cells[2].Value = PI.PAE.StartelementTimer2.ToString("X");
            PAEdataGridView.Rows[46].Cells[2].Value = PI.PAE.EMU31_1_1[0].ToString("X");
            PAEdataGridView.Rows[47].Cells[2].Value = PI.PAE.EMU31_1_1[1].ToString("X");
            PAEdataGridView.Rows[48].Cells[2].Value = PI.PAE.EMU31_1_1[2].ToString("X");
            PAEdataGridView.Rows[49].Cells[2].Value = PI.PAE.EMU31_1_1[3].ToString("X");
            // DriveSMF is written in decimal, unlike the hex fields on either side of it.
            PAEdataGridView.Rows[50].Cells[2].Value = PI.PAE.DriveSMF.ToString();
            PAEdataGridView.Rows[51].Cells[2].Value = PI.PAE.PLCTimer24.ToString("X");
            PAEdataGridView.Rows[52].Cells[2].Value = PI.PAE.FunctionalInput[0].ToString("X");
            PAEdataGridView.Rows[53].Cells[2].Value = PI.PAE.FunctionalInput[1].ToString("X");
            PAEdataGridView.Rows[54].Cells[2].Value = PI.PAE.FunctionalInput[2].ToString("X");
            PAEdataGridView.Rows[55].Cells[2].Value = PI.PAE.FunctionalInput[3].ToString("X");
            PAEdataGridView.Rows[56].Cells[2].Value = PI.PAE.DriveDEM.ToString("X");
            PAEdataGridView.Rows[57].Cells[2].Value = PI.PAE.DriveGAM.ToString("X");
            PAEdataGridView.Rows[58].Cells[2].Value = PI.PAE.Reserve2[0].ToString("X");
            PAEdataGridView.Rows[59].Cells[2].Value = PI.PAE.Reserve2[1].ToString("X");
            PAEdataGridView.Rows[60].Cells[2].Value = PI.PAE.Reserve2[2].ToString("X");


            // When PAA is null the PAE grid has just been refreshed, but the PAA grid keeps its
            // old values.
            if (PI.PAA == null)
                return;

            // The output grid follows the same scheme: one image field per row, with the value in
            // column 2.
            PAAdataGridView.Rows[0].Cells[2].Value = PI.PAA.Config_ID.ToString("X");
            PAAdataGridView.Rows[1].Cells[2].Value = PI.PAA.DriveBASE.ToString("X2");
            PAAdataGridView.Rows[2].Cells[2].Value = PI.PAA.DriveJSS_EN.ToString("X2");
            PAAdataGridView.Rows[3].Cells[2].Value = PI.PAA.PLCTimer16_EN.ToString("X2");
            PAAdataGridView.Rows[4].Cells[2].Value = PI.PAA.DriveEMU_EN.ToString("X2");
            PAAdataGridView.Rows[5].Cells[2].Value = PI.PAA.DrivePSC_EN.ToString("X2");
            PAAdataGridView.Rows[6].Cells[2].Value = PI.PAA.DriveESS_EN.ToString("X2");
            PAAdataGridView.Rows[7].Cells[2].Value = PI.PAA.DriveZSC_EN.ToString("X2");
            PAAdataGridView.Rows[8].Cells[2].Value = PI.PAA.DriveOLC_EN.ToString("X2");
            PAAdataGridView.Rows[9].Cells[2].Value = PI.PAA.DriveELC_EN.ToString("X2");
            PAAdataGridView.Rows[10].Cells[2].Value = PI.PAA.DriveMSC_EN.ToString("X2");
            PAAdataGridView.Rows[11].Cells[2].Value = PI.PAA.DriveDMC_EN.ToString("X2");
            PAAdataGridView.Rows[12].Cells[2].Value = PI.PAA.DriveAMC_EN.ToString("X2");
            PAAdataGridView.Rows[13].Cells[2].Value = PI.PAA.DriveSF_EN.ToString("X2");
            PAAdataGridView.Rows[14].Cells[2].Value = PI.PAA.DO8.ToString("X2");
            PAAdataGridView.Rows[15].Cells[2].Value = PI.PAA.HW_Output.ToString("X2");
            PAAdataGridView.Rows[16].Cells[2].Value = PI.PAA.PLCMerker.ToString("X2");
            PAAdataGridView.Rows[17].Cells[2].Value = PI.PAA.PLCTimer_EN.ToString("X2");
            // PLCMXMerker fills rows 18 to 63 in order, so the element index is the row minus 18
            // (row 18 shows element 0, row 63 shows element 45), and the array must have at least
            // 46 elements.
            PAAdataGridView.Rows[18].Cells[2].Value = PI.PAA.PLCMXMerker[0].ToString("X2");
            PAAdataGridView.Rows[19].Cells[2].Value = PI.PAA.PLCMXMerker[1].ToString("X2");
            PAAdataGridView.Rows[20].Cells[2].Value = PI.PAA.PLCMXMerker[2].ToString("X2");
            PAAdataGridView.Rows[21].Cells[2].Value = PI.PAA.PLCMXMerker[3].ToString("X2");
            PAAdataGridView.Rows[22].Cells[2].Value = PI.PAA.PLCMXMerker[4].ToString("X2");
            PAAdataGridView.Rows[23].Cells[2].Value = PI.PAA.PLCMXMerker[5].ToString("X2");
            PAAdataGridView.Rows[24].Cells[2].Value = PI.PAA.PLCMXMerker[6].ToString("X2");
            PAAdataGridView.Rows[25].Cells[2].Value = PI.PAA.PLCMXMerker[7].ToString("X2");
            PAAdataGridView.Rows[26].Cells[2].Value = PI.PAA.PLCMXMerker[8].ToString("X2");
            PAAdataGridView.Rows[27].Cells[2].Value = PI.PAA.PLCMXMerker[9].ToString("X2");
            PAAdataGridView.Rows[28].Cells[2].Value = PI.PAA.PLCMXMerker[10].ToString("X2");
            PAAdataGridView.Rows[29].Cells[2].Value = PI.PAA.PLCMXMerker[11].ToString("X2");
            PAAdataGridView.Rows[30].Cells[2].Value = PI.PAA.PLCMXMerker[12].ToString("X2");
            PAAdataGridView.Rows[31].Cells[2].Value = PI.PAA.PLCMXMerker[13].ToString("X2");
            PAAdataGridView.Rows[32].Cells[2].Value = PI.PAA.PLCMXMerker[14].ToString("X2");
            PAAdataGridView.Rows[33].Cells[2].Value = PI.PAA.PLCMXMerker[15].ToString("X2");
            PAAdataGridView.Rows[34].Cells[2].Value = PI.PAA.PLCMXMerker[16].ToString("X2");
            PAAdataGridView.Rows[35].Cells[2].Value = PI.PAA.PLCMXMerker[17].ToString("X2");
            PAAdataGridView.Rows[36].Cells[2].Value = PI.PAA.PLCMXMerker[18].ToString("X2");
            PAAdataGridView.Rows[37].Cells[2].Value = PI.PAA.PLCMXMerker[19].ToString("X2");
            PAAdataGridView.Rows[38].Cells[2].Value = PI.PAA.PLCMXMerker[20].ToString("X2");
            PAAdataGridView.Rows[39].Cells[2].Value = PI.PAA.PLCMXMerker[21].ToString("X2");
            PAAdataGridView.Rows[40].Cells[2].Value = PI.PAA.PLCMXMerker[22].ToString("X2");
            PAAdataGridView.Rows[41].Cells[2].Value = PI.PAA.PLCMXMerker[23].ToString("X2");
            PAAdataGridView.Rows[42].Cells[2].Value = PI.PAA.PLCMXMerker[24].ToString("X2");
            PAAdataGridView.Rows[43].Cells[2].Value = PI.PAA.PLCMXMerker[25].ToString("X2");
            PAAdataGridView.Rows[44].Cells[2].Value = PI.PAA.PLCMXMerker[26].ToString("X2");
            PAAdataGridView.Rows[45].Cells[2].Value = PI.PAA.PLCMXMerker[27].ToString("X2");
            PAAdataGridView.Rows[46].Cells[2].Value = PI.PAA.PLCMXMerker[28].ToString("X2");
            PAAdataGridView.Rows[47].Cells[2].Value = PI.PAA.PLCMXMerker[29].ToString("X2");
            PAAdataGridView.Rows[48].Cells[2].Value = PI.PAA.PLCMXMerker[30].ToString("X2");
            PAAdataGridView.Rows[49].Cells[2].Value = PI.PAA.PLCMXMerker[31].ToString("X2");
            PAAdataGridView.Rows[50].Cells[2].Value = PI.PAA.PLCMXMerker[32].ToString("X2");
            PAAdataGridView.Rows[51].Cells[2].Value = PI.PAA.PLCMXMerker[33].ToString("X2");
            PAAdataGridView.Rows[52].Cells[2].Value = PI.PAA.PLCMXMerker[34].ToString("X2");
            PAAdataGridView.Rows[53].Cells[2].Value = PI.PAA.PLCMXMerker[35].ToString("X2");
            PAAdataGridView.Rows[54].Cells[2].Value = PI.PAA.PLCMXMerker[36].ToString("X2");
            PAAdataGridView.Rows[55].Cells[2].Value = PI.PAA.PLCMXMerker[37].ToString("X2");
            PAAdataGridView.Rows[56].Cells[2].Value = PI.PAA.PLCMXMerker[38].ToString("X2");
            PAAdataGridView.Rows[57].Cells[2].Value = PI.PAA.PLCMXMerker[39].ToString("X2");
            PAAdataGridView.Rows[58].Cells[2].Value = PI.PAA.PLCMXMerker[40].ToString("X2");
            PAAdataGridView.Rows[59].Cells[2].Value = PI.PAA.PLCMXMerker[41].ToString("X2");
            PAAdataGridView.Rows[60].Cells[2].Value = PI.PAA.PLCMXMerker[42].ToString("X2");
            PAAdataGridView.Rows[61].Cells[2].Value = PI.PAA.PLCMXMerker[43].ToString("X2");
            PAAdataGridView.Rows[62].Cells[2].Value = PI.PAA.PLCMXMerker[44].ToString("X2");
            PAAdataGridView.Rows[63].Cells[2].Value = PI.PAA.PLCMXMerker[45].ToString("X2");
            // The Diag fields are not written in the order of their names. Rows 64 and 65 show
            // 17_24 and 25_32, and Diag_1_16 comes later at row 72, so the row order follows the
            // grid layout.
            PAAdataGridView.Rows[64].Cells[2].Value = PI.PAA.Diag_17_24.ToString("X2");
            PAAdataGridView.Rows[65].Cells[2].Value = PI.PAA.Diag_25_32.ToString("X2");

            PAAdataGridView.Rows[66].Cells[2].Value = PI.PAA.EnableEingangTimer.ToString("X2");
            PAAdataGridView.Rows[67].Cells[2].Value = PI.PAA.EnableEingangZweihandTimer.ToString("X2");
            PAAdataGridView.Rows[68].Cells[2].Value = PI.PAA.EnableStartelement.ToString("X2");
            PAAdataGridView.Rows[69].Cells[2].Value = PI.PAA.EnableAnlauftest.ToString("X2");
            PAAdataGridView.Rows[70].Cells[2].Value = PI.PAA.EAA1_8.ToString("X2");
            PAAdataGridView.Rows[71].Cells[2].Value = PI.PAA.EAA2_8.ToString("X2");
            PAAdataGridView.Rows[72].Cells[2].Value = PI.PAA.Diag_1_16.ToString("X2");
            PAAdataGridView.Rows[73].Cells[2].Value = PI.PAA.Diag_33_40.ToString("X2");
            PAAdataGridView.Rows[74].Cells[2].Value = PI.PAA.Diag_41_48.ToString("X2");
            PAAdataGridView.Rows[75].Cells[2].Value = PI.PAA.Diag_49_56.ToString("X2");
            PAAdataGridView.Rows[76].Cells[2].Value = PI.PAA.EnableEingangTimer2.ToString("X2");
            // As in the input grid, DriveSMF_EN is shown in decimal, not with "X2".
            PAAdataGridView.Rows[77].Cells[2].Value = PI.PAA.DriveSMF_EN.ToString();
            PAAdataGridView.Rows[78].Cells[2].Value = PI.PAA.PLCTimer24_EN.ToString("X2");
            PAAdataGridView.Rows[79].Cells[2].Value = PI.PAA.DriveEOS_EN.ToString("X2");
            PAAdataGridView.Rows[80].Cells[2].Value = PI.PAA.DriveDEM_EN.ToString("X2");
            PAAdataGridView.Rows[81].Cells[2].Value = PI.PAA.DrivePRF_EN.ToString("X2");
            PAAdataGridView.Rows[82].Cells[2].Value = PI.PAA.DriveGAM_EN.ToString("X2");
            // The six elements of Reserve1 fill the last six rows, 83 to 88, so the array needs at
            // least six entries.
            PAAdataGridView.Rows[83].Cells[2].Value = PI.PAA.Reserve1[0].ToString("X2");
            PAAdataGridView.Rows[84].Cells[2].Value = PI.PAA.Reserve1[1].ToString("X2");
            PAAdataGridView.Rows[85].Cells[2].Value = PI.PAA.Reserve1[2].ToString("X2");
            PAAdataGridView.Rows[86].Cells[2].Value = PI.PAA.Reserve1[3].ToString("X2");
            PAAdataGridView.Rows[87].Cells[2].Value = PI.PAA.Reserve1[4].ToString("X2");
            PAAdataGridView.Rows[88].Cells[2].Value = PI.PAA.Reserve1[5].ToString("X2");
        }
        #endregion
        #region Kommunikation

        /// <summary>
        /// The axis ID starts at 1, not 0.
        /// </summary>
        private byte CurrentAxisIDValue = 1;

        /// <summary>
        /// Starts as an empty list of strings.
        /// </summary>
        private List<string> Devices = new List<string>();

        /// <summary>
        /// One buffer for each image layout (compact, extended compact, modular and SCP), each
        /// created at construction so that it is not null before the first read.
        /// </summary>
        private ProzessabbildA_Compact_Typ PI_Compact = new ProzessabbildA_Compact_Typ();
        private ProzessabbildA_Compact_Typ_EX PI_Compact_EX = new ProzessabbildA_Compact_Typ_EX();
        private ProzessabbildA_Modular_Typ PI_Modular = new ProzessabbildA_Modular_Typ();
        private ProzessabbildA_SCP_Typ PI_SCP = new ProzessabbildA_SCP_Typ();

        /// <summary>
        /// System information buffers, one for each of the compact, modular and SCP layouts, also
        /// created with the control.
        /// </summary>
        private SystemInfo_Compact_Typ SI_Compact = new SystemInfo_Compact_Typ();
        private SystemInfo_Modular_Typ SI_Modular = new SystemInfo_Modular_Typ();
        private SystemInfo_SCP_Typ SI_SCP = new SystemInfo_SCP_Typ();

        /// <summary>
        /// These fields have the same names as their types. Inside the class, a bare
        /// MIRENO_CRC_Compact can therefore mean either the field or the type, and C# decides by
        /// how the name is used.
        /// </summary>
        private MIRENO_CRC_Compact MIRENO_CRC_Compact = new MIRENO_CRC_Compact();
        private MIRENO_CRC_Modular MIRENO_CRC_Modular = new MIRENO_CRC_Modular();

        /// <summary>
        /// Buffers for the speed encoder scope data and the encoder pass data, created up front
        /// like the other buffers.
        /// </summary>
        private Scope_SpeedEncoder_Typ SpeedEncoder = new Scope_SpeedEncoder_Typ();
        private PicEncoderPass1s_Typ PicEncoder = new PicEncoderPass1s_Typ();

        /// <summary>
        /// Further buffers for the GAM diagnosis, modular firmware information, SCP logbook and SCP
        /// field bus data, each created once with the control.
        /// </summary>
        private GAMDiagnosis_Typ GAMData = new GAMDiagnosis_Typ();
        private FirmwareInfo_Modular_Typ FirmwareInfo = new FirmwareInfo_Modular_Typ();
        private LogBook_SCP_Typ LogBook = new LogBook_SCP_Typ();
        private FBus_SCP_Typ FBus = new FBus_SCP_Typ();

        #endregion
    }
}
