/*
 * Runs ConnectClass over TCP against a Simulator bound to a random 127.0.0.x address. Open starts
 * the simulator, records the user's IP, media and timeout, and connects. Dispose disconnects if
 * needed, writes those recorded settings back before disposing ConnectClass, and stops the
 * simulator. Tests check byte layouts in the frames the simulator recorded, read through Frames,
 * and use WaitFor for state that changes asynchronously. Tests that never call Open record the
 * three settings themselves, so that Dispose can still restore them.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ConnectionClassLibrary;
using DeviceSimulator;
using Xunit;
using static ConnectionClassLibrary.ConnectionConfig;

namespace Tests.ConnectionClassLibrary
{
    /// <summary>
    /// The jobs of the connect dialog, through ConnectClass as MainForm calls it, against the device
    /// simulator started here on its own loopback address; then the protocol rules under them.
    /// ConnectClass keeps static state (communication ID, retry counter, timeouts), so these run
    /// one at a time.
    /// </summary>
    [Collection("Device connection")]
    public class ConnectionTests : IDisposable
    {
        /// <summary>
        /// One shared instance, so that addresses picked in quick succession are not all the same.
        /// </summary>
        static readonly Random Rnd = new Random();
        Simulator sim;
        ConnectClass cc;
        string savedIP;
        Connect_Media savedMedia;
        int savedTimeout;

        /// <summary>
        /// Connects a fresh ConnectClass to a newly started simulator. setup runs before Start, so
        /// Serial, State or Store are already in place when the connect happens.
        /// </summary>
        ConnectClass Open(bool modular, Action<Simulator> setup = null)
        {
            // Retries with another address while Start throws a SocketException. The failures at i
            // = 0 through 5 are swallowed and the one at i = 6 is rethrown, so there are at most
            // seven attempts.
            for (int i = 0; sim == null; i++)
            {
                var s = new Simulator(modular, IPAddress.Parse("127.0.0." + Rnd.Next(100, 250)));
                setup?.Invoke(s);
                try { s.Start(); sim = s; }
                catch (SocketException) { if (i > 5) throw; }
            }
            // The settings are read before they are changed, because Dispose writes them back.
            cc = new ConnectClass(false);
            savedIP = cc.IP;
            savedMedia = cc.Connection_Media;
            savedTimeout = cc.Timeout_Interval;
            cc.Connection_Media = Connect_Media.TCP;
            cc.IP = sim.Address.ToString();
            // On failure, the assertion message carries ConnectClass's ErrorMessage.
            Assert.True(cc.Connect(), cc.ErrorMessage);
            return cc;
        }

        public void Dispose()
        {
            if (cc != null)
            {
                // Tests such as ConnectShowsDeviceAndDisconnectCloses already disconnect
                // themselves, so Disconnect is only called while still connected.
                if (cc.Connection_State != Connect_State.Disconnected)
                    cc.Disconnect();
                // Dispose saves the settings: put back what the user had.
                cc.IP = savedIP;
                cc.Connection_Media = savedMedia;
                cc.Timeout_Interval = savedTimeout;
                cc.Dispose();
            }
            // sim stays null in tests that never call Open.
            sim?.Stop();
        }

        /// <summary>
        /// Checks the condition first and returns true as soon as it holds, pausing 20 ms between
        /// checks. It returns false once the deadline has passed, so a ms of 0 still gives exactly
        /// one check.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                ConnectClass.Wait(20);
            }
            return true;
        }

        byte[][] Frames()
        {
            // Copies the recorded frames while holding a lock on sim. The returned array can then
            // be queried freely.
            lock (sim) return sim.Frames.ToArray();
        }

        static byte[] Pattern(int len, int seed)
        {
            // Byte i is i*seed+1, truncated to a byte. For example, len 4 with seed 7 gives 1, 8,
            // 15, 22, and i = 37 gives 260, which is stored as 4.
            return Enumerable.Range(0, len).Select(i => (byte)(i * seed + 1)).ToArray();
        }

        /// <summary>A device in stop with its firmware known, as the Data menu finds it.</summary>
        void ToStop()
        {
            // Reading the system info that matches the device type makes the firmware known before
            // the stop.
            if (cc.ConnectedDeviceType == Connected_Device_Type.Modular)
                Assert.NotNull(cc.Diag_SystemInfo_Modular);
            else
                Assert.NotNull(cc.Diag_SystemInfo_Compact);
            Assert.True(cc.GotoStop);
            // Uploads start only after ConnectClass reports idle, waiting at most 2000 ms.
            Assert.True(WaitFor(() => cc.IsIdle, 2000));
        }

        #region Jobs of the dialog

        [Fact]
        public void ConnectShowsDeviceAndDisconnectCloses()
        {
            bool disconnected = false;
            Open(false);
            cc.OnDisconnect += (s, e) => disconnected = true;

            Assert.Equal(Connect_State.Connected, cc.Connection_State);
            Assert.Equal(Connected_Device_Type.Compact, cc.ConnectedDeviceType);
            Assert.Equal(Device_State.Run, cc.Device_State);
            Assert.True(cc.Config_Verify);
            Assert.True(cc.Serial_Verify);

            cc.Disconnect();
            Assert.Equal(Connect_State.Disconnected, cc.Connection_State);
            Assert.False(cc.IsPortConnected);
            Assert.True(disconnected);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SettingsWithAnInvalidAddressStayOpenAfterTheMessage(bool enterKey)
        {
            // This test never connects, so it records the settings for Dispose itself.
            cc = new ConnectClass(false);
            savedIP = cc.IP;
            savedMedia = cc.Connection_Media;
            savedTimeout = cc.Timeout_Interval;
            Form setup = null;
            bool messageShown = false, stayedOpen = false;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The last visible form in OpenForms is taken as the one on top.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (setup == null && top is SetupForm)
                {
                    setup = top;
                    ((RadioButton)setup.Controls.Find("EthrradioButton", true)[0]).Checked = true;
                    setup.Controls.Find("IPmaskedTextBox", true)[0].Text = "300.1.2.3";
                    // The confirm goes through BeginInvoke, so it runs after this tick handler
                    // returns. This keeps the timer free to handle the message. With enterKey, the
                    // private KeyDown handler is called through reflection with Enter.
                    if (enterKey)
                        setup.BeginInvoke((Action)(() => typeof(SetupForm).GetMethod("SetupForm_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(setup, new object[] { setup, new KeyEventArgs(Keys.Enter) })));
                    else
                        setup.BeginInvoke((Action)((Button)setup.Controls.Find("SettingOkbutton", true)[0]).PerformClick);
                }
                else if (setup != null && top != null && top != setup)
                {
                    messageShown = true;
                    top.Close();
                }
                else if (messageShown)
                {
                    timer.Stop();
                    stayedOpen = setup.Visible;
                    setup.Close();
                }
            };
            timer.Start();
            // Blocks until the setup form has been closed by the timer.
            cc.ShowSetting();
            timer.Dispose();

            Assert.True(messageShown);
            Assert.True(stayedOpen);
            // The rejected address must leave the IP unchanged.
            Assert.Equal(savedIP, cc.IP);
        }

        [Fact]
        public void DeviceInfoComesFromSystemInfo()
        {
            Open(true, s => s.Serial = 4711);
            var info = cc.Diag_SystemInfo_Modular;

            Assert.Equal(4711u, info.SeriellNbr);
            Assert.Equal("2.1.0.7", cc.CurrentFirmware.GetFirmware);
        }

        [Fact]
        public void RunButtonStopsAndStartsTheDevice()
        {
            Open(false);

            Assert.True(cc.GotoStop);
            Assert.Equal(Device_State.Stop, cc.Device_State);
            Assert.Equal(Simulator.StStop, sim.State);

            Assert.True(cc.GotoRun);
            Assert.Equal(Simulator.StRun, sim.State);
        }

        [Fact]
        public void ConfigurationUploadComesBackOnDownload()
        {
            Open(true);
            ToStop();
            byte[] cfg = Pattern(300, 7);

            Assert.True(cc.SetFlashSector(Command_Code.DS_SETFLASHSECTOR1));
            Assert.Equal(Upload_State.Success, cc.Upload(cfg, UploadCommand.Config));
            byte[] back = cc.Download(Command_Code.DL_REQDATABLOCK_CFG);

            // The download is as long as Device_ConfigLen, not the 300 bytes sent, so only the
            // uploaded prefix is compared.
            Assert.Equal(cc.Device_ConfigLen, back.Length);
            Assert.Equal(cfg, back.Take(cfg.Length).ToArray());
        }

        [Fact]
        public void ProgramUploadGoesToSectorTwo()
        {
            Open(true);
            ToStop();
            byte[] prog = Pattern(200, 3);

            Assert.True(cc.SetFlashSector(Command_Code.DS_SETFLASHSECTOR2));
            // The same Config upload lands under "program" once sector 2 is selected, and no
            // "config" entry is created.
            Assert.Equal(Upload_State.Success, cc.Upload(prog, UploadCommand.Config));

            Assert.Equal(prog, sim.Store["program"].Take(prog.Length).ToArray());
            Assert.False(sim.Store.ContainsKey("config"));
        }

        [Fact]
        public void PrfUploadDownloadAndCrcPoll()
        {
            Open(true);
            ToStop();
            byte[] prf = Pattern(100, 5);

            Assert.Equal(Upload_State.Success, cc.Upload(prf, UploadCommand.PRF));
            byte[] back = cc.Download_PRF(out int crc);
            Assert.True(cc.Download_PRFSMF_CRC(out int smfCrc, out int prfCrc));

            Assert.Equal(cc.Device_PRFLen, back.Length);
            Assert.Equal(prf, back.Take(prf.Length).ToArray());
            Assert.NotEqual(0, crc);
            // The CRC returned with the PRF download must match the PRF CRC reported by the
            // separate poll.
            Assert.Equal(crc, prfCrc);
        }

        [Fact]
        public void SmfUploadComesBackOnDownload()
        {
            Open(false);
            ToStop();
            // header with Anzahl_X = 4 and Anzahl_Y = 3 at 16 and 18: 208 + 12 bytes
            byte[] smf = Pattern(220, 11);
            // The bytes hold two 16-bit little-endian counts, 4 and 3. That gives 12 cells, so all
            // 220 bytes are expected back.
            smf[16] = 4; smf[17] = 0; smf[18] = 3; smf[19] = 0;

            Assert.Equal(Upload_State.Success, cc.Upload(smf, UploadCommand.SMF));
            byte[] back = cc.Download_SMF(out int crc);

            Assert.Equal(smf, back);
            Assert.NotEqual(0, crc);
        }

        [Fact]
        public void FullSizeSmfUploadToModularSucceeds()
        {
            Open(true);
            ToStop();
            // a whole SMF as the main program writes it, 64 x 32 cells used: 208 + 2048 bytes go out
            byte[] smf = Pattern(262352, 13);
            smf[16] = 64; smf[17] = 0; smf[18] = 32; smf[19] = 0;

            Assert.Equal(Upload_State.Success, cc.Upload(smf, UploadCommand.SMF));
            // 64 x 32 = 2048 cells plus the 208-byte header gives 2256. Only that prefix of the
            // 262352-byte array is expected back.
            Assert.Equal(smf.Take(2256).ToArray(), cc.Download_SMF(out int crc));
        }

        [Fact]
        public void SendSerialLeavesBusInit()
        {
            // Serial 0 and bus init are set before Start, so the connect already sees an
            // unverified serial.
            Open(false, s => { s.Serial = 0; s.State = Simulator.StBusInit; });
            Assert.Equal(Device_State.BusInit, cc.Device_State);
            Assert.False(cc.Serial_Verify);

            Assert.True(cc.Request_SendSerial("1234"));

            Assert.Equal(1234u, sim.Serial);
            // The change to Run with a verified serial comes later, so it is polled rather than
            // asserted directly.
            Assert.True(WaitFor(() => cc.Device_State == Device_State.Run && cc.Serial_Verify, 2000));
        }

        #endregion

        #region Protocol rules

        [Fact]
        public void ReplyLengthSetsDeviceType()
        {
            Open(true);

            Assert.Equal(Connected_Device_Type.Modular, cc.ConnectedDeviceType);
            // Besides the device type, the reply length also fixes the download block size at 128.
            Assert.Equal(128, cc.MAX_DOWNLOADDATA);
        }

        [Fact]
        public void RunAndStopFramesCarryIdCounterAndXor()
        {
            Open(false);
            // The six-byte frames with 5 in byte 1 are polled for, and the last one is compared
            // byte for byte.
            Assert.True(WaitFor(() => Frames().Any(f => f.Length == 6 && f[1] == 5), 2000));
            byte[] idle = Frames().Last(f => f.Length == 6 && f[1] == 5);
            Assert.Equal(new byte[] { 0x11, 5, 0xB8, 0x0B, 0, 0 }, idle);

            ToStop();
            // With 26 bytes of data per block, 40 bytes split into 26 + 14.
            byte[] cfg = Pattern(40, 9);   // two blocks of 26 bytes
            Assert.Equal(Upload_State.Success, cc.Upload(cfg, UploadCommand.Config));

            // In the 32-byte frames, byte 3 is the command code and data starts at byte 5.
            var frames = Frames().Where(f => f.Length == 32).ToList();
            // erase first (Data[0]=1), then polled with Data[0]=2 until the device reports 2
            var init = frames.Where(f => f[3] == 89).Select(f => f[5]).ToList();
            Assert.Equal(1, init[0]);
            // At least one poll must follow the erase, and every poll carries 2.
            Assert.True(init.Skip(1).All(d => d == 2) && init.Count >= 2);
            var blocks = frames.Where(f => f[3] == 13).ToList();
            Assert.Equal(2, blocks.Count);
            for (int b = 0; b < 2; b++)
            {
                Assert.Equal(0x11, blocks[b][0]);        // communication ID from the connect ack
                Assert.Equal(b + 1, blocks[b][1]);       // SendCounter
                Assert.Equal(2, blocks[b][2]);           // TotalBlocks
                Assert.Equal(0, blocks[b][4]);           // high nibbles of both counters
                // XOR over all 32 bytes is zero only when the last byte is the XOR of the other
                // 31.
                Assert.Equal(0, blocks[b].Aggregate(0, (x, y) => x ^ y));   // XOR byte
            }
            Assert.Equal(cfg.Take(26).ToArray(), blocks[0].Skip(5).Take(26).ToArray());
            Assert.Contains(Frames(), f => f.Length == 32 && f[3] == 19);   // Compact finishes
        }

        [Fact]
        public void DiagnosisReadNumbersItsRepliesAndRestartsAfterIdle()
        {
            Open(false);
            var first = new ProzessabbildA_Compact_Typ();
            var second = new ProzessabbildA_Compact_Typ();

            Assert.True(cc.Diag_ProcessData_Compact(ref first));    // 11 replies numbered 1..11
            // The 300 ms pause between the two reads is the idle gap after which the numbering
            // must start again.
            ConnectClass.Wait(300);
            Assert.True(cc.Diag_ProcessData_Compact(ref second));   // numbered from 1 again

            Assert.NotEqual(first.PAE.Position20[0], second.PAE.Position20[0]);
        }

        [Fact]
        public void RunModeBlockReadIsNumberedByTheDevice()
        {
            Open(false);

            var table = cc.Download_CRC_TABLE_Compact();   // two 6-byte requests, replies numbered 1 and 2

            // The serial number in the table must match the one the simulator was started with.
            Assert.Equal(sim.Serial, table.Seriennummer);
        }

        [Fact]
        public void PrfSmfCrcPollInRun()
        {
            // The PRF is placed in the store before Start, so the CRC poll during run has data to
            // report.
            Open(false, s => s.Store["prf"] = Pattern(8808, 5));
            Assert.NotNull(cc.Diag_SystemInfo_Compact);

            Assert.True(cc.Download_PRFSMF_CRC(out int smfCrc, out int prfCrc));
            // The uint CRC is cast to int, which keeps its bit pattern, so it compares directly
            // with prfCrc.
            Assert.Equal((int)Simulator.Crc32(sim.Store["prf"]), prfCrc);
        }

        [Fact]
        public void FirmwareInfoStartsWithTheSerialNumber()
        {
            Open(true, s => s.Serial = 4711);

            Assert.Equal(4711u, cc.Diag_HiddenFirmwareParam_Modular.Seriennummer);
        }

        [Fact]
        public void LostReplyIsFetchedAgainWithSendLastPacket()
        {
            Open(false);
            ToStop();
            // A 500 ms timeout makes the dropped reply show up quickly.
            cc.Timeout_Interval = 500;
            sim.DropReplies = 1;

            var table = cc.Download_CRC_TABLE_Compact();   // 40 bytes in two blocks

            Assert.NotNull(table);
            // A frame with command 88 and counter 1 must have gone out to fetch the lost reply.
            Assert.Contains(Frames(), f => f.Length == 32 && f[3] == 88 && f[1] == 1);
        }

        [Fact]
        public void ConnectWithoutDeviceFails()
        {
            cc = new ConnectClass(false);
            savedIP = cc.IP;
            savedMedia = cc.Connection_Media;
            savedTimeout = cc.Timeout_Interval;
            cc.Connection_Media = Connect_Media.TCP;
            // No simulator is started, so the connect has nothing to reach.
            cc.IP = "127.0.0." + Rnd.Next(100, 250);   // nobody listens there

            Assert.False(cc.Connect());
            Assert.Equal(Connect_State.Disconnected, cc.Connection_State);
        }

        [Fact]
        public void MissedReplyEndsTheConnection()
        {
            Open(false);
            int disconnects = 0;
            cc.OnDisconnect += (s, e) => disconnects++;
            cc.Timeout_Interval = 500;
            // A short pause before muting, so replies are still flowing when the simulator falls
            // silent.
            ConnectClass.Wait(300);

            sim.Mute = true;

            Assert.True(WaitFor(() => cc.Connection_State == Connect_State.Disconnected, 8000));
            // The extra 500 ms lets a second OnDisconnect show up, and the count must still be
            // one.
            ConnectClass.Wait(500);
            Assert.Equal(1, disconnects);
        }

        [Fact]
        public void UnansweredCrcTableReadOfAModularDeviceGivesNoTable()
        {
            Open(true);
            cc.Timeout_Interval = 500;
            sim.Mute = true;

            // With the simulator muted, the modular CRC table read must give null.
            Assert.Null(cc.Download_CRC_TABLE_Modular());
        }

        #endregion
    }
}
