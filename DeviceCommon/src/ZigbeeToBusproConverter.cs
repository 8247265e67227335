/*
 * Reads and writes the configuration of a converter device and the channel devices bound to it.
 * All device traffic goes through HDLUDP.AddBufToSndList, and fields are read from the reply at
 * fixed offsets. ReadDeviceConfig rebuilds myFunctionList, one entry per channel, and fills in
 * types and names from the group and function replies. It then reads the control targets, door
 * lock users, alarm targets, history and floor heating settings for the requested page, and
 * finally calls the base read. SaveDeviceConfig runs the base save first, then writes the route
 * value, clock, names, lock data, targets and floor heating settings. FunctionTarget is linked to
 * myFunctionList by KeyID equal to LoopID, and the isSave flags mark pending writes.
 */
using CommonUserControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DeviceCommon
{
    /// <summary>
    /// Holds the device type codes for this converter family. In the code shown, membership of
    /// DeviceType in RENVETOZaveDeviceTypeList decides whether the route number is read and saved.
    /// It also decides whether byte 26 of the access status reply is taken as the delete-enable
    /// flag.
    /// </summary>
    public static class ZigbeeToBusproConverterDeviceTypeList
    {
        /// <summary>
        /// 设备类型列表
        /// </summary>
        public static readonly int[] AllZigbeeToBusproConverterDeviceTypeList = new[]
        {
            #region

            1080,/*ZigBee转BUSPRO转换器*/
            1124,/*ZigBee转BUSPRO转换器 - 80转换器*/
            1162,/*ZigBee转BUSPRO转换器 - 80转换器，支持转换器掉电状态 DevV1.8.0(235)*/
            #endregion
        };

        /// <summary>
        /// 允许删除设备的设备类型列表
        /// </summary>
        public static readonly int[] RENVETOZaveDeviceTypeList = new[]
        {
            #region

            1124,/*ZigBee转BUSPRO转换器 - 80转换器*/
            #endregion
        };

        /// <summary>
        /// 具有转换器掉电状态上报的设备类型列表
        /// </summary>
        public static readonly int[] RENVETOZigbeeToBusproConverterWithStatusDeviceTypeList = new[]
        {
            #region

            1162,/*ZigBee转BUSPRO转换器 - 80转换器，支持转换器掉电状态 DevV1.8.0(235)*/
            #endregion
        };
    }

    public partial class ZigbeeToBusproConverter : DeviceBasic
    {

        /// <summary>
        /// 功能列表
        /// </summary>
        public ObservableCollection<FunctionBasic> myFunctionList = new ObservableCollection<FunctionBasic>();
        /// <summary>
        /// Control targets for every channel share one flat collection. Each entry belongs to the
        /// function whose LoopID equals its KeyID, and the ID is the target slot 1 to 20.
        /// ReadFunctionTarget fills it and SaveFunctionTarget writes it back.
        /// </summary>
        public ObservableCollection<ControlTargets> FunctionTarget = new ObservableCollection<ControlTargets>();
        /// <summary>
        /// The attribute makes Json.NET serialize this private field, so saved data carries the
        /// fixed marker text. It is exposed read-only through ZigbeeToBusproConverterJsonMark.
        /// </summary>
        [JsonProperty]                                                                                                                   //标记json属性
        private string _ZigbeeToBusproConverterJsonMark = "ZigbeeToBusproConverter";
        /// <summary>
        /// Filled from the PC clock and sent by SaveDeviceConfig on every save.
        /// </summary>
        public SystemTime mySystemTime = new SystemTime();
        /// <summary>
        /// The handlers are attached here so that any later change to either collection, or to an
        /// item added to it, is forwarded through NotifyPropertyChanged.
        /// </summary>
        public ZigbeeToBusproConverter()
        {
            FunctionTarget.CollectionChanged += FunctionTarget_CollectionChanged;
            myFunctionList.CollectionChanged += MyFunctionList_CollectionChanged;

        }

        /// <summary>
        /// Only added targets get a PropertyChanged subscription. Every action, including Remove
        /// and Reset, ends with a general notification that has a null sender and an empty name.
        /// </summary>
        private void FunctionTarget_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object o in e.NewItems)
                {
                    if (o != null && o is ControlTargets)
                    {
                        (o as ControlTargets).PropertyChanged += KeyTargets_PropertyChanged;
                        // Each added target raises its own notification with the target as sender.
                        // Loading N targets therefore raises N of these plus one general
                        // notification.
                        NotifyPropertyChanged(o, "FunctionTarget");
                    }
                }

            }
            // This general notification runs for every collection change, so clearing or removing
            // targets is also reported.
            NotifyPropertyChanged(null, "");
        }

        /// <summary>
        /// Forwards a change inside one target, with that target as sender, under the same
        /// "FunctionTarget" name used when it was added.
        /// </summary>
        private void KeyTargets_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "FunctionTarget");
        }

        /// <summary>
        /// 功能列表变动时将属性变化事件绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyFunctionList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Add and Replace both subscribe each new FunctionBasic item. Other actions, such as
            // Clear in ReadDeviceConfig, only raise the general notification below.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object o in e.NewItems)
                {
                    if (o is FunctionBasic)
                    {
                        (o as FunctionBasic).PropertyChanged += myFunctionList_PropertyChanged;
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                foreach (object o in e.NewItems)
                {
                    if (o is FunctionBasic)
                    {
                        (o as FunctionBasic).PropertyChanged += myFunctionList_PropertyChanged;
                    }
                }
            }
            // Unlike the target handler, this one passes the device itself as sender, with an
            // empty property name.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 当任何功能列表中属性变化时触发的委托对象
        /// </summary>
        /// <param name="obj">触发的FUNCTIONBASIC对象</param>
        /// <param name="propervalue">值</param>
        /// <param name="propertyname">属性名</param>
        private void myFunctionList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // The prefix lets listeners tell function changes apart from device changes. For
            // example, a function's "Name" change is raised as "myFunctionList_Name", carrying the
            // function object and the new value.
            NotifyPropertyChanged(obj, propervalue, "myFunctionList_" + propertyname);
        }

        /// <summary>
        /// 标记json属性  只读
        /// </summary>
        public string ZigbeeToBusproConverterJsonMark
        {
            get { return _ZigbeeToBusproConverterJsonMark; }
        }

        /// <summary>
        /// 绑定的ZigBee通道设备是否允许接入（0：不允许； 1：允许）
        /// </summary>
        public byte ZigbeeDeviceAccessStatus { get; set; }

        /// <summary>
        /// 通道设备是否允许删除（37型协议专用） 0:不允许 ； 1：允许
        /// </summary>
        public byte EnableDeleteDeviceStatus { get; set; }

        /// <summary>
        /// 路由节点值，通过保存路由节点，转换器和绑定的zigbee通道设备都会按此新值刷新
        /// </summary>
        private byte _RouteValue;

        /// <summary>
        /// 路由节点值，通过保存路由节点，转换器和绑定的zigbee通道设备都会按此新值刷新
        /// </summary>
        public byte RouteValue
        {
            // The setter always notifies, even when the value is unchanged. It does not set
            // isSaveRouteValue, so a caller that wants the new value written must set that flag or
            // save with AllInfo.
            get { return _RouteValue; }
            set
            {
                _RouteValue = value;
                NotifyPropertyChanged(_RouteValue, "RouteValue");
            }
        }

        /// <summary>
        /// 是否保存路由节点值，如无特殊需求，建议为false,并在保存设备配置时在最前面保存路由节点
        /// </summary>
        public bool isSaveRouteValue { get; set; }


        /// <summary>
        /// 当前选中的ZIGBEE门锁，读取组时需要配置多个ZigbeeDoorLock的对象，读取信息时根据是否选中判断是哪一个
        /// </summary>
        [JsonIgnore]
        public AlteVoZigbeeDoorLock CurrenSelectedAlteVoZigbeeDoorLock { get; set; }
        /// <summary>
        /// 当前选中的用户信息，配置页选择会直接更新
        /// </summary>
        [JsonIgnore]
        public AlteVoZigbeeDoorLock.UserInfo CurrenSelectedUserInfo { get; set; }

        /// <summary>
        /// 出现1216错误的时候触发一次忽略错误读一次
        /// </summary>
        [JsonIgnore]
        public bool isReadTargetList { get; set; }
        /// <summary>
        /// Full read of every page, the same as calling ReadDeviceConfig with AllInfo.
        /// </summary>
        public void ReadZigbeeToBusproConverterDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Order matters. The common base info is read first, and the channel list is rebuilt
        /// before any per-channel step because the later loops work on myFunctionList. Progress
        /// goes through OnProcess 1 to 100. Any failed request returns false at once, and whatever
        /// was read up to that point stays in the object.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!this.ReadDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            // A null buffer is passed by ref. After a successful call, arayTmp holds the reply,
            // which is why the code reads fields like arayTmp[25] right after each request.
            byte[] arayTmp = null;
            OnProcess(1);
            // Channel rebuild, route value, type/name discovery and access status only happen for
            // AllInfo or the basic page. Other pages work on the list left by an earlier read.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsBasic)
            {
                /******************************执行自定义读取配置代码从下面开始在此区域读取设备配置-者以下开始写读取功能块的基础信息***********************************/
                #region
                myFunctionList.Clear();
                // One entry is kept for every channel from 1 to intMaxValue and its type is reset
                // to UnKown. Channels the device does not report later stay UnKown rather than
                // keeping an older type. Because the list was just cleared, the lookup always
                // creates a new AlteVoZigbeeDoorLock for each channel.
                for (byte i = 1; i <= this.intMaxValue; i++)
                {
                    // Because myFunctionList was cleared just above, this lookup never finds a
                    // match here. Every channel from 1 to intMaxValue becomes a new lock object.
                    FunctionBasic myFunction = null;
                    if (myFunctionList.Where(p => p.LoopID == i).Count() <= 0)
                    {
                        myFunction = new AlteVoZigbeeDoorLock(this.DeviceGuid, this.ProjectGuid);
                        myFunction.LoopID = i;
                        myFunction.Type = CommonEnum.FunctionList.UnKown;
                        myFunctionList.Add(myFunction);
                    }
                    else
                    {
                        myFunction = myFunctionList.Where(p => p.LoopID == i).FirstOrDefault();
                        myFunction.Type = CommonEnum.FunctionList.UnKown;
                    }
                }

                #region 读取ZIGBEE通道设备重复ID

                // Route-number reads and writes are only done for types outside
                // RENVETOZaveDeviceTypeList. Types in that list report the delete-enable flag
                // instead, in ReadZigbeeDeviceAccessStatus.
                if (ZigbeeToBusproConverterDeviceTypeList.RENVETOZaveDeviceTypeList.Contains(DeviceType) == false)
                {
                    // Route number read. Byte 25 of the reply becomes RouteValue.
                    if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_get_route_no,
                         SubnetID, DeviceID,
                         false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                         this.DeviceIP, this) == false)
                    {
                        return false;
                    }
                    RouteValue = arayTmp[25];
                    // The freshly read value is not a pending change, so a later save will not
                    // resend it unless the flag is set again or AllInfo is saved.
                    isSaveRouteValue = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }

                #endregion

                int i_time = 0, j_time = 0;
                Random rd = new System.Random();
                // Next(1, 255) excludes the upper bound, so each of the two request bytes is in 1
                // to 254.
                i_time = rd.Next(1, 255);
                j_time = rd.Next(1, 255);
                arayTmp = new byte[] { (byte)i_time, (byte)j_time };

                if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.controlCmd.C_READ_GROUP,
                     SubnetID, DeviceID,
                     false, true, false,
                     this.DeviceIP, this) == false)
                {
                    return false;
                }
                // When isReadDefaultConfig is set, the group reply is not parsed. Every channel
                // then keeps the UnKown type and the empty data from the rebuild loop.
                if (!isReadDefaultConfig)
                {
                    // The existing comment notes a fixed 36 bytes. Whatever lies beyond them is
                    // copied from offset 50. For example, a count of 42 at offset 16 gives 6
                    // bytes, which is two 3-byte entries.
                    if (arayTmp[16] > 36) //最小20  //4+ 2 funtype  2 address 20 name  8 功能块上报ID
                    {
                        byte[] arayTmp2 = new byte[arayTmp[16] - 36];
                        Array.Copy(arayTmp, 50, arayTmp2, 0, arayTmp2.Length);
                        // Each 3-byte entry is two identifying bytes plus a count. Leftover bytes
                        // that do not fill a whole entry are ignored; 7 bytes still give 2
                        // entries.
                        for (byte j = 0; j < arayTmp2.Length / 3; j++)
                        {
                            // One C_READ_FUNC request is made per index 1 to the entry's count. An
                            // entry with count 3 produces three requests carrying index 1, 2 and
                            // 3.
                            for (byte i = 1; i <= arayTmp2[j * 3 + 2]; i++)
                            {
                                arayTmp = new byte[3];
                                arayTmp[0] = arayTmp2[j * 3];
                                arayTmp[1] = arayTmp2[j * 3 + 1];
                                arayTmp[2] = i;
                                // The three request bytes are also passed after the true flag,
                                // alongside the payload.
                                if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.controlCmd.C_READ_FUNC,
                                     SubnetID, DeviceID,
                                     false, true, false,
                                     this.DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2]) == false)
                                {
                                    return false;
                                }
                                // Only replies longer than 50 bytes are parsed, because byte 50
                                // carries the channel. Shorter replies leave that channel
                                // unchanged.
                                if (arayTmp.Length > 50)
                                {
                                    // The channel byte in the reply is zero-based. A value of 0
                                    // maps to LoopID 1. A value with no matching function, such as
                                    // one above intMaxValue, is skipped.
                                    FunctionBasic MyTheFunction = myFunctionList.Where(p => p.LoopID == arayTmp[50] + 1).FirstOrDefault();
                                    if (MyTheFunction != null)
                                    {
                                        // The two type bytes are combined high byte first. For
                                        // example, 0x01 then 0xB2 gives 1 * 256 + 178 = 434, which
                                        // is then cast to CommonEnum.FunctionList.
                                        int funcType = arayTmp[25] * 256 + arayTmp[26]; //ZIGBEE通道设备配置器读到的是01 B2，所以此处进行大小端转换
                                        MyTheFunction.LoopID = MyTheFunction.LoopID;
                                        MyTheFunction.Type = (CommonEnum.FunctionList)funcType;
                                        byte[] name = new byte[20];
                                        // The name occupies 20 bytes from offset 28, the same
                                        // width SaveDeviceConfig writes back.
                                        Array.Copy(arayTmp, 28, name, 0, 20);
                                        MyTheFunction.Name = CommonFunction.Byte2String(name);
                                        // A name just read from the device is not pending, so it
                                        // is only rewritten if edited or if AllInfo is saved.
                                        MyTheFunction.isSaveName = false;

                                    }
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                            }
                        }
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
                OnProcess(2);
                #region zb 通道设备访问使能
                // This fills ZigbeeDeviceAccessStatus and, for types in RENVETOZaveDeviceTypeList,
                // EnableDeleteDeviceStatus. Its result does not stop the read.
                ReadZigbeeDeviceAccessStatus();
                #endregion
                OnProcess(3);
                #endregion
                /******************************执行自定义读取配置代码从上面结束在此区域读取设备配置-者以上结束写读取功能块的基础信息***********************************/
            }

            OnProcess(10);

            /*读取功能块超目标连接*/
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsBasic)
            {
                foreach (FunctionBasic item in myFunctionList)
                {
                    // Targets are read for every channel except two kinds: those whose strFunction
                    // equals the current text of language entry 183, and YaleZigbeeDoorLock
                    // channels. Channels still typed UnKown are included.
                    if (item.strFunction != CommonUserControl.ControlCommonCscont.myLanguageList[183].CurrentDisplay && item.Type != CommonEnum.FunctionList.YaleZigbeeDoorLock)
                    {
                        if (!ReadFunctionTarget(item))
                        {
                            return false;
                        }
                    }
                    // Integer progress between 10 and 20. For example, LoopID 4 of 8 channels
                    // gives 10 + 40 / 8 = 15.
                    OnProcess(10 + 10 * item.LoopID / myFunctionList.Count);
                }
            }

            OnProcess(20);
            /*读取门锁组用户记录条数信息*/
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsDoorLockUser)
            {
                foreach (FunctionBasic item in myFunctionList)
                {
                    if (item is AlteVoZigbeeDoorLock)
                    {

                        // Only ZigbeeDoorLock and YaleZigbeeDoorLock channels get user, alarm and
                        // history reads. Other lock objects in the list are skipped.
                        if (item.Type == CommonEnum.FunctionList.ZigbeeDoorLock || item.Type == CommonEnum.FunctionList.YaleZigbeeDoorLock)
                        {
                            // The user list rebuild and ReadUserInfoList are skipped only when
                            // this is the door lock user page and isReadTargetList is set. In that
                            // case only the user targets below are read.
                            if (!(PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsDoorLockUser && isReadTargetList))//当无错误时，读取配置不修订用户记录
                            {
                                /*先创建用户信息列表*/
                                for (byte UserTypeIndex = 1; UserTypeIndex <= 3; UserTypeIndex++)//类型）：1-    管理员，2-    User，3-限时User，不能为4 5 6
                                {
                                    // The slots made are user types 1 to 3, with IDs 0 to 99 for
                                    // types 1 and 2 and 0 to 55 for type 3. That is at most 100 +
                                    // 100 + 56 = 256 entries per lock.
                                    byte maxId = 99;
                                     if (UserTypeIndex == 3)
                                        maxId = 55;
                                    for (byte i = 0; i <= maxId; i++)//记录数(用户ID)：0-99
                                    {
                                        AlteVoZigbeeDoorLock.UserInfo dl = new AlteVoZigbeeDoorLock.UserInfo();
                                        // Only missing (type, ID) pairs are added. Entries already
                                        // in myUserInfoList are kept with their data, and repeated
                                        // reads do not create duplicates.
                                        if ((item as AlteVoZigbeeDoorLock).myUserInfoList.Where(p => p.UserType == UserTypeIndex && p.UserID == i).Count() <= 0)
                                        {
                                            dl.UserType = UserTypeIndex;
                                            dl.UserID = i;
                                            (item as AlteVoZigbeeDoorLock).myUserInfoList.Add(dl);
                                        }
                                    }
                                }
                                if (!(item as AlteVoZigbeeDoorLock).ReadUserInfoList(this))
                                {
                                    return false;
                                }
                            }
                            OnProcess(30);
                            // This argument value is the user target read, as the existing comment
                            // says. It still runs when the user list read above was skipped.
                            if (!(item as AlteVoZigbeeDoorLock).ReadControlTargets(this, 1, PageIndex))//读取用户超连
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            OnProcess(60);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsDoorLockAlarm)
            {
                foreach (FunctionBasic item in myFunctionList)
                {
                    if (item is AlteVoZigbeeDoorLock )
                    {

                        if (item.Type == CommonEnum.FunctionList.ZigbeeDoorLock || item.Type == CommonEnum.FunctionList.YaleZigbeeDoorLock)
                        {
                            // This argument value reads the alarm targets. On success the lock's
                            // current bytAlarmTargetType is recorded once in
                            // ReadedAlaramTargetType, with duplicates ignored.
                            if (!(item as AlteVoZigbeeDoorLock).ReadControlTargets(this, 2, PageIndex))//读取告警超连
                            {
                                return false;
                            }
                            else
                            {
                                if (!(item as AlteVoZigbeeDoorLock).ReadedAlaramTargetType.Contains((item as AlteVoZigbeeDoorLock).bytAlarmTargetType))
                                {
                                    (item as AlteVoZigbeeDoorLock).ReadedAlaramTargetType.Add((item as AlteVoZigbeeDoorLock).bytAlarmTargetType); 
                                }
                            }
                        }
                    }
                }
            }

            
            OnProcess(70);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsDoorLockHistory)
            {
                foreach (FunctionBasic item in myFunctionList)
                {
                    if (item is AlteVoZigbeeDoorLock)
                    {

                        if (item.Type == CommonEnum.FunctionList.ZigbeeDoorLock || item.Type == CommonEnum.FunctionList.YaleZigbeeDoorLock)
                        {
                            // The operation history read covers each door lock channel in list
                            // order and aborts the whole read on the first failure.
                            if (!(item as AlteVoZigbeeDoorLock).ReadHistoryInfo(this))//读取用户操作记录
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            
            OnProcess(80);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsFloorHeatSet)
            {

                foreach (FunctionBasic item in myFunctionList)
                {

                    // Floor heating channels need three reads in this order: child lock, control
                    // mode, temperature source. Any failure ends the whole read.
                    if (item.Type == CommonEnum.FunctionList.FoolHeat)
                    {
                        if (!ReadCurrentChannelChildLock(item))
                        {
                            return false;
                        }

                        if (!ReadCurrentChannelControlMode(item))
                        {
                            return false;
                        }

                        if (!ReadCurrentChannelTempSource(item))
                        {
                            return false;
                        }


                    }
                }
            }

            OnProcess(90);

            // The base class read runs last, after the device-specific pages.
            if (base.ReadDeviceConfig(PageIndex) == false)
            {
                return false;
            }
            OnProcess(100);
            arayTmp = null;
            return true;
        }

        /// <summary>
        /// The save order is the reverse of the read: the base save runs first, and its failure
        /// stops everything before any converter-specific write. Each step below writes only
        /// pending items unless PageIndex is AllInfo.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceConfig(PageIndex))
            {
                return false;
            }
            byte[] arayTmp = null;

            #region 保存路由节点

            // Types in RENVETOZaveDeviceTypeList never have the route number written, matching the
            // read side.
            if (ZigbeeToBusproConverterDeviceTypeList.RENVETOZaveDeviceTypeList.Contains(DeviceType) == false)
            {
                // The route value is written on a full save, or when isSaveRouteValue was set. The
                // flag is cleared only after the device accepts it.
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRouteValue)
                {
                    arayTmp = new byte[] { RouteValue };
                    if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_set_route_no,
                    SubnetID, DeviceID,
                    false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                    this.DeviceIP, this) == false)
                    {
                        return false;
                    }
                    else
                    {
                        isSaveRouteValue = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                }

            }

            #endregion

            OnProcess(1);
            // The device clock is set from the PC clock on every save. The year is sent as an
            // offset from 2000 in one byte, and Convert.ToByte throws OverflowException if that
            // offset falls outside 0 to 255.
            DateTime now = DateTime.Now;
            mySystemTime.Hour = Convert.ToByte(now.Hour);
            mySystemTime.Minute = Convert.ToByte(now.Minute);
            mySystemTime.Second = Convert.ToByte(now.Second);
            mySystemTime.Year = Convert.ToByte(now.Year - 2000);
            mySystemTime.Month = Convert.ToByte(now.Month);
            mySystemTime.Day = Convert.ToByte(now.Day);
            mySystemTime.isSaveSystemTme = true;

            // The save flag is set just above so SaveSystemTime sends the time whatever the page.
            // A failure here aborts the rest of the save.
            if (mySystemTime.SaveSystemTime(PageIndex, this, true) == false)
            {
                return false;
            }
            OnProcess(2);
            /*********************************保存自定义配置代码区域从下面开始**************************************/
            #region 保存自定义配置代码区域写保存功能块名称区域
            foreach (FunctionBasic item in myFunctionList)
            {
                // The name payload is 21 bytes: LoopID at 0, then up to 20 name bytes with zero
                // padding. A name encoding to 25 bytes keeps only its first 20 bytes.
                arayTmp = new byte[21];
                arayTmp[0] = Convert.ToByte(item.LoopID);
                byte[] name = CommonFunction.StringToByte(item.Name);
                if (name.Length > 20)
                {
                    Array.Copy(name, 0, arayTmp, 1, 20);
                }
                else
                {
                    Array.Copy(name, 0, arayTmp, 1, name.Length);
                }

                // Only names flagged isSaveName, or every name on a full save, are sent. Others
                // are built but not transmitted.
                if (item.isSaveName || PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_func_name,
                      SubnetID, DeviceID,
                      false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                      this.DeviceIP, this, true, arayTmp[0]) == false)
                    {
                        return false;
                    }
                    CommonFunction.TimeBetwnNext(20, this);
                    item.isSaveName = false;
                }
                // Progress is reported for every channel, sent or not, as 10 plus 10 times LoopID
                // over the channel count.
                OnProcess(10 + 10 * item.LoopID / myFunctionList.Count);
            }
            #endregion
            /*********************************保存自定义配置代码区域在上面结束**************************************/
            OnProcess(20);
            foreach (FunctionBasic item in myFunctionList)
            {

                if (item is AlteVoZigbeeDoorLock )
                {
                    if (item.Type == CommonEnum.FunctionList.ZigbeeDoorLock || item.Type == CommonEnum.FunctionList.YaleZigbeeDoorLock)
                    {
                        // The user list is saved before the lock's control targets. Either failure
                        // aborts the save, and locks later in the list are left unsent.
                        if (!(item as AlteVoZigbeeDoorLock).SaveUserInfoList(this, PageIndex))
                        {
                            return false;
                        }
                        if (!(item as AlteVoZigbeeDoorLock).SaveControlTargets(this, PageIndex))
                        {
                            return false;
                        }
                        // Progress here is 20 plus the channel number, so it can pass the 60 used
                        // by SaveFunctionTarget when channel numbers are high.
                        OnProcess(20 + item.LoopID);
                    }
                }
            }

            // The channel targets for all channels are written after the lock data. This call also
            // reports progress from 60 upward.
            if (!SaveFunctionTarget(PageIndex))
            {
                return false;
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.ZigbeeToBusproConvertsFloorHeatSet)
            {
                foreach (FunctionBasic item in myFunctionList)
                {
                    if (item.Type == CommonEnum.FunctionList.FoolHeat)
                    {
                        // Floor heating channels are written only when selected, or all of them on
                        // a full save, in the same child lock, control mode, temperature source
                        // order as the read.
                        if (item.isSelected || PageIndex == DeviceReadPageDefine.AllInfo)
                        {

                            if (!SaveCurrentChannelChildLock(item))
                            {
                                return false;
                            }

                            if (!SaveCurrentChannelControlMode(item))
                            {
                                return false;
                            }

                            if (!SaveCurrentChannelTempSource(item))
                            {
                                return false;
                            }


                        }
                    }
                }
            }
            // The changed flag is cleared only after every step above succeeded. An early return
            // leaves it set.
            isDeviceInfoChanged = false;
            arayTmp = null;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// One request returns the access status. Byte 25 is the access flag and, for types in
        /// RENVETOZaveDeviceTypeList, byte 26 is the delete-enable flag. If the request fails,
        /// neither property is changed.
        /// </summary>
        public bool ReadZigbeeDeviceAccessStatus()
        {
            byte[] arayTmp = null;
            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_zb_device_accept,
                  SubnetID, DeviceID,
                  false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                  this.DeviceIP, this) == true)
            {

                ZigbeeDeviceAccessStatus = arayTmp[25]; //37的协议是FF 80协议，但被我们变成FF 49，分段发送，允许接入是FF49 01，重发使能 是C11A 01 attention参数类型为short，因此要注意数据量，此处直接取第25个值

                // The value is forced into 0 or 1. For example, 0xFF or 2 becomes 0, which the
                // property comment lists as not allowed.
                if (ZigbeeDeviceAccessStatus > 1)//除了0跟1 的使能都是无效或者读写失败 
                    ZigbeeDeviceAccessStatus = 0;
                // Only types in RENVETOZaveDeviceTypeList carry the delete-enable flag at index
                // 26.
                if (ZigbeeToBusproConverterDeviceTypeList.RENVETOZaveDeviceTypeList.Contains(DeviceType))
                {
                     // The delete-enable flag is stored as received, without the 0-or-1 check
                     // applied to the access flag.
                     EnableDeleteDeviceStatus = arayTmp[26];
                     
                }

                CommonFunction.TimeBetwnNext(10, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Toggles access rather than writing the current value: it sends the opposite of
        /// ZigbeeDeviceAccessStatus.
        /// </summary>
        public bool SaveZigbeeDeviceAccessStatus()
        {
            byte devStatus = 1; //按0 下发的时候 =1 ；按1下发的时候改成0
            // Any value other than 1, including out-of-range ones, leads to 1 being sent.
            if (ZigbeeDeviceAccessStatus == 1)
                devStatus = 0;
            byte[] arayTmp = new byte[] { (devStatus) };
            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_zb_acc_set,
                  SubnetID, DeviceID,
                  false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                  this.DeviceIP, this) == true)
            {
                // The property takes the sent value only after the device accepts it. A failed
                // send leaves the old state and returns false.
                ZigbeeDeviceAccessStatus = devStatus;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a one-byte command over rt_zb_acc_set, using 0x30 when EnableDeleteDeviceStatus is
        /// nonzero and 0x20 when it is 0. No local property is changed.
        /// </summary>
        public bool EnableExitAccessMode()
        {
            byte CmdFlag = 0x30;
            if (EnableDeleteDeviceStatus == 0)
            {
                CmdFlag = 0x20;
            }
            byte[] arayTmp = new byte[] { CmdFlag };
            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_zb_acc_set,
                  SubnetID, DeviceID,
                  false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                  this.DeviceIP, this) == true)
            {

                CommonFunction.TimeBetwnNext(20, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// FunctionTmp must not be null, since its LoopID is read directly. The LoopID is cast to
        /// byte as the second byte after command 0x10.
        /// </summary>
        public bool DeleteAccessDevice(FunctionBasic FunctionTmp)
        {
            byte[] arayTmp = new byte[] { 0x10, (byte)FunctionTmp.LoopID };
            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_zb_acc_set,
                  SubnetID, DeviceID,
                  false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                  this.DeviceIP, this) == true)
            {
                // On success the channel is marked UnKown locally, so later reads and saves treat
                // it like an empty channel until the device reports it again.
                FunctionTmp.Type = CommonEnum.FunctionList.UnKown;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
            {
                return false;
            }
            return true;
        }

       /// <summary>
       /// A null function selects channel 0xFF. This uses a different AddBufToSndList overload with
       /// an extra flag, and its result is ignored, so the method never reports failure.
       /// </summary>
       public void ReadDeviceStatus(FunctionBasic FunctionTmp)//获取ZIGBEE通道设备状态
        {
            byte channelID = 0xFF;
            if (FunctionTmp!=null )
                channelID = (byte)FunctionTmp.LoopID;
            // Command byte 0x40 is followed by the channel, over the same parameter used by the
            // access commands.
            byte[] arayTmp = new byte[] { 0x40, channelID };

            HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_zb_acc_set,
                  SubnetID, DeviceID,
                  false, false, false,
                  CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                  this.DeviceIP, this);
            // The pause uses 50 here, longer than the 10 or 20 used after other requests.
            CommonFunction.TimeBetwnNext(50, this);
        
        }

        /// <summary>
        /// Same pattern as ReadDeviceStatus with command 0x41. A null function selects channel
        /// 0xFF, and the result is ignored. No TimeBetwnNext call follows.
        /// </summary>
        public void ReadDeviceBatteryStatus(FunctionBasic FunctionTmp) // 获取ZIGBEE通道设备电池电量，02型门锁会回复电池电量也会回复一次设备状态
        {
            byte channelID = 0xFF;
            if (FunctionTmp != null)
                channelID = (byte)FunctionTmp.LoopID;
            byte[] arayTmp = new byte[] { 0x41, channelID };
            HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_zb_acc_set,
                  SubnetID, DeviceID,
                  false, false, false,
                  CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                  this.DeviceIP, this);
        }

        /// <summary>
        /// FunctionTmp must not be null. Sends 0x0A and the channel over rt_read_zb_device_info,
        /// and ignores the result.
        /// </summary>
        public void FindDeviceByChannel(FunctionBasic FunctionTmp) //当一个设备上的多个通道分别绑定多个ZIGBEE通道设备时，可能需要通过这个设备闪烁灯光或过程设备上的蜂鸣来区分，37协议特有
        {
            byte[] arayTmp = new byte[] { 0x0A, (byte)FunctionTmp.LoopID };
            HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_read_zb_device_info,
                  SubnetID, DeviceID,
                  false, false, false,
                  CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                   this.DeviceIP, this);

        }



        /// <summary>
        /// First removes every existing target with this channel's KeyID, so a re-read never
        /// duplicates entries. If a later request fails, the old targets are already gone.
        /// </summary>
        public bool ReadFunctionTarget(FunctionBasic FunctionTmp)
        {
            List<ControlTargets> FunctionTargetTmp = FunctionTarget.Where(p => p.KeyID == FunctionTmp.LoopID).ToList();
            foreach (ControlTargets item in FunctionTargetTmp)
            {
                FunctionTarget.Remove(item);
            }
            int lost = 0;
            // Slots 1 to 20 are read in order, and each reply is added even when the target is not
            // valid.
            for (byte i = 1; i <= 20; i++)
            {
                byte[] arayTmp = new byte[] { (byte)FunctionTmp.LoopID, i };
                if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.controlCmd.C_READ_TARGET,
                           SubnetID, DeviceID,
                           false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                           this.DeviceIP, this) == true)
                {
                    ControlTargets tmp = new ControlTargets(FunctionTmp.PorjectGuid, FunctionTmp.FunctionGuid);
                    tmp.ID = i;
                    tmp.KeyID = (byte)FunctionTmp.LoopID;
                    // The reply layout is: type at 27, subnet and device at 28 and 29, four
                    // parameters at 30 to 33. These match bytes 2 to 8 of the save payload.
                    tmp.Type = arayTmp[27];
                    tmp.SetSubnetIDAndDeviceID(arayTmp[28], arayTmp[29]);
                    tmp.Param1 = arayTmp[30];
                    tmp.Param2 = arayTmp[31];
                    tmp.Param3 = arayTmp[32];
                    tmp.Param4 = arayTmp[33];
                    FunctionTarget.Add(tmp);

                    // A valid target resets the count of consecutive invalid ones, and three in a
                    // row stop the read. For example, slot 1 valid and slots 2 to 4 invalid stops
                    // after slot 4, with four entries added.
                    if (tmp.isValidTarget)
                        lost = 0;
                    else
                        lost++;
                    if (lost >= 3) break;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks every channel's targets in collection order. Each item is sent when it is flagged
        /// isSaveTargets, or every item on a full save. The first failed send returns false and
        /// leaves later targets unsent and still flagged.
        /// </summary>
        public bool SaveFunctionTarget(DeviceReadPageDefine PageIndex)
        {
            for (int i = 0; i < FunctionTarget.Count; i++)
            {
                ControlTargets item = FunctionTarget[i];
                if (item.isSaveTargets || PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    // The payload is 9 bytes: KeyID, slot ID, type, subnet, device, then Param1 to
                    // Param4. Convert.ToByte throws OverflowException for an ID outside 0 to 255.
                    byte[] arayTmp = new byte[9];

                    arayTmp[0] = item.KeyID;
                    arayTmp[1] = Convert.ToByte(item.ID);
                    arayTmp[2] = item.Type;
                    arayTmp[3] = item.SubnetID;
                    arayTmp[4] = item.DeviceID;
                    arayTmp[5] = item.Param1;
                    arayTmp[6] = item.Param2;
                    arayTmp[7] = item.Param3;
                    arayTmp[8] = item.Param4;

                    if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_func_to,
                              SubnetID, DeviceID,
                              false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                              this.DeviceIP, this, true, arayTmp[0], arayTmp[1]) == true)
                    {
                        item.isSaveTargets = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                    {
                        return false;
                    }
                    // Progress runs from 60 toward 90. For example, index 5 of 10 targets gives 60
                    // + 150 / 10 = 75.
                    OnProcess(60 + i * 30 / FunctionTarget.Count);
                }

            }
            return true;
        }



        /// <summary>
        /// 地暖读取儿童锁
        /// </summary>
        /// <param name="FunctionTmp"></param>
        /// <returns></returns>
        public bool ReadCurrentChannelChildLock(FunctionBasic FunctionTmp)
        {
            // The request carries only the channel number. The same byte is passed after the true
            // flag.
            byte[] arayTmp = new byte[1];
            arayTmp[0] = (byte)FunctionTmp.LoopID;
            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_floor_child_lock,
                              SubnetID, DeviceID,
                              false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                              this.DeviceIP, this, true, arayTmp[0]) == true)
            {
                // Only 0 to 2 at reply byte 26 is accepted into bytStatus. Other values keep the
                // previous status, and the method still returns true.
                if (arayTmp[26]>=0 && arayTmp[26] <= 2 )
                {
                    FunctionTmp.bytStatus = arayTmp[26];
                }
                CommonFunction.TimeBetwnNext(20, this);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///地暖保存儿童锁
        /// </summary>
        /// <param name="FunctionTmp"></param>
        /// <returns></returns>
        public bool SaveCurrentChannelChildLock(FunctionBasic FunctionTmp)
        {
            byte[] arayTmp = new byte[2];
            arayTmp[0] = (byte)FunctionTmp.LoopID;
            // bytStatus is sent as stored, with no range check before sending.
            arayTmp[1] = FunctionTmp.bytStatus;

            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_floor_set_child_lock,
                               SubnetID, DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                               this.DeviceIP, this, true, arayTmp[0]) == true)
            {
                // The device's reply at byte 26 overwrites bytStatus when it is 0 to 2, so the
                // stored value follows what the device reports back.
                if (arayTmp[26] >= 0 && arayTmp[26] <= 2)
                {
                    FunctionTmp.bytStatus = arayTmp[26];
                }
                CommonFunction.TimeBetwnNext(20, this);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 地暖读取控制模式
        /// </summary>
        /// <param name="FunctionTmp"></param>
        /// <returns></returns>
        public bool ReadCurrentChannelControlMode(FunctionBasic FunctionTmp)
        {
            byte[] arayTmp = new byte[1];
            arayTmp[0] = (byte)FunctionTmp.LoopID;

            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_floor_read_control_mode,
                               SubnetID, DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                               this.DeviceIP, this, true, arayTmp[0]) == true)
            {
                // The mode is taken only when byte 26 equals 0xF8 and byte 27 is 0 or 1. Otherwise
                // bytChannelType is left as it was, and the method returns true.
                if (arayTmp[26] == 0xF8)
                {
                    if (arayTmp[27] <= 1)
                    {
                        FunctionTmp.bytChannelType = arayTmp[27];
                    }
                }
                CommonFunction.TimeBetwnNext(20, this);
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 地暖保存控制模式
        /// </summary>
        /// <param name="FunctionTmp"></param>
        /// <returns></returns>
        public bool SaveCurrentChannelControlMode(FunctionBasic FunctionTmp)
        {
            byte[] arayTmp = new byte[2];
            arayTmp[0] = (byte)FunctionTmp.LoopID;
            // bytChannelType is sent as stored, and the reply is not inspected beyond success.
            arayTmp[1] = FunctionTmp.bytChannelType ;

            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_floor_write_control_mode,
                               SubnetID, DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                               this.DeviceIP, this, true, arayTmp[0]) == true)
            {
                CommonFunction.TimeBetwnNext(20, this);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 地暖读取温度源
        /// </summary>
        /// <param name="FunctionTmp"></param>
        /// <returns></returns>
        public bool ReadCurrentChannelTempSource(FunctionBasic FunctionTmp)
        {
            byte[] arayTmp = new byte[1];
            arayTmp[0] = (byte)FunctionTmp.LoopID;

            if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_floor_get_tempsource,
                               SubnetID, DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                               this.DeviceIP, this, true, arayTmp[0]) == true)
            {
                // ThirdPartConfig is replaced by exactly five reply bytes, 25 to 29.
                // SaveCurrentChannelTempSource requires that count.
                FunctionTmp.ThirdPartConfig.Clear();
                for (int i = 0; i < 5; i++)
                {
                    FunctionTmp.ThirdPartConfig.Add(arayTmp[25 + i]);
                }
                CommonFunction.TimeBetwnNext(20, this);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 地暖保存温度源
        /// </summary>
        /// <param name="FunctionTmp"></param>
        /// <returns></returns>
        public bool SaveCurrentChannelTempSource(FunctionBasic FunctionTmp)
        {
            byte[] arayTmp = new byte[5];
            // A list with any count other than 5 returns false without sending. In
            // ReadDeviceConfig's save path this aborts the whole save.
            if (FunctionTmp.ThirdPartConfig.Count == 5)
            {
                for (int i = 0; i < 5; i++)
                {
                    arayTmp[i] = FunctionTmp.ThirdPartConfig[i];
                }
                // The five stored bytes form the payload unchanged, and the first one is passed
                // after the true flag where the other floor heating calls pass the channel.
                if (HDLUDP.AddBufToSndList(ref arayTmp, (int)CommonEnum.parameter.rt_floor_set_tempsource,
                                   SubnetID, DeviceID,
                                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                                   this.DeviceIP, this, true, arayTmp[0]) == true)
                {
                    // On success the list is replaced by reply bytes 25 to 29, so it mirrors what
                    // the device returned rather than what was sent.
                    FunctionTmp.ThirdPartConfig.Clear();
                    for (int i = 0; i < 5; i++)
                    {
                        FunctionTmp.ThirdPartConfig.Add(arayTmp[25 + i]);
                    }
                    CommonFunction.TimeBetwnNext(20, this);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
