/*
 * Declares the request and response shapes exchanged with the cloud home service as nested
 * serializable classes. Their lowercase member names are left exactly as the JSON keys must read,
 * because Newtonsoft.Json writes member names as keys by default. Request types hold what a call
 * posts, such as homes, rooms, devices, function channels, scenes and logic, and the Respone types
 * receive what the service returns. Several requests declare appKey, timestamp and sign
 * themselves, while BindGateway and GetGatewayList derive from SignAutograph. Collection members
 * are public fields that start as empty lists, so a request built in code sends an array even when
 * nothing was added.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using GateWay = DeviceCommon.GateWayCommon;

namespace DeviceCommon
{
    /// <summary>
    /// Static helper that uploads a project to the cloud home service: it registers homes, lets the
    /// user pick one, then posts devices and, for a bound AGATEWAY, also rooms, function channels,
    /// scenes and logic.
    /// </summary>
    public partial class UploadProjectInfoToClound
    {

        /// <summary>
        /// Login body that carries both account and loginPwd and refreshToken, next to grantType;
        /// timestamp is a long, as in the other signed request types.
        /// </summary>
        [Serializable]
		public class LoginParam
        {
            public string appKey { get; set; }
            public string key { get; set; }
            public string code { get; set; }
            public string verifyCode { get; set; }
            public string grantType { get; set; }
            public string account { get; set; }
            public string loginPwd { get; set; }
            public string platform { get; set; }
            public string refreshToken { get; set; }
            public string sign { get; set; }
            public string sysCode { get; set; }
            public long timestamp { get; set; }
        }

        /// <summary>
        /// Token reply in which expiresIn and refreshExpiresIn are longs beside the string
        /// expiration fields, and headerPrefix and accessToken arrive as separate members.
        /// </summary>
        [Serializable]
        public class LoginParamRespone
        {
            public string accessToken { get; set; }
            public string account { get; set; }
            public long companyId { get; set; }
            public string expiration { get; set; }
            public long expiresIn { get; set; }
            public string headerPrefix { get; set; }
            public string name { get; set; }
            public string refreshExpiration { get; set; }
            public long refreshExpiresIn { get; set; }
            public string refreshToken { get; set; }
            public string role { get; set; }
            public string tenantId { get; set; }
            public string tokenType { get; set; }
            public string tokenUuid { get; set; }
            public long userId { get; set; }
            public string userPhone { get; set; }
            public string userType { get; set; }
        }

        /// <summary>
        /// Gateway binding body. homeId is a long while deviceId and subnetId are ints, and
        /// isVirtual is written as a JSON boolean.
        /// </summary>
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

        /// <summary>
        /// Home creation body. homeId stays 0 unless set, and latitude and longitude are doubles
        /// that serialize as JSON numbers.
        /// </summary>
        [Serializable]
        public class AddProjectStruct
        {
            public long homeId { get; set; }
            public string homeName { get; set; }
            public string homeAddress { get; set; }
            public string homeType { get; set; }
            public double latitude { get; set; }
            public double longitude { get; set; }
        }

        /// <summary>
        /// Several separate long identifiers arrive side by side: homeId, id, structId,
        /// homeRegionId and userRegionId. Code that reads this reply must pick the one it needs.
        /// isBindGateway stays false when the key is absent.
        /// </summary>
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

        /// <summary>
        /// Paging query with long pageSize and pageNo. sort and order are free strings, so their
        /// allowed values are decided by the service and not checked here.
        /// </summary>
        [Serializable]
        public class GetRoomList
        {
            public long homeId { get; set; }
            public string roomType { get; set; }
            public long pageSize { get; set; }
            public long pageNo { get; set; }
            public string sort { get; set; }
            public string order { get; set; }
        }

        /// <summary>
        /// The list field is created up front, so a reply without a list key still yields an empty
        /// list rather than null. Newtonsoft.Json fills public fields as well as properties.
        /// </summary>
        [Serializable]
        public class GetRoomListRespone
        {
            public List<GetRoomListRoomStruct> list = new List<GetRoomListRoomStruct>();
        }

        [Serializable]
        public class GetRoomListRoomStruct
        {
            public long roomId { get; set; }
            public string roomName { get; set; }
            public string roomImage { get; set; }
            public string roomFullName { get; set; }
            public string uid { get; set; }             /***最多16字节***/
            public string roomType { get; set; }
            public string parentId { get; set; }
        }

        /// <summary>
        /// Room batch request that carries its own appKey, timestamp and sign beside homeId,
        /// instead of inheriting them.
        /// </summary>
        [Serializable]
        public class AddRoomStruct
		{
            public long homeId { get; set; }
            public string appKey { get; set; }
            public long timestamp { get; set; }
            public string sign { get; set; }
            public List<AddRoomItemStruct> rooms = new List<AddRoomItemStruct>();
        }

        /// <summary>
        /// Mirrors GetRoomListRoomStruct without roomId and roomFullName, since those are not part
        /// of what is posted for a new room.
        /// </summary>
        [Serializable]
        public class AddRoomItemStruct
		{
            public string roomName { get; set; }
            public string roomImage { get; set; }
            public string uid { get; set; }
            public string roomType { get; set; }
            public string parentId { get; set; }
        }

        /// <summary>
        /// Only homeId is declared here; any other members of the body come from SignAutograph.
        /// </summary>
        [Serializable]
        public class GetGatewayList : SignAutograph
        {
            public long homeId { get; set; }
        }

        /// <summary>
        /// encryptionType is a string here but an int in BindGateway, so the two shapes cannot
        /// stand in for one another when serialized or parsed.
        /// </summary>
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

        /// <summary>
        /// Device batch with no appKey, timestamp or sign members, unlike the room, function, scene
        /// and logic requests.
        /// </summary>
        [Serializable]
        public class AddDeviceStruct
        {
            public long homeId { get; set; }
            public List<AddDeviceItemStruct> devices = new List<AddDeviceItemStruct>();
        }

        /// <summary>
        /// Needs both homeId and gatewayId. devices holds GateWayCommon sidObject items, so their
        /// JSON shape is set by that type.
        /// </summary>
        [Serializable]
        public class AddFunctionStruct
        {
            public long homeId { get; set; }
            public long gatewayId { get; set; }
            public string appKey { get; set; }
            public long timestamp { get; set; }
            public string sign { get; set; }
            public List<GateWay.sidObject> devices = new List<GateWay.sidObject>();
        }

        /// <summary>
        /// Scene batch keyed by homeId only, with no gatewayId, unlike the function and logic
        /// requests.
        /// </summary>
        [Serializable]
        public class AddSceneStruct
        {
            public long homeId { get; set; }
            public string appKey { get; set; }
            public long timestamp { get; set; }
            public string sign { get; set; }
            public List<GateWay.sceneObj> scenes = new List<GateWay.sceneObj>();
        }

        /// <summary>
        /// Logic batch that, like AddFunctionStruct, names both the home and the gateway, with
        /// GateWayCommon LogicObject items.
        /// </summary>
        [Serializable]
        public class AddLogicStruct
        {
            public long homeId { get; set; }
            public long gatewayId { get; set; }
            public string appKey { get; set; }
            public long timestamp { get; set; }
            public string sign { get; set; }
            public List<GateWay.LogicObject> logics = new List<GateWay.LogicObject>();
        }

        /// <summary>
        /// As with the room list reply, the pre-created list means an absent key yields an empty
        /// list.
        /// </summary>
        [Serializable]
        public class GetFunctionListRespone
        {
            public List<GetFunctionListResponeItem> list = new List<GetFunctionListResponeItem>();
        }

        /// <summary>
        /// Each returned channel ties deviceId, homeId and gatewayId to sid, spk, oid and omodel.
        /// attributes holds Function items and starts empty.
        /// </summary>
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

        /// <summary>
        /// Unlike the other types, device_name, device_model, fw_version and hw_info use
        /// underscores, because the keys are written from the member names exactly as declared.
        /// </summary>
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

        /// <summary>
        /// Same signed members as AddFunctionStruct, without the devices list, so a query names the
        /// home and gateway whose channels it wants.
        /// </summary>
        [Serializable]
        public class GetFunctionList
        {
            public long homeId { get; set; }
            public long gatewayId { get; set; }
            public string appKey { get; set; }
            public long timestamp { get; set; }
            public string sign { get; set; }
        }

        /// <summary>
        /// Devices to remove are identified only by oid, and this body carries no sign members.
        /// </summary>
        [Serializable]
        public class DeleteDevice
        {
            public long homeId { get; set; }
            public List<DeleteDeviceItem> devices = new List<DeleteDeviceItem>();
        }

        [Serializable]
        public class DeleteDeviceItem
        {
			public string oid { get; set; }
        }

        /// <summary>
        /// The only filter is homeType, the same string member that AddProjectStruct sends when a
        /// home is created.
        /// </summary>
        [Serializable]
        public class GetHomeList
        {
            public string homeType { get; set; }
        }
    }
}
