using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// 2.0酒店宾馆遥控器功能函数类。
    /// 衍生自HdlDeviceBackupAndRestore抽象类。
    /// </summary>
    public partial class HotelModule2nd : RenvetoDeviceBackupAndRestore
    {
        #region 变量设置类

        #region 场景面板-联动逻辑（枚举体）
        /// <summary>
        /// 1.0遥控器通用联动设置
        /// </summary>
        public enum The2rdRcuCommonLogicType : int
        {
            /// <summary>
            /// 有人联动设置(得电联动)
            /// </summary>
            manned = 1,
            /// <summary>
            /// 无人联动设置(延时掉电)
            /// </summary>
            unmanned,
            /// <summary>
            /// 开门联动
            /// </summary>
            openTheDoor,
            /// <summary>
            /// 空调节能系统
            /// </summary>
            airConditioningEnergySaving,
            /// <summary>
            /// 阳台灯
            /// </summary>
            balconyLight,
            /// <summary>
            /// 门磁报警
            /// </summary>
            doorSensorAlarm,
            /// <summary>
            /// 滚动按键
            /// </summary>
            scrollButton,
            /// <summary>
            /// 总控开关
            /// </summary>
            masterSwitch,
            /// <summary>
            /// 睡眠模式
            /// </summary>
            sleepMode,
            /// <summary>
            /// 退房清洁
            /// </summary>
            checkOut
        }
        #endregion

        #region
        /// <summary>
        /// 风机盘管A模式
        /// </summary>
        public partial class FourPipeAirConditioner1
        {
            /// <summary>
            /// 切换低速时间间隔
            /// </summary>
            public Byte Speeddelay
            {
                get { return _Speeddelay; }
                set
                {
                    // The raw value is stored first, then corrected in place, so the getter never
                    // returns a value outside 3..20 once this setter has run.
                    _Speeddelay = value;
                    // Values above 20 fall back to 3, not to 20, so 25 is stored as 3. Anything
                    // stored by this setter therefore lies in 3..20.
                    if (_Speeddelay > 20) { _Speeddelay = 3; }
                    // Values below 3, including 0, also become 3. This check runs after the upper
                    // one, and both land on 3, so their order does not change the result.
                    if (_Speeddelay < 3) { _Speeddelay = 3; }
                }
            }
        }
        /// <summary>
        /// 风机盘管B模式 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class FourPipeAirConditioner2
        {
            /// <summary>
            /// 高速风通道号
            /// </summary>
            public Byte HighWindChannelNo;
            /// <summary>
            /// 中速风通道号
            /// </summary>
            public Byte MediumWindChannelNo;
            /// <summary>
            /// 低速风通道号
            /// </summary>
            public Byte LowWindChannelNo;
            /// <summary>
            /// 冷水阀开通道号
            /// </summary>
            public Byte ColdValveOpenChannelNo;
            /// <summary>
            /// 冷水阀关通道号
            /// </summary>
            public Byte ColdValveCloseChannelNo;
            /// <summary>
            /// 热水阀开通道号
            /// </summary>
            public Byte HotValveOpenChannelNo;
            /// <summary>
            /// 热水阀关通道号
            /// </summary>
            public Byte HotValveCloseChannelNo;
            /// <summary>
            /// This is only checked through SwitchDelay. The default of 0 stays outside 3..20 until
            /// the setter is called.
            /// </summary>
            private Byte _SwitchDelay;
            /// <summary>
            /// 切换低速时间间隔 (3-20)
            /// </summary>
            public Byte SwitchDelay
            {
                get { return _SwitchDelay; }
                set
                {
                    _SwitchDelay = value;
                    // Out-of-range values above 20 reset to the lower bound 3 rather than clamping
                    // to 20. For example, 21 is stored as 3 and 20 stays 20.
                    if (_SwitchDelay > 20) { _SwitchDelay = 3; }
                    // Values of 0, 1 and 2 become 3, so the stored interval is always within 3..20
                    // after assignment.
                    if (_SwitchDelay < 3) { _SwitchDelay = 3; }
                }
            }
            /// <summary>
            /// This defaults to 0 until Speeddelay is assigned. Only the setter enforces the 3..20
            /// range.
            /// </summary>
            private Byte _Speeddelay;
            /// <summary>
            /// 切换低速时间间隔 (3-20)
            /// </summary>
            public Byte Speeddelay
            {
                get { return _Speeddelay; }
                set
                {
                    _Speeddelay = value;
                    // The same rule as SwitchDelay applies: 21..255 becomes 3, not 20.
                    if (_Speeddelay > 20) { _Speeddelay = 3; }
                    // 0..2 becomes 3, so any assigned value ends up in 3..20.
                    if (_Speeddelay < 3) { _Speeddelay = 3; }
                }
            }
        }
        #endregion
        #region 对外空调
        /// <summary>
        /// 对外空调协议 (保存接口类 2019/8/6)
        /// </summary>
        [Serializable]
        public class ExternalAC
        {
            public Byte subnetID;

            public Byte deviceID;
            /// <summary>
            /// 空调编号
            /// </summary>
            public Byte acNo;
            /// <summary>
            /// 查询间隔时间
            /// </summary>
            public Byte QueryInterval;
        }
        #endregion
        #region 红外空调
        /// <summary>
        /// 红外空调协议 (保存接口类 2019/8/6)
        /// </summary>
        [Serializable]
        public class IRACC
        {
            /// <summary>
            /// 红外转换器IP地址
            /// </summary>
            public String sIP;

            public Byte subnetID;

            public Byte deviceID;

            /// <summary>
            /// 空调编号
            /// </summary>
            public Byte acNo;
            /// <summary>
            /// 查询间隔时间
            /// </summary>
            public Byte QueryInterval;
        }
        #endregion
        #region FAN
        /// <summary>
        /// 风机模块属性 (保存接口类 2019/8/4)
        /// </summary>
        [Serializable]
        public class FanProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;

            public Byte FanChannelNo;

            public Byte CycleOpenTime;

            public Byte CycleCloseTime;

            public Byte bytLoopControls;

            /// <summary>
            /// UV读取型号
            /// </summary>
            public Byte UVNo;

            /// <summary>
            /// This starts false, so a new fan entry is not marked for saving.
            /// </summary>
            public bool isSaveFanInfo = false;
        }
        #endregion
        #region CURTAIN
        /// <summary>
        /// 窗帘模块属性类 (保存接口类 2019/8/4)
        /// </summary>
        [Serializable]
        public class CurtainProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;

            /// <summary>
            /// 内置窗帘
            /// </summary>
            public InteriorCurtain iCurtain = new InteriorCurtain();

            /// <summary>
            /// 对外窗帘
            /// </summary>
            public ExteriorCurtain eCurtain = new ExteriorCurtain();

            /// <summary>
            /// Both curtain variants are created with the object, and this flag starts false.
            /// </summary>
            public bool isSaveCurtainInfo = false;
        }

        /// <summary>
        /// 窗帘协议(保存接口类 2019/8/4)
        /// </summary>
        [Serializable]
        public class InteriorCurtain
        {
            /// <summary>
            /// 开路未用
            /// </summary>
            public Byte bytOpen;
            /// <summary>
            /// 关路未用
            /// </summary>
            public Byte bytClose;
            /// <summary>
            /// 开机时间
            /// </summary>
            public Byte bytOpenDelay;
            /// <summary>
            /// 关机时间 
            /// </summary>
            public Byte bytCloseDelay;
            /// <summary>
            /// 窗帘开关停止所需时间 (间隔1s增加)
            /// </summary>
            public Byte bytRunTime;
        }

        /// <summary>
        /// 外置窗帘主机协议 (保存接口类 2019/8/4)
        /// </summary>
        [Serializable]
        public class ExteriorCurtain
        {
            public Byte subnetID;
            public Byte deviceID;
            /// <summary>
            /// 对外窗帘主机编号
            /// </summary>
            public Byte curtainNo;
            public Byte QueryInterval;
            /// <summary>
            /// 窗帘类型 (0：双绞线 1：485总线)
            /// </summary>
            public Byte SubType;
        }
        #endregion
        #region DIMMER_RELAY
        /// <summary>
        /// 调光继电器通道属性 (保存接口类 2019/8/6)
        /// </summary>
        [Serializable]
        public class DimmerRelayChannelProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;

            public InteriorDimmer iDimmer = new InteriorDimmer();

            public ExteriorDimmer eDimmer = new ExteriorDimmer();

            public InteriorRelay iRelay = new InteriorRelay();

            public ExteriorRelay eRelay = new ExteriorRelay();

            /// <summary>
            /// All four channel variants are created with the object, so they are never null on a
            /// new instance.
            /// </summary>
            public bool isSaveDimmerRelayInfo = false;
        }

        /// <summary>
        /// 调光灯内置
        /// </summary>
        [Serializable]
        public class InteriorDimmer
        {
            public Byte MinLevel;

            public Byte MaxLevel;

            public Byte OutputType;

            public Byte channelNo;

            public Byte OpenDelay;

            public Byte CloseDelay;
        }
        /// <summary>
        /// 调光灯对外
        /// </summary>
        [Serializable]
        public class ExteriorDimmer
        {
            public Byte subnetID;

            public Byte deviceID;

            public Byte channelNo;

            public Byte OpenDelay;

            public Byte MinLevel;

            public Byte MaxLevel;

            public Byte CloseDelay;
        }
        /// <summary>
        /// 继电器内置(保存接口类 2019/8/5)
        /// </summary>
        [Serializable]
        public class InteriorRelay
        {

            public Byte OpenDelay;

            public Byte CloseDelay;

            public Byte channelNo;
        }
        /// <summary>
        /// 继电器对外 (保存接口类 2019/8/5)
        /// </summary>
        [Serializable]
        public class ExteriorRelay
        {

            public Byte subnetID;

            public Byte deviceID;

            public Byte channelNo;

            public Byte OpenDelay;

            public Byte CloseDelay;
        }
        #endregion
        #region DOORBELL
        /// <summary>
        /// 炫铃模块属性 (保存接口类 2019/9/9)
        /// </summary>
        [Serializable]
        public class DoorBellProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;
            /* 
             * 呼出时LED常亮时长,按几次就是几秒,
             * 最好在设置界面显示为:第一遍...第n遍按下呼出按键,就是1s...ns，
             * 最大为12s，也就是按下12次,默认为2,如果没有收到1代表模块没有收到数据.
             */
            public Byte CloseDelay;
            /// <summary>
            /// 炫铃继电器通道
            /// </summary>
            public Byte DoorbellRelayNo;

            /// <summary>
            /// This starts false, so a new doorbell entry is not marked for saving.
            /// </summary>
            public bool isSaveDoorBellInfo=false;

            /// <summary>
            /// This is created with the doorbell object, so it is never null after construction.
            /// </summary>
            public DoorBellLEDDryContact DryContact = new DoorBellLEDDryContact();

        }

        /// <summary>
        /// 炫铃模块LED干结点属性 (保存接口类 2019/8/6)
        /// </summary>
        [Serializable]
        public class DoorBellLEDDryContact
        {
            /// <summary>
            /// 炫铃LED干结点1
            /// </summary>
            public Byte ledDryContact1;
            /// <summary>
            /// 炫铃LED干结点2
            /// </summary>
            public Byte ledDryContact2;
            /// <summary>
            /// 炫铃LED干结点3
            /// </summary>
            public Byte ledDryContact3;
            /// <summary>
            /// 炫铃LED干结点4
            /// </summary>
            public Byte ledDryContact4;
            /// <summary>
            /// 炫铃LED干结点5
            /// </summary>
            public Byte ledDryContact5;
            /// <summary>
            /// 炫铃LED干结点6
            /// </summary>
            public Byte ledDryContact6;
            /// <summary>
            /// 炫铃LED干结点7
            /// </summary>
            public Byte ledDryContact7;
            /// <summary>
            /// 炫铃LED干结点8
            /// </summary>
            public Byte ledDryContact8;
            /// <summary>
            /// 炫铃LED干结点9
            /// </summary>
            public Byte ledDryContact9;
            /// <summary>
            /// 炫铃LED干结点10
            /// </summary>
            public Byte ledDryContact10;

            /// <summary>
            /// This flag covers all ten LED dry contacts together.
            /// </summary>
            public bool isSaveledDryContact = false;
        }
        #endregion
        #region PIRSENSOR
        /// <summary>
        /// 人体感应模块属性 (保存接口类 2019/8/6)
        /// </summary>
        [Serializable]
        public class PIRSensorProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;

            public InteriorPIRSensor iPIRSensor = new InteriorPIRSensor();

            public ExteriorPIRSensor ePIRSensor = new ExteriorPIRSensor();

            /// <summary>
            /// Both sensor variants are created with the object, and this flag starts false.
            /// </summary>
            public bool isSavePIRSensorInfo = false;
        }

        /// <summary>
        /// 内置有人感应属性 (保存接口类 2019/8/6)
        /// </summary>
        [Serializable]
        public class InteriorPIRSensor
        {
            public Byte DrycontactNo;
            /// <summary>
            /// 0:Normal open type，1：Normal close type
            /// </summary>
            public Byte bytNoNc;
        }

        /// <summary>
        /// 对外有人感应属性 (保存接口类 2019/8/6)
        /// </summary>
        [Serializable]
        public class ExteriorPIRSensor
        {
            public Byte subnetID;

            public Byte deviceID;

            /// <summary>
            /// 人体感应器编号
            /// </summary>
            public Byte uvNo;

            public Byte QueryInterval;
        }
        #endregion
        #region DOORSENSOR
        /// <summary>
        /// 门磁模块属性 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class DoorsensorProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;

            public Byte DrycontactNo;
            /// <summary>
            /// 0:Normal open type，1：Normal close type
            /// </summary>
            public Byte bytNoNc;

            /// <summary>
            /// This starts false, so a new door sensor entry is not marked for saving.
            /// </summary>
            public bool isSaveDoorSensorInfo =false;
        }
        #endregion
        #region 读卡器设置协议

        /// <summary>
        /// 读卡器模块属性 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class CardReaderProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;

            /// <summary>
            /// 内置读卡器
            /// </summary>
            public InteriorCardReader iCardReader = new InteriorCardReader();

            /// <summary>
            /// 对外读卡器
            /// </summary>
            public ExteriorCardReader eCardReader = new ExteriorCardReader();

            /// <summary>
            /// Both reader variants are created with the object, and this flag starts false.
            /// </summary>
            public bool isSaveCardReaderInfo = false;
        }

        /// <summary>
        /// 内置读卡器 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class InteriorCardReader
        {
            /// <summary>
            /// 干结点编号
            /// </summary>
            public Byte DrycontactNo;
        }

        /// <summary>
        /// 对外读卡器 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class ExteriorCardReader
        {
            public Byte subnetID;

            public Byte deviceID;

            /// <summary>
            /// 读卡器编号
            /// </summary>
            public Byte uvNo;

            public Byte QueryInterval;
        }
        #endregion
        #region FH
        /// <summary>
        /// 新风模块属性 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class FHProperty
        {
            public Int32 ID;

            public string Remark;

            public bool Enable;

            public Int32 iDeviceLargeType;

            public Int32 iDeviceSmallType;

            /// <summary>
            /// 内置新风
            /// </summary>
            public InternalFH InternalFh = new InternalFH();

            /// <summary>
            /// 对外新风
            /// </summary>
            public ExternalFH ExternalFh = new ExternalFH();

            /// <summary>
            /// Both fresh air variants are created with the object, and this flag starts false.
            /// </summary>
            public bool isSaveFhInfo = false;
        }

        /// <summary>
        /// 新风内置协议 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class InternalFH
        {
            /// <summary>
            /// 制冷/制热切换通道号
            /// </summary>
            public Byte CoolingOrHeatingChannelNo;
            /// <summary>
            /// 新风开关切换通道
            /// </summary>
            public Byte SwitchChannelNo;
            /// <summary>
            /// 普通模式切换通道号
            /// </summary>
            public Byte NormalModeChannelNo;
            /// <summary>
            /// 节能模式切换通道号
            /// </summary>
            public Byte NightModeChannelNo;
            /// <summary>
            /// 通风模式切换通道号
            /// </summary>
            public Byte OutModeChannelNo;
            /// <summary>
            /// 营销模式切换通道号
            /// </summary>
            public Byte DayModeChannelNo;

            /// <summary>
            /// With no lower check, 0 is a valid stored value here.
            /// </summary>
            private Byte _SwitchDelay;
            /// <summary>
            /// 切换新风开关通道时间间隔
            /// </summary>
            public Byte SwitchDelay
            {
                get { return _SwitchDelay; }
                set
                {
                    _SwitchDelay = value;
                    // Unlike the fan coil delays, values above 20 reset to 0 here, and there is no
                    // lower bound. The accepted range is 0..20, so 21 is stored as 0.
                    if (_SwitchDelay > 20) { _SwitchDelay = 0; }
                }
            }
            /// <summary>
            /// This defaults to 0, which the setter also accepts.
            /// </summary>
            private Byte _Modedelay;
            /// <summary>
            /// 切换模式时间间隔
            /// </summary>
            public Byte Modedelay
            {
                get { return _Modedelay; }
                set
                {
                    _Modedelay = value;
                    // This uses the same rule as SwitchDelay: 0..20 is kept and anything above
                    // becomes 0.
                    if (_Modedelay > 20) { _Modedelay = 0; }
                }
            }
        }
        /// <summary>
        /// 新风对外协议 (保存接口类 2019/8/7)
        /// </summary>
        [Serializable]
        public class ExternalFH
        {
            public Byte subnetID;

            public Byte deviceID;

            /// <summary>
            /// 新风编号
            /// </summary>
            public Byte fhNo;

            public Byte QueryInterval;
        }
        #endregion
        #region AreaScenes
        /// <summary>
        /// 区域/场景类 (保存接口类 2019/8/5)
        /// </summary>
        [Serializable]
        public class Area
        {
            /// <summary>
            /// 场景面板序号，NO.1-NO.12 (0,1,2,....12)
            /// </summary>
            public Byte id;
            /// <summary>
            /// 存储场景列表
            /// </summary>
            public List<Scenes> myScenes;
            /// <summary>
            /// 场景面板备注 
            /// </summary>
            public string remark;
            /// <summary>
            /// 场景数量 (0,1,2,...,10)
            /// </summary>
            public Byte ScenesCount;

            /// <summary>
            /// These flags start false. The count and the remark are saved separately.
            /// </summary>
            public bool isSaveScenesCount = false;
            public bool isSaveRemark = false;
        }
        /// <summary>
        /// 场景类 (保存接口类 2019/8/5)
        /// </summary>
        [Serializable]
        public class Scenes
        {
            /// <summary>
            /// 区域面板序号
            /// </summary>
            public Byte areaId;
            /// <summary>
            /// 场景号
            /// </summary>
            public Byte id;
            /// <summary>
            /// 用来储存对外控制目标
            /// </summary>
            public List<ScenesTarget> myTargets;
            /// <summary>
            /// 场景备注
            /// </summary>
            public string remark;
            /// <summary>
            /// 控制目标的数量
            /// </summary>
            public Byte TargetsCount;
            /// <summary>
            /// Bit0-空调(0关闭，1打开)
            /// </summary>
            public Byte InternalAcEnable;
            /// <summary>
            /// Bit0-风机(0关闭，1打开)
            /// </summary>
            public Byte InternalFanEnable;
            /// <summary>
            /// Bit0-窗帘(0关闭，1打开)
            /// </summary>
            public Byte InternalCurtain;
            /// <summary>
            /// bit0=Dimmer Channel 1 ， 依次类推：
            /// 场景对应的内置调光继电器通道配置，有开关控制和状态读取功能，通过场景存取指令控制
            /// </summary>
            public Byte[] InternalLight;
            /// <summary>
            /// 炫铃場景设置 (场景的执行状态： 0： 停止 ； 1： 执行（按下）；触发后如不改变，hardware会自动停止执行，不需要app再次下达停止命令)
            /// </summary>
            public Byte InternalDoorBell1;
            /// <summary>
            /// 炫铃場景设置 (场景的执行状态： 0： 停止 ； 1： 执行（按下）；触发后如不改变，hardware会自动停止执行，不需要app再次下达停止命令)
            /// </summary>
            public Byte InternalDoorBell2;
            /// <summary>
            /// 继电器干结点执行使能 Bit0-Dry Contact 1 ， 依次类推
            /// </summary>
            public Byte InternalDryContactEnable;
            /// <summary>
            /// 内置场景目标
            /// </summary>
            public InternalScenesTarget myInternalTarget;

            /// <summary>
            /// A new scene starts disabled, and none of its parts are marked for saving.
            /// </summary>
            public bool enable = false;
            public bool isSaveSceneRemark = false;
            public bool isSaveSceneTargetCount = false;
            public bool isSaveInternalEnable = false;
        }
        /// <summary>
        /// 内置场景目标类 (保存接口类 2019/8/5)
        /// </summary>
        [Serializable]
        public class InternalScenesTarget
        {
            /// <summary>
            /// 场景目标
            /// </summary>
            public Byte targetNo;
            /// <summary>
            /// 存储多个空调设置
            /// </summary>
            public List<InternalTargetAcInfo> acInfos;
            /// <summary>
            /// 调光继电器目标数值 (Channel Range:0-47)
            /// </summary>
            public Byte[] chnLevels = new Byte[48];
            /// <summary>
            /// 调光通道延时
            /// </summary>
            public Byte[] chnDelays = new Byte[48];
            /// <summary>
            /// 窗帘操作
            /// </summary>
            public Byte[] CurtainMode = new byte[8];
            /// <summary>
            /// 风机操作
            /// </summary>
            public Byte[] FanMode = new byte[4];
            /// <summary>
            /// 炫铃设置
            /// </summary>
            public Byte[] DoorBellState = new byte[10];
            /// <summary>
            /// 干节点输出通道情况
            /// 0关闭，1打开
            /// </summary>
            public Byte[] DryContactState = new byte[26];


            /// <summary>
            /// There is one flag for each array below, so each kind of channel data is saved
            /// independently. All of them start false.
            /// </summary>
            public bool isSaveChnLevel = false;
            public bool isSaveChnDelay = false;
            public bool isSaveCurtain = false;
            public bool isSaveFan = false;
            public bool isSaveDoorbell = false;
            public bool isSaveDryContact = false;
        }
        /// <summary>
        /// 内置场景目标空调设置类 (保存接口类 2019/8/5)
        /// </summary>
        [Serializable]
        public class InternalTargetAcInfo
        {
            /// <summary>
            /// 空调通道编号
            /// </summary>
            public Byte acNo;
            /// <summary>
            /// 空调设置Bit0：空调控制，0-关闭，1-启用
            /// </summary>
            public Byte acEnable;
            /// <summary>
            /// 场景对应的空调ON/OFF状态 (1bit开关控制位 0关闭 1：开启)
            /// </summary>
            public Byte acSwitch;
            /// <summary>
            /// 0：风机盘管 A 模式
            /// 1：风机盘管 B 模式
            /// 2：制冷
            /// 3：制热
            /// 4：送风
            /// 5：除湿
            /// </summary>
            public Byte mode;
            /// <summary>
            /// 风速
            /// 0：停
            /// 1：低
            /// 2：中
            /// 3：高
            /// 4：自动
            /// </summary>
            public Byte fanSpeed;
            /// <summary>
            /// 0：摄氏
            /// 1：华氏
            /// </summary>
            public Byte tempType;
            /// <summary>
            /// 制冷温度值
            /// </summary>
            public Byte coolTemp;
            /// <summary>
            /// 制热温度值
            /// </summary>
            public Byte heatTemp;
            /// <summary>
            /// 送风温度
            /// </summary>
            public Byte autoTemp;
            /// <summary>
            /// 除湿温度
            /// </summary>
            public Byte dryTemp;
            /// <summary>
            /// 空调锁定
            /// </summary>
            public Byte acLock;

            /// <summary>
            /// This starts false, so a new AC entry is not marked for saving.
            /// </summary>
            public bool isSaveInfo = false;
        }
        /// <summary>
        /// 场景目标类 (保存接口类 2019/8/5)
        /// </summary>
        [Serializable]
        public class ScenesTarget
        {
            /// <summary>
            /// 场景目标
            /// </summary>
            public Byte targetNo;
            /// <summary>
            /// 场景目标的设备类型
            /// (0:关闭目标,1:通断,2:电动窗帘,3:调光,101:二次3.5寸遥控器,104:二次4.5寸遥控器,105:二次7寸遥控器,
            /// 106:二次10寸遥控器,123:红外空调,156:对外空调,157:二次风机盘管,159:二次新风,161:二次GPRS冰柜,162:二次门禁)
            /// </summary>
            public Byte type;
            /// <summary>
            /// 场景目标的子网ID
            /// </summary>
            public Byte subnet;
            /// <summary>
            /// 场景目标的设备ID
            /// </summary>
            public Byte device;
            /// <summary>
            /// 场景目标的参数 1 (通道号/按键号)
            /// </summary>
            public Byte param1;
            /// <summary>
            /// 场景目标的参数 2
            /// </summary>
            public Byte param2;
            /// <summary>
            /// 场景目标的参数 3
            /// </summary>
            public Byte param3;
            /// <summary>
            /// 场景目标的参数 4
            /// </summary>
            public Byte param4;

            /// <summary>
            /// This starts false, so a new target is not marked for saving.
            /// </summary>
            public bool isSaveTarget = false;
        }
        #endregion
        #region CommonLogic
        #region 客房控制器常用联动
        #region 入住类
        /// <summary>
        /// 有人联动设置(得电联动) (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class MannedCommonLogic
        {
            /// <summary>
            /// 保存有人联动的备注
            /// </summary>
            public String remark;
            /// <summary>
            /// 有人得电联动设置
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 启用有人/无人联动 0:都启用 1:只启用有人联动 2：只启用无人联动 3:都不启用
            /// </summary>
            public Byte LogicType;
            /// <summary>
            /// 白天开始小时 (0-23)
            /// </summary>
            public Byte DayStartHour;
            /// <summary>
            /// 白天结束小时 (0-23)
            /// </summary>
            public Byte DayEndHour;
            /// <summary>
            /// 回家恢复选择，0：屏蔽，1：开机，2：场景，254：原始
            /// </summary>
            public Byte HomeRecoveryType;
            /// <summary>
            /// 恢复屏蔽表  白天失而复得适用
            /// </summary>
            public Byte[] RestoreShieldTableWhenBackAgainAtDay;
            /// <summary>
            /// 恢复屏蔽表  夜晚失而复得适用
            /// </summary>
            public Byte[] RestoreShieldTableWhenBackAgainAtNight;

            /// <summary>
            /// Four daytime welcome scenes and four nighttime welcome scenes are each preallocated,
            /// so none of them is null after construction.
            /// </summary>
            public CommonLogicScene DaytimeWelcomeScene1 = new CommonLogicScene();
            public CommonLogicScene DaytimeWelcomeScene2 = new CommonLogicScene();
            public CommonLogicScene DaytimeWelcomeScene3 = new CommonLogicScene();
            public CommonLogicScene DaytimeWelcomeScene4 = new CommonLogicScene();
            public CommonLogicScene NighttimeWelcomeScene1 = new CommonLogicScene();
            public CommonLogicScene NighttimeWelcomeScene2 = new CommonLogicScene();
            public CommonLogicScene NighttimeWelcomeScene3 = new CommonLogicScene();
            public CommonLogicScene NighttimeWelcomeScene4 = new CommonLogicScene();

            /// <summary>
            /// The home scenes follow the same four-day, four-night layout as the welcome scenes
            /// above, and are also never null on a new object.
            /// </summary>
            public CommonLogicScene DaytimeHomeScene1 = new CommonLogicScene();
            public CommonLogicScene DaytimeHomeScene2 = new CommonLogicScene();
            public CommonLogicScene DaytimeHomeScene3 = new CommonLogicScene();
            public CommonLogicScene DaytimeHomeScene4 = new CommonLogicScene();
            public CommonLogicScene NighttimeHomeScene1 = new CommonLogicScene();
            public CommonLogicScene NighttimeHomeScene2 = new CommonLogicScene();
            public CommonLogicScene NighttimeHomeScene3 = new CommonLogicScene();
            public CommonLogicScene NighttimeHomeScene4 = new CommonLogicScene();

            /// <summary>
            /// Nine independent save flags cover the parts of this object. All of them start false,
            /// so nothing is marked for saving until a caller sets one.
            /// </summary>
            public bool isSaveInfo1 = false;
            public bool isSaveInfo2 = false;
            public bool isSaveInfo3 = false;
            public bool isSaveInfo4 = false;
            public bool isSaveInfo5 = false;
            public bool isSaveInfo6 = false;
            public bool isSaveInfo7 = false;
            public bool isSaveInfo8 = false;
            public bool isSaveInfo9 = false;
        }

        /// <summary>
        /// 无人联动设置(延时掉电) (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class unMannedCommonLogic
        {
            /// <summary>
            /// 保存无人联动的备注
            /// </summary>
            public String remark;
            /// <summary>
            /// 无人联动设置
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 无人持续时间
            /// </summary>
            public Byte Continuousdetectiontime;
            /// <summary>
            /// 恢复屏蔽表 
            /// </summary>
            public Byte[] RestoreShieldTableWhenBackAgain;

            /// <summary>
            /// The three unmanned scenes are created with the object, so callers can set their
            /// fields without null checks.
            /// </summary>
            public CommonLogicScene FirstLevelUnmannedScene = new CommonLogicScene();
            public CommonLogicScene SecondLevelUnmanedScene = new CommonLogicScene();
            public CommonLogicScene UnmannedWithCardScene = new CommonLogicScene();

            /// <summary>
            /// These six flags all start false and are set separately by callers for each part.
            /// </summary>
            public bool isSaveInfo1 = false;
            public bool isSaveInfo2 = false;
            public bool isSaveInfo3 = false;
            public bool isSaveInfo4 = false;
            public bool isSaveInfo5 = false;
            public bool isSaveInfo6 = false;
        }
        #endregion
        #region 开关门
        /// <summary>
        /// 开门联动设置 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class openTheDoorCommonLogic
        {
            /// <summary>
            /// 开关门联动设置Bit0:0关闭 1打开
            /// </summary>
            public Byte noOn;
            /// <summary>
            /// The on-scene and off-scene are both created up front. Only the byte flags noOn and
            /// noOff decide whether each is used.
            /// </summary>
            public CommonLogicScene OnScene = new CommonLogicScene();
            /// <summary>
            /// This marks the open-door part for saving, separately from the close-door part and
            /// the timeout.
            /// </summary>
            public bool isSaveInfo1 = false;
            /// <summary>
            /// 开关门联动设置Bit0:0关闭 1打开
            /// </summary>
            public Byte noOff;
            public CommonLogicScene OffScene = new CommonLogicScene();
            /// <summary>
            /// The timeout is a single byte, so its range is 0..255.
            /// </summary>
            public Byte timeout;
            public bool isSaveInfo2 = false;
            public bool isSaveInfo3 = false;
        }


        /// <summary>
        /// 联动场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class CommonLogicScene
        {
            /// <summary>
            /// 场景序号 (有人:NO.3-NO.6,无人:NO.7-NO.8)
            /// </summary>
            public Byte no;
            /// <summary>
            /// This is a byte flag rather than a bool, kept as the raw value stored for the scene.
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 场景号 01-96
            /// </summary>
            public Byte sceneNo;
            /// <summary>
            /// This delay is kept as a single byte, so it holds 0..255 in whatever unit the device
            /// uses.
            /// </summary>
            public Byte delay;

            /// <summary>
            /// Each scene carries its own save flag, so scenes inside one logic object can be
            /// marked for saving independently.
            /// </summary>
            public bool isSaveLogicInfo = false;
        }
        /// <summary>
        /// 联动干结点结构体(保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class CommonLogicDryContact
        {
            /// <summary>
            /// 干结点序号
            /// </summary>
            public Byte dryDryContactNo;
            /// <summary>
            /// 执行场景，0：忽略(默认)，1：执行
            /// </summary>
            public Byte enable;
        }
        #endregion
        #region 空调节能系统
        /// <summary>
        /// 空调节能系统 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class acEnergySavingCommonLogic
        {
            //第一部分
            /// <summary>
            /// 逻辑序号(1~4)
            /// </summary>
            public Byte logicNo;
            /// <summary>
            /// 启用空调节能系统，0：关闭，1：开启
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 场景备注
            /// </summary>
            public String remark;
            /// <summary>
            /// 空调通道号
            /// </summary>
            public Byte AssociatedACno;
            /// <summary>
            /// 空调入住的持续时间
            /// </summary>
            public Byte ContinuousDetectionTime;
            /// <summary>
            /// 人体感应器序号
            /// </summary>
            public Byte PresenceSensorNo;
            /// <summary>
            /// 启用人体关联的判断条件，0：关闭，1：开启
            /// </summary>
            public Byte PresenceSensorEnable;
            /// <summary>
            /// 启用门磁关联的判断条件，0：关闭，1：开启
            /// </summary>
            public Byte DoorSensorEnable;
            /// <summary>
            /// 门磁序号
            /// </summary>
            public Byte DoorSensorNo;

            //第二部分
            /// <summary>
            /// 门磁条件场景
            /// </summary>
            public List<acEnergySavingCommonLogicScene> scenes = new List<acEnergySavingCommonLogicScene>();

            //第三部分
            public CommonLogicDryContact drycontact1 = new CommonLogicDryContact();
            /// <summary>
            /// All four dry contacts are created with the object, which is different from
            /// masterSwitchCommonLogic, where they start null.
            /// </summary>
            public CommonLogicDryContact drycontact2 = new CommonLogicDryContact();
            public CommonLogicDryContact drycontact3 = new CommonLogicDryContact();
            public CommonLogicDryContact drycontact4 = new CommonLogicDryContact();

            /// <summary>
            /// Both flags start false, so a new object is not marked for saving.
            /// </summary>
            public bool isSaveInfo1 = false;
            public bool isSaveInfo2 = false;
        }
        /// <summary>
        /// 空调节能系统场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class acEnergySavingCommonLogicScene
        {
            /// <summary>
            /// 门磁状态 1表示门开着，2表示门关着
            /// </summary>
            public Byte no;
            /// <summary>
            /// The scene is preallocated, so each door-state entry always has a scene object.
            /// </summary>
            public CommonLogicScene scene = new CommonLogicScene();
        }
        #endregion
        #region 阳台灯
        /// <summary>
        /// 阳台灯 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class balconyLightCommonLogic
        {
            /// <summary>
            /// 阳台灯序号
            /// </summary>
            public Byte logicNo;
            /// <summary>
            /// 启用阳台灯
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 阳台灯备注
            /// </summary>
            public String remark;
            /// <summary>
            /// This keeps 0 until delayHour is assigned. Only an assignment replaces an
            /// out-of-range value with 0xFF.
            /// </summary>
            private Byte _delayHour;
            /// <summary>
            /// 阳台灯关灯延长时间 (1-3小时)
            /// </summary>
            public Byte delayHour
            {
                get { return _delayHour; }
                set
                {
                    _delayHour = value;
                    // Any value outside 1..3, including 0, is stored as 0xFF, and the logic is
                    // flagged for saving. A valid value of 1, 2 or 3 leaves isSaveLogic unchanged.
                    if ((_delayHour > 3) || (_delayHour < 1)) { _delayHour = 0xFF; isSaveLogic = true; }
                }
            }
            /// <summary>
            /// 阳台灯干结点序号
            /// </summary>
            public Byte drycontactNo;
            /// <summary>
            /// The delayHour setter sets this when it substitutes 0xFF, in addition to any caller
            /// setting it.
            /// </summary>
            public bool isSaveLogic = false;
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 门磁报警
        /// <summary>
        /// 门磁报警 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class doorSensorAlarmCommonLogic
        {
            /// <summary>
            /// 门磁报警
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 门磁报警
            /// </summary>
            public String remark;
            /// <summary>
            /// 报警形式，1：开门报警，2：关门报警，3：先开后关报警
            /// </summary>
            public Byte alarmMethod;
            /// <summary>
            /// 报警检测时长(1-255分钟)
            /// </summary>
            public Byte detectionTime;
            /// <summary>
            /// The alarm scene is always created with the object.
            /// </summary>
            public CommonLogicScene Scene = new CommonLogicScene();
            /// <summary>
            /// These two flags start false.
            /// </summary>
            public bool isSaveInfo1 = false;
            public bool isSaveInfo2 = false;
        }
        #endregion
        #region 滚动按键
        /// <summary>
        /// 滚动按键 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class scrollButtonCommonLogic
        {
            /// <summary>
            /// 逻辑序号(1-4)
            /// </summary>
            public Byte no;
            /// <summary>
            /// This is never read by the shown members. The public enable field below carries the
            /// value.
            /// </summary>
            private Byte _enable;
            /// <summary>
            /// 启用滚动按键，0：关，1：开
            /// </summary>
            public Byte enable;
            public String remark;
            /// <summary>
            /// 对应的干结点序号
            /// </summary>
            public Byte drycontactNo;
            /// <summary>
            /// 滚动场景
            /// </summary>
            public List<CommonLogicScene> myScenes = new List<CommonLogicScene>();

            /// <summary>
            /// This starts false, so a new scroll button object is not marked for saving.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 总控开关
        /// <summary>
        /// 总控开关 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class masterSwitchCommonLogic
        {
            /// <summary>
            /// These four dry contacts are not initialised here and are null until a caller assigns
            /// them.
            /// </summary>
            public CommonLogicDryContact drycontact1;
            public CommonLogicDryContact drycontact2;
            public CommonLogicDryContact drycontact3;
            public CommonLogicDryContact drycontact4;

            /// <summary>
            /// 场景输入方式，0：按键，1：拨码
            /// </summary>
            public Byte sceneOutputType;
            /// <summary>
            /// 开启场景号
            /// </summary>
            public Byte OpensceneNo;
            /// <summary>
            /// 关闭场景号
            /// </summary>
            public Byte ClosesceneNo;
            /// <summary>
            /// 恢复屏蔽表
            /// </summary>
            public Byte[] RestoreShieldTable;

            /// <summary>
            /// This starts false, so a new master switch object is not marked for saving.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 睡眠模式
        /// <summary>
        /// 睡眠模式 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class sleepModeCommonLogic
        {
            /// <summary>
            /// This is a byte enable flag rather than a bool.
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 睡眠模式按键干结点
            /// </summary>
            public Byte sleepmodebuttonDrycontact;
            /// <summary>
            /// 夜读灯按键干结点
            /// </summary>
            public Byte nightreadinglightDrycontact;
            /// <summary>
            /// ECO模式延时时间
            /// </summary>
            public Byte DelayTimeForEcoMode;
            /// <summary>
            /// 深度睡眠模式延时时间
            /// </summary>
            public Byte DelayTimeForDeepSleep;
            /// <summary>
            /// 启动睡眠模式计时时间-小时(0-23)
            /// </summary>
            public Byte startSleepHour;
            /// <summary>
            /// 启动睡眠模式计时时间-分钟(0-59)
            /// </summary>
            public Byte startSleepMin;
            /// <summary>
            /// 睡眠模式结束时间-小时(0-23)
            /// </summary>
            public Byte endSleepHour;
            /// <summary>
            /// 睡眠模式结束时间-分钟(0-59)
            /// </summary>
            public Byte endSleepMin;
            /// <summary>
            /// 一级睡眠模式场景
            /// </summary>
            public List<CommonLogicScene> myFirstLevelSleepModeScenes;
            /// <summary>
            /// 节能场景输出场景列表
            /// </summary>
            public List<SleepModeACEnergySavingOutputScene> myEnergySavingOutputScene;
            /// <summary>
            /// 过滤干节点
            /// </summary>
            public List<CommonLogicDryContact> igNoreDrycontacts = new List<CommonLogicDryContact>();
            /// <summary>
            /// All four save flags start false.
            /// </summary>
            public bool isSaveInfo1 = false;
            public bool isSaveInfo2 = false;
            public bool isSaveInfo3 = false;
            public bool isSaveInfo4 = false;
        }
        /// <summary>
        /// 睡眠模式空调节能输出场景设定 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class SleepModeACEnergySavingOutputScene
        {
            /// <summary>
            /// 序号
            /// </summary>
            public Byte no;
            /// <summary>
            /// 输出场景使能
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 空调编号
            /// </summary>
            public Byte acno;
            /// <summary>
            /// 节能时减值温度
            /// </summary>
            public Byte ReducedValueWhenSavingEnergy;
            /// <summary>
            /// 节能时增加值温度
            /// </summary>
            public Byte AddValueWhenSavingEnergy;
            /// <summary>
            /// This save flag belongs to each output scene, so entries in one list can be saved
            /// independently.
            /// </summary>
            public bool isSaveInfo = false;
        }
        #endregion
        #region 退房清洁
        /// <summary>
        /// 退房清洁 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class checkOutCommonLogic
        {
            /// <summary>
            /// 场景序号 NO.1-NO.4 (1~4) 最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;
            /// <summary>
            /// Only one flag covers the whole scene list, so all scenes in it are saved together.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #endregion
        #region 状态设置常用联动
        #region 空房
        /// <summary>
        /// 空房 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class VacantCommonLogic
        {
            /// <summary>
            /// 场景序号 NO.1-NO.4 (1~4) 最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;

            /// <summary>
            /// One flag covers the whole list. The list itself is null until assigned.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 预订
        /// <summary>
        /// 预订 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class BookCommonLogic
        {
            /// <summary>
            /// 场景序号 NO.1-NO.4 (1~4) 最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;

            /// <summary>
            /// One flag covers the whole list. The list itself is null until assigned.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 登记
        /// <summary>
        /// 登记 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class RegisterCommonLogic
        {
            /// <summary>
            /// 场景序号 NO.1-NO.4 (1~4) 最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;

            /// <summary>
            /// One flag covers the whole list. The list itself is null until assigned.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 门磁报警
        /// <summary>
        /// 门磁报警 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class doorSensorAlarmCommsonLogic
        {
            /// <summary>
            /// 场景序号  最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;

            /// <summary>
            /// One flag covers the whole list. The list itself is null until assigned.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #endregion
        #region 卡联动常用联动
        #region 管理卡
        /// <summary>
        /// 管理卡 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class AdminCardCommonLogic
        {
            /// <summary>
            /// 场景序号  最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;

            /// <summary>
            /// One flag covers the whole list. The list itself is null until assigned.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 服务卡
        /// <summary>
        /// 服务卡 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class ServiceCardCommonLogic
        {
            /// <summary>
            /// 场景序号 最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;

            /// <summary>
            /// One flag covers the whole list. The list itself is null until assigned.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #region 保洁卡
        /// <summary>
        /// 保洁卡 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class ClearnerCardCommonLogic
        {
            /// <summary>
            /// 场景序号  最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;
            /// <summary>
            /// This is null until assigned, and it is saved under its own flag, isSaveInfo2.
            /// </summary>
            public Byte[] RestoreShieldTable;
            /// <summary>
            /// This flag covers the scenes, while isSaveInfo2 covers the restore shield table.
            /// </summary>
            public bool isSaveInfo1 = false;
            public bool isSaveInfo2=false;
        }
        #endregion
        #region 维修卡
        /// <summary>
        /// 维修卡 最多四个场景 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class RepairCardCommonLogic
        {
            /// <summary>
            /// 场景序号  最多四个场景
            /// </summary>
            public List<CommonLogicScene> myScenes;

            /// <summary>
            /// One flag covers the whole list. The list itself is null until assigned.
            /// </summary>
            public bool isSaveInfo1 = false;
        }
        #endregion
        #endregion
        #region 入住超时常用联动
        /// <summary>
        /// 入住超时 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class checkinTimeoutCommonLogic
        {
            /// <summary>
            /// 场景序号
            /// </summary>
            public CommonLogicScene Scene;
            /// <summary>
            /// 超时的时间
            /// </summary>
            public Byte TimeOut;
            /// <summary>
            /// Scene is not created here and stays null until a caller assigns it.
            /// </summary>
            public bool isSaveInfo = false;
        }
        #endregion
        #endregion

        #region 逻辑编辑模块
        /// <summary>
        /// 逻辑模块结构体 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class LogicBlock
        {
            /// <summary>
            /// 逻辑ID
            /// </summary>
            public Int32 TableID;
            /// <summary>
            /// 逻辑ID
            /// </summary>
            public Byte[] TableIDs;
            /// <summary>
            /// This marks the byte form of the table IDs for saving, separately from TableID.
            /// </summary>
            public bool isSaveTableIDs = false;
            /// <summary>
            /// 所有引脚的备注
            /// </summary>
            public String[] Remarks = new string[48];
            /// <summary>
            /// 引脚配置
            /// </summary>
            public List<Byte[]> MyPins = new List<Byte[]>();
            /// <summary>
            /// 场景号
            /// </summary>
            public Byte bScene;

            /// <summary>
            /// This is a single flag for the remarks as a whole, alongside the per-pin flags in
            /// isSaveRemaks.
            /// </summary>
            public bool isSaveRemark = false;
            /// <summary>
            /// This list starts empty. Callers are expected to add one entry for each entry in
            /// MyPins so that the two indexes line up.
            /// </summary>
            public List<bool> isSaveMyPins = new List<bool>();
            /// <summary>
            /// There is one flag for each of the 48 remarks, so the two arrays share the index
            /// range 0..47.
            /// </summary>
            public bool[] isSaveRemaks = new bool[48];
        }
        #endregion

        #region 485设置协议
        /// <summary>
        /// 串口设置 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class port485Config
        {
            /// <summary>
            /// 串口功能，0：隔离，1：二次开发(默认)
            /// </summary>
            public Byte function;
            /// <summary>
            /// 保持类型，0：第二字节，1：第三字节
            /// </summary>
            public Byte bitEnable;
            /// <summary>
            /// 使用数
            /// </summary>
            public Byte usedCount;

            /// <summary>
            /// This is kept as raw bytes rather than as a list of BrandAndModel objects.
            /// </summary>
            public Byte[] BrandAndModels;
        }
        /// <summary>
        /// 品牌和型号 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class BrandAndModel
        {
            /// <summary>
            /// 设备的类型(0：按键面板，1:在线灯光， 2：在线窗帘)
            /// </summary>
            public Byte type;
            /// <summary>
            /// 设备输出通道(0-255)
            /// </summary>
            public Byte brandId;
        }
        #endregion
        #region 用户模块
        /// <summary>
        /// 三方模块列表 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class thirdPartModule
        {
            /// <summary>
            /// 启用
            /// </summary>
            public Byte enable;
            /// <summary>
            /// 地址(默认0x01)
            /// </summary>
            public Int32 address;
            /// <summary>
            /// 485串口号
            /// </summary>
            public Byte bPort;
        }

        /// <summary>
        /// 三方模块列表 (保存接口类 2019/8/8)
        /// </summary>
        [Serializable]
        public class thirdPartModuleList
        {
            /// <summary>
            /// These lists are not created here and are null until assigned.
            /// </summary>
            public List<port485Config> my485;
            public List<thirdPartModule> myPanel;
        }
        #endregion
        #endregion
    }
}
