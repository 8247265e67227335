/*
 * Reads and writes a device's per-season temperature settings and its season control targets over
 * the CsConst send path. The temperature, mode and fan values live in one
 * SeasonTemperatureSetting, and the reads and saves use two separate message pairs: the plain pair
 * carries the enable flag and the temperatures, and the "New" pair carries the modes and fans.
 * Every exchange first sets the static CsConst.IsCheckParam1 and CsConst.bytParam1 to the first
 * payload byte, then calls AddBufToSndList. On a true result the reads take fixed offsets from
 * CsConst.myReceiveTmp.myRevBuf. A false result from any send makes the method return false at
 * once.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    public class HotelSeasonTemperatureSetting
    {
        /// <summary>
        /// Holds everything the four temperature methods and the two target methods move between
        /// the object and the device; a full read calls both Read methods so summer and winter get
        /// all nine values.
        /// </summary>
        [Serializable]
        public class SeasonTemperatureSetting
        {
            /// <summary>
            /// Saves act only when this is true or CsConst.isRestore is set; none of the methods
            /// shown here changes it.
            /// </summary>
            public bool isSaveInfo;
            public bool isEnable;

            public SeasonTemperatureSettingObj summer = new SeasonTemperatureSettingObj();
            public SeasonTemperatureSettingObj winter = new SeasonTemperatureSettingObj();

            /// <summary>
            /// ReadSeasonTargetsSetting replaces this list on every call, and
            /// SaveSeasonTargetsSetting sends entries from it in list order.
            /// </summary>
            public List<UVCMD.ControlTargets> mySeasonTemperatureTargetObj = new List<UVCMD.ControlTargets>();
        }

        [Serializable]
        public class SeasonTemperatureTargetObj
        {
            public byte bytIndex;
            public bool isEnable;
            public bool isSaveInfo;
            public byte bytSub;
            public byte bytDev;
            public byte bytAcNo;
        }

        /// <summary>
        /// Three levels (energy, default, welcome) per season, each with a temperature, a mode and
        /// a fan byte. The temperature bytes go through ReadSeasonTemperatureSetting and
        /// SaveSeasonTemperatureSetting, and the mode and fan bytes through the "New" pair.
        /// </summary>
        [Serializable]
        public class SeasonTemperatureSettingObj
        {
            public byte bytEnergyTemp;
            public byte bytDefault;
            public byte bytWelcome;

            public byte bytEnergyMode;
            public byte bytDefaultMode;
            public byte bytWelcomeMode;

            public byte bytEnergyFan;
            public byte bytDefaultFan;
            public byte bytWelcomeFan;
        }

        /// <summary>
        /// Sends a one-byte request of 0 and, on success, copies the enable flag and six
        /// temperatures out of the shared receive buffer into the given object; on failure the
        /// object is left unchanged.
        /// </summary>
        public static bool ReadSeasonTemperatureSetting(SeasonTemperatureSetting tmpSeasonTemperatureSetting, byte bytSubID, byte bytDevID, string DevicestrIP)
        {
            byte[] bytBackupNum = new byte[1];
            bytBackupNum[0] = 0;
            // These shared flags are set before every send in this class, always with the first
            // byte of the payload being sent.
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = bytBackupNum[0];
            if (CsConst.mySends.AddBufToSndList(bytBackupNum, 0x19F7, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
            {
                // Any nonzero byte at offset 26 gives true. Offsets 27 to 29 are the summer
                // energy, default and welcome temperatures, and 30 to 32 are the same three for
                // winter.
                tmpSeasonTemperatureSetting.isEnable = Convert.ToBoolean(CsConst.myReceiveTmp.myRevBuf[26]);

                tmpSeasonTemperatureSetting.summer.bytEnergyTemp = CsConst.myReceiveTmp.myRevBuf[27];
                tmpSeasonTemperatureSetting.summer.bytDefault = CsConst.myReceiveTmp.myRevBuf[28];
                tmpSeasonTemperatureSetting.summer.bytWelcome = CsConst.myReceiveTmp.myRevBuf[29];

                tmpSeasonTemperatureSetting.winter.bytEnergyTemp = CsConst.myReceiveTmp.myRevBuf[30];
                tmpSeasonTemperatureSetting.winter.bytDefault = CsConst.myReceiveTmp.myRevBuf[31];
                tmpSeasonTemperatureSetting.winter.bytWelcome = CsConst.myReceiveTmp.myRevBuf[32];

                // Short pause after a successful exchange before the caller sends anything else.
                HDLUDP.TimeBetwnNext(50);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Companion read for the mode and fan bytes. The reply holds twelve bytes from offset 26,
        /// in the order summer modes, winter modes, summer fans, winter fans.
        /// </summary>
        public static bool ReadSeasonTemperatureSettingNew(SeasonTemperatureSetting tmpSeasonTemperatureSetting, byte bytSubID, byte bytDevID, string DevicestrIP)
        {
            byte[] bytBackupNum = new byte[1];
            bytBackupNum[0] = 0;
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = bytBackupNum[0];
            if (CsConst.mySends.AddBufToSndList(bytBackupNum, 0x1A04, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
            {
                // The mode and fan groups are interleaved by season, so offset 29 is the winter
                // energy mode, not a summer fan.
                tmpSeasonTemperatureSetting.summer.bytEnergyMode = CsConst.myReceiveTmp.myRevBuf[26];
                tmpSeasonTemperatureSetting.summer.bytDefaultMode = CsConst.myReceiveTmp.myRevBuf[27];
                tmpSeasonTemperatureSetting.summer.bytWelcomeMode = CsConst.myReceiveTmp.myRevBuf[28];

                tmpSeasonTemperatureSetting.winter.bytEnergyMode = CsConst.myReceiveTmp.myRevBuf[29];
                tmpSeasonTemperatureSetting.winter.bytDefaultMode = CsConst.myReceiveTmp.myRevBuf[30];
                tmpSeasonTemperatureSetting.winter.bytWelcomeMode = CsConst.myReceiveTmp.myRevBuf[31];

                tmpSeasonTemperatureSetting.summer.bytEnergyFan = CsConst.myReceiveTmp.myRevBuf[32];
                tmpSeasonTemperatureSetting.summer.bytDefaultFan = CsConst.myReceiveTmp.myRevBuf[33];
                tmpSeasonTemperatureSetting.summer.bytWelcomeFan = CsConst.myReceiveTmp.myRevBuf[34];

                tmpSeasonTemperatureSetting.winter.bytEnergyFan = CsConst.myReceiveTmp.myRevBuf[35];
                tmpSeasonTemperatureSetting.winter.bytDefaultFan = CsConst.myReceiveTmp.myRevBuf[36];
                tmpSeasonTemperatureSetting.winter.bytWelcomeFan = CsConst.myReceiveTmp.myRevBuf[37];

                HDLUDP.TimeBetwnNext(50);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes back what ReadSeasonTemperatureSetting reads. It returns true without sending
        /// anything when neither isSaveInfo nor CsConst.isRestore is set.
        /// </summary>
        public static bool SaveSeasonTemperatureSetting(SeasonTemperatureSetting tmpSeasonTemperatureSetting, byte bytSubID, byte bytDevID, string DevicestrIP)
        {
            if (tmpSeasonTemperatureSetting.isSaveInfo || CsConst.isRestore)
            {
                // Payload layout: byte 0 is 0, byte 1 is the enable flag (1 or 0), bytes 2 to 4
                // are the summer temperatures and bytes 5 to 7 the winter ones. This is the read
                // offsets 26 to 32 shifted down to 1 to 7.
                byte[] bytBackupNum = new byte[8];
                bytBackupNum[0] = 0;

                bytBackupNum[1] = Convert.ToByte(tmpSeasonTemperatureSetting.isEnable);

                bytBackupNum[2] = tmpSeasonTemperatureSetting.summer.bytEnergyTemp;
                bytBackupNum[3] = tmpSeasonTemperatureSetting.summer.bytDefault;
                bytBackupNum[4] = tmpSeasonTemperatureSetting.summer.bytWelcome;

                bytBackupNum[5] = tmpSeasonTemperatureSetting.winter.bytEnergyTemp;
                bytBackupNum[6] = tmpSeasonTemperatureSetting.winter.bytDefault;
                bytBackupNum[7] = tmpSeasonTemperatureSetting.winter.bytWelcome;

                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bytBackupNum[0];
                if (CsConst.mySends.AddBufToSndList(bytBackupNum, 0x19F9, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the mode and fan bytes in the same order ReadSeasonTemperatureSettingNew reads
        /// them. DeviceTypeBackup only matters during a restore.
        /// </summary>
        public static bool SaveSeasonTemperatureSettingNew(SeasonTemperatureSetting tmpSeasonTemperatureSetting, byte bytSubID, byte bytDevID, string DevicestrIP, int DeviceTypeBackup)
        {
            if (tmpSeasonTemperatureSetting.isSaveInfo || CsConst.isRestore)
            {
                // Only bytes 0 to 12 are filled; bytes 13 to 19 are sent as zero.
                byte[] bytBackupNum = new byte[20];
                bytBackupNum[0] = 0;

                // During a restore, when the device type is not in
                // HDLRCUDeviceWithSeasonTemperatureSettingNew, the stored values are ignored.
                // Instead all six modes are sent as 3 and all six fans as 0. For example,
                // restoring with a type outside that list sends 0,3,3,3,3,3,3,0,0,0,0,0,0 followed
                // by zeros.
                if (CsConst.isRestore == true && System.Linq.Enumerable.Contains(HotelMixModuleDeviceType.HDLRCUDeviceWithSeasonTemperatureSettingNew, DeviceTypeBackup) == false)
                {
                    bytBackupNum[1] = 3;
                    bytBackupNum[2] = 3;
                    bytBackupNum[3] = 3;

                    bytBackupNum[4] = 3;
                    bytBackupNum[5] = 3;
                    bytBackupNum[6] = 3;

                    bytBackupNum[7] = 0;
                    bytBackupNum[8] = 0;
                    bytBackupNum[9] = 0;

                    bytBackupNum[10] = 0;
                    bytBackupNum[11] = 0;
                    bytBackupNum[12] = 0;
                }
                else
                {
                    // Normal path: bytes 1 to 12 are the stored modes and fans, in the same order
                    // they were read from offsets 26 to 37.
                    bytBackupNum[1] = tmpSeasonTemperatureSetting.summer.bytEnergyMode;
                    bytBackupNum[2] = tmpSeasonTemperatureSetting.summer.bytDefaultMode;
                    bytBackupNum[3] = tmpSeasonTemperatureSetting.summer.bytWelcomeMode;

                    bytBackupNum[4] = tmpSeasonTemperatureSetting.winter.bytEnergyMode;
                    bytBackupNum[5] = tmpSeasonTemperatureSetting.winter.bytDefaultMode;
                    bytBackupNum[6] = tmpSeasonTemperatureSetting.winter.bytWelcomeMode;

                    bytBackupNum[7] = tmpSeasonTemperatureSetting.summer.bytEnergyFan;
                    bytBackupNum[8] = tmpSeasonTemperatureSetting.summer.bytDefaultFan;
                    bytBackupNum[9] = tmpSeasonTemperatureSetting.summer.bytWelcomeFan;

                    bytBackupNum[10] = tmpSeasonTemperatureSetting.winter.bytEnergyFan;
                    bytBackupNum[11] = tmpSeasonTemperatureSetting.winter.bytDefaultFan;
                    bytBackupNum[12] = tmpSeasonTemperatureSetting.winter.bytWelcomeFan;
                }

                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bytBackupNum[0];
                if (CsConst.mySends.AddBufToSndList(bytBackupNum, 0x1A06, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the five season targets, one request each, into a fresh list. It stops at the
        /// first failed send, and whatever targets were already read stay in the list.
        /// </summary>
        public static bool ReadSeasonTargetsSetting(SeasonTemperatureSetting tmpSeasonTemperatureSetting, byte bytSubID, byte bytDevID, string DevicestrIP)
        {
            tmpSeasonTemperatureSetting.mySeasonTemperatureTargetObj = new List<UVCMD.ControlTargets>();

            // Requests go to IDs 0xA0 to 0xA4 (160 to 164). Each request is the ID followed by 0,
            // and the ID is also the value placed in bytParam1.
            for (byte i = 0xA0; i < 0xA5; i++)
            {
                byte[] bytTempToSend = new byte[2];
                bytTempToSend[0] = i;
                bytTempToSend[1] = 0;
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bytTempToSend[0];
                if (CsConst.mySends.AddBufToSndList(bytTempToSend, 0x195A, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    UVCMD.ControlTargets myTempObj = new UVCMD.ControlTargets();
                    myTempObj.ID = i;
                    // The reply holds the target from offset 27: type, subnet, device and then
                    // four parameters. ID comes from the loop, not from the reply.
                    myTempObj.Type = CsConst.myReceiveTmp.myRevBuf[27];
                    myTempObj.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                    myTempObj.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                    myTempObj.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                    myTempObj.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                    myTempObj.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                    myTempObj.Param4 = CsConst.myReceiveTmp.myRevBuf[33];

                    tmpSeasonTemperatureSetting.mySeasonTemperatureTargetObj.Add(myTempObj);

                    HDLUDP.TimeBetwnNext(10);
                    // The flag is cleared after each exchange and on every exit path, so it does
                    // not stay set after this method returns.
                    CsConst.IsCheckParam1 = false;
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
            }


            CsConst.IsCheckParam1 = false;
            return true;
        }


        /// <summary>
        /// Sends each target that has isSave set, or every target during a restore. A null list
        /// sends nothing and returns true.
        /// </summary>
        public static bool SaveSeasonTargetsSetting(SeasonTemperatureSetting tmpSeasonTemperatureSetting, byte bytSubID, byte bytDevID, string DevicestrIP)
        {
            if (tmpSeasonTemperatureSetting.mySeasonTemperatureTargetObj != null)
            {
                for (int i = 0; i < tmpSeasonTemperatureSetting.mySeasonTemperatureTargetObj.Count; i++)
                {
                    UVCMD.ControlTargets myTempObj = tmpSeasonTemperatureSetting.mySeasonTemperatureTargetObj[i];
                    if (myTempObj.isSave || CsConst.isRestore)
                    {
                        byte[] bytTempToSend = new byte[9];
                        bytTempToSend[0] = myTempObj.ID;
                        // Only the types 0x00, 0x5F and 0xFF are kept; any other type is
                        // overwritten with 0x00 on the stored object itself before sending. For
                        // example, Type 0x12 is saved as 0x00 and stays 0x00 in the list.
                        if (myTempObj.Type != 0x00 && myTempObj.Type != 0x5F && myTempObj.Type != 0xFF)
                            myTempObj.Type = 0x00;
                        bytTempToSend[1] = myTempObj.Type;
                        bytTempToSend[2] = myTempObj.SubnetID;
                        bytTempToSend[3] = myTempObj.DeviceID;
                        // Bytes 4 and 5 are always sent as 8 and 20, and bytes 7 and 8 as 0. Only
                        // Param3 of the stored parameters is sent, so Param1, Param2 and Param4
                        // from the read are not written back.
                        bytTempToSend[4] = 8;
                        bytTempToSend[5] = 20;
                        bytTempToSend[6] = myTempObj.Param3;
                        bytTempToSend[7] = 0;
                        bytTempToSend[8] = 0;
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = bytTempToSend[0];
                        if (CsConst.mySends.AddBufToSndList(bytTempToSend, 0x195C, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                        {
                            // After a successful send the target is no longer marked, so a later
                            // save skips it unless it is marked again or CsConst.isRestore is set.
                            myTempObj.isSave = false;
                            HDLUDP.TimeBetwnNext(10);
                            CsConst.IsCheckParam1 = false;
                        }
                        else
                        {
                            // On failure the method returns at once: earlier targets stay sent and
                            // unmarked, and later ones keep their isSave flag.
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                    }
                }
                CsConst.IsCheckParam1 = false;
            }
            return true;
        }

    }
}
