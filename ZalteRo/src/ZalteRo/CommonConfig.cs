/*
 * Moves panel icon bitmaps and per-type channel counts between this configuration object and a
 * device addressed by subnet and device ID. ConvertoByte packs a bitmap into column bytes of eight
 * vertical pixels. UploadPanelIconsToDevice cuts each stored image buffer into 56-byte chunks
 * behind a 6-byte header and writes them with SaveInfo. readPanelIconsToDevice picks a fixed set
 * of icon keys by device type and fills each buffer through readSinglePanelIconsToDevice, which
 * asks for the image size first and then fetches the image chunk by chunk. readTypeMaxChannelCount
 * fills the count properties, and ReadCommonButtonEnable needs ButtonCount from it before it
 * builds any button; replies are read from CsConst.myReceiveTmp.myRevBuf after each successful
 * send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class CommonConfig:RenvetoDeviceBackupAndRestore
    {

        public string DeviceName;
        public int DIndex;

        /// <summary>
        /// The count properties below are set by readTypeMaxChannelCount from (large type, small
        /// type, count) triples. A type that is missing from the reply keeps its earlier value.
        /// </summary>
        public byte CommonBasicCount { get; set; }
        public byte LightButtonCount { get; set; }
        public byte CurtainButtonCount { get; set; }
        public byte ButtonCount { get; set; }
        public byte SensorMotionCount { get; set; }
        public byte ACHVACCount { get; set; }
        public byte FHPanleCount { get; set; }
        public byte MusicThirdCount { get; set; }
        public byte FreshAirSysCount { get; set; }
        public byte RS232TheThirdPartCount { get; set; }
        public byte ThermostatCount { get; set; }

        public void ReadDefaultInfo()
        {
        }

        /// <summary>
        /// Packs the bitmap page by page: for each band of 8 rows and each column, bit z of the
        /// output byte is set when pixel (column, band*8+z) is pure black (R, G and B all 0). A
        /// 128x64 bitmap gives 8 bands of 128 bytes, so 1024 bytes in column order within each
        /// band. Returns null for a null bitmap or when any step throws.
        /// </summary>
        public static byte[] ConvertoByte(Bitmap myBitmap)
        {
            try
            {
                if (myBitmap == null)
                {
                    return null;
                }
                // The pixels are read from a clone, so the caller's bitmap is only read once, at
                // the point of cloning.
                Bitmap tempByte = new Bitmap((Image)myBitmap.Clone());

                // Rows past the last full band of 8 are not read. The buffer size still comes from
                // the full Width*Height/8.
                int tbyte = tempByte.Width * tempByte.Height / 8;
                int n = 0;
                byte[] tC = new byte[tbyte];
                for (int i = 0; i < (tempByte.Height / 8); i++)
                {
                    for (int j = 0; j < tempByte.Width; j++)
                    {
                        int tempx = 0;
                        for (int z = 0; z < 8; z++)
                        {
                            Color mColor = tempByte.GetPixel(j, i * 8 + z);
                            if (mColor.R == 0 && mColor.G == 0 && mColor.B == 0)
                            {
                                // Bit z stands for the z-th row of the band, counted downwards.
                                // For example, black pixels in rows 0 and 3 give 1 + 8 = 9.
                                tempx += (1 << z);
                            }
                        }
                        tC[n] = (byte)tempx;
                        n++;
                    }
                }
                return tC;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sends every image entry that is flagged isSaveImage, or every entry during a restore, as
        /// numbered 56-byte chunks. It stops and returns false at the first SaveInfo failure or
        /// exception. DevName must look like "subnet-id\name", for example "1-25\Panel" for subnet
        /// 1 and device 25. Without a backslash the split throws, and the method returns false.
        /// </summary>
        public bool UploadPanelIconsToDevice(int DeviceType, string DevName)
        {
            try
            {
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10);
                // The flag is cleared before any transfer starts. The two read methods below clear
                // it the same way.
                CsConst.isStopDealImageBackground = false;
                string strFileName = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte subnet = byte.Parse(DevName.Split('-')[0].ToString());
                byte id = byte.Parse(DevName.Split('-')[1].ToString());
                if(arayImageToBytelist!=null)
                {
                    for(int i=0;i< arayImageToBytelist.Count;i++)
                    {
                        if (CsConst.isRestore || arayImageToBytelist[i].isSaveImage)
                        {
                            // Ceiling division into 56-byte chunks. A 1024-byte image gives 18
                            // full chunks plus a 16-byte remainder, so MaxNum is 19.
                            int MaxNum = arayImageToBytelist[i].ArrayImageToByteBuf.Length / 56;
                            int tempNum = arayImageToBytelist[i].ArrayImageToByteBuf.Length % 56;
                            if (tempNum != 0) MaxNum++;
                            for (int m = 0; m < MaxNum; m++)
                            {
                                // Each frame is a 6-byte header (large type, small type, channel,
                                // attribute, image type, chunk index) followed by up to 56 data
                                // bytes. The last chunk of the example is 6 + 16 = 22 bytes long.
                                byte[] mm = new byte[62];
                                if (m == MaxNum - 1 && tempNum != 0) mm = new byte[6 + tempNum];
                                mm[0] = arayImageToBytelist[i].largeType;
                                mm[1] = arayImageToBytelist[i].smallType;
                                mm[2] = arayImageToBytelist[i].channelNo;
                                mm[3] = arayImageToBytelist[i].AttributeID;
                                mm[4] = arayImageToBytelist[i].ImgType;
                                // Upload chunk indexes start at 0. The read path below uses index
                                // 0 for the size query and 1..MaxNum for the data.
                                mm[5] = (byte)m;
                                // The copy length comes from the frame length, so the shorter last
                                // frame takes only the remainder bytes.
                                Array.Copy(arayImageToBytelist[i].ArrayImageToByteBuf, 56 * m, mm, 6, mm.Length - 6);

                                if (!SaveInfo(null, mm, subnet, id))
                                {
                                    return false;
                                }
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(10 + (i * 10) + m * 2);
                            }
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(20 + (i * 10));
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picks the icon keys to read from which device type list DeviceType belongs to, and
        /// merges each successful read into arayImageToBytelist. An existing entry with the same
        /// key gets the new buffer, and a missing entry is appended. Keys that fail to read are
        /// skipped, and the method returns true even if a key failed or an exception was caught.
        /// Device types that match none of the three lists read nothing.
        /// </summary>
        public bool readPanelIconsToDevice(int DeviceType, string DevName)
        {
            try
            {
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10);
                CsConst.isStopDealImageBackground = false;
                // Dimmer panels read three channel icons for type (1,12), three for type (4,1),
                // and one extra (1,12) image with ImgType 1.
                if (FourCunTouchPanleDeviceType.intFangZeDimmerDeviceType.Contains(DeviceType))//Dimer read
                {
                    for (int j = 0; j < 3; j++)
                    {
                        ArayImageToByteList temp = new ArayImageToByteList();
                        temp.largeType = 1;
                        temp.smallType = 12;
                        temp.isSaveImage = true;
                        temp.channelNo = (byte)(j + 1);
                        temp.AttributeID = 11;
                        temp.ImgType = 0;
                        // A one-byte placeholder so the ref argument is not null.
                        // readSinglePanelIconsToDevice replaces it with a buffer sized from the
                        // device's reply.
                        temp.ArrayImageToByteBuf = new byte[1];
                        byte[] temparr = new byte[] {temp.largeType,temp.smallType,temp.channelNo,temp.AttributeID,temp.ImgType };
                        if (!readSinglePanelIconsToDevice(DevName, temparr, 1,ref temp.ArrayImageToByteBuf)) continue;
                        // Channel icons are matched on large type, small type and channel only.
                        var tempP = arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                               && P.smallType == temp.smallType
                                                               && P.channelNo == temp.channelNo);
                        if (tempP == null)
                        {
                            arayImageToBytelist.Add(temp);
                        }
                        else
                        {
                            // The same lookup runs again, so the existing entry's buffer is
                            // replaced in place. Its other fields such as isSaveImage stay as they
                            // were.
                            arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                  && P.smallType == temp.smallType
                                                  && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                        }
                    }

                    for (int j = 0; j < 3; j++)
                    {
                        ArayImageToByteList temp = new ArayImageToByteList();
                        temp.largeType = 4;
                        temp.smallType = 1;
                        temp.isSaveImage = true;
                        temp.channelNo = (byte)(j + 1);
                        temp.AttributeID = 9;
                        temp.ImgType = 0;
                        temp.ArrayImageToByteBuf = new byte[1];
                        byte[] temparr = new byte[] { temp.largeType, temp.smallType, temp.channelNo, temp.AttributeID, temp.ImgType };
                        if (!readSinglePanelIconsToDevice(DevName, temparr, 1, ref temp.ArrayImageToByteBuf)) continue;
                        var tempP = arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                               && P.smallType == temp.smallType
                                                               && P.channelNo == temp.channelNo);
                        if (tempP == null)
                        {
                            arayImageToBytelist.Add(temp);
                        }
                        else
                        {
                            arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                  && P.smallType == temp.smallType
                                                  && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                        }
                    }

                    for (int j = 0; j < 1; j++)
                    {
                        ArayImageToByteList temp = new ArayImageToByteList();
                        temp.largeType = 1;
                        temp.smallType = 12;
                        temp.isSaveImage = true;
                        temp.channelNo = 1;
                        temp.AttributeID = 11;
                        temp.ImgType = 1;
                        temp.ArrayImageToByteBuf = new byte[1];
                        byte[] temparr = new byte[] { temp.largeType,temp.smallType,temp.channelNo,temp.AttributeID,temp.ImgType };
                        if (!readSinglePanelIconsToDevice(DevName, temparr, 1, ref temp.ArrayImageToByteBuf)) continue;
                        // This entry is matched on ImgType rather than channel. Entries from the
                        // first loop have ImgType 0, so this ImgType 1 image does not overwrite
                        // channel 1 of that loop.
                        var tempP = arayImageToBytelist.Find(P =>
                                                                P.largeType == temp.largeType
                                                              && P.smallType == temp.smallType
                                                              && P.ImgType == temp.ImgType);
                        if (tempP == null)
                        {
                            arayImageToBytelist.Add(temp);
                        }
                        else
                        {
                            arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                      && P.smallType == temp.smallType
                                                      && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                        }
                    }
                } 
                else if(FourCunTouchPanleDeviceType.intFangZeMusicDeviceType.Contains(DeviceType)){
                    ArayImageToByteList temp = new ArayImageToByteList();
                    temp.largeType = 9;
                    temp.smallType = 1;
                    temp.isSaveImage = true;
                    temp.channelNo = 1;
                    temp.AttributeID = 6;
                    temp.ImgType = 0;
                    byte[] temparr = new byte[] { temp.largeType,temp.smallType,temp.channelNo,temp.AttributeID,temp.ImgType };
                    bool blnReadOk = readSinglePanelIconsToDevice(DevName, temparr, -1, ref temp.ArrayImageToByteBuf);
                    var tempP = arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                           && P.smallType == temp.smallType
                                                           && P.channelNo == temp.channelNo);
                    if (tempP == null && blnReadOk)
                    {
                        arayImageToBytelist.Add(temp);
                    }
                    else if (blnReadOk)
                    {
                        arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                              && P.smallType == temp.smallType
                                              && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                    }
                }
                else if (FourCunTouchPanleDeviceType.intFangZeDeviceType.Contains(DeviceType)
                    && !FourCunTouchPanleDeviceType.intFangZeDimmerDeviceType.Contains(DeviceType)
                    &&!FourCunTouchPanleDeviceType.intFangZeMusicDeviceType.Contains(DeviceType))//aircon,floordeck,freshair set
                {
                    // Other panels in the main list read 11 image variants of type (7,0), 7 of
                    // (8,2) and 5 of (19,0), each on channel 1. The variants are told apart by
                    // ImgType.
                    for (int j = 0; j < 11; j++)
                    {
                        ArayImageToByteList temp = new ArayImageToByteList();
                        temp.largeType = 7;
                        temp.smallType = 0;
                        temp.isSaveImage = true;
                        temp.channelNo = 1;
                        temp.AttributeID = 14;
                        temp.ImgType = (byte)j;
                        byte[] temparr = new byte[] {temp.largeType,temp.smallType,temp.channelNo,temp.AttributeID,temp.ImgType };
                        if (!readSinglePanelIconsToDevice(DevName, temparr, -1, ref temp.ArrayImageToByteBuf)) continue;
                        var tempP = arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                               && P.smallType == temp.smallType
                                                               && P.ImgType == temp.ImgType);
                        if (tempP == null)
                        {
                            arayImageToBytelist.Add(temp);
                        }
                        else
                        {
                            arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                  && P.smallType == temp.smallType
                                                  && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                        }
                    }

                    for (int j = 0; j < 7; j++)
                    {
                        ArayImageToByteList temp = new ArayImageToByteList();
                        temp.largeType = 8;
                        temp.smallType = 2;
                        temp.isSaveImage = true;
                        temp.channelNo = 1;
                        temp.AttributeID = 17;
                        temp.ImgType = (byte)j;
                        byte[] temparr = new byte[] {temp.largeType,temp.smallType,temp.channelNo,temp.AttributeID,temp.ImgType };
                        if (!readSinglePanelIconsToDevice(DevName, temparr, -1, ref temp.ArrayImageToByteBuf)) continue;
                        var tempP = arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                               && P.smallType == temp.smallType
                                                               && P.ImgType == temp.ImgType);
                        if (tempP == null)
                        {
                            arayImageToBytelist.Add(temp);
                        }
                        else
                        {
                            arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                  && P.smallType == temp.smallType
                                                  && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                        }
                    }

                    for (int j = 0; j < 5; j++)
                    {
                        ArayImageToByteList temp = new ArayImageToByteList();
                        temp.largeType = 19;
                        temp.smallType = 0;
                        temp.isSaveImage = true;
                        temp.channelNo = 1;
                        temp.AttributeID = 11;
                        temp.ImgType = (byte)j;
                        byte[] temparr = new byte[] {temp.largeType,temp.smallType,temp.channelNo,temp.AttributeID,temp.ImgType };
                        if (!readSinglePanelIconsToDevice(DevName, temparr, -1, ref temp.ArrayImageToByteBuf)) continue;
                        var tempP = arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                               && P.smallType == temp.smallType
                                                               && P.ImgType == temp.ImgType);
                        if (tempP == null)
                        {
                            arayImageToBytelist.Add(temp);
                        }
                        else
                        {
                            arayImageToBytelist.Find(P => P.largeType == temp.largeType
                                                  && P.smallType == temp.smallType
                                                  && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                        }
                    }
                    
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// Reads one icon, named by the five key bytes in arrIconBuf, into imageBuf. The first
        /// request uses chunk index 0 and returns the image width and height. The data is then
        /// requested as chunks 1..MaxNum of 56 bytes each. Returns false when a send fails or the
        /// size is too large. Returns true when the read finishes, when arrIconBuf is null, or when
        /// an exception is caught, so a true result alone does not mean that imageBuf was filled.
        /// </summary>
        public bool readSinglePanelIconsToDevice(string DevName,byte[] arrIconBuf,int iIconSize,ref byte[] imageBuf)
        {
            try
            {
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10);
                CsConst.isStopDealImageBackground = false;
                string strFileName = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte subnet = byte.Parse(DevName.Split('-')[0].ToString());
                byte id = byte.Parse(DevName.Split('-')[1].ToString());

                int MaxNum = 0 ;
                if (arrIconBuf != null)
                {
                    byte[] mm = new byte[6];
                    // Copies the 5 key bytes and leaves the 6th byte for the chunk index. If
                    // arrIconBuf is longer than 6 bytes, CopyTo throws, and the catch then returns
                    // true.
                    arrIconBuf.CopyTo(mm, 0);
                    mm[5] = 0;
                    // Before every send, the first four header bytes are put in
                    // CsConst.bytParam1-4 with IsCheckParam4 set. The flag is cleared again after
                    // each send, whether it succeeded or failed.
                    CsConst.IsCheckParam4 = true;
                    CsConst.bytParam1 = mm[0];
                    CsConst.bytParam2 = mm[1];
                    CsConst.bytParam3 = mm[2];
                    CsConst.bytParam4 = mm[3];

                    if (CsConst.mySends.AddBufToSndList(mm, 12034, subnet, id, false, true, true, false, this.DevicestrIP,0))
                    {
                        // Width and height are two-byte big-endian values at reply offsets 31-32
                        // and 33-34. For example, 0x00 0x80 and 0x00 0x40 give 128 by 64.
                        int iSendWidth = CsConst.myReceiveTmp.myRevBuf[31] * 256 + CsConst.myReceiveTmp.myRevBuf[32];
                        int iSendHeight = CsConst.myReceiveTmp.myRevBuf[33] * 256 + CsConst.myReceiveTmp.myRevBuf[34];

                        // One bit per pixel, so 128x64 gives 1024 bytes. The arithmetic is done in
                        // long so that two large 16-bit dimensions cannot overflow.
                        long iImageSize = (long)iSendWidth * iSendHeight / 8;
                        // the chunk number is carried in one byte, so at most byte.MaxValue chunks of 56 bytes can be read
                        if (iImageSize > 56L * byte.MaxValue)
                        {
                            CsConst.IsCheckParam4 = false;
                            return false;
                        }
                        // The caller's buffer is replaced only after the size check passes, so a
                        // rejected size leaves the caller's placeholder in place.
                        imageBuf = new byte[(int)iImageSize];
                        CsConst.IsCheckParam4 = false;
                    }
                    else
                    {
                        CsConst.IsCheckParam4 = false;
                        return false;
                    }
                    // Same ceiling division as the upload. A zero-sized image gives MaxNum 0,
                    // sends no data requests, and returns true with an empty buffer.
                    MaxNum = imageBuf.Length / 56;
                    int tempNum = imageBuf.Length % 56;
                    if (tempNum != 0) MaxNum++;
                    if (MaxNum >= 1)
                    {
                        for (int m = 1; m <= MaxNum; m++)
                        {
                            int BufLenth = 56;
                            // Only the last chunk may be short. For 1024 bytes, chunk 19 copies
                            // 1024 - 18*56 = 16 bytes.
                            if (m == MaxNum && tempNum != 0) BufLenth = tempNum;
                            mm[5] = (byte)m;
                            CsConst.IsCheckParam4 = true;
                            CsConst.bytParam1 = mm[0];
                            CsConst.bytParam2 = mm[1];
                            CsConst.bytParam3 = mm[2];
                            CsConst.bytParam4 = mm[3];

                            if (CsConst.mySends.AddBufToSndList(mm, 12034, subnet, id, false, true, true, false, this.DevicestrIP, 0))
                            {
                                // Chunk m goes to offset 56*(m-1), because data chunks are
                                // numbered from 1 here.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 31, imageBuf, 56 * (m - 1), BufLenth);
                                CsConst.IsCheckParam4 = false;
                            }
                            else
                            {
                                CsConst.IsCheckParam4 = false;
                                return false;
                            }
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(20 + m * 5);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return true;
        }


        /// <summary>
        /// Asks the device which function types it has and how many channels of each, using a
        /// request with two random bytes. The reply is stored in the count properties. Returns
        /// false when the send fails, or when the reply is shorter than the code expects and an
        /// exception is thrown.
        /// </summary>
        public bool readTypeMaxChannelCount(byte bytSubID, byte bytDevID)
        {
            try
            {
                Random random = new Random();
                int tmpchar = random.Next(255);
                int DWordinfo = random.Next(255);
                if (CsConst.mySends.AddBufToSndList(new byte[] { Convert.ToByte(tmpchar), Convert.ToByte(DWordinfo) },
                    0xE548, bytSubID, bytDevID, false, true, true, false,this.DevicestrIP, 0))
                {
                    // Reply byte 16 holds a length, and the payload is that length minus 33. A
                    // value below 33 gives a negative array size, which throws and returns false.
                    byte[] tmpTeam = new byte[(CsConst.myReceiveTmp.myRevBuf[16] - 33)];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 47, tmpTeam, 0, tmpTeam.Length);//33+14
                    // The payload is read as 3-byte triples (large type, small type, count).
                    // Trailing bytes that do not make a whole triple are ignored. For example, 04
                    // 01 06 sets ButtonCount to 6.
                    for (int i = 0; i < tmpTeam.Length / 3; i++)
                    {
                        // Type (0,0) only marks the basic block as present, so its count byte is
                        // ignored and CommonBasicCount becomes 1. Types (7,0) and (7,5) share a
                        // large type and are told apart only by the small type.
                        if (tmpTeam[i * 3] == 0x00 && tmpTeam[i * 3 + 1] == 0x00)
                            this.CommonBasicCount = 0x01;
                        else if (tmpTeam[i * 3] == 0x01 && tmpTeam[i * 3 + 1] == 0x0c)
                            this.LightButtonCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x02 && tmpTeam[i * 3 + 1] == 0x03)
                            this.CurtainButtonCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x04 && tmpTeam[i * 3 + 1] == 0x01)
                            this.ButtonCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x05 && tmpTeam[i * 3 + 1] == 0x01)
                            this.SensorMotionCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x07 && tmpTeam[i * 3 + 1] == 0x00)
                            this.ACHVACCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x08 && tmpTeam[i * 3 + 1] == 0x02)
                            this.FHPanleCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x09 && tmpTeam[i * 3 + 1] == 0x01)
                            this.MusicThirdCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x13 && tmpTeam[i * 3 + 1] == 0x00)
                            this.FreshAirSysCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x14 && tmpTeam[i * 3 + 1] == 0x01)
                            this.RS232TheThirdPartCount = tmpTeam[i * 3 + 2];
                        else if (tmpTeam[i * 3] == 0x07 && tmpTeam[i * 3 + 1] == 0x05)
                            this.ThermostatCount = tmpTeam[i * 3 + 2];
                    }
                    // This pause runs only after a successful reply has been parsed.
                    HDLUDP.TimeBetwnNext(10);
                }
                else return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds myCommonButton from the device's enable bitmap. Only large type 4 with small type
        /// 1 is handled, and only once ButtonCount is above zero, which needs
        /// readTypeMaxChannelCount to have run first. In other cases an existing list is kept as it
        /// is. The method returns true even when the request fails, and then leaves an empty list.
        /// </summary>
        public bool ReadCommonButtonEnable(byte bytLarge, byte bytSamll, byte bytSubID, byte bytDevID, int DeviceType)
        {
            if (this.myCommonButton == null) this.myCommonButton = new List<CommonButton>();

            if (this.ButtonCount > 0)
            {
                if (bytLarge == 0x04)
                {
                    if (bytSamll == 0x01)
                    {
                        // The list is replaced before the request is sent, so a failed send clears
                        // any buttons that were read earlier.
                        this.myCommonButton = new List<CommonButton>();
                        if (CsConst.mySends.AddBufToSndList(new byte[] { bytLarge, bytSamll }, 0x2F06, bytSubID, bytDevID, false, true, true, false,this.DevicestrIP, 0))
                        {
                            // Reply byte 27 is used as a bit count, and the bitmask starts at byte
                            // 28. For example, a value of 10 gives 10/8 + 1 = 2 mask bytes.
                            byte[] tmpEnable = new byte[(CsConst.myReceiveTmp.myRevBuf[27]/8 + 1)];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, tmpEnable, 0, tmpEnable.Length);
                            for (byte j = 1; j <= this.ButtonCount; j++)
                            {
                                // This stops when ButtonCount is larger than the bitmask the
                                // device returned, so buttons past the mask are not created.
                                if ((j - 1) / 8 >= tmpEnable.Length) break;
                                byte btEnableTemp = tmpEnable[(j - 1) / 8];
                                // Button j is tested at bit (j-1)%8 of mask byte (j-1)/8. For
                                // example, button 9 uses bit 0 of the second byte. Only enabled
                                // buttons get an entry, so the list position can differ from the
                                // button ID.
                                if (RENVETOSysPF.GetBit(btEnableTemp, (j - 1) % 8) == 1)
                                {
                                    CommonButton btTemp = new CommonButton();
                                    btTemp.blEnable = true;
                                    btTemp.aryRemark = new byte[20];
                                    btTemp.DeviceType = DeviceType;
                                    btTemp.ID = j;
                                    btTemp.bytLargeType = bytLarge;
                                    btTemp.byteSmalType = bytSamll;
                                    this.myCommonButton.Add(btTemp);
                                }
                                
                            }
                        }
                    }

                }
            }
            return true;
        }//public bool ReadCommonButtonEnable()
    }//public class CommonConfig
}
