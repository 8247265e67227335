/*
 * Groups device type codes into per-feature arrays so that panel code can check whether a device
 * type has a feature by testing membership, usually with Contains. An empty array makes that test
 * false for every type, so code guarded by it always takes its other branch. These classes only
 * hold data; nothing here orders, deduplicates or cross-checks the lists, and each lookup scans
 * its array.
 */
namespace DeviceCommon
{
    /// <summary>
    /// Button-panel capability lists: each array lists the device type codes that have one feature,
    /// and the panel classes test membership (PanelBasic, ButtonBasic, PanelFH, ACCommon, ...).
    /// No file of the tree lists these codes, so each list starts empty (no panel has the feature and
    /// the panel classes take their plain path) until the device-type catalogue supplies the codes.
    /// </summary>
    public static class NormalPanelDeviceTypeList
    {
        /// <summary>
        /// Each field is static readonly, which fixes the array reference but not its elements; the
        /// arrays are shared by all callers, so a write to an element would be seen everywhere.
        /// </summary>
        public static readonly int[] IranSpeicalTouchButtonPanelDeviceType = {  };
        public static readonly int[] KMLSpeicalBigButtonPanelDeviceType = {  };
        public static readonly int[] NormalButtonPanelBelriRoSeries = {  };
        public static readonly int[] NormalButtonPanelFangZhiSeries = {  };
        /// <summary>
        /// Satin series button panels (MP1B/MP2B/MP3B-C-Satin, the types frmQCOTAUpgrade upgrades); their base version is read from the device list's menu.
        /// </summary>
        public static readonly int[] NormalButtonPanelSatinSeriesWithBaseVersion = { 2296, 2297, 2298, 2299, 2300, 2301 };
        /// <summary>
        /// NormalNewWIFIPanelDeviceType and NormalWIFIPanelDeviceType are separate arrays, so a
        /// test on one does not cover types listed only in the other.
        /// </summary>
        public static readonly int[] NormalNewWIFIPanelDeviceType = {  };
        public static readonly int[] NormalPanelWithDimmerBaseDevice = {  };
        public static readonly int[] NormalPanelWithRelayBaseDevice = {  };
        public static readonly int[] NormalRoundButtonPanelDeviceType = {  };
        public static readonly int[] NormalRoundButtonPanelE0E2SpecialDeviceType = {  };
        public static readonly int[] NormalRoundButtonPanelWithoutColorDeviceType = {  };
        public static readonly int[] NormalTouchButtonPanelDeviceType = {  };
        public static readonly int[] NormalTouchButtonPanelOldIcDeviceType = {  };
        public static readonly int[] NormalWIFIPanelDeviceType = {  };
        public static readonly int[] PanelBigButtonDeviceList = {  };
        public static readonly int[] PanelFY21PlasticsStyleDeviceTypeList = {  };
        public static readonly int[] PanelFanSerialDeviceTypeList = {  };
        public static readonly int[] PanelFangYue21VersionDeviceTypeList = {  };
        public static readonly int[] PanelTorlelorPanelWithOutTemperature = {  };
        public static readonly int[] PanelWelveTro21VersionDeviceTypeList = {  };
        public static readonly int[] PanelWithAtmega32ICAlriZa = {  };
        public static readonly int[] PanelWithManualLockDeviceTypeList = {  };
        public static readonly int[] PanelXSDSerialDeviceTypeList = {  };
        public static readonly int[] PanelYanSerialDeviceTypeList = {  };
        public static readonly int[] RENVETONormalPanelDeviceTypeList = {  };
        public static readonly int[] SYVEZASpeicalBigButtonPanelDeviceType = {  };
        public static readonly int[] TorsatecTouchButtonPanelDeviceType = {  };
        public static readonly int[] TorsatecTouchButtonPanelWith2ChannelDeviceType = {  };
        public static readonly int[] TorsatecTouchButtonPanelWith4ChannelDeviceType = {  };
        public static readonly int[] TorsatecTouchButtonPanelWith6ChannelDeviceType = {  };
        public static readonly int[] WirelessSimpleFloorHeatingDeviceTypeList = {  };
        public static readonly int[] WithButtonSensor = {  };
        public static readonly int[] WithNearSensorButNotSensitivity = {  };
        public static readonly int[] WithStandbyFunctionPanleDeviceType = {  };
        public static readonly int[] WithoutTouchSensitivityDeviceType = {  };
        public static readonly int[] ZenvidexOldPanleDeviceList = {  };
        public static readonly int[] ZenvidexPanleDeviceList = {  };
        /// <summary>
        /// The backlight lists are independent: a type in minBacklightWith2ChannelPanleDeviceType
        /// is not thereby in minHasBacklightChannelPanleDeviceType, so a caller that needs both
        /// must have the type listed in both.
        /// </summary>
        public static readonly int[] minBacklightHasColorDeviceType = {  };
        public static readonly int[] minBacklightWith1ChannelPanleDeviceType = {  };
        public static readonly int[] minBacklightWith2ChannelPanleDeviceType = {  };
        public static readonly int[] minBacklightWith4ChannelPanleDeviceType = {  };
        public static readonly int[] minBacklightwithoutDelayTimeDeviceType = {  };
        public static readonly int[] minHasBacklightChannelPanleDeviceType = {  };
        public static readonly int[] minHasLEDSleepModePanleDeviceType = {  };
        public static readonly int[] minNewOLEDDeviceType = {  };
        public static readonly int[] minNewOLEDWithHeatDeviceType = {  };
        public static readonly int[] minNormalPanleWithServerTypeDeviceType = {  };
        public static readonly int[] minPanelBacklightinParam2DeviceType = {  };
        public static readonly int[] minPanelDeviceTypeWithLightTypeChange = {  };
        public static readonly int[] minPanelHasSleepFunPanelDeviceType = {  };
        public static readonly int[] minPanelWith2DimmerChnDeviceType = {  };
        public static readonly int[] minPanelWith3RelayChnDeviceType = {  };
        public static readonly int[] minPanelWith4RelayChnDeviceType = {  };
        public static readonly int[] minPanelWithBaseWiredDeviceType = {  };
        public static readonly int[] minPanelWithOutWhiteBalance = {  };
        public static readonly int[] minPanelWithoutTemperartueBroadcastDeviceTypeList = {  };
        public static readonly int[] minPanelwithoutBacklightDeviceType = {  };
        public static readonly int[] minPanle14KeyDeviceType = {  };
        public static readonly int[] minWirelessOLEDDeviceType = {  };
        public static readonly int[] minWithButtonGroupPanelDeviceType = {  };
        /// <summary>
        /// The With1 to With4 lists are separate arrays, and nothing stops one code from appearing
        /// in several, so callers that test them in sequence decide which match wins.
        /// </summary>
        public static readonly int[] minWithButtonGroupPanelDeviceTypeWith1 = {  };
        public static readonly int[] minWithButtonGroupPanelDeviceTypeWith2 = {  };
        public static readonly int[] minWithButtonGroupPanelDeviceTypeWith3 = {  };
        public static readonly int[] minWithButtonGroupPanelDeviceTypeWith4 = {  };
        public static readonly int[] minWithLocalColorPanelDeviceType = {  };
        public static readonly int[] minWithRGBModePanelDeviceType = {  };
        public static readonly int[] mintHotelACDeviceTypeInfraredWithOld = {  };
        /// <summary>
        /// These mintHotel names also appear in HotelACPanelDeviceTypeList, but as different
        /// arrays, so a code added to one is not found through the other; the class named at the
        /// call site decides which list is read.
        /// </summary>
        public static readonly int[] mintHotelACDeviceTypeWithColor = {  };
        public static readonly int[] mintHotelACPanelWithKey = {  };
        /// <summary>
        /// mintHotelNewACDeviceType, mintHotelNewACDeviceType2 and mintHotelNewACDeviceType3 are
        /// three unrelated arrays; the trailing digit only distinguishes the names.
        /// </summary>
        public static readonly int[] mintHotelNewACDeviceType = {  };
        public static readonly int[] mintHotelNewACDeviceType2 = {  };
        public static readonly int[] mintHotelNewACDeviceType3 = {  };
        public static readonly int[] mintHotelNewACDeviceWithFloorHeating = {  };
        public static readonly int[] mintPanelModelFromE549Data = {  };
        public static readonly int[] mintSpecial3ButtonTouchPanleDeviceType = {  };
    }

