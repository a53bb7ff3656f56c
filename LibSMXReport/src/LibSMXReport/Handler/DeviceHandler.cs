using System;
using System.Collections.Generic;
using LibSMXReport.Handler.Devices;

namespace LibSMXReport.Handler
{
    /// <summary>
    /// Device Settings from the SMX. high Level else than basic bits making up the Config file
    /// </summary>
    class DeviceHandler
    {
        /// <summary>
        /// My SMX-Physical-OS Kernel Module<->User Module Settings (Kernel assembles, User interprets)
        /// </summary>
        private List<Device> Devices;

        /// <summary>
        /// which Index has the MasterID of the PLC
        /// </summary>
        public int MasterId
        {
            // The master ID is the ID of the first added device, or 0 when none have been added.
            get { return GetMasterId(); }
        }
        /// <summary>
        /// Which devices shuts down the PLC for an under/overvoltage/lack of 24V Supply
        /// </summary>
        public int ResetDevice
        {
            get { return GetResetDevice(); }
        }

        /// <summary>
        /// Which Index of the Index Board shuts down the PLC for an under/overvoltage/lack of 24V Supply
        /// </summary>
        public int ResetIndex
        {
            get { return GetResetIndex(); }
        }

        /// <summary>
        /// Construuct to allow Device Handling (SMXHandler <-> PlcHandler(Controller))
        /// </summary>
        public DeviceHandler()
        {
            Devices = new List<Device>();
        }

        /// <summary>
        /// Add a new entry (all Bits written)
        /// </summary>
        /// <param name="d">containing entry</param>
        public void Add(Device d)
        {
            Devices.Add(d);
        }

        /// <summary>
        /// Which Device has a shut down signal, usable in last version (like curve errors shows waning, PLC stops)
        /// </summary>
        /// <returns>the device index of the resetdevice</returns>
        private int GetResetDevice()
        {
            // The first device with a nonzero ResetAlarm wins; 0 is returned when none has one,
            // which cannot be told apart from device index 0.
            foreach (Device dev in Devices)
                if (dev.ResetAlarm != 0)
                    return dev.Index;

            return 0;
        }
        /// <summary>
        /// raw index of the the device which goes to the index board
        /// </summary>
        /// <returns>return the device not as an index but as raw value in case of Trial mode config files;</returns>
        private int GetResetIndex()
        {
            // workaround for incorrect order in firmware 
            // (should be device, currently is index)
            // HWPN-30-7
            if (Devices.Count > 0 && ((Devices[0].ID == 5151) || (Devices[0].ID == 5152) || (Devices[0].ID == 5190)))
            {
                // For these three first-device IDs the bit position is returned as counted from 1,
                // without the -1 below.
                if (Devices[0].ResetAlarm != 0)
                    return ToBitIndex(Devices[0].ResetAlarm);
            }

            // Otherwise the bit position counts from 0; for ResetAlarm 8 (binary 1000) ToBitIndex
            // gives 4 and this returns 3.
            foreach (Device dev in Devices)
                if (dev.ResetAlarm != 0)
                    return (ToBitIndex(dev.ResetAlarm) - 1);

            return 0;
        }

        /// <summary>
        /// the normal way to find the MasterID, which Index is it
        /// </summary>
        /// <returns>Master ID value</returns>
        private int GetMasterId()
        {
            if (Devices != null && Devices.Count > 0)
                return Devices[0].ID;

            return 0;
        }

        /// <summary>
        /// Activate Echo Devices for the Encoder ( though NOT bei SIMPLE import program)
        /// </summary>
        /// <param name="plc">accessing the PLC to gain more Information for the echo create</param>
        public void LoadEMUInputs(PLCHandler plc)
        {
            foreach (Device d in Devices)
                foreach (DeviceEMU emu in d.EMU)
                {
                    if (emu.Active)
                    {
                        // Loopback counts from 1 and is turned into a zero-based index; for IDs
                        // 5151 and 5152 it is moved up by 16.
                        int loopbackIndex = emu.Loopback - 1;
                        if (d.ID == 5151 || d.ID == 5152)
                            loopbackIndex += 16;
                        plc.AddDummyEMUInput(d.Index, loopbackIndex, false);
                    }
                }
        }

        /// <summary>
        /// Test if Device with the Index can be found
        /// </summary>
        /// <param name="index"> in SMX the Index (equals SMX) i.a. not the Index Board typically counted in PLC</param>
        /// <returns> the device info</returns>
        public Device Get(int index)
        {
            // Returns the first device whose Index matches, or null when none does.
            foreach (Device d in Devices)
            {
                if (d.Index == index)
                    return d;
            }

            return null;
        }

        /// <summary>
        /// Output of the device at the index
        /// </summary>
        /// <param name="device">index Device</param>
        /// <param name="index">index Board</param>
        /// <returns>found device/index</returns>
        public string GetOutput(int device, int index)
        {
            Device d = Get(device);

            if (d != null)
                return d.GetOutput(index);

            // An unknown device yields an empty string rather than null.
            return "";
        }

        /// <summary>
        /// Input of the device at the index
        /// </summary>
        /// <param name="device">index Device</param>
        /// <param name="index">index Board</param>
        /// <returns>found device/index input</returns>
        public string GetInput(int device, int index)
        {
            Device d = Get(device);

            if (d != null)
            {
                return d.GetInput(index);
            }
            return "";
        }

        /// <summary>
        /// only clears the Devices
        /// </summary>
        public void Clear()
        {
            Devices.Clear();
        }
        
        /// <summary>
        /// change the int to its "bit" value a little more accessible
        /// </summary>
        /// <param name="num">no binary, just a number</param>
        /// <returns>number of bits up to the highest set bit</returns>
        private int ToBitIndex(int num)
        {
            // Counts shifts until num is 0, that is the position of the highest set bit counted
            // from 1; 0 or a negative number gives 0.
            int res = 0;
            while (num > 0)
            {
                num >>= 1;
                res++;
            }
            return res;
        }

        public override string ToString()
        {
            string msg = "Device: \r\n";
            #region DevicesContent
            foreach (Device d in Devices)
            {
                msg += "\t" + d.ToString() + "\r\n";
            }
            #endregion
            return msg;
        }
    }
}
