/*
 * Calls cloud HTTP endpoints for a device debugging tool. It syncs help-center video entries into
 * a shared list, gets and renews an access token, and walks a location chain from city down to
 * room. It also saves and reads usage-tracking records, lists company debug accounts, lists
 * software versions and publishes a new one, and queries gateway bindings, driver licenses and
 * remote driver upgrades. Most calls fill a request with the app key and a timestamp, sign it with
 * GetLoginSign, post its JSON through GetObjectbyPostURLToCloundNew, and re-parse the reply's data
 * field into the expected type. The location lookups post form pairs through AlteVoPostFunction
 * instead, each needing the uuid picked at the level above, so callers walk them in order. Shared
 * state lives in CsConst and in the AccountInfo passed in.
 */
#define DEBUG
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using static DeviceCommon.UDPReceive;
using static DeviceCommon.CloundStruct;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.IO;
using CommonUserControl;

namespace DeviceCommon
{
    /// <summary>
    /// 专门上传工程文件到云端
    /// </summary>
    public partial class UploadProjectInfoToClound
    {
        /// <summary>
        /// 获取帮助中心视频列表
        /// </summary>
        /// <param name="AccountInfoTmp"></param>
        public static void GetHelpCenterlVideoList(AccountInfo AccountInfoTmp)
        {
            // Every page's items are gathered here before the shared list is touched, so a failed
            // first request leaves CsConst.HelperCreatVideoList and its files unchanged.
            List<HelperCreatVideo> HelperVideoListTmp = new List<HelperCreatVideo>();
 
            // Pages are numbered from 1. Each pass of the loop fetches one page of up to 200
            // entries and stops on a failed reply, empty data, a missing list, or the last page.
            int pageno = 1;
            while (true)
            {
                HelperGetVideoListStruct reqs = new HelperGetVideoListStruct();
                reqs.softwareType = "DEBUG_SOFTWARE";
                reqs.contentType = "VIDEO";
                // LanguageID 1 asks for the domestic zone. Every other language ID asks for the
                // abroad list.
                if (ControlCommonCscont.LanguageID == 1)
                    reqs.zoneType = "DOMESTIC";
                else
                    reqs.zoneType = "ABROAD";
                reqs.pageNo = pageno;
                reqs.pageSize = 200;
                reqs.appKey = CommonHttpHlper.APP_KEY;
                reqs.timestamp = CommonFunction.GetTimestampInt();
                // The sign is computed after the other request fields are filled, since
                // GetLoginSign is handed the whole request object.
                reqs.sign = CommonFunction.GetLoginSign(reqs, "");
                string strSendContent = JsonConvert.SerializeObject(reqs);
                CloundStruct.CloundReceiveDataNew repobj = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetHelperVideoList, strSendContent, true, AccountInfoTmp);
                // A reply counts as usable only with code 0 and data that is neither null nor an
                // empty JSON object. Anything else ends paging and keeps what earlier pages gave.
                if (repobj.code == 0 && repobj.data != null && repobj.data.ToString() != "{}")
                {
                    // The data field arrives untyped, so it is serialized back to JSON and parsed
                    // again as the typed page response.
                    HelperGetVideoListResphone HelperGetVideoListResphoneTmp = JsonConvert.DeserializeObject<HelperGetVideoListResphone>(JsonConvert.SerializeObject(repobj.data));
                    if (HelperGetVideoListResphoneTmp != null && HelperGetVideoListResphoneTmp.list != null)
                    {
                        HelperGetVideoListResphoneTmp.list.ForEach(x => { HelperVideoListTmp.Add(x); });
                        // Example: totalPage 3 fetches pages 1, 2 and 3, leaving the loop once
                        // pageno equals 3. A totalPage of 0 or 1 stops after the first page.
                        if (HelperGetVideoListResphoneTmp.totalPage > 1 && pageno < HelperGetVideoListResphoneTmp.totalPage)
                            pageno++;
                        else
                            break;
                    }
                    else
                        break;
                }
                else
                    break;
            }
            // An empty result skips the sync entirely, so local entries and their cached files
            // survive a failed or empty fetch.
            if (HelperVideoListTmp.Count > 0)
            {
                // Mark and sweep: every local entry is first marked for removal, and each one the
                // server still returns is unmarked in the loop below.
                CsConst.HelperCreatVideoList.ForEach(t=>t.isRemove = true);
                foreach (HelperCreatVideo tmp in HelperVideoListTmp)
                {
                    // Entries are matched by supportCenterId. Unknown ones are appended as the
                    // server sent them. Known ones keep their local object and are only unmarked,
                    // so their other fields are not refreshed from the server.
                    if(CsConst.HelperCreatVideoList.Where(p => p.supportCenterId == tmp.supportCenterId).Count() <= 0)
                    {
                        CsConst.HelperCreatVideoList.Add(tmp);
                    }
                    else
                    {
                        HelperCreatVideo tmp11 = CsConst.HelperCreatVideoList.Where(p => p.supportCenterId == tmp.supportCenterId).FirstOrDefault();
                        tmp11.isRemove = false;
                    }
                }
                // The list is walked backwards so that removing an item does not shift the indexes
                // still to be visited.
                for (int i = CsConst.HelperCreatVideoList.Count - 1; i>=0;i--)
                {
                    HelperCreatVideo tmp11 = CsConst.HelperCreatVideoList[i];
                    if (tmp11.isRemove == true)
                    {
                        // An entry's cached file sits in the DefualtPath folder under the startup
                        // path, named after its supportCenterId with no extension. It is deleted
                        // together with the entry.
                        string strfilename = Application.StartupPath + "\\DefualtPath\\" + tmp11.supportCenterId.ToString() ;
                        if (File.Exists(strfilename))
                        {
                            File.Delete(strfilename);
                        }
                        CsConst.HelperCreatVideoList.Remove(tmp11);
                    }
                }
            }
        }
        /// <summary>
        /// 授权
        /// </summary>
        /// <returns></returns>
        public static bool LoginAlteVoLvJian(AlteVoLogicauth_type auth_type, AccountInfo AccountTmp)
        {
            // Form fields for the token endpoint. The client credentials and auth_type go with
            // every auth type.
            Dictionary<string, string> valuePair = new Dictionary<string, string>();
            valuePair.Add("client_id", "YOUR_CLIENT_ID");
            valuePair.Add("client_secret", "YOUR_CLIENT_SECRET");
            valuePair.Add("auth_type", auth_type.ToString());
            // The grant type follows auth_type. Both pwd and sms use the password grant, and
            // uuid renews with the stored refresh token. Any other value sends no grant_type.
            if (auth_type == AlteVoLogicauth_type.pwd || auth_type == AlteVoLogicauth_type.sms)
            {
                valuePair.Add("grant_type", "password");
                valuePair.Add("password", "YOUR_PASSWORD");
                valuePair.Add("username", "YOUR_USERNAME");
            }
            else if (auth_type == AlteVoLogicauth_type.uuid)
            {
                valuePair.Add("grant_type", "refresh_token");
                valuePair.Add("refresh_token", AccountTmp.refresh_token);
            }
            // The raw response body comes back as text, and an empty string is treated as failure
            // here.
            string ret = CommonHttpHlper.AlteVoPostFunction(strAuthOauthTokenAlteVoLvJian, valuePair, true, false, AccountTmp);
            if (ret != "")
            {
                AlteVoLvJianAuthAccountRepObj AlteVoLvJipAuthAccountRepObj1 = JsonConvert.DeserializeObject<AlteVoLvJianAuthAccountRepObj>(ret);
                // On success the token, refresh token and expiry are written into the caller's
                // AccountInfo in place. Later calls carry the new token, and a later uuid call
                // renews with this refresh_token.
                if (AlteVoLvJipAuthAccountRepObj1 != null)
                {
                    AccountTmp.altevo_token = AlteVoLvJipAuthAccountRepObj1.access_token;
                    AccountTmp.refresh_token = AlteVoLvJipAuthAccountRepObj1.refresh_token;
                    AccountTmp.expires_in = AlteVoLvJipAuthAccountRepObj1.expires_in;
                    return true;
                }
            }
            // False when the body is empty or parses to null. In that case the account's token
            // fields are left as they were.
            return false;
        }
        /// <summary>
        /// Top of the location chain. It posts no form pairs and returns the city list, or null
        /// when the body is empty. The lookups pass the flag pair false, true to
        /// AlteVoPostFunction, the reverse of the token request.
        /// </summary>
        public static List<AlteVoCityStruct> GetAlteVoCityList(AccountInfo AccountTmp)
        {
            List<AlteVoCityStruct> repobj = null;
            string ret = CommonHttpHlper.AlteVoPostFunction(strLocationCitiesFindSomeAlteVoLvJian, null, false, true, AccountTmp);
            if(ret != "")
            {
                repobj = JsonConvert.DeserializeObject<List<AlteVoCityStruct>>(ret);
            }
            return repobj;
        }
        /// <summary>
        /// Each lower level takes the item chosen one level up and sends its uuid under a key named
        /// for that level. Like every lookup here, it returns null rather than an empty list when
        /// the body is empty, so callers must check for null.
        /// </summary>
        public static List<AlteVoProjectStruct> GetAlteVoProjectList(AlteVoCityStruct AlteVoLvJianCityRepObjTmp, AccountInfo AccountTmp)
        {
            List<AlteVoProjectStruct> repobj = null;
            Dictionary<string, string> valuePair = new Dictionary<string, string>();
            valuePair.Add("cityUuid", AlteVoLvJianCityRepObjTmp.uuid);
            string ret = CommonHttpHlper.AlteVoPostFunction(strLocationProjectsFindSomeAlteVoLvJian, valuePair, false, true, AccountTmp);
            if (ret != "")
            {
                repobj = JsonConvert.DeserializeObject<List<AlteVoProjectStruct>>(ret);
            }
            return repobj;
        }
        /// <summary>
        /// The chosen project's uuid is sent as projectUuid to get its land parcels.
        /// </summary>
        public static List<AlteVoLandParcelsStruct> GetAlteVoLandParcelList(AlteVoProjectStruct AlteVoLvJianProjectsRepObjTmp, AccountInfo AccountTmp)
        {
            List<AlteVoLandParcelsStruct> repobj = null;
            Dictionary<string, string> valuePair = new Dictionary<string, string>();
            valuePair.Add("projectUuid", AlteVoLvJianProjectsRepObjTmp.uuid);
            string ret = CommonHttpHlper.AlteVoPostFunction(strLocationLandParcelsFindSomeAlteVoLvJian, valuePair, false, true, AccountTmp);
            if (ret != "")
            {
                repobj = JsonConvert.DeserializeObject<List<AlteVoLandParcelsStruct>>(ret);
            }
            return repobj;
        }
        /// <summary>
        /// The chosen land parcel's uuid is sent as landParcelUuid to get its buildings.
        /// </summary>
        public static List<AlteVoBuildingStruct> GetAlteVoBuildingList(AlteVoLandParcelsStruct AlteVoLandParcelsStructTmp, AccountInfo AccountTmp)
        {
            List<AlteVoBuildingStruct> repobj = null;
            Dictionary<string, string> valuePair = new Dictionary<string, string>();
            valuePair.Add("landParcelUuid", AlteVoLandParcelsStructTmp.uuid);
            string ret = CommonHttpHlper.AlteVoPostFunction(strLocationBuildingsFindSomeAlteVoLvJian, valuePair, false, true, AccountTmp);
            if (ret != "")
            {
                repobj = JsonConvert.DeserializeObject<List<AlteVoBuildingStruct>>(ret);
            }
            return repobj;
        }
        /// <summary>
        /// The chosen building's uuid is sent as buildingUuid to get its units.
        /// </summary>
        public static List<AlteVoUnitStruct> GetAlteVoUnitList(AlteVoBuildingStruct AlteVoBuildingStructTmp, AccountInfo AccountTmp)
        {
            List<AlteVoUnitStruct> repobj = null;
            Dictionary<string, string> valuePair = new Dictionary<string, string>();
            valuePair.Add("buildingUuid", AlteVoBuildingStructTmp.uuid);
            string ret = CommonHttpHlper.AlteVoPostFunction(strLocationUnitFindSomeAlteVoLvJian, valuePair, false, true, AccountTmp);
            if (ret != "")
            {
                repobj = JsonConvert.DeserializeObject<List<AlteVoUnitStruct>>(ret);
            }
            return repobj;
        }
        /// <summary>
        /// The chosen unit's uuid is sent as unitUuid to get its floors.
        /// </summary>
        public static List<AlteVoFloorStruct> GetAlteVoFloorList(AlteVoUnitStruct AlteVoUnitStructTmp, AccountInfo AccountTmp)
        {
            List<AlteVoFloorStruct> repobj = null;
            Dictionary<string, string> valuePair = new Dictionary<string, string>();
            valuePair.Add("unitUuid", AlteVoUnitStructTmp.uuid);
            string ret = CommonHttpHlper.AlteVoPostFunction(strLocationFloorsFindSomeAlteVoLvJian, valuePair, false, true, AccountTmp);
            if (ret != "")
            {
                repobj = JsonConvert.DeserializeObject<List<AlteVoFloorStruct>>(ret);
            }
            return repobj;
        }
        /// <summary>
        /// Bottom of the chain. The parameter is a floor, and its uuid goes out as floorUuid to get
        /// the rooms.
        /// </summary>
        public static List<AlteVoRoomsStruct> GetAlteVoRoomList(AlteVoFloorStruct AlteVoUnitStructTmp, AccountInfo AccountTmp)
        {
            List<AlteVoRoomsStruct> repobj = null;
            Dictionary<string, string> valuePair = new Dictionary<string, string>();
            valuePair.Add("floorUuid", AlteVoUnitStructTmp.uuid);
            string ret = CommonHttpHlper.AlteVoPostFunction(strLocationRoomsFindSomeAlteVoLvJian, valuePair, false, true, AccountTmp);
            if (ret != "")
            {
                repobj = JsonConvert.DeserializeObject<List<AlteVoRoomsStruct>>(ret);
            }
            return repobj;
        }
        #region 保存埋点

