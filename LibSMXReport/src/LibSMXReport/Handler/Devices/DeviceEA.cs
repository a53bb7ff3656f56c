/*
 * Describes a device by ID and name and holds two tables of named input and output slots. GetInput
 * and GetOutput find a slot by its index and render its name for a given device number through
 * DeviceEAName.ToString(int). Devices compare equal by DeviceID alone, and the == and != overloads
 * let a device be compared directly with an int ID.
 */
using System;

namespace LibSMXReport.Handler.Devices
{
    class DeviceEA
    {
        protected DeviceEAName[] Input;
        protected DeviceEAName[] Output;
        public int DeviceID { get; set; }
        public string Name { get; set; }

        public DeviceEA(string name, int ID, int InSize, int OutSize)
        {
            Name = name;
            DeviceID = ID;
            // Slots start as null, and every entry must be set before GetInput or GetOutput runs,
            // since both read Index on each entry.
            Input = new DeviceEAName[InSize];
            Output = new DeviceEAName[OutSize];
        }

        public DeviceEA(string name, int ID, DeviceEAName[] input, DeviceEAName[] output)
        {
            Name = name;
            DeviceID = ID;
            Input = input;
            Output = output;
        }

        public string GetInput(int index, int device)
        {
            // Linear scan where the first entry with a matching Index wins, so later duplicates
            // are never reached. When nothing matches, the result is text such as "Unknown Input
            // (7)" rather than an exception.
            foreach (DeviceEAName e in Input)
            {
                if (e.Index == index) return e.ToString(device);
            }
            return "Unknown Input (" + index.ToString() + ")";

        }
        public string GetOutput(int index, int device)
        {
            foreach (DeviceEAName e in Output)
            {
                if (e.Index == index) return e.ToString(device);
            }
            return "Unknown Output (" + index.ToString() + ")";
        }

        /// <summary>
        /// Equality uses DeviceID only, and GetHashCode uses DeviceID as well, so equal devices
        /// hash alike in dictionaries and sets.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DeviceEA)
            {
                DeviceEA d = (DeviceEA)obj;
                return (d.DeviceID == DeviceID);
            }
            else
                return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return DeviceID.GetHashCode();
        }

        public static bool operator ==(DeviceEA v1, int v2)
        {
            // The cast to Object forces a reference null check. A null device never equals any ID,
            // so null != 5 is true.
            if ((Object)v1 == null) return false;
            return v1.DeviceID == v2;
        }

        public static bool operator ==(int v1, DeviceEA v2)
        {
            return v2 == v1;
        }

        public static bool operator !=(DeviceEA v1, int v2)
        {
            return !(v1 == v2);
        }

        public static bool operator !=(int v1, DeviceEA v2)
        {
            return !(v1 == v2);
        }

        public override string ToString()
        {
            return Name + " (" + DeviceID.ToString() + ")";
        }
    }
}
