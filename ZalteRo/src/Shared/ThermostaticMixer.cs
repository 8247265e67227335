/*
 * Device model that only sets its device type and a text ID of 0, adding no fields of its own.
 */
using System;

namespace Shared
{
    [Serializable]
    public class ThermostaticMixer : Common // 恆温混匯
    {
        public ThermostaticMixer()
        {
            Type = DeviceType.ThermostaticMixer;
            DeviceTextID = 0;
        }
    }
}
