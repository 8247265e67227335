using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// Global scene records (GloableScen, CsEventArgs.cs): per device and zone, the zone remark,
    /// the scene list (remark, run time, DALI fade), the channels in the zone and each scene's
    /// channel levels. The isSave flags mark edits not yet written to the device.
    /// </summary>
    public delegate void ListChangedEventHandler<T>(object sender, object t);

    [Serializable]
    public class ZoneRemarkList
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public byte ZoneID;
        public string ZoneRemark = "";
    }

    [Serializable]
    public class GloableSceneList
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public byte ZoneID;
        public int SceneID;
        public string SceneRemark = "";
        public bool isSaveSceneRemark;
        /// <summary>场景运行时间（秒）</summary>
        public int SceneRuntime;
        public bool isSaveSceneRuntime;
        /// <summary>DALI 渐变时间（CsConst.arayDALITime 的序号）</summary>
        public byte DALITime;
        public bool isSaveDALITime;
        /// <summary>运行时间(分:秒)，场景表里显示的</summary>
        public string strSceneruntime => HDLPF.GetStringFromTime(SceneRuntime, ":");
        /// <summary>DALI 渐变时间的文字</summary>
        public string strDALITime => DALITime < CsConst.arayDALITime.Length ? CsConst.arayDALITime[DALITime] : "";
        /// <summary>Channels of the offline project bound to the scene (RoomInfo unbinds a removed device)</summary>
        public List<DeviceForProject> BindedChannel = new List<DeviceForProject>();
    }

    [Serializable]
    public class GloableScenChannelList
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public string DevicestrIP = "";
        public byte ZoneID;
        public int ChannleID;
        /// <summary>0 调光回路，1 继电器回路</summary>
        public int ChannelType;
        public string ChannelRemark = "";
        public byte Percent;
    }

    [Serializable]
    public class GloableScenSceneLevele
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public string DevicestrIP = "";
        public byte ZoneID;
        public int SceneID;
        /// <summary>区内每个回路的亮度</summary>
        public List<byte> LevelList = new List<byte>();
        public bool isSaveLevel;
        /// <summary>场景运行时间（秒）</summary>
        public int Time;
        public byte DaLiTime;
        public bool isSaveTime;
    }
}
