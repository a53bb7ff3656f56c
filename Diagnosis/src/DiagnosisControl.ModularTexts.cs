/*
 * Fills the diagnosis grids for a modular device with labelled placeholder rows whose value cells
 * all read "-". init_Modular_Text shows the second process panel, records Modular as the init
 * case, then clears and refills each grid in a fixed order. The PAE and PAA grids get one row per
 * block of eight numbered bits. The process-data grid gets one row per axis or channel. The info,
 * encoder, muting and CRC grids get fixed label rows. Every label passes through
 * FastTranslate.Translate with CLanguageID, so the text follows the current language while the row
 * layout stays the same.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq.Expressions;

using ConnectionClassLibrary;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl, IDisposable
    {
        /// <summary>
        /// Builds the complete modular row layout in one pass. Each grid is cleared first, so
        /// calling this again rebuilds the rows instead of appending to them. A row's position
        /// comes only from the order of the Add calls, so changing any loop count or reordering
        /// groups moves every later row in that grid.
        /// </summary>
        void init_Modular_Text()
        {
            // Makes sure the second panel of the process split container is visible for the
            // modular layout.
            ProcesssplitContainer.Panel2Collapsed = false;
            // Records which device type the grids were last built for.
            InitCase = ConnectionConfig.Connected_Device_Type.Modular;

            PAEdataGridView.Rows.Clear();
            // Running 1-based number shown in the first column of PAE rows; it keeps counting
            // across all groups and does not restart per group.
            int rowIndex = 1;
            // Each pass covers eight bits: the label range is 1 + i*8 to 8 + i*8, so the six SAC
            // rows read 1 - 8, 9 - 16, …, 41 - 48.
            for (int i = 0; i < 6; i++)
            {
                // The translated label and the "  {0} - {1}" range are joined before formatting.
                // For i = 2 this gives "… 17 - 24" with row number 3.
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SAC", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // SDI follows the six SAC rows, so its rows are numbered 7 and 8, and its bit ranges
            // restart at 1 - 8.
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SDI", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SLI", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SEL", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // SSX has three blocks (1 - 24) and takes rows 13 to 15.
            for (int i = 0; i < 3; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SSX", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // BASE is one row with no bit range. Its array has only two cells, so the value column
            // is left without the "-" placeholder. The postfix increment gives it row 16, and the
            // next row is 17.
            PAEdataGridView.Rows.Add(new object[] { rowIndex++, FastTranslate.Translate("Drive BASE", CLanguageID) });
            // SLP takes rows 17 and 18, right after the single BASE row.
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SLP", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 6; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SLS", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // SCA has eight blocks covering bits 1 - 64, in rows 25 to 32.
            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SCA", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SF", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SOS", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive PDM", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive ECS", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // This loop runs once and gives ACS a single "1 - 8" row (row 39). It keeps the same
            // label format as the multi-row groups.
            for (int i = 0; i < 1; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive ACS", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive EMU", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // PLC Timer takes rows 42 to 49, which closes the drive-related groups.
            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("PLC Timer", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }


            // From here on, the PAE labels use a single space before the range instead of two, so
            // "FunctionalInp 1 - 8" differs in spacing from the drive rows above. FunctionalInp
            // takes rows 50 to 53.
            for (int i = 0; i < 4; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("FunctionalInp", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // The two timer-related groups of eight blocks take rows 54 to 61 and 62 to 69.
            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("StarteElement Timer", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Anlauftest", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Ausgang Zweihandtimer", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // Digital Inp is the largest PAE group: 56 rows, 72 to 127, covering bits 1 - 8 up to
            // 441 - 448 (1 + 55*8 to 8 + 55*8).
            for (int i = 0; i < 56; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Digital Inp", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // SCO Status has 32 blocks (bits 1 - 256) and takes rows 128 to 159.
            for (int i = 0; i < 32; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("SCO Status", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 4; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Master Switch Input", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }


            // SMMC Input is the last PAE group: eight blocks in rows 164 to 171, which brings the
            // PAE grid to 171 rows in total.
            for (int i = 0; i < 8; i++)
            {
                PAEdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("SMMC Input", CLanguageID) + " {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }


            // The row number restarts at 1, so the PAA grid is numbered independently of PAE.
            rowIndex = 1;
            // Cleared before refilling, for the same reason as the PAE grid.
            PAAdataGridView.Rows.Clear();
            // PAA uses the "_EN" labels and keeps the two-space range format for every group.
            for (int i = 0; i < 6; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SAC_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // The PAA layout does not mirror PAE. Here SDI_EN and SLI_EN have three rows each,
            // where SDI and SLI in PAE have two, so matching labels sit at different row numbers
            // in the two grids.
            for (int i = 0; i < 3; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SDI_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 3; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SLI_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SEL_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 3; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SSX_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // SLP_EN comes before BASE_EN and has six rows, while PAE puts SLP after BASE with two
            // rows.
            for (int i = 0; i < 6; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SLP_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 6; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SLS_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 8; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SCA_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SF_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive SOS_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // BASE_EN is the single row without a range or value cell, and it lands at row 42
            // after the 41 rows above it.
            PAAdataGridView.Rows.Add(new object[] { rowIndex++, FastTranslate.Translate("Drive BASE_EN", CLanguageID) });
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive PDM_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive ECS_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 1; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive ACS_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Drive EMU_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // PLC Timer_EN takes rows 50 to 57.
            for (int i = 0; i < 8; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("PLC Timer_EN", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // Enable Input Timer has 16 blocks (bits 1 - 128) in rows 58 to 73. The following
            // Enable Anlauftest group has the same size and takes rows 74 to 89.
            for (int i = 0; i < 16; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Enable Input Timer", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 16; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Enable Anlauftest", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Enable Eingang Zweihandtimer", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // Digital Outp. has 40 blocks, covering bits 1 - 320 in rows 92 to 131.
            for (int i = 0; i < 40; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Digital Outp.", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // PLC - MXMerker has 128 rows, 132 to 259, with ranges up to 1017 - 1024. This one
            // group makes up almost half of the PAA grid.
            for (int i = 0; i < 128; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("PLC - MXMerker", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // SCO_cmd_status has 32 blocks and takes rows 260 to 291.
            for (int i = 0; i < 32; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("SCO_cmd_status", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 4; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("MasterSwitch_Enable", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }
            // SMMC_Enable is the last PAA group: rows 296 and 297, so the PAA grid has 297 rows in
            // total.
            for (int i = 0; i < 2; i++)
            {
                PAAdataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("SMMC_Enable", CLanguageID) + "  {0} - {1}", 1 + i * 8, 8 + i * 8), "-" });
                rowIndex++;
            }


            // The process-data grid also numbers its rows from 1.
            rowIndex = 1;
            ProcessDatadataGridView.Rows.Clear();
            // Process data is listed per axis rather than per bit block. Each of the six axis
            // groups has 12 rows labelled ":1" to ":12", so the first Position20 row is row 13 and
            // the first SysAcc row is row 61.
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Limit20 Axis", CLanguageID) + ":{0}", i + 1), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("Position20 Axis", CLanguageID) + ":{0}", i + 1), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("BG20 Axis", CLanguageID) + ":{0}", i + 1), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("StopDistanz20 Axis", CLanguageID) + ":{0}", i + 1), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("SysSpeed Axis", CLanguageID) + ":{0}", i + 1), "-" });
                rowIndex++;
            }
            for (int i = 0; i < 12; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("SysAcc Axis", CLanguageID) + ":{0}", i + 1), "-" });
                rowIndex++;
            }
            // The AIn group lists 16 channels in rows 73 to 88.
            for (int i = 0; i < 16; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("AIn Eingang", CLanguageID) + ":{0}", i + 1), "-" });
                rowIndex++;
            }
            // AnalogAdder rows use " Id:" instead of ":" before the number and are the last eight
            // rows (89 to 96), giving 96 process-data rows.
            for (int i = 0; i < 8; i++)
            {
                ProcessDatadataGridView.Rows.Add(new object[] { rowIndex, string.Format(FastTranslate.Translate("AnalogAdder", CLanguageID) + " Id:{0}", i + 1), "-" });
                rowIndex++;
            }

            // This grid and the ones below have no row-number column. Each row is just a
            // translated label and one "-" value cell.
            SystemInfodataGridView.Rows.Clear();
            SystemInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("Overall - CRC", CLanguageID), "-" });
            SystemInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("Configuration - CRC", CLanguageID), "-" });
            SystemInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("Program CRC", CLanguageID), "-" });
            SystemInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("Transfer Counter", CLanguageID), "-" });
            SystemInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("Serial Number", CLanguageID), "-" });
            SystemInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("Versions Number", CLanguageID), "-" });

            // Three fixed CRC rows. Their labels keep the short tags in brackets as written.
            MIRENOInfodataGridView.Rows.Clear();
            MIRENOInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("PLC Code CRC (LDV)", CLanguageID), "-" });
            MIRENOInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("Parameter data CRC (PDV)", CLanguageID), "-" });
            MIRENOInfodataGridView.Rows.Add(new object[] { FastTranslate.Translate("CRC Offset Tabelle (PEV)", CLanguageID), "-" });

            // Two rows, one for each raw position channel, A and B.
            EncPositiondataGridView.Rows.Clear();
            EncPositiondataGridView.Rows.Add(new object[] { FastTranslate.Translate("Raw Position A", CLanguageID), "-" });
            EncPositiondataGridView.Rows.Add(new object[] { FastTranslate.Translate("Raw Position B", CLanguageID), "-" });

            // The encoder-interface rows come in A/B pairs where the labels name two systems.
            // Their fixed order defines which row holds which channel.
            EncInterfacedataGridView.Rows.Clear();
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("Encoder A: U Diff Driver 1", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("Encoder B: U Diff Driver 1", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("Encoder A: U Diff Driver 2", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("Encoder B: U Diff Driver 2", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("Resolver Frequency", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("Pointer Length", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("Form Factor", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System A - Sensor1 Pass1", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System B - Sensor2 Pass1", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System A - Sensor3 Pass1", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System B - Sensor4 Pass1", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System A - Ain1 Filter", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System B - Ain1 Filter", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System A - Ain2 Filter", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System B - Ain2 Filter", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System A - Analog Adder", CLanguageID), "-" });
            EncInterfacedataGridView.Rows.Add(new object[] { FastTranslate.Translate("System B - Analog Adder", CLanguageID), "-" });

            // Each GAM row has three value cells instead of one, so this grid has three data
            // columns after the label.
            AlarmMutingdataGridView.Rows.Clear();
            AlarmMutingdataGridView.Rows.Add(new object[] { FastTranslate.Translate("GAM 1", CLanguageID), "-", "-", "-" });
            AlarmMutingdataGridView.Rows.Add(new object[] { FastTranslate.Translate("GAM 2", CLanguageID), "-", "-", "-" });

            // This is the last grid filled. Its two rows hold the PRF and SMF CRC labels, each
            // with a "-" placeholder.
            PrfSmfdataGridView.Rows.Clear();
            PrfSmfdataGridView.Rows.Add(new object[] { FastTranslate.Translate("PRF CRC", CLanguageID), "-" });
            PrfSmfdataGridView.Rows.Add(new object[] { FastTranslate.Translate("SMF CRC", CLanguageID), "-" });
        }       
    }    
}
