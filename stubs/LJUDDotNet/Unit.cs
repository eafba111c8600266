// Part of the driver stand-in: one simulated U3, U6 or UE9. It keeps what is put to it (present
// settings, power-up defaults, watchdog, network settings) and answers requests and command packets
// from that state. Callers hold the simulator's lock.
using System;
using LabJack.LabJackUD.Simulation;

namespace LabJack.LabJackUD
{
	internal class Unit
	{
		public DeviceRecord Rec;
		private int lines;          // digital lines: U3 20 (FIO, EIO, CIO), U6 and UE9 23 (plus MIO)
		private int maxTimers;      // U3 2, U6 4, UE9 6

		public int LocalId;
		public uint Ip, Subnet, Gateway, ActiveIp;
		private int portA, portB, dhcp;

		// present settings
		private bool[] output, state;
		private bool[] analog = new bool[16];
		private double[] dac = new double[2];
		private bool[] dacEnable = new bool[2];
		private int numTimers, pinOffset, clockBase, clockDivisor;
		private bool[] counterEnable = new bool[2];
		private int[] mode, timerValue;
		private uint[] count = new uint[2];

		// power-up defaults: command 14 blocks; U3 ConfigU3 / UE9 ControlConfig defaults; watchdog
		private byte[][] blocks, factoryBlocks;
		private byte[] config;
		private byte compat;
		private byte[] watchdog;

		private double[] cal;
		private Random noise;

		public Unit(DeviceRecord rec)
		{
			Rec = rec;
			lines = rec.Type == 3 ? 20 : 23;
			maxTimers = rec.Type == 3 ? 2 : (rec.Type == 6 ? 4 : 6);
			LocalId = rec.LocalId;
			Ip = ActiveIp = rec.Ip;
			Subnet = rec.Subnet;
			Gateway = rec.Gateway;
			portA = rec.PortA;
			portB = rec.PortB;
			dhcp = rec.Dhcp;
			output = new bool[lines];
			state = new bool[lines];
			mode = new int[maxTimers];
			timerValue = new int[maxTimers];
			noise = new Random(rec.Serial);
			cal = Calibration();
			ResetPins();
			blocks = Blocks();
			factoryBlocks = Copy(blocks);
			config = rec.Type == 9 ? ControlConfigImage() : ConfigU3Image();
			watchdog = FactoryWatchdog();
		}

		public bool On(LJUD.CONNECTION connection)
		{
			return connection == LJUD.CONNECTION.USB ? Rec.Usb : (connection == LJUD.CONNECTION.ETHERNET && Rec.Ethernet);
		}

		/// <summary>USB: the decimal serial number; Ethernet: the dotted address the unit answers at.</summary>
		public bool Answers(LJUD.CONNECTION connection, string address)
		{
			if (address == null)
				return false;
			if (connection == LJUD.CONNECTION.ETHERNET)
				return DevicesFile.TryAddress(address) == ActiveIp;
			long serial;
			return long.TryParse(address.Trim(), out serial) && serial == Rec.Serial;
		}

		/// <summary>A restart: network settings written since become the ones the unit answers at.</summary>
		public void Restart()
		{
			ActiveIp = Ip;
		}

		private bool NewDefaults
		{
			get
			{
				if (Rec.Type == 3)
					return Rec.Hardware > 1.3 || (Rec.Hardware == 1.3 && Rec.Firmware >= 1.22);
				if (Rec.Type == 9)
					return Rec.Control >= 1.98;
				return true;
			}
		}

		// ---- calibration ------------------------------------------------------------------

