using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ConnectionClassLibrary;
using DeviceSimulator;
using LorbeRex;
using Xunit;
using static ConnectionClassLibrary.ConnectionConfig;

namespace LorbeRexTests
{
    /// <summary>
    /// The host's part in the Device view's Send Configuration, through the example host
    /// (examples/DeviceHost), Device, the view and its connection, against the device simulator
    /// started here on its own loopback address: the view asks the host for the configuration
    /// (OnCompileRequest), reloads it and sends it.
    /// </summary>
    [Collection("LorbeRex static state")]
    public class DeviceHostTests : IDisposable
    {
        static readonly Random Rnd = new Random();
        readonly string dir = Path.Combine(Path.GetTempPath(), "DeviceHostTests_" + Guid.NewGuid().ToString("N"));
        Simulator sim;
        DialogForm form;
        string savedIP;
        Connect_Media savedMedia;

        public void Dispose()
        {
            if (form != null)
            {
                // closing saves the connection settings: put back what the user had
                form.ConnectClass.IP = savedIP;
                form.ConnectClass.Connection_Media = savedMedia;
                form.Close();
            }
            sim?.Stop();
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        // compact project: 500-byte header, MSC-1 SpeedMax raw value at offset 806 after it
        string WriteProject(short speedMax)
        {
            byte[] cfg = new byte[5964];
            BitConverter.GetBytes(speedMax).CopyTo(cfg, 500 + 806);
            string file = Path.Combine(dir, "plant.CFD");
            File.WriteAllBytes(file, cfg);
            return file;
        }

        [Fact]
        public void SendConfiguration_SendsWhatTheHostHandsOverOnCompileRequest()
        {
            if (!ProgramDir.Run(this, nameof(SendConfiguration_SendsWhatTheHostHandsOverOnCompileRequest)))
                return;
            Directory.CreateDirectory(dir);
            for (int i = 0; sim == null; i++)
            {
                var s = new Simulator(false, IPAddress.Parse("127.0.0." + Rnd.Next(100, 250)));
                try { s.Start(); sim = s; }
                catch (SocketException) { if (i > 5) throw; }
            }
            DeviceHost.Program host = new DeviceHost.Program(WriteProject(1500));
            host.Open(false);
            form = Application.OpenForms.OfType<DialogForm>().Single();
            // Connection > Settings: Ethernet and the simulator's IP; then Connect
            savedIP = form.ConnectClass.IP;
            savedMedia = form.ConnectClass.Connection_Media;
            form.ConnectClass.Connection_Media = Connect_Media.TCP;
            form.ConnectClass.IP = sim.Address.ToString();
            form.Exe_Connect();
            Assert.Equal(Connect_State.Connected, form.ConnectClass.Connection_State);

            // the IDE compiles anew; Send Configuration, answering the view's question and note
            WriteProject(1400);
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != form).ToList())
                    f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK")?.PerformClick();
            };
            answer.Start();
            form.Exe_SendConfig();
            answer.Dispose();

            byte[] sent;
            lock (sim) sent = sim.Store["config"];
            Assert.True(sent.Length >= 5964 - 500);
            Assert.Equal(1400, BitConverter.ToInt16(sent, 806));
        }
    }
}
