/*
 * Saves a gateway's in-memory configuration to the device as an override of
 * DeviceBasic.SaveDeviceConfig. Models whose name contains TMC-R5 or LMA1-SR1 only push scenes,
 * and they do it through the project's master gateway. Every other model runs a fixed chain:
 * location, time, remote info and restart timer, then door-station config for the two MKSDJ
 * models, or for the rest the space, drivers, OID/SID, KNX/bus/AIPlus tables, optional driver
 * configs, scenes, logic and security. Most steps return bool, and a false result returns false at
 * once, though a few results are ignored. A full save (AllInfo) also re-reads SIDs through a
 * second GateWayCommon, rewrites changed SIDs everywhere they are referenced and resaves what
 * changed. Group control and network info close the save for every model.
 */
using static DeviceCommon.CommonEnum;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using CommonUserControl;
using Newtonsoft.Json;



namespace DeviceCommon
{
    /// <summary>
    /// R8 产品
    /// </summary>
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Returns true only after every checked step, including the final network save, succeeds.
        /// When any checked step returns false, the method returns at once, so later steps never
        /// run and isDeviceInfoChanged and isDownloadedFormClound stay set. AllInfo forces every
        /// optional section to be saved. Any other PageIndex saves only the sections whose own save
        /// flag, or read-page state, asks for it.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //--> 改主机IP的情况下先，特殊处理，要先搜一下网关，让mqtt的ip和主机保持同步再连接 【1029】
            SearchGatewayAfterChangeIP();
            //看看是不是TMC-R5 或者 LMA1-SR1的 如果是，那就只保存场景

