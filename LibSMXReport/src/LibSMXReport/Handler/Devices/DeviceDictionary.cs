/*
 * Holds a static lookup table that maps an integer device ID to a DeviceEA entry. Each entry pairs
 * a display name with one array of input names and one array of output names. Each name array is a
 * list of DeviceEAName objects, and each object holds a text and an integer position. Several
 * devices reuse the same array instance. GetDeviceEA scans Devices and returns the first entry
 * whose comparison with the ID succeeds, or null. Static field initializers build all the data
 * once, in textual order, and some of them call HandlerHub.GetVariable at that moment.
 */
using LibSMXReport.Handler.Devices;

namespace LibSMXReport.Handler.Devices
{
   /// <summary>
   /// Has only static members, so no instance is ever needed. By the time any static field is read,
   /// every initializer in the class has run, including each HandlerHub.GetVariable call in the
   /// tables below. If one of those calls throws, the runtime raises a TypeInitializationException.
   /// The class then stays unusable for the rest of the process, so even GetDeviceEA on a valid ID
   /// fails.
   /// </summary>
   internal class DeviceDictionary
    {
        


        /// <summary>
        /// Looks up a device by a linear scan of Devices and stops at the first hit. For example,
        /// GetDeviceEA(5039) walks past every earlier entry and returns the "SMX10/E37" entry built
        /// from SCH_DEVICEEA_E37_IN and SCH_DEVICEEA_E37_OUT. GetDeviceEA(5004) matches nothing,
        /// because the listed IDs jump from 5003 to 5007, so it returns null. Each call costs time
        /// in proportion to the length of Devices, which currently has 89 entries, and nothing is
        /// cached between calls.
        /// </summary>
        public static  DeviceEA GetDeviceEA(int DeviceID)
       {
           // foreach visits Devices in declaration order. If two entries ever compared equal to
           // the same ID, the one declared earlier would always win and the later one could never
           // be returned. The IDs listed in Devices are currently all distinct, so order only
           // matters once a duplicate is added.
           foreach (DeviceEA d in Devices)
            {
               // A DeviceEA can be compared with an int only through a user-defined == operator or
               // a conversion declared on DeviceEA. That member, not this loop, decides what
               // counts as a match, so changing it changes every lookup.
               if (d == DeviceID)
               {
                   // Returns the shared object held in Devices itself, since DeviceEA is a
                   // reference type here. Any change a caller makes to the returned entry, or to
                   // the name arrays it points to, is seen by every later lookup and by every
                   // other device that shares those arrays.
                   return d;
               }
            }
            // Reached when no entry matches, for example IDs that fall into the gaps between the
            // listed ranges, such as 5004 to 5006 or 5040 to 5150. Callers must check for null
            // before using the result, because nothing here throws or supplies a default device.
            return null;
       }



        #region IN EA Fixed Names

