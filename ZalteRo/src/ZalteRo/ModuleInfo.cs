using ValdaRix.EnumEntity;

namespace ValdaRix.DevicesEntity
{
    /// <summary>
    /// A module of a monitoring project as the monitoring server keeps it (ModuleListUpdate,
    /// GetModuleInfoList): the bus/KNX/Modbus module the functions of the project belong to.
    /// </summary>
    public class ModuleInfo
    {
        public string ModuleVersionInfo { get; set; }
        public string PowerBoxGuid { get; set; }
        public string ModuleTypeEnglishName { get; set; }
        public string ModuleTypeChineseName { get; set; }
        public string ModuleNetworkClientID { get; set; }
        public string ModuleNetworkMac { get; set; }
        public EnumDeviceBelonging ModuleBelong { get; set; }
        public EnumDeviceConnectWay ModuleConnectWay { get; set; }
        public byte ModuleChannelsCount { get; set; }
        public byte ModuleDeviceNumber { get; set; }
        public byte ModuleSubnet { get; set; }
        public string ModuleIPaddress { get; set; }
        public string ModuleMac { get; set; }
        public EnumProtocolStyle ProtocolStyle { get; set; }
        public EnumDeviceBigClass ModuleType { get; set; }
        public string ModuleName { get; set; }
        public string ModuleGuid { get; set; }
        public byte[] HeartBeat { get; set; }
    }
}