            if (this.objects.device_model != null
                   && (this.objects.device_model.Contains("TMC-R5") || this.objects.device_model.Contains("LMA1-SR1")))
            {
                // Scene-only branch: the project is found by ProjectGuid, and when no project
                // matches, nothing is saved here.
                if (CsConst.myProjectList.Where(p => p.ProjectGuid == ProjectGuid).Count() > 0)
                {
                    ProjectStruct aProject = CsConst.myProjectList.Where(p => p.ProjectGuid == ProjectGuid).FirstOrDefault();
                    // The scene save targets the project's master gateway, not this device, and
                    // only when it passes every check below.
                    GateWayCommon projectMasterGateway = CommonFunction.GetProjectMasterGateway(aProject, "");
                    if (projectMasterGateway != null)
                    {
                        // The save is skipped when the master gateway Equals the project's MQTT
                        // gateway object, when it was not added by online search, or when it came
                        // from the cloud. It is also skipped when its Function and Scene pages
                        // have not both been read, or when it holds no scenes.
                        if (!projectMasterGateway.Equals(aProject.GateWayCommonForMQTTGateway))
                        {
                            //不是mqtt保存的是主网关 并且 是搜索网关
                            if (projectMasterGateway.DeviceAddType == DeviceAddType.OnlineSearch)
                            {
                                //并且不是从云端读取的
                                if (!projectMasterGateway.isDownloadedFormClound)
                                {
                                    //如果已经读取过场景和功能配置就保存
                                    if (projectMasterGateway.ReadedPages.Contains((int)DeviceReadPageDefine.Function)
                                                     && projectMasterGateway.ReadedPages.Contains((int)DeviceReadPageDefine.Scene))
                                    {
                                        //--> 没有场景的情况下就不保存了
                                        if (projectMasterGateway.SceneLists.objects.Count > 0)
                                        {
                                            // The result is ignored. After this the method
                                            // continues to the timestamp, AllInfo SID refresh,
                                            // group control and network steps below, like the
                                            // other models.
                                            projectMasterGateway.SaveGatewaySceneInfo(PageIndex);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                // Common path for every model except the scene-only ones. No result from these two
                // calls is checked here.
                CheckLocaSecreKey();
                SaveGateGatewayId();
                //1:从json文件添加到内存 2：从内存设置到设备或者本地文件 3：从网关中删除无此网关 4：根据需要判断是否需要重启
                //位置信息
                if (PageIndex == DeviceReadPageDefine.AllInfo || myDeviceLocation.isSaveDeviceLocation)
                {
                    // Location is saved on AllInfo or when myDeviceLocation flags it. A failure
                    // returns before the time step is reached.
                    if (!SaveLocation()) return false;
                }
                // OnProcess receives rising step values through the method and reaches 100 only on
                // full success. Some numbers are skipped, for example 14 then 18.
                OnProcess(1);
                //20210706 时间要在位置信息设置后面设置，让时间修改成按照当前的时区显示
                if (PageIndex == DeviceReadPageDefine.AllInfo || myDeviceTime.isSaveDeviceTime)
                {
                    if (!SaveSysTime()) return false;
                }
                OnProcess(2);
                // Remote information always gets the call with PageIndex and is not gated by a
                // flag here. False aborts.
                if (!SaveGatewayRemoteInformation(PageIndex))
                {
                    return false;
                }
                OnProcess(3);
                //判断设备重启 设备信息 ,20211203添加
                if (myRestartStruct != null && myRestartStruct.isShowTimerReStart)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || myRestartStruct.isSaveRestartInfo)
                    {
                        SaveTimerRestart();
                    }
                }
                OnProcess(4);
                // Only after a cloud download are the KNX group address, bus address, SID and
                // scene lists read from the device. This happens before any of the driver, OID/SID
                // or scene saves below.
                if (isDownloadedFormClound)
                {
                    //下载有这些额外操作，因为下载肯定需要
                    GetKnxGateWayGroupAddressList(false);
                    OnProcess(5);
                    GetBusGateWayBusroAddressList(false);
                    OnProcess(6);
                    ReadSidDeviceList();//主要用来根据guid匹配旧的sid
                    OnProcess(7);
                    ReadSceneListWithTopic();
                    OnProcess(8);
                }
                // ReadBasicSettingTime is stamped here even if a later step fails and the method
                // returns false.
                ReadBasicSettingTime = DateTime.Now;
                OnProcess(10);
                // The model string must match exactly for this branch. These models save only
                // their door-station config in this section, and every other model takes the long
                // branch below. Both kinds still reach the KNX filter step.
                if (objects.device_model == "MKSDJXM-LK.10" || objects.device_model == "MKSDJ-LK.10")
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || myDoorStationConfig.isSaveInfo)
                    {
                        if (!SaveDoorStationConfig()) return false;
                    }
                }
                else
                {
                    // Space config runs before room-bind cover, and a false from either stops the
                    // save before any driver is written.
                    if (!ConfigGateWaySpace()) return false;
                    OnProcess(11);
                    if (!addRoomBindCover()) return false;
                    OnProcess(12);
                    //处理驱动部分
                    foreach (AKCurtainMotor aPoint in myCommonDriverConfig)
                    {
                        if (aPoint != null && aPoint.driver_name != null)
                        {
                            //此驱动在设备中只能有一个，所以直接覆盖
                            if (myDriversNameAndCode.Where(p => p.DriverName == aPoint.driver_name).Count() > 0)
                            {
                                //增加判断指定的modbu驱动进行判断
                                if (PageIndex == DeviceReadPageDefine.AllInfo || aPoint.isSaveDriverInfo)
                                {
                                    // HomeKit entries are never written by this loop.
                                    if (aPoint.driver_name == "HomeKit")
                                    {
                                        continue;
                                    }
                                    else if (aPoint.driver_name == "HKSensor" || aPoint.driver_name == "HLSensor")
                                    {

                                        // For HKSensor and HLSensor, blank or whitespace-only co2,
                                        // humidity, pm25, temp and tvoc correction fields become
                                        // "0", and a blank led_set becomes "1", before the driver
                                        // is saved. Null devices or values are left alone.
                                        if (aPoint.objects != null && aPoint.objects.device != null)
                                        {
                                            foreach (DriverChannelInfoDefine aObj in aPoint.objects.device)
                                            {
                                                if (aObj != null && aObj.value != null)
                                                {
                                                    if (aObj.value.co2_correct == null || aObj.value.co2_correct.Trim() == "") aObj.value.co2_correct = "0";
                                                    if (aObj.value.humidity_correct == null || aObj.value.humidity_correct.Trim() == "") aObj.value.humidity_correct = "0";
                                                    if (aObj.value.pm25_correct == null || aObj.value.pm25_correct.Trim() == "") aObj.value.pm25_correct = "0";
                                                    if (aObj.value.temp_correct == null || aObj.value.temp_correct.Trim() == "") aObj.value.temp_correct = "0";
                                                    if (aObj.value.tvoc_correct == null || aObj.value.tvoc_correct.Trim() == "") aObj.value.tvoc_correct = "0";
                                                    if (aObj.value.led_set == null || aObj.value.led_set.Trim() == "") aObj.value.led_set = "1";
                                                }
                                            }
                                        }
                                    }
                                    //20210625 添加数据
                                    //删除控制带宽
                                    if (aPoint.driver_name != "ACCapillary")
                                    {
                                        // Every driver except ACCapillary has temp_bandwidth set
                                        // to null on each basic entry. This requires
                                        // aPoint.objects and objects.basic to be non-null for any
                                        // driver that reaches this point.
                                        foreach (DriverBasicInfoDefine itemOne in aPoint.objects.basic)
                                        {
                                            itemOne.value.temp_bandwidth = null;
                                        }
                                    }

                                    // The group section is dropped for every driver except
                                    // MerrytekSensor, which keeps it only when its installed
                                    // driver version is high enough.
                                    if (aPoint.driver_name != "MerrytekSensor")
                                    {
                                        aPoint.objects.group = null;

                                    }
                                    else
                                    {
                                        // The version parts start at 0. A version string with no
                                        // '.' leaves all three at 0, so group is cleared.
                                        int main = 0;
                                        int sub = 0;
                                        int revsion = 0;
                                        // FirstOrDefault finds an entry here because the outer
                                        // check already matched this driver name. The version
                                        // passes through SplitVersionFromString before it is
                                        // split.
                                        string driverVersion = myDriversNameAndCode.Where(p => p.DriverName == aPoint.driver_name).FirstOrDefault().DriverVersion;
                                        driverVersion = SplitVersionFromString(driverVersion);
                                        if (driverVersion.Contains("."))
                                        {
                                            string[] versionArry = driverVersion.Split(new char[] { '.' });
                                            if (versionArry != null && versionArry.Length > 0)
                                            {
                                                for (int i = 0; i < versionArry.Length; i++)
                                                {
                                                    if (versionArry[i] != null)
                                                    {
                                                        // Only the first three dot-separated parts are used.
                                                        // Each one goes through IsNumStringMode with the
                                                        // range 0 to int.MaxValue before Convert.ToInt32.
                                                        if (i == 0) main = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(versionArry[i], 0, int.MaxValue));
                                                        else if (i == 1) sub = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(versionArry[i], 0, int.MaxValue));
                                                        else if (i == 2) revsion = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(versionArry[i], 0, int.MaxValue));
                                                    }
                                                }
                                            }
                                        }
                                        bool isHavedBack = false;
                                        // Versions from 1.2 upward keep group. For example, 1.2.0
                                        // gives main 1, sub 2, revsion 0 and passes the third
                                        // clause. 1.1.9 fails every clause, so group is nulled.
                                        // 2.0 passes on main > 1.
                                        if (main > 1 || (main == 1 && sub > 2) || (main == 1 && sub == 2 && revsion >= 0))
                                        {
                                            isHavedBack = true;
                                        }
                                        if (!isHavedBack)
                                        {
                                            aPoint.objects.group = null;
                                        }

                                    }

                                    // Each driver is saved right after its own edits. A failure
                                    // aborts the whole save, so drivers later in the list stay
                                    // unsaved.
                                    if (!SavemyAKCurtainMotor(aPoint))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    OnProcess(13);
                    //保存设备OID
                    if (!SaveGatewayOidInfo())
                    {
                        return false;
                    }
                    OnProcess(14);
                    //保存设备SID
                    if (!SaveGatewaySidInfo())
                    {
                        return false;
                    }
                    OnProcess(18);
                    //保存设备knx组地址
                    if (!AddDeviceDBToGWDriverKnx(PageIndex))
                    {
                        return false;
                    }
                    OnProcess(19);
                    //保存设备AIPlus组地址
                    if (PageIndex == DeviceReadPageDefine.AllInfo || myAddDeviceDBToGWDriverAiPlus.isSaveAddDeviceDBAIPlusInfo)
                    {
                        // The AIPlus result is ignored, so a failure here does not stop the save.
                        AddAIPlusDriverConfig();
                    }

                    OnProcess(20);
                    //保存设备Bus组地址
                    if (PageIndex == DeviceReadPageDefine.AllInfo || ReadedPages.Contains((int)DeviceReadPageDefine.Function))
                    {
                        if (!AddDeviceDBToGWDriverBus(PageIndex))
                        {
                            return false;
                        }
                    }
                    OnProcess(21);

                    // The optional driver sections below share one pattern. Each runs on AllInfo
                    // or its own save flag, and only when its named driver (jmcloud, SiemensBAS,
                    // ModbusClient, modbusServer, modbusServerHikvision, MultModbusClient or
                    // SerialPassThrough) is listed in myDriversNameAndCode. A missing driver skips
                    // its section without error.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveAlteVoSceneDriver)
                    {
                        //保存场景驱动配置
                        if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "jmcloud").Count() > 0)
                            if (!SaveAlteVoSceneDriverConfig()) return false;
                    }

                    OnProcess(22);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || (mySiemensModbusTrancefer != null && mySiemensModbusTrancefer.isSaveInfo))
                    {

                        //保存Bas驱动配置
                        if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "SiemensBAS").Count() > 0)
                            if (!SaveSiemensBASDriverConfig()) return false;
                    }
                    OnProcess(23);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || (myModbusCommonDriver != null && myModbusCommonDriver.isSaveInfo))
                    {
                        //保存modbus驱动配置，

                        if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "ModbusClient").Count() > 0)
                            if (!SaveModbusCommonDriverConfig()) return false;
                    }
                    OnProcess(24);
                    //保存设备场景信息
                    if (!SaveGatewaySceneInfo(PageIndex))
                    {
                        return false;
                    }
                    OnProcess(25);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || (myModbusStandarServer != null && myModbusStandarServer.isSaveInfo))
                    {
                        //保存modbus服务端驱动配置
                        if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "modbusServer").Count() > 0)
                            if (!SaveModbusStandarServerDriverConfig()) return false;
                    }
                    OnProcess(26);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || (myModbusServerHikvision != null && myModbusServerHikvision.isSaveInfo))
                    {
                        //保存modbus服务端驱动配置
                        if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "modbusServerHikvision").Count() > 0)
                            if (!SaveModbusServerHikvisionDriverConfig()) return false;
                    }

                    OnProcess(27);
                    //从station客户端保存 modbus驱动 Multi-Modbus_Client
                    if (PageIndex == DeviceReadPageDefine.AllInfo || (myModbusStandarClient != null && myModbusStandarClient.isSaveInfo))
                    {
                        //保存modbus客户端驱动配置
                        if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "MultModbusClient").Count() > 0)
                            if (!SaveModbusStandarClientDriverConfig()) return false;
                    }
                    OnProcess(28);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || (mySerialPassThroughtObj != null && mySerialPassThroughtObj.isSaveInfo))
                    {
                        //保存SerialPassThrough，KNX透传在BUS模块保存了
                        if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "SerialPassThrough").Count() > 0)
                            if (!SaveSerialPassThroughDriverConfig(PageIndex)) return false;
                    }
                    OnProcess(29);
                    //增加联动

                    List<LogicObject> logic_deleteList = new List<LogicObject>();
                    List<LogicObject> logic_saveList = new List<LogicObject>();
                    List<LogicObject> logic_EnableList = new List<LogicObject>();
                    for (int i = 0; i < LogicResponse.objects.Count; ++i)
                    {
                        LogicObject p = LogicResponse.objects[i];
                        //需要删除列表
                        if (p.isDeleteLogic)
                        {
                            logic_deleteList.Add(p);
                        }
                        else if (PageIndex == DeviceReadPageDefine.AllInfo || p.isAndNewLogic || p.isSaveInfo)
                        {
                            logic_saveList.Add(p);
                        }
                        //使能变更列表
                        if (p.isSaveLogicEnable || p.isAndNewLogic)
                        {
                            logic_EnableList.Add(p);
                        }
                    }

                    OnProcess(31);
                    //先删除
                    if (logic_deleteList.Count > 0)
                    {
                        // Entries are removed from LogicResponse.objects only after DeleteLogic
                        // succeeds and after the indexing loop has finished. If the delete fails,
                        // nothing is removed locally.
                        if (!DeleteLogic(logic_deleteList)) return false;
                        logic_deleteList.ForEach(t => LogicResponse.objects.Remove(t));
                    }
                    OnProcess(32);
                    if (logic_saveList.Count > 0)
                    {
                        //在添加或者修改
                        if (!AddMenberToLogic(logic_saveList)) return false;
                        // The flags are cleared only after AddMenberToLogic succeeds, so a failed
                        // save leaves entries marked for the next attempt.
                        logic_saveList.ForEach(t =>
                        {
                            t.isAndNewLogic = false;
                            t.isSaveInfo = false;
                        });
                    }
                    OnProcess(33);
                    if (logic_EnableList.Count > 0)
                    {
                        // Enable changes are sent after delete and add/modify, in that order.
                        // isSaveLogicEnable is cleared only on success.
                        if (!EditLogicEnableFunction(logic_EnableList)) return false;
                        logic_EnableList.ForEach(t => t.isSaveLogicEnable = false);
                    }


                    OnProcess(35);
                    //增加安防
                    List<SecurityObject> security_deleteList = new List<SecurityObject>();
                    List<SecurityObject> security_saveList = new List<SecurityObject>();
                    List<SecurityObject> security_bypassList = new List<SecurityObject>();
                    List<SecurityObject> security_EnableList = new List<SecurityObject>();
                    for (int i = 0; i < SecurityLists.objects.Count; ++i)
                    {
                        SecurityObject p = SecurityLists.objects[i];
                        //需要删除列表
                        if (p.isDeleteLogic)
                        {
                            security_deleteList.Add(p);
                        }
                        //需要添加列表
                        else if (PageIndex == DeviceReadPageDefine.AllInfo || p.isAndNewLogic || p.isSaveInfo || p.isSaveLogicEnable)
                        {
                            security_saveList.Add(p);
                        }
                        //保存安防开关
                        security_EnableList.Add(p);
                        //保存安防旁通
                        if (p.isSaveSecurityBypass || p.isAndNewLogic)
                        {
                            security_bypassList.Add(p);
                        }
                    }
                    OnProcess(36);
                    //先删除
                    if (security_deleteList.Count > 0)
                    {
                        // Deleted entries leave SecurityLists.objects only after DeleteSecurity
                        // succeeds.
                        if (!DeleteSecurity(security_deleteList)) return false;
                        security_deleteList.ForEach(t => SecurityLists.objects.Remove(t));
                    }
                    OnProcess(37);
                    //再添加
                    if (security_saveList.Count > 0)
                    {
                        //在添加或者修改
                        if (!AddOrModifySecurity(security_saveList)) return false;
                        // Only isAndNewLogic and isSaveInfo are cleared here. isSaveLogicEnable
                        // and isSaveSecurityBypass keep their values.
                        security_saveList.ForEach(t =>
                        {
                            t.isAndNewLogic = false;
                            t.isSaveInfo = false;
                        });
                    }
                    OnProcess(38);
                    //旁通
                    if (security_bypassList.Count > 0)
                    {
                        // Bypass settings are sent after add/modify, and false aborts.
                        if (!SaveSecurityBypassSetting(security_bypassList)) return false;
                    }
                    OnProcess(39);
                    //开关
                    if (security_EnableList.Count > 0)
                    {
                        // The enable list holds every entry, so this runs whenever
                        // SecurityLists.objects is non-empty. Its result is ignored.
                        EditSecurityEnableFunction(security_EnableList);
                    }

                }
                // The KNX filter step sits outside the door-station split, so both kinds of
                // non-scene-only model reach it. It needs isSaveKNXFilterSetting and an installed
                // knx driver.
                OnProcess(40);
                //保存KNX驱动的过滤设置
                if (isSaveKNXFilterSetting)
                {
                    //保存knx驱动的过滤
                    if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "knx").Count() > 0)
                        if (!SaveKnxDriverFilter()) return false;
                }
                OnProcess(41);
            }

            // Runs for every model, scene-only ones included. ReadFunctionTime is stamped if the
            // Function page was read, otherwise ReadDriverTime if the Driver page was, never both.
            if (ReadedPages.Contains((int)DeviceReadPageDefine.Function))
                ReadFunctionTime = DateTime.Now;
            else if (ReadedPages.Contains((int)DeviceReadPageDefine.Driver))
                ReadDriverTime = DateTime.Now;

            // A full save then refreshes SIDs for every model. SIDs of drivers that have a file in
            // DriverPath are compared with the device's current list, and each changed SID is
            // rewritten wherever it is referenced.
            if (PageIndex == DeviceReadPageDefine.AllInfo)
            {
                //重新获取网关SID
                foreach (sidObject p in SidLists.objects)
                {
                    // UpdateSidTimeStamp is cleared on the local SID entries. On the freshly read
                    // entries below, the same field holds the old SID.
                    p.UpdateSidTimeStamp = string.Empty;
                }
                List<sidObject> attr_tmpds = new List<sidObject>();
                List<sidObject> attr_tmpgds = new List<sidObject>();
                foreach (sidObject item in SidLists.objects)
                {
                    //根据实际驱动文件名来判断，ACCapillary一样不用读取
                    string[] myfileList = Directory.GetFiles(Application.StartupPath + "\\DriverPath");
                    if (myfileList != null && myfileList.Length > 0)
                    {
                        foreach (string path1 in myfileList)
                        {
                            string filename = Path.GetFileNameWithoutExtension(path1);
                            if (filename != "ACCapillary" && item.src == filename)
                            {
                                attr_tmpds.Add(item);
                                break;
                            }
                        }
                    }

                }
                if (attr_tmpds.Count > 0)
                {
                    // Waits 2 seconds, then builds a separate GateWayCommon marked OnlineSearch
                    // with this gateway's IP, MAC, ip_address and IPAddressForConnectTmp. The SID
                    // list is read into that object, so this object's SidLists stays available for
                    // comparison.
                    System.Threading.Thread.Sleep(2000);
                    GateWayCommon newGateWayCommon = new GateWayCommon();
                    newGateWayCommon.DeviceIP = this.DeviceIP;
                    newGateWayCommon.DeviceAddType = DeviceAddType.OnlineSearch;
                    newGateWayCommon.objects.device_mac = this.objects.device_mac;
                    newGateWayCommon.objects.ip_address = this.objects.ip_address;
                    newGateWayCommon.IPAddressForConnectTmp = this.IPAddressForConnectTmp;
                    newGateWayCommon.ReadSidDeviceList();
                    foreach (sidObject item in attr_tmpds)
                    {
                        foreach (sidObject item2 in newGateWayCommon.SidLists.objects)
                        {
                            // A changed SID has the same src, spk and Channel but a different sid.
                            // The local, stale entry is queued for deletion, and the fresh entry
                            // stores the old sid in UpdateSidTimeStamp. For example, local old1
                            // and fresh new1 for the same triple give UpdateSidTimeStamp = old1 on
                            // the fresh entry. The first match ends the inner search.
                            if (item2.src == item.src && item2.spk == item.spk && item2.Channel == item.Channel && item2.sid != item.sid)
                            {
                                attr_tmpgds.Add(item);
                                item2.UpdateSidTimeStamp = item.sid;
                                break;
                            }
                        }

                    }
                    //只更新原生的sid，第三方驱动参数文件不含sid，能依然正常工作
                    foreach (sidObject item2 in newGateWayCommon.SidLists.objects)
                    {
                        // Each fresh entry that carries an old sid replaces old with new in home
                        // binds, scenes, logic and security inputs and outputs, and the bus, KNX,
                        // Siemens and four Modbus tables. Each hit sets its container's save flag,
                        // which the resave steps below read.
                        if (item2 != null && !string.IsNullOrEmpty(item2.UpdateSidTimeStamp))
                        {
                            //在房间绑定列表中查找
                            if (myHomeBindList != null)
                            {
                                // Home binds get no save flag, because addRoomBindCover is always
                                // rerun below.
                                foreach (HomeBind item3 in myHomeBindList.objects)
                                {
                                    if (item3 != null)
                                    {
                                        foreach (SidS item4 in item3.functions)
                                        {
                                            if (item4 != null && item4.sid == item2.UpdateSidTimeStamp)
                                            {
                                                item4.sid = item2.sid;
                                            }
                                        }
                                    }
                                }
                            }
                            //在场景中查找
                            if (SceneLists != null && SceneLists.objects != null)
                            {
                                foreach (sceneObj item3 in SceneLists.objects)
                                {
                                    if (item3 != null)
                                    {
                                        foreach (SceneFuncObj item4 in item3.functions)
                                        {
                                            if (item4 != null && item4.sid == item2.UpdateSidTimeStamp)
                                            {
                                                item4.sid = item2.sid;
                                                // The scene is flagged, although
                                                // SaveGatewaySceneInfo runs below regardless.
                                                item3.isSaveInfo = true;
                                            }
                                        }
                                    }
                                }
                            }
                            //查找联动
                            if (LogicResponse != null && LogicResponse.objects != null)
                            {
                                foreach (LogicObject item3 in LogicResponse.objects)
                                {
                                    if (item3 != null)
                                    {
                                        foreach (LogicInput item4 in item3.input)
                                        {
                                            if (item4 != null && item4.sid == item2.UpdateSidTimeStamp)
                                            {
                                                item4.sid = item2.sid;
                                                // Logic gets isSaveInfo so the flagged-logic pass
                                                // below resends it.
                                                item3.isSaveInfo = true;
                                            }
                                        }
                                        foreach (LogicOutput item4 in item3.output)
                                        {
                                            if (item4 != null && item4.sid == item2.UpdateSidTimeStamp)
                                            {
                                                item4.sid = item2.sid;
                                                item3.isSaveInfo = true;
                                            }
                                        }
                                    }
                                }
                            }
                            //查找安防
                            if (SecurityLists != null && SecurityLists.objects != null)
                            {
                                foreach (SecurityObject item3 in SecurityLists.objects)
                                {
                                    if (item3 != null)
                                    {
                                        foreach (LogicInput item4 in item3.input)
                                        {
                                            if (item4 != null && item4.sid == item2.UpdateSidTimeStamp)
                                            {
                                                item4.sid = item2.sid;
                                                item3.isSaveInfo = true;
                                            }
                                        }
                                        foreach (LogicOutput item4 in item3.output)
                                        {
                                            if (item4 != null && item4.sid == item2.UpdateSidTimeStamp)
                                            {
                                                item4.sid = item2.sid;
                                                item3.isSaveInfo = true;
                                            }
                                        }
                                    }
                                }
                            }
                            //查找bus
                            if (myAddDeviceDBToGWDriverBus != null && myAddDeviceDBToGWDriverBus.objects != null)
                            {
                                foreach (AddDeviceDBBUSObjects item3 in myAddDeviceDBToGWDriverBus.objects)
                                {
                                    if (item3 != null && item3.sid == item2.UpdateSidTimeStamp)
                                    {
                                        item3.sid = item2.sid;
                                        // These bus and KNX flags decide whether the two aborting
                                        // resaves run below.
                                        myAddDeviceDBToGWDriverBus.isSaveAddDeviceDBBUSInfo = true;
                                    }
                                }
                            }
                            //查找knx
                            if (myAddDeviceDBToGWDriverKnx != null && myAddDeviceDBToGWDriverKnx.objects != null)
                            {
                                foreach (AddDeviceDBKNXObjects item3 in myAddDeviceDBToGWDriverKnx.objects)
                                {
                                    if (item3 != null && item3.sid == item2.UpdateSidTimeStamp)
                                    {
                                        item3.sid = item2.sid;
                                        myAddDeviceDBToGWDriverKnx.isSaveAddDeviceDBKNXInfo = true;
                                    }
                                }
                            }
                            //查找siemendrive
                            if (mySiemensModbusTrancefer != null && mySiemensModbusTrancefer.objects != null)
                            {
                                foreach (SimensModbusDriverObject item3 in mySiemensModbusTrancefer.objects)
                                {
                                    if (item3 != null && item3.sid == item2.UpdateSidTimeStamp)
                                    {
                                        item3.sid = item2.sid;
                                        mySiemensModbusTrancefer.isSaveInfo = true;
                                    }
                                }
                            }
                            //查找myModbusCommonDriver
                            if (myModbusCommonDriver != null && myModbusCommonDriver.objects != null)
                            {
                                foreach (ModbusCommonObjectsInfo item3 in myModbusCommonDriver.objects)
                                {
                                    if (item3 != null && item3.sid == item2.UpdateSidTimeStamp)
                                    {
                                        item3.sid = item2.sid;
                                        myModbusCommonDriver.isSaveInfo = true;
                                    }
                                }
                            }
                            //查找myModbusStandarDriver
                            if (myModbusStandarServer != null && myModbusStandarServer.objects != null)
                            {
                                foreach (SimensModbusDriverObject item3 in myModbusStandarServer.objects)
                                {
                                    if (item3 != null && item3.sid == item2.UpdateSidTimeStamp)
                                    {
                                        item3.sid = item2.sid;
                                        myModbusStandarServer.isSaveInfo = true;
                                    }
                                }
                            }
                            //查找myModbusStandarServerHikvision
                            if (myModbusServerHikvision != null && myModbusServerHikvision.objects != null)
                            {
                                foreach (SimensModbusDriverObject item3 in myModbusServerHikvision.objects)
                                {
                                    if (item3 != null && item3.sid == item2.UpdateSidTimeStamp)
                                    {
                                        item3.sid = item2.sid;
                                        myModbusServerHikvision.isSaveInfo = true;
                                    }
                                }
                            }
                            //查找myModbusStandarClient
                            if (myModbusStandarClient != null && myModbusStandarClient.objects != null)
                            {
                                foreach (ModbusCommonObjectsInfo item3 in myModbusStandarClient.objects)
                                {
                                    if (item3 != null && item3.sid == item2.UpdateSidTimeStamp)
                                    {
                                        item3.sid = item2.sid;
                                        myModbusStandarClient.isSaveInfo = true;
                                    }
                                }
                            }
                        }
                    }
                    OnProcess(42);
                    //删除以前的SID文件
                    if (!DeleteSid(attr_tmpgds)) return false;
                    OnProcess(43);
                    if (!addRoomBindCover()) return false;
                    OnProcess(44);
                    if (!SaveGatewaySceneInfo(PageIndex)) return false;
                    OnProcess(45);
                    //在添加或者修改
                    List<LogicObject> logicDiffList = new List<LogicObject>();
                    for (int i = 0; i < LogicResponse.objects.Count; ++i)
                    {
                        LogicObject p = LogicResponse.objects[i];
                        if (p.isSaveInfo)
                        {
                            logicDiffList.Add(p);
                        }
                    }

                    // AddMenberToLogic is called with the flagged list even when it is empty,
                    // whereas security checks Count first. Flags are cleared only on success.
                    if (!AddMenberToLogic(logicDiffList)) return false;
                    logicDiffList.ForEach(t => t.isSaveInfo = false);
                    OnProcess(46);
                    //安防
                    List<SecurityObject> securityDiffList = new List<SecurityObject>();
                    for (int i = 0; i < SecurityLists.objects.Count; ++i)
                    {
                        SecurityObject p = SecurityLists.objects[i];
                        if (p.isSaveInfo)
                        {
                            securityDiffList.Add(p);
                        }
                    }
                    if (securityDiffList.Count > 0)
                    {
                        //在添加或者修改
                        if (!AddOrModifySecurity(securityDiffList)) return false;
                        securityDiffList.ForEach(t =>
                        {
                            t.isSaveInfo = false;
                        });
                    }
                    OnProcess(47);
                    // Bus and KNX are resaved only when a replacement set their flag, and either
                    // can abort. The Siemens and Modbus resaves below ignore their results.
                    if (myAddDeviceDBToGWDriverBus.isSaveAddDeviceDBBUSInfo)
                        if (!AddDeviceDBToGWDriverBus(PageIndex)) return false;
                    OnProcess(48);
                    if (myAddDeviceDBToGWDriverKnx.isSaveAddDeviceDBKNXInfo)
                        if (!AddDeviceDBToGWDriverKnx(PageIndex)) return false;
                    OnProcess(49);
                    if (mySiemensModbusTrancefer.isSaveInfo)
                        SaveSiemensBASDriverConfig();
                    OnProcess(50);
                    if (myModbusCommonDriver.isSaveInfo)
                        SaveModbusCommonDriverConfig();
                    OnProcess(51);
                    if (myModbusStandarServer.isSaveInfo)
                        SaveModbusStandarServerDriverConfig();
                    OnProcess(52);
                    if (myModbusStandarClient.isSaveInfo)
                        SaveModbusStandarClientDriverConfig();
                    OnProcess(53);
                    if (myModbusServerHikvision.isSaveInfo)
                        SaveModbusServerHikvisionDriverConfig();
                    OnProcess(54);
                    newGateWayCommon = null;
                }
            }

            //20190319编组控制放到网关配置（最后一步处理）
            OnProcess(60);
            // Group control is handled for every model, only when CheckGroupControlVersion(3, 7,
            // 17) passes and myGroupControl has entries. The gateway's list is deleted first and
            // then the local list is written, and a false from either call aborts.
            if (CheckGroupControlVersion(3, 7, 17))
            {
                if (myGroupControl != null && myGroupControl.objects != null && myGroupControl.objects.Count > 0)
                {
                    if (!DelteGateGroupControlList()) return false;
                    OnProcess(61);
                    if (!SaveGatewGroupControlList()) return false;
                    OnProcess(62);
                }
            }

            // Network info is the last device step for every model, run after all the others. Its
            // failure still returns false.
            if (!SaveGatewayNetWorkInfo(PageIndex)) return false;

            OnProcess(100);
            // Reached only on full success. Clearing isDownloadedFormClound means the next save
            // skips the download-only reads above.
            isDeviceInfoChanged = false;
            isDownloadedFormClound = false;
            return true;
        }
    }

}
