/*
 * Converts key mode numbers to their display text and back; both directions build the same keys,
 * so they stay in step only while that key format matches.
 */
namespace ZalteRo
{
    /// <summary>
    /// 按键模式：表格里显示的是语言文件 [keyMode] 里 "000"+两位模式号 的文字
    /// </summary>
    public static class ButtonMode
    {
        /// <summary>
        /// 模式号的文字(语言文件 [keyMode] 里 "000"+两位模式号)
        /// </summary>
        public static string ConvertorKeyModeToPublicModeGroup(byte bytMode)
        {
            // For example, mode 7 reads key "00007", and a missing key gives "".
            return CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + bytMode.ToString("D2"), "");
        }

        /// <summary>
        /// 模式的文字换回模式号(第一个文字相同的模式)；没有相同的时为 0
        /// </summary>
        public static byte ConvertorKeyModesToPublicModeGroup(string strMode)
        {
            // Modes 0 to 99 are tried, so the lowest match wins; a result of 0 can also mean no
            // match.
            for (byte bytMode = 0; bytMode < 100; bytMode++)
            {
                if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + bytMode.ToString("D2"), ""))
                    return bytMode;
            }
            return 0;
        }
    }
}
