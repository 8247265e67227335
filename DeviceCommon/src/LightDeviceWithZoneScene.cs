/*
 * Adds nothing to LightDeviceBasic; its only constructor chains to the base constructor.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 带区域和场景的灯光类设备(继电器、调光、DMX、干接点模块)的基类；
    /// 区域、场景、序列及其读写都在 LightDeviceBasic 中，这一层只把这类设备归为一族。
    /// </summary>
    [Serializable]
    public class LightDeviceWithZoneScene : LightDeviceBasic
    {
        public LightDeviceWithZoneScene() : base()
        {
        }
    }
}
