/*
 * Reads a humidity panel's sensor settings from a device into nested serializable classes and
 * writes them back. ReadHumidity sends a four-byte request with command 0x304E. On success it
 * parses the shared reply buffer from offset 25 into a fresh Humiditys, with one SenorInfor per
 * external sensor. SetHumiditySensor packs the same fields into a payload of 6 plus 4 per sensor
 * bytes and sends it with command 0x304C. It depends on humididy already being filled, as
 * ReadHumidity does, and both methods turn any exception into false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 湿度
    /// </summary>
    [Serializable]
    public class Humidity
    {
        /// <summary>
        /// Replaced by every ReadHumidity call and read by SetHumiditySensor; while it is null,
        /// SetHumiditySensor throws and returns false.
        /// </summary>
        public Humiditys humididy;
        [Serializable]
        public class Humiditys
        {
            public byte BigType;
            public byte SmallType;
            public byte ChanelNo;
            public byte SensorType;
            public byte ReadType;
            /// <summary>
            /// Gives both the number of senorInfor entries that are used and the payload length
            /// built from them.
            /// </summary>
            public byte OutSensorCount;
            
            /// <summary>
            /// SetHumiditySensor indexes entries 0 to OutSensorCount-1, so a list shorter than the
            /// count throws and the call returns false.
            /// </summary>
            public List<SenorInfor> senorInfor;            
        }
        [Serializable]
        public class SenorInfor
        {
            public byte OutSensorEnable;
            public byte OutSensorSubID;
            public byte OutSensorDevID;
            public byte OutSensorChn;
        }

        public bool SetHumiditySensor(byte SubID, byte DevID,int DeviceType,string DevicestrIP)
        {
            try
            {
                // Layout is bytes 0-2 for the type and channel header, 3 sensor type, 4 read type,
                // 5 count, then four bytes per sensor; with a count of 2 the payload is 14 bytes
                // and sensor 2 fills bytes 10-13.
                byte[] bytSndCmd = new byte[6 + 4 * humididy.OutSensorCount] ;
                bytSndCmd[3] = humididy.SensorType;
                bytSndCmd[4] = humididy.ReadType;
                bytSndCmd[5] = humididy.OutSensorCount;
                for (int i = 0; i < humididy.OutSensorCount; i++)
                {
                    bytSndCmd[6 + i * 4] = humididy.senorInfor[i].OutSensorEnable;
                    bytSndCmd[7 + i * 4] = humididy.senorInfor[i].OutSensorSubID;
                    bytSndCmd[8 + i * 4] = humididy.senorInfor[i].OutSensorDevID;
                    bytSndCmd[9 + i * 4] = humididy.senorInfor[i].OutSensorChn;
                }


                // Only device types in this list get header bytes 0-2 filled, otherwise they stay
                // zero; the four leading bytes are also published in shared CsConst fields with
                // IsCheckParam4 raised for the send that follows.
                if (DLPPanelDeviceTypeList.mintDLPJustWithHumidityAndTempDisplayType.Contains(DeviceType))
                {
                    bytSndCmd[0] = humididy.BigType;
                    bytSndCmd[1] = humididy.SmallType;
                    bytSndCmd[2] = humididy.ChanelNo;
                    CsConst.IsCheckParam4 = true;
                    CsConst.bytParam1 = humididy.BigType;
                    CsConst.bytParam2 = humididy.SmallType;
                    CsConst.bytParam3 = humididy.ChanelNo;
                    CsConst.bytParam4 = bytSndCmd[3];
                }


                //添加指令
                if (CsConst.mySends.AddBufToSndList(bytSndCmd, 0x304C, SubID, DevID,
                    false, true, true,false,DevicestrIP,0))
                {
                    // Waits 20 after an accepted send before the next command goes out.
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    // The shared flag is cleared on both outcomes so it does not stay raised for
                    // later sends.
                    CsConst.IsCheckParam4 = false;
                    return false;
                }
                CsConst.IsCheckParam4 = false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取湿度面板参数
        /// </summary>
        /// <param name="SubNetID"></param>
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        public bool ReadHumidity(byte SubNetID, byte DeviceID,int DeviceType,string DevicestrIP)
        {
            try
            {
                // A new object is made up front, so a read with no reply data leaves zeroed fields
                // and a null senorInfor.
                humididy = new Humiditys();
                // For device types outside the list the request is sent as four zero bytes.
                byte[] bytSndCmd = new byte[4];
                if (DLPPanelDeviceTypeList.mintDLPJustWithHumidityAndTempDisplayType.Contains(DeviceType))
                {
                    bytSndCmd[0] = 0x07;
                    bytSndCmd[1] = 0x03;
                    bytSndCmd[2] = 0x01;
                    bytSndCmd[3] = 0x03;
                }
                //添加指令
                if (CsConst.mySends.AddBufToSndList(bytSndCmd, 0x304E, SubNetID, DeviceID,
                    false, true, true,false,DevicestrIP,0))
                {
                    // The shared reply buffer may be null after an accepted send; the method then
                    // still returns true with the zeroed settings.
                    if (CsConst.myReceiveTmp.myRevBuf != null)
                    {
                        // Reply fields from offset 25 follow the same order as the payload
                        // SetHumiditySensor writes from byte 0.
                        humididy.BigType= CsConst.myReceiveTmp.myRevBuf[25];
                        humididy.SmallType= CsConst.myReceiveTmp.myRevBuf[26];
                        humididy.ChanelNo=CsConst.myReceiveTmp.myRevBuf[27];
                         humididy.SensorType=CsConst.myReceiveTmp.myRevBuf[28];
                        humididy.ReadType=CsConst.myReceiveTmp.myRevBuf[29];
                        humididy.OutSensorCount=CsConst.myReceiveTmp.myRevBuf[30];
                        humididy.senorInfor = new List<SenorInfor>();
                        // Sensor i is read from offsets 31+4i to 34+4i; with a count of 3 the last
                        // sensor comes from 39-42, and a count larger than the buffer allows
                        // throws and returns false.
                        for (int i = 0; i < humididy.OutSensorCount; i++)
                        {
                            SenorInfor Infor = new SenorInfor();
                            Infor.OutSensorEnable=CsConst.myReceiveTmp.myRevBuf[31 + i*4];
                            Infor.OutSensorSubID=CsConst.myReceiveTmp.myRevBuf[32 + i*4];
                            Infor.OutSensorDevID=CsConst.myReceiveTmp.myRevBuf[33 + i*4];
                            Infor.OutSensorChn=CsConst.myReceiveTmp.myRevBuf[34 + i*4];
                            humididy.senorInfor.Add(Infor);
                        }
                    }

                    // Waits 50 after a successful read.
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        


        
    }
}
