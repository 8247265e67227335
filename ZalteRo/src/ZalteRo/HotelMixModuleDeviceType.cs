/*
 * Static tables of integer device-type codes that sort RCU and channel-module models by feature:
 * links, relays, HVAC, stairs, serial and 485 bus, DHCP, MQTT and special firmware cases. There
 * are no methods. Each feature is one int array, and a code belongs to a feature when the code
 * appears in that array. The same code can appear in many arrays, and several arrays are built as
 * nested subsets of others. Entries are not kept in ascending order (3559 sits before 3535), so a
 * lookup that assumes sorting, such as a binary search, can miss present codes.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// The static readonly fields are created once when the type is first used. Readonly only fixes
    /// each array reference: elements can still be overwritten through the array, and that change
    /// would be seen by every reader of that table.
    /// </summary>
    public static class HotelMixModuleDeviceType
    {
        /// <summary>
        /// 房间链路表使用的RCU链路
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeLists = new int[]
       {
                    //新增 前面的版本不支持
                    599,
                    624,
                    628,
                    629,
3501,
3502,
3503,
3504,
3505,
3506,
3508,
3509,
3516,
3521,
3522,
3523,
3527,
3528,
3529,
3530,
3532,
3533,
3534,
3559,
3535,
3536,
3538,
3539,
3541,
3543,
3550,
3554,
3560,
650,
10624,
13509
       };

        /// <summary>
        /// 只是RCU链路的RCU3501-3554
        /// </summary>
        public static readonly int[] RENVETOJustRcuDeviceTypeList =
         {
3501,
3502,
3503,
3504,
3505,
3506,
3508,
3509,
3516,
3521,
3522,
3523,
3527,
3528,
3529,
3530,
3532,
3533,
3534,
3559,
3535,
3536,
3543,
3550,
3538,
3539,
3541,
3554,
3560,
13509
        };

  /// <summary>
  /// 拥有16路输出22路输入的,已经扩展
  /// </summary>
public static readonly int[] RcuHas16RelaysIn22Chns =new int[]{
            //旧  
            3501,
            3502,
            3505,
            3506,

            //新
            3508,
            3509,
            3516,
            3521,
            3522,
            3523,
            3527,
            3528,
            3529,
            3530,
            3532,
            3533,
            3534,
            3559,
            3535,
            3536,
            3543,
            3538,
            3539,
            3541,
            3554,
            3560,
            13509
        };

        /// <summary>
        /// 查询CH  RCU 用的  且分为RCU 用的3503 3504 2时的通讯 不能使用 DHCP方式
        /// </summary>
       public static readonly int[] RENVETOMxRCUDevieTypeLists =
       {
          3503,
          3504,
          3550
        };

        /// <summary>
        /// 拥有风机盘管或地暖
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeHasHVACLists = new int[]
         {

             3504,
3505,
3506,
3508,
3509,
3516,
3521,
3522,
3523,
3527,
3528,
3529,
3530,
3532,
3533,
3534,
3559,
3535,
3538,
           3539,3541,3554,13509
       };

        /// <summary>
        /// 拥有楼层Stair的RCUDeviceType
        /// </summary>
         public static readonly int[] HDLRCUDeviceTypeHasStairLists =new int[]{
             624,
             //旧
3501,
3502,
3503,
3504,
3509,
3516,
3521,
3522,
3523,
3527,
3528,
3529,
3530,
3532,
3533,
3534,
3559,  
3535,
3536,
3543,
3550,
3538,
          3539,3541,3554,3560,  13509,        };

        #region 232_485部分 需要从AA->58 切换到AA->74，4E，52模式
        
        /// <summary>
        /// Holds the same two codes as HDLRCUDeviceTypeWith485Port, 3503 and 3504.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeHasRS232ToBus =
            {
                3503,
                3504
            };

       /// <summary>
       /// 3504 is the only code shared with HDLRCUDeviceTypeHasRS232ToBus. 3503 is in that table
       /// but not in this one.
       /// </summary>
       public static readonly int[] HDLRCUDeviceTypeHas485ToBus =
                {
                    //旧

3504,

//新
3508,
3509,
3516,
3521,
3522,
3523,
3530,
3533,
3534,
3559, 
3536,
3543,
3550,
3538,
3560  ,
                    13509
                };

        #endregion

        /// <summary>
        /// 这些RCU才有模式设置功能,和这之前的版本不同
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeSpecial =
                         {
       3503   ,3504,3508,3509,3516,3521,3522,3523,3527,3528,3529,
       3530,3532,3533,3534,3559, 
       3535,3536,
       3543,
3550       ,             
3538,
3539,3541,3554,3560,13509
        };

        /// <summary>
        /// Every entry of HDLRCUDeviceTypeWith232Port is also here. This table adds 3533, 3534,
        /// 3559, 3536, 3543, 3550, 3538 and 3560.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeWith232Mode =
        {
            3503,
            3504,
            3508,
            3509,
                        3521,
            3522,
            3523,
            3533,
            3534,
            3559,
            3536,
                        3543,
                        3550,
            3538,
            3560,  13509,

        };

        /// <summary>
        /// A strict subset of HDLRCUDeviceTypeWith232Mode. A code here is therefore also treated as
        /// having the 232 mode.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeWith232Port =
{
    3503,
    3504,
    3508,
    3509,

                3521,
    3522,
    3523,
    13509
   
};


        /// <summary>
        /// Shares no code with HDLRCUDeviceTypeWith485Port. Joining the two tables gives exactly
        /// the codes in HDLRCUDeviceTypeSpecial, so adding a model to one table usually means
        /// checking the other two.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeJustWith485 = 
            {
3508,
3509,   3516,3521,3522,3523,3527,3528,3529,3530,3532,3533,3534,3559, 
3535,3536,3543,
3550,

3538, 
3539,3541,3554,3560,13509
        };


        /// <summary>
        /// These two codes are the ones HDLRCUDeviceTypeSpecial holds beyond
        /// HDLRCUDeviceTypeJustWith485.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeWith485Port =
        {   3503,
            3504 };

        /// <summary>
        /// RCU_3502ReceiveDevideType1000And1003And2000To255 字段有问题的，不接受 1003 2000 来的 不能明白0X4E
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeSpecial3502=
        {
            3502
        };
        /// <summary>
        /// 3521与3526 确保 该字段的第2000 1003来的 RCU 解析正常
        /// </summary>
 public static readonly int[] HDLRCUDeviceTypeSpecial3521 =  
 {
    3521,3522,3523,3527,
       3528,3529,3532,
3535,
3539, 3541,
3554
 }   ;     
 /// <summary>
 /// 3522 alone, a single member of HDLRCUDeviceTypeSpecial3521.
 /// </summary>
 public static readonly int[] HDLRCUDeviceTypeSpecial3522 =
 { 3522 };

        /// <summary>
        /// Equals HDLRCUDeviceTypeSpecial3521 with 3521 and 3522 removed, so each code here is also
        /// in that table.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeSpecial3523 =
{
            3523,       3527,  3528,3529,3532,
3535,
3539, 3541,
3554
        };

        /// <summary>
        /// The 35xx part equals HDLRCUDeviceTypeSpecial3523 without 3523, continuing the nested
        /// chain. 1088 and 1200 to 1203 appear in no RCU link table above. 1202 and 1203 reappear
        /// in HDLRCUDeviceWithSeasonTemperatureSettingNew.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeSpecial3527 =   {
            1088,
            //旧
            1200,1201,1202,1203,
            //新
            3527,            3528,3529,3532,
3535,
3539, 3541,
3554
        };

        /// <summary>
        /// 特殊需求
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeSpecialSupportNormalSearching = 
        {
3528,
3535,3539,            3541,3554,
        };

        /// <summary>
        /// Only 3504 has this feature, so the array holds one entry.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeHasLogic =
        {
            3504
        };

        /// <summary>
        /// The name is used as it stands. Its codes match HDLRCUDeviceTypeHasStairLists in the same
        /// order, minus 624 and 3501 to 3504.
        /// </summary>
        public static readonly int[] HDLRUCDeviceTypeStairSpecialLists =
        {    
           3509,3516,3521,3522,3523,3527,3528,3529,3530,3532,3533,3534,3559, 
3535,3536,3543,3550,3538,
           3539,3541,3554,3560  ,13509,
        };

        /// <summary>
        /// 2019.10.16 增加3559 和3534一样 
        /// 这些RCU需要增加门口机和楼层机的关联字段 
        /// </summary>
        public static readonly int[] HDLRCUhasDoorbellDeviceTypeLists =
        {
        3503,
        3504,
        3505,
        3506,
        3508,
        3509,
        3516,
        3521,
        3522,
        3523,
        3527,
        3528,
        3529,
        3530,
        3532,
        3533,
        3534,
        3559, 
        3535,//15号
        3539,3541,
3554,  13509
        };

        /// <summary>
        /// 3521 , 新增 addr3.
        /// 3523,200607,5Channel_External 3523支持楼层机一样
        /// >3508 ,and < 3532 新增  addr3.
        /// 2019.10.16 增加3559 和3534一样 
        /// </summary>
        public static readonly int[] HKRcuSpecialVersionDeviceTypeLists =
        {

3506,
3508,
3509,
3516,
3521,
3522,
3523,
3527,
3528,
3529,
3530,
3532,
3533,
3534,
3559, 
3535,
3536,
3543,
3550,
3538,
3539,
3541,3554,
3560,  13509
        };

        /// <summary>
        /// 这些Device Type 同时有 combination on 和 combination off
        /// 2019.10.16 增加3559 和3534一样
        /// </summary>
        public static readonly int[] HDLRCUWithCombinationONAndOFFDeviceType = 
        {
3506,
3508,
3509,
3516,
3521,
3522,
3523,
3527,
3528,
3529,
3530,
3532,
3533,
3534,
3559, 
3535,
3536,
3543,
3550,
3538,
3539,
3541,
3554,3560, 13509
                };


        /// <summary>
        /// 596 is absent from HDLRCUDeviceTypeLists, which lists 599 instead. 624, 628, 629, 650
        /// and 10624 are in both tables.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeJustChannel =
       {              596,//2.0后用的的596 
624,
628,
629,10624,//6CH RCU
650//Test板用
};
        /// <summary>
        /// A one-entry member of HDLRCUDeviceTypeJustChannel. The separate array lets 628 be tested
        /// apart from the other channel modules.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeJustChannel628 = 
        {
            628          
        };
        public static readonly int[] HDLRCUDeviceTypeJustChannel629=
        { 629 };

         /// <summary>
         /// Like the 628 and 629 tables, a single code from HDLRCUDeviceTypeJustChannel. 596 is the
         /// one entry there not found in HDLRCUDeviceTypeLists.
         /// </summary>
         public static readonly int[] HDLRCUDeviceTypeJustChannel596=
        { 596 };
        /// <summary>
        /// 只做了CheCKCRC宏定义修改的,3504上面做了这个操作代码,3509是新版代码自带的
        ///在改动这个的时候需要考虑 RENVETORcuMessageCreator.ComformActionOrMemoryOperationFrame5Bits
        ///自动更新状态值时去处理是否需要除一个数
        /// </summary>
        public static readonly int[] HasCheckCRCProblemRCUDeviceTypeList = 
        {
            3509 //CRC<<1
        };

        /// <summary>
        /// 599 is not in HDLRCUDeviceTypeJustChannel, while 650 is. A check against this table and
        /// the channel table can therefore both match 650.
        /// </summary>
        public static readonly int[] HDLRCUDeviceType599 = { 599, 650 };

        /// <summary>
        /// DHCP模式 3530+0X80，20200227 IP分配不了
        /// </summary>
        public static readonly int[] HDLRCUDeviceType3530 = {
            3530
        };

        /// <summary>
        /// Mixes 650 with RCU codes from 3528 and 3532 upward. 3527, 3529 and 13509 are not
        /// included.
        /// </summary>
        public static readonly int[] HDLRCUCurtainTimeMs =
        {   650,
3528,
3532,3533,3534,3559,3535,3536,3543,
3550,
3538,
3539,3541,3554,3560
 };


        /// <summary>
        /// 增加单击 双击  列表 方式
        /// 从 3532 之后添加
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeWithModeSingleDoubleClick =   
        {
                            3534,3559,3536,3543,
3550,
3538,3560,
            };



        /// <summary>
        /// Holds the same eight codes as HDLRCUDeviceTypeSpecial3527 minus its 1088 and 12xx
        /// entries.
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeHideDhcp =
        {
            3527,3528,3529,3532,3535,3539,3541,3554,
        };

        /// <summary>
        /// 字段上支持，但是工具暂时隐藏
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeDoorBellOnlyCanModifyOffDelay = { 3535};

        /// <summary>
        /// 迪拜项目特殊版本
        /// </summary>
        public static readonly int[] RENVETODuBaiHMix20SpecialRCUDeviceType = 
        {
            650,//dubai 20 special
        } ;

        /// <summary>
        /// 只有这些以太网，带MQTT方式链接的用shenzhenType进行判断
        /// </summary>
        public static readonly int[] HDLRCUDeviceConnectionWayWithMQTT = new int[] { 3536, 3543, 3550, 3560, 3538  }; //mqtt

        /// <summary>
        /// 那些RCU有 慢速调光选择
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithCurtainLeaveModeSetting = new int[] { 3539,3541,3554 };

        /// <summary>
        /// 那些RCU有地暖
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithSeasonTemperatureSetting = new int[] {  3541 , 3554  };
        /// <summary>
        /// 3554 is in both season-temperature tables, while 3541 is only in the older one. 1202 and
        /// 1203 appear only in this newer table.
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithSeasonTemperatureSettingNew = new int[] {  3554 ,1202,1203 };

        /// <summary>
        /// Both codes are also in HDLRCUDeviceConnectionWayWithMQTT, so this is a subset of the
        /// MQTT-connected types.
        /// </summary>
        public static readonly int[] HDLRCUWithMqtt2DeviceTypeList = new int[] { 3543,3560 };
    }
}
