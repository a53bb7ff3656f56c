/*
 * Copies a process image into the three read-only grids of the Process Img tab, and provides a
 * helper that reads one bit from a marshaled object. ShowProcessImage_SCP fills the input grid
 * from PI.PAE, the output grid from PI.PAA and the process-data grid from PI.PC, each in a fixed
 * order of arrays whose loop bounds set the row layout. It adds no rows, so each grid must already
 * hold at least 419, 709 and 330 rows respectively, or the row indexer throws. The header labels
 * are refreshed first, and a null PAE or PC stops the update at that point, leaving later grids
 * with their old values. GetBitValue works on its own, copying obj's unmanaged bytes and testing
 * one bit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ConnectionClassLibrary;

namespace Diagnosis
{
    /// <summary>
    /// Diagnostic surface that displays the connection data
    /// </summary>
    public partial class DiagnosisControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Update the displayed Process Image
        /// </summary>
        /// <param name="PI">Process Image</param>
        public void ShowProcessImage_SCP(ConnectionConfig.ProzessabbildA_SCP_Typ PI)
        {
            // i is the running row index shared by all loops of one grid. Each block writes its
            // elements to consecutive rows and leaves i on the first row of the next block, so the
            // order and bounds of the loops alone decide which row shows which value.
            int i;

            // A null image changes nothing, so the labels and grids keep showing the previous
            // values.
            if (PI == null)
                return;

            // ID is shown as uppercase hex with no padding, so 255 becomes "FF". The prefix is
            // passed through FastTranslate.Translate with CLanguageID first.
            PIIDlabel.Text = FastTranslate.Translate("Process ID: ", CLanguageID) + PI.ID.ToString("X");
            // Ticker is appended in its default string form, not in hex.
            PITickerlabel.Text = FastTranslate.Translate("Ticker: ", CLanguageID) + PI.Ticker;

            // Returning here also skips the output and process-data grids, even if PI.PAA or PI.PC
            // hold data. Both labels have already been updated by this point.
            if (PI.PAE == null)
                return;

            // The input grid starts at row 0. Only cell 2, the Value column, is written; the Idx
            // and Name cells of each row are left as they are.
            i = 0;

            // "X2" gives uppercase hex padded to at least two digits, so 10 becomes "0A" and wider
            // values show more digits. The loop bound, not the array length, sets how many
            // elements are read, so each array must hold at least that many entries.
            for(int j = 0; j < 6; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSAC[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSDI[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSLI[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSEL[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSSX[j].ToString("X2");
                i++;
            }
            // DriveBase contributes a single row, taken from element 0 without a loop. The
            // post-increment in the indexer moves i on after the write, here from row 15 to 16.
            PAEdataGridView.Rows[i++].Cells[2].Value = PI.PAE.DriveBase[0].ToString("X2");
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSLP[j].ToString("X2");
                i++;
            }
            // DriveSLS fills rows 18 to 23, since the seven blocks before it fill rows 0 to 17.
            for (int j = 0; j < 6; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSLS[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSCA[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveEOS[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSOS[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveECS[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveACS[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 6; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveICS[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveDEM[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveEDM[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveESA[j].ToString("X2");
                i++;
            }
            // A one-pass loop still indexes the array, so DriveSBT needs at least one element; it
            // lands on row 55.
            for (int j = 0; j < 1; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSBT[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 1; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveFDB[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSRX[j].ToString("X2");
                i++;
            }
            // PLCTimer takes rows 60 to 67, directly after the three DriveSRX rows 57 to 59.
            for (int j = 0; j < 8; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.PLCTimer[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.Startelemente[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.Anlauftest[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.Zweihand[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.Meisterschalter[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.CFlipFlop[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.Restart[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DI[j].ToString("X2");
                i++;
            }
            // EAdresse is the largest input block. The 28 blocks before it fill rows 0 to 103, so
            // its 256 values take rows 104 to 359.
            for (int j = 0; j < 256; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.EAdresse[j].ToString("X2");
                i++;
            }
            // FE takes rows 360 to 377, and SCO_Status then takes rows 378 to 409.
            for (int j = 0; j < 18; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.FE[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 32; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.SCO_Status[j].ToString("X2");
                i++;
            }
            // The four trailing drive blocks, DriveSZMc, DriveSLSc, DriveSCUc and DriveSOM, take
            // rows 410 to 418.
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSZMc[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSLSc[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSCUc[j].ToString("X2");
                i++;
            }
            // After this block i is 419, so the input grid needs at least 419 rows.
            for (int j = 0; j < 1; j++)
            {
                PAEdataGridView.Rows[i].Cells[2].Value = PI.PAE.DriveSOM[j].ToString("X2");
                i++;
            }


            // The output grid restarts at row 0 with its own block lengths, so same-named blocks
            // start at different rows. For example, DriveSDI_EN has 3 rows where DriveSDI had 2,
            // which puts DriveSLP_EN at row 18 while DriveSLP sits at row 16.
            i = 0;
            for (int j = 0; j < 6; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSAC_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSDI_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSLI_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSEL_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSSX_EN[j].ToString("X2");
                i++;
            }
            // DriveBase_EN is again a single row from element 0; it lands on row 17.
            PAAdataGridView.Rows[i++].Cells[2].Value = PI.PAA.DriveBase_EN[0].ToString("X2");
            // DriveSLP_EN shows 6 entries, while the input side shows only 2 for DriveSLP.
            for (int j = 0; j < 6; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSLP_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 6; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSLS_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSCA_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveEOS_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSOS_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveECS_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveACS_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 6; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveICS_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveDEM_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveEDM_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveESA_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 1; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSBT_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 1; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveFDB_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 6; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSRX_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.PLCTimer_EN[j].ToString("X2");
                i++;
            }
            // ETimer_EN takes rows 81 to 96 and Anlauftest_EN rows 97 to 112, following
            // PLCTimer_EN at rows 73 to 80.
            for (int j = 0; j < 16; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.ETimer_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 16; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.Anlauftest_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.Zweihand_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.Meisterschalter_EN[j].ToString("X2");
                i++;
            }
            // CFlipFlop_EN shows 24 entries, rows 119 to 142, against 8 for CFlipFlop on the input
            // side.
            for (int j = 0; j < 24; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.CFlipFlop_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.Restart_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DO[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 3; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.SDO[j].ToString("X2");
                i++;
            }
            // SREL, DOut, SHi and SLo each contribute one row, rows 152 to 155.
            for (int j = 0; j < 1; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.SREL[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 1; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DOut[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 1; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.SHi[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 1; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.SLo[j].ToString("X2");
                i++;
            }
            // AAdresse takes rows 156 to 411 and PLCMXMerker rows 412 to 667. These two 256-entry
            // blocks make up most of the output grid.
            for (int j = 0; j < 256; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.AAdresse[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 256; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.PLCMXMerker[j].ToString("X2");
                i++;
            }
            // SCO_cmd takes rows 668 to 699, mirroring the 32 SCO_Status rows on the input side.
            for (int j = 0; j < 32; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.SCO_cmd[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSZMc_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSLSc_EN[j].ToString("X2");
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSCUc_EN[j].ToString("X2");
                i++;
            }
            // After this block i is 709, so the output grid needs at least 709 rows.
            for (int j = 0; j < 1; j++)
            {
                PAAdataGridView.Rows[i].Cells[2].Value = PI.PAA.DriveSOM_EN[j].ToString("X2");
                i++;
            }

            // Prozessdata
            if (PI.PC == null)
                return;
            
            // Both byte grids are filled before the PC check, so they still update when PI.PC is
            // null. Values here use the default ToString, so they appear in the element type's own
            // format rather than as hex.
            i = 0;
            // Seven 12-entry blocks, Limit20 through SysAcc, fill rows 0 to 83.
            for (int j = 0; j < 12; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.Limit20[j].ToString();
                i++;
            }
            for (int j = 0; j < 12; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.Position20[j].ToString();
                i++;
            }
            for (int j = 0; j < 12; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.BG20[j].ToString();
                i++;
            }
            for (int j = 0; j < 12; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.StopDistanz20[j].ToString();
                i++;
            }
            for (int j = 0; j < 12; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.AxisGroup[j].ToString();
                i++;
            }
            for (int j = 0; j < 12; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.SysSpeed[j].ToString();
                i++;
            }
            for (int j = 0; j < 12; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.SysAcc[j].ToString();
                i++;
            }
            // AIn takes rows 84 to 99, and AnalogAddierer then takes rows 100 to 107.
            for (int j = 0; j < 16; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.AIn[j].ToString();
                i++;
            }
            for (int j = 0; j < 8; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.AnalogAddierer[j].ToString();
                i++;
            }
            // The four MainJoint blocks hold 11 entries each and take rows 108 to 151. The four
            // AuxJoint blocks that follow hold 4 each and take rows 152 to 167.
            for (int j = 0; j < 11; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.MainJointState[j].ToString(); 
                i++;
            }
            for (int j = 0; j < 11; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.MainJointPos[j].ToString();
                i++;
            }
            for (int j = 0; j < 11; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.MainJointVel[j].ToString();
                i++;
            }
            for (int j = 0; j < 11; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.MainJointAcc[j].ToString();
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.AuxJointState[j].ToString();
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.AuxJointPos[j].ToString();
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.AuxJointVel[j].ToString();
                i++;
            }
            for (int j = 0; j < 4; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.AuxJointAcc[j].ToString(); 
                i++;
            }
            // Seven 20-entry guard blocks, GuardPosX through GuardVelZ, fill rows 168 to 307.
            for (int j = 0; j < 20; j++)    
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardPosX[j].ToString();
                i++;
            }
            for (int j = 0; j < 20; j++)    
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardPosY[j].ToString(); 
                i++;
            }
            for (int j = 0; j < 20; j++)    
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardPosZ[j].ToString(); 
                i++;
            }
            for (int j = 0; j < 20; j++)    
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardVelSquare[j].ToString(); 
                i++;
            }
            for (int j = 0; j < 20; j++)    
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardVelX[j].ToString();
                i++;
            }
            for (int j = 0; j < 20; j++)    
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardVelY[j].ToString(); 
                i++;
            }
            for (int j = 0; j < 20; j++)    
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardVelZ[j].ToString(); 
                i++;
            }
            // GuardDataState takes rows 308 and 309, and ToolGuardDataState rows 310 and 311.
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.GuardDataState[j].ToString();
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.ToolGuardDataState[j].ToString();
                i++;
            }
            // Nine two-entry TCPOriVector blocks close the grid at rows 312 to 329, so it needs at
            // least 330 rows.
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorX_X[j].ToString(); 
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorX_Y[j].ToString();
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorX_Z[j].ToString();
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorY_X[j].ToString();
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorY_Y[j].ToString();
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorY_Z[j].ToString(); 
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorZ_X[j].ToString();
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorZ_Y[j].ToString();
                i++;
            }
            for (int j = 0; j < 2; j++)
            {
                ProcessDatadataGridView.Rows[i].Cells[2].Value = PI.PC.TCPOriVectorZ_Z[j].ToString(); 
                i++;
            }
        }

        /// <summary>
        /// Gets an indived bit from an Object
        /// </summary>
        /// <param name="obj">Object</param>
        /// <param name="index">Index</param>
        /// <returns>Bit</returns>
        private short GetBitValue(object obj, int index)
        {
            // Marshal.SizeOf gives the unmanaged size of obj's layout, which can differ from its
            // managed size. It throws ArgumentException for a type that has no marshalable layout.
            int l = System.Runtime.InteropServices.Marshal.SizeOf(obj);
            byte[] buf1 = new byte[l];

            // Copying obj into unmanaged memory and back into buf1 yields its bytes in marshaled
            // order. The block is freed right after the copy, and buf1 keeps the data.
            System.IntPtr i1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(l);
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure to release.
            System.Runtime.InteropServices.Marshal.StructureToPtr(obj, i1, false);
            System.Runtime.InteropServices.Marshal.Copy(i1, buf1, 0, l);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(i1);

            // -1 marks an index beyond the object's bytes, keeping it apart from the bit values 0
            // and 1.
            short returnval = -1;
            // The check works on the byte that holds the bit. With l = 2, index 15 reads byte 1,
            // while index 16 gives 16/8 = 2, which is not below 2, so the method returns -1.
            if (l <= index / 8)
                return returnval;

            // Bits are numbered least significant first within each byte, with bytes taken in
            // memory order. For example, index 13 selects byte 1 with mask 1<<5 = 0x20.
            byte b1 = (byte)(1 << (index % 8));
            returnval = 0;
            // Any set bit under the mask yields 1; the masked value itself is never returned.
            if ((buf1[index / 8] & b1) != 0)
                returnval = 1;

            return returnval;
        }
    }
}
