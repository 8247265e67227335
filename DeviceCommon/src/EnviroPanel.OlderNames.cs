/*
 * Wrappers on EnviroPanel that forward to the parameterless Read methods, so callers using these
 * signatures get the same device reads and the same success result.
 */
namespace DeviceCommon
{
    /// <summary>
    /// 彩屏面板的旧名字(全局场景窗口目标页的按键控件用的)：页数、页的图标、按键模式和备注的读
    /// </summary>
    public partial class EnviroPanel
    {
        /// <summary>
        /// 给的地址上读页数
        /// </summary>
        public bool ReadColorPagesCount(byte bytSubID, byte bytDevID, int wdDeviceType)
        {
            // The target address and type are written onto the panel itself before the read, so
            // they stay changed after the call returns.
            SubnetID = bytSubID;
            DeviceID = bytDevID;
            DeviceType = wdDeviceType;
            return ReadColorPagesCount();
        }

        /// <summary>
        /// 读页 bytPageID 的图标(面板按页依次回复，和其余各页一起读)
        /// </summary>
        public bool ReadOnePageInfo(byte bytPageID)
        {
            return ReadPageInfo();
        }

        public bool readButtonModeFromDevice()
        {
            return ReadButtonMode();
        }

        /// <summary>
        /// 读全部按键的备注
        /// </summary>
        public bool readButtonRemark(bool isShowMessage)
        {
            return ReadButtonRemark();
        }
    }
}