		/// <summary>U3 [12]: [0..3] AIN slope/offset single-ended and differential, [4..7] DAC0/DAC1
		/// slope/offset (16-bit counts per volt), [10] Vref, [11] Vreg. U6 [40]: [0..7] AIN
		/// slope/offset (volts per count) of the four ranges, widest first, [9] the count the widest
		/// range reads at 0 V, [16..19] DAC0/DAC1 slope/offset. UE9 [128]: [0],[1] AIN slope/offset,
		/// [32..35] DAC0/DAC1 slope/offset (12-bit).</summary>
		private double[] Calibration()
		{
			double t = (Rec.Serial % 7) / 1000.0;   // each unit a little different
			double[] c;
			if (Rec.Type == 3)
			{
				c = new double[12];
				c[0] = 3.7231e-5; c[1] = 0;
				c[2] = 7.4463e-5; c[3] = -2.44;
				c[4] = 13200 * (1 + t); c[5] = 100;
				c[6] = 13180 * (1 + t); c[7] = 90;
				c[10] = 2.44 + t;
				c[11] = 3.3 - t;
			}
			else if (Rec.Type == 6)
			{
				c = new double[40];
				c[0] = 3.1581e-4 * (1 + t); c[1] = -10.5858;
				c[2] = 3.1580e-5; c[3] = -1.05858;
				c[4] = 3.1580e-6; c[5] = -0.105858;
				c[6] = 3.1580e-7; c[7] = -0.0105858;
				c[9] = Math.Round(-c[1] / c[0]) + (Rec.BadCal ? 200 : 0);
				c[16] = 13200 * (1 + t); c[17] = 120;
				c[18] = 13180 * (1 + t); c[19] = 95;
			}
			else
			{
				c = new double[128];
				c[0] = 7.7503e-5; c[1] = -0.012;
				c[32] = 842.59 * (1 + t); c[33] = 0;
				c[34] = 840.11 * (1 + t); c[35] = 0;
			}
			return c;
		}

		private int DacSlopeIndex
		{
			get { return Rec.Type == 3 ? 4 : (Rec.Type == 6 ? 16 : 32); }
		}

		/// <summary>The DAC word for the present volts: 16-bit on the U3 and U6, 12-bit on the UE9.</summary>
		private int DacWord(int d)
		{
			int i = DacSlopeIndex + 2 * d;
			double w = dac[d] * cal[i] + cal[i + 1];
			return (int)Math.Max(0, Math.Min(Rec.Type == 9 ? 4095 : 65535, w));
		}

		// ---- analog inputs ----------------------------------------------------------------

		private double Noise(double amplitude)
		{
			return (noise.NextDouble() * 2 - 1) * amplitude;
		}

		/// <summary>The level at an input: the internal temperature (kelvin) on U3 channel 30 and U6
		/// channel 14, ground on U6 channel 15, the regulator on U3 channel 31, a digital output's
		/// level, otherwise a fixed level per channel.</summary>
		private double Volts(int channel)
		{
			if ((Rec.Type == 3 && channel == 30) || (Rec.Type == 6 && channel == 14))
				return 298.15 + Noise(0.05);
			if (Rec.Type == 6 && channel == 15)
				return Noise(0.0003);
			if (Rec.Type == 3 && channel == 31)
				return cal[11] + Noise(0.002);
			if (channel < 0 || channel > 255)
				throw new LabJackUDException(LJUD.ERROR.INVALID_CHANNEL);
			if (Rec.Type == 3 && channel < lines && output[channel])
				return state[channel] ? 3.3 : 0;
			return 0.4 + 0.3 * (channel % 12) + Noise(0.0005);
		}

		/// <summary>Negative channel 31 or 199 (or 0 with eAIN) is single-ended, 30 is Vref on the U3,
		/// 32 is the special range, otherwise a second input.</summary>
		private double Difference(int positive, int negative)
		{
			if (negative == 31 || negative == 199 || negative == 32)
				return Volts(positive);
			if (negative == 30 && Rec.Type == 3)
				return Volts(positive) - cal[10];
			return Volts(positive) - Volts(negative);
		}

		public double Ain(int positive, int negative, bool binary)
		{
			double v = (negative == 0) ? Volts(positive) : Difference(positive, negative);
			if (!binary)
				return v;
			return Math.Round((v - cal[1]) / cal[0]);
		}

		// ---- requests ---------------------------------------------------------------------

		private void Check(int channel, int limit)
		{
			if (channel < 0 || channel >= limit)
				throw new LabJackUDException(LJUD.ERROR.INVALID_CHANNEL);
		}

