namespace DeviceCommon
{
    public partial class CommonEnum
    {
        /// <summary>
        /// Values are one-byte codes, 0x00 for none and 0x55 to 0x76 for targets. The numbers are
        /// matched by value, so changing one breaks existing data.
        /// </summary>
        public enum TargetControlType
        {
            Invalid = 0x00,
            Scene = 0x55,
            Sequence = 0x56,
            TimerSwitch = 0x57,
            UniversalSwitch = 0x58,
            SingleChannelControl = 0x59,
            CurtainSwitch = 0x5C,
            GPRSControl = 0x5E,
            PanelControl = 0x5F,
            PressKeyContinuously = 0x60,
            BroadcastScene = 0x64,
            BroadcastChannel = 0x65,
            SecurityModule = 0x66,
            MusicControl = 0x67,
            UniversalControl = 0x68,
            LinkPage = 0x69,
            DALIAreaDimmer = 0x6A,
            RGBAjust = 0x6B,
            InfraredControl = 0x6C,
            LogicLightControl = 0x6D,
            LogicScene = 0x6E,
            Valid_InValid = 0x6F,
            LCD_LEDSleep = 0x70,
            GroupControl = 0x72,
            RGBControl = 0x73,
            FreshAirControl = 0x74,
            AlteVoScenePanel = 0x75,
            ColorLightControl = 0x76,
            KeyTypeSpecialFunction = 0xE0,//面板特殊功能; this value is not known from the code
        };
        /// <summary>
        /// 与RCU和VDC通信的功能清单
        /// </summary>
        public enum FunctionList
        {
            /// <summary>
            /// 0xFFFF and 0xFFFE sit at the top of the range, apart from all real codes.
            /// </summary>
            UnKown = 0xFFFF,
            Other = 0xFFFE,
            #region
            /// <summary>
            /// dimming light
            /// </summary>
            LightDimming = 0x0100,
            /// <summary>
            /// relay of loight
            /// </summary>
            LightSwitch = 0x0101,
            /// <summary>
            /// CCT of light
            /// </summary>
            LightCCT = 0x0102,
            /// <summary>
            /// RGB OF light
            /// </summary>
            LightRGB = 0x0103,
            /// <summary>
            /// RGBW light
            /// </summary>
            LightRGBW = 0x0104,

            /// <summary>
            /// RGBWY light
            /// </summary>
            LightRGBWY = 0x0105,

            /// <summary>
            /// RGBWAF light
            /// </summary>
            LightRGBWAF = 0x0106,

            /// <summary>
            /// DALI light
            /// </summary>
            LightDALI = 0x0107,

            /// <summary>
            /// RGBCW light
            /// </summary>
            LightRGBCW = 0x0108,

            /// <summary>
            /// XY light
            /// </summary>
            LightXY = 0x0109,

            LightCurrentDetaction = 0x010C,

            #endregion

            #region


            /// <summary>
            /// shutter curtain 电机型窗帘模块
            /// </summary>
            ShangriLaCurtain = 0x0206,
            /// <summary>
            /// DreamCurtain
            /// </summary>
            DreamCurtain = 0x0205,
            /// <summary>
            /// MetalPanelRelayCurtain
            /// </summary>
            MetalPanelRelayCurtain = 0x0204,
            /// <summary>
            /// curtain shutter
            /// </summary>
            CurtainShutters = 0x0203,
            /// <summary>
            /// curtain module
            /// </summary>
            CurtainModule = 0x0202,
            /// <summary>
            /// curtain
            /// </summary>
            CurtainTrietex = 0x0200,
            /// <summary>
            /// roller shutter
            /// </summary>
            CurtainRoller = 0x0201,

            #endregion

            #region

            /// <summary>
            ///  multi-function sensor 扩展6路干节点模块
            /// </summary>
            DryContact = 0x0400,

            /// <summary>
            /// multi-function panel
            /// </summary>
            Button = 0x0401,
            /// <summary>
            /// 五寸红外场景面板
            /// </summary>
            AlteVoScreenKey = 0x0402,
            #endregion

            #region 暖通

            HVAC = 0x0700,
            /// <summary>
            /// CoolMaster
            /// </summary>
            CoolMaster = 0x0701,
            /// <summary>
            /// MutilAir
            /// </summary>
            IRAC = 0x0702,

            /// <summary>
            /// AC control panel
            /// </summary>
            ACPanel = 0x0703,
            /// <summary>
            /// CO2
            /// </summary>
            JMACST = 0x0765,

            FoolHeat = 0x0800,

            /// <summary>
            /// add temperature controller
            /// </summary>
            FoolHeatPanel = 0x0801,

            #endregion

