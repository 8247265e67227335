/*
 * Builds queued local database operations for a company project row in projectTable and its house
 * rows in houseTable. Each update method writes an UPDATE command, tags it with an strUpdateInfo
 * label and hands it to AddItemOperateToList. The command carries its values either as @-named
 * parameters, described by three parallel lists, or as text formatted straight into the command.
 * AddItemOperateToList appends the item to the shared LocalDataOperateList, after optionally
 * dropping queued entries with the same command text, so the order of calls sets the order of the
 * queue. No update is executed here. InsertHouse alone runs a query right away, through
 * SearchDataFunction, so it can skip houses already stored before it queues an insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Newtonsoft.Json;
using CommonUserControl;
using static CommonUserControl.DataModule;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 用来升级localSql中company的location数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectlocation(CompanyProject company)
        {
            // The project guid is formatted into the command text, while the new values go through
            // parameters. The text is therefore the same for every location update of one project
            // and differs between projects, which lets AddItemOperateToList drop a still-queued
            // location update of the same project.
            string strCommand = string.Format("update projectTable set nationCode = @nationCode,provinceCode = @provinceCode,cityCode = @cityCode,nationName = @nationName,provinceName = @provinceName,cityName = @cityName where projectGuid ='{0}' "
                      , company.CompanyProjectGuid.ToString());
            // operateName, operateObjType and each object[] in operateObj are parallel: the n-th
            // name, type and value describe one parameter, so all three must keep the same order
            // and length (six here). Null parts of location become empty strings.
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "nationCode", "provinceCode", "cityCode", "nationName", "provinceName", "cityName" },
                operateObjType = new List<operateObjType>() { operateObjType.String, operateObjType.String, operateObjType.String,
                    operateObjType.String, operateObjType.String, operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] {
                        company.location.nationCode == null ? "" : company.location.nationCode
                        , company.location.provinceCode == null ? "" : company.location.provinceCode
                        , company.location.cityCode == null ? "" : company.location.cityCode
                        , company.location.nationName == null ? "" : company.location.nationName
                        , company.location.provinceName == null ? "" : company.location.provinceName
                        , company.location.cityName == null ? "" : company.location.cityName }
                },
                strUpdateInfo = "CompanyProject-location"
            };
            // Default flags give the exact command-text check: an earlier queued location update
            // for this project is removed before this one is appended.
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中company的address数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectaddress(CompanyProject company)
        {
            // Same pattern as the location update: only the address is a parameter, so a pending
            // address update for this project is superseded, and a null address is stored as an
            // empty string.
            string strCommand = string.Format("update projectTable set address = @address where projectGuid ='{0}' "
                            , company.CompanyProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "address" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { company.address == null ? "" : company.address }
                },
                strUpdateInfo = "CompanyProject-address"
            };
            AddItemOperateToList(item);
        }
        /// <summary>
        /// 用来升级localSql中company的LastSysCloudTime数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectLastSysCloudTime(CompanyProject company)
        {
            // Both the value and the project guid are parameters here, so the command text is
            // identical for every project. The time is turned into a number by GetTimestampLong
            // and bound as its decimal string, matching the String parameter type.
            string strCommand = "update projectTable set LastSysCloudTime=@LastSysCloudTime where projectGuid=@projectGuid";
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "LastSysCloudTime", "projectGuid" },
                operateObjType = new List<operateObjType>() { operateObjType.String, operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] {  GetTimestampLong(company.LastSysCloudTime).ToString(), company.CompanyProjectGuid.ToString() }
                },
                strUpdateInfo = "CompanyProject-LastSysCloudTime"
            };
            // Both checks are off. Because the text does not vary by project, a command-text match
            // would remove queued updates for other projects. Each call is therefore simply
            // appended, and earlier pending values stay in the queue ahead of it.
            AddItemOperateToList(item, false, false);
        }

        /// <summary>
        /// 用来升级localSql中company的LastModifyTime数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectLastModifyTime(CompanyProject company)
        {
            // Same parameter layout and same append-only call as the LastSysCloudTime update,
            // applied to the LastModifyTime column.
            string strCommand = "update projectTable set LastModifyTime=@LastModifyTime where projectGuid=@projectGuid";
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "LastModifyTime", "projectGuid" },
                operateObjType = new List<operateObjType>() { operateObjType.String, operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] {  GetTimestampLong(company.LastModifyTime).ToString(), company.CompanyProjectGuid.ToString() }
                },
                strUpdateInfo = "CompanyProject-LastModifyTime"
            };
            AddItemOperateToList(item, false, false);
        }

        /// <summary>
        /// 用来升级localSql中company的uploadDeviceTime数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectuploadDeviceTime(CompanyProject company)
        {
            // The value and the guid are both formatted into the text. Two calls with the same
            // uploadDeviceTime produce identical commands, and only the later one stays queued. A
            // pending update with a different time has different text, so it is kept ahead of the
            // new one.
            string strCommand = string.Format("update projectTable set uploadDeviceTime = '{0}' where projectGuid ='{1}' "
                          , company.uploadDeviceTime.ToString()
                           , company.CompanyProjectGuid.ToString());
            // No parameter lists are set because this command carries no @-parameters.
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "CompanyProject-uploadDeviceTime" };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中company的IsUploadCloud数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectIsUploadCloud(CompanyProject company)
        {
            // IsUploadCloud is bound as a Boolean parameter and the guid as a String one. As with
            // the timestamp updates, the text is shared by all projects.
            string strCommand = "update projectTable set IsUploadCloud=@IsUploadCloud where projectGuid=@projectGuid";
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "IsUploadCloud", "projectGuid" },
                operateObjType = new List<operateObjType>() { operateObjType.Boolean, operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] {  company.IsUploadCloud, company.CompanyProjectGuid.ToString() }
                },
                strUpdateInfo = "CompanyProject-IsUploadCloud"
            };
            // Appended without any duplicate check, so updates for different projects do not
            // remove each other.
            AddItemOperateToList(item, false, false);
        }

        /// <summary>
        /// 用来升级localSql中company的dataUploadSource数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectdataUploadSource(CompanyProject company)
        {
            // Only dataUploadSource is a parameter; a null value is stored as an empty string.
            string strCommand = string.Format("update projectTable set dataUploadSource = @dataUploadSource where projectGuid ='{0}' "
                           , company.CompanyProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "dataUploadSource" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { company.dataUploadSource == null ? "" : company.dataUploadSource }
                },
                strUpdateInfo = "CompanyProject-dataUploadSource"
            };
            // Exact-text check: a pending dataUploadSource update for this project is replaced.
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中company的OtherInfoJson数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectOtherInfoJson(CompanyProject company)
        {
            // Runs a blocking full garbage collection on every call, so its cost is added to each
            // OtherInfoJson update.
            GC.Collect();
            Newtonsoft.Json.JsonSerializerSettings jsonSetting = new Newtonsoft.Json.JsonSerializerSettings();
            // Null-valued members are left out of the JSON, so a null property is absent rather
            // than written as null.
            jsonSetting.NullValueHandling = NullValueHandling.Ignore;
            // The resolver is given, with the flag false, the property names this file writes to
            // their own projectTable columns: location, address, the time fields, IsUploadCloud,
            // dataUploadSource and others. It also gets GVPList, which UpdateCompanyProjectGVP
            // stores in GVPJson, and ProjectStructList. LimitPropsContractResolver decides which
            // of these names end up in the JSON.
            jsonSetting.ContractResolver = new LimitPropsContractResolver(new string[] { "ProjectStructList", "GVPList", "location", "projectGuid", "myCompanyProjectTypeEnum", "userId", "communityCode", "communityId", "communityName",
                 "debugStatus", "protocolType", "companyId", "address", "LastAutoSaveTime", "LastSysCloudTime", "LastModifyTime", "uploadDeviceTime", "IsUploadCloud", "dataUploadSource" }, false);

            // Compact single-line JSON; this string is the only parameter value of the update
            // below.
            string strPoDataList = Newtonsoft.Json.JsonConvert.SerializeObject(company, formatting: Newtonsoft.Json.Formatting.None, jsonSetting);

            string strCommand = string.Format("update projectTable set OtherInfoJson = @OtherInfoJson where projectGuid ='{0}' "
                                   , company.CompanyProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "OtherInfoJson" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { strPoDataList }
                },
                strUpdateInfo = "CompanyProject-OtherInfoJson"
            };
            // A pending OtherInfoJson update for the same project has the same text and is
            // dropped, so only the newest snapshot stays queued.
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中company的GVPJson数据
        /// </summary>
        /// <param name="company"></param>
        public static void UpdateCompanyProjectGVP(CompanyProject company)
        {
            // Another full garbage collection per call.
            GC.Collect();
            // Serialized with default settings, unlike OtherInfoJson. Null members are written,
            // and a null GVPList yields the JSON text null.
            string strGVPDataList = Newtonsoft.Json.JsonConvert.SerializeObject(company.GVPList);

            string strCommand = string.Format("update projectTable set GVPJson = @GVPJson where projectGuid ='{0}' "
                                  , company.CompanyProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "GVPJson" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { strGVPDataList }
                },
                strUpdateInfo = "CompanyProject-GVPJson"
            };
            // The default exact-text check keeps only the newest GVP snapshot per project in the
            // queue.
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 插入数据到LocalDataOperateList列表
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isCheckUpdateInfo"></param>
        /// <param name="isCheckCommand"></param>
        private static void AddItemOperateToList(LocalDataOperate item, bool isCheckUpdateInfo = false, bool isCheckCommand = true)
        {
            // At most one removal mode runs. With isCheckUpdateInfo true, every queued entry with
            // the same strUpdateInfo label is removed, whatever its project or command. Otherwise,
            // when isCheckCommand is true, every queued entry with exactly the same command text
            // is removed. In every case the new item is appended afterwards.
            try
            {
                // Label mode takes precedence: when it is on, isCheckCommand is not looked at.
                if (isCheckUpdateInfo)
                {
                    // A null or empty label disables removal entirely in label mode.
                    if (item.strUpdateInfo != null && item.strUpdateInfo != "")
                    {
                        //倒着来删除数据
                        for (int k = LocalDataOperateList.Count - 1; k >= 0; k--)
                        {
                            // Walking from the end keeps the indices still to be visited valid
                            // after a removal shifts the tail of the list.
                            LocalDataOperate item2 = LocalDataOperateList[k];
                            if (item2 != null && item2.strUpdateInfo != null)
                            {
                                // Labels carry no guid. A new "ProjectStruct-homeId" item for
                                // house B would therefore remove a queued "ProjectStruct-homeId"
                                // item for house A in this mode.
                                if (item2.strUpdateInfo == item.strUpdateInfo)
                                {
                                    LocalDataOperateList.Remove(item2);//删除相同的一些项目
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (isCheckCommand)
                    {
                        // An item without command text is appended with no removal. InsertHouse's
                        // item is built without strCommand.
                        if (item.strCommand != null && item.strCommand != "")
                        {
                            //倒着来删除数据
                            for (int k = LocalDataOperateList.Count - 1; k >= 0; k--)
                            {
                                LocalDataOperate item2 = LocalDataOperateList[k];
                                if (item2 != null && item2.strCommand != null)
                                {
                                    // Exact string comparison. Guids in the text make the match
                                    // per project or house, and values formatted into the text
                                    // make it per value as well.
                                    if (item2.strCommand == item.strCommand)
                                    {
                                        LocalDataOperateList.Remove(item2);//删除相同的一些项目
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception error)
            {
                // Failures while scanning are only written to debug output; they do not stop the
                // append below.
                Debug.WriteLine(error.ToString());
            }
            // The item always goes to the end, after every entry already queued.
            LocalDataOperateList.Add(item);
        }

        /// <summary>
        /// Puts item at the head of the queue instead of the tail. Unlike AddItemOperateToList, it
        /// removes at most one earlier entry with the same command text, the one nearest the end.
        /// It compares without a null check, so two items with null strCommand count as a match.
        /// </summary>
        private static void InsertItemOperateToList(LocalDataOperate item)
        {
            try
            {
                //倒着来删除数据
                for (int k = LocalDataOperateList.Count - 1; k >= 0; k--)
                {
                    LocalDataOperate item2 = LocalDataOperateList[k];
                    if (item2 != null && item2.strCommand == item.strCommand)
                    {
                        LocalDataOperateList.Remove(item2);//删除相同的一些项目
                        // Stops at the first match found from the end; older duplicates closer to
                        // the head remain.
                        break;
                    }
                }
            }
            catch (Exception error)
            {
                Debug.WriteLine(error.ToString());
            }
            // Index 0 places the item before every entry already queued.
            LocalDataOperateList.Insert(0, item);
        }


        /// <summary>
        /// 下面部分是用来升级localSql数据库的
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        /// <param name="isSetLoaded"></param>
        /// <param name="isCheckExit"></param>
        public static void InsertHouse(CompanyProject company, ProjectStruct project, bool isSetLoaded, bool isCheckExit = true)
        {
            // Runs a full garbage collection on every call.
            GC.Collect();
            // projectList holds at most this one project. It is added when no existence check is
            // asked for, or when the check finds no row.
            List<ProjectStruct> projectList = new List<ProjectStruct>();
            if (isCheckExit)
            {
                // Looks up the houseTable row by both the company project guid and this house's
                // guid.
                string strCommandTmp = string.Format("select houseGuid from houseTable where projectGuid='{0}' and houseGuid='{1}'", company.CompanyProjectGuid.ToString(),
                    project.ProjectGuid.ToString());
                LocalDataOperate itemTmp = new LocalDataOperate();
                itemTmp.strCommand = strCommandTmp;
                itemTmp.localDataOperateTypeTmp = LocalDataOperateType.Search;
                //不需要推送到LocalDataOperateListEvevt上
                SearchDataFunction(itemTmp, false);
                // A null list and an empty list both mean no row was found. Any found row means
                // the house is skipped and nothing is queued.
                if (itemTmp.list == null || itemTmp.list.Count <= 0)//如果没有找到才加入到需要插入的列表中
                {
                    projectList.Add(project);
                }
            }
            else
            {
                projectList.Add(project);
            }

            if (projectList.Count > 0)
            {
                //操作localSql数据库
                LocalDataOperate item = new LocalDataOperate();
                item.localDataOperateTypeTmp = LocalDataOperateType.Insert;//插入操作
                // This insert sets tableName rather than strCommand, and AddItemOperateToList
                // skips its command-text removal when strCommand is null or empty.
                item.tableName = "houseTable";//需要插入的表名
                // There are 21 column names; operateObjType and every operateObj row below must
                // list 21 entries in the same order. Some JSON columns hold differently named
                // data: floorAndRoomJson gets myBuildingList, onePortLinkJson gets
                // GateWayCommonForMQTTGateway, and DeviceChildNode gets DeviceChildNodeList.
                item.operateName = new List<string>() { "projectGuid", "houseGuid", "ProjectName", "myProjectTypeEnum", "isBindGateway", "BindGatewayMac",
                 "homeId", "houseId", "localSecret", "configUrl", "debugStatus", "buildNo", "unitNo","floorNo","houseNo","OtherInfoJson","floorAndRoomJson","onePortLinkJson",
                 "DeviceChildNode","isLoadedFromLocal","userId"};
                // myProjectTypeEnum and debugStatus are Int, isBindGateway and isLoadedFromLocal
                // are Boolean, and the other 17 are String.
                item.operateObjType = new List<operateObjType>() { operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.Int,
                 operateObjType.Boolean, operateObjType.String, operateObjType.String, operateObjType.String,
                  operateObjType.String, operateObjType.String, operateObjType.Int, operateObjType.String, operateObjType.String,
                   operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String,
                 operateObjType.String, operateObjType.Boolean, operateObjType.String};

                item.operateObj = new List<object[]>();
                // One row per entry of projectList. The values are read from project, which is the
                // only object projectList can hold.
                foreach (ProjectStruct project1 in projectList)
                {
                    // Joins the MAC entries with semicolons and no trailing separator. [A, B, C]
                    // gives "A;B;C", a single entry gives itself, and a null or empty list gives
                    // an empty string.
                    string strBindGatewayMac = "";
                    if (project.BindGatewayMac != null)
                    {
                        for (int k = 0; k < project.BindGatewayMac.Count; k++)
                        {
                            strBindGatewayMac = strBindGatewayMac + project.BindGatewayMac[k];
                            if (k != project.BindGatewayMac.Count - 1) strBindGatewayMac += ";";
                        }
                    }

                    Newtonsoft.Json.JsonSerializerSettings jsonSetting = new Newtonsoft.Json.JsonSerializerSettings();
                    jsonSetting.NullValueHandling = NullValueHandling.Ignore;
                    // Same twenty property names, in a different order, as in
                    // UpdateProjectStructdeOtherInfoJson. Nulls are omitted here too.
                    jsonSetting.ContractResolver = new LimitPropsContractResolver(new string[] {"myDeviceList", "ProjectGuid", "ProjectName", "myProjectTypeEnum", "isBindGateway","BindGatewayMac",
                 "homeId", "houseId", "localSecret", "configUrl", "debugStatus", "buildNo", "unitNo","floorNo","houseNo","myBuildingList","GateWayCommonForMQTTGateway",
                 "DeviceChildNodeList","myTargetTemplate","userId"}, false);

                    string strPoDataList = Newtonsoft.Json.JsonConvert.SerializeObject(project, formatting: Newtonsoft.Json.Formatting.None, jsonSetting);
                    // These three use default settings, so null members are written and a null
                    // value becomes the text null.
                    string strBuildingList = Newtonsoft.Json.JsonConvert.SerializeObject(project.myBuildingList);
                    string strGateWayCommonForMQTTGateway = Newtonsoft.Json.JsonConvert.SerializeObject(project.GateWayCommonForMQTTGateway);
                    string strDeviceChildNode = Newtonsoft.Json.JsonConvert.SerializeObject(project.DeviceChildNodeList);
                    // The enum is stored as its int value, homeId, houseId and userId as their
                    // ToString text, and isSetLoaded from the caller fills isLoadedFromLocal.
                    // Unlike the update methods, null strings such as ProjectName or localSecret
                    // are passed as they are, not turned into empty strings.
                    item.operateObj.Add(new object[]{company.CompanyProjectGuid.ToString(),
                         project.ProjectGuid.ToString(), project.ProjectName, (int)project.myProjectTypeEnum, project.isBindGateway,
                         strBindGatewayMac, project.homeId.ToString(), project.houseId.ToString(), project.localSecret,
                          project.configUrl, project.debugStatus, project.buildNo, project.unitNo,project.floorNo,project.houseNo,strPoDataList,
                          strBuildingList,strGateWayCommonForMQTTGateway,strDeviceChildNode,isSetLoaded,project.userId.ToString()});
                }
                // Default flags; the insert is appended behind everything already queued.
                AddItemOperateToList(item);
            }
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的ProjectName数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructProjectName(CompanyProject company, ProjectStruct project)
        {
            // House updates put both guids into the text, so the exact-text check keeps at most
            // one pending ProjectName update per house. A null name is stored as an empty string.
            string strCommand = string.Format("update houseTable set ProjectName = @ProjectName where projectGuid ='{0}' and houseGuid='{1}' "
                , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "ProjectName" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { project.ProjectName == null ? "" : project.ProjectName.ToString() }
                },
                strUpdateInfo = "ProjectStruct-ProjectName"
            };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的myProjectTypeEnum数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructmyProjectTypeEnum(CompanyProject company, ProjectStruct project)
        {
            // The enum is formatted unquoted as its int; for example, an int value of 2 gives
            // "myProjectTypeEnum = 2" in the text.
            string strCommand = string.Format("update houseTable set myProjectTypeEnum = {0} where projectGuid ='{1}' and houseGuid='{2}' "
                , (int)project.myProjectTypeEnum
                 , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            // No parameter lists; a pending item is replaced only when it carries the same type
            // value.
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "ProjectStruct-myProjectTypeEnum" };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的isBindGateway数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStrucisBindGateway(CompanyProject company, ProjectStruct project)
        {
            // All three values are parameters, so the text is the same for every house.
            string strCommand = "update houseTable set isBindGateway=@isBindGateway where projectGuid=@projectGuid and houseGuid=@houseGuid";
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "isBindGateway", "projectGuid", "houseGuid" },
                operateObjType = new List<operateObjType>() { operateObjType.Boolean, operateObjType.String, operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] {  project.isBindGateway, company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString() }
                },
                strUpdateInfo = "ProjectStruct-isBindGateway"
            };
            // Appended without deduplication, so updates for different houses do not remove each
            // other.
            AddItemOperateToList(item, false, false);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的BindGatewayMac数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStrucisBindGatewayMac(CompanyProject company, ProjectStruct project)
        {
            // Same semicolon join as InsertHouse; the joined string is then quoted inside the
            // command text.
            string strBindGatewayMac = "";
            if (project.BindGatewayMac != null)
            {
                for (int k = 0; k < project.BindGatewayMac.Count; k++)
                {
                    strBindGatewayMac = strBindGatewayMac + project.BindGatewayMac[k];
                    if (k != project.BindGatewayMac.Count - 1) strBindGatewayMac += ";";
                }
            }
            string strCommand = string.Format("update houseTable set BindGatewayMac = '{0}' where projectGuid ='{1}' and houseGuid='{2}' "
                         , strBindGatewayMac
                          , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "ProjectStruct-BindGatewayMac" };
            // A pending BindGatewayMac update for this house is removed only when the new joined
            // string is identical.
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的homeId数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructhomeId(CompanyProject company, ProjectStruct project)
        {
            // homeId goes into the text as a quoted literal via ToString, so duplicates are
            // detected per house and per value.
            string strCommand = string.Format("update houseTable set homeId = '{0}' where projectGuid ='{1}' and houseGuid='{2}' "
                         , project.homeId.ToString()
                          , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "ProjectStruct-homeId" };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的houseId数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructhouseId(CompanyProject company, ProjectStruct project)
        {
            // Same literal-in-text pattern for houseId.
            string strCommand = string.Format("update houseTable set houseId = '{0}' where projectGuid ='{1}' and houseGuid='{2}' "
                        , project.houseId.ToString()
                         , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "ProjectStruct-houseId" };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的localSecret数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructlocalSecret(CompanyProject company, ProjectStruct project)
        {
            // The value is a parameter and the guids are in the text, so a pending localSecret
            // update for this house is replaced. Null is stored as an empty string.
            string strCommand = string.Format("update houseTable set localSecret = @localSecret where projectGuid ='{0}' and houseGuid='{1}' "
                            , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "localSecret" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { project.localSecret == null ? "" : project.localSecret.ToString() }
                },
                strUpdateInfo = "ProjectStruct-localSecret"
            };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的configUrl数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructconfigUrl(CompanyProject company, ProjectStruct project)
        {
            // Same parameter pattern for configUrl, with null stored as an empty string.
            string strCommand = string.Format("update houseTable set configUrl = @configUrl where projectGuid ='{0}' and houseGuid='{1}' "
                              , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "configUrl" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { project.configUrl == null ? "" : project.configUrl.ToString() }
                },
                strUpdateInfo = "ProjectStruct-configUrl"
            };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的数据从本地中加载
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructisLoadedFromLocal(CompanyProject company, ProjectStruct project)
        {
            // The bool is formatted with bool.ToString, so the text reads isLoadedFromLocal = True
            // or = False. The value comes from isLoadedFileFromLocal, while InsertHouse fills the
            // same column from its isSetLoaded argument.
            string strCommand = string.Format("update houseTable set isLoadedFromLocal = {0} where projectGuid ='{1}' and houseGuid='{2}' "
                             , project.isLoadedFileFromLocal
                              , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "ProjectStruct-isLoadedFromLocal" };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的debugStatus数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructdebugStatus(CompanyProject company, ProjectStruct project)
        {
            // debugStatus is written unquoted through its ToString; InsertHouse binds the same
            // column as Int.
            string strCommand = string.Format("update houseTable set debugStatus = {0} where projectGuid ='{1}' and houseGuid='{2}' "
                        , project.debugStatus
                         , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "ProjectStruct-debugStatus" };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的buildNo数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructdebuildNo(CompanyProject company, ProjectStruct project)
        {
            // buildNo, and likewise unitNo, floorNo and houseNo below, are parameters with the
            // guids in the text. A pending update of the same field for this house is replaced,
            // and null is stored as an empty string.
            string strCommand = string.Format("update houseTable set buildNo = @buildNo where projectGuid ='{0}' and houseGuid='{1}' "
                             , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "buildNo" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { project.buildNo == null ? "" : project.buildNo.ToString() }
                },
                strUpdateInfo = "ProjectStruct-buildNo"
            };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的unitNo数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructdeunitNo(CompanyProject company, ProjectStruct project)
        {
            string strCommand = string.Format("update houseTable set unitNo = @unitNo where projectGuid ='{0}' and houseGuid='{1}' "
                              , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "unitNo" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { project.unitNo == null ? "" : project.unitNo.ToString() }
                },
                strUpdateInfo = "ProjectStruct-unitNo"
            };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的floorNo数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructdefloorNo(CompanyProject company, ProjectStruct project)
        {
            string strCommand = string.Format("update houseTable set floorNo = @floorNo where projectGuid ='{0}' and houseGuid='{1}' "
                              , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "floorNo" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { project.floorNo == null ? "" : project.floorNo.ToString() }
                },
                strUpdateInfo = "ProjectStruct-floorNo"
            };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的houseNo数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructdehouseNo(CompanyProject company, ProjectStruct project)
        {
            string strCommand = string.Format("update houseTable set houseNo = @houseNo where projectGuid ='{0}' and houseGuid='{1}' "
                          , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "houseNo" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { project.houseNo == null ? "" : project.houseNo.ToString() }
                },
                strUpdateInfo = "ProjectStruct-houseNo"
            };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的userId数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructuserId(CompanyProject company, ProjectStruct project)
        {
            // userId goes in as a quoted ToString literal, the same text InsertHouse binds for
            // this column.
            string strCommand = string.Format("update houseTable set userId = '{0}' where projectGuid ='{1}' and houseGuid='{2}' "
                         , project.userId.ToString()
                          , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate item = new LocalDataOperate() { localDataOperateTypeTmp = LocalDataOperateType.Update, strCommand = strCommand, strUpdateInfo = "ProjectStruct-userId" };
            AddItemOperateToList(item);
        }

        /// <summary>
        /// 用来升级localSql中ProjectStruct的OtherInfoJson数据
        /// </summary>
        /// <param name="company"></param>
        /// <param name="project"></param>
        public static void UpdateProjectStructdeOtherInfoJson(CompanyProject company, ProjectStruct project)
        {
            // Full garbage collection on every call, as in the other JSON updates.
            GC.Collect();

            // Errors in this cleanup are swallowed without logging, and the new item is queued
            // anyway.
            try
            {
                // Selects pending OtherInfoJson updates for this house by label plus the house
                // guid appearing anywhere in the command text. This also catches entries whose
                // company guid part differs, which the exact-text check in AddItemOperateToList
                // would miss.
                List<LocalDataOperate> itemList11 = LocalDataOperateList.Where(p =>
                    p != null && p.strCommand != null && p.strUpdateInfo != null && p.strUpdateInfo == "ProjectStruct-OtherInfoJson" && p.strCommand.Contains(project.ProjectGuid.ToString())).ToList();
                if (itemList11.Count > 0)
                {
                    foreach (LocalDataOperate item in itemList11)
                    {
                        // Removing from LocalDataOperateList here is allowed because the loop
                        // walks the ToList copy, not the list itself.
                        LocalDataOperateList.Remove(item);
                    }
                }
            }
            catch
            {
            }

            Newtonsoft.Json.JsonSerializerSettings jsonSetting = new Newtonsoft.Json.JsonSerializerSettings();
            jsonSetting.NullValueHandling = NullValueHandling.Ignore;
            jsonSetting.ContractResolver = new LimitPropsContractResolver(new string[] {"myDeviceList", "ProjectGuid", "ProjectName", "myProjectTypeEnum", "isBindGateway","BindGatewayMac",
                 "homeId", "houseId", "localSecret", "configUrl", "debugStatus", "buildNo", "unitNo","floorNo","houseNo","myBuildingList","userId","GateWayCommonForMQTTGateway",
                 "DeviceChildNodeList","myTargetTemplate"}, false);

            // Compact JSON with null members omitted; it becomes the single OtherInfoJson
            // parameter value.
            string strPoDataList = Newtonsoft.Json.JsonConvert.SerializeObject(project, formatting: Newtonsoft.Json.Formatting.None, jsonSetting);

            string strCommand = string.Format("update houseTable set OtherInfoJson = @OtherInfoJson where projectGuid ='{0}' and houseGuid='{1}' "
                         , company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            LocalDataOperate itemNew = new LocalDataOperate()
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = strCommand,
                operateName = new List<string>() { "OtherInfoJson" },
                operateObjType = new List<operateObjType>() { operateObjType.String },
                operateObj = new List<object[]>()
                {
                    new object[] { strPoDataList }
                },
                strUpdateInfo = "ProjectStruct-OtherInfoJson"
            };
            // The default exact-text check also runs, after the label-based removal above.
            AddItemOperateToList(itemNew);
        }
    }
}
