/*
 * Sensor device model whose constructor sets its Type and a fixed DeviceTextID of 314.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
    [Serializable]
    public class Sensor:Common
    {
        public Sensor()
        {
            Type = DeviceType.Sensor;

            DeviceTextID = 314;
        }

        public int SensorTypeTestID = MyInternationalizationString.Sensor;

    }
}