        /// <summary>
        /// Has 54 entries at positions 0 to 53 with no gaps, so an element's array index equals its
        /// position. Positions 0 to 13 are E[%d].n with n = position + 1, and 14 to 53 are
        /// EAE[%d].n with n = position − 13, so position 20 gives EAE[%d].7. Each text passes
        /// through HandlerHub.GetVariable once during static initialization, and its result is what
        /// the constructor receives. Later changes behind GetVariable never reach this array.
        /// Devices 5015 to 5030 and 5280 use it.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX100_BASE_IN = new DeviceEAName[]{
				new DeviceEAName(HandlerHub.GetVariable("E[%d].1"), 0),	//SOE00-200
				new DeviceEAName(HandlerHub.GetVariable("E[%d].2"), 1), //SOE00-201
				new DeviceEAName(HandlerHub.GetVariable("E[%d].3"), 2), //SOE00-202
				new DeviceEAName(HandlerHub.GetVariable("E[%d].4"), 3), //SOE00-203
				new DeviceEAName(HandlerHub.GetVariable("E[%d].5"), 4), //SOE00-204
				new DeviceEAName(HandlerHub.GetVariable("E[%d].6"), 5), //SOE00-205
				new DeviceEAName(HandlerHub.GetVariable("E[%d].7"), 6), //SOE00-206
				new DeviceEAName(HandlerHub.GetVariable("E[%d].8"), 7), //SOE00-207
				new DeviceEAName(HandlerHub.GetVariable("E[%d].9"), 8), //SOE00-208
				new DeviceEAName(HandlerHub.GetVariable("E[%d].10"), 9), //SOE00-209
				new DeviceEAName(HandlerHub.GetVariable("E[%d].11"), 10), //SOE00-210
				new DeviceEAName(HandlerHub.GetVariable("E[%d].12"), 11),	//SOE00-211
				new DeviceEAName(HandlerHub.GetVariable("E[%d].13"), 12), //SOE00-212
				new DeviceEAName(HandlerHub.GetVariable("E[%d].14"), 13), //SOE00-213
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].1"), 14), //SOE00-301
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].2"), 15), //SOE00-302
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].3"), 16), //SOE00-303
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].4"), 17), //SOE00-304
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].5"), 18), //SOE00-305
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].6"), 19), //SOE00-306
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].7"), 20), //SOE00-307
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].8"), 21), //SOE00-308
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].9"), 22), //SOE00-309
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].10"), 23), //SOE00-310
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].11"), 24), //SOE00-311
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].12"), 25), //SOE00-312
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].13"), 26), //SOE00-313
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].14"), 27), //SOE00-314
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].15"), 28), //SOE00-315
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].16"), 29), //SOE00-316
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].17"), 30), //SOE00-317
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].18"), 31), //SOE00-318
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].19"), 32), //SOE00-319
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].20"), 33), //SOE00-320
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].21"), 34), //SOE00-321
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].22"), 35), //SOE00-322
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].23"), 36), //SOE00-323
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].24"), 37), //SOE00-324
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].25"), 38), //SOE00-325
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].26"), 39), //SOE00-326
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].27"), 40), //SOE00-327
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].28"), 41), //SOE00-328
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].29"), 42), //SOE00-329
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].30"), 43), //SOE00-330
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].31"), 44), //SOE00-331
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].32"), 45), //SOE00-332
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].33"), 46), //SOE00-333
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].34"), 47), //SOE00-334
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].35"), 48), //SOE00-335
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].36"), 49), //SOE00-336
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].37"), 50), //SOE00-337
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].38"), 51), //SOE00-338
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].39"), 52), //SOE00-339
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].40"), 53)}; //SOE00-340


        /// <summary>
        /// Holds literal texts with no GetVariable call, at the same 54 positions as
        /// DEVICEEA_SMX100_BASE_IN. Positions 0 to 13 are I[%d] with a two-digit suffix equal to
        /// the position. Positions 14 to 53 are IQI[%d] with suffix = position − 14, so position 20
        /// gives IQI[%d].06. The trailing tags match DEVICEEA_SMX100_BASE_IN line by line. Devices
        /// 4196 to 4225, 6196 to 6225, 5001 to 5014 and 7001 to 7030 all share this one array, so
        /// editing any element changes all of them.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX100_BASE_IN = new DeviceEAName[]{
                new DeviceEAName("I[%d].00",0),	//SOE00-200
                new DeviceEAName("I[%d].01",1), //SOE00-201
                new DeviceEAName("I[%d].02",2), //SOE00-202
                new DeviceEAName("I[%d].03",3), //SOE00-203
                new DeviceEAName("I[%d].04",4), //SOE00-204
                new DeviceEAName("I[%d].05",5), //SOE00-205
                new DeviceEAName("I[%d].06",6), //SOE00-206
                new DeviceEAName("I[%d].07",7), //SOE00-207
                new DeviceEAName("I[%d].08",8), //SOE00-208
                new DeviceEAName("I[%d].09",9), //SOE00-209
                new DeviceEAName("I[%d].10",10), //SOE00-210
                new DeviceEAName("I[%d].11",11),//SOE00-211
                new DeviceEAName("I[%d].12",12), //SOE00-212
                new DeviceEAName("I[%d].13",13), //SOE00-213
                new DeviceEAName("IQI[%d].00",14), //SOE00-301
                new DeviceEAName("IQI[%d].01",15), //SOE00-302
                new DeviceEAName("IQI[%d].02",16), //SOE00-303
                new DeviceEAName("IQI[%d].03",17), //SOE00-304
                new DeviceEAName("IQI[%d].04",18), //SOE00-305
                new DeviceEAName("IQI[%d].05",19), //SOE00-306
                new DeviceEAName("IQI[%d].06",20), //SOE00-307
                new DeviceEAName("IQI[%d].07",21), //SOE00-308
                new DeviceEAName("IQI[%d].08",22), //SOE00-309
                new DeviceEAName("IQI[%d].09",23), //SOE00-310
                new DeviceEAName("IQI[%d].10",24), //SOE00-311
                new DeviceEAName("IQI[%d].11",25),//SOE00-312
                new DeviceEAName("IQI[%d].12",26), //SOE00-313
                new DeviceEAName("IQI[%d].13",27), //SOE00-314
                new DeviceEAName("IQI[%d].14",28), //SOE00-315
                new DeviceEAName("IQI[%d].15",29), //SOE00-316
                new DeviceEAName("IQI[%d].16",30), //SOE00-317
                new DeviceEAName("IQI[%d].17",31), //SOE00-318
                new DeviceEAName("IQI[%d].18",32), //SOE00-319
                new DeviceEAName("IQI[%d].19",33), //SOE00-320
                new DeviceEAName("IQI[%d].20",34), //SOE00-321
                new DeviceEAName("IQI[%d].21",35), //SOE00-322
                new DeviceEAName("IQI[%d].22",36), //SOE00-323
                new DeviceEAName("IQI[%d].23",37), //SOE00-324
                new DeviceEAName("IQI[%d].24",38), //SOE00-325
                new DeviceEAName("IQI[%d].25",39), //SOE00-326
                new DeviceEAName("IQI[%d].26",40), //SOE00-327
                new DeviceEAName("IQI[%d].27",41), //SOE00-328
                new DeviceEAName("IQI[%d].28",42), //SOE00-329
                new DeviceEAName("IQI[%d].29",43), //SOE00-330
                new DeviceEAName("IQI[%d].30",44), //SOE00-331
                new DeviceEAName("IQI[%d].31",45), //SOE00-332
                new DeviceEAName("IQI[%d].32",46), //SOE00-333
                new DeviceEAName("IQI[%d].33",47), //SOE00-334
                new DeviceEAName("IQI[%d].34",48), //SOE00-335
                new DeviceEAName("IQI[%d].35",49), //SOE00-336
                new DeviceEAName("IQI[%d].36",50), //SOE00-337
                new DeviceEAName("IQI[%d].37",51), //SOE00-338
                new DeviceEAName("IQI[%d].38",52), //SOE00-339
                new DeviceEAName("IQI[%d].39",53)}; //SOE00-340
                

        /// <summary>
        /// Has the same 14 texts and positions 0 to 13 as the start of SCH_DEVICEEA_SMX100_BASE_IN,
        /// but as a separate array instance, so an edit here does not affect the SMX100 devices. It
        /// has no entry for position 14 or above. Only device 5039 uses it.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_E37_IN = new DeviceEAName[]{
                new DeviceEAName("I[%d].00",0),	//SOE00-200
                new DeviceEAName("I[%d].01",1), //SOE00-201
                new DeviceEAName("I[%d].02",2), //SOE00-202
                new DeviceEAName("I[%d].03",3), //SOE00-203
                new DeviceEAName("I[%d].04",4), //SOE00-204
                new DeviceEAName("I[%d].05",5), //SOE00-205
                new DeviceEAName("I[%d].06",6), //SOE00-206
                new DeviceEAName("I[%d].07",7), //SOE00-207
                new DeviceEAName("I[%d].08",8), //SOE00-208
                new DeviceEAName("I[%d].09",9), //SOE00-209
                new DeviceEAName("I[%d].10",10), //SOE00-210
                new DeviceEAName("I[%d].11",11),//SOE00-211
                new DeviceEAName("I[%d].12",12), //SOE00-212
                new DeviceEAName("I[%d].13",13) //SOE00-213
            };
        

        /// <summary>
        /// Holds literal texts, with a different suffix rule from the SCH arrays. At positions 0 to
        /// 13 the I[%d] suffix is position + 1, for example position 0 gives I[%d].01. Positions 14
        /// to 16 are XX[%d].1 to .3. Positions 17 to 53 are EAE[%d].n with n = position − 13, the
        /// same formula as DEVICEEA_SMX100_BASE_IN, so position 17 gives EAE[%d].4. That makes
        /// positions 17 to 53 the same texts as DEVICEEA_SMX100_BASE_IN but without the GetVariable
        /// step.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX100_BASE_IN_SAFEPLC2 = new DeviceEAName[]{
				new DeviceEAName("I[%d].01", 0),	//SOE00-200
				new DeviceEAName("I[%d].02", 1), //SOE00-201
				new DeviceEAName("I[%d].03", 2), //SOE00-202
				new DeviceEAName("I[%d].04", 3), //SOE00-203
				new DeviceEAName("I[%d].05", 4), //SOE00-204
				new DeviceEAName("I[%d].06", 5), //SOE00-205
				new DeviceEAName("I[%d].07", 6), //SOE00-206
				new DeviceEAName("I[%d].08", 7), //SOE00-207
				new DeviceEAName("I[%d].09", 8), //SOE00-208
				new DeviceEAName("I[%d].10", 9), //SOE00-209
				new DeviceEAName("I[%d].11", 10), //SOE00-210
				new DeviceEAName("I[%d].12", 11),	//SOE00-211
				new DeviceEAName("I[%d].13", 12), //SOE00-212
				new DeviceEAName("I[%d].14", 13),
				new DeviceEAName("XX[%d].1", 14),
				new DeviceEAName("XX[%d].2", 15),
				new DeviceEAName("XX[%d].3", 16),
				new DeviceEAName("EAE[%d].4", 17),
				new DeviceEAName("EAE[%d].5", 18),
				new DeviceEAName("EAE[%d].6", 19),
				new DeviceEAName("EAE[%d].7", 20),
				new DeviceEAName("EAE[%d].8", 21),
				new DeviceEAName("EAE[%d].9", 22),
				new DeviceEAName("EAE[%d].10", 23),
				new DeviceEAName("EAE[%d].11", 24),
				new DeviceEAName("EAE[%d].12", 25),
				new DeviceEAName("EAE[%d].13", 26),
				new DeviceEAName("EAE[%d].14", 27),
				new DeviceEAName("EAE[%d].15", 28),
				new DeviceEAName("EAE[%d].16", 29),
				new DeviceEAName("EAE[%d].17", 30),
				new DeviceEAName("EAE[%d].18", 31),
				new DeviceEAName("EAE[%d].19", 32),
				new DeviceEAName("EAE[%d].20", 33),
				new DeviceEAName("EAE[%d].21", 34),
				new DeviceEAName("EAE[%d].22", 35),
				new DeviceEAName("EAE[%d].23", 36),
				new DeviceEAName("EAE[%d].24", 37),
				new DeviceEAName("EAE[%d].25", 38),
				new DeviceEAName("EAE[%d].26", 39),
				new DeviceEAName("EAE[%d].27", 40),
				new DeviceEAName("EAE[%d].28", 41),
				new DeviceEAName("EAE[%d].29", 42),
				new DeviceEAName("EAE[%d].30", 43),
				new DeviceEAName("EAE[%d].31", 44),
				new DeviceEAName("EAE[%d].32", 45),
				new DeviceEAName("EAE[%d].33", 46),
				new DeviceEAName("EAE[%d].34", 47),
				new DeviceEAName("EAE[%d].35", 48),
				new DeviceEAName("EAE[%d].36", 49),
				new DeviceEAName("EAE[%d].37", 50),
				new DeviceEAName("EAE[%d].38", 51),
				new DeviceEAName("EAE[%d].39", 52),
				new DeviceEAName("EAE[%d].40", 53)};


        /// <summary>
        /// Its texts carry no %d placeholder, because the index 1 is written into every name.
        /// Positions 0 to 13 are E1.n with n = position + 1, and 14 to 53 are EAE1.n with n =
        /// position − 13, so position 53 gives EAE1.40. There are 54 contiguous entries. Only
        /// device 5190 uses it, together with DEVICEEA_SMX11_12_OUT.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SERVO_BASE_IN = new DeviceEAName[]{
				new DeviceEAName("E1.1", 0),	//SOE00-200
				new DeviceEAName("E1.2", 1), //SOE00-201
				new DeviceEAName("E1.3", 2), //SOE00-202
				new DeviceEAName("E1.4", 3), //SOE00-203
				new DeviceEAName("E1.5", 4), //SOE00-204
				new DeviceEAName("E1.6", 5), //SOE00-205
				new DeviceEAName("E1.7", 6), //SOE00-206
				new DeviceEAName("E1.8", 7), //SOE00-207
				new DeviceEAName("E1.9", 8), //SOE00-208
				new DeviceEAName("E1.10", 9), //SOE00-209
				new DeviceEAName("E1.11", 10), //SOE00-210
				new DeviceEAName("E1.12", 11),	//SOE00-211
				new DeviceEAName("E1.13", 12), //SOE00-212
				new DeviceEAName("E1.14", 13), //SOE00-213
				new DeviceEAName("EAE1.1", 14), //SOE00-301
				new DeviceEAName("EAE1.2", 15), //SOE00-302
				new DeviceEAName("EAE1.3", 16), //SOE00-303
				new DeviceEAName("EAE1.4", 17), //SOE00-304
				new DeviceEAName("EAE1.5", 18), //SOE00-305
				new DeviceEAName("EAE1.6", 19), //SOE00-306
				new DeviceEAName("EAE1.7", 20), //SOE00-307
				new DeviceEAName("EAE1.8", 21), //SOE00-308
				new DeviceEAName("EAE1.9", 22), //SOE00-309
				new DeviceEAName("EAE1.10", 23), //SOE00-310
				new DeviceEAName("EAE1.11", 24), //SOE00-311
				new DeviceEAName("EAE1.12", 25), //SOE00-312
				new DeviceEAName("EAE1.13", 26), //SOE00-313
				new DeviceEAName("EAE1.14", 27), //SOE00-314
				new DeviceEAName("EAE1.15", 28), //SOE00-315
				new DeviceEAName("EAE1.16", 29), //SOE00-316
				new DeviceEAName("EAE1.17", 30), //SOE00-317
				new DeviceEAName("EAE1.18", 31), //SOE00-318
				new DeviceEAName("EAE1.19", 32), //SOE00-319
				new DeviceEAName("EAE1.20", 33), //SOE00-320
				new DeviceEAName("EAE1.21", 34), //SOE00-321
				new DeviceEAName("EAE1.22", 35), //SOE00-322
				new DeviceEAName("EAE1.23", 36), //SOE00-323
				new DeviceEAName("EAE1.24", 37), //SOE00-324
				new DeviceEAName("EAE1.25", 38), //SOE00-325
				new DeviceEAName("EAE1.26", 39), //SOE00-326
				new DeviceEAName("EAE1.27", 40), //SOE00-327
				new DeviceEAName("EAE1.28", 41), //SOE00-328
				new DeviceEAName("EAE1.29", 42), //SOE00-329
				new DeviceEAName("EAE1.30", 43), //SOE00-330
				new DeviceEAName("EAE1.31", 44), //SOE00-331
				new DeviceEAName("EAE1.32", 45), //SOE00-332
				new DeviceEAName("EAE1.33", 46), //SOE00-333
				new DeviceEAName("EAE1.34", 47), //SOE00-334
				new DeviceEAName("EAE1.35", 48), //SOE00-335
				new DeviceEAName("EAE1.36", 49), //SOE00-336
				new DeviceEAName("EAE1.37", 50), //SOE00-337
				new DeviceEAName("EAE1.38", 51), //SOE00-338
				new DeviceEAName("EAE1.39", 52), //SOE00-339
				new DeviceEAName("EAE1.40", 53)}; //SOE00-340

        /// <summary>
        /// Positions 0 to 13 all carry the identical text SDI[%d].x. A search by text cannot tell
        /// those 14 entries apart; only their positions differ. Positions 14 to 53 are SDI[%d].n
        /// with n = position − 14, so position 30 gives SDI[%d].16 and position 53 gives
        /// SDI[%d].39. Devices 5151 and 5152 use it, paired with DEVICEEA_SCP_BASE_OUT.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SCP_BASE_IN = new DeviceEAName[]
        {
			new DeviceEAName("SDI[%d].x" , 0),
            new DeviceEAName("SDI[%d].x" , 1),
            new DeviceEAName("SDI[%d].x" , 2),
            new DeviceEAName("SDI[%d].x" , 3),
            new DeviceEAName("SDI[%d].x" , 4),
            new DeviceEAName("SDI[%d].x" , 5),
            new DeviceEAName("SDI[%d].x" , 6),
            new DeviceEAName("SDI[%d].x" , 7),
            new DeviceEAName("SDI[%d].x" , 8),
            new DeviceEAName("SDI[%d].x" , 9),
            new DeviceEAName("SDI[%d].x" , 10),
            new DeviceEAName("SDI[%d].x" , 11),
            new DeviceEAName("SDI[%d].x" , 12),
            new DeviceEAName("SDI[%d].x" , 13),
            new DeviceEAName("SDI[%d].0" , 14), //SOE00-700
            new DeviceEAName("SDI[%d].1" , 15), //SOE00-701
            new DeviceEAName("SDI[%d].2" , 16), //SOE00-702
            new DeviceEAName("SDI[%d].3" , 17), //SOE00-703
            new DeviceEAName("SDI[%d].4" , 18), //SOE00-704
            new DeviceEAName("SDI[%d].5" , 19), //SOE00-705
            new DeviceEAName("SDI[%d].6" , 20), //SOE00-706
            new DeviceEAName("SDI[%d].7" , 21), //SOE00-707
            new DeviceEAName("SDI[%d].8" , 22), //SOE00-708
            new DeviceEAName("SDI[%d].9" , 23), //SOE00-709
            new DeviceEAName("SDI[%d].10", 24), //SOE00-710
            new DeviceEAName("SDI[%d].11", 25), //SOE00-711
            new DeviceEAName("SDI[%d].12", 26), //SOE00-712
            new DeviceEAName("SDI[%d].13", 27), //SOE00-713
            new DeviceEAName("SDI[%d].14", 28), //SOE00-714
            new DeviceEAName("SDI[%d].15", 29), //SOE00-715
            new DeviceEAName("SDI[%d].16", 30), //SOE00-716
            new DeviceEAName("SDI[%d].17", 31), //SOE00-717
            new DeviceEAName("SDI[%d].18", 32), //SOE00-718
            new DeviceEAName("SDI[%d].19", 33), //SOE00-719
            new DeviceEAName("SDI[%d].20", 34), //SOE00-720
            new DeviceEAName("SDI[%d].21", 35), //SOE00-721
            new DeviceEAName("SDI[%d].22", 36), //SOE00-722
            new DeviceEAName("SDI[%d].23", 37), //SOE00-723
            new DeviceEAName("SDI[%d].24", 38), //SOE00-724
            new DeviceEAName("SDI[%d].25", 39), //SOE00-725
            new DeviceEAName("SDI[%d].26", 40), //SOE00-726
            new DeviceEAName("SDI[%d].27", 41), //SOE00-727
            new DeviceEAName("SDI[%d].28", 42), //SOE00-728
            new DeviceEAName("SDI[%d].29", 43), //SOE00-729
            new DeviceEAName("SDI[%d].30", 44), //SOE00-730
            new DeviceEAName("SDI[%d].31", 45), //SOE00-731
            new DeviceEAName("SDI[%d].32", 46), //SOE00-732
            new DeviceEAName("SDI[%d].33", 47), //SOE00-733
            new DeviceEAName("SDI[%d].34", 48), //SOE00-734
            new DeviceEAName("SDI[%d].35", 49), //SOE00-735
            new DeviceEAName("SDI[%d].36", 50), //SOE00-736
            new DeviceEAName("SDI[%d].37", 51), //SOE00-737
            new DeviceEAName("SDI[%d].38", 52), //SOE00-738
            new DeviceEAName("SDI[%d].39", 53) //SOE00-739
        };

        #endregion IN EA Fixed Names



        #region OUT EA Fixed Names

        /// <summary>
        /// Covers positions 0 to 13 and then 16 to 55; positions 14 and 15 have no entry. From the
        /// fifteenth element on, array index and position differ by two: the element at index 14
        /// carries position 16, and the last one, at index 53, carries 55. Code that needs a
        /// position must read it from the entry, not from the index. EAA[%d].n has n = position −
        /// 15, so position 16 gives EAA[%d].1. Every text goes through HandlerHub.GetVariable at
        /// initialization.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX100_BASE_OUT = new DeviceEAName[]{
				new DeviceEAName(HandlerHub.GetVariable("AD[%d].0_P"), 0), //SVO00-030
				new DeviceEAName(HandlerHub.GetVariable("AD[%d].0_M"), 1), //SVO00-033
				new DeviceEAName(HandlerHub.GetVariable("AD[%d].1_P"), 2), //SVO00-031
				new DeviceEAName(HandlerHub.GetVariable("AD[%d].1_M"), 3), //SVO00-034
				new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"), 4), //SVO00-032
				new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"), 5), //SVO00-035
				new DeviceEAName(HandlerHub.GetVariable("A[%d].1"), 6), //A00-01-01
				new DeviceEAName(HandlerHub.GetVariable("A[%d].2"), 7), //A00-01-02
				new DeviceEAName(HandlerHub.GetVariable("A[%d].3"), 8), //A00-01-03
				new DeviceEAName(HandlerHub.GetVariable("A[%d].4"), 9), //A00-01-04
				new DeviceEAName(HandlerHub.GetVariable("A[%d].5"), 10), //A00-01-05
				new DeviceEAName(HandlerHub.GetVariable("A[%d].6"), 11), //A00-01-06
				new DeviceEAName(HandlerHub.GetVariable("A[%d].7"), 12), //A00-01-07
				new DeviceEAName(HandlerHub.GetVariable("A[%d].8"), 13), //A00-01-08
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].1"), 16), //A00-01-40
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].2"), 17), //A00-01-41
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].3"), 18), //A00-01-42
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].4"), 19), //A00-01-43
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].5"), 20), //A00-01-44
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].6"), 21), //A00-01-45
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].7"), 22), //A00-01-46
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].8"), 23), //A00-01-47
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].9"), 24), //A00-01-48
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].10"), 25), //A00-01-49
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].11"), 26), //A00-01-50
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].12"), 27), //A00-01-51
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].13"), 28), //A00-01-52
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].14"), 29), //A00-01-53
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].15"), 30), //A00-01-54
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].16"), 31), //A00-01-55
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].17"), 32), //A00-02-40
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].18"), 33), //A00-02-41
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].19"), 34), //A00-02-42
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].20"), 35), //A00-02-43
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].21"), 36), //A00-02-44
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].22"), 37), //A00-02-45
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].23"), 38), //A00-02-46
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].24"), 39), //A00-02-47
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].25"), 40), //A00-02-48
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].26"), 41), //A00-02-49
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].27"), 42), //A00-02-50
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].28"), 43), //A00-02-51
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].29"), 44), //A00-02-52
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].30"), 45), //A00-02-53
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].31"), 46), //A00-02-54
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].32"), 47), //A00-02-55
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].33"), 48), //EAA[%d].33
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].34"), 49), //EAA[%d].34
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].35"), 50), //EAA[%d].35
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].36"), 51), //EAA[%d].36
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].37"), 52), //EAA[%d].37
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].38"), 53), //EAA[%d].38
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].39"), 54), //EAA[%d].39
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].40"), 55)}; //EAA[%d].40




        /// <summary>
        /// Holds literal texts with the same 14/15 gap as DEVICEEA_SMX100_BASE_OUT, so index 14
        /// carries position 16. Positions 0 to 3 alternate _P/_PP and _N/_PP variants of Q[%d].
        /// Positions 4 and 5 are Q[%d].4.1 and .5.1. Y[%d].n at 6 to 13 has n = position − 6.
        /// IQQ[%d] at 16 to 55 has a two-digit suffix = position − 16, so 16 gives .00 and 55 gives
        /// .39. Devices 5001 to 5003 and 7001 to 7003 use it.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX100_BASE_OUT = new DeviceEAName[]{
        new DeviceEAName("Q[%d].0_P/_PP", 0), //SVO100-030
        new DeviceEAName("Q[%d].1_N/_PP", 1), //SVO100-033
        new DeviceEAName("Q[%d].2_P/_PP", 2), //SVO100-031
        new DeviceEAName("Q[%d].3_N/_PP", 3), //SVO100-034
        new DeviceEAName("Q[%d].4.1", 4),    //SVO100-032
        new DeviceEAName("Q[%d].5.1", 5),    //SVO100-035
        new DeviceEAName("Y[%d].0", 6),      //100-01-01
        new DeviceEAName("Y[%d].1", 7),      //100-01-02
        new DeviceEAName("Y[%d].2", 8),      //SOE00-103
        new DeviceEAName("Y[%d].3", 9),      //100-01-04
        new DeviceEAName("Y[%d].4", 10),     //SOE00-102
        new DeviceEAName("Y[%d].5", 11),     //SOE00-106
        new DeviceEAName("Y[%d].6", 12),     //100-01-07
        new DeviceEAName("Y[%d].7", 13),     //100-01-08
        new DeviceEAName("IQQ[%d].00", 16), 
        new DeviceEAName("IQQ[%d].01", 17), 
        new DeviceEAName("IQQ[%d].02", 18), 
        new DeviceEAName("IQQ[%d].03", 19), 
        new DeviceEAName("IQQ[%d].04", 20), 
        new DeviceEAName("IQQ[%d].05", 21), 
        new DeviceEAName("IQQ[%d].06", 22), 
        new DeviceEAName("IQQ[%d].07", 23), 
        new DeviceEAName("IQQ[%d].08", 24), 
        new DeviceEAName("IQQ[%d].09", 25), 
        new DeviceEAName("IQQ[%d].10", 26), 
        new DeviceEAName("IQQ[%d].11", 27), 
        new DeviceEAName("IQQ[%d].12", 28), 
        new DeviceEAName("IQQ[%d].13", 29), 
        new DeviceEAName("IQQ[%d].14", 30), 
        new DeviceEAName("IQQ[%d].15", 31), 
        new DeviceEAName("IQQ[%d].16", 32), 
        new DeviceEAName("IQQ[%d].17", 33), 
        new DeviceEAName("IQQ[%d].18", 34), 
        new DeviceEAName("IQQ[%d].19", 35), 
        new DeviceEAName("IQQ[%d].20", 36), 
        new DeviceEAName("IQQ[%d].21", 37), 
        new DeviceEAName("IQQ[%d].22", 38), 
        new DeviceEAName("IQQ[%d].23", 39), 
        new DeviceEAName("IQQ[%d].24", 40), 
        new DeviceEAName("IQQ[%d].25", 41), 
        new DeviceEAName("IQQ[%d].26", 42), 
        new DeviceEAName("IQQ[%d].27", 43), 
        new DeviceEAName("IQQ[%d].28", 44), 
        new DeviceEAName("IQQ[%d].29", 45), 
        new DeviceEAName("IQQ[%d].30", 46), 
        new DeviceEAName("IQQ[%d].31", 47), 
        new DeviceEAName("IQQ[%d].32", 48), 
        new DeviceEAName("IQQ[%d].33", 49), 
        new DeviceEAName("IQQ[%d].34", 50), 
        new DeviceEAName("IQQ[%d].35", 51), 
        new DeviceEAName("IQQ[%d].36", 52), 
        new DeviceEAName("IQQ[%d].37", 53), 
        new DeviceEAName("IQQ[%d].38", 54), 
        new DeviceEAName("IQQ[%d].39", 55)}; 





        /// <summary>
        /// Has 52 contiguous entries at positions 0 to 51, but many texts repeat. AH[%d].1 to .4
        /// fill both 0–3 and 8–11. A[%d].1 and .2 fill 6–7, 12–13 and 14–15. EAA[%d].1 to .4 sit at
        /// 16–19. Each AK[%d].1 to .8 appears twice in a row at 20–35 and again at 36–51, so
        /// AK[%d].1 sits at positions 4, 20, 21, 36 and 37. Mapping a text back to one position is
        /// therefore ambiguous. Devices 4218 and 4219 use it, but 6218 and 6219 use
        /// SCH_DEVICEEA_SMX11_12_OUT instead.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12H_OUT = new DeviceEAName[]{
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].1"), 0),   //A00-16-01
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].2"), 1),   //A00-16-02
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].3"), 2),   //A00-16-03
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].4"), 3),   //A00-16-04
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"), 4),   //A00-16-05
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"), 5),   //A00-16-06
        new DeviceEAName(HandlerHub.GetVariable("A[%d].1"), 6),    //A00-01-01
        new DeviceEAName(HandlerHub.GetVariable("A[%d].2"), 7),    //A00-01-02
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].1"), 8),   //A00-16-07
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].2"), 9),   //A00-16-08
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].3"), 10),  //A00-16-09
        new DeviceEAName(HandlerHub.GetVariable("AH[%d].4"), 11),  //A00-16-10
        new DeviceEAName(HandlerHub.GetVariable("A[%d].1"), 12),   //A00-01-02
        new DeviceEAName(HandlerHub.GetVariable("A[%d].2"), 13),   //A00-01-02
        new DeviceEAName(HandlerHub.GetVariable("A[%d].1"), 14),   //A00-01-08
        new DeviceEAName(HandlerHub.GetVariable("A[%d].2"), 15),   //A00-01-08
        new DeviceEAName(HandlerHub.GetVariable("EAA[%d].1"), 16),//A00-01-40
        new DeviceEAName(HandlerHub.GetVariable("EAA[%d].2"), 17),//A00-01-41
        new DeviceEAName(HandlerHub.GetVariable("EAA[%d].3"), 18),//A00-01-42
        new DeviceEAName(HandlerHub.GetVariable("EAA[%d].4"), 19),//A00-01-43
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"), 20), //A00-16-13
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"), 21), //A00-16-13    
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"), 22), //A00-16-14
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"), 23), //A00-16-14    
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"), 24), //A00-16-15
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"), 25), //A00-16-15    
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"), 26), //A00-16-16
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"), 27), //A00-16-16    
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"), 28), //A00-16-17
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"), 29), //A00-16-17   
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"), 30), //A00-16-18
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"), 31), //A00-16-18   
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"), 32), //A00-16-19
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"), 33), //A00-16-19   
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"), 34), //A00-16-20
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"), 35), //A00-16-20   
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"), 36),  //AK110-12-01
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"), 37), //AK110-12-01 
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"), 38), //AK110-12-02
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"), 39), //AK110-12-02
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"), 40), //AK110-12-03
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].3"), 41), //AK110-12-03
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"), 42), //AK110-12-04
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].4"), 43), //AK110-12-04
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"), 44), //AK110-12-05
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].5"), 45), //AK110-12-05
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"), 46), //AK110-12-06
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].6"), 47), //AK110-12-06
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"), 48), //AK110-12-07
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].7"), 49), //AK110-12-07
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"), 50), //AK110-12-08
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].8"), 51)}; //AK110-12-08



        /// <summary>
        /// Holds literal texts in the same 0 to 51 layout as DEVICEEA_SMX11_12H_OUT, with different
        /// names. Y[%d].0 and .1 repeat at 6–7, 12–13 and 14–15, at the places where A[%d].1 and .2
        /// repeat there. Positions 20 to 22 hold O[%d].1, N[%d].1 and N[%d].2, and position 23
        /// holds a single AK[%d].2. From position 24 on, the AK texts match DEVICEEA_SMX11_12H_OUT
        /// position by position, for example AK[%d].3 at both 24 and 25.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12H_OUT_SAFEPLC2 = new DeviceEAName[]{
				new DeviceEAName("Q[%d].4.1", 0),  //VB110-114
        new DeviceEAName("Q[%d].4.2", 1),  //VB110-115
        new DeviceEAName("Q[%d].5.1", 2),  //VB110-118
        new DeviceEAName("Q[%d].5.2", 3),  //VB110-119
        new DeviceEAName("CC[%d].1", 4),   //AD110-133
        new DeviceEAName("CC[%d].2", 5),   //AD110-134
        new DeviceEAName("Y[%d].0", 6),    //VB100-120
        new DeviceEAName("Y[%d].1", 7),    //VB100-130
        new DeviceEAName("WW[%d].1", 8),   //VB100-170
        new DeviceEAName("WW[%d].2", 9),   //VB100-171
        new DeviceEAName("WW[%d].3", 10),  //VB100-172
        new DeviceEAName("WW[%d].4", 11),  //VB100-173
        new DeviceEAName("Y[%d].0", 12),   //VB100-120
        new DeviceEAName("Y[%d].1", 13),   //VB100-130
        new DeviceEAName("Y[%d].0", 14),   //VB100-120
        new DeviceEAName("Y[%d].1", 15),   //VB100-130
        new DeviceEAName("M[%d].1", 16),   //KF100-13-01
        new DeviceEAName("M[%d].2", 17),   //KF100-13-02
        new DeviceEAName("M[%d].3", 18),   //KF100-13-03
        new DeviceEAName("M[%d].4", 19),   //KF100-13-04
        new DeviceEAName("O[%d].1", 20),   //VB110-124
        new DeviceEAName("N[%d].1", 21),   //VB110-134
        new DeviceEAName("N[%d].2", 22),   //VB110-135
        new DeviceEAName("AK[%d].2", 23),
        new DeviceEAName("AK[%d].3", 24),
        new DeviceEAName("AK[%d].3", 25),
        new DeviceEAName("AK[%d].4", 26),
        new DeviceEAName("AK[%d].4", 27),
        new DeviceEAName("AK[%d].5", 28),
        new DeviceEAName("AK[%d].5", 29),
        new DeviceEAName("AK[%d].6", 30),
        new DeviceEAName("AK[%d].6", 31),
        new DeviceEAName("AK[%d].7", 32),
        new DeviceEAName("AK[%d].7", 33),
        new DeviceEAName("AK[%d].8", 34),
        new DeviceEAName("AK[%d].8", 35),
        new DeviceEAName("AK[%d].1", 36),
        new DeviceEAName("AK[%d].1", 37),
        new DeviceEAName("AK[%d].2", 38),
        new DeviceEAName("AK[%d].2", 39),
        new DeviceEAName("AK[%d].3", 40),
        new DeviceEAName("AK[%d].3", 41),
        new DeviceEAName("AK[%d].4", 42),
        new DeviceEAName("AK[%d].4", 43),
        new DeviceEAName("AK[%d].5", 44),
        new DeviceEAName("AK[%d].5", 45),
        new DeviceEAName("AK[%d].6", 46),
        new DeviceEAName("AK[%d].6", 47),
        new DeviceEAName("AK[%d].7", 48),
        new DeviceEAName("AK[%d].7", 49),
        new DeviceEAName("AK[%d].8", 50),
        new DeviceEAName("AK[%d].8", 51)};


        /// <summary>
        /// Holds literal texts with the same gap as the other base output arrays: positions 0 to
        /// 13, then 16 to 55, so index 14 carries position 16. AD[%d] variants fill 0 to 3,
        /// AK[%d].1 and .2 fill 4 and 5, and A[%d].n at 6 to 13 has n = position − 5. SDO[%d].n has
        /// n = position − 16, so position 16 gives SDO[%d].0 and position 55 gives SDO[%d].39. It
        /// pairs with DEVICEEA_SCP_BASE_IN for devices 5151 and 5152.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SCP_BASE_OUT = new DeviceEAName[]{
			new DeviceEAName("AD[%d].0_P/_PP", 0),
			new DeviceEAName("AD[%d].0_M/_PP", 1),
			new DeviceEAName("AD[%d].1_P/_PP", 2),
			new DeviceEAName("AD[%d].1_M/_PP", 3),
			new DeviceEAName("AK[%d].1", 4),
			new DeviceEAName("AK[%d].2", 5),
			new DeviceEAName("A[%d].1", 6),
			new DeviceEAName("A[%d].2", 7),
			new DeviceEAName("A[%d].3", 8),
			new DeviceEAName("A[%d].4", 9),
			new DeviceEAName("A[%d].5", 10),
			new DeviceEAName("A[%d].6", 11),
			new DeviceEAName("A[%d].7", 12),
			new DeviceEAName("A[%d].8", 13),
			new DeviceEAName("SDO[%d].0", 16),
			new DeviceEAName("SDO[%d].1", 17),
			new DeviceEAName("SDO[%d].2", 18),
			new DeviceEAName("SDO[%d].3", 19),
			new DeviceEAName("SDO[%d].4", 20),
			new DeviceEAName("SDO[%d].5", 21),
			new DeviceEAName("SDO[%d].6", 22),
			new DeviceEAName("SDO[%d].7", 23),
			new DeviceEAName("SDO[%d].8", 24),
			new DeviceEAName("SDO[%d].9", 25),
			new DeviceEAName("SDO[%d].10", 26),
			new DeviceEAName("SDO[%d].11", 27),
			new DeviceEAName("SDO[%d].12", 28),
			new DeviceEAName("SDO[%d].13", 29),
			new DeviceEAName("SDO[%d].14", 30),
			new DeviceEAName("SDO[%d].15", 31),
			new DeviceEAName("SDO[%d].16", 32),
			new DeviceEAName("SDO[%d].17", 33),
			new DeviceEAName("SDO[%d].18", 34),
			new DeviceEAName("SDO[%d].19", 35),
			new DeviceEAName("SDO[%d].20", 36),
			new DeviceEAName("SDO[%d].21", 37),
			new DeviceEAName("SDO[%d].22", 38),
			new DeviceEAName("SDO[%d].23", 39),
			new DeviceEAName("SDO[%d].24", 40),
			new DeviceEAName("SDO[%d].25", 41),
			new DeviceEAName("SDO[%d].26", 42),
			new DeviceEAName("SDO[%d].27", 43),
			new DeviceEAName("SDO[%d].28", 44),
			new DeviceEAName("SDO[%d].29", 45),
			new DeviceEAName("SDO[%d].30", 46),
			new DeviceEAName("SDO[%d].31", 47),
			new DeviceEAName("SDO[%d].32", 48),
			new DeviceEAName("SDO[%d].33", 49),
			new DeviceEAName("SDO[%d].34", 50),
			new DeviceEAName("SDO[%d].35", 51),
			new DeviceEAName("SDO[%d].36", 52),
			new DeviceEAName("SDO[%d].37", 53),
			new DeviceEAName("SDO[%d].38", 54),
			new DeviceEAName("SDO[%d].39", 55)};




        /// <summary>
        /// Has 22 contiguous entries at positions 0 to 21. E[%d].n at 0 to 11 has n = position + 1.
        /// EAE[%d].n at 12 to 21 has n = position − 11, so position 12 gives EAE[%d].1 and position
        /// 21 gives EAE[%d].10. Texts pass through HandlerHub.GetVariable during static
        /// initialization. Devices 5032 and 5034 to 5038 use it, each paired with
        /// DEVICEEA_SMX31_OUT.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX31_IN = new DeviceEAName[]{
				new DeviceEAName(HandlerHub.GetVariable("E[%d].1"), 0),	//SOE30-200
				new DeviceEAName(HandlerHub.GetVariable("E[%d].2"), 1), //SOE30-201
				new DeviceEAName(HandlerHub.GetVariable("E[%d].3"), 2), //SOE30-202
				new DeviceEAName(HandlerHub.GetVariable("E[%d].4"), 3), //SOE30-203
				new DeviceEAName(HandlerHub.GetVariable("E[%d].5"), 4), //SOE30-204
				new DeviceEAName(HandlerHub.GetVariable("E[%d].6"), 5), //SOE30-205
				new DeviceEAName(HandlerHub.GetVariable("E[%d].7"), 6), //SOE30-206
				new DeviceEAName(HandlerHub.GetVariable("E[%d].8"), 7), //SOE30-207
				new DeviceEAName(HandlerHub.GetVariable("E[%d].9"), 8), //SOE30-208
				new DeviceEAName(HandlerHub.GetVariable("E[%d].10"), 9), //SOE30-209
				new DeviceEAName(HandlerHub.GetVariable("E[%d].11"), 10), //SOE30-210
				new DeviceEAName(HandlerHub.GetVariable("E[%d].12"), 11),	//SOE30-211
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].1"), 12), //SOE30-301
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].2"), 13), //SOE30-302
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].3"), 14), //SOE30-303
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].4"), 15), //SOE30-304
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].5"), 16), //SOE30-305
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].6"), 17), //SOE30-306
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].7"), 18), //SOE30-307
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].8"), 19), //SOE30-308
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].9"), 20), //SOE30-309
				new DeviceEAName(HandlerHub.GetVariable("EAE[%d].10"), 21)}; //SOE30-310





        /// <summary>
        /// Holds the literal counterpart of DEVICEEA_SMX31_IN at the same 22 positions. I[%d] at 0
        /// to 11 has a two-digit suffix equal to the position. IQI[%d] at 12 to 21 has suffix =
        /// position − 12, so position 21 gives IQI[%d].09. Devices 5031, 5033 and 7031 to 7038
        /// share this instance.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX31_IN = new DeviceEAName[]{
                new DeviceEAName("I[%d].00", 0),	//SOE30-200
                new DeviceEAName("I[%d].01", 1), //SOE30-201
                new DeviceEAName("I[%d].02", 2), //SOE30-202
                new DeviceEAName("I[%d].03", 3), //SOE30-203
                new DeviceEAName("I[%d].04", 4), //SOE30-204
                new DeviceEAName("I[%d].05", 5), //SOE30-205
                new DeviceEAName("I[%d].06", 6), //SOE30-206
                new DeviceEAName("I[%d].07", 7), //SOE30-207
                new DeviceEAName("I[%d].08", 8), //SOE30-208
                new DeviceEAName("I[%d].09", 9), //SOE30-209
                new DeviceEAName("I[%d].10", 10), //SOE30-210
                new DeviceEAName("I[%d].11", 11),//SOE30-211
                new DeviceEAName("IQI[%d].00", 12),//SOE30-301
                new DeviceEAName("IQI[%d].01", 13), //SOE30-302
                new DeviceEAName("IQI[%d].02", 14), //SOE30-303
                new DeviceEAName("IQI[%d].03", 15), //SOE30-304
                new DeviceEAName("IQI[%d].04", 16), //SOE30-305
                new DeviceEAName("IQI[%d].05", 17), //SOE30-306
                new DeviceEAName("IQI[%d].06", 18), //SOE30-307
                new DeviceEAName("IQI[%d].07", 19), //SOE30-308
                new DeviceEAName("IQI[%d].08", 20), //SOE30-309
                new DeviceEAName("IQI[%d].09", 21)}; //SOE30-310




        /// <summary>
        /// Has 18 entries at positions 0 to 15 and 20 to 21. Positions 16 to 19 are absent, so the
        /// element at index 16 carries position 20. A[%d].1 and .2 appear twice, at 4–5 and again
        /// at 20–21. EAA[%d].n at 6 to 15 has n = position − 5, so position 15 gives EAA[%d].10.
        /// Texts go through HandlerHub.GetVariable at initialization. Devices 5032 and 5034 to 5038
        /// use it.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX31_OUT = new DeviceEAName[]{

				new DeviceEAName(HandlerHub.GetVariable("AD[%d].0_P/_PP"), 0), //SVO30-030
				new DeviceEAName(HandlerHub.GetVariable("AD[%d].0_M/_PP"), 1), //SVO30-033
				new DeviceEAName(HandlerHub.GetVariable("AD[%d].1_P/_PP"), 2), //SVO30-031
				new DeviceEAName(HandlerHub.GetVariable("AD[%d].1_M/_PP"), 3), //SVO30-034
				new DeviceEAName(HandlerHub.GetVariable("A[%d].1"), 4), //30-01-01
				new DeviceEAName(HandlerHub.GetVariable("A[%d].2"), 5), //30-01-02
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].1"), 6), //30-01-13
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].2"), 7), //30-01-14
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].3"), 8), //30-01-15
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].4"), 9), //30-01-16
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].5"), 10), //30-01-17
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].6"), 11), //30-01-18
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].7"), 12), //30-01-19
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].8"), 13), //30-01-20
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].9"), 14), //30-01-21
				new DeviceEAName(HandlerHub.GetVariable("EAA[%d].10"), 15), //30-01-22
				new DeviceEAName(HandlerHub.GetVariable("A[%d].1"), 20), //30-16-03
				new DeviceEAName(HandlerHub.GetVariable("A[%d].2"), 21)}; //30-16-04



        /// <summary>
        /// Has 12 entries that start at position 4, with nothing at 0 to 3, so every element's
        /// position is its index + 4. The first element carries position 4. Y[%d].0 and .1 sit at 4
        /// and 5. IQQ[%d] at 6 to 15 has suffix = position − 6. Unlike the other SCH_ arrays apart
        /// from SCH_DEVICEEA_SMX133_OUT, its texts pass through HandlerHub.GetVariable. Only device
        /// 5031 uses it.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX131_OUT = new DeviceEAName[]{

				new DeviceEAName(HandlerHub.GetVariable("Y[%d].0"), 4), //SVO30-032
				new DeviceEAName(HandlerHub.GetVariable("Y[%d].1"), 5), //SVO30-035
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].00"), 6), //30-01-13
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].01"), 7), //30-01-14
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].02"), 8), //30-01-15
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].03"), 9), //30-01-16
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].04"), 10), //30-01-17
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].05"), 11), //30-01-18
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].06"), 12), //30-01-19
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].07"), 13), //30-01-20
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].08"), 14), //30-01-21
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].09"), 15)};//SOE30-736
        /// <summary>
        /// Has 12 entries at positions 6 to 15 plus 100 and 101; positions 0 to 5 and 16 to 99 are
        /// absent. IQQ[%d].00 to .05 sit at 6 to 11 (suffix = position − 6), and Q[%d].0.1 to .3.1
        /// sit at 12 to 15, with the first digit = position − 12. Y[%d].0 and .1 sit at 100 and
        /// 101. The largest position, 101, is far above the element count of 12, so length and
        /// position are unrelated here. Only device 5033 uses it.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX133_OUT = new DeviceEAName[]{
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].00"), 6), //30-01-13
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].01"), 7), //30-01-14
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].02"), 8), //30-01-15
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].03"), 9), //30-01-16
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].04"), 10), //30-01-17
				new DeviceEAName(HandlerHub.GetVariable("IQQ[%d].05"), 11), //30-01-18
				new DeviceEAName(HandlerHub.GetVariable("Q[%d].0.1"), 12),
                new DeviceEAName(HandlerHub.GetVariable("Q[%d].1.1"), 13), 
                new DeviceEAName(HandlerHub.GetVariable("Q[%d].2.1"), 14), 
                new DeviceEAName(HandlerHub.GetVariable("Q[%d].3.1"), 15),
				new DeviceEAName(HandlerHub.GetVariable("Y[%d].0"), 100), //SVO30-032
				new DeviceEAName(HandlerHub.GetVariable("Y[%d].1"), 101)};//SOE30-736

        /// <summary>
        /// Positions 0 to 15 and then 20 to 21, the same gaps as DEVICEEA_SMX31_OUT; 16 to 19 have
        /// no name. Y[%d].0 and Y[%d].1 appear at 0–1, 4–5 and 20–21. IQQ suffix = position − 6.
        /// Used by 4225, 6225 and 7031 to 7038.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX31_OUT = new DeviceEAName[]{
				new DeviceEAName("Y[%d].0", 0), //SVO30-030
				new DeviceEAName("Y[%d].1", 1), //SVO30-033
				new DeviceEAName("Q[%d].2_P/_PP", 2), //SVO30-031
				new DeviceEAName("Q[%d].3_N/_PP", 3), //SVO30-034
				new DeviceEAName("Y[%d].0", 4), //SVO30-032
				new DeviceEAName("Y[%d].1", 5), //SVO30-035
				new DeviceEAName("IQQ[%d].00", 6), //30-01-13
				new DeviceEAName("IQQ[%d].01", 7), //30-01-14
				new DeviceEAName("IQQ[%d].02", 8), //30-01-15
				new DeviceEAName("IQQ[%d].03", 9), //30-01-16
				new DeviceEAName("IQQ[%d].04", 10), //30-01-17
				new DeviceEAName("IQQ[%d].05", 11), //30-01-18
				new DeviceEAName("IQQ[%d].06", 12), //30-01-19
				new DeviceEAName("IQQ[%d].07", 13), //30-01-20
				new DeviceEAName("IQQ[%d].08", 14), //30-01-21
				new DeviceEAName("IQQ[%d].09", 15),//SOE30-736
				new DeviceEAName("Y[%d].0", 20), //SVO30-032
				new DeviceEAName("Y[%d].1", 21)};//SOE30-736

        /// <summary>
        /// Has 8 contiguous entries at positions 0 to 7, read through HandlerHub.GetVariable at
        /// initialization. AD[%d].0 and .1 fill 0 to 3 in _P/_PP then _M/_PP order, AK[%d].1 and .2
        /// fill 4 and 5, and A[%d].1 and .2 fill 6 and 7. Devices 5015 to 5018, 5023 to 5030 and
        /// 5190 share it.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12_OUT = new DeviceEAName[]{
        new DeviceEAName(HandlerHub.GetVariable("AD[%d].0_P/_PP"), 0), //VB100-120
        new DeviceEAName(HandlerHub.GetVariable("AD[%d].0_M/_PP"), 1), //VB110-131
        new DeviceEAName(HandlerHub.GetVariable("AD[%d].1_P/_PP"), 2), //VB100-130
        new DeviceEAName(HandlerHub.GetVariable("AD[%d].1_M/_PP"), 3), //VB100-170
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].1"), 4), //VB100-140
        new DeviceEAName(HandlerHub.GetVariable("AK[%d].2"), 5), //VB100-171
        new DeviceEAName(HandlerHub.GetVariable("A[%d].1"), 6), //A00-01-01
        new DeviceEAName(HandlerHub.GetVariable("A[%d].2"), 7)}; //A00-01-02
        /// <summary>
        /// Holds literal texts at the same 8 positions as DEVICEEA_SMX11_12_OUT. Q[%d].0 to .3
        /// alternate _P/_PP and _N/_PP at 0 to 3, Q[%d].4.1 and .5.1 sit at 4 and 5, and Y[%d].0
        /// and .1 sit at 6 and 7. It is the most widely shared output array, used by 4196 to 4217,
        /// 6196 to 6219, 5007 to 5010, 7007 to 7010, 7015 to 7018 and 7023 to 7030.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_SMX11_12_OUT = new DeviceEAName[]{
                new DeviceEAName("Q[%d].0_P/_PP", 0), //VB100-120
                new DeviceEAName("Q[%d].1_N/_PP", 1), //VB100-130
                new DeviceEAName("Q[%d].2_P/_PP", 2), //VB100-170
                new DeviceEAName("Q[%d].3_N/_PP", 3), //VB100-171
                new DeviceEAName("Q[%d].4.1", 4), //VB110-136
                new DeviceEAName("Q[%d].5.1", 5), //VB110-137
                new DeviceEAName("Y[%d].0", 6), //VB100-120
                new DeviceEAName("Y[%d].1", 7)};  //VB100-130



        /// <summary>
        /// Matches SCH_DEVICEEA_SMX11_12_OUT except at positions 1 and 3, which use _M/_PP where
        /// that array uses _N/_PP. Because it is a separate instance, editing it does not reach the
        /// devices that use SCH_DEVICEEA_SMX11_12_OUT. Only device 5039 uses it, paired with
        /// SCH_DEVICEEA_E37_IN.
        /// </summary>
        public static DeviceEAName[] SCH_DEVICEEA_E37_OUT = new DeviceEAName[]{
                new DeviceEAName("Q[%d].0_P/_PP", 0), //VB100-120
                new DeviceEAName("Q[%d].1_M/_PP", 1), //VB100-130
                new DeviceEAName("Q[%d].2_P/_PP", 2), //VB100-170
                new DeviceEAName("Q[%d].3_M/_PP", 3), //VB100-171
                new DeviceEAName("Q[%d].4.1", 4), //VB110-136
                new DeviceEAName("Q[%d].5.1", 5), //VB110-137
                new DeviceEAName("Y[%d].0", 6), //VB100-120
                new DeviceEAName("Y[%d].1", 7)};  //VB100-130




        /// <summary>
        /// Holds literal texts at 8 positions, 0 to 7. Q[%d].0 to .3 carry no _P or _N suffix.
        /// Positions 4 and 5 are Q[%d].4.1 and Q[%d].4.2, while SCH_DEVICEEA_SMX11_12_OUT has
        /// Q[%d].4.1 and Q[%d].5.1 there. Y[%d].0 and .1 at 6 and 7 match that array.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_SMX11_12_OUT_SAFEPLC2 = new DeviceEAName[]{
            new DeviceEAName("Q[%d].0", 0), //VB100-120
            new DeviceEAName("Q[%d].1", 1), //VB100-130
            new DeviceEAName("Q[%d].2", 2), //VB100-170
            new DeviceEAName("Q[%d].3", 3), //VB100-171
            new DeviceEAName("Q[%d].4.1", 4), //VB110-136
            new DeviceEAName("Q[%d].4.2", 5), //VB110-137
            new DeviceEAName("Y[%d].0", 6), //VB100-120
            new DeviceEAName("Y[%d].1", 7)}; //VB100-130


        /// <summary>
        /// Has 11 contiguous entries at positions 0 to 10. AA[%d].1 to .4 fill 0 to 3, and
        /// BRK[%d].1 and .2 fill 4 and 5. Positions 6 to 10 carry EMPTY[%d].n with n equal to the
        /// position, for example position 8 gives EMPTY[%d].8. Device 5280 pairs it with
        /// DEVICEEA_SMX100_BASE_IN, so that device has 54 input positions but only 11 output
        /// positions.
        /// </summary>
        public static DeviceEAName[] DEVICEEA_LTI_SERVOONE_OUT = new DeviceEAName[]{
            new DeviceEAName("AA[%d].1", 0), 
            new DeviceEAName("AA[%d].2", 1), 
            new DeviceEAName("AA[%d].3", 2), 
            new DeviceEAName("AA[%d].4", 3), 
            new DeviceEAName("BRK[%d].1", 4), 
            new DeviceEAName("BRK[%d].2", 5), 
            new DeviceEAName("EMPTY[%d].6", 6), //BRK[%d].6
            new DeviceEAName("EMPTY[%d].7", 7), //BRK[%d].7 
            new DeviceEAName("EMPTY[%d].8", 8), //BRK[%d].8
            new DeviceEAName("EMPTY[%d].9", 9), //BRK[%d].9 
            new DeviceEAName("EMPTY[%d].10", 10)}; //BRK[%d].10
