/*
 * Translates target control types between their current-language names and numeric codes using
 * CsConst.TargetControlTypeList, and panel-control kinds between names and numbers using the
 * language file. The other conversions depend on these lookups.
 */
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：目标(按键/传感器发出的命令)的控制类型名字和编号
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 控制类型编号(defKeyFunType 的 KeyFunType)对应的名字(当前语言)，没有时为空
        /// </summary>
        public static string InquireKeyFunTypeStringFromDB(int KeyFunType)
        {
            // The first entry with this code wins, so duplicate codes would always resolve to the
            // earlier name.
            TargetControlType tmp = CsConst.TargetControlTypeList.FirstOrDefault(p => p.KeyFunType == KeyFunType);
            return tmp == null ? "" : tmp.strCurrent;
        }

        /// <summary>
        /// 控制类型名字(当前语言)对应的编号，没有时为 0
        /// </summary>
        public static int getIDFromControlTypeString(string strControlType)
        {
            TargetControlType tmp = CsConst.TargetControlTypeList.FirstOrDefault(p => p.strCurrent == strControlType);
            return tmp == null ? 0 : tmp.KeyFunType;
        }

        /// <summary>
        /// 面板控制的名字(语言文件 PanelControlType 段，键 00000、00001 ...)对应的编号(键的数)，没有时为 0
        /// </summary>
        public static int getIDFromPanelControlTypeString(string strPanelControlType)
        {
            // An empty name or a missing language file returns 0, the same result as a name found
            // under key 00000.
            if (string.IsNullOrEmpty(strPanelControlType) || CsConst.mstrINIDefault == null) return 0;
            // Scans keys 00000–00255 and returns the first whose text equals the name, reversing
            // SetPanelControlParams's lookup.
            for (int i = 0; i < 256; i++)
            {
                if (CsConst.mstrINIDefault.IniReadValue("PanelControlType", i.ToString("D5"), "") == strPanelControlType)
                    return i;
            }
            return 0;
        }
    }
}
