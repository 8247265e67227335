/*
 * Both arrays are empty, so a Contains check against either of them is always false.
 */
namespace DeviceCommon
{
    /// <summary>
    /// 有区域的酒店混合模块(MS04 类)的产品类型(类型号在代码里没有，列表为空)
    /// </summary>
    public static class MS04DeviceTypeList
    {
        public static readonly int[] MS04HotelMixModuleHasArea = { };

        /// <summary>
        /// 用新目标类型、旧命令的干接点(目标类型不用转换；类型号在代码里没有，列表为空)
        /// </summary>
        public static readonly int[] MS04WithNewTargetTypeButOldCMD = { };
    }
}
