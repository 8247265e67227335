/*
 * Nested data classes describe a home's Zigbee gateways as a tree. A home ID has its gateways, and
 * each gateway has its module, name, numeric uid, IP address, gateway ID and objects. Each object
 * has a name, a type string and its functions, and each function has an sid and one attribute
 * record. That record carries the device address, name, numeric device ID, endpoint, online state
 * as an int, and a minimum and maximum value.
 */
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// 高级网关(AdvanceGatewayDeviceTypeList)：导入网关的设备列表 JSON 的结构
    /// (Zigbee 网关管理把网关里的灯、窗帘、安防、场景按这个结构导出)
    /// </summary>
    public partial class AdvanceGateway
    {
        /// <summary>
        /// 一个住宅的全部网关
        /// </summary>
        public class UIDInfoForUploadZigbeeUsed
        {
            public string homeId { get; set; }
            public List<UIDInfoForUploadZigbee> gatewaysInfo { get; set; }
        }

        /// <summary>
        /// 一个网关：模块类型、名称、UID、地址和它的对象
        /// </summary>
        public class UIDInfoForUploadZigbee
        {
            public string module { get; set; }
            public string name { get; set; }
            public int uid { get; set; }
            public string gatewayIpAddress { get; set; }
            public string gatewayId { get; set; }
            /// <summary>
            /// objects starts as an empty list, so a new gateway can take objects through Add with
            /// no null check. UIDObjectInfoForUpload.function has no such default and is null until
            /// it is set.
            /// </summary>
            public List<UIDObjectInfoForUpload> objects { get; set; } = new List<UIDObjectInfoForUpload>();
        }

        /// <summary>
        /// 网关里的一个对象(light、curtain、security、scene)和它的功能
        /// </summary>
        public class UIDObjectInfoForUpload
        {
            public string name { get; set; }
            public string type { get; set; }
            public List<FunctionInfoForUpload> function { get; set; }
        }

        /// <summary>
        /// 一个功能：sid 和属性
        /// </summary>
        public class FunctionInfoForUpload
        {
            public string sid { get; set; }
            public attrInfoForUploadZigbee attr { get; set; }
        }

        /// <summary>
        /// Zigbee 设备的属性
        /// </summary>
        public class attrInfoForUploadZigbee
        {
            public string DeviceAddr { get; set; }
            public string DeviceName { get; set; }
            public int Device_ID { get; set; }
            public int Epoint { get; set; }
            public int IsOnline { get; set; }
            public int maxValue { get; set; }
            public int minValue { get; set; }
        }
    }
}
