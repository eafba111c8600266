// Part of the driver stand-in: handles, request queues and results over the simulated units.
// One lock guards all state, so units may be opened and used on several threads at once.
using System;
using System.Collections.Generic;
using LabJack.LabJackUD.Simulation;

namespace LabJack.LabJackUD
{
	internal class Request
	{
		public LJUD.IO Io;
		public int Channel;
		public double Value;
		public int X1;
		public double[] Array;
		public double UserData;
		public LJUD.ERROR Error;
	}

	internal class Handle
	{
		public Unit Unit;
		public LJUD.CONNECTION Connection;
		public List<Request> Queue = new List<Request>();
		public List<Request> Results = new List<Request>();
		public int Next;
		public byte[] RawReply;
		public byte[] ExtendedReply;
	}

	internal static class Simulator
	{
		private static readonly object sync = new object();
		private static List<Unit> units;
		private static double driverVersion;
		private static Dictionary<int, Handle> handles = new Dictionary<int, Handle>();
		private static int nextHandle = 1;

		private static void Load()
		{
			if (units != null)
				return;
			string path = DevicesFile.DefaultPath();
			List<DeviceRecord> records;
			try
			{
				records = DevicesFile.Load(path, out driverVersion);
			}
			catch (Exception e)
			{
				// Reading the devices file is this stub's own way of finding units, which the real
				// driver finds over USB and Ethernet, so DEVICES_FILE_ERROR has no counterpart
				// there. A failed read leaves units null, so every later call reads the file
				// again.
				throw new LabJackUDException(LJUD.ERROR.DEVICES_FILE_ERROR, path + ": " + e.Message);
			}
			units = new List<Unit>();
			foreach (DeviceRecord r in records)
				units.Add(new Unit(r));
		}

		private static Handle Get(int handle)
		{
			Load();
			Handle h;
			if (!handles.TryGetValue(handle, out h))
				throw new LabJackUDException(LJUD.ERROR.INVALID_HANDLE);
			return h;
		}

		public static double DriverVersion()
		{
			lock (sync)
			{
				Load();
				return driverVersion;
			}
		}

		public static int ListAll(int type, LJUD.CONNECTION connection, int[] serials, int[] ids, double[] addresses)
		{
			lock (sync)
			{
				Load();
				if (type != 3 && type != 6 && type != 9)
					throw new LabJackUDException(LJUD.ERROR.INVALID_DEVICE_TYPE);
				int n = 0;
				foreach (Unit u in units)
				{
					if (u.Rec.Type != type || !u.On(connection))
						continue;
					if (n >= serials.Length || n >= ids.Length || n >= addresses.Length)
						break;
					// A unit claimed by another program is listed with this placeholder serial.
					serials[n] = u.Rec.OpenElsewhere ? 1010 : u.Rec.Serial;
					ids[n] = u.LocalId;
					addresses[n] = connection == LJUD.CONNECTION.ETHERNET ? u.ActiveIp : 0;
					n++;
				}
				return n;
			}
		}

		public static int Open(int type, LJUD.CONNECTION connection, string address, bool firstFound)
		{
			lock (sync)
			{
				Load();
				if (type != 3 && type != 6 && type != 9)
					throw new LabJackUDException(LJUD.ERROR.INVALID_DEVICE_TYPE);
				Unit found = null;
				foreach (Unit u in units)
				{
					if (u.Rec.Type != type || !u.On(connection))
						continue;
					if (firstFound ? !u.Rec.OpenElsewhere : u.Answers(connection, address))
					{
						found = u;
						break;
					}
				}
				if (found == null)
					throw new LabJackUDException(LJUD.ERROR.DEVICE_NOT_FOUND, "no " + (LJUD.DEVICE)type + " at " + connection + " address \"" + address + "\"");
				if (found.Rec.OpenElsewhere)
					throw new LabJackUDException(LJUD.ERROR.DEVICE_ALREADY_OPEN);
				foreach (KeyValuePair<int, Handle> kv in handles)
				{
					if (kv.Value.Unit == found && kv.Value.Connection == connection)
						return kv.Key;
				}
				Handle h = new Handle();
				h.Unit = found;
				h.Connection = connection;
				int id = nextHandle++;
				handles[id] = h;
				return id;
			}
		}

		public static void CloseAll()
		{
			lock (sync)
			{
				handles.Clear();
			}
		}

		public static void Reset(int handle)
		{
			lock (sync)
			{
				Handle h = Get(handle);
				h.Unit.Restart();
				h.Queue.Clear();
				h.Results.Clear();
				h.RawReply = null;
				h.ExtendedReply = null;
			}
		}

		public static void AddRequest(int handle, LJUD.IO io, int channel, double value, int x1, double[] array, double userData)
		{
			lock (sync)
			{
				Handle h = Get(handle);
				Request r = new Request();
				r.Io = io;
				r.Channel = channel;
				r.Value = value;
				r.X1 = x1;
				r.Array = array;
				r.UserData = userData;
				h.Queue.Add(r);
			}
		}

