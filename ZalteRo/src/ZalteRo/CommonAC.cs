/*
 * Holds a settings record whose mode and fan options are packed as bits in the first byte of
 * arayMode and arayFan, read and written through the RENVETOSysPF GetBit, SetBit and ClearBit
 * helpers. Each bool property maps to one bit position. Each byte property keeps its value only
 * inside a fixed range and otherwise stores a default. Setters raise matching isSave flags that
 * nothing in this class clears, while the isShow flags are left to callers.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Marked [Serializable], so the fields declared here are written with the object when it is
    /// serialized, including the isShow and isSave flags and the private backing fields.
    /// </summary>
    [Serializable]
    public class CommonAC : CommonPropetie
    {
        /// <summary>
        /// Every bit property here follows one pattern. The getter returns true only when arayMode
        /// has a first byte and GetBit on it at this property's position returns 1. The setter
        /// rewrites that first byte with the bit set or cleared. Positions are bitCool 0, bitHeat
        /// 1, bitFan 2, bitAuto 3 and bitDry 4.
        /// </summary>
        public bool bitCool
        {
            get
            {
                bool mybool = false;
                // A null or empty arayMode reads as false instead of throwing, so all five mode
                // properties report false until the array is assigned.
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
                // The setter has no such guard, so arayMode must already hold at least one byte.
                // SetBit and ClearBit return the new byte, which has to be stored back into
                // element 0 because a byte is a value type.
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 0);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 0);
                // Raised on every assignment, even when the bit already had the requested value.
                isSaveMode = true;
            }
        }

        /// <summary>
        /// The mode bits are independent. Setting bitHeat leaves bitCool and the other positions
        /// untouched, so several can read true at once.
        /// </summary>
        public bool bitHeat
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
        public bool bitFan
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
        public bool bitAuto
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
        public bool bitDry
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
        /// The mode properties read and write only element 0. Any further bytes are carried along
        /// unchanged.
        /// </summary>
        public byte[] arayMode { get; set; }
        /// <summary>
        /// Fan bits live in arayFan[0] and raise isSaveFan: bitFanAuto at position 0, bitFanHigh 1,
        /// bitFanMedium 2 and bitFanLow 3. A null or empty array reads as false, but setting a bit
        /// needs at least one byte.
        /// </summary>
        public bool bitFanAuto
        {
            get
            {
                bool mybool = false;
                if ((arayFan != null) && (arayFan.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayFan[0], 0) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 0);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 0);
                isSaveFan = true;
            }
        }
        public bool bitFanHigh
        {
            get
            {
                bool mybool = false;
                if ((arayFan != null) && (arayFan.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayFan[0], 1) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 1);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 1);
                isSaveFan = true;
            }
        }
        public bool bitFanMedium
        {
            get
            {
                bool mybool = false;
                if ((arayFan != null) && (arayFan.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayFan[0], 2) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 2);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 2);
                isSaveFan = true;
            }
        }
        public bool bitFanLow
        {
            get
            {
                bool mybool = false;
                if ((arayFan != null) && (arayFan.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayFan[0], 3) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 3);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 3);
                isSaveFan = true;
            }
        }

        public byte[] arayFan { get; set; }

        private byte _bytTemperatureType;
        /// <summary>
        /// Keeps 0 or 1. A larger value is replaced by 0 and raises isSaveTemperatureType, so
        /// assigning 5 stores 0 with the flag set. Assigning 1 stores 1 and leaves the flag as it
        /// was.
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
        /// <summary>
        /// These arrays have no accessor logic, and assigning them raises neither isSaveLimit nor
        /// isSaveTemperatureSource.
        /// </summary>
        public byte[] araLimit { get; set; }
        public byte[] arayTemperatureSource { get; set; }
        private byte _bytCompensate;
        /// <summary>
        /// Keeps values from 92 to 108 inclusive. Anything outside that range, such as 0, 91 or
        /// 120, is replaced by 100 and raises isSaveCompensate. A value of 95 is stored as given
        /// and the flag is not touched.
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

        private byte _bytSwingingWind;

        /// <summary>
        /// On device types in TorrivioMutiFunctionDeviceAddMoreFunction, any byte value is kept. On
        /// other types, values above 1 become 0.
        /// </summary>
        public byte bytSwingingWind
        {
            get
            {
                return _bytSwingingWind;
            }
            set
            {
                _bytSwingingWind = value;
                // DeviceType comes from CommonPropetie, so its value at the moment of assignment
                // decides whether the range check applies. The value is stored first and is then
                // replaced by 0 only if it exceeds 1.
                if (!FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
                {
                    if (_bytSwingingWind > 1)
                    {
                        _bytSwingingWind = 0;
                    }
                }
                // Unlike the other range-checked bytes, this flag is raised on every assignment,
                // whether or not the value was replaced.
                isSaveSwingingWind = true;
            }
        }

        private byte _bytOperationType;

        /// <summary>
        /// Keeps 0 or 1. A larger value, for example 2, becomes 0 and raises isSaveOperationType.
        /// </summary>
        public byte bytOperationType
        {
            get
            {
                return _bytOperationType;
            }
            set
            {
                _bytOperationType = value;
                if (_bytOperationType > 1)
                {
                    _bytOperationType = 0;
                    isSaveOperationType = true;
                }
            }
        }

        /// <summary>
        /// This backing field is public, so assigning it directly skips the 0-or-1 check in
        /// bytEnenergy and raises no flag.
        /// </summary>
        public byte _bytEnenergy;

        public byte bytEnenergy
        {
            get
            {
                return _bytEnenergy;
            }
            set
            {
                _bytEnenergy = value;
                if (_bytEnenergy > 1)
                {
                    _bytEnenergy = 0;
                    isSaveEnenergy = true;
                }
            }
        }

        /// <summary>
        /// The flags come in isShow/isSave pairs for each setting group. All of them start false,
        /// and the setters above only ever set isSave flags to true. No member here sets an isShow
        /// flag.
        /// </summary>
        public bool isShowMode = false;
        public bool isSaveMode = false;
        public bool isShowFan = false;
        public bool isSaveFan = false;
        public bool isShowTemperatureType = false;
        public bool isSaveTemperatureType = false;
        public bool isShowLimit = false;
        public bool isSaveLimit = false;
        public bool isShowTemperatureSource = false;
        public bool isSaveTemperatureSource = false;
        public bool isSaveCompensate = false;
        public bool isShowCompensate = false;

        public bool isSaveSwingingWind = false;
        public bool isShwoSwingingWind = false;

        public bool isShowOperationType = false;
        public bool isSaveOperationType = false;

        public bool isShowEnenergy = false;
        public bool isSaveEnenergy = false;

        /// <summary>
        /// Each instance starts with its own CommonChannelPropetie object, which goes with
        /// isShowPropetie and isSavepropetie.
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        public bool isShowPropetie = false;
        public bool isSavepropetie = false;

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

        private byte _bytLowTemperatureStartThreshold;
        /// <summary>
        /// A plain public field. Assigning it applies no range check and does not raise
        /// isSaveLowTemperatureStartThreshold.
        /// </summary>
        public byte bytLowTemperatureStartThreshold;
        public bool isSaveLowTemperatureStartThreshold = false;
        public bool isShowLowTemperatureStartThreshold = false;
    }
}
