using System.Text;

namespace ZalteRo
{
    /// <summary>
    /// Text and data helpers the User* editors call (light, curtain, button ... remarks).
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// The text cut from its end until its UTF-8 form is at most intMaxBytes bytes.
        /// </summary>
        public static string UTF8MaxLengthString(string strValue, int intMaxBytes)
        {
            strValue = strValue ?? "";
            while (Encoding.UTF8.GetByteCount(strValue) > intMaxBytes)
                strValue = strValue.Substring(0, strValue.Length - 1);
            return strValue;
        }

        /// <summary>
        /// The text cut from its end until it is at most intMaxBytes bytes in the encoding the remark is
        /// sent in (HDLUDP.StringToByte: the system's default encoding).
        /// </summary>
        public static string EncodingMaxLengthString(string strValue, int intMaxBytes)
        {
            strValue = strValue ?? "";
            while (HDLUDP.StringToByte(strValue).Length > intMaxBytes)
                strValue = strValue.Substring(0, strValue.Length - 1);
            return strValue;
        }

        /// <summary>
        /// True when every byte is 0xFF (an unwritten device memory block).
        /// </summary>
        public static bool isArrayAll255(byte[] tmp)
        {
            return DeviceCommon.CommonFunction.isArrayAll255(tmp);
        }
    }
}
