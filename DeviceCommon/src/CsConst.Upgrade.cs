using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(固件升级部分)：系统升级(frmQCUpgrade)与批量 OTA 升级(frmQCOTAUpgrade)
    /// </summary>
    public static partial class CsConst
    {
        #region 固件升级
        /// <summary>
        /// 单个设备升级结束
        /// </summary>
        public static bool MyUpgradeBlnFinish = false;
        /// <summary>
        /// 批量升级结束(进度长时间不变时置位)
        /// </summary>
        public static bool MyQCUpgradeBlnFinish = false;
        /// <summary>
        /// 停止后台升级处理
        /// </summary>
        public static bool isStopDealUogradeBackground = false;
        /// <summary>
        /// 升级界面已打开
        /// </summary>
        public static bool isQCUpgradeFormShow = false;
        /// <summary>
        /// 升级时连接的各房间网关 IP
        /// </summary>
        public static List<string> myDestIps = new List<string>();
        /// <summary>
        /// 导入的房间列表，每个房间带需升级的设备
        /// </summary>
        public static List<ZalteRo.HotelSystem.RoomListWithNeedUpgradeDevicesList> myRoomListWithNeedUpgradeDevicesList = new List<ZalteRo.HotelSystem.RoomListWithNeedUpgradeDevicesList>();
        #endregion
    }
}
