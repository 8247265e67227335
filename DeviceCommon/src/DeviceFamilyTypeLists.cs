namespace DeviceCommon
{
    /// <summary>
    /// Relay-module capability lists: each array lists the device type codes that have one feature,
    /// and Relay, LightDeviceBasic and the gateway code test membership. No file of the tree lists
    /// these codes, so each list holds only what its name gives (RelayDeviceTypeSpecial3537 is type
    /// 3537, as CurtainDeviceTypeList's NormalCurtainSpecialDeviceType707 is type 707; LightDeviceBasic
    /// tests it inside a RENVETORelayDeviceTypeList branch, so 3537 is in that list too) and the rest
    /// start empty until the device-type catalogue supplies the codes.
    /// </summary>
    public static class RelayDeviceTypeList
    {
        public static readonly int[] RENVETORelayDeviceTypeList = { 3537 };
        public static readonly int[] RealyMax_8Scene = { };
        public static readonly int[] RealyModuleThirdPartVirtualList = { };
        public static readonly int[] RelayDeviceTypeSpecial3537 = { 3537 };
        public static readonly int[] RelayDeviceTypeWithCurrentDetact = { };
        public static readonly int[] RelayJustWithChannelRemark = { };
        public static readonly int[] RelayModuleV2OffDelay = { };
        public static readonly int[] RelayModuleV2StairGroup = { };
        public static readonly int[] RelayModuleWithButtonEnableGroup = { };
        public static readonly int[] RelayThreeChnBaseWithACFunction = { };
        public static readonly int[] RelayWithoutAlaram = { };
        public static readonly int[] RelayWithoutExclusion = { };
        public static readonly int[] RelayWithoutSequences = { };
        public static readonly int[] RelayWithoutZone = { };
        // Lists the relay channel editor (ZalteRo UserRelayChnControl) tests: codes known nowhere, empty;
        // the relays with dry-contact inputs are DryContactDeviceType's list of that name.
        public static readonly int[] RelayHasBroadcastFlag = { };
        public static readonly int[] RelayModuleWorkAsCurtainControlGroup = { };
        public static readonly int[] RelaySequenceHasExitFunction = { };
        public static readonly int[] RelayWithDryContactDeviceType = DryContactDeviceType.RelayWithDryContactDeviceType;
        public static readonly int[] RelayWithLedDeviceType = { };
        public static readonly int[] RelayWithTableLamp = { };
        public static readonly int[] RelayWithNewBroadCastDeviceType = { };
    }

    /// <summary>
    /// Music/audio-box capability lists (Music, GateWayCommon). The special 906 and 910 lists are
    /// those types, and both are audio boxes; the other codes are in no file of the tree, so those
    /// lists start empty.
    /// </summary>
    public static class AudioDeviceTypeList
    {
        public static readonly int[] AudioBoxDeviceTypeList = { 906, 910 };
        public static readonly int[] AudioBoxD3DeviceType = { };
        public static readonly int[] AudioBoxD3DeviceType5 = { };
        public static readonly int[] AudioBoxDeviceTypeSpecial906 = { 906 };
        public static readonly int[] AudioBoxDeviceTypeSpecial910 = { 910 };
        public static readonly int[] DinRailAudioDeviceType = { };
        public static readonly int[] HasKNXSettingDeviceType = { };
    }

    /// <summary>
    /// Logic-module type lists (Logic, GateWayCommon); the codes are in no file of the tree, so
    /// the lists start empty.
    /// </summary>
    public static class LogicDeviceTypeList
    {
        public static readonly int[] LogicDeviceType = { };
        public static readonly int[] LogicDeviceTypeOldType = { };
    }
}
