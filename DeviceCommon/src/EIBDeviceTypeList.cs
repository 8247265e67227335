using System;

namespace DeviceCommon
{
    /// <summary>
    /// EIB设备类型列表
    /// </summary>
    [Serializable]
    public static class EIBDeviceTypeList
    {
        /// <summary>
        /// 获取EIB设备类型的列表
        /// </summary>
        public static readonly int[] HDLEIBDeviceTypeList = { 1001, 1011, 1012, 1047, 1050, 1051, 1091, 1116 };
        /// <summary>
        /// 获取设备类型列表[1047,1116]
        /// </summary>
        public static readonly int[] HDLEIBDeviceTypeHasPanleAC = { 1047, 1116 };
        /// <summary>
        /// 获取设备类型列表[1047 ,1051 ,1091 ,1116]
        /// </summary>
        public static readonly int[] HDLEIBDeviceTypeHasRespon = { 1047, 1051, 1091, 1116 };
        /// <summary>
        /// 获取设备类型列表[1091]
        /// </summary>
        public static readonly int[] HDLEIBDeviceTypeHasNullType = { 1091 };
    }
}
