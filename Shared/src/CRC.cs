namespace Shared
{
    /// <summary>
    /// Check code of a short bus frame: CRC-16 with polynomial 0x1021 and start value 0x0000, the
    /// bits of each byte taken high bit first, written high byte first behind the checked bytes.
    /// </summary>
    public static class CRC
    {
        /// <summary>
        /// Computes the check code of data[start] up to data[end - 1] and writes it to data[end]
        /// and data[end + 1].
        /// </summary>
        public static void ConCRC(ref byte[] data, int start, int end)
        {
            ushort crc = 0x0000;
            for (int i = start; i < end; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x8000) != 0)
                        crc = (ushort)((crc << 1) ^ 0x1021);
                    else
                        crc = (ushort)(crc << 1);
                }
            }
            data[end] = (byte)(crc / 256);
            data[end + 1] = (byte)(crc % 256);
        }
    }
}
