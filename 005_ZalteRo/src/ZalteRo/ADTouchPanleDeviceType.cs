namespace ZalteRo
{
    /// <summary>
    /// AD 触摸屏的设备类型：酒店列表搜索到的这类设备，名字按 UTF-8 解。
    /// No file of the tree lists these codes, so the list starts empty (every name goes through
    /// HDLPF.Byte2String) until the device-type catalogue supplies them.
    /// </summary>
    public static class ADTouchPanleDeviceType
    {
        public static readonly int[] HDLADTouchPanleDeviceType = { };
    }
}
