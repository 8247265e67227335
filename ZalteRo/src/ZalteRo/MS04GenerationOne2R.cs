/*
 * Uploads and downloads settings for a one- or two-channel relay variant of MS04, on top of the
 * base class's own upload and download. Both methods parse the subnet and device IDs from
 * strDevName, run the base transfer first, and stop if it fails. Relay settings are handled only
 * when intActivePage is 0 or 12. Upload sends one remark frame per channel, then one frame each
 * for the OFF, on and protect delays of all channels, then the power-on state. Download rebuilds
 * Chans from matching reads, taking values from CsConst.myReceiveTmp.myRevBuf after each
 * successful call.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    [System.Serializable]
    public class MS04GenerationOne2R : MS04
    {
        /// <summary>
        /// One entry per relay channel, in channel order; upload numbers them from 1 by list
        /// position.
        /// </summary>
        public List<RelayChannel> Chans;
        // 开机状态(0-全关断，1-保持上次状态)
        public byte RestoreWhenPoweron;
        // 测试模式/工作模式(0-工作,1-测试) 
        public byte bTest;
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            // Keeps Chans non-null so the upload loop can run on a fresh object.
            if (Chans == null) Chans = new List<RelayChannel>();
        }
        /// <summary>
        /// 传输双路继电器的参数到设备 0x3318
        /// </summary>
        public void UploadMS04GenerationOne2R(string strDevName,int intDeviceType,int intActivePage,int num1,int num2)
        {
            // strDevName is expected as "subnet-device\name", e.g. "1-20\Hall" gives subId 1 and
            // devId 20; without a backslash, indexing [1] throws.
            string strDevID = strDevName.Split("\\".ToCharArray())[1].Trim();
            string devSubnetAndID = strDevName.Split("\\".ToCharArray())[0].Trim();
            byte subId = byte.Parse(devSubnetAndID.Split('-')[0].ToString());
            byte devId = byte.Parse(devSubnetAndID.Split('-')[1].ToString());

            if (!UploadMS04ToDevice(strDevName,intDeviceType,intActivePage,0,0)) return;

            int intChanCount = 1;
            // Devices in WirelessMS04WithRelayWith2Chn have two channels; all others are treated
            // as one.
            if (MS04DeviceTypeList.WirelessMS04WithRelayWith2Chn.Contains(intDeviceType))
                intChanCount = 2;

            if (intActivePage == 0 || intActivePage == 12)
            {
                byte[] sendBuf1 = new byte[21];
                // The delay arrays hold one byte per channel, indexed by chanid - 1, so channel 1
                // lands at index 0.
                byte[] sendBuf2 = new byte[intChanCount];
                byte[] sendBuf3 = new byte[intChanCount];
                byte[] sendBuf4 = new byte[intChanCount];
                byte chanid = 0x01;
                foreach (RelayChannel chan in Chans)
                {
                    // A fresh 21-byte frame per channel stops a longer remark from the previous
                    // channel leaving bytes behind.
                    sendBuf1 = new byte[21];
                    string strRemark = chan.Remark;
                    // A null remark is sent as an empty string.
                    if (chan.Remark == null) strRemark = "";
                    byte[] remarks = HDLUDP.StringToByte(strRemark);
                    // Byte 0 is the 1-based channel number; the remark is copied in from byte 1.
                    sendBuf1[0] = chanid;
                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(remarks, sendBuf1, 1);

                    int cmdto3150 = 0x3318;
                    // Devices in WirelessMS04WithRelayWithNewCMD take 0xF010 instead of 0x3318 for
                    // the remark write.
                    if (MS04DeviceTypeList.WirelessMS04WithRelayWithNewCMD.Contains(intDeviceType))
                    {                            
                        cmdto3150 = 0xF010;
                    }
                    // If a remark send returns false, the method returns at once, so the delay and
                    // power-on frames are not sent.
                    if (CsConst.mySends.AddBufToSndList(sendBuf1,
                            cmdto3150,subId,devId,false,true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        HDLUDP.TimeBetwnNext(50);
                    else
                        return;
                    // byte.Parse throws if a delay is outside 0–255.
                    sendBuf2[chanid - 1] = byte.Parse(chan.OFFDelay.ToString());
                    sendBuf3[chanid - 1] = byte.Parse(chan.OnDelay.ToString());
                    sendBuf4[chanid - 1] = byte.Parse(chan.ProtectDelay.ToString());
                    chanid++;
                }
                //继电器决断延时设定1/2
                CsConst.mySends.AddBufToSndList(sendBuf2, 0xF086, subId, devId, false, false, true, false, DevicestrIP);
                HDLUDP.TimeBetwnNext(50);
                //继电器延时开启时间1/2
                CsConst.mySends.AddBufToSndList(sendBuf3, 0xF04F, subId, devId, false, false, true, false, DevicestrIP);
                HDLUDP.TimeBetwnNext(50);
                //继电器延时保护时间1/2
                CsConst.mySends.AddBufToSndList(sendBuf4, 0xF041, subId, devId, false, false, true, false, DevicestrIP);
                HDLUDP.TimeBetwnNext(50);
                // Set once the delay frames are queued, before the power-on state is sent.
                MyRead2UpFlags[1] = true;
                byte[] tmpSendBuf = new byte[1] {RestoreWhenPoweron};
                //设置继电器开机状态
                if (CsConst.mySends.AddBufToSndList(tmpSendBuf, 0xF053, subId, devId, false, true, true, true, DevicestrIP))
                {
                }
            }

            // Reports 100 only while the shared background worker is running.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }
        /// <summary>
        /// 传输双路继电器的参数到界面 0x331A
        /// </summary>
        public void DownLoadMS04GenerationOne2R(string strDevName,int intDeviceType,int intActivePage,int num1,int num2)
        {
            if (strDevName == null) return;
            string strDevID = strDevName.Split("\\".ToCharArray())[1].Trim();
            string devSubnetAndID = strDevName.Split("\\".ToCharArray())[0].Trim();
            byte subId = byte.Parse(devSubnetAndID.Split('-')[0].ToString());
            byte devId = byte.Parse(devSubnetAndID.Split('-')[1].ToString());
            byte[] sendBuf1 = new byte[1];

            // The base download must succeed before any relay reads are made.
            if (!DownLoadInformationFrmDevice(strDevName,intDeviceType,intActivePage,0,0)) return;

            if (intActivePage == 0 || intActivePage == 12)
            {
                //清除原来的内容
                Chans = new List<RelayChannel>();
                int intChanCount = 1;
                if (MS04DeviceTypeList.WirelessMS04WithRelayWith2Chn.Contains(intDeviceType)) intChanCount = 2;
                //读取共用ID的数据
                for (int i = 0; i < intChanCount; i++)
                {
                    RelayChannel tempchan = new RelayChannel();
                    tempchan.LoadType = 0;
                    tempchan.OnDelay = 0;
                    tempchan.ProtectDelay = 0;
                    // The request payload is the 1-based channel number.
                    sendBuf1[0] = (byte)(i + 1);
                    int cmdto3150 = 0x331A;
                    if (MS04DeviceTypeList.WirelessMS04WithRelayWithNewCMD.Contains(intDeviceType))
                    {                            
                        cmdto3150 = 0xF00E;
                    }
                    if (CsConst.mySends.AddBufToSndList(sendBuf1,
                            cmdto3150,subId,devId, false, false, true, false, DevicestrIP))
                    {
                        // The remark is read from reply byte 26 into 20 bytes, and only when a
                        // reply buffer exists; otherwise the channel keeps a null remark.
                        if (CsConst.myReceiveTmp.myRevBuf != null)
                        {
                            byte[] devRemark = new byte[20];
                            RENVETOSysPF.CopyRemarkBufferFrmMyRevBuffer(CsConst.myReceiveTmp.myRevBuf, devRemark, 26);
                            tempchan.Remark = HDLPF.Byte2String(devRemark);
                        }
                        HDLUDP.TimeBetwnNext(10);
                    }
                    // Progress steps by 50 / intChanCount using integer division, e.g. two
                    // channels report 0 then 25. If the worker is not running, the method returns
                    // before adding this channel, so Chans stays partial.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((int)(i * (50 / intChanCount)));
                    else
                        return;
                    Chans.Add(tempchan);
                }
                sendBuf1 = null;
                if (CsConst.mySends.AddBufToSndList(sendBuf1,
                        0xF084,subId,devId, false, false, true, false, DevicestrIP))
                {
                    for (int i = 0; i < intChanCount; i++)
                    {
                        // The reply carries one delay byte per channel from byte 25, so channel 1
                        // is at 25 and channel 2 at 26.
                        Chans[i].OFFDelay = CsConst.myReceiveTmp.myRevBuf[25 + i];
                        // A LoadType of 255, or one past the end of CsConst.LoadType, is reset to
                        // 0.
                        if (Chans[i].LoadType == 255 || Chans[i].LoadType > (CsConst.LoadType.Length - 1))
                            Chans[i].LoadType = 0;
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                sendBuf1 = null;
                if (CsConst.mySends.AddBufToSndList(sendBuf1,
                        0xF04D,subId,devId, false, false, true, false, DevicestrIP))
                {
                    for (int i = 0; i < intChanCount; i++)
                    {
                        // Same layout as the OFF delay: one byte per channel from byte 25.
                        Chans[i].OnDelay = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                if (CsConst.mySends.AddBufToSndList(sendBuf1,
                        0xF03F,subId,devId, false, false, true, false, DevicestrIP))
                {
                    for (int i = 0; i < intChanCount; i++)
                    {
                        Chans[i].ProtectDelay = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                sendBuf1 = new byte[0];
                if (CsConst.mySends.AddBufToSndList(sendBuf1,
                        0xF057,subId,devId, false, true, true, true, DevicestrIP))
                {
                    // The power-on state is a single byte at reply offset 25.
                    RestoreWhenPoweron = CsConst.myReceiveTmp.myRevBuf[25];
                }
                // Marks the relay data as read.
                MyRead2UpFlags[11] = true;
            }

            // Reports completion only while the worker is running.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) 
                CsConst.calculationWorker.ReportProgress(100,null);
            else
                return;
        }
    }
}
