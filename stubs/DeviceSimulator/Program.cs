// Stand-in for the safety controller (Compact or Modular) that ConnectionClassLibrary reaches over
// TCP port 50000. Console entry point: DeviceSimulator.exe [compact|modular] [ip] [port] [noserial]
using System;
using System.Net;
using System.Threading;

namespace DeviceSimulator
{
    static class Program
    {
        static int Main(string[] args)
        {
            bool modular = false;
            bool noSerial = false;
            IPAddress ip = IPAddress.Loopback;
            int port = Simulator.Port;
            foreach (string a in args)
            {
                int n;
                if (a.Equals("modular", StringComparison.OrdinalIgnoreCase)) modular = true;
                else if (a.Equals("compact", StringComparison.OrdinalIgnoreCase)) modular = false;
                else if (a.Equals("noserial", StringComparison.OrdinalIgnoreCase)) noSerial = true;
                else if (int.TryParse(a, out n)) port = n;
                else if (!IPAddress.TryParse(a, out ip))
                {
                    Console.Error.WriteLine("usage: DeviceSimulator.exe [compact|modular] [ip] [port] [noserial]");
                    return 2;
                }
            }

            Simulator sim = new Simulator(modular, ip);
            if (noSerial) { sim.Serial = 0; sim.State = Simulator.StBusInit; }
            sim.ListenPort = port;
            sim.Log = Console.Out;
            sim.Start();
            Console.WriteLine("DeviceSimulator ({0}) listening on {1}:{2}", modular ? "Modular, 140-byte replies" : "Compact, 32-byte replies", ip, port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