            #region 音乐
            /// <summary>
            /// music module
            /// </summary>
            MusicModel = 0x0900,
            /// <summary>
            /// music of 3rd party PLayer
            /// </summary>
            ThirdPartMusic = 0x0901,
            /// <summary>
            /// music panel
            /// </summary>
            MusicPanel = 0x0902,
            /// <summary>
            /// my custom music
            /// </summary>
            CustomMusic = 0x0903,
            /// <summary>
            /// 家庭音乐
            /// </summary>
            HomePlayMusic = 0x0904,
            /// <summary>
            /// 宣讲音乐
            /// </summary>
            SpeakMusic = 0x0905,
            /// <summary>
            /// 希望音乐
            /// </summary>
            HopeMusic = 0x0906,
            #endregion

            #region 安防
            /// <summary>
            /// security module
            /// </summary>
            SecurityModule = 0x0A00,
            /// <summary>
            /// security panel
            /// </summary>
            SecurityPanel = 0x0A01,
            #endregion

            #region 能量计
            /// <summary>
            /// 能量计
            /// </summary>
            EnergyMeter = 0x0D00,
            #endregion

            #region 风机
            /// <summary>
            /// 风机控制器
            /// </summary>
            FanControl = 0x1000,
            #endregion

            #region 新风
            //新风系统
            FreshAir = 0x1300,
            AlteVoFreshAir = 0x1301,
            #endregion


            #region 门禁
            ZigbeeDoorLock = 0x0e04,
            YaleZigbeeDoorLock = 0x0e06,
            #endregion


            #region 万能遥控器

            /// <summary>
            /// Written as 0x300, which is 0x0300, so it falls in the 0x03 category.
            /// </summary>
            IRKey = 0x300,
            #endregion

            /// <summary>
            /// 紫外线灯
            /// </summary>
            UV = 0x6400,

            #region 场景
            /// <summary>
            /// 设备场景（类同智能情景面板）
            /// </summary>
            DeviceScene = 0x1100,
            #endregion

            Bathroom = 0x1400,

            #region 传感器

            /// <summary>
            /// dry contact
            /// </summary>
            DryContactSensor = 0x0500,
            /// <summary>
            /// motion sensor
            /// </summary>
            MovtionSensor = 0x0501,
            /// <summary>
            /// temperature sensor
            /// </summary>
            TemperatureSensor = 0x0502,
            /// <summary>
            /// humidity sensor
            /// </summary>
            HumiditySensor = 0x0503,
            /// <summary>
            /// lux sensor
            /// </summary>
            LuxSensor = 0x0504,
            /// <summary>
            /// TVOC
            /// </summary>
            TVOCSensor = 0x0505,
            /// <summary>
            /// PM25
            /// </summary>
            PM25Sensor = 0x0506,
            /// <summary>
            /// C02
            /// </summary>
            CO2Sensor = 0x0507,
            /// <summary>
            /// 油气
            /// </summary>
            OilGasSensor = 0x0508,
            /// <summary>
            /// 燃煤
            /// </summary>
            CoalGasSensor = 0x0509,
            /// <summary>
            /// 无特别指定气体
            /// </summary>
            GasSensor = 0x050A,
            /// <summary>
            /// 烟雾
            /// </summary>
            SmokerSensor = 0x050B,

            /// <summary>
            /// 水浸
            /// </summary>
            WaterSensor = 0x0519,

            /// <summary>
            /// 门磁
            /// </summary>
            DoorWindSensor = 0x051A,

            /// <summary>
            /// 紧急求助按钮
            /// </summary>
            EmergencyHelpSensor = 0x051B,
            /// <summary>
            /// 人体入侵传感器
            /// </summary>
            BinaryPIRSensor = 0x051C,

            /// <summary>
            /// 三防传感器
            /// </summary>
            ThreeProofsSensor = 0x051D,
            /// <summary>
            /// 杉数感器
            /// </summary>
            ShanlanSensor = 0x051E,
            /// <summary>
            /// 对射传感器
            /// </summary>
            DuisheSensor = 0x051F,

            /// <summary>
            /// pm10
            /// </summary>
            PM10Sensor = 0x0520,

            /// <summary>
            /// 甲醛/TVOC
            /// </summary>
            HCHOSensor = 0x0522,
            /// <summary>
            /// 酸碱度
            /// </summary>
            PHSensor = 0x0523,

            /// <summary>
            /// 溶解氧
            /// </summary>
            OxygenSaturationSensor = 0x0524,
            /// <summary>
            /// 氧浓度
            /// </summary>
            OxygenConcentrationSensor = 0x0525,

            /// <summary>
            /// 氨氮
            /// </summary>
            AmmoniaNitrogenSensor = 0x0526,
            /// <summary>
            /// 亚硝酸
            /// </summary>
            NitriteSensor = 0x0527,

            /// <summary>
            /// 温度
            /// </summary>
            WaterTemperature = 0x0528,

            #endregion

