/*
 * Adds the online-list name and index that the converter's config forms fill in (both left out of
 * JSON), and a method that sends only the route value.
 */
using Newtonsoft.Json;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// Zigbee 转 BUSPRO 转换器的配置窗体(frmRENVETOZigbee、frmRENVETOZigbeeFloorHeating)另要的：
    /// 在线列表里的设备名和序号(打开窗体时填入，窗体拿来做读写任务)，信道(路由节点值)单独保存
    /// </summary>
    public partial class ZigbeeToBusproConverter
    {
        /// <summary>
        /// 在线列表里的设备名 "子网-设备\备注"
        /// </summary>
        [JsonIgnore]
        public string DeviceName { get; set; }

        /// <summary>
        /// 在线列表里的设备序号
        /// </summary>
        [JsonIgnore]
        public int DIndex { get; set; }

        /// <summary>
        /// 只保存路由节点值(窗体的信道修改按钮)，同 SaveDeviceConfig 开头的保存路由节点：成功后不再待保存
        /// </summary>
        public bool SaveRouteValue()
        {
            byte[] arayTmp = new byte[] { RouteValue };
            // Queues the one-byte route value with the rt_set_route_no command to this device's
            // subnet/device ID and IP. The seventh argument is true only when DeviceType is in
            // CsConst.minAllWirelessDeviceType.
            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_set_route_no,
                SubnetID, DeviceID,
                false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                this.DeviceIP, this) == false)
            {
                return false;
            }
            // The pending flag is cleared only once the send was queued, so a failed send leaves
            // it pending and returns false.
            isSaveRouteValue = false;
            CommonFunction.TimeBetwnNext(20, this);
            return true;
        }
    }
}
