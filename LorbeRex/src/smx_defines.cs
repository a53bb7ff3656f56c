/*
 * Gathers the numeric constants for device configuration: the cycle time, check codes,
 * configuration block IDs, per-module value ranges, bit flags and small lookup arrays. Everything
 * here is const or static, so callers read it through the type name without creating an instance.
 */
using System.Windows.Forms;


namespace LorbeRex
{
    public class smx_defines
    {
        /// <summary>
        /// The two cycle-time values must stay consistent, since 0.008 s equals 8 ms.
        /// </summary>
        public const double SMX_ZYKLUSZEIT_SEK = 0.008;
        public const double SMX_ZYKLUSZEIT_MILLISEK = 8d;

        public const int DEVICE_SMX31 = 4225;

        /// <summary>
        /// Check codes run consecutively from 1 to 27.
        /// </summary>
        public const int A_CHECK1 = 1;
        public const int A_CHECK2 = 2;
        public const int A_CHECK3 = 3;
        public const int A_CHECK4 = 4;
        public const int A_CHECK5 = 5;
        public const int A_CHECK6 = 6;
        public const int A_CHECK7 = 7;
        public const int A_CHECK8 = 8;
        public const int A_CHECK9 = 9;
        public const int A_CHECK10 = 10;
        public const int A_CHECK11 = 11;
        public const int A_CHECK12 = 12;
        public const int A_CHECK13 = 13;
        public const int A_CHECK14 = 14;
        public const int A_CHECK15 = 15;
        public const int A_CHECK16 = 16;
        public const int A_CHECK17 = 17;
        public const int A_CHECK18 = 18;
        public const int A_CHECK19 = 19;
        public const int A_CHECK20 = 20;
        public const int A_CHECK21 = 21;
        public const int A_CHECK22 = 22;
        public const int A_CHECK23 = 23;
        public const int A_CHECK24 = 24;
        public const int A_CHECK25 = 25;
        public const int A_CHECK26 = 26;
        public const int A_CHECK27 = 27;
        /// <summary>
        /// One past the last check code, 27 + 1.
        /// </summary>
        public const int A_LASTCHECK = 28;

        /// <summary>
        /// Const ints convert implicitly to ushort in these initializers because each value fits in
        /// the ushort range.
        /// </summary>
        public static ushort[] ESS_ACHSZUORDNUNG = { 0, 0, A_CHECK1, A_CHECK1 };
        public static ushort[] ELC_ACHSZUORDNUNG = { 0, A_CHECK1 };
        public static ushort[] ZSC_ACHSZUORDNUNG = { 0, A_CHECK1 };

        /// <summary>
        /// Length 2 matches DMC_ACTIVATION_LENGTH, and the next array's length 2 matches
        /// DMC_DIRECTION_LENGTH.
        /// </summary>
        public static ushort[] A_DMCActivation_TYP = { A_CHECK1, A_CHECK2 };
        public static ushort[] A_DMCDirection_TYP = { 0, A_CHECK1 };
        public static ushort[] DMC_ACHSZUORDNUNG = { 0, A_CHECK1 };

        /// <summary>
        /// Length 2 matches JSS_ACTIVATION_LENGTH, and the direction array below matches
        /// JSS_DIRECTION_LENGTH.
        /// </summary>
        public static ushort[] A_JSSActivation_TYP = { A_CHECK1, A_CHECK2 };
        public static ushort[] A_JSSDirection_TYP = { 0, A_CHECK1 };
        public static ushort[] JSS_ACHSZUORDNUNG = { 0, A_CHECK1 };

        /// <summary>
        /// Six entries, matching SMX31_EA_DEF_LENGTH.
        /// </summary>
        public static ushort[] A_SMX31_EA_Def_TYP = { A_CHECK1, A_CHECK2, A_CHECK3, A_CHECK4, A_CHECK12, A_CHECK13 };


        public const int A_MAX_ANZ_GEBERTYP = 68;

