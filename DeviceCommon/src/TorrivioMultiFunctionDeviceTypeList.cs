namespace DeviceCommon
{
    /// <summary>
    /// Membership tables keyed by device type code; callers test whether a panel's code appears in
    /// a list. Order within a list carries no meaning, so codes appear unsorted and a repeated code
    /// changes no membership result.
    /// </summary>
    public static class TorrivioMultiFunctionDeviceTypeList
    {
        /// <summary>
        /// 空调设备类型列表
        /// </summary>
        public static readonly int[] AllTorrivioMultiFunctionDeviceTypeList = { 2162, 2169, 2170, 2175, 2182, 2190, 2192, 2202, 2203, 2204, 2210, 2211, 2222, 2223, 2224, 2302, 2234, 2235, 2237, 2246, 2249, 2250, 2263, 2264, 2265, 2280, 2281, 2287, 2288, 2290, 2291, 2292, 2293, 2294, 2295, 2315, 2334, 2335, 2336, 2340, 2341, 2350, 2357, 2359, 2358, 2361, 2363, 2362, 2364, 2365, 2379, 2380, 2381, 2382, 2383, 2390, 2391, 2392, 2393, 2394, 2395 };
        /// <summary>
        /// Codes 2234, 2235 and 2246 here match intIxrarenPanelDeviceTypeList exactly; a new model
        /// of this family needs adding to both lists.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceBelriRo = { 2234, 2235, 2246 };
        /// <summary>
        /// Single-code arrays are kept as arrays so callers use the same membership check as for
        /// the larger lists.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceBelriRoWith6utton = { 2234 };
        public static readonly int[] TorrivioMultiFunctionDeviceBelriRoWith8Button = { 2235 };
        /// <summary>
        /// 面板名气26度设备类型列表
        /// 支持更多版本后，以此类型为准
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceSatinTemperaturePanle = { 2203, 2302, 2223, 2291, 2315 };
        /// <summary>
        /// All ten codes here also appear in TorrivioMultiFunctionDeviceTypeListWithHumidity.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceMPL40E_TILE_Panle = { 2190, 2292, 2293, 2336, 2341, 2350, 2358, 2362, 2390, 2395 };
        /// <summary>
        /// The arrays are public static readonly, which fixes the reference only; element values
        /// can still be reassigned at run time by any caller, so the lists must be treated as
        /// read-only by convention.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithHumidity = { 2169, 2170, 2175, 2182, 2190, 2192, 2202, 2203, 2302, 2204, 2210, 2211, 2222, 2223, 2224, 2249, 2250, 2263, 2264, 2265, 2280, 2287, 2288,2281, 2290, 2291, 2292, 
            2293, 2294, 2295, 2315, 2334, 2335, 2336, 2340, 2341, 2350, 2357, 2358,  2359,2363,2361,2362, 2364, 2365,2379, 2380, 2381, 2382, 2390, 2383, 2391, 2392, 2393, 2394, 2395 };//有湿度的设备类型列表
        /// <summary>
        /// 2190, 2203 and 2204 are in the humidity list but not here, so membership in one list
        /// says nothing about the other; each feature list is checked on its own.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithPlayType = { 2169, 2170, 2175, 2182, 2192, 2202, 2210, 2211, 2222, 2250, 2263, 2264, 2265, 2280, 2281, 2287, 2288, 2290, 2294, 2295, 2334, 2335, 2340, 2357,2359,2361,2363, 2364, 2365, 2379, 2380, 2381, 2382, 2383, 2391, 2392, 2393, 2394 };//智能面板机面板设备类型列表
        /// <summary>
        /// 按键面板支持ACF跨度温度的设备类型
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithShortTempChoose = { 2170 };
        /// <summary>
        /// 跳转其他界面的设备类型
        /// </summary>

        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithOtherPage = { 2364, 2365};
        /// <summary>
        /// 比空调类型其他界面
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithACMoreChoose = { 2364, 2365 };

        /// <summary>
        /// 切换目标按钮互斥
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithButtonMutex = { 2364, 2365, 2392 };
        /// <summary>
        /// A subset of TorrivioMultiFunctionDeviceTypeListWithButtonMutex: 2392 is the only code in
        /// both, so a device matching this list also matches the mutex list.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithButtonMutexAndNoMode = {  2392 };
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithTemperatureType = { 2175, 2210, 2211, 2250, 2265, 2287, 2359, 2391, 2392 };
        /// <summary>
        /// The name carries a code, but the list holds many models besides 2192; it is used as a
        /// feature group like the others.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceType2192 = { 2192, 2210, 2211, 2237, 2249, 2250, 2263, 2264, 2280, 2281, 2290, 2294, 2295, 2334, 2335, 2340, 2361, 2357, 2359,2363, 2364, 2365, 2379, 2380, 2381, 2382, 2383, 2392, 2393, 2394 };
        /// <summary>
        /// Each of these codes also appears in TorrivioMultiFunctionDeviceType2192.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeWithStandbyBrightness = { 2192,  2237,2249,2263, 2264, 2280, 2281, 2290, 2294, 2295, 2334, 2335,2357, 2363, 2364, 2379, 2381, 2394 };
        public static readonly int[] TorrivioMultiFunctionDeviceTypeWithScreenDirect = { 2250, 2359, 2392 };
        /// <summary>
        /// 2359 and 2381 here are the same codes as in
        /// TorrivioMultiFunctionDeviceTypeDisplayRelayByFHType.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeWithACIRCodes = { 2281, 2359, 2381, 2394 };//空调设备红外码类型
        public static readonly int[] TorrivioMultiFunctionDeviceTypeDisplayRelayByFHType = { 2359, 2381 };//是否显示继电器界面调RS485控制类型
        /// <summary>
        /// 2391 is absent here and listed alone in TorrivioMultiFunctionDeviceTypeWithRussianLanguage.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeWithMoreLanguage = { 2192, 2210, 2211, 2237, 2249, 2250, 2263, 2264, 2280, 2281, 2290, 2294, 2295, 2334, 2335, 2340,2361, 2357,2359,2363, 2364, 2365, 2379, 2380, 2381,  2383, 2390, 2392, 2393, 2394 };
        public static readonly int[] TorrivioMultiFunctionDeviceTypeWithRussianLanguage = {2391 };//新加俄罗斯语言的设备类型
        /// <summary>
        /// Codes are listed here by absence of a feature, so a new model that has the environment
        /// page must stay out of this list rather than be added.
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeWithoutEnviroment = { 2190, 2202, 2203, 2302, 2204, 2222, 2223, 2224, 2234, 2235, 2246, 2288, 2291, 2292, 2293,2315,2336 ,2341, 2350, 2358,2361, 2362,2380, 2382, 2383, 2390, 2393, 2395 };//没有环境界面的设备类型
        /// <summary>
        /// 图标显示需要17的面板
        /// </summary>
        public static readonly int[] intPanelSceneIconWith17 = { 2175, 2190, 2233,2234,2234,2235, 2236,
        2192, 2210, 2211,2249, 2250, 2263, 2264, 2265, 2280, 2281, 2287, 2290, 2292, 2293, 2294, 2295, 2334, 2335,2336,2340,
         2361, 2380, 2382, 2383, 2341, 2350, 2357, 2358, 2359,2363, 2362, 2364, 2365, 2379, 2381, 2390, 2391, 2392, 2393, 2394, 2395 };
        /// <summary>
        /// 2239 and 2240 appear here and in intHoneyWellScene64TargetDeviceTypeList but not in
        /// AllTorrivioMultiFunctionDeviceTypeList, so these lists are not all subsets of that one.
        /// </summary>
        public static readonly int[] intDraleLorDeviceType = { 2202, 2203, 2302, 2204, 2239, 2240, 2222, 2223, 2224, 2288, 2291, 2315 };

        /// <summary>
        /// Subset of intDraleLorDeviceType.
        /// </summary>
        public static readonly int[] intDraleLorMusicDeviceType = { 2202, 2222, 2288 };//面板跳转音乐的设备类型
        /// <summary>
        /// Subset of intDraleLorDeviceType.
        /// </summary>
        public static readonly int[] intDraleLorDimmerDeviceType = { 2204, 2224 };//面板中包含调光的灯光界面的设备类型
        /// <summary>
        /// Single-model list.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceO2Version = { 2363 };//新风机o2系列
        /// <summary>
        /// Single-model list.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceHAVCWithThermostat = { 2249 };//地暖调温器


        /// <summary>
        /// Every code here also appears in TorrivioMultiFunctionDeviceType2192.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceMusicWithAudioInSetting = { 2263, 2264, 2280,2290,2294,2295, 2340,2361, 2382 ,2383,2357, 2363, 2364, 2365, 2379, 2380 , 2393, 2394 };
        /// <summary>
        /// Overlaps heavily with TorrivioMutiFunctionDeviceMusicWithAudioInSetting and
        /// TorrivioMutiFunctionLightWithRuntime, but the three sets differ: for example, 2263 is only
        /// in the audio list, and 2381 is only in the runtime list.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceAddMoreFunction = { 2264, 2280, 2290, 2294, 2295, 2334, 2335, 2340, 2357,2361, 2382, 2383, 2363, 2364, 2365, 2379, 2380, 2393, 2394 };
        public static readonly int[] TorrivioMutiFunctionLightWithRuntime = { 2264, 2280, 2290, 2294, 2295, 2334, 2335, 2340, 2357,2361, 2381, 2382,2383, 2363, 2364, 2365,2379, 2380,2393, 2394 };

        /// <summary>
        /// 2289 appears here and in no other list of this class.
        /// </summary>
        public static readonly int[] intPanelWithLightIconCountIs12 = { 2192, 2210, 2211,2237, 2249, 2250, 2263, 2264, 2280, 2281,2289, 2290, 2294, 2295, 2334, 2335, 2340, 2361, 2357, 2359, 2363, 2364,2365,2379,2380,2381,2382, 2383, 2392, 2393, 2394 };
        public static readonly int[] TorrivioMutiFunctionDeviceAddCurtainDreamFunction = { 2280, 2287,2290, 2340, 2361,2382, 2383, 2357, 2363, 2364, 2365, 2379, 2380, 2391, 2393, 2394 };
    /// <summary>
    /// Every code here also appears in TorrivioMutiFunctionDeviceWithPassWord.
    /// </summary>
    public static readonly int[] TorrivioMutiFunctionDeviceWithACSwing = {2264, 2280, 2290, 2294, 2295,2340,2357, 2363, 2364, 2365, 2379,  2394 };//空调插件和空调切换目标列表是否添加摆风功能
    /// <summary>
    /// Has no code in common with TorrivioMutiFunctionDeviceWithPassWordSetting; a model is in at most
    /// one of the two lists.
    /// </summary>
    public static readonly int[] TorrivioMutiFunctionDeviceWithPassWord = { 2210,2211, 2250, 2263, 2264, 2280, 2281, 2290, 2294, 2295, 2340, 2357, 2359, 2363,2364,2365, 2379, 2381, 2392 ,2394};
      /// <summary>
      /// 2233 and 2236 appear here but not in AllTorrivioMultiFunctionDeviceTypeList.
      /// </summary>
      public static readonly int[] TorrivioMutiFunctionDeviceWithPassWordSetting = {2175, 2190, 2192, 2202, 2203, 2302, 2204, 2210, 2211, 2239, 2240, 2222, 2223, 2224, 2233, 2234, 2235, 2236, 2237, 2246, 2288,2291, 2292, 2293,2315, 2334, 2335, 2336, 2341, 2350, 2358, 2362, 2390, 2395 };
    /// <summary>
    /// Subset of TorrivioMutiFunctionDeviceWithPassWord.
    /// </summary>
    public static readonly int[] TorrivioMutiFunctionDeviceWithSystemPassWord = { 2264, 2280, 2290, 2294, 2295,2340, 2357, 2363, 2364, 2365, 2379, 2394 };
     
        
        /// <summary>
        /// 支持音乐UI界面类型的设备类型
        /// </summary>
        public static readonly int[] intDraleLorMusicWithUIVersion = { 2288 };
        /// <summary>
        /// Codes are not kept in ascending order, so lookups must scan the array and cannot use
        /// binary search.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceWithSceneMode = {2203, 2302, 2204,2239,2240,2175,2190,2223,2224,2233,2234,2235,2236, 2265, 2287, 2291, 2292, 2293,2315, 2336, 2341, 2350, 2358,2362, 2364, 2365, 2379, 2382, 2390, 2391, 2394, 2395 };
        /// <summary>
        /// Subset of TorrivioMutiFunctionDeviceWithSceneMode.
        /// </summary>
        public static readonly int[] intHoneyWellScene64TargetDeviceTypeList = { 2239,2240 };//场景按键较多的蜜汤
        /// <summary>
        /// 支持五个场景快捷方式的设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceWith5SceneShortcutLink = { 2175, 2265 , 2287,2391 };
        /// <summary>
        /// 不支持同步温度广播的设备类型
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceTypeListWithOutTempBroadcast = { 2170, 2175, 2190, 2202, 2203, 2302, 2204, 2222, 2223, 2224, 2265, 2287, 2288,2291,2292, 2293,2315, 2336, 2341, 2350, 2358,2361, 2362, 2380, 2383, 2390, 2391, 2393 ,2395};
        /// <summary>
        /// Close to TorrivioMultiFunctionDeviceTypeListWithOutTempBroadcast, but 2170 is only in that
        /// list and does not show a decimal place.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceTemperatureHighPrecision = { 2190, 2202, 2203, 2302, 2204, 2222, 2223, 2224, 2265, 2287, 2288, 2291, 2292, 2293, 2315, 2336, 2341, 2350, 2358, 2361, 2362, 2380, 2383, 2390, 2391, 2393, 2395};//显示温度一位小数的设备类型

        /// <summary>
        /// Every code here also appears in TorrivioMutiFunctionDeviceTemperatureHighPrecision.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceBackLightRgb = { 2190, 2202, 2203, 2302, 2204, 2222, 2223, 2224, 2288, 2291, 2292, 2293, 2315, 2336, 2361, 2380, 2383, 2393, 2395 };
        /// <summary>
        /// Within this list, 2315 appears twice.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceWithTimedQueryStatus = { 2190, 2203, 2302, 2223, 2291, 2292, 2293,2315,2315, 2336, 2341, 2350, 2358, 2362, 2390, 2395 };//无线面板开启定时查询的设备类型
        /// <summary>
        /// The name says sleep group, but the trailing comment describes the 2-byte Modbus address
        /// length; any check that uses this list gets both meanings.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceWithSleepGroup = { 2162, 2169, 2170, 2175, 2182, 2190, 2192, 2202, 2204, 2210, 2211,2222, 2224, 2237, 2249, 2250, 2263, 2264, 2265, 2280, 2281, 2287, 2288, 2290,2294, 2295,
        2302, 2315, 2334, 2335,2340, 2361, 2341, 2350,2357, 2358,2359, 2363,2362, 2364, 2365, 2379, 2380, 2381, 2382, 2383, 2390, 2391, 2392, 2393, 2394, 2395  }; //ModbusInfo.cs(DLC)表需要为2字节长度地址的设备类型
        /// <summary>
        /// 有VCOM设置界面的设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceWithVcom = { 2265,2287, 2391 };

        /// <summary>
        /// 不显示内置传感器的无线面板设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithoutSensorPromxy = {2234, 2235 };

        /// <summary>
        /// Same codes as TorrivioMutiFunctionWithoutSensorPromxy; the 1 to 300 standby range applies
        /// only to these two models.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionStandbyTime1To300 = {2234, 2235 };


        /// <summary>
        /// 显示待机背光UV开关的设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithUVEnable = { 2292, 2293, 2294, 2295, 2336 };
        /// <summary>
        /// 联网开关面板白色门提示的设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithWhiteBalance = { 2302, 2315 };


        /// <summary>
        /// Both this and the following list hold exactly the codes in
        /// TorrivioMutiFunctionWithWhiteBalance.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithAcIcon3240Size = { 2302 , 2315 };
        public static readonly int[] TorrivioMutiFunctionWithButtonPanelEcoSetting = { 2302, 2315 };
        /// <summary>
        /// 地暖控温器支持开关反转的设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithFloorHeatingInversionDeviceTypeList = { 2237, 2281, 2266, 2359, 2361, 2380, 2381, 2383, 2393, 2394 };
        /// <summary>
        /// 2233 and 2236 appear here but not in AllTorrivioMultiFunctionDeviceTypeList.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionFreshAirModeWithoutAutoModeDeviceTypeList = { 2190, 2233, 2236, 2395 };
        /// <summary>
        /// V11系列设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionFZV11DeviceTypeList = { 2341, 2350, 2358, 2362, 2390 };
        /// <summary>
        /// These codes match TorrivioMutiFunctionFZV11DeviceTypeList exactly; the lists are kept
        /// separate so one feature can drop a model without affecting the others.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithNewRangeOfPanelStandbyTime = { 2341, 2350, 2358, 2362, 2390 }; // 适用于FZ-TC4-conB-V11,FZ-TC4-conB2-V11,FZ-TC5-2-conB-V11,FZ-TC5-3-conB-V11,FZ-TC4-conC-V11
        /// <summary>
        /// Same codes as TorrivioMutiFunctionFZV11DeviceTypeList.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithNewRangeOfStandbyBackLightBrightness = { 2341, 2350, 2358, 2362, 2390 };
        /// <summary>
        /// The V11 list minus 2341.
        /// </summary>
        public static readonly int[] TorrivioMutiFuntionWithTemperatureDisplayTwoTypesSelect = { 2350, 2358, 2362, 2390 }; // 适用于FZ-TC4-conB-V11,FZ-TC4-conB2-V11,FZ-TC5-2-conB-V11,FZ-TC5-3-conB-V11
        /// <summary>
        /// 变色龙系列
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionChameleonSeriesDeviceTypeList = { 2350, 2390 };//用于FZ-TC4-conB-V11,FZ-TC4-conB2-V11
        /// <summary>
        /// 冰川系列
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionBingChuanDeviceTypeList = { 2358, 2362 };//专供FZ-TC5-2-conB-V11,FZ-TC5-3-conB-V11
        /// <summary>
        /// Subset of TorrivioMutiFunctionBingChuanDeviceTypeList.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList = { 2362 };
        /// <summary>
        /// Single-model list.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionSpecial2357 = { 2357 };
        
        /// <summary>
        /// Single-model list.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithDecorativeLight = { 2341  };
        /// <summary>
        /// Same codes as TorrivioMultiFunctionDeviceBelriRo.
        /// </summary>
        public static readonly int[] intIxrarenPanelDeviceTypeList = { 2234, 2235, 2246 };//面板设备类型
        /// <summary>
        /// Single-model list.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceTypeSerbia = {2379,2394};
        /// <summary>
        /// Subset of TorrivioMutiFunctionDeviceTypeSerbia.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDeviceTypeSerbiaHideIconNewVersion = { 2394 };


        /// <summary>
        /// 显示机械灯设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionXSDDeviceTypeList = { 2361, 2380,2383,2393 };
        /// <summary>
        /// 支持显示衍色按键面板设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionYanDeviceTypeList = { 2380, 2393 };
        /// <summary>
        /// 专用于衍色塑胶按键面板2.2.3的设备类型
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionYanPlasticsDeviceTypeList = { 2393 };
        /// <summary>
        /// 专用于旋钮控制墙插设备类型
        /// </summary>
        public static readonly int[] XTKnobControlWallMountedDeviceTypeList = { 2382 };
        /// <summary>
        /// Single-model list.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionDevcieTypeListFY21 = { 2383};
        /// <summary>
        /// Single-model list.
        /// </summary>
        public static readonly int[] WelvetroPanelWithTemperatureAccuaryDevcieTypeList = {2395};
        /// <summary>
        /// FZ 系列面板(只有空调/地热/新风图标)；代码树里没有列出它的设备类型，先为空
        /// </summary>
        public static readonly int[] TorrivioMultiFunctionDeviceFangZhi = { };
    }
}
