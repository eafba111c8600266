// Stand-in for UE9 units on the network answering the UDP locator broadcast. It listens on
// 127.0.0.1:52362 and answers each locator request {34,120,0,169,0,0} with one 40-byte reply per
// UE9 of the devices file (the driver stand-in's devices.txt, or the file named by LJUD_DEVICES)
// that is on Ethernet, sent to port 52363 of the requester's address. It runs until killed.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using LabJack.LabJackUD.Simulation;

namespace UE9Locator
{
	class Locator
	{
		const int RequestPort = 52362;
		const int ReplyPort = 52363;
		static readonly byte[] Request = { 34, 120, 0, 169, 0, 0 };

		static int Main(string[] args)
		{
			string path = DevicesFile.DefaultPath();
			List<DeviceRecord> units;
			double driverVersion;
			try
			{
				units = DevicesFile.Load(path, out driverVersion);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("UE9Locator: cannot read " + path + ": " + e.Message);
				return 1;
			}

			List<byte[]> replies = new List<byte[]>();
			foreach (DeviceRecord r in units)
				if (r.Type == 9 && r.Ethernet)
					replies.Add(Reply(r));

			UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, RequestPort));
			Console.WriteLine("UE9Locator: listening on 127.0.0.1:" + RequestPort + ", " + replies.Count + " UE9(s) from " + path);
			while (true)
			{
				IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
				byte[] data = socket.Receive(ref from);
				if (!IsRequest(data))
					continue;
				IPEndPoint to = new IPEndPoint(from.Address, ReplyPort);
				foreach (byte[] reply in replies)
					socket.Send(reply, reply.Length, to);
			}
		}

		static bool IsRequest(byte[] data)
		{
			if (data.Length != Request.Length)
				return false;
			for (int i = 0; i < Request.Length; i++)
				if (data[i] != Request[i])
					return false;
			return true;
		}

		/// <summary>[0] checksum8 over 1..5; [1..3] = F8 11 A9; [4],[5] checksum16 over 6..39;
		/// [8] local ID; [9] DHCP; [10..13] IP, [14..17] gateway, [18..21] subnet (packed, little-
		/// endian); [22..25] ports A and B; [26..29] serial; versions as hundredths then integer:
		/// [30,31] comm, [32,33] control, [34,35] hardware, [36,37] bootloader; [38] bit 3 = Pro.</summary>
		static byte[] Reply(DeviceRecord r)
		{
			byte[] b = new byte[40];
			b[1] = 0xF8;
			b[2] = 0x11;
			b[3] = 0xA9;
			b[8] = (byte)r.LocalId;
			b[9] = (byte)r.Dhcp;
			Put(b, 10, BitConverter.GetBytes(r.Ip));
			Put(b, 14, BitConverter.GetBytes(r.Gateway));
			Put(b, 18, BitConverter.GetBytes(r.Subnet));
			Put(b, 22, BitConverter.GetBytes((ushort)r.PortA));
			Put(b, 24, BitConverter.GetBytes((ushort)r.PortB));
			Put(b, 26, BitConverter.GetBytes((uint)r.Serial));
			Version(b, 30, r.Firmware);
			Version(b, 32, r.Control);
			Version(b, 34, r.Hardware);
			Version(b, 36, r.Bootloader);
			b[38] = (byte)(r.Pro ? 8 : 0);

			int s16 = 0;
			for (int i = 6; i < 40; i++)
				s16 += b[i];
			b[4] = (byte)(s16 & 0xFF);
			b[5] = (byte)((s16 >> 8) & 0xFF);
			int s8 = 0;
			for (int i = 1; i < 6; i++)
				s8 += b[i];
			s8 = (s8 & 0xFF) + (s8 >> 8);
			s8 = (s8 & 0xFF) + (s8 >> 8);
			b[0] = (byte)s8;
			return b;
		}

		static void Put(byte[] b, int at, byte[] value)
		{
			Array.Copy(value, 0, b, at, value.Length);
		}

		static void Version(byte[] b, int at, double v)
		{
			int whole = (int)Math.Floor(v + 0.0001);
			b[at] = (byte)Math.Round((v - whole) * 100);
			b[at + 1] = (byte)whole;
		}
	}
}
