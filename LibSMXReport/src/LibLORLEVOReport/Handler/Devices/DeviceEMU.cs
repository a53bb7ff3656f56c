/*
 * Holds three integer settings, all zero at construction; Active reports whether GeneralFlags is
 * nonzero.
 */
namespace LibLORLEVOReport.Handler.Devices
{
	class DeviceEMU
	{
		public int Loopback { get; set; }
		public int Output { get; set; }

		public bool Active {
			get {
				return (GeneralFlags != 0);
			}
		}
		public int GeneralFlags { get; set; }

		public DeviceEMU()
		{
			Loopback = 0;
			GeneralFlags = 0;
			Output = 0;
		}
	}
}
