/*
 * Talks to cloud servers to log in, list gateways or homes and fetch MQTT broker credentials,
 * keeping each result in static fields. The older path, PostMothsRENVETOCound, posts JSON to URLs
 * built from the sSmartDeveloperServerURL setting, treats stateCode "SUCCESS" as success and, by
 * FeedbackType, fills loginInfo, its project list or clientInfo. The newer
 * NewMqttPostMothsRENVETOCound joins a region base and a relative path, treats JSON code 200 as
 * success and stores sAccountLoginToken or myNewMqttHomeInfo. Login must come first, because later
 * requests read the token it stores, and connecting reads the project list that a gateway search
 * filled. AES helpers and URL splitting sit alongside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 上云mqtt在dotnet/winform平台联网
    /// </summary>
    public class RenvetoMqtt
    {
        /// <summary>
        /// 所有帐号信息
        /// </summary>
        public static AccountInfo loginInfo = null;
        /// <summary>
        /// 被选择的工程
        /// </summary>
        public static int selectedPorjectId = -1;
        ///<summary>
        ///connect mqtt server info
        /// </summary>
        public static MqttIpAndClientId clientInfo = null;
        /// <summary>
        /// 云登录url地址
        /// </summary>
        private static string loginURL = CloudSetting.Get("sSmartDeveloperServerURL", "https://developer.smartcloud.example") + "/api/Login";
        /// <summary>
        /// 搜索网关url地址
        /// </summary>
        private static string  searchGatewayURL = CloudSetting.Get("sSmartDeveloperServerURL", "https://developer.smartcloud.example") + "/Center/Center/GetGatewayPagger";
        /// <summary>
        /// 连接云网关url地址
        /// </summary>
        private static string connectGatewayURL = CloudSetting.Get("sSmartDeveloperServerURL", "https://developer.smartcloud.example") + "/ProposedProductionApi/EmqMqtt/GetConnMqttInfo";

        /// <summary>
        /// 分享帐号连接url
        /// </summary>
        private static string shareUrlConnection = CloudSetting.Get("sSmartDeveloperServerURL", "https://developer.smartcloud.example") + "/ProposedProductionApi/EmqMqtt/ShareMemberConnMqttInfo";




        #region 2022-5-3 更全面，完整配套的网络请求
        /// <summary>
        /// 通过对应地域地址，获得路由服务器地址实体
        /// </summary>
        [Serializable]
        public class ResponseDataNewMqtt
        {
            public long regionId { get; set; }
            public string regionName { get; set; }
            /// <summary>
            /// Base address of the region; relative paths such as NewMqttLoginURL are appended to a
            /// base of this kind to form a full request URL.
            /// </summary>
            public string regionUrl { get; set; }
        }

        [Serializable]
        public class ServerInfo
        {
            /// <summary>
            /// Status of the whole reply; the newer request path reads a field of this name and
            /// counts 200 as success.
            /// </summary>
            public int code { get; set; }
            public string msg { get; set; }
            /// <summary>
            /// One entry per region; a region can be picked from such a list by regionName, and its
            /// regionUrl then serves as the request base.
            /// </summary>
            public List<ResponseDataNewMqtt> data { get; set; }

        }

        /// <summary>
        /// 账号所在地域服务器
        /// </summary>
        public class GetRegionURLUsedByAccount
        {
            /// <summary>
            /// Same envelope as ServerInfo, but data holds a single region instead of a list.
            /// </summary>
            public int code { get; set; }
            public string msg { get; set; }
            public ResponseDataNewMqtt data { get; set; }
        }
        /// <summary>
        /// 当前sdk使用的地域服务器
        /// </summary>
        public static string sCurrentRegionServerURL = CloudSetting.Get("sCurrentRegionServerURL", "https://china.smartcloud.example");
        /// <summary>
        /// 最新的服务器列表(取最近的服务器URL)
        /// </summary>
        public static string NewMqttGetServersListURL = CloudSetting.Get("sNearestServerURL", "https://nearest.smartcloud.example") + "/smart-footstone/region/globalRegionList";

        /// <summary>
        /// 获取当前账号最近的服务器url(登陆完成后再取)
        /// </summary>
        public static string NewMqttGetRegionByAccountURL = CloudSetting.Get("sNearestServerURL", "https://nearest.smartcloud.example") + "/smart-footstone/region/regionByUserAccount";

        /// <summary>
        /// 通过账号，获取账号会话(根据返回的服务器地址进行拼接)
        /// </summary>
        /// 
        public static string NewMqttLoginURL = "/AcCluster/V1/login";
        /// <summary>
        /// Relative path like NewMqttLoginURL; it becomes a full URL only once a region base is put
        /// in front of it.
        /// </summary>
        public static string NewMqttGetTokenURL = "/smart-footstone/user/oauth/login";

        /// <summary>
        /// 登陆页面
        /// </summary>
        public static string NewMqttGetHomePageURL = "/HomeCluster/V1/getHomePager";

        #endregion



        #region 20211-3-23 获取服务器
        ///新版本登陆登陆url
        private static string NewMqttloginURL = CloudSetting.Get("sCurrentRegionServerURL", "https://china.smartcloud.example") + "/AcCluster/V1/login";

        /// <summary>
        /// 登陆页面
        /// </summary>
        public static string NewMqttGetHomePaget = CloudSetting.Get("sCurrentRegionServerURL", "https://china.smartcloud.example") + "/HomeCluster/V1/gethomepager/";
        #endregion




        #region 2021-3-25  新版云上
        /// <summary>获取项目连接信息
        ///连接项目
        /// </summary>
        /// 
        public static string NewMqttGetRemoteInfoURL = "/ClientCenterCluster/V1/getMqttRemoteInfo";
        /// <summary>
        /// 获取单个工程信息
        /// </summary>
        public static string NewMqttGetSingleHomeInfo = CloudSetting.Get("sCurrentRegionServerURL", "https://china.smartcloud.example") + "/ClientCenterCluster/V1/getMqttRemoteInfo";
        /// <summary>
        ///获取工程网关列表
        /// </summary>
        /// 
        public static string NewMqttGetHomeGatewayListURL = "/GatewayCluster/V1/getGatewayList";

        /// <summary>
        ///添加ID链接
        /// </summary>
        public static string NewMqttAddHomeID = CloudSetting.Get("sCurrentRegionServerURL", "https://china.smartcloud.example") + "/HomeCluster/V1/addhome";
        /// <summary>
        /// This relative path is the one used for isAddHomeId, joined to sCurrentRegionServerURL or
        /// to the URL of a region chosen by name.
        /// </summary>
        public static string NewMqttAddHomeURL = "/HomeCluster/V1/addHome";

        /// <summary>
        ///解绑ID
        /// </summary>
        public static string NewMqttUnbindHome = CloudSetting.Get("sCurrentRegionServerURL", "https://china.smartcloud.example") + "/GatewayCluster/V1/untiegwtohome";
        /// <summary>
        /// Relative path used for isUnbindHome, joined to the chosen base, with homeId and mac then
        /// added as a query string.
        /// </summary>
        public static string NewMqttUnbindHomeURL = "/GatewayCluster/V1/untieGateway";


        /// <summary>
        /// 账号登陆凭证(放到header 的 authorization)
        /// </summary>
        public static string sAccountLoginToken = "";

        #endregion

        #region 旧版云请求结构体
        /// <summary>
        /// 搜索网关请求
        /// </summary>
        [Serializable]
        public class SearchGroup
        {
            /// <summary>
            /// Both gateway search overloads set this to "RequestVersion1".
            /// </summary>
            public string RequestVersion;
            /// <summary>
            /// Token from the older login, so a search needs a prior successful isLogIn call;
            /// otherwise loginInfo is null, the search throws and returns false.
            /// </summary>
            public string LoginAccessToken;
            /// <summary>
            /// Left null by the two-argument search overload and set by the three-argument one;
            /// Newtonsoft writes a null field into the JSON as null.
            /// </summary>
            public string MAC;
            public string GroupName;
            /// <summary>
            /// Both search overloads request page 1 with a page size of 15, so at most the first 15
            /// matches are stored in myProjectsInfo.
            /// </summary>
            public PageSetting PageSetting;
        }

        /// <summary>
        /// 分页设置
        /// </summary>
        [Serializable]
        public class PageSetting
        {
            public int Page;
            public int PageSize;
        }

        /// <summary>
        /// 网关信息
        /// </summary>
        [Serializable]
        public class PageData
        {
            public string mac;
            public string macMark;
            public string isValid;
            public string aesKey;
            public string isNewBusproGateway;
            public string groupName;
            public string projectName;
            public string userName;
            /// <summary>
            /// Read when connecting: its ToString() is upper-cased and compared with "TRUE", which
            /// matches exactly when this is true, and the shared-connection URL is then used.
            /// </summary>
            public bool IsOthreShare { get; set; }
            /// <summary>
            /// Together with HomdId, copied into ConnectMqtt only when the selected project is
            /// shared.
            /// </summary>
            public string MainUserDistributedMark { get; set; }
            public string HomdId { get; set; }
        }

        /// <summary>
        /// 分页反馈
        /// </summary>
        [Serializable]
        public class ResponseData
        {
            /// <summary>
            /// Kept as a plain object so the list inside can be re-serialized with Newtonsoft and
            /// parsed again as List&lt;PageData&gt;.
            /// </summary>
            public object pageData { get; set; }
            public int pageIndex { get; set; }
            public int pageSize { get; set; }
            public int totalCount { get; set; }
            public bool hasPreviousPage { get; set; }
            public bool hasNextPage { get; set; }
        }

        /// <summary>
        /// 通用反馈
        /// </summary>
        [Serializable]
        public class ReceiveData
        {
            /// <summary>
            /// Compared upper-cased with "SUCCESS"; a null value throws inside that check, which
            /// the request method catches and reports as an unknown error.
            /// </summary>
            public string stateCode { get; set; }
            public string errorInfo { get; set; }
            /// <summary>
            /// Left untyped; each FeedbackType branch re-serializes it and parses it into
            /// LoginInfo, ResponseData or MqttIpAndClientId.
            /// </summary>
            public object responseData { get; set; }
        }

        /// <summary>
        /// 帐号信息
        /// </summary>
        [Serializable]
        public class AccountInfo
        {
            /// <summary>
            /// Stored as entered at login; when asked, the older request builds its Authorization
            /// header from this and strPassword.
            /// </summary>
            public string strEmail;
            public string strPassword;
            /// <summary>
            /// Replaced together with the whole AccountInfo on each successful login, so only the
            /// latest token survives.
            /// </summary>
            public LoginInfo LoginInfo = new LoginInfo();
            public bool isLogin = false;
            /// <summary>
            /// Replaced wholesale by each successful gateway search; selectedPorjectId indexes into
            /// this list when connecting, and an index past its end throws and makes the connect
            /// call return false.
            /// </summary>
            public List<PageData> myProjectsInfo = new List<PageData>();
        }

        /// <summary>
        /// 登陆信息
        /// </summary>
        [Serializable]
        public class LoginInfo
        {
            /// <summary>
            /// Sent as LoginAccessToken in every search and connect request of the older path.
            /// </summary>
            public string Token;
            public string TimeStamp;
            public int Code;
            public string Account;
            public int UserType;
            public int MainUserID;
        }

        /// <summary>
        /// 连接网关请求
        /// </summary>
        [Serializable]
        public class ConnectMqtt
        {
            public string LoginAccessToken { get; set; }
            public bool IsRedirectSelectEmqServer { get; set; }
            /// <summary>
            /// Set only for a shared project, as is HomeId; otherwise both go out as null in the
            /// JSON.
            /// </summary>
            public string MainUserDistributedMark { get; set; }
            public string HomeId { get; set; }
            /// <summary>
            /// The four fields below are plain fields with fixed defaults, and Newtonsoft
            /// serializes public fields as well as properties, so every connect request sends them
            /// unchanged.
            /// </summary>
            public string RequestVersion = "RequestVersion1";
            public int RequestSource = 3;
            public int RequestProtocolType = 0;
            public int RenvetoGatewayGatewayType = 0;
        }

        /// <summary>
        /// mqtt服务器地址及客户端信息
        /// </summary>
        [Serializable]
        public class MqttIpAndClientId
        {
            /// <summary>
            /// Filled by a successful connect request of the older path; clientInfo holds the
            /// latest result and is replaced wholesale each time.
            /// </summary>
            public string connEmqDomainPort;
            public string connEmqClientId;
            public string connEmqUserName;
            public string connEmqPwd;
        }
        #endregion

        #region 2021-3-19 新版本
        /// <summary>
        /// 2021-3-19 新版本结构体
        /// </summary>
        public static NewMqttResponce NewMqttResponceInfo = null;
        /// <summary>
        /// 根据获取的需要连接的mqtt信息
        /// </summary>
        public static NewMqttHomeInfo myNewMqttHomeInfo { get; set; }


        /// <summary>
        /// 新版本请求
        /// </summary>
        public class NewResponseData
        {
            /// <summary>
            /// NewMqttGet sends this as the Authorization header when NewMqttResponceInfo and its
            /// responseData are set.
            /// </summary>
            public string accessToken { get; set; }
            /// <summary>
            /// 超时时间
            /// </summary>
            public long expiresIn { get; set; }
            public string refreshToken { get; set; }
            /// <summary>
            /// 用户id
            /// </summary>
            public long userId { get; set; }

            public string userType { get; set; }

        }

        /// <summary>
        /// Envelope used by the newer request for every reply that has no dedicated branch; since
        /// code 200 is checked before, only a null parse result marks failure there.
        /// </summary>
        public class NewMqttResponce
        {
            public string stateCode { get; set; }
            public string errorInfo { get; set; }
            public NewResponseData responseData { get; set; }
        }
        #endregion


        #region 2021-3-17

        /// <summary>
        /// 根据账号获取工程列表反馈
        /// </summary>
        public class NewMqttPageContent
        {
            /// <summary>
            /// 工程id
            /// </summary>
            public long id { get; set; }
            /// <summary>
            /// Kept as a string here, while NewMqttPageResponseData types the field of the same
            /// name as a nullable long.
            /// </summary>
            public string structId { get; set; }
            /// <summary>
            /// 用来存放工程服务器域名
            /// </summary>
            public string homeRegion { get; set; }
            /// <summary>
            /// 账号id
            /// </summary>
            public long accId { get; set; }
            /// <summary>
            /// 用来存放账号服务器域名
            /// </summary>
            public string accRegion { get; set; }
            /// <summary>
            /// 工程名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 经度
            /// </summary>
            public float longitude { get; set; }
            /// <summary>
            /// 纬度
            /// </summary>
            public float latitude { get; set; }
            /// <summary>
            /// 账号关系
            /// 1：OWNER，
            /// 2: General member,
            /// 3: Shared member
            /// </summary>
            public string deliverstatus { get; set; }
            /// <summary>
            /// 房屋类型
            /// 1：A house，
            /// 2：Association，
            /// 3：Debugging house
            /// </summary>
            public string homeType { get; set; }

            public long createonutc { get; set; }
        }

        /// <summary>
        /// 工程列表请求连接参数
        /// </summary>
        public class NewMqttPageable
        {
            public NewMqttPageSort sort { get; set; }
            /// <summary>
            /// 请求第几页
            /// </summary>
            public int pageNumber { get; set; }
            /// <summary>
            /// 页数大小
            /// </summary>
            public int pageSize { get; set; }
            /// <summary>
            /// 偏移量
            /// </summary>
            public int offset { get; set; }
            public bool paged { get; set; }
            public bool unpaged { get; set; }
        }
        /// <summary>
        /// 工程列表请求-请求包需要的参数
        /// </summary>
        public class NewMqttPageSort
        {
            public bool sorted { get; set; }
            public bool unsorted { get; set; }
            public bool empty { get; set; }
        }

        #endregion


        #region 连接工程需要
        /// <summary>
        /// 工程网关
        /// </summary>
        public class NewMqttPageContent1
        {
            /// <summary>
            /// 工程id
            /// </summary>
            public long id { get; set; }
            /// <summary>
            /// 对应工程id
            /// </summary>
            public long homeId { get; set; }
            public string untieMark { get; set; }
            /// <summary>
            /// 固件版本
            /// </summary>
            public string gwFirmwareVersion { get; set; }
            /// <summary>
            /// 网关mac地址
            /// </summary>
            public string mac { get; set; }
            /// <summary>
            /// 项目名称
            /// </summary>
            public string projectName { get; set; }
            /// <summary>
            /// 账号用户名
            /// </summary>
            public string userName { get; set; }
            /// <summary>
            /// 网段名称
            /// </summary>
            public string groupName { get; set; }
            /// <summary>
            /// 网关名称
            /// </summary>
            public string gatewayName { get; set; }
            public string primaryKey { get; set; }
            public string aesKey { get; set; }
            /// <summary>
            /// 加密方式
            /// 1 默认加密，2 存储加密，3 本地加密
            /// </summary>
            public string encryptionType { get; set; }
            /// <summary>
            /// 网关类型
            /// </summary>
            public string gatewayType { get; set; }
            /// <summary>
            /// 网段id
            /// </summary>
            public int subnetID { get; set; }
            /// <summary>
            /// 设备id
            /// </summary>
            public int deviceID { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public long createonutc { get; set; }
        }


        /// <summary>
        /// 工程列表反馈
        /// </summary>
        [Serializable]
        public class NewMqttPageResponseData
        {
            /// <summary>
            /// 工程id
            /// </summary>
            public long id { get; set; }
            public long modifyTime { get; set; }
            /// <summary>
            /// Nullable, so a JSON null for this field deserializes without error.
            /// </summary>
            public long? structId { get; set; }
            /// <summary>
            /// 用来存放工程服务器域名
            /// </summary>
            public long homeregionId { get; set; }
            /// <summary>
            /// 账号id
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 用来存放账号服务器域名
            /// </summary>
            public long accountRegionId { get; set; }
            /// <summary>
            /// 工程名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 经度
            /// </summary>
            public double longitude { get; set; }
            /// <summary>
            /// 纬度
            /// </summary>
            public double latitude { get; set; }
            /// <summary>
            /// 账号关系
            /// 1：OWNER，
            /// 2: General member,
            /// 3: Shared member
            /// </summary>
            public string deliverStatus { get; set; }
            /// <summary>
            /// 房屋类型
            /// 1：A house，
            /// 2：Association，
            /// 3：Debugging house
            /// </summary>
            public string homeType { get; set; }

            public long createUtcTime { get; set; }
            /// <summary>
            /// 根据accountRegionId返回regionUrl
            /// </summary>
            public string regionUrl { get; set; }
            /// <summary>
            /// 根据homeregion返回emqUrl
            /// </summary>
            public string emqUrl { get; set; }
            /// <summary>
            /// 工程关系是否为 shared member
            /// 只要该工程的ownStatus=3即为true
            /// 否则为false
            /// </summary>
            public bool isOtherShare { get; set; }
            public bool isDebugHome { get; set; }
            public bool isRemoteControl { get; set; }
            public string homeIdStr { get; set; }
            public string homeRegionName { get; set; }
            public bool isBindGateway { get; set; }
            /// <summary>
            /// 工程名称
            /// </summary>
            public string homeName { get; set; }
            public string gatewayId { get; set; }
            public string deliverUrl { get; set; }
            public string gatewayStatus { get; set; }
            public string localSecret { get; set; }


        }

        /// <summary>
        /// 工程列表总定义
        /// </summary>
        public class NewMqttAccountPager
        {
            /// <summary>
            /// Kept as a string here, unlike the int code in ServerInfo.
            /// </summary>
            public string code { get; set; }
            public string msg { get; set; }
            public List<NewMqttPageResponseData> data { get; set; }
        }

        /// <summary>
        /// 工程列表请求-请求包将要连接mqtt需要的参数
        /// </summary>
        public class NewMqttAccountPagerWillConnectMqtt
        {
            public string stateCode { get; set; }
            public string errorInfo { get; set; }
            public NewMqttPageResponseDataWillConnectMqtt responseData { get; set; }
        }
        /// <summary>
        /// 工程列表请求-请求包将要连接mqtt需要的参数
        /// </summary>
        public class NewMqttPageResponseDataWillConnectMqtt
        {
            /// <summary>
            /// The gateways of a home, each with its MAC, keys, subnet and device ids.
            /// </summary>
            public List<NewMqttPageContent1> content { get; set; }
            public NewMqttPageable pageable { get; set; }
            public int totalPages { get; set; }
            public int totalElements { get; set; }
            public bool last { get; set; }
            public bool first { get; set; }
            public NewMqttPageSort sort { get; set; }
            public int numberOfElements { get; set; }
            public int size { get; set; }
            /// <summary>
            /// Index of the returned page, alongside totalPages and totalElements for paging
            /// through the list.
            /// </summary>
            public int number { get; set; }
            public bool empty { get; set; }
        }

        /// <summary>
        /// 当前工程mqtt信息
        /// </summary>
        public class NewMqttHomeInfoResponseData
        {
            /// <summary>
            /// Broker address; together with client, username and password it is what the MQTT
            /// connection needs.
            /// </summary>
            public string connurl { get; set; }
            public string client { get; set; }
            public string username { get; set; }
            public string password { get; set; }
        }

        /// <summary>
        /// 当前工程信息定义
        /// </summary>
        public class NewMqttHomeInfo
        {
            /// <summary>
            /// myNewMqttHomeInfo is parsed into this type from the whole reply of an isConnectMqtt
            /// request; JavaScriptSerializer fills only members whose names match keys in that
            /// reply, so unmatched ones stay null.
            /// </summary>
            public string stateCode { get; set; }
            public string errorInfo { get; set; }
            public NewMqttHomeInfoResponseData responseData { get; set; }
        }

        /// <summary>
        /// 单个工程发送并定义
        /// </summary>
        [Serializable]
        public class NewMqttHomeInfoForCheckIsApplyInHome
        {
            public string homeID;
            public string homeName;
            public string homeRegion;
            /// <summary>
            /// Starts false, so a home counts as not applied until code sets it.
            /// </summary>
            public bool isApply = false;
        }

        #endregion


        /// <summary>
        /// 登陆云
        /// </summary>
        /// <param name="isLogoin"></param>
        /// <param name="connectType"></param>
        /// <param name="param"></param>
        /// <param name="strEmail"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(bool isLogoin, FeedbackType connectType, string param,string strEmail, string strPassword)
        {
            try
            {
                // Only isLogIn gets a URL; any other connectType leaves it empty, the inner call
                // fails to build a Uri from "", shows an unknown-error box and returns false.
                string url = "";
                if (connectType == FeedbackType.isLogIn)
                    url = loginURL;
                // The feedback type is fixed to isLogIn, so on success the inner call replaces
                // loginInfo with this email, password and token; no Authorization header is sent
                // for login.
                return PostMothsRENVETOCound(url, param, false, FeedbackType.isLogIn, 0, 0, strEmail, strPassword, true);
            }
            catch
            {
                // Any exception reaching this point becomes a plain false with no message.
                return false;
            }
        }


        /// <summary>
        /// 搜索网关或连接网关
        /// </summary>
        /// <param name="connectType"></param>
        /// <param name="sGroupName"></param>
        /// <returns></returns>
        public static bool CreateMQTTHDLCound(FeedbackType connectType, string sGroupName)
        {
            // Stays false for connect types other than isGetGateway and isConnectMqtt, and when an
            // exception is caught.
            bool bRet = false;
            try
            {
                string url = "";
                if (connectType == FeedbackType.isGetGateway)
                {
                    url = searchGatewayURL;
                    // With two string arguments C# picks the overload without the optional
                    // parameter, so this search sends no MAC.
                    return PostMothsRENVETOCound(url, sGroupName);
                }
                else if (connectType == FeedbackType.isConnectMqtt)
                {
                    url = connectGatewayURL;
                    // Calls the connect overload, which may swap this URL for the shared-member
                    // one.
                    return CreateMQTTHDLCound(url);
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 搜索网关或连接网关，netmessage
        /// </summary>
        /// <param name="sGroupName"></param>
        /// <returns></returns>
        public static bool ReConnectMQTTGatewayRefreshItsPasswordRENVETO(string sGroupName, string sMachineCode)
        {
            bool bRet = false;
            try
            {
                string url = "";
                url = searchGatewayURL;

                // Three arguments select the overload that also writes sMachineCode into the MAC
                // field; the search result replaces loginInfo.myProjectsInfo.
                return PostMothsRENVETOCound(url, sGroupName, sMachineCode);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 搜索网关
        /// </summary>
        /// <param name="sGroupName"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, string param)
        {
            bool bRet = false;
            try
            {
                SearchGroup groupInfo = new SearchGroup();
                groupInfo.RequestVersion = "RequestVersion1";
                // Requires a prior successful login: if loginInfo is null this throws, and the
                // catch turns it into false with no message.
                groupInfo.LoginAccessToken = loginInfo.LoginInfo.Token;
                groupInfo.GroupName = param;
                groupInfo.PageSetting = new PageSetting();
                groupInfo.PageSetting.Page = 1;
                groupInfo.PageSetting.PageSize = 15;
                
                // The request JSON is built with Newtonsoft, while the request method parses
                // replies with JavaScriptSerializer.
                string sSendValue = Newtonsoft.Json.JsonConvert.SerializeObject(groupInfo);
                // isGetGateway makes the request method store the returned pageData list as the
                // project list; isShowError true means a non-success stateCode is shown in a
                // message box.
                return PostMothsRENVETOCound(url, sSendValue, false, FeedbackType.isGetGateway, 0, 0, loginInfo.strEmail, loginInfo.strPassword, true);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }


        /// <summary>
        /// 搜索网关
        /// </summary>
        /// <param name="sGroupName"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, string param, string sMachineCode= "")
        {
            bool bRet = false;
            try
            {
                SearchGroup groupInfo = new SearchGroup();
                groupInfo.RequestVersion = "RequestVersion1";
                groupInfo.LoginAccessToken = loginInfo.LoginInfo.Token;
                // With the default argument, MAC is sent as an empty string, whereas the
                // two-argument overload sends null.
                groupInfo.MAC = sMachineCode;
                groupInfo.GroupName = param;
                groupInfo.PageSetting = new PageSetting();
                groupInfo.PageSetting.Page = 1;
                groupInfo.PageSetting.PageSize = 15;

                string sSendValue = Newtonsoft.Json.JsonConvert.SerializeObject(groupInfo);
                return PostMothsRENVETOCound(url, sSendValue, false, FeedbackType.isGetGateway, 0, 0, loginInfo.strEmail, loginInfo.strPassword, true);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }


        /// <summary>
        /// 连接网关
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool CreateMQTTHDLCound(string url)
        {
            bool bRet = false;
            try
            {
                ConnectMqtt connectInfo = new ConnectMqtt();
                connectInfo.LoginAccessToken = loginInfo.LoginInfo.Token;
                // Copied from HDLUDP.bIsNeedAesKey as it stands at the moment of the call.
                connectInfo.IsRedirectSelectEmqServer = HDLUDP.bIsNeedAesKey;
                // if share install upgrade
                if (selectedPorjectId != -1)
                {
                    // -1 means no project is selected and the default connect URL is kept;
                    // otherwise the index must lie inside myProjectsInfo from the last gateway
                    // search, or the throw is caught and false returned.
                    if (loginInfo.myProjectsInfo[selectedPorjectId].IsOthreShare.ToString().ToUpper() == "TRUE")
                    {
                        // A project shared by another account connects through shareUrlConnection
                        // and must carry that project's home id and distributed mark.
                        url = shareUrlConnection;
                        connectInfo.HomeId = loginInfo.myProjectsInfo[selectedPorjectId].HomdId;
                        connectInfo.MainUserDistributedMark = loginInfo.myProjectsInfo[selectedPorjectId].MainUserDistributedMark;
                    }
                }
                string sSendValue = Newtonsoft.Json.JsonConvert.SerializeObject(connectInfo);
                // On success the reply's responseData becomes clientInfo, the broker address and
                // credentials.
                return PostMothsRENVETOCound(url, sSendValue, false, FeedbackType.isConnectMqtt, 0, 0, loginInfo.strEmail, loginInfo.strPassword, true);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }



        /// <summary>
        ///  访问不同的url
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="isAddAuthorization"></param>
        /// <param name="tmpFeedbackType"></param>
        /// <param name="ZoneIndex"></param>
        /// <param name="SelectedSceneIndex"></param>
        /// <param name="strEmail"></param>
        /// <param name="strPassword"></param>
        /// <param name="isShowError"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, string param, bool isAddAuthorization, FeedbackType tmpFeedbackType, int ZoneIndex, int SelectedSceneIndex, string strEmail, string strPassword, bool isShowError)
        {
            bool bRet = false;
            try
            {
                // Building a Uri first makes an empty or malformed url throw UriFormatException,
                // which the catch below turns into an unknown-error message and false.
                System.Net.WebRequest request = System.Net.WebRequest.Create(new Uri(url));
                request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                // The header is the Base64 of the email, a colon and RENVETOSysPF.UserMd5 of the
                // password, both read from loginInfo rather than from the strEmail and strPassword
                // parameters, so loginInfo must already be set.
                if (isAddAuthorization)
                {
                    string sOamd5 = RENVETOSysPF.UserMd5(loginInfo.strPassword);
                    byte[] sByte = System.Text.Encoding.UTF8.GetBytes(loginInfo.strEmail + ":" + sOamd5);
                    sOamd5 = Convert.ToBase64String(sByte);
                    // Base64 padding is escaped: when the byte count leaves a remainder of 1 mod 3
                    // the string ends in "==" and becomes "%3D%3D"; a remainder of 2 gives one "="
                    // and so one "%3D".
                    sOamd5 = sOamd5.Replace("=", "%3D");
                    request.Headers.Add("Authorization", sOamd5);
                }

                // A null param skips writing a body altogether.
                if (param != null)
                {
                    if (param == "")
                    {
                        // An empty param is serialized to a JSON empty string, so the body becomes
                        // two quote characters rather than zero bytes.
                        param = Newtonsoft.Json.JsonConvert.SerializeObject(param);
                    }
                    byte[] bodyByte = System.Text.Encoding.UTF8.GetBytes(param);
                    // ContentLength is set from the UTF-8 byte count, not the character count, so
                    // non-ASCII text is measured correctly.
                    request.ContentLength = bodyByte.Length;
                    // This is a process-wide ServicePointManager setting, set to 50 on each call;
                    // it applies to service points created afterwards.
                    System.Net.ServicePointManager.DefaultConnectionLimit = 50;       
                    // The body must be written and the stream closed before GetResponse is called,
                    // or the request cannot complete.
                    System.IO.Stream stream = request.GetRequestStream();
                    stream.Write(bodyByte, 0, bodyByte.Length);
                    stream.Close();
                }
                string sReceiveValue = "";
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    System.IO.Stream getStream = response.GetResponseStream();
                    string sr = "";
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(getStream, System.Text.Encoding.UTF8);
                    // ReadLine drops line breaks, so a multi-line reply is joined into one string;
                    // JSON parses the same either way.
                    while ((sr = streamReader.ReadLine()) != null)
                    {
                        sReceiveValue += sr;
                    }
                }
                // The reply text is already held in sReceiveValue, so the request can be aborted
                // to release it.
                request.Abort();
                sReceiveValue = sReceiveValue.Trim();
                System.Web.Script.Serialization.JavaScriptSerializer receiveJson = new System.Web.Script.Serialization.JavaScriptSerializer();
                ReceiveData tmpReceiveData = new ReceiveData();
                // A reply that is not valid JSON throws here and ends in the catch with an
                // unknown-error message.
                tmpReceiveData = receiveJson.Deserialize<ReceiveData>(sReceiveValue);
                if (tmpReceiveData != null)
                {
                    // The comparison ignores case, so "Success" and "SUCCESS" both count; any
                    // other value, including an error code, leaves bRet false.
                    if (tmpReceiveData.stateCode.ToUpper() == "SUCCESS")
                    {
                        bRet = true;
                    }
                    else
                    {
                        // With isShowError the message box shows the stateCode itself, not
                        // errorInfo.
                        if (isShowError)
                        if (tmpReceiveData != null){
                                string verrorInfo = tmpReceiveData.stateCode.ToString();
                                DialogResult dr = MessageBox.Show(verrorInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                        
                    }
                }

                // The payload is stored only after success, so a failed request leaves loginInfo,
                // the project list and clientInfo as they were.
                if (bRet)
                {
                    if (tmpFeedbackType == FeedbackType.isLogIn)
                    {
                        if (tmpReceiveData.responseData != null)
                        {
                            // Get accout info.
                            sReceiveValue = Newtonsoft.Json.JsonConvert.SerializeObject(tmpReceiveData.responseData);
                            // responseData came back as an untyped object; re-serializing it with
                            // Newtonsoft and parsing it again as LoginInfo yields the typed token
                            // and user fields.
                            LoginInfo tmpLoginInfo = receiveJson.Deserialize<LoginInfo>(sReceiveValue);
                            if (tmpLoginInfo != null)
                            {
                                // A new AccountInfo replaces the old one, so any project list from
                                // an earlier account is dropped.
                                loginInfo = new AccountInfo();
                                loginInfo.strEmail = strEmail;
                                // The password is kept as typed; later search and connect requests
                                // read it back from here.
                                loginInfo.strPassword = strPassword;
                                loginInfo.myProjectsInfo = new List<PageData>();
                                loginInfo.LoginInfo = new LoginInfo();
                                loginInfo.LoginInfo.Token = tmpLoginInfo.Token;
                                loginInfo.LoginInfo.TimeStamp = tmpLoginInfo.TimeStamp;
                                loginInfo.LoginInfo.Code = tmpLoginInfo.Code;
                                loginInfo.LoginInfo.Account = tmpLoginInfo.Account;
                                loginInfo.LoginInfo.UserType = tmpLoginInfo.UserType;
                                loginInfo.LoginInfo.MainUserID = tmpLoginInfo.MainUserID;
                            }
                        }
                    }
                    else if (tmpFeedbackType == FeedbackType.isGetGateway)
                    {
                        if (tmpReceiveData.responseData != null)
                        {
                            sReceiveValue = Newtonsoft.Json.JsonConvert.SerializeObject(tmpReceiveData.responseData);
                            ResponseData tmp = receiveJson.Deserialize<ResponseData>(sReceiveValue);
                            if (tmp != null)
                            {
                                // pageData holds the gateway list; another Newtonsoft round trip
                                // turns it into List<PageData>, which replaces the project list
                                // even when empty, and a null pageData leaves the list null.
                                sReceiveValue = Newtonsoft.Json.JsonConvert.SerializeObject(tmp.pageData);
                                loginInfo.myProjectsInfo = receiveJson.Deserialize<List<PageData>>(sReceiveValue);
                            }
                        }
                    }
                    else if (tmpFeedbackType == FeedbackType.isConnectMqtt)
                    {
                        if (tmpReceiveData.responseData != null)
                        {
                            sReceiveValue = Newtonsoft.Json.JsonConvert.SerializeObject(tmpReceiveData.responseData);
                            // The connEmq fields of the reply fill clientInfo; fields missing from
                            // the reply stay null.
                            clientInfo = receiveJson.Deserialize<MqttIpAndClientId>(sReceiveValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including network errors, non-success HTTP statuses, non-JSON
                // replies and a null stateCode, is written to the debug output and shown as
                // "Unknown error" whether or not isShowError is set.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                string verrorInfo = "Unknown error".ToString() ;
                DialogResult dr = MessageBox.Show(verrorInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return bRet;
            }
            return bRet;
        }



        /// <summary>
        /// 更改url地址为其它地方
        /// </summary>
        public static void UpdateUrlIfSpecialIndiaVersion()
        {
            try
            {
                // Re-reads the setting for the three older URLs; the static initializers read it
                // only once, when the class is first used.
                loginURL = CloudSetting.Get("sSmartDeveloperServerURL", "https://developer.smartcloud.example") + "/api/Login";
                searchGatewayURL = CloudSetting.Get("sSmartDeveloperServerURL", "https://developer.smartcloud.example") + "/Center/Center/GetGatewayPagger";
                // The connect URL is rebuilt with the /Center/Center path, which differs from the
                // path its initializer uses.
                connectGatewayURL = CloudSetting.Get("sSmartDeveloperServerURL", "https://developer.smartcloud.example") + "/Center/Center/GetConnMqttInfo";//切换新版接口


            }
            catch (System.Exception)
            {

                // Rethrowing with a bare throw keeps the original stack trace, so the caller sees
                // any failure from CloudSetting.Get.
                throw;
            }



        
        }


        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="toEncryptArray">需要加密的byte[]</param>
        /// <param name="key">密钥16位</param>
        /// <returns></returns>
        public static byte[] AesEncryptByte(byte[] toEncryptArray, string key)
        {

            try
            {
                // Key and IV both come from the key's UTF-8 bytes; with RijndaelManaged's default
                // 128-bit block the IV must be 16 bytes, so the key must encode to exactly 16
                // bytes or the setter throws and the method returns null.
                System.Security.Cryptography.RijndaelManaged rm = new System.Security.Cryptography.RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    IV = Encoding.UTF8.GetBytes(key),
                    Mode = System.Security.Cryptography.CipherMode.CBC,
                    //设置补位的模式为PaddingMode.PKCS7
                    Padding = System.Security.Cryptography.PaddingMode.PKCS7
                };
                System.Security.Cryptography.ICryptoTransform cTransform = rm.CreateEncryptor();
                // PKCS7 always adds padding: 10 input bytes give 16 output bytes, and 16 input
                // bytes give 32.
                return cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }
            catch
            {
                // Any failure, including a null array or a wrong key length, yields null instead
                // of an exception.
                return null;
            }


        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="toEncryptArray">需要解密的byte[]</param>
        /// <param name="key">密钥16位</param>
        /// <returns></returns>
        public static byte[] AesDecryptByte(byte[] toEncryptArray, string key)
        {
            try
            {
                // Must use the same key as AesEncryptByte, since the IV is again taken from the
                // key bytes.
                System.Security.Cryptography.RijndaelManaged rm = new System.Security.Cryptography.RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    IV = Encoding.UTF8.GetBytes(key),
                    Mode = System.Security.Cryptography.CipherMode.CBC,
                    //设置补位的模式为PaddingMode.PKCS7
                    Padding = System.Security.Cryptography.PaddingMode.PKCS7
                };

                System.Security.Cryptography.ICryptoTransform cTransform = rm.CreateDecryptor();
                // A wrong key, or input whose length is not a multiple of 16, fails the padding or
                // block check and the method returns null.
                return cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }
            catch
            {
                return null;
            }

        }




        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="toEncryptArray">需要加密的byte[]</param>
        /// <param name="key">密钥16位</param>
        /// <returns></returns>
        public static string AesEncrypt(byte[] toEncryptArray, string key)
        {
            // Null input returns null; unlike the byte variants there is no try, so a bad key
            // length throws to the caller.
            if (toEncryptArray == null)
                return null;

            // ECB mode needs no IV; the key may encode to 16, 24 or 32 bytes, selecting AES-128,
            // AES-192 or AES-256.
            System.Security.Cryptography.RijndaelManaged rm = new System.Security.Cryptography.RijndaelManaged
            {
                Key = Encoding.UTF8.GetBytes(key),
                Mode = System.Security.Cryptography.CipherMode.ECB,
                //设置补位的模式为PaddingMode.PKCS7
                Padding = System.Security.Cryptography.PaddingMode.PKCS7
            };

            System.Security.Cryptography.ICryptoTransform cTransform = rm.CreateEncryptor();

            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            // A 10-byte input pads to 16 bytes of ciphertext, which become 24 Base64 characters.
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);


        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="str">需要解密的base64字符串</param>
        /// <param name="key">密钥16位</param>
        /// <returns></returns>
        public static string AesDecrypt(string str, string key)
        {          

            if (string.IsNullOrEmpty(str))
                return null;

            // Invalid Base64 throws FormatException to the caller.
            Byte[] toEncryptArray = Convert.FromBase64String(str);

            System.Security.Cryptography.RijndaelManaged rm = new System.Security.Cryptography.RijndaelManaged
            {
                Key = Encoding.UTF8.GetBytes(key),
                Mode = System.Security.Cryptography.CipherMode.ECB,
                //设置补位的模式为PaddingMode.PKCS7
                Padding = System.Security.Cryptography.PaddingMode.PKCS7
            };

            System.Security.Cryptography.ICryptoTransform cTransform = rm.CreateDecryptor();
            // A wrong key usually surfaces as a CryptographicException for bad padding, which is
            // not caught here.
            Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Encoding.UTF8.GetString(resultArray);
        }


        /// <summary>
        /// 新版本流程
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="isAddAuthorization"></param>
        /// <param name="tmpFeedbackType"></param>
        /// <param name="ZoneIndex"></param>
        /// <param name="SelectedSceneIndex"></param>
        /// <param name="strEmail"></param>
        /// <param name="strPassword"></param>
        /// <param name="isShowError"></param>
        /// <returns></returns>
        public static bool NewMqttPostMothsRENVETOCound(string url, string param, bool isAddAuthorization, FeedbackType tmpFeedbackType, int ZoneIndex, int SelectedSceneIndex, string strEmail, string strPassword, bool isShowError)
        {
            bool bRet = false;
            try
            {
                // As in the older method, an empty or malformed url throws here, and the catch
                // returns false, this time without any message.
                System.Net.WebRequest request = System.Net.WebRequest.Create(new Uri(url));
                request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";

                // The only header is the stored login token; the region-aware overload passes
                // false for login and gateway listing, and nothing is added while the token is
                // empty.
                if (isAddAuthorization)
                {
                    if (sAccountLoginToken != "")
                    {
                        request.Headers.Add("authorization", sAccountLoginToken);
                    }

                }


                if (param != null)
                {
                    if (param == "")
                    {
                        // The unbind request relies on this: after moving its data into the query
                        // string it passes an empty param, which goes out as a JSON empty string.
                        param = Newtonsoft.Json.JsonConvert.SerializeObject(param);
                    }
                    byte[] bodyByte = System.Text.Encoding.UTF8.GetBytes(param);
                    request.ContentLength = bodyByte.Length;
                    System.Net.ServicePointManager.DefaultConnectionLimit = 50;
                    System.IO.Stream stream = request.GetRequestStream();
                    stream.Write(bodyByte, 0, bodyByte.Length);
                    stream.Close();
                }
                string sReceiveValue = "";
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    System.IO.Stream getStream = response.GetResponseStream();
                    string sr = "";
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(getStream, System.Text.Encoding.UTF8);
                    while ((sr = streamReader.ReadLine()) != null)
                    {
                        sReceiveValue += sr;
                    }
                }
                request.Abort();
                sReceiveValue = sReceiveValue.Trim();
                // Unlike the older path, the reply is read as a JObject, so it must be a JSON
                // object; an array or plain text throws and the method returns false.
                Newtonsoft.Json.Linq.JObject jsonobject = Newtonsoft.Json.Linq.JObject.Parse(sReceiveValue);


                // A code other than 200 shows the server's msg and stops here for every feedback
                // type; a missing code becomes 0 through Convert, and a missing msg then throws
                // and ends in the catch.
                if (Convert.ToInt16(jsonobject["code"]) != 200)
                {
                    System.Windows.Forms.MessageBox.Show(jsonobject["msg"].ToString());
                    return false;
                }


                // Each branch below is reached only with code 200.
                if (tmpFeedbackType == FeedbackType.isConnectMqtt)
                {
                    System.Web.Script.Serialization.JavaScriptSerializer receiveJson = new System.Web.Script.Serialization.JavaScriptSerializer();

                    myNewMqttHomeInfo = new NewMqttHomeInfo();
                    // The whole reply, not just its data field, is mapped onto NewMqttHomeInfo,
                    // and the method returns true even if that mapping leaves responseData null.
                    myNewMqttHomeInfo = receiveJson.Deserialize<NewMqttHomeInfo>(sReceiveValue);

                    return true;
                }
                else if (tmpFeedbackType == FeedbackType.isAddHomeId)
                {

                    // Success is found by searching the upper-cased raw text for "SUCCESS" or the
                    // Chinese phrase; upper-casing leaves Chinese characters unchanged, so both
                    // checks work.
                    if (sReceiveValue.ToUpper().Contains("SUCCESS") || sReceiveValue.ToUpper().Contains("操作成功"))
                    {
                        System.Windows.Forms.MessageBox.Show("添加成功");
                        bRet = true;
                    }
                }
                else if (tmpFeedbackType == FeedbackType.isUnbindHome)
                {

                    // Same text search as adding a home, with its own confirmation box.
                    if (sReceiveValue.ToUpper().Contains("SUCCESS") || sReceiveValue.ToUpper().Contains("操作成功"))
                    {
                        System.Windows.Forms.MessageBox.Show("解绑成功");
                        bRet = true;
                    }
                }
                else if (tmpFeedbackType == FeedbackType.isLogIn)
                {
                    // The reply is parsed again; the code check repeats the one above and always
                    // passes here, so the outcome depends only on data being present.
                    Newtonsoft.Json.Linq.JObject jsonobject2 = Newtonsoft.Json.Linq.JObject.Parse(sReceiveValue);
                    if (Convert.ToInt16(jsonobject2["code"]) == 200)
                    {
                        // If data is present but lacks accessToken, reading it throws and the
                        // catch returns false; otherwise the token goes to sAccountLoginToken,
                        // which later requests and NewMqttGet send.
                        if (jsonobject2["data"] != null)
                        {
                            //登陆成功返回accesstoken
                            sAccountLoginToken = jsonobject2["data"]["accessToken"].ToString();
                            bRet = true;
                        }
                    }

                    return bRet;
                }
                else
                {
                    System.Web.Script.Serialization.JavaScriptSerializer receiveJson = new System.Web.Script.Serialization.JavaScriptSerializer();
                    NewMqttResponce tmpReceiveData = new NewMqttResponce();
                    tmpReceiveData = receiveJson.Deserialize<NewMqttResponce>(sReceiveValue);
                    // Code 200 is already guaranteed, so only a null parse result can make this
                    // false.
                    if (tmpReceiveData != null && Convert.ToInt16(jsonobject["code"]) == 200)
                    {
                        bRet = true;
                    }
                    else
                    {
                        if (isShowError)
                        if (tmpReceiveData != null)
                        {
                            string verrorInfo = tmpReceiveData.stateCode.ToString();
                                DialogResult dr = MessageBox.Show(verrorInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                    if (bRet)
                    {
                        if (tmpFeedbackType == FeedbackType.isGetGateway)
                        {
                            // For isGetGateway the data field is parsed as ResponseData and its
                            // pageData list replaces loginInfo.myProjectsInfo, the same store the
                            // older path fills; loginInfo must be set, or the throw makes the
                            // method return false.
                            if (jsonobject["data"] != null)
                            {
                                sReceiveValue = jsonobject["data"].ToString();
                                ResponseData tmp = receiveJson.Deserialize<ResponseData>(sReceiveValue);
                                if (tmp != null)
                                {
                                    sReceiveValue = Newtonsoft.Json.JsonConvert.SerializeObject(tmp.pageData);
                                    loginInfo.myProjectsInfo = receiveJson.Deserialize<List<PageData>>(sReceiveValue);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
                return bRet;
            }
            return bRet;
        }


        /// <summary>
        /// 输入的服务器地址字符串，获得域名和端口
        /// </summary>
        /// <param name="sUrl"></param>
        /// <returns></returns>
        static string[] GetDomainFromUrl(string sUrl)
        {
            // Starts as two nulls, which is also the result when the url has no "//" or its host
            // part has no colon.
            string[] sValues = new string[2];
            try
            {
                if (sUrl.Contains("//"))
                {
                    string[] OnlyJob = sUrl.Split('/').ToArray();
                    if (OnlyJob[2].Contains(":"))
                    {
                        // Splitting "host:1883" on ':' gives "host" and "1883"; more than one
                        // colon yields more than two entries.
                        sValues = OnlyJob[2].Split(':').ToArray();

                    }
                }
                return sValues;
            }
            catch
            {
                // A null sUrl throws here, so the caller gets null rather than the two-null array.
                return null;
            }
        }


        #region 20211-3-23 登陆云服务器拼接请求方式
        /// <summary>
        /// 按所选地域服务器拼接url后发送请求
        /// </summary>
        /// <param name="strEmail"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public static bool NewMqttPostMothsRENVETOCound(bool isLogoin, FeedbackType connectType, string param, string strEmail, string strPassword, string sServerName)
        {
            try
            {
                string url = "";
                bool bIscusMyServerUrl = false;

                // Starts as the configured region base; a region picked by name replaces it for
                // login, adding and unbinding only.
                string CurrentRegionServerURL = RenvetoMqtt.sCurrentRegionServerURL;

                if (sServerName != "")
                {
                    // sServerName is looked up by regionName in CsConst.myServerInfos.data; an
                    // unknown name or a missing list keeps the default base.
                    if (CsConst.myServerInfos != null)
                        if (CsConst.myServerInfos.data != null)
                            if (CsConst.myServerInfos.data.Find(p => p.regionName == sServerName) != null)
                            {
                                // The first region with that name supplies the URL.
                                CurrentRegionServerURL = CsConst.myServerInfos.data.Find(p => p.regionName == sServerName).regionUrl;
                                bIscusMyServerUrl = true;
                            }
                }
                // Passed on as isAddAuthorization, so true means the stored login token is sent as
                // the authorization header.
                bool bIsPostNONull = false;

                if (connectType == FeedbackType.isLogIn)
                {
                    // Login goes to the configured base unless a region was found by name.
                    url = RenvetoMqtt.sCurrentRegionServerURL + NewMqttLoginURL;

                    if (bIscusMyServerUrl)
                    {
                        url = CurrentRegionServerURL + NewMqttLoginURL;
                    }
                }
                else if (connectType == FeedbackType.isGetGateway)
                    url = NewMqttGetServersListURL;
                else if (connectType == FeedbackType.isConnectMqtt)
                {
                    // Connecting always uses the configured region base, even when sServerName
                    // names another region, and sends the token.
                    bIsPostNONull = true;

                    url = NewMqttGetSingleHomeInfo;

                    url = RenvetoMqtt.sCurrentRegionServerURL + NewMqttGetRemoteInfoURL;
                }
                else if (connectType == FeedbackType.isAddHomeId)
                {
                    // Adding a home sends the token and honours a region chosen by name; param is
                    // posted as the JSON body.
                    bIsPostNONull = true;
                    url = NewMqttAddHomeID;
                    url = RenvetoMqtt.sCurrentRegionServerURL + NewMqttAddHomeURL;

                    if (bIscusMyServerUrl)
                    {
                        url = CurrentRegionServerURL + NewMqttAddHomeURL;
                    }
                }
                else if (connectType == FeedbackType.isUnbindHome)
                {
                    url = NewMqttUnbindHome;
                    url = RenvetoMqtt.sCurrentRegionServerURL + NewMqttUnbindHomeURL;

                    if (bIscusMyServerUrl)
                        url = CurrentRegionServerURL + NewMqttUnbindHomeURL;

                    // param must be a JSON object with homeId and mac; a missing key makes
                    // ToString throw and the method return false.
                    Newtonsoft.Json.Linq.JObject ParseJsonObj = Newtonsoft.Json.Linq.JObject.Parse(param);

                    Dictionary<string, string> dic = new Dictionary<string, string>
                    {
                        { "homeId", ParseJsonObj["homeId"].ToString() },
                        { "mac", ParseJsonObj["mac"].ToString() }
                    };

                    StringBuilder builder = new StringBuilder();

                    builder.Append(url);

                    if (dic.Count > 0)
                    {
                        // For example, homeId 12 and mac AB give "?homeId=12&mac=AB"; the values
                        // are appended as given.
                        builder.Append("?");
                        int i = 0;
                        foreach (var item in dic)
                        {
                            if (i > 0)
                                builder.Append("&");
                            builder.AppendFormat("{0}={1}", item.Key, item.Value);
                            i++;
                        }
                    }

                    url = builder.ToString();

                    // The body becomes empty, which the request method sends as a JSON empty
                    // string, and the token is sent.
                    param = "";
                    bIsPostNONull = true;

                }


                // Feedback types with no branch above leave url empty, so the request fails to
                // build its Uri and returns false.
                bool bRet = NewMqttPostMothsRENVETOCound(url, param, bIsPostNONull, connectType, 0, 0, strEmail, strPassword, true);
                return bRet;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        ///get请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static string NewMqttGet(string url, Dictionary<string, string> dic)
        {
            string result = "";
            StringBuilder builder = new StringBuilder();
            builder.Append(url);

            // Builds url?key=value&... in the order the dictionary enumerates; a null dic throws
            // NullReferenceException to the caller.
            if (dic.Count > 0)
            {
                builder.Append("?");
                int i = 0;
                foreach (var item in dic)
                {
                    if (i > 0)
                        builder.Append("&");
                    builder.AppendFormat("{0}={1}", item.Key, item.Value);
                    i++;
                }
            }
            // Unlike the POST methods, this sends a GET with no body and no exception handling.
            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(builder.ToString());
            req.ContentType = "application/json";
            // The Authorization header is filled from NewMqttResponceInfo's token and from
            // sAccountLoginToken, each only when it is set.
            if (NewMqttResponceInfo != null)
            {
                if (NewMqttResponceInfo.responseData != null)
                    req.Headers.Add("Authorization", NewMqttResponceInfo.responseData.accessToken);
            }

            if (sAccountLoginToken != "")
            {
                req.Headers.Add("Authorization", sAccountLoginToken);
            }

            // The clientType header is added only when the url contains the home pager path,
            // matched as a substring.
            if (url.Contains(NewMqttGetHomePageURL))
            {
                req.Headers.Add("clientType", "HDLON");
            }
            // A non-success HTTP status makes GetResponse throw WebException, which propagates to
            // the caller.
            System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)req.GetResponse();

            //获取返回数据
            System.IO.Stream stream = res.GetResponseStream();

            try
            {
                // The reader decodes the whole body as UTF-8 by default, and the finally block
                // closes the stream even if reading fails.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(stream))
                {
                    stream.Flush();
                    result = sr.ReadToEnd();
                }
            }
            finally
            {
                stream.Close();
            }

            // Returns the raw reply text; parsing and any code check are left to the caller.
            return result;
        }


        #endregion


        /// <summary>
        /// 请求类型
        /// </summary>
        public enum FeedbackType
        {
            /// <summary>
            /// Each request method uses this value to pick the URL and the field that receives the
            /// reply.
            /// </summary>
            isLogIn,
            isGetGateway,
            isConnectMqtt,
            /// <summary>
            /// isGetDevice through isGetRoomList have no branch in these request methods: the older
            /// path returns only the stateCode result, and the newer one only whether the reply
            /// parsed.
            /// </summary>
            isGetDevice,
            isGetZoneList,
            isGetScene,
            isGetSelectedScene,
            isGetRoomList,
            /// <summary>
            /// isAddHomeId and isUnbindHome get their own branches only in the newer path, where
            /// success is judged from the reply text.
            /// </summary>
            isAddHomeId,
            isUnbindHome,
        }

    }
}