            /// <summary>
            /// 真人传感器 毫米波
            /// </summary>
            HumanMovtionSensor = 0x0704,
        };
        /// <summary>
        /// These are decimal 1000 and up, so they cannot collide with FunctionList codes, which are
        /// hexadecimal and start at 0x0100.
        /// </summary>
        public enum HotelSpecialFucntionList
        {
            RCUFan = 1000,
            /// <summary>
            /// 呼叫门铃
            /// </summary>
            RCUDoorbell = 1001,

            RCUStatus = 1002,
            /// <summary>
            /// 告警
            /// </summary>
            RCUAlarm = 1003,

        }
        public enum FunctionTest
        {
            /// <summary>
            /// 关
            /// </summary>
            OFF = 0x00,
            /// <summary>
            /// 开
            /// </summary>
            ON = 0x01
        };


        /// <summary>
        /// This groups the enums for configuration addressing: a LargeType value, then a
        /// per-category small type, then a property code.
        /// </summary>
        public class DeviceConfigLargeAndSmallType
        {
            #region 基本信息的大类和小类和功能项
            /// <summary>
            /// 基础设置的功能项
            /// </summary>
            public enum BasicInfoProertie
            {
                /// <summary>
                /// 背光
                /// </summary>
                Backlight = 5,
                /// <summary>
                /// 温度显示类型（摄氏度/华氏度/DD）
                /// </summary>
                TemperatureType = 6,
                /// <summary>
                /// 面板温度数据广播
                /// </summary>
                TemperatureBroadcast = 7,
                /// <summary>
                /// 时间日期显示方式
                /// </summary>
                ShowTimeAndDateDisplayMode = 9,
                /// <summary>
                /// 快捷方式
                /// </summary>
                ShortCut = 14,
                /// <summary>
                /// 默认链接页面
                /// </summary>
                LinkPage = 15,
                /// <summary>
                /// 待机时间
                /// </summary>
                StandbyTime = 16,
                /// <summary>
                /// 面板屏保时间
                /// </summary>
                SceenTime = 17,
                /// <summary>
                /// 面板UI风格
                /// </summary>
                UIStyle = 18,
                /// <summary>
                /// 面板显示语言
                /// </summary>
                Language = 19,
                /// <summary>
                /// 页面显示有效性
                /// </summary>
                PageEnable = 20,
                /// <summary>
                /// 面板环境监测
                /// </summary>
                Enviroment = 21,
                /// <summary>
                /// 面板时间
                /// </summary>
                DateAndTime = 22,
                /// <summary>
                /// 额定电压
                /// </summary>
                CurrentVoltage = 23,
                /// <summary>
                /// 睡眠有效性
                /// </summary>
                SleepEnable = 24,
                /// <summary>
                /// 湿度补偿
                /// </summary>
                HumidityCompensation = 25,
                /// <summary>
                /// 场景控制对应设备
                /// </summary>
                EnviromentTargetDevice = 26,
                /// <summary>
                /// 密码管理
                /// </summary>
                PasswordConfiguration = 27,
                /// <summary>
                /// 温度精度配置
                /// </summary>
                TemperatureHighPrecision = 28,
                /// <summary>
                /// 睡眠亮度
                /// </summary>
                SleepBrightness = 29,
                /// <summary>
                /// 读固件版本
                /// </summary>
                ReadVersion = 30,
                /// <summary>
                /// 呼吸灯设置
                /// </summary>
                BackLightRgb = 31,

                /// <summary>
                /// 白平衡设置
                /// </summary>
                WhiteBalanceRgb = 32,

                /// <summary>
                /// 温控最小精度
                /// </summary>
                TemperatureAccuracy = 33,

                /// <summary>
                /// 温度精度配置
                /// </summary>
                SystemPasswordConfiguration = 34,
                /// <summary>
                /// 设置VCOM数值
                /// </summary>
                VcomValueConfiguration = 35,

                /// <summary>
                /// 唤醒控制
                /// </summary>
                WakeUpControl = 36,

                /// <summary>
                /// 装饰灯功能配置
                /// </summary>
                DecorativeLight = 37,

                /// <summary>
                /// 按键指示灯
                /// </summary>
                KeyIndicatorLight = 38,
                /// <summary>
                /// 面板锁
                /// </summary>
                PanelLock = 39,
                /// <summary>
                /// 功能选择高亮设置
                /// </summary>
                FuncSelectedHighLight = 40,


                ScreenPollingTime = 41,

                /// <summary>
                /// 情绪灯
                /// </summary>
                MoodLightStatus = 42,
                /// <summary>
                /// 情绪灯步进表
                /// </summary>
                MoodLightStepTable = 43,

                /// <summary>
                /// 壁纸组
                /// </summary>
                XGLLO2Enabale = 44,

