/*
 * Two sensor helpers: one forwards a process kind to the integer wait overload, and the other
 * packs a sensor list into a byte payload.
 */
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

        /// <summary>
        /// 首字节、条数，之后每条 4 字节：使能、子网、设备、通道
        /// </summary>
        internal static byte[] SensorListToBytes(byte First, System.Collections.Generic.IList<PanelAC.SensorInfo> List)
        {
            // The length is 2 plus 4 bytes per sensor. For two sensors that gives 10 bytes: First,
            // 2, then Enable, SubnetID, DeviceID, ChannelID for each sensor. The count byte keeps
            // only the low 8 bits of List.Count.
            byte[] send = new byte[2 + List.Count * 4];
            send[0] = First;
            send[1] = (byte)List.Count;
            for (int i = 0; i < List.Count; i++)
            {
                send[2 + i * 4] = List[i].Enable;
                send[3 + i * 4] = List[i].SubnetID;
                send[4 + i * 4] = List[i].DeviceID;
                send[5 + i * 4] = List[i].ChannelID;
            }
            return send;
        }
    }
}
