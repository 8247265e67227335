/*
 * Base class for floor-heating functions. It holds the PID enable switch, the PWM limits, the
 * regulation speed and cycle, a working period and a sync switch. Every setter stores the value
 * and then calls NotifyPropertyChanged with the new value and the property name, without comparing
 * against the old value. The class is marked Serializable, so the backing fields travel with the
 * object.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 地热类功能的基类(地热模块通道、面板地热页)：两者共有的PWM调节和工作时段参数；类型的高字节为地热大类 0x08
    /// </summary>
    [Serializable]
    public class FHFunctionBasic : FunctionBasic
    {
        /// <summary>
        /// Does not set Type; only the Guid constructor below marks the function as FoolHeat.
        /// </summary>
        public FHFunctionBasic()
        {
        }
        /// <summary>
        /// Passes both Guids to FunctionBasic first, so any Type set there is then replaced by
        /// FoolHeat.
        /// </summary>
        public FHFunctionBasic(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.FoolHeat;
        }

        /// <summary>
        /// PID调节使能
        /// </summary>
        private byte _PIDEnable;
        public byte PIDEnable
        {
            get { return _PIDEnable; }
            // The field is written before the notification, so handlers that read PIDEnable see
            // the new value.
            set { _PIDEnable = value; NotifyPropertyChanged(_PIDEnable, "PIDEnable"); }
        }
        /// <summary>
        /// 最小PWM(0-100)
        /// </summary>
        private byte _MinPWM;
        public byte MinPWM
        {
            get { return _MinPWM; }
            // No clamping is done here, so a value above 100 is stored and reported as given.
            set { _MinPWM = value; NotifyPropertyChanged(_MinPWM, "MinPWM"); }
        }
        /// <summary>
        /// 最大PWM(0-100)
        /// </summary>
        private byte _MaxPWM;
        public byte MaxPWM
        {
            get { return _MaxPWM; }
            set { _MaxPWM = value; NotifyPropertyChanged(_MaxPWM, "MaxPWM"); }
        }
        /// <summary>
        /// 调节速度
        /// </summary>
        private byte _WorkSpeed;
        public byte WorkSpeed
        {
            get { return _WorkSpeed; }
            set { _WorkSpeed = value; NotifyPropertyChanged(_WorkSpeed, "WorkSpeed"); }
        }
        /// <summary>
        /// 工作周期
        /// </summary>
        private byte _WorkCycle;
        public byte WorkCycle
        {
            get { return _WorkCycle; }
            set { _WorkCycle = value; NotifyPropertyChanged(_WorkCycle, "WorkCycle"); }
        }
        /// <summary>
        /// 工作时段开始：时
        /// </summary>
        private byte _StartTimeH;
        /// <summary>
        /// The period is held as four separate hour and minute bytes with no range check, so a
        /// value such as 25 or 61 is stored unchanged.
        /// </summary>
        public byte StartTimeH
        {
            get { return _StartTimeH; }
            set { _StartTimeH = value; NotifyPropertyChanged(_StartTimeH, "StartTimeH"); }
        }
        /// <summary>
        /// 工作时段开始：分
        /// </summary>
        private byte _StartTimeM;
        public byte StartTimeM
        {
            get { return _StartTimeM; }
            set { _StartTimeM = value; NotifyPropertyChanged(_StartTimeM, "StartTimeM"); }
        }
        /// <summary>
        /// 工作时段结束：时
        /// </summary>
        private byte _EndTimeH;
        public byte EndTimeH
        {
            get { return _EndTimeH; }
            set { _EndTimeH = value; NotifyPropertyChanged(_EndTimeH, "EndTimeH"); }
        }
        /// <summary>
        /// 工作时段结束：分
        /// </summary>
        private byte _EndTimeM;
        public byte EndTimeM
        {
            get { return _EndTimeM; }
            set { _EndTimeM = value; NotifyPropertyChanged(_EndTimeM, "EndTimeM"); }
        }
        /// <summary>
        /// 温度和模式同步使能
        /// </summary>
        private byte _TempAndModeSysEnable;
        public byte TempAndModeSysEnable
        {
            get { return _TempAndModeSysEnable; }
            // The property name is passed as a string literal that the compiler does not check, so
            // it must be edited by hand if the property is renamed.
            set { _TempAndModeSysEnable = value; NotifyPropertyChanged(_TempAndModeSysEnable, "TempAndModeSysEnable"); }
        }
    }
}
