namespace DeviceCommon
{
    // Device kinds the bus transport tells apart (HDLUDP): their frames go the hotel way, or to
    // the device's own IP. The transport only tests for the type.

    /// <summary>
    /// 酒店网关(发送走酒店方式)
    /// </summary>
    public class HotelGatewayStruct : DeviceBasic
    {
    }

    /// <summary>
    /// 升级中的传感器(发送走酒店方式，升级回复放入 UpgradeQueue)
    /// </summary>
    public class UpgradeSensor : DeviceBasic
    {
    }

    /// <summary>
    /// 升级界面文件的面板(发送到设备自己的 IP，只认该 IP 的回复)
    /// </summary>
    public class UpgradeEnviroPanelRaw : DeviceBasic
    {
    }
}
