using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 上云第二代接口(地域服务器 + 相对地址, 签名请求)。
    /// The region server address is a setting: ini\Default.ini [Remote] sTestRegionServerURL
    /// (default the official server); the official-server switch of the main window sets it too.
    /// The key, the signature and the time stamp are DeviceCommon's (CommonHttpHlper, CommonFunction):
    /// this class hands on to them.
    /// </summary>
    public class RenvetoMqttG2
    {
        /// <summary>
        /// 地域服务器地址(各接口的相对地址拼在它后面)
        /// </summary>
        public static string sTestRegionServerURL = CloudSetting.Get("sTestRegionServerURL", "https://region-gateway.cloud.example");

        /// <summary>
        /// 网关固件升级接口
        /// </summary>
        public static string GATEWAY_DEVICE_OTA_API = "/gateway-device-ota";
        /// <summary>
        /// 按 MAC 向云申请设备密钥
        /// </summary>
        public static string GET_KEY_BY_MAC_API = "/home-wisdom/program/device/secret/applyDeviceSecret";
        /// <summary>
        /// 查询住宅下驱动的授权
        /// </summary>
        public static string CHECK_LICENSE_API = "/check-license-from-iot";
        /// <summary>
        /// 按住宅 id 批量取网关
        /// </summary>
        public static string GET_GATEWAY_LISTS_API = "/get-gateway-lists";
        /// <summary>
        /// 云端驱动列表 / 住宅下驱动的授权
        /// </summary>
        public static string GET_DRIVER_LIST_API = "/get-driver-list-from-iot";
        public static string GET_DRIVER_LICENSE_API = "/get-driver-license-by-home-id-list-from-iot";

        /// <summary>
        /// 云端驱动(版本码如 xxx_yyy_buspro, 版本 Vx.y.z, 下载地址)
        /// </summary>
        [Serializable]
        public class DriverListObj
        {
            public string driverVersionCode { get; set; }
            public string driverVersion { get; set; }
            public string driverFileUrl { get; set; }
        }

        /// <summary>
        /// 住宅下一个驱动的授权
        /// </summary>
        [Serializable]
        public class DriverAndLicenseDataObj
        {
            public string driverCode { get; set; }
            public string license { get; set; }
        }

        /// <summary>
        /// 下载出厂授权的应答 (code 0/200 为成功)
        /// </summary>
        [Serializable]
        public class DownloadFactoryLicenseFromCloud
        {
            public int code { get; set; }
            public FactoryLicense data { get; set; }
        }

        [Serializable]
        public class FactoryLicense
        {
            public string uuid { get; set; }
            public string lincense { get; set; }
        }

        /// <summary>
        /// 网关下设备的固件升级请求 (签名请求)
        /// </summary>
        [Serializable]
        public class GatewayDeviceOTAObj : DeviceCommon.UploadProjectInfoToClound.SignAutograph
        {
            public GatewayDeviceOTAObj()
            {
                appKey = APP_KEY;
                timestamp = GetTimestampInt();
            }

            public string homeId { get; set; }
            public string firmwareVersionId { get; set; }
            public string oid { get; set; }
        }

        /// <summary>
        /// 应用 key / 签名密钥 (与所选服务器配套; 即 DeviceCommon 的 CommonHttpHlper.APP_KEY / SECRET_KEY)
        /// </summary>
        public static string APP_KEY
        {
            get { return CommonHttpHlper.APP_KEY; }
            set { CommonHttpHlper.APP_KEY = value; }
        }
        public static string SECRET_KEY
        {
            get { return CommonHttpHlper.SECRET_KEY; }
            set { CommonHttpHlper.SECRET_KEY = value; }
        }

        /// <summary>
        /// 账号登陆凭证 (登陆时由 RenvetoMqtt 保存)
        /// </summary>
        public static string sAccountLoginToken
        {
            get { return RenvetoMqtt.sAccountLoginToken; }
            set { RenvetoMqtt.sAccountLoginToken = value; }
        }

        /// <summary>
        /// 当前账号的工程列表
        /// </summary>
        public static RenvetoMqtt.NewMqttAccountPager myNewMqttHomeList = null;

        /// <summary>
        /// IoT 工程上传前在 frmSelectWhichUploadToIot 里按了确定(Sure)
        /// </summary>
        public static bool isSureToUploadForOneport = false;

        /// <summary>
        /// IoT 工程的模块(oid)列表(IotCloud.modules)
        /// </summary>
        [Serializable]
        public class Oids
        {
            public List<Oid> devices = new List<Oid>();
        }

        [Serializable]
        public class Oid
        {
            public string oid { get; set; }
            public string device_name { get; set; }
            public string deviceType { get; set; }
            /// <summary>
            /// 子网号、设备号各两位十六进制，如 "010A" 是 1-10
            /// </summary>
            public string addresses { get; set; }
        }

        /// <summary>
        /// IoT 工程的功能(sid)列表(IotCloud.functions)；isSelected：上传前选中的
        /// </summary>
        [Serializable]
        public class Sids
        {
            public List<Sid> devices = new List<Sid>();
        }

        [Serializable]
        public class Sid
        {
            public string sid { get; set; }
            public string oid { get; set; }
            public string name { get; set; }
            public string spk { get; set; }
            public bool isSelected { get; set; }
        }

        public static long GetTimestampInt()
        {
            return CommonFunction.GetTimestampInt();
        }

        public static string GetSignRequestJson(object requestObj)
        {
            return CommonFunction.GetSignRequestJson(requestObj);
        }

        /// <summary>
        /// 带账号凭证 POST 到地域服务器的接口, 返回应答原文(失败为 null)
        /// </summary>
        public static string NewMqttPOST(string strApi, string strRequest)
        {
            return HttpHelper.GetObjectbyPostURLToCloundNew(strApi, strRequest, sAccountLoginToken);
        }

        /// <summary>
        /// 签名请求发到接口, 应答 code 为 0 时返回 data, 否则 null
        /// </summary>
        static JToken PostSigned(string strApi, Dictionary<string, object> request)
        {
            request["appKey"] = APP_KEY;
            request["timestamp"] = GetTimestampInt();
            string strReturn = NewMqttPOST(strApi, GetSignRequestJson(request));
            if (strReturn == null || strReturn == "")
                return null;
            JObject reply = JObject.Parse(strReturn);
            if (reply["code"] == null || Convert.ToInt32(reply["code"]) != 0)
                return null;
            return reply["data"];
        }

        /// <summary>
        /// 向云申请设备 (mac, 设备类型) 的密钥; 失败时返回 ""
        /// </summary>
        public static string GetKeyByMacFromCloud(string sMac, string sDeviceType)
        {
            try
            {
                JToken data = PostSigned(GET_KEY_BY_MAC_API, new Dictionary<string, object> { { "mac", sMac }, { "deviceType", sDeviceType } });
                if (data == null)
                    return "";
                return data.Type == JTokenType.Object ? (string)data["secret"] ?? "" : data.ToString();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// 向云查询住宅下该驱动是否已授权; 只有云明确答复已授权才返回 true
        /// </summary>
        public static bool CheckLicenseFromIot(long homeId, string driverCode)
        {
            try
            {
                JToken data = PostSigned(CHECK_LICENSE_API, new Dictionary<string, object> { { "homeId", homeId }, { "driverCode", driverCode } });
                return data != null && data.Type == JTokenType.Boolean && (bool)data;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 云端的驱动列表; 失败时 null
        /// </summary>
        public static List<DriverListObj> GetDriverListFromIot()
        {
            try
            {
                JToken data = PostSigned(GET_DRIVER_LIST_API, new Dictionary<string, object>());
                return data == null ? null : data.ToObject<List<DriverListObj>>();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 住宅下各驱动的授权 (由云发放); 云不给时 null
        /// </summary>
        public static List<DriverAndLicenseDataObj> GetDriverLicenseByHomeIdListFromIot(long homeId)
        {
            try
            {
                JToken data = PostSigned(GET_DRIVER_LICENSE_API, new Dictionary<string, object> { { "homeId", homeId } });
                return data == null || data.Type != JTokenType.Array ? null : data.ToObject<List<DriverAndLicenseDataObj>>();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 按住宅 id 批量取网关, 返回应答原文 (IotEdit 按 BetchGetGatewayInfoByHomeIds 解析)
        /// </summary>
        public static string GetGatewayLists(List<long> homeIds)
        {
            Dictionary<string, object> request = new Dictionary<string, object>();
            request["homeIds"] = homeIds;
            request["appKey"] = APP_KEY;
            request["timestamp"] = GetTimestampInt();
            return NewMqttPOST(GET_GATEWAY_LISTS_API, GetSignRequestJson(request));
        }
    }
}
