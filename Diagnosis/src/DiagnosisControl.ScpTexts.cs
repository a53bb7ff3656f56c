/*
 * Lays out the diagnosis grids for an SCP connection: it records the SCP device type in InitCase,
 * shows the second panel of ProcesssplitContainer, then clears each grid and refills it with
 * labelled rows whose value cells hold '-'. Every label text comes from FastTranslate.Translate
 * with CLanguageID, so the grids show whichever language is selected when the method runs. The
 * three large grids (PAE, PAA and process data) carry a running row number in their first cell.
 * That number restarts at 1 for each grid, so the order of the blocks fixes the number and index
 * of every row. The smaller grids hold fixed lists of named rows with no number column. No device
 * values are read here; only the row layout and the '-' cells are written.
 */
using ConnectionClassLibrary;
using System;
using System.Text;
using System.Windows.Forms;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl,IDisposable
    {
        /// <summary>
        /// The method can run more than once, because every grid is cleared before it is refilled.
        /// A second call rebuilds all rows, with the text in the current language, and drops any
        /// values written into the old rows. It touches only InitCase, the split container and the
        /// grids listed below, so the blocks could be reordered freely in code terms, but doing so
        /// changes which index each label gets.
        /// </summary>
        private void init_SCP_Text()
        {
            // Setting Panel2Collapsed to false shows the split container's second panel again if
            // an earlier setting collapsed it. This happens whatever the grids hold, before any
            // row is built.
            ProcesssplitContainer.Panel2Collapsed = false;

            // InitCase is set before any row is added, so it already reads SCP even if a later
            // step throws partway through the layout.
            InitCase = ConnectionConfig.Connected_Device_Type.SCP;

            // Clearing first makes a repeated call rebuild this grid instead of appending to it.
            // It also starts indexing from zero, so after the loops the row whose first cell shows
            // n sits at grid index n - 1.
            PAEdataGridView.Rows.Clear();
            // aRow is shared by every block of this grid and is incremented once per row added.
            // When the last block finishes, the PAE grid holds 419 numbered rows.
            int aRow = 1;
            // Each pass adds one row that stands for a group of eight numbered items. The range is
            // computed as 1 + favIdx * 8 to 8 + favIdx * 8, so favIdx 0 gives "1 - 8" and favIdx 5
            // gives "41 - 48". These six passes cover items 1 to 48 and take rows 1 to 6.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                // The translated key is joined with two spaces and the range text, and the result
                // is used as the format string. Each row gets three cells: the running number, the
                // label and '-'. The first row therefore reads 1, "<translation>  1 - 8", "-".
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SAC", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Two rows cover items 1 to 16 and take rows 7 and 8. Every later block uses the same
            // eight-item range scheme, restarting at "1 - 8".
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SDI", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 9 and 10.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SLI", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 11 and 12.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SEL", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Three rows cover items 1 to 24 and take rows 13 to 15.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SSX", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }

            // This single row has no range, and only two values are passed, so its third cell is
            // not set to '-'. The postfix aRow++ adds the row as number 16 and then moves aRow to
            // 17 for the next block.
            PAEdataGridView.Rows.Add(aRow++, FastTranslate.Translate("Drive BASE", CLanguageID));

            // Rows 17 and 18.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SLP", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Six rows cover items 1 to 48 and take rows 19 to 24.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SLS", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Eight rows cover items 1 to 64 and take rows 25 to 32.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SCA", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 33 and 34.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive EOS", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 35 and 36.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SOS", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 37 and 38.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ECS", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Three rows, items 1 to 24, rows 39 to 41.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ACS", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Six rows, items 1 to 48, rows 42 to 47.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ICS", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 48 and 49.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive DEM", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Four rows, items 1 to 32, rows 50 to 53.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive EDM", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 54 and 55.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ESA", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // This loop runs only once, so it adds a single row labelled "1 - 8" as row 56. The
            // loop form keeps it in step with the other blocks.
            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SBT", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Runs once: row 57, "1 - 8".
            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive FDB", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Three rows, items 1 to 24, rows 58 to 60.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SRX", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Eight rows, items 1 to 64, rows 61 to 68.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("PLC Timer", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 69 to 76.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Startelemente", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 77 to 84.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Anlauftest", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 85 and 86.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Zweihand", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 87 to 90.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Meisterschalter", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 91 to 98.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("CFlipFlop", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 99 and 100.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Restart", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Four rows, items 1 to 32, rows 101 to 104.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("DI", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // The largest block here, at 256 rows, numbered 105 to 360. The last pass has favIdx
            // 255 and gives "2041 - 2048". Any block placed before it shifts all 256 of these
            // rows.
            for (int favIdx = 0; favIdx < 256; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("EAdresse", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Eighteen rows, rows 361 to 378. The last range is "137 - 144".
            for (int favIdx = 0; favIdx < 18; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("FE", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Thirty-two rows, rows 379 to 410, with ranges up to "249 - 256".
            for (int favIdx = 0; favIdx < 32; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SCO_Status", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }

            // Rows 411 and 412. From here on the keys have no space after "Drive".
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("DriveSZMc", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 413 and 414.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("DriveSLSc", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 415 to 418.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("DriveSCUc", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Runs once and adds the last PAE row, number 419.
            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAEdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("DriveSOM", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }

            // The number restarts for the PAA grid. Without this reset its first row would be
            // numbered 420, continuing from the PAE grid.
            aRow = 1;
            // Cleared for the same reason as the PAE grid, so a repeated call does not stack a
            // second set of rows.
            PAAdataGridView.Rows.Clear();
            // Rows 1 to 6. Block sizes in this grid do not always match the PAE block with the
            // same key stem, so a row number here need not match the same-numbered PAE row.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SAC_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Three rows (items 1 to 24, rows 7 to 9) where the PAE grid has two. From here on the
            // row numbers of the two grids drift apart.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SDI_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 10 to 12.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SLI_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 13 and 14.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SEL_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 15 to 17.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SSX_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }

            // A single unranged row numbered 18, again with only two cell values, as in the PAE
            // grid.
            PAAdataGridView.Rows.Add(aRow++, FastTranslate.Translate("Drive BASE_EN", CLanguageID));

            // Six rows, rows 19 to 24, against two for the matching PAE block.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SLP_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 25 to 30.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SLS_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 31 to 38.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SCA_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 39 and 40.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive EOS_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 41 and 42.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SOS_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 43 and 44.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ECS_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 45 to 47.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ACS_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 48 to 53.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ICS_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 54 and 55.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive DEM_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Eight rows, items 1 to 64, rows 56 to 63, twice the size of the PAE counterpart.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive EDM_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 64 and 65.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive ESA_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Runs once: row 66.
            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SBT_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Runs once: row 67.
            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive FDB_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Six rows, rows 68 to 73.
            for (int favIdx = 0; favIdx < 6; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SRX_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }

            // Rows 74 to 81.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("PLC Timer_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Sixteen rows, rows 82 to 97, with ranges from "1 - 8" up to "121 - 128".
            for (int favIdx = 0; favIdx < 16; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Enable Input Timer", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Sixteen rows, rows 98 to 113.
            for (int favIdx = 0; favIdx < 16; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Enable Anlauftest", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 114 and 115.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Enable Eingang Zweihandtimer", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 116 to 119.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Meisterschalter_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Twenty-four rows, rows 120 to 143, with ranges up to "185 - 192". That is three
            // times the eight rows of the PAE block.
            for (int favIdx = 0; favIdx < 24; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("CFlipFlop_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 144 and 145.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Restart_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 146 to 149.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Digital Outp.", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 150 to 152.
            for (int favIdx = 0; favIdx < 3; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SDO", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Each of these four single-pass blocks adds one "1 - 8" row. Together they fill rows
            // 153 to 156.
            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SREL", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("DOut", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SHi", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SLo", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // 256 rows, rows 157 to 412, with the same "1 - 8" to "2041 - 2048" ranges as the PAE
            // block of 256.
            for (int favIdx = 0; favIdx < 256; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AAdresse", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Another 256 rows, rows 413 to 668.
            for (int favIdx = 0; favIdx < 256; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("PLC - MXMerker", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Thirty-two rows, rows 669 to 700.
            for (int favIdx = 0; favIdx < 32; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SCO_cmd_status", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 701 and 702.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SZMc_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 703 and 704.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SLSc_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // Rows 705 to 708.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SCUc_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }


            // The last PAA row, number 709.
            for (int favIdx = 0; favIdx < 1; favIdx++)
            {
                PAAdataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Drive SOM_EN", CLanguageID) + "  {0} - {1}", 1 + favIdx * 8, 8 + favIdx * 8), "-");
                aRow++;
            }

            // The number restarts at 1 for the process data grid.
            aRow = 1;

            // Cleared so that a repeated call rebuilds the grid rather than appending to it.
            ProcessDatadataGridView.Rows.Clear();

            // This grid uses one row per item rather than one per group of eight. The label
            // carries favIdx + 1 after " Axis:", so the twelve rows read Axis:1 to Axis:12 and
            // take rows 1 to 12.
            for (int favIdx = 0; favIdx < 12; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Limit20", CLanguageID) + " Axis:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 13 to 24.
            for (int favIdx = 0; favIdx < 12; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("Position20", CLanguageID) + " Axis:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 25 to 36.
            for (int favIdx = 0; favIdx < 12; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("BG20", CLanguageID) + " Axis:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 37 to 48.
            for (int favIdx = 0; favIdx < 12; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("StopDistanz20", CLanguageID) + " Axis:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // The suffix here is " :" with no "Axis", giving labels such as "<translation> :1".
            // Rows 49 to 60.
            for (int favIdx = 0; favIdx < 12; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AxisGroup", CLanguageID) + " :{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 61 to 72.
            for (int favIdx = 0; favIdx < 12; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SysSpeed", CLanguageID) + " Axis:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 73 to 84.
            for (int favIdx = 0; favIdx < 12; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("SysAcc", CLanguageID) + " Axis:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Sixteen rows numbered 85 to 100. The suffix is ":" with no leading space, so the
            // number follows the translated text directly.
            for (int favIdx = 0; favIdx < 16; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AIn Eingang", CLanguageID) + ":{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Eight rows with " Id:" numbering, rows 101 to 108.
            for (int favIdx = 0; favIdx < 8; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AnalogAdder", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // The four blocks of eleven rows each fill rows 109 to 152. This block takes rows 109
            // to 119.
            for (int favIdx = 0; favIdx < 11; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("MainJoint State", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 120 to 130.
            for (int favIdx = 0; favIdx < 11; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("MainJoint Pos", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 131 to 141.
            for (int favIdx = 0; favIdx < 11; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("MainJoint Vel", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 142 to 152.
            for (int favIdx = 0; favIdx < 11; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("MainJoint Acc", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // The four blocks of four rows each fill rows 153 to 168. This block takes rows 153 to
            // 156.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AuxJoint State", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 157 to 160.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AuxJoint Pos", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 161 to 164.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AuxJoint Vel", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 165 to 168.
            for (int favIdx = 0; favIdx < 4; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("AuxJoint Acc", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // The eight blocks of twenty rows each fill rows 169 to 328. This block takes rows 169
            // to 188.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardPosX", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 189 to 208.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardPosY", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 209 to 228.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardPosZ", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 229 to 248.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardVelSquare", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 249 to 268.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardVelX", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 269 to 288.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardVelY", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 289 to 308.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardVelZ", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 309 to 328.
            for (int favIdx = 0; favIdx < 20; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("GuardDataState", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // Rows 329 and 330.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("ToolGuardDataState", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // The nine blocks of two rows each run from X_X through Z_Z and fill rows 331 to 348.
            // This block takes rows 331 and 332.
            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorX_X", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorX_Y", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorX_Z", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorY_X", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorY_Y", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorY_Z", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorZ_X", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorZ_Y", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            for (int favIdx = 0; favIdx < 2; favIdx++)
            {
                // The last pair, rows 347 and 348, closes the process data grid at 348 rows.
                ProcessDatadataGridView.Rows.Add(aRow, string.Format(FastTranslate.Translate("TCPOriVectorZ_Z", CLanguageID) + " Id:{0}", (favIdx + 1)), "-");
                aRow++;
            }

            // The grids from here on have no running number. Each row passes only a label and '-',
            // and the rows are found only by their order.
            SystemInfodataGridView.Rows.Clear();

            // Nine rows in fixed order, from index 0 for "Remaining time" to index 8 for "FPGA
            // Version".
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Remaining time", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Temperature time", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Configuration - CRC", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Program CRC", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Transfer Counter", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Serial Number", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("FW Version", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("HW Version", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("FPGA Version", CLanguageID), "-");

            MIRENOInfodataGridView.Rows.Clear();
            // Three rows at indexes 0 to 2.
            MIRENOInfodataGridView.Rows.Add(FastTranslate.Translate("PLC Code CRC (LDV)", CLanguageID), "-");
            MIRENOInfodataGridView.Rows.Add(FastTranslate.Translate("Parameter data CRC (PDV)", CLanguageID), "-");
            MIRENOInfodataGridView.Rows.Add(FastTranslate.Translate("CRC Offset Tabelle (PEV)", CLanguageID), "-");

            EncPositiondataGridView.Rows.Clear();

            // Two rows: index 0 for A and index 1 for B.
            EncPositiondataGridView.Rows.Add(FastTranslate.Translate("Raw Position A", CLanguageID), "-");
            EncPositiondataGridView.Rows.Add(FastTranslate.Translate("Raw Position B", CLanguageID), "-");

            // Clearing first keeps a repeated call from adding the 17 rows a second time.
            EncInterfacedataGridView.Rows.Clear();
            // The first four rows alternate between encoder A and encoder B for driver 1 and then
            // driver 2. The next seven rows at indexes 4 to 10 cover the resolver and sensor pass
            // values. The last six alternate between systems A and B, ending at index 16.
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder A: U Diff Driver 1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder B: U Diff Driver 1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder A: U Diff Driver 2", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder B: U Diff Driver 2", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Resolver Frequency", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Pointer Length", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Form Factor", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System A - Sensor1 Pass1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System B - Sensor2 Pass1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System A - Sensor3 Pass1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System B - Sensor4 Pass1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System A - Ain1 Filter", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System B - Ain1 Filter", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System A - Ain2 Filter", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System B - Ain2 Filter", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System A - Analog Adder", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("System B - Analog Adder", CLanguageID), "-");

            AlarmMutingdataGridView.Rows.Clear();
            // Each row passes a label and three '-' cells, so this grid needs at least four
            // columns, unlike the two-value grids around it.
            AlarmMutingdataGridView.Rows.Add(FastTranslate.Translate("GAM 1", CLanguageID), "-", "-", "-");
            AlarmMutingdataGridView.Rows.Add(FastTranslate.Translate("GAM 2", CLanguageID), "-", "-", "-");

            PrfSmfdataGridView.Rows.Clear();
            // Two rows: PRF at index 0 and SMF at index 1.
            PrfSmfdataGridView.Rows.Add(FastTranslate.Translate("PRF CRC", CLanguageID), "-");
            PrfSmfdataGridView.Rows.Add(FastTranslate.Translate("SMF CRC", CLanguageID), "-");

            LogBookdataGridView.Rows.Clear();
            // Thirteen rows. "System Time" sits at index 0, followed by a No./Info/Time triple for
            // each of E1 to E4. For entry k, No. sits at index 3k - 2, Info at 3k - 1 and Time at
            // 3k; for example, E4 uses indexes 10 to 12.
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("System Time", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E1 No.", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E1 Info", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E1 Time", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E2 No.", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E2 Info", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E2 Time", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E3 No.", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E3 Info", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E3 Time", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E4 No.", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E4 Info", CLanguageID), "-");
            LogBookdataGridView.Rows.Add(FastTranslate.Translate("E4 Time", CLanguageID), "-");

            FBusdataGridView.Rows.Clear();
            // Eight rows numbered 1 to 8 by i + 1, each followed by four '-' cells, so this grid
            // needs five columns.
            for (int i = 0; i < 8; i++)
                FBusdataGridView.Rows.Add(i + 1, "-", "-", "-", "-");

        }
    }
}