		/// <summary>Runs one request and returns its result (a PUT returns the value it was given).</summary>
		public double Execute(LJUD.IO io, int channel, double value, int x1, double[] array)
		{
			switch (io)
			{
				case LJUD.IO.GET_AIN:
					return Volts(channel);
				case LJUD.IO.GET_AIN_DIFF:
					return Difference(channel, x1);
				case LJUD.IO.PUT_DAC:
					Check(channel, 2);
					dac[channel] = Math.Max(0, Math.Min(5, value));
					return value;
				case LJUD.IO.PUT_DAC_ENABLE:
					Check(channel, 2);
					dacEnable[channel] = value != 0;
					return value;
				case LJUD.IO.GET_DIGITAL_BIT:
					Check(channel, lines);
					output[channel] = false;
					return (Rec.Inputs >> channel) & 1;
				case LJUD.IO.PUT_DIGITAL_BIT:
					Check(channel, lines);
					output[channel] = true;
					state[channel] = value != 0;
					return state[channel] ? 1 : 0;
				case LJUD.IO.GET_ANALOG_ENABLE_BIT:
				case LJUD.IO.PUT_ANALOG_ENABLE_BIT:
					if (Rec.Type != 3)
						throw new LabJackUDException(LJUD.ERROR.INVALID_IO_TYPE);
					Check(channel, 16);
					if (io == LJUD.IO.PUT_ANALOG_ENABLE_BIT)
						analog[channel] = value != 0;
					return analog[channel] ? 1 : 0;
				case LJUD.IO.GET_TIMER:
					Check(channel, maxTimers);
					return timerValue[channel];
				case LJUD.IO.PUT_TIMER_VALUE:
					Check(channel, maxTimers);
					timerValue[channel] = (int)value;
					return value;
				case LJUD.IO.PUT_TIMER_MODE:
					Check(channel, maxTimers);
					mode[channel] = (int)value;
					return value;
				case LJUD.IO.GET_COUNTER:
					// An enabled counter counts the reads since its last reset.
					Check(channel, 2);
					if (counterEnable[channel])
						count[channel]++;
					return count[channel];
				case LJUD.IO.PUT_COUNTER_ENABLE:
					Check(channel, 2);
					counterEnable[channel] = value != 0;
					return value;
				case LJUD.IO.PUT_COUNTER_RESET:
					Check(channel, 2);
					count[channel] = 0;
					return value;
				case LJUD.IO.PUT_CONFIG:
					PutConfig((LJUD.CHANNEL)channel, value);
					return value;
				case LJUD.IO.GET_CONFIG:
					return GetConfig((LJUD.CHANNEL)channel, array);
				case LJUD.IO.PIN_CONFIGURATION_RESET:
					ResetPins();
					return value;
				default:
					throw new LabJackUDException(LJUD.ERROR.INVALID_IO_TYPE);
			}
		}

		/// <summary>Lines become inputs, analog off, timers and counters off, factory clock.</summary>
		private void ResetPins()
		{
			for (int i = 0; i < lines; i++)
			{
				output[i] = false;
				state[i] = false;
			}
			for (int i = 0; i < analog.Length; i++)
				analog[i] = false;
			numTimers = 0;
			counterEnable[0] = counterEnable[1] = false;
			pinOffset = Rec.Type == 3 ? 4 : 0;
			if (Rec.Type == 9)
				clockBase = (int)LJUD.TIMERCLOCKS.SYS;
			else
				clockBase = (Rec.Type == 3 && Rec.Hardware <= 1.2) ? (int)LJUD.TIMERCLOCKS.MHZ24 : (int)LJUD.TIMERCLOCKS.MHZ48;
			clockDivisor = 0;
			for (int i = 0; i < maxTimers; i++)
			{
				mode[i] = 0;
				timerValue[i] = 0;
			}
		}

