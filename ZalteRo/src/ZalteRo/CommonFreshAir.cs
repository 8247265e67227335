/*
 * Holds a second settings record with the same bit-packed layout as CommonAC but different bit
 * positions: mode options in arayMode[0], fan speeds in arayFan[0] and five display switches in
 * arayDisplayEnable[0], all accessed through the RENVETOSysPF bit helpers. Getters read false on a
 * null or empty array. Setters need element 0 to exist and raise a save flag on every call. The
 * byte settings keep a fixed range and otherwise fall back to a default while raising their flag.
 * Several arrays and the query-status bool are plain storage with no logic.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// Serializable, so the fields declared here, flags included, are written together with the
    /// object.
    /// </summary>
    [Serializable]
    public class CommonFreshAir : CommonPropetie
    {
        /// <summary>
        /// Mode positions here differ from CommonAC: bitAuto is 0, bitManual 1, bitTimmer 2 and
        /// bitIntelligence 3. The getter returns true only when arayMode has a first byte and
        /// GetBit at position 3 returns 1.
        /// </summary>
        public bool bitIntelligence
        {
            get
            {
                bool mybool = false;
                // A null or empty arayMode reads as false rather than throwing.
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
                // The setter has no guard, so arayMode needs at least one byte. The byte returned
                // by SetBit or ClearBit replaces element 0.
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 3);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 3);
                // Raised even when the bit already held the requested value, and nothing here
                // clears it.
                isSaveMode = true;
            }
        }
        public bool bitTimmer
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
        public bool bitManual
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
        /// <summary>
        /// Position 0 of the mode byte. The four mode bits are independent, so setting one does not
        /// clear the others.
        /// </summary>
        public bool bitAuto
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
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 0);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 0);
                isSaveMode = true;
            }
        }
        /// <summary>
        /// The mode properties use only element 0.
        /// </summary>
        public byte[] arayMode { get; set; }

        /// <summary>
        /// Fan positions are ordered differently from CommonAC: here bitFanAuto is 0, bitFanLow 1,
        /// bitFanMedium 2 and bitFanHigh 3. So a byte with position 1 set reads as Low here but as
        /// High in CommonAC.
        /// </summary>
        public bool bitFanLow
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
        public bool bitFanHigh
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
        /// <summary>
        /// Position 0 of arayFan[0]. Like the other fan bits, it raises isSaveFan on every set.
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

        /// <summary>
        /// Must hold at least one byte before any fan setter runs. Only element 0 is used.
        /// </summary>
        public byte[] arayFan { get; set; }

        private byte _bytTemperatureType;
        /// <summary>
        /// Keeps 0 or 1. A larger value is stored as 0 and raises isSaveTemperatureType.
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
        /// No accessor logic, and assigning it raises no save flag.
        /// </summary>
        public byte[] araLimit { get; set; }

        private byte _bytCompensate;
        /// <summary>
        /// Keeps 92 through 108. Outside that range, for example 110 or 50, it stores 100 and
        /// raises isSaveCompensate. A value of 100 itself is kept and the flag is not touched.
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
        public byte[] arayTemperatureSource { get; set; }
        /// <summary>
        /// The display switches live in arayDisplayEnable[0]: bitCO2 at position 0, bitPM25 1,
        /// bitTVOC 2, bitIndoorTemperature 3 and bitOutdoorTemperature 4. Each reads false on a
        /// null or empty array.
        /// </summary>
        public bool bitCO2
        {
            get
            {
                bool mybool = false;
                if ((arayDisplayEnable != null) && (arayDisplayEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayDisplayEnable[0], 0) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 0);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 0);
                // The display setters raise isSaveFan. They do not change isSaveDisplayEnable.
                isSaveFan = true;
            }
        }
        public bool bitPM25
        {
            get
            {
                bool mybool = false;
                if ((arayDisplayEnable != null) && (arayDisplayEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayDisplayEnable[0], 1) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 1);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 1);
                isSaveFan = true;
            }
        }
        public bool bitTVOC
        {
            get
            {
                bool mybool = false;
                if ((arayDisplayEnable != null) && (arayDisplayEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayDisplayEnable[0], 2) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 2);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 2);
                isSaveFan = true;
            }
        }
        public bool bitIndoorTemperature
        {
            get
            {
                bool mybool = false;
                if ((arayDisplayEnable != null) && (arayDisplayEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayDisplayEnable[0], 3) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 3);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 3);
                isSaveFan = true;
            }
        }
        public bool bitOutdoorTemperature
        {
            get
            {
                bool mybool = false;
                if ((arayDisplayEnable != null) && (arayDisplayEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(arayDisplayEnable[0], 4) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 4);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 4);
                isSaveFan = true;
            }
        }
        /// <summary>
        /// The display switches use only element 0, and the array needs at least one byte before
        /// any of them is set.
        /// </summary>
        public byte[] arayDisplayEnable { get; set; }

        /// <summary>
        /// Plain storage with no accessor logic. Assigning it raises no flag.
        /// </summary>
        public byte[] arayEnvironmentalParametersSource { get; set; }

        /// <summary>
        /// The flags come in isShow/isSave pairs for each group, and all start false. The setters
        /// here only ever set isSave flags to true.
        /// </summary>
        public bool isShowMode = false;
        public bool isSaveMode = false;
        public bool isShowFan = false;
        public bool isSaveFan = false;
        public bool isShowTemperatureType = false;
        public bool isSaveTemperatureType = false;
        public bool isShowLimit = false;
        public bool isSaveLimit = false;
        public bool isSaveCompensate = false;
        public bool isShowCompensate = false;
        public bool isShowTemperatureSource = false;
        public bool isSaveTemperatureSource = false;
        /// <summary>
        /// Each instance gets its own CommonChannelPropetie object.
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        public bool isShowPropetie = false;
        public bool isSavepropetie = false;
        public bool isShowDisplayEnable = false;
        public bool isSaveDisplayEnable = false;
        public bool isSaveEnvironmentalParametersSource = false;
        public bool isShowEnvironmentalParametersSource = false;
        /// <summary>
        /// A plain setting, not a flag raised by any setter. Changing it raises neither
        /// isSaveEnableQueryStatus nor any other flag.
        /// </summary>
        public bool isEnableQueryStatus = false;
        public bool isSaveEnableQueryStatus = false;
        public bool isShowEnableQueryStatus = false;
    }
}
