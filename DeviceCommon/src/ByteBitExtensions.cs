namespace DeviceCommon
{
    /// <summary>
    /// 字节的位操作(按位取使能等)
    /// </summary>
    public static class ByteBitExtensions
    {
        /// <summary>
        /// 取第 index 位(0 起)，返回 0 或 1
        /// </summary>
        public static byte GetBit(this byte value, int index)
        {
            return (byte)((value >> index) & 1);
        }
    }
}
