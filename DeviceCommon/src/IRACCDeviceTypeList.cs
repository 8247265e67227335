/*
 * Static lists of device type numbers that IRACC and others check with Contains to choose the loop
 * count, the command set and which extra reads and writes apply. A type can be in several lists,
 * for example 58068 is a ZhongHong type with network information that is read-only.
 */
namespace DeviceCommon
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public static class IRACCDeviceTypeList
    {
        public static readonly int[] HDLIRACCDeviceTypeLists = new int[] { 
            0x3c3, 0x3c4, 58003, 58057, 58064, 58066, 58067, 58068, 59001
         };
        /// <summary>
        /// Types in this list skip the per-loop name and config commands and use the block reads
        /// and writes.
        /// </summary>
        public static readonly int[] HDLIRAccDeviceTypeZhongHong = new int[] { 58003, 58064, 58066, 58057, 58067, 58068 };
        public static readonly int[] HDLIRAccDeviceTypeZhongHongWithOutNetwork = new int[] { 58057, 58064, 58066, 58067 };
        /// <summary>
        /// Marks types that get a 32-loop limit and two 16-unit 0x310c pages.
        /// </summary>
        public static readonly int[] HDLIRAccDeviceTypeZhongHongNew58064 = new int[] { 58064 };
        /// <summary>
        /// Marks types that use up to four 16-unit 0x310c pages.
        /// </summary>
        public static readonly int[] HDLIRAccDeviceTypeZhongHongNew58066 = new int[] { 58066 };
        public static readonly int[] HDLIRAccHasAcTotalListDeviceType = new int[] { 0x3c4 };
        /// <summary>
        /// Types whose shared UI settings are read and saved through the first function.
        /// </summary>
        public static readonly int[] HDLVRVHasUISetup = new int[] { 0x3c3, 0x3c4 };
        public static readonly int[] HDLVRVGatewayWithNetworkInformation = new int[] { 58003, 59001, 58068 };
        public static readonly int[] HDLVRVGatewayWithNetworkOnlyRead = new int[] { 58068 };
        public static readonly int[] RENVETOZhongHongB27 = new int[] { 58067 };
        public static readonly int[] RENVETOZhongHongB19 = new int[] { 58068 };
    }
}
