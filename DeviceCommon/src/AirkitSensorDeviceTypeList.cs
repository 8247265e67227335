namespace DeviceCommon
{
    /// <summary>
    /// 智空气质量传感器相关设备类型装载类
    /// </summary>
    public static class AirkitSensorDeviceTypeList
    {
        /// <summary>
        /// 智空所有传感器相关的设备列表
        /// </summary>
        public static readonly int[] AllAirkitSensorDeviceTypeList = { 346, 347, 58004, 58018, 58045, 58047, 58049, 58053, 58058 };

        /// <summary>
        /// 智空气质量传感器相关的设备类型
        /// </summary>
        public static readonly int[] RENVETOAirQualitySensorDeviceTypeList = { 346, 347 };

        /// <summary>
        /// 无二氧化碳检测功能的智空气质量传感器相关设备类型
        /// </summary>
        public static readonly int[] RENVETOAirQualitySensorWithoutCO2DeviceTypeList = {347 };

        /// <summary>
        /// 支持校准系数的智空传感器相关设备类型
        /// </summary>
        public static readonly int[] AirkitSensorWithCompensationDeviceTypeList = { 346, 347, 58053 };

        /// <summary>
        /// 支持全局广播的智空传感器相关设备类型
        /// </summary>
        public static readonly int[] AirkitSensorWithBroadCastDeviceTypeList = { 346, 347, 58004,58018, 58045,58053 };

        /// <summary>
        /// 支持全局广播的海看传感器
        /// </summary>
        public static readonly int[] DralaToSensorWithBroadCastDeviceTypeList = { 58004, 58045, 58018 };

        /// <summary>
        /// 支持全局广播时间设置的智空传感器相关设备类型
        /// </summary>
        public static readonly int[] AirkitSensorWithBroadCastTimeSetting = {346,347,58053 };

        /// <summary>
        /// 海林/海看空气质量传感器相关设备类型
        /// </summary>
        public static readonly int[] RENVETOHaylinHeykeSensorDeviceTypeList = {58004, 58018, 58045,58047,58049,58053 };

        /// <summary>
        /// 海林/海看支持设置广播时间的传感器相关设备类型
        /// </summary>
        public static readonly int[] RENVETOHaylinHeykeSensorWithBroadcastTimeDeviceTypeList = { 58053 };

        /// <summary>
        /// 海看空气质量传感器相关的设备类型
        /// </summary>
        public static readonly int[] RENVETODralatoSensorDeviceTypeList = { 58004, 58018, 58045, 58047, 58049};


        /// <summary>
        /// 海林空气质量传感器相关的设备类型
        /// </summary>
        public static readonly int[] RENVETOHaiLinSensorDeviceTypeList = { 58053 };

        /// <summary>
        /// 设置时间页面中支持系统时间与服务器时间设置的海看相关H设备类型
        /// </summary>
        public static readonly int[] RENVETODralatoSensorWithSystemTimeDeviceTypeList = { 58004, 58018 ,58053};

        /// <summary>
        /// 设置时间页面中支持自动化的海看相关设备类型
        /// </summary>
        public static readonly int[] RENVETODralatoSensorWithAutomationDeviceTypeList = { 58004, 58018 , 58053};

        /// <summary>
        /// 设置时间页面中支持逻辑的海看相关设备类型
        /// </summary>
        public static readonly int[] RENVETODralatoSensorWithLogicDeviceTypeList = { 58018 , 58053 };

        /// <summary>
        /// 支持设置传感器状态的海看相关设备类型
        /// </summary>
        public static readonly int[] RENVETODralatoSensorWithSensorStatusDeviceTypeList = { 346, 347, 58045,58047, 58053 };

        /// <summary>
        /// 需要设置串口设置的海看设备类型列表
        /// </summary>
        public static readonly int[] DralatoSensorDeviceTypeWithSerialPortSetting = { 58049 };

        /// <summary>
        /// 支持ATE设备ID设置的海看相关设备列表
        /// </summary>
        public static readonly int[] DralatoSensorDeviceTypeWithATEDeviceID = { 58045 };

        /// <summary>
        /// 海看PM10HAA1传感器相关设备类型
        /// </summary>
        public static readonly int[] RENVETOAirQualitySensorWithPM10DeviceTypeList = { 58058 };

        /// <summary>
        /// 含有多个数据组的海看传感器列表
        /// </summary>
        public static readonly int[] RENVETOAirQualitySensorWithMoreGroupsSensorDeviceTypeList = { 58058 };

        /// <summary>
        /// 网关按分级上传的空气质量传感器(AirkitSensor)；代码树里没有它的设备类型，先为空
        /// </summary>
        public static readonly int[] RENVETOWelnoviaBrirorenSensorDeviceTypeList = { };
    }
}
