/*
 * Defines the serializable message shapes that the gateway code exchanges for Zigbee devices and
 * for MMW sub-zone and driver setup features, along with a gateway type enumeration and
 * authorization status shapes. Zigbee replies derive from ZigbeeResponDataHeader and add a data
 * payload. Zigbee requests derive from ZigbeeOprationDataHeader, which adds the target device
 * address and endpoint. Topic messages derive from UploadProjectInfoToClound.TopicObj and carry an
 * objects list. Every payload and list member is created along with its owner, so a freshly
 * constructed message can be filled in without null checks.
 */
using System.Collections.Generic;
using System;
using DeviceCommon.Zigbee;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Reply carrying a device status report; data starts as an empty DeviceStatusReportData.
        /// </summary>
        [Serializable]
        public class ZigbeeDeviceAttributRespon : ZigbeeResponDataHeader
        {
            public DeviceStatusReportData data = new DeviceStatusReportData();
        }


        /// <summary>
        /// Reply reporting the upgrade progress of a Zigbee device, with the figures held in
        /// ZigbeeDeviceUpgradProcessData.
        /// </summary>
        public class ZigbeeDeviceUpgradProcess : ZigbeeResponDataHeader
        {
            public ZigbeeDeviceUpgradProcessData data = new ZigbeeDeviceUpgradProcessData();
        }

        /// <summary>
        /// Topic message reporting link upgrade progress; each objects entry holds the percentage
        /// and the message as text.
        /// </summary>
        public class ZigbeeLinkUpgradProcess : UploadProjectInfoToClound.TopicObj
        {
            public ZigbeeLinkUpgradProcessObject objects = new ZigbeeLinkUpgradProcessObject();
        }

        public class ZigbeeLinkUpgradProcessObject
        {
            public string percentage { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// Result, Flag and Percent are integers, while Size and Remark are kept as text.
        /// </summary>
        public class ZigbeeDeviceUpgradProcessData {
            public int Result { get; set; }
            public int Flag { get; set; }
            public int Percent { get; set; }
            public string Size { get; set; }
            public string Remark { get; set; }
        }

        /// <summary>
        /// Reply listing a device's bindings under a bind name, together with a result code.
        /// </summary>
        [Serializable]
        public class ZigbeeGetDeviceBindListRespon : ZigbeeResponDataHeader
        {
            public ZigbeeDeviceBindListData data = new ZigbeeDeviceBindListData();
        }

        /// <summary>
        /// Bind request addressed by DeviceAddr and Epoint; it reuses the same data shape as the
        /// bind-list reply.
        /// </summary>
        [Serializable]
        public class ZigbeeBindDeviceList : ZigbeeOprationDataHeader
        {
            public ZigbeeDeviceBindListData data = new ZigbeeDeviceBindListData();
        }

        /// <summary>
        /// Unbind request; the bindings to drop go in data.RemoveBindList.
        /// </summary>
        [Serializable]
        public class ZigbeeUnBindDeviceList : ZigbeeOprationDataHeader
        {
            public ZigbeeDeviceUnBindListData data = new ZigbeeDeviceUnBindListData();
        }

        [Serializable]
        public class ZigbeeDeviceBindListData
        {
            public int Result { get; set; }
            public string BindName { get; set; }
            /// <summary>
            /// Each binding is a ZigbeeDeviceBasic.ZigbeeBindObject; an empty list means no
            /// bindings.
            /// </summary>
            public List<ZigbeeDeviceBasic.ZigbeeBindObject> BindList = new List<ZigbeeDeviceBasic.ZigbeeBindObject>();
        }

        [Serializable]
        public class ZigbeeDeviceUnBindListData
        {
            public List<ZigbeeDeviceBasic.ZigbeeBindObject> RemoveBindList = new List<ZigbeeDeviceBasic.ZigbeeBindObject>();
        }

        /// <summary>
        /// Common request header; Epoint is a single byte, so endpoints are limited to 0–255.
        /// </summary>
        [Serializable]
        public class ZigbeeOprationDataHeader : ZigbeePrimordialBasic
        {
            public string DeviceAddr { get; set; }
            public byte Epoint { get; set; }
        }

        /// <summary>
        /// Attribute read request; data.AttriBute lists the attribute ids to read.
        /// </summary>
        [Serializable]
        public class ZigbeeDeviceAttributeRead : ZigbeeOprationDataHeader
        {
            public ZigbeeDeviceAttributeReadData data = new ZigbeeDeviceAttributeReadData();
        }

        /// <summary>
        /// Attribute write request, with a byte SendMode alongside the attribute data.
        /// </summary>
        [Serializable]
        public class ZigbeeDeviceAttributeSave : ZigbeeOprationDataHeader
        {
            public byte SendMode { get; set; }
            public ZigbeeDeviceAttributeSaveData data = new ZigbeeDeviceAttributeSaveData();
        }

        [Serializable]
        public class ZigbeeDeviceAttributeReadData
        {
            public List<ZigbeeDeviceAttributeDataAttriButeInfo> AttriBute = new List<ZigbeeDeviceAttributeDataAttriButeInfo>();
        }
        /// <summary>
        /// Extends ZigbeeDeviceBasic.AttributeObj with a byte Undivided field and the integer value
        /// to write in AttributeData.
        /// </summary>
        [Serializable]
        public class ZigbeeDeviceAttributeSaveData : ZigbeeDeviceBasic.AttributeObj
        {
            public byte Undivided { get; set; }
            public int AttributeData { get; set; }
        }

        [Serializable]
        public class ZigbeeDeviceAttributeDataAttriButeInfo
        {
            public int AttriButeId { get; set; }
        }

        /// <summary>
        /// Topic message whose objects list holds SidS entries.
        /// </summary>
        [Serializable]
        public class GetSibObjectAttribut : UploadProjectInfoToClound.TopicObj
        {
            public List<SidS> objects = new List<SidS>();
        }

        /// <summary>
        /// Request for MMW sub-zone layouts, with one object per sid.
        /// </summary>
        [Serializable]
        public class GetMMWSubZoneStruct : UploadProjectInfoToClound.TopicObj
        {
            public List<GetMMWSubZoneObjectStruct> objects = new List<GetMMWSubZoneObjectStruct>();
        }

        [Serializable]
        public class GetMMWSubZoneObjectStruct
        {
            public string sid { get; set; }
        }

        /// <summary>
        /// Reply with one item per sid, each holding that sid's list of spaces.
        /// </summary>
        [Serializable]
        public class MMWSubZoneResponeStruct : UploadProjectInfoToClound.TopicObj
        {
            public List<MMWSubZoneResponeItem> objects = new List<MMWSubZoneResponeItem>();
        }

        [Serializable]
        public class MMWSubZoneResponeItem
        {
            public string sid { get; set; }
            public List<MMWSubZoneSpace> spaces = new List<MMWSubZoneSpace>();
        }


        /// <summary>
        /// Topic message reporting MMW driver setup progress; command, remaining time, step and
        /// description are all strings.
        /// </summary>
        [Serializable]
        public class MMWDriverSetupProcess : UploadProjectInfoToClound.TopicObj
        {
            public List<MMWDriverSetupProcessObj> objects = new List<MMWDriverSetupProcessObj>();
        }

        [Serializable]
        public class MMWDriverSetupProcessObj
        {
            public string command { get; set; }
            public string remain_time { get; set; }
            public string step { get; set; }
            public string desc { get; set; }
        }



        /// <summary>
        /// One sub-zone area: an integer id, text type, colour and name, and start and end
        /// coordinates on x and y. The coordinates are stored as strings, so callers must parse
        /// them before doing arithmetic.
        /// </summary>
        [Serializable]
        public class MMWSubZoneSpace
        {
            public int space_id { get; set; }
            public string space_type { get; set; }
            public string space_color { get; set; }
            public string space_name { get; set; }
            public string x_s { get; set; }
            public string x_e { get; set; }
            public string y_s { get; set; }
            public string y_e { get; set; }
        }

        /// <summary>
        /// 网关类型，网关建议在自身应用程序里增加类型，数值范围可放在100以上
        /// </summary>
        public enum GatewayTypeEnum
        {
            /// <summary>
            /// 标准型网关类型
            /// </summary>
            BUS,
            /// <summary>
            /// KNX网关
            /// </summary>
            KNX,
            /// <summary>
            /// Zigbee网关
            /// </summary>
            Zigbee,
            /// <summary>
            /// AI指令识别
            /// </summary>
            AI,
            /// <summary>
            /// 第三方驱动器
            /// </summary>
            ThirdPartDriver,
            /// <summary>
            /// 场景控制器
            /// </summary>
            AlteVoSceneDriver,
            /// <summary>
            /// 西门子BAS控制器
            /// </summary>
            SiemensBASDriver,
            /// <summary>
            /// ModbusMaster通信网关
            /// </summary>
            ModbusCommon,
            /// <summary>
            /// 苹果Homekit联动控制器
            /// </summary>
            HomekitDriver,
            /// <summary>
            /// ModbusStandarServer协议服务端
            /// </summary>
            ModbusStandarServer,
            /// <summary>
            /// ModbusStandarServer协议海康威视服务端,带U8系统点位列表
            /// </summary>
            ModbusServerHikvision,
            /// <summary>
            /// ModbusStandarClient协议,兼容标准Modbus协议的控制器
            /// </summary>
            ModbusStandarClient,
            /// <summary>
            /// 透明串口
            /// </summary>
            SerialPassThrough,
        }

        /// <summary>
        /// Pairs a MAC address string with an integer authorization code.
        /// </summary>
        public class Auth_Object
        {
            public string mac { get; set; }
            public int auth_code { get; set; }         
        }

        /// <summary>
        /// The objects array has no initializer, so it stays null until it is assigned.
        /// </summary>
        public class Auth_Status
        {
            public Auth_Object[] objects { get; set; }
        }
    }
}