		private void PutConfig(LJUD.CHANNEL channel, double value)
		{
			switch (channel)
			{
				case LJUD.CHANNEL.LOCALID:
					if (value < 0 || value > 255)
						throw new LabJackUDException(LJUD.ERROR.INVALID_VALUE);
					LocalId = (int)value;
					return;
				case LJUD.CHANNEL.NUMBER_TIMERS_ENABLED:
					if (value < 0 || value > maxTimers)
						throw new LabJackUDException(LJUD.ERROR.INVALID_VALUE);
					numTimers = (int)value;
					return;
				case LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET:
					if (value < 0 || value > 8)
						throw new LabJackUDException(LJUD.ERROR.INVALID_VALUE);
					pinOffset = (int)value;
					return;
				case LJUD.CHANNEL.TIMER_CLOCK_BASE:
					clockBase = (int)value;
					return;
				case LJUD.CHANNEL.TIMER_CLOCK_DIVISOR:
					clockDivisor = (int)value;
					return;
			}
			if (Rec.Type != 9)
				throw new LabJackUDException(LJUD.ERROR.INVALID_CHANNEL);
			switch (channel)
			{
				case LJUD.CHANNEL.IP_ADDRESS: Ip = (uint)value; return;
				case LJUD.CHANNEL.SUBNET: Subnet = (uint)value; return;
				case LJUD.CHANNEL.GATEWAY: Gateway = (uint)value; return;
				case LJUD.CHANNEL.PORTA: portA = (int)value; return;
				case LJUD.CHANNEL.PORTB: portB = (int)value; return;
				case LJUD.CHANNEL.DHCP: dhcp = value != 0 ? 1 : 0; return;
				default: throw new LabJackUDException(LJUD.ERROR.INVALID_CHANNEL);
			}
		}

		private double GetConfig(LJUD.CHANNEL channel, double[] array)
		{
			switch (channel)
			{
				case LJUD.CHANNEL.LOCALID: return LocalId;
				case LJUD.CHANNEL.SERIAL_NUMBER: return Rec.Serial;
				case LJUD.CHANNEL.FIRMWARE_VERSION: return Rec.Firmware;
				case LJUD.CHANNEL.HARDWARE_VERSION: return Rec.Hardware;
				case LJUD.CHANNEL.BOOTLOADER_VERSION: return Rec.Bootloader;
				case LJUD.CHANNEL.NUMBER_TIMERS_ENABLED: return numTimers;
				case LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET: return pinOffset;
				case LJUD.CHANNEL.TIMER_CLOCK_BASE: return clockBase;
				case LJUD.CHANNEL.TIMER_CLOCK_DIVISOR: return clockDivisor;
				case LJUD.CHANNEL.CAL_CONSTANTS:
					if (array == null)
						throw new LabJackUDException(LJUD.ERROR.INVALID_VALUE);
					Array.Copy(cal, array, Math.Min(cal.Length, array.Length));
					return 0;
			}
			if (Rec.Type != 9)
				throw new LabJackUDException(LJUD.ERROR.INVALID_CHANNEL);
			switch (channel)
			{
				case LJUD.CHANNEL.IP_ADDRESS: return Ip;
				case LJUD.CHANNEL.SUBNET: return Subnet;
				case LJUD.CHANNEL.GATEWAY: return Gateway;
				case LJUD.CHANNEL.PORTA: return portA;
				case LJUD.CHANNEL.PORTB: return portB;
				case LJUD.CHANNEL.DHCP: return dhcp;
				default: throw new LabJackUDException(LJUD.ERROR.INVALID_CHANNEL);
			}
		}

		// ---- power-up default images --------------------------------------------------------

		private byte Bits(bool[] a, int first, int n)
		{
			int b = 0;
			for (int i = 0; i < n && first + i < a.Length; i++)
				if (a[first + i])
					b |= 1 << i;
			return (byte)b;
		}

		private byte Counters()
		{
			return (byte)((counterEnable[0] ? 1 : 0) | (counterEnable[1] ? 2 : 0));
		}

		private static void Timer(byte[] block, int at, int mode, int value)
		{
			block[at] = (byte)mode;
			block[at + 1] = (byte)(value & 0xFF);
			block[at + 2] = (byte)((value >> 8) & 0xFF);
		}

