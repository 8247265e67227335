/*
 * Models the configurable curtain functions of a device as change-notifying data objects. A shared
 * base holds the stop-button flag and the relay channels that a panel curtain drives. The relay
 * channel class adds run times, delays, stop mode, names and hotel host settings, and two motor
 * classes add fields specific to their motor. Every property setter stores the value and then
 * calls NotifyPropertyChanged with the new value and the property name. Only the relay channel
 * class talks to the bus: ReadLeaveModeStatus fills LeaveModeStatus from a 0x2F0C reply and
 * SaveLeaveModeStatus writes it back with 0x2F0E, and both use isSaveLeaveModeStatus to track an
 * unsaved edit.
 */
using System;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 窗帘类功能的基类(继电器窗帘回路、卷帘电机、开合帘电机……)；类型的高字节为窗帘大类 0x02
    /// </summary>
    [Serializable]
    public class CurtainChannelBasic : FunctionBasic
    {
        /// <summary>
        /// Leaves Type at its default value; only the constructor that takes a Guid and a project
        /// assigns the curtain type.
        /// </summary>
        public CurtainChannelBasic()
        {
        }
        /// <summary>
        /// Derived constructors chain through here, so Type is first set to CurtainModule and is
        /// then overwritten by any subclass that has its own type.
        /// </summary>
        public CurtainChannelBasic(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.CurtainModule;
        }

        /// <summary>
        /// 面板上窗帘停止键是否显示
        /// </summary>
        private byte _StopButtonDisplay;
        public byte StopButtonDisplay
        {
            get { return _StopButtonDisplay; }
            // Calls NotifyPropertyChanged on every assignment without comparing against the old
            // value; the setters below all follow this pattern.
            set { _StopButtonDisplay = value; NotifyPropertyChanged(_StopButtonDisplay, "StopButtonDisplay"); }
        }
        /// <summary>
        /// 金属面板窗帘所控制的继电器回路(子网、设备、回路、反向)
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myMataPanelCurtainRelayChannel = new ObservableCollection<PanelAC.SensorInfo>();
    }

    /// <summary>
    /// 继电器/干接点/酒店主机上的一个窗帘回路
    /// </summary>
    [Serializable]
    public class CurtainChannel : CurtainChannelBasic
    {
        /// <summary>
        /// Both constructors must call SetEvent, because the field initializer creates
        /// HotelHostCurtainChannelConfig before either constructor body runs, and nothing else
        /// subscribes to that list.
        /// </summary>
        public CurtainChannel()
        {
            SetEvent();
        }
        public CurtainChannel(Guid guid, Guid project) : base(guid, project)
        {
            SetEvent();
        }

        private void SetEvent()
        {
            // Forwards any add, remove, replace or clear on the byte list as a change of the whole
            // HotelHostCurtainChannelConfig property, passing the channel itself as the value.
            // Editing the list's contents therefore notifies without any setter being called.
            // Assigning a new list object to the field would leave that new list unsubscribed.
            HotelHostCurtainChannelConfig.CollectionChanged += (sender, e) => NotifyPropertyChanged(this, "HotelHostCurtainChannelConfig");
        }

        /// <summary>
        /// 正转(开)运行时间，总线上高字节在前
        /// </summary>
        private int _ForwardRunTime;
        public int ForwardRunTime
        {
            get { return _ForwardRunTime; }
            set { _ForwardRunTime = value; NotifyPropertyChanged(_ForwardRunTime, "ForwardRunTime"); }
        }
        /// <summary>
        /// 反转(关)运行时间
        /// </summary>
        private int _BackwardRunTime;
        public int BackwardRunTime
        {
            get { return _BackwardRunTime; }
            set { _BackwardRunTime = value; NotifyPropertyChanged(_BackwardRunTime, "BackwardRunTime"); }
        }
        /// <summary>
        /// 正转开延时
        /// </summary>
        private int _ForwardOnDelay;
        public int ForwardOnDelay
        {
            get { return _ForwardOnDelay; }
            set { _ForwardOnDelay = value; NotifyPropertyChanged(_ForwardOnDelay, "ForwardOnDelay"); }
        }
        /// <summary>
        /// 正转关延时
        /// </summary>
        private int _ForwardOFFDelay;
        public int ForwardOFFDelay
        {
            get { return _ForwardOFFDelay; }
            set { _ForwardOFFDelay = value; NotifyPropertyChanged(_ForwardOFFDelay, "ForwardOFFDelay"); }
        }
        /// <summary>
        /// 反转开延时
        /// </summary>
        private int _BackwardONDelay;
        public int BackwardONDelay
        {
            get { return _BackwardONDelay; }
            set { _BackwardONDelay = value; NotifyPropertyChanged(_BackwardONDelay, "BackwardONDelay"); }
        }
        /// <summary>
        /// 反转关延时
        /// </summary>
        private int _BackwardOFFDelay;
        public int BackwardOFFDelay
        {
            get { return _BackwardOFFDelay; }
            set { _BackwardOFFDelay = value; NotifyPropertyChanged(_BackwardOFFDelay, "BackwardOFFDelay"); }
        }
        /// <summary>
        /// 正转保护延时
        /// </summary>
        private int _ForwardProtectDelay;
        public int ForwardProtectDelay
        {
            get { return _ForwardProtectDelay; }
            set { _ForwardProtectDelay = value; NotifyPropertyChanged(_ForwardProtectDelay, "ForwardProtectDelay"); }
        }
        /// <summary>
        /// 反转保护延时
        /// </summary>
        private int _BackwardProtectDelay;
        public int BackwardProtectDelay
        {
            get { return _BackwardProtectDelay; }
            set { _BackwardProtectDelay = value; NotifyPropertyChanged(_BackwardProtectDelay, "BackwardProtectDelay"); }
        }
        /// <summary>
        /// 开点动时间
        /// </summary>
        private int _ONMomentaryTime;
        public int ONMomentaryTime
        {
            get { return _ONMomentaryTime; }
            set { _ONMomentaryTime = value; NotifyPropertyChanged(_ONMomentaryTime, "ONMomentaryTime"); }
        }
        /// <summary>
        /// 关点动时间
        /// </summary>
        private int _OFFMomentaryTime;
        public int OFFMomentaryTime
        {
            get { return _OFFMomentaryTime; }
            set { _OFFMomentaryTime = value; NotifyPropertyChanged(_OFFMomentaryTime, "OFFMomentaryTime"); }
        }
        /// <summary>
        /// 停止模式
        /// </summary>
        private byte _CutainStopMode;
        public byte CutainStopMode
        {
            get { return _CutainStopMode; }
            // The string passed to NotifyPropertyChanged must match the property name exactly, so
            // renaming a property means changing its string as well.
            set { _CutainStopMode = value; NotifyPropertyChanged(_CutainStopMode, "CutainStopMode"); }
        }
        /// <summary>
        /// 停止模式时间
        /// </summary>
        private byte _CutainStopModeTime;
        public byte CutainStopModeTime
        {
            get { return _CutainStopModeTime; }
            set { _CutainStopModeTime = value; NotifyPropertyChanged(_CutainStopModeTime, "CutainStopModeTime"); }
        }
        /// <summary>
        /// 反转回路名称
        /// </summary>
        private string _BackwardName = "";
        public string BackwardName
        {
            get { return _BackwardName; }
            set { _BackwardName = value; NotifyPropertyChanged(_BackwardName, "BackwardName"); }
        }
        /// <summary>
        /// 酒店主机窗帘类型
        /// </summary>
        private byte _HotelCurtainType;
        public byte HotelCurtainType
        {
            get { return _HotelCurtainType; }
            set { _HotelCurtainType = value; NotifyPropertyChanged(_HotelCurtainType, "HotelCurtainType"); }
        }
        /// <summary>
        /// 查询间隔
        /// </summary>
        private byte _QueryInterval;
        public byte QueryInterval
        {
            get { return _QueryInterval; }
            set { _QueryInterval = value; NotifyPropertyChanged(_QueryInterval, "QueryInterval"); }
        }
        /// <summary>
        /// 离开(锁定)模式时窗帘的状态(百分比)
        /// </summary>
        private byte _LeaveModeStatus;
        /// <summary>
        /// LeaveModeStatus is a byte, so it holds 0 to 255. It is the only setting in this class
        /// that has its own read and save methods.
        /// </summary>
        public byte LeaveModeStatus
        {
            get { return _LeaveModeStatus; }
            set { _LeaveModeStatus = value; NotifyPropertyChanged(_LeaveModeStatus, "LeaveModeStatus"); }
        }
        /// <summary>
        /// 酒店主机窗帘回路配置(最多8字节)
        /// </summary>
        public ObservableCollection<byte> HotelHostCurtainChannelConfig = new ObservableCollection<byte>();
        /// <summary>
        /// Per-setting flags that mark values edited but not yet written to the device. In this
        /// class only isSaveLeaveModeStatus is read or cleared, by ReadLeaveModeStatus and
        /// SaveLeaveModeStatus.
        /// </summary>
        public bool isSaveForwardRunTime { get; set; }
        public bool isSaveBackwardRunTime { get; set; }
        public bool isSaveForwardOnDelay { get; set; }
        public bool isSaveForwardOFFDelay { get; set; }
        public bool isSaveBackwardONDelay { get; set; }
        public bool isSaveBackwardOFFDelay { get; set; }
        public bool isSaveONMomentaryTime { get; set; }
        public bool isSaveOFFMomentaryTime { get; set; }
        public bool isSaveCutainStopMode { get; set; }
        public bool isSaveBackwardName { get; set; }
        public bool isSaveGroupSet { get; set; }
        public bool isSaveLeaveModeStatus { get; set; }

        /// <summary>
        /// 读取离开(锁定)模式时本回路窗帘的状态：0x2F0C，大类2(窗帘)、小类0、回路号，回复第28字节为状态
        /// </summary>
        public bool ReadLeaveModeStatus(DeviceBasic device)
        {
            // The first byte is the high byte of CurtainModule's value, which the class comment
            // gives as 0x02. The second is the subtype 0, and the third is LoopID cast to a byte.
            // For loop 3 the request is 0x02, 0x00, 0x03.
            byte[] buf = new byte[] { (int)CommonEnum.FunctionList.CurtainModule >> 8, 0, (byte)LoopID };
            // buf is passed by ref and index 28 is read after success, so the code relies on the
            // call replacing the three-byte request with the full reply. A false return leaves
            // both LeaveModeStatus and the flag untouched.
            if (HDLUDP.AddBufToSndList(ref buf, 0x2F0C, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0], buf[1], buf[2]))
            {
                // A fresh read makes the local value match the device, so the unsaved-edit flag is
                // cleared.
                LeaveModeStatus = buf[28];
                isSaveLeaveModeStatus = false;
                // Called after every successful exchange in this document, with 10 after reads and
                // 20 after saves.
                CommonFunction.TimeBetwnNext(10, device);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存离开(锁定)模式时本回路窗帘的状态：0x2F0E，大类、小类、回路号、状态
        /// </summary>
        public bool SaveLeaveModeStatus(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            // Writes when the whole device is being saved or when the value was edited. Otherwise
            // nothing is sent and the method still reports success.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveLeaveModeStatus)
            {
                // Uses the same three header bytes as the read, followed by the status. For
                // example, 0x02, 0x00, 0x03, 50 sets loop 3 to 50 percent.
                byte[] buf = new byte[] { (int)CommonEnum.FunctionList.CurtainModule >> 8, 0, (byte)LoopID, LeaveModeStatus };
                // A failed send returns false before the flag is cleared, so a later single-page
                // save still retries this value.
                if (!HDLUDP.AddBufToSndList(ref buf, 0x2F0E, device.SubnetID, device.DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                    return false;
                isSaveLeaveModeStatus = false;
                CommonFunction.TimeBetwnNext(20, device);
            }
            return true;
        }
    }

    /// <summary>
    /// 卷帘电机
    /// </summary>
    [Serializable]
    public class RollerCurtain : CurtainChannel
    {
        public RollerCurtain()
        {
        }
        /// <summary>
        /// Type becomes CurtainRoller after the base chain has set CurtainModule. RollerCurtain
        /// inherits all relay channel timings, the hotel configuration and the leave-mode read and
        /// save.
        /// </summary>
        public RollerCurtain(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.CurtainRoller;
        }

        /// <summary>
        /// 电机转向
        /// </summary>
        private byte _MotorRotation;
        public byte MotorRotation
        {
            get { return _MotorRotation; }
            set { _MotorRotation = value; NotifyPropertyChanged(_MotorRotation, "MotorRotation"); }
        }
        /// <summary>
        /// 电机信息
        /// </summary>
        private byte _ChuangMingMotorInfo;
        public byte ChuangMingMotorInfo
        {
            get { return _ChuangMingMotorInfo; }
            set { _ChuangMingMotorInfo = value; NotifyPropertyChanged(_ChuangMingMotorInfo, "ChuangMingMotorInfo"); }
        }
        /// <summary>
        /// 电机支持手拉启动
        /// </summary>
        private bool _ChuangMingMotorDragEnable;
        public bool ChuangMingMotorDragEnable
        {
            get { return _ChuangMingMotorDragEnable; }
            set { _ChuangMingMotorDragEnable = value; NotifyPropertyChanged(_ChuangMingMotorDragEnable, "ChuangMingMotorDragEnable"); }
        }
        /// <summary>
        /// Separate dirty flags for the basic motor fields and the ChuangMing fields; nothing in
        /// this class reads or clears them.
        /// </summary>
        public bool isSaveBasicInfo { get; set; }
        public bool isSaveChuangMingInfo { get; set; }
    }

    /// <summary>
    /// 开合帘电机
    /// </summary>
    [Serializable]
    public class TrietexCurtain : CurtainChannelBasic
    {
        public TrietexCurtain()
        {
        }
        /// <summary>
        /// Derives from CurtainChannelBasic rather than CurtainChannel. This motor therefore has no
        /// relay timings, hotel configuration or leave-mode commands, and needs no SetEvent
        /// subscription.
        /// </summary>
        public TrietexCurtain(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.CurtainTrietex;
        }

        /// <summary>
        /// 电机转向
        /// </summary>
        private byte _MotorRotation;
        public byte MotorRotation
        {
            get { return _MotorRotation; }
            set { _MotorRotation = value; NotifyPropertyChanged(_MotorRotation, "MotorRotation"); }
        }
        /// <summary>
        /// 电机信息
        /// </summary>
        private byte _ChuangMingMotorInfo;
        public byte ChuangMingMotorInfo
        {
            get { return _ChuangMingMotorInfo; }
            set { _ChuangMingMotorInfo = value; NotifyPropertyChanged(_ChuangMingMotorInfo, "ChuangMingMotorInfo"); }
        }
        /// <summary>
        /// 手拉模式
        /// </summary>
        private byte _DragMode;
        public byte DragMode
        {
            get { return _DragMode; }
            set { _DragMode = value; NotifyPropertyChanged(_DragMode, "DragMode"); }
        }
        /// <summary>
        /// 长拉距离
        /// </summary>
        private int _LongDragLength;
        public int LongDragLength
        {
            get { return _LongDragLength; }
            set { _LongDragLength = value; NotifyPropertyChanged(_LongDragLength, "LongDragLength"); }
        }
        /// <summary>
        /// 短拉距离
        /// </summary>
        private int _ShortDragLength;
        public int ShortDragLength
        {
            get { return _ShortDragLength; }
            set { _ShortDragLength = value; NotifyPropertyChanged(_ShortDragLength, "ShortDragLength"); }
        }
        /// <summary>
        /// 安全拉动距离
        /// </summary>
        private int _SafeDragLength;
        public int SafeDragLength
        {
            get { return _SafeDragLength; }
            set { _SafeDragLength = value; NotifyPropertyChanged(_SafeDragLength, "SafeDragLength"); }
        }
        /// <summary>
        /// 上电自动关
        /// </summary>
        private byte _AutoOffWhenPowerON;
        public byte AutoOffWhenPowerON
        {
            get { return _AutoOffWhenPowerON; }
            set { _AutoOffWhenPowerON = value; NotifyPropertyChanged(_AutoOffWhenPowerON, "AutoOffWhenPowerON"); }
        }
        /// <summary>
        /// The same pair of dirty flags as in RollerCurtain, declared again because the two classes
        /// share no motor base.
        /// </summary>
        public bool isSaveBasicInfo { get; set; }
        public bool isSaveChuangMingInfo { get; set; }
    }
}
