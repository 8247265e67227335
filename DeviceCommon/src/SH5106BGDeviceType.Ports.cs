namespace ZalteRo
{
    /// <summary>
    /// The 4541 and 4542 models SH5106BG reads by port (4541: ports 2 and 4, 4542: also port 3);
    /// each list is its one type, as SH5106BGDeviceType4538 is.
    /// </summary>
    public static partial class SH5106BGDeviceType
    {
        public static readonly int[] SH5106BGDeviceType4541 = new int[] {
            4541
        };

        public static readonly int[] SH5106BGDeviceType4542 = new int[] {
            4542
        };
    }
}
