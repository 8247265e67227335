using System;

namespace ZalteRo
{
    /// <summary>
    /// An entry of the offline project's device list (FrmEcexlEditor, kept in
    /// ProjectData/&lt;project&gt;/GloableOfflineDevice.dat): its device type and name, its number in
    /// the list (numbered from 1 as entries are added) and its offline control type.
    /// </summary>
    public partial class DeviceForProject
    {
        public string strDeviceType { get; set; }
        public string strName { get; set; }
        public int DeviceDataIndex { get; set; }
        public string strControlType { get; set; }
    }
}
