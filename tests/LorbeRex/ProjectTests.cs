/*
 * Writes compact and modular project files into a fresh temporary directory, opens them through
 * Device.Init, a marshalled copy of the configuration image and DataClass.XMLParser, then checks
 * the decoded parameters, the tree and which elements and parameters are left out. The modular
 * tests also connect a DataClass to a device simulator on a random loopback address and run lock,
 * send and recover on it. State is shared through statics such as Device.Cfg, Device.SMX,
 * Device.OrgCfg and Config.FormCase, which is why the class sits in a shared xUnit collection.
 * Each test first calls ProgramDir.Run and stops at once when it returns false.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using ConnectionClassLibrary;
using DeviceSimulator;
using LorbeRex;
using Xunit;
using static ConnectionClassLibrary.ConnectionConfig;

namespace LorbeRexTests
{
    /// <summary>
    /// Opening a compact and a modular project the way Main and DialogForm.InitLoad do it:
    /// Device.Init reads the files, the configuration is decoded into the device structure and
    /// DataClass.XMLParser builds the tree and the parameters from the descriptor XML.
    /// The project files are made here from the descriptor XMLs beside the program.
    /// A modular project so opened is then locked on the device simulator (Validation > Lock Configuration).
    /// </summary>
    [Collection("LorbeRex static state")]
    public class ProjectTests : IDisposable
    {
        private const int HeaderLength = 500;
        private readonly string dir;

        public ProjectTests()
        {
            // xUnit builds a new instance for every test, so each test gets its own directory and
            // files from one test never reach another.
            dir = Path.Combine(Path.GetTempPath(), "LorbeRexProjectTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // FormCase is static, so this value also holds for whatever runs after these tests in
            // the same process.
            Config.FormCase = Config.ShowingCase.Export;
        }

        public void Dispose()
        {
            // The recursive delete also removes the program file written beside the modular
            // configuration.
            Directory.Delete(dir, true);
        }

        // configuration image: header, every General_flags bit of the descriptor set, given values (offset after header, bytes)
        private static byte[] MakeConfiguration(string descriptor, int size, params (int offset, byte[] bytes)[] values)
        {
            // The image is the 500-byte header followed by zeroed configuration bytes up to the
            // given size.
            byte[] cfg = new byte[size];
            // The 34 header bytes come first and bytes 34 to 499 are filled with spaces.
            byte[] header = System.Text.Encoding.ASCII.GetBytes("<Header><Name>Test</Name></Header>");
            for (int i = 0; i < HeaderLength; i++)
                cfg[i] = i < header.Length ? header[i] : (byte)' ';
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, descriptor));
            // Bit 0 of the byte at 500 + ByteOffs is set for each General_flags element that has a
            // ByteOffs child, so every element of the descriptor starts out included. A ByteOffs
            // beyond the size throws.
            foreach (XmlNode flags in doc.GetElementsByTagName("General_flags"))
                if (flags["ByteOffs"] != null)
                    cfg[HeaderLength + int.Parse(flags["ByteOffs"].InnerText)] |= 1;
            // The given values are copied after the flags, so a value can overwrite a flag byte.
            // For example, (24, {3}) stores 3 at index 524, in BitConverter's byte order for
            // numbers.
            foreach (var v in values)
                v.bytes.CopyTo(cfg, HeaderLength + v.offset);
            return cfg;
        }

        private static DataClass Open(Device device, TreeView tree)
        {
            // Init must succeed, because the structure and the tree below are built from what it
            // loaded.
            Assert.True(device.Init());
            DataClass data = new DataClass(device, null);
            // Pinning keeps the garbage collector from moving Device.Cfg while PtrToStructure
            // reads from its address. The result is a new structure, so later changes to Cfg don't
            // reach it.
            GCHandle pin = GCHandle.Alloc(Device.Cfg, GCHandleType.Pinned);
            // The device type picks both the structure layout and the Compact or Modular flag of
            // the DataClass.
            if (device.Device_Type == Connected_Device_Type.Compact)
            {
                Device.SMX = (smx_cfg.SMXTransfer_TYP)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP));
                data.CompactCase = true;
            }
            else
            {
                Device.SMX100 = (smx100_cfg.SMX_PARAM1_TYP)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(smx100_cfg.SMX_PARAM1_TYP));
                data.ModularCase = true;
            }
            pin.Free();
            // The tree is filled from the descriptor document that Init loaded, not from the files
            // written by the test.
            data.XMLParser(device.LorbeRex_mireno_xml_org.DocumentElement, tree.Nodes);
            return data;
        }

        private static DataClass.Parameter Find(System.Collections.Generic.List<DataClass.Parameter> list, string function, string name)
        {
            // Returns the first match, or null when the parameter was not built.
            return list.FirstOrDefault(p => p.Function == function && p.Name == name);
        }

        [Fact]
        public void OpenCompactProject_ShowsItsParameters()
        {
            if (!ProgramDir.Run(this, nameof(OpenCompactProject_ShowsItsParameters)))
                return;
            // MSC-1 speed limit 1500 on axis 0 with speed factor 5; timer 1 = 125 cycles, timer 3 = 0
            string file = Path.Combine(dir, "test.CFD");
            // Speed 1500 at 806 with factor 5 at 1236 should read back as 1500 / 5 = 300.
            File.WriteAllBytes(file, MakeConfiguration("MIRENO_Compact.xml", 5964,
                (806, BitConverter.GetBytes((short)1500)),
                (1236, BitConverter.GetBytes(5)),
                (1960, BitConverter.GetBytes(125))));
            Device device = new Device { Device_Type = Connected_Device_Type.Compact, Standalone = true, inputFilename = file };
            TreeView tree = new TreeView();

            DataClass data = Open(device, tree);

            Assert.Equal(new[] { "Supervision", "AchsBG", "Timer", "Configuration" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray());
            Assert.Equal(300, Find(data.Supervision.TotalParameters, "MSC", "SpeedMax").Val);
            Assert.Equal(1000, Find(data.Timer.TotalParameters, "Timer", "T1").Val);
            // The timer whose raw value stays 0 must not appear as a parameter at all.
            Assert.Null(Find(data.Timer.TotalParameters, "Timer", "T3"));
            Assert.Equal(2, data.AchsBG.AxisCount);
        }

        [Fact]
        public void OpenModularProject_ShowsItsParameters()
        {
            if (!ProgramDir.Run(this, nameof(OpenModularProject_ShowsItsParameters)))
                return;
            // module 0 axis 0: position factor 10; PSC-1 maximum position 250000 on axis 0
            string file = Path.Combine(dir, "test.CFD100CONF1");
            // Maximum position 250000 at 260 with position factor 10 at 6836 should read back as
            // 250000 / 10 = 25000.
            File.WriteAllBytes(file, MakeConfiguration("MIRENO_Modular.xml", 16276,
                (6836, BitConverter.GetBytes(10)),
                (260, BitConverter.GetBytes(250000)),
                (15444, new byte[] { 8 })));
            // The program file must have this exact name next to the configuration file; its
            // length is checked against ProgBuffer.
            File.WriteAllBytes(Path.Combine(dir, "test.CFD100PROG1"), new byte[24636]);
            Device device = new Device { Device_Type = Connected_Device_Type.Modular, Standalone = true, inputFilename = file };
            TreeView tree = new TreeView();

            DataClass data = Open(device, tree);

            Assert.Equal(24636, device.ProgBuffer.Length);
            Assert.Equal(25000, Find(data.Supervision.TotalParameters, "PSC", "Maxposval").Val);
            Assert.Equal(4, data.AchsBG.AxisCount);
            Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Name == "AchsBG");
        }

        [Fact]
        public void AccelerationLimit_SavesTheTopOfItsShownRange()
        {
            if (!ProgramDir.Run(this, nameof(AccelerationLimit_SavesTheTopOfItsShownRange)))
                return;
            string file = Path.Combine(dir, "test.CFD");
            File.WriteAllBytes(file, MakeConfiguration("MIRENO_Compact.xml", 5964));
            Device device = new Device { Device_Type = Connected_Device_Type.Compact, Standalone = true, inputFilename = file };
            DataClass.Parameter acc = Find(Open(device, new TreeView()).Supervision.TotalParameters, "MSC", "AccMax");

            // what the grid's end of edit does with a value inside the shown range
            acc.Val = acc.MaxVal;
            // Save followed by LoadValue and DecodeParamValue takes the value through the raw
            // image and back, so any loss in scaling shows as a difference from MaxVal.
            acc.Save();
            acc.LoadValue(Device.Cfg);
            acc.DecodeParamValue(Device.Cfg, false, false);

            // With a range of 0 the round trip would pass trivially, so a positive top is required
            // first.
            Assert.True(acc.MaxVal > 0);
            Assert.Equal(acc.MaxVal, acc.Val);
        }

        [Fact]
        public void ElementWithoutGeneralFlag_IsLeftOut()
        {
            if (!ProgramDir.Run(this, nameof(ElementWithoutGeneralFlag_IsLeftOut)))
                return;
            // the descriptor's flag of DEM-1 cleared: the Configuration category keeps only Device
            string file = Path.Combine(dir, "test.CFD");
            byte[] cfg = MakeConfiguration("MIRENO_Compact.xml", 5964);
            // The whole byte is zeroed, which clears the flag bit that MakeConfiguration set for
            // DEM-1.
            cfg[HeaderLength + 2058] = 0;
            File.WriteAllBytes(file, cfg);
            Device device = new Device { Device_Type = Connected_Device_Type.Compact, Standalone = true, inputFilename = file };

            DataClass data = Open(device, new TreeView());

            Assert.Equal(new[] { "Device" }, data.Configuration.Elements.Select(e => e.Name).ToArray());
        }

        [Fact]
        public void ConditionalParameter_ShownOnlyWhenItsBitIsSet()
        {
            if (!ProgramDir.Run(this, nameof(ConditionalParameter_ShownOnlyWhenItsBitIsSet)))
                return;
            // FastChannel (bit 0 of DeviceConfig) is used only when bit 1 of that byte is set
            string file = Path.Combine(dir, "test.CFD");
            // A byte value of 3 sets bits 0 and 1, so FastChannel is present with value 1. The
            // later value 1 sets only bit 0, and the parameter disappears.
            File.WriteAllBytes(file, MakeConfiguration("MIRENO_Compact.xml", 5964, (24, new byte[] { 3 })));
            Device device = new Device { Device_Type = Connected_Device_Type.Compact, Standalone = true, inputFilename = file };
            DataClass with = Open(device, new TreeView());
            Assert.Equal(1, Find(with.Configuration.TotalParameters, "Device", "FastChannel").Val);

            File.WriteAllBytes(file, MakeConfiguration("MIRENO_Compact.xml", 5964, (24, new byte[] { 1 })));
            // The same Device is opened again, so Init reads the rewritten file.
            DataClass without = Open(device, new TreeView());
            Assert.Null(Find(without.Configuration.TotalParameters, "Device", "FastChannel"));
        }

        // a modular project opened and connected to a Modular device simulator; the job's questions
        // are answered Yes and its messages OK
        private void OnModularDevice(Action<Device, DataClass, Simulator> job)
        {
            string file = Path.Combine(dir, "test.CFD100CONF1");
            File.WriteAllBytes(file, MakeConfiguration("MIRENO_Modular.xml", 16276, (6836, BitConverter.GetBytes(10)), (15444, new byte[] { 8 })));
            File.WriteAllBytes(Path.Combine(dir, "test.CFD100PROG1"), new byte[24636]);
            Device device = new Device { Device_Type = Connected_Device_Type.Modular, Standalone = true, inputFilename = file };
            Open(device, new TreeView());
            // A minimal document is loaded here before any device job runs.
            device.peXml.LoadXml("<PEX/>");
            // as the CRC file beside the project gives it
            device.CRC_Table_Modular = device.OriCRC_Table_Modular = new MIRENO_CRC_Modular();
            Simulator sim = null;
            for (int i = 0; sim == null; i++)
            {
                var s = new Simulator(true, IPAddress.Parse("127.0.0." + new Random().Next(100, 250)));
                try { s.Start(); sim = s; }
                catch (System.Net.Sockets.SocketException) { if (i > 5) throw; }
            }
            ConnectClass cc = new ConnectClass(false);
            // The settings are restored in the finally block, before Dispose, whatever the job did
            // to them.
            string savedIP = cc.IP;
            Connect_Media savedMedia = cc.Connection_Media;
            cc.Connection_Media = Connect_Media.TCP;
            cc.IP = sim.Address.ToString();
            Timer answer = new Timer { Interval = 200 };
            // A Windows Forms timer ticks on the UI thread while a modal dialog pumps messages.
            // Every 200 ms it clicks the first Yes or OK button on any open form.
            answer.Tick += (o, e) => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK")?.PerformClick();
            answer.Start();
            try
            {
                // The job gets a new DataClass bound to the simulator connection, not the
                // unconnected one built by Open.
                job(device, new DataClass(device, cc), sim);
            }
            finally
            {
                // Cleanup also runs when an assertion inside the job throws, so the simulator is
                // stopped and the settings come back.
                answer.Dispose();
                cc.IP = savedIP;
                cc.Connection_Media = savedMedia;
                cc.Dispose();
                sim.Stop();
            }
        }

        [Fact]
        public void LockConfiguration_OnModularDevice_ChecksAndLocksIt()
        {
            if (!ProgramDir.Run(this, nameof(LockConfiguration_OnModularDevice_ChecksAndLocksIt)))
                return;

            OnModularDevice((device, data, sim) =>
            {
                Assert.True(data.MIRENOLockConfigbutton(out string error, false), error);
                // The simulator's stored original configuration must begin with OrgCfg minus its
                // 500-byte header. Take allows the store to be longer.
                Assert.Equal(Device.OrgCfg.Skip(HeaderLength), sim.Store["config_ori"].Take(Device.OrgCfg.Length - HeaderLength));
            });
        }

        [Fact]
        public void SendConfig_OnModularDevice_FailsWhenTheOffsetSectorCannotBeSet()
        {
            if (!ProgramDir.Run(this, nameof(SendConfig_OnModularDevice_FailsWhenTheOffsetSectorCannotBeSet)))
                return;

            OnModularDevice((device, data, sim) =>
            {
                // The simulator is set to leave the offsets command unanswered, and the send must
                // fail with exactly this error text.
                sim.Unanswered = (int)Command_Code.DS_MIRENO_OFFSETS;
                Assert.False(data.MIRENOSendConfig(out string error, false));
                Assert.Equal("cannot Send Offset Table !", error);
            });
        }

        [Fact]
        public void TextValuesOfTheAlarmFile_ConvertAsTheirNumberOrWord()
        {
            // 2.7 + 1 = 3.7, and ToLong must give 4, so the result is rounded rather than
            // truncated to 3.
            Assert.Equal(4L, (new LorbeRex.Tools.Variant("2.7") + new LorbeRex.Tools.Variant("1")).ToLong());
            Assert.False(new LorbeRex.Tools.Variant("False").ToBool());
            // The expected text uses the same format and current culture, so under a decimal-comma
            // culture "1,5" is expected.
            Assert.Equal(string.Format("{0:0.#######}", 1.5), new LorbeRex.Tools.Variant(1.5f).ToText());
        }

        [Fact]
        public void RecoverAfterSendConfig_OnModularDevice_TakesTheDeviceValues()
        {
            if (!ProgramDir.Run(this, nameof(RecoverAfterSendConfig_OnModularDevice_TakesTheDeviceValues)))
                return;

            OnModularDevice((device, data, sim) =>
            {
                Assert.True(data.MIRENOSendConfig(out string error, false), error);
                // PSC-1 maximum position changed after the send, then Connection > Recover from device
                byte sent = Device.Cfg[HeaderLength + 260]++;
                Assert.True(data.Readback());
                Assert.Equal(sent, Device.Cfg[HeaderLength + 260]);
            });
        }
    }
}
