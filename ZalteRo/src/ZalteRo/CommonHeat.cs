/*
 * Holds a settings record with mode bits packed into arayMode[0] and several range-checked byte
 * settings for control type, cycle, two PMW values, speed and FHMode. The bit properties read
 * false on a null or empty array. When set, they rewrite element 0 through the RENVETOSysPF
 * helpers and raise isSaveMode. Each range-checked setter stores the value, replaces it with a
 * default if it falls outside its range, and only in that case raises its save flag. Relay channel
 * settings are kept in a list that starts empty.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// Serializable, so the fields declared here, including the flags and the relay list, are
    /// written with the object.
    /// </summary>
    [Serializable]
    public class CommonHeat : CommonPropetie
    {
        /// <summary>
        /// Mode positions in arayMode[0] are bitNormal 0, bitDay 1, bitNight 2, bitAway 3 and
        /// bitAuto 4. The getter is true only when the array has a first byte and GetBit returns 1
        /// at that position.
        /// </summary>
        public bool bitNormal
        {
            get
            {
                bool mybool = false;
                if ((arayMode != null) && (arayMode.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayMode[0], 0) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                // The setter needs arayMode to hold at least one byte. The result of SetBit or
                // ClearBit replaces element 0.
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 0);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 0);
                // Raised on every set, whether or not the bit changed.
                isSaveMode = true;
            }
        }
        public bool bitDay
        {
            get
            {
                bool mybool = false;
                if ((arayMode != null) && (arayMode.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayMode[0], 1) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 1);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 1);
                isSaveMode = true;
            }
        }
        public bool bitNight
        {
            get
            {
                bool mybool = false;
                if ((arayMode != null) && (arayMode.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayMode[0], 2) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 2);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 2);
                isSaveMode = true;
            }
        }
        public bool bitAway
        {
            get
            {
                bool mybool = false;
                if ((arayMode != null) && (arayMode.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayMode[0], 3) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 3);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 3);
                isSaveMode = true;
            }
        }

        /// <summary>
        /// The mode bits are independent, so setting bitAuto does not clear bitNormal or any other
        /// mode.
        /// </summary>
        public bool bitAuto
        {
            get
            {
                bool mybool = false;
                if ((arayMode != null) && (arayMode.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayMode[0], 4) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 4);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 4);
                isSaveMode = true;
            }
        }

        /// <summary>
        /// Shared by the five mode bits, which use only element 0.
        /// </summary>
        public byte[] arayMode { get; set; }
        private byte _bytTemperatureType;
        /// <summary>
        /// Keeps 0 or 1. A larger value becomes 0 and raises isSaveTemperatureType.
        /// </summary>
        public byte bytTemperatureType
        {
            get
            {
                return _bytTemperatureType;
            }
            set
            {

                _bytTemperatureType = value;
                if (_bytTemperatureType > 1)
                {
                    _bytTemperatureType = 0;
                    isSaveTemperatureType = true;
                }
            }
        }
        public byte[] araLimit { get; set; }
        public byte[] arayTemperatureSource { get; set; }
        private byte _bytCompensate;
        /// <summary>
        /// The range is 92 to 108. For example, 109 becomes 100 with isSaveCompensate raised, while
        /// 92 is kept as given.
        /// </summary>
        public byte bytCompensate
        {
            get
            {
                return _bytCompensate;
            }
            set
            {
                _bytCompensate = value;
                if (_bytCompensate > 108 || _bytCompensate < 92)
                {
                    _bytCompensate = 100;
                    isSaveCompensate = true;
                }
            }
        }
        private byte _bytControlType;
        /// <summary>
        /// Keeps 0 or 1. A larger value becomes 0 and raises isSavebytControlType.
        /// </summary>
        public byte bytControlType
        {
            get
            {
                return _bytControlType;
            }
            set
            {
                _bytControlType = value;
                if (_bytControlType > 1)
                {
                    _bytControlType = 0;
                    isSavebytControlType = true;
                }
            }
        }
        private byte _bytCycle;

        /// <summary>
        /// The range is 1 to 7, with 1 as the fallback. Both 0 and 8 become 1 and raise
        /// isSavebytCycle, while 7 is kept.
        /// </summary>
        public byte bytCycle
        {
            get
            {
                return _bytCycle;
            }
            set
            {
                _bytCycle = value;
                if (_bytCycle > 7 || _bytCycle < 1)
                {
                    _bytCycle = 1;
                    isSavebytCycle = true;
                }
            }
        }
        private byte _bytPMW1;

        /// <summary>
        /// The range is 0 to 100, and 101 becomes 0. bytPMW1 and bytPMW2 share isSavebytPMW, so a
        /// raised flag does not say which of the two was replaced.
        /// </summary>
        public byte bytPMW1
        {
            get
            {
                return _bytPMW1;
            }
            set
            {
                _bytPMW1 = value;
                if (_bytPMW1 > 100)
                {
                    _bytPMW1 = 0;
                    isSavebytPMW = true;
                }
            }
        }
        private byte _bytPMW2;

        /// <summary>
        /// Same check as bytPMW1. A value of 200 becomes 0 and raises the shared isSavebytPMW.
        /// </summary>
        public byte bytPMW2
        {
            get
            {
                return _bytPMW2;
            }
            set
            {
                _bytPMW2 = value;
                if (_bytPMW2 > 100)
                {
                    _bytPMW2 = 0;
                    isSavebytPMW = true;
                }
            }
        }

        private byte _bytSpeed;
        /// <summary>
        /// The range is 0 to 4. A value of 5 becomes 0 and raises isSavebytSpeed.
        /// </summary>
        public byte bytSpeed
        {
            get
            {
                return _bytSpeed;
            }
            set
            {
                _bytSpeed = value;
                if (_bytSpeed > 4)
                {
                    _bytSpeed = 0;
                    isSavebytSpeed = true;
                }
            }
        }

        private byte _bytFHMode;

        /// <summary>
        /// Only 1 and 2 are kept. A value of 0 or 3 becomes 1 and raises isSaveFHMode.
        /// </summary>
        public byte bytFHMode
        {
            get
            {
                return _bytFHMode;
            }
            set
            {
                _bytFHMode = value;
                if (_bytFHMode < 1 || _bytFHMode > 2)
                {
                    _bytFHMode = 1;
                    isSaveFHMode = true;
                }
            }
        }

        /// <summary>
        /// Plain storage with no range check. Assigning it does not raise isSaveArayTime.
        /// </summary>
        public byte[] arayTime { get; set; }

        /// <summary>
        /// The flags come in isShow/isSave pairs for each group, and all start false. The setters
        /// here only set isSave flags to true.
        /// </summary>
        public bool isShowMode = false;
        public bool isSaveMode = false;
        public bool isShowTemperatureType = false;
        public bool isSaveTemperatureType = false;
        public bool isShowLimit = false;
        public bool isSaveLimit = false;
        public bool isShowTemperatureSource = false;
        public bool isSaveTemperatureSource = false;
        public bool isSaveCompensate = false;
        public bool isShowCompensate = false;
        public bool isSavebytControlType = false;
        public bool isShowControlType = false;
        public bool isSavebytCycle = false;
        public bool isShowbytCycle = false;
        public bool isSavebytPMW = false;
        public bool isShowbytPMW = false;
        public bool isSavebytSpeed = false;
        public bool isShowbytSpeed = false;
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        public bool isShowPropetie = false;
        public bool isSavepropetie = false;
        public bool isSaveFHMode = false;
        public bool isShowFHMode = false;

        public bool isSaveArayTime = false;
        public bool isShowArayTime = false;

        /// <summary>
        /// Starts empty for each instance. Changing the list raises no flag, so isSaveRelayChannel
        /// is independent of it.
        /// </summary>
        public List<FHRelayChannelPropertie> myRelayChannelPropertie = new List<FHRelayChannelPropertie>();

        public bool isSaveRelayChannel = false;
        public bool isShowRelayChannel = false;

        private byte _bytShowTemperature;

        /// <summary>
        /// Keeps 0 or 1. A larger value becomes 0 and raises isSaveShowTemperature.
        /// </summary>
        public byte bytShowTemperature
        {
            get
            {
                return _bytShowTemperature;
            }
            set
            {
                _bytShowTemperature = value;
                if (_bytShowTemperature > 1)
                {
                    _bytShowTemperature = 0;
                    isSaveShowTemperature = true;
                }
            }
        }

        public bool isSaveShowTemperature = false;
        public bool isShowTemperature = false;

        /// <summary>
        /// Plain storage paired with isShowModeTemperature and isSaveModeTemprature. Assigning it
        /// raises neither flag.
        /// </summary>
        public byte[] arayModeTemperature { get; set; }
        public bool isShowModeTemperature = false;
        public bool isSaveModeTemprature = false;


        private byte _bytTemperatueDifferent;
        /// <summary>
        /// A plain public field. Assigning it applies no range check and raises no flag.
        /// </summary>
        public byte bytTemperatueDifferent;

        public bool isShowTemperatueDifferent = false;
        public bool isSaveTemperatueDifferent = false;
    }
}
