/*
 * Describes the binary layout of the parameter images exchanged with the device as C# structs for
 * interop marshaling. Constants give array counts, record class IDs and version values. Nearly
 * every struct is laid out sequentially, most with 1-byte packing, and each inline array has a
 * fixed element count set by ByValArray SizeConst. SMX_PARAM1_TYP nests the basis I/O,
 * supervision, axis module, SMX31/SMX33, timer, adder, diagnostic, bus, link-table and
 * device-descriptor records into one image, and SMX_PARAM2_TYP pairs a header with the PLC
 * instruction list. Field order, types and counts define the format, so reordering or resizing any
 * field moves every later offset.
 */
using System;
using System.Runtime.InteropServices;

namespace LorbeRex
{
    /// <summary>
    /// Has no fields or methods of its own; it only groups the constants and nested record types,
    /// which callers reach as smx100_cfg.Name.
    /// </summary>
    public class smx100_cfg
    {
        #region  Globale Definitionen

        /// <summary>
        /// Capacity of the Awl array in SMX100_PLC_TYP: 3000 entries of 8 bytes each, 24000 bytes.
        /// All 3000 slots are in the image whatever count Plc_len holds.
        /// </summary>
        public const int ANZAHL_AWL = 3000;
        public const int ANZAHL_MX = 1024;
        public const int CONFIG_ID = 0x1100;
        public const int VER_SMX100PARAM1 = 0x103;
        public const int DEVICE_CORE = 0x0001;

        /// <summary>
        /// Standardlaengen
        /// </summary>
        public const int SMX_LAENGE_CONFIGURATIONSSTRUCT = 16276;
        /// <summary>
        /// SMX_PARAM2_TYP marshals to 128 header bytes plus 24008 PLC bytes, 24136 in all, which is
        /// 500 less than this value; 500 is also the length of the raw Header array that opens
        /// SMX_PARAM1_TYP.
        /// </summary>
        public const int SMX_LAENGE_PROGRAMSTRUCT = 24636;

        #endregion

        #region  Basiseingaenge

        /// <summary>
        /// Sets the length of EA_def in SMX100_BASIS_IO_TYP, one byte per descriptor, so 64 bytes.
        /// </summary>
        public const int ANZAHL_SMX100_BASIS_EA_DESCRIPTOR = 64;
        public const int NBR_SMX100_E = 7;
        /// <summary>
        /// Number of 8-byte EMU_TYP records in SMX100_BASIS_IO_TYP: 16 × 8 = 128 bytes.
        /// </summary>
        public const int ANZAHL_EMU_SMX100_BASIS = 16;
        public const int MASK_SIZE_RESET_BASIS = 4;

        #endregion

        #region Sicherheitstechnische Funktionen

        /// <summary>
        /// These counts equal the literal SizeConst values written in SMXConfigSupervision_TYP (64,
        /// 24, 12, 12, 12, 48, 12, 48, 12, 12, 6), but that struct does not reference the
        /// constants, so a changed count has to be changed in both places or the supervision block
        /// no longer follows it.
        /// </summary>
        public const int ANZAHL_PSC = 64;
        public const int ANZAHL_ESS = 24;
        public const int ANZAHL_ELC = 12;
        public const int ANZAHL_OLC = 12;
        public const int ANZAHL_ZSC = 12;
        public const int ANZAHL_MSC = 48;
        public const int ANZAHL_DMC = 12;
        public const int ANZAHL_AMC = 48;
        public const int ANZAHL_JSS = 12;
        public const int ANZAHL_DEM = 12;
        public const int ANZAHL_SREF = 6;
        /// <summary>
        /// The axis module record holds single STO and SBT fields rather than arrays, matching a
        /// count of 1; SSM and SLT are arrays sized by ANZAHL_SSM and ANZAHL_SLT.
        /// </summary>
        public const int ANZAHL_STO = 1;
        public const int ANZAHL_SBT = 1;
        public const int ANZAHL_SSM = 2;
        public const int ANZAHL_SLT = 2;

        /// <summary>
        /// Length in bytes of the trailing free array of SMXConfigSupervision_TYP. Adding
        /// monitoring entries without lowering this grows the supervision block and shifts every
        /// field that follows it in SMX_PARAM1_TYP and SMX_PARAM1_TYPNoHeader.
        /// </summary>
        public const int FREE_MEM_MONITORING = 1296;
        #endregion
        #region Achsbaugruppe
        /// <summary>
        /// Sizes the AchsBG array (6), the PC_process_descriptor array in the diagnostic record (6)
        /// and, with 3 added, the device descriptor array (9).
        /// </summary>
        public const int ANZ_ACHSBAUGRUPPEN = 6;                                          // Anzahl Achsbaugruppen

        public const int ANZAHL_ABG_EA_DESCRIPTOR = 7;                                    // MSB        is sensor bit
        public const int ANZAHL_ABG_EA_EXTENDED = 8;
        /// <summary>
        /// Sets the length of EA_def in the axis module record (7 bytes). EA_def_extended is sized
        /// separately by ANZAHL_ABG_EA_EXTENDED (8 bytes).
        /// </summary>
        public const int NBR_ABG_E = 7;
        public const int ANZAHL_EMU_ABG = 2;
        public const int ANZAHL_ANALOG = 4;
        public const int ANZAHL_ADDIERER = 1;
        /// <summary>
        /// Sizes three arrays in the axis module record: the AXIS_TYP array and the two byte arrays
        /// axisref_speed and axisref_pos, one byte per axis each.
        /// </summary>
        public const int ANZAHL_DVC_AXIS = 2;
        public const int ANZAHL_MAX_AXIS = 12;
        /// <summary>
        /// Each AXIS_TYP embeds this many GEBER_TYP records inline, 40 bytes apiece.
        /// </summary>
        public const int ANZAHL_GEBER = 2;
        public const int ANZAHL_PD = 1;
        /// <summary>
        /// Sizes the EOR array in the axis module record: 4 records of 8 bytes, 32 bytes.
        /// </summary>
        public const int ANZAHL_ABG_SENSOREN = 4;

        #endregion

        #region SMX31

        public const int ANZAHL_SMX31 = 8;
        public const int ANZAHL_SMX31_EA_DESCRIPTOR = 24;
        /// <summary>
        /// Divides by 4 and rounds up: (24 + 3) &gt;&gt; 2 = 27 &gt;&gt; 2 = 6, while 25
        /// descriptors would give 28 &gt;&gt; 2 = 7. SMX31_TYP sizes its own EA_def with
        /// ANZAHL_SMX31_EA_DESCRIPTOR directly (24 bytes), not with this value.
        /// </summary>
        public const int NBR_SMX31_E = ((ANZAHL_SMX31_EA_DESCRIPTOR + 3) >> 2);
        /// <summary>
        /// Number of EMU_TYP records in each SMX31_TYP, 10 × 8 = 80 bytes.
        /// </summary>
        public const int ANZAHL_EMU_SMX31 = 10;

