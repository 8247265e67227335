/*
 * Fills the function grid dgvFunction with one row per device function or sensor channel, and
 * drives the floor/room filter that decides which rows appear. ShowNodeFunctionList first drops
 * functions by AddTargetTypeTmp and then by the selected zone, and passes the ones that survive to
 * AddObject. AddObject builds a 20-value row and adds it directly, or through Invoke when called
 * off the UI thread. lbZone_Click builds the zone menu, and FunctionBuilding_Click stores the
 * choice in isProjectDevcieSelected and CurrentSelectedZoneGuid before calling StarThreadLoadList.
 * UserFunctionControl_Load sets up the grid and wires its events, and its isLoad flag keeps
 * DgvFunction_CellValueChanged idle during setup.
 */
using CommonUserControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    /// <summary>
    /// 设备通用界面
    /// </summary>
    public partial class CommonFunctionControl : CustomUserControl
    {
        /// <summary>
        /// Returns the UniversalFunction in the device's mySensorEnableUVList whose LoopID matches,
        /// creating and appending one when none exists, so repeated calls for the same loop share
        /// one object. Example: the list holds loops 1 and 2; a call with LoopID 3 appends a new
        /// entry carrying the device's DeviceGuid and ProjectGuid, and a later call with 3 returns
        /// that same entry.
        /// </summary>
        private static UniversalFunction AddSensorBasicSensorEnableUV(DeviceBasic SensorBasicTmp, string strName, int LoopID)
        {
            UniversalFunction tmp = null;
            // Count() <= 0 means no entry exists for this loop yet; if several entries share one
            // LoopID, the else branch picks the first.
            if (SensorBasicTmp.mySensorEnableUVList.Where(p => p.LoopID == LoopID).Count() <= 0)
            {
                tmp = new UniversalFunction(SensorBasicTmp.DeviceGuid, SensorBasicTmp.ProjectGuid);
                tmp.LoopID = LoopID;
                SensorBasicTmp.mySensorEnableUVList.Add(tmp);
            }
            else
            {
                tmp = SensorBasicTmp.mySensorEnableUVList.Where(p => p.LoopID == LoopID).FirstOrDefault();
            }
            
            // A null, empty or all-blank name leaves the existing Name untouched, so a plain
            // lookup call can pass "" without erasing a name set earlier.
            if (strName != null && strName.Trim() != "") tmp.Name = strName;
            return tmp;
        }

        /// <summary>
        /// 显示设备or场景
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="device"></param>
        /// <param name="PanelControEnumTmp"></param>
        /// <param name="Name"></param>
        /// <param name="iSensorType"></param>
        private void ShowNodeFunctionList(FunctionBasic tmp, DeviceBasic device, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp, string Name = "", int iSensorType = 0, int DrycontactID = 1)
        {
            // The AddTargetTypeTmp checks run before any zone filtering and drop functions the
            // current target kind cannot take; for LinkGateway, light scenes and gateway scenes
            // are dropped and every other type falls through.
            if (AddTargetTypeTmp == AddTargetType.LinkGateway)
            {
                //如果是场景不要加(联网网关场景)
                if (tmp != null)
                {
                    if (tmp is  LightSceneClass || tmp is GateWayCommon.sceneObj)
                    {
                        return;
                    }
                }
            }
            // For DLPMusicTarget only LightBasic, UniversalFunction, LightSceneClass and
            // BusToRS232 functions pass; a null tmp, which is how sensor rows arrive, is rejected
            // too, so this target lists no sensor rows.
            if (AddTargetTypeTmp == AddTargetType.DLPMusicTarget)
            {
                //如果是场景不要加(联网网关场景)
                if (tmp != null)
                {
                    if ((!(tmp is LightBasic))
                        && !(tmp is UniversalFunction)//通用控制
                        && !(tmp is LightSceneClass)
                        && !(tmp is BusToRS232))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else if (AddTargetTypeTmp == AddTargetType.WallAppFunction)
            {
                //如果是场景不要加（联网app）
                if (tmp != null)
                {
                    // For WallAppFunction, light scenes, light sequences, gateway scenes and
                    // energy functions are excluded; a null tmp passes on to the zone filter.
                    if (tmp is LightSceneClass || tmp is LightSequenceClass || tmp is GateWayCommon.sceneObj || tmp is EnergyFunctionBasic)
                    {
                        return;
                    }
                }
            }



            // Unless the whole-project node is selected, only entries with a function object are
            // considered, so sensor rows (null tmp) are shown only in the whole-project view,
            // where every entry that passed the target filter goes straight to AddObject.
            if (!isProjectDevcieSelected)
            {
                if (tmp != null)
                {
                    // Guid.Empty here stands for the unassigned node set by
                    // FunctionBuilding_Click: a function is listed only when its RoomGuid matches
                    // no BuildingGuid in myBuildingList.
                    if (CurrentSelectedZoneGuid == Guid.Empty)
                    {
                        //未分配：加上区域不在建筑列表中的功能
                        if (ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid == tmp.RoomGuid).Count() <= 0)
                        {
                            AddObject(device, tmp, PanelControEnumTmp, Name, iSensorType, DrycontactID);
                        }
                    }
                    else
                    {
                        // The selected zone must still be in the building list, otherwise nothing
                        // is added; if it is, CheckChildZoneContainFunctionGuid decides whether
                        // the function's room belongs under that zone.
                        if (ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid == CurrentSelectedZoneGuid).Count() > 0)
                        {
                            BuildingStruct BuildingStructTmp = ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid == CurrentSelectedZoneGuid).FirstOrDefault();
                            if (tmp != null)
                            {
                                bool isContain = BuildingStruct.CheckChildZoneContainFunctionGuid(BuildingStructTmp, tmp.RoomGuid, ProjectStructTmp);
                                if (isContain)
                                {
                                    AddObject(device, tmp, PanelControEnumTmp, Name,iSensorType,DrycontactID);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                AddObject(device, tmp, PanelControEnumTmp, Name,iSensorType,DrycontactID);
            }
            
        }

        /// <summary>
        /// Builds one grid row for a function (tmp set) or a sensor channel (tmp null) and adds it
        /// to dgvFunction. Both branches produce 20 values in the same order, matched to the grid's
        /// columns: device guid, check flag, 1-based index, remark, zone, device remark, category,
        /// a second flag, path type, function type, subnet, device ID, function address, panel
        /// enum, "N/A", status image or "N/A", function or sensor type, device, project, and the
        /// panel enum again.
        /// </summary>
        private void AddObject(DeviceBasic device, FunctionBasic tmp, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp, string NameTmp = "", int iSensorType = 0, int DrycontactID = 1)
        {
            try
            {
                // Default image for the status column; rows without a live status replace it with
                // "N/A" further down.
                Image I = Properties.Resources.OFF;

                if (tmp != null)
                {
                    // zone starts as the function's own region text and is replaced only for
                    // lighting scenes and sequences that belong to a LightDeviceBasic.
                    string zone = tmp.strRegion;
                    if (device != null && device is LightDeviceBasic)
                    {
                        if (tmp is LightSceneClass)
                        {
                            // ZoneID is 1-based against myZoneRemark, so it is used only when 1 ≤
                            // ZoneID ≤ Count. Example: ZoneID 2 with three remarks gives "2-" plus
                            // myZoneRemark[1].Remark; ZoneID 0 or 4 keeps strRegion.
                            if ((tmp as LightSceneClass).ZoneID > 0 && (device as LightDeviceBasic).myZoneRemark.Count >= (tmp as LightSceneClass).ZoneID)
                                zone = (tmp as LightSceneClass).ZoneID + "-" + (device as LightDeviceBasic).myZoneRemark[(tmp as LightSceneClass).ZoneID - 1].Remark;
                        }
                        else if (tmp is LightSequenceClass)
                        {
                            // Sequences on device types found in DALIDimmerDeviceTypeLists keep
                            // strRegion and skip the zone-remark lookup.
                            if (!DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(device.DeviceType))
                            {
                                if ((tmp as LightSequenceClass).ZoneID > 0 && (device as LightDeviceBasic).myZoneRemark.Count >= (tmp as LightSequenceClass).ZoneID)
                                    zone = (tmp as LightSequenceClass).ZoneID + "-" + (device as LightDeviceBasic).myZoneRemark[(tmp as LightSequenceClass).ZoneID - 1].Remark;
                            }
                        }

                    }


                    string name = tmp.strFunction;
                    // name fills the function-type column and defaults to strFunction. PanelAC and
                    // PanelFH use fixed language entries. Any other panel kind is looked up in
                    // PanelControlTypeList by the enum's integer value, and strFunction is kept
                    // when no entry has that ID.
                    if (PanelControEnumTmp != CommonEnum.InvalidFunctionAndTargetAddDefine.None)
                    {
                        if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.PanelAC)
                        {
                            name = ControlCommonCscont.myLanguageList[1876].CurrentDisplay;
                        }
                        else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.PanelFH)
                        {
                            name = ControlCommonCscont.myLanguageList[1877].CurrentDisplay;
                        }
                        else
                        {
                            PanelControlType pctmp = CsConst.PanelControlTypeList.Where(p => p.ID == (int)PanelControEnumTmp).FirstOrDefault();
                            if (pctmp != null)
                            {
                                name = pctmp.strCurrent;
                            }
                        }
                    }


                    // A non-empty NameTmp from the caller overrides the function's own Name as the
                    // remark text.
                    string remark = tmp.Name;
                    if (NameTmp != "") remark = NameTmp;


                    //设备GUID
                    string strDeviceGuid = Guid.Empty.ToString();
                    //设备备注名称
                    string strDeviceRemark = "";
                    //设备型号
                    string strDeviceCategory = "";
                    //网段地址
                    string strSubnetID = "";
                    //设备ID
                    string strDeviceID = "";
                    //功能ID
                    string strFunctionID = CommonFunction.GetFunctionLoopID(tmp, device).ToString();


                    // The function address defaults to the loop ID from GetFunctionLoopID. Gateway
                    // scenes show their scene number instead. Lighting scenes and sequences show
                    // composite text: a LightSceneClass with ZoneID 2 and LoopID 5 yields "2",
                    // language entry 2067, "-", language entry 229, ":5".
                    if (tmp is GateWayCommon.sceneObj)
                    {
                        //场景号码
                        strFunctionID = (tmp as GateWayCommon.sceneObj).SceneNo.ToString();
                    }
                    else if (tmp is LightSceneClass || tmp is LightSequenceClass)
                    {
                        if (tmp is LightSceneClass)
                            strFunctionID = (tmp as LightSceneClass).ZoneID + ControlCommonCscont.myLanguageList[2067].CurrentDisplay + "-" + ControlCommonCscont.myLanguageList[229].CurrentDisplay + ":" + (tmp as LightSceneClass).LoopID;
                        else if (tmp is LightSequenceClass)
                            strFunctionID = (tmp as LightSequenceClass).ZoneID + ControlCommonCscont.myLanguageList[2067].CurrentDisplay + "-" + ControlCommonCscont.myLanguageList[2118].CurrentDisplay + ":" + (tmp as LightSequenceClass).LoopID;

                    }

                    // Without a device, the device columns keep their defaults: an empty-Guid
                    // string plus empty remark, category, subnet and ID.
                    if (device != null)
                    {
                        strDeviceGuid = device.DeviceGuid.ToString();
                        strDeviceRemark = device.Remark;
                        strDeviceCategory = device.DeviceCategory;
                        strSubnetID = device.SubnetID.ToString();
                        strDeviceID = device.DeviceID.ToString();
                    }


                    // The value order must match dgvFunction's column order. The index column is
                    // RowCount + 1, so the first row shows 1, the second 2, and so on.
                    List<object> addObj = new List<object>() { strDeviceGuid,
                                                                     false, //当前通道有表：参与场景否 1 是，0 否
                                                                     dgvFunction.RowCount+1,
                                                                     remark, //当前通道备注：场所备注 + 功能备注
                                                                     zone, //场所备注
                                                                     strDeviceRemark, //设备备注名称
                                                                     strDeviceCategory,//设备型号
                                                                     false,
                                                                     "BUS", //通路类型
                                                                     name, //功能类型
                                                                     strSubnetID,//网段地址
                                                                     strDeviceID,//设备地址
                                                                     strFunctionID,//功能地址

                        PanelControEnumTmp,//功能列表中的各个功能的显示顺序-field
                        "N/A"
                    };



                    // The status column gets the text "N/A" instead of the image when there is no
                    // device, when the device was added offline, or when the function is a
                    // LogicLight whose LogicType is not 1.
                    if (device == null || device.DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd || (tmp != null && tmp is LogicLight && (tmp as LogicLight).LogicType != 1))
                        addObj.Add("N/A");
                    else
                        addObj.Add(I);

                    // These trailing values store the function object, device, project structure
                    // and panel enum inside the row itself, next to the visible text columns.
                    addObj.Add(tmp);
                    addObj.Add(device);
                    addObj.Add(ProjectStructTmp);
                    addObj.Add(PanelControEnumTmp);

                    // Rows are added only while the control is not being disposed. Off the UI
                    // thread, the add is marshalled through Invoke to AddSearchProject, which
                    // blocks the calling thread until the row is in the grid.
                    if (!this.Disposing && !this.IsDisposed)
                    {
                        if (this.dgvFunction.InvokeRequired)
                        {
                            this.dgvFunction.Invoke(new dlgSetStatus(this.AddSearchProject), new object[] { addObj.ToArray() });
                        }
                        else
                        {
                            this.dgvFunction.Rows.Add(addObj.ToArray());
                        }
                    }
                }
                else
                {
                    // With no function object, the row is described from the device and
                    // iSensorType; name stays "N/A" and lands in the zone column.
                    string name = "N/A";
                    string TypeRemark = "";
                    #region 根据传感器类型
                    // Maps iSensorType to a display label. Some cases compare against bare numbers
                    // and some read TargetControlTypeList by KeyFunType. A type that matches no
                    // case leaves the function-type column empty.
                    if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorTemperature)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Temperature;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorDoorWindow)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_DoorWindow;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorGas)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Gas;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorHumidity)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Humidity;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorLightIntensity)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Light;
                    }
                    else if (iSensorType == 291)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_PIR;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorHumanDetection)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Human;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorPM25)
                    {
                        TypeRemark = ControlCommonCscont.strPM25Sensor;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorSmoke)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Smoke;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorTVOC)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_TVOC;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.UVSensorHJHCHO)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_HCHO;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.UVSensorHJOneWay)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Ultrasonic;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorWater)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Water;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.UVDryContactSensor)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Drycontact;
                    }
                    else if (iSensorType == 276)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Movement;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorCO2)
                    {
                        TypeRemark = ControlCommonCscont.strCO2Sensor;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorPIRHID)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Shanlan;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.IRSensorHJDuishe)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Duishe;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorEmergencyButton)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Help;
                    }
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.UVSensorHJCO2)
                    {
                        TypeRemark = ControlCommonCscont.Sensor_Millimeter;
                    }
                    //通用开关
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorUniversalSwitch)
                    {
                        //通用开关
                        TypeRemark = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.SensorUniversalSwitch).FirstOrDefault().strCurrent;
                    }
                    //二氧化氮传感器GM-394/mr361
                    else if (iSensorType == 259)
                    {
                        //二氧化氮传感器
                        TypeRemark = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 101).FirstOrDefault().strCurrent;
                    }
                    //风机盘管无线面板
                    else if (iSensorType == (int)UDPSocketCmdParameter.EXTERNAL_OUTPUTFUNC_RESPONSE_CMD.FanCoilPanelWireless)
                    {
                        TypeRemark = ControlCommonCscont.myLanguageList[334].CurrentDisplay;
                    }
                    else if (iSensorType == 268)
                    { 
                        // As in the other TargetControlTypeList cases, the label is strCurrent of
                        // the first entry whose KeyFunType matches.
                        TypeRemark = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 100).FirstOrDefault().strCurrent ;
                    }
                    #endregion

                    // The remark defaults to the device's own remark and is overridden by a
                    // non-empty NameTmp.
                    string remark = device.Remark;
                    if (NameTmp != "") remark = NameTmp;


                    // Same 20-position layout as the function branch, except that the status
                    // column is always "N/A" and the slot that holds the function object carries
                    // the sensor type number instead.
                    List<object> addObj = new List<object>();
                    addObj.Add(device.DeviceGuid.ToString());
                    addObj.Add(false);//当前通道有表：参与场景否 1 是，0 否
                    addObj.Add(dgvFunction.RowCount + 1);
                    addObj.Add(remark);//当前通道备注：场所备注 + 功能备注
                    addObj.Add(name); //场所备注
                    addObj.Add(device.Remark);//设备备注名称
                    addObj.Add(device.DeviceCategory);//设备型号
                    addObj.Add(false);
                    addObj.Add("BUS");//通路类型
                    addObj.Add(TypeRemark);//功能类型
                    addObj.Add(device.SubnetID.ToString());//网段地址
                    addObj.Add(device.DeviceID.ToString());//设备地址
                    // For sensors, the function address column carries the channel number
                    // DrycontactID, which defaults to 1.
                    addObj.Add(DrycontactID.ToString());//功能地址,传感器的功能地址为通道码
                    addObj.Add(PanelControEnumTmp);//功能列表中的各个功能的显示顺序-field
                    addObj.Add("N/A");
                    addObj.Add("N/A");
                    addObj.Add(iSensorType);
                    addObj.Add(device);
                    addObj.Add(ProjectStructTmp);
                    addObj.Add(PanelControEnumTmp);


                    // Same disposal guard and thread marshalling as the function branch.
                    if (!this.Disposing && !this.IsDisposed)
                    {
                        if (this.dgvFunction.InvokeRequired)
                        {
                            this.dgvFunction.Invoke(new dlgSetStatus(this.AddSearchProject), new object[] { addObj.ToArray() });
                        }
                        else
                        {
                            this.dgvFunction.Rows.Add(addObj.ToArray());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while building or adding the row is only written to debug output;
                // the row is skipped and the caller sees a normal return.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Invoke target for AddObject; it runs on the UI thread and adds the prepared values as a
        /// single row.
        /// </summary>
        private void AddSearchProject(object[] obj)
        {
            this.dgvFunction.Rows.Add(obj);
        }






        private void dgvFunction_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Shades every odd-indexed row light grey to stripe the grid: rows 0 and 2 keep the
        /// default colour, rows 1 and 3 get RGB 245,245,245. Only e.RowIndex is styled, which
        /// covers the one-row-per-call adds done in AddObject.
        /// </summary>
        private void dgvFunction_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex % 2 != 0)
            {
                dgvFunction.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
            }
        }
        /// <summary>
        /// 楼层查询
        /// </summary>
        private void lbZone_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt from scratch on each click so it reflects the current building
            // list. Its first two entries are the whole-project node and the unassigned node, each
            // flagged for FunctionBuilding_Click.
            cmsFloorAndRoom.Items.Clear();
            DeviceCommonCustomMenuStripMenuItem tsmItemProject = new DeviceCommonCustomMenuStripMenuItem(ControlCommonCscont.myLanguageList[1997].CurrentDisplay);
            tsmItemProject.AutoSize = true;
            tsmItemProject.isProjectNode = true;
            tsmItemProject.Click += new EventHandler(FunctionBuilding_Click);
            tsmItemProject.Padding = new Padding(0, 6, 0, 7);
            tsmItemProject.Margin = new Padding(0, 0, 0, 0);
            tsmItemProject.TextAlign = ContentAlignment.MiddleLeft;
            tsmItemProject.Font = cmsFloorAndRoom.Font;
            tsmItemProject.ForeColor = lbFoorAndRoom.ForeColor;
            tsmItemProject.BackColor = Color.White;
            cmsFloorAndRoom.Items.Add(tsmItemProject);

            tsmItemProject = new DeviceCommonCustomMenuStripMenuItem(ControlCommonCscont.myLanguageList[155].CurrentDisplay);
            tsmItemProject.AutoSize = true;
            tsmItemProject.isUnAssignedNode = true;
            tsmItemProject.Click += new EventHandler(FunctionBuilding_Click);
            tsmItemProject.Padding = new Padding(0, 6, 0, 7);
            tsmItemProject.Margin = new Padding(0, 0, 0, 0);
            tsmItemProject.TextAlign = ContentAlignment.MiddleLeft;
            tsmItemProject.Font = cmsFloorAndRoom.Font;
            tsmItemProject.ForeColor = lbFoorAndRoom.ForeColor;
            tsmItemProject.BackColor = Color.White;
            cmsFloorAndRoom.Items.Add(tsmItemProject);

            if (ProjectStructTmp != null)
            {

                List<BuildingStruct> myBuildingList = ProjectStructTmp.myBuildingList.ToList();
                // Top-level entries are the buildings without a parent plus every FLOOR whatever
                // its parent; each one gets its direct children as a submenu from
                // LoadBuildingList.
                List<BuildingStruct> BuildingStructListTmp = myBuildingList.Where(p => p.ParentGuid == Guid.Empty || p.roomType == RoomType.FLOOR).ToList();
                foreach (BuildingStruct g in BuildingStructListTmp)
                {
                    tsmItemProject = new DeviceCommonCustomMenuStripMenuItem(g.Room);
                    tsmItemProject.AutoSize = true;
                    tsmItemProject.Padding = new Padding(0, 6, 0, 7);
                    tsmItemProject.Margin = new Padding(0, 0, 0, 0);
                    tsmItemProject.TextAlign = ContentAlignment.MiddleLeft;
                    tsmItemProject.Font = cmsFloorAndRoom.Font;
                    tsmItemProject.ForeColor = lbFoorAndRoom.ForeColor;
                    tsmItemProject.BuildingStructTmp = g;
                    tsmItemProject.Click += new EventHandler(FunctionBuilding_Click);
                    tsmItemProject.BackColor = Color.White;
                    LoadBuildingList(tsmItemProject, myBuildingList, g);
                    cmsFloorAndRoom.Items.Add(tsmItemProject);
                }
            }
            // Opens the menu just below pnlFloorAndRoom, aligned with its left edge.
            cmsFloorAndRoom.Show(pnlFloorAndRoom, 0, pnlFloorAndRoom.Height);
        }

        /// <summary>
        /// Adds one submenu item for each direct child of building, meaning each entry whose
        /// ParentGuid equals its BuildingGuid. It does not recurse, so each top-level entry carries
        /// at most one submenu level.
        /// </summary>
        private void LoadBuildingList(DeviceCommonCustomMenuStripMenuItem node, List<BuildingStruct> myBuildingList, BuildingStruct building)
        {
            List<BuildingStruct> childList = myBuildingList.Where(P => P.ParentGuid == building.BuildingGuid).ToList();

            foreach (BuildingStruct a in childList)
            {
                DeviceCommonCustomMenuStripMenuItem tsmItem = new DeviceCommonCustomMenuStripMenuItem(a.Room);
                tsmItem.AutoSize = true;
                tsmItem.Padding = new Padding(0, 6, 0, 7);
                tsmItem.Margin = new Padding(0, 0, 0, 0);
                tsmItem.TextAlign = ContentAlignment.MiddleLeft;
                tsmItem.BuildingStructTmp = a;
                tsmItem.Click += new EventHandler(FunctionBuilding_Click);
                tsmItem.Font = cmsFloorAndRoom.Font;
                tsmItem.ForeColor = lbFoorAndRoom.ForeColor;
                tsmItem.BackColor = Color.White;
                node.DropDownItems.Add(tsmItem);
                // Set inside the loop, so only a node with at least one child gets this flag; a
                // childless node keeps its default.
                node.IsShowItemHint = true;
                tsmItem.Width = node.DropDown.Width;
            }
        }

        /// <summary>
        /// Records the chosen zone filter and reloads the list through StarThreadLoadList.
        /// ShowNodeFunctionList later reads isProjectDevcieSelected and CurrentSelectedZoneGuid to
        /// decide which rows to add. Nothing happens when no project structure is loaded.
        /// </summary>
        private void FunctionBuilding_Click(object sender, EventArgs e)
        {
            if (sender is DeviceCommonCustomMenuStripMenuItem)
            {
                if (ProjectStructTmp != null)
                {
                    // Reset first so that only the project node turns it back on. The project node
                    // leaves CurrentSelectedZoneGuid as it was, because ShowNodeFunctionList
                    // ignores the zone while this flag is true.
                    isProjectDevcieSelected = false;
                    DeviceCommonCustomMenuStripMenuItem cTmp = (DeviceCommonCustomMenuStripMenuItem)sender;
                    if (cTmp.isProjectNode)
                    {
                        isProjectDevcieSelected = true;
                        lbFoorAndRoom.Text = ControlCommonCscont.myLanguageList[1997].CurrentDisplay;
                    }
                    else if (cTmp.isUnAssignedNode)
                    {
                        CurrentSelectedZoneGuid = Guid.Empty;
                        lbFoorAndRoom.Text = ControlCommonCscont.myLanguageList[155].CurrentDisplay;
                    }
                    else if (cTmp.BuildingStructTmp != null)
                    {
                        CurrentSelectedZoneGuid = cTmp.BuildingStructTmp.BuildingGuid;
                        // Floors show their own name; other zones show the full name built by
                        // GetZoneAllName.
                        if (cTmp.BuildingStructTmp.roomType == RoomType.FLOOR)
                            lbFoorAndRoom.Text = cTmp.BuildingStructTmp.Room;
                        else
                            lbFoorAndRoom.Text = BuildingStruct.GetZoneAllName(cTmp.BuildingStructTmp, ProjectStructTmp);
                    }
                    StarThreadLoadList();
                }
            }
        }

        /// <summary>
        /// Sets dgvFunction's column visibility, size and event handlers, adds it to pnlFunction2,
        /// then fills cbFunction. isLoad stays true while texts and items are filled, so
        /// DgvFunction_CellValueChanged ignores value changes made during setup.
        /// </summary>
        private void UserFunctionControl_Load(object sender, EventArgs e)
        {
            this.dgvFunction.clFunctionChannelRemark.ReadOnly = true;
            this.dgvFunction.clFunctionCheck.Visible = true;
            this.dgvFunction.clFunctionIndex.Visible = true;
            this.dgvFunction.clFunctionDeviceName.Visible = false;
            this.dgvFunction.clFunctionDeviceCatalog.Visible = false;
            this.dgvFunction.clFunctionType.Visible = true;
            this.dgvFunction.isUnMultiSys = true;
            this.dgvFunction.ContextMenuStrip = cmsDev;
            dgvFunction.isShowZoneChoose = false;


            this.dgvFunction.MultiSelect = true;
            this.dgvFunction.Location = new Point(8, 8);
            // Fills pnlFunction2 with an 8-pixel margin on every side: the grid sits at (8,8) and
            // its width is the panel width minus 16. Example: a 600×400 panel gives a 584×384
            // grid.
            this.dgvFunction.Size = new System.Drawing.Size(this.pnlFunction2.Width - this.dgvFunction.Left - 8, this.pnlFunction2.Height - this.dgvFunction.Top - 8);
            //功能/场景
            this.dgvFunction.clFunctionChannelRemark.HeaderText = "Function/Scene";
            dgvFunction.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvFunction_CellMouseDoubleClick);
            dgvFunction.CellMouseClick += DgvFunction_CellMouseClick;
            this.dgvFunction.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFunction_RowsAdded);
            dgvFunction.MouseDown += dgvFunction_MouseDown;
            dgvFunction.CellValueChanged += DgvFunction_CellValueChanged;
            this.pnlFunction2.Controls.Add(this.dgvFunction);

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            isLoad = true;
            #region 填充功能类型功能       
            // The first nine entries are always added, and the next seventeen only when
            // isGroupControlFunction is false, so the item count depends on that flag.
            cbFunction.Items.Clear();
            cbFunction.Items.Add(ControlCommonCscont.myLanguageList[343].CurrentDisplay);
            cbFunction.Items.Add(ControlCommonCscont.myLanguageList[133].CurrentDisplay);
            cbFunction.Items.Add(ControlCommonCscont.myLanguageList[134].CurrentDisplay);
            cbFunction.Items.Add(ControlCommonCscont.myLanguageList[543].CurrentDisplay);
            cbFunction.Items.Add(ControlCommonCscont.myLanguageList[544].CurrentDisplay);
            cbFunction.Items.Add("RGBW");
            cbFunction.Items.Add("RGBCW");
            cbFunction.Items.Add("RGBWAF");
            cbFunction.Items.Add("XY");
            if (!isGroupControlFunction)
            {
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[184].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[126].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[131].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[130].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[127].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[63].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[60].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[1045].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[333].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[334].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[2042].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[461].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[1494].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[1553].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[1552].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[2320].CurrentDisplay);
                cbFunction.Items.Add(ControlCommonCscont.myLanguageList[1759].CurrentDisplay);
            }
            #endregion     
            this.txtSearch.ToolTipHint = ControlCommonCscont.myLanguageList[23].CurrentDisplay;

            // Both context menus are drawn with CustomMenuRenderer.
            cmsDev.Renderer = new CustomMenuRenderer();
            cmsFloorAndRoom.Renderer = new CustomMenuRenderer();

        

    

            isLoad = false;
            // When isJALRITRO is set, one word in the hint label's text is replaced with another
            // bus name.
            if (ControlCommonCscont.isJALRITRO)
            {
                lbHint.Text = lbHint.Text.Replace("Buspro", "T-Bus");
            }
        }

       


        /// <summary>
        /// Copies a change in the check column to every other selected row, so ticking one row of a
        /// multi-selection ticks them all. Example: with rows 2, 5 and 7 selected, unticking row 5
        /// sets rows 2 and 7 to the same unticked value.
        /// </summary>
        private void DgvFunction_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad)
            {
                return;
            }
            // Header cells report -1 as their row or column index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (e.ColumnIndex == this.dgvFunction.clFunctionCheck.Index)
            {
                for (int i = 0; i < dgvFunction.SelectedRows.Count; i++)
                {
                    if (dgvFunction.SelectedRows[i].Index != e.RowIndex)
                    {
                        dgvFunction.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvFunction[e.ColumnIndex, e.RowIndex].Value;
                    }
                }
            }
        }

    }
}
