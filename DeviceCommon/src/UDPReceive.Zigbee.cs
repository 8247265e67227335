/*
 * Passes a received reply's bytes to every subscriber of a static event, and drops them when
 * nobody has subscribed.
 */
namespace DeviceCommon
{
    /// <summary>
    /// Zigbee 转换器对通道设备状态(0x40)、电池电量(0x41)请求的回复(ZigbeeToBusproConverter.ReadDeviceStatus、
    /// ReadDeviceBatteryStatus 用 rt_zb_acc_set 发出，不等回复)：收到 rt_zb_acc_set + 1 时交给订阅者，
    /// T 为回复的数据(子命令、通道号(从 1 起)、状态或电量)
    /// </summary>
    public partial class UDPReceive
    {
        public delegate void SpecialReceiveBufferEventHandler(byte[] T);

        public static event SpecialReceiveBufferEventHandler mySpecialCommand3388ResponseEventHandler;

        public static void OnSpecialCommand3388Response(byte[] T)
        {
            // Reads the event into a local first, so an unsubscribe on another thread between the
            // test and the call cannot leave a null to invoke.
            SpecialReceiveBufferEventHandler handler = mySpecialCommand3388ResponseEventHandler;
            if (handler != null) handler(T);
        }
    }
}
