/*
 * Builds request messages for a gateway and sends each one over tcpClient through
 * KNXUDP.FinalTcpSendArray, one method per topic: bus and AI+ driver device lists, network and
 * remote settings, timed restart, system time, location, device (oid) and function (sid) lists,
 * and scenes. Each message gets a fresh getMessageID() id and a time stamp from
 * CommonFunction.ConvertDateTimeLong13, and that id is passed to the send call with the message.
 * The waiting read methods pass the reply text filled into the ref string to Gateway_receiveEvent
 * under the topic they sent on, then call CommonFunction.TimeBetwnNext with BackupMaxSendByteOnce;
 * most write methods call it with 20 instead. Save methods driven by isSave flags clear those
 * flags only after a successful send, so a failed save leaves them set for the next attempt.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using static DeviceCommon.UploadProjectInfoToClound;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        #region Function
        #region BUS下设备配置
        /// <summary>
        /// Builds and sends the bus driver's device list from myAddDeviceDBToGWDriverBus, SidLists
        /// and OidLists. Returns false only when the send fails. A gateway with no bus entries yet
        /// gets them from the bus functions in SidLists; when both lists are empty nothing is sent
        /// and the result is true.
        /// </summary>
        public bool AddDeviceDBToGWDriverBus(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            {
                // When both the bus list and SidLists are empty the whole body is skipped and the
                // method returns true without sending anything.
                if (myAddDeviceDBToGWDriverBus.objects.Count > 0 || SidLists.objects.Count > 0)
                {
                    // Pruning and channel normalising run only for a non-Default page; a Default
                    // call keeps every existing entry and only adds and refreshes entries below.
                    if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default)
                    {
                        // Walks backwards so that RemoveAt(i) does not shift an entry that has not
                        // been visited yet into the current index.
                        for (int i = myAddDeviceDBToGWDriverBus.objects.Count - 1; i >= 0; i--)
                        {
                            var temp = myAddDeviceDBToGWDriverBus.objects[i];
                            // Entries without attrs get attrs copied from their top-level
                            // channel/net_id/dev_id. The later steps read attrs.channel; on a
                            // Default call, which skips this loop, the loop below fills attrs.
                            if (temp.attrs == null)
                            {
                                temp.attrs = new BusDriverObjectattrs();
                                temp.attrs.channel = temp.channel;
                                temp.attrs.net_id = temp.net_id;
                                temp.attrs.dev_id = temp.dev_id;
                            }
                            // The sid is captured before any removal so the two filters below
                            // compare against this entry's sid.
                            string sSid = temp.sid;
                            // A one- or two-character channel is read as hex and rewritten as four
                            // upper-case hex digits, e.g. "1A" gives 26 and then "001A", and "5"
                            // gives "0005". Longer strings are left as they are.
                            if (temp.channel != null && temp.channel != "" && temp.channel.Length <= 2)
                            {
                                temp.channel = Convert.ToInt32(temp.channel, 16).ToString("X4");
                                // temp.channel already holds the four-digit form here, so parsing
                                // it again yields the same value for attrs.channel, e.g. "001A"
                                // stays "001A".
                                temp.attrs.channel = Convert.ToInt32(temp.channel, 16).ToString("X4");
                            }
                            // A non-scene entry whose sid no longer appears in SidLists is
                            // dropped. The filter only applies when SidLists has entries, so an
                            // empty SidLists keeps everything.
                            if (SidLists.objects.Count > 0 && SidLists.objects.ToList().Where(P => P.sid == sSid).Count() <= 0 && temp.spk != "local.scene")
                            {
                                myAddDeviceDBToGWDriverBus.objects.RemoveAt(i);
                                continue;
                            }
                            // Scene entries (spk "local.scene") are checked against SceneLists
                            // instead; likewise nothing is removed when SceneLists is empty.
                            if (SceneLists.objects.Count > 0 && SceneLists.objects.ToList().Where(P => P.sid == sSid).Count() <= 0 && temp.spk == "local.scene")
                            {
                                myAddDeviceDBToGWDriverBus.objects.RemoveAt(i);
                                continue;
                            }
                        }
                    }
                    // Adds a bus entry for each SidLists function whose src is "buspro" and whose
                    // sid is not yet in the bus list, so repeated calls do not add duplicates.
                    for (int i = SidLists.objects.Count - 1; i >= 0; i--)
                    {
                        sidObject tmpSid = SidLists.objects[i];
                        if (tmpSid.src == "buspro" && myAddDeviceDBToGWDriverBus.objects.Where(P => P.sid == tmpSid.sid).Count() <= 0)
                        {
                            // The function's oid must exist in OidLists; without it there is no
                            // address and the function is skipped.
                            if (OidLists.objects.Where(p => p.oid == tmpSid.oid).Count() > 0)
                            {
                                // If several OidLists entries share the oid, only the first is
                                // used.
                                var ar = OidLists.objects.Where(p => p.oid == tmpSid.oid).FirstOrDefault();
                                // addresses needs at least four characters: the first two become
                                // net_id and the next two dev_id, e.g. "0102" gives net_id "01"
                                // and dev_id "02". Anything shorter is skipped.
                                if (ar.addresses != null && ar.addresses.Length >= 4)
                                {
                                    AddDeviceDBBUSObjects tmpObjectsBus = new AddDeviceDBBUSObjects();
                                    tmpObjectsBus.net_id = ar.addresses.Substring(0, 2);
                                    tmpObjectsBus.dev_id = ar.addresses.Substring(2, 2);
                                    // The numeric Channel is written as four hex digits, e.g. 3
                                    // gives "0003" and 26 gives "001A", matching the normalised
                                    // form above.
                                    tmpObjectsBus.channel = tmpSid.Channel.ToString("X4");
                                    tmpObjectsBus.attrs.net_id = ar.addresses.Substring(0, 2);
                                    tmpObjectsBus.attrs.dev_id = ar.addresses.Substring(2, 2);
                                    tmpObjectsBus.attrs.channel = tmpSid.Channel.ToString("X4");
                                    tmpObjectsBus.spk = tmpSid.spk;
                                    tmpObjectsBus.src = "buspro";
                                    tmpObjectsBus.sid = tmpSid.sid;
                                    tmpObjectsBus.name = tmpSid.name;

                                    // The function list is emptied first so it holds exactly one
                                    // entry per attribute of the sid, each keeping only data_type
                                    // and the key as name.
                                    tmpObjectsBus.function.Clear();
                                    for (int j = 0; j < tmpSid.attributes.Count; j++)
                                    {
                                        BusDriverFunction tmpFunction = new BusDriverFunction();
                                        tmpFunction.data_type = tmpSid.attributes[j].data_type;
                                        tmpFunction.name = tmpSid.attributes[j].key;
                                        tmpObjectsBus.function.Add(tmpFunction);
                                    }

                                    myAddDeviceDBToGWDriverBus.objects.Add(tmpObjectsBus);
                                }
                            }
                        }
                    }

                    // Runs on every call, Default included: fills missing attrs from the top-level
                    // fields, then brings name, src and spk in line with the matching SidLists
                    // entry. src and spk are only overwritten by non-empty values.
                    foreach (var temp in myAddDeviceDBToGWDriverBus.objects)
                    {
                        if (temp.attrs == null)
                            temp.attrs = new BusDriverObjectattrs { channel = temp.channel, net_id = temp.net_id, dev_id = temp.dev_id };
                        var tmp = SidLists.objects.Where(p => p.sid == temp.sid).FirstOrDefault();
                        if (tmp != null)
                        {
                            temp.name = tmp.name;
                            if (tmp.src != null && tmp.src != "" && temp.src != tmp.src)
                            {
                                temp.src = tmp.src;
                            }
                            if (tmp.spk != null && tmp.spk != "" && temp.spk != tmp.spk)
                            {
                                temp.spk = tmp.spk;
                            }
                            // A blank attrs.channel is filled from the SidLists Channel in
                            // four-digit hex, and the top-level channel is overwritten with the
                            // same value even if it had one.
                            if (temp.attrs.channel == null || temp.attrs.channel.Trim() == "")
                            {
                                temp.attrs.channel = tmp.Channel.ToString("X4");
                                temp.channel = tmp.Channel.ToString("X4");
                            }
                        }
                    }

                    // The upload message is a separate object built from the cached list, so the
                    // cached entries are not sent directly.
                    AddDeviceDBBUSForUpload AddDeviceBus = new AddDeviceDBBUSForUpload();
                    AddDeviceBus.id = getMessageID();
                    AddDeviceBus.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                    AddDeviceBus.driver_name = "buspro";
                    // to_driver is only touched when a "SerialPassThrough" driver is registered
                    // and its base config exists: an empty toDriver clears it, "buspro" adds
                    // "SerialPassThrough", and any other value leaves it unchanged.
                    if (myDriversNameAndCode != null && myDriversNameAndCode.Count > 0 && myDriversNameAndCode.Where(p => p.DriverName == "SerialPassThrough").Count() > 0)
                    {
                        if (mySerialPassThroughtObj != null)
                        {
                            if (mySerialPassThroughtObj.baseconfig != null)
                            {
                                if (mySerialPassThroughtObj.baseconfig.toDriver == "")
                                {
                                    AddDeviceBus.to_driver.Clear();
                                }
                                else if (mySerialPassThroughtObj.baseconfig.toDriver == "buspro")
                                {
                                    AddDeviceBus.to_driver.Add("SerialPassThrough");
                                }
                            }
                        }
                    }

                    // Copies every remaining entry field by field; attrs must be non-null here,
                    // which the loop above ensures.
                    foreach (var temp in myAddDeviceDBToGWDriverBus.objects)
                    {
                        AddDeviceDBBUSObjectsForUpload tmpObject = new AddDeviceDBBUSObjectsForUpload();
                        tmpObject.attrs.channel = temp.attrs.channel;
                        tmpObject.attrs.dev_id = temp.attrs.dev_id;
                        tmpObject.attrs.net_id = temp.attrs.net_id;
                        tmpObject.channel = temp.channel;
                        tmpObject.net_id = temp.net_id;
                        tmpObject.dev_id = temp.dev_id;
                        tmpObject.name = temp.name;
                        tmpObject.sid = temp.sid;
                        tmpObject.spk = temp.spk;
                        tmpObject.src = temp.src;
                        tmpObject.busType = temp.busType;
                        temp.function.ToList().ForEach(t => { tmpObject.function.Add(t); });
                        AddDeviceBus.objects.Add(tmpObject);
                    }

                    // If pruning left no entries, nothing is sent and the method still returns
                    // true.
                    if (AddDeviceBus.objects.Count > 0)
                    {
                        string tmp = null;
                        if (KNXUDP.FinalTcpSendArray(ref tmp, tcpClient, AddDeviceBus, AddDeviceBus.id, editDriverconfigTopic, this, true))
                        {
                            // The pending-save flag on the cached list is cleared only after a
                            // successful send.
                            myAddDeviceDBToGWDriverBus.isSaveAddDeviceDBBUSInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region 添加AI+下设备
        /// <summary>
        /// Sends the stored myAddDeviceDBToGWDriverAiPlus itself after overwriting its id,
        /// time_stamp and driver_name in place, so those values stay on the object after the call.
        /// </summary>
        public bool AddAIPlusDriverConfig()
        {
            myAddDeviceDBToGWDriverAiPlus.id = getMessageID();
            myAddDeviceDBToGWDriverAiPlus.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myAddDeviceDBToGWDriverAiPlus.driver_name = "AI+";

            string tmp = null;
            if (KNXUDP.FinalTcpSendArray(ref tmp, tcpClient, myAddDeviceDBToGWDriverAiPlus, myAddDeviceDBToGWDriverAiPlus.id, editDriverconfigTopic, this, true))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }
        #endregion
        #region 单独获取
        #region 获取网关信息
        /// <summary>
        /// Asks for the gateway's information, identifying it by objects.device_mac, and hands the
        /// reply to Gateway_receiveEvent on getGatewayTopic.
        /// </summary>
        public bool GetGateWayInfoP2P()
        {
            GetGatewayInfo tmp = new GetGatewayInfo();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            tmp.objects = new DeviceMacObj();
            tmp.objects.device_mac = objects.device_mac;
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getGatewayTopic, this, true))
            {
                Gateway_receiveEvent(this, getGatewayTopic, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Sends the same request with the wait argument false and ignores the send result; no
        /// reply is passed to Gateway_receiveEvent here.
        /// </summary>
        public void MQTTGetGateWayInfo()
        {
            GetGatewayInfo tmp = new GetGatewayInfo();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            tmp.objects = new DeviceMacObj();
            tmp.objects.device_mac = objects.device_mac;
            string TmpString = null;
            KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getGatewayTopic, this, false);
        }
        #endregion

        #region 设置网关网络  Ip地址/掩码/DNS/名称/DHCP

        /// <summary>
        /// Returns true in every case: a Default page sends nothing, and after a failed send the
        /// isSave flags stay set for the next attempt.
        /// </summary>
        public bool SaveGatewayNetWorkInfo(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default)
            {
                if (isSaveRemark || objects.isSaveip_address || objects.isSaveip_gateway || objects.isSavenetmask || objects.isSavedns1 || objects.isSavedns2 || objects.isSavedhcp)
                {
                    // Set before sending and cleared only after a successful send, so it stays
                    // true when the new network settings could not be confirmed.
                    isNeedSearchGatewayAfterChangeIP = true;
                    GatewayForUpload tmp = new GatewayForUpload();
                    tmp.id = getMessageID();
                    tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                    // The device name is sent for every model when its flag is set; network fields
                    // are left out for the models named below.
                    if (isSaveRemark) { tmp.objects.device_name = objects.device_name; }
                    if (!strModel.Contains("MGWSIPD") &&
                        !strModel.Contains("MGWSIPD10-LK.18") &&
                        !strModel.Contains("MPTL4C-D-KT.18") &&
                        !strModel.Contains("MPTL4C-D-ZB.18") &&
                        !strModel.Contains("MPTL4C-D-BP.18") &&
                        !strModel.Contains("MPTL4C-D-X.18"))
                    {
                        // Each network field is copied only when its own isSave flag is set.
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default && objects.isSaveip_address) { tmp.objects.ip_address = objects.ip_address; }
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default && objects.isSaveip_gateway) { tmp.objects.ip_gateway = objects.ip_gateway; }
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default && objects.isSavenetmask) { tmp.objects.netmask = objects.netmask; }
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default && objects.isSavedns1) { tmp.objects.dns1 = objects.dns1; }
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default && objects.isSavedns2) { tmp.objects.dns2 = objects.dns2; }
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.Default && objects.isSavedhcp) { tmp.objects.dhcp = objects.dhcp; }
                        // When any network field changed and dhcp is "false", all six network
                        // fields are sent together, e.g. changing only dns1 on a static address
                        // still sends dhcp, ip_address, ip_gateway, netmask, dns1 and dns2.
                        if (objects.isSaveip_address || objects.isSaveip_gateway || objects.isSavenetmask || objects.isSavedns1 || objects.isSavedns2 || objects.isSavedhcp)
                        {
                            if (objects != null && objects.dhcp != null && objects.dhcp == "false")
                            {
                                tmp.objects.dhcp = objects.dhcp;
                                tmp.objects.ip_address = objects.ip_address;
                                tmp.objects.ip_gateway = objects.ip_gateway;
                                tmp.objects.netmask = objects.netmask;
                                tmp.objects.dns1 = objects.dns1;
                                tmp.objects.dns2 = objects.dns2;
                            }
                        }
                    }
                    string TmpString = null;
                    if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, editGatewayTopic, this, true))
                    {
                        isNeedSearchGatewayAfterChangeIP = false;
                        // Each flag is cleared only after the send succeeded.
                        if (isSaveRemark) { isSaveRemark = false; }
                        if (objects.isSaveip_address) { objects.isSaveip_address = false; }
                        if (objects.isSaveip_gateway) { objects.isSaveip_gateway = false; }
                        if (objects.isSavenetmask) { objects.isSavenetmask = false; }
                        if (objects.isSavedns1) { objects.isSavedns1 = false; }
                        if (objects.isSavedns2) { objects.isSavedns2 = false; }
                        if (objects.isSavedhcp) { objects.isSavedhcp = false; }

                        CommonFunction.TimeBetwnNext(20, this);
                    }
                }
            }
            return true;
        }
        #endregion
        #region 获取/设置 网关远程配置信息

        public bool GetGatewayRemoteInformation()
        {
            TopicObj tmp = new TopicObj();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getGatewayRemoteTopic, this, true))
            {
                Gateway_receiveEvent(this, getGatewayRemoteTopic, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// On a Default page remote, server_addr, group_name, project_name and user_account are
        /// sent whatever their flags; master is sent only when isSavemaster is set. With no Default
        /// page and no flags nothing is sent and the result is true.
        /// </summary>
        public bool SaveGatewayRemoteInformation(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Default || objects.isSaveremote || objects.isSavegroup_name || objects.isSaveproject_name || objects.isSaveuser_account || objects.isSaveserver_addr || objects.isSavemaster)
            {
                GatewayForUpload tmp = new GatewayForUpload();
                tmp.id = getMessageID();
                tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.Default || objects.isSaveremote) { tmp.objects.remote = objects.remote; }
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.Default || objects.isSaveserver_addr) { tmp.objects.server_addr = objects.server_addr; }
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.Default || objects.isSavegroup_name) { tmp.objects.group_name = objects.group_name; }
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.Default || objects.isSaveproject_name) { tmp.objects.project_name = objects.project_name; }
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.Default || objects.isSaveuser_account) { tmp.objects.user_account = objects.user_account; }
                if (objects.isSavemaster) { tmp.objects.master = objects.master; }
                string TmpString = null;
                // Unlike most saves here, a successful send is followed by TimeBetwnNext with
                // BackupMaxSendByteOnce rather than 20.
                if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, editGatewayRemoteTopic, this, true))
                {
                    if (objects.isSaveremote) { objects.isSaveremote = false; }
                    if (objects.isSaveserver_addr) { objects.isSaveserver_addr = false; }
                    if (objects.isSavegroup_name) { objects.isSavegroup_name = false; }
                    if (objects.isSaveproject_name) { objects.isSaveproject_name = false; }
                    if (objects.isSaveuser_account) { objects.isSaveuser_account = false; }
                    if (objects.isSavemaster) { objects.isSavemaster = false; }
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
                else return false;
            }
            return true;
        }
        #endregion
        #region 读取定时重启
        public bool ReadTimerRestart()
        {
            TopicObj tmp = new TopicObj();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string TmpString = null;
            // Passes 2000 as the last argument while isShowTimerReStart is set, otherwise 500.
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getGatewayTimerRestar, this, true, null, myRestartStruct.isShowTimerReStart ? 2000 : 500))
            {
                Gateway_receiveEvent(this, getGatewayTimerRestar, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                // A failed read clears isShowTimerReStart, so the next read passes 500.
                myRestartStruct.isShowTimerReStart = false;
                return false;
            }
            return true;
        }
        #endregion
        #region 保存定时重启
        /// <summary>
        /// Stamps and sends the shared myRestartStruct itself, then passes the reply to
        /// Gateway_receiveEvent on the edit topic.
        /// </summary>
        public bool SaveTimerRestart()
        {
            myRestartStruct.id = getMessageID();
            myRestartStruct.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, myRestartStruct, myRestartStruct.id, editGatewayTimerRestar, this, true))
            {
                Gateway_receiveEvent(this, editGatewayTimerRestar, TmpString);
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }
        #endregion
        #region 设备系统时间
        public bool ReadSysTime()
        {
            TopicObj tmp = new TopicObj();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getGatewayTimeTopic, this, true))
            {
                Gateway_receiveEvent(this, getGatewayTimeTopic, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// With myDeviceTime null nothing is sent and the result is true; otherwise the object is
        /// stamped in place, sent, and the reply handed to Gateway_receiveEvent.
        /// </summary>
        public bool SaveSysTime()
        {
            if (myDeviceTime != null)
            {
                myDeviceTime.id = getMessageID();
                myDeviceTime.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                string TmpString = null;
                if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, myDeviceTime, myDeviceTime.id, editGatewayTimeTopic, this, true))
                {
                    Gateway_receiveEvent(this, editGatewayTimeTopic, TmpString);
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            return true;
        }
        #endregion
        #region 读取网关经纬度
        public bool ReadGatewayLocation()
        {
            TopicObj tmp = new TopicObj();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getGatewayLocationTopic, this, true))
            {
                Gateway_receiveEvent(this, getGatewayLocationTopic, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Same pattern as SaveSysTime, using myDeviceLocation; a null location sends nothing and
        /// returns true.
        /// </summary>
        public bool SaveLocation()
        {
            if (myDeviceLocation != null)
            {
                myDeviceLocation.id = getMessageID();
                myDeviceLocation.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                string tmperror = null;
                if (KNXUDP.FinalTcpSendArray(ref tmperror, tcpClient, myDeviceLocation, myDeviceLocation.id, editGatewayLocationTopic, this, true))
                {
                    Gateway_receiveEvent(this, editGatewayLocationTopic, tmperror);
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }
        #endregion
        #region 读取/添加/修改/删除主从设备列表
        #region 读取设备列表
        /// <summary>
        /// Requests the gateway's device list and passes the reply to Gateway_receiveEvent on
        /// getDeviceListTopic.
        /// </summary>
        public bool ReadOidDeviceList()
        {
            TopicObj tmp = new TopicObj();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getDeviceListTopic, this, true))
            {
                Gateway_receiveEvent(this, getDeviceListTopic, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }
        #endregion
        #region 添加设备
        /// <summary>
        /// Sends new copies carrying seven fields of each entry (oid, device_name, device_mac,
        /// addresses, src, driver_code, device_model). oidlists must be non-null; an empty list
        /// still sends a message with no objects.
        /// </summary>
        public bool AddOidList(List<oidObject> oidlists)
        {
            oidLists tmp = new oidLists();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < oidlists.Count; i++)
            {
                oidObject oidtmp = new oidObject();
                oidtmp.oid = oidlists[i].oid;
                oidtmp.device_name = oidlists[i].device_name;
                oidtmp.device_mac = oidlists[i].device_mac;
                oidtmp.addresses = oidlists[i].addresses;
                oidtmp.src = oidlists[i].src;
                oidtmp.driver_code = oidlists[i].driver_code;
                oidtmp.device_model = oidlists[i].device_model;
                tmp.objects.Add(oidtmp);
            }
            string tmperror = null;
            if (KNXUDP.FinalTcpSendArray(ref tmperror, tcpClient, tmp, tmp.id, addDeviceTopic, this, true))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }
        #endregion
        #region 删除设备
        /// <summary>
        /// Only the oid of each entry is sent. A null or empty list sends nothing and returns true.
        /// </summary>
        public bool DeleteOid(List<oidObject> oidLists)
        {
            if (oidLists != null && oidLists.Count > 0)
            {
                DeleteoidStruct tmp = new DeleteoidStruct();
                tmp.id = getMessageID();
                tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                oidLists.ForEach(t =>
                {
                    DeleteoidObject tmpOIDObject = new DeleteoidObject();
                    tmpOIDObject.oid = t.oid;
                    tmp.objects.Add(tmpOIDObject);
                });
                string tmperror = null;
                if (KNXUDP.FinalTcpSendArray(ref tmperror, tcpClient, tmp, tmp.id, deleteDeviceTopic, this, true)) //true 等待数据反馈
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes functions by sid only, on deleteFunctionAttributeTopic. A null or empty list
        /// sends nothing and returns true.
        /// </summary>
        public bool DeleteSid(List<sidObject> sidLists)
        {
            if (sidLists != null && sidLists.Count > 0)
            {
                DeletesidStruct tmp = new DeletesidStruct();
                tmp.id = getMessageID();
                tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                sidLists.ForEach(t =>
                {
                    DeletesidObject tmpOIDObject = new DeletesidObject();
                    tmpOIDObject.sid = t.sid;
                    tmp.objects.Add(tmpOIDObject);
                });
                string tmperror = null;
                if (KNXUDP.FinalTcpSendArray(ref tmperror, tcpClient, tmp, tmp.id, deleteFunctionAttributeTopic, this, true))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            return true;
        }
        #endregion
        #region 添加Sid
        /// <summary>
        /// Copies each sid entry with its attributes into a fresh sidLists message; attrKeyConfigs
        /// is set to null on every copy. Entries here must have non-null attributes and value
        /// lists, whereas EidtSidFunctionList accepts null for both.
        /// </summary>
        public bool AddSidFunctionList(List<sidObject> sidObjectTmp)
        {
            sidLists tmp = new sidLists();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < sidObjectTmp.Count; i++)
            {
                sidObject sidObjectTmpTmp = new sidObject();
                sidObjectTmpTmp.sid = sidObjectTmp[i].sid;
                sidObjectTmpTmp.omodel = sidObjectTmp[i].omodel;
                sidObjectTmpTmp.spk = sidObjectTmp[i].spk;
                sidObjectTmpTmp.name = sidObjectTmp[i].name;
                sidObjectTmpTmp.src = sidObjectTmp[i].src;
                sidObjectTmpTmp.from = sidObjectTmp[i].from;
                sidObjectTmpTmp.attrKeyConfigs = null;
                if (sidObjectTmp[i].attributes.Count > 0)
                {
                    for (int j = 0; j < sidObjectTmp[i].attributes.Count; j++)
                    {
                        Function FunctionTmp = new Function();
                        FunctionTmp.data_type = sidObjectTmp[i].attributes[j].data_type;
                        FunctionTmp.key = sidObjectTmp[i].attributes[j].key;
                        FunctionTmp.max = sidObjectTmp[i].attributes[j].max;
                        FunctionTmp.min = sidObjectTmp[i].attributes[j].min;
                        // Values are added one by one into the new Function's own value list
                        // rather than sharing the caller's list.
                        sidObjectTmp[i].attributes[j].value.ToList().ForEach(t => FunctionTmp.value.Add(t));
                        sidObjectTmpTmp.attributes.Add(FunctionTmp);
                    }
                }
                tmp.objects.Add(sidObjectTmpTmp);
            }

            string tmperror = null;
            if (KNXUDP.FinalTcpSendArray(ref tmperror, tcpClient, tmp, tmp.id, addFunctionAttributeTopic, this, true))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }
        #endregion
        #region 修改Sid
        /// <summary>
        /// Builds the same copies as AddSidFunctionList but sends them on
        /// editFunctionAttributeTopic; null attributes give an empty attribute list and a null
        /// value list is skipped.
        /// </summary>
        public bool EidtSidFunctionList(List<sidObject> sidObjectTmp)
        {
            sidLists tmp = new sidLists();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < sidObjectTmp.Count; i++)
            {
                sidObject sidObjectTmpTmp = new sidObject();
                sidObjectTmpTmp.sid = sidObjectTmp[i].sid;
                sidObjectTmpTmp.omodel = sidObjectTmp[i].omodel;
                sidObjectTmpTmp.spk = sidObjectTmp[i].spk;
                sidObjectTmpTmp.name = sidObjectTmp[i].name;
                sidObjectTmpTmp.src = sidObjectTmp[i].src;
                sidObjectTmpTmp.from = sidObjectTmp[i].from;
                sidObjectTmpTmp.attrKeyConfigs = null;
                if (sidObjectTmp[i].attributes != null)
                {
                    for (int j = 0; j < sidObjectTmp[i].attributes.Count; j++)
                    {
                        Function tmpFuntion = sidObjectTmp[i].attributes[j];
                        Function FunctionTmp = new Function();
                        FunctionTmp.data_type = tmpFuntion.data_type;
                        FunctionTmp.key = tmpFuntion.key;
                        FunctionTmp.max = tmpFuntion.max;
                        FunctionTmp.min = tmpFuntion.min;
                        if (tmpFuntion.value != null)
                        {
                            tmpFuntion.value.ToList().ForEach(t => FunctionTmp.value.Add(t));
                        }
                        sidObjectTmpTmp.attributes.Add(FunctionTmp);
                    }
                }
                tmp.objects.Add(sidObjectTmpTmp);
            }

            string tmperror = null;
            if (KNXUDP.FinalTcpSendArray(ref tmperror, tcpClient, tmp, tmp.id, editFunctionAttributeTopic, this, true))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }
        #endregion
        #endregion
        #region 场景
        #region 读取场景列表
        /// <summary>
        /// Requests the scene list and passes the reply to Gateway_receiveEvent on
        /// getScenesListTopic.
        /// </summary>
        public bool ReadSceneListWithTopic()
        {
            TopicObj tmp = new TopicObj();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getScenesListTopic, this, true))
            {
                Gateway_receiveEvent(this, getScenesListTopic, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// Requests one scene by putting its sid as the single entry of objects, and hands the
        /// reply to Gateway_receiveEvent on getSceneTopic.
        /// </summary>
        public bool readOneSceneTargetWithSid(string sSceneSid)
        {
            GetSingleSceneTarget tmp = new GetSingleSceneTarget();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            SidS tmpSid = new SidS();
            tmpSid.sid = sSceneSid;
            tmp.objects.Add(tmpSid);
            string TmpString = null;
            if (KNXUDP.FinalTcpSendArray(ref TmpString, tcpClient, tmp, tmp.id, getSceneTopic, this, true))
            {
                Gateway_receiveEvent(this, getSceneTopic, TmpString);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }
        #endregion
        #region 删除场景
        /// <summary>
        /// Sends only each scene's sid on deleteSceneTopic. The list must be non-null; an empty
        /// list still sends a message with no objects.
        /// </summary>
        public bool DeleteScne(List<sceneObj> DeleteScene)
        {
            DeleteScene tmp = new DeleteScene();
            tmp.id = getMessageID();
            tmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < DeleteScene.Count; i++)
            {
                sceneObj SceneTmp = DeleteScene[i];
                DeletesceneObj DeletesceneObj = new DeletesceneObj();
                DeletesceneObj.sid = SceneTmp.sid;
                tmp.objects.Add(DeletesceneObj);
            }
            string tmperror = null;
            if (KNXUDP.FinalTcpSendArray(ref tmperror, tcpClient, tmp, tmp.id, deleteSceneTopic, this, true))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
