/*
 * Reads a gateway's configuration into this object, either for one settings page or for every page
 * when AllInfo is asked for. It calls the per-area read methods in a fixed order and returns false
 * at the first one that fails. Gateways whose model contains TMC-R5 or LMA1-SR1 only have their
 * scene list read. Every other gateway is first located, keyed and asked for its info, and is then
 * read section by section, with each section gated by the requested page and by what ReadedPages
 * says was already fetched. Progress goes out through OnProcess and ends at 100 on success.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using static DeviceCommon.HDLUDP;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CommonUserControl;
using System.Web.Script.Serialization;
using myCustonForm;
using Newtonsoft.Json;
using System.IO;
using SplashForm;
using Shared;
using System.Net.NetworkInformation;
using System.Xml.Linq;
using System.Xml.XPath;
using static System.Collections.Specialized.BitVector32;
using static DeviceCommon.GateWayCommon;
using System.Runtime.InteropServices;
using System.Data.Odbc;
using System.Data;
using System.Security.Policy;
using MQTTnet;
using System.Data.SqlClient;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Returns true only after every section needed for PageIndex has been read. Each failure
        /// returns at once, before PageIndex is added to ReadedPages and before any read timestamp
        /// is set, so a failed page is read again in full next time.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Both steps run on every call and in both model branches, before any page check.
            SearchGatewayAfterChangeIP();
            isDownloadedFormClound = false;
            // A null device_model always takes the else branch, so such a gateway gets the full
            // page-by-page read.
            if (objects.device_model != null && (objects.device_model.Contains("TMC-R5") || objects.device_model.Contains("LMA1-SR1")))
            {  // 只有新网关确认这里需要全读
                // && binds tighter than ||, so the test is AllInfo, or the scene page, or the
                // logic page only while it is not yet in ReadedPages.
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewaySecen ||
                    PageIndex == DeviceReadPageDefine.LinkGatewayLogic && !ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayLogic))
                {
                    if (!ReadSceneListWithTopic())
                    {
                        return false;
                    }
                }
            }
            else
            {
                // The address is synced only when SubnetID and DeviceID are both non-zero; for
                // example, 1 and 0 skips it.
                CheckLocaSecreKey();
                if (SubnetID != 0 && DeviceID != 0)
                    SysDeviceAddress();

                // The info query is required for every page on these gateways; no page data is
                // read if it fails.
                if (!GetGateWayInfoP2P())
                {
                    return false;
                }


                // Cloud binding, remote info, location, system time and timer-restart data are
                // read only for the basic page or AllInfo.
                if (PageIndex == DeviceReadPageDefine.AllInfo ||
                    PageIndex == DeviceReadPageDefine.LinkGatewayBasic)
                {
                    // These two exact model strings are door stations. They read their own config
                    // here, and later they skip the timer restart and everything after the space
                    // read.
                    if (objects.device_model == "MKSDJXM-LK.10" || objects.device_model == "MKSDJ-LK.10")
                    {
                        //获取门前机配置
                        if (!ReadDoorStationConfig())
                        {
                            return false;
                        }
                        OnProcess(1);

                        // The project is matched on ProjectGuid, and null entries in the shared
                        // project list are skipped. The same query runs again on the next line to
                        // fetch the match.
                        if (CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == this.ProjectGuid).Count() > 0)
                        {
                            ProjectStruct projectInfo = CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == this.ProjectGuid).FirstOrDefault();
                            //判断绑定homeId
                            if ((this.objects != null && this.objects.connected == "true") ||
                                (!isCheckGateBindToHouse && projectInfo.homeId != 0 && CommonHelper.myAccountInfo.Where(p => p.isSignIned).Count() > 0))
                            {
                                // A connected door station queries the cloud on every basic read.
                                // Otherwise the query runs only while isCheckGateBindToHouse is
                                // false, the project has a non-zero homeId and some account is
                                // signed in. The first signed-in account is used.
                                AccountInfo accountInfo = CommonHelper.myAccountInfo.Where(p => p.isSignIned).FirstOrDefault();
                                // 若门前机已知连接状态那么应该就入与HOMEID有关信息......因为后续处理会用到.
                                List<UploadProjectInfoToClound.GetDoorStationListRespone> objs = UploadProjectInfoToClound.GetGetDoorStationList(
                                    projectInfo, accountInfo);
                                    // MACs are compared after ToUpper on both sides, so letter
                                    // case does not matter. A match stores the project's homeId in
                                    // homeIdTmp and sets isBindDoorStation; no match clears it.
                                    if (objs.Where(p => p.mac.ToUpper() == this.objects.device_mac.ToUpper()).Count() > 0)
                                    {
                                        homeIdTmp = projectInfo.homeId;
                                        isBindDoorStation = true;
                                    }
                                    else
                                    {
                                        isBindDoorStation = false;
                                    }
                                // Set after either outcome, so the unconnected path does not query
                                // the cloud again for this object.
                                isCheckGateBindToHouse = true;
                            }
                        }
                    }
                    else
                    {
                        // Other gateways check their cloud binding at most once per object.
                        // isCheckGateBindToHouse is set after the query even when the cloud
                        // returns null.
                        if (CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == this.ProjectGuid).Count() > 0)
                        {
                            ProjectStruct projectInfo = CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == this.ProjectGuid).FirstOrDefault();
                            //判断绑定homeId
                            if (!isCheckGateBindToHouse && projectInfo.homeId != 0 && CommonHelper.myAccountInfo.Where(p => p.isSignIned).Count() > 0)
                            {
                                AccountInfo accountInfo = CommonHelper.myAccountInfo.Where(p => p.isSignIned).FirstOrDefault();
                                // A null result leaves BindGatewayMac and isBindGateway exactly as
                                // they were.
                                object obj = UploadProjectInfoToClound.GetGateWayListObjectReture(projectInfo.homeId, accountInfo, DeviceType);
                                if (obj != null)
                                {
                                    // The MAC list is created if it is missing and emptied before
                                    // refilling, so it holds only the latest cloud answer.
                                    if (projectInfo.BindGatewayMac == null)
                                        projectInfo.BindGatewayMac = new ObservableCollection<string>();
                                    projectInfo.BindGatewayMac.Clear();
                                    // The literal "{}" is taken to mean no gateway is bound. Any
                                    // other value is parsed as a list of gateway entries.
                                    if (obj.ToString() != "{}")
                                    {
                                        // The untyped result is serialized and then deserialized,
                                        // turning it into the typed response list.
                                        List<UploadProjectInfoToClound.GetGatewayListRespone> ListObj = JsonConvert.DeserializeObject<List<UploadProjectInfoToClound.GetGatewayListRespone>>(JsonConvert.SerializeObject(obj));
                                        if (ListObj != null)
                                        {
                                            // An empty list changes neither isBindGateway nor the
                                            // temporary ids; only the MAC list has already been
                                            // cleared.
                                            if (ListObj.Count > 0)
                                            {
                                                projectInfo.isBindGateway = true;

                                                // Upper-cased once so that it compares with the
                                                // upper-cased MACs from the cloud.
                                                string mac = this.objects.device_mac.ToUpper();
                                                for (int i = 0; i < ListObj.Count; i++)
                                                {
                                                    projectInfo.BindGatewayMac.Add(ListObj[i].mac.ToUpper());
                                                    // The gateway and home ids are taken only from an
                                                    // entry whose homeId matches the project and whose
                                                    // MAC matches this device. The loop carries on past
                                                    // that entry so every MAC is collected.
                                                    if (ListObj[i].homeId == projectInfo.homeId)
                                                    {
                                                        if (ListObj[i].mac.ToUpper() == mac)
                                                        {
                                                            this.gatewayIdTmp = ListObj[i].gatewayId;
                                                            this.homeIdTmp = ListObj[i].homeId;
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //未绑定网关
                                        projectInfo.isBindGateway = false;
                                    }


                                }

                                isCheckGateBindToHouse = true;
                            }
                        }
                        // The voice license is fetched only for these model substrings, and its
                        // result is not checked.
                        if(objects.device_model != null && (objects.device_model.Contains("MGWSIPD-LK") || objects.device_model.Contains("MGWSIPD10-LK.18")||
                            objects.device_model.Contains("MPTL4C-D-ZB.18")|| objects.device_model.Contains("MPTL4C-D-KT.18") ||
                            objects.device_model.Contains("MPTL4C-D-BP.18") || objects.device_model.Contains("MPTL4C-D-X.18")) )
                        {
                            GetSourceGateWayVoiceLicense();
                        }
                    }

                    OnProcess(1);

                    // Remote information is read only when the remote field is the string "true",
                    // and failing that read aborts.
                    if (objects.remote == "true")
                    {
                        if (!this.GetGatewayRemoteInformation())
                        {
                            return false;
                        }
                    }

                    // Location and then system time are both required here; either one failing
                    // ends the read.
                    OnProcess(2);


                    //获取定位信息
                    if (!ReadGatewayLocation())
                    {
                        return false;
                    }

                    OnProcess(3);
                    
                        if (!ReadSysTime())
                        {
                            return false;
                        }
                    OnProcess(4);

                    // The two door-station models skip the timer-restart read. For all other
                    // models it runs and its result is ignored.
                    if (objects.device_model != null && ( objects.device_model == "MKSDJXM-LK.10"|| objects.device_model=="MKSDJ-LK.10"))
                    {

                    }
                    else
                    {
                        ReadTimerRestart();
                    }
                   
                }

                // From here every page runs the steps below, whatever PageIndex is.
                OnProcess(10);
                // Gateways matching this model list are sent command 0xE548 directly through
                // HDLUDP.
                if(objects.device_model != null && (objects.device_model.Contains("MGWSIPD-LK") || objects.device_model.Contains("MGWSIPD10-LK.18")
                    || objects.device_model.Contains("MPTL4C-D-ZB.18") || objects.device_model.Contains("MPTL4C-D-KT.18") 
                    || objects.device_model.Contains("MPTL4C-D-BP.18")||objects.device_model.Contains("MPTL4C-D-X.18")))
                {
                    byte[] BaseInfo = null;
                    // BaseInfo is passed by ref. Only when the send returns true is that buffer
                    // handed to CheckMGWSIPDBaseInfo, so a failed send is not treated as an error.
                    if (HDLUDP.AddBufToSndList(ref BaseInfo, 0xE548, this.SubnetID
                                                   , this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), true,this.DeviceIP, this,false,false, null))
                    {
                        CheckMGWSIPDBaseInfo(BaseInfo);
                    }
                } 

                // The project list is copied with ToList, so both queries below run over the same
                // snapshot.
                List<ProjectStruct> _myProjectList = CsConst.myProjectList.ToList();
                if (_myProjectList.Where(p => p != null && p.myDeviceList.Contains(this)).Count() > 0)
                {
                    ProjectStruct tempProject = _myProjectList.Where(p => p != null && p.myDeviceList.Contains(this)).FirstOrDefault();
                    // Space data is read only when this object is the master gateway of the
                    // project that holds it. A missing project or master skips the read, but a
                    // failed read returns false.
                    GateWayCommon gateWay = CommonFunction.GetProjectMasterGateway(tempProject, "");
                    if (tempProject != null && gateWay != null && gateWay.Equals(this))
                        if (!GetGateWaySpace())
                        {
                            return false;
                        }
                }
                OnProcess(11);
                // Door-station models stop here; the binding, driver, function, scene, logic,
                // security and group reads below are for other gateways only.
                if (objects.device_model != null && (objects.device_model == "MKSDJXM-LK.10" || objects.device_model == "MKSDJ-LK.10"))
                {
                    
                }
                else
                {
                    // The scene and group-control pages pull in the bind list only when SidLists
                    // is still empty, since they rely on those ids.
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||
                    PageIndex == DeviceReadPageDefine.LinkGatewayArea ||
                    PageIndex == DeviceReadPageDefine.LinkGatewayFunction ||
                    ((PageIndex == DeviceReadPageDefine.LinkGatewaySecen || PageIndex == DeviceReadPageDefine.LinkGatewayGroupControl) && 
                    SidLists.objects.Count <= 0))
                    {
                        //获取绑定信息
                        if (PageIndex != DeviceReadPageDefine.LinkGatewaySecen)
                        {
                            // The scene page is let into this block but never calls
                            // GetHomeBindList; it only reports progress 12.
                            if (!GetHomeBindList())
                            {
                                return false;
                            }
                        }
                        OnProcess(12);
                    }
                    // The driver list read here feeds the driver-name tests in the conditions
                    // below and the driver config dispatch further down.
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||
                    PageIndex == DeviceReadPageDefine.LinkGatewayDriver)
                    {
                        // 获取sid driver对应表

                        if (!ReadDrivers())
                        {
                            return false;
                        }
                        OnProcess(13);
                    }
                    // Device lists are read for AllInfo, area and function. The group, scene and
                    // logic pages read them only while SidLists is empty. The driver page reads
                    // them when one of the named drivers is installed and the function page is not
                    // yet in ReadedPages.
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||
                     PageIndex == DeviceReadPageDefine.LinkGatewayArea ||
                     PageIndex == DeviceReadPageDefine.LinkGatewayFunction ||
                     ((PageIndex == DeviceReadPageDefine.LinkGatewayGroupControl ||
                     PageIndex == DeviceReadPageDefine.LinkGatewaySecen || PageIndex == DeviceReadPageDefine.LinkGatewayLogic) && SidLists.objects.Count <= 0)
                     || (PageIndex == DeviceReadPageDefine.LinkGatewayDriver && myDriversNameAndCode.Count > 0 &&
                     myDriversNameAndCode.ToList().Where(p => p!=null && (p.DriverName == "ACCapillary" || p.DriverName == "SiemensBAS" || p.DriverName == "ModbusClient")||p.DriverName == "MultModbusClient").Count() > 0 && !ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayFunction)))
                    {
                        // OID devices are read before SID devices, and either read failing aborts.
                        if (!ReadOidDeviceList())
                        {
                            return false;
                        }
                        OnProcess(14);
                        if (!ReadSidDeviceList())
                        {
                            return false;
                        }
                        OnProcess(15);
                    }

                    OnProcess(20);
                    // Function attributes are fetched by SID. Scene, group and logic pages fetch
                    // them only once, until the function page is recorded. The driver page also
                    // fetches them for the modbus server drivers.
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||
                      PageIndex == DeviceReadPageDefine.LinkGatewayFunction ||
                      ((PageIndex == DeviceReadPageDefine.LinkGatewaySecen || PageIndex == DeviceReadPageDefine.LinkGatewayGroupControl || PageIndex == DeviceReadPageDefine.LinkGatewayLogic) && !ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayFunction))
                      || (PageIndex == DeviceReadPageDefine.LinkGatewayDriver && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.ToList().Where(p =>(p.DriverName == "ACCapillary" || p.DriverName == "SiemensBAS" || p.DriverName == "ModbusClient" || p.DriverName == "modbusServer" || p.DriverName == "modbusServerHikvision") || p.DriverName == "MultModbusClient").Count() > 0 && !ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayFunction)))
                    {
                        //都通过SID获取OID
                        List<string> SidsList = new List<string>();
                        // SIDs are sent in batches of at most 20, and the last partial batch is
                        // flushed at the final index. For example, 45 SIDs give calls at i=19,
                        // i=39 and i=44 with 20, 20 and 5 SIDs. An empty SidLists makes no call.
                        for (int i = 0; i < this.SidLists.objects.Count; i++)
                        {
                            if (SidsList.Count < 20)
                            {
                                SidsList.Add(this.SidLists.objects[i].sid);
                            }
                            if (SidsList.Count == 20 || i == this.SidLists.objects.Count - 1)
                            {
                                if (!getFunctionAttributeWithSid(SidsList))
                                {
                                    return false;
                                }
                                SidsList.Clear();
                            }
                            // Progress is 20 plus the index scaled by BackupMaxSendByteOnce over
                            // the SID count, using integer division.
                            OnProcess(20 + i * BackupMaxSendByteOnce / this.SidLists.objects.Count);
                        }
                        OnProcess(30);

                        // KNX group addresses and bus addresses are read for these pages. The
                        // logic page is not among them even when it fetched function attributes
                        // above.
                        if (PageIndex == DeviceReadPageDefine.AllInfo ||
                        PageIndex == DeviceReadPageDefine.LinkGatewayFunction ||
                        PageIndex == DeviceReadPageDefine.LinkGatewaySecen || PageIndex == DeviceReadPageDefine.LinkGatewayGroupControl ||
                        (PageIndex == DeviceReadPageDefine.LinkGatewayDriver && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.ToList().Where(p => p.DriverName == "ACCapillary").Count() > 0 && !ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayFunction)))
                        {
                            if (!GetKnxGateWayGroupAddressList(false, ""))
                            {
                                return false;
                            }
                            OnProcess(31);
                            if (!GetBusGateWayBusroAddressList(false, ""))
                            {
                                return false;
                            }
                            OnProcess(32);
                        }

                        // Any read other than the function page itself marks that page as read
                        // here, AllInfo included, so later page reads skip the attribute fetch. A
                        // direct function-page read is recorded at the end instead.
                        if (PageIndex != DeviceReadPageDefine.LinkGatewayFunction)
                        {
                            if (!this.ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayFunction))
                            {
                                this.ReadedPages.Add((int)DeviceReadPageDefine.LinkGatewayFunction);
                            }
                        }
                    }
                    OnProcess(33);
                    // Again && binds tighter than ||. The logic page and the driver page with
                    // jmcloud or SiemensBAS read scenes only until the logic page is in
                    // ReadedPages.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewaySecen ||
                        PageIndex == DeviceReadPageDefine.LinkGatewayLogic && !ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayLogic)
                        || (PageIndex == DeviceReadPageDefine.LinkGatewayDriver && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "jmcloud" || p.DriverName == "SiemensBAS").Count() > 0 && !ReadedPages.Contains((int)DeviceReadPageDefine.LinkGatewayLogic)))
                    {
                        // 获取场景列表信息
                        if (!ReadSceneListWithTopic())
                        {
                            return false;
                        }
                        OnProcess(34);
                        // Each scene's targets are then read by sid, one request per scene, and
                        // the first failure aborts.
                        for (int i = 0; i < SceneLists.objects.Count; i++)
                        {
                            // 获取场景目标
                            if (!this.readOneSceneTargetWithSid(this.SceneLists.objects[i].sid))
                            {
                                return false;
                            }
                            OnProcess(34 + i * BackupMaxSendByteOnce / this.SceneLists.objects.Count);
                        }
                    }
                    OnProcess(44);
                    // Sub-zones are refreshed only for the logic and security pages, and only when
                    // SidLists has entries.
                    if (PageIndex == DeviceReadPageDefine.LinkGatewayLogic || PageIndex == DeviceReadPageDefine.LinkGatewaySecurity
                        )
                    {
                        // MMW子空间相关
                        if (this.SidLists.objects != null && this.SidLists.objects.Count > 0)
                        {
                            // Sub-zone entries whose sid no longer appears in SidLists are dropped
                            // first, so stale zones do not outlive their devices.
                            List<MMWSubZoneResponeItem> LibratyNotExist = SubZoneList.objects.Where(s => this.SidLists.objects.Where(p => p.sid == s.sid).Count() <= 0).ToList();
                            if (LibratyNotExist != null && LibratyNotExist.Count > 0)
                            {
                                foreach (MMWSubZoneResponeItem item in LibratyNotExist)
                                {
                                    SubZoneList.objects.Remove(item);
                                }
                            }

                            // Sub-space lists are requested only for SIDs that are not flagged
                            // deleted, are non-empty and have spk equal to
                            // sensor.renveto_mmw_pose. The results are not checked.
                            foreach (sidObject item in this.SidLists.objects)
                            {
                                if (item != null && item.isDeleteSidInfo == false && item.sid != null && item.sid != "")
                                {
                                    if (item.spk == "sensor.renveto_mmw_pose")
                                    {
                                        GetSubSpaceList(new List<string> { item.sid });
                                    }
                                }
                            }
                        }
                    }
                    // The logic list is read first, then each logic's content by its sid, with
                    // progress 44 plus the scaled index.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewayLogic)
                    {
                        // 获取逻辑列表信息
                        if (!ReadLogicList())
                        {
                            return false;
                        }
                        //获取逻辑列表内容
                        for (int i = 0; i < this.LogicResponse.objects.Count; i++)
                        {
                            if (!ReadSingleLogicbySid(this.LogicResponse.objects[i].sid))
                            {
                                return false;
                            }
                            OnProcess(44 + i * BackupMaxSendByteOnce / this.LogicResponse.objects.Count);
                        }
                    }
                    OnProcess(54);
                    // Security modes follow the same pattern: list, per-mode detail, then bypass
                    // settings over a copy of the mode list, and any failure aborts.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewaySecurity)
                    {
                        // 获取安全模式列表
                        if (!ReadSecurityList())
                        {
                            return false;
                        }
                        OnProcess(55);
                        //获取安全模式里面的逻辑条件
                        for (int i = 0; i < this.SecurityLists.objects.Count; i++)
                        {
                            if (!ReadSingleSecuritybySid(this.SecurityLists.objects[i].sid))
                            {
                                return false;
                            }
                            OnProcess(55 + i * BackupMaxSendByteOnce / this.SecurityLists.objects.Count);
                        }

                        if(!ReadSecurityBypassSetting(this.SecurityLists.objects.ToList()))
                        {
                            return false;
                        }
                    }
                    OnProcess(65);
                    //------有关公共的Driver的配置信息
                    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewayDriver)
                    {
                        // The result of this driver config read is ignored.
                        ReadDriverAiplusConfigInfo();
                        OnProcess(66);
                        // Every file in the DriverPath folder under the application start path is
                        // matched by its name without extension against the gateway's driver
                        // names. Only matching files get a config read.
                        String[] FileList = System.IO.Directory.GetFiles(Application.StartupPath + "\\DriverPath");
                        if (FileList != null && FileList.Length > 0)
                        {
                            int TimeIndex = 0;
                            // The common driver config list is emptied only when the folder has
                            // files, so with no files the earlier entries stay.
                            myCommonDriverConfig.Clear();
                            foreach (String item in FileList)
                            {
                                String strName = Path.GetFileNameWithoutExtension(item);
                                if (myDriversNameAndCode.Where(p => p.DriverName == strName).Count() > 0)
                                {
                                    // The config object is added to the list before it is read, so
                                    // a failed read leaves it in myCommonDriverConfig.
                                    AKCurtainMotor curtainObject = new AKCurtainMotor();
                                    curtainObject.driver_name = strName;
                                    myCommonDriverConfig.Add(curtainObject);
                                    //读取网关支持的Driver列表
                                    if (!ReadAKCurtainMotorConfigInfo(curtainObject))
                                    {
                                        return false;
                                    }
                                    OnProcess(67 + TimeIndex);
                                    // TimeIndex stops at 20, so this progress runs from 67 to at
                                    // most 87.
                                    if (TimeIndex < 20)
                                        TimeIndex += 1;
                                }
                            }
                        }
                        // Each installed driver is dispatched by exact name to its own config
                        // reader. A failure in any of them returns false, except the KNX filter
                        // read, whose result is ignored. Names that match no branch are skipped.
                        for (int i = 0; i < this.myDriversNameAndCode.Count; i++)
                        {
                            String strError = ControlCommonCscont.myLanguageList[74].CurrentDisplay;
                            DriverNameAndCode driverObject = this.myDriversNameAndCode[i];
                            if (driverObject.DriverName == "knx")
                            {
                                // The fourth underscore-separated field of the KNX driver version
                                // is taken as a number. For example, a_b_c_220901 gives 220901,
                                // which is at least 220817, so the filter is read; fewer than four
                                // fields or a non-numeric field skips it.
                                String[] arrVersions = driverObject.DriverVersion.Split(new[] { '_' });
                                if (arrVersions.Length > 3 && arrVersions[3] != null && ControlCommonFunction.IsNumeric(arrVersions[3]))
                                {
                                    String nTime = arrVersions[3];
                                    Int32 nFileTimeTmp = Convert.ToInt32(nTime);
                                    if (nFileTimeTmp >= 220817)
                                    {
                                        //使用KoFilter的Driver, 读取网关的KO Filter信息
                                        this.ReadKnxDriverFilter();
                                    }
                                }
                            }
                            else if (driverObject.DriverName == "jmcloud")
                            {
                                // 读取jmcloud场景Script行为

                                if (!this.ReadAlteVoSceneDriverConfig())
                                {
                                    return false;
                                }
                            }
                            else if (driverObject.DriverName == "SiemensBAS")
                            {
                                // 读取SiemensBAS的IP绑定列表

                                if (!this.ReadSiemensBASDriverConfig())
                                {
                                    return false;
                                }
                            }
                            else if (driverObject.DriverName == "modbusServer")
                            {
                                if (!this.ReadModbusStandarServerDriverConfig())
                                {
                                    return false;
                                }
                            }
                            else if (driverObject.DriverName == "modbusServerHikvision")
                            {
                                if (!this.ReadModbusServerHikvisionDriverConfig())
                                {
                                    return false;
                                }
                            }
                            else if (driverObject.DriverName == "MultModbusClient")
                            {
                                if (!this.ReadModbusStandarClientDriverConfig())
                                {
                                    return false;
                                }
                            }
                            else if (driverObject.DriverName == "ModbusClient")
                            {
                                if (!this.ReadModbusCommonDriverConfig())
                                {
                                    return false;
                                }
                            }
                            else if (driverObject.DriverName == "HomeKit")
                            {
                                if (!this.ReadHomekitDriverConfig())
                                {
                                    return false;
                                }
                            }else if (driverObject.DriverName == "SerialPassThrough")
                            {
                                if (!this.ReadSerialPassThroughDriverConfig())
                                {
                                    return false;
                                }
                            }
                        }
                        // Called once after all driver configs are read, with 500 and this
                        // gateway.
                        CommonFunction.TimeBetwnNext(500, this);
                    }
                    OnProcess(87);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewayGroupControl)
                    {
                        // Group control is read only when CheckGroupControlVersion(3, 7, 17)
                        // passes; otherwise this page reads nothing here and still succeeds.
                        if (CheckGroupControlVersion(3, 7, 17))
                        {
                            // 获取分组控制列表
                            if (!ReadGatewGroupControlList())
                            {
                                return false;
                            }
                        }
                    }
                }
               
            }
            // Both the TMC-R5/LMA1-SR1 branch and the full read reach this point only on success.
            OnProcess(100);

            // AllInfo is never added to ReadedPages; only single pages are, and each at most once.
            if (PageIndex != DeviceReadPageDefine.AllInfo)
            {
                if (!ReadedPages.Contains((int)PageIndex))
                    ReadedPages.Add((int)PageIndex);
            }
             
            // Only direct reads of the function, driver or basic page set a timestamp. AllInfo
            // passes this test but matches none of the inner branches, so it sets none.
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                       PageIndex == DeviceReadPageDefine.LinkGatewayFunction ||
                       PageIndex == DeviceReadPageDefine.LinkGatewayBasic ||
                       PageIndex == DeviceReadPageDefine.LinkGatewayDriver)
            {
                    if (PageIndex == DeviceReadPageDefine.LinkGatewayFunction)
                        this.ReadFunctionTime = DateTime.Now;
                    else if (PageIndex == DeviceReadPageDefine.LinkGatewayDriver)
                        this.ReadDriverTime = DateTime.Now;
                    else if (PageIndex == DeviceReadPageDefine.LinkGatewayBasic)
                        this.ReadBasicSettingTime = DateTime.Now;
            }

            return true;
        }
    }
}
