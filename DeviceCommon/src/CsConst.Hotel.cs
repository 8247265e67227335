using System.Collections;
using System.Collections.Generic;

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

        /// <summary>
        /// 待写入设备的目标(每项一条目标数据)，读写窗体在后台逐条取出发送
        /// </summary>
        public static Queue<byte[]> TargetsBuf = new Queue<byte[]>();
        /// <summary>
        /// 目标全部放入 TargetsBuf 后置位；置位且队列为空时后台发送结束
        /// </summary>
        public static bool isEndDealTargetsBackground;

        /// <summary>
        /// 读目标时遇到连续无效目标就停止读(RENVETOSysPF.IfNReadThreeInvalidCommands 判断)
        /// </summary>
        public static bool isCheckInvalidTargetsCount;
    }
}
