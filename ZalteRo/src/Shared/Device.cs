/*
 * Serializable device models for lights, door locks and sensors, each fixing its DeviceType and
 * display text IDs in its constructor. Every Sensor subclass here runs Sensor's constructor first
 * and then overwrites Type, DeviceTextID and SensorTypeTestID, so the most derived constructor
 * decides what a device reports. LightDALI keeps colour-tone values as high and low byte pairs and
 * joins them into 16-bit integers for its range checks. Readings are plain public fields with no
 * range checks.
 */
using System;
using Shared.SimpleControl;
using R = Shared.SimpleControl.R;

namespace Shared
{
    /// <summary>
    /// 设备类
    /// </summary>
    [Serializable]
    public class JMFoolHeat : FoolHeat
    {
        /// <summary>
        /// Runs after FoolHeat's constructor, so these two values replace any the base class set.
        /// </summary>
        public JMFoolHeat()
        {
            Type = DeviceType.JMFoolHeat;
            DeviceTextID = 104;
        }

    }

    [Serializable]
    public class LightDALI : LightDimming
    {
        public LightDALI()
        {
            Type = DeviceType.LightDALI;
            DeviceTextID = 3;
        }

        public byte LoopType = 0x08;

        /// <summary>
        /// Starts at 0 on construction and nothing in this class changes it.
        /// </summary>
        public byte Online = 0;//在线状态

        //冷暖色参数读取结果，bit7表示冷暖色控制功能实现方式，0表示通过灰度区间控制；bit6表示冷暖色控制功能是否启动，0-开启，1-关闭
        public byte WarmTones_High_Modular = 0x1B;//取值0~0x27
        public byte WarmTones_Low_Modular = 0x58;//取值0~0xD8

        public byte CoolTones_High_Modular = 0x07;//取值0~0x27
        public byte CoolTones_Low_Modular = 0xD0;//取值0~0xD8

        public byte WarmTones_High = 0x07;//取值25~127
        public byte WarmTones_Low = 0xD0;//取值25~127

        public byte CoolTones_High = 0x1B;//取值128~255
        public byte CoolTones_Low = 0x58;//取值128~255


        public byte CurTones_High = 0x0;//IIC逻辑板DALI光色值
        public byte CurTones_Low = 0x0;//IIC逻辑板DALI光色值

        /// <summary>
        /// Joins the bytes high-first as High*256+Low; with the defaults 0x1B and 0x58 this gives
        /// 27*256+88 = 7000, and CoolTones_Modular gives 0x07, 0xD0 = 7*256+208 = 2000.
        /// </summary>
        public int WarmTones_Modular { get => WarmTones_High_Modular * 256 + WarmTones_Low_Modular; }
        public int CoolTones_Modular { get => CoolTones_High_Modular * 256 + CoolTones_Low_Modular; }

        /// <summary>
        /// The plain pairs default the other way round from the _Modular pairs: WarmTones = 0x07,
        /// 0xD0 = 2000 and CoolTones = 0x1B, 0x58 = 7000.
        /// </summary>
        public int WarmTones { get => WarmTones_High * 256 + WarmTones_Low; }
        public int CoolTones { get => CoolTones_High * 256 + CoolTones_Low; }
        /// <summary>
        /// Both bytes start at 0, so CurTone is 0 until they are set.
        /// </summary>
        public int CurTone { get => CurTones_High * 256 + CurTones_Low; }

        /// <summary>
        /// Absolute difference, so it does not matter which end is larger; with the defaults both
        /// |7000-2000| and |2000-7000| give 5000.
        /// </summary>
        public int TonesRange { get => Math.Abs(CoolTones - WarmTones); }
        public int TonesRange_Modular { get => Math.Abs(CoolTones_Modular - WarmTones_Modular); }
        /// <summary>
        /// True with the defaults because the range is 5000, and false as soon as CoolTones equals
        /// WarmTones; the _Modular pair plays no part here.
        /// </summary>
        public bool TonesFunction { get => TonesRange > 0; }
        
    }

