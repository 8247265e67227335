/*
 * Wraps the cloud service calls used while testing company projects, their rooms (houses) and
 * their templates, each as one static method. Every method follows the same sequence: fill a
 * request object, stamp it with the app key and a timestamp, sign it, serialize it with Json.NET,
 * then post it through CommonHttpHlper.GetObjectbyPostURLToCloundNew together with the account.
 * Most methods turn the reply into a bool or a code, where code 0 counts as success. Some methods
 * also copy the result into the passed CompanyProject or ProjectStruct. The three house-list
 * methods page through the account's debug houses and merge them into
 * CompanyProject.ProjectStructList, and two of them can remove local houses that the cloud no
 * longer returns.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows;

namespace DeviceCommon
{
    /// <summary>
    /// 测试中牵涉到工程与云端的方法集合
    /// </summary>
    public partial class UploadProjectInfoToClound
    {
        /// <summary>
        /// 分配企业工程的测试人员
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static CloundStruct.CloundReceiveDataNew AllocationCompanyProjectUserIdFunction(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp, long debugUserId = 0)
        {
            // Asks the cloud to assign a debug user to the whole company project, which is
            // identified by its communityCode, and returns the raw reply so the caller can read
            // both code and data.
            AllocationCompanyProjectUserId paramPost = new AllocationCompanyProjectUserId();
            paramPost.communityCode = ProjectStructTmp.communityCode;
            // A debugUserId of 0 means no user was given, so the logged-in account's userId is
            // used instead. For example, 0 with an account userId of 42 sends 42, while 57 sends
            // 57.
            paramPost.debugUserId = debugUserId != 0 ? debugUserId : AccountInfoTmp.userId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            // The signature is computed from paramPost after every other field, including the
            // timestamp, is set. Every method here keeps this set-then-sign-then-serialize order,
            // so a field assigned after this call is not part of what GetLoginSign was given.
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            // The reply is returned unchecked, so callers must handle both a null result and a
            // nonzero code themselves.
            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAllocationCompanyProjectUserId, param, true, AccountInfoTmp);
            return receiveData;
        }

        /// <summary>
        /// 修改模板DebugUserId
        /// </summary>
        /// <param name="houseId"></param>
        /// <param name="debugUserId"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static CloundStruct.CloundReceiveDataNew ChangeRoomDebugUseFunctionr(long houseId, long debugUserId, AccountInfo AccountInfoTmp)
        {
            //更改房间的绑定测试用户
            ChangeRoomDebugUser paramPost = new ChangeRoomDebugUser();
            // The new debug user goes into the request's userId field, and the room is named only
            // by houseId.
            paramPost.userId = debugUserId;
            paramPost.houseId = houseId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            // The raw reply is returned as is. Nothing on the local side changes here, even when
            // the call succeeds.
            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strChangeHouseDebugUser, param, true, AccountInfoTmp);
            return receiveData;
        }

        /// <summary>
        /// 删除用户指派的调试账号
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static int DeleteDebugUser(ProjectStruct ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            DeleteDebugUserId paramPost = new DeleteDebugUserId();
            // Only houseId and the project's community code identify the assignment to remove. No
            // user id is sent.
            paramPost.houseId = ProjectStructTmp.houseId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.communityCode = ProjectStructTmp.ProjectcommunityCode;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strDeleteDebugUser, param, true, AccountInfoTmp);
            // Returns the server code directly rather than a bool. The bool methods in this class
            // treat 0 as success.
            return receiveData.code;
        }

        /// <summary>
        /// 把某个人分配到房间下
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static int AllocationUserFuncion(ProjectStruct ProjectStructTmp, long UserId, AccountInfo AccountInfoTmp)
        {
            AllocationUserId paramPost = new AllocationUserId();
            // Binds the given UserId to this one house. The house is picked by houseId alone, so a
            // ProjectStruct whose houseId is still 0 names no cloud house.
            paramPost.houseId = ProjectStructTmp.houseId;
            paramPost.userId = UserId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAllocationUser, param, true, AccountInfoTmp);
            // Returns the server code directly. The local ProjectStruct is not updated with the
            // new user.
            return receiveData.code;
        }

        /// <summary>
        /// 修改企业工程测试状态
        /// </summary>
        /// <param name="ProjectStructTmp">工程</param>
        /// <returns></returns>
        public static bool UpdateCompanyProjectDebugStatusFucntion(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp, long finalDebugTime)
        {
            UpdateCompanyProject paramPost = new UpdateCompanyProject();
            // The company project is keyed by communityId here, while the allocation call above
            // uses communityCode. The request also carries the final debug time and the current
            // configUrl.
            paramPost.communityId = ProjectStructTmp.communityId;
            paramPost.finalDebugTime = finalDebugTime;
            paramPost.configUrl = ProjectStructTmp.configUrl;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateCompanyProject, param, true, AccountInfoTmp);
            // True only for a non-null reply with code 0. No field of ProjectStructTmp is changed
            // in either case.
            if (receiveData != null && receiveData.code == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改房间的工程的配置文件url
        /// </summary>
        /// <param name="ProjectStructTmp">工程</param>
        /// <returns></returns>
        public static int UpdateProjectConfigUrlFucntion(ProjectStruct ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            // This overload only pushes houseId and configUrl to the cloud and returns the server
            // code. The local record is left untouched, unlike the overload below.
            UpdateProjectconfigUrl paramPost = new UpdateProjectconfigUrl();
            paramPost.houseId = ProjectStructTmp.houseId;
            paramPost.configUrl = ProjectStructTmp.configUrl;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateHouseProject, param, true, AccountInfoTmp);
            return receiveData.code;
        }

        /// <summary>
        /// 修改房间的工程的配置文件url(带更新本地方案图片地址)
        /// </summary>
        /// <param name="ProjectStructTmp">工程</param>
        /// <returns></returns>
        public static CloundStruct.CloundReceiveDataNew UpdateProjectConfigUrlFucntion(CompanyProject CompanyProjectTmp, ProjectStruct ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            UpdateProjectconfigUrl paramPost = new UpdateProjectconfigUrl();
            paramPost.houseId = ProjectStructTmp.houseId;
            paramPost.configUrl = ProjectStructTmp.configUrl;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateHouseProject, param, true, AccountInfoTmp);
            // The local store is updated through CommonFunction.UpdateProjectStructconfigUrl only
            // after the cloud accepted the new URL. This way a rejected or failed write never
            // reaches the local copy.
            if (receiveData != null && receiveData.code == 0)
            {
                CommonFunction.UpdateProjectStructconfigUrl(CompanyProjectTmp, ProjectStructTmp);
            }

            // Returns the reply, which may be null, so the caller can inspect code and data.
            return receiveData;
        }

        /// <summary>
        /// 修改房间的工程的测试状态
        /// </summary>
        /// <param name="ProjectStructTmp">工程</param>
        /// <returns></returns>
        public static bool UpdateProjectDebugStatusFucntion(ProjectStruct ProjectStructTmp, AccountInfo AccountInfoTmp, int debugStatus, long debugTime)
        {
            // Uses the same house-update endpoint as the config URL methods, but fills the debug
            // status and debug time fields instead.
            UpdateProjectDebugStatus paramPost = new UpdateProjectDebugStatus();
            paramPost.houseId = ProjectStructTmp.houseId;
            paramPost.debugStatus = debugStatus;
            paramPost.debugTime = debugTime;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateHouseProject, param, true, AccountInfoTmp);
            if (receiveData != null && receiveData.code == 0)
            {
                // Status and time are copied into the caller's ProjectStruct only after a
                // successful reply. On failure the object keeps its previous values, so it stays
                // in line with what the cloud holds.
                ProjectStructTmp.debugStatus = debugStatus;
                ProjectStructTmp.debugTime = debugTime;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询模板的图片Url地址
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static bool GetTemplateUrlFunction(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp, bool isUpdateUrl = true)
        {
            // Looks up the template's image or config records by templateId.
            TemplateID paramPost = new TemplateID();
            paramPost.templateId = ProjectStructTmp.templateId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetTemplateUrl, param, true, AccountInfoTmp);
            if (receiveData != null && receiveData.code == 0)
            {
                // data arrives as an untyped object, so it is serialized back to JSON and read
                // again as a typed list.
                List<GetTemplateUrlRespone> CloundProjectList = JsonConvert.DeserializeObject<List<GetTemplateUrlRespone>>(JsonConvert.SerializeObject(receiveData.data));

                if (CloundProjectList != null && CloundProjectList.Count > 0)
                {
                    // Only the first record is used. Its id is stored as templateConfigId, which
                    // DeleteTemplateUrlFunction and ModifyTemplateUrlFunction send to identify the
                    // record.
                    ProjectStructTmp.templateConfigId = CloundProjectList[0].id;

                    // With isUpdateUrl false, only templateConfigId is refreshed and configUrl
                    // stays as it is. With true, configUrl is replaced only when it differs from
                    // the cloud value.
                    if (isUpdateUrl && ProjectStructTmp.configUrl != CloundProjectList[0].imageContent)
                    {
                        ProjectStructTmp.configUrl = CloundProjectList[0].imageContent;
                        // When the URL changed and the project is a personal or shared cloud
                        // template, the file saved at ProjectSavePath is deleted. That file
                        // belonged to the old URL.
                        if (File.Exists(ProjectStructTmp.ProjectSavePath) && (ProjectStructTmp.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundPersonalTemplate || ProjectStructTmp.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundSharedTemplate))
                            File.Delete(ProjectStructTmp.ProjectSavePath);
                    }

                    // True whenever at least one record came back, even if nothing changed. False
                    // for a failed call, a null reply or an empty list.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 添加模板图片
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static bool AddTemplateUrlFunction(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            // Creates an image record under templateId, with the project's communityName as the
            // config name and its configUrl as the image content.
            AddTemplateUrl paramPost = new AddTemplateUrl();
            paramPost.templateId = ProjectStructTmp.templateId;
            paramPost.configName = ProjectStructTmp.communityName;
            paramPost.imageContent = ProjectStructTmp.configUrl;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAddTemplateUrl, param, true, AccountInfoTmp);
            if (receiveData != null && receiveData.code == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除模板图片
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static bool DeleteTemplateUrlFunction(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            DelteTemplateUrl paramPost = new DelteTemplateUrl();
            // Deletion is keyed by templateConfigId, not templateId. That value is the one
            // GetTemplateUrlFunction stores, so it must already be filled in.
            paramPost.templateConfigId = ProjectStructTmp.templateConfigId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strDeleteTemplateUrl, param, true, AccountInfoTmp);
            if (receiveData != null && receiveData.code == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改模板图片
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static bool ModifyTemplateUrlFunction(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            ModifyTemplateUrl paramPost = new ModifyTemplateUrl();
            // Like delete, the record is picked by templateConfigId, and its name and image are
            // overwritten with communityName and configUrl.
            paramPost.templateConfigId = ProjectStructTmp.templateConfigId;
            paramPost.configName = ProjectStructTmp.communityName;
            paramPost.imageContent = ProjectStructTmp.configUrl;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strModifyTemplateUrl, param, true, AccountInfoTmp);
            if (receiveData != null && receiveData.code == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static bool DeleTemplate(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            DeleteTemplate paramPost = new DeleteTemplate();
            // Removes the template itself by templateId. The local CompanyProject keeps its
            // templateId and type afterwards.
            paramPost.templateId = ProjectStructTmp.templateId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strDeleteTemplate, param, true, AccountInfoTmp);
            if (receiveData != null && receiveData.code == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 创建企业模板
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="AccountInfoTmp"></param>
        /// <returns></returns>
        public static bool AddAccountNewTemplate(CompanyProject ProjectStructTmp, AccountInfo AccountInfoTmp)
        {
            //创立模板
            AddNewTemplate paramPost = new AddNewTemplate();
            //判断是否存在此个人模板:有则重命名本方案，无则使用之前的方案
            paramPost.sourcePlatform = "buspro";
            // Looks for another local project with the same name that is also a personal cloud
            // template of this same user. Excluding the project's own CompanyProjectGuid means a
            // project never collides with itself.
            if (CsConst.myCompanyProject.Where(p => p.CompanyProjectGuid != ProjectStructTmp.CompanyProjectGuid && p.communityName == ProjectStructTmp.communityName && p.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundPersonalTemplate && p.userId == AccountInfoTmp.userId).Count() > 0)
            {
                string strname = ProjectStructTmp.communityName;
                // The loop has no upper bound and tries "(1)", "(2)" and so on until a name is
                // free. For example, if "Villa" and "Villa(1)" are both taken, the template is
                // named "Villa(2)".
                for (int i = 1; ; i++)
                {
                    strname = ProjectStructTmp.communityName + "(" + i.ToString() + ")";
                    if (CsConst.myCompanyProject.Where(p => p.CompanyProjectGuid != ProjectStructTmp.CompanyProjectGuid && p.communityName == strname && p.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundPersonalTemplate && p.userId == AccountInfoTmp.userId).Count() <= 0)
                    {
                        break;
                    }
                }
                // Only the name sent to the cloud gets the suffix. ProjectStructTmp.communityName
                // itself is not renamed.
                paramPost.templateName = strname;
            }
            else
            {
                paramPost.templateName = ProjectStructTmp.communityName;
            }
            // New templates are always created with the "PrivateTemplate" visibility and the
            // "buspro" source platform set above.
            paramPost.templateVisiable = "PrivateTemplate";
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAddNewTemplate, param, true, AccountInfoTmp);
            // On success the local project is marked as a personal cloud template. data is stored
            // as the new templateId unless it is null or "{}", and Convert.ToInt64 expects data to
            // be numeric.
            if (receiveData != null && receiveData.code == 0)
            {
                // 本地要创建方案的模版方案标记
                ProjectStructTmp.myCompanyProjectTypeEnum = CompanyProjectTypeEnum.CloundPersonalTemplate;
                //返回的templateId存入方案
                if (receiveData.data != null && receiveData.data.ToString() != "{}")
                    ProjectStructTmp.templateId = Convert.ToInt64(receiveData.data);

                return true;
            }

            // A failed create leaves both the project type and templateId unchanged.
            return false;
        }

        /// <summary>
        /// 获取账户下的测试工程，然后放入到程序中
        /// </summary>
        /// <param name="AccountInfoTmp">账户信息</param>
        /// <param name="CompanyProjectTmp">公司工程</param>
        public static void DownloadOneHouseById(AccountInfo AccountInfoTmp, CompanyProject CompanyProjectTmp, long houseId)
        {
            // Requests only page 1, with up to 200 houses, for this community and debug user. A
            // house beyond the first page is never found by this method.
            int pageNo = 1;
            List<long> HouseIdList = new List<long>();
            GetCloundProjectStruct paramPost = new GetCloundProjectStruct();
            paramPost.pageSize = 200;
            paramPost.pageNo = pageNo;
            paramPost.communityCode = CompanyProjectTmp.communityCode;
            paramPost.debugUserId = AccountInfoTmp.userId;
            paramPost.appKey = CommonHttpHlper.APP_KEY;
            paramPost.timestamp = CommonFunction.GetTimestampInt();
            paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
            string param = JsonConvert.SerializeObject(paramPost);

            var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetAccountCloundDebugProject, param, true, AccountInfoTmp);
            if (receiveData != null && receiveData.code == 0)
            {
                // isGetedHouseList is set as soon as the call succeeds, even if data turns out to
                // be empty.
                CompanyProjectTmp.isGetedHouseList = true;
                if (receiveData.data != null && receiveData.data.ToString() != "{}")
                {
                    GetCloundProjectRespone CloundProjectList = JsonConvert.DeserializeObject<GetCloundProjectRespone>(JsonConvert.SerializeObject(receiveData.data));
                    if (CloundProjectList != null && CloundProjectList.list != null)
                    {
                        if (CloundProjectList.list.Count > 0)
                        {
                            CloundProjectList.list.ForEach(t =>
                                {
                                    // Every entry except the requested houseId is skipped. The
                                    // match only updates a local ProjectStruct that already has
                                    // that houseId, so nothing is added or removed here.
                                    if (houseId != t.houseId) return;
                                    if (CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == houseId).Count() > 0)
                                    {
                                        ProjectStruct projectTmp = CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == houseId).FirstOrDefault();
                                        SetProjectStructCloundInfo(CompanyProjectTmp, projectTmp, t);
                                    }
                                });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取账户下的测试工程，然后放入到程序中
        /// </summary>
        /// <param name="AccountInfoTmp">账户信息</param>
        /// <param name="CompanyProjectTmp">公司工程</param>
        public static List<ProjectStruct> GetAccountClounProjectChange(AccountInfo AccountInfoTmp, CompanyProject CompanyProjectTmp)
        {
            // Only Hotel and RealEstate projects are handled. Any other type returns null rather
            // than an empty list.
            if (CompanyProjectTmp.projectType != "Hotel" && CompanyProjectTmp.projectType != "RealEstate") return null;

            List<ProjectStruct> cloudList = new List<ProjectStruct>();
            List<long> HouseIdList = new List<long>();
            int pageNo = 1;
            // Fetches 200 houses per page and advances pageNo until the last page. A failed call
            // or an empty page ends the loop early.
            while (true)
            {
                GetCloundProjectStruct paramPost = new GetCloundProjectStruct();
                paramPost.pageSize = 200;
                paramPost.pageNo = pageNo;
                paramPost.communityCode = CompanyProjectTmp.communityCode;
                paramPost.debugUserId = AccountInfoTmp.userId;
                paramPost.appKey = CommonHttpHlper.APP_KEY;
                paramPost.timestamp = CommonFunction.GetTimestampInt();
                paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
                string param = JsonConvert.SerializeObject(paramPost);

                var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetAccountCloundDebugProject, param, true, AccountInfoTmp);
                if (receiveData != null && receiveData.code == 0)
                {
                    CompanyProjectTmp.isGetedHouseList = true;
                    if (receiveData.data != null && receiveData.data.ToString() != "{}")
                    {
                        GetCloundProjectRespone CloundProjectList = JsonConvert.DeserializeObject<GetCloundProjectRespone>(JsonConvert.SerializeObject(receiveData.data));
                        if (CloundProjectList != null && CloundProjectList.list != null)
                        {
                            if (CloundProjectList.list.Count > 0)
                            {
                                CloundProjectList.list.ForEach(t =>
                                {
                                    // Only houses whose userId is this account are merged. Houses
                                    // assigned to others are skipped here but still count in
                                    // HouseIdList below, so they are not pruned.
                                    if (AccountInfoTmp.userId != t.userId) return;
                                    // A local entry with the same houseId is updated in place
                                    // through SetProjectStructCloundInfo.
                                    if (CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == t.houseId).Count() > 0)
                                    {
                                        ProjectStruct projectTmp = CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == t.houseId).FirstOrDefault();
                                        SetProjectStructCloundInfo(CompanyProjectTmp, projectTmp, t);
                                    }
                                    else
                                    {
                                        bool isOldProject = false;
                                        ProjectStruct projectTmp = new ProjectStruct();

                                        // Building, unit and floor default to "1" when a value is
                                        // null or contains "null". For example, buildNum null,
                                        // unitNum "2" and floorNum "null" give 1, 2 and 1.
                                        string buildNo = "1", unitNo = "1", floorNo = "1";
                                        if (t.buildNum != null && !t.buildNum.Contains("null")) buildNo = t.buildNum;
                                        if (t.unitNum != null && !t.unitNum.Contains("null")) unitNo = t.unitNum;
                                        if (t.floorNum != null && !t.floorNum.Contains("null")) floorNo = t.floorNum;
                                        if (CompanyProjectTmp.projectType == "RealEstate" || CompanyProjectTmp.projectType == "Hotel")
                                        {
                                            // A local entry matching all four address parts is
                                            // reused and updated instead of a new one being built,
                                            // and it is flagged so it is not returned as new.
                                            if (CompanyProjectTmp.ProjectStructList.Where(p => p.buildNo == buildNo && p.unitNo == unitNo && p.floorNo == floorNo && p.houseNo == t.houseNo).Count() > 0)
                                            {
                                                isOldProject = true;
                                                projectTmp = CompanyProjectTmp.ProjectStructList.Where(p => p.buildNo == buildNo && p.unitNo == unitNo && p.floorNo == floorNo && p.houseNo == t.houseNo).FirstOrDefault();
                                            }
                                        }
                                        SetProjectStructCloundInfo(CompanyProjectTmp, projectTmp, t);
                                        // Only houses with no local match go into the returned
                                        // list. This method does not insert them into
                                        // CompanyProjectTmp.ProjectStructList itself.
                                        if (!isOldProject)
                                        {
                                            cloudList.Add(projectTmp);
                                        }
                                    }
                                });
                            }

                            //把houseid放进列表中
                            HouseIdList.AddRange(CloundProjectList.list.Select(p => p.houseId));

                            // Paging continues while more pages remain. With totalPage 3, pages 1
                            // and 2 continue, and page 3 falls through to pruning.
                            if (CloundProjectList.totalPage > 1 && pageNo < CloundProjectList.totalPage)
                            {
                                pageNo++;
                                continue;
                            }
                            else
                            {
                                if (CompanyProjectTmp.projectType == "RealEstate" || CompanyProjectTmp.projectType == "Hotel")
                                {
                                    // After the last page, every local house with a nonzero
                                    // houseId that no page returned is removed. Houses with
                                    // houseId 0 are kept.
                                    List<ProjectStruct> ProjectStructList = CompanyProjectTmp.ProjectStructList.Where(p => p.houseId != 0 && !HouseIdList.Contains(p.houseId)).ToList();
                                    foreach (ProjectStruct pj in ProjectStructList)
                                    {
                                        CompanyProjectTmp.ProjectStructList.Remove(pj);
                                        // If a removed house was bound to this account, its userId
                                        // is cleared and the change is written through
                                        // CommonFunction.UpdateProjectStructuserId.
                                        if (pj.userId == AccountInfoTmp.userId)
                                        {
                                            pj.userId = 0;
                                            CommonFunction.UpdateProjectStructuserId(CompanyProjectTmp, pj);
                                        }
                                    }
                                }

                                break;
                            }
                        }
                    }
                }

                // Reached after a failed call, null or "{}" data, or a null list. The loop ends
                // without pruning and returns whatever new houses were gathered so far.
                break;
            }

            return cloudList;
        }

        /// <summary>
        /// 获取账户下的测试工程，然后放入到程序中
        /// </summary>
        /// <param name="AccountInfoTmp">账户信息</param>
        /// <param name="CompanyProjectTmp">公司工程</param>
        public static void GetAccountClounProject(AccountInfo AccountInfoTmp, CompanyProject CompanyProjectTmp, bool isClearClound = true)
        {
            // Like the method above, but it merges houses of every user and every project type,
            // and it returns nothing.
            int pageNo = 1;
            List<long> HouseIdList = new List<long>();
            while (true)
            {
                GetCloundProjectStruct paramPost = new GetCloundProjectStruct();
                paramPost.pageSize = 200;
                paramPost.pageNo = pageNo;
                paramPost.communityCode = CompanyProjectTmp.communityCode;
                paramPost.debugUserId = AccountInfoTmp.userId;
                paramPost.appKey = CommonHttpHlper.APP_KEY;
                paramPost.timestamp = CommonFunction.GetTimestampInt();
                paramPost.sign = CommonFunction.GetLoginSign(paramPost, "");
                string param = JsonConvert.SerializeObject(paramPost);

                var receiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetAccountCloundDebugProject, param, true, AccountInfoTmp);
                if (receiveData != null && receiveData.code == 0)
                {
                    // isGetedHouseList is set on any successful page, even one without data.
                    CompanyProjectTmp.isGetedHouseList = true;
                    if (receiveData.data != null && receiveData.data.ToString() != "{}")
                    {
                        GetCloundProjectRespone CloundProjectList = JsonConvert.DeserializeObject<GetCloundProjectRespone>(JsonConvert.SerializeObject(receiveData.data));
                        if (CloundProjectList != null && CloundProjectList.list != null)
                        {
                            if (CloundProjectList.list.Count > 0)
                            {
                                CloundProjectList.list.ForEach(t =>
                                {
                                    // A house already known by houseId is refreshed in place.
                                    if (CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == t.houseId).Count() > 0)
                                    {
                                        ProjectStruct projectTmp = CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == t.houseId).FirstOrDefault();
                                        SetProjectStructCloundInfo(CompanyProjectTmp, projectTmp, t);
                                    }
                                    else
                                    {
                                        // Home and PublicBuilding projects hold a single local
                                        // entry. Each unmatched cloud house is written onto
                                        // ProjectStructList[0], and an empty project is created
                                        // first if the list is empty, so later entries overwrite
                                        // earlier ones.
                                        if (CompanyProjectTmp.projectType == "Home" || CompanyProjectTmp.projectType == "PublicBuilding")
                                        {
                                            if (CompanyProjectTmp.ProjectStructList.Count <= 0)
                                            {
                                                CommonFunction.AddEmptyProject(CompanyProjectTmp);
                                            }
                                            ProjectStruct projectTmp = CompanyProjectTmp.ProjectStructList[0];
                                            SetProjectStructCloundInfo(CompanyProjectTmp, projectTmp, t);
                                        }
                                        else
                                        {
                                            ProjectStruct projectTmp = null;
                                            // Address parts default to "1" when a value is null or
                                            // contains "null", as in the method above.
                                            string buildNo = "1", unitNo = "1", floorNo = "1";
                                            if (t.buildNum != null && !t.buildNum.Contains("null")) buildNo = t.buildNum;
                                            if (t.unitNum != null && !t.unitNum.Contains("null")) unitNo = t.unitNum;
                                            if (t.floorNum != null && !t.floorNum.Contains("null")) floorNo = t.floorNum;
                                            // Matching by the four address parts applies only to
                                            // RealEstate and Hotel projects. Other types go
                                            // straight to the search below.
                                            if (CompanyProjectTmp.projectType == "RealEstate" || CompanyProjectTmp.projectType == "Hotel")
                                            {
                                                if (CompanyProjectTmp.ProjectStructList.Where(p => p.buildNo == buildNo && p.unitNo == unitNo && p.floorNo == floorNo && p.houseNo == t.houseNo).Count() > 0)
                                                    projectTmp = CompanyProjectTmp.ProjectStructList.Where(p => p.buildNo == buildNo && p.unitNo == unitNo && p.floorNo == floorNo && p.houseNo == t.houseNo).FirstOrDefault();
                                            }

                                            if (projectTmp == null)
                                            {
                                                // A non-empty result from SearchHouseExit means the
                                                // address exists, and SearchOneHouse fetches that
                                                // entry. If it returns null, or the address is not
                                                // found at all, a new empty project is added.
                                                if (CommonFunction.SearchHouseExit(CompanyProjectTmp, buildNo, unitNo, floorNo, t.houseNo) != "")
                                                {
                                                    var project = CommonFunction.SearchOneHouse(CompanyProjectTmp, buildNo, unitNo, floorNo, t.houseNo);
                                                    if (project != null)
                                                        projectTmp = project;
                                                    else
                                                        projectTmp = CommonFunction.AddEmptyProject(CompanyProjectTmp);
                                                }
                                                else
                                                {
                                                    projectTmp = CommonFunction.AddEmptyProject(CompanyProjectTmp);
                                                }
                                            }

                                            // Whichever entry was found or created receives the
                                            // cloud data.
                                            SetProjectStructCloundInfo(CompanyProjectTmp, projectTmp, t);
                                        }
                                    }
                                });
                            }
                            // Even a page with no houses leaves a Home or PublicBuilding project
                            // with at least one entry. For these types no house ids are collected.
                            if (CompanyProjectTmp.projectType == "Home" || CompanyProjectTmp.projectType == "PublicBuilding")
                            {
                                if (CompanyProjectTmp.ProjectStructList.Count <= 0)
                                {
                                    CommonFunction.AddEmptyProject(CompanyProjectTmp);
                                }
                            }
                            else
                            {
                                //把houseid放进列表中
                                HouseIdList.AddRange(CloundProjectList.list.Select(p => p.houseId));
                            }

                            // Same paging rule as above: continue while pageNo is below totalPage,
                            // otherwise break out to the cleanup.
                            if (CloundProjectList.totalPage > 1 && pageNo < CloundProjectList.totalPage)
                            {
                                pageNo++;
                                continue;
                            }
                            // This break is the only way to reach the cleanup below, so pruning
                            // runs only after the last page loaded successfully.
                            break;
                        }
                    }
                }
                // Reached when a call fails or returns no usable list. It returns at once, so a
                // failed fetch never removes local houses.
                return;
            }
            // Passing isClearClound as false keeps local houses that the cloud no longer returns.
            if (isClearClound)
            {
                if (CompanyProjectTmp.projectType == "RealEstate" || CompanyProjectTmp.projectType == "Hotel")
                {
                    // HouseIdList holds the ids from every page. Any local house with a nonzero
                    // houseId outside it is dropped, and only for RealEstate and Hotel projects.
                    List<ProjectStruct> ProjectStructList = CompanyProjectTmp.ProjectStructList.Where(p => p.houseId != 0 && !HouseIdList.Contains(p.houseId)).ToList();
                    foreach (ProjectStruct pj in ProjectStructList)
                    {
                        CompanyProjectTmp.ProjectStructList.Remove(pj);
                        // A dropped house that was bound to this account has its userId reset to
                        // 0, and the change is stored through
                        // CommonFunction.UpdateProjectStructuserId.
                        if (pj.userId == AccountInfoTmp.userId)
                        {
                            pj.userId = 0;
                            CommonFunction.UpdateProjectStructuserId(CompanyProjectTmp, pj);
                        }
                    }
                }
            }
        }
    }
}
