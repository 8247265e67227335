using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Shared
{
    [Serializable]
    public class ACMerrill : Common // 傑美樂 空調控制模塊
    {
        public byte Power; // 开关
        public byte ScenesMode;// 工作模式
        public byte WorkMode; // 情景模式
        public int DailyPowerConsumption;// 日功耗
        public int MonthlyPowerConsumption;// 月功耗
        public int CurrentPower;// 当前功率
        public ACMerrill()
        {
            Type = DeviceType.ACMerrill;
            DeviceTextID = 553;
        }
        /// <summary>
        /// Each entry addresses its own loop through SubnetID, DeviceID and LoopID.
        /// </summary>
        public List<ACMerrillLoop> mACMerrillLoopList = new List<ACMerrillLoop>();
    }

    [Serializable]
    public class ACMerrillLoop // 傑美樂 空調控制模塊 回路
    {
        public string Name;// 名称
        public byte SubnetID; // 设备子网ID
        public byte DeviceID; // 设备ID
        public byte LoopID; // 回路ID

        public byte Power;// 开关
        public byte TemperatureMode = 0;
        /// <summary>
        /// 0-14. 1：制冷 2：除湿 3：送风 4：自动 5：制热 6：地暖 7：暖风 8：地暖。16： 无特殊
        /// </summary>
        public byte SetMode = 0;
        public byte IndoorTemperature;// 回风温度
        public byte IndoorHumidity;// 湿度
        public byte SetTemperature = 26;// 设置温度
        /// <summary>
        /// 0：一档 1：二档 2： 三档 3：自动 6： 柔风 100：ECO(S)
        /// </summary>
        public byte SetFanSpeed;// 风速
        public byte RealModeAndFanSpeed;// 空调工作模式

        /// <summary>
        /// Derived and excluded from JSON. For example, subnet 1, device 12, loop 3 gives "1_12_3".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual string CommonLoopID
        {
            get
            {
                return SubnetID.ToString() + "_" + DeviceID.ToString() + "_" + LoopID.ToString();
            }
        }
        /// <summary>
        /// Builds a fresh 13-byte payload in a fixed order that receivers read by position. The
        /// array starts at LoopID, and byte 1 is always 0.
        /// </summary>
        public byte[] GetACSendBytes()
        {
            byte[] bytes = new byte[13];
            /*
             * 控制空调操作： 0x31 LoopID 0 回风温度 设置温度 设置温度 设置温度 设置温度 工作模式和风速设定
             * 开关机 设置模式 设置风速 设置温度 回风湿度
             */
            bytes[0] = LoopID;
            bytes[1] = 0;
            bytes[2] = IndoorTemperature;
            // SetTemperature fills bytes 3 to 6 and again byte 11, so a single setting drives all
            // five slots.
            bytes[3] = SetTemperature;
            bytes[4] = SetTemperature;
            bytes[5] = SetTemperature;
            bytes[6] = SetTemperature;
            bytes[7] = RealModeAndFanSpeed;
            bytes[8] = Power;
            bytes[9] = SetMode;
            bytes[10] = SetFanSpeed;
            bytes[11] = SetTemperature;
            bytes[12] = IndoorHumidity;
            return bytes;
        }
        /// <summary>
        /// The stamp starts Time minutes in the past, so a new loop already counts as that old.
        /// Time is static and is set before any instance exists.
        /// </summary>
        public DateTime LastUpdateTime = DateTime.Now.AddMinutes(-Time);
        public static readonly int Time = 1;// 报文发送限制时间（分钟）默认1
    }
}
