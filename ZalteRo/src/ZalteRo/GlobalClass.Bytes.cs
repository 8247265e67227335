namespace ZalteRo
{
    public static partial class GlobalClass
    {
        /// <summary>
        /// 从 intStart 起的 intLength 个字节(高位在前)合成一个整数，例如 0x01,0x2C 是 300
        /// </summary>
        public static int ByteToInt32(byte[] arayData, int intStart, int intLength)
        {
            int intValue = 0;
            for (int i = intStart; i < intStart + intLength; i++)
                intValue = (intValue << 8) + arayData[i];
            return intValue;
        }
    }
}
