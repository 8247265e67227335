using System.Collections.ObjectModel;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 离线工程(FrmEcexlEditor)的全局状态
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 当前工程名(ProjectData 下的工程文件夹)
        /// </summary>
        public static string strProjectName = "";
        /// <summary>
        /// 离线设备列表(ProjectData/工程名/GloableOfflineDevice.dat)
        /// </summary>
        public static ObservableCollection<DeviceForProject> myGloableOfflineDevice;
    }
}
