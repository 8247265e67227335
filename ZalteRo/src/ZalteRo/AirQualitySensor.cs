/*
 * Holds the settings of an air-quality sensor device (temperature, humidity, PM2.5 and CO2
 * channels plus an LED working-time window) and moves them between this object and the device.
 * Each Read or Save helper builds a small payload, sends it to the device addressed by bytSubID
 * and bytDevID through CsConst.mySends.AddBufToSndList, reads any reply fields from the shared
 * CsConst.myReceiveTmp.myRevBuf, and then pauses with HDLUDP.TimeBetwnNext. The Upload and
 * Download methods parse a "subnet-device\remark" name and call these helpers in a fixed order.
 * They report progress to CsConst.calculationWorker and stop at the first failed send. Several
 * helpers raise a CsConst check flag just before sending and lower it on every exit, so the flag
 * is shared global state that lasts only for that exchange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{

    /// <summary>
    /// Serializable device model for the air-quality sensor. Each sensor channel carries its own
    /// dirty flags, so uploads outside restore mode send only what changed.
    /// </summary>
    [Serializable]
    public class AirQualitySensor : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Per-page "has been read" markers. Download sets index 0 after the sensor page is read
        /// and index 1 for page 2.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        public int DIndex;

        /// <summary>
        /// Set by the download method in backup mode to "sub-dev\name", where the name comes from
        /// the device's reply.
        /// </summary>
        public string DeviceName;
        /// <summary>
        /// Checked against CsConst.minAllWirelessDeviceType before every send, which decides the
        /// wireless argument of AddBufToSndList.
        /// </summary>
        public int mywdDeviceType;
        /// <summary>
        /// Subnet and device address used by every send. The Upload and Download methods overwrite
        /// both from the name string they are given.
        /// </summary>
        public byte bytSubID = 0;
        public byte bytDevID = 0;

        /// <summary>
        /// Settings of one measurement channel. adjustValue is a signed offset that goes to the
        /// device as one sign-and-magnitude byte, and the isSave flags mark values the user changed
        /// that still need uploading.
        /// </summary>
        [Serializable]
        public class SensorObj
        {
            public bool enable { get; set; }
            public bool adjustEnable { get; set; }
            public int adjustValue { get; set; }
            public bool isSaveBroadcast { get; set; }
            public byte bytBroadcastMin { get; set; }
            /// <summary>
            /// Dirty flag for adjustValue. The Upload method sends the offset when this is true or
            /// in restore mode, and SaveSensorInfo clears it after a successful send.
            /// </summary>
            public bool isSaveAdjustValue = false;
        }
        public SensorObj myTemperature = new SensorObj();
        public SensorObj myHumidity = new SensorObj();
        public SensorObj myPM25 = new SensorObj();
        public SensorObj myCO2 = new SensorObj();

        /// <summary>
        /// LED working-time window. The setters force an hour above 24 or a minute above 59 to 0;
        /// for example, setting iStartMinute to 75 stores 0, while an hour of 24 is kept.
        /// </summary>
        [Serializable]
        public class LEDObj
        {
            public bool enable { get; set; }
            private byte _iStartHour, _iStartMinute, _iEndHour, _iEndMinute;

            public byte iStartHour
            {
                get { return _iStartHour; }
                set
                {
                    _iStartHour = value;
                    if (_iStartHour < 0 || _iStartHour > 24)
                    {
                        _iStartHour = 0;
                    }
                }
            }
            public byte iStartMinute
            {
                get { return _iStartMinute; }
                set
                {
                    _iStartMinute = value;
                    if (_iStartMinute < 0 || _iStartMinute > 59)
                    {
                        _iStartMinute = 0;
                    }
                }
            }
            public byte iEndHour
            {
                get { return _iEndHour; }
                set
                {
                    _iEndHour = value;
                    if (_iEndHour < 0 || _iEndHour > 24)
                    {
                        _iEndHour = 0;
                    }
                }
            }
            public byte iEndMinute
            {
                get { return _iEndMinute; }
                set
                {
                    _iEndMinute = value;
                    if (_iEndMinute < 0 || _iEndMinute > 59)
                    {
                        _iEndMinute = 0;
                    }
                }
            }

            /// <summary>
            /// Dirty flag for the time window. Uploads send the window when this is set or in
            /// restore mode, and both the LED read and the LED save clear it.
            /// </summary>
            public bool isSaveTime = false;
        }
        public LEDObj myLed = new LEDObj();
        #region DownLoad and UpLoad funcitons
        /// <summary>
        /// Sends command 58882 with no payload. On success it copies reply bytes 25–28 into start
        /// hour, start minute, end hour and end minute, passing each through the clamping setters,
        /// then waits 300 before the next command.
        /// </summary>
        public bool ReadLEDWorkingTime()
        {
            if (CsConst.mySends.AddBufToSndList(null,
                    58882, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                    DevicestrIP))
            {
                // The values are about to be replaced with the device's own, so nothing is left
                // unsaved.
                myLed.isSaveTime = false;
                myLed.iStartHour = CsConst.myReceiveTmp.myRevBuf[25];
                myLed.iStartMinute = CsConst.myReceiveTmp.myRevBuf[26];
                myLed.iEndHour = CsConst.myReceiveTmp.myRevBuf[27];
                myLed.iEndMinute = CsConst.myReceiveTmp.myRevBuf[28];

                HDLUDP.TimeBetwnNext(300);
            }
            else
            {
                return false;
            }
            return true;
        }
        public bool SaveLEDWorkingTime()
        {
            // Payload order matches what ReadLEDWorkingTime reads back: start hour, start minute,
            // end hour, end minute.
            byte[] tmpBuf = new byte[4];
            tmpBuf[0] = myLed.iStartHour;
            tmpBuf[1] = myLed.iStartMinute;
            tmpBuf[2] = myLed.iEndHour;
            tmpBuf[3] = myLed.iEndMinute;

            // Raised only while command 58884 is sent and lowered on both the success and the
            // failure path, so later sends don't see it.
            CsConst.isCheckF5orF8 = true;
            if (CsConst.mySends.AddBufToSndList(tmpBuf,
                    58884, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                    DevicestrIP))
            {
                myLed.isSaveTime = false;
                
                HDLUDP.TimeBetwnNext(300);
            }
            else
            {
                CsConst.isCheckF5orF8 = false;
                return false;
            }

            CsConst.isCheckF5orF8 = false;

            return true;
        }

        /// <summary>
        /// Packs the channel switches into three bytes and sends them with command 58892. Byte 0
        /// holds enable bits 0–3 and byte 1 holds adjustEnable bits 0–3, each in the order
        /// temperature, humidity, PM2.5, CO2. Byte 2 bit 0 is the LED switch. For example, with
        /// only temperature and CO2 enabled, byte 0 is binary 1001, which is 9.
        /// </summary>
        public bool SaveEnable()
        {
            byte[] tmpBuf = new byte[3];
            if (myTemperature.enable)
            {
                tmpBuf[0] = RENVETOSysPF.SetBit(tmpBuf[0], 0);
            }
            else
            {
                tmpBuf[0] = RENVETOSysPF.ClearBit(tmpBuf[0], 0);
            }
            if (myHumidity.enable)
            {
                tmpBuf[0] = RENVETOSysPF.SetBit(tmpBuf[0], 1);
            }
            else
            {
                tmpBuf[0] = RENVETOSysPF.ClearBit(tmpBuf[0], 1);
            }
            if (myPM25.enable)
            {
                tmpBuf[0] = RENVETOSysPF.SetBit(tmpBuf[0], 2);
            }
            else
            {
                tmpBuf[0] = RENVETOSysPF.ClearBit(tmpBuf[0], 2);
            }
            if (myCO2.enable)
            {
                tmpBuf[0] = RENVETOSysPF.SetBit(tmpBuf[0], 3);
            }
            else
            {
                tmpBuf[0] = RENVETOSysPF.ClearBit(tmpBuf[0], 3);
            }
            if (myTemperature.adjustEnable)
            {
                tmpBuf[1] = RENVETOSysPF.SetBit(tmpBuf[1], 0);
            }
            else
            {
                tmpBuf[1] = RENVETOSysPF.ClearBit(tmpBuf[1], 0);
            }
            if (myHumidity.adjustEnable)
            {
                tmpBuf[1] = RENVETOSysPF.SetBit(tmpBuf[1], 1);
            }
            else
            {
                tmpBuf[1] = RENVETOSysPF.ClearBit(tmpBuf[1], 1);
            }
            if (myPM25.adjustEnable)
            {
                tmpBuf[1] = RENVETOSysPF.SetBit(tmpBuf[1], 2);
            }
            else
            {
                tmpBuf[1] = RENVETOSysPF.ClearBit(tmpBuf[1], 2);
            }
            if (myCO2.adjustEnable)
            {
                tmpBuf[1] = RENVETOSysPF.SetBit(tmpBuf[1], 3);
            }
            else
            {
                tmpBuf[1] = RENVETOSysPF.ClearBit(tmpBuf[1], 3);
            }
            if (myLed.enable)
            {
                tmpBuf[2] = RENVETOSysPF.SetBit(tmpBuf[2], 0);
            }
            else
            {
                tmpBuf[2] = RENVETOSysPF.ClearBit(tmpBuf[2], 0);
            }
            
            // Same flag discipline as SaveLEDWorkingTime: set for this send only and cleared
            // whatever the outcome.
            CsConst.isCheckF5orF8 = true;
            if (CsConst.mySends.AddBufToSndList(tmpBuf,
                    58892, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                    DevicestrIP))
            {
                
                HDLUDP.TimeBetwnNext(300);
            }
            else
            {
                CsConst.isCheckF5orF8 = false;
                return false;
            }
            CsConst.isCheckF5orF8 = false;
            return true;
        }
        /// <summary>
        /// Reads the same three-byte layout that SaveEnable writes, taken from reply bytes 25, 26
        /// and 27. The download method calls this first because the enable bits decide which
        /// channels it reads next.
        /// </summary>
        public bool ReadEnable()
        {
            if (CsConst.mySends.AddBufToSndList(null,
                    58890, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                    DevicestrIP))
            {
                myTemperature.enable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[25], 0));
                myHumidity.enable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[25], 1));
                myPM25.enable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[25], 2));
                myCO2.enable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[25], 3));
                myTemperature.adjustEnable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[26], 0));
                myHumidity.adjustEnable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[26], 1));
                myPM25.adjustEnable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[26], 2));
                myCO2.adjustEnable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[26], 3));
                myLed.enable = Convert.ToBoolean(RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[27], 0));

                HDLUDP.TimeBetwnNext(300);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 6.54设备区域上报广播设置-主动上报
        /// </summary>
        /// <param name="bytSmallType">2温度 3湿度 6PM2.5 7二氧化碳</param>
        /// <returns></returns>
        public bool SaveSensorBroadcast(byte bytSmallType)
        {
            // Payload is [5, channel type, 1, broadcast value]. A type other than 2, 3, 6 or 7
            // leaves byte 3 at 0 and clears no dirty flag.
            byte[] tmpBuf = new byte[4];
            tmpBuf[0] = 5;
            tmpBuf[1] = bytSmallType;
            tmpBuf[2] = 1;
            if (bytSmallType == 2)
            {
                tmpBuf[3] = myTemperature.bytBroadcastMin;
            }
            else if (bytSmallType == 3)
            {
                tmpBuf[3] = myHumidity.bytBroadcastMin;
            }
            else if (bytSmallType == 6)
            {
                tmpBuf[3] = myPM25.bytBroadcastMin;
            }
            else if (bytSmallType == 7)
            {
                tmpBuf[3] = myCO2.bytBroadcastMin;
            }
            // The first three payload bytes are copied into bytParam1–3 with IsCheckParam3 raised
            // for this send. The flag is lowered on both exit paths.
            CsConst.IsCheckParam3 = true;
            CsConst.bytParam1 = tmpBuf[0];
            CsConst.bytParam2 = tmpBuf[1];
            CsConst.bytParam3 = tmpBuf[2];
            if (CsConst.mySends.AddBufToSndList(tmpBuf,
                58896, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                DevicestrIP))
            {
                if (bytSmallType == 2)
                {
                    myTemperature.isSaveBroadcast = false;
                }
                else if (bytSmallType == 3)
                {
                    myHumidity.isSaveBroadcast = false;
                }
                else if (bytSmallType == 6)
                {
                    myPM25.isSaveBroadcast = false;
                }
                else if (bytSmallType == 7)
                {
                    myCO2.isSaveBroadcast = false;
                }

                // Sensor-level commands pause only 10 after success, against 300 for the enable
                // and LED commands.
                HDLUDP.TimeBetwnNext(10);
            }
            else
            {
                CsConst.IsCheckParam3 = false;
                return false;
            }
            CsConst.IsCheckParam3 = false;

            return true;
        }

        /// <summary>
        /// 6.51　设置传感器数据调整值
        /// </summary>
        /// <param name="bytSmallType">2温度 3湿度 6PM2.5 7二氧化碳</param>
        /// <returns></returns>
        public bool SaveSensorInfo(byte bytSmallType)
        {
            // Encodes adjustValue as sign-and-magnitude in byte 2: a non-negative value is sent as
            // is, and a negative one as its magnitude plus 128. For example, -3 becomes 131, which
            // ReadSensorInfo turns back into -3. The round trip holds only while the magnitude
            // stays below 128.
            byte[] tmpBuf = new byte[3];
            tmpBuf[0] = 5;
            tmpBuf[1] = bytSmallType;
            if (bytSmallType == 2)
            {
                if (myTemperature.adjustValue >= 0)
                {
                    tmpBuf[2] = (byte)myTemperature.adjustValue;
                }
                else
                {
                    tmpBuf[2] = (byte)(Math.Abs(myTemperature.adjustValue) + 128);
                }
            }
            else if (bytSmallType == 3)
            {
                
                if (myHumidity.adjustValue >= 0)
                {
                    tmpBuf[2] = (byte)myHumidity.adjustValue;
                }
                else
                {
                    tmpBuf[2] = (byte)(Math.Abs(myHumidity.adjustValue) + 128);
                }
            }
            else if (bytSmallType == 6)
            {
                
                if (myPM25.adjustValue >= 0)
                {
                    tmpBuf[2] = (byte)myPM25.adjustValue;
                }
                else
                {
                    tmpBuf[2] = (byte)(Math.Abs(myPM25.adjustValue) + 128);
                }
            }
            else if (bytSmallType == 7)
            {
                
                if (myCO2.adjustValue >= 0)
                {
                    tmpBuf[2] = (byte)myCO2.adjustValue;
                }
                else
                {
                    tmpBuf[2] = (byte)(Math.Abs(myCO2.adjustValue) + 128);
                }
            }
            // IsCheckParam2 with bytParam1 and bytParam2 set to the first two payload bytes. It is
            // raised for this send only.
            CsConst.IsCheckParam2 = true;
            CsConst.bytParam1 = tmpBuf[0];
            CsConst.bytParam2 = tmpBuf[1];
            if (CsConst.mySends.AddBufToSndList(tmpBuf,
                58888, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                DevicestrIP))
            {
                if (bytSmallType == 2)
                {
                    myTemperature.isSaveAdjustValue = false;
                }
                else if (bytSmallType == 3)
                {
                    myHumidity.isSaveAdjustValue = false;
                }
                else if (bytSmallType == 6)
                {
                    myPM25.isSaveAdjustValue = false;
                }
                else if (bytSmallType == 7)
                {
                    myCO2.isSaveAdjustValue = false;
                }

                HDLUDP.TimeBetwnNext(10);
            }
            else
            {
                CsConst.IsCheckParam2 = false;
                return false;
            }
            CsConst.IsCheckParam2 = false;

            return true;
        }

        /// <summary>
        /// 6.52　读取传感器数据调整值
        /// </summary>
        /// <param name="bytSmallType"></param>
        /// <returns></returns>
        public bool ReadSensorInfo(byte bytSmallType)
        {
            // Does two exchanges for one channel. Command 58886 reads the adjustment offset from
            // reply byte 27. Command 58894, with payload [5, type, 1], then reads the broadcast
            // value from reply byte 28. Failure of either returns false, and if the first fails
            // the second is not sent.
            byte[] tmpBuf = new byte[2];
            tmpBuf[0] = 5;
            tmpBuf[1] = bytSmallType;
            CsConst.IsCheckParam2 = true;
            CsConst.bytParam1 = tmpBuf[0];
            CsConst.bytParam2 = tmpBuf[1];
            if (CsConst.mySends.AddBufToSndList(tmpBuf,
                    58886, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                    DevicestrIP))
            {
                if (bytSmallType == 2)
                {                    
                    // The reply byte is sign-and-magnitude, so a negative like 131
                    // is turned back into -3.
                    myTemperature.adjustValue = CsConst.myReceiveTmp.myRevBuf[27] < 128 ? CsConst.myReceiveTmp.myRevBuf[27] : 128 - CsConst.myReceiveTmp.myRevBuf[27];
                }
                else if (bytSmallType == 3)
                {                    
                    // Same sign-and-magnitude decoding as for temperature.
                    myHumidity.adjustValue = CsConst.myReceiveTmp.myRevBuf[27] < 128 ? CsConst.myReceiveTmp.myRevBuf[27] : 128 - CsConst.myReceiveTmp.myRevBuf[27];
                }
                else if (bytSmallType == 6)
                {                    
                    myPM25.adjustValue = CsConst.myReceiveTmp.myRevBuf[27] < 128 ? CsConst.myReceiveTmp.myRevBuf[27] : 128 - CsConst.myReceiveTmp.myRevBuf[27];
                }
                else if (bytSmallType == 7)
                {
                    myCO2.adjustValue = CsConst.myReceiveTmp.myRevBuf[27] < 128 ? CsConst.myReceiveTmp.myRevBuf[27] : 128 - CsConst.myReceiveTmp.myRevBuf[27];
                }

                HDLUDP.TimeBetwnNext(10);
            }
            else
            {
                CsConst.IsCheckParam2 = false;
                return false;
            }
            CsConst.IsCheckParam2 = false;

            // The payload is rebuilt because the broadcast query carries a third byte, 1, like the
            // one SaveSensorBroadcast sends.
            tmpBuf = new byte[3];
            tmpBuf[0] = 5;
            tmpBuf[1] = bytSmallType;
            tmpBuf[2] = 1;
            if (CsConst.mySends.AddBufToSndList(tmpBuf,
                58894, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                DevicestrIP))
            {
                if (bytSmallType == 2)
                {                    
                    myTemperature.bytBroadcastMin = CsConst.myReceiveTmp.myRevBuf[28];
                    // Freshly read from the device, so the broadcast value has nothing pending to
                    // upload.
                    myTemperature.isSaveBroadcast = false;
                }
                else if (bytSmallType == 3)
                {                    
                    myHumidity.bytBroadcastMin = CsConst.myReceiveTmp.myRevBuf[28];
                    myHumidity.isSaveBroadcast = false;
                }
                else if (bytSmallType == 6)
                {                    
                    myPM25.bytBroadcastMin = CsConst.myReceiveTmp.myRevBuf[28];
                    myPM25.isSaveBroadcast = false;
                }
                else if (bytSmallType == 7)
                {
                    myCO2.bytBroadcastMin = CsConst.myReceiveTmp.myRevBuf[28];
                    myCO2.isSaveBroadcast = false;
                }

                HDLUDP.TimeBetwnNext(10);
            }
            else
            {
                CsConst.IsCheckParam2 = false;
                return false;
            }
            CsConst.IsCheckParam2 = false;

            return true;
        }

        /// <summary>
        /// 6.55 查询传感器数据历史记录
        /// </summary>
        /// <param name="StartYear"></param>
        /// <param name="StartMonth"></param>
        /// <param name="StartDay"></param>
        /// <param name="StartHour"></param>
        /// <param name="StartMinute"></param>
        /// <param name="StartSecond"></param>
        /// <param name="EndYear"></param>
        /// <param name="EndMonth"></param>
        /// <param name="EndDay"></param>
        /// <param name="EndHour"></param>
        /// <param name="EndMinute"></param>
        /// <param name="EndSecond"></param>
        public bool ReadHistory(byte bytBigtype, byte bytSmalltype, byte StartYear, byte StartMonth, byte StartDay, byte StartHour, byte StartMinute, byte StartSecond, byte EndYear, byte EndMonth, byte EndDay, byte EndHour, byte EndMinute, byte EndSecond)
        {
            try
            {
                // Payload is the two type bytes followed by start and end timestamps, each as
                // year, month, day, hour, minute, second, in one byte apiece.
                byte[] tmpBuf = new byte[14];
                tmpBuf[0] = bytBigtype;
                tmpBuf[1] = bytSmalltype;
                tmpBuf[2] = StartYear;
                tmpBuf[3] = StartMonth;
                tmpBuf[4] = StartDay;
                tmpBuf[5] = StartHour;
                tmpBuf[6] = StartMinute;
                tmpBuf[7] = StartSecond;
                tmpBuf[8] = EndYear;
                tmpBuf[9] = EndMonth;
                tmpBuf[10] = EndDay;
                tmpBuf[11] = EndHour;
                tmpBuf[12] = EndMinute;
                tmpBuf[13] = EndSecond;
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = tmpBuf[0];
                CsConst.bytParam2 = tmpBuf[1];
                // Cleared before sending, so after a failed or empty reply the list holds no stale
                // samples from an earlier query.
                DataHistory = new List<float>();
                if (CsConst.mySends.AddBufToSndList(tmpBuf,
                    58880, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType),
                    DevicestrIP))
                {
                    // Reply byte 16 is treated as a length. Samples are parsed only when it
                    // exceeds 25; otherwise the method still returns true with an empty
                    // DataHistory and does not raise ReadHistoryEvent.
                    if (CsConst.myReceiveTmp.myRevBuf[16] > 25)
                    {
                        // Everything beyond the first 25 counted bytes is sample data, 4 bytes per
                        // float. For example, a length of 41 leaves 16 bytes, which is 4 samples
                        // starting at reply byte 39.
                        int leng = CsConst.myReceiveTmp.myRevBuf[16] - 11 - 14;
                        int num = 0;
                        num = leng / 4;
                        for (int j = 0; j < num; j++)
                        {
                            // Builds a hex string from bytes 42..39 of sample j, parses it back
                            // into bytes in that order, then reverses them. The net effect is that
                            // BitConverter.ToSingle reads bytes 39, 40, 41, 42 in ascending order.
                            string myHexString = CsConst.myReceiveTmp.myRevBuf[42 + 4 * j].ToString("X2") + CsConst.myReceiveTmp.myRevBuf[41 + 4 * j].ToString("X2") + CsConst.myReceiveTmp.myRevBuf[40 + 4 * j].ToString("X2") + CsConst.myReceiveTmp.myRevBuf[39 + 4 * j].ToString("X2");
                            System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(myHexString, @"[0-9A-Fa-f]{2}");
                            byte[] bArray = new byte[mc.Count];
                            for (int i = 0; i < bArray.Length; i++)
                                bArray[i] = byte.Parse(mc[i].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
                            float c = BitConverter.ToSingle(Enumerable.Reverse(bArray).ToArray(), 0);
                            DataHistory.Add(c);
                        }
                        // Start time of the returned series from reply bytes 27–32, with the year
                        // offset from 2000. A reply with an impossible date makes the DateTime
                        // constructor throw, and the catch below then returns false.
                        dtStartTime = new DateTime(2000 + CsConst.myReceiveTmp.myRevBuf[27], CsConst.myReceiveTmp.myRevBuf[28], CsConst.myReceiveTmp.myRevBuf[29], CsConst.myReceiveTmp.myRevBuf[30], CsConst.myReceiveTmp.myRevBuf[31], CsConst.myReceiveTmp.myRevBuf[32]);
                        // Notifies the sensor form through its static ReadHistoryEvent only after
                        // DataHistory and dtStartTime are both filled.
                        frmAirQualitySensor.ReadHistoryEvent(true);

                        HDLUDP.TimeBetwnNext(10);
                    }
                }
                else
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;

                return true;
            }
            catch
            {
                // Any exception, including index errors while parsing a short reply, lowers the
                // check flag and reports failure.
                CsConst.IsCheckParam2 = false;
                return false;
            }
        }

        /// <summary>
        /// Samples from the last ReadHistory call, in reply order. Each call replaces the list.
        /// </summary>
        public List<float> DataHistory = new List<float>();

        public DateTime dtStartTime = new DateTime();

        /// <summary>
        /// Resets every channel and the LED window to fresh default objects, which clears all
        /// values and dirty flags, and always lowers CsConst.isBackUp.
        /// </summary>
        public void ReadDefaultInfo()
        {
            try
            {
                
                myHumidity = new SensorObj();
                myTemperature = new SensorObj();
                myPM25 = new SensorObj();
                myCO2 = new SensorObj();
                myLed = new LEDObj();

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            CsConst.isBackUp = false;
        }
        /// <summary>
        /// Writes settings to the device. In restore mode (CsConst.isRestore) it first writes the
        /// remark and then every setting. Otherwise it sends the enable byte unconditionally and
        /// only the channel offsets, LED window and broadcast values whose isSave flags are set.
        /// Page 0 or 1 runs the sensor section.
        /// </summary>
        public bool UploadAirQualitySensorInfosToDevice(string DevName, int intActivePage, int DeviceType, int num1)
        {
            // DevName must look like "subnet-device\remark", for example "1-20\Lobby", which gives
            // remark "Lobby", subnet 1 and device 20. A name with no backslash or with non-numeric
            // IDs throws, because nothing here catches.
            string remarks = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            bytSubID = Byte.Parse(DevName.Split('-')[0].ToString());
            bytDevID = Byte.Parse(DevName.Split('-')[1].ToString());

            #region 不同设备面板有不同的属性
            // The remark is written only during a full restore; a plain upload leaves the device's
            // remark alone.
            if (CsConst.isRestore)
            {
                //设备备注信息
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubID, bytDevID, remarks, DeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(30);
                }
                else
                    return false;

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }

            if (intActivePage == 0 || intActivePage == 1)
            {
                // Enable bits go first and are always sent on this page, whatever the dirty flags
                // say.
                if (!SaveEnable())
                    return false;

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10);

                // Each step returns false at once on failure, so later settings in this sequence
                // are not sent and progress stops at the last reported value.
                if (CsConst.isRestore || myTemperature.isSaveAdjustValue)
                {
                    if (!SaveSensorInfo(2))
                        return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(20);

                if (CsConst.isRestore || myHumidity.isSaveAdjustValue)
                {
                    if (!SaveSensorInfo(3))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(30);

                if (CsConst.isRestore || myPM25.isSaveAdjustValue)
                {
                    if (!SaveSensorInfo(6))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(40);

                if (CsConst.isRestore || myCO2.isSaveAdjustValue)
                {
                    if (!SaveSensorInfo(7))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(50);

                if (CsConst.isRestore || myLed.isSaveTime)
                {
                    if (!SaveLEDWorkingTime())
                        return false;
                }

                // Broadcast values are sent after the offsets and the LED window, with no progress
                // report between them, so progress moves from 50 straight to 60.
                if (CsConst.isRestore || myTemperature.isSaveBroadcast)
                {
                    if (!SaveSensorBroadcast(2))
                        return false;
                }

                if (CsConst.isRestore || myHumidity.isSaveBroadcast)
                {
                    if (!SaveSensorBroadcast(3))
                        return false;
                }

                if (CsConst.isRestore || myPM25.isSaveBroadcast)
                {
                    if (!SaveSensorBroadcast(6))
                        return false;
                }

                if (CsConst.isRestore || myCO2.isSaveBroadcast)
                {
                    if (!SaveSensorBroadcast(7))
                        return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(60);
            }

            // Page 2 has no settings to upload, so requesting it reports progress and succeeds.
            if (intActivePage == 0 || intActivePage == 2)
            {
            }
            #endregion

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

            return true;
        }

        /// <summary>
        /// Reads settings from the device. It first reads the enable bits, then queries offsets and
        /// broadcast values only for enabled channels, and the LED window only if the LED is
        /// enabled. Disabled channels keep whatever values they already held. It parses DevName in
        /// the same "subnet-device\remark" form as the upload method.
        /// </summary>
        public bool DownloadAirQualitySensorInfosToBuffer(string DevName, int intActivePage, int DeviceType, byte num1, byte num2, byte num3)
        {
            string remarks = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            bytSubID = Byte.Parse(DevName.Split('-')[0].ToString());
            bytDevID = Byte.Parse(DevName.Split('-')[1].ToString());

            // Only in backup mode with edit mode 1 is the device name fetched with command 0x000E.
            // The name comes from 20 reply bytes starting at 25, and DeviceName is rebuilt from
            // it.
            if (CsConst.isBackUp && CsConst.MyEditMode == 1)
            {
                if (!CsConst.mySends.AddBufToSndList(null,
                        0x000E, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                        DevicestrIP))
                {
                    return false;
                }
                byte[] h = new byte[20];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, h, 0, 20);
                DeviceName = bytSubID.ToString() + "-" + bytDevID.ToString() + "\\" + HDLPF.Byte2String(h);

                HDLUDP.TimeBetwnNext(20);
            }

            #region 不同设备面板有不同的属性

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1, null);
            if (intActivePage == 0 || intActivePage == 1)
            {
                // Must run before the per-channel reads, because their conditions test the enable
                // flags this sets.
                if (!ReadEnable())
                    return false;

                if (myTemperature.enable)
                {
                    if (!ReadSensorInfo(2))
                        return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10, null);
                if (myHumidity.enable)
                {
                    if (!ReadSensorInfo(3))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(20, null);

                if (myPM25.enable)
                {
                    if (!ReadSensorInfo(6))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(30, null);

                if (myCO2.enable)
                {
                    if (!ReadSensorInfo(7))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(40, null);

                if (myLed.enable)
                {
                    if (!ReadLEDWorkingTime())
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(50, null);


                // Marks the sensor page as read only when every read above succeeded; an early
                // return leaves the marker unset.
                MyRead2UpFlags[0] = true;
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                // Nothing is read for page 2; the marker is set so the page counts as read.
                MyRead2UpFlags[1] = true;
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

            return true;
        }
        #endregion
    }

    /// <summary>
    /// Device type numbers used to recognise this sensor. Type 347 appears in both lists, so it
    /// counts as a sensor of this kind and also as one without a CO2 channel.
    /// </summary>
    public static class AirQualitySensorDeviceTypeList
    {
        public static readonly int[] RENVETOAirQualitySensorDeviceTypeListDeviceTypeLists = new int[]
        {
            346, 347,
        };


        public static readonly int[] RENVETOAirQualitySensorDeviceTypeListWithoutCO2 = new int[]
        {
            347,
        };
    }
}
