namespace DeviceCommon
{
    /// <summary>
    /// 可视对讲室内机(CommonFunctionControl 列它的传感器通用开关和扩展通道，defined nowhere，按调用写)：
    /// 这些类型由 PanelBasic 读写(DoorbellDeviceTypeList)，它只是面板；没有地方创建它
    /// </summary>
    public class Doorbell : PanelBasic
    {
    }
}
