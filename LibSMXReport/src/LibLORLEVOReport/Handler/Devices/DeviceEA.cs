/*
 * Describes one device by name and numeric ID, with two tables of named signals: inputs and
 * outputs. Each entry carries an index and a name template. Lookups scan a table for the first
 * entry whose index matches, fill the template with a device number, and fall back to an "Unknown
 * ..." text. Equality and the int comparison operators go by ID alone.
 */
using LibLORLEVOReport.Handler.Tools;
using System;

namespace LibLORLEVOReport.Handler.Devices
{
	class DeviceEA
	{
		protected DeviceEAName[] Input;
		protected DeviceEAName[] Output;

		public int DeviceID { get; set; }

		public string Name { get; set; }

		public DeviceEA(string name, int ID, int InSize, int OutSize)
		{
			this.Name = name;
			this.DeviceID = ID;
			Input = new DeviceEAName[InSize];
			Output = new DeviceEAName[OutSize];
		}

		public DeviceEA(string name, int ID, DeviceEAName[] input, DeviceEAName[] output)
		{
			this.Name = name;
			this.DeviceID = ID;
			Input = input;
			Output = output;
		}

		/// <summary>
		/// Every slot must hold an entry before this runs, since the scan reads Index on each
		/// element; slots from the size constructor start as null.
		/// </summary>
		public string GetInput(int index, int device)
		{
			foreach (var i in Input)
			{
				if (i.Index == index)
				{
					return i.ToString(device);
				}
			}
			return "Unknown Input (" + index.ToString() + ")";
		}

		public string GetOutput(int index, int device)
		{
			foreach (var i in Output)
			{
				if (i.Index == index)
				{
					return i.ToString(device);
				}
			}
			return "Unknown Output (" + index.ToString() + ")";
		}

		public override bool Equals(object obj)
		{
			if (obj is DeviceEA)
			{
				return ((DeviceEA)obj).DeviceID == DeviceID;
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return DeviceID.GetHashCode();
		}

		/// <summary>
		/// Lets code compare a device directly with an ID; a null device never equals any ID, so
		/// null != 5 is true.
		/// </summary>
		public static bool operator ==(DeviceEA v1, int v2)
		{
			if ((object)v1 == null)
				return false;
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

	class DeviceEAName
	{
		public string Name { get; set; }
		public int Index { get; set; }

		public DeviceEAName(string name, int index)
		{
			Name = name;
			Index = index;
		}

		/// <summary>
		/// Every "[%d]" is replaced, so the name "In[%d].3" with device 2 gives "In2.3".
		/// </summary>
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
