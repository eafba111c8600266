/*
 * Holds identity and version data for a LabJack U6 reached through the LabJackUD driver handle in
 * ljhandle. It talks to the device both through queued driver requests and through raw low-level
 * packets. u6Config batches five GET_CONFIG requests, executes them with one GoOne call, copies
 * each result into its field, and then asks the device whether it is a Pro model. getPro and
 * readCal build extended-command packets, fill their checksums through Checksum, send them with
 * RAW_OUT and read the replies with RAW_IN. ljhandle must hold an open device handle before any of
 * these methods is called.
 */
using System;
using LabJack.LabJackUD;

namespace MiraTix
{
    public class U6
    {
        public double serialnumber;
        public double localid;
        public int ljhandle;
        public double firmwareversion;
        public double hardwareversion;
        public double bootloaderversion;

        public bool U6Pro;

        public U6()
        {
            this.serialnumber = 0;
            this.localid = 0;
            this.ljhandle = 0;
            this.firmwareversion = 0;
            this.hardwareversion = 0;
            this.bootloaderversion = 0;
            this.U6Pro = false;
        }
        /// <summary>
        /// The handle is copied as well, so both objects address the same open device.
        /// </summary>
        public U6(U6 dev)
        {
            this.serialnumber = dev.serialnumber;
            this.localid = dev.localid;
            this.ljhandle = dev.ljhandle;
            this.firmwareversion = dev.firmwareversion;
            this.hardwareversion = dev.hardwareversion;
            this.bootloaderversion = dev.bootloaderversion;
            this.U6Pro = dev.U6Pro;
        }

        public void u6Config()
        {
            // These calls only queue requests on the handle; nothing reaches the device until
            // GoOne runs.
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SERIAL_NUMBER, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.FIRMWARE_VERSION, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.HARDWARE_VERSION, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.BOOTLOADER_VERSION, 0, 0, 0);

            LJUD.GoOne(this.ljhandle);

            // Each result is looked up by its IO type and channel pair, so the reads need not
            // follow the order of the requests.
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, ref this.localid);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SERIAL_NUMBER, ref this.serialnumber);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.FIRMWARE_VERSION, ref this.firmwareversion);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.HARDWARE_VERSION, ref this.hardwareversion);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.BOOTLOADER_VERSION, ref this.bootloaderversion);

            // This runs after the batch, reusing the same handle for a raw exchange.
            this.U6Pro = getPro();
        }

        public bool getPro()
        {
            try
            {
                // A 26-byte command carries 10 data words (bytes 6 to 25), and a 38-byte reply is
                // read back. Bytes 0, 4 and 5 are left for the checksum routine.
                byte[] sendBuffer = new byte[26], recBuffer = new byte[38];
                double Dummy;
                UInt16 checksumTotal;

                sendBuffer[1] = (byte)0xF8; //Command byte
                sendBuffer[2] = (byte)0x0A; //Number of data words = 10
                sendBuffer[3] = (byte)0x08; //Extended command number

                for (int i = 6; i < 26; i++)
                    sendBuffer[i] = (byte)(0x00);

                //Calculating checksum
                Checksum.extendedChecksum(ref sendBuffer, 26);

                //Sending command to LabJack
                Dummy = 26;
                LJUD.eGet(this.ljhandle, LJUD.IO.RAW_OUT, 0, ref Dummy, sendBuffer);

                //Reading response from LabJack
                Dummy = 38;
                LJUD.eGet(this.ljhandle, LJUD.IO.RAW_IN, 0, ref Dummy, recBuffer);


                //Checking Checksum16
                checksumTotal = Checksum.extendedChecksum16(recBuffer, 38);
                // Checksum16 is stored little-endian: a total of 0x1234 must appear as 0x34 in
                // byte 4 and 0x12 in byte 5.
                if ((byte)(checksumTotal / 256) != recBuffer[5] || (byte)(checksumTotal % 256) != recBuffer[4])
                    return false;

                //Checking Checksum8
                if (Checksum.extendedChecksum8(recBuffer) != recBuffer[0])
                    return false;

                // Checking for errors
                if (recBuffer[1] != (byte)0xF8 || recBuffer[2] != (byte)0x10 || recBuffer[3] != (byte)0x08)
                    return false;

                // The Pro flag is bit 3 of the last reply byte: 0x0C gives true, 0x04 gives false.
                return ((recBuffer[37] & 8) == 8); // Bit 3

            }
            catch
            {
            }
            // Any exception or failed check ends here, so a communication failure reads the same
            // as a non-Pro device.
            return false;
        }

        /// <summary>
        /// Reads four calibration constants from the given block into calConst, which needs at
        /// least four slots. On a bad reply header it returns with calConst untouched. Exceptions
        /// are printed rather than thrown.
        /// </summary>
        public void readCal(byte block, double[] calConst)
        {
            try
            {
                byte[] sendBuffer = new byte[8], recBuffer = new byte[40];
                double Dummy;

                sendBuffer[1] = (byte)0xF8;  //Command byte
                sendBuffer[2] = (byte)0x01;  //Number of data words
                sendBuffer[3] = (byte)0x2D;  //Extended command number
                //Setting up block argument
                sendBuffer[6] = (byte)0;
                // The block number goes in the low byte, with byte 6 zero.
                sendBuffer[7] = block;


                //Calculating checksum
                Checksum.extendedChecksum(ref sendBuffer, 8);

                //Sending command to LabJack
                Dummy = 8;
                LJUD.eGet(this.ljhandle, LJUD.IO.RAW_OUT, 0, ref Dummy, sendBuffer);

                //Reading response from LabJack
                Dummy = 40;
                LJUD.eGet(this.ljhandle, LJUD.IO.RAW_IN, 0, ref Dummy, recBuffer);

                //Checking for errors
                if (recBuffer[1] != (byte)0xF8 || recBuffer[2] != (byte)0x11 || recBuffer[3] != (byte)0x2D)
                    return;


                //Parsing calibration constants
                calConst[0] = FPuint8ArrayToFPDouble(recBuffer, 8);
                // The constants sit back to back at offsets 8, 16, 24 and 32, and the last one
                // ends at byte 39, filling the 40-byte reply.
                calConst[1] = FPuint8ArrayToFPDouble(recBuffer, 16);
                calConst[2] = FPuint8ArrayToFPDouble(recBuffer, 24);
                calConst[3] = FPuint8ArrayToFPDouble(recBuffer, 32);
            }
            // If there is a problem print the exception
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Decodes signed 32.32 fixed point: the first four bytes are the fraction and the next
        /// four are the integer part, each little-endian.
        /// </summary>
        private double FPuint8ArrayToFPDouble(byte[] buffer, int startIndex)
        {
            uint fractionBits = 0;
            uint integerBits = 0;
            //Reads the 8-byte fixed point number in little-endian format from the buffer

            //Finding fractional and integer bits as uint
            for (int i = 0; i < 4; i++)
            {
                // Byte i is weighted by 2^(8i), that is 1, 256, 65536 and 16777216.
                fractionBits += (uint)(buffer[startIndex + i]) * Convert.ToUInt32(Math.Pow(2, i * 8));
                integerBits += (uint)(buffer[startIndex + i + 4]) * Convert.ToUInt32(Math.Pow(2, i * 8));
            }

            // Casting to int reads the integer part as two's complement. For example, integer
            // bytes FF FF FF FF give -1, and fraction 0x80000000 adds 0.5, giving -0.5.
            return ((int)integerBits) + fractionBits / 4294967296.0;
        }

    }

}   // namespace MiraTix
