// Stand-in for the device maker's .NET driver assembly (LJUDDotNet, namespace LabJack.LabJackUD).
// It carries only the members and overloads that MiraTix calls. Instead of talking to hardware it
// drives simulated U3, U6 and UE9 units read from devices.txt beside this assembly, or from the
// file named by the environment variable LJUD_DEVICES (see Simulator.cs and devices.txt).
using System;

namespace LabJack.LabJackUD
{
	public class LJUD
	{
		public enum IO
		{
			GET_AIN = 10,
			GET_AIN_DIFF = 15,
			PUT_DAC = 20,
			PUT_DAC_ENABLE = 21,
			GET_DIGITAL_BIT = 30,
			PUT_DIGITAL_BIT = 40,
			GET_ANALOG_ENABLE_BIT = 50,
			PUT_ANALOG_ENABLE_BIT = 51,
			GET_TIMER = 60,
			PUT_TIMER_VALUE = 61,
			PUT_TIMER_MODE = 62,
			GET_COUNTER = 70,
			PUT_COUNTER_ENABLE = 71,
			PUT_COUNTER_RESET = 72,
			PUT_CONFIG = 1000,
			GET_CONFIG = 1001,
			PIN_CONFIGURATION_RESET = 2017,
			RAW_OUT = 3000,
			RAW_IN = 3001,
			EXTENDED_FEATURE = 3002,
			GET_NEXT_EXTENDED_RESPONSE = 3003,
		}

		// Lines, timers, counters and analog inputs are plain numbers cast to CHANNEL; the named
		// members are kept well above them.
		public enum CHANNEL
		{
			LOCALID = 1000,
			SERIAL_NUMBER = 1001,
			FIRMWARE_VERSION = 1002,
			HARDWARE_VERSION = 1003,
			BOOTLOADER_VERSION = 1004,
			CAL_CONSTANTS = 1005,
			IP_ADDRESS = 1010,
			SUBNET = 1011,
			GATEWAY = 1012,
			PORTA = 1013,
			PORTB = 1014,
			DHCP = 1015,
			TIMER_CLOCK_BASE = 1020,
			TIMER_CLOCK_DIVISOR = 1021,
			TIMER_COUNTER_PIN_OFFSET = 1022,
			NUMBER_TIMERS_ENABLED = 1023,
		}

		public enum DEVICE
		{
			U3 = 3,
			U6 = 6,
			UE9 = 9,
		}

		public enum CONNECTION
		{
			USB = 1,
			ETHERNET = 2,
		}

		// Positive codes are errors, negative codes are warnings.
		public enum ERROR
		{
			OPEN_WARNING = -1,
			NOERROR = 0,
			INVALID_DEVICE_TYPE = 1001,
			INVALID_HANDLE = 1002,
			INVALID_IO_TYPE = 1003,
			INVALID_CHANNEL = 1004,
			INVALID_VALUE = 1005,
			NO_MORE_DATA_AVAILABLE = 1006,
			NO_DATA_AVAILABLE = 1007,
			UNKNOWN_PACKET = 1008,
			CHECKSUM_ERROR = 1009,
			DEVICE_NOT_FOUND = 1010,
			DEVICE_ALREADY_OPEN = 1011,
			DEVICES_FILE_ERROR = 1012,
		}

		public enum LJUDERROR
		{
			CHECKSUM_ERROR = 1009,
		}

		// U3 and U6 (hardware above 1.2) take 20..26; the older U3 takes 10..16; the UE9 takes 0..1.
		public enum TIMERCLOCKS
		{
			KHZ750 = 0,
			SYS = 1,
			MHZ24 = 12,
			MHZ4 = 20,
			MHZ12 = 21,
			MHZ48 = 22,
			MHZ1_DIV = 23,
			MHZ4_DIV = 24,
			MHZ12_DIV = 25,
			MHZ48_DIV = 26,
		}

		public enum TIMERMODE
		{
			PWM16 = 0,
			PWM8 = 1,
			RISINGEDGES32 = 2,
			FALLINGEDGES32 = 3,
			DUTYCYCLE = 4,
			FIRMCOUNTER = 5,
			FIRMCOUNTERDEBOUNCE = 6,
			FREQOUT = 7,
			QUAD = 8,
			TIMERSTOP = 9,
			SYSTIMERLOW = 10,
			SYSTIMERHIGH = 11,
			RISINGEDGES16 = 12,
			FALLINGEDGES16 = 13,
		}

