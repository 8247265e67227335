using System;

namespace ZalteRo
{
    public static partial class GlobalClass
    {
        /// <summary>
        /// value as a string of binary digits, most significant first, padded with 0 to length digits
        /// (IntToBit(3, 6) is "000011").
        /// </summary>
        public static string IntToBit(int value, int length)
        {
            return Convert.ToString(value, 2).PadLeft(length, '0');
        }

        /// <summary>
        /// The number a string of binary digits stands for ("00000011" is 3).
        /// </summary>
        public static int BitToInt(string bits)
        {
            return Convert.ToInt32(bits, 2);
        }
    }
}