        public const int BIT_GENERAL_FLAG_MAX = 1;
        public const int BITMASKE_POS_AKTIV = 1;
        public const int GENERAL_FREE = 0;
        public const int XXX_MAX_SHORT = 32000;

        /// <summary>
        /// ID_DEVICE_DESCR and ID_ACCESS_DATA share 1000, so a switch cannot list both as separate
        /// case labels; the same holds for ID_SAFETYBUS and ID_FELDBUS at 7000.
        /// </summary>
        public const int ID_DEVICE_DESCR = 1000;
        public const int ID_ACCESS_DATA = 1000;
        public const int ID_SYSTEM = 1100;
        public const int ID_LINKTABLE = 1200;
        public const int ID_PLC = 1400;
        public const int ID_PLCTIMER = 1500;
        public const int ID_SMX31_TYP = 2100;

        public const int ID_ACHSBG = 3000;
        public const int ID_DIGITAL_TYP = 3100;
        public const int ID_ANALOG_TYP = 3200;
        public const int ID_GEBER_TYP = 3300;
        public const int ID_AXIS_TYP = 3400;
        public const int ID_ADDIERER_TYP = 3500;
        public const int ID_OUTPUT_TYP = 3800;

        /// <summary>
        /// Module IDs step by 100, from 4000 up to 5200, with ID_DEM continuing at 5300.
        /// </summary>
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

        public const int ID_SAFETYBUS = 7000;
        public const int ID_FELDBUS = 7000;

        public const int ID_DIAGNOSE = 8100;

        public const int ID_DEM = 5300;

        public const int SMXAccessData_LEVEL_MIN = 0;
        public const int SMXAccessData_LEVEL_MAX = 3;

        public const int LINK_OBJECTNAME_ANZAHL = 8;

        /// <summary>
        /// Half of XXX_MAX_SHORT; both lie below short.MaxValue, which is 32767.
        /// </summary>
        public const int XXX_H_SHORT = 16000;

        public const int EMU_ANZUGSZEIT_MIN = 8;
        public const int EMU_ANZUGSZEIT_MAX = 3000;
        /// <summary>
        /// Each default lies inside its range: 20 falls within 8 to 3000 here, and within 1 to 220
        /// for the EMU2 values below.
        /// </summary>
        public const int EMU_ANZUGSZEIT_DEF = 20;
        public const int EMU_ABFALLZEIT_MIN = 8;
        public const int EMU_ABFALLZEIT_MAX = 3000;
        public const int EMU_ABFALLZEIT_DEF = 20;
        public const int EMU_TYP_BITRUECK = 1;
        public const int EMU_TYP_BITAKT = 1;
        public const int EMU_BITTEST_SIZE = 16;

        public const int EMU2_ANZUGSZEIT_MIN = 1;
        public const int EMU2_ANZUGSZEIT_MAX = 220;
        public const int EMU2_ANZUGSZEIT_DEF = 20;
        public const int EMU2_ABFALLZEIT_MIN = 1;
        public const int EMU2_ABFALLZEIT_MAX = 220;
        public const int EMU2_ABFALLZEIT_DEF = 20;
        public const int EMU2_TYP_BITRUECK = 1;
        public const int EMU2_TYP_BITAKT = 1;
        public const int EMU2_BITTEST_SIZE = 16;

        public const int AMC_LIMITMIN_MIN = 0;
        public const int AMC_LIMITMIN_MAX = 100;
        public const int AMC_LIMITMAX_MIN = 0;
        public const int AMC_LIMITMAX_MAX = 100;
        public const int AMC_LIMITHYST_MIN = 0;
        public const int AMC_LIMITHYST_MAX = 25;
        public const int AMC_QUELLE_MIN = 1;
        public const int AMC_QUELLE_MAX = 5;
        public const int AMC_GENERAL_FLAG_MAX = 3;
        public const int AMC_MODE2 = 2;
        public const int AMC_FAKTOR_MODE1 = 1;
        public const int AMC_FAKTOR_MODE2 = 10;

