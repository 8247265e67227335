/*
 * Fetches houses, templates, company projects, gateway lists and MQTT connection details from the
 * cloud service and merges the replies into the program's in-memory project data. Every request
 * follows the same steps: build a request object, fill its own fields, set appKey and timestamp,
 * compute sign from the filled object, serialize it to JSON and post it through
 * CommonHttpHlper.GetObjectbyPostURLToCloundNew with the given account. A reply counts only when
 * it is non-null and its code is 0. Its untyped data is then turned into a typed response by
 * serializing and deserializing it again. The shared state touched here is
 * CsConst.myCompanyProject, CsConst.CurrentRemoteGateway and the ProjectStructList and
 * houseIdsFormAlteVo of the CompanyProject passed in. House replies are merged through
 * SetProjectStructCloundInfo, company project replies through CheckCompanyList, and template
 * replies through SetProjectStruct.
 */
using Newtonsoft.Json;
using static DeviceCommon.ProjectCommon;
using static DeviceCommon.ProjectStruct;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        /// <summary>
        /// Loads one house by projectStruct.houseId and overwrites the local ProjectStruct with the
        /// cloud values through SetProjectStructCloundInfo. If there is no reply, the code is not
        /// 0, or the data parses to null, nothing changes and the caller is not told.
        /// </summary>
        public static void GetHouseByIdCloun(AccountInfo AccountInfoTmp, CompanyProject CompanyProjectTmp, ProjectStruct projectStruct)
        {
            GetOneHouseInfo tmp = new GetOneHouseInfo();
            tmp.houseId = projectStruct.houseId;
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            // The sign is computed from the request object as filled so far, so it is assigned
            // after houseId, appKey and timestamp; every other request in this file keeps the same
            // order.
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetOneHouseInfo, strJson, true, AccountInfoTmp);
            if (x != null && x.code == 0)
            {
                // x.data arrives as an untyped object, so it is written back to JSON and read
                // again as the typed house structure.
                CloundProjectStruct CloundProjectStructTmp = JsonConvert.DeserializeObject<CloundProjectStruct>(JsonConvert.SerializeObject(x.data));
                if (CloundProjectStructTmp != null)
                {
                    SetProjectStructCloundInfo(CompanyProjectTmp, projectStruct, CloundProjectStructTmp);
                }
            }
        }
        /// <summary>
        /// Pages through every cloud house of CompanyProjectTmp.communityCode, 200 per request.
        /// Each house is recorded in houseIdsFormAlteVo and, where possible, bound to a local
        /// ProjectStruct. Any failed, empty or list-less page ends the loop quietly, keeping
        /// whatever earlier pages produced.
        /// </summary>
        public static void GetCompanyProjectAllHouseFunction(AccountInfo AccountInfoTmp, CompanyProject CompanyProjectTmp)
        {

            // Page numbers start at 1 and are the only thing that changes between requests.
            int numTmp = 1;
            // The list is cleared before the first request, so after the loop it holds only the
            // houses of this run. If page 3 fails, it holds pages 1 and 2.
            CompanyProjectTmp.houseIdsFormAlteVo.Clear();
            while (true)
            {
                GetCompanyProjectAllHouse project = new GetCompanyProjectAllHouse();
                project.pageSize = 200;
                project.pageNo = numTmp;
                project.communityCode = CompanyProjectTmp.communityCode;
                project.appKey = CommonHttpHlper.APP_KEY;
                project.timestamp = CommonFunction.GetTimestampInt();
                project.sign = CommonFunction.GetLoginSign(project);
                string strJson = JsonConvert.SerializeObject(project);
                CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetAccountCloundDebugProject, strJson, true, AccountInfoTmp);
                if (x != null && x.code == 0)
                {
                    if (x.data != null && x.data.ToString() != "{}")
                    {
                        GetCloundProjectRespone respone = JsonConvert.DeserializeObject<GetCloundProjectRespone>(JsonConvert.SerializeObject(x.data));
                        if (respone != null && respone.list != null)
                        {
                            if (respone.list.Count > 0)
                            {
                                respone.list.ForEach(t =>
                                {
                                    CompanyProjectTmp.houseIdsFormAlteVo.Add(t);
                                    // A local entry that already carries this houseId is refreshed
                                    // unconditionally, whatever the project type.
                                    if (CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == t.houseId).Count() > 0)
                                    {
                                        ProjectStruct ProjectStructTmp = CompanyProjectTmp.ProjectStructList.Where(p => p.houseId == t.houseId).FirstOrDefault();
                                        SetProjectStructCloundInfo(CompanyProjectTmp, ProjectStructTmp, t);
                                    }
                                    else
                                    {
                                        // For Home and PublicBuilding projects, only the first
                                        // local ProjectStruct can be bound, and only while its
                                        // houseId is still 0. Example: with two unmatched cloud
                                        // houses, the first binds list[0] and the second finds a
                                        // nonzero houseId there and is skipped.
                                        if (CompanyProjectTmp.projectType == "Home" || CompanyProjectTmp.projectType == "PublicBuilding")
                                        {
                                            if (CompanyProjectTmp.ProjectStructList.Count > 0)
                                            {
                                                ProjectStruct ProjectStructTmp = CompanyProjectTmp.ProjectStructList[0];
                                                if (ProjectStructTmp.houseId == 0)
                                                    SetProjectStructCloundInfo(CompanyProjectTmp, ProjectStructTmp, t);
                                            }
                                        }
                                        else
                                        {
                                            ProjectStruct ProjectStructTmp = null;
                                            // Missing numbers, or numbers containing "null",
                                            // default to "1", the same defaults
                                            // SetProjectStructCloundInfo stores. The lookup
                                            // therefore compares against the values that binding
                                            // would write.
                                            string buildNo = "1";
                                            string unitNo = "1";
                                            string floorNo = "1";
                                            if (t.buildNum != null && !t.buildNum.Contains("null"))
                                                buildNo = t.buildNum;
                                            if (t.unitNum != null && !t.unitNum.Contains("null"))
                                                unitNo = t.unitNum;
                                            if (t.floorNum != null && !t.floorNum.Contains("null"))
                                                floorNo = t.floorNum;
                                            // Only RealEstate and Hotel match by position.
                                            // Example: cloud buildNum null, unitNum "2", floorNum
                                            // "3", houseNo "301" matches a local entry with "1",
                                            // "2", "3", "301". Other types leave ProjectStructTmp
                                            // null, so nothing is bound.
                                            if (CompanyProjectTmp.projectType == "RealEstate" || CompanyProjectTmp.projectType == "Hotel")
                                            {
                                                if (CompanyProjectTmp.ProjectStructList.Where(p => p.buildNo == buildNo && p.unitNo == unitNo && p.floorNo == floorNo && p.houseNo == t.houseNo).Count() > 0)
                                                    ProjectStructTmp = CompanyProjectTmp.ProjectStructList.Where(p => p.buildNo == buildNo && p.unitNo == unitNo && p.floorNo == floorNo && p.houseNo == t.houseNo).FirstOrDefault();
                                            }
                                            // Only a local entry whose houseId is still 0 is
                                            // bound, so an entry already linked to a different
                                            // cloud house is not taken over.
                                            if (ProjectStructTmp != null && ProjectStructTmp.houseId == 0)
                                                SetProjectStructCloundInfo(CompanyProjectTmp, ProjectStructTmp, t);
                                        }
                                    }
                                      
                                });
                            }
                            // The loop continues while numTmp is below totalPage. With totalPage
                            // 3, pages 1, 2 and 3 are requested and then the loop breaks. A
                            // totalPage of 0 or 1 stops after the first page.
                            if (respone.totalPage > 1 && numTmp < respone.totalPage)
                            {
                                numTmp++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

        }
        /// <summary>
        /// Sends the same request as GetHouseByIdCloun but copies only debugStatus and the Clound
        /// type. Numbers, name, configUrl and houseId of the local entry stay as they are.
        /// </summary>
        public static void GetCompanyProjectOneHouseFunction(AccountInfo AccountInfoTmp, ProjectStruct ProjectStructTmp)
        {
            GetOneHouseInfo tmp = new GetOneHouseInfo();
            tmp.houseId = ProjectStructTmp.houseId;
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetOneHouseInfo, strJson, true, AccountInfoTmp);
            if (x != null && x.code == 0)
            {
                CloundProjectStruct CloundProjectStructTmp = JsonConvert.DeserializeObject<CloundProjectStruct>(JsonConvert.SerializeObject(x.data));
                if (CloundProjectStructTmp != null)
                {
                    ProjectStructTmp.debugStatus = CloundProjectStructTmp.debugStatus;
                    ProjectStructTmp.myProjectTypeEnum = ProjectTypeEnum.Clound;
                }
            }
        }
        /// <summary>
        /// Copies one cloud house into a local ProjectStruct and marks it as a cloud project.
        /// houseNo is stored both as houseNo and as ProjectName.
        /// </summary>
        private static void SetProjectStructCloundInfo(CompanyProject CompanyProjectTmp, ProjectStruct ProjectStructTmp, CloundProjectStruct CloundProjectStructTmp)
        {
            ProjectStructTmp.houseId = CloundProjectStructTmp.houseId;
            // Contains is used, not equality, so any value with "null" inside it counts as missing
            // and becomes "1", just like a real null.
            if (CloundProjectStructTmp.buildNum == null || CloundProjectStructTmp.buildNum.Contains("null"))
                ProjectStructTmp.buildNo = "1";
            else
                ProjectStructTmp.buildNo = CloundProjectStructTmp.buildNum;
            if (CloundProjectStructTmp.unitNum == null || CloundProjectStructTmp.unitNum.Contains("null"))
                ProjectStructTmp.unitNo = "1";
            else
                ProjectStructTmp.unitNo = CloundProjectStructTmp.unitNum;
            if (CloundProjectStructTmp.floorNum == null || CloundProjectStructTmp.floorNum.Contains("null"))
                ProjectStructTmp.floorNo = "1";
            else
                ProjectStructTmp.floorNo = CloundProjectStructTmp.floorNum;
            ProjectStructTmp.debugStatus = CloundProjectStructTmp.debugStatus;
            ProjectStructTmp.myProjectTypeEnum = ProjectTypeEnum.Clound;
            ProjectStructTmp.houseNo = CloundProjectStructTmp.houseNo;
            ProjectStructTmp.ProjectName = CloundProjectStructTmp.houseNo;
            ProjectStructTmp.debugTime = CloundProjectStructTmp.debugTime;
            // configUrl is replaced only when the cloud sends a non-blank value that differs from
            // the local one. Only then is the change written through UpdateProjectStructconfigUrl.
            // A blank cloud value keeps the local URL.
            if (CloundProjectStructTmp.configUrl != null && CloundProjectStructTmp.configUrl.Trim() != "" && ProjectStructTmp.configUrl != CloundProjectStructTmp.configUrl)
            {
                ProjectStructTmp.configUrl = CloundProjectStructTmp.configUrl;
                CommonFunction.UpdateProjectStructconfigUrl(CompanyProjectTmp, ProjectStructTmp);
            }
            // userId is taken from the cloud only for RealEstate and Hotel projects. Other types
            // keep their local userId.
            if (CompanyProjectTmp.projectType == "RealEstate" || CompanyProjectTmp.projectType == "Hotel")
                ProjectStructTmp.userId = CloundProjectStructTmp.userId;
        }
        //获取账户模板列表
        public static void GetAccountTemplateList(AccountInfo AccountInfoTmp)
        {
            // Requests a single page of up to 200 private templates. Unlike the house and project
            // lists, there is no paging loop here.
            GetTemplateStruct tmp = new GetTemplateStruct();
            tmp.pageSize = 200;
            tmp.pageNo = 1;
            tmp.sourcePlatform = "buspro";
            tmp.templateVisiable = "PrivateTemplate";
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetTemplate, strJson, true, AccountInfoTmp);
            if (x != null && x.code == 0)
            {
                if (x.data != null && x.data.ToString() != "{}")
                {
                    GetTemplateListRespone respone = JsonConvert.DeserializeObject<GetTemplateListRespone>(JsonConvert.SerializeObject(x.data));
                    if (respone != null && respone.list != null)
                    {
                        if (respone.list.Count > 0)
                        {
                            // Removes this account's personal-template projects whose templateId
                            // is missing from the reply. Example: local templates A, B, C and
                            // reply A, C leave A and C, and B is removed.
                            List<CompanyProject> tmpList = CsConst.myCompanyProject.Where(p => p.userId == AccountInfoTmp.userId && p.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundPersonalTemplate && !respone.list.Select(t => t.templateId).Contains(p.templateId)).ToList();
                            if (tmpList.Count > 0)
                            {
                                foreach (CompanyProject p in tmpList)
                                {
                                    CsConst.myCompanyProject.Remove(p);
                                }
                            }
                            foreach (TemplateStruct templateTmp in respone.list)
                            {
                                // The lookup covers every project, whatever its user or type. A
                                // project with the same templateId is therefore converted to a
                                // personal template here.
                                if (CsConst.myCompanyProject.Where(p => p.templateId == templateTmp.templateId).Count() > 0)
                                {
                                    CompanyProject CompanyProjectTmp = CsConst.myCompanyProject.Where(p => p.templateId == templateTmp.templateId).FirstOrDefault();
                                    if (CompanyProjectTmp.myCompanyProjectTypeEnum != CompanyProjectTypeEnum.CloundPersonalTemplate)
                                    {
                                        CompanyProjectTmp.myCompanyProjectTypeEnum = CompanyProjectTypeEnum.CloundPersonalTemplate;
                                    }
                                    SetProjectStruct(CompanyProjectTmp, templateTmp);
                                    // SetProjectStruct has just copied the template's own userId.
                                    // This line overwrites it with the logged-in account, so the
                                    // order of the two calls decides who owns the entry.
                                    CompanyProjectTmp.userId = AccountInfoTmp.userId;
                                    UploadProjectInfoToClound.GetTemplateUrlFunction(CompanyProjectTmp, AccountInfoTmp, true);
                                }
                                else
                                {
                                    CompanyProject CompanyProjectTmp = new CompanyProject();
                                    CompanyProjectTmp.CompanyProjectGuid = Guid.NewGuid();
                                    // A new entry gets a fresh Guid and the Home type. It is added
                                    // to the shared list only after its fields and the template
                                    // URL step are done.
                                    CompanyProjectTmp.isLoadedFileFromLocal = true;
                                    CompanyProjectTmp.templateId = templateTmp.templateId;
                                    CompanyProjectTmp.userId = AccountInfoTmp.userId;
                                    CompanyProjectTmp.projectType = "Home";
                                    CompanyProjectTmp.myCompanyProjectTypeEnum = CompanyProjectTypeEnum.CloundPersonalTemplate;

                                    SetProjectStruct(CompanyProjectTmp, templateTmp);
                                    CompanyProjectTmp.userId = AccountInfoTmp.userId;
                                    UploadProjectInfoToClound.GetTemplateUrlFunction(CompanyProjectTmp, AccountInfoTmp, true);
                                    CsConst.myCompanyProject.Add(CompanyProjectTmp);
                                }
                            }
                        }
                        else
                        {
                            // An empty list in a successful reply removes all of this account's
                            // personal templates. A failed reply, or data of "{}", leaves them
                            // untouched.
                            List<CompanyProject> tmpList = CsConst.myCompanyProject.Where(p => p.userId == AccountInfoTmp.userId && p.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundPersonalTemplate).ToList();
                            if (tmpList.Count > 0)
                            {
                                foreach (CompanyProject p in tmpList)
                                {
                                    CsConst.myCompanyProject.Remove(p);
                                }
                            }
                        }
                    }
                }
            }
        }
        //获取公司模板列表
        public static void GetCompanyTemplateList(AccountInfo AccountInfoTmp)
        {
            // Mirrors GetAccountTemplateList for shared templates, with two differences. Stale
            // entries are matched by companyId rather than userId. userId is not overwritten
            // afterwards, so it ends as the template's own userId from SetProjectStruct.
            GetTemplateStruct tmp = new GetTemplateStruct();
            tmp.pageSize = 200;
            tmp.pageNo = 1;
            tmp.sourcePlatform = "buspro";
            tmp.templateVisiable = "SharedTemplate";
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetTemplate, strJson, true, AccountInfoTmp);
            if (x != null && x.code == 0)
            {
                if (x.data != null && x.data.ToString() != "{}")
                {
                    GetTemplateListRespone respone = JsonConvert.DeserializeObject<GetTemplateListRespone>(JsonConvert.SerializeObject(x.data));
                    if (respone != null && respone.list != null)
                    {
                        if (respone.list.Count > 0)
                        {
                            // Shared-template projects of this company that are absent from the
                            // reply are dropped before the reply is merged.
                            List<CompanyProject> tmpList = CsConst.myCompanyProject.Where(p => p.companyId == AccountInfoTmp.companyId && p.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundSharedTemplate && !respone.list.Select(t => t.templateId).Contains(p.templateId)).ToList();
                            if (tmpList.Count > 0)
                            {
                                foreach (CompanyProject p in tmpList)
                                {
                                    CsConst.myCompanyProject.Remove(p);
                                }
                            }
                            foreach (TemplateStruct templateTmp in respone.list)
                            {
                                if (CsConst.myCompanyProject.Where(p => p.templateId == templateTmp.templateId).Count() > 0)
                                {
                                    CompanyProject CompanyProjectTmp = CsConst.myCompanyProject.Where(p => p.templateId == templateTmp.templateId).FirstOrDefault();
                                    if (CompanyProjectTmp.myCompanyProjectTypeEnum != CompanyProjectTypeEnum.CloundSharedTemplate)
                                    {
                                        CompanyProjectTmp.myCompanyProjectTypeEnum = CompanyProjectTypeEnum.CloundSharedTemplate;
                                    }
                                    SetProjectStruct(CompanyProjectTmp, templateTmp);
                                    UploadProjectInfoToClound.GetTemplateUrlFunction(CompanyProjectTmp, AccountInfoTmp, true);
                                }
                                else
                                {
                                    CompanyProject CompanyProjectTmp = new CompanyProject();
                                    CompanyProjectTmp.CompanyProjectGuid = Guid.NewGuid();
                                    CompanyProjectTmp.isLoadedFileFromLocal = true;
                                    CompanyProjectTmp.templateId = templateTmp.templateId;
                                    CompanyProjectTmp.projectType = "Home";
                                    CompanyProjectTmp.myCompanyProjectTypeEnum = CompanyProjectTypeEnum.CloundSharedTemplate;
                                    SetProjectStruct(CompanyProjectTmp, templateTmp);
                                    UploadProjectInfoToClound.GetTemplateUrlFunction(CompanyProjectTmp, AccountInfoTmp, true);
                                    CsConst.myCompanyProject.Add(CompanyProjectTmp);
                                }
                            }
                        }
                        else
                        {
                            // An empty successful reply removes every shared-template project of
                            // the account's company.
                            List<CompanyProject> tmpList = CsConst.myCompanyProject.Where(p => p.companyId == AccountInfoTmp.companyId && p.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CloundSharedTemplate).ToList();
                            if(tmpList.Count>0)
                            {
                                foreach (CompanyProject p in tmpList)
                                {
                                    CsConst.myCompanyProject.Remove(p);
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Copies template metadata onto a CompanyProject. The template name is stored as
        /// communityName, and userId is overwritten with the template's value.
        /// </summary>
        private static void SetProjectStruct(CompanyProject project, TemplateStruct tmp)
        {
            project.appSource = tmp.appSource;
            project.companyId = tmp.companyId;
            project.sourceUserId = tmp.sourceUserId;
            project.communityName = tmp.templateName;
            project.templateVisiable = tmp.templateVisiable;
            project.tenantId = tmp.tenantId;
            project.userId = tmp.userId;
            project.sourceUserName = tmp.sourceUserName;
            project.createTime = tmp.createTime;
        }
        /// <summary>
        /// Rebuilds the secondary-commissioning flag. It first clears the flag on all of this
        /// user's cloud projects, then lets CheckCompanyList set it again for each project in the
        /// reply. If the request fails, the flags stay cleared. Only one page of up to 200 is
        /// requested.
        /// </summary>
        public static void GetSecondaryCommissioningCompanyProjectList(AccountInfo AccountInfoTmp, bool isUploadModifyTime = true)
        {
            CsConst.myCompanyProject.ToList().ForEach(t =>
            {
                if (t.userId == AccountInfoTmp.userId && t.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CoundProject)
                {
                    t.isSecondaryCommissioning = false;
                }
            });
            GetSecondaryCommissioningCompanyProjectListStruct tmp = new GetSecondaryCommissioningCompanyProjectListStruct();
            tmp.pageSize = 200;
            tmp.pageNo = 1;
            tmp.debugUserId = AccountInfoTmp.userId;
            tmp.companyId = AccountInfoTmp.companyId;
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSecondaryCommissioningCompanyProjectList, strJson, true, AccountInfoTmp);
            if (x != null && x.code == 0)
            {
                if (x.data != null && x.data.ToString() != "{}")
                {
                    GetCompanyProjectRespone respone = JsonConvert.DeserializeObject<GetCompanyProjectRespone>(JsonConvert.SerializeObject(x.data));
                    // respone may be null here; CheckCompanyList ignores a null response or an
                    // empty list. Passing true marks the projects as delivered, which sets the
                    // flag and leaves debugStatus alone.
                    CheckCompanyList(respone, AccountInfoTmp, true, isUploadModifyTime);
                }
            }
        }
        //公司工程列表
        public static List<CompanyProject> GetCompanyProjectListRsp(AccountInfo AccountInfoTmp, bool isUploadModifyTime = true)
        {
            List<long> listTmp = new List<long>();
            List<CompanyProject> cloudList = new List<CompanyProject>();
            int numTmp = 1;
            while (true)
            {
                GetCompanyProjectStrcut tmp = new GetCompanyProjectStrcut();
                tmp.pageSize = 200;
                tmp.pageNo = numTmp;
                tmp.companyId = AccountInfoTmp.companyId;
                tmp.debugUserId = AccountInfoTmp.userId;
                tmp.protocolType = 3;
                tmp.appKey = CommonHttpHlper.APP_KEY;
                tmp.timestamp = CommonFunction.GetTimestampInt();
                tmp.sign = CommonFunction.GetLoginSign(tmp);
                string strJson = JsonConvert.SerializeObject(tmp);
                CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetCompnyProjectList, strJson, true, AccountInfoTmp);
                if (x != null && x.code == 0)
                {
                    if (x.data != null && x.data.ToString() != "{}")
                    {
                        GetCompanyProjectRespone respone = JsonConvert.DeserializeObject<GetCompanyProjectRespone>(JsonConvert.SerializeObject(x.data));
                        // Each page is merged before it is collected. For a community not yet
                        // known, the reply object itself joins the shared list. For a known one,
                        // cloudList holds the reply object, not the local entry that was updated.
                        CheckCompanyList(respone, AccountInfoTmp, false, isUploadModifyTime);
                        if (respone != null && respone.list != null && respone.list.Count > 0)
                        {
                            respone.list.ForEach(t =>
                            {
                                listTmp.Add(t.communityId);
                                cloudList.Add(t);
                            });
                        }
                        // Same paging rule as the house loop: totalPage 2 requests pages 1 and 2,
                        // and a totalPage of 0 or 1 ends after the first page.
                        if (respone.totalPage > 1 && numTmp < respone.totalPage)
                        {
                            numTmp++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Returning here skips the detach step below, so an empty page never
                        // strips userId from local projects. The projects gathered so far are
                        // still returned.
                        return cloudList;
                    }
                }
                else
                {
                    // A failed page returns what earlier pages gathered, again without detaching
                    // anything.
                    return cloudList;
                }
            }
            // Local cloud projects of this user whose nonzero communityId was not returned get
            // userId 0, and that change is written through UpdateCompanyProjectuserId. Entries
            // with communityId 0 are kept as they are.
            CsConst.myCompanyProject.ToList().ForEach(t =>
            {
                if (t.userId == AccountInfoTmp.userId && t.myCompanyProjectTypeEnum == CompanyProjectTypeEnum.CoundProject)
                {
                    if (!listTmp.Contains(t.communityId) && t.communityId != 0)
                    {
                        t.userId = 0;
                        CommonFunction.UpdateCompanyProjectuserId(t);
                    }
                }
            });
            listTmp.Clear();
            return cloudList;
        }
        //获取单个工程信息，更新debugStatus
        public static void GetOneCompanyProjectInfo(AccountInfo AccountInfoTmp, CompanyProject CompanyProjectTmp)
        {
            // Only debugStatus is taken from the reply; every other field of CompanyProjectTmp is
            // left alone.
            GetOneCompanyProjectInfoStruct tmp = new GetOneCompanyProjectInfoStruct();
            tmp.communityId = CompanyProjectTmp.communityId;
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetOneCompanyProjectInfo, strJson, true, AccountInfoTmp);
            if (x != null && x.code == 0)
            {
                if (x.data != null && x.data.ToString() != "{}")
                {
                    CompanyProject respone = JsonConvert.DeserializeObject<CompanyProject>(JsonConvert.SerializeObject(x.data));
                    if (respone != null)
                    {
                        CompanyProjectTmp.debugStatus = respone.debugStatus;
                    }
                }
            }
        }
        /// <summary>
        /// Merges a page of cloud projects into CsConst.myCompanyProject by communityId. An unknown
        /// community is added as the reply object with a new Guid, the current user and the
        /// CoundProject type. A known one has its local entry overwritten field by field.
        /// isDelivered marks the entries as secondary commissioning and keeps the local
        /// debugStatus.
        /// </summary>
        private static void CheckCompanyList(GetCompanyProjectRespone respone, AccountInfo AccountInfoTmp, bool isDelivered = false, bool isUploadModifyTime = true)
        {
            if (respone != null && respone.list != null && respone.list.Count > 0)
            {
                respone.list.ForEach(t =>
                {
                    // The match is on communityId alone, across every project type, so a matching
                    // local entry of any type becomes a CoundProject.
                    if (CsConst.myCompanyProject.Where(p => p.communityId == t.communityId).Count() <= 0)
                    {
                        t.myCompanyProjectTypeEnum = CompanyProjectTypeEnum.CoundProject;
                        t.userId = AccountInfoTmp.userId;
                        t.CompanyProjectGuid = Guid.NewGuid();
                        if (isDelivered)
                        {
                            t.isSecondaryCommissioning = true;
                        }
                        CsConst.myCompanyProject.Add(t);
                    }
                    else
                    {
                        CompanyProject CompanyProjectTmp = CsConst.myCompanyProject.Where(p => p.communityId == t.communityId).FirstOrDefault();
                        // LastModifyTime is read before any field is assigned. When
                        // isUploadModifyTime is false, it is put back after the updates below.
                        DateTime times = CompanyProjectTmp.LastModifyTime;
                        CompanyProjectTmp.myCompanyProjectTypeEnum = CompanyProjectTypeEnum.CoundProject;
                        CompanyProjectTmp.communityId = t.communityId;
                        // uploadDeviceTime only moves forward. It is persisted only for projects
                        // that exist in the local store (isProjectExitInAccess).
                        if (t.uploadDeviceTime > CompanyProjectTmp.uploadDeviceTime)
                        {
                            CompanyProjectTmp.uploadDeviceTime = t.uploadDeviceTime;
                            if (CompanyProjectTmp.isProjectExitInAccess)
                                CommonFunction.UpdateCompanyProjectuploadDeviceTime(CompanyProjectTmp);
                        }
                        CompanyProjectTmp.dataUploadSource = t.dataUploadSource;
                        // Secondary-commissioning replies do not overwrite debugStatus; only the
                        // regular list does.
                        if (!isDelivered)
                            CompanyProjectTmp.debugStatus = t.debugStatus;
                        // A project listed for this account is reassigned to it, and the
                        // reassignment is persisted only when the project exists in the local
                        // store.
                        if (CompanyProjectTmp.userId != AccountInfoTmp.userId)
                        {
                            CompanyProjectTmp.userId = AccountInfoTmp.userId;
                            if (CompanyProjectTmp.isProjectExitInAccess)
                                CommonFunction.UpdateCompanyProjectuserId(CompanyProjectTmp);
                        }
                        CompanyProjectTmp.communityName = t.communityName;
                        CompanyProjectTmp.address = t.address;
                        CompanyProjectTmp.location.cityCode = t.location.cityCode;
                        CompanyProjectTmp.location.cityName = t.location.cityName;
                        CompanyProjectTmp.location.provinceName = t.location.provinceName;
                        CompanyProjectTmp.location.provinceCode = t.location.provinceCode;
                        CompanyProjectTmp.location.nationCode = t.location.nationCode;
                        CompanyProjectTmp.location.nationName = t.location.nationName;
                        CompanyProjectTmp.protocolType = t.protocolType;
                        if (!isUploadModifyTime)
                        {
                            CompanyProjectTmp.LastModifyTime = times;
                        }
                        // houseIds is replaced by a fresh copy of the cloud list. A null list from
                        // the cloud leaves it empty rather than keeping old ids.
                        CompanyProjectTmp.houseIds = new List<long>();
                        if (t.houseIds != null)
                        {
                            foreach (long x in t.houseIds)
                            {
                                CompanyProjectTmp.houseIds.Add(x);
                            }
                        }
                        if (isDelivered)
                        {
                            CompanyProjectTmp.isSecondaryCommissioning = true;
                        }
                    }

                });
            }
        }
        //切换账号后刷新网关列表
        public static GetGatewayListRespone GetGateWayListByOtherAccount(long sHomeId, AccountInfo AccountInfoTmp)
        {
            // Fetches gateway info for a home under another account. It returns null on failure,
            // an empty response object when data is missing or "{}", and the parsed response
            // otherwise.
            EditHome tmp = new EditHome();
            tmp.homeId = sHomeId;
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetGatewWayInfoByOtherAccount, strJson, true, AccountInfoTmp);
            if (x == null || x.code != 0)
                return null;
            else
            {
                GetGatewayListRespone GetGatewayListResponeTmp = new GetGatewayListRespone();
                if (x.data != null && x.data.ToString() != "{}")
                    GetGatewayListResponeTmp = JsonConvert.DeserializeObject<GetGatewayListRespone>(JsonConvert.SerializeObject(x.data));
                return GetGatewayListResponeTmp;
            }
        }

        //获取网关列表
        public static List<GetGatewayListRespone> GetGateWayList(long sHomeId, AccountInfo AccountInfoTmp, bool isHotelTmp = false)
        {
            // Builds the gateway-list request in one of two shapes. For a non-hotel home it sends
            // no appKey or sign. For a hotel it sends a signed request to the hotel endpoint.
            GetGatewayList tmp = new GetGatewayList();
            tmp.homeId = sHomeId;
            if(!isHotelTmp)
            {
                // appKey and sign are null here, so the Ignore setting below leaves them out of
                // the JSON entirely. The timestamp is still sent.
                tmp.appKey = null;
                tmp.timestamp = CommonFunction.GetTimestampInt();
                tmp.sign = null;
            }
            else
            {
                tmp.appKey = CommonHttpHlper.APP_KEY;
                tmp.timestamp = CommonFunction.GetTimestampInt();
                tmp.sign = CommonFunction.GetLoginSign(tmp);
            }

			// NullValueHandling.Ignore drops every null member, not only appKey and sign, so any
			// unset reference field of the request is omitted as well.
			JsonSerializerSettings settings = new JsonSerializerSettings
			{
				NullValueHandling = NullValueHandling.Ignore
			};
			string strJson = JsonConvert.SerializeObject(tmp, Formatting.Indented, settings);
            String strTmp = strGetGatewWayList;
            if(isHotelTmp)
            {
                strTmp = strGetHotelGatewWayList;
            }
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strTmp, strJson, true, AccountInfoTmp);
            if (x == null || x.code != 0)
                return null;
            else
            {
                // Null is returned only when there is no reply or the code is not 0. An empty or
                // "{}" data yields an empty list, which lets callers tell a failure from a home
                // with no gateways.
                List<GetGatewayListRespone> GetGatewayListRespone = new List<GetGatewayListRespone>();
                if (x.data != null && x.data.ToString() != "{}")
                    GetGatewayListRespone = JsonConvert.DeserializeObject<List<GetGatewayListRespone>>(JsonConvert.SerializeObject(x.data));
                return GetGatewayListRespone;
            }
        }
        /// <summary>
        /// 获取mqtt连接信息: asks the cloud for the broker address and credentials of the current
        /// remote gateway's home and puts them in CsConst.CurrentRemoteGateway.
        /// Returns 0 when they are filled, the cloud's code when it refuses, -1 when no reply.
        /// </summary>
        public static int GetMQTTConnectInfo(AccountInfo AccountInfoTmp)
        {
            GetMQTTConnectInfoRequest tmp = new GetMQTTConnectInfoRequest();
            // homeId and gatewayId come from CsConst.CurrentRemoteGateway, so that gateway must be
            // set before this call. On success, the same object receives the connection details.
            tmp.homeId = CsConst.CurrentRemoteGateway.homeId;
            tmp.gatewayId = CsConst.CurrentRemoteGateway.gatewayId;
            tmp.appKey = CommonHttpHlper.APP_KEY;
            tmp.timestamp = CommonFunction.GetTimestampInt();
            tmp.sign = CommonFunction.GetLoginSign(tmp);
            string strJson = JsonConvert.SerializeObject(tmp);
            CloundStruct.CloundReceiveDataNew x = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetMQTTConnectInfo, strJson, true, AccountInfoTmp);
            if (x == null)
                return -1;
            if (x.code != 0)
                return x.code;
            // A reply with code 0 but no usable data is reported with the same -1 as a missing
            // reply.
            if (x.data == null || x.data.ToString() == "{}")
                return -1;
            MQTTConnectInfo info = JsonConvert.DeserializeObject<MQTTConnectInfo>(JsonConvert.SerializeObject(x.data));
            CsConst.CurrentRemoteGateway.clientId = info.clientId;
            CsConst.CurrentRemoteGateway.userName = info.userName;
            CsConst.CurrentRemoteGateway.passWord = info.passWord;
            CsConst.CurrentRemoteGateway.url = info.url;
            return 0;
        }

        /// <summary>
        /// Page shape of the company project list. A reply without a list member keeps the empty
        /// list, and a missing totalPage stays 0, which ends the paging loop after the first page.
        /// </summary>
        [Serializable]
        public class GetCompanyProjectRespone
        {
            public List<CompanyProject> list { get; set; } = new List<CompanyProject>();
            public int totalPage { get; set; }
        }
}
}
