using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数(时间显示)
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// 秒数显示为 分{分隔符}秒，如 75 秒、":" 得 "01:15"
        /// </summary>
        public static string GetStringFromTime(int intTime, string strSeparator)
        {
            return (intTime / 60).ToString("D2") + strSeparator + (intTime % 60).ToString("D2");
        }
    }
}
