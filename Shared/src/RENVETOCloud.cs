using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// Data of the older cloud account service (developer server): an account's houses (zones)
    /// with their gateways, devices, scenes and rooms, as the cloud window and the login window
    /// keep them. Written from those windows; only the members they use.
    /// </summary>
    [Serializable]
    public class RENVETOCloud
    {
        /// <summary>
        /// Device types of the cloud. The cloud window counts them on its buttons 1..6 in this
        /// order, and its scene grid reads their names from [CloundDeviceType] "000NN" and the
        /// control of each from [CloundControlType] "000NN" by this number: 1 a level, 2 text
        /// (AC), 3 a level, 4 four values (level and R,G,B), 5 a level.
        /// </summary>
        public enum DeviceType
        {
            LightDimming = 1,
            ACPanel = 2,
            CurtainModule = 3,
            LightRGB = 4,
            UVSwitch = 5,
            LightSwitch = 6,
        }

        /// <summary>
        /// One signed-in account and its houses.
        /// </summary>
        [Serializable]
        public class CloudInfo
        {
            public string strEmail;
            public string strPassword;
            public List<ZoneInfo> myZoneInfo = new List<ZoneInfo>();
        }

        /// <summary>
        /// A house (region). Id/Name are the request fields when a house is renamed.
        /// MyRead2UpFlags: gateways, devices, scenes read from the cloud yet.
        /// </summary>
        [Serializable]
        public class ZoneInfo
        {
            public int RegionID { get; set; }
            public string RegionName { get; set; }
            public int Id { get; set; }
            public string Name { get; set; }
            public bool[] MyRead2UpFlags = new bool[3];
            public List<Gateway> myGatewayList = new List<Gateway>();
            public List<Device> myDeviceList = new List<Device>();
            public List<Scenes> mySceneList = new List<Scenes>();
            public List<RoomInfoRes> myRoomList = new List<RoomInfoRes>();
        }

        [Serializable]
        public class Gateway
        {
            public int Id { get; set; }
            public string MAC { get; set; }
            public string Password { get; set; }
            public string UserName { get; set; }
            public string ProjectName { get; set; }
            public int RegionID { get; set; }
        }

        /// <summary>
        /// Upload request of a gateway added to a house.
        /// </summary>
        [Serializable]
        public class Devices
        {
            public Gateway Gateway { get; set; }
        }

        /// <summary>
        /// A device of a house; DeviceType is the type's name (see DeviceType).
        /// </summary>
        [Serializable]
        public class Device
        {
            public string DeviceType { get; set; }
            public bool isDelete { get; set; }
        }

        [Serializable]
        public class Scenes
        {
            public int Id { get; set; }
            public string SceneMark { get; set; }
            public int RegionID { get; set; }
            public List<SceneObjectiveRes> myObjectList = new List<SceneObjectiveRes>();
        }

        /// <summary>
        /// A device bound to a scene with the value it takes (DataString as shown, DataBytes as
        /// sent); the flags mark local edits not yet saved to the cloud.
        /// </summary>
        [Serializable]
        public class SceneObjectiveRes
        {
            public int SceneOBJId { get; set; }
            public string DeviceName { get; set; }
            public DeviceType DeviceType { get; set; }
            public string MAC { get; set; }
            public int DeviceID { get; set; }
            public int LoopID { get; set; }
            public string DataString { get; set; }
            public byte[] DataBytes { get; set; }
            public bool isNeedUpdate;
            public bool isNeedDelete;
            public bool isDeleteSuccee;
        }

        [Serializable]
        public class RoomInfoRes
        {
            public int Id { get; set; }
            public string RoomName { get; set; }
            public string RoomMark { get; set; }
            public int RegionID { get; set; }
        }
    }
}