		/// <summary>The three 32-byte blocks of command 14 for the present settings. U3/U6 clock
		/// bases are stored as an index (code - 20, or code - 10 for the older U3 codes).</summary>
		private byte[][] Blocks()
		{
			byte[][] b = new byte[][] { new byte[32], new byte[32], new byte[32] };
			if (Rec.Type == 9)
			{
				b[0][4] = Bits(output, 0, 8); b[0][5] = Bits(state, 0, 8);
				b[0][6] = Bits(output, 8, 8); b[0][7] = Bits(state, 8, 8);
				b[0][8] = Bits(output, 16, 4); b[0][9] = Bits(state, 16, 4);
				b[0][10] = Bits(output, 20, 3); b[0][11] = Bits(state, 20, 3);
				b[0][17] = (byte)numTimers;
				b[0][18] = Counters();
				b[1][0] = (byte)clockBase;
				b[1][1] = (byte)clockDivisor;
				for (int t = 0; t < 4; t++)
					Timer(b[1], 16 + 4 * t, mode[t], timerValue[t]);
				Timer(b[2], 0, mode[4], timerValue[4]);
				Timer(b[2], 4, mode[5], timerValue[5]);
				for (int d = 0; d < 2; d++)
				{
					int w = DacWord(d);
					b[2][16 + 4 * d] = (byte)(w & 0xFF);
					b[2][17 + 4 * d] = (byte)((w >> 8) & 0x0F);
				}
				return b;
			}
			b[0][4] = Bits(output, 0, 8); b[0][5] = Bits(state, 0, 8);
			b[0][8] = Bits(output, 8, 8); b[0][9] = Bits(state, 8, 8);
			b[0][12] = Bits(output, 16, 4); b[0][13] = Bits(state, 16, 4);
			if (Rec.Type == 3)
			{
				b[0][6] = Bits(analog, 0, 8);
				b[0][10] = Bits(analog, 8, 8);
			}
			b[0][17] = (byte)numTimers;
			b[0][18] = Counters();
			b[0][19] = (byte)pinOffset;
			b[1][0] = (byte)(clockBase >= 20 ? clockBase - 20 : (clockBase >= 10 ? clockBase - 10 : clockBase));
			b[1][1] = (byte)clockDivisor;
			for (int t = 0; t < maxTimers; t++)
				Timer(b[1], 16 + 4 * t, mode[t], timerValue[t]);
			for (int d = 0; d < 2; d++)
			{
				int w = DacWord(d);
				b[2][16 + 4 * d] = (byte)(w & 0xFF);
				b[2][17 + 4 * d] = (byte)(w >> 8);
			}
			return b;
		}

		private static byte[][] Copy(byte[][] b)
		{
			return new byte[][] { (byte[])b[0].Clone(), (byte[])b[1].Clone(), (byte[])b[2].Clone() };
		}

		/// <summary>U3 ConfigU3 defaults, command bytes 10..20 = reply bytes 23..33: FIO analog, dir,
		/// state, EIO analog, dir, state, CIO dir, state, DAC1 enable, DAC0 and DAC1 8-bit counts.</summary>
		private byte[] ConfigU3Image()
		{
			byte[] c = new byte[11];
			c[0] = Bits(analog, 0, 8); c[1] = Bits(output, 0, 8); c[2] = Bits(state, 0, 8);
			c[3] = Bits(analog, 8, 8); c[4] = Bits(output, 8, 8); c[5] = Bits(state, 8, 8);
			c[6] = Bits(output, 16, 4); c[7] = Bits(state, 16, 4);
			c[8] = (byte)(dacEnable[1] ? 1 : 0);
			c[9] = (byte)(DacWord(0) >> 8);
			c[10] = (byte)(DacWord(1) >> 8);
			return c;
		}

