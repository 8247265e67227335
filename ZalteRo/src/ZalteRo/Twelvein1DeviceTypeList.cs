/*
 * Holds shared byte constants and two device type number lists as static members.
 */
namespace ZalteRo
{
    internal static class Twelvein1DeviceTypeList
    {
        public const byte TotalLogic = 0x14;

        public const byte sumCommandsInEveryBlock = 10;

        public static readonly int[] RENVETO12in1DeviceType = {308, 321, 10321};

        /// <summary>
        /// The older list holds only 308, which the full list above also contains.
        /// </summary>
        public static readonly int[] RENVETO12in1DeviceTypeOld = {308};

    }
}
