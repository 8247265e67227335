using System.Collections;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(旧版云窗体、离线工程部分)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 云设备窗体(FrmRENVETOCloundDevicesInfo)改了设备后置位：云窗体下次读完设备列表时刷新该窗体
        /// </summary>
        public static bool isRefreshDeviceListInEditCloundDeviceForm;
        /// <summary>
        /// 绑定设备到云场景的对话框(FrmAddBindDevice)绑定成功后置位，云窗体据此重读该场景
        /// </summary>
        public static bool UploadRENVETOCloundResult;
        /// <summary>
        /// 离线工程的区域(程序的 ZoneProperty 对象)；ZoneProperty 在程序里，这里只能以 IList 保存
        /// </summary>
        public static IList myZoneList;
        /// <summary>
        /// 全局场景(程序的 GloableSceneList 对象)，各带绑定的工程通道；同上以 IList 保存
        /// </summary>
        public static IList myGloableSceneList;
    }
}