        #endregion

        #region Siemens CPU

        /// <summary>
        /// Number of SMX33_TYP records in the parameter image.
        /// </summary>
        public const int ANZAHL_SMX33 = 4;

        #endregion
        #region SPS
        /// <summary>
        /// Length of the int array in SMXConfigPLC_Timer_TYP: 64 × 4 = 256 bytes, plus the 4-byte
        /// ID/flags pair gives 260 bytes.
        /// </summary>
        public const int ANZAHL_PLC_TIMER = 64;                                         // Anzahl PLC Timer
        /// <summary>
        /// Sizes both input_instance and free2 in ADDIERER6_TYP, 6 ushorts each.
        /// </summary>
        public const int ANZ_ADDIERER_SIGNALE = 6;
        /// <summary>
        /// Number of ADDIERER6_TYP records in the addierer_06 array.
        /// </summary>
        public const int ANZAHL_ADD6_MODULE = 8;


        public const int ANZAHL_LAST = 2;
        /// <summary>
        /// The obj_com link-table array holds ANZAHL_LINK_OBJEKTE + 1 = 9 entries.
        /// </summary>
        public const int ANZAHL_LINK_OBJEKTE = 8;

        #endregion
        #region Diagnose Paramater

        /// <summary>
        /// Each SMX100_PROCESS_DIAG_TYP holds this many shorts, 16 × 2 = 32 bytes.
        /// </summary>
        public const int ANZ_DIAG_PROFILE = 16;

        #endregion
        #region Prozessdaten

        public const int ANZAHL_PLC_BITS = 512;
        /// <summary>
        /// Number of 32-bit words needed for the PLC bits: 512 &gt;&gt; 5 = 16. The shift divides
        /// exactly only while ANZAHL_PLC_BITS is a multiple of 32; 520 would also give 16 and leave
        /// 8 bits without a word.
        /// </summary>
        public const int ANZ_PROCESSDATEN_PRO_DEVICE = (ANZAHL_PLC_BITS >> 5);

        #endregion

        #region SDDC-DAtenaustausch
        public const int ANZAHL_POZESS_DEVICES =6;

        /// <summary>
        /// Size the two master message control arrays in SMX100_SDDC_TYP: 8 send and 24 receive
        /// entries of 8 bytes each.
        /// </summary>
        public const int ANZ_SDDC_SEND_MESSAGES = 8;
        public const int ANZ_SDDC_REC_MESSAGES = 24;
        public const int ANZ_SDDC_SLAVE_SEND_MESSAGES = 24;
        /// <summary>
        /// Sizes SCO_message_send_control in SMX_Link_TYP: 3 entries of the 4-byte slave control
        /// record.
        /// </summary>
        public const int MAX_SCO_SEND_TELEGRAMME = 3;

        #endregion

        #region Journal

        public const int ANZAHL_MODULE = 9;

        #endregion 

        #region SCO Properties
        public const int DEVICE_ADR_MASTER = 0x00;
        #endregion

        #region MET
        public const int ANZAHL_MET_ELEMENTE = 64;
        #endregion
        #region MEA
        public const int ANZAHL_MEA_ELEMENTE = 64;
        #endregion
        #region MEZ
        public const int ANZAHL_MEZ_ELEMENTE = 5;
        #endregion
        #region FC

        /// <summary>
        /// These equal the literal sizes 4 and 8 of FastChannel_Input_Mode and
        /// FastChannel_Output_Mode in both the axis module record and SMX100_BASIS_IO_TYP, which
        /// use the literals rather than these constants.
        /// </summary>
        public const int ANZAHL_FC_INPUTS = 4;
        public const int ANZAHL_FC_OUTPUTS = 8;
        #endregion 


        #region Unified Safetbus Diagnostics

        /// <summary>
        /// Size the process_inputs (4) and process_outputs (6) ushort arrays in
        /// SMX100_SAFETYBUS_TYP.
        /// </summary>
        public const int ANZ_SAFETBUS_INP_DIAGNOSE = 4;
        public const int ANZ_SAFETBUS_EXP_DIAGNOSE = 6;

        #endregion
        #region Messageview ID-Anzeige

        /// <summary>
        /// Length of the BitID byte array in SMXMelde_Typ, one byte per entry.
        /// </summary>
        public const int ANZAHL_MELDE_ANZEIGE = 128;

        #endregion

        #region  Strukturbeschreibungen

        /// <summary>
        /// Several of these IDs share a value: 1000 (device descriptor, access data, EOR, torque),
        /// 3400 (axis, PD), 5400 (SBT, SLT), 6000 (data exchange, field bus), and 0 (STO, SREF). A
        /// value read back therefore can't be mapped to a single one of these names.
        /// </summary>
        public const int ID_DEVICE_DESCR = 1000;
        public const int ID_ACCESS_DATA = 1000;
        public const int ID_SYSTEM = 1100;
        public const int ID_LINKTABLE = 1200;
        public const int ID_PARAM1_HEADER = 1300;
        public const int ID_PLC = 1400;
        public const int ID_PLCTIMER = 1500;
        public const int ID_SMX31_TYP = 2100;
        public const int ID_SMX33_TYP = 6200;
        public const int ID_ACHSBG = 3000;
        public const int ID_DIGITAL_TYP = 3100;
        public const int ID_ANALOG_TYP = 3200;
        public const int ID_GEBER_TYP = 3300;
        public const int ID_AXIS_TYP = 3400;
        public const int ID_PD = 3400;
        public const int ID_ADDIERER_TYP = 3500;
        public const int ID_ADDIERER06_TYP = 3501;
        public const int ID_OUTPUT_TYP = 3800;
        public const int ID_AMC = 4000;
        public const int ID_DMC = 4100;
        public const int ID_MSC = 4200;
        public const int ID_ZSC = 4300;
        public const int ID_PSC = 4400;
        public const int ID_EMU = 4500;
        public const int ID_ESS = 4600;
        public const int ID_OLC = 4700;
        public const int ID_ELC = 4800;
        public const int ID_JSS = 4900;
        public const int ID_PDM = 5000;
        public const int ID_PAO = 5100;
        public const int ID_EMU2 = 5200;
        public const int ID_DEM = 5300;
        public const int ID_STO = 0;
        public const int ID_SBT = 5400;
        public const int ID_SSM = 5600;
        public const int ID_SLT = 5400;
        public const int ID_SREF = 0;
        public const int ID_FDATAEXCHANGE = 6000;
        public const int ID_FELDBUS = 6000;
        public const int ID_SDDC = 6300;
        public const int ID_DIAGNOSE = 8100;
        public const int ID_BASIS_IO = 1700;
        public const int ID_EOR = 1000;
        public const int ID_TORQUE = 1000;
        #endregion

        #region Achsbaugruppen

