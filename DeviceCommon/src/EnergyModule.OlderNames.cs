/*
 * Partial EnergyModule that adds a load-finished flag and a nested holder for Modbus serial
 * settings, each setting paired with its own save flag; all are plain public fields with no logic.
 */
namespace DeviceCommon
{
    /// <summary>
    /// 能耗模块的旧名字(能耗模块基本信息控件 UserControlEnergyBasicInfo 用的)：Modbus 的波特率、校验位、轮询时间和它们的保存标志，
    /// 以及读完的标志(读完前控件的选择不算修改)。哪里都没有它们的读写
    /// </summary>
    public partial class EnergyModule
    {
        public bool isLoadFinshed;

        /// <summary>
        /// Initialized inline, so each EnergyModule starts with its own zeroed settings object.
        /// </summary>
        public ModbusCommonInfo oModbusCommonInfo = new ModbusCommonInfo();

        public class ModbusCommonInfo
        {
            /// <summary>波特率(1200..57600 的序号)</summary>
            public byte bytBaudRate;
            /// <summary>校验位(从 1 数)</summary>
            public byte bytParityBit;
            public short iPollingTime;
            public bool isSaveBaudRate;
            public bool isSavePollingTime;
        }
    }
}
