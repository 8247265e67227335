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

        /// <summary>
        /// AdTouchPanle 按型号取舍上传和读入的字段所用的几组类型(background 总为自定义、场景图片、无 Logo、房间、定时重启)；
        /// 哪里都没有给出这些代码，所以都为空
        /// </summary>
        public static readonly int[] HDLchengduWallappDeviceType = { };
        public static readonly int[] RENVETOStanderVersionWithImangeDeviceType = { };
        public static readonly int[] RENVETOAustraliaPanelDeviceType = { };
        public static readonly int[] RENVETOWallappWithRoomSettingDeviceType = { };
        public static readonly int[] HDLS57WithTimerReStartFunction = { };
    }
}
