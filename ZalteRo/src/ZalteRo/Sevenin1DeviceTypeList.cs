namespace ZalteRo
{
    /// <summary>
    /// Each list holds only codes also in RENVETO7in1DeviceType, and each feature list is a subset
    /// of the one before it, so a new model must be added to every list whose feature it supports.
    /// </summary>
    static class Sevenin1DeviceTypeList
    {
        /// <summary>
        /// Předpokládaný celkový maximální počet (multi)logiky ve společnosti devicích 7v1
        /// </summary>
        public const byte TotalLogic = 24;
        /// <summary>
        /// Celkový maximální počet parametrů konfigurace jednoho bloku logiky
        /// </summary>
        public const byte sumCommandsInEveryBlock = 20;
        /// <summary>
        /// Seznam 7v1 device typu
        /// </summary>
        public static readonly int[] RENVETO7in1DeviceType =
        {
            0x138,
            0x148,
            0x150,
            0x2860
        };
        /// <summary>
        /// RENVETO7in1 device typ is suported function constlight
        /// </summary>
        public static readonly int[] RENVETO7in1DeviceTypeWithConstBright =
        {
            0x148,
            0x150,
            0x2860
        };
        /// <summary>
        /// RENVETO7in1 device typ is suported constlight function and (multi)logic
        /// </summary>
        public static readonly int[] RENVETO7in1DeviceTypeWith12Logic =
        {
            0x150,
            0x2860
        };
        /// <summary>
        /// RENVETO7in1 device typ is suported 336 fyzikální parametry device
        /// </summary>
        public static readonly int[] RENVETO7in1DeviceType336 =
        {
            0x150,
            0x2860
        };

        /// <summary>
        /// Only 0x148 has 328 parameters, while 0x150 and 0x2860 are in the 336 list, so no code
        /// sits in both lists.
        /// </summary>
        public static readonly int[] RENVETO7in1DeviceType328 =
        {
            0x148
        };
    }
}
