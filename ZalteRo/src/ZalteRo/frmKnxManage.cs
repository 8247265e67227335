using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The KNX project window's state that the KNX project import (KnxClasses.ReadKNXProjectFileToStruct)
    /// fills: the project ([0], its rooms and devices) and the next tag of its floor and room tree.
    /// </summary>
    public partial class frmKnxManage : Form
    {
        public static List<ProjectInformation> myProjectList;
        public static int itvFloorAndRoomNodesTag;
    }
}
