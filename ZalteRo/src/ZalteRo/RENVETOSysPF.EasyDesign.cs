/*
 * Clears the cached key targets of an opened panel so they are read from the device again; both
 * entry points do the same work.
 */
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：目标创建窗口
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 按键目标下载后：打开过的这个面板(DIndex)各按键已读的目标清掉，下次用到时从设备重新读
        /// </summary>
        public static void sysKeyTargetInfo(string strLoadInfo, int DIndex)
        {
            // Nothing happens unless the object under DIndex is a PanelBasic or derives from it.
            PanelBasic oPanel = GetPublicDevice(DIndex) as PanelBasic;
            if (oPanel == null) return;
            foreach (ButtonBasic key in oPanel.myButtonList.ToList())
                key.KeyTargets.Clear();
        }

        /// <summary>
        /// 面板页的音乐目标改过后(FrmUVTargets)：同 sysKeyTargetInfo，这个面板各按键已读的目标清掉，下次用到时从设备重新读
        /// </summary>
        public static void sysMusicKeyTargetInfo(string strLoadInfo, int DIndex)
        {
            sysKeyTargetInfo(strLoadInfo, DIndex);
        }
    }
}
