namespace DeviceCommon
{
    /// <summary>
    /// 通用开关号的范围(CommonFunctionControl 列传感器的红外按键通用开关，defined nowhere)：值取自传感器逻辑的通用开关号
    /// (Sensor_12In1 读逻辑时把它们限在 201 到 248)
    /// </summary>
    public enum UVCode
    {
        IRKeyStartCode = 201,
        IRKeyEndCode = 248,
    }
}