    /// <summary>
    /// Hotel card-reader capability lists (membership tests, as above). A CardReaderSpecialDeviceNNNN list
    /// holds the one type code its name gives; the other codes are not in the tree and start empty.
    /// </summary>
    public static class HotelCardReaderDeviceTypeList
    {
        /// <summary>
        /// Each of these lists holds one code, so Contains on it equals a direct comparison with
        /// that code; only 3076 matches this one.
        /// </summary>
        public static readonly int[] CardReaderSpecialDevice3076 = { 3076 };
        public static readonly int[] CardReaderSpecialDevice3078 = { 3078 };
        public static readonly int[] CardReaderSpecialDevice3080 = { 3080 };
        public static readonly int[] CardReaderSpecialDevice3085 = { 3085 };
        /// <summary>
        /// Empty, like the two lists below, so Contains on it is false even for 3076 to 3085.
        /// </summary>
        public static readonly int[] DoorLockSpecialDeviceType = {  };
        public static readonly int[] RENVETOCardReaderDeviceType = {  };
        public static readonly int[] RENVETOHasColorSettingAndRGBDeviceType = {  };
    }

    /// <summary>
    /// Hotel AC panel capability lists (membership tests); the codes are not in the tree and start empty.
    /// </summary>
    public static class HotelACPanelDeviceTypeList
    {
        /// <summary>
        /// Independent arrays that start empty, even where a field name matches one in
        /// NormalPanelDeviceTypeList.
        /// </summary>
        public static readonly int[] mintHotelACDeviceType = {  };
        public static readonly int[] mintHotelACDeviceTypeWithColor = {  };
        public static readonly int[] mintHotelACDeviceTypeWithSensitivity = {  };
        public static readonly int[] mintHotelNewACDeviceType = {  };
        public static readonly int[] mintHotelNewACDeviceType3 = {  };
    }
}
