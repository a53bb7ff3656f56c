/*
 * Represents one device slot: its position, a device ID where zero marks the slot unused, a cycle
 * time in milliseconds, flags, an EA definition and a list of DeviceEMU entries. The name and the
 * input and output labels are not stored but looked up from DeviceDictionary by ID on each call,
 * and a failed lookup yields an "Unknown (n)" placeholder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LibSMXReport.Handler;
using LibSMXReport.Handler.PLC.EADef;

namespace LibSMXReport.Handler.Devices
{
    class Device
    {
        public int Index { get; set; }
        public int ID { get; set; }
        public int Cycle { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// The parameterless constructor sets ID to 0, so it yields an unused slot.
        /// </summary>
        public bool Used { get { return ID != 0; } }
        public string Name { get { return GetName(); } }
        public LibSMXReport.Handler.PLC.EADef.EADef EA { get; set; }
        public List<DeviceEMU> EMU;
        public int ResetAlarm { get; set; }

        public Device()
        {
            Index = 0;
            ID = 0;
            Cycle = 0;
            EA = new EADef100();
            Flags = 0;
            EMU = new List<DeviceEMU>();
        }

        public Device(int index, int id, int cycle, int eadef, int flags)
        {
            Index = index;
            ID = id;
            Flags = flags;
            Cycle = cycle;
            EA = new EADef100();
            EMU = new List<DeviceEMU>();
        }

        public void AddEMU(DeviceEMU emu)
        {
            EMU.Add(emu);
        }


        public DeviceEA GetDeviceEA()
        {
	       return DeviceDictionary.GetDeviceEA(ID);
        }

        /// <summary>
        /// Passes this slot's Index along with the input index. If the ID has no entry, GetInput(3)
        /// returns "Unknown (3)".
        /// </summary>
        public string GetInput(int index)
        {
	        DeviceEA ea = GetDeviceEA();
	        if (ea == null) 
	        {
		        return "Unknown ("+index+")";
	        }
	        return ea.GetInput(index, Index);
        }

        public string GetOutput(int index)
        {
	        DeviceEA ea = GetDeviceEA();
	        if (ea == null) 
	        {
		        return "Unknown ("+index+")";
	        }
	        return ea.GetOutput(index, Index);
        }

        public String GetName()
        {
	        DeviceEA ea = GetDeviceEA();
	        if (ea != null) 
	        {
		        return ea.Name;
	        }
	        // Falls back to the ID rather than the slot index, so an unknown ID 42 gives "Unknown
	        // (42)".
	        return "Unknown ("+ID+")";
        }

        public override string ToString()
        {
            return "Device " + Index + ": " + ID + " - " + Cycle + "ms (" + Used + ")";
        }
    }
}
