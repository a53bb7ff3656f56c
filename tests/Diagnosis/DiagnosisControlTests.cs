/*
 * Runs DiagnosisControl end to end against the in-process device simulator. Rig starts a Simulator
 * on a random loopback address, connects a ConnectClass to it over TCP, hosts the control in a
 * shown form, waits for the Connected state and then clears Hold. Each test opens one tab page
 * with Page and polls with WaitFor until the page's grid shows what the simulator holds; WaitFor
 * pumps the message loop while it waits. The optional setup and pages callbacks let a test change
 * the simulator before it starts and register control features before the connection is made.
 * Dispose takes the rig down again with Hold set first.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ConnectionClassLibrary;
using DeviceSimulator;
using Diagnosis;
using Xunit;

namespace Tests.Diagnosis
{
    /// <summary>
    /// One test per page: DiagnosisControl hosted in a form, connected over TCP to the device
    /// simulator running in-process on its own 127.0.0.x address.
    /// </summary>
    public class DiagnosisControlTests
    {
        /// <summary>Simulator, connection, host form and control, set up as the main program does.</summary>
        internal sealed class Rig : IDisposable
        {
            /// <summary>
            /// Next(100, 250) gives a last octet from 100 to 249, so each rig normally gets its own
            /// simulator address.
            /// </summary>
            static readonly Random Rnd = new Random();
            public readonly Simulator Sim;
            public readonly ConnectClass CC;
            public readonly Form F;
            public readonly DiagnosisControl DC;
            readonly TabControl Tabs;

            public Rig(bool modular, Action<Simulator> setup = null, Action<DiagnosisControl> pages = null)
            {
                Sim = new Simulator(modular, IPAddress.Parse("127.0.0." + Rnd.Next(100, 250)));
                // setup runs before Start, so values such as Serial, State or Store are in place
                // before the first request arrives.
                setup?.Invoke(Sim);
                Sim.Start();
                CC = new ConnectClass(false);
                CC.Connection_Media = ConnectionConfig.Connect_Media.TCP;
                CC.IP = Sim.Address.ToString();
                DC = new DiagnosisControl(false) { Dock = DockStyle.Fill };
                DC.SetConnection = CC;
                // pages runs before the form is shown and before Connect, so listeners and
                // activated features are there from the first refresh.
                pages?.Invoke(DC);
                F = new Form { Width = 1100, Height = 600 };
                F.Controls.Add(DC);
                F.Show();
                Tabs = (TabControl)DC.Controls.Find("DiagtabControl", true)[0];
                // Connect returning true is not enough; the state is polled until it becomes
                // Connected.
                Assert.True(CC.Connect());
                Assert.True(WaitFor(() => CC.Connection_State == ConnectionConfig.Connect_State.Connected));
                DC.MaxAxis = 2;
                DC.MaxDevice = modular ? 9 : 1;
                DC.ActivatePrfSmfInfo(true);
                DC.ActivateFirmwareInfo(true);
                // Hold is cleared only after the axis and device limits are set and the info pages
                // are activated.
                DC.Hold = false;
            }

            public void Page(string name)
            {
                // Single throws unless exactly one page has that name. DoEvents lets the selection
                // handlers run before the test polls.
                Tabs.SelectedTab = Tabs.TabPages.Cast<TabPage>().Single(p => p.Name == name);
                Application.DoEvents();
            }

            public DataGridView Grid(string name) { return DecodingTests.Grid(DC, name); }

            /// <summary>
            /// Convert.ToString turns a null cell value into "", which none of the later checks
            /// accept as a value.
            /// </summary>
            public string Cell(string grid, int row, int col) { return Convert.ToString(Grid(grid).Rows[row].Cells[col].Value); }

            /// <summary>
            /// Messages are pumped about every 20 ms, so timers and grid updates on this thread can
            /// run while waiting. The condition is tested once more after the deadline, so a value
            /// that arrives at the end still counts.
            /// </summary>
            public static bool WaitFor(Func<bool> cond, int ms = 10000)
            {
                DateTime end = DateTime.Now.AddMilliseconds(ms);
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                    if (cond()) return true;
                    Thread.Sleep(20);
                }
                return cond();
            }

            public void Dispose()
            {
                // Hold is set before the connection is closed, then the form, the connection and
                // the simulator are released in turn.
                DC.Hold = true;
                CC.Disconnect();
                F.Close();
                F.Dispose();
                CC.Dispose();
                Sim.Stop();
            }
        }

        /// <summary>
        /// Accepts uppercase hex digits only. IsNumber allows one leading minus. The empty string
        /// and "-" fail both.
        /// </summary>
        static bool IsHex(string s) { return Regex.IsMatch(s, "^[0-9A-F]+$"); }
        static bool IsNumber(string s) { return Regex.IsMatch(s, "^-?[0-9]+$"); }

        [Fact]
        public void ProcessImageCompactShowsLiveBytes()
        {
            using (var r = new Rig(false))
            {
                r.Page("ProcessImgtabPage");
                var ticker = (Label)r.DC.Controls.Find("PITickerlabel", true)[0];
                // Row 15 is DI8, row 15 of the outputs DO 8.
                Assert.True(Rig.WaitFor(() => IsHex(r.Cell("PAEdataGridView", 14, 2)) && IsHex(r.Cell("PAAdataGridView", 14, 2))));
                string first = ticker.Text;
                Assert.True(Rig.WaitFor(() => ticker.Text != first));
            }
        }

        [Fact]
        public void ProcessImageModularShowsProcessData()
        {
            using (var r = new Rig(true))
            {
                r.Page("ProcessImgtabPage");
                // The statustimer switches the grids to the modular layout: 173 inputs, 297 outputs, 96 process values.
                Assert.True(Rig.WaitFor(() => r.Grid("PAEdataGridView").Rows.Count == 173 && IsNumber(r.Cell("ProcessDatadataGridView", 12, 2))));
                Assert.Equal(297, r.Grid("PAAdataGridView").Rows.Count);
                Assert.Equal("Position20 Axis:1", r.Cell("ProcessDatadataGridView", 12, 1));
            }
        }

        [Fact]
        public void SystemInfoShowsSerialAndVersion()
        {
            // Serial is set through setup, before the simulator starts. Row 4 of the system info
            // shows it, and row 5 shows the firmware parts joined by dots.
            using (var r = new Rig(false, s => s.Serial = 4711))
            {
                r.Page("SystemInfotabPage");
                Assert.True(Rig.WaitFor(() => r.Cell("SystemInfodataGridView", 4, 1) == "4711"));
                Assert.Equal(string.Join(".", r.Sim.Firmware), r.Cell("SystemInfodataGridView", 5, 1));
            }
        }

        [Fact]
        public void EncoderPositionFollowsAxisDeviceAndSnapshot()
        {
            using (var r = new Rig(true))
            {
                r.Page("EncoderPositiontabPage");
                Assert.True(Rig.WaitFor(() => IsNumber(r.Cell("EncPositiondataGridView", 0, 1))), "position");
                r.DC.AxiscomboBox.SelectedIndex = 1;
                r.DC.EncoderPosition_DevicecomboBox.SelectedIndex = 3;
                // Axis index 1 becomes access ID 2 in the simulator, while device index 3 stays 3.
                Assert.True(Rig.WaitFor(() => r.Sim.AccessID == 2 && r.Sim.ActiveDevice == 3), "axis " + r.Sim.AccessID + " device " + r.Sim.ActiveDevice);

                // Once a snapshot is taken, distance = position - snapshot on every refresh.
                var snapshot = (Button)r.DC.Controls.Find("Snapshotbutton", true)[0];
                // The button is clicked on each poll until the snapshot cell leaves "0", because a
                // click before the first position arrives gives no snapshot.
                Assert.True(Rig.WaitFor(() => { snapshot.PerformClick(); return r.Cell("EncPositiondataGridView", 0, 2) != "0"; }), "snapshot");
                Assert.True(Rig.WaitFor(() => IsNumber(r.Cell("EncPositiondataGridView", 0, 3))), "distance");
                // No messages are pumped between these three reads, so an update that runs on the
                // UI thread cannot land between them and break the subtraction.
                string pos = r.Cell("EncPositiondataGridView", 0, 1), snap = r.Cell("EncPositiondataGridView", 0, 2), dist = r.Cell("EncPositiondataGridView", 0, 3);
                Assert.Equal(long.Parse(pos) - long.Parse(snap), long.Parse(dist));
            }
        }

        [Fact]
        public void EncoderInterfaceShowsBothSystems()
        {
            using (var r = new Rig(false))
            {
                r.Page("EncoderInterfacetabPage");
                // Resolver frequency of system A is 1000 in the simulator.
                Assert.True(Rig.WaitFor(() => r.Cell("EncInterfacedataGridView", 4, 1) == "1000"));
                // The grid has 17 rows; row 4 holds the resolver frequency and row 16 a number.
                Assert.Equal(17, r.Grid("EncInterfacedataGridView").Rows.Count);
                Assert.True(IsNumber(r.Cell("EncInterfacedataGridView", 16, 1)));
            }
        }

        [Fact]
        public void MirenoInfoShowsCrcTable()
        {
            // The byte cast wraps, so the 300 bytes run 0 to 255 and then 0 to 43.
            byte[] config = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            using (var r = new Rig(false, s => { s.State = Simulator.StStop; s.Store["config"] = config; }))
            {
                r.DC.ActivateMIRENOInfo(true);
                r.Page("MIRENOInfotabPage");
                // The expected text is the low 16 bits of the CRC in decimal. For example, a CRC
                // of 0x12345678 would be shown as 22136.
                string ldv = ((ushort)Simulator.Crc32(config)).ToString();
                Assert.True(Rig.WaitFor(() => r.Cell("MIRENOInfodataGridView", 0, 1) == ldv));
            }
        }

        [Fact]
        public void AlarmMutingShowsBothGams()
        {
            using (var r = new Rig(false))
            {
                r.Page("AlarmMutingtabPage");
                // "-" is the blank value; waiting on row 1 ensures both GAM rows have been filled
                // before they are checked.
                Assert.True(Rig.WaitFor(() => r.Cell("AlarmMutingdataGridView", 1, 1) != "-"));
                for (int row = 0; row < 2; row++)
                {
                    Assert.Contains(r.Cell("AlarmMutingdataGridView", row, 1), new[] { "True", "False" });
                    Assert.True(IsNumber(r.Cell("AlarmMutingdataGridView", row, 2)) && IsNumber(r.Cell("AlarmMutingdataGridView", row, 3)));
                }
            }
        }

        [Fact]
        public void PrfSmfShowsBothCrcs()
        {
            // i * 7 is cast to a byte, so the 8808 bytes repeat with period 256.
            byte[] prf = Enumerable.Range(0, 8808).Select(i => (byte)(i * 7)).ToArray();
            using (var r = new Rig(false, s => { s.State = Simulator.StStop; s.Store["prf"] = prf; }))
            {
                // The CRC read needs the firmware version, which the system info read brings.
                r.Page("SystemInfotabPage");
                Assert.True(Rig.WaitFor(() => r.Cell("SystemInfodataGridView", 5, 1) != "-"));
                r.Page("PRFSMFtabPage");
                // The CRC is compared as a signed int, so a CRC with its top bit set is shown as a
                // negative number.
                Assert.True(Rig.WaitFor(() => r.Cell("PrfSmfdataGridView", 0, 1) == ((int)Simulator.Crc32(prf)).ToString()));
                Assert.True(IsNumber(r.Cell("PrfSmfdataGridView", 1, 1)));
            }
        }

        [Fact]
        public void FirmwareInfoIsReadFromModular()
        {
            using (var r = new Rig(true))
            {
                r.Page("FirmwareInfotabPage");
                // Rows 0 to 4 must all hold numbers before the page counts as read.
                Assert.True(Rig.WaitFor(() => Enumerable.Range(0, 5).All(i => IsNumber(r.Cell("FirmwareInfodataGridView", i, 1)))));
            }
        }

        [Fact]
        public void FunctionBlocksShowValueSelectAndRemove()
        {
            var l = new DecodingTests.Listener();
            // The listener is registered in the pages callback, before the connection is made.
            using (var r = new Rig(false, null, dc => { dc.ActivateFunctionBlock(); dc.BlockValueAddListener(l); }))
            {
                // The host hands in the eight inputs of DI8; the simulator walks one bit through it.
                for (int i = 1; i <= 8; i++)
                    r.DC.AddFunctionBlock(new FunctionBlockStruct { BlockID = i, SymbolAddress = "E." + i, Value = -1, ConnectorCount = i });
                r.Page("FunctionBlocktabPage");
                var g = r.Grid("FunctionBlockdataGridView");
                Assert.True(Rig.WaitFor(() => Enumerable.Range(0, 8).All(i => IsNumber(Convert.ToString(g.Rows[i].Cells["FP_ValueColumn"].Value)))));
                // The eight values must add up to exactly 1, so exactly one input bit is set at
                // the time of the read.
                Assert.Equal(1, Enumerable.Range(0, 8).Sum(i => int.Parse(Convert.ToString(g.Rows[i].Cells["FP_ValueColumn"].Value))));

                // OnKeyDown is protected, so it is called through reflection to simulate the key
                // on the grid.
                MethodInfo keyDown = typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                g.ClearSelection();
                g.Rows[2].Selected = true;
                keyDown.Invoke(g, new object[] { new KeyEventArgs(Keys.Return) });
                // Rows follow the order the blocks were added, so row 2 is E.3 with block ID 3.
                Assert.Equal(new[] { 3 }, l.Selected);

                g.ClearSelection();
                g.Rows[2].Selected = true;
                keyDown.Invoke(g, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal(7, g.Rows.Count);
                Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), row => (string)row.Cells[1].Value == "E.3");
                // After the delete, the listener's value for block 3 is expected to be -1. The
                // lock is the one Listener takes when storing a value.
                lock (l.Values) Assert.Equal(-1, l.Values[3]);
            }
        }

        [Fact]
        public void LogBookAndFBusForScp()
        {
            using (var r = new Rig(true, null, dc => { dc.ActivateLogBook(); dc.ActivateFBus(); }))
            {
                // The host names the device an SCP; log book and field bus are read for that type.
                r.CC.SupposedDeviceType = ConnectionConfig.Connected_Device_Type.SCP;
                r.Page("LogBooktabPage");
                // The log book has 13 rows. Row 7 of the field bus grid is labelled "8" in column
                // 0.
                Assert.True(Rig.WaitFor(() => r.Grid("LogBookdataGridView").Rows.Count == 13 && IsNumber(r.Cell("LogBookdataGridView", 0, 1))));
                r.Page("FBustabPage");
                Assert.True(Rig.WaitFor(() => IsNumber(r.Cell("FBusdataGridView", 7, 2))));
                Assert.Equal("8", r.Cell("FBusdataGridView", 7, 0));
            }
        }

        [Fact]
        public void PagesBlankOnDisconnect()
        {
            using (var r = new Rig(false))
            {
                r.Page("SystemInfotabPage");
                Assert.True(Rig.WaitFor(() => r.Cell("SystemInfodataGridView", 4, 1) != "-"));
                r.CC.Disconnect();
                // After the disconnect the system info cell goes back to "-". The process image
                // grid, whose page was never opened, shows "-" as well.
                Assert.True(Rig.WaitFor(() => r.Cell("SystemInfodataGridView", 4, 1) == "-"));
                Assert.Equal("-", r.Cell("PAEdataGridView", 0, 2));
            }
        }
    }
}
