using System.Text;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 取字节的第 index 位(0 起)，返回 0 或 1；调用处直接赋给 byte 字段
        /// </summary>
        public static byte GetBit(byte value, int index)
        {
            return (byte)((value >> index) & 1);
        }

        /// <summary>
        /// 字符串转为双字节编码(isUnicode 为 true 时每字 2 字节，低字节在前；否则同 StringToByte)。
        /// Byte22String 是它的反过程，两者用于同一个名称字段。
        /// </summary>
        public static byte[] StringTo2Byte(string InString, bool isUnicode)
        {
            if (InString == null || InString == "")
                return new byte[0];
            return isUnicode ? Encoding.Unicode.GetBytes(InString) : Encoding.Default.GetBytes(InString);
        }

        /// <summary>
        /// 双字节编码转为字符串(StringTo2Byte 的反过程)；末尾的填充由调用处去掉
        /// </summary>
        public static string Byte22String(byte[] InBytes, bool isUnicode)
        {
            if (InBytes == null)
                return "";
            int len = InBytes.Length;
            if (isUnicode) len -= len % 2;
            return isUnicode ? Encoding.Unicode.GetString(InBytes, 0, len) : Encoding.Default.GetString(InBytes);
        }

        /// <summary>
        /// 毫秒数显示为 分:秒.毫秒，如 75500 得 "01:15.500"(GetStringFromTime 带毫秒的写法)
        /// </summary>
        public static string GetStringFrmTimeMs(int intTimeMs)
        {
            int seconds = intTimeMs / 1000;
            return (seconds / 60).ToString("D2") + ":" + (seconds % 60).ToString("D2") + "." + (intTimeMs % 1000).ToString("D3");
        }
    }
}
