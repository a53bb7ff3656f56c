/*
 * Holds a fixed catalogue of device types and looks entries up by number. Each entry pairs a
 * display name and a number with one table of input labels and one table of output labels. Each
 * table is a static array of DeviceEAName, and each element holds a label text and an integer
 * position. Some tables pass their texts through HandlerHub.GetVariable and keep the returned
 * value; others store literal text that still contains a [%d] placeholder this class never fills
 * in. All data is built during static type initialization, so the first access to any member runs
 * every GetVariable call below, and Devices must come after the tables it captures.
 */
using LibSMXReport.Handler;
using LibSMXReport.Handler.Devices;
using LibSMXReport.Report.Elements.Conditions;
using System.Windows.Forms;

namespace LibSMXReport.Handler.Devices
{
    /// <summary>
    /// Every member shown is static and the class has no instance state, so it is reached only
    /// through its fields and GetDeviceEA. Static field initializers run in the order they are
    /// written. Every name table must therefore stay above Devices: a table moved below it would
    /// still be null when Devices reads it. If HandlerHub.GetVariable throws during initialization,
    /// the runtime wraps the failure in a TypeInitializationException, and the class stays unusable
    /// for the rest of the process.
    /// </summary>
    class DeviceDictionary
    {
        /// <summary>
        /// Walks Devices from the front and returns the first element for which d == DeviceID is
        /// true, or null if none is. The match is decided by an equality operator between DeviceEA
        /// and int declared on DeviceEA, not by anything in this class. With 74 entries in Devices,
        /// a miss costs 74 comparisons before null comes back. Callers must check the result for
        /// null before using it, because no exception signals a miss.
        /// </summary>
        public static DeviceEA GetDeviceEA(int DeviceID)
        {
            // Array order settles ties: if two entries ever satisfied the comparison for the same
            // number, the one written earlier in Devices would win. The numbers passed to the
            // DeviceEA constructors are all distinct: 5001–5003, 5007–5038, 5151, 5152, 5190 and
            // 5280 in one range, and 7001–7003 and 7007–7038 in the other.
            foreach(DeviceEA d in Devices)
            {
                // With an int on the right and a class instance on the left, this line compiles
                // only through a user-defined operator on DeviceEA. That operator receives the
                // current element and the requested number, so changing how devices are matched
                // means changing that operator.
                if(d == DeviceID)
                {
                    // DeviceEA is a reference type, as the null return below shows. The caller
                    // therefore gets the instance stored in Devices, not a new object, and any
                    // change made through the result is seen by every later lookup.
                    return d;
                }
            }

            // Reached when the loop completes without a match, and also when Devices is empty.
            // Null is the only failure signal this method gives.
            return null;
        }

