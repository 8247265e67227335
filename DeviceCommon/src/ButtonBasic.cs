/*
 * Models one configurable button on a bus device. It holds the button's mode, LED, dimming, mutex,
 * link and delay settings and the list of control targets bound to it, and it raises a change
 * notification when most of them are set. The range helpers use the device type and Mode to work
 * out which target IDs a button may bind and how many. ReadTargets splits reading into up to four
 * ID bands that mostly match those helpers. The read and save methods build request bytes and send
 * them through HDLUDP.AddBufToSndList. On success they parse fixed reply offsets from the same
 * buffer and clear the matching isSave flags; TestButton toggles a grid cell and sends a test
 * command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using Newtonsoft.Json;
using System.Collections.Specialized;

namespace DeviceCommon
{
    /// <summary>
    /// The class is marked for binary serialization and is also written by Newtonsoft.Json. The two
    /// dimming flags below are JsonIgnore, so only the packed byte
    /// DimmingEnableAndDimmingMemoryEnable carries them in JSON.
    /// </summary>
    [Serializable]
    public class ButtonBasic:FunctionBasic
    {
        /// <summary>
        /// JsonProperty makes Newtonsoft.Json write this private field even though it is not
        /// public. Its initial value is "ButtonBasic", and the public property below only reads it.
        /// </summary>
        [JsonProperty]
        private string _ButtonBasicJsonMask = "ButtonBasic";
        public string ButtonBasicJsonMask
        {
            get { return _ButtonBasicJsonMask; }
        }
        /// <summary>
        /// Created inline so that SetEvent, which both constructors call, can subscribe to its
        /// PropertyChanged. If another ClockInfo is assigned to this public field later, that
        /// instance has no subscription, so its edits are not forwarded as "myClockInfo" changes.
        /// </summary>
        public ClockInfo myClockInfo = new ClockInfo();

        /// <summary>
        /// 图标ID
        /// </summary>
        public byte IconID { get; set; }

        /// <summary>
        /// 按键页面ID
        /// </summary>
        public byte PageID { get; set; }

        /// <summary>
        /// 遥控地址
        /// </summary>
        public byte RemoteAddress { get; set; }

        /// <summary>
        /// 面板指示灯功能选择
        /// bit0：点动，7：自锁，6：值场景
        /// </summary>
        private byte _LEDDispalyEnable;
        /// <summary>
        /// The setter passes the new byte value and the property's own name to
        /// NotifyPropertyChanged. The bit meanings are in the field summary above.
        /// </summary>
        public byte LEDDispalyEnable
        {
            get { return _LEDDispalyEnable; }
            set 
            { 
                _LEDDispalyEnable = value;
                NotifyPropertyChanged(_LEDDispalyEnable, "LEDDispalyEnable");
            }
        }

        /// <summary>
        /// 设置是否加入调光场景和设置是否调光保存
        /// bit4：加入调光场景
        /// bit0：调光保存
        /// </summary>
        private byte _DimmingEnableAndDimmingMemoryEnable;
        /// <summary>
        /// This is a view of bit 4 of the packed byte, and JsonIgnore keeps it out of the JSON
        /// because the packed property already stores that bit.
        /// </summary>
        [JsonIgnore]
        public bool DimmingEnable
        {
            get 
            {
                // Shift, then mask. For a packed value of 0x11, 0x11 >> 4 is 0x01 and & 0x01 gives
                // 1, so this returns true. For 0x01 the shift gives 0 and this returns false.
                return ((_DimmingEnableAndDimmingMemoryEnable >> 4) & 0x01) > 0; 
            }
            set
            {
                // Clearing the upper nibble keeps only the memory bit, bit 0, and clears the rest.
                if (value) _DimmingEnableAndDimmingMemoryEnable |= 0x10;
                else _DimmingEnableAndDimmingMemoryEnable &= 0x0F;
                // Both flag setters raise their change under the packed property's name, not under
                // DimmingEnable or DimmingMemoryEnable. A listener that watches the flag names
                // therefore gets no event of its own.
                NotifyPropertyChanged(_DimmingEnableAndDimmingMemoryEnable, "DimmingEnableAndDimmingMemoryEnable");
            }
        }
        /// <summary>
        /// This is a view of bit 0 of the same packed byte and is not serialized on its own.
        /// </summary>
        [JsonIgnore]
        public bool DimmingMemoryEnable
        {
            get 
            {
                // Only bit 0 is tested. A packed value of 0x10 returns false here while
                // DimmingEnable returns true.
                return (_DimmingEnableAndDimmingMemoryEnable & 0x01)>0;
            }
            set
            {
                // Setting true ORs in bit 0. Setting false ANDs with 0xF0, which clears bits 0–3
                // and leaves bit 4 as it was. For example, 0x11 becomes 0x10 and DimmingEnable
                // stays true.
                if (value) _DimmingEnableAndDimmingMemoryEnable |= 0x01;
                else _DimmingEnableAndDimmingMemoryEnable &= 0xF0;
                NotifyPropertyChanged(_DimmingEnableAndDimmingMemoryEnable, "DimmingEnableAndDimmingMemoryEnable");
            }
        }
        /// <summary>
        /// This is the raw packed byte that is stored and serialized, and writing it replaces both
        /// flags at once. For example, assigning 0x11 makes DimmingEnable and DimmingMemoryEnable
        /// both true, and 0x00 makes both false.
        /// </summary>
        public byte DimmingEnableAndDimmingMemoryEnable
        {
            get { return _DimmingEnableAndDimmingMemoryEnable; }
            set 
            { 
                _DimmingEnableAndDimmingMemoryEnable = value;
                NotifyPropertyChanged(_DimmingEnableAndDimmingMemoryEnable, "DimmingEnableAndDimmingMemoryEnable");
            }
        }

        /// <summary>
        /// 0：锁自锁,1：点动,2：长按调光,7:取值设置，3：值场景，其他保留
        /// </summary>
        private byte _Mode;
        /// <summary>
        /// Mode is read by GetTargetIDRange1, GetTargetIDRange2, GetMaxCount and ReadTargets. It
        /// must hold the button's current value before those are called, because it decides which
        /// target ID bands exist and how many targets may be bound.
        /// </summary>
        public byte Mode
        {
            get { return _Mode; }
            set 
            { 
                // The change is raised with the new byte value and the name "Mode".
                _Mode = value;
                NotifyPropertyChanged(_Mode, "Mode");
            }
        }

        /// <summary>
        /// 点动模式互锁设置
        /// bit0:1互锁、0不互锁
        /// bit1-bit5:保留
        /// bit6:1开灯优先(当互斥组同时存在按键打开与按键关闭状态时，需要打开目标)、0关灯优先(当互斥组同时存在按键打开与按键关闭状态时，需要关闭目标)
        /// bit7：1可中断、0不可中断
        /// </summary>
        private byte _Mutex;
        /// <summary>
        /// The setter stores the raw byte and raises a "Mutex" change. The bit layout in the
        /// summary is not decoded anywhere in this class.
        /// </summary>
        public byte Mutex
        {
            get { return _Mutex; }
            set 
            { 
                _Mutex = value;
                NotifyPropertyChanged(_Mutex, "Mutex");
            }
        }

        /// <summary>
        /// bit0:断电状态1不保存、0保存
        /// bit1:状态连动设置，1开，0关
        /// bit2:状态连动判断，1如果按键与目标状态不相反时执行动作、0如果按键与目标状态相同时执行动作
        /// bit3:打开时,只打开按键所对应场景的目标,不处理其他目标
        /// bit4:解除上电打开状态同步能力
        /// bit5:解除黑夜模式
        /// bit6:解除远程控制模式
        /// </summary>
        private byte _Link;
        /// <summary>
        /// Like Mutex, the raw byte is stored as it is, and its bits are only described in the
        /// summary.
        /// </summary>
        public byte Link
        {
            get { return _Link; }
            set 
            { 
                _Link = value;
                NotifyPropertyChanged(_Link, "Link");
            }
        }

        /// <summary>
        /// 模块地址
        /// </summary>
        private int _bytModuleAddr;
        public int bytModuleAddr
        {
            get { return _bytModuleAddr; }
            // These settings all raise one shared change name, so listeners watch that name
            // instead of each property.
            set { _bytModuleAddr = value; NotifyPropertyChanged(this, "DalvitixPropertie"); }
        }

        /// <summary>
        /// 面板地址
        /// </summary>
        private int _bytPanelAddr;
        /// <summary>
        /// This setter and the four next to it pass the whole button as the value, where the other
        /// setters pass the new field value.
        /// </summary>
        public int bytPanelAddr
        {
            get { return _bytPanelAddr; }
            set { _bytPanelAddr = value; NotifyPropertyChanged(this, "DalvitixPropertie"); }
        }

        /// <summary>
        /// 调节目标类型
        /// </summary>
        private int _bytTargetType;
        public int bytTargetType
        {
            get { return _bytTargetType; }
            set { _bytTargetType = value; NotifyPropertyChanged(this, "DalvitixPropertie"); }
        }

        /// <summary>
        /// 调节旋钮/自动调节
        /// </summary>
        private int _bytKnobOrAutoAdjust;
        public int bytKnobOrAutoAdjust
        {
            get { return _bytKnobOrAutoAdjust; }
            set { _bytKnobOrAutoAdjust = value; NotifyPropertyChanged(this, "DalvitixPropertie"); }
        }

        /// <summary>
        /// 调节循环次数
        /// </summary>
        private int _bytCycleCount;
        public int bytCycleCount
        {
            get { return _bytCycleCount; }
            set { _bytCycleCount = value; NotifyPropertyChanged(this, "DalvitixPropertie"); }
        }

        /// <summary>
        /// The setter raises "OtherRemark" with the button as the value. The separate
        /// isSaveOtherRemark flag is not set by this setter, so callers mark it themselves.
        /// </summary>
        public string OtherRemark
        {
            get { return _OtherRemark; }
            set
            {
                _OtherRemark = value;
                NotifyPropertyChanged(this, "OtherRemark");
            }
        }
        private string _OtherRemark;

        public bool isSaveOtherRemark { get; set; }

        /// <summary>
        /// 按键开启延时
        /// </summary>
        private int _Delay;
        /// <summary>
        /// Only the setter notifies. The change carries the new int value under the name "Delay".
        /// </summary>
        public int Delay
        {
            get { return _Delay; }
            set 
            { 
                _Delay = value;
                NotifyPropertyChanged(_Delay, "Delay");
            }
        }

        /// <summary>
        /// 按键关闭延时
        /// </summary>
        private int _OFFDelay;
        /// <summary>
        /// ReadMechanicsModeDelay fills this from two reply bytes and caps it at 25000, and
        /// SaveMechanicsModeDelay splits it back into two bytes. Assigning it here does not set
        /// isSaveOFFDelay, so a caller that edits the delay has to set that flag for the value to
        /// be written.
        /// </summary>
        public int OFFDelay
        {
            get { return _OFFDelay; }
            set 
            { 
                _OFFDelay = value;
                NotifyPropertyChanged(_OFFDelay, "OFFDelay");
            }
        }

        /// <summary>
        /// 机械互锁按键延时时间按单位分钟计算
        /// </summary>
        public bool MechanicalSwitchOFFDelayMinuteUnit { get; set; }

        /// <summary>
        /// 保存按钮的 ON 状态图标
        /// </summary>
        private bool _isSaveONIcon = false;
        /// <summary>
        /// The isSave flags in this group raise their change with an empty property name rather
        /// than their own name. They also pass the bool value, not the button.
        /// </summary>
        public bool isSaveONIcon
        {
            get { return _isSaveONIcon; }
            // The value is stored before the notification, so a handler that reads isSaveONIcon
            // sees the new value.
            set { _isSaveONIcon = value; NotifyPropertyChanged(_isSaveONIcon, ""); }
        }

        /// <summary>
        /// 保存 ON 延时
        /// </summary>
        private bool _isSaveONDelay = false;
        /// <summary>
        /// ReadMechanicsModeDelay and SaveMechanicsModeDelay do not touch this flag. Only
        /// isSaveOFFDelay is managed there.
        /// </summary>
        public bool isSaveONDelay
        {
            get { return _isSaveONDelay; }
            set { _isSaveONDelay = value; NotifyPropertyChanged(_isSaveONDelay, ""); }
        }
        /// <summary>
        /// 保存 OFF 延时
        /// </summary>
        private bool _isSaveOFFDelay = false;
        /// <summary>
        /// ReadMechanicsModeDelay sets this flag when it caps a value and clears it otherwise, and
        /// SaveMechanicsModeDelay clears it after a successful write.
        /// </summary>
        public bool isSaveOFFDelay
        {
            get { return _isSaveOFFDelay; }
            set { _isSaveOFFDelay = value; NotifyPropertyChanged(_isSaveOFFDelay, ""); }
        }

        /// <summary>
        /// 保存 OFF 状态图标
        /// </summary>
        private bool _isSaveOFFIcon=false;
        public bool isSaveOFFIcon
        {
            get { return _isSaveOFFIcon; }
            set { _isSaveOFFIcon =value;NotifyPropertyChanged(_isSaveOFFIcon, ""); }
        }

        /// <summary>
        /// 保存金属按键ICON类型
        /// </summary>
        private bool _isSaveMetalPanleIconType = false;
        public bool isSaveMetalPanleIconType
        {
            get { return _isSaveMetalPanleIconType; }
            set { _isSaveMetalPanleIconType = value; NotifyPropertyChanged(_isSaveMetalPanleIconType, ""); }
        }

        /// <summary>
        /// 拖动标识
        /// </summary>
        [JsonIgnore]
        public bool isDragOver { get; set; }

        /// <summary>
        /// These are plain public fields, not properties, so assigning either one raises no change
        /// notification.
        /// </summary>
        public bool isShowDalviTixPanelSetting = false;
        public bool isSaveDalviTixPanelSetting = false;

        /// <summary>
        /// 遥控场景-直接控制的目标范围
        /// </summary>
        public ObservableCollection<ControlTargets> KeyTargets = new ObservableCollection<ControlTargets>();
        /// <summary>
        /// 按键的响天面板特性(图标样式)需要保存
        /// </summary>
        public bool isSaveXiangTianPanelSetting { get; set; }

        /// <summary>
        /// This constructor does not set Type, unlike the (Guid, Guid) constructor, so Type keeps
        /// whatever FunctionBasic's parameterless constructor gives it.
        /// </summary>
        public ButtonBasic()
            : base()
        {
            // This constructor also wires the change events. A deserialized instance that goes
            // through a different path would not get them.
            SetEvent();
        }

        /// <summary>
        /// Passes both ids to FunctionBasic, marks the function as a Button, and then wires the
        /// events.
        /// </summary>
        public ButtonBasic(Guid guid,Guid project)
            : base(guid,project)
        {
            Type = CommonEnum.FunctionList.Button;
            SetEvent();
        }

        /// <summary>
        /// Each call subscribes both handlers again. A second call on the same instance would make
        /// every clock or collection change raise its notification twice, so it runs only from the
        /// constructors.
        /// </summary>
        private void SetEvent()
        {
            myClockInfo.PropertyChanged += new PropertyChangedEventHandler(myClockInfo_PropertyChanged);
            // Targets added later are also subscribed, so edits inside a target bubble up as a
            // KeyTargets change. Removed targets are not unsubscribed.
            KeyTargets.CollectionChanged += new NotifyCollectionChangedEventHandler(KeyTargets_CollectionChanged);
           
        }

        /// <summary>
        /// Only Add and Remove are handled. ObservableCollection.Clear raises a Reset action with
        /// no item lists, so KeyTargets.Clear() in ReadTargets raises no "KeyTargets" change here.
        /// Replace and Move are ignored as well.
        /// </summary>
        void KeyTargets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // One change is raised for each added item. The read loops add targets one at a
                // time, so reading 49 slots raises 49 "KeyTargets" changes.
                foreach (var item in e.NewItems)
                {
                    // Each new target's PropertyChanged is hooked, so later edits inside a target
                    // are forwarded through KeyTargets_PropertyChanged.
                    if (item != null && item is ControlTargets)
                    {
                        ((ControlTargets)item).PropertyChanged += new PropertyChangedEventHandler(KeyTargets_PropertyChanged);
                        NotifyPropertyChanged(item, "KeyTargets");
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // RemoveAt calls from the range-read branch of ReadTargets arrive here, one
                // removed target per event.
                foreach (var item in e.OldItems)
                {
                    if (item != null && item is ControlTargets)
                    {
                        NotifyPropertyChanged(item, "KeyTargets");
                    }
                }
            }
        }

        /// <summary>
        /// The edited ControlTargets object is forwarded as the value, so listeners get the
        /// specific target rather than the collection.
        /// </summary>
        private void KeyTargets_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "KeyTargets");
        }

        /// <summary>
        /// The ClockInfo instance that changed is forwarded under the single name "myClockInfo",
        /// whichever of its properties changed.
        /// </summary>
        void myClockInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myClockInfo");
        }

        #region  获取端口并显示
        /// <summary>
        /// 通过配电箱类型，按键类型，获取可绑定目标RangeStart
        /// </summary>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public byte GetTargetIDRange1(int DeviceType, int bytType = 0)
        {
            // The default start is ID 1. It is returned for every device type and Mode/bytType
            // combination that no branch below changes. bytType selects the band of the button: 0
            // is the first band, 1 the second, and 2 and 3 are the later bands used by modes 18
            // and 19.
            byte value = 0x01;
            if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(DeviceType) ||
                HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(DeviceType) ||
                DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) ||
                EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) ||
                DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) ||
                HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType) ||
                TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(DeviceType)
                )
            {
                // In these scene modes, targets 1–49 are reverse-display and 50–98 are enter/exit,
                // with matching range-end values in GetTargetIDRange2. The knob models halve this
                // split to 1–25 and 26–50.
                if (Mode == 9 || Mode == 11 || Mode == 14 || Mode == 16 || Mode==17 || Mode == 21)
                {
                    // Only bytType 1 moves the start. For example, a normal panel in Mode 9
                    // returns 50 for bytType 1 and 1 for bytType 0, and the knob models return 26
                    // instead of 50.
                    if (bytType == 1) //进入退出
                    {
                        value = 50;
                        if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                        {
                            value = 26;
                        }
                    }
                }
                // Mode 10 has the same second-band start of 50 but no knob-model exception. Its
                // first band is only ID 1, as GetTargetIDRange2 shows.
                if (Mode == 10)
                {
                    if (bytType == 1) //进入退出
                        value = 50;
                }

                // Modes 18 and 19 have four bands of 24. The starts are 1, 25, 49 and 73 for
                // bytType 0–3, and GetTargetIDRange2 gives the ends 24, 48, 72 and 96. Each band
                // therefore begins one above the previous end.
                if (Mode == 18 || Mode == 19)
                {
                    if (bytType == 1) //按键-开灯
                        value = 25;
                    else if (bytType == 2)  //按键-关灯
                        value = 49;
                    else if (bytType == 3) //按键-开灯
                        value = 73;
                }
            }
            else if (
                DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(DeviceType)
                || IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) ||
                HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                // The E000-command check runs only inside the dry-contact, IOU, RCU and hotel-host
                // branch. Devices outside those lists never reach it.
                if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType)||
                    IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(DeviceType))
                {
                    // Devices using the E000 command keep the second-state targets at 101 or
                    // above, or at 51 or above on IOU models. This offset matches the band shift
                    // in GetTargetIDRange2 and ReadTargets.
                    byte temAdd = 101;
                    if (IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(DeviceType))
                    {
                        temAdd = 51;
                    }
                    // Only the second band is shifted. bytType 0 keeps the default start of 1 on
                    // these E000 devices.
                    if (bytType == 1)
                    {
                        value = temAdd;
                    }

                }
                else
                {
                    // Other dry-contact families number targets from 0.
                    value = 0x00;
                }
            }
            else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
            {
                // Wireless gateways always start at 1, whatever the Mode or bytType.
                value = 1;
            }
            else if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList.Contains(DeviceType))
            {
                // On remote control panels only bytType 2 moves the start, to 11 on the UI-change
                // models and to 26 on the others. These follow the bytType 1 ends of 10 and 25
                // from GetTargetIDRange2.
                if (bytType == 2)
                {
                    if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelUIChangeDeviceTypeList.Contains(DeviceType))
                    {
                        value = 11;
                    }
                    else
                    {
                        value = 26;
                    }
                }
            }
            // This is the start ID of the requested band; device types that no branch matched get
            // 1.
            return value;
        }

        /// <summary>
        /// 通过配电箱类型，按键类型，获取可绑定目标RangeEnd
        /// </summary>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public byte GetTargetIDRange2(int DeviceType, int bytType = 0)
        {
            // The default end is 99. Together with GetTargetIDRange1's default start, an unmatched
            // device type gets the range 1–99.
            byte value = 99;
            if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(DeviceType)||
                HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(DeviceType) ||
                DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) ||
                EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) ||
                DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) ||
                HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType) ||
                TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(DeviceType)
                )
            {
                // Modes 0 and 255 have no targets, so a range end of 0 makes the range empty.
                if (Mode == 0 || Mode == 255)
                {
                    return 0;
                }
                else if (PanelBasic.SimpleModeList.Contains(Mode))
                {
                    // Modes in PanelBasic.SimpleModeList end at 1, which gives the single ID 1.
                    // This check comes before the mode groups below, so a Mode that is in the list
                    // and also in a later group takes this branch.
                    value = 1;
                }
                else if (Mode == 9 || Mode == 11 || Mode == 14 || Mode == 16 || Mode==17 || Mode == 21)
                {
                    // bytType 0 is the first band, 1–49, or 1–25 on the knob models. bytType 1 is
                    // the second band, 50–98, or 26–50. Any other bytType keeps the default end of
                    // 99.
                    if (bytType == 0) //进退反显
                    {
                        value = 49;
                        if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                        {
                            value = 25;
                        }
                    }
                    else if (bytType == 1)  //进入退出
                    {
                        value = 98;
                        if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                        {
                            value = 50;
                        }
                    }

                }
                else if (Mode == 10)
                {
                    // For Mode 10, bytType 0 starts and ends at 1, so the band holds exactly one
                    // ID. bytType 1 ends at 98, which gives 50–98.
                    if (bytType == 0) //进退反显
                        value = 01;
                    else if (bytType == 1)  //进入退出
                        value = 98;
                }
                else if (Mode == 18 || Mode == 19)
                {
                    // These ends close the four 24-ID bands that GetTargetIDRange1 opens at 1, 25,
                    // 49 and 73. For example, bytType 2 gives 49–72.
                    if (bytType == 0) //弱光模式动作，强光模式反馈
                        value = 24;
                    else if (bytType == 1) //强光模式动作下的状态回显
                        value = 48;
                    else if (bytType == 2) //强光模式动作，弱光模式反馈
                        value = 72;
                    else if (bytType == 3) //弱光模式动作下的状态回显
                        value = 96;
                }
            }
            else if (
                DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(DeviceType)
                || IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) ||
                HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                // master marks the devices that number targets from zero. For them the computed
                // end is lowered by one at the end of this branch.
                bool master = false;
                // In modes 4–7 each device family has its own limit. The else-if chain takes the
                // first list that contains the device type, so a type listed twice gets the
                // earlier value.
                if (Mode == 4 || Mode == 5 || Mode == 6 || Mode == 7)
                {
                    value = 99;
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                        value = 20;
                    else if (DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType))
                        value = 49;
                    else if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType))
                        value = 40;
                    else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                        value = 48;
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUMechineMaxTargetCountIs48.Contains(DeviceType))
                        {
                            value = 48;
                        }
                        else
                            value = 49;
                    }
                    else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                    {
                        value = 5;
                    }
                }
                else if (Mode == 0 || Mode == 9 || Mode == 10 || Mode == 11 || Mode == 12)
                {
                    // The first two checks here form one chain that gives 20 or 48.
                    value = 99;
                    if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType) ||DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                    {
                        value = 20;
                    }
                    else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                    {
                        value = 48;
                    }
                    // This if starts a new chain rather than continuing the one above, so it can
                    // overwrite a 20 or 48 just assigned. A device type that is in the
                    // wireless-small list and also in the MS38 list ends with 49.
                    if (DryContactDeviceType.MS04DryContactMS38DryType.Contains(DeviceType)||
                        DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType)     )
                    {
                        value = 49;
                    }
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUMechineMaxTargetCountIs48.Contains(DeviceType))
                        {
                            value = 48;
                        }
                        else
                            value = 49;
                    }
                    else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                    {
                        value = 5;
                    }
                }
                else
                {
                    // Any other Mode on these devices binds a single target, so the end is 1
                    // before the adjustments below. For a zero-based device this becomes 0.
                    value = 1;
                }

                // Only E000-command devices get the bytType 1 shift, and every other device in
                // this branch is treated as zero-based and decremented instead, so the two
                // adjustments never both apply.
                if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType) ||
                    IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(DeviceType))
                {
                    // The band offset is 100 for dry contacts and 50 for IOU models, the same
                    // offsets ReadTargets adds to its second pass.
                    byte value1 = 100;
                    if (IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(DeviceType))
                    {
                        value1 = 50;
                    }
                    if (bytType == 1)
                    {
                        // For example, an IOU end of 48 with bytType 1 becomes 98 on IOU models
                        // that use the E000 command.
                        value += value1;
                    }
                }
                else
                {
                    master = true;
                }
                if (master)
                {
                    // Zero-based devices end one lower. For example, 49 targets means IDs 0–48.
                    value--;
                }
            }
            else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
            {
                // Gateways end at 1 for Mode 0 and the simple modes, and at 8 for every other
                // Mode.
                if (Mode == 0 || PanelBasic.SimpleModeList.Contains(Mode))
                {
                    value = 1;
                }
                else
                {
                    value = 8;
                }
            }
            else if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList.Contains(DeviceType))
            {
                // Remote control panels ignore Mode. bytType 1 covers 1–10 or 1–25, and any other
                // bytType ends at 20 or 50.
                if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelUIChangeDeviceTypeList.Contains(DeviceType))
                {
                    if (bytType == 1)
                    {
                        value = 10;
                    }
                    else
                    {
                        value = 20;
                    }
                }
                else
                {
                    if (bytType == 1)
                    {
                        value = 25;
                    }
                    else
                    {
                        value = 50;
                    }
                }
            }
            // This is the inclusive end ID of the requested band. A result of 0 with a start of 1
            // means the band is empty.
            return value;
        }

        /// <summary>
        /// 通过配电箱类型，按键类型，获取可绑定最大数
        /// </summary>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public byte GetMaxCount(int DeviceType, int bytType = 0)
        {
            // This returns a count of targets, not an ID. For dry contacts that do not use E000,
            // the count is one more than GetTargetIDRange2's end because those IDs start at 0. For
            // example, a count of 49 goes with an end of 48.
            byte value = 99;
            if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(DeviceType) ||
                HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(DeviceType) ||
                DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) ||
                EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) ||
                DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) ||
                HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType) ||
                TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(DeviceType))
            {
                // These are the single-target modes. Modes 0 and 255 are handled in the last
                // branch of this block.
                if (Mode == 1 || Mode == 2 || Mode == 3 || Mode == 6 || Mode==8 || Mode == 15 || Mode == 20)
                {
                    value = 1;
                }
                else if (Mode == 4 || Mode == 5 || Mode == 7 || Mode == 13)
                {
                    // Modes 4, 5, 7 and 13 allow 99 targets, or 50 on the knob models.
                    value = 99;
                    if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                    {
                        value = 50;
                    }
                }
                else if (Mode == 9 || Mode == 11 || Mode == 14 || Mode == 16 || Mode==17 || Mode == 21)
                {
                    // The scene-style modes count one band only, 49 or 25, and bytType is ignored
                    // even though these modes have two bands of that size.
                    value = 49;
                    if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                    {
                        value = 25;
                    }
                }
                else if (Mode == 10)
                {
                    // In Mode 10, band 0 allows one target and band 1 allows 49, which is the IDs
                    // 50–98. Any other bytType keeps 99.
                    if (bytType == 0)
                        value = 01;
                    else if (bytType == 1)
                        value = 49;
                }
                else if (Mode == 18 || Mode == 19)
                {
                    // Modes 18 and 19 allow 24 targets in each of their four bands, whatever the
                    // bytType.
                    value = 24;
                }
                else if (Mode == 0 || Mode == 255)
                {
                    // Modes 0 and 255 allow no targets. A Mode not matched in this block keeps the
                    // default of 99.
                    value = 0;
                }
            }
            else if (
                DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(DeviceType)
                || IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) ||
                HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                // These are the same per-family limits as in GetTargetIDRange2, taken before its
                // zero-based decrement and its E000 shift.
                if (Mode == 4 || Mode == 5 || Mode == 6 || Mode == 7)
                {
                    value = 99;
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                        value = 20;
                    else if (DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType))
                    {
                        value = 49;
                    }
                    else if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType))
                        value = 40;
                    else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                        value = 48;
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUMechineMaxTargetCountIs48.Contains(DeviceType))
                        {
                            value = 48;
                        }
                        else
                            value = 49;
                    }
                    else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                    {
                        value = 5;
                    }
                }
                else if (Mode == 0 || Mode == 9 || Mode == 10 || Mode == 11 || Mode == 12)
                {
                    // Here all five checks form a single else-if chain. A device type in the
                    // wireless-small or IO-module list gets 20 even if it is also in the MS38
                    // list.
                    value = 99;
                    if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType) ||DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                    {
                        value = 20;
                    }
                    else if (DryContactDeviceType.MS04DryContactMS38DryType.Contains(DeviceType)||
                        DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType))
                    {
                        value = 49;
                    }
                    else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                    {
                        value = 48;
                    }
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUMechineMaxTargetCountIs48.Contains(DeviceType))
                        {
                            value = 48;
                        }
                        else
                            value = 49;
                    }
                    else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                    {
                        value = 5;
                    }
                }
                else
                {
                    // Other modes on these devices bind one target.
                    value = 1;
                }
            }
            else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
            {
                // Gateways allow 8 targets in modes 4, 5 and 7 and one in every other Mode.
                if (Mode == 1 || Mode == 2 || Mode == 3)
                {
                    value = 1;
                }
                else if (Mode == 4 || Mode == 5 || Mode == 7)
                {
                    value = 8;
                }
                else
                {
                    value = 1;
                }
            }

            return value;
        }
        #endregion

        #region  读取按键备注和延时等信息
        /// <summary>
        /// 从面板读备注
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadRemark(DeviceBasic device)
        {
            // The request layout depends on the family. Enviro panels send the loop, a page byte,
            // 0 and a button count (4/36, or 8/60 on 60-button models). Gateways send the loop and
            // RemoteAddress, and all other devices send just the loop. The request goes out as
            // command 0xE004.
            byte[] btemp = null;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            {
                btemp = new byte[4];
                btemp[0] = (byte)this.LoopID;
                btemp[1] = 4;
                btemp[2] = 0;
                btemp[3] = 36;
                if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(device.DeviceType))
                {
                    btemp[1] = 8;
                    btemp[3] = 60;
                }
            }
            else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(device.DeviceType))
            {
                btemp = new byte[2];
                btemp[0] = (byte)this.LoopID;
                btemp[1] = this.RemoteAddress;
            }
            else
            {
                btemp = new byte[] { (byte)LoopID };
            }

            // btemp[0] is evaluated as an argument before the call runs, so the loop number is
            // passed even though btemp is later replaced. After success btemp holds the reply,
            // which is why offsets far past the request length are read.
            if (HDLUDP.AddBufToSndList(ref btemp, 0xE004, device.SubnetID, device.DeviceID, false, true,
                  CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device,true, btemp[0]))
            {
                byte[] remarkByte = new byte[20];
                // The remark sits at reply offset 26 with a fixed length of 20 bytes.
                Array.Copy(btemp, 26, remarkByte, 0, 20);
                // The stored Name is replaced by what the device reports.
                this.Name = CommonFunction.Byte2String(remarkByte);
                // The name now matches the device, so its dirty flag is cleared. A later save pass
                // skips it unless the name is edited again.
                this.isSaveName = false;
                //更新备注后等待一段时间读取下一个数据
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            // This returns true only after the reply was parsed, and false as soon as the send
            // fails.
            return true;
        }

        /// <summary>
        /// 保存备注
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveRemark(DeviceBasic device)
        {
            // Builds a 0xE006 request with the loop at byte 0 and the name's bytes at 1–20,
            // followed by trailing bytes for the family. The three layouts are 24, 22 and 21 bytes
            // long.
            byte[] btemp = null;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            {
                btemp = new byte[24];
                btemp[0] = (byte)LoopID;
                // Only the first 20 bytes that StringToByte returns are written.
                byte[] temp = CommonFunction.StringToByte(Name);

                // Remarks longer than 20 bytes are cut off. Shorter remarks are padded with the
                // zero bytes already in the array.
                if (temp.Length > 20)
                {
                    Array.Copy(temp, 0, btemp, 1, 20);
                }
                else
                {
                    Array.Copy(temp, 0, btemp, 1, temp.Length);
                }
                // The three trailing bytes select the panel page layout: 4/0/36, or 8/0/60 for
                // models with 60 buttons. These are the same values used in ReadRemark.
                btemp[21] = 4;
                btemp[22] = 0;
                btemp[23] = 36;
                if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(device.DeviceType))
                {
                    btemp[21] = 8;
                    btemp[22] = 0;
                    btemp[23] = 60;
                }
            }
            else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(device.DeviceType))
            {
                // The gateway layout is the name in bytes 1–20 and RemoteAddress at byte 21, the
                // same extra byte ReadRemark sends.
                btemp = new byte[22];
                btemp[0] = (byte)LoopID;
                byte[] temp = CommonFunction.StringToByte(Name);

                if (temp.Length > 20)
                {
                    Array.Copy(temp, 0, btemp, 1, 20);
                }
                else
                {
                    Array.Copy(temp, 0, btemp, 1, temp.Length);
                }
                btemp[21] = this.RemoteAddress;
            }
            else
            {
                // The default layout is the loop plus 20 name bytes, with the unused bytes left at
                // zero.
                btemp = new byte[21];
                btemp[0] = (byte)LoopID;
                byte[] temp = CommonFunction.StringToByte(Name);

                if (temp.Length > 20)
                {
                    Array.Copy(temp, 0, btemp, 1, 20);
                }
                else
                {
                    Array.Copy(temp, 0, btemp, 1, temp.Length);
                }
            }
            if (HDLUDP.AddBufToSndList(ref btemp, 0xE006, device.SubnetID, device.DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // Writes are followed by a 50 pause, where reads use 10.
                CommonFunction.TimeBetwnNext(50, device);
                // The dirty flag is cleared only after the send succeeded. On failure it stays set
                // so the name is sent again next time.
                isSaveName = false;
            }
            else
                return false;
            btemp = null;
            return true;
        }

        /// <summary>
        /// 从面板读延时
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadMechanicsModeDelay(DeviceBasic device)
        {
            // btemp starts as null, so 0xDA45 is sent with no payload and no loop number, and the
            // reply replaces the buffer. The delay that is read is stored on this button.
            byte[] btemp = null;
            if (HDLUDP.AddBufToSndList(ref btemp, 0xDA45, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // The delay is big-endian across reply bytes 25–26. For example, 0x01 0x2C gives
                // 300. Values of 25000 or more are clamped, and the item is marked dirty so the
                // clamped value gets written back.
                OFFDelay = btemp[25] * 256 + btemp[26];
                if (OFFDelay >= 25000)
                {
                    OFFDelay = 25000;
                    isSaveOFFDelay = true;
                }
                else
                {
                    // A delay below 25000 is taken as it is, so the value now matches the device
                    // and the flag is cleared.
                    isSaveOFFDelay = false;
                }

                //更新延时后等待一段时间读取下一个数据
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 保存延时到面板
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveMechanicsModeDelay(DeviceBasic device)
        {
            // The payload is the delay as two big-endian bytes, the reverse of
            // ReadMechanicsModeDelay. For example, 300 gives 300 / 256 = 1 and 300 % 256 = 44, so
            // the bytes are 0x01 and 0x2C.
            byte[] btemp = new byte[2];
            // Convert.ToByte throws when OFFDelay is above 65535 or negative; the read path keeps
            // it at 25000 or below.
            btemp[0] = Convert.ToByte(OFFDelay / 256);
            btemp[1] = Convert.ToByte(OFFDelay % 256);

            // Sent as command 0xDA47 with no loop byte. On success the dirty flag is cleared
            // before the pause.
            if (HDLUDP.AddBufToSndList(ref btemp, 0xDA47, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                isSaveOFFDelay = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
                return false;
            return true;
        }
        #endregion

        #region  绑定
        /// <summary>
        /// 从面板读绑定目标
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadTargets(DeviceBasic device,byte RemoteAddress=0,
            bool isReadRange=false,int Range1=0,int Range2=0,int Range3=0)
        {
            // This becomes the contact-state byte of the first pass. The second pass always sends
            // 1 and the third and fourth passes send 0.
            byte bDryPanelExtraByte1 = 0;
            // The flag is stored on the device, and this method never resets it to false. Once set
            // here or after a failed enable query, it stays set for later buttons read from the
            // same device.
            if(NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(device.DeviceType)||
                BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(device.DeviceType)||
                IOUDeviceTypeList.RENVETOIouDeviceType.Contains(device.DeviceType)||
                DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(device.DeviceType)||
                HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(device.DeviceType)||
                Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(device.DeviceType)||
                GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists.Contains(device.DeviceType)||
                TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(device.DeviceType))
            {
                // These device families are always read slot by slot; the enable-table query below
                // is skipped for them.
                device.isUnHaveTargetEnable = true;
            }
            // RemoteAddressKey is the number of extra request bytes that the private ReadTargets
            // appends: 1 for the gateway's remote address, 3 for the Enviro page bytes, and 0
            // otherwise. The dry-contact branch below also sets it to 1.
            byte RemoteAddressKey = 0;
            if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(device.DeviceType))
            { RemoteAddressKey = 1; }
            else  if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            { RemoteAddressKey = 3; }
            //配电箱需要判断绑定类型
            byte[] temp=null;
            // These are declared without values, and all eight are assigned below before the
            // passes run.
            byte Range1_1, Range1_2, Range2_1, Range2_2, Range3_1, Range3_2, Range4_1, Range4_2;
            //获取发送目标只读取使能表或者判断是否进入正式读取目标
            if (!isReadRange && !device.isUnHaveTargetEnable)
            {
                // The enable-table query 0xE474 sends only the loop byte. A failed send, a 0xF5
                // status or a short reply all fall back to reading every slot.
                byte[] tempEnable = new byte[] { Convert.ToByte(this.LoopID) };
                if (HDLUDP.AddBufToSndList(ref tempEnable, 0xE474, device.SubnetID, device.DeviceID, false, true, true, device.DeviceIP, device))
                {
                    //不带绑定返回该状态时直接跳出，赋可读按键
                    if (tempEnable[25] == 0xF5)
                    {
                        device.isUnHaveTargetEnable = true;
                    }
                    else
                    {
                        if (tempEnable[16] > 13)
                        {
                            // The returned length byte counts 11 header bytes and 2 trailing bytes
                            // around the bitmap. For example, a length of 20 gives a 7-byte bitmap
                            // copied from offset 27, which covers 56 targets.
                            temp = new byte[tempEnable[16] - 11 - 2];
                            Array.Copy(tempEnable, 27, temp, 0, temp.Length);
                        }
                        else if (tempEnable[16] > 0 && tempEnable[16] <= 13)
                        {
                            // A length of 1–13 leaves no bitmap bytes, so slot-by-slot reading is
                            // forced. A length of 0 changes nothing here, temp stays null, and the
                            // private ReadTargets then reads every slot because its bitmap test
                            // needs a non-null array.
                            device.isUnHaveTargetEnable = true;
                        }
                    }
                }
                else
                {
                    device.isUnHaveTargetEnable = true;
                }
            }
            //先清除数据，以免当前数据重复读取
            if (!isReadRange)
                KeyTargets.Clear();
            else
            {
                // Walking backwards lets RemoveAt run without shifting indexes that have not been
                // visited yet.
                for (int i = (KeyTargets.Count-1); i >= 0; i-- )
                {
                    // Removal covers IDs from Range1 to Range3 inclusive. The slots that are read
                    // again are the ones from Range1 to Range2, as filtered in the private
                    // ReadTargets.
                    ControlTargets test=KeyTargets[i];
                    if(test.ID>=Range1&&test.ID<=Range3)
                        KeyTargets.RemoveAt(i);
                }
            }
            // Each RangeN_1/RangeN_2 pair is a first and last target ID for one read pass. A last
            // value of 0 makes the inner loop skip the pass, except when the first value is also
            // 0, as happens for dry contacts after the decrement below.
            Range1_1 = 1;
            Range1_2 = 0;

            // These defaults place pass 2 at 50, pass 3 at 49 and pass 4 at 73. For modes 18 and
            // 19, moving Range2_1 to 25 and setting the ends gives the bands 1–24, 25–48, 49–72
            // and 73–96.
            Range2_1 = 50;
            Range2_2 = 0;

            Range3_1 = 49;
            Range3_2 = 0;

            Range4_1 = 73;
            Range4_2 = 0;

            // This is passed to the private ReadTargets as isZeroStart, where it chooses bit i or
            // bit i-1 of the enable bitmap for slot i.
            bool isDryContactType = false;
            if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(device.DeviceType)||
                HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(device.DeviceType) ||
                DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(device.DeviceType) ||
                EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType)||
                DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(device.DeviceType) ||
                HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(device.DeviceType)||
                TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(device.DeviceType) ||
                TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(device.DeviceType))
            {
                // These modes read only slot 1. That includes Mode 0, for which GetTargetIDRange2
                // reports an empty range.
                if (Mode == 0 || Mode == 1 || Mode == 2 || Mode == 3 || Mode == 6 || Mode == 15 || Mode == 8 || Mode == 20)
                {
                    Range1_2 = 1;
                }
                else if (Mode == 4 || Mode == 5 || Mode == 7 || Mode == 13)
                {
                    // The multi-target modes read up to 99 slots. The early stop after three
                    // invalid slots in the private ReadTargets can end the pass sooner.
                    Range1_2 = 99;
                }
                else if (Mode == 9 || Mode == 11 || Mode == 14 || Mode == 16 || Mode==17 || Mode == 21)
                {
                    // There are two passes, 1–49 and then 50–98. No knob-model narrowing is
                    // applied in this method.
                    Range1_2 = 49;
                    Range2_2 = 98;
                }
                else if (Mode == 10)
                {
                    // Mode 10 reads slot 1 and then slots 50–98.
                    Range1_2 = 01;
                    Range2_2 = 98;
                }
                else if (Mode == 18 || Mode == 19)//强光关灯模式，弱光开灯模式
                {
                    // These four bands split IDs 1–96 into groups of 24: 1–24, 25–48, 49–72 and
                    // 73–96. The passes have to keep this order because GetTargetIDRange1/2 report
                    // the same bounds.
                    Range1_2 = 24;  //弱光模式开灯目标
                    Range2_1 = 25;
                    Range2_2 = 48;  //强光模式状态反馈
                    Range3_2 = 72;  //强光模式关灯目标
                    Range4_2 = 96;  //弱光模式状态反馈
                }
            }
            else if (DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(device.DeviceType)||
                IOUDeviceTypeList.RENVETOIouDeviceType.Contains(device.DeviceType)||
                BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(device.DeviceType)||
                HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(device.DeviceType))
            {
                // On dry-contact style devices the second pass also starts at 1, because it reads
                // the other contact state through DryContactStatus 1 rather than a higher ID band.
                Range2_1 = 1;
                if (Mode == 4 || Mode == 5 || Mode == 6 || Mode == 7 )
                {
                    // The first pass's status byte is 1 in these modes, except on the IO module,
                    // which keeps 0.
                    bDryPanelExtraByte1 = 1;
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(device.DeviceType))
                    {
                        bDryPanelExtraByte1 = 0;
                    }
                    // In modes 4–7 Range2_2 stays 0, so the pass with contact state 1 is skipped
                    // and the guarded E000 shift does not move it.
                    Range1_2 = 99;
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(device.DeviceType))
                        Range1_2 = 20;
                    else if (DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(device.DeviceType))
                        Range1_2 = 49;
                    else if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(device.DeviceType))
                        Range1_2 = 40;
                    else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(device.DeviceType))
                        Range1_2 = 48;
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(device.DeviceType))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUMechineMaxTargetCountIs48.Contains(device.DeviceType))
                        {
                            Range1_2 = 48;
                        }
                        else
                            Range1_2 = 49;
                    }
                    else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(device.DeviceType))
                    {
                        Range1_2 = 5;
                    }

                }
                else if (Mode == 0 || Mode == 9 || Mode == 10  || Mode == 11 || Mode == 12)
                {
                    // Both contact states are read with the same per-family limit. For example, an
                    // IOU device reads 1–48 for state 1 and 1–48 for state 0.
                    Range1_2 = 99;
                    Range2_2 = 99;
                    if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(device.DeviceType) ||DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(device.DeviceType))
                    {
                        Range1_2 = 20;
                        Range2_2 = 20;
                    }
                    else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(device.DeviceType))
                    {
                        Range1_2 = 48;
                        Range2_2 = 48;
                    }
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(device.DeviceType))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUMechineMaxTargetCountIs48.Contains(device.DeviceType))
                        {
                            Range1_2 = 48;
                            Range2_2 = 48;
                        }
                        else
                        {
                            Range1_2 = 49;
                            Range2_2 = 49;
                        }
                    }
                    else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(device.DeviceType))
                    {
                        Range1_2 = 5;
                        Range2_2 = 5;
                    }
                    else if (DryContactDeviceType.MS04DryContactMS38DryType.Contains(device.DeviceType) || 
                        DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(device.DeviceType))
                    {
                        // In this method the MS38 and 49-target check is the last link of the
                        // chain, so a device type that is also in an earlier list keeps that
                        // list's limit.
                        Range1_2 = 49;
                        Range2_2 = 49;
                    }
                }
                else
                {
                    //面板属性为0，干接点属性非单控开关时目标数量都为1
                    bDryPanelExtraByte1 = 1;
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(device.DeviceType))
                    {
                        bDryPanelExtraByte1 = 0;
                    }
                    // Any other Mode reads one slot, in the first pass only.
                    Range1_2 = 1;
                }

                if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(device.DeviceType) ||
                IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(device.DeviceType))
                {
                    byte tem = 100;
                    if (IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(device.DeviceType))
                    {
                        tem = 50;
                    }
                    // Devices using the E000 command store the second state's targets in a higher
                    // ID band. For example, 1–20 becomes 101–120, or 51–70 on IOU models that use
                    // the E000 command.
                    if (Range2_2 > 0)
                    {
                        Range2_1 += tem;
                        Range2_2 += tem;
                    }
                }
                else
                {
                    // Other dry contacts are addressed from zero, with a one-byte extra field, so
                    // both bands are shifted down by one below. For example, 1–49 becomes 0–48.
                    RemoteAddressKey = 1;
                    isDryContactType = true;
                }
                if (isDryContactType)
                {
                    // The guard keeps an empty band (end 0) from wrapping to 255 on byte
                    // subtraction.
                    if (Range1_2 > 0)
                    {
                        // After the shift, a single-target dry contact reads slot 0 only, because
                        // Range1_1 and Range1_2 both go from 1 to 0. The inner loop still runs
                        // once because 0 <= 0.
                        Range1_1--;
                        Range1_2--;
                    }
                    if (Range2_2 > 0)
                    {
                        Range2_1--;
                        Range2_2--;
                    }
                }
            }
            else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(device.DeviceType))
            {
                if (Mode == 4 || Mode == 5 || Mode==7)
                {
                    // Gateway modes 4, 5 and 7 read 8 slots. Each request also carries the remote
                    // address, because RemoteAddressKey is 1.
                    Range1_2 = 8;
                }
                else
                {
                    Range1_2 = 1;
                }
            }
            else if (TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList.Contains(device.DeviceType)
                && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(device.DeviceType))
            {
                // Multi-function devices without scene mode read up to 99 slots, whatever the
                // Mode.
                Range1_2 =99;
            }
            if (isReadRange)
            {
                // For a range read, any pass that starts after Range1 is turned off by setting its
                // end to 0. Only passes that begin at or before the requested start stay active.
                if (Range1_1 > Range1)
                    Range1_2 = 0;
                // For example, a range read with Range1 = 50 on a Mode 9 panel keeps pass 1 (start
                // 1) and pass 2 (start 50). Pass 3 already has end 0, and pass 4 is switched off.
                // The per-slot filter then reads only slots 50 to Range2.
                if (Range2_1 > Range1)
                    Range2_2 = 0;
                if (Range3_1 > Range1)
                    Range3_2 = 0;
                if (Range4_1 > Range1)
                    Range4_2 = 0;
            }
            // The passes run in order and stop at the first bus failure. Targets read before the
            // failure remain in KeyTargets.
            if (!ReadTargets(device, temp, Range1_1, Range1_2, RemoteAddressKey,RemoteAddress,
                isDryContactType, bDryPanelExtraByte1, isReadRange, Range1, Range2))
                return false;
            else if (!ReadTargets(device, temp, Range2_1, Range2_2, RemoteAddressKey, RemoteAddress,
                isDryContactType,1, isReadRange, Range1, Range2))
                return false;
            else if (!ReadTargets(device, temp, Range3_1, Range3_2, RemoteAddressKey, RemoteAddress,
                isDryContactType, 0, isReadRange, Range1, Range2))
                return false;
            else if (!ReadTargets(device, temp, Range4_1, Range4_2, RemoteAddressKey, RemoteAddress,
                isDryContactType, 0, isReadRange, Range1, Range2))
                return false;

            // All four passes ran, including any with end 0 that read nothing.
            return true;
        }

        /// <summary>
        /// Reads slots bStartCmd to bToCmd with 0xE000 and appends each one to KeyTargets. It does
        /// not clear the list first and does not check an enable table. Reply data starts at offset
        /// 27, as in the E000 branch of the private ReadTargets.
        /// </summary>
        public bool ReadRCUDoorbellTargets(DeviceBasic temp,byte bStartCmd,byte bToCmd)
        {
            int repeatCount = 0;
            // With bToCmd at 255, the byte counter wraps after 255 and the loop never ends unless
            // the early-exit rule stops it.
            for (byte i = bStartCmd; i <= bToCmd; i++ )
            {
                byte[] btemp = new byte[2];
                // The request is the loop and the slot number. The same two values are passed
                // again as the last arguments.
                btemp[0] = (byte)this.LoopID;
                btemp[1] = i;
                int dwDataCode = 0xE000;
                if (HDLUDP.AddBufToSndList(ref btemp, dwDataCode, temp.SubnetID, temp.DeviceID, false, true,
                   CsConst.minAllWirelessDeviceType.Contains(temp.DeviceType), temp.DeviceIP, temp, true, btemp[0], i))
                {
                    // Each target is created with the device's project guid and this button's
                    // FunctionGuid.
                    ControlTargets ct = new ControlTargets(temp.ProjectGuid,FunctionGuid);
                    ct.ID = i;
                    //type值对应"目标调节"下的型号
                    ct.Type = btemp[27];
                    ct.SetSubnetIDAndDeviceID(btemp[28], btemp[29]);
                    ct.Param1 = btemp[30];
                    ct.Param2 = btemp[31];
                    ct.Param3 = btemp[32];
                    ct.Param4 = btemp[33];
                    KeyTargets.Add(ct);
                    // A run of three 0xFF types ends the read early. The 0xFF entries read so far
                    // stay in the list.
                    if (ct.Type == 0xFF)
                        repeatCount++;
                    else
                        repeatCount = 0;
                    // The break comes before the pause, so no wait follows the last read. A failed
                    // send returns false with the slots read so far left in the list.
                    if (repeatCount >= 3)
                        break;
                    //读取目标后等待一段时间读取下一个数据
                    CommonFunction.TimeBetwnNext(10, temp);

                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 保存绑定目标和D扳扩展信息
        /// </summary>
        /// <param name="device"></param>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public bool SaveRCUDoorbellTargets(DeviceBasic temp, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Walks the targets by index and writes each one with 0xE002 as loop, ID, type,
            // subnet, device and four params. This is the same nine-byte layout that
            // ReadRCUDoorbellTargets parses.
            byte i = 0;
            while (i < KeyTargets.Count)
            {
                ControlTargets tar = KeyTargets[i];
                // PageIndex 0 means a full upload that visits every target. Any other page writes
                // only the targets flagged isSaveTargets.
                if (PageIndex == 0 || tar.isSaveTargets)
                {
                    // On a full upload, unused slots (type 0 or 0xFF) are not sent; only their
                    // dirty flag is cleared.
                    if (PageIndex == 0 && (tar.Type == 0 || tar.Type == 0xFF))
                    {
                        tar.isSaveTargets = false;
                    }
                    else
                    {
                        byte[] btemp = new byte[9];
                        btemp[0] = (byte)this.LoopID;
                        btemp[1] = (byte)tar.ID;
                        btemp[2] = tar.Type;
                        btemp[3] = tar.SubnetID;
                        btemp[4] = tar.DeviceID;
                        btemp[5] = tar.Param1;
                        btemp[6] = tar.Param2;
                        btemp[7] = tar.Param3;
                        btemp[8] = tar.Param4;
                        if (HDLUDP.AddBufToSndList(ref btemp, 0xE002, temp.SubnetID, temp.DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(temp.DeviceType), temp.DeviceIP, temp, true, btemp[0], (byte)tar.ID))
                        {
                            // A failed send returns at once. This target and the ones after it
                            // keep their dirty flags so they can be sent again.
                            tar.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(50, temp);
                        }
                        else
                            return false;
                    }
                }
                i++;
            }
            return true;
        }

        /// <summary>
        /// 从面板读绑定目标
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private bool ReadTargets(DeviceBasic temp,byte[] arayEnable,byte bStartCmd,byte bToCmd,byte ExtraLength,byte RemoteAddress,
            bool isZeroStart,byte DryContactStatus=0,
            bool isReadRange=false,int Range1=0,int Range2=0)
        {
            // repeatCount counts consecutive invalid targets in this pass only. Each call starts
            // again at zero.
            int repeatCount = 0;
            int repeatTimes = 3;
            // The loop variable is a byte. Callers in this class pass ends of at most 199 (99 plus
            // the 100 offset), so i <= bToCmd ends normally.
            for (byte i = bStartCmd; i <= bToCmd; i++)
            {
                // A range read ignores the enable bitmap and reads every slot from Range1 to
                // Range2 inclusive inside this pass's bounds.
                if (isReadRange)
                {
                    if (i < Range1 || i > Range2)
                        continue;
                }
                else 
                {
                    //读取是否有绑定浪费时间，所以只做判断
                    if (isZeroStart)
                    {
                        // When the first target slot is numbered from zero, slot i maps straight
                        // to bit i of the enable bitmap; a cleared bit means the slot holds no
                        // target, so it is skipped without a bus round trip.
                        if (!temp.isUnHaveTargetEnable && arayEnable != null && arayEnable.Length > i / 8 && CommonFunction.GetBit(arayEnable[i / 8], i % 8) == 0)
                            continue;
                    }
                    else
                    {
                        // Targets numbered from one use bit i-1, so target 1 is bit 0 of the first
                        // bitmap byte and target 9 is bit 0 of the second. A bitmap shorter than
                        // the slot index never causes a skip.
                        if (!temp.isUnHaveTargetEnable && arayEnable != null && arayEnable.Length > (i - 1) / 8 && CommonFunction.GetBit(arayEnable[(i - 1) / 8], (i - 1) % 8) == 0)
                            continue;
                    }
                }
                // ExtraLength is the RemoteAddressKey chosen by the caller: 3 adds the panel page
                // bytes, 1 adds the remote address, and 0 sends loop and ID only.
                byte[] btemp = new byte[2 + ExtraLength];
                btemp[0] = (byte)this.LoopID;
                btemp[1] = i;
                if (ExtraLength != 0)
                {
                    if (ExtraLength == 3)
                    {
                        // The Enviro page bytes are 4/0/36, or 5/0/60 on 60-button models.
                        // SaveTargets appends the same bytes when it writes.
                        btemp[2] = 4;
                        btemp[3] = 0;
                        btemp[4] = 36;
                        if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(temp.DeviceType))
                        {
                            btemp[2] = 5;
                            btemp[4] = 60;
                        }
                    }
                    else if (ExtraLength == 1)
                    {
                        btemp[2] = RemoteAddress;
                    }
                }

                // E000 is the default read command. The dry-contact families below switch to D21C
                // or 1CEE with a three-byte request.
                int dwDataCode = 0xE000;
                bool isDryCon = false;
                // && binds tighter than ||, so this reads as: dry contacts not using E000, or IOU
                // models not using E000, or any RCU, or any hotel host.
                if (DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(temp.DeviceType) &&
                    !DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(temp.DeviceType) ||
                    IOUDeviceTypeList.RENVETOIouDeviceType.Contains(temp.DeviceType)&&!IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(temp.DeviceType)||
                    BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(temp.DeviceType)||
                    HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(temp.DeviceType))
                {
                    dwDataCode = 0xD21C;
                    if (!DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(temp.DeviceType))
                    {
                        // The D21C command numbers loops from zero, while LoopID is one-based. The
                        // IO module's 1CEE command keeps LoopID as it is.
                        btemp[0] = (byte)(this.LoopID - 1);
                    }
                    else
                    {
                        dwDataCode = 0x1CEE;
                    }
                    isDryCon = true;
                    // In this request layout, byte 1 carries the contact state and byte 2 carries
                    // the target ID, replacing the usual loop/ID pair.
                    btemp[1] = DryContactStatus;
                    btemp[2] = i;
                    // Dry-contact requests pass the loop, the state and the ID as trailing
                    // arguments, while the other path passes the loop and the ID. Either failure
                    // returns false and ends all remaining passes.
                    if (!HDLUDP.AddBufToSndList(ref btemp, dwDataCode, temp.SubnetID, temp.DeviceID, false, true,
                      CsConst.minAllWirelessDeviceType.Contains(temp.DeviceType), temp.DeviceIP, temp, true, btemp[0],
                      DryContactStatus, i))
                        return false;
                }
                else
                {
                    if (!HDLUDP.AddBufToSndList(ref btemp, dwDataCode, temp.SubnetID, temp.DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(temp.DeviceType), temp.DeviceIP, temp, true, btemp[0], i))
                        return false;
                }
                //读取目标后等待一段时间读取下一个数据
                CommonFunction.TimeBetwnNext(10, temp);

                ControlTargets ct = new ControlTargets(temp.ProjectGuid,FunctionGuid);
                // FunctionID records which contact state the target came from. SaveTargets sends
                // it back as byte 1 of D21E or 1CEC.
                if (isDryCon) ct.FunctionID = DryContactStatus;
                ct.ID = i;
                //读取目标后存入目标表，连续3条无效目标时提前退出不再读后面的数据
                //这样能提高读取速度
                //type值对应"目标调节"下的型号
                if ((DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(temp.DeviceType)
                    && !DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(temp.DeviceType) &&!DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(temp.DeviceType))
                    ||(IOUDeviceTypeList.RENVETOIouDeviceType.Contains(temp.DeviceType)&&!IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(temp.DeviceType))
                    || BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(temp.DeviceType) ||
                    HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(temp.DeviceType))
                {
                    // The reply layout depends on the command. D21C data starts at offset 29, 1CEE
                    // at 28, and E000 at 27, because each header echoes a different number of
                    // request bytes.
                    ct.Type = btemp[29];
                    //绑定类型数据行和列异常对调修复
                    if (DryContactDeviceType.MS04NormalDeviceTypeList.Contains(temp.DeviceType) ||
                        (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(temp.DeviceType) &&
                        !IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(temp.DeviceType)) ||
                        BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(temp.DeviceType)||
                    HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(temp.DeviceType))
                    {
                        // These devices use a different type numbering. The flag makes SaveTargets
                        // convert the type back before writing.
                        ct.isNeedChangeType = true;
                        ct.Type = ControlTargets.ChangeTypeAsPanelType(ct.Type);
                    }

                    ct.SetSubnetIDAndDeviceID(btemp[30], btemp[31]);
                    ct.Param1 = btemp[32];
                    ct.Param2 = btemp[33];
                    ct.Param3 = btemp[34];
                    ct.Param4 = btemp[35];
                }
                else if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(temp.DeviceType))  
                {
                    ct.Type = btemp[28];
                    ct.SetSubnetIDAndDeviceID(btemp[29], btemp[30]);
                    ct.Param1 = btemp[31];
                    ct.Param2 = btemp[32];
                    ct.Param3 = btemp[33];
                    ct.Param4 = btemp[34];
                }
                else
                {
                    ct.Type = btemp[27];
                    ct.SetSubnetIDAndDeviceID(btemp[28], btemp[29]);
                    ct.Param1 = btemp[30];
                    ct.Param2 = btemp[31];
                    ct.Param3 = btemp[32];
                    ct.Param4 = btemp[33];
                }
                KeyTargets.Add(ct);
                // After three invalid targets in a row, the read stops early. Invalid slots still
                // get added as entries, and a range read never stops early.
                if (!isReadRange)
                {
                    // What counts as empty is decided by isValidTarget. For example, if slot 4 is
                    // valid and slots 5, 6 and 7 are invalid, the pass stops after slot 7 and
                    // slots 5–7 stay in KeyTargets.
                    if (ct.isValidTarget)
                        repeatCount = 0;
                    else
                        repeatCount++;
                    if (repeatCount >= repeatTimes)
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// 保存绑定目标和D扳扩展信息
        /// </summary>
        /// <param name="device"></param>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public bool SaveTargets(DeviceBasic device,DeviceBasic.DeviceReadPageDefine UploadPageIndex)
        {
            // This local hides the RemoteAddress property inside the method. That is why the
            // button's own address is written as this.RemoteAddress at byte 9.
            byte RemoteAddress = 0;
            if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(device.DeviceType))
                RemoteAddress = 1;
            else if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                RemoteAddress = 3; 
            if (this.KeyTargets!=null)
            {
                // Targets are written in collection order. A failure returns false at once and
                // leaves later targets' dirty flags set.
                foreach (var x in this.KeyTargets)
                {
                    if (UploadPageIndex == 0 || x.isSaveTargets)
                    {
                        // A full upload (page 0) writes every valid target and skips invalid ones.
                        // Other pages write only targets marked as changed.
                        if (UploadPageIndex == 0 && !x.isValidTarget)
                        {
                            x.isSaveTargets = false;
                            continue;
                        }

                        // The extra bytes match ReadTargets: 3 page bytes for the panel, or 1
                        // remote-address byte for the gateway.
                        byte[] btemp = new byte[9+RemoteAddress];
                        btemp[0] = (byte)LoopID;
                        btemp[1] = (byte)x.ID;
                        btemp[2] = x.Type;
                        btemp[3] = x.SubnetID;
                        btemp[4] = x.DeviceID;
                        btemp[5] = x.Param1;
                        btemp[6] = x.Param2;
                        btemp[7] = x.Param3;
                        btemp[8] = x.Param4;
                        if (RemoteAddress != 0)
                        {
                            if (RemoteAddress == 3)
                            {
                                btemp[9] = 4;
                                btemp[10] = 0;
                                btemp[11] = 36;
                                if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(device.DeviceType))
                                {
                                    btemp[9] = 5;
                                    btemp[11] = 60;
                                }
                            }
                            else if (RemoteAddress == 1)
                            {
                                btemp[9] = this.RemoteAddress;
                            }
                        }
                        // E002 is the default write command: loop, ID, type, subnet, device and
                        // four params, plus any extra bytes.
                        int dwDataCode = 0xE002;
                        if ((DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(device.DeviceType)
                            && !DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(device.DeviceType))
                            || (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(device.DeviceType) &&
                            !IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(device.DeviceType)) ||
                            BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(device.DeviceType)||
                    HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(device.DeviceType))
                        {
                            dwDataCode = 0xD21E;
                            // The dry-contact families get a new ten-byte buffer, so the page or
                            // remote-address bytes built above are not sent for them.
                            btemp=new byte[10];
                            // D21E takes a zero-based loop and includes the contact state from
                            // FunctionID. The IO module's 1CEC uses LoopID unchanged.
                            btemp[0] = (byte)(LoopID - 1);
                            btemp[1] = x.FunctionID;
                            btemp[2] = (byte)x.ID;
                            if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(device.DeviceType))
                            {
                                dwDataCode = 0x1CEC;
                                btemp[0] = (byte)LoopID;
                            }
                            btemp[3] = x.Type;
                            // This reverses the conversion made on read. A type mapped by
                            // ChangeTypeAsPanelType goes back through GetValueAfterChangeType
                            // before it is sent.
                            if (x.isNeedChangeType)
                            {
                                btemp[3]=ControlTargets.GetValueAfterChangeType(x.Type);
                            }
                            btemp[4] = x.SubnetID;
                            btemp[5] = x.DeviceID;
                            btemp[6] = x.Param1;
                            btemp[7] = x.Param2;
                            btemp[8] = x.Param3;
                            btemp[9] = x.Param4;
                            if (HDLUDP.AddBufToSndList(ref btemp, dwDataCode, device.SubnetID, device.DeviceID, false, true,
                              CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true,
                              btemp[0], btemp[1], btemp[2]))
                            {
                                x.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(50, device);
                            }
                            else
                                return false;
                        }
                        else
                        {
                            // E002 has no slot 0, so a target with ID 0 is skipped for these
                            // devices and stays marked as dirty.
                            if (x.ID == 0)
                            {
                                continue;
                            }
                            if (HDLUDP.AddBufToSndList(ref btemp, dwDataCode, device.SubnetID, device.DeviceID, false, true,
                                  CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, btemp[0],btemp[1]))
                            {
                                x.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(50, device);
                            }
                            else
                                return false;
                        }
                    }
                    // This runs for each target that reached this point. A continue above, such as
                    // for ID 0 or for an invalid target on a full upload, skips it. It is driven
                    // by its own isSaveExtendParams flag rather than by isSaveTargets.
                    if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSetting.Contains(device.DeviceType))
                    {
                        if (UploadPageIndex == 0 || x.isSaveExtendParams)
                        {
                            // On a full upload, invalid targets get no extend write either.
                            if (UploadPageIndex == 0 && !x.isValidTarget)
                            {
                                x.isSaveTargets = false;
                                continue;
                            }

                            // Command 0xE0A2 carries the loop, the ID and then the extend
                            // parameters from offset 2.
                            byte[] dbuf = new byte[7];
                            dbuf[0] = (byte)LoopID;
                            dbuf[1] = (byte)x.ID;
                            // dbuf has room for only five extend parameters, at offsets 2–6.
                            for (int i=0;i<x.ExtendParams.Count;i++)
                            {
                                dbuf[2 + i] = x.ExtendParams[i];
                            }
                            // ID 0 is skipped after dbuf is filled, so nothing is sent for it.
                            if (x.ID == 0) continue;
                            if (HDLUDP.AddBufToSndList(ref dbuf, 0xE0A2, device.SubnetID, device.DeviceID, false, true,
                                  CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, dbuf[0], dbuf[1]))
                            {
                                // Success clears isSaveTargets, and isSaveExtendParams is not
                                // changed here.
                                x.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(50, device);
                            }
                            else
                                return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 测试按键
        /// </summary>
        /// <param name="device"></param>
        /// <param name="cell"></param>
        public void TestButton(DeviceBasic device, DataGridViewCell cell)
        {
            // Only devices added through online search are tested. For any other device the cell
            // is left unchanged and nothing is sent.
            if (device.DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch)
            {
                byte tem = 1;
                // The cell Tag stores the last state sent, so each click toggles it. An empty Tag
                // counts as OFF, so the first click turns the button ON.
                if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
                {
                    // The ON image is shown, and a byte 1 is stored in Tag for the next click to
                    // read.
                    cell.Value = Properties.Resources.ON;
                    tem = 1;
                    cell.Tag = (byte)1;
                }
                else
                {
                    // This branch runs when Tag holds a non-zero value, and it switches the cell
                    // back to OFF.
                    cell.Value = Properties.Resources.OFF;
                    cell.Tag = (byte)0;
                    tem = 0;
                }

                byte[] btemp = new byte[3];
                // The payload is 18, the loop and the state (1 for ON, 0 for OFF), sent as 0xE3D8.
                btemp[0] = 18;
                btemp[1] = Convert.ToByte(LoopID);
                btemp[2] = tem;
                // The test command is sent twice, without waiting for a reply, so that a single
                // lost packet does not lose the test.
                for (int i = 1; i <= 2; i++)
                    HDLUDP.AddBufToSndList(ref btemp, 0xE3D8, device.SubnetID, device.DeviceID, false, false, false, device.DeviceIP, device);
            }
        }

    }
}
