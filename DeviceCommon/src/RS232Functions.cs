/*
 * Data classes for a device's serial-port functions. They cover serial commands that trigger bus
 * targets, bus-triggered sequences of serial commands, third-party panel buttons, Modbus
 * forwarding entries and sensor readings. Each scalar property stores its value and then calls
 * NotifyPropertyChanged with the new value and the property name, so a bound view sees every
 * assignment, even one that repeats the value. RS232ToBus also reports edits inside its two
 * collections as a property change of the collection itself. The other classes only add fields or
 * properties to FunctionBasic or ButtonBasic.
 */
using System;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// 串口转总线的一条：收到的串口命令(格式、长度、内容)触发的总线目标；总线转串口中作为发送的串口命令
    /// </summary>
    [Serializable]
    public class RS232ToBus : FunctionBasic
    {
        /// <summary>
        /// Both constructors must call SetEvent; without it, edits to RSCMD and Targets would raise
        /// no property change at all.
        /// </summary>
        public RS232ToBus()
        {
            SetEvent();
        }
        public RS232ToBus(Guid guid, Guid project) : base(guid, project)
        {
            SetEvent();
        }

        /// <summary>
        /// 命令格式：0 字符串，1 十六进制
        /// </summary>
        private byte _FormatType;
        public byte FormatType
        {
            get { return _FormatType; }
            set { _FormatType = value; NotifyPropertyChanged(_FormatType, "FormatType"); }
        }
        /// <summary>
        /// 命令长度
        /// </summary>
        private byte _EndCount;
        public byte EndCount
        {
            get { return _EndCount; }
            set { _EndCount = value; NotifyPropertyChanged(_EndCount, "EndCount"); }
        }
        /// <summary>
        /// 串口命令内容
        /// </summary>
        public ObservableCollection<byte> RSCMD = new ObservableCollection<byte>();
        /// <summary>
        /// 收到命令时执行的总线目标
        /// </summary>
        public ObservableCollection<ControlTargets> Targets = new ObservableCollection<ControlTargets>();
        /// <summary>
        /// Pending-write flag for the command parameters; the command-table reader clears it after
        /// loading a command from the device.
        /// </summary>
        public bool isSave232Param { get; set; }

        /// <summary>
        /// Subscribes to the collection instances created by the field initialisers. A collection
        /// assigned to RSCMD or Targets later is not subscribed, so its changes raise nothing. Any
        /// add, remove or clear reports the whole collection under its field name.
        /// </summary>
        private void SetEvent()
        {
            RSCMD.CollectionChanged += (sender, e) => NotifyPropertyChanged(RSCMD, "RSCMD");
            Targets.CollectionChanged += (sender, e) => NotifyPropertyChanged(Targets, "Targets");
        }
    }

    /// <summary>
    /// 总线转串口的一条：总线控制触发时依次发出的串口命令
    /// </summary>
    [Serializable]
    public class BusToRS232 : FunctionBasic
    {
        /// <summary>
        /// Unlike RS232ToBus, no constructor here hooks ControlTarget, so adding or removing
        /// commands raises no property change on this object.
        /// </summary>
        public BusToRS232()
        {
        }
        public BusToRS232(Guid guid, Guid project) : base(guid, project)
        {
        }

        /// <summary>
        /// 参数1
        /// </summary>
        private byte _Param1;
        public byte Param1
        {
            get { return _Param1; }
            set { _Param1 = value; NotifyPropertyChanged(_Param1, "Param1"); }
        }
        /// <summary>
        /// 参数2
        /// </summary>
        private byte _Param2;
        public byte Param2
        {
            get { return _Param2; }
            set { _Param2 = value; NotifyPropertyChanged(_Param2, "Param2"); }
        }
        /// <summary>
        /// Pending-write flag for the two parameters; the setters never set it, so code that edits
        /// Param1 or Param2 has to set it itself.
        /// </summary>
        public bool isSaveParam { get; set; }
        /// <summary>
        /// 依次发出的串口命令
        /// </summary>
        public ObservableCollection<RS232ToBus> ControlTarget = new ObservableCollection<RS232ToBus>();
    }

    /// <summary>
    /// 第三方面板(经串口接入)上的一个按键
    /// </summary>
    [Serializable]
    public class ButtonForThirdPartPanel : ButtonBasic
    {
        public ButtonForThirdPartPanel()
        {
        }
        public ButtonForThirdPartPanel(Guid guid, Guid project) : base(guid, project)
        {
        }

        /// <summary>
        /// 按键在第三方面板上的地址
        /// </summary>
        private byte _ThirdPartPanelID;
        public byte ThirdPartPanelID
        {
            get { return _ThirdPartPanelID; }
            set { _ThirdPartPanelID = value; NotifyPropertyChanged(_ThirdPartPanelID, "ThirdPartPanelID"); }
        }
    }

    /// <summary>
    /// Modbus转发给第三方设备的一条功能(绑定的总线设备通道)
    /// </summary>
    [Serializable]
    public class ModbusTranceferForThirdPart : FunctionBasic
    {
        public ModbusTranceferForThirdPart()
        {
        }
        public ModbusTranceferForThirdPart(Guid guid, Guid project) : base(guid, project)
        {
        }

        /// <summary>
        /// 第三方设备上的地址
        /// </summary>
        private byte _ThirdPartPanelID;
        public byte ThirdPartPanelID
        {
            get { return _ThirdPartPanelID; }
            set { _ThirdPartPanelID = value; NotifyPropertyChanged(_ThirdPartPanelID, "ThirdPartPanelID"); }
        }
    }

    /// <summary>
    /// 串口设备上的湿度功能
    /// </summary>
    [Serializable]
    public class HumidityFunction : FunctionBasic
    {
        public HumidityFunction()
        {
        }
        /// <summary>
        /// Only this constructor sets Type to the humidity sensor entry; an instance made with the
        /// parameterless constructor keeps whatever Type the base gives it.
        /// </summary>
        public HumidityFunction(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.HumiditySensor;
        }


    }

    /// <summary>
    /// 串口设备接入的传感器(类型在第三方配置中)
    /// </summary>
    [Serializable]
    public class SensorFunctionBasic : FunctionBasic
    {
        public SensorFunctionBasic()
        {
        }
        public SensorFunctionBasic(Guid guid, Guid project) : base(guid, project)
        {
        }

        /// <summary>
        /// 当前读数(已按传感器类型换算的文本)
        /// </summary>
        private string _strCurrentValue = "";
        public string strCurrentValue
        {
            get { return _strCurrentValue; }
            // The backing field starts as an empty string rather than null, so a bound text shows
            // nothing before the first reading.
            set { _strCurrentValue = value; NotifyPropertyChanged(_strCurrentValue, "strCurrentValue"); }
        }
    }
}
