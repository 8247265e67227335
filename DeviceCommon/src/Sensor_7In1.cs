/*
 * Reads and writes the configuration of a multi-sensor device through request/reply exchanges.
 * Results are kept in observable properties, a nested group collection, and the logic, target, UV
 * and security lists shared with SensorBasic. ReadDeviceConfig runs the base read first, then
 * walks the basic, logic and security pages in a fixed order; SaveDeviceConfig does the same for
 * writes, sending each block on a full save or when its isSave flag is set and clearing that flag
 * only after success. Write buffers mirror the reply layout: byte k of a write lines up with reply
 * byte 26 + k of the matching read, so offsets must change in pairs. Change notifications from
 * groups and their slave entries bubble up to the device object under prefixed property names.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;


namespace DeviceCommon
{
    /// <summary>
    /// Sensor device type layered on SensorBasic. The presence fields and group list here add to
    /// the base sensor state, and the two overrides extend the base read and save with this
    /// device's own requests, gated by the lists in Sensor_7In1DeviceTypeList.
    /// </summary>
    [Serializable]
    public class Sensor_7In1 : SensorBasic
    {
        /// <summary>
        /// Private field written to JSON by Newtonsoft.Json because of JsonProperty. It holds
        /// "Sensor_7In1" unless deserialization sets it, and only the getter below reads it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private String _Sensor_7In1JsonMark = "Sensor_7In1";

        #region 属性

        /// <summary>
        /// Read-only view of the marker field; nothing in this class assigns it after construction.
        /// </summary>
        public String Sensor_7In1JsonMark
        {
            get { return _Sensor_7In1JsonMark; }
        }

        /// <summary>
        /// Presence-check settings follow. Every setter stores the value and then calls the base
        /// NotifyPropertyChanged with the same key "PresenceCheckInfo", so listeners see one shared
        /// name for all eight fields rather than one name per field.
        /// </summary>
        byte _PresenceCheckLevel;
        public byte PresenceCheckLevel
        {
            get { return _PresenceCheckLevel; }
            set { _PresenceCheckLevel = value; NotifyPropertyChanged(_PresenceCheckLevel, "PresenceCheckInfo"); }
        }

        int _PresenceCheckDelay;
        /// <summary>
        /// Held as int because the device sends it as two bytes, high byte first. The save splits
        /// it back with /256 and %256, so it must stay within 0..65535 or Convert.ToByte throws.
        /// </summary>
        public int PresenceCheckDelay
        {
            get { return _PresenceCheckDelay; }
            set { _PresenceCheckDelay = value; NotifyPropertyChanged(_PresenceCheckDelay, "PresenceCheckInfo"); }
        }

        byte _PresenceCheckLED;
        public byte PresenceCheckLED
        {
            get { return _PresenceCheckLED; }
            set { _PresenceCheckLED = value; NotifyPropertyChanged(_PresenceCheckLED, "PresenceCheckInfo"); }
        }

        /// <summary>
        /// CustomSensitivity, DetectDistance and DetectSensitivity come from optional reply bytes
        /// 32..34 of the presence read. When the reply is shorter, they keep whatever value they
        /// had before.
        /// </summary>
        byte _CustomSensitivity;
        public byte CustomSensitivity
        {
            get { return _CustomSensitivity; }
            set { _CustomSensitivity = value; NotifyPropertyChanged(_CustomSensitivity, "PresenceCheckInfo"); }
        }

        byte _DetectDistance;
        public byte DetectDistance
        {
            get { return _DetectDistance; }
            set { _DetectDistance = value; NotifyPropertyChanged(_DetectDistance, "PresenceCheckInfo"); }
        }

        byte _DetectSensitivity;
        public byte DetectSensitivity
        {
            get { return _DetectSensitivity; }
            set { _DetectSensitivity = value; NotifyPropertyChanged(_DetectSensitivity, "PresenceCheckInfo"); }
        }

        byte _PresenceCheckMicroMotion;
        public byte PresenceCheckMicroMotion
        {
            get { return _PresenceCheckMicroMotion; }
            set { _PresenceCheckMicroMotion = value; NotifyPropertyChanged(_PresenceCheckMicroMotion, "PresenceCheckInfo"); }
        }

        byte _PresenceCheckEnable;
        public byte PresenceCheckEnable
        {
            get { return _PresenceCheckEnable; }
            set { _PresenceCheckEnable = value; NotifyPropertyChanged(_PresenceCheckEnable, "PresenceCheckInfo"); }
        }

        /// <summary>
        /// Presence groups. A basic-page read on human-sensor types rebuilds this list as four
        /// entries with IDs 1..4, and the save writes them back with one request per group. The
        /// CollectionChanged handler is attached only to the instance created here, so assigning a
        /// new collection to this public field would leave it unwired.
        /// </summary>
        public ObservableCollection<PresenceSensorGroup> myGroupConfig = new ObservableCollection<PresenceSensorGroup>();

        /// <summary>
        /// Wires the group collection at construction so that groups added later forward their own
        /// changes to this object.
        /// </summary>
        public Sensor_7In1()
        {
            myGroupConfig.CollectionChanged += MyGroupConfig_CollectionChanged;
        }

        /// <summary>
        /// Subscribes each added PresenceSensorGroup to GroupConfig_PropertyChanged; handlers are
        /// attached only for the Add action. Every action, including the Reset that Clear raises in
        /// ReadDeviceConfig, ends with one notification that carries the collection and an empty
        /// name.
        /// </summary>
        private void MyGroupConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PresenceSensorGroup)
                    {
                        (item as PresenceSensorGroup).PropertyChanged += GroupConfig_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(myGroupConfig, "");
        }

        /// <summary>
        /// Re-raises a group's change on the device with a prefixed name. "Info" becomes
        /// "myGroupConfig_Info", and the empty name sent by isSaveGroupInfo becomes
        /// "myGroupConfig_".
        /// </summary>
        private void GroupConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myGroupConfig_" + e.PropertyName);
        }

        /// <summary>
        /// One presence group: an ID, an enable byte and up to 16 slave devices. A change to the
        /// enable byte, to the slave list or to any slave's own properties is reported as "Info",
        /// which the outer class then forwards.
        /// </summary>
        public class PresenceSensorGroup : INotifyPropertyChanged
        {
            public PresenceSensorGroup()
            {
                SlaveList.CollectionChanged += SlaveList_CollectionChanged;
            }

            /// <summary>
            /// Same pattern as the outer collection handler. Only added SensorInfo items get a
            /// PropertyChanged subscription, and every list change raises "Info".
            /// </summary>
            private void SlaveList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is PanelAC.SensorInfo)
                        {
                            (item as PanelAC.SensorInfo).PropertyChanged += PresenceSensorGroup_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }

            private void PresenceSensorGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Set from the loop counter 1..4 on read and sent as byte 0 of the 0x1644 write;
            /// changing it raises no notification.
            /// </summary>
            public byte GroupID { get; set; }
            /// <summary>
            /// Private auto-property used only as backing storage for GroupEnable.
            /// </summary>
            private byte _GroupEnable { get; set; }
            /// <summary>
            /// Setting GroupEnable notifies as "Info", the same name used for slave changes, so
            /// listeners cannot tell the two apart.
            /// </summary>
            public byte GroupEnable { get { return _GroupEnable; } set { _GroupEnable = value;NotifyPropertyChanged("Info"); } }
            /// <summary>
            /// The read creates one entry per pair of address bytes present, up to 16. The save
            /// writes entry i at 4 + 2i in a 36-byte buffer, so a 17th entry would index past the
            /// end and throw.
            /// </summary>
            public ObservableCollection<PanelAC.SensorInfo> SlaveList = new ObservableCollection<PanelAC.SensorInfo>();

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged only when someone has subscribed; the null check avoids a
            /// NullReferenceException on a group nobody listens to.
            /// </summary>
            protected virtual void NotifyPropertyChanged(String propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }

            }

            /// <summary>
            /// Dirty flag for this group. SaveDeviceConfig writes the group when the flag is true
            /// or on a full save, and resets it after the write succeeds. The setter raises the
            /// empty name, which under the INotifyPropertyChanged convention means every property
            /// may have changed.
            /// </summary>
            bool _isSaveGroupInfo = false;
            public bool isSaveGroupInfo { get { return _isSaveGroupInfo; } set { _isSaveGroupInfo = value; NotifyPropertyChanged(""); } }
        }

        /// <summary>
        /// 使用默认值设置设备，新增会使用的配置项我们增加默认值，这样就不会出现初始化为全0的情况
        /// </summary>
        public void ReadSensor7In1DefaulConfig()
        {
            // Runs a full read. Whether values are replaced by defaults depends on
            // isReadDefaultConfig from the base class, which this method does not set.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
            // The read's result is not used, so human-sensor types get SensorBroadcastSetting = 1
            // whether or not the read succeeded.
            if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType)) SensorBroadcastSetting = 1;
        }

        /// <summary>
        /// Reads the pages selected by PageIndex. AllInfo reads everything, SensorBasic the
        /// hardware settings, SensorLogic the logic loops and SensorSecurity the three security
        /// channels. Each request passes _SendBuf by ref to AddBufToSndList; on success the buffer
        /// comes back holding the reply, which is then indexed. Parameterless replies are read from
        /// byte 26 and indexed ones from 27. A failed exchange returns false at once, leaving
        /// fields from earlier blocks already updated; the simulation block is the exception.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] _SendBuf = null;


            //先读基本配置，不通过的话就不继续了
            if (!base.ReadDeviceConfig(PageIndex))
                return false;

            // OnProcess receives stepwise values as the read advances and reaches 100 only on full
            // success.
            OnProcess(1);
            // Basic page, read in this order: indicators, sensor enables, compensation, optional
            // constant lux, simulation, presence check and groups.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorBasic)
            {
                // Indicator flags: human-sensor types return the two flags one byte earlier (26
                // and 27) than other types (27 and 28).
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0xDB3E, SubnetID, DeviceID,
                    false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                    {
                        IRSensorIndicatorEnable = _SendBuf[26];
                        WorkingIndicatorEnable = _SendBuf[27];
                    }
                    else
                    {
                        IRSensorIndicatorEnable = _SendBuf[27];
                        WorkingIndicatorEnable = _SendBuf[28];
                    }
                    if(isReadDefaultConfig)
                    {
                        IRSensorIndicatorEnable = 1;
                        WorkingIndicatorEnable = 1;
                    }
                    // Clearing the dirty flag marks the freshly read state as saved, so a later
                    // partial save skips this block unless something sets the flag again.
                    isSensorIndicator = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;




                OnProcess(2);
                _SendBuf = null;
                // Sensor enables: reply byte 26 + k matches byte k of the 0x161E write, so IR at
                // byte 31 is write index 5. Bytes 28..30 and 37 are not read. GroupStatusEnable
                // comes from byte 38 only when the reply is longer than 38 bytes; otherwise it
                // keeps its previous value.
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x161C, SubnetID, DeviceID,
                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    TemperatureSensorEnable = _SendBuf[26];
                    LuxSensorEnable = _SendBuf[27];
                    IRSensorEnable = _SendBuf[31];
                    DryContact1SensorEnable = _SendBuf[32];
                    DryContact2SensorEnable = _SendBuf[33];
                    UV1SensorEnable = _SendBuf[34];
                    UV2SensorEnable = _SendBuf[35];
                    LogicSensorEnable = _SendBuf[36];
                    if (_SendBuf.Length > 38)
                    {
                        GroupStatusEnable = _SendBuf[38];
                    }



                    if(isReadDefaultConfig)
                    {
                        TemperatureSensorEnable = 1;
                        LuxSensorEnable = 1;
                        IRSensorEnable = 1;
                        DryContact1SensorEnable = 1;
                        DryContact2SensorEnable = 1;
                        UV1SensorEnable = 1;
                        UV2SensorEnable = 1;
                        LogicSensorEnable = 1;
                        GroupStatusEnable = 1;
                    }
                    isSaveSensorEnable = false;

                    //第一次读取会更改部分值并保存
                    if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensorAddCustomSensitivity.Contains(DeviceType))
                    {
                        //逻辑组状态,数据再错，也要保证逻辑组状态和红外逻辑组存在
                        if ((LogicSensorEnable != 1) || (GroupStatusEnable != 1))
                        {
                            LogicSensorEnable = 1;
                            GroupStatusEnable = 1;
                            // Setting the flag makes the next SaveDeviceConfig write this block
                            // back even on a partial save, and the save forces the same two bytes
                            // to 1 for these types.
                            isSaveSensorEnable = true;
                        }
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;





                OnProcess(3);
                _SendBuf = null;
                // Compensation and IR sensitivity. LuxCompensation is taken only for human-sensor
                // types, matching the save, which fills write byte 1 only for them. IRSensitivity
                // comes from byte 38 and becomes 8 in default mode.
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1600, SubnetID, DeviceID,
                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    TemperatureCompensation = _SendBuf[26];
                    if(Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                           LuxCompensation = _SendBuf[27];
                    IRSensitivity = _SendBuf[38];
                    if (isReadDefaultConfig)
                        IRSensitivity = 8;
                    isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;



                // Constant-lux block, read only for types in the constant-brightness list.
                // Two-byte fields are high byte first, so bytes 0x07 and 0xD0 give 7 * 256 + 208 =
                // 2000. In default mode ConstantLuxLowLimit keeps its read value.
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeWithConstBright.Contains(DeviceType))
                {
                    //01带恒亮控制
                    _SendBuf = null;
                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x16A9, SubnetID, DeviceID,
                       false, true, false, DeviceIP, this))
                    {
                        ConstantLuxEnable = _SendBuf[26];
                        ConstantLuxValue = _SendBuf[27] * 256 + _SendBuf[28];
                        ConstantLuxKP = _SendBuf[29] * 256 + _SendBuf[30];
                        ConstantLuxKI = _SendBuf[31] * 256 + _SendBuf[32];
                        ConstantLuxCycle = _SendBuf[33];
                        ConstantLuxLowLimit = _SendBuf[34];
                        if(isReadDefaultConfig)
                        {
                            ConstantLuxEnable = 1;
                            ConstantLuxValue = 2000;
                            ConstantLuxKP = 1;
                            ConstantLuxKI = 1;
                            ConstantLuxCycle = 1;
                        }                        
                        CommonFunction.TimeBetwnNext(10, this);
                        isSaveConstantLux = false;
                    }
                    else
                        return false;
                }




                OnProcess(4);
                _SendBuf = null;
                // Simulation settings. A failed exchange here has no else branch, so the read
                // continues and the simulation fields keep their old values.
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1620, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    SimulateStatus = _SendBuf[26];
                    // The three enable bytes are used only when SimulateStatus is 1. Any other
                    // status zeroes them, while the simulated values themselves are still copied.
                    if (SimulateStatus == 1)
                    {
                        TemperatureSimulateEnable = _SendBuf[27];
                        LuxSimulateEnable = _SendBuf[28];
                        IRSimulateEnable = _SendBuf[32];
                    }
                    else
                    {
                        TemperatureSimulateEnable = 0;
                        LuxSimulateEnable = 0;
                        IRSimulateEnable = 0;
                    }
                    TemperatureSimulateValue = _SendBuf[33];
                    LuxSimulateValue = _SendBuf[34] * 256 + _SendBuf[35];
                    IRSimulateValue = _SendBuf[39];
                    isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }





                OnProcess(5);
                // Presence check for human-sensor types. PresenceCheckDelay is rebuilt high byte
                // first, so 0x01 and 0x2C give 300. Each optional byte is taken only when the
                // reply is long enough: a 33-byte reply yields CustomSensitivity but leaves
                // DetectDistance and DetectSensitivity unchanged.
                if(Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                {
                    _SendBuf = null;
                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1642, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        PresenceCheckLevel = _SendBuf[26];
                        PresenceCheckDelay = _SendBuf[27] * 256 + _SendBuf[28];
                        PresenceCheckLED = _SendBuf[29];
                        PresenceCheckMicroMotion = _SendBuf[30];
                        PresenceCheckEnable = _SendBuf[31];
                        if(_SendBuf.Length>32) CustomSensitivity = _SendBuf[32];
                        if(_SendBuf.Length > 33) DetectDistance  = _SendBuf[33];
                        if(_SendBuf.Length > 34) DetectSensitivity = _SendBuf[34];
                        isSavePresenceCheck = false;
                        CommonFunction.TimeBetwnNext(10, this);

                        // These defaults are applied after isSavePresenceCheck was cleared. They
                        // replace the read values without marking the block dirty, and a full save
                        // still writes them.
                        if (isReadDefaultConfig)
                        {
                            PresenceCheckLevel = 10;
                            PresenceCheckDelay = 30;
                            PresenceCheckLED = 1;
                            PresenceCheckMicroMotion = 1;
                            PresenceCheckEnable = 1;
                            CustomSensitivity = 10;
                            DetectDistance = 1;
                            DetectSensitivity = 0;
                        }
                    }
                    else
                        return false;
                }


                OnProcess(6);

                // Group read: the list is cleared and rebuilt with four groups, one indexed
                // request each, with a request buffer that carries only the group number.
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                {
                    myGroupConfig.Clear();

                    for (byte i = 1; i <= 4; i++)//4组
                    {
                        PresenceSensorGroup tempMyGroupConfig = new PresenceSensorGroup();
                        tempMyGroupConfig.GroupID = i;
                        _SendBuf = new byte[] { i };
                        if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1646, SubnetID, DeviceID,
                                                 false, true, false, DeviceIP, this, true, _SendBuf[0]))
                        {
                            // GroupEnable is at byte 27, followed by two enable bytes whose bits
                            // map to slaves. Slave j uses bit j of byte 28 when j < 8 and bit j -
                            // 8 of byte 29 otherwise, so slave 10 is bit 2 of byte 29.
                            tempMyGroupConfig.GroupEnable = _SendBuf[27];
                            byte enableByte1 = _SendBuf[28];
                            byte enableByte2 = _SendBuf[29];
                            for (int j = 0; j < 16; j++)
                            {
                                // A slave is created only when both its address bytes (30 + 2j and
                                // 31 + 2j) fall inside the reply. A 40-byte reply gives slaves
                                // 0..4, because for j = 5 the needed index 41 is past the end.
                                if (_SendBuf.Length > 31 + j * 2)
                                {
                                    PanelAC.SensorInfo mySensorInfo = new PanelAC.SensorInfo(this.ProjectGuid);
                                    if (j < 8)
                                    {
                                        mySensorInfo.Enable = CommonFunction.GetBit(enableByte1, j);
                                    }
                                    else
                                    {
                                        mySensorInfo.Enable = CommonFunction.GetBit(enableByte2, j - 8);
                                    }
                                    mySensorInfo.SetSubnetIDAndDeviceIDManual(_SendBuf[30 + j * 2], _SendBuf[31 + j * 2]);
                                    tempMyGroupConfig.SlaveList.Add(mySensorInfo);
                                }
                            }
                            //把对象导入这个存使用存储格式的list
                            tempMyGroupConfig.isSaveGroupInfo = false;
                            // Adding to myGroupConfig attaches the group's change handler through
                            // MyGroupConfig_CollectionChanged. isSaveGroupInfo was cleared just
                            // before, so the group starts clean.
                            myGroupConfig.Add(tempMyGroupConfig);
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }

                // End of the basic page; the logic page below runs only for AllInfo or
                // SensorLogic.
                OnProcess(7);
            }




            OnProcess(10);
            #region Page2逻辑配置
            // Logic page. Enable bytes from 0x1618 and recovery bytes from 0x1631 are copied into
            // temp and temp2 first. Each loop 1..MaxLogicCount then gets its name, and enabled
            // loops also get their detail and targets.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorLogic)
            {
                _SendBuf = null;
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1618, SubnetID, DeviceID,
                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    //首先读取逻辑使能，将现有的逻辑使能放进list，再主线程处理新旧逻辑问题
                    byte[] temp = new byte[MaxLogicCount];
                    byte[] temp2 = new byte[MaxLogicCount];
                    // Copies MaxLogicCount enable bytes starting at reply byte 26, one per loop in
                    // loop order. The reply must hold at least 26 + MaxLogicCount bytes, or
                    // Array.Copy throws.
                    Array.Copy(_SendBuf, 26, temp, 0, MaxLogicCount);
                    isSaveLogicEnable = false;
                    CommonFunction.TimeBetwnNext(10, this);


                    _SendBuf = null;
                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1631, SubnetID, DeviceID,
                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        Array.Copy(_SendBuf, 26, temp2, 0, temp2.Length);
                        // The power-on delay sits right after the recovery bytes. With
                        // MaxLogicCount = 12, the recovery bytes are 26..37 and the delay is byte
                        // 38; the save mirrors this by putting SensorPowerOnDelay last.
                        SensorPowerOnDelay = _SendBuf[25 + MaxLogicCount + 1];
                        isSaveLogicPowerOnRecovery = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    for (byte i = 1; i <= MaxLogicCount; i++)
                    {
                        bool IsNew = true;
                        SensorLogic mySensorLogic = null;
                        // Existing SensorLogic objects are matched by LoopID and updated in place,
                        // so references held elsewhere stay valid. Only loops not yet in
                        // mySensorLogicList are created and appended. Entries whose LoopID exceeds
                        // MaxLogicCount are never touched here.
                        if (mySensorLogicList.Where(p => p.LoopID == i).Count() > 0)
                        {
                            mySensorLogic = mySensorLogicList.Where(p => p.LoopID == i).FirstOrDefault();
                            IsNew = false;
                        }
                        else
                        {
                            mySensorLogic = new SensorLogic(this.DeviceGuid, this.ProjectGuid);
                            mySensorLogic.LoopID = i;
                        }

                        mySensorLogic.PowerONRecovery = temp2[i - 1];
                        if (isReadDefaultConfig)
                            mySensorLogic.PowerONRecovery = 1;
                        // FunctionEnable decides below whether the detail and targets are read.
                        // Unlike PowerONRecovery, it is not replaced in default mode.
                        mySensorLogic.FunctionEnable = temp[i - 1];


                        //逻辑名称
                        _SendBuf = new byte[1];
                        _SendBuf[0] = i;
                        // The name request is indexed by loop number. The name is the 20 bytes
                        // from reply byte 27, turned into text by Byte2String, and it is read even
                        // for disabled loops.
                        if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1606, SubnetID, DeviceID,
                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                        {
                            byte[] m = new byte[20];
                            for (int j = 0; j < 20; j++)
                            {
                                m[j] = _SendBuf[27 + j];
                            }
                            mySensorLogic.Name = CommonFunction.Byte2String(m);
                            mySensorLogic.isSaveName = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;

                        if (mySensorLogic.FunctionEnable == 1)//逻辑使能有时候比较错误状态
                        {
                            //读取当前逻辑详细信息
                            _SendBuf = new byte[1];
                            _SendBuf[0] = i;
                            // Detail read. The 16-bit value from bytes 28..29 is stored whole in
                            // LogicConditionEnable, while the save rebuilds the same two bytes
                            // from per-sensor enable checks.
                            if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x160E, SubnetID, DeviceID,
                       false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                            {
                                mySensorLogic.LogicRelation = _SendBuf[27]; //与或非
                                int sensroEnable = _SendBuf[28] * 256 + _SendBuf[29];   //启动位
                                mySensorLogic.LogicConditionEnable = sensroEnable;

                                mySensorLogic.TureDelayTime = _SendBuf[30] * 256 + _SendBuf[31];
                                mySensorLogic.FalseDelayTime = _SendBuf[32] * 256 + _SendBuf[33];


                                // Temperature limits are single bytes; lux limits are two bytes
                                // each, high byte first, so 0x01 and 0xF4 give 500.
                                mySensorLogic.TemperatureLowLimit = _SendBuf[34];
                                mySensorLogic.TemperatureHighLimit = _SendBuf[35];
                                mySensorLogic.LuxLowLimit = _SendBuf[36] * 256 + _SendBuf[37];
                                mySensorLogic.LuxHighLimit = _SendBuf[38] * 256 + _SendBuf[39];

                                mySensorLogic.IRSesnroCondition = _SendBuf[46];  //1感应 0不感应
                                mySensorLogic.DryContact1SesnroCondition = _SendBuf[47];
                                mySensorLogic.DryContact2SesnroCondition = _SendBuf[48];

                                mySensorLogic.myLogicUVInfo1.ID = _SendBuf[49];
                                // A UV ID outside 201..248 falls back to 201 for the first and 202
                                // for the second. If the two then collide, the second moves to
                                // first + 1, or to 247 when the first is 248. Both read as 205
                                // give 205 and 206, both 248 give 248 and 247, and both 0 give 201
                                // and 202 with no collision.
                                if (mySensorLogic.myLogicUVInfo1.ID < 201 || mySensorLogic.myLogicUVInfo1.ID > 248)
                                    mySensorLogic.myLogicUVInfo1.ID = 201;
                                mySensorLogic.myLogicUVInfo1.Condition = _SendBuf[50];  //0直接高电平  255直接低电平

                                mySensorLogic.myLogicUVInfo2.ID = _SendBuf[51];
                                if (mySensorLogic.myLogicUVInfo2.ID < 201 || mySensorLogic.myLogicUVInfo2.ID > 248)
                                    mySensorLogic.myLogicUVInfo2.ID = 202;
                                if (mySensorLogic.myLogicUVInfo2.ID == mySensorLogic.myLogicUVInfo1.ID)
                                {
                                    if (mySensorLogic.myLogicUVInfo1.ID <= 247)
                                        mySensorLogic.myLogicUVInfo2.ID = (byte)(mySensorLogic.myLogicUVInfo1.ID + 1);
                                    else
                                        mySensorLogic.myLogicUVInfo2.ID = 247;
                                }
                                mySensorLogic.myLogicUVInfo2.Condition = _SendBuf[52];
                                mySensorLogic.LogicConditionNumber = _SendBuf[53];  //逻辑数量
                                mySensorLogic.LogicConditionStatus = _SendBuf[54];//满足所有条件算一个数量，还是满足一个条件就算个数量，1算1个，0算满足一个

                                // Human-sensor extras are taken only when the reply is longer than
                                // 61 bytes; they cover the hold times and group settings at
                                // 56..61. Shorter replies leave them as they were.
                                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                                {
                                    if (_SendBuf.Length > 61)
                                    {
                                        mySensorLogic.HumanSensorHoldTime = _SendBuf[56] * 256 + _SendBuf[57];

                                        mySensorLogic.GroupnNumber = _SendBuf[58];
                                        mySensorLogic.GroupnStatus = _SendBuf[59];
                                        mySensorLogic.GroupHoldTime = _SendBuf[60] * 256 + _SendBuf[61];
                                    }
                                }
                                // Default mode overrides only the limits and the condition count;
                                // relation, conditions and UV settings keep their read values.
                                if(isReadDefaultConfig)
                                {
                                    mySensorLogic.TemperatureLowLimit = 40;
                                    mySensorLogic.TemperatureHighLimit = 40;
                                    mySensorLogic.LuxLowLimit = 0;
                                    mySensorLogic.LuxHighLimit = 0;

                                    mySensorLogic.LogicConditionNumber = 1;
                                }
                                mySensorLogic.isSaveLogicLogicConfig = false;
                                CommonFunction.TimeBetwnNext(20, this);


                                // The remarks of both UV IDs are read through ReadLogicUVRemark,
                                // and a false result aborts the whole read.
                                if (!ReadLogicUVRemark(mySensorLogic.myLogicUVInfo1.ID))
                                    return false;
                                if (!ReadLogicUVRemark(mySensorLogic.myLogicUVInfo2.ID))
                                    return false;

                            }
                            else
                                return false;



                            //原有的响应放在list里之后，先删除，再重新读取，否则设置了64个可能只响应一个
                            mySensorLogic.TrueTarget.Clear();
                            // One indexed request per target slot 1..MaxTargetCount, carrying the
                            // loop number and the slot. Every slot becomes a ControlTargets entry,
                            // so TrueTarget ends with exactly MaxTargetCount items when all
                            // requests succeed.
                            for (byte j = 1; j <= MaxTargetCount; j++)
                            {
                                _SendBuf = new byte[2];
                                _SendBuf[0] = i;
                                _SendBuf[1] = j;
                                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1612, SubnetID, DeviceID,
                           false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0], _SendBuf[1]))
                                {

                                    ControlTargets myControlTarget = new ControlTargets(this.ProjectGuid, mySensorLogic.FunctionGuid);
                                    myControlTarget.ID = j;
                                    // isNeedChangeType marks Type as converted by
                                    // ChangeTypeAsPanelType, so the save converts it back with
                                    // GetValueAfterChangeType before sending. In default mode Type
                                    // is 0, and a full save skips such targets because it ignores
                                    // type 0 and 255.
                                    myControlTarget.isNeedChangeType = true;

                                    if (isReadDefaultConfig)
                                        myControlTarget.Type = 0;
                                    else
                                        myControlTarget.Type = ControlTargets.ChangeTypeAsPanelType(_SendBuf[28]);
                                    myControlTarget.SetSubnetIDAndDeviceID(_SendBuf[29], _SendBuf[30]);
                                    myControlTarget.Param1 = _SendBuf[31];
                                    myControlTarget.Param2 = _SendBuf[32];
                                    myControlTarget.Param3 = _SendBuf[33];
                                    myControlTarget.Param4 = _SendBuf[34];
                                    myControlTarget.isSaveTargets = false;

                                    mySensorLogic.TrueTarget.Add(myControlTarget);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }


                            mySensorLogic.FalseTarget.Clear();
                            for (byte m = 1; m <= MaxTargetCount; m++)
                            {
                                _SendBuf = new byte[2];
                                // False targets use the block number i + MaxLogicCount in the
                                // request, so with MaxLogicCount = 12, loop 3 asks for block 15.
                                // The save computes its block number from OffSetLogic instead.
                                _SendBuf[0] = (byte)(i + MaxLogicCount);
                                _SendBuf[1] = m;
                                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1612, SubnetID, DeviceID,
                           false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0], _SendBuf[1]))
                                {

                                    ControlTargets myControlTarget = new ControlTargets(this.ProjectGuid, mySensorLogic.FunctionGuid);
                                    myControlTarget.ID = m;
                                    myControlTarget.isNeedChangeType = true;

                                    if (isReadDefaultConfig)
                                        myControlTarget.Type = 0;
                                    else
                                        myControlTarget.Type = ControlTargets.ChangeTypeAsPanelType(_SendBuf[28]);
                                    myControlTarget.SetSubnetIDAndDeviceID(_SendBuf[29], _SendBuf[30]);
                                    myControlTarget.Param1 = _SendBuf[31];
                                    myControlTarget.Param2 = _SendBuf[32];
                                    myControlTarget.Param3 = _SendBuf[33];
                                    myControlTarget.Param4 = _SendBuf[34];
                                    myControlTarget.isSaveTargets = false;
                                    mySensorLogic.FalseTarget.Add(myControlTarget);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }

                        }
                        else
                        {
                            // Disabled loops lose any old targets and get fixed default
                            // conditions. Fields not set here, such as the delays and UV
                            // conditions, keep what they had.
                            mySensorLogic.TrueTarget.Clear();
                            mySensorLogic.FalseTarget.Clear();

                            //其他就全部默认
                            mySensorLogic.LogicRelation = 0;  //与或非
                            mySensorLogic.IRSesnroCondition = 1;  //1感应 0不感应

                            mySensorLogic.TemperatureLowLimit = 40;
                            mySensorLogic.TemperatureHighLimit = 40;
                            mySensorLogic.LuxLowLimit = 0;
                            mySensorLogic.LuxHighLimit = 0;

                            mySensorLogic.LogicConditionNumber = 1;  //逻辑数量

                            mySensorLogic.myLogicUVInfo1.ID = 201;
                            mySensorLogic.myLogicUVInfo2.ID = 202;
                        }

                        // A new object joins the list only after all its requests succeed. An
                        // early return leaves it out, but existing loops may already be partly
                        // updated.
                        if (IsNew)
                            mySensorLogicList.Add(mySensorLogic);
                        // Reports 10 + loop number, so loop 1 gives 11.
                        OnProcess(10 + i);
                    }
                }
                else
                    return false;
            }
            #endregion

            #region Page3安防配置

            OnProcess(35);
            // Security page. The list is rebuilt with three channels, each needing a remark
            // request and a settings request, and an entry is added only after both succeed.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorSecurity)
            {
                mySensorSecuritySetting.Clear();
                for (byte i = 1; i <= 3; i++)//3路
                {
                    _SendBuf = new byte[1];
                    _SendBuf[0] = i;

                    PanelAC.SensorInfo tempSensorInfo = new PanelAC.SensorInfo(this.ProjectGuid);
                    tempSensorInfo.ID = i;

                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1624, SubnetID, DeviceID,
                              false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                    {
                        byte[] m = new byte[20];
                        // The remark is the 20 bytes from reply byte 27, paired with the 20 bytes
                        // after the index in the 0x1626 write.
                        Array.Copy(_SendBuf, 27, m, 0, m.Length);
                        tempSensorInfo.Remark = CommonFunction.Byte2String(m);
                        tempSensorInfo.isSaveRemark = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    _SendBuf = new byte[1];
                    _SendBuf[0] = i;
                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1628, SubnetID, DeviceID,
                              false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                    {
                        // Enable, the two address bytes and the channel come from bytes 27..30,
                        // the same order the 0x162A write uses at positions 1..4.
                        tempSensorInfo.Enable = _SendBuf[27];
                        byte subnetid = _SendBuf[28];
                        byte deviceid = _SendBuf[29];
                        tempSensorInfo.ChannelID = _SendBuf[30];
                        tempSensorInfo.SetSubnetIDAndDeviceIDManual(subnetid, deviceid);

                        tempSensorInfo.isSaveSensorInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    mySensorSecuritySetting.Add(tempSensorInfo);
                    OnProcess(50);
                }
            }
            #endregion

            // Remarks and read-page bookkeeping are handled last by the base helper. If it fails,
            // the whole read returns false even though every page above succeeded.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                return false;


            OnProcess(100);
            return true;
        }





        /// <summary>
        /// Writes the pages back in a fixed order after the base save. Most blocks follow one rule:
        /// send on AllInfo or when the block's isSave flag is set, clear the flag only after
        /// AddBufToSndList succeeds, and return false at the first failure so later blocks stay
        /// dirty for a retry. The presence, group and constant-lux blocks also require the device
        /// type to be in the matching list.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] _SendBuf = null;

            //先调用父类方法写入通用配置
            if (!base.SaveDeviceConfig(PageIndex))
                return false;


            OnProcess(1);
            // Indicator write: a fixed first byte of 2, followed by the two indicator flags the
            // read takes from bytes 26/27 or 27/28.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSensorIndicator)
            {
                _SendBuf = new byte[] { 2, IRSensorIndicatorEnable, WorkingIndicatorEnable };
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0xDB3C, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSensorIndicator = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }


            OnProcess(2);

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorEnable)
            {
                // Sensor enables are sent as 12 bytes, or 13 for human-sensor types so that
                // GroupStatusEnable fits at index 12. Indexes 2..4 and 11 stay 0. Byte k matches
                // reply byte 26 + k of the 0x161C read.
                _SendBuf = new byte[12];
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                    _SendBuf = new byte[13];


                _SendBuf[0] = TemperatureSensorEnable;
                _SendBuf[1] = LuxSensorEnable;

                _SendBuf[5] = IRSensorEnable;
                _SendBuf[6] = DryContact1SensorEnable;
                _SendBuf[7] = DryContact2SensorEnable;
                _SendBuf[8] = UV1SensorEnable;
                _SendBuf[9] = UV2SensorEnable;
                _SendBuf[10] = LogicSensorEnable;
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                    _SendBuf[12] = GroupStatusEnable;

                // Custom-sensitivity types always send logic and group status as 1, whatever the
                // properties hold, matching the read that forces them. Writing index 12 needs the
                // 13-byte buffer chosen for human-sensor types.
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensorAddCustomSensitivity.Contains(DeviceType))
                {
                    _SendBuf[10] = 1;
                    _SendBuf[12] = 1;
                }

                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x161E, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSensorEnable = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;



            }






            OnProcess(5);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorCompensationOrSensitivity)
            {
                // Compensation write: TemperatureCompensation at 0, LuxCompensation at 1 for
                // human-sensor types only, and IRSensitivity at 12. Bytes 6..10 are fixed
                // constants sent on every write, and the rest stay 0.
                _SendBuf = new byte[14];
                _SendBuf[0] = TemperatureCompensation;
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                    _SendBuf[1] = LuxCompensation;
                _SendBuf[6] = 2;
                _SendBuf[7] = 5;
                _SendBuf[8] = 2;
                _SendBuf[9] = 2;
                _SendBuf[10] = 2;
                _SendBuf[12] = IRSensitivity;

                //这种类型是第二版的，红外和环境光是分开控制的
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1602, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }




            OnProcess(6);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveConstantLux)
            {
                // Constant-lux values are split high byte first, so 2000 becomes 7 and 208.
                // Convert.ToByte throws OverflowException for values outside 0..65535, and that
                // exception leaves the method instead of returning false.
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeWithConstBright.Contains(DeviceType))
                {
                    _SendBuf = new byte[9] {ConstantLuxEnable,
                                            Convert.ToByte(ConstantLuxValue/256),
                                            Convert.ToByte(ConstantLuxValue%256),
                                            Convert.ToByte(ConstantLuxKP/256),
                                            Convert.ToByte(ConstantLuxKP%256),
                                            Convert.ToByte(ConstantLuxKI/256),
                                            Convert.ToByte(ConstantLuxKI%256),
                                            ConstantLuxCycle,
                                            ConstantLuxLowLimit };
                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x16AB, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                        isSaveConstantLux = false;
                    }
                    else
                        return false;
                }
            }



            OnProcess(7);
            {
                // Presence write for human-sensor types: seven bytes by default, nine for types in
                // the detect-modifying list, which adds DetectDistance and DetectSensitivity.
                // Other types never write those two, even though the read may fill them.
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSavePresenceCheck)
                    {
                        _SendBuf = new byte[7] { PresenceCheckLevel,
                                            Convert.ToByte(PresenceCheckDelay/256),
                                            Convert.ToByte(PresenceCheckDelay%256),
                                            PresenceCheckLED,
                                            PresenceCheckMicroMotion,
                                            PresenceCheckEnable,
                        CustomSensitivity};
                        if(Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensorModifyDetect.Contains(DeviceType))
                        {
                            _SendBuf = new byte[9] { PresenceCheckLevel,
                                            Convert.ToByte(PresenceCheckDelay/256),
                                            Convert.ToByte(PresenceCheckDelay%256),
                                            PresenceCheckLED,
                                            PresenceCheckMicroMotion,
                                            PresenceCheckEnable,
                                            CustomSensitivity,
                                            DetectDistance,
                                            DetectSensitivity};
                        }
                        if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1640, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                            isSavePresenceCheck = false;
                        }
                        else
                            return false;
                    }
                }
            }



            OnProcess(8);

            // Groups are written one request each, in list order. The index byte is GroupID rather
            // than the list position; after a read, GroupID runs 1..4.
            if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
            {
                for (int i = 0; i < myGroupConfig.Count; i++)
                {
                    PresenceSensorGroup sensorGroup1 = myGroupConfig[i];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || sensorGroup1.isSaveGroupInfo)
                    {
                        _SendBuf = new byte[36];
                        _SendBuf[0] = sensorGroup1.GroupID;
                        _SendBuf[1] = sensorGroup1.GroupEnable;


                        // Rebuilds the two enable bytes from slave positions, the reverse of the
                        // read. Slave i2 sets bit i2 of returnByte1 when below 8, and otherwise
                        // bit i2 - 8 of returnByte2, so enabling slaves 0 and 9 gives 0x01 and
                        // 0x02.
                        byte returnByte1 = 0;
                        byte returnByte2 = 0;
                        for (int i2 = 0; i2 < sensorGroup1.SlaveList.Count; i2++)
                        {
                            if (i2 < 8 && sensorGroup1.SlaveList[i2].Enable == 1)
                            {
                                returnByte1 = CommonFunction.SetBit(returnByte1, i2);
                            }
                            if (i2 >= 8 && sensorGroup1.SlaveList[i2].Enable == 1)
                            {
                                returnByte2 = CommonFunction.SetBit(returnByte2, i2 - 8);
                            }
                            // Addresses go at 4 + 2 * i2 and 5 + 2 * i2, and unused slots stay
                            // zero.
                            _SendBuf[i2 * 2 + 4] = sensorGroup1.SlaveList[i2].SubnetID;
                            _SendBuf[i2 * 2 + 5] = sensorGroup1.SlaveList[i2].DeviceID;
                        }

                        _SendBuf[2] = returnByte1;
                        _SendBuf[3] = returnByte2;
                        if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1644, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, _SendBuf[0]))
                        {
                            sensorGroup1.isSaveGroupInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
            }

            OnProcess(7);

            OnProcess(10);
            // Simulation write: status, enables and values sit at the positions the 0x1620 read
            // takes from 26 + k, and bytes 10..12 are fixed constants. A failed exchange has no
            // else branch, so isSaveSimulate stays set and the save carries on.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSimulate)
            {
                _SendBuf = new byte[16] {SimulateStatus,
                                            TemperatureSimulateEnable,
                                            LuxSimulateEnable,
                                            0,
                                            0,
                                            0,
                                            IRSimulateEnable,
                                            TemperatureSimulateValue,
                                            Convert.ToByte(LuxSimulateValue/256),
                                            Convert.ToByte(LuxSimulateValue%256),
                                            20,
                                            2,
                                            2,
                                            Convert.ToByte(IRSimulateValue),
                                            0,0 };
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1622, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
            }

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicEnable)
            {
                // Logic enables are sent one byte per list entry in list order. This matches loop
                // order only while mySensorLogicList holds loops 1..n appended in sequence, as the
                // read builds it. An empty list sends nothing.
                if (mySensorLogicList.Count > 0)
                {
                    _SendBuf = new byte[mySensorLogicList.Count];
                    for (byte i = 0; i < mySensorLogicList.Count; i++)
                    {
                        _SendBuf[i] = mySensorLogicList[i].FunctionEnable;
                    }
                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x161A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveLogicEnable = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }


            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicPowerOnRecovery)
            {
                // Power-on recovery: one byte per list entry, then SensorPowerOnDelay as the last
                // byte. Three loops give a 4-byte buffer with the delay at index 3; an empty list
                // sends only the delay.
                _SendBuf = new byte[mySensorLogicList.Count + 1];
                _SendBuf[_SendBuf.Length - 1] = SensorPowerOnDelay;
                for (byte i = 0; i < mySensorLogicList.Count; i++)
                {
                    _SendBuf[i] = mySensorLogicList[i].PowerONRecovery;
                }
                if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1633, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveLogicPowerOnRecovery = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }



            // Per-loop writes cover the name, the detail and both target lists, each gated by its
            // own flag. Loops numbered above MaxLogicCount are skipped, matching the read, which
            // never fills them.
            foreach (SensorLogic item in mySensorLogicList)
            {
                if (item.LoopID > MaxLogicCount)
                    continue;

                if (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveName)
                {
                    // Name buffer: the loop number, then up to 20 name bytes. Longer names are cut
                    // at 20, and shorter ones are padded with zeros because a new array starts
                    // zeroed. A null name is sent as an empty string.
                    _SendBuf = new byte[21];
                    _SendBuf[0] = (byte)item.LoopID;
                    byte[] m = CommonFunction.StringToByte(item.Name == null ? "" : item.Name);
                    if (m.Length > 20)
                    {
                        Array.Copy(m, 0, _SendBuf, 1, 20);
                    }
                    else
                    {
                        Array.Copy(m, 0, _SendBuf, 1, m.Length);
                    }
                    if (item.isSaveName || PageIndex == DeviceReadPageDefine.AllInfo)
                    {
                        if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1608, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                        {
                            item.isSaveName = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }


                if (item.isSaveLogicLogicConfig || (PageIndex == DeviceReadPageDefine.AllInfo && item.FunctionEnable == 1))//没有开启的就不要读写
                {
                    // Detail write of 30 bytes, or 36 for human-sensor types. A full save writes
                    // only enabled loops, while a partial save writes any loop whose
                    // isSaveLogicLogicConfig is set, enabled or not.
                    _SendBuf = new byte[30];
                    if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                        _SendBuf = new byte[36];

                    _SendBuf[0] = (byte)item.LoopID;
                    _SendBuf[1] = item.LogicRelation;

                    int sensroEnable = 0;       //应该放在的位置没有找到用途，补一位0x00,
                    // Condition enable bits: temperature 0x001, lux 0x002, IR 0x020, dry contacts
                    // 0x040 and 0x080, UV 0x100 and 0x200, logic 0x400, group 0x1000. IR plus UV1
                    // gives 0x120 = 288, sent as bytes 1 and 32.
                    if (item.TemperatureSensorEnable) sensroEnable |= 0x001;
                    if (item.LuxSensorEnable) sensroEnable |= 0x002;

                    if (item.IRSensorEnable(DeviceType)) sensroEnable |= 0x0020;
                    if (item.DryContact1SensorEnable(DeviceType)) sensroEnable |= 0x0040;
                    if (item.DryContact2SensorEnable(DeviceType)) sensroEnable |= 0x0080;
                    if (item.UV1SensorEnable(DeviceType)) sensroEnable |= 0x0100;
                    if (item.UV2SensorEnable(DeviceType)) sensroEnable |= 0x0200;
                    if (item.LogicConditionSensorEnable(DeviceType)) sensroEnable |= 0x0400;// OP1 OP2空缺，
                    if (item.GroupStatusSensorEnable) sensroEnable |= 0x1000;

                    _SendBuf[2] = (byte)(sensroEnable / 256);
                    _SendBuf[3] = (byte)(sensroEnable % 256);


                    _SendBuf[4] = (byte)(item.TureDelayTime / 256);//延迟，，这里可能每次读设置都不一样了，竟然和条件使能一样是全局长度的
                    _SendBuf[5] = (byte)(item.TureDelayTime % 256);
                    _SendBuf[6] = (byte)(item.FalseDelayTime / 256);
                    _SendBuf[7] = (byte)(item.FalseDelayTime % 256);


                    _SendBuf[8] = item.TemperatureLowLimit;//温度 8 1-2
                    _SendBuf[9] = item.TemperatureHighLimit;

                    _SendBuf[10] = (byte)(item.LuxLowLimit / 256);//光8 11 12
                    _SendBuf[11] = (byte)(item.LuxLowLimit % 256);
                    _SendBuf[12] = (byte)(item.LuxHighLimit / 256);
                    _SendBuf[13] = (byte)(item.LuxHighLimit % 256);

                    //NC14,NC15，16， 17 DMX512 abc，
                    //SPI18,19;
                    _SendBuf[14] = 20;//要保存的值如果小于41有时会不保存，
                    _SendBuf[15] = 20;



                    //红外对应20，干转近21，干辙接22，UV1---23UV2--24
                    _SendBuf[20] = item.IRSesnroCondition;  //1感应 0不感应
                    _SendBuf[21] = item.DryContact1SesnroCondition;
                    _SendBuf[22] = item.DryContact2SesnroCondition;
                    //这里保证应该存在，但是UV1 uv2传感器对应25  26
                    _SendBuf[23] = 201;
                    // 201 and 202 are overwritten by UV1's ID and condition whenever
                    // myLogicUVInfo1 exists, and UV2 fills 25 and 26. These positions match reply
                    // bytes 49..52 of the detail read.
                    _SendBuf[24] = 202;
                    if (item.myLogicUVInfo1 != null)
                    {
                        _SendBuf[23] = item.myLogicUVInfo1.ID;
                        _SendBuf[24] = item.myLogicUVInfo1.Condition;
                    }
                    if (item.myLogicUVInfo2 != null)
                    {
                        _SendBuf[25] = item.myLogicUVInfo2.ID;
                        _SendBuf[26] = item.myLogicUVInfo2.Condition;
                    }




                    _SendBuf[27] = item.LogicConditionNumber;   //逻辑数量
                    _SendBuf[28] = item.LogicConditionStatus;//满足所有条件算一个数量，还是满足一个条件就算个数量，1算1个，0算满足一个

                    if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(DeviceType))
                    {
                            //人体 30 31 32 33 34 35
                            if (item.HumanSensorHoldTime > 3600) item.HumanSensorHoldTime = 3600;
                            // Hold times above 3600 are clamped on the item itself before sending,
                            // so the object changes too; 3600 goes out as 14 and 16 (14 * 256 +
                            // 16). GroupnNumber outside 1..4 becomes 1, and GroupnStatus above 1
                            // becomes 0.
                            _SendBuf[30] = Convert.ToByte(item.HumanSensorHoldTime / 256);
                            _SendBuf[31] = Convert.ToByte(item.HumanSensorHoldTime % 256);


                            if (item.GroupnNumber < 1 || item.GroupnNumber > 4) item.GroupnNumber = 1;
                            _SendBuf[32] = item.GroupnNumber;
                            if (item.GroupnStatus > 1) item.GroupnStatus = 0;
                            _SendBuf[33] = item.GroupnStatus;
                            if (item.GroupHoldTime > 3600) item.GroupHoldTime = 3600;
                            _SendBuf[34] = Convert.ToByte(item.GroupHoldTime / 256);
                            _SendBuf[35] = Convert.ToByte(item.GroupHoldTime % 256);
                    }
                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1610, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                    {
                        item.isSaveLogicLogicConfig = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }

                // True targets use the loop number as the block. In a full save, targets of type 0
                // or 255 are skipped and marked clean, while targets with an ID above
                // MaxTargetCount are skipped but keep their flag.
                if (item.TrueTarget != null && item.TrueTarget.Count != 0)
                {
                    foreach (ControlTargets gk in item.TrueTarget)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || gk.isSaveTargets)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (gk.Type == 0 || gk.Type == 255))//如果读写全部配置，不保存无目标，保存可能会把有目标覆盖
                            {
                                gk.isSaveTargets = false;
                                continue;
                            }
                            if (gk.ID > MaxTargetCount)
                                continue;


                            _SendBuf = new byte[9];
                            _SendBuf[0] = (byte)item.LoopID;
                            _SendBuf[1] = (byte)gk.ID;
                            _SendBuf[2] = gk.Type;
                            // A Type that came from ChangeTypeAsPanelType during a read is
                            // converted back with GetValueAfterChangeType before sending.
                            if (gk.isNeedChangeType)
                            {
                                _SendBuf[2] = ControlTargets.GetValueAfterChangeType(gk.Type);
                            }
                            _SendBuf[3] = gk.SubnetID;
                            _SendBuf[4] = gk.DeviceID;
                            _SendBuf[5] = gk.Param1;
                            _SendBuf[6] = gk.Param2;
                            _SendBuf[7] = gk.Param3;
                            _SendBuf[8] = gk.Param4;
                            if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1614, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0], _SendBuf[1]))
                            {
                                gk.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                }


                //过滤掉不需要的逻辑地址，一共40位，如果不是温湿度，其他逻辑是24位，紧凑型是12位
                int OffSetLogic = 24;
                // False targets are written to block LoopID + OffSetLogic, where OffSetLogic is 24
                // normally and 12 for the 12-logic type list, so loop 3 goes to 27 or 15.
                // Convert.ToByte throws if the sum exceeds 255.
                if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeWith12Logic.Contains(DeviceType))
                    OffSetLogic = 12;

                if (item.FalseTarget != null && item.FalseTarget.Count != 0)
                {
                    foreach (ControlTargets gk in item.FalseTarget)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || gk.isSaveTargets)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (gk.Type == 0 || gk.Type == 255))//如果读写全部配置，不保存无目标，保存可能会把有目标覆盖
                            {
                                gk.isSaveTargets = false;
                                continue;
                            }
                            if (gk.ID > MaxTargetCount)
                                continue;

                            _SendBuf = new byte[9];
                            _SendBuf[0] = Convert.ToByte(item.LoopID + OffSetLogic);
                            _SendBuf[1] = (byte)gk.ID;
                            _SendBuf[2] = gk.Type;
                            if (gk.isNeedChangeType)
                            {
                                _SendBuf[2] = ControlTargets.GetValueAfterChangeType(gk.Type);
                            }
                            _SendBuf[3] = gk.SubnetID;
                            _SendBuf[4] = gk.DeviceID;
                            _SendBuf[5] = gk.Param1;
                            _SendBuf[6] = gk.Param2;
                            _SendBuf[7] = gk.Param3;
                            _SendBuf[8] = gk.Param4;

                            if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1614, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0], _SendBuf[1]))
                            {
                                gk.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                }




            }

            // Each UV remark entry is written with its UVID, up to 20 remark bytes, an auto-off
            // flag set when AutoOFFTime is above 0, and the time high byte first. A time of 90
            // sends 1, 0, 90; values outside 0..65535 make Convert.ToByte throw.
            foreach (UVRemark item in myUVRemark)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveUVInfo)
                {
                    _SendBuf = new byte[24];
                    _SendBuf[0] = Convert.ToByte(item.UVID);

                    byte[] m = CommonFunction.StringToByte(item.Remark);
                    if (m.Length <= 20)
                        Array.Copy(m, 0, _SendBuf, 1, m.Length);
                    else
                        Array.Copy(m, 0, _SendBuf, 1, 20);

                    int autoOFF = Convert.ToInt32(item.AutoOFFTime);
                    if (autoOFF > 0)
                        _SendBuf[21] = 1;
                    else
                        _SendBuf[21] = 0;
                    _SendBuf[22] = Convert.ToByte(autoOFF / 256);
                    _SendBuf[23] = Convert.ToByte(autoOFF % 256);

                    if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x160C, SubnetID, DeviceID,
                    false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                    {
                        item.isSaveUVInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }

            OnProcess(50);

            // Security channels: the remark and the settings go out as two separate requests, each
            // gated by its own flag.
            if (PageIndex == DeviceReadPageDefine.AllInfo || (mySensorSecuritySetting != null && mySensorSecuritySetting.Count != 0))
            {

                foreach (PanelAC.SensorInfo gk in mySensorSecuritySetting)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || gk.isSaveRemark)
                    {
                        _SendBuf = new byte[21];
                        _SendBuf[0] = gk.ID;
                        String m = gk.Remark;

                        byte[] n = CommonFunction.StringToByte(m);
                        if (n.Length <= 20)
                            Array.Copy(n, 0, _SendBuf, 1, n.Length);
                        else
                            Array.Copy(n, 0, _SendBuf, 1, 20);

                        if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x1626, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                        {
                            gk.isSaveRemark = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || gk.isSaveSensorInfo)
                    {
                        _SendBuf = new byte[9];
                        _SendBuf[0] = gk.ID;
                        _SendBuf[1] = gk.Enable;
                        // Enable values above 2 are sent as 0, while the item keeps its own value.
                        if (_SendBuf[1] > 2) _SendBuf[1] = 0;
                        _SendBuf[2] = gk.SubnetID;
                        _SendBuf[3] = gk.DeviceID;
                        _SendBuf[4] = gk.ChannelID;


                        if (HDLUDP.AddBufToSndList(ref _SendBuf, 0x162A, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _SendBuf[0]))
                        {
                            gk.isSaveSensorInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
                OnProcess(80);
            }









            // Reached only if no block returned false, so isDeviceInfoChanged is cleared only
            // after every failing-capable write has gone through.
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        #endregion

        #region 继承SensorBasic

        /// <summary>
        /// Dirty flag for the presence block. It is cleared by the read and after a successful
        /// 0x1640 write, and its setter notifies the base with an empty name.
        /// </summary>
        bool _isSavePresenceCheck = false;
        public bool isSavePresenceCheck { get { return _isSavePresenceCheck; } set { _isSavePresenceCheck = value; NotifyPropertyChanged(_isSavePresenceCheck, ""); } }
        #endregion
    }
}
