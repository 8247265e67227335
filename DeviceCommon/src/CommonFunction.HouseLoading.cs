/*
 * Stores house records (ProjectStruct) in the local SQLite tables houseTable, targetTemplateTable
 * and deviceTable, and reads them back. The write methods serialize a house's collections,
 * templates or devices to JSON and wrap each write in a LocalDataOperate; device JSON is
 * compressed first. They hand the operation to AddItemOperateToList instead of running it. The
 * load methods query through DataModule.SearchDataFunction, copy row columns onto ProjectStruct
 * objects, add new houses to company.ProjectStructList and mirror them into CsConst.myProjectList.
 * Template loading for a house depends on the isLoadedFileFromLocal flag, which the house loaders
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DeviceCommon.ProjectCommon;

using myCustonForm;

using Newtonsoft.Json;

using System.Diagnostics;
using Shared;
using static CommonUserControl.DataModule;
using CommonUserControl;
using System.Runtime.InteropServices;

namespace DeviceCommon
{
    public partial class CommonFunction
    {

        #region 20220530 局部更新表
        /// <summary>
        /// Queues a rewrite of houseTable.floorAndRoomJson with the serialized myBuildingList of
        /// one house. The row is selected by company guid (projectGuid column) and house guid
        /// (houseGuid column).
        /// </summary>
        public static void UpdateProjectStructdefloorAndRoomJson(CompanyProject company, ProjectStruct project)
        {

            // A full collection is forced on every call. It does not change the data written.
            GC.Collect();
            // Any exception while scanning or pruning the pending list is swallowed by the empty
            // catch below, and the new update is still queued.
            try
            {
                // Pending floor/room updates for this house are dropped first, so only the newest
                // JSON is written. The match is on the house guid inside the SQL text.
                var listLocalDataOperateTmp =
                CommonUserControl.DataModule.LocalDataOperateList.Where(p => p != null && p.strCommand != null
&& p.strUpdateInfo != null
&& p.strUpdateInfo == "ProjectStruct-floorAndRoomJson"

&& p.strCommand.Contains(project.ProjectGuid.ToString())).ToList();
                if (listLocalDataOperateTmp.Count > 0)
                {
                    foreach (var dataOperateTmptmp in listLocalDataOperateTmp)
                    {
                        // The loop walks a ToList snapshot, so removing from LocalDataOperateList
                        // inside it does not disturb the enumeration.
                        CommonUserControl.DataModule.LocalDataOperateList.Remove(dataOperateTmptmp);
                    }

                }
            }
            catch
            {

            }
            //将集合序列化为JSON字符串           
            var floorAndRoomJson = Newtonsoft.Json.JsonConvert.SerializeObject(project.myBuildingList);
            //这里执行sqlite语句——每次都要生成update语句，来更新数据
            var sqlCommand = string.Format("update houseTable set floorAndRoomJson = '{0}' where projectGuid ='{1}' and houseGuid='{2}' ", floorAndRoomJson.Replace("'", "''"), company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            // The strUpdateInfo text must stay identical to the string matched in the purge above;
            // otherwise stale floor/room updates for this house would no longer be dropped.
            var localDataUpdateFloorAndRoomJson = new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = sqlCommand,
                strUpdateInfo = "ProjectStruct-floorAndRoomJson",
            };

            // This is queued, not run at once. The write happens when the queue is flushed.
            AddItemOperateToList(localDataUpdateFloorAndRoomJson);
        }
        /// <summary>
        /// This writes the MQTT gateway JSON into the house row. Unlike the floor/room update,
        /// earlier queued updates are not removed first.
        /// </summary>
        public static void UpdateProjectStructdeonePortLinkJson(CompanyProject company, ProjectStruct project)
        {

            // Like the floor/room update, this serializes one collection into a single-quoted SQL
            // literal, doubling every ' in the JSON.
            GC.Collect();
            //将集合序列化为JSON字符串
            var onePortLinkJson = Newtonsoft.Json.JsonConvert.SerializeObject(project.GateWayCommonForMQTTGateway);
            //这里执行sqlite语句——每次都要生成update语句，来更新数据
            var sqlCommand = string.Format("update houseTable set onePortLinkJson = '{0}' where projectGuid ='{1}' and houseGuid='{2}' ", onePortLinkJson.Replace("'", "''"), company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            // The tag differs from "ProjectStruct-floorAndRoomJson", so the purge in the
            // floor/room update never removes these entries.
            var localDataUpdateFloorAndRoomJson = new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = sqlCommand,
                strUpdateInfo = "ProjectStruct-onePortLinkJson",
            };

            AddItemOperateToList(localDataUpdateFloorAndRoomJson);
        }

        /// <summary>
        /// This writes the child-node list into the house row, built the same way as the gateway
        /// update.
        /// </summary>
        public static void UpdateProjectStructdeDeviceChildNode(CompanyProject company, ProjectStruct project)
        {

            // The serialized value is DeviceChildNodeList, written into the DeviceChildNode column
            // of the same house row.
            GC.Collect();
            //将集合序列化为JSON字符串
            var onePortLinkJson = Newtonsoft.Json.JsonConvert.SerializeObject(project.DeviceChildNodeList);
            //这里执行sqlite语句——每次都要生成update语句，来更新数据
            var sqlCommand = string.Format("update houseTable set DeviceChildNode = '{0}' where projectGuid ='{1}' and houseGuid='{2}' ", onePortLinkJson.Replace("'", "''"), company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            // Quote doubling keeps the literal intact. JSON holding a'b is embedded as a''b, and
            // SQLite stores it back as a'b.
            var localDataUpdateFloorAndRoomJson = new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = sqlCommand,
                strUpdateInfo = "ProjectStruct-DeviceChildNode",
            };

            AddItemOperateToList(localDataUpdateFloorAndRoomJson);
        }


        /// <summary>
        ///  //20210717
        ///  SQLite 模版新增
        /// </summary>
        /// <param name="project"></param>
        /// <param name="template"></param>
        //20210717  SQLite 专用
        public static void InsertTemplate(CompanyProject company, ProjectStruct project, TargetTemplate template)
        {

            // This wraps one template in a list so it shares the insert layout of the project-wide
            // overload. No existence check is made, so calling it twice inserts two rows.
            List<TargetTemplate> list = new List<TargetTemplate>
            {
                template
            };

            //将设备集合信息写入本地文件
            if (list.Count > 0)
            {
                // This is a column-wise insert. operateName gives the column order, operateObjType
                // gives one type per column, and each operateObj entry is one row in that same
                // order.
                var data = new LocalDataOperate();
                data.localDataOperateTypeTmp = LocalDataOperateType.Insert;
                data.tableName = "targetTemplateTable";
                // projectGuid holds the company guid and houseGuid holds the project (house) guid,
                // matching the update and select statements elsewhere.
                data.operateName = new List<string> { "projectGuid", "houseGuid", "functionGuid", "targetTemplateJson" };
                data.operateObjType =
                new List<operateObjType> {
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                    };
                data.operateObj = new List<object[]>();
                foreach (var item in list)
                {

                    // The empty guid is replaced before serializing, so the stored JSON and the
                    // functionGuid column agree.
                    if (item.FunctionGuid == Guid.Empty) item.FunctionGuid = Guid.NewGuid();

                    // The guid is assigned on the caller's template object itself, so the caller
                    // sees the new FunctionGuid after the call.
                    data.operateObj.Add(new string[] { company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), item.FunctionGuid.ToString(), JsonConvert.SerializeObject(item) });

                }
                // All selected rows travel in one queued operation.
                AddItemOperateToList(data);

            }

        }
        /// <summary>
        /// Inserts every template of the project. With isCheckExit, templates whose guid already
        /// has a row are skipped. Templates with an empty guid get a new one and are always
        /// inserted.
        /// </summary>
        public static void InsertTemplate(CompanyProject company, ProjectStruct project, bool isCheckExit = true)
        {
            //循环检查设备guid，防止同一guid的设备重复插入
            List<TargetTemplate> list = new List<TargetTemplate>();
            // Templates are changed in place, so any guid assigned here stays on the objects in
            // project.myTargetTemplate.
            foreach (var item in project.myTargetTemplate)
            {
                if (isCheckExit)
                {
                    if (item.FunctionGuid != Guid.Empty)
                    {
                        // One lookup is run per template with a non-empty guid. SearchDataFunction
                        // fills data.list, and any returned row means the template is already
                        // stored.
                        var strcommand = string.Format("select FunctionGuid from targetTemplateTable where projectGuid='{0}' and houseGuid='{1}' and functionGuid='{2}'",
                            company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), item.FunctionGuid.ToString());
                        var data = new LocalDataOperate { strCommand = strcommand, localDataOperateTypeTmp = LocalDataOperateType.SearchList };
                        CommonUserControl.DataModule.SearchDataFunction(data);
                        //不在重复受控设备列表中
                        if (data.list == null || data.list.Count == 0)
                        {
                            list.Add(item);
                        }
                    }
                    else
                    {
                        // A fresh guid cannot match a stored row, so no lookup is made for it.
                        item.FunctionGuid = Guid.NewGuid();
                        list.Add(item);
                    }

                }
                else
                {
                    // With isCheckExit false, every template is queued, including ones that
                    // already have a row.
                    if (item.FunctionGuid == Guid.Empty) item.FunctionGuid = Guid.NewGuid();
                    list.Add(item);

                }

            }

            //将设备集合信息写入本地文件
            if (list.Count > 0)
            {
                // The layout matches the single-template overload, so both write identical
                // columns.
                var data = new LocalDataOperate();
                data.localDataOperateTypeTmp = LocalDataOperateType.Insert;
                data.tableName = "targetTemplateTable";
                data.operateName = new List<string> { "projectGuid", "houseGuid", "functionGuid", "targetTemplateJson" };
                data.operateObjType =
                new List<operateObjType> {
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                    };
                data.operateObj = new List<object[]>();
                foreach (var item in list)
                {

                    // This has no effect after the loop above, because every queued template
                    // already has a non-empty guid.
                    if (item.FunctionGuid == Guid.Empty) item.FunctionGuid = Guid.NewGuid();

                    data.operateObj.Add(new string[] { company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), item.FunctionGuid.ToString(), JsonConvert.SerializeObject(item) });

                }
                // An empty selection queues nothing, because the block above is skipped.
                AddItemOperateToList(data);

            }

        }


        // 20210716 sqlite更新特定模版数据
        public static void UpdateProjectStructdeTargetTemplate(CompanyProject company, ProjectStruct project, TargetTemplate template)
        {
            // The update is keyed by function, house and company guid, so each template has its
            // own strUpdateInfo. The true flag passed to AddItemOperateToList goes with that key.
            GC.Collect();
            #region sentence
            //将集合序列化为JSON字符串
            var targetTemplateJson = Newtonsoft.Json.JsonConvert.SerializeObject(template);
            //这里执行sqlite语句——每次都要生成update语句，来更新数据
            var sqlCommand = string.Format("update targetTemplateTable set targetTemplateJson = '{0}' where projectGuid ='{1}' and houseGuid='{2}' and FunctionGuid='{3}'",
                targetTemplateJson.Replace("'", "''"), company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(),template.FunctionGuid.ToString());


            // 20210717
            var localDataUpdateTemplate = new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = sqlCommand,
                strUpdateInfo = "ProjectStruct-TargetTemplate"+template.FunctionGuid.ToString()+"-"+ project.ProjectGuid.ToString().ToString() + company.CompanyProjectGuid.ToString(),

            };
            #endregion

            // For template A in house H of company C, the tag is "ProjectStruct-TargetTemplate" +
            // A + "-" + H + C, so updates to different templates never share a tag. A template
            // still holding Guid.Empty matches no row written by InsertTemplate, because both
            // overloads replace the empty guid before inserting.
            AddItemOperateToList(localDataUpdateTemplate,true);

        }


        /// <summary>
        /// 20210518
        /// SQLite 插入设备信息
        /// </summary>
        /// <param name="project"></param>
        /// <param name="device"></param>
        /// <param name="isCheckExit"></param>
        /// <returns></returns>
        public static void InsertDeviceList(CompanyProject company, ProjectStruct project, DeviceBasic device, bool isCheckExit)
        {
            #region ==20210719

            // The existence check uses the incoming guid. An empty guid is looked up as-is and
            // then replaced below.
            var strcommand = string.Format("select deviceGuid from deviceTable where projectGuid='{0}' and houseGuid='{1}' and deviceGuid='{2}'",
                            company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), device.DeviceGuid.ToString());
            // The lookup is keyed by company, house and device guid. A returned row makes the
            // method queue nothing at all.
            var data = new LocalDataOperate { strCommand = strcommand, localDataOperateTypeTmp = LocalDataOperateType.SearchList };
            // SearchDataFunction runs the select and puts the rows in data.list before the check
            // below.
            CommonUserControl.DataModule.SearchDataFunction(data);
            //不在重复受控设备列表中
            if (data.list == null || data.list.Count == 0)
            {
                //guid为空，或者重复，生成新的guid
                if (device.DeviceGuid == Guid.Empty || project.myDeviceList.Where(p => !p.Equals(device) && p.DeviceGuid == device.DeviceGuid).Count() > 0)
                {//guid为空，生成新的guid
                    // A new guid is given when the guid is empty or another device object in
                    // myDeviceList already uses it. For example, if devices X and Y both carry G
                    // and X is passed in, X gets a new guid and is stored under it, not under G.
                    device.DeviceGuid = Guid.NewGuid();//生成唯一的guid，给设备
                }
                List<DeviceBasic> list = new List<DeviceBasic>
                {
                    device
                };

                #region 20220601 json压缩

                // jsonObj holds the compressed text of one device at a time.
                string jsonObj;

                //将设备集合信息写入本地文件
                if (list.Count > 0)
                {
                    // The column order is projectGuid, houseGuid, deviceGuid, deviceJson, and each
                    // row array below follows it.
                    var data1 = new LocalDataOperate();
                    data1.localDataOperateTypeTmp = LocalDataOperateType.Insert;
                    data1.tableName = "deviceTable";
                    data1.operateName = new List<string> { "projectGuid", "houseGuid", "deviceGuid", "deviceJson" };
                    data1.operateObjType =
                    new List<operateObjType> {
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                        };
                    data1.operateObj = new List<object[]>();
                    foreach (var item in list)
                    {

                        // Serialization happens after any guid change, so the JSON and the
                        // deviceGuid column agree.
                        jsonObj = Newtonsoft.Json.JsonConvert.SerializeObject(item);
                        // Device JSON is stored compressed. Readers must decompress deviceJson,
                        // unlike the template and house JSON, which is stored plain.
                        jsonObj = Compress(jsonObj);
                        data1.operateObj.Add(new string[] { company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), item.DeviceGuid.ToString(), jsonObj });

                        // The compressed string is already in the row array, so clearing the local
                        // only drops this reference to it.
                        jsonObj = string.Empty;
                    }
                    // Only a device that passed the lookup reaches the queue.
                    AddItemOperateToList(data1);

                }
                #endregion
            }

            #endregion

        }

        /// <summary>
        /// 20210518
        /// 插入设备
        /// </summary>
        /// <param name="project"></param>
        public static void InsertDeviceList(CompanyProject company, ProjectStruct project, bool isCheckExit)
        {
            //循环检查设备guid，防止同一guid的设备重复插入
            List<DeviceBasic> list = new List<DeviceBasic>();
            // Each device gets its own select when isCheckExit is set, so N devices cost N lookups
            // before anything is queued.
            foreach (var item in project.myDeviceList)
            {
                if (isCheckExit)
                {

                    var strcommand = string.Format("select deviceGuid from deviceTable where projectGuid='{0}' and houseGuid='{1}' and deviceGuid='{2}'",
                            company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), item.DeviceGuid.ToString());
                    var data = new LocalDataOperate { strCommand = strcommand, localDataOperateTypeTmp = LocalDataOperateType.SearchList };
                    CommonUserControl.DataModule.SearchDataFunction(data);
                    //不在重复受控设备列表中
                    if (data.list == null || data.list.Count == 0)
                    {
                        // Only devices without a stored row are collected.
                        list.Add(item);
                    }

                }
                else
                {
                    // With isCheckExit false, every device is collected whether or not it is
                    // already stored.
                    list.Add(item);

                }

            }

            #region 20220601 json压缩

           string  jsonObj;

            //将设备集合信息写入本地文件
            if (list.Count > 0)
            {
                // All collected devices go into one insert operation, one row per device.
                var data1 = new LocalDataOperate();
                data1.localDataOperateTypeTmp = LocalDataOperateType.Insert;
                data1.tableName = "deviceTable";
                data1.operateName = new List<string> { "projectGuid", "houseGuid", "deviceGuid", "deviceJson" };
                data1.operateObjType =
                new List<operateObjType> {
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                    };
                data1.operateObj = new List<object[]>();
                // The duplicate test below compares against the live myDeviceList, and that list
                // changes as guids are reassigned.
                foreach (var item in list)
                {

                    // A guid change here is made on the project's own device object, so the
                    // in-memory list picks up the stored key.
                    if (item.DeviceGuid == Guid.Empty || project.myDeviceList.Where(p => !p.Equals(item) && p.DeviceGuid == item.DeviceGuid).Count() > 0)
                    {
                        // Example: X and Y both carry G. X sees Y with G and gets G1; Y then finds
                        // no other G and keeps G. So at most one of a clashing pair keeps the old
                        // guid.
                        item.DeviceGuid = Guid.NewGuid();
                    }

                    jsonObj = Newtonsoft.Json.JsonConvert.SerializeObject(item);
                    // Compression matches the single-device insert and the update, so every
                    // deviceJson cell uses the same stored form.
                    jsonObj = Compress(jsonObj);
                    data1.operateObj.Add(new string[] { company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), item.DeviceGuid.ToString(), jsonObj });
                    jsonObj = string.Empty;

                }
                // Nothing is queued when no device was collected.
                AddItemOperateToList(data1);

            }
            #endregion

        }

         /// <summary>
        /// 20210716
        /// <!-- SQLite 数据操作 -->
        /// 根据guid更新设备信息
        /// </summary>
        /// <param name="project"></param>
        /// <param name="device"></param>
        public static void UpdateProjectStructdeDeviceBasic(CompanyProject company, ProjectStruct project, DeviceBasic device)
        {            
            // The try covers serialization, compression and queuing, so an exception in any of
            // them leaves the stored row unchanged.
            try
            {
                GC.Collect();
                #region sentence
                //将集合序列化为JSON字符串
                var deviceJson = Newtonsoft.Json.JsonConvert.SerializeObject(device);

                #region 20220601 json压缩
                // Compressing here keeps updated rows in the same form as inserted rows.
                deviceJson = Compress(deviceJson);
                #endregion


                #endregion

                #region 20220601 json压缩
                // The values line up with operateName, e.g. deviceJson is first to match
                // @deviceJson.
                var data1 = new LocalDataOperate();
                // The SQL text is set after the parameter lists, but the queued operation holds
                // both together.
                var sqlCommand = string.Empty;

                data1.localDataOperateTypeTmp = LocalDataOperateType.Update;
                data1.tableName = "deviceTable";
                // The parameter names follow the order of the values in the row array below:
                // deviceJson, company guid, house guid, device guid.
                data1.operateName = new List<string> { "deviceJson", "projectGuid", "houseGuid", "deviceGuid"};
                data1.operateObjType =
                new List<operateObjType> {
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                            operateObjType.String,
                    };
                data1.operateObj = new List<object[]>();


                // The row holds exactly one set of values, so one device row is updated per call.
                data1.operateObj.Add(new string[] { deviceJson, company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString(), device.DeviceGuid.ToString() });

                // Values are bound through the @ names instead of being put into the text, so the
                // compressed JSON needs no quote doubling.
                sqlCommand = "update deviceTable set deviceJson =@deviceJson where projectGuid =@projectGuid and houseGuid=@houseGuid and deviceGuid=@deviceGuid";
                data1.strCommand = sqlCommand;
                // Every device update carries this same tag whatever the device, unlike the
                // per-template tag.
                data1.strUpdateInfo = "ProjectStruct-DeviceBasic";



                // 不匹配无速度优化，更好的情况时等待更新
                AddItemOperateToList(data1,false,false);
                // Clearing the local drops only this reference; the value already sits in the
                // queued row.
                deviceJson = string.Empty;

                #endregion
            }
            catch (Exception e)
            {
                // Failures are only written to debug output. The caller gets no sign that the
                // update was not queued.
                Debug.WriteLine(e.ToString());

            }

        }

        /// <summary>
        /// 20210702
        /// <!-- SQLite 数据操作函数 -->
        /// 从本地<SQLite数据库>文件夹加载该公司的项目列表(精简，处理查找指定模式下的list)
        /// </summary>
        /// <param name="company"></param>
        /// <param name="isLoadDeviceList"></param>
        /// <returns></returns>
        public static bool LoadProjectStructListFromAccess(CompanyProject company, long UserId, bool isLoadDeviceList = true, bool isStartLoadHouse = false)

        {

            // All houses of the company are read in one query, and each row is then turned into a
            // ProjectStruct.
            string strCommand = string.Format("select * from houseTable where projectGuid='{0}' ", company.CompanyProjectGuid.ToString());


            var data = new LocalDataOperate { strCommand = strCommand, localDataOperateTypeTmp = LocalDataOperateType.SearchList };
            CommonUserControl.DataModule.SearchDataFunction(data, true);

            // The method returns false only when the query gives no rows.
            if (data.list != null && data.list.Count > 0)
            {
                foreach (var temp in data.list)
                {
                    // Rows with 20 or fewer columns are skipped, because index 20 (user id) is
                    // read below.
                    if (temp.Length <= 20)
                    {
                        // Short rows are dropped silently and do not change the return value.
                        continue;
                    }
                    else
                    {
                        // Row layout read here: 1 house guid, 2 name, 3 project type, 4 bind flag,
                        // 5 gateway MACs, 6 home id, 7 house id, 8 local secret, 9 config url, 10
                        // debug status, 11-14 build/unit/floor/house numbers, 15 project JSON, 16
                        // floors and rooms, 17 gateway, 18 child nodes, 20 user id.
                        ProjectStruct project = Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectStruct>(temp[15].ToString());
                        var ProjectGuid = Guid.NewGuid();
                        // If the stored guid does not parse, TryParse sets ProjectGuid to
                        // Guid.Empty, so the NewGuid above never survives.
                        Guid.TryParse(temp[1].ToString(), out ProjectGuid);

                        // The row guid overrides any guid carried in the column 15 JSON.
                        project.ProjectGuid = ProjectGuid;
                        // userId is set before the filters below, which compare it with the UserId
                        // argument.
                        if (temp[20] != null) project.userId = Convert.ToInt64(temp[20]); //20211026

                        if (temp[11] != null) project.buildNo = temp[11].ToString();
                        if (temp[12] != null) project.unitNo = temp[12].ToString();
                        if (temp[13] != null) project.floorNo = temp[13].ToString();
                        if (temp[14] != null) project.houseNo = temp[14].ToString();


                        #region 处理startloadhouse权限的情况
                        // In this branch the freshly parsed object is never swapped for one
                        // already in the list. Duplicates are detected only to decide whether to
                        // add it.
                        if (isStartLoadHouse)
                        {
                            if (company.projectType == "Home" || company.projectType == "PublicBuilding")
                            {
                                // Home and PublicBuilding companies keep only the first house
                                // read. Later rows are still parsed below but never added to the
                                // list.
                                if (company.ProjectStructList.Count <= 0)
                                {
                                    // Mirroring into CsConst.myProjectList keeps the global list
                                    // on the same instance as the company list.
                                    company.ProjectStructList.Add(project);
                                    CheckProjectExitInCscont(project);

                                }

                            }

                            if (company.projectType == "RealEstate" || company.projectType == "Hotel")
                            {
                                // Houses whose userId differs from UserId are never added,
                                // although the rest of the row is still read into the unused
                                // object.
                                if (project.userId == UserId)
                                {
                                    bool isAddBuild = true;
                                    
                                    // For RealEstate and Hotel, a house counts as a duplicate when
                                    // its guid matches, or when all four of build, unit, floor and
                                    // house number match. Only houses whose userId equals the
                                    // caller's are added.
                                    if (company.ProjectStructList.Where(p => p.ProjectGuid == project.ProjectGuid
                                     || (p.buildNo == project.buildNo && p.unitNo == project.unitNo && p.floorNo == project.floorNo && p.houseNo == project.houseNo)
                                     ).Count() > 0)
                                    {
                                        isAddBuild = false;

                                    }
                                    if (isAddBuild)
                                    {
                                        // A house is added only when neither its guid nor its full
                                        // address is already present.
                                        company.ProjectStructList.Add(project);
                                        CheckProjectExitInCscont(project);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The house is already in the company list, so the existing instance
                            // is reused and the row's values are written over it below; the
                            // freshly deserialized object is dropped.
                            if (company.ProjectStructList.Where(p => p.ProjectGuid.ToString() == temp[1].ToString()).Count() > 0)
                            {
                                var projecttmp = company.ProjectStructList.Where(p => p.ProjectGuid.ToString() == temp[1].ToString()).FirstOrDefault();
                                // From here on, every write below lands on the instance already in
                                // the list, so a reload refreshes it in place.
                                project = projecttmp;
                            }
                            else
                            {
                                // 对应权限判断
                                if (company.projectType == "RealEstate" || company.projectType == "Hotel")
                                {
                                    // Only RealEstate and Hotel houses owned by UserId are
                                    // considered here.
                                    if (project.userId == UserId)
                                    {
                                        // houseId at this point comes from the column 15 JSON,
                                        // because the row's houseId is written onto the object
                                        // only further down.
                                        bool isAddBuild = true;
                                        // 判断是否已经存在该房间数据
                                        if (company.ProjectStructList.Count > 0)
                                        {
                                            // 20220624 bug1
                                            if (company.ProjectStructList.Where(p => p.houseId != 0 && p.houseId == project.houseId).Count() > 0)
                                            {
                                                // The id test ignores houseId 0. Two houses with id
                                                // 0 are compared by address only, and two houses
                                                // with the same non-zero id count as one.
                                                isAddBuild = false;
                                            }
                                            else
                                            {                                            
                                                // 20220624 bug2
                                                if (company.projectType == "RealEstate" || company.projectType == "Hotel")
                                                {
                                                    if (company.ProjectStructList.Where(p => p.buildNo == project.buildNo && p.unitNo == project.unitNo && p.floorNo == project.floorNo && p.houseNo == project.houseNo).Count() > 0)
                                                    {
                                                        // All four address parts must match. Houses that
                                                        // differ only in floorNo are both added.
                                                        isAddBuild = false;
                                                    }
                                                }
                                            }                                            
                                        }

                                        if (isAddBuild)
                                        {
                                            company.ProjectStructList.Add(project);
                                            CheckProjectExitInCscont(project);
                                        }
                                    }

                                }
                                else
                                {
                                    // Companies whose projectType is none of RealEstate, Hotel,
                                    // Home or PublicBuilding never get a house added in this
                                    // branch.
                                    if (company.projectType == "Home" || company.projectType == "PublicBuilding")
                                    {
                                        if (company.ProjectStructList.Count <= 0)
                                        {
                                            // Only the first house read for a Home or
                                            // PublicBuilding company is kept in the list.
                                            company.ProjectStructList.Add(project);
                                            CheckProjectExitInCscont(project);
                                        }

                                    }
                                }
                            }

                        }
                        #endregion

                        #region 处理权限读取

                        //basic init
                        if (temp[2] != null) project.ProjectName = temp[2].ToString();
                        // The cast accepts any integer, so an unlisted number becomes an enum
                        // value with no named member.
                        project.myProjectTypeEnum = (ProjectTypeEnum)(Convert.ToInt32(temp[3]));
                        // Convert.ToBoolean gives true for any non-zero numeric value.
                        project.isBindGateway = Convert.ToBoolean(temp[4]);
                        // Clearing first keeps a reused instance from collecting MACs from earlier
                        // reloads.
                        project.BindGatewayMac.Clear();
                        // The MAC column holds either one value or a ';'-separated list. Blank
                        // entries are dropped, e.g. "A;;B;" gives [A, B].
                        if (temp[5] != null && temp[5].ToString() != "")
                        {
                            if (temp[5].ToString().Contains(";"))
                            {
                                // Split keeps empty pieces, and the loop below drops them.
                                var controlMACaArray = temp[5].ToString().Split(';');

                                if (controlMACaArray != null)
                                {
                                    for (int i = 0; i < controlMACaArray.Length; i++)
                                    {
                                        // Entries are tested trimmed but stored untrimmed, so " A"
                                        // is kept with its leading space.
                                        if (controlMACaArray[i] != null && controlMACaArray[i].Trim() != "")
                                            project.BindGatewayMac.Add(controlMACaArray[i]);

                                    }

                                }
                            }
                            else
                            {
                                // A value without ';' is stored whole, with no trimming.
                                project.BindGatewayMac.Add(temp[5].ToString());
                            }

                        }


                        // Convert.ToInt64 turns a null object into 0.
                        project.homeId = Convert.ToInt64(temp[6]);
                        project.houseId = Convert.ToInt64(temp[7]);
                        if (temp[8] != null) project.localSecret = temp[8].ToString();
                        if (temp[9] != null) project.configUrl = temp[9].ToString();
                        project.debugStatus = Convert.ToInt32(temp[10]);

                        //Json 解析出项目内容
                        var myBuildingList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BuildingStruct>>(temp[16].ToString());

                        //增加建筑信息
                        if (myBuildingList != null && myBuildingList.Count > 0)
                        {
                            // The building list is replaced only when the stored list has items.
                            // An empty or null column leaves what the project already held, from
                            // its JSON or from the reused instance.
                            project.myBuildingList.Clear();
                            foreach (var item in myBuildingList) project.myBuildingList.Add(item);
                        }


                        //mqtt网关设备
                        var gw = Newtonsoft.Json.JsonConvert.DeserializeObject<GateWayCommon>(temp[17].ToString());
                        if (gw != null)
                        {
                            // The gateway is replaced only when the column parses to an object;
                            // otherwise the earlier gateway is kept.
                            project.GateWayCommonForMQTTGateway = gw;
                            AddProjectChangeAndSysGatewayspace(project);

                        }

                        //二级设备默认网关
                        var DeviceChildNodeList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DeviceChildNode>>(temp[18].ToString());

                        // As with buildings, an empty stored list keeps the existing child nodes.
                        if (DeviceChildNodeList != null && DeviceChildNodeList.Count > 0)
                        {
                            project.DeviceChildNodeList.Clear();
                            foreach (var item1 in DeviceChildNodeList)
                            {
                                // Null entries in the stored array are skipped.
                                if (item1 != null) project.DeviceChildNodeList.Add(item1);
                            }

                        }

                        // 在此处加载设备列表，20210704
                        if (isLoadDeviceList)
                        {
                            // Devices and templates are loaded only for Home and PublicBuilding,
                            // and only when isLoadDeviceList is set. isLoadedFileFromLocal is set
                            // after loading, so the template load is not repeated.
                            if (company.projectType == "Home" || company.projectType == "PublicBuilding")
                            {
                                // Only houses of Home or PublicBuilding companies get their
                                // devices and templates loaded here.
                                LoadDeviceListFromAccess(company, project);
                                // The template loader reads only while isLoadedFileFromLocal is
                                // false, so it must run before the flag is set on the next line. A
                                // reused instance that already has the flag gets no second
                                // template load.
                                LoadTemplatteListFromAccess(company, project);
                                // From here on, later LoadTemplatteListFromAccess calls for this
                                // house return false without querying.
                                project.isLoadedFileFromLocal = true;
                            }
                        }
                        #endregion


                    }
                }

                // The method returns true whenever the query returned rows, even if every row was
                // skipped or filtered out.
                return true;
            }
            else return false;



        }

        // 20220624 查询单个的情况，只查询一个房间的数据
        public static ProjectStruct SearchOneHouse(CompanyProject company, string buildNo, string unitNo, string floorNo, string houseNo)

        {

            // The address parts are single-quote escaped. A null part becomes an empty string in
            // the query and so matches only empty columns.
            string strCommand = string.Format("select * from houseTable where projectGuid='{0}' and buildNo='{1}' and unitNo='{2}' and floorNo='{3}' and houseNo='{4}'",
                company.CompanyProjectGuid.ToString(), buildNo?.Replace("'", "''"), unitNo?.Replace("'", "''"), floorNo?.Replace("'", "''"), houseNo?.Replace("'", "''"));


            // The query can match several rows, but the loop returns on the first one with enough
            // columns.
            var data = new LocalDataOperate { strCommand = strCommand, localDataOperateTypeTmp = LocalDataOperateType.SearchList };
            CommonUserControl.DataModule.SearchDataFunction(data);

            if (data.list != null && data.list.Count > 0)
            {
                foreach (var temp in data.list)
                {
                    // This needs only indexes up to 18, because userId is not read here.
                    if (temp.Length < 19)
                    {
                        continue;
                    }
                    else
                    {
                        // Unlike the list loader, this method does no user or project-type
                        // filtering.
                        ProjectStruct project = Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectStruct>(temp[15].ToString());
                        var ProjectGuid = Guid.NewGuid();
                        // As in the list loader, an unparsable guid leaves ProjectGuid as
                        // Guid.Empty.
                        Guid.TryParse(temp[1].ToString(), out ProjectGuid);

                        project.ProjectGuid = ProjectGuid;
                        if (temp[11] != null) project.buildNo = temp[11].ToString();
                        if (temp[12] != null) project.unitNo = temp[12].ToString();
                        if (temp[13] != null) project.floorNo = temp[13].ToString();
                        if (temp[14] != null) project.houseNo = temp[14].ToString();

                        // 已经有该房间的信息数据了，改用已有的房间数据
                        if (company.ProjectStructList.Where(p => p.ProjectGuid == project.ProjectGuid
                        || (p.buildNo == project.buildNo && p.floorNo==project.floorNo && p.unitNo == project.unitNo && p.houseNo == project.houseNo)
                        ).Count() > 0)
                        {
                            // An existing house is matched by guid or by all four address parts,
                            // and the first match is used.
                            project = company.ProjectStructList.Where(p => p.ProjectGuid == project.ProjectGuid
                            || (p.buildNo == project.buildNo && p.floorNo == project.floorNo && p.unitNo == project.unitNo && p.houseNo == project.houseNo)
                        ).FirstOrDefault();
                            // A house matched by address alone takes the stored guid. If it held
                            // G1 and the row holds G2, it becomes G2.
                            project.ProjectGuid = ProjectGuid;
                        }
                        else
                        {
                            // 未有该房间的信息数据，将房间数据添加到公司
                            company.ProjectStructList.Add(project);
                            // New houses are added to both the company list and
                            // CsConst.myProjectList.
                            CheckProjectExitInCscont(project);
                        }                       

                        #region 处理权限读取

                        //basic init
                        if (temp[2] != null) project.ProjectName = temp[2].ToString();
                        project.myProjectTypeEnum = (ProjectTypeEnum)(Convert.ToInt32(temp[3]));
                        project.isBindGateway = Convert.ToBoolean(temp[4]);
                        // Clearing prevents MAC duplication when an existing house is refreshed.
                        project.BindGatewayMac.Clear();
                        if (temp[5] != null && temp[5].ToString() != "")
                        {
                            if (temp[5].ToString().Contains(";"))
                            {
                                var controlMACaArray = temp[5].ToString().Split(';');

                                if (controlMACaArray != null)
                                {
                                    for (int i = 0; i < controlMACaArray.Length; i++)
                                    {
                                        if (controlMACaArray[i] != null && controlMACaArray[i].Trim() != "")
                                            project.BindGatewayMac.Add(controlMACaArray[i]);

                                    }

                                }
                            }
                            else
                            {
                                project.BindGatewayMac.Add(temp[5].ToString());
                            }

                        }

                        // Missing ids read as 0, the same as in the list loader.
                        project.homeId = Convert.ToInt64(temp[6]);
                        project.houseId = Convert.ToInt64(temp[7]);
                        if (temp[8] != null) project.localSecret = temp[8].ToString();
                        if (temp[9] != null) project.configUrl = temp[9].ToString();
                        project.debugStatus = Convert.ToInt32(temp[10]);

                        //Json 解析出项目内容
                        var myBuildingList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BuildingStruct>>(temp[16].ToString());

                        //增加建筑信息
                        if (myBuildingList != null && myBuildingList.Count > 0)
                        {
                            // Only a non-empty stored list replaces the current buildings.
                            project.myBuildingList.Clear();
                            foreach (var item in myBuildingList) project.myBuildingList.Add(item);
                        }


                        //mqtt网关设备
                        var gw = Newtonsoft.Json.JsonConvert.DeserializeObject<GateWayCommon>(temp[17].ToString());
                        if (gw != null)
                        {
                            project.GateWayCommonForMQTTGateway = gw;
                            AddProjectChangeAndSysGatewayspace(project);

                        }

                        //二级设备默认网关
                        var DeviceChildNodeList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DeviceChildNode>>(temp[18].ToString());

                        if (DeviceChildNodeList != null && DeviceChildNodeList.Count > 0)
                        {
                            project.DeviceChildNodeList.Clear();
                            foreach (var item1 in DeviceChildNodeList)
                            {
                                if (item1 != null) project.DeviceChildNodeList.Add(item1);
                            }

                        }

                        // The flag is set without loading devices or templates here, so a later
                        // LoadTemplatteListFromAccess call for this house is skipped.
                        project.isLoadedFileFromLocal = true;

                        // Only the first usable row is returned. The cleanup after the loop runs
                        // only when every row was skipped.
                        return project;


                        #endregion


                    }
                }
                data = null;
                GC.Collect();
            }
            // Returns null when nothing matched or no row had enough columns.
            return null;


        }

        /// <summary>
        /// 20210709
        /// 将项目添加到程序主类中
        /// </summary>
        /// <param name="project"></param>
        private static void CheckProjectExitInCscont(ProjectStruct project)
        {
            // This replaces any entry with the same guid so that CsConst.myProjectList holds the
            // instance now in use, not a stale copy. The new entry goes to the end of the list.
            if (CsConst.myProjectList.Where(p => p.ProjectGuid == project.ProjectGuid).Count() > 0)
            {
                // The guid match picks the first entry with the same guid.
                var tempoProject = CsConst.myProjectList.Where(p => p.ProjectGuid == project.ProjectGuid).FirstOrDefault();
                CsConst.myProjectList.Remove(tempoProject);
                // The new instance is appended, so the house moves to the end of the list.
                CsConst.myProjectList.Add(project);
            }
            else
            {
                // Houses seen for the first time are appended at the end.
                CsConst.myProjectList.Add(project);
            }
        }

        /// <summary>
        /// Appends each template row of the house to myTargetTemplate. It returns true only when
        /// the query ran and returned rows; it returns false when the flag blocks the load or no
        /// rows come back. The flag is never set here, because the callers set it.
        /// </summary>
        private static bool LoadTemplatteListFromAccess(CompanyProject company, ProjectStruct project)
        {


            // Templates are appended rather than replaced, so this guard keeps a second load from
            // duplicating them.
            if (!project.isLoadedFileFromLocal)
            {
                // Rows are selected by company guid and house guid.
                var strCommand = string.Format("select * from targetTemplateTable where projectGuid='{0}' and houseGuid='{1}' ", company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
                var data = new LocalDataOperate { strCommand = strCommand, localDataOperateTypeTmp = LocalDataOperateType.SearchList };
                CommonUserControl.DataModule.SearchDataFunction(data, true);

                if (data.list != null && data.list.Count > 0)
                {
                    foreach (var temp in data.list)
                    {
                        // Column 3 holds the template JSON.
                        if (temp == null || temp.Length < 4) continue;
                        // Each parsed template is appended as-is. No guid or duplicate check is
                        // made against templates already in the list.
                        TargetTemplate templatetemp = Newtonsoft.Json.JsonConvert.DeserializeObject<TargetTemplate>(temp[3].ToString());

                        project.myTargetTemplate.Add(templatetemp);

                        // The raw JSON is released right after parsing to cut peak memory on large
                        // projects.
                        temp[3] = null;
                    }
                    data = null;
                    GC.Collect();
                    // True is returned even if every row was skipped for having fewer than four
                    // columns.
                    return true;

                }
            }

            // False is returned either because the house was already loaded or because the query
            // found no templates.
            return false;

        }

        #endregion

    }
}
