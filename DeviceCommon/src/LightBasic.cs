/*
 * Holds the settings shared by light output channels: load type, brightness limits, power-on and
 * power-failure levels, delays, stair-light timing, channel link and zone. Most setters store a
 * byte and raise a property-change notification through FunctionBasic. The str* properties give
 * display text and are left out of JSON, so only the raw values are stored. Setting
 * CurrentChannelType also rewrites the inherited Type, so the function category follows the
 * channel's colour mode. strZone, TestChannel and TestColorTemp work on a device object passed in
 * by the caller, and the two test methods queue packets that start with this channel's LoopID.
 */
using CommonUserControl;
using DeviceCommon.Properties;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace DeviceCommon
{
    /// <summary>
    /// Controles Light,Dimming,RGB
    /// </summary>
    [Serializable]
    public partial class LightBasic : FunctionBasic
    {
        /// <summary>
        /// The field is private but serialized because of JsonProperty. It can only be read back
        /// through LightBasicJsonMask.
        /// </summary>
        [JsonProperty]
        private string _LightBasicJsonMask = "LightBasic";
        private byte _LoadType = 0;

        public LightBasic()
        {
        }

        public LightBasic(Guid guid, Guid project)
            : base(guid, project)
        {
        }

        public string LightBasicJsonMask
        {
            get { return _LightBasicJsonMask; }
        }
        public byte LoadType
        {
            get { return _LoadType; }
            set
            {
                _LoadType = value;
                NotifyPropertyChanged(_LoadType, "LoadType");
            }
        }
        /// <summary>
        /// Runtime-only and excluded from JSON. TestChannel sets it to the level it is about to
        /// send.
        /// </summary>
        [JsonIgnore]
        public byte CurrentBrightness { get; set;}
        private byte _Minimum;
        public byte Minimum
        {
            get { return _Minimum; }
            set
            {
                _Minimum = value;
                NotifyPropertyChanged(_Minimum, "Minimum");
            }
        }
        /// <summary>
        /// Decimal text of Minimum for display. The str* properties below follow the same pattern,
        /// and JSON skips them so that only the byte values are stored.
        /// </summary>
        [JsonIgnore]
        public string strMinimum
        {
            get { return Minimum.ToString(); }
        }

        private byte _MaxLimit;
        public byte MaxLimit
        {
            get { return _MaxLimit; }
            set
            {
                _MaxLimit = value;
                NotifyPropertyChanged(_MaxLimit, "MaxLimit");
            }
        }
        [JsonIgnore]
        public string strMaxLimit
        {
            get { return MaxLimit.ToString(); }
        }

        private byte _MaxLevel;
        public byte MaxLevel
        {
            get { return _MaxLevel; }
            set
            {
                _MaxLevel = value;
                NotifyPropertyChanged(_MaxLevel, "MaxLevel");
            }
        }
        [JsonIgnore]
        public string strMaxLevel
        {
            get { return MaxLevel.ToString(); }
        }

        private byte _DimmingMode;
        /// <summary>
        /// It notifies under the name DimmingModeAndCurve, the same name LightDimmer.DimmingProfile
        /// uses, so a listener on that name hears changes to either one.
        /// </summary>
        public byte DimmingMode
        {
            get { return _DimmingMode; }
            set
            {
                _DimmingMode = value;
                NotifyPropertyChanged(_DimmingMode, "DimmingModeAndCurve");
            }
        }

        private byte _MinnumWhenComDimming;
        public byte MinnumWhenComDimming
        {
            get { return _MinnumWhenComDimming; }
            set
            {
                _MinnumWhenComDimming = value;
                NotifyPropertyChanged(_MinnumWhenComDimming, "MinnumWhenComDimming");
            }
        }
        [JsonIgnore]
        public string strMinnumWhenComDimming
        {
            get { return _MinnumWhenComDimming.ToString(); }
        }

        private byte _PowerFailureLevel;
        public byte PowerFailureLevel
        {
            get { return _PowerFailureLevel; }
            set
            {
                _PowerFailureLevel = value;
                NotifyPropertyChanged(_PowerFailureLevel, "PowerFailureLevel");
            }
        }
        [JsonIgnore]
        public string strPowerFailureLevel
        {
            get { return _PowerFailureLevel.ToString(); }
        }

        private byte _PowerOnLevel;
        public byte PowerOnLevel
        {
            get { return _PowerOnLevel; }
            set
            {
                _PowerOnLevel = value;
                NotifyPropertyChanged(_PowerOnLevel, "PowerOnLevel");
            }
        }
        [JsonIgnore]
        public string strPowerOnLevel
        {
            get { return _PowerOnLevel.ToString(); }
        }

        private byte _ChannelSupportType;
        public byte ChannelSupportType
        {
            get { return _ChannelSupportType; }
            set
            {
                _ChannelSupportType = value;
                NotifyPropertyChanged(_PowerFailureLevel, "ChannelSupportType");
            }
        }
        [JsonIgnore]
        public string strChannelSupportType
        {
            get { return _ChannelSupportType.ToString(); }
        }

        private byte _CurrentChannelType;
        /// <summary>
        /// The setter maps the channel type code onto the inherited Type: 1 dimming, 2 CCT, 3 RGB,
        /// 4 RGBW, 5 RGBCW, 6 RGBWAF, 7 XY. A value of 0 or anything above 7 falls back to
        /// LightSwitch. For example, setting 3 makes Type LightRGB. Assigning this after
        /// construction replaces whatever Type a subclass constructor set, so a LightDimmer given 0
        /// becomes LightSwitch.
        /// </summary>
        public byte CurrentChannelType
        {
            get { return _CurrentChannelType; }
            set
            {
                _CurrentChannelType = value;
                if (_CurrentChannelType == 1)
                {
                    Type = CommonEnum.FunctionList.LightDimming;
                }
                else if (_CurrentChannelType == 2)
                {
                    Type = CommonEnum.FunctionList.LightCCT;
                }
                else if (_CurrentChannelType == 3)
                {
                    Type = CommonEnum.FunctionList.LightRGB;
                }
                else if (_CurrentChannelType == 4)
                {
                    Type = CommonEnum.FunctionList.LightRGBW;
                }
                else if (_CurrentChannelType == 5)
                {
                    Type = CommonEnum.FunctionList.LightRGBCW;
                }
                else if (_CurrentChannelType == 6)
                {
                    Type = CommonEnum.FunctionList.LightRGBWAF;
                }
                else if (_CurrentChannelType == 7)
                {
                    Type = CommonEnum.FunctionList.LightXY;
                }
                else
                {
                    Type = CommonEnum.FunctionList.LightSwitch;
                }
                NotifyPropertyChanged(_PowerFailureLevel, "CurrentChannelType");
            }
        }
        [JsonIgnore]
        public string strCurrentChannelType
        {
            get { return _CurrentChannelType.ToString(); }
        }

        private byte _DimmerTimeAndRate;
        public byte DimmerTimeAndRate
        {
            get { return _DimmerTimeAndRate; }
            set
            {
                _DimmerTimeAndRate = value;
                NotifyPropertyChanged(_PowerFailureLevel, "DimmerTimeAndRate");
            }
        }
        [JsonIgnore]
        public string strDimmerTimeAndRate
        {
            get { return _DimmerTimeAndRate.ToString(); }
        }

        private int _bytExtendedParam1;
        /// <summary>
        /// Both extended parameters are stored as int despite the byt prefix. Their notifications
        /// pass the whole object and use names without the byt prefix.
        /// </summary>
        public int bytExtendedParam1
        {
            get { return _bytExtendedParam1; }
            set
            {
                _bytExtendedParam1 = value;
                NotifyPropertyChanged(this, "ExtendedParam1");
            }
        }

        private int _bytExtendedParam2;
        public int bytExtendedParam2
        {
            get { return _bytExtendedParam2; }
            set
            {
                _bytExtendedParam2 = value;
                NotifyPropertyChanged(this, "ExtendedParam2");
            }
        }

        private byte _ONDelay;
        public byte OnDelay
        {
            get { return _ONDelay; }
            set
            {
                _ONDelay = value;
                NotifyPropertyChanged(_ONDelay, "OnDelay");
            }
        }
        /// <summary>
        /// The delay byte is formatted by CommonFunction.GetStringFromTime with '.' as the
        /// separator, and that method decides the exact text. strOFFDelay below does the same.
        /// </summary>
        [JsonIgnore]
        public string strOnDelay
        {
            get
            {
                return CommonFunction.GetStringFromTime(_ONDelay, '.');
            }
        }

        private byte _OFFDelay;
        public byte OFFDelay
        {
            get { return _OFFDelay; }
            set
            {
                _OFFDelay = value;
                NotifyPropertyChanged(_OFFDelay, "OFFDelay");
            }
        }
        [JsonIgnore]
        public string strOFFDelay
        {
            get { return CommonFunction.GetStringFromTime(_OFFDelay, '.'); }
        }

        private byte _ProtectDelay;
        public byte ProtectDelay
        {
            get { return _ProtectDelay; }
            set
            {
                _ProtectDelay = value;
                NotifyPropertyChanged(_ProtectDelay, "ProtectDelay");
            }
        }

        private byte _OFFProtectDelay;
        public byte OFFProtectDelay
        {
            get { return _OFFProtectDelay; }
            set
            {
                _OFFProtectDelay = value;
                NotifyPropertyChanged(_OFFProtectDelay, "OFFProtectDelay");
            }
        }

        private byte _StairsEnable;
        public byte StairsEnable
        {
            get { return _StairsEnable; }
            set
            {
                _StairsEnable = value;
                NotifyPropertyChanged(_StairsEnable, "StairsEnable");
            }
        }

        private int _StairLightAutoCloseDelay;
        /// <summary>
        /// Unlike the byte delays around it, this is an int, so it can hold values above 255.
        /// </summary>
        public int StairLightAutoCloseDelay
        {
            get { return _StairLightAutoCloseDelay; }
            set
            {
                _StairLightAutoCloseDelay = value;
                NotifyPropertyChanged(_StairLightAutoCloseDelay, "StairLightAutoCloseDelay");
            }
        }

        private byte _ChannelLink;
        public byte ChannelLink
        {
            get { return _ChannelLink; }
            set
            {
                _ChannelLink = value;
                NotifyPropertyChanged(_ChannelLink, "ChannelLink");
            }
        }

        [JsonIgnore]
        public string strChannelLink
        {
            get
            {
                return ChannelLink.ToString();
            }
        }

        /// <summary>
        /// 0 means no zone, and strZone then shows the default label.
        /// </summary>
        private byte _ZoneID = 0;
        public byte ZoneID
        {
            get { return _ZoneID; }
            set
            {
                _ZoneID = value;
                NotifyPropertyChanged(_ZoneID, "ZoneID");
            }
        }
        /// <summary>
        /// Builds a zone label against a given device. The default is the text of language entry
        /// 2066, which is used when ZoneID is 0 or greater than device.TotalArea. Otherwise the
        /// label becomes the zone number plus "-", followed by that zone's remark if myZoneRemark
        /// has at least ZoneID entries. For example, ZoneID 2 with remarks [A, B] gives "2-B", and
        /// with only [A] it gives "2-".
        /// </summary>
        public string strZone(LightDeviceBasic device)
        {
            string ret = ControlCommonCscont.myLanguageList[2066].CurrentDisplay;
            if (ZoneID != 0 && ZoneID <= device.TotalArea)
            {
                ret = ZoneID + "-";
                if (device.myZoneRemark.Count >= ZoneID)
                    ret += device.myZoneRemark[ZoneID - 1].Remark;
            }
            return ret;
        }

        //	当前色温	 色温  0xFF为读取当前值
        [JsonIgnore]
        public byte CurrentTemperature { get; set; }

        #region Scene的UI
        [JsonIgnore]//每个通道的UI颜色，用来观察通道有没有过界
        public bool isDragOver { get; set; }
        #endregion

        /// <summary>
        /// The hotel flags isCombineAsCurtain, isDoorbellChannel, isFanChannel, isCombineAsAC and
        /// isCombineAsFH are plain auto-properties with no notification. SetHotelChnAsNormal clears
        /// all five.
        /// </summary>
        public bool isCombineAsCurtain { get; set; }
        public bool isDoorbellChannel { get; set; }
        public bool isFanChannel { get; set; }
        public bool isCombineAsAC { get; set; }
        public bool isCombineAsFH { get; set; }
        public void SetHotelChnAsNormal()
        {
            isCombineAsAC = false;
            isCombineAsCurtain = false;
            isFanChannel = false;
            isDoorbellChannel = false;
            isCombineAsFH = false;
        }
        /// <summary>
        /// Packs LoopID and a 16-bit value, high byte first. For example, byteValue 3000 gives
        /// 3000/256 = 11 and 3000%256 = 184, so the packet is {LoopID, 11, 184}. A negative value,
        /// or one above 65535, makes Convert.ToByte throw OverflowException before anything is
        /// queued.
        /// </summary>
        public void TestColorTemp(DeviceBasic temp, int byteValue)
        {
            int i;
            byte[] bufsnd = new byte[3];
            bufsnd[0] = (byte)LoopID;
            bufsnd[1] = Convert.ToByte(byteValue / 256);
            bufsnd[2] = Convert.ToByte(byteValue % 256);
            // The same packet is queued twice under code 0x19E2.
            for (i = 1; i <= 2; i++)
            {
                HDLUDP.AddBufToSndList(ref bufsnd, 0x19E2, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
            }
        }
        /// <summary>
        /// A null Tag or a Tag of 0 means off. Switching on sets CurrentBrightness to byteValue
        /// when isManual is true, and to 0x64 (100) otherwise; any other Tag switches off with
        /// level 0. The buffer is {LoopID, level, 0, 0}, and the last two bytes are never set.
        /// CurrentBrightness keeps the sent level afterwards.
        /// </summary>
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell,bool isManual = false,byte byteValue=0)
        {
            //test控制
            int i;
            byte[] bufsnd = new byte[4];
            bufsnd[0] = (byte)LoopID;
            if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
            {
                if(isManual)
                {
                    CurrentBrightness = byteValue;
                }
                else
                {
                    CurrentBrightness = 0x64;
                }
                cell.Tag = (byte)1;
                cell.Value = Resources.ON;
            }
            else
            {
                CurrentBrightness = 0x00;
                cell.Tag = (byte)0;
                cell.Value = Resources.OFF;
            }
            bufsnd[1] = CurrentBrightness;
            // The same four-byte packet is queued twice under code 0x0031.
            for (i = 1; i <= 2; i++)
            {
                HDLUDP.AddBufToSndList(ref bufsnd, 0x0031, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
            }
        }
    }
}
