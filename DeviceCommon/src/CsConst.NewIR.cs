namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(红外码库按键选择控件 NewIRKeyID 部分)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 红外码库的六类设备名(中文界面用)，顺序同 NewIRKeyID 的菜单 tsm1..tsm6：投影机、风扇、机顶盒、DVD、电视、空调
        /// </summary>
        public static readonly string[] NewIRLibraryDeviceType = { "投影机", "风扇", "机顶盒", "DVD/EVD/VCD", "电视", "空调" };
    }
}