#endregion SCH_DeviceFixedNames


        /// <summary>
        /// Each DeviceEA takes a name, an ID, an input array and an output array; IDs are distinct,
        /// but names repeat, for example "SMX10" at both 4196 and 6196. It must stay below every
        /// name array, because static initializers run in textual order, and placed above them it
        /// would capture null references. The 16 entries 5011–5014, 5019–5022, 7011–7014 and
        /// 7019–7022 each get a fresh empty output array, not null. 7015–7030 use SCH_ arrays where
        /// 5015–5030 use DEVICEEA_ ones.
        /// </summary>
        public static DeviceEA[] Devices = new DeviceEA[]{
			new DeviceEA("SMX10",4196, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-4196-02xA76
			new DeviceEA("SMX11",4206, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1x	DOCU	9TLMX-4196-22xA76
			new DeviceEA("SMX12",4216, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 120-1	DOCU	9TLMX-4196-42xA76
			new DeviceEA("SMX12A",4217, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 120-2	
			new DeviceEA("SMX12H",4218, SCH_DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12H_OUT),	//SMX 120-1	
			new DeviceEA("SMX12HA",4219, SCH_DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12H_OUT),	//SMX 120-2	
			new DeviceEA("SMX31",4225, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 30-1	
            new DeviceEA("SMX10",6196, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-4196-02xA76
			new DeviceEA("SMX11",6206, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1x	DOCU	9TLMX-4196-22xA76
			new DeviceEA("SMX12",6216, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 120-1	DOCU	9TLMX-4196-42xA76
			new DeviceEA("SMX12A",6217, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 120-2	
			new DeviceEA("SMX12H",6218, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 120-1	
			new DeviceEA("SMX12HA",6219, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 120-2	
			new DeviceEA("SMX31",6225, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 30-1	
            
            
            new DeviceEA("SMX 100-1", 5001, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),
			new DeviceEA("SMX 100-2", 5002, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),	//Old Device
			new DeviceEA("SMX 100-4",5003, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),	//Old Device
			
			new DeviceEA("SMX111",5007, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
			new DeviceEA("SMX111-2",5008, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
			new DeviceEA("SMX111E",5009, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
			new DeviceEA("SMX111-2/E",5010, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-2E	DOCU	9TLMX-5016-11xA77
			new DeviceEA("SMX121",5011, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}),	//SMX 120-1		DOCU	9TLMX-5016-22xA76
			new DeviceEA("SMX121-2",5012, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}),	//SMX 120-2		DOCU	9TLMX-5016-30xA76
			new DeviceEA("SMX121/E",5013, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}),	//SMX 120-1E	DOCU	9TLMX-5016-23xA77
			new DeviceEA("SMX121-2/E",5014, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}), //SMX 120-2E	DOCU	9TLMX-5016-31xA77
			new DeviceEA("SMX112",5015, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
			new DeviceEA("SMX112-2",5016, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
			new DeviceEA("SMX112/E",5017, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
			new DeviceEA("SMX112-2/E",5018, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),  //SMX 110-2E	DOCU	9TLMX-5016-11xA77
			new DeviceEA("SMX122",5019, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}),	//SMX 120-1		DOCU	9TLMX-5016-22xA76
			new DeviceEA("SMX122-2)",5020, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}),	//SMX 120-2		DOCU	9TLMX-5016-30xA76
			new DeviceEA("SMX122/E",5021, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}),	//SMX 120-1E	DOCU	9TLMX-5016-23xA77
			new DeviceEA("SMX122-2/E",5022, DEVICEEA_SMX100_BASE_IN, new DeviceEAName[]{}), //SMX 120-2E	DOCU	9TLMX-5016-31xA77
			new DeviceEA("SMX112A",5023, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
			new DeviceEA("SMX112-2A",5024, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
			new DeviceEA("SMX112A/E",5025, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
			new DeviceEA("SMX112-2A/E",5026, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),  //SMX 110-2E	DOCU	9TLMX-5016-11xA77
			new DeviceEA("SMX122A",5027, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
			new DeviceEA("SMX122-2A",5028, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
			new DeviceEA("SMX122A/E",5029, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
			new DeviceEA("SMX122-2A/E",5030, DEVICEEA_SMX100_BASE_IN, DEVICEEA_SMX11_12_OUT),  //SMX 110-2E	DOCU	9TLMX-5016-11xA77

			new DeviceEA("SMX131",5031, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX131_OUT),	//SMX 13-1		DOCU	9TLMX-5016-32xA76
			new DeviceEA("SMX131/E",5032, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),	//SMX 13-1E		DOCU	9TLMX-5016-33xA77
			new DeviceEA("SMX131R",5033, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX133_OUT),
			new DeviceEA("SMX131R/E",5034, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),	//SMX 132-1		DOCU	9TLMX-5016-34xA76
			new DeviceEA("SMX132",5035, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),	//SMX 133-1E	DOCU	9TLMX-5016-35xA77
			new DeviceEA("SMX133/E",5036, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),	//SMX 132-1R	DOCU	9TLMX-5016-34xA76
			new DeviceEA("SMX132R",5037, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),	//SMX 133-1RE	DOCU	9TLMX-5016-35xA77
			new DeviceEA("SMX132R/E",5038, DEVICEEA_SMX31_IN, DEVICEEA_SMX31_OUT),
			
			new DeviceEA("SMX10/E37",5039, SCH_DEVICEEA_E37_IN, SCH_DEVICEEA_E37_OUT),

			new DeviceEA("SCP855_St",5151, DEVICEEA_SCP_BASE_IN, DEVICEEA_SCP_BASE_OUT),	//BNS 810-3
			new DeviceEA("SCP855",5152, DEVICEEA_SCP_BASE_IN, DEVICEEA_SCP_BASE_OUT),	//BNS 810-3
			new DeviceEA("LTi Servo One Base",5190, DEVICEEA_SERVO_BASE_IN, DEVICEEA_SMX11_12_OUT),	//BNS 810-3
			new DeviceEA("LTi Servo One",5280, DEVICEEA_SMX100_BASE_IN, DEVICEEA_LTI_SERVOONE_OUT),


            #region PCM32X16 630X
            new DeviceEA("SMX 100-1", 7001, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),
            new DeviceEA("SMX 100-2", 7002, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),	//Old Device
            new DeviceEA("SMX 100-4", 7003, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX100_BASE_OUT),	//Old Device
            new DeviceEA("SMX111", 7007, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
            new DeviceEA("SMX111-2", 7008, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
            new DeviceEA("SMX111E", 7009, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
            new DeviceEA("SMX111-2/E", 7010, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-2E	DOCU	9TLMX-5016-11xA77
            new DeviceEA("SMX121", 7011, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}),	//SMX 120-1		DOCU	9TLMX-5016-22xA76
            new DeviceEA("SMX121-2", 7012, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}),	//SMX 120-2		DOCU	9TLMX-5016-30xA76
            new DeviceEA("SMX121/E", 7013, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}),	//SMX 120-1E	DOCU	9TLMX-5016-23xA77
            new DeviceEA("SMX121-2/E", 7014, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}), //SMX 120-2E	DOCU	9TLMX-5016-31xA77
            new DeviceEA("SMX112", 7015, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
            new DeviceEA("SMX112-2", 7016, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
            new DeviceEA("SMX112/E", 7017, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
            new DeviceEA("SMX112-2/E", 7018, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),  //SMX 110-2E	DOCU	9TLMX-5016-11xA77
            new DeviceEA("SMX122", 7019, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}),	//SMX 120-1		DOCU	9TLMX-5016-22xA76
            new DeviceEA("SMX122-2)", 7020, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}),	//SMX 120-2		DOCU	9TLMX-5016-30xA76
            new DeviceEA("SMX122/E", 7021, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}),	//SMX 120-1E	DOCU	9TLMX-5016-23xA77
            new DeviceEA("SMX122-2/E", 7022, SCH_DEVICEEA_SMX100_BASE_IN, new DeviceEAName[] {}), //SMX 120-2E	DOCU	9TLMX-5016-31xA77
            new DeviceEA("SMX112A", 7023, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
            new DeviceEA("SMX112-2A", 7024, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
            new DeviceEA("SMX112A/E", 7025, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
            new DeviceEA("SMX112-2A/E", 7026, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),  //SMX 110-2E	DOCU	9TLMX-5016-11xA77
            new DeviceEA("SMX122A", 7027, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1	DOCU	9TLMX-5016-02xA76
            new DeviceEA("SMX122-2A", 7028, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-2		DOCU	9TLMX-5016-10xA76
            new DeviceEA("SMX122A/E", 7029, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),	//SMX 110-1E	DOCU	9TLMX-5016-03xA77
            new DeviceEA("SMX122-2A/E", 7030, SCH_DEVICEEA_SMX100_BASE_IN, SCH_DEVICEEA_SMX11_12_OUT),  //SMX 110-2E	DOCU	9TLMX-5016-11xA77

            new DeviceEA("SMX131", 7031, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 13-1		DOCU	9TLMX-5016-32xA76
            new DeviceEA("SMX131/E", 7032, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 13-1E		DOCU	9TLMX-5016-33xA77
            new DeviceEA("SMX131R", 7033, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),
            new DeviceEA("SMX131R/E", 7034, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 132-1		DOCU	9TLMX-5016-34xA76
            new DeviceEA("SMX132", 7035, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 133-1E	DOCU	9TLMX-5016-35xA77
            new DeviceEA("SMX133/E", 7036, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 132-1R	DOCU	9TLMX-5016-34xA76
            new DeviceEA("SMX132R", 7037, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),	//SMX 133-1RE	DOCU	9TLMX-5016-35xA77
            new DeviceEA("SMX132R/E", 7038, SCH_DEVICEEA_SMX31_IN, SCH_DEVICEEA_SMX31_OUT),
            #endregion PCM32X16 


        };



    }
}
