/*
 * Groups sensor device type codes into lookup arrays by feature. A code can sit in several arrays:
 * 58018 and 58053 appear in both the push and the time-logic lists.
 */
using System;

namespace ZalteRo
{
    public static class DralatoSensorDeviceTypeList
    { 
        public static readonly int[] DralatoSensorDeviceType = new int[] { 58004, 58018, 58045, 58047,58049,58053 };

        public static readonly int[] DralatoSensorDeviceTypeWithPush = new int[] { 58018, 58053};

        public static readonly int[] DralatoSensorDeviceTypeWithTimeLogic = new int[] { 58018,58053 };

        public static readonly int[] DralatoSensorDeviceTypeWirless = new int[] { 58045, 58047};

        //Sensor Type with SerialPort Setting
        public static readonly int[] DralatoSensorDeviceTypeWithSerialPortSetting = new int[] { 58049};

        /// <summary>
        /// 58049 is the only code here, and it is also the only code in the serial port setting
        /// list.
        /// </summary>
        public static readonly int[] DralatoSensorDeviceTypeWithoutOtherFunctions = new int[] { 58049 };






    }


}
