/*
 * Reads and writes the settings of a bus controller device, extending IOU with network, remote
 * project and server, URL, MQTT and serial-to-bus settings. A nested RS232 object handles the
 * serial port, its mode and two command lists. SetmyRS232 copies this device's address and
 * identity onto that object, and both ReadDeviceConfig and SaveDeviceConfig call it before
 * touching the port. Both overrides run the base step first and return false at the first checked
 * step that fails, so later sections are skipped. SetBusRCUAdditionalDevoceNotify relays the
 * nested object's change notifications under a "myRS232_" prefix.
 */
namespace DeviceCommon
{
    using System;
    using System.Linq;
    using Newtonsoft.Json;
    using CommonUserControl;
    using System.Windows.Forms;
    [Serializable]
    public class BusRCU :IOU
    {
        public BusRCU()
        {
        }
        /// <summary>
        /// Holds the serial-port settings. Its SubnetID, DeviceID and other identity fields only
        /// follow this device after SetmyRS232 copies them.
        /// </summary>
        public RS232 myRS232 = new RS232();
        /// <summary>
        /// Removing the handler before adding it leaves exactly one subscription, however often
        /// this is called, so each RS232 change is relayed once.
        /// </summary>
        public void SetBusRCUAdditionalDevoceNotify()
        {
            myRS232.PropertyChanged -= new DeviceBasic.PropertyChangeDelegate(MyRS232_PropertyChanged);
            myRS232.PropertyChanged += new DeviceBasic.PropertyChangeDelegate(MyRS232_PropertyChanged);
        }
        /// <summary>
        /// Re-raises a nested change under a prefixed name, so a property X of myRS232 arrives as
        /// "myRS232_X". It then sends a second notification with no device and an empty name.
        /// </summary>
        private void MyRS232_PropertyChanged(DeviceBasic objDev, object objFunction, object objProperty, string propertyname)
        {
            NotifyPropertyChanged(objDev, objFunction, objProperty, "myRS232_" + propertyname);
            NotifyPropertyChanged(null, "");
        }



        /// <summary>
        /// The attribute makes Newtonsoft.Json include this private field, so serialized output
        /// carries the fixed value "BusRCUJsonMark". The public property exposes it read-only.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute]
        private string _BusRCUJsonMark = "BusRCUJsonMark";
        public string BusRCUJsonMark
        {
            get { return _BusRCUJsonMark; }
        }

       

       
         public void ReadRCUDefaulConfig()
        {


            ReadDeviceConfig(DeviceReadPageDefine.AllInfo, true);

        }

        /// <summary>
        /// PageIndex selects the sections: AllInfo reads all of them, RCUNetworkInfo only the
        /// network part and RCURS485Page only the serial part. The remark step is called for every
        /// page. The values passed to OnProcess rise from 65 to 100.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            if (!base.ReadDeviceConfig(PageIndex, isReadTarget))
                return false;
            OnProcess(65);
            #region[基本信息设置]
            if(PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RCUNetworkInfo)
            {
                // The results of these two reads are not checked, so only ReadRemoteServerInfo and
                // later steps can end the read early. URL info is read only when ConnWorkType is
                // 3.
                ReadNetworkInfo();
                ReadRemoteProjectInfo();
                if (ConnWorkType == 3)
                {
                    ReadURLInfo();
                }
                if (!ReadRemoteServerInfo())
                    return false;
                // MQTT types read the fixed server address and status only if they also use a
                // secret key. Every MQTT type then reads the custom server fields in the order
                // address, client ID, user name, password, subscribe, secret key, publish.
                if (BusRCUDeviceTypeList.HDLRCUDeviceConnectionWayWithMQTT.Contains(DeviceType))
                {
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithSecretKey.Contains(DeviceType))  //带密钥的控制器读取为固定的MQTT服务器
                    {
                        if (!ReadMqttServerAdr())
                            return false;
                        ReadMQTTStatus();
                    }
                    if (!ReadCustomMqttServerAddress())
                        return false;
                    if (!ReadCustomMqttServerClientID())
                        return false;
                    if (!ReadCustomMQTTServerUserName())
                        return false;
                    if (!ReadCustomMQTTServerPassword())
                        return false;
                    if (!ReadCustomMQTTSubscribeInfo(false))
                        return false;
                    if (!ReadCustomMQTTSecretKey())
                        return false;
                    if (!ReadCustomMQTTPublishInfo(false))
                        return false;

                }
            }

