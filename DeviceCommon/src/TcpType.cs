namespace DeviceCommon
{
    /// <summary>
    /// 网关 TCP 连接的用途(交给 GateWayCommon.RunTcpReceiveDel 区分接收处理)
    /// </summary>
    public enum TcpType
    {
        WEBSERVER,
        HwMINIzigbee,
    }
}
