/*
 * Copies one compact process image into the diagnosis view. Two labels receive its ID and ticker.
 * The PAE and PAA sub-objects are then written field by field into column 2 of PAEdataGridView and
 * PAAdataGridView, with each field tied to a fixed row index. The method only writes cell values
 * and never adds rows, so both grids must already hold the rows and columns it indexes. Each call
 * overwrites earlier values in place, and any part skipped because a sub-object is null keeps what
 * an earlier call wrote. Integral fields are shown as hexadecimal text, and a few are shown in
 * plain decimal.
 */
namespace Diagnosis
{
    using System;
    using System.Windows.Forms;
    using ConnectionClassLibrary;
    using static ConnectionClassLibrary.ConnectionConfig;

    public partial class DiagnosisControl : UserControl, IDisposable
    {
        #region Diag Function

        /// <summary>
        /// Shows the process image compact.
        /// </summary>
        /// <param name="PI">The pi.</param>
        public void ShowProcessImage_Compact(ProzessabbildA_Compact_Typ_EX PI)
        {
            // A null image is ignored entirely, so the labels and both grids keep their last
            // contents instead of being cleared. The method sets control properties directly
            // without Invoke, so it must run on the thread that owns the control.
            if (PI == null)
                return;
            // The prefix is translated for CLanguageID, and the ID is appended as unpadded
            // upper-case hex; for example, an ID of 255 reads as "FF" after the prefix.
            PIIDlabel.Text = FastTranslate.Translate("Process ID: ", CLanguageID) + PI.ID.ToString("X");
            // The ticker is appended through string concatenation, so it shows in its default text
            // form rather than in hex.
            PITickerlabel.Text = FastTranslate.Translate("Ticker: ", CLanguageID) + PI.Ticker;
            // Both labels are already updated at this point, so a missing PAE stops before either
            // grid is touched and leaves the PAE and PAA rows stale together.
            if (PI.PAE == null) return;
            // The row index is the only link between a field and its caption row in the grid.
            // Inserting, removing or reordering grid rows elsewhere therefore requires shifting
            // every index below it here. Column 2 is the value column. If PAEdataGridView has
            // fewer than three cells or fewer than 70 rows, the indexer throws and the remaining
            // rows stay unwritten.
            PAEdataGridView.Rows[0].Cells[2].Value = PI.PAE.Config_ID.ToString("X");
            // "X2" pads to at least two hex digits without truncating: 5 becomes "05", while 0x1A3
            // stays "1A3".
            PAEdataGridView.Rows[1].Cells[2].Value = PI.PAE.DriveBASE.ToString("X2");
            PAEdataGridView.Rows[2].Cells[2].Value = PI.PAE.DriveJSS.ToString("X2");
            // This input sits between the drive fields, so the row order follows this list and not
            // the field names.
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
            // The four AIn entries are shown in decimal, as are the SysAcc through SysSpeed pairs
            // that follow. The arrays must hold at least as many elements as are indexed here (4
            // for AIn, 2 for each pair), or the access throws.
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
            // From this row on, PAE values use "X" without padding, so 5 shows as "5" rather than
            // "05" as in the rows above.
            PAEdataGridView.Rows[42].Cells[2].Value = PI.PAE.AnalogAddierer.ToString("X");
            PAEdataGridView.Rows[43].Cells[2].Value = PI.PAE.EA_IN8.ToString("X");
            PAEdataGridView.Rows[44].Cells[2].Value = PI.PAE.EA_IN16.ToString("X");
            PAEdataGridView.Rows[45].Cells[2].Value = PI.PAE.StartelementTimer2.ToString("X");
            // EMU31_1_1 needs at least four elements, and its values appear as unpadded hex.
            PAEdataGridView.Rows[46].Cells[2].Value = PI.PAE.EMU31_1_1[0].ToString("X");
            PAEdataGridView.Rows[47].Cells[2].Value = PI.PAE.EMU31_1_1[1].ToString("X");
            PAEdataGridView.Rows[48].Cells[2].Value = PI.PAE.EMU31_1_1[2].ToString("X");
            PAEdataGridView.Rows[49].Cells[2].Value = PI.PAE.EMU31_1_1[3].ToString("X");
            // DriveSMF is written with a plain ToString(), so it appears in decimal (or its
            // default text if it is not a number), unlike the hex rows around it.
            PAEdataGridView.Rows[50].Cells[2].Value = PI.PAE.DriveSMF.ToString();
            PAEdataGridView.Rows[51].Cells[2].Value = PI.PAE.PLCTimer24.ToString("X");
            // FunctionalInput needs at least four elements, EAE_SMMC at least eight and Reserve2
            // at least three for the indexes used below.
            PAEdataGridView.Rows[52].Cells[2].Value = PI.PAE.FunctionalInput[0].ToString("X");
            PAEdataGridView.Rows[53].Cells[2].Value = PI.PAE.FunctionalInput[1].ToString("X");
            PAEdataGridView.Rows[54].Cells[2].Value = PI.PAE.FunctionalInput[2].ToString("X");
            PAEdataGridView.Rows[55].Cells[2].Value = PI.PAE.FunctionalInput[3].ToString("X");
            PAEdataGridView.Rows[56].Cells[2].Value = PI.PAE.DriveDEM.ToString("X");
            PAEdataGridView.Rows[57].Cells[2].Value = PI.PAE.SCO_CMD1.ToString("X");
            PAEdataGridView.Rows[58].Cells[2].Value = PI.PAE.SCO_CMD2.ToString("X");
            PAEdataGridView.Rows[59].Cells[2].Value = PI.PAE.EAE_SMMC[0].ToString("X");
            PAEdataGridView.Rows[60].Cells[2].Value = PI.PAE.EAE_SMMC[1].ToString("X");
            PAEdataGridView.Rows[61].Cells[2].Value = PI.PAE.EAE_SMMC[2].ToString("X");
            PAEdataGridView.Rows[62].Cells[2].Value = PI.PAE.EAE_SMMC[3].ToString("X");
            PAEdataGridView.Rows[63].Cells[2].Value = PI.PAE.EAE_SMMC[4].ToString("X");
            PAEdataGridView.Rows[64].Cells[2].Value = PI.PAE.EAE_SMMC[5].ToString("X");
            PAEdataGridView.Rows[65].Cells[2].Value = PI.PAE.EAE_SMMC[6].ToString("X");
            PAEdataGridView.Rows[66].Cells[2].Value = PI.PAE.EAE_SMMC[7].ToString("X");
            PAEdataGridView.Rows[67].Cells[2].Value = PI.PAE.Reserve2[0].ToString("X");
            PAEdataGridView.Rows[68].Cells[2].Value = PI.PAE.Reserve2[1].ToString("X");
            PAEdataGridView.Rows[69].Cells[2].Value = PI.PAE.Reserve2[2].ToString("X");

            // A null PAA returns after the PAE grid has been filled, so only PAAdataGridView keeps
            // the values from an earlier call.
            if (PI.PAA == null)
                return;
            // PAAdataGridView needs at least 92 rows with a value cell at index 2. Its row list is
            // independent of the PAE grid, so row numbers in the two blocks do not correspond
            // field for field.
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
            // The 46 PLCMXMerker entries, indexes 0 to 45, fill rows 18 to 63 in order, so row =
            // 18 + index. The array must hold at least 46 elements, or the access throws partway
            // through this block.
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
            // Diag_17_24 and Diag_25_32 land here, while Diag_1_16 and the later Diag ranges come
            // after the EAA outputs. The rows follow this sequence and not the numeric order of
            // the ranges.
            PAAdataGridView.Rows[64].Cells[2].Value = PI.PAA.Diag_17_24.ToString("X2");
            PAAdataGridView.Rows[65].Cells[2].Value = PI.PAA.Diag_25_32.ToString("X2");
            PAAdataGridView.Rows[66].Cells[2].Value = PI.PAA.EnableEingangTimer.ToString("X2");
            PAAdataGridView.Rows[67].Cells[2].Value = PI.PAA.EnableEingangZweihandTimer.ToString("X2");
            PAAdataGridView.Rows[68].Cells[2].Value = PI.PAA.EnableStartelement.ToString("X2");
            PAAdataGridView.Rows[69].Cells[2].Value = PI.PAA.EnableAnlauftest.ToString("X2");
            // EAA1_8 and EAA2_8 use the padded "X2" format like the rest of this block. Apart from
            // the two default-format rows, every PAA value is padded to two digits, unlike the
            // later PAE rows.
            PAAdataGridView.Rows[70].Cells[2].Value = PI.PAA.EAA1_8.ToString("X2");
            PAAdataGridView.Rows[71].Cells[2].Value = PI.PAA.EAA2_8.ToString("X2");
            PAAdataGridView.Rows[72].Cells[2].Value = PI.PAA.Diag_1_16.ToString("X2");
            PAAdataGridView.Rows[73].Cells[2].Value = PI.PAA.Diag_33_40.ToString("X2");
            PAAdataGridView.Rows[74].Cells[2].Value = PI.PAA.Diag_41_48.ToString("X2");
            PAAdataGridView.Rows[75].Cells[2].Value = PI.PAA.Diag_49_56.ToString("X2");
            PAAdataGridView.Rows[76].Cells[2].Value = PI.PAA.EnableEingangTimer2.ToString("X2");
            // DriveSMF_EN, like DriveSMF in the PAE block, is written without a format string and
            // shows in its default text form.
            PAAdataGridView.Rows[77].Cells[2].Value = PI.PAA.DriveSMF_EN.ToString();
            PAAdataGridView.Rows[78].Cells[2].Value = PI.PAA.PLCTimer24_EN.ToString("X2");
            PAAdataGridView.Rows[79].Cells[2].Value = PI.PAA.DriveEOS_EN.ToString("X2");
            PAAdataGridView.Rows[80].Cells[2].Value = PI.PAA.DriveDEM_EN.ToString("X2");
            PAAdataGridView.Rows[81].Cells[2].Value = PI.PAA.DrivePRF_EN.ToString("X2");
            PAAdataGridView.Rows[82].Cells[2].Value = PI.PAA.SOC_Status1.ToString("X2");
            PAAdataGridView.Rows[83].Cells[2].Value = PI.PAA.SOC_Status2.ToString("X2");
            // Only the first two EAA_SMMC entries are displayed, whereas the PAE grid shows eight
            // EAE_SMMC entries.
            PAAdataGridView.Rows[84].Cells[2].Value = PI.PAA.EAA_SMMC[0].ToString("X2");
            PAAdataGridView.Rows[85].Cells[2].Value = PI.PAA.EAA_SMMC[1].ToString("X2");
            // Reserve1 fills the last six rows, 86 to 91, and needs at least six elements. Row 91
            // is the final cell written, so the PAA grid is complete only when every earlier
            // access has succeeded.
            PAAdataGridView.Rows[86].Cells[2].Value = PI.PAA.Reserve1[0].ToString("X2");
            PAAdataGridView.Rows[87].Cells[2].Value = PI.PAA.Reserve1[1].ToString("X2");
            PAAdataGridView.Rows[88].Cells[2].Value = PI.PAA.Reserve1[2].ToString("X2");
            PAAdataGridView.Rows[89].Cells[2].Value = PI.PAA.Reserve1[3].ToString("X2");
            PAAdataGridView.Rows[90].Cells[2].Value = PI.PAA.Reserve1[4].ToString("X2");
            PAAdataGridView.Rows[91].Cells[2].Value = PI.PAA.Reserve1[5].ToString("X2");
        }

        #endregion
    }
}