        /// <summary>
        /// Fifty-four input labels at positions 0–53. I[%d].1–.14 sit at 0–13, so position is
        /// suffix minus 1 there. IQI[%d].1–.40 sit at 14–53, so position is suffix plus 13 there
        /// (IQI[%d].40 → 53). Each text goes through HandlerHub.GetVariable once, when the type
        /// initializes, and the returned value becomes the label. Devices passes this same array to
        /// 28 entries in the 5000 range (5001–5003, 5007–5030 and 5280), so a change to one of its
        /// elements is seen by every entry that holds the reference.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX100_BASE_IN = new DeviceEAName[]
        {
            new DeviceEAName(HandlerHub.GetVariable("I[%d].1"),0),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].2"),1),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].3"),2),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].4"),3),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].5"),4),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].6"),5),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].7"),6),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].8"),7),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].9"),8),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].10"),9),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].11"),10),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].12"),11),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].13"),12),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].14"),13),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].1"),14),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].2"),15),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].3"),16),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].4"),17),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].5"),18),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].6"),19),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].7"),20),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].8"),21),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].9"),22),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].10"),23),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].11"),24),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].12"),25),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].13"),26),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].14"),27),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].15"),28),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].16"),29),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].17"),30),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].18"),31),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].19"),32),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].20"),33),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].21"),34),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].22"),35),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].23"),36),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].24"),37),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].25"),38),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].26"),39),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].27"),40),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].28"),41),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].29"),42),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].30"),43),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].31"),44),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].32"),45),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].33"),46),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].34"),47),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].35"),48),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].36"),49),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].37"),50),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].38"),51),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].39"),52),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].40"),53)
        };

        public static DeviceEAName[] SCH_DEVICEEA_SMX100_BASE_IN = new DeviceEAName[]
        {
            new DeviceEAName("I[%d].0",0),
            new DeviceEAName("I[%d].1",1),
            new DeviceEAName("I[%d].2",2),
            new DeviceEAName("I[%d].3",3),
            new DeviceEAName("I[%d].4",4),
            new DeviceEAName("I[%d].5",5),
            new DeviceEAName("I[%d].6",6),
            new DeviceEAName("I[%d].7",7),
            new DeviceEAName("I[%d].8",8),
            new DeviceEAName("I[%d].9",9),
            new DeviceEAName("I[%d].10",10),
            new DeviceEAName("I[%d].11",11),
            new DeviceEAName("I[%d].12",12),
            new DeviceEAName("I[%d].13",13),

            new DeviceEAName("IQI[%d].0",14),
            new DeviceEAName("IQI[%d].1",15),
            new DeviceEAName("IQI[%d].2",16),
            new DeviceEAName("IQI[%d].3",17),
            new DeviceEAName("IQI[%d].4",18),
            new DeviceEAName("IQI[%d].5",19),
            new DeviceEAName("IQI[%d].6",20),
            new DeviceEAName("IQI[%d].7",21),
            new DeviceEAName("IQI[%d].8",22),
            new DeviceEAName("IQI[%d].9",23),
            new DeviceEAName("IQI[%d].10",24),
            new DeviceEAName("IQI[%d].11",25),
            new DeviceEAName("IQI[%d].12",26),
            new DeviceEAName("IQI[%d].13",27),
            new DeviceEAName("IQI[%d].14",28),
            new DeviceEAName("IQI[%d].15",29),
            new DeviceEAName("IQI[%d].16",30),
            new DeviceEAName("IQI[%d].17",31),
            new DeviceEAName("IQI[%d].18",32),
            new DeviceEAName("IQI[%d].19",33),
            new DeviceEAName("IQI[%d].20",34),
            new DeviceEAName("IQI[%d].21",35),
            new DeviceEAName("IQI[%d].22",36),
            new DeviceEAName("IQI[%d].23",37),
            new DeviceEAName("IQI[%d].24",38),
            new DeviceEAName("IQI[%d].25",39),
            new DeviceEAName("IQI[%d].26",40),
            new DeviceEAName("IQI[%d].27",41),
            new DeviceEAName("IQI[%d].28",42),
            new DeviceEAName("IQI[%d].29",43),
            new DeviceEAName("IQI[%d].30",44),
            new DeviceEAName("IQI[%d].31",45),
            new DeviceEAName("IQI[%d].32",46),
            new DeviceEAName("IQI[%d].33",47),
            new DeviceEAName("IQI[%d].34",48),
            new DeviceEAName("IQI[%d].35",49),
            new DeviceEAName("IQI[%d].36",50),
            new DeviceEAName("IQI[%d].37",51),
            new DeviceEAName("IQI[%d].38",52),
            new DeviceEAName("IQI[%d].39",53)
        };

        /// <summary>
        /// Literal 54-position table, 0–53. The first fourteen suffixes are zero-padded two-digit
        /// numbers (I[%d].01 → 0, I[%d].14 → 13). Positions 14–16 use the XX prefix with suffixes
        /// 1–3. The EAE block then starts at suffix 4 on position 17 and runs to suffix 40 on
        /// position 53. Across positions 14–53 the suffix is therefore always the position minus
        /// 13. No entry in Devices references this array; it is reachable only as a public field.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX100_BASE_IN_SAFEPLC2 = new DeviceEAName[]
        {
            new DeviceEAName("I[%d].01",0),
            new DeviceEAName("I[%d].02",1),
            new DeviceEAName("I[%d].03",2),
            new DeviceEAName("I[%d].04",3),
            new DeviceEAName("I[%d].05",4),
            new DeviceEAName("I[%d].06",5),
            new DeviceEAName("I[%d].07",6),
            new DeviceEAName("I[%d].08",7),
            new DeviceEAName("I[%d].09",8),
            new DeviceEAName("I[%d].10",9),
            new DeviceEAName("I[%d].11",10),
            new DeviceEAName("I[%d].12",11),
            new DeviceEAName("I[%d].13",12),
            new DeviceEAName("I[%d].14",13),
            new DeviceEAName("XX[%d].1",14),
            new DeviceEAName("XX[%d].2",15),
            new DeviceEAName("XX[%d].3",16),
            new DeviceEAName("EAE[%d].4",17),
            new DeviceEAName("EAE[%d].5",18),
            new DeviceEAName("EAE[%d].6",19),
            new DeviceEAName("EAE[%d].7",20),
            new DeviceEAName("EAE[%d].8",21),
            new DeviceEAName("EAE[%d].9",22),
            new DeviceEAName("EAE[%d].10",23),
            new DeviceEAName("EAE[%d].11",24),
            new DeviceEAName("EAE[%d].12",25),
            new DeviceEAName("EAE[%d].13",26),
            new DeviceEAName("EAE[%d].14",27),
            new DeviceEAName("EAE[%d].15",28),
            new DeviceEAName("EAE[%d].16",29),
            new DeviceEAName("EAE[%d].17",30),
            new DeviceEAName("EAE[%d].18",31),
            new DeviceEAName("EAE[%d].19",32),
            new DeviceEAName("EAE[%d].20",33),
            new DeviceEAName("EAE[%d].21",34),
            new DeviceEAName("EAE[%d].22",35),
            new DeviceEAName("EAE[%d].23",36),
            new DeviceEAName("EAE[%d].24",37),
            new DeviceEAName("EAE[%d].25",38),
            new DeviceEAName("EAE[%d].26",39),
            new DeviceEAName("EAE[%d].27",40),
            new DeviceEAName("EAE[%d].28",41),
            new DeviceEAName("EAE[%d].29",42),
            new DeviceEAName("EAE[%d].30",43),
            new DeviceEAName("EAE[%d].31",44),
            new DeviceEAName("EAE[%d].32",45),
            new DeviceEAName("EAE[%d].33",46),
            new DeviceEAName("EAE[%d].34",47),
            new DeviceEAName("EAE[%d].35",48),
            new DeviceEAName("EAE[%d].36",49),
            new DeviceEAName("EAE[%d].37",50),
            new DeviceEAName("EAE[%d].38",51),
            new DeviceEAName("EAE[%d].39",52),
            new DeviceEAName("EAE[%d].40",53)
        };

        /// <summary>
        /// Literal labels without a [%d] placeholder, so every device using this table sees the
        /// same text regardless of instance. E1.1–E1.14 sit at 0–13 and EAE1.1–EAE1.40 at 14–53.
        /// This follows the same position-to-suffix offsets as DEVICEEA_SMX100_BASE_IN (suffix
        /// minus 1, then suffix plus 13). Only entry 5190 in Devices uses it, paired with
        /// DEVICEEA_SMX11_12_OUT. The comma after the last element is allowed by C# array
        /// initializers and adds no element.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SERVO_BASE_IN = new DeviceEAName[]
        {
            new DeviceEAName("E1.1",0),
            new DeviceEAName("E1.2",1),
            new DeviceEAName("E1.3",2),
            new DeviceEAName("E1.4",3),
            new DeviceEAName("E1.5",4),
            new DeviceEAName("E1.6",5),
            new DeviceEAName("E1.7",6),
            new DeviceEAName("E1.8",7),
            new DeviceEAName("E1.9",8),
            new DeviceEAName("E1.10",9),
            new DeviceEAName("E1.11",10),
            new DeviceEAName("E1.12",11),
            new DeviceEAName("E1.13",12),
            new DeviceEAName("E1.14",13),
            new DeviceEAName("EAE1.1",14),
            new DeviceEAName("EAE1.2",15),
            new DeviceEAName("EAE1.3",16),
            new DeviceEAName("EAE1.4",17),
            new DeviceEAName("EAE1.5",18),
            new DeviceEAName("EAE1.6",19),
            new DeviceEAName("EAE1.7",20),
            new DeviceEAName("EAE1.8",21),
            new DeviceEAName("EAE1.9",22),
            new DeviceEAName("EAE1.10",23),
            new DeviceEAName("EAE1.11",24),
            new DeviceEAName("EAE1.12",25),
            new DeviceEAName("EAE1.13",26),
            new DeviceEAName("EAE1.14",27),
            new DeviceEAName("EAE1.15",28),
            new DeviceEAName("EAE1.16",29),
            new DeviceEAName("EAE1.17",30),
            new DeviceEAName("EAE1.18",31),
            new DeviceEAName("EAE1.19",32),
            new DeviceEAName("EAE1.20",33),
            new DeviceEAName("EAE1.21",34),
            new DeviceEAName("EAE1.22",35),
            new DeviceEAName("EAE1.23",36),
            new DeviceEAName("EAE1.24",37),
            new DeviceEAName("EAE1.25",38),
            new DeviceEAName("EAE1.26",39),
            new DeviceEAName("EAE1.27",40),
            new DeviceEAName("EAE1.28",41),
            new DeviceEAName("EAE1.29",42),
            new DeviceEAName("EAE1.30",43),
            new DeviceEAName("EAE1.31",44),
            new DeviceEAName("EAE1.32",45),
            new DeviceEAName("EAE1.33",46),
            new DeviceEAName("EAE1.34",47),
            new DeviceEAName("EAE1.35",48),
            new DeviceEAName("EAE1.36",49),
            new DeviceEAName("EAE1.37",50),
            new DeviceEAName("EAE1.38",51),
            new DeviceEAName("EAE1.39",52),
            new DeviceEAName("EAE1.40",53),
        };

        /// <summary>
        /// Positions 0–13 all carry the same text, SDI[%d].x. Within that block only the integer
        /// position tells elements apart, so a search by label text over this array in order would
        /// reach position 0 first. From position 14 the suffixes count from 0, giving position =
        /// suffix + 14 (SDI[%d].0 → 14, SDI[%d].39 → 53). Both SCP855 entries in Devices, numbered
        /// 5151 and 5152, use this table.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SCP_BASE_IN = new DeviceEAName[]
{
            new DeviceEAName("SDI[%d].x",0),
            new DeviceEAName("SDI[%d].x",1),
            new DeviceEAName("SDI[%d].x",2),
            new DeviceEAName("SDI[%d].x",3),
            new DeviceEAName("SDI[%d].x",4),
            new DeviceEAName("SDI[%d].x",5),
            new DeviceEAName("SDI[%d].x",6),
            new DeviceEAName("SDI[%d].x",7),
            new DeviceEAName("SDI[%d].x",8),
            new DeviceEAName("SDI[%d].x",9),
            new DeviceEAName("SDI[%d].x",10),
            new DeviceEAName("SDI[%d].x",11),
            new DeviceEAName("SDI[%d].x",12),
            new DeviceEAName("SDI[%d].x",13),
            new DeviceEAName("SDI[%d].0",14),
            new DeviceEAName("SDI[%d].1",15),
            new DeviceEAName("SDI[%d].2",16),
            new DeviceEAName("SDI[%d].3",17),
            new DeviceEAName("SDI[%d].4",18),
            new DeviceEAName("SDI[%d].5",19),
            new DeviceEAName("SDI[%d].6",20),
            new DeviceEAName("SDI[%d].7",21),
            new DeviceEAName("SDI[%d].8",22),
            new DeviceEAName("SDI[%d].9",23),
            new DeviceEAName("SDI[%d].10",24),
            new DeviceEAName("SDI[%d].11",25),
            new DeviceEAName("SDI[%d].12",26),
            new DeviceEAName("SDI[%d].13",27),
            new DeviceEAName("SDI[%d].14",28),
            new DeviceEAName("SDI[%d].15",29),
            new DeviceEAName("SDI[%d].16",30),
            new DeviceEAName("SDI[%d].17",31),
            new DeviceEAName("SDI[%d].18",32),
            new DeviceEAName("SDI[%d].19",33),
            new DeviceEAName("SDI[%d].20",34),
            new DeviceEAName("SDI[%d].21",35),
            new DeviceEAName("SDI[%d].22",36),
            new DeviceEAName("SDI[%d].23",37),
            new DeviceEAName("SDI[%d].24",38),
            new DeviceEAName("SDI[%d].25",39),
            new DeviceEAName("SDI[%d].26",40),
            new DeviceEAName("SDI[%d].27",41),
            new DeviceEAName("SDI[%d].28",42),
            new DeviceEAName("SDI[%d].29",43),
            new DeviceEAName("SDI[%d].30",44),
            new DeviceEAName("SDI[%d].31",45),
            new DeviceEAName("SDI[%d].32",46),
            new DeviceEAName("SDI[%d].33",47),
            new DeviceEAName("SDI[%d].34",48),
            new DeviceEAName("SDI[%d].35",49),
            new DeviceEAName("SDI[%d].36",50),
            new DeviceEAName("SDI[%d].37",51),
            new DeviceEAName("SDI[%d].38",52),
            new DeviceEAName("SDI[%d].39",53)
};

        /// <summary>
        /// Output labels resolved through HandlerHub.GetVariable during type initialization. There
        /// are 54 elements, but positions 14 and 15 are never assigned: positions run 0–13 and
        /// resume at 16 up to 55. From the first IQQ element onward, array index and stored
        /// position differ by 2 (array index 14 holds position 16), so code needing a position must
        /// read it from the element, not from its index. The groups are: four Q labels with _P/_N
        /// suffixes, Q[%d].1 and .2, Y[%d].1–.8 at 6–13, and IQQ[%d].1–.40 with position = suffix +
        /// 15. Entries 5001–5003 use it.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX100_BASE_OUT = new DeviceEAName[]
        {
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].0_P"),0),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].0_N"),1),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1_P"),2),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1_N"),3),

            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1"),4),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].2"),5),

            new DeviceEAName(HandlerHub.GetVariable("Y[%d].1"),6),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].2"),7),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].3"),8),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].4"),9),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].5"),10),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].6"),11),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].7"),12),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].8"),13),

            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].1"),16),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].2"),17),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].3"),18),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].4"),19),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].5"),20),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].6"),21),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].7"),22),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].8"),23),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].9"),24),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].10"),25),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].11"),26),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].12"),27),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].13"),28),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].14"),29),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].15"),30),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].16"),31),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].17"),32),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].18"),33),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].19"),34),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].20"),35),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].21"),36),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].22"),37),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].23"),38),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].24"),39),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].25"),40),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].26"),41),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].27"),42),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].28"),43),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].29"),44),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].30"),45),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].31"),46),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].32"),47),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].33"),48),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].34"),49),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].35"),50),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].36"),51),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].37"),52),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].38"),53),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].39"),54),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].40"),55),
        };

        /// <summary>
        /// Literal counterpart of DEVICEEA_SMX100_BASE_OUT, with the same 54 elements and the same
        /// unassigned positions 14 and 15, but suffixes numbered from 0. Q labels with suffixes
        /// .0–.5 sit at positions 0–5, so suffix equals position there. Y[%d].0–.7 fill 6–13
        /// (position = suffix + 6). IQQ[%d].0–.39 fill 16–55 (position = suffix + 16, so IQQ[%d].39
        /// → 55). Only the three SMX 100 entries numbered 7001–7003 use it.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX100_BASE_OUT = new DeviceEAName[]
        {
            new DeviceEAName("Q[%d].0_P",0),
            new DeviceEAName("Q[%d].1_N",1),
            new DeviceEAName("Q[%d].2_P",2),
            new DeviceEAName("Q[%d].3_N",3),

            new DeviceEAName("Q[%d].4",4),
            new DeviceEAName("Q[%d].5",5),

            new DeviceEAName("Y[%d].0",6),
            new DeviceEAName("Y[%d].1",7),
            new DeviceEAName("Y[%d].2",8),
            new DeviceEAName("Y[%d].3",9),
            new DeviceEAName("Y[%d].4",10),
            new DeviceEAName("Y[%d].5",11),
            new DeviceEAName("Y[%d].6",12),
            new DeviceEAName("Y[%d].7",13),

            new DeviceEAName("IQQ[%d].0",16),
            new DeviceEAName("IQQ[%d].1",17),
            new DeviceEAName("IQQ[%d].2",18),
            new DeviceEAName("IQQ[%d].3",19),
            new DeviceEAName("IQQ[%d].4",20),
            new DeviceEAName("IQQ[%d].5",21),
            new DeviceEAName("IQQ[%d].6",22),
            new DeviceEAName("IQQ[%d].7",23),
            new DeviceEAName("IQQ[%d].8",24),
            new DeviceEAName("IQQ[%d].9",25),
            new DeviceEAName("IQQ[%d].10",26),
            new DeviceEAName("IQQ[%d].11",27),
            new DeviceEAName("IQQ[%d].12",28),
            new DeviceEAName("IQQ[%d].13",29),
            new DeviceEAName("IQQ[%d].14",30),
            new DeviceEAName("IQQ[%d].15",31),
            new DeviceEAName("IQQ[%d].16",32),
            new DeviceEAName("IQQ[%d].17",33),
            new DeviceEAName("IQQ[%d].18",34),
            new DeviceEAName("IQQ[%d].19",35),
            new DeviceEAName("IQQ[%d].20",36),
            new DeviceEAName("IQQ[%d].21",37),
            new DeviceEAName("IQQ[%d].22",38),
            new DeviceEAName("IQQ[%d].23",39),
            new DeviceEAName("IQQ[%d].24",40),
            new DeviceEAName("IQQ[%d].25",41),
            new DeviceEAName("IQQ[%d].26",42),
            new DeviceEAName("IQQ[%d].27",43),
            new DeviceEAName("IQQ[%d].28",44),
            new DeviceEAName("IQQ[%d].29",45),
            new DeviceEAName("IQQ[%d].30",46),
            new DeviceEAName("IQQ[%d].31",47),
            new DeviceEAName("IQQ[%d].32",48),
            new DeviceEAName("IQQ[%d].33",49),
            new DeviceEAName("IQQ[%d].34",50),
            new DeviceEAName("IQQ[%d].35",51),
            new DeviceEAName("IQQ[%d].36",52),
            new DeviceEAName("IQQ[%d].37",53),
            new DeviceEAName("IQQ[%d].38",54),
            new DeviceEAName("IQQ[%d].39",55),
        };

        /// <summary>
        /// Fifty-two labels resolved through HandlerHub.GetVariable, at positions 0–51 with no gap.
        /// The same source text appears at several positions: AH[%d].1–.4 at 0–3 and again at 8–11,
        /// A[%d].1/.2 at 6–7, 12–13 and 14–15, and EAA[%d].1–.4 at 16–19. From position 20, each
        /// AK[%d].1–.8 label fills two neighbouring positions, and the whole paired run repeats
        /// from 36 to 51. GetVariable is called once per element, repeated texts included. No entry
        /// in Devices references this array.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12H_OUT = new DeviceEAName[]
        {
            new DeviceEAName(HandlerHub.GetVariable("AH[%d].1"),0),
            new DeviceEAName(HandlerHub.GetVariable("AH[%d].2"),1),
            new DeviceEAName(HandlerHub.GetVariable("AH[%d].3"),2),
            new DeviceEAName(HandlerHub.GetVariable("AH[%d].4"),3),

            new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"),4),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"),5),
            new DeviceEAName(HandlerHub.GetVariable("A[%d].1"),6),
            new DeviceEAName(HandlerHub.GetVariable("A[%d].2"),7),

            new DeviceEAName(HandlerHub.GetVariable("AH[%d].1"),8),
            new DeviceEAName(HandlerHub.GetVariable("AH[%d].2"),9),
            new DeviceEAName(HandlerHub.GetVariable("AH[%d].3"),10),
            new DeviceEAName(HandlerHub.GetVariable("AH[%d].4"),11),

            new DeviceEAName(HandlerHub.GetVariable("A[%d].1"),12),
            new DeviceEAName(HandlerHub.GetVariable("A[%d].2"),13),
            new DeviceEAName(HandlerHub.GetVariable("A[%d].1"),14),
            new DeviceEAName(HandlerHub.GetVariable("A[%d].2"),15),
            new DeviceEAName(HandlerHub.GetVariable("EAA[%d].1"),16),
            new DeviceEAName(HandlerHub.GetVariable("EAA[%d].2"),17),
            new DeviceEAName(HandlerHub.GetVariable("EAA[%d].3"),18),
            new DeviceEAName(HandlerHub.GetVariable("EAA[%d].4"),19),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"),20),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"),21),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"),22),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"),23),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"),24),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"),25),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"),26),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"),27),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"),28),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"),29),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"),30),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"),31),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"),32),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"),33),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"),34),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"),35),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"),36),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"),37),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"),38),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"),39),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"),40),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"),41),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"),42),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"),43),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"),44),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"),45),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"),46),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"),47),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"),48),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"),49),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"),50),
            new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"),51),
        };

        /// <summary>
        /// Literal 52-position table, 0–51. Q[%d].4.1/.4.2 and .5.1/.5.2 fill 0–3, CC fills 4–5,
        /// and Y[%d].0/.1 fill 6–7 and recur at 12–13 and 14–15. WW[%d].1–.4 fill 8–11, M[%d].1–.4
        /// fill 16–19, and O and N labels fill 20–22. AK labels fill 23–51, mostly as neighbouring
        /// pairs of one suffix, with a complete run of pairs .1–.8 over 36–51. No entry in Devices
        /// references this array.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12H_OUT_SAFEPLC2 = new DeviceEAName[]
{
            new DeviceEAName("Q[%d].4.1",0),
            new DeviceEAName("Q[%d].4.2",1),

            new DeviceEAName("Q[%d].5.1",2),
            new DeviceEAName("Q[%d].5.2",3),

            new DeviceEAName("CC[%d].1",4),
            new DeviceEAName("CC[%d].2",5),

            new DeviceEAName("Y[%d].0",6),
            new DeviceEAName("Y[%d].1",7),

            new DeviceEAName("WW[%d].1",8),
            new DeviceEAName("WW[%d].2",9),
            new DeviceEAName("WW[%d].3",10),
            new DeviceEAName("WW[%d].4",11),

            new DeviceEAName("Y[%d].0",12),
            new DeviceEAName("Y[%d].1",13),
            new DeviceEAName("Y[%d].0",14),
            new DeviceEAName("Y[%d].1",15),

            new DeviceEAName("M[%d].1",16),
            new DeviceEAName("M[%d].2",17),
            new DeviceEAName("M[%d].3",18),
            new DeviceEAName("M[%d].4",19),

            new DeviceEAName("O[%d].1",20),
            new DeviceEAName("N[%d].1",21),
            new DeviceEAName("N[%d].2",22),

            new DeviceEAName("AK[%d].2",23),
            new DeviceEAName("AK[%d].3",24),
            new DeviceEAName("AK[%d].3",25),
            new DeviceEAName("AK[%d].4",26),
            new DeviceEAName("AK[%d].4",27),
            new DeviceEAName("AK[%d].5",28),
            new DeviceEAName("AK[%d].5",29),
            new DeviceEAName("AK[%d].6",30),
            new DeviceEAName("AK[%d].6",31),
            new DeviceEAName("AK[%d].7",32),
            new DeviceEAName("AK[%d].7",33),
            new DeviceEAName("AK[%d].8",34),
            new DeviceEAName("AK[%d].8",35),

            new DeviceEAName("AK[%d].1",36),
            new DeviceEAName("AK[%d].1",37),
            new DeviceEAName("AK[%d].2",38),
            new DeviceEAName("AK[%d].2",39),
            new DeviceEAName("AK[%d].3",40),
            new DeviceEAName("AK[%d].3",41),
            new DeviceEAName("AK[%d].4",42),
            new DeviceEAName("AK[%d].4",43),
            new DeviceEAName("AK[%d].5",44),
            new DeviceEAName("AK[%d].5",45),
            new DeviceEAName("AK[%d].6",46),
            new DeviceEAName("AK[%d].6",47),
            new DeviceEAName("AK[%d].7",48),
            new DeviceEAName("AK[%d].7",49),
            new DeviceEAName("AK[%d].8",50),
            new DeviceEAName("AK[%d].8",51)
};

        /// <summary>
        /// Literal outputs for the two SCP855 entries, with 54 elements and the same unassigned
        /// positions 14 and 15 as the SMX100 output tables. AD[%d].0_P, .0_M, .1_P and .1_M fill
        /// 0–3, and AK[%d].1/.2 fill 4–5. A[%d].1–.8 fill 6–13, with position = suffix + 5 (A[%d].8
        /// → 13). SDO[%d].0–.39 fill 16–55, with position = suffix + 16. As elsewhere, array index
        /// 14 holds position 16, so positions must come from the elements.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SCP_BASE_OUT = new DeviceEAName[]
        {
            new DeviceEAName("AD[%d].0_P",0),
            new DeviceEAName("AD[%d].0_M",1),
            new DeviceEAName("AD[%d].1_P",2),
            new DeviceEAName("AD[%d].1_M",3),

            new DeviceEAName("AK[%d].1",4),
            new DeviceEAName("AK[%d].2",5),

            new DeviceEAName("A[%d].1",6),
            new DeviceEAName("A[%d].2",7),
            new DeviceEAName("A[%d].3",8),
            new DeviceEAName("A[%d].4",9),
            new DeviceEAName("A[%d].5",10),
            new DeviceEAName("A[%d].6",11),
            new DeviceEAName("A[%d].7",12),
            new DeviceEAName("A[%d].8",13),

            new DeviceEAName("SDO[%d].0",16),
            new DeviceEAName("SDO[%d].1",17),
            new DeviceEAName("SDO[%d].2",18),
            new DeviceEAName("SDO[%d].3",19),
            new DeviceEAName("SDO[%d].4",20),
            new DeviceEAName("SDO[%d].5",21),
            new DeviceEAName("SDO[%d].6",22),
            new DeviceEAName("SDO[%d].7",23),
            new DeviceEAName("SDO[%d].8",24),
            new DeviceEAName("SDO[%d].9",25),
            new DeviceEAName("SDO[%d].10",26),
            new DeviceEAName("SDO[%d].11",27),
            new DeviceEAName("SDO[%d].12",28),
            new DeviceEAName("SDO[%d].13",29),
            new DeviceEAName("SDO[%d].14",30),
            new DeviceEAName("SDO[%d].15",31),
            new DeviceEAName("SDO[%d].16",32),
            new DeviceEAName("SDO[%d].17",33),
            new DeviceEAName("SDO[%d].18",34),
            new DeviceEAName("SDO[%d].19",35),
            new DeviceEAName("SDO[%d].20",36),
            new DeviceEAName("SDO[%d].21",37),
            new DeviceEAName("SDO[%d].22",38),
            new DeviceEAName("SDO[%d].23",39),
            new DeviceEAName("SDO[%d].24",40),
            new DeviceEAName("SDO[%d].25",41),
            new DeviceEAName("SDO[%d].26",42),
            new DeviceEAName("SDO[%d].27",43),
            new DeviceEAName("SDO[%d].28",44),
            new DeviceEAName("SDO[%d].29",45),
            new DeviceEAName("SDO[%d].30",46),
            new DeviceEAName("SDO[%d].31",47),
            new DeviceEAName("SDO[%d].32",48),
            new DeviceEAName("SDO[%d].33",49),
            new DeviceEAName("SDO[%d].34",50),
            new DeviceEAName("SDO[%d].35",51),
            new DeviceEAName("SDO[%d].36",52),
            new DeviceEAName("SDO[%d].37",53),
            new DeviceEAName("SDO[%d].38",54),
            new DeviceEAName("SDO[%d].39",55)
        };

        /// <summary>
        /// Smaller input set resolved through HandlerHub.GetVariable, with 22 positions, 0–21.
        /// I[%d].1–.12 sit at 0–11 (position = suffix − 1). IQI[%d].1–.10 sit at 12–21 (position =
        /// suffix + 11). The IQI block therefore starts at position 12 here, not at 14 as in
        /// DEVICEEA_SMX100_BASE_IN. The eight entries numbered 5031–5038 use it.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX31_IN = new DeviceEAName[]
        {
            new DeviceEAName(HandlerHub.GetVariable("I[%d].1"),0),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].2"),1),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].3"),2),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].4"),3),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].5"),4),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].6"),5),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].7"),6),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].8"),7),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].9"),8),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].10"),9),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].11"),10),
            new DeviceEAName(HandlerHub.GetVariable("I[%d].12"),11),

            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].1"),12),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].2"),13),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].3"),14),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].4"),15),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].5"),16),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].6"),17),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].7"),18),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].8"),19),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].9"),20),
            new DeviceEAName(HandlerHub.GetVariable("IQI[%d].10"),21)
        };

        /// <summary>
        /// Literal twin of DEVICEEA_SMX31_IN with suffixes counted from 0 and no GetVariable call.
        /// I[%d].0–.11 fill 0–11, so suffix equals position there. IQI[%d].0–.9 fill 12–21, with
        /// position = suffix + 12 (IQI[%d].9 → 21). Entries 7031–7038 use it. The comma after the
        /// last element adds nothing.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX31_IN = new DeviceEAName[]
        {
            new DeviceEAName("I[%d].0",0),
            new DeviceEAName("I[%d].1",1),
            new DeviceEAName("I[%d].2",2),
            new DeviceEAName("I[%d].3",3),
            new DeviceEAName("I[%d].4",4),
            new DeviceEAName("I[%d].5",5),
            new DeviceEAName("I[%d].6",6),
            new DeviceEAName("I[%d].7",7),
            new DeviceEAName("I[%d].8",8),
            new DeviceEAName("I[%d].9",9),
            new DeviceEAName("I[%d].10",10),
            new DeviceEAName("I[%d].11",11),

            new DeviceEAName("IQI[%d].0",12),
            new DeviceEAName("IQI[%d].1",13),
            new DeviceEAName("IQI[%d].2",14),
            new DeviceEAName("IQI[%d].3",15),
            new DeviceEAName("IQI[%d].4",16),
            new DeviceEAName("IQI[%d].5",17),
            new DeviceEAName("IQI[%d].6",18),
            new DeviceEAName("IQI[%d].7",19),
            new DeviceEAName("IQI[%d].8",20),
            new DeviceEAName("IQI[%d].9",21),
        };

        /// <summary>
        /// Eighteen outputs resolved through HandlerHub.GetVariable, whose positions jump from 15
        /// to 20, so 16–19 are never assigned. Q labels with _P/_N fill 0–3, Y[%d].1/.2 fill 4–5,
        /// and IQQ[%d].1–.10 fill 6–15 (position = suffix + 5). Y[%d].1/.2 then appear again at
        /// 20–21. Those repeated texts go through GetVariable a second time and become separate
        /// elements with their own positions. Array index 16 holds position 20, so positions must
        /// be read from the elements. Entries 5031–5038 use it.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX31_OUT = new DeviceEAName[]
        {
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].0_P"),0),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].0_N"),1),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1_P"),2),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1_N"),3),

            new DeviceEAName(HandlerHub.GetVariable("Y[%d].1"),4),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].2"),5),

            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].1"),6),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].2"),7),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].3"),8),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].4"),9),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].5"),10),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].6"),11),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].7"),12),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].8"),13),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].9"),14),
            new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].10"),15),

            new DeviceEAName(HandlerHub.GetVariable("Y[%d].1"),20),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].2"),21),
        };

        /// <summary>
        /// Literal counterpart of DEVICEEA_SMX31_OUT, with the same 18 elements and the same
        /// unassigned positions 16–19. The four Q labels fill 0–3, Y[%d].0/.1 fill 4–5 and recur at
        /// 20–21, and IQQ[%d].0–.9 fill 6–15 (position = suffix + 6). Entries 7031–7038 use it.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX31_OUT = new DeviceEAName[]
        {
            new DeviceEAName("Q[%d].0_P",0),
            new DeviceEAName("Q[%d].1_N",1),
            new DeviceEAName("Q[%d].2_P",2),
            new DeviceEAName("Q[%d].3_N",3),

            new DeviceEAName("Y[%d].0",4),
            new DeviceEAName("Y[%d].1",5),

            new DeviceEAName("IQQ[%d].0",6),
            new DeviceEAName("IQQ[%d].1",7),
            new DeviceEAName("IQQ[%d].2",8),
            new DeviceEAName("IQQ[%d].3",9),
            new DeviceEAName("IQQ[%d].4",10),
            new DeviceEAName("IQQ[%d].5",11),
            new DeviceEAName("IQQ[%d].6",12),
            new DeviceEAName("IQQ[%d].7",13),
            new DeviceEAName("IQQ[%d].8",14),
            new DeviceEAName("IQQ[%d].9",15),

            new DeviceEAName("Y[%d].0",20),
            new DeviceEAName("Y[%d].1",21),
        };

        /// <summary>
        /// Eight outputs resolved through HandlerHub.GetVariable, at positions 0–7. They have
        /// exactly the texts and positions of the first eight elements of DEVICEEA_SMX100_BASE_OUT
        /// and nothing after them. Devices shares this array across 17 entries: the SMX111, SMX112,
        /// SMX112A and SMX122A groups numbered 5007–5010, 5015–5018 and 5023–5030, plus the LTi
        /// Servo One Base entry 5190.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12_OUT = new DeviceEAName[]
        {
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].0_P"),0),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].0_N"),1),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1_P"),2),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1_N"),3),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].1"),4),
            new DeviceEAName(HandlerHub.GetVariable("Q[%d].2"),5),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].1"),6),
            new DeviceEAName(HandlerHub.GetVariable("Y[%d].2"),7),
        };

        /// <summary>
        /// Literal 0-based twin of DEVICEEA_SMX11_12_OUT. Its eight elements match the first eight
        /// of SCH_DEVICEEA_SMX100_BASE_OUT in text and position. It is shared by the 16
        /// corresponding entries in the 7000 range: 7007–7010, 7015–7018 and 7023–7030.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX11_12_OUT = new DeviceEAName[]
        {
            new DeviceEAName("Q[%d].0_P",0),
            new DeviceEAName("Q[%d].1_N",1),
            new DeviceEAName("Q[%d].2_P",2),
            new DeviceEAName("Q[%d].3_N",3),
            new DeviceEAName("Q[%d].4",4),
            new DeviceEAName("Q[%d].5",5),
            new DeviceEAName("Y[%d].0",6),
            new DeviceEAName("Y[%d].1",7),
        };

        /// <summary>
        /// Literal eight-position table, 0–7. Q[%d].0–.3 fill 0–3 without _P/_N suffixes, Q[%d].4.1
        /// and .4.2 fill 4–5, and Y[%d].0/.1 fill 6–7. No entry in Devices references it.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12_OUT_SAFEPLC2 = new DeviceEAName[]
        {
            new DeviceEAName("Q[%d].0",0),
            new DeviceEAName("Q[%d].1",1),
            new DeviceEAName("Q[%d].2",2),
            new DeviceEAName("Q[%d].3",3),
            new DeviceEAName("Q[%d].4.1",4),
            new DeviceEAName("Q[%d].4.2",5),
            new DeviceEAName("Y[%d].0",6),
            new DeviceEAName("Y[%d].1",7),
        };

        /// <summary>
        /// Literal outputs for entry 5280, with eleven positions, 0–10. AA[%d].1–.4 fill 0–3 and
        /// BRK[%d].1/.2 fill 4–5. EMPTY labels fill 6–10, and each EMPTY suffix equals its
        /// position. Entry 5280 pairs this table with DEVICEEA_SMX100_BASE_IN, so its inputs are
        /// the same array the SMX100 family uses.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_LTI_SERVOONE_OUT = new DeviceEAName[]
        {
            new DeviceEAName("AA[%d].1",0),
            new DeviceEAName("AA[%d].2",1),
            new DeviceEAName("AA[%d].3",2),
            new DeviceEAName("AA[%d].4",3),

            new DeviceEAName("BRK[%d].1",4),
            new DeviceEAName("BRK[%d].2",5),

            new DeviceEAName("EMPTY[%d].6",6),
            new DeviceEAName("EMPTY[%d].7",7),
            new DeviceEAName("EMPTY[%d].8",8),
            new DeviceEAName("EMPTY[%d].9",9),
            new DeviceEAName("EMPTY[%d].10",10)
        };

        /// <summary>
        /// Each table field is read when this initializer runs. Reassigning a table field later
        /// does not change what these constructors already received, but changing an element of a
        /// shared array is seen through every entry holding that reference. There are 74 entries.
        /// The 39 in the 5000 range mix GetVariable-resolved tables with literal ones (SCP, servo
        /// and LTi outputs). The 35 in the 7000 range reuse the same display names with SCH_
        /// tables. The SMX121 and SMX122 groups each get their own zero-length output array, not
        /// null, so iterating their outputs yields nothing.
        /// </summary>
        public static DeviceEA[] Devices = new DeviceEA[]
        {
            new DeviceEA("SMX 100-1", 5001, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX100_BASE_OUT),
            new DeviceEA("SMX 100-2", 5002, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX100_BASE_OUT),
            new DeviceEA("SMX 100-4", 5003, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX100_BASE_OUT),

            new DeviceEA("SMX111", 5007, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX111-2", 5008, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX111E", 5009, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX111-2/E", 5010, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX121", 5011, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX121-2", 5012, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX121/E", 5013, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX121-2/E", 5014, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),

            new DeviceEA("SMX112", 5015, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2", 5016, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112/E", 5017, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2/E", 5018, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX122", 5019, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX122-2)", 5020, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX122/E", 5021, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX122-2/E", 5022, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),

            new DeviceEA("SMX112A", 5023, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2A", 5024, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112A/E", 5025, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2A/E", 5026, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX122A", 5027, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX122-2A", 5028, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX122A/E", 5029, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX122-2A/E", 5030, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX131", 5031, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX131/E", 5032, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),

            new DeviceEA("SMX131R", 5033, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX131R/E", 5034, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),

            new DeviceEA("SMX132", 5035, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX133/E", 5036, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),

            new DeviceEA("SMX132R", 5037, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX132R/E", 5038, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),


            new DeviceEA("SCP855_St", 5151, DEVICEEA_SCP_BASE_IN, DEVICEEA_SCP_BASE_OUT),
            new DeviceEA("SCP855",5152, DEVICEEA_SCP_BASE_IN, DEVICEEA_SCP_BASE_OUT),

            new DeviceEA("LTi Servo One Base", 5190, DEVICEEA_SERVO_BASE_IN, DEVICEEA_SMX11_12_OUT),
            new DeviceEA("LTi Servo One",5280, DEVICEEA_SMX100_BASE_IN, DEVICEEA_LTI_SERVOONE_OUT),


            new DeviceEA("SMX 100-1", 7001, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),
            new DeviceEA("SMX 100-2", 7002, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),
            new DeviceEA("SMX 100-4", 7003, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),

            new DeviceEA("SMX111", 7007, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX111-2", 7008, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX111E", 7009, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX111-2/E", 7010, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX121", 7011, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX121-2", 7012, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX121/E", 7013, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX121-2/E", 7014, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),

            new DeviceEA("SMX112", 7015, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2", 7016, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112/E", 7017, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2/E", 7018, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX122", 7019, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX122-2)", 7020, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX122/E", 7021, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),
            new DeviceEA("SMX122-2/E", 7022, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] { }),

            new DeviceEA("SMX112A", 7023, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2A", 7024, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112A/E", 7025, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX112-2A/E", 7026, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX122A", 7027, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX122-2A", 7028, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX122A/E", 7029, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),
            new DeviceEA("SMX122-2A/E", 7030, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),

            new DeviceEA("SMX131", 7031, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX131/E", 7032, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),

            new DeviceEA("SMX131R", 7033, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX131R/E", 7034, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),

            new DeviceEA("SMX132", 7035, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX133/E", 7036, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),

            new DeviceEA("SMX132R", 7037, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX132R/E", 7038, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT)
        };
    }
}
