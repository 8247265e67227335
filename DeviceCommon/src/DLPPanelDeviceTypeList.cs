/*
 * Groups numeric panel device-type codes into named int arrays, one per panel family or feature,
 * with no methods, so each feature check comes down to whether a code is present in an array. A
 * code belongs to every array whose feature it has, so codes recur across arrays and several
 * arrays hold exactly the same set. Adding a panel type means adding its code to each array for
 * every feature it supports, since no array is built from another.
 */
namespace DeviceCommon
{
    public static class DLPPanelDeviceTypeList
    {
        /// <summary>
        /// The broadest list. It is unordered (2168 follows 2238, 5000 follows 9146), so a lookup
        /// has to scan it rather than binary search it. Readonly fixes only the array reference; an
        /// element written at run time would change the answer for every reader.
        /// </summary>
        public static readonly int[] HDLDLPPanelDeviceTypeList = { 84, 86, 87, 149, 154, 155, 156, 157, 158, 160, 162, 165, 167, 168, 170, 172, 175, 176, 180,186 , 188, 195, 196, 198, 2158, 2176,2181, 2191,2238,2168,2241,2242,2243,2244,2245,2271, 9100, 9101, 9105, 9110, 9111, 9131, 9146, 5000, 5001, 5002, 5004, 5006, 5007, 5008, 5009, 9121, 9150, 9151, 10186, 19100, 19121 };
        /// <summary>
        /// Its first three codes are the whole of RENVETO3PLCDSpecialDeviceType further down.
        /// </summary>
        public static readonly int[] RENVETO3PLCDDLP = { 84, 86, 87, 149, 154, 155, 156, 157, 159, 160};
        /// <summary>
        /// Both codes also sit in the broad list and in min8ButtonDLPDeviceType, so a code that
        /// matches here matches those too.
        /// </summary>
        public static readonly int[] mintDLP4PLCDDLPSpecial162 = { 162, 5000 }; //4plcddlp,和其它3路CD音源的DLPID会产生冲突，增加此数组区分
        public static readonly int[] mintNewDLPFHSetupDeviceType = { 158, 162, 165, 167, 168, 170, 172, 175, 176, 180, 186, 188, 195, 196, 198, 2158,2176, 2181, 2189, 2191, 2238, 2241, 2242, 2244,2245, 2168, 2243, 2271, 9100, 9101, 9105, 9110, 9111, 9131, 9132, 9133, 9146, 5000, 5001, 5002, 5004, 5006, 5007, 5008, 5009, 9121, 9150, 9151, 10186, 19100, 19121 };
        public static readonly int[] DLPWithNewMusicSources ={ 156, 157, 158, 159, 160, 162, 165, 167, 168, 170, 172, 175, 176, 180, 186, 188, 195, 196, 198, 2168, 5000, 5001, 5002, 5004, 5006, 5007, 5008, 5009, 9100, 9101, 9105, 9110, 9111, 9131,9132,9133,9146,9121,9150, 9151, 10186, 19100, 19121}; // IP双声道音源，新的播放器UI界面针对的ID，比isNewMusicSources的范围更大，包含158.159两种老款面板
        /// <summary>
        /// min14ButtonDLPDeviceType is a strict subset of this array. This array shares no code
        /// with min8ButtonDLPDeviceType.
        /// </summary>
        public static readonly int[] ColorfulDLPDeviceType = { 165, 168, 170, 172, 175, 188, 195, 9100, 9101, 9105, 9110, 9111, 9131, 9132, 9133, 9146, 19100}; // make the colorful DLP panel use the same proc with the 8 button DLP panel
        /// <summary>
        /// Shares no code with ColorfulDLPDeviceType, so a panel type falls in at most one of the
        /// two.
        /// </summary>
        public static readonly int[] min8ButtonDLPDeviceType = { 158, 162, 167, 176, 180, 186, 196, 198, 2168, 5000, 5001, 5002, 5004, 5006, 5007, 5008, 5009, 9121, 9150, 9151, 10186,19121 };
        public static readonly int[] min14ButtonDLPDeviceType = { 165, 168, 170, 172, 175, 188, 9100, 9111, 9131, 9132, 9133, 9146, 19100 };
        /// <summary>
        /// Every code here and in minDLPWithNewWindWithoutLCDECODeviceType is also in
        /// minDLPWithNewWindDeviceType.
        /// </summary>
        public static readonly int[] minDLPWithNewWindWithOutTempDeviceType = { 2158, 2181, 2191 };    //新风，没有温度选择表盘        
        public static readonly int[] minDLPWithNewWindDeviceType = { 2158, 2176,2181, 2191,2243,2271 };        //1 新改的新风界面,2 三速新风，且用户能打开新风界面
        public static readonly int[] minDLPWithNewWindWithoutLCDECODeviceType = { 2158,2176,2243,2271 };        //新风，没有温度选择表盘,没有lcd背光，没有ecoled           
        public static readonly int[] mintDLPWithFreshAirUVDeviceType = { 2176,2181, 2191, 2238, 2241, 2242, 2243, 2244, 2245, 2271 };        //带新风UV，紫外杀菌模式        
        public static readonly int[] mintDLPWithoutFunctionDisplayDeviceType = { 2176, 2243, 2271 };    //DLP不带功能显示文字        
        /// <summary>
        /// This set is repeated exactly in the next three arrays and in
        /// mintDLPwithAcControlHighPrecision. Each is its own array, so editing one leaves the
        /// others unchanged.
        /// </summary>
        public static readonly int[] mintDLPWithTemperatureUnitDisplayTypeDeviceType = { 2191, 2238, 2241, 2242, 2244, 2245 };   //温度显示单位
        public static readonly int[] mintDLPwithoutFloorHeating = { 2191, 2238, 2241, 2242, 2244, 2245 }; //DLP没有地热模式
        public static readonly int[] NewWindPanleWithoutFreshAir = { 2191, 2238, 2241, 2242, 2244, 2245 };
        public static readonly int[] mintDLPwithoutKeyLED = { 2191, 2238, 2241, 2242, 2244, 2245 }; //没有按健灯光及4路信号
        /// <summary>
        /// Same three codes as mintDLPWithoutFunctionDisplayDeviceType and the next array.
        /// mintDLPWithHumiditySource and mintHVACOperationControl each take two of them.
        /// </summary>
        public static readonly int[] mintDLPWithHumidity = { 2176, 2243, 2271 };  // DLP设备带湿度计        
        public static readonly int[] mintDLPJustWithHumidityAndTempDisplayType = { 2176, 2243, 2271 };  // DLP 有湿度没温度  温度一直是室温        
        public static readonly int[] mintDLPWithHumiditySource = { 2243, 2271 };
        public static readonly int[] mintHVACOperationControl = { 2176, 2243 };  //设备正在调用地暖            
        public static readonly int[] mintDLPWithContSeconeStep = { 2271 };  // 面板参数设置，post 参数ucParamNum =51  for 独立温控器 DL 双段除湿
        public static readonly int[] minFZDLPDeviceType = { 195, 9105 };
        /// <summary>
        /// 9101 is also the only entry of ZenroviaDLPDeviceType9101.
        /// </summary>
        public static readonly int[] ZenroviaDLPDeviceType = { 9101, 9110};
        public static readonly int[] ZenroviaDLPDeviceType9101 = { 9101};
        public static readonly int[] RENVETO3PLCDSpecialDeviceType = { 84, 86, 87 };
        public static readonly int[] RenveToDLPWithFreshAirDeviceType = { 2168 }; //带新风的dlp
        // 按加按钮按需调速，只调最大挡，用户选择速度
        public static readonly int[] minDLPwithCombinationONAndOFFDeviceType = { 196 };
        //FH在最大是99度
        public static readonly int[] mintFHMaxTemperatureWith99DeviceType = { 180, 186, 175, 196, 2168, 5004,5006,5007,5008,5009,9100,9111,9121,9131,9132,9133,9146,9150, 9151,10186,19121 };       
        //DLP 地板采暖带有地下温度tile strip wood
        public static readonly int[] minTileOlePanelDeviceType = { 2238, 2241, 2242, 2244, 2245 };
        // DLP 地板采暖带有地下温度tile strip wood 使用特殊的界面
        public static readonly int[] minTileOlePanelDeviceTypeSpecial = { 2238 }; 
        /// <summary>
        /// 2176 lies outside minTileOlePanelDeviceType, unlike 2238 in the special list above.
        /// </summary>
        public static readonly int[] minTileOlePanelDeviceType2176 = { 2176 }; 
        public static readonly int[] minPanelWithSleepMode = { 175, 180, 186, 188, 195, 196, 2158, 2168, 2176, 2181, 2191, 2238, 2241, 2242, 2243, 2244, 2245, 2271, 5004, 5006, 5007, 5008, 5009, 9100, 9101, 9105, 9110, 9111, 9121, 9131, 9132, 9133, 9146, 9150, 9151, 10186, 19100, 19121 };
        /// <summary>
        /// Among the codes 5000 to 5009, only 5008 and 5009 are listed here.
        /// </summary>
        public static readonly int[] DLPwithoutIR = { 2158, 2238, 2176, 2241, 2242, 2243, 2244, 2245 ,2271 ,5008,5009 }; // 不带IR功能的DLP
        public static readonly int[] mintDLPwithAcControlHighPrecision = { 2191, 2238, 2241, 2242, 2244, 2245 };   //DLP 温度精确到0.5
        /// <summary>
        /// Both codes are also members of minTileOlePanelDeviceType and of the identical six-code
        /// sets above.
        /// </summary>
        public static readonly int[] DLPWithoutAlwayOnDeviceTypeList = { 2244, 2245 };  //Under the 2244/2245 machine type, don't display ALWAYS ON on the main menu when alarm clock is ON
        // 带ir功能的dlp按钮个数对应功能
        public static readonly int[] dlpButtonAndItsFunction = { 2238, 2241, 2244, 2242, 2245 };
    }
}
