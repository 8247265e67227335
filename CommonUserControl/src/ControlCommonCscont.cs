/*
 * Gathers what the program's windows share: localized label text, fixed colours, default file
 * locations and page identifiers. Each text property looks up a fixed position in myLanguageList
 * and returns that entry's CurrentDisplay. The list therefore has to be filled before any label is
 * read, and the position of every entry has to stay put. Several properties read the same position
 * and one joins two positions, so editing a single entry can change several labels. The static
 * fields build their paths from Application.StartupPath when the type initialises. PanelPageDefine
 * gives each page or device view its own integer code, grouped in blocks.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace CommonUserControl
{
    /// <summary>
    /// 该类各窗口通用
    /// </summary>
    public static class ControlCommonCscont
    {
        #region
        /// <summary>
        /// 该参数在Main里动态创建，决定界面显示的语言内文
        /// </summary>
        public static byte LanguageID { get; set; }

        //以下这些文亮的语言ID，不同版本不一样
        public const int RightAndBottomMargee = 12; //加窗口右下角空隙：10

        /// <summary>
        /// The index is a position in myLanguageList, not a key. Inserting into or reordering that
        /// list shifts the text returned by every property here.
        /// </summary>
        public static string strBrightness
        {
            // Every getter in this class looks its text up by position in myLanguageList, which the
            // program fills from the language file's [LanguageList] section at start and on a language
            // switch; List<T> throws ArgumentOutOfRangeException for any index past its count. Each read looks the
            // entry up again and nothing is cached, so a label always reflects whatever entry sits
            // at that index at the moment it is read.
            get { return myLanguageList[558].CurrentDisplay; }    //亮度
        }
        /// <summary>
        /// Entry 1075 sits just before strPercent (1076), strAngle (1077) and strMode (1078), which
        /// are declared far apart in this class. The texts are grouped by their position in the
        /// list, not by the order of the properties here.
        /// </summary>
        public static string strFadeTime
        {
            get { return myLanguageList[1075].CurrentDisplay; }//淡入淡出时间   ["渐变时间",1075]
        }
        /// <summary>
        /// strRoomTemp (1125) and strIndoorTemp (1406) both label indoor temperature but read
        /// different entries, so translating one leaves the other unchanged. strSetTemp reads the
        /// neighbouring entry 1124.
        /// </summary>
        public static string strRoomTemp
        {
            get { return myLanguageList[1125].CurrentDisplay; }//室内温度   ["室内温度",1125]
        }

        /// <summary>
        /// Entries 2123 to 2139 form the run used by the energy labels in this class. 2123 and 2124
        /// are work mode and system status, 2125 to 2128 are read here, and 2130 to 2139 follow
        /// further down. No property in this class reads 2129.
        /// </summary>
        public static string strTotal_Load_Power_consumption
        {
            get { return myLanguageList[2125].CurrentDisplay; }//负载总用电量   ["负载总用电量",2125]
        }
        public static string strLoad_Power
        {
            get { return myLanguageList[2126].CurrentDisplay; }  //负载功率
        }
        public static string strTotal_Electricity_Purchased
        {
            get { return myLanguageList[2127].CurrentDisplay; }//总购电量
        }
        public static string strTotal_Electricity_Sold
        {
            get { return myLanguageList[2128].CurrentDisplay; }//总售电量
        }
        /// <summary>
        /// Entry 2572 is followed by the power meter texts at 2573 (strElectricity), 2574
        /// (over-current value) and 2575 (over-temperature value).
        /// </summary>
        public static string strPhase
        {
            get { return myLanguageList[2572].CurrentDisplay; }//相位
        }
        #endregion

        /// <summary>
        /// strONOFF (1050) and strOnOff (1341) differ only in letter case but read separate
        /// entries. C# names are case-sensitive, so both exist side by side, and a caller picks the
        /// text by picking the exact name.
        /// </summary>
        public static string strONOFF
        {
            get{ return myLanguageList[1050].CurrentDisplay; }    //开关
        }
        public static string strOnlineStatus
        {
            get { return myLanguageList[2485].CurrentDisplay; }  //0 离线状态
        }
        /// <summary>
        /// strDelay (473) and strDuration (2528) are separate entries, so switching a label from
        /// one property to the other changes which translation is shown.
        /// </summary>
        public static string strDelay
        {
            get { return myLanguageList[473].CurrentDisplay; }     //延时
        }
        /// <summary>
        /// Entries 1415 to 1427 form an unbroken block read by this class: enable status, current
        /// value, action status, target count, turn-over, the six posture states at 1420 to 1425,
        /// temperature type and 1427.
        /// </summary>
        public static string strCurrentValue
        {
            get { return myLanguageList[1416].CurrentDisplay; }    //当前值
        }
        public static string strActionStatus
        {
            get { return myLanguageList[1417].CurrentDisplay; }    //动作状态
        }
        /// <summary>
        /// This posture state (1420) is separate from strNoMan (1155), the plain unoccupied label.
        /// Both can appear on one screen with different wording.
        /// </summary>
        public static string strUnmanned
        {
            get { return myLanguageList[1420].CurrentDisplay; }   //无人状态[无人状态,1420]
        }
        public static string strStanding
        {
            get { return myLanguageList[1421].CurrentDisplay; }   //站立状态
        }
        public static string strSitting
        {
            get { return myLanguageList[1422].CurrentDisplay; }    //坐下状态["坐下状态",1422]
        }
        public static string strBeInbed
        {
            get { return myLanguageList[1423].CurrentDisplay; }    //躺下状态
        }
        public static string strLowProfile
        {
            get { return myLanguageList[1424].CurrentDisplay; }    //低于躺下状态
        }
        public static string strFall
        {
            get { return myLanguageList[1425].CurrentDisplay; }    //跌落状态
        }
        /// <summary>
        /// Walking and running sit at 1811 and 1812, after the target fields 1805 to 1810, and not
        /// beside the other posture states at 1420 to 1425. A loop over 1420 to 1425 does not
        /// include them.
        /// </summary>
        public static string strWalk
        {
            get { return myLanguageList[1811].CurrentDisplay; }    //行走状态
        }
        public static string strRuning
        {
            get { return myLanguageList[1812].CurrentDisplay; }    //奔跑状态
        }
        /// <summary>
        /// strTargetCount (1418) and strTargetNumber (1805) have similar meanings but separate
        /// entries, and their texts change independently.
        /// </summary>
        public static string strTargetCount
        {
            get { return myLanguageList[1418].CurrentDisplay; }    //目标数量
        }
        public static string strTurnOver
        {
            get { return myLanguageList[1419].CurrentDisplay; }    //翻身状态
        }
        public static string strTargetNumber
        {
            get { return myLanguageList[1805].CurrentDisplay; }    //目标个数
        }
        public static string strCurrentTargetID
        {
            get { return myLanguageList[1806].CurrentDisplay; }    //当前目标ID
        }
        public static string strTargetCurrentStatus
        {
            get { return myLanguageList[1807].CurrentDisplay; }    //目标当前状态
        }
        /// <summary>
        /// 1806 to 1810 run in declaration order: current target ID, target status, then the X, Y
        /// and Z fall coordinates.
        /// </summary>
        public static string strFallXCoordinate
        {
            get { return myLanguageList[1808].CurrentDisplay; }   //跌落X坐标
        }
        public static string strFallYCoordinate
        {
            get { return myLanguageList[1809].CurrentDisplay; }     //跌落Y坐标
        }
        public static string strFallZCoordinate
        {
            get { return myLanguageList[1810].CurrentDisplay; }     //跌落Z坐标
        }

        /// <summary>
        /// 585 and 586 are adjacent, yes then no. strTrue and strFalse (1116, 1117) are a separate
        /// pair with their own texts.
        /// </summary>
        public static string strYes//是    ["是",585]
        {
            get { return myLanguageList[585].CurrentDisplay; }
        }
        public static string strNo//否    ["否",586]
        {
            get { return myLanguageList[586].CurrentDisplay; }
        }

        /// <summary>
        /// strEnable (171) and strEnableStatus (1415) read unrelated entries, so the command label
        /// and the status label can be worded differently.
        /// </summary>
        public static string strEnable
        {
            get { return myLanguageList[171].CurrentDisplay; }   //启用
        }
        public static string strEnableStatus
        {
            get { return myLanguageList[1415].CurrentDisplay; }    //启用状态
        }
        /// <summary>
        /// Entry 119 is also the suffix that strTurnOverStatus appends. Any text placed here also
        /// shows up at the end of that label.
        /// </summary>
        public static string strStatus
        {
            get { return myLanguageList[119].CurrentDisplay; }   //状态
        }

        /// <summary>
        /// strTurnOver returns entry 1419 on its own, while this property appends entry 119 to it.
        /// Editing either entry changes this label too.
        /// </summary>
        public static string strTurnOverStatus
        {
            // Joins the texts at 1419 and 119 with no separator between them. Any space or
            // punctuation has to come from the stored texts themselves.
            get { return myLanguageList[1419].CurrentDisplay + myLanguageList[119].CurrentDisplay; }    //翻身状态
        }
        /// <summary>
        /// 1050 to 1058 run in order: on/off, dimming, colour temperature, RGB, RGBW, then the four
        /// curtain kinds read by strCurtainModule (1055), strCurtainShutters (1056),
        /// strCurtainTrietex (1057) and strCurtainRoller (1058).
        /// </summary>
        public static string strDimming
        {
            get { return myLanguageList[1051].CurrentDisplay; }       //调光
        }
        public static string strCCT
        {
            get { return myLanguageList[1052].CurrentDisplay; }        //色温
        }
        public static string strRGB
        {
            get { return myLanguageList[1053].CurrentDisplay; }        //RGB
        }
        public static string strRGBW
        {
            get { return myLanguageList[1054].CurrentDisplay; }       //RGBW
        }
        /// <summary>
        /// strPercent (1076) and strPercentStatus (1359) are separate entries. The status variant
        /// belongs to the status block that runs from 1358 to 1381.
        /// </summary>
        public static string strPercent
        {
            get { return myLanguageList[1076].CurrentDisplay; }    //百分比
        }
        public static string strAngle
        {
            get { return myLanguageList[1077].CurrentDisplay; }    //角度    ["角度",1077]
        }
        /// <summary>
        /// This entry sits at 2739, near strDirectUp and strDirectDown (2730, 2731), and not beside
        /// strAngle at 1077.
        /// </summary>
        public static string strAngle_Dirtion
        {
            get { return myLanguageList[2739].CurrentDisplay; }    //角度控制方向    ["角度控制方向",2739]
        }

        public static string strCurtain_Type
        {
            get { return myLanguageList[1060].CurrentDisplay; }    //窗帘类型    ["窗帘类型",1060]
        }
        /// <summary>
        /// strMode (1078) and strModeStatus (1360) are independent texts. Renaming the mode in the
        /// language file only affects both if both entries are edited.
        /// </summary>
        public static string strMode
        {
            get { return myLanguageList[1078].CurrentDisplay; }       //模式
        }
        /// <summary>
        /// 2587 to 2595 run without gaps: signal source, key event, key event status, volume up,
        /// volume down, fast forward, rewind, home page and system setting.
        /// </summary>
        public static string strKeyEvent
        {
            get { return myLanguageList[2588].CurrentDisplay; }    //按键事件
        }
        public static string strKeyEventStatus
        {
            get { return myLanguageList[2589].CurrentDisplay; }    //按键事件状态
        }
        public static string strSignalSource
        {
            get { return myLanguageList[2587].CurrentDisplay; }    //信号源
        }
        public static string strSystemSetting
        {
            get { return myLanguageList[2595].CurrentDisplay; }  //系统设置
        }
        /// <summary>
        /// 2623 comes just before the multimedia block at 2626 to 2635: the arrow keys, OK, menu,
        /// amplifier volume, fast forward/rewind, microphone volume and the original/backup switch.
        /// </summary>
        public static string strWolOnLan
        {
            get { return myLanguageList[2623].CurrentDisplay; }  //网络唤醒设置
        }
        /// <summary>
        /// 光伏集中控制器
        /// </summary>
        public static string strBQY
        {
            get { return myLanguageList[280].CurrentDisplay; }  //储集能型集中控制器
        }
        /// <summary>
        /// 空调综合器
        /// </summary>
        public static string strQY
        {
            get { return myLanguageList[624].CurrentDisplay; }  //地暖综合器
        }

        /// <summary>
        /// 空调工作模式
        /// </summary>
        public static string strWorkMode
        {
            get { return myLanguageList[2123].CurrentDisplay; }  //工作模式
        }
        /// <summary>
        /// 系统状态
        /// </summary>
        public static string strSystemStatus
        {
            get { return myLanguageList[2124].CurrentDisplay; }  //系统状态
        }
        /// <summary>
        /// 削峰充电功率
        /// </summary>
        public static string strPeak_Shaving_charging
        {
            // Peak shaving is split into a charge label (2130) and a discharge label (2131).
            // strBattery_Charge_And_discharge_Power (2134) is a single combined label.
            get { return myLanguageList[2130].CurrentDisplay; }  //削峰充电功率
        }
        /// <summary>
        /// 削峰
        /// </summary>
        public static string strPeak_shaving_Discharge
        {
            get { return myLanguageList[2131].CurrentDisplay; }  //削峰放电功率
        }
        /// <summary>
        /// 光伏发电功率
        /// </summary>
        public static string strPhotovoltaic
        {
            // strPhotovoltaic (2132) and strPower_Generation (2894) are two separate
            // generation-power texts from different regions of the list.
            get { return myLanguageList[2132].CurrentDisplay; }  //光伏发电功率
        }
        /// <summary>
        /// 总发电量
        /// </summary>
        public static string strTotal_Power_Generation
        {
            get { return myLanguageList[2133].CurrentDisplay; }  //总发电量
        }
        /// <summary>
        /// 电池充放电功率
        /// </summary>
        public static string strBattery_Charge_And_discharge_Power
        {
            get { return myLanguageList[2134].CurrentDisplay; }  //电池充放电功率
        }
        /// <summary>
        /// 电池总充电量
        /// </summary>
        public static string strTotal_Battery_Charge
        {
            get { return myLanguageList[2135].CurrentDisplay; }  //电池总充电量
        }
        /// <summary>
        /// 电池放电量
        /// </summary>
        public static string strBattery_Discharge
        {
            get { return myLanguageList[2136].CurrentDisplay; }  //电池放电量
        }
        /// <summary>
        /// 电池SOC
        /// </summary>
        public static string strBattery_SOC
        {
            get { return myLanguageList[2137].CurrentDisplay; }  //电池SOC
        }
        /// <summary>
        /// 电池循环次数
        /// </summary>
        public static string strBatteryCycleTimes
        {
            get { return myLanguageList[2138].CurrentDisplay; }  //电池循环次数
        }
        /// <summary>
        /// 电池电量
        /// </summary>
        public static string strRatedCapacityBattery
        {
            // 2139 ends the 2123 to 2139 run. The storage controller states continue at 2140 with
            // strSelfUse.
            get { return myLanguageList[2139].CurrentDisplay; }  //电池电量
        }
        //中文	英文	Value
        //注入	010
        public static string strInput
        {
            // Only index 695 is read. The tab-separated notes above are not used by any code and
            // have no effect on the text.
            get { return myLanguageList[695].CurrentDisplay; }  //输入
        }

        /// <summary>
        /// 风速
        /// </summary>
        public static string strFanSpeed
        {
            // strFanSpeed (1829) and strFanSpeedStatus (1381) are far apart in the list and are
            // edited separately.
            get { return myLanguageList[1829].CurrentDisplay; }  //风速
        }

        /// <summary>
        /// 温度增减
        /// </summary>
        public static string strTempUpDown
        {
            // 1082 to 1089 run in order: volume, temperature up/down, swing, up, down, then the
            // three swing directions read by strUpDownSwing, strLeftRightSwing and strStopSwing.
            get { return myLanguageList[1083].CurrentDisplay; }  //温度增减
        }
        /// <summary>
        /// 摆风
        /// </summary>
        public static string strSwing
        {
            get { return myLanguageList[1084].CurrentDisplay; }  //摆风
        }
        /// <summary>
        /// 锁定
        /// </summary>
        public static string strLock
        {
            // 1820 and 1821 are the lock and lock-when-needed texts. Their status variants follow
            // in reverse order: 1822 is lock-when-needed status, 1823 lock-all status and 1824
            // lock/unlock status.
            get { return myLanguageList[1820].CurrentDisplay; }  //锁定
        }
        /// <summary>
        /// 全部锁定
        /// </summary>
        public static string strLockLock
        {
            // strLockLock (1496) and strLockLockAll (2398) have the same summary but read
            // different entries, so their displayed text can differ. 1497, just after this one, is
            // strLockUnlock.
            get { return myLanguageList[1496].CurrentDisplay; }  //全部锁定
        }
        /// <summary>
        /// 全部锁定
        /// </summary>
        public static string strLockLockAll
        {
            get { return myLanguageList[2398].CurrentDisplay; }  //全部锁定
        }
        /// <summary>
        /// 需要时锁定
        /// </summary>
        public static string strLockLockExceptSwitch
        {
            get { return myLanguageList[1821].CurrentDisplay; }  //需要时锁定
        }

        /// <summary>
        /// 摄氏度
        /// </summary>
        public static string strTempType
        {
            get { return myLanguageList[1426].CurrentDisplay; }  //温度类型
        }
        //温度上限60加 : 温度下限12度
        public static string strTempUpper
        {
            // 3120 and 3121 are the largest positions read in this class. Every property here
            // resolves only when the list holds at least 3122 entries.
            get { return myLanguageList[3120].CurrentDisplay; }  //温度上限
        }
        public static string strTempLower
        {
            get { return myLanguageList[3121].CurrentDisplay; }  //温度下限
        }
        /// <summary>
        /// 摄氏度
        /// </summary>
        public static string strTempTypeC
        {
            // 563 and 564 are adjacent, Celsius then Fahrenheit. strTempType at 1426 is the
            // heading that goes with them.
            get { return myLanguageList[563].CurrentDisplay; }  //摄氏度
        }
        public static string strTempTypeF
        {
            get { return myLanguageList[564].CurrentDisplay; }  //华氏度
        }
        /// <summary>
        /// 设定温度
        /// </summary>
        public static string strSetTemp
        {
            get { return myLanguageList[1124].CurrentDisplay; }  //设定温度
        }
        /// <summary>
        /// 设定温度状态
        /// </summary>
        public static string strSetTempStatus
        {
            get { return myLanguageList[1427].CurrentDisplay; }  //现实温度
        }

        /// <summary>
        /// 音量
        /// </summary>
        public static string strVolume
        {
            get { return myLanguageList[1082].CurrentDisplay; }  //音量
        }
        public static string strVolumeUp
        {
            get { return myLanguageList[2590].CurrentDisplay; }  //音量增加
        }
        public static string strVolumeDown
        {
            get { return myLanguageList[2591].CurrentDisplay; }  //音量减少
        }
        public static string strVolumeUpDown
        {
            // Four independent volume-change texts exist: this one (1092), strVolumeLevelUpDown
            // (1779), strVolUpDown (1686) and strAmplifier_VolumeUpDown (2632). strVolLevelUpDown
            // also reads 1779.
            get { return myLanguageList[1092].CurrentDisplay; }  //背景音增减
        }
        /// <summary>
        /// 播放功放的音量增减
        /// </summary>
        public static string strAmplifier_VolumeUpDown
        {
            get { return myLanguageList[2632].CurrentDisplay; }  //功放音量增减
        }
        public static string strVolumeLevelUpDown
        {
            get { return myLanguageList[1779].CurrentDisplay; }  //音量增减
        }
        /// <summary>
        /// 1779 to 1781 run volume up/down, playlist name and song duration. strPlayingTime reads
        /// 2026, well away from them.
        /// </summary>
        public static string strSongDuration
        {
            get { return myLanguageList[1781].CurrentDisplay; }  //歌曲总时长
        }
        public static string strPlayingTime
        {
            get { return myLanguageList[2026].CurrentDisplay; }  //播放时间
        }

        /// <summary>
        /// 播放模式
        /// </summary>
        public static string strPlayMode
        {
            get { return myLanguageList[1091].CurrentDisplay; }  //播放模式
        }
        public static string strSwitch_Origina_Backup
        {
            get { return myLanguageList[2635].CurrentDisplay; }  //切换原始和备份
        }
        /// <summary>
        /// 音乐源
        /// </summary>
        public static string strMusicSource
        {
            // 1093 to 1099 hold the music source, then the five source options SD, AudioIn, FTP,
            // Radio and Bluetooth at 1094 to 1098, then 1099 for switching songs. The matching
            // selected-state texts are at 1697 to 1702.
            get { return myLanguageList[1093].CurrentDisplay; }  //音乐源
        }
        /// <summary>
        /// 切歌
        /// </summary>
        public static string strSwitchSong
        {
            get { return myLanguageList[1099].CurrentDisplay; }  //切歌
        }
        public static string strON
        {
            // strON/strOFF (114/115) and strOnStatus/strOffStatus (993/994) are separate entries.
            get { return myLanguageList[114].CurrentDisplay; }  //开
        }
        public static string strOFF
        {
            get { return myLanguageList[115].CurrentDisplay; }  //关
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public static string strPause
        {
            // strPause reads 1869, separate from strPlayPause (1690) and strPlayPauseStaus (1691).
            get { return myLanguageList[1869].CurrentDisplay; }  //暂停
        }
        /// <summary>
        /// 快进
        /// </summary>
        public static string strFastForward
        {
            get { return myLanguageList[2592].CurrentDisplay; }  //快进
        }
        /// <summary>
        /// 快退
        /// </summary>
        public static string strRewindQuickly
        {
            get { return myLanguageList[2593].CurrentDisplay; }  //快退
        }
        /// <summary>
        /// 主页
        /// </summary>
        public static string strHomePage
        {
            // strHomePage (2594) and strMain_Page (308) carry the same note but read different
            // entries, so the two labels can differ.
            get { return myLanguageList[2594].CurrentDisplay; }  //主页
        }
        /// <summary>
        /// Entries 265 to 273 hold the AC texts: fan auto 265, high 266, medium 267 and low 268,
        /// then the modes cool 269, heat 270, fan 271, auto 272 and dry 273.
        /// </summary>
        public static string strACModeCool
        {
            get { return myLanguageList[269].CurrentDisplay; }  //（空调）制冷
        }
        public static string strACModeHeat
        {
            get { return myLanguageList[270].CurrentDisplay; }  //（空调）制热
        }
        public static string strACModeFan
        {
            get { return myLanguageList[271].CurrentDisplay; }  //送风
        }
        public static string strACModeAuto
        {
            get { return myLanguageList[272].CurrentDisplay; }  //自动
        }
        public static string strACModeDry
        {
            get { return myLanguageList[273].CurrentDisplay; }  //除湿
        }
        /// <summary>
        /// 加湿
        /// </summary>
        public static string strHumidifying
        {
            // 2196 and 2197 follow the consumption labels at 2192 to 2195. The purifier texts
            // resume at 2202.
            get { return myLanguageList[2196].CurrentDisplay; }  //加湿
        }
        /// <summary>
        /// 制冷加湿
        /// </summary>
        public static string strHeatAndHumidifying
        {
            get { return myLanguageList[2197].CurrentDisplay; }  //制冷加湿
        }
        public static string strACFanHigh
        {
            get { return myLanguageList[266].CurrentDisplay; } //高风
        }
        public static string strACFanMedium
        {
            get { return myLanguageList[267].CurrentDisplay; }  //中风
        }
        public static string strACFanLow
        {
            get { return myLanguageList[268].CurrentDisplay; } //低风
        }
        public static string strACFanAuto
        {
            // strACFanAuto (265), strACModeAuto (272) and strFHModeAuto (288) are three separate
            // auto texts that share one note. Each can be translated on its own.
            get { return myLanguageList[265].CurrentDisplay; }  //自动
        }


        /// <summary>
        /// Floor heating modes take 284 to 288: normal, day, night, away, auto. The timer text is
        /// not in this run and comes from 498.
        /// </summary>
        public static string strFHModeDay
        {
            get { return myLanguageList[285].CurrentDisplay; }   //白天模式
        }
        public static string strFHModeNight
        {
            get { return myLanguageList[286].CurrentDisplay; }   //夜间模式
        }
        public static string strFHModeAway
        {
            get { return myLanguageList[287].CurrentDisplay; }   //离家模式
        }


        public static string strFHModeNormal
        {
            get { return myLanguageList[284].CurrentDisplay; }   //普通模式
        }
        public static string strFHModeTimer
        {
            // Entry 498 is shared with strTimer.
            get { return myLanguageList[498].CurrentDisplay; }  //定时
        }
        public static string strFHModeAuto
        {
            get { return myLanguageList[288].CurrentDisplay; } //自动
        }


        /// <summary>
        /// The music modes take 1065 to 1069: single, single repeat, in order, list repeat and
        /// random. Their status texts use the same order at 1692 to 1696.
        /// </summary>
        public static string strMusicModeSingle
        {
            get { return myLanguageList[1065].CurrentDisplay; }  //单曲
        }
        public static string strMusicModeSingleCyle
        {
            get { return myLanguageList[1066].CurrentDisplay; } //单曲循环
        }

        public static string strMusicModeOrder
        {
            get { return myLanguageList[1067].CurrentDisplay; } // 按序
        }
        public static string strMusicModeList
        {
            get { return myLanguageList[1068].CurrentDisplay; }  //列表循环
        }
        public static string strMusicModeRandom
        {
            get { return myLanguageList[1069].CurrentDisplay; } // 随机
        }

        /// <summary>
        ///4种电机转动方式
        /// </summary>
        public static string strUp
        {
            // strUp (1085), strDirectUp (2730) and strUP_Key (2626) each read their own entry, so
            // up arrows on different screens can show different words.
            get { return myLanguageList[1085].CurrentDisplay; }   //向上
        }
        public static string strDown
        {
            get { return myLanguageList[1086].CurrentDisplay; }   //向下

        }
        /// <summary>
        /// 上一首 ["上一首",1618]
        /// </summary>
        public static string strPreSong
        {
            // 1618 to 1621 run previous song, next song, play and stop. The play and stop status
            // texts are separate entries at 1688 and 1689.
            get { return myLanguageList[1618].CurrentDisplay; }

        }
        /// <summary>
        /// 下一首    ["下一首",1619]
        /// </summary>
        public static string strNextSong
        {
            get { return myLanguageList[1619].CurrentDisplay; }

        }
        /// <summary>
        /// 上下摆风
        /// </summary>
        public static string strUpDownSwing
        {
            get { return myLanguageList[1087].CurrentDisplay; }   //上下摆风
        }
        /// <summary>
        /// 左右摆风
        /// </summary>
        public static string strLeftRightSwing
        {
            get { return myLanguageList[1088].CurrentDisplay; }   //左右摆风
        }
        /// <summary>
        /// 停止摆风
        /// </summary>
        public static string strStopSwing
        {
            get { return myLanguageList[1089].CurrentDisplay; }   //停止摆风

        }



        /// <summary>
        ///歌曲名称
        /// </summary>
        public static string strSongName
        {
            // 1685 to 1691 run song name, volume state, song switch state, then play, stop,
            // play/pause and play/pause status.
            get { return myLanguageList[1685].CurrentDisplay; }   //歌曲名称
        }
        public static string strPlayListName
        {
            get { return myLanguageList[1780].CurrentDisplay; }   //播放列表名称
        }
        public static string strMusicSourceSD
        {
            get { return myLanguageList[1094].CurrentDisplay; }   //SD卡

        }
        public static string strMusicSourceAudiIn
        {
            get { return myLanguageList[1095].CurrentDisplay; }   // AudioIn线性输入
        }
        public static string strMusicSourceFTP
        {
            get { return myLanguageList[1096].CurrentDisplay; }   //FTP
        }
        public static string strMusicSourceRadio
        {
            get { return myLanguageList[1097].CurrentDisplay; }   //Radio

        }
        public static string strMusicSourceBlueTooth
        {
            get { return myLanguageList[1098].CurrentDisplay; }   //BlueTooth

        }
        /// <summary>
        ///SD卡选中状态
        /// </summary>
        public static string strMusicSourceSDStatus
        {
            // 1697 is the music source status heading, followed by the per-source selected states
            // at 1698 to 1702 in the same source order as 1094 to 1098.
            get { return myLanguageList[1698].CurrentDisplay; }   //SD卡选中状态
        }
        /// <summary>
        /// AudioIn线性输入
        /// </summary>
        public static string strMusicSourceAudiInStatus
        {
            get { return myLanguageList[1699].CurrentDisplay; }   // AudioIn线性输入
        }
        public static string strMusicSourceFTPStatus
        {
            get { return myLanguageList[1700].CurrentDisplay; }   //FTP选中状态
        }
        /// <summary>
        /// Radio选中状态
        /// </summary>
        public static string strMusicSourceRadioStatus
        {
            get { return myLanguageList[1701].CurrentDisplay; }   //Radio选中状态

        }
        /// <summary>
        /// BlueTooth选中状态
        /// </summary>
        public static string strMusicSourceBlueToothStatus
        {
            get { return myLanguageList[1702].CurrentDisplay; }   //BlueTooth选中状态

        }



        /// <summary>
        /// 窗帘
        /// </summary>
        public static string strTrue
        {
            // 1116 and 1117 hold true then false, the same order as strYes and strNo at 585 and
            // 586.
            get { return myLanguageList[1116].CurrentDisplay; }   //真
        }
        public static string strFalse
        {
            get { return myLanguageList[1117].CurrentDisplay; }   //假
        }
        public static string strCurtainRoller
        {
            get { return myLanguageList[1058].CurrentDisplay; }   //卷帘
        }
        public static string strCurtainTrietex
        {
            get { return myLanguageList[1057].CurrentDisplay; }   //百叶

        }
        public static string strCurtainModule
        {
            get { return myLanguageList[1055].CurrentDisplay; }   //丝杠
        }
        public static string strCurtainShutters
        {
            get { return myLanguageList[1056].CurrentDisplay; }   //布帘
        }
        //Value	中文	    英文
        //132	卷杆100/160/220Ø1.5mm窗纱	Rolling rod 100/160/220 Ø1.5mm curtain
        //134	丝杠卷帘-ZDR-K系列	Shaft rolling screen - ZDR - K series
        //132卷杆型卷帘	Film ball type blinds
        public static string strCurtainDream
        {
            // This curtain kind sits apart at 2050, not beside the other curtain kinds at 1055 to
            // 1058.
            get { return myLanguageList[2050].CurrentDisplay; }   //卷杆型卷帘
        }

        /// <summary>
        /// 防区报警
        /// </summary>
        public static string strAlarm
        {
            // The not-alarmed text (74) comes before the alarmed text (75) in the list, which is
            // the reverse of the declaration order here.
            get { return myLanguageList[75].CurrentDisplay; }   //防区报警
        }
        public static string strNoAlarm
        {
            get { return myLanguageList[74].CurrentDisplay; }   //防区未报警
        }

        /// <summary>
        /// 漏水
        /// </summary>
        public static string strLeak
        {
            // 1150 to 1155 hold three pairs: leak, leakage and occupied. Each pair stores the
            // positive state first and its negation at the next index.
            get { return myLanguageList[1150].CurrentDisplay; }  //漏水
        }
        public static string strNoLeak
        {
            get { return myLanguageList[1151].CurrentDisplay; }  //未漏水
        }
        /// <summary>
        /// 漏电
        /// </summary>
        public static string strLeakage
        {
            get { return myLanguageList[1152].CurrentDisplay; }   //漏电
        }
        public static string strNoLeakage
        {
            get { return myLanguageList[1153].CurrentDisplay; }   //未漏电
        }
        public static string strMan
        {
            get { return myLanguageList[1154].CurrentDisplay; }   //有人
        }
        public static string strNoMan
        {
            get { return myLanguageList[1155].CurrentDisplay; }   //无人
        }
        public static string strClose
        {
            // strClose (3) and strClosed (961) read different entries, so their texts can differ.
            get { return myLanguageList[3].CurrentDisplay; }   //关闭
        }
        public static string strClosed
        {
            get { return myLanguageList[961].CurrentDisplay; }   //关闭
        }
        /// <summary>
        /// strOpened (1156) and strClosed (961) are not adjacent, so an open/closed pair has to be
        /// put together from two distant entries.
        /// </summary>
        public static string strOpened
        {
            get { return myLanguageList[1156].CurrentDisplay; }   //打开
        }
        /// <summary>
        /// 常开
        /// </summary>
        public static string strNormallyOpened
        {
            get { return myLanguageList[1751].CurrentDisplay; }   //常开
        }

        /// <summary>
        /// 手动模式
        /// </summary>
        public static string strManual
        {
            // 1405 to 1414 form one block: energy, indoor temperature, outdoor temperature,
            // manual, smart, the manual and smart statuses at 1410 and 1411, room humidity at
            // 1412, and the two filter texts at 1413 and 1414.
            get { return myLanguageList[1408].CurrentDisplay; }   //手动模式[手动模式,1408]
        }

        /// <summary>
        /// 智能模式
        /// </summary>
        public static string strSmart
        {
            get { return myLanguageList[1409].CurrentDisplay; }   //智能模式
        }





        /// <summary>
        ///  净化机通用的两个值
        /// </summary>
        public static string strPurify
        {
            get { return myLanguageList[2202].CurrentDisplay; }  //净化
        }
        public static string strPurifyStatus
        {
            get { return myLanguageList[2203].CurrentDisplay; }  //净化状态
        }
        /// <summary>
        /// strFreshAir reads 130, far from the purifier block at 2202 to 2204. strFreshAirStatus is
        /// inside that block at 2204.
        /// </summary>
        public static string strFreshAir
        {
            get { return myLanguageList[130].CurrentDisplay; }  //新风
        }
        public static string strFreshAirStatus
        {
            get { return myLanguageList[2204].CurrentDisplay; }  //新风状态
        }

        /// <summary>
        /// ["内循环",1573]
        /// </summary>
        public static string strInternalCycle
        {
            // 1573 and 1574 are adjacent. strEnergySave at 1581 sits just after them.
            get { return myLanguageList[1573].CurrentDisplay; }
        }
        /// <summary>
        /// 恒温    ["恒温",1574]
        /// </summary>
        public static string strConstantTemperature
        {
            get { return myLanguageList[1574].CurrentDisplay; }
        }


        public static string strTimer
        {
            // Same entry as strFHModeTimer (498).
            get { return myLanguageList[498].CurrentDisplay; }  //定时
        }

        /// <summary>
        /// strHumidity (845) is the generic humidity text and is separate from strRoomHumidity and
        /// strIndoorHumidity, which share 1412.
        /// </summary>
        public static string strHumidity
        {
            get { return myLanguageList[845].CurrentDisplay; }  //湿度
        }


        /// <summary>
        /// 2382 and 2383 are adjacent, auxiliary heat status then dew temperature. strDewPointTemp
        /// (1904) is a different dew-point text.
        /// </summary>
        public static string strAuxiliaryHeatStatus
        {
            get { return myLanguageList[2382].CurrentDisplay; }  //辅热状态
        }

        public static string strDewingTemperature
        {
            get { return myLanguageList[2383].CurrentDisplay; }  //结露温度
        }
        public static string strRoomHumidity
        {
            // Entry 1412 is shared with strIndoorHumidity, so editing it changes both labels.
            get { return myLanguageList[1412].CurrentDisplay; }   //室内湿度
        }
        /// <summary>
        /// 2192 to 2195 run day, month and total consumption, then electricity. The green-home
        /// consumption labels at 2902 to 2904 are separate texts.
        /// </summary>
        public static string strDay_Power_consumption
        {
            get { return myLanguageList[2192].CurrentDisplay; }  //用电
        }
        public static string strMonth_Power_consumption
        {
            get { return myLanguageList[2193].CurrentDisplay; }  //月用电
        }
        public static string strTotal_Power_consumption
        {
            get { return myLanguageList[2194].CurrentDisplay; }  //总用电
        }
        public static string strPower_electricity
        {
            get { return myLanguageList[2195].CurrentDisplay; }  //电量
        }


        //感应系统--无人传感器的图标类型  
        public static string strHumiditySensor
        {
            // 1185 to 1189 mix sensor names and alarm texts: CO2 1185, gas 1186 (Sensor_Gas),
            // humidity 1187 (also Sensor_Humidity), light 1188 (Sensor_Light) and PM2.5 1189.
            get { return myLanguageList[1187].CurrentDisplay; }        //湿度感应器
        }
        public static string strCO2Sensor
        {
            get { return myLanguageList[1185].CurrentDisplay; }        //CO2感应器
        }
        public static string strPM25Sensor
        {
            get { return myLanguageList[1189].CurrentDisplay; }        //PM2.5感应器
        }
        public static string strPM10Sensor
        {
            get { return myLanguageList[2283].CurrentDisplay; }        //PM10感应器
        }
        /// <summary>
        /// Entry 274 comes right after the AC texts at 265 to 273. It is read both here and by
        /// Sensor_Temperature.
        /// </summary>
        public static string strTemSensor
        {
            get { return myLanguageList[274].CurrentDisplay; }        //温度感应器
        }
        /// <summary>
        /// 1392 is read here and by Sensor_TVOC. Nearby positions 1388, 1395 to 1397, 1402 and 1404
        /// hold the other sensor and alarm texts used in this class.
        /// </summary>
        public static string strTVOCSensor
        {
            get { return myLanguageList[1392].CurrentDisplay; }        //TVOC感应器
        }
        public static string strLuxSensor
        {
            get { return myLanguageList[1402].CurrentDisplay; }        //照度感应器
        }


        //感应系统--电能表
        public static string strIndoorTemp
        {
            get { return myLanguageList[1406].CurrentDisplay; }   //室内温度
        }
        public static string strOutdoorTemp
        {
            get { return myLanguageList[1407].CurrentDisplay; }   //室外温度
        }
        public static string strEnergy
        {
            get { return myLanguageList[1405].CurrentDisplay; }   //电能
        }
        /// <summary>
        /// Same entry as strRoomHumidity (1412).
        /// </summary>
        public static string strIndoorHumidity
        {
            get { return myLanguageList[1412].CurrentDisplay; }   //室内湿度
        }


        //净化机通用 
        //新风里面都有显示
        public static string strFilterRemain
        {
            get { return myLanguageList[1413].CurrentDisplay; }   //过滤器剩余时间
        }
        public static string strFilterTimeout
        {
            get { return myLanguageList[1414].CurrentDisplay; }   //过滤器是否超时
        }


        //区域设置--地暖
        public static string strTempRangLow
        {
            // strTempRangLow/High (1450, 1451) and strTempLower/Upper (3121, 3120) are two
            // independent pairs of range texts. The low bound comes first in this pair but second
            // in the other.
            get { return myLanguageList[1450].CurrentDisplay; }   //温度值最低
        }
        public static string strTempRangHigh
        {
            get { return myLanguageList[1451].CurrentDisplay; }   //温度值最高
        }


        #region
        /// <summary>
        /// 感应设备的通用状态
        /// </summary>

        public static string Sensor_Temperature  //温度告警
        {
            // Reuses strTemSensor's entry 274, so the alarm label and the sensor name share one
            // text.
            get { return myLanguageList[274].CurrentDisplay; }   //温度感应器
        }
        public static string Sensor_DoorWindow//门磁告警
        {
            get { return myLanguageList[1148].CurrentDisplay; }   //门磁告警
        }
        public static string Sensor_Gas//气感告警
        {
            get { return myLanguageList[1186].CurrentDisplay; }   //气感告警
        }
        public static string Sensor_Humidity//湿度告警
        {
            // Reuses strHumiditySensor's entry 1187.
            get { return myLanguageList[1187].CurrentDisplay; }   //湿度告警
        }

        public static string Sensor_Light//光感告警
        {
            get { return myLanguageList[1188].CurrentDisplay; }   //光感告警
        }

        /// <summary>
        /// Sensor_PIR reads 690, and Sensor_Human reads 2523. Neither sits with the other alarm
        /// texts.
        /// </summary>
        public static string Sensor_PIR//动感告警
        {
            get { return myLanguageList[690].CurrentDisplay; }   //动感告警
        }
        public static string Sensor_Human//人体
        {
            get { return myLanguageList[2523].CurrentDisplay; }   //人体
        }
        /// <summary>
        /// Smoke, water and door/window alarms take 1146, 1147 and 1148. Their declaration order
        /// here differs from their order in the list.
        /// </summary>
        public static string Sensor_Smoke//烟感告警
        {
            get { return myLanguageList[1146].CurrentDisplay; }   //烟感告警
        }
        public static string Sensor_TVOC//TVOC告警
        {
            // Reuses strTVOCSensor's entry 1392.
            get { return myLanguageList[1392].CurrentDisplay; }   //TVOC告警
        }
        /// <summary>
        /// The formaldehyde alarm status is at 2830, apart from every other alarm text read here.
        /// </summary>
        public static string Sensor_HCHO//HCHO甲醛告警状态
        {
            get { return myLanguageList[2830].CurrentDisplay; }   //甲醛告警状态
        }
        public static string Sensor_Ultrasonic//超声波告警
        {
            get { return myLanguageList[1397].CurrentDisplay; }   //超声波告警
        }
        public static string Sensor_Water//有水告警
        {
            get { return myLanguageList[1147].CurrentDisplay; }   //有水告警
        }
        public static string Sensor_Drycontact//干接点告警
        {
            get { return myLanguageList[1500].CurrentDisplay; }   //干接点告警
        }
        public static string Sensor_Movement//运动告警
        {
            get { return myLanguageList[1455].CurrentDisplay; }   //运动告警
        }
        /// <summary>
        /// 1395 to 1397 run the flash, beam and ultrasonic alarms. Sensor_Millimeter (1388) and
        /// Sensor_Help (1404) sit on either side.
        /// </summary>
        public static string Sensor_Shanlan//闪烂告警
        {
            get { return myLanguageList[1395].CurrentDisplay; }   //闪烂告警
        }
        public static string Sensor_Duishe//对射告警
        {
            get { return myLanguageList[1396].CurrentDisplay; }   //对射告警
        }
        public static string Sensor_Help//求助告警
        {
            get { return myLanguageList[1404].CurrentDisplay; }   //求助告警
        }
        public static string Sensor_Millimeter//毫米波告警
        {
            get { return myLanguageList[1388].CurrentDisplay; }   //毫米波告警
        }
        #endregion


        #region//电能表/电能开关


        /// <summary>
        /// The meter readings take 1770 to 1772 (active power, current, voltage) and 1777 to 1778
        /// (power, total electricity). strPower and strActivePower are separate texts.
        /// </summary>
        public static string strPower
        {
            get { return myLanguageList[1777].CurrentDisplay; }   //功率
        }
        public static string strActivePower
        {
            get { return myLanguageList[1770].CurrentDisplay; }   //有功率
        }
        public static string strElectric
        {
            get { return myLanguageList[1771].CurrentDisplay; }   //电流
        }
        public static string strVoltage
        {
            get { return myLanguageList[1772].CurrentDisplay; }   //电压
        }
        /// <summary>
        /// strTemperatue (199) is the plain temperature text and differs from strTemSensor (274)
        /// and Sensor_Temperature.
        /// </summary>
        public static string strTemperatue
        {
            get { return myLanguageList[199].CurrentDisplay; }   //温度
        }
        //Electricity	010	电量	electricity	电量	electricity
        public static string strElectricity
        {
            get { return myLanguageList[2573].CurrentDisplay; }   //电量
        }
        public static string strTotalElectricity
        {
            get { return myLanguageList[1778].CurrentDisplay; }   //总电量
        }
        //过流值	137	Overcurrent_Value	value	过电流	value
        //过压值	038	Overvoltage_Value	value	过压值	overvoltage_value
        //过温值	137	overtemperature_value	value	过温值	overtemperature_value
        public static string strOvercurrent_Value
        {
            get { return myLanguageList[2574].CurrentDisplay; }   //过流值
        }
        public static string strOvertemperature_Value
        {
            get { return myLanguageList[2575].CurrentDisplay; }   //过温值
        }

        #endregion



        #region//室内机湿度
        /// <summary>
        /// 露点温度
        /// </summary>
        public static string strDewPointTemp
        {
            // 1904 to 1914 run without gaps: dew point, surface humidity, 1906, the two
            // compensation texts at 1907 and 1908, then relay outputs 1 to 6 at 1909 to 1914.
            get { return myLanguageList[1904].CurrentDisplay; }   // 露点温度
        }
        /// <summary>
        /// 表面湿度
        /// </summary>
        public static string strSurfaceHumidity
        {
            get { return myLanguageList[1905].CurrentDisplay; }   // 表面湿度
        }
        /// <summary>
        /// 室内温度补偿
        /// </summary>
        public static string strRoomTempCompensatio
        {
            get { return myLanguageList[1907].CurrentDisplay; }   //室内温度补偿
        }
        /// <summary>
        /// 表面温度补偿
        /// </summary>
        public static string strSurfaceTempCompensation
        {
            get { return myLanguageList[1908].CurrentDisplay; }   //表面温度补偿
        }
        /// <summary>
        /// 预检露点温度?  strIndoorHumidityCompensation  strDewPointTemp
        /// </summary>
        public static string strIndoorHumidityCompensation
        {
            // Declared after 1908 but reads 1906, which lies between strSurfaceHumidity (1905) and
            // strRoomTempCompensatio (1907).
            get { return myLanguageList[1906].CurrentDisplay; }    //预检露点温度
        }
        #endregion


        #region//室内机

        /// <summary>
        /// 节能
        /// </summary>
        public static string strEnergySave
        {
            get { return myLanguageList[1581].CurrentDisplay; }   //节能
        }
        /// <summary>
        /// 速热
        /// </summary>
        public static string strRapid_Heating
        {
            // 2920 comes just after the storage charge/discharge text at 2919. strControl and
            // strFeedback follow at 2928 and 2929.
            get { return myLanguageList[2920].CurrentDisplay; }   //速热
        }
        /// <summary>
        /// 输出1
        /// </summary>
        public static string strACAlarmItem1
        {
            // Relay output 1 is declared here, and outputs 2 to 6 are declared after the alarm and
            // trip texts, but all six read consecutive positions 1909 to 1914.
            get { return myLanguageList[1909].CurrentDisplay; }   //  继电器输出1
        }

        //Overcurrent_alarm	011	过流报警	overcurrent_alarm	过流报警	overcurrent_alarm
        //Overvoltage_alarm	017	过压报警	overvoltage_alarm	过压报警	overvoltage_alarm
        //Low_Voltage_alarm	018	低压报警	low_voltage_alarm	欠压报警	low_voltage_alarm
        //缺压报警 ：	007
        //温度过高报警	007
        //漏电报警	007


        //Overcurrent_alarm	值   	过流报警
        public static string strOvercurrent_alarm
        {
            // 2011, 2013 and 2014 are read here. 2012 lies between them, and no property in this
            // class reads it.
            get { return myLanguageList[2011].CurrentDisplay; }   //过流报警
        }
        //Overvoltage_alarm	017	过压报警	overvoltage_alarm	过压报警	overvoltage_alarm	
        public static string strOvervoltage_alarm
        {
            get { return myLanguageList[2013].CurrentDisplay; }   //过压报警
        }

        //Low_Voltage_alarm	018	低压报警	low_voltage_alarm	欠压报警	low_voltage_alarm	
        public static string strLow_Voltage_alarm
        {
            get { return myLanguageList[2014].CurrentDisplay; }   //欠压报警
        }
        //缺压报警 ：	007
        public static string strUnder_Voltage_Alarm
        {
            // 2547 stands apart. 2551 to 2557 run over-temperature alarm, leakage alarm, then
            // trips for over-voltage, under-voltage, over-current, over-temperature and leakage.
            get { return myLanguageList[2547].CurrentDisplay; }   //缺压报警
        }

        //温度过高报警	007
        public static string strOver_Temperature_Alarm
        {
            get { return myLanguageList[2551].CurrentDisplay; }   //温度过高报警
        }
        //漏电报警	007
        public static string strLeakage_Alarm
        {
            get { return myLanguageList[2552].CurrentDisplay; }   //漏电报警
        }

        //过压跳闸	Overvoltage_trip
        public static string strOvervoltage_trip
        {
            get { return myLanguageList[2553].CurrentDisplay; }   //过压跳闸
        }
        //欠压跳闸	Undervoltage_trip
        public static string strUndervoltage_trip
        {
            get { return myLanguageList[2554].CurrentDisplay; }   //欠压跳闸
        }
        //过流跳闸	Overcurrent_trip
        public static string strOvercurrent_trip
        {
            get { return myLanguageList[2555].CurrentDisplay; }   //过流跳闸
        }
        //过温跳闸	Over_temperature_trip
        public static string strOver_temperature_trip
        {
            get { return myLanguageList[2556].CurrentDisplay; }   //过温跳闸
        }
        //漏电跳闸	Leakage_tripping
        public static string strLeakage_tripping
        {
            get { return myLanguageList[2557].CurrentDisplay; }   //漏电跳闸
        }

        /// <summary>
        /// 输出2
        /// </summary>
        public static string strACAlarmItem2
        {
            get { return myLanguageList[1910].CurrentDisplay; }   //  继电器输出2
        }
        /// <summary>
        ///输出3  
        /// </summary>
        public static string strACAlarmItem3
        {
            get { return myLanguageList[1911].CurrentDisplay; }   //  继电器输出3
        }
        /// <summary>
        /// 输出4
        /// </summary>
        public static string strACAlarmItem4
        {
            get { return myLanguageList[1912].CurrentDisplay; }   //  继电器输出4
        }
        /// <summary>
        ///输出5  
        /// </summary>
        public static string strACAlarmItem5
        {
            get { return myLanguageList[1913].CurrentDisplay; }   //  继电器输出5
        }
        /// <summary>
        ///输出6  
        /// </summary>
        public static string strACAlarmItem6
        {
            get { return myLanguageList[1914].CurrentDisplay; }   //  继电器输出6
        }
        #endregion



        /// <summary>
        /// 1954 to 1956 run initial concentration, final concentration and concentration colour.
        /// </summary>
        public static string strInitialConcentration
        {
            get { return myLanguageList[1954].CurrentDisplay; }   //初级浓度
        }
        public static string strEndConcentration
        {
            get { return myLanguageList[1955].CurrentDisplay; }   //终极浓度
        }
        public static string strColorOfConcentration
        {
            get { return myLanguageList[1956].CurrentDisplay; }   //浓度的颜色
        }
        /// <summary>
        /// 1990 to 1992 run lock state, battery percentage and battery state.
        /// </summary>
        public static string strDoorLockStatus
        {
            get { return myLanguageList[1990].CurrentDisplay; }   //锁开关状态
        }
        public static string strBatteryPercent
        {
            get { return myLanguageList[1991].CurrentDisplay; }   //电池电量百分比
        }
        public static string strBatteryStatus
        {
            get { return myLanguageList[1992].CurrentDisplay; }   //电池电量状态
        }

        public static string strCacValue
        {
            get { return myLanguageList[2056].CurrentDisplay; }   //cac的值
        }
        public static string strFHValue
        {
            get { return myLanguageList[2057].CurrentDisplay; }   //fh值
        }

        /// <summary>
        /// The three key-event texts read 472, 351 and 355, which are not in index order. The key
        /// event headings themselves are at 2588 and 2589.
        /// </summary>
        public static string strClick
        {
            get { return myLanguageList[472].CurrentDisplay; }   //按键事件-单击    ["单击",472]
        }
        public static string strDoubleClic
        {
            get { return myLanguageList[351].CurrentDisplay; }   //按键事件-双击    ["双击",351]
        }
        public static string strLongPress
        {
            get { return myLanguageList[355].CurrentDisplay; }   //按键事件-长按    ["长按",355]
        }



        /// <summary>
        /// 储能控制器
        /// 工作模式：自发自用 0 ,削峰填谷 1,  电池优先2  ,  待机3 , 
        /// 初始化 4 ,市电孤岛5, 市电并网 6 ,  脱间8 , 
        /// 故障9, 调试10,  切负载11, 强制充电12, 
        /// 离并网独立启动13, 数字信号处理器烧录14 , 单片机烧录15,错误 16 
        /// </summary>
        public static string strSelfUse
        {
            // The 0 to 16 mode codes in the summary are not used by these getters, because each
            // property reads one fixed position. Standby reads 227 outside the 2140 block, and
            // grid disconnection reads 2156 after strError (2155).
            get { return myLanguageList[2140].CurrentDisplay; }   //自发自用
        }
        public static string strPeakCuttingAndValleyFilling
        {
            get { return myLanguageList[2141].CurrentDisplay; }   //削峰填谷
        }
        public static string strBatteryPriority
        {
            get { return myLanguageList[2142].CurrentDisplay; }   //电池优先
        }
        public static string strStandby
        {
            get { return myLanguageList[227].CurrentDisplay; }   //待机
        }
        public static string strInitialization
        {
            get { return myLanguageList[2143].CurrentDisplay; }   //初始化
        }
        public static string strHybrid_grid
        {
            get { return myLanguageList[2144].CurrentDisplay; }   //市电孤岛
        }
        public static string strOff_grid
        {
            get { return myLanguageList[2145].CurrentDisplay; }   //市电并网
        }
        public static string strGrid_connection
        {
            get { return myLanguageList[2156].CurrentDisplay; }   //脱网
        }
        /// <summary>
        /// 2146 to 2148 are mains charging, PV charging and mains bypass. They are declared after
        /// strGrid_connection but sit before it in the list.
        /// </summary>
        public static string strMains_charging
        {
            get { return myLanguageList[2146].CurrentDisplay; }   //市电充电
        }
        public static string strPV_charging
        {
            get { return myLanguageList[2147].CurrentDisplay; }   //PV充电
        }
        public static string strMains_bypass
        {
            get { return myLanguageList[2148].CurrentDisplay; }   //市电旁路
        }
        public static string strFault
        {
            get { return myLanguageList[2149].CurrentDisplay; }   //故障
        }
        public static string strDebugging
        {
            get { return myLanguageList[2150].CurrentDisplay; }   //调试
        }
        public static string strForced_charging
        {
            get { return myLanguageList[2151].CurrentDisplay; }   //强制充电
        }
        public static string strOff_Grid_Separate_Startup
        {
            get { return myLanguageList[2152].CurrentDisplay; }   //离并网独立启动
        }
        public static string strDSP_burning
        {
            get { return myLanguageList[2153].CurrentDisplay; }   //数字信号处理器烧录
        }
        public static string strMCU_burning
        {
            get { return myLanguageList[2154].CurrentDisplay; }   //单片机烧录
        }
        public static string strError
        {
            get { return myLanguageList[2155].CurrentDisplay; }   //错误
        }





        /// <summary>
        /// windows通用错误码
        /// </summary>
        public static string strErrorCode
        {
            // 1317 is independent of strError (2155), so the error-code heading and the storage
            // error state can be worded differently.
            get { return myLanguageList[1317].CurrentDisplay; }   //错误码
        }
        /// <summary>
        /// 场景模式
        /// </summary>
        public static string strAtHome
        {
            // 2188 to 2190 run at home, leaving home and sleep.
            get { return myLanguageList[2188].CurrentDisplay; }   //在家
        }
        public static string strLeaveHome
        {
            get { return myLanguageList[2189].CurrentDisplay; }   //离家
        }
        public static string strSleep
        {
            get { return myLanguageList[2190].CurrentDisplay; }   //睡眠
        }
        /// <summary>
        /// 场景
        /// </summary>
        public static string strScene
        {
            get { return myLanguageList[229].CurrentDisplay; }   //场景
        }
        public static string strSceneStatus
        {
            // Reads the same entry (229) as strScene, so both labels always show identical text.
            get { return myLanguageList[229].CurrentDisplay; }   //场景状态
        }
        /// <summary>
        /// 开关
        /// </summary>
        public static string strOnOff
        {
            // strOnOff (1341) and strOnOffStatus (1342) are adjacent, and each is separate from
            // strONOFF (1050).
            get { return myLanguageList[1341].CurrentDisplay; }   //开关
        }
        public static string strOnOffStatus
        {
            get { return myLanguageList[1342].CurrentDisplay; }   //开关状态
        }

        /// <summary>
        /// 开状态
        /// </summary>
        public static string strOnStatus
        {
            get { return myLanguageList[993].CurrentDisplay; }   //开
        }
        public static string strOffStatus
        {
            get { return myLanguageList[994].CurrentDisplay; }   //关
        }


        /// <summary>
        /// 停止
        /// </summary>
        public static string strCurtainStop
        {
            get { return myLanguageList[1380].CurrentDisplay; }   //停止
        }
        /// <summary>
        /// 1358 to 1381 hold the status texts without gaps: stop, percent, mode, the five AC modes,
        /// four fan states, four swing states, temperature up/down, five floor-heating states,
        /// curtain stop at 1380 and fan speed at 1381.
        /// </summary>
        public static string strStopStatus
        {
            get { return myLanguageList[1358].CurrentDisplay; }   //停止状态
        }


        /// <summary>
        /// 亮度
        /// </summary>
        public static string strBrightnessStatus
        {
            // The status texts take every other position from 1342 to 1348. Then R, G and B
            // alternate value and status from 1349 to 1354.
            get { return myLanguageList[1344].CurrentDisplay; }   //亮度状态
        }
        public static string strCTTStauts
        {
            get { return myLanguageList[1346].CurrentDisplay; }   //色温状态
        }
        public static string strRGBStatus
        {
            get { return myLanguageList[1348].CurrentDisplay; }   //RGB状态
        }
        public static string strRGB_R
        {
            get { return myLanguageList[1349].CurrentDisplay ; }   //RGB_R
        }
        public static string strRGB_RStatus
        {
            get { return myLanguageList[1350].CurrentDisplay; }   //RGB_R状态
        }
        public static string strRGB_G
        {
            get { return myLanguageList[1351].CurrentDisplay; }   //RGB_G
        }
        public static string strRGB_GStatus
        {
            get { return myLanguageList[1352].CurrentDisplay; }   //RGB_G状态
        }
        public static string strRGB_B
        {
            get { return myLanguageList[1353].CurrentDisplay; }   //RGB_B
        }
        public static string strRGB_BStatus
        {
            get { return myLanguageList[1354].CurrentDisplay; }   //RGB_B状态
        }


        /// <summary>
        /// 百分比
        /// </summary>
        public static string strPercentStatus
        {
            get { return myLanguageList[1359].CurrentDisplay; }   //百分比状态
        }

        /// <summary>
        /// 模式
        /// </summary>
        public static string strModeStatus
        {
            get { return myLanguageList[1360].CurrentDisplay; }   //模式状态
        }
        /// <summary>
        /// The AC mode statuses run cool 1361, heat 1362, auto 1363, fan 1364, dry 1365. Auto and
        /// fan are swapped compared with the mode texts at 271 and 272, so matching them by offset
        /// gives the wrong label.
        /// </summary>
        public static string strCoolStatus
        {
            get { return myLanguageList[1361].CurrentDisplay; }   //制冷状态
        }
        public static string strHeatStatus
        {
            get { return myLanguageList[1362].CurrentDisplay; }   //制热状态
        }
        public static string strAutoStatus
        {
            get { return myLanguageList[1363].CurrentDisplay; }   //自动状态
        }
        public static string strFanStatus
        {
            get { return myLanguageList[1364].CurrentDisplay; }   //送风状态
        }
        public static string strDryStatus
        {
            get { return myLanguageList[1365].CurrentDisplay; }   //除湿状态
        }



        /// <summary>
        /// 风速
        /// </summary>
        public static string strFanSpeedStatus
        {
            get { return myLanguageList[1381].CurrentDisplay; }   //风速状态

        }
        /// <summary>
        /// Fan statuses run auto, high, medium, low at 1366 to 1369, the same order as the fan
        /// texts at 265 to 268.
        /// </summary>
        public static string strFanAutoStatus
        {
            get { return myLanguageList[1366].CurrentDisplay; }   //自动状态

        }
        public static string strFanHighStatus
        {
            get { return myLanguageList[1367].CurrentDisplay; }   //高速状态
        }
        public static string strFanMediumStatus
        {
            get { return myLanguageList[1368].CurrentDisplay; }   //中速状态
        }
        public static string strFanLowStatus
        {
            get { return myLanguageList[1369].CurrentDisplay; }   //低速状态
        }



        /// <summary>
        /// 风速减
        /// </summary>
        public static string strFanLower
        {
            // 1815 to 1818 run fan down, fan up, fan down status, fan up status. The declarations
            // here interleave them in a different order.
            get { return myLanguageList[1815].CurrentDisplay; }   //风速减
        }

        public static string strFanLowerStatus
        {
            get { return myLanguageList[1817].CurrentDisplay; }   //风速减的状态
        }
        /// <summary>
        /// 风速加
        /// </summary>
        public static string strFanHigher
        {
            get { return myLanguageList[1816].CurrentDisplay; }   //风速加
        }
        /// <summary>
        /// 2693 to 2695 hold the generic high, medium and low texts, separate from the fan-specific
        /// ones.
        /// </summary>
        public static string strHigh
        {
            get { return myLanguageList[2693].CurrentDisplay; }   //高
        }
        public static string strMedium
        {
            get { return myLanguageList[2694].CurrentDisplay; }   //中
        }
        public static string strLow
        {
            get { return myLanguageList[2695].CurrentDisplay; }   //低
        }
        public static string strFanHigherStatus
        {
            get { return myLanguageList[1818].CurrentDisplay; }   //风速加的状态
        }





        /// <summary>
        /// 摆风
        /// </summary>
        public static string strSwingStatus
        {
            // The swing statuses at 1370 to 1373 follow the same order as the swing texts at 1084
            // and 1087 to 1089.
            get { return myLanguageList[1370].CurrentDisplay; }   //摆风状态
        }
        public static string strUpDownSwingStatus
        {
            get { return myLanguageList[1371].CurrentDisplay; }   //上下摆风状态
        }
        public static string strLeftRightSwingStatus
        {
            get { return myLanguageList[1372].CurrentDisplay; }   //左右摆风状态
        }
        public static string strStopSwingStatus
        {
            get { return myLanguageList[1373].CurrentDisplay; }   //停止摆风状态
        }



        public static string strTempUpDownStatus
        {
            get { return myLanguageList[1374].CurrentDisplay; }   //温度增减状态
        }
        public static string strUpStatus
        {
            // Same entry as strUp (1085), so the status label and the command label cannot differ.
            get { return myLanguageList[1085].CurrentDisplay; }   //上状态
        }
        public static string strDownStatus
        {
            // Same entry as strDown (1086).
            get { return myLanguageList[1086].CurrentDisplay; }   //下状态
        }





        /// <summary>
        /// 温控模式更改
        /// </summary>
        public static string strNormalStatus
        {
            // 1375 to 1379 run normal, day, night, away and timer. The first four follow the floor
            // heating mode order at 284 to 287.
            get { return myLanguageList[1375].CurrentDisplay; }   //强制普通状态
        }
        public static string strDayStatus
        {
            get { return myLanguageList[1376].CurrentDisplay; }   //强制白天状态
        }
        public static string strNightStatus
        {
            get { return myLanguageList[1377].CurrentDisplay; }   //强制夜间状态
        }
        public static string strAwayStatus
        {
            get { return myLanguageList[1378].CurrentDisplay; }   //强制离家状态
        }
        public static string strTimerStatus
        {
            get { return myLanguageList[1379].CurrentDisplay; }   //定时状态
        }
        /// <summary>
        /// 净化机的手动模式和智能模式
        /// </summary>
        public static string strManualStatus
        {
            // 1410 and 1411 follow strManual and strSmart at 1408 and 1409.
            get { return myLanguageList[1410].CurrentDisplay; }   // 手动模式状态
        }
        public static string strSmartStatus
        {
            get { return myLanguageList[1411].CurrentDisplay; }   // 智能模式状态
        }



        /// <summary>
        /// 音乐
        /// </summary>
        public static string strMusicSourceStatus
        {
            get { return myLanguageList[1697].CurrentDisplay; }   //音乐源状态
        }



        /// <summary>
        /// 背景音增减状态
        /// </summary>
        public static string strVolUpDown
        {
            // Entry 1686 is the volume state, separate from the four volume-change texts elsewhere
            // in this class.
            get { return myLanguageList[1686].CurrentDisplay; }   //音量状态
        }
        /// <summary>
        /// 音量增减    ["音量增减",1779]
        /// </summary>
        public static string strVolLevelUpDown
        {
            // Same entry as strVolumeLevelUpDown (1779).
            get { return myLanguageList[1779].CurrentDisplay; }  
        }
        public static string strSongUpDown
        {
            get { return myLanguageList[1687].CurrentDisplay; }   //切歌状态
        }
        /// <summary>
        /// strPlay (1620) and strStop (1621) differ from strPlayStatus (1688) and strStopStaus
        /// (1689), and also from strStopStatus (1358) and strCurtainStop (1380).
        /// </summary>
        public static string strPlay
        {
            get { return myLanguageList[1620].CurrentDisplay; }   //播放状态
        }
        public static string strStop
        {
            get { return myLanguageList[1621].CurrentDisplay; }   //停止状态
        }
        public static string strPlayStatus
        {
            get { return myLanguageList[1688].CurrentDisplay; }   //播放状态
        }
        public static string strStopStaus
        {
            get { return myLanguageList[1689].CurrentDisplay; }   //停止状态
        }
        public static string strPlayPause
        {
            get { return myLanguageList[1690].CurrentDisplay; }   //播放暂停状态
        }
        public static string strPlayPauseStaus
        {
            get { return myLanguageList[1691].CurrentDisplay; }   //播放暂停状态
        }



        /// <summary>
        /// 音乐播放模式
        /// </summary>
        public static string strMusicModeListCycle
        {
            // Same entry as strMusicModeList (1068).
            get { return myLanguageList[1068].CurrentDisplay; }   //列表循环
        }
        /// <summary>
        /// 1692 to 1696 use the same mode order as 1065 to 1069, so the offset between a mode text
        /// and its status text is always 627.
        /// </summary>
        public static string strMusicModeSingleStatus
        {
            get { return myLanguageList[1692].CurrentDisplay; }   //单曲状态
        }
        public static string strMusicModeSingleCyleStatus
        {
            get { return myLanguageList[1693].CurrentDisplay; }   //单曲循环状态
        }
        public static string strMusicModeOrderStatus
        {
            get { return myLanguageList[1694].CurrentDisplay; }   //按序状态
        }
        public static string strMusicModeListCycleStatus
        {
            get { return myLanguageList[1695].CurrentDisplay; }   //列表循环状态
        }
        public static string strMusicModeRandomStatus
        {
            get { return myLanguageList[1696].CurrentDisplay; }   //随机状态
        }
        #region//设备锁
        /// <summary>
        /// 锁定解锁  strLock
        /// </summary>
        public static string strLockUnlock
        {
            get { return myLanguageList[1497].CurrentDisplay; }   //锁定解锁
        }
        /// <summary>
        /// 静音
        /// </summary>
        public static string strMute
        {
            get { return myLanguageList[1788].CurrentDisplay; }   //静音
        }
        /// <summary>
        /// 控制
        /// </summary>
        public static string strControl
        {
            // 2928 and 2929 are adjacent, control then feedback. strOperate reads 1947.
            get { return myLanguageList[2928].CurrentDisplay; }   //控制
        }
        /// <summary>
        /// 反馈
        /// </summary>
        public static string strFeedback
        {
            get { return myLanguageList[2929].CurrentDisplay; }   //反馈
        }
        /// <summary>
        /// 操作
        /// </summary>
        public static string strOperate
        {
            get { return myLanguageList[1947].CurrentDisplay; }   //操作
        }

        public static string strLockUnlockStatus
        {
            get { return myLanguageList[1824].CurrentDisplay; }   //锁定解锁状态
        }
        public static string strLockLockAllStatus
        {
            get { return myLanguageList[1823].CurrentDisplay; }   //全部锁定状态
        }
        public static string strLockLockExceptSwitchStatus
        {
            get { return myLanguageList[1822].CurrentDisplay; }   //需要时锁定状态
        }

        #endregion


        #region//场所控制器新增的界面显示的内容
        //多媒体音视频的功能
        //输出方向调节和调光器灯一样
        /// <summary>
        /// 多媒体-↑
        /// </summary>
        public static string strUP_Key
        {
            // The arrow keys, OK and menu take 2626 to 2631 in that order. strBack reads 2161
            // outside this run.
            get { return myLanguageList[2626].CurrentDisplay; }   //↑
        }

        /// <summary>
        /// 多媒体-↓
        /// </summary>
        public static string strDown_Key
        {
            get { return myLanguageList[2627].CurrentDisplay; }   //↓
        }

        /// <summary>
        /// 多媒体-←
        /// </summary>
        public static string strLeft_Key
        {
            get { return myLanguageList[2628].CurrentDisplay; }   //←
        }
        /// <summary>
        /// 多媒体-→
        /// </summary>
        public static string strRight_Key
        {
            get { return myLanguageList[2629].CurrentDisplay; }   //→
        }
        /// <summary>
        /// 多媒体-OK
        /// </summary>
        public static string strOK_Key
        {
            get { return myLanguageList[2630].CurrentDisplay; }   //OK
        }
        /// <summary>
        /// 多媒体-M
        /// </summary>
        public static string strMenu
        {
            get { return myLanguageList[2631].CurrentDisplay; }   //M
        }
        /// <summary>
        /// 多媒体-R
        /// </summary>
        public static string strBack
        {
            get { return myLanguageList[2161].CurrentDisplay; }   //R
        }
        //输出值固定为1
        /// <summary>
        /// 多媒体-快进快退
        /// </summary>
        public static string strFast_Forward_Rewind
        {
            // 2633 and 2634 follow the arrow block. strSwitch_Origina_Backup (2635) ends it.
            get { return myLanguageList[2633].CurrentDisplay; }   //快进快退
        }
        /// <summary>
        /// 多媒体-话筒音量
        /// </summary>
        public static string strMicrophone_Volume_UpDown
        {
            get { return myLanguageList[2634].CurrentDisplay; }   //话筒音量
        }
        /// <summary>
        /// 主页
        /// </summary>
        public static string strMain_Page
        {
            // Entry 308 is separate from strHomePage (2594).
            get { return myLanguageList[308].CurrentDisplay; }   //主页
        }

        //时长改为延时	473	时长	Duration	时长	duration
        public static string strDuration
        {
            // This reads 2528, while the note above names 473, which is strDelay's entry. The two
            // properties stay independent.
            get { return myLanguageList[2528].CurrentDisplay; }   //时长
        }

        /// <summary>
        /// 2685 to 2692 run sensitivity, posture reporting, light level screen, indicator light,
        /// lab mode, anti-pet mode, angle offset and signal strength. strLux reads 1827 outside
        /// that run.
        /// </summary>
        public static string strSensitivity
        {
            get { return myLanguageList[2685].CurrentDisplay; }   //灵敏度
        }

        public static string strPosture_reporting
        {
            get { return myLanguageList[2686].CurrentDisplay; }   //体姿上报
        }
        public static string strLux
        {
            get { return myLanguageList[1827].CurrentDisplay; }   //光感
        }
        public static string strLux_Level
        {
            get { return myLanguageList[2687].CurrentDisplay; }   //光感画面
        }
        public static string strDetection_indicator_light
        {
            get { return myLanguageList[2688].CurrentDisplay; }   //技术监测指示灯
        }
        public static string strLaboratory_Mode
        {
            get { return myLanguageList[2689].CurrentDisplay; }   //实验室模式
        }
        public static string strAnti_pet_mode
        {
            get { return myLanguageList[2690].CurrentDisplay; }   //防宠物模式
        }
        public static string strAngle_offset
        {
            get { return myLanguageList[2691].CurrentDisplay; }   //角度偏移
        }
        public static string strSignal_strength
        {
            get { return myLanguageList[2692].CurrentDisplay; }   //信号强度
        }
        //strName
        /// <summary>
        /// 名字    ["名称",2584]
        /// </summary>
        public static string strName { get { return myLanguageList[2584].CurrentDisplay; } }
        /// <summary>
        /// 黑暗    ["黑暗",2696]
        /// </summary>
        public static string strDarkness
        {
            // 2696 to 2700 run from darkest to brightest: darkness, dark, moderate, bright,
            // brilliant. Position order therefore matches brightness order.
            get { return myLanguageList[2696].CurrentDisplay; }
        }
        /// <summary>
        /// 昏暗    ["昏暗",2697]
        /// </summary>
        public static string strDark
        {
            get { return myLanguageList[2697].CurrentDisplay; }
        }
        /// <summary>
        /// 适中    ["适中",2698]
        /// </summary>
        public static string strModerate
        {
            get { return myLanguageList[2698].CurrentDisplay; }
        }
        /// <summary>
        /// 明亮    ["明亮",2699]
        /// </summary>
        public static string strBright
        {
            get { return myLanguageList[2699].CurrentDisplay; }
        }
        /// <summary>
        /// 光亮    ["光亮",2700]
        /// </summary>
        public static string strBrilliant
        {
            get { return myLanguageList[2700].CurrentDisplay; }
        }
        /// <summary>
        /// jog/mod模式    ["JOG/Mod模式",2558]
        /// </summary>
        public static string strJog
        {
            // 2558 follows the trip texts that end at 2557.
            get { return myLanguageList[2558].CurrentDisplay; }
        }
        /// <summary>
        /// 向上    ["向上",2730]
        /// </summary>
        public static string strDirectUp
        {
            get { return myLanguageList[2730].CurrentDisplay; }
        }
        /// <summary>
        /// 向下    ["向下",2731]
        /// </summary>
        public static string strDirectDown
        {
            get { return myLanguageList[2731].CurrentDisplay; }
        }

        /// <summary>
        /// 地暖制热    ["地暖制热",131]
        /// </summary>
        public static string strFloor_heating
        {
            // Floor heating (131) and floor cooling (293) are far apart in the list.
            get { return myLanguageList[131].CurrentDisplay; }
        }

        /// <summary>
        /// 地暖制冷    ["地暖制冷",293]
        /// </summary>
        public static string strFloor_cooling
        {
            get { return myLanguageList[293].CurrentDisplay; }
        }

        #endregion


        //绿色全屋的界面信息----2910-2915

        /// <summary>
        /// 发电功率
        /// </summary>
        public static string strPower_Generation
        {
            // 2894 to 2915 form the green-home block and run without gaps through the hot water
            // texts.
            get { return myLanguageList[2894].CurrentDisplay; }   //发电功率
        }
        /// <summary>
        /// 今日发电量
        /// </summary>
        public static string strToday_Electricity_Generation
        {
            get { return myLanguageList[2895].CurrentDisplay; }   //今日发电量
        }
        /// <summary>
        /// 本月发电总量
        /// </summary>
        public static string strElectricity_Generation_Month
        {
            get { return myLanguageList[2896].CurrentDisplay; }   //本月发电总量
        }
        /// <summary>
        /// 累计发电总量
        /// </summary>
        public static string strTotal_Electricity_Generation
        {
            get { return myLanguageList[2897].CurrentDisplay; }   //累计发电总量
        }
        //strStandby //待机
        /// <summary>
        /// 光伏运行状态 //光伏待机 光伏故障 光伏发电中 光伏退出
        /// </summary>
        public static string strPhotovoltaic_Operation_Status
        {
            get { return myLanguageList[2898].CurrentDisplay; }   //光伏运行状态
        }
        /// <summary>
        /// 储能状态 =光伏运行状态value
        /// </summary>
        public static string strEnergy_Storage_Status
        {
            get { return myLanguageList[2899].CurrentDisplay; }   //储能状态
        }

        /// <summary>
        ///  储能充放电功率
        /// </summary>
        public static string strEnergy_Storage_Charging_Power
        {
            // Declared between 2899 and 2900, but reads 2919, which lies outside the 2894 to 2915
            // run that the neighbouring properties use.
            get { return myLanguageList[2919].CurrentDisplay; }   //储能充放电功率
        }
        /// <summary>
        ///  储能放电功率
        /// </summary>
        public static string strEnergy_Storage_Discharge_power
        {
            get { return myLanguageList[2900].CurrentDisplay; }   //储能放电功率
        }
        /// <summary>
        /// 当前电池容量
        /// </summary>
        public static string strCurrent_Battery_Capacity
        {
            get { return myLanguageList[2901].CurrentDisplay; }   //当前电池容量
        }
        /// <summary>
        /// 今日用电量
        /// </summary>
        public static string strToday_Electricity_Consumption
        {
            get { return myLanguageList[2902].CurrentDisplay; }   //今日用电量
        }
        /// <summary>
        /// 本月用电总量
        /// </summary>
        public static string strElectricity_Consumption_Month
        {
            get { return myLanguageList[2903].CurrentDisplay; }   //本月用电总量
        }
        /// <summary>
        /// 累计用电总量
        /// </summary>
        public static string strTotal_Electricity_Consumption
        {
            get { return myLanguageList[2904].CurrentDisplay; }   //累计用电总量
        }
        /// <summary>
        /// 节省标准煤
        /// </summary>
        public static string strSave_Standard_Coal
        {
            get { return myLanguageList[2905].CurrentDisplay; }   //节省标准煤
        }
        /// <summary>
        /// CO2减排
        /// </summary>
        public static string strCO2_Reduction
        {
            get { return myLanguageList[2906].CurrentDisplay; }   //CO2减排
        }
        /// <summary>
        /// 种树量
        /// </summary>
        public static string strTree_Planting_Quantity
        {
            get { return myLanguageList[2907].CurrentDisplay; }   //种树量
        }
        /// <summary>
        /// 热水温度
        /// </summary>
        public static string strHot_Water_Temperature
        {
            // 2908 to 2915 run hot water temperature, its setting, the mode setting, the free hot
            // water state, water use, heat-recovery hot water, total hot water and heat-recovery
            // savings.
            get { return myLanguageList[2908].CurrentDisplay; }   //热水温度
        }
        /// <summary>
        /// 热水温度设定
        /// </summary>
        public static string strHot_Water_Temperature_Setting
        {
            get { return myLanguageList[2909].CurrentDisplay; }   //热水温度设定
        }
        /// <summary>
        /// 热水模式设定
        /// </summary>
        public static string strHot_Water_Mode_Setting
        {
            get { return myLanguageList[2910].CurrentDisplay; }   //热水模式设定
        }
        /// <summary>
        /// 免费热水状态
        /// </summary>
        public static string strFree_Hot_Water_Status
        {
            get { return myLanguageList[2911].CurrentDisplay; }   //免费热水状态
        }
        /// <summary>
        /// 用水量
        /// </summary>
        public static string strHot_Water_Flow_Rate
        {
            get { return myLanguageList[2912].CurrentDisplay; }   //用水量
        }
        /// <summary>
        /// 热回收累计产生热水量
        /// </summary>
        public static string strHeat_Recovery_Hot_Water_Volume
        {
            get { return myLanguageList[2913].CurrentDisplay; }   //热回收累计产生热水量
        }
        /// <summary>
        /// 累计热水总量
        /// </summary>

        public static string strTotal_Hot_Water_Volume
        {
            get { return myLanguageList[2914].CurrentDisplay; }   //累计热水总量
        }
        /// <summary>
        /// 热回收累计节约电量
        /// </summary>

        public static string strHeat_Recovery_Saves_Electricity
        {
            // 2915 is the last position of the green-home block.
            get { return myLanguageList[2915].CurrentDisplay; }   //热回收累计节约电量
        }




        //定制版的存储区设置
        public static readonly bool isHKVersion = false;
        //定制版的存储区设置
        public static readonly bool isJALRITRO = false;
        //定制版的存储区设置
        public static readonly bool isIXRETOVersion = false;

        /// <summary>
        /// 默认配置文件路径
        /// </summary>
        public static readonly string mstrDefaultPath = Application.StartupPath + @"\BusproStudio_Database" + @"\Easy_Design.mdb";
        /// <summary>
        /// 默认配置文件路径
        /// </summary>
        public static readonly IniFile DefaultIni = new IniFile(Application.StartupPath + @"\BusProStudio_ini" + @"\Default.ini");

        /// <summary>
        /// 升级的默认路径。升级所用到的默认值的文件
        /// </summary>
        public static readonly IniFile UpgradeSofewareDefaultIni = new IniFile(Application.StartupPath + @"\BusProStudio_Upgrade" + @"\Default.ini");


        /// <summary>
        /// 创建项目时读取列表
        /// </summary>
        public static List<LoadControlsText.FormDisplayTextList> WholeTextsList = new List<LoadControlsText.FormDisplayTextList>();


        /// <summary>
        /// 添加配置项目，自定义的配置项目
        /// </summary>
        public static List<LanguageTable> myLanguageList = new List<LanguageTable>();


        //各板块的列表开关、左边项目罗列显示

        /// <summary>
        /// 开关面板集中显示 字体灰色，提示空白状态
        /// </summary>
        public static readonly System.Drawing.Color TextEmptyHint = System.Drawing.Color.FromArgb(153, 153, 153);
        /// <summary>
        /// 外边框线颜色，该书右键菜单的左边时，表示当前项目所处哪个板块
        /// </summary>
        public static readonly System.Drawing.Color SelectedColorGray = System.Drawing.Color.FromArgb(229, 229, 229);
        /// <summary>
        /// 右键菜单中，菜单下鼠标未接触，呈灰色显示
        /// </summary>
        public static readonly System.Drawing.Color ProjectSelectedColor = System.Drawing.Color.FromArgb(229, 229, 229);
        /// <summary>
        /// 右键菜单中，菜单下鼠标接触状态，呈灰色显示
        /// </summary>
        public static readonly System.Drawing.Color ButtonClickColor = System.Drawing.Color.FromArgb(209, 209, 209);
        /// <summary>
        /// 按下状态，灰色【用笔按下，未松开的状态】
        /// </summary>
        public static readonly System.Drawing.Color MouseEnterLightBlueColor = System.Drawing.Color.FromArgb(239, 243, 247);
        /// <summary>
        /// 鼠标选中状态，置灰【鼠标未按下，但停止某个区域时】
        /// </summary>
        public static readonly System.Drawing.Color MouseEnterColor = System.Drawing.Color.FromArgb(229, 229, 229);


        //主程序基本不变的色值常量
        /// <summary>
        /// 选中的蓝色	项目选中时，项目右键选择文件夹表示当前位置时，项目名称的线框色
        /// </summary>
        public static readonly System.Drawing.Color SelectedColorBlue = System.Drawing.Color.FromArgb(58, 133, 255);

        /// <summary>
        /// 边框色值	面板签的边线色
        /// </summary>
        public static readonly System.Drawing.Color BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);

        /// <summary>
        /// 失能色值	开关面板添加站位时呈灰状态
        /// </summary>
        public static readonly System.Drawing.Color DisableColor = System.Drawing.Color.FromArgb(229, 229, 229);

        /// <summary>
        /// 强制刷新 文本灰色  	数据下载/上传时 复选框对号的色值
        /// </summary>
        public static readonly System.Drawing.Color ForceColor = System.Drawing.Color.FromArgb(102, 102, 102);

        /// <summary>
        /// 强制编辑 文本灰 	按钮有效，双色按钮色值
        /// </summary>
        public static readonly System.Drawing.Color DisableForceColor = System.Drawing.Color.FromArgb(204, 204, 204);

        /// <summary>
        /// 报警色值——闭合	报警/输入触点输入进行中显示名字时字体呈红色
        /// </summary>
        public static readonly System.Drawing.Color CloseReadColor = System.Drawing.Color.FromArgb(220, 65, 65);

        /// <summary>
        /// 文字报警色值	拔号报警的几个状态罗列时文本的色值
        /// </summary>
        public static readonly System.Drawing.Color TextReadColor = System.Drawing.Color.FromArgb(255, 107, 107);

        /// <summary>
        /// 边框色值	对象组态的框线色
        /// </summary>
        public static readonly System.Drawing.Color FrameReadColor = System.Drawing.Color.FromArgb(222, 57, 57);

        /// <summary>
        /// 常开 绿色色值	闪断点动 常开功能解释时使用
        /// </summary>
        public static readonly System.Drawing.Color TextGreenColor = System.Drawing.Color.FromArgb(7, 170, 95);

        /// <summary>
        /// 面板面板页	主页  1-10页  
        /// </summary>
        public enum PanelPageDefine
        {
            /// <summary>
            /// 0xFE is 254. The other members count up from 1, so this value stays clear of the
            /// page numbers 1 to 10.
            /// </summary>
            Overview = 0xFE,
            //Control Page	254	控制	Control Page	254	control	254	控制

            FunctionPage1 = 1,
            /// <summary>
            /// Pages 1 to 10 run 1 through 0x0A (10), with no gaps between them.
            /// </summary>
            FunctionPage2 = 0X02,
            /// <summary>
            /// No member has the value 0. default(PanelPageDefine), or an unassigned field of this
            /// type, matches no name, and Enum.IsDefined returns false for it.
            /// </summary>
            FunctionPage3 = 0X03,
            FunctionPage4 = 0X04,
            FunctionPage5 = 0X05,
            FunctionPage6 = 0X06,
            FunctionPage7 = 0X07,
            FunctionPage8 = 0X08,
            FunctionPage9 = 0X09,
            FunctionPage10 = 0X0A,
            /// <summary>
            /// ACPage = 11 follows straight after FunctionPage10 (10), so a check such as page
            /// &lt;= FunctionPage10 leaves it out.
            /// </summary>
            ACPage = 11,
            /// <summary>
            /// 0x15 is 21, 0x1F is 31 and 0x29 is 41. Together with ACPage = 11 they step by 10.
            /// </summary>
            MusiPage = 0x15,
            /// <summary>
            /// Integers between the named values, such as 12 or 25, still cast to PanelPageDefine
            /// without error. Only Enum.IsDefined tells whether a name exists for them.
            /// </summary>
            HeatPage = 0x1F,
            /// <summary>
            /// Each member keeps its own value. If two members shared a number, Enum.ToString and
            /// Enum.GetName could return either name for it.
            /// </summary>
            FreshAir = 0x29,






            ////  智慧家庭的各设备类型
            MetalScene = 0x65,
            /// <summary>
            /// This block starts at MetalScene = 0x65 (101) and runs to 0x6D (109).
            /// </summary>
            MetalLight = 0x66,
            MetalCurtain = 0x67,
            MetalAC = 0x68,
            MetalFH = 0x69,
            MetalMusic = 0x6a,
            MetalFreshAire = 0X6B,
            MetalButton = 0x6C,
            /// <summary>
            /// MetalOther = 0x6D (109) ends this block. The next named value is LinkFunction at
            /// 201.
            /// </summary>
            MetalOther = 0x6D,

            ////  联动功能的各设备类型
            LinkFunction = 0xC9,
            /// <summary>
            /// LinkFunction is 0xC9 (201) and this member is 0xCA (202).
            /// </summary>
            LinkScene = 0xCA,

            //红外转发器页面显示
            RCUSwitch = 0x12d,
            /// <summary>
            /// The remote-control pages run from 0x12D (301) to 0x130 (304). SpecialRelayCurtain
            /// follows at 0x131 (305).
            /// </summary>
            RCUDimmer = 0X12E,
            /// <summary>
            /// Values from here on exceed 255, so casting one to byte keeps only the low 8 bits.
            /// RCUSwitch 0x12D becomes 0x2D, which does not identify the page.
            /// </summary>
            RCUCurtain = 0X12F,
            RCUAC = 0X130,


            //新增特殊继电器专用窗帘页面
            SpecialRelayCurtain = 0x131,

            /// <summary>
            /// 0x191 to 0x193 are 401 to 403.
            /// </summary>
            RS485Mode = 0x191,
            RS485ToBus = 0x192,
            /// <summary>
            /// The logic and IR pages continue at 0x1F5 to 0x1FB, which are 501 to 507.
            /// </summary>
            BusToRS485 = 0x193,

            //逻辑配置-默认支持的Q?版本
            LogicBasic = 0x1F5,


            //逻辑配置-默认支持的Q?版本
            LogicConfig = 0x1F6,

            //逻辑配置-默认支持的Q?版本
            LogicUV = 0x1F7,

            //IR codes
            IRCodes = 0x1F8,
            //IR learn
            IRLearner = 0x1F9,
            //Hotel Logic--205  酒店的逻辑通道配置
            HotelLogic = 0x01FA,
            /// <summary>
            /// Seasonal setting|206季节设置
            /// </summary>
            SeasonalSetting = 0x01FB,


            /// <summary>
            /// 0x259 to 0x25D are 601 to 605.
            /// </summary>
            AllProject = 0x0259,                  //全部项目
            WaitDebugProject = 0x025A,            //待调试项目
            DebugingProject = 0x025B,             //调试中项目
            WaitAcceptedProject = 0x025C,         //待验收项目
            CompleteProject = 0x025D,             //已完成项目   


            /// <summary>
            /// 0x2BD is 701 and 0x2BE is 702.
            /// </summary>
            MyTemplate = 0x2BD,                //我的图纸（分享模板库）
            SharedTemplate = 0x2BE,            //分享模板库（我的图纸）

            /// <summary>
            /// This block mixes decimal and hex. 0x322 is 802, 0x325 is 805 and 0x326 is 806, so
            /// the members run 801 to 810 without gaps.
            /// </summary>
            HotelHostOverview = 801,	        // 总览
            HotelHostCurtain = 0x0322,	        //窗帘
            HotelHostFan = 803,	                // 风机盘管
            HotelHostAC = 804,	                //空调
            HotelHostDoorBell = 0x0325,	        // 门铃
            HotelHostScene = 0x326,             //场景群控

            HotelHostRoom = 807,                //客房服务  ViewControl
            HotelHostAdvancePanelFilter = 808,  //高级面板过滤
            HotelHostAdvanceOtherSetting = 809, //高级客房通用设置
            HotelHostGenerationTwoElmentBind = 810, //集团酒店2.0

            /// <summary>
            /// 0x32B is 811, the next value after 810.
            /// </summary>
            HotelHostFH = 0x32B,                // 地暖

            /// <summary>
            /// 901 to 905 sit just below PanelModbusAddrss = 906.
            /// </summary>
            SH5106BGPort1 = 901,
            SH5106BGPort2 = 902,
            SH5106BGPort3 = 903,
            SH5106BGPort4 = 904,
            SH5106BGPort5 = 905,

            ////Panel Modbus	公共地址485	906
            PanelModbusAddrss = 906,//面板的485通信地址的预设值


            /// <summary>
            /// 0x38B is 907, one past PanelModbusAddrss.
            /// </summary>
            ButtonTarget = 0X38B,               //按键关联目标

            //KNX工具的路由界面
            KNXDriverMainLine = 0x3E9,  //KNX-主路由
            /// <summary>
            /// The routing pages 0x3E9 to 0x3EB are 1001 to 1003. The simulation pages continue
            /// from 1004.
            /// </summary>
            KNXDriverSubLine = 0x3EA,   //KNX-子路由
            KNXDriverCustomLine = 0x3EB,   //KNX-自定义路由

            //Simulation tests - for lighting //模拟测试-灯光
            Simulation_Test_Light = 1004,   //灯光
            //Simulation tests - for Curtains //模拟测试-窗帘
            Simulation_Test_Curtain = 1005,   //窗帘
            //Simulation tests - for AC //模拟测试-空调
            Simulation_Test_AC = 1006,   //空调
            //Simulation tests - for Floor heating //模拟测试-地暖
            Simulation_Test_FH = 1007,   //地暖

            //Simulation tests - For generic data - 1 bit data //通用数据的模拟测试-1位数据
            Simulation_Test_1Bit = 1008,   //通用数据的模拟测试-1位数据
            //Simulation tests - For generic data - 1 byte data //通用数据的模拟测试-1字节数据
            Simulation_Test_1Byte = 1009,   //通用数据的模拟测试-1字节数据
            //Simulation tests - For generic data - 2 bytes data //通用数据的模拟测试-2个字节数据
            Simulation_Test_2Byte = 1010,   //通用数据的模拟测试-2个字节数据


        }

        /// <summary>
        /// 按键配置委托
        /// </summary>
        public delegate void TaskDelegate(CustomTask CustomTaskTmp);

        /// <summary>
        /// 按键配置委托带object  -（遗留刷新界面）
        /// </summary>
        public delegate void TaskDelegateWithobject(object obj, CustomTask CustomTaskTmp);


    }
}
