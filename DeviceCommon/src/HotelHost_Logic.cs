/*
 * Keeps one hotel host logic block's settings in memory, gives it a display name, and reads or
 * writes some of those settings over the device bus. Property setters and the handlers hooked onto
 * the observable collections raise group-named change notifications, such as "BasicInfo" or
 * "ShildFunctionList", so a listener can redraw one section of the settings. Each Read method
 * sends command 32798 with a two-byte selector, 0x01 plus a sub-code, and takes the reply's data
 * from byte 27 onward. Each Save method sends command 32796 with the same selector followed by the
 * values. Reads and saves clear the matching isSave flag, and saves are skipped unless the whole
 * device is being written or that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using myCustonForm;
using CommonUserControl;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        #region HotelHostOwnerLogic
        public partial class HotelHostOwnerLogic
        {
            /// <summary>
            /// Public flag that starts false; none of the methods shown here read or clear it,
            /// unlike the isSave properties further down.
            /// </summary>
            public bool isSaveGateMagnetismInfo = false;
            /// <summary>
            /// The constructor subscribes to these five collection instances, so a new collection
            /// assigned to one of these public fields would raise none of the notifications wired
            /// up below.
            /// </summary>
            public ObservableCollection<BindOrShildDryContactKey> BindDryContact = new ObservableCollection<BindOrShildDryContactKey>();
            public ObservableCollection<byte> ShildFunctionList = new ObservableCollection<byte>();
            public ObservableCollection<byte> RoomOccupiedNightShildList = new ObservableCollection<byte>();
            public ObservableCollection<LogicOuputBindScene> myLogicOuputBindScene = new ObservableCollection<LogicOuputBindScene>();
            public ObservableCollection<SleepModeACEnergySaving> mySleepModeACEnergySaving = new ObservableCollection<SleepModeACEnergySaving>();

            /// <summary>
            /// Wires every collection to its handler once, at construction, so edits to the lists
            /// and to items added later reach this object's change notifications.
            /// </summary>
            public HotelHostOwnerLogic()
            {
                BindDryContact.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(BindDryContact_CollectionChanged);
                ShildFunctionList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RestoreListWhenBackAgain_CollectionChanged);
                RoomOccupiedNightShildList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RoomOccupiedNightShildList_CollectionChanged);
                mySleepModeACEnergySaving.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MySleepModeACEnergySaving_CollectionChanged);
                myLogicOuputBindScene.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyLogicOuputBindScene_CollectionChanged);
            }

            /// <summary>
            /// Only Add actions attach the item-level handler; items that arrive through Replace or
            /// Reset get none, and removed items keep the handler they already had.
            /// </summary>
            void MyLogicOuputBindScene_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        // The type test skips nulls and any other kind of object placed in the
                        // non-generic NewItems list.
                        if (item != null && item is LogicOuputBindScene)
                        {
                            (item as LogicOuputBindScene).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(myLogicOuputBindScene_PropertyChanged);
                        }
                    }
                }
            }
            /// <summary>
            /// Forwards the item as sender and prefixes the property name, so a change of "Enable"
            /// on an item is raised as "myLogicOuputBindScene_Enable".
            /// </summary>
            void myLogicOuputBindScene_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "myLogicOuputBindScene_" + e.PropertyName);
            }

            /// <summary>
            /// Same Add-only pattern as the scene list: each new SleepModeACEnergySaving gets a
            /// PropertyChanged handler attached.
            /// </summary>
            void MySleepModeACEnergySaving_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is SleepModeACEnergySaving)
                        {
                            (item as SleepModeACEnergySaving).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SleepModeACEnergySaving_PropertyChanged);
                        }
                    }
                }
            }
            /// <summary>
            /// Every change on any sleep-mode item is raised under the one fixed name together with
            /// the item, whatever property changed.
            /// </summary>
            void SleepModeACEnergySaving_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "mySleepModeACEnergySaving");
            }
            /// <summary>
            /// Fires on every change to the list, Clear included, so a read that clears the list
            /// and adds 35 bytes raises this 36 times.
            /// </summary>
            void RoomOccupiedNightShildList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("RoomOccupiedNightShildList");
            }

            /// <summary>
            /// Hooked to ShildFunctionList despite its name; like the night list, each Clear and
            /// each Add raises one notification.
            /// </summary>
            void RestoreListWhenBackAgain_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("ShildFunctionList");
            }

            /// <summary>
            /// New dry-contact bindings get a handler so edits made inside an item are reported as
            /// a change to the basic settings.
            /// </summary>
            void BindDryContact_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is BindOrShildDryContactKey)
                        {
                            (item as BindOrShildDryContactKey).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(BindOrShildDryContactKey_PropertyChanged);
                        }
                    }
                }
            }

            /// <summary>
            /// Drops the sender and the property name; any edit to any binding is reported only as
            /// "BasicInfo".
            /// </summary>
            void BindOrShildDryContactKey_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("BasicInfo");
            }

            /// <summary>
            /// Selects which logic block this object describes; Name depends on it, and the
            /// numbered variants carry their index in the low byte of the enum value.
            /// </summary>
            public HotelHostOwnerLogicDefine ID { get; set; }
            /// <summary>
            /// Built on every read from the shared language table, so the text follows the current
            /// display language.
            /// </summary>
            public string Name
            {
                get
                {
                    // Stays empty for any ID that none of the branches below matches.
                    string str = "";
                    if (ID == HotelHostOwnerLogicDefine.Room_is_occupied_logic)
                    {
                        str = ControlCommonCscont.myLanguageList[1727].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Unmanned_mode)
                    {
                        str = ControlCommonCscont.myLanguageList[1721].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Scroll_key_logic1 || ID == HotelHostOwnerLogicDefine.Scroll_key_logic2 || ID == HotelHostOwnerLogicDefine.Scroll_key_logic3 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic4 || ID == HotelHostOwnerLogicDefine.Scroll_key_logic5 || ID == HotelHostOwnerLogicDefine.Scroll_key_logic6 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic7 || ID == HotelHostOwnerLogicDefine.Scroll_key_logic8 || ID == HotelHostOwnerLogicDefine.Scroll_key_logic9 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic10)
                    {
                        // The modulo keeps the low byte of the enum value, so an ID whose value
                        // were 0x0203 would show the scroll-key text followed by "-3".
                        str = ControlCommonCscont.myLanguageList[1722].CurrentDisplay + "-" + Convert.ToInt32((int)ID % 256);
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Sleep_mode)
                    {
                        str = ControlCommonCscont.myLanguageList[1723].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Sleep_mode1 || ID == HotelHostOwnerLogicDefine.Sleep_mode2 || ID == HotelHostOwnerLogicDefine.Sleep_mode3)
                    {
                        // Adding a char to a string concatenates as text, so this yields the
                        // sleep-mode text, a dash, the second language entry, a dash and the
                        // low-byte index.
                        str = ControlCommonCscont.myLanguageList[1723].CurrentDisplay + '-' + ControlCommonCscont.myLanguageList[76].CurrentDisplay + '-' + ((int)ID % 256);
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Check_in_timeout)
                    {
                        str = ControlCommonCscont.myLanguageList[1724].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode)
                    {
                        str = ControlCommonCscont.myLanguageList[1725].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode1 || ID == HotelHostOwnerLogicDefine.Master_control_mode2 || ID == HotelHostOwnerLogicDefine.Master_control_mode3 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode4 || ID == HotelHostOwnerLogicDefine.Master_control_mode5)
                    {
                        // Same pattern as the sleep-mode variants: the master-control text, entry
                        // 76 and then the index taken from the low byte of ID.
                        str = ControlCommonCscont.myLanguageList[1725].CurrentDisplay + '-' + ControlCommonCscont.myLanguageList[76].CurrentDisplay + '-' + ((int)ID % 256);
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic1)
                    {
                        str = ControlCommonCscont.myLanguageList[1726].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic2)
                    {
                        str = ControlCommonCscont.myLanguageList[1730].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Door_opening_logic)
                    {
                        str = ControlCommonCscont.myLanguageList[1728].CurrentDisplay;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Door_magnetic_alarm_logic)
                    {
                        str = ControlCommonCscont.myLanguageList[1729].CurrentDisplay;
                    }
                    return str;
                }
            }

            #region Common
            /// <summary>
            /// Like most setters here, this one raises the shared group name "BasicInfo" rather
            /// than its own name, and it does not set any isSave flag.
            /// </summary>
            public byte Enable
            {
                get
                {
                    return _Enable;
                }
                set
                {
                    _Enable = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            public string Remark
            {
                get
                {
                    return _Remark;
                }
                set
                {
                    _Remark = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }

            public byte GateMagnetismAlarmType
            {
                get
                {
                    return _GateMagnetismAlarmType;
                }
                set
                {
                    _GateMagnetismAlarmType = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            /// <summary>
            /// This setter and bytNCNO both raise "GateMagnetismDrycontact", so listeners treat the
            /// two as one group.
            /// </summary>
            public byte GateMagnetismDrycontactEnable
            {
                get
                {
                    return _GateMagnetismDrycontactEnable;
                }
                set
                {
                    _GateMagnetismDrycontactEnable = value;
                    NotifyPropertyChanged("GateMagnetismDrycontact");
                }
            }
            public byte bytNCNO
            {
                get
                {
                    return _bytNCNO;
                }
                set
                {
                    _bytNCNO = value;
                    NotifyPropertyChanged("GateMagnetismDrycontact");
                }
            }
            public byte BalconyLightCloseDelay
            {
                get
                {
                    return _BalconyLightCloseDelay;
                }
                set
                {
                    _BalconyLightCloseDelay = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }

            /// <summary>
            /// Filled from the device by ReadRoomOccupiedStartAndEndTime and sent back by
            /// SaveRoomOccupiedStartAndEndTime; unlike EndHour it raises its own name.
            /// </summary>
            public byte StarHour
            {
                get
                {
                    return _StarHour;
                }
                set
                {
                    _StarHour = value;
                    NotifyPropertyChanged("StarHour");
                }
            }

            public byte StarMinute
            {
                get
                {
                    return _StarMinute;
                }
                set
                {
                    _StarMinute = value;
                    NotifyPropertyChanged("StarMinute");
                }
            }

            /// <summary>
            /// Paired with StarHour in the start/end time command; EndMinute and StarMinute take no
            /// part in that exchange.
            /// </summary>
            public byte EndHour
            {
                get
                {
                    return _EndHour;
                }
                set
                {
                    _EndHour = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }

            public byte EndMinute
            {
                get
                {
                    return _EndMinute;
                }
                set
                {
                    _EndMinute = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            /// <summary>
            /// Read and written as one byte through the 0x01/0x04 selector.
            /// </summary>
            public byte LogicTrueOutputType
            {
                get
                {
                    return _LogicTrueOutputType;
                }
                set
                {
                    _LogicTrueOutputType = value;
                    NotifyPropertyChanged("LogicTrueOutputType");
                }
            }
            #endregion

            #region 总控绑定场景
            /// <summary>
            /// This and MasterControlOFFBindScene are plain byte settings with no read or save
            /// method among those shown.
            /// </summary>
            public byte MasterControlOnBindScene
            {
                get
                {
                    return _MasterControlOnBindScene;
                }
                set
                {
                    _MasterControlOnBindScene = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            public byte MasterControlOFFBindScene
            {
                get
                {
                    return _MasterControlOFFBindScene;
                }
                set
                {
                    _MasterControlOFFBindScene = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            #endregion

            #region 睡眠模式
            // 硬开关
            public byte SleepModeDryContactButton
            {
                get
                {
                    return _SleepModeDryContactButton;
                }
                set
                {
                    _SleepModeDryContactButton = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            // 床头灯绑定硬开关
            public byte SleepModeReadingLightBindDryContact
            {
                get
                {
                    return _SleepModeReadingLightBindDryContact;
                }
                set
                {
                    _SleepModeReadingLightBindDryContact = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }

            // 空调关闭后进入 ECO 时间
            public byte SleepModeACEnterECODelay
            {
                get
                {
                    return _SleepModeACEnterECODelay;
                }
                set
                {
                    _SleepModeACEnterECODelay = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }

            //进入深度睡眠时间
            public byte SleepModeEnterDeepSleepModeDelay
            {
                get
                {
                    return _SleepModeEnterDeepSleepModeDelay;
                }
                set
                {
                    _SleepModeEnterDeepSleepModeDelay = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            /// <summary>
            /// An int version of the deep-sleep delay stored separately from the byte property
            /// above; neither setter updates the other.
            /// </summary>
            public int iSleepModeEnterDeepSleepModeDelay//进入深度睡眠时间
            {
                get
                {
                    return _iSleepModeEnterDeepSleepModeDelay;
                }
                set
                {
                    _iSleepModeEnterDeepSleepModeDelay = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            //干接点扫描区域起
            public byte SleepModeAreaDryContactStart
            {
                get
                {
                    return _SleepModeAreaDryContactStart;
                }
                set
                {
                    _SleepModeAreaDryContactStart = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            //干接点扫描区域末
            public byte SleepModeAreaDryContactEnd
            {
                get
                {
                    return _SleepModeAreaDryContactEnd;
                }
                set
                {
                    _SleepModeAreaDryContactEnd = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            //第三方按键开关扫描区域起
            public byte SleepModeAreaThirdPartPanelStart
            {
                get
                {
                    return _SleepModeAreaThirdPartPanelStart;
                }
                set
                {
                    _SleepModeAreaThirdPartPanelStart = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            //第三方按键开关扫描区域末
            public byte SleepModeAreaThirdPartPanelEnd
            {
                get
                {
                    return _SleepModeAreaThirdPartPanelEnd;
                }
                set
                {
                    _SleepModeAreaThirdPartPanelEnd = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            #endregion
            #region 入住超时
            /// <summary>
            /// Nothing else shown here uses this byte; its setter raises "BasicInfo".
            /// </summary>
            public byte CheckInTimeoutTime
            {
                get
                {
                    return _CheckInTimeoutTime;
                }
                set
                {
                    _CheckInTimeoutTime = value;
                    NotifyPropertyChanged("BasicInfo");
                }
            }
            #endregion
            #region unmanned模式
            /// <summary>
            /// Raises its own name instead of "BasicInfo", and its save flag
            /// isSaveUnmannedModeDetectiontime is declared below.
            /// </summary>
            public byte UnmannedModeDetectiontime
            {
                get
                {
                    return _UnmannedModeDetectiontime;
                }
                set
                {
                    _UnmannedModeDetectiontime = value;
                    NotifyPropertyChanged("UnmannedModeDetectiontime");
                }
            }
            #endregion

            #region 挂卡关灯逻辑屏蔽功能列表
            /// <summary>
            /// Reports under the list's name, so a listener redraws the shield list and its delay
            /// together.
            /// </summary>
            public byte ShildFunctionListDelay
            {
                get
                {
                    return _ShildFunctionListDelay;
                }
                set
                {
                    _ShildFunctionListDelay = value;
                    NotifyPropertyChanged("ShildFunctionList");
                }
            }
            #endregion

            #region 门磁报警逻辑
            /// <summary>
            /// 门磁报警检测时间
            /// </summary>
            public byte GateMagnetismAlarmDetectionTime { get; set; }
            #endregion

            /// <summary>
            /// Dirty flags: each Read clears its flag after a successful reply and each Save clears
            /// it after a successful send; nothing shown here sets one to true.
            /// </summary>
            public bool isSaveBasicInfo { get; set; }
            public bool isSaveRoomOccupiedStartAndEndTime { get; set; }
            public bool isSaveLogicTrueOutputType { get; set; }
            public bool isSaveRoomOccupiedDayShildInfo { get; set; }
            public bool isSaveRoomOccupiedNightShildInfo { get; set; }
            public bool isSaveRoomOccupiedDayWelcomeGuest { get; set; }
            public bool isSaveRoomOccupiedNightWelcomeGuest { get; set; }
            public bool isSaveRoomOccupiedDayBackHome { get; set; }
            public bool isSaveRoomOccupiedNightBackHome { get; set; }
            public bool isSaveUnmannedModeDetectiontime { get; set; }
            public bool isSaveUnmanneShildInfo { get; set; }

            #region 有人模式
            /// <summary>
            /// Returns false only when the send or its reply fails, and in that case leaves
            /// StarHour and EndHour as they were.
            /// </summary>
            public bool ReadRoomOccupiedStartAndEndTime(DeviceBasic device)
            {
                // Selector 0x01, 0x01 picks the occupied start/end time block; the same two bytes
                // are also passed as the last two arguments of the send call.
                byte[] buf = { 0x01, 0x01 };
                // buf is passed by ref, and once the call returns true the code reads past the two
                // bytes it sent, so it relies on buf now holding the device's reply.
                if (HDLUDP.AddBufToSndList(ref buf, 32798, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                {
                    // Byte 27 of the reply is the start hour and byte 28 the end hour; the
                    // property setters raise their notifications here.
                    StarHour = buf[27];
                    EndHour = buf[28];
                    // Clearing the flag right after loading means a later save with a single-page
                    // index will not write back values that were just read.
                    isSaveRoomOccupiedStartAndEndTime = false;
                    // Read methods pass 10 and save methods pass 50 to this helper after each
                    // successful exchange.
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Writes only when the whole device is being saved or when this block's flag has been
            /// set, and returns true when it skips.
            /// </summary>
            public bool SaveRoomOccupiedStartAndEndTime(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.All || isSaveRoomOccupiedStartAndEndTime)
                {
                    // Four-byte payload: the two selector bytes, then the start hour and the end
                    // hour in the order the read takes them from bytes 27 and 28.
                    byte[] buf = { 0x01, 0x01, StarHour, EndHour };
                    if (HDLUDP.AddBufToSndList(ref buf, 32796, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                    {
                        // The flag is cleared only after a successful send, so a failed save
                        // leaves it set for the next attempt.
                        isSaveRoomOccupiedStartAndEndTime = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            #endregion
            #region 有人/无人逻辑输出类型
            /// <summary>
            /// Same request and reply pattern as the time read, with sub-code 0x04 and a single
            /// value at reply byte 27.
            /// </summary>
            public bool ReadLogicTrueOutputType(DeviceBasic device)
            {
                byte[] buf = { 0x01, 0x04 };
                if (HDLUDP.AddBufToSndList(ref buf, 32798, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                {
                    LogicTrueOutputType = buf[27];
                    isSaveLogicTrueOutputType = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Three-byte payload: selector 0x01, 0x04 and the output type.
            /// </summary>
            public bool SaveLogicTrueOutputType(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.All || isSaveLogicTrueOutputType)
                {
                    byte[] buf = { 0x01, 0x04, LogicTrueOutputType };
                    if (HDLUDP.AddBufToSndList(ref buf, 32796, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                    {
                        isSaveLogicTrueOutputType = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            #endregion
            #region 有人日屏蔽功能列表
            /// <summary>
            /// Loads the occupied-day shield list as 35 bytes from reply bytes 27 to 61.
            /// </summary>
            public bool ReadRoomOccupiedDayShildInfo(DeviceBasic device)
            {
                byte[] buf = { 0x01, 0x05 };
                if (HDLUDP.AddBufToSndList(ref buf, 32798, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                {
                    // Clearing first replaces the list instead of appending; the Clear and each
                    // Add go through the collection handler, so listeners see the list rebuilt.
                    ShildFunctionList.Clear();
                    // The count is fixed at 35, whatever the device type, while the save below can
                    // use 36 slots.
                    for (int inI = 0; inI < 35; inI++)
                        ShildFunctionList.Add(buf[27 + inI]);
                    isSaveRoomOccupiedDayShildInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// The payload is two selector bytes followed by the list; slots with no list entry
            /// stay zero.
            /// </summary>
            public bool SaveRoomOccupiedDayShildInfo(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.All || isSaveRoomOccupiedDayShildInfo)
                {
                    // 37 bytes fit the 2-byte selector and 35 list entries.
                    byte[] buf = new byte[37];
                    // Device types in this list take one more byte, 38 in all; after a read fills
                    // 35 entries that last byte is sent as zero.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(device.DeviceType))
                    {
                        buf = new byte[38];
                    }
                    buf[0] = 0x01;
                    buf[1] = 0x05;
                    // Copying starts at index 2, after the selector; a list longer than the
                    // remaining 35 or 36 bytes makes CopyTo throw ArgumentException before
                    // anything is sent.
                    ShildFunctionList.CopyTo(buf, 2);
                    // On a send failure the method returns false and leaves the flag set.
                    if (HDLUDP.AddBufToSndList(ref buf, 32796, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                    {
                        isSaveRoomOccupiedDayShildInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            #endregion
            #region 有人夜屏蔽功能列表
            /// <summary>
            /// Same layout as the day shield read, with selector 0x01, 0x06 and the night list as
            /// target.
            /// </summary>
            public bool ReadRoomOccupiedNighteShildInfo(DeviceBasic device)
            {
                byte[] buf = { 0x01, 0x06 };
                if (HDLUDP.AddBufToSndList(ref buf, 32798, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                {
                    // Each Clear and Add raises "RoomOccupiedNightShildList" through the
                    // collection handler.
                    RoomOccupiedNightShildList.Clear();
                    for (int inI = 0; inI < 35; inI++)
                        RoomOccupiedNightShildList.Add(buf[27 + inI]);
                    isSaveRoomOccupiedNightShildInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Mirrors the day save: 37 or 38 bytes, selector 0x01, 0x06, then the night list from
            /// index 2.
            /// </summary>
            public bool SaveRoomOccupiedNighteShildInfo(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.All || isSaveRoomOccupiedNightShildInfo)
                {
                    // The extra byte for the listed device types stays zero unless the list holds
                    // 36 entries.
                    byte[] buf = new byte[37];
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(device.DeviceType))
                    {
                        buf = new byte[38];
                    }
                    buf[0] = 0x01;
                    buf[1] = 0x06;
                    // More entries than the buffer has room for after index 2 make CopyTo throw
                    // before the send.
                    RoomOccupiedNightShildList.CopyTo(buf, 2);
                    if (HDLUDP.AddBufToSndList(ref buf, 32796, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                    {
                        isSaveRoomOccupiedNightShildInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            #endregion
            #region 有人日迎宾场景
            /// <summary>
            /// Reads four day-welcome scene slots, each made of three bytes: enable, scene number
            /// and delay.
            /// </summary>
            public bool ReadRoomOccupiedDayWelcomeGuestScene(DeviceBasic device)
            {
                byte[] buf = { Convert.ToByte(0x01), Convert.ToByte(0x02) };
                if (HDLUDP.AddBufToSndList(ref buf, 32798, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                {
                    byte bi;
                    // The loop uses slot IDs 1 to 4; existing entries are updated in place instead
                    // of being cleared and recreated.
                    for (bi = 1; bi <= 4; bi++)
                    {
                        LogicOuputBindScene logic = null;
                        // Matches on both kind and ID; if several entries match, the first one is
                        // updated and any later ones are left as they were.
                        if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayWelcome && p.ID == bi).Count() > 0)
                        {
                            logic = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayWelcome && p.ID == bi).FirstOrDefault();
                        }
                        else
                        {
                            // Missing slots are created with their kind and ID set before they are
                            // added, so the collection handler sees a complete key.
                            logic = new LogicOuputBindScene();
                            logic.ID = bi;
                            logic.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.DayWelcome;
                            // Adding before the three values are set means the PropertyChanged
                            // handler attached on Add is already in place when they are assigned.
                            myLogicOuputBindScene.Add(logic);
                        }
                        // Slot bi takes three reply bytes starting at 27 + (bi - 1) * 3; for
                        // example slot 3 reads bytes 33, 34 and 35.
                        logic.Enable = buf[27 + (bi - 1) * 3];
                        logic.SceneNo = buf[28 + (bi - 1) * 3];
                        logic.Delay = buf[29 + (bi - 1) * 3];
                    }
                    isSaveRoomOccupiedDayWelcomeGuest = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Builds the four welcome slots into one payload, using the same per-slot offsets as
            /// the read but starting at index 2.
            /// </summary>
            public bool SaveRoomOccupiedDayWelcomeGuestScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.All || isSaveRoomOccupiedDayWelcomeGuest)
                {
                    // 14 bytes hold the 2 selector bytes and 4 slots of 3 bytes each; slots with
                    // no matching entry are sent as zeros.
                    byte[] buf = new byte[14];
                    buf[0] = Convert.ToByte(0x01);
                    buf[1] = Convert.ToByte(0x02);
                    // Only DayWelcome entries are written; an entry with an ID outside 1 to 4
                    // would index outside the 14-byte buffer and throw.
                    foreach (var item in myLogicOuputBindScene)
                    {
                        if (item.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayWelcome)
                        {
                            // Slot ID 2 fills bytes 5, 6 and 7; if two entries share an ID, the
                            // later one in the list overwrites the earlier.
                            buf[2 + (item.ID - 1) * 3] = item.Enable;
                            buf[3 + (item.ID - 1) * 3] = item.SceneNo;
                            buf[4 + (item.ID - 1) * 3] = item.Delay;
                        }
                    }
                    if (HDLUDP.AddBufToSndList(ref buf, 32796, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                    {
                        isSaveRoomOccupiedDayWelcomeGuest = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            #endregion
            #region 有人夜迎宾场景
            /// <summary>
            /// Same four-slot, three-byte layout as the day read, with selector 0x01, 0x03 and
            /// entries of kind NightWelcome.
            /// </summary>
            public bool ReadRoomOccupiedNightWelcomeGuestScene(DeviceBasic device)
            {
                byte[] buf = { Convert.ToByte(0x01), Convert.ToByte(0x03) };
                if (HDLUDP.AddBufToSndList(ref buf, 32798, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1]))
                {
                    // Starts at zero but the loop resets it to 1, so slots 1 to 4 are processed
                    // just as in the day read.
                    byte bi = 0;
                    for (bi = 1; bi <= 4; bi++)
                    {
                        LogicOuputBindScene logic = null;
                        if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightWelcome && p.ID == bi).Count() > 0)
                        {
                            logic = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightWelcome && p.ID == bi).FirstOrDefault();
                        }
                        else
                        {
                            logic = new LogicOuputBindScene();
                            logic.ID = bi;
                            logic.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.NightWelcome;
                            myLogicOuputBindScene.Add(logic);
                        }
                        // Slot bi reads reply bytes 27, 28 and 29 shifted by three per slot; slot
                        // 4 uses bytes 36, 37 and 38.
                        logic.Enable = buf[27 + (bi - 1) * 3];
                        logic.SceneNo = buf[28 + (bi - 1) * 3];
                        logic.Delay = buf[29 + (bi - 1) * 3];
                    }
                    // Cleared only after all four slots are loaded; a failed send returns false
                    // and leaves the slots and the flag as they were.
                    isSaveRoomOccupiedNightWelcomeGuest = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                return true;
            }
            #endregion
        }
        #endregion
    }
}
