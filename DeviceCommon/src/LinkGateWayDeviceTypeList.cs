/*
 * Holds the device type codes that mark smart gateway devices; callers test for membership in the
 * array.
 */
namespace DeviceCommon
{
    public static class LinkGateWayDeviceTypeList
    {

        /// <summary>
        ///所有智能网关设备类型列表，用于判断是否智能网关设备
        /// </summary>
        public static readonly int[] RENVETOLinkGateWayDeviceTypeList = new int[]
        {
            4599,
        };
    }
}
