namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 传感器读写后的等待：读取10毫秒，设置20毫秒
        /// </summary>
        public static void TimeBetwnNext(SensorBasic.WhatProcess process, DeviceBasic device = null)
        {
            TimeBetwnNext((int)process, device);
        }
    }
}
