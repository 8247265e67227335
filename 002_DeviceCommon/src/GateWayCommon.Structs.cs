using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public partial class GateWayCommon
    {
        // Room binding shapes of the gateway protocol, joined from the program's gateway class
        // (005 GateWay).
        #region Home bind
        [Serializable]
        public class HomeBindList : UploadProjectInfoToClound.TopicObj
        {
            public List<HomeBind> objects { get; set; } = new List<HomeBind>();
            /// <summary>Bindings changed since the last save to the gateway.</summary>
            [JsonIgnore]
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
    }
}
