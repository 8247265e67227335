using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 干接点输入的模式：表格里显示的是语言文件 [DryMode] 里 "000"+两位模式号 的文字(与面板按键模式 ButtonMode 分开编号：
    /// 0 开/关两组目标，4..7 目标范围，9 开/关，10 低/高，11 短按/长按，其余一个目标)
    /// </summary>
    public static class DryMode
    {
        /// <summary>干接点的模式号 0..11</summary>
        public const byte MaxMode = 11;

        /// <summary>
        /// 模式号的文字；isInModes 时只取 aryModes 里有的文字，没有时取 aryModes 的第一个
        /// </summary>
        public static string ConvertorKeyModeToPublicModeGroup(byte bytMode, bool isInModes, string[] aryModes)
        {
            string strMode = CsConst.mstrINIDefault.IniReadValue("DryMode", "000" + bytMode.ToString("D2"), "");
            if (isInModes && aryModes.Length > 0 && !aryModes.Contains(strMode))
                strMode = aryModes[0];
            return strMode;
        }

        /// <summary>
        /// 模式的文字换回模式号(第一个文字相同的模式)；没有相同的时为 0
        /// </summary>
        public static byte ConvertorKeyModesToPublicModeGroup(string strMode)
        {
            for (byte bytMode = 0; bytMode <= MaxMode; bytMode++)
            {
                if (strMode == CsConst.mstrINIDefault.IniReadValue("DryMode", "000" + bytMode.ToString("D2"), ""))
                    return bytMode;
            }
            return 0;
        }
    }
}
