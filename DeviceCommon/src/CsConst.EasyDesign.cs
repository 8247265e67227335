/*
 * Shared static state for the target-creation (easy programming) window, kept as one part of
 * CsConst. It holds a ten-colour palette: all rows of one device share a colour, and the eleventh
 * device starts again at the first. It also holds the text shown for values that do not apply,
 * dialog result flags, and the row arrays kept for each table during export.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DeviceCommon
{
    /// <summary>
    /// 目标创建(简易编程)窗口用到的共享数据
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 表格里同一设备的行用同一底色，按设备依次取色，用完从头再来
        /// </summary>
        public static Color[] colorAry = new Color[]
        {
            Color.LightCoral, Color.LightBlue, Color.LightCyan, Color.LightPink, Color.LightGoldenrodYellow,
            Color.LightSkyBlue, Color.LightSalmon, Color.LightGreen, Color.SteelBlue, Color.LightGray,
        };
        /// <summary>
        /// 无效(不适用)的值显示的文字
        /// </summary>
        public static string mstrInvalid = "N/A";
        /// <summary>
        /// 对话框的返回标志：按键目标分组选择的第 2~4 组(第 1 组为 bl1)
        /// </summary>
        public static bool bl2 = false;
        /// <summary>
        /// Group 3 here and group 4 on the next line. Like bl2, both start false and are separate
        /// fields rather than entries in one array.
        /// </summary>
        public static bool bl3 = false;
        public static bool bl4 = false;
        /// <summary>
        /// 提示对话框里勾了“不再提示”
        /// </summary>
        public static bool isNoHintAnyMore = false;
        /// <summary>
        /// 导出简易编程时的临时数据(每个表格一组，每行一个数组)
        /// </summary>
        public static List<List<int[]>> bytAryTmp = null;
    }
}
