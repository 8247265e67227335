namespace DeviceCommon
{
    /// <summary>
    /// 目标选择控件当前添加哪一类目标
    /// </summary>
    public enum AddTargetType
    {
        Normal,
        MainFunction,
        GVP,
        LinkGateway,
        LinkGatewayScene,
        LinkGatewayLogic,
        WallAppFunction,
        DLPMusicTarget,
    }
}
