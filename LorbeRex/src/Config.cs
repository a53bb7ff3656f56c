/*
 * Holds the program's shared settings and lookup data in one place. Constants cover file
 * extensions, fixed file and folder names, and XML element names. Mutable statics cover feature
 * switches, firmware minimums and translated report labels. Nested enums and structs describe
 * encoder parameter data in two shapes: a marshal-ready form with IntPtr strings and fixed-size
 * arrays, and a managed form with String names. PARAMETER_DB builds one managed parameter table
 * per encoder type in its constructor. GetParamTable builds a fresh PARAMETER_DB, finds the table
 * whose m_TableID equals the requested IF_ENCTYP, and copies it record by record into a new table,
 * so NUMBER_ENC_TABLES and NUMBER_PARAM_RECORDS must agree with the table contents. cstr_to_string
 * is a standalone helper that turns a zero-terminated byte buffer into a string.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LorbeRex
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface. Changing the GUID breaks
    /// COM clients that are already registered against it.
    /// </summary>
    [ComVisibleAttribute(true)]
    [Guid("6EEA4F49-BA45-46D9-9220-23B1B5BC3F55")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Config
    {
        #region Variables

        /// <summary>
        /// Static and mutable, so its value is shared by the whole process.
        /// </summary>
        public static ShowingCase FormCase = ShowingCase.None;

        /// <summary>
        /// Starts and ends with a backslash, so it can sit between a base directory and a file name
        /// without adding another separator. ReportDefFile depends on the trailing backslash to
        /// join directly to its file name, so removing it would merge the folder and file names
        /// into one segment.
        /// </summary>
        public const String ReportDir = "\\Report\\";
        /// <summary>
        /// Concatenated at compile time to "\\Report\\ReportDef.xml".
        /// </summary>
        public const String ReportDefFile = ReportDir + "ReportDef.xml";

        #region Extensions

        /// <summary>
        /// The extension constants here are upper-case and include the leading dot. CFDOriExt is
        /// built from this constant at compile time, so changing this value also changes that one.
        /// Comparing them with lower-case file names needs a case-insensitive string comparison.
        /// </summary>
        public const String CFDExt = ".CFD";
        /// <summary>
        /// Gives ".CFD_ORI".
        /// </summary>
        public const String CFDOriExt = CFDExt + "_ORI";
        /// <summary>
        /// ".CRC" is a prefix of ".CRCM", so a prefix or substring test on CRCExt also matches a
        /// .CRCM name. A suffix test such as EndsWith keeps the two apart, because ".CRCM" does not
        /// end with ".CRC".
        /// </summary>
        public const String CRCExt = ".CRC";
        public const String CRCMExt = ".CRCM";
        public const String PEXMLExt = ".PEXML";
        public const String PassExt = ".PSW";
        public const String PRFExt = ".PRF";
        /// <summary>
        /// The value is ".PDFbin", not ".PDF". The plain ".PDF" extension is AcrobatExt further
        /// down. Both begin with ".PDF", so only a full or suffix comparison tells them apart.
        /// </summary>
        public const String PDFExt = ".PDFbin";
        public const String SMFExt = ".SMF";
        /// <summary>
        /// ImageExt is ".IMG", while the folder name ImageDir below is "Images". They are separate
        /// constants, and changing one does not affect the other.
        /// </summary>
        public const String ImageExt = ".IMG";
        public const String MIRENOExt = ".MIRENO";
        /// <summary>
        /// These two extensions, like CFDOriExt, begin with the text ".CFD". A prefix test on
        /// CFDExt matches all of them, so telling them apart needs a comparison against the full
        /// extension.
        /// </summary>
        public const String CFD100Conf1Ext = ".CFD100CONF1";
        public const String CFD100Prog1Ext = ".CFD100PROG1";
        /// <summary>
        /// Upper-case like the other extensions. File names arriving in lower case, such as
        /// ".xlsx", need a case-insensitive comparison to match.
        /// </summary>
        public const String ExcelExt = ".XLSX";
        public const String AcrobatExt = ".PDF";
        /// <summary>
        /// The constant's name and its value differ. The text matched against file names is ".CFG".
        /// </summary>
        public const String FRMExt = ".CFG";

        #endregion

        #region XML Files

        /// <summary>
        /// Bare file names with no directory part. Any use has to join them to a folder, because
        /// nothing in the value says where the file lives.
        /// </summary>
        public const String CompactXmlDescription = "MIRENO_Compact.xml";
        public const String ModularXmlDescription = "MIRENO_Modular.xml";
        /// <summary>
        /// The constant is spelled as it stands, while its value reads "Dispatch.xml". Code
        /// referring to it must use the constant's spelling.
        /// </summary>
        public const String DispachXml = "Dispatch.xml";   

        #endregion

        #region File Header

        /// <summary>
        /// Unlike the extension constants, these header markers have no leading dot. They are short
        /// text tokens, not file-name suffixes.
        /// </summary>
        public const String PEXMLHeader = "PEX";
        public const String PRFSMFXMLHeader = "PRFSMF";

        #endregion

        #region XML Elements

        /// <summary>
        /// The value of DescriptionID is "Description", not "DescriptionID", so the constant's name
        /// and the XML name it produces differ.
        /// </summary>
        public const String VendorID = "VendorID";
        public const String DescriptionID = "Description";

        /// <summary>
        /// These upper-case names are distinct from mixed-case names further down. XML name
        /// matching is case-sensitive, so TIMER here and Timer below name different elements and
        /// cannot stand in for each other.
        /// </summary>
        public const String CONFIG = "CONFIG";
        public const String SUPERVISION = "SUPERVISION";
        public const String ACHSBG = "ACHSBG";
        public const String TIMER = "TIMER";

        /// <summary>
        /// CONFIGURATION and CONFIG are separate element names. A StartsWith test on CONFIG would
        /// also match CONFIGURATION, so an exact comparison is needed to tell them apart.
        /// </summary>
        public const String CONFIGURATION = "CONFIGURATION";
        public const String SEL = "SEL";
        /// <summary>
        /// Each ...Old constant is an alternate element name paired with the name above it. Readers
        /// that accept both need both constants.
        /// </summary>
        public const String SELOld = "ELC";
        /// <summary>
        /// As with SEL and SELOld, the current and Old spellings share no letters, so neither can
        /// be derived from the other. A lookup that accepts both has to name both constants
        /// explicitly.
        /// </summary>
        public const String SLP = "SLP";
        public const String SLPOld = "OLC";
        public const String SCA = "SCA";
        public const String SCAOld = "PSC";
        public const String SSX = "SSX";
        public const String SSXOld = "ESS";
        public const String SLI = "SLI";
        public const String SLIOld = "JSS";
        public const String SDI = "SDI";
        public const String SDIOld = "DMC";
        public const String SLS = "SLS";
        public const String SLSOld = "MSC";
        public const String SOS = "SOS";
        public const String SOSOld = "ZSC";
        public const String SAC = "SAC";
        public const String SACOld = "AMC";
        /// <summary>
        /// EOS, DEM and PD have no Old partner, so each has only one spelling defined here.
        /// </summary>
        public const String EOS = "EOS";
        public const String DEM = "DEM";
        public const String PD = "PD";

        /// <summary>
        /// Mixed-case element names. Axis also appears as the start of AxisCfgId below, but the two
        /// are independent constants.
        /// </summary>
        public const String Axis = "Axis";
        public const String Analog = "Analog";
        public const String Addierer = "Addierer";
        public const String Sensor = "Sensor";
        /// <summary>
        /// Differs from Sensor only in letter case. XML names are case-sensitive, so both spellings
        /// are distinct element names.
        /// </summary>
        public const String USensor = "SENSOR";
        /// <summary>
        /// Timer differs from TIMER above only in letter case, so the two are distinct names when
        /// XML is matched.
        /// </summary>
        public const String Timer = "Timer";

        /// <summary>
        /// Per-axis value names, kept as exact strings. The spelling and case of each value is what
        /// gets compared, so editing one changes which XML entries are recognised.
        /// </summary>
        public const String AxisCfgId = "AxisCfgId";
        public const String FaktorPos = "FaktorPos";
        public const String FaktorSpeed = "FaktorSpeed";
        public const String Unit = "Unit";
        public const String NormAccMax = "NormAccMax";
        public const String AccMax = "AccMax";
        public const String AccDiffMax = "AccDiffMax";
        public const String Acc = "Acc";
        /// <summary>
        /// Unlike its neighbours, the value is lower-case "condition", while the constant is named
        /// Condition. Case-sensitive matching uses the lower-case value.
        /// </summary>
        public const String Condition = "condition";
        public const String General_flags = "General_flags";
        public const String Quelle = "Quelle";
        /// <summary>
        /// The value repeats the constant's name letter for letter, underscores and upper case
        /// included.
        /// </summary>
        public const String MULTIPLY_SMX_ZYKLUSZEIT_MS = "MULTIPLY_SMX_ZYKLUSZEIT_MS";
        #endregion

        #region Headers

        /// <summary>
        /// short, not int. It is used as a fixed length of 500.
        /// </summary>
        public const short HeaderLen = 500;

        /// <summary>
        /// 2000 ms, that is, a refresh every 2 seconds.
        /// </summary>
        public const int AdminTimeInterval = 2000;      // refresh time for control files in msec

        /// <summary>
        /// A relative folder name with no slashes, unlike ReportDir. It has to be combined with a
        /// base path, for example through Path.Combine, before it can be used as a location.
        /// </summary>
        public const string ImageDir = "Images";

        /// <summary>
        /// These sizes feed SizeConst in the marshalled structs and the loop bounds in
        /// GetParamTable. They must match the layout on the other side and the table contents here.
        /// </summary>
        public const int NUMBER_ENC_COMBINATIONS = 34;
        /// <summary>
        /// Fixes IF_SEL_LIST_TABLE.m_selList at 25 records, so one selection list can describe at
        /// most 25 choices.
        /// </summary>
        public const int NUMBER_SELECTION_ELEMENTS = 25;
        /// <summary>
        /// Fixes IF_PARAMETER_TABLE.m_Records at 15 and also sets the copy count in GetParamTable
        /// and the slot count in IF_PARAMETER_TABLE_CSharp. The SSI and SSI EX tables already fill
        /// all 15 rows with visible entries and no padding. Adding a row to either of them
        /// therefore means raising this constant, which also changes the marshalled size of
        /// IF_PARAMETER_TABLE.
        /// </summary>
        public const int NUMBER_PARAM_RECORDS = 15;
        /// <summary>
        /// The number of tables GetParamTable searches. PARAMETER_DB builds exactly 14. IF_ENCTYP
        /// has 15 values counting eNC, so one of them has no table.
        /// </summary>
        public const int NUMBER_ENC_TABLES = 14;

        /// <summary>
        /// Process-wide switches with false as their starting value. Any code can change them at
        /// run time, and nothing here synchronises access between threads.
        /// </summary>
        public static bool PackageContainer = false;
        public static bool PassProtect = false;
        /// <summary>
        /// password has no initializer, so it starts as null, not as an empty string. Code that
        /// reads it before it is set must allow for null.
        /// </summary>
        public static string password;

        /// <summary>
        /// Starts as false. Because it is static, setting it changes the value seen by every reader
        /// at once, not by one caller alone.
        /// </summary>
        public static bool SkipCRCChecks = false;

        #endregion

        #region MinSMX

        /// <summary>
        /// Mutable static fields, not constants. Compact needs at least 2.0.2.69. The modular
        /// minimum is set to 0.0.0.0.
        /// </summary>
        public static ConnectionClassLibrary.ConnectionConfig.Firmware MinMIRENOSupportVersion_Compact = new ConnectionClassLibrary.ConnectionConfig.Firmware(2, 0, 2, 69);
        /// <summary>
        /// These Firmware objects sit in static fields. Assigning a new Firmware to one of them
        /// changes the minimum seen by all later readers. The Compact and Modular variants are
        /// separate fields and must be kept in step by hand.
        /// </summary>
        public static ConnectionClassLibrary.ConnectionConfig.Firmware MinMIRENOSupportVersion_Modular = new ConnectionClassLibrary.ConnectionConfig.Firmware(0, 0, 0, 0);

        /// <summary>
        /// The minimum firmware version for the PRF/SMF feature is 2.0.2.102.
        /// </summary>
        public static ConnectionClassLibrary.ConnectionConfig.Firmware MinPRFSMFVersion = new ConnectionClassLibrary.ConnectionConfig.Firmware(2, 0, 2, 102);

        /// <summary>
        /// With the first three parts equal, only the last part separates the Compact values:
        /// support needs 69, PRF/SMF needs 102, and info needs 104. The info feature therefore has
        /// the highest Compact minimum of the three.
        /// </summary>
        public static ConnectionClassLibrary.ConnectionConfig.Firmware MinMIRENOInfoVersion_Compact = new ConnectionClassLibrary.ConnectionConfig.Firmware(2, 0, 2, 104);
        public static ConnectionClassLibrary.ConnectionConfig.Firmware MinMIRENOInfoVersion_Modular = new ConnectionClassLibrary.ConnectionConfig.Firmware(0, 0, 0, 0);

        #endregion

        /// <summary>
        /// Starts as false, and like the flags below it is a mutable static shared by the whole
        /// process.
        /// </summary>
        public static bool PDFReport = false;

        /// <summary>
        /// PPSActivate, AnalogFunctions, MIRENOInfoActivate and LockConfigActivate start as true,
        /// while FRam_Read starts as false. All five can be changed at run time by any code that
        /// can reach Config.
        /// </summary>
        public static bool PPSActivate = true;
        public static bool AnalogFunctions = true;
        public static bool FRam_Read = false;
        public static bool MIRENOInfoActivate = true;
        public static bool LockConfigActivate = true;

        /// <summary>
        /// These labels are translated once, when the Config type is first initialized. A later
        /// change of language does not update them.
        /// </summary>
        public static string ExportReport = FastTranslate.Translate("(CheckMIRENO)", 1);
        /// <summary>
        /// Static field initializers run in textual order, so these Translate calls run after the
        /// flags and Firmware fields above have been set. If any of them throws, the Config type
        /// fails to initialise, and later access to its static fields throws
        /// TypeInitializationException. Constants are not affected, because they are compiled into
        /// the code that reads them.
        /// </summary>
        public static string ValidationReport = FastTranslate.Translate("(Validation)", 1);
        public static string MIRENOReport = FastTranslate.Translate("(MIRENO Validation)", 1);
        public static string CompleteReport = FastTranslate.Translate("(Complete)", 1);

        #endregion

        /// <summary>
        /// A nested holder for the encoder option enums. Several of them supply the values that
        /// PARAMETER_DB stores in m_numDefault after an (int) cast.
        /// </summary>
        public class IF
        {
            #region PARAMETER TABLE

            /// <summary>
            /// Values count up from eNoResTyp = 0 in declaration order. Inserting an entry shifts
            /// every value after it.
            /// </summary>
            public enum ABS_RES_TYP
            {
                /// <summary>
                /// Zero is the no-type value, so a zero-initialised field of this type reads as
                /// eNoResTyp. Counting on from here, eStandMultiturn is 1 and eUserDefined_08 is
                /// 18.
                /// </summary>
                eNoResTyp = 0,
                eStandMultiturn,                                                // Abs Standard Encoder: Multiturn only
                /// <summary>
                /// The singleturn entries run from 13 bits down to 10, so a higher value means
                /// fewer bits. For example, eStandSingle13 is 2 and eStandSingle10 is 5.
                /// </summary>
                eStandSingle13,                                                 // Abs Standard Encoder: Singleturn 13 Bit
                eStandSingle12,                                                 // Abs Standard Encoder: Singleturn 12 Bit
                eStandSingle11,                                                 // Abs Standard Encoder: Singleturn 11 Bit
                eStandSingle10,                                                 // Abs Standard Encoder: Singleturn 10 Bit
                /// <summary>
                /// This group repeats the same bit order, 13 down to 10, as values 6 to 9. Each
                /// entry is 4 above the matching entry in the group before it.
                /// </summary>
                eSickStegSingle13,                                              // Abs SickSteg Encoder: Singleturn 13 Bit
                eSickStegSingle12,                                              // Abs SickSteg Encoder: Singleturn 12 Bit
                eSickStegSingle11,                                              // Abs SickSteg Encoder: Singleturn 11 Bit
                eSickStegSingle10,                                              // Abs SickSteg Encoder: Singleturn 10 Bit
                eWCS,                                                           // Abs Walter-Control-System
                /// <summary>
                /// The eight user-defined slots take values 11 to 18. Each is a separate value, so
                /// eight custom resolutions can be told apart by number.
                /// </summary>
                eUserDefined_01,                                                // user defined resolution
                eUserDefined_02,                                                // user defined resolution
                eUserDefined_03,                                                // user defined resolution
                eUserDefined_04,                                                // user defined resolution
                eUserDefined_05,                                                // user defined resolution
                eUserDefined_06,                                                // user defined resolution
                eUserDefined_07,                                                // user defined resolution
                eUserDefined_08                                                 // user defined resolution
            };

            /// <summary>
            /// Starts at 1, not 0, so a zero-filled value is none of the members. The parameter
            /// tables use eUp (1) as the Direction default.
            /// </summary>
            public enum COUNTDIRECTION
            {
                eUp = 1,
                eDown
            };

            /// <summary>
            /// eBin is 1 and eGray is 2. The two SSI tables use eBin as the Data Format default.
            /// </summary>
            public enum DATAFORMAT
            {
                eBin = 1,
                eGray
            };

            /// <summary>
            /// eMaster is 1 and eListener is 2. The two resolver tables use eMaster as the
            /// Interface Type default.
            /// </summary>
            public enum ENCODERTYP
            {
                eMaster = 1,                                                   // Master
                eListener                                                      // Listener
            };

            /// <summary>
            /// Values 1 to 3, with eFfOff last at 3. The resolver tables use eFfSinus (1) as the
            /// Formfactor default.
            /// </summary>
            public enum FORMFACTOR
            {
                eFfSinus = 1,                                                  // Sinus
                eFfTriang,                                                     // Triangle
                eFfOff                                                         // User off
            };

            /// <summary>
            /// Values run 1 to 9 in declaration order, not in kHz. For example, e8kHhz is 3, and
            /// that 3 is what the resolver tables store as their default.
            /// </summary>
            public enum LISTENERFREQ
            {
                /// <summary>
                /// The frequency steps are uneven. Values 1 to 7 cover 6 to 12 kHz one apart, so
                /// frequency = value + 5 up to e12kHhz (7 → 12). Then e14kHhz is 8 and e16kHhz is
                /// 9, so that formula gives 13 instead of 14. Converting a value to kHz needs a
                /// lookup, not arithmetic.
                /// </summary>
                e6kHhz = 1,                                                     // 6kHz
                e7kHhz,                                                         // 7kHz
                e8kHhz,                                                         // 8kHz
                e9kHhz,                                                         // 9kHz
                e10kHhz,                                                        // 10kHz
                e11kHhz,                                                        // 11kHz
                e12kHhz,                                                        // 12kHz
                e14kHhz,                                                        // 14kHz
                e16kHhz                                                         // 16kHz
            };

            /// <summary>
            /// The values are not consecutive. 1, 2 and 4 are ratios, and 8, 16 and 32 are single
            /// bits for user-given settings. Because of these gaps, the values cannot be used as
            /// array indexes.
            /// </summary>
            public enum RESOLVERRATIO
            {
                /// <summary>
                /// e3_to_2 takes 2 by counting on from e2_to_1, and e4_to_1 is set to 4 explicitly,
                /// so 3 is not a member. The resolver tables use e2_to_1 (1) as the Resolver Ratio
                /// default.
                /// </summary>
                e2_to_1 = 1,                                                    // 2:1
                e3_to_2,                                                        // 3:2
                e4_to_1 = 4,                                                    // 4:1
                eP1_AmpOff = 8,                                                 // user gives polpair number in %
                eP2_FreqOff = 16,                                               // user gives sensor frequency
                /// <summary>
                /// eP3_AmpAndFrqOff is its own bit, 32, not the union 8 | 16 = 24 of the two values
                /// before it. A test such as (value &amp; 8) != 0 is therefore false for
                /// eP3_AmpAndFrqOff.
                /// </summary>
                eP3_AmpAndFrqOff = 32,                                          // user gives polpair number and freequency
            };

            /// <summary>
            /// eSimple (1) is the Encodertype default in the Sinus Cosinus EX table. It is the only
            /// table with a row using this enum.
            /// </summary>
            public enum SINCOSTYP
            {
                eSimple = 1,                                                    // simple cos/sin device
                eHighRes = 2                                                    // high resolver / highdef cos/sin device
            };

            /// <summary>
            /// Both values are explicit. The SSI tables use eSMaster (1) as the Interface Type
            /// default.
            /// </summary>
            public enum SSIINTERFACE
            {
                eSMaster = 1,
                eSListener = 2
            };

            /// <summary>
            /// Each voltage is a single bit (1, 2, 4, 8, 16, 32). These values fill eBitSel rows
            /// and are stored unchanged in m_numDefault.
            /// </summary>
            public enum SUPPLYVOLTAGE
            {
                /// <summary>
                /// The bits do not follow voltage order. Sorting by value gives 5, 12, 24, 8, 10
                /// and 20 V, so any ordering by voltage has to go through the names, not the
                /// numbers.
                /// </summary>
                e5V = 1,
                e12V = 2,
                /// <summary>
                /// e24V (4) is the Supply Voltage default in every table that has a Supply Voltage
                /// row.
                /// </summary>
                e24V = 4,
                e8V = 8,
                e10V = 16,
                e20V = 32
            };

            #endregion
        } // Config.IF;

        /// <summary>
        /// Sequential layout of four ints, 16 bytes in all. Field order must match the marshalled
        /// form.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ComponentVersion_TYP
        {
            /// <summary>
            /// As an int, Valid takes 4 bytes like the other three fields, so all four fields have
            /// the same width and the struct has no padding.
            /// </summary>
            public int Valid;
            public int ProgGeneration;
            public int ProgVersion;
            public int RevisionsNr;
        }

        /// <summary>
        /// DE is 1 and EN is 2, so a zero value is neither language.
        /// </summary>
        public enum Language
        {
            DE = 1,
            EN = 2
        } 

        /// <summary>
        /// Holds a lower limit, an upper limit and a default. Nothing here checks that min ≤ def ≤
        /// max.
        /// </summary>
        public struct Range_typ
        {
            /// <summary>
            /// All three fields are doubles, so integer limits up to the 2000000 used in the tables
            /// are held exactly, and so are negative ones such as -16777215.
            /// </summary>
            public double min;
            public double max;
            public double def;
        }

        /// <summary>
        /// Marked ComVisible so that FormCase can be passed across COM. The numeric values are part
        /// of that contract.
        /// </summary>
        [ComVisibleAttribute(true)]
        public enum ShowingCase
        {
            /// <summary>
            /// 0 is also the initial value of FormCase. A zero coming from COM therefore matches
            /// None.
            /// </summary>
            None = 0,
            Export = 1,
            MIRENO = 2,
            /// <summary>
            /// Device (3) is the highest value. A C# enum accepts any int, so a number outside 0 to
            /// 3 arriving through COM still becomes a ShowingCase value and needs an explicit range
            /// check.
            /// </summary>
            Device = 3
        }

        /// <summary>
        /// The values rise from None to Synced. Keep the numbers stable if they are stored or
        /// compared.
        /// </summary>
        public enum SyncState
        {
            /// <summary>
            /// Because the values rise in order, a test such as state &gt;= ConfigNotSync is true
            /// for 3, 4 and 5. Inserting a state in the middle would change what such comparisons
            /// include.
            /// </summary>
            None = 0,
            Disconnected = 1,
            NoConfig = 2,
            ConfigNotSync = 3,
            ProgramNotSync = 4,
            Synced = 5
        }

        /// <summary>
        /// Explicit values keep the IDs stable. Do not renumber them.
        /// </summary>
        public enum VENDOR
        {
            /// <summary>
            /// eNO (0) is the value of a zero-initialised VENDOR field. The named vendors run 1 to
            /// 10.
            /// </summary>
            eNO = 0,
            eDORNEZA = 1,
            eSEW = 2,
            eOBDETIX = 3,
            eLTI = 4,
            eCT = 5,
            eSIEMENS = 6,
            eSELDELIO = 7,
            eVELDEVIA = 8,
            eZALLEVIA = 9,
            /// <summary>
            /// The last value is 10. A new vendor takes the next free number, 11, so earlier IDs
            /// keep their meaning.
            /// </summary>
            eDRASARA = 10
        }

        #region Encoder

        #region ENCODER COMBINATION TABLE

        /// <summary>
        /// The numbering is implicit from eIncr = 1 up to ePs1CntEs = 14, so reordering changes
        /// stored values. These values are the keys that GetParamTable matches against m_TableID.
        /// </summary>
        public enum IF_ENCTYP
        {
            /// <summary>
            /// eNC (0) is what a zero-filled m_EncA or m_EncB holds. Its table in PARAMETER_DB has
            /// only padding rows.
            /// </summary>
            eNC = 0,
            eIncr = 1,                          // increamental
            eSinCos,                            // ss                   
            eSSI,                               // absolut ss i
            ePs1Cnt,                            // P1                   
            ePs2Cnt90,                          // P2                   
            eHtlIncr,                           // increamental H       
            /// <summary>
            /// eIncrQuad is 7, between eHtlIncr (6) and eResolver (8). Removing it would shift
            /// eResolver and every later value down by one, which would break stored numbers and
            /// table IDs.
            /// </summary>
            eIncrQuad,                          // increamental X        
            eResolver,                          // res                   
            /// <summary>
            /// The _EX variants run 9 to 13 and ePs1CntEs is 14. Each has its own table in
            /// PARAMETER_DB, found by this numeric value.
            /// </summary>
            eIncr_EX,                           // increamental EX       
            eHtl_EX,                            // increamental HX       
            eResolv_EX,                         // res M                 
            eSinCos_EX,                         // ss H                  
            eSSI_EX,                            // absolut ss i M
            ePs1CntEs                           // analog P1
        };

        /// <summary>
        /// A record for one pairing of encoder A and encoder B for an axis configuration. The
        /// string fields are pointers plus a single combined length, not managed strings.
        /// </summary>
        public struct IF_ENC_COMB_RECORD
        {
            /// <summary>
            /// A plain int, not one of the enums in this file. It ties the pairing to an axis
            /// configuration number.
            /// </summary>
            public int m_AxisCfgID;                                                 // axisConfig zugehörig                                         
            /// <summary>
            /// Enums here have int as their underlying type, so each encoder field takes 4 bytes in
            /// the marshalled record.
            /// </summary>
            public IF_ENCTYP m_EncA;                                                // Encoder A
            public IF_ENCTYP m_EncB;                                                // Encoder B        

            /// <summary>
            /// The struct holds only the pointer values. Copying a record copies the pointers, not
            /// the text they point to, so two copies refer to the same memory.
            /// </summary>
            public System.IntPtr m_pDescriptionA;                                   // encoder A Combination description string copy
            public System.IntPtr m_pDescriptionB;                                   // encoder B Combination description string copy
            /// <summary>
            /// Because one length covers both strings, the length of description A alone cannot be
            /// read from this record.
            /// </summary>
            public int m_DescrLength;                                               // length of both strings together
            /// <summary>
            /// Both input-number arrays are marshalled as exactly 2 ints each. The array must be
            /// allocated with length 2 before marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]                    // Input of Encoder A connected with Input of Channel
            public int[] m_InpNbrAx1;                                               // for example Input Master A = 1 connected with Axis input 1 => InpNbr[0] = 1

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]                    // Input of Encoder A connected with Input of Channel
            public int[] m_InpNbrAx2;                                               // for example Input Master A = 1 connected with Axis input 1 => InpNbr[0] = 1
            /// <summary>
            /// Five ints whose names carry no meaning beyond position. Together they occupy 20
            /// bytes in the record, so removing or reordering one changes the layout.
            /// </summary>
            public int m_Free1;                                                     // Defaults for axis driven by encoders
            public int m_Free2;                                                     // Defaults for axis driven by encoders
            public int m_Free3;                                                     // Defaults for axis driven by encoders
            public int m_Free4;                                                     // Defaults for axis driven by encoders    
            public int m_Free5;                                                     // Defaults for axis driven by encoders
        }

        /// <summary>
        /// Only the first m_NbrOfCombinations of the NUMBER_ENC_COMBINATIONS (34) marshalled
        /// records are in use.
        /// </summary>
        public struct IF_ENC_COMB_TABLE
        {
            /// <summary>
            /// Entries from index m_NbrOfCombinations up to 33 are unused. A loop over the records
            /// must stop at this count, not at m_CombRecords.Length.
            /// </summary>
            public int m_NbrOfCombinations;                                        // number of Used Entries in Combination Table
            /// <summary>
            /// The fixed length of 34 is part of the marshalled layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUMBER_ENC_COMBINATIONS)]
            public IF_ENC_COMB_RECORD[] m_CombRecords;
        }

        #endregion

        #region PARAMETER RECORD

        /// <summary>
        /// Sequential layout keeps the field order for marshalling. The field order and types must
        /// not change without changing the matching unmanaged layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IF_PARAMETER_RECORD
        {
            /// <summary>
            /// Uses the same numbering as m_ParamID in the managed record, where 0 marks rows
            /// without a value ID.
            /// </summary>
            public int m_ParamID;              // ParamterId for MIRENO

            /// <summary>
            /// By default the marshaler converts a bool field to a 4-byte value, so this field's
            /// marshalled width differs from the 1-byte managed bool.
            /// </summary>
            public bool m_Visibility;           // Visibility for combobox

            /// <summary>
            /// Pointer and length travel together. Code that sets m_pParName must also set
            /// m_ParNameLength to match, because nothing in the struct links them.
            /// </summary>
            public System.IntPtr m_pParName;   // Parameter string copy    
            public int m_ParNameLength;        // length of string
            /// <summary>
            /// Decides how the three numeric fields below are read. Selection rows hold enum
            /// values, edit rows hold plain numbers, and eNo and eHeadl rows hold zeros.
            /// </summary>
            public IF_REC_DATA_TYPE m_DataType; // datatype identifier
            /// <summary>
            /// For selection rows (eBitSel, eIntSel), this holds the enum value cast to int, for
            /// example IF.SUPPLYVOLTAGE.e24V = 4. For edit rows it holds the number itself, for
            /// example a Resolution of 1024.
            /// </summary>
            public double m_numDefault;         // numeric default value or ComboboxIndex in xml with enumeration priority
            /// <summary>
            /// In the tables, most selection and headline rows set both limits to 0. Edit rows use
            /// real limits, such as 1 to 2000000 for Resolution, and the SSI integer selections use
            /// them too, such as 10 to 31 for Frame Length.
            /// </summary>
            public double m_numMin;             // numeric minimum value
            public double m_numMax;             // numeric maximum value
            /// <summary>
            /// For selection rows, this holds an IF_SEL_LIST_TYPE value that names the list the
            /// combobox draws from. For other rows it is 0.
            /// </summary>
            public int m_RefID;                 // reference to list id
        }

        /// <summary>
        /// A managed counterpart of IF_PARAMETER_RECORD. It holds the name as a String instead of a
        /// pointer plus length, and it is a class, so copies share state unless they are built anew
        /// as GetParamTable does.
        /// </summary>
        public class IF_PARAMETER_RECORD_CSharp
        {
            /// <summary>
            /// In PARAMETER_DB, headline, selection and padding rows use 0. Edit rows use 10 for
            /// Resolution, 11 for Offset, 12 and 13 for Data Index and Status Index, and 14 and 15
            /// for the two status masks.
            /// </summary>
            public int m_ParamID = 0;
            /// <summary>
            /// Defaults to false, so a record from the parameterless constructor is hidden until
            /// something sets this field.
            /// </summary>
            public bool m_Visibility = false;

            /// <summary>
            /// Starts as an empty string rather than null, so the name of a default record can be
            /// read or compared without a null check.
            /// </summary>
            public String m_pParName = "";
            /// <summary>
            /// Has no initializer, so it starts at 0, which is IF_REC_DATA_TYPE.eNo.
            /// </summary>
            public IF_REC_DATA_TYPE m_DataType;
            /// <summary>
            /// Stored as double for every data type. A selection default such as e24V is held as
            /// 4.0 and must be cast back to int before it is compared with enum values.
            /// </summary>
            public double m_numDefault = 0;
            public double m_numMin = 0;
            public double m_numMax = 0;
            /// <summary>
            /// IF_SEL_LIST_TYPE starts at eYesNo = 1, so the default 0 names no list.
            /// </summary>
            public int m_RefID = 0;

            /// <summary>
            /// Leaves every field at its initializer: an invisible eNo row with an empty name and
            /// zero numbers. This is the same shape as the padding rows in PARAMETER_DB.
            /// </summary>
            public IF_PARAMETER_RECORD_CSharp()
            {

            }

            /// <summary>
            /// Sets all eight fields from the arguments. pParName is stored as given, so passing
            /// null gives a null name instead of the empty-string default.
            /// </summary>
            public IF_PARAMETER_RECORD_CSharp(int ParamID, bool Visibility, String pParName, IF_REC_DATA_TYPE DataType, double numDefault, double numMin, double numMax, int RefID)
            {
                m_ParamID = ParamID;
                m_Visibility = Visibility;
                m_pParName = pParName;
                m_DataType = DataType;
                m_numDefault = numDefault;
                m_numMin = numMin;
                m_numMax = numMax;
                m_RefID = RefID;
            }
        }

        #endregion

        /// <summary>
        /// The SizeConst values on this struct fix the marshalled array length at
        /// NUMBER_PARAM_RECORDS. m_NbrUsedRecords tells how many of those 15 are in use.
        /// </summary>
        public struct IF_PARAMETER_TABLE
        {
            public int m_TableID;                                                                   // Encoder ID
            public System.IntPtr m_pEncoderName;                                                    // encoder name string copy
            public int m_EncNameLength;                                                             // length of string
            public int m_NbrUsedRecords;                                                            // number of Used Entries in Paramter Table
            /// <summary>
            /// SizeConst must be a compile-time constant. Changing NUMBER_PARAM_RECORDS changes the
            /// marshalled size of this struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUMBER_PARAM_RECORDS)]
            public IF_PARAMETER_RECORD[] m_Records;   // at most 15 parameter rows available
        }

        public class IF_PARAMETER_TABLE_CSharp
        {
            /// <summary>
            /// The key that GetParamTable matches on. Unlike IF_PARAMETER_TABLE.m_TableID, which is
            /// a plain int, this one is typed as IF_ENCTYP.
            /// </summary>
            public IF_ENCTYP m_TableID;                     // Encoder ID
            /// <summary>
            /// Has no initializer, so it is null in a table from the default constructor until
            /// GetParamTable copies a name in.
            /// </summary>
            public String m_pEncoderName;           // encoder name string copy

            /// <summary>
            /// This field initializer allocates slots only. The default constructor fills them. The
            /// three-argument constructor replaces the whole array with the caller's array, whose
            /// length is not checked here.
            /// </summary>
            public IF_PARAMETER_RECORD_CSharp[] m_Records = new IF_PARAMETER_RECORD_CSharp[NUMBER_PARAM_RECORDS];

            /// <summary>
            /// After this constructor, m_pEncoderName is null and m_TableID is eNC (0). An unfilled
            /// table therefore has the same ID as the "not Connected" entry.
            /// </summary>
            public IF_PARAMETER_TABLE_CSharp()
            {

                // Fills every slot so that GetParamTable can copy into m_Records[i] without a null
                // check.
                for (int i = 0; i < m_Records.Length; i++)
                    m_Records[i] = new IF_PARAMETER_RECORD_CSharp();
            }

            /// <summary>
            /// Takes over the caller's array by reference and does not copy it.
            /// </summary>
            public IF_PARAMETER_TABLE_CSharp(IF_ENCTYP TableID, String pEncoderName, IF_PARAMETER_RECORD_CSharp[] Records)
            {
                m_TableID = TableID;
                m_pEncoderName = pEncoderName;
                // The field initializer has already allocated its 15 slots before this line runs.
                // They are discarded here, and if Records is null, m_Records becomes null.
                m_Records = Records;
            }
        }

        #endregion

        #region macros

        #region direct mapping macros

        /// <summary>
        /// Converts a zero-terminated byte buffer in the given code page to a string. Decoding
        /// stops at the first zero byte. If there is no zero byte, the whole array is decoded. For
        /// example, {0x41, 0x42, 0, 0x43} gives "AB". Encoding.GetEncoding throws for an unknown
        /// code page, and a null array throws in Array.FindIndex.
        /// </summary>
        public static string cstr_to_string(byte[] data, int code_page)
        {
            // The encoding is looked up on every call. Under a single-byte code page such as 1252,
            // each byte gives one character, so five bytes before the zero decode to five
            // characters.
            Encoding enc = Encoding.GetEncoding(code_page);
            // FindIndex returns -1 when the buffer has no terminator. That value is why the else
            // branch exists.
            int strLen = Array.FindIndex(data, 0, x => x == 0);
            // A zero at index 0 gives strLen 0 and an empty string; it does not fall through to
            // the whole-buffer branch. An empty array makes FindIndex return -1 and also decodes
            // to an empty string.
            if (strLen >= 0)
                return enc.GetString(data, 0, strLen);
            else
                return enc.GetString(data);
        }

        #endregion

        #region mapping macros

        /// <summary>
        /// Decides how a parameter row is shown. eNo rows are hidden padding, and eHeadl rows are
        /// headlines without a value.
        /// </summary>
        public enum IF_REC_DATA_TYPE
        {
            eNo = 0,                       // no visible element
            /// <summary>
            /// The Proxy 1 Counter ES table's yes/no row is an eBitSel row whose m_RefID is eYesNo
            /// (1), not an eBool row.
            /// </summary>
            eBool = 1,                     // Boolwert
            eIntEdit = 2,                  // Int edit field
            eStrEdit = 3,                  // string edit field
            eDblEdit = 4,                  // Double edit field
            /// <summary>
            /// eIntSel and eBitSel rows both name a list in m_RefID. An eIntSel default can be a
            /// plain number, such as 24 for Frame Length, or an enum value, such as e8kHhz (3) for
            /// Listener Frequency.
            /// </summary>
            eIntSel = 5,                   // int combobox
            eBitSel = 6,                   // bit combobox
            /// <summary>
            /// Headline rows in the tables use ParamID 0 and all-zero numbers. Their only content
            /// is the name, such as "Parameter" or "Resolvertype".
            /// </summary>
            eHeadl = 7,                    // headline mark 
        };

        /// <summary>
        /// The value 7 is not assigned. m_RefID in the parameter tables refers to these numbers.
        /// </summary>
        public enum IF_SEL_LIST_TYPE
        {
            /// <summary>
            /// The Proxy 1 Counter ES table refers to this list as m_RefID = 1.
            /// </summary>
            eYesNo = 1,                    // binary element             
            eSupplyVoltage = 2,            // supply stage   
            eSampleFreq = 3,               // sample frequency 
            eCountDirection = 4,           // count direction 
            /// <summary>
            /// Both SSI tables use this list for Frame Length, with default 24 and limits 10 to 31.
            /// </summary>
            eFrameLength = 5,              // servoprop. bits length
            /// <summary>
            /// Both SSI tables use this list for Status Length, with default 0 and limits 0 to 5.
            /// </summary>
            eStatLength = 6,                    // servoprop. status length

            /// <summary>
            /// Numbering continues at 8 after the gap at 7. An array indexed directly by list ID
            /// has to allow for that hole.
            /// </summary>
            eSsiInterface = 8,                  // absolut ssi SSI-interface
            eDataformat = 9,                    // ssi dataformat gray/binary 
            eSinCostyp = 10,                    // sinus/cosinus high/low definiton
            eListenerFreq = 11,                 // listener to sampling rate factor 
            /// <summary>
            /// The resolver tables use this list for Polpaare with a default of 1, which is a plain
            /// count rather than an enum value.
            /// </summary>
            eResPolpairs = 12,                    // factor to ring number
            eFormFactor = 13,                   // res:form factor for signal deforming (sinus ...off)
            eResolverRatio = 14,                // res: resolver ratio ...delta%
            eEncodertyp = 15,                    // encoder role
            /// <summary>
            /// The highest list ID. Both SSI tables use it for Data Length, with default 24 and
            /// limits 10 to 28.
            /// </summary>
            eDataLength = 16,                    // data lenth
        };

        #endregion

        #endregion

        #region SELECTION LIST TABLES

        /// <summary>
        /// Sequential layout is kept for marshalling. m_pDescription and m_DescrLength together
        /// describe one string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IF_SEL_LIST_RECORD
        {
            /// <summary>
            /// Held as int, matching the (int) casts the tables use when storing enum defaults.
            /// </summary>
            public int m_Value;                                                 // enum value
            /// <summary>
            /// Only the pointer value is stored, so copying the record shares the text instead of
            /// duplicating it.
            /// </summary>
            public System.IntPtr m_pDescription;                                // encoder name string copy
            public int m_DescrLength;                                           // string length
            public int m_TxtID;                                                 // eTextIdent from IntertextOld
        }

        /// <summary>
        /// Only the first m_NbrUsedRecords of the NUMBER_SELECTION_ELEMENTS (25) records in
        /// m_selList are in use. The fixed size is part of the marshalled layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IF_SEL_LIST_TABLE
        {
            public int m_listID;                                                                         // list id for access
            public int m_NbrUsedRecords;                                                                 // number of Used Entries in selecting List
            /// <summary>
            /// SizeConst makes the marshalled array exactly 25 records long, whatever
            /// m_NbrUsedRecords says.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUMBER_SELECTION_ELEMENTS)]
            public IF_SEL_LIST_RECORD[] m_selList;
        }

        #endregion

        #region config tree parameter structure file

        /// <summary>
        /// Each instance builds its own full set of tables and records, so two PARAMETER_DB objects
        /// never share a record object.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class PARAMETER_DB
        {
            /// <summary>
            /// The initializer allocates 14 empty slots, and the constructor then replaces them
            /// with its own 14-entry array, so the first array is discarded.
            /// </summary>
            public IF_PARAMETER_TABLE_CSharp[] m_Tables = new IF_PARAMETER_TABLE_CSharp[NUMBER_ENC_TABLES];

            /// <summary>
            /// Each table lists exactly 15 records, matching NUMBER_PARAM_RECORDS. eHeadl rows are
            /// visible headlines that group the rows under them. eNo rows with m_Visibility false
            /// pad the table to full size. When a record is added, a padding row must be removed so
            /// the count stays at 15.
            /// </summary>
            public PARAMETER_DB()
            {
                // The tables are listed in this order: eNC, eIncr, eIncr_EX, eSinCos, eSinCos_EX,
                // eSSI, eSSI_EX, ePs1Cnt, ePs1CntEs, ePs2Cnt90, eHtlIncr, eHtl_EX, eResolver,
                // eResolv_EX. That gives one table for each IF_ENCTYP value except eIncrQuad.
                // Resolution defaults to 1024 in the incremental, sine-cosine and SSI tables, and
                // to 64 in the proxy and HTL tables, always within 1 to 2000000. The resolver
                // tables have no Resolution row.
                m_Tables = new IF_PARAMETER_TABLE_CSharp[] 
                {
                    #region INC
                    new IF_PARAMETER_TABLE_CSharp 
                    {
                        // eNC ("not Connected") has no visible parameters. All 15 rows are
                        // padding.
                        m_TableID = IF_ENCTYP.eNC,
                        m_pEncoderName =  "not Connected",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        {
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                        }
                    },
                    #endregion

                    #region INCR
                   new IF_PARAMETER_TABLE_CSharp 
                    {
                        m_TableID = IF_ENCTYP.eIncr,
                        m_pEncoderName = "Incremental",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        {
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 1024, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                        }
                    },

                    #endregion

                    #region INCR_EX
                   new IF_PARAMETER_TABLE_CSharp 
                    {
                        m_TableID = IF_ENCTYP.eIncr_EX,
                        m_pEncoderName =  "Incremental EX",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        {
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10, m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 1024, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                        }
                    },

                    #endregion

                    #region SINCOS
                   new IF_PARAMETER_TABLE_CSharp 
                    {
                        m_TableID = IF_ENCTYP.eSinCos,
                        m_pEncoderName = "Sinus Cosinus",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        {
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 1024, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                        }
                    }, 

                    #endregion
                    
                    #region SINCOS_EX
                   new IF_PARAMETER_TABLE_CSharp 
                    {
                        m_TableID = IF_ENCTYP.eSinCos_EX,
                        m_pEncoderName = "Sinus Cosinus EX",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        {
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Encodertype   ",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SINCOSTYP.eSimple, m_numMin = 0, m_numMax = 0, m_RefID = (int) IF_SEL_LIST_TYPE.eSinCostyp},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 1024, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                        }
                    },
                    #endregion

                        #region SSI
                       new IF_PARAMETER_TABLE_CSharp 
                        {
                            m_TableID = IF_ENCTYP.eSSI,
                            m_pEncoderName = "SSI - Absolut",
                            m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                            {
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 1024, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 11,      m_Visibility = true, m_pParName = "Offset",           m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 0, m_numMin = -16777215, m_numMax = 16777215, m_RefID=0},
                                
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "SSI-Interface ", m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Interface Type",m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SSIINTERFACE.eSMaster, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSsiInterface},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Data Format",   m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.DATAFORMAT.eBin, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eDataformat},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,     m_Visibility = true, m_pParName = "Frame Length",     m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = 24, m_numMin = 10, m_numMax = 31 ,m_RefID =(int)IF_SEL_LIST_TYPE.eFrameLength},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,     m_Visibility = true, m_pParName = "Data Length",m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = 24, m_numMin = 10, m_numMax = 28 ,m_RefID =(int)IF_SEL_LIST_TYPE.eDataLength},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 12,      m_Visibility = true, m_pParName = "Data Index",       m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 24, m_RefID=0},

                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,     m_Visibility = true, m_pParName = "Status Length",m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = 0, m_numMin = 0, m_numMax = 5 ,m_RefID =(int)IF_SEL_LIST_TYPE.eStatLength},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 13,    m_Visibility = true, m_pParName = "Status Index",     m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 24, m_RefID=0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 14, m_Visibility = true, m_pParName = "Status Mask Err",  m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID=0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 15, m_Visibility = true, m_pParName = "Status Mask Def",  m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID=0}
                            }
                    },
                    #endregion

                    #region SSI_EX
                    new IF_PARAMETER_TABLE_CSharp 
                    {
                        m_TableID = IF_ENCTYP.eSSI_EX,
                        m_pEncoderName = "SSI - Absolut EX",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        {
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 1024, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 11,      m_Visibility = true, m_pParName = "Offset",           m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 0, m_numMin = -16777215, m_numMax = 16777215, m_RefID=0},
                            
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "SSI-Interface ", m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Interface Type",m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SSIINTERFACE.eSMaster, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSsiInterface},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Data Format",   m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.DATAFORMAT.eBin, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eDataformat},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,     m_Visibility = true, m_pParName = "Frame Length",     m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = 24, m_numMin = 10, m_numMax = 31 ,m_RefID =(int)IF_SEL_LIST_TYPE.eFrameLength},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,     m_Visibility = true, m_pParName = "Data Length",m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = 24, m_numMin = 10, m_numMax = 28 ,m_RefID =(int)IF_SEL_LIST_TYPE.eDataLength},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 12,      m_Visibility = true, m_pParName = "Data Index",       m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 24, m_RefID=0},

                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,     m_Visibility = true, m_pParName = "Status Length",m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = 0, m_numMin = 0, m_numMax = 5 ,m_RefID =(int)IF_SEL_LIST_TYPE.eStatLength},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 13,    m_Visibility = true, m_pParName = "Status Index",     m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 24, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 14, m_Visibility = true, m_pParName = "Status Mask Err",  m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 15, m_Visibility = true, m_pParName = "Status Mask Def",  m_DataType = IF_REC_DATA_TYPE.eIntEdit, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID=0}
                        }
                    },
                    #endregion

                        #region PS1CNT
                       new IF_PARAMETER_TABLE_CSharp 
                        {
                            m_TableID = IF_ENCTYP.ePs1Cnt,
                            m_pEncoderName = "Proxy 1 Counter",
                            m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                            { 
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 64, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                            }
                        },

                    #endregion

                    #region PS1CNT_ES
                    new IF_PARAMETER_TABLE_CSharp 
                    {
                        m_TableID = IF_ENCTYP.ePs1CntEs,
                        m_pEncoderName = "Proxy 1 Counter ES",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        { 
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 64, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                            
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,      
                                                            m_Visibility = true, 
                                                            m_pParName = "erweiterte Überwachung",           
                                                            m_DataType = IF_REC_DATA_TYPE.eBitSel, 
                                                            m_numDefault = 0, 
                                                            m_numMin = 0, 
                                                            m_numMax =0, 
                                                            m_RefID= (int)IF_SEL_LIST_TYPE.eYesNo
                            },

                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                        }
                    },
                    #endregion
                    #region PS90CNT
                   new IF_PARAMETER_TABLE_CSharp 
                    {
                        m_TableID = IF_ENCTYP.ePs2Cnt90,
                        m_pEncoderName = "Proxy 2 Counter 90°",
                        m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                        {
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 64, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                            new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                        }
                    },

                    #endregion

                        #region HTL
                       new IF_PARAMETER_TABLE_CSharp 
                        {
                            m_TableID = IF_ENCTYP.eHtlIncr,
                            m_pEncoderName = "HTL Incremental",
                            m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                            {
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 64, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                            }
                        },

                        #endregion

                        #region HTL_EX
                       new IF_PARAMETER_TABLE_CSharp 
                        {
                            m_TableID = IF_ENCTYP.eHtl_EX,
                            m_pEncoderName = "HTL EX",
                            m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                            {
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Supply Voltage", m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.SUPPLYVOLTAGE.e24V, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eSupplyVoltage},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 10,   m_Visibility = true, m_pParName = "Resolution",     m_DataType = IF_REC_DATA_TYPE.eDblEdit, m_numDefault = 64, m_numMin = 1, m_numMax = 2000000, m_RefID=0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                            }
                        },

                        #endregion

                        #region RESOLVER
                       new IF_PARAMETER_TABLE_CSharp 
                        {
                            m_TableID = IF_ENCTYP.eResolver,
                            m_pEncoderName = "Sensor with Angle",
                            m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                            {
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Formfactor",    m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.FORMFACTOR.eFfSinus, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eFormFactor},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Resolver Ratio",m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.RESOLVERRATIO.e2_to_1, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eResolverRatio},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Polpaare",      m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = 1, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eResPolpairs},

                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Resolvertype",    m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Interface Type",m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.ENCODERTYP.eMaster, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eEncodertyp},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Listener Frequency",m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = (int)IF.LISTENERFREQ.e8kHhz, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eListenerFreq},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                            }
                        },

                        #endregion

                        #region RESOLVER_EX
                       new IF_PARAMETER_TABLE_CSharp 
                        {
                            m_TableID = IF_ENCTYP.eResolv_EX,
                            m_pEncoderName = "Sensor with Angle",
                            m_Records = new IF_PARAMETER_RECORD_CSharp[] 
                            {
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Parameter",     m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Direction",     m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.COUNTDIRECTION.eUp, m_numMin = 0, m_numMax = 0, m_RefID =(int)IF_SEL_LIST_TYPE.eCountDirection},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Formfactor",    m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.FORMFACTOR.eFfSinus, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eFormFactor},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Resolver Ratio",m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.RESOLVERRATIO.e2_to_1, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eResolverRatio},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Polpaare",      m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = 1, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eResPolpairs},

                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Resolvertype",    m_DataType = IF_REC_DATA_TYPE.eHeadl, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Interface Type",m_DataType = IF_REC_DATA_TYPE.eBitSel, m_numDefault = (int)IF.ENCODERTYP.eMaster, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eEncodertyp},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = true, m_pParName = "Listener Frequency",m_DataType = IF_REC_DATA_TYPE.eIntSel, m_numDefault = (int)IF.LISTENERFREQ.e8kHhz, m_numMin = 0, m_numMax = 0, m_RefID=(int)IF_SEL_LIST_TYPE.eListenerFreq},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},                            
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0},
                                new IF_PARAMETER_RECORD_CSharp {m_ParamID = 0,  m_Visibility = false,m_pParName = "",                  m_DataType = IF_REC_DATA_TYPE.eNo, m_numDefault = 0, m_numMin = 0, m_numMax = 0, m_RefID = 0}
                            }
                        },
                        #endregion

                    }; // Tables

            } // Constructor

        } // PARAMETER_DB

        /// <summary>
        /// Returns a separate copy of the parameter table for one encoder type, or null when no
        /// table carries that ID. Callers may edit the result without changing any other caller's
        /// copy. IF_ENCTYP.eIncrQuad has no table in PARAMETER_DB, so it returns null.
        /// </summary>
        public static IF_PARAMETER_TABLE_CSharp GetParamTable(IF_ENCTYP encType)
        {
            // Built with the default constructor, so its 15 records exist before the copy loop
            // writes into them. If no table matches, this object is simply dropped.
            IF_PARAMETER_TABLE_CSharp table = new IF_PARAMETER_TABLE_CSharp();
            // found and tableIndex carry the search result out of the loop. tableIndex stays -1
            // whenever found is false and is read only after the !found check.
            bool found = false;
            int tableIndex = -1;
            // A new PARAMETER_DB is built on every call, so every record is allocated again each
            // time.
            PARAMETER_DB db = new PARAMETER_DB();

            // The search runs over NUMBER_ENC_TABLES entries, not m_Tables.Length. PARAMETER_DB
            // must keep at least 14 tables, or the loop throws IndexOutOfRangeException. A table
            // added beyond the 14th is never found unless this constant is raised.
            for (int i = 0; i < NUMBER_ENC_TABLES; i++)
            {
                // Tables are matched by m_TableID, not by position. The array order in
                // PARAMETER_DB (eNC, eIncr, eIncr_EX, eSinCos, ...) does not follow the IF_ENCTYP
                // numbering. If two tables share an ID, the first one wins.
                if (db.m_Tables[i].m_TableID == encType)
                {
                    // For encType eSinCos (2), the match is at index 3, because eIncr_EX sits
                    // before it in the array, so tableIndex becomes 3.
                    tableIndex = i;
                    found = true;
                    break;
                }
            }

            // For eIncrQuad, all 14 comparisons fail and found stays false. The caller then
            // receives null instead of an empty table and must check for it.
            if (!found)
                return null;

            // The name and ID are copied onto a table built by the default constructor, which
            // already holds 15 empty records to copy into.
            IF_PARAMETER_TABLE_CSharp source = db.m_Tables[tableIndex];
            // After these two assignments, table.m_TableID equals encType and the name matches the
            // database entry, for example "SSI - Absolut" for eSSI.
            table.m_pEncoderName = source.m_pEncoderName;
            table.m_TableID = source.m_TableID;

            // Every table in PARAMETER_DB must define at least NUMBER_PARAM_RECORDS (15) records,
            // or this loop throws. That is why unused rows are filled with invisible eNo records.
            for (int i = 0; i < NUMBER_PARAM_RECORDS; i++)
            {
                // The records are copied field by field into the target's own record objects, so
                // the returned table shares no record instance with the database. Strings are
                // immutable, so sharing m_pParName is harmless.
                IF_PARAMETER_RECORD_CSharp from = source.m_Records[i];
                IF_PARAMETER_RECORD_CSharp to = table.m_Records[i];
                // All eight fields of IF_PARAMETER_RECORD_CSharp are copied here. A field added to
                // that class must also be added to this list, or copies keep that field's default.
                to.m_DataType = from.m_DataType;
                // Copied unchanged, so the eSSI Frame Length row still arrives as 24 and its
                // selection rows still hold their enum values as doubles.
                to.m_numDefault = from.m_numDefault;
                to.m_numMax = from.m_numMax;
                to.m_numMin = from.m_numMin;
                to.m_ParamID = from.m_ParamID;
                to.m_pParName = from.m_pParName;
                to.m_RefID = from.m_RefID;
                to.m_Visibility = from.m_Visibility;
            }

            // The throwaway db and its records are no longer referenced once this method returns.
            // Only the copied table reaches the caller.
            return table;
        }

        #endregion
    }
}
