namespace ZalteRo
{
    public static class DigitalElectricMeterDeviceTypeList
    {
        /// <summary>
        /// Holds codes 894 through 900; each other list here is a subset of it, and 899 and 900
        /// appear only here.
        /// </summary>
        public static readonly int[] RENVETODigitalElectricMeterDeviceTypeLists = new int[] { 894, 895, 896, 897, 898, 899, 900 };
        public static readonly int[] ThreePhaseFourWireDigitalElectricMeter = new int[] { 896, 897 };
        public static readonly int[] SixChannelsNetworkSmartDigitalMeter = new int[] { 894 };
        public static readonly int[] SinglePhaseDigitalElectricMeter = new int[] { 895, 898 };
        /// <summary>
        /// Overlaps the single-phase and three-phase lists, so one code can match several lists at
        /// once.
        /// </summary>
        public static readonly int[] DigitalElectricMeterWithLogic = new int[] { 895, 896, 897, 898 };
    }
}
