/*
 * Builds configuration messages on this gateway object and sends them to the device over its
 * tcpClient. The messages cover security linkage rules and their bypass flags, rule deletion, MAC
 * and secret changes, driver licences, per-driver configuration reads and saves, and route filter
 * reads and writes. Each message gets a fresh id from getMessageID and a time stamp from
 * CommonFunction.ConvertDateTimeLong13, then goes through KNXUDP.FinalTcpSendArray with a topic
 * and isCheckTimeOut set; a false result makes the method return false, while success clears the
 * matching pending-save flag and calls TimeBetwnNext. Driver reads set GatewayTypeEnumTmp before
 * sending, so it already holds the driver kind when the reply text reaches Gateway_receiveEvent. A
 * local search path attaches a handler to the search queue, matches replies by MAC, and copies the
 * found gateway's address and identity fields onto this object.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Sends each rule in its own message on editSecurityTopic, one after another. It stops at
        /// the first failed send and returns false, so rules earlier in the list have already gone
        /// out and later ones have not. An empty list sends nothing and returns true.
        /// </summary>
        public bool AddOrModifySecurity(List<SecurityObject> LogicLists)
        {
            for (int i = 0; i < LogicLists.Count; i++)
            {
                //发布安防联动规则
                securityListsForUpload mysecuritylistTmp = new securityListsForUpload();
                // Upload copy of the rule: the scalar fields and the input and output entries are
                // copied in, so the removals below shrink only the copy's lists and never the
                // caller's SecurityObject lists, though the entries themselves are the same object
                // references.
                SecuritObjectForUpload pggTmp = new SecuritObjectForUpload();
                pggTmp.type = LogicLists[i].type;
                pggTmp.sid = LogicLists[i].sid;
                pggTmp.status = LogicLists[i].status;
                pggTmp.output_delay = LogicLists[i].output_delay;
                pggTmp.name = LogicLists[i].name;
                pggTmp.delay = LogicLists[i].delay;
                // Entries are added by reference, so any later change to an input or output object
                // is seen through both the caller's rule and this copy.
                foreach (LogicInput itemTmpInput in LogicLists[i].input)
                    pggTmp.input.Add(itemTmpInput);
                foreach (LogicOutput itemTmpOutput in LogicLists[i].output)
                    pggTmp.output.Add(itemTmpOutput);
                if (pggTmp != null)
                {
                    // Null or empty fields get defaults before sending: both delays become "0",
                    // status becomes "enable" and type becomes "all". For example, a rule whose
                    // delay is "" and status is null goes out with delay "0" and status "enable".
                    if (pggTmp.output_delay == null || pggTmp.output_delay == "")
                        pggTmp.output_delay = "0";
                    if (pggTmp.delay == null || pggTmp.delay == "")
                        pggTmp.delay = "0";
                    if (pggTmp.status == null || pggTmp.status == "")
                        pggTmp.status = "enable";
                    if (pggTmp.type == null || pggTmp.type == "")
                        pggTmp.type = "all";
                    if (pggTmp.input != null)
                    {
                        // Walks backwards so RemoveAt does not shift an unvisited element into the
                        // current index. With three inputs where only index 1 has no conditions, p
                        // runs 2, 1 and 0, index 1 is removed, and index 0 is still checked.
                        for (int p = pggTmp.input.Count - 1; p >= 0; p--)
                        {
                            // Drops an input that is null, has a null condition list or has no
                            // conditions at all, so only inputs carrying at least one condition
                            // are sent.
                            if (pggTmp.input[p] == null || pggTmp.input[p].condition == null || pggTmp.input[p].condition.Count == 0)
                            {
                                pggTmp.input.RemoveAt(p);
                            }
                        }
                    }
                    if (pggTmp.output != null)
                    {
                        for (int p = pggTmp.output.Count - 1; p >= 0; p--)
                        {
                            // The same filter for outputs, keyed on the status list: a null output
                            // or one with no status entries is removed.
                            if (pggTmp.output[p] == null || pggTmp.output[p].status == null || pggTmp.output[p].status.Count == 0)
                            {
                                pggTmp.output.RemoveAt(p);
                            }
                        }
                    }
                    // Each rule's message gets its own id, and that same id is passed to the send
                    // call next to the message.
                    mysecuritylistTmp.id = getMessageID();
                    mysecuritylistTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                    // Exactly one rule object per message, even though the objects member is a
                    // list.
                    mysecuritylistTmp.objects.Add(pggTmp);
                    string strResult = null;
                    // On success the next iteration starts only after TimeBetwnNext has been
                    // called; on failure the loop ends at once with false.
                    if (!KNXUDP.FinalTcpSendArray(ref strResult, this.tcpClient, mysecuritylistTmp, mysecuritylistTmp.id, GateWayCommon.editSecurityTopic
                        , this,
                        isCheckTimeOut: true))
                    {
                        return false;
                    }
                    else
                        CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }
        //保存ByPass状态
        public bool SaveSecurityBypassSetting(List<SecurityObject> list)
        {
            {
                // All rules go in a single message on setSecurityBypassTopic. Each rule is reduced
                // to its sid and, for every input, that input's sid and bypass value; an empty
                // list still sends one message with no objects.
                SecurityBypassUploadStruct patchPggTmpTosend = new SecurityBypassUploadStruct();
                patchPggTmpTosend.id = getMessageID();
                patchPggTmpTosend.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                string strTmpResult = null;
                foreach (SecurityObject obj in list)
                {
                    SecurityBypassUploadObject patchObj = new SecurityBypassUploadObject();
                    patchObj.sid = obj.sid;
                    foreach (LogicInput li in obj.input)
                    {
                        // A fresh LogicInput gets only sid and bypass, so every other field in the
                        // sent input keeps the LogicInput default instead of the rule's own value.
                        LogicInput filter = new LogicInput();
                        filter.sid = li.sid;
                        filter.bypass = li.bypass;
                        patchObj.input.Add(filter);
                    }
                    patchPggTmpTosend.objects.Add(patchObj);
                }
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, patchPggTmpTosend, patchPggTmpTosend.id, GateWayCommon.setSecurityBypassTopic
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    // isSaveSecurityBypass is cleared on every passed rule only after the send
                    // succeeds; when the send fails the flags are left as they were.
                    foreach (SecurityObject obj in list)
                    {
                        obj.isSaveSecurityBypass = false;
                    }
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }
        //删除安防联动规则
        public bool DeleteSecurity(List<SecurityObject> DeleteSecurityTmp)
        {
            // Deletion reuses the scene deletion message types and carries only each rule's sid,
            // all in one message on deleteSecurityTopic. An empty list still sends a message with
            // an empty objects list.
            DeleteScene deletesTmp = new DeleteScene();
            deletesTmp.id = getMessageID();
            deletesTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < DeleteSecurityTmp.Count; i++)
            {
                SecurityObject pggTmp = DeleteSecurityTmp[i];
                DeletesceneObj deletepggTmp = new DeletesceneObj();
                deletepggTmp.sid = pggTmp.sid;
                deletesTmp.objects.Add(deletepggTmp);
            }

            string strResult = null;
            if (!KNXUDP.FinalTcpSendArray(ref strResult, this.tcpClient, deletesTmp, deletesTmp.id, GateWayCommon.deleteSecurityTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
                CommonFunction.TimeBetwnNext(20, this);
            return true;
        }
        /// <summary>
        /// Excluded from JSON serialization by JsonIgnore. SearchGatewayAfterChangeIP sets it to
        /// false when a search starts, and the search-queue handler sets it to true once a reply
        /// with this gateway's MAC arrives.
        /// </summary>
        [JsonIgnore]
        public bool isStopSearchGateway
        {
            get;
            set;
        } = false;
        /// <summary>
        /// 搜索对应网关信息,不包括HDL所有设备信息..刚修改完IP,软件收不到新IP的回复
        /// </summary>
        public void SearchGatewayAfterChangeIP()
        {
            // Any exception from the search or from the event wiring is caught and written to
            // debug output, so callers never see a failure from this method.
            try
            {
                // Only a local connection type starts a search; for any other type the method does
                // nothing.
                if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.Local)
                {
                    isStopSearchGateway = false;
                    // Detaching before attaching keeps the handler from being subscribed twice if
                    // it is still attached from an earlier search.
                    UDPReceive.SearchQueue.QueueChanged -= SearchQueue_QueueChanged;
                    UDPReceive.SearchQueue.QueueChanged += SearchQueue_QueueChanged;
                    // The handler stays attached only around this call and is detached right after
                    // it returns.
                    HDLUDP.SearchAGateWay(this);
                    UDPReceive.SearchQueue.QueueChanged -= SearchQueue_QueueChanged;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Handles search-queue changes. Only an AppSession with non-blank text is parsed, as a
        /// GateWayCommon, and the result is accepted only when its device_mac equals this gateway's
        /// objects.device_mac or MAC with commas and dots removed, ignoring case. For example, a
        /// MAC of "aa.bb.cc" compares as "AABBCC". Parse or access exceptions are caught and
        /// written to debug output.
        /// </summary>
        private void SearchQueue_QueueChanged(object sender, object T)
        {
            try
            {
                // Any other payload type, or null, is ignored.
                if (T != null && T is AppSession)
                {
                    AppSession sessionTmp = (AppSession)T;
                    if (sessionTmp != null && sessionTmp.strContext != null && sessionTmp.strContext.Trim() != "")
                    {
                        GateWayCommon detailInfoTmp = Newtonsoft.Json.JsonConvert.DeserializeObject<GateWayCommon>(sessionTmp.strContext);
                        if (detailInfoTmp != null && detailInfoTmp.objects != null)
                        {
                            if (detailInfoTmp.objects.device_mac != null && detailInfoTmp.objects.device_mac != "" && (detailInfoTmp.objects.device_mac.ToUpper() == objects.device_mac.ToUpper() || detailInfoTmp.objects.device_mac.ToUpper() == MAC.Replace(",", "").Replace(".", "").ToUpper()))
                            {
                                // isNeedSearchUpdateInfo makes the full copy through
                                // SetLinkGatewayObjectInfoFormOther happen once; the flag is
                                // cleared so later matching replies skip it.
                                if (isNeedSearchUpdateInfo)
                                {
                                    CommonFunction.SetLinkGatewayObjectInfoFormOther(this, detailInfoTmp);
                                    isNeedSearchUpdateInfo = false;
                                }
                                // Checked on the raw reply text, because after deserialization a
                                // null spkType cannot show whether the key was present. This value
                                // decides the spkType branch further down.
                                bool hasSpkType = sessionTmp.strContext.Contains("spkType");
                                isStopSearchGateway = true;
                                // The IP is taken only if it differs from the current connect
                                // address, is not null and contains a dot. Both
                                // IPAddressForConnectTmp and objects.ip_address are updated
                                // together, so they match after an IP change.
                                if (IPAddressForConnectTmp != detailInfoTmp.objects.ip_address && detailInfoTmp.objects.ip_address != null && detailInfoTmp.objects.ip_address.Contains("."))
                                {
                                    IPAddressForConnectTmp = detailInfoTmp.objects.ip_address;
                                    objects.ip_address = detailInfoTmp.objects.ip_address;
                                }
                                // Model, gatewayId, homeId and oid are overwritten whenever they
                                // differ from the reply, and that includes the case where the
                                // reply's value is null.
                                if (objects.device_model != detailInfoTmp.objects.device_model)
                                {
                                    objects.device_model = detailInfoTmp.objects.device_model;
                                }
                                if (objects.gatewayId != detailInfoTmp.objects.gatewayId)
                                {
                                    objects.gatewayId = detailInfoTmp.objects.gatewayId;
                                }
                                if (objects.homeId != detailInfoTmp.objects.homeId)
                                {
                                    objects.homeId = detailInfoTmp.objects.homeId;
                                }
                                if (objects.oid != detailInfoTmp.objects.oid)
                                {
                                    objects.oid = detailInfoTmp.objects.oid;
                                }
                                // The slave list is replaced only when the reply has at least one
                                // entry; a missing or empty list in the reply leaves the existing
                                // entries in place.
                                if (detailInfoTmp.objects.slaver_list != null && detailInfoTmp.objects.slaver_list.Count > 0)
                                {
                                    if (objects.slaver_list == null)
                                        objects.slaver_list = new List<SlaveGatewayAcessResponeObject>();
                                    // Cleared and refilled instead of reassigned, so any code
                                    // holding the current list instance sees the new entries.
                                    objects.slaver_list.Clear();
                                    foreach (SlaveGatewayAcessResponeObject msgTmp in detailInfoTmp.objects.slaver_list)
                                        objects.slaver_list.Add(msgTmp);
                                }
                                // Master info is copied field by field into the existing
                                // MasterInfo (created if missing), so a null master_info in the
                                // reply leaves the stored one unchanged.
                                if (detailInfoTmp.objects.master_info != null)
                                {
                                    if (objects.master_info == null)
                                        objects.master_info = new MasterInfo();
                                    objects.master_info.connected = detailInfoTmp.objects.master_info.connected;
                                    objects.master_info.gwId = detailInfoTmp.objects.master_info.gwId;
                                    objects.master_info.ip = detailInfoTmp.objects.master_info.ip;
                                    objects.master_info.mac = detailInfoTmp.objects.master_info.mac;
                                    objects.master_info.oid = detailInfoTmp.objects.master_info.oid;
                                }
                                // A non-null spkType in the reply is copied as is. If the key
                                // appeared in the text but came out null, spkType is set to "new".
                                // If the key was absent, the current value stays.
                                if (detailInfoTmp.objects.spkType != null)
                                    objects.spkType = detailInfoTmp.objects.spkType;
                                else if (hasSpkType)
                                    objects.spkType = "new";
                                // isLocalEncrypt is copied without any check, so a reply without
                                // it overwrites the stored value with whatever deserialization
                                // produced.
                                objects.isLocalEncrypt = detailInfoTmp.objects.isLocalEncrypt;
                                // Marks the post-IP-change search as done for this gateway.
                                this.isNeedSearchGatewayAfterChangeIP = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        //修改网关MAC地址
        public bool ModifyGatewayMac(string sMac)
        {
            // Sends a ResetDevice message holding only device_mac on editGatewayMacTopic. The
            // reply text is not inspected, so true means only that the send call succeeded.
            ResetDevice patchTmp = new GateWayCommon.ResetDevice();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.id = getMessageID();
            patchTmp.objects = new ResetDeviceInfo();
            patchTmp.objects.device_mac = sMac;
            string strTmpResult = null;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.editGatewayMacTopic
                , this
                , isCheckTimeOut: true))
            {
                return false;
            }
            else
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            return true;
        }
        /// <summary>
        /// DriverAuthentication
        /// </summary>
        /// <returns></returns>
        public bool Driverauthentication(long HomeID, AccountInfo acount, List<UploadProjectInfoToClound.CloundDriverLisceseItem> list)
        {
            // Each licence item becomes one driver_code and license pair, and all pairs go in one
            // message on setGatewayDriverLicenseTopic. HomeID and the account are not part of the
            // message and are used only after a successful send.
            GateWayCommon.DriverLicense objTmp = new GateWayCommon.DriverLicense();
            objTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            objTmp.id = getMessageID();
            foreach (UploadProjectInfoToClound.CloundDriverLisceseItem itemTmp in list)
            {
                objTmp.objects.Add(new DriverLicenseObj { driver_code = itemTmp.driverCode, license = itemTmp.license });
            }
            string strTmpResult = null;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, objTmp, objTmp.id, GateWayCommon.setGatewayDriverLicenseTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                // Walks the pairs that were actually sent, not the input list, and passes each one
                // with HomeID and the account to UploadProjectInfoToClound.CheckLicense. None of
                // this runs when the send fails.
                foreach (DriverLicenseObj itemTmp in objTmp.objects)
                {
                    UploadProjectInfoToClound.CheckLicense(HomeID, itemTmp, acount);
                }
                CommonFunction.TimeBetwnNext(20, this);
            }
            return true;
        }

        /// <summary>
        /// Driver config read: an AddDeviceDBBUS request whose driver_name picks which driver's
        /// configuration the gateway returns on readDriverconfigTopic. The matching save must use
        /// the same driver_name string, "MultModbusClient" here.
        /// </summary>
        public bool ReadModbusStandarClientDriverConfig()
        {
            AddDeviceDBBUS patchTmp = new AddDeviceDBBUS();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "MultModbusClient";
            string strTmpResult = null;
            // Set before the send, so it already holds the driver kind when the reply is handed to
            // Gateway_receiveEvent below.
            GatewayTypeEnumTmp = GatewayTypeEnum.ModbusStandarClient;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                // The reply text filled in through the ref argument goes straight to
                // Gateway_receiveEvent with the read topic, using the same handler as incoming
                // messages. A failed send skips this, so nothing is updated.
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// Save: the held myModbusStandarClient object is itself the message. Its id, time stamp
        /// and driver_name are overwritten on the stored object before it is sent on
        /// editDriverconfigTopic.
        /// </summary>
        public bool SaveModbusStandarClientDriverConfig()
        {
            {
                this.myModbusStandarClient.id = getMessageID();
                this.myModbusStandarClient.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.myModbusStandarClient.driver_name = "MultModbusClient";
                string strTmpResult = null;
                GatewayTypeEnumTmp = GatewayTypeEnum.ModbusStandarClient;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.myModbusStandarClient, myModbusStandarClient.id, GateWayCommon.editDriverconfigTopic
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    // isSaveInfo is cleared only after a successful send; on failure it keeps its
                    // value.
                    myModbusStandarClient.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }


        /// <summary>
        /// The same read pattern as the other driver reads, with driver_name "SerialPassThrough"
        /// and its own GatewayTypeEnum value.
        /// </summary>
        public bool ReadSerialPassThroughDriverConfig()
        {
            AddDeviceDBBUS patchTmp = new AddDeviceDBBUS();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "SerialPassThrough";
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.SerialPassThrough;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// The save sends mySerialPassThroughtObj itself as the message. PageIndex is used only
        /// after a successful send, to call AddDeviceDBToGWDriverBus; a failed send returns false
        /// before that call is made.
        /// </summary>
        public bool SaveSerialPassThroughDriverConfig(DeviceReadPageDefine PageIndex)
        {
            {
                this.mySerialPassThroughtObj.id = getMessageID();
                this.mySerialPassThroughtObj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.mySerialPassThroughtObj.driver_name = "SerialPassThrough";
                string strTmpResult = null;
                GatewayTypeEnumTmp = GatewayTypeEnum.SerialPassThrough;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.mySerialPassThroughtObj, mySerialPassThroughtObj.id, GateWayCommon.editDriverconfigTopic
                    , this, 
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    mySerialPassThroughtObj.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            // Runs only after the configuration message has been accepted.
            this.AddDeviceDBToGWDriverBus(PageIndex);
            return true;
        }

        /// <summary>
        /// The same read pattern, driver_name "modbusServer"; the matching save below uses the
        /// identical string.
        /// </summary>
        public bool ReadModbusStandarServerDriverConfig()
        {
            AddDeviceDBBUS patchTmp = new AddDeviceDBBUS();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "modbusServer";
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.ModbusStandarServer;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// Sends the held myModbusStandarServer object after stamping its id, time stamp and
        /// driver_name, then clears its isSaveInfo only on success.
        /// </summary>
        public bool SaveModbusStandarServerDriverConfig()
        {
            {
                this.myModbusStandarServer.id = getMessageID();
                this.myModbusStandarServer.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.myModbusStandarServer.driver_name = "modbusServer";
                string strTmpResult = null;
                GatewayTypeEnumTmp = GatewayTypeEnum.ModbusStandarServer;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.myModbusStandarServer, myModbusStandarServer.id, GateWayCommon.editDriverconfigTopic
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    myModbusStandarServer.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }


        /// <summary>
        /// The same read pattern with driver_name "modbusServerHikvision" and its matching
        /// GatewayTypeEnum value.
        /// </summary>
        public bool ReadModbusServerHikvisionDriverConfig()
        {
            AddDeviceDBBUS patchTmp = new AddDeviceDBBUS();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "modbusServerHikvision";
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.ModbusServerHikvision;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// Save counterpart of the read above. It reuses the held config object as the message and
        /// clears its isSaveInfo only when the send succeeds.
        /// </summary>
        public bool SaveModbusServerHikvisionDriverConfig()
        {
            {
                this.myModbusServerHikvision.id = getMessageID();
                this.myModbusServerHikvision.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.myModbusServerHikvision.driver_name = "modbusServerHikvision";
                string strTmpResult = null;
                GatewayTypeEnumTmp = GatewayTypeEnum.ModbusServerHikvision;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.myModbusServerHikvision, myModbusServerHikvision.id, GateWayCommon.editDriverconfigTopic
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    myModbusServerHikvision.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }

        /// <summary>
        /// The same read pattern, driver_name "ModbusClient", which is different from the
        /// "MultModbusClient" string used by the first Modbus read.
        /// </summary>
        public bool ReadModbusCommonDriverConfig()
        {
            AddDeviceDBBUS patchTmp = new AddDeviceDBBUS();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "ModbusClient";
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.ModbusCommon;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// Sends the held myModbusCommonDriver object with the same driver_name as its read,
        /// clearing isSaveInfo after a successful send.
        /// </summary>
        public bool SaveModbusCommonDriverConfig()
        {
            {
                this.myModbusCommonDriver.id = getMessageID();
                this.myModbusCommonDriver.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.myModbusCommonDriver.driver_name = "ModbusClient";
                string strTmpResult = null;
                GatewayTypeEnumTmp = GatewayTypeEnum.ModbusCommon;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.myModbusCommonDriver, myModbusCommonDriver.id, GateWayCommon.editDriverconfigTopic
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    myModbusCommonDriver.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }
        /// <summary>
        /// First clears isDriverConfig on every myCommonDriverConfig entry, which happens even if
        /// the send then fails. The request uses HomekitDriverConfig instead of AddDeviceDBBUS, and
        /// the reply is handed to Gateway_receiveEvent just as in the other reads.
        /// </summary>
        public bool ReadHomekitDriverConfig()
        {
            myCommonDriverConfig.ToList().ForEach(t => t.isDriverConfig = false);
            HomekitDriverConfig patchTmp = new HomekitDriverConfig();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "HomeKit";
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.HomekitDriver;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }
        /// <summary>
        /// Builds a fresh message from the fields of myHomekitDriver instead of sending that
        /// object, with isSaveDriverInfo set to true in the outgoing message.
        /// </summary>
        public bool NewSaveHomekitDriverConfig()
        {

            HomekitDriverConfig patchTmp = new HomekitDriverConfig();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "HomeKit";
            patchTmp.isSaveDriverInfo = true;
            patchTmp.basic = new HomekitDriver();



            // hvac, QR and Setup_code go inside basic, while version and functions sit at the top
            // level of the message; the assignments share references with myHomekitDriver.
            patchTmp.basic.hvac = myHomekitDriver.hvac;
            patchTmp.basic.QR = myHomekitDriver.QR;
            patchTmp.basic.Setup_code = myHomekitDriver.Setup_code;
            patchTmp.version = myHomekitDriver.version;
            patchTmp.functions = myHomekitDriver.functions;




            // Both QR and Setup_code must be non-empty. Otherwise the method returns false before
            // any send, and GatewayTypeEnumTmp is left unchanged.
            if (string.IsNullOrEmpty(myHomekitDriver.QR))
                return false;
            if (string.IsNullOrEmpty(myHomekitDriver.Setup_code))
                return false;
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.HomekitDriver;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.editDriverconfigTopic
                , this, 
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                // After success, clears isSaveDriverInfo on the first myCommonDriverConfig entry
                // whose driver_name equals the name sent; later entries with the same name are not
                // touched.
                for (int i = 0; i < myCommonDriverConfig.Count; i++)
                {
                    if (myCommonDriverConfig[i].driver_name == "HomeKit")
                    {
                        myCommonDriverConfig[i].isSaveDriverInfo = false;
                        break;
                    }
                }
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// The topic is built by replacing the "driver_name" placeholder in nativeDriverDownTopic
        /// with strCurrentCommunicationDriverName. That shared field is set first because both the
        /// send and the wait-session lookup below read it. strTmpResult starts as an empty string
        /// instead of null.
        /// </summary>
        public bool UnbindHomekitAppleHome()
        {
            unbindApple patchTmp = new unbindApple();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string strTmpResult = "";
            strCurrentCommunicationDriverName = "HomeKit";
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.nativeDriverDownTopic.Replace("driver_name", strCurrentCommunicationDriverName)
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                // TimeBetwnNext is called with 1000 before myWaitParam is searched, so the lookup
                // happens only after that call returns.
                CommonFunction.TimeBetwnNext(1000, this);
                // FindLast takes the most recent wait session on this same topic, and its text
                // replaces the reply from the send when one is found.
                WaitSession waitSessionSelect = myWaitParam
                    .FindLast(s =>  s.strTopic == nativeDriverDownTopic.Replace("driver_name", strCurrentCommunicationDriverName)); 
                if (waitSessionSelect != null)
                {
                    strTmpResult = waitSessionSelect.strContext;
                }
                // True only when the text contains both "success" and "factory_reset_reply"; a
                // successful send whose text lacks either word falls through to false.
                if (strTmpResult.Contains("success") && strTmpResult.Contains("factory_reset_reply"))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// The same read pattern with its own driver_name and GatewayTypeEnum value; the save below
        /// uses the same driver_name.
        /// </summary>
        public bool ReadSiemensBASDriverConfig()
        {

            AddDeviceDBBUS patchTmp = new AddDeviceDBBUS();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "SiemensBAS";
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.SiemensBASDriver;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// Reuses the held config object as the message and clears its isSaveInfo only after a
        /// successful send.
        /// </summary>
        public bool SaveSiemensBASDriverConfig()
        {
            {
                this.mySiemensModbusTrancefer.id = getMessageID();
                this.mySiemensModbusTrancefer.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.mySiemensModbusTrancefer.driver_name = "SiemensBAS";
                string strTmpResult = null;
                GatewayTypeEnumTmp = GatewayTypeEnum.SiemensBASDriver;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.mySiemensModbusTrancefer, mySiemensModbusTrancefer.id, GateWayCommon.editDriverconfigTopic
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    mySiemensModbusTrancefer.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }

        /// <summary>
        /// The same read pattern, with driver_name "jmcloud" and its own GatewayTypeEnum value.
        /// </summary>
        public bool ReadAlteVoSceneDriverConfig()
        {
            AddDeviceDBBUS patchTmp = new AddDeviceDBBUS();
            patchTmp.id = getMessageID();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.driver_name = "jmcloud";
            string strTmpResult = null;
            GatewayTypeEnumTmp = GatewayTypeEnum.AlteVoSceneDriver;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.readDriverconfigTopic
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
            {
                Gateway_receiveEvent(this, GateWayCommon.readDriverconfigTopic, strTmpResult, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// Unlike the other saves, the flag cleared on success is isSaveAlteVoSceneDriver on this
        /// gateway object rather than a flag on the config object.
        /// </summary>
        public bool SaveAlteVoSceneDriverConfig()
        {
            {
                this.myAlteVoSceneDriver.id = getMessageID();
                this.myAlteVoSceneDriver.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.myAlteVoSceneDriver.driver_name = "jmcloud";
                string strTmpResult = null;
                GatewayTypeEnumTmp = GatewayTypeEnum.AlteVoSceneDriver;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.myAlteVoSceneDriver, myAlteVoSceneDriver.id, GateWayCommon.editDriverconfigTopic
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    this.isSaveAlteVoSceneDriver = false;
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
            }
            return true;
        }

        /// <summary>
        /// The request carries only an id and a time stamp, and the operation is chosen by
        /// appending "tele_route/read:" to knxDriverDown. The reply text is not passed to
        /// Gateway_receiveEvent here, unlike the driver reads.
        /// </summary>
        public bool ReadKnxDriverFilter()
        {
            UploadProjectInfoToClound.TopicObj patchGetDeviceInfo = new UploadProjectInfoToClound.TopicObj();
            patchGetDeviceInfo.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchGetDeviceInfo.id = getMessageID();
            string strTmpResult = null;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, patchGetDeviceInfo, patchGetDeviceInfo.id, GateWayCommon.knxDriverDown + "tele_route/read:"
                , this,
                isCheckTimeOut: true))
            {
                return false;
            }
            else
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            return true;
        }
        /// <summary>
        /// Sends the held myKNXFilterSetting object on knxDriverDown plus "tele_route/write:". No
        /// driver_name or GatewayTypeEnumTmp is set and no flag is cleared.
        /// </summary>
        public bool SaveKnxDriverFilter()
        {
            {
                this.myKNXFilterSetting.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                this.myKNXFilterSetting.id = getMessageID();
                string strTmpResult = null;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, this.myKNXFilterSetting, myKNXFilterSetting.id, GateWayCommon.knxDriverDown + "tele_route/write:"
                    , this,
                    isCheckTimeOut: true))
                {
                    return false;
                }
                else
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// 修改设备secret
        /// </summary>
        /// <returns></returns>
        public bool ModifyGatewaySecret(string sKey = "")
        {
            // Sends a MacWithSecret with only secret filled, on the same editGatewayMacTopic as
            // the MAC change; device_mac keeps its MacWithSecret default. With the default
            // argument the secret sent is "".
            ResetDeviceWithSecret patchTmp = new ResetDeviceWithSecret();
            patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            patchTmp.id = getMessageID();
            patchTmp.objects = new MacWithSecret();
            patchTmp.objects.secret = sKey;
            string strTmpResult = null;
            if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.editGatewayMacTopic
                , this
                , isCheckTimeOut: true))
            {
                return false;
            }
            else
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            return true;
        }

        /// <summary>
        /// 修改网关MAC地址,可以顺便带着设置Secret
        /// </summary>
        /// <param name="sMac"></param>
        /// <returns></returns>
        public bool ModifyGatewayMac(string sMac, bool isNeedSetSecret = false, string sKey = "")
        {
            // With isNeedSetSecret, the MAC and the secret travel together in one message and the
            // reply is checked for an error code. Without it, the message matches the
            // single-argument overload.
            if (isNeedSetSecret)
            {
                ResetDeviceWithSecret patchTmp = new ResetDeviceWithSecret();
                patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                patchTmp.id = getMessageID();
                patchTmp.objects = new MacWithSecret();
                patchTmp.objects.device_mac = sMac;
                patchTmp.objects.secret = sKey;
                string strTmpResult = null;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.editGatewayMacTopic
                    , this
                    , isCheckTimeOut: true))
                {
                    return false;
                }
                else
                {
                    // The reply is parsed as TopicObj. A code other than "0" or "200" is stored in
                    // strHintCode and makes the method return false even though the send
                    // succeeded. For example, code "1" gives false with strHintCode "1", while a
                    // null code or an unparsable empty reply counts as success.
                    UploadProjectInfoToClound.TopicObj obj = Newtonsoft.Json.JsonConvert.DeserializeObject<UploadProjectInfoToClound.TopicObj>(strTmpResult);
                    // TimeBetwnNext is called before the code check, so it runs whether or not the
                    // reply reports an error.
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                    if (obj != null && obj.code != null && obj.code != "0" && obj.code != "200")
                    {
                        strHintCode = obj.code;
                        return false;
                    }
                }
            }
            else
            {
                // Plain MAC change: only device_mac is sent and the reply text is not examined.
                ResetDevice patchTmp = new ResetDevice();
                patchTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                patchTmp.id = getMessageID();
                patchTmp.objects = new ResetDeviceInfo();
                patchTmp.objects.device_mac = sMac;
                string strTmpResult = null;
                if (!KNXUDP.FinalTcpSendArray(ref strTmpResult, tcpClient, patchTmp, patchTmp.id, GateWayCommon.editGatewayMacTopic
                    , this
                    , isCheckTimeOut: true))
                {
                    return false;
                }
                else
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            return true;
        }

        /// <summary>
        /// Fills objects with fixed default network, DNS, remote, master, encryption and
        /// speaker-type values, plus fixed location coordinates. Only device_model comes from the
        /// caller. Nothing is sent to the device; the values stay in this object.
        /// </summary>
        public void ReadGateWayCommonDefaulConfig(string device_model)
        {
            objects.ip_address = "192.168.10.250";
            objects.ip_gateway = "192.168.10.1";
            objects.ip_mac = "48.44.4C.55.55.55";
            objects.netmask = "255.255.255.0";
            objects.dns1 = "114.114.114.114";
            objects.dns2 = "114.114.114.114";
            objects.remote = "true";
            objects.master = "true";

            objects.isLocalEncrypt = "false";
            objects.spkType = "localscene";
            {
                objects.device_model = device_model;
                objects.server_addr = "gateway.example";
                DateTime timeTmp = DateTime.Now;
                // Only the date part is set, from the local clock, with month and day padded to
                // two digits; for example 5 March gives "year-03-05". The time of day is not
                // touched.
                myDeviceTime.objects.date = timeTmp.Year.ToString() + "-" + timeTmp.Month.ToString("D2") + "-" + timeTmp.Day.ToString("D2");
                {
                    myDeviceLocation.objects.latitude = "39.54";
                    myDeviceLocation.objects.longitude = "116.25";
                }
            }
        }

        //主从网关上传自己的localSecret值
        private void CheckLocaSecreKey()
        {
            // Runs only when remote is "false" and isLocalEncrypt is non-null and not "true". It
            // takes the localSecret of the first project in CsConst.myProjectList that has a
            // non-empty secret and contains this device; when none is found masterLocalSecret
            // stays "".
            string masterLocalSecret = "";
            if (objects.remote == "false" && objects.isLocalEncrypt != null && objects.isLocalEncrypt != "true")
            {
                for (int i = 0; i < CsConst.myProjectList.Count; i++)
                {
                    ProjectStruct selectProject = CsConst.myProjectList[i];
                    if (selectProject != null && selectProject.localSecret != null && selectProject.localSecret != "" && selectProject.myDeviceList.Contains(this))
                    {
                        masterLocalSecret = selectProject.localSecret;
                        break;
                    }
                }
                // Sends whenever a project secret was found, when localSecret is null, or when the
                // two differ. For example, project "abc" with local "abc" still sends, while no
                // project with local "" sends nothing.
                if ((masterLocalSecret != "" || localSecret == null) || (localSecret != masterLocalSecret))
                {
                    GatewayForUpload objTmp = new GatewayForUpload();
                    objTmp.id = getMessageID();
                    objTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                    objTmp.objects.localSecret = masterLocalSecret;
                    string strTmpResult = null;
                    // On success the secret is stored in localSecret and a fresh local search is
                    // run to refresh this gateway's info; on failure the method returns without
                    // changing anything.
                    if (KNXUDP.FinalTcpSendArray(ref strTmpResult, this.tcpClient, objTmp, objTmp.id, GateWayCommon.editGatewayRemoteTopic
                        , this,
                        isCheckTimeOut: true))
                    {
                        this.localSecret = masterLocalSecret;
                        SearchGatewayAfterChangeIP();
                    }
                    else
                        return;//获取失败..返回
                }
            }
        }

        /// <summary>
        /// 同步设备地址: the gateway's network part (NetworkDeviceBasicTmp, through which the bus
        /// side of the gateway is read and written) takes the gateway's bus address, type and IP,
        /// as the other composite devices copy theirs to their parts.
        /// </summary>
        public void SysDeviceAddress()
        {
            // Values are copied when this runs, both current and Old subnet and device IDs, so
            // NetworkDeviceBasicTmp sees the same old and new pair. A later change to this
            // object's address reaches it only when this method runs again.
            NetworkDeviceBasicTmp.SubnetID = SubnetID;
            NetworkDeviceBasicTmp.OldSubnetID = OldSubnetID;
            NetworkDeviceBasicTmp.DeviceID = DeviceID;
            NetworkDeviceBasicTmp.OldDeviceID = OldDeviceID;
            NetworkDeviceBasicTmp.DeviceType = DeviceType;
            NetworkDeviceBasicTmp.DeviceIP = DeviceIP;
            NetworkDeviceBasicTmp.DeviceGuid = DeviceGuid;
            NetworkDeviceBasicTmp.ProjectGuid = ProjectGuid;
        }
    }
}
