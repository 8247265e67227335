/*
 * Device model classes for a building-control client, each holding one device's identity, state
 * and settings as public fields and marked Serializable. Every class that derives from Common sets
 * Type in its constructor, and most also set DeviceTextID. Subclass constructors run after their
 * base constructors, so a derived class such as LightEnergySwitch or MusicA31 overwrites the Type
 * and text id its base just assigned. InfraredMode fills its function-key lists from InfraredType,
 * and InitFunction persists the device through FileUtils.SaveEquipmentMessage. LightDimming
 * overrides MinClass for DALI modules, and MusicModel frames text commands as
 * carriage-return-terminated ASCII bytes.
 */
using Newtonsoft.Json;
using Shared.SimpleControl.R;
using System;
using System.Collections.Generic;
using System.Text;

namespace Shared
{
    /// <summary>
    /// Infrared remote device whose available keys depend on InfraredType; InfraredType must be set
    /// before InitFunction or InitInherentFunction is called, because both look only at it.
    /// </summary>
    [Serializable]
    public class InfraredMode : Common
    {
        /// <summary>
        /// Port is held as text, defaulting to "1", not as a number.
        /// </summary>
        public string Port = "1";
        public bool IsUniversalSwitch = false;

        public bool isOpen = false;

        /// <summary>
        /// DeviceTextID is set here to the literal 41 instead of a MyInternationalizationString
        /// member as the other classes do.
        /// </summary>
        public InfraredMode()
        {
            Type = DeviceType.InfraredMode;
            DeviceTextID = 41;
        }
        /// <summary>
        /// While InfraredType stays NULL, InitFunction leaves infraredFuntionList empty and
        /// InitInherentFunction adds nothing.
        /// </summary>
        public InfraredType InfraredType = InfraredType.NULL;
        //出厂操作功能列表
        public List<InfraredCustomKey> infraredFuntionList = new List<InfraredCustomKey>();
        //固有功能列表
        public List<InfraredCustomKey> infraredInherentFunctions = new List<InfraredCustomKey>();

