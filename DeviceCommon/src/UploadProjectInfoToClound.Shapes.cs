/*
 * Defines the bodies sent to and received from the cloud service as plain property bags with
 * public getters and setters and no logic. Requests carry ids as long, labels and codes as
 * strings, and paging as an int pageNo and pageSize, and several replies return a list together
 * with totalPage. Every list property is created empty at construction, so a caller can Add to it
 * straight away and an unfilled request carries an empty list rather than null; unset numbers stay
 * 0 and unset strings stay null. Property names, including spellings such as templateVisiable and
 * snake_case names such as access_token, have to stay as written, because a serializer that maps
 * by name writes and reads exactly these names.
 */
using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        // Request and reply shapes of the cloud calls, with the fields the calls set and read.
        // Signed requests derive from SignAutograph.
        [Serializable]
        public class AddNewHome : SignAutograph
        {
            /// <summary>
            /// homeName and homeType are free strings, and homeId is a long, so an AddNewHome built
            /// without setting it sends 0.
            /// </summary>
            public string dataUploadSource { get; set; }
            public long homeId { get; set; }
            public string homeName { get; set; }
            public string homeType { get; set; }
        }
        /// <summary>
        /// templateVisiable is a string, not a bool, here and in GetTemplateStruct and
        /// TemplateStruct, so whatever text it holds passes through unchanged in all three.
        /// </summary>
        [Serializable]
        public class AddNewTemplate : SignAutograph
        {
            public string sourcePlatform { get; set; }
            public string templateName { get; set; }
            public string templateVisiable { get; set; }
        }
        /// <summary>
        /// packageSize is a string, not a number, and isEnforce is false unless set. appId is the
        /// same long type that GetSoftWareListResponeItem.appId carries.
        /// </summary>
        [Serializable]
        public class AddSoftWareVersion : SignAutograph
        {
            public long appId { get; set; }
            public bool isEnforce { get; set; }
            public string packageSize { get; set; }
            public string packageSuffix { get; set; }
            public string packageUrl { get; set; }
            public string remark { get; set; }
            public string version { get; set; }
        }
        [Serializable]
        public class AddTemplateUrl : SignAutograph
        {
            public string configName { get; set; }
            public string imageContent { get; set; }
            public long templateId { get; set; }
        }
        /// <summary>
        /// This request is keyed by the project's communityCode string, whereas AllocationUserId
        /// and ChangeRoomDebugUser are keyed by a long houseId and userId.
        /// </summary>
        [Serializable]
        public class AllocationCompanyProjectUserId : SignAutograph
        {
            public string communityCode { get; set; }
            public long debugUserId { get; set; }
        }
        [Serializable]
        public class AllocationUserId : SignAutograph
        {
            public long houseId { get; set; }
            public long userId { get; set; }
        }
        /// <summary>
        /// Each AlteVo*Struct type from here on wraps a single uuid string. They share a shape but
        /// are distinct types, so one cannot be passed where another is expected.
        /// </summary>
        [Serializable]
        public class AlteVoBuildingStruct
        {
            public string uuid { get; set; }
        }
        [Serializable]
        public class AlteVoCityStruct
        {
            public string uuid { get; set; }
        }
        [Serializable]
        public class AlteVoFloorStruct
        {
            public string uuid { get; set; }
        }
        [Serializable]
        public class AlteVoLandParcelsStruct
        {
            public string uuid { get; set; }
        }
        /// <summary>
        /// These properties use snake_case names, unlike the camelCase shapes around them;
        /// expires_in is a long whose unit is not set here.
        /// </summary>
        [Serializable]
        public class AlteVoLvJianAuthAccountRepObj
        {
            public string access_token { get; set; }
            public long expires_in { get; set; }
            public string refresh_token { get; set; }
        }
        /// <summary>
        /// Each homelist entry pairs a long homeId with a string uid, and nothing prevents two
        /// entries with the same homeId.
        /// </summary>
        [Serializable]
        public class AlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj
        {
            public long homeId { get; set; }
            public string uid { get; set; }
        }
        /// <summary>
        /// projectId appears once for the whole homelist, while the update shape further down
        /// repeats projectId inside each entry.
        /// </summary>
        [Serializable]
        public class AlteVoLvJianProjectIdAndRENVETOHomeIdObj : SignAutograph
        {
            public List<AlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj> homelist { get; set; } = new List<AlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj>();
            public string projectId { get; set; }
        }
        [Serializable]
        public class AlteVoProjectStruct
        {
            public string uuid { get; set; }
        }
        [Serializable]
        public class AlteVoUnitStruct
        {
            public string uuid { get; set; }
        }
        /// <summary>
        /// The binding is made by the mac and spk strings plus the target homeId; DeleteDoorStation
        /// removes by the same homeId and mac pair.
        /// </summary>
        [Serializable]
        public class BindDoorGateWayToHome : SignAutograph
        {
            public string deviceName { get; set; }
            public long homeId { get; set; }
            public string mac { get; set; }
            public string spk { get; set; }
        }
        [Serializable]
        public class ChangeRoomDebugUser : SignAutograph
        {
            public long houseId { get; set; }
            public long userId { get; set; }
        }
        /// <summary>
        /// driverCode and license are paired; LisceneseCheck sends the same two strings along with
        /// a homeId.
        /// </summary>
        [Serializable]
        public class CloundDriverLisceseItem
        {
            public string driverCode { get; set; }
            public string license { get; set; }
        }
        /// <summary>
        /// Represents one house row of a project listing: building, unit and floor are strings,
        /// houseId and userId are longs, and debugStatus and debugTime have the same types as the
        /// fields UpdateProjectDebugStatus sends.
        /// </summary>
        [Serializable]
        public class CloundProjectStruct
        {
            public string buildNum { get; set; }
            public string configUrl { get; set; }
            public int debugStatus { get; set; }
            public long debugTime { get; set; }
            public string floorNum { get; set; }
            public long houseId { get; set; }
            public string houseNo { get; set; }
            public string unitNum { get; set; }
            public long userId { get; set; }
        }
        /// <summary>
        /// The request removes by communityCode and houseId together, not by a userId.
        /// </summary>
        [Serializable]
        public class DeleteDebugUserId : SignAutograph
        {
            public string communityCode { get; set; }
            public long houseId { get; set; }
        }
        [Serializable]
        public class DeleteDoorStation : SignAutograph
        {
            public long homeId { get; set; }
            public string mac { get; set; }
        }
        [Serializable]
        public class DeleteHome : SignAutograph
        {
            public long homeId { get; set; }
        }
        /// <summary>
        /// houseIds can hold several ids in one call; if left empty, it is sent as an empty list.
        /// </summary>
        [Serializable]
        public class DeleteHouseStruct : SignAutograph
        {
            public List<long> houseIds { get; set; } = new List<long>();
        }
        [Serializable]
        public class DeleteTemplate : SignAutograph
        {
            public long templateId { get; set; }
        }
        /// <summary>
        /// The request is addressed by templateConfigId, the same long that ModifyTemplateUrl uses,
        /// not by templateId.
        /// </summary>
        [Serializable]
        public class DelteTemplateUrl : SignAutograph
        {
            public long templateConfigId { get; set; }
        }
        /// <summary>
        /// The request carries driverVersionId together with homeId and the oid string;
        /// UpdateDriverDownload carries only driverVersionId.
        /// </summary>
        [Serializable]
        public class DownDirverOTAByClound : SignAutograph
        {
            public long driverVersionId { get; set; }
            public long homeId { get; set; }
            public string oid { get; set; }
        }
        [Serializable]
        public class DuerosConfigGetInfo : SignAutograph
        {
            public string communityCode { get; set; }
        }
        /// <summary>
        /// The class declares nothing of its own, so an instance carries only what SignAutograph
        /// provides.
        /// </summary>
        [Serializable]
        public class DuerosConfigInfo : SignAutograph
        {

        }
        [Serializable]
        public class EditHome : SignAutograph
        {
            public long homeId { get; set; }
            public string homeName { get; set; }
        }
        /// <summary>
        /// pageNo and pageSize are plain ints with no defaults, so both are 0 unless the caller
        /// sets them.
        /// </summary>
        [Serializable]
        public class GetAlteVoProjectCommission : SignAutograph
        {
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        [Serializable]
        public class GetBindedGatewayInfo : SignAutograph
        {
            public string mac { get; set; }
        }
        [Serializable]
        public class GetBuriedPointListStruct : SignAutograph
        {
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        /// <summary>
        /// The list starts empty, so code reading an instance that nothing has filled gets zero
        /// items instead of null.
        /// </summary>
        [Serializable]
        public class GetCloundAlteVoLvJianProjectRespone
        {
            public List<CloundAlteVoLvJianProjectStruct> list { get; set; } = new List<CloundAlteVoLvJianProjectStruct>();
            public int totalPage { get; set; }
        }
        [Serializable]
        public class GetCloundDriverLisceseListByHomeIDStruct : SignAutograph
        {
            public long homeId { get; set; }
        }
        /// <summary>
        /// The reply holds CloundProjectStruct rows and totalPage; each row's houseId has the long
        /// type that GetOneHouseInfo, UpdateProjectconfigUrl and UpdateProjectDebugStatus take.
        /// </summary>
        [Serializable]
        public class GetCloundProjectRespone
        {
            public List<CloundProjectStruct> list { get; set; } = new List<CloundProjectStruct>();
            public int totalPage { get; set; }
        }
        /// <summary>
        /// The request filters by communityCode and debugUserId and pages with pageNo and pageSize;
        /// GetCompanyProjectAllHouse takes the same code and paging without a user.
        /// </summary>
        [Serializable]
        public class GetCloundProjectStruct : SignAutograph
        {
            public string communityCode { get; set; }
            public long debugUserId { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        [Serializable]
        public class GetCompanyDuberUser : SignAutograph
        {
            public long companyId { get; set; }
        }
        [Serializable]
        public class GetCompanyProjectAllHouse : SignAutograph
        {
            public string communityCode { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        /// <summary>
        /// protocolType is an int passed as set, and its values are not interpreted here.
        /// </summary>
        [Serializable]
        public class GetCompanyProjectStrcut : SignAutograph
        {
            public long companyId { get; set; }
            public long debugUserId { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
            public int protocolType { get; set; }
        }
        [Serializable]
        public class GetDeliveHomeList : SignAutograph
        {
            public string homeType { get; set; }
        }
        /// <summary>
        /// Like the other reply shapes, this one is not derived from SignAutograph, and its list
        /// starts empty.
        /// </summary>
        [Serializable]
        public class GetDeviceListByOtherAccount
        {
            public List<AddDeviceItemStruct> list { get; set; } = new List<AddDeviceItemStruct>();
        }
        [Serializable]
        public class GetDoorStationListRespone
        {
            public string mac { get; set; }
        }
        /// <summary>
        /// The request combines a homeId with paging, unlike GetOneHouseInfo, which takes a single
        /// houseId.
        /// </summary>
        [Serializable]
        public class GetHomeInfoByHomeId : SignAutograph
        {
            public long homeId { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        [Serializable]
        public class GetHomeSecurityKey : SignAutograph
        {
            public long houseId { get; set; }
        }
        /// <summary>
        /// userLogicIds is a list of strings, the same type as GetLogicListResponeItem.userLogicId,
        /// so ids from a list reply can be added without conversion. GetSceneInfo and userSceneId
        /// follow the same pattern.
        /// </summary>
        [Serializable]
        public class GetLogicInfo : SignAutograph
        {
            public List<string> userLogicIds { get; set; } = new List<string>();
        }
        /// <summary>
        /// gatewayId is a long here and in the other home-scoped requests in this file, whereas
        /// GetMQTTConnectInfoRequest carries it as a string.
        /// </summary>
        [Serializable]
        public class GetLogicList : SignAutograph
        {
            public long gatewayId { get; set; }
            public long homeId { get; set; }
        }
        [Serializable]
        public class GetLogicListResponeItem
        {
            public string userLogicId { get; set; }
        }
        [Serializable]
        public class GetOneCompanyProjectInfoStruct : SignAutograph
        {
            public long communityId { get; set; }
        }
        [Serializable]
        public class GetOneHouseInfo : SignAutograph
        {
            public long houseId { get; set; }
        }
        [Serializable]
        public class GetRoomListFromClounStrcut : SignAutograph
        {
            public long homeId { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
            public string roomType { get; set; }
        }
        [Serializable]
        public class GetSceneInfo : SignAutograph
        {
            public List<string> userSceneIds { get; set; } = new List<string>();
        }
        [Serializable]
        public class GetSceneList : SignAutograph
        {
            public long gatewayId { get; set; }
            public long homeId { get; set; }
        }
        [Serializable]
        public class GetSceneListResponeItem
        {
            public string userSceneId { get; set; }
        }
        [Serializable]
        public class GetSecondaryCommissioningCompanyProjectListStruct : SignAutograph
        {
            public long companyId { get; set; }
            public long debugUserId { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        [Serializable]
        public class GetSecuityListResponeItem
        {
            public string userSecurityId { get; set; }
        }
        /// <summary>
        /// Unlike GetLogicInfo and GetSceneInfo, this request sends gatewayId and homeId along with
        /// the id list.
        /// </summary>
        [Serializable]
        public class GetSecurityInfo : SignAutograph
        {
            public long gatewayId { get; set; }
            public long homeId { get; set; }
            public List<string> userSecurityIds { get; set; } = new List<string>();
        }
        /// <summary>
        /// Each item carries appId and appName; appId is the long type that
        /// GetSoftWareVersionListStruct and AddSoftWareVersion take.
        /// </summary>
        [Serializable]
        public class GetSoftWareListRespone
        {
            public List<GetSoftWareListResponeItem> list { get; set; } = new List<GetSoftWareListResponeItem>();
        }
        [Serializable]
        public class GetSoftWareListResponeItem
        {
            public long appId { get; set; }
            public string appName { get; set; }
        }
        [Serializable]
        public class GetSoftWareListStruct : SignAutograph
        {
            public string appName { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        [Serializable]
        public class GetSoftWareVersionListStruct : SignAutograph
        {
            public long appId { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
        }
        /// <summary>
        /// activityStatus is an int returned as is, and these shapes do not interpret it.
        /// </summary>
        [Serializable]
        public class GetSourceLiceneRespone
        {
            public int activityStatus { get; set; }
        }
        [Serializable]
        public class GetSourceLiceneStruct : SignAutograph
        {
            public string activityPlatform { get; set; }
            public string deviceMac { get; set; }
        }
        [Serializable]
        public class GetTemplateListRespone
        {
            public List<TemplateStruct> list { get; set; } = new List<TemplateStruct>();
        }
        [Serializable]
        public class GetTemplateStruct : SignAutograph
        {
            public int pageNo { get; set; }
            public int pageSize { get; set; }
            public string sourcePlatform { get; set; }
            public string templateVisiable { get; set; }
        }
        /// <summary>
        /// The reply holds the id and imageContent of one stored image; id is a long, the same type
        /// as the templateConfigId used by ModifyTemplateUrl and DelteTemplateUrl.
        /// </summary>
        [Serializable]
        public class GetTemplateUrlRespone
        {
            public long id { get; set; }
            public string imageContent { get; set; }
        }
        /// <summary>
        /// This class serves both as the signed create request and as the element type of
        /// HelperGetVideoListResphone.list, so listed entries also carry the SignAutograph members.
        /// </summary>
        [Serializable]
        public class HelperCreatVideo : SignAutograph
        {
            public string answerContent { get; set; }
            public string contentType { get; set; }
            public string coverUrl { get; set; }
            public bool isRemove { get; set; }
            public string languageType { get; set; }
            public string question { get; set; }
            public string questionDesc { get; set; }
            public string softwareType { get; set; }
            public long supportCenterId { get; set; }
            public string videoUrl { get; set; }
        }
        [Serializable]
        public class HelperGetVideoListResphone
        {
            public List<HelperCreatVideo> list { get; set; } = new List<HelperCreatVideo>();
            public int totalPage { get; set; }
        }
        /// <summary>
        /// zoneType appears only in this listing request, not in the entries that are created.
        /// </summary>
        [Serializable]
        public class HelperGetVideoListStruct : SignAutograph
        {
            public string contentType { get; set; }
            public int pageNo { get; set; }
            public int pageSize { get; set; }
            public string softwareType { get; set; }
            public string zoneType { get; set; }
        }
        [Serializable]
        public class HotelCredentialsUnbindObj : SignAutograph
        {
            public long homeId { get; set; }
            public string uniqueCode { get; set; }
        }
        [Serializable]
        public class LisceneseCheck : SignAutograph
        {
            public string driverCode { get; set; }
            public long homeId { get; set; }
            public string license { get; set; }
        }
        /// <summary>
        /// ListOperat is a plain record with a name string and an int field, and is not derived
        /// from SignAutograph.
        /// </summary>
        [Serializable]
        public class ListOperat
        {
            public string operateName { get; set; }
            public int operateTimes { get; set; }
        }
        [Serializable]
        public class ModifyTemplateUrl : SignAutograph
        {
            public string configName { get; set; }
            public string imageContent { get; set; }
            public long templateConfigId { get; set; }
        }
        /// <summary>
        /// This has the same shape as the phone variant below, with the email in place of the phone
        /// number; verifyType is a free string.
        /// </summary>
        [Serializable]
        public class SendUserEmailCaptchaStruct : SignAutograph
        {
            public string userEmail { get; set; }
            public string verifyType { get; set; }
        }
        [Serializable]
        public class SendUserPhoneCaptchaStruct : SignAutograph
        {
            public string userPhone { get; set; }
            public string verifyType { get; set; }
        }
        /// <summary>
        /// can_delete is a string, not a bool, and keeps its snake_case name; sid is also kept as a
        /// string.
        /// </summary>
        [Serializable]
        public class SysSceneCanDeleteObject
        {
            public string can_delete { get; set; }
            public string sid { get; set; }
        }
        /// <summary>
        /// The scenes list starts empty and is sent together with gatewayId and homeId.
        /// </summary>
        [Serializable]
        public class SysSceneCanDeleteStruct : SignAutograph
        {
            public long gatewayId { get; set; }
            public long homeId { get; set; }
            public List<SysSceneCanDeleteObject> scenes { get; set; } = new List<SysSceneCanDeleteObject>();
        }
        [Serializable]
        public class TemplateID : SignAutograph
        {
            public long templateId { get; set; }
        }
        /// <summary>
        /// Represents one template in a listing. createTime is a string passed through unchanged,
        /// and templateId has the long type that TemplateID, DeleteTemplate and AddTemplateUrl
        /// take.
        /// </summary>
        [Serializable]
        public class TemplateStruct
        {
            public string appSource { get; set; }
            public long companyId { get; set; }
            public string createTime { get; set; }
            public long sourceUserId { get; set; }
            public string sourceUserName { get; set; }
            public long templateId { get; set; }
            public string templateName { get; set; }
            public string templateVisiable { get; set; }
            public long tenantId { get; set; }
            public long userId { get; set; }
        }
        /// <summary>
        /// The request identifies the gateway both by its long gatewayId and by its mac, together
        /// with homeId.
        /// </summary>
        [Serializable]
        public class UnBindGateWayToHome : SignAutograph
        {
            public long gatewayId { get; set; }
            public long homeId { get; set; }
            public string mac { get; set; }
        }
        /// <summary>
        /// Each update entry carries its own id and projectId, so one call can carry entries with
        /// different projectId values.
        /// </summary>
        [Serializable]
        public class UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj
        {
            public long homeId { get; set; }
            public long id { get; set; }
            public string projectId { get; set; }
            public string uid { get; set; }
        }
        [Serializable]
        public class UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdObj : SignAutograph
        {
            public List<UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj> mdylist { get; set; } = new List<UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj>();
        }
        /// <summary>
        /// finalDebugTime is a long, like debugTime in UpdateProjectDebugStatus, and configUrl has
        /// the same string type that UpdateProjectconfigUrl sends per house.
        /// </summary>
        [Serializable]
        public class UpdateCompanyProject : SignAutograph
        {
            public long communityId { get; set; }
            public string configUrl { get; set; }
            public long finalDebugTime { get; set; }
        }
        [Serializable]
        public class UpdateDriverDownload : SignAutograph
        {
            public long driverVersionId { get; set; }
        }
        /// <summary>
        /// The request sends debugStatus and debugTime for one houseId; both numbers go out as 0 if
        /// left unset.
        /// </summary>
        [Serializable]
        public class UpdateProjectDebugStatus : SignAutograph
        {
            public int debugStatus { get; set; }
            public long debugTime { get; set; }
            public long houseId { get; set; }
        }
        [Serializable]
        public class UpdateProjectconfigUrl : SignAutograph
        {
            public string configUrl { get; set; }
            public long houseId { get; set; }
        }
        // Replies and records whose fields no code here reads yet (the screens that show them
        // are not in the program).
        [Serializable]
        public class AlteVoRoomsStruct
        {
            /// <summary>
            /// uuid is the only member, kept as a string as in the other AlteVo shapes.
            /// </summary>
            public string uuid { get; set; }
        }
        [Serializable]
        public class CompanyDebugUserItem
        {
        }
        [Serializable]
        public class GetBindedGatewayInfoRespone
        {
        }
        [Serializable]
        public class GetSoftWareVersionListRespone
        {
        }
        [Serializable]
        public class CloundAlteVoLvJianProjectStruct
        {
        }
        [Serializable]
        public class ForgetPassWordStruct
        {
        }
    }
}
