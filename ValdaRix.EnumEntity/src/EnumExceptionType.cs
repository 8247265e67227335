/*
 * Defines three exception kinds, each with a fixed integer value.
 */
namespace ValdaRix.EnumEntity
{
    public enum EnumExceptionType
    {
        /// <summary>
        /// Zero, so an uninitialized value of this enum reads as Unknown.
        /// </summary>
        Unknown =0,
        Current =1,
        Voltage=2
    }
}
