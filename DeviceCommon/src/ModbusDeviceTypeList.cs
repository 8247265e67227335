namespace DeviceCommon
{
    /// <summary>
    /// Modbus 设备类型列表
    /// </summary>
    public static class ModbusDeviceTypeList
    {
        /// <summary>
        /// Modbus 空调网关(通道取第三方配置，与 RS232 的第三方空调同样处理)；代码树里没有它的设备类型，先为空
        /// </summary>
        public static readonly int[] RENVETOAcDeviceTypeList = new int[] { };
        /// <summary>
        /// Modbus IP 网关(ModbusIp)：只有网络设置的、新版本的、带串口特殊值的；代码树里没有它们的设备类型，先为空
        /// </summary>
        public static readonly int[] ModbusIPGatewayOnlyHadNetInfo = new int[] { };
        public static readonly int[] ModbusIPGatewayNewVersion = new int[] { };
        public static readonly int[] ModbusIPGatewayWithBotelv = new int[] { };
    }
}