        public const int PSC_MODE_MIN = 0;
        /// <summary>
        /// 511 is 0x1FF, nine bits set. The flags 1, 2, 4, 8, 16, 32, 64 and 256 together sum to
        /// 383, so every flag combination stays within this maximum.
        /// </summary>
        public const int PSC_MODE_MAX = 511;
        public const int PSC_MODE_SPEED = 1;
        public const int PSC_MODE_BESCHL = 2;
        public const int PSC_MODE_RICHTUNG = 8;
        public const int PSC_MODE_POSITION = 4;
        public const int PSC_MODE_ELC_AKTIV = 16;
        public const int PSC_MODE_OLC_AKTIV = 32;
        public const int PSC_MODE_ELC_INV_AKTIV = 64;
        public const int PSC_DIRECTION_MIN = 0;
        public const int PSC_DIRECTION_MAX = 1;
        public const int PSC_MODE_INTFILTER = 256;

        public const int ESS_TYP_MIN = 0;
        public const int ESS_TYP_MAX = 2;
        public const int ESS_TYPCURVE_MIN = 0;
        public const int ESS_TYPCURVE_MAX = 2;
        public const int ESS_SPEEDTOLERANCE_MIN = 0;
        public const int ESS_SPEEDTOLERANCE_MAX = 100;
        public const int ESS_LATENZTIME_MIN = 0;
        public const int ESS_LATENZTIME_MAX = 500;
        public const int ESS_ACC_MAX_MIN = 1;
        /// <summary>
        /// Equals XXX_H_SHORT.
        /// </summary>
        public const int ESS_ACC_MAX_MAX = 16000;
        public const int ESS_ACC_MAX_DIFF_MIN = 1;
        public const int ESS_ACC_MAX_DIFF_MAX = 1250;
        public const int ESS_MODESCURVE = 2;

        public const int ELC_TYPCURVE_MIN = 0;
        public const int ELC_TYPCURVE_MAX = 2;
        public const int ELC_LATENZTIME_MIN = 0;
        public const int ELC_LATENZTIME_MAX = 500;
        public const int ELC_MODESCURVE = 2;
        public const int OLC_DIRECTION_MIN = 0;
        public const int OLC_DIRECTION_MAX = 1;
        public const int OLC_ACTIVATION_SOURCE_MIN = 1;
        public const int OLC_ACTIVATION_SOURCE_MAX = 2;
        public const int OLC_TYPCURVE_MIN = 0;
        public const int OLC_TYPCURVE_MAX = 2;
        public const int OLC_LATENZTIME_MIN = 0;
        public const int OLC_LATENZTIME_MAX = 500;
        public const int OLC_MODE_VAL_MAX = 1;
        public const int OLC_MODESCURVE = 2;
        /// <summary>
        /// Single-bit flags 1, 2 and 4 inside the 12-bit mode range, where 4095 is 0xFFF.
        /// </summary>
        public const int ZSC_BITMASKE_GESCHW = 1;
        public const int ZSC_BITMASKE_ACC = 2;
        public const int ZSC_BITMASKE_POS = 4;
        public const int ZSC_MODE_MIN = 0;
        public const int ZSC_MODE_MAX = 4095;

        public const int MSC_BITPOSMAX = 2;
        public const int MSC_MODE_MIN = 0;
        public const int MSC_MODE_MAX = 4095;
        /// <summary>
        /// Bit 6, which lies inside the 0 to 4095 range above.
        /// </summary>
        public const int MSC_MODE_INTFILTER = 64;

        public const int DMC_LIMIT_DEF = 10;
        public const int DMC_BITPOSMAX = 1;
        public const int DMC_BITMASKE_GESCHW = 1;
        public const int DMC_BITMASKE_POS = 2;
        public const int DMC_ACTIVATION_LENGTH = 2;
        public const int DMC_DIRECTION_LENGTH = 2;
        public const int DMC_BITTEST_SIZE = 16;

