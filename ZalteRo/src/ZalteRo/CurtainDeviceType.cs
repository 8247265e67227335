namespace ZalteRo
{
    /// <summary>
    /// 窗帘电机的类型(FrmChuanMingCurtain 用的名字)，就是 DeviceCommon CurtainDeviceTypeList 里的列表：
    /// 拖动/方向在电机信息里、9704 有指示灯的一类，其中的卷帘，以及用 28728 选项命令的一类
    /// </summary>
    public static class CurtainDeviceType
    {
        public static readonly int[] ChuangMingCurtainDeviceType = CurtainDeviceTypeList.TalvoLioCurtainDeviceType;
        public static readonly int[] ChuangMingRollerCurtainDeviceType = CurtainDeviceTypeList.TalvoLioRollerCurtainDeviceType;
        public static readonly int[] WeiShiDaCurtainDeviceType = CurtainDeviceTypeList.GalmeNixCurtainMoterDeviceType;
    }

    /// <summary>
    /// CsConst.MyEditMode 的值：1 是编辑(连着设备)
    /// </summary>
    public static class editModes
    {
        public const byte Edit = 1;
    }

    /// <summary>
    /// CsConst.MyEditMode 的值(按键编辑控件 UserButtonControl 用的名字)：1 是连着设备编辑
    /// </summary>
    public static class EditMode
    {
        public const byte CommonEdit = 1;
    }
}
