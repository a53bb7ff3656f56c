/*
 * Checks, with no connection, how DiagnosisControl turns raw process-image and alarm-muting
 * structures into values. Each test builds a control and registers function blocks with symbol
 * addresses through AddBlocks, so block i has ID i and starts at -1. It then builds
 * ConnectionConfig structures by setting chosen bytes at field offsets in a zeroed buffer, calls
 * one of the control's Show methods, and reads the Listener's values or the grid cells. Listener
 * and Grid are also used by DiagnosisControlTests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ConnectionClassLibrary;
using Diagnosis;
using Xunit;

namespace Tests.Diagnosis
{
    /// <summary>
    /// The decoding rules under the pages: symbol address to bit value (function blocks), segment
    /// index of modular components, alarm muting flags.
    /// </summary>
    public class DecodingTests
    {
        /// <summary>
        /// Values keeps only the last value per block ID, so a block that is reported twice holds
        /// its newest value. It is locked here and at the read in DiagnosisControlTests. Selected
        /// gets one entry per selection, in call order.
        /// </summary>
        internal class Listener : FunctionBlockEvent
        {
            public readonly Dictionary<int, short> Values = new Dictionary<int, short>();
            public readonly List<int> Selected = new List<int>();
            public void OnValueReceive(FunctionBlockStruct FB) { lock (Values) Values[FB.BlockID] = FB.Value; }
            public void OnSelectBlock(FunctionBlockStruct FB) { Selected.Add(FB.BlockID); }
        }

        /// <summary>A ConnectionClassLibrary structure read from zeroed bytes, with bytes set first.</summary>
        internal static T FromBytes<T>(params (int index, byte value)[] set)
        {
            // The buffer has the marshalled size of T, so indexes taken from Marshal.OffsetOf land
            // on the intended field. When one index is given twice, the later pair wins. An index
            // past the buffer throws before any memory is allocated.
            byte[] buf = new byte[Marshal.SizeOf(typeof(T))];
            foreach (var s in set) buf[s.index] = s.value;
            IntPtr p = Marshal.AllocHGlobal(buf.Length);
            Marshal.Copy(buf, 0, p, buf.Length);
            T t = (T)Marshal.PtrToStructure(p, typeof(T));
            Marshal.FreeHGlobal(p);
            return t;
        }

        /// <summary>
        /// Find searches child controls recursively and the first match is taken. A name with no
        /// match throws on the empty array, and a match that is not a DataGridView throws on the
        /// cast.
        /// </summary>
        internal static DataGridView Grid(DiagnosisControl dc, string name)
        {
            return (DataGridView)dc.Controls.Find(name, true)[0];
        }

        static Listener AddBlocks(DiagnosisControl dc, params string[] adr)
        {
            var l = new Listener();
            // The control's function block feature is activated before the listener and the blocks
            // are added. Block i gets BlockID i and Value -1, so Listener.Values[i] belongs to
            // adr[i].
            dc.ActivateFunctionBlock();
            dc.BlockValueAddListener(l);
            for (int i = 0; i < adr.Length; i++)
                dc.AddFunctionBlock(new FunctionBlockStruct { BlockID = i, SymbolAddress = adr[i], Description = adr[i], Value = -1, ConnectorCount = i });
            return l;
        }

        /// <summary>
        /// Gives the byte offset of the field within the marshalled layout, for use as an index
        /// into FromBytes.
        /// </summary>
        static int Offset<T>(string field) { return (int)Marshal.OffsetOf(typeof(T), field); }

        [Fact]
        public void CompactAddressesReadTheirBit()
        {
            var dc = new DiagnosisControl();
            // E.9 is DI16 bit 0, EMU.1_M is pole code 4 = bit 3, MX.17 is marker byte 2 bit 0.
            var l = AddBlocks(dc, "E.9", "EMU.1_M", "MX.17", "E.2");
            // DI8 is set to 0xFD, which is all bits except bit 1. E.2 reads 0 only if exactly bit
            // 1 is chosen, while a wrong bit would read 1. DriveEMU 0x08 is bit 3 and MX.17 uses
            // byte 2 of the markers, so both read 1.
            var PI = new ConnectionConfig.ProzessabbildA_Compact_Typ
            {
                PAE = FromBytes<ConnectionConfig.PAE_A_Compact_Typ>((Offset<ConnectionConfig.PAE_A_Compact_Typ>("DI16"), 0x01),
                    (Offset<ConnectionConfig.PAE_A_Compact_Typ>("DriveEMU"), 0x08), (Offset<ConnectionConfig.PAE_A_Compact_Typ>("DI8"), 0xFD)),
                PAA = FromBytes<ConnectionConfig.PAA_A_Compact_Typ>((Offset<ConnectionConfig.PAA_A_Compact_Typ>("PLCMXMerker") + 2, 0x01)),
            };
            dc.ShowFunctionBlock_Compact(PI);

            Assert.Equal(new short[] { 1, 1, 1, 0 }, new[] { l.Values[0], l.Values[1], l.Values[2], l.Values[3] });
            var g = Grid(dc, "FunctionBlockdataGridView");
            // The grid shows the same values as text, so block 0 (E.9) reads "1" and block 3 (E.2)
            // reads "0".
            Assert.Equal("1", g.Rows[0].Cells["FP_ValueColumn"].Value);
            Assert.Equal("0", g.Rows[3].Cells["FP_ValueColumn"].Value);
        }

        [Fact]
        public void UnreadableAddressesGiveNoValue()
        {
            var dc = new DiagnosisControl();
            // Past the last range, unknown name, no dot.
            var l = AddBlocks(dc, "E.17", "XYZ.1", "E1");
            var PI = new ConnectionConfig.ProzessabbildA_Compact_Typ
            {
                PAE = FromBytes<ConnectionConfig.PAE_A_Compact_Typ>(),
                PAA = FromBytes<ConnectionConfig.PAA_A_Compact_Typ>(),
            };
            dc.ShowFunctionBlock_Compact(PI);

            Assert.All(l.Values.Values, v => Assert.Equal(-1, v));
            // An address that cannot be read leaves its value cell as an empty string rather than
            // "0", even though every byte is zero.
            foreach (DataGridViewRow r in Grid(dc, "FunctionBlockdataGridView").Rows)
                Assert.Equal("", r.Cells["FP_ValueColumn"].Value);
        }

        [Fact]
        public void ModularComponentsStartAtTheirSegment()
        {
            var dc = new DiagnosisControl();
            // E1.1: input segment of component 1 starts at DI byte 8. A2.1: output segment of
            // component 2 starts at DO byte 12 and its first output is bit 6. FE1.2: flat PAE byte 89, bit 1.
            var l = AddBlocks(dc, "E1.1", "E0.1", "A2.1", "A2.2", "FE1.2");
            int di = Offset<ConnectionConfig.SP100PAE_A_Modular_Typ>("DI");
            int dout = Offset<ConnectionConfig.SP100PAA_A_Modular_Typ>("DO");
            // Byte 89 is an absolute index into the whole PAE structure, unlike the DI and DO
            // entries, which are offset from their fields. 0x40 is bit 6, so A2.1 reads 1 and
            // A2.2, the next bit, reads 0. E0.1 falls outside the set byte and reads 0.
            var PI = new ConnectionConfig.ProzessabbildA_Modular_Typ
            {
                PAE = FromBytes<ConnectionConfig.SP100PAE_A_Modular_Typ>((di + 8, 0x01), (89, 0x02)),
                PAA = FromBytes<ConnectionConfig.SP100PAA_A_Modular_Typ>((dout + 12, 0x40)),
            };
            dc.ShowFunctionBlock_Modular(PI);

            Assert.Equal(new short[] { 1, 0, 1, 0, 1 }, new[] { l.Values[0], l.Values[1], l.Values[2], l.Values[3], l.Values[4] });
        }

        [Fact]
        public void SmmcSignalsPastEightReadTheirBitInTheSecondEntry()
        {
            var dc = new DiagnosisControl();
            // SMMC1.9 is bit 0 of module 1's second entry (EAE_SMMC[3]); SMMC0.2 is bit 1 of EAE_SMMC[0].
            var l = AddBlocks(dc, "SMMC1.9", "SMMC0.2");
            // smmc + 3 addresses EAE_SMMC[3] and smmc addresses EAE_SMMC[0], so each entry is one
            // byte. 0x01 there sets bit 0 and 0x02 sets bit 1. The extended structures go through
            // the same ShowFunctionBlock_Compact call.
            int smmc = Offset<ConnectionConfig.PAE_A_Compact_Typ_ex>("EAE_SMMC");
            var PI = new ConnectionConfig.ProzessabbildA_Compact_Typ_EX
            {
                PAE = FromBytes<ConnectionConfig.PAE_A_Compact_Typ_ex>((smmc + 3, 0x01), (smmc, 0x02)),
                PAA = FromBytes<ConnectionConfig.PAA_A_Compact_Typ_ex>(),
            };
            dc.ShowFunctionBlock_Compact(PI);

            Assert.Equal(new short[] { 1, 1 }, new[] { l.Values[0], l.Values[1] });
        }

        [Fact]
        public void AlarmMutingSplitsResetCounter()
        {
            var dc = new DiagnosisControl();
            // 0x13 is shown as True and 3, and 0x05 as False and 5. The low four bits give the
            // count, and the 0x10 bit gives the flag. Row 0 is GAM1 and row 1 is GAM2. Column 3 is
            // the alarm, 7 for GAM1 and 0 for the unset GAM2_Alarm.
            dc.ShowAlarmMuting(new ConnectionConfig.GAMDiagnosis_Typ { GAM1_ResetCounter = 0x13, GAM2_ResetCounter = 0x05, GAM1_Alarm = 7 });

            var g = Grid(dc, "AlarmMutingdataGridView");
            Assert.Equal(new object[] { "True", "3", "7" }, new[] { g.Rows[0].Cells[1].Value, g.Rows[0].Cells[2].Value, g.Rows[0].Cells[3].Value });
            Assert.Equal(new object[] { "False", "5", "0" }, new[] { g.Rows[1].Cells[1].Value, g.Rows[1].Cells[2].Value, g.Rows[1].Cells[3].Value });
        }
    }
}
