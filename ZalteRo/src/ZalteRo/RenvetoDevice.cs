using System;
using System.Xml.Serialization;

namespace ZalteRo
{
    /// <summary>
    /// One device placed in a wall-app room: its bus address, its kind (bigType/smallType, e.g.
    /// 1 lights, 7 air conditioning, 8 floor heating, 10 security, 254 network module), its
    /// 1-based place in the room, its remark and the language text id of its name.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(RenvetoSimpleLights))]
    [XmlInclude(typeof(RenvetoSimpleCurtains))]
    [XmlInclude(typeof(RenvetoSimpleHVAC))]
    [XmlInclude(typeof(RenvetoSimpleFloorHeating))]
    [XmlInclude(typeof(RenvetoSimpleCCTLightDevice))]
    [XmlInclude(typeof(RenvetoSimpleRGBLightDevice))]
    [XmlInclude(typeof(RenvetoSimpleIPModel))]
    [XmlInclude(typeof(RenvetoSimpleIR))]
    [XmlInclude(typeof(RenvetoSimpleMusicModel))]
    [XmlInclude(typeof(RenvetoSimpleSecurityModel))]
    [XmlInclude(typeof(RenvetoSimpleSensors))]
    [XmlInclude(typeof(RenvetoSimpleFan))]
    [XmlInclude(typeof(RenvetoSimpleFreshAir))]
    [XmlInclude(typeof(RenvetoSimpleThermostaticMixer))]
    [XmlInclude(typeof(RenvetoSimpleUniversalDevice))]
    [XmlInclude(typeof(RenvetoSimpleButtons))]
    [XmlInclude(typeof(RenvetoSimpleSTBDevice))]
    [XmlInclude(typeof(LongxiSpecial))]
    [XmlInclude(typeof(RelayDoorLock))]
    [XmlInclude(typeof(YaleDoorLock))]
    [XmlInclude(typeof(HutlonDoorLock))]
    [XmlInclude(typeof(RoomScene))]
    [XmlInclude(typeof(SpecialScene))]
    public class RenvetoDevice
    {
        public int ID;
        public byte subnetID;
        public byte deviceID;
        public byte bigType;
        public byte smallType;
        public string remark;
        public int iDeviceTextID;
        /// <summary>
        /// The number of channels the device has in the room.
        /// </summary>
        public byte sumChns;

        /// <summary>
        /// Keeps the value edited in the device's channel grid (brightness, curtain state, on/off)
        /// as the current status of channel iChn (1-based); a device with no such channel keeps
        /// nothing.
        /// </summary>
        public void UpdateRenvetoDeviceFrmBasicInformation(byte iChn, string sValue)
        {
            byte[] curStatus = ChannelStatus(iChn);
            if (curStatus != null) curStatus[0] = Convert.ToByte(sValue);
        }

        /// <summary>
        /// The status bytes of channel iChn (1-based), or null when the device has none.
        /// </summary>
        protected virtual byte[] ChannelStatus(byte iChn)
        {
            return null;
        }
    }
}