		public static double GetDriverVersion()
		{
			return Simulator.DriverVersion();
		}

		public static void ListAll(DEVICE deviceType, CONNECTION connectionType, ref int numFound, int[] serialNumbers, int[] ids, double[] addresses)
		{
			numFound = Simulator.ListAll((int)deviceType, connectionType, serialNumbers, ids, addresses);
		}

		public static void OpenLabJack(DEVICE deviceType, CONNECTION connectionType, string address, bool firstFound, ref int handle)
		{
			handle = Simulator.Open((int)deviceType, connectionType, address, firstFound);
		}

		public static void Close()
		{
			Simulator.CloseAll();
		}

		public static void ResetLabJack(int handle)
		{
			Simulator.Reset(handle);
		}

		public static void AddRequest(int handle, IO ioType, CHANNEL channel, double value, int x1, double userData)
		{
			Simulator.AddRequest(handle, ioType, (int)channel, value, x1, null, userData);
		}

		public static void AddRequest(int handle, IO ioType, int channel, double value, int x1, double userData)
		{
			Simulator.AddRequest(handle, ioType, channel, value, x1, null, userData);
		}

		// The array is filled when GoOne runs the request.
		public static void AddRequest(int handle, IO ioType, CHANNEL channel, double value, double[] x1, double userData)
		{
			Simulator.AddRequest(handle, ioType, (int)channel, value, 0, x1, userData);
		}

		public static void GoOne(int handle)
		{
			Simulator.GoOne(handle);
		}

		public static void GetResult(int handle, IO ioType, CHANNEL channel, ref double value)
		{
			value = Simulator.GetResult(handle, ioType, (int)channel);
		}

		public static void GetFirstResult(int handle, ref IO ioType, ref CHANNEL channel, ref double value, ref int x1, ref double userData)
		{
			Simulator.GetNextResult(handle, true, ref ioType, ref channel, ref value, ref x1, ref userData);
		}

		public static void GetNextResult(int handle, ref IO ioType, ref CHANNEL channel, ref double value, ref int x1, ref double userData)
		{
			Simulator.GetNextResult(handle, false, ref ioType, ref channel, ref value, ref x1, ref userData);
		}

		// RAW_OUT / EXTENDED_FEATURE send the first value bytes of x1; RAW_IN /
		// GET_NEXT_EXTENDED_RESPONSE read up to value bytes of the reply into x1. value returns the
		// number of bytes moved.
		public static void eGet(int handle, IO ioType, CHANNEL channel, ref double value, byte[] x1)
		{
			value = Simulator.Raw(handle, ioType, (int)value, x1);
		}

		public static void eGet(int handle, IO ioType, CHANNEL channel, ref double value, double[] x1)
		{
			value = Simulator.Execute(handle, ioType, (int)channel, value, 0, x1);
		}

		public static void ePut(int handle, IO ioType, CHANNEL channel, double value, int x1)
		{
			Simulator.Execute(handle, ioType, (int)channel, value, x1, null);
		}

		public static void eAIN(int handle, int channelP, int channelN, ref double voltage, int range, int resolution, int settling, int binary)
		{
			voltage = Simulator.AIN(handle, channelP, channelN, binary != 0);
		}

		public static void ErrorToString(LJUDERROR errorcode, char[] errorString)
		{
			string text = Simulator.ErrorText((int)errorcode);
			for (int i = 0; i < errorString.Length; i++)
				errorString[i] = (i < text.Length) ? text[i] : '\0';
		}
	}

	public class LabJackUDException : Exception
	{
		public LJUD.ERROR LJUDError;

		public LabJackUDException(LJUD.ERROR error)
			: this(error, null)
		{
		}

		internal LabJackUDException(LJUD.ERROR error, string detail)
			: base(Simulator.ErrorText((int)error) + " (" + (int)error + ")" + (detail == null ? "" : ": " + detail))
		{
			this.LJUDError = error;
		}
	}
}
