using System;

namespace ZalteRo
{
    /// <summary>
    /// One device placed in a wall-app room: its bus address, its kind (bigType/smallType, e.g.
    /// 1 lights, 7 air conditioning, 8 floor heating, 10 security, 254 network module), its
    /// 1-based place in the room, its remark and the language text id of its name.
    /// </summary>
    [Serializable]
    public class RenvetoDevice
    {
        public int ID;
        public byte subnetID;
        public byte deviceID;
        public byte bigType;
        public byte smallType;
        public string remark;
        public int iDeviceTextID;
    }
}
