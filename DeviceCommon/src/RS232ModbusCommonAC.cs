using System;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// 通用 Modbus 空调网关：每台 Modbus 空调是一个 HVACFunction(第三方地址 1 到 254 的才列出，
    /// 见 CommonFunctionControl)。代码树里没有文件创建它，列功能时只按类型判断
    /// </summary>
    [Serializable]
    public class RS232ModbusCommonAC : DeviceBasic
    {
        public ObservableCollection<HVACFunction> ModbusDevice = new ObservableCollection<HVACFunction>();
    }
}
