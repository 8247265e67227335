using System;

namespace DeviceCommon
{
    [Serializable]
    public static class Sensor_12In1DeviceTypeList
    {
        /// <summary>
        /// 12in1
        /// </summary>
        public static readonly int[] RENVETO12in1DeviceType = new int[] { 308, 321, 10321 };

        /// <summary>
        /// Holds only type 308, which makes it a subset of RENVETO12in1DeviceType.
        /// </summary>
        public static readonly int[] RENVETO12in1DeviceTypeOld = new int[] { 308 };
    }
}
