namespace MiraTix
{
	using System;
	using LabJack.LabJackUD;
	
	/// <summary>
	/// Used to set "Power-Up Default Configuration Settings" which are saved on the device in non-volatile memory.
	/// </summary>
	public class Defaults
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public Defaults(){}
		
		/// <summary>
		/// Writes default configuration settings to a LabJack.
		/// </summary>
		/// <param name="ljHandle">The LabJack handle to use.</param>
		/// <param name="setFactory">True = set factory defaults</param>
		/// <returns>Error - blank if there is no error.</returns>
		public static string saveDefaultConfig(int ljHandle, bool setFactory)
		{
			// The command is 8 bytes in both modes. Bytes 0, 4 and 5 are left for extendedChecksum
			// to fill.
			byte[] command = new byte[8], response = new byte[8];
			ushort checksum16;
			double unsignedBytesCnt = 0;
			char[] lErrorMessage = new char[255];

			// Format command bytes
			command[1] = 248;	// Extended command
			command[2] = 1;		// Number of words to send.
			command[3] = 14;	// Default Config command.
			if(setFactory)
			{
				command[6] = 130;		// "Set factory defaults"
				command[7] = 199;   // "Set factory defaults"
			}
			else
			{
				command[6] = 186;	// "Set Power-Up Defaults"
				command[7] = 38;   // "Set Power-Up Defaults"
			}
			// The checksum must be computed after all command bytes are set. Changing any byte
			// afterwards makes the device reject the packet.
			Checksum.extendedChecksum(ref command, 8);

			// Send the command and get the response
			try
			{
				// eGet takes the count by ref, so it is reset to 8 before each call rather than
				// reusing whatever the previous call left in it.
				unsignedBytesCnt = 8;
				LJUD.eGet(ljHandle, LJUD.IO.EXTENDED_FEATURE, 0, ref unsignedBytesCnt, command);
				unsignedBytesCnt = 8;
				LJUD.eGet(ljHandle, LJUD.IO.GET_NEXT_EXTENDED_RESPONSE, 0, ref unsignedBytesCnt, response);
			}
			catch(Exception er)
			{
				return er.ToString();
			}

			// Checksum16(MSB)
			checksum16 = Checksum.extendedChecksum16(response, 8);
			// Byte 5 holds the high byte of checksum16 and byte 4 the low byte. For 0x1234,
			// response[5] must be 0x12 and response[4] 0x34. Byte 0 holds the 8-bit checksum.
			if((byte)((checksum16/256) & 255) != response[5] || (byte)(checksum16 & 255) != response[4] || Checksum.extendedChecksum8(response) != response[0])
			{
				// A checksum mismatch is reported as the driver's own message for that error code.
				LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, lErrorMessage);
				return new string(lErrorMessage);
			}

			// Checksum is good so check error bit.
			if(response[6] != 0)
			{
				// A nonzero byte 6 is the device's error code, and it is reported only after both
				// checksums pass.
				return "Received error # "+response[6]+" when trying to save default values";
			}
			
			// An empty string is the only success result, so callers must test for "" rather than
			// null.
			return "";
		}
		
		/// <summary>
		/// Reads the data from a specified block.
		/// </summary>
		/// <param name="ljHandle">The LabJack handle to use.</param>
		/// <param name="blockNum">The default block number.</param>
		/// <param name="block">The default block data.</param>
		/// <returns>Error - blank if there is no error.</returns>
		public static string getBlock(int ljHandle, byte blockNum, byte[] block)
		{
			byte[] command = new byte[8];
			// The response is a fixed 40 bytes: an 8-byte header followed by 32 data bytes.
			byte[] response = new byte[40];
			int j;
			double unsignedBytesCnt;
			ushort checksum16;
			char[] lErrorMessage = new char[255];

			// Format command bytes
			command[1] = 248;	// Extended command.
			command[2] = 1;		// Number of words to send.
			command[3] = 14;	// Default Config command.
			command[6] = 0;		// Read default data.
			command[7] = blockNum;	// The default block number
			Checksum.extendedChecksum(ref command , 8);

			// Send the command, get 40 byte response.
			try
			{
				unsignedBytesCnt = 8;
				LJUD.eGet(ljHandle, LJUD.IO.EXTENDED_FEATURE, 0, ref unsignedBytesCnt, command);
				// The count is set to 40 here so that the driver reads the whole response, not
				// just the 8 bytes used for the command.
				unsignedBytesCnt = 40;
				LJUD.eGet(ljHandle, LJUD.IO.GET_NEXT_EXTENDED_RESPONSE, 0, ref unsignedBytesCnt, response);
			}
			catch(Exception er)
			{
				return er.ToString();
			}

			// Verify the checksums and the response header
			checksum16 = Checksum.extendedChecksum16(response, 40);
			if((byte)((checksum16/256) & 255) != response[5] || (byte)(checksum16 & 255) != response[4] || Checksum.extendedChecksum8(response) != response[0])
			{
				LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, lErrorMessage);
				return new string(lErrorMessage);
			}
			// The header bytes are checked only after the checksums pass, so a corrupt packet
			// gives the checksum error instead.
			if(response[1] != 248 || response[2] != 17 || response[3] != 14)
			{
				return "Incorrect Default Config response packet received";
			}

			// Checksum is good so check error bit.
			if(response[6] != 0)
			{
				// This text mentions saving even though this call reads a block. Callers should
				// compare against "" rather than match the wording.
				return "Received error # "+response[6]+" when trying to save default values";
			}

			// Return the contents of the requested  Default block.
			for (j = 0; j < 32; j++)
			{
				block[j] = response[j + 8];
			}
			return "";
		}		
	}
}
