/*
 * Turns a signal group name plus a one-based signal number into a single bit read from a compact
 * process image, using `GetBitValue` for the read. Input-side names read fields of `PI.PAE`, while
 * `_EN` names and output names read fields of `PI.PAA`. Several bytes are shared between groups at
 * fixed bit offsets, so the offset arithmetic in neighbouring cases must agree. The two
 * `GetValue_Compact` overloads hold the same mapping for their common names, and the one taking
 * the `_EX` image adds the SMMC names. `SegmentIndex` is separate: it maps a group name and
 * component number to a fixed starting offset.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using ConnectionClassLibrary;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl
	{
    /// <summary>
    /// Names sharing one case label are aliases for the same bit. An unknown name returns -1.
    /// </summary>
    private short GetValue_Compact(string VarName, short VarValue, ConnectionConfig.ProzessabbildA_Compact_Typ PI)
		{
			// The -1 default is returned whenever a ranged case takes none of its branches: "E"
			// with 17 or "E1" with 13 never assigns, so -1 comes back.
			short value = -1;
			// Byte index within the `PLCMXMerker` array, used only by the "MX" case.
			int a = 0;
			switch (VarName)
			{
			//DriveSF     1:PDM 2:PAO
			case "PDM":
				// PDM and PAO ignore `VarValue` and always read fixed bits 0 and 1 of `DriveSF`.
				value = (short)GetBitValue(PI.PAE.DriveSF, 0);
				break;
			case "PAO":
				value = (short)GetBitValue(PI.PAE.DriveSF, 1);
				break;
			//DriveEMU
			case "EMU":
				// Signal numbers are one-based, so `VarValue` 3 reads bit 2. The same `VarValue -
				// 1` conversion is used by most cases below.
				value = (short)GetBitValue(PI.PAE.DriveEMU, VarValue - 1);
				break;
			case "EMU_EN":
				value = (short)GetBitValue(PI.PAA.DriveEMU_EN, VarValue - 1);
				break;
			//DrivePSC
			case "SCA":
			case "PSC":
				value = (short)GetBitValue(PI.PAE.DrivePSC, VarValue - 1);
				break;
			case "SCA_EN":
			case "PSC_EN":
				value = (short)GetBitValue(PI.PAA.DrivePSC_EN, VarValue - 1);
				break;
			//DriveESS
			case "SSX":
			case "ESS":
				value = (short)GetBitValue(PI.PAE.DriveESS, VarValue - 1);
				break;
			case "SSX_EN":
			case "ESS_EN":
				value = (short)GetBitValue(PI.PAA.DriveESS_EN, VarValue - 1);
				break;
			//DriveBASE
			case "ECS":
				// ECS starts at bit 4 of `DriveBASE`, so `VarValue` 1 reads bit 4 and 2 reads bit
				// 5. Bit 3 belongs to ALRESET, bit 6 to ACS and bit 7 to ICS, so ECS numbers above
				// 2 reach those bits.
				value = (short)GetBitValue(PI.PAE.DriveBASE, 4 + (VarValue - 1));
				break;
			case "ECS_EN":
				// Same bit positions as ECS, but read from the output-side `DriveBASE` byte.
				value = (short)GetBitValue(PI.PAA.DriveBASE, 4 + (VarValue - 1));
				break;
			//DriveZSC
			case "SOS":
			case "ZSC":
				value = (short)GetBitValue(PI.PAE.DriveZSC, VarValue - 1);
				break;
			case "SOS_EN":
			case "ZSC_EN":
				value = (short)GetBitValue(PI.PAA.DriveZSC_EN, VarValue - 1);
				break;
			//DriveOLC
			case "SLP":
			case "OLC":
				value = (short)GetBitValue(PI.PAE.DriveOLC, VarValue - 1);
				break;
			case "SLP_EN":
			case "OLC_EN":
				value = (short)GetBitValue(PI.PAA.DriveOLC_EN, VarValue - 1);
				break;
			//DriveELC
			case "SEL":
			case "ELC":
				value = (short)GetBitValue(PI.PAE.DriveELC, VarValue - 1);
				break;
			case "SEL_EN":
			case "ELC_EN":
				value = (short)GetBitValue(PI.PAA.DriveELC_EN, VarValue - 1);
				break;
			//DriveMSC
			case "SLS":
			case "MSC":
				value = (short)GetBitValue(PI.PAE.DriveMSC, VarValue - 1);
				break;
			case "SLS_EN":
			case "MSC_EN":
				value = (short)GetBitValue(PI.PAA.DriveMSC_EN, VarValue - 1);
				break;
			//DriveDMC
			case "SDI":
			case "DMC":
				value = (short)GetBitValue(PI.PAE.DriveDMC, VarValue - 1);
				break;
			case "SDI_EN":
			case "DMC_EN":
				value = (short)GetBitValue(PI.PAA.DriveDMC_EN, VarValue - 1);
				break;
			//DriveAMC
			case "SAC":
			case "AMC":
				value = (short)GetBitValue(PI.PAE.DriveAMC, VarValue - 1);
				break;
			case "SAC_EN":
			case "AMC_EN":
				value = (short)GetBitValue(PI.PAA.DriveAMC_EN, VarValue - 1);
				break;
			//DriveJSS
			case "SLI":
			case "JSS":
				value = (short)GetBitValue(PI.PAE.DriveJSS, VarValue - 1);
				break;
			case "SLI_EN":
			case "JSS_EN":
				value = (short)GetBitValue(PI.PAA.DriveJSS_EN, VarValue - 1);
				break;
			//DriveSMF
			case "SMF":
				value = (short)GetBitValue(PI.PAE.DriveSMF, VarValue - 1);
				break;
			case "SMF_EN":
				value = (short)GetBitValue(PI.PAA.DriveSMF_EN, VarValue - 1);
				break;
			case "DO":
			case "AD0":
			case "AH0":
				// DO/AD0/AH0 start at bit 0 of `DO8`, AK0/K start at bit 4, and EAA1 signals 9 and
				// 10 use bits 6 and 7 of the same byte.
				value = (short)GetBitValue(PI.PAA.DO8, VarValue - 1);
				break;
			case "AK0":
			case "K":
				// K with `VarValue` 1 reads bit 4 of `DO8`, and K 3 reads bit 6.
				value = (short)GetBitValue(PI.PAA.DO8, 4 + (VarValue - 1));
				break;
			case "A0":
			case "O":
				value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1);
				break;
			case "E0":
			case "E":
				// Inputs 1–8 come from `DI8` and 9–16 from `DI16`. For example, input 10 gives 10
				// - 8 - 1 = bit 1 of `DI16`.
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.DI8, VarValue - 1);
				}
				else if (VarValue <= 16)
				{
					value = (short)GetBitValue(PI.PAE.DI16, VarValue - 8 - 1);
				}
				break;
			case "E1":
				// E1 inputs 9–12 occupy the low four bits of `DI32`: input 9 reads bit 0.
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.DI24, VarValue - 1);
				}
				else if (VarValue <= 12)
				{
					value = (short)GetBitValue(PI.PAE.DI32, VarValue - 8 - 1);
				}
				break;
			case "E2":
				// E2 inputs 9–12 read bits 4–7 of `DI32`, just above E1's nibble: input 9 gives 9
				// - 8 - 1 + 4 = bit 4.
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.EA2_In8, VarValue - 1);
				}
				else if (VarValue <= 12)
				{
					value = (short)GetBitValue(PI.PAE.DI32, VarValue - 8 - 1 + 4);
				}
				break;
			case "M":
				value = (short)GetBitValue(PI.PAA.PLCMerker, VarValue - 1);
				break;
			// IE 1–8 reads `PLCTimer16`, the same byte that PLCT signals 9–16 read.
			case "IE":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.PLCTimer16, VarValue - 1);
				}
				else if (VarValue <= 16)
				{
					value = (short)GetBitValue(PI.PAE.Reserve1, VarValue - 8 - 1);
				}
				break;
			case "ICS":
				value = (short)GetBitValue(PI.PAE.DriveBASE, 7);
				break;
			case "ICS_EN":
				value = (short)GetBitValue(PI.PAA.DriveBASE, 7);
				break;
			case "ACS":
				value = (short)GetBitValue(PI.PAE.DriveBASE, 6);
				break;
			case "ACS_EN":
				value = (short)GetBitValue(PI.PAA.DriveBASE, 6);
				break;
			case "MET":
				value = (short)GetBitValue(PI.PAE.StartelementTimer, VarValue - 1);
				break;
			case "MEZ":
				value = (short)GetBitValue(PI.PAE.AusgangZweihandTimer, VarValue - 1);
				break;
			case "MES":
				value = (short)GetBitValue(PI.PAE.Startelement, VarValue - 1);
				break;
			case "MEA":
				value = (short)GetBitValue(PI.PAE.Anlauftest, VarValue - 1);
				break;
			case "MX":
				// `a` selects the byte and the remainder selects the bit. For example, `VarValue`
				// 11 gives a = 10 / 8 = 1 and bit 11 - 8 - 1 = 2.
				a = (VarValue - 1) / 8;
				value = (short)GetBitValue(PI.PAA.PLCMXMerker[a], VarValue - a * 8 - 1);
				break;
			case "META_EN":
				// META_EN and METB_EN interleave in one byte, with pair n using bits 2n-2 and
				// 2n-1. `VarValue` 2 reads bit 2 for A and bit 3 for B.
				value = (short)GetBitValue(PI.PAA.EnableEingangTimer, VarValue * 2 - 2);
				break;
			case "METB_EN":
				value = (short)GetBitValue(PI.PAA.EnableEingangTimer, VarValue * 2 - 1);
				break;
			case "PLCT":
				// PLCT spans three bytes of eight signals each: signal 17 reads bit 0 of
				// `PLCTimer24`, and numbers above 24 return -1.
				if (VarValue <= 8) {
					value = (short)GetBitValue(PI.PAE.PLCTimer, VarValue - 1);
				} else if (VarValue <= 16) {
					value = (short)GetBitValue(PI.PAE.PLCTimer16, VarValue - 8 - 1);
				} else if (VarValue <= 24) {
					value = (short)GetBitValue(PI.PAE.PLCTimer24, VarValue - 16 - 1);
				}
				break;
			case "PLCT_EN":
				// The enable bits use the same three-byte split as PLCT, read from the output
				// image.
				if (VarValue <= 8) {
					value = (short)GetBitValue(PI.PAA.PLCTimer_EN, VarValue - 1);
				} else if (VarValue <= 16) {
					value = (short)GetBitValue(PI.PAA.PLCTimer16_EN, VarValue - 8 - 1);
				} else if (VarValue <= 24) {
					value = (short)GetBitValue(PI.PAA.PLCTimer24_EN, VarValue - 16 - 1);
				}
				break;
			case "MEZ_EN":
				value = (short)GetBitValue(PI.PAA.EnableEingangZweihandTimer, VarValue - 1);
				break;
			case "MES_EN":
				value = (short)GetBitValue(PI.PAA.EnableStartelement, VarValue - 1);
				break;
			case "MEAA_EN":
				value = (short)GetBitValue(PI.PAA.EnableAnlauftest, VarValue - 1);
				break;
			//DriveBASE
			case "ALRESET":
				// ALRESET reads a fixed bit and ignores `VarValue`.
				value = (short)GetBitValue(PI.PAE.DriveBASE, 3);
				break;
			case "A1":
				// `HW_Output` is shared. A0/O start at bit 0, A1 at bit 2, A2 at bit 4, and EAA2
				// signals 9–10 take bits 6–7. A1 with `VarValue` 1 reads bit 2.
				value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1 + 2);
				break;
			case "A2":
				value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1 + 4);
				break;
			case "EAE1":
				if (VarValue <= 8)
				{
					// EAE1 1–8 reads `EA_IN8`, and 9–10 read bits 0–1 of `EA_IN16`.
					value = (short)GetBitValue(PI.PAE.EA_IN8, VarValue - 1);
				}
				else if (VarValue <= 10)
				{
					value = (short)GetBitValue(PI.PAE.EA_IN16, VarValue - 8 - 1);
				}
				break;
			case "EAE2":
				if (VarValue <= 6)
				{
					// EAE2 1–6 continues in `EA_IN16` at bits 2–7, after EAE1's two bits: signal 1
					// reads bit 2.
					value = (short)GetBitValue(PI.PAE.EA_IN16, VarValue - 1 + 2);
				}
				else if (VarValue <= 10)
				{
					// EAE2 7–10 move to `DriveTTS` bits 0–3: signal 7 gives 7 - 1 - 6 = bit 0.
					value = (short)GetBitValue(PI.PAE.DriveTTS, VarValue - 1 - 6);
				}
				break;
			case "EAA1":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAA.EAA1_8, VarValue - 1);
				}
				else if (VarValue <= 10)
				{
					// EAA1 9 gives 9 - 1 - 2 = bit 6 of `DO8`, and 10 gives bit 7.
					value = (short)GetBitValue(PI.PAA.DO8, VarValue - 1 - 2);
				}
				break;
			case "EAA2":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAA.EAA2_8, VarValue - 1);
				}
				else if (VarValue <= 10)
				{
					// EAA2 9 gives 9 - 1 - 8 + 6 = bit 6 of `HW_Output`, and 10 gives bit 7.
					value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1 - 8 + 6);
				}
				break;
			default:
				value = -1;
				break;
			}
			return value;
		}
    /// <summary>
    /// Overload for the `_EX` image. It repeats every name and offset of the first overload and
    /// adds SMMC0–SMMC3 and SMMC_EN, so an edit to a shared name has to be made in both.
    /// </summary>
    private short GetValue_Compact(string VarName, short VarValue, ConnectionConfig.ProzessabbildA_Compact_Typ_EX PI)
		{
			// As in the first overload, -1 stays in place for unknown names and for ranged cases
			// whose branches are all skipped.
			short value = -1;
			int a = 0;
			switch (VarName)
			{
			//DriveSF     1:PDM 2:PAO
			case "PDM":
				// PDM and PAO read fixed bits 0 and 1 of `DriveSF`, whatever `VarValue` holds.
				value = (short)GetBitValue(PI.PAE.DriveSF, 0);
				break;
			case "PAO":
				value = (short)GetBitValue(PI.PAE.DriveSF, 1);
				break;
			//DriveEMU
			case "EMU":
				value = (short)GetBitValue(PI.PAE.DriveEMU, VarValue - 1);
				break;
			case "EMU_EN":
				value = (short)GetBitValue(PI.PAA.DriveEMU_EN, VarValue - 1);
				break;
			//DrivePSC
			case "SCA":
			case "PSC":
				value = (short)GetBitValue(PI.PAE.DrivePSC, VarValue - 1);
				break;
			case "SCA_EN":
			case "PSC_EN":
				value = (short)GetBitValue(PI.PAA.DrivePSC_EN, VarValue - 1);
				break;
			//DriveESS
			case "SSX":
			case "ESS":
				value = (short)GetBitValue(PI.PAE.DriveESS, VarValue - 1);
				break;
			case "SSX_EN":
			case "ESS_EN":
				value = (short)GetBitValue(PI.PAA.DriveESS_EN, VarValue - 1);
				break;
			//DriveBASE
			case "ECS":
				// ECS starts at bit 4 of `DriveBASE` here too: `VarValue` 2 reads bit 5.
				value = (short)GetBitValue(PI.PAE.DriveBASE, 4 + (VarValue - 1));
				break;
			case "ECS_EN":
				value = (short)GetBitValue(PI.PAA.DriveBASE, 4 + (VarValue - 1));
				break;
			//DriveZSC
			case "SOS":
			case "ZSC":
				value = (short)GetBitValue(PI.PAE.DriveZSC, VarValue - 1);
				break;
			case "SOS_EN":
			case "ZSC_EN":
				value = (short)GetBitValue(PI.PAA.DriveZSC_EN, VarValue - 1);
				break;
			//DriveOLC
			case "SLP":
			case "OLC":
				value = (short)GetBitValue(PI.PAE.DriveOLC, VarValue - 1);
				break;
			case "SLP_EN":
			case "OLC_EN":
				value = (short)GetBitValue(PI.PAA.DriveOLC_EN, VarValue - 1);
				break;
			//DriveELC
			case "SEL":
			case "ELC":
				value = (short)GetBitValue(PI.PAE.DriveELC, VarValue - 1);
				break;
			case "SEL_EN":
			case "ELC_EN":
				value = (short)GetBitValue(PI.PAA.DriveELC_EN, VarValue - 1);
				break;
			//DriveMSC
			case "SLS":
			case "MSC":
				value = (short)GetBitValue(PI.PAE.DriveMSC, VarValue - 1);
				break;
			case "SLS_EN":
			case "MSC_EN":
				value = (short)GetBitValue(PI.PAA.DriveMSC_EN, VarValue - 1);
				break;
			//DriveDMC
			case "SDI":
			case "DMC":
				value = (short)GetBitValue(PI.PAE.DriveDMC, VarValue - 1);
				break;
			case "SDI_EN":
			case "DMC_EN":
				value = (short)GetBitValue(PI.PAA.DriveDMC_EN, VarValue - 1);
				break;
			//DriveAMC
			case "SAC":
			case "AMC":
				value = (short)GetBitValue(PI.PAE.DriveAMC, VarValue - 1);
				break;
			case "SAC_EN":
			case "AMC_EN":
				value = (short)GetBitValue(PI.PAA.DriveAMC_EN, VarValue - 1);
				break;
			//DriveJSS
			case "SLI":
			case "JSS":
				value = (short)GetBitValue(PI.PAE.DriveJSS, VarValue - 1);
				break;
			case "SLI_EN":
			case "JSS_EN":
				value = (short)GetBitValue(PI.PAA.DriveJSS_EN, VarValue - 1);
				break;
			//DriveSMF
			case "SMF":
				value = (short)GetBitValue(PI.PAE.DriveSMF, VarValue - 1);
				break;
			case "SMF_EN":
				value = (short)GetBitValue(PI.PAA.DriveSMF_EN, VarValue - 1);
				break;
			case "DO":
			case "AD0":
			case "AH0":
				// `DO8` is shared with K/AK0 (from bit 4) and EAA1 9–10 (bits 6–7).
				value = (short)GetBitValue(PI.PAA.DO8, VarValue - 1);
				break;
			case "AK0":
			case "K":
				value = (short)GetBitValue(PI.PAA.DO8, 4 + (VarValue - 1));
				break;
			case "A0":
			case "O":
				value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1);
				break;
			case "E0":
			case "E":
				// E 1–8 reads `DI8` and 9–16 reads `DI16`: input 12 reads bit 3 of `DI16`.
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.DI8, VarValue - 1);
				}
				else if (VarValue <= 16)
				{
					value = (short)GetBitValue(PI.PAE.DI16, VarValue - 8 - 1);
				}
				break;
			case "E1":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.DI24, VarValue - 1);
				}
				else if (VarValue <= 12)
				{
					value = (short)GetBitValue(PI.PAE.DI32, VarValue - 8 - 1);
				}
				break;
			case "E2":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.EA2_In8, VarValue - 1);
				}
				else if (VarValue <= 12)
				{
					// E2 9–12 reads the upper nibble of `DI32`, which it shares with E1 9–12 in
					// the lower nibble.
					value = (short)GetBitValue(PI.PAE.DI32, VarValue - 8 - 1 + 4);
				}
				break;
			case "M":
				value = (short)GetBitValue(PI.PAA.PLCMerker, VarValue - 1);
				break;
			case "IE":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.PLCTimer16, VarValue - 1);
				}
				else if (VarValue <= 16)
				{
					value = (short)GetBitValue(PI.PAE.Reserve1, VarValue - 8 - 1);
				}
				break;
			case "ICS":
				value = (short)GetBitValue(PI.PAE.DriveBASE, 7);
				break;
			case "ICS_EN":
				value = (short)GetBitValue(PI.PAA.DriveBASE, 7);
				break;
			case "ACS":
				value = (short)GetBitValue(PI.PAE.DriveBASE, 6);
				break;
			case "ACS_EN":
				value = (short)GetBitValue(PI.PAA.DriveBASE, 6);
				break;
			case "MET":
				value = (short)GetBitValue(PI.PAE.StartelementTimer, VarValue - 1);
				break;
			case "MEZ":
				value = (short)GetBitValue(PI.PAE.AusgangZweihandTimer, VarValue - 1);
				break;
			case "MES":
				value = (short)GetBitValue(PI.PAE.Startelement, VarValue - 1);
				break;
			case "MEA":
				value = (short)GetBitValue(PI.PAE.Anlauftest, VarValue - 1);
				break;
			case "MX":
				// Same byte and bit split as the first overload: `VarValue` 17 gives a = 2 and bit
				// 0.
				a = (VarValue - 1) / 8;
				value = (short)GetBitValue(PI.PAA.PLCMXMerker[a], VarValue - a * 8 - 1);
				break;
			case "META_EN":
				// Pair n of the timer enables uses bits 2n-2 and 2n-1: `VarValue` 3 gives bits 4
				// and 5.
				value = (short)GetBitValue(PI.PAA.EnableEingangTimer, VarValue * 2 - 2);
				break;
			case "METB_EN":
				value = (short)GetBitValue(PI.PAA.EnableEingangTimer, VarValue * 2 - 1);
				break;
			case "PLCT":
				// Each `PLCTimer` byte holds eight signals: signal 20 reads bit 3 of `PLCTimer24`.
				if (VarValue <= 8) {
					value = (short)GetBitValue(PI.PAE.PLCTimer, VarValue - 1);
				} else if (VarValue <= 16) {
					value = (short)GetBitValue(PI.PAE.PLCTimer16, VarValue - 8 - 1);
				} else if (VarValue <= 24) {
					value = (short)GetBitValue(PI.PAE.PLCTimer24, VarValue - 16 - 1);
				}
				break;
			case "PLCT_EN":
				if (VarValue <= 8) {
					value = (short)GetBitValue(PI.PAA.PLCTimer_EN, VarValue - 1);
				} else if (VarValue <= 16) {
					value = (short)GetBitValue(PI.PAA.PLCTimer16_EN, VarValue - 8 - 1);
				} else if (VarValue <= 24) {
					value = (short)GetBitValue(PI.PAA.PLCTimer24_EN, VarValue - 16 - 1);
				}
				break;
			case "MEZ_EN":
				value = (short)GetBitValue(PI.PAA.EnableEingangZweihandTimer, VarValue - 1);
				break;
			case "MES_EN":
				value = (short)GetBitValue(PI.PAA.EnableStartelement, VarValue - 1);
				break;
			case "MEAA_EN":
				value = (short)GetBitValue(PI.PAA.EnableAnlauftest, VarValue - 1);
				break;
			//DriveBASE
			case "ALRESET":
				value = (short)GetBitValue(PI.PAE.DriveBASE, 3);
				break;
			case "A1":
				// A1 reads from bit 2 and A2 from bit 4 of `HW_Output`, after A0's bits 0–1.
				value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1 + 2);
				break;
			case "A2":
				value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1 + 4);
				break;
			case "EAE1":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAE.EA_IN8, VarValue - 1);
				}
				else if (VarValue <= 10)
				{
					value = (short)GetBitValue(PI.PAE.EA_IN16, VarValue - 8 - 1);
				}
				break;
			case "EAE2":
				if (VarValue <= 6)
				{
					// EAE2 1–6 continues after EAE1's two bits in `EA_IN16`, and 7–10 switch to
					// `DriveTTS` from bit 0.
					value = (short)GetBitValue(PI.PAE.EA_IN16, VarValue - 1 + 2);
				}
				else if (VarValue <= 10)
				{
					value = (short)GetBitValue(PI.PAE.DriveTTS, VarValue - 1 - 6);
				}
				break;
			case "EAA1":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAA.EAA1_8, VarValue - 1);
				}
				else if (VarValue <= 10)
				{
					value = (short)GetBitValue(PI.PAA.DO8, VarValue - 1 - 2);
				}
				break;
			case "EAA2":
				if (VarValue <= 8)
				{
					value = (short)GetBitValue(PI.PAA.EAA2_8, VarValue - 1);
				}
				else if (VarValue <= 10)
				{
					// EAA2 10 gives 10 - 1 - 8 + 6 = bit 7 of `HW_Output`.
					value = (short)GetBitValue(PI.PAA.HW_Output, VarValue - 1 - 8 + 6);
				}
				break;
			//SMMC
			case "SMMC0":
				a = (VarValue - 1) / 8;
				// Each SMMC channel k owns two consecutive bytes of `EAE_SMMC`, starting at byte
				// 2k. `VarValue` 1–8 selects the first byte and 9–16 the second.
				value = (short)GetBitValue(PI.PAE.EAE_SMMC[a], VarValue - a * 8 - 1);
				break;
			case "SMMC1":
				a = (VarValue - 1) / 8;
				// SMMC1 with `VarValue` 10 gives a = 1, byte 1 + 2 = 3, bit 10 - 8 - 1 = 1.
				value = (short)GetBitValue(PI.PAE.EAE_SMMC[a + 2], VarValue - a * 8 - 1);
				break;
			case "SMMC2":
				a = (VarValue - 1) / 8;
				value = (short)GetBitValue(PI.PAE.EAE_SMMC[a + 4], VarValue - a * 8 - 1);
				break;
			case "SMMC3":
				a = (VarValue - 1) / 8;
				value = (short)GetBitValue(PI.PAE.EAE_SMMC[a + 6], VarValue - a * 8 - 1);
				break;
			case "SMMC_EN":
				// All SMMC enable bits come from the single output byte `EAA_SMMC`, with no
				// channel offset.
				value = (short)GetBitValue(PI.PAA.EAA_SMMC, VarValue - 1);
				break;
			default:
				value = -1;
				break;
			}
			return value;
		}
    /// <summary>
    /// Returns a fixed starting offset for a component number (0–8) within a named group. Component
    /// numbers outside 0–8, and unrecognised names, fall through with 0, which is the same value
    /// that component 0 of the E and A groups returns.
    /// </summary>
    private int SegmentIndex(int Component, string Name)
		{
			int value = 0;
			// The name is upper-cased first, so matching ignores case. A null name throws
			// `NullReferenceException` here.
			switch (Name.ToUpper()) {
			case "E":
			case "EAE":
				switch (Component) {
				case 0:
					value = 0;
					break;
				case 1:
					// After component 0 at offset 0 and component 1 at 8, offsets rise by 3. For
					// example, component 4 gives 8 + 3 × 3 = 17.
					value = 8;
					break;
				case 2:
					value = 11;
					break;
				case 3:
					value = 14;
					break;
				case 4:
					value = 17;
					break;
				case 5:
					value = 20;
					break;
				case 6:
					value = 23;
					break;
				case 7:
					value = 26;
					break;
				case 8:
					value = 29;
					break;
				}
				break;
			case "A":
			case "AD":
			case "AK":
			case "EAA":
				switch (Component) {
				case 0:
					value = 0;
					break;
				case 1:
					// In this group offsets rise by 4 after component 1: component 3 gives 8 + 2 ×
					// 4 = 16, and component 8 gives 36.
					value = 8;
					break;
				case 2:
					value = 12;
					break;
				case 3:
					value = 16;
					break;
				case 4:
					value = 20;
					break;
				case 5:
					value = 24;
					break;
				case 6:
					value = 28;
					break;
				case 7:
					value = 32;
					break;
				case 8:
					value = 36;
					break;
				}
				break;
			case "FE":
			case "FB":
				switch (Component) {
				case 0:
					// Component 0 of FE/FB maps to 172, outside the run used by the other
					// components. Components 1–8 start at 89 and step by 3: component 2 gives 92
					// and component 8 gives 110.
					value = 172;
					break;
				case 1:
					value = 89;
					break;
				case 2:
					value = 92;
					break;
				case 3:
					value = 95;
					break;
				case 4:
					value = 98;
					break;
				case 5:
					value = 101;
					break;
				case 6:
					value = 104;
					break;
				case 7:
					value = 107;
					break;
				case 8:
					value = 110;
					break;
				}
				break;
			}
			return value;
		}
	}
}
