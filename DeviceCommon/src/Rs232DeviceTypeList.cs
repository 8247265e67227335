using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// common device types for 232 gw
    /// 20-07-06 for rs232 device add 200 mode
    /// </summary>
    [Serializable]
    public static class Rs232DeviceTypeList
    {
        /// <summary>
        /// 获取hdl设备类型
        /// </summary>
        public static readonly int[] RENVETORs232DeviceType = new int[]
            {
                1003,1004,1007,1008,1009,1013,1014,1016,
                1017,1018,1019,1020,1024,1027,1029,1030,
                1031,1033,1037,1041,1042,1061,1063,1065, 
                1070,1074,1077,1079,1094,1097,1114,1117, 
                1165,1119,1122,1125,1128,1129,1135,1136, 
                1141,1146,1149,1151,1169,1171,1172,1173, 
                1174,1175,1176,1159,4543,8000,11033,58060
            };

        /// <summary>
        /// 主页面的移除category以后不显示的设备ID list
        /// </summary>
        public static readonly int[] RS232DeviceTypeWithoutMode = new int[]{1004, 1085,1097, 1114,1119,1122,1135, 1136, 1141, 1146, 1149, 1151,1159,1169,1175,8000, 58060};
        /// <summary>
        /// 模式2的设备的设备的ID
        /// </summary>
        public static readonly int[] Rs232Mode2DeviceType = new int[] { 1019, 1033, 1065, 11033 };

        /// <summary>
        /// 模式3的设备的设备的ID
        /// </summary>
        public static readonly int[] Rs232Mode3DeviceType = new int[] {1014, 1018, 1027 };

        /// <summary>
        /// 模式4的设备的设备的ID
        /// </summary>
        public static readonly int[] Rs232Mode4DeviceType = new int[] { 1008, 1009, 1013, 1016 };

        /// <summary>
        /// 模式和TableID相同的设备的ID,和LED模式算下来是一样的
        /// </summary>
        public static readonly int[] RS232ModeSamewithTableIDDeviceTypeList = 
        {
            1007, 1008, 1009, 1013, 1014, 1016, 1117, 1165
        };

        /// <summary>
        /// 23-03-30 不支持单个232设备转232转总线的device类型列表
        /// </summary>
        public static readonly int[] RS232WithoutRS232ToBusDeviceList = {
                1003,1004, 1020, 1037, 1041, 1042, 1061, 1063, 
                1114, 1119, 1122, 1135, 1136, 1141,1146, 1149,
                1070, 1074,1079,1085,1094,1097,1117,1125,1128,1129,
                1151, 1159,1165,1169,1171,1172,1173,1174,1175,1176,4543,58060,};

        /// <summary>
        /// 23-03-30 支持单个232设备转232转总线的device类型列表
        /// </summary>
        public static readonly int[] RS232DeviceTypeHasBusToRS232DeviceTypeList ={                
            1007, 1008, 1009, 1013, 1014, 1016,
            1017,1018,1019, 1024,1027,1029,1030,1031,1033,1065,1077,11033,
            };

        /// <summary>
        /// 主页面中要祛除convertor gateway 消息转换器的设备
        /// </summary>
        public static readonly int[] Rs232FilterConvertorGateway = { 1033,1118,1065,1077,11033, 4528 };

        /// <summary>
        /// 232专业模式设备的种类
        /// </summary>
        public static readonly int[] RS232ProfessionaDeviceType = 
        {
            1013,1014,1018,1027
        };

        /// <summary>
        /// 支持232485前后面板加IP的设备8路的232225专业，16路232专业，16路osram485无面板,18路osram485
        /// </summary>
        public static readonly int[] RS232WithIPFunctionDeviceType = 
        {
            1013,1014,1018,1024,1027
        };

        /// <summary>
        /// 232 search to 485 binding gateway,修改时要走Rs232To485BindingGatewayPageD页面
        /// </summary>
        public static readonly int[] RS232485ToBusDevice1 = 
        {
            1014,1018, 1027
        };

        /// <summary>
        /// 232  485 设备中从232设备读取 com3 reply的数据列表设备
        /// </summary>
        public static readonly int[] RS232DeviceListWithReply = 
        {
            1018, 1027
        };

        /// <summary>
        /// 支持 输入233数据为200系列模块的232485的设备的设备类型列表
        /// </summary>
        public static readonly int[] RS232DeviceLisRS232tWith200CMD = 
        {
            1014, 1016, 1018, 1019, 1027, 1033,1065,11033,1077
        };

        /// <summary>
        /// 支持输出233数据为200系列模块的232485的设备的设备类型列表
        /// </summary>
        public static readonly int[] RS232DeviceLisRS232TargettWith20 = 
        {
            1007,1008,1009,1013,1014, 1016, 1018, 1019, 1027, 1033,1065,11033,1077
        };

        /// <summary>
        /// 232相反的是485的 cct模块的设备类型
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1017 =
        {
            1017
        };

        /// <summary>
        /// 232相反的是485的移动电话的设备类型type
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1029 = 
        {
            1029
        };

        /// <summary>
        /// 232相反的485的Allocator PLUS的设备类型type
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1030 = 
        {
            1030
        };


        /// <summary>
        /// 232相反的485的铁通的设备类型type
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1031 = 
        {
            1031
        };

        /// <summary>
        /// 支持对应相反的设备类型为1117的设备的列表
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1117
            = { 1041, 1061, 1070, 1117, 1165 };

        /// <summary>
        /// 相反设备是对照表相反设备
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1141 = 
        {
            1004, 1119, 1135, 1141, 1146
                                                                  
        };

        /// <summary>
        /// 相反设备是 Digistat的设备
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1146 = 
        {
            1146
        };

        /// <summary>
        /// 相反设备是对照表相反设备,相反设备是1122
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1122 = 
        {
            1122
        };

        /// <summary>
        /// 相反设备是对照表相反设备,草坪灯+LED TC off DALI Control Gateway 1125
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1074 = 
        {
            1074
        };

        /// <summary>
        /// 相反设备是对照表相反设备,DALI新面板
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs4543 = 
        {
            4543
        };

        /// <summary>
        /// 相反设备是对照表相反设备,lightHouse 的设备类型 list
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1079 =
        {
            1079
        };

        /// <summary>
        /// 相反设备是对照表相反设备的设备类型 list
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1125 =
        {
            1125
        };


        /// <summary>
        /// 相反设备是1136,有scene列表
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1136 =
        {
            1136
        };

        /// <summary>
        /// 相反设备是LFB5eAs1169,有scene列表
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1169 =
        {
            1169, 1175
        };

        /// <summary>
        /// 支持429个238142第三方<<时间间隔真实意义
        /// </summary>
        public static readonly int[] RS232SpecialWithThirdPardInterval =
        {
            1003,1004,1020
            ,1041,1061,1070,1074,1079,1097,1114,1119,1122
            ,1125,1135,1136,1141,1146,1149,1094,1117,1151,1165,1169
            ,1128
            ,1129
            ,1171
            ,1172
            ,1173
            ,1174
            , 1175 // floortile
            , 1176
            ,4543
        };

        /// <summary>
        /// 支持429个238142第三方<<暂时的平台版本有问题
        /// </summary>
        public static readonly int[] RS232SpecialWithThirdPardCount =
        {
1003,1004,1020
            ,1041,1061,1063,1070,1074,1079,1094,1097,1114,1117,1165,1119,1122
            ,1125
            ,1128
            ,1129
            ,1135,1136,1141,1146,1149,1151,1169
            ,1171
            ,1172
            ,1173
            ,1174
            , 1175
            ,4543
        };

        /// <summary>
        /// 支持429个238142第三方<<暂时的平台版本有问题
        /// </summary>
        public static readonly int[] RS232SpecialWithThirdPardCountAndInterval =
        {
            1003,1004,1020, 1037,1041,
            1042,1061,1063,1114,1119,1122
            ,1125
            ,1135,1136,1141,1146,1149,1070,1074,1079,1094,1097,1117,1151,1165,1169
            ,1128
            ,1129
            ,1171
            ,1172
            ,1173
            ,1174
            , 1175
            , 1176
            ,4543
        };

        /// <summary>
        /// 支持429 解析 238142 23817 23821 TH-3213 AC
        /// </summary>
        public static readonly int[] RS232SpecialWithThirdPardAC =
        {
            1003
            , 1020
            , 1041
            , 1061
            , 1070
            , 1079
            , 1094
            , 1097
            , 1117
            , 1149
            , 1151
            , 1165
            , 1169
            , 1128
        };

        /// <summary>
        /// 支持429 解析 潮湿温度
        /// </summary>
        public static readonly int[] RS232SpecialWithThirdPardHumidity =
        {
            1175
        };
        /// <summary>
        /// 238151单独的相反设备是time
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1151 = 
        {
            1151
        };

        /// <summary>
        /// 平台版本 的面板按键
        /// </summary>
        public static readonly int[] RS232SpecialWithThirdPardPanelButton = 
        {
            1041,1061,1070,1117,1165
        };

        /// <summary>
        /// 支持lanrator的 1085
        /// </summary>
        public static readonly int[] RS232SpecialForLanratorPanel =
        {
            1085
        
        };

        /// <summary>
        /// 支持三方modbus的协议转换器
        /// V2私有协议的
        /// </summary>
        public static readonly int[] RS232SpecialWithThirdPardModbus =
        {
            1159
        };
        /// <summary>
        /// 支持LF面板的模块，要使用232页面的相反设备类型
        /// </summary>
        public static readonly int[] RS232SpecialLFPanel =
        {
            1070
        };

        /// <summary>
        /// 支持LF面板的模块，要使用232页面的相反设备类型
        /// </summary>
        public static readonly int[] RS232SpecialLFPanel1041 =
        {
            1041, 1061
        };

        /// <summary>
        /// 支持LF面板的模块，要使用232页面的相反设备类型
        /// </summary>
        public static readonly int[] RS232SpecialLFPanel1061 =
        {
            1061
        };

        /// <summary>
        /// 生成着四号的485的system的标准模块
        /// </summary>
        public static readonly int[] RS232Generation4StandardModule =
        {
           1077, //TH-3213
        };

        /// <summary>
        /// modbus
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAsModbus =
        {
            8000
        };

        /// <summary>
        /// wire panel
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeSpecial1004 = 
        {
            1004
        };

        /// <summary>
        /// 包含窗簾的設備列表
        /// </summary>
        public static readonly int[] RS232DeviceListHasCurtain =
        {
            1037,1042,1063,1114 ,1129,1171, 1172, 1173, 1174,58060
        };

        /// <summary>
        /// 大卖场 Category List，restaurant暂时类型
        /// </summary>
        public static readonly int[] RS232DeviceTypeSpecial58060 =
        {
            58060
        };

        /// <summary>
        /// 包含窗簾的設備列表
        /// </summary>
        public static readonly int[] RS232DeviceListWithSomfyID = { 1037 };

        /// <summary>
        /// 包含窗簾的設備列表數量的30號模式的，安裝方式數量在關閉2位數量的模塊
        /// </summary>
        public static readonly int[] RS232DeviceListHasCurtainCount =
        {
             1063,1114,1129, 1171, 1172, 1173, 1174
        };

        /// <summary>
        /// Device types whose curtain configuration is read through the normal read path. Every
        /// entry here also appears in RS232DeviceListHasCurtainCount, which adds 1063, and in
        /// RS232DeviceListHasCurtain, so a new type added here should usually be added to those two
        /// lists as well. Membership checks on these arrays are plain containment tests, so order
        /// does not matter and a duplicate code has no extra effect. The arrays are readonly
        /// references only; their elements can still be overwritten at run time, and any such write
        /// is seen by every caller.
        /// </summary>
        public static readonly int[] RS232DeviceListCurtaiReadConfigWithNormal =
        {
             1114,1129, 1171, 1172, 1173, 1174
        };

        /// <summary>
        /// 包含窗簾的設備列表remark20length能設置1的
        /// 13-10-23 增加協調器控制簾通道的21456上報
        /// </summary>
        public static readonly int[] RS232DeviceListHasCurtainRemark20Lenghth =
        {
             1114,1129, 1171, 1172 , 1173, 1174
        };

        /// <summary>
        /// 包含窗簾可以選擇類型的Type列表
        /// </summary>
        public static readonly int[] RS232DeviceListHasCurtainTypeChoose =
        {
             1063, 58060
        };

        /// <summary>
        /// 支持20byte ac反饋的模塊類型列表
        /// </summary>
        public static readonly int[] RS232ACRemarkSupport20BytesDeviceTypeList =
        {
            1003, 1137, 1138, 1700, 1702, 1703, 1046, 1131, 1114, 1154, 1128,1149
        };

        /// <summary>
        /// 相反设备是1149
        /// </summary>
        public static readonly int[] RS232SpecialDeviceTypeAs1149 =
        {
            1149
        };

        /// <summary>
        /// 1165和1160的的外置继电器的额外设置以及得到type列表
        /// </summary>
        public static readonly int[] RS232WithOtherRelaySettingDeviceTypeList =
        {
            1165
        };

        /// <summary>
        /// 1171类型的CurtainTestOneChannelDeviceTypeList
        /// </summary>
        public static readonly int[] RS232WithCurtainTestOneChannelDeviceTypeList =
        {
            1171
        };

        /// <summary>
        /// 1173类型的水帘机
        /// </summary>
        public static readonly int[] RS232CurtainLEWUDeviceTypeList =
        {
            1173
        };

        /// <summary>
        /// 1173
        /// </summary>
        public static readonly int[] RS232CurtainRefreshWithAngleDeviceTypeList =
        {
            1173
        };

        /// <summary>
        /// 1172(机器人)|1124类型的CurtainTestOneChannelDeviceTypeList
        /// </summary>
        public static readonly int[] RS232WithCurtainTestOneChannelOnlyOnePartFuncDeviceTypeList =
        {
            1172,1174
        };

        /// <summary>
        /// 带传感器的设备类型列表
        /// </summary>
        public static readonly int[] RS232WithSensorDeviceTypeList =
        {
            1176
        };

        // Moved from the program's older copy of this class (ZalteRo Rs232DeviceTypeList.cs, left out): FrmRS232BUSTargets reads them.
        public readonly static int[] RS232DeviceLisRS232tWith250CMD = { 4528 };
        public readonly static int[] RS232DeviceLisRS232tWith80CMD = { 1121 };
        public readonly static int[] RS232SpecialDeviceTypeAsLF = { 1041, 1045, 1061, 1070, 1153, 1166, 1072, 1095,1127,1117,1165,1121 };
    }
}
