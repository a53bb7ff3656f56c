/*
 * Drives a link to a device over a serial port, a TCP socket on port 50000, or an RPC library
 * loaded as a managed assembly or a native DLL. SendCommand puts commands on the shared Commands
 * list and polls them. The CommandHandler thread writes the head, the TimeoutEventHandler thread
 * marks it Retry or Timeout, and each medium's receive path passes replies to Receive_Packet,
 * which completes the head and updates device and transfer state. Commands other than
 * SYSTEM_CONNECT are finalized unsent until Connect succeeds. Block downloads and uploads run on a
 * worker thread while the caller pumps messages, and Dispose stops the threads, saves settings and
 * disconnects.
 */
using System;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.Sockets;
using ConnectionClassLibrary.Properties;

namespace ConnectionClassLibrary
{
    using static ConnectionConfig;

    /// <summary>
    /// COM-visible under a fixed GUID with no generated class interface. One instance owns one
    /// link: the Commands queue, the serial port, socket and RPC handles, and the two worker
    /// threads started in the constructor all belong to it. RetryCounter, KommunikationsID,
    /// LastPacket, DebugMode and FormsThread are static and shared by every instance.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DCE54F89-388C-4105-B33A-3850385F917F")]
    [ComVisible(true)]
    public class ConnectClass : Connection, IDisposable
    {
        //delegates
        public delegate void GotorunEventHandler();
        public delegate void GotoStopEventHandler();

        // structures
        public struct SMF_Transfer_Typ
        {
            /// <summary>
            /// Header of an SMF image, read with PtrToStructure from the first download reply and
            /// from the start of an upload buffer. A C# struct defaults to sequential layout, so
            /// the field order here is the byte order read from the data; reordering or retyping a
            /// field shifts every later one.
            /// </summary>
            public Int16 ID;
            public Int16 Speicher_Kennung;
            public uint CRC_Frame;
            public Int16 KlassenID;
            public Int16 General_flags;
            public uint CRC_Cellvalue;
            /// <summary>
            /// Anzahl_X times Anzahl_Y plus 208 header bytes gives the image length used by both
            /// SMF transfer directions; for 320 by 240 that is 208 + 76800 = 77008 bytes.
            /// </summary>
            public Int16 Anzahl_X;
            public Int16 Anzahl_Y;
        }

        //variables
        public bool Monitoring { get; set; }
        public bool ButtonLock { get; set; }
        /// <summary>
        /// TCP target address parsed in Connect; for a managed RPC library it is also the address
        /// used when ConstantSetting is true. Loaded from and saved to the application settings.
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// Address handed to a managed RPC library when ConstantSetting is false; if it does not
        /// parse as an IP address, Connect opens the RPC link by port and address numbers instead.
        /// </summary>
        public string RPCIP { get; set; }
        /// <summary>
        /// File path of the RPC library; initDllInterface first tries it as a managed assembly and
        /// otherwise loads it as a native DLL.
        /// </summary>
        public string RPCDLL { get; set; }

        /// <summary>
        /// Passed to the setup and main forms and to FastTranslate for message texts.
        /// </summary>
        public int LanguageID = 2;
        public Firmware CurrentFirmware = new Firmware(0, 0, 0, 0);
        /// <summary>
        /// Cleared when EndDialog hides the main dialog.
        /// </summary>
        public string Boarding = "";
        /// <summary>
        /// Handle of the native RPC library; zero means none is loaded, which makes IsPortConnected
        /// false for native RPC and keeps RPC_DataReceived idling.
        /// </summary>
        private IntPtr hDllModule = IntPtr.Zero;
        /// <summary>
        /// Delegates bound to the native library's exports by initDllInterface or
        /// CheckDllInterface; they are called only when Is_CSharp_RPC is false.
        /// </summary>
        public _OpenConnection openconnection;
        public _CloseConnection closeconnection;
        public _ReadData readdata;
        public _WriteData writedata;

        /// <summary>
        /// Selects between the reflected MethodInfo calls and the native delegates for every RPC
        /// open, close, read and write; set by initDllInterface and CheckDllInterface. The two
        /// interfaces report a successful open with opposite codes: the managed one returns
        /// nonzero, the native one zero.
        /// </summary>
        private bool Is_CSharp_RPC = false;

        /// <summary>
        /// Defines to allow the use of calls to RPCClass instances
        /// </summary>
        public Object RPCClassObj;
        /// <summary>
        /// Opens a connection to a CM Series device 
        /// </summary>
        public MethodInfo CSharp_OpenConnection_IP;
        public MethodInfo CSharp_OpenConnection;
        /// <summary>
        /// Closes the connection to a CM Series device
        /// </summary>
        public MethodInfo CSharp_CloseConnection;
        /// <summary>
        /// Reads data from a CM Series device
        /// </summary>
        public MethodInfo CSharp_ReadData;
        /// <summary>
        /// Writes data to a CM Series device
        /// </summary>
        public MethodInfo CSharp_WriteData;

        /// <summary>
        /// Non-null while a managed RPC library is loaded; IsPortConnected reports a managed RPC
        /// link as open on this alone.
        /// </summary>
        private System.Reflection.Assembly RPC_CSharp = null;
        private System.Type RPCClass = null;

        /// <summary>
        /// The one serial port object: Connect reconfigures and reopens it, FinlizeDisconnect
        /// closes it, and Dispose persists its PortName.
        /// </summary>
        private SerialPort SP = new SerialPort();
        /// <summary>
        /// Text of the last caught error, prefixed with the place that caught it; later errors
        /// overwrite it and this class does not reset it.
        /// </summary>
        public string ErrorMessage = "";
        /// <summary>
        /// Private backing delegates; the public event accessors add and remove handlers with a
        /// compare-and-swap loop, and the raisers test or copy them before invoking.
        /// </summary>
        private event EventHandler OnConnectEvent;
        private event EventHandler OnDisconnectEvent;
        private event GotorunEventHandler OnGotorunEvent;
        private event GotoStopEventHandler OnGotoStopEvent;
        /// <summary>
        /// Only Receive_Packet sets Connected, on a SYSTEM_CONNECT_ACK; SendCommand and SendPacket
        /// finalize ordinary commands while it holds any other value.
        /// </summary>
        public Connect_State Connection_State;
        public Connected_Device_Type ConnectedDeviceType;
        /// <summary>
        /// Set to the same value as ConnectedDeviceType when Receive_Packet recognises the device
        /// from a 32- or 140-byte reply.
        /// </summary>
        public Connected_Device_Type SupposedDeviceType;
        /// <summary>
        /// Chosen medium, loaded from settings in the constructor and saved in Dispose; it selects
        /// the branch taken in Connect, FinlizeDisconnect, SendPacket and FlushBuffer.
        /// </summary>
        public Connect_Media Connection_Media;
        /// <summary>
        /// Shared by caller, worker and receive threads. Transfers set it to their activity,
        /// Receive_Packet changes it on many acknowledgements, Abort ends the download and upload
        /// block loops, and CommandHandler queues its idle keep-alive only while it is Idle.
        /// </summary>
        public Transmit_State Transmit_State;
        /// <summary>
        /// Device mode as last reported or assumed; Stop selects the InStop send modes, lengthens
        /// CommandHandler's pause after a send, zeroes alarm and error codes in replies, and is
        /// required before any upload.
        /// </summary>
        public Device_State Device_State;
        /// <summary>
        /// Result handed from an upload worker thread to Upload, UploadFW or UploadRaw, which read
        /// it after the thread has ended.
        /// </summary>
        private Upload_State UploadState = Upload_State.None;
        /// <summary>
        /// Milliseconds the last SendCommand took from queueing to completion.
        /// </summary>
        public int Chronometer = 0;
        /// <summary>
        /// Milliseconds between the last received packet and the most recent send, measured in
        /// SendPacket.
        /// </summary>
        public int SendDelayChronometer = 0;
        /// <summary>
        /// Static flag that makes the next block-loop pass of a transfer request a resend of the
        /// last packet; each loop clears it when it picks it up.
        /// </summary>
        public static bool LastPacket = false;

        /// <summary>
        /// Main dialog, created by StartDialog and reused until disposed; Download_PRFSMF_CRC
        /// writes debug timings into its list box.
        /// </summary>
        MainForm FMain = null;

        /// <summary>
        /// Verification flags taken from each SYSTEM_CONNECT_ACK and SYSTEM_IDLE_ACK and cleared on
        /// connect and on disconnect.
        /// </summary>
        public bool Config_Verify = false;
        public bool Program_Verify = false;
        public bool Serial_Verify = false;

        //Thread Variables
        private Thread UploadDownload;
        /// <summary>
        /// ExecCommand and TimeoutHandler live as long as the object and are aborted only in
        /// Dispose. UploadDownload is non-null only while a transfer runs and serves as the guard
        /// against starting a second one; RecieveThread serves TCP or RPC reception for one
        /// connection.
        /// </summary>
        private Thread ExecCommand;
        private Thread TimeoutHandler;
        private Thread RecieveThread;

        /// <summary>
        /// Command queue shared by callers and both worker threads, guarded by locking the list
        /// itself. Commands[0] is the only entry that is written, timed and matched against
        /// replies; the others wait their turn.
        /// </summary>
        public List<Command> Commands = new List<Command>();
        /// <summary>
        /// Last reply that arrived with an acknowledgement code while a command was queued;
        /// RetryHandle and TimeoutHandle copy its Device_State in their default cases.
        /// </summary>
        public RecievePacket Packet = new RecievePacket();

        //
        //TCP Socket
        private TcpClient TCPSocket;
        /// <summary>
        /// Pending asynchronous connect, kept so FinlizeDisconnect can end it before closing the
        /// socket.
        /// </summary>
        private IAsyncResult TCPresult;
        private NetworkStream NS;

        /// <summary>
        /// Counts packets written; the serial branch of CommandHandler undoes its own increment, so
        /// only TCP and RPC sends accumulate. ReceiveCounter counts every received packet, and
        /// Connect resets both.
        /// </summary>
        public ulong SendCounter = 0;
        public ulong ReceiveCounter = 0;
        /// <summary>
        /// Static count of retries and timeouts of idle traffic; every received packet resets it to
        /// 0, and CommandHandler disconnects on any pass where it is 1 or more.
        /// </summary>
        private static ulong RetryCounter = 0;

        /// <summary>
        /// Progress of the running transfer as Count times 100 divided by the block count; updated
        /// only when a transfer has more than one block.
        /// </summary>
        public int CurrentProcessPercent = 0;
        private DateTime RecieveTime;
        /// <summary>
        /// Static value taken from byte 0 of the SYSTEM_CONNECT_ACK and stamped into every TCP and
        /// RPC command before it is written; reset to 0 when a TCP link closes.
        /// </summary>
        private static Byte KommunikationsID = 0;
        /// <summary>
        /// Expected reply size: 0 until the device type is known, then 32 for Compact or 140 for
        /// Modular. The serial and TCP receivers wait until this many bytes are available, and RPC
        /// reads set it to each read's byte count.
        /// </summary>
        private Int16 RecievePacketLength = 0;
        public static bool DebugMode = false;
        /// <summary>
        /// Config length reported by Device_ConfigLen while the device type is still Unknown.
        /// </summary>
        public int UnknownDevice_Length = 0;
        /// <summary>
        /// True while IdleRequest waits for the link to go idle; GetDiagData and GetScopeData then
        /// skip their device request, and a serial GetDiagData in progress discards its data.
        /// </summary>
        public bool IdleRequestState = false;

        #region Timeout Settings
        /// <summary>
        /// Writes the static command timeout and recomputes the derived timeouts through
        /// CalcTimeouts; the getter reads the same static value, so the setting applies to every
        /// instance.
        /// </summary>
        public int Timeout_Interval
        {
            set
            {
                Command_Timeout_Interval = value;
                CalcTimeouts();
            }
            get { return ConnectionConfig.Command_Timeout_Interval; }
        }
        #endregion

        /// <summary>
        /// kernel32 imports for loading the native RPC library and resolving its exports by name;
        /// ANSI marshalling fits GetProcAddress, which takes only narrow strings.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr LoadLibrary(
         [MarshalAs(UnmanagedType.LPStr)] string lpLibFileName);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr hModule,
            [MarshalAs(UnmanagedType.LPStr)] string lpProcName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// The command thread is stopped first so it writes no further packet, then the timeout
        /// thread; each Abort is followed by Join, which waits for the thread to leave. Settings
        /// are saved next, and only then is an open link torn down, without the worker threads
        /// running.
        /// </summary>
        public void Dispose()
        {
            ExecCommand.Abort();
            ExecCommand.Join();

            TimeoutHandler.Abort();
            TimeoutHandler.Join();

            // Port name, addresses, library path, medium and command timeout are stored in the
            // application settings, which the constructor reads back on the next start.
            Settings.Default.ComPort = SP.PortName;
            Settings.Default.IP = IP;
            Settings.Default.RPCIP = RPCIP;
            Settings.Default.RPC = RPCDLL;
            Settings.Default.ConnectOn = (int)Connection_Media;
            Settings.Default.CommandTimeout = Command_Timeout_Interval;
            Settings.Default.Save();

            if (Connection_State != Connect_State.Disconnected)
                Disconnect();
        }

        public string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Records the constructing thread as the one on which Wait pumps messages, restores the
        /// persisted settings, shows the setup dialog for a serial medium when ShowSetup is true,
        /// and then starts the two worker threads, so commands can be queued as soon as
        /// construction returns.
        /// </summary>
        public ConnectClass(bool ShowSetup = true)
        {
            FormsThread = System.Threading.Thread.CurrentThread;
            Monitoring = false;
            ButtonLock = false;

            bool ShouldShowSetup = false;

            // A stored timeout below 10 ms is replaced by 5000 ms, so a zero from fresh settings
            // gives a five-second command timeout.
            if (Settings.Default.CommandTimeout < 10)
                Settings.Default.CommandTimeout = 5000;
            Command_Timeout_Interval = Settings.Default.CommandTimeout;
            ConnectionConfig.CalcTimeouts();

            // The stored integer is cast straight to Connect_Media; a value without a matching
            // case is handled by none of the media switches.
            Connection_Media = (Connect_Media)Settings.Default.ConnectOn;

            if (Connection_Media == Connect_Media.Serial)
            {
                if (ShowSetup)
                    ShouldShowSetup = true;
            }

            // Goes through SerialComPort, whose setter records a failure in ErrorMessage instead
            // of throwing.
            if (Settings.Default.ComPort != null)
                SerialComPort = Settings.Default.ComPort;

            IP = "";
            if (Settings.Default.IP != null)
                IP = Settings.Default.IP;

            RPCDLL = "";
            if (Settings.Default.RPC != null)
                RPCDLL = Settings.Default.RPC;

            RPCIP = "";
            if (Settings.Default.RPCIP != null)
                RPCIP = Settings.Default.RPCIP;

            if (ShouldShowSetup)
                ShowSetting();

            // Both threads run at Highest priority and are foreground threads, so they keep
            // running until Dispose aborts them.
            ExecCommand = new Thread(new ThreadStart(CommandHandler));
            TimeoutHandler = new Thread(new ThreadStart(TimeoutEventHandler));

            ExecCommand.Priority = TimeoutHandler.Priority = System.Threading.ThreadPriority.Highest;

            //Begin Command Excute and Timeout Handler Thread

            TimeoutHandler.Start();
            ExecCommand.Start();
        }

        /// <summary>
        /// Send mode for a device in Stop on the current medium; TCP and RPC share the TCP modes.
        /// </summary>
        public Send_Mode RelatedStopMode
        {
            get
            {
                switch (Connection_Media)
                {
                    case Connect_Media.Serial: return Send_Mode.Serial_InStop;
                    case Connect_Media.TCP:
                    case Connect_Media.RPC:
                        return Send_Mode.TCP_InStop;
                    default: return Send_Mode.None;
                }
            }
        }

        /// <summary>
        /// Run-mode counterpart; SendPacket forces this mode on SYSTEM_CONNECT, sent before any
        /// device state is known.
        /// </summary>
        public Send_Mode RelatedRunMode
        {
            get
            {
                switch (Connection_Media)
                {
                    case Connect_Media.Serial: return Send_Mode.Serial_NonStop;
                    case Connect_Media.TCP:
                    case Connect_Media.RPC:
                        return Send_Mode.TCP_NonStop;
                    default: return Send_Mode.None;
                }
            }
        }

        /// <summary>
        /// Picks the InStop or NonStop mode from Device_State at the time of the call; most
        /// transfer commands are built with it, and SendPacket applies it to any command left at
        /// Send_Mode.None.
        /// </summary>
        public Send_Mode CurrentSendMode
        {
            get
            {
                switch (Connection_Media)
                {
                    case Connect_Media.Serial:
                        if (Device_State == Device_State.Stop) return Send_Mode.Serial_InStop;
                        return Send_Mode.Serial_NonStop;
                    case Connect_Media.TCP:
                    case Connect_Media.RPC:
                        if (Device_State == Device_State.Stop) return Send_Mode.TCP_InStop;
                        return Send_Mode.TCP_NonStop;
                    default: return Send_Mode.None;
                }
            }
        }

        /// <summary>
        /// Hides rather than closes the main form, so StartDialog can show the same instance again;
        /// nothing happens if the form was never created or has been disposed.
        /// </summary>
        public void EndDialog()
        {
            if (FMain == null) return;
            if (FMain.IsDisposed) return;
            Boarding = "";
            FMain.Hide();
        }

        /// <summary>
        /// Opens the setup dialog modally; while a link is up only a translated refusal message
        /// appears.
        /// </summary>
        public void ShowSetting()
        {
            if (Connection_State == Connect_State.Disconnected)
            {
                SetupForm FSetup = new SetupForm(this);
                FSetup.LanguageID = LanguageID;
                FSetup.ShowDialog();
                FSetup.Dispose();
            }
            else
                MessageBox.Show(FastTranslate.Translate("Setup cannot configure while device is connected.", LanguageID));
        }

        /// <summary>
        /// Reuses the main form unless it is missing or disposed. With Monitoring set the form is
        /// shown modeless and the call returns at once; otherwise it blocks until the dialog
        /// closes. Returns true when a new form was created.
        /// </summary>
        public bool StartDialog()
        {
            bool NewDialog = false;
            if (FMain == null || FMain.IsDisposed)
            {
                FMain = new MainForm(this);
                NewDialog = true;
            }
            FMain.LanguageID = LanguageID;

            if (Monitoring)
                FMain.Show();
            else
                FMain.ShowDialog();

            return NewDialog;
        }

