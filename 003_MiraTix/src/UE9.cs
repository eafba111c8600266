using System;
using MiraTix;

namespace LabJack.LabJackUD
{
    public class UE9
    {
        public int ljhandle;
        public int localid;
        public double sernum;
        // IP, subnet and gateway are packed with the first octet in bits 31..24.
        public uint ip;
        public uint subnet;
        public uint gateway;
        public uint porta;
        public uint portb;
        public int dhcp;
        public double hwver;
        public double cmfwver;
        public double cntfwver;
        public double blver;
        public bool UE9Pro;
        // Non-zero when the unit was opened over USB or over Ethernet.
        public int usb;
        public int eth;

        public UE9()
        {
        }

        /// <summary>
        /// Copies every field, the handle and the connection flags too, so both objects talk to
        /// the same open device.
        /// </summary>
        public UE9(UE9 dev)
        {
            this.ljhandle = dev.ljhandle;
            this.localid = dev.localid;
            this.sernum = dev.sernum;
            this.ip = dev.ip;
            this.subnet = dev.subnet;
            this.gateway = dev.gateway;
            this.porta = dev.porta;
            this.portb = dev.portb;
            this.dhcp = dev.dhcp;
            this.hwver = dev.hwver;
            this.cmfwver = dev.cmfwver;
            this.cntfwver = dev.cntfwver;
            this.blver = dev.blver;
            this.UE9Pro = dev.UE9Pro;
            this.usb = dev.usb;
            this.eth = dev.eth;
        }

        /// <summary>
        /// Reads a reply to the UDP locator request. A short packet, a foreign one or one with a
        /// bad checksum leaves every field 0; nothing is thrown, since a throw ends the listener.
        /// </summary>
        public UE9(byte[] data)
        {
            if (data == null || data.Length < 40 || data[1] != 0xF8 || data[3] != 0xA9
                || Checksum.extendedChecksum8(data) != data[0])
                return;
            ushort checksum16 = Checksum.extendedChecksum16(data, 40);
            if (data[4] != (byte)(checksum16 % 256) || data[5] != (byte)(checksum16 / 256))
                return;

            this.localid = data[8];
            this.dhcp = data[9];
            this.ip = BitConverter.ToUInt32(data, 10);
            this.gateway = BitConverter.ToUInt32(data, 14);
            this.subnet = BitConverter.ToUInt32(data, 18);
            this.porta = BitConverter.ToUInt16(data, 22);
            this.portb = BitConverter.ToUInt16(data, 24);
            this.sernum = BitConverter.ToUInt32(data, 26);
            this.cmfwver = data[31] + data[30] / 100.0;
            this.cntfwver = data[33] + data[32] / 100.0;
            this.hwver = data[35] + data[34] / 100.0;
            this.blver = data[37] + data[36] / 100.0;
            this.UE9Pro = (data[38] & 8) == 8;
        }

        /// <summary>
        /// Reads the comm side: local ID, serial number, network settings and the comm firmware,
        /// hardware and bootloader versions, in one GoOne call.
        /// </summary>
        public void commConfig()
        {
            double lid = 0, ipAddr = 0, sub = 0, gate = 0, pa = 0, pb = 0, dh = 0;

            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SERIAL_NUMBER, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.IP_ADDRESS, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SUBNET, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.GATEWAY, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.PORTA, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.PORTB, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.DHCP, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.HARDWARE_VERSION, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.FIRMWARE_VERSION, 0, 0, 0);
            LJUD.AddRequest(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.BOOTLOADER_VERSION, 0, 0, 0);

            LJUD.GoOne(this.ljhandle);

            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, ref lid);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SERIAL_NUMBER, ref this.sernum);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.IP_ADDRESS, ref ipAddr);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.SUBNET, ref sub);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.GATEWAY, ref gate);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.PORTA, ref pa);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.PORTB, ref pb);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.DHCP, ref dh);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.HARDWARE_VERSION, ref this.hwver);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.FIRMWARE_VERSION, ref this.cmfwver);
            LJUD.GetResult(this.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.BOOTLOADER_VERSION, ref this.blver);

            this.localid = (int)lid;
            this.ip = (uint)ipAddr;
            this.subnet = (uint)sub;
            this.gateway = (uint)gate;
            this.porta = (uint)pa;
            this.portb = (uint)pb;
            this.dhcp = (int)dh;
        }

        /// <summary>
        /// Reads ControlConfig for the control firmware version (bytes 10 and 9, integer and
        /// hundredths) and the Pro flag (bit 3 of byte 13). A bad reply leaves cntfwver 0, which the
        /// panel treats as not checked.
        /// </summary>
        public void controlConfig()
        {
            byte[] sendBuffer = new byte[18], recBuffer = new byte[24];
            double Dummy;
            UInt16 checksumTotal;

            this.cntfwver = 0;
            sendBuffer[1] = (byte)0xF8; //Command byte
            sendBuffer[2] = (byte)0x06; //Number of data words
            sendBuffer[3] = (byte)0x08; //Extended command number
            Checksum.extendedChecksum(ref sendBuffer, 18);

            Dummy = 18;
            LJUD.eGet(this.ljhandle, LJUD.IO.RAW_OUT, 0, ref Dummy, sendBuffer);
            Dummy = 24;
            LJUD.eGet(this.ljhandle, LJUD.IO.RAW_IN, 0, ref Dummy, recBuffer);

            checksumTotal = Checksum.extendedChecksum16(recBuffer, 24);
            if ((byte)(checksumTotal / 256) != recBuffer[5] || (byte)(checksumTotal % 256) != recBuffer[4]
                || Checksum.extendedChecksum8(recBuffer) != recBuffer[0])
                return;
            if (recBuffer[1] != (byte)0xF8 || recBuffer[2] != (byte)0x09 || recBuffer[3] != (byte)0x08 || recBuffer[6] != 0)
                return;

            this.cntfwver = recBuffer[10] + recBuffer[9] / 100.0;
            this.UE9Pro = (recBuffer[13] & 8) == 8;
        }
    }
}