                /// <summary>
                /// 壁纸组测式
                /// </summary>
                XGLLO2TestONOFF = 45,

                PageReamrk = 46,

                /// <summary>
                /// 唤醒效果设置
                /// </summary>
                WakeUpEffect = 47,

                 
                KnobConfig = 48,

                TemperatureControlAccuracy = 49,

                HumidityBroadcast = 50,

                DragInfo = 51,

                LightRingDisplayMode = 54,

                ScreenSaverStyleSelection = 55,

            }

            /// <summary>
            /// 基础设置的大类和小类
            /// </summary>
            public enum BasicInfoSmallType
            {
                /// <summary>
                ///  基本信息
                /// </summary>
                basicInfo = 0x00,

            }
            #endregion

            #region 灯类设备的大类和小类以及功能项
            public enum LightSmallType
            {

                /// <summary>
                /// 调光灯
                /// </summary>
                dimmer = 0x00,
                /// <summary>
                /// 继电器
                /// </summary>
                relay = 0x01,
                /// <summary>
                /// CCT
                /// </summary>
                cct = 0x02,
                /// <summary>
                /// RGB
                /// </summary>
                rgb = 0x03,
                /// <summary>
                /// RGBW
                /// </summary>
                rgbw = 0x04,
                /// <summary>
                /// DALI
                /// </summary>
                dali = 0x07,
                /// <summary>
                /// 自定义模块
                /// </summary>
                custom = 0x08,
                /// <summary>
                /// 多合一调光模块
                /// </summary>
                mixdimmer = 0x09,
                /// <summary>
                /// 多合一继电器模块
                /// </summary>
                mixrelay = 0x0A,
                //调光按键模块
                button = 0x0C,

            }
            /// <summary>
            /// 灯的的功能项
            /// </summary>
            public enum LightPropetie
            {
                /// <summary>
                /// 备注
                /// </summary>
                remark = 0x00,
                /// <summary>
                /// 最小负载 <=5
                /// </summary>
                LoadMinLimit = 0x01,
                /// <summary>
                ///最大负载 <=125
                /// </summary>
                LoadMaxLimit = 0x02,
                /// <summary>
                /// 最大负载级别 0-20
                /// </summary>
                LoadMaxLevel = 0x03,
                /// <summary>
                /// 阶数曲线
                /// </summary>
                Curve = 0x04,
                /// <summary>
                /// 开关灯延时 0-25
                /// </summary>
                SwitchDelay = 0x05,
                /// <summary>
                /// 保护延时 2-5
                /// </summary>
                ProtectDelay = 0x06,
                /// <summary>
                /// 开关灯时候的电源控制
                /// </summary>
                Power,
                /// <summary>
                /// 绑定到按键上选择方式
                /// </summary>
                Button ,
                Temperature,
                /// <summary>
		        /// 图标类型
		        /// </summary>
		        IconType,

                /// <summary>
                /// 图片选择
                /// </summary>
                Image,


            }

            #endregion

            #region 窗帘类设备的大类和小类，以及功能项
            public enum CurtainSmallType
            {
                /// <summary>
                /// 窗帘马达
                /// </summary>
                rollerShutterMotor = 0x01,
                /// <summary>
                /// 窗帘模块
                /// </summary>
                curtainModule = 0x02,
                /// <summary>
                /// 窗帘按键
                /// </summary>
                button = 0x03,

            }

            public enum CurtainPropertie
            {
                /// <summary>
                /// 备注
                /// </summary>
                remark = 0x00,
                /// <summary>
                /// 马达的时间
                /// </summary>
                runtime = 0x01,
                /// <summary>
                /// 马达方向
                /// </summary>
                Motordirection = 0x02,
                /// <summary>
                ///     马达动作时间
                /// </summary>
                JobTime = 0x03,
                /// <summary>
                /// 绑定到按键上选择方式
                /// </summary>
                Button = 0x04,
                /// <summary>
                /// 图标类型
                /// </summary>
                IconType = 0x05

            }

            #endregion

            #region 按键类设备的大类和小类以及功能项
            /// <summary>
            /// 按键小类
            /// </summary>
            public enum ButtonSmallType
            {
                /// <summary>
                /// 按键
                /// </summary>
                button = 0x01,


            }
            /// <summary>
            /// 按键的功能项
            /// </summary>
            public enum ButtonPropertie
            {
                /// <summary>
                /// 备注 0x00
                /// </summary>
                remark = 0x00,
                /// <summary>
                /// 按键模式0x01
                /// </summary>
                mode = 0x01,
                /// <summary>
                /// 方向开关调光打开或者关闭 0x02
                /// </summary>
                dimmingenable = 0x02,
                /// <summary>
                /// 是否保存调光 0x03
                /// </summary>
                savedimming = 0x03,
                /// <summary>
                /// 按键状态灯设置 0x04
                /// </summary>
                statuslight = 0x04,
                /// <summary>
                /// 按键状态灯颜色 0x05
                /// </summary>
                statuslightcolor = 0x05,
                