        /// <summary>
        /// Has no StructLayout attribute, so it is laid out sequentially with default packing,
        /// unlike the Pack = 1 records it contains. SMX_PARAM1_TYP holds six of these, one per axis
        /// module, and the type implements ICloneable through Clone below.
        /// </summary>
        public struct SMXAchsbaugruppe_TYP : ICloneable
        {
            public ushort KlassenID;
            public ushort General_flags;
            public UInt16 ABG_CRC;
            public UInt16 Resetmask;

            /// <summary>
            /// Inline copy of the link record with its own 1-byte packing. Its
            /// SCO_message_send_control array is a reference, so Clone does not copy it.
            /// </summary>
            public SMX_Link_TYP SMX_Link;           /*12   12 */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NBR_ABG_E)]
            public Byte[] EA_def;          /*7     19 */
            /// <summary>
            /// Single status byte that follows the NBR_ABG_E-byte EA_def array.
            /// </summary>
            public Byte ABG_Status;            /*1     20 */
            /// <summary>
            /// EMU, Analog, Addierer and Axis are inline arrays of records whose counts come from
            /// the axis module constants (2, 4, 1, 2).
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_EMU_ABG)]
            public EMU_TYP[] EMU;               /*20    40 */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_ANALOG)]
            public ANALOG_TYP[] Analog;           /*8*4   72 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_ADDIERER)]
            public ADDIERER_TYP[] Addierer;        /*12*1  84 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_DVC_AXIS)]
            public AXIS_TYP[] Axis;             /*24*2  132 */

            /// <summary>
            /// One SBT_TYP per axis module, matching ANZAHL_SBT = 1.
            /// </summary>
            public SBT_TYP SBT;                    /* 22   154 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public ushort[] free_1;               /*2*2   158*/

            /// <summary>
            /// Declared with no access modifier, so it is private. The marshaler still lays it out
            /// at this position, but code outside the struct can't read or set the torque record.
            /// </summary>
            SMXABGTorque_Typ TQ;               /* 12                 170   */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public ushort[] free_2;               /* 3 * 2             176  */
            /// <summary>
            /// Four EOR_TYP records, one per sensor according to ANZAHL_ABG_SENSOREN.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_ABG_SENSOREN)]
            public EOR_TYP[] EOR;                  /* 4 * 8            208  */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_ABG_EA_EXTENDED)]
            public byte[] EA_def_extended;            /* 8                 216  */
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] FastChannel_Input_Mode;            /* 4                 220  */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] FastChannel_Output_Mode;            /* 8                 228  */
            /// <summary>
            /// One byte per axis; axisref_pos below uses the same count, so the two arrays pair up
            /// index by index with the Axis array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_DVC_AXIS)]
            public byte[] axisref_speed;              /* 2                 230  */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_DVC_AXIS)]
            public byte[] axisref_pos;                /* 2                232 */
            /// <summary>
            /// Single STO record (ANZAHL_STO = 1), followed by two SLT_TYP and two SSM_TYP records
            /// sized by their constants.
            /// </summary>
            public STO_TYP STO;                     /* 6                238  */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SLT)]
            public SLT_TYP[] SLT;                  /* 10             248  */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SSM)]
            public SSM_TYP[] SSM;                  /* 12             260  */
            /// <summary>
            /// SAM_1 and SAM_2 have identical field layouts but are separate types, so each is
            /// written at its own fixed position.
            /// </summary>
            public SAM_1_TYP SAM_1;                 /* 8                268   */
            public SAM_2_TYP SAM_2;                 /* 8                276  */            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] reserve1;                     /* 8                284  */
            /// <summary>
            /// MemberwiseClone copies every field. Value-type members such as SMX_Link, SBT, STO
            /// and the SAM records get their own copies, but every array field (EA_def, EMU,
            /// Analog, Axis, EOR and the rest, plus the array inside SMX_Link) is a reference
            /// shared with the original. Setting clone.Analog[0] therefore changes the source as
            /// well. The result is a boxed object that the caller casts back to
            /// SMXAchsbaugruppe_TYP.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }

        #endregion

        #region ADD6

        /// <summary>
        /// No StructLayout attribute, so it uses default packing. Every field sits on its natural
        /// boundary (three ushorts, two bytes, then ushort arrays at offset 8), so no padding
        /// appears: 8 + 12 + 12 = 32 bytes. Eight of these form addierer_06.
        /// </summary>
        public struct ADDIERER6_TYP
        {
            public ushort KlassenID;
            public ushort General_Flags;
            public ushort filter;
            public byte free1;
            public byte einheit;
            /// <summary>
            /// One instance number per adder signal, 6 ushorts. free2 repeats the same count as a
            /// reserve.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=ANZ_ADDIERER_SIGNALE)]
            public ushort[] input_instance;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=ANZ_ADDIERER_SIGNALE)]
            public ushort[] free2;
        }

        #endregion


        /// <summary>
        /// Four 2-byte fields plus two ints give 16 bytes. Each axis module holds one of these.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ADDIERER_TYP
        {
            public ushort KlassenID;                      /*    1    1 */
            public ushort General_flags;                        /*    1    2 */

            public short K1;                              /*    1    3 */
            public short K2;                              /*    1    4 */

            /// <summary>
            /// Two 4-byte values packed directly after K2 with no alignment gap, because of Pack =
            /// 1.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public int[] propvalue;          /*    8   12 */
        };

        /// <summary>
        /// 16 bytes: two ushorts, two int limits, a short hysteresis and two single bytes. The
        /// supervision block holds 48.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AMC_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public int LimitMin; /*< a Minmalwert Kraftschwelle */
            public int LimitMax; /*< Maximalwert Kraftschwelle */
            public short LimitHyst; /*< Hysteresewert s. Achtung oben */
            public byte Quelle; /*< Auswertung von aktualem oder Diagnosewert */
            public byte Mode; /*< Auswertungsmodus */
        };

        /// <summary>
        /// Eight 2-byte fields, 16 bytes. Four per axis module.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ANALOG_TYP
        {
            public ushort KlassenID;          /* Eindeutige Klassennummer*/
            public ushort General_flags;            /* Generelle Flags*/
            public short InMin;    /* Minimaler analoger Eingangswert*/
            public short InMax;    /* Maximaler analoger Eingangswert*/
            public short USchwelle;  /* Unterschiedsschwelle*/
            public short Filter_In;  /* Filterkonstante für rohe Ein-*/
            public short Filter_Out; /* Filterkonstante für skalierte*/
            public short Modes;      /* a-b Modes for ANALOG Channel */
        };

        /// <summary>
        /// Scalar settings followed inline by the two GEBER_TYP records and a PD_TYP record. The
        /// encoder normalisation examples in the comments below belong to the Messlaenge and factor
        /// fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct AXIS_TYP
        {
            public ushort KlassenID;                      /* 	1	 1 */
            public ushort General_flags;                        /* 	1	 2 */
            public short Modes;                           /*! Struct von Modes für diese Achse          1    3 */

            public short AxisCfgId;

            /* Normierungsfaktoren für kompatible Geber mit der Steifigkeit als */
            /* Beispiel:  15 mm Verfahrweg = 50x36000 Ticks -> FAKTOR = 120000 */
            /* Table = 90000  Messlaenge  = 50.0000mm -> SHIFT = 0 */
            /* Normierungsfaktoren für nicht kompatible Geber als */
            /* Beispiel:  Sinosoidalspur  1 Umdrehung = 4096 Ticks */
            /* 	  15 mm Verfahrweg = 50 Umdrehung = 204800 Ticks -> FAKTOR = 480 */
            /*	  Messlaenge  = 50.0000mm -> SHIFT = 0 */
            public int Messlaenge;  /* Verfahrweg/Umfang -> 500.000mm == 500000      4   8 */
            /// <summary>
            /// The filter byte and the three free bytes fill offsets 12 to 15, so FaktorPos begins
            /// at offset 16. Removing one of them would shift every later field down by a byte.
            /// </summary>
            public byte Mittel_Filter;  /* Filter Anzahl Sampels */
            public byte free1;                                /* 1   9 */
            public byte free2;                                /* 1  10 */
            public byte free3;                                /* 1  11 */

            public int FaktorPos;   /*! PosFaktor für alle Geber gemeinsam           4   15 */
            public int FaktorSpeed; /*! SpeedFaktor für alle Geber gemeinsam         4   19 */

            public short MaxSpeed;  /*! Maximal zulässiger Geberdeltawert berechnet aus dem 
                                        Filterausgang nach Ablauf von Filterzeit_1   2   21 */
            public short Abschaltschwelle_Pos;    /*! Maximal zulässige Differenz der Positionsauswerung 2  23
                                         * von zwei Gebern ohne Fehlerabschaltung */
            public short Abschaltschwelle_Speed;  /*! Maximal zulässige Differenz der Geschwindigkeit bez.*/
                                                  /* auf Filterzeit_1, zwei Gebern ohne Fehlerabschaltung     2   25 */
            public short Einheit;

            /// <summary>
            /// With the scalars occupying offsets 0 to 31, the two 40-byte GEBER_TYP records sit at
            /// offsets 32 and 72.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_GEBER)]
            public GEBER_TYP[] Geber;
            /// <summary>
            /// Private like TQ in the axis module record: it is marshaled at offset 112, after both
            /// encoders, but is not reachable from outside the struct.
            /// </summary>
            PD_TYP PD;
        };

        /// <summary>
        /// KlassenID and General_flags are signed shorts here, where most records use ushort. The
        /// bytes are the same, but values above 32767 read as negative. The record is 10 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct DEM_TYP
        {
            public short KlassenID;                      /*< Eindeutige Klassennummer */
            public short General_flags;                        /*< Gemeinsames Flag-Byte */
            public byte free;    /*< Reserviert */
            public byte Axis; /*< Achsenzuordnung der Hi-Teilung */
            public short Muting_speed; /*< Einstellung der Muting-Geschwindigkeit */
            public short Muting_hysterese; /*< Einstellung der Muting-Geschwindigkeit */
        };

        /// <summary>
        /// With the marshaler's default Ansi character set, a char field takes one byte, so Axis
        /// and free together fill two bytes ahead of free1, giving 16 bytes in all. Several records
        /// below (ELC, ESS, JSS, MSC, OLC, PSC, ZSC) use char the same way.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DMC_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public short Mode; /*< Modus */
            public short Limit; /*< Grenzwert zur Positionierung oder Geschwindigkeit */
            public short ActivationSource; /*< Anahlt wann Ueberwachung uebernommen werden soll */
            public short Direction; /*< Richtung in der ueberwacht wird */
            public char Axis; /*< Achsenzuordnung */
            public byte free;    /*< reserviert */
            public ushort free1;                                /*< reserviert */
        };

        /// <summary>
        /// 28 bytes with a one-byte char: 8 header bytes, two int positions at offsets 8 and 12,
        /// four shorts, then Axis, free and free2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ELC_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public short TypCurve;  /*< Geberstufen, 0-Kein Geber  */
            public ushort free1;                                /*< reserviert */
            public int PosMin; /*< Startposition */
            public int PosMax; /*< Startposition */
            public short Latenztime;/*< Zeit bis Ueberwachung wirksam wird */
            public short SpeedMax;  /*< Maximal Geschwindigkeit bis */
            public short AccMax;    /*< Maximal Beschleunigung bis */
            public short AccDiffMax;    /*< Maximale Differenzbeschleunigung in Bereich */
            public char Axis;   /*< Zugeordnete Achsbaugruppe */
            /* Ueberschreitung wird ausgelöest */
            public byte free;    /*< reserviert */
            public ushort free2;                                /*< reserviert */
           
        };

        /// <summary>
        /// Eight bytes. It appears twice per axis module, 16 times in the basis I/O record and 10
        /// times per SMX31_TYP.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct EMU_TYP
        {
            public ushort KlassenID;                      /* 	1   1 */
            public ushort General_flags;                        /* 	1   2 */
            public byte Anzugszeit;  /*  1   3 */
            public byte Abfallzeit;  /*  1   4 */
            public byte Rueckmeldung;      /*  1   5 */
            public byte Aktivierung;      /*  1   6 */
        };

        /// <summary>
        /// Eight bytes: the ID/flags pair plus one int offset starting at byte 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct EOR_TYP
        {
            public ushort KlassenID;       /* 1    1 */
            public ushort General_flags;    /* 1    2 */
            public int externer_offset;     /* 4    6 */
        }

        /// <summary>
        /// 32 bytes with a one-byte char. The eight shorts fill offsets 0 to 15, the two int brake
        /// distances start at 16, the two brake times follow, and Axis, free and free2 close the
        /// record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct ESS_TYP
        {
            public ushort KlassenID;                      /* Eindeutige Klassennummer */
            public ushort General_flags;                        /* Gemeinsames Flag-Byte */
            public short Typ;  /* Auswahl des Typ) */
            public short TypCurve;  /* Geberstufen, 0-Kein Geber, 1-Inkrementell, */
                                    /*              2-SIN/COS, 3-Resolver, 4-SSI */
                                    /*              upper bit for Tacho_mode */
            public short Latenztime;/* Zeit bis Ueberwachung wirksam wird */
            public short SpeedTolerance;    /* Geschwindigkeitstoleranz bis Bremsentest */
                                            /* ausgelöest */
            public short AccMax;    /* Maximale erlaubte Verzögerungsrate bis Bremstest */
                                    /* ausgelöest */
            public short AccDiffMax;    /* Max. Beschleunigung bis Bremstest ausgelöest */

            /// <summary>
            /// BreakWayTotal lies at offset 16 and BreakWayLinear at 20. Both are 4-byte values,
            /// unlike the 2-byte brake times after them.
            /// </summary>
            public int BreakWayTotal;
            public int BreakWayLinear;
            public short BreakTimeTotal;
            public short BreakTimeLinear;

            public char Axis;   /* Zugeordnete Achsbaugruppe */
            public byte free;    /* reserviert */
            public ushort free2;                                /* reserviert */
        }

        /// <summary>
        /// 40 bytes under Pack = 1. The two reserved ints start at offsets 24 and 28, FilterTime at
        /// 32, and the four trailing bytes run from 36 to 39.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct GEBER_TYP
        {
            public short KlassenID;                      /*! Eindeutige Klassennummer             2    2 */
            public short General_flags;                        /*! Gemeinsames Flag-Byte                2    4 */
            public short Modes;           /*! Funktionsmodes für diesen Geber      2    6 */
            public short ExtModes;                /*! Funktionsmodes für diesen Geber      2    8 */

            /// <summary>
            /// Two int normalisation values at offsets 8 and 12, each paired with a short shift
            /// further down.
            /// </summary>
            public int Normierung_Pos;   /*! Normierung mit Shift der Position    4   12 */
            public int Normierung_Speed; /*! Normierung mit Shift der Speed       4   16 */
            public short Shiftval_pos;   /*! Shift of Position                    2   18 */
            public short Shiftval_speed; /*! Shift of Speed                       2   20 */

            public byte StatusLength;     /*! Anzahl der Statusbits im EEX für diesen Geber  1  21 */
            public byte StatusIdx;        /*! Bitindex Status im Empfangstelegram            1  22 */
            public byte SinCosTol;        /*! Toleranzband in welchem Winkel um 45°/135°/..*/
                                          /*! noch keinen Kanalfehler auslöst          1  23 */
            public byte ResolvParam;                               /* reserviert */
            public int Offset;           /*  reserviert */
            public int Aufloesung;       /*  reserviert */
            public short FilterTime;     /*! Zeit nach der Lagewert bzw Geschwindigkeit  2  25 */
                                         /*  ausgewertet wird */
            public short DataLength;      /*! Anzahl der Datenbits im EEX für diesen Geber   2  27 */
            public byte DataIdx;          /*! Bitindex Nutzdaten im Empfangstelegram         1  28 */
            public byte StatusMaskErr;    /*! Maske für die Statusbits die als Error-Code    1  29 */
                                          /* ausgewertet werden sollen                   */
            public byte StatusMaskDef;    /*! Maske für die Statusbits die als Deffekt       1  30 */
                                          /* ausgewertet werden sollen                   */
            public byte FrameLength;      /*! Länge des Empfangstelegramms         1  31 */
        }
        /// <summary>
        /// 20 bytes with a one-byte char. The int StepMeasure sits at offset 8, between Limit and
        /// ActivationSource.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct JSS_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public ushort free;    /*< Reserviert */
            public short Limit;
            public int StepMeasure;
            public short ActivationSource; /*< Anahlt wann Ueberwachung uebernommen werden soll */
            public short Direction; /*< Richtung in der ueberwacht wird */
            public char Axis; /*< Achsenzuordnung */
            public byte free1;    /*< reserviert */
            public ushort free2;                                /*< reserviert */
            
        };

        /// <summary>
        /// 12 bytes: five 2-byte fields plus the two one-byte chars Axis and CheckEssNbr. There are
        /// no trailing free bytes here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct MSC_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public short Mode; /*< Bei ESS ESS-Typ definieren, Seite 47 */
            public short SpeedMax; /*< bei ESS Reduktionsgeschweindigkeit, 
                             Seite 47 */
            public short AccMax; /*< bei ESS Verzoegerung Reduktion, 
                             Seite 47 */
            public char Axis; /*< Achsenzuordnung */
            public char CheckEssNbr; /*< Überwachung/ESS-Nr für MSC */
        };

        /// <summary>
        /// 28 bytes with a one-byte char. The single int Pos starts at offset 8, ahead of six
        /// shorts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct OLC_TYP
        {
            public ushort KlassenID;                      /* Eindeutige Klassennummer */
            public ushort General_flags;                        /* Gemeinsames Flag-Byte */
            public short TypCurve;  /* Geberstufen, 0-Kein Geber, 1-Inkrementell */
            public short Mode;  /* Hubbezogen oder Hubunabhängig */
            public int Pos; /* Startposition */
            public short Latenztime;/* Zeit bis Ueberwachung wirksam wird */
            public short SpeedMax; /* Maximal Geschwindigkeit bis */
            public short AccMax;    /* Maximal Beschleunigung bis */
            public short AccDiffMax;    /* Maximale Differenzbeschleunigung in Bereich */
            public short ActivationSource; /* Anzahl wann Ueberwachung uebernommen werden soll */
            public short Direction; /* Richtung in der ueberwacht wird */
            public char Axis;   /* Zugeordnete Achsbaugruppe */
            /* Ueberschreitung wird ausgelöest */
            public byte free;    /* Reserviert */
            public ushort free2;                                /* Reserviert */
           
        }

        /// <summary>
        /// 12 bytes. General_flags comes last here, while most other records place it directly
        /// after KlassenID, so code reading it by offset must use 10 rather than 2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct PD_TYP
        {
            public ushort KlassenID;                      /*    1    1 */
            public byte Mode;                               /*    1    2 */
            public byte MutingTime;                         /*    1    3 */
            public int DefaultPos; /* Defaultausloesepunkt          4    7 */
            public byte Axis;                               /*    1    8 */
            public byte free1;                                /*    1    9 */
            public ushort General_flags;
        }

        /// <summary>
        /// 24 bytes with one-byte chars: three chars (Axis, CheckElcNbr, CheckOlcNbr) and one free
        /// byte close the record after two int position limits at offsets 8 and 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct PSC_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public short Speed; /*< Grenzwert Geschwindigkeit */
            public short Mode; /*< Modusauswahl */
            public int Minposval; /*< Minmalwert Positionsüberwachung */
            public int Maxposval; /*< Maximalwert Positionsüberwachung */
            public short AccMax; /*< Grenzwert Beschleunigung */
            public short Direction; /*< Richtung in der ueberwacht wird */
            public char Axis; /*< Zugeordnete Achsbaugruppe */
            public char CheckElcNbr; /*< Elc Überwachung für PSC zugeordnet */
            public char CheckOlcNbr; /*< Olc Überwachung für PSC zugeordnet */
            public byte free;    /*< reserviert */
        }

        /// <summary>
        /// Eight bytes: four ushorts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SAM_1_TYP
        {
            public ushort KlassenID;                      /* 	1	  1 */
            public ushort General_flags;                        /* 	1	  2 */
            public ushort parameter_1;                    /*  2	   4 */
            public ushort parameter_2;                    /*  2	   6 */
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SAM_2_TYP { 

            public ushort KlassenID;                      /* 	1	  1 */
            public ushort General_flags;                        /* 	1	  2 */
            public ushort parameter_1;                    /*  2	   4 */
            public ushort parameter_2;                    /*  2	   6 */
        }

        /// <summary>
        /// One per axis module. Under Pack = 1 the byte and ushort fields interleave with no gaps,
        /// so each field's offset is just the running sum of the sizes before it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SBT_TYP
        {
            public ushort KlassenID;                      /* 	1	     1 */
            public ushort General_flags;                        /* 	1	     2 */
            public ushort minRangeBrakeOpen;              /*  2         4 */
            public ushort testTimeBrakeOpen;              /*  2         6 */
            public byte maxTorqueBrake1;                /*  1         6 */
            public byte maxTorqueBrake2;                /*  1         6 */
            public ushort maxRangeBrake1Close;            /*  2         7 */
            public ushort maxRangeBrake2Close;            /*  2        11 */
            public byte maxRangeBrakeOpen;              /*  1        12 */
            public byte loadType;                       /*  1        13 */
            public byte lockedDirection;                /*  1        14 */
            public byte brakeQuantity;                  /*  1        15 */
            public byte testInterval;                   /*  1        16 */
            public byte unitTestInterval;               /*  1        17 */
            public ushort parameter_1;                    /*  2        18 */
            public ushort parameter_2;
        }

        /// <summary>
        /// Eight bytes of single-byte settings and a ushort reserve. SMX100_SDDC_TYP holds 8 for
        /// sending and 24 for receiving.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct SDDC_Master_Message_Control_Typ
        {
            public byte used_flag;
            public byte profil;
            public byte device_adr;
            public byte data_len;
            public byte device_typ;
            public byte device_instance;
            public ushort free2;
        }

        /// <summary>
        /// Four one-byte fields. SMX_Link_TYP embeds one for receiving and three for sending.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct SDDC_Slave_Message_Control_Typ
        {
            public byte used_flag;
            public byte profil;
            public byte data_len;
            public byte instance;
        }

        /// <summary>
        /// Two per axis module, sized by ANZAHL_SLT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SLT_TYP
        {

            public ushort KlassenID;                      /* 	1	   1 */
            public ushort General_flags;                        /* 	1	  2 */
            public ushort Mode;                           /*  2	   4 */
            public byte torqueMax;                      /*  1	   5 */
            public byte parameter_1;                    /*  1	  6 */
        }

        /// <summary>
        /// 1444 bytes: an 8-byte head, 512 ushort bit descriptors (1024 bytes), six 32-byte process
        /// descriptors (192), the 132-byte message record and 44 free ushorts (88).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100Diagnose_TYP
        {
            public ushort KlassenID;                               /* 1 */
            public ushort General_flags;                           /* 1 */
            public ushort Feldbustyp;
            public ushort Sendezyklus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_PLC_BITS)]
            public ushort[] PAB_bit_descriptor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_ACHSBAUGRUPPEN)]
            public SMX100_PROCESS_DIAG_TYP[] PC_process_descriptor;
            public SMXMelde_Typ MeldeAnz;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
            public ushort[] free;


        };


        /// <summary>
        /// 32 bytes: two ushorts, three uints and 8 reserved ushorts. It sits at offset 500 in
        /// SMX_PARAM1_TYP and at offset 0 in SMX_PARAM1_TYPNoHeader.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100PARAM1_HEADER_TYP
        {
            public ushort KlassenID;    /*< Eindeutige Klassennummer */
            public ushort mireno_info;     /*< Hexedezimalzahl in der die Geraeteinstellung des SMX Base
					             gespeichert sind. s. Seite 7 */
            public uint compilerID;     /*< Compilerversion mit der die kompiliert wurde */
            public uint Timestamp;      /*< Kompilierdatum. */
            public uint crc_param1;     /*< Pruefsumme über alle Anwendungsdaten welche nicht im 
					  Header stehen. */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public ushort[] free2;         /*< reserviert */
        };

        /// <summary>
        /// 128 bytes: 18 bytes of IDs, version, timestamp, checksum and Level, then 32 + 32 + 16 +
        /// 8 byte arrays, then the 22-byte reserve.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100PARAM2_HEADER_TYP
        {
            public ushort KlassenID;    /* Eindeutige Klassennummer */
            public ushort free;         /* reserviert */
            public uint compilerID;     /* Compilerversion mit der kompiliert wurde */
            public uint Timestamp;      /* Kompilierdatum. */
            public uint crc_param2;     /* Pruefsumme über alle Anwendungsdaten welche nicht im 
				Header stehen (crc_satz1 + crc_satz2) */
            public ushort Level;        /* reserviert */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] progname;       /* Name des Programm in Safety Manager entspricht
                              prgnam im Safety Manager,wird über den SMX-AK an
				              den SMX Base weitergegeben */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] free1;           /* reserviert */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] bearbeiter;      /*< Name des Autors des Programms, entspricht
                                 teamname im Safety Manager */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst= 8)]
            public byte[] passwort;        /*< Schlüssel in Klartext */
            /// <summary>
            /// The 11-ushort reserve brings the header to exactly 128 bytes; resizing any byte
            /// array above changes that total unless this count is adjusted to match.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public ushort[] free2;         /* reserviert */
        };

        /// <summary>
        /// EA_def and EMU are sized by the basis constants (64 and 16). The two fast-channel arrays
        /// use literal sizes 4 and 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100_BASIS_IO_TYP
        {
            public ushort KlassenID;                     /* 	1	   1 */
            public ushort General_flags;                       /* 	1	   2 */
            public ushort Reset_Alarm;                   /*  1          3 */
            public ushort free1;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SMX100_BASIS_EA_DESCRIPTOR)]
            public byte[] EA_def;                        /*  8          8 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_EMU_SMX100_BASIS)]
            public EMU_TYP[] EMU;                         /* 2 * 10     21 */

            public ushort meisterschalter_enable;        /*  1         22 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] FastChannel_Input_Mode;          /*  4        26 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] FastChannel_Output_Mode;         /*  8        34 */
            public byte functional_in;                 /*  1        35 */
            public byte free2;                         /*  1        36 */
        }

        /// <summary>
        /// Sequential without an explicit Pack, so default packing applies. Every field already
        /// falls on its natural boundary, so the record is 16 bytes either way. Nine of these form
        /// the device array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SMX100_DEVICEDESCRIPTOR_TYP
        {
            public ushort KlassenID;        //1 1 
            public ushort General_flags;    //1 2 
            public ushort DeviceId;         //2 4 
            public ushort DeviceConfig;     //2 6 
            public ushort Revision;         //2 8 
            public ushort DeviceCore;       //2 10 
            public Byte Cycle_Time;         //1 11 
            public Byte Netzwerk_Typ;       //1 12 
            public ushort free2;
        };

        /// <summary>
        /// 512 bytes: the ID/flags pair plus a 254-ushort reserve, 256 words in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100_FB_TYP
        {
            public ushort KlassenID;                        /* 	1	   1 */
            public ushort General_flags;                        /* 	1	   2 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 254)]
            public ushort[] free;                               /*  254     256 */

        }

        /// <summary>
        /// Same leading ID/flags pair as SMX100_FB_TYP, with a 64-ushort reserve instead of 254.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100_FELDBUS_TYP
        {
            public ushort KlassenID;                        /* 	1	   1 */
            public ushort General_flags;                        /* 	1	   2 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public ushort[] free;                   /*  64	   128 */
        }

        /// <summary>
        /// 24 bytes: four ushorts plus an 8-ushort reserve. Nine entries form obj_com.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100_OBJECT_LINK_TABLE
        {
            public ushort KlassenID;                      /* z Eindeutige Klassennummer                */
            public ushort General_flags;                        /* Gemeinsames Flag-Byte                    */
            public ushort object_no;                      /* Nummer des Eingangsteiles
                                                Angeschlossenes Element */
            public ushort free1;                                /* reserviert */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public ushort[] free;                               /* reserviert */
        }

        /// <summary>
        /// 24008 bytes: an 8-byte head and 3000 eight-byte instructions. Awl is private, so the
        /// instruction list is part of the layout but can't be reached from outside the struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100_PLC_TYP
        {
            public ushort KlassenID;                      /* Eindeutige Klassennummer */
            public ushort General_flags;                        /* Gemeinsames Flag-Byte */
            public ushort Plc_len; /* Anzahl der enthaltenen AWL-Befehle */
            public ushort free;                                 /* Reserviert */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_AWL)]
            SMXConfigPlcAwl_TYP[] Awl; /* Speicher für die AWL-Befehle */
        };

        /// <summary>
        /// No StructLayout attribute. It holds only a short array, so default packing adds nothing:
        /// 16 × 2 = 32 bytes.
        /// </summary>
        public struct SMX100_PROCESS_DIAG_TYP
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_DIAG_PROFILE)]
            public short[] process_diagnose;

        }

        /// <summary>
        /// 132 bytes: nine ushort settings, 4 input and 6 output diagnostic words, and a 47-ushort
        /// reserve.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100_SAFETYBUS_TYP
        {
            public ushort KlassenID;
            public ushort General_flags;
            public ushort sbus_typ;
            public ushort busparam1;
            public ushort busparam2;
            public ushort busparam3;
            public ushort anzahl_FPA_Bit;
            public ushort anzahl_input_bit;
            public ushort anzahl_output_bits;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_SAFETBUS_INP_DIAGNOSE)]
            public ushort[] process_inputs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_SAFETBUS_EXP_DIAGNOSE)]
            public ushort[] process_outputs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 47)]
            public ushort[] free;


        };

        /// <summary>
        /// 772 bytes: the 4-byte head, 8 + 24 master controls of 8 bytes (256 bytes) and a
        /// 256-ushort reserve (512 bytes).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX100_SDDC_TYP
        {
            public ushort KlassenID;                            /* 	1	   1 */
            public ushort General_flags;                        /* 	1	   2 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_SDDC_SEND_MESSAGES)]
            public SDDC_Master_Message_Control_Typ[] SDDC_master_message_send_control;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_SDDC_REC_MESSAGES)]
            public SDDC_Master_Message_Control_Typ[] SDDC_master_message_receive_control;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public ushort[] free;                      /* 256  */

        }

        /// <summary>
        /// Eight of these form the SMX31 array. EA_def uses ANZAHL_SMX31_EA_DESCRIPTOR (24 bytes)
        /// and EMU uses ANZAHL_EMU_SMX31 (10 records).
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct SMX31_TYP
        {
            public ushort KlassenID;                 /* 	1	   1 */
            public ushort General_flags;                   /* 	1	   2 */
            public ushort SMX31_CRC;                 /*  1      3 */
            public ushort Resetmaske;                /*  1      4 */

            public SMX_Link_TYP SMX_Link;            /* 12     16 */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SMX31_EA_DESCRIPTOR)]
            public Byte[] EA_def;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_EMU_SMX31)]
            public EMU_TYP[] EMU;                     /*  10     36 */
             public Byte EA_Status;                /*  1       37 */
             public Byte reserve;                  /*  1       38 */
            [MarshalAs(UnmanagedType.ByValArray,SizeConst = 7)]
            public ushort[] free;                    /*  7       52 */

        }

        /// <summary>
        /// Four of these form the SMX33 array. The link record smx_link has no access modifier, so
        /// it is private and marshaled but not reachable from outside.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct SMX33_TYP
        {
            public ushort KlassenID;                 /*  1      1 */
            public ushort General_flags;                   /*  1      2 */
            public short SMX32_CRC;                  /*  1  	  3 */
            public short free1;                      /*  1      4 */

            SMX_Link_TYP smx_link;                /* 12	    16 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public ushort[] free;                    /* 48      98      */

        }

        /// <summary>
        /// 48 bytes: six 2-byte fields, 16 frame descriptor shorts and 2 reserved ushorts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMXABGDiagnose_Typ
        {
            public ushort KlassenID;
            public ushort General_flags;
            public short CAN_ID1;
            public short CAN_ID2;
            public short Mode;
            public short Timestamp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public short[] Frame2_Descr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public ushort[] free;
        }

        /// <summary>
        /// Single torque record stored in the private TQ field of the axis module record. Pack = 1
        /// lets the ushort Encoderoffset follow the byte Motorpolpaarzahl with no gap.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMXABGTorque_Typ
        {
            public ushort KlassenID;                  /*! Eindeutige Klassennummer                 */
            public ushort General_flags;                    /*! Gemeinsames Flag-Byte                    */

            public ushort Nennmoment;

            public ushort Nennstrom;               /*           4 */
            public byte Filterzeitkonstante_1;   /*           4 */
            public byte Filterzeitkonstante_2;   /*           5 */
            public byte Abweichung;              /*           6 */

            public byte Motorpolpaarzahl;        /*           6 */
            public ushort Encoderoffset;       /*           7 */

            public ushort parameter_1;
            public ushort parameter_2;
        }

        /// <summary>
        /// 260 bytes: the ID/flags pair and 64 four-byte timer values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct SMXConfigPLC_Timer_TYP
        {
            public ushort KlassenID;              /*  1       1 */
            public ushort General_flags;          /*  1       2 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_PLC_TIMER)]
            
            public int[] PLC_Timer;                /* 64  130 */
        }

        /// <summary>
        /// Eight bytes per PLC instruction: two single bytes followed by three ushorts.
        /// SMX100_PLC_TYP holds 3000 of them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct SMXConfigPlcAwl_TYP
        {
            public byte OpCode;
            public byte BitAdr;
            public ushort ByteAdr;
            public ushort PseudoAdr;
            public ushort Index;
        }

        /// <summary>
        /// Überwachung
        /// </summary>
        public struct SMXConfigSupervision_TYP
        {
            /// <summary>
            /// Has no StructLayout attribute, so default sequential layout applies. All arrays
            /// except free have no access modifier and are therefore private: the marshaler writes
            /// them, but outside code can only reach free. Counts are literals that mirror the
            /// ANZAHL constants.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            PSC_TYP[] PSC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            ESS_TYP[] ESS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            ELC_TYP[] ELC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            OLC_TYP[] OLC; 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            ZSC_TYP[] ZSC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]

            MSC_TYP[] MSC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]

            DMC_TYP[] DMC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            AMC_TYP[] AMC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]

            JSS_TYP[] JSS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            DEM_TYP[] DEM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            SREF_TYP[] SREF;
            /// <summary>
            /// Reserve after the eleven monitoring arrays, FREE_MEM_MONITORING bytes long.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = FREE_MEM_MONITORING)]
            public byte[] free;
        }

        /// <summary>
        /// 132 bytes: the ID/flags pair and 128 one-byte IDs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMXMelde_Typ
        {
            public ushort KlassenID;
            public ushort General_flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_MELDE_ANZEIGE)]
            public byte[] BitID;

        }

        /// <summary>
        /// Connection record embedded in each axis module and SMX31 record and, as a private field,
        /// in each SMX33 record. One slave receive control is followed by a 3-entry send control
        /// array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SMX_Link_TYP
        {
            public int MACAdresse;                           /*    4    4 */
            public ushort Device_ID;                         /*    2    6 */
            public byte Timeout;                             /*    1    7 */
            public byte LogicDeviceNr;                       /*    1    8 */
            public ushort Slot_Belegung;                     /*    2   10 */
            public ushort free;                              /*    1   11 */
            public SDDC_Slave_Message_Control_Typ SCO_message_receive_control;   /*    4   15 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SCO_SEND_TELEGRAMME)]
            public SDDC_Slave_Message_Control_Typ[] SCO_message_send_control;
        }

        /// <summary>
        /// The full first parameter image. CharSet.Ansi here covers only this struct's own fields;
        /// nested records keep their own StructLayout settings. The first 500 bytes are kept as raw
        /// bytes, and the typed records follow in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct SMX_PARAM1_TYP
        {
            /// <summary>
            /// Raw 500-byte block; every typed field after it therefore starts 500 bytes later than
            /// in SMX_PARAM1_TYPNoHeader.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
            public byte[] Header;
            public SMX100PARAM1_HEADER_TYP smx100_param1_Header;
            public SMX100_BASIS_IO_TYP smx_basis_io;
            public SMXConfigSupervision_TYP Supervision;
            /// <summary>
            /// AchsBG, SMX31 and SMX33 are arrays of 6, 8 and 4 inline records.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_ACHSBAUGRUPPEN)]
            public SMXAchsbaugruppe_TYP[] AchsBG;
             [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SMX31)]
            public SMX31_TYP[] SMX31;
             [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SMX33)]
            public SMX33_TYP[] SMX33;
            public SMXConfigPLC_Timer_TYP PLC_Timer;
             [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_ADD6_MODULE)]
            public ADDIERER6_TYP[] addierer_06;
            public SMX100Diagnose_TYP diag100;
            public SMX100_SAFETYBUS_TYP sb;          
            public SMX100_FB_TYP fb;
            public SMX100_SDDC_TYP sddc;
            /// <summary>
            /// Nine link-table entries, 24 bytes each.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst =ANZAHL_LINK_OBJEKTE + 1)]
            public SMX100_OBJECT_LINK_TABLE[] obj_com;
            /// <summary>
            /// Nine device descriptors, 16 bytes each.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_ACHSBAUGRUPPEN+3)]
            public SMX100_DEVICEDESCRIPTOR_TYP[] device;
            /// <summary>
            /// Final reserve of 100 ushorts, 200 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public ushort[] free;

        }

        /// <summary>
        /// Same fields in the same order as SMX_PARAM1_TYP except the leading 500-byte Header, so a
        /// buffer that begins just past those 500 bytes maps onto this type directly. Any field
        /// change must be made in both structs or their offsets stop matching.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct SMX_PARAM1_TYPNoHeader
        {
           public SMX100PARAM1_HEADER_TYP smx100_param1_Header;
            public SMX100_BASIS_IO_TYP smx_basis_io;
            public SMXConfigSupervision_TYP Supervision;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_ACHSBAUGRUPPEN)]
            public SMXAchsbaugruppe_TYP[] AchsBG;
             [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SMX31)]
            public SMX31_TYP[] SMX31;
             [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_SMX33)]
            public SMX33_TYP[] SMX33;
            public SMXConfigPLC_Timer_TYP PLC_Timer;
             [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZAHL_ADD6_MODULE)]
            public ADDIERER6_TYP[] addierer_06;
            public SMX100Diagnose_TYP diag100;
            public SMX100_SAFETYBUS_TYP sb;          
            public SMX100_FB_TYP fb;
            public SMX100_SDDC_TYP sddc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst =ANZAHL_LINK_OBJEKTE + 1)]
            public SMX100_OBJECT_LINK_TABLE[] obj_com;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_ACHSBAUGRUPPEN+3)]
            public SMX100_DEVICEDESCRIPTOR_TYP[] device;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public ushort[] free;

        }

        /// <summary>
        /// Second parameter image: 128-byte header followed by the 24008-byte PLC block, 24136
        /// bytes, with no raw leading block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct SMX_PARAM2_TYP
        {
            public SMX100PARAM2_HEADER_TYP smx100_param2_Header;
            public SMX100_PLC_TYP PLC_Daten;
        }

        /// <summary>
        /// 20 bytes: the ID/flags pair and 8 reserved ushorts. The supervision block holds 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct SREF_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public ushort[] free;    /*< Reserviert */
        };

        /// <summary>
        /// 10 bytes. Two per axis module, sized by ANZAHL_SSM.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SSM_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public ushort monitoringTime;                 /*< Ueberwachungszeit */
            public ushort minRange;                       /*< minimal zulässiger Positionsbereich */
            public byte axis;                           /*< Achsenzuordnung */
            public byte free;                           /*< freies Byte */

        }

        /// <summary>
        /// Four ushorts. One per axis module, in the STO field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct STO_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public ushort Mode;                           /*< Bei ESS ESS-Typ definieren, Seite 36 */
            public ushort parameter_1;                    /*< bei ESS Verzoegerung Stillsetzen, Seite 36 */
        };

        /// <summary>
        /// 12 bytes with a one-byte char: five 2-byte fields, then Axis and free. The supervision
        /// block holds 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct ZSC_TYP
        {
            public ushort KlassenID;                      /*< Eindeutige Klassennummer */
            public ushort General_flags;                        /*< Gemeinsames Flag-Byte */
            public short Mode;  /*< Modusauswahl */
            public short Limit; /*< Grenzwert */
            public short Acc;   /*< Grenzwert */
            public char Axis;   /*< Zugeordnete Achsbaugruppe */
            public byte free;    /*< reserviert */
        }

    }
}
