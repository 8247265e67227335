/*
 * Holds fixed lists of numeric DMX device type codes, each grouping the types that share one
 * trait, such as single-channel editing, a network module, 99 scenes, dimming profiles, logic
 * channels, older models or 512 channels. The lists overlap heavily, so one type can carry several
 * traits. Codes 1600 to 1603 appear in most lists.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// DMX设备类型列表
    /// </summary>
    [Serializable]
    public static class DMXDeviceTypeList
    {
        /// <summary>
        /// HDL设备类型列表-支持修改单路
        /// </summary>
        public static readonly int[] HDLDMXDeviceTypeList = new[] { 10, 16, 18, 21, 24, 31, 32, 39, 47, 648, 850, 851, 852, 853, 854, 1600, 1601, 1602, 1603, 4924, 11600,  };
        /// <summary>
        /// HDL有网络模块-支持修改单路
        /// </summary>
        public static readonly int[] HDLDMXWithNetWorkDeviceTypeList = new[] { 10, 16, 18, 21, 24, 31, 32, 39, 47, 850, 851, 852, 853, 854, 1600, 1601, 1602, 1603, 4924, 11600, };
        /// <summary>
        /// DMX有99个场景的设备类型
        /// </summary>
        public static readonly int[] DMXHas99SerialDeviceTypeLists = new int[] { 10, 16, 18, 21, 24, 31, 32, 39, 47, 850, 851, 852, 853, 854, 1600, 1601, 1602, 1603, 4924, 11600,};
        /// <summary>
        /// DMX有灯光效果设置的设备类型
        /// </summary>
        public static int[] DMXHasDimmingProfileDeviceTypeList = new int[] { 10, 16, 18, 39, 47, 850, 851, 852, 853, 854, 1600, 1601, 1602, 1603, 11600 };

        /// <summary>
        /// DMX-648具有控制DMX设备能力的
        /// </summary>
        public static int[] HDLDMXDeviceTypeWithLogicChannel = new int[] { 648, 854, 1600, 1601, 1602, 1603, 11600 };

        /// <summary>
        /// 老款DMX的设备类型
        /// </summary>
        public static readonly int[] old48DMXDeviceTypeLists = new int[] { 31, 32 };

        /// <summary>
        /// 老款带无DMX输出设备类型
        /// </summary>
        public static readonly int[] old48DMXWithoutDMXChannel = new int[] { 31 };

        /// <summary>
        /// DMX通道支持0-255输入的设备类型
        /// </summary>
        public static readonly int[] DMXDeviceTypeWith255InputList = new int[] { 1603 };

        /// <summary>
        /// RENVETO DMX支持512通道
        /// </summary>
        public static readonly int[] DMXWith512DeviceType = new int[] { 21, 24, 4924 };
        /// <summary>
        /// Holds only type 21, a subset of DMXWith512DeviceType; types 24 and 4924 are in that list
        /// but not in this one.
        /// </summary>
        public static readonly int[] DMXWith512NormalDeviceType = new int[] { 21 };

        /// <summary>
        /// Type 648 also appears in HDLDMXDeviceTypeList and HDLDMXDeviceTypeWithLogicChannel. It
        /// is absent from the network-module and 99-scene lists.
        /// </summary>
        public static readonly int[] LEDDimmerSpecialDevice648 = new int[] { 648 };
    }
}
