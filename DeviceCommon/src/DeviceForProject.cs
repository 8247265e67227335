using System;

namespace ZalteRo
{
    /// <summary>
    /// One channel of a device placed in a room of the offline project (RoomInfo.myDeviceList):
    /// the device's address and type, the channel, and CurDIndex, the number the room gives it
    /// (RoomInfo numbers its devices from 1 as they are added). Written from RoomInfo, which sorts
    /// by type, subnet, device and channel.
    /// </summary>
    [Serializable]
    public partial class DeviceForProject
    {
        public int DeviceType { get; set; }
        public byte SubnetID { get; set; }
        public byte DeviceID { get; set; }
        public int Channel { get; set; }
        public int CurDIndex { get; set; }
    }
}
