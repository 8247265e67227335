namespace ZalteRo
{
    /// <summary>
    /// 公共转换函数
    /// </summary>
    public static partial class GlobalClass
    {
        /// <summary>
        /// 左边补 0 到指定长度(已够长的不变)
        /// </summary>
        public static string AddLeftZero(string str, int length)
        {
            return str.PadLeft(length, '0');
        }
    }
}