            #endregion
            #region[读取232/485转总线的485接口]
            OnProcess(66);
            // Only types with a 485 port take this branch. SetmyRS232 runs first so that the port
            // reads go to this device's address.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RCURS485Page)
            {
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeHas485ToBus.Contains(DeviceType))
                {
                    //有485口才设置485口设置信息
                    SetmyRS232();


                    if (BusRCUDeviceTypeList.HDLRCUDeviceTypeWith232Mode.Contains(DeviceType))
                    {
                        if (!myRS232.ReadRS485SerisPort())
                            return false;

                        {
                            // The null buffer is passed by reference and filled with the reply to
                            // command 58412. Byte 26 of the reply becomes RS232ToBusMode, and
                            // isSaveRS232Mode is cleared because the value now matches the device.
                            byte[] mySndData = null;
                            if (HDLUDP.AddBufToSndList(ref mySndData, 58412, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                myRS232.RS232ToBusMode = mySndData[26];
                                myRS232.isSaveRS232Mode = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }

                    }
                    // The two command lists are read after the port settings, each given the same
                    // number that was just passed to OnProcess.
                    OnProcess(67);
                    if (!myRS232.ReadRS485ToBusCommandList(67))
                        return false;
                    OnProcess(77);
                    if (!myRS232.ReadBusToRS485CommandList(77))
                        return false;
                    OnProcess(87);
                }
            }
            #endregion

            #region[读取设备备注信息]
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                return false;
            #endregion


            OnProcess(100);
            return true;
        }

        /// <summary>
        /// Saves in a different order from the read: the serial port and command lists first, then
        /// remote project, remote server, URL and MQTT, and network info last. Here the serial
        /// section depends only on device type, and PageIndex is passed to the inner save methods.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(78);
            #region 保存232/485转总线的485接口
            OnProcess(79);
            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeHas485ToBus.Contains(DeviceType))
            {
                //有485口才设置485口设置信息
                SetmyRS232();

                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeWith232Mode.Contains(DeviceType))
                {
                    if (!myRS232.SaveRS485SerisPort(PageIndex))
                        return false;
                    // The mode byte is sent with command 58414 on a full save or when
                    // isSaveRS232Mode marks it as changed. The flag is cleared only after the send
                    // succeeds.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || myRS232.isSaveRS232Mode)
                    {
                        byte[] mySndData = new byte[1] { myRS232.RS232ToBusMode };
                        if (HDLUDP.AddBufToSndList(ref mySndData, 58414, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            myRS232.isSaveRS232Mode = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }

                }
                OnProcess(80);
                if (!myRS232.SaveRS485ToBusCommandList(PageIndex, 80))
                    return false;
                if (!myRS232.SaveBusToRS485CommandList(PageIndex, 89))
                    return false;
            }

            #endregion
            #region 保存远程工程信息
            if (!SaveRemoteProjectInfo(PageIndex))
                return false;
            #endregion
            #region 保存远程服务器信息
            if (!SaveRemoteServerInfo(PageIndex))
                return false;
            #endregion
            if (isSaveURLInfo)
            {
                if (ConnWorkType == 3)
                    if (!SaveURLInfo())
                        return false;
            }
            #region 保存Mqtt服务器信息
            if (BusRCUDeviceTypeList.HDLRCUDeviceConnectionWayWithMQTT.Contains(DeviceType))
            {
               
                if (BusRCUDeviceTypeList.HDLRCUDeviceWithSecretKey.Contains(DeviceType))  //带密钥的控制器为固定的MQTT服务器
                {
                    // Secret-key types write the fixed MQTT server on a full save or when
                    // isSaveMqttServerAdr is set. The custom fields follow for every MQTT type.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMqttServerAdr)
                        if (!SaveMqttServerAdr())
                            return false;
                }
                if (!SaveCustomMqttServerAddress(PageIndex))
                    return false;
                if (!SaveCustomMqttServerClientID(PageIndex))
                    return false;
                if (!SaveCustomMQTTServerUserName(PageIndex))
                    return false;
                if (!SaveCustomMQTTServerPassword(PageIndex))
                    return false;
                if (!SaveCustomMQTTSubscribeInfo(PageIndex, false))
                    return false;
                if (!SaveCustomMQTTSecretKey(PageIndex))
                    return false;
                if (!SaveCustomMQTTPublishInfo(PageIndex, false))
                    return false;
            }
            #endregion
            // The result of the network save is not checked. isDeviceInfoChanged is cleared only
            // when every earlier checked step has succeeded.
            SaveNetworkInfo(PageIndex);

            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

       
        /// <summary>
        /// Copies the current and old subnet and device IDs, plus type, IP and project identity, so
        /// that myRS232 addresses the same device. isSettingDeviceInfoAndNoChangeStatus is raised
        /// only while the copies run.
        /// </summary>
        public void SetmyRS232()
        {
            isSettingDeviceInfoAndNoChangeStatus = true;
            myRS232.SubnetID = SubnetID;
            myRS232.OldSubnetID = OldSubnetID;
            myRS232.DeviceID = DeviceID;
            myRS232.OldDeviceID = OldDeviceID;
            myRS232.DeviceType = DeviceType;
            myRS232.isReadDefaultConfig = isReadDefaultConfig;
            myRS232.DeviceIP = DeviceIP;
            myRS232.isHotelSend = isHotelSend;
            myRS232.DeviceGuid = DeviceGuid;
            myRS232.ProjectGuid = ProjectGuid;
            myRS232.DeviceAddType = DeviceAddType;  //自添加的设备
            isSettingDeviceInfoAndNoChangeStatus = false;
        }

       
    }

}
