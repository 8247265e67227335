using DeviceCommon;

namespace ZalteRo
{
    public partial class RENVETOButton
    {
        /// <summary>
        /// 定时模式按键的定时(FrmEditClock 编辑)
        /// </summary>
        public ClockInfo myClockInfo;
    }
}
