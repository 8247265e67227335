namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数(传感器的延时显示)
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// 秒数显示为 时:分:秒，如 5415 秒得 "1:30:15"
        /// </summary>
        public static string TransTimeSecondIntToString(int intTime)
        {
            return (intTime / 3600).ToString() + ":" + (intTime % 3600 / 60).ToString() + ":" + (intTime % 60).ToString();
        }
    }
}
