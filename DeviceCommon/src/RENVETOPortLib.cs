namespace DeviceCommon
{
    /// <summary>
    /// 端口(IP/无线 IP 模块)命令号：PelnelixGateway 读写网络模块时用
    /// </summary>
    public static class RENVETOPortLib
    {
        /// <summary>
        /// Bus commands of IP and wireless IP modules. The three wireless status sets are the codes
        /// PelnelixGateway's comments give (start 0xAC14, stop 0xAC16, resume 0xAC3A). The others are
        /// not known from the code: they come from a block (0xF400..) the code uses nowhere; a read X has its
        /// write at X + 2 (as the stand-in bus device pairs them), pairs four apart, so no reply X + 1
        /// meets another; they differ from any real device.
        /// Constants, as the callers pass them both with and without an int cast.
        /// </summary>
        public static class Enum_CommandType
        {
            public const int Cmd_WirelessIpModuleStatusSet_AC14 = 0xAC14;
            public const int Cmd_WirelessIpModuleStatusSet = 0xAC16;
            public const int Cmd_WirelessIpModuleStatusSet_StopOrResumeIpModule = 0xAC3A;
            public const int Cmd_IpModuleStatusRead = 0xF40C;
            public const int Cmd_ReadRemoteControlTargetSetup = 0xF404;
            public const int Cmd_RenvetoRemoteDeviceSetupInfo = 0xF408;
            public const int Cmd_SaveAcRouteConf = 0xF414;
            public const int Cmd_SetRenvetoRemoteDevice = 0xF40A;
            public const int Cmd_SubnetIDFilterRead = 0xF400;
            public const int Cmd_SubnetIDFilterSet = 0xF402;
            public const int Cmd_WirelessIpModuleStatusRead = 0xF410;
            public const int Cmd_WriteRemoteControlTargetSetup = 0xF406;
        }
    }
}
