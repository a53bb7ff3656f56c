/*
 * Holds loopback, output and general flag values as plain integers, and Active is true whenever
 * GeneralFlags is non-zero.
 */
namespace LibSMXReport.Handler.Devices
{
    class DeviceEMU
    {
        public int Loopback { get; set; }
        public int Output { get; set; }
        public bool Active { get { return GeneralFlags != 0; } }

        public int GeneralFlags { get; set; }
        public DeviceEMU()
        {
            Loopback = 0;
            GeneralFlags = 0;
            Output = 0;
        }
    }
}
