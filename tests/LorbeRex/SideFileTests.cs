using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using LorbeRex;
using Xunit;
using static ConnectionClassLibrary.ConnectionConfig;

namespace LorbeRexTests
{
    /// <summary>
    /// The side files that a save writes beside the project are found again under the names that
    /// opening the project looks for (on a file system that tells upper from lower case), and
    /// Undo (Global) in the MIRENO view goes back to the values last saved.
    /// </summary>
    [Collection("LorbeRex static state")]
    public class SideFileTests : IDisposable
    {
        private readonly string dir;

        public SideFileTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "LorbeRexSideFileTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // a compact project opened in the Export view: every General_flags bit set, MSC-1 speed
        // limit 1500 with speed factor 5 on axis 0 (shown as 300)
        private DataClass OpenCompactProject(string file)
        {
            Config.FormCase = Config.ShowingCase.Export;
            byte[] cfg = new byte[5964];
            byte[] header = System.Text.Encoding.ASCII.GetBytes("<Header><Name>Test</Name></Header>");
            for (int i = 0; i < 500; i++)
                cfg[i] = i < header.Length ? header[i] : (byte)' ';
            XmlDocument descriptor = new XmlDocument();
            descriptor.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MIRENO_Compact.xml"));
            foreach (XmlNode flags in descriptor.GetElementsByTagName("General_flags"))
                if (flags["ByteOffs"] != null)
                    cfg[500 + int.Parse(flags["ByteOffs"].InnerText)] |= 1;
            BitConverter.GetBytes((short)1500).CopyTo(cfg, 500 + 806);
            BitConverter.GetBytes(5).CopyTo(cfg, 500 + 1236);
            File.WriteAllBytes(file, cfg);
            Device device = new Device { Device_Type = Connected_Device_Type.Compact, Standalone = true, inputFilename = file, outputFilename = file };
            Assert.True(device.Init());
            DataClass data = new DataClass(device, null) { CompactCase = true };
            GCHandle pin = GCHandle.Alloc(Device.Cfg, GCHandleType.Pinned);
            Device.SMX = (smx_cfg.SMXTransfer_TYP)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(smx_cfg.SMXTransfer_TYP));
            pin.Free();
            data.XMLParser(device.LorbeRex_mireno_xml_org.DocumentElement, new TreeView().Nodes);
            return data;
        }

        private static DataClass.Parameter SpeedMax(DataClass data)
        {
            return data.Supervision.TotalParameters.First(p => p.Function == "MSC" && p.Name == "SpeedMax");
        }

        [Fact]
        public void ExportSavedAsSeparateFiles_OpensInMirenoView()
        {
            if (!ProgramDir.Run(this, nameof(ExportSavedAsSeparateFiles_OpensInMirenoView)))
                return;
            string file = Path.Combine(dir, "plant.CFD");
            DataClass data = OpenCompactProject(file);
            SpeedMax(data).Active = true;

            // File > Save with "PeXml file" chosen in the save dialog: separate files, no package
            Device.Exp.PCradioButton.Checked = false;
            Assert.True(data.SaveProject(out string error, false), error);

            // the MIRENO view opens the saved project with its export (no CRC file without a device)
            Config.FormCase = Config.ShowingCase.MIRENO;
            Config.SkipCRCChecks = true;
            Device reopened = new Device { Standalone = true, inputFilename = file, outputFilename = file };
            bool opened;
            // a message box (a side file not found) is closed, so that Init answers instead of waiting
            using (Timer close = new Timer { Interval = 500 })
            {
                close.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                close.Start();
                opened = reopened.Init();
            }
            Assert.True(opened);
            Assert.Equal(1, reopened.peXml.GetElementsByTagName("Parameter").Count);
        }

        [Fact]
        public void UndoGlobal_InMirenoView_GoesBackToTheSavedValues()
        {
            if (!ProgramDir.Run(this, nameof(UndoGlobal_InMirenoView_GoesBackToTheSavedValues)))
                return;
            DataClass data = OpenCompactProject(Path.Combine(dir, "plant.CFD"));
            Config.FormCase = Config.ShowingCase.MIRENO;
            DataClass.Parameter speed = SpeedMax(data);

            // the value changed as the grid's end of edit does it, then Edit > Undo (Global)
            speed.Val = 250;
            speed.Save();
            data.UndoTotal();

            Assert.Equal(300, speed.Val);
        }
    }
}
