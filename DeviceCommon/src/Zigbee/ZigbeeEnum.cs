using Newtonsoft.Json;
using System.ComponentModel;

namespace DeviceCommon.Zigbee
{
    /// <summary>
    /// Holder for the nested enums; it has no members of its own.
    /// </summary>
    public class ZigbeeEnum
    {
        #region 枚举

        /// <summary>
        /// Members number themselves 0 to 8 in declaration order, so inserting one renumbers
        /// everything after it.
        /// </summary>
        public enum ZigbeeTopDefine
        {
            SearchNewDevice  = 0,    //搜索新Zigbee设备
            GetDeviceMACDeviceList ,
            GetDeviceInfo ,
            GetDeviceStatus,
            SetWritableValue ,
            GetDeviceBind ,
            SetBind ,
            RemoveBind ,
            ClearBindInfo ,
        }

        /// <summary>
        /// These are explicit protocol codes that do not line up with ZigbeeTopDefine, so casting
        /// between the two enums gives the wrong command.
        /// </summary>
        public enum Command
        {
            SearchNewDevice = 0x5e,    //搜索新Zigbee设备
            GetDeviceMACDeviceList = 0x57,
            GetDeviceInfo = 0x5d,
            GetDeviceAttribut = 0x6c,
            SetWritableValue = 0x78,
            GetDeviceBind = 0x138f,
            BindDevice = 0x1389,  //绑定
            unBindDevice = 0x138B,  //解除绑定
            ClearAllBinded = 0x138e,  //清除所有绑定
        }

        /// <summary>
        /// Implicit values 0 to 8 in declaration order, like ZigbeeTopDefine.
        /// </summary>
        public enum ZigbeeTopResponDefine
        {
            DeviceInfoRespon = 0,    //Zigbee设备状态信息回信
            DeviceMACDeviceListRespon,
            DeviceStatusReport,
            SetWritableValue_Respon,
            GetDeviceBind_Respon,
            SetBind_Respon,
            RemoveBind_Respon,
            ClearBindInfo_Respon,
            DeviceAnnounce_Respon,
        }

        public enum ZigbeeButtomMode
        {
            Disable_sending = 0xffff,
            //场景
            Scene = 1,
            //灯,2个函数相互切换时通过Toggle切换
            Single_ON = 100,
            /// <summary>
            /// Unnumbered members count on from the one above: 101 and 102 here, and 301 to 304 for
            /// the curtain modes.
            /// </summary>
            Single_OFF,
            Single_ONOFF,
            //灯，2个函数相互切换时通过UpDown切换
            Dimming_Up = 200,
            Dimming_Down,
            Dimming_UPDown,

            /// <summary>
            /// These continue the count from Dimming_UPDown = 202, so they are 203, 204 and 205.
            /// </summary>
            Single_ON_Long_Press_Dimming_Up,
            Single_OFF_Long_Press_Dimming_Down,
            Single_ONOFF_Long_Press_Dimming_UpDown,
            //窗帘、场景
            Curtain_Open = 300,
            Curtain_Close,
            Curtain_Stop,
            Curtain_OpenStop,
            Curtain_CloseStop,
        }

        public enum Cluster_ID
        {
            Basic = 0x00,
            RenvetoKey = 0x06,
        }

        /// <summary>
        /// Attribute ids are only unique within a cluster, so many names share a value, such as
        /// 0x0000. Pair a value with its cluster id. ToString on a shared value may return any of
        /// those names.
        /// </summary>
        public enum AttriButeId
        {
            Switch = 0x0000,
            CurrentHue = 0x0000,
            CurrentSaturation = 0x0001,
            EnhancedCurrentHu = 0x4000,//Enhanced Current Hue cluster extensions              Optional
            CurrentX = 0x0003,
            CurrentY = 0x0004,
            ColorTemperatureMireds = 0x0007,
            ColorTempPhysicalMinMireds = 0x400B,//Color temperature attributes         Min.&Max. remaining mireds in every light engine for capability prompts
            ColorTempPhysicalMaxMireds = 0x400C,//Optional
            