        public const int JSS_ACTIVATION_LENGTH = 2;
        public const int JSS_DIRECTION_LENGTH = 2;

        public const int SMX31_EA_DEF_LENGTH = 6;
        public const int SMX31_SERIALNUMBER_MAX = 999999;
        public const int SMX31_LOGADR_MAX = 2;

        public const int PLC_LEN = 800;
        public const int PLC_TIMER_MIN = 0;
        /// <summary>
        /// 10800000 is below 0x10000000, so a timer value never reaches the mode bits.
        /// </summary>
        public const int PLC_TIMER_MAX = 10800000;
        /// <summary>
        /// Covers bits 28 to 30. Masking a word and shifting it right by 28 gives the mode number,
        /// so PLCTIMER_MODE1 is mode 1.
        /// </summary>
        public const int MASKE_PLCTIMER_MODE = 0x70000000;
        public const int PLCTIMER_MODE1 = 0x10000000;
        public const int MAX_ANZAHL_MODE_PLCTIMER = 3;
        public const int MAX_BITCOUNT_PLCTIMER = 1;
        public const int PLC_OPCODE_MIN = 0;
        public const int PLC_OPCODE_MAX = 32;

        public const int PDM_BITPOSMAX = 1;
        public const int PD_BITTEST_SIZE = 8;

        public const int ABSCHALT_TYP_EMU_MAX = 1;
        /// <summary>
        /// Equals ushort.MaxValue.
        /// </summary>
        public const int ABSCHALT_TYP_PSC_MAX = 65535;
        public const int ABSCHALT_TYP_ESS_MAX = 3;
        public const int ABSCHALT_TYP_ELC_MAX = 1;
        public const int ABSCHALT_TYP_OLC_MAX = 1;
        public const int ABSCHALT_TYP_ZSC_MAX = 1;
        /// <summary>
        /// 15 is four bits set; ABSCHALT_TYP_ESS_MAX, at 3, is two bits set.
        /// </summary>
        public const int ABSCHALT_TYP_MSC_MAX = 15;
        public const int ABSCHALT_TYP_DMC_MAX = 1;
        public const int ABSCHALT_TYP_AMC_MAX = 1;
        public const int ABSCHALT_TYP_JSS_MAX = 1;

        public const int OUTPUT_TYP_RESET = 7;
        /// <summary>
        /// 8192 is bit 13, and OUTPUT_TYP_RESET, at 7, is the low three bits.
        /// </summary>
        public const int OUTPUT_TYP_OUTDEF = 8192;

        public const int DIGITAL_INDEF_MIN = 1;
        public const int DIGITAL_INDEF_MAX = 4;
        public const int DIGITAL_RESET_ALARM_MIN = 0;
        /// <summary>
        /// 16383 is 2^14 - 1, matching the 14 bits in RESET_BITTEST_SIZE.
        /// </summary>
        public const int DIGITAL_RESET_ALARM_MAX = 16383;
        public const int RESET_BITTEST_SIZE = 14;
        public const int RESET_BITPOSMAX = 1;

        public const int ADDIERER_K_MIN = 0;
        public const int ADDIERER_K_MAX = 1000;

        /// <summary>
        /// Both analog input limits share the symmetric range from -10000 to 10000.
        /// </summary>
        public const int AIN_INMIN_MIN = -10000;
        public const int AIN_INMIN_MAX = 10000;
        public const int AIN_INMAX_MIN = -10000;
        public const int AIN_INMAX_MAX = 10000;
        public const int AIN_USCHWELLE_MAX = 100;
        public const int AIN_USCHWELLE_MIN = 0;
        public const int AIN_FILTERIN_MIN = 1;
        public const int AIN_FILTERIN_MAX = 8;
        public const int AIN_FILTEROUT_MIN = 1;
        public const int AIN_FILTEROUT_MAX = 8;

        /// <summary>
        /// Has no state to set up, since every member is const or static.
        /// </summary>
        public smx_defines()
        {
        }
    }
}