        /// <summary>
        /// Rebuilds infraredFuntionList from scratch, so repeated calls replace the list instead of
        /// growing it. TV gets 21 keys and STB gets 18, in the listed order rather than numeric
        /// order. Any other type ends with an empty list. Each key sets only functionCode, so
        /// functionName stays "" and universalSwitchId stays 0.
        /// </summary>
        public void InitFunction()
        {
            infraredFuntionList = new List<InfraredCustomKey>();

            // TV list: codes 1 through 21 each appear exactly once.
            if (InfraredType == InfraredType.TV)
            {
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 8 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 9 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 10 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 11 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 12 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 13 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 14 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 15 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 20 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 16 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 18 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 3 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 6 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 5 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 1 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 7 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 4 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 17 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 19 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 2 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 21 });
            }
            else if (InfraredType == InfraredType.STB)
            {
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 2 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 3 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 4 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 5 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 6 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 7 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 8 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 9 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 13 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 10 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 12 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 23 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 1 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 11 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 20 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 19 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 22 });
                infraredFuntionList.Add(new InfraredCustomKey() { functionCode = 21 });
            }
            // Saving runs for every InfraredType, including ones that produced an empty list, and
            // uses the LoopID text as the storage key.
            FileUtils.SaveEquipmentMessage(this, LoopID.ToString());
        }
        /// <summary>
        /// Unlike InitFunction, this appends to the existing list without clearing it, so each call
        /// adds another six entries for TV or STB. It also does not save the device.
        /// </summary>
        public void InitInherentFunction()
        {
            if (InfraredType == InfraredType.TV)
            {
                // Inherent keys carry a fixed English functionName and universalSwitchId 0 along
                // with their code.
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Up", universalSwitchId = 0, functionCode = 22 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Down", universalSwitchId = 0, functionCode = 25 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Left", universalSwitchId = 0, functionCode = 23 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Right", universalSwitchId = 0, functionCode = 24 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "OK", universalSwitchId = 0, functionCode = 21 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Power", universalSwitchId = 0, functionCode = 21 });
            }
            else if (InfraredType == InfraredType.STB)
            {
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Up", universalSwitchId = 0, functionCode = 14 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Down", universalSwitchId = 0, functionCode = 18 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Left", universalSwitchId = 0, functionCode = 15 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Right", universalSwitchId = 0, functionCode = 17 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "OK", universalSwitchId = 0, functionCode = 21 });
                infraredInherentFunctions.Add(new InfraredCustomKey() { functionName = "Power", universalSwitchId = 0, functionCode = 16 });
            }
        }

    }
    /// <summary>
    /// One remote key: a display name, the key's function value, and the universal-switch id that
    /// is sent with it.
    /// </summary>
    [Serializable]
    public class InfraredCustomKey
    {

        public string functionName = "";//功能名称
        /// <summary>
        /// 0xFE (254) is the value a key keeps when its code is never set.
        /// </summary>
        public int functionCode = 0xFE;//按键功能值
        public byte universalSwitchId = 0;//通用开关ID	该按键是通用开关的ID	DATA2
    }
    /// <summary>
    /// Dimmable light channel with brightness, fade timing and limit settings.
    /// </summary>
    [Serializable]
    public class LightDimming : Common
    {
        public byte CurrentBrightness;
        /// <summary>
        /// Starts at 100, while LightLogic starts the same field at 0.
        /// </summary>
        public byte LastOpenBrightness = 100;
        /// <summary>
        /// High and low bytes of the on/off timing value, in the same pair layout as LightSwitch.
        /// </summary>
        public byte DelayTimeHeight;
        public byte DelayTimeLow;
        public byte CustomDelayTimeOpen = 0;
        public byte CustomDelayTimeClose = 0;
        public byte LinkLightStatus = 0;
        public byte Minimum;
        public byte MaxLevel;
        public bool DimmingFunction;

        public bool DALIModule = false;

        public LightDimming()
        {
            Type = DeviceType.LightDimming;
            DeviceTextID = MyInternationalizationString.Lights;
        }

        /// <summary>
        /// Reports 0x07 for a DALI module and otherwise defers to Common's MinClass, so setting
        /// DALIModule changes the class value reported for this device, and for LightMixDimming
        /// too.
        /// </summary>
        public override byte MinClass
        {
            get
            {
                if (DALIModule)
                {
                    // DALI调光模块
                    return 0x07;
                }
                else
                {
                    return base.MinClass;
                }
            }
        }
    }
    /// <summary>
    /// Unlike LightDimming, this carries no state, is not marked Serializable and leaves
    /// DeviceTextID at whatever Common sets.
    /// </summary>
    public class LightDimmingDevice : Common
    {
        public LightDimmingDevice()
        {
            Type = DeviceType.LightDimming;
        }
    }
    [Serializable]
    public class LightEnergySwitch : LightSwitch
    {
        /// <summary>
        /// LightSwitch's constructor runs first and sets LightSwitch and Lights, which are then
        /// replaced here.
        /// </summary>
        public LightEnergySwitch()
        {
            Type = DeviceType.LightEnergySwitch;
            DeviceTextID = MyInternationalizationString.ElectricalControl;
        }

        /// <summary>
        /// Each electrical reading is held in a single byte, so it can only take values 0 to 255.
        /// </summary>
        public byte Voltage = 0;
        public byte ElectricCurrent = 0;
        public byte Power = 0;
        public byte ElectricEnergy = 0;
    }
    /// <summary>
    /// Logic-driven light channel with dimming, fade times and colour channel settings.
    /// </summary>
    [Serializable]
    public class LightLogic : Common
    {
        public LightLogic()
        {
            Type = DeviceType.LightLogic;
            DeviceTextID = MyInternationalizationString.Lights;
        }

        /// <summary>
        /// Builds a composite key from the three address parts; for example SubnetID 1, DeviceID 12
        /// and LoopID 3 give "1_12_3". It uses the same format as LightSwitch.CommonLoopID.
        /// </summary>
        public string LightDimmingID
        {
            get
            {
                // Adding the '_' char to a string concatenates it as text rather than adding its
                // numeric code.
                return SubnetID.ToString() + '_' + DeviceID.ToString() + '_' + LoopID.ToString();
            }
        }

        public bool DimmingFunction;
        public byte LastOpenBrightness = 0;
        public byte CurrentBrightness = 0;
        public byte CustomDelayTimeOpen = 0;//自定义渐亮时间
        public byte CustomDelayTimeClose = 0;//自定义渐灭时间
        public byte DelayTimeHeigh = 0;//开关灯所需的系统时间长度，高字节
        public byte DelayTimeLow = 0;//开关灯所需的系统时间长度，低字节

        /// <summary>
        /// Colour channels start at 0xFE, while the colour-temperature bytes start at 0.
        /// </summary>
        public byte RStatus = 0xFE;//默认值：调R色度值
        public byte GStatus = 0xFE;//默认值：调G色度值
        public byte BStatus = 0xFE;//默认值：调B色度值
        public byte WStatus = 0xFE;//默认值：调W色度值
        public byte CTHStatus = 0x00;//默认值：调色温高字节
        public byte CTLStatus = 0x00;//默认值：调色温低字节
    }
    /// <summary>
    /// Mixed dimming channel that inherits LightDimming's fields and DALI MinClass behaviour.
    /// </summary>
    [Serializable]
    public class LightMixDimming : LightDimming
    {
        public LightMixDimming()
        {
            Type = DeviceType.LightMixDimming;
            DeviceTextID = MyInternationalizationString.Lights;
        }
        /// <summary>
        /// Separate from the inherited LoopID; nothing here keeps the two in sync.
        /// </summary>
        public byte PhysicsLoopID;
    }
    [Serializable]
    public class LightMixSwitch : LightSwitch
    {
        public LightMixSwitch()
        {
            Type = DeviceType.LightMixSwitch;
            DeviceTextID = MyInternationalizationString.Lights;
        }
        /// <summary>
        /// Separate from the inherited LoopID, as in LightMixDimming.
        /// </summary>
        public byte PhysicsLoopID;
    }
    /// <summary>
    /// On/off light channel and base class for LightEnergySwitch and LightMixSwitch.
    /// </summary>
    [Serializable]
    public class LightSwitch : Common
    {
        public LightSwitch()
        {
            Type = DeviceType.LightSwitch;
            DeviceTextID = MyInternationalizationString.Lights;
        }

        /// <summary>
        /// Returns "SubnetID_DeviceID_LoopID", for example "1_5_2", computed on every read.
        /// </summary>
        public string CommonLoopID
        {
            get
            {
                return SubnetID.ToString() + '_' + DeviceID.ToString() + '_' + LoopID.ToString();
            }
        }
        public byte CurrentBrightness = 0;
        /// <summary>
        /// Read as a 16-bit pair, High 0x01 with Low 0x2C stands for 0x012C, which is 300.
        /// </summary>
        public byte DelayTimeHeight = 0;//开关灯所需的系统时间长度，高字节
        public byte DelayTimeLow = 0;//开关灯所需的系统时间长度，低字节
        public bool IsSocket;
    }
    /// <summary>
    /// Stateless counterpart of LightSwitch that sets only Type.
    /// </summary>
    public class LightSwitchDevice : Common
    {
        public LightSwitchDevice()
        {
            Type = DeviceType.LightSwitch;
        }
    }
    /// <summary>
    /// Logic module addressed by an area and a scene within that area.
    /// </summary>
    [Serializable]
    public class LogicModule : Common
    {
        public LogicModule()
        {
            Type = DeviceType.LogicModule;
        }
        public byte AreaID = 0; //区域ID
        public byte AreaSceneID = 0; //	区域场景ID
    }
    [Serializable]
    public class MusicA31 : MusicModel
    {
        /// <summary>
        /// MusicModel's constructor runs first; only Type changes here, because both set the Music
        /// text id.
        /// </summary>
        public MusicA31()
        {
            Type = DeviceType.MusicA31;
            DeviceTextID = MyInternationalizationString.Music;
        }
    }
    /// <summary>
    /// Music player state: network settings, the current source and track, browse lists for SD card
    /// and NAS, and playback mode.
    /// </summary>
    [Serializable]
    public class MusicModel : Common
    {
        public MusicModel()
        {
            Type = DeviceType.MusicModel;
            DeviceTextID = MyInternationalizationString.Music;
        }

        public byte MusicType = 1;
        public string MAC = string.Empty;
        public string IPAddress = string.Empty;
        public string RouteIPAddress = string.Empty;
        public string IPMAC = string.Empty;
        public string SubnetMask = string.Empty;
        /// <summary>
        /// DHCP is a byte here, while OnePortBus, OnePortWirelessFR and RCU hold it as a bool.
        /// </summary>
        public byte DHCP = 0;

        public string curPlayMusicName = string.Empty;
        public string SourceID = "1";
        public string ZoneID = string.Empty;
        public string CurVol = "0";
        public string SoundGenerator = string.Empty;

        public int CurrentSource;
        public byte ChNumber;
        public byte ChNumberCount;
        public DateTime LastDateTime;

        public List<KeyAndValue> SDCardTypeList = new List<KeyAndValue>();
        public string curMusicListName = string.Empty;

        public List<KeyAndValue> SDCardListList = new List<KeyAndValue>();
        public string musicTime = string.Empty;
        public string musicPalyTime = string.Empty;
        /// <summary>
        /// Kept as text and not derived from PlayStatus; the two are stored separately and the
        /// shown code does not link them.
        /// </summary>
        public string musicCurPalyStatus = "1";//.播放1 暂停0 停止2

        public Status PlayStatus = Status.Stop;
        /// <summary>
        /// Three-digit text number, defaulting to "001".
        /// </summary>
        public string curTypeNumber = "001";
        public string curListNumber = string.Empty;
        public string curSongNumber = string.Empty;
        public List<KeyAndValue> SDCardSongList = new List<KeyAndValue>();

        /// <summary>
        /// Each NAS list stores number and name pairs, like the SD card lists.
        /// </summary>
        public List<KeyAndValue> NASTypeList = new List<KeyAndValue>();//NAS的所以列表
        public List<KeyAndValue> NASListList = new List<KeyAndValue>();//列表
        public List<KeyAndValue> NasSongList = new List<KeyAndValue>();//歌曲列表

        public List<KeyAndValue> LovePlayList = new List<KeyAndValue>();//收藏发送列表

        /// <summary>
        /// Search results hold a song name and a second text field per entry.
        /// </summary>
        public List<Music> SongList = new List<Music>();//搜索搜到的歌曲

        public int Port = 0;
        public int playMode = 0;//0:全部循环 1:单曲循环 2：随机播放 3：全部播放 4：顺序播放  全部循环 -> 全部循环  单曲循环->单曲播放， 随机播放（未知）   全部播放->全部列表循环 ，顺序播放->全部列表播放

        public enum Status
        {
            Play,
            Stop,
            Pause
        }

        /// <summary>
        /// Turns a text command into bytes with ASCII encoding and appends a carriage return. For
        /// "ABC" this gives 41 42 43 0D, four bytes in total. An empty string gives the single byte
        /// 0x0D. Characters outside ASCII become '?' under ASCII encoding.
        /// </summary>
        public static byte[] MusiceBytes(string commandString)
        {
            byte[] p = System.Text.Encoding.ASCII.GetBytes(commandString);
            // One extra slot is reserved so the terminator can follow the copied text.
            byte[] data = new byte[p.Length + 1];
            data[p.Length] = 0x0D;
            Array.Copy(p, 0, data, 0, p.Length);
            return data;
        }
    }
    /// <summary>
    /// Simple number and name pair used by the music browse lists.
    /// </summary>
    [Serializable]
    public class KeyAndValue
    {
        public string number;
        public string name;
    }
    [Serializable]
    public class Music
    {
        public string Songname;
        public string zhuanji;
    }
    [Serializable]
    public class MusicPanel : Common
    {
        public MusicPanel()
        {
            Type = DeviceType.MusicPanel;
        }
        public byte Status;
    }
    /// <summary>
    /// Bus gateway settings: IP configuration, channel, password and encryption flag, plus
    /// remote-server login and two remote addresses with their ports held as text.
    /// </summary>
    [Serializable]
    public class OnePortBus : Common
    {
        public OnePortBus()
        {
            Type = DeviceType.OnePortBus;
        }
        public string MAC = string.Empty;
        public string IPAddress = string.Empty;
        public string RouteIPAddress = string.Empty;
        public string IPMAC = string.Empty;
        public string SubnetMask = string.Empty;
        public bool DHCP;
        public byte ChNumber;
        public byte ChNumberCount;
        public string Password = string.Empty;
        public byte EncryptionFlag;
        /// <summary>
        /// Remote mode defaults to 0x00; the Remote_ fields that follow all start empty.
        /// </summary>
        public byte RometoMode = 0x00;
        public string Remote_GroupName = string.Empty;
        public string Remote_ProjectName = string.Empty;
        public string Remote_UserName = string.Empty;
        public string Remote_Password = string.Empty;
        public string Remote_IP1 = string.Empty;
        public string Remote_IP1_Prot = string.Empty;
        public string Remote_IP2 = string.Empty;
        public string Remote_IP2_Prot = string.Empty;
    }
    /// <summary>
    /// Same settings as OnePortBus, plus wireless password, band and channel.
    /// </summary>
    [Serializable]
    public class OnePortWirelessFR : Common
    {
        public OnePortWirelessFR()
        {
            Type = DeviceType.OnePortWirelessFR;
        }
        public string MAC = string.Empty;
        public string IPAddress = string.Empty;
        public string RouteIPAddress = string.Empty;
        public string IPMAC = string.Empty;
        public string SubnetMask = string.Empty;
        public bool DHCP;
        public byte ChNumber;
        public byte ChNumberCount;
        public string Password = string.Empty;
        public byte EncryptionFlag;
        /// <summary>
        /// Unlike the other string fields, this one has no initializer, so it starts as null rather
        /// than empty.
        /// </summary>
        public string WirelessPassword;
        public byte WirelessBand;
        public byte WirelessChannel;
        public byte RometoMode = 0x00;
        public string Remote_GroupName = string.Empty;
        public string Remote_ProjectName = string.Empty;
        public string Remote_UserName = string.Empty;
        public string Remote_Password = string.Empty;
        public string Remote_IP1 = string.Empty;
        public string Remote_IP1_Prot = string.Empty;
        public string Remote_IP2 = string.Empty;
        public string Remote_IP2_Prot = string.Empty;
    }
    /// <summary>
    /// RCU holds the same IP and remote-server fields as the gateways, but without channel,
    /// password or encryption settings.
    /// </summary>
    [Serializable]
    public class RCU : Common
    {
        public RCU()
        {
            Type = DeviceType.RCU;
        }
        public string MAC = string.Empty;
        public string IPAddress = string.Empty;
        public string RouteIPAddress = string.Empty;
        public string IPMAC = string.Empty;
        public string SubnetMask = string.Empty;
        public bool DHCP;
        public byte RometoMode = 0x00;
        public string Remote_GroupName = string.Empty;
        public string Remote_ProjectName = string.Empty;
        public string Remote_UserName = string.Empty;
        public string Remote_Password = string.Empty;
        public string Remote_IP1 = string.Empty;
        public string Remote_IP1_Prot = string.Empty;
        public string Remote_IP2 = string.Empty;
        public string Remote_IP2_Prot = string.Empty;
    }
}