    /// <summary>
    /// 灯负载锁控制器
    /// </summary>
    [Serializable]
    public class LightDoorLock : Common
    {
        /// <summary>
        /// The subnet, device and loop bytes start at 0 and the constructor does not set them.
        /// </summary>
        public byte ReadStatusSubnetID;
        public byte ReadStatusDeviceID;
        public byte ReadStatusLoopID;
        /// <summary>
        /// Starts at 0x00, the same start value YaleDoorLock uses.
        /// </summary>
        public byte CurrentStatus = 0x00;

        public LightDoorLock()
        {
            // Uses the same DeviceTextID, 10104, as YaleDoorLock but a different DeviceType.
            Type = DeviceType.DoorLockRelay;
            DeviceTextID = 10104;
        }
    }

    /// <summary>
    /// 传感器
    /// </summary>
    [Serializable]
    public class Sensor : Common
    {
        /// <summary>
        /// The field initializer runs before this constructor body and before any subclass
        /// constructor, and every subclass below assigns it again.
        /// </summary>
        public int SensorTypeTestID = R.MyInternationalizationString.Sensor;

        public Sensor()
        {
            // These base values hold only for a plain Sensor; every subclass in this file
            // reassigns both.
            Type = DeviceType.Sensor;
            DeviceTextID = 314;
        }
    }

    /// <summary>
    /// 移动侦测传感器
    /// </summary>
    [Serializable]
    public class SensorMobileDetection : Sensor
    {
        /// <summary>
        /// Sensitivity and Status start at 0 while Enable starts true, the same Enable start value
        /// most sensors here use.
        /// </summary>
        public byte Sensitivity;
        public byte Status;
        public bool Enable = true;

        public SensorMobileDetection()
        {
            Type = DeviceType.SensorMobileDetection;
            // Replaces the base 314 with the generic Sensor resource ID, and the specific kind
            // moves into SensorTypeTestID.
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorMobileDetection;
        }
    }

    /// <summary>
    /// 温度传感器
    /// </summary>
    [Serializable]
    public class SensorTemperature : Sensor
    {
        /// <summary>
        /// Held as a double, so fractional readings are kept, unlike the int readings of most other
        /// sensors here.
        /// </summary>
        public double CurrentTemperature;

        public SensorTemperature()
        {
            Type = DeviceType.SensorTemperature;
            // Temperature, humidity, illumination, TVOC and CO2 take the Environmental text ID;
            // the other sensors in this file take Sensor.
            DeviceTextID = R.MyInternationalizationString.Environmental;
            SensorTypeTestID = R.MyInternationalizationString.SensorTemperature;
        }
    }

    /// <summary>
    /// 湿度传感器
    /// </summary>
    [Serializable]
    public class SensorHumidity : Sensor
    {
        /// <summary>
        /// Also a double, like temperature and TVOC.
        /// </summary>
        public double CurrentHumidity;
        public bool Enable = true;

        public SensorHumidity()
        {
            Type = DeviceType.SensorHumidity;
            DeviceTextID = R.MyInternationalizationString.Environmental;
            SensorTypeTestID = R.MyInternationalizationString.SensorHumidity;
        }
    }

    /// <summary>
    /// 照度传感器
    /// </summary>
    [Serializable]
    public class SensorIllumination : Sensor
    {
        /// <summary>
        /// Held as an int, so only whole-number illumination values fit.
        /// </summary>
        public int CurrentIllumination;
        public bool Enable = true;

        public SensorIllumination()
        {
            Type = DeviceType.SensorIllumination;
            DeviceTextID = R.MyInternationalizationString.Environmental;
            SensorTypeTestID = R.MyInternationalizationString.SensorIllumination;
        }
    }

    /// <summary>
    /// TVOC传感器
    /// </summary>
    [Serializable]
    public class SensorTVOC : Sensor
    {
        /// <summary>
        /// A double, like temperature and humidity.
        /// </summary>
        public double CurrentTVOC;
        public bool Enable = true;

        public SensorTVOC()
        {
            Type = DeviceType.SensorTVOC;
            DeviceTextID = R.MyInternationalizationString.Environmental;
            SensorTypeTestID = R.MyInternationalizationString.SensorTVOC;
        }
    }

