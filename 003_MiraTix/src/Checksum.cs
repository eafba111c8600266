using System;

namespace MiraTix
{
    /// <summary>
    /// Checksums of the extended command and response packets: a 16-bit sum of the data bytes in
    /// bytes 4 (low) and 5 (high), and an 8-bit sum of bytes 1 to 5 in byte 0.
    /// </summary>
    public class Checksum
    {
        /// <summary>
        /// Fills bytes 4 and 5 with the checksum16 of bytes 6..n-1, then byte 0 with the
        /// checksum8, which covers bytes 4 and 5.
        /// </summary>
        public static void extendedChecksum(ref byte[] buffer, int n)
        {
            ushort checksum16 = extendedChecksum16(buffer, n);
            buffer[4] = (byte)(checksum16 & 255);
            buffer[5] = (byte)((checksum16 / 256) & 255);
            buffer[0] = extendedChecksum8(buffer);
        }

        /// <summary>
        /// Sum of bytes 6..n-1; n is the packet length, not the buffer's.
        /// </summary>
        public static ushort extendedChecksum16(byte[] buffer, int n)
        {
            int total = 0;
            for (int i = 6; i < n; i++)
                total += buffer[i];
            return (ushort)total;
        }

        /// <summary>
        /// Sum of bytes 1..5 with the carries folded back into the low byte.
        /// </summary>
        public static byte extendedChecksum8(byte[] buffer)
        {
            int total = 0;
            for (int i = 1; i < 6; i++)
                total += buffer[i];
            total = (total & 255) + (total / 256);
            total = (total & 255) + (total / 256);
            return (byte)total;
        }
    }
}
