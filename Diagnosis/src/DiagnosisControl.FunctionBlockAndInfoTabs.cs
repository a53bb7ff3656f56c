/*
 * Reads single bits out of a controller process image for the function-block grid, and fills or
 * clears the info tabs of the diagnosis control. A symbol address such as "NAME.n" or "NAMEk.n" is
 * split into a variable name, an optional component number and a one-based bit number. That bit is
 * then looked up in the input (PAE) or output (PAA) arrays of a compact or modular image. The
 * ShowFunctionBlock_* methods walk FBIndexes, store each result in the entry's FB.Value, show it
 * in FP_ValueColumn (blank for -1) and pass the entry to every listener in m_listeners. The other
 * Show methods copy fields of an info record into fixed rows of their grids, and the Hide methods
 * reset the value cells to "-".
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;
using static ConnectionClassLibrary.ConnectionConfig;

namespace Diagnosis
{
    public partial class DiagnosisControl : UserControl
    {
        #region GetValue
        /// <summary>
        /// Resolves a variable name, a one-based bit number and a component number to one bit of a
        /// modular image and returns what GetBitValue gives for it. Names not listed below return
        /// -1, so an unknown name looks the same to callers as a failed parse.
        /// </summary>
        private Int16 GetValue_Modular(string VarName, Int16 VarValue, Int16 Component, ConnectionClassLibrary.ConnectionConfig.ProzessabbildA_Modular_Typ PI)
        {
            Int16 Ret = -1;
            Int32 byteIndex, bitIndex, index;

            // Addresses count bits from 1, while the arrays count from 0, so VarValue 1 becomes
            // bitIndex 0.
            bitIndex = VarValue - 1;

            switch (VarName)
            {
                default:
                    Ret = -1;
                    break;
                // Input bits may run past the first byte of the component's segment, for example
                // VarValue 12 gives bitIndex 11, which is bit 3 of the byte after the segment
                // start.
                case "E":
                case "EAE":
                    byteIndex = SegmentIndex(Component, VarName) + (bitIndex / 8);    // add component segment offset
                    Ret = GetBitValue(PI.PAE.DI[byteIndex], bitIndex % 8);
                    break;
                // Output bits use a split layout: bitIndex 0 and 1 become bits 6 and 7 of the
                // segment byte, and bitIndex 2 to 9 move to the next byte from bit 0. For example
                // VarValue 3 gives that next byte, bit 0, and VarValue 10 gives its bit 7. Bit
                // indexes 10 to 199 are reduced by 104 and stay relative to the segment byte, so
                // VarValue 106 reads bit 1. Indexes of 200 and above are passed on unchanged.
                case "A":
                    byteIndex = SegmentIndex(Component, VarName);    // add component segment offset

                    if (bitIndex < 2)      bitIndex += 6;
                    else if (bitIndex < 10)
                    {
                        byteIndex++;

                        bitIndex -= 2;
                    }
                    else if (bitIndex < 200)
                    {
                        bitIndex -= 104;
                    }

                    Ret = GetBitValue(PI.PAA.DO[byteIndex], bitIndex);
                    break;
                // The AK bits start at bit 4 of the component's segment byte, so VarValue 1 reads
                // bit 4.
                case "AK":
                    bitIndex += 4;
                    byteIndex = SegmentIndex(Component, VarName);    // add component segment offset

                    Ret = GetBitValue(PI.PAA.DO[byteIndex], bitIndex);
                    break;
                // Uses the same split layout as the A case, but only for non-zero components.
                // Component 0 reads bitIndex directly in its segment byte, and no range above 9 is
                // remapped.
                case "EAA":
                    byteIndex = SegmentIndex(Component, VarName);    // add component segment offset

                    if (Component != 0)
                    {
                        if (bitIndex < 2)     bitIndex += 6;
                        else if (bitIndex < 10)
                        {
                            byteIndex++;

                            bitIndex -= 2;
                        }
                    }

                    Ret = GetBitValue(PI.PAA.DO[byteIndex], bitIndex);
                    break;
                // Reads bitIndex as it stands, relative to the segment byte, with no carry into
                // later bytes.
                case "AD":
                    byteIndex = SegmentIndex(Component, VarName);    // add component segment offset
                    Ret = GetBitValue(PI.PAA.DO[byteIndex], bitIndex);
                    break;
                // Passes a flat bit number across the whole input image rather than a byte. For
                // example, segment byte 3 and VarValue 2 give bit 25.
                case "FE":
                case "FB":
                    byteIndex = SegmentIndex(Component, VarName);    // add component segment offset
                    Ret = GetBitValue(PI.PAE, byteIndex * 8 + bitIndex);
                    break;
                // bitIndex - byteIndex * 8 is the bit within the byte, so VarValue 10 reads byte
                // 1, bit 1.
                case "MX":
                    byteIndex = bitIndex / 8;
                    Ret = GetBitValue(PI.PAA.PLCMXMerker[byteIndex], bitIndex - byteIndex * 8);
                    break;
                // Each byte of the switch arrays holds two switches, one per half byte. bitIndex /
                // 2 picks the byte, bitIndex % 2 picks the low or high half, and the added offset
                // picks the signal within it. For example, VarValue 4 gives byte 1 with base bit
                // 4, so MST_IN_C reads bit 6. Enable signals use offsets 0 to 2 in PAA, and input
                // signals use offsets 0 to 3 in PAE.
                case "MST_IN_A":
                    Ret = GetBitValue(PI.PAA.Meisterschalter_Enable[bitIndex / 2], 4 * (bitIndex % 2));
                    break;
                case "MST_IN_B":
                    Ret = GetBitValue(PI.PAA.Meisterschalter_Enable[bitIndex / 2], 4 * (bitIndex % 2) + 1);
                    break;
                case "MST_IN_C":
                    Ret = GetBitValue(PI.PAA.Meisterschalter_Enable[bitIndex / 2], 4 * (bitIndex % 2) + 2);
                    break;
                case "MST_RA":
                    Ret = GetBitValue(PI.PAE.Meisterschalter_Eingang[bitIndex / 2], 4 * (bitIndex % 2));
                    break;
                case "MST_N":
                    Ret = GetBitValue(PI.PAE.Meisterschalter_Eingang[bitIndex / 2], 4 * (bitIndex % 2) + 1);
                    break;
                case "MST_RC":
                    Ret = GetBitValue(PI.PAE.Meisterschalter_Eingang[bitIndex / 2], 4 * (bitIndex % 2) + 2);
                    break;
                case "MST_STATUS":
                    Ret = GetBitValue(PI.PAE.Meisterschalter_Eingang[bitIndex / 2], 4 * (bitIndex % 2) + 3);
                    break;
                // Uses VarValue itself rather than bitIndex. Each component owns 32 bits of
                // SCO_cmd_status starting at (Component - 1) * 32, and these enable bits sit 4
                // further on. Component 2 with VarValue 1 gives index 37, which is byte 4, bit 5.
                case "EOR_EN":
                    index = (Component - 1) * 32 + VarValue + 4;
                    Ret = GetBitValue(PI.PAA.SCO_cmd_status[index / 8], index % 8);
                    break;
                // These names, like BASE further down, always report 1 without reading the image.
                case "XDVC_IN":
                case "XDVC_OUT":
                case "XDVC_STATUS":
                case "XDVC_ERROR":
                case "XDVC_ALARM":
                    Ret = 1;
                    break;
                // Each drive group accepts two names for the same array. The plain name reads the
                // PAE state array, and the _EN form reads the matching PAA enable array. All of
                // them treat the array as a flat bit field, so VarValue 17 reads byte 2, bit 0,
                // and the component number is ignored.
                case "SAC":
                case "AMC":
                    Ret = GetBitValue(PI.PAE.DriveAMC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SAC_EN":
                case "AMC_EN":
                    Ret = GetBitValue(PI.PAA.DriveAMC_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SDI":
                case "DMC":
                    Ret = GetBitValue(PI.PAE.DriveDMC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SDI_EN":
                case "DMC_EN":
                    Ret = GetBitValue(PI.PAA.DriveDMC_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SLI":
                case "JSS":
                    Ret = GetBitValue(PI.PAE.DriveJSS[bitIndex / 8], bitIndex % 8);
                    break;
                case "SLI_EN":
                case "JSS_EN":
                    Ret = GetBitValue(PI.PAA.DriveJSS_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SEL":
                case "ELC":
                    Ret = GetBitValue(PI.PAE.DriveELC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SEL_EN":
                case "ELC_EN":
                    Ret = GetBitValue(PI.PAA.DriveELC_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SSX":
                case "ESS":
                    Ret = GetBitValue(PI.PAE.DriveESS[bitIndex / 8], bitIndex % 8);
                    break;
                case "SSX_EN":
                case "ESS_EN":
                    Ret = GetBitValue(PI.PAA.DriveESS_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SLP":
                case "OLC":
                    Ret = GetBitValue(PI.PAE.DriveOLC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SLP_EN":
                case "OLC_EN":
                    Ret = GetBitValue(PI.PAA.DriveOLC_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SLS":
                case "MSC":
                    Ret = GetBitValue(PI.PAE.DriveMSC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SLS_EN":
                case "MSC_EN":
                    Ret = GetBitValue(PI.PAA.DriveMSC_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SCA":
                case "PSC":
                    Ret = GetBitValue(PI.PAE.DrivePSC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SCA_EN":
                case "PSC_EN":
                    Ret = GetBitValue(PI.PAA.DrivePSC_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "SOS":
                case "ZSC":
                    Ret = GetBitValue(PI.PAE.DriveZSC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SOS_EN":
                case "ZSC_EN":
                    Ret = GetBitValue(PI.PAA.DriveZSC_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "PDM":
                    Ret = GetBitValue(PI.PAE.DrivePDM[bitIndex / 8], bitIndex % 8);
                    break;
                case "PDM_EN":
                    Ret = GetBitValue(PI.PAA.DrivePDM_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "DEM":
                    Ret = GetBitValue(PI.PAE.DriveDEM[bitIndex / 8], bitIndex % 8);
                    break;
                case "DEM_EN":
                    Ret = GetBitValue(PI.PAA.DriveDEM_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "ECS":
                    Ret = GetBitValue(PI.PAE.DriveECS[bitIndex / 8], bitIndex % 8);
                    break;
                case "ECS_EN":
                    Ret = GetBitValue(PI.PAA.DriveECS_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "ACS":
                    Ret = GetBitValue(PI.PAE.DriveACS[bitIndex / 8], bitIndex % 8);
                    break;
                case "ACS_EN":
                    Ret = GetBitValue(PI.PAA.DriveACS_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "ICS":
                    Ret = GetBitValue(PI.PAE.DriveICS[bitIndex / 8], bitIndex % 8);
                    break;
                case "ICS_EN":
                    Ret = GetBitValue(PI.PAA.DriveICS_EN[bitIndex / 8], bitIndex % 8);
                    break;
                // Same 32-bits-per-component scheme as EOR_EN, but without the offset of 4.
                // Commands are read from PAA and status from PAE, so component 1 with VarValue 9
                // reads byte 1, bit 1.
                case "SCO_CMD":
                    index = (Component - 1) * 32 + VarValue;
                    Ret = GetBitValue(PI.PAA.SCO_cmd_status[index / 8], index % 8);
                    break;
                case "SCO_STS":
                    index = (Component - 1) * 32 + VarValue;
                    Ret = GetBitValue(PI.PAE.SCO_status[index / 8], index % 8);
                    break;
                case "EMU":
                case "EMU0":
                    Ret = GetBitValue(PI.PAE.DriveEMU[bitIndex / 8], bitIndex % 8);
                    break;
                case "EMU_EN":
                    Ret = GetBitValue(PI.PAA.DriveEMU_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "PLCT":
                    Ret = GetBitValue(PI.PAE.PLCTimer[bitIndex / 8], bitIndex % 8);
                    break;
                case "PLCT_EN":
                    Ret = GetBitValue(PI.PAA.PLCTimer_EN[bitIndex / 8], bitIndex % 8);
                    break;
                case "MET":
                    Ret = GetBitValue(PI.PAE.StartelementTimer[bitIndex / 8], bitIndex % 8);
                    break;
                case "MEZ":
                    Ret = GetBitValue(PI.PAE.AusgangZweihandTimer[bitIndex / 8], bitIndex % 8);
                    break;
                case "MEA":
                    Ret = GetBitValue(PI.PAE.Anlauftest[bitIndex / 8], bitIndex % 8);
                    break;
                // A and B enable bits alternate, with A at VarValue * 2 - 1 and B at VarValue * 2.
                // VarValue 1 gives bits 1 and 2, and VarValue 4 gives bit 7 and then byte 1, bit
                // 0. Both use VarValue, not bitIndex.
                case "META_EN":
                    index = VarValue * 2 - 1;
                    Ret = GetBitValue(PI.PAA.EnableEingangTimer[index / 8], index % 8);
                    break;
                case "METB_EN":
                    index = VarValue * 2;
                    Ret = GetBitValue(PI.PAA.EnableEingangTimer[index / 8], index % 8);
                    break;
                case "MEZ_EN":
                    Ret = GetBitValue(PI.PAA.EnableEingangZweihandTimer[bitIndex / 8], bitIndex % 8);
                    break;
                case "MEAA_EN":
                    Ret = GetBitValue(PI.PAA.EnableAnlauftest[bitIndex / 8], bitIndex % 8);
                    break;
                case "BASE":
                    Ret = 1;
                    break;
                // Each SMMC block owns two bytes of EAE_SMMC, so block n starts at byte 2n. For
                // example, SMMC1 with VarValue 3 reads byte 2, bit 2. A bitIndex of 16 or more
                // reaches into the next block's bytes.
                case "SMMC0":
                    Ret = GetBitValue(PI.PAE.EAE_SMMC[bitIndex / 8], bitIndex % 8);
                    break;
                case "SMMC1":
                    Ret = GetBitValue(PI.PAE.EAE_SMMC[2 + bitIndex / 8], bitIndex % 8);
                    break;
                case "SMMC2":
                    Ret = GetBitValue(PI.PAE.EAE_SMMC[4 + bitIndex / 8], bitIndex % 8);
                    break;
                case "SMMC3":
                    Ret = GetBitValue(PI.PAE.EAE_SMMC[6 + bitIndex / 8], bitIndex % 8);
                    break;
                // Passes the whole enable record with a flat bit number, as in the FE case.
                case "SMMC_EN":
                    Ret = GetBitValue(PI.PAA.EAA_SMMC, bitIndex);
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// Parses a compact symbol address and resolves it through GetValue_Compact. A null image,
        /// null PAE or PAA, an empty address or an unparsable bit part each return -1 without
        /// reading anything. The name part is passed whole, because compact addresses carry no
        /// component number.
        /// </summary>
        private Int16 GetAdressState_Compact(string SymbolAdress, ConnectionClassLibrary.ConnectionConfig.ProzessabbildA_Compact_Typ PI)
        {
            Int16 Ret = -1;

            if (PI == null) return Ret;
            if (PI.PAE == null) return Ret;
            if (PI.PAA == null) return Ret;
            if (SymbolAdress.Length == 0) return Ret;

            // Trimming first means surrounding spaces neither hide the dot nor end up inside the
            // name or number.
            var SAdress = SymbolAdress.Trim();

            if (!SAdress.Contains('.')) return Ret;

            // Only the first two dot-separated parts are used, so anything after a second dot is
            // ignored.
            var SVarName = SAdress.Split('.')[0];
            var SVarValue = SAdress.Split('.')[1];

            Int16 VarValue = 0;
            switch (SVarValue)
            {
                // Symbolic suffixes map to numbers, where n_P becomes 2n + 1 and n_M becomes 2n +
                // 2. So 0_P is 1 and 2_M is 6.
                case "0_P": VarValue = (Int16)1; break;
                case "0_M": VarValue = (Int16)2; break;
                case "1_P": VarValue = (Int16)3; break;
                case "1_M": VarValue = (Int16)4; break;
                case "2_P": VarValue = (Int16)5; break;
                case "2_M": VarValue = (Int16)6; break;
                default:
                    // Any other suffix must parse as Int16. If it does not, the method returns -1
                    // instead of a bit value.
                    if (Int16.TryParse(SVarValue, out VarValue) == false) return Ret;
                    break;
            }

            return GetValue_Compact(SVarName, VarValue, PI);
        }

        /// <summary>
        /// Same parsing for the extended compact image type. The result comes from the
        /// GetValue_Compact overload for that type.
        /// </summary>
        private Int16 GetAdressState_Compact(string SymbolAdress, ConnectionClassLibrary.ConnectionConfig.ProzessabbildA_Compact_Typ_EX PI)
        {
            Int16 Ret = -1;

            if (PI == null) return Ret;
            if (PI.PAE == null) return Ret;
            if (PI.PAA == null) return Ret;
            if (SymbolAdress.Length == 0) return Ret;

            var SAdress = SymbolAdress.Trim();

            if (!SAdress.Contains('.')) return Ret;

            var SVarName = SAdress.Split('.')[0];
            var SVarValue = SAdress.Split('.')[1];

            Int16 VarValue = 0;
            switch (SVarValue)
            {
                case "0_P": VarValue = (Int16)1; break;
                case "0_M": VarValue = (Int16)2; break;
                case "1_P": VarValue = (Int16)3; break;
                case "1_M": VarValue = (Int16)4; break;
                case "2_P": VarValue = (Int16)5; break;
                case "2_M": VarValue = (Int16)6; break;
                default:
                    if (Int16.TryParse(SVarValue, out VarValue) == false) return Ret;
                    break;
            }

            return GetValue_Compact(SVarName, VarValue, PI);
        }

        /// <summary>
        /// Parses a modular symbol address and resolves it through GetValue_Modular. It has the
        /// same guards and suffix handling as the compact version, but it also takes a component
        /// number out of the name part.
        /// </summary>
        private Int16 GetAdressState_Modular(string SymbolAdress, ConnectionClassLibrary.ConnectionConfig.ProzessabbildA_Modular_Typ PI)
        {
            Int16 Ret = -1;

            if (PI == null) return Ret;
            if (PI.PAE == null) return Ret;
            if (PI.PAA == null) return Ret;
            if (SymbolAdress.Length == 0) return Ret;

            var SAdress = SymbolAdress.Trim();

            if (!SAdress.Contains('.')) return Ret;

            var SVarValue = SAdress.Split('.')[1];

            // Alpha takes the leading run of letters and Numeric the digits straight after it. For
            // example, "E12.3" gives name "E", component 12 and bit 3.
            Regex rx = new Regex(@"(?<Alpha>[a-zA-Z]*)(?<Numeric>[0-9]*)");
            var AVarValue = rx.Match(SAdress.Split('.')[0]);
            string SVarName = AVarValue.Groups["Alpha"].Value;
            Int16 VarComponent = 0;
            // The parse result is ignored, and a failed parse sets the out value to 0. So a name
            // with no digits, or with digits beyond Int16, uses component 0.
            Int16.TryParse(AVarValue.Groups["Numeric"].Value, out VarComponent);

            Int16 VarValue = 0;

            switch (SVarValue)
            {
                case "0_P": VarValue = (Int16)1; break;
                case "0_M": VarValue = (Int16)2; break;
                case "1_P": VarValue = (Int16)3; break;
                case "1_M": VarValue = (Int16)4; break;
                case "2_P": VarValue = (Int16)5; break;
                case "2_M": VarValue = (Int16)6; break;
                default:
                    if (Int16.TryParse(SVarValue, out VarValue) == false) return Ret;
                    break;
            }

            // The component is passed on, and only the cases that use SegmentIndex or the 32-bit
            // component scheme make use of it.
            return GetValue_Modular(SVarName, VarValue, VarComponent, PI);
        }
        #endregion

        /// <summary>
        /// Entries marked for removal keep their previous FB.Value, but their cell is still
        /// refreshed and their listeners are still notified. A value of -1 appears as an empty
        /// cell.
        /// </summary>
        public void ShowFunctionBlock_Compact(ConnectionClassLibrary.ConnectionConfig.ProzessabbildA_Compact_Typ PI)
        {
            foreach (var F in FBIndexes)
            {
                if (F.MarkedForRemove == false)
                    F.FB.Value = GetAdressState_Compact(F.FB.SymbolAddress, PI);

                if (F.FB.Value == -1)
                    F.row.Cells["FP_ValueColumn"].Value = "";
                else
                    F.row.Cells["FP_ValueColumn"].Value = F.FB.Value.ToString();

                // Each listener gets every entry once per refresh, including entries marked for
                // removal.
                foreach (var l in m_listeners) l.OnValueReceive(F.FB);
            }
        }

        /// <summary>
        /// Overload for the extended compact image, with the same per-entry steps.
        /// </summary>
        public void ShowFunctionBlock_Compact(ConnectionClassLibrary.ConnectionConfig.ProzessabbildA_Compact_Typ_EX PI)
        {
            foreach (var F in FBIndexes)
            {
                if (F.MarkedForRemove == false)
                    F.FB.Value = GetAdressState_Compact(F.FB.SymbolAddress, PI);

                if (F.FB.Value == -1)
                    F.row.Cells["FP_ValueColumn"].Value = "";
                else
                    F.row.Cells["FP_ValueColumn"].Value = F.FB.Value.ToString();

                foreach (var l in m_listeners) l.OnValueReceive(F.FB);
            }
        }

        /// <summary>
        /// Modular version of the refresh, with the same per-entry steps and GetAdressState_Modular
        /// as the reader.
        /// </summary>
        public void ShowFunctionBlock_Modular(ConnectionClassLibrary.ConnectionConfig.ProzessabbildA_Modular_Typ PI)
        {
            foreach (var F in FBIndexes)
            {
                if (F.MarkedForRemove == false)
                    F.FB.Value = GetAdressState_Modular(F.FB.SymbolAddress, PI);

                if (F.FB.Value == -1)
                    F.row.Cells["FP_ValueColumn"].Value = "";
                else
                    F.row.Cells["FP_ValueColumn"].Value = F.FB.Value.ToString();

                foreach (var l in m_listeners) l.OnValueReceive(F.FB);
            }
        }

        /// <summary>
        /// Sets every entry to -1 whatever its removal mark, clears its cell and notifies
        /// listeners, so they see the same empty state as a failed read.
        /// </summary>
        public void HideFunctionBlock()
        {
            foreach (var F in FBIndexes)
            {
                F.FB.Value = -1;
                F.row.Cells["FP_ValueColumn"].Value = "";

                foreach (var l in m_listeners) l.OnValueReceive(F.FB);
            }
        }

        #region init Datagrid (functions)

        /// <summary>
        /// Only data columns 1 to 4 are reset, so the channel number in column 0 stays.
        /// </summary>
        public void HideFBus()
        {
            foreach (DataGridViewRow R in FBusdataGridView.Rows)
            {
                R.Cells[1].Value = "-";
                R.Cells[2].Value = "-";
                R.Cells[3].Value = "-";
                R.Cells[4].Value = "-";
            }
        }

        /// <summary>
        /// Only column 1 holds values, so column 0 keeps its row labels.
        /// </summary>
        public void HideLogBook()
        {
            foreach (DataGridViewRow R in LogBookdataGridView.Rows)
            {
                R.Cells[1].Value = "-";
            }
        }

        public void HideFirmwareInfo()
        {
            foreach (DataGridViewRow R in FirmwareInfodataGridView.Rows)
            {
                R.Cells[1].Value = "-";
            }
        }

        public void HideSystemInfo()
        {
            foreach (DataGridViewRow R in SystemInfodataGridView.Rows)
            {
                R.Cells[1].Value = "-";
            }
        }

        public void HidePrfSmfCRCInfo()
        {
            foreach (DataGridViewRow R in PrfSmfdataGridView.Rows)
            {
                R.Cells[1].Value = "-";
            }
        }

        public void ShowSystemInfo_Compact(ConnectionClassLibrary.ConnectionConfig.SystemInfo_Compact_Typ SI)
        {
            if (SI == null) return;

            SystemInfodataGridView.Rows[0].Cells[1].Value = SI.CRC_Gesammt.ToString();
            SystemInfodataGridView.Rows[1].Cells[1].Value = SI.CRC_Config.ToString();
            SystemInfodataGridView.Rows[2].Cells[1].Value = SI.CRC_PLC.ToString();
            SystemInfodataGridView.Rows[3].Cells[1].Value = SI.UploadCount.ToString();

            if (SerialNumberVisible == true)
                SystemInfodataGridView.Rows[4].Cells[1].Value = SI.SeriellNbr.ToString();
            else
                SystemInfodataGridView.Rows[4].Cells[1].Value = FastTranslate.Translate("No Access", CLanguageID);

            SystemInfodataGridView.Rows[5].Cells[1].Value = SI.Firm_V1 + "." + SI.Firm_V2 + "." + SI.Firm_V3 + "." + SI.Firm_V4;

        }

        /// <summary>
        /// Shows the control's PrfCrc and SmfCrc members rather than values passed in.
        /// </summary>
        public void ShowPrfSmfCRCInfo()
        {
            PrfSmfdataGridView.Rows[0].Cells[1].Value = PrfCrc.ToString();
            PrfSmfdataGridView.Rows[1].Cells[1].Value = SmfCrc.ToString();
        }

        /// <summary>
        /// Uses the same six rows as the compact layout, but row 0 is set to "-" and rows 1 and 2
        /// take CRC_Config2 and CRC_PLC2.
        /// </summary>
        public void ShowSystemInfo_Modular(ConnectionClassLibrary.ConnectionConfig.SystemInfo_Modular_Typ SI)
        {
            if (SI == null) return;

            SystemInfodataGridView.Rows[0].Cells[1].Value = "-";
            SystemInfodataGridView.Rows[1].Cells[1].Value = SI.CRC_Config2.ToString();
            SystemInfodataGridView.Rows[2].Cells[1].Value = SI.CRC_PLC2.ToString();
            SystemInfodataGridView.Rows[3].Cells[1].Value = SI.UploadCount.ToString();

            if (SerialNumberVisible == true)
                SystemInfodataGridView.Rows[4].Cells[1].Value = SI.SeriellNbr.ToString();
            else
                SystemInfodataGridView.Rows[4].Cells[1].Value = FastTranslate.Translate("No Access", CLanguageID);

            SystemInfodataGridView.Rows[5].Cells[1].Value = SI.Firm_V1 + "." + SI.Firm_V2 + "." + SI.Firm_V3 + "." + SI.Firm_V4;
        }

        /// <summary>
        /// This layout needs nine rows, which moves the upload count to row 4, the serial number to
        /// row 5 and the firmware version to row 6. Rows 7 and 8 add the hardware and FPGA
        /// versions.
        /// </summary>
        public void ShowSystemInfo_SCP(ConnectionClassLibrary.ConnectionConfig.SystemInfo_SCP_Typ SI)
        {
            if (SI == null) return;

            SystemInfodataGridView.Rows[0].Cells[1].Value = SI.Restlaufzeit.ToString();
            SystemInfodataGridView.Rows[1].Cells[1].Value = SI.Temperatur.ToString();
            SystemInfodataGridView.Rows[2].Cells[1].Value = SI.CRC_Config.ToString();
            SystemInfodataGridView.Rows[3].Cells[1].Value = SI.CRC_AWL.ToString();
            SystemInfodataGridView.Rows[4].Cells[1].Value = SI.UploadCount.ToString();

            if (SerialNumberVisible == true)
                SystemInfodataGridView.Rows[5].Cells[1].Value = SI.SeriellNbr.ToString();
            else
                SystemInfodataGridView.Rows[5].Cells[1].Value = FastTranslate.Translate("No Access", CLanguageID);

            SystemInfodataGridView.Rows[6].Cells[1].Value = SI.Firm_V1 + "." + SI.Firm_V2 + "." + SI.Firm_V3 + "." + SI.Firm_V4;
            SystemInfodataGridView.Rows[7].Cells[1].Value = SI.Hardware_ver.ToString();
            SystemInfodataGridView.Rows[8].Cells[1].Value = SI.FPGA_ver.ToString();
        }

        /// <summary>
        /// Row 0 holds the system time, followed by four error entries of three rows each (error,
        /// info, time). Entry k fills rows 3k - 2 to 3k, so the grid needs thirteen rows.
        /// </summary>
        public void ShowLogBookInfo()
        {
            if (LogBook == null) return;

            LogBookdataGridView.Rows[0].Cells[1].Value = LogBook.Systemzeit.ToString();
            LogBookdataGridView.Rows[1].Cells[1].Value = LogBook.Fehler1.ToString();
            LogBookdataGridView.Rows[2].Cells[1].Value = LogBook.FehlerInfo1.ToString();
            LogBookdataGridView.Rows[3].Cells[1].Value = LogBook.Fehlerzeit1.ToString();
            LogBookdataGridView.Rows[4].Cells[1].Value = LogBook.Fehler2.ToString();
            LogBookdataGridView.Rows[5].Cells[1].Value = LogBook.FehlerInfo2.ToString();
            LogBookdataGridView.Rows[6].Cells[1].Value = LogBook.Fehlerzeit2.ToString();
            LogBookdataGridView.Rows[7].Cells[1].Value = LogBook.Fehler3.ToString();
            LogBookdataGridView.Rows[8].Cells[1].Value = LogBook.FehlerInfo3.ToString();
            LogBookdataGridView.Rows[9].Cells[1].Value = LogBook.Fehlerzeit3.ToString();
            LogBookdataGridView.Rows[10].Cells[1].Value = LogBook.Fehler4.ToString();
            LogBookdataGridView.Rows[11].Cells[1].Value = LogBook.FehlerInfo4.ToString();
            LogBookdataGridView.Rows[12].Cells[1].Value = LogBook.Fehlerzeit4.ToString();
        }

        /// <summary>
        /// Always writes eight rows, so both the grid and FBus.Data need at least eight entries.
        /// Column 0 gets the one-based channel number even when Data is null; in that case the data
        /// columns keep whatever they held.
        /// </summary>
        public void ShowFBusInfo()
        {
            if (FBus == null)
                return;

            for (Int32 i = 0; i < 8; i++)
            {
                FBusdataGridView.Rows[i].Cells[0].Value = (i + 1);

                if (FBus.Data != null)
                {
                    FBusdataGridView.Rows[i].Cells[1].Value = FBus.Data[i].FSoESA.ToString();
                    FBusdataGridView.Rows[i].Cells[2].Value = FBus.Data[i].FSoEAdr.ToString();
                    FBusdataGridView.Rows[i].Cells[3].Value = FBus.Data[i].CommFaultReasonMaster.ToString();
                    FBusdataGridView.Rows[i].Cells[4].Value = FBus.Data[i].CommFaultReasonSlave.ToString();
                }
            }
        }

        /// <summary>
        /// Row 0 shows the serial number, followed by two pairs of rows, each with a stored CRC and
        /// a calculated CRC.
        /// </summary>
        public void ShowFirmwareInfo_Modular(ConnectionClassLibrary.ConnectionConfig.FirmwareInfo_Modular_Typ FI)
        {
            if (FI == null) return;

            FirmwareInfodataGridView.Rows[0].Cells[1].Value = FI.Seriennummer.ToString();
            FirmwareInfodataGridView.Rows[1].Cells[1].Value = FI.crcA_Fram.ToString();
            FirmwareInfodataGridView.Rows[2].Cells[1].Value = FI.crcA_calculated.ToString();
            FirmwareInfodataGridView.Rows[3].Cells[1].Value = FI.crcB_Fram.ToString();
            FirmwareInfodataGridView.Rows[4].Cells[1].Value = FI.crcB_calculated.ToString();
        }

        /// <summary>
        /// Only the value column is reset, so the three CRC labels stay.
        /// </summary>
        public void HideMIRENOInfo()
        {
            foreach (DataGridViewRow R in MIRENOInfodataGridView.Rows)
            {
                R.Cells[1].Value = "-";
            }
        }

        /// <summary>
        /// The compact and modular overloads fill the same three rows from fields of the same
        /// names.
        /// </summary>
        public void ShowMIRENOInfo(ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Compact PI)
        {
            if (PI == null) return;

            MIRENOInfodataGridView.Rows[0].Cells[1].Value = PI.CRC_LDV.ToString();
            MIRENOInfodataGridView.Rows[1].Cells[1].Value = PI.CRC_PDV.ToString();
            MIRENOInfodataGridView.Rows[2].Cells[1].Value = PI.CRC_PEV.ToString();
        }

        public void ShowMIRENOInfo(ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Modular PI)
        {
            if (PI == null) return;

            MIRENOInfodataGridView.Rows[0].Cells[1].Value = PI.CRC_LDV.ToString();
            MIRENOInfodataGridView.Rows[1].Cells[1].Value = PI.CRC_PDV.ToString();
            MIRENOInfodataGridView.Rows[2].Cells[1].Value = PI.CRC_PEV.ToString();
        }

        public void HideEncoderSpeed()
        {
            foreach(DataGridViewRow R in EncPositiondataGridView.Rows)
            {
                R.Cells[1].Value = "-";
            }
        }

        /// <summary>
        /// Column 1 shows the current position and column 2 the reference in s_positionOrgA or
        /// s_positionOrgB. Column 3 shows the difference only when that reference is non-zero, for
        /// example 1500 against 1000 gives 500. With a zero reference, column 3 keeps its earlier
        /// content.
        /// </summary>
        public void ShowEncoderSpeed(ConnectionClassLibrary.ConnectionConfig.Scope_SpeedEncoder_Typ SpeedEncoder)
        {
            if (SpeedEncoder == null) return;

            EncPositiondataGridView.Rows[0].Cells[1].Value = SpeedEncoder.positionOrgA.ToString();
            EncPositiondataGridView.Rows[1].Cells[1].Value = SpeedEncoder.positionOrgB.ToString();

            EncPositiondataGridView.Rows[0].Cells[2].Value = s_positionOrgA;
            EncPositiondataGridView.Rows[1].Cells[2].Value = s_positionOrgB;

            if (s_positionOrgA != 0)
            {
                EncPositiondataGridView.Rows[0].Cells[3].Value = SpeedEncoder.positionOrgA - s_positionOrgA;
            }
            if (s_positionOrgB != 0)
            {
                EncPositiondataGridView.Rows[1].Cells[3].Value = SpeedEncoder.positionOrgB - s_positionOrgB;
            }
        }

        public void HideEncoderInterface()
        {
            foreach (DataGridViewRow R in EncInterfacedataGridView.Rows)
            {
                R.Cells[1].Value = "-";
            }
        }

        public void ShowEncoderInterface(ConnectionClassLibrary.ConnectionConfig.PicEncoderPass1s_Typ PicEncoder)
        {
            // A missing record or a missing A or B subsystem leaves the grid untouched, rather
            // than filling it half way.
            if (PicEncoder == null) return;
            if (PicEncoder.PicEncoderPass1SysA == null) return;
            if (PicEncoder.PicEncoderPass1SysB == null) return;

            // Most values fill two rows, system A then system B. Rows 4 to 6 come from system A
            // only.
            EncInterfacedataGridView.Rows[0].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.U_Diff_Treiber1.ToString();
            EncInterfacedataGridView.Rows[1].Cells[1].Value = PicEncoder.PicEncoderPass1SysB.U_Diff_Treiber1.ToString();
            EncInterfacedataGridView.Rows[2].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.U_Diff_Treiber2.ToString();
            EncInterfacedataGridView.Rows[3].Cells[1].Value = PicEncoder.PicEncoderPass1SysB.U_Diff_Treiber2.ToString();
            EncInterfacedataGridView.Rows[4].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.resFreqence.ToString();
            EncInterfacedataGridView.Rows[5].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.Zeigerlaenge.ToString();
            EncInterfacedataGridView.Rows[6].Cells[1].Value = (PicEncoder.PicEncoderPass1SysA.FormFactor / 100).ToString();
            EncInterfacedataGridView.Rows[7].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.AnalogPass1.ToString();
            EncInterfacedataGridView.Rows[8].Cells[1].Value = PicEncoder.PicEncoderPass1SysB.AnalogPass1.ToString();
            EncInterfacedataGridView.Rows[9].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.AnalogPass2.ToString();
            EncInterfacedataGridView.Rows[10].Cells[1].Value = PicEncoder.PicEncoderPass1SysB.AnalogPass2.ToString();
            EncInterfacedataGridView.Rows[11].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.AnalogFilter1.ToString();
            EncInterfacedataGridView.Rows[12].Cells[1].Value = PicEncoder.PicEncoderPass1SysB.AnalogFilter1.ToString();
            EncInterfacedataGridView.Rows[13].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.AnalogFilter2.ToString();
            EncInterfacedataGridView.Rows[14].Cells[1].Value = PicEncoder.PicEncoderPass1SysB.AnalogFilter2.ToString();
            EncInterfacedataGridView.Rows[15].Cells[1].Value = PicEncoder.PicEncoderPass1SysA.AnalogAddierer.ToString();
            EncInterfacedataGridView.Rows[16].Cells[1].Value = PicEncoder.PicEncoderPass1SysB.AnalogAddierer.ToString();
        }


        /// <summary>
        /// Alarm muting rows carry three value columns, and all three are reset.
        /// </summary>
        public void HideAlarmMuting()
        {
            foreach (DataGridViewRow R in AlarmMutingdataGridView.Rows)
            {
                R.Cells[1].Value = "-";
                R.Cells[2].Value = "-";
                R.Cells[3].Value = "-";
            }
        }

        #endregion
    }
}
