/*
 * Loads company projects and their house records into the shared CsConst.myCompanyProject and
 * CsConst.myProjectList lists, and builds the SQL commands that keep the local projectTable,
 * houseTable, deviceTable and targetTemplateTable in step. GetCompanyProject takes one of two
 * paths. A project already flagged as stored in the database is filtered and reloaded from there.
 * Any other project is read from its save file, or its backup file, and then written into the
 * database through ImportDataToAccess and InsertProjectInfo. GetProjectListFromDataBasic rebuilds
 * projects from projectTable rows by column index, in the exact column order InsertProjectInfo
 * writes. The delete and update methods only format SQL text and pass it to
 * InsertItemOperateToList or AddItemOperateToList.
 */
using CommonUserControl;
using static CommonUserControl.DataModule;
using DeviceCommon.DeviceConvert;
using myCustonForm;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        #region  初始化工程
        //获取工程文件 
        public static CompanyProject GetCompanyProject(CompanyProject company, Int64 UserId, Int64 uploadDeviceTime, bool isLoadProjectDeviceList = false)
        {
            // Returns the project to use. That is the passed-in one when it is already in the
            // database, or the one read from its save file or backup file. The result is null when
            // no file exists, when the content fails the marker check, or when any step throws.
            GC.Collect();
            CompanyProject temp = null;
            try
            {
                // Database path: the passed-in object is reused and the method returns early, so
                // the file-reading code below never runs.
                if (company.isProjectExitInAccess)
                {
                    // Real-estate and hotel projects keep only the house records that belong to
                    // the given user.
                    if (company.projectType == "RealEstate" || company.projectType == "Hotel")
                    {
                        // The loop walks backwards so that RemoveAt does not shift elements that
                        // have not been checked yet. For example, with three entries, removing
                        // index 2 and then index 0 leaves the middle one intact.
                        for (int a = company.ProjectStructList.Count - 1; a >= 0; a--)
                        {
                            ProjectStruct project = company.ProjectStructList[a];
                            if (project.userId != UserId)
                            {
                                company.ProjectStructList.RemoveAt(a);
                            }
                        }
                    }
                    LoadProjectStructListFromAccess(company, UserId, true, false);   // 初始化位于工程下的户型，但不写入文件
                    // With the flag set, only houses not yet marked as loaded get their device
                    // lists opened, so houses already filled from the file are not loaded twice.
                    if (isLoadProjectDeviceList && (company.projectType == "RealEstate" || company.projectType == "Hotel"))
                    {
                        foreach (ProjectStruct project in company.ProjectStructList)
                        {
                            if (!project.isLoadedFileFromLocal)
                            {
                                OpenProjectDeviceList(company, project);
                            }
                        }
                    }
                    // Flagging the project as loaded lets the duplicate check in the file path
                    // treat this instance as the authoritative copy.
                    company.isLoadedFileFromLocal = true;
                    return company;
                }
                // The path starts at the main save file. If deserialization yields null, it
                // switches to the backup path further down.
                string filePath = company.ProjectSavePath;
                // The loop ends through break, either after a project was handled or when the text
                // lacks the marker, or when the current path does not exist, which leaves temp
                // null.
                while (File.Exists(filePath))
                {
                    FileStream fsRead = new FileStream(filePath, FileMode.Open);
                    // The whole file is read into memory with a single Read call into a buffer
                    // sized from the stream length.
                    int fsLen = (int)fsRead.Length;
                    byte[] heByte = new byte[fsLen];
                    int r = fsRead.Read(heByte, 0, heByte.Length);
                    fsRead.Close();
                    // The raw text is decoded first so the marker test can tell plaintext files
                    // from encrypted ones before any decryption is attempted.
                    string myStr = Encoding.UTF8.GetString(heByte);
                    //临时代码，20160512确认正式发行之前工程的存储格式为明文存储，之后为密文存储，该代码为兼容早期工程文件代码
                    if (!myStr.Contains("myCompanyProjectTypeEnum"))
                    {
                        // Decrypt receives both the raw bytes and the decoded text, and its result
                        // replaces myStr for the second marker test.
                        myStr = DesEncrypt.Decrypt(heByte, myStr);     //进行解密
                    }
                    if (!myStr.Contains("myCompanyProjectTypeEnum")) break; //临时代码，兼容代码，如果不是之前的明文存储，则说明配置文件有问题，直接报错
                    // The three converters take part in rebuilding the object graph. A
                    // deserialization exception falls into the catch below and makes the method
                    // return null.
                    temp = JsonConvert.DeserializeObject<CompanyProject>(myStr, new DeviceBasicConverter(Guid.Empty), new FunctionBasicConverter(Guid.Empty), new LinkGatewayGroupAddressConverter());
                    if (temp != null)
                    {
                        // If a loaded instance with the same guid is already in the shared list,
                        // that instance is returned. The freshly read copy is then discarded
                        // without any import or list changes.
                        if (CsConst.myCompanyProject.Where(P => P.CompanyProjectGuid == temp.CompanyProjectGuid && P.isLoadedFileFromLocal).Count() > 0)
                        {
                            temp = CsConst.myCompanyProject.Where(P => P.CompanyProjectGuid == temp.CompanyProjectGuid && P.isLoadedFileFromLocal).FirstOrDefault();
                        }
                        else
                        {
                            // The later upload time wins. For example, a file value of 100 and an
                            // argument of 150 leave 150.
                            if (uploadDeviceTime > temp.uploadDeviceTime) temp.uploadDeviceTime = uploadDeviceTime;      //当处于登录状态获取配置文件的时候
                            temp.isLoadedFileFromLocal = true;
                            if (CsConst.myCompanyProject.Count > 0)
                            {
                                if (CsConst.myCompanyProject.Where(P => P.CompanyProjectGuid == temp.CompanyProjectGuid).Count() > 0)
                                {
                                    CompanyProject company1 = CsConst.myCompanyProject.Where(P => P.CompanyProjectGuid == temp.CompanyProjectGuid).FirstOrDefault();
                                    // An existing entry with the same guid passes on a nonzero,
                                    // larger upload time and its configUrl, then is removed so
                                    // temp can take its place. For example, existing 200 against
                                    // temp 150 gives 200.
                                    if (company1.uploadDeviceTime != 0) if (company1.uploadDeviceTime > temp.uploadDeviceTime) temp.uploadDeviceTime = company1.uploadDeviceTime;
                                    CsConst.myCompanyProject.Remove(company1);
                                    if (temp.configUrl != company1.configUrl) temp.configUrl = company1.configUrl;
                                }
                            }
                            // Each user's record gets at most one entry per project. A match is
                            // the same project object by Equals, or an equal nonzero communityId,
                            // and the loop stops after the first user with a matching userId.
                            if (CsConst.BuriedPointStructTmp.userInfo != null)
                            {
                                foreach (BuriedPointUserInfo tmp in CsConst.BuriedPointStructTmp.userInfo)         //检查之前如果没有打开该户型工程，则将其保存到记录信息中
                                {
                                    if (tmp.userId == temp.userId)
                                    {
                                        if (tmp.projectInfo.Where(p => p.CompanyProjectTmp != null && p.CompanyProjectTmp.Equals(temp) || (p.communityId != 0 && p.communityId == temp.communityId)).Count() <= 0)
                                        {
                                            UserEditProjectInfo up = new UserEditProjectInfo();
                                            up.communityId = temp.communityId;
                                            up.communityName = temp.communityName;
                                            up.CompanyProjectTmp = temp;
                                            up.projectType = temp.projectType;
                                            up.location.cityCode = temp.location.cityCode;
                                            up.location.cityName = temp.location.cityName;
                                            up.location.nationCode = temp.location.nationCode;
                                            up.location.nationName = temp.location.nationName;
                                            up.location.provinceCode = temp.location.provinceCode;
                                            up.location.provinceName = temp.location.provinceName;
                                            tmp.projectInfo.Add(up);
                                        }
                                        break;
                                    }
                                }
                            }
                            // Newly read projects go to the front of the shared project list.
                            CsConst.myCompanyProject.Insert(0, temp);
                            if (temp.ProjectStructList != null && temp.ProjectStructList.Count > 0)
                            {
                                // The project is written to the database only when at least one
                                // house carries devices. Passing false for isNewAdd makes
                                // InsertProjectInfo check for an existing row first.
                                if (temp.ProjectStructList.Where(p => p.myDeviceList.Count > 0).Count() > 0) ImportDataToAccess(temp, false, true);
                                // The loop runs backwards because houses with no house number are
                                // removed from this same list further down.
                                for (int i = temp.ProjectStructList.Count - 1; i >= 0; i--)
                                {
                                    ProjectStruct tmpStruct = temp.ProjectStructList[i];
                                    // Buildings are grouped by guid text. For each guid that
                                    // appears more than once, the first matching building is
                                    // removed. A guid present three times therefore leaves two
                                    // copies after one pass.
                                    List<Guid> buildingGuidBuf = tmpStruct.myBuildingList.Select(p => p.BuildingGuid).ToList();
                                    if (buildingGuidBuf != null && buildingGuidBuf.Count > 0)       //查找列表中是否含有guid相同的户型，如果有，则去除重复项
                                    {
                                        IEnumerable<IGrouping<string, Guid>> guidCmd = from p in buildingGuidBuf group p by p.ToString();
                                        foreach (IGrouping<string, Guid> item in guidCmd)         //整个的搜索机制。解决重复guid的问题。
                                        {
                                            if (item != null && item.Count() > 1 && item.Key != null && item.Key.Trim() != "")       //重复GUID的个数大于1，且Key不为空
                                            {
                                                BuildingStruct deleteBsp = tmpStruct.myBuildingList.Where(p => p.BuildingGuid.ToString() == item.Key).FirstOrDefault();       //说明不是第一个，且重复，进行删除.
                                                if (deleteBsp != null) tmpStruct.myBuildingList.Remove(deleteBsp);
                                            }
                                        }
                                    }
                                    // Houses that already carry devices from the file count as
                                    // loaded. Every virtual device is forced to the VirtualAdd
                                    // type before AddProjectChangeAndSysGatewayspace runs.
                                    if (tmpStruct.myDeviceList.Count > 0)
                                    {
                                        tmpStruct.isLoadedFileFromLocal = true;
                                        if (tmpStruct.myDeviceList.Where(p => p is VirtualDeviceBasic && p.DeviceAddType != CommonEnum.DeviceAddType.VirtualAdd).Count() > 0)
                                        {
                                            List<DeviceBasic> tmpDbs = tmpStruct.myDeviceList.Where(p => p is VirtualDeviceBasic && p.DeviceAddType != CommonEnum.DeviceAddType.VirtualAdd).ToList();
                                            tmpDbs.ForEach(t => t.DeviceAddType = CommonEnum.DeviceAddType.VirtualAdd);
                                        }
                                        AddProjectChangeAndSysGatewayspace(tmpStruct);
                                    }
                                    if (temp.projectType == "RealEstate" || temp.projectType == "Hotel")      //说明是精装修或者是酒店，需要判断户型号是否正常
                                    {
                                        // For real-estate and hotel projects, a house without a
                                        // house number is dropped from the project and never
                                        // reaches CsConst.myProjectList.
                                        if (tmpStruct.houseNo == null || tmpStruct.houseNo == "")
                                        {
                                            temp.ProjectStructList.Remove(tmpStruct);
                                            continue;
                                        }
                                    }
                                    // Any house already in the shared house list with the same
                                    // guid is replaced by this one.
                                    if (CsConst.myProjectList.Where(p => p.ProjectGuid == tmpStruct.ProjectGuid).Count() > 0)
                                    {
                                        ProjectStruct pTmp = CsConst.myProjectList.Where(p => p.ProjectGuid == tmpStruct.ProjectGuid).FirstOrDefault();
                                        CsConst.myProjectList.Remove(pTmp);
                                    }
                                    // Other houses in this project that share the guid also get
                                    // their device lists opened.
                                    if ((temp.projectType == "RealEstate" || temp.projectType == "Hotel") && temp.ProjectStructList.Where(p => p.ProjectGuid == tmpStruct.ProjectGuid && !p.Equals(tmpStruct)).Count() > 0)   //这里将相同户型号下的户型进行载入
                                    {
                                        List<ProjectStruct> nameEqHoldp = temp.ProjectStructList.Where(p => p.ProjectGuid == tmpStruct.ProjectGuid && !p.Equals(tmpStruct)).ToList();
                                        foreach (ProjectStruct np in nameEqHoldp)
                                        {
                                            OpenProjectDeviceList(temp, np);
                                        }
                                    }
                                    if (isLoadProjectDeviceList)
                                    {
                                        OpenProjectDeviceList(temp, tmpStruct);
                                    }
                                    // Houses are taken from last to first and each is inserted at
                                    // index 0. The shared list therefore ends up in the file's
                                    // order: A, B, C are inserted as C, B, A and read back as A,
                                    // B, C.
                                    CsConst.myProjectList.Insert(0, tmpStruct);
                                }
                                // The first house always gets its device list loaded, even when
                                // isLoadProjectDeviceList is false, because the inline note says
                                // the main function list needs it.
                                if (!temp.ProjectStructList[0].isLoadedFileFromLocal)
                                {
                                    OpenProjectDeviceList(temp, temp.ProjectStructList[0]);       //初始化第一个工程户型，因为在主功能遍历主功能列表的时候需要使用到这句代码
                                }
                            }

                        }
                        // Exits the read loop once a non-null project has been handled on either
                        // branch.
                        break;

                    }
                    else
                    {
                        // A null deserialization result switches to the backup path, and the loop
                        // checks whether that file exists.
                        filePath = company.strBackUPPath;
                    }
                }

            }
            catch (Exception ee)
            {
                // Any exception yields null. Changes already made to the shared lists before the
                // throw stay in place.
                temp = null;
                Debug.WriteLine(ee.ToString());
            }
            return temp;
        }
        /// <summary>
        /// 从本地数据库的项目表中读取数据
        /// </summary>
        public static void GetProjectListFromDataBasic()
        {
            // Every projectTable row is read and turned into a CompanyProject. The column indexes
            // used below follow the operateName order in InsertProjectInfo, from 0 for projectGuid
            // to 24 for GVPJson.
            string strCmd = "select * from projectTable";
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Search, strCommand = strCmd };
            SearchDataFunction(lo);     //进行数据库的搜索
            if (lo.list != null)
            {
                foreach (object[] temp in lo.list)
                {
                    // Rows with fewer than 25 columns are skipped, because indexes up to 24 are
                    // read.
                    if (temp.Length >= 25)
                    {
                        // The base object comes from the OtherInfoJson column. The column values
                        // below then overwrite the matching fields one by one.
                        CompanyProject companyProject = JsonConvert.DeserializeObject<CompanyProject>(temp[23].ToString());
                        companyProject.userId = Convert.ToInt64(temp[2]);
                        // An existing entry with the same guid, or with the same nonzero
                        // communityId, is removed so each project appears once. The new object is
                        // then appended at the end, not at the front.
                        if (CsConst.myCompanyProject.Where(p => p.CompanyProjectGuid.ToString() == temp[0].ToString() ||
                                (p.communityId != 0 && p.communityId.ToString() == temp[4].ToString())).Count() > 0)
                        {
                            CompanyProject inProject = CsConst.myCompanyProject.Where(p => p.CompanyProjectGuid.ToString() == temp[0].ToString() ||
                                (p.communityId != 0 && p.communityId.ToString() == temp[4].ToString())).FirstOrDefault();
                            CsConst.myCompanyProject.Remove(inProject);
                        }
                        CsConst.myCompanyProject.Add(companyProject);
                        Guid tmpGuid = Guid.NewGuid();
                        // Guid.TryParse sets its out value to Guid.Empty when the text does not
                        // parse, so an unparsable column gives Guid.Empty.
                        Guid.TryParse(temp[0].ToString(), out tmpGuid);
                        companyProject.CompanyProjectGuid = tmpGuid;
                        companyProject.myCompanyProjectTypeEnum = (CompanyProjectTypeEnum)Convert.ToInt32(temp[1]);
                        if (temp[3] != null) companyProject.communityCode = temp[3].ToString();
                        companyProject.communityId = Convert.ToInt64(temp[4]);
                        if (temp[5] != null) companyProject.communityName = temp[5].ToString();
                        if (temp[6] != null) companyProject.debugStatus = temp[6].ToString();
                        if (temp[7] != null) companyProject.protocolType = temp[7].ToString();
                        if (temp[8] != null) companyProject.projectType = temp[8].ToString();
                        companyProject.companyId = Convert.ToInt64(temp[9]);
                        if (temp[10] != null) companyProject.location.nationCode = temp[10].ToString();
                        if (temp[11] != null) companyProject.location.provinceCode = temp[11].ToString();
                        if (temp[12] != null) companyProject.location.cityCode = temp[12].ToString();
                        if (temp[13] != null) companyProject.location.nationName = temp[13].ToString();
                        if (temp[14] != null) companyProject.location.provinceName = temp[14].ToString();
                        if (temp[15] != null) companyProject.location.cityName = temp[15].ToString();
                        if (temp[16] != null) companyProject.address = temp[16].ToString();
                        // Times are stored as longs produced by GetTimestampLong, and
                        // ConvertToDateTime turns them back into DateTime values.
                        companyProject.LastAutoSaveTime = ConvertToDateTime(Convert.ToInt64(temp[17]));
                        companyProject.LastSysCloudTime = ConvertToDateTime(Convert.ToInt64(temp[18]));
                        companyProject.LastModifyTime = ConvertToDateTime(Convert.ToInt64(temp[19]));
                        companyProject.uploadDeviceTime = Convert.ToInt64(temp[20]);
                        companyProject.IsUploadCloud = Convert.ToBoolean(temp[21]);
                        if (temp[22] != null) companyProject.dataUploadSource = temp[22].ToString();
                        // The GVP list is replaced only when the GVPJson column holds a non-empty
                        // list. Otherwise the list from OtherInfoJson is kept.
                        List<GVP> gvpBasic = JsonConvert.DeserializeObject<List<GVP>>(temp[24].ToString());
                        if (gvpBasic != null && gvpBasic.Count > 0)
                        {
                            companyProject.GVPList.Clear();
                            foreach (GVP item in gvpBasic)
                                companyProject.GVPList.Add(item);
                        }
                        // The flag is set before loading houses, so a later GetCompanyProject call
                        // on this object takes the database path.
                        companyProject.isProjectExitInAccess = true;
                        LoadProjectStructListFromAccess(companyProject, companyProject.userId, false, true);   //载入该工程下户型列表
                    }
                }
            }
        }
        /// <summary>
        /// 将工程导入数据库(针对初始化从JSON文件中读取出来的工程)
        /// </summary>
        /// <param name="company"></param>
        public static void ImportDataToAccess(CompanyProject company, bool isNewAdd, bool isSetLoaded)
        {
            // For each house, its devices, templates and house row are inserted, in that order.
            // The project row is written last.
            foreach (ProjectStruct project in company.ProjectStructList)
            {
                InsertDeviceList(company, project, true);
                InsertTemplate(company, project, true);
                InsertHouse(company, project, isSetLoaded, true);
            }
            InsertProjectInfo(isNewAdd, company);
        }

        //存储当前工程的基本信息
        public static void InsertProjectInfo(bool isNewAdd, CompanyProject company)
        {
            // When isNewAdd is false, projectTable is searched by guid or communityId, and the row
            // is inserted only if that search returns nothing.
            GC.Collect();
            LocalDataOperate item = new LocalDataOperate();
            if (!isNewAdd)
            {
                string strSel = string.Format("select communityName from projectTable where projectGuid='{0}' or communityId='{1}'", company.CompanyProjectGuid.ToString(), company.communityId.ToString());
                item.strCommand = strSel;
                item.localDataOperateTypeTmp = LocalDataOperateType.Search;
                SearchDataFunction(item, false);
            }
            if (isNewAdd || (!isNewAdd && (item.list == null || item.list.Count <= 0)))   //说明没有在之前的数据表中找到该工程，需要新增进去
            {
                LocalDataOperate dbp = new LocalDataOperate();
                dbp.localDataOperateTypeTmp = LocalDataOperateType.Add;
                dbp.tableName = "projectTable";
                // These 25 column names, the 25 types below and the 25 values in operateObj must
                // stay in the same order. GetProjectListFromDataBasic reads the columns back by
                // these positions.
                dbp.operateName = new List<string>() { "projectGuid", "myCompanyProjectTypeEnum", "userId", "communityCode", "communityId", "communityName", "debugStatus",
                            "protocolType", "projectType", "companyId", "nationCode", "provinceCode", "cityCode", "nationName", "provinceName",
                            "cityName", "address", "LastAutoSaveTime", "LastSysCloudTime", "LastModifyTime", "uploadDeviceTime", "IsUploadCloud", "dataUploadSource", "OtherInfoJson", "GVPJson" };
                dbp.operateObjType = new List<CommonUserControl.DataModule.operateObjType>() { operateObjType.String, operateObjType.int32, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String,
                                                operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String,
                                                operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.Boolean, operateObjType.String, operateObjType.String, operateObjType.String };
                dbp.operateObj = new List<object[]>();
                JsonSerializerSettings jsonSetting = new JsonSerializerSettings();
                jsonSetting.NullValueHandling = NullValueHandling.Ignore;
                // The JSON made with this resolver and with null values skipped is stored in
                // OtherInfoJson. GetProjectListFromDataBasic deserializes it as the starting
                // object for each row.
                jsonSetting.ContractResolver = new LimitPropsContractResolver(new string[] { "ProjectStructList", "GVPList", "location", "projectGuid", "myCompanyProjectTypeEnum" ,
                "userId","communityCode","communityId","communityName","debugStatus","protocolType","companyId","address","LastAutoSaveTime","LastSysCloudTime","LastModifyTime",
                "uploadDeviceTime","IsUploadCloud","dataUploadSource"}, false);
                string strJsonSetting = JsonConvert.SerializeObject(company, Formatting.None, jsonSetting);
                string strJsonGVP = JsonConvert.SerializeObject(company.GVPList);
                // Ids, numbers and the three times are written as strings, the times through
                // GetTimestampLong. IsUploadCloud stays a bool to match its Boolean column type.
                dbp.operateObj.Add(new object[] { company.CompanyProjectGuid.ToString(), (int)company.myCompanyProjectTypeEnum, company.userId.ToString(),
                        company.communityCode,company.communityId.ToString(), company.communityName, company.debugStatus,company.protocolType,company.projectType,
                        company.companyId.ToString(),company.location.nationCode,company.location.provinceCode,company.location.cityCode,company.location.nationName,
                        company.location.provinceName,company.location.cityName,company.address,GetTimestampLong(company.LastAutoSaveTime).ToString(),
                        GetTimestampLong(company.LastSysCloudTime).ToString(),GetTimestampLong(company.LastModifyTime).ToString(), company.uploadDeviceTime.ToString(),
                        company.IsUploadCloud,company.dataUploadSource,strJsonSetting ,strJsonGVP});
                AddItemOperateToList(dbp, false, true);
                // Setting the flag makes later GetCompanyProject calls reload this project from
                // the database instead of from its file.
                company.isProjectExitInAccess = true;
            }
        }

        #endregion


        //删除数据

        #region 删除户型数据

        public static void DeleteProjectStruct(CompanyProject company, ProjectStruct project)
        {
            // Deletes one house row. The houseGuid column holds the house's ProjectGuid, and guid
            // text contains no quotes, so it is inserted directly.
            string strCmd = string.Format("delete from houseTable where projectGuid ='{0}' and houseGuid='{1}' ", company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        public static void DeleteProjectStruct(CompanyProject company)
        {
            // Deletes every house row of the project.
            string strCmd = string.Format("delete from houseTable where projectGuid ='{0}' ", company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        #endregion

        #region 删除设备

        public static void DeleteDeviceBasic(CompanyProject company, ProjectStruct project)
        {
            // Deletes every device row of one house, matched by project guid and house guid.
            string strCmd = string.Format("delete from deviceTable where projectGuid ='{0}' and houseGuid='{1}' ", company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        public static void DeleteDeviceBasic(CompanyProject company, ProjectStruct project, DeviceBasic device)
        {
            // Deletes a single device, matched by project, house and device guid together.
            string strCmd = string.Format("delete from deviceTable where projectGuid ='{0}' and houseGuid='{1}' and deviceGuid ='{2}' ", company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), device.DeviceGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        public static void DeleteDeviceBasic(CompanyProject company)
        {
            // Deletes every device row of the project, across all its houses.
            string strCmd = string.Format("delete from deviceTable where projectGuid ='{0}' ", company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        #endregion

        #region 删除模板

        public static void DeleteTemplate(CompanyProject company, ProjectStruct project, TargetTemplate template)
        {
            // Deletes one template of one house, matched by its FunctionGuid.
            string strCmd = string.Format("delete from targetTemplateTable where projectGuid ='{0}' and houseGuid='{1}' and FunctionGuid='{2}' ", company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), template.FunctionGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        public static void DeleteTemplate(CompanyProject company, ProjectStruct project)
        {
            // Deletes every template of one house.
            string strCmd = string.Format("delete from targetTemplateTable where projectGuid ='{0}' and houseGuid='{1}' ", company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        public static void DeleteTemplate(CompanyProject company)
        {
            // Deletes every template of the project.
            string strCmd = string.Format("delete from targetTemplateTable where projectGuid ='{0}' ", company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        #endregion

        #region 删除工程

        public static void DeleteCompanayProject(CompanyProject company)
        {
            // Deletes only the projectTable row. House, device and template rows need the separate
            // delete methods above.
            string strCmd = string.Format("delete from projectTable where projectGuid ='{0}' ", company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Delete, strCommand = strCmd };
            InsertItemOperateToList(lo);
        }
        #endregion

        #region 各类属性的修改
        public static void UpdateCompanyProjectTypeEnum(CompanyProject company)
        {
            // The enum is written as its integer value, without quotes.
            string strCmd = string.Format("update projectTable set myCompanyProjectTypeEnum = {0} where projectGuid ='{1}' ",
                (int)company.myCompanyProjectTypeEnum, company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-myCompanyProjectTypeEnum" };
            AddItemOperateToList(lo, false, true);
        }
        public static void UpdateCompanyProjectuserId(CompanyProject company)
        {
            // The update is keyed by projectGuid only. The label in strUpdateInfo names the
            // changed field for AddItemOperateToList.
            string strCmd = string.Format("update projectTable set userId = '{0}' where projectGuid ='{1}' ",
                company.userId.ToString(), company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-userId" };
            AddItemOperateToList(lo, false, true);
        }
        public static void UpdateCompanyProjectcommunityCode(CompanyProject company)
        {
            // Text fields map null to an empty string and double single quotes, so a value like
            // O'Neil is stored as written inside the quoted SQL literal.
            string strCmd = string.Format("update projectTable set communityCode = '{0}' where projectGuid ='{1}' ",
                company.communityCode == null ? "" : company.communityCode.Replace("'", "''"), company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-communityCode" };
            AddItemOperateToList(lo, false, true);
        }
        public static void UpdateCompanyProjectcommunityId(CompanyProject company)
        {
            // The numeric id is written as quoted text, in the same way InsertProjectInfo stores
            // it.
            string strCmd = string.Format("update projectTable set communityId = '{0}' where projectGuid ='{1}' ",
                company.communityId.ToString(), company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-communityCode" };
            AddItemOperateToList(lo, false, true);
        }
        public static void UpdateCompanyProjectcommunityName(CompanyProject company)
        {
            // The name is escaped the same way as communityCode, so quotes in community names
            // reach the table intact.
            string strCmd = string.Format("update projectTable set communityName = '{0}' where projectGuid ='{1}' ",
                company.communityName == null ? "" : company.communityName.Replace("'", "''"), company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-communityName" };
            AddItemOperateToList(lo, false, true);
        }
        public static void UpdateCompanyProjectdebugStatus(CompanyProject company)
        {
            // The debug status is stored as escaped text, with null written as an empty string.
            string strCmd = string.Format("update projectTable set debugStatus = '{0}' where projectGuid ='{1}' ",
                company.debugStatus == null ? "" : company.debugStatus.Replace("'", "''"), company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-debugStatus" };
            AddItemOperateToList(lo, false, true);
        }
        public static void UpdateCompanyProjectprotocolType(CompanyProject company)
        {
            // The protocol type is escaped the same way before it goes into the update.
            string strCmd = string.Format("update projectTable set protocolType = '{0}' where projectGuid ='{1}' ",
                company.protocolType == null ? "" : company.protocolType.Replace("'", "''"), company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-protocolType" };
            AddItemOperateToList(lo, false, true);
        }
        public static void UpdateCompanyProjectcompanyId(CompanyProject company)
        {
            // The company id is written as quoted text, matching the String type InsertProjectInfo
            // gives this column.
            string strCmd = string.Format("update projectTable set companyId = '{0}' where projectGuid ='{1}' ",
                company.companyId.ToString(), company.CompanyProjectGuid.ToString());
            LocalDataOperate lo = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCmd, strUpdateInfo = "CompanyProject-companyId" };
            AddItemOperateToList(lo, false, true);
        }
        #endregion
    }
}
