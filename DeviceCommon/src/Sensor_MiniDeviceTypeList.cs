/*
 * Holds fixed tables of integer device type codes, one array per capability, which callers can
 * search to learn whether a device's type code has that capability. The arrays share no state and
 * need no call order. A code may appear in many lists, and every code in the other lists also
 * appears in the first list.
 */
namespace DeviceCommon
{
    public static class Sensor_MiniDeviceTypeList
    {
        /// <summary>
        /// Codes from 10310 upward repeat a base code plus 10000 for the DRAVAVEL models. Add both
        /// codes when a model gets a new capability.
        /// </summary>
        public static readonly int[] RENVETOMiniSenserDeviceTypeList = new int[]
        {
            310, 311, 323, 324,
            326, 327, 333, 334,
            335, 338, 341, 342,
            343, 344, 345, 386,
            389, 1502, 1750,

            //DRAVAVEL ////////////////////
            10310, 10311, 10333, 10341,
            10342, 10343, 10344
        };

        /// <summary>
        /// Equals 333 and 10333 from the wave list without temperature compensation plus 345 from
        /// the wave list with it, so each microwave code sits in exactly one of those two lists.
        /// </summary>
        public static readonly int[] SensorsHasMicrowaveDeviceTypeList = new int[]
        {
            333, 345
        , 10333
        };

        public static readonly int[] SensorsWaveWithoutTempCompenDeviceTypeList = new int[]
        {
            333
        , 10333
        };

        /// <summary>
        /// Only 345 is here; 386 and 389 are in the separate temperature compensation list instead.
        /// </summary>
        public static readonly int[] SensorsWaveWithTempCompenDeviceTypeList = new int[]
        {
            345
        };

        public static readonly int[] SensorsWithHumidityDeviceTypeList = new int[]
        {
            310, 1750,

            //DRAVAVEL ////////////////////
            10310
        };

        public static readonly int[] SensorsWithIRDeviceTypeList = new int[]
        {
            323, 327, 334, 338,
            341, 343, 386, 389,

            //DRAVAVEL
            10341, 10343
        };

        public static int[] SensorsHasTemperatureDeviceTypeList =
        {
            310, 333, 341, 342,
            345, 1750,

            //DRAVAVEL ////////////////////
            10310, 10333, 10341, 10342
        };

        public static int[] SensorsHasTemperatureCompensationDeviceTypeList =
        {
            386, 389
        };

        public static int[] SensorHasUVSettingDeviceTypeList =
        {
            389
        };

        public static int[] SensorsWithoutBroadcastDeviceTypeList = new int[]
        {
            343, 386, 389
        };

        /// <summary>
        /// The codes are not sorted; each base code is followed by its twin 10000 higher, where one
        /// exists.
        /// </summary>
        public static readonly int[] SensorsWithULDeviceTypeList = new int[]
        {
            324, 326, 335, 342, 10342, 344, 10344
        };

        //增强 MASLA////////////////////////////////////
        public static readonly int[] SensorMASLADeviceTypeList = new int[]
        {
            311, 10311
        };

        /// <summary>
        /// Covers every code in the first list except 323 and 324.
        /// </summary>
        public static int[] SensorsHasLuxDeviceTypeList =
        {
            310, 311, 326, 327,
            333, 334, 335, 338,
            341, 342, 343, 344,
            345, 386, 389, 1502,
            1750,

            //DRAVAVEL ////////////////////
            10310, 10311, 10333,
            10341, 10342, 10343,
            10344
        };

        /// <summary>
        /// Every code here is also in the lux list.
        /// </summary>
        public static readonly int[] SensorsHasConstLuxDeviceTypeList = new int[]
        {
            326, 327, 334, 335,
            338, 341, 342, 343,
            344, 386, 389,

            //DRAVAVEL ////////////////////
            10341, 10342, 10343,
            10344
        };

        public static int[] SensorSetSensitivityAS10 =
        {
            //326：模拟
            //327：智能
            //338：4合1智能
            326,327, 338
        };

        /// <summary>
        /// Equals the constant lux list minus 326, 327 and 338, the three codes in
        /// SensorSetSensitivityAS10.
        /// </summary>
        public static int[] SensorWith12LogicDeviceTypeList =
            {
                334, 335, 341,
                342, 343, 344,

                386, 389,
                //DRAVAVEL////////////////////
                10341, 10342, 10343,
                10344
            };

        /// <summary>
        /// A lookup in a one-code array matches only 1502, yet callers can use the same lookup as
        /// for the other lists.
        /// </summary>
        public static readonly int[] specialDeviceTypeLits1502 =
        {
            1502
        };

        public static int[] specialDeviceTypeLits338 =
        {
            338
        };

        /// <summary>
        /// 389 is also the only code in the UV setting list.
        /// </summary>
        public static readonly int[] SensorWithUnmannedSensitivity = 
        {
            389
        };
    }
}
