/*
 * Defines the fixed binary layouts that the program converts with
 * System.Runtime.InteropServices.Marshal between managed values and the byte blocks of the device
 * configuration, its position and 2-D tables, and its firmware description. The layouts nest:
 * SMXTransfer_TYP wraps an SMXConfiguration_TYP and an SMXConfigPLC_TYP. The configuration holds
 * axis groups, SMX31 blocks, timers and other parameter classes, and each axis group holds
 * supervision, periphery, profile and diagnosis blocks. Every layout is sequential with fixed
 * MarshalAs array lengths, so field order, field types and the count constants decide each byte
 * offset. Unit label arrays and cycle-time constants sit beside the layouts.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;

namespace LorbeRex
{
    #region Konfiguration_SMF31

    #region Struktur der KLassen

    /// <summary>
    /// Acts only as a container: all nested types are public, and apart from SMX_LAENGE_CFG_SMX31
    /// every member is a const or a static array, so most of it is used without creating an
    /// instance.
    /// </summary>
    public class smx_cfg
    {
        /// <summary>
        /// Request codes of the configuration transfer, given to ConnectClass.Download as a
        /// Command_Code.
        /// </summary>
        public enum ConfigCommand
        {
            /// <summary>
            /// The int cast copies the numeric value of the library's
            /// Command_Code.DL_REQDATABLOCK_CFG into this enum, so the two codes are equal after a
            /// rebuild. A caller casts back to Command_Code to hand the value on.
            /// </summary>
            CMD_REQUEST_READ = (int)ConnectionClassLibrary.ConnectionConfig.Command_Code.DL_REQDATABLOCK_CFG
        }

        /***************************************************************************/
        /*                    Class 0x1401: 5207 SPDeviceDescr                     */
        /***************************************************************************/
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SPDeviceDescr_TYP
        {
            /// <summary>
            /// Marshals as six shorts with no padding, 12 bytes in all. KlassenID sits at offset 0;
            /// most class structs below follow the same pattern, with KlassenID at 0 and
            /// General_flags at 2.
            /// </summary>
            public short KlassenID;            // 0x1082
            public short DeviceId;             // descr[15], 0
            public short DeviceConfig;         // descr[16], 1
            public short Revision;             // descr[17], 5
            public short DeviceCore;           // 2
            public short free;                 // 3
        }
        /// <summary>
        /// These are compile-time constants, so any assembly that reads them embeds the value and
        /// must be rebuilt when it changes.
        /// </summary>
        public const int CONFIG_ID = 0x1001;
        public const int DEVICE_CORE = 1;

        /***************************************************************************/
        /*                    Class 0x1405: 5205 SMXSystem_Class                   */
        /***************************************************************************/
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXSystem_TYP
        {
            /// <summary>
            /// Marshals to 12 bytes: three shorts, then the three-element free array at offset 6. A
            /// struct made with new or default has free set to null, so it must be given an array
            /// of exactly the SizeConst length before the struct is written to bytes.
            /// </summary>
            public short KlassenID;            // 0x1400
            public short SystemConfig;         //                                1     // Identcode: 0x1405 / 5205
            public short Modell;               //                                1     //
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 3)]
            public short[] free;               //                                3
        }

        /***************************************************************************/
        /*                    Class 0x1403: 5203 SMX_SystemParameters_Class        */
        /***************************************************************************/
        [StructLayout(LayoutKind.Sequential)]
        public struct SMX_System_Typ
        {
            /// <summary>
            /// Marshals to 152 bytes: CRC_A at 0, CRC_B at 4, fparam1 to fparam8 at 8 to 23, then
            /// 64 shorts of free from 24 to 151. Both CRCs are unsigned 32-bit, so they cover the
            /// full 0 to 4294967295 range.
            /// </summary>
            public uint CRC_A;
            public uint CRC_B;
            public short fparam1;
            public short fparam2;
            public short fparam3;
            public short fparam4;
            public short fparam5;
            public short fparam6;
            public short fparam7;
            public short fparam8;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 64)]
            public short[] free;
        }

        /***************************************************************************/
        /*                    Class 0x1406: 5206 ProfibusAdr_Class                 */
        /***************************************************************************/
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ProfiBus_Typ
        {
            /// <summary>
            /// Carries no KlassenID, unlike the class structs around it. PAE, PAA and free add up
            /// to 144 bytes, and PAA starts at offset 64.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 32)]
            public short[] PAE;                     //  64 
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 32)]
            public short[] PAA;                     //  64
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 8)]
            public short[] free;                    //  16

        }


        /***************************************************************************/
        /*                    Class 0x1407: 5211 Analog_Class                      */
        /***************************************************************************/
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct Analog_Typ
        {
            /// <summary>
            /// Marshals to 48 bytes: four shorts at 0 to 7, Analog_K0 at 8, Analog_K1 at 24 and the
            /// four free shorts from 40 to 47.
            /// </summary>
            public short UT_Gain;
            public short UT_Offset;
            public short param1;
            public short param2;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 8)]
            public short[] Analog_K0; // Array mit 8 * 2 * Byte 
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 8)]
            public short[] Analog_K1; // Array mit 8 * 2 * Byte
            public short Analog_free1;
            public short Analog_free2;
            public short Analog_free3;
            public short Analog_free4;
        }

        /***************************************************************************/
        /*                    Class 0x1440: 5211 Analog_Class                      */
        /***************************************************************************/
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct Analog_Test_Typ
        {
            /// <summary>
            /// Marshals to 10 bytes with no padding. The two Byte fields at offsets 2 and 3
            /// together fill one 16-bit slot, so Testsignalzeit starts at offset 4, Testabstand at
            /// 6 and Signalsprung at 8.
            /// </summary>
            public short KlassenID;
            public Byte General_flags;
            public Byte Ausgang;
            public ushort Testsignalzeit;
            public ushort Testabstand;
            public ushort Signalsprung;
        }


        /***************************************************************************/
        /*                    Class 0x1402: 5212 SMX30_EA_Class                    */
        /***************************************************************************/

        public const int ANZAHL_EMU = 2;     // 0x144E
        /// <summary>
        /// The supervision arrays in SMXConfigSupervision_TYP use literal SizeConst values that
        /// equal ANZAHL_EMU through ANZAHL_JSS (2, 16, 4, 2, 2, 2, 8, 2, 8, 2). Changing one of
        /// these constants therefore does not resize its array; both places must be changed
        /// together.
        /// </summary>
        public const int ANZAHL_EMU2 = 10;    //    EMU2
        public const int ANZAHL_PSC = 16;    //    cPSC_TYP
        public const int ANZAHL_ESS = 4;     //    cESS_TYP
        public const int ANZAHL_ELC = 2;     //    cELC_TYP
        public const int ANZAHL_OLC = 2;     //    cOLC_TYP
        public const int ANZAHL_ZSC = 2;     //    cZSC_TYP
        public const int ANZAHL_MSC = 8;    
        public const int ANZAHL_DMC = 2;     //    cDMC_TYP
        public const int ANZAHL_AMC = 8;     //    cAMC_TYP
        public const int ANZAHL_JSS = 2;     //    cJSS_TYP
        /// <summary>
        /// ANZAHL_ANALOG, ANZAHL_ADDIERER and ANZAHL_AXIS, like ANZAHL_PD below, are used directly
        /// as SizeConst in SMXConfigPeripherie_TYP. Changing any of them moves every later offset
        /// in the periphery block and in each structure that contains it.
        /// </summary>
        public const int ANZAHL_ANALOG = 4;     // 1451 
        public const int ANZAHL_ADDIERER = 1;  // 1452 
        public const int ANZAHL_AXIS = 2;      // 1453 
        /// <summary>
        /// ANZAHL_GEBER equals the literal 2 of AXIS_TYP.Geber, and ANZAHL_PLC_TIMER equals the
        /// literal 24 of SMXConfigPLC_Timer_TYP.PLC_Timer. Neither array follows its constant
        /// automatically.
        /// </summary>
        public const int ANZAHL_GEBER = 2;     //      axisGeb
        public const int ANZAHL_PLC_TIMER = 24; // 1460 Plc-Class
        /// <summary>
        /// ANZAHL_EOS sets the length of SMXConfiguration_TYP.EOS. ANZAHL_AWL sets the number of
        /// four-byte SMXConfigPlcAwl_TYP entries in SMXConfigPLC_TYP.Awl, which is the largest
        /// array in the transfer block.
        /// </summary>
        public const int ANZAHL_EOS = 4;        // 0x1480 cEOS_TYP
        public const int ANZAHL_AWL = 800;      // 0x1485 cSMXConfigPlcAwlArray_TYP

        // Erweiterung Link SMX31
        public const int ANZAHL_INPUT_SIGNALS = 14;       // 0x1415 Array FInput_Typ
        public const int ANZAHL_RELAIS_OUT_SIGNALS = 2;   // 0x1416
        public const int ANZAHL_DIGITAL_OUT_SIGNALS = 4;  // 0x1417

        public const int ANZAHL_PD = 2;                   // 0x1484

        /// <summary>
        /// ANZAHL_SMX31 is used twice: as SizeConst of SMXConfiguration_TYP.SMX31 and as the
        /// multiplier in SMX_LAENGE_CFG_SMX31. The array length and the computed length therefore
        /// change together.
        /// </summary>
        public const int ANZAHL_SMX31 = 2;                // 2 SMX31, ab 2.2.3.6 aus C-Compiler entnommen

        /// <summary>
        /// Sets the length of SMX31_TYP.EA_def. With 11 descriptor bytes plus the single free2 byte
        /// after them, the block ends on an even offset, so the EMU2 array that follows needs no
        /// padding.
        /// </summary>
        public const int ANZAHL_SMX31_EA_DESCRIPTOR = 11; // Anzahl Descriptoren für das SMX31- EA-Datenfeld

        [StructLayout(LayoutKind.Sequential)]
        public struct SP100ExtRecHead_Typ
        {   // Klasse 0x1900
            /// <summary>
            /// Marshals to 234 bytes: RahmenID at 0, the four Byte fields at 2 to 5, AlarmCode at
            /// 6, FehlerCode at 8, Systemticker at 10, crc at 12 and the 220-byte Data block from
            /// 14. Data is private, so it can only be filled or read through marshaling.
            /// </summary>
            public ushort RahmenID;
            public byte CommandAck;
            public byte SubCommandAck;
            public byte CmdParameter;
            public byte Betriebsart;
            public ushort AlarmCode;
            public ushort FehlerCode;
            public ushort Systemticker;
            public ushort crc; //Summe aller Bytes = 0 (0x1234+crc zusammen in fSP100::RecalcCRCHead();
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 220)]
            private byte[] Data;
        }

        // Ausgelagerte Klassen
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXConfigSupervision_TYP
        {   // Klasse 0x1403 (2195)
            /// <summary>
            /// The ten arrays lie one after another in the declared order, so reordering them moves
            /// every later element. Their lengths are literals, not the ANZAHL_ constants.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public EMU_TYP[] EMU;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
            public PSC_TYP[] PSC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public ESS_TYP[] ESS;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public ELC_TYP[] ELC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public OLC_TYP[] OLC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public ZSC_TYP[] ZSC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public MSC_TYP[] MSC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public DMC_TYP[] DMC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public AMC_TYP[] AMC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public JSS_TYP[] JSS;

        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct EMU2_TYP
        {	// Klassen ID dez: 10  Parameter EMU2 Klasse 0x1444
            /// <summary>
            /// Marshals to 10 bytes. Anzugszeit and Abfallzeit are single bytes at offsets 4 and 5,
            /// so they hold 0 to 255, while the same fields in EMU_TYP are shorts. That makes
            /// EMU_TYP two bytes longer and shifts Rueckmeldung from 6 to 8.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public Byte Anzugszeit;
            public Byte Abfallzeit;
            public short Rueckmeldung;
            public short Aktivierung; // cEMU2
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct EMU_TYP
        {	// Klassen ID dez: 11  Parameter EMU Eingänge Klasse 0x144E
            /// <summary>
            /// Marshals to 12 bytes. Rueckmeldung and Aktivierung are unsigned here (0 to 65535),
            /// while the matching fields in EMU2_TYP are signed shorts.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short Anzugszeit;
            public short Abfallzeit;
            public UInt16 Rueckmeldung;
            public UInt16 Aktivierung; // cEMU  
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct PSC_TYP
        {	// Klassen ID dez: 12   Parameter PSC Klasse 0x1450
            /// <summary>
            /// With StructLayout's default Ansi character set, each char field marshals as one
            /// byte, so the four chars at the end take bytes 20 to 23. The struct totals 24 bytes:
            /// four shorts at 0 to 7, Minposval at 8, Maxposval at 12, AccMax at 16 and Direction
            /// at 18.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short Speed;			// cPSC
            public short Mode;
            public int Minposval;		// cPSC
            public int Maxposval;
            public short AccMax;
            public short Direction;
            public char Axis;
            public char CheckElcNbr;	// cPSC
            public char CheckOlcNbr;
            public char free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ESS_TYP
        {	// Klassen ID dez: 0x20F0 = 8432+0x10 Parameter ESS Klasse 0x1490
            /// <summary>
            /// Marshals to 32 bytes: eight shorts at 0 to 15, BreakWayTotal at 16, BreakWayLinear
            /// at 20, the two brake-time shorts at 24 and 26, the one-byte chars Axis and free at
            /// 28 and 29, and free2 at 30.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short Typ;
            public short TypCurve;		// cESS
            public short Latenztime;
            public short SpeedTolerance;
            public short AccMax;
            public short AccDiffMax;
            public int BreakWayTotal;
            public int BreakWayLinear;
            public short BreakTimeTotal;
            public short BreakTimeLinear;
            public char Axis;			// cESS
            public char free;
            public short free2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ELC_TYP
        {	// Klassen ID dez:0x20F1 = 8433+0x10 Parameter ELC Klasse 0x1451
            /// <summary>
            /// Marshals to 28 bytes: four shorts at 0 to 7, PosMin at 8, PosMax at 12, four shorts
            /// at 16 to 23, the one-byte chars at 24 and 25, and free2 at 26. free1 keeps PosMin on
            /// a four-byte boundary without padding.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short TypCurve;
            public short free1;
            public int PosMin;			// cELC
            public int PosMax;			// cELC
            public short Latenztime;
            public short SpeedMax; // cELC
            public short AccMax;
            public short AccDiffMax;	// cELC
            public char Axis;			// cELC
            public char free;
            public short free2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct OLC_TYP
        {	// Klassen ID dez:0x20F2 = 8434+0x10  Parameter OLC Klasse 0x1452
            /// <summary>
            /// Marshals to 28 bytes: four shorts at 0 to 7, Pos at 8, six shorts from 12
            /// (ActivationSource at 20, Direction at 22), the one-byte chars at 24 and 25, and
            /// free2 at 26.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short TypCurve;
            public short Mode;
            public int Pos;				// cOLC
            public short Latenztime;
            public short SpeedMax;		// cOLC
            public short AccMax;
            public short AccDiffMax;
            public short ActivationSource;
            public short Direction;
            public char Axis;			// cOLC
            public char free;
            public short free2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ZSC_TYP
        {	// Klassen ID dez:0x20F3 = 8435+0x10  Parameter ZSC Klasse 0x1453
            /// <summary>
            /// Marshals to 12 bytes: five shorts at 0 to 9 and the two one-byte chars at 10 and 11.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short Mode;
            public short Limit;
            public short Acc;			// cZSC
            public char Axis;			// cZSC
            public char free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct MSC_TYP
        {	// Klassen ID dez:0x20F4 = 8436+0x10   Parameter MSC Klasse 0x1469
            /// <summary>
            /// Marshals to 12 bytes: five shorts at 0 to 9, then Axis and CheckEssNbr as one-byte
            /// chars at 10 and 11.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short Mode;
            public short SpeedMax;
            public short AccMax;
            public char Axis;
            public char CheckEssNbr;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct DMC_TYP
        {	// Klassen ID dez:0x20F5 = 8437+0x10 Parameter DMC Klasse 0x1471
            /// <summary>
            /// Marshals to 16 bytes: six shorts at 0 to 11, the one-byte chars at 12 and 13, and
            /// free1 at 14.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short Mode;
            public short Limit;
            public short ActivationSource;
            public short Direction;
            public char Axis;
            public char free;
            public short free1;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct AMC_TYP
        {	// Klassen ID dez:0x20F6 = 8438+0x10 Parameter AMC Klasse 0x1471
            /// <summary>
            /// Made only of eight shorts, 16 bytes, and unlike the neighbouring supervision structs
            /// it has no Axis field.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short LimitMin;
            public short LimitMax;
            public short LimitHyst;
            public short Quelle;
            public short Mode;
            public short free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct JSS_TYP
        {	// Klassen ID dez:0x20F9 = 8441+0x10 Parameter JSS Klasse 0x1476
            /// <summary>
            /// Marshals to 20 bytes: four shorts at 0 to 7, StepMeasure at 8, ActivationSource at
            /// 12, Direction at 14, the one-byte chars at 16 and 17, and free2 at 18.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short free;
            public short Limit;
            public int StepMeasure;
            public short ActivationSource;
            public short Direction;
            public char Axis;
            public char free1;
            public short free2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct DIGITAL_TYP
        {	// Eingänge Ausgänge Klasse 0x1414
            // Klassen ID dez:0x2110 Eingänge Digital	
            public short KlassenID;
            /// <summary>
            /// Marshals to 40 bytes: free at 4 to 7, the 14-entry Indef array from 8 to 35,
            /// Reset_Alarm at 36 and free1 at 38. The Indef length is a literal that equals
            /// ANZAHL_INPUT_SIGNALS in value.
            /// </summary>
            public short General_flags;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 2)]
            public short[] free;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 14)]
            public short[] Indef; // cInDigital-TYP
            public short Reset_Alarm;
            public short free1;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ANALOG_TYP
        {	// Analogeingänge Klasse 0x1451
            // Klassen ID dez: 0x2117, 0x2118   Eingänge Analog 2	
            public short KlassenID;
            /// <summary>
            /// Eight shorts, 16 bytes per entry, so the ANZAHL_ANALOG entries in
            /// SMXConfigPeripherie_TYP take 4 x 16 = 64 bytes.
            /// </summary>
            public short General_flags;		// cAnalog
            public short InMin;				// cAnalog
            public short InMax;				// cAnalog
            public short USchwelle;			// cAnalog
            public short Filter_In;			// cAnalog
            public short Filter_Out;		// cAnalog
            public short Mode;				// cAnalog
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct AXIS_TYP
        {	// Achsenparameter Klasse 0x1452
            // Klassen ID dez:8442+0x10
            public ushort KlassenID;
            /// <summary>
            /// KlassenID and General_flags are unsigned here, unlike most class structs. The fields
            /// before Geber take 32 bytes: Messlaenge at 8, the four Byte fields at 12 to 15,
            /// FaktorPos at 16, FaktorSpeed at 20, then MaxSpeed, the two thresholds and Einheit at
            /// 24 to 31.
            /// </summary>
            public ushort General_flags;
            public short Modes;
            public short AxisCfgId;
            public int Messlaenge;
            public Byte Mittel_Filter;		// Bit 7..0
            public Byte free1;
            public Byte free2;
            public Byte free3;
            public int FaktorPos;			// denominator 1.Fkt = 2.Fkt/Messl
            public int FaktorSpeed;     // Fkt = 2.Fkt/geber1->Normi
            public short MaxSpeed;
            public short Abschaltschwelle_Pos;
            public short Abschaltschwelle_Speed;
            public short Einheit;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public GEBER_TYP[] Geber;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct AXIS_EXT_TYP
        {
            /// <summary>
            /// Eight bytes with no class header: an int at 0, then two shorts at 4 and 6.
            /// </summary>
            public int Messlaege_Mireno;
            public short MaxSpeed_Mireno;
            public short free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ADDIERER_TYP
        {   // Klassen ID dez: (8442+0x10)  sDataTable.AppTable[1]
            /// <summary>
            /// Marshals to 16 bytes: two ushorts, K1 at 4, K2 at 6 and four free shorts from 8 to
            /// 15.
            /// </summary>
            public ushort KlassenID;
            public ushort General_flags;
            public short K1;
            public short K2;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 4)]
            public short[] free; // MessungsWert 2, 3, 4, Mittlung-Wert
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct DEM_TYP
        {	// Klasse 0x1475
            // Klassen ID dez: 8437
            public short KlassenID;
            /// <summary>
            /// Marshals to 10 bytes. The Byte free at offset 4 and the one-byte char Axis at 5 fill
            /// one 16-bit slot, so Muting_speed starts at 6 and Muting_hysterese at 8.
            /// </summary>
            public short General_flags;
            public byte free;
            public Char Axis;
            public short Muting_speed;
            public short Muting_hysterese;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct PD_TYP
        {   // Parametrierung Muting Sensor Schnittstelle
            /// <summary>
            /// Marshals to 12 bytes: KlassenID at 0, the Mode and MutingTime bytes at 2 and 3,
            /// DefaultPos at 4, the one-byte chars at 8 and 9, and General_flags at 10. Unlike most
            /// class structs, General_flags is not at offset 2.
            /// </summary>
            public short KlassenID;					// Buskennung für Klasse
            public Byte Mode;
            public Byte MutingTime;
            public int DefaultPos;
            public char Axis;
            public char free1;
            public short General_flags;
        }


        /// <summary>
        /// The unit codes start at 1, not 0, and run without gaps to 5.
        /// </summary>
        public const int EINHEIT_MM = 1;
        public const int EINHEIT_M = 2;
        public const int EINHEIT_MGRAD = 3;
        public const int EINHEIT_U_SEC = 4;
        public const int EINHEIT_U_MIN = 5;

        /// <summary>
        /// Each label array has five entries in the same order as EINHEIT_MM through EINHEIT_U_MIN.
        /// Because the arrays are zero-based, looking up a unit code needs the code minus one:
        /// EINHEIT_M = 2 selects index 1, which is "m" here and "m/s" in Einheit_V.
        /// </summary>
        public static String[] Einheit_S = new string[] { "mm", "m", "degr", "rounds", "rounds" };
        public static String[] Einheit_V = new string[] { "mm/s", "m/s", "degr/s", "rnd/sec", "rpm" };
        public static String[] Einheit_A = new string[] { "(mm/s)/s", "(m/s)/s", "(degr/s)/s", "(rnd/sec)/s", "rpm/s" };
        /// <summary>
        /// Einheit_T gives "ms" for all five unit codes. Einheit_RES uses one label for the two
        /// linear units and another for the three rotary ones.
        /// </summary>
        public static String[] Einheit_T = new string[] { "ms", "ms", "ms", "ms", "ms" };
        public static String[] Einheit_RES = new string[] { "steps/1000mm", "steps/1000mm", "steps/rnd", "steps/rnd", "steps/rnd" };

        /// <summary>
        /// These bound the X and Y tables of Position_Table_Typ and size SMF_Transfer_Typ.Cellvalue
        /// as their product, 2048 x 128 = 262144 bytes.
        /// </summary>
        public const int ANZAHL_POS_X = 2048;
        public const int ANZAHL_POS_Y = 128;

        /// <summary>
        /// Both constants describe the same cycle, once in seconds and once in milliseconds, so
        /// they must be changed together. For example, 1 s spans 1000 / 8 = 125 cycles.
        /// </summary>
        public const double SMX_ZYKLUSZEIT_SEK = 0.008;
        public const double SMX_ZYKLUSZEIT_MILLISEK = 8;

        /// <summary>
        /// A fixed literal, not computed with Marshal.SizeOf, so it does not follow changes to the
        /// configuration layouts.
        /// </summary>
        public const int SMX_LAENGE_CONFIGURATIONSSTRUCT = 5464;
        /// <summary>
        /// An instance field, so it exists only on an smx_cfg object and is computed each time one
        /// is constructed. Marshal.SizeOf gives the marshaled size of one SMX31_TYP, which is then
        /// multiplied by ANZAHL_SMX31 (2).
        /// </summary>
        public int SMX_LAENGE_CFG_SMX31 = Marshal.SizeOf(typeof(SMX31_TYP)) * ANZAHL_SMX31;


        [StructLayout(LayoutKind.Sequential)]
        public struct SMX_Link_TYP
        {	// Klassen ID dez: 13   Parameter SMX LINK    SMX-F3  
            /// <summary>
            /// Marshals to 12 bytes: MACAdresse as a four-byte Int32 at 0, Device_ID at 4, Timeout
            /// at 6, LogicDeviceNr at 7 and two free shorts at 8 to 11.
            /// </summary>
            public Int32 MACAdresse;
            public UInt16 Device_ID;
            public Byte Timeout;
            public Byte LogicDeviceNr;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 2)]
            public short[] free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMX31_TYP
        {// Klasse 0x1402 SMX31_Klassenbedarf 454 Byte
            /// <summary>
            /// The four header shorts take bytes 0 to 7, and SMX_Link follows at 8 to 19 with its
            /// Int32 on a four-byte boundary. EA_def covers 20 to 30 and free2 byte 31, so EMU2
            /// starts at offset 32.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short SMX31_CRC;
            public short free1;
            public SMX_Link_TYP SMX_Link; // Informationen der Ethernet-Verbindung
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_SMX31_EA_DESCRIPTOR)]
            public byte[] EA_def;
            public char free2;
            // Sonstige
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_EMU2)]
            public EMU2_TYP[] EMU2;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 8)]
            public short[] free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SMXTransfer_TYP_NoHeader
        {
            /// <summary>
            /// The same fields as SMXTransfer_TYP without the leading header: ID at 0, CRC_Rahmen
            /// at 2, CRC_Config at 4, CRC_PLC at 6 and Config from offset 8.
            /// </summary>
            public short ID;
            public UInt16 CRC_Rahmen;
            public UInt16 CRC_Config;
            public UInt16 CRC_PLC;
            public SMXConfiguration_TYP Config;
            public SMXConfigPLC_TYP PLC_Daten;
            public short free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SMXTransfer_TYP
        {
            /// <summary>
            /// The 500-byte Header places ID at 500. Since 500 is divisible by four, every later
            /// field lies exactly 500 bytes further than in SMXTransfer_TYP_NoHeader, for example
            /// Config at 508 instead of 8. Skipping the first 500 bytes of this layout gives the
            /// NoHeader layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 500)]
            public byte[] Header;
            public short ID;
            public UInt16 CRC_Rahmen;
            public UInt16 CRC_Config;
            public UInt16 CRC_PLC;
            public SMXConfiguration_TYP Config;
            public SMXConfigPLC_TYP PLC_Daten;
            public short free;
        }


        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXConfiguration_TYP	// SMX31+BG [Konfigurierung der einzelnen SMX-Baugruppen]
        {
            /// <summary>
            /// Order sets offsets: System takes 0 to 11, Device 12 to 23, Access 24 to 83 (60
            /// bytes), LinkTable 84 to 99, and the AchsBG array starts at 100. Inserting or
            /// resizing any block moves every block after it.
            /// </summary>
            public SMXSystem_TYP System;							// Klassen ID dez: 13	Identcode: 0x1405		2x2=    4 Bytes
            public SPDeviceDescr_TYP Device;						// Klassen ID dez: 0x20CA+0x2000 = 8440+0x10
                                                                    // Parameter Klasse:	0x1401							6x2=   12 Bytes	
            public SMXAccessData_TYP Access;						// Parameter Klasse:	0x1408							2x2=    4 Bytes
            public SMXObjectLinkTable_TYP LinkTable;				// Parameter Klasse:	0x1404							2x14=  28 Bytes

            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZ_ACHSBAUGRUPPEN)]
            public SMXAchsbaugruppe_TYP[] AchsBG;						// Parameter Klasse:	SMX_Class_ID_ConfigSupervision  1*11     124
                                                                    // Klassen ID dez: 10	SMX31_Klassenbedarf				    2x227= 454 Bytes
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_SMX31)]
            public SMX31_TYP[] SMX31;													// Klasse 0x1402

            /// <summary>
            /// After the SMX31 blocks come the timers, the ANZAHL_DEM muting elements, the
            /// field-bus block sb, the ANZAHL_EOS offset entries, Prf, Smf and MeldeAnz, then free.
            /// </summary>
            public SMXConfigPLC_Timer_TYP PLC_Timer;				// Parameter Klasse:	0x1460	24*4 = 96 Bytes

            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_DEM)]
            public DEM_TYP[] DEM;										// Klassen ID dez: 8437	Parameter Klasse: 0x1475	2x6=  12 Bytes
            public SMX_F_EXCHANGE_TYP sb;							// Klassen ID dez: 0x2300+0x10=8208+0x10	54 Bytes (0x32 = 50)
                                                                    // Klassen ID dez: 0x2300+0x10=8208+0x10
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_EOS)]
            public EOS_TYP[] EOS; // Parameter Klasse:	0x1480								4x4=  16Bytes
            public PRF_TYP Prf;										// Parameter Klasse:    0x20FC  + Offset	= 8444
            public SMF_TYP Smf;										// Parameter Klasse                         = 8445
            public SMXMelde_Typ MeldeAnz;							// Parameter Klasse                         = 8457
            /// <summary>
            /// Twelve ushorts, 24 bytes, close the configuration block.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 12),]
            public ushort[] free;						// =12*2								50 Bytes
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SMXAccessData_TYP
        {	// Klassen ID dez: 8456  0x20fd
            /// <summary>
            /// Marshals to 60 bytes: Level at 2, IPAdresse as four shorts at 4 to 11, Bearbeiter at
            /// 12 to 31, ActPassword at 32 to 41, ConfirmPassword at 42 to 51, TimeStamp at 52 and
            /// Compiler_ID at 56. The byte arrays carry no text encoding of their own.
            /// </summary>
            public short KlassenID;
            public short Level;																		// 2
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 4)]
            public short[] IPAdresse;                                                 // 2x6 = 12
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 20)]
            public byte[] Bearbeiter;																// 20
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 10)]
            public byte[] ActPassword;															// 10
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 10)]
            public byte[] ConfirmPassword;													// 10
            public int TimeStamp;																	// 4
            public int Compiler_ID;																 // 4
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXMelde_Typ
        { // Klassen ID dez: 0x2208   Plc-Meldeanzeigen Parameterierung
            /// <summary>
            /// Marshals to 12 bytes: the two shorts, then BitID with ANZAHL_MELDE_ANZEIGE (8) bytes
            /// at 4 to 11.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_MELDE_ANZEIGE)]
            public Byte[] BitID;           // 8 * 4 = 32 Bit
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXObjectLinkTable_TYP
        {
            /// <summary>
            /// Marshals to 16 bytes: the two shorts, the 8-byte ObjektLinkName at 4 to 11 and two
            /// free shorts. The 8 is a literal and equals ANZ_ACHSBAUGRUPPEN x 8 only while
            /// ANZ_ACHSBAUGRUPPEN is 1.
            /// </summary>
            public short KlassenID;															// == 0x1404
            public short AnzObjekte;														// Zeichen für Objekt / Achsenbaugruppen (Zeichen) M1
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public Byte[] ObjektLinkName;								// ANZ_ACHSBAUGRUPPEN*8	M8
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 2)]
            public short[] free;
        }

        /// <summary>
        /// ANZ_ACHSBAUGRUPPEN sets the AchsBG array length. ANZ_SMXPROFILE equals the literal 25 of
        /// SMXABGProfile_TYP.PAE and PAA, and ANZ_DIAGNOSEVARS equals the literal 16 of
        /// SMXABGDiagnose_Typ.Frame2_Descr, but neither array length follows these constants.
        /// </summary>
        public const int ANZ_ACHSBAUGRUPPEN = 1;
        public const int ANZ_SMXPROFILE = 25;
        public const int ANZ_DIAGNOSEVARS = 16;

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXAchsbaugruppe_TYP
        {	// Klasse 0x1400
            /// <summary>
            /// The four shorts take 0 to 7 and SMX_Link 8 to 19. Supervision, Peripherie, Profil
            /// and Diagnose then follow in that order, so the offset of each depends on the sizes
            /// of those before it.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short ABG_CRC;
            public short free;
            public SMX_Link_TYP SMX_Link;
            public SMXConfigSupervision_TYP Supervision;
            public SMXConfigPeripherie_TYP Peripherie;
            public SMXABGProfile_TYP Profil;
            public SMXABGDiagnose_Typ Diagnose;			// von SMX an PC
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXABGDiagnose_Typ
        {	// Klassen ID dez: 8458 Diagnose Profil		len = 36 + 8
            /// <summary>
            /// Marshals to 48 bytes: six shorts at 0 to 11, the 16-entry Frame2_Descr at 12 to 43
            /// and two free shorts at 44 to 47.
            /// </summary>
            public short KlassenID;											// Klasse = 0x20ca = 8450
            public short General_flags;									//				M1
            public short CAN_ID1;										//				M1
            public short CAN_ID2;										//				M1
            public short Mode;											//				M1
            public short Timestamp;                                     //              M1
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 16)]
            public short[] Frame2_Descr;								//		M16
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 2)]
            public short[] free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXABGProfile_TYP
        {	// Klassen ID dez: 8455 Diagnose Profil
            /// <summary>
            /// Marshals to 100 bytes with no class header: PAE at 0 to 49 and PAA at 50 to 99.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 25)]
            public short[] PAE;										//		M100
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 25)]
            public short[] PAA;
        }


        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXConfigPLC_Timer_TYP
        {	// Klassen ID dez: 24 Parameter Klasse 0x1460  0x20ef = 8431
            /// <summary>
            /// Marshals to 100 bytes: the two shorts, then 24 four-byte timer values from offset 4.
            /// </summary>
            public short KlassenID;													// Zeichen (M1) = 2
            public short General_flags;											// Zeichen (M1) = 2
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 24)]
            public int[] PLC_Timer;													// (M24*4) = 96
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXConfigPeripherie_TYP
        {   // Achsenkonfigurierung
            // Parameter Klasse Digitales Signal				0x1414
            public DIGITAL_TYP Digital;
            // Parameter Klasse Addierer						0x1951 und restliche Analogausgänge

            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_ANALOG)]
            public ANALOG_TYP[] Analog;

            /// <summary>
            /// ANZAHL_ADDIERER is 1, so this array holds one ADDIERER_TYP; the Axis array then
            /// follows with ANZAHL_AXIS entries.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_ADDIERER)]
            public ADDIERER_TYP[] Addierer;												// AnalogAusgang -> berechnet Mittelwert aus Wert1 und Wert2
            // Parameter Klasse SMX_Class_ID_Axis2				        0x2453
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_AXIS)]
            public AXIS_TYP[] Axis;
            /// <summary>
            /// Reserve1_TYP takes 48 bytes between the Axis array and PD, so PD begins 48 bytes
            /// after the end of Axis.
            /// </summary>
            public Reserve1_TYP Reserve;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_PD)]
            public PD_TYP[] PD;
        }


        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXConfigPLC_TYP
        {	// Klasse 0x1401
            /// <summary>
            /// PLC_Name fills bytes 4 to 27, Plc_len sits at 28, free at 30 to 37, and the Awl
            /// program array starts at offset 38.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 24)]
            public Byte[] PLC_Name;			// 24
            public short Plc_len;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 4)]
            public short[] free;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = ANZAHL_AWL)]
            public SMXConfigPlcAwl_TYP[] Awl;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMXConfigPlcAwl_TYP
        {
            /// <summary>
            /// Each entry is four Byte fields with no padding, four bytes per AWL instruction, so
            /// entry n starts 4 x n bytes into the Awl array.
            /// </summary>
            public Byte OpCode;  // cOpCode
            public Byte ByteAdr; // cByteAdr;
            public Byte BitAdr;  // cBitAdr;
            public Byte Index;   // cIndex;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMX_F_EXCHANGE_TYP
        {	// Klasse 0x1413 SMX_Feldbusparameter
            // 74 Byte SBUS-Tabelle
            // Klassen ID dez: 0x20C8 = 0x208 + 0x10 + 0x2000
            public ushort KlassenID;											// M1		12 Bytes	-> Klassenheader		
            /// <summary>
            /// The eight ushorts take bytes 0 to 15, process_inputs (four ushorts) starts at 16 and
            /// process_outputs (six ushorts) at 24.
            /// </summary>
            public ushort General_flags;									    // M1
            public ushort busparam1;			// j037						// M1		14 Byte bis hierhin
            public ushort busparam2;			// j038						// M1
            public ushort busparam3;			//j039						// M1
            public ushort anzahl_FPA_Bit;	    // default: 20				// M1
            public ushort anzahl_input_bit;	// default: 32				// M1
            public ushort anzahl_output_bits; // default: 32				// M1
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 4)]
            public ushort[] process_inputs;		// j040, j041, j042, j043	// M8		46 Byte bis hierhin
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 6)]
            public ushort[] process_outputs;	// j044, j045, j046, 0 0 0	//				74 Bytes

        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct FInput_Typ
        {
            /// <summary>
            /// Marshals to 8 bytes: two shorts, CAN_ID at 4 and free at 6.
            /// </summary>
            public short KlassenID;			// 0x20C8		M1	-> Klassenheader
            public short General_flags;		//				M1
            public UInt16 CAN_ID;			// j047			M1
            public UInt16 free;				//				M1
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct Reserve1_TYP
        {	// Klasse: 0x8213 = 0x2000 + 0x11*16
            /// <summary>
            /// Marshals to 48 bytes: the two shorts and 22 free shorts at 4 to 47.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 22)]
            public short[] free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct EOS_TYP
        {	// Klasse 0x1480
            // Klassen ID dez: 22+x													
            public UInt16 KlassenID;
            /// <summary>
            /// Marshals to 8 bytes. externer_offset at offset 4 is a signed 32-bit value, so it can
            /// hold negative offsets.
            /// </summary>
            public UInt16 General_flags;
            public int externer_offset; // cEOS
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct PRF_TYP
        {// Klassen ID dez: 25			  			Parameter Klasse 0x1446
            /// <summary>
            /// Marshals to 20 bytes: four shorts at 0 to 7, PositionTableCRC at 8, the Byte fields
            /// PositionTableID, DigitalNo and Axis at 12 to 14, and free1 at 15 to 19.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short PositionTolerance;
            public short SpeedThreshold;
            public int PositionTableCRC;
            public Byte PositionTableID;
            public Byte DigitalNo;                              // M1
            public Byte Axis;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 5)]
            public Byte[] free1;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMF_TYP
        {	// Klasse Global 0x20cb ID-Nr = 8441+0x10
            // zwischen den Klassen liegen immer 0x10 an Speicher
            public short KlassenID;
            /// <summary>
            /// Marshals to 24 bytes with no padding: AxisX at 4, CRC_Check_Typ at 5,
            /// PositionToleranceX at 6, PositionTableCRCX at 8, PositionTableIDX at 12, AxisY at
            /// 13, PositionToleranceY at 14, PositionTableCRCY at 16, PositionTableIDY at 20, free2
            /// at 21 and free3 at 22 and 23.
            /// </summary>
            public short General_flags;
            public Byte AxisX;                  //M1
            public Byte CRC_Check_Typ;          //M1
            public short PositionToleranceX;    //M2
            public int PositionTableCRCX;       //M4
            public Byte PositionTableIDX;       //M1
            public Byte AxisY;                  //M1
            public short PositionToleranceY;    //M2
            public int PositionTableCRCY;       //M4
            public Byte PositionTableIDY;       //M1
            public Byte free2;                  //M1
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public Byte[] free3;                  //M1
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct PDF_Table_Typ
        {
            /// <summary>
            /// Marshals to 1968 bytes: four shorts at 0 to 7, 64 Function_flags at 8 to 135, then
            /// seven Int32 arrays of 64 entries (256 bytes each) from 136 to 1927, and reserve at
            /// 1928 to 1967.
            /// </summary>
            public short KlassenID;						// Buskennung für Klasse
            public short General_flags;
            public short PDF_Number_Items;
            public short free;
            // Function Description
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 64)]
            public short[] Function_flags;

            // neue Parameter der PDF
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 64)]
            public Int32[] PDF_PosA1;         // M4
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 64)]
            public Int32[] PDF_PosA2;			          // cPDF
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 64)]
            public Int32[] PDF_PosB1;                   // cPDF
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 64)]
            public Int32[] PDF_PosB2;                   // cPDF
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 64)]
            public Int32[] PDF_Toleranz;                // cPDF
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 64)]
            public Int32[] PDF_Distanz;                 // cPDF
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = 64)]
            public Int32[] PDF_Pos_Expected;            // cPDF
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 20)]
            public short[] reserve;              // == 0
        }


        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct GEBER_TYP
        {	// Parameter Klasse: 0x20f7 = 8439+0x10
            /// <summary>
            /// Marshals to 40 bytes: four shorts at 0 to 7, the two normalisation ints at 8 and 12,
            /// the shift values at 16 and 18, four Byte fields at 20 to 23, Offset at 24,
            /// Aufloesung at 28, FilterTime at 32, DataLength at 34 and the last four Byte fields
            /// at 36 to 39.
            /// </summary>
            public short KlassenID;
            public short General_flags;
            public short Modes;
            public short ExtModes;
            public int Normierung_Pos;						// cGeber
            public int Normierung_Speed;					// cGeber
            public short Shiftval_pos;						// cGeber
            public short Shiftval_speed;					// cGeber
            public Byte StatusLength;						// cGeber
            public Byte StatusIdx;							// cGeber
            public Byte SinCosTol;							// cGeber
            public Byte Resolv_param;						// cGeber
            public int Offset;				                // cGeber
            public int Aufloesung;							// cGeber
            public short FilterTime;
            public short DataLength;						// cGeber
            public Byte DataIdx;							// cGeber
            public Byte StatusMaskErr;						// cGeber
            public Byte StatusMaskDef;						// cGeber
            public Byte FrameLength;						// cGeber
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct PDF_Transfer_Typ
        {
            /// <summary>
            /// Marshals to 1980 bytes: three shorts and CRC_Frame fill 0 to 7, PDFTable occupies 8
            /// to 1975, and CRC_PDFTable lies at 1976.
            /// </summary>
            public short ID;						// Buskennung für PDF-Tabelle
            public short free;
            public short Axis;
            public UInt16 CRC_Frame;					// Rahmen-CRC
            public PDF_Table_Typ PDFTable;
            public UInt32 CRC_PDFTable;					// PositionsintervalTabelle-CRC
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct SMF_Frame_Typ
        {
            /// <summary>
            /// Marshals to 28 bytes: CRC_Frame at 4, KlassenID at 8, General_flags at 10,
            /// CRC_Cellvalue at 12, Anzahl_X at 16, Anzahl_Y at 18 and reserve1 at 20 to 27.
            /// </summary>
            public short ID;						// Buskennung für Frame
            public short free;
            public UInt32 CRC_Frame;						// Rahmen-CRC
            public short KlassenID;						// Buskennung für Klasse
            public short General_flags;
            public UInt32 CRC_Cellvalue;					// cCellvalue-CRC
            public short Anzahl_X;						// benutzte Elemente in Tabelle
            public short Anzahl_Y; // benutzte Elemente in Tabelle
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 4)]
            public short[] reserve1;              // == 0
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe class SMF_Transfer_Typ
        {
            /// <summary>
            /// A class, not a struct, so instances are passed by reference. Its first 20 bytes
            /// match SMF_Frame_Typ, with Speicher_Kennung where that layout has free. The 94-short
            /// reserve2 fills 20 to 207, and the 262144-byte Cellvalue starts at 208, for 262352
            /// bytes in all.
            /// </summary>
            public short ID;						// Buskennung für Frame
            public short Speicher_Kennung;
            public UInt32 CRC_Frame;						// Rahmen-CRC
            public short KlassenID;						// Buskennung für Klasse
            public short General_flags;
            public UInt32 CRC_Cellvalue;					// cCellvalue-CRC
            public short Anzahl_X;						// benutzte Elemente in Tabelle
            public short Anzahl_Y; // benutzte Elemente in Tabelle
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 94)]
            public short[] reserve2;              // == 0

            // Maximaler 2-dimensionaler Speicher
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = (ANZAHL_POS_X*ANZAHL_POS_Y))]
            public Byte[] Cellvalue;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct Position_Table_Typ
        {
            /// <summary>
            /// Marshals to 8756 bytes: PTableX holds 2048 Int32 at 4 to 8195, PTableY holds 128
            /// Int32 at 8196 to 8707, the two used-count ushorts sit at 8708 and 8710, the two CRCs
            /// at 8712 and 8714, and reserve at 8716 to 8755.
            /// </summary>
            public short KlassenID;						// Buskennung für Klasse
            public short General_flags;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = ANZAHL_POS_X)]
            public Int32[] PTableX; // Tabelle mit x-Koordinaten
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I4, SizeConst = ANZAHL_POS_Y)]
            public Int32[] PTableY; // Tabelle mit y-Koordinaten
            public ushort Used_Pos_X;						// benutzte Elemente in Tabelle
            public ushort Used_Pos_Y;
            public ushort CRC_X_Table;                      // CRC der Tabelle
            public ushort CRC_Y_Table;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 20)]
            public short[] reserve;              // == 0
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct PRF_Transfer_Typ
        {
            /// <summary>
            /// Marshals to 8808 bytes: CRC_Frame at 4, PositionTables at 8 to 8763,
            /// CRC_PositionTable at 8764 and reserve at 8768 to 8807.
            /// </summary>
            public short ID;						// Buskennung für Frame
            public short free;
            public UInt32 CRC_Frame;						// Rahmen-CRC
            public Position_Table_Typ PositionTables;
            public UInt32 CRC_PositionTable;					// PositionsintervalTabelle-CRC
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 20)]
            public short[] reserve;              // == 0
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct Firmware_TYP
        {
            /// <summary>
            /// The five leading shorts take bytes 0 to 9. Device is marshaled as 18 one-byte
            /// characters (subtype U1) at 10 to 27, which puts DeviceTyp at 28, SW_Version at 30
            /// and SerialNr on the four-byte boundary at 32.
            /// </summary>
            public short ID;					// Identcode Firmware
            public short len;				    // Identcode Firmware
            public short CRC;					// Identcode Firmware
            public short free1;
            public short PosActiv;				// Identcode: 0x1000+0x10
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 18)]
            public Char[] Device;				// Gerätebezeichnung                      18
            public short DeviceTyp;				// Gerätetyp                               2
            public short SW_Version;			// Versionsnummer der Software             2
            public int   SerialNr;               	// Seriennummer                            4
            public short ConfigID;               	// Kennung für die Konfiguration           2
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 6)]
            public Byte[] MACAdr;                    // IP-Adr für den Ethernet-Bus             6
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 20)]
            public Char[] UserName;// Kennwort für User                      20
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public Char[] Password;              // Kennwort für Firmware-Wechsel           8
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 20)]
            public short[] ProductData;          // Produkteinfo                           40

            /// <summary>
            /// The three embedded blocks add 152 + 144 + 48 = 344 bytes in this order, with
            /// SmxSystem aligned to four bytes because of its uint CRCs.
            /// </summary>
            public SMX_System_Typ SmxSystem;
            public ProfiBus_Typ ProfiBus;
            public Analog_Typ Analog;

            /// <summary>
            /// V_Firm_x1 and V_Firm_x2 fill one 16-bit slot, so the short V_Firm_x3 starts on an
            /// even offset. V_Firm_x4 and free2 then fill the next slot before the nine free
            /// shorts.
            /// </summary>
            public Byte V_Firm_x1;
            public Byte V_Firm_x2;
            public short V_Firm_x3;
            public Byte V_Firm_x4;
            public Byte free2;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I2, SizeConst = 9)]
            public short[] free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ComponentVersion_TYP
        {
            /// <summary>
            /// Four ints, 16 bytes, with no class header.
            /// </summary>
            public int Valid;
            public int ProgGeneration;
            public int ProgVersion;
            public int RevisionsNr;
        }

        public const int ANZAHL_MX = 368;
        public const int ANZ_SEFETBUS_INP_DIAGNOSE = 4;              // 11152 / 2848
        public const int ANZ_SEFETBUS_EXP_DIAGNOSE = 6;              // 11152 / 2848
                                                                     // -----------------

        public const int ANZAHL_PRF = 1;						/* Anzahl der Positionstabellen */
        public const int ANZAHL_SMF = 1;						/* Anzahl der 2-D Werte */
        /// <summary>
        /// ANZAHL_DEM sets the length of SMXConfiguration_TYP.DEM, so changing it moves every field
        /// after DEM in the configuration block.
        /// </summary>
        public const int ANZAHL_DEM = 2;						/* Anzahl der Muting-Elemente Sensor Externer DEM */

        /// <summary>
        /// Sets the length of SMXMelde_Typ.BitID in bytes.
        /// </summary>
        public const int ANZAHL_MELDE_ANZEIGE = 8; // Anzahl der maximalen Meldeanzeigen

        public const int ANZAHL_PDF = 32;

        public const int S = 2;
        public const int ANZAHL_ENTRY_TIMER_COUNT = 8;
        public const int ANZAHL_RELAIS_COUNT = 2;
        public const int ANZAHL_FLIPFLOP_COUNT = 16;
        public const int ANZAHL_START_COUNT = 8;
        public const int ANZAHL_STARTTEST_COUNT = 4;
        public const int ANZAHL_ECS = 2;
        public const int ANZAHL_ABG_SENSOREN = 4;
    }
    #endregion
    #endregion
}
