/*
 * Keeps per-channel settings for a device and sends and reads them through
 * CsConst.mySends.AddBufToSndList. The property classes at the bottom check values in their
 * setters: an out-of-range value is reset or clamped, and the matching isSave flag is set to true.
 * SaveInfo is the other half of that cycle. After a successful send it clears the isSave flag
 * chosen by the fourth payload byte. ReadInfrared fills InfraredList with 10-byte records and can
 * add a row per record to a DataGridView. Both methods set static CsConst check flags and
 * parameter bytes before sending and reset the flags afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing;


namespace ZalteRo
{
    [Serializable]
    public partial class CommonConfig : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Sends arayTmp and, on success, clears one pending-save flag on temp so the same setting
        /// is not written again. arayTmp must hold at least four bytes. arayTmp[3] picks the flag,
        /// and its meaning depends on temp's runtime type. For example, a CommonLight with
        /// arayTmp[3] = 4 clears isSaveCurve. A value with no case, or a temp of a type not tested
        /// below, clears nothing but still returns true. The method returns false only when
        /// AddBufToSndList fails.
        /// </summary>
        public bool SaveInfo(CommonPropetie temp, byte[] arayTmp, byte bytSubID, byte bytDevID)
        {
            // The first four payload bytes are copied into the CsConst parameter slots and
            // IsCheckParam4 is raised before the send. The flag is lowered again on both the
            // failure path and the success path.
            CsConst.IsCheckParam4 = true;
            CsConst.bytParam1 = arayTmp[0];
            CsConst.bytParam2 = arayTmp[1];
            CsConst.bytParam3 = arayTmp[2];
            CsConst.bytParam4 = arayTmp[3];

            // Flags are cleared only inside this branch, so a failed send leaves every isSave flag
            // as it was and the caller can retry.
            if (CsConst.mySends.AddBufToSndList(arayTmp, 12036, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
            {
                // Each branch casts temp to one concrete settings class. The case numbers are that
                // class's own attribute indexes, so the same arayTmp[3] value clears different
                // flags for different classes.
                if (temp is CommonLight)
                {
                    CommonLight p = (CommonLight)temp;
                    // Cases 0 to 8 and 10 are handled for a light; 9 has no case and clears
                    // nothing.
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveLoadMinLimit = false;
                            break;
                        case 2:
                            p.isSaveLoadMaxLimit = false;
                            break;
                        case 3:
                            p.isSaveMaxLevel = false;
                            break;
                        case 4:
                            p.isSaveCurve = false;
                            break;
                        case 5:
                            p.isSaveSwitchDelay = false;
                            break;
                        case 6:
                            p.isSaveProtectDelay = false;
                            break;
                        case 7:
                            p.isSavePower = false;
                            break;
                        case 8:
                            p.isSaveChannelPropetie = false;
                            break;
                        case 10:
                            p.isSaveIconType = false;
                            break;
                    }
                }
                else if (temp is CommonCurtain)
                {
                    CommonCurtain p = (CommonCurtain)temp;
                    switch (arayTmp[3])
                    {
                        // Curtain indexes are not in field order: 1 is run time and 2 is motor.
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 2:
                            p.isSaveMotor = false;
                            break;
                        case 1:
                            p.isSaveRunTime = false;
                            break;
                        case 3:
                            p.isSaveJobTime = false;
                            break;
                        case 4:
                            p.isSaveChannelPropetie = false;
                            break;
                        case 5:
                            p.isSaveIconType = false;
                            break;
                    }
                }
                else if (temp is CommonButton)
                {
                    CommonButton p = (CommonButton)temp;
                    switch (arayTmp[3])
                    {
                        // Cases 6 and 7 have no button flag here, so those indexes clear nothing.
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveMode = false;
                            break;
                        case 2:
                            p.isSaveEnableDimmer = false;
                            break;
                        case 3:
                            p.isSaveDimmer = false;
                            break;
                        case 4:
                            p.isSaveStatusLight = false;
                            break;
                        case 5:
                            p.isSaveStatusLightColor = false;
                            break;
                        // Index 8 clears the icon flag that the bytIcon setter raises when it
                        // replaces an out-of-range icon.
                        case 8:
                            p.isSaveIcon = false;
                            break;
                    }
                }
                else if (temp is CommonSensor)
                {
                    CommonSensor p = (CommonSensor)temp;
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveEnable = false;
                            break;
                        case 2:
                            p.isSaveSensitivity = false;
                            break;
                    }
                }
                else if (temp is CommonAC)
                {
                    // An air-conditioner channel uses indexes 0 to 11 and 15; 12 to 14 fall
                    // through without effect.
                    CommonAC p = (CommonAC)temp;
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveMode = false;
                            break;
                        case 2:
                            p.isSaveTemperatureType = false;
                            break;
                        case 3:
                            p.isSaveLimit = false;
                            break;
                        case 4:
                            p.isSaveTemperatureSource = false;
                            break;
                        case 5:
                            p.isSaveCompensate = false;
                            break;
                        case 6:
                            p.isSaveFan = false;
                            break;
                        case 7:
                            p.isSaveSwingingWind = false;
                            break;
                        case 8:
                            p.isSaveOperationType = false;
                            break;
                        case 9:
                            p.isSaveEnenergy = false;
                            break;
                        case 10:
                            p.isSavepropetie = false;
                            break;
                        case 11:
                            p.isSaveShowTemperature = false;
                            break;
                        // Index 15 clears a different flag here than it does for CommonHeat.
                        case 15:
                            p.isSaveLowTemperatureStartThreshold = false;
                            break;
                    }
                }
                else if (temp is CommonHeat)
                {
                    // Heating indexes run 0 to 15, plus 18.
                    CommonHeat p = (CommonHeat)temp;
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveMode = false;
                            break;
                        case 2:
                            p.isSaveTemperatureType = false;
                            break;
                        case 3:
                            p.isSaveLimit = false;
                            break;
                        case 4:
                            p.isSaveTemperatureSource = false;
                            break;
                        case 5:
                            p.isSaveCompensate = false;
                            break;
                        case 6:
                            p.isSavebytControlType = false;
                            break;
                        case 7:
                            p.isSavebytCycle = false;
                            break;
                        case 8:
                            p.isSavebytPMW = false;
                            break;
                        case 9:
                            p.isSavebytSpeed = false;
                            break;
                        case 10:
                            p.isSavepropetie = false;
                            break;
                        case 11:
                            p.isSaveFHMode = false;
                            break;
                        case 12:
                            p.isSaveArayTime = false;
                            break;
                        case 13:
                            p.isSaveRelayChannel = false;
                            break;
                        case 14:
                            p.isSaveShowTemperature = false;
                            break;
                        case 15:
                            p.isSaveModeTemprature = false;
                            break;
                        // 16 and 17 have no case, so 18 is the only heating index above 15.
                        case 18:
                            p.isSaveTemperatueDifferent = false;
                            break;
                    }
                }
                else if (temp is CommonMusic)
                {
                    CommonMusic p = (CommonMusic)temp;
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSavearaySourceEnable = false;
                            break;
                        case 2:
                            p.isSaveSourceChoose = false;
                            break;
                        case 3:
                            p.isSavepropetie = false;
                            break;
                    }
                }
                else if (temp is CommonFreshAir)
                {
                    CommonFreshAir p = (CommonFreshAir)temp;
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveMode = false;
                            break;
                        case 2:
                            p.isSaveFan = false;
                            break;
                        case 3:
                            p.isSaveTemperatureType = false;
                            break;
                        case 4:
                            p.isSaveLimit = false;
                            break;
                        case 5:
                            p.isSaveCompensate = false;
                            break;
                        case 6:
                            p.isSaveTemperatureSource = false;
                            break;
                        case 7:
                            p.isSavepropetie = false;
                            break;
                        case 8:
                            p.isSaveDisplayEnable = false;
                            break;
                    }
                }
                else if (temp is CommonBasicInfo)
                {
                    // CommonBasicInfo holds device-wide settings. Its index 0 has no case, so the
                    // remark flag is never cleared through this branch.
                    CommonBasicInfo p = (CommonBasicInfo)temp;
                    switch (arayTmp[3])
                    {
                        case 5:
                            p.isSaveBacklight = false;
                            break;
                        case 27:
                            p.isSavePassword = false;
                            break;
                        case 35:
                            p.isSaveVcomValue = false;
                            break;
                        case 6:
                            p.isSaveGlobalTemperatureType = false;
                            break;
                        case 7:
                            p.isSaveTemperatureBroadcast = false;
                            break;
                        case 9:
                            p.isSaveTimeAndDateDisplayMode = false;
                            break;
                        case 14:
                            p.isSaveShortCut = false;
                            break;
                        case 15:
                            p.isSaveLinkPage = false;
                            break;
                        case 16:
                            p.isSaveStandbyTime = false;
                            break;
                        case 17:
                            p.isSaveScreenTime = false;
                            break;
                        case 18:
                            p.isSaveUIStyle = false;
                            break;
                        case 19:
                            p.isSaveLanguage = false;
                            break;
                        case 20:
                            p.isSavePageEnable = false;
                            break;
                        case 21:
                            p.isSaveEnviroment = false;
                            break;
                        case 22:
                            p.isSaveDateAndTime = false;
                            break;
                        case 23:
                            p.isSaveAnalogBroadcastInfo = false;
                            break;
                        case 24:
                            p.isSaveSleepMode = false;
                            break;
                        case 25:
                            p.isSaveHumidity = false;
                            break;
                        case 31:
                            p.isSaveBacklightRGB = false;
                            break;
                        case 32:
                            p.isSaveWhiteBalance = false;
                            break;
                        case 33:
                            p.isSaveTemperatureAccuracy = false;
                            break;
                        case 28:
                            p.isSaveTemperatureBroadcastHighPrecision = false;
                            break;
                        case 34:
                            // Index 34 is shared by two settings. Device types in
                            // TorrivioMutiFunctionDeviceWithSystemPassWord clear the system page
                            // password flag, and every other intDeviceType clears the screen
                            // direction flag.
                            if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithSystemPassWord.Contains(intDeviceType))
                                p.isSaveSystemPagePassword = false;
                            else
                                p.isSaveScreenDirection = false;
                            break;
                    }
                }
                else if (temp is CommonRS232)
                {
                    CommonRS232 p = (CommonRS232)temp;
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveRs232mode = false;
                            break;
                        case 2:
                            p.isSavedTheThirdPartAddress = false;
                            break;
                        case 3:
                            p.isSaveLevelOutput = false;
                            break;
                    }
                }
                else if (temp is CommonThermostat)
                {
                    CommonThermostat p = (CommonThermostat)temp;
                    switch (arayTmp[3])
                    {
                        case 0:
                            p.isSaveRemark = false;
                            break;
                        case 1:
                            p.isSaveDisplayEnable = false;
                            break;
                        case 4:
                            p.isSaveCompensateH = false;
                            break;
                        case 2:
                            p.isSaveLimit = false;
                            break;
                        case 5:
                            p.isSaveTemperatureSource = false;
                            break;
                        case 3:
                            p.isSaveCompensateT = false;
                            break;
                        case 6:
                            p.isSaveHumiditySource = false;
                            break;
                        case 7:
                            p.isSavepropetie = false;
                            break;
                    }

                }
                // Calls HDLUDP.TimeBetwnNext with 10 after a successful send and before the method
                // returns.
                HDLUDP.TimeBetwnNext(10);
            }
            else
            {
                // On a failed send the check flag is reset before returning, so a failed call
                // leaves no raised flag behind.
                CsConst.IsCheckParam4 = false;
                return false;
            }
            CsConst.IsCheckParam4 = false;
            return true;
        }

        /// <summary>
        /// Sends a two-byte payload and returns whether AddBufToSndList accepted it. Nothing from a
        /// reply is stored here.
        /// </summary>
        public bool readChannelEnable(byte bytLarge, byte bySubID, byte bytDevID)
        {
            // Random.Next(255) returns 0 to 254, so each random byte fits Convert.ToByte without
            // overflow.
            Random rand = new Random();
            int x = rand.Next(255);
            int y = rand.Next(255);
            if (CsConst.mySends.AddBufToSndList(new byte[] { Convert.ToByte(x), Convert.ToByte(y) }, 58696, bySubID, bytDevID, false, true, true, false, DevicestrIP, 0))
            {
                // Calls HDLUDP.TimeBetwnNext with 10 only after a successful send.
                HDLUDP.TimeBetwnNext(10);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads infrared records one StartId at a time into InfraredList and, when dgv is given,
        /// adds one grid row per record. Normally only the type equal to bytType is read; with
        /// CsConst.isBackUp every type index is read. When isUnReadEsxit is true, records already
        /// cached are reused instead of sent for. A failed send returns false at once. Any
        /// exception is written to Debug output, and the method then returns true.
        /// </summary>
        public bool ReadInfrared(byte bytSubID, byte bytDevID, int DeviceType, byte bytType, byte SelACNO, bool isUnReadEsxit, byte bytProecess, System.Windows.Forms.DataGridView dgv, String[] strHintList)
        {
            try
            {
                byte[] tmp = null;
                // Type indexes 0 to Count - 1 are scanned, so with Count = 18 the loop visits 0 to
                // 17.
                int Count = 18;
                // Recreates the cache if it was set to null, so the lookups below can index it.
                if (InfraredList == null)
                    InfraredList = new List<byte[]>();

                int iTmpCount = 0;
                // The label suffix "C" is used for ranged types. It is set to empty for a
                // single-id type and stays empty for later types in the same call.
                String strC = "C";
                for (int i = 0; i < Count; i++)
                {
                    // A type is processed when it is the requested bytType, or for every type
                    // during a backup.
                    if (i == bytType || CsConst.isBackUp)
                    {
                        int iMin = 0;
                        int iMax = 0;
                        // Index 0 maps to the single StartId 0.
                        if (i == 0)
                        {
                            iMin = 0;
                            iMax = 0;
                        }
                        else if (1 <= i && i <= 8)
                        {
                            // Indexes 1 to 8 each cover 15 consecutive ids spaced 55 apart. For
                            // example, i = 1 gives 17 to 31 and i = 2 gives 72 to 86. Row
                            // numbering starts at 16.
                            iMin = 17 + (i - 1) * 55;
                            iMax = 31 + (i - 1) * 55;
                            iTmpCount = 16;
                        }
                        else if (9 <= i && i <= 12)
                        {
                            // Indexes 9 to 12 map to one id each, 432 + i, so i = 9 gives 441 and
                            // i = 12 gives 444.
                            iMin = 432 + i;
                            iMax = 432 + i;
                        }
                        else if (13 <= i && i <= 25)
                        {
                            // From index 13 the ids again come in blocks of 15, spaced 55 apart,
                            // starting at 461. For example, i = 13 gives 461 to 475 and i = 17
                            // gives 681 to 695.
                            iMin = 461 + (i - 13) * 55;
                            iMax = 475 + (i - 13) * 55;
                            iTmpCount = 16;
                        }

                        for (int StartId = iMin; StartId <= iMax; StartId++)
                        {
                            // The request is three bytes: StartId high byte, StartId low byte,
                            // then the zero-based channel. For example, StartId 461 with SelACNO 2
                            // gives 1, 205, 1.
                            byte[] bytStartIdOption = new byte[3];
                            bytStartIdOption[0] = Convert.ToByte(StartId / 256);
                            bytStartIdOption[1] = Convert.ToByte(StartId % 256);
                            // SelACNO must be at least 1. A value of 0 makes Convert.ToByte(-1)
                            // throw OverflowException, which the outer catch logs before returning
                            // true.
                            bytStartIdOption[2] = Convert.ToByte(SelACNO - 1);


                            bool blRead = true;

                            // Cached records are keyed by bytes 0, 1 and 9, which hold the StartId
                            // and the channel. A match is used as tmp and no request is sent for
                            // that id.
                            if (isUnReadEsxit)
                            {
                                for (int j = 0; j < InfraredList.Count; j++)
                                {
                                    if (InfraredList[j][0] == bytStartIdOption[0] && InfraredList[j][1] == bytStartIdOption[1] && InfraredList[j][9] == bytStartIdOption[2])
                                    {
                                        tmp = InfraredList[j];
                                        blRead = false;
                                        break;
                                    }
                                }
                            }
                            if (blRead)
                            {
                                // IsCheckParam2 is raised and the two StartId bytes are stored in
                                // the CsConst parameter slots before the send. The flag is reset
                                // after both success and failure.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = bytStartIdOption[0];
                                CsConst.bytParam2 = bytStartIdOption[1];

                                // The wireless argument is true only when DeviceType is in
                                // CsConst.minAllWirelessDeviceType.
                                if (CsConst.mySends.AddBufToSndList(bytStartIdOption, 57588, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0))
                                {
                                    tmp = new byte[10];
                                    // The 10-byte record is copied from offset 26 of the shared
                                    // receive buffer, so it must be read right after the send and
                                    // before another frame replaces it.
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, tmp, 0, tmp.Length);
                                    // When CsConst.MyEditMode is 0, the key bytes are overwritten
                                    // with the requested StartId and channel, so the cache key
                                    // always matches the request.
                                    if (CsConst.MyEditMode == 0)
                                    {
                                        tmp[0] = bytStartIdOption[0];
                                        tmp[1] = bytStartIdOption[1];
                                        tmp[9] = bytStartIdOption[2];
                                    }

                                    // The record replaces an existing entry with the same key, or
                                    // is appended, so InfraredList holds at most one record per
                                    // StartId and channel.
                                    bool blAdd = true;
                                    for (int j = 0; j < InfraredList.Count; j++)
                                    {
                                        if (InfraredList[j][0] == bytStartIdOption[0] && InfraredList[j][1] == bytStartIdOption[1] && InfraredList[j][9] == bytStartIdOption[2])
                                        {
                                            InfraredList[j] = tmp;
                                            blAdd = false;
                                            break;
                                        }
                                    }
                                    if (blAdd)
                                    {
                                        InfraredList.Add(tmp);
                                    }

                                    // Calls HDLUDP.TimeBetwnNext with 20 after each record
                                    // received.
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    // A failed read aborts the whole scan. Records fetched so far
                                    // stay in InfraredList.
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }

                            if (dgv != null)
                            {
                                // A single-id type is labelled "-1" with no suffix; ranged types
                                // count upward from 16 with a "C" suffix.
                                if (iMin == iMax)
                                {
                                    iTmpCount = 1;
                                    strC = "";
                                }

                                // Byte 2 is turned into a function-type string through a database
                                // lookup. Bytes 5 to 8 are passed as decimal strings, and
                                // SetParams may rewrite all five by reference before they are
                                // shown.
                                string strKey1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(tmp[2]);
                                string strKey2 = tmp[5].ToString();
                                string strKey3 = tmp[6].ToString();
                                string strKey4 = tmp[7].ToString();
                                string strKey5 = tmp[8].ToString();

                                RENVETOSysPF.SetParams(ref strKey1, ref strKey2, ref strKey3, ref strKey4, ref strKey5, 0);

                                // Row columns are the hint text chosen by bytType with the running
                                // count, bytes 3 and 4, and the five key strings. strHintList must
                                // have an entry at index bytType.
                                Object[] ron = { strHintList[bytType] + "-" + iTmpCount.ToString() + strC,
tmp[3].ToString(),
tmp[4].ToString(),
strKey1,
strKey2,
strKey3,
strKey4,
strKey5,};

                                // When called off the UI thread, the row is added through Invoke
                                // on the grid's owning thread; otherwise it is added directly.
                                if (dgv.InvokeRequired)
                                {
                                    FlushClient fc1 = new FlushClient(ThreadFunctionIRAC);
                                    dgv.Invoke(fc1, ron, dgv);
                                }
                                else
                                {
                                    dgv.Rows.Add(ron);
                                }

                                // The count advances only when a row is added, so it numbers grid
                                // rows, not ids.
                                iTmpCount++;
                            }

                            // Progress is reported only when a background worker is running and
                            // this is not a backup scan.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                            {
                                if (!CsConst.isBackUp)
                                {
                                    // Progress is scaled to 0–90 within the current type. For
                                    // example, with ids 17 to 31 and StartId 24, the value is 7 *
                                    // 90 / 15 = 42. A single-id type always reports 0.
                                    CsConst.calculationWorker.ReportProgress((StartId - iMin) * 90 / (iMax - iMin + 1));
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions end the scan silently for the caller, because the method still
                // returns true below.
                Debug.WriteLine(ex.ToString());
            }


            // Reached after all types are scanned, or after an exception; only a failed send
            // returns false.
            return true;
        }

        /// <summary>
        /// Delegate with the same shape as ThreadFunctionIRAC. The grid's Invoke uses it to run the
        /// row add on the owning thread.
        /// </summary>
        private delegate void FlushClient(Object[] tmp1, System.Windows.Forms.DataGridView dgv);  //代理 

        //线程执行方法 
        private void ThreadFunctionIRAC(Object[] obj, System.Windows.Forms.DataGridView dgv)
        {
            // Exceptions from Rows.Add are caught and ignored, so one failed row does not stop the
            // caller's scan.
            try
            {
                dgv.Rows.Add(obj);
            }
            catch
            {
            }
        }

        /// <summary>
        /// One serializable image record tagged with its large type, small type, channel number,
        /// attribute ID and image type. It carries the image bytes and its own isSaveImage flag,
        /// which defaults to false.
        /// </summary>
        [Serializable]
        public class ArayImageToByteList
        {
            public byte largeType;
            public byte smallType;
            public byte channelNo;
            public byte AttributeID;
            public byte ImgType;
            public byte[] ArrayImageToByteBuf;
            public bool isSaveImage = false;
        }


        /// <summary>
        /// Image records kept by this configuration; this file only declares the list.
        /// </summary>
        public List<ArayImageToByteList> arayImageToBytelist = new List<ArayImageToByteList>();
        /// <summary>
        /// Cache of 10-byte infrared records that ReadInfrared fills and looks up by bytes 0, 1 and
        /// 9.
        /// </summary>
        public List<byte[]> InfraredList = new List<byte[]>();

        /// <summary>
        /// One list per kind of channel settings; the matching classes are the ones SaveInfo checks
        /// with its type tests.
        /// </summary>
        public List<CommonLight> myCommonLight = new List<CommonLight>();


        public List<CommonCurtain> myCommonCurtain = new List<CommonCurtain>();


        public List<CommonButton> myCommonButton = new List<CommonButton>();


        public List<CommonSensor> myCommonSensor = new List<CommonSensor>();


        public List<CommonAC> myCommonAC = new List<CommonAC>();


        public List<CommonHeat> myCommonHeat = new List<CommonHeat>();


        public List<CommonMusic> myCommonMusic = new List<CommonMusic>();


        public List<CommonFreshAir> myCommonFreshAir = new List<CommonFreshAir>();


        /// <summary>
        /// Device-wide settings are a single object, not a list.
        /// </summary>
        public CommonBasicInfo myCommonBasicInfo = new CommonBasicInfo();

        public List<CommonRS232> myCommonRS232 = new List<CommonRS232>();

        public List<CommonThermostat> myCommonThermostat = new List<CommonThermostat>();

        /// <summary>
        /// Fixed array of 255 flags, created all false with the configuration.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[255];
    }
    /// <summary>
    /// Base settings class for every channel kind. It holds the channel ID, large and small type
    /// bytes, device type and remark, along with the show and pending-save flag pairs that the
    /// subclasses follow.
    /// </summary>
    [Serializable]
    public class CommonPropetie
    {
        public byte ID;
        public byte bytLargeType;
        public byte byteSmalType;
        /// <summary>
        /// Backing field for GlobalTemperatureType; only 0 and 1 are kept.
        /// </summary>
        private byte _GlobalTemperatureType = 0;

        public int DeviceType;

        public byte[] aryRemark { get; set; }
        public bool ShowRemark = false;
        public bool isSaveRemark = false;
        public bool isShowGlobalTemperatureType = false;
        public bool isSaveGlobalTemperatureType = false;
        public byte GlobalTemperatureType
        {
            get { return _GlobalTemperatureType; }
            set
            {
                _GlobalTemperatureType = value;
                // Any value above 1 is replaced with 0 and marks the setting for saving. For
                // example, setting 3 leaves 0 and isSaveGlobalTemperatureType true.
                if (_GlobalTemperatureType > 1)
                {
                    _GlobalTemperatureType = 0;
                    isSaveGlobalTemperatureType = true;
                }
            }
        }
    }


    /// <summary>
    /// Settings for a lighting channel. Each setter keeps its value in range and raises the
    /// matching isSave flag when it has to change the value given.
    /// </summary>
    [Serializable]

    public class CommonLight : CommonPropetie
    {
        /// <summary>
        /// _LoadMinLimit and _ProtectDelay are public, so assigning them directly skips the range
        /// check in their properties.
        /// </summary>
        public byte _LoadMinLimit = 0;
        private byte _LoadMaxLimit = 0;
        private byte _MaxLevel = 0;
        private byte _Curve = 0;

        private int _SwitchDelay = 0;

        public int _ProtectDelay = 0;

        public bool ShowLoadMinLimit = false;
        public bool isSaveLoadMinLimit = false;

        public byte LoadMinLimit
        {
            get { return _LoadMinLimit; }
            set
            {
                _LoadMinLimit = value;
                // Values above 100 are clamped to 100, not reset. For example, 150 becomes 100 and
                // isSaveLoadMinLimit is set.
                if (_LoadMinLimit > 100)
                {
                    _LoadMinLimit = 100;
                    isSaveLoadMinLimit = true;
                }
            }
        }

        public bool ShowLoadMaxLimit = false;
        public bool isSaveLoadMaxLimit = false;

        public byte LoadMaxLimit
        {
            get { return _LoadMaxLimit; }
            set
            {
                _LoadMaxLimit = value;
                // Same rule as LoadMinLimit: anything above 100 is stored as 100 and flagged.
                if (_LoadMaxLimit > 100)
                {
                    _LoadMaxLimit = 100;
                    isSaveLoadMaxLimit = true;
                }
            }
        }

        public bool ShowMaxLevel = false;
        public bool isSaveMaxLevel = false;

        public byte MaxLevel
        {
            get { return _MaxLevel; }
            set
            {
                _MaxLevel = value;
                if (_MaxLevel > 100)
                {
                    _MaxLevel = 100;
                    isSaveMaxLevel = true;
                }
            }
        }

        public bool ShowCurve = false;
        public bool isSaveCurve = false;

        public byte Curve
        {
            get { return _Curve; }
            set
            {
                _Curve = value;
                // Curve accepts 0 to 4. Anything higher is reset to 0 and flagged, so 7 becomes 0.
                if (_Curve > 4)
                {
                    _Curve = 0;
                    isSaveCurve = true;
                }
            }
        }

        public bool ShowSwitchDelay = false;
        public bool isSaveSwitchDelay = false;

        public string strSwitchDelay
        {
            // Read-only text form of the switch delay, built by HDLPF.GetStringFromTime with ":"
            // as separator.
            get { return HDLPF.GetStringFromTime(_SwitchDelay, ":"); }
        }

        public int SwitchDelay
        {
            get { return _SwitchDelay; }
            set
            {
                _SwitchDelay = value;
                // Delays accept 0 to 3600; a larger value, such as 4000, becomes 0 and is flagged.
                if (_SwitchDelay > 3600)
                {
                    _SwitchDelay = 0;
                    isSaveSwitchDelay = true;
                }
            }
        }


        public bool ShowProtectDelay = false;
        public bool isSaveProtectDelay = false;

        public int ProtectDelay
        {
            get { return _ProtectDelay; }
            set
            {
                _ProtectDelay = value;
                // Same 0 to 3600 rule as SwitchDelay.
                if (_ProtectDelay > 3600)
                {
                    _ProtectDelay = 0;
                    isSaveProtectDelay = true;
                }
            }
        }


        public bool ShowPower = false;
        public bool isSavePower = false;

        public string strPowerFloat
        {
            get
            {
                // A float value is read only from exactly four bytes; a null or differently sized
                // array shows "0.0".
                if (arayPower != null && arayPower.Length == 4)
                {
                    // The bytes are reversed before BitConverter.ToSingle, so on a little-endian
                    // host arayPower is read with its first byte as the most significant.
                    byte[] tmpByte = new byte[] { arayPower[3], arayPower[2], arayPower[1], arayPower[0] };
                    return BitConverter.ToSingle(tmpByte, 0).ToString();
                }
                else
                {
                    return "0.0";
                }
            }
        }

        public byte[] arayPower { get; set; }

        public bool ShowTargetChannelPropetie = false;
        public bool isSaveChannelPropetie = false;
        /// <summary>
        /// Target channel settings are created with the light, so this field is not null unless
        /// replaced.
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();

        public bool ShowTemperature = false;


        public string strTemperature
        {
            get
            {
                if (arayTemperature != null && arayTemperature.Length == 4)
                {
                    // Same byte reversal as strPowerFloat, applied to arayTemperature.
                    byte[] tmpByte = new byte[] { arayTemperature[3], arayTemperature[2], arayTemperature[1], arayTemperature[0] };
                    return BitConverter.ToSingle(tmpByte, 0).ToString();
                }
                else
                {
                    return "0.0";
                }
            }
        }

        public byte[] arayTemperature { get; set; }

        public bool isShowIconType;

        public bool isSaveIconType = false;
        public byte bytIcon { get; set; }

        public Int32 iRuntime { get; set; }        
    }
    /// <summary>
    /// Settings for a curtain channel: run time, motor setting, job time, target channel settings
    /// and icon, each with show and pending-save flags.
    /// </summary>
    [Serializable]
    public class CommonCurtain : CommonPropetie
    {
        public bool isShowRunTime;
        public bool isSaveRunTime = false;

        private int _intRunTime = 0;
        public string strRunTime
        {
            // Read-only text of the run time, built by HDLPF.GetStringFromTime with ":" as
            // separator.
            get { return HDLPF.GetStringFromTime(_intRunTime, ":"); }
        }

        public int intRunTime
        {
            get { return _intRunTime; }
            set
            {
                _intRunTime = value;
                // Run time accepts 0 to 3600; a larger value is reset to 0 and marks it for
                // saving.
                if (_intRunTime > 3600)
                {
                    _intRunTime = 0;
                    isSaveRunTime = true;
                }
            }
        }
        public bool isShowMotor;
        public bool isSaveMotor = false;

        private Byte _motor = 0;
        public byte motor
        {
            get { return _motor; }
            set
            {
                _motor = value;
                // Only 0 and 1 are kept; any higher value is reset to 0 and flagged.
                if (_motor > 1)
                {
                    _motor = 0;
                    isSaveMotor = true;
                }
            }
        }

        public bool isShowJobTime;
        public bool isSaveJobTime = false;

        public string strJobTime
        {
            // Job time is formatted from the byte value with "." as separator, unlike run time.
            get { return HDLPF.GetStringFromTime(bytJobTime, "."); }
        }

        public byte bytJobTime { get; set; }

        public bool ShowTargetChannelPropetie = false;
        public bool isSaveChannelPropetie = false;
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();

        public bool isShowIconType;

        public bool isSaveIconType = false;
        public byte bytIcon { get; set; }
    }

    /// <summary>
    /// Settings for a button channel: mode, dimming options, status light and its color, icon,
    /// addresses, control targets and a second remark. Most setters reset out-of-range input and
    /// raise the matching isSave flag.
    /// </summary>
    [Serializable]
    public class CommonButton : CommonPropetie
    {
        public bool blEnable { get; set; }

        public bool isShowMode = false;
        private byte _Mode = 0;
        public byte Mode
        {
            get { return _Mode; }
            set
            {
                _Mode = value;
                // Modes 0 to 21 are kept; 22 or above becomes 0 and sets isSaveMode.
                if (_Mode > 21)
                {
                    _Mode = 0;
                    isSaveMode = true;
                }
            }
        }
        public bool isSaveMode = false;


        public bool isShowEnableDimmer = false;
        private byte _EnableDimmer = 0;
        public byte EnableDimmer
        {
            get { return _EnableDimmer; }
            set
            {
                // Only 0 and 1 are valid; anything else becomes 0 and flagged.
                _EnableDimmer = value;
                if (_EnableDimmer > 1)
                {
                    _EnableDimmer = 0;
                    isSaveEnableDimmer = true;
                }
            }
        }
        public bool isSaveEnableDimmer = false;

        public bool isShowSaveDimmer = false;
        private byte _SaveDimmer = 0;
        public byte SaveDimmer
        {
            get { return _SaveDimmer; }
            set
            {
                // Clears to 0 and sets isSaveDimmer for values above 1.
                _SaveDimmer = value;
                if (_SaveDimmer > 1)
                {
                    _SaveDimmer = 0;
                    isSaveDimmer = true;
                }
            }
        }
        public bool isSaveDimmer = false;


        public bool isShowStateLight = false;
        private byte _StateLight = 0;
        public byte StateLight
        {
            get { return _StateLight; }
            set
            {
                // Values above 1 are reset to 0 and raise isSaveStatusLight.
                _StateLight = value;
                if (_StateLight > 1)
                {
                    _StateLight = 0;
                    isSaveStatusLight = true;
                }
            }
        }
        public bool isSaveStatusLight = false;

        public bool isShowStateLightColor = false;
        /// <summary>
        /// Color view over arayStateLightColor, stored as R, G, B. Both accessors create a zeroed
        /// three-byte array when it is null, so the getter returns black when no color is set.
        /// </summary>
        public Color StateLightColor
        {
            get
            {
                if (arayStateLightColor == null)
                    arayStateLightColor = new byte[3];
                return Color.FromArgb(arayStateLightColor[0], arayStateLightColor[1], arayStateLightColor[2]);
            }
            set
            {
                if (arayStateLightColor == null)
                    arayStateLightColor = new byte[3];
                arayStateLightColor[0] = value.R;
                arayStateLightColor[1] = value.G;
                arayStateLightColor[2] = value.B;
                // Unlike the range-checked setters, every color assignment marks the color for
                // saving, even if the color is unchanged.
                isSaveStatusLightColor = true;
            }
        }
        public byte[] arayStateLightColor { get; set; }

        public bool isSaveStatusLightColor = false;

        public bool isShowIcon = false;

        /// <summary>
        /// Icons are numbered from 1, so the default is 1 rather than 0.
        /// </summary>
        private byte _bytIcon = 1;
        public byte bytIcon
        {
            get { return _bytIcon; }
            set
            {
                _bytIcon = value;
                // Device types in either of the two 17-icon lists accept icons 1 to 17; all others
                // accept 1 to 12. An out-of-range value becomes 1 and sets isSaveIcon. For
                // example, 15 is kept on a 17-icon device but becomes 1 elsewhere.
                if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType) || FourCunTouchPanleDeviceType.intPanelSceneIconWith17.Contains(DeviceType))
                {
                    if (_bytIcon > 17 || _bytIcon < 1)
                    {
                        _bytIcon = 1;
                        isSaveIcon = true;
                    }
                }
                else
                {
                    if (_bytIcon > 12 || _bytIcon < 1)
                    {
                        _bytIcon = 1;
                        isSaveIcon = true;
                    }
                }

            }
        }

        public bool isSaveIcon = false;

        public byte bytModuleAddr { get; set; }
        public byte bytPanelAddr { get; set; }
        public byte bytTargetType { get; set; }
        public byte bytKnobOrAutoAdjust { get; set; }
        public byte bytCycleCount { get; set; }

        /// <summary>
        /// Control targets for this button; the list starts empty.
        /// </summary>
        public List<UVCMD.ControlTargets> Targets = new List<UVCMD.ControlTargets>();

        public bool isShowDalviTixPanelSetting = false;
        public bool isSaveDalviTixPanelSetting = false;

        public byte[] aryOtherRemark { get; set; }
        public bool isSaveOtherRemark = false;
        public bool isShowOtherRemark = false;
    }
    /// <summary>
    /// Settings for a sensor channel: an on/off enable value and a sensitivity, each reset to 0 and
    /// flagged when out of range.
    /// </summary>
    [Serializable]
    public class CommonSensor : CommonPropetie
    {

        private Byte _Enable;
        public bool isShowEnable = false;
        public bool isSaveEnable = false;
        public Byte Enable
        {
            get { return _Enable; }
            set
            {
                // Enable keeps 0 or 1; values above 1 become 0 and set isSaveEnable.
                _Enable = value;
                if (_Enable > 1)
                {
                    _Enable = 0;
                    isSaveEnable = true;
                }
            }
        }

        private Byte _bytSensitivity;
        public bool isShwoSensitivity = false;
        public bool isSaveSensitivity = false;
        public Byte bytSensitivity
        {
            get { return _bytSensitivity; }
            set
            {
                // Sensitivity keeps 0 to 100; a larger value is reset to 0, not clamped, so 120
                // becomes 0 and isSaveSensitivity is set.
                _bytSensitivity = value;
                if (_bytSensitivity > 100)
                {
                    _bytSensitivity = 0;
                    isSaveSensitivity = true;
                }
            }
        }


    }



}
