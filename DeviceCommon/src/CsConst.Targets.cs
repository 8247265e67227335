using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 目标表格的复制和粘贴
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 复制下来等待粘贴的目标行，每行是表格的 8 格文字：目标号、子网、设备、控制类型、参数1~4
        /// </summary>
        public static List<object[]> RowObj;
    }
}
