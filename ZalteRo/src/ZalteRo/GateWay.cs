/*
 * Keeps one gateway's cached configuration and exchanges topic-addressed JSON messages with it
 * over TCP (port 8586) or an MQTT link, and uses UDP for discovery. Each request method fills a
 * TopicObj-derived body and hands it to FinalTcpSendArray. That method serializes the body,
 * replaces gw_id with the gateway MAC, frames it in CreatFinalSendContent (AES when local
 * encryption is on) and sends it through TcpSendData. ReceiveMessage passes each TCP read to
 * Gateway_receiveEvent, which splits header from body, decrypts, matches the header against reply
 * topics, refreshes the cached lists and raises WYR_GatewayDelegateEvent callbacks. A separate
 * binary framing carries driver installs, backups and restores as numbered packets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ValdaRix;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Linq;
using Newtonsoft.Json;
using System.Text;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>
    /// Instances are also built by JavaScriptSerializer from gateway replies (get, remote and
    /// search), so the objects property receives the reply's objects member; the socket and reset
    /// event are marked [NonSerialized].
    /// </summary>
    [Serializable]
    public  class GateWay
    {
        #region - 类变量定义 -
        /// <summary>
        /// Topic templates: FinalTcpSendArray replaces the gw_id segment with the gateway's
        /// device_mac before sending (StartMasterBroadcast may use gatewayId instead), and reply
        /// headers are matched after the same replacement with sTopicId.
        /// </summary>
        public static string authGatewayTopic = "/user/gw_id/custom/device/auth_gateway";

        /// <summary>
        /// The search topics carry "all" instead of gw_id, so the placeholder replacement leaves
        /// them unchanged and a search is not addressed to a single gateway.
        /// </summary>
        public static string searchGatewayTopic = "/user/all/custom/gateway/search";
        public static string getGatewayTopic = "/user/gw_id/custom/gateway/get";
        public static string editGatewayTopic = "/user/gw_id/custom/gateway/edit";
        public static string getGatewayRemoteTopic = "/user/gw_id/custom/gateway/remote/get";
        public static string editGatewayRemoteTopic = "/user/gw_id/custom/gateway/remote/edit";
        public static string initializeGatewayTopic = "/user/gw_id/custom/gateway/initialize";
        public static string findDeviceTopic = "/user/gw_id/custom/device/find";
        public static string getGatewayMacTopic = "/user/gw_id/custom/gateway/mac/get";
        public static string editGatewayMacTopic = "/user/gw_id/custom/gateway/mac/edit";
        public static string getGatewayTimeTopic = "/user/gw_id/custom/gateway/time/get";
        public static string editGatewayTimeTopic = "/user/gw_id/custom/gateway/time/edit";
        public static string getGatewayLocationTopic = "/user/gw_id/custom/gateway/location/get";
        public static string editGatewayLocationTopic = "/user/gw_id/custom/gateway/location/edit";

        /// <summary>
        /// Each reply topic is its request topic plus "_reply". The request string is therefore a
        /// substring of its reply header, which is what Gateway_receiveEvent's test against
        /// sCurrentTopic relies on.
        /// </summary>
        public static string searchGatewayResponseTopic = "/user/all/custom/gateway/search_reply";
        public static string getGatewayResponseTopic = "/user/gw_id/custom/gateway/get_reply";
        public static string editGatewayResponseTopic = "/user/gw_id/custom/gateway/edit_reply";
        public static string getGatewayRemoteResponseTopic = "/user/gw_id/custom/gateway/remote/get_reply";
        public static string editGatewayRemoteResponseTopic = "/user/gw_id/custom/gateway/remote/edit_reply";
        public static string initializeGatewayResponseTopic = "/user/gw_id/custom/gateway/initialize_reply";
        public static string findDeviceResponseTopic = "/user/gw_id/custom/device/find_reply";
        public static string getGatewayMacResponseTopic = "/user/gw_id/custom/gateway/mac/get_reply";
        public static string editGatewayMacResponseTopic = "/user/gw_id/custom/gateway/mac/edit_reply";
        public static string getGatewayTimeResponseTopic = "/user/gw_id/custom/gateway/time/get_reply";
        public static string editGatewayTimeResponseTopic = "/user/gw_id/custom/gateway/time/edit_reply";
        public static string getGatewayLocationResponseTopic = "/user/gw_id/custom/gateway/location/get_reply";
        public static string editGatewayLocationResponseTopic = "/user/gw_id/custom/gateway/location/edit_reply";


        #region - 位置信息 -
        /// <summary>
        /// Room (space) topics: list/get reads a SpacesInfo, cover/add writes the whole room tree
        /// from spacesInfo, and the bind topics carry HomeBindList, which ties function and scene
        /// sids to each space uid.
        /// </summary>
        public static string getRoomListTopic = "/user/gw_id/custom/room/list/get";
        public static string addRoomCoverTopic = "/user/gw_id/custom/room/cover/add";
        public static string addRoomTopic = "/user/gw_id/custom/room/add";
        public static string editRoomTopic = "/user/gw_id/custom/room/edit"; 
        public static string deleteRoomTopic = "/user/gw_id/custom/room/delete"; 
        public static string getRoomBindListTopic = "/user/gw_id/custom/room/bind/list/get";
        public static string addRoomBindCoverTopic = "/user/gw_id/custom/room/bind/cover/add";
        public static string addRoomBindTopic = "/user/gw_id/custom/room/bind/add"; 
        public static string deleteRoomBindTopic = "/user/gw_id/custom/room/bind/delete"; 

        /// <summary>
        /// The room reply topics are matched only after gw_id is replaced by sTopicId, so a reply
        /// carrying any other MAC in its topic reaches none of these branches.
        /// </summary>
        public static string getRoomListResponseTopic = "/user/gw_id/custom/room/list/get_reply";
        public static string addRoomCoverResponseTopic = "/user/gw_id/custom/room/cover/add_reply";
        public static string addRoomResponseTopic = "/user/gw_id/custom/room/add_reply";
        public static string editRoomResponseTopic = "/user/gw_id/custom/room/edit_reply";
        public static string deleteRoomResponseTopic = "/user/gw_id/custom/room/delete_reply";
        public static string getRoomBindListResponseTopic = "/user/gw_id/custom/room/bind/list/get_reply";
        public static string addRoomBindCoverResponseTopic = "/user/gw_id/custom/room/bind/cover/add_reply";
        public static string addRoomBindResponseTopic = "/user/gw_id/custom/room/bind/add_reply"; 
        public static string deleteRoomBindResponseTopic = "/user/gw_id/custom/room/bind/delete_reply"; 
        #endregion

        #region - Oid定义  -
        /// <summary>
        /// Device (oid) topics carry oidLists bodies; the reply to list/get replaces OidLists and
        /// rebuilds OidListWhichOneNeedSave with every flag false.
        /// </summary>
        public static string getDeviceListTopic = "/user/gw_id/custom/device/list/get";
        public static string addDeviceTopic = "/user/gw_id/custom/device/add";
        public static string editDeviceTopic = "/user/gw_id/custom/device/edit";
        public static string deleteDeviceTopic = "/user/gw_id/custom/device/delete";

        
        public static string getDeviceListResponseTopic = "/user/gw_id/custom/device/list/get_reply";
        public static string addDeviceResponseTopic = "/user/gw_id/custom/device/add_reply";
        public static string editDeviceResponseTopic = "/user/gw_id/custom/device/edit_reply";
        public static string deleteDeviceResponseTopic = "/user/gw_id/custom/device/delete_reply";
        #endregion

        #region - Sid定义  -
        /// <summary>
        /// Function (sid) topics carry sidLists bodies. attribute/get is sent once per sid, and
        /// each reply fills the attributes of that sid in SidLists.
        /// </summary>
        public static string getFunctionListTopic = "/user/gw_id/custom/function/list/get";
        public static string deleteFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/delete";
        public static string getFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/get";
        public static string addFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/add";
        public static string editFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/edit";
        

        public static string getFunctionListResponseTopic = "/user/gw_id/custom/function/list/get_reply";
        public static string deleteFunctionAttributeResponseTopic = "/user/gw_id/custom/function/attribute/delete_reply";
        public static string getFunctionAttributeResponseTopic = "/user/gw_id/custom/function/attribute/get_reply";
        public static string addFunctionAttributeResponseTopic = "/user/gw_id/custom/function/attribute/add_reply";
        public static string editFunctionAttributeResponseTopic = "/user/gw_id/custom/function/attribute/edit_reply";

        /// <summary>
        /// This pair uses a /base/ prefix instead of /user/, and its reply path is not the request
        /// path plus "_reply".
        /// </summary>
        public static string downPropertyTopic = "/base/gw_id/thing/property/down";
        public static string downPropertyResponseTopic = "/base/gw_id/thing/model/property/down_reply";


        #endregion

        #region - 场景定义  -
        /// <summary>
        /// Scene topics: list/get fills SceneLists, get fills one scene's functions, and add
        /// uploads one scene per message from CreatScene.
        /// </summary>
        public static string getScenesListTopic = "/user/gw_id/custom/scene/list/get";
        public static string getSceneTopic = "/user/gw_id/custom/scene/get";
        public static string addSceneTopic = "/user/gw_id/custom/scene/add";
        public static string editSceneTopic = "/user/gw_id/custom/scene/edit";
        public static string deleteSceneTopic = "/user/gw_id/custom/scene/delete";
        public static string executeSceneTopic = "/user/gw_id/custom/scene/execute";



        public static string getScenesListResponseTopic = "/user/gw_id/custom/scene/list/get_reply";
        public static string getSceneResponseTopic = "/user/gw_id/custom/scene/get_reply";
        public static string addSceneResponseTopic = "/user/gw_id/custom/scene/add_reply";
        public static string editSceneResponseTopic = "/user/gw_id/custom/scene/edit_reply";
        public static string deleteSceneResponseTopic = "/user/gw_id/custom/scene/delete_reply";
        public static string executeSceneResponseTopic = "/user/gw_id/custom/scene/execute_reply";

        #endregion

        #region - 逻辑定义  -
        /// <summary>
        /// Logic topics: list/get fills LogicResponse, get merges one logic's details into it by
        /// sid, and edit uploads one repaired logic per message.
        /// </summary>
        public static string getLogicListTopic = "/user/gw_id/custom/logic/list/get";
        public static string executeLogicTopic = "/user/gw_id/custom/logic/execute";
        public static string getLogicTopic = "/user/gw_id/custom/logic/get";
        public static string editLogicTopic = "/user/gw_id/custom/logic/edit";
        public static string deleteLogicTopic = "/user/gw_id/custom/logic/delete";
        public static string editLogicEnableTopic = "/user/gw_id/custom/logic/enable/edit";


        public static string getLogicListResponseTopic = "/user/gw_id/custom/logic/list/get_reply";
        public static string executeLogicResponseTopic = "/user/gw_id/custom/logic/execute_reply";
        public static string getLogicResponseTopic = "/user/gw_id/custom/logic/get_reply";
        public static string editLogicResponseTopic = "/user/gw_id/custom/logic/edit_reply";
        public static string deleteLogicResponseTopic = "/user/gw_id/custom/logic/delete_reply";
        public static string editLogicEnableResponseTopic = "/user/gw_id/custom/logic/enable/edit_reply";
        #endregion

        #region - 下载驱动定义  -
        /// <summary>
        /// Driver configuration: edit writes a driver's config body, read asks for it by
        /// driver_name, and the read_reply is parsed according to iCurrentReadDriverConfig.
        /// </summary>
        public static string editDriverconfigTopic = "/user/gw_id/custom/driverconfig/edit";
        public static string editDriverconfigResponseTopic = "/user/gw_id/custom/driverconfig/edit_reply";
        public static string readDriverconfigTopic = "/user/gw_id/custom/driverconfig/read";
        public static string readDriverconfigResponseTopic = "/user/gw_id/custom/driverconfig/read_reply";
        #endregion

        #region - 安防编程  -
        /// <summary>
        /// Security topics: the reply to list/get makes the receive path send get for every listed
        /// sid, and the get reply replaces SecurityLists.
        /// </summary>
        public static string getSecurityListTopic = "/user/gw_id/custom/security/list/get";
        public static string getSecurityTopic = "/user/gw_id/custom/security/get";
        /// <summary>
        /// AddMenberToSecurity sends each cached security entry on this edit topic.
        /// </summary>
        public static string editSecuritgetyTopic = "/user/gw_id/custom/security/edit"; 
        public static string deleteSecurityTopic = "/user/gw_id/custom/security/delete"; 
        public static string setSecurityStatusTopic = "/user/gw_id/custom/security/status/set"; 
        public static string getSecurityStatusTopic = "/user/gw_id/custom/security/status/get";
        public static string getSecurityBypassTopic = "/user/gw_id/custom/security/bypass/get"; 
        public static string setSecurityBypassTopic = "/user/gw_id/custom/security/bypass/set"; 

        public static string getSecurityListResponseTopic = "/user/gw_id/custom/security/list/get_reply";
        public static string getSecurityResponseTopic = "/user/gw_id/custom/security/get_reply";
        public static string editSecurityResponseTopic = "/user/gw_id/custom/security/edit_reply";
        public static string deleteSecuritResponseyTopic = "/user/gw_id/custom/security/delete_reply";
        public static string setSecurityStatusResponseTopic = "/user/gw_id/custom/security/status/set_reply";
        public static string getSecurityStatusResponseTopic = "/user/gw_id/custom/security/status/get_reply";
        public static string getSecurityBypassResponseTopic = "/user/gw_id/custom/security/bypass/get_reply";
        public static string setSecurityBypassResponseTopic = "/user/gw_id/custom/security/bypass/set_reply";
        #endregion

        #region - 音乐终端相关功能定义  -
        /// <summary>
        /// The basic topics read and write SpeakerBasicInfo (date, time, lock and power-save
        /// settings); the setting topics read SpeakerFunctionInfo.
        /// </summary>
        public static string getGatewayBasicTopic = "/user/gw_id/custom/gateway/basic/get";
        public static string getGatewaySettingTopic = "/user/gw_id/custom/gateway/setting/get";

        public static string getGatewayBasicResponseTopic = "/user/gw_id/custom/gateway/basic/get_reply";
        public static string getGatewaySettingResponseTopic = "/user/gw_id/custom/gateway/setting/get_reply";

        public static string editGatewayBasicTopic = "/user/gw_id/custom/gateway/basic/edit";
        public static string editGatewaySettingTopic = "/user/gw_id/custom/gateway/setting/edit";

        public static string editGatewayBasicResponseTopic = "/user/gw_id/custom/gateway/basic/edit_reply";
        public static string editGatewaySettingResponseTopic = "/user/gw_id/custom/gateway/setting/edit_reply";
        #endregion

        #region - 同步功能函数列表的属性返回(Q系列ARM)定义  -
        /// <summary>
        /// Scene and attribute sync topics; they sit in the topic table next to the other request
        /// and reply pairs.
        /// </summary>
        public static string aynFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/ayn";

        public static string aynFunctionAttributeResponseTopic = "/user/gw_id/custom/function/attribute/ayn_reply";

        public static string aynSceneTopic = "/user/gw_id/custom/scene/ayn";

        public static string aynSceneResponseTopic = "/user/gw_id/custom/scene/ayn_reply";
        #endregion

        #region - 终端IOT授权发送  -
        /// <summary>
        /// No reply constant goes with the wifi topic; its reply is matched through the literal
        /// "custom/wifi/set_reply" in Gateway_receiveEvent.
        /// </summary>
        public static string setSpeakerWifiTopic = "/user/gw_id/custom/wifi/set";
        public static string setGatewayDriverLicenseTopic = "/user/gw_id/custom/driver/license/write";
        public static string setGatewayDriverLicenseReplyTopic = "/user/gw_id/custom/driver/license/write_reply";
        #endregion

        /// <summary>
        /// Rebuilt by AddSidFunctionList each time an AI_driver mapping is uploaded, so it holds
        /// the last mapping sent.
        /// </summary>
        public GateWay.AIplusDeviceList aIplusDeviceList = null;

        /// <summary>
        /// Static. While isWaitForResponseSuccessOrFalse is set, a binary reply whose bytes 11 and
        /// 12 equal iParam1 / 256 and iParam1 % 256 clears that flag; for example iParam1 = 300
        /// matches bytes 1 and 44.
        /// </summary>
        public static int iParam1;
        public static int iParam2;

        /// <summary>
        /// Filled by the time/get_reply handler; SaveSysTime sends it back with a new id and time
        /// stamp.
        /// </summary>
        public DeviceTime myDeviceTime;
        public DeviceLocation myDeviceLocation;
        /// <summary>
        /// Built from binary 0x01 0x02 driver-list replies. An entry is added only when its
        /// DriverCode is not already present, and nothing in the receive path clears the list.
        /// </summary>
        public List<DriverNameAndCode> myDriversNameAndCode;

        /// <summary>
        /// Replaced whenever a device list reply is parsed; AddOidList, AddDeviceDBToGWDriverBus
        /// and DeleteOid read it.
        /// </summary>
        public oidLists OidLists { get; set; }
        /// <summary>
        /// Replaced and rebuilt from every function list reply, grouped by device; attribute
        /// replies then fill each entry's attributes in place.
        /// </summary>
        public sidLists SidLists { get; set; }
        /// <summary>
        /// Replaced by every scene list reply; each single-scene reply rebuilds the functions of
        /// one entry.
        /// </summary>
        public sceneLists SceneLists { get; set; }
        public GateState GateDriverStateRespond { get; set; }
        public gateWayOid objects { get; set; }

        /// <summary>
        /// Static, so it applies to every GateWay instance. When it is true and
        /// CsConst.isGetCurrentLinkGatewayPassword holds, CreatFinalSendContent AES-encrypts
        /// outgoing bodies. DownloadDimmerInfosToBuffer sets it from the gateway's isLocalEncrypt.
        /// </summary>
        public static bool isThisGatewayLocalEncrypt = false;
        /// <summary>
        /// 搜索到的 IP 网关(GateWay 是程序的类，不能放在 DeviceCommon 的 CsConst 里)
        /// </summary>
        public static List<GateWay> myAGatewayList = new List<GateWay>();
        /// <summary>
        /// Reset to a new empty list at the start of every SearchDeviceWithAProtocal call.
        /// </summary>
        public static List<GateWay> myRenvetoGateway = new List<GateWay>();

        #region - 变量定义 -
        /// <summary>
        /// Static 300 KiB receive buffer shared by every instance. ReceiveMessage passes it with
        /// the byte count of the read, and the next BeginReceive is posted only after
        /// Gateway_receiveEvent returns.
        /// </summary>
        private static byte[] m_ReceiverByte = new byte[307200];        // 接收缓冲区
        /// <summary>
        /// Cleared by ReadOidDeviceList and set when a device list reply is parsed; its value is
        /// also passed to the scene, sid and space events.
        /// </summary>
        public bool GetOidList = false;

        #endregion

        /// <summary>
        /// Static; cleared whenever a function attribute reply is handled.
        /// </summary>
        public static bool isWaitReadSidFunction = false;
        #region - A协议情况下的信封封装定义 -
        /// <summary>
        /// The blank line between the "Topic:...\r\nLength:..." header and the body; received text
        /// is split on it as well.
        /// </summary>
        public static string sSplitChar = "\r\n\r\n";
        #endregion
        /// <summary>
        /// 等待添加或者编辑回应是true，五秒后还没接到回应认为服务器没回应，则提示服务器没有响应
        /// </summary>
        /// 
        public static bool isWaitForAddResponseSuccess = false;

        /// <summary>
        /// Static; cleared by a binary reply that echoes iParam1 in bytes 11-12.
        /// </summary>
        public static bool isWaitForResponseSuccessOrFalse=false;

        /// <summary>
        /// Polled by DownloadDimmerInfosToBuffer: cleared before each remote query loop and set
        /// when a remote/get_reply is handled.
        /// </summary>
        public static bool isGetRemote = false;

        /// <summary>
        /// Set by WYR_GatewayDelegateEvent_P2PGetGatewayInfo as soon as non-empty reply text
        /// arrives; DownloadDimmerInfosToBuffer polls it.
        /// </summary>
        public static bool isGetGatewayInfo = false;

        /// <summary>
        /// Static copy of the device_mac of whichever instance last started a receive; reply topics
        /// are matched with gw_id replaced by it.
        /// </summary>
        public static string sTopicId = "";

        private List<string> gatewayMachineCodes = new List<string>();
        #endregion

        #region - 定义通用类型 -
        /// <summary>
        /// Common envelope. id comes from getMessageID or the current iMessageID. time_stamp is
        /// either RENVETOSysPF.ConvertDateTimeLong13 as text or the eight-hex-digit GetTimeSpan
        /// value, depending on the sender.
        /// </summary>
        [Serializable]
        public class TopicObj
        {
            public string id { get; set; }
            public string time_stamp { get; set; }

        }
        /// <summary>
        /// ModifyGatewayInfo sends this body with most gateWayOid fields null; the null-ignoring
        /// serializer settings drop those fields from the JSON.
        /// </summary>
        [Serializable]
        public class GatewayForUpload : TopicObj
        {
            public gateWayOid objects { get; set; }
        }


        #region Home bind
        /// <summary>
        /// Reply and upload body for room binds: a bind list reply is parsed into myHomeBindList,
        /// and addRoomBindCover sends that list back whole.
        /// </summary>
        [Serializable]
        public class HomeBindList : TopicObj
        {
            public List<HomeBind> objects { get; set; }
        } 
        /// <summary>
        /// Request body listing the space uids whose binds are wanted; GetHomeBindList fills it
        /// from the non-null uids.
        /// </summary>
        [Serializable]
        public class getHomeBindList : TopicObj
        {
            public List<string> objects { get; set; }
        }
        /// <summary>
        /// One space's binds: every function and scene sid listed here is attached to the space
        /// uid.
        /// </summary>
        [Serializable]
        public class HomeBind
        {
            /// <summary>
            /// 当前绑定空间ID
            /// </summary>
            public string uid { get; set; }
            /// <summary>
            /// 绑定的函数列表
            /// </summary>
            public List<SidS> functions { get; set; }
            /// <summary>
            /// 绑定的场景列表
            /// </summary>
            public List<SidS> scenes { get; set; }
        }
        #endregion
        #region - 网关动态信息 -
        /// <summary>
        /// One name/value pair of gateway runtime state.
        /// </summary>
        [Serializable]
        public class GateWayStateInfo
        {
            public string name { get; set; }
            public string value { get; set; }
        }
        /// <summary>
        /// Runtime state list held in GateDriverStateRespond.
        /// </summary>
        [Serializable]
        public class GateState : TopicObj
        {
            public List<GateWayStateInfo> objects { get; set; }
        }

     
        #endregion

        #region - 驱动更新 -
        [Serializable]
        public class DriverSetup : TopicObj
        {
            public string name { get; set; }
            public string packge_num { get; set; }
            public string frame { get; set; }

    }
        #endregion

        #region - 安防编程定义 -
        /// <summary>
        /// One key/typed-value pair used inside the security input and output entries.
        /// </summary>
        [Serializable]
        public class SecurityFunctionNew
        {
            public string name { get; set; }
            public string data_type { get; set; }
            public string value { get; set; }
        }


        /// <summary>
        /// Security input entry with a bypass flag and its function conditions; DeleteSecurity
        /// fills only sid when removing an input.
        /// </summary>
        [Serializable]
        public class InputWithByPass
        {
            public string sid { get; set; }
            public string status { get; set; }
            public bool bypass { get; set; }

            public List<SecurityFunctionNew> function { get; set; }
        }

        /// <summary>
        /// Security output entry; DeleteSecurity fills only sid when removing an output.
        /// </summary>
        [Serializable]
        public class SecurityOutput
        {
            public string sid { get; set; }
            public List<SecurityFunctionNew> function { get; set; }
        }

        /// <summary>
        /// 在家模式下的输入输出设置
        /// </summary>
        [Serializable]
        public class ObjectWithInputReational
        {
            /// <summary>
            /// Group index of this input/output set within the security mode.
            /// </summary>
            public int obj_group { get; set; }
            public string input_reational { get; set; }
            public List<InputWithByPass> input { get; set; }
            public List<SecurityOutput> output { get; set; }
        }

        /// <summary>
        /// Away/home security mode: status plus the grouped input/output sets.
        /// </summary>
        [Serializable]
        public class TypeAt_away_home_model
        {
            public string status { get; set; }
            public List<ObjectWithInputReational> objects { get; set; }
        }

        /// <summary>
        /// Security input without a bypass flag, used by the 24-hour modes.
        /// </summary>
        [Serializable]
        public class InputWithoutBypass
        {
            public string sid { get; set; }
            public string status { get; set; }
            public List<SecurityFunctionNew> function { get; set; }
        }
        /// <summary>
        /// One group of a 24-hour mode: a single input and its outputs.
        /// </summary>
        [Serializable]
        public class ObjectWithInputAndOutput
        {
            public int obj_group { get; set; }
            public InputWithoutBypass input { get; set; }
            public List<SecurityOutput> output { get; set; }
        }

        /// <summary>
        /// 24小时异常模式
        /// </summary>
        [Serializable]
        public class Type24_hours_security
        {
            public string status { get; set; }
            public List<ObjectWithInputAndOutput> objects { get; set; }
        }

        /// <summary>
        /// Silent 24-hour mode; same shape as Type24_hours_security.
        /// </summary>
        [Serializable]
        public class Type24_hours_mute_security
        {
            public string status { get; set; }
            public List<ObjectWithInputAndOutput> objects { get; set; }
        }
        /// <summary>
        /// Both the security list reply and the security detail reply are parsed into this type.
        /// The list reply triggers a detail request for every sid it names.
        /// </summary>
        [Serializable]
        public class SecurityList : TopicObj
        {
            public List<SecurityListObj> objects { get; set; }
        }
        /// <summary>
        /// One cached security entry. AddMenberToSecurity sends sid, name, type, input and output;
        /// status and delay stay null in the body it builds and are therefore left out.
        /// </summary>
        [Serializable]
        public class SecurityListObj
        {
            public string sid { get; set; }
            public string name { get; set; }
            public string status { get; set; }
            public string type { get; set; }
            public List<SecurityInputWithbyPass> input { get; set; }
            public List<SecurityInput> output { get; set; }
            public string delay { get; set; }
        }

        /// <summary>
        /// Security input as held in the cached list: sid, bypass text and its conditions.
        /// </summary>
        [Serializable]
        public class SecurityInputWithbyPass
        {
            public string sid { get; set; }
            public string bypass { get; set; }
            public List<SecurityFunc> condition { get; set; }
        }
        /// <summary>
        /// Security output as held in the cached list: sid and the status values to apply.
        /// </summary>
        [Serializable]
        public class SecurityInput
        {
            public string sid { get; set; }
            public List<SecurityFunc> status { get; set; }
        }

        /// <summary>
        /// One condition or status: key, comparator, data type and value, all as text.
        /// </summary>
        [Serializable]
        public class SecurityFunc
        {
            public string key { get; set; }
            public string comparator { get; set; }
            public string data_type { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// Body listing sids for a security read.
        /// </summary>
        [Serializable]
        public class ReadSecurityList : TopicObj
        {
            public List<SidS> objects { get; set; }
        }

        /// <summary>
        /// Body for setting the status of several security entries by sid.
        /// </summary>
        [Serializable]
        public class ControlSecurity : TopicObj
        {
            public List<ControlSecurityObj> objects { get; set; }
        }

        [Serializable]
        public class ControlSecurityObj
        {
            public string sid { get; set; }
            public string status { get; set; }
        }


        /// <summary>
        /// Body that uploads one security mode with its status and grouped objects.
        /// </summary>
        [Serializable]
        public class UploadOnlyOneSecurity : TopicObj
        {
            public int security_mode { get; set; }
            public string status { get; set; }
            public List<ObjectWithInputReational> objects { get; set; }
        }
        /// <summary>
        /// Body for DeleteSecurity: the security_mode plus one object whose input or output names
        /// the sid to remove.
        /// </summary>
        [Serializable]
        public class DeleteSecurityInputOrOutput : TopicObj
        {
            public int security_mode { get; set; }
            public List<ObjectWithInputReational> objects { get; set; }
        }
        #endregion

        #region
        /// <summary>
        /// Body carrying one device MAC and a duration in objects.
        /// </summary>
        [Serializable]
        public class PositioningDeviceInfo : TopicObj
        {
            public PositioningDevice objects { get; set; }
        }
        [Serializable]
        public class PositioningDevice
        {
            public string device_mac { get; set; }
            public int duration_time { get; set; }
        }


        #endregion
        #region - 情景定义 -

        /// <summary>
        /// Body that WriteScene sends over UDP; value carries the control value for the named scene
        /// sid.
        /// </summary>
        [Serializable]
        public class SceneControl : TopicObj
        {
            public List<SceneObJ> objects { get; set; }
        }

        /// <summary>
        /// One controlled scene: sid, name, data type and value.
        /// </summary>
        [Serializable]
        public class SceneObJ
        {
            public string sid { get; set; }
            public string name { get; set; }
            public string data_type { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// Status and sid pair, both as public fields.
        /// </summary>
        [Serializable]
        public class groupObject
        {
            public string status;
            public string sid;
        }
        /// <summary>
        /// Bare sid wrapper used in bind and security list bodies; a public field, which both
        /// serializers handle.
        /// </summary>
        [Serializable]
        public class SidS
        {
            public string sid;
        }

        #endregion


        #region - 基本返回信封定义 -
        /// <summary>
        /// 基本返回值信息
        /// </summary>
        [Serializable]
        public class baseWriteResponse : TopicObj
        {
            public string value { get; set; }
        }
        #endregion

        #region - 逻辑定义 -
        /// <summary>
        /// 逻辑返回集合定义
        /// </summary>
        [Serializable]
        public class logicResponse : TopicObj
        {
            /// <summary>
            /// The logic list. A list reply replaces it, each single-logic reply copies detail
            /// fields into the entry with the same sid, and AddMenberToLogic repairs entries in
            /// place before upload.
            /// </summary>
            public List<LogicObject> objects;
        }
        /// <summary>
        /// One logic. input and output are public fields, the rest are properties; both serializers
        /// read and write both kinds.
        /// </summary>
        [Serializable]
        public class LogicObject
        {
            /// <summary>
            /// AddMenberToLogic sets this to null on the cached entry itself before sending, so the
            /// serializer leaves it out of the edit body.
            /// </summary>
            public string enable { get; set; }
            public string sid { get; set; }
            public string name { get; set; }
            public CycleObj cycle { get; set; }
            public string value { get; set; }
            public string relation { get; set; }
            public List<LogicInput> input;
            public List<LogicOutput> output;
            public List<NoticeLogicType> notice { get; set; }
            public string output_delay { get; set; }
            public long gatewayId { get; set; }

    }
        [Serializable]
        public class NoticeLogicType
        {
            public string key { get; set; }
            public string value { get; set; }
        }
        /// <summary>
        /// Repeat rule of a logic. AddMenberToLogic creates it when it is missing and sets type to
        /// "always" when type is null.
        /// </summary>
        [Serializable]
        public class CycleObj
        {
            public string type { get; set; }
            public List<string> value { get; set; }
        }
        /// <summary>
        /// Logic input. AddMenberToLogic drops inputs whose condition list is null or empty before
        /// upload.
        /// </summary>
        [Serializable]
        public class LogicInput
        {
            public string sid { get; set; }
            public string condition_type { get; set; }
            public List<InputFunction> condition;
        }
        /// <summary>
        /// Logic output. AddMenberToLogic drops outputs whose status list is null or empty before
        /// upload.
        /// </summary>
        [Serializable]
        public class LogicOutput
        {
            public string sid { get; set; }
            public string target_type { get; set; }
            public List<InputFunction> status;
        }
        /// <summary>
        /// One condition or target value: key, comparator, value and data type.
        /// </summary>
        [Serializable]
        public class InputFunction
        {
            public string key { get; set; }
            public string comparator { get; set; }
            public string value { get; set; }

            public string data_type { get; set; }
        }





        #endregion

        #region - Oid设备信息定义 -
        /// <summary>
        /// One device. oid is the 16-character prefix shared by its function sids. addresses is
        /// four hex digits, two for the subnet and two for the device, as built in AddOidList and
        /// split in AddDeviceDBToGWDriverBus.
        /// </summary>
        [Serializable]
        public class oidObject
        {
            public string oid { get; set; }
            public string device_name { get; set; }
            public string device_model { get; set; }
            public string device_mac { get; set; }
            public string hw_version { get; set; }
            public string fw_version { get; set; }
            public string addresses { get; set; }
            public string driver_code { get; set; }
        }

        /// <summary>
        /// Device list. AddOidList builds a filtered copy of it for upload.
        /// </summary>
        [Serializable]
        public class oidLists : TopicObj
        {
            public List<oidObject> objects;
        }
        #endregion

        #region - 网关信息 -
        /// <summary>
        /// Gateway description from search, get and remote replies. Flag-like fields such as
        /// remote, isLocalEncrypt and master are strings that are tested with Convert.ToBoolean.
        /// gatewayType and gateway_type both carry the gateway type, and the panel checks test both
        /// for "panel.sbk".
        /// </summary>
        [Serializable]
        public class gateWayOid 
        {
            public string gateway_type { get; set; }//网关类型
            /// <summary>
            /// 网关型号
            /// </summary>
            public string device_model { get; set; }//设备型号
            /// <summary>
            /// 网关mac
            /// </summary>
            public string device_mac { get; set; }
            /// <summary>
            /// 当前设备名称
            /// </summary>
            public string device_name { get; set; }

            public string gatewayId { get; set; }
            public string hw_version { get; set; }
            public string fw_version { get; set; }
            public string dhcp { get; set; }
            public string remote { get; set; }
            public string ip_mac { get; set; }
            public string ip_address { get; set; }
            public string ip_gateway { get; set; }
            public string netmask { get; set; }
            public string dns1 { get; set; }
            public string dns2 { get; set; }
            public string group_name { get; set; }
            public string project_name { get; set; }
            public string user_account { get; set; }
            public string homeId { get; set; }
            /// <summary>
            /// 工程商推送服务
            /// </summary>
            public string server_addr { get; set; }
            public string gatewayType { get; set; }
            public string connected { get; set; }
            public string master { get; set; }
            public string oid { get; set; }
            public string IsSetSecret { get; set; }
            public string local_encrypt { get; set; }
            public string isLocalEncrypt { get; set; }
            public List<SlaveListObj> slaver_list { get; set; }
            public MasterObj master_info { get; set; }
            public string spkType { get; set; }
             
            public string localSecret { get; set; } = null;
        }
        /// <summary>
        /// One slave device of the gateway with its MAC, oid, online state and IP.
        /// </summary>
        [Serializable]
        public class SlaveListObj
        {//子设备列表
            public string device_mac { get; set; }
            public string oid { get; set; }
            public string device_online { get; set; }
            public string ip { get; set; }
        }
        /// <summary>
        /// Master link state and oid as reported by the gateway.
        /// </summary>
        [Serializable]
        public class MasterObj
        {
            public string connected { get; set; }
            public string oid { get; set; }
        }


        /// <summary>
        /// Body sent by StartMasterBroadcast: one entry with an empty spk and time "180".
        /// </summary>
        [Serializable]
        public class auth_gateway : TopicObj
        {
            public List<auth_gatewayObj> objects { get; set; }

        }
        [Serializable]
        public class auth_gatewayObj
        {
            public string spk { get; set; }
            public string time { get; set; }
        }
        /// <summary>
        /// Sent by SetDriverLicenseToGateway with one driver_code/license pair per driver.
        /// </summary>
        [Serializable]
        public class DriverLicense : TopicObj
        {
            public List<DriverLicenseObj> objects { get; set; }
        }
        [Serializable]
        public class DriverLicenseObj
        {
            public string driver_code { get; set; }
            public string license { get; set; }
        }

        #endregion

        #region - Sid设备信息定义 -
        /// <summary>
        /// One function. The first 16 characters of sid name the owning oid. When the function list
        /// is loaded, characters 20-23 order the sids within that device. Only 28-character sids
        /// feed AddOidList's auto-fill.
        /// </summary>
        [Serializable]
        public class sidObject
        {
            /// <summary>
            /// 功能属性列表
            /// </summary>
            public List<Function> attributes;
            /// <summary>
            /// Sid号地址信息
            /// </summary>
            public string sid { get; set; }
            /// <summary>
            /// oid号地址信息
            /// </summary>
            public string oid { get; set; }
            /// <summary>
            /// 功能名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 设备名称
            /// </summary>
            public string spk { get; set; }
            /// <summary>
            /// 设备型号
            /// </summary>
            public string src { get; set; }
            /// <summary>
            /// Oem原厂型号
            /// </summary>
            public string omodel { get; set; }
            /// <summary>
            /// 标识本设备是否上线
            /// </summary>
            public string online { get; set; }
            /// <summary>
            /// 空间列表
            /// </summary>
            public List<string> uids { get; set; }
            /// <summary>
            /// 音乐创意模式下的图标显示
            /// </summary>
            public string icon { get; set; }
        }
        /// <summary>
        /// The receive handlers search this collection through ToList(), which copies the list but
        /// not the sidObject references, so attributes assigned to a found element reach the shared
        /// entry.
        /// </summary>
        [Serializable]
        public class sidLists : TopicObj
        {
            /// <summary> 
            /// Sid号列表集合
            /// </summary>
            public ObservableCollection<sidObject> objects;
        }

        #endregion
        /// <summary>
        /// Body for GetGateWayInfoP2P; it carries only the target device_mac.
        /// </summary>
        [Serializable]
        public class GetGatewayInfo : TopicObj
        {
            public DeviceMacObj objects { get; set; }
        }
        [Serializable]
        public class DeviceMacObj
        {
            public string device_mac { get; set; }
        }
        /// <summary>
        /// Body for readOneSceneTargetWithSid: the single scene sid whose functions are wanted.
        /// </summary>
        [Serializable]
        public class GetSingleSceneTarget : TopicObj
        {
            public List<GetSingleSceneTargetObj> objects { get; set; }
        }
        [Serializable]
        public class GetSingleSceneTargetObj
        {
            public string sid { get; set; }
        }




        #region - 场景信息 -
        /// <summary>
        /// Scene list; a scene list reply replaces it and rebuilds ScenesListWhichOneNeedSave.
        /// </summary>
        [Serializable]
        public class sceneLists : TopicObj
        {
            public List<sceneObj> objects { get; set; }

        }

        /// <summary>
        /// The group and delay setters replace null with "255" and "0". JavaScriptSerializer calls
        /// a setter only for keys present in the JSON, so a missing key still leaves the field
        /// null. A null assigned in code, as in CreatScene, stores the default.
        /// </summary>
        [Serializable]
        public class sceneObj : TopicObj
        {
            private string _group;
            private string _delay;

            public string sid { get; set; }
            public List<string> uids { get; set; }
            /// <summary>
            /// 设置分组
            /// </summary>
            public string group
            {
                get => _group;
                set
                {

                    // A null group becomes "255"; any other value, including an empty string, is
                    // stored as given.
                    _group = value;
                    if (_group == null)
                    {
                        _group = "255";
                    }
                }
            }
            /// <summary>
            /// 执行间隔
            /// </summary>
            public string delay
            {
                get => _delay;
                set
                {
                    _delay = value;
                    // A null delay becomes "0"; other values, empty text included, are stored
                    // unchanged.
                    if (_delay == null)
                    {
                        _delay = "0";
                    }
                }

            }
            public string name { get; set; }
            public List<FuncObj> functions { get; set; }
            public long gatewayId { get; set; }
    }
        /// <summary>
        /// One scene action: target sid, delay and key/value status pairs. The single-scene reply
        /// handler rebuilds these for the matched scene.
        /// </summary>
        [Serializable]
        public class FuncObj
        {
            public string sid { get; set; }
            public string delay { get; set; }
            public List<statusObj> status { get; set; }
        }

        /// <summary>
        /// Key/value pair applied by a scene action.
        /// </summary>
        [Serializable]
        public class statusObj
        {
            public string key { get; set; }
            public string value { get; set; }
        }
        #endregion

        #region - 功能属性设置 -
        /// <summary>
        /// One attribute of a sid. key names it, value lists allowed values and min/max bound
        /// numeric ones. AddSidFunctionList and the driver config builders copy key and data_type.
        /// </summary>
        [Serializable]
        public class Function
        {
            /// <summary>
            /// 功能属性功能名称
            /// </summary>
            public string key { get; set; }
            /// <summary>
            /// 功能有效参数添加
            /// </summary>
            public List<string> value { get; set; }
            public int max { get; set; }
            public int min { get; set; }
            public string data_type { get; set; }
        }
        #endregion

        #region - 房间信息 -
        /// <summary>
        /// One space (room): uid, display name, parent uid, room type and image.
        /// </summary>
        [Serializable]
        public class Spaces
        {
            public string uid { get; set; }
            public string name { get; set; }
            public string parentId { get; set; }
            /// <summary>
            /// 房间类型
            /// </summary>
            public string roomType { get; set; }
            /// <summary>
            /// 房间图片
            /// </summary>
            public string roomImage { get; set; }
        }
        /// <summary>
        /// Room tree plus an optional gateway descriptor; ConfigGateWaySpace fills in gateway
        /// before it sends the whole object.
        /// </summary>
        [Serializable]
        public class SpacesInfo : TopicObj
        {
            /// <summary>
            /// 空间集合
            /// </summary>
            public List<Spaces> objects { get; set; }
            /// <summary>
            /// A+系列空间情况下的网关信息
            /// </summary>
            public GatewayAiPlus gateway { get; set; }
        }
        #endregion

        #region - Q音乐终端定义  -
        /// <summary>
        /// objects starts as a new, non-null instance; a basic/get_reply replaces the whole
        /// mySpeakerbasicInfo.
        /// </summary>
        [Serializable]
        public class SpeakerBasicInfo : TopicObj
        {
            public SpeakerBasicObj objects = new SpeakerBasicObj();

        }

        /// <summary>
        /// Settings carried by the basic topics; the two power-save properties clamp their values
        /// in their setters.
        /// </summary>
        [Serializable]
        public class SpeakerBasicObj
        {
            /// <summary>
            /// 系统时间显示格式
            /// </summary>
            public string date_format { get; set; }

            /// <summary>
            /// 系统当前时间显示格式
            /// </summary>
            public string time_format { get; set; }
            /// <summary>
            /// 当前音乐终端设置的锁屏密码
            /// </summary>
            public string lock_password { get; set; }
            /// <summary>
            /// 背光
            /// </summary>
            public int back_light { get; set; }
            /// <summary>
            /// 是否使能节电功能
            /// </summary>
            public bool power_save { get; set; }

            /// <summary>
            /// 节电延迟缺省10S 范围10-99
            /// </summary>
            private int _power_save_delay;
            /// <summary>
            /// Values outside 10-99 store 10: 5 and 120 both store 10, while 10 and 99 are kept.
            /// </summary>
            public int power_save_delay
            {
                get => _power_save_delay;
                set
                {
                    _power_save_delay = value;
                    // Both bounds are inclusive; 9 and 100 fall outside the range.
                    if (_power_save_delay > 99 || _power_save_delay < 10)
                    {
                        _power_save_delay = 10;
                    }
                }

            }

            /// <summary>
            /// 节电等级范围0-99%
            /// </summary>
            private int _power_save_level;
            /// <summary>
            /// Values outside 0-99 store 0: -1 and 100 both become 0, while 0 and 99 are kept.
            /// </summary>
            public int power_save_level
            {
                get => _power_save_level;
                set
                {
                    _power_save_level = value;
                    if (_power_save_level > 99 || _power_save_level < 0)
                    {
                        _power_save_level = 0;
                    }
                }

            }
            /// <summary>
            /// 系统默认语言设置
            /// </summary>
            public string language { get; set; }
            /// <summary>
            /// 当前空气CO2浓度单位PPM
            /// </summary>
            public string co2 { get; set; }
            /// <summary>
            /// 当前空气PM2.5浓度单位 ug/m3
            /// </summary>
            public string pm25 { get; set; }
            /// <summary>
            /// 当前空气VOC指数
            /// </summary>
            public string tvoc { get; set; }
            /// <summary>
            /// 当前室内温度
            /// </summary>
            public string temp_indoor { get; set; }
            /// <summary>
            /// 当前室外温度
            /// </summary>
            public string temp_outdoor { get; set; }
            /// <summary>
            /// 当前室内湿度
            /// </summary>
            public string humidity { get; set; }

            /// <summary>
            /// 是否开启密码锁屏 pass
            /// </summary>
            public bool password_enable { get; set; }

            /// <summary>
            /// 是否在面板端使用万能密码锁屏 admin
            /// </summary>
            public bool universal_password { get; set; }
        }


        /// <summary>
        /// Reply body of the setting topics; objects holds the speaker's name, voice setting, sleep
        /// time and sensor sids.
        /// </summary>
        [Serializable]
        public class SpeakerFunctionInfo : TopicObj
        {
            public SpeakerFunctionObj objects { get; set; }

        }
        [Serializable]
        public class SpeakerFunctionObj
        {
            /// <summary>
            /// 当前读取的音乐终端额名字
            /// </summary>
            public string device_name { get; set; }
            /// <summary>
            /// 选择语音节目语音播报功能
            /// </summary>
            public string voice_enable { get; set; }
            /// <summary>
            /// 读取休眠时间
            /// </summary>
            public string sleep_time { get; set; }
            /// <summary>
            /// 当前音乐终端温度SID号
            /// </summary>
            public string temperature_sid { get; set; }
            /// <summary>
            /// 当前音乐终端湿度SID号
            /// </summary>
            public string humidity_sid { get; set; }
        }
        #endregion

        #region - AI+ 设备 -
        /// <summary>
        /// Gateway descriptor inside SpacesInfo; ConfigGateWaySpace fills it from the matching
        /// myAGatewayList entry.
        /// </summary>
        [Serializable]
        public class GatewayAiPlus
        {
            /// <summary>
            /// 设备网络唯一ID
            /// </summary>
            public string uid { get; set; }
            /// <summary>
            /// 设备名字
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 所在空间ID
            /// </summary>
            public string parentId { get; set; }
            /// <summary>
            /// 设备设备类型
            /// </summary>
            public int deviceType { get; set; }
            /// <summary>
            /// 获取设备的固件信息，主板，固件版本
            /// </summary>
            public HwInfo hwInfo { get; set; }
            /// <summary>
            /// 获取设备的包信息
            /// </summary>
            public PkgInfo pkgInfo { get; set; }
            /// <summary>
            /// 获取设备的软件信息
            /// </summary>
            public List<SwInfo> swInfo { get; set; }
            /// <summary>
            /// 获取设备连接的IP信息
            /// </summary>
            public string ip { get; set; }
            /// <summary>
            /// 获取设备的mac信息
            /// </summary>
            public string mac { get; set; }

        }
        /// <summary>
        /// Brand and model pair inside GatewayAiPlus.
        /// </summary>
        [Serializable]
        public class HwInfo
        {
            public string brand { get; set; }
            public string model { get; set; }

        }
        [Serializable]
        public class PkgInfo
        {
            public string version { get; set; }
        }
        /// <summary>
        /// One software name and version; ConfigGateWaySpace adds a single entry.
        /// </summary>
        [Serializable]
        public class SwInfo
        {
            public string name { get; set; }
            public string ver { get; set; }
        }

        /// <summary>
        /// AddSidFunctionList fills objId with the attribute's 1-based position, name and funId
        /// with the attribute key, valueType with its data_type, and valueKey with "value".
        /// </summary>
        [Serializable]
        public class AIplusAttrs
        {
            /// <summary>
            /// 功能点ID
            /// </summary>
            public int objId { get; set; }
            /// <summary>
            /// 功能键
            /// </summary>
            public string funId { get; set; }
            /// <summary>
            /// 功能点的描述
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 上发字符串中定位对应值的 key
            /// </summary>
            public string valueKey { get; set; }
            /// <summary>
            /// 设备连接成功后，通过单独功能点命令上发字符串对应值的object类型
            /// </summary>
            public string valueType { get; set; }

        }
        /// <summary>
        /// One mapped device: uid is the sid, parentId the first space uid, and attrs one entry per
        /// attribute.
        /// </summary>
        [Serializable]
        public class AIplusDevices
        {
            /// <summary>
            /// 设备uid
            /// </summary>
            public string uid { get; set; }
            /// <summary>
            /// 机器名字
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 绑定的空间UID
            /// </summary>
            public string parentId { get; set; }
            /// <summary>
            /// attrs数组由sid下的属性组成
            /// </summary>
            public List<AIplusAttrs> attrs { get; set; }
        }
        /// <summary>
        /// Sent as bare JSON without the topic header, with type "AI_driver", command
        /// "config_device" and one device per sid.
        /// </summary>
        [Serializable]
        public class AIplusDeviceList
        {
            /// <summary>
            /// 自定义设备映射默认填写：AI_driver
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 自定义设备映射命令默认填写：config_device
            /// </summary>
            public string command { get; set; }
            public List<AIplusDevices> devices { get; set; }
        }
        /// <summary>
        /// 上传的tuya驱动安全信息内容
        /// </summary>
        [Serializable]
        public class AddLicenseDBTuyaIot : TopicObj
        {
            /// <summary>
            /// 设备型号
            /// </summary>
            public string driver_name { get; set; }
            /// <summary>
            /// 具体的设备object列表
            /// </summary>
            public List<AddLicenseDBTuyaIotObj> objects = new List<AddLicenseDBTuyaIotObj>();

        }

        /// <summary>
        /// isSaveAddDeviceDBAIPlusInfo is set true when a read_reply has no projectId or cannot be
        /// parsed, and false when a projectId was copied.
        /// </summary>
        [Serializable]
        public class AddDeviceDBAIPlus : TopicObj
        {
            /// <summary>
            /// 设备型号 AI+
            /// </summary>
            public string driver_name { get; set; }
            /// <summary>
            /// 保存本次ai+信息
            /// </summary>
            public bool isSaveAddDeviceDBAIPlusInfo { get; set; }
            /// <summary>
            /// 具体的设备object列表
            /// </summary>
            public AddDeviceDBAIPlusObj objects = new AddDeviceDBAIPlusObj();
        }
        /// <summary>
        /// projectId and roomUuid are copied from a read_reply only when projectId is non-empty.
        /// </summary>
        [Serializable]
        public class AddDeviceDBAIPlusObj
        {
            /// <summary>
            /// AIPlus 驱动下记录的 projectID
            /// </summary>
            public string projectId { get; set; }
            /// <summary>
            /// AIPlus 驱动下记录的根目录群组uid
            /// </summary>
            public string roomUuid { get; set; }
        }

        /// <summary>
        /// One uuid/authkey entry of the AddLicenseDBTuyaIot body.
        /// </summary>
        [Serializable]
        public class AddLicenseDBTuyaIotObj
        {
            /// <summary>
            /// UUID
            /// </summary>
            public string uuid { get; set; }
            /// <summary>
            /// deviceId+secretKey
            /// </summary>
            public string authkey { get; set; }
        }
        #endregion

        #region - 3Knx设备扩充驱动定义  -
        /// <summary>
        /// AddDeviceDBToGWDriverBus adds one entry per sid, named "on_off" with unit "bit", and
        /// takes the write and read group addresses from the two halves of the sid name.
        /// </summary>
        [Serializable]
        public class Addr_list
        {
            /// <summary>
            /// KNX设备对应功能属性名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// KNX写操作对应组地址
            /// </summary>
            public string write_group_addr { get; set; }
            /// <summary>
            /// KNX读操作对应组地址
            /// </summary>
            public string read_group_addr { get; set; }
            /// <summary>
            /// 功能属性单位表示：KNX默认为：bit
            /// </summary>
            public string unit { get; set; }
        }

        /// <summary>
        /// One sid of the knx driver config with its address list.
        /// </summary>
        [Serializable]
        public class AddDeviceDBKNXObjects
        {
            /// <summary>
            /// 需要添加KNX到数据库的sid地址例如：0002sss
            /// </summary>
            public string sid { get; set; }
            /// <summary>
            /// 需要添加KNX到数据库的功能属性列表
            /// </summary>
            public List<Addr_list> addr_list { get; set; }
        }
        /// <summary>
        /// Body for the "knx" driver config; AddDeviceDBToGWDriverBus rebuilds objects from
        /// SidLists and ReadDriverConfigInfo sends it with only driver_name set.
        /// </summary>
        [Serializable]
        public class AddDeviceDBKNX : TopicObj
        {
            /// <summary>
            /// 设备型号 knx
            /// </summary>
            public string driver_name { get; set; }
            /// <summary>
            /// 具体的设备Sid列表
            /// </summary>
            public List<AddDeviceDBKNXObjects> objects { get; set; }

        }

        /// <summary>
        /// Air circuit breaker config; the read_reply is parsed into it only when
        /// iCurrentReadDriverConfig is 1.
        /// </summary>
        [Serializable]
        public class AddDeviceDBAirCircuitBreaker : TopicObj
        {
            /// <summary>
            /// 设备型号 AirCircuitBreaker
            /// </summary>
            public string driver_name { get; set; }
            /// <summary>
            /// 具体的驱动配置内容
            /// </summary>
            public AirCircuitBreakerObj objects { get; set; }
        }
        /// <summary>
        /// Config content: basic holds the shared entries and device holds the per-channel entries.
        /// </summary>
        [Serializable]
        public class AirCircuitBreakerObj
        {

            /// <summary>
            /// 保存的驱动参数列表
            /// </summary>
            public List<AirCircuitBreakerBasicObj> basic { get; set; }
            /// <summary>
            /// 保存的驱动参数列表
            /// </summary>
            public List<AirCircuitBreakerDev> device { get; set; }
        }

        /// <summary>
        /// One basic config entry: the attribute name, its config id and the value to store.
        /// </summary>
        [Serializable]
        public class AirCircuitBreakerBasicObj
        {
            /// <summary>
            /// 功能属性名字
            /// </summary>
            public string define { get; set; }
            /// <summary>
            /// 配置ID
            /// </summary>
            public string configId { get; set; }
            /// <summary>
            /// 需要保存的内容
            /// </summary>
            public AirCircuitBreakerObjValue value { get; set; }

        }
        /// <summary>
        /// Stored value, currently the current field only.
        /// </summary>
        [Serializable]
        public class AirCircuitBreakerObjValue
        {
            /// <summary>
            /// 需要保存的内容
            /// </summary>
            public string current { get; set; }
        }
        /// <summary>
        /// One per-channel entry: configId, channel and value.
        /// </summary>
        [Serializable]
        public class AirCircuitBreakerDev
        {
            /// <summary>
            /// 需要添加到配置的SID
            /// </summary>
            public string configId { get; set; }
            /// <summary>
            /// 配置通道
            /// </summary>
            public string channel { get; set; }
            /// <summary>
            /// 配置内容
            /// </summary>
            public AirCircuitBreakerObjValue value { get; set; }
        }
        #endregion

        #region - Buspro设备扩充驱动定义  -
        /// <summary>
        /// net_id and dev_id are the two halves of the owning oid's four-character addresses; the
        /// entry is built only when that oid is in OidLists.
        /// </summary>
        [Serializable]
        public class AddDeviceDBBUSObjects
        {
            /// <summary>
            /// 需要添加Buspro到数据库的sid地址例如：0002sss
            /// </summary>
            public string sid { get; set; }
            /// <summary>
            /// 对应功能名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// Buspro用的网络NetId
            /// </summary>
            public string net_id { get; set; }
            /// <summary>
            /// Buspro用的设备ID
            /// </summary>
            public string dev_id { get; set; }
            /// <summary>
            /// 需要添加Buspro到数据库的功能属性列表
            /// </summary>
            public List<BusDriverFunction> function { get; set; }
        }
        /// <summary>
        /// Attribute name and data type copied from a sid's attributes.
        /// </summary>
        [Serializable]
        public class BusDriverFunction
        {
            public string name { get; set; }
            public string data_type { get; set; }
        }

        /// <summary>
        /// Bus driver config; a read_reply is parsed into it when iCurrentReadDriverConfig is 2.
        /// </summary>
        [Serializable]
        public class AddDeviceDBBUS : TopicObj
        {
            /// <summary>
            /// 设备型号 buspro
            /// </summary>
            public string driver_name { get; set; }
            /// <summary>
            /// 具体的设备Sid列表
            /// </summary>
            public List<AddDeviceDBBUSObjects> objects { get; set; }
        }
        #endregion

        #region - 控制相关 -

        /// <summary>
        /// Control body: each entry names a sid and the key/value statuses to apply.
        /// </summary>
        [Serializable]
        public class ControlDeviceWithSid : TopicObj
        {
            public List<ControlDeviceWithSidObj> objects;
        }
        [Serializable]
        public class ControlDeviceWithSidObj
        {
            public string sid { get; set; }
            public List<ControlDeviceWithSidFunction> status;
        }
        [Serializable]
        public class ControlDeviceWithSidFunction
        {
            public string key { get; set; }
            public string value { get; set; }
        }
        #endregion

        #region - 设备时间读取 -
        /// <summary>
        /// Gateway date, time and broadcast time, all as text fields.
        /// </summary>
        [Serializable]
        public class DeviceTimeInfo
        {
            public string date;
            public string time;
            public string broadcast_time;
        }

        /// <summary>
        /// Reply and upload body of the time topics, held in myDeviceTime.
        /// </summary>
        [Serializable]
        public class DeviceTime : TopicObj
        {
            public DeviceTimeInfo objects;
        }
        #endregion


        #region - 设备地理位置读取 -
        /// <summary>
        /// Reply and upload body of the location topics, held in myDeviceLocation.
        /// </summary>
        [Serializable]
        public class DeviceLocation : TopicObj
        {
            public DeviceLocationInfo objects;
        }
        [Serializable]
        public class DeviceLocationInfo
        {
            public string longitude;
            public string latitude;
        }
        #endregion

        #region - 设备重置 -
        /// <summary>
        /// Body for a MAC change without a secret.
        /// </summary>
        [Serializable]
        public class ResetDevice : TopicObj
        {
            public ResetDeviceInfo objects;
        }

        [Serializable]
        public class ResetDeviceInfo
        {
            public string device_mac;
        }
        /// <summary>
        /// Body for SetSpeakerWifi: ssid and password sit beside id and time_stamp rather than
        /// under objects.
        /// </summary>
        [Serializable]
        public class SetSpeakerWifiInfo : TopicObj
        {
            /// <summary>
            /// SSID名字
            /// </summary>
            public string ssid { get; set; }
            /// <summary>
            /// 验证方式密码
            /// </summary>
            public string password { get; set; }

        }
        /// <summary>
        /// ModifyGatewayMac sends this body instead of ResetDevice when isNeedSetSecret is true, so
        /// objects carries both device_mac and Secret.
        /// </summary>
        [Serializable]
        public class ResetDeviceWithSecret : TopicObj
        {
            public MacWithSecret objects;
        }
        /// <summary>
        /// Adds Secret to the MAC carried by ResetDeviceInfo.
        /// </summary>
        [Serializable]
        public class MacWithSecret : ResetDeviceInfo
        {
            public string Secret { get; set; }
        }
        #endregion

        /// <summary>
        /// One record of a binary driver list. DriverEnable comes from the status field's first
        /// character; DriverState comes from its second (0-4), and any other value leaves it 0.
        /// </summary>
        [Serializable]
        public class DriverNameAndCode
        {
            public string DriverName { get; set; }
            public string DriverVersion { get; set; }
            public string DriverCode { get; set; }
            public int DriverState { get; set; }
            public bool DriverEnable { get; set; }
        }

        /// <summary>
        /// Save flags. Each list reply rebuilds the matching flag list with every entry false.
        /// Callers set flags, and the upload methods send only flagged entries, or everything under
        /// CsConst.isRestore where that is checked.
        /// </summary>
        [Serializable]
        public class SceneListWhichNeedSave
        {
            public string sid { get; set; }
            public bool isSaveScene = false;
        }
        /// <summary>
        /// Logic save flag; AddMenberToLogic does not consult CsConst.isRestore.
        /// </summary>
        public class LogicListWhichNeedSave
        {
            public string sid { get; set; }
            public bool isSaveLogic = false;
        }
        /// <summary>
        /// Device save flag read by AddOidList.
        /// </summary>
        [Serializable]
        public class OidListWhichNeedSave 
        {
            public string oid { get; set; }
            public bool isSaveOid = false;
        }
        /// <summary>
        /// Function save flag read by AddSidFunctionList.
        /// </summary>
        [Serializable]
        public class SidListWhichNeedSave
        {
            public string sid { get; set; }
            public bool isSaveSid = false;
        }
        /// <summary>
        /// Pair passed to SetDriverLicenseToGateway.
        /// </summary>
        [Serializable]
        public class DriverCodeAndDriverLicense
        {
            public string DriverCode { get; set; }
            public string DriverLicense { get; set; }

        }

        public delegate void receiveDelegate(byte[] receiveData);

        #endregion



        /// <summary>
        /// When true, the first successful MAC-edit reply in the byte path shows a notice while
        /// CsConst.isInitial is set.
        /// </summary>
        public bool isNeedShowEditSuccess = true;


        private int iResendCount = 1;
        /// <summary>
        /// Log text. Exceptions from read requests and each fragment re-dispatched by the
        /// reassembly path are appended here; no method here clears it.
        /// </summary>
        public string sReceiveMessageWillSaveToLocal = "";
        /// <summary>
        /// Starts as an empty SpacesInfo. A failed room list parse leaves it null, and
        /// ConfigGateWaySpace then sends nothing.
        /// </summary>
        public SpacesInfo spacesInfo = new SpacesInfo();
        public int DIndex = -1;
        public string Devname = "";
        /// <summary>
        /// Replaced by each bind list reply and sent back whole by addRoomBindCover.
        /// </summary>
        public HomeBindList myHomeBindList = new HomeBindList();
        public SpeakerBasicInfo mySpeakerbasicInfo = new SpeakerBasicInfo();
        public SpeakerFunctionInfo mySpeakerFunctionInfo = new SpeakerFunctionInfo();
        //正在被连接的TCP客户端的套接字
        [NonSerialized]
        private Socket tcpClient = null;
        /// <summary>
        /// Counts failed connects and failed sends. Once it passes three, TcpConnect and
        /// TcpSendData stop retrying and report the link as down. Nothing here resets it.
        /// </summary>
        private int iReConnectTimes = 0;
        //用于发送/接收数据的事件
        [NonSerialized]
        private ManualResetEvent manualResetEvent = new ManualResetEvent(false);



        #region - 变量定义 -
        public int iSceneid = 1;
        public int iLogicid = 1;
        public int iSecurityid = 1;
        /// <summary>
        /// Driver package for SendPacket. Its Length sets the size of the last packet, so the array
        /// has to hold exactly the package bytes before an upload starts.
        /// </summary>
        public byte[] arrayDriverZipFile = new byte[204800];
        public Boolean isStartWaitForUploadRequest = false;

        /// <summary>
        /// Packet count from a 0x01 0x04 or 0x02 0x04 reply, read from bytes 11-12 with the high
        /// byte first; while it is zero, SendPacket and SendPacketRestore send nothing.
        /// </summary>
        public int iPacketNum = 0;
        /// <summary>
        /// Packet size in KiB from byte 13 of the same reply; a full packet carries
        /// iMaxSendByteOnce * 1024 bytes.
        /// </summary>
        public int iMaxSendByteOnce = 0;
        /// <summary>
        /// Packet number the gateway asked for, read from bytes 11-12 of a 0x01 0x05, 0x02 0x05 or
        /// 0x02 0x02 message.
        /// </summary>
        public int ithisAskPacketNum = 0;
        /// <summary>
        /// True while a packet is being built and sent. A packet request handled while it is true
        /// is dropped, not queued.
        /// </summary>
        public Boolean isDealWithPacketData = false;
        #endregion

        #region - 第三方驱动相关控制 -
        /// <summary>
        /// Counters for the addresses AddOidList assigns automatically; AddOidList resets both to 1
        /// before each fill.
        /// </summary>
        public int iThirdPartSubNetId = 1;
        public int iThirdPartDeviceId = 1;
        /// <summary>
        /// Enables AddOidList's auto-fill branch for a single call; AddOidList clears it every time
        /// it runs to that point.
        /// </summary>
        public bool isDownloadFormCloud = false;
        #endregion
        /// <summary>
        /// Next message id: getMessageID returns it and then increments it, starting from 1.
        /// </summary>
        public int iMessageID = 1;



        /// <summary>
        /// Set for each framed read that carries a length: false for search replies, true
        /// otherwise.
        /// </summary>
        public Boolean isNeedDesencrypt = false;
        /// <summary>
        /// Holds the text of a read that did not split into header and body, so the next read can
        /// be appended to it. The string overload of Gateway_receiveEvent clears it after a pass
        /// without an exception.
        /// </summary>
        public string sSaveErrorMessage = "";
        public string sBackupFileNameFromGateway = "";
        /// <summary>
        /// Number of 102400-byte backup packets, computed from the size in the backup start reply.
        /// </summary>
        public int iMaxBackupTimes = 0;
        /// <summary>
        /// Next backup packet expected; data packets with any other number are ignored.
        /// </summary>
        public int iBackupPacketNumNow = 0;
        public bool isGetCurrentPacketNumData = false;
        /// <summary>
        /// Either the backup bytes collected from the gateway or the file loaded by RestoreGateWay;
        /// the backup start reply replaces it with an array of the reported size.
        /// </summary>
        public byte[] arrayForBackupOrRestore = new byte[204800];
        public AddDeviceDBBUS myAddDeviceDBToGWDriverBus = new AddDeviceDBBUS();
        public AddDeviceDBKNX myAddDeviceDBToGWDriverKnx = new AddDeviceDBKNX();
        public AddDeviceDBAIPlus myAddDeviceDBToGWDriverAiPlus = new AddDeviceDBAIPlus();
        public AddLicenseDBTuyaIot myAddLicenseDBTuyaIot = new AddLicenseDBTuyaIot();
        public AddDeviceDBAirCircuitBreaker myAddDeviceDBAirCircuitBreaker = new AddDeviceDBAirCircuitBreaker();
        /// <summary>
        /// The flag lists are replaced by the list replies, so save flags set before a reload are
        /// lost.
        /// </summary>
        public List<SceneListWhichNeedSave> ScenesListWhichOneNeedSave = new List<SceneListWhichNeedSave>();
        public List<LogicListWhichNeedSave> LogicListWhichOneNeedSave = new List<LogicListWhichNeedSave>();
        public List<OidListWhichNeedSave> OidListWhichOneNeedSave = new List<OidListWhichNeedSave>();
        public List<SidListWhichNeedSave> SidListWhichOneNeedSave = new List<SidListWhichNeedSave>();
        /// <summary>
        /// Set by every FinalTcpSendArray call and cleared when a received header contains
        /// sCurrentTopic.
        /// </summary>
        Boolean isNeedReSend = false;
        /// <summary>
        /// Topic of the last enveloped request, with gw_id already replaced.
        /// </summary>
        string sCurrentTopic = "";
        #region - 3 KNX & Buspro & AI+ -
        /// <summary>
        /// Chooses how the next driverconfig/read_reply is parsed: 1 into
        /// myAddDeviceDBAirCircuitBreaker, 2 into myAddDeviceDBToGWDriverBus, any other value
        /// through the AI+ branch. The handler resets it to 0 after using 1 or 2.
        /// </summary>
        private int iCurrentReadDriverConfig = 0;
        #endregion



        #region - 协议相关方法 -
        /// <summary>
        /// A433 或者 A553网关通过LocalPublish扫描自己网络之内的网关
        /// 使用本方式：
        /// 1：在多网卡情况下可能扫描不到有效信息
        /// 2：扫描到的是在Index匹配的那个物理网卡下的内容
        /// </summary>
        public void SearchDeviceWithAProtocal()
        {
            // Flags a search in progress and sets CsConst.MyBlnCapture to false. Replies arrive on
            // searchGatewayResponseTopic and go to GroupSearchGatewayEvent.
            CsConst.isThisComputerSearchAGateway = true;
            CsConst.MyBlnCapture = false;
            GateWay.myRenvetoGateway = new List<GateWay>();
            try
            {

                DateTime timeStart = DateTime.Now;
                DateTime timeEnd = DateTime.Now;

                // 清除接收链表 
                UDPReceive.receiveQueue.Clear();
                // 清空UDP队列信息
                TopicObj searchTosend = new TopicObj();
                // The search body is only an id and a time stamp.
                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                var jsonSerializerSettings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                // NullValueHandling.Ignore leaves out unset members, so only id and time_stamp are
                // serialized.
                string toSendJson = JsonConvert.SerializeObject(searchTosend, Newtonsoft.Json.Formatting.None, jsonSerializerSettings);
                string sTopic = searchGatewayTopic;
                // Uses the same Topic/Length envelope as the TCP requests, encrypted when local
                // encryption is active with a known password.
                byte[] buf = CreatFinalSendContent(sTopic, toSendJson);
                UDPReceive.ClearQueueData();
                if (HDLUDP.bIsConnectedMqtt)
                {
                    CsConst.mySends.MqttSendDataToMqttServerForRENVETOLink(buf);
                }
                else
                {
                    CsConst.mySends.SendBufToRemote(buf, GatewaySetting.SearchIP("239.0.168.188"), 8585);
                    CsConst.mySends.SendBufToRemote(buf, GatewaySetting.SearchIP("255.255.255.255"), 8585);
                }
            
      


            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// Requests the full gateway description by MAC; the get_reply is passed to
        /// P2PGetGatewayInfoEvent and, in the byte path, also checked for a pending MAC change.
        /// </summary>
        public void GetGateWayInfoP2P()
        {
            try
            {
                DateTime timeStart = DateTime.Now;
                DateTime timeEnd = DateTime.Now;
                // 清除接收链表 
                UDPReceive.receiveQueue.Clear();


                //用于存储需要上传到网关的所有数据的内容
                GetGatewayInfo searchTosend = new GetGatewayInfo();


                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                searchTosend.objects = new DeviceMacObj();
                searchTosend.objects.device_mac = objects.device_mac;
                // The topic is built here with the dots removed from the MAC and the result
                // upper-cased, so "aa.bb.cc" becomes "AABBCC". FinalTcpSendArray's later gw_id
                // replacement then finds nothing to replace.
                string sGwid = searchTosend.objects.device_mac.Replace(".", "").ToUpper();
                String strTopic = getGatewayTopic.Replace("gw_id", sGwid);

                // 清空UDP队列信息
                FinalTcpSendArray(searchTosend, strTopic, false);

            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// Asks for the gateway's remote settings. The reply handler copies the group, project,
        /// account, home, server and connected fields and sets isGetRemote. Unlike most request
        /// methods here, it rethrows exceptions.
        /// </summary>
        public void GetGatewayRemoteInformation()
        {
            try
            {
                TopicObj searchTosend = new TopicObj();
                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();


                FinalTcpSendArray(searchTosend, getGatewayRemoteTopic, false);


                // Pauses 250 ms after sending.
                HDLUDP.TimeBetwnNext(250);

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Requests the room list; the reply replaces spacesInfo and raises GetSpaceInfoEvent.
        /// </summary>
        public void GetGateWaySpace()
        {
            try
            {
                TopicObj searchTosend = new TopicObj();
                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();


                FinalTcpSendArray(searchTosend, getRoomListTopic, false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// 读取空间绑定信息
        /// </summary>
        /// <param name="SpaceObjects"></param>
        public void GetHomeBindList(List<Spaces> SpaceObjects)
        {
            try
            {
                // A null list sends nothing. Spaces with a null uid are skipped, so a list whose
                // uids are all null still sends a request with an empty list.
                if (SpaceObjects != null)
                { 
                        getHomeBindList searchTosend = new getHomeBindList();
                        searchTosend.objects = new List<string>();
                        for (int i = 0; i < SpaceObjects.Count; i++)
                        {
                            if (SpaceObjects[i].uid != null)
                                searchTosend.objects.Add(SpaceObjects[i].uid);
                        }
                    searchTosend.id = getMessageID();
                    searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    FinalTcpSendArray(searchTosend, getRoomBindListTopic, false);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Uploads the whole room tree to room/cover/add and saves the JSON to file. When
        /// sDeviceMac matches a gateway in myAGatewayList, the gateway descriptor is rebuilt from
        /// that entry; otherwise whatever descriptor spacesInfo already holds is sent unchanged.
        /// </summary>
        public void ConfigGateWaySpace(String sDeviceMac)
        {
            try
            {
                if (spacesInfo != null)
                {
                    // Keeps the uid of the previous descriptor, because the descriptor is replaced
                    // below.
                    String gatewayUid = null;
                    if (spacesInfo.gateway != null)
                        gatewayUid = spacesInfo.gateway.uid;

                    spacesInfo.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    spacesInfo.id = getMessageID();
                    if (GateWay.myAGatewayList != null)
                    {
                        if (GateWay.myAGatewayList.Find(P => P.objects.device_mac == sDeviceMac) != null)
                        {
                            GateWay GW = GateWay.myAGatewayList.Find(p => p.objects.device_mac == sDeviceMac);
                            spacesInfo.gateway = new GatewayAiPlus();
                            // deviceType and the hardware, package and software values are fixed
                            // literals; ip, mac and name come from the matched myAGatewayList
                            // entry.
                            spacesInfo.gateway.deviceType = 0xef00;
                            spacesInfo.gateway.hwInfo = new HwInfo();
                            spacesInfo.gateway.hwInfo.brand = "ARMv7 22.8";
                            spacesInfo.gateway.hwInfo.model = "H3-sun8i";
                            spacesInfo.gateway.ip = GW.objects.ip_address;
                            spacesInfo.gateway.mac = GW.objects.ip_mac;
                            spacesInfo.gateway.name = GW.objects.device_name;
                            spacesInfo.gateway.parentId = "";

                            spacesInfo.gateway.uid = gatewayUid;
                            // parentId becomes the uid of the first space, or stays "" when there
                            // are none; spacesInfo is already known to be non-null here.
                            if (spacesInfo != null)
                            {
                                if (spacesInfo.objects != null)
                                {
                                    if (spacesInfo.objects.Count > 0)
                                        spacesInfo.gateway.parentId = spacesInfo.objects[0].uid;
                                }
                            }
                            else
                            {
                                spacesInfo.gateway.parentId = "PrjA-SLR1111";
                            }

                            spacesInfo.gateway.pkgInfo = new PkgInfo();
                            spacesInfo.gateway.pkgInfo.version = "1.0.0.1";
                            spacesInfo.gateway.swInfo = new List<SwInfo>();
                            SwInfo SwInfoTmp = new SwInfo();

                            SwInfoTmp.name = "RENVETO";
                            SwInfoTmp.ver = "V04.01U";
                            spacesInfo.gateway.swInfo.Add(SwInfoTmp);
                        }
                    }

                    // With isNeedSaveFile true the body is also written to roomcoveradd.json in
                    // the gateway's folder.
                    FinalTcpSendArray(spacesInfo, addRoomCoverTopic, true);
                }
            }
            catch
            {

            }
        }

        public void addRoomBindCover()
        {
            try
            {
                // Sends myHomeBindList back whole to room/bind/cover/add and saves it to file. A
                // success reply clears isWaitForAddResponseSuccess but raises no event.
                if (myHomeBindList.objects != null)
                {
                    myHomeBindList.id = getMessageID();
                    myHomeBindList.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    FinalTcpSendArray(myHomeBindList, addRoomBindCoverTopic, true);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 读Oid列表
        /// </summary>
        public void ReadOidDeviceList()
        {
            try
            {

                // Cleared first so that GetOidList tells whether a device list reply arrived after
                // this request.
                GetOidList = false;


                // 提交设备列表信息
                TopicObj toSend = new TopicObj();
                toSend.id = getMessageID();
                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                // The reply handler, not this method, fills OidLists; callers wait and then test
                // GetOidList or OidLists.
                FinalTcpSendArray(toSend, getDeviceListTopic, false);


              


            }
            catch (Exception ex)
            {
                // Failures are appended to the local log text and do not propagate.
                sReceiveMessageWillSaveToLocal += ex.ToString() + sSplitChar;
            }
        }

        /// <summary>
        /// 添加Oid列表
        /// </summary>
        public void AddOidList()
        {
            try
            {




                // 提交设备列表信息
                oidLists toSend = new oidLists();
                // Builds one body holding every device whose save flag is set, or every listed
                // device under CsConst.isRestore. Devices missing from OidListWhichOneNeedSave are
                // never added by this first pass.
                toSend.id = getMessageID();
                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                toSend.objects = new List<oidObject>();



                // OidLists.objects has to be non-null here; a null list throws, and the catch ends
                // the method without sending.
                for (int i = 0; i < OidLists.objects.Count; i++)
                {
                    if (OidListWhichOneNeedSave != null)
                    {
                        if (OidListWhichOneNeedSave.Find(P => P.oid == OidLists.objects[i].oid) != null)
                        {
                            if (CsConst.isRestore || OidListWhichOneNeedSave.Find(P => P.oid == OidLists.objects[i].oid).isSaveOid)
                            {
                                oidObject OneData = new oidObject();
                                OneData.oid = OidLists.objects[i].oid;
                                OneData.device_name = OidLists.objects[i].device_name;
                                OneData.device_mac = OidLists.objects[i].device_mac;
                                OneData.addresses = OidLists.objects[i].addresses;
                                OneData.driver_code = OidLists.objects[i].driver_code;
                                OneData.device_model = OidLists.objects[i].device_model;
                                toSend.objects.Add(OneData);
                            }
                        }
                    }
                }

                //进入此处代表需要传入网关的是第三方产品安全库内容，此处需要特殊处理
                if (isDownloadFormCloud)
                {
                    // The auto-address counters start again at subnet 1, device 1 for each fill.
                    iThirdPartSubNetId = 1;
                    iThirdPartDeviceId = 1;
                    // Only a gateway that reports "panel.sbk" in either type field gets the
                    // auto-fill.
                    if (objects.gatewayType  == "panel.sbk" || objects.gateway_type  == "panel.sbk")
                    {
                        
                        if (OidLists.objects == null)
                            OidLists.objects = new List<oidObject>();

                        // Each pass overwrites isAutoForPanel, so it ends up reflecting only the
                        // last device's driver_code. An empty list leaves it true, and true
                        // discards the current device list.
                        bool isAutoForPanel = true;
                        //这种情况下需要检查是否固件为非 Auto的情况
                        for (int i = 0; i < OidLists.objects.Count; i++)
                        {
                            if (OidLists.objects[i].driver_code == "auto")
                            {
                                isAutoForPanel = true;
                            }
                            else
                            {
                                isAutoForPanel = false;
                            }
                        }
                        if (isAutoForPanel)
                        {
                            OidLists.objects = new List<oidObject>();

                        }
                        // Rebuilds devices from the 28-character sids: each distinct 16-character
                        // prefix becomes an oid with driver_code "auto" and the next address. For
                        // example the first gets "0101" and the second "0102". After "01FF" the
                        // device counter passes 0xff, so the subnet becomes 2 and the device 0,
                        // and the next address is "0200".
                        if (OidLists.objects.Count == 0 && SidLists.objects.Count > 0)
                        {                            //需要自动补充
                            for (int i = 0; i < SidLists.objects.Count; i++)
                            {
                                if (SidLists.objects[i].sid.Length == 28)
                                {
                                    //说明本条sid为第三方产品的sid，需要加入到OidList的命令表中
                                    string sOidTmp = SidLists.objects[i].sid.Substring(0, 16);
                                    oidObject oidObjTmp = OidLists.objects.Find(P => P.oid == sOidTmp);
                                    if (oidObjTmp == null)
                                    {
                                        oidObjTmp = new oidObject();
                                        oidObjTmp.oid = sOidTmp;
                                        oidObjTmp.driver_code = "auto";
                                        oidObjTmp.addresses = iThirdPartSubNetId.ToString("X2") + iThirdPartDeviceId.ToString("X2");

                                        iThirdPartDeviceId++;

                                        // Device numbers 1 to 255 are used in the first subnet;
                                        // later subnets start at 0.
                                        if (iThirdPartDeviceId > 0xff)
                                        {
                                            iThirdPartSubNetId++;
                                            iThirdPartDeviceId = 0;
                                        }

                                        OidLists.objects.Add(oidObjTmp);
                                    }

                                }
                            }
                            // Every device in the rebuilt list is appended with only its oid and
                            // address, after any flagged devices already in toSend.
                            for (int i = 0; i < OidLists.objects.Count; i++)
                            {
                                oidObject oidObjTmp = new oidObject();
                                oidObjTmp.oid = OidLists.objects[i].oid;
                                oidObjTmp.addresses = OidLists.objects[i].addresses;
                                toSend.objects.Add(oidObjTmp);
                            }

                        }

                    }

                }
                // The cloud flag is cleared here whether or not the auto-fill ran.
                isDownloadFormCloud = false;



                // Nothing is sent when no device qualified; a send also saves the JSON to file and
                // then pauses 50 ms.
                if (toSend.objects.Count > 0)
                {
                    FinalTcpSendArray(toSend, addDeviceTopic, true);
                    HDLUDP.TimeBetwnNext(50);
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// Requests the function list. The reply rebuilds SidLists, resets the save flags and sends
        /// an attribute request for each sid.
        /// </summary>
        public void ReadSidDeviceList()
        {
            try
            {
                TopicObj toSend = new TopicObj();
                toSend.id = getMessageID();
                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();


                FinalTcpSendArray(toSend, getFunctionListTopic, false);

            }
            catch (Exception ex)
            {
                sReceiveMessageWillSaveToLocal += ex.ToString() + sSplitChar;
            }
        }


        /// <summary>
        /// Requests the attributes of one sid and waits 80 ms; the reply replaces that sid's
        /// attributes in SidLists.
        /// </summary>
        public void getFunctionAttributeWithSid(String sSid)
        {
            try
            {

                sidLists tosendObj = new sidLists();
                tosendObj.id = getMessageID();
                tosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                tosendObj.objects = new ObservableCollection<sidObject>();
                sidObject sid = new sidObject();
                sid.sid = sSid;
                tosendObj.objects.Add(sid);

                FinalTcpSendArray(tosendObj, getFunctionAttributeTopic, false);
                // The 80 ms pause spaces out the per-sid requests, including those sent from the
                // function list reply handler.
                HDLUDP.TimeBetwnNext(80);

            }
            catch
            {

            }
        }

        /// <summary>
        /// 读取所有SID所对应的属性
        /// </summary>
        public void ReadSidListsAttr()
        {
            // Asks again only for sids that still lack attributes, so repeated calls narrow to
            // those whose replies have not arrived. SidLists has to be non-null, because the loop
            // sits outside the try.
            for (int i = 0; i < SidLists.objects.Count; i++)
            {
                try
                {
                    if (SidLists.objects[i].attributes == null)
                        getFunctionAttributeWithSid(SidLists.objects[i].sid);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Uploads the flagged functions with their attributes in one attribute/add message and
        /// saves it to file. Under CsConst.isRestore all flagged-list functions go; with
        /// isSpeakerPanel every function goes. For a non-panel gateway with isNeedUploadAIplus, it
        /// also sends an AI_driver mapping built from every sid.
        /// </summary>
        public void AddSidFunctionList(bool isSpeakerPanel,bool isNeedUploadAIplus)
        {
            try
            {
                if (SidLists != null&& SidLists.objects != null)
                {
                    sidLists TosendObj = new sidLists();
                    TosendObj.id = getMessageID();
                    TosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    TosendObj.objects = new ObservableCollection<sidObject>();


                    bool isNeedAddSth = false;


                    for (int i = 0; i < SidLists.objects.Count; i++)
                    {
                        // isSpeakerPanel short-circuits both flag lookups, so a panel upload sends
                        // every function even when no save flags exist.
                        if (SidListWhichOneNeedSave != null|| isSpeakerPanel)
                        {
                            if((SidListWhichOneNeedSave.Find(P => P.sid == SidLists.objects[i].sid) != null) || isSpeakerPanel)
                            {
                                // For a non-panel gateway a sid without a flag entry is skipped
                                // before this test, so its Find here always has an entry.
                                if((CsConst.isRestore || SidListWhichOneNeedSave.Find(P => P.sid == SidLists.objects[i].sid).isSaveSid) || isSpeakerPanel)
                                {
                                    isNeedAddSth = true;
                                    sidObject OneData = new sidObject();
                                    OneData.sid = SidLists.objects[i].sid;
                                    OneData.omodel = SidLists.objects[i].omodel;
                                    OneData.spk = SidLists.objects[i].spk;
                                    OneData.src = SidLists.objects[i].src;
                                    OneData.name = SidLists.objects[i].name;
                                    // Icons are sent only for panels.
                                    if (isSpeakerPanel)
                                    {
                                        OneData.icon = SidLists.objects[i].icon;
                                    }
                                    // The attribute list is shared with the cached sid, not
                                    // copied.
                                    OneData.attributes = SidLists.objects[i].attributes;
                                    TosendObj.objects.Add(OneData);
                                }
                            
                            }



                        }



                    }
                    if (TosendObj.objects.Count > 0)
                    {
                        FinalTcpSendArray(TosendObj, addFunctionAttributeTopic, true);
                        HDLUDP.TimeBetwnNext(50);
                    }

                    // The extra 200 ms pause runs whether or not anything was sent, before the
                    // "nothing to add" message.
                    HDLUDP.TimeBetwnNext(200);
                    if (isNeedAddSth == false)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00014", ""));
                    }

                    if ((!isSpeakerPanel) && isNeedUploadAIplus)
                    {

                        aIplusDeviceList = new AIplusDeviceList();
                        aIplusDeviceList.type = "AI_driver";
                        aIplusDeviceList.command = "config_device";
                        aIplusDeviceList.devices = new List<AIplusDevices>();



                        // Unlike the upload above, the mapping covers every sid, flagged or not. A
                        // sid with null attributes throws, and the catch ends the method.
                        for (int i = 0; i < SidLists.objects.Count; i++)
                        {
                            AIplusDevices OneData = new AIplusDevices();
                            OneData.name = SidLists.objects[i].name;
                            OneData.uid = SidLists.objects[i].sid;
                            if (SidLists.objects[i].uids != null)
                            {
                                // parentId is the first space uid, or "PrjA-SLR1111" when the sid
                                // has no uid list; an empty uids list throws on index 0.
                                OneData.parentId = SidLists.objects[i].uids[0];
                            }
                            else
                            {
                                OneData.parentId = "PrjA-SLR1111";
                            }


                            OneData.attrs = new List<AIplusAttrs>();
                            for (int j = 0; j < SidLists.objects[i].attributes.Count; j++)
                            {
                                AIplusAttrs OneDataChild = new AIplusAttrs();
                                OneDataChild.valueType = SidLists.objects[i].attributes[j].data_type;
                                // objId numbers the attributes 1, 2, 3 in list order.
                                OneDataChild.objId = j + 1;
                                OneDataChild.name = SidLists.objects[i].attributes[j].key;
                                OneDataChild.funId = SidLists.objects[i].attributes[j].key;
                                OneDataChild.valueKey = "value";
                                OneData.attrs.Add( OneDataChild);
                            }

                            
                            aIplusDeviceList.devices.Add(OneData);
                        }

                        string JsonString = JsonConvert.SerializeObject(aIplusDeviceList, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });
                        // Sent raw through TcpSendData rather than FinalTcpSendArray, so there is
                        // no Topic/Length header and no encryption.
                        byte[] buf = Encoding.UTF8.GetBytes(JsonString);
                        TcpSendData(buf);

                    }





                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends the given sid collection unchanged to attribute/delete; null or empty input sends
        /// nothing, and SidLists is not touched.
        /// </summary>
        public void DeleteSid(ObservableCollection<sidObject> sidLists)
        {
            try
            {
                if (sidLists != null&& sidLists.Count != 0)
                {
                    sidLists TosendObj = new sidLists();
                    TosendObj.id = getMessageID();
                    TosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    TosendObj.objects = new ObservableCollection<sidObject>();
                    TosendObj.objects = sidLists;

                    FinalTcpSendArray(TosendObj, deleteFunctionAttributeTopic, false);

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes every cached sid on the gateway, then replaces SidLists with an empty sidLists
        /// whose objects is null.
        /// </summary>
        public void DeleteSid()
        {
            try
            {
                if (SidLists != null&& SidLists.objects != null)
                {
                    sidLists tosendObj = new sidLists();
                    tosendObj.id = getMessageID();
                    tosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    tosendObj.objects = new ObservableCollection<sidObject>();
                    for (int i = 0; i < SidLists.objects.Count; i++)
                    {
                        sidObject sid = new sidObject();
                        sid.sid = SidLists.objects[i].sid;
                        tosendObj.objects.Add(sid);
                    }
                    FinalTcpSendArray(tosendObj, deleteFunctionAttributeTopic, false);
                    // Later code that loops over SidLists.objects without a null test throws until
                    // a new function list is read.
                    SidLists = new sidLists();

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes every cached device, then replaces OidLists with an empty oidLists. The id
        /// reuses the current counter value without advancing it.
        /// </summary>
        public void DeleteOid()
        {
            try
            {
                if (OidLists != null&& OidLists.objects != null)
                {
                    oidLists TosendObj = new oidLists();
                    TosendObj.id = iMessageID.ToString();
                    TosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    TosendObj.objects = new List<oidObject>();
                    for (int i = 0; i < OidLists.objects.Count; i++)
                    {
                        oidObject oid = new oidObject();
                        oid.oid = OidLists.objects[i].oid;
                        TosendObj.objects.Add(oid);
                    }
                    FinalTcpSendArray(TosendObj, deleteDeviceTopic, false);

                    OidLists = new oidLists();

                    
           
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends the given device list unchanged. Count is read before the null test, so null input
        /// ends in the catch without sending.
        /// </summary>
        public void DeleteOid(List<oidObject> oidLists)
        {
            try
            {
                if (  oidLists.Count != 0 &&   oidLists != null)
                {
                    oidLists TosendObj = new oidLists();
                    TosendObj.id = iMessageID.ToString();
                    TosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    TosendObj.objects = new List<oidObject>();
                    TosendObj.objects = oidLists;

                    FinalTcpSendArray(TosendObj, deleteDeviceTopic, false);

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Uploads each scene whose save flag is set, or every scene under CsConst.isRestore, as
        /// its own scene/add message saved to file. The pause after each is 250 ms for a
        /// "panel.sbk" gateway and 100 ms otherwise. AddResponseEvent(true) fires after the loop
        /// without waiting for replies.
        /// </summary>
        public void CreatScene()
        {
            try
            {
                if (SceneLists != null && SceneLists.objects != null)
                {
                    for (int i = 0; (i < SceneLists.objects.Count); i++)
                    {
                        if (ScenesListWhichOneNeedSave != null)
                        {
                            // A scene missing from the flag list makes Find return null and throw
                            // before the isRestore test, and the catch stops the rest of the
                            // upload.
                            if (ScenesListWhichOneNeedSave.Find(P => P.sid == SceneLists.objects[i].sid).isSaveScene || CsConst.isRestore)
                            {
                                sceneLists toSend = new sceneLists();
                                toSend.id = getMessageID();
                                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                                toSend.objects = new List<sceneObj>();
                                sceneObj sendtmp = new sceneObj();
                                sendtmp.name = SceneLists.objects[i].name;
                                sendtmp.sid = SceneLists.objects[i].sid;
                                // Assigning through the setters turns a null delay into "0" and a
                                // null group into "255".
                                sendtmp.delay = SceneLists.objects[i].delay;
                                sendtmp.group = SceneLists.objects[i].group;
                                if (SceneLists.objects[i].functions != null)
                                {
                                    sendtmp.functions = SceneLists.objects[i].functions;
                                }

                                toSend.objects.Add(sendtmp);
                                // Each message's JSON is saved to scene/add's file name, so only
                                // the last scene sent stays on disk.
                                FinalTcpSendArray( toSend, addSceneTopic, true);

                                if (objects.gatewayType == "panel.sbk")
                                {
                                    HDLUDP.TimeBetwnNext(250);
                                   
                                }
                                else
                                {
                                    HDLUDP.TimeBetwnNext(100);
                                }



                                // The flag is cleared right after sending, before any reply, so a
                                // scene that failed is not resent on the next call unless it is
                                // flagged again.
                                ScenesListWhichOneNeedSave.Find(P => P.sid == SceneLists.objects[i].sid).isSaveScene = false;
                            }
                        }
                    }
                    // Raised only when SceneLists and its objects exist, and regardless of what
                    // was sent.
                    WYR_GatewayDelegateEvent.AddResponseEvent(true);
                }

            }
            catch
            {

            }
        }

        #region - 情景操作 -

        /// <summary>
        /// Requests the scene list. The reply replaces SceneLists and resets the scene save flags;
        /// on the string path a "panel.sbk" gateway also gets a scene/get for each scene.
        /// </summary>
        public void ReadSceneListWithTopic()
        {
            try
            {

                TopicObj toSend = new TopicObj();
                toSend.id = getMessageID();
                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                FinalTcpSendArray(toSend, getScenesListTopic, false);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Asks for the actions of each scene whose functions are still null, so repeated calls
        /// only ask again for the missing ones. SceneLists has to be non-null, because the loop is
        /// outside the try.
        /// </summary>
        public void ReadSceneListFunction()
        {
     
            for (int i = 0; i < SceneLists.objects.Count; i++)
            {
                try
                {
                    if (SceneLists.objects[i].functions == null)
                        readOneSceneTargetWithSid(SceneLists.objects[i].sid);
                }
                catch
                {

                }
            }
        }






        public void WriteScene(sceneObj tempNum, string sValue, int iGroupID)
        {
            try
            {


                SceneControl toSend = new SceneControl();
            
                // Uses the eight-hex-digit GetTimeSpan stamp rather than the ConvertDateTimeLong13
                // value used by the TCP requests.
                toSend.time_stamp = GetTimeSpan();
                toSend.objects = new List<SceneObJ>();
                SceneObJ tosenobj = new SceneObJ();
                if (tempNum != null)
                {

                    tosenobj.name = tempNum.name;
                    tosenobj.sid = tempNum.sid;
                    tosenobj.value = sValue;
                  

                }

                toSend.objects.Add(tosenobj);


                var jsonSerializerSettings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                string sendString = JsonConvert.SerializeObject(toSend, Newtonsoft.Json.Formatting.None, jsonSerializerSettings);
                Byte[] buf = System.Text.Encoding.UTF8.GetBytes(sendString);
                CsConst.mySends.SendBufToRemote(buf, GatewaySetting.SearchIP("239.0.168.188"), 8585);



            }
            catch
            {

            }
        }

        #endregion





        #region - 网关逻辑编程 -

        /// <summary>
        /// Requests the logic list. The reply replaces LogicResponse, raises
        /// GetGateWayLogicListEvent and resets the logic save flags.
        /// </summary>
        public void ReadLogicList()
        {
            try
            {
                TopicObj toSend = new TopicObj();
                toSend.id = getMessageID();
                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                FinalTcpSendArray(toSend, getLogicListTopic, false);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Cached logic list. Single-logic replies update entries in place by sid, and
        /// AddMenberToLogic edits entries in place before upload.
        /// </summary>
        public logicResponse LogicResponse { get; set; }



        /// <summary>
        /// Sends a logicResponse with one entry holding only the sid; the reply is merged into
        /// LogicResponse by sid and ignored if that sid is not already listed.
        /// </summary>
        public void ReadSingleLogicbySid(string sid)
        {
            try
            {
                logicResponse toSend = new logicResponse();
                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                toSend.id = getMessageID();
                toSend.objects = new List<LogicObject>();
                LogicObject temp = new LogicObject();
                temp.sid = sid;
                toSend.objects.Add(temp);
                FinalTcpSendArray(toSend, getLogicTopic, false);


            }
            catch
            {

            }
        }

        /// <summary>
        /// Uploads each flagged logic as its own logic/edit message. Before sending, the cached
        /// entry is repaired in place: a missing cycle gets type "always", and inputs and outputs
        /// with no condition or status are dropped. The edit reply raises AddResponseEvent only
        /// while isWaitForAddResponseSuccess is set.
        /// </summary>
        public void AddMenberToLogic()
        {
            try
            {
                // Nothing is sent until a logic list has been read.
                if (LogicResponse == null) return;
                if (LogicResponse.objects == null) return;
                logicResponse toSend = new logicResponse();
                for (int i = 0; i < LogicResponse.objects.Count; i++)
                {
                    if (LogicListWhichOneNeedSave != null)
                    {
                        // Only logics that appear in the flag list and are flagged are sent;
                        // CsConst.isRestore is not consulted here.
                        if (LogicListWhichOneNeedSave.Find(P => P.sid == LogicResponse.objects[i].sid) != null)
                        {
                            if (LogicListWhichOneNeedSave.Find(P => P.sid == LogicResponse.objects[i].sid).isSaveLogic)
                            {
                                // toSend is reused, but its objects list is recreated below, so
                                // each message carries exactly one logic.
                                toSend.id = getMessageID();
                                toSend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                                toSend.objects = new List<LogicObject>();

                                if (LogicResponse.objects[i] != null)
                                {
                                    if (LogicResponse.objects[i].cycle == null)
                                        LogicResponse.objects[i].cycle = new CycleObj ();
                                    if (LogicResponse.objects[i].cycle.type == null)
                                    {
                                        LogicResponse.objects[i].cycle.type = "always";
                                    }
                                    if (LogicResponse.objects[i].input != null)
                                    {
                                        for (int j = 0; j < LogicResponse.objects[i].input.Count; j++)
                                        {
                                            if (LogicResponse.objects[i].input[j] != null)
                                            {
                                                // First pass marks empty inputs as null, so the
                                                // indexes stay fixed while it scans.
                                                if (LogicResponse.objects[i].input[j].condition == null || LogicResponse.objects[i].input[j].condition.Count == 0)
                                                {
                                                    LogicResponse.objects[i].input[j] = null;
                                                }
                                            }
                                        }
                                        // The second pass removes the nulls from the end
                                        // backwards, so each RemoveAt leaves the unvisited indexes
                                        // unchanged. Example: [A with no condition, B, C with an
                                        // empty list] becomes [null, B, null]; j=3 removes index
                                        // 2, j=2 keeps B and j=1 removes index 0, leaving [B].
                                        for (int j = LogicResponse.objects[i].input.Count; j >= 0; j--)
                                        {
                                            if (j < 1)
                                                continue;

                                            if (LogicResponse.objects[i].input[j - 1] == null)
                                            {
                                                LogicResponse.objects[i].input.RemoveAt(j - 1);
                                            }
                                        }

                                    }
                                    if (LogicResponse.objects[i].output != null)
                                    {
                                        for (int j = 0; j < LogicResponse.objects[i].output.Count; j++)
                                        {
                                            if (LogicResponse.objects[i].output[j] != null)
                                            {
                                                if (LogicResponse.objects[i].output[j].status == null || LogicResponse.objects[i].output[j].status.Count == 0)
                                                {

                                                    LogicResponse.objects[i].output[j] = null;
                                                }
                                            }
                                        }
                                        // Outputs are pruned the same way, keyed on an empty or
                                        // null status list.
                                        for (int j = LogicResponse.objects[i].output.Count; j >= 0; j--)
                                        {
                                            if (j < 1)
                                                continue;

                                            if (LogicResponse.objects[i].output[j - 1] == null)
                                            {
                                                LogicResponse.objects[i].output.RemoveAt(j - 1);

                                            }
                                        }

                                    }
                                }
                                // toSend.objects holds the cached entry itself, so the enable
                                // reset below also clears it in LogicResponse.
                                toSend.objects.Add(LogicResponse.objects[i]);
                                for (int j = 0; j < toSend.objects.Count; j++)
                                {
                                    toSend.objects[j].enable = null;    //没有这个的话会导致数据错误传入板卡
                                }


                                // isNeedSaveFile is false, so logic uploads are not written to
                                // file.
                                FinalTcpSendArray(toSend, editLogicTopic, false);
                            }
                        }
                    }
                }

            }
            catch
            {

            }
        }






        #endregion

        #region - 安防编程 -
        public SecurityList SecurityLists { get; set; }

        /// <summary>
        /// Resets SecurityLists and requests the security list with a GetTimeSpan stamp and no id.
        /// The list reply makes the receive path request details for every sid, and the detail
        /// reply replaces SecurityLists and raises ReadSecurityListsEvent.
        /// </summary>
        public void ReadSecurityListOneByOne()
        {
            try
            {
                SecurityLists = new SecurityList();

                TopicObj tosenObj = new TopicObj();
                tosenObj.time_stamp = GetTimeSpan();
                string sendString = JsonConvert.SerializeObject(tosenObj);
                byte[] buf = System.Text.Encoding.UTF8.GetBytes(sendString);

                FinalTcpSendArray(tosenObj, getSecurityListTopic);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends each cached security entry as its own edit message, 100 ms apart, with sid, name,
        /// type, input and output; status and delay stay null and are therefore left out.
        /// </summary>
        public void AddMenberToSecurity()
        {
            try
            {
                if (SecurityLists != null)
                {
                    if (SecurityLists.objects != null)
                    {
                        for (int i = 0; i < SecurityLists.objects.Count; i++)
                        {
                            SecurityList OneSubObj = new SecurityList();
                            OneSubObj.time_stamp = GetTimeSpan();
                            OneSubObj.objects = new List<SecurityListObj>();

                            SecurityListObj OneOneSubObj = new SecurityListObj();
                            OneOneSubObj.sid = SecurityLists.objects[i].sid;
                            OneOneSubObj.name = SecurityLists.objects[i].name;
                            OneOneSubObj.type = SecurityLists.objects[i].type;
                            if (SecurityLists.objects[i].input != null)
                            {
                                // The new list is replaced by the cached reference straight away,
                                // so the cached input list itself is serialized.
                                OneOneSubObj.input = new List<SecurityInputWithbyPass>();
                                OneOneSubObj.input = SecurityLists.objects[i].input;
                            }
                            if (SecurityLists.objects[i].output != null)
                            {
                                OneOneSubObj.output = new List<SecurityInput>();
                                OneOneSubObj.output = SecurityLists.objects[i].output;
                            }

                            OneSubObj.objects.Add(OneOneSubObj);
                            FinalTcpSendArray(OneSubObj, editSecuritgetyTopic);
                            HDLUDP.TimeBetwnNext(100);
                        }
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Asks the gateway to remove one input or output sid from a security mode. Any
        /// sInputOrOutput other than "input" or "output" sends an object with neither list. The
        /// body goes out raw through TcpSendData, with no Topic/Length header.
        /// </summary>
        public void DeleteSecurity(int iMode, string sInputOrOutput, string sSid)
        {
            try
            {
                DeleteSecurityInputOrOutput subTosend = new DeleteSecurityInputOrOutput();
                subTosend.time_stamp = GetTimeSpan();
                subTosend.security_mode = iMode;
                subTosend.objects = new List<ObjectWithInputReational>();
                ObjectWithInputReational subObj = new ObjectWithInputReational();

                if (sInputOrOutput == "input")
                {
                    subObj.input = new List<InputWithByPass>();
                    InputWithByPass sub3Obj = new InputWithByPass();
                    sub3Obj.sid = sSid;
                    subObj.input.Add(sub3Obj);
                }
                else if (sInputOrOutput == "output")
                {
                    subObj.output = new List<SecurityOutput>();
                    SecurityOutput sub3Obj = new SecurityOutput();
                    sub3Obj.sid = sSid;
                    subObj.output.Add(sub3Obj);
                }

                subTosend.objects.Add(subObj);

                var jsonSerializerSettings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                string sendString = JsonConvert.SerializeObject(subTosend, Newtonsoft.Json.Formatting.None, jsonSerializerSettings);
                Byte[] buf = System.Text.Encoding.UTF8.GetBytes(sendString);

                TcpSendData(buf);
                // Pauses 50 ms after sending.
                HDLUDP.TimeBetwnNext(50);

            }
            catch
            {

            }
        }

        public void SecurityControl()
        {
        }
        #endregion

        #region - 读取时间   -
        /// <summary>
        /// Requests the gateway time; the reply fills myDeviceTime and raises ReadDeviceTimeEvent.
        /// </summary>
        public void ReadSysTime()
        {
            try
            {
                TopicObj searchTosend = new TopicObj();
                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                FinalTcpSendArray(searchTosend, getGatewayTimeTopic, false);


            }
            catch { }
        }
        /// <summary>
        /// Writes myDeviceTime back to time/edit; nothing is sent until a time reply has filled it.
        /// The id reuses the current counter without advancing it.
        /// </summary>
        public void SaveSysTime()
        {
            try
            {
                if (myDeviceTime != null)
                {
                    myDeviceTime.id = iMessageID.ToString();
                    myDeviceTime.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                    FinalTcpSendArray(myDeviceTime, editGatewayTimeTopic, false);


                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Requests the location; the reply fills myDeviceLocation and raises
        /// ReadDeviceLocationEvent. The id is the current counter, not advanced.
        /// </summary>
        public void ReadLocation()
        {
            try
            {
                TopicObj searchTosend = new TopicObj();
                searchTosend.id = iMessageID.ToString();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                FinalTcpSendArray(searchTosend, getGatewayLocationTopic, false);
            }
            catch { }
        }
        /// <summary>
        /// Writes myDeviceLocation back to location/edit once a location reply has filled it.
        /// </summary>
        public void SaveLocation()
        {
            try
            {
                if (myDeviceLocation != null)
                {
                    myDeviceLocation.id = iMessageID.ToString();
                    myDeviceLocation.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                    FinalTcpSendArray(myDeviceLocation, editGatewayLocationTopic, false);


                }
            }
            catch { }
        }


        #endregion

        #region - 修改Mac地址 -

        /// <summary>
        /// Sends the new MAC on mac/edit, with the optional Secret when isNeedSetSecret is true.
        /// The topic still uses the current device_mac. When the success reply arrives, the receive
        /// path takes the MAC from the reply topic and stores it in device_mac. Exceptions are not
        /// caught here.
        /// </summary>
        public void ModifyGatewayMac(String sMac, Boolean isNeedSetSecret = false, String sKey = "")
        {
            if (isNeedSetSecret)
            {
                ResetDeviceWithSecret subTosendObj = new ResetDeviceWithSecret();
                subTosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                subTosendObj.id = iMessageID.ToString();
                subTosendObj.objects = new MacWithSecret();
                subTosendObj.objects.device_mac = sMac;
                subTosendObj.objects.Secret = sKey;
                FinalTcpSendArray(subTosendObj, editGatewayMacTopic, false);
            }
            else
            {
                ResetDevice subTosendObj = new ResetDevice();
                subTosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                subTosendObj.id = iMessageID.ToString();
                subTosendObj.objects = new ResetDeviceInfo();
                subTosendObj.objects.device_mac = sMac;
                FinalTcpSendArray( subTosendObj, editGatewayMacTopic, false);
            }
        }

        /// <summary>
        /// Sends the SSID and password on wifi/set; in the byte receive path the reply shows a
        /// success or failure message box.
        /// </summary>
        public void SetSpeakerWifi(string strSsid,string strPwd)
        {
            SetSpeakerWifiInfo subTosendObj = new SetSpeakerWifiInfo();
            subTosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            subTosendObj.id = iMessageID.ToString();
            subTosendObj.ssid = strSsid;
            subTosendObj.password = strPwd;
            FinalTcpSendArray(subTosendObj, setSpeakerWifiTopic, false);
        }

        #endregion
        #endregion



        /// <summary>
        /// Opens the TCP link once: bound to CsConst.myLocalIP on a system-chosen port, with
        /// 100-second send and receive timeouts, then starts the receive loop and reports
        /// connected. An existing socket makes it return true without being checked. On failure it
        /// retries through objects.ip_address, not the ip argument. Each failing call returns
        /// false, even when a nested retry connected and left tcpClient set.
        /// </summary>
        private Boolean TcpConnect(String ip, int port = 8586)
        {
            if (ip == null || ip == "")
                return false;

            try
            {
                if (tcpClient == null)
                {
                    //远程服务器的IP和端口  
                    tcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // Binding to CsConst.myLocalIP makes the connection leave from that local
                    // address; port 0 lets the system pick the port.
                    EndPoint localEndPoint1 = new IPEndPoint(IPAddress.Parse(CsConst.myLocalIP), 0);
                    tcpClient.Bind(localEndPoint1);
                    tcpClient.SendTimeout = 100000;
                    tcpClient.ReceiveTimeout = 100000;
                    tcpClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    tcpClient.Connect(ip, port);
                    // The socket is passed as state so that ReceiveMessage can tell which socket
                    // completed.
                    tcpClient.BeginReceive(m_ReceiverByte, 0, m_ReceiverByte.Length, SocketFlags.None, ReceiveMessage, tcpClient);

                    WYR_GatewayDelegateEvent.UpdateConnectStateEvent(true);
                }
                return true;

            }
            catch (Exception)
            {
                iReConnectTimes++;
                // Gives up once more than three attempts have failed in total and reports the link
                // as down.
                if (iReConnectTimes > 3)
                {
                    WYR_GatewayDelegateEvent.UpdateConnectStateEvent(false);
                    tcpClient = null;
                    return false;
                }
                else
                {
                    tcpClient = null;
                    TcpConnect(objects.ip_address, port);
                    return false;
                }


            }
        }


        /// <summary>
        /// 收取回应指令，判断设备状态
        /// </summary>
        public void ReceiveMessage(IAsyncResult ar)
        {


            try
            {
                // Completes one asynchronous read, hands it to Gateway_receiveEvent and posts the
                // next read on the same socket. Any exception, for example from a closed socket,
                // ends the loop silently.
                Socket remote = ar.AsyncState as Socket;
                if (remote != null)
                {
                    int bytesRead = remote.EndReceive(ar);
                    // Zero bytes means the gateway closed the connection: the socket is closed,
                    // and tcpClient is cleared only if it is still this socket, so the next send
                    // reconnects.
                    if (bytesRead == 0)
                    {
                        remote.Close();
                        if (tcpClient == remote) tcpClient = null;
                        return;
                    }
                    // Processing runs on the receive callback thread before the next read is
                    // posted, so m_ReceiverByte is not overwritten while it is parsed.
                    Gateway_receiveEvent(m_ReceiverByte, bytesRead);
                }
                if (remote != null)
                {
                    remote.BeginReceive(m_ReceiverByte, 0, m_ReceiverByte.Length, SocketFlags.None,
                        ReceiveMessage, remote);
                }
            }
            catch (Exception )
            {
            }
        }

        public void TcpSendData(byte[] by)
        {
            try
            {
                // An MQTT link takes priority over TCP for every send.
                if (HDLUDP.bIsConnectedMqtt)
                {
                    CsConst.mySends.MqttSendDataToMqttServerForRENVETOLink(by);

                }
                else
                {
                    // Connects lazily. When objects is null no connection is attempted, and Send
                    // on the null socket throws into the catch.
                    if (tcpClient == null)
                    {
                        if (objects != null)
                        {
                            if (!TcpConnect(objects.ip_address))
                                return;
                        }
                    }
                    tcpClient.Send(by, by.Length, SocketFlags.None);
                }

            }
            catch (Exception )
            {
                // A failed send is not repeated; it only counts toward the reconnect limit and
                // tries to rebuild the link for the next send. After more than three failures the
                // socket is disposed and the link reported as down.
                if (iReConnectTimes > 3)
                {
                    WYR_GatewayDelegateEvent.UpdateConnectStateEvent(false);
                    if (tcpClient != null) tcpClient.Dispose();
                    tcpClient = null;
                }
                else
                {
                    iReConnectTimes++;
                    BuildConnectionWithGateway();
                }
            }

        }


        /// <summary>
        /// Gateway关闭本Gateway的连接，并结束监听此线程
        /// </summary>
        public void closeClient()
        {
            // Signals manualResetEvent, then shuts the socket down in both directions and closes
            // it; the pending read then completes, and ReceiveMessage's catch absorbs any error it
            // raises.
            try
            {
                manualResetEvent.Set();
                if (tcpClient != null)
                {
                    tcpClient.Shutdown(SocketShutdown.Both);
                    tcpClient.Close();
                    tcpClient = null;

                }
            }
            catch
            {

            }
        }



        #region - Gateway的动作接口描述 -

        /// <summary>
        /// Text of the latest TCP read. The catch in Gateway_receiveEvent and the pending-add
        /// checks read it after sHeader and sJson have been split off.
        /// </summary>
        public String sReceiveJson;

        /// <summary>
        /// A gateway reply reports success: its code is "200" or "0".
        /// </summary>
        static bool IsReplySuccess(string sJson)
        {
            // Number and string codes both pass, because Convert.ToString turns 200 into "200". A
            // reply without a code, or a null parse, gives "" and so false; invalid JSON throws to
            // the caller's catch.
            Dictionary<string, object> reply = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(sJson);
            string code = reply != null && reply.ContainsKey("code") ? Convert.ToString(reply["code"]) : "";
            return code == "200" || code == "0";
        }

        /// <summary>
        /// 处理网关返回的数据并提供给外界
        /// </summary>
        public void Gateway_receiveEvent(Byte[] sReceiveTmp,int length)
        {
            try
            {

                // length is the byte count of this read; a zero-length call returns at once.
                if (length == 0)
                {
                    return;
                }

                // The whole read decoded as UTF-8 is the text used for the header split and for
                // the "hex" and reassembly tests.
                sReceiveJson = Encoding.UTF8.GetString(sReceiveTmp, 0, length);
                // Trim removes leading and trailing whitespace, including a blank line at either
                // end, before the split.
                sReceiveJson = sReceiveJson.Trim();
                // Reply topics are matched against the MAC this instance currently holds.
                sTopicId = objects.device_mac;
                bool isReceiveAYnFiled = false;
                // A complete frame splits into exactly two non-empty parts:
                // "Topic:<topic>\r\nLength:<n>" and the body. Anything else, such as a partial
                // frame or several frames in one read, skips this block and goes to the reassembly
                // code further down.
                List<string> SubToList = sReceiveJson.Split(new[] { sSplitChar }, StringSplitOptions.None).ToList();
                SubToList = SubToList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                if (SubToList.Count == 2)
                {
                   
                    isReceiveAYnFiled = true;
                    string sHeader = SubToList[0];

                    // Because a reply topic contains its request topic, this recognises the answer
                    // to the last FinalTcpSendArray request.
                    if (sHeader.Contains(sCurrentTopic))
                    {
                        isNeedReSend = false;
                    }
                    string sJson = SubToList[1];
                    int iBlockLength = 0;
                    List<string> sHeaderList = sHeader.Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();
                    sHeaderList = sHeaderList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                    // The second header line is "Length:<n>"; for example "Length:42" gives
                    // iBlockLength 42.
                    if (sHeaderList.Count > 1)
                    {
                        if (sHeaderList[1].Contains(':'))
                        {
                            iBlockLength = Convert.ToInt32(sHeaderList[1].Split(':')[1]);
                        }
                    }
                    if (iBlockLength > 0)
                    {
                        //因iBlockLength > 0 说明需要进行解密：
                        byte[] beforByte = Encoding.UTF8.GetBytes(sHeader);
                        // Re-reads the body from the raw bytes after the header and its
                        // four-character blank line, taking exactly iBlockLength bytes, so the
                        // body is cut by byte count rather than by the text split.
                        sJson = Encoding.UTF8.GetString(sReceiveTmp, sHeader.Length + 4, iBlockLength);

                        // Search replies are never decrypted; every other framed body is decrypted
                        // with CsConst.sLinkLocalPassword once that password is known.
                        if (sHeader.Contains("/custom/gateway/search_reply"))
                        {
                            isNeedDesencrypt = false;
                        }
                        else
                        {
                            isNeedDesencrypt = true;
                        }
                        if (CsConst.isGetCurrentLinkGatewayPassword && isNeedDesencrypt)
                        {
                            byte[] need_convert_array = new byte[iBlockLength];
                            Array.Copy(sReceiveTmp, sHeader.Length + 4, need_convert_array, 0, iBlockLength);
                            sJson = Encoding.UTF8.GetString(RenvetoMqtt.AesDecryptByte(need_convert_array, CsConst.sLinkLocalPassword));
                        }
                    }

                    // With link capture on, the decoded frame is queued on CsConst.MyQueneLink.
                    if (CsConst.MyBlnCaptureLink)
                    {
              
                        CsConst.MyQueneLink.Enqueue(sHeader + sSplitChar + sJson + "\r\n");
                    }
                    //处理场景返回
                    if (sHeader.Contains(getScenesListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // A failed parse throws into the catch below, which then treats the whole
                        // read as a fragment.
                        SceneLists = serializer.Deserialize<sceneLists>(sJson);


                        // The event fires before the save flags are rebuilt and carries
                        // GetOidList, not a scene result.
                        WYR_GatewayDelegateEvent.GetSceneInfoEvent(GetOidList);

                        // Every list reload resets all scene save flags to false.
                        ScenesListWhichOneNeedSave = new List<SceneListWhichNeedSave>();
                        if (SceneLists != null)
                        {
                            if (SceneLists.objects != null)
                            {
                                for (int i = 0; i < SceneLists.objects.Count; i++)
                                {
                                    SceneListWhichNeedSave SceneTmp = new SceneListWhichNeedSave();
                                    SceneTmp.sid = SceneLists.objects[i].sid;
                                    SceneTmp.isSaveScene = false;
                                    ScenesListWhichOneNeedSave.Add(SceneTmp);
                                }
                            }

                        }


                    }
                    else if (sHeader.Contains(getSceneResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        //表示此条信息为 读场景的单独响应，需要更新列表中的场景内容
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Rebuilds the functions of the scene named by the reply's first entry;
                        // replies for scenes not in SceneLists are ignored. The status entries are
                        // the deserialized objects themselves, not copies.
                        sceneLists SceneResponseTmp = serializer.Deserialize<sceneLists>(sJson);
                        if (SceneLists != null && SceneLists.objects != null && SceneResponseTmp != null && SceneResponseTmp.objects != null)
                        {
                            if (SceneResponseTmp.objects.Count > 0)
                            {
                                if (SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid) != null)
                                {
                                    int SceneIndex = SceneLists.objects.IndexOf(SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid));
                                    SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid).functions = new List<FuncObj>();
                                    for (int i = 0; i < SceneResponseTmp.objects[0].functions.Count; i++)
                                    {
                                        FuncObj TmpFuncObj = new FuncObj();
                                        TmpFuncObj.sid = SceneResponseTmp.objects[0].functions[i].sid;
                                        TmpFuncObj.delay = SceneResponseTmp.objects[0].functions[i].delay;
                                        TmpFuncObj.status = new List<statusObj>();
                                        for (int j = 0; j < SceneResponseTmp.objects[0].functions[i].status.Count; j++)
                                        {
                                            statusObj StatusObjtmp = new statusObj();
                                            StatusObjtmp = SceneResponseTmp.objects[0].functions[i].status[j];
                                            TmpFuncObj.status.Add(StatusObjtmp);
                                        }
                                        SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid).functions.Add(TmpFuncObj);
                                    }

                                }
                            }
                        }
                    }
                    #region -行为响应-
                    else if (sHeader.Contains(addSceneResponseTopic.Replace("gw_id", sTopicId)))
                    {
                    }
                    else if (sHeader.Contains(editSceneResponseTopic.Replace("gw_id", sTopicId)))
                    {
                    }
                    else if (sHeader.Contains(deleteSceneResponseTopic.Replace("gw_id", sTopicId)))
                    {
                    }
                    else if (sHeader.Contains(getDeviceListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Replaces OidLists, sets GetOidList and raises UpdateOidGatewayEvent
                        // before rebuilding the save flags, all false.
                        OidLists = serializer.Deserialize<oidLists>(sJson);
                        GetOidList = true;
                        WYR_GatewayDelegateEvent.UpdateOidGatewayEvent(GetOidList);

                        OidListWhichOneNeedSave = new List<OidListWhichNeedSave>();
                        if (OidLists != null)
                        {
                            if (OidLists.objects != null)
                            {
                                for (int i = 0; i < OidLists.objects.Count; i++)
                                {
                                    OidListWhichNeedSave OidTmpData = new OidListWhichNeedSave();
                                    OidTmpData.oid = OidLists.objects[i].oid;
                                    OidTmpData.isSaveOid = false;

                                    OidListWhichOneNeedSave.Add(OidTmpData);
                                }
                            }
                        }


                    }
                    #endregion -行为响应-

                    #region -Sid地址下的属性设置响应-
                    else if (sHeader.Contains(getFunctionListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Rebuilds SidLists grouped by device: sids are grouped by their
                        // 16-character prefix in first-seen order. Every sid then gets a false
                        // save flag and an attribute request, 10 ms apart, so handling this reply
                        // sends one request per sid from the receive thread.
                        sidLists Responsetmp = serializer.Deserialize<sidLists>(sJson);
                        SidLists = new sidLists();
                        SidLists.objects = new ObservableCollection<sidObject>();//清楚SidLists里的所有数据
                        List<string> sOids = new List<string>();//存储Oid
                        for (int i = 0; i < Responsetmp.objects.Count; i++)
                        {
                            string sOidObjTmp = Responsetmp.objects[i].sid.Substring(0, 16);
                            if (!(sOids.Contains(sOidObjTmp)))
                            {
                                sOids.Add(sOidObjTmp);
                            }
                        }

                        if (sOids.Count > 0)
                        {
                            sOids.ToList().Sort(delegate (string x, string y) { return -y.CompareTo(x); });
                        }
                        for (int i = 0; i < sOids.Count; i++)
                        {
                            // Collects the sids of one device from the reply.
                            List<sidObject> tmpList = Responsetmp.objects.ToList().Where(p => p.sid.Substring(0, 16) == sOids[i]).ToList();
                            if (tmpList != null)
                            {
                                if (tmpList.Count > 0)
                                {
                                    string ssid = tmpList[0].sid.Substring(20, 4);
                                    // -y.CompareTo(x) has the same sign as x.CompareTo(y), so the
                                    // order is ascending; for example "0002" sorts before "0010".
                                    tmpList.Sort(delegate (sidObject x, sidObject y) { return -y.sid.Substring(20, 4).CompareTo(x.sid.Substring(20, 4)); });
                                }
                            }
                            for (int j = 0; j < tmpList.Count; j++)
                            {
                                SidLists.objects.Add(tmpList[j]);
                            }
                        }

                        WYR_GatewayDelegateEvent.UpdateSidGatewayEvent(GetOidList);

                        SidListWhichOneNeedSave = new List<SidListWhichNeedSave>();
                        if (SidLists != null)
                        {
                            if (SidLists.objects != null)
                            {
                                for (int i = 0; i < SidLists.objects.Count; i++)
                                {
                                    SidListWhichNeedSave OidTmpData = new SidListWhichNeedSave();
                                    OidTmpData.sid = SidLists.objects[i].sid;
                                    OidTmpData.isSaveSid = false;

                                    SidListWhichOneNeedSave.Add(OidTmpData);
                                    getFunctionAttributeWithSid(SidLists.objects[i].sid);

                                    HDLUDP.TimeBetwnNext(10);
                                }
                            }
                        }

                    }
                    else if (sHeader.Contains(getFunctionAttributeResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        isWaitReadSidFunction = false;
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Copies attributes for each returned sid found in SidLists; a returned
                        // entry with null attributes leaves the cached ones. Because ToList copies
                        // only the list, assigning on the found element updates the shared
                        // sidObject.
                        sidLists SidListsTmp = serializer.Deserialize<sidLists>(sJson);
                        if (SidLists.objects != null && SidLists.objects.Count > 0)
                        {
                            if (SidListsTmp.objects.Count > 0)
                            {

                                for (int iS = 0; iS < SidListsTmp.objects.Count; iS++)
                                {
                                    if (SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid) != null)
                                    {
                                        if (SidListsTmp.objects[iS].attributes != null)
                                        {
                                            if (SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid).attributes == null)
                                            {
                                                SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid).attributes = new List<Function>();
                                            }
                                            SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid).attributes = SidListsTmp.objects[iS].attributes;
                                        }

                                    }

                                }

                            }
                        }
                    }
                    #endregion -Sid地址下的属性设置响应-
                    #region -系统时间设置响应-
                    else if (sHeader.Contains(getGatewayTimeResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Replaces myDeviceTime; the event fires only for a non-null parse.
                        myDeviceTime = serializer.Deserialize<DeviceTime>(sJson);

                        if (myDeviceTime != null)
                        {
                            WYR_GatewayDelegateEvent.ReadDeviceTimeEvent(true);
                        }


                    }
                    #endregion -系统时间设置响应-
                    #region -系统地址时间设置响应-
                    else if (sHeader.Contains(getGatewayLocationResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        myDeviceLocation = serializer.Deserialize<DeviceLocation>(sJson);

                        if (myDeviceLocation != null)
                        {
                            WYR_GatewayDelegateEvent.ReadDeviceLocationEvent(true);
                        }


                    }
                    #endregion -系统地址时间设置响应-
                    #region -逻辑编程响应-
                    else if (sHeader.Contains(getLogicListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Replaces LogicResponse and raises the event before the save flags are
                        // rebuilt, all false.
                        LogicResponse = serializer.Deserialize<logicResponse>(sJson);

                        WYR_GatewayDelegateEvent.GetGateWayLogicListEvent(true);

                        LogicListWhichOneNeedSave = new List<LogicListWhichNeedSave>();
                        if (LogicResponse != null)
                        {
                            if (LogicResponse.objects != null)
                            {
                                for (int i = 0; i < LogicResponse.objects.Count; i++)
                                {
                                    LogicListWhichNeedSave LogicTmpData = new LogicListWhichNeedSave();
                                    LogicTmpData.sid = LogicResponse.objects[i].sid;
                                    LogicTmpData.isSaveLogic = false;

                                    LogicListWhichOneNeedSave.Add(LogicTmpData);
                                }
                            }
                        }






                    }
                    #endregion -逻辑编程响应-
                    #region - 安防编程响应 -
                    else if (sHeader.Contains(getSecurityListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Raises no event itself; it asks for the details of every listed sid on
                        // security/get, and that reply raises ReadSecurityListsEvent.
                        SecurityLists = serializer.Deserialize<SecurityList>(sJson);

                        if (SecurityLists != null)
                        {
                            if (SecurityLists.objects != null)
                            {
                                if (SecurityLists != null)
                                {
                                    if (SecurityLists.objects != null)
                                    {
                                        SecurityList SecurityLstTemp = new SecurityList();
                                        SecurityLstTemp.id = getMessageID();
                                        SecurityLstTemp.time_stamp = GetTimeSpan();
                                        SecurityLstTemp.objects = new List<SecurityListObj>();
                                        for (int i = 0; i < SecurityLists.objects.Count; i++)
                                        {
                                            SecurityListObj subTemp = new SecurityListObj();
                                            subTemp.sid = SecurityLists.objects[i].sid;
                                            SecurityLstTemp.objects.Add(subTemp);
                                        }

                                        // Sent from the receive thread, so it replaces
                                        // sCurrentTopic and isNeedReSend like any other request.
                                        FinalTcpSendArray(SecurityLstTemp, getSecurityTopic, false);

                                    }
                                }
                            }
                        }


                    }
                    else if (sHeader.Contains(getSecurityResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // The detail reply replaces the list wholesale.
                        SecurityLists = serializer.Deserialize<SecurityList>(sJson);

                        WYR_GatewayDelegateEvent.ReadSecurityListsEvent(true);

                    }
                    else if (sHeader.Contains(getLogicResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        //表示此条信息为 读单条逻辑的一个响应
                        JavaScriptSerializer serializer = new JavaScriptSerializer();

                        logicResponse LogicResponseTmp = new logicResponse();
                        // Copies the detail fields of each returned logic onto the cached entry
                        // with the same sid; entries not already in LogicResponse are ignored, so
                        // the list has to be read first.
                        LogicResponseTmp = serializer.Deserialize<logicResponse>(sJson);

                        if (LogicResponse != null && LogicResponse.objects != null && LogicResponseTmp != null && LogicResponseTmp.objects != null)
                        {
                            for (int i = 0; i < LogicResponseTmp.objects.Count; i++)
                            {
                                if (LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid) != null)
                                {
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).relation = LogicResponseTmp.objects[i].relation;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).input = LogicResponseTmp.objects[i].input;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).output = LogicResponseTmp.objects[i].output;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).output_delay = LogicResponseTmp.objects[i].output_delay;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).cycle = LogicResponseTmp.objects[i].cycle;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).name = LogicResponseTmp.objects[i].name;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).notice = LogicResponseTmp.objects[i].notice;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).enable = LogicResponseTmp.objects[i].enable;
                                    LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).value = LogicResponseTmp.objects[i].value;
                                }
                            }
                        }
                    }
                    else if (sHeader.Contains(getGatewayRemoteResponseTopic.Replace("gw_id", sTopicId)))
                    {

                        sJson = sJson.Trim();
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        GateWay remotetmp = new GateWay();
                        // Copies six remote fields into the myAGatewayList entry and into this
                        // instance's objects when their MAC or gatewayId equals sTopicId.
                        // isGetRemote is set even when the reply has no objects.
                        remotetmp = serializer.Deserialize<GateWay>(sJson);
                        isGetRemote = true;
                        if (remotetmp != null && remotetmp.objects != null)
                        {
                            GateWay GWtmp = GateWay.myAGatewayList.Find(P =>
                                P.objects.device_mac == sTopicId || P.objects.gatewayId == sTopicId);
                            if (GWtmp != null)
                            {
                                GWtmp.objects.group_name = remotetmp.objects.group_name;
                                GWtmp.objects.project_name = remotetmp.objects.project_name;
                                GWtmp.objects.user_account = remotetmp.objects.user_account;
                                GWtmp.objects.homeId = remotetmp.objects.homeId;
                                GWtmp.objects.server_addr = remotetmp.objects.server_addr;
                                GWtmp.objects.connected = remotetmp.objects.connected;
                            }
                            if (objects.device_mac == sTopicId ||
                                objects.gatewayId == sTopicId)
                            {
                                objects.group_name = remotetmp.objects.group_name;
                                objects.project_name = remotetmp.objects.project_name;
                                objects.user_account = remotetmp.objects.user_account;
                                objects.homeId = remotetmp.objects.homeId;
                                objects.server_addr = remotetmp.objects.server_addr;
                                objects.connected = remotetmp.objects.connected;
                            }
                        }
                        // Pauses 100 ms on the receive thread before returning.
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else if (sHeader.Contains(getRoomListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer seria = new JavaScriptSerializer();
                        // Replaced wholesale; a failed parse leaves spacesInfo null, and
                        // ConfigGateWaySpace then sends nothing.
                        spacesInfo = null;
                        spacesInfo = seria.Deserialize<SpacesInfo>(sJson);

                        WYR_GatewayDelegateEvent.GetSpaceInfoEvent(GetOidList);
                    }
                    else if (sHeader.Contains(getRoomBindListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer seria = new JavaScriptSerializer();
                        // If the parse fails, myHomeBindList stays the new empty list created
                        // here.
                        myHomeBindList = new HomeBindList();
                        myHomeBindList = seria.Deserialize<HomeBindList>(sJson);

                    }
                    else if (sHeader.Contains(addRoomCoverResponseTopic.Replace("gw_id", sTopicId)) || sHeader.Contains(editLogicResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        // These replies report only while a caller waits: the flag is cleared
                        // first, then AddResponseEvent carries IsReplySuccess's result.
                        if (isWaitForAddResponseSuccess)
                        {
                            isWaitForAddResponseSuccess = false;
                            if (IsReplySuccess(sJson))
                            {
                                WYR_GatewayDelegateEvent.AddResponseEvent(true);

                            }
                            else
                            {
                                WYR_GatewayDelegateEvent.AddResponseEvent(false);

                            }
                        }
                    }
                    else if (sHeader.Contains("/custom/gateway/mac/edit_reply"))
                    {
                        // On success, records the MAC change for the re-read check; when
                        // isNeedShowEditSuccess and CsConst.isInitial are both set, it shows the
                        // notice once and clears isInitial.
                        if (IsReplySuccess(sJson))
                        {
                            CsConst.isModifyMacSuccess = true;
                            if (isNeedShowEditSuccess)
                            {
                                if (CsConst.isInitial)
                                {
                                    CsConst.isInitial = false;
                                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99465", ""));

                                }
                                else
                                {
                                }
                            }

                            // "Topic:/user/<mac>/custom/gateway/mac/edit_reply\r\nLength:<n>"
                            // splits on '/' into seven parts with the MAC at index 2. That MAC
                            // becomes device_mac, so later topics use the MAC the gateway reports.
                            string[] arrmacgetTopic = sHeader.Split('/');
                            if (arrmacgetTopic.Length == 7)
                                objects.device_mac = arrmacgetTopic[2];
                        }


                    }
                    else if (sHeader.Contains(setGatewayDriverLicenseReplyTopic.Replace("gw_id", sTopicId)))
                    {
                        // Uses a plain substring test rather than IsReplySuccess, so any body
                        // containing "200" or a 0 digit takes the success branch.
                        if (sJson.Contains("200") || sJson.Contains("0"))
                        {
                            WYR_GatewayDelegateEvent.AddResponseEvent(true);

                        }
                        else
                        {
                            WYR_GatewayDelegateEvent.AddResponseEvent(false);

                        }
                    }
                    else if (sHeader.Contains("/custom/gateway/get_reply"))
                    {
                        // After a MAC change, the first get_reply whose body contains
                        // CsConst.strMacCurrentModify (compared case-insensitively) confirms that
                        // the gateway now reports the new MAC.
                        if (CsConst.isModifyMacSuccess&&(!CsConst.isModifyMacSuccessAndRereadInfoSuccess))
                        {
                            if (sJson.ToUpper().Contains(CsConst.strMacCurrentModify.ToUpper()))
                            {
                                CsConst.isModifyMacSuccessAndRereadInfoSuccess = true;
                            }
                        }
                        // Every get_reply body is passed on, whether or not it confirmed a MAC
                        // change.
                        WYR_GatewayDelegateEvent.P2PGetGatewayInfoEvent(sJson);
                    }
                    else if (sHeader.Contains(editGatewayRemoteResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        // Success shows one message, a body containing "100" shows another, and
                        // anything else shows nothing.
                        if (IsReplySuccess(sJson))
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00015", ""));
                        }
                        else if (sJson.Contains("100"))
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00016", ""));
                        }

                    }
                    else if (sHeader.Contains(searchGatewayResponseTopic))
                    {
                        // Matched without a MAC, because search topics carry "all"; the body goes
                        // to GroupSearchGatewayEvent.
                        WYR_GatewayDelegateEvent.GroupSearchGatewayEvent(sJson);
                    }
                    else if (sHeader.Contains("write_response") && sHeader.Contains("remote"))
                    {
                        // Any header containing both "write_response" and "remote" counts as
                        // success.
                        WYR_GatewayDelegateEvent.AddResponseEvent(true);
                    }

                    else if (sHeader.Contains(getGatewayBasicResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer seria = new JavaScriptSerializer();
                        // Replaces mySpeakerbasicInfo, which UploadDimmerInfosToBuffer later sends
                        // back.
                        mySpeakerbasicInfo = seria.Deserialize<SpeakerBasicInfo>(sJson);

                    }
                    else if (sHeader.Contains(readDriverconfigResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        sJson = sJson.Trim();
                        JavaScriptSerializer seria = new JavaScriptSerializer();
                        // Parsed according to the selector set by the read request that was sent
                        // last.
                        if (iCurrentReadDriverConfig == 1)
                        {
                            iCurrentReadDriverConfig = 0;
                            myAddDeviceDBAirCircuitBreaker = seria.Deserialize<AddDeviceDBAirCircuitBreaker>(sJson);
                        }
                        else if (iCurrentReadDriverConfig == 2)
                        {
                            iCurrentReadDriverConfig = 0;
                            myAddDeviceDBToGWDriverBus = seria.Deserialize<AddDeviceDBBUS>(sJson);
                        }
                        else
                        {
                            try
                            {
                                AddDeviceDBAIPlus AIplusTmp = seria.Deserialize<AddDeviceDBAIPlus>(sJson);
                                // A null objects throws here; the catch below then marks the AI+
                                // info for saving, as it does for an empty projectId.
                                if (AIplusTmp.objects.projectId == null || AIplusTmp.objects.projectId == "")
                                {
                                    myAddDeviceDBToGWDriverAiPlus.isSaveAddDeviceDBAIPlusInfo = true;
                                }
                                else
                                {
                                    myAddDeviceDBToGWDriverAiPlus.objects.projectId = AIplusTmp.objects.projectId;
                                    myAddDeviceDBToGWDriverAiPlus.objects.roomUuid = AIplusTmp.objects.roomUuid;
                                    // Fires only when a projectId was found and copied.
                                    WYR_GatewayDelegateEvent.ReadAiplusProjectIdEvent(true);
                                    myAddDeviceDBToGWDriverAiPlus.isSaveAddDeviceDBAIPlusInfo = false;
                                }


                            }
                            catch
                            {
                                myAddDeviceDBToGWDriverAiPlus.isSaveAddDeviceDBAIPlusInfo = true;
                            }
                        }
                    }
                    else if (sHeader.Contains("custom/wifi/set_reply"))
                    {
                        if (IsReplySuccess(sJson))
                        {
                            // Only IsReplySuccess decides which box is shown.
                            MessageBox.Show("wifi设置成功");
                        }
                        else
                        {
                            MessageBox.Show("wifi设置失败");
                        }
                      }
                    #endregion - 安防编程响应 -

                    // Second dispatch: while a caller waits on an add, the same header is also
                    // checked against the add-style replies, independent of the branch taken
                    // above.
                    if (isWaitForAddResponseSuccess)
                    {
                        #region - 等待控制命令的下发结果 -

                        // In this overload both outcomes clear the wait flag before reporting.
                        if (sHeader.Contains(addFunctionAttributeResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            if (IsReplySuccess(sJson))
                            {
                                isWaitForAddResponseSuccess = false;
                                WYR_GatewayDelegateEvent.AddResponseEvent(true);

                            }
                            else
                            {
                                isWaitForAddResponseSuccess = false;
                                WYR_GatewayDelegateEvent.AddResponseEvent(false);

                            }

                        }
                        else if (sHeader.Contains(addRoomBindCoverResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            // The room bind reply clears the wait flag only on success; no event
                            // fires, and a failure leaves the flag set.
                            if (IsReplySuccess(sJson))
                            {
                                isWaitForAddResponseSuccess = false;
                            }
                            else
                            {
                            }

                        }
                        else if ((sReceiveJson.Contains("add_member_respond") || sReceiveJson.Contains("add_member_response")) && sReceiveJson.Contains("scene") &&
                            sReceiveJson.Contains("failure"))
                        {
                            WYR_GatewayDelegateEvent.AddResponseEvent(false);
                        }
                        else if (sReceiveJson.Contains("add_response") && sReceiveJson.Contains("logic") &&
                            sReceiveJson.Contains("success"))
                        {
                            isWaitForAddResponseSuccess = false;
                            WYR_GatewayDelegateEvent.AddResponseEvent(true);
                        }
                        else if (sReceiveJson.Contains("write_response") && sReceiveJson.Contains("space") && sReceiveJson.Contains("success"))
                        {
                            isWaitForAddResponseSuccess = false;
                            WYR_GatewayDelegateEvent.AddResponseEvent(true);
                        }
                        else if (sReceiveJson.Contains("write_response") && sReceiveJson.Contains("space") && (!sReceiveJson.Contains("success")))
                        {
                            WYR_GatewayDelegateEvent.AddResponseEvent(false);
                        }
                        #endregion
                    }
                }

                // Binary frames: any read whose text contains "hex" has its first three bytes
                // checked against the marker. Layout: bytes 0-2 marker, 3-4 fixed, 5-6 command,
                // 7-10 the big-endian length of everything after byte 10, then the payload from
                // byte 11.
                if (sReceiveJson.Contains("hex"))
                {
                    #region -升级固件下载驱动-
                    // inByte is a copy of exactly this read, so an index past length throws into
                    // the catch.
                    Byte[] inByte = new byte[length];
                    if (sReceiveTmp[0] == 0x68 && sReceiveTmp[1] == 0x65 && sReceiveTmp[2] == 0x78)
                    {
                        //表示收到的内容为hex开头的内容
                        Array.Copy(sReceiveTmp, 0, inByte, 0, length);
                        if (isWaitForResponseSuccessOrFalse)
                        {
                            if (inByte[11] == iParam1 / 256 && inByte[12] == iParam1 % 256)
                            {
                                isWaitForResponseSuccessOrFalse = false;
                            }
                        }

                        if (inByte[5] == 0x01 && inByte[6] == 0x02)
                        {
                            //读驱动列表回应
                            int iJsonLength = inByte[7] * 16 * 16 * 16 * 16 * 16 * 16 + inByte[8] * 16 * 16 * 16 * 16 + inByte[9] * 16 * 16 + inByte[10];
                            if (iJsonLength < 9 || iJsonLength > length - 11) return;
                            Byte[] incomepacket = new byte[iJsonLength - 9];

                            Array.Copy(inByte, 12, incomepacket, 0, iJsonLength - 9);
                            String changetemp = System.Text.Encoding.ASCII.GetString(incomepacket);

                            Byte[] incomepacket1 = new byte[iJsonLength - 1];

                            // The payload from byte 12, iJsonLength - 1 bytes long, is decoded as
                            // ASCII for the record split.
                            Array.Copy(inByte, 12, incomepacket1, 0, iJsonLength - 1);
                            String changetemp1 = System.Text.Encoding.ASCII.GetString(incomepacket1);


                            // Records are separated by blank lines; each record's lines give name,
                            // version, code and status in that order.
                            List<string> SendtoList = changetemp1.Split(new[] { "\r\n\r\n" }, StringSplitOptions.None).ToList();
                            SendtoList = SendtoList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                            for (int i = 0; i < SendtoList.Count; i++)
                            {
                                List<string> SendtoList1 = SendtoList[i].Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();
                                SendtoList1 = SendtoList1.Where(s => !string.IsNullOrEmpty(s)).ToList();
                                if (SendtoList1.Count >= 4)
                                {
                                    //SendtoList1 [3] 的第一位表示驱动可用状态 01 代表启用   02 代表禁用  SendtoList1 [3] 的第二位表示驱动升级状态 00表示没有任何升级动作 01 表示正在升级  02升级失败（驱动加载失败）
                                    //03升级成功，驱动运行， 04需要安装授权
                                    string sDriverName = SendtoList1[0];
                                    string sDriverVersion = SendtoList1[1];
                                    string sDriverCode = SendtoList1[2];
                                    Boolean sDriverEnable = false;


                                    int sDriverState = 0;

                                    // The status line's first character gives the enabled flag
                                    // (U+0001 means enabled, anything else disabled); its second
                                    // character, when present, gives a state of 0-4, and any other
                                    // value leaves 0.
                                    string strSate1 = SendtoList1[3].Substring(0, 1);

                                    if (strSate1 == "\u0001")
                                    {
                                        sDriverEnable = true;
                                    }
                                    else
                                    {
                                        sDriverEnable = false;
                                    }
                                    if (SendtoList1[3].Length > 1)
                                    {
                                        string strSate2 = SendtoList1[3].Substring(1, 1);

                                        if (strSate2 == "\u0000")
                                        {
                                            sDriverState = 0;
                                        }
                                        else if (strSate2 == "\u0001")
                                        {
                                            sDriverState = 1;
                                        }
                                        else if (strSate2 == "\u0002")
                                        {
                                            sDriverState = 2;
                                        }
                                        else if (strSate2 == "\u0003")
                                        {
                                            sDriverState = 3;
                                        }
                                        else if (strSate2 == "\u0004")
                                        {
                                            sDriverState = 4;
                                        }

                                    }
                                    DriverNameAndCode subSend = new DriverNameAndCode();
                                    subSend.DriverCode = sDriverCode;
                                    
                                    subSend.DriverName = sDriverName;
                                    subSend.DriverEnable = sDriverEnable;
                                    subSend.DriverState = sDriverState;
                                    
                                    subSend.DriverVersion = sDriverVersion;
                                    if (myDriversNameAndCode == null) myDriversNameAndCode = new List<DriverNameAndCode>();

                                    // Drivers already listed by code are skipped, so a repeated
                                    // list read keeps the first entries unchanged.
                                    if (myDriversNameAndCode.Find(P => P.DriverCode == sDriverCode) == null)
                                    {
                                        
                                        myDriversNameAndCode.Add(subSend);
                                    }

                                }
                            }



                            // Raised once per list reply, after all records are parsed.
                            WYR_GatewayDelegateEvent.ReadDriversNameAndCodeEvent(true);

                        }
                        else if (inByte[5] == 0x01 && inByte[6] == 0x04)
                        {
                            //添加驱动时主路由器回应此条命令

                            //包总数
                            iPacketNum = inByte[11] * 16 * 16 + inByte[12];
                            iMaxSendByteOnce = inByte[13];
                        }
                        else if (inByte[5] == 0x01 && inByte[6] == 0x05)
                        {
                            //网关在收到驱动数据包后回应此条命令
                            //驱动包传送成功
                            if (inByte[11] == 0x73 && inByte[12] == 0x75 && inByte[13] == 0x63 && inByte[14] == 0x63 && inByte[15] == 0x65 &&
                                inByte[16] == 0x73 && inByte[17] == 0x73)
                            {
                                //驱动安装成功驱动需要复位
                                if (inByte.Length > 18)
                                {
                                    if (inByte[18] == 0x72 && inByte[19] == 0x65 && inByte[20] == 0x62 && inByte[21] == 0x6F && inByte[22] == 0x6F && inByte[23] == 0x74)
                                    {
                                        WYR_GatewayDelegateEvent.InstallDriverEvent(1);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00001", "") + CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00006", ""));

                                    WYR_GatewayDelegateEvent.InstallDriverEvent(2);
                                }

                            }
                            else if (inByte[11] == 0x66 && inByte[12] == 0x61 && inByte[13] == 0x69 && inByte[14] == 0x6C && inByte[15] == 0x65 &&
                                inByte[16] == 0x64)
                            {
                                //驱动安装失败
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00001", "") + CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00005", ""));
                            }

                            // A request that arrives while a packet is still being sent is
                            // dropped.
                            if (isDealWithPacketData) return;
                            // The wanted packet number is big-endian in bytes 11-12; for example
                            // 00 05 asks for packet 5.
                            ithisAskPacketNum = inByte[11] * 16 * 16 + inByte[12];
                            SendPacket(inByte[11], inByte[12]);
                        }
                        else if (inByte[5] == 0x01 && inByte[6] == 0x08)
                        {
                            //网关在收到删除驱动命令后回复此消息
                            if (inByte[11] == 0x66 && inByte[12] == 0x61 && inByte[13] == 0x69 && inByte[14] == 0x6C && inByte[15] == 0x65 &&
                                inByte[16] == 0x64)
                            {//删除失败
                                // Only the failure pattern produces a message; other delete
                                // replies are silent.
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "02077", ""));
                            }
                        }
                        else if (inByte[5] == 0x01 && inByte[6] == 0x0A)
                        {
                            //网关在收到禁用驱动后需要回复此条消息
                            if (inByte[11] == 0x73 && inByte[12] == 0x75 && inByte[13] == 0x63 && inByte[14] == 0x63 && inByte[15] == 0x65 &&
                                inByte[16] == 0x73 && inByte[17] == 0x73)
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00001", "") + CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00009", ""));
                            }
                            else if (inByte[11] == 0x66 && inByte[12] == 0x61 && inByte[13] == 0x69 && inByte[14] == 0x6C && inByte[15] == 0x65 &&
                                inByte[16] == 0x64)
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00001", "") + CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00010", ""));
                            }
                        }
                        #endregion
                        #region -备份网关数据-
                        else if (inByte[5] == 0x02 && inByte[6] == 0x02)
                        {
                            //回应启动备份成功失败信息
                            if (inByte[11] == 0x73 && inByte[12] == 0x75 && inByte[13] == 0x63 && inByte[14] == 0x63 && inByte[15] == 0x65 &&
                                inByte[16] == 0x73 && inByte[17] == 0x73)
                            {
                                WYR_GatewayDelegateEvent.BackupSuccessEvent(true);
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99930", ""));
                            }
                            else if (inByte[11] == 0x66 && inByte[12] == 0x61 && inByte[13] == 0x69 && inByte[14] == 0x6C && inByte[15] == 0x65 &&
                                inByte[16] == 0x64)
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99932", ""));
                            }
                            // Packet number 0 is the backup start reply; any other number carries
                            // backup data.
                            ithisAskPacketNum = inByte[11] * 16 * 16 + inByte[12];
                            int iJsonLength = inByte[7] * 16 * 16 * 16 * 16 * 16 * 16 + inByte[8] * 16 * 16 * 16 * 16 + inByte[9] * 16 * 16 + inByte[10];
                            // The payload is the iJsonLength bytes after byte 10.
                            if (iJsonLength < 0 || iJsonLength > length - 11) return;
                            Byte[] incomepacket = new byte[iJsonLength];

                            Array.Copy(inByte, 11, incomepacket, 0, iJsonLength);
                            String changetemp = System.Text.Encoding.ASCII.GetString(incomepacket);


                            List<string> SendtoList1 = changetemp.Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();
                            SendtoList1 = SendtoList1.Where(s => !string.IsNullOrEmpty(s)).ToList();
                            if (ithisAskPacketNum == 0)
                            {
                                if (SendtoList1.Count >= 3)
                                {
                                    sBackupFileNameFromGateway = SendtoList1[1];

                                    long tmplength = incomepacket[iJsonLength - 1] + incomepacket[iJsonLength - 2] * 16 * 16 + incomepacket[iJsonLength - 3] * 16 * 16 * 16 * 16 + incomepacket[iJsonLength - 4] * 16 * 16 * 16 * 16 * 16 * 16;
                                    arrayForBackupOrRestore = new Byte[tmplength];
                                    // Packets are 100 KiB (102400 bytes). For example, 250000
                                    // bytes gives 2 full packets plus a remainder, so 3 packets;
                                    // packet 1 is requested after a 200 ms pause.
                                    iMaxBackupTimes = Convert.ToInt16(tmplength / (1024 * 100));
                                    if (tmplength % (1024 * 100) != 0) iMaxBackupTimes++;
                                    HDLUDP.TimeBetwnNext(200);
                                    iBackupPacketNumNow = 1;
                                    StartBackupGatewayData(iBackupPacketNumNow);
                                }
                            }

                            else if (ithisAskPacketNum == iBackupPacketNumNow)
                            {
                                isGetCurrentPacketNumData = true;
                                // A data packet holds the packet number in bytes 11-12, a length
                                // in bytes 13-16 and data from byte 17, so the data size is
                                // iJsonLength - 6. It is stored at (n - 1) * 102400; for example
                                // packet 3 goes to offset 204800.
                                Byte[] incomepacket1 = new byte[iJsonLength - 2 - 4];

                                Array.Copy(inByte, 17, incomepacket1, 0, iJsonLength - 2 - 4);
                                if (ithisAskPacketNum >= 1)Array.Copy(incomepacket1, 0, arrayForBackupOrRestore, (ithisAskPacketNum - 1) * (1024 * 100), incomepacket1.Length);
                                // Each accepted packet requests the next one;
                                // StartBackupGatewayData sends nothing once the number passes
                                // iMaxBackupTimes, which ends the chain.
                                iBackupPacketNumNow = ithisAskPacketNum + 1;
                                StartBackupGatewayData(iBackupPacketNumNow);
                            }
                            if (iMaxBackupTimes != 0)
                            {
                                if (ithisAskPacketNum == iMaxBackupTimes)
                                {
                               
                                }
                            }

                        }
                        #endregion
                        #region -还原回应-
                        else if (inByte[5] == 0x02 && inByte[6] == 0x04)
                        {
                            // Restore counterpart of 0x01 0x04: the packet count and size used by
                            // SendPacketRestore.
                            iPacketNum = inByte[11] * 16 * 16 + inByte[12];
                            iMaxSendByteOnce = inByte[13];
                        }
                        else if (inByte[5] == 0x02 && inByte[6] == 0x05)
                        {
                            if (inByte[11] == 0x73 && inByte[12] == 0x75 && inByte[13] == 0x63 && inByte[14] == 0x63 && inByte[15] == 0x65 &&
                               inByte[16] == 0x73 && inByte[17] == 0x73)
                            {
                                // The first pattern raises AddResponseEvent(true); the second
                                // shows a failure message.
                                WYR_GatewayDelegateEvent.AddResponseEvent(true);
                            }
                            else if (inByte[11] == 0x66 && inByte[12] == 0x61 && inByte[13] == 0x69 && inByte[14] == 0x6C && inByte[15] == 0x65 &&
                              inByte[16] == 0x64)
                            {//还原失败
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99935", ""));
                            }

                            // Same drop-while-busy rule as the driver upload.
                            if (isDealWithPacketData) return;
                            ithisAskPacketNum = inByte[11] * 16 * 16 + inByte[12];
                            SendPacketRestore(inByte[11], inByte[12]);
                        }
                        #endregion
                    }
                }
                else
                {
                    // Text that did not split into one header and one body goes to reassembly
                    // here; reads containing "thing/property/up" are left unhandled.
                    if (!isReceiveAYnFiled)
                    {
                        if (!sReceiveJson.Contains("thing/property/up"))//RENVETO app通过Mqtt发送上来的主路由器状态反馈信息不做处理
                        {

                            // A read starting with "Topic" that holds a single piece is an
                            // incomplete frame and becomes the new sSaveErrorMessage for the next
                            // read to extend. With several pieces, each piece after the first is
                            // re-prefixed with "Topic" and passed to the string overload.
                            if (sReceiveJson.StartsWith("Topic"))
                            {
                                List<string> SendtoList = sReceiveJson.Split(new[] { "Topic" }, StringSplitOptions.None).ToList();
                                SendtoList = SendtoList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                                if (SendtoList.Count == 1)
                                {
                                    sReceiveMessageWillSaveToLocal += "ERROR1:" + sReceiveJson + "\r\n";
                                    sSaveErrorMessage = sReceiveJson;
                                }
                                else
                                {
                                    for (int i = 1; i < SendtoList.Count; i++)
                                    {
                                        SendtoList[i] = "Topic" + SendtoList[i];

                                    }
                                    for (int i = 1; i < SendtoList.Count; i++)
                                    {
                                        sReceiveMessageWillSaveToLocal += "ERROR:" + SendtoList[i] + "\r\n";
                                        Gateway_receiveEvent(SendtoList[i]);
                                    }
                                }
                            }
                            else
                            {
                                // A read that starts mid-frame but contains "Topic" has its pieces
                                // after the first re-prefixed and dispatched.
                                if (sReceiveJson.Contains("Topic"))
                                {
                                    List<string> SendtoList = sReceiveJson.Split(new[] { "Topic" }, StringSplitOptions.None).ToList();
                                    SendtoList = SendtoList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                                    if (SendtoList.Count >= 1)
                                    {
                                        for (int i = 1; i < SendtoList.Count; i++)
                                        {
                                            SendtoList[i] = "Topic" + SendtoList[i];

                                        }

                                        for (int i = 1; i < SendtoList.Count; i++)
                                        {
                                            sReceiveMessageWillSaveToLocal += "ERROR1:" + SendtoList[i] + "\r\n";
                                            Gateway_receiveEvent(SendtoList[i]);
                                        }
                                    }
                                }
                                else
                                {
                                    // A read without "Topic" is treated as a continuation: it is
                                    // appended to the saved fragment and the combined text is
                                    // dispatched. The string overload clears sSaveErrorMessage
                                    // when it gets through without an exception.
                                    sSaveErrorMessage += sReceiveJson;
                                    sReceiveMessageWillSaveToLocal += "ERROR1:" + sSaveErrorMessage + "\r\n";
                                    Gateway_receiveEvent(sSaveErrorMessage);
                                }
                            }
                        }
                       
                    }

                }
            }
            catch (Exception)
            {
                // Errors while parsing a read land here, for example when a body is shorter than
                // its Length and the byte slice runs past the data. A lone frame is saved in
                // sSaveErrorMessage; a body split over two reads is therefore saved first, and the
                // next read is appended and parsed by the string overload.
                if (sReceiveJson.StartsWith("Topic"))
                {
                    List<string> SendtoList11 = sReceiveJson.Split(new[] { "Topic" }, StringSplitOptions.None).ToList();
                    SendtoList11 = SendtoList11.Where(s => !string.IsNullOrEmpty(s)).ToList();
                    if (SendtoList11.Count == 1)
                    {
                        sReceiveMessageWillSaveToLocal += "ERROR:" + sReceiveJson + "\r\n";
                        sSaveErrorMessage = sReceiveJson;
                    }
                    else
                    {
                        for (int i = 1; i < SendtoList11.Count; i++)
                        {
                            SendtoList11[i] = "Topic" + SendtoList11[i];

                        }
                        for (int i = 1; i < SendtoList11.Count; i++)
                        {
                            sReceiveMessageWillSaveToLocal += "ERROR:" + SendtoList11[i] + "\r\n";
                            Gateway_receiveEvent(SendtoList11[i]);
                        }
                    }
                }
                else
                {
                    if (sReceiveJson.Contains("Topic"))
                    {
                        List<string> SendtoList = sReceiveJson.Split(new[] { "Topic" }, StringSplitOptions.None).ToList();
                        SendtoList = SendtoList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                        if (SendtoList.Count >= 1)
                        {
                            // Here the leading piece is appended to the saved fragment and
                            // dispatched before the later pieces.
                            sSaveErrorMessage += SendtoList[0];
                            sReceiveMessageWillSaveToLocal += "ERROR:" + sSaveErrorMessage + "\r\n";
                            Gateway_receiveEvent(sSaveErrorMessage);

                            for (int i = 1; i < SendtoList.Count; i++)
                            {
                                SendtoList[i] = "Topic" + SendtoList[i];

                            }
                            for (int i = 1; i < SendtoList.Count; i++)
                            {
                                sReceiveMessageWillSaveToLocal += "ERROR:" + SendtoList[i] + "\r\n";
                                Gateway_receiveEvent(SendtoList[i]);
                            }
                        }
                    }
                    else
                    {
                        // The combined fragment is re-parsed; if it still fails, the string
                        // overload leaves sSaveErrorMessage set for the next read.
                        sSaveErrorMessage += sReceiveJson;
                        sReceiveMessageWillSaveToLocal += "ERROR:" + sSaveErrorMessage + "\r\n";
                        Gateway_receiveEvent(sSaveErrorMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Parses joined text frames from the reassembly path. Unlike the byte overload, it accepts
        /// any split with more than one part, uses the text body without length slicing or
        /// decryption, and ignores binary frames. A scene list from a "panel.sbk" gateway also
        /// triggers a request for each scene's actions.
        /// </summary>
        public void Gateway_receiveEvent( String sReceiveJsonTmpError)
        {
            try
            {

                sTopicId = objects.device_mac;


                List<string> SendtoList = sReceiveJsonTmpError.Split(new[] { sSplitChar }, StringSplitOptions.None).ToList();
                SendtoList = SendtoList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                // Only parts 0 and 1 are used; any further parts in the text are ignored.
                if (SendtoList.Count > 1)
                {
                    string sHeader = SendtoList[0];

                    if (sHeader.Contains(sCurrentTopic))
                    {
                        isNeedReSend = false;
                    }
                    string sJson = SendtoList[1];
                    int iBlockLength = 0;
                    List<string> sHeaderList = sHeader.Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();
                    sHeaderList = sHeaderList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                    if (sHeaderList.Count > 1)
                    {
                        if (sHeaderList[1].Contains(':'))
                        {
                            iBlockLength = Convert.ToInt32(sHeaderList[1].Split(':')[1]);
                        }
                    }

                    if (sHeader.Contains(getScenesListResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        SceneLists = serializer.Deserialize<sceneLists>(sJson);


                        WYR_GatewayDelegateEvent.GetSceneInfoEvent(GetOidList);

                        ScenesListWhichOneNeedSave = new List<SceneListWhichNeedSave>();
                        if (SceneLists != null)
                        {
                            if (SceneLists.objects != null)
                            {
                                for (int i = 0; i < SceneLists.objects.Count; i++)
                                {
                                    SceneListWhichNeedSave SceneTmp = new SceneListWhichNeedSave();
                                    SceneTmp.sid = SceneLists.objects[i].sid;
                                    SceneTmp.isSaveScene = false;
                                    ScenesListWhichOneNeedSave.Add(SceneTmp);

                                    // Panels get a scene/get for each scene right away, 20 ms
                                    // apart, from the receive thread.
                                    if (objects.gatewayType == "panel.sbk" || objects.gateway_type == "panel.sbk")
                                    {
                                        readOneSceneTargetWithSid(SceneTmp.sid);
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                }
                            }

                        }


                    }
                    else if (sHeader.Contains(getSceneResponseTopic.Replace("gw_id", sTopicId)))
                    {
                        //表示此条信息为 读场景的单独响应，需要更新列表中的场景内容
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        // Same rebuild as the byte overload: the first returned scene's functions
                        // replace those of the matching cached scene.
                        sceneLists SceneResponseTmp = serializer.Deserialize<sceneLists>(sJson);
                        if (SceneLists != null && SceneLists.objects != null && SceneResponseTmp != null && SceneResponseTmp.objects != null)
                        {
                            if (SceneResponseTmp.objects.Count > 0)
                            {
                                if (SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid) != null)
                                {
                                    int SceneIndex = SceneLists.objects.IndexOf(SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid));
                                    SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid).functions = new List<FuncObj>();
                                    for (int i = 0; i < SceneResponseTmp.objects[0].functions.Count; i++)
                                    {
                                        FuncObj TmpFuncObj = new FuncObj();
                                        TmpFuncObj.sid = SceneResponseTmp.objects[0].functions[i].sid;
                                        TmpFuncObj.delay = SceneResponseTmp.objects[0].functions[i].delay;
                                        TmpFuncObj.status = new List<statusObj>();
                                        for (int j = 0; j < SceneResponseTmp.objects[0].functions[i].status.Count; j++)
                                        {
                                            statusObj StatusObjtmp = new statusObj();
                                            StatusObjtmp = SceneResponseTmp.objects[0].functions[i].status[j];
                                            TmpFuncObj.status.Add(StatusObjtmp);
                                        }
                                        SceneLists.objects.Find(P => P.sid == SceneResponseTmp.objects[0].sid).functions.Add(TmpFuncObj);
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        #region -行为响应-

                        if (sHeader.Contains(addSceneResponseTopic.Replace("gw_id", sTopicId)))
                        {
                        }
                        else if (sHeader.Contains(editSceneResponseTopic.Replace("gw_id", sTopicId)))
                        {
                        }
                        else if (sHeader.Contains(deleteSceneResponseTopic.Replace("gw_id", sTopicId)))
                        {
                        }
                        else if (sHeader.Contains(getDeviceListResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            OidLists = serializer.Deserialize<oidLists>(sJson);
                            GetOidList = true;
                            WYR_GatewayDelegateEvent.UpdateOidGatewayEvent(GetOidList);

                            OidListWhichOneNeedSave = new List<OidListWhichNeedSave>();
                            if (OidLists != null)
                            {
                                if (OidLists.objects != null)
                                {
                                    for (int i = 0; i < OidLists.objects.Count; i++)
                                    {
                                        OidListWhichNeedSave OidTmpData = new OidListWhichNeedSave();
                                        OidTmpData.oid = OidLists.objects[i].oid;
                                        OidTmpData.isSaveOid = false;

                                        OidListWhichOneNeedSave.Add(OidTmpData);
                                    }
                                }
                            }


                        }

                        #endregion -行为响应-

                        #region -Sid地址下的属性设置响应-
                        else if (sHeader.Contains(getFunctionListResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            // Same grouping and per-sid attribute requests as the byte overload.
                            sidLists Responsetmp = serializer.Deserialize<sidLists>(sJson);
                            SidLists = new sidLists();
                            SidLists.objects = new ObservableCollection<sidObject>();//清楚SidLists里的所有数据
                            List<string> sOids = new List<string>();//存储Oid
                            for (int i = 0; i < Responsetmp.objects.Count; i++)
                            {
                                string sOidObjTmp = Responsetmp.objects[i].sid.Substring(0, 16);
                                if (!(sOids.Contains(sOidObjTmp)))
                                {
                                    sOids.Add(sOidObjTmp);
                                }
                            }

                            if (sOids.Count > 0)
                            {
                                sOids.ToList().Sort(delegate (string x, string y) { return -y.CompareTo(x); });
                            }
                            for (int i = 0; i < sOids.Count; i++)
                            {
                                List<sidObject> tmpList = Responsetmp.objects.ToList().Where(p => p.sid.Substring(0, 16) == sOids[i]).ToList();
                                if (tmpList != null)
                                {
                                    if (tmpList.Count > 0)
                                    {
                                        string ssid = tmpList[0].sid.Substring(20, 4);
                                        tmpList.Sort(delegate (sidObject x, sidObject y) { return -y.sid.Substring(20, 4).CompareTo(x.sid.Substring(20, 4)); });
                                    }
                                }
                                for (int j = 0; j < tmpList.Count; j++)
                                {
                                    SidLists.objects.Add(tmpList[j]);
                                }
                            }

                            WYR_GatewayDelegateEvent.UpdateSidGatewayEvent(GetOidList);

                            SidListWhichOneNeedSave = new List<SidListWhichNeedSave>();
                            if (SidLists != null)
                            {
                                if (SidLists.objects != null)
                                {
                                    for (int i = 0; i < SidLists.objects.Count; i++)
                                    {
                                        SidListWhichNeedSave OidTmpData = new SidListWhichNeedSave();
                                        OidTmpData.sid = SidLists.objects[i].sid;
                                        OidTmpData.isSaveSid = false;

                                        SidListWhichOneNeedSave.Add(OidTmpData);
                                        getFunctionAttributeWithSid(SidLists.objects[i].sid);

                                        HDLUDP.TimeBetwnNext(10);
                                    }
                                }
                            }

                        }
                        else if (sHeader.Contains(getFunctionAttributeResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            // Has its own try, so a bad attribute reply still lets the pending-add
                            // checks and the sSaveErrorMessage reset below run.
                            try
                            {
                                isWaitReadSidFunction = false;
                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                sidLists SidListsTmp = serializer.Deserialize<sidLists>(sJson);
                                if (SidLists.objects != null && SidLists.objects.Count > 0)
                                {
                                    if (SidListsTmp.objects.Count > 0)
                                    {

                                        for (int iS = 0; iS < SidListsTmp.objects.Count; iS++)
                                        {
                                            if (SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid) != null)
                                            {
                                                if (SidListsTmp.objects[iS].attributes != null)
                                                {
                                                    if (SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid).attributes == null)
                                                    {
                                                        SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid).attributes = new List<Function>();
                                                    }
                                                    SidLists.objects.ToList().Find(p => p.sid == SidListsTmp.objects[iS].sid).attributes = SidListsTmp.objects[iS].attributes;
                                                }

                                            }

                                        }

                                    }
                                }
                            }
                            catch (Exception er)
                            {
                                er.ToString();
                            }
                        }
                        #endregion -Sid地址下的属性设置响应-
                        #region -系统时间设置响应-
                        else if (sHeader.Contains(getGatewayTimeResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            myDeviceTime = serializer.Deserialize<DeviceTime>(sJson);

                            if (myDeviceTime != null)
                            {
                                WYR_GatewayDelegateEvent.ReadDeviceTimeEvent(true);
                            }


                        }
                        #endregion -系统时间设置响应-
                        #region -系统地址时间设置响应-
                        else if (sHeader.Contains(getGatewayLocationResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            myDeviceLocation = serializer.Deserialize<DeviceLocation>(sJson);

                            if (myDeviceLocation != null)
                            {
                                WYR_GatewayDelegateEvent.ReadDeviceLocationEvent(true);
                            }


                        }
                        #endregion -系统地址时间设置响应-
                        #region -逻辑编程响应-
                        else if (sHeader.Contains(getLogicListResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            LogicResponse = serializer.Deserialize<logicResponse>(sJson);

                            WYR_GatewayDelegateEvent.GetGateWayLogicListEvent(true);

                            LogicListWhichOneNeedSave = new List<LogicListWhichNeedSave>();
                            if (LogicResponse != null)
                            {
                                if (LogicResponse.objects != null)
                                {
                                    for (int i = 0; i < LogicResponse.objects.Count; i++)
                                    {
                                        LogicListWhichNeedSave LogicTmpData = new LogicListWhichNeedSave();
                                        LogicTmpData.sid = LogicResponse.objects[i].sid;
                                        LogicTmpData.isSaveLogic = false;

                                        LogicListWhichOneNeedSave.Add(LogicTmpData);
                                    }
                                }
                            }




                        }
                        else if (sHeader.Contains(getLogicResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            //表示此条信息为 读单条逻辑的一个响应
                            JavaScriptSerializer serializer = new JavaScriptSerializer();

                            logicResponse LogicResponseTmp = new logicResponse();
                            LogicResponseTmp = serializer.Deserialize<logicResponse>(sJson);

                            if (LogicResponse != null && LogicResponse.objects != null && LogicResponseTmp != null && LogicResponseTmp.objects != null)
                            {
                                for (int i = 0; i < LogicResponseTmp.objects.Count; i++)
                                {
                                    if (LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid) != null)
                                    {
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).relation = LogicResponseTmp.objects[i].relation;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).input = LogicResponseTmp.objects[i].input;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).output = LogicResponseTmp.objects[i].output;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).output_delay = LogicResponseTmp.objects[i].output_delay;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).cycle = LogicResponseTmp.objects[i].cycle;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).name = LogicResponseTmp.objects[i].name;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).notice = LogicResponseTmp.objects[i].notice;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).enable = LogicResponseTmp.objects[i].enable;
                                        LogicResponse.objects.Find(P => P.sid == LogicResponseTmp.objects[i].sid).value = LogicResponseTmp.objects[i].value;
                                    }
                                }
                            }
                        }
                        #endregion -逻辑编程响应-
                        else if (sHeader.Contains(getGatewayRemoteResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            sJson = sJson.Trim();
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            GateWay remotetmp = new GateWay();
                            // Same six-field copy into myAGatewayList and objects as the byte
                            // overload, followed by a 100 ms pause.
                            remotetmp = serializer.Deserialize<GateWay>(sJson);
                            isGetRemote = true;
                            if (remotetmp != null && remotetmp.objects != null)
                            {
                                GateWay GWtmp = GateWay.myAGatewayList.Find(P =>
                                    P.objects.device_mac == sTopicId || P.objects.gatewayId == sTopicId);
                                if (GWtmp != null)
                                {
                                    GWtmp.objects.group_name = remotetmp.objects.group_name;
                                    GWtmp.objects.project_name = remotetmp.objects.project_name;
                                    GWtmp.objects.user_account = remotetmp.objects.user_account;
                                    GWtmp.objects.homeId = remotetmp.objects.homeId;
                                    GWtmp.objects.server_addr = remotetmp.objects.server_addr;
                                    GWtmp.objects.connected = remotetmp.objects.connected;
                                }
                                if (objects.device_mac == sTopicId ||
                                    objects.gatewayId == sTopicId)
                                {
                                    objects.group_name = remotetmp.objects.group_name;
                                    objects.project_name = remotetmp.objects.project_name;
                                    objects.user_account = remotetmp.objects.user_account;
                                    objects.homeId = remotetmp.objects.homeId;
                                    objects.server_addr = remotetmp.objects.server_addr;
                                    objects.connected = remotetmp.objects.connected;
                                }
                            }
                            HDLUDP.TimeBetwnNext(100);
                        }
                        else if (sHeader.Contains(getRoomListResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer seria = new JavaScriptSerializer();
                            spacesInfo = null;
                            spacesInfo = seria.Deserialize<SpacesInfo>(sJson);

                            WYR_GatewayDelegateEvent.GetSpaceInfoEvent(GetOidList);
                        }
                        else if (sHeader.Contains(getRoomBindListResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer seria = new JavaScriptSerializer();
                            // Unlike the byte overload, a failed parse here leaves myHomeBindList
                            // null.
                            myHomeBindList = null;
                            myHomeBindList = seria.Deserialize<HomeBindList>(sJson);

                        }
                        else if (sHeader.Contains(addRoomCoverResponseTopic.Replace("gw_id", sTopicId)) || sHeader.Contains(editLogicResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            if (isWaitForAddResponseSuccess)
                            {
                                isWaitForAddResponseSuccess = false;
                                if (IsReplySuccess(sJson))
                                {
                                    WYR_GatewayDelegateEvent.AddResponseEvent(true);

                                }
                                else
                                {
                                    WYR_GatewayDelegateEvent.AddResponseEvent(false);

                                }
                            }
                        }
                        else if (sHeader.Contains("/custom/gateway/mac/edit_reply"))
                        {
                            // Success here always shows a notice and updates device_mac from the
                            // topic, but does not touch the MAC-change confirmation flags.
                            if (IsReplySuccess(sJson))
                            {
                                MessageBox.Show("Mac" + CsConst.mstrINIDefault.IniReadValue("public", "99453", ""));

                                string[] arrmacgetTopic = sHeader.Split('/');
                                if (arrmacgetTopic.Length == 7)
                                    objects.device_mac = arrmacgetTopic[2];


                            }
                        }

                        else if (sHeader.Contains("/custom/gateway/get_reply"))
                        {
                            // Unlike the byte overload, no MAC-change confirmation is checked
                            // here.
                            WYR_GatewayDelegateEvent.P2PGetGatewayInfoEvent(sJson);
                        }
                        else if (sHeader.Contains(editGatewayRemoteResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            if (IsReplySuccess(sJson))
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00015", ""));
                            }
                            else if (sJson.Contains("100"))
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00016", ""));
                            }

                        }
                        else if (sHeader.Contains(searchGatewayResponseTopic))
                        {
                            WYR_GatewayDelegateEvent.GroupSearchGatewayEvent(sJson);
                        }
                        else if (sHeader.Contains("write_response") && sHeader.Contains("remote"))
                        {
                            WYR_GatewayDelegateEvent.AddResponseEvent(true);
                        }
                        else if (sHeader.Contains(getGatewayBasicResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            JavaScriptSerializer seria = new JavaScriptSerializer();
                            mySpeakerbasicInfo = seria.Deserialize<SpeakerBasicInfo>(sJson);

                        }
                    }







                    if (isWaitForAddResponseSuccess)
                    {
                        #region - 等待控制命令的下发结果 -

                        // Unlike the byte overload, a failure here leaves
                        // isWaitForAddResponseSuccess set.
                        if (sHeader.Contains(addFunctionAttributeResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            if (IsReplySuccess(sJson))
                            {
                                isWaitForAddResponseSuccess = false;
                                WYR_GatewayDelegateEvent.AddResponseEvent(true);

                            }
                            else
                            {
                                WYR_GatewayDelegateEvent.AddResponseEvent(false);

                            }

                        }
                        else if (sHeader.Contains(addRoomBindCoverResponseTopic.Replace("gw_id", sTopicId)))
                        {
                            if (IsReplySuccess(sJson))
                            {
                                isWaitForAddResponseSuccess = false;
                            }
                            else
                            {
                            }

                        }
                        else if ((sReceiveJson.Contains("add_member_respond") || sReceiveJson.Contains("add_member_response")) && sReceiveJson.Contains("scene") &&
                            sReceiveJson.Contains("failure"))
                        {
                            WYR_GatewayDelegateEvent.AddResponseEvent(false);
                        }
                        else if (sReceiveJson.Contains("add_response") && sReceiveJson.Contains("logic") &&
                            sReceiveJson.Contains("success"))
                        {
                            isWaitForAddResponseSuccess = false;
                            WYR_GatewayDelegateEvent.AddResponseEvent(true);
                        }
                        else if (sReceiveJson.Contains("write_response") && sReceiveJson.Contains("space") && sReceiveJson.Contains("success"))
                        {
                            isWaitForAddResponseSuccess = false;
                            WYR_GatewayDelegateEvent.AddResponseEvent(true);
                        }
                        else if (sReceiveJson.Contains("write_response") && sReceiveJson.Contains("space") && (!sReceiveJson.Contains("success")))
                        {
                            WYR_GatewayDelegateEvent.AddResponseEvent(false);
                        }
                        #endregion
                    }
                }

                // Reached only when nothing above threw; a frame that still fails keeps its text
                // for the next read.
                sSaveErrorMessage = "";
            }
            catch (Exception )
            {

            }
        }
#endregion

        #region - 备份成功回应 -
        /// <summary>
        /// Asks the gateway for one backup packet: command 0x02 0x01, length 2 and the packet
        /// number big-endian. A number past iMaxBackupTimes sends nothing and still returns true,
        /// which is how the packet chain stops. isDealWithPacketData is set here and not cleared by
        /// this method.
        /// </summary>
        public bool StartBackupGatewayData(int iPacketNum)
        {
            bool blnReturn = true;
            try
            {
                System.Diagnostics.Debug.WriteLine(iPacketNum.ToString());
                isDealWithPacketData = true;
                isGetCurrentPacketNumData = false;
                if (iPacketNum <= iMaxBackupTimes)
                {
                    Byte[] buf = new byte[13];
                    Byte[] bufLength = new byte[4];
                    // BitConverter uses the machine's byte order, so on a little-endian machine
                    // copying bytes 3 to 0 into positions 7 to 10 writes the length big-endian: 2
                    // becomes 00 00 00 02.
                    bufLength = BitConverter.GetBytes(2);
                    Byte[] by2 = HDLUDP.StringToByte("hex");
                    buf[0] = by2[0];
                    buf[1] = by2[1];
                    buf[2] = by2[2];

                    buf[3] = 0x01;
                    buf[4] = 0x01;
                    buf[5] = 0x02;
                    buf[6] = 0x01;
                    buf[7] = bufLength[3];
                    buf[8] = bufLength[2];
                    buf[9] = bufLength[1];
                    buf[10] = bufLength[0];
                    // iPacketNum / 16 / 16 is the same as / 256, so packet 300 is sent as 01 2C.
                    buf[11] = (byte)(iPacketNum / 16 / 16);
                    buf[12] = (byte)(iPacketNum % 256);
      
                    if (HDLUDP.bIsConnectedMqtt)
                    {
                        CsConst.mySends.MqttSendDataToMqttServerForRENVETOLink(buf);

                    }
                    else
                    {
                        // Without a TCP socket, and with no MQTT link, nothing is sent and false
                        // is returned.
                        if (tcpClient == null)
                        {
                            return false;

                        }
                        tcpClient.Send(buf);
                    }
                    
                }
            }
            catch
            {
                return false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Starts a backup: command 0x02 0x01 with packet number 0 and a third payload byte 0x64.
        /// The reply arrives in the receive path as packet 0, which sizes the buffer and requests
        /// packet 1. Both paths return false.
        /// </summary>
        public bool AskGatewayForBackUpData(String sIp)
        {
            bool bloSuccess = false;
            try
            {
                Byte[] buf = new byte[14];
                Byte[] bufLength = new byte[4];
                bufLength = BitConverter.GetBytes(3);
                Byte[] by2 = HDLUDP.StringToByte("hex");
                buf[0] = by2[0];
                buf[1] = by2[1];
                buf[2] = by2[2];
                buf[3] = 0x01;
                buf[4] = 0x01;
                buf[5] = 0x02;
                buf[6] = 0x01;
                buf[7] = bufLength[3];
                buf[8] = bufLength[2];
                buf[9] = bufLength[1];
                buf[10] = bufLength[0];
                buf[11] = 0x0;
                buf[12] = 0x0;
                buf[13] = 0x64;

                if (HDLUDP.bIsConnectedMqtt)
                {
                    CsConst.mySends.MqttSendDataToMqttServerForRENVETOLink(buf);

                }
                else
                {
                    // Connects on demand to sIp; if that fails, Send on the null socket throws and
                    // the method returns false.
                    if (tcpClient == null)
                    {
                        TcpConnect(sIp);
                    }
                    tcpClient.Send(buf);
                }

                HDLUDP.TimeBetwnNext(200);
  
                

            }
            catch
            {
                return false;
            }
            return bloSuccess;
        }

        /// <summary>
        /// 还原网关: the backup file goes into arrayForBackupOrRestore and the gateway is asked to
        /// start the restore (0x02 0x03: the file's length, 4 bytes big-endian, then CRLF). The
        /// gateway answers with the packet count (0x02 0x04) and asks for each packet (0x02 0x05).
        /// </summary>
        public void RestoreGateWay(string path)
        {
            // ReadAllBytes throws for a missing file, and nothing here catches it.
            arrayForBackupOrRestore = File.ReadAllBytes(path);
            Byte[] buf = new byte[17];
            // The length of 6 counts the four file-size bytes plus the two trailing bytes.
            Byte[] bufLength = BitConverter.GetBytes(6);
            Byte[] by2 = HDLUDP.StringToByte("hex");
            buf[0] = by2[0];
            buf[1] = by2[1];
            buf[2] = by2[2];
            buf[3] = 0x01;
            buf[4] = 0x01;
            buf[5] = 0x02;
            buf[6] = 0x03;
            buf[7] = bufLength[3];
            buf[8] = bufLength[2];
            buf[9] = bufLength[1];
            buf[10] = bufLength[0];
            // For example, a 250000-byte file writes 00 03 D0 90 in bytes 11-14 on a little-endian
            // machine.
            Byte[] fileLength = BitConverter.GetBytes(arrayForBackupOrRestore.Length);
            buf[11] = fileLength[3];
            buf[12] = fileLength[2];
            buf[13] = fileLength[1];
            buf[14] = fileLength[0];
            buf[15] = 13;
            buf[16] = 10;
            // Clears the busy flag and the requested number so that the gateway's first packet
            // request is served.
            isDealWithPacketData = false;
            ithisAskPacketNum = 0;
            TcpSendData(buf);
        }
        #endregion
        #region - 发送驱动数据 -
        /// <summary>
        /// Sends the driver packet the gateway asked for. Packets are iMaxSendByteOnce KiB, except
        /// the last, which takes the remainder of arrayDriverZipFile. Example: a 5000-byte file
        /// with size 2 has 2048-byte packets, so with iPacketNum 3, packet 3 carries 5000 - 2 *
        /// 2048 = 904 bytes. The frame is 17 header bytes plus data, and its length field is 6 +
        /// data.
        /// </summary>
        public bool SendPacket(byte iPackid1, byte iPackid2)
        {
            // With no count yet, or a number past the count, nothing is sent but true is returned.
            if (iPacketNum == 0) return true;

            if (ithisAskPacketNum > iPacketNum)
            {
                return true;
            }
            else
            {
                try
                {
                    isDealWithPacketData = true;
                    int iPacketLength = iMaxSendByteOnce * 1024; ;
                    int ithisPackNum = ithisAskPacketNum;
                    if (ithisPackNum == iPacketNum)
                        iPacketLength = (arrayDriverZipFile.Length - (ithisPackNum - 1) * iMaxSendByteOnce * 1024);

                    Byte[] buf = new byte[17 + iPacketLength];
                    Byte[] bufLength = new byte[4];

                    bufLength = BitConverter.GetBytes(6 + iPacketLength);
                    Byte[] by2 = HDLUDP.StringToByte("hex");
                    buf[0] = by2[0];
                    buf[1] = by2[1];
                    buf[2] = by2[2];
                    buf[3] = 0x01;
                    buf[4] = 0x01;
                    buf[5] = 0x01;
                    buf[6] = 0x06;
                    buf[7] = bufLength[3];
                    buf[8] = bufLength[2];
                    buf[9] = bufLength[1];
                    buf[10] = bufLength[0];
                    // The two request bytes are echoed back as the packet number.
                    buf[11] = iPackid1;
                    buf[12] = iPackid2;

                    byte[] byPacketLength = new byte[4];

                    byPacketLength = BitConverter.GetBytes(iPacketLength);

                    buf[13] = byPacketLength[3];
                    buf[14] = byPacketLength[2];
                    buf[15] = byPacketLength[1];
                    buf[16] = byPacketLength[0];
                    // Packet n starts at (n - 1) * iMaxSendByteOnce * 1024 in the package.
                    Array.Copy(arrayDriverZipFile, iMaxSendByteOnce * 1024 * (ithisPackNum - 1), buf, 17, iPacketLength);

                    if (HDLUDP.bIsConnectedMqtt)
                    {
                        CsConst.mySends.MqttSendDataToMqttServerForRENVETOLink(buf);

                    }
                    else
                    {
                        if (tcpClient == null)
                        {
                            return false;

                        }
                        tcpClient.Send(buf);
                    }
                    // Pauses 200 ms on the calling thread (the receive thread when reached from a
                    // packet request) before clearing the busy flag.
                    HDLUDP.TimeBetwnNext(200);
                    isDealWithPacketData = false;
                    return true;

                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same layout and rules as SendPacket, with command 0x02 0x06 and data taken from
        /// arrayForBackupOrRestore, the file loaded by RestoreGateWay.
        /// </summary>
        public bool SendPacketRestore(byte iPackid1, byte iPackid2)
        {
            if (iPacketNum == 0) return true;

            if (ithisAskPacketNum > iPacketNum)
            {

                return true;
            }
            else
            {
                try
                {
                    isDealWithPacketData = true;
                    int iPacketLength = iMaxSendByteOnce * 1024; ;
                    int ithisPackNum = ithisAskPacketNum;
                    if (ithisPackNum == iPacketNum)
                        iPacketLength = (arrayForBackupOrRestore.Length - (ithisPackNum - 1) * iMaxSendByteOnce * 1024);

                    Byte[] buf = new byte[17 + iPacketLength];
                    Byte[] bufLength = new byte[4];

                    bufLength = BitConverter.GetBytes(6 + iPacketLength);
                    Byte[] by2 = HDLUDP.StringToByte("hex");
                    buf[0] = by2[0];
                    buf[1] = by2[1];
                    buf[2] = by2[2];
                    buf[3] = 0x01;
                    buf[4] = 0x01;
                    buf[5] = 0x02;
                    buf[6] = 0x06;
                    buf[7] = bufLength[3];
                    buf[8] = bufLength[2];
                    buf[9] = bufLength[1];
                    buf[10] = bufLength[0];
                    buf[11] = iPackid1;
                    buf[12] = iPackid2;

                    byte[] byPacketLength = new byte[4];

                    byPacketLength = BitConverter.GetBytes(iPacketLength);

                    buf[13] = byPacketLength[3];
                    buf[14] = byPacketLength[2];
                    buf[15] = byPacketLength[1];
                    buf[16] = byPacketLength[0];
                    Array.Copy(arrayForBackupOrRestore, iMaxSendByteOnce * 1024 * (ithisPackNum - 1), buf, 17, iPacketLength);

                    if (HDLUDP.bIsConnectedMqtt)
                    {
                        CsConst.mySends.MqttSendDataToMqttServerForRENVETOLink(buf);

                    }
                    else
                    {
                        if (tcpClient == null)
                        {
                            return false;

                        }
                        tcpClient.Send(buf);
                    }
                    HDLUDP.TimeBetwnNext(200);
                    isDealWithPacketData = false;
                    return true;

                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        #endregion
        /// <summary>
        /// 建立Gateway与主路由的直联
        /// </summary>
        public bool BuildConnectionWithGateway()
        {
            try
            {
                // A gateway without a known MAC is never connected; the port is fixed at 8586 and
                // the address is objects.ip_address.
                if (objects.device_mac == null || objects.device_mac == "")
                {
                    return false;
                }
                int port = 8586;

                return TcpConnect(objects.ip_address, port);

            }
            catch (Exception)
            {

                return false;
            }
        }




        #region - BUSPRO -
        /// <summary>
        /// Builds both driver configs from SidLists and sends them to driverconfig/edit, bus first,
        /// 200 ms apart. Sids starting with "0001" go into the bus config and "0002" into the knx
        /// config; others are skipped. Both configs are sent even when SidLists or OidLists is
        /// null, carrying whatever objects they held before.
        /// </summary>
        public void AddDeviceDBToGWDriverBus()
        {
            try
            {
                myAddDeviceDBToGWDriverBus.driver_name = "buspro";
                myAddDeviceDBToGWDriverBus.id = getMessageID();
                myAddDeviceDBToGWDriverBus.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                myAddDeviceDBToGWDriverKnx.driver_name = "knx";
                myAddDeviceDBToGWDriverKnx.id = getMessageID();
                myAddDeviceDBToGWDriverKnx.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                if (SidLists != null && OidLists != null)
                {
                    if (SidLists.objects != null)
                    {
                        myAddDeviceDBToGWDriverBus.objects = new List<AddDeviceDBBUSObjects>();
                        myAddDeviceDBToGWDriverKnx.objects = new List<AddDeviceDBKNXObjects>();
                        for (int i = 0; i < SidLists.objects.Count; i++)
                        {
                            // A bus sid is kept only when its device is in OidLists. A
                            // four-character address splits into net_id and dev_id; for example
                            // "0A14" gives "0A" and "14".
                            if (SidLists.objects[i].sid.Substring(0, 4) == "0001")
                            {
                                AddDeviceDBBUSObjects subTemp = new AddDeviceDBBUSObjects();
                                subTemp.sid = SidLists.objects[i].sid;
                                subTemp.name = SidLists.objects[i].name;
                                subTemp.function = new List<BusDriverFunction>();
                                // A bus sid with null attributes throws, and the catch ends the
                                // method before anything is sent.
                                for (int j = 0; j < SidLists.objects[i].attributes.Count; j++)
                                {
                                    BusDriverFunction SubtableTemp = new BusDriverFunction();
                                    SubtableTemp.name = SidLists.objects[i].attributes[j].key;
                                    SubtableTemp.data_type = SidLists.objects[i].attributes[j].data_type;
                                    subTemp.function.Add(SubtableTemp);
                                }
                                var oidInfo = OidLists.objects.Find(p => p.oid == SidLists.objects[i].sid.Substring(0, 16));
                                if (oidInfo != null)
                                {
                                    if (oidInfo.addresses != null)
                                    {
                                        if (oidInfo.addresses.Length == 4)
                                        {
                                            subTemp.net_id = oidInfo.addresses.Substring(0, 2);
                                            subTemp.dev_id = oidInfo.addresses.Substring(2, 2);
                                        }
                                    }
                                    myAddDeviceDBToGWDriverBus.objects.Add(subTemp);
                                }
                            }
                            else if (SidLists.objects[i].sid.Substring(0, 4) == "0002")
                            {
                                AddDeviceDBKNXObjects subTemp = new AddDeviceDBKNXObjects();
                                subTemp.sid = SidLists.objects[i].sid;
                                subTemp.addr_list = new List<Addr_list>();
                                // A knx sid's name is read as "<write>-<read>": for example
                                // "1/0/1-1/0/2" gives write "1/0/1" and read "1/0/2". A name
                                // without '-' throws and ends the method before anything is sent.
                                string[] SidSplits = SidLists.objects[i].name.Split('-');
                                Addr_list subTemp1 = new Addr_list();
                                subTemp1.read_group_addr = SidSplits[1];
                                subTemp1.write_group_addr = SidSplits[0];
                                subTemp1.name = "on_off";
                                subTemp1.unit = "bit";
                                if (subTemp.addr_list == null) subTemp.addr_list = new List<Addr_list>();
                                subTemp.addr_list.Add(subTemp1);

                                myAddDeviceDBToGWDriverKnx.objects.Add(subTemp);
                            }

                        }
                    }
                }

                // Both configs use the same topic, so the second send replaces the saved
                // sCurrentTopic only with the same value.
                FinalTcpSendArray(myAddDeviceDBToGWDriverBus, editDriverconfigTopic, false);
                HDLUDP.TimeBetwnNext(200);
                FinalTcpSendArray(myAddDeviceDBToGWDriverKnx, editDriverconfigTopic, false);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region - 本地工具 -
        /// <summary>
        /// 整数转换为十六进制
        /// </summary>
        public static bool ConvertIntToByteArray(long m, ref string strTmp)
        {
            try
            {
                // Writes the low four bytes of m as hex, least significant byte first: 0x12345678
                // gives "78563412". Higher bits are dropped.
                strTmp = "00000000";
                Byte[] inum = new byte[4];
                inum[0] = (byte)(m & 0xFF);
                inum[1] = (byte)((m >> 8) & 0xFF);
                inum[2] = (byte)((m >> 16) & 0xFF);
                inum[3] = (byte)((m >> 24) & 0xFF);
                strTmp = inum[0].ToString("X2") + inum[1].ToString("X2") + inum[2].ToString("X2") + inum[3].ToString("X2");
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Eight hex digits of RENVETOSysPF.ConvertDateTimeLong in least-significant-first byte
        /// order; used as the time_stamp of the security, scene-control and gateway-edit bodies.
        /// </summary>
        public static string GetTimeSpan()
        {
            DateTime now = DateTime.Now;

            long timeStamp = RENVETOSysPF.ConvertDateTimeLong(); //得到时间戳
            string stimeStamp = "";
            ConvertIntToByteArray(timeStamp, ref stimeStamp);
            return stimeStamp;
        }
        #endregion

        #region - 最终返回函数 -

        /// <summary>
        /// Frames a body as "Topic:&lt;topic&gt;\r\nLength:&lt;n&gt;\r\n\r\n" followed by the body.
        /// Plain: n is the UTF-8 byte count, so {"id":"1"} gives Length:10. Encrypted: n is the
        /// ciphertext length, and the raw cipher bytes follow the header. Returns null on any
        /// exception.
        /// </summary>
        public static byte[] CreatFinalSendContent(string sTopic, string sJson)
        {
            try
            {
                
                byte[] OutPut = new byte[0];
                string sTmp = "";   //过度字符串
                byte[] buf = System.Text.Encoding.UTF8.GetBytes(sJson);
                // Encryption needs both the per-gateway switch and a known password; without the
                // password the frame goes out plain.
                if (isThisGatewayLocalEncrypt && CsConst.isGetCurrentLinkGatewayPassword)
                {
                    buf = RenvetoMqtt.AesEncryptByte(buf, CsConst.sLinkLocalPassword);
                    sTmp = "Topic:" + sTopic + "\r\nLength:" + buf.Length.ToString() + sSplitChar;
                    byte[] sTmpByte = System.Text.Encoding.UTF8.GetBytes(sTmp);

                    OutPut = new Byte[buf.Length + sTmpByte.Length];
                    Array.Copy(sTmpByte, 0, OutPut, 0, sTmpByte.Length);
                    Array.Copy(buf, 0, OutPut, sTmpByte.Length, buf.Length);
                }
                else
                {
                    sTmp = "Topic:" + sTopic + "\r\nLength:" + buf.Length.ToString() + sSplitChar + sJson;

                    // Only plain frames are copied to the capture queue.
                    if (CsConst.MyBlnCaptureLink)
                    {
                        CsConst.MyQueneLink.Enqueue(sTmp);
                    }
                    OutPut = System.Text.Encoding.UTF8.GetBytes(sTmp);
                }

                return OutPut;
            }
            catch
            {

                return null;
            }
        }

        /// <summary>
        /// Common send path: serializes with nulls left out, replaces gw_id with device_mac,
        /// records the topic for reply matching, optionally saves the JSON, then frames and sends.
        /// Every failure is swallowed, so callers get no report of send errors.
        /// </summary>
        public void FinalTcpSendArray(Object JsonObj, String strTopic, Boolean isNeedSaveFile = false)
        {

            try
            {
                // Marks the request as unanswered until a reply header containing sCurrentTopic
                // arrives.
                isNeedReSend = true;
                var jsonSerializerSettings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                string toSendJson = JsonConvert.SerializeObject(JsonObj, Newtonsoft.Json.Formatting.None, jsonSerializerSettings);
                string sTopic = strTopic;
                sTopic = strTopic.Replace("gw_id", objects.device_mac);
                sCurrentTopic = sTopic;

                // The copy goes into a folder named after the MAC under Application.StartupPath,
                // with a file name joined from topic segments 4 onward:
                // "/user/AABB/custom/room/cover/add" gives "roomcoveradd.json". A later upload to
                // the same topic overwrites it.
                if (isNeedSaveFile)
                {
                    //先检查产品系列目录是否存在不存在创建            

                    string sPathTmp = Application.StartupPath + "\\HDLAData-" + objects.device_mac.ToString();
                    if (!Directory.Exists(string.Format("{0}/", sPathTmp))) Directory.CreateDirectory(string.Format("{0}/", sPathTmp));

                    string[] arrmacgetTopic = sTopic.Split('/');
                    string sFileNameJson = "";
                    if (arrmacgetTopic.Length > 4)
                    {
                        for (int i = 4; i < arrmacgetTopic.Length; i++)
                        {
                            sFileNameJson += arrmacgetTopic[i];
                        }
                    }

                    sFileNameJson += ".json";
                    //创建filename
                    string sFileName = sPathTmp + "\\" + sFileNameJson;

                    // Creating the FileStream with FileMode.Create truncates any earlier file
                    // before the StreamWriter rewrites it.
                    FileStream fs = new FileStream(sFileName, FileMode.Create, FileAccess.Write);
                    fs.Close();
                    //创建写入文件 
                    StreamWriter sw = new StreamWriter(sFileName);
                    sw.Write(toSendJson);
                    sw.Close();
                }
                Byte[] sendByte = CreatFinalSendContent(sTopic, toSendJson);
                TcpSendData(sendByte);
            }
            catch
            {

            }

        }


        #endregion
        /// <summary>
        /// 获取下的唯一sMsgId
        /// </summary>
        /// <returns></returns>
        public string getMessageID()
        {
            // Returns the counter as text, then advances it: the first call gives "1", the next
            // "2".
            string ID = iMessageID.ToString();
            iMessageID++;
            return ID;
        }

        #region readOneSceneTargetWithSid

        /// <summary>
        /// Requests one scene's actions; the reply rebuilds that scene's functions in SceneLists.
        /// Exceptions are not caught here.
        /// </summary>
        public void readOneSceneTargetWithSid(String sSceneSid)
        {
            GetSingleSceneTarget searchTosend = new GetSingleSceneTarget();
            searchTosend.id = getMessageID();
            searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            GetSingleSceneTargetObj sObj = new GetSingleSceneTargetObj();
            sObj.sid = sSceneSid;
            searchTosend.objects = new List<GetSingleSceneTargetObj>();
            searchTosend.objects.Add(sObj);
            FinalTcpSendArray(searchTosend, getSceneTopic, false);
        }
        #endregion


        /// <summary>
        /// Replaces objects wholesale with the search reply for this gateway's MAC, which fills
        /// gatewayType or gateway_type and lets DownloadDimmerInfosToBuffer's search loop finish.
        /// Replies from other gateways are ignored.
        /// </summary>
        private void WYR_GatewayDelegateEvent_GroupSearchGateway(string sReceiveJson)
        {
            try
            {
                if (sReceiveJson == null || sReceiveJson.Length == 0) return;
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer js = new JavaScriptSerializer();
                GateWay GWTemp = new GateWay();
                GWTemp = js.Deserialize<GateWay>(sReceiveJson);
                if (GWTemp != null && GWTemp.objects != null)
                {
                    if (GWTemp.objects.device_mac == objects.device_mac)
                    {
                        objects = GWTemp.objects;
                        // Pauses 250 ms on the receive thread after taking the reply.
                        HDLUDP.TimeBetwnNext(250);
                    }

                }
            }
            catch (Exception )
            {

            }
        }

        #region - 模块调用函数支持 -
        /// <summary>
        /// Sends the cached speaker settings when the Devname field contains a backslash, then
        /// always calls ModifyGatewayInfo. Returns true even when something failed.
        /// </summary>
        public bool UploadDimmerInfosToBuffer(String DevName, int intActivePage, int DeviceType)
        {
            try
            {

                if (Devname.Contains("\\"))
                {
                    String strTem1 = DevName.Split('\\')[1].Trim();
                    DevName = DevName.Split('\\')[0].Trim();
                    byte subnetId = byte.Parse(DevName.Split('-')[0].ToString());
                    byte devid = byte.Parse(DevName.Split('-')[1].ToString());
                    if (mySpeakerbasicInfo != null)
                    {
                        mySpeakerbasicInfo.id = getMessageID();
                        mySpeakerbasicInfo.time_stamp = GetTimeSpan();
                        FinalTcpSendArray(mySpeakerbasicInfo, editGatewayBasicTopic, false);
                        HDLUDP.TimeBetwnNext(250);
                    }
                }
                

                ModifyGatewayInfo();
            }
            catch
            {

            }
            return true;
        }

        /// <summary>
        /// Sends only when the gateway has no valid 16-character oid: it then generates one and
        /// sends it with the current device_name on gateway/edit. All the fields set to null are
        /// left out of the JSON.
        /// </summary>
        private void ModifyGatewayInfo()
        {
            try
            {
                GatewayForUpload subTosendObj = new GatewayForUpload();
                subTosendObj.id = getMessageID();
                subTosendObj.time_stamp = GetTimeSpan();
                subTosendObj.objects = new gateWayOid();

                subTosendObj.objects.device_name = objects.device_name;
                subTosendObj.objects.ip_address = null;
                subTosendObj.objects.ip_gateway = null;
                subTosendObj.objects.ip_mac = null;
                subTosendObj.objects.netmask = null;
                subTosendObj.objects.dns1 = null;
                subTosendObj.objects.dns2 = null;
                subTosendObj.objects.dhcp = null;
                subTosendObj.objects.user_account = null;
                subTosendObj.objects.group_name = null;
                subTosendObj.objects.project_name = null;
                subTosendObj.objects.server_addr = null;
                subTosendObj.objects.device_model = null;
                if (objects.oid == null || objects.oid == "" || objects.oid.Length != 16)
                {
                    string sOidTmp = "";


                    string testPingStr = "000101";
                    long timeStamp = RENVETOSysPF.ConvertDateTimeLong(); //得到时间戳
                    string stimeStamp = "";
                    ConvertIntToByteArray(timeStamp, ref stimeStamp);

                    // The oid is "000101" + eight hex timestamp digits + "07", that is 6 + 8 + 2 =
                    // 16 characters; a timestamp of 0x12345678 gives "0001017856341207".
                    sOidTmp = testPingStr + stimeStamp;
                    sOidTmp += "07";
                    subTosendObj.objects.oid = sOidTmp;
                    FinalTcpSendArray(subTosendObj, editGatewayTopic);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads gateway data step by step for one page, polling shared flags between requests,
        /// because replies are handled on the receive thread. Page 0 or 1 finds the gateway,
        /// resolves encryption and reads its info (and device lists for panels); page 2 reads
        /// devices, functions and the bus driver config; page 3 reads scenes. A DevName such as
        /// "1-100\GW" supplies subnet 1 and device 100 for the MAC lookup.
        /// </summary>
        public bool DownloadDimmerInfosToBuffer(String DevName, int intActivePage, int DeviceType)
        {
            Byte subnetId = 0;
            Byte deviceId = 0;
            if (DevName.Contains("\\"))
            {
                String strTem1 = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                subnetId = byte.Parse(DevName.Split('-')[0].ToString());
                deviceId = byte.Parse(DevName.Split('-')[1].ToString());

            }
            try
            {
                if (intActivePage == 0 || intActivePage == 1)
                {
                    // The search-reply handler is attached for this read and detached on the
                    // failure returns of the search, info and remote loops, at the end of the page
                    // and in the catch.
                    WYR_GatewayDelegateEvent.GroupSearchGateway += WYR_GatewayDelegateEvent_GroupSearchGateway;
                    if (objects == null) objects = new gateWayOid();
                    // Without a usable MAC (empty or CsConst.mstrUnRead), the MAC is read by
                    // subnet and device id and normalised, so "aa.bb.cc" becomes "AABBCC".
                    if (objects.device_mac == null || objects.device_mac == "" || (objects.device_mac == CsConst.mstrUnRead))
                    {
                        string sDevname = RENVETOSysPF.ReadDeviceMac(subnetId, deviceId, false);
                        objects.device_mac = sDevname.Replace(".", "").ToUpper();

                    }
                    //尝试搜索到网关
                    int iThroughTimesA = 0;

                    // Searches until a reply sets a gateway type: each round sends a search and
                    // waits 1 s. iThroughTimesA runs 0 to 10, so after 12 unanswered rounds it
                    // shows a message and returns false.
                    while (true)
                    {
                        if ((objects.gatewayType == null || objects.gatewayType == "")&&(objects.gateway_type == null || objects.gateway_type == ""))
                        {
                            SearchDeviceWithAProtocal();
                            HDLUDP.TimeBetwnNext(1000);
                        }
                        if ((objects.gatewayType == null || objects.gatewayType == "") && (objects.gateway_type == null || objects.gateway_type == ""))
                        {
                            if (iThroughTimesA > 10)
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "00040", ""));
                                WYR_GatewayDelegateEvent.GroupSearchGateway -= WYR_GatewayDelegateEvent_GroupSearchGateway;


                                return false;
                            }
                            iThroughTimesA++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    //获取最基础的信息
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10, null);

                    //取到最基础的信息回来之后判断本加密属性是否开启
                    if (objects.isLocalEncrypt != null)
                    {
                        if (Convert.ToBoolean(objects.isLocalEncrypt))
                        {
                            if (!CsConst.isGetCurrentLinkGatewayPassword)
                            {
                                if (RenvetoMqttG2.myNewMqttHomeList.data.Count!=0)
                                {
                                 RenvetoMqtt.NewMqttPageResponseData newMqttPageResponseData = RenvetoMqttG2.myNewMqttHomeList.data.Find(p => p.id.ToString() == objects.homeId);
                                    if (newMqttPageResponseData!=null)
                                    {
                                        CsConst.sLinkLocalPassword = newMqttPageResponseData.localSecret;
                                        CsConst.isGetCurrentLinkGatewayPassword = true;
                                        isThisGatewayLocalEncrypt = true;

                                    }
                                    else
                                    {
                                        isThisGatewayLocalEncrypt = true;
                                        CsConst.isOpenSetupFormForGetPassword = true;
                                        CsConst.sCurrentLinkGatewayHomeId = objects.homeId;                                        
                                        frmSetup newsetup = new frmSetup();
                                        newsetup.ShowDialog();
                                       
                                        if (Convert.ToBoolean(objects.isLocalEncrypt) && (!CsConst.isGetCurrentLinkGatewayPassword))
                                        {
                                            return false;
                                        }
                                    }

                                }
                                else
                                {
                                    isThisGatewayLocalEncrypt = true;
                                    CsConst.isOpenSetupFormForGetPassword = true;
                                    CsConst.sCurrentLinkGatewayHomeId = objects.homeId;                                    
                                    frmSetup newsetup = new frmSetup();
                                    newsetup.ShowDialog();
                                   
                                    if (Convert.ToBoolean(objects.isLocalEncrypt) && (!CsConst.isGetCurrentLinkGatewayPassword))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            isThisGatewayLocalEncrypt = false;
                        }
                    }

                    isGetGatewayInfo = false;
                    iThroughTimesA = 0;
                    // Info loop: up to five requests 300 ms apart (iThroughTimesA advances from 0
                    // to 3, and 4 fails), stopping once isGetGatewayInfo turns true.
                    while (true)
                    {
                        GetGateWayInfoP2P();
                        HDLUDP.TimeBetwnNext(300);

                        if (isGetGatewayInfo)
                        {
                            break;
                        }
                        else
                        {
                            if (iThroughTimesA > 3)
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "00040", ""));
                                WYR_GatewayDelegateEvent.GroupSearchGateway -= WYR_GatewayDelegateEvent_GroupSearchGateway;


                                return false;
                            }
                            iThroughTimesA++;
                        }
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(30, null);

                    //获取到终端支持类型后进行如下动作
                    if (objects.remote != null)
                    {
                        if (Convert.ToBoolean(objects.remote))
                        {




                            isGetRemote = false;
                            iThroughTimesA = 0;
                            while (true)
                            {
                                GetGatewayRemoteInformation();

                                HDLUDP.TimeBetwnNext(300);

                                if (isGetRemote)
                                {
                                    break;
                                }
                                else
                                {
                                    if (iThroughTimesA > 3)
                                    {
                                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "00040", ""));
                                        WYR_GatewayDelegateEvent.GroupSearchGateway -= WYR_GatewayDelegateEvent_GroupSearchGateway;


                                        return false;
                                    }
                                    iThroughTimesA++;
                                }
                            }
                        }



                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(50, null);
                    }

                    if (objects!=null)
                    {
                        // Panels also get their device and function lists: up to six rounds until
                        // SidLists is non-null, then attributes in three passes, then the speaker
                        // basic settings.
                        if (objects.gatewayType == "panel.sbk" || objects.gateway_type == "panel.sbk")
                        {
                            int iThroughTimesB = 1;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(70, null);



                            //获取设备Oid地址列表
                            while (true)
                            {
                                ReadOidDeviceList();
                                HDLUDP.TimeBetwnNext(400);
                                //获取设备Sid地址列表
                                ReadSidDeviceList();
                                HDLUDP.TimeBetwnNext(500);
                                if (SidLists != null)
                                {
                                    ReadSidListsAttr();
                                    HDLUDP.TimeBetwnNext(500);
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(81, null);
                                    ReadSidListsAttr();
                                    HDLUDP.TimeBetwnNext(500);
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(82, null);
                                    ReadSidListsAttr();
                                    HDLUDP.TimeBetwnNext(500);
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(83, null);
                                    
                                    break;
                                }
                                else
                                {
                                    if (iThroughTimesB > 5)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        iThroughTimesB++;
                                    }

                                }
                            }

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(85, null);
                            HDLUDP.TimeBetwnNext(400);
                            ReadSpeakerBasic();
                            HDLUDP.TimeBetwnNext(400);
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(90, null);


                    WYR_GatewayDelegateEvent.GroupSearchGateway -= WYR_GatewayDelegateEvent_GroupSearchGateway;
                }
                if (intActivePage == 2)
                {
                    // 获取设备Oid地址列表

                    int iThroughTimes = 1;
                    // Page 2 uses up to four rounds (iThroughTimes advances from 1 to 3, and 4
                    // stops) and carries on even if SidLists stays null; it ends by reading the
                    // bus driver config.
                    while (true)
                    {
                        ReadOidDeviceList();
                        HDLUDP.TimeBetwnNext(400);

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(70, null);

                        //获取设备Sid地址列表
                        ReadSidDeviceList();
                        HDLUDP.TimeBetwnNext(500);

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(80, null);

                        if (SidLists != null)
                        {
                            ReadSidListsAttr();
                            HDLUDP.TimeBetwnNext(500);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(81, null);
                            ReadSidListsAttr();
                            HDLUDP.TimeBetwnNext(500);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(82, null);
                            ReadSidListsAttr();
                            HDLUDP.TimeBetwnNext(500);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(83, null);

                            break;
                        }
                        else
                        {
                            if (iThroughTimes > 3)
                            {
                                break;
                            }
                            else
                            {
                                iThroughTimes++;
                            }

                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(90, null);
                    ReadBusDriverConfigInfo();

                }
                if (intActivePage == 3)
                {
                    int iThroughTimes = 1;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(66, null);

                    // Page 3 repeats the scene list request up to four times until SceneLists has
                    // objects, then asks for missing scene actions in three passes.
                    while (true)
                    {
                        ReadSceneListWithTopic();
                        HDLUDP.TimeBetwnNext(300);

                        if (SceneLists != null && SceneLists.objects != null)
                        {
                            ReadSceneListFunction();
                            HDLUDP.TimeBetwnNext(500);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(81, null);
                            ReadSceneListFunction();
                            HDLUDP.TimeBetwnNext(500);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(82, null);
                            ReadSceneListFunction();
                            HDLUDP.TimeBetwnNext(500);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(83, null);

                            break;
                        }
                        else
                        {
                            if (iThroughTimes > 3)
                            {
                                break;
                            }
                            else
                            {
                                iThroughTimes++;
                            }

                        }
                    }
                }
                // Progress reaches 100 and true is returned even when a page's lists never
                // arrived.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
                return true;
            }
            catch
            {
                WYR_GatewayDelegateEvent.GroupSearchGateway -= WYR_GatewayDelegateEvent_GroupSearchGateway;

                return false;
            }

        }

        /// <summary>
        /// Requests the basic speaker settings; the reply replaces mySpeakerbasicInfo.
        /// </summary>
        public void ReadSpeakerBasic()
        {
            try
            {
                TopicObj searchTosend = new TopicObj();
                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                String strTopic = getGatewayBasicTopic.Replace("gw_id", objects.device_mac);
                
                FinalTcpSendArray(searchTosend, strTopic, false);
            }
            catch { }
        }

        /// <summary>
        /// Sends auth_gateway with an empty spk and time "180", addressed by gatewayId when one is
        /// known and by MAC otherwise.
        /// </summary>
        public void StartMasterBroadcast()
        {
            try
            {
                auth_gateway searchTosend = new auth_gateway();
                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                searchTosend.objects = new List<auth_gatewayObj>();
                auth_gatewayObj sub1 = new auth_gatewayObj();
                sub1.spk = "";
                sub1.time = "180";
                searchTosend.objects.Add(sub1);

                String strTopic = authGatewayTopic.Replace("gw_id", objects.device_mac);
                if (objects.gatewayId != null && objects.gatewayId != "")
                {
                    strTopic = authGatewayTopic.Replace("gw_id", objects.gatewayId);
                }
                // 清空UDP队列信息
                FinalTcpSendArray(searchTosend, strTopic, false);


            }
            catch { }
        }

        /// <summary>
        /// Sends all licenses in one message, then checks each driver code with
        /// RenvetoMqttG2.CheckLicenseFromIot for the home in homeId, 50 ms apart, and stops at the
        /// first failed check. A non-numeric homeId throws in Convert.ToInt64 and ends the loop in
        /// the catch.
        /// </summary>
        public void SetDriverLicenseToGateway(List<DriverCodeAndDriverLicense> myDriverCodeAndDriverLicense)
        {
            try
            {
                DriverLicense DriverLicenseTmp = new DriverLicense();
                DriverLicenseTmp.id = getMessageID();
                DriverLicenseTmp.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                DriverLicenseTmp.objects = new List<DriverLicenseObj>();
                
                for (int i = 0; i < myDriverCodeAndDriverLicense.Count; i++)
                {
                    DriverLicenseObj subTmp = new DriverLicenseObj();
                    subTmp.driver_code = myDriverCodeAndDriverLicense[i].DriverCode;
                    subTmp.license = myDriverCodeAndDriverLicense[i].DriverLicense;
                    DriverLicenseTmp.objects.Add(subTmp);
                }
                // 清空UDP队列信息
                String strTopic = setGatewayDriverLicenseTopic.Replace("gw_id", objects.device_mac);
                FinalTcpSendArray(DriverLicenseTmp, strTopic, false);

                for (int i = 0; i < myDriverCodeAndDriverLicense.Count; i++)
                {
                    if (!RenvetoMqttG2.CheckLicenseFromIot(Convert.ToInt64(objects.homeId), myDriverCodeAndDriverLicense[i].DriverCode))
                    {
                        break;
                    }


                    HDLUDP.TimeBetwnNext(50);
                }


            }
            catch { }
        }



        /// <summary>
        /// Requests the speaker setting values on setting/get, addressed by MAC.
        /// </summary>
        public void ReadSpeakerFunction()
        {
            try
            {
                TopicObj searchTosend = new TopicObj();
                searchTosend.id = getMessageID();
                searchTosend.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                String strTopic = getGatewaySettingTopic.Replace("gw_id", objects.device_mac);
                // 清空UDP队列信息
                FinalTcpSendArray(searchTosend, strTopic, false);


            }
            catch { }
        }


        #endregion

        /// <summary>
        /// Derives an eight-character hex code from a driver name: the name's UTF-16 code units are
        /// summed into key, which ascii_crypt encodes. Example for "ab": key 97 + 98 = 195 (0x00C3)
        /// gives "00C3C3BE".
        /// </summary>
        public static String getDriverCode(string name)
        {
            String driverCode = "";
            char[] temp = new char[8];
            _unixf_check(name, ref temp);
            for (int i = 0; i < temp.Length; i++)
            {
                driverCode += temp[i];
            }
            return driverCode;
        }

        /// <summary>
        /// Writes eight uppercase hex digits into encode, which needs at least 8 slots. Digits 0-3
        /// are key's low 16 bits, 4-5 the low byte of (key &gt;&gt; 8) ^ key, and 6-7 the low byte
        /// of ((key &gt;&gt; 8) ^ 0x55) + (key ^ 0xAA). Shifts bind tighter than ^ and &amp;. For
        /// key 0xC3: 0 ^ 0xC3 = C3, and 0x55 + 0x69 = 0xBE.
        /// </summary>
        public static int ascii_crypt(int key, ref char[] encode)
        {

            char[] encode_temp = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

            encode[0] = encode_temp[key >> 12 & 0x0f];
            encode[1] = encode_temp[key >> 8 & 0x0f];
            encode[2] = encode_temp[key >> 4 & 0x0f];
            encode[3] = encode_temp[key & 0x0f];
            int temp = key >> 8 ^ key;
            encode[4] = encode_temp[temp >> 4 & 0x0f];
            encode[5] = encode_temp[temp & 0x0f];

            temp = (key >> 8 ^ 0x55) + (key ^ 0xAA);
            encode[6] = encode_temp[temp >> 4 & 0x0f];
            encode[7] = encode_temp[temp & 0x0f];

            return 0;
        }

        /// <summary>
        /// Sums the characters of name into key; a null name throws on name.Length. Always returns
        /// 0.
        /// </summary>
        public static int _unixf_check(String name, ref char[] encode)
        {


            int key;

            String pname = name;
            key = 0;
            for (int i = 0; i < name.Length; i++)
            {
                key += pname[i];
            }

            ascii_crypt(key, ref encode);
            return 0;
        }

        /// <summary>
        /// Handles a gateway/get_reply body. It sets isGetGatewayInfo as soon as non-empty text
        /// arrives, even if parsing then fails, and copies network, version and naming fields into
        /// the myAGatewayList entry with the same MAC. This instance's objects is updated only when
        /// that entry exists and the MAC is its own. gatewayType is copied only when the reply
        /// carries one, so an earlier value survives.
        /// </summary>
        public void WYR_GatewayDelegateEvent_P2PGetGatewayInfo(string sReceiveJson)
        {
            try
            {
                if (sReceiveJson == null || sReceiveJson.Length == 0) return;
                isGetGatewayInfo = true;
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer js = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                GWs = js.Deserialize<GateWay>(sReceiveJson);
                if (GWs != null && GWs.objects != null)
                {
                    GateWay GWtemp = GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac);
                    if (GWtemp != null)
                    {

                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.device_model = GWs.objects.device_model;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dns1 = GWs.objects.dns1;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dns2 = GWs.objects.dns2;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.hw_version = GWs.objects.hw_version;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.netmask = GWs.objects.netmask;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.device_name = GWs.objects.device_name;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.server_addr = GWs.objects.server_addr;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.fw_version = GWs.objects.fw_version;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_gateway = GWs.objects.ip_gateway;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_mac = GWs.objects.ip_mac;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dhcp = GWs.objects.dhcp;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.remote = GWs.objects.remote;
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects.gatewayId = GWs.objects.gatewayId;
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects.ip_address = GWs.objects.ip_address;
                        if (GWs.objects.gatewayType != null)
                        {
                            GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.gatewayType = GWs.objects.gatewayType;

                        }
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.IsSetSecret = GWs.objects.IsSetSecret;




                        if (objects.device_mac == GWs.objects.device_mac)
                        {

                            objects.device_model = GWs.objects.device_model;
                            objects.dns1 = GWs.objects.dns1;
                            objects.dns2 = GWs.objects.dns2;
                            objects.hw_version = GWs.objects.hw_version;
                            objects.netmask = GWs.objects.netmask;
                            objects.device_name = GWs.objects.device_name;
                            objects.server_addr = GWs.objects.server_addr;
                            objects.fw_version = GWs.objects.fw_version;
                            objects.ip_gateway = GWs.objects.ip_gateway;
                            objects.ip_mac = GWs.objects.ip_mac;
                            objects.dhcp = GWs.objects.dhcp;
                            objects.remote = GWs.objects.remote;
                            objects.gatewayId = GWs.objects.gatewayId;
                            objects.IsSetSecret = GWs.objects.IsSetSecret;
                            objects.ip_address = GWs.objects.ip_address;
                            if (GWs.objects.gatewayType != null)
                            {
                                objects.gatewayType = GWs.objects.gatewayType;

                            }
                        }

                    }
                }


            }
            catch (Exception )
            {

            }
        }


        /// <summary>
        /// Replaces objects wholesale when both the reply and this instance carry gatewayId sGwid;
        /// an empty or missing master becomes "false". Null reply text throws on Trim and is
        /// swallowed.
        /// </summary>
        public void WYR_GatewayDelegateEvent_P2PReadGarewayRemote(string sReceiveJson, string sGwid)
        {
            try
            {


                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer js = new JavaScriptSerializer();
                GateWay GWTemp = new GateWay();
                GWTemp = js.Deserialize<GateWay>(sReceiveJson);
                if (GWTemp != null && GWTemp.objects != null)
                {
                    if (GWTemp.objects.gatewayId == sGwid && objects.gatewayId == sGwid)
                    {

                        objects = GWTemp.objects;
                        if (objects.master == null || objects.master == "")
                            objects.master = "false";
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Requests the "knx" driver config. iCurrentReadDriverConfig is left as it is, so with
        /// value 0 the reply is parsed by the AI+ branch of the receive handler.
        /// </summary>
        public bool ReadDriverConfigInfo()
        {
            AddDeviceDBKNX subTosendObj = new AddDeviceDBKNX();
            subTosendObj.id = getMessageID();
            subTosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            subTosendObj.driver_name = "knx";
            FinalTcpSendArray(subTosendObj, readDriverconfigTopic, false);
            HDLUDP.TimeBetwnNext(250);
           

            return true;
        }

        /// <summary>
        /// Sets the selector to 2 before sending, so the read_reply is parsed into
        /// myAddDeviceDBToGWDriverBus; the 250 ms pause does not wait for that reply.
        /// </summary>
        public bool ReadBusDriverConfigInfo()
        {
            AddDeviceDBBUS subTosendObj = new AddDeviceDBBUS();
            subTosendObj.id = getMessageID();
            subTosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            subTosendObj.driver_name = "buspro";
            iCurrentReadDriverConfig = 2;
            FinalTcpSendArray(subTosendObj, readDriverconfigTopic, false);
            HDLUDP.TimeBetwnNext(250);


            return true;
        }

        /// <summary>
        /// Leaves the selector unchanged; with value 0 the reply's projectId and roomUuid are
        /// copied into myAddDeviceDBToGWDriverAiPlus and ReadAiplusProjectIdEvent fires.
        /// </summary>
        public bool ReadDriverAiplusConfigInfo()
        {
            AddDeviceDBAIPlus subTosendObj = new AddDeviceDBAIPlus();
            subTosendObj.id = getMessageID();
            subTosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            subTosendObj.driver_name = "AI+";
            FinalTcpSendArray(subTosendObj, readDriverconfigTopic, false);
            HDLUDP.TimeBetwnNext(250);


            return true;
        }


        /// <summary>
        /// Uses an AddDeviceDBKNX body only to carry driver_name "AirCircuitBreaker"; selector 1
        /// routes the reply into myAddDeviceDBAirCircuitBreaker.
        /// </summary>
        public bool ReadAirCircuitBreakerDriverConfigInfo()
        {
            AddDeviceDBKNX subTosendObj = new AddDeviceDBKNX();
            subTosendObj.id = getMessageID();
            subTosendObj.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            subTosendObj.driver_name = "AirCircuitBreaker";
            iCurrentReadDriverConfig = 1;
            FinalTcpSendArray(subTosendObj, readDriverconfigTopic, false);
            HDLUDP.TimeBetwnNext(250);


            return true;
        }
    }

}
