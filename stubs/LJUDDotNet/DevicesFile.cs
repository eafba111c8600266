// Part of the driver stand-in: reads the list of simulated units (devices.txt; format at its top).
// Public so that the UE9 locator stand-in can read the same file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace LabJack.LabJackUD.Simulation
{
	/// <summary>One line of the devices file: a unit as it leaves the factory.</summary>
	public class DeviceRecord
	{
		public int Type;                // 3 = U3, 6 = U6, 9 = UE9
		public int Serial;
		public int LocalId;
		public double Hardware;
		public double Firmware;         // U3/U6 firmware; UE9 comm firmware
		public double Control;          // UE9 control firmware
		public double Bootloader;
		public bool HighVoltage;
		public bool Pro;
		public bool Usb = true;
		public bool Ethernet;
		public bool OpenElsewhere;
		public bool BadCal;
		public uint Inputs = 0xFFFFFFFF; // level read by each line that is an input (bit i = line i)
		public uint Ip, Subnet, Gateway; // first octet in bits 31..24
		public int PortA = 52360, PortB = 52361;
		public int Dhcp;
	}

	public static class DevicesFile
	{
		/// <summary>LJUD_DEVICES if set, otherwise devices.txt beside this assembly.</summary>
		public static string DefaultPath()
		{
			string env = Environment.GetEnvironmentVariable("LJUD_DEVICES");
			if (!string.IsNullOrEmpty(env))
				return env;
			return Path.Combine(Path.GetDirectoryName(typeof(DevicesFile).Assembly.Location), "devices.txt");
		}

		/// <summary>Reads the units and the driver version (0 when the file names none).</summary>
		public static List<DeviceRecord> Load(string path, out double driverVersion)
		{
			List<DeviceRecord> units = new List<DeviceRecord>();
			driverVersion = 0;
			int lineNo = 0;
			foreach (string raw in File.ReadAllLines(path))
			{
				lineNo++;
				string line = raw;
				int hash = line.IndexOf('#');
				if (hash >= 0)
					line = line.Substring(0, hash);
				string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				try
				{
					if (words[0] == "driver")
					{
						driverVersion = Num(words[1]);
						continue;
					}
					DeviceRecord r = new DeviceRecord();
					if (words[0] == "U3") r.Type = 3;
					else if (words[0] == "U6") r.Type = 6;
					else if (words[0] == "UE9") r.Type = 9;
					else throw new FormatException("unknown type " + words[0]);
					for (int i = 1; i < words.Length; i++)
						Apply(r, words[i]);
					units.Add(r);
				}
				catch (Exception e)
				{
					throw new FormatException(path + " line " + lineNo + ": " + e.Message);
				}
			}
			return units;
		}

		private static void Apply(DeviceRecord r, string word)
		{
			int eq = word.IndexOf('=');
			string key = eq < 0 ? word : word.Substring(0, eq);
			string val = eq < 0 ? "" : word.Substring(eq + 1);
			switch (key)
			{
				case "serial": r.Serial = int.Parse(val, CultureInfo.InvariantCulture); break;
				case "localid": r.LocalId = int.Parse(val, CultureInfo.InvariantCulture); break;
				case "hw": r.Hardware = Num(val); break;
				case "fw": r.Firmware = Num(val); break;
				case "control": r.Control = Num(val); break;
				case "boot": r.Bootloader = Num(val); break;
				case "hv": r.HighVoltage = true; break;
				case "pro": r.Pro = true; break;
				case "openelsewhere": r.OpenElsewhere = true; break;
				case "badcal": r.BadCal = true; break;
				case "inputs": r.Inputs = Convert.ToUInt32(val, 16); break;
				case "conn":
					r.Usb = val.Contains("usb");
					r.Ethernet = val.Contains("eth");
					break;
				case "ip": r.Ip = Address(val); break;
				case "subnet": r.Subnet = Address(val); break;
				case "gateway": r.Gateway = Address(val); break;
				case "porta": r.PortA = int.Parse(val, CultureInfo.InvariantCulture); break;
				case "portb": r.PortB = int.Parse(val, CultureInfo.InvariantCulture); break;
				case "dhcp": r.Dhcp = int.Parse(val, CultureInfo.InvariantCulture); break;
				default: throw new FormatException("unknown key " + key);
			}
		}

		private static double Num(string s)
		{
			return double.Parse(s, CultureInfo.InvariantCulture);
		}

		/// <summary>"a.b.c.d" to a packed address with a in bits 31..24; null if it is not one.</summary>
		public static uint? TryAddress(string s)
		{
			string[] parts = s.Trim().Split('.');
			if (parts.Length != 4)
				return null;
			uint a = 0;
			foreach (string p in parts)
			{
				byte b;
				if (!byte.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out b))
					return null;
				a = (a << 8) | b;
			}
			return a;
		}

		private static uint Address(string s)
		{
			uint? a = TryAddress(s);
			if (a == null)
				throw new FormatException("bad address " + s);
			return a.Value;
		}
	}
}
