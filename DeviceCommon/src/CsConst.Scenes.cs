/*
 * Shared data for target templates and scene design: the template list, the DALI fade time labels,
 * and CmdTemplate, which pairs a name with an untyped list of target commands.
 */
using System.Collections;
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 目标模板和场景设计用到的共享数据
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 目标模板：名称和一组目标命令（目标创建窗口的模板列表按同样顺序显示）
        /// </summary>
        public static List<CmdTemplate> myTemplates = new List<CmdTemplate>();
        /// <summary>
        /// DALI 渐变时间的选项(序号即设备里的渐变时间值 0~15)
        /// </summary>
        public static string[] arayDALITime = new string[]
        {
            "0s", "0.7s", "1.0s", "1.4s", "2.0s", "2.8s", "4.0s", "5.7s",
            "8.0s", "11.3s", "16.0s", "22.6s", "32.0s", "45.3s", "64.0s", "90.5s",
        };
    }

    /// <summary>
    /// 一个目标模板；GpCMD 里是程序的目标记录（类型、子网、设备、参数1~4）
    /// </summary>
    public class CmdTemplate
    {
        /// <summary>
        /// The name defaults to an empty string rather than null.
        /// </summary>
        public string Remark = "";
        /// <summary>
        /// ArrayList stores object, so each entry must be cast back when it is read.
        /// </summary>
        public ArrayList GpCMD = new ArrayList();
    }
}
