/*
 * Exposes hex-text-to-byte conversion on GlobalClass by passing the string unchanged to
 * CommonFunction.HexToByte.
 */
namespace ZalteRo
{
    public static partial class GlobalClass
    {
        /// <summary>
        /// 十六进制文本(IR 码等)转成字节(交给 CommonFunction.HexToByte)
        /// </summary>
        public static byte[] HexToByte(string hexString)
        {
            return CommonFunction.HexToByte(hexString);
        }
    }
}
