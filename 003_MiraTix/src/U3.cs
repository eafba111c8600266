/*
 * Holds the identity and version values of one U3, read from the driver through the handle kept in
 * ljhandle. u3Config queues five GET_CONFIG requests, sends them in a single GoOne and copies each
 * result into its field. It then calls getHV, which writes one raw command packet, reads the reply
 * back and takes the high-voltage flag from it. The copy constructor gives callers a separate
 * snapshot that can be edited and compared with the live object.
 */
using System;
using MiraTix;

namespace LabJack.LabJackUD
{
    public class U3
    {
        public double serialnumber;
        public double localid;
        public int ljhandle;
        public double firmwareversion;
        public double hardwareversion;
        public double bootloaderversion;

        public bool highVoltage;

        public U3()
        {
        }

        /// <summary>
        /// Every field is copied, the handle included, so both objects address the same device,
        /// while changing a value on one leaves the other unchanged.
        /// </summary>
        public U3(U3 dev)
        {
            this.serialnumber = dev.serialnumber;
            this.localid = dev.localid;
            this.ljhandle = dev.ljhandle;
            this.firmwareversion = dev.firmwareversion;
            this.hardwareversion = dev.hardwareversion;
            this.bootloaderversion = dev.bootloaderversion;
            this.highVoltage = dev.highVoltage;
        }

        /// <summary>
        /// Reads the five config values in one GoOne call, then the high-voltage flag.
        /// </summary>
        public void u3Config()
        {
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SERIAL_NUMBER, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.FIRMWARE_VERSION, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.HARDWARE_VERSION, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.BOOTLOADER_VERSION, 0, 0, 0);

            // All five queued requests go out together; each GetResult below looks its value up by
            // the same IO type and channel pair used to queue it.
            LJUD.GoOne(this.ljhandle);

            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, ref this.localid);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SERIAL_NUMBER, ref this.serialnumber);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.FIRMWARE_VERSION, ref this.firmwareversion);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.HARDWARE_VERSION, ref this.hardwareversion);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.BOOTLOADER_VERSION, ref this.bootloaderversion);

            this.highVoltage = getHV();
        }

        /// <summary>
        /// Reads ConfigU3; bit 1 of the version info byte (37) marks a high-voltage U3. Any
        /// failure is reported as not high-voltage.
        /// </summary>
        public bool getHV()
        {
            try
            {
                byte[] sendBuffer = new byte[26], recBuffer = new byte[38];
                double Dummy;
                UInt16 checksumTotal;

                sendBuffer[1] = (byte)0xF8; //Command byte
                sendBuffer[2] = (byte)0x0A; //Number of data words = 10
                sendBuffer[3] = (byte)0x08; //Extended command number

                Checksum.extendedChecksum(ref sendBuffer, 26);

                // Dummy carries the byte count: 26 bytes are written raw, then 38 bytes are read
                // back into recBuffer.
                Dummy = 26;
                LJUD.eGet(this.ljhandle, LJUD.IO.RAW_OUT, 0, ref Dummy, sendBuffer);
                Dummy = 38;
                LJUD.eGet(this.ljhandle, LJUD.IO.RAW_IN, 0, ref Dummy, recBuffer);

                // The reply is accepted only if its 16-bit checksum matches byte 5 (high) and byte
                // 4 (low), its 8-bit checksum matches byte 0, and bytes 1 to 3 hold the expected
                // reply header; any mismatch returns false.
                checksumTotal = Checksum.extendedChecksum16(recBuffer, 38);
                if ((byte)(checksumTotal / 256) != recBuffer[5] || (byte)(checksumTotal % 256) != recBuffer[4])
                    return false;
                if (Checksum.extendedChecksum8(recBuffer) != recBuffer[0])
                    return false;
                if (recBuffer[1] != (byte)0xF8 || recBuffer[2] != (byte)0x10 || recBuffer[3] != (byte)0x08)
                    return false;

                return (recBuffer[37] & 2) == 2; // Bit 1
            }
            catch
            {
            }
            return false;
        }
    }
}
