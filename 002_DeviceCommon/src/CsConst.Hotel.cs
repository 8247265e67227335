using System.Collections;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(酒店部分)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 酒店搜索到的酒店主机(程序的 HotelModule 对象)，按 DIndex 对应在线设备；
        /// HotelModule 在程序里，这里只能以 IList 保存
        /// </summary>
        public static IList myHostLists;

        /// <summary>
        /// 逻辑条件真假的选项：索引 0 为假，1 为真
        /// </summary>
        public static string[] TrueAndFalse = new string[] { "False", "True" };
    }
}