            MeasuredValue = 0x0000,    //温度
            MinMeasuredValue = 0x0001,
            MaxMeasuredValue = 0x0002,
            Tolerance = 0x0003,
            
            LevelControl = 0x0000,          //表示窗帘开关的百分比

            DoorLock = 0x0000,           //锁状态反馈

            IAS = 0x0001,

            ColorCapabilities = 0x400A,

            AirerTime = 0x4001,

            AirerRemainTime = 0x4002,

            WindowCoveringType = 0x0000,//可以不再提供

            WindowCoveringLength = 0x0001,

            CurrentPositionLift = 0x0003,

            CurrentPositionLiftPercentage = 0x0008,
            //相当于分贝赋值OpenLimitLift~ClosedLimitTilt, 0×0002--0×0012
            InstalledOpenLimitLift = 0x0010,
            InstalledClosedLimitLift = 0x0011,
            InstalledOpenLimitTilt = 0x0012,
            InstalledClosedLimitTilt = 0x0013,

            WindowCoveringMode = 0x0017,//可以不再提供

            LocalTemperature = 0x0000,

            //可以不再提供occupied cooling setpoint and heating setpoint
            CoolingSetpoint = 0x0011,
            HeatingSetpoint = 0x0012,

            AutoSetpoint = 0x1000,

            ControlSequenceOfOperation = 0x001B,

            SystemMode = 0x001C,

            FanMode = 0x0000,

            FanModeSequence = 0x0001,

            FilterCleaningStatus = 0x1001,

            AcModeSupport = 0x1003,

            FanSwing = 0x1000,//上下左右

            CleanStatu = 0x1001,//干燥

            UseAcSwingFunctionStatu = 0x1001,//干燥

            MeshStatus = 0xF000,//Mesh membership

            RenvetoKey = 0x1985,
            
            /// <summary>
            /// Same value as DoorLockPower.
            /// </summary>
            MaxDuration = 0x21,

            ImgVersion = 0x0002,//软件版本
            ImgTypeId = 0x0008,//自定义
            mgHWversion = 0xfe00,//硬件版本
            /// <summary>
            /// For example, a reading of 33 is 3.3 V.
            /// </summary>
            DoorLockPower = 0x21,     //Door Lock Power     The current battery voltage      Battery voltage readings in tenths of a volt

        }

        #region  设备号
        public enum Profile104Device_ID
        {
            //100:Remote Switch 101:On / Off Light 102 : Dimmable Light 103 : Door Lock 104 : Door(Window - Door) 105 : Power Outlet
            // Area1, 被控设备
            /*---------- 104 ----------*/
            //On/Offswitch, 10.3.2.2.1
            Button      = 0x0000,
            //Light switch, 10.3.2.2.2
            Switch      = 0x0002,
            //Dimmer switch, 10.3.2.2.3
            Dimming     = 0x0003,

            //Controls, 10.3.2.2.11
            DoorLock    = 0x000A,

            //Mains power outlet, 10.3.2.2.6
            Socket      = 0x0051,

            //设备型号
            //Color temperature light, 10.3.2.2.4
            LightChannel = 0x0100,

            //Window covering device, 10.3.2.2.10
            Curtain = 0x0202,//光照与能源管理做为窗帘用

            //Temperature Sensor ZigBee Document 075123 r04 ZigBee Document 075123 r02 25
            //Home Automation Specification
            //10.3.2.2.15 Temperature Sensor Device Description
            Temperature = 0x0302,
            /*---------- 104 ----------*/
        }

        /// <summary>
        /// FreshAir shares 0x0202 with Profile104Device_ID.Curtain. The two enums are separate
        /// numbering spaces.
        /// </summary>
        public enum OutClusterDefine
        {
            Switch = 0x0006,
            Dimming = 0x0008,
            FH = 0x0201,//温湿度设备
            FreshAir = 0x0202,//新风系统设备
        }
        #endregion 设备号

        #endregion

        
    }
}
