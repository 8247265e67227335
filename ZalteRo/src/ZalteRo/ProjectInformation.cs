using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// One wall-app project as frmThirdApp designs it and keeps it in its .dat file: the rooms
    /// with their devices, the scenes, and the machine code taken from the network module's MAC.
    /// </summary>
    [Serializable]
    public class ProjectInformation
    {
        public List<RoomInformation> RoomsList;
        public List<ControlTemplates> ScenesList;
        public string sMachineCode;
    }
}
