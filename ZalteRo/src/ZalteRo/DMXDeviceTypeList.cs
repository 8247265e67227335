/*
 * Holds fixed integer lists that group type codes; membership in a list is the only information
 * each one carries. Readonly fixes only the array references, so a write into any element changes
 * the list for every reader.
 */
namespace ZalteRo
{
    public static class DMXDeviceTypeList
    {
        public static readonly int[] HDLDMXDeviceTypeList = { 10, 16, 18, 21, 24, 4924, 31, 32, 1602, 39, 47, 850, 854, 855, 1600, 1601, 1603, 5800, 623, 11600 };
        
        /// <summary>
        /// Every entry here also appears in HDLDMXDeviceTypeList.
        /// </summary>
        public static readonly int[] HDLDMXDeviceTypeWithLogicChannel = { 854, 1600, 1601, 1603, 5800, 623, 11600 };

        /// <summary>
        /// 4924 appears here and in HDLDMXDeviceTypeList but not in DMXDeviceType.
        /// </summary>
        public static readonly int[] DMXWith512DeviceType = { 21, 24, 4924 };
        /// <summary>
        /// A one-entry subset of DMXWith512DeviceType.
        /// </summary>
        public static readonly int[] DMXWith512NormalDeviceType = { 21 };
        public static readonly int[] DMXDeviceType = { 10, 16, 18, 21, 24, 31, 32, 1602, 39, 47, 850, 852, 853, 854, 1600, 1601, 1603, 11600 };
        public static readonly int[] DMXHas99SerialDeviceTypeLists = { 10, 16, 18, 21, 24, 4924, 31, 32, 1602, 39, 47, 850, 851, 852, 853, 854, 1600, 1601, 1603, 11600 };
        public static readonly int[] old48DMXDeviceTypeLists = { 31,32,1602 };
        public static readonly int[] DMXHasDimmingProfileDeviceTypeList = { 10, 16, 18, 39, 47, 850, 852, 853, 854, 1600, 1601, 1603, 11600 };
        public static readonly int[] DMXZeroTo255DeviceTypeList = { 1603 };
        //DMX
        public static readonly int[] DMXWithMaxZoneCount16DeviceTyplists = { 10, 21   };
        public static readonly int[] DMXEveryAreaHasSequenceDeviceTypeLists = { 623, 5800  };
        public static readonly int[] DMXSpecialDeviceType5800 = { 5800 };

        /// <summary>
        /// 855 is in HDLDMXDeviceTypeList but in neither DMXDeviceType nor
        /// DMXHas99SerialDeviceTypeLists.
        /// </summary>
        public static readonly int[] DMXOnlyWithNetInfo = { 855 };
    }
}
