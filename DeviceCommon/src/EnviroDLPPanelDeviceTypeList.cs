namespace DeviceCommon
{
    /// <summary>
    /// Enviro DLP 面板的产品类型(类型号在代码里没有，列表为空)
    /// </summary>
    public static class EnviroDLPPanelDeviceTypeList
    {
        public static readonly int[] RENVETOEnviroDLPPanelDeviceTypeList = { };
    }
}
