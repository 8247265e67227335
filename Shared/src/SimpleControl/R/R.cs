/*
 * Declares a fixed table of named integers and nothing else: one static class whose public static
 * readonly int fields each pair a readable name with a number. No method reads or changes these
 * values, and no field depends on another. Code elsewhere refers to an entry by its field name and
 * receives the number. The numbers fall into separate ranges: 1–75, 76–541, 1000–1132, 2000–2003,
 * 5099–5269, 10000–10239, plus one field at 11000. Some numbers inside the 76–541, 5099–5269 and
 * 10000–10239 ranges belong to no field.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Drawing.Imaging;

namespace Shared.SimpleControl.R
{
    /// <summary>
    /// Static, so it cannot be instantiated; every entry is read through the type name, for example
    /// MyInternationalizationString.Cancel, which yields 38. There is no static constructor; each
    /// field takes its value from its own literal initializer, so declaration order does not change
    /// any value. Renaming a public field breaks every caller that uses the old name, and C# names
    /// are case-sensitive: Cancel (38) and cancel (1062) are two separate fields with different
    /// numbers. Choosing a member by spelling alone can pick the wrong number.
    /// </summary>
    public static class MyInternationalizationString
    {
        /// <summary>
        /// These fields are static readonly rather than const. Assemblies that use them read the
        /// value at run time instead of copying it in when they compile. A readonly field is not a
        /// constant expression, so it cannot appear as a plain case label in a switch or as an
        /// attribute argument; callers compare with if/else or with a when guard. This block runs
        /// downward from 541 here to 76, and no field in the class uses any value from 542 to 999.
        /// </summary>
        public static readonly int Indoor = 541;
        public static readonly int EnablingIndoorSensors = 540;
        /// <summary>
        /// SourceOfTVOC through SourceOfPM25 use the five consecutive values 539 down to 535. Each
        /// name's value is one below the line above it: SourceOfCO2 is 536 and SourceOfPM25 is 535.
        /// </summary>
        public static readonly int SourceOfTVOC = 539;
        public static readonly int SourceOfHumidity = 538;
        public static readonly int SourceOfTemp = 537;
        public static readonly int SourceOfCO2 = 536;
        public static readonly int SourceOfPM25 = 535;
        /// <summary>
        /// HeatingAndHumidity and the three modes below (SleepMode 533, AwayHomeMode 532,
        /// AtHomeMode 531) are consecutive. None of them shares a value with the Mode field (58) or
        /// the ModeChoose field (81).
        /// </summary>
        public static readonly int HeatingAndHumidity = 534;
        public static readonly int SleepMode = 533;
        public static readonly int AwayHomeMode = 532;
        public static readonly int AtHomeMode = 531;
        public static readonly int StrainerState = 530;
        /// <summary>
        /// PleaseEnterConfirmationPassword (529) is separate from ConfirmPassword (138),
        /// PleaseConfirmPassword (10031) and PleaseConfirmNewPassword (10028). Each name gives a
        /// different number, so callers must use the exact field they mean.
        /// </summary>
        public static readonly int PleaseEnterConfirmationPassword = 529;
        public static readonly int AccountHasBeenSaved_NoNeedToAddAgain = 528;
        public static readonly int Thermostat = 527;
        /// <summary>
        /// LoggedOnOtherDevices, RemoteConnectionDisconnected and RemoteFailedGatewayOffline sit at
        /// 526–524. They are distinct from the older-numbered remote entries such as
        /// RemoteConnection (217) and RemoteTipLogin (256).
        /// </summary>
        public static readonly int LoggedOnOtherDevices = 526;
        public static readonly int RemoteConnectionDisconnected = 525;
        public static readonly int RemoteFailedGatewayOffline = 524;
        public static readonly int FunctionCatalogueManagement = 523;
        /// <summary>
        /// Connecting (522) and LinkServerSuccessful (521) are separate from LinkSuccess (125) and
        /// connectionissuccessful (1115). The similar meanings do not share a number.
        /// </summary>
        public static readonly int Connecting = 522;
        public static readonly int LinkServerSuccessful = 521;
        public static readonly int NetworkAbnormal = 520;
        public static readonly int PleaseEnterYourUserLogonPassword = 519;
        public static readonly int PleaseEnterYourUserLogonName = 518;
        public static readonly int PleaseEnterYourLoginDetails = 517;
        public static readonly int LanguageSettings = 516;
        /// <summary>
        /// The language names in this run are consecutive: SimplifiedChinese 515, English 514,
        /// Czech 513. The class also has Chinese (1130) and english (1131) in the 1000 block.
        /// English and english differ only in case and map to 514 and 1131.
        /// </summary>
        public static readonly int SimplifiedChinese = 515;
        public static readonly int English = 514;
        public static readonly int Czech = 513;
        public static readonly int ClearData = 512;
        /// <summary>
        /// LogoutAccountTip (511) is not adjacent to LogoutAccount (10045). Code that pairs the two
        /// must name both fields rather than derive one from the other.
        /// </summary>
        public static readonly int LogoutAccountTip = 511;
        public static readonly int Warm = 510;
        public static readonly int CoolTones = 509;
        public static readonly int Tones = 508;
        public static readonly int SuperWireless = 507;
        public static readonly int Sonos = 506;
        public static readonly int Bigger = 505;
        public static readonly int Smaller = 504;
        public static readonly int Outdoor = 503;
        /// <summary>
        /// LatestVersion 502, CurrentVersion 501 and CheckVersion 500 are consecutive. Version
        /// (147) and version (1124) are further, unrelated entries whose names differ only in case.
        /// </summary>
        public static readonly int LatestVersion = 502;
        public static readonly int CurrentVersion = 501;
        public static readonly int CheckVersion = 500;
        public static readonly int UpdateApp = 499;
        public static readonly int ChooseRoom = 498;
        /// <summary>
        /// Repeat (497), Time (496) and Schedule (493) each have a lower-case namesake in the 5000
        /// block: repeat 5147, time 5133, schedule 5132. The capitalisation alone decides which
        /// number a caller gets.
        /// </summary>
        public static readonly int Repeat = 497;
        public static readonly int Time = 496;
        public static readonly int LableName = 495;
        public static readonly int Help = 494;
        public static readonly int Schedule = 493;
        public static readonly int Name = 492;
        public static readonly int ConditionType = 491;
        public static readonly int ConfirmDelAutomation = 490;
        public static readonly int NoMoreTargetCanBeAdded = 489;
        public static readonly int Target = 488;
        /// <summary>
        /// Days7 (487) and CurDay (486) are adjacent. Year (484) is two below CurDay because
        /// TriggerCondition takes 485 in between.
        /// </summary>
        public static readonly int Days7 = 487;
        public static readonly int CurDay = 486;
        public static readonly int TriggerCondition = 485;
        public static readonly int Year = 484;
        public static readonly int DataHistory = 483;
        public static readonly int PushEnableOpen = 482;
        public static readonly int PushEnableClose = 481;
        public static readonly int SensorHadChoose = 480;
        /// <summary>
        /// CustomCondition1 to CustomCondition4 run opposite to their suffixes. CustomCondition1 is
        /// 479 and CustomCondition4 is 476, so the value for suffix n is 480 − n. For n = 3 that
        /// gives 477, matching CustomCondition3. Code that derives one of these numbers from a
        /// suffix must subtract rather than add.
        /// </summary>
        public static readonly int CustomCondition1 = 479;
        public static readonly int CustomCondition2 = 478;
        public static readonly int CustomCondition3 = 477;
        public static readonly int CustomCondition4 = 476;
        public static readonly int TriggerTemp = 475;
        public static readonly int PlsSelectDevice = 474;
        public static readonly int PlsSelectDeviceType = 473;
        public static readonly int TargetSetting = 472;
        public static readonly int Unnamed = 471;
        public static readonly int TargetList = 470;
        /// <summary>
        /// Overheat (469) and Overcooling (468) are adjacent. FailureToDataBase (467) follows, and
        /// it differs from FailureToServer (317) and FailureToModify (445).
        /// </summary>
        public static readonly int Overheat = 469;
        public static readonly int Overcooling = 468;
        public static readonly int FailureToDataBase = 467;
        public static readonly int AutomationSetting = 466;
        /// <summary>
        /// ScanFail is 465 and the next field, OutTemp, is 463. No field in the class has the value
        /// 464, so it is the one hole in the run from 541 down to 410.
        /// </summary>
        public static readonly int ScanFail = 465;
        public static readonly int OutTemp = 463;
        public static readonly int InternalCirculation = 462;
        public static readonly int Smart = 461;
        public static readonly int ConstantTemp = 460;
        public static readonly int Manual = 459;
        public static readonly int FreshAir = 458;
        /// <summary>
        /// No (457) and Yes (446) are eleven apart, not adjacent, so neither can be found by adding
        /// to or subtracting 1 from the other.
        /// </summary>
        public static readonly int No = 457;
        public static readonly int ResidentialName = 456;
        public static readonly int Modify = 455;
        public static readonly int SetGateway = 454;
        public static readonly int GatewayBinding = 453;
        public static readonly int TipDelArea = 452;
        public static readonly int DeleteTheArea = 451;
        public static readonly int TheGatewayBoundSuccessfullyWhetherSearchGateway = 450;
        public static readonly int BindingSuccess = 449;
        public static readonly int IncreaseTheArea = 448;
        public static readonly int AmendTheSuccess = 447;
        public static readonly int Yes = 446;
        public static readonly int FailureToModify = 445;
        public static readonly int HouseList = 444;
        public static readonly int CurrentValue = 443;
        public static readonly int ValveStatus = 442;
        public static readonly int RemotePassword = 441;
        /// <summary>
        /// AutomaticSetting (440) differs from AutomationSetting (466) and from automation (5127).
        /// The names are close, but the numbers are unrelated.
        /// </summary>
        public static readonly int AutomaticSetting = 440;
        public static readonly int BlackStyle = 439;
        public static readonly int WhiteStyle = 438;
        public static readonly int PasswordForHDLON = 437;
        public static readonly int RemoteGFiledNotBindGateway = 436;
        public static readonly int Environmental = 435;
        /// <summary>
        /// Temp (434) and Temperature (433) are adjacent. They are separate from temperature
        /// (5209), SensorTemperature (397), currenttemperature (5199) and ambienttemperature
        /// (5245).
        /// </summary>
        public static readonly int Temp = 434;
        public static readonly int Temperature = 433;
        /// <summary>
        /// The five sensor-reference groups (humidity, temperature, TVOC, CO2, PM2.5) each number
        /// their levels upward from Level1 in steps of one. Level n equals Level1 + n − 1; for
        /// TVOC, Level3 is 418 + 2 = 420. Each group's SubTitle is its Title plus one: CO2 Title
        /// 410 gives SubTitle 411. The name word order varies between groups
        /// (SensorReferenceTVOCTipLevel…, SensorReferenceTipCO2Level…), so each field must be
        /// written exactly as declared.
        /// </summary>
        public static readonly int SensorReferenceHumidityTipLevel3 = 432;
        public static readonly int SensorReferenceHumidityTipLevel2 = 431;
        /// <summary>
        /// Humidity has only three levels (430–432), while the other four groups have four. Code
        /// that steps from Level1 to Level4 for every group finds no humidity Level4 field.
        /// </summary>
        public static readonly int SensorReferenceHumidityTipLevel1 = 430;
        public static readonly int SensorReferenceHumidityTipSubTitle = 429;
        public static readonly int SensorReferenceHumidityTipTitle = 428;
        public static readonly int SensorReferenceTempTipLevel4 = 427;
        public static readonly int SensorReferenceTempTipLevel3 = 426;
        public static readonly int SensorReferenceTempTipLevel2 = 425;
        public static readonly int SensorReferenceTempTipLevel1 = 424;
        public static readonly int SensorReferenceTempTipSubTitle = 423;
        public static readonly int SensorReferenceTempTipTitle = 422;
        public static readonly int SensorReferenceTVOCTipLevel4 = 421;
        public static readonly int SensorReferenceTVOCTipLevel3 = 420;
        public static readonly int SensorReferenceTVOCTipLevel2 = 419;
        public static readonly int SensorReferenceTVOCTipLevel1 = 418;
        public static readonly int SensorReferenceTipTVOCSubTitle = 417;
        public static readonly int SensorReferenceTipTVOCTitle = 416;
        /// <summary>
        /// In the CO2, TVOC, temperature and humidity groups, the Title and SubTitle values sit
        /// just below their levels (CO2: Title 410, SubTitle 411, levels 412–415).
        /// </summary>
        public static readonly int SensorReferenceTipCO2Level4 = 415;
        public static readonly int SensorReferenceTipCO2Level3 = 414;
        public static readonly int SensorReferenceTipCO2Level2 = 413;
        public static readonly int SensorReferenceTipCO2Level1 = 412;
        public static readonly int SensorReferenceTipCO2SubTitle = 411;
        public static readonly int SensorReferenceTipCO2Title = 410;
        /// <summary>
        /// The PM2.5 Title and SubTitle (404, 405) sit above its levels (399–402) rather than below
        /// them. Humidity (403) takes the value between the two. No field has 406, 407, 408 or 409,
        /// so the PM2.5 group and the CO2 group are not adjacent.
        /// </summary>
        public static readonly int SensorReferenceTipPM25SubTitle = 405;
        public static readonly int SensorReferenceTipPM25Title = 404;
        public static readonly int Humidity = 403;
        public static readonly int SensorReferenceTipPM25Level4 = 402;
        public static readonly int SensorReferenceTipPM25Level3 = 401;
        public static readonly int SensorReferenceTipPM25Level2 = 400;
        public static readonly int SensorReferenceTipPM25Level1 = 399;
        /// <summary>
        /// The sensor-kind names from SensorMobileDetection (398) to SensorMenciAndwindowMagnetic
        /// (373) form an unbroken run of 26 consecutive values, one per line downward.
        /// SensorHumidity (396) and SensorTemperature (397) are separate from the Humidity and
        /// Temperature fields above.
        /// </summary>
        public static readonly int SensorMobileDetection = 398;
        public static readonly int SensorTemperature = 397;
        public static readonly int SensorHumidity = 396;
        public static readonly int SensorIllumination = 395;
        public static readonly int SensorTVOC = 394;
        public static readonly int SensorPM25 = 393;
        public static readonly int SensorCO2 = 392;
        public static readonly int SensorLPG = 391;
        public static readonly int SensorCOH2 = 390;
        public static readonly int SensorCH4 = 389;
        public static readonly int SensorSmoke = 388;
        public static readonly int SensorWindSpeed = 387;
        public static readonly int SensorWindPressure = 386;
        public static readonly int SensorLiquidFlow = 385;
        public static readonly int SensorLiquidPressure = 384;
        public static readonly int SensorLiquidDepth = 383;
        public static readonly int SensorRainfall = 382;
        public static readonly int SensorWeight = 381;
        public static readonly int SensorHeightLength = 380;
        public static readonly int SensorVelocity = 379;
        public static readonly int SensorVibration = 378;
        public static readonly int SensorVoltage = 377;
        public static readonly int SensorCurrent = 376;
        public static readonly int SensorPower = 375;
        public static readonly int SensorWater = 374;
        public static readonly int SensorMenciAndwindowMagnetic = 373;
        /// <summary>
        /// SecurityState, NotOnline and the arm/disarm tips run 372 down to 363 without a gap.
        /// TipArmSuccess (364) and TipDisarmSuccess (370) are not adjacent to their matching fail
        /// tips in the same way: Arm fail/success are 363/364 and Disarm fail/success are 369/370.
        /// </summary>
        public static readonly int SecurityState = 372;
        public static readonly int NotOnline = 371;
        public static readonly int TipDisarmSuccess = 370;
        public static readonly int TipDisarmFail = 369;
        public static readonly int Clear = 368;
        public static readonly int ModifyPWD = 367;
        public static readonly int HistoryRecord = 366;
        public static readonly int SensorState = 365;
        public static readonly int TipArmSuccess = 364;
        public static readonly int TipArmFail = 363;
        public static readonly int Disarm = 362;
        public static readonly int Reception = 361;
        public static readonly int Vacation = 360;
        public static readonly int AreaList = 359;
        public static readonly int UniversalDevice = 358;
        /// <summary>
        /// This name starts with a lower-case letter, unlike its neighbours, and must be written
        /// that way. Its value 357 fits the descending run.
        /// </summary>
        public static readonly int delNotInLocalDeviceAlert = 357;
        public static readonly int Add = 356;
        /// <summary>
        /// TipHasNotInListMAC is 355 and DeleteFailed is 353. No field has 354, so DeleteFailed is
        /// not TipHasNotInListMAC minus one.
        /// </summary>
        public static readonly int TipHasNotInListMAC = 355;
        public static readonly int DeleteFailed = 353;
        public static readonly int DeleteSuccess = 352;
        public static readonly int AccountAlreadyExits = 351;
        public static readonly int TipEntryMACLenght = 350;
        public static readonly int TipEntrySubaccountRemark = 349;
        public static readonly int TipEntrySubaccount = 348;
        public static readonly int GatewayMACList = 347;
        public static readonly int MobileAccount = 346;
        public static readonly int MailboxAccount = 345;
        public static readonly int TipAddGateway = 344;
        public static readonly int TipVersionDataBackup = 343;
        public static readonly int TheAccountTegistrationIsSuccessful = 342;
        public static readonly int NewCipherInconsistencies = 341;
        public static readonly int PasswordModificationSuccess = 340;
        public static readonly int PasswordLenghtTip = 339;
        /// <summary>
        /// DeleteSubaccount (338) and AddSubaccount (337) are adjacent, and Subaccount itself is
        /// 331. TipEntrySubaccount (348) and TipEntrySubaccountRemark (349) sit elsewhere in the
        /// block.
        /// </summary>
        public static readonly int DeleteSubaccount = 338;
        public static readonly int AddSubaccount = 337;
        public static readonly int DebugAccount = 336;
        public static readonly int EnableDebugAccount = 335;
        public static readonly int MACError = 334;
        public static readonly int AddFailure = 333;
        public static readonly int MACAlreadyExists = 332;
        public static readonly int Subaccount = 331;
        public static readonly int GatewayMAC = 330;
        public static readonly int HomePage = 329;
        public static readonly int AddGateway = 328;
        public static readonly int VerificationCodeFailure = 327;
        public static readonly int VerificationCodeError = 326;
        public static readonly int MobileVerificationCode = 325;
        public static readonly int MailboxRegistration = 324;
        public static readonly int SMSSendingFailure = 323;
        public static readonly int PhoneUsed = 322;
        public static readonly int PhoneNumberErorr = 321;
        public static readonly int Next = 320;
        public static readonly int MobileRegistration = 319;
        public static readonly int DebugAccountHasBeenBanned = 318;
        public static readonly int FailureToServer = 317;
        public static readonly int AuthenticationMail = 316;
        public static readonly int PhoneNumber = 315;
        public static readonly int Sensor = 314;
        public static readonly int TVList = 313;
        public static readonly int DoorLockList = 312;
        public static readonly int Rooms = 311;
        public static readonly int Category = 310;
        public static readonly int Favorite = 309;
        public static readonly int ResetSkin = 308;
        public static readonly int ChangeSkinSuccessful = 307;
        public static readonly int Skin = 306;
        public static readonly int Search = 305;
        public static readonly int CloseDataSharing = 304;
        public static readonly int DownloadData = 303;
        public static readonly int ChooseShareDataType = 302;
        /// <summary>
        /// ModifyPasswrod is 301 and ShowAll is 299; no field has 300. ModifyPWD (367), Modify
        /// (455) and PasswordModificationSuccess (340) are separate numbers.
        /// </summary>
        public static readonly int ModifyPasswrod = 301;
        public static readonly int ShowAll = 299;
        /// <summary>
        /// ChannelNumberText (298) and ChannelNameText (297) are distinct from ChannelNumber
        /// (10007) and ChannelName (11000). No field has 296, so Low (295) is not adjacent to
        /// ChannelNameText.
        /// </summary>
        public static readonly int ChannelNumberText = 298;
        public static readonly int ChannelNameText = 297;
        /// <summary>
        /// Here the declaration order stops following the values downward. Low is 295, then Ventila
        /// through Stroke climb from 290 to 294, then MultiFunction drops to 289. Reading the lines
        /// in order does not give a sorted list. Low (295) and low (5234) are different fields, and
        /// High (293) has no lower-case counterpart.
        /// </summary>
        public static readonly int Low = 295;
        public static readonly int Ventila = 290;
        public static readonly int Auto = 291;
        public static readonly int Dehumidify = 292;
        public static readonly int High = 293;
        public static readonly int Stroke = 294;
        public static readonly int MultiFunction = 289;
        public static readonly int StartAllocatingAddresses = 288;
        public static readonly int PleaseAccessNeedToAddEquipment = 287;
        public static readonly int MechanicalSwitch = 286;
        public static readonly int OfflineDevice = 285;
        public static readonly int TipGatewayEntryProgramming = 284;
        public static readonly int TheGatewayAssignmentAddressFailed = 283;
        public static readonly int TheGatewayUpdateFailed = 282;
        public static readonly int Continue = 281;
        public static readonly int RefreshDeviceList = 280;
        public static readonly int NewEquipmentNotConnected = 279;
        public static readonly int Move = 278;
        public static readonly int LogicModule = 277;
        public static readonly int MusicPanel = 276;
        /// <summary>
        /// SureCloseAllFan, SureOpenAllFan, SureOpenAllSocket and SureCloseAllSocket run 275–272.
        /// The open/close order differs between fans and sockets, so neither value can be computed
        /// from its partner by a fixed offset.
        /// </summary>
        public static readonly int SureCloseAllFan = 275;
        public static readonly int SureOpenAllFan = 274;
        public static readonly int SureOpenAllSocket = 273;
        public static readonly int SureCloseAllSocket = 272;
        public static readonly int DeleteDeviceCategories = 271;
        /// <summary>
        /// Close2 (270) is unrelated to Close (55) and close (5181). Three fields with this stem
        /// give three different numbers.
        /// </summary>
        public static readonly int Close2 = 270;
        public static readonly int LongPressConfigurationHeight = 269;
        public static readonly int FineTune = 268;
        public static readonly int SureDelete = 267;
        public static readonly int Fan = 266;
        public static readonly int ElectricalControl = 265;
        public static readonly int ControlSuccess = 264;
        public static readonly int ControlFailure = 263;
        /// <summary>
        /// SureCloseAllCurtian through SureOpenAllLight occupy 262–259. In both pairs, close is one
        /// above open: curtains 262/261, lights 260/259.
        /// </summary>
        public static readonly int SureCloseAllCurtian = 262;
        public static readonly int SureOpenAllCurtian = 261;
        public static readonly int SureCloseAllLight = 260;
        public static readonly int SureOpenAllLight = 259;
        public static readonly int ShowAllRoomList = 258;
        public static readonly int HideNullRoomScene = 257;
        public static readonly int RemoteTipLogin = 256;
        public static readonly int Lost = 255;
        public static readonly int NewDiscovery = 254;
        public static readonly int Normal = 253;
        public static readonly int IntervalTime = 252;
        public static readonly int Read = 251;
        public static readonly int NewMessageReceived = 250;
        public static readonly int ClearInformationTip = 249;
        public static readonly int AutoTest = 248;
        public static readonly int ClearInformation = 247;
        public static readonly int MessageAlert = 246;
        public static readonly int OnOrOff = 245;
        public static readonly int ConfigurationComplete = 244;
        public static readonly int TipInitializeSettings = 243;
        public static readonly int SwicthingMotorRotation = 242;
        /// <summary>
        /// DelayTimeOFF (241), DelayTimeON (240) and DelayTime2 (239) are consecutive. DelayTime
        /// (60) lies in the low block, and delayed (5186), delayedstate (5184) and devicedelaytime
        /// (5223) are in the 5000 block.
        /// </summary>
        public static readonly int DelayTimeOFF = 241;
        public static readonly int DelayTimeON = 240;
        public static readonly int DelayTime2 = 239;
        public static readonly int ModifyLightScene = 238;
        public static readonly int GlobaScene = 237;
        public static readonly int RoomArea = 236;
        public static readonly int SwitchRegionSuccessfully = 235;
        public static readonly int DimmingFunction = 234;
        public static readonly int UpdateZone = 233;
        public static readonly int DelZone = 232;
        public static readonly int HonseManagement = 231;
        public static readonly int PleaseEnterZoneName = 230;
        public static readonly int Change = 229;
        /// <summary>
        /// Update is 228 and SwitchingRegion is 226; no field has 227. Update differs from
        /// UpdateZone (233), UpdateApp (499), UpdateScene (5101) and Updatelogic (5120).
        /// </summary>
        public static readonly int Update = 228;
        public static readonly int SwitchingRegion = 226;
        public static readonly int DataReception = 225;
        public static readonly int DownloadFinish = 224;
        public static readonly int DownloadFailed = 223;
        public static readonly int DownLoad = 222;
        public static readonly int Transmission = 221;
        public static readonly int TargetIP = 220;
        public static readonly int Remark = 219;
        public static readonly int AddLightScene = 218;
        public static readonly int RemoteConnection = 217;
        public static readonly int Port = 216;
        public static readonly int OperationFailed = 215;
        public static readonly int CancelBinding = 214;
        public static readonly int Return = 213;
        public static readonly int AV_TV = 212;
        public static readonly int Volume = 211;
        public static readonly int AddButton = 210;
        public static readonly int Menu = 209;
        public static readonly int Home = 208;
        /// <summary>
        /// The remote-control button names VolumeDown (207) through Power (202) run downward one
        /// per line. CloseApplication (201) and Del (200) continue the run. Del differs from Delete
        /// (36), del (5122) and Musicdel (1018).
        /// </summary>
        public static readonly int VolumeDown = 207;
        public static readonly int VolumeUp = 206;
        public static readonly int ChannelDown = 205;
        public static readonly int ChannelUp = 204;
        public static readonly int Mute = 203;
        public static readonly int Power = 202;
        public static readonly int CloseApplication = 201;
        public static readonly int Del = 200;
        public static readonly int SystemPicture = 199;
        public static readonly int Cool = 198;
        public static readonly int Heating = 197;
        /// <summary>
        /// OFF 196, ON 195, ALLOFF 194 and ALLON 193 are consecutive. No field has 191 or 192, so
        /// LightProgress (190) is three below ALLON. OFF and ON are separate from open (5180) and
        /// close (5181).
        /// </summary>
        public static readonly int OFF = 196;
        public static readonly int ON = 195;
        public static readonly int ALLOFF = 194;
        public static readonly int ALLON = 193;
        public static readonly int LightProgress = 190;
        public static readonly int LightState = 189;
        public static readonly int CurtainState = 188;
        public static readonly int CurtainProgress = 187;
        public static readonly int CombinedSwitch = 186;
        public static readonly int CombinedClose = 185;
        public static readonly int CombinedOpen = 184;
        public static readonly int SingleClose = 183;
        public static readonly int SingleOpen = 182;
        public static readonly int SingleSwitch = 181;
        public static readonly int InvalidMode = 180;
        public static readonly int WindSpeed = 179;
        public static readonly int CurtainTrietex = 178;
        public static readonly int CurtainRoller = 177;
        public static readonly int Remoteserverhasnnotdisconnected = 176;
        public static readonly int DeviceList = 175;
        public static readonly int TakePhoto = 174;
        public static readonly int AllScene = 173;
        public static readonly int AllCurtain = 172;
        public static readonly int AllAC = 171;
        public static readonly int AllLight = 170;
        public static readonly int Down = 169;
        public static readonly int Up = 168;
        /// <summary>
        /// RunTest is 167, Complete 165 and StartDown 163; no field has 166 or 164. Complete
        /// differs from complete (1059) and ConfigurationComplete (244).
        /// </summary>
        public static readonly int RunTest = 167;
        public static readonly int Complete = 165;
        public static readonly int StartDown = 163;
        public static readonly int StartUp = 162;
        public static readonly int InitializationSettings = 161;
        public static readonly int MotorTravelDirection = 160;
        public static readonly int Initialinstallationsettings = 159;
        /// <summary>
        /// No field has 158. The next field is named System. Inside this class, the simple name
        /// System refers to this int field before the System namespace. Any code added inside the
        /// class that needs the namespace must write global::System. The using directives above are
        /// unaffected.
        /// </summary>
        public static readonly int Upward = 157;
        public static readonly int System = 156;
        public static readonly int MotorClothDown = 155;
        public static readonly int Floors = 154;
        public static readonly int Device = 153;
        public static readonly int CurrentStatusProgress = 152;
        public static readonly int Backgroud = 151;
        /// <summary>
        /// SelectPicture is 150 and CurtainTest is 148; no field has 149.
        /// </summary>
        public static readonly int SelectPicture = 150;
        public static readonly int CurtainTest = 148;
        public static readonly int Version = 147;
        public static readonly int SureBindDevice = 146;
        public static readonly int ChooseFloorHeatingLoop = 145;
        public static readonly int InternetStatusTip = 144;
        public static readonly int TEL = 143;
        public static readonly int Contact = 142;
        public static readonly int Company = 141;
        public static readonly int City = 140;
        public static readonly int Country = 139;
        public static readonly int ConfirmPassword = 138;
        public static readonly int EmailAccout = 137;
        public static readonly int Registered = 136;
        public static readonly int Login = 135;
        public static readonly int AccoutLogin = 134;
        public static readonly int ConfirmCheckCurtianWidth = 133;
        public static readonly int CheckCurtianWidth = 132;
        public static readonly int CurtainTrietexPercentage = 131;
        public static readonly int CurtainTrietexLenght = 130;
        /// <summary>
        /// The link-status names LinkSeverNotForwar through LinkSuccess occupy 129 down to 125
        /// without a gap.
        /// </summary>
        public static readonly int LinkSeverNotForwar = 129;
        public static readonly int LinkSeverLoser = 128;
        public static readonly int LinkNotExist = 127;
        public static readonly int LinkLoser = 126;
        public static readonly int LinkSuccess = 125;
        public static readonly int RemoteDevicesHaveNoReply = 124;
        public static readonly int MusicList = 123;
        public static readonly int MusicModel = 122;
        public static readonly int MusicMasterVol = 121;
        public static readonly int InfraredEquipments = 120;
        public static readonly int ACIfrared = 119;
        public static readonly int InfraredMode = 118;
        public static readonly int STB = 117;
        public static readonly int InfraredCoding = 116;
        public static readonly int ChooseBrand = 115;
        public static readonly int ChooseType = 114;
        public static readonly int CurrentStatus = 113;
        public static readonly int DryContactPanel = 112;
        public static readonly int THWrokTemperature = 111;
        public static readonly int ChooseAC = 110;
        public static readonly int TerrestrialHeatPanel = 109;
        public static readonly int ACPanel = 108;
        public static readonly int NotFindNewDevice = 107;
        public static readonly int RemoteSwitch = 106;
        public static readonly int RemoteText = 105;
        /// <summary>
        /// FoolHeat is 104 and WirelessConfiguration is 102; no field has 103.
        /// </summary>
        public static readonly int FoolHeat = 104;
        public static readonly int WirelessConfiguration = 102;
        public static readonly int DistributionMACHelp = 101;
        public static readonly int SearchEquipmentHelp = 100;
        public static readonly int GatewayConfigHelp = 99;
        public static readonly int HelpRemoteAccess = 98;
        public static readonly int HelpNetWork = 97;
        public static readonly int PositioningEquipment = 96;
        public static readonly int PanelDevice = 95;
        public static readonly int AssignedAddressAdditional = 94;
        public static readonly int AssignedAddressAll = 93;
        public static readonly int TipAssignedAddress = 92;
        public static readonly int GroupName = 91;
        public static readonly int ServerIP = 90;
        public static readonly int AlternativeServerIP = 89;
        public static readonly int TipPleaseEnterTheCorrectData = 88;
        public static readonly int TipDeleteAllFiles = 87;
        public static readonly int AddSystemEquipment = 86;
        public static readonly int Speed = 85;
        public static readonly int NotConfigured = 84;
        public static readonly int PleaseEnterSceneName = 83;
        public static readonly int Scenes = 82;
        public static readonly int ModeChoose = 81;
        public static readonly int SceneName = 80;
        public static readonly int AddNewScenes = 79;
        public static readonly int PleaseEnterTheRoomName = 78;
        public static readonly int HaveTheSame = 77;
        /// <summary>
        /// UserACMode (76) is the lowest value of the descending block. The next line starts the
        /// ascending block at 1.
        /// </summary>
        public static readonly int UserACMode = 76;
        /// <summary>
        /// Values 1 through 75 form one unbroken ascending run, one per line, from Hello to
        /// ACInterior. Nothing in the class has the value 0, which is the default of an int. An int
        /// that was never assigned, or a field left zero, matches no entry here.
        /// </summary>
        public static readonly int Hello = 1;
        public static readonly int All = 2;
        public static readonly int Lights = 3;
        public static readonly int SwitchResidentialToGoInDeviceList = 4;
        public static readonly int GatewayList = 5;
        public static readonly int RadioParameters = 6;
        public static readonly int RemoteAccess = 7;
        public static readonly int NetwordParameters = 8;
        public static readonly int GatewayID = 9;
        public static readonly int PairingOfWirelessDevices = 10;
        public static readonly int IPAddresses = 11;
        public static readonly int SubnetMask = 12;
        public static readonly int RoutingIP = 13;
        public static readonly int SAVE = 14;
        public static readonly int ProjectName = 15;
        public static readonly int UserName = 16;
        public static readonly int PassWrod = 17;
        public static readonly int Band = 18;
        public static readonly int AddNewRoom = 19;
        public static readonly int ReFresh = 20;
        public static readonly int AddNewDevice = 21;
        public static readonly int DimmingLights = 22;
        public static readonly int SwitchLights = 23;
        public static readonly int ButtonKey = 24;
        public static readonly int AlreadyConfigured = 25;
        public static readonly int Setting = 26;
        public static readonly int Icon = 27;
        public static readonly int RoomName = 28;
        public static readonly int MaximumOutput = 29;
        public static readonly int MinimumOutput = 30;
        public static readonly int Test = 31;
        public static readonly int Channel = 32;
        public static readonly int ChangeInformation = 33;
        public static readonly int WirelessPanel = 34;
        public static readonly int EquipmentName = 35;
        /// <summary>
        /// Delete (36), Confrim (37) and Cancel (38) are consecutive. The lower-case cancel (1062)
        /// and confirm (1063) are different fields with different numbers.
        /// </summary>
        public static readonly int Delete = 36;
        public static readonly int Confrim = 37;
        public static readonly int Cancel = 38;
        public static readonly int TipDeleteRoomMessage = 39;
        public static readonly int Tip = 40;
        public static readonly int TV = 41;
        public static readonly int AC = 42;
        public static readonly int Curtain = 43;
        public static readonly int Music = 44;
        public static readonly int Security = 45;
        public static readonly int Monitor = 46;
        public static readonly int Projector = 47;
        public static readonly int TipDeleteEquipmentMessage = 48;
        public static readonly int GateWay = 49;
        public static readonly int Equipment = 50;
        public static readonly int Room = 51;
        public static readonly int WirelessGateWay = 52;
        public static readonly int CableGateWay = 53;
        public static readonly int TipEquipmentNotOnline = 54;
        /// <summary>
        /// Close (55) is one of three close-named fields, alongside Close2 (270) and close (5181).
        /// </summary>
        public static readonly int Close = 55;
        public static readonly int TipSelectDevicSet = 56;
        public static readonly int AllRoom = 57;
        public static readonly int Mode = 58;
        public static readonly int DeviceTyep = 59;
        public static readonly int DelayTime = 60;
        public static readonly int PleaseEnterTheCorrectData = 61;
        public static readonly int DistributionOfDeviceAddress = 62;
        public static readonly int CurtainModel = 63;
        public static readonly int CurtainRunTime = 64;
        public static readonly int ModifythefailurePleasechecktheequipmentisonline = 65;
        public static readonly int ThePerationWasSuccessful = 66;
        public static readonly int PleaseEnterTheNumberOne = 67;
        public static readonly int PleaseEnterTheNumberTwo = 68;
        public static readonly int PleaseSelectTheDeviceYouWantToDelete = 69;
        /// <summary>
        /// Open (70) and Stop (71) differ from open (5180), open1 (5196) and stop (5107). Case and
        /// suffix select the number.
        /// </summary>
        public static readonly int Open = 70;
        public static readonly int Stop = 71;
        public static readonly int Curtains = 72;
        public static readonly int SetTemperature = 73;
        public static readonly int ACHost = 74;
        public static readonly int ACInterior = 75;
        /// <summary>
        /// Values 1000 through 1132 form one unbroken ascending run, from MusicSource to
        /// passwordlength. No field uses any value from 76's block ceiling of 541 up to 999, or
        /// from 1133 to 1999.
        /// </summary>
        public static readonly int MusicSource = 1000;
        public static readonly int Musicplay = 1001;
        public static readonly int MusicFD = 1002;
        public static readonly int Musicbluetooth = 1003;
        public static readonly int MusicFM = 1004;
        /// <summary>
        /// The music names here differ from earlier entries with similar names: Musiclist is 1009
        /// while MusicList is 123, and MusicSource (1000) is far from MusicModel (122) and
        /// MusicMasterVol (121).
        /// </summary>
        public static readonly int MuiscUSB = 1005;
        public static readonly int Musicmusic = 1006;
        public static readonly int Musicdlna = 1007;
        public static readonly int Musicstreaming = 1008;
        public static readonly int Musiclist = 1009;
        public static readonly int Musiclike = 1010;
        public static readonly int Musicset = 1011;
        public static readonly int MusicCD = 1012;
        public static readonly int Musicplaylist = 1013;
        public static readonly int LocalMusic = 1014;
        public static readonly int Musicsong = 1015;
        public static readonly int Musicalbum = 1016;
        public static readonly int Musicartist = 1017;
        public static readonly int Musicdel = 1018;
        public static readonly int Musicmediaplayer = 1019;
        public static readonly int Musicdlnaservermusic = 1020;
        public static readonly int MusicMylist = 1021;
        public static readonly int Musicsaveplay = 1022;
        public static readonly int MusicDevicelist = 1023;
        public static readonly int Musicfavorite = 1024;
        public static readonly int Musicprompt = 1025;
        public static readonly int Musicdevice = 1026;
        public static readonly int MusicOK = 1027;
        public static readonly int Musicpopular = 1028;
        public static readonly int Musicballad = 1029;
        public static readonly int Musicrock = 1030;
        public static readonly int Musicclassical = 1031;
        public static readonly int streamingmusic = 1032;
        public static readonly int SDcard = 1033;
        public static readonly int NAS = 1034;
        public static readonly int cnRadio = 1035;
        public static readonly int likemusic = 1036;
        public static readonly int likecn = 1037;
        public static readonly int NetworkMusic = 1038;
        public static readonly int singlecycle = 1039;
        public static readonly int shuffleplay = 1040;
        public static readonly int circulationlisting = 1041;
        public static readonly int PANDORA = 1042;
        public static readonly int P = 1043;
        public static readonly int Tologin = 1044;
        public static readonly int Toregister = 1045;
        public static readonly int login = 1046;
        public static readonly int Accountorpassworderro = 1047;
        public static readonly int networkerrors = 1048;
        public static readonly int Switchlogin = 1049;
        public static readonly int successful = 1050;
        /// <summary>
        /// Pandora (1051) and PANDORA (1042) differ only in case and map to numbers nine apart.
        /// </summary>
        public static readonly int Pandora = 1051;
        public static readonly int qqmusic = 1052;
        public static readonly int Spotify = 1053;
        public static readonly int NotInstalledApplications = 1054;
        public static readonly int load = 1055;
        public static readonly int rename = 1056;
        public static readonly int back = 1057;
        public static readonly int radiolistName = 1058;
        public static readonly int complete = 1059;
        public static readonly int custom = 1060;
        public static readonly int Modifyname = 1061;
        /// <summary>
        /// cancel (1062) and confirm (1063) are adjacent here. The capitalised Cancel (38) and
        /// Confrim (37) are adjacent in the low block in the opposite order.
        /// </summary>
        public static readonly int cancel = 1062;
        public static readonly int confirm = 1063;
        public static readonly int radio = 1064;
        public static readonly int podcast = 1065;
        public static readonly int AudioBoom = 1066;
        public static readonly int Palco = 1067;
        public static readonly int tidal = 1068;
        public static readonly int listempty = 1069;
        public static readonly int listsame = 1070;
        public static readonly int addsuccess = 1071;
        public static readonly int newlist = 1072;
        public static readonly int Deletemusicplayer = 1073;
        public static readonly int prompt = 1074;
        public static readonly int disposition = 1075;
        /// <summary>
        /// yourpassword (1076) and Yourpassword (1080) differ only in their first letter. Code must
        /// choose by the exact casing.
        /// </summary>
        public static readonly int yourpassword = 1076;
        public static readonly int nextstep = 1077;
        public static readonly int ssid = 1078;
        public static readonly int Youremail = 1079;
        public static readonly int Yourpassword = 1080;
        public static readonly int Bedroom = 1081;
        public static readonly int Studyroom = 1082;
        public static readonly int Office = 1083;
        public static readonly int Livingroom = 1084;
        public static readonly int Meetingroom = 1085;
        public static readonly int Kitchen = 1086;
        public static readonly int Bathroom = 1087;
        public static readonly int DissolvedGroup = 1088;
        public static readonly int Dissolve = 1089;
        public static readonly int News = 1090;
        public static readonly int TIDALRising = 1091;
        public static readonly int Playlists = 1092;
        public static readonly int Genres = 1093;
        public static readonly int Mymuisc = 1094;
        public static readonly int search = 1095;
        public static readonly int logout = 1096;
        public static readonly int wifitext = 1097;
        public static readonly int linein = 1098;
        public static readonly int searchwifi = 1099;
        public static readonly int WirelessLANinterface = 1100;
        public static readonly int Makeconnection = 1101;
        public static readonly int Choosenetwork = 1102;
        public static readonly int Connectedwirelessnetwork = 1103;
        public static readonly int thenextstep = 1104;
        public static readonly int theWiFipassword = 1105;
        public static readonly int Connectedwifi = 1106;
        public static readonly int Passwordisempty = 1107;
        public static readonly int Playername = 1108;
        public static readonly int newbluetoothname = 1109;
        public static readonly int nameisempty = 1110;
        public static readonly int equalizer = 1111;
        public static readonly int EqualizerSettings = 1112;
        public static readonly int treble = 1113;
        public static readonly int bass = 1114;
        public static readonly int connectionissuccessful = 1115;
        public static readonly int Connectiontimeout = 1116;
        public static readonly int Incorrectpassword = 1117;
        public static readonly int Localconnectedwifi = 1118;
        public static readonly int speakerinfo = 1119;
        public static readonly int lanstatus = 1120;
        public static readonly int Hotspotstatus = 1121;
        public static readonly int otherinformation = 1122;
        public static readonly int speakername = 1123;
        public static readonly int version = 1124;
        public static readonly int builddate = 1125;
        public static readonly int audiopromptslanguage = 1126;
        public static readonly int restorfactorysettings = 1127;
        public static readonly int wifipassword = 1128;
        public static readonly int devicelanguage = 1129;
        /// <summary>
        /// Chinese (1130) and english (1131) are distinct from SimplifiedChinese (515) and English
        /// (514). A language choice mapped through these names can land on either pair.
        /// </summary>
        public static readonly int Chinese = 1130;
        public static readonly int english = 1131;
        public static readonly int passwordlength = 1132;
        /// <summary>
        /// A four-value block from 2000 to 2003. No field uses any value from 2004 to 5098.
        /// </summary>
        public static readonly int synchronizepaneldata = 2000;
        public static readonly int insync = 2001;
        public static readonly int panellist = 2002;
        public static readonly int granite = 2003;
        /// <summary>
        /// The 5000 block runs from SceneList (5099) to selectedicon (5269). Its only holes are
        /// 5102 (between UpdateScene and PlayMode) and 5173 (between selectdevice and Lock). No
        /// field uses any value from 5270 to 9999.
        /// </summary>
        public static readonly int SceneList = 5099;
        public static readonly int LogicList = 5100;
        public static readonly int UpdateScene = 5101;
        public static readonly int PlayMode = 5103;
        public static readonly int SoundEffect = 5104;
        public static readonly int Notconfigured = 5105;
        public static readonly int start = 5106;
        public static readonly int stop = 5107;
        public static readonly int pause = 5108;
        public static readonly int RandomPlay = 5109;
        public static readonly int LoopPlay = 5110;
        public static readonly int SingleTuneCirculation = 5111;
        public static readonly int Classical = 5112;
        public static readonly int Modern = 5113;
        public static readonly int Rock = 5114;
        public static readonly int PopMusic = 5115;
        public static readonly int DanceMusic = 5116;
        public static readonly int Native = 5117;
        public static readonly int songname = 5118;
        public static readonly int songer = 5119;
        public static readonly int Updatelogic = 5120;
        public static readonly int edit = 5121;
        public static readonly int del = 5122;
        public static readonly int selection = 5123;
        public static readonly int combination = 5124;
        public static readonly int timecondition = 5125;
        public static readonly int devicestate = 5126;
        public static readonly int automation = 5127;
        public static readonly int starttime = 5128;
        public static readonly int Prompt = 5129;
        public static readonly int timesetting = 5130;
        public static readonly int endtime = 5131;
        public static readonly int schedule = 5132;
        public static readonly int time = 5133;
        public static readonly int Sunrisesunset = 5134;
        public static readonly int cycle = 5135;
        public static readonly int completeNext = 5136;
        public static readonly int gateway = 5137;
        /// <summary>
        /// Timecondition (5138) and timecondition (5125) differ only in case. condition (5139)
        /// directly follows Timecondition.
        /// </summary>
        public static readonly int Timecondition = 5138;
        public static readonly int condition = 5139;
        public static readonly int Executionequipment = 5140;
        public static readonly int Executionscene = 5141;
        public static readonly int Push = 5142;
        /// <summary>
        /// The four sunrise/sunset offset names are consecutive, 5143–5146. They differ from
        /// beforesunrise1, aftersunrise1, beforesunset and aftersunset (5261–5264) further down.
        /// </summary>
        public static readonly int sunrisebefore = 5143;
        public static readonly int sunriseafter = 5144;
        public static readonly int sunsetbefore = 5145;
        public static readonly int sunsetafter = 5146;
        public static readonly int repeat = 5147;
        public static readonly int executeonce = 5148;
        public static readonly int everyday = 5149;
        public static readonly int workingday = 5150;
        public static readonly int weekend = 5151;
        public static readonly int week = 5152;
        /// <summary>
        /// The weekday names mon through sun are consecutive, 5153–5159, starting from Monday. The
        /// value for day i, counting mon as 0, is mon + i. For example mon + 4 = 5157, which is
        /// frl, and mon + 6 = 5159, which is sun.
        /// </summary>
        public static readonly int mon = 5153;
        public static readonly int tue = 5154;
        public static readonly int wed = 5155;
        public static readonly int thu = 5156;
        public static readonly int frl = 5157;
        public static readonly int sat = 5158;
        public static readonly int sun = 5159;
        public static readonly int date = 5160;
        public static readonly int startdate = 5161;
        public static readonly int enddate = 5162;
        /// <summary>
        /// custom1 (5163) and week1 (5165) differ from custom (1060) and week (5152). The numeric
        /// suffix only picks a separate field.
        /// </summary>
        public static readonly int custom1 = 5163;
        public static readonly int Implementationgoals = 5164;
        public static readonly int week1 = 5165;
        public static readonly int addImplementationgoals = 5166;
        public static readonly int selecttype = 5167;
        public static readonly int device = 5168;
        public static readonly int scene = 5169;
        public static readonly int Alreadyautomated = 5170;
        public static readonly int adddevice = 5171;
        public static readonly int selectdevice = 5172;
        /// <summary>
        /// No field has 5173, so Lock (5174) is two above selectdevice (5172).
        /// </summary>
        public static readonly int Lock = 5174;
        public static readonly int Button = 5175;
        public static readonly int sensor = 5176;
        public static readonly int selects = 5177;
        public static readonly int setup = 5178;
        public static readonly int state = 5179;
        public static readonly int open = 5180;
        public static readonly int close = 5181;
        public static readonly int brightness = 5182;
        public static readonly int Contactss = 5183;
        public static readonly int delayedstate = 5184;
        public static readonly int advance = 5185;
        public static readonly int delayed = 5186;
        public static readonly int addscene = 5187;
        public static readonly int selectscene = 5188;
        public static readonly int selectsavedautomation = 5189;
        public static readonly int thename = 5190;
        public static readonly int PleaseEnterLogicName = 5191;
        public static readonly int Brightmode = 5192;
        public static readonly int Softmode = 5193;
        public static readonly int savingmodel = 5194;
        public static readonly int Tvmode = 5195;
        /// <summary>
        /// open1 (5196) and disable (5197) are adjacent, while disable1 (5258) is much further on.
        /// </summary>
        public static readonly int open1 = 5196;
        public static readonly int disable = 5197;
        public static readonly int selectsavedautomationstate = 5198;
        public static readonly int currenttemperature = 5199;
        public static readonly int actemperature = 5200;
        public static readonly int Selectiontemperature = 5201;
        public static readonly int acSelectiontemperature = 5202;
        public static readonly int selectthecondition = 5203;
        public static readonly int selectlogiccondition = 5204;
        public static readonly int selectlogic = 5205;
        public static readonly int selectlogicscene = 5206;
        public static readonly int Whethertocancel = 5207;
        public static readonly int Luminancevalue = 5208;
        public static readonly int temperature = 5209;
        public static readonly int Percentage = 5210;
        public static readonly int selectdevicestatuscondition = 5211;
        public static readonly int end = 5212;
        public static readonly int Multicondition = 5213;
        public static readonly int Allconditions = 5214;
        public static readonly int anycondition = 5215;
        /// <summary>
        /// minute (5216), second (5217), month (5218), day (5219), minute1 (5220) and monthday
        /// (5221) are consecutive. They differ from Minute (10141), Month (10137), Day (10002) and
        /// Date (10136).
        /// </summary>
        public static readonly int minute = 5216;
        public static readonly int second = 5217;
        public static readonly int month = 5218;
        public static readonly int day = 5219;
        public static readonly int minute1 = 5220;
        public static readonly int monthday = 5221;
        public static readonly int ReshAirRead = 5222;
        public static readonly int devicedelaytime = 5223;
        public static readonly int inputnumber = 5224;
        public static readonly int selectedmode = 5225;
        public static readonly int foolheattemperature = 5226;
        public static readonly int freshairmode = 5227;
        public static readonly int singleclick = 5228;
        public static readonly int longpress = 5229;
        public static readonly int longpressrelease = 5230;
        public static readonly int doubleclick = 5231;
        public static readonly int play = 5232;
        public static readonly int normal = 5233;
        public static readonly int low = 5234;
        public static readonly int nontrigger = 5235;
        public static readonly int trigger = 5236;
        public static readonly int humidity = 5237;
        /// <summary>
        /// difference (5238), middle (5239) and excellent (5240) are consecutive, immediately after
        /// humidity (5237).
        /// </summary>
        public static readonly int difference = 5238;
        public static readonly int middle = 5239;
        public static readonly int excellent = 5240;
        public static readonly int Rename = 5241;
        public static readonly int monthly = 5242;
        public static readonly int everyyear = 5243;
        public static readonly int Number = 5244;
        public static readonly int ambienttemperature = 5245;
        public static readonly int selectionmusic = 5246;
        public static readonly int unsuccessful = 5247;
        public static readonly int Support8 = 5248;
        public static readonly int empty = 5249;
        public static readonly int rise = 5250;
        public static readonly int set = 5251;
        public static readonly int none = 5252;
        public static readonly int Morethan8 = 5253;
        /// <summary>
        /// than, equal, less and compare take the consecutive values 5254–5257.
        /// </summary>
        public static readonly int than = 5254;
        public static readonly int equal = 5255;
        public static readonly int less = 5256;
        public static readonly int compare = 5257;
        public static readonly int disable1 = 5258;
        public static readonly int sunrise = 5259;
        public static readonly int sunset = 5260;
        public static readonly int beforesunrise1 = 5261;
        public static readonly int aftersunrise1 = 5262;
        public static readonly int beforesunset = 5263;
        public static readonly int aftersunset = 5264;
        public static readonly int sync = 5265;
        public static readonly int addtogroup = 5266;
        public static readonly int etidscene = 5267;
        public static readonly int sceneinformation = 5268;
        public static readonly int selectedicon = 5269;

        /// <summary>
        /// ChannelName (11000) is the only field above 10239, and nothing uses 10240–10999.
        /// ChannelNumber (10007) is not adjacent to it.
        /// </summary>
        public static readonly int ChannelName = 11000;
        public static readonly int ChannelNumber = 10007;
        /// <summary>
        /// From ChannelNumber (10007) down to AllTerrestrialHeat (10000) the values fall, then from
        /// 10008 they rise again. No field has 10001, so Day (10002) and AllTerrestrialHeat (10000)
        /// are two apart.
        /// </summary>
        public static readonly int Timer = 10006;
        public static readonly int AtNight = 10005;
        public static readonly int Ordinary = 10004;
        public static readonly int GoAway = 10003;
        public static readonly int Day = 10002;
        public static readonly int AllTerrestrialHeat = 10000;
        /// <summary>
        /// Values run upward one per line from here. The blank lines between fields do not skip
        /// numbers: NewPasswordIsEmpty (10019) is followed by PleaseConfirmPasswordIsCorrect
        /// (10020).
        /// </summary>
        public static readonly int PleaseEnterTVNameandNumber = 10008;
        public static readonly int Password = 10009;
        public static readonly int OK = 10010;

        public static readonly int SignIn = 10011;
        public static readonly int Reset = 10012;
        public static readonly int OriginalPassword = 10013;
        public static readonly int NewPassword = 10014;
        public static readonly int ConfirmNewPassword = 10015;
        public static readonly int SetPassword = 10016;
        public static readonly int ResetPassword = 10017;
        public static readonly int PleaseEnterNewPassword = 10018;
        public static readonly int NewPasswordIsEmpty = 10019;


        public static readonly int PleaseConfirmPasswordIsCorrect = 10020;
        public static readonly int OldPasswordIsError = 10021;
        public static readonly int PasswordIsError = 10022;
        public static readonly int PasswordIsEmpty = 10023;
        public static readonly int PleaseBindTheSTB = 10024;
        public static readonly int BindTheSTB = 10025;
        public static readonly int PleaseEnterOldPassword = 10026;
        public static readonly int PleaseSetNewPasword = 10027;
        public static readonly int PleaseConfirmNewPassword = 10028;
        public static readonly int PleaseEnterPassword = 10029;
        public static readonly int PleaseSetPasword = 10030;
        public static readonly int PleaseConfirmPassword = 10031;
        public static readonly int Register = 10032;
        public static readonly int ForgotPassword = 10033;
        /// <summary>
        /// Email (10034) and EmailAddress (10035) are adjacent. The capitalised Password (10009)
        /// differs from PASSWORD (10084), PassWrod (17) and PasswordIsEmpty (10023).
        /// </summary>
        public static readonly int Email = 10034;
        public static readonly int EmailAddress = 10035;
        public static readonly int Location = 10036;
        public static readonly int Call = 10037;
        public static readonly int Contacts = 10038;
        public static readonly int Type = 10039;
        public static readonly int Send = 10040;
        public static readonly int RepeatPassword = 10041;
        public static readonly int Account = 10042;
        public static readonly int UserAccount = 10043;
        /// <summary>
        /// No field has 10044, so LogoutAccount (10045) is two above UserAccount (10043).
        /// </summary>
        public static readonly int LogoutAccount = 10045;
        public static readonly int AccountHasNotBeenActivated = 10046;
        public static readonly int AccountOrPasswordIsWrong = 10047;
        public static readonly int PleaseWriteTheCompleteContent = 10048;
        public static readonly int PleaseCheckEmailAddressCorrectly = 10049;
        public static readonly int EmailAddressAlreadyExists = 10050;
        public static readonly int SendEmaiFailed = 10051;
        public static readonly int RepeatPasswordsDidNotmatch = 10052;
        public static readonly int CheckInternet = 10053;
        public static readonly int ClearAllDate = 10054;
        public static readonly int CheckMailbox = 10055;
        public static readonly int BackupManage = 10056;
        public static readonly int InputNewBakeUpFilesName = 10057;

        /// <summary>
        /// No field has 10058; Backup (10059) follows InputNewBakeUpFilesName (10057).
        /// </summary>
        public static readonly int Backup = 10059;
        public static readonly int DetailedInformation = 10060;
        public static readonly int DeleteBackupFile = 10061;
        public static readonly int FileNamehasExisted = 10062;
        public static readonly int AreYouSureToDeleteFile = 10063;
        public static readonly int PleaseLogin = 10064;
        public static readonly int FailedToDeleteFile = 10065;
        public static readonly int FailedToAddFile = 10066;
        public static readonly int SureToBackupYourthisFile = 10067;
        public static readonly int BackupFileIsSuccessful = 10068;
        public static readonly int SureToRestoreFileInformation = 10069;
        public static readonly int RestoreFileIsSuccessfull = 10070;
        public static readonly int PleaseLoginSystem = 10071;
        /// <summary>
        /// Contact1 (10072), Company1 (10073), City1 (10074) and Country1 (10075) are separate from
        /// Contact (142), Company (141), City (140) and Country (139). In the low block these run
        /// downward and here they run upward.
        /// </summary>
        public static readonly int Contact1 = 10072;
        public static readonly int Company1 = 10073;
        public static readonly int City1 = 10074;
        public static readonly int Country1 = 10075;
        public static readonly int FailedToBackupFile = 10076;

        /// <summary>
        /// No field has 10077; Initiating (10078) follows FailedToBackupFile (10076).
        /// </summary>
        public static readonly int Initiating = 10078;
        public static readonly int VideoMonitoring = 10079;
        public static readonly int NEWMONITOR = 10080;
        public static readonly int URL = 10081;

        /// <summary>
        /// No field has 10082; EZVIZCamera (10083) is two above URL (10081).
        /// </summary>
        public static readonly int EZVIZCamera = 10083;
        public static readonly int PASSWORD = 10084;
        public static readonly int InputMonitorName = 10085;
        public static readonly int InputURL = 10086;
        public static readonly int InputUserName = 10087;
        public static readonly int InputPassword = 10088;
        public static readonly int User = 10089;
        public static readonly int URLCanera = 10090;
        public static readonly int EZVIZ = 10091;
        public static readonly int CameraType = 10092;
        public static readonly int URLCameraInfomation = 10093;
        public static readonly int PleaseEnterMonitorName = 10094;

        /// <summary>
        /// No field has any value from 10095 to 10103. DoorLock (10104) is the first entry after
        /// PleaseEnterMonitorName (10094).
        /// </summary>
        public static readonly int DoorLock = 10104;
        public static readonly int UserManagement = 10105;
        public static readonly int TemporaryPassword = 10106;
        public static readonly int RemotelyUnlock = 10107;
        public static readonly int AddNewUser = 10108;
        public static readonly int Headshot = 10109;
        public static readonly int UnlockRecord = 10110;
        public static readonly int Edit = 10111;

        /// <summary>
        /// No field has 10112; UneditFingerprint (10113) is two above Edit (10111). Edit differs
        /// from edit (5121).
        /// </summary>
        public static readonly int UneditFingerprint = 10113;


        /// <summary>
        /// No field has 10114 or 10115; EditScence (10116) is three above UneditFingerprint
        /// (10113).
        /// </summary>
        public static readonly int EditScence = 10116;
        public static readonly int UnEditedScene = 10117;
        public static readonly int NewName = 10118;
        public static readonly int OldName = 10119;
        public static readonly int RemindSetting = 10120;
        public static readonly int SystemSetting = 10121;
        public static readonly int PasswordList = 10122;
        public static readonly int ModifyRemark = 10123;
        public static readonly int UserTempPassword = 10124;
        public static readonly int ProximityCard = 10125;
        public static readonly int RemarkIsEmpty = 10126;
        public static readonly int VertifyIsSuccess = 10127;
        public static readonly int FuquencyLyVertify = 10128;
        public static readonly int MaxValicCount = 10129;
        public static readonly int ValidTime = 10130;
        public static readonly int ValidCount = 10131;
        public static readonly int MaxValidTime = 10132;
        public static readonly int Ci = 10133;
        public static readonly int RemindValidTimeText = 10134;
        public static readonly int GenerateTemporaryPassword = 10135;
        public static readonly int Date = 10136;
        public static readonly int Month = 10137;


        /// <summary>
        /// Month (10137) and ImprovementTime (10138) are consecutive despite the blank lines
        /// between them.
        /// </summary>
        public static readonly int ImprovementTime = 10138;
        public static readonly int AutoImprovementTime = 10139;
        public static readonly int ManualImprovementTime = 10140;
        public static readonly int Minute = 10141;
        public static readonly int SetSuccessfully = 10142;
        public static readonly int TargetsSetFail = 10143;
        public static readonly int DynamicTempPassword = 10144;
        public static readonly int GenerateTemporaryDynamicPasswordAgain = 10145;
        public static readonly int AllNoticeRemind = 10146;
        public static readonly int OpenOrshutDoorsRemind = 10147;
        public static readonly int LowVoltageAlarm = 10148;
        public static readonly int TamperResistantAlarm = 10149;
        public static readonly int DoorUncloseRemind = 10150;
        public static readonly int ErrorAlarm = 10151;
        public static readonly int NotificationRemind = 10152;
        public static readonly int NotificationRemindByPhone = 10153;
        public static readonly int NeverRemind = 10154;

        /// <summary>
        /// The door-lock unlock names FingerprintUnlock through TempPasswordUnlock occupy
        /// 10157–10162, and the alarm names follow at 10163–10169 without a gap.
        /// </summary>
        public static readonly int DoorLockSearch = 10155;
        public static readonly int DoorLockUser = 10156;
        public static readonly int FingerprintUnlock = 10157;
        public static readonly int PasswordUnlock = 10158;
        public static readonly int ProximityCardUnlock = 10159;
        public static readonly int KeyUnlock = 10160;
        public static readonly int RemoteUnlock = 10161;
        public static readonly int TempPasswordUnlock = 10162;
        public static readonly int KeyUnlockAlarm = 10163;
        public static readonly int PasswordUnlockErrorAlarm = 10164;
        public static readonly int DoorUncloseAlarm = 10165;
        public static readonly int HijackAlarm = 10166;
        public static readonly int LowBatteryAlarm = 10167;
        public static readonly int FingerprintErrorAlarm = 10168;
        public static readonly int ProximityCardErrorAlarm = 10169;
        public static readonly int Unlock = 10170;
        public static readonly int Alarm = 10171;
        public static readonly int UnlockNotice = 10172;
        public static readonly int AlarmNotice = 10173;
        /// <summary>
        /// No field has 10174; SceneTriggering (10175) is two above AlarmNotice (10173).
        /// </summary>
        public static readonly int SceneTriggering = 10175;
        public static readonly int AlternativeScenes = 10176;
        public static readonly int EmptyTargetsLeadToControlFailure = 10177;
        public static readonly int TargetsConfiguring = 10178;
        public static readonly int TargetsControlSuccessfully = 10179;
        public static readonly int AlarmSceneSetting = 10180;
        public static readonly int InputSixPassword = 10181;
        public static readonly int SetorChangePasswordAfterLongPressDeviceKey = 10182;
        public static readonly int PasswordNotFormedFromSixDigitalCodes = 10183;
        public static readonly int FailedSendPassword = 10184;
        public static readonly int SetRemoteDoorLockPassword = 10185;
        public static readonly int SetPasswordAfterLongPressDeviceKey = 10186;
        public static readonly int ChangePasswordAfterLongPressDeviceKey = 10187;
        public static readonly int TimeSetting = 10188;
        public static readonly int AfterFifteenSeconds = 10189;
        public static readonly int MaybeDeviceOffline = 10190;
        public static readonly int SettingPassword = 10191;
        public static readonly int UserIDName = 10192;
        public static readonly int AllDoorLock = 10193;
        public static readonly int PasswordNotExist = 10194;
        public static readonly int SureSetNewPassword = 10195;
        public static readonly int AHistoryRecord = 10196;
        public static readonly int SetSixPassword = 10197;
        public static readonly int FindPassword = 10198;
        public static readonly int AccountPassword = 10199;
        public static readonly int AccountPasswordError = 10200;

        /// <summary>
        /// AllRecord (10201) follows AccountPasswordError (10200) with no hole, despite the blank
        /// line.
        /// </summary>
        public static readonly int AllRecord = 10201;
        public static readonly int RemoteUnLockPasswordSetOrModify = 10202;
        public static readonly int NoPassword = 10203;
        public static readonly int RemoteUnLockPasswordExist = 10204;
        public static readonly int WelcomeToUseRemoteUnLock = 10205;
        public static readonly int FirstUnLockRemind = 10206;
        public static readonly int SetNow = 10207;
        public static readonly int SetLater = 10208;
        public static readonly int SetLaterRemind = 10209;
        public static readonly int SetTheSixDigitPassword = 10210;
        public static readonly int SetTheNewSixDigitPassword = 10211;
        public static readonly int AccountPasswordIsEmpty = 10212;
        public static readonly int SceneAlarmSetting = 10213;
        public static readonly int PleaseAddLogicModule = 10214;
        public static readonly int DoorLockControlUnsuccessfully = 10215;
        public static readonly int AddFingerprintUser = 10216;
        public static readonly int AddPasswordUser = 10217;
        public static readonly int AddProximityUser = 10218;
        public static readonly int SureToOpenAlarmNotice = 10219;
        public static readonly int SureToCloseAlarmNotice = 10220;
        /// <summary>
        /// FingerprintRecord, PasswordRecord, ProximityRecord and RemoteRecord are consecutive,
        /// 10221–10224.
        /// </summary>
        public static readonly int FingerprintRecord = 10221;
        public static readonly int PasswordRecord = 10222;
        public static readonly int ProximityRecord = 10223;
        public static readonly int RemoteRecord = 10224;

        /// <summary>
        /// SetPush (10225) continues directly from RemoteRecord (10224), and the values run up to
        /// SendNotificationsUnsuccessfully (10239). That is the highest in this block.
        /// </summary>
        public static readonly int SetPush = 10225;
        public static readonly int DoorLockUserType = 10226;
        public static readonly int EditPushContent = 10227;
        public static readonly int SureToReplaceExistedScene = 10228;
        public static readonly int ThisSceneHasBeenChoosen = 10229;
        public static readonly int NoGateway = 10230;
        public static readonly int SynchronousNotificationsSuccessfully = 10231;
        public static readonly int SynchronousNotificationsUnsuccessfully = 10232;
        public static readonly int SureToSendNotification = 10233;
        /// <summary>
        /// The open/close notification results pair off in order: OpenDoorLockNotifications
        /// success/failure at 10234/10235, then Close at 10236/10237. Each failure is its success
        /// value plus one.
        /// </summary>
        public static readonly int OpenDoorLockNotificationsSuccessfully = 10234;
        public static readonly int OpenDoorLockNotificationsUnSuccessfully = 10235;
        public static readonly int CloseDoorLockNotificationsSuccessfully = 10236;
        public static readonly int CloseDoorLockNotificationsUnSuccessfully = 10237;
        public static readonly int SendNotificationsSuccessfully = 10238;
        /// <summary>
        /// SendNotificationsUnsuccessfully (10239) is one above SendNotificationsSuccessfully
        /// (10238), the same pairing as the synchronous notifications at 10231/10232.
        /// </summary>
        public static readonly int SendNotificationsUnsuccessfully = 10239;

    }

}