		/// <summary>UE9 ControlConfig defaults, command bytes 8..17 = reply bytes 14..23: FIO dir,
		/// state, EIO dir, state, CIO dir&lt;&lt;4|state, MIO dir&lt;&lt;4|state, DAC0 and DAC1 as
		/// low byte then enable&lt;&lt;7|high nibble.</summary>
		private byte[] ControlConfigImage()
		{
			byte[] c = new byte[10];
			c[0] = Bits(output, 0, 8); c[1] = Bits(state, 0, 8);
			c[2] = Bits(output, 8, 8); c[3] = Bits(state, 8, 8);
			c[4] = (byte)(Bits(output, 16, 4) << 4 | Bits(state, 16, 4));
			c[5] = (byte)(Bits(output, 20, 3) << 4 | Bits(state, 20, 3));
			for (int d = 0; d < 2; d++)
			{
				int w = DacWord(d);
				c[6 + 2 * d] = (byte)(w & 0xFF);
				c[7 + 2 * d] = (byte)((dacEnable[d] ? 0x80 : 0) | ((w >> 8) & 0x0F));
			}
			return c;
		}

		/// <summary>Watchdog reply bytes 7..15: options 0 (off), timeout 100 s, the rest 0.</summary>
		private static byte[] FactoryWatchdog()
		{
			byte[] w = new byte[9];
			w[1] = 100;
			return w;
		}

		// ---- command packets ----------------------------------------------------------------

		private static int Sum(byte[] b, int from, int to)
		{
			int s = 0;
			for (int i = from; i < to; i++)
				s += b[i];
			return s;
		}

		private static byte Checksum8(byte[] b)
		{
			int s = Sum(b, 1, 6);
			s = (s & 0xFF) + (s >> 8);
			s = (s & 0xFF) + (s >> 8);
			return (byte)s;
		}

		private static byte[] Reply(int length, int words, int command)
		{
			byte[] r = new byte[length];
			r[1] = 0xF8;
			r[2] = (byte)words;
			r[3] = (byte)command;
			return r;
		}

		private static byte[] Seal(byte[] r)
		{
			int s = Sum(r, 6, r.Length) & 0xFFFF;
			r[4] = (byte)(s & 0xFF);
			r[5] = (byte)(s >> 8);
			r[0] = Checksum8(r);
			return r;
		}

		/// <summary>Answers one extended command packet, or throws the driver's error for a packet
		/// with bad checksums or one this unit does not know.</summary>
		public byte[] Packet(byte[] c)
		{
			int n = c.Length;
			if (n < 6 || c[1] != 0xF8)
				throw new LabJackUDException(LJUD.ERROR.UNKNOWN_PACKET);
			int s16 = Sum(c, 6, n) & 0xFFFF;
			if (c[0] != Checksum8(c) || c[4] != (s16 & 0xFF) || c[5] != (s16 >> 8))
				throw new LabJackUDException(LJUD.ERROR.CHECKSUM_ERROR);
			int words = c[2], command = c[3];
			if (n == 26 && words == 0x0A && command == 0x08 && Rec.Type != 9)
				return Rec.Type == 3 ? ConfigU3(c) : ConfigU6();
			if (n == 16 && words == 0x05 && command == 0x09 && Rec.Type == 3)
				return U3Watchdog(c);
			if (n == 16 && words == 0x05 && command == 0x09 && Rec.Type == 9)
				return UE9WatchdogWrite(c);
			if (n == 6 && words == 0x00 && command == 0x09 && Rec.Type == 9)
				return UE9WatchdogRead();
			if (n == 18 && words == 0x06 && command == 0x08 && Rec.Type == 9)
				return ControlConfig(c);
			if (n == 8 && words == 0x01 && command == 0x0E && NewDefaults)
				return DefaultConfig(c);
			if (n == 8 && words == 0x01 && command == 0x2D && Rec.Type == 6)
				return ReadCal(c[7]);
			throw new LabJackUDException(LJUD.ERROR.UNKNOWN_PACKET);
		}

		/// <summary>Byte 6 is the write mask: 0x06 writes the defaults in bytes 10..20, 0x20 the
		/// compatibility options in byte 23. Reply: defaults at 23..33, options at 36, [37] bit 1 =
		/// high voltage.</summary>
		private byte[] ConfigU3(byte[] c)
		{
			if ((c[6] & 0x06) != 0)
				Array.Copy(c, 10, config, 0, 11);
			if ((c[6] & 0x20) != 0)
				compat = c[23];
			byte[] r = Reply(38, 0x10, 0x08);
			Array.Copy(config, 0, r, 23, 11);
			r[36] = compat;
			r[37] = (byte)(Rec.HighVoltage ? 2 : 0);
			return Seal(r);
		}

