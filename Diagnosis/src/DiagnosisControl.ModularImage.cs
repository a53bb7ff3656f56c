/*
 * Fills the diagnosis control's three grids from one modular process image: two header labels
 * first, then the PAE grid, the PAA grid and the process-data grid, each in a fixed field order.
 * One row counter walks each grid from row 0. Rows are never created here, so each grid must
 * already hold rows in the same order and number as the fields written. PAE and PAA fields appear
 * as hex text in column 2, and process-data values as decimal text. A null part of the image stops
 * the update partway, and rows not reached keep their old text.
 */
using System.Windows.Forms;
using ConnectionClassLibrary;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl
    {
        /// <summary>
        /// Only column 2 of existing rows is written. Other columns and the row count are left as
        /// they are.
        /// </summary>
        public void ShowProcessImage_Modular(ConnectionConfig.ProzessabbildA_Modular_Typ PI)
        {
            // A null image changes nothing, not even the two header labels.
            if (PI == null)
                return;

            // The ID is shown as uppercase hex with no padding, so 255 gives "FF". The prefix is
            // translated with the control's current language ID.
            PIIDlabel.Text = FastTranslate.Translate("Process ID: ", CLanguageID) + PI.ID.ToString("X");
            PITickerlabel.Text = FastTranslate.Translate("Ticker: ", CLanguageID) + PI.Ticker;

            // This return comes before the PAA and process-data sections, so a null PAE skips
            // those grids too. The header labels have already been updated by this point.
            if (PI.PAE == null)
                return;

            // One counter serves all three grids and is reset before each. It is the row index, so
            // every loop must advance it exactly once per value, or every later row shifts.
            int tPAERowCnt = 0;

            for (int i = 0; i < 6; i++)
            {
                // X2 pads to at least two uppercase hex digits. For example, 10 gives "0A", while
                // a value above 255 would give three digits.
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveAMC[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveDMC[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveJSS[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveELC[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 3; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveESS[i].ToString("X2");
                tPAERowCnt++;
            }

            // DriveBASE is a single value, so it takes one row: row 15, after the 6+2+2+2+3 rows
            // before it. The post-increment writes that row and then moves on.
            PAEdataGridView.Rows[tPAERowCnt++].Cells[2].Value = PI.PAE.DriveBASE.ToString("X2");

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveOLC[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 6; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveMSC[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DrivePSC[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveSF[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveZSC[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DrivePDM[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveECS[i].ToString("X2");
                tPAERowCnt++;
            }

            // With a count of one, only element 0 is written.
            for (int i = 0; i < 1; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveACS[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DriveEMU[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.PLCTimer[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 4; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.FIn[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.StartelementTimer[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.Anlauftest[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.AusgangZweihandTimer[i].ToString("X2");
                tPAERowCnt++;
            }

            // DI fills rows 73 to 128. After it, SCO_status takes 129–160, Meisterschalter_Eingang
            // 161–164 and EAE_SMMC 165–172. The PAE grid therefore needs at least 173 rows, or the
            // row indexer throws an ArgumentOutOfRangeException.
            for (int i = 0; i < 56; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.DI[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 32; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.SCO_status[i].ToString("X2");
                tPAERowCnt++;
            }
            
            for (int i = 0; i < 4; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.Meisterschalter_Eingang[i].ToString("X2");
                tPAERowCnt++;
            }
            
            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAE.EAE_SMMC[i].ToString("X2");
                tPAERowCnt++;
            }


            // The counter is reset for the PAA grid. Its layout differs from PAE's: BASE comes
            // after ZSC rather than after ESS, DMC and JSS have three entries instead of two, and
            // OLC has six. The two grids therefore cannot share one row layout.
            tPAERowCnt = 0;

            for (int i = 0; i < 6; i++)
            {
                // DriveAMC_EN fills rows 0–5. As in the PAE grid, each later group starts where
                // the previous one ended.
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveAMC_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 3; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveDMC_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 3; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveJSS_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveELC_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 3; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveESS_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 6; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveOLC_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 6; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveMSC_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 8; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DrivePSC_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveSF_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveZSC_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            // DriveBASE_EN lands on row 41, after the 41 array entries written above.
            PAAdataGridView.Rows[tPAERowCnt++].Cells[2].Value = PI.PAA.DriveBASE_EN.ToString("X2");
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DrivePDM_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveECS_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 1; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveACS_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DriveEMU_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 8; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.PLCTimer_EN[i].ToString("X2");
                tPAERowCnt++;
            }
            // The two 16-entry groups take rows 57–72 and 73–88. This is twice the eight entries
            // their PAE counterparts use.
            for (int i = 0; i < 16; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.EnableEingangTimer[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 16; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.EnableAnlauftest[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.EnableEingangZweihandTimer[i].ToString("X2");
                tPAERowCnt++;
            }
            // DO takes rows 91–130 and PLCMXMerker the next 128 rows, 131–258. With the last three
            // groups included, the PAA grid must hold at least 297 rows.
            for (int i = 0; i < 40; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.DO[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 128; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.PLCMXMerker[i].ToString("X2");
                tPAERowCnt++;
            }
            for (int i = 0; i < 32; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.SCO_cmd_status[i].ToString("X2");
                tPAERowCnt++;
            }
            
            for (int i = 0; i < 4; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.Meisterschalter_Enable[i].ToString("X2");
                tPAERowCnt++;
            }

            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PAA.EAA_SMMC[i].ToString("X2");
                tPAERowCnt++;
            }
            // PC is checked only here, after PAE and PAA are written. A null PC therefore leaves
            // the process-data grid showing its previous values.
            if (PI.PC == null)
                return;

            // Process-data values are written as plain ToString() text, not hex. The six 12-entry
            // groups take rows 0–71: Limit20 0–11, Position20 12–23, BG20 24–35, StopDistanz20
            // 36–47, SysSpeed 48–59 and SysAcc 60–71.
            tPAERowCnt = 0;
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.Limit20[i].ToString();
                tPAERowCnt++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.Position20[i].ToString();
                tPAERowCnt++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.BG20[i].ToString();
                tPAERowCnt++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.StopDistanz20[i].ToString();
                tPAERowCnt++;
            }   
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.SysSpeed[i].ToString();
                tPAERowCnt++;
            }            
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.SysAcc[i].ToString();
                tPAERowCnt++;
            }            
            // AIn takes rows 72–87 and AnalogAddierer rows 88–95, so this grid needs at least 96
            // rows.
            for (int i = 0; i < 16; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.AIn[i].ToString();
                tPAERowCnt++;
            }            
            for (int i = 0; i < 8; i++)
            {
                ProcessDatadataGridView.Rows[tPAERowCnt].Cells[2].Value = PI.PC.AnalogAddierer[i].ToString();
                tPAERowCnt++;
            }            
        }

    }
}