        /// <summary>
        /// Common teardown for Disconnect, failed connects, timeouts, write errors and a firmware
        /// error reply. Resetting RetryCounter first keeps CommandHandler from calling it again on
        /// its next pass, Abort ends any block loop, and marking every queued command Finilize lets
        /// each waiting SendCommand return.
        /// </summary>
        private void FinlizeDisconnect()
        {
            RetryCounter = 0;
            // A state already set to Disconnected is kept; otherwise it reads Disconnecting until
            // the medium is closed.
            if (Connection_State != Connect_State.Disconnected)
                Connection_State = Connect_State.Disconnecting;
            Device_State = Device_State.None;
            Transmit_State = Transmit_State.Abort;

            lock (Commands)
                foreach (Command _Cmd in Commands)
                    _Cmd.State = Command_State.Finilize;

            // Each medium closes its own resources; a medium without a case only gets the resets
            // below.
            switch (Connection_Media)
            {
                case Connect_Media.Serial:
                    SP.Close();
                    break;
                case Connect_Media.TCP:
                    // The receive thread is asked to abort before the socket and stream are
                    // closed, and KommunikationsID returns to 0 for the next connection.
                    if (RecieveThread != null)
                        RecieveThread.Abort();

                    KommunikationsID = 0;

                    // EndConnect completes the pending asynchronous connect, and runs only when
                    // the socket reports connected and the connect result is still held.
                    if (TCPSocket.Connected && TCPresult != null)
                    {
                        TCPSocket.EndConnect(TCPresult);
                        TCPresult = null;
                        TCPSocket.Close();
                    }
                    // The finally clears NS even when Close throws; the exception itself still
                    // leaves FinlizeDisconnect before the state resets below.
                    try
                    {
                        if (NS != null)
                            NS.Close();
                    }
                    finally
                    {
                        NS = null;
                    }

                    break;
                // The library's close call is made only while IsPortConnected still sees it
                // loaded; any exception is shown in a message box and teardown continues with the
                // receive thread and the library handle.
                case Connect_Media.RPC:
                    try
                    {
                        if (IsPortConnected)
                        {
                            if (Is_CSharp_RPC)
                            {
                                this.CSharp_CloseConnection.Invoke(this.RPCClassObj, null);
                            }
                            else
                            {
                                closeconnection();
                            }
                        }
                    }
                    catch (Exception Exp)
                    {
                        MessageBox.Show(Exp.Message);
                    }
                    if (RecieveThread != null)
                        RecieveThread.Abort();

                    CloseDllInterface();

                    break;
            }

            Connection_State = Connect_State.Disconnected;
            CurrentFirmware = new Firmware(0, 0, 0, 0);

            Serial_Verify = Config_Verify = Program_Verify = false;

            // Raised on whichever thread ran the teardown: a worker thread, a receive thread or
            // the caller.
            if (OnDisconnectEvent != null)
                OnDisconnectEvent(this, EventArgs.Empty);
        }

        public bool IsIdle
        {
            get
            {
                return Transmit_State == Transmit_State.Idle;
            }
        }

        /// <summary>
        /// Method form of IdleRequest, with the same waiting and result.
        /// </summary>
        public bool TryIdle()
        {
            return IdleRequest;
        }

        /// <summary>
        /// Blocks until the link is idle; GotoRun, GotoStop and SetFlashSector call it before
        /// sending. It polls every 100 ms and stops after Command_Expire milliseconds or when the
        /// state becomes Abort, and only Idle yields true; with Command_Expire at 3000 that is
        /// about 30 polls. While it waits, IdleRequestState makes diagnosis and scope reads skip
        /// their requests.
        /// </summary>
        public bool IdleRequest
        {
            get
            {
                if (IsIdle) return true;

                IdleRequestState = true;

                DateTime now = DateTime.Now;
                while (Transmit_State != Transmit_State.Idle && Transmit_State != Transmit_State.Abort)
                {
                    if (DateTime.Now.Subtract(now).TotalMilliseconds > Command_Expire) break;
                    Wait(100);
                }
                IdleRequestState = false;

                if (Transmit_State == Transmit_State.Idle)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Lock-free add: read the current delegate, try to swap in the combined one, and repeat if
        /// another thread changed the field in between; the remove accessor and the other three
        /// events use the same loop. Receive_Packet raises it on each SYSTEM_CONNECT_ACK.
        /// </summary>
        public event EventHandler OnConnect
        {
            add
            {
                EventHandler handler = OnConnectEvent;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(
                        ref OnConnectEvent, assumed + value, assumed);
                } while (handler != assumed);
            }
            remove
            {
                EventHandler handler = OnConnectEvent;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(
                        ref OnConnectEvent, assumed - value, assumed);
                } while (handler != assumed);
            }
        }

        /// <summary>
        /// Resets counters, retry state and verify flags, opens the chosen medium, then sends
        /// SYSTEM_CONNECT with two retries; only the SYSTEM_CONNECT_ACK handled by Receive_Packet
        /// sets Connected. m_ComPort and m_Address are used only for an RPC link opened by port and
        /// address. Returns false with ErrorMessage set when opening throws, and tears the link
        /// down when the connect command does not succeed.
        /// </summary>
        public bool Connect(UInt16 m_ComPort = 0, UInt16 m_Address = 0)
        {
            Connection_State = Connect_State.Connecting;
            ConnectedDeviceType = Connected_Device_Type.Unknown;
            ReceiveCounter = SendCounter = 0;
            RetryCounter = 0;
            RecievePacketLength = 0;

            Serial_Verify = Config_Verify = Program_Verify = false;

            // Idle lets CommandHandler start its keep-alive once the connect reply arrives, and it
            // replaces an Abort left by an earlier disconnect, which would end every block loop.
            Transmit_State = Transmit_State.Idle;

            try
            {
                switch (Connection_Media)
                {
                    case Connect_Media.Serial:
                        // An open port is closed and polled every 100 ms until it reports closed,
                        // before being reconfigured.
                        if (SP.IsOpen)
                        {
                            SP.Close();
                            while (SP.IsOpen)
                            {
                                Wait(100);
                            }
                        }

                        // SP_DataReceived does all serial reception; SerialPort raises it on a
                        // thread of its own, not on one of this class's threads.
                        SP.DataReceived += new SerialDataReceivedEventHandler(SP_DataReceived);
                        SP.ErrorReceived += new SerialErrorReceivedEventHandler(SP_ErrorReceived);

                        // 38400 baud, 8 data bits, no parity, one stop bit and no handshake; the
                        // 25 ms read and write timeouts make a blocked serial call fail quickly.
                        SP.BaudRate = 38400;
                        SP.Parity = Parity.None;
                        SP.StopBits = StopBits.One;
                        SP.DataBits = 8;
                        SP.Handshake = Handshake.None;
                        SP.WriteTimeout = SP.ReadTimeout = 25;

                        SP.Open();
                        // Bytes left in the input buffer from before the open are dropped so they
                        // are not taken for the first reply.
                        SP.DiscardInBuffer();
                        break;
                    case ConnectionConfig.Connect_Media.TCP:
                        bool ConnectionState = false;
                        IPAddress ipAddress;
                        if (IPAddress.TryParse(IP, out ipAddress))
                        {
                            TCPSocket = new TcpClient(AddressFamily.InterNetwork);
                            TCPresult = TCPSocket.BeginConnect(ipAddress, 50000, null, null);
                            // Waits Command_Timeout_Interval divided by 1000 in whole seconds,
                            // since integer division drops the remainder: 5000 ms gives 5 s and
                            // 2500 ms gives 2 s. EndConnect is left for FinlizeDisconnect.
                            bool success = TCPresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(Command_Timeout_Interval / 1000));

                            if (success)
                            {
                                // A background thread polls the socket for replies; being
                                // background, it does not keep the process alive.
                                RecieveThread = new Thread(new ThreadStart(TCP_DataReceived));
                                RecieveThread.IsBackground = true;
                                RecieveThread.Start();

                                // A stream left from an earlier connection is closed before the
                                // new socket's stream replaces it.
                                if (NS != null)
                                {
                                    NS.Close();
                                    NS = null;
                                }

                                NS = TCPSocket.GetStream();

                                ConnectionState = true;
                            }
                        }
                        // A bad address or a connect that did not finish in time returns false
                        // before any command is queued.
                        if (!ConnectionState)
                        {
                            Connection_State = Connect_State.Disconnected;
                            return false;
                        }
                        break;
                    // initDllInterface decides between managed and native; a managed library is
                    // opened by IP when one parses and by port and address otherwise, while a
                    // native library is opened by port and address.
                    case Connect_Media.RPC:

                        bool RPC_ConnectionResult;
                        if (this.initDllInterface())
                        {
                            RPC_ConnectionResult = false;
                            if (Is_CSharp_RPC)
                            {
                                // With ConstantSetting the IP property is used, and an IP that
                                // does not parse leaves the result false; without it RPCIP is
                                // tried, and if it does not parse the port and address form is
                                // used.
                                if (ConstantSetting)
                                {
                                    IPAddress tmpIpAddress;
                                    if (IPAddress.TryParse(IP, out tmpIpAddress))
                                    {
                                        RPC_ConnectionResult = (0 != (int)this.CSharp_OpenConnection_IP.Invoke(this.RPCClassObj, new Object[] { tmpIpAddress }));
                                    }
                                }
                                else if (IPAddress.TryParse(RPCIP, out IPAddress tmpIpAddress))
                                {
                                    RPC_ConnectionResult = (0 != (int)this.CSharp_OpenConnection_IP.Invoke(this.RPCClassObj, new Object[] { tmpIpAddress }));
                                }
                                else
                                {
                                    RPC_ConnectionResult = (0 != (int)this.CSharp_OpenConnection.Invoke(this.RPCClassObj, new Object[] { m_ComPort, m_Address }));
                                }
                            }
                            else
                            {
                                // Native open reports success with 0, the reverse of the managed
                                // convention above.
                                RPC_ConnectionResult = (0 == openconnection(m_ComPort, m_Address));
                            }

                            // Reception starts only after a successful open; without it no reply
                            // to the SYSTEM_CONNECT below is processed, so that command cannot
                            // succeed.
                            if (RPC_ConnectionResult)
                            {
                                RecieveThread = new Thread(new ThreadStart(RPC_DataReceived));
                                RecieveThread.Start();
                            }
                        }
                        else
                        {
                            // A failed load or export binding releases the native handle again.
                            CloseDllInterface();
                        }
                        break;
                }
            }
            catch (Exception Exp)
            {
                Connection_State = Connect_State.Disconnected;
                ErrorMessage = "Connect : " + Exp.Message;
                return false;
            }

            // Permitted while not connected because SendCommand and SendPacket exempt
            // SYSTEM_CONNECT; success means Receive_Packet matched the acknowledgement and has
            // already set Connected.
            if (SendCommand(Command_Code.SYSTEM_CONNECT, 2, Send_Mode.None).State == Command_State.Success)
                return true;

