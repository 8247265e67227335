namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        #region 接口地址(代码中没有的)
        // Cloud endpoints no file gives an address for. The server can't be had, so each is a path under
        // the cloud API base of the settings (CsConst.strCloudApiHostHead), made from its name
        // (strGetRoomList -> "get-room-list").
        public static readonly string strAddDoorGateWayToHome = $"{CsConst.strCloudApiHostHead}add-door-gate-way-to-home";
        public static readonly string strAddNewTemplate = $"{CsConst.strCloudApiHostHead}add-new-template";
        public static readonly string strAddProject = $"{CsConst.strCloudApiHostHead}add-project";
        public static readonly string strAddSoftWareVersion = $"{CsConst.strCloudApiHostHead}add-soft-ware-version";
        public static readonly string strAddTemplateUrl = $"{CsConst.strCloudApiHostHead}add-template-url";
        public static readonly string strAllocationCompanyProjectUserId = $"{CsConst.strCloudApiHostHead}allocation-company-project-user-id";
        public static readonly string strAllocationUser = $"{CsConst.strCloudApiHostHead}allocation-user";
        public static readonly string strAuthOauthTokenAlteVoLvJian = $"{CsConst.strCloudApiHostHead}auth-oauth-token-alte-vo-lv-jian";
        public static readonly string strBindGateWay = $"{CsConst.strCloudApiHostHead}bind-gate-way";
        public static readonly string strBindHotelGateWay = $"{CsConst.strCloudApiHostHead}bind-hotel-gate-way";
        public static readonly string strChangeHouseDebugUser = $"{CsConst.strCloudApiHostHead}change-house-debug-user";
        public static readonly string strCreateProjectCommission = $"{CsConst.strCloudApiHostHead}create-project-commission";
        public static readonly string strDeleteDebugUser = $"{CsConst.strCloudApiHostHead}delete-debug-user";
        public static readonly string strDeleteDoorGatewayInHome = $"{CsConst.strCloudApiHostHead}delete-door-gateway-in-home";
        public static readonly string strDeleteHouse = $"{CsConst.strCloudApiHostHead}delete-house";
        public static readonly string strDeleteProject = $"{CsConst.strCloudApiHostHead}delete-project";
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
        public static readonly string strGetDeviceList = $"{CsConst.strCloudApiHostHead}get-device-list";
        public static readonly string strGetDeviceListByOtherAccount = $"{CsConst.strCloudApiHostHead}get-device-list-by-other-account";
        public static readonly string strGetDoorStationInHome = $"{CsConst.strCloudApiHostHead}get-door-station-in-home";
        public static readonly string strGetFunctionList = $"{CsConst.strCloudApiHostHead}get-function-list";
        public static readonly string strGetFunctionListByOtherAccount = $"{CsConst.strCloudApiHostHead}get-function-list-by-other-account";
        public static readonly string strGetGatewWayInfoByOtherAccount = $"{CsConst.strCloudApiHostHead}get-gatew-way-info-by-other-account";
        public static readonly string strGetGatewWayList = $"{CsConst.strCloudApiHostHead}get-gatew-way-list";
        public static readonly string strGetGroupControlList = $"{CsConst.strCloudApiHostHead}get-group-control-list";
        public static readonly string strGetHelperVideoList = $"{CsConst.strCloudApiHostHead}get-helper-video-list";
        public static readonly string strGetHomeByHomeId = $"{CsConst.strCloudApiHostHead}get-home-by-home-id";
        public static readonly string strGetHomeSecurityKey = $"{CsConst.strCloudApiHostHead}get-home-security-key";
        public static readonly string strGetHotelGatewWayList = $"{CsConst.strCloudApiHostHead}get-hotel-gatew-way-list";
        public static readonly string strGetLogicInfo = $"{CsConst.strCloudApiHostHead}get-logic-info";
        public static readonly string strGetLogicList = $"{CsConst.strCloudApiHostHead}get-logic-list";
        public static readonly string strGetOneCompanyProjectInfo = $"{CsConst.strCloudApiHostHead}get-one-company-project-info";
        public static readonly string strGetOneHouseInfo = $"{CsConst.strCloudApiHostHead}get-one-house-info";
        public static readonly string strGetProject = $"{CsConst.strCloudApiHostHead}get-project";
        public static readonly string strGetRoomList = $"{CsConst.strCloudApiHostHead}get-room-list";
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
    }
}