    /// <summary>
    /// PM2.5传感器
    /// </summary>
    [Serializable]
    public class SensorPM25 : Sensor
    {
        /// <summary>
        /// Held as an int, so PM2.5 values are whole numbers.
        /// </summary>
        public int CurrentPM25;
        public bool Enable = true;

        public SensorPM25()
        {
            Type = DeviceType.SensorPM25;
            // Despite being an air measurement, PM2.5 takes the Sensor text ID rather than
            // Environmental.
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorPM25;
        }
    }

    /// <summary>
    /// CO2传感器
    /// </summary>
    [Serializable]
    public class SensorCO2 : Sensor
    {
        public int CurrentCO2;
        public bool Enable = true;

        public SensorCO2()
        {
            Type = DeviceType.SensorCO2;
            DeviceTextID = R.MyInternationalizationString.Environmental;
            SensorTypeTestID = R.MyInternationalizationString.SensorCO2;
        }
    }

    /// <summary>
    /// LPG传感器
    /// </summary>
    [Serializable]
    public class SensorLPG : Sensor
    {
        /// <summary>
        /// A byte, so only 0 to 255 fit, unlike the int readings of the COH2 and CH4 sensors.
        /// </summary>
        public byte CurrentLPG;
        public bool Enable = true;

        public SensorLPG()
        {
            Type = DeviceType.SensorLPG;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorLPG;
        }
    }

    /// <summary>
    /// COH2传感器
    /// </summary>
    [Serializable]
    public class SensorCOH2 : Sensor
    {
        public int CurrentCOH2;
        public bool Enable = true;

        public SensorCOH2()
        {
            Type = DeviceType.SensorCOH2;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorCOH2;
        }
    }

    /// <summary>
    /// CH4传感器
    /// </summary>
    [Serializable]
    public class SensorCH4 : Sensor
    {
        public int CurrentCH4;
        public bool Enable = true;

        public SensorCH4()
        {
            Type = DeviceType.SensorCH4;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorCH4;
        }
    }

    /// <summary>
    /// 烟雾传感器
    /// </summary>
    [Serializable]
    public class SensorSmoke : Sensor
    {
        /// <summary>
        /// An int status code, where the other sensors hold a measured value.
        /// </summary>
        public int CurrentStatus;
        public bool Enable = true;


        public SensorSmoke()
        {
            Type = DeviceType.SensorSmoke;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorSmoke;
        }
    }

    /// <summary>
    /// 风速
    /// </summary>
    [Serializable]
    public class SensorWindSpeed : Sensor
    {
        /// <summary>
        /// Wind speed and wind pressure both hold whole-number int readings.
        /// </summary>
        public int CurrentWindSpeed;
        public bool Enable = true;


        public SensorWindSpeed()
        {
            Type = DeviceType.SensorWindSpeed;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorWindSpeed;
        }
    }

    /// <summary>
    /// 风压
    /// </summary>
    [Serializable]
    public class SensorWindPressure : Sensor
    {
        public int CurrentWindPressure;
        public bool Enable = true;


        public SensorWindPressure()
        {
            Type = DeviceType.SensorWindPressure;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorWindPressure;
        }
    }

    //液体类

    /// <summary>
    /// 流速
    /// </summary>
    [Serializable]
    public class SensorLiquidFlow : Sensor
    {
        /// <summary>
        /// The liquid flow, pressure and depth sensors each hold one int reading with Enable
        /// starting true.
        /// </summary>
        public int CurrentLiquidFlow;
        public bool Enable = true;


        public SensorLiquidFlow()
        {
            Type = DeviceType.SensorLiquidFlow;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorLiquidFlow;
        }
    }

    /// <summary>
    /// 压力
    /// </summary>
    [Serializable]
    public class SensorLiquidPressure : Sensor
    {
        public int CurrentLiquidPressure;
        public bool Enable = true;


        public SensorLiquidPressure()
        {
            Type = DeviceType.SensorLiquidPressure;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorLiquidPressure;
        }
    }