            FinlizeDisconnect();
            return false;

        }

        /// <summary>
        /// Raised at the end of FinlizeDisconnect.
        /// </summary>
        public event EventHandler OnDisconnect
        {
            add
            {
                EventHandler handler = OnDisconnectEvent;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(
                        ref OnDisconnectEvent, assumed + value, assumed);
                } while (handler != assumed);
            }
            remove
            {
                EventHandler handler = OnDisconnectEvent;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(
                        ref OnDisconnectEvent, assumed - value, assumed);
                } while (handler != assumed);
            }
        }

        /// <summary>
        /// Marks the link as disconnecting and runs the shared teardown synchronously on the
        /// caller's thread.
        /// </summary>
        public void Disconnect()
        {
            Connection_State = Connect_State.Disconnecting;
            FinlizeDisconnect();
        }

        /// <summary>
        /// GotoRun / GotoStop events
        /// </summary>
        public event GotorunEventHandler OnGotoRun
        {
            add
            {
                GotorunEventHandler handler = OnGotorunEvent;
                GotorunEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<GotorunEventHandler>(
                        ref OnGotorunEvent, assumed + value, assumed);
                } while (handler != assumed);
            }
            remove
            {
                GotorunEventHandler handler = OnGotorunEvent;
                GotorunEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<GotorunEventHandler>(
                        ref OnGotorunEvent, assumed - value, assumed);
                } while (handler != assumed);
            }
        }

        /// <summary>
        /// A property with side effects: reading it switches a connected device from Stop to run.
        /// It returns true at once when the device is not in Stop, waits for an idle link, marks
        /// the mode change in Transmit_State so CommandHandler queues no keep-alive, and sends
        /// SYSTEM_GOTORUN with five retries. OnGotoRun is raised only on success.
        /// </summary>
        public bool GotoRun
        {
            get
            {
                if (ConnectionConfig.Connect_State.Connected != Connection_State) return false;
                if (Device_State != Device_State.Stop) return true;

                if (!IdleRequest) return false;

                // Receive_Packet sets Transmit_State back to Idle on SYSTEM_GOTORUN_ACK, and
                // TimeoutHandle does so on a timeout, when it also sets Device_State back to Stop.
                Transmit_State = Transmit_State.BetriebsartChange;
                if (SendCommand(Command_Code.SYSTEM_GOTORUN, 5, Send_Mode.None).State == Command_State.Success)
                {
                    GotorunEventHandler GotorunEvent = OnGotorunEvent;
                    if (GotorunEvent != null)
                        GotorunEvent();
                    return true;
                }
                return false;
            }
        }

        public event GotoStopEventHandler OnGotoStop
        {
            add
            {
                GotoStopEventHandler handler = OnGotoStopEvent;
                GotoStopEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<GotoStopEventHandler>(
                        ref OnGotoStopEvent, assumed + value, assumed);
                } while (handler != assumed);
            }
            remove
            {

                GotoStopEventHandler handler = OnGotoStopEvent;
                GotoStopEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<GotoStopEventHandler>(
                        ref OnGotoStopEvent, assumed - value, assumed);
                } while (handler != assumed);
            }
        }

        /// <summary>
        /// Mirror of GotoRun: true at once when the device is already in Stop, otherwise waits for
        /// idle and sends SYSTEM_GOTOSTOP with five retries. Its acknowledgement sets Device_State
        /// to Stop, which moves later commands to the InStop send modes.
        /// </summary>
        public bool GotoStop
        {
            get
            {
                if (ConnectionConfig.Connect_State.Connected != Connection_State) return false;
                if (Device_State == Device_State.Stop) return true;

                if (!IdleRequest) return false;

                Transmit_State = Transmit_State.BetriebsartChange;
                if (SendCommand(Command_Code.SYSTEM_GOTOSTOP, 5, Send_Mode.None).State == Command_State.Success)
                {
                    GotoStopEventHandler GotoStopEvent = OnGotoStopEvent;
                    if (GotoStopEvent != null)
                        GotoStopEvent();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads and writes the serial port name; a rejected name is reported through ErrorMessage
        /// instead of throwing.
        /// </summary>
        public string SerialComPort
        {
            get
            {
                return SP.PortName;

            }
            set
            {
                try
                {
                    SP.PortName = value;
                }
                catch (Exception exp)
                {
                    ErrorMessage = "SerialComPort : " + exp.Message;
                }
            }
        }

        /// <summary>
        /// Records only the serial error type; the link and the queued commands are not touched.
        /// </summary>
        private void SP_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            ErrorMessage = "SP_ErrorReceived : " + e.EventType.ToString();
        }

        /// <summary>
        /// Performs one RPC read. The size follows the device type: 32 bytes for Compact, 140 for
        /// Modular, and while Unknown 140 through the managed library or a first 32-byte probe
        /// through the native one; any other type leaves Len at 0 and nothing is read. A successful
        /// non-empty read sets RecievePacketLength and goes to Receive_Packet, which identifies an
        /// Unknown device from the buffer length.
        /// </summary>
        private void RPC_DataReceivedProc()
        {
            int Len = 0;
            byte[] RecBuffer = null;
            ushort BytesRecieved = 0;
            bool ConnectionResult = false;
            bool Available = false;
            switch (ConnectedDeviceType)
            {
                case Connected_Device_Type.Unknown:
                    if (Is_CSharp_RPC)
                    {
                        Len = 140;
                    }
                    else
                    {
                        Len = 32;
                        RecBuffer = new byte[Len];
                        // The native read returns the number of bytes it delivered through
                        // BytesRecieved.
                        ConnectionResult = (0 != readdata((ushort)Len, RecBuffer, ref BytesRecieved));
                        if (ConnectionResult && (BytesRecieved != 0))
                        {
                            Available = true;
                            // When the library reports more than 32 bytes, the buffer is enlarged
                            // to the reported count with the first 32 bytes kept at its start, so
                            // Receive_Packet sees the longer length.
                            if (Len < BytesRecieved)
                            {
                                Len = BytesRecieved;

                                byte[] temp2 = new byte[32];
                                RecBuffer.CopyTo(temp2, 0);

                                RecBuffer = new byte[Len];
                                Buffer.BlockCopy(temp2, 0, RecBuffer, 0, 32);
                                temp2 = new byte[Len - 32];
                                if (BytesRecieved > temp2.Length)
                                    Buffer.BlockCopy(temp2, 0, RecBuffer, 32, Len - 32);
                            }
                        }
                    }
                    break;
                case Connected_Device_Type.Compact:
                    Len = 32;
                    break;
                case Connected_Device_Type.Modular:
                    Len = 140;
                    break;
            }
            if (Len > 0)
            {
                try
                {
                    // Reflection copies the callee's by-reference argument back into
                    // parameterArray, so the received byte count is read from slot 2 after Invoke.
                    if (Is_CSharp_RPC)
                    {
                        RecBuffer = new byte[Len];
                        object[] parameterArray = new object[] { (ushort)RecBuffer.Length, RecBuffer, BytesRecieved };
                        ConnectionResult = ((int)this.CSharp_ReadData.Invoke(this.RPCClassObj, parameterArray) != 0);
                        BytesRecieved = (ushort)(parameterArray[2]);
                    }
                    else if (!Available)
                    {
                        RecBuffer = new byte[Len];
                        ConnectionResult = (0 != readdata((ushort)Len, RecBuffer, ref BytesRecieved));
                    }
                    // RecBuffer is passed at its allocated length; BytesRecieved only sets
                    // RecievePacketLength.
                    if (ConnectionResult && BytesRecieved != 0)
                    {
                        RecievePacketLength = (short)BytesRecieved;
                        Receive_Packet(RecBuffer);
                    }
                }
                catch (Exception Exp)
                {
                    ErrorMessage = "RPC_DataReceived : " + Exp.Message;
                }
            }
        }

        /// <summary>
        /// RPC receive loop: while no native library is loaded it idles in 100 ms steps, otherwise
        /// it reads once and waits 100 ms. In a do-while, continue jumps to the condition, which
        /// ends the loop once an abort of RecieveThread has been requested.
        /// </summary>
        private void RPC_DataReceived()
        {
            do
            {
                if ((IntPtr.Zero == hDllModule) && !Is_CSharp_RPC)
                {
                    Thread.Sleep(100);
                    continue;
                }
                RPC_DataReceivedProc();
                Wait(100);
            }
            while (RecieveThread.ThreadState != ThreadState.AbortRequested);
        }

        /// <summary>
        /// TCP receive loop. It sleeps in 100 ms steps until the socket is connected and holds at
        /// least RecievePacketLength bytes, then reads one packet: all available bytes while
        /// Unknown, 32 for Compact, 140 for Modular or SCP. A first 32-byte reply is read whole,
        /// and Receive_Packet then fixes the type as Compact and the length as 32.
        /// </summary>
        private void TCP_DataReceived()
        {
            do
            {
                if (TCPSocket == null || !TCPSocket.Connected)
                {
                    Thread.Sleep(100);
                    continue;
                }

                // While RecievePacketLength is 0 this check never waits, so an Unknown device's
                // first reply is read as soon as any bytes are available.
                if (TCPSocket.Available < RecievePacketLength)
                {
                    Thread.Sleep(100);
                    continue;
                }

                int Len = 0;

                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Unknown: Len = TCPSocket.Available; break;
                    case Connected_Device_Type.Compact: Len = 32; break;
                    case Connected_Device_Type.Modular:
                    case Connected_Device_Type.SCP:
                        Len = 140;
                        break;
                }

                if (Len > 0)
                {
                    byte[] TCPRecBuffer = new byte[Len];
                    try
                    {
                        NS.Read(TCPRecBuffer, 0, Len);
                        Receive_Packet(TCPRecBuffer);
                    }
                    catch (Exception Exp)
                    {
                        ErrorMessage = "TCP_DataReceived : " + Exp.Message;
                    }
                }

            }
            while (RecieveThread.ThreadState != ThreadState.AbortRequested);
        }

        /// <summary>
        /// Serial reception on SerialPort's event thread. While the reply length is unknown it
        /// first sleeps 100 ms so the whole first reply can arrive, then reads all pending bytes;
        /// afterwards it returns until a full 32- or 140-byte reply is buffered, and a later
        /// DataReceived event tries again.
        /// </summary>
        private void SP_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (RecievePacketLength == 0)
            {
                Thread.Sleep(100);
                // A port closed during the pause is left alone.
                if (!IsPortConnected)
                    return;
            }

            try
            {
                if (SP.BytesToRead < RecievePacketLength)
                {
                    return;
                }
            }
            catch (Exception Exp)
            {
                ErrorMessage = "SP_DataReceived : " + Exp.Message;
                return;
            }

            int Len = 0;

            // Compact and Modular read exactly one reply; any other device type leaves Len at 0.
            switch (ConnectedDeviceType)
            {
                case Connected_Device_Type.Unknown: Len = SP.BytesToRead; break;
                case Connected_Device_Type.Compact: Len = 32; break;
                case Connected_Device_Type.Modular: Len = 140; break;
            }

            byte[] RecBuffer = new byte[Len];
            try
            {
                SP.Read(RecBuffer, 0, Len);
                Receive_Packet(RecBuffer);
            }
            catch (Exception Exp)
            {
                ErrorMessage = "SP_DataReceived : " + Exp.Message;
                return;
            }
        }

        /// <summary>
        /// Reports whether the current medium's channel is open: the TCP socket's Connected flag,
        /// the serial port's IsOpen, or for RPC whether a managed assembly or native handle is
        /// loaded. TCP without a socket yet falls through to false.
        /// </summary>
        public bool IsPortConnected
        {
            get
            {
                if (Connection_Media == Connect_Media.TCP && TCPSocket != null)
                    return TCPSocket.Connected;

                if (Connection_Media == Connect_Media.Serial)
                    return SP.IsOpen;

                if (Connection_Media == Connect_Media.RPC)
                {
                    if (Is_CSharp_RPC)
                    {
                        return (null != RPC_CSharp);
                    }
                    return (IntPtr.Zero != hDllModule);
                }
                return false;
            }
        }

        /// <summary>
        /// Lets callers avoid queueing a second request with the same code; the search covers the
        /// whole queue, including commands not yet written.
        /// </summary>
        public bool IsCommandQeued(Command_Code Command)
        {
            return Commands.Exists(item => item.Cmd == Command);
        }

        /// <summary>
        /// Single-reply diagnosis read returning the first MAX_DOWNLOADDATA reply bytes (20 on
        /// Compact, 128 on Modular); a SYSTEM_IDLE follows whether or not the read succeeded.
        /// Returns null when not connected, when the same request is already queued, or on failure.
        /// </summary>
        public byte[] GetGAMDiagData()
        {
            if (Connect_State.Connected != Connection_State)
                return null;

            if (IsCommandQeued(Command_Code.FL_EX_Diag))
                return null;

            byte[] myGAMData = null;

            Command _Cmd = new Command(ConnectedDeviceType, Command_Code.FL_EX_Diag, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Diagnosis;
            if (SendCommand(ref _Cmd) == Command_State.Success)
            {
                myGAMData = new byte[MAX_DOWNLOADDATA];
                Buffer.BlockCopy(_Cmd.RecievePacket.Data, 0, myGAMData, 0, MAX_DOWNLOADDATA);
            }

            _Cmd = null;
            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;

            return myGAMData;
        }

        /// <summary>
        /// Multi-reply diagnosis read that fills Length bytes in MAX_DOWNLOADDATA-sized chunks.
        /// Each reply's Packet_Counter must equal the running Count, starting at 1; a wrong
        /// counter, a failed command or an idle request during a serial read discards everything
        /// and returns null. Length 60 on Compact takes three 20-byte requests; 820 on Modular
        /// takes six 128-byte chunks and one of 52.
        /// </summary>
        public byte[] GetDiagData(Command_Code CmdCode, int Length)
        {
            if (Connect_State.Connected != Connection_State)
                return null;

            if (IsCommandQeued(CmdCode))
                return null;

            byte[] myDiagData = new byte[Length];

            int idx = 0;

            ushort CurrentDataLen = (ushort)myDiagData.Length;
            Int16 Count = 1;

            // With an idle request already waiting, nothing is requested and null is returned, but
            // the SYSTEM_IDLE below is still sent.
            if (!IdleRequestState)
            {
                Transmit_State = Transmit_State.Diagnosis;
                bool ok = true;
                while (idx < myDiagData.Length)
                {
                    Command _Cmd = new Command(ConnectedDeviceType, CmdCode, 0, CurrentSendMode);
                    // Remaining bytes, capped at one reply's payload.
                    CurrentDataLen = (ushort)((int)myDiagData.Length - idx);
                    if (CurrentDataLen > MAX_DOWNLOADDATA)
                        CurrentDataLen = MAX_DOWNLOADDATA;

                    if (SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        // A reply belonging to an earlier or later request shows up here as a
                        // counter mismatch.
                        if (Count != _Cmd.RecievePacket.Packet_Counter)
                            ok = false;
                        if (Connection_Media == Connect_Media.Serial)
                        {
                            if (IdleRequestState || (Count == 1 && _Cmd.RecievePacket.StartSign != 0xC3)) // C3 : First Package
                                ok = false;
                        }

                        if (ok)
                        {
                            Buffer.BlockCopy(_Cmd.RecievePacket.Data, 0, myDiagData, idx, CurrentDataLen);
                            idx += CurrentDataLen;
                            Count++;
                        }
                        else
                        {
                            myDiagData = null;
                            _Cmd = null;
                            break;
                        }
                    }
                    else
                    {
                        myDiagData = null;
                        _Cmd = null;
                        break;
                    }
                    _Cmd = null;
                }
            }
            else
            {
                myDiagData = null;
            }

            // Sent on success and on failure, after which the link is marked Idle so the
            // keep-alive resumes.
            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;
            return myDiagData;
        }

        /// <summary>
        /// Single-reply scope read returning the first MAX_DOWNLOADDATA reply bytes. Unlike the
        /// diagnosis reads it sends no SYSTEM_IDLE afterwards and only resets Transmit_State to
        /// Idle; on serial a reply with another start sign is dropped.
        /// </summary>
        public byte[] GetScopeData(Command_Code CmdCode)
        {
            if (Connect_State.Connected != Connection_State)
                return null;

            if (IsCommandQeued(CmdCode))
                return null;

            byte[] myDiagData = null;

            Command _Cmd = new Command(ConnectedDeviceType, CmdCode, 0, CurrentSendMode);
            if (!IdleRequestState)
            {
                Transmit_State = Transmit_State.Scope;
                if (SendCommand(ref _Cmd) == Command_State.Success)
                {
                    bool ok = true;
                    if (Connection_Media == Connect_Media.Serial && _Cmd.RecievePacket.StartSign != 0xC3)  // C3 : First Package
                        ok = false;

                    if (ok)
                    {
                        myDiagData = new byte[MAX_DOWNLOADDATA];
                        Buffer.BlockCopy(_Cmd.RecievePacket.Data, 0, myDiagData, 0, MAX_DOWNLOADDATA);
                    }
                }
            }
            _Cmd = null;
            Transmit_State = Transmit_State.Idle;
            return myDiagData;
        }

        /// <summary>
        /// Maps AccessID onto command code 150 + AccessID − 1 and rejects codes above 213, so IDs 1
        /// to 64 give codes 150 to 213; AccessID 3 sends code 152. Act is set to
        /// DS_SET_ZUGRIFFSINDEX_ACK, which Receive_Packet accepts as the reply, and a success is
        /// followed by a SYSTEM_IDLE.
        /// </summary>
        public bool SetAccessID(byte AccessID)
        {
            if (150 + AccessID - 1 > 213)
                return false;

            Command_Code temp = (Command_Code)(150 + AccessID - 1);
            Command _Cmd = new Command(ConnectedDeviceType, temp, 0, CurrentSendMode);
            _Cmd.Act = Command_Code.DS_SET_ZUGRIFFSINDEX_ACK;

            bool myData = false;
            if (SendCommand(ref _Cmd) == Command_State.Success)
            {
                SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);

                myData = true;
            }

            _Cmd = null;
            return myData;
        }

        /// <summary>
        /// The axis-2 request is chosen only on Compact; other devices or axes use axis 1. The
        /// reply bytes go to unmanaged memory and are read back as the structure, whose marshalled
        /// size is expected not to exceed the MAX_DOWNLOADDATA bytes returned.
        /// </summary>
        public bool Scope_SpeedEncoder(ref Scope_SpeedEncoder_Typ SpeedEncoder, byte AchsNo = 1)
        {
            Command_Code _Cmd = Command_Code.FL_SPEED_ENCODER_ACHSE1;
            if (ConnectedDeviceType == Connected_Device_Type.Compact)
                if (AchsNo == 2) _Cmd = Command_Code.FL_SPEED_ENCODER_ACHSE2;

            byte[] myData = GetScopeData(_Cmd);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                SpeedEncoder = (Scope_SpeedEncoder_Typ)Marshal.PtrToStructure(Ptr, typeof(Scope_SpeedEncoder_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same axis rule and marshalling as Scope_SpeedEncoder, for the scope encoder request.
        /// </summary>
        public bool Scope_ScopeEncoder(ref Scope_Encoder_Typ ScopeEncoder, byte AchsNo)
        {
            Command_Code _Cmd = Command_Code.FL_SCOPEENCODER_ACHSE1;
            if (ConnectedDeviceType == Connected_Device_Type.Compact)
                if (AchsNo == 2) _Cmd = Command_Code.FL_SCOPEENCODER_ACHSE2;

            byte[] myData = GetScopeData(_Cmd);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ScopeEncoder = (Scope_Encoder_Typ)Marshal.PtrToStructure(Ptr, typeof(Scope_Encoder_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same axis rule and marshalling for the ELC scope request.
        /// </summary>
        public bool Scope_ScopeELC(ref Scope_ELC_Typ ScopeELC, byte AchsNo)
        {
            Command_Code _Cmd = Command_Code.FL_SCOPE_ELC_ACHSE1;
            if (ConnectedDeviceType == Connected_Device_Type.Compact)
                if (AchsNo == 2) _Cmd = Command_Code.FL_SCOPE_ELC_ACHSE2;

            byte[] myData = GetScopeData(_Cmd);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ScopeELC = (Scope_ELC_Typ)Marshal.PtrToStructure(Ptr, typeof(Scope_ELC_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// ESSNo 1 to 4 selects the request, with the axis-2 variant only on Compact; any other
        /// ESSNo returns false without sending anything.
        /// </summary>
        public bool Scope_ScopeESS(ref Scope_ESS_Typ ScopeESS, byte ESSNo, byte AchsNo)
        {
            Command_Code _Cmd = Command_Code.NONE;
            switch (ESSNo)
            {
                case 1:
                    _Cmd = Command_Code.FL_SCESS1_ACHSE1;
                    if (ConnectedDeviceType == Connected_Device_Type.Compact)
                        if (AchsNo == 2) _Cmd = Command_Code.FL_SCESS1_ACHSE2;
                    break;
                case 2:
                    _Cmd = Command_Code.FL_SCESS2_ACHSE1;
                    if (ConnectedDeviceType == Connected_Device_Type.Compact)
                        if (AchsNo == 2) _Cmd = Command_Code.FL_SCESS2_ACHSE2;
                    break;
                case 3:
                    _Cmd = Command_Code.FL_SCESS3_ACHSE1;
                    if (ConnectedDeviceType == Connected_Device_Type.Compact)
                        if (AchsNo == 2) _Cmd = Command_Code.FL_SCESS3_ACHSE2;
                    break;
                case 4:
                    _Cmd = Command_Code.FL_SCESS4_ACHSE1;
                    if (ConnectedDeviceType == Connected_Device_Type.Compact)
                        if (AchsNo == 2) _Cmd = Command_Code.FL_SCESS4_ACHSE2;
                    break;
            }

            if (_Cmd == Command_Code.NONE)
                return false;

            byte[] myData = GetScopeData(_Cmd);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ScopeESS = (Scope_ESS_Typ)Marshal.PtrToStructure(Ptr, typeof(Scope_ESS_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same axis rule for the MSC filter request.
        /// </summary>
        public bool Scope_ScopeMSCFilter(ref Scope_Filter_Typ ScopeFilter, byte AchsNo)
        {
            Command_Code _Cmd = Command_Code.FL_MSC1_ACHSE1FILTER;
            if (ConnectedDeviceType == Connected_Device_Type.Compact)
                if (AchsNo == 2) _Cmd = Command_Code.FL_MSC1_ACHSE2FILTER;

            byte[] myData = GetScopeData(_Cmd);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ScopeFilter = (Scope_Filter_Typ)Marshal.PtrToStructure(Ptr, typeof(Scope_Filter_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same axis rule for the PSC filter request.
        /// </summary>
        public bool Scope_ScopePSCFilter(ref Scope_Filter_Typ ScopeFilter, byte AchsNo)
        {
            Command_Code _Cmd = Command_Code.FL_PSC1_ACHSE1FILTER;
            if (ConnectedDeviceType == Connected_Device_Type.Compact)
                if (AchsNo == 2) _Cmd = Command_Code.FL_PSC1_ACHSE2FILTER;

            byte[] myData = GetScopeData(_Cmd);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ScopeFilter = (Scope_Filter_Typ)Marshal.PtrToStructure(Ptr, typeof(Scope_Filter_Typ));
                Marshal.FreeHGlobal(Ptr);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Marshals the bytes from GetGAMDiagData into the structure; returns false when no data
        /// came back.
        /// </summary>
        public bool Diag_AlarmMuting(ref GAMDiagnosis_Typ GAMData)
        {
            byte[] myGAMData = GetGAMDiagData();
            if (myGAMData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myGAMData.Length);
                Marshal.Copy(myGAMData, 0, Ptr, myGAMData.Length);
                GAMData = (GAMDiagnosis_Typ)Marshal.PtrToStructure(Ptr, typeof(GAMDiagnosis_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 60 bytes through GetDiagData: three 20-byte replies on Compact, or one reply cut to 60
        /// bytes on Modular.
        /// </summary>
        public bool Diag_PicEncoderPass1(ref PicEncoderPass1s_Typ PicEncoderPass1)
        {
            byte[] myData = GetDiagData(Command_Code.FL_PASS1_PICENCODER, 60);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                PicEncoderPass1 = (PicEncoderPass1s_Typ)Marshal.PtrToStructure(Ptr, typeof(PicEncoderPass1s_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 220 bytes: eleven 20-byte replies on a Compact device.
        /// </summary>
        public bool Diag_ProcessData_Compact(ref ProzessabbildA_Compact_Typ ProcessData_Compact)
        {
            byte[] myData = GetDiagData(Command_Code.FL_PROZESSDATA, 220);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ProcessData_Compact = (ProzessabbildA_Compact_Typ)Marshal.PtrToStructure(Ptr, typeof(ProzessabbildA_Compact_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 230 bytes, ten more than the plain Compact image: twelve replies on Compact, the last
        /// carrying 10 bytes.
        /// </summary>
        public bool Diag_ProcessData_Compact_EX(ref ProzessabbildA_Compact_Typ_EX ProcessData_Compact)
        {
            byte[] myData = GetDiagData(Command_Code.FL_PROZESSDATA, 230);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ProcessData_Compact = (ProzessabbildA_Compact_Typ_EX)Marshal.PtrToStructure(Ptr, typeof(ProzessabbildA_Compact_Typ_EX));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 820 bytes: seven replies on Modular, six of 128 bytes and one of 52.
        /// </summary>
        public bool Diag_ProcessData_Modular(ref ProzessabbildA_Modular_Typ ProcessData_Modular)
        {
            byte[] myData = GetDiagData(Command_Code.FL_PROZESSDATA, 820);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ProcessData_Modular = (ProzessabbildA_Modular_Typ)Marshal.PtrToStructure(Ptr, typeof(ProzessabbildA_Modular_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 2384 bytes: on Modular, nineteen replies, eighteen of 128 bytes and one of 80.
        /// </summary>
        public bool Diag_ProcessData_SCP(ref ProzessabbildA_SCP_Typ ProcessData_SCP)
        {
            byte[] myData = GetDiagData(Command_Code.FL_PROZESSDATA, 2384);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ProcessData_SCP = (ProzessabbildA_SCP_Typ)Marshal.PtrToStructure(Ptr, typeof(ProzessabbildA_SCP_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the FL_PASS1_PT request for 60 bytes marshalled into LogBook_SCP_Typ.
        /// </summary>
        public bool Diag_LogBookData_SCP(ref LogBook_SCP_Typ LogBook_SCP)
        {
            byte[] myData = GetDiagData(Command_Code.FL_PASS1_PT, 60);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                LogBook_SCP = (LogBook_SCP_Typ)Marshal.PtrToStructure(Ptr, typeof(LogBook_SCP_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the DS_DATADNLOAD_FRAM request for 60 bytes marshalled into FBus_SCP_Typ.
        /// </summary>
        public bool Diag_FBusData_SCP(ref FBus_SCP_Typ FBus_SCP)
        {
            byte[] myData = GetDiagData(Command_Code.DS_DATADNLOAD_FRAM, 60);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                FBus_SCP = (FBus_SCP_Typ)Marshal.PtrToStructure(Ptr, typeof(FBus_SCP_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 60 bytes of program CRC data through GetDiagData.
        /// </summary>
        public bool Flash_PROG_CRC(ref SP100ProgramCRC_Typ ProgramCRC)
        {
            byte[] myData = GetDiagData(Command_Code.FL_PROG_CRC, 60);
            if (myData != null)
            {
                IntPtr Ptr = Marshal.AllocHGlobal(myData.Length);
                Marshal.Copy(myData, 0, Ptr, myData.Length);
                ProgramCRC = (SP100ProgramCRC_Typ)Marshal.PtrToStructure(Ptr, typeof(SP100ProgramCRC_Typ));
                Marshal.FreeHGlobal(Ptr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requests system info with six retries in the current send mode, marshals the whole reply
        /// data into the class and copies its four version parts into CurrentFirmware, which the
        /// transfer handlers check. Returns null when not connected, when the request is already
        /// queued, or when it fails.
        /// </summary>
        public SystemInfo_Compact_Typ Diag_SystemInfo_Compact
        {
            get
            {
                SystemInfo_Compact_Typ myData = null;
                if (Connect_State.Connected != Connection_State)
                    return myData;

                if (!IsCommandQeued(Command_Code.FL_SYSTEM_INFO))
                {
                    Command _Cmd = SendCommand(Command_Code.FL_SYSTEM_INFO, 6, Send_Mode.None);
                    if (_Cmd.State == Command_State.Success)
                    {
                        IntPtr Ptr = Marshal.AllocHGlobal(_Cmd.RecievePacket.Data.Length);
                        Marshal.Copy(_Cmd.RecievePacket.Data, 0, Ptr, _Cmd.RecievePacket.Data.Length);
                        myData = (SystemInfo_Compact_Typ)Marshal.PtrToStructure(Ptr, typeof(SystemInfo_Compact_Typ));
                        Marshal.FreeHGlobal(Ptr);
                        // Short pause after a successful read, before the version is copied.
                        Wait(40);
                        CurrentFirmware.Firm_V1 = myData.Firm_V1;
                        CurrentFirmware.Firm_V2 = myData.Firm_V2;
                        CurrentFirmware.Firm_V3 = myData.Firm_V3;
                        CurrentFirmware.Firm_V4 = myData.Firm_V4;
                    }
                    _Cmd = null;
                }
                return myData;
            }
        }

        /// <summary>
        /// Same request and CurrentFirmware update as the Compact variant, with the Modular layout.
        /// </summary>
        public SystemInfo_Modular_Typ Diag_SystemInfo_Modular
        {
            get
            {
                SystemInfo_Modular_Typ myData = null;
                if (Connect_State.Connected != Connection_State)
                    return myData;

                if (!IsCommandQeued(Command_Code.FL_SYSTEM_INFO))
                {
                    Command _Cmd = SendCommand(Command_Code.FL_SYSTEM_INFO, 6);
                    if (_Cmd.State == Command_State.Success)
                    {
                        IntPtr Ptr = Marshal.AllocHGlobal(_Cmd.RecievePacket.Data.Length);
                        Marshal.Copy(_Cmd.RecievePacket.Data, 0, Ptr, _Cmd.RecievePacket.Data.Length);
                        myData = (SystemInfo_Modular_Typ)Marshal.PtrToStructure(Ptr, typeof(SystemInfo_Modular_Typ));
                        Marshal.FreeHGlobal(Ptr);
                        Wait(40);
                        CurrentFirmware.Firm_V1 = myData.Firm_V1;
                        CurrentFirmware.Firm_V2 = myData.Firm_V2;
                        CurrentFirmware.Firm_V3 = myData.Firm_V3;
                        CurrentFirmware.Firm_V4 = myData.Firm_V4;
                    }
                    _Cmd = null;
                }
                return myData;
            }
        }

        /// <summary>
        /// Same request and CurrentFirmware update, with the SCP layout.
        /// </summary>
        public SystemInfo_SCP_Typ Diag_SystemInfo_SCP
        {
            get
            {
                SystemInfo_SCP_Typ myData = null;
                if (Connect_State.Connected != Connection_State)
                    return myData;

                if (!IsCommandQeued(Command_Code.FL_SYSTEM_INFO))
                {
                    Command _Cmd = SendCommand(Command_Code.FL_SYSTEM_INFO, 6);
                    if (_Cmd.State == Command_State.Success)
                    {
                        IntPtr Ptr = Marshal.AllocHGlobal(_Cmd.RecievePacket.Data.Length);
                        Marshal.Copy(_Cmd.RecievePacket.Data, 0, Ptr, _Cmd.RecievePacket.Data.Length);
                        myData = (SystemInfo_SCP_Typ)Marshal.PtrToStructure(Ptr, typeof(SystemInfo_SCP_Typ));
                        Marshal.FreeHGlobal(Ptr);
                        Wait(40);
                        CurrentFirmware.Firm_V1 = myData.Firm_V1;
                        CurrentFirmware.Firm_V2 = myData.Firm_V2;
                        CurrentFirmware.Firm_V3 = myData.Firm_V3;
                        CurrentFirmware.Firm_V4 = myData.Firm_V4;
                    }
                    _Cmd = null;
                }
                return myData;
            }
        }

        /// <summary>
        /// Modular-only read of CRC_CHECK_STATUS_FW; unlike the system info reads it leaves
        /// CurrentFirmware alone.
        /// </summary>
        public FirmwareInfo_Modular_Typ Diag_HiddenFirmwareParam_Modular
        {
            get
            {
                FirmwareInfo_Modular_Typ myData = null;
                if (Connect_State.Connected != Connection_State)
                    return myData;

                if (ConnectedDeviceType != Connected_Device_Type.Modular)
                    return myData;

                if (!IsCommandQeued(Command_Code.CRC_CHECK_STATUS_FW))
                {
                    Command _Cmd = SendCommand(Command_Code.CRC_CHECK_STATUS_FW, 6);
                    if (_Cmd.State == Command_State.Success)
                    {
                        IntPtr Ptr = Marshal.AllocHGlobal(_Cmd.RecievePacket.Data.Length);
                        Marshal.Copy(_Cmd.RecievePacket.Data, 0, Ptr, _Cmd.RecievePacket.Data.Length);
                        myData = (FirmwareInfo_Modular_Typ)Marshal.PtrToStructure(Ptr, typeof(FirmwareInfo_Modular_Typ));
                        Marshal.FreeHGlobal(Ptr);
                        Wait(40);
                    }
                    _Cmd = null;
                }
                return myData;
            }
        }

        /// <summary>
        /// Sizes of the device memory areas, used to allocate download buffers; device types
        /// without a case, SCP among them, give 0.
        /// </summary>
        public int Device_ConfigLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Unknown: return UnknownDevice_Length;
                    case Connected_Device_Type.Compact: return 5464;
                    case Connected_Device_Type.Modular: return 15776;
                }
                return 0;
            }
        }

        /// <summary>
        /// PRF and PDF areas have the same size on Compact and Modular; other types give 0.
        /// </summary>
        public int Device_PRFLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 8808;
                    case Connected_Device_Type.Modular: return 8808;
                }
                return 0;
            }
        }

        public int Device_PDFLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 1980;
                    case Connected_Device_Type.Modular: return 1980;
                }
                return 0;
            }
        }

        /// <summary>
        /// Largest SMF image accepted: Download_SMFCommandHandler starts with a buffer of this size
        /// and rejects headers whose image length exceeds it.
        /// </summary>
        public int Device_SMFLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 262352;
                    case Connected_Device_Type.Modular: return 262352;
                }
                return 0;
            }
        }

        /// <summary>
        /// 0 on Compact, so a program-sector download there gets an empty buffer and returns null.
        /// </summary>
        public int Device_ProgLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 0;
                    case Connected_Device_Type.Modular: return 24136;
                }
                return 0;
            }
        }

        public int Device_MIRENO_CRCLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 40;
                    case Connected_Device_Type.Modular: return 40;
                }
                return 0;
            }
        }

        public int Device_MIRENO_OFFSETLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 4004;
                    case Connected_Device_Type.Modular: return 4004;
                }
                return 0;
            }
        }

        /// <summary>
        /// DVID length differs between Compact (12) and Modular (16).
        /// </summary>
        public int Device_DVIDLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 12;
                    case Connected_Device_Type.Modular: return 16;
                }
                return 0;
            }
        }

        /// <summary>
        /// Payload bytes per reply, equal to a 32- or 140-byte reply minus its 12-byte header. It
        /// is the chunk size of every block download: a 5464-byte Compact config takes 274 blocks
        /// (273 of 20 and one of 4), a 15776-byte Modular config 124 blocks.
        /// </summary>
        public UInt16 MAX_DOWNLOADDATA
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 20;
                    case Connected_Device_Type.Modular: return 128;
                }
                return 0;
            }
        }

        public int Device_FirmwareLen
        {
            get
            {
                switch (ConnectedDeviceType)
                {
                    case Connected_Device_Type.Compact: return 488;
                    case Connected_Device_Type.Modular: return 488;
                }
                return 0;
            }
        }

        #region Set Device
        /// <summary>
        /// Modular only: sends SYSTEM_IDLE and, if that succeeds, the diagnosis-device selection
        /// for Device 0 to 8; any other value selects device 0. Returns false on other device types
        /// or on failure.
        /// </summary>
        public bool SetActiveDevice(int Device)
        {
            if (ConnectedDeviceType == Connected_Device_Type.Modular)
            {
                Command_Code Code = Command_Code.FL_DIAGDEVICE0;
                switch (Device)
                {
                    case 0x00: Code = Command_Code.FL_DIAGDEVICE0; break;
                    case 0x01: Code = Command_Code.FL_DIAGDEVICE1; break;
                    case 0x02: Code = Command_Code.FL_DIAGDEVICE2; break;
                    case 0x03: Code = Command_Code.FL_DIAGDEVICE3; break;
                    case 0x04: Code = Command_Code.FL_DIAGDEVICE4; break;
                    case 0x05: Code = Command_Code.FL_DIAGDEVICE5; break;
                    case 0x06: Code = Command_Code.FL_DIAGDEVICE6; break;
                    case 0x07: Code = Command_Code.FL_DIAGDEVICE7; break;
                    case 0x08: Code = Command_Code.FL_DIAGDEVICE8; break;
                }

                if (SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode).State == Command_State.Success)
                {
                    Command _Cmd = SendCommand(Code, 0, CurrentSendMode);
                    return _Cmd.State == Command_State.Success;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Waits for an idle link, maps NONE to sector 1, and sends the sector command with three
        /// retries; only Modular devices send it, so any other type returns false with ErrorMessage
        /// set.
        /// </summary>
        public bool SetFlashSector(Command_Code FlashSector)
        {
            if (!IdleRequest)
                return false;

            bool myData = false;

            if (FlashSector == Command_Code.NONE)
                FlashSector = Command_Code.DS_SETFLASHSECTOR1;

            if (ConnectedDeviceType == Connected_Device_Type.Modular)
            {
                Command _Cmd = SendCommand(FlashSector, 3, CurrentSendMode);
                myData = (_Cmd.State == Command_State.Success);
            }

            if (!myData)
                ErrorMessage = "Set Flash Sector Error!";

            return myData;
        }

        #region Config Verify

        #region Config Verify
        /// <summary>
        /// Selects flash sector 1 on Modular, then sets Transmit_State to Verify and sends
        /// DS_DATAUPLOAD_INIT_ACK_CFG with one retry; true only when that succeeds and the first
        /// reply data byte is 0. Compact devices skip the sector step.
        /// </summary>
        public bool SetConfig_Verified
        {
            get
            {
                if (ConnectedDeviceType == Connected_Device_Type.Modular)
                {
                    if (!SetFlashSector(Command_Code.DS_SETFLASHSECTOR1))
                        return false;
                }

                Transmit_State = Transmit_State.Verify;
                Command _Cmd = SendCommand(Command_Code.DS_DATAUPLOAD_INIT_ACK_CFG, 1, Send_Mode.None);
                if (_Cmd.State == Command_State.Success && _Cmd.RecievePacket.Data[0] == 0x00)
                    return true;

                return false;
            }
        }
        #endregion

        #region Programm Verify
        /// <summary>
        /// Modular-only counterpart that selects sector 2; every other device type returns false.
        /// </summary>
        public bool SetProgram_Verified
        {
            get
            {
                if (ConnectedDeviceType == Connected_Device_Type.Modular)
                    if (SetFlashSector(Command_Code.DS_SETFLASHSECTOR2))
                    {
                        Transmit_State = Transmit_State.Verify;
                        Command _Cmd = SendCommand(Command_Code.DS_DATAUPLOAD_INIT_ACK_CFG, 1, Send_Mode.None);
                        if (_Cmd.State == Command_State.Success && _Cmd.RecievePacket.Data[0] == 0x00)
                            return true;
                    }

                return false;
            }
        }
        #endregion

        #endregion

        #region Download
        #region Download - MIRENO_CRC
        /// <summary>
        /// Downloads the 40-byte CRC table, two 20-byte blocks on Compact, through Download and
        /// marshals it; null when the download failed.
        /// </summary>
        public MIRENO_CRC_Compact Download_CRC_TABLE_Compact()
        {
            byte[] bytes = null;

            bytes = Download(Command_Code.DS_DNLDATABLOCK_CRC, Command_Code.NONE);

            if (bytes == null)
                return null;

            IntPtr Ptr = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, Ptr, bytes.Length);
            MIRENO_CRC_Compact mydata = (MIRENO_CRC_Compact)Marshal.PtrToStructure(Ptr, typeof(MIRENO_CRC_Compact));
            Marshal.FreeHGlobal(Ptr);

            return mydata;
        }

        /// <summary>
        /// Reads the Modular CRC table from a single DS_UPLDATABLOCK_INIT_OFFSET reply. The copy is
        /// pinned with a GCHandle so PtrToStructure can read the managed array in place.
        /// </summary>
        public MIRENO_CRC_Modular Download_CRC_TABLE_Modular()
        {
            MIRENO_CRC_Modular myData = new MIRENO_CRC_Modular();
            myData.Send_Mode = 0x01;
            Command _Cmd = new Command(ConnectedDeviceType, Command_Code.DS_UPLDATABLOCK_INIT_OFFSET, 0, CurrentSendMode);
            if (SendCommand(ref _Cmd) != Command_State.Success)
                return null;

            // Only SizeOf(MIRENO_CRC_Modular) bytes are copied from the reply data. The reply must
            // therefore carry at least that many bytes.
            byte[] Pop = new byte[Marshal.SizeOf(myData)];
            Buffer.BlockCopy(_Cmd.RecievePacket.Data, 0, Pop, 0, Marshal.SizeOf(myData));
            GCHandle handle = GCHandle.Alloc(Pop, GCHandleType.Pinned);
            myData = (MIRENO_CRC_Modular)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(MIRENO_CRC_Modular));
            handle.Free();

            return myData;
        }

        #endregion
        #region Download - MIRENO_OFFSET
        /// <summary>
        /// Requires a connection; downloads 4004 bytes, 201 blocks on Compact or 32 on Modular, and
        /// marshals them.
        /// </summary>
        public MIRENO_OFFSET_TYPE Download_TEST_OFFSET_TABLE()
        {
            byte[] bytes = null;

            if (Connection_State != Connect_State.Connected)
                return null;

            bytes = Download(Command_Code.DS_DNLDATABLOCK_TEST_OFFSET, Command_Code.NONE);

            if (bytes == null)
                return null;

            MIRENO_OFFSET_TYPE myData = new MIRENO_OFFSET_TYPE();
            IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            myData = (MIRENO_OFFSET_TYPE)Marshal.PtrToStructure(ptr, typeof(MIRENO_OFFSET_TYPE));
            Marshal.FreeHGlobal(ptr);

            return myData;
        }

        /// <summary>
        /// Compact uses its own offset request. Modular uses the config request with
        /// DS_UPLDATABLOCK_FIN_SMF passed as the sector, which makes DownloadCommandHandler
        /// allocate Device_MIRENO_OFFSETLen bytes and send that code as the sector command. Other
        /// device types return null.
        /// </summary>
        public MIRENO_OFFSET_TYPE Download_OFFSET_TABLE()
        {
            byte[] bytes = null;

            if (Connection_State != Connect_State.Connected)
                return null;

            switch (ConnectedDeviceType)
            {
                case Connected_Device_Type.Compact:
                    bytes = Download(Command_Code.DS_DNLDATABLOCK_OFFSET, Command_Code.NONE);
                    break;
                case Connected_Device_Type.Modular:
                    bytes = Download(Command_Code.DL_REQDATABLOCK_CFG, Command_Code.DS_UPLDATABLOCK_FIN_SMF);
                    break;
            }

            if (bytes == null)
                return null;

            MIRENO_OFFSET_TYPE myData = new MIRENO_OFFSET_TYPE();
            IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            myData = (MIRENO_OFFSET_TYPE)Marshal.PtrToStructure(ptr, typeof(MIRENO_OFFSET_TYPE));
            Marshal.FreeHGlobal(ptr);

            return myData;
        }
        #endregion

        #region Download PDF or PRF
        /// <summary>
        /// Runs on the UploadDownload thread and fills Len bytes. When compaire(2, 0, 2, 100) is 0
        /// or less a preparatory request goes first; sub-command 1 then returns the CRC in the
        /// first four reply bytes. Blocks follow with sub-command 2 and a Datenblock_Typ header;
        /// after a counter jump or failure the last packet is requested once, and a second failure
        /// nulls the buffer. The link is set idle at the end, and a short buffer becomes null.
        /// </summary>
        private void Download_PRFPDFCommandHandler(out byte[] buffer, out int CRC, int Len)
        {
            CRC = 0;
            DateTime now = DateTime.Now;
            buffer = new byte[Len];

            Command _Cmd;

            // The four preparatory bytes are sent as given, and the reply is not checked.
            if (CurrentFirmware != null && CurrentFirmware.compaire(2, 0, 2, 100) <= 0)
            {
                _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
                _Cmd.StopModeSendPacket.Data[0] = 10;
                _Cmd.StopModeSendPacket.Data[1] = 0;
                _Cmd.StopModeSendPacket.Data[2] = 1;
                _Cmd.StopModeSendPacket.Data[3] = (byte)(253);
                SendCommand(ref _Cmd);
            }

            int internalcounter = 0;
            short Count = 1;
            Datenblock_Typ myDatenblock = new Datenblock_Typ();
            myDatenblock.Framelen = buffer.Length;
            myDatenblock.blocklen = (ushort)buffer.Length;
            myDatenblock.blockoffset = 0;

            //Get CRC
            _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
            myDatenblock.blockoffset = (ushort)(internalcounter);
            myDatenblock.blocklen = (ushort)(myDatenblock.Framelen - myDatenblock.blockoffset);
            if (myDatenblock.blocklen > MAX_DOWNLOADDATA)
                myDatenblock.blocklen = MAX_DOWNLOADDATA;
            _Cmd.SendCounter = Count;
            _Cmd.StopModeSendPacket.Data[0] = 1;
            // A failed CRC request nulls the buffer, which skips the block loop.
            if (SendCommand(ref _Cmd) == Command_State.Success)
                CRC = BitConverter.ToInt32(_Cmd.RecievePacket.Data, 0);
            else
                buffer = null;

            if (buffer != null)
                while (internalcounter < buffer.Length && Transmit_State != Transmit_State.Abort && buffer != null)
                {
                    _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
                    myDatenblock.blockoffset = (ushort)(internalcounter);
                    myDatenblock.blocklen = (ushort)(myDatenblock.Framelen - myDatenblock.blockoffset);
                    if (myDatenblock.blocklen > MAX_DOWNLOADDATA)
                        myDatenblock.blocklen = MAX_DOWNLOADDATA;
                    // The header is marshalled into the start of the send data; byte 0 is
                    // overwritten afterwards with the sub-command.
                    IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(myDatenblock));
                    Marshal.StructureToPtr(myDatenblock, ptr, true);
                    Marshal.Copy(ptr, _Cmd.StopModeSendPacket.Data, 0, Marshal.SizeOf(myDatenblock));
                    Marshal.FreeHGlobal(ptr);
                    // Rounded-up block count: 1980 PDF bytes give 99 blocks on Compact and 16 on
                    // Modular (15 of 128, one of 60).
                    _Cmd.TotalBlocks = (Int16)(myDatenblock.Framelen / MAX_DOWNLOADDATA);
                    if ((myDatenblock.Framelen % MAX_DOWNLOADDATA) != 0)
                        _Cmd.TotalBlocks += 1;
                    _Cmd.SendCounter = Count;
                    _Cmd.StopModeSendPacket.Data[0] = 2;

                    // Block 8 of 16 reports 50 percent.
                    if (_Cmd.TotalBlocks > 1 && _Cmd.SendCounter != 0)
                        CurrentProcessPercent = (_Cmd.SendCounter * 100 / _Cmd.TotalBlocks);

                    bool SendLastPack = false;
                    if (LastPacket) { SendLastPack = true; LastPacket = false; }

                    if (SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        // A reply with a lower counter changes nothing, so the same block is
                        // requested again on the next pass; a higher one asks for the last packet.
                        if (_Cmd.RecievePacket.Packet_Counter == Count)
                        {
                            for (int i = 0; i < myDatenblock.blocklen; i++)
                                buffer[i + internalcounter] = _Cmd.RecievePacket.Data[i];
                            internalcounter += (int)myDatenblock.blocklen;
                            Count++;
                            SendLastPack = false;
                        }
                        else if (_Cmd.RecievePacket.Packet_Counter > Count)
                            SendLastPack = true;
                    }
                    else
                        SendLastPack = true;

                    if (SendLastPack)
                    {
                        // E_SEND_LAST_PACKET with three retries, matched through Act by the
                        // acknowledgement of the original request.
                        _Cmd = new Command(ConnectedDeviceType, Command_Code.E_SEND_LAST_PACKET, 3, CurrentSendMode);
                        _Cmd.TotalBlocks = (Int16)(myDatenblock.Framelen / MAX_DOWNLOADDATA);
                        if ((myDatenblock.Framelen % MAX_DOWNLOADDATA) != 0)
                            _Cmd.TotalBlocks += 1;
                        _Cmd.SendCounter = Count;
                        _Cmd.StopModeSendPacket.Data[0] = 2;
                        _Cmd.Act = Command_Ack[Command_Code.DL_REQDATABLOCK_CFG];
                        SendLastPack = false;
                        if (SendCommand(ref _Cmd) == Command_State.Success)
                        {
                            if (_Cmd.RecievePacket.Packet_Counter == Count)
                            {
                                for (int i = 0; i < myDatenblock.blocklen; i++)
                                    buffer[i + internalcounter] = _Cmd.RecievePacket.Data[i];
                                internalcounter += (int)myDatenblock.blocklen;
                                Count++;
                                SendLastPack = false;
                            }
                            else if (_Cmd.RecievePacket.Packet_Counter > Count)
                                SendLastPack = true;
                        }
                        else
                            SendLastPack = true;

                        if (SendLastPack)
                        {
                            buffer = null;
                            break;
                        }
                    }
                }

            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;

            // An aborted or incomplete transfer has filled fewer bytes than the buffer holds and
            // is reported as null.
            if (buffer != null)
                if (internalcounter != buffer.Length) buffer = null;
        }

        /// <summary>
        /// Runs the PRF/PDF handler on a worker thread and pumps messages in 40 ms waits until it
        /// ends. The lambda captures the local buffer and CRC, so the values the thread writes
        /// through its out parameters are visible here once it has finished. While another transfer
        /// runs, returns null with the CRC at 0.
        /// </summary>
        public byte[] Download_PDF(out int PDFCRC)
        {
            PDFCRC = 0;

            if (UploadDownload != null)
                return null;

            int CRC = 0;
            byte[] buffer = null;

            UploadDownload = new Thread(() => Download_PRFPDFCommandHandler(out buffer, out CRC, Device_PDFLen));
            UploadDownload.Start();
            while (UploadDownload.IsAlive)
            {
                Wait(40);
            }

            UploadDownload = null;

            PDFCRC = CRC;

            return buffer;
        }

        /// <summary>
        /// Same as Download_PDF, with the PRF length.
        /// </summary>
        public byte[] Download_PRF(out int PRFCRC)
        {
            PRFCRC = 0;

            if (UploadDownload != null)
                return null;

            int CRC = 0;
            byte[] buffer = null;

            UploadDownload = new Thread(() => Download_PRFPDFCommandHandler(out buffer, out CRC, Device_PRFLen));
            UploadDownload.Start();
            while (UploadDownload.IsAlive)
            {
                Wait(40);
            }

            UploadDownload = null;

            PRFCRC = CRC;

            return buffer;
        }
        #endregion

        #region Download SMF
        /// <summary>
        /// Runs on the UploadDownload thread. After the same firmware-dependent preparation,
        /// sub-command 3 opens the transfer and sub-command 4 fetches blocks, accepting only
        /// replies whose Reserved byte is 4. The first block holds an SMF_Transfer_Typ header whose
        /// dimensions give the real image length, and the buffer is reallocated to it; sub-command
        /// 5 finally returns the image CRC.
        /// </summary>
        private void Download_SMFCommandHandler(out byte[] buffer, out int SMFCRC)
        {
            SMFCRC = 0;
            DateTime now = DateTime.Now;
            buffer = new byte[Device_SMFLen];

            Command _Cmd;

            if (CurrentFirmware != null && CurrentFirmware.compaire(2, 0, 2, 100) <= 0)
            {
                _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
                _Cmd.StopModeSendPacket.Data[0] = 10;
                _Cmd.StopModeSendPacket.Data[1] = 0;
                _Cmd.StopModeSendPacket.Data[2] = 1;
                _Cmd.StopModeSendPacket.Data[3] = (byte)(253);
                SendCommand(ref _Cmd);
            }

            int internalcounter = 0;
            Int16 Count = 1;
            Datenblock_Typ myDatenblock = new Datenblock_Typ();

            _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
            _Cmd.SendCounter = 0;
            _Cmd.StopModeSendPacket.Data[0] = 3;
            if (SendCommand(ref _Cmd) != Command_State.Success)
                buffer = null;

            Int16 ImageWidth = 0;
            Int16 ImageHeight = 0;
            Int16 Error10count = 0;

            // A failed opening request leaves the buffer null, so no block is requested.
            while (buffer != null && internalcounter < buffer.Length && Transmit_State != Transmit_State.Abort)
            {
                _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
                // Framelen is taken from the buffer on each pass, so once the first block has
                // resized it the header carries the image length instead of the area size.
                myDatenblock.Framelen = buffer.Length;
                myDatenblock.blockoffset = (ushort)(internalcounter);
                myDatenblock.blocklen = (ushort)(myDatenblock.Framelen - myDatenblock.blockoffset);
                if (myDatenblock.blocklen > MAX_DOWNLOADDATA)
                    myDatenblock.blocklen = MAX_DOWNLOADDATA;

                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(myDatenblock));
                Marshal.StructureToPtr(myDatenblock, ptr, true);
                Marshal.Copy(ptr, _Cmd.StopModeSendPacket.Data, 0, Marshal.SizeOf(myDatenblock));
                Marshal.FreeHGlobal(ptr);
                //Fill Total Blocks
                _Cmd.TotalBlocks = (Int16)(myDatenblock.Framelen / MAX_DOWNLOADDATA);
                if ((myDatenblock.Framelen % MAX_DOWNLOADDATA) != 0)
                    _Cmd.TotalBlocks += 1;

                _Cmd.SendCounter = Count;
                _Cmd.StopModeSendPacket.Data[0] = 4;

                if (_Cmd.TotalBlocks > 1 && _Cmd.SendCounter != 0)
                    CurrentProcessPercent = (_Cmd.SendCounter * 100 / _Cmd.TotalBlocks);

                bool SendLastPack = false;
                if (LastPacket) { SendLastPack = true; LastPacket = false; }

                if (!SendLastPack && SendCommand(ref _Cmd) == Command_State.Success)
                {
                    // A reply with another Reserved value neither advances nor triggers a resend;
                    // the same block is requested again.
                    if (_Cmd.RecievePacket.Reserved == 0x04)
                    {
                        if (_Cmd.RecievePacket.Packet_Counter == Count)
                        {
                            if (Count == 1)
                            {
                                GCHandle handle = GCHandle.Alloc(_Cmd.RecievePacket.Data, GCHandleType.Pinned);
                                SMF_Transfer_Typ myData = (SMF_Transfer_Typ)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(SMF_Transfer_Typ));
                                handle.Free();
                                ImageWidth = myData.Anzahl_X;
                                ImageHeight = myData.Anzahl_Y;
                                // For 320 by 240 the length is 208 + 76800 = 77008 bytes, below
                                // the 262352-byte area; negative dimensions or a larger length end
                                // the download with null. Reallocating loses nothing because this
                                // is the first block.
                                int ImageLen = 208 + ImageWidth * ImageHeight;
                                if (ImageWidth < 0 || ImageHeight < 0 || ImageLen > Device_SMFLen)
                                {
                                    buffer = null;
                                    break;
                                }
                                buffer = new byte[ImageLen];
                            }
                            SendLastPack = false;
                            Error10count = 0;

                            for (int i = 0; i < myDatenblock.blocklen; i++)
                                buffer[i + internalcounter] = _Cmd.RecievePacket.Data[i];
                            internalcounter += (int)myDatenblock.blocklen;
                            Count++;
                        }
                        else if (_Cmd.RecievePacket.Packet_Counter > Count)
                        {
                            // A counter ahead of the expected one sets Error10count to 10, so a
                            // failing resend then ends the transfer at once.
                            Error10count = 10;
                            SendLastPack = true;
                        }
                    }
                }
                else
                    SendLastPack = true;

                if (SendLastPack)
                {
                    _Cmd = new Command(ConnectedDeviceType, Command_Code.E_SEND_LAST_PACKET, 3, CurrentSendMode);
                    _Cmd.TotalBlocks = (Int16)(myDatenblock.Framelen / MAX_DOWNLOADDATA);
                    if ((myDatenblock.Framelen % MAX_DOWNLOADDATA) != 0)
                        _Cmd.TotalBlocks += 1;
                    _Cmd.SendCounter = Count;
                    _Cmd.StopModeSendPacket.Data[0] = 4;
                    _Cmd.Act = Command_Ack[Command_Code.DL_REQDATABLOCK_CFG];
                    SendLastPack = false;
                    if (SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        if (_Cmd.RecievePacket.Packet_Counter == Count && _Cmd.RecievePacket.Reserved == 0x04)
                        {
                            if (Count == 1)
                            {
                                GCHandle handle = GCHandle.Alloc(_Cmd.RecievePacket.Data, GCHandleType.Pinned);
                                SMF_Transfer_Typ myData = (SMF_Transfer_Typ)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(SMF_Transfer_Typ));
                                handle.Free();
                                ImageWidth = myData.Anzahl_X;
                                ImageHeight = myData.Anzahl_Y;
                                int ImageLen = 208 + ImageWidth * ImageHeight;
                                if (ImageWidth < 0 || ImageHeight < 0 || ImageLen > Device_SMFLen)
                                {
                                    buffer = null;
                                    break;
                                }

                                buffer = new byte[ImageLen];
                            }
                            SendLastPack = false;
                            Error10count = 0;
                            for (int i = 0; i < myDatenblock.blocklen; i++)
                                buffer[i + internalcounter] = _Cmd.RecievePacket.Data[i];
                            internalcounter += (int)myDatenblock.blocklen;
                            Count++;
                        }
                        else if (_Cmd.RecievePacket.Packet_Counter > Count)
                        {
                            Error10count = 10;
                            SendLastPack = true;
                        }
                    }
                    else
                        SendLastPack = true;

                    // Each failed resend adds one to Error10count; a failed resend found with the
                    // count already at 10 ends the download, so ten failures in a row are
                    // tolerated.
                    if (SendLastPack && Error10count >= 10)
                    {
                        buffer = null;
                        break;
                    }
                    else if (SendLastPack)
                        Error10count++;
                }
            }

            // Only a filled buffer asks for the CRC, with three retries; the CRC stays 0 if that
            // request fails.
            if (buffer != null)
            {
                _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 3, CurrentSendMode);
                _Cmd.StopModeSendPacket.Data[0] = 5;
                if (SendCommand(ref _Cmd) == Command_State.Success)
                    SMFCRC = BitConverter.ToInt32(_Cmd.RecievePacket.Data, 0);
            }

            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;

            if (buffer != null)
                if (internalcounter != buffer.Length) buffer = null;
        }

        /// <summary>
        /// Same wrapper pattern as Download_PDF; the returned array has the image length, not
        /// Device_SMFLen.
        /// </summary>
        public byte[] Download_SMF(out int SMFCRC)
        {
            SMFCRC = 0;
            if (UploadDownload != null)
                return null;

            byte[] buffer = null;
            int SMF_CRC = 0;

            UploadDownload = new Thread(() => Download_SMFCommandHandler(out buffer, out SMF_CRC));
            UploadDownload.Start();
            while (UploadDownload.IsAlive)
            {
                Wait(40);
            }

            UploadDownload = null;

            SMFCRC = SMF_CRC;

            return buffer;
        }
        #endregion

        #region Download - PRFSMF_CRC

        /// <summary>
        /// Runs on the caller's thread. Returns false at once when compaire(2, 0, 2, 100) is above
        /// 0; otherwise sends the preparatory request and polls sub-command 7 every 8 ms until a
        /// reply with Reserved 7 carries the SMF CRC in data bytes 0–3 and the PRF CRC in 4–7, or
        /// CRCRetriveTimeout milliseconds pass. A failed poll asks for the last packet, and if that
        /// fails too polling stops.
        /// </summary>
        public bool Download_PRFSMF_CRC(out int SMFCRC, out int PRFCRC)
        {
            PRFCRC = SMFCRC = 0;

            DateTime BegZeit = DateTime.Now;

            bool myData = false;

            if (CurrentFirmware != null && CurrentFirmware.compaire(2, 0, 2, 100) > 0)
                return false;

            Command _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
            _Cmd.StopModeSendPacket.Data[0] = 10;
            _Cmd.StopModeSendPacket.Data[1] = 0;
            _Cmd.StopModeSendPacket.Data[2] = 1;
            _Cmd.StopModeSendPacket.Data[3] = (byte)(253);

            int CountRetry = 0;

            DateTime BungTimeTotal = DateTime.Now;

            if (DebugMode && FMain != null)
                FMain.DebuglistBox.Items.Clear();

            if (SendCommand(ref _Cmd) == Command_State.Success)
                do
                {
                    _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
                    _Cmd.StopModeSendPacket.Data[0] = 7;

                    DateTime BungTime = DateTime.Now;

                    CountRetry++;
                    if (SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        // In DebugMode each reply with Reserved 8 logs the poll number and its
                        // round-trip time into the main form's list.
                        if (DebugMode && _Cmd.RecievePacket.Reserved == 8 && FMain != null)
                        {
                            FMain.DebuglistBox.Items.Add(CountRetry.ToString() + " : " + DateTime.Now.Subtract(BungTime).TotalMilliseconds.ToString());
                            FMain.DebuglistBox.SelectedIndex = FMain.DebuglistBox.Items.Count - 1;
                        }
                        if (_Cmd.RecievePacket.Reserved == 7)
                        {
                            SMFCRC = BitConverter.ToInt32(_Cmd.RecievePacket.Data, 0);
                            PRFCRC = BitConverter.ToInt32(_Cmd.RecievePacket.Data, 4);
                            myData = true;
                            break;
                        }
                        else
                            System.Threading.Thread.Sleep(8);
                    }
                    else
                    {
                        _Cmd = new Command(ConnectedDeviceType, Command_Code.E_SEND_LAST_PACKET, 3, CurrentSendMode);
                        _Cmd.Act = Command_Ack[Command_Code.DL_REQDATABLOCK_CFG];
                        _Cmd.StopModeSendPacket.Data[0] = 7;
                        if (SendCommand(ref _Cmd) != Command_State.Success)
                            break;
                        if (_Cmd.RecievePacket.Reserved == 7)
                        {
                            SMFCRC = BitConverter.ToInt32(_Cmd.RecievePacket.Data, 0);
                            PRFCRC = BitConverter.ToInt32(_Cmd.RecievePacket.Data, 4);
                            myData = true;
                            break;
                        }
                    }

                } while (DateTime.Now.Subtract(BegZeit).TotalMilliseconds <= CRCRetriveTimeout);

            if (DebugMode && FMain != null)
                FMain.DebuglistBox.Items.Add("Total Time : " + DateTime.Now.Subtract(BungTimeTotal).TotalMilliseconds.ToString());

            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;
            return myData;
        }
        /// <summary>
        /// Sends only the four-byte preparatory request and reports whether it was acknowledged.
        /// </summary>
        public bool Set100Firmware()
        {
            Command _Cmd = new Command(ConnectedDeviceType, Command_Code.DL_REQDATABLOCK_CFG, 0, CurrentSendMode);
            _Cmd.StopModeSendPacket.Data[0] = 10;
            _Cmd.StopModeSendPacket.Data[1] = 0;
            _Cmd.StopModeSendPacket.Data[2] = 1;
            _Cmd.StopModeSendPacket.Data[3] = (byte)(253);

            if (SendCommand(ref _Cmd) == Command_State.Success)
                return true;

            return false;
        }
        #endregion


        /// <summary>
        /// Generic block download on the UploadDownload thread. The code and sector set the buffer
        /// size; an empty size, or on Modular a failed SetFlashSector, returns null at once without
        /// SYSTEM_IDLE. Blocks are requested with sub-command 0 and a Datenblock_Typ header, with
        /// one last-packet resend per failure, and after SYSTEM_IDLE an incomplete buffer becomes
        /// null.
        /// </summary>
        private void DownloadCommandHandler(out byte[] buffer, Command_Code Command_Code, Command_Code Sector)
        {
            DateTime BegZeit = DateTime.Now;
            buffer = new byte[] { };

            switch (Command_Code)
            {
                case Command_Code.DL_REQDATABLOCK_CFG:
                    switch (Sector)
                    {
                        // This sector, a sector without a case and command codes without a size
                        // leave the buffer empty, so the call returns null.
                        case Command_Code.DS_SETFLASHSECTOR1_ACK: break;
                        case Command_Code.NONE:
                        case Command_Code.DS_SETFLASHSECTOR1:
                            buffer = new byte[Device_ConfigLen]; break;
                        case Command_Code.DS_SETFLASHSECTOR2:
                            buffer = new byte[Device_ProgLen]; break;
                        case Command_Code.DS_UPLDATABLOCK_FIN_SMF:
                            buffer = new byte[Device_MIRENO_OFFSETLen]; break;
                    }
                    break;
                case Command_Code.DS_DNLDATABLOCK_CRC:
                    buffer = new byte[Device_MIRENO_CRCLen]; break;
                case Command_Code.DS_DNLDATABLOCK_TEST_OFFSET:
                case Command_Code.DS_DNLDATABLOCK_OFFSET:
                    buffer = new byte[Device_MIRENO_OFFSETLen]; break;
                case Command_Code.DL_REQDATABLOCK_DVID:
                    buffer = new byte[Device_DVIDLen]; break;
                case Command_Code.DL_REQDATABLOCK_FW:
                    buffer = new byte[Device_FirmwareLen]; break;
                case Command_Code.DS_DNLDATABLOCK_ACK_OFFSET: break;
            }

            // On Modular the sector is selected before the size check, so a sector command goes
            // out even when nothing is downloaded afterwards.
            if (ConnectedDeviceType == Connected_Device_Type.Modular)
                if (!SetFlashSector(Sector))
                {
                    buffer = null;
                    return;
                }

            if (buffer.Length == 0)
            {
                buffer = null;
                return;
            }

            int internalcounter = 0;
            Int16 Count = 1;
            Datenblock_Typ myDatenblock = new Datenblock_Typ();
            myDatenblock.Framelen = buffer.Length;
            myDatenblock.blocklen = (ushort)buffer.Length;
            myDatenblock.blockoffset = 0;

            while (internalcounter < buffer.Length && Transmit_State != Transmit_State.Abort)
            {
                Command _Cmd = new Command(ConnectedDeviceType, Command_Code, 0, CurrentSendMode);
                myDatenblock.blockoffset = (ushort)(internalcounter);
                myDatenblock.blocklen = (ushort)(myDatenblock.Framelen - myDatenblock.blockoffset);
                if (myDatenblock.blocklen > MAX_DOWNLOADDATA)
                    myDatenblock.blocklen = MAX_DOWNLOADDATA;

                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(myDatenblock));
                Marshal.StructureToPtr(myDatenblock, ptr, true);
                Marshal.Copy(ptr, _Cmd.StopModeSendPacket.Data, 0, Marshal.SizeOf(myDatenblock));
                Marshal.FreeHGlobal(ptr);
                //Fill Total Blocks
                _Cmd.TotalBlocks = (Int16)(myDatenblock.Framelen / MAX_DOWNLOADDATA);
                // 12 DVID bytes are one block on Compact, and a one-block transfer never updates
                // CurrentProcessPercent.
                if ((myDatenblock.Framelen % MAX_DOWNLOADDATA) != 0)
                    _Cmd.TotalBlocks += 1;

                _Cmd.SendCounter = Count;
                // Sub-command 0 overwrites the first header byte, as in the other download
                // handlers.
                _Cmd.StopModeSendPacket.Data[0] = 0;

                if (_Cmd.TotalBlocks > 1 && _Cmd.SendCounter != 0)
                    CurrentProcessPercent = (_Cmd.SendCounter * 100 / _Cmd.TotalBlocks);

                bool SendLastPack = false;
                if (LastPacket) { SendLastPack = true; LastPacket = false; }

                if (SendCommand(ref _Cmd) == Command_State.Success)
                {
                    if (_Cmd.RecievePacket.Packet_Counter == Count)
                    {
                        for (int i = 0; i < myDatenblock.blocklen; i++)
                            buffer[i + internalcounter] = _Cmd.RecievePacket.Data[i];
                        internalcounter += (int)myDatenblock.blocklen;
                        Count++;
                        SendLastPack = false;
                    }
                    else if (_Cmd.RecievePacket.Packet_Counter > Count)
                        SendLastPack = true;
                }
                else
                    SendLastPack = true;

                if (SendLastPack)
                {
                    _Cmd = new Command(ConnectedDeviceType, Command_Code.E_SEND_LAST_PACKET, 3, CurrentSendMode);
                    _Cmd.TotalBlocks = (Int16)(myDatenblock.Framelen / MAX_DOWNLOADDATA);
                    if ((myDatenblock.Framelen % MAX_DOWNLOADDATA) != 0)
                        _Cmd.TotalBlocks += 1;
                    _Cmd.SendCounter = Count;
                    // The resend is matched by the acknowledgement of the original code.
                    _Cmd.Act = Command_Ack[Command_Code];
                    SendLastPack = false;
                    if (SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        if (_Cmd.RecievePacket.Packet_Counter == Count)
                        {
                            for (int i = 0; i < myDatenblock.blocklen; i++)
                                buffer[i + internalcounter] = _Cmd.RecievePacket.Data[i];
                            internalcounter += (int)myDatenblock.blocklen;
                            Count++;
                            SendLastPack = false;
                        }
                        else if (_Cmd.RecievePacket.Packet_Counter > Count)
                            SendLastPack = true;
                    }
                    else
                        SendLastPack = true;

                    if (SendLastPack)
                    {
                        buffer = null;
                        break;
                    }
                }
            }

            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;

            if (buffer != null)
                if (internalcounter != buffer.Length) buffer = null;
        }
        /// <summary>
        /// Runs DownloadCommandHandler on the UploadDownload thread and pumps messages until it
        /// ends; returns null while another transfer runs or when the download failed.
        /// </summary>
        public byte[] Download(Command_Code Command_Code, Command_Code Sector = Command_Code.NONE)
        {
            if (UploadDownload != null)
                return null;

            byte[] buffer = null;
            UploadDownload = new Thread(() => DownloadCommandHandler(out buffer, Command_Code, Sector));
            UploadDownload.Start();
            while (UploadDownload.IsAlive)
            {
                Wait(40);
            }

            UploadDownload = null;

            return buffer;
        }

        /// <summary>
        /// Synchronous single-request FRAM read; the sector goes out low byte first, so 0x0102 is
        /// sent as 0x02, 0x01. The whole reply data is returned, and on failure the result is an
        /// empty array, not null.
        /// </summary>
        public void DownloadFRamBlock(out byte[] buffer, Int16 Sector)
        {
            buffer = new byte[] { };
            Command _Cmd = new Command(ConnectedDeviceType, Command_Code.DS_DATADNLOAD_FRAM, 0, CurrentSendMode);
            _Cmd.StopModeSendPacket.Data[0] = (byte)((Sector & 0x00FF) >> 0);
            _Cmd.StopModeSendPacket.Data[1] = (byte)((Sector & 0xFF00) >> 8);
            if (SendCommand(ref _Cmd) == Command_State.Success)
            {
                buffer = new byte[_Cmd.RecievePacket.Data.Length];
                Buffer.BlockCopy(_Cmd.RecievePacket.Data, 0, buffer, 0, buffer.Length);
            }

        }
        #endregion

        #region Upload
        /// <summary>
        /// Ensures the device runs, switching from Stop and then waiting 5 s, and sends the number
        /// in TCPNonStopValue with one retry in TCP_NonStop mode. Without Serial an input dialog
        /// asks for it; a failed switch, a cancelled dialog or text that is not an unsigned integer
        /// returns false without sending.
        /// </summary>
        public bool Request_SendSerial(string Serial = null)
        {
            bool ret = false;
            if (Device_State == Device_State.Stop)
            {
                if (!GotoRun)
                    return ret;
                Wait(5000);
            }

            Command _Cmd = new Command(ConnectedDeviceType, Command_Code.FL_WRITE_STATUS_DVID, 1, Send_Mode.TCP_NonStop);

            string reply = Serial;
            if (reply == null)
            {
                InputForm InputF = new InputForm();
                InputF.Titlelabel.Text = FastTranslate.Translate("Input Device Serial No. :", LanguageID);
                InputF.ShowDialog();
                InputF.Focus();
                if (InputF.DialogResult != DialogResult.OK)
                    return false;
                reply = InputF.InputtextBox.Text;
            }

            if (!uint.TryParse(reply, out _Cmd.TCPNonStopValue))
                return false;

            ret = (SendCommand(ref _Cmd) == Command_State.Success);
            _Cmd = null;
            return ret;
        }

        /// <summary>
        /// Upload on the UploadDownload thread, only in Stop. The erase request goes out with byte
        /// 0 at 1, then every 20 ms with 2, until a reply's first data byte is 2, Upload_Erase_Wait
        /// says not to wait, or EraseFlash_Timeout passes. Data then goes out in
        /// UploadDataBufferLength chunks, Compact devices finish with the sequence's third command,
        /// and UploadState is published at the end.
        /// </summary>
        private void UploadCommandHandler(byte[] buffer, UploadCommand UploadCmd)
        {
            DateTime ExecutionTime = DateTime.Now;

            // These early returns publish None without a SYSTEM_IDLE and leave Transmit_State as
            // it was.
            if (buffer == null)
            {
                UploadState = Upload_State.None;
                return;
            }

            Upload_State myUploadState = Upload_State.None;

            if (Device_State != Device_State.Stop)
            {
                UploadState = Upload_State.None;
                return;
            }

            DateTime BegZeit = DateTime.Now;
            // Remains EraseFlashError when an abort ends the erase loop, which skips the data
            // phase.
            myUploadState = Upload_State.EraseFlashError;
            bool SectorErased = false;
            while (Transmit_State != Transmit_State.Abort)
            {
                Command _Cmd = new Command(ConnectedDeviceType, Upload_Sequence[UploadCmd][0], 0, CurrentSendMode);
                if (!SectorErased)
                {
                    _Cmd.StopModeSendPacket.Data[0] = 1;
                    SectorErased = true;
                }
                else
                    _Cmd.StopModeSendPacket.Data[0] = 2;

                if (SendCommand(ref _Cmd) == Command_State.Success && _Cmd.RecievePacket.Data[0] == 2)// Data Invalid
                {
                    myUploadState = Upload_State.None;
                    break;
                }
                if (!Upload_Erase_Wait[UploadCmd])
                {
                    myUploadState = Upload_State.None;
                    break;
                }
                if (DateTime.Now.Subtract(BegZeit).TotalMilliseconds > EraseFlash_Timeout)
                {
                    myUploadState = Upload_State.EraseFlashTimeout;
                    break;
                }

                Wait(20);
            }
            int bufferlen = buffer.Length;

            // For SMF only the header plus X times Y image bytes are sent, however long the buffer
            // is.
            if (UploadCmd == UploadCommand.SMF)
            {

                IntPtr ptr = Marshal.AllocHGlobal(buffer.Length);
                Marshal.Copy(buffer, 0, ptr, buffer.Length);
                SMF_Transfer_Typ mySMF_Transfer = (SMF_Transfer_Typ)Marshal.PtrToStructure(ptr, typeof(SMF_Transfer_Typ));
                Marshal.FreeHGlobal(ptr);

                bufferlen = (208 + mySMF_Transfer.Anzahl_X * mySMF_Transfer.Anzahl_Y);
            }


            if (myUploadState == Upload_State.None && Transmit_State != Transmit_State.Abort)
            {
                int internalcounter = 0;
                Int16 Count = 1;
                Int16 Error10count = 0;
                bool SendLastPack = false;

                while (internalcounter < bufferlen && Transmit_State != Transmit_State.Abort)
                {
                    Command _Cmd = new Command(ConnectedDeviceType, Upload_Sequence[UploadCmd][1], 0, CurrentSendMode);

                    // A command without a data buffer ends the upload with PacketSendError; one
                    // without an upload chunk size stops sending, and the completeness check below
                    // then fails.
                    if (_Cmd.DataBufferLength == 0)
                    {
                        myUploadState = Upload_State.PacketSendError;
                        break;
                    }

                    if (_Cmd.UploadDataBufferLength == 0)
                    {
                        SendLastPack = true;
                        break;
                    }

                    // With 20-byte chunks a 5464-byte config takes 274 blocks, the last carrying 4
                    // bytes.
                    _Cmd.TotalBlocks = (Int16)(bufferlen / _Cmd.UploadDataBufferLength);
                    if ((bufferlen % _Cmd.UploadDataBufferLength) != 0)
                        _Cmd.TotalBlocks += 1;

                    _Cmd.SendCounter = Count;

                    int CurrentDataLength = _Cmd.UploadDataBufferLength;

                    if (bufferlen < internalcounter + CurrentDataLength)// Data
                        CurrentDataLength = bufferlen - internalcounter;

                    Buffer.BlockCopy(buffer, internalcounter, _Cmd.StopModeSendPacket.Data, 0, CurrentDataLength);

                    if (_Cmd.TotalBlocks > 1 && _Cmd.SendCounter != 0)
                        CurrentProcessPercent = (_Cmd.SendCounter * 100 / _Cmd.TotalBlocks);

                    // SendLastPack is not cleared at the top of the loop, so a resend that failed
                    // last round makes this round skip the normal send and resend directly.
                    if (LastPacket) { SendLastPack = true; LastPacket = false; }

                    if (!SendLastPack && SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        if (_Cmd.RecievePacket.Packet_Counter == Count)
                        {
                            SendLastPack = false;
                            Error10count = 0;
                            Count++;
                            internalcounter += CurrentDataLength;
                        }

                        // Checked after Count may have advanced, so only a counter beyond the next
                        // expected block counts as a jump.
                        if (_Cmd.RecievePacket.Packet_Counter > Count)
                        {
                            Error10count = 10;
                            SendLastPack = true;
                        }
                    }
                    else
                        SendLastPack = true;

                    // Each resend round adds one to Error10count on entry, and a round whose
                    // resend fails adds another below, so consecutive failures climb by two; the
                    // check first finds 10 or more on the sixth failed resend, or at once after a
                    // counter jump.
                    if (SendLastPack)
                    {
                        SendLastPack = false;
                        Error10count++;

                        _Cmd = new Command(ConnectedDeviceType, Command_Code.E_SEND_LAST_PACKET, 3, CurrentSendMode);

                        if (_Cmd.UploadDataBufferLength == 0)
                        {
                            SendLastPack = true;
                            break;
                        }

                        _Cmd.SendCounter = Count;

                        _Cmd.TotalBlocks = (Int16)(buffer.Length / _Cmd.UploadDataBufferLength);
                        if ((bufferlen % _Cmd.UploadDataBufferLength) != 0)
                            _Cmd.TotalBlocks += 1;

                        Buffer.BlockCopy(buffer, internalcounter, _Cmd.StopModeSendPacket.Data, 0, CurrentDataLength);

                        _Cmd.Act = Command_Ack[Upload_Sequence[UploadCmd][1]];

                        if (SendCommand(ref _Cmd) == Command_State.Success)
                        {
                            if (_Cmd.RecievePacket.Packet_Counter == Count)
                            {
                                SendLastPack = false;
                                Error10count = 0;
                                Count++;
                                internalcounter += CurrentDataLength;
                            }

                            if (_Cmd.RecievePacket.Packet_Counter > Count)
                            {
                                Error10count = 10;
                                SendLastPack = true;
                            }
                        }
                        else
                            SendLastPack = true;

                        if (SendLastPack && Error10count >= 10)
                        {
                            myUploadState = Upload_State.PacketSendError;
                            break;
                        }
                    }

                    if (SendLastPack)
                        Error10count++;
                }

                // Compact must have sent every byte and get the finalize command acknowledged with
                // one retry, otherwise FinilizeError; Modular needs only the full byte count and
                // otherwise keeps None.
                if (myUploadState == Upload_State.None && Transmit_State != Transmit_State.Abort)
                    switch (ConnectedDeviceType)
                    {
                        case Connected_Device_Type.Compact:
                            if (internalcounter == bufferlen && SendCommand(Upload_Sequence[UploadCmd][2], 1, Send_Mode.None).State == Command_State.Success)
                                myUploadState = Upload_State.Success;
                            else myUploadState = Upload_State.FinilizeError;
                            break;
                        case Connected_Device_Type.Modular:
                            if (internalcounter == bufferlen)
                                myUploadState = Upload_State.Success;
                            break;
                    }
            }

            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;
            UploadState = myUploadState;
        }

        /// <summary>
        /// Firmware variant of UploadCommandHandler using the FW sequence; HeaderData goes in byte
        /// 1 of every erase request, and the whole buffer is sent.
        /// </summary>
        private void UploadFWCommandHandler(byte[] buffer, byte HeaderData)
        {
            DateTime ExecutionTime = DateTime.Now;

            if (buffer == null)
            {
                UploadState = Upload_State.None;
                return;
            }

            Upload_State myUploadState = Upload_State.None;

            if (Device_State != Device_State.Stop)
            {
                UploadState = Upload_State.None;
                return;
            }

            DateTime BegZeit = DateTime.Now;
            myUploadState = Upload_State.EraseFlashError;
            bool SectorErased = false;
            while (Transmit_State != Transmit_State.Abort)
            {
                Command _Cmd = new Command(ConnectedDeviceType, Upload_Sequence[UploadCommand.FW][0], 0, CurrentSendMode);
                _Cmd.StopModeSendPacket.Data[1] = HeaderData;
                if (!SectorErased)
                {
                    _Cmd.StopModeSendPacket.Data[0] = 1;
                    SectorErased = true;
                }
                else
                    _Cmd.StopModeSendPacket.Data[0] = 2;

                if (SendCommand(ref _Cmd) == Command_State.Success && _Cmd.RecievePacket.Data[0] == 2)// Data Invalid
                {
                    myUploadState = Upload_State.None;
                    break;
                }
                if (!Upload_Erase_Wait[UploadCommand.FW])
                {
                    myUploadState = Upload_State.None;
                    break;
                }
                if (DateTime.Now.Subtract(BegZeit).TotalMilliseconds > EraseFlash_Timeout)
                {
                    myUploadState = Upload_State.EraseFlashTimeout;
                    break;
                }

                Wait(20);
            }
            int bufferlen = buffer.Length;

            if (myUploadState == Upload_State.None && Transmit_State != Transmit_State.Abort)
            {
                int internalcounter = 0;
                Int16 Count = 1;
                Int16 Error10count = 0;
                bool SendLastPack = false;

                while (internalcounter < bufferlen && Transmit_State != Transmit_State.Abort)
                {
                    Command _Cmd = new Command(ConnectedDeviceType, Upload_Sequence[UploadCommand.FW][1], 0, CurrentSendMode);

                    if (_Cmd.DataBufferLength == 0)
                    {
                        myUploadState = Upload_State.PacketSendError;
                        break;
                    }

                    if (_Cmd.UploadDataBufferLength == 0)
                    {
                        SendLastPack = true;
                        break;
                    }

                    _Cmd.TotalBlocks = (Int16)(bufferlen / _Cmd.UploadDataBufferLength);
                    if ((bufferlen % _Cmd.UploadDataBufferLength) != 0)
                        _Cmd.TotalBlocks += 1;

                    _Cmd.SendCounter = Count;

                    int CurrentDataLength = _Cmd.UploadDataBufferLength;

                    if (bufferlen < internalcounter + CurrentDataLength)// Data
                        CurrentDataLength = bufferlen - internalcounter;

                    Buffer.BlockCopy(buffer, internalcounter, _Cmd.StopModeSendPacket.Data, 0, CurrentDataLength);

                    if (_Cmd.TotalBlocks > 1 && _Cmd.SendCounter != 0)
                        CurrentProcessPercent = (_Cmd.SendCounter * 100 / _Cmd.TotalBlocks);

                    if (LastPacket) { SendLastPack = true; LastPacket = false; }

                    if (!SendLastPack && SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        if (_Cmd.RecievePacket.Packet_Counter == Count)
                        {
                            SendLastPack = false;
                            Error10count = 0;
                            Count++;
                            internalcounter += CurrentDataLength;
                        }

                        if (_Cmd.RecievePacket.Packet_Counter > Count)
                        {
                            Error10count = 10;
                            SendLastPack = true;
                        }
                    }
                    else
                        SendLastPack = true;

                    if (SendLastPack)
                    {
                        SendLastPack = false;
                        Error10count++;

                        _Cmd = new Command(ConnectedDeviceType, Command_Code.E_SEND_LAST_PACKET, 3, CurrentSendMode);

                        if (_Cmd.UploadDataBufferLength == 0)
                        {
                            SendLastPack = true;
                            break;
                        }

                        _Cmd.SendCounter = Count;

                        _Cmd.TotalBlocks = (Int16)(buffer.Length / _Cmd.UploadDataBufferLength);
                        if ((bufferlen % _Cmd.UploadDataBufferLength) != 0)
                            _Cmd.TotalBlocks += 1;

                        Buffer.BlockCopy(buffer, internalcounter, _Cmd.StopModeSendPacket.Data, 0, CurrentDataLength);

                        _Cmd.Act = Command_Ack[Upload_Sequence[UploadCommand.FW][1]];

                        if (SendCommand(ref _Cmd) == Command_State.Success)
                        {
                            if (_Cmd.RecievePacket.Packet_Counter == Count)
                            {
                                SendLastPack = false;
                                Error10count = 0;
                                Count++;
                                internalcounter += CurrentDataLength;
                            }

                            if (_Cmd.RecievePacket.Packet_Counter > Count)
                            {
                                Error10count = 10;
                                SendLastPack = true;
                            }
                        }
                        else
                            SendLastPack = true;

                        if (SendLastPack && Error10count >= 10)
                        {
                            myUploadState = Upload_State.PacketSendError;
                            break;
                        }
                    }

                    if (SendLastPack)
                        Error10count++;
                }

                if (myUploadState == Upload_State.None && Transmit_State != Transmit_State.Abort)
                    switch (ConnectedDeviceType)
                    {
                        case Connected_Device_Type.Compact:
                            if (internalcounter == bufferlen && SendCommand(Upload_Sequence[UploadCommand.FW][2], 1, Send_Mode.None).State == Command_State.Success)
                                myUploadState = Upload_State.Success;
                            else myUploadState = Upload_State.FinilizeError;
                            break;
                        case Connected_Device_Type.Modular:
                            if (internalcounter == buffer.Length)
                                myUploadState = Upload_State.Success;
                            break;
                    }
            }

            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;
            UploadState = myUploadState;
        }

        /// <summary>
        /// Upload of a raw command's data with no erase or finalize step. After the start checks
        /// the result starts as Success and changes only on a missing data buffer or repeated
        /// resend failures.
        /// </summary>
        private void UploadRawCommandHandler(byte[] buffer, Command_Code UploadCmd)
        {
            DateTime ExecutionTime = DateTime.Now;

            if (buffer == null)
            {
                UploadState = Upload_State.None;
                return;
            }

            Upload_State myUploadState = Upload_State.Success;

            if (Device_State != Device_State.Stop)
            {
                UploadState = Upload_State.None;
                return;
            }

            DateTime BegZeit = DateTime.Now;

            int bufferlen = buffer.Length;

            if (Transmit_State != Transmit_State.Abort)
            {
                int internalcounter = 0;
                Int16 Count = 1;
                Int16 Error10count = 0;
                bool SendLastPack = false;

                while (internalcounter < bufferlen && Transmit_State != Transmit_State.Abort)
                {
                    Command _Cmd = new Command(ConnectedDeviceType, UploadCmd, 0, CurrentSendMode);

                    if (_Cmd.DataBufferLength == 0)
                    {
                        myUploadState = Upload_State.PacketSendError;
                        break;
                    }

                    _Cmd.TotalBlocks = (Int16)(bufferlen / _Cmd.UploadDataBufferLength);
                    if ((bufferlen % _Cmd.UploadDataBufferLength) != 0)
                        _Cmd.TotalBlocks += 1;

                    _Cmd.SendCounter = Count;

                    int CurrentDataLength = _Cmd.UploadDataBufferLength;

                    if (bufferlen < internalcounter + CurrentDataLength)// Data
                        CurrentDataLength = bufferlen - internalcounter;

                    Buffer.BlockCopy(buffer, internalcounter, _Cmd.StopModeSendPacket.Data, 0, CurrentDataLength);

                    if (_Cmd.TotalBlocks > 1 && _Cmd.SendCounter != 0)
                        CurrentProcessPercent = (_Cmd.SendCounter * 100 / _Cmd.TotalBlocks);

                    if (LastPacket) { SendLastPack = true; LastPacket = false; }

                    if (!SendLastPack && SendCommand(ref _Cmd) == Command_State.Success)
                    {
                        if (_Cmd.RecievePacket.Packet_Counter == Count)
                        {
                            SendLastPack = false;
                            Error10count = 0;
                            Count++;
                            internalcounter += CurrentDataLength;
                        }

                        if (_Cmd.RecievePacket.Packet_Counter > Count)
                        {
                            Error10count = 10;
                            SendLastPack = true;
                        }
                    }
                    else
                        SendLastPack = true;

                    if (SendLastPack)
                    {
                        SendLastPack = false;
                        Error10count++;

                        _Cmd = new Command(ConnectedDeviceType, Command_Code.E_SEND_LAST_PACKET, 3, CurrentSendMode);
                        _Cmd.SendCounter = Count;

                        _Cmd.TotalBlocks = (Int16)(buffer.Length / _Cmd.UploadDataBufferLength);
                        if ((bufferlen % _Cmd.UploadDataBufferLength) != 0)
                            _Cmd.TotalBlocks += 1;

                        Buffer.BlockCopy(buffer, internalcounter, _Cmd.StopModeSendPacket.Data, 0, CurrentDataLength);

                        _Cmd.Act = Command_Ack[UploadCmd];

                        if (SendCommand(ref _Cmd) == Command_State.Success)
                        {
                            if (_Cmd.RecievePacket.Packet_Counter == Count)
                            {
                                SendLastPack = false;
                                Error10count = 0;
                                Count++;
                                internalcounter += CurrentDataLength;
                            }

                            if (_Cmd.RecievePacket.Packet_Counter > Count)
                            {
                                Error10count = 10;
                                SendLastPack = true;
                            }
                        }
                        else
                            SendLastPack = true;

                        if (SendLastPack && Error10count >= 10)
                        {
                            myUploadState = Upload_State.PacketSendError;
                            break;
                        }
                    }

                    if (SendLastPack)
                        Error10count++;
                }
            }

            SendCommand(Command_Code.SYSTEM_IDLE, 0, CurrentSendMode);
            Transmit_State = Transmit_State.Idle;
            UploadState = myUploadState;
        }

        /// <summary>
        /// Runs UploadCommandHandler on the UploadDownload thread, pumping messages until it ends,
        /// and returns the state it published; None while another transfer runs.
        /// </summary>
        public Upload_State Upload(byte[] buffer, UploadCommand UploadCmd)
        {
            if (UploadDownload != null)
                return Upload_State.None;

            UploadDownload = new Thread(() => UploadCommandHandler(buffer, UploadCmd));
            UploadDownload.Start();
            while (UploadDownload.IsAlive)
            {
                Wait(40);
            }

            UploadDownload = null;

            return UploadState;
        }

        /// <summary>
        /// Same as Upload, for firmware uploads.
        /// </summary>
        public Upload_State UploadFW(byte[] buffer, byte HeaderData)
        {
            if (UploadDownload != null)
                return Upload_State.None;

            UploadDownload = new Thread(() => UploadFWCommandHandler(buffer, HeaderData));
            UploadDownload.Start();
            while (UploadDownload.IsAlive)
            {
                Wait(40);
            }

            UploadDownload = null;

            return UploadState;
        }

        /// <summary>
        /// Same as Upload, for raw uploads.
        /// </summary>
        public Upload_State UploadRaw(byte[] buffer, Command_Code UploadCmd)
        {
            if (UploadDownload != null)
                return Upload_State.None;

            UploadDownload = new Thread(() => UploadRawCommandHandler(buffer, UploadCmd));
            UploadDownload.Start();
            while (UploadDownload.IsAlive)
            {
                Wait(40);
            }

            UploadDownload = null;

            return UploadState;
        }
        #endregion

        #region Wait Util
        /// <summary>
        /// Busy-waits while pumping Windows messages, so the UI stays responsive during blocking
        /// calls. From a worker thread, DoEvents has no form messages to pump; Mono's would pump the
        /// forms' one X connection, so there only the thread that made the connection pumps.
        /// </summary>
        static System.Threading.Thread FormsThread;
        /// <summary>
        /// Waits at least milisec milliseconds in 1 ms sleeps, measured on the wall clock, so a
        /// clock change during the wait shortens or lengthens it.
        /// </summary>
        public static void Wait(int milisec)
        {
            DateTime BegZeit = DateTime.Now;
            while (DateTime.Now.Subtract(BegZeit).TotalMilliseconds < milisec)
            {
                // Before any instance has set FormsThread, every caller pumps messages.
                if (FormsThread == null || FormsThread == System.Threading.Thread.CurrentThread)
                    System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
        }
        #endregion

        #region Command
        /// <summary>
        /// Blocking send: queues the command and polls every 8 ms while it is Wait, Execute or
        /// Retry. CommandHandler writes it, Receive_Packet marks Success, TimeoutEventHandler marks
        /// Retry or Timeout; a Retry is handled here by RetryHandle and a buffer flush and set back
        /// to Wait for another write. Afterwards the command is removed, a timeout handled,
        /// Chronometer set, and the final state returned.
        /// </summary>
        public Command_State SendCommand(ref Command Cmd)
        {
            DateTime BegZeit = DateTime.Now;

            // Finilize before queueing makes the loop below exit at once for any command but
            // SYSTEM_CONNECT while not connected.
            if (Connection_State != Connect_State.Connected && Cmd.Cmd != Command_Code.SYSTEM_CONNECT)
                Cmd.State = Command_State.Finilize;

            lock (Commands)
                Commands.Add(Cmd);

            while (Cmd.State == Command_State.Wait || Cmd.State == Command_State.Execute || Cmd.State == Command_State.Retry)
            {
                lock (Commands)
                {
                    // An empty queue means the command has been removed elsewhere, for example by
                    // CommandHandler's expiry check, so it counts as finished.
                    if (Commands.Count == 0)
                        Cmd.State = Command_State.Finilize;
                }

                switch (Cmd.State)
                {
                    case Command_State.Retry:
                        RetryHandle(Cmd);
                        FlushBuffer();
                        lock (Cmd) { Cmd.State = Command_State.Wait; }
                        break;
                }
                Wait(8);
            }

            lock (Commands)
                Commands.Remove(Cmd);

            if (Cmd.State == Command_State.Timeout)
                TimeoutHandle(Cmd);

            Chronometer = (int)DateTime.Now.Subtract(BegZeit).TotalMilliseconds;

            // The state is read before Dispose.
            Command_State Temp = Cmd.State;

            Cmd.Dispose();

            return Temp;
        }

        /// <summary>
        /// Builds the command, waits for it and returns the object so callers can read its state
        /// and reply.
        /// </summary>
        public Command SendCommand(Command_Code CommandCode, byte MaxRetry, Send_Mode ForceMode = Send_Mode.None)
        {
            Command Cmd = new Command(ConnectedDeviceType, CommandCode, MaxRetry, ForceMode);

            SendCommand(ref Cmd);

            return Cmd;
        }

        /// <summary>
        /// Non-blocking: appends the command with AutoRemove set, so CommandHandler drops it once
        /// finished and nobody waits for it.
        /// </summary>
        public void QeueCommand(Command_Code CommandCode, byte MaxRetry, Send_Mode ForceMode = Send_Mode.None)
        {
            Command Cmd = new Command(ConnectedDeviceType, CommandCode, MaxRetry, ForceMode);
            Cmd.AutoRemove = true;

            if (Connection_State != Connect_State.Connected && Cmd.Cmd != Command_Code.SYSTEM_CONNECT)
                Cmd.State = Command_State.Finilize;

            lock (Commands)
                Commands.Insert(Commands.Count, Cmd);
        }
        #endregion

        #region Receive / Send
        /// <summary>
        /// Before a resend, clears pending output and input on a serial link and flushes the stream
        /// on TCP; RPC has no action. A failure ends the connection.
        /// </summary>
        private void FlushBuffer()
        {
            if (!IsPortConnected) return;
            try
            {
                switch (Connection_Media)
                {
                    case Connect_Media.TCP: NS.Flush(); break;
                    case Connect_Media.Serial: SP.DiscardOutBuffer(); SP.DiscardInBuffer(); break;
                }
            }
            catch (Exception Exp)
            {
                ErrorMessage = "Flush Buffer: " + Exp.Message;
                FinlizeDisconnect();
            }
        }

        /// <summary>
        /// Called by CommandHandler under the queue lock. SYSTEM_CONNECT goes out in run mode in
        /// any connection state; other commands are finalized while not connected, and a command
        /// without a mode takes the current one. A write exception tears the link down, while a
        /// failed RPC write only sets ErrorMessage and is left to the timeout handling.
        /// </summary>
        private void SendPacket(Command CurrentCommand)
        {
            if (CurrentCommand.Cmd == Command_Code.SYSTEM_CONNECT)
                CurrentCommand.Mode = RelatedRunMode;
            else if (Connection_State != Connect_State.Connected)
            {
                CurrentCommand.State = Command_State.Finilize;
                return;
            }

            if (CurrentCommand.Mode == Send_Mode.None)
                CurrentCommand.Mode = CurrentSendMode;

            CurrentCommand.Execute();

            SendDelayChronometer = (int)DateTime.Now.Subtract(RecieveTime).TotalMilliseconds;

            try
            {
                switch (Connection_Media)
                {
                    case Connect_Media.TCP:
                        CurrentCommand.KommunikationsID = KommunikationsID;
                        NS.Write(CurrentCommand.Data, 0, CurrentCommand.DataLength);
                        break;
                    case Connect_Media.Serial:
                        SP.Write(CurrentCommand.Data, 0, CurrentCommand.DataLength);
                        break;
                    case Connect_Media.RPC:
                        CurrentCommand.KommunikationsID = KommunikationsID;
                        // RPC writes get a copy of the command bytes, and the full array length is
                        // passed instead of DataLength.
                        byte[] Temp = new byte[CurrentCommand.Data.Length];
                        CurrentCommand.Data.CopyTo(Temp, 0);
                        bool RPC_ConnectionResult = false;
                        if (Is_CSharp_RPC)
                        {
                            RPC_ConnectionResult = (0 != (int)this.CSharp_WriteData.Invoke(this.RPCClassObj, new Object[] { (ushort)Temp.Length, Temp }));
                        }
                        else
                        {
                            RPC_ConnectionResult = (0 != writedata((ushort)Temp.Length, Temp));
                        }

                        if (!RPC_ConnectionResult)
                            ErrorMessage = "RPC Write Error ";
                        break;
                }
            }
            catch (Exception Exp)
            {
                FinlizeDisconnect();
                ErrorMessage = "Send : " + Exp.Message;
            }
        }
        #endregion

        #region Packet Handling

        /// <summary>
        /// Before a resend, adjusts the assumed device state: an idle or system info retry sets it
        /// to None and raises RetryCounter, a mode change retry assumes the target mode, the listed
        /// transfer and connect codes leave it alone, and every other code copies it from the last
        /// matched reply.
        /// </summary>
        private void RetryHandle(Command Cmd)
        {
            switch (Cmd.Cmd)
            {
                case Command_Code.SYSTEM_IDLE:
                case Command_Code.FL_SYSTEM_INFO:
                    Device_State = Device_State.None;
                    RetryCounter++;
                    break;
                case Command_Code.SYSTEM_GOTORUN: Device_State = Device_State.Run; break;
                case Command_Code.SYSTEM_GOTOSTOP: Device_State = Device_State.Stop; break;
                case Command_Code.NONE:
                case Command_Code.DS_UPLDATABLOCK_CFG:
                case Command_Code.DS_UPLDATABLOCK_FIN_CFG:
                case Command_Code.FL_WRITE_ERROR_CFG:
                case Command_Code.SYSTEM_CONNECT:
                case Command_Code.DS_UPLDATABLOCK_INIT_CFG:
                case Command_Code.DS_DATAUPLOAD_INIT_ACK_CFG:
                    break;
                default: Device_State = Packet.Device_State; break;
            }
        }

        /// <summary>
        /// After a final timeout: FL_WRITE_ERROR_CFG and SYSTEM_CONNECT end the link; an idle
        /// timeout disconnects once RetryCounter is 6 or more and otherwise raises it; a GOTORUN or
        /// GOTOSTOP timeout assumes the old mode and frees the link; DS_DATAUPLOAD_INIT_ACK_CFG
        /// frees the link; the listed transfer codes are ignored and others copy the last reply's
        /// state.
        /// </summary>
        private void TimeoutHandle(Command Cmd)
        {
            switch (Cmd.Cmd)
            {
                case Command_Code.FL_WRITE_ERROR_CFG:
                case Command_Code.SYSTEM_CONNECT: FinlizeDisconnect(); break;
                case Command_Code.SYSTEM_IDLE:
                    Device_State = Device_State.None;
                    if (RetryCounter >= 6) FinlizeDisconnect();
                    else RetryCounter++;
                    break;
                case Command_Code.SYSTEM_GOTORUN: Device_State = Device_State.Stop; Transmit_State = Transmit_State.Idle; break;
                case Command_Code.SYSTEM_GOTOSTOP: Device_State = Device_State.Run; Transmit_State = Transmit_State.Idle; break;
                case Command_Code.DS_DATAUPLOAD_INIT_ACK_CFG: Transmit_State = Transmit_State.Idle; break;
                case Command_Code.NONE:
                case Command_Code.DS_UPLDATABLOCK_CFG:
                case Command_Code.DS_UPLDATABLOCK_FIN_CFG:
                case Command_Code.DS_UPLDATABLOCK_INIT_CFG:
                    break;
                default: Device_State = Packet.Device_State; break;
            }
        }

        /// <summary>
        /// Splits a reply into a 12-byte header and data: start sign at 0, Packet_Counter at 1–2 in
        /// machine byte order, acknowledgement at 3, Betriebsart at 4, alarm, error and ticker
        /// words at 5–10, Reserved at 11. Compact sends the words high byte first, Modular low byte
        /// first: bytes 0x01, 0x02 read 0x0102 on Compact, 0x0201 on Modular; other types leave
        /// them unset. The buffer needs at least 12 bytes.
        /// </summary>
        public bool ConvertReceivePacket(byte[] buf, ref RecievePacket Response)
        {
            if (buf == null)
                return false;

            Response.StartSign = buf[0];
            Response.Packet_Counter = BitConverter.ToUInt16(buf, 1);
            Response.CommandAck = (Command_Code)buf[3];
            Response.Betriebsart = buf[4];
            switch (ConnectedDeviceType)
            {
                case Connected_Device_Type.Compact:
                    Response.AlarmCode = (UInt16)(buf[5] << 8);
                    Response.AlarmCode += buf[6];
                    Response.FehlerCode = (UInt16)(buf[7] << 8);
                    Response.FehlerCode += buf[8];
                    Response.Systemticker = (UInt16)(buf[9] << 8);
                    Response.Systemticker += buf[10];
                    Response.Reserved = buf[11];
                    break;
                case Connected_Device_Type.Modular:
                    Response.AlarmCode = (UInt16)(buf[6] << 8);
                    Response.AlarmCode += buf[5];
                    Response.FehlerCode = (UInt16)(buf[8] << 8);
                    Response.FehlerCode += buf[7];
                    Response.Systemticker = (UInt16)(buf[10] << 8);
                    Response.Systemticker += buf[9];
                    Response.Reserved = buf[11];
                    break;
            }

            Response.Data = new byte[buf.Length - 12];
            for (int i = 0; i < buf.Length - 12; i++)
                Response.Data[i] = buf[i + 12];

            return true;
        }

        /// <summary>
        /// Handles each received buffer from any medium, on whichever thread received it. It resets
        /// RetryCounter, identifies an Unknown device from a 32- or 140-byte length, completes the
        /// head command when it is executing and the acknowledgement fits, and then updates device,
        /// connection and transfer state from the acknowledgement code.
        /// </summary>
        private void Receive_Packet(byte[] RecBuffer)
        {
            ReceiveCounter++;

            RetryCounter = 0;
            RecieveTime = DateTime.Now;

            switch (ConnectedDeviceType)
            {
                case Connected_Device_Type.Unknown:
                    if (RecBuffer.Length == 32)
                    {
                        ConnectedDeviceType = SupposedDeviceType = Connected_Device_Type.Compact;
                        RecievePacketLength = 32;
                    }
                    if (RecBuffer.Length == 140)
                    {
                        ConnectedDeviceType = SupposedDeviceType = Connected_Device_Type.Modular;
                        RecievePacketLength = 140;
                    }
                    break;
            }

            RecievePacket Rec = new RecievePacket();

            ConvertReceivePacket(RecBuffer, ref Rec);

            // In Stop, alarm and error codes are zeroed before the reply is stored.
            if (Device_State == Device_State.Stop)
                Rec.AlarmCode = Rec.FehlerCode = 0;

            lock (Commands)
                if (Rec.CommandAck != Command_Code.NONE && Commands.Count != 0)
                {
                    Packet = Rec;
                    // A reply completes the head when Act is Any, when its code is the table
                    // acknowledgement for the command, or when it equals the command's Act;
                    // otherwise the head stays as it is, though Packet is updated either way.
                    if (Commands[0].State == Command_State.Execute && Commands[0].Act == Command_Code.Any)
                    {
                        Commands[0].RecievePacket = Rec;
                        Commands[0].State = Command_State.Success;
                    }
                    else if (Commands[0].State == Command_State.Execute && Command_Ack.ContainsKey(Commands[0].Cmd) && Command_Ack[Commands[0].Cmd] == Rec.CommandAck)
                    {
                        Commands[0].RecievePacket = Rec;
                        Commands[0].State = Command_State.Success;
                    }
                    else if (Commands[0].State == Command_State.Execute && Commands[0].Act == Rec.CommandAck)
                    {
                        Commands[0].RecievePacket = Rec;
                        Commands[0].State = Command_State.Success;
                    }
                }

            lock (Commands)
                switch (Rec.CommandAck)
                {
                    case Command_Code.SYSTEM_CONNECT_ACK:
                        // KommunikationsID is the reply's first byte, the same byte parsed as the
                        // start sign.
                        KommunikationsID = RecBuffer[0];
                        Device_State = Rec.Device_State;
                        Connection_State = Connect_State.Connected;
                        if (OnConnectEvent != null)
                            OnConnectEvent(this, EventArgs.Empty);
                        switch (ConnectedDeviceType)
                        {
                            case Connected_Device_Type.Compact:
                                // Compact flags are taken as read, Modular flags negated.
                                Config_Verify = Rec.Is_Config_Verified;
                                Serial_Verify = Rec.Is_ValidKI;
                                break;
                            case Connected_Device_Type.Modular:
                                Config_Verify = !Rec.Is_Config_Verified;
                                Program_Verify = !Rec.Is_Program_Verified;
                                Serial_Verify = !Rec.Is_ValidKI;
                                break;
                        }
                        break;
                    case Command_Code.FL_WRITE_ERROR_FW:
                        // A firmware write error completes the head command and then ends the
                        // link.
                        Commands[0].State = Command_State.Success;
                        FinlizeDisconnect();
                        break;
                    case Command_Code.SYSTEM_GOTORUN_ACK:
                        Device_State = Device_State.Init;
                        Transmit_State = Transmit_State.Idle;
                        break;
                    case Command_Code.SYSTEM_GOTOSTOP_ACK:
                        Device_State = Device_State.Stop;
                        Transmit_State = Transmit_State.Idle;
                        break;
                    case Command_Code.SYSTEM_IDLE_ACK:
                        Device_State = Rec.Device_State;

                        switch (ConnectedDeviceType)
                        {
                            case Connected_Device_Type.Compact:
                                Config_Verify = Rec.Is_Config_Verified;
                                Serial_Verify = Rec.Is_ValidKI;
                                break;
                            case Connected_Device_Type.Modular:
                                Config_Verify = !Rec.Is_Config_Verified;
                                Program_Verify = !Rec.Is_Program_Verified;
                                Serial_Verify = !Rec.Is_ValidKI;
                                break;
                        }

                        break;
                    case Command_Code.DL_DATADNLOAD_ACK_CFG:
                        // Download acknowledgements advance Transmit_State only while no abort is
                        // pending, so an Abort set by FinlizeDisconnect survives late replies.
                        if (Transmit_State != Transmit_State.Abort)
                            Transmit_State = Transmit_State.DownloadBinary;
                        break;
                    case Command_Code.DL_DATADNLOAD_ACK_FW:
                    case Command_Code.DL_DATADNLOAD_ACK_DVID:
                    case Command_Code.DS_DNLDATABLOCK_TEST_OFFSET_ACK:
                    case Command_Code.DS_DNLDATABLOCK_ACK_OFFSET:
                    case Command_Code.DS_DNLDATABLOCK_CRC_ACK:
                        if (Transmit_State != Transmit_State.Abort)
                            Transmit_State = Transmit_State.Download; break;
                    case Command_Code.DS_UPLDATABLOCK_INIT_PRF:
                    case Command_Code.DS_DATAUPLOAD_INIT_ACK_PRF:
                    case Command_Code.DS_UPLDATABLOCK_PRF:
                    case Command_Code.DS_DATAUPLOAD_ACK_PRF:
                        Transmit_State = Transmit_State.UploadPrf;
                        break;
                    case Command_Code.DS_DATAUPLOAD_INIT_ACK_SMF:
                    case Command_Code.DS_DATAUPLOAD_ACK_SMF:
                        Transmit_State = Transmit_State.UploadSmf;
                        break;
                    case Command_Code.DS_DATACHECK_INIT_ACK_CFG:
                    case Command_Code.DS_DATACHECK_INIT_ACK_OFFSET:
                    case Command_Code.DS_DATACHECK_ACK_OFFSET:
                        if (Transmit_State != Transmit_State.Abort)
                            Transmit_State = Transmit_State.CheckValid;
                        break;
                    case Command_Code.DS_DATAUPLOAD_INIT_ACK_OFFSET:
                        if (ConnectedDeviceType == Connected_Device_Type.Compact)
                            Transmit_State = Transmit_State.Upload;
                        break;
                    case Command_Code.DS_DATAUPLOAD_ACK_CFG:
                    case Command_Code.DS_DATAUPLOAD_ACK_FW:
                    case Command_Code.DS_DATAUPLOAD_ACK_DVID:
                    case Command_Code.DS_DATAUPLOAD_INIT_ACK_CFG:
                    case Command_Code.DS_DATAUPLOAD_INIT_ACK_DVID:
                    case Command_Code.DS_DATAUPLOAD_ACK_OFFSET:
                    case Command_Code.DS_DATAUPLOAD_INIT_ACK_CRC:
                    case Command_Code.DS_DATAUPLOAD_ACK_CRC:
                        Transmit_State = Transmit_State.Upload; break;
                    case Command_Code.DS_CHECKDATABLOCK_INIT_CFG:
                        if (ConnectedDeviceType != Connected_Device_Type.Modular)
                            Transmit_State = Transmit_State.Upload;
                        break;
                    // This acknowledgement ends a verify by returning to Idle and otherwise marks
                    // an upload.
                    case Command_Code.DS_DATAUPLOAD_INIT_ACK_FW:
                        if (Transmit_State != Transmit_State.Verify)
                            Transmit_State = Transmit_State.Upload;
                        else
                            Transmit_State = Transmit_State.Idle;
                        break;
                    case Command_Code.DS_UPLDATABLOCK_DVID:
                    case Command_Code.DS_DATAUPLOAD_FIN_ACK_CFG:
                    case Command_Code.DS_DATAUPLOAD_FIN_ACK_FW:
                    case Command_Code.DS_DATAUPLOAD_FIN_ACK_DVID:
                    case Command_Code.DS_DATAUPLOAD_FIN_ACK_PRF:
                    case Command_Code.DS_DATAUPLOAD_FIN_ACK_SMF:
                    case Command_Code.DS_UPLDATABLOCK_FIN_ACK_OFFSET:
                    case Command_Code.DS_DATACHECK_FIN_ACK_CFG:
                    case Command_Code.DS_DATACHECK_FIN_ACK_OFFSET:
                        // Finish acknowledgements return the link to Idle, which lets the
                        // keep-alive resume.
                        Transmit_State = Transmit_State.Idle;
                        break;
                }
        }
        #endregion

        #region RemoveCommand(int Index)
        /// <summary>
        /// Removes and disposes the queue entry at Index under the queue lock; the callers here
        /// pass 0.
        /// </summary>
        private void RemoveCommand(int Index)
        {
            lock (Commands)
            {
                Command _Cmd = Commands[Index];
                Commands.RemoveAt(Index);
                _Cmd.Dispose();
                _Cmd = null;
            }
        }
        #endregion

        #region Timeout Event Handler
        /// <summary>
        /// Checks only the head command, every 50 ms. Once TimeOutInterval has passed since its
        /// StartPoint, each expiry while MaxRetry is above 0 uses one retry and turns an executing
        /// command into Retry; with no retries left an executing command becomes Timeout. The
        /// continue inside the lock jumps to the loop condition.
        /// </summary>
        private void TimeoutEventHandler()
        {
            do
            {
                Thread.Sleep(50);
                lock (Commands)
                {
                    if (Commands.Count == 0)
                        continue;

                    if (DateTime.Now.Subtract(Commands[0].StartPoint).TotalMilliseconds >= Commands[0].TimeOutInterval)
                        if (Commands[0].MaxRetry > 0)
                        {
                            Commands[0].MaxRetry--;
                            if (Commands[0].State == Command_State.Execute)
                                Commands[0].State = Command_State.Retry;
                        }
                        else if (Commands[0].State == Command_State.Execute)
                            Commands[0].State = Command_State.Timeout;
                }
            }
            while (TimeoutHandler.ThreadState != ThreadState.AbortRequested);
        }

        #endregion

        #region Command Exceute Thread
        /// <summary>
        /// Writes queued commands one at a time. After a send it pauses 40 ms in Stop and 8 ms
        /// otherwise, else 1 ms; on TCP or RPC it waits 5 s while the device is in Init or
        /// SelfCheck. An empty queue on an idle connected link gets an auto-removed SYSTEM_IDLE,
        /// handled in the same pass. A head no longer waiting is dropped after Command_Expire
        /// milliseconds, finished auto-removed heads are dropped, and only a waiting head is
        /// written.
        /// </summary>
        private void CommandHandler()
        {
            bool FirstCommand = false;

            do
            {
                if (FirstCommand)
                    if (Device_State == Device_State.Stop)
                        Thread.Sleep(40);
                    else
                        Thread.Sleep(8);
                else
                    Thread.Sleep(1);

                if (Connection_Media == Connect_Media.TCP || Connection_Media == Connect_Media.RPC)
                    if (Device_State == Device_State.Init || Device_State == Device_State.SelfCheck)
                        Wait(5000);
                // Any unanswered auto-removed command (a timeout raises the counter) ends the
                // connection, because only a received packet or the disconnect clears it.
                if (RetryCounter >= 1)
                    FinlizeDisconnect();
                else
                {
                    lock (Commands)
                    {
                        FirstCommand = false;
                        if (Commands.Count == 0)
                            if (Connection_State == Connect_State.Connected && Transmit_State == Transmit_State.Idle)
                                QeueCommand(Command_Code.SYSTEM_IDLE, 0);
                            else
                                continue;

                        if (Commands[0].State != Command_State.Wait)
                            if (DateTime.Now.Subtract(Commands[0].StartPoint).TotalMilliseconds > Command_Expire)
                            {
                                RemoveCommand(0);
                                continue;
                            }

                        if (Commands[0].AutoRemove)
                            if (Commands[0].State == Command_State.Finilize || Commands[0].State == Command_State.Success || Commands[0].State == Command_State.Timeout)
                            {
                                if (Commands[0].State == Command_State.Timeout)
                                    RetryCounter++;
                                RemoveCommand(0);
                                continue;
                            }

                        if (Commands[0].State != Command_State.Wait)
                            continue;

                        SendCounter++;
                        SendPacket(Commands[0]);
                        FirstCommand = true;

                        // A serial send is not counted.
                        if (Connection_Media == Connect_Media.Serial)
                            SendCounter--;
                    }
                }
            } while (ExecCommand.ThreadState != ThreadState.AbortRequested);
        }
        #endregion

        #region DllInterface

        /// <summary>
        /// Tries RPCDLL as a managed assembly first, creating RPCClassLibrary.RPCClass and looking
        /// up its five methods by name; any exception falls through to the native path. There, a
        /// library already loaded makes the call return false; otherwise it is loaded and each of
        /// four exports is looked up by its plain and then a prefixed name. A missing export makes
        /// the result false and leaves it and later delegates unbound, while the handle stays
        /// loaded for the caller to release.
        /// </summary>
        public bool initDllInterface()
        {
            bool ret = false;

            try
            {
                RPC_CSharp = System.Reflection.Assembly.LoadFile(RPCDLL);
                if (null != RPC_CSharp)
                {
                    RPCClass = RPC_CSharp.GetType("RPCClassLibrary.RPCClass");
                    RPCClassObj = Activator.CreateInstance(RPCClass);
                    this.CSharp_OpenConnection_IP = RPCClass.GetMethod("_OpenConnection_IP");
                    this.CSharp_OpenConnection = RPCClass.GetMethod("_OpenConnection");
                    this.CSharp_CloseConnection = RPCClass.GetMethod("_CloseConnection");
                    this.CSharp_ReadData = RPCClass.GetMethod("_ReadData");
                    this.CSharp_WriteData = RPCClass.GetMethod("_WriteData");
                    this.Is_CSharp_RPC = true;
                }
                else
                {
                    this.Is_CSharp_RPC = false;
                }
            }
            catch
            {
                this.Is_CSharp_RPC = false;
            }

            if (Is_CSharp_RPC)
            {
                return true;
            }

            if (IntPtr.Zero != hDllModule)
                return ret;
            hDllModule = LoadLibrary(RPCDLL);
            if (IntPtr.Zero == hDllModule)
                return ret;
            ret = true;

            IntPtr pProcAdd = GetProcAddress(hDllModule, "_OpenConnection");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hDllModule, "_SEW_OpenConnection");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                openconnection = (_OpenConnection)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_OpenConnection));

            pProcAdd = GetProcAddress(hDllModule, "_CloseConnection");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hDllModule, "_SEW_CloseConnection");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                closeconnection = (_CloseConnection)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_CloseConnection));

            pProcAdd = GetProcAddress(hDllModule, "_ReadData");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hDllModule, "_SEW_ReadData");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                readdata = (_ReadData)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_ReadData));

            pProcAdd = GetProcAddress(hDllModule, "_WriteData");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hDllModule, "_SEW_WriteData");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                writedata = (_WriteData)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_WriteData));

            return ret;
        }

        /// <summary>
        /// Drops the managed assembly reference, which makes IsPortConnected false for managed RPC,
        /// and frees the native handle; a loaded managed assembly itself stays in the process.
        /// </summary>
        public void CloseDllInterface()
        {
            RPC_CSharp = null;
            FreeLibrary(hDllModule);
            hDllModule = IntPtr.Zero;
        }

        /// <summary>
        /// Tests whether dllfile can serve as the RPC library, with the same side effects as
        /// initDllInterface: reflection members or native delegates are bound and Is_CSharp_RPC is
        /// set. GetAssemblyName succeeds only for a managed assembly; a native candidate is loaded
        /// just for the export check and freed afterwards.
        /// </summary>
        public bool CheckDllInterface(string dllfile)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(dllfile))
            {
                return false;
            }

            this.Is_CSharp_RPC = false;
            try
            {
                AssemblyName.GetAssemblyName(dllfile);
                this.Is_CSharp_RPC = true;
            }
            catch (Exception)
            {
                this.Is_CSharp_RPC = false;
            }

            if (this.Is_CSharp_RPC)
            {
                try
                {

                    RPC_CSharp = System.Reflection.Assembly.LoadFile(dllfile);
                    if (null != RPC_CSharp)
                    {
                        RPCClass = RPC_CSharp.GetType("RPCClassLibrary.RPCClass");
                        RPCClassObj = Activator.CreateInstance(RPCClass);
                        this.CSharp_OpenConnection_IP = RPCClass.GetMethod("_OpenConnection_IP");
                        this.CSharp_OpenConnection = RPCClass.GetMethod("_OpenConnection");
                        this.CSharp_CloseConnection = RPCClass.GetMethod("_CloseConnection");
                        this.CSharp_ReadData = RPCClass.GetMethod("_ReadData");
                        this.CSharp_WriteData = RPCClass.GetMethod("_WriteData");
                        this.Is_CSharp_RPC = true;
                    }
                    else
                    {
                        this.Is_CSharp_RPC = false;
                    }
                }
                catch (Exception Exp)
                {
                    // Only these two exception types clear the managed flag, showing the inner
                    // message in DebugMode; any other exception keeps the flag set and the method
                    // returns true.
                    if (Exp is System.Reflection.TargetInvocationException || Exp is System.BadImageFormatException)
                    {
                        if (DebugMode)
                        {
                            MessageBox.Show(Exp.InnerException.Message);
                        }
                        this.Is_CSharp_RPC = false;
                    }
                }
            }

            if (Is_CSharp_RPC)
            {
                return true;
            }

            IntPtr hLib = LoadLibrary(dllfile);
            if (IntPtr.Zero == hLib)
                return ret;
            ret = true;

            IntPtr pProcAdd = GetProcAddress(hLib, "_OpenConnection");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hLib, "_SEW_OpenConnection");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                openconnection = (_OpenConnection)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_OpenConnection));

            pProcAdd = GetProcAddress(hLib, "_CloseConnection");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hLib, "_SEW_CloseConnection");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                closeconnection = (_CloseConnection)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_CloseConnection));

            pProcAdd = GetProcAddress(hLib, "_ReadData");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hLib, "_SEW_ReadData");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                readdata = (_ReadData)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_ReadData));

            pProcAdd = GetProcAddress(hLib, "_WriteData");
            if (IntPtr.Zero == pProcAdd)
            {
                pProcAdd = GetProcAddress(hLib, "_SEW_WriteData");
                if (IntPtr.Zero == pProcAdd)
                    ret = false;
            }
            if (ret)
                writedata = (_WriteData)Marshal.GetDelegateForFunctionPointer(pProcAdd, typeof(_WriteData));

            FreeLibrary(hLib);
            return ret;
        }

        #endregion
        /// <summary>
        /// Reads and writes a static ConnectionConfig value shared by all instances; Connect uses
        /// it to choose IP over RPCIP for a managed RPC library.
        /// </summary>
        public bool ConstantSetting
        {
            get { return ConnectionConfig.ConstantSetting; }
            set { ConnectionConfig.ConstantSetting = value; }
        }
        #region Entry Point

        /// <summary>
        /// Windows Forms dialogs need the STA thread. Monitoring is false after construction, so
        /// StartDialog blocks until the main dialog closes, and Dispose then stops the threads and
        /// saves the settings.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ConnectClass myConnect = new ConnectClass();
            myConnect.StartDialog();

            myConnect.Dispose();
        }
        #endregion
    }
}
