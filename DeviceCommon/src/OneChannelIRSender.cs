using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 一路红外
    /// </summary>
    public class OneChannelIRSender : IRSenderBasic
    {
        /// <summary>
        /// Raw bytes mirrored from the device; the public properties below set them and raise
        /// change notifications.
        /// </summary>
        byte _RemoteEnable;
        byte _mbytOne;
        byte _mbytTwo;
        byte _DectionLoadWaitTime;
        byte _DectionLoadCurrent;

        /// <summary>
        /// A serialized private marker, so JSON output carries this subclass's name; it is
        /// read-only through OneChannelIRSenderJsonMark.
        /// </summary>
        [JsonProperty]
        private string _OneChannelIRSenderJsonMark = "OneChannelIRSender";

        //红外转发模块检测负载
        bool _isSaveDectionLoadInfo = false;//检测负载信息
        /// <summary>
        /// Pending-change flags checked by the save methods and cleared after a successful write.
        /// isSavePowerkey and isSaveDectionLoadInfo are also cleared by their reads;
        /// isSaveRemoteEnable is not.
        /// </summary>
        bool _isSaveRemoteEnable = false;//红外强行可发
        bool _isSavePowerkey = false;//一键开关
        public OneChannelIRSender() : base() { }

        public string OneChannelIRSenderJsonMark
        {
            get
            {
                return _OneChannelIRSenderJsonMark;
            } 
        }

        public byte RemoteEnable
        {
            get
            {
                return _RemoteEnable;
            }
            set
            {
                _RemoteEnable = value;
                // The new value, not this object, is passed as the sender argument along with the
                // property name.
                NotifyPropertyChanged(_RemoteEnable, "RemoteEnable");
            }
        }

        public byte mbytOne
        {
            get
            {
                return _mbytOne;
            }
            set
            {
                _mbytOne = value;
                NotifyPropertyChanged(_mbytOne, "mbytOne");
            }
        }

        public byte mbytTwo
        {
            get
            {
                return _mbytTwo;
            }
            set
            {
                _mbytTwo = value;
                NotifyPropertyChanged(_mbytTwo ,"mbytTwo");
            }
        }

        public byte DectionLoadWaitTime
        {
            get
            {
                return _DectionLoadWaitTime;
            }
            set
            {
                _DectionLoadWaitTime = value;
                // Shares the notification name with DectionLoadCurrent, so listeners see one
                // "DectionLoadInfo" change for either byte.
                NotifyPropertyChanged(_DectionLoadWaitTime, "DectionLoadInfo");
            }
        }

        public byte DectionLoadCurrent
        {
            get
            {
                return _DectionLoadCurrent;
            }
            set
            {
                _DectionLoadCurrent = value;
                NotifyPropertyChanged(_DectionLoadCurrent , "DectionLoadInfo");
            }
        }

        /// <summary>
        /// Written only by ReadDectionLoadInfo, and only for reply values 0 or 1; setting it raises
        /// no notification.
        /// </summary>
        public byte LoadStatus { get; set; }

        public bool isSaveDectionLoadInfo
        {
            get { return _isSaveDectionLoadInfo; }
            set
            {
                _isSaveDectionLoadInfo = value;
                // Uses an empty property name, as the other two save flags do.
                NotifyPropertyChanged(_isSaveDectionLoadInfo, "");
            }

        }

        public bool isSaveRemoteEnable
        {
            get { return _isSaveRemoteEnable; }
            set
            {
                _isSaveRemoteEnable = value;
                NotifyPropertyChanged(_isSaveRemoteEnable, "");
            }

        }

        public bool isSavePowerkey
        {
            get { return _isSavePowerkey; }
            set
            {
                _isSavePowerkey = value;
                NotifyPropertyChanged(_isSavePowerkey, "");
            }

        }
         /// <summary>
         /// Ensures a code entry exists for every loop ID from 1 to 249, which match device slots 0
         /// to 248. Existing entries are kept, and only missing IDs get a blank, disabled
         /// placeholder. Each Add goes through the base class's collection handler, so the
         /// placeholder's PropertyChanged is hooked too.
         /// </summary>
         public void SetDefaulCodesList()
         {
             for (int i = 1; i <= 249; i++)
             {
                 if (IRCodes.Where(p => p.LoopID == i).Count() <= 0)
                 {
                     IRCode DefaulCode = new IRCode(DeviceGuid, ProjectGuid);
                     DefaulCode.IRLength = 0;
                     DefaulCode.LoopID = i;
                     DefaulCode.Codes = "";
                     DefaulCode.Name = "";
                     DefaulCode.FunctionEnable = 0;
                     DefaulCode.isDeleteCodes = false;
                     IRCodes.Add(DefaulCode);
                 }
             }
         }

         /// <summary>
         /// Rebuilds IRCodes from the device. It fetches the slot indices that hold learned codes
         /// and marks the matching entries enabled, then reads each enabled entry's 20-byte name
         /// and its code data. Any failed request returns false and leaves IRCodes partly updated.
         /// Progress runs from 10 to 70.
         /// </summary>
         public bool ReadCodesValid()//读取学习码是否有效
         {
             byte[] bTemp = null;
             SetDefaulCodesList();//重置已存储编码列表
             int allPages = 0;//读取学习码次数
             byte numAll = 0;//总码数
             byte startNum = 0;//当前读起始码
             byte numToRead = 0;//单次读到的码
             byte startAddress = 0;
             #region 获取码条数和时间
             // Reply byte 26 is the number of learned codes, and byte 27 is the first slot to list
             // from.
             if (HDLUDP.AddBufToSndList(ref bTemp, 55572, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//读取已保存红外编码
             {
                 numAll = bTemp[26];//总编码数
                 startNum = bTemp[27];
                 CommonFunction.TimeBetwnNext(10, this);
             }
             else
             {
                 return false;
             }
             #endregion
             // Splits the count into pages of 11. 25 codes give 25/11 = 2 with remainder 3, so 3
             // pages, and the last asks for 3. 22 codes give 2 full pages. 5 codes give one page
             // that still asks for 11. 0 codes give no pages, so every entry ends disabled.
             if (numAll > 11)
             {
                 allPages = numAll / 11;
                 if (numAll % 11 != 0)
                 {
                     allPages++;
                     startAddress = System.Convert.ToByte(numAll % 11);
                 }
             }
             else if (numAll != 0 && !(numAll > 11))
             {
                 allPages = 1;
             }
             List<byte> _realCode = new List<byte>();
             for (int i = 0; i < allPages; i++)
             {
                 bTemp = new byte[2];
                 bTemp[0] = startNum; ;
                 bTemp[1] = 11;
                 if (i == allPages - 1 && startAddress != 0)
                 {
                     bTemp[1] = startAddress;
                 }
                 // Reply bytes 29 to 39 hold up to 11 slot indices, and byte 40 holds the slot to
                 // ask for next.
                 if (HDLUDP.AddBufToSndList(ref bTemp, 55574, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, 0xf8, bTemp[0]))//读取已保存红外编码的编码（每次11个）
                 {
                     startNum = bTemp[40];//下次读取的开始地址
                     for (int j = 0; j < 11; j++)
                     {
                         // Drops repeats and stops at the announced count, so entries past that
                         // count are ignored.
                         if (!_realCode.Contains(bTemp[29 + j]) && _realCode.Count < numAll)
                         {
                             _realCode.Add(bTemp[29 + j]);//将已学习的码一一加在链表中
                         }
                     }
                     CommonFunction.TimeBetwnNext(10, this);
                 }
                 else
                 {
                     return false;
                 }
                 // Progress runs from 10 to 19 across the pages.
                 OnProcess(10 + i * 10 / allPages);
             }
             OnProcess(20);
             // Clears every entry's enabled and delete marks, so that only the slots the device
             // listed end up enabled.
             IRCodes.ToList().ForEach(t => { t.FunctionEnable = 0; t.isDeleteCodes = false; });//重置默认码列表
             for (int i = 0; i < IRCodes.Count; i++)
             {
                 for (int j = 0; j < _realCode.Count; j++)
                 {
                     // Slot index n belongs to the entry with LoopID n + 1; for example, slot 0
                     // maps to LoopID 1.
                     if (IRCodes[i].LoopID - 1 == System.Convert.ToInt32(_realCode[j]))
                     {
                         IRCodes[i].FunctionEnable = 1;
                         break;
                     }
                 }
             }
             for (int i = 0; i < IRCodes.Count; i++)
             {
                 if (IRCodes[i].FunctionEnable == 1)
                 {
                     // The name is read in two halves. Part 0 fills bytes 0 to 9 of bName and part
                     // 1 fills bytes 10 to 19, each taken from reply bytes 29 to 38.
                     bTemp = new byte[2];
                     bTemp[0] = System.Convert.ToByte(IRCodes[i].LoopID - 1);
                     bTemp[1] = 0;
                     byte[] bName = new byte[20];
                     if (HDLUDP.AddBufToSndList(ref bTemp, 55564, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bTemp[0], bTemp[1]))//读取已码的名称
                     {
                         Array.Copy(bTemp, 29, bName, 0, 10);
                         CommonFunction.TimeBetwnNext(10, this);
                     }
                     else
                     {
                         return false;
                     }
                     bTemp = new byte[2];
                     bTemp[0] = System.Convert.ToByte(IRCodes[i].LoopID - 1);
                     bTemp[1] = 1;
                     if (HDLUDP.AddBufToSndList(ref bTemp, 55564, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bTemp[0], bTemp[1]))//读取已码的名称
                     {
                         Array.Copy(bTemp, 29, bName, 10, 10);
                         CommonFunction.TimeBetwnNext(10, this);
                     }
                     else
                     {
                         return false;
                     }
                     IRCodes[i].Name = CommonFunction.Byte2String(bName);//保存编码名称
                     // Values just read from the device count as saved.
                     IRCodes[i].isSaveName = false;
                     bTemp = new byte[1];
                     bTemp[0] = System.Convert.ToByte(IRCodes[i].LoopID - 1);
                     int len = 0;
                     int readTimes = 0;
                     if (HDLUDP.AddBufToSndList(ref bTemp, 55560, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//读取已保存红外编码的编码长度
                     {
                         // Reply bytes 26 and 27 give the code length, high byte first.
                         len = bTemp[26] * 256 + bTemp[27];
                         CommonFunction.TimeBetwnNext(10, this);
                     }
                     else
                     {
                         return false;
                     }
                     // Turns the length into a packet count: 12 is subtracted, then one packet per
                     // 14 bytes plus one, plus one more if there is a remainder. Length 40 gives
                     // 28, and 28/14 = 2, so 3 packets. Length 41 gives 29, so 2 + 1 + 1 = 4
                     // packets.
                     len = len - 12;
                     readTimes = len / 14;
                     readTimes++;
                     if (len % 14 != 0) readTimes++;
                     // 255 or more packets means none are read, and Codes becomes empty.
                     if (readTimes >= 255) readTimes = 0;
                     string allCode = "";
                     for (int j = 0; j < readTimes; j++)
                     {
                         // Each request sends an empty payload and returns the next segment; the
                         // slot itself is sent only in the length request above.
                         bTemp = new byte[0];
                         if (HDLUDP.AddBufToSndList(ref bTemp, 55562, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//读已保存红外编码
                         {
                             // Each segment is the fixed leading byte 84 plus reply bytes 26 to
                             // 40, written as 16 two-digit hex values separated by spaces. Bytes
                             // past the end of a short reply become 00. Segments are joined with
                             // ';', with none after the last, which is the form
                             // UpLoadCodesToDevice splits.
                             string strTemp = "84 ";
                             for (int k = 0; k < 15; k++)
                             {
                                 if (26 + k < bTemp.Length)
                                 {
                                     strTemp = strTemp + bTemp[26 + k].ToString("X2") + " ";
                                 }
                                 else//超界部分填充'0'
                                 {
                                     strTemp += "00 ";
                                 }
                             }
                             strTemp = strTemp.Trim();
                             if (j < readTimes - 1)
                                 strTemp += ";";
                             allCode += strTemp;
                             CommonFunction.TimeBetwnNext(10, this);
                         }
                         else
                         {
                             return false;
                         }
                     }
                     IRCodes[i].Codes = allCode;
                     IRCodes[i].isSaveCodes = false;
                 }
                 // Progress runs from 20 to 69 across the list.
                 OnProcess(20 + i * 50 / IRCodes.Count);
             }
             OnProcess(70);
             bTemp = null;
             return true;
         }

         /// <summary>
         /// Performs a full read.
         /// </summary>
         public void ReadOneChannelIRSenderDefaulConfig()
         {
             ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
         }

        /// <summary>
        /// Reads in a fixed order: common settings from the base class first, then the learned-code
        /// group (AllInfo or IRSenderLearnerCodes), then the current group (AllInfo or
        /// IRSenderCurrent), and base.ReadDeviceConfig last. Any failed step returns false at once.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!base.ReadDeviceBasciCommonConfig(PageIndex)) return false;

            OnProcess(1);

            byte[] bTemp = null;

            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.IRSenderLearnerCodes)
            {
                #region 读取红外强行可发标志
                // Only types in the 306 subset (306, 313, 319, 10319) read the remote-send flag.
                // The request carries 0xff, and reply byte 26 is the flag.
                if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType306.Contains(DeviceType))//新款8位编码红外转发器
                {
                    #region
                    bTemp = new byte[1];
                    bTemp[0] = 0xff;
                    if (HDLUDP.AddBufToSndList(ref bTemp, 57367, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        RemoteEnable = bTemp[26];
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    #endregion
                }
                #endregion

                #region 读取红外模块的现有空间
                OnProcess(2);
                bTemp = null;
                // The wireless flag is passed as false here, whatever the device type.
                if (HDLUDP.AddBufToSndList(ref bTemp, 55672, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // Used space over total space: reply bytes 27-28 over bytes 25-26, each high
                    // byte first, so 256 used of 1024 gives 0.25. A total of zero yields Infinity
                    // or NaN rather than an exception, because the divisor is a double.
                    CurrentUseSpace = (bTemp[27] * 256 + bTemp[28]) / (Double)(bTemp[25] * 256 + bTemp[26]);   
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                #endregion

                

                // This rebuilds the code list, so pending delete marks are cleared and the names
                // and codes of enabled entries are overwritten.
                if (!ReadCodesValid()) return false;//读取编码是否有效
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.IRSenderCurrent)
            {
                #region 读取继电器开关的强行吸下和强行吸上
                if (!ReadPowerONOFF()) return false;//获取继电器开关的强行吸下和强行吸上
                #endregion

                #region 读取检测负载间隔
                if (!ReadDectionLoadInfo()) return false;
                #endregion

                OnProcess(80);
            }

            if (!base.ReadDeviceConfig(PageIndex)) return false;

            OnProcess(100);

            bTemp = null;

            return true;
        }

        /// <summary>
        /// Reads the two one-key bytes only for types in the 302 subset (302, 306, 313, 319,
        /// 10319), taking reply bytes 25 and 26 into mbytOne and mbytTwo. Other types return true
        /// with no request and keep their current values.
        /// </summary>
        public bool ReadPowerONOFF()
        {
            #region 读取继电器模块继电器开关的强行吸下和强行吸上

            if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType302.Contains(DeviceType))//新款红外转发模块设备类型subarray 302
            {
                #region

                byte[] buftemp = null;
                if (HDLUDP.AddBufToSndList(ref buftemp, 55650, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))////获取继电器开关的强行标志
                {
                    mbytOne = buftemp[25];
                    mbytTwo = buftemp[26];
                    isSavePowerkey = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }
                #endregion
            }

            #endregion
            return true;
        }

        /// <summary>
        /// Saves in this order: base settings, remote-send flag, learned codes, one-key bytes, then
        /// load detection. The first failing step returns false, except the remote-send write.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceConfig(PageIndex)) return false;

            OnProcess(1);

            #region 设置红外转发模块是否强行发送
            byte[] bTemp = null;

            if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType306.Contains(DeviceType))
            {
                #region 8位编解码
                // Written on a full save, when flagged, or whenever RemoteEnable is not 1, so any
                // other value is sent on every save. A failed write here does not stop the save,
                // and isSaveRemoteEnable stays set.
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRemoteEnable || RemoteEnable != 1)
                {
                    bTemp = new byte[2];
                    bTemp[0] = 0xff;
                    bTemp[1] = RemoteEnable;
                    if (HDLUDP.AddBufToSndList(ref bTemp, 57372, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveRemoteEnable = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }

                }
                #endregion
            }
            #endregion

            OnProcess(2);

            #region 上传全部码库学习码到模块

            if (!UpLoadCodesToDevice(PageIndex)) return false;

            #endregion

            #region 上传一键开关到模块

            if (!SendBytesToDevice(PageIndex)) return false;

            #endregion


            #region 设置检测负载间隔

            if (!SaveDectionLoadInfo(PageIndex)) return false;

            #endregion

            OnProcess(100);

            return true;
        }
        /// <summary>
        /// Walks IRCodes once. For each entry it first deletes a marked code, then writes the name
        /// and code data of an enabled entry. Deleting sets FunctionEnable to 0, so a code deleted
        /// in this pass is not written again. The first failed request returns false, and earlier
        /// entries are already sent with their flags cleared.
        /// </summary>
        public bool UpLoadCodesToDevice(DeviceReadPageDefine PageIndex)
        {
            if (IRCodes == null) return false;
            byte[] bTemp = null;
            foreach (IRCode c in IRCodes)
            {
                #region 删除编码
                if (c.isDeleteCodes)
                {
                    bTemp = new byte[1];
                    // Convert.ToByte throws OverflowException unless LoopID is between 1 and 256.
                    bTemp[0] = System.Convert.ToByte(c.LoopID - 1);
                    if (HDLUDP.AddBufToSndList(ref bTemp, 55556, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        c.FunctionEnable = 0;
                        c.isDeleteCodes = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion

                #region 红外码库编码转发
                if (c.FunctionEnable == 1)//现存已学习编码
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || c.isSaveName)//存储编码名称 
                    {
                        // The name is cut or zero-padded to 20 bytes and sent as two 10-byte
                        // halves, part 0 and part 1, each after the slot byte.
                        String strName24 = c.Name;
                        byte[] bNameBytes = CommonFunction.StringToByte(strName24);
                        byte[] bNameArray = new byte[20];
                        if (bNameBytes.Length > 20)
                        {
                            Array.Copy(bNameBytes, 0, bNameArray, 0, 20);
                        }
                        else
                        {
                            Array.Copy(bNameBytes, 0, bNameArray, 0, bNameBytes.Length);
                        }
                        bTemp = new byte[12];
                        bTemp[0] = byte.Parse((c.LoopID - 1).ToString());
                        bTemp[1] = 0;
                        for (int i = 0; i <= 9; i++)
                            bTemp[2 + i] = bNameArray[i];
                        if (HDLUDP.AddBufToSndList(ref bTemp, 55566, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//写入已学习的编码名称
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                        {
                            return false;
                        }
                        bTemp = new byte[12];
                        bTemp[0] = byte.Parse((c.LoopID - 1).ToString());
                        bTemp[1] = 1;
                        for (int i = 0; i <= 9; i++)
                            bTemp[2 + i] = bNameArray[10 + i];
                        if (HDLUDP.AddBufToSndList(ref bTemp, 55566, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//写入已学习的编码名称
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                        {
                            return false;
                        }
                        c.isSaveName = false;
                    }
                    // Code data is sent as a header holding the slot and a 16-bit length, then one
                    // 16-byte packet for each ';'-separated segment.
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || c.isSaveCodes) && !String.IsNullOrEmpty(c.Codes))//存储编码
                    {
                        //1个编码最多有255个;单条长度16字节
                        string[] sArray = c.Codes.Split(';');
                        bTemp = new byte[3];
                        bTemp[0] = byte.Parse((c.LoopID - 1).ToString());
                        // The length comes from tokens 2 and 3 of the first segment read as one
                        // hex number: "84 00 01 28 ..." gives 0x0128 = 296, which is sent as 1 and
                        // 40.
                        int iLen = System.Convert.ToInt32(sArray[0].Split(' ')[2] + sArray[0].Split(' ')[3], 16);
                        bTemp[1] = byte.Parse((iLen / 256).ToString());
                        bTemp[2] = byte.Parse((iLen % 256).ToString());
                        if (HDLUDP.AddBufToSndList(ref bTemp, 55552, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                            for (int i = 0; i < sArray.Length; i++)
                            {
                                byte[] bCode = new byte[16];
                                // Each segment needs at least 16 space-separated hex tokens, or
                                // the indexing throws; only the first 16 are sent.
                                string[] sub = sArray[i].Split(' ');
                                for (int j = 0; j < 16; j++)
                                {
                                    bCode[j] = System.Convert.ToByte(sub[j].ToString(), 16);
                                }

                                if (HDLUDP.AddBufToSndList(ref bCode, 55558, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            c.isSaveCodes = false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                #endregion
            }
            bTemp = null;
            return true;
        }

        /// <summary>
        /// Writes the two one-key bytes as two requests, index 0 with mbytOne and index 1 with
        /// mbytTwo, on a full save or when isSavePowerkey is set. Unlike ReadPowerONOFF, it checks
        /// no device type.
        /// </summary>
        public bool SendBytesToDevice(DeviceReadPageDefine PageIndex)
        {
            #region 上传一键开关到模块
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSavePowerkey)  
            {
                byte[] tempByte = new byte[2];
                tempByte[0] = 0;
                tempByte[1] = mbytOne;
                if (HDLUDP.AddBufToSndList(ref tempByte, 55648, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }
                tempByte = new byte[2];
                tempByte[0] = 1;
                if (mbytTwo != 0)
                {
                    tempByte[1] = mbytTwo;
                }
                else
                {
                    tempByte[1] = 0;
                }
                if (HDLUDP.AddBufToSndList(ref tempByte, 55648, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }
                isSavePowerkey = false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Reply bytes 25 and 26 of the first request give DectionLoadWaitTime and
        /// DectionLoadCurrent. If the second, load-status request fails, that is ignored: the
        /// method still returns true and LoadStatus keeps its old value.
        /// </summary>
        public bool ReadDectionLoadInfo()
        {
            byte[] bTemp = new byte[0];
            if (HDLUDP.AddBufToSndList(ref bTemp, 55664, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                DectionLoadWaitTime = bTemp[25];
                DectionLoadCurrent = bTemp[26];
                isSaveDectionLoadInfo = false;
            }
            else
            {
                return false;
            }

            CommonFunction.TimeBetwnNext(10, this);

            bTemp = new byte[0];
            if (HDLUDP.AddBufToSndList(ref bTemp, 55652, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // Any value other than 0 or 1 leaves LoadStatus unchanged.
                if (bTemp[25] == 1) //有效负载 //0 无效负载    //检测负载状态：0 空载（没有电流） 1 负载（有电流）
                    LoadStatus = 1;
                else if (bTemp[25] == 0)//关胆、断路等
                    LoadStatus = 0;

                CommonFunction.TimeBetwnNext(10, this);
            }
            return true;
        }

        /// <summary>
        /// Sends both detection bytes in one request on a full save or when flagged, then clears
        /// the flag.
        /// </summary>
        public bool SaveDectionLoadInfo(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveDectionLoadInfo)
            {
                byte[] bTemp = new byte[2];
                bTemp[0] = System.Convert.ToByte(DectionLoadWaitTime);
                bTemp[1] = System.Convert.ToByte(DectionLoadCurrent);

                if (HDLUDP.AddBufToSndList(ref bTemp, 55666, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }

                isSaveDectionLoadInfo = false;
            }

            return true;
        }
    }
}
