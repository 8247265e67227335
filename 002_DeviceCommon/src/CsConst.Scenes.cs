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
    }

    /// <summary>
    /// 一个目标模板；GpCMD 里是程序的目标记录（类型、子网、设备、参数1~4）
    /// </summary>
    public class CmdTemplate
    {
        public string Remark = "";
        public ArrayList GpCMD = new ArrayList();
    }
}
