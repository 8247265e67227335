/*
 * Holds fixed tables of integer device type codes for two sensor families, each table a readonly
 * static array with no logic of its own. Each family has one full list, and the other arrays pick
 * out the codes within it that share a feature.
 */
using System;

namespace DeviceCommon
{
    #region 传感器7in1

    /// <summary>
    /// 注册到7in1传感器中的设备类型
    /// </summary>
    [Serializable()]
    public static class Sensor_7In1DeviceTypeList
    {
        /// <summary>
        /// Every other array in this class except RENVETOSpecialSensor holds only codes from this
        /// list.
        /// </summary>
        public static readonly System.Int32[] RENVETO7in1DeviceType = { 312, 328, 336, 10336, 391, 399, 1508 };
        public static readonly System.Int32[] RENVETO7in1DeviceTypeWithConstBright = { 328, 336, 10336 };
        public static readonly System.Int32[] RENVETO7in1DeviceTypeWith12Logic = { 336, 10336 };
        public static readonly System.Int32[] RENVETO7in1DeviceType328 = { 328 };
        /// <summary>
        /// These three human sensor lists nest: 1508 is in all three, 399 in the first two, and 391
        /// only here.
        /// </summary>
        public static readonly System.Int32[] RENVETO7in1DeviceTypeHumanSensor = { 391, 399, 1508 };
        public static readonly System.Int32[] RENVETO7in1DeviceTypeHumanSensorAddCustomSensitivity = { 399, 1508 };
        public static readonly System.Int32[] RENVETO7in1DeviceTypeHumanSensorModifyDetect = { 1508 };
        /// <summary>
        /// Code 398 is not in RENVETO7in1DeviceType, so it stands outside the 7in1 family list.
        /// </summary>
        public static readonly System.Int32[] RENVETOSpecialSensor = { 398 };
    }

    #endregion

    #region 传感器8in1

    [Serializable()]
    public static class Sensor_8In1DeviceTypeList
    {
        /// <summary>
        /// Every other array in this class holds only codes from this list.
        /// </summary>
        public static readonly System.Int32[] RENVETO8in1DeviceType = { 305, 309, 314, 315, 316, 318, 322, 329, 337, 340, 375, 377 ,10375};
        public static readonly System.Int32[] RENVETO8in1DeviceType329 = { 329 };
        public static readonly System.Int32[] RENVETO8in1DeviceType375 = { 375,377,10375};
        /// <summary>
        /// This list and RENVETO8in1DeviceTypeWithConstLux hold the same six codes in the same
        /// order.
        /// </summary>
        public static readonly System.Int32[] RENVETO8in1DeviceTypeWithoutReceiver = { 329,337,340,375,377 ,10375};
        public static readonly System.Int32[] RENVETO8in1DeviceTypeWithConstLux = { 329, 337, 340, 375,377,10375 };
        public static readonly System.Int32[] RENVETO8in1DeviceTypewith12logic = { 337, 340, 375 ,377,10375};
        /// <summary>
        /// This list matches RENVETO8in1DeviceTypewith12logic, and the temperature list below is
        /// the same minus 337.
        /// </summary>
        public static readonly System.Int32[] RENVETO8in1DeviceTypeTargetwith10 = { 337, 340, 375, 377 ,10375};
        public static readonly System.Int32[] RENVETO8in1DeviceTypewithTemperature = { 340, 375,377,10375 };
        public static readonly System.Int32[] RENVETO8in1DeviceTypewithoutBroadcast = { 309 };
    }



    #endregion
}
