/*
 * Names one input or output slot by index. The name may carry "[%d]" markers, each replaced by a
 * device number, so "Q[%d].2" for device 3 reads "Q3.2".
 */
using System;

namespace LibSMXReport.Handler.Devices
{
    class DeviceEAName
    {
        public string Name { get; set; }
        public int Index { get; set; }
        public DeviceEAName(string name, int index)
        {
            Name = name;
            Index = index;
        }

        public string ToString(int device)
        {
            return Name.Replace("[%d]", device.ToString());
        }

        public override string ToString()
        {
            return Name + "[X]." + Index.ToString();
        }
    }
}
