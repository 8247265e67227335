/*
 * Data models for fresh-air devices. FreshAir holds on/off status, fan and mode bytes and float
 * sensor readings. FreshAirThirdParty holds byte-sized settings and readings and packs them into a
 * control payload. Both constructors set their own device type and share text ID 458.
 */
using System;

namespace Shared
{
    [Serializable]
    public class FreshAir : Common // 新风
    {
        public byte SwitchStatus;// 开关机状態
        public byte WindSpeed;// 风速
        public byte SetPattern;// 设置模式
        public byte EnableValue1;// 使能值1
        public byte EnableValue2;// 使能值2
        public float InTemp;// 进风温度
        public float OutTemp; // 出风温度
        public float Humidity;// 湿度
        public float PM25; // 颗粒物浓度/μg/m³
        public float TVOC;// TVOC有机物浓度 PPB
        public float CO2;// CO2浓度 PPM

        public FreshAir()
        {
            Type = DeviceType.FreshAir;
            DeviceTextID = 458;
        }
    }

    // 第三方新风
    [Serializable]
    public class FreshAirThirdParty : Common
    {
        public byte FreshAirType;// 新风类型
        public byte SwitchStatus;// 开关机
        /// <summary>
        /// SetMode and SetEnergySavingMode start at 1 and the other bytes at 0, so an untouched
        /// instance sends 1 at payload positions 3 and 4.
        /// </summary>
        public byte SetMode = 1;// 工作模式
        public byte SetEnergySavingMode = 1;// 节能模式
        public byte SetWindSpeed;// 风量设定
        public byte SetHumidity;// 湿度设定
        public byte InTemp;// 进风温度
        public byte InHumidity;// 回风湿度
        public byte FilterRemaining;// 滤芯寿命剩余
        public byte TimeoutState;// 湿度超时状态


        public FreshAirThirdParty()
        {
            Type = DeviceType.FreshAirThirdParty;
            DeviceTextID = 458;
        }

        /// <summary>
        /// Builds a new 11-byte array on each read. LoopID comes from the base class and goes
        /// first; the rest follow in declaration order. Reordering the initializer changes the
        /// payload layout.
        /// </summary>
        public byte[] SendBytes
        {
            get
            {
                var loopID = LoopID;
                byte[] bytes =
                {
                    loopID,
                    FreshAirType,
                    SwitchStatus,
                    SetMode,
                    SetEnergySavingMode,
                    SetWindSpeed,
                    SetHumidity,
                    InTemp,
                    InHumidity,
                    FilterRemaining,
                    TimeoutState
                };
                return bytes;
            }
        }
    }
}
