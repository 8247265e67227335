/*
 * Builds the byte messages sent to an IR gateway while testing it. Each public method fills a JSON
 * body with a fresh message id and timestamp through NewTopicObj. Envelope then serialises the
 * body, puts the gateway ID into the topic and wraps both with
 * CommonFunction.CreatFinalSendContent into UTF-8 bytes. The constructor loads the Wi-Fi SSID and
 * password once from the startup folder's ini file, and only setupWirelessSSidAndPassword uses
 * them. The other methods are stateless and differ only in topic and body shape.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonUserControl;
using DeviceCommon;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// 红外宝测试助手的报文：每条是网关 A 协议的信封 "Topic:主题\r\nLength:长度\r\n\r\n" 加 JSON
    /// (CommonFunction.CreatFinalSendContent)，主题里的 gw_id 换成红外宝的网关ID，经它连到本机的
    /// TCP 连接发出。主题取自网关协议已有的主题；JSON 除 id、time_stamp 外的字段(按键名、
    /// ssid/password、device_mac)代码里只见这几项。
    /// </summary>
    public class wifi_ir
    {
        /// <summary>
        /// 信封头和 JSON 之间的分隔
        /// </summary>
        public static string sSplitChar = "\r\n\r\n";

        /// <summary>
        /// Envelope replaces the text "gw_id" in these topics with the target gateway's ID; gateway
        /// "A1" turns this one into "/user/A1/custom/gateway/heartbeat_reply".
        /// </summary>
        public static string heartbeatReplyTopic = "/user/gw_id/custom/gateway/heartbeat_reply";
        public static string irCodeStudyTopic = "/base/gw_id/thing/service/irCodeStudy/down";

        /// <summary>
        /// 测试时红外宝连的无线网络(ini\Default.ini [WifiIr] SSID / Password)
        /// </summary>
        public string strSsid = "";
        public string strPassword = "";

        /// <summary>
        /// If the ini file is missing, both fields stay empty strings. Because they are not null,
        /// the Wi-Fi message still carries ssid and password fields, just empty.
        /// </summary>
        public wifi_ir()
        {
            string sFile = Application.StartupPath + "\\ini\\Default.ini";
            if (File.Exists(sFile))
            {
                IniFile iniFile = new IniFile(sFile);
                strSsid = iniFile.IniReadValue("WifiIr", "SSID", "");
                strPassword = iniFile.IniReadValue("WifiIr", "Password", "");
            }
        }

        /// <summary>
        /// 搜索到的 A_DEVICE 网关：IP、网关ID、MAC、是否为固定的辅助测试红外宝
        /// </summary>
        public class IpaddressWithGatewayId
        {
            public string strGatewayId;
            public string strIpadd;
            public string strMac;
            public bool isFixed = false;
        }

        /// <summary>
        /// 红外宝回复的 JSON(只用 code："200" 成功，"400" 失败)
        /// </summary>
        public class set_wifi_feedback
        {
            public string id { get; set; }
            public string time_stamp { get; set; }
            public string code { get; set; }
        }

        public class WifiInfo : UploadProjectInfoToClound.TopicObj
        {
            public string ssid { get; set; }
            public string password { get; set; }
        }

        public class KeyInfo
        {
            public string key;
        }

        public class KeyObj : UploadProjectInfoToClound.TopicObj
        {
            public KeyInfo objects;
        }

        /// <summary>
        /// Sets id and time_stamp on the object passed in and returns that same instance. That is
        /// why callers can cast the result back to the concrete type they created.
        /// </summary>
        private static UploadProjectInfoToClound.TopicObj NewTopicObj(UploadProjectInfoToClound.TopicObj obj)
        {
            obj.id = GateWayCommon.getMessageID();
            obj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            return obj;
        }

        private static byte[] Envelope(string sTopic, string sGatewayId, object obj)
        {
            // Null properties are left out of the JSON instead of being written as null, so a
            // field that was never set never reaches the device.
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.NullValueHandling = NullValueHandling.Ignore;
            string sJson = JsonConvert.SerializeObject(obj, Formatting.None, settings);
            // Replace swaps every occurrence of "gw_id" in the topic, and the enveloped text is
            // then encoded as UTF-8.
            return Encoding.UTF8.GetBytes(CommonFunction.CreatFinalSendContent(sTopic.Replace("gw_id", sGatewayId), sJson));
        }

        /// <summary>
        /// Shared by the add-remote, learn-key and send-code messages. Each carries one key name
        /// under objects.key, so only the topic tells the device what to do with it.
        /// </summary>
        private static byte[] KeyMessage(string sTopic, string sGatewayId, string sKey)
        {
            KeyObj obj = (KeyObj)NewTopicObj(new KeyObj());
            obj.objects = new KeyInfo();
            obj.objects.key = sKey;
            return Envelope(sTopic, sGatewayId, obj);
        }

        /// <summary>
        /// 回复红外宝的心跳(/custom/gateway/heartbeat)
        /// </summary>
        public byte[] HeartbeatFeedback(string sGatewayId)
        {
            return Envelope(heartbeatReplyTopic, sGatewayId, NewTopicObj(new UploadProjectInfoToClound.TopicObj()));
        }

        /// <summary>
        /// 第一步：设置红外宝的无线 SSID 和密码
        /// </summary>
        public byte[] setupWirelessSSidAndPassword(string sGatewayId)
        {
            // Uses the ssid and password the constructor read, and the Wi-Fi topic defined on
            // SpeechControlPanel.
            WifiInfo obj = (WifiInfo)NewTopicObj(new WifiInfo());
            obj.ssid = strSsid;
            obj.password = strPassword;
            return Envelope(SpeechControlPanel.setSpeakerWifiTopic, sGatewayId, obj);
        }

        /// <summary>
        /// 第二步：在红外宝里添加空调遥控器
        /// </summary>
        public byte[] AddRemoteAcCodeFromTool(string sGatewayId, string sKey)
        {
            return KeyMessage(GateWayCommon.addDeviceTopic, sGatewayId, sKey);
        }

        /// <summary>
        /// 第三步：学一个按键；回复 irCodeStudy/down_reply，学完上报 irCodeStudyDone
        /// </summary>
        public byte[] AddRemoteKeyFromTool(string sGatewayId, string sKey)
        {
            return KeyMessage(irCodeStudyTopic, sGatewayId, sKey);
        }

        /// <summary>
        /// 让红外宝发出空调码(开/关)
        /// </summary>
        public byte[] TestAcCodeFromTool(string sGatewayId, string sKey)
        {
            // Produces the same bytes as UseRemoteKeyFromTool apart from the fresh id and
            // timestamp.
            return KeyMessage(GateWayCommon.downPropertyTopic, sGatewayId, sKey);
        }

        /// <summary>
        /// 让红外宝发出学到的按键
        /// </summary>
        public byte[] UseRemoteKeyFromTool(string sGatewayId, string sKey)
        {
            return KeyMessage(GateWayCommon.downPropertyTopic, sGatewayId, sKey);
        }

        /// <summary>
        /// 修改红外宝的 MAC(机身号码)；回复 /mac/edit_reply
        /// </summary>
        public byte[] EditMac(string sGatewayId, string sMac)
        {
            // The reset-device body carries only device_mac. EditMac and Initialize build
            // identical bodies and differ only in their topic.
            GateWayCommon.ResetDevice obj = (GateWayCommon.ResetDevice)NewTopicObj(new GateWayCommon.ResetDevice());
            obj.objects = new GateWayCommon.ResetDeviceInfo();
            obj.objects.device_mac = sMac;
            return Envelope(GateWayCommon.editGatewayMacTopic, sGatewayId, obj);
        }

        /// <summary>
        /// 初始化红外宝；回复 custom/gateway/initialize_reply
        /// </summary>
        public byte[] Initialize(string sGatewayId, string sMac)
        {
            GateWayCommon.ResetDevice obj = (GateWayCommon.ResetDevice)NewTopicObj(new GateWayCommon.ResetDevice());
            obj.objects = new GateWayCommon.ResetDeviceInfo();
            obj.objects.device_mac = sMac;
            return Envelope(GateWayCommon.initializeGatewayTopic, sGatewayId, obj);
        }
    }
}
