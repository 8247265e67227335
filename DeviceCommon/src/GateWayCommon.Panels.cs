namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Display language a voice panel is set to (sent as "cn"/"tw").
        /// </summary>
        public enum ChSettings
        {
            cn,
            tw,
        }

        /// <summary>
        /// Clock format of a panel (sent as "24H"/"12H").
        /// </summary>
        public enum HourSystems
        {
            Type24H,
            Type12H,
        }

        /// <summary>
        /// Date format of a panel (sent as "yyyy/mm/dd", "dd/mm/yyyy", "mm/dd/yyyy").
        /// </summary>
        public enum DateFormatSetting
        {
            yyyy_mm_dd,
            dd_mm_yyyy,
            mm_dd_yyyy,
        }
    }
}
