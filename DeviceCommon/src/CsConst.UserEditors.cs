namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(User* 编辑控件部分)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 回路负载类型的名字，按负载类型号(继电器回路编辑控件的负载列)。只有 DimmerChnG2 的注释说过负载类型：
        /// LED=1，白炽灯=2，卤素灯=3，电动插头=4，电源插头=5；0 没有名字，写作 "0"
        /// </summary>
        public static string[] LoadType = { "0", "LED", "Incandescent", "Halogen", "Motor plug", "Power plug" };
    }
}
