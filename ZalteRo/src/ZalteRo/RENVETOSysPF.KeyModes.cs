/*
 * Fills mode combo boxes with the display text of every mode number in ascending order, clearing
 * them first.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按键模式下拉框：面板按键的模式 0..21(ButtonMode 的文字)，干接点输入的模式 0..DryMode.MaxMode(DryMode 的文字)，
    /// 按模式号排列。各型号支持哪些模式代码里没有，每个型号列出全部。
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>面板按键模式的最大号(目标页按模式 0..21 分页)</summary>
        const byte MaxButtonMode = 21;

        public static void LoadButtonModeWithDifferentDeviceType(ComboBox cbMode, int wdDeviceType)
        {
            cbMode.Items.Clear();
            // Each item's index equals its mode number, so a stored mode can be used as
            // SelectedIndex directly.
            for (byte bytMode = 0; bytMode <= MaxButtonMode; bytMode++)
                cbMode.Items.Add(ButtonMode.ConvertorKeyModeToPublicModeGroup(bytMode));
        }

        public static void LoadDrynModeWithDifferentDeviceType(ComboBox cbMode, int wdDeviceType)
        {
            cbMode.Items.Clear();
            // The same rule applies to dry contacts, with DryMode.MaxMode as the inclusive upper
            // bound.
            for (byte bytMode = 0; bytMode <= DryMode.MaxMode; bytMode++)
                cbMode.Items.Add(DryMode.ConvertorKeyModeToPublicModeGroup(bytMode, false, null));
        }
    }
}
