/*
 * Backs up and restores the configuration of a Modbus IP gateway by sending packets through
 * CsConst.mySends and reading replies from CsConst.myReceiveTmp.myRevBuf. DownloadConfig and
 * UploadConfig take a name of the form "subnet-device\name" and an active page, where 0 means
 * every page, 1 the Modbus list and 2 the RS-232 parameters. ReadModbusIpList fills ModbusDevice
 * from four 256-entry blocks, and UploadModbusIpList writes one of those blocks back. Before each
 * list request, the code sets CsConst.bytParam1 and CsConst.IsCheckParam1 and clears the flag
 * again on every exit that does not throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Gateway settings kept between a backup and a restore: the Modbus map, two RS-232 bytes and
    /// two per-action flags.
    /// </summary>
    [Serializable]
    public class ModbusIp : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// RS-232 parameter bytes, read from reply bytes 26 and 27 of command 0xE41C and written
        /// back in the same order with 0xDA5F.
        /// </summary>
        public byte Port232Param1 = 0x00;
        public byte Port232Param2 = 0x00;

        /// <summary>
        /// ReadModbusIpList appends entries here in block order. UploadModbusIpList expects block n
        /// to sit at indexes 256*(n-1) to 256*(n-1)+255.
        /// </summary>
        public List<ModbusItem> ModbusDevice = new List<ModbusItem>();   //Modbus列表
        public bool[] MyRead2UpFlags = new bool[2];
        /// <summary>
        /// Two flags read from the reply to block request 100 (UV at byte 28, light at byte 29).
        /// For newer gateways, UploadConfig sends them back as block 0x64.
        /// </summary>
        public byte bytLightActionEveryTime = 0x00;
        public byte bytUVActionEveryTime = 0x00;
        /// <summary>
        /// In backup mode this is set to "subnet-device\remark", using the remark the device
        /// reports.
        /// </summary>
        public String DeviceName;
        public int DIndex;

        /// <summary>
        /// Returns true only if every step chosen by intActivePage succeeds. Any exception,
        /// including a malformed DevName, is caught and returns false.
        /// </summary>
        public bool DownloadConfig(int DeviceType, string DevName, int intActivePage)
        {
            bool ok = false;
            try
            {
                // For example, "1-20\Lobby" gives channelname "Lobby", subID 1 and devID 20. A
                // name without '\' or '-' throws here and ends up in the catch.
                string channelname = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte subID = byte.Parse(DevName.Split('-')[0].ToString());
                byte devID = byte.Parse(DevName.Split('-')[1].ToString());

                if (CsConst.isBackUp)
                {
                    // The remark is written back into DevName by ref, so after this call DevName
                    // holds the device's own name, not the parsed address.
                    if (RENVETOSysPF.ReadDeviceMainRemark(subID, devID, ref DevName))
                    {
                        DeviceName = subID + "-" + devID + "\\" +
                                     DevName;
                    }
                    else return false;
                }

                if (intActivePage == 0 || intActivePage == 1)
                {
                    // Gateways in the net-info-only list have no Modbus table, so page 1 does
                    // nothing for them and still counts as success.
                    if (!ModbusDeviceTypeList.ModbusIPGatewayOnlyHadNetInfo.Contains(DeviceType))
                    {
                        ModbusDevice = new List<ModbusItem>();
                        ok = ReadModbusIpList(subID, devID);
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
                        if (ok)
                        {
                            HDLUDP.TimeBetwnNext(20);    //需要加时间间隔，否则设备处理不过来出现丢包
                        }
                        else return false;
                    }
                }

                if (intActivePage == 0 || intActivePage == 2)
                {
                    if (ModbusDeviceTypeList.ModbusIPGatewayWithBotelv.Contains(DeviceType))
                    {

                        //读取232串口特殊值
                        if (CsConst.mySends.AddBufToSndList(null, 0xE41C, subID, devID, false, true, true, false, this.DevicestrIP, 0))
                        {
                            Port232Param1 = CsConst.myReceiveTmp.myRevBuf[26];
                            Port232Param2 = CsConst.myReceiveTmp.myRevBuf[27];
                        }
                        else return false;
                    }
                }

                return true;
            }
            catch
            {
                
                return false;
            }
            
        }

        /// <summary>
        /// Unlike DownloadConfig, this method has no try/catch, so parsing errors in DevName reach
        /// the caller. iBlockNumber selects the single block written outside restore mode.
        /// </summary>
        public bool UploadConfig(int DeviceType, string DevName, int intActivePage, int iBlockNumber)
        {
            string channelname = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte subID = byte.Parse(DevName.Split('-')[0].ToString());
            byte devID = byte.Parse(DevName.Split('-')[1].ToString());
            bool ok = false;
            // On restore, the device remark is rewritten first from channelname, the inherited
            // device type and the IP.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(subID, devID, channelname,
                                                        this.intDeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);    //需要加时间间隔，否则设备处理不过来出现丢包
                }
                else return false;
            }

            //写
            if (intActivePage == 0 || intActivePage == 1)
            {
                if (CsConst.isRestore)
                {
                    // Restore writes all four blocks. A failed block stops the upload and is
                    // reported as a failure.
                    for (int i = 1; i <= 4; i++)
                    {
                        if (!ModbusDeviceTypeList.ModbusIPGatewayOnlyHadNetInfo.Contains(DeviceType))
                        {
                            ok = UploadModbusIpList(subID, devID, i);
                            if (!ok) return false;
                        }
                    }
                }
                else
                {
                    if (!ModbusDeviceTypeList.ModbusIPGatewayOnlyHadNetInfo.Contains(DeviceType))
                    {
                        ok = UploadModbusIpList(subID, devID, iBlockNumber);
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
                        if (!ok) return false;
                    }
                }

                // On this path the method returns as soon as a reply arrives. With intActivePage
                // 0, the RS-232 write below then does not run. If the send fails, execution falls
                // through to page 2.
                if (ModbusDeviceTypeList.ModbusIPGatewayNewVersion.Contains(DeviceType))
                {
                    byte[] bytParams = { 0x64, bytUVActionEveryTime, bytLightActionEveryTime };
                    if (CsConst.mySends.AddBufToSndList(bytParams, 0x6800,
                                                        subID, devID, true, false, true, false, DevicestrIP, 0))
                    {
                        // 0xF8 at reply byte 28 is the only reply value this code treats as a
                        // successful write.
                        if (CsConst.myReceiveTmp.myRevBuf[28] == 0xF8) return true;
                        else return false;
                    }

                }
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                if (ModbusDeviceTypeList.ModbusIPGatewayWithBotelv.Contains(DeviceType))
                {

                    //写入232串口特殊值
                    byte[] bytDevices = new byte[2] { Port232Param1, Port232Param2 };
                    // The two RS-232 bytes are sent in the order they were read by DownloadConfig.
                    if (CsConst.mySends.AddBufToSndList(bytDevices, 0xDA5F, subID, devID, false, true, true, false, DevicestrIP, 0))
                    {
                        HDLUDP.TimeBetwnNext(50);    //需要加时间间隔，否则设备处理不过来出现丢包
                    }
                    else return false;
                }

            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Any earlier contents are discarded. For each block, the payload length comes from reply
        /// bytes 25 and 26 (high, low) minus one, which is the block-number byte.
        /// </summary>
        public bool ReadModbusIpList(byte bytSubID, byte bytDevID)
        {
            try
            {
                byte[] bytParams = new byte[1] { 1 };
                ModbusItem item;
                int iDataLen;
                ModbusDevice = new List<ModbusItem>();
                for (byte iInx = 1; iInx <= 4; iInx++)
                {

                    bytParams[0] = iInx;
                    // The block number is also stored in CsConst.bytParam1, and IsCheckParam1 is
                    // turned on for the duration of the request.
                    CsConst.bytParam1 = iInx;

                    CsConst.IsCheckParam1 = true;
                    if (CsConst.mySends.AddBufToSndList(bytParams, 0x6802, bytSubID, bytDevID, true, true, true, false, DevicestrIP, 0))
                    {
                        // For example, bytes 0x04 and 0x01 give 4*256+1-1 = 1024 bytes, which is
                        // 256 entries starting at reply byte 28.
                        iDataLen = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26] - 1;
                        // A length that is not a multiple of 4 adds nothing for this block, but
                        // the loop still moves on to the next block. This can leave ModbusDevice
                        // shorter than 1024 entries.
                        if (iDataLen % 4 == 0)
                        {
                            for (int i = 0; i < iDataLen / 4; i++)
                            {
                                item = new ModbusItem();
                                item.FunctionType = CsConst.myReceiveTmp.myRevBuf[28 + i * 4];
                                item.SubNetId = CsConst.myReceiveTmp.myRevBuf[29 + i * 4];
                                item.DeviceId = CsConst.myReceiveTmp.myRevBuf[30 + i * 4];
                                item.ChannelId = CsConst.myReceiveTmp.myRevBuf[31 + i * 4];
                                this.ModbusDevice.Add(item);
                            }
                        }
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    // Progress climbs through 10, 20, 30 and 40 as the four blocks arrive.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(iInx * 10);
                }

                // This check uses the inherited intDeviceType, not a DeviceType argument. Block
                // number 100 is a separate request that returns the two action flags.
                if (ModbusDeviceTypeList.ModbusIPGatewayNewVersion.Contains(intDeviceType))
                {

                    bytParams = new byte[1] { 100 };
                    CsConst.bytParam1 = 100;
                    CsConst.IsCheckParam1 = true;
                    if (CsConst.mySends.AddBufToSndList(bytParams, 0x6802, bytSubID, bytDevID, true, true, true, false, DevicestrIP, 0))
                    {
                        bytUVActionEveryTime = CsConst.myReceiveTmp.myRevBuf[28];
                        bytLightActionEveryTime = CsConst.myReceiveTmp.myRevBuf[29];
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An empty or null list counts as success and sends nothing. Otherwise the list must hold
        /// at least 256*iBlockNumber entries. An index outside the list throws, and the catch turns
        /// that into false.
        /// </summary>
        public bool UploadModbusIpList(byte bytSubID, byte bytDevID, int iBlockNumber)
        {
            try
            {
                if (ModbusDevice == null ||
                    ModbusDevice.Count == 0)
                    return true;

                List<byte> Modbus = new List<byte>();
                foreach (ModbusItem Modbus232 in ModbusDevice)
                {
                    Modbus.Add(Modbus232.FunctionType);
                    Modbus.Add(Modbus232.SubNetId);
                    Modbus.Add(Modbus232.DeviceId);
                    Modbus.Add(Modbus232.ChannelId);
                }
                // The packet is byte 0 for the block number followed by 256 slots of 4 bytes.
                // Every slot starts as 0xFF, so any slot not filled below is sent as 0xFF bytes.
                byte[] bytParams = new byte[1025];
                for (int i = 0; i <= 1024; i++)
                {
                    bytParams[i] = 0xFF;
                }
                bytParams[0] = Convert.ToByte(iBlockNumber);

                int intErrorLineCount = 0;
                for (int j = 0; j <= 255; j++)
                {
                    // For example, block 2 with j 0 reads list index 256. Because of the removal
                    // and insertion below, this also changes ModbusDevice itself.
                    ModbusItem item =(ModbusDevice[256 * (iBlockNumber - 1) + j]);
                    // An entry whose function code is 0x00 or 0xFF is treated as empty. It is
                    // removed and a 0xFF-filled item is inserted at the last slot of the block, so
                    // the list length stays the same. Then j is stepped back so the entry that moved
                    // into this slot is read next.
                    if (item.FunctionType == 0x00 || item.FunctionType == 0xFF)
                    {
                        this.ModbusDevice.Remove(ModbusDevice[256 * (iBlockNumber - 1) + j]);
                        ModbusIp.ModbusItem MIE = new ModbusIp.ModbusItem();
                        MIE.FunctionType = 255;
                        MIE.ChannelId = 255;
                        MIE.SubNetId = 255;
                        MIE.DeviceId = 255;
                        this.ModbusDevice.Insert(256 * (iBlockNumber - 1) + 255, MIE);
                            j--;
                        intErrorLineCount++;
                        // After ten empty entries the loop stops, so every later slot in this
                        // block is sent as the 0xFF fill.
                        if (intErrorLineCount >= 10) break;
                    }
                    else
                    {
                        // Slot j occupies packet bytes 4j+1 to 4j+4. The fields go in the same
                        // order as in the read reply.
                        bytParams[4 * j + 1] = item.FunctionType;
                        bytParams[4 * j + 2] = item.SubNetId;
                        bytParams[4 * j + 3] = item.DeviceId;
                        bytParams[4 * j + 4] = item.ChannelId;
                    }
                }

                byte[] SaveBytParams = new byte[1025];
                SaveBytParams[0] = (byte)iBlockNumber;
                Array.Copy(Modbus.ToArray(), (iBlockNumber - 1) * 1024, SaveBytParams, 1, 1024);

                // The write uses command 0x6800. It only succeeds if reply byte 28 is 0xF8.
                if (CsConst.mySends.AddBufToSndList(bytParams, 0x6800, bytSubID, bytDevID, true, false, true, false, DevicestrIP, 0))
                {
                    if (CsConst.myReceiveTmp.myRevBuf[28] != 0xF8) return false;
                }
                else return false;

                // Progress is 10 times the block number, which matches the scale used while
                // reading.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(iBlockNumber * 10);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// One Modbus map entry. Its four bytes are stored on the device in the order function,
        /// subnet, device, channel.
        /// </summary>
        [Serializable]
        public class ModbusItem
        {
            private byte _FunctionType; //功能码 
            private byte _SubNetId;    //通讯设备所在区域编号  
            private byte _DeviceId;    //通讯设备所在设备编号
            private byte _ChannelId;   //通道号
            public byte FunctionType
            {
                get { return _FunctionType; }
                set { _FunctionType = value; }
            }
            public byte SubNetId
            {
                get { return _SubNetId; }
                set { _SubNetId = value; }
            }
            public byte DeviceId
            {
                get { return _DeviceId; }
                set { _DeviceId = value; }
            }
            public byte ChannelId
            {
                get { return _ChannelId; }
                set { _ChannelId = value; }
            }
        }


    }


}