                /// <summary>
                /// 按键关联电器的有效性 0x07
                /// </summary>
                TargetValid = 0x07,
                /// <summary>
		        /// 图标类型 0x08
		        /// </summary>
		        IconType = 0x08,

                /// <summary>
                /// 图片选择 0X09
                /// </summary>
                image = 0x09,
                /// <summary>
                /// 创通面板设置 0x0A
                /// </summary>
                DalviTixRemoteControlPanelSetting,
                /// <summary>
                /// 创通面板地址设置 0x0B
                /// </summary>
                DalviTixRemoteControlPanelAddressSetting,
                /// <summary>
                /// 其他备注 0X0C
                /// </summary>
                OtherRemark,  
                /// <summary>
                /// 按键关联设备类型 0x0E
                /// </summary>
                TargetType = 0x0E,
                /// <summary>
                /// 控制类型 0x0F
                /// </summary>
                ControlType,
                /// <summary>
                /// 色温范围 0x10
                /// </summary>
                ColorLightControlColorTempRange,
                /// <summary>
                /// 自动调整色温亮度的类型 0x11
                /// </summary>
                ColorLightControlAutoAdjustType//自动调整色温亮度
            }
            #endregion

            #region 传感器的大类和小类及功能项
            public enum SensorSmallType
            {
                /// <summary>
                /// 红外传感器
                /// </summary>
                motion = 0x01,
                /// <summary>
                /// 温度传感器
                /// </summary>
                temperature = 0x02,
                /// <summary>
                /// 湿度传感器
                /// </summary>
                humidity = 0x03,
                /// <summary>
                /// 照度传感器
                /// </summary>
                Illumination = 0x04,
                /// <summary>
                /// voc传感器
                /// </summary>
                voc = 0x05,
                /// <summary>
                /// pm25传感器
                /// </summary>
                pm25 = 0x06,
                /// <summary>
                /// co2传感器
                /// </summary>
                co2 = 0x07

            }

            public enum SensorPropertie
            {
                /// <summary>
                /// 备注
                /// </summary>
                remark = 0x00,//备注
                /// <summary>
                /// 传感器开关
                /// </summary>
                enable = 0x01,
                /// <summary>
                /// 敏感度
                /// </summary>
                sensitivity = 0x02,
                /// <summary>
                /// 控制场景编号
                /// </summary>
                controlSceneNo = 0x03,
                /// <summary>
                /// 默认敏敢度
                /// </summary>
                defaultSensitivity = 0x04


            }

            #endregion

            #region 暖通类设备大类和小类和功能项
            /// <summary>
            /// 暖通的小类
            /// </summary>
            public enum ACSmallType
            {
                /// <summary>
                /// 空调
                /// </summary>
                HVAC = 0x0,
                /// <summary>
                /// 空调面板
                /// </summary>
                AcPanel = 0x03,
                CapillaryAirCondition = 0x05,
            }
            /// <summary>
            /// 暖通的功能项
            /// </summary>
            public enum ACPropertie
            {
                /// <summary>
                /// 备注
                /// </summary>
                remark = 0x00,
                /// <summary>
                /// 模式
                /// </summary>
                mode = 0x01,
                /// <summary>
                /// 发送的温度类型
                /// </summary>
                TemperatureType = 0x02,
                /// <summary>
                /// 发送的温度范围
                /// </summary>
                TemperatureRange = 0x03,
                /// <summary>
                /// 温度补偿来源
                /// </summary>
                TemperatureSource = 0x04,
                /// <summary>
                /// 温度补偿 -12.8 +12.7 无温度补偿0x00
                /// </summary>
                TemperatureCompensate = 0x05,
                /// <summary>
                /// 风速
                /// </summary>
                Fan = 0x06,
                /// <summary>
                /// 风向
                /// </summary>
                SwingFan = 0x07,
                /// <summary>
                /// 节能类型
                /// </summary>
                OperationType = 0x08,
                /// <summary>
                /// 节能类型
                /// </summary>
                SaveEnergy = 0x09,
                /// <summary>
                /// 单双温度
                /// </summary>
                Propertie = 0x0A,
                /// <summary>
                /// 环境设置
                /// </summary>
                EnviroTemperature = 0x0B,
                /// <summary>
                /// 温控是否在线
                /// </summary>
                Thermostat = 0x0D,


                /// <summary>
                /// 图片选择(但是是单独保存在图片表里)
                /// </summary>
                image = 0x0E,


                /// <summary>
                /// 面板显示调节温度
                /// </summary>
                SetTempValue = 0x0F,
                /// <summary>
                /// 图标类型
                /// </summary>
                IconHide = 0x10,



