/*
 * Fetches a home's scenes, logic rules, group controls, security settings, devices, home lists, a
 * home's key and follow-up records from the cloud, and refreshes an account's home list. Each
 * request object gets the fields a call needs; most also get appKey, a timestamp and a sign built
 * by CommonFunction.GetLoginSign. The object is serialized to JSON and posted through
 * CommonHttpHlper.GetObjectbyPostURLToCloundNew with the caller's AccountInfo. Scene, logic and
 * security lookups take two round trips: a list call returns ids, then an info call with those ids
 * returns the full objects. Follow-up records are read page by page until the cloud reports no
 * more pages.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using static DeviceCommon.GateWayCommon;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        #region SendData


        //获取场景列表
        public static System.Collections.Generic.List<sceneObj> GetSceneListFormClound(long HomeID, long GateWayID, AccountInfo AccountInfoTmp)
        {
            // Stays null unless both the list call and the info call succeed with data, so callers
            // must treat null as "nothing fetched", not only as an error.
            System.Collections.Generic.List<sceneObj> SceneDetailList = null;
            // Standard signed request: appKey and timestamp are set before GetLoginSign is called,
            // because the sign is computed from the object as it stands at that moment.
            GetSceneList GetSceneListTmp = new GetSceneList();
            GetSceneListTmp.homeId = HomeID;
            GetSceneListTmp.gatewayId = GateWayID;
            GetSceneListTmp.appKey = CommonHttpHlper.APP_KEY;
            GetSceneListTmp.timestamp = CommonFunction.GetTimestampInt();
            GetSceneListTmp.sign = CommonFunction.GetLoginSign(GetSceneListTmp);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetSceneListTmp);
            // First round trip: the scene list answers with items that carry userSceneId values,
            // which the second call needs.
            var GetPrjectroomRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSceneList, RequestData2, true, AccountInfoTmp);
            if (GetPrjectroomRes != null && GetPrjectroomRes.code == 0)
            {
                if (GetPrjectroomRes.data != null)
                {
                    var ReturnContentTmp = GetPrjectroomRes.data.ToString();
                    // Data that prints as an empty JSON object "{}" means the home has no scenes,
                    // so processing stops and null is returned.
                    if (ReturnContentTmp != "{}")
                    {
                        // Serializing data and deserializing it again converts the loosely typed
                        // response payload into the typed item list.
                        System.Collections.Generic.List<GetSceneListResponeItem> SceneList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<GetSceneListResponeItem>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroomRes.data));
                        if (SceneList != null && SceneList.Count > 0)
                        {
                            // Second round trip asks for the full scene objects of all ids from
                            // the first call, in one request.
                            var GetSceneInfoTmp = new GetSceneInfo();
                            GetSceneInfoTmp.userSceneIds = new System.Collections.Generic.List<string>();
                            // Every item's id is added as is, with no check for null or empty ids,
                            // unlike the logic lookup.
                            foreach (var item in SceneList)
                            {
                                GetSceneInfoTmp.userSceneIds.Add(item.userSceneId);
                            }
                            GetSceneInfoTmp.appKey = CommonHttpHlper.APP_KEY;
                            GetSceneInfoTmp.timestamp = CommonFunction.GetTimestampInt();
                            // The sign is taken after appKey and timestamp are set but covers
                            // whatever userSceneIds holds at this point, which is already the full
                            // id list.
                            GetSceneInfoTmp.sign = CommonFunction.GetLoginSign(GetSceneInfoTmp);
                            RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetSceneInfoTmp);
                            var GetSceneInfoRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSceneInfo, RequestData2, true, AccountInfoTmp);
                            if (GetSceneInfoRes != null && GetSceneInfoRes.code == 0)
                            {
                                if (GetSceneInfoRes.data != null)
                                {
                                    var ReturnContentTmp2 = GetSceneInfoRes.data.ToString();
                                    if (ReturnContentTmp2 != "{}")
                                    {
                                        // Only here does the result become non-null, holding
                                        // whatever the info call returned.
                                        SceneDetailList = Newtonsoft.Json.JsonConvert.DeserializeObject <System.Collections.Generic.List<sceneObj>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetSceneInfoRes.data));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Null when any step failed or when either answer was empty.
            return SceneDetailList;
        }

        //获取逻辑列表
        public static System.Collections.Generic.List<LogicObject> GetLogicListFormClound(long HomeID, long GateWayID, AccountInfo AccountInfoTmp)
        {
            // Return value has three shapes: null if the list call fails, an empty list if it
            // succeeds but yields no usable ids or details, or the detail list from the second
            // call.
            System.Collections.Generic.List<LogicObject> LogicInfoList = null;
            GetLogicList GetLogicListTmp = new GetLogicList();
            GetLogicListTmp.homeId = HomeID;
            GetLogicListTmp.gatewayId = GateWayID;
            GetLogicListTmp.appKey = CommonHttpHlper.APP_KEY;
            GetLogicListTmp.timestamp = CommonFunction.GetTimestampInt();
            GetLogicListTmp.sign = CommonFunction.GetLoginSign(GetLogicListTmp);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetLogicListTmp);
            var GetPrjectroomRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetLogicList, RequestData2, true, AccountInfoTmp);
            if (GetPrjectroomRes != null && GetPrjectroomRes.code == 0)
            {
                // Created as soon as the first call succeeds, so a successful but empty answer
                // gives an empty list rather than null.
                LogicInfoList = new System.Collections.Generic.List<LogicObject>();
                if (GetPrjectroomRes.data != null)
                {
                    var ReturnContentTmp = GetPrjectroomRes.data.ToString();
                    if (ReturnContentTmp != "{}")
                    {
                        // The list call returns items whose userLogicId values feed the detail
                        // request.
                        System.Collections.Generic.List<GetLogicListResponeItem> LogicList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<GetLogicListResponeItem>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroomRes.data));
                        if (LogicList != null && LogicList.Count > 0)
                        {
                            var GetLogicInfoTmp = new GetLogicInfo();
                            GetLogicInfoTmp.userLogicIds = new System.Collections.Generic.List<string>();
                            foreach (var item in LogicList)
                            {
                                // Null and empty ids are skipped; for example three items with ids
                                // "a", "", null send only ["a"].
                                if (item.userLogicId != null && item.userLogicId != "")
                                    GetLogicInfoTmp.userLogicIds.Add(item.userLogicId);
                            }
                            // The detail call is sent only when at least one usable id remains, so
                            // an all-empty list never reaches the server.
                            if (GetLogicInfoTmp.userLogicIds.Count > 0)
                            {
                                GetLogicInfoTmp.appKey = CommonHttpHlper.APP_KEY;
                                GetLogicInfoTmp.timestamp = CommonFunction.GetTimestampInt();
                                GetLogicInfoTmp.sign = CommonFunction.GetLoginSign(GetLogicInfoTmp);
                                RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetLogicInfoTmp);
                                var GetSceneInfoRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetLogicInfo, RequestData2, true, AccountInfoTmp);
                                if (GetSceneInfoRes != null && GetSceneInfoRes.code == 0)
                                {
                                    if (GetSceneInfoRes.data != null)
                                    {
                                        var ReturnContentTmp2 = GetSceneInfoRes.data.ToString();
                                        if (ReturnContentTmp2 != "{}")
                                        {
                                            // Replaces the empty list with the cloud's detail
                                            // objects.
                                            LogicInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<LogicObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetSceneInfoRes.data));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return LogicInfoList;
        }

        //获取群控列表
        public static System.Collections.Generic.List<GateWayCommon.GroupControlObjectStructWhitFlag> GetGroupControlListFormClound(long HomeID, long GateWayID, AccountInfo AccountInfoTmp)
        {
            // Starts as an empty list and is never set to null, so callers can iterate it without
            // a null check.
            System.Collections.Generic.List<GateWayCommon.GroupControlObjectStructWhitFlag> GroupList = new System.Collections.Generic.List<GateWayCommon.GroupControlObjectStructWhitFlag>();
            // Reuses the GetLogicList request shape (homeId, gatewayId and signing fields) for the
            // group-control endpoint.
            GetLogicList GetLogicListTmp = new GetLogicList();
            GetLogicListTmp.homeId = HomeID;
            GetLogicListTmp.gatewayId = GateWayID;
            GetLogicListTmp.appKey = CommonHttpHlper.APP_KEY;
            GetLogicListTmp.timestamp = CommonFunction.GetTimestampInt();
            GetLogicListTmp.sign = CommonFunction.GetLoginSign(GetLogicListTmp);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetLogicListTmp);
            var GetPrjectroomRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetGroupControlList, RequestData2, true, AccountInfoTmp);
            if (GetPrjectroomRes != null && GetPrjectroomRes.code == 0)
            {
                if (GetPrjectroomRes.data != null)
                {
                    var ReturnContentTmp = GetPrjectroomRes.data.ToString();
                    if (ReturnContentTmp != "{}")
                    {
                        // One round trip: the list answer already has the full group-control
                        // objects, so no id-based detail call follows.
                        System.Collections.Generic.List<GateWayCommon.GroupControlObjectStructWhitFlag> SceneList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<GateWayCommon.GroupControlObjectStructWhitFlag>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroomRes.data));
                        if (SceneList != null && SceneList.Count > 0)
                        {
                            foreach (var item in SceneList)
                            {
                                // Null entries in the cloud answer are dropped, so the result
                                // holds only real objects.
                                if (item != null)
                                    GroupList.Add(item);
                            }
                        }
                    }
                }
            }
            return GroupList;
        }
        //获取安防列表
        public static System.Collections.Generic.List<SecurityObject> GetSecurityListFormClound(long HomeID, long GateWayID, AccountInfo AccountInfoTmp)
        {
            // Null unless the detail call succeeds with data, as in the scene lookup.
            System.Collections.Generic.List<SecurityObject> SecurityInfoList = null;
            GetLogicList GetLogicListTmp = new GetLogicList();
            GetLogicListTmp.homeId = HomeID;
            GetLogicListTmp.gatewayId = GateWayID;
            GetLogicListTmp.appKey = CommonHttpHlper.APP_KEY;
            GetLogicListTmp.timestamp = CommonFunction.GetTimestampInt();
            GetLogicListTmp.sign = CommonFunction.GetLoginSign(GetLogicListTmp);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetLogicListTmp);
            var GetPrjectroomRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSecurityList, RequestData2, true, AccountInfoTmp);
            if (GetPrjectroomRes != null && GetPrjectroomRes.code == 0)
            {
                if (GetPrjectroomRes.data != null)
                {
                    var ReturnContentTmp = GetPrjectroomRes.data.ToString();
                    if (ReturnContentTmp != "{}")
                    {
                        System.Collections.Generic.List<GetSecuityListResponeItem> SecurityList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<GetSecuityListResponeItem>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroomRes.data));
                        if (SecurityList != null && SecurityList.Count > 0)
                        {
                            // Unlike the scene and logic info requests, the security info request
                            // also carries homeId and gatewayId.
                            var GetSecurityInfoTmp = new GetSecurityInfo();
                            GetSecurityInfoTmp.homeId = HomeID;
                            GetSecurityInfoTmp.gatewayId = GateWayID;
                            GetSecurityInfoTmp.appKey = CommonHttpHlper.APP_KEY;
                            GetSecurityInfoTmp.timestamp = CommonFunction.GetTimestampInt();
                            // The sign is computed while userSecurityIds is still unset; the ids
                            // are attached on the following lines.
                            GetSecurityInfoTmp.sign = CommonFunction.GetLoginSign(GetSecurityInfoTmp);
                            GetSecurityInfoTmp.userSecurityIds = new System.Collections.Generic.List<string>();
                            foreach (var item in SecurityList)
                            {
                                // Each item's userSecurityId is added without filtering, so null
                                // ids go into the request as they are.
                                GetSecurityInfoTmp.userSecurityIds.Add(item.userSecurityId);
                            }
                            if (GetSecurityInfoTmp.userSecurityIds.Count > 0)
                            {
                                RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetSecurityInfoTmp);
                                var GetSecurityInfoRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSecurityInfo, RequestData2, true, AccountInfoTmp);
                                if (GetSecurityInfoRes != null && GetSecurityInfoRes.code == 0)
                                {
                                    if (GetSecurityInfoRes.data != null)
                                    {
                                        var ReturnContentTmp2 = GetSecurityInfoRes.data.ToString();
                                        if (ReturnContentTmp2 != "{}")
                                        {
                                            // Only reached when both calls succeeded and the
                                            // second gave non-empty data.
                                            SecurityInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<SecurityObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetSecurityInfoRes.data));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return SecurityInfoList;
        }

        //从云端拉设备列表
        public static System.Collections.Generic.List<AddDeviceItemStruct> GetDeviceListFormCloundByOtherAccount(long HomeID, AccountInfo AccountInfoTmp)
        {
            // Always returns a list, empty when the call fails or the home has no devices.
            System.Collections.Generic.List<AddDeviceItemStruct> GetDeviceLists = new System.Collections.Generic.List<AddDeviceItemStruct>();
            GetRoomListFromClounStrcut GetPrjectroom = new GetRoomListFromClounStrcut();
            GetPrjectroom.homeId = HomeID;
            // Asks for page 1 with up to 200 devices; this method makes no further page requests,
            // so devices past the first 200 are not included.
            GetPrjectroom.pageNo = 1;
            GetPrjectroom.pageSize = 200;
            GetPrjectroom.appKey = CommonHttpHlper.APP_KEY;
            GetPrjectroom.timestamp = CommonFunction.GetTimestampInt();
            GetPrjectroom.sign = CommonFunction.GetLoginSign(GetPrjectroom);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroom);
            var GetPrjectroomRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetDeviceListByOtherAccount, RequestData2, true, AccountInfoTmp);
            if (GetPrjectroomRes != null && GetPrjectroomRes.code == 0)
            {
                if (GetPrjectroomRes.data != null)
                {
                    var ReturnContentTmp = GetPrjectroomRes.data.ToString();
                    if (ReturnContentTmp != "{}")
                    {
                        // This endpoint wraps the devices in an object with a list field, not a
                        // bare array.
                        var ReturnData = Newtonsoft.Json.JsonConvert.DeserializeObject<GetDeviceListByOtherAccount>(Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroomRes.data));
                        // A missing list leaves the result empty rather than failing.
                        if (ReturnData != null && ReturnData.list != null)
                        {
                            foreach (var item in ReturnData.list)
                            {
                                GetDeviceLists.Add(item);
                            }
                        }
                    }
                }
            }
            return GetDeviceLists;
        }

        //从云端拉设备列表
        public static System.Collections.Generic.List<AddDeviceItemStruct> GetDeviceListFormClound(long HomeID, AccountInfo AccountInfoTmp)
        {
            System.Collections.Generic.List<AddDeviceItemStruct> GetDeviceLists = new System.Collections.Generic.List<AddDeviceItemStruct>();
            // Only homeId is set; this request gets no appKey, timestamp or sign before it is
            // sent.
            GetDeviceList GetPrjectroom = new GetDeviceList();
            GetPrjectroom.homeId = HomeID;
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroom);
            var GetPrjectroomRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetDeviceList, RequestData2, true, AccountInfoTmp);
            if (GetPrjectroomRes != null && GetPrjectroomRes.code == 0)
            {
                if (GetPrjectroomRes.data != null)
                {
                    var ReturnContentTmp = GetPrjectroomRes.data.ToString();
                    if (ReturnContentTmp != "{}")
                    {
                        // The whole result is replaced by the deserialized array, which the
                        // endpoint returns bare, unlike the other-account variant.
                        GetDeviceLists = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<AddDeviceItemStruct>>(Newtonsoft.Json.JsonConvert.SerializeObject(GetPrjectroomRes.data));
                    }
                }
            }
            // Empty list on failure or "{}" data.
            return GetDeviceLists;
        }

        //获取项目列表
        public static CloundStruct.CloundReceiveDataNew GetAccountHomeList(AccountInfo AccountInfoTmp)
        {
            // homeType "ALL" asks for every home kind; no signing fields are set on this request.
            GetHomeList LoginAccount = new GetHomeList();
            LoginAccount.homeType = "ALL";
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(LoginAccount);
            var RequestDataRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetProject, RequestData2, true, AccountInfoTmp);
            // Returns the raw response, and callers read code, message and data themselves, as
            // DownloadProjectListFromClound does.
            return RequestDataRes;
        }
        //获取项目seckey
        public static string GetHomeSecurityKeyFunction(long HomeId, AccountInfo AccountInfoTmp)
        {
            // Empty string is the "no key" result: it is returned when the code is non-zero, data
            // is null, or data prints as "{}".
            string Key = "";
            GetHomeSecurityKey GetHomeSecurityKeyParam = new GetHomeSecurityKey();
            // This request names the home with houseId, not homeId as the other requests do.
            GetHomeSecurityKeyParam.houseId = HomeId;
            GetHomeSecurityKeyParam.appKey = CommonHttpHlper.APP_KEY;
            GetHomeSecurityKeyParam.timestamp = CommonFunction.GetTimestampInt();
            GetHomeSecurityKeyParam.sign = CommonFunction.GetLoginSign(GetHomeSecurityKeyParam);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetHomeSecurityKeyParam);
            var GetPrjectroomRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetHomeSecurityKey, RequestData2, true, AccountInfoTmp);
            if (GetPrjectroomRes.code == 0)
            {
                if (GetPrjectroomRes.data != null)
                {
                    if (GetPrjectroomRes.data.ToString() != "{}")
                    {
                        // The key is the data's text form, taken as is.
                        Key = GetPrjectroomRes.data.ToString();
                    }
                }
            }
            return Key;
        }
        //根据homeId获取项目信息
        public static CloundStruct.CloundReceiveDataNew GetAccountHomeByHomeID(long HomeID, AccountInfo AccountInfoTmp)
        {
            // Page 1 with size 200 is sent along with the home id; the response comes back
            // unparsed.
            GetHomeInfoByHomeId GetHomeInfoByHomeIdTmp = new GetHomeInfoByHomeId();
            GetHomeInfoByHomeIdTmp.homeId = HomeID;
            GetHomeInfoByHomeIdTmp.pageNo = 1;
            GetHomeInfoByHomeIdTmp.pageSize = 200;
            GetHomeInfoByHomeIdTmp.appKey = CommonHttpHlper.APP_KEY;
            GetHomeInfoByHomeIdTmp.timestamp = CommonFunction.GetTimestampInt();
            GetHomeInfoByHomeIdTmp.sign = CommonFunction.GetLoginSign(GetHomeInfoByHomeIdTmp);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(GetHomeInfoByHomeIdTmp);
            var RequestDataRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetHomeByHomeId, RequestData2, true, AccountInfoTmp);
            return RequestDataRes;
        }
        //获取自交付
        public static CloundStruct.CloundReceiveDataNew GetAccountDeliveProject(AccountInfo AccountInfoTmp)
        {
            GetDeliveHomeList LoginAccount = new GetDeliveHomeList();
            // Same homeType "ALL" filter as the home list, but this request is signed.
            LoginAccount.homeType = "ALL";
            LoginAccount.appKey = CommonHttpHlper.APP_KEY;
            LoginAccount.timestamp = CommonFunction.GetTimestampInt();
            LoginAccount.sign = CommonFunction.GetLoginSign(LoginAccount);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(LoginAccount);
            var RequestDataRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetDeliveProject, RequestData2, true, AccountInfoTmp);
            // Raw response; parsing is left to the caller.
            return RequestDataRes;
        }

        #region 跟进情况

        //创建跟进情况 
        public static CloundStruct.CloundReceiveDataNew CreatProjectCommissionWithAlteVoLvJian(long homeId, string projectId, string roomUuid, AccountInfo AccountInfoTmp)
        {
            // Builds a create request holding one home entry that links homeId and a room uuid to
            // the given projectId.
            AlteVoLvJianProjectIdAndRENVETOHomeIdObj LoginAccount = new AlteVoLvJianProjectIdAndRENVETOHomeIdObj();
            AlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj tmp = new AlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj();
            tmp.homeId = homeId;
            tmp.uid = roomUuid;
            LoginAccount.projectId = projectId;
            LoginAccount.appKey = CommonHttpHlper.APP_KEY;
            LoginAccount.timestamp = CommonFunction.GetTimestampInt();
            // The sign is computed before homelist is attached, so the entry added below is not
            // part of the object GetLoginSign is given.
            LoginAccount.sign = CommonFunction.GetLoginSign(LoginAccount);
            // The endpoint takes a list, but this method always sends exactly one entry.
            LoginAccount.homelist = new System.Collections.Generic.List<AlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj>();
            LoginAccount.homelist.Add(tmp);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(LoginAccount);
            var RequestDataRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strCreateProjectCommission, RequestData2, true, AccountInfoTmp);
            // Raw response, so the caller decides how to handle a non-zero code.
            return RequestDataRes;
        }

        //修改跟进情况 
        public static CloundStruct.CloundReceiveDataNew UpdateProjectCommissionWithAlteVoLvJian(long ID, long homeId, string projectId, string roomUuid, AccountInfo AccountInfoTmp)
        {
            // An update names the existing record by id; the project id goes inside the entry, not
            // on the outer object as in create.
            UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdObj LoginAccount = new UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdObj();
            UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj tmp = new UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj();
            tmp.id = ID;
            tmp.homeId = homeId;
            tmp.uid = roomUuid;
            tmp.projectId = projectId;
            LoginAccount.appKey = CommonHttpHlper.APP_KEY;
            LoginAccount.timestamp = CommonFunction.GetTimestampInt();
            // As in create, signing happens before mdylist is filled.
            LoginAccount.sign = CommonFunction.GetLoginSign(LoginAccount);
            LoginAccount.mdylist = new System.Collections.Generic.List<UpdateAlteVoLvJianProjectIdAndRENVETOHomeIdHomeListObj>();
            // Exactly one record is changed per call.
            LoginAccount.mdylist.Add(tmp);
            var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(LoginAccount);
            var RequestDataRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateProjectCommission, RequestData2, true, AccountInfoTmp);
            return RequestDataRes;
        }
        //查询跟进情况
        public static System.Collections.Generic.List<CloundAlteVoLvJianProjectStruct> GetProjectCommissionWithAlteVoLvJian(AccountInfo AccountInfoTmp)
        {
            // Page numbers start at 1 and go up by one per loop.
            int CurrentPageNo = 1;
            // Collects records across all pages; returned even when the first request fails, then
            // empty.
            System.Collections.Generic.List<CloundAlteVoLvJianProjectStruct> CloundAlteVoLvJianProjectStructList = new System.Collections.Generic.List<CloundAlteVoLvJianProjectStruct>();
            // Each pass fetches one page of 200 records and leaves the loop at the first failure
            // or empty answer, so pages already read are kept and returned.
            while (true)
            {
                GetAlteVoProjectCommission LoginAccount = new GetAlteVoProjectCommission();
                LoginAccount.pageSize = 200;
                LoginAccount.pageNo = CurrentPageNo;
                LoginAccount.appKey = CommonHttpHlper.APP_KEY;
                // Timestamp and sign are made again on every page because each page is a separate
                // signed request.
                LoginAccount.timestamp = CommonFunction.GetTimestampInt();
                LoginAccount.sign = CommonFunction.GetLoginSign(LoginAccount);
                var RequestData2 = Newtonsoft.Json.JsonConvert.SerializeObject(LoginAccount);
                var RequestDataRes = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strListProjectCommission, RequestData2, true, AccountInfoTmp);
                // Any failed page ends paging; earlier pages stay in the result.
                if (RequestDataRes == null || RequestDataRes.code != 0)
                {
                    break;
                }
                // Null or "{}" data is treated as the end of the records.
                if (RequestDataRes.data == null || RequestDataRes.data.ToString() == "{}")
                {
                    break;
                }
                // Each page is an object with a list and a totalPage count.
                var ReturnData = Newtonsoft.Json.JsonConvert.DeserializeObject<GetCloundAlteVoLvJianProjectRespone>(Newtonsoft.Json.JsonConvert.SerializeObject(RequestDataRes.data));
                if (ReturnData == null || ReturnData.list == null)
                {
                    break;
                }
                // Records are appended in page order with no de-duplication.
                foreach (var item in ReturnData.list)
                    CloundAlteVoLvJianProjectStructList.Add(item);
                // Stops when there is at most one page or the current page reached the total; for
                // example totalPage 3 reads pages 1, 2 and 3, then stops because 3 >= 3.
                if (ReturnData.totalPage <= 1 || CurrentPageNo >= ReturnData.totalPage)
                {
                    break;
                }
                // Moves on only after a full page was added and more pages remain.
                CurrentPageNo++;
            }
            return CloundAlteVoLvJianProjectStructList;
        }

        #endregion

        #endregion
    }

    public partial class AccountInfo
    {
        /// <summary>
        /// Refreshes the account's home list (MyCloundProjectList) from the cloud. The list is
        /// replaced only when the cloud answers; with isShowMessage a refused request shows the
        /// cloud's message.
        /// </summary>
        public static void DownloadProjectListFromClound(AccountInfo AccountInfoTmp, bool isShowMessage)
        {
            CloundStruct.CloundReceiveDataNew rsp = UploadProjectInfoToClound.GetAccountHomeList(AccountInfoTmp);
            if (rsp.code == 0)
            {
                // Converts the raw data into home entries; null data gives null here, which the
                // next line turns into an empty list.
                List<UploadProjectInfoToClound.AddProjectRespone> homes = rsp.data == null ? null : JsonConvert.DeserializeObject<List<UploadProjectInfoToClound.AddProjectRespone>>(JsonConvert.SerializeObject(rsp.data));
                // Assigned only on success, so MyCloundProjectList is never set to null here and
                // stays unchanged when the cloud refuses.
                AccountInfoTmp.MyCloundProjectList = homes ?? new List<UploadProjectInfoToClound.AddProjectRespone>();
            }
            else if (isShowMessage)
            {
                // Shows the cloud's own message text; when isShowMessage is false a refusal is
                // silent and the old list remains.
                System.Windows.Forms.MessageBox.Show(rsp.message);
            }
        }
    }
}
