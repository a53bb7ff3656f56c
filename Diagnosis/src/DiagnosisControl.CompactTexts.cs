/*
 * Prepares the diagnosis control for compact-mode devices: it collapses the second panel of the
 * process split container, sets InitCase to the Compact device type and refills every diagnosis
 * grid with translated labels and a "-" placeholder value. Each grid is cleared before it is
 * filled, so calling init_Compact_Text again rebuilds the rows rather than appending duplicates.
 * The ExtendedPI flag is tested once for the PAE grid and once for the PAA grid. It picks the tail
 * of both process image tables, which end at 70 and 93 rows when it is set and at 61 and 89 when
 * it is not. Labels pass through FastTranslate.Translate with CLanguageID at call time, so they
 * follow a later language change only if this method runs again.
 */
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Resources;
using Diagnosis.Properties;
using Microsoft.Win32;

using ConnectionClassLibrary;

namespace Diagnosis
{
    /// <summary>
    /// A window to display diagnosis information
    /// </summary>
    public partial class DiagnosisControl : UserControl
    {
        /// <summary>
        /// this function initializes the child elements and the way the PU or Colt activate it in compact mode
        /// </summary>
        public void init_Compact_Text()
        {

            //** Collapse the CRC and version part of the layout
            ProcesssplitContainer.Panel2Collapsed = true;
            
            //** change the initial to Colt device type
            InitCase = ConnectionConfig.Connected_Device_Type.Compact;

            //** Project Area initialize data GridView for Process Image
            PAEdataGridView.Rows.Clear();
            // Each PAE row is number, translated label and placeholder, filled into the cells in
            // column order. The number is a literal and is not taken from the row's position.
            // After Rows.Clear the first row lands at index 0 and shows 1. Inserting or removing a
            // row here therefore means renumbering every later literal, including both ExtendedPI
            // branches, so that the first column stays equal to the row index plus one.
            PAEdataGridView.Rows.Add(1, FastTranslate.Translate("Config ID", CLanguageID), "-");
            PAEdataGridView.Rows.Add(2, FastTranslate.Translate("DriveBASE", CLanguageID), "-");
            PAEdataGridView.Rows.Add(3, FastTranslate.Translate("DriveSLI", CLanguageID), "-");
            PAEdataGridView.Rows.Add(4, FastTranslate.Translate("EA2_In8", CLanguageID), "-");
            PAEdataGridView.Rows.Add(5, FastTranslate.Translate("DriveEMU", CLanguageID), "-");
            PAEdataGridView.Rows.Add(6, FastTranslate.Translate("DriveSCA", CLanguageID), "-");
            PAEdataGridView.Rows.Add(7, FastTranslate.Translate("DriveSSX", CLanguageID), "-");
            PAEdataGridView.Rows.Add(8, FastTranslate.Translate("DriveSOS", CLanguageID), "-");
            PAEdataGridView.Rows.Add(9, FastTranslate.Translate("DriveSLP", CLanguageID), "-");
            PAEdataGridView.Rows.Add(10, FastTranslate.Translate("DriveSEL", CLanguageID), "-");
            PAEdataGridView.Rows.Add(11, FastTranslate.Translate("DriveSLS", CLanguageID), "-");
            PAEdataGridView.Rows.Add(12, FastTranslate.Translate("DriveSDI", CLanguageID), "-");
            PAEdataGridView.Rows.Add(13, FastTranslate.Translate("DriveAMC", CLanguageID), "-");
            PAEdataGridView.Rows.Add(14, FastTranslate.Translate("DriveSF", CLanguageID), "-");
            // The DI labels climb by 8, so the label value is 8 × (number − 14). Row 15 shows DI8
            // and row 18 shows DI32.
            PAEdataGridView.Rows.Add(15, FastTranslate.Translate("DI8", CLanguageID), "-");
            PAEdataGridView.Rows.Add(16, FastTranslate.Translate("DI16", CLanguageID), "-");
            PAEdataGridView.Rows.Add(17, FastTranslate.Translate("DI24", CLanguageID), "-");
            PAEdataGridView.Rows.Add(18, FastTranslate.Translate("DI32", CLanguageID), "-");

            // The timer entries are spread out. Rows 19, 21, 22, 25 and 52 carry timer-related
            // labels, with other keys between them.
            PAEdataGridView.Rows.Add(19, FastTranslate.Translate("PLCTimer16", CLanguageID), "-");
            // Reserve1 is the same translation key that the PAA grid uses for one of its reserve
            // rows, so both grids show the same translated text for it.
            PAEdataGridView.Rows.Add(20, FastTranslate.Translate("Reserve1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(21, FastTranslate.Translate("Start Timer", CLanguageID), "-");
            PAEdataGridView.Rows.Add(22, FastTranslate.Translate("Outp2HandTimer", CLanguageID), "-");
            PAEdataGridView.Rows.Add(23, FastTranslate.Translate("Startelement", CLanguageID), "-");
            PAEdataGridView.Rows.Add(24, FastTranslate.Translate("Anlauftest", CLanguageID), "-");
            PAEdataGridView.Rows.Add(25, FastTranslate.Translate("PLC Timer", CLanguageID), "-");
            PAEdataGridView.Rows.Add(26, FastTranslate.Translate("Drive TTS", CLanguageID), "-");

            // The analog inputs come as raw and filtered pairs per channel in rows 27 to 30. The
            // per-axis pairs that follow up to row 42 put axis 1 on the odd number and axis 2 on
            // the even one, and the TeachIn pair 37 and 38 follows the same 1-then-2 order.
            PAEdataGridView.Rows.Add(27, FastTranslate.Translate("AIn 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(28, FastTranslate.Translate("AIn 1 Filtered", CLanguageID), "-");
            PAEdataGridView.Rows.Add(29, FastTranslate.Translate("AIn 2", CLanguageID), "-");
            PAEdataGridView.Rows.Add(30, FastTranslate.Translate("AIn 2 Filtered", CLanguageID), "-");
            PAEdataGridView.Rows.Add(31, FastTranslate.Translate("SysACC Axis 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(32, FastTranslate.Translate("SysACC Axis 2", CLanguageID), "-");
            PAEdataGridView.Rows.Add(33, FastTranslate.Translate("Limit20 Axis 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(34, FastTranslate.Translate("Limit20 Axis 2", CLanguageID), "-");

            // Rows 35 to 42 continue the axis pairs begun at 31, so every row from 31 to 42
            // belongs to an axis 1 and axis 2 couple.
            PAEdataGridView.Rows.Add(35, FastTranslate.Translate("Pos20 Axis 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(36, FastTranslate.Translate("Pos20 Axis 2", CLanguageID), "-");
            PAEdataGridView.Rows.Add(37, FastTranslate.Translate("SLP1 TeachIn", CLanguageID), "-");
            PAEdataGridView.Rows.Add(38, FastTranslate.Translate("SLP2 TeachIn", CLanguageID), "-");
            PAEdataGridView.Rows.Add(39, FastTranslate.Translate("StopDist Axis 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(40, FastTranslate.Translate("StopDist Axis 2", CLanguageID), "-");
            PAEdataGridView.Rows.Add(41, FastTranslate.Translate("SysSpeed Axis 1", CLanguageID), "-");           
            PAEdataGridView.Rows.Add(42, FastTranslate.Translate("SysSpeed Axis 2", CLanguageID), "-");

            PAEdataGridView.Rows.Add(43, FastTranslate.Translate("AnalogAdder", CLanguageID), "-");
            PAEdataGridView.Rows.Add(44, FastTranslate.Translate("EA_IN8", CLanguageID), "-");
            PAEdataGridView.Rows.Add(45, FastTranslate.Translate("EA_IN16", CLanguageID), "-");
            PAEdataGridView.Rows.Add(46, FastTranslate.Translate("Startelement Timer2", CLanguageID), "-");
            // These four rows share one translation key, so they show identical text and are told
            // apart only by their numbers 47 to 50.
            PAEdataGridView.Rows.Add(47, FastTranslate.Translate("EMU31 1 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(48, FastTranslate.Translate("EMU31 1 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(49, FastTranslate.Translate("EMU31 1 1", CLanguageID), "-");
            PAEdataGridView.Rows.Add(50, FastTranslate.Translate("EMU31 1 1", CLanguageID), "-");

            // SMF takes row 51, between the EMU block and the 17..24 timer row.
            PAEdataGridView.Rows.Add(51, FastTranslate.Translate("SMF", CLanguageID), "-");
            PAEdataGridView.Rows.Add(52, FastTranslate.Translate("PLC Timer 17..24", CLanguageID), "-");
            
            // Four FunctionalInp rows, 53 to 56, each name a span of inputs. The spaces around
            // ".." are part of the key handed to FastTranslate.
            PAEdataGridView.Rows.Add(53, FastTranslate.Translate("FunctionalInp 1 .. 8", CLanguageID), "-");
            PAEdataGridView.Rows.Add(54, FastTranslate.Translate("FunctionalInp 8 .. 16", CLanguageID), "-");
            PAEdataGridView.Rows.Add(55, FastTranslate.Translate("FunctionalInp 17 .. 24", CLanguageID), "-");
            PAEdataGridView.Rows.Add(56, FastTranslate.Translate("FunctionalInp 25 .. 32", CLanguageID), "-");
            
            // Row 57 is the last row common to both PAE layouts, and the numbering continues from
            // 58 in either branch below.
            PAEdataGridView.Rows.Add(57, FastTranslate.Translate("Driver DEM", CLanguageID), "-");

            // Different for PU or Colt
            if (ExtendedPI) // Colt -> Extended PI
            {
                // With ExtendedPI set, 13 rows numbered 58 to 70 follow, giving 70 PAE rows in
                // total. The first two are command entries and the next eight are SMMC entries 0
                // to 7.
                PAEdataGridView.Rows.Add(58, FastTranslate.Translate("SCO_CMD1", CLanguageID), "-");
                PAEdataGridView.Rows.Add(59, FastTranslate.Translate("SCO_CMD2", CLanguageID), "-");
                PAEdataGridView.Rows.Add(60, FastTranslate.Translate("EAE_SMMC 0", CLanguageID), "-");
                PAEdataGridView.Rows.Add(61, FastTranslate.Translate("EAE_SMMC 1", CLanguageID), "-");
                PAEdataGridView.Rows.Add(62, FastTranslate.Translate("EAE_SMMC 2", CLanguageID), "-");
                PAEdataGridView.Rows.Add(63, FastTranslate.Translate("EAE_SMMC 3", CLanguageID), "-");
                PAEdataGridView.Rows.Add(64, FastTranslate.Translate("EAE_SMMC 4", CLanguageID), "-");
                PAEdataGridView.Rows.Add(65, FastTranslate.Translate("EAE_SMMC 5", CLanguageID), "-");
                PAEdataGridView.Rows.Add(66, FastTranslate.Translate("EAE_SMMC 6", CLanguageID), "-");
                PAEdataGridView.Rows.Add(67, FastTranslate.Translate("EAE_SMMC 7", CLanguageID), "-");
                // The reserve keys contain two spaces before PAE and must match the translation
                // keys character for character. The else branch uses the same three strings, so
                // they translate identically, but there they sit at rows 59 to 61.
                PAEdataGridView.Rows.Add(68, FastTranslate.Translate("Reserve2_1  PAE", CLanguageID), "-");
                PAEdataGridView.Rows.Add(69, FastTranslate.Translate("Reserve2_2  PAE", CLanguageID), "-");
                PAEdataGridView.Rows.Add(70, FastTranslate.Translate("Reserve2_3  PAE", CLanguageID), "-");
            }
            else // Colt -> PI only
            {
                // Without ExtendedPI, Driver GAM takes row 58 and the three reserves move up to 59
                // to 61, giving 61 PAE rows. Driver GAM appears in this grid only in this branch.
                PAEdataGridView.Rows.Add(58, FastTranslate.Translate("Driver GAM", CLanguageID), "-");
                PAEdataGridView.Rows.Add(59, FastTranslate.Translate("Reserve2_1  PAE", CLanguageID), "-");
                PAEdataGridView.Rows.Add(60, FastTranslate.Translate("Reserve2_2  PAE", CLanguageID), "-");
                PAEdataGridView.Rows.Add(61, FastTranslate.Translate("Reserve2_3  PAE", CLanguageID), "-");
            }

            //** Project Area initialize data GridView for Process Image            
            PAAdataGridView.Rows.Clear();
            // The PAA grid uses the same three-cell layout, with its own numbering that restarts
            // at 1. Some of its keys differ from the PAE ones even where the meaning looks alike,
            // for example Config_ID with an underscore against Config ID, so they are separate
            // translation keys.
            PAAdataGridView.Rows.Add(1, FastTranslate.Translate("Config_ID", CLanguageID), "-");
            PAAdataGridView.Rows.Add(2, FastTranslate.Translate("DriveBASE", CLanguageID), "-");
            PAAdataGridView.Rows.Add(3, FastTranslate.Translate("DriveSLI", CLanguageID), "-");
            PAAdataGridView.Rows.Add(4, FastTranslate.Translate("DriveConfirm", CLanguageID), "-");
            PAAdataGridView.Rows.Add(5, FastTranslate.Translate("DriveEMU", CLanguageID), "-");
            PAAdataGridView.Rows.Add(6, FastTranslate.Translate("DriveSCA", CLanguageID), "-");
            PAAdataGridView.Rows.Add(7, FastTranslate.Translate("DriveSSX", CLanguageID), "-");
            PAAdataGridView.Rows.Add(8, FastTranslate.Translate("DriveSOS", CLanguageID), "-");
            PAAdataGridView.Rows.Add(9, FastTranslate.Translate("DriveSLP", CLanguageID), "-");
            PAAdataGridView.Rows.Add(10, FastTranslate.Translate("DriveSEL", CLanguageID), "-");
            PAAdataGridView.Rows.Add(11, FastTranslate.Translate("DriveSLS", CLanguageID), "-");
            PAAdataGridView.Rows.Add(12, FastTranslate.Translate("DriveSDI", CLanguageID), "-");
            PAAdataGridView.Rows.Add(13, FastTranslate.Translate("DriveAMC", CLanguageID), "-");
            PAAdataGridView.Rows.Add(14, FastTranslate.Translate("DriveSummary", CLanguageID), "-");
            // Rows 15 to 17 hold output-side labels in the positions where the PAE grid holds its
            // DI rows.
            PAAdataGridView.Rows.Add(15, FastTranslate.Translate("DO 8", CLanguageID), "-");
            PAAdataGridView.Rows.Add(16, FastTranslate.Translate("HW Output", CLanguageID), "-");
            PAAdataGridView.Rows.Add(17, FastTranslate.Translate("PLC Merker", CLanguageID), "-");

            // PLCTimer_EN at row 18 comes directly before the MX block, which fills the 46 rows
            // from 19 to 64.
            PAAdataGridView.Rows.Add(18, FastTranslate.Translate("PLCTimer_EN", CLanguageID), "-");
            // The MX labels step by 8 from this row, so the label value is 8 × (number − 18). Row
            // 19 shows MX 8, row 46 shows MX 224 and row 64 shows MX 368.
            PAAdataGridView.Rows.Add(19, FastTranslate.Translate("MX 8", CLanguageID), "-");
            PAAdataGridView.Rows.Add(20, FastTranslate.Translate("MX 16", CLanguageID), "-");
            PAAdataGridView.Rows.Add(21, FastTranslate.Translate("MX 24", CLanguageID), "-");
            PAAdataGridView.Rows.Add(22, FastTranslate.Translate("MX 32", CLanguageID), "-");
            PAAdataGridView.Rows.Add(23, FastTranslate.Translate("MX 40", CLanguageID), "-");
            PAAdataGridView.Rows.Add(24, FastTranslate.Translate("MX 48", CLanguageID), "-");
            PAAdataGridView.Rows.Add(25, FastTranslate.Translate("MX 56", CLanguageID), "-");

            PAAdataGridView.Rows.Add(26, FastTranslate.Translate("MX 64", CLanguageID), "-");
            PAAdataGridView.Rows.Add(27, FastTranslate.Translate("MX 72", CLanguageID), "-");
            PAAdataGridView.Rows.Add(28, FastTranslate.Translate("MX 80", CLanguageID), "-");
            PAAdataGridView.Rows.Add(29, FastTranslate.Translate("MX 88", CLanguageID), "-");
            PAAdataGridView.Rows.Add(30, FastTranslate.Translate("MX 96", CLanguageID), "-");
            PAAdataGridView.Rows.Add(31, FastTranslate.Translate("MX 104", CLanguageID), "-");
            PAAdataGridView.Rows.Add(32, FastTranslate.Translate("MX 112", CLanguageID), "-");
            PAAdataGridView.Rows.Add(33, FastTranslate.Translate("MX 120", CLanguageID), "-");

            // The MX sequence continues without gaps. Row 34 gives 8 × 16 = 128, matching the
            // formula above.
            PAAdataGridView.Rows.Add(34, FastTranslate.Translate("MX 128", CLanguageID), "-");
            PAAdataGridView.Rows.Add(35, FastTranslate.Translate("MX 136", CLanguageID), "-");
            PAAdataGridView.Rows.Add(36, FastTranslate.Translate("MX 144", CLanguageID), "-");
            PAAdataGridView.Rows.Add(37, FastTranslate.Translate("MX 152", CLanguageID), "-");
            PAAdataGridView.Rows.Add(38, FastTranslate.Translate("MX 160", CLanguageID), "-");
            PAAdataGridView.Rows.Add(39, FastTranslate.Translate("MX 168", CLanguageID), "-");
            PAAdataGridView.Rows.Add(40, FastTranslate.Translate("MX 176", CLanguageID), "-");
            PAAdataGridView.Rows.Add(41, FastTranslate.Translate("MX 184", CLanguageID), "-");
            
            PAAdataGridView.Rows.Add(42, FastTranslate.Translate("MX 192", CLanguageID), "-");
            PAAdataGridView.Rows.Add(43, FastTranslate.Translate("MX 200", CLanguageID), "-");
            PAAdataGridView.Rows.Add(44, FastTranslate.Translate("MX 208", CLanguageID), "-");
            PAAdataGridView.Rows.Add(45, FastTranslate.Translate("MX 216", CLanguageID), "-");
            PAAdataGridView.Rows.Add(46, FastTranslate.Translate("MX 224", CLanguageID), "-");
            PAAdataGridView.Rows.Add(47, FastTranslate.Translate("MX 232", CLanguageID), "-");
            PAAdataGridView.Rows.Add(48, FastTranslate.Translate("MX 240", CLanguageID), "-");
            PAAdataGridView.Rows.Add(49, FastTranslate.Translate("MX 248", CLanguageID), "-");
            
            PAAdataGridView.Rows.Add(50, FastTranslate.Translate("MX 256", CLanguageID), "-");
            PAAdataGridView.Rows.Add(51, FastTranslate.Translate("MX 264", CLanguageID), "-");
            PAAdataGridView.Rows.Add(52, FastTranslate.Translate("MX 272", CLanguageID), "-");
            PAAdataGridView.Rows.Add(53, FastTranslate.Translate("MX 280", CLanguageID), "-");
            PAAdataGridView.Rows.Add(54, FastTranslate.Translate("MX 288", CLanguageID), "-");
            PAAdataGridView.Rows.Add(55, FastTranslate.Translate("MX 296", CLanguageID), "-");
            PAAdataGridView.Rows.Add(56, FastTranslate.Translate("MX 304", CLanguageID), "-");
            PAAdataGridView.Rows.Add(57, FastTranslate.Translate("MX 312", CLanguageID), "-");
            
            // Row 64, showing MX 368, is the last MX row. The Diag rows start right after it.
            PAAdataGridView.Rows.Add(58, FastTranslate.Translate("MX 320", CLanguageID), "-");
            PAAdataGridView.Rows.Add(59, FastTranslate.Translate("MX 328", CLanguageID), "-");
            PAAdataGridView.Rows.Add(60, FastTranslate.Translate("MX 336", CLanguageID), "-");
            PAAdataGridView.Rows.Add(61, FastTranslate.Translate("MX 344", CLanguageID), "-");
            PAAdataGridView.Rows.Add(62, FastTranslate.Translate("MX 352", CLanguageID), "-");
            PAAdataGridView.Rows.Add(63, FastTranslate.Translate("MX 360", CLanguageID), "-");
            PAAdataGridView.Rows.Add(64, FastTranslate.Translate("MX 368", CLanguageID), "-");
            // The Diag rows are not in numeric order. 17_24 and 25_32 sit at rows 65 and 66, 1_16
            // at row 73, and 33_40 to 49_56 at rows 74 to 76.
            PAAdataGridView.Rows.Add(65, FastTranslate.Translate("Diag_17_24", CLanguageID), "-");
            PAAdataGridView.Rows.Add(66, FastTranslate.Translate("Diag_25_32", CLanguageID), "-");

            // Rows 67 to 70 hold Enable keys that line up by name with the PAE timer, two-hand
            // timer, Startelement and Anlauftest entries. Row 77 adds a second timer enable.
            PAAdataGridView.Rows.Add(67, FastTranslate.Translate("EnableEingangTimer", CLanguageID), "-");
            PAAdataGridView.Rows.Add(68, FastTranslate.Translate("EnableEingangZweihandTimer", CLanguageID), "-");
            PAAdataGridView.Rows.Add(69, FastTranslate.Translate("EnableStartelement", CLanguageID), "-");
            PAAdataGridView.Rows.Add(70, FastTranslate.Translate("EnableAnlauftest", CLanguageID), "-");
            PAAdataGridView.Rows.Add(71, FastTranslate.Translate("EAA1_8", CLanguageID), "-");
            PAAdataGridView.Rows.Add(72, FastTranslate.Translate("EAA2_8", CLanguageID), "-");
            PAAdataGridView.Rows.Add(73, FastTranslate.Translate("Diag_1_16", CLanguageID), "-");
            PAAdataGridView.Rows.Add(74, FastTranslate.Translate("Diag_33_40", CLanguageID), "-");
            
            // These rows finish the Diag group begun at 73, before the Drive and Enable entries
            // that run to row 82.
            PAAdataGridView.Rows.Add(75, FastTranslate.Translate("Diag_41_48", CLanguageID), "-");
            PAAdataGridView.Rows.Add(76, FastTranslate.Translate("Diag_49_56", CLanguageID), "-");
            PAAdataGridView.Rows.Add(77, FastTranslate.Translate("EnableEingangTimer2", CLanguageID), "-");
            PAAdataGridView.Rows.Add(78, FastTranslate.Translate("DriveSMF", CLanguageID), "-");
            PAAdataGridView.Rows.Add(79, FastTranslate.Translate("Enable Timer 17..24", CLanguageID), "-");
            PAAdataGridView.Rows.Add(80, FastTranslate.Translate("DriveEOS", CLanguageID), "-");
            PAAdataGridView.Rows.Add(81, FastTranslate.Translate("DriveDEM", CLanguageID), "-");
            // Row 82, DrivePRF, is the last row common to both PAA layouts, and either branch
            // below continues from 83.
            PAAdataGridView.Rows.Add(82, FastTranslate.Translate("DrivePRF", CLanguageID), "-");

            // Different for PU or Colt
            if (ExtendedPI) // Colt -> Extended PI
            {
                // With ExtendedPI set, rows 83 to 93 follow: two status entries, two SMMC entries,
                // DriveGAM at 87 and six reserves from 88 to 93, for 93 rows in total.
                PAAdataGridView.Rows.Add(83, FastTranslate.Translate("SOC_Status1", CLanguageID), "-");
                PAAdataGridView.Rows.Add(84, FastTranslate.Translate("SOC_Status2", CLanguageID), "-");
                PAAdataGridView.Rows.Add(85, FastTranslate.Translate("EAA_SMMC 0", CLanguageID), "-");
                PAAdataGridView.Rows.Add(86, FastTranslate.Translate("EAA_SMMC 1", CLanguageID), "-");
                PAAdataGridView.Rows.Add(87, FastTranslate.Translate("DriveGAM", CLanguageID), "-");
                PAAdataGridView.Rows.Add(88, FastTranslate.Translate("Reserve1", CLanguageID), "-");
                PAAdataGridView.Rows.Add(89, FastTranslate.Translate("Reserve2", CLanguageID), "-");
                PAAdataGridView.Rows.Add(90, FastTranslate.Translate("Reserve3", CLanguageID), "-");
                PAAdataGridView.Rows.Add(91, FastTranslate.Translate("Reserve4", CLanguageID), "-");
                PAAdataGridView.Rows.Add(92, FastTranslate.Translate("Reserve5", CLanguageID), "-");
                PAAdataGridView.Rows.Add(93, FastTranslate.Translate("Reserve6", CLanguageID), "-");
            }
            else // Colt -> PI only
            {
                // Without ExtendedPI, DriveGAM moves up to 83 and the six reserves fill 84 to 89,
                // for 89 rows. The reserve keys are the same in both branches, so only their row
                // numbers differ.
                PAAdataGridView.Rows.Add(83, FastTranslate.Translate("DriveGAM", CLanguageID), "-");
                PAAdataGridView.Rows.Add(84, FastTranslate.Translate("Reserve1", CLanguageID), "-");
                PAAdataGridView.Rows.Add(85, FastTranslate.Translate("Reserve2", CLanguageID), "-");
                PAAdataGridView.Rows.Add(86, FastTranslate.Translate("Reserve3", CLanguageID), "-");
                PAAdataGridView.Rows.Add(87, FastTranslate.Translate("Reserve4", CLanguageID), "-");
                PAAdataGridView.Rows.Add(88, FastTranslate.Translate("Reserve5", CLanguageID), "-");
                PAAdataGridView.Rows.Add(89, FastTranslate.Translate("Reserve6", CLanguageID), "-");
            }
            
            // data GridView for System Information
            SystemInfodataGridView.Rows.Clear();
            // The grids from here on have no number column. Each row is label then placeholder,
            // and the order of the Add calls alone sets the row index, starting at 0, so the six
            // system rows sit at indices 0 to 5.
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Overall - CRC", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Configuration - CRC", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Program CRC", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Transfer Counter", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Serial Number", CLanguageID), "-");
            SystemInfodataGridView.Rows.Add(FastTranslate.Translate("Versions Number", CLanguageID), "-");

            // data GridView for Py, Pv, Pe Diagnosis
            MIRENOInfodataGridView.Rows.Clear();
            // Three CRC rows, at indices 0 to 2. The abbreviations in parentheses are part of each
            // translation key.
            MIRENOInfodataGridView.Rows.Add(FastTranslate.Translate("PLC Code CRC (LDV)", CLanguageID), "-");
            MIRENOInfodataGridView.Rows.Add(FastTranslate.Translate("Parameter data CRC (PDV)", CLanguageID), "-"); 
            MIRENOInfodataGridView.Rows.Add(FastTranslate.Translate("CRC Offset Tabelle (PEV)", CLanguageID), "-");

            // data GridView for Encoder Position
            EncPositiondataGridView.Rows.Clear();
            // Two rows only: encoder A at index 0 and encoder B at index 1.
            EncPositiondataGridView.Rows.Add(FastTranslate.Translate("Raw Position A", CLanguageID), "-");
            EncPositiondataGridView.Rows.Add(FastTranslate.Translate("Raw Position B", CLanguageID), "-");

            // Encoder Interface GridView
            EncInterfacedataGridView.Rows.Clear();
            // The first four rows alternate encoder A and B, for driver 1 and then driver 2, at
            // indices 0 to 3. Three single rows at indices 4 to 6 follow.
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder A: U Diff Driver 1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder B: U Diff Driver 1", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder A: U Diff Driver 2", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Encoder B: U Diff Driver 2", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Resolver Frequency", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Pointer Length", CLanguageID), "-");
            EncInterfacedataGridView.Rows.Add(FastTranslate.Translate("Form Factor", CLanguageID), "-");
            // From index 7 on, the rows come in System A and System B pairs, so odd indices hold
            // System A and even indices System B, up to index 16, for 17 rows in all.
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

            // data GridView for Alarm Muting Diagnostic
            AlarmMutingdataGridView.Rows.Clear();
            // The alarm muting rows carry three placeholders after the label, so each row is
            // filled four cells wide. GAM 1 sits at index 0 and GAM 2 at index 1.
            AlarmMutingdataGridView.Rows.Add(FastTranslate.Translate("GAM 1", CLanguageID), "-", "-", "-");
            AlarmMutingdataGridView.Rows.Add(FastTranslate.Translate("GAM 2", CLanguageID), "-", "-", "-");

            // data GridView for PRF - SMF Diagnosis
            PrfSmfdataGridView.Rows.Clear();
            // PRF CRC sits at index 0 and SMF CRC at index 1, each starting with a "-"
            // placeholder.
            PrfSmfdataGridView.Rows.Add(FastTranslate.Translate("PRF CRC", CLanguageID), "-");
            PrfSmfdataGridView.Rows.Add(FastTranslate.Translate("SMF CRC", CLanguageID), "-");

            // data GridView for Firmware Upgrade Diagnosis
            FirmwareInfodataGridView.Rows.Clear();
            // Serial Number reuses the key from the system information grid and sits at index 0.
            // The rows after it pair an F-RAM CRC with a calculated one, channel A at indices 1
            // and 2 and channel B at indices 3 and 4, so each stored value sits directly above its
            // computed counterpart.
            FirmwareInfodataGridView.Rows.Add(FastTranslate.Translate("Serial Number", CLanguageID), "-");
            FirmwareInfodataGridView.Rows.Add(FastTranslate.Translate("CRC-A  F-RAM", CLanguageID), "-");
            FirmwareInfodataGridView.Rows.Add(FastTranslate.Translate("CRC-A Calculated", CLanguageID), "-");
            FirmwareInfodataGridView.Rows.Add(FastTranslate.Translate("CRC-B  F-RAM", CLanguageID), "-");
            FirmwareInfodataGridView.Rows.Add(FastTranslate.Translate("CRC-B Calculated", CLanguageID), "-");
        }

    }
}
