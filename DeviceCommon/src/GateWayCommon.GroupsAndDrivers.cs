/*
 * Builds request objects for a gateway and sends each over the shared tcpClient with
 * KNXUDP.FinalTcpSendArray, under a topic chosen per operation; every request first gets a fresh
 * message id and a timestamp. Read operations pass the reply text to Gateway_receiveEvent and then
 * pause with TimeBetwnNext(BackupMaxSendByteOnce). Write operations pause with TimeBetwnNext(20),
 * and they clear local dirty flags or drop deleted entries only after the send succeeds. Driver
 * reads set shared fields (GatewayTypeEnumTmp, and for KNX and BUS also isReadSceneConfig and
 * CurrentReadSceneSid) before the reply is handed on. After a driver save, sids of this gateway
 * whose device channel no longer exists are flagged for deletion unless a scene or logic entry
 * still uses them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Net.Sockets;
using Shared;
using myCustonForm;
using CommonUserControl;
using LogServiceSdk;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        #region 添加房间
        /// <summary>
        /// Pushes myHomeBindList to the gateway after pruning it. When the current project is
        /// found, bindings whose uid matches none of its building guids are removed, and null
        /// function entries are stripped. The method returns true and clears isSaveBind only when
        /// the send succeeds; on failure the list stays pruned and the flag stays set.
        /// </summary>
        public bool addRoomBindCover()
        {
            // The id is also passed separately to FinalTcpSendArray along with the topic.
            myHomeBindList.id = getMessageID();
            myHomeBindList.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            //云端关联掉自己不属于的楼层
            if (CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == ProjectGuid).Count() > 0)
            {
                // FirstOrDefault cannot be null here, because the Count check above already found
                // a match. If no project matches, no binding is pruned.
                var ProjectStructTmp = CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == ProjectGuid).FirstOrDefault();
                // Iterates backwards so that RemoveAt does not shift entries not yet visited. For
                // example, with 3 items, removing index 2 leaves indices 0 and 1 in place.
                for (int iHome = myHomeBindList.objects.Count - 1; iHome >= 0; iHome--)
                {
                    // The uid is compared with Guid.ToString(), which gives the lowercase
                    // hyphenated "D" format, and the string comparison is exact. A uid in any
                    // other format counts as no match and is removed.
                    if (ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == myHomeBindList.objects[iHome].uid).Count() <= 0)
                    {
                        myHomeBindList.objects.RemoveAt(iHome);
                    }
                }
            }
            //手机端关联掉functions中null

            foreach (HomeBind temp in myHomeBindList.objects)
            {
                // Same backward removal, applied to each binding's function list.
                for (int j = temp.functions.Count - 1; j >= 0; j--)
                { if (temp.functions[j] == null) temp.functions.RemoveAt(j); }
            }
            string tmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, myHomeBindList, myHomeBindList.id, addRoomBindCoverTopic, this) == true)
            {
                myHomeBindList.isSaveBind = false;
                // Write operations pause 20 after a send; read operations pause
                // BackupMaxSendByteOnce instead.
                CommonFunction.TimeBetwnNext(20, this);
                return true;
            }
            return false;
        }
        #endregion

        #region 群控关系列表
        /// <summary>
        /// Sends a request carrying only an id and a timestamp on strReadGroupControlList. The
        /// reply text goes to Gateway_receiveEvent under that same topic. Returns false without
        /// calling the handler if the send fails.
        /// </summary>
        public bool ReadGatewGroupControlList()
        {
            UploadProjectInfoToClound.TopicObj temp = new UploadProjectInfoToClound.TopicObj();
            temp.id = getMessageID();
            temp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            string tmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, temp, temp.id, strReadGroupControlList, this) == true)
            {
                Gateway_receiveEvent(this, strReadGroupControlList, tmpString, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Collects only the sids of entries flagged isDelete into a delete request. If none are
        /// flagged, nothing is sent and true is returned. After a successful send the flagged
        /// entries are removed from myGroupControl. On failure they stay flagged, so a later call
        /// sends them again.
        /// </summary>
        public bool DelteGateGroupControlList()
        {
            GroupControlStructForDelete GroupControlStructTmpTmp = new GroupControlStructForDelete();
            GroupControlStructTmpTmp.id = getMessageID();
            GroupControlStructTmpTmp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            //只取修改的部分
            foreach (GroupControlObjectStructWhitFlag temp in myGroupControl.objects)
            {
                if (temp.isDelete == true)
                {
                    var temptemp = new SidS();
                    temptemp.sid = temp.sid;
                    GroupControlStructTmpTmp.objects.Add(temptemp);
                }
            }
            if (GroupControlStructTmpTmp.objects.Count > 0)
            {
                string tmpString = null;
                //更新到网关
                if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, GroupControlStructTmpTmp, GroupControlStructTmpTmp.id, strDeleteGroupControlList, this) == true)
                {
                    {
                        // Backward loop so that RemoveAt keeps the remaining indices valid.
                        for (int i = myGroupControl.objects.Count - 1; i >= 0; i--)
                        {
                            if (myGroupControl.objects[i].isDelete == true)
                            {
                                myGroupControl.objects.RemoveAt(i);
                            }
                        }
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                }
                else return false;
            }
            return true;
        }


        /// <summary>
        /// Uploads only the group-control entries flagged isNewAdd or isSave, copying sid, name,
        /// type and filtered sids and uids. Member sids missing sid or spk, and blank uids, are
        /// left out of the copy but stay in the local entry. The flags are cleared only after a
        /// successful send; with nothing flagged, nothing is sent and true is returned.
        /// </summary>
        public bool SaveGatewGroupControlList()
        {
            GroupControlStructForUpload GroupControlStructTmpTmp = new GroupControlStructForUpload();
            GroupControlStructTmpTmp.id = getMessageID();
            GroupControlStructTmpTmp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            //只取修改的部分
            foreach (GroupControlObjectStructWhitFlag temp in myGroupControl.objects)
            {
                if (temp.isNewAdd == true || temp.isSave == true)
                {
                    var temptemp = new GroupControlObjectStruct();
                    temptemp.sid = temp.sid;
                    temptemp.name = temp.name;
                    temptemp.type = temp.type;
                    foreach (GroupControlSidsStruct temptemptemp in temp.sids)
                    {
                        // The null check on the element comes first, so the property reads
                        // short-circuit on a null element.
                        if (temptemptemp != null &&
                            (temptemptemp).sid != null && (temptemptemp).spk != null)
                            temptemp.sids.Add(temptemptemp);
                    }
                    foreach (string temptemptemp in temp.uids)
                    {
                        // Trim makes whitespace-only uids such as "  " count as blank, so they are
                        // skipped.
                        if (temptemptemp != null && temptemptemp.Trim() != "")
                            temptemp.uids.Add(temptemptemp);
                    }
                    GroupControlStructTmpTmp.objects.Add(temptemp);
                }
            }
            if (GroupControlStructTmpTmp.objects.Count > 0)
            {
                string tmpString = null;
                //更新到网关
                if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, GroupControlStructTmpTmp, GroupControlStructTmpTmp.id, strAddOrEditGroupControlList, this) == true)
                {
                    {
                        // Clears both flags on the sent entries. Entries flagged isDelete are not
                        // touched here; DelteGateGroupControlList handles them.
                        foreach (GroupControlObjectStructWhitFlag temp in myGroupControl.objects)
                        {
                            if (temp.isNewAdd == true || temp.isSave == true)
                            {
                                temp.isNewAdd = false;
                                temp.isSave = false;
                            }
                        }
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                }
                else return false;
            }
            return true;
        }


        #endregion

        #region KNX设备配置接口
        /// <summary>
        /// Requests the knx driver configuration. isReadOne and strSid go into isReadSceneConfig
        /// and CurrentReadSceneSid, so a single-sid read and a full read share this path. These
        /// fields and GatewayTypeEnumTmp are set before the send, so they keep the new values even
        /// when the send fails.
        /// </summary>
        public bool GetKnxGateWayGroupAddressList(bool isReadOne = false, string strSid = "")
        {
            isReadSceneConfig = isReadOne; CurrentReadSceneSid = strSid;
            AddDeviceDBKNX knxgatewaytmp = new AddDeviceDBKNX();
            knxgatewaytmp.id = getMessageID();
            knxgatewaytmp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            knxgatewaytmp.driver_name = "knx";
            GatewayTypeEnumTmp = GatewayTypeEnum.KNX;
            string tmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, knxgatewaytmp, knxgatewaytmp.id, readDriverconfigTopic, this) == true)
            {
                Gateway_receiveEvent(this, readDriverconfigTopic, tmpString, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                return true;
            }
            else return false;
        }
        #endregion 




        #region BUS设备配置接口
        /// <summary>
        /// Same sequence as the KNX read, but with driver_name "buspro" and GatewayTypeEnum.BUS.
        /// The shared fields are likewise overwritten before the send outcome is known.
        /// </summary>
        public bool GetBusGateWayBusroAddressList(bool isReadOne = false, string strSid = "")
        {
            isReadSceneConfig = isReadOne; CurrentReadSceneSid = strSid;
            AddDeviceDBBUS busgatewaytmp = new AddDeviceDBBUS();
            busgatewaytmp.id = getMessageID();
            busgatewaytmp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            busgatewaytmp.driver_name = "buspro";
            string tmpString = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.BUS;
            if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, busgatewaytmp, busgatewaytmp.id, readDriverconfigTopic, this) == true)
            {
                Gateway_receiveEvent(this, readDriverconfigTopic, tmpString, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                return true;
            }
            else return false;
        }
        #endregion

        #region 第三方驱动
        /// <summary>
        /// Reads the configuration of the third-party driver described by temp. Before sending,
        /// isDriverConfig is cleared on every entry of myCommonDriverConfig and set on temp, so at
        /// most temp stays marked. GatewayTypeEnumTmp is set to ThirdPartDriver before the reply
        /// goes to Gateway_receiveEvent.
        /// </summary>
        public bool ReadAKCurtainMotorConfigInfo(AKCurtainMotor temp)
        {
            temp.id = getMessageID();
            temp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            myCommonDriverConfig.ToList().ForEach(t => t.isDriverConfig = false);//为保证只能配置一个驱动
            temp.driver_name = temp.driver_name;
            temp.isDriverConfig = true;
            string tmpString = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.ThirdPartDriver;
            if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, temp, temp.id, readDriverconfigTopic, this) == true)
            {
                Gateway_receiveEvent(this, readDriverconfigTopic, tmpString, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// Saves a driver configuration on editDriverconfigTopic. If both the basic and the device
        /// lists are null or empty, nothing is sent and true is returned. After a successful send,
        /// isSaveDriverInfo is cleared and SysGatewayDriverChannel flags sids whose channels are
        /// gone. On failure neither step runs.
        /// </summary>
        public bool SavemyAKCurtainMotor(AKCurtainMotor temp)
        {
            //数据不全跳过操作
            if ((temp.objects.basic == null || temp.objects.basic.Count == 0)
                && (temp.objects.device == null || temp.objects.device.Count == 0))
            {
                return true;
            }

            temp.id = getMessageID();
            temp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            temp.driver_name = temp.driver_name;
            string tmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, temp, temp.id, editDriverconfigTopic, this) == true)
            {
                // SysGatewayDriverChannel only runs once the gateway has accepted the new
                // configuration, so channels are checked against the saved device list.
                temp.isSaveDriverInfo = false;
                //通讯设置完成，进一步检查sid的信息是否需要删除
                SysGatewayDriverChannel(temp);
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// Sends a command to the driver named by strCurrentCommunicationDriverName, substituted
        /// for the "driver_name" placeholder in the topic; the reply comes back through strContext.
        /// A reply whose first object has status entries is rejected if its type is not the request
        /// type plus "_ack", or if its first status has key "id_set" with an empty value. Replies
        /// with no objects or no status count as success.
        /// </summary>
        public bool CommunicationWithDriver(CommonicationWithDriver temp, ref string strContext)
        {
            temp.id = getMessageID();
            temp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            if (KNXUDP.FinalTcpSendArray(ref strContext, tcpClient, temp, temp.id, nativeDriverDownTopic.Replace("driver_name", strCurrentCommunicationDriverName), this) == true)
            {
                // The reply text is parsed as the same CommonicationWithDriver shape as the
                // request.
                var tmp = JsonConvert.DeserializeObject<CommonicationWithDriver>(strContext);
                if (tmp.objects != null && tmp.objects.Count > 0)
                {
                    if (tmp.objects[0].status != null && tmp.objects[0].status.Count > 0)
                    {
                        // Added before the checks below, so rejected replies are also kept in
                        // CommonicationWithDriverResponseList.
                        CommonicationWithDriverResponseList.Add(tmp);
                        // For example, a request of type "scan" expects a reply of type
                        // "scan_ack"; any other type returns false.
                        if (tmp.objects[0].type != temp.objects[0].type + "_ack")
                        {
                            return false;
                        }
                        if (tmp.objects[0].status[0].key == "id_set"
                            && (tmp.objects[0].status[0].value == null || tmp.objects[0].status[0].value == ""))
                        {
                            return false;
                        }
                    }
                }
                // The pause runs only on a successful send that passed the checks; rejected
                // replies return before it.
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }




        #endregion

       /// <summary>
       /// Sets isDeleteSidInfo on sids that belong to this gateway and driver but whose channel is
       /// missing from the driver's device list; nothing is removed from SidLists. Candidates are
       /// SidLists entries whose src equals driver_name and whose from equals objects.oid,
       /// excluding three spk values. A candidate still referenced by a scene function or by a
       /// logic input or output stays unflagged. Exceptions are written to Debug, so a failure
       /// partway through leaves the remaining sids unflagged.
       /// </summary>
       public void SysGatewayDriverChannel(AKCurtainMotor AKCurtainMotorTmp)
       {
            try
            {
                // Without a gateway oid no candidate can match, so the method does nothing.
                if (objects != null && objects.oid != null)
                {
                    List<sidObject> sidListTmp = new List<sidObject>();
                    List<int> ChannelList = new List<int>();
                    //探测器无channel信息 spk之外过滤
                    foreach (sidObject temp in SidLists.objects)
                    {
                        if (temp.src != null && temp.from != null
                            && temp.src == AKCurtainMotorTmp.driver_name && temp.from == objects.oid)
                        {
                            // Sids with these three spk values are never candidates, whatever
                            // their channel.
                            if (temp.spk == "electrical.water_heater.altevo" || temp.spk == "energy.inverter.altevo" || temp.spk == "acst.parent")
                            {
                                continue;
                            }
                            sidListTmp.Add(temp);
                        }
                    }

                    foreach (var temp in AKCurtainMotorTmp.objects.device)
                    {
                        // A channel that is not numeric makes Convert.ToInt32 throw. The outer
                        // catch then ends the whole pass.
                        ChannelList.Add(Convert.ToInt32(temp.channel));
                    }

                    // For these two driver names, channels from max+1 up to 2*max also count as
                    // existing. For example, devices on channels 1–3 give 1 to 6, so sids on
                    // channels 4–6 are kept.
                    if (  AKCurtainMotorTmp.driver_name == "MerrytekSensor" || AKCurtainMotorTmp.driver_name == "MerrytekSensorV1.0")
                    {
                        if (ChannelList.Count > 0)
                        {
                            int maxChannel = ChannelList.Max();
                            for (int x = maxChannel + 1; x <= (maxChannel * 2); x++)
                            {
                                ChannelList.Add(x);
                            }
                        }
                    }
                  
                    // If there are no candidate sids or the driver has no device, nothing is
                    // flagged. An empty device list does not mark every sid.
                    if (sidListTmp.Count > 0 && ChannelList.Count > 0)
                    {
                        var delSidList = sidListTmp.Where(p => ChannelList.Contains(p.Channel) == false).ToList();
                        if (delSidList != null && delSidList.Count > 0)
                        {
                            foreach (var temp in delSidList)
                            {
                                if (temp.spk == "electrical.water_heater.altevo" || temp.spk == "energy.inverter.altevo" || temp.spk == "acst.parent")
                                {
                                    continue;
                                }
                                bool delok = true;
                                // Any scene whose function list contains this sid blocks the flag.
                                if (this.SceneLists.objects.Where(p => p != null && p.functions.Count > 0
                                   && p.functions.Where(f => f != null && f.sid == temp.sid).Count() > 0).Count() > 0)
                                {
                                    delok = false;
                                }
                                // A logic entry that references the sid in its inputs or outputs
                                // also blocks the flag.
                                if (this.LogicResponse.objects.Where(p =>
                                {
                                    if ((p != null && (p.input.Count > 0 && p.input.Where(f => f != null && f.sid == temp.sid).Count() > 0))
                                || (p.output.Count > 0 && (p.output.Where(o => o.sid == temp.sid).Count() > 0)))
                                        return true;
                                    else return false;
                                }).Count() > 0)
                                {
                                    delok = false;
                                }
                                if (delok == true)
                                    temp.isDeleteSidInfo = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
       }
        /****************************************************ai******************************************/
        public bool ReadDriverAiplusConfigInfo()
        {
            // Same read sequence as KNX and BUS, with driver_name "AI+" and GatewayTypeEnum.AI. It
            // does not touch isReadSceneConfig or CurrentReadSceneSid, so their earlier values
            // remain.
            AddDeviceDBAIPlus busgatewaytmp = new AddDeviceDBAIPlus();
            busgatewaytmp.id = getMessageID();
            busgatewaytmp.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
            busgatewaytmp.driver_name = "AI+";
            string tmpString = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.AI;
            if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, busgatewaytmp, busgatewaytmp.id, readDriverconfigTopic, this) == true)
            {
                Gateway_receiveEvent(this, readDriverconfigTopic, tmpString, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }

        #region 添加设备到KNXGATEWAY
        /// <summary>
        /// Syncs myAddDeviceDBToGWDriverKnx to the gateway on page load or when its save flag is
        /// set; otherwise it returns true without sending. In order, it defaults empty types to
        /// "normal", prunes stale normal and scene entries, refreshes names and missing src from
        /// SidLists, then sends on editDriverconfigTopic and clears the flag on success.
        /// </summary>
        public bool AddDeviceDBToGWDriverKnx(DeviceReadPageDefine PageIndex)
        {  //加载onload
            if (PageIndex == DeviceReadPageDefine.onload || myAddDeviceDBToGWDriverKnx.isSaveAddDeviceDBKNXInfo)
            {
                //type主要用来区分新添加的是场景还是普通设备
                foreach (AddDeviceDBKNXObjects temp in myAddDeviceDBToGWDriverKnx.objects)
                {
                    if (temp != null)
                    {
                        if (temp.type == null || temp.type == "")
                        {
                            // Entries without a type are treated as ordinary devices, so the
                            // normal-entry pruning below applies to them.
                            temp.type = "normal";
                        }
                    }
                }
                string tmpString = null;
                //和设备列表不一致下发到网关清除
                if (this.SidLists.objects.Count > 0
                    && this.SceneLists.objects.Count > 0)
                {
                    // Normal entries are pruned only when SidLists and SceneLists both have
                    // entries. For example, an entry with sid "a" found in neither list is removed
                    // only if both lists are non-empty; with an empty scene list, no normal entry
                    // is dropped.
                    List<AddDeviceDBKNXObjects> delList = myAddDeviceDBToGWDriverKnx.objects.Where(p => p != null && p.type == "normal"
                    && (this.SidLists.objects.Where(d => d != null).Select(t => t.sid)).Contains(p.sid) == false
                    && (this.SceneLists.objects.Where(s => s != null).Select(s => s.sid)).Contains(p.sid) == false).ToList();
                    if (delList != null && delList.Count > 0)
                    {
                        // Removal loops over the separate ToList snapshot, so the objects list is
                        // not changed while it is being enumerated.
                        foreach (AddDeviceDBKNXObjects temp in delList)
                        { myAddDeviceDBToGWDriverKnx.objects.Remove(temp); }
                    }
                }
              //场景数据比较
                if (this.SceneLists.objects.Count > 0)
                {
                    // Scene entries only need SceneLists to be non-empty. With an empty
                    // SceneLists, stale scene entries stay.
                    var delSceneList = myAddDeviceDBToGWDriverKnx.objects.Where(p => p != null && p.type == "scene" &&
                    (this.SceneLists.objects.Where(s => s != null).Select(s => s.sid)).Contains(p.sid) == false).ToList();
                    if (delSceneList != null && delSceneList.Count > 0)
                    {
                        foreach (AddDeviceDBKNXObjects temp in delSceneList)
                        { myAddDeviceDBToGWDriverKnx.objects.Remove(temp); }
                    }
                }

                foreach (sidObject temp in SidLists.objects)
                {
                    if (myAddDeviceDBToGWDriverKnx.objects.Where(p => p != null && p.sid == temp.sid).Count() > 0)
                    {
                        var tmp = myAddDeviceDBToGWDriverKnx.objects.Where(p => p != null && p.sid == temp.sid).FirstOrDefault();
                        // The name is always overwritten from SidLists; src is filled only when
                        // the entry has none.
                        tmp.name = temp.name;
                        if (tmp.src == null && temp.src != null && temp.src != "")
                             tmp.src = temp.src;
                    }
     

                }

                //名称上传
                myAddDeviceDBToGWDriverKnx.id = getMessageID();
                myAddDeviceDBToGWDriverKnx.time_stamp = (CommonFunction.ConvertDateTimeLong13()).ToString();
                myAddDeviceDBToGWDriverKnx.driver_name = "knx";
 

                if (KNXUDP.FinalTcpSendArray(ref tmpString, tcpClient, myAddDeviceDBToGWDriverKnx, myAddDeviceDBToGWDriverKnx.id, editDriverconfigTopic, this) == true)
                {
                    // Once the flag is cleared, later calls that are not onload send nothing until
                    // something sets the flag again.
                    myAddDeviceDBToGWDriverKnx.isSaveAddDeviceDBKNXInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            return true;
        }
        #endregion
    }
}