		/// <summary>Reply [37] bit 3 = Pro.</summary>
		private byte[] ConfigU6()
		{
			byte[] r = Reply(38, 0x10, 0x08);
			r[37] = (byte)(Rec.Pro ? 8 : 0);
			return Seal(r);
		}

		/// <summary>Byte 6 = 1 writes bytes 7..15 (options, timeout, DIO line); the reply carries the
		/// stored settings at 7..15.</summary>
		private byte[] U3Watchdog(byte[] c)
		{
			if ((c[6] & 1) != 0)
				Array.Copy(c, 7, watchdog, 0, 9);
			byte[] r = Reply(16, 0x05, 0x09);
			Array.Copy(watchdog, 0, r, 7, 9);
			return Seal(r);
		}

		private byte[] UE9WatchdogWrite(byte[] c)
		{
			Array.Copy(c, 7, watchdog, 0, 9);
			return Seal(Reply(8, 0x01, 0x09));
		}

		private byte[] UE9WatchdogRead()
		{
			byte[] r = Reply(16, 0x05, 0x09);
			Array.Copy(watchdog, 0, r, 7, 9);
			return Seal(r);
		}

		/// <summary>Byte 6 bits 0x06 write the defaults in bytes 8..17. Reply: control firmware
		/// hundredths at [9] and integer at [10], [13] bit 3 = Pro, defaults at 14..23.</summary>
		private byte[] ControlConfig(byte[] c)
		{
			if ((c[6] & 0x06) != 0)
				Array.Copy(c, 8, config, 0, 10);
			byte[] r = Reply(24, 0x09, 0x08);
			int whole = (int)Math.Floor(Rec.Control + 0.0001);
			r[9] = (byte)Math.Round((Rec.Control - whole) * 100);
			r[10] = (byte)whole;
			r[13] = (byte)(Rec.Pro ? 8 : 0);
			Array.Copy(config, 0, r, 14, 10);
			return Seal(r);
		}

		/// <summary>Command 14: bytes 6,7 = 0,block reads a block (40-byte reply, data at 8..39);
		/// 186,38 saves the present settings as power-up defaults; 130,199 restores the factory
		/// defaults (and the watchdog and U3 options).</summary>
		private byte[] DefaultConfig(byte[] c)
		{
			if (c[6] == 0)
			{
				byte[] r = Reply(40, 0x11, 0x0E);
				r[7] = c[7];
				if (c[7] < 3)
					Array.Copy(blocks[c[7]], 0, r, 8, 32);
				else
					r[6] = 1;
				return Seal(r);
			}
			byte[] s = Reply(8, 0x01, 0x0E);
			if (c[6] == 186 && c[7] == 38)
				blocks = Blocks();
			else if (c[6] == 130 && c[7] == 199)
			{
				blocks = Copy(factoryBlocks);
				watchdog = FactoryWatchdog();
				compat = 0;
			}
			else
				s[6] = 1;
			return Seal(s);
		}

		/// <summary>U6 calibration block b: constants 4b..4b+3 as 8-byte fixed point (low 4 bytes the
		/// unsigned fraction, high 4 bytes the signed integer, little-endian) at 8, 16, 24, 32.</summary>
		private byte[] ReadCal(int block)
		{
			byte[] r = Reply(40, 0x11, 0x2D);
			if (4 * block + 3 >= cal.Length)
				r[6] = 1;
			else
			{
				for (int k = 0; k < 4; k++)
				{
					double v = cal[4 * block + k];
					double whole = Math.Floor(v);
					uint fraction = (uint)Math.Min(4294967295.0, Math.Round((v - whole) * 4294967296.0));
					byte[] lo = BitConverter.GetBytes(fraction);
					byte[] hi = BitConverter.GetBytes((int)whole);
					Array.Copy(lo, 0, r, 8 + 8 * k, 4);
					Array.Copy(hi, 0, r, 12 + 8 * k, 4);
				}
			}
			return Seal(r);
		}
	}
}