                /// <summary>
		        /// 面板显示调节温度
		        /// </summary>
		        ModeTempreture = 0x11,


                /// <summary>
		        /// 上电状态
		        /// </summary>
		        PowerOnStatus = 0x12,
                /// <summary>
                /// 加减之后的温度是否和按下的挡位建立绝对映射关系 000：无绝对映射关系 001：建立绝对映射关系
                /// 加减之后是否主动调整风速的配置位
                /// </summary>
                AutoWindTempSetting = 0x13,
                /// <summary>
                /// 温控最小精度
                /// </summary>
                TemperatureAccuracy = 0x14,
            }
            #endregion

            #region 地暖类设备大类和小类以及功能项
            public enum FHSmallType
            {
                /// <summary>
                /// 地暖
                /// </summary>
                FH = 0x00,
                /// <summary>
                /// 地暖面板
                /// </summary>
                FHPanle = 0x02,
            };
            /// <summary>
            /// 地暖功能项
            /// </summary>
            public enum FHPropertie
            {
                /// <summary>
                /// 备注0x00
                /// </summary>
                remark = 0x00,
                /// <summary>
                /// 模式0x01
                /// </summary>
                mode = 0x01,
                /// <summary>
                /// 发送的温度类型 0x02
                /// </summary>
                TemperatureType = 0x02,
                /// <summary>
                /// 发送的温度范围 0x03
                /// </summary>
                TemperatureRange = 0x03,
                /// <summary>
                /// 温度补偿来源 0x04
                /// </summary>
                TemperatureSource = 0x04,
                /// <summary>
                /// 温度补偿0x05
                /// </summary>
                TemperatureCompensate = 0x05,
                /// <summary>
                /// 控制类型 0x06
                /// </summary>
                FHControlType = 0x06,
                /// <summary>
                /// 地暖加热周期 0x07
                /// </summary>
                FHCycle = 0x07,
                /// <summary>
                /// pmw 0x08
                /// </summary>
                pmw = 0x08,
                /// <summary>
                /// speed 0x09
                /// </summary>
                speed = 0x09,
                /// <summary>
                /// 单温度,双温度 0x0A
                /// </summary>
                Propertie = 0x0A,
                /// <summary>
                /// FH模式 0x0B
                /// </summary>
                fhmode = 0x0B,
                /// <summary>
                /// 定时时间 0x0C
                /// </summary>
                timmer = 0x0C,
                /// <summary>
                /// relay通道 0x0D
                /// </summary>
                relaychannel = 0x0D,
                /// <summary>
                /// 环境配置 0x0E
                /// </summary>
                EnviroTemperature = 0x0E,
                /// <summary>
                /// 显示模式 0x0F
                /// </summary>
                ModeTempreture = 0x0F,
                /// <summary>
                /// UV 0x10
                /// </summary>
                UVEnable = 0x10,

                /// <summary>
		        /// 图片选择
		        /// </summary>
		        image = 0x11,
                /// <summary>
                /// 显示面板调节温度 0x12
                /// </summary>
                SetTempValue = 0x12,
                /// <summary>
                /// 图标类型 0x13
                /// </summary>
                IconHide = 0x13,
                /// <summary>
                /// 防冻温度 0x14
                /// </summary>
                FrostProtection,

                /// <summary>
                /// 防过热传感器接入设置
                /// </summary>
                OTP,

                /// <summary>
                /// 温控最小精度
                /// </summary>
                TemperatureAccuracy,
            };
            #endregion

            #region 音乐类设备 大类和小类以及功能项
            public enum MusicSmallType
            {
                /// <summary>
                /// 音乐模块
                /// </summary>
                musicmodule = 0x00,
                /// <summary>
                /// 第三方音乐模块
                /// </summary>
                ThirdPart = 0x01,
                /// <summary>
                /// 音乐面板
                /// </summary>
                musicPanle = 0x02
            }
            public enum MusicPropertie
            {
                /// <summary>
                /// 备注
                /// </summary>
                remark = 0x00,
                /// <summary>
                /// 使能
                /// </summary>
                SourceEnable = 0x01,
                /// <summary>
                /// 选择音乐播放平台
                /// </summary>
                SourceChoose = 0x02,
                Porpertie = 0x03,
                /// <summary>
                /// 播放状态
                /// </summary>
                PlayerStatus = 0x04,
                /// <summary>
                /// 播放模式
                /// </summary>
                PlayerMode = 0x05,

                /// <summary>
                /// 图片选择
                /// </summary>
                image,

            }
            #endregion



