/*
 * Program-wide static settings and state for bus sending and receiving, remote connections, device
 * search and upgrade, brand flags, the cloud service and the device type tables. Before a send,
 * the sender sets the reply-matching flags and byte values, and the awaited reply is kept in
 * myReceiveTmp. Every field is static and can be changed, so the whole program shares one copy and
 * sees every change. Lists start empty and the byte arrays start at length zero until they are
 * filled.
 */
using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(设备库部分)；程序部分见 CsConst.Program.cs
    /// </summary>
    public static partial class CsConst
    {
        #region 总线收发
        /// <summary>
        /// 总线数据发送的目标地址(广播)，可改为本机上的替身设备，例如 127.0.0.1
        /// </summary>
        public static string myDestIP = "255.255.255.255";
        /// <summary>
        /// 总线数据发送的目标端口
        /// </summary>
        public static int myDesPort = 6000;
        /// <summary>
        /// 本软件在总线上的子网ID
        /// </summary>
        public static byte mbytLocalSubNetID = 0xFD;
        /// <summary>
        /// 本软件在总线上的设备ID
        /// </summary>
        public static byte mbytLocalDeviceID = 0xFE;
        /// <summary>
        /// 本软件在总线上的设备类型
        /// </summary>
        public static int mintLocalDeviceType = 0xFFFE;
        /// <summary>
        /// 发送次数，第一次是正常的，剩余的是尝试重新发送
        /// </summary>
        public static int replytimes = 3;
        /// <summary>
        /// 等待回复的时间间隔(毫秒)
        /// </summary>
        public static int replySpanTimes = 1000;
        /// <summary>
        /// 接收时是否校验CRC
        /// </summary>
        public static bool isCheckCRCWhenReceive = true;
        /// <summary>
        /// 是否抓包
        /// </summary>
        public static bool MyBlnCapture = false;
        /// <summary>
        /// 是否允许把收发数据写入文件
        /// </summary>
        public static bool isAllowWriteDataInFile = false;

        /// <summary>
        /// 最近一次等到的回复
        /// </summary>
        public class ReceiveBuffer
        {
            /// <summary>
            /// 回复整包(含16字节包头，数据从第25字节起)
            /// </summary>
            public byte[] myRevBuf = new byte[0];
        }
        /// <summary>
        /// All senders share this one instance; a new ReceiveBuffer holds an empty array, so
        /// reading it before any reply is stored gives length 0.
        /// </summary>
        public static ReceiveBuffer myReceiveTmp = new ReceiveBuffer();

        /// <summary>
        /// 等待回复时要匹配的参数(由发送前设置)
        /// </summary>
        public static bool isCheckF5orF8 = false;
        /// <summary>
        /// All matching flags start false. Because they are static, each flag keeps whatever the
        /// last sender set until it is written again.
        /// </summary>
        public static bool IsCheckParam1 = false;
        public static bool IsCheckParam2 = false;
        public static bool IsCheckParam3 = false;
        public static bool IsCheckParam4 = false;
        public static bool IsCheckParam1andParam3 = false;
        /// <summary>
        /// The four bytes start at 0 and, like the flags, keep the last value written until a
        /// sender overwrites them.
        /// </summary>
        public static byte bytParam1 = 0;
        public static byte bytParam2 = 0;
        public static byte bytParam3 = 0;
        public static byte bytParam4 = 0;

        /// <summary>
        /// 远程连接方式
        /// </summary>
        public enum RemoteConnecType
        {
            /// <summary>
            /// The underlying values run from 0 to 3 in declaration order, so Local is 0, which is
            /// also what an unassigned field of this type holds.
            /// </summary>
            Local,
            MQTT,
            CustomMQTT,
            SSL,
        }
        /// <summary>
        /// 当前远程连接方式
        /// </summary>
        public static RemoteConnecType myRemoteConnecType = RemoteConnecType.Local;
        /// <summary>
        /// 是否手动断开MQTT
        /// </summary>
        public static bool isManulDisConnectMQTT = false;
        /// <summary>
        /// 当前远程连接的网关
        /// </summary>
        public static RemoteGateway CurrentRemoteGateway = new RemoteGateway();
        /// <summary>
        /// 远程连接的网关信息
        /// </summary>
        public class RemoteGateway
        {
            /// <summary>
            /// The strings default to empty rather than null, so a new RemoteGateway can be read
            /// without null checks.
            /// </summary>
            public string gatewayId { get; set; } = "";
            /// <summary>
            /// homeId is a long and defaults to 0.
            /// </summary>
            public long homeId { get; set; }
            public string clientId { get; set; } = "";
            public string userName { get; set; } = "";
            public string passWord { get; set; } = "";
            /// <summary>
            /// MQTT服务器地址，"host:port" 或 "tcp://host:port"
            /// </summary>
            public string url { get; set; } = "";
            public string aesKey { get; set; } = "";
        }

        /// <summary>
        /// 收发处理中用到的命令
        /// </summary>
        public enum CmdSet
        {
            /// <summary>
            /// Each member's value is the hex number in its name; for example, CMD_1365 is 0x1365,
            /// which is 4965. A received command word cast to CmdSet keeps its value even when no
            /// member matches it.
            /// </summary>
            CMD_000F = 0x000F,
            CMD_1365 = 0x1365,
            CMD_1385 = 0x1385,
            CMD_1449 = 0x1449,
            CMD_15CF = 0x15CF,
            CMD_15FE = 0x15FE,
            CMD_1605 = 0x1605,
            CMD_1617 = 0x1617,
            CMD_1646 = 0x1646,
            CMD_1699 = 0x1699,
            CMD_1801 = 0x1801,
            CMD_1804 = 0x1804,
            CMD_1D35 = 0x1D35,
            CMD_1F0D = 0x1F0D,
            CMD_201A = 0x201A,
            CMD_202C = 0x202C,
            CMD_204A = 0x204A,
            CMD_2090 = 0x2090,
            CMD_3001 = 0x3001,
            CMD_300E = 0x300E,
            CMD_3010 = 0x3010,
            CMD_3012 = 0x3012,
            CMD_3014 = 0x3014,
            CMD_301E = 0x301E,
            CMD_3020 = 0x3020,
            CMD_3389 = 0x3389,
            CMD_35B2 = 0x35B2,
            CMD_35FE = 0x35FE,
            CMD_8013 = 0x8013,
            CMD_9985 = 0x9985,
            CMD_A003 = 0xA003,
            CMD_A009 = 0xA009,
            CMD_C081 = 0xC081,
            CMD_D903 = 0xD903,
            CMD_D909 = 0xD909,
            CMD_D90B = 0xD90B,
            CMD_D91B = 0xD91B,
            CMD_D9E1 = 0xD9E1,
            CMD_DA3D = 0xDA3D,
            CMD_DA47 = 0xDA47,
            CMD_E019 = 0xE019,
            CMD_E3E1 = 0xE3E1,
            CMD_E3E3 = 0xE3E3,
            CMD_E41F = 0xE41F,
            CMD_E441 = 0xE441,
            CMD_E46B = 0xE46B,
            CMD_E4FA = 0xE4FA,
            CMD_E549 = 0xE549,
            CMD_E54B = 0xE54B,
            CMD_E54D = 0xE54D,
            CMD_E5F6 = 0xE5F6,
            CMD_E5F8 = 0xE5F8,
            CMD_F004 = 0xF004,
            CMD_F006 = 0xF006,
            CMD_F014 = 0xF014,
            CMD_F026 = 0xF026,
            CMD_F820 = 0xF820,
            CMD_FE04 = 0xFE04,
            /// <summary>
            /// The largest value, 0xFE06, fits in 16 bits like every other member, so each one can
            /// be written as two bytes.
            /// </summary>
            CMD_FE06 = 0xFE06,
        }
        #endregion

        #region 搜索与升级状态
        /// <summary>
        /// 正在诊断的设备
        /// </summary>
        public static List<DeviceBasic> DiagnosisDeviceBasicList = new List<DeviceBasic>();
        /// <summary>
        /// 正在升级的设备
        /// </summary>
        public static List<DeviceBasic> UpgradingDeviceList = new List<DeviceBasic>();
        /// <summary>
        /// These flags all start false; because they are static, a search or upgrade in progress is
        /// visible to the whole program.
        /// </summary>
        public static bool isSearchingDevice = false;
        public static bool isSearchNetWorkDevice = false;
        public static bool isModifyDeviceAddressByPressButton = false;
        public static bool isEndReceiveAudioFileCMD = false;
        /// <summary>
        /// OTA升级结果：子网ID, 设备ID, 是否自定义MQTT, IP, ...
        /// </summary>
        public static List<string[]> arayUpgrade = new List<string[]>();
        #endregion

        #region 版本与品牌
        /// <summary>
        /// The brand and test flags all start false, so the default build behaves as none of these
        /// brands.
        /// </summary>
        public static bool isTestVersion = false;
        public static bool isHoneyWell = false;
        public static bool isEltavik = false;
        public static bool isZalmeBex = false;
        public static bool isTorsatec = false;
        #endregion

        #region 云服务
        /// <summary>
        /// 云端接口地址头(以 / 结尾)；接口地址在首次使用时由它拼成，须在此之前设置
        /// </summary>
        public static string strCloudApiHostHead = "https://region-gateway.cloud.example/";
        /// <summary>
        /// 云端错误码定义(本地数据库 CloundErrorCodeDefine 表)
        /// </summary>
        public static List<CloundErrorCodeDefine> myCloundErrorCodeDefine = new List<CloundErrorCodeDefine>();
        /// <summary>
        /// 帮助中心视频列表
        /// </summary>
        public static List<UploadProjectInfoToClound.HelperCreatVideo> HelperCreatVideoList = new List<UploadProjectInfoToClound.HelperCreatVideo>();
        #endregion

        #region 设备类型表
        /// <summary>
        /// 设备类型表(本地数据库 defDeviceType 表)
        /// </summary>
        public static List<DeviceTypeList> myDeviceTypeLists = new List<DeviceTypeList>();
        /// <summary>
        /// 离线设备类型表(本地数据库 OFFLineDeviceTypeList 表)
        /// </summary>
        public static List<OffLineDeviceType> myOffLineDeviceList = new List<OffLineDeviceType>();
        /// <summary>
        /// 按键功能类型表(本地数据库 defKeyFunType 表)
        /// </summary>
        public static List<TargetControlType> TargetControlTypeList = new List<TargetControlType>();
        /// <summary>
        /// 无线设备类型
        /// </summary>
        public static List<int> minAllWirelessDeviceType = new List<int>();
        /// <summary>
        /// 可以添加模拟量功能的设备类型
        /// </summary>
        public static List<int> AddAnalogValueFunctionDeviceType = new List<int>();
        /// <summary>
        /// 不需要配置的特殊RS232设备类型
        /// </summary>
        public static List<int> SpecialRS232WithoutConfig = new List<int>();
        /// <summary>
        /// 只能被特定品牌搜索到的设备类型
        /// </summary>
        public static List<int> OnlyCanBeSearchedForJalritroDeviceTypeList = new List<int>();
        #endregion

        #region 面板控制目标
        /// <summary>
        /// These arrays start with length zero, so code that reads them before they are filled must
        /// check Length first.
        /// </summary>
        public static byte[] ArayACPanelControlTargetType = new byte[0];
        public static byte[] ArayACPanelControlTempValueChangeTargetType = new byte[0];
        public static byte[] ArayFHPanelControlTargetType = new byte[0];
        public static byte[] ArayFHPanelControlTempValueChangeTargetType = new byte[0];
        public static byte[] ArayMusicControlTargetType = new byte[0];
        #endregion

        #region 单位
        /// <summary>
        /// Single-character Celsius and Fahrenheit signs, kept as constants so every unit label
        /// uses the same character.
        /// </summary>
        public const string TemperatureUnitC = "℃";
        public const string TemperatureUnitF = "℉";
        #endregion
    }
}
