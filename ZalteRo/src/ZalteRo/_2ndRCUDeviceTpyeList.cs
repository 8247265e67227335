using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// Device types of the second-generation hotel room controllers (the 2nd RCU).
    /// </summary>
    public static class _2ndRCUDeviceTpyeList
    {
        /// <summary>
        /// The second-generation room controllers (the library's generation-two hotel host list).
        /// </summary>
        public static readonly int[] RENVETO2ndRCUModuleDeviceTypeLists = HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList;

        /// <summary>
        /// Second-generation room controllers with their own (custom) MQTT server setting, beside the
        /// first generation's HotelMixModuleDeviceType.HDLRCUWithMqtt2DeviceTypeList.
        /// </summary>
        public static readonly int[] RENVETO2ndRCUModuleDeviceTypeListsMQTT2 = HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWithCustomMQTTDeviceTypeList;

        /// <summary>
        /// Second-generation models with 51 dry contacts (the library's list of them).
        /// </summary>
        public static readonly int[] RENVETO2nd51ChnHotelHostDeviceTypeLists = HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists;
        public static readonly int[] HDL2nd51ChnHotelHostDeviceTypeLists = RENVETO2nd51ChnHotelHostDeviceTypeLists;
    }
}
