/*
 * Shared program-wide lists for device work: dimmers waiting for a DALI refresh, the infrared
 * library tables, and the panel control types. Every list is static and starts empty, so one copy
 * is filled and read by the whole program.
 */
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 设备相关的全局状态(类型在设备文件中)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 等待刷新 DALI 信息的调光器
        /// </summary>
        public static List<Dimmer> UpdateDALIList = new List<Dimmer>();
        /// <summary>
        /// 红外库(本地数据库)
        /// </summary>
        public static List<IRDeviceTable> myIRDeviceTable = new List<IRDeviceTable>();
        /// <summary>
        /// These infrared tables are also empty until they are filled from the local database.
        /// </summary>
        public static List<IRCodeTable> myIRCodeTable = new List<IRCodeTable>();
        public static List<IRDeviceLibraryTable> myIRDeviceLibraryTable = new List<IRDeviceLibraryTable>();
        public static List<IRDeviceLibraryCodeTable> myIRDeviceLibraryCodeTable = new List<IRDeviceLibraryCodeTable>();
        public static List<IRDeviceLirbraryKeyDefine> myIRDeviceLirbraryKeyDefine = new List<IRDeviceLirbraryKeyDefine>();
        /// <summary>
        /// 面板控制类型列表
        /// </summary>
        public static List<PanelControlType> PanelControlTypeList = new List<PanelControlType>();
    }
}
