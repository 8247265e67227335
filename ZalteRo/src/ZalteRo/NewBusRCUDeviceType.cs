/*
 * Lists the device type codes treated as new-bus RCU devices.
 */
namespace ZalteRo
{
    public static class NewBusRCUDeviceType
    {
        /// <summary>
        /// 新总线RCU设备类型
        /// </summary>
        public static readonly int[] RenvetoNewBusRCUDeviceType = new int[]
        {
            0xDBD
        };
    }
}