            #region 大类
            /// <summary>
            /// The category values match the high byte of the related FunctionList codes, for
            /// example light 0x01 and FunctionList 0x01xx, or ac 0x07 and 0x07xx.
            /// </summary>
            public enum LargeType
            {
                basicInfo = 0x00,
                light = 0x01,
                /// <summary>
                /// 窗帘
                /// </summary>
                curtain = 0x02,
                button = 0x04,
                sensor = 0x05,
                ac = 0x07,
                fh = 0x08,
                music = 0x09,
                scene = 0x11,
                freshair = 0x13,
                thethirdpart = 0x14,
                OtherPage = 0x15
            }
            #endregion

            #region 场景
            public enum SceneSmallType
            {
                basic = 0x00,
            }
            #endregion

            #region 新风
            /// <summary>
            /// 新风的小类
            /// </summary>
            public enum FreshAirSmallType
            {
                /// <summary>
                /// 新风系统
                /// </summary>
                freshairsys = 0x00
            }
            /// <summary>
            /// 新风的功能项
            /// </summary>
            public enum FreshAirPropertie
            {
                
                /// <summary>
                /// 备注
                /// </summary>
                remark = 0x00,
                /// <summary>
                /// 按键模式0x01
                /// </summary>
                mode = 0x01,
                /// <summary>
                /// 控制类型 0x02
                /// </summary>
                Fan = 0x02,
                /// <summary>
                /// 发送的温度类型 0x03
                /// </summary>
                TemperatureType = 0x03,
                /// <summary>
                /// 发送的温度范围 0x04
                /// </summary>
                TemperatureRange = 0x04,
                /// <summary>
                /// 温度补偿0x05
                /// </summary>
                TemperatureCompensate = 0x05,
                /// <summary>
                /// 温度补偿来源 0x06
                /// </summary>
                TemperatureSource = 0x06,

                /// <summary>
                /// 以太网配置 0x07
                /// </summary>
                Propertie = 0x07,


                /// <summary>
                /// 影响显示取数据的显示
                /// </summary>
                display,
                /// <summary>
                /// 环境参数开启指定设备
                /// </summary>
                EnvironmentalParametersSource,

                /// <summary>
                /// 新风定时查询空气参数状态
                /// </summary>
                TimedQueryStatus,

                /// <summary>
                /// 杀菌模式-UV使能
                /// </summary>
                UVEnable
            }



            #endregion

            #region 第三方设备
            /// <summary>
            /// 第三方
            /// </summary>
            public enum TheThirdPartSmallType
            {
                /// <summary>
                /// RS232
                /// </summary>
                RS232 = 0,
                /// <summary>
                /// RS485
                /// </summary>
                RS485 = 1,
            }
            #endregion

            #region 其他界面
            public enum OtherPageSmallType
            {
                /// <summary>
                ///其他按键
                /// </summary>
                button = 0x0C
            }
            /// <summary>
            /// 其他 小类 功能项 0x00-0x0F
            /// </summary>
            public enum OtherPropetie
            {
                remark = 0x00,

                Button = 0x08,
                /// <summary>
		        /// 图标类型
		        /// </summary>
		        IconType = 0x0A
            
            }
            #endregion
        }
        /// <summary>
        /// 目标控制选择对象
        /// </summary>
        public enum ChooseTargetDeviceOrChannel
        {
            /// <summary>
            /// No values are given, so each member's number is its position starting at 0.
            /// Reordering or inserting members changes every later value.
            /// </summary>
            ButtonTarget,//Button UP,DOWN,LEFT,RIGTH,CENTER
            MusicDevice,//音乐播放强制模块
            MusicTarget,//背景音乐选择平台
            FHMoudleTarget1,//地暖
            FHMoudleTarget2,//地暖资源值
            ACDevice,//暖通
            FHDevice,//地暖
            SecurityBasicAlarm,
            SecurityArmingAndDisArming,
            SecurityVacation,
            SecurityBypass,
            SecurityAdvance,
            /// <summary>
            /// 干节点设备状态
            /// </summary>
            DrycontactLedStatusAdditionalTargts,
            //目标模板
            TargetTemplateFunction,

            /// <summary>
            /// 墙面屏
            /// </summary>
            WallAppFunction,

            //金属面板关联窗帘模块
            MetalLight,
            MetalCurtain,
            //联动控制
            LinkFunction,
            //金属面板
            MetaFreshAir,
            //GVP
            GVP,
        }
        /// <summary>
        /// 设备的添加方式
        /// </summary>
        public enum DeviceAddType
        {
            //在线搜索
            OnlineSearch = 0x01,
            //离线添加
            OffLineAdd = 0x02,
            //虚拟设备添加
            VirtualAdd = 0x03,
        }
        /// <summary>
        /// 添加固件的类型
        /// </summary>
        public enum UpgradStatus
        {
            Success = 0x00,
            Failed = 0x01,
        }
        /// <summary>
        /// 导出时候的类别
        /// </summary>
        public enum OFFlineDeviceClassify
        {
            Overview = 0xFE,
            Mesh = 0x00,
            Dimmer = 0x01,
            Relay = 0x02,
            Curtain = 0x03,
            Panle = 0x04,
            Music = 0x05,
            Sensor = 0x06,
            DryContact = 0x07,
            IR = 0x08,
            HVAC = 0x09,
            FH = 0x0A,
            SystemDevice = 0x0B,
            DoorBell = 0x0C,
            CardReader = 0x0D,
            HotelHost = 0x0E,
            FreshAir = 0x0F,
            //链网-专用固件
            SpecialFirmware = 0x10,
            None = 0xFF,
        }

