/*
 * Groups remote control panel device type codes into read-only arrays, which callers test with
 * Contains to enable per-model behaviour. RemoteControlPanel checks the two color-temperature
 * lists, 1904 and 1905, to decide whether buttons with target type 7 or 8 read and write delay and
 * icon settings.
 */
namespace DeviceCommon
{
    public static class RemoteControlPanelDeviceTypeList
    {

        /// <summary>
        ///所有遥控类设备判断
        /// </summary>
        public static readonly int[] RENVETORemoteControlPanelDeviceTypeList = new int[] 
        {
            1900, 1901, 1902, 1903, 1904, 1905
        };

        public static readonly int[] RENVETORemoteControlPanelWithoutOtherSettingDeviceTypeList = new int[]
        {
            1902
        };

        public static readonly int[] RENVETORemoteControlPanelWithOnlyOnePageDevcieTypeList = new int[]
        {
            1902
        };

        public static readonly int[] RENVETORemoteControlPanelUIChangeDeviceTypeList = new int[]
        {
            1903, 1904
        };

        public static readonly int[] RENVETORemoteControlPanelWithColorTempRangeSetting = new int[]
        {
            1904
        };

        public static readonly int[] RENVETORemoteControlPanelWithColorTempRangeSettingAndSpecialTarget = new int[]
        {
            1905
        };

    }
}
