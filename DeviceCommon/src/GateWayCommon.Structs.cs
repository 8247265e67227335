using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public partial class GateWayCommon
    {
        // Room binding shapes of the gateway protocol, joined from the program's gateway class
        // (ZalteRo GateWay).
        #region Home bind
        [Serializable]
        public class HomeBindList : UploadProjectInfoToClound.TopicObj
        {
            public List<HomeBind> objects { get; set; } = new List<HomeBind>();
            /// <summary>Bindings changed since the last save to the gateway.</summary>
            public bool isSaveBind { get; set; }
        }
        [Serializable]
        public class getHomeBindList : UploadProjectInfoToClound.TopicObj
        {
            public List<string> objects { get; set; }
        }
        [Serializable]
        public class HomeBind
        {
            /// <summary>
            /// 当前绑定空间ID
            /// </summary>
            public string uid { get; set; }
            /// <summary>
            /// 绑定的函数列表
            /// </summary>
            public List<SidS> functions { get; set; }
            /// <summary>
            /// 绑定的场景列表
            /// </summary>
            public List<SidS> scenes { get; set; }
        }
        [Serializable]
        public class SidS
        {
            public string sid;
        }
        #endregion

        #region 群控
        /// <summary>The gateway's group-control list (read reply and the edited copy).</summary>
        [Serializable]
        public class GroupControlStruct : UploadProjectInfoToClound.TopicObj
        {
            public ObservableCollection<GroupControlObjectStructWhitFlag> objects = new ObservableCollection<GroupControlObjectStructWhitFlag>();
            public GroupControlStruct()
            {
                objects.CollectionChanged += (sender, e) => NotifyPropertyChanged("objects");
            }
        }
        /// <summary>One control group with its edit flags (new, edited, to delete).</summary>
        [Serializable]
        public class GroupControlObjectStructWhitFlag : GroupControlObjectStruct
        {
            public bool isNewAdd { get; set; }
            public bool isSave { get; set; }
            public bool isDelete { get; set; }
        }
        /// <summary>One control group as sent to the gateway: its sid, name, type, member sids and rooms.</summary>
        [Serializable]
        public class GroupControlObjectStruct
        {
            public string sid { get; set; }
            public string name { get; set; }
            public string type { get; set; }
            public List<GroupControlSidsStruct> sids { get; set; } = new List<GroupControlSidsStruct>();
            public List<string> uids { get; set; } = new List<string>();
        }
        [Serializable]
        public class GroupControlSidsStruct
        {
            public string sid { get; set; }
            public string spk { get; set; }
        }
        [Serializable]
        public class GroupControlStructForUpload : UploadProjectInfoToClound.TopicObj
        {
            public List<GroupControlObjectStruct> objects = new List<GroupControlObjectStruct>();
        }
        [Serializable]
        public class GroupControlStructForDelete : UploadProjectInfoToClound.TopicObj
        {
            public List<SidS> objects = new List<SidS>();
        }
        #endregion

        #region 定位/初始化
        // Joined from the program's gateway class (ZalteRo GateWay); RestoreFactory from its callers.
        [Serializable]
        public class PositioningDeviceInfo : UploadProjectInfoToClound.TopicObj
        {
            public PositioningDevice objects { get; set; }
        }

        [Serializable]
        public class PositioningDevice
        {
            public string device_mac { get; set; }
            public int duration_time { get; set; }
        }

        [Serializable]
        public class ResetDevice : UploadProjectInfoToClound.TopicObj
        {
            public ResetDeviceInfo objects;
        }

        [Serializable]
        public class ResetDeviceInfo
        {
            public string device_mac;
        }

        [Serializable]
        public class ResetDeviceWithSecret : UploadProjectInfoToClound.TopicObj
        {
            public MacWithSecret objects;
        }

        [Serializable]
        public class MacWithSecret : ResetDeviceInfo
        {
            public string secret { get; set; }
        }

        /// <summary>Initialisation request that also restores the factory settings.</summary>
        [Serializable]
        public class RestoreFactorySetting : UploadProjectInfoToClound.TopicObj
        {
            public RestoreFactory objects;
        }

        [Serializable]
        public class RestoreFactory : ResetDeviceInfo
        {
            public string reset_factory;
        }
        #endregion
    }
}