        public enum InvalidFunctionAndTargetAddDefine
        {
            /// <summary>
            /// 表示该功能项无效 不参与排序
            /// </summary>
            None = 0xFFFF,
            /// <summary>
            /// 表示该功能项无效
            /// </summary>
            Invalid = 0x00,
            IR_function = 0x01,
            Lock_key_of_panel = 0x02,
            AC_power = 0x03,
            Cooling_temp = 0x04,
            FAN_speed = 0x05,
            AC_mode = 0x06,
            AC_heating_temp = 0x07,
            AC_auto_temp = 0x08,
            AC_rise_temp = 0x09,
            AC_decrese_temp = 0x0a,
            LCD_backlight_status = 0x0b,
            Lock_AC = 0x0c,
            Backlight = 0x0d,
            Status_lights = 0x0e,
            Shield_button = 0x0f,
            Shield_page = 0x10,
            Control_button_status = 0x11,
            Control_button = 0x12,
            AC_dry_temp = 0x13,
            FH_power = 0x14,
            FH_mode = 0x15,
            FH_rise_temp = 0x16,
            FH_decrese_temp = 0x17,
            Lock_setup_page = 0x18,
            FH_normal_temp = 0x19,
            FH_day_temp = 0x1A,
            FH_night_temp = 0x1B,
            FH_away_temp = 0x1C,
            Choose_page = 0x1D,
            IR_trigger_key_targets = 0x1E,
            FH_work_mode = 0x1F,
            LCD_LEDSleep = 0x70,
            //百货运维面板需要在默认位置上新加的几个功能项
            PanelAC = 0x0101,
            PanelFH = 0x0102,
            BroadcastChannel = 0x0103,
            MusicSource = 0x0104,
            PlayMode = 0x0105,
            PlayListOrChannel = 0x0106,
            PlayControl = 0x0107,
            VolumeControl = 0x0108,
            SpecifySong = 0x0109,
            SourcePlay = 0x010A,
            BroadcastPlay = 0x010B,
            BroadcastScene = 0x010C,
            LightSequence = 0x010D,

            /// <summary>
            /// 屏蔽所有按键功能
            /// </summary>
            Shield_button_AllKey = 0x010E,
            /// <summary>
	        /// 控制屏蔽按键
	        /// </summary>
	        Control_button_status_AllKey = 0x010F,        
	        /// <summary>
	        /// 类似于一键合闸跳闸
	        /// </summary>
	        Control_button_AllKey = 0x110,
            /// <summary>
	        /// 定制面板需要支持客户自定义按钮  全开 全关  外出模式 将军令
	        /// </summary>
	        Altevo_Scene_Panel = 0x111,
            /// <summary>
            /// 大部分的传感器有的功能项
            /// </summary>
            SensorBasic_UV = 0x112,

            RGB = 0x113,
            //传感器类的
            Sensor_Movement = 0x114,
            /// <summary>
            /// Each sensor entry here counts up from Sensor_Movement 0x114. Sensor_Temperature is
            /// 0x115, and so on to Sensor_HCHO at 0x129. Insert new entries only at the end.
            /// </summary>
            Sensor_Temperature,
            Sensor_Humidity,
            Sensor_Light,
            Sensor_TVOC,
            Sensor_PM25,
            Sensor_CO2,
            Sensor_Millimeter,
            Sensor_Smoke,
            Sensor_Drycontact,
            Sensor_Megascopic_Millimeter_Wave,
            Sensor_Help,
            Sensor_Water,
            Sensor_Gas,
            Sensor_Ultrasonic,
            Sensor_PIR,
            Sensor_DoorWindow,
            Sensor_Shanlan,
            Sensor_Duishe,
            Sensor_PM10,
            Sensor_Human,
            Sensor_HCHO
        
        }

        /// <summary>
        /// No values are given, so each member's number is its position starting at 0.
        /// </summary>
        public enum SysSidFunctionEnum
        {
            /// <summary>
            /// 拖放楼层
            /// </summary>
            HouseAreaDragOver,
            /// <summary>
            /// 拖放未分配节点
            /// </summary>
            UnallocatedNodeDragOver,
            /// <summary>
            /// 生成报表
            /// </summary>
            myBuildingList,
        }
    };
}
