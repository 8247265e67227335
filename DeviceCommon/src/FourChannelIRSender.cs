/*
 * Keeps the configuration of a multi-channel infrared forwarder and moves it between the program
 * and the device. It holds channel remarks, library IR codes, universal functions and sequences,
 * current-detection data and a broadcast-temperature target. The constructor hooks every
 * observable collection, so items added later forward their property changes through
 * NotifyPropertyChanged under a prefixed name. ReadDeviceConfig fills these collections page by
 * page through request/reply exchanges with HDLUDP.AddBufToSndList. SaveDeviceConfig writes back
 * each item that is marked dirty by its isSave flags, or every item for AllInfo, and clears the
 * flags as it goes. The device type chooses the limits and frame layouts, and the first exchange
 * that fails ends either pass with false.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 【设备】4路红外转发器类
    /// </summary>
    [Serializable]
    public class FourChannelIRSender : IRSenderBasic
    {
        /// <summary>
        /// 4路红外转发器的JSON顶部类型
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private string _FourChannelIRSenderJsonMark = "FourChannelIRSender";

        /// <summary>
        /// 红外通道的备注列表
        /// </summary>
        public ObservableCollection<FunctionBasic> ChannelRemark = new ObservableCollection<FunctionBasic>();

        /// <summary>
        /// 新版本的红外列表
        /// </summary>
        public ObservableCollection<IRCode> NewIRCodes = new ObservableCollection<IRCode>();

        /// <summary>
        /// 万能红外列表
        /// </summary>
        public ObservableCollection<UniversalFunction> myUVList = new ObservableCollection<UniversalFunction>();

        /// <summary>
        /// 万能按键序列
        /// </summary>
        public ObservableCollection<UniversalSequence> myUniversalSequence = new ObservableCollection<UniversalSequence>();

        /// <summary>
        /// 探测器采集信息
        /// </summary>
        public ObservableCollection<byte> DetectionInfo = new ObservableCollection<byte>();

        /// <summary>
        /// 探测器控制目标
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> DetectionTarget = new ObservableCollection<PanelAC.SensorInfo>();

        /// <summary>
        /// 从4.2.4.0版本开始，红云AC全部删除，广播温度生效。本变量保证向上兼容老版本项目文件，防止打开老项目文件报错
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ObservableCollection<HVACFunction> myIRACList = new ObservableCollection<HVACFunction>();

        /// <summary>
        /// 广播温度控制目标，使用温度传感器参数结构体
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myBroadcastTempTarget = new ObservableCollection<PanelAC.SensorInfo>();

        /// <summary>
        ///  是否保存探测器采集信息，区别于读取，防止重复操作
        /// </summary>
        private bool _isSaveDetectionInfo = false;

        /// <summary>
        ///  是否保存探测器具体控制目标，区别于读取，防止重复操作
        /// </summary>
        private bool _isSaveDetectionTarget = false;

        /// <summary>
        /// 设置JSON保存模块
        /// </summary>
        public FourChannelIRSender()
        {
            // Handlers are attached before any item exists, so items added by reading or by
            // deserialization get their forwarding hooks; myIRACList is never subscribed, so
            // changes to it raise nothing here.
            ChannelRemark.CollectionChanged += ChannelRemark_CollectionChanged;
            NewIRCodes.CollectionChanged += NewIRCodes_CollectionChanged;
            myUVList.CollectionChanged += MyUVList_CollectionChanged;
            myUniversalSequence.CollectionChanged += MyUniversalSequence_CollectionChanged;
            DetectionInfo.CollectionChanged += DetectionInfo_CollectionChanged;
            DetectionTarget.CollectionChanged += DetectionTarget_CollectionChanged;
            myBroadcastTempTarget.CollectionChanged += myBroadcastTempTarget_CollectionChanged;
        }

        /// <summary>
        /// 广播温度探头的列表改变，需要增加对象属性改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void myBroadcastTempTarget_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add attaches per-item handlers; Remove, Replace, Move and Reset go straight to
            // the whole-object notification below.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // For an Add action NewItems holds the inserted items; one AddRange-style batch or
                // a single Add are both walked here.
                foreach (var current in e.NewItems)
                {
                    // Items that are not SensorInfo are skipped silently but still trigger the
                    // notification after the loop.
                    if (current is PanelAC.SensorInfo)
                    {
                        (current as PanelAC.SensorInfo).PropertyChanged += BroadcastTempTarget_PropertyChanged;
                    }
                }
            }
            // Raised for every collection action with this object as sender and an empty property
            // name, so listeners treat it as a change of the whole device.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 广播温度探头的对象属性改变事件，继续传递出去
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void BroadcastTempTarget_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The inner property name is dropped: every change to a broadcast-temperature sensor
            // arrives under the fixed name "BroadcastTempTarget", with the sensor itself as
            // sender.
            NotifyPropertyChanged(sender, "BroadcastTempTarget");
        }

        /// <summary>
        /// 探测器控制目标属性列表改变，需要增加对象属性改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void DetectionTarget_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Same pattern as the broadcast-temperature list: hook on Add, then announce a
            // whole-object change for any action.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var current in e.NewItems)
                {
                    if (current is PanelAC.SensorInfo)
                    {
                        (current as PanelAC.SensorInfo).PropertyChanged += DetectionTarget_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 探测器控制目标属性变动，继续传递事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件值</param>
        private void DetectionTarget_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The inner name is kept behind a prefix; for example, a change to Enable on the
            // target reaches listeners as "DetectionTarget_Enable", with the SensorInfo as sender.
            NotifyPropertyChanged(sender, "DetectionTarget_" + e.PropertyName);
        }

        /// <summary>
        /// 探测器采集信息属性列表改变，需要增加对象属性改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void DetectionInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Replace (an indexer assignment such as DetectionInfo[2] = x) raises a
            // notification; the Clear and Add calls made while reading raise nothing. The items
            // are bytes, so there is nothing to hook.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                // The collection itself, not this object, is passed as the sender.
                NotifyPropertyChanged(DetectionInfo, "DetectionInfo");
            }
        }

        /// <summary>
        /// 万能按键序列的列表改变，需要增加对象属性改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void MyUniversalSequence_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // UniversalSequence raises a three-argument PropertyChanged (sender, value, name), so
            // it is hooked with a handler of that shape rather than the standard one.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var current in e.NewItems)
                {
                    if (current is UniversalSequence)
                    {
                        (current as UniversalSequence).PropertyChanged += MyUniversalSequence_PropertyChanged;
                    }
                }
            }
            // Announced for any action, the same as the other list handlers.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 万能按键序列属性变动，继续传递事件
        /// </summary>
        /// <param name="obj">事件发送者</param>
        /// <param name="propervalue">事件值</param>
        /// <param name="propertyname">事件名称</param>
        private void MyUniversalSequence_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // The changed value is passed on unchanged and the name gains the prefix, so a change
            // to Name arrives as "MyUniversalSequence_Name".
            NotifyPropertyChanged(obj, propervalue, "MyUniversalSequence_" + propertyname);
        }

        /// <summary>
        /// 万能红外类型列表改变，需要增加对象属性改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void MyUVList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Every universal function added, whether its status is 1 or 0, is hooked the same
            // way.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var current in e.NewItems)
                {
                    if (current is UniversalFunction)
                    {
                        (current as UniversalFunction).PropertyChanged += myUVList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 万能红外类型属性变动，继续传递事件
        /// </summary>
        /// <param name="obj">事件发送者</param>
        /// <param name="propervalue">事件值</param>
        /// <param name="propertyname">事件名称</param>
        private void myUVList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // The value is forwarded with the name prefixed by "myUVList_".
            NotifyPropertyChanged(obj, propervalue, "myUVList_" + propertyname);
        }

        /// <summary>
        /// 新版红外列表改变，需要增加对象属性改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void NewIRCodes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Library codes added by ReadIRCodesList are hooked here as they are created.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var current in e.NewItems)
                {
                    if (current is IRCode)
                    {
                        (current as IRCode).PropertyChanged += NewIRCodes_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 新版红外列表属性变动，继续传递事件
        /// </summary>
        /// <param name="obj">事件发送者</param>
        /// <param name="propervalue">事件值</param>
        /// <param name="propertyname">事件名称</param>
        private void NewIRCodes_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // The value is forwarded with the name prefixed by "NewIRCodes_".
            NotifyPropertyChanged(obj, propervalue, "NewIRCodes_" + propertyname);
        }

        /// <summary>
        /// 红外通道备注列表改变，需要增加对象属性改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">改变事件</param>
        private void ChannelRemark_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Remarks built in ReadDeviceConfig are hooked here on each Add.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var current in e.NewItems)
                {
                    if (current is FunctionBasic)
                    {
                        (current as FunctionBasic).PropertyChanged += ChannelRemark_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 红外通道备注属性变动，继续传递事件
        /// </summary>
        /// <param name="obj">事件发送者</param>
        /// <param name="propervalue">事件值</param>
        /// <param name="propertyname">事件名称</param>
        private void ChannelRemark_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // The value is forwarded with the name prefixed by "ChannelRemark_".
            NotifyPropertyChanged(obj, propervalue, "ChannelRemark_" + propertyname);
        }

        /// <summary>
        /// Read-only view of the JSON type marker; the private backing field carries JsonProperty,
        /// so the marker is written and read even though it has no setter.
        /// </summary>
        public string FourChannelIRSenderJsonMark
        {
            get { return _FourChannelIRSenderJsonMark; }
        }

        /// <summary>
        /// 最大设备数量
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte MaxIRDevice
        {
            get
            {
                // The default is 28 library slots, reduced to 10 for the two 10-slot type lists.
                // ReadIRCodesList loops 1..MaxIRDevice, and SaveIRLearnerCodes sends MaxIRDevice +
                // 1 as its first byte (29 or 11).
                byte t = 28;
                // The 6100 list is checked first; both branches give 10, so the order does not
                // change the result.
                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType)) t = 10;
                else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType)) t = 10;
                return t;
            }
        }

        /// <summary>
        /// 最大AC数量
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int MaxACCount
        {
            get
            {
                // int.MaxValue means "no split": for types in none of the lists, LoopID <=
                // MaxACCount holds for every code, so SaveIRCodesList always sends the LoopID
                // unchanged as the slot.
                int t = int.MaxValue;
                // These counts, 4, 3 and 2, match the thresholds in ReadIRCodesList (i >= 5, i >=
                // 4, i >= 3), which remap slots above the first group.
                if ((HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType)) || HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType1300.Contains(DeviceType)) t = 4;
                else if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType)) t = 3;
                else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType)) t = 2;
                return t;
            }
        }

        /// <summary>
        /// 万能按键每个序列的步数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte SequenceStepCount
        {
            get
            {
                // The number of steps read per universal sequence: 16 by default, or 20 for the
                // 4-channel types.
                byte t = 16;
                if (HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType)) t = 20;
                return t;
            }
        }

        /// <summary>
        /// 最大红外编码学习数量
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte MaxIRLearnCount
        {
            get
            {
                // The 1302 list is tested before the 170 list, so a type found in both gets 180.
                // The value also sets the size of the bitmap in ReadIRLearnerCodes (100 slots give
                // 13 bytes).
                byte t = 100;
                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType1302.Contains(DeviceType)) t = 180;
                else if (HDLIRSenderDeviceType.RENVETONewIRModuleDeviceTypeWith170IRLearner.Contains(DeviceType)) t = 170;
                return t;
            }
        }

        /// <summary>
        /// 是否保存探测器采集信息
        /// </summary>
        public bool isSaveDetectionInfo
        {
            // The flag is read by SaveDeviceConfig and reset by SaveDetectionInfo after a
            // successful send.
            get { return _isSaveDetectionInfo; }
            set
            {
                // Assigning the field, even to the same value, always raises a notification.
                _isSaveDetectionInfo = value;
                // The boolean value itself is passed as the sender, with an empty property name.
                NotifyPropertyChanged(_isSaveDetectionInfo, "");
            }
        }

        /// <summary>
        /// 是否保存探测器具体控制目标
        /// </summary>
        public bool isSaveDetectionTarget
        {
            // The flag is read and reset by SaveDeviceConfig in the detection-target block.
            get { return _isSaveDetectionTarget; }
            set
            {
                _isSaveDetectionTarget = value;
                // The sender is the boolean value, as in isSaveDetectionInfo.
                NotifyPropertyChanged(_isSaveDetectionTarget, "");
            }
        }

        /// <summary>
        /// 【功能】读取4路红外转发器设备的默认配置
        /// </summary>
        public void ReadFourChannelIRSenderDefaulConfig()
        {
            // AllInfo makes every page block in ReadDeviceConfig run, including the base-class
            // read at its end.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// 【重写】读取设备配置(网络命令方式)
        /// </summary>
        /// <param name="PageIndex">读取参数的页码，具体请参照DeviceReadPageDefine枚举</param>
        /// <returns>返回操作是否成功，True：成功，False：失败</returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The shared device settings are read first; if they fail, no IR-specific request is
            // sent.
            if (!ReadDeviceBasciCommonConfig(PageIndex)) return false;
            OnProcess(1);
            // One buffer variable is reused for every exchange; each request allocates a fresh
            // array, and the reply is then read from the same variable.
            byte[] cmd = null;
            //////////////////////////////////////////////////////////////////////
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.IRSenderLibraryCodes)
            {
                // Channel remarks exist only on the 4-channel types; the other types skip straight
                // to the code library.
                if (HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType))
                {
                    // The list is emptied before the loop, so a failure partway through leaves
                    // only the remarks read so far.
                    ChannelRemark.Clear();
                    for (byte i = 1; i <= 4; i++)
                    {
                        // Each request is two bytes, 1 and the channel number 1..4;
                        // SaveDeviceConfig uses the same command number with 2 as the first byte.
                        cmd = new byte[2];
                        cmd[0] = 1;
                        cmd[1] = i;
                        // After success the code reads cmd[27..46], which depends on the call
                        // leaving the reply bytes in cmd. The two request bytes are also passed as
                        // trailing arguments.
                        if (HDLUDP.AddBufToSndList(ref cmd, 58628, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                        {
                            FunctionBasic fb = new FunctionBasic(DeviceGuid, ProjectGuid);
                            fb.LoopID = i;
                            Byte[] by = new byte[20];
                            string str_remark;
                            // Reply bytes 27..46 hold the channel's 20-byte name.
                            for (int j = 0; j < 20; j++)
                            {
                                by[j] = cmd[j + 27];
                            }
                            str_remark = CommonFunction.Byte2String(by);
                            fb.Name = str_remark;
                            // Cleared after loading, so a later partial save does not resend a
                            // name that came straight from the device.
                            fb.isSaveName = false;
                            ChannelRemark.Add(fb);
                            // A short pause of 10 through TimeBetwnNext separates consecutive
                            // requests; every exchange in this class is followed by one.
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;
                    }
                }
                // Progress 2 is the starting point; ReadIRCodesList then reports 2 + i for each
                // slot.
                OnProcess(2);
                if (!ReadIRCodesList(2)) return false;
                //6100 读取广播温度
                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType))
                {
                    // The broadcast temperature is read only for the 6100 types, and only as part
                    // of the library page.
                    if (!ReadBroadcastTemperature()) return false;
                }
            }
            /////////////////////////////////////////////////////////
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.IRSenderLearnerCodes)
            {
                // 30 is the progress base; the learner read moves progress from 30 to 40.
                if (!ReadIRLearnerCodes(30)) return false;
            }
            ////////////////////////////////////////////////////
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.IRSenderUV)
            {
                if (!ReadUVInfo()) return false;
            }
            /////////////////////////////////////////////////////////
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.IRSenderSequence)
            {
                // The 729 types have no universal sequences, so this whole page is skipped for
                // them.
                if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(DeviceType))
                {
                    // Eight sequences are read, with LoopIDs 1..8.
                    for (byte i = 1; i <= 8; i++)
                    {
                        UniversalSequence ruv = null;
                        #region 获取万能序列的类对象
                        // An existing sequence with the same LoopID is reused, so objects that
                        // other code already holds stay valid; otherwise a new one is added and
                        // hooked by the collection handler.
                        if (myUniversalSequence.Where(p => p.LoopID == i).Count() > 0)
                        {
                            ruv = myUniversalSequence.Where(p => p.LoopID == i).FirstOrDefault();
                        }
                        else
                        {
                            ruv = new UniversalSequence(DeviceGuid, ProjectGuid);
                            ruv.LoopID = i;
                            myUniversalSequence.Add(ruv);
                        }
                        #endregion
                        // Step 0 asks for the sequence header: the reply carries the name at
                        // 27..46 and the enable byte at 47.
                        cmd = new byte[2];
                        cmd[0] = i;
                        cmd[1] = 0;
                        if (HDLUDP.AddBufToSndList(ref cmd, 56192, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                        {
                            Byte[] str = new Byte[20];
                            Array.Copy(cmd, 27, str, 0, 20);
                            ruv.Name = CommonFunction.Byte2String(str);
                            ruv.FunctionEnable = cmd[47];
                            ruv.isSaveName = false;
                            CommonFunction.TimeBetwnNext(10, this);
                            /////////////////////////////////////////////////////////////
                            ruv.mySequceConfig.Clear();
                            // Steps 1..SequenceStepCount are read one request each; each step list
                            // is rebuilt from scratch, unlike the sequences themselves, which are
                            // reused.
                            for (byte j = 1; j <= SequenceStepCount; j++)
                            {
                                cmd = new byte[2];
                                cmd[0] = i;
                                cmd[1] = j;
                                if (HDLUDP.AddBufToSndList(ref cmd, 56192, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                                {
                                    // Each step is a fresh UniversalFunction; adding it to
                                    // mySequceConfig hooks it through the sequence's own handler.
                                    UniversalFunction uv = new UniversalFunction(DeviceGuid, ProjectGuid);
                                    uv.LoopID = j;
                                    uv.FourChannelIRUVConfig.Clear();
                                    // Twelve raw bytes, reply offsets 25..36, are stored unparsed;
                                    // SaveDeviceConfig later sends them back as the whole payload.
                                    for (byte k = 0; k < 12; k++)
                                        uv.FourChannelIRUVConfig.Add(cmd[25 + k]);
                                    uv.isSaveFourChannelIRUVConfig = false;
                                    ////////////
                                    CommonFunction.TimeBetwnNext(10, this);
                                    ruv.mySequceConfig.Add(uv);
                                }
                                else return false;
                            }
                        }
                        else return false;
                        // Progress moves from 51 to 58 across the eight sequences.
                        OnProcess(50 + i);
                    }
                }
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.IRSenderCurrent)
            {
                // Current detection applies only to the 4-channel types.
                if (HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType))
                {
                    /* 电流检测信息 */
                    DetectionInfo.Clear();
                    cmd = null;
                    // A null buffer sends the request without a payload; the reply's bytes 25..29
                    // become the five DetectionInfo entries.
                    if (HDLUDP.AddBufToSndList(ref cmd, 55664, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // DetectionInfo was cleared just above, before the request, so a failed
                        // request leaves it empty.
                        for (byte i = 0; i < 5; i++) DetectionInfo.Add(cmd[25 + i]);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    OnProcess(61);
                    /* 具体电流检测控制信息 */
                    cmd = new byte[1];
                    // A one-byte zero request. The reply gives enable at 26, channel at 27, and
                    // subnet and device at 28 and 29, the same order in which SaveDeviceConfig
                    // writes them.
                    if (HDLUDP.AddBufToSndList(ref cmd, 56218, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Unlike DetectionInfo, the target list is cleared only after a successful
                        // reply, so a failed read keeps the previous target.
                        DetectionTarget.Clear();
                        PanelAC.SensorInfo Dt = new PanelAC.SensorInfo(ProjectGuid);
                        Dt.Enable = cmd[26];
                        Dt.ChannelID = cmd[27];
                        Dt.SetSubnetIDAndDeviceIDManual(cmd[28], cmd[29]);
                        DetectionTarget.Add(Dt);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    OnProcess(62);
                }

            }
            // The base-class pages are read last, after the IR-specific ones; in SaveDeviceConfig
            // the base runs first.
            if (!base.ReadDeviceConfig(PageIndex)) return false;
            OnProcess(100);
            cmd = null;
            return true;
        }

        /// <summary>
        /// 【重写】保存设备配置
        /// </summary>
        /// <param name="PageIndex">保存参数的页码，具体请参照DeviceReadPageDefine枚举</param>
        /// <returns>返回操作是否成功，True：成功，False：失败</returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Base settings are saved before anything else, and a failure there returns before any
            // IR data is sent.
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(1);
            byte[] cmd = null;
            if (HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType))
            {
                // Only remarks read from the device exist in this list, so the loop is empty for
                // types without channel remarks.
                for (int i = 0; i < ChannelRemark.Count; i++)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || ChannelRemark[i].isSaveName)
                    {
                        // The frame is 2, the LoopID, and 20 name bytes. The new array is
                        // zero-filled, so shorter names are zero-padded and longer ones are cut to
                        // 20 bytes.
                        cmd = new byte[22];
                        cmd[0] = 2;
                        cmd[1] = (byte)ChannelRemark[i].LoopID;
                        byte[] by_remark = CommonFunction.StringToByte(ChannelRemark[i].Name);
                        if (by_remark.Length > 20)
                        {
                            Array.Copy(by_remark, 0, cmd, 2, 20);
                        }
                        else
                        {
                            Array.Copy(by_remark, 0, cmd, 2, by_remark.Length);
                        }
                        if (HDLUDP.AddBufToSndList(ref cmd, 58628, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                        {
                            // The dirty flag is cleared only after the device accepts the frame,
                            // so a failed save keeps it set for the next attempt.
                            ChannelRemark[i].isSaveName = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                    }
                }
            }
            //////////////////////////////////////////////////////////////
            OnProcess(2);
            // Library codes are saved with progress starting at 2, the same base the read uses.
            if (!SaveIRCodesList(PageIndex, 2)) return false;

            //保存广播温度
            if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType))
            {
                // The target is sent for AllInfo, or when the first sensor is marked dirty; the
                // null and count checks keep [0] in range.
                if (PageIndex == DeviceReadPageDefine.AllInfo || (myBroadcastTempTarget != null && myBroadcastTempTarget.Count > 0 && myBroadcastTempTarget[0].isSaveSensorInfo))
                {
                    if (!SaveBroadcastTemperature()) return false;
                }
            }
            ///////////////////////////////////////////////////////////////////////
            if (!SaveIRLearnerCodes(PageIndex, 30)) return false;
            //////////////////////////////////////////////////////////////////////

            if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(DeviceType))
            {
                // Status 1 and status 0 entries are written alike; the stored raw config bytes are
                // the entire frame, and its first two bytes also go as trailing arguments.
                for (int i = 0; i < myUVList.Count; i++)
                {
                    UniversalFunction uv = myUVList[i];
                    // Outside AllInfo, only entries whose config was edited since the last read or
                    // save are sent.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || uv.isSaveFourChannelIRUVConfig)
                    {
                        // The frame length equals the stored byte count: 11 for entries filled by
                        // ReadUVInfo.
                        cmd = new byte[uv.FourChannelIRUVConfig.Count];
                        Array.Copy(uv.FourChannelIRUVConfig.ToArray(), 0, cmd, 0, cmd.Length);
                        if (HDLUDP.AddBufToSndList(ref cmd, 56212, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                        {
                            uv.isSaveFourChannelIRUVConfig = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                    }
                }
            }
            /////////////////////////////////////////////////////////////////////////////////
            if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(DeviceType))
            {
                // j is a byte, which the loop bound allows because ReadDeviceConfig creates only
                // eight sequences.
                for (byte j = 0; j < myUniversalSequence.Count; j++)
                {
                    UniversalSequence tempUniversalSequence = myUniversalSequence[j];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tempUniversalSequence.isSaveName)
                    {
                        // The header frame is the LoopID, 0, 20 name bytes and the enable byte at
                        // 22. This mirrors the step-0 reply layout, where the name sits at 27..46
                        // and enable at 47.
                        cmd = new byte[23];
                        cmd[0] = (byte)tempUniversalSequence.LoopID;
                        cmd[1] = 0;
                        byte[] name = CommonFunction.StringToByte(tempUniversalSequence.Name);
                        if (name.Length > 20)
                            Array.Copy(name, 0, cmd, 2, 20);
                        else
                            Array.Copy(name, 0, cmd, 2, name.Length);
                        cmd[22] = tempUniversalSequence.FunctionEnable;
                        if (HDLUDP.AddBufToSndList(ref cmd, 56194, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0]))
                        {
                            tempUniversalSequence.isSaveName = false;
                            CommonFunction.TimeBetwnNext(30, this);
                        }
                        else return false;
                    }
                    // Steps are checked on their own flags, whether or not the header was sent.
                    for (int k = 0; k < tempUniversalSequence.mySequceConfig.Count; k++)
                    {
                        UniversalFunction tempUniversalFunction = tempUniversalSequence.mySequceConfig[k];
                        if (PageIndex == DeviceReadPageDefine.AllInfo || tempUniversalFunction.isSaveFourChannelIRUVConfig)
                        {
                            // Each step's stored bytes, 12 of them when filled by the read, form
                            // the whole frame. The 6100 types pass only cmd[0] as a trailing
                            // argument and wait 30; the others pass cmd[0] and cmd[1] and wait 20.
                            cmd = new byte[tempUniversalFunction.FourChannelIRUVConfig.Count];
                            Array.Copy(tempUniversalFunction.FourChannelIRUVConfig.ToArray(), 0, cmd, 0, cmd.Length);
                            if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType))
                            {
                                if (HDLUDP.AddBufToSndList(ref cmd, 56194, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0]))
                                {
                                    tempUniversalFunction.isSaveFourChannelIRUVConfig = false;
                                    CommonFunction.TimeBetwnNext(30, this);
                                }
                                else return false;
                            }
                            else
                            {
                                if (HDLUDP.AddBufToSndList(ref cmd, 56194, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                                {
                                    tempUniversalFunction.isSaveFourChannelIRUVConfig = false;
                                    CommonFunction.TimeBetwnNext(20, this);
                                }
                                else return false;
                            }
                        }
                    }
                    // Progress is 50 + j with j starting at 0, one behind the read's 50 + i.
                    OnProcess(50 + j);
                }
            }
            if (HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType))
            {
                /* 电流检测信息 */
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveDetectionInfo)
                {
                    if (!SaveDetectionInfo()) return false;
                }
                OnProcess(61);
                /* 具体电流检测控制信息 */
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveDetectionTarget)
                {
                    // The frame is 1, enable, channel, subnet and device. With no target, the last
                    // four bytes stay zero and the frame is still sent.
                    cmd = new byte[5];
                    cmd[0] = 1;
                    if (DetectionTarget.Count > 0)
                    {
                        cmd[1] = DetectionTarget[0].Enable;
                        cmd[2] = DetectionTarget[0].ChannelID;
                        cmd[3] = DetectionTarget[0].SubnetID;
                        cmd[4] = DetectionTarget[0].DeviceID;
                    }
                    if (HDLUDP.AddBufToSndList(ref cmd, 56218, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // The property setter also raises a change notification.
                        isSaveDetectionTarget = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
                OnProcess(62);
            }
            // The change marker is cleared only when every block before it succeeded; any early
            // return leaves it set.
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 读取红外编码库
        /// </summary>
        /// <param name="bytProcess">进度起始点</param>
        /// <returns></returns>
        public bool ReadIRCodesList(byte bytProcess)
        {
            // i is the program-side LoopID; the blocks below map it to the device's slot number
            // and a group flag.
            for (byte i = 1; i <= MaxIRDevice; i++)
            {
                // The request is slot, 0 for the header, and the group flag; for types in none of
                // the lists, the flag stays 0 and the slot equals i.
                byte[] cmd = new byte[3];
                cmd[0] = i;
                cmd[1] = 0;
                if ((HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType)) || HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType1300.Contains(DeviceType))
                {
                    // For 4-channel and 1300, slots 1..4 are group 1 and later slots restart at 1
                    // in group 0. For example, i = 6 sends [2, 0, 0] and i = 3 sends [3, 0, 1].
                    if (i >= 5)
                    {
                        cmd[0] = Convert.ToByte(cmd[0] - 4);
                        cmd[2] = 0;
                    }
                    else
                        cmd[2] = 1;
                }
                else if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType))
                {
                    // For 6100, i = 4 sends [1, 0, 0]; i = 3 sends [3, 0, 1].
                    if (i >= 4)
                    {
                        cmd[0] = Convert.ToByte(cmd[0] - 3);
                        cmd[2] = 0;
                    }
                    else
                        cmd[2] = 1;
                }
                else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // For the hotel types, i = 3 sends [1, 0, 0].
                    if (i >= 3)
                    {
                        cmd[0] = Convert.ToByte(cmd[0] - 2);
                        cmd[2] = 0;
                    }
                    else
                        cmd[2] = 1;
                }
                if (HDLUDP.AddBufToSndList(ref cmd, 4988, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                {
                    IRCode ir = null;
                    #region 获取编码的类对象
                    // The code object is matched on the program-side LoopID i, not on the remapped
                    // slot, so SaveIRCodesList can reverse the mapping using MaxACCount.
                    if (NewIRCodes.Where((p) => p.LoopID == i).Count() > 0)
                    {
                        ir = NewIRCodes.Where((p) => p.LoopID == i).FirstOrDefault();
                    }
                    else
                    {
                        ir = new IRCode(DeviceGuid, ProjectGuid);
                        ir.LoopID = i;
                        NewIRCodes.Add(ir);
                    }
                    #endregion
                    // Reply layout: 27 is the device ID, 28..29 the big-endian code index (for
                    // example 0x01, 0x2C gives 300), 30 the code length, and 32..51 the name.
                    ir.IRDeviceID = cmd[27];
                    if (isReadDefaultConfig)
                    {
                        // When reading defaults, the device ID is forced to 255 whatever the
                        // device returned.
                        ir.IRDeviceID = 255;
                    }
                    ir.IRDeviceCodeIndex = cmd[28] * 256 + cmd[29];
                    ir.IRLength = cmd[30];
                    Byte[] str = new Byte[20];
                    Array.Copy(cmd, 32, str, 0, 20);
                    ir.Name = CommonFunction.Byte2String(str);
                    ir.isSaveName = false;
                    // Codes are emptied before the optional second request, so a slot with no code
                    // data ends with an empty string, not an older value.
                    ir.Codes = "";
                    // Code bytes are fetched only for types outside the 729 and 1300 lists.
                    if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(DeviceType) && !HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType1300.Contains(DeviceType))
                    {
                        // Lengths 0 and 255 both mean there are no code bytes to fetch.
                        if ((ir.IRLength != 0) && (ir.IRLength != 255))
                        {
                            // The second request uses the same slot remapping, but byte 1 is 1 and
                            // byte 2 carries the expected length instead of the group flag.
                            cmd = new byte[3];
                            cmd[0] = i;
                            if ((HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType)) || HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType1300.Contains(DeviceType))
                            {
                                if (i >= 5)
                                {
                                    cmd[0] = Convert.ToByte(cmd[0] - 4);
                                }
                            }
                            else if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType))
                            {
                                if (i >= 4)
                                {
                                    cmd[0] = Convert.ToByte(cmd[0] - 3);
                                }
                            }
                            else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                            {
                                if (i >= 3)
                                {
                                    cmd[0] = Convert.ToByte(cmd[0] - 2);
                                }
                            }
                            cmd[1] = 1;
                            cmd[2] = (byte)ir.IRLength;
                            // Only cmd[0] is passed as a trailing argument for this exchange.
                            if (HDLUDP.AddBufToSndList(ref cmd, 4988, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0]))
                            {
                                // Each byte becomes two hex digits and a space; bytes 0x12, 0xAB
                                // give "12 AB ". The length check skips positions beyond the
                                // reply.
                                for (int j = 0; j < ir.IRLength; j++)
                                {
                                    if (cmd.Length > 27 + j)
                                        ir.Codes += cmd[27 + j].ToString("X2") + " ";
                                }
                                // Cleared even when fewer bytes arrived than IRLength announced.
                                ir.isSaveCodes = false;
                            }
                        }
                    }
                    // The pause comes after both the header and the code exchange for a slot.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
                // Progress is the base plus i; with base 2 and 28 slots it ends at 30, the learner
                // page's starting base.
                OnProcess(bytProcess + i);
            }
            return true;
        }

        /// <summary>
        /// 保存红外编码库
        /// </summary>
        /// <param name="PageIndex">保存参数的页码，具体请参照DeviceReadPageDefine枚举</param>
        /// <param name="bytProcess">进度起始点</param>
        /// <returns></returns>
        public bool SaveIRCodesList(DeviceReadPageDefine PageIndex, byte bytProcess)
        {
            // i is a byte, so more than 255 codes would wrap; reads create at most MaxIRDevice
            // (28) entries.
            for (byte i = 0; i < NewIRCodes.Count; i++)
            {
                IRCode ir = NewIRCodes[i];
                if (PageIndex == DeviceReadPageDefine.AllInfo || ir.isSaveCodes)
                {
                    // The frame is 26 bytes, or 27 for the listed types, which take an extra
                    // group-flag byte at 26.
                    Byte[] cmd = new Byte[26];
                    if ((HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType)) || HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType1300.Contains(DeviceType) || HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                        cmd = new Byte[27];
                    // This reverses the read mapping: for 6100 (MaxACCount 3), LoopID 5 gives slot
                    // 2 with flag 0, and LoopID 2 gives slot 2 with flag 1.
                    if (ir.LoopID <= MaxACCount)
                        cmd[0] = Convert.ToByte(ir.LoopID);
                    else cmd[0] = Convert.ToByte(ir.LoopID - MaxACCount);
                    cmd[1] = 0;
                    cmd[2] = (byte)ir.IRDeviceID;
                    // The code index is split high/low, so 300 gives 1 and 44, the inverse of
                    // cmd[28] * 256 + cmd[29] on read.
                    cmd[3] = (byte)(ir.IRDeviceCodeIndex / 256);
                    cmd[4] = (byte)(ir.IRDeviceCodeIndex % 256);
                    cmd[5] = (byte)ir.IRLength;
                    Byte[] str = new Byte[20];
                    // The 20-byte array is replaced by the converted name; longer names are cut to
                    // 20 and shorter ones leave zero padding.
                    str = CommonFunction.StringToByte(ir.Name);
                    if (str.Length > 20)
                    {
                        Array.Copy(str, 0, cmd, 6, 20);
                    }
                    else
                    {
                        Array.Copy(str, 0, cmd, 6, str.Length);
                    }
                    if ((HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType)) || HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType1300.Contains(DeviceType) || HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        if (ir.LoopID <= MaxACCount)
                            cmd[26] = 1;
                        else cmd[26] = 0;
                    }
                    // The header frame goes first; the hotel types get a 50 pause after each
                    // frame, the others 20.
                    if (HDLUDP.AddBufToSndList(ref cmd, 4986, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                            CommonFunction.TimeBetwnNext(50, this);
                        else CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                    // Code bytes are sent only when Codes has non-blank text.
                    if (ir.Codes != null && ir.Codes.Trim() != "")
                    {
                        // The stored hex text, "12 AB ..." as built by ReadIRCodesList, is turned
                        // back into bytes.
                        byte[] bycodes = CommonFunction.HexToByte(ir.Codes);
                        // Codes are sent in parts of up to 62 bytes, each framed as slot, part
                        // number from 1, then data. 130 bytes give 3 parts of 62, 62 and 6; 124
                        // bytes give 2 full 64-byte frames.
                        if (bycodes.Length > 62)
                        {
                            // Ceiling division: 130 / 62 = 2, and the remainder 6 raises it to 3.
                            int count = bycodes.Length / 62;
                            if (bycodes.Length % 62 != 0)
                                count++;
                            for (int j = 0; j < count; j++)
                            {
                                if (bycodes.Length % 62 != 0)
                                {
                                    if (j == count - 1)
                                    {
                                        // Only the last part of an uneven split is shorter: 2 +
                                        // 130 % 62 = 8 bytes.
                                        cmd = new byte[2 + bycodes.Length % 62];
                                        if (ir.LoopID <= MaxACCount)
                                            cmd[0] = Convert.ToByte(ir.LoopID);
                                        else cmd[0] = Convert.ToByte(ir.LoopID - MaxACCount);
                                        cmd[1] = Convert.ToByte(j + 1);
                                        for (int k = 0; k < bycodes.Length % 62; k++)
                                            cmd[2 + k] = bycodes[j * 62 + k];
                                    }
                                    else
                                    {
                                        cmd = new byte[64];
                                        if (ir.LoopID <= MaxACCount)
                                            cmd[0] = Convert.ToByte(ir.LoopID);
                                        else
                                            cmd[0] = Convert.ToByte(ir.LoopID - MaxACCount);
                                        cmd[1] = Convert.ToByte(j + 1);
                                        for (int k = 0; k < 62; k++)
                                            cmd[2 + k] = bycodes[j * 62 + k];
                                    }
                                }
                                else
                                {
                                    cmd = new byte[64];
                                    if (ir.LoopID <= MaxACCount)
                                        cmd[0] = Convert.ToByte(ir.LoopID);
                                    else cmd[0] = Convert.ToByte(ir.LoopID - MaxACCount);
                                    cmd[1] = Convert.ToByte(j + 1);
                                    for (int k = 0; k < 62; k++)
                                        cmd[2 + k] = bycodes[j * 62 + k];
                                }
                                if (HDLUDP.AddBufToSndList(ref cmd, 4986, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                                        CommonFunction.TimeBetwnNext(50, this);
                                    else CommonFunction.TimeBetwnNext(20, this);
                                }
                                else return false;
                            }
                        }
                        else
                        {
                            // Up to 62 bytes fit one frame of part 1, sized 2 + n.
                            cmd = new byte[2 + bycodes.Length];
                            if (ir.LoopID <= MaxACCount)
                                cmd[0] = Convert.ToByte(ir.LoopID);
                            else cmd[0] = Convert.ToByte(ir.LoopID - MaxACCount);
                            cmd[1] = 1;
                            bycodes.CopyTo(cmd, 2);
                            if (HDLUDP.AddBufToSndList(ref cmd, 4986, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                                    CommonFunction.TimeBetwnNext(50, this);
                                else CommonFunction.TimeBetwnNext(20, this);
                            }
                            else return false;
                        }
                        // The code flag is reset only after every part is accepted.
                        ir.isSaveCodes = false;
                    }
                }
                // Progress advances by one per code, starting from the given base.
                OnProcess(bytProcess + i);
            }
            return true;
        }

        /// <summary>
        /// 读取红外学习编码
        /// </summary>
        /// <param name="bytProcess">进度起始点</param>
        /// <returns></returns>
        public bool ReadIRLearnerCodes(byte bytProcess)
        {
            // && binds tighter than ||, so this runs for types that are neither 6100 nor
            // 4-channel, and also for hotel types even when they appear in those lists.
            if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) && !HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                byte[] cmd = new byte[3];
                // The first byte is 11 for the 6100 and hotel types and 29 otherwise, the same
                // values SaveIRLearnerCodes derives as MaxIRDevice + 1.
                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    cmd[0] = 11;
                else cmd[0] = 29;
                cmd[1] = 0;
                // The request asks for a presence bitmap covering MaxIRLearnCount slots.
                cmd[2] = MaxIRLearnCount;
                if (HDLUDP.AddBufToSndList(ref cmd, 56198, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // The bitmap size is the count divided by 8, rounded up: 100 gives 13 bytes,
                    // 170 gives 22 and 180 gives 23. The initial 13 is always overwritten.
                    int farr = 13;
                    farr = MaxIRLearnCount / 8;
                    if (MaxIRLearnCount % 8 != 0)
                        farr++;
                    byte[] arr = new byte[farr];
                    // The bitmap starts at reply offset 28.
                    Array.Copy(cmd, 28, arr, 0, arr.Length);
                    string hexcode = "";
                    // Bytes are taken last to first and each one's bits are emitted low bit first.
                    // If arr[12] = 0x05 ("00000101"), the string starts "10100000", marking slots
                    // 1 and 3 as used.
                    for (int i = farr - 1; i >= 0; --i)
                    {
                        string tempHexCode = CommonFunction.AddLeftZero(Convert.ToString(arr[i], 2), 8);

                        for (int j = 7; j >= 0; --j)
                        {
                            string tempstr = tempHexCode.Substring(j, 1);
                            hexcode += tempstr;
                        }
                    }

                    CommonFunction.TimeBetwnNext(10, this);
                    // Slot i looks at character i - 1 of the bit string.
                    for (byte i = 1; i <= MaxIRLearnCount; i++)
                    {
                        IRCode ir = null;
                        #region 检索获取编码的类对象
                        // Learned codes live in the inherited IRCodes list, separate from
                        // NewIRCodes; each is matched by LoopID or created.
                        if (IRCodes.Where((p) => p.LoopID == i).Count() > 0)
                        {
                            ir = IRCodes.Where((p) => p.LoopID == i).FirstOrDefault();
                        }
                        else
                        {
                            ir = new IRCode(DeviceGuid, ProjectGuid);
                            ir.LoopID = i;
                            IRCodes.Add(ir);
                        }
                        #endregion
                        string tempname = "";
                        // Text and the enable flag are reset first, so slots whose bit is 0 end
                        // disabled with empty codes.
                        ir.Codes = "";
                        ir.FunctionEnable = 0;
                        if (hexcode.Trim() != "")
                            if (hexcode.Substring(i - 1, 1) == "1")
                            {
                                ir.FunctionEnable = 1;
                                // The name request is [11 or 29, i]; the reply has the name at
                                // 29..48.
                                cmd = new byte[2];
                                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                                    cmd[0] = 11;
                                else cmd[0] = 29;
                                cmd[1] = i;
                                if (HDLUDP.AddBufToSndList(ref cmd, 56178, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                                {
                                    Byte[] str = new Byte[20];
                                    if (HDLIRSenderDeviceType.RENVETONewIRModuleDeviceType1303.Contains(DeviceType))
                                    {
                                        // Only 1303 types read a big-endian temperature ID from
                                        // bytes 49..50; SaveIRLearnerCodes always writes it back
                                        // at frame bytes 22..23.
                                        ir.CodesTemperatureID = cmd[49] * 256 + cmd[50];
                                    }
                                    for (int j = 0; j < 20; j++)
                                    {
                                        str[j] = cmd[29 + j];
                                    }
                                    tempname = CommonFunction.Byte2String(str);
                                    ir.Name = tempname;
                                    ir.isSaveName = false;
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else return false;
                                /////////////////////////////////////////
                                cmd = new byte[3];
                                // The code-info request is [0, 11 or 29, i]. The reply's byte 27
                                // is the number of 16-byte packets and byte 28 a length; a length
                                // of 0 leaves the count at 0, so no packets are fetched.
                                cmd[0] = 0;
                                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                                    cmd[1] = 11;
                                else cmd[1] = 29;
                                cmd[2] = i;
                                int filecount = 0;
                                int length = 16;
                                if (HDLUDP.AddBufToSndList(ref cmd, 56188, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    length = cmd[28];
                                    if (length != 0)
                                    {
                                        filecount = cmd[27];
                                    }
                                }
                                else return false;
                                // Packet j is requested as [11 or 29, i, 16, j], and its 16 bytes
                                // come from reply offset 27.
                                for (byte j = 0; j < filecount; j++)
                                {
                                    cmd = new byte[4];
                                    if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                                        cmd[0] = 11;
                                    else cmd[0] = 29;
                                    cmd[1] = i;
                                    cmd[2] = 16;
                                    cmd[3] = j;
                                    if (HDLUDP.AddBufToSndList(ref cmd, 56190, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                    {
                                        Byte[] revcode = new Byte[16];
                                        Array.Copy(cmd, 27, revcode, 0, 16);
                                        string tempcode = "";
                                        for (int k = 0; k < revcode.Length; k++)
                                        {
                                            // Each byte is padded to two hex digits, so 0x0A gives
                                            // "0A"; bytes in a packet are separated by spaces, and
                                            // packets by ';'.
                                            tempcode += CommonFunction.AddLeftZero(revcode[k].ToString("X"), 2) + " ";
                                        }
                                        tempcode = tempcode.Trim();
                                        ir.Codes += tempcode + ";";
                                        CommonFunction.TimeBetwnNext(20, this);
                                    }
                                    else return false;
                                }
                                // The trailing ';' is removed: "AA BB;CC DD;" becomes "AA BB;CC
                                // DD", the format SaveIRLearnerCodes splits on.
                                if (ir.Codes.Length > 0)
                                    ir.Codes = ir.Codes.Trim().Substring(0, ir.Codes.Length - 1);
                            }
                        // Integer arithmetic spreads progress from base to base + 10; with base 30
                        // and 100 slots, i = 50 gives 35.
                        OnProcess(bytProcess + i * 10 / (MaxIRLearnCount));
                    }
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 保存红外学习编码
        /// </summary>
        /// <param name="PageIndex">保存参数的页码，具体请参照DeviceReadPageDefine枚举</param>
        /// <param name="bytProcess">进度起始点</param>
        /// <returns></returns>
        public bool SaveIRLearnerCodes(DeviceReadPageDefine PageIndex, byte bytProcess)
        {
            byte[] cmd = null;
            // The same device-type test as ReadIRLearnerCodes, so read and save cover the same
            // types.
            if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) && !HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                for (byte i = 0; i < IRCodes.Count; i++)
                {
                    IRCode ir = IRCodes[i];
                    // A pending deletion is sent first as [MaxIRDevice + 1, LoopID]. It then sets
                    // FunctionEnable to 0, so the write block below is skipped for that code.
                    if (ir.isDeleteCodes)
                    {
                        cmd = new byte[2];
                        // MaxIRDevice + 1 gives 29 for 28-slot types and 11 for the 10-slot ones.
                        cmd[0] = Convert.ToByte(MaxIRDevice + 1);
                        cmd[1] = Convert.ToByte(ir.LoopID);
                        if (HDLUDP.AddBufToSndList(ref cmd, 56186, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            ir.FunctionEnable = 0;
                            ir.isDeleteCodes = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                    }
                    // Only enabled codes, those marked present by the read bitmap, are written.
                    if (ir.FunctionEnable == 1)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || ir.isSaveName)
                        {
                            // The frame is the group byte, LoopID, 20 name bytes and the
                            // temperature ID split high/low at 22..23.
                            cmd = new byte[24];
                            cmd[0] = Convert.ToByte(MaxIRDevice + 1);
                            cmd[1] = Convert.ToByte(ir.LoopID);
                            byte[] str = CommonFunction.StringToByte(ir.Name);
                            if (str.Length >= 20)
                                Array.Copy(str, 0, cmd, 2, 20);
                            else Array.Copy(str, 0, cmd, 2, str.Length);
                            cmd[22] = (byte)(ir.CodesTemperatureID / 256);
                            cmd[23] = (byte)(ir.CodesTemperatureID % 256);
                            if (HDLUDP.AddBufToSndList(ref cmd, 56180, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                            {
                                ir.isSaveName = false;
                                // A longer pause of 100 follows a name write.
                                CommonFunction.TimeBetwnNext(100, this);
                            }
                            else return false;
                        }
                        // Codes are written for AllInfo or when dirty, and only when there is
                        // non-blank code text.
                        if ((PageIndex == DeviceReadPageDefine.AllInfo || ir.isSaveCodes) && ir.Codes != null && ir.Codes.Trim() != "")
                        {
                            string[] arrstr = new string[0];
                            // Text from ReadIRLearnerCodes holds ';'-separated 16-byte packets;
                            // text without ';' is treated as one packet.
                            if (ir.Codes.Contains(";"))
                                arrstr = ir.Codes.Trim().Split(';');
                            else
                            {
                                arrstr = new string[1];
                                arrstr[0] = ir.Codes;
                            }
                            // Each packet takes 16 bytes in a contiguous buffer; packet j lands at
                            // offset 16 * j.
                            byte[] code = new byte[arrstr.Length * 16];
                            for (int j = 0; j < arrstr.Length; j++)
                            {
                                byte[] tempcode = CommonFunction.HexToByte(arrstr[j]);
                                Array.Copy(tempcode, 0, code, 16 * j, 16);
                            }
                            // The header frame carries bytes 2 and 3 of the first packet as its
                            // last two bytes.
                            cmd = new byte[4];
                            cmd[0] = Convert.ToByte(MaxIRDevice + 1);
                            cmd[1] = Convert.ToByte(ir.LoopID);
                            cmd[2] = code[2];
                            cmd[3] = code[3];
                            if (HDLUDP.AddBufToSndList(ref cmd, 56174, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true))
                            {
                                CommonFunction.TimeBetwnNext(20, this);
                                // Each packet goes as 18 bytes, [11 or 29, LoopID, 16 code bytes],
                                // with a 50 pause after each.
                                for (int k = 0; k < arrstr.Length; k++)
                                {
                                    cmd = new byte[18];
                                    if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                                        cmd[0] = 11;
                                    else cmd[0] = 29;
                                    cmd[1] = Convert.ToByte(ir.LoopID);
                                    Array.Copy(code, k * 16, cmd, 2, 16);
                                    if (HDLUDP.AddBufToSndList(ref cmd, 56176, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                                    {
                                        CommonFunction.TimeBetwnNext(50, this);
                                    }
                                    else return false;
                                }
                            }
                            else return false;
                        }
                    }
                    // Progress spreads from base to base + 10 across the IRCodes list.
                    OnProcess(bytProcess + i * 10 / IRCodes.Count);
                }
            }
            return true;
        }

        /// <summary>
        /// 读取万能设置
        /// </summary>
        /// <returns></returns>
        public bool ReadUVInfo()
        {
            // 729 types have no universal settings, so nothing is read and true is returned.
            if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(DeviceType))
            {
                byte count = 1;
                // There are 99 universal entries, or 100 for 6100; the byte loop cannot wrap
                // because the bound stays below 255.
                byte AcycleCount = 99;
                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType))
                    AcycleCount = 100;
                for (byte i = count; i <= AcycleCount; i++)
                {
                    UniversalFunction uv = null;
                    #region 获取万能的类对象
                    // Each LoopID has two entries told apart by FourChannelIRUVStatus, so the
                    // lookup matches both fields; this one is status 1.
                    if (myUVList.Where(p => p.LoopID == i && p.FourChannelIRUVStatus == 1).Count() > 0)
                    {
                        uv = myUVList.Where(p => p.LoopID == i && p.FourChannelIRUVStatus == 1).FirstOrDefault();
                    }
                    else
                    {
                        uv = new UniversalFunction(DeviceGuid, ProjectGuid);
                        uv.LoopID = i;
                        uv.FourChannelIRUVStatus = 1;
                        myUVList.Add(uv);
                    }
                    #endregion
                    // The request is [i, status]; the reply's 11 bytes at 25..35 become the raw
                    // config sent back unchanged on save.
                    byte[] cmd = new byte[2];
                    cmd[0] = i;
                    cmd[1] = 1;
                    if (HDLUDP.AddBufToSndList(ref cmd, 56214, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                    {
                        uv.FourChannelIRUVConfig.Clear();
                        for (int j = 0; j < 11; j++)
                            uv.FourChannelIRUVConfig.Add(cmd[25 + j]);
                        uv.isSaveFourChannelIRUVConfig = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    /////////////////////////////////////////
                    UniversalFunction uv2 = null;
                    #region 获取万能的类对象
                    // This is the status 0 partner for the same LoopID, looked up and filled the
                    // same way.
                    if (myUVList.Where(p => p.LoopID == i && p.FourChannelIRUVStatus == 0).Count() > 0)
                    {
                        uv2 = myUVList.Where(p => p.LoopID == i && p.FourChannelIRUVStatus == 0).FirstOrDefault();
                    }
                    else
                    {
                        uv2 = new UniversalFunction(DeviceGuid, ProjectGuid);
                        uv2.LoopID = i;
                        uv2.FourChannelIRUVStatus = 0;
                        myUVList.Add(uv2);
                    }
                    #endregion
                    cmd = new byte[2];
                    cmd[0] = i;
                    cmd[1] = 0;
                    if (HDLUDP.AddBufToSndList(ref cmd, 56214, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                    {
                        uv2.FourChannelIRUVConfig.Clear();
                        for (int j = 0; j < 11; j++)
                            uv2.FourChannelIRUVConfig.Add(cmd[25 + j]);
                        uv2.isSaveFourChannelIRUVConfig = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    // Progress runs from 40 to 50; for 99 entries, i = 99 gives 40 + 990 / 99 =
                    // 50.
                    OnProcess(40 + i * 10 / AcycleCount);
                }
            }
            return true;
        }

        /// <summary>
        /// 添加默认的万能红外控制类
        /// </summary>
        public void AddDefaulUVList()
        {
            // Builds the same LoopID range as ReadUVInfo, with no device exchange.
            if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(DeviceType))
            {
                byte count = 1;
                byte AcycleCount = 99;
                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(DeviceType))
                    AcycleCount = 100;
                for (byte i = count; i <= AcycleCount; i++)
                {
                    UniversalFunction uv = null;
                    #region 获取万能的类对象
                    // Only status 1 entries are created, and existing ones are left untouched, so
                    // repeated calls add nothing.
                    if (myUVList.Where(p => p.LoopID == i && p.FourChannelIRUVStatus == 1).Count() > 0)
                    {
                        uv = myUVList.Where(p => p.LoopID == i && p.FourChannelIRUVStatus == 1).FirstOrDefault();
                    }
                    else
                    {
                        uv = new UniversalFunction(DeviceGuid, ProjectGuid);
                        uv.LoopID = i;
                        uv.FourChannelIRUVStatus = 1;
                        myUVList.Add(uv);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 读取广播温度
        /// </summary>
        /// <returns></returns>
        public bool ReadBroadcastTemperature()
        {
            // The list is reset to one blank sensor, so index 0 exists before the reply is parsed;
            // a failed request leaves that blank sensor in place.
            myBroadcastTempTarget.Clear();
            myBroadcastTempTarget.Add(new PanelAC.SensorInfo(ProjectGuid));
            byte[] cmd = null;
            // The wireless argument is passed as a constant false here, unlike most exchanges in
            // this class.
            if (HDLUDP.AddBufToSndList(ref cmd, 57592, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // Reply layout: 25 enable, 26..27 subnet and device, 28 channel, 29 inversion.
                myBroadcastTempTarget[0].Enable = cmd[25];
                myBroadcastTempTarget[0].SetSubnetIDAndDeviceIDManual(cmd[26], cmd[27]);
                myBroadcastTempTarget[0].ChannelID = cmd[28];
                if (isReadDefaultConfig)
                    myBroadcastTempTarget[0].ChannelID = 10;
                myBroadcastTempTarget[0].Inversion = cmd[29];
                // Cleared so that SaveDeviceConfig, outside AllInfo, does not resend what was just
                // read.
                myBroadcastTempTarget[0].isSaveSensorInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// 保存红外转发器广播温度探测器
        /// </summary>
        /// <returns></returns>
        public bool SaveBroadcastTemperature()
        {
            // An empty or null list sends nothing and still reports success.
            if (myBroadcastTempTarget != null && myBroadcastTempTarget.Count > 0)
            {
                var info = myBroadcastTempTarget[0];
                // The write order is enable, subnet, device, channel, which differs from the reply
                // order (channel before subnet) and leaves out inversion.
                byte[] cmd = new byte[] { info.Enable, info.SubnetID, info.DeviceID, info.ChannelID };
                if (HDLUDP.AddBufToSndList(ref cmd, 57594, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    info.isSaveSensorInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 保存红外转发器探测器采集信息
        /// </summary>
        /// <returns></returns>
        public bool SaveDetectionInfo()
        {
            // The frame is fixed at four bytes, filled from the first four DetectionInfo entries;
            // the read stores five.
            byte[] cmd = new byte[4];
            // An empty list sends nothing, returns true, and leaves isSaveDetectionInfo unchanged.
            if (DetectionInfo.Count > 0)
            {
                Array.Copy(DetectionInfo.ToArray(), 0, cmd, 0, cmd.Length);
                if (HDLUDP.AddBufToSndList(ref cmd, 55666, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveDetectionInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 万能红外序列类，继承自万能红外类
        /// </summary>
        [Serializable]
        public class UniversalSequence : UniversalFunction
        {

            /// <summary>
            /// 万能序列的JSON顶部类型
            /// </summary>
            [Newtonsoft.Json.JsonProperty]
            private string _UniversalSequenceJsonMask = "UniversalSequence";

            /// <summary>
            /// 序列配置列表
            /// </summary>
            public ObservableCollection<UniversalFunction> mySequceConfig = new ObservableCollection<UniversalFunction>();

            /// <summary>
            /// 重写构造函数
            /// </summary>
            public UniversalSequence() : base()
            {
                // Both constructors hook mySequceConfig, so steps added after construction forward
                // their changes.
                SetEvent();
            }

            /// <summary>
            ///重写带参构造函数
            /// </summary>
            /// <param name="guid">唯一标识</param>
            /// <param name="project">所属项目唯一标识</param>
            public UniversalSequence(Guid guid, Guid project) : base(guid, project)
            { SetEvent(); }

            /// <summary>
            /// Read-only JSON type marker, serialized through its private JsonProperty field.
            /// </summary>
            public string UniversalSequenceJsonMask
            {
                get { return _UniversalSequenceJsonMask; }
            }

            /// <summary>
            /// 设置相应的属性变动事件传递
            /// </summary>
            private void SetEvent()
            {
                // Only the step collection is subscribed; the sequence's own property changes are
                // raised by the base class.
                mySequceConfig.CollectionChanged += MySequceConfig_CollectionChanged;
            }

            /// <summary>
            /// 序列列表发生了相应的改变
            /// </summary>
            /// <param name="sender">事件发送者</param>
            /// <param name="e">改变事件</param>
            private void MySequceConfig_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Steps are hooked on Add; unlike the outer class's handlers, no whole-object
                // notification is raised for collection changes.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var current in e.NewItems)
                    {
                        if (current is UniversalFunction)
                        {
                            (current as UniversalFunction).PropertyChanged += UniversalSequence_PropertyChanged;
                        }
                    }
                }
            }

            /// <summary>
            /// 序列属性发生了相应的改变
            /// </summary>
            /// <param name="obj">事件发送者</param>
            /// <param name="propervalue">事件值</param>
            /// <param name="propertyname">事件名称</param>
            private void UniversalSequence_PropertyChanged(object obj, object propervalue, string propertyname)
            {
                // The changed value is dropped; the two-argument call passes only the step and its
                // name, prefixed by "mySequceConfig_".
                NotifyPropertyChanged(obj, "mySequceConfig_" + propertyname);
            }
        }
    }
}