        /// <summary>
        /// 保存埋点
        /// </summary>
        public static bool SaveBuriedPortFunction(AccountInfo AccountInfoTmp)
        {
            // The open, close and login times are copied from the shared tracking record
            // CsConst.BuriedPointStructTmp, which callers fill before this upload.
            SaveBuriedPointStruct reqs = new SaveBuriedPointStruct();
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            reqs.softwareCloseTime = CsConst.BuriedPointStructTmp.softwareCloseTime;
            reqs.softwareOpenTime = CsConst.BuriedPointStructTmp.softwareOpenTime;
            reqs.loginTime = CsConst.BuriedPointStructTmp.loginTime;
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            reqs.userOperation = new List<BuriedPointUserInfo>();
            // A null userInfo sends an empty operation list rather than null. Otherwise every
            // recorded operation is copied over in order.
            if (CsConst.BuriedPointStructTmp.userInfo != null)
            {
                foreach (var t in CsConst.BuriedPointStructTmp.userInfo)
                    reqs.userOperation.Add(t);
            }
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew repobj = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strSaveBuriedPort, strSendContent, true, AccountInfoTmp);
            // Only the response code decides the result. The returned data is not read.
            if (repobj.code == 0)
            {
                return true;
            }
            return false;
        }
        public static List<SaveBuriedPointStruct> GetBuriedPointList(AccountInfo AccountInfoTmp)
        {
            // Same paging scheme as the video list: pages of 200 from page 1, stopping on a bad
            // reply, a missing list or the last page.
            int pageno = 1;
            List<SaveBuriedPointStruct> dataRsAll = new List<SaveBuriedPointStruct>();
            while (true)
            {
                GetBuriedPointListStruct reqs = new GetBuriedPointListStruct();
                reqs.appKey = CommonHttpHlper.APP_KEY;
                reqs.timestamp = CommonFunction.GetTimestampInt();
                reqs.pageNo = pageno;
                reqs.pageSize = 200;
                reqs.sign = CommonFunction.GetLoginSign(reqs, "");
                string strSendContent = JsonConvert.SerializeObject(reqs);
                CloundStruct.CloundReceiveDataNew repobj = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetBuriedPort, strSendContent, true, AccountInfoTmp);
                if (repobj.code == 0 && repobj.data != null && repobj.data.ToString() != "{}")
                {
                    // The untyped data is round-tripped through JSON into the typed page, whose
                    // list holds full tracking records.
                    GetBuriedPointListResponeStruct LisceneseList = JsonConvert.DeserializeObject<GetBuriedPointListResponeStruct>(JsonConvert.SerializeObject(repobj.data));
                    if(LisceneseList != null && LisceneseList.list != null)
                    {
                        LisceneseList.list.ForEach(t => dataRsAll.Add(t));
                        if (LisceneseList.totalPage > 1 && pageno < LisceneseList.totalPage)
                            pageno++;
                        else
                            break;
                    }
                    else
                        break;
                }
                else
                    break;
            }
            // After paging, the records are summarized into three lists that are only written to
            // debug output: tallies per operation name, distinct project descriptions and distinct
            // account names.
            List<ListOperat> ListOperList = new List<ListOperat>();
            List<string> projStrList = new List<string>();
            List<string> loginAccountList = new List<string>();
            foreach (SaveBuriedPointStruct t in dataRsAll)
            {
                
                if (t.userOperation != null && t.userOperation.Count > 0)
                {
                    foreach (BuriedPointUserInfo t1 in t.userOperation)
                    {
                        if(t1.projectInfo != null)
                        {
                            foreach (UserEditProjectInfo t2 in t1.projectInfo)
                            {
                                // Only project entries whose communityName equals "sysetm" exactly
                                // are tallied or described.
                                if (t2.communityName == "sysetm")
                                {
                                    if (t2.formOperation != null)
                                    {
                                        foreach (FunctionOperateInfo name in t2.formOperation)
                                        {
                                            if (name.operateName != null)
                                            {
                                                ListOperat t3 = new ListOperat();
                                                // Tallies are merged by operation name. An existing
                                                // tally is reused, otherwise a new one is added to
                                                // the list before its fields are set.
                                                if (ListOperList.Where(p => p.operateName == name.operateName).Count() > 0)
                                                {
                                                    t3 = ListOperList.Where(p => p.operateName == name.operateName).FirstOrDefault();
                                                }
                                                else
                                                    ListOperList.Add(t3);
                                                t3.operateName = name.operateName;
                                                int Operatecount = name.operateTimes;
                                                // A recorded count of 0 still counts as one use.
                                                // Example: three records for one name with times 0,
                                                // 3 and 0 add up to 1 + 3 + 1 = 5.
                                                if (Operatecount == 0)
                                                    Operatecount = 1;
                                                t3.operateTimes += Operatecount;
                                               
                                            }
                                            // Writes every operation name, including null ones
                                            // that were skipped in the tally above.
                                            Debug.WriteLine(name.operateName);
                                        }
                                    }
                                    //项目
                                    string projstrTmp = t2.communityName;
                                    // The description joins the project name with the nation, then
                                    // adds the province and city only when they are non-empty, for
                                    // example name, nation-province-city. Entries without a
                                    // location are not listed.
                                    if (t2.location != null)
                                    {
                                        projstrTmp = "项目名称:" + projstrTmp + "   所在区域:" + t2.location.nationName;
                                        if (t2.location.provinceName != null && t2.location.provinceName != "")
                                            projstrTmp = projstrTmp + "-" + t2.location.provinceName;
                                        if (t2.location.cityName != null && t2.location.cityName != "")
                                            projstrTmp = projstrTmp + "-" + t2.location.cityName;
                                        if (!projStrList.Contains(projstrTmp))
                                            projStrList.Add(projstrTmp);
                                    }
                                }
                            }
                        }
                        // Accounts are collected from every operation record, whether or not it
                        // held a matching project. Empty names and repeats are skipped.
                        if (t1.account != null && t1.account != "" && !loginAccountList.Contains(t1.account))
                            loginAccountList.Add(t1.account);

                    }
                }
            }
            foreach(ListOperat ListOperatTmp in ListOperList)
            {
                Debug.WriteLine(ListOperatTmp.operateName + "-" + ListOperatTmp.operateTimes);
            }
            foreach (string projstrTmp in projStrList)
            {
                Debug.WriteLine(projstrTmp);
            }
            foreach (string projstrTmp in loginAccountList)
            {
                Debug.WriteLine(projstrTmp);
            }
            // Returns the raw records from all pages. The summaries built above do not change the
            // result.
            return dataRsAll;
        }
        #endregion
        /// <summary>
        /// 获取调试软件公司下的调试账户列表
        /// </summary>
        public static List<CompanyDebugUserItem> getCompanyDebugUserList(AccountInfo AccountInfoTmp)
        {
            
            // Starts as an empty list, so a failed call returns empty rather than null. On success
            // the deserialized list replaces it.
            List<CompanyDebugUserItem> ret = new List<CompanyDebugUserItem>();
            GetCompanyDuberUser reqs = new GetCompanyDuberUser();
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            // The company whose debug accounts are listed is taken from the signed-in account's
            // companyId.
            reqs.companyId = AccountInfoTmp.companyId;
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew repobj = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetCompanyDebugUserList, strSendContent, true, AccountInfoTmp);
            if (repobj.code == 0 && repobj.data != null && repobj.data.ToString() != "{}")
            {
                ret= JsonConvert.DeserializeObject<List<CompanyDebugUserItem >>(JsonConvert.SerializeObject(repobj.data ));
            }
            return ret;
        }
 
        #region  调试软件列表获取以及新版本的添加
        /// <summary>
        /// 获取云端调试软件列表
        /// </summary>
        /// <returns></returns>
        public static GetSoftWareListRespone GetSoftWareList(AccountInfo AccountInfoTmp)
        {
            // The empty default is returned when the reply is unusable.
            GetSoftWareListRespone repobj = new GetSoftWareListRespone();
            GetSoftWareListStruct reqs = new GetSoftWareListStruct();
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            // The product name chooses which software entry the server returns. The JALRITRO flag
            // switches it.
            reqs.appName = "RENVETO Studio";
            if(ControlCommonCscont.isJALRITRO)
            {
                reqs.appName = "JALRITRO Studio";
            }
            // Only the first page of up to 200 entries is requested. Further pages are not
            // fetched.
            reqs.pageNo = 1;
            reqs.pageSize = 200;
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew reponeData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSoftwareList, strSendContent, true, AccountInfoTmp);
            if (reponeData.code == 0 && reponeData.data != null && reponeData.data.ToString() != "{}")
                repobj = JsonConvert.DeserializeObject<GetSoftWareListRespone>(JsonConvert.SerializeObject(reponeData.data));
            // A null from deserialization is replaced by an empty response, so the method never
            // returns null.
            if (repobj == null)
                repobj = new GetSoftWareListRespone();
            return repobj;
        }

        public static GetSoftWareVersionListRespone GetSoftWareVersionList(GetSoftWareListResponeItem SoftWareItem, AccountInfo AccountInfoTmp)
        {
            // The empty default covers both an unusable reply and a caught exception.
            GetSoftWareVersionListRespone repobj = new GetSoftWareVersionListRespone();
            // Unlike the sibling calls, any exception while building, posting or parsing is caught
            // and written to debug output, and the empty response is returned.
            try
            {
                GetSoftWareVersionListStruct reqs = new GetSoftWareVersionListStruct();
                reqs.appKey = CommonHttpHlper.APP_KEY;
                reqs.timestamp = CommonFunction.GetTimestampInt();
                // The versions are requested for the appId of the software entry the caller picked
                // from GetSoftWareList.
                reqs.appId = SoftWareItem.appId;
                reqs.pageNo = 1;
                reqs.pageSize = 200;
                reqs.sign = CommonFunction.GetLoginSign(reqs, "");
                string strSendContent = JsonConvert.SerializeObject(reqs);
                CloundStruct.CloundReceiveDataNew reponeData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSoftwareVersionList, strSendContent, true, AccountInfoTmp);
                if (reponeData.code == 0 && reponeData.data != null && reponeData.data.ToString() != "{}")
                    repobj = JsonConvert.DeserializeObject<GetSoftWareVersionListRespone>(JsonConvert.SerializeObject(reponeData.data));
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            if (repobj == null)
                repobj = new GetSoftWareVersionListRespone();
            return repobj;
        }

        public static bool AddSoftWareVersionFunction(AccountInfo AccountInfoTmp,string strPath)
        {
            // The file is uploaded first as a multipart form field keyed "file". The URL that
            // upload returns is then registered as a new version.
            List<FormItemModel> list = new List<FormItemModel>();
            FormItemModel model = new FormItemModel();
            model.FileName = Path.GetFileName(strPath);
            model.Key = "file";
            // Opened read-only while allowing others to read and write it, so a file still held
            // open elsewhere can be uploaded.
            model.FileContent = new FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            list.Add(model);

            UploadFileRespone repobj = CommonHttpHlper.PostForm(strUploadFile, list, AccountInfoTmp, null, null, null);
            if (repobj != null && repobj.code == 0 && repobj.data != null)
            {
                // The target app is found by fetching the software list and matching the app name
                // exactly. Only the first match is used, and the method returns that
                // registration's outcome.
                GetSoftWareListRespone SoftWareList = GetSoftWareList(AccountInfoTmp);
                if (SoftWareList != null && SoftWareList.list.Count > 0)
                {
                    foreach (GetSoftWareListResponeItem SoftWareItemTmp in SoftWareList.list)
                    {
                        if (SoftWareItemTmp.appName == "RENVETO Studio")
                        {
                            AddSoftWareVersion reqs = new AddSoftWareVersion();
                            reqs.appKey = CommonHttpHlper.APP_KEY;
                            reqs.timestamp = CommonFunction.GetTimestampInt();
                            reqs.appId = SoftWareItemTmp.appId;
                            // Size label, suffix, release notes and version string are fixed in
                            // code. The package URL is the only value taken from the upload.
                            reqs.isEnforce = false;
                            reqs.packageSize = "8M";
                            reqs.packageSuffix = "exe";
                            reqs.packageUrl = repobj.data.url;
                            reqs.remark = "1.增加威士达窗帘支持\r\n2.修改已知问题";
                            reqs.version = "1.1.1.20211110";
                            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
                            string strSendContent = JsonConvert.SerializeObject(reqs);
                            CloundStruct.CloundReceiveDataNew repobj1 = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAddSoftWareVersion, strSendContent, true, AccountInfoTmp);
                            return repobj1.code == 0;
                        }
                    }
                }
            }
            // False when the upload fails, the software list is empty, or no entry matches the
            // name.
            return false;
        }
        #endregion


        #region 获取授权码列表
        /// <summary>
        /// 根据mac获取绑定的项目信息
        /// </summary>
        public static GetBindedGatewayInfoRespone GetBindedGatewayInfoFunction(string mac,AccountInfo AccountInfoTmp)
        {
            // Looks up the project bound to a gateway by its MAC address. The empty default is
            // returned when the code is non-zero.
            GetBindedGatewayInfoRespone repobj = new GetBindedGatewayInfoRespone();
            GetBindedGatewayInfo reqs = new GetBindedGatewayInfo();
            reqs.mac = mac;
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew reponeData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetBindedMacHomeInfo, strSendContent, true, AccountInfoTmp);
            // Only the code is checked here, not whether data is empty, so the parsed result
            // follows whatever data the server sent.
            if(reponeData.code == 0)
            {
                repobj = JsonConvert.DeserializeObject<GetBindedGatewayInfoRespone>(JsonConvert.SerializeObject(reponeData.data));
            }
            return repobj;
        }
        /// <summary>
        /// 云端获取网关授权码列表
        /// </summary>
        public static List<CloundDriverLisceseItem> GetCloundDriverLisceseListByHomeID(AccountInfo AccountInfoTmp,long HomeID)
        {
            GetCloundDriverLisceseListByHomeIDStruct reqs = new GetCloundDriverLisceseListByHomeIDStruct();

            // Returns an empty list, never null, when the reply is unusable or parses to null.
            List<CloundDriverLisceseItem> repobj = new List<CloundDriverLisceseItem>();
            // The home ID chooses whose gateway driver licenses are listed.
            reqs.homeId = HomeID;
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew reponeData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetCloumnDriverLicense, strSendContent, true, AccountInfoTmp);
            if (reponeData.code == 0  && reponeData.data != null && reponeData.data.ToString() != "{}")
                repobj = JsonConvert.DeserializeObject<List<CloundDriverLisceseItem>>(JsonConvert.SerializeObject(reponeData.data));
            if (repobj == null)
                repobj = new List<CloundDriverLisceseItem>();
            return repobj;
        }
        #endregion 获取授权码列表
        #region 云端对网关发出远程升级命令
        /// <summary>
        /// 通过云端对网关发出设备远程升级
        /// </summary>
        public static CloundStruct.CloundReceiveDataNew DownGateWayDriverOTAFunction(GateWayCommon GateWayCommonTmp, long driverVersionId,AccountInfo AccountInfoTmp)
        {
            // Clears UDPReceive.OTAProcess before the request, so entries left from an earlier
            // upgrade are gone before this one starts.
            UDPReceive.OTAProcess.Clear();
            DownDirverOTAByClound reqs = new DownDirverOTAByClound();
            // The gateway's homeId is converted to long. A null value becomes 0, and a value that
            // is not numeric makes Convert.ToInt64 throw.
            reqs.homeId = Convert.ToInt64(GateWayCommonTmp.objects.homeId);
            reqs.oid = GateWayCommonTmp.objects.oid;
            reqs.driverVersionId = driverVersionId;
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew repobj = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strDownGatewayDriverOTA, strSendContent, true, AccountInfoTmp);
            // The raw response is returned, so the caller checks its code.
            return repobj;
        }
        #endregion 云端对网关发出远程升级命令
        #region 调试客户端升级完成后回报云端
        /// <summary>
        /// 调试客户端驱动下载完成回报云端
        /// </summary>
        public static CloundStruct.CloundReceiveDataNew UpdateDriverDownloadFunction(long driverVersionId, AccountInfo AccountInfoTmp)
        {
            // Tells the cloud that the given driver version has been downloaded. The response is
            // returned unchecked.
            UpdateDriverDownload reqs = new UpdateDriverDownload();
            reqs.driverVersionId = driverVersionId;
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew repobj = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateDriverDownload, strSendContent, true, AccountInfoTmp);
            return repobj;
        }
        #endregion 调试客户端升级完成后回报云端
        #region 云服务授权请求
        /// <summary>
        /// Sends a driver's code and license for the given home to the cloud. The caller reads the
        /// result from the returned code and data.
        /// </summary>
        public static CloundStruct.CloundReceiveDataNew CheckLicense(long homeId, GateWayCommon.DriverLicenseObj DriverLicenseObjTmp,AccountInfo AccountInfoTmp)
        {
            LisceneseCheck reqs = new LisceneseCheck();
            reqs.homeId = homeId;
            reqs.driverCode = DriverLicenseObjTmp.driver_code;
            reqs.license = DriverLicenseObjTmp.license;
            reqs.appKey = CommonHttpHlper.APP_KEY;
            reqs.timestamp = CommonFunction.GetTimestampInt();
            reqs.sign = CommonFunction.GetLoginSign(reqs, "");
            string strSendContent = JsonConvert.SerializeObject(reqs);
            CloundStruct.CloundReceiveDataNew repobj = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strLicenseReponeToClound, strSendContent, true, AccountInfoTmp);
            return repobj;
        }
        #endregion 云服务授权请求
        /// <summary>
        /// Request body for saving tracking data, and also the record type read back by
        /// GetBuriedPointList. The app key, timestamp and sign fields set on it come from the
        /// SignAutograph base.
        /// </summary>
        [Serializable]
        public class SaveBuriedPointStruct : SignAutograph
        {
            public long loginTime { get; set; }
            public long softwareCloseTime { get; set; }
            public long softwareOpenTime { get; set; }
            /// <summary>
            /// Starts as an empty list, so a record built locally never serializes a null list. A
            /// parsed response may still set it to null, which GetBuriedPointList checks for.
            /// </summary>
            public List<BuriedPointUserInfo> userOperation { get; set; } = new List<BuriedPointUserInfo>();
        }
        [Serializable]
        public class GetBuriedPointListResponeStruct
        {
            /// <summary>
            /// One page of tracking records. totalPage drives the paging loop in
            /// GetBuriedPointList.
            /// </summary>
            public List<SaveBuriedPointStruct> list { get; set; } = new List<SaveBuriedPointStruct>();
            public int totalPage { get; set; }
        }
}
}
