/*
 * Holds one dimmer output channel's settings, such as load type, level limits, dimming behaviour
 * and power-on levels, together with its current, fault and alarm readings, as a plain
 * serializable record of public fields whose only logic is the constructor's defaults.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// Serialization writes these fields as they are, so renaming or retyping one changes the
    /// stored form.
    /// </summary>
    [Serializable]
    public class DimmerChnG2
    {
        public int ID;
        public string Remark;
        public int LoadType;                //负载类型：LED=1，白炽灯=2，卤素灯=3，电动插头=4，电源插头=5
        public int MinValue;
        public int MaxValue;
        /// <summary>
        /// Starts at 0, so a new channel counts as switch type until set to 100.
        /// </summary>
        public int MaxLevel = 0;               //开关：0，调光：100
        public byte dimmingProfile;         //调光曲线
        public byte outPutType;             //输出方式
        public byte DimmingMode;            //调节模式
        public byte levelIfNoPower;         //无电状态值
        public byte levelWhenPowerOn;       //通电瞬时值
        public byte bytChannelLink;         //是否关联
        public byte MinValueWhenCombination; //关联最小值
        public int intBelongs = 0;                     //归属区域

        public byte bytCurBrightness;       //电流亮度值

        public int Current;                 //电流值
        public int Overcurrent;             //绝大电流值
        public byte OvercurrentProtactAlarm;//过流报警设置
        public byte isOvercurrentProtect;   //多通道过流保护状态
        public byte OvercurrentAlram;       //过流报警状态
        public byte isOverCurrent;          //超过额定电流状态
        public byte ShortCircuitAlarm;      //短路报警设置
        public byte isShortCircuit;         //短路状态
        public byte OpencircuitaAlarm;      //断路报警设置
        public byte isOpenCircuita;         //断路状态

        public byte bytFireIntensity;       //亮灯强度
        public byte bytOnStair;             //上电是否进入阶梯模式 
        public int intONTime;              //阶梯模式时间

        public bool isSaveMinValueWhenCombination = false;
        public bool isSaveRemark = false;

        /// <summary>
        /// Remark starts empty rather than null; the MaxLevel and intBelongs assignments repeat
        /// their initializers, and every other field keeps its type default.
        /// </summary>
        public DimmerChnG2()
        {
            Remark = "";
            LoadType = 0;
            MinValue = 0;
            MaxValue = 0;
            MaxLevel = 0;
            intBelongs = 0;
        }
    }
}