    /// <summary>
    /// 液位
    /// </summary>
    [Serializable]
    public class SensorLiquidDepth : Sensor
    {
        public int CurrentLiquidDepth;
        public bool Enable = true;


        public SensorLiquidDepth()
        {
            Type = DeviceType.SensorLiquidDepth;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorLiquidDepth;
        }
    }

    /// <summary>
    /// 雨量
    /// </summary>
    [Serializable]
    public class SensorRainfall : Sensor
    {
        /// <summary>
        /// Int reading, 0 until assigned.
        /// </summary>
        public int CurrentRainfall;
        public bool Enable = true;

        public SensorRainfall()
        {
            Type = DeviceType.SensorRainfall;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorRainfall;
        }
    }

    //重力类
    /// <summary>
    /// 重量
    /// </summary>
    [Serializable]
    public class SensorWeight : Sensor
    {
        /// <summary>
        /// Weight and height hold int readings, so fractional values need scaling before they are
        /// stored.
        /// </summary>
        public int CurrentWeight;
        public bool Enable = true;

        public SensorWeight()
        {
            Type = DeviceType.SensorWeight;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorWeight;
        }
    }

    /// <summary>
    /// 高度
    /// </summary>
    [Serializable]
    public class SensorHeightLength : Sensor
    {
        public int CurrentHeightLength;
        public bool Enable = true;

        public SensorHeightLength()
        {
            Type = DeviceType.SensorHeightLength;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorHeightLength;
        }
    }

    /// <summary>
    /// 速度
    /// </summary>
    [Serializable]
    public class SensorVelocity : Sensor
    {
        public int CurrentVelocity;
        public bool Enable = true;

        /// <summary>
        /// Type is set to DeviceType.SensorVelocity here, so a velocity sensor reports its own
        /// device type.
        /// </summary>
        public SensorVelocity()
        {
            Type = DeviceType.SensorVelocity;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorVelocity;
        }
    }

    /// <summary>
    /// 振动
    /// </summary>
    [Serializable]
    public class SensorVibration : Sensor
    {
        /// <summary>
        /// Int reading with Enable starting true, like the other sensors in this group.
        /// </summary>
        public int CurrentVibration;
        public bool Enable = true;


        public SensorVibration()
        {
            Type = DeviceType.SensorVibration;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorVibration;
        }
    }

    //电流类
    /// <summary>
    /// 电压
    /// </summary>
    [Serializable]
    public class SensorVoltage : Sensor
    {
        /// <summary>
        /// Voltage, current and power each hold one int reading, so fractional electrical values
        /// must be scaled to whole numbers.
        /// </summary>
        public int CurrentVoltage;
        public bool Enable = true;


        public SensorVoltage()
        {
            Type = DeviceType.SensorVoltage;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorVoltage;
        }
    }

    /// <summary>
    /// 电流
    /// </summary>
    [Serializable]
    public class SensorCurrent : Sensor
    {
        public int CurrentCurrent;
        public bool Enable = true;


        /// <summary>
        /// Type is set to DeviceType.SensorCurrent here, so a current sensor reports its own
        /// device type.
        /// </summary>
        public SensorCurrent()
        {
            Type = DeviceType.SensorCurrent;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorCurrent;
        }
    }

    /// <summary>
    /// 功率
    /// </summary>
    [Serializable]
    public class SensorPower : Sensor
    {
        public int CurrentPower;
        public bool Enable = true;


        public SensorPower()
        {
            Type = DeviceType.SensorPower;
            DeviceTextID = R.MyInternationalizationString.Sensor;
            SensorTypeTestID = R.MyInternationalizationString.SensorPower;
        }
    }

    /// <summary>
    /// 门锁控制器
    /// </summary>
    [Serializable]
    public class YaleDoorLock : Common
    {
        /// <summary>
        /// Starts at 0 and the constructor does not set it.
        /// </summary>
        public byte PhysicsLoopID;
        public byte CurrentStatus = 0x00;

        public YaleDoorLock()
        {
            // Shares DeviceTextID 10104 with LightDoorLock but reports DoorLockYale as its type.
            Type = DeviceType.DoorLockYale;
            DeviceTextID = 10104;
        }
    }
}