		/// <summary>Runs the queue in order; each request keeps its own value or error.</summary>
		public static void GoOne(int handle)
		{
			lock (sync)
			{
				Handle h = Get(handle);
				foreach (Request r in h.Queue)
				{
					try
					{
						r.Value = h.Unit.Execute(r.Io, r.Channel, r.Value, r.X1, r.Array);
					}
					catch (LabJackUDException e)
					{
						r.Error = e.LJUDError;
					}
				}
				h.Results = h.Queue;
				h.Queue = new List<Request>();
				h.Next = 0;
			}
		}

		public static double GetResult(int handle, LJUD.IO io, int channel)
		{
			lock (sync)
			{
				Handle h = Get(handle);
				foreach (Request r in h.Results)
				{
					if (r.Io != io || r.Channel != channel)
						continue;
					if (r.Error != LJUD.ERROR.NOERROR)
						throw new LabJackUDException(r.Error);
					return r.Value;
				}
				throw new LabJackUDException(LJUD.ERROR.NO_DATA_AVAILABLE);
			}
		}

		public static void GetNextResult(int handle, bool first, ref LJUD.IO io, ref LJUD.CHANNEL channel, ref double value, ref int x1, ref double userData)
		{
			lock (sync)
			{
				Handle h = Get(handle);
				if (first)
					h.Next = 0;
				if (h.Next >= h.Results.Count)
					throw new LabJackUDException(LJUD.ERROR.NO_MORE_DATA_AVAILABLE);
				Request r = h.Results[h.Next++];
				io = r.Io;
				channel = (LJUD.CHANNEL)r.Channel;
				value = r.Value;
				x1 = r.X1;
				userData = r.UserData;
				if (r.Error != LJUD.ERROR.NOERROR)
					throw new LabJackUDException(r.Error);
			}
		}

		public static double Execute(int handle, LJUD.IO io, int channel, double value, int x1, double[] array)
		{
			lock (sync)
			{
				return Get(handle).Unit.Execute(io, channel, value, x1, array);
			}
		}

		/// <summary>Sends a packet (RAW_OUT, EXTENDED_FEATURE) or reads its reply (RAW_IN,
		/// GET_NEXT_EXTENDED_RESPONSE); returns the number of bytes moved.</summary>
		public static int Raw(int handle, LJUD.IO io, int count, byte[] buffer)
		{
			lock (sync)
			{
				Handle h = Get(handle);
				int n = Math.Min(count, buffer.Length);
				switch (io)
				{
					case LJUD.IO.RAW_OUT:
					case LJUD.IO.EXTENDED_FEATURE:
						byte[] command = new byte[n];
						Array.Copy(buffer, command, n);
						// The old reply is dropped first, so a refused packet leaves nothing to read.
						if (io == LJUD.IO.RAW_OUT)
						{
							h.RawReply = null;
							h.RawReply = h.Unit.Packet(command);
						}
						else
						{
							h.ExtendedReply = null;
							h.ExtendedReply = h.Unit.Packet(command);
						}
						return n;
					case LJUD.IO.RAW_IN:
					case LJUD.IO.GET_NEXT_EXTENDED_RESPONSE:
						byte[] reply = io == LJUD.IO.RAW_IN ? h.RawReply : h.ExtendedReply;
						if (reply == null)
							throw new LabJackUDException(LJUD.ERROR.NO_DATA_AVAILABLE);
						n = Math.Min(n, reply.Length);
						Array.Copy(reply, buffer, n);
						if (io == LJUD.IO.RAW_IN)
							h.RawReply = null;
						else
							h.ExtendedReply = null;
						return n;
					default:
						throw new LabJackUDException(LJUD.ERROR.INVALID_IO_TYPE);
				}
			}
		}

		/// <summary>
		/// The range, resolution and settling given to eAIN never reach this method, so they have
		/// no effect here. The real driver applies them to the conversion.
		/// </summary>
		public static double AIN(int handle, int positive, int negative, bool binary)
		{
			lock (sync)
			{
				return Get(handle).Unit.Ain(positive, negative, binary);
			}
		}

		public static string ErrorText(int code)
		{
			switch ((LJUD.ERROR)code)
			{
				case LJUD.ERROR.NOERROR: return "No error";
				case LJUD.ERROR.OPEN_WARNING: return "Warning while opening the device";
				case LJUD.ERROR.INVALID_DEVICE_TYPE: return "Invalid device type";
				case LJUD.ERROR.INVALID_HANDLE: return "Invalid handle";
				case LJUD.ERROR.INVALID_IO_TYPE: return "Invalid IO type for this device";
				case LJUD.ERROR.INVALID_CHANNEL: return "Invalid channel for this device or IO type";
				case LJUD.ERROR.INVALID_VALUE: return "Invalid value";
				case LJUD.ERROR.NO_MORE_DATA_AVAILABLE: return "No more data available";
				case LJUD.ERROR.NO_DATA_AVAILABLE: return "No data available for this request";
				case LJUD.ERROR.UNKNOWN_PACKET: return "The device does not know this command packet";
				case LJUD.ERROR.CHECKSUM_ERROR: return "Checksum error";
				case LJUD.ERROR.DEVICE_NOT_FOUND: return "Device not found";
				case LJUD.ERROR.DEVICE_ALREADY_OPEN: return "Device is already open in another program";
				case LJUD.ERROR.DEVICES_FILE_ERROR: return "Cannot read the simulated devices file";
				default: return "Error " + code;
			}
		}
	}
}
