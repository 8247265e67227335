using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// One room of a wall-app project: its name, its 1-based id (the tree node's Tag) and the
    /// devices placed in it. isOneIP marks the room made for a one-port network module.
    /// </summary>
    [Serializable]
    public class RoomInformation
    {
        public string sRoomName;
        public int iRoomId;
        public bool isOneIP;
        /// <summary>the room made for a security module / a Longxi gateway</summary>
        public bool isSecurity;
        public bool isLongxi;
        /// <summary>the room's floor and picture file</summary>
        public string sFloor;
        public string sRoomPicture;
        public List<RenvetoDevice> DevicesList;
    }
}
