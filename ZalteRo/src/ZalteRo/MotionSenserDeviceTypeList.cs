/*
 * Groups integer device type codes into public static arrays, one per named feature; a code can
 * sit in several arrays, as 138 does in all but one.
 */
using System;

namespace ZalteRo
{
    public static class MotionSenserDeviceTypeList
    {
        /// <summary>
        /// Readonly fixes only the array reference, so any code can still overwrite elements, and
        /// every reader would see the change.
        /// </summary>
        public static readonly Int32[] SensorsDeviceTypeList = {133, 138 };
        public static readonly Int32[] SensorsDeviceTypeMaxSensitiviryWith114 = {120,122,123,125,126,127,128,129,130,131,132,133,138,139 };
        public static readonly Int32[] SensorsDeviceTypeHasPresetModeDeviceType = {120,122,125,126,127,129,131,132,133,138,139 };
        public static readonly Int32[] SensorsDeviceTypeHasPartyMasterDeviceType = { 120, 122, 123, 125, 126, 127, 129, 130, 131, 132, 133,138,139};
        public static readonly Int32[] SensorDeviceTypeHas18HourDelayDeviceType = { 122, 123, 125, 126, 127, 129, 130, 131, 132, 133, 138, 139 };
        /// <summary>
        /// Unlike the other lists, this one mixes codes from 80 to 99 with 120.
        /// </summary>
        public static readonly Int32[] SensorDeviceTypeDelayWith3600DeviceType = { 80, 90, 95, 97, 98,99,120 };
        public static readonly Int32[] SensorsDeviceTypeHasStatusDeviceType = {126,127,132,133,138,139 };

        /// <summary>
        /// Of these two codes, 139 is absent from the first list.
        /// </summary>
        public static readonly Int32[] SensorsDeviceTypeWithSercurity = { 138, 139 };

    }
}
