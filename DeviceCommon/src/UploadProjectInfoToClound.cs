using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static DeviceCommon.GateWayCommon;
using Newtonsoft.Json;
using CommonUserControl;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        #region 接口地址
        // 辅助中心视频上传接口
        public static readonly string strCreatHelperVideo = $"{CsConst.strCloudApiHostHead}project/v2/resource/helper-center";

        // 上传新增一个modbus模板到云端
        public static readonly string strAddModbusCommonDriverTemplate = $"{CsConst.strCloudApiHostHead}gateway/gateway-commondriver/ac/save";
        // 获取modbus模板列表
        public static readonly string strGetModbusCommonDriverTemplate = $"{CsConst.strCloudApiHostHead}gateway/gateway-commondriver/ac/info";
        // 点击modbus模板量增加一次
        public static readonly string strSetModbusCommonDriverTemplateDownloadTimes = $"{CsConst.strCloudApiHostHead}gateway/gateway-commondriver/ac/downloadStatistics";
        // 通过模板转存正式模板
        public static readonly string strPassModbusCommonDriverTemplate = $"{CsConst.strCloudApiHostHead}gateway/gateway-commondriver/ac/collect";
        // 按品牌/MAC过滤第三方协议设备通用函数
        public static readonly string strCheckThirdPartDeviceByMac = $"{CsConst.strCloudApiHostHead}system/release_mac/check_device_mac";
        // 查询云端需要鉴权的设备品牌，及设备列表
        public static readonly string strGetNeedCheckMACList = $"{CsConst.strCloudApiHostHead}system/release_mac/check/nesscList";
        // 获取固件类型列表
        public static readonly string strGetFireWareTypeList = $"{CsConst.strCloudApiHostHead}gateway/gateway-firmware/firmware/type/list";
        // 获取固件列表
        public static readonly string strGetFireWareList = $"{CsConst.strCloudApiHostHead}gateway/gateway-firmware/firmware/list";
        // 获取固件版本列表
        public static readonly string strGetFireWareVersionList = $"{CsConst.strCloudApiHostHead}gateway/gateway-firmware/firmware/version/list";
        // 获取子协议驱动类型列表
        public static readonly string strGetDriverTypeList = $"{CsConst.strCloudApiHostHead}gateway/gateway-driver/driver/type/list/homebridge";
        // 获取子协议驱动列表
        public static readonly string strGetDriverListNew = $"{CsConst.strCloudApiHostHead}gateway/gateway-driver/driver/list/homebridge";
        // 获取子协议驱动版本列表
        public static readonly string strGetDriverVersionList = $"{CsConst.strCloudApiHostHead}gateway/gateway-driver/driver/version/list";
        // 获取购买地址
        public static readonly string strGetBuyAddress = $"{CsConst.strCloudApiHostHead}system/product/material/getBuyAddress";
        // 获取固件版本下载地址
        public static readonly string strGetFirewareVersionDownloadAddress = $"{CsConst.strCloudApiHostHead}gateway/gateway-firmware/firmware/version/downloadAddress";
        // 检查权限
        public static readonly string strCheckIsBuy = $"{CsConst.strCloudApiHostHead}system/product/check/is-buy";
        // 检查激活码
        public static readonly string strActiveCode = $"{CsConst.strCloudApiHostHead}gateway/gateway-firmware/firmwareActive/check-active-code";

        // 获取酒店小精灵的配置信息
        public static readonly string strGetHotelDuerosConfigInfo = $"{CsConst.strCloudApiHostHead}device/v2/hotel/duerosConfig/get";
        // 设置酒店小精灵的配置信息
        public static readonly string strHotelDuerosConfig = $"{CsConst.strCloudApiHostHead}device/v2/hotel/duerosConfig/createOrUpdate";

        // 获取SN码的绑定信息
        public static readonly string strGetCredentialsRoomBindList = $"{CsConst.strCloudApiHostHead}device/v2/hotel/credentials/list";
        // 绑定SN码
        public static readonly string strCredentialsBind = $"{CsConst.strCloudApiHostHead}device/v2/hotel/credentials/bind";
        // 取消绑定SN码
        public static readonly string strCredentialsUnbind = $"{CsConst.strCloudApiHostHead}device/v2/hotel/credentials/unbind";
        // 发送手机验证码
        public static readonly string strSendUserPhoneCaptcha = $"{CsConst.strCloudApiHostHead}system/auth/sendPhoneCaptcha";
        // 发送邮箱验证码
        public static readonly string strSendUserEmailCaptcha = $"{CsConst.strCloudApiHostHead}system/auth/sendEmail";
        // 发送忘记密码
        public static readonly string strForgetPassWord = $"{CsConst.strCloudApiHostHead}system/auth/findPassword";
        // Paths the program's older cloud class (ZalteRo UploadProjectInfoToClound) gives, under this base.
        public static readonly string strAddProject = $"{CsConst.strCloudApiHostHead}home-wisdom/program/home/add";
        public static readonly string strBindGateWay = $"{CsConst.strCloudApiHostHead}home-wisdom/program/gateway/bindGateway";
        public static readonly string strDeleteProject = $"{CsConst.strCloudApiHostHead}home-wisdom/program/home/delete";
        public static readonly string strGetDeviceList = $"{CsConst.strCloudApiHostHead}home-wisdom/program/device/oid/list";
        public static readonly string strGetFunctionList = $"{CsConst.strCloudApiHostHead}home-wisdom/program/device/list";
        public static readonly string strGetGatewWayList = $"{CsConst.strCloudApiHostHead}home-wisdom/program/gateway/getGatewayList";
        public static readonly string strGetProject = $"{CsConst.strCloudApiHostHead}home-wisdom/program/home/list";
        public static readonly string strGetRoomList = $"{CsConst.strCloudApiHostHead}home-wisdom/program/room/list";
        // The paths below are not known from the code: each is the constant's name under the base URL,
        // and serves the local stand-in of the cloud.
        public static readonly string strAddDoorGateWayToHome = $"{CsConst.strCloudApiHostHead}add-door-gate-way-to-home";
        public static readonly string strAddNewTemplate = $"{CsConst.strCloudApiHostHead}add-new-template";
        public static readonly string strAddSoftWareVersion = $"{CsConst.strCloudApiHostHead}add-soft-ware-version";
        public static readonly string strAddTemplateUrl = $"{CsConst.strCloudApiHostHead}add-template-url";
        public static readonly string strAllocationCompanyProjectUserId = $"{CsConst.strCloudApiHostHead}allocation-company-project-user-id";
        public static readonly string strAllocationUser = $"{CsConst.strCloudApiHostHead}allocation-user";
        public static readonly string strAuthOauthTokenAlteVoLvJian = $"{CsConst.strCloudApiHostHead}auth-oauth-token-alte-vo-lv-jian";
        public static readonly string strBindHotelGateWay = $"{CsConst.strCloudApiHostHead}bind-hotel-gate-way";
        public static readonly string strChangeHouseDebugUser = $"{CsConst.strCloudApiHostHead}change-house-debug-user";
        public static readonly string strCreateProjectCommission = $"{CsConst.strCloudApiHostHead}create-project-commission";
        public static readonly string strDeleteDebugUser = $"{CsConst.strCloudApiHostHead}delete-debug-user";
        public static readonly string strDeleteDoorGatewayInHome = $"{CsConst.strCloudApiHostHead}delete-door-gateway-in-home";
        public static readonly string strDeleteHouse = $"{CsConst.strCloudApiHostHead}delete-house";
        public static readonly string strDeleteTemplate = $"{CsConst.strCloudApiHostHead}delete-template";
        public static readonly string strDeleteTemplateUrl = $"{CsConst.strCloudApiHostHead}delete-template-url";
        public static readonly string strDownGatewayDriverOTA = $"{CsConst.strCloudApiHostHead}down-gateway-driver-ota";
        public static readonly string strGetAccountCloundDebugProject = $"{CsConst.strCloudApiHostHead}get-account-clound-debug-project";
        public static readonly string strGetBindedMacHomeInfo = $"{CsConst.strCloudApiHostHead}get-binded-mac-home-info";
        public static readonly string strGetBuriedPort = $"{CsConst.strCloudApiHostHead}get-buried-port";
        public static readonly string strGetCloumnDriverLicense = $"{CsConst.strCloudApiHostHead}get-cloumn-driver-license";
        public static readonly string strGetCompanyDebugUserList = $"{CsConst.strCloudApiHostHead}get-company-debug-user-list";
        public static readonly string strGetCompnyProjectList = $"{CsConst.strCloudApiHostHead}get-compny-project-list";
        public static readonly string strGetDeliveProject = $"{CsConst.strCloudApiHostHead}get-delive-project";
        public static readonly string strGetDeviceListByOtherAccount = $"{CsConst.strCloudApiHostHead}get-device-list-by-other-account";
        public static readonly string strGetDoorStationInHome = $"{CsConst.strCloudApiHostHead}get-door-station-in-home";
        public static readonly string strGetFunctionListByOtherAccount = $"{CsConst.strCloudApiHostHead}get-function-list-by-other-account";
        public static readonly string strGetGatewWayInfoByOtherAccount = $"{CsConst.strCloudApiHostHead}get-gatew-way-info-by-other-account";
        public static readonly string strGetGroupControlList = $"{CsConst.strCloudApiHostHead}get-group-control-list";
        public static readonly string strGetHelperVideoList = $"{CsConst.strCloudApiHostHead}get-helper-video-list";
        public static readonly string strGetHomeByHomeId = $"{CsConst.strCloudApiHostHead}get-home-by-home-id";
        public static readonly string strGetHomeSecurityKey = $"{CsConst.strCloudApiHostHead}get-home-security-key";
        public static readonly string strGetHotelGatewWayList = $"{CsConst.strCloudApiHostHead}get-hotel-gatew-way-list";
        public static readonly string strGetLogicInfo = $"{CsConst.strCloudApiHostHead}get-logic-info";
        public static readonly string strGetLogicList = $"{CsConst.strCloudApiHostHead}get-logic-list";
        public static readonly string strGetMQTTConnectInfo = $"{CsConst.strCloudApiHostHead}get-mqtt-connect-info";
        public static readonly string strGetOneCompanyProjectInfo = $"{CsConst.strCloudApiHostHead}get-one-company-project-info";
        public static readonly string strGetOneHouseInfo = $"{CsConst.strCloudApiHostHead}get-one-house-info";
        public static readonly string strGetSceneInfo = $"{CsConst.strCloudApiHostHead}get-scene-info";
        public static readonly string strGetSceneList = $"{CsConst.strCloudApiHostHead}get-scene-list";
        public static readonly string strGetSecondaryCommissioningCompanyProjectList = $"{CsConst.strCloudApiHostHead}get-secondary-commissioning-company-project-list";
        public static readonly string strGetSecurityInfo = $"{CsConst.strCloudApiHostHead}get-security-info";
        public static readonly string strGetSecurityList = $"{CsConst.strCloudApiHostHead}get-security-list";
        public static readonly string strGetSoftwareList = $"{CsConst.strCloudApiHostHead}get-software-list";
        public static readonly string strGetSoftwareVersionList = $"{CsConst.strCloudApiHostHead}get-software-version-list";
        public static readonly string strGetSouceVioceLicense = $"{CsConst.strCloudApiHostHead}get-souce-vioce-license";
        public static readonly string strGetSourceLicensePlatformList = $"{CsConst.strCloudApiHostHead}get-source-license-platform-list";
        public static readonly string strGetTemplate = $"{CsConst.strCloudApiHostHead}get-template";
        public static readonly string strGetTemplateUrl = $"{CsConst.strCloudApiHostHead}get-template-url";
        public static readonly string strLicenseReponeToClound = $"{CsConst.strCloudApiHostHead}license-repone-to-clound";
        public static readonly string strListProjectCommission = $"{CsConst.strCloudApiHostHead}list-project-commission";
        public static readonly string strLocationBuildingsFindSomeAlteVoLvJian = $"{CsConst.strCloudApiHostHead}location-buildings-find-some-alte-vo-lv-jian";
        public static readonly string strLocationCitiesFindSomeAlteVoLvJian = $"{CsConst.strCloudApiHostHead}location-cities-find-some-alte-vo-lv-jian";
        public static readonly string strLocationFloorsFindSomeAlteVoLvJian = $"{CsConst.strCloudApiHostHead}location-floors-find-some-alte-vo-lv-jian";
        public static readonly string strLocationLandParcelsFindSomeAlteVoLvJian = $"{CsConst.strCloudApiHostHead}location-land-parcels-find-some-alte-vo-lv-jian";
        public static readonly string strLocationProjectsFindSomeAlteVoLvJian = $"{CsConst.strCloudApiHostHead}location-projects-find-some-alte-vo-lv-jian";
        public static readonly string strLocationRoomsFindSomeAlteVoLvJian = $"{CsConst.strCloudApiHostHead}location-rooms-find-some-alte-vo-lv-jian";
        public static readonly string strLocationUnitFindSomeAlteVoLvJian = $"{CsConst.strCloudApiHostHead}location-unit-find-some-alte-vo-lv-jian";
        public static readonly string strModifyTemplateUrl = $"{CsConst.strCloudApiHostHead}modify-template-url";
        public static readonly string strSaveBuriedPort = $"{CsConst.strCloudApiHostHead}save-buried-port";
        public static readonly string strSceneCanDelete = $"{CsConst.strCloudApiHostHead}scene-can-delete";
        public static readonly string strUnBindGateWay = $"{CsConst.strCloudApiHostHead}un-bind-gate-way";
        public static readonly string strUnBindHotelGateWay = $"{CsConst.strCloudApiHostHead}un-bind-hotel-gate-way";
        public static readonly string strUpdateCompanyProject = $"{CsConst.strCloudApiHostHead}update-company-project";
        public static readonly string strUpdateDoorGateWayName = $"{CsConst.strCloudApiHostHead}update-door-gate-way-name";
        public static readonly string strUpdateDriverDownload = $"{CsConst.strCloudApiHostHead}update-driver-download";
        public static readonly string strUpdateHouseProject = $"{CsConst.strCloudApiHostHead}update-house-project";
        public static readonly string strUpdateProjectCommission = $"{CsConst.strCloudApiHostHead}update-project-commission";
        public static readonly string strUpdateProjectName = $"{CsConst.strCloudApiHostHead}update-project-name";
        public static readonly string strUploadFile = $"{CsConst.strCloudApiHostHead}upload-file";
        #endregion
        #region 结构体定义
        /// <summary>
        /// Page size sent on every template-list request; fewer pages are needed when more
        /// templates fit in each one.
        /// </summary>
        private const int CloundPageSize = 200;

        #endregion

        #region 固件激活

        /// <summary>
        /// Asks the cloud to check the activation code for one device. It is identified by CPU,
        /// model, firmware number, uid, MAC and house.
        /// </summary>
        public static CloundStruct.CloundReceiveDataNew ActiveFireWare(AccountInfo AccountInfoTmp, string hardwareCpu, string hardwareModel, string firmwareNo, string strUID, string deviceMac, long houseId)
        {
            FirmwareActive Info = new FirmwareActive();

            Info.hardwareCpu = hardwareCpu;
            Info.hardwareModel = hardwareModel;
            Info.firmwareNo = firmwareNo;
            Info.uid = strUID;
            Info.deviceMac = deviceMac;
            Info.houseId = houseId;
            // Activation is always requested for the BUSPRO protocol; there is no parameter to
            // change it.
            Info.protocolType = "BUSPRO";

            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            // The sign is taken only after every other field, appKey and timestamp included, has
            // been assigned. Any new request field belongs above this line, as in every other
            // method here.
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            // The raw response is returned unchecked, so callers read code and data themselves.
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strActiveCode, strJson, true, AccountInfoTmp);
            return rsp;
        }
        #endregion
        #region 固件与驱动查询

        /// <summary>
        /// Asks the cloud whether the product is bought for this device. The request shape depends
        /// on type.
        /// </summary>
        public static Boolean CheckIsBuyFunction(AccountInfo AccountInfoTmp, long productId, string type, string deviceMac, string uid, long homeId)
        {
            var result = false;
            var strJsonToSend = "";
            // Only the "FW" type sends uid. Every other type uses the driver struct, which sends
            // homeId instead, so uid is ignored and homeId is ignored for firmware.
            if (type == "FW")
            {
                var Info = new CheckIsBuyStruct();
                Info.productId = productId;
                Info.type = type;
                Info.deviceMac = deviceMac;
                Info.uid = uid;
                Info.appKey = CommonHttpHlper.APP_KEY;
                Info.timestamp = CommonFunction.GetTimestampInt();
                Info.sign = CommonFunction.GetLoginSign(Info, "");
                strJsonToSend = JsonConvert.SerializeObject(Info);
            }
            else
            {
                var Info = new CheckIsBuyStructForDriver();
                Info.productId = productId;
                Info.type = type;
                Info.deviceMac = deviceMac;
                Info.appKey = CommonHttpHlper.APP_KEY;
                Info.homeId = homeId;
                Info.timestamp = CommonFunction.GetTimestampInt();
                Info.sign = CommonFunction.GetLoginSign(Info, "");
                strJsonToSend = JsonConvert.SerializeObject(Info);
            }
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strCheckIsBuy, strJsonToSend, true, AccountInfoTmp);
            // Any non-zero code reports "not bought", so a failed request cannot be told apart
            // from a real "no".
            if (rsp.code == 0)
            {
                // Convert.ToBoolean accepts a JSON boolean or a "true"/"false" string in data.
                // Other data values throw here rather than returning false.
                result = Convert.ToBoolean(rsp.data);
            }
            return result;
        }

        /// <summary>
        /// Returns the purchase address, or an empty string when the cloud answers with a non-zero
        /// code.
        /// </summary>
        public static string GetBuyAddressFunction(AccountInfo AccountInfoTmp, string productType, long productCode, string refreshToken)
        {
            var result = "";
            var Info = new GetBuyAddressStruct();
            Info.productType = productType;
            Info.productId = productCode;
            Info.refreshToken = refreshToken;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetBuyAddress, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                // Data is used only when code is 0.
                result = rsp.data.ToString() ?? "";
            }
            return result;
        }
        public static List<GetDriverTypeListRespone> GetDriverTypeListFunction(AccountInfo AccountInfoTmp, string hardwareModel)
        {
            // The empty list is the result for any non-zero code too, so callers always get a list
            // and never null.
            var result = new List<GetDriverTypeListRespone>();
            var Info = new GetDriverTypeListStruct();
            Info.hardwareModel = hardwareModel;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetDriverTypeList, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                // rsp.data arrives as an untyped JSON value. Serializing it and reading it back
                // maps it onto the typed list. A null data becomes "null", deserializes to null,
                // and is replaced by an empty list below.
                result = JsonConvert.DeserializeObject<List<GetDriverTypeListRespone>>(JsonConvert.SerializeObject(rsp.data));
                if (result == null)
                    result = new List<GetDriverTypeListRespone>();
            }
            return result;
        }

        /// <summary>
        /// The driver list is filtered by both hardware model and driver type id.
        /// </summary>
        public static List<GetDriverListRespone> GetDriverListFunction(AccountInfo AccountInfoTmp, string hardwareModel, long driverTypeId)
        {
            var result = new List<GetDriverListRespone>();
            var Info = new GetDriverListStruct();
            Info.hardwareModel = hardwareModel;
            Info.driverTypeId = driverTypeId;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetDriverListNew, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                result = JsonConvert.DeserializeObject<List<GetDriverListRespone>>(JsonConvert.SerializeObject(rsp.data));
                if (result == null)
                    result = new List<GetDriverListRespone>();
            }
            return result;
        }

        /// <summary>
        /// Lists versions of one driver; empty on failure or when data is null.
        /// </summary>
        public static List<GetDriverVersionListRespone> GetDriverVersionListFunction(AccountInfo AccountInfoTmp, long driverId)
        {
            var result = new List<GetDriverVersionListRespone>();
            var Info = new GetDriverVersionListStruct();
            Info.driverId = driverId;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetDriverVersionList, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                result = JsonConvert.DeserializeObject<List<GetDriverVersionListRespone>>(JsonConvert.SerializeObject(rsp.data));
                if (result == null)
                    result = new List<GetDriverVersionListRespone>();
            }
            return result;
        }
        public static GetFireWareDownloadAddressRespone GetFireWareDownloadAddressResponeFunction(AccountInfo AccountInfoTmp, long versionId)
        {
            // On failure this empty object is returned, not null, so callers must check its fields
            // to tell success from failure.
            var result = new GetFireWareDownloadAddressRespone();
            var Info = new UpdateFireWareDownloadTimes();
            Info.versionId = versionId;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetFirewareVersionDownloadAddress, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                // Same untyped-to-typed round trip as the list calls; null data gives a fresh
                // empty object.
                result = JsonConvert.DeserializeObject<GetFireWareDownloadAddressRespone>(JsonConvert.SerializeObject(rsp.data));
                if (result == null)
                    result = new GetFireWareDownloadAddressRespone();
            }
            return result;
        }
        /// <summary>
        /// Lists versions of one firmware; empty on failure or when data is null.
        /// </summary>
        public static List<FireWareVersionRespone> GetFireWareVersionListFunction(AccountInfo AccountInfoTmp, long firmwareId)
        {
            var result = new List<FireWareVersionRespone>();
            var Info = new GetFireWareVersionStruct();
            Info.firmwareId = firmwareId;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetFireWareVersionList, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                result = JsonConvert.DeserializeObject<List<FireWareVersionRespone>>(JsonConvert.SerializeObject(rsp.data));
                if (result == null)
                    result = new List<FireWareVersionRespone>();
            }
            return result;
        }
        /// <summary>
        /// Firmware is filtered by CPU, model, protocol and firmware type together.
        /// </summary>
        public static List<GetFireWareListRespone> GetFireWareListFunction(AccountInfo AccountInfoTmp, string hardwareCpu, string hardwareModel, string firmwareType, string strprotocolType = "BUSPRO")
        {
            var result = new List<GetFireWareListRespone>();
            var Info = new GetFireWareListStruct();
            Info.hardwareCpu = hardwareCpu;
            Info.hardwareModel = hardwareModel;
            // protocolType defaults to "BUSPRO", the value ActiveFireWare always sends, so
            // firmware lists match activation unless another protocol is passed.
            Info.protocolType = strprotocolType;
            Info.firmwareType = firmwareType;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetFireWareList, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                result = JsonConvert.DeserializeObject<List<GetFireWareListRespone>>(JsonConvert.SerializeObject(rsp.data));
                if (result == null)
                    result = new List<GetFireWareListRespone>();
            }
            return result;
        }

        /// <summary>
        /// Parameter order here is model then CPU, the reverse of GetFireWareListFunction, so
        /// swapped arguments compile silently.
        /// </summary>
        public static List<GetFireWareTypeListRespone> GetFireWareTypeListFunction(AccountInfo AccountInfoTmp, string hardwareModel, string hardwareCpu, string strProtocolType = "BUSPRO")
        {
            var result = new List<GetFireWareTypeListRespone>();
            var Info = new GetFireWareTypeListStruct();
            Info.hardwareCpu = hardwareCpu;
            Info.hardwareModel = hardwareModel;
            Info.protocolType = strProtocolType;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            String strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetFireWareTypeList, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                result = JsonConvert.DeserializeObject<List<GetFireWareTypeListRespone>>(JsonConvert.SerializeObject(rsp.data));
                if (result == null)
                    result = new List<GetFireWareTypeListRespone>();
            }
            return result;
        }
        #endregion
        #region 获取需要校验的MAC设备品牌列表和设备类型列表

        /// <summary>
        /// Refreshes the shared list of brands and device types whose MAC must be checked with the
        /// cloud.
        /// </summary>
        public static Boolean GetNeedCheckMACSupplierAndDeviceTypeList(AccountInfo AccountInfoTmp)
        {
            var Info = new SignAutograph();

            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetNeedCheckMACList, strJson, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                // The shared list is cleared only on a successful reply. After a failed request
                // the previous contents stay in place; after a success with empty data the list
                // ends up empty.
                CsConst.ThirdPartDeviceNeedCheckMAC.Clear();
                var data = JsonConvert.DeserializeObject<List<CheckThirdPartSupplierAndDeviceType>>(JsonConvert.SerializeObject(rsp.data));
                if (data != null && data.Count > 0)
                {
                    data.ForEach(t => CsConst.ThirdPartDeviceNeedCheckMAC.Add(t));
                }
            }
            // The result is always false whatever the reply, so callers should read
            // ThirdPartDeviceNeedCheckMAC rather than this value.
            return false;
        }

        public static Boolean CheckThridPartDeviceByMac(string strMac, string strSupplier, AccountInfo AccountInfoTmp)
        {
            var Info = new CheckThirdPartDeviceByMacStruct();

            Info.mac = strMac;
            Info.supplier = strSupplier;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strCheckThirdPartDeviceByMac, strJson, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                // Only a real boolean true in data counts. A string "true", a number or null all
                // give false, as does any non-zero code.
                if (rsp.data != null && rsp.data is bool && Convert.ToBoolean(rsp.data))
                    return true;
            }
            return false;
        }

        #endregion
        #region 山水屏标准驱动保存功能
        /// <summary>
        /// Only the descriptive fields and file URL are copied from the template. Its id and any
        /// other members are not sent.
        /// </summary>
        public static CloundStruct.CloundReceiveDataNew AddModbusCommonDriverTemplateToClound(GateWayCommon.ModbusCommonDriver ModbusCommonDriverTmp, AccountInfo AccountInfoTmp)
        {
            var Info = new AddModbusCommonDriverStruct();
            Info.acDriveTemplateDesc = ModbusCommonDriverTmp.acDriveTemplateDesc;
            Info.acDriveTemplateFileUrl = ModbusCommonDriverTmp.acDriveTemplateFileUrl;
            Info.acDriveTemplateName = ModbusCommonDriverTmp.acDriveTemplateName;
            Info.applicableBrand = ModbusCommonDriverTmp.applicableBrand;
            Info.applicableModel = ModbusCommonDriverTmp.applicableModel;
            // Templates saved from here are always marked as RTU, whatever the source template
            // held.
            Info.modbusPattern = "RTU";

            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAddModbusCommonDriverTemplate, strJson, true, AccountInfoTmp);
            return rsp;
        }
        /// <summary>
        /// Collects all modbus templates across pages into one list, which may be empty but is
        /// never null.
        /// </summary>
        public static System.Collections.Generic.List<GateWayCommon.ModbusCommonDriver> GetModbusCommonDriverTemplateListFromClound(AccountInfo AccountInfoTmp)
        {
            var ModbusCommonDriverList = new System.Collections.Generic.List<GateWayCommon.ModbusCommonDriver>();
            int curpage = 1;
            while (true)
            {
                var Info = new GetBuriedPointListStruct();
                Info.appKey = CommonHttpHlper.APP_KEY;
                Info.timestamp = CommonFunction.GetTimestampInt();
                // The page number is set before the sign is computed, so each page request is
                // signed with its own pageNo and a fresh timestamp.
                Info.pageNo = curpage;
                Info.pageSize = CloundPageSize;
                Info.sign = CommonFunction.GetLoginSign(Info, "");

                string strJson;
                strJson = JsonConvert.SerializeObject(Info);

                var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetModbusCommonDriverTemplate, strJson, true, AccountInfoTmp);
                // A non-zero code, null data or an empty JSON object ends paging. Templates
                // already gathered from earlier pages are still returned, so a failure on page 3
                // yields only pages 1 and 2 with no error.
                if (rsp.code != 0 || rsp.data == null || rsp.data.ToString() == "{}")
                {
                    break;
                }
                var rsp2 = JsonConvert.DeserializeObject<GetModbusCommonDriverTemplateListRespone>(JsonConvert.SerializeObject(rsp.data));
                // A reply that does not map to the list shape, or that has no list, is treated
                // like the end of the data rather than an error.
                if (rsp2 == null || rsp2.list == null)
                {
                    break;
                }
                // Null entries in a page are dropped, so the result never contains null templates.
                rsp2.list.ForEach((t) =>
                {
                    if (t != null) ModbusCommonDriverList.Add(t);
                });
                // Paging continues while the current page is below totalPage. With totalPage 3,
                // pages 1, 2 and 3 are requested and then the loop stops. A totalPage of 0 or 1
                // stops after the first page, which also keeps a missing or bad totalPage from
                // looping forever.
                if (rsp2.totalPage > 1 && curpage < rsp2.totalPage)
                {
                    curpage++;
                }
                else
                {
                    break;
                }
            }

            return ModbusCommonDriverList;
        }

        /// <summary>
        /// Reports whether the cloud accepted the download count increase; a failure returns false
        /// and does not retry.
        /// </summary>
        public static Boolean SetModbusCommonDriverDownloadTime(GateWayCommon.ModbusCommonDriver ModbusCommonDriverTmp, AccountInfo AccountInfoTmp)
        {
            var Info = new ModbusCommonDriverTemplateId();
            Info.acDriveTemplateId = ModbusCommonDriverTmp.acDriveTemplateId;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strSetModbusCommonDriverTemplateDownloadTimes, strJson, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends only the template id to move the template into the formal set; the raw response
        /// goes back to the caller.
        /// </summary>
        public static CloundStruct.CloundReceiveDataNew PassModbusCommonDriverTemplate(GateWayCommon.ModbusCommonDriver ModbusCommonDriverTmp, AccountInfo AccountInfoTmp)
        {
            var Info = new ModbusCommonDriverTemplateId();
            Info.acDriveTemplateId = ModbusCommonDriverTmp.acDriveTemplateId;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strPassModbusCommonDriverTemplate, strJson, true, AccountInfoTmp);
            return rsp;
        }
        #endregion
        #region 酒店小精灵绑定云端SN码功能
        // 获取SN码的绑定信息
        public static List<HotelCredentialsObj> GetHotelCredentialsBindList(string strCommunityCode, string strCredentialsType, AccountInfo AccountInfoTmp)
        {
            // Binding is looked up by community code and credentials type.
            var Info = new HotelCredentialsGetInfo();
            Info.communityCode = strCommunityCode;
            Info.credentialsType = strCredentialsType;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            string strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetCredentialsRoomBindList, strJsonToSend, true, AccountInfoTmp);
            // Success returns the deserialized list, which may be null if data was null. Failure
            // returns null, unlike the firmware and driver lists, which return an empty list.
            if (rsp.code == 0)
            {
                var InfoBack = JsonConvert.DeserializeObject<List<HotelCredentialsObj>>(JsonConvert.SerializeObject(rsp.data));
                return InfoBack;
            }
            return null;
        }

        public static List<HotelCredentialsObj> HotelCredentialsBind(HotelCredentialsObj tmpObj, AccountInfo AccountInfoTmp)
        {
            HotelCredentialsSnBindInfo Info = new HotelCredentialsSnBindInfo();

            Info.appKey = CommonHttpHlper.APP_KEY;
            // credentialsType is taken from the object being bound and sits at the top level of
            // the request, not inside each list entry.
            Info.credentialsType = tmpObj.credentialsType;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            Info.list = new List<HotelCredentialsObj>();
            // A new object carries only homeId and the unique codes, so other members of tmpObj
            // are not sent. The codes themselves are shared with tmpObj, not cloned.
            HotelCredentialsObj tmp = new HotelCredentialsObj();
            tmp.homeId = tmpObj.homeId;
            tmp.uniqueCodes = new List<UniqueCodesObj>();
            // tmpObj.uniqueCodes must not be null; an empty list sends a bind request with no
            // codes.
            for (int kk = 0; kk < tmpObj.uniqueCodes.Count; kk++)
            {
                tmp.uniqueCodes.Add(tmpObj.uniqueCodes[kk]);
            }
            Info.list.Add(tmp);
            string strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strCredentialsBind, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                var InfoBack = JsonConvert.DeserializeObject<List<HotelCredentialsObj>>(JsonConvert.SerializeObject(rsp.data));
                return InfoBack;
            }
            return null;
        }

        /// <summary>
        /// Unbinds one serial number from one home per call; several codes need several calls.
        /// </summary>
        public static Boolean HotelCredentialsUnBind(string strSn, long homeId, AccountInfo AccountInfoTmp)
        {
            HotelCredentialsUnbindObj tmpObj = new HotelCredentialsUnbindObj();

            tmpObj.uniqueCode = strSn;
            tmpObj.homeId = homeId;
            tmpObj.appKey = CommonHttpHlper.APP_KEY;
            tmpObj.timestamp = CommonFunction.GetTimestampInt();
            tmpObj.sign = CommonFunction.GetLoginSign(tmpObj, "");
            string strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(tmpObj);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strCredentialsUnbind, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                return true;
            }
            return false;


        }
        #endregion
        #region 酒店小精灵配置功能
        /// <summary>
        /// Reads the voice assistant configuration for one community.
        /// </summary>
        public static DuerosConfigInfo GetHotelDuerosConfigInfo(string strCommunityCode, AccountInfo AccountInfoTmp)
        {
            var Info = new DuerosConfigGetInfo();
            Info.communityCode = strCommunityCode;
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");
            string strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(Info);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetHotelDuerosConfigInfo, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                // Null data deserializes to null, so a successful call can still return null, the
                // same value a failed one gives.
                var InfoBack = JsonConvert.DeserializeObject<DuerosConfigInfo>(JsonConvert.SerializeObject(rsp.data));
                return InfoBack;
            }
            return null;
        }

        public static Boolean SetHotelDuerosConfigInfo(DuerosConfigInfo DuerosConfigInfoTmp, AccountInfo AccountInfoTmp)
        {
            // The caller's object is modified in place. Its appKey, timestamp and sign are
            // overwritten before it is sent, and stay changed after the call.
            DuerosConfigInfoTmp.appKey = CommonHttpHlper.APP_KEY;
            DuerosConfigInfoTmp.timestamp = CommonFunction.GetTimestampInt();
            DuerosConfigInfoTmp.sign = CommonFunction.GetLoginSign(DuerosConfigInfoTmp, "");
            string strJsonToSend;
            strJsonToSend = JsonConvert.SerializeObject(DuerosConfigInfoTmp);
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strHotelDuerosConfig, strJsonToSend, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 修改密码界面发送邮箱验证码功能
        /// <summary>
        /// Requests an email captcha for password recovery; true only when the cloud returns code
        /// 0.
        /// </summary>
        public static bool SendUserEmailCaptcha(string userEmail)
        {
            var Info = new SendUserEmailCaptchaStruct();

            Info.userEmail = userEmail;
            // The verify type ties the captcha to password recovery; the same code is then
            // expected by the find-password request.
            Info.verifyType = "FIND_PASSWORD";

            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            // Sent with the authentication flag false and no account, because the captcha is
            // requested from the password recovery screen before any login exists.
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strSendUserEmailCaptcha, strJson, false, null);
            if (rsp.code == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 修改密码界面发送客户手机验证码功能
        /// <summary>
        /// Requests an SMS captcha for password recovery; true only when the cloud returns code 0.
        /// </summary>
        public static bool SendUserPhoneCaptcha(string userPhone)
        {
            var Info = new SendUserPhoneCaptchaStruct();

            Info.userPhone = userPhone;
            Info.verifyType = "FIND_PASSWORD";

            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");


            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            // Same unauthenticated call as the email captcha, with the phone number in place of
            // the address.
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strSendUserPhoneCaptcha, strJson, false, null);
            if (rsp.code == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 修改密码功能
        /// <summary>
        /// The struct is serialized exactly as given. No appKey, timestamp or sign is added here,
        /// so the caller must fill every field the endpoint needs.
        /// </summary>
        public static bool ForgetPassWord(ForgetPassWordStruct temp)
        {
            String strJson;
            strJson = JsonConvert.SerializeObject(temp);
            // No account is sent with this request.
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strForgetPassWord, strJson, false, null);
            if (rsp.code == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 新增辅助中心视频到云端
        /// <summary>
        /// Every field of the help-centre entry is fixed in this method; only the account comes
        /// from the caller.
        /// </summary>
        public static bool AddOneHelpCentreVideoToClound(AccountInfo AccountInfoTmp)
        {
            var Info = new HelperCreatVideo();

            // The software, content and language types are sent as fixed strings and must match
            // values the cloud accepts.
            Info.softwareType = "DEBUG_SOFTWARE";
            Info.contentType = "VIDEO";
            Info.answerContent = "测试1";
            Info.questionDesc = "测试2";
            Info.languageType = "CHINESE";
            Info.question = "测试3";
            Info.videoUrl = "https://media-test.example/20/2022/06/video%2836%29.mp4";
            Info.coverUrl = "http://media-test.example/20/2022/07/d7478a25-662c-4dac-b9f0-9eb0f1c071ae.png";
            Info.appKey = CommonHttpHlper.APP_KEY;
            Info.timestamp = CommonFunction.GetTimestampInt();
            Info.sign = CommonFunction.GetLoginSign(Info, "");

            String strJson;
            strJson = JsonConvert.SerializeObject(Info);

            // Sent as an authenticated request with the caller's account; any non-zero code
            // returns false.
            var rsp = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strCreatHelperVideo, strJson, true, AccountInfoTmp);
            if (rsp.code == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
