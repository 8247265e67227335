/*
 * Holds a settings record with two bit-packed bytes, all read and written through the RENVETOSysPF
 * bit helpers. araySourceEnable[0] has eight positions that switch sources on or off, and
 * araySourceChoose[0] has six positions that select sources. Getters read false on a null or empty
 * array, and setters need element 0 to exist. The enable setters raise isSavearaySourceEnable on
 * each call, while the choose setters leave every flag unchanged. Two player-setting bytes start
 * at 0xff and have no range checks.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// Serializable, so the fields declared here, flags included, are written with the object.
    /// </summary>
    [Serializable]
    public class CommonMusic : CommonPropetie
    {
        /// <summary>
        /// Enable positions are SDCard 0, NASHDD 1, Server 2, WebRadio 3, Radio 4, AudioIn 5,
        /// InterCom 6 and Bluetooth 7. The getter is true only when the array has a first byte and
        /// GetBit returns 1 at that position.
        /// </summary>
        public bool bitEnableSDCard
        {
            get
            {
                bool mybool = false;
                // A null or empty araySourceEnable reads as false rather than throwing.
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 0) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                // The setter has no guard, so araySourceEnable needs at least one byte. The value
                // returned by SetBit or ClearBit replaces element 0.
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 0);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 0);
                // Raised on every set, even if the bit already had that value. Nothing here clears
                // it.
                isSavearaySourceEnable = true;
            }
        }
        public bool bitEnableNASHDD
        {
            get
            {
                bool mybool = false;
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 1) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 1);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 1);
                isSavearaySourceEnable = true;
            }
        }
        public bool bitEnableServer
        {
            get
            {
                bool mybool = false;
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 2) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 2);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 2);
                isSavearaySourceEnable = true;
            }
        }
        public bool bitEnableWebRadio
        {
            get
            {
                bool mybool = false;
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 3) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 3);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 3);
                isSavearaySourceEnable = true;
            }
        }
        public bool bitEnableRadio
        {
            get
            {
                bool mybool = false;
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 4) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 4);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 4);
                isSavearaySourceEnable = true;
            }
        }
        public bool bitEnableAudioIn
        {
            get
            {
                bool mybool = false;
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 5) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 5);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 5);
                isSavearaySourceEnable = true;
            }
        }
        public bool bitEnableInterCom
        {
            get
            {
                bool mybool = false;
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 6) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 6);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 6);
                isSavearaySourceEnable = true;
            }
        }
        /// <summary>
        /// Position 7, the last of the eight enable positions.
        /// </summary>
        public bool bitEnableBluetooth
        {
            get
            {
                bool mybool = false;
                if ((araySourceEnable != null) && (araySourceEnable.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceEnable[0], 7) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 7);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 7);
                isSavearaySourceEnable = true;
            }
        }
        /// <summary>
        /// The enable properties use only element 0.
        /// </summary>
        public byte[] araySourceEnable { get; set; }

        /// <summary>
        /// Choose positions in araySourceChoose[0] are loadcal 0, SDCard 1, BlueTooth 2, Server 3,
        /// Internet 4 and AudioIn 5, and positions 6 and 7 have no property. These positions do not
        /// line up with the enable bits, so SDCard is position 0 there but 1 here.
        /// </summary>
        public bool bitChooseloadcal
        {
            get
            {
                bool mybool = false;
                if ((araySourceChoose != null) && (araySourceChoose.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceChoose[0], 0) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                // The choose setters raise no save flag and leave isSaveSourceChoose unchanged.
                // None of them clears another choose bit, so several can be set at once.
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 0);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 0);
            }
        }

        public bool bitChooseSDCard
        {
            get
            {
                bool mybool = false;
                if ((araySourceChoose != null) && (araySourceChoose.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceChoose[0], 1) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 1);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 1);
            }
        }
        public bool bitChooseBlueTooth
        {
            get
            {
                bool mybool = false;
                if ((araySourceChoose != null) && (araySourceChoose.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceChoose[0], 2) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 2);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 2);
            }
        }
        public bool bitChooseServer
        {
            get
            {
                bool mybool = false;
                if ((araySourceChoose != null) && (araySourceChoose.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceChoose[0], 3) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 3);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 3);
            }
        }
        public bool bitChooseInternet
        {
            get
            {
                bool mybool = false;
                if ((araySourceChoose != null) && (araySourceChoose.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceChoose[0], 4) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 4);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 4);
            }
        }
        /// <summary>
        /// Position 5. The setter, like the other choose setters, needs araySourceChoose to hold at
        /// least one byte.
        /// </summary>
        public bool bitChooseAudioIn
        {
            get
            {
                bool mybool = false;
                if ((araySourceChoose != null) && (araySourceChoose.Length > 0))
                {
                    if (RENVETOSysPF.GetBit(araySourceChoose[0], 5) == 1)
                        mybool = true;
                    else
                        mybool = false;
                }
                return mybool;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 5);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 5);
            }
        }

        /// <summary>
        /// Needs at least one byte before any choose setter runs. Only element 0 is used.
        /// </summary>
        public byte[] araySourceChoose { get; set; }

        /// <summary>
        /// The flags come in pairs for each group, and all start false. Only the enable setters set
        /// a flag here.
        /// </summary>
        public bool isShwoaraySourceEnable = false;
        public bool isSavearaySourceEnable = false;
        public bool isShowSourceChoose = false;
        public bool isSaveSourceChoose = false;
        /// <summary>
        /// Each instance gets its own CommonChannelPropetie object.
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        public bool isShowPropetie = false;
        public bool isSavepropetie = false;


        public bool isShowChoosePlayerStatus = false;
        public bool isSaveChoosePlayerStatus = false;
        /// <summary>
        /// Starts at 0xff. It is a plain field with no range check, and assigning it raises no
        /// flag.
        /// </summary>
        public byte bytChoosePlayerStatus = 0xff;

        public bool isShowChoosePlayerMode = false;
        public bool isSaveChoosePlayerMode = false;
        /// <summary>
        /// Like bytChoosePlayerStatus, it starts at 0xff, and assigning it applies no check and
        /// raises no flag.
        /// </summary>
        public byte bytChoosePlayerMode = 0xff;
    }
}
