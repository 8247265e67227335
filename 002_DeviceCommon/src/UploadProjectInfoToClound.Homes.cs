using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        // Request/reply shapes of the home, room, gateway and device calls, joined from the
        // program's cloud class (005 UploadProjectInfoToClound).
        [Serializable]
        public class BindGateway : SignAutograph
        {
            public int deviceId { get; set; }
            public string gatewayName { get; set; }
            public string gatewayType { get; set; }
            public string groupName { get; set; }
            public string gwFirmwareVersion { get; set; }
            public long homeId { get; set; }
            public string mac { get; set; }
            public string projectName { get; set; }
            public int subnetId { get; set; }
            public string userName { get; set; }
            public bool isVirtual { get; set; }
            public string sn { get; set; }
            public int encryptionType { get; set; }
        }
        [Serializable]
        public class AddProjectRespone
        {
            public long homeId { get; set; }
            public string localSecret { get; set; }
            public string deliverStatus { get; set; }
            public string emqUrl { get; set; }
            public string homeIdStr { get; set; }

            /// <summary>
            /// 项目名称
            /// </summary>
            public string homeName { get; set; }
            public long homeRegionId { get; set; }
            public long id { get; set; }
            /// <summary>
            /// 是否已绑定网关
            /// </summary>
            public bool isBindGateway { get; set; }
            public double latitude { get; set; }
            public double longitude { get; set; }

            public string regionUrl { get; set; }
            public long structId { get; set; }
            public long userId { get; set; }
            public long userRegionId { get; set; }
            public string deliverUrl { get; set; }
        }
        [Serializable]
        public class GetRoomListRespone
        {
            public List<AddRoomItemStruct> list = new List<AddRoomItemStruct>();
        }
        [Serializable]
        public class AddRoomItemStruct
        {
            public string roomName { get; set; }
            public string roomImage { get; set; }
            public string uid { get; set; }
            public string roomType { get; set; }
            public string parentId { get; set; }
        }
        [Serializable]
        public class GetGatewayList : SignAutograph
        {
            public long homeId { get; set; }
        }
        [Serializable]
        public class GetGatewayListRespone
        {
            public string aesKey { get; set; }
            public string createPeople { get; set; }
            public string createTime { get; set; }
            public int deviceId { get; set; }
            public string encryptionType { get; set; }
            public string gatewayName { get; set; }
            public string gatewayType { get; set; }
            public string groupName { get; set; }
            public string gwFirmwareVersion { get; set; }
            public long homeId { get; set; }
            public long gatewayId { get; set; }
            public string mac { get; set; }
            public string modifyPeople { get; set; }
            public long modifyTime { get; set; }
            public string primaryKey { get; set; }
            public string projectName { get; set; }
            public long region { get; set; }
            public int subnetId { get; set; }
            public string userName { get; set; }
        }
        [Serializable]
        public class GetFunctionListRespone
        {
            public List<GetFunctionListResponeItem> list = new List<GetFunctionListResponeItem>();
        }
        [Serializable]
        public class GetFunctionListResponeItem
        {
            public long deviceId { get; set; }
            public long homeId { get; set; }
            public long gatewayId { get; set; }
            public string name { get; set; }
            public string sid { get; set; }
            public string spk { get; set; }
            public string oid { get; set; }
            public string omodel { get; set; }
            public List<Function> attributes = new List<Function>();
        }
        [Serializable]
        public class AddDeviceItemStruct
        {
            public string protocolType { get; set; }
            public string device_name { get; set; }
            public string oid { get; set; }
            public string addresses { get; set; }
            public string device_model { get; set; }
            public string fw_version { get; set; }
            public string hw_info { get; set; }
            public string mac { get; set; }
        }
        [Serializable]
        public class GetDeviceList
        {
            public long homeId { get; set; }
        }
        [Serializable]
        public class GetFunctionList
        {
            public long homeId { get; set; }
            public long gatewayId { get; set; }
            public string appKey { get; set; }
            public long timestamp { get; set; }
            public string sign { get; set; }
        }
        [Serializable]
        public class GetHomeList
        {
            public string homeType { get; set; }
        }
        [Serializable]
        public class GetMQTTConnectInfoRequest : SignAutograph
        {
            public long homeId { get; set; }
            public string gatewayId { get; set; }
        }

        /// <summary>
        /// Broker of a remote connection: url is "host:port" or "tcp://host:port".
        /// </summary>
        [Serializable]
        public class MQTTConnectInfo
        {
            public string clientId { get; set; }
            public string userName { get; set; }
            public string passWord { get; set; }
            public string url { get; set; }
        }
    }
}
