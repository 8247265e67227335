/*
 * Models a seven-unit air-conditioning module and the single unit it is made of. The module stores
 * seven file paths, and its LongXiACs property reads each file as UTF-8 JSON and rebuilds the unit
 * objects on every access. A unit whose JSON comes back null is replaced by a fresh one numbered
 * by its slot, so the array always holds seven non-null units. LongXiAC turns its mode and
 * fan-speed codes into display text.
 */
using System;
using System.Text;
using Shared.SimpleControl;
using R = Shared.SimpleControl.R;

namespace Shared
{
    /// <summary>
    /// 龙熙模块（七合一）
    /// </summary>
    [Serializable]
    public class LongXiModule : AC
    {
        /// <summary>
        /// Slot i holds the file for unit i+1; every entry starts null until assigned.
        /// </summary>
        public string[] LongXiDevicePaths = new string[7];
        public LongXiModule()
        {
            Type = DeviceType.LongXiAC;
            DeviceTextID = R.MyInternationalizationString.AC;
        }

        /// <summary>
        /// 龙熙AC 列表
        /// </summary>
        public LongXiAC[] LongXiACs
        {
            // Reads and parses all seven files on each get and returns a new array, so editing a
            // returned unit does not change the files or the next result.
            get
            {
                LongXiAC[] s = new LongXiAC[7];
                LongXiAC s1 = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>
                    (CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[0])));
                // A null result becomes a new unit whose LongXiDeviceType is the slot number; slot
                // 0 gets 1 and slot 6 gets 7.
                if (s1 == null) { s1 = new LongXiAC { LongXiDeviceType = 0x01 }; }
                LongXiAC s2 = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>
                    (CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[1])));
                if (s2 == null) { s2 = new LongXiAC { LongXiDeviceType = 0x02 }; }
                LongXiAC s3 = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>
                    (CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[2])));
                if (s3 == null) { s3 = new LongXiAC { LongXiDeviceType = 0x03 }; }
                LongXiAC s4 = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>
                    (CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[3])));
                if (s4 == null) { s4 = new LongXiAC { LongXiDeviceType = 0x04 }; }
                LongXiAC s5 = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>
                    (CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[4])));
                if (s5 == null) { s5 = new LongXiAC { LongXiDeviceType = 0x05 }; }
                LongXiAC s6 = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>
                    (CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[5])));
                if (s6 == null) { s6 = new LongXiAC { LongXiDeviceType = 0x06 }; }
                LongXiAC s7 = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>
                    (CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[6])));
                if (s7 == null) { s7 = new LongXiAC { LongXiDeviceType = 0x07 }; }
                s[0] = s1;
                s[1] = s2;
                s[2] = s3;
                s[3] = s4;
                s[4] = s5;
                s[5] = s6;
                s[6] = s7;
                return s;
            }
        }
    }
    /// <summary>
    /// 老的龙熙空调
    /// </summary>
    [Serializable]
    public class LongXiAC : AC
    {
        public byte OutTemp;     // 室外温度
        public byte Humidity;     // 相对湿度
        public int TVOC;     // TVOC
        public int PM25;     // PM25
        /// <summary>
        /// Numbers units 1 to 7; 0 means no slot has been given.
        /// </summary>
        public int LongXiDeviceType = 0;//空调1---7号
        public byte Wave = 0;    // 摆风 D0=1-开摆风 , D0=0-关掉摆风
        public byte ElectricHeating = 0;    // 电加热 D0=1-开电加热 , D0=0-关掉电加热
        public byte Antifreeze = 0;    // 防冻 D0=1-开防冻 , D0=0-关掉防冻

        public LongXiAC()
        {
            Type = DeviceType.LongXiAC;
            DeviceTextID = R.MyInternationalizationString.AC;
        }
        public string modeText
        {
            get
            {
                // Only mode 0x00 shows as cooling text; every other code, heating included, shows
                // as auto text.
                if (SetMode == 0x00)
                {
                    return "制冷";
                }
                else
                {
                    return "自动";
                }
            }
        }


        public string windText
        {
            get
            {
                // Fan speed 0x03 shows as low and 0x02 as medium; any other value, 0x01 or 0
                // included, shows as high.
                if (SetFanSpeed == 0x03)
                {
                    return "低风";
                }
                else if (SetFanSpeed == 0x02)
                {
                    return "中风";
                }
                else
                {
                    return "高风";
                }
            }
        }
    }
}
