using System.Collections.Generic;
using System.Collections.ObjectModel;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 离线编辑(MyEditMode 为 0)时工程里的设备：设备类打开时按 DIndex 找到自己的类型，有记录时先读出备份；
    /// 离线工程(FrmEcexlEditor)的全局状态
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 离线工程里的设备，每项是设备的 DIndex 和类型
        /// </summary>
        public static List<OFFlineDevice> myOFFlineData = new List<OFFlineDevice>();

        public class OFFlineDevice
        {
            public int intOFFlineDeviceIndex;
            public int intDeviceType;
        }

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
