/*
 * Picks the configuration window for a device by calling the per-family handlers in a fixed order
 * until one sets frm. Each handler is a partial void method, so it passes the form back through a
 * ref parameter and leaves frm untouched when the type is not its own. Every handler also reuses
 * or registers the device object in myPublicDevices, so a later open of the same DIndex sees the
 * same object. The caller gets a form that has not yet been shown, or null when the name is
 * rejected or no family matches.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按设备类型打开设备的配置窗体(在线表格双击、快捷方式视图双击)。
    /// 每一类设备在自己的文件里实现一个打开函数：认得这个类型时建好(或找回打开过的)设备对象，
    /// 填好设备的IP和类型，放进公共设备(AddBackupsBufferToPublicDevices)，再建窗体；
    /// 窗体的构造都是 (设备对象, "子网-设备\备注", 类型, DIndex) 的样子(各窗体参数次序不同)。
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 返回设备类型对应的配置窗体(还没有显示)，没有对应的窗体时为 null
        /// </summary>
        public static Form OpenRightFormAccordingItsDeviceType(string devName, int deviceType, int DIndex)
        {
            Form frm = null;
            // Only names containing "-" reach the handlers, so Split('-')[1] always exists there.
            // The part after the "-" can still be empty, and byte.Parse then throws.
            if (string.IsNullOrEmpty(devName) || !devName.Contains("-")) return null;
            // The order decides ties: a type matched by an earlier handler never reaches a later
            // one. The hotel handler drops second-generation RCUs so that OpenHotel2ndForm gets
            // them.
            OpenLightingAndSensorForms(devName, deviceType, DIndex, ref frm);
            // Each later call is guarded by frm == null, so the first window built is the one
            // returned.
            if (frm == null) OpenHotelForms(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenMHRCUForm(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenVingcardForm(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenHotel2ndForm(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenGatewayForms(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenMotionSensorAndDmxForms(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenSecurityAndWirelessForms(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenDLPPanelForm(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenZigbeeConverterForm(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenRS232ConverterForm(devName, deviceType, DIndex, ref frm);
            if (frm == null) OpenSensor12In1Form(devName, deviceType, DIndex, ref frm);
            return frm;
        }

        /// <summary>
        /// 灯光、传感器、安防、电表、无线、窗帘等设备(RENVETOSysPF.Dispatch.Devices.cs)
        /// </summary>
        static partial void OpenLightingAndSensorForms(string devName, int deviceType, int DIndex, ref Form frm);
        /// <summary>
        /// 酒店设备
        /// </summary>
        static partial void OpenHotelForms(string devName, int deviceType, int DIndex, ref Form frm);
        /// <summary>
        /// 混合酒店中控(RENVETOSysPF.Dispatch.MHRCU.cs)
        /// </summary>
        static partial void OpenMHRCUForm(string devName, int deviceType, int DIndex, ref Form frm);
        /// <summary>
        /// Card interface types, handled in RENVETOSysPF.Dispatch.Vingcard.cs.
        /// </summary>
        static partial void OpenVingcardForm(string devName, int deviceType, int DIndex, ref Form frm);
        /// <summary>
        /// Second-generation hotel RCUs, handled in RENVETOSysPF.Dispatch.Hotel2nd.cs; it returns
        /// at once for other types.
        /// </summary>
        static partial void OpenHotel2ndForm(string devName, int deviceType, int DIndex, ref Form frm);
        /// <summary>
        /// 网关、网络、Zigbee、第三方设备
        /// </summary>
        static partial void OpenGatewayForms(string devName, int deviceType, int DIndex, ref Form frm);
        /// <summary>
        /// 移动传感器、DMX 模块(RENVETOSysPF.Dispatch.SensorDmx.cs)
        /// </summary>
        static partial void OpenMotionSensorAndDmxForms(string devName, int deviceType, int DIndex, ref Form frm);

        /// <summary>
        /// 安防模块、无线接收器(RENVETOSysPF.Dispatch.Security.cs)
        /// </summary>
        static partial void OpenSecurityAndWirelessForms(string devName, int deviceType, int DIndex, ref Form frm);

        /// <summary>
        /// DLP 面板(RENVETOSysPF.Dispatch.DLP.cs)
        /// </summary>
        static partial void OpenDLPPanelForm(string devName, int deviceType, int DIndex, ref Form frm);

        /// <summary>
        /// Zigbee 转 BUSPRO 转换器(RENVETOSysPF.Dispatch.Zigbee.cs)
        /// </summary>
        static partial void OpenZigbeeConverterForm(string devName, int deviceType, int DIndex, ref Form frm);

        /// <summary>
        /// 串口转换器 SH5106BG 系列(RENVETOSysPF.Dispatch.RS232.cs)
        /// </summary>
        static partial void OpenRS232ConverterForm(string devName, int deviceType, int DIndex, ref Form frm);

        /// <summary>
        /// 12合1传感器(RENVETOSysPF.Dispatch.Sensor12In1.cs)
        /// </summary>
        static partial void OpenSensor12In1Form(string devName, int deviceType, int DIndex, ref Form frm);
    }
}
