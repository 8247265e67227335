using System;
using System.Collections.Generic;
using System.Linq;
namespace ZalteRo
{
    /// <summary>
    /// Marked [Serializable], like every nested type below, so binary serialization can store the
    /// whole object graph, lists and save flags included. Members used but not declared in this
    /// class, such as DevicestrIP, come from the RenvetoDeviceBackupAndRestore base.
    /// </summary>
    [Serializable]
    public class SH5106BG : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// ReadDefaultInfo matches this value against intOFFlineDeviceIndex in
        /// CsConst.myOFFlineData to find the device type, and the third-party groups copy it so
        /// they can look up their device later.
        /// </summary>
        public int DIndex; //设备索引
        /// <summary>
        /// Expected in the form "subnet-device\remark". ReadDefaultInfo passes it to
        /// DownloadDeviceToBuf, and a backup read replaces it with the remark the device reports.
        /// </summary>
        public string strName; //名字
        /// <summary>
        /// Rebuilt on every page-1 read with one RSParam per port, in port order. The upload walks
        /// it in order and writes the ports that are flagged or, on restore, all of them.
        /// </summary>
        public List<RSParam> myRSParam = new List<RSParam>(); //详情见 说明6，一个数组，存放 所有 通道·串口号·波特率等
        /// <summary>
        /// myConfig1..myConfig5 and myConfig7..myConfig11 each describe one device sampling list.
        /// The device slot they address is their RSID, set while reading, not the number in the
        /// field name. myConfig1 serves the sampler page and, for 4510 types, the light-sensor page
        /// too.
        /// </summary>
        public ConfigParam myConfig1 = new ConfigParam();//详情见 说明6
        /// <summary>
        /// Used by page 3. Its RSID is 2, or 1 for the 4513, 4523 and 4534 families.
        /// </summary>
        public ConfigParam myConfig2 = new ConfigParam();
        /// <summary>
        /// Used by page 4 (RS485-1). Its RSID is 3, or 1 for ACM485500 types and 2 for 4534 types.
        /// </summary>
        public ConfigParam myConfig3 = new ConfigParam();
        /// <summary>
        /// Used by page 5 (RS485-2) and, for 4514 types, by page 7 as the light-sensor list. Page 7
        /// runs after page 5, so on a full read it replaces what page 5 read.
        /// </summary>
        public ConfigParam myConfig4 = new ConfigParam();
        /// <summary>
        /// Used by page 6 (RS485-3). Its RSID depends on the family, and the last matching check
        /// wins.
        /// </summary>
        public ConfigParam myConfig5 = new ConfigParam();
        /// <summary>
        /// Read and written only for 4534 types, on page 12 with RSID 7.
        /// </summary>
        public ConfigParam myConfig7 = new ConfigParam();
        /// <summary>
        /// Read and written only for 4534 types, on page 13 with RSID 8.
        /// </summary>
        public ConfigParam myConfig8 = new ConfigParam();
        /// <summary>
        /// Read and written only for 4534 types, on page 14 with RSID 9.
        /// </summary>
        public ConfigParam myConfig9 = new ConfigParam();
        /// <summary>
        /// Read and written only for 4534 types, on page 15 with RSID 10.
        /// </summary>
        public ConfigParam myConfig10 = new ConfigParam();
        /// <summary>
        /// Read and written only for 4537 types, on page 16 with RSID 11.
        /// </summary>
        public ConfigParam myConfig11 = new ConfigParam();
        /// <summary>
        /// One flag per serial-to-bus command, indexed by command number minus 1. The page-11 read
        /// sets all 400 to true before its loop, so every command in the requested range is
        /// queried.
        /// </summary>
        public bool[] isReadArray232ToBus = new bool[400];
        /// <summary>
        /// One byte per logic block, 32 in all, copied from the device on page 8. It stays null
        /// until that read or a loaded backup fills it, and the page-8 upload indexes it directly.
        /// </summary>
        public byte[] arayLogicEnable;
        /// <summary>
        /// Holds three light-threshold records with IDs 0..2, filled from the 0x6010 reply. The
        /// upload packs them back into a 24-byte 0x6012 payload.
        /// </summary>
        public List<DralatoRange> myRange = new List<DralatoRange>();
        /// <summary>
        /// Fixed at 32 slots so it lines up with arayLogicEnable. Entries start as null, and the
        /// page-8 read creates only the ones that are missing.
        /// </summary>
        public LogicInfo[] myLogicInfo = new LogicInfo[32];
        /// <summary>
        /// Null until page 11 is read for a 4534 type. The upload skips the command section while
        /// it is null.
        /// </summary>
        public List<RS232.RS2BUS> myRS2BUS; //详情见 说明6
        /// <summary>
        /// Filled by readList from the first entry of slot 1 on 4525 types. savedList sends it back
        /// as byte 16 of that entry's payload.
        /// </summary>
        public byte AOKSubnetID; //AOK用在软件上
        /// <summary>
        /// Read from the reply byte right after AOKSubnetID and written as byte 17 of the same
        /// payload.
        /// </summary>
        public byte AOKDeviceID; //AOK用在软件上
        //记录所读取到的触发组是否執行成功
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// Holds the main-page buttons with IDs 1..num*6, plus companion buttons at ID+96 for
        /// buttons in mode 17. The page-3 and page-9 reads rebuild it, and ReadDefaultInfo empties
        /// it.
        /// </summary>
        public List<RENVETOButton> myRENVETOButton = new List<RENVETOButton>();
        /// <summary>
        /// Holds up to four groups with IDs 1..4, used only by the 4512 family. A group is added
        /// the first time it is read and reused on later reads.
        /// </summary>
        public List<ThirdPartToBus> myThirdPartToBus = new List<ThirdPartToBus>();
        /// <summary>
        /// Scenes are read only during backup, 10 of them or 20 for the six-port family, and
        /// uploaded only on restore.
        /// </summary>
        public List<RENVETOButton> mySceneList = new List<RENVETOButton>();
        /// <summary>
        /// Acts only when CsConst.MyEditMode is 0. It looks up this device's type in the offline
        /// data by DIndex and, if one is found, turns on CsConst.isBackUp, downloads every page and
        /// registers the result as a backup buffer. isBackUp is not reset in this method.
        /// </summary>
        public void ReadDefaultInfo()//读取一些初始默认参数
        {
            // Emptied first in every edit mode, so buttons from an earlier read do not survive. A
            // later page-3 read for a 4513 type then finds the list empty and builds its default
            // buttons.
            myRENVETOButton = new List<RENVETOButton>();
            if (CsConst.MyEditMode == 0)
            {
                int devicetype = 0;
                // Linear search where the first entry with a matching index wins. A device type of
                // 0 means no entry was found.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        devicetype = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                // With no matching offline entry, nothing is downloaded and the button list stays
                // empty.
                if (devicetype != 0)
                {
                    // With isBackUp set, the download also fetches the device remark, every
                    // enabled logic block, all four third-party groups, commands 1..48 with their
                    // targets, button targets and scenes.
                    CsConst.isBackUp = true;
                    // Page 0 reads every page. Because isBackUp is on, num1 and num2 of 0 only
                    // decide which logic block and third-party group would be picked outside
                    // backup, and the command range is forced to 1..48.
                    DownloadDeviceToBuf(strName, devicetype, 0, 0,0);
                    // Hands this object, its name, index and device type to the shared backup
                    // store.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, strName, DIndex, true, false, false, devicetype);

                }
                // After the download, each button's target list is replaced by an empty one. The
                // stored buttons keep their IDs, modes and remarks but no targets.
                for (int i = 0; i < myRENVETOButton.Count; i++)
                {
                    myRENVETOButton[i].KeyTargets = new List<UVCMD.ControlTargets>();
                }
            }
        }

        /// <summary>
        /// Reads device sections into this object. With intActivePage 0 it reads pages 1..16 in
        /// order and then scenes, and any other value reads only that page. num1 picks the
        /// zero-based logic block on page 8 and the group 1..4 on page 10, and num1..num2 is the
        /// command range on page 11. It returns false at the first send call that returns false,
        /// which leaves earlier sections filled and later ones as they were.
        /// </summary>
        public bool DownloadDeviceToBuf(string DevName, int intDeviceType, int intActivePage, int num1,int num2)
        {
            // DevName must have the form "subnet-device\remark", for example "1-12\Lobby", which
            // gives subnet 1, device 12 and remark "Lobby". Without a backslash, indexing [1]
            // throws, and a part outside 0..255 makes byte.Parse throw.
            string devRemark = DevName.Split('\\')[1].Trim();
            // From here on DevName holds only "subnet-device", for example "1-12".
            DevName = DevName.Split('\\')[0].Trim();
            byte bytSub = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytDev = byte.Parse(DevName.Split('-')[1].ToString());
            // buf starts as null, so the remark request below goes out with no payload.
            byte[] buf = null;
            // The remark is fetched only in backup mode. A normal page read leaves strName as it
            // was.
            if (CsConst.isBackUp)
            {
                // In backup mode the device remark is fetched first with a null payload. The 20
                // bytes from reply offset 25 rebuild strName as "sub-dev\remark", so the saved
                // backup carries the name the device reports rather than the one passed in.
                if (CsConst.mySends.AddBufToSndList(buf, 0x000E, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    byte[] rnme = new byte[20];
                    // Copies the 20 remark bytes one at a time from reply offset 25.
                    for (int i = 0; i < 20; i++)
                    {
                        rnme[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    strName = bytSub.ToString() + "-" + bytDev.ToString() + "\\" + HDLPF.Byte2String(rnme);
                    // A 20 ms pause after each successful exchange spaces out requests. Nearly
                    // every reply in this class is followed by the same call.
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
            }

            // Progress is reported only when a background worker exists and is running. The
            // numbers are rough positions on a 0..100 scale, and several pages reuse overlapping
            // ranges.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

            //读取读取六口透传的六路串口通信参数
            if (intActivePage == 0 || intActivePage == 1)
            {
                // The list is replaced, so reading page 1 drops any ports that came from a loaded
                // backup.
                myRSParam = new List<RSParam>();
                byte bCount = 5; //设备所有串口的数量
                // The checks run as one else-if chain and the first match wins, so a type in
                // several lists takes the earliest count. The six-port V1 list is tested before
                // all the others.
                if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion1.Contains(intDeviceType))
                {
                    // Six-port V1 types have four ports.
                    bCount = 4;
                }
                else if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType) || SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                {
                    // ACM485500 and six-port types have three ports. Later tests such as 4539 are
                    // never reached for these types.
                    bCount = 3;
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType)) bCount = 1;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType)) bCount = 5;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType)) bCount = 3;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) bCount = 2;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType)) bCount = 5;
                // Ports are numbered from 1 and requested one at a time. The loop count comes from
                // the device-type family above, and the default is 5.
                for (byte i = 1; i <= bCount; i++)
                {
                    // A one-byte payload holding the port number to query.
                    buf = new byte[1];
                    buf[0] = i;
                    // For this family every iteration sends 5 instead of the loop index. Each
                    // RSParam still gets ID i, but all of them are filled from that same request.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType)) {
                        // For 4539 the single iteration sends 5 instead of 1, while the RSParam
                        // created for it still gets ID 1.
                        buf[0] = 5; //相当于呼叫所有串口的配置信息，要求做的显示和编辑功能
                    }

                    // A new RSParam per port. It is added to the list only after its reply
                    // arrives.
                    RSParam tmp = new RSParam();
                    // DeviceType and ID decide which INI key RSParam.Remark uses for this port's
                    // name.
                    tmp.DeviceType = intDeviceType;
                    tmp.ID = i;
                    // The check flag and the expected parameter byte are set before each send and
                    // cleared on every exit path, success or failure. This holds the same pattern
                    // throughout the file, so no later request starts with them still set.
                    CsConst.IsCheckParam1 = true; CsConst.bytParam1 = buf[0];
                    // Sends 0x6000 with the port number. When the call returns true, the reply
                    // bytes are read from CsConst.myReceiveTmp.myRevBuf.
                    if (CsConst.mySends.AddBufToSndList(buf, 0x6000, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        // Reply byte 26 is the rate code and byte 27 the stop/parity code. Both go
                        // through RSParam setters that may replace an out-of-range value and mark
                        // it for saving.
                        tmp.bytRate = CsConst.myReceiveTmp.myRevBuf[26];
                        // Assigning through the bytStopAndParity setter may replace a code outside
                        // 1..6 with 1 and set isSaveRsParam.
                        tmp.bytStopAndParity = CsConst.myReceiveTmp.myRevBuf[27];
                        
                    }
                    else
                    {
                        // On failure myRSParam keeps only the ports read before this one, and the
                        // page flag is not set.
                        CsConst.IsCheckParam1 = false; return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    myRSParam.Add(tmp);
                    // Progress runs 2..6 for ports 1..5.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(1+i);

                }
                // MyRead2UpFlags records which sections finished reading. Each index is set only
                // after its section completes, and a failed request returns before its flag is
                // set.
                MyRead2UpFlags[0] = true;
            }


            


            //读取相应课模块“采样器参数”
            if (intActivePage == 0 || intActivePage == 2)
            {
                // The whole sampler section is skipped for 4539 types, and its page flag is still
                // set afterwards.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // A fresh ConfigParam replaces any data from a backup. DeviceType and RSID are
                    // set before Count is ever assigned, so the Count setter applies the limits
                    // for the right family and slot.
                    myConfig1 = new ConfigParam();
                    myConfig1.DeviceType = intDeviceType;
                    // Picks which serial-list slot on the device myConfig1 maps to. RSID is the
                    // selector sent in every interval, count and list request for this config.
                    if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion1.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType)) //对应串口4
                    {
                        // Six-port V1 and 4534 types read the sampler list from slot 4.
                        myConfig1.RSID = 4;
                    }
                    else if (!(SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) || SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                    {
                        // This branch's test reads: not (ACM485500 or 4510 or 4513), or six-port.
                        // Types outside those three families land here, and six-port types land
                        // here even if they are also in one of them.
                        myConfig1.RSID = 1;
                        // 4512 uses slot 3 here. The 4512 Count limit for slot 3 is 1.
                        if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType)) myConfig1.RSID = 3;
                        // For these families the list count is fixed at 1 here instead of read.
                        // The read below is skipped for the same families, except 4538, which
                        // still reads it.
                        if ((!SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4530.Contains(intDeviceType)))
                            myConfig1.Count = 1;
                    }
                    else
                    {
                        // ACM485500, 4510 and 4513 types, unless six-port, use slot 1 and always
                        // read the count below.
                        myConfig1.RSID = 1;
                    }
                    // readList appends to this list, so it has to exist before the entry loop.
                    myConfig1.myList = new List<ListParam>();
                    // Order within each config is interval, then count, then list entries
                    // 1..Count. The entry loop relies on Count having just been filled in by
                    // readCount.
                    if (!readInterval(bytSub, bytDev, intDeviceType, myConfig1)) return false;
                    // Progress 7 marks the end of the interval read.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(7);

                    // Count = 1 above is set only for types in none of 4514, 4515 and 4530. For
                    // those types this readCount runs and replaces it with the device value. For
                    // 4514, 4515, 4530 and six-port V1 types, unless they are 4538, neither
                    // happens, so Count stays 0 and no entries are read.
                    if ((!SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4530.Contains(intDeviceType) && !SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion1.Contains(intDeviceType)) || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(intDeviceType))
                    {
                        // readCount assigns through the Count setter, which may clamp the value
                        // and set isSaveCount.
                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig1)) return false;
                    }

                    // Count is a byte and the loop variable is a byte. An entry count of 0 reads
                    // no entries and leaves myList empty.
                    for (byte i = 1; i <= myConfig1.Count; i++)
                    {
                        // Entries go in with IDs 1..Count in device order. Any failure aborts the
                        // whole download.
                        if (!readList(bytSub, bytDev, intDeviceType, myConfig1, i)) return false;
                    }
                    // Progress 8 closes the sampler page.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(8); //联系 说明0： 数字范围

                }
                MyRead2UpFlags[1] = true;
            }


            //读取相应课模块“继电器参数”
            if (intActivePage == 0 || intActivePage == 3)
            {
                // Page 3 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    if (!SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType)) //此段代码如果是485（A00020）模块，则 串口2不存在；相关说明见 说明1
                    {
                        // myConfig2 is replaced only when this branch runs. For ACM485500 types it
                        // keeps its earlier contents, and the upload also skips it for them.
                        myConfig2 = new ConfigParam();
                        myConfig2.DeviceType = intDeviceType;
                        // Slot 2 by default. The next line moves 4513, 4523 and 4534 types to slot
                        // 1, the slot that other pages use through myConfig1 or myConfig3.
                        myConfig2.RSID = 2;
                        // These are separate family tests joined by ||, so membership in any one
                        // of the three lists is enough.
                        if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4523.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType)) myConfig2.RSID = 1;
                        myConfig2.myList = new List<ListParam>();
                        // The 4513 family has no interval for this port, so only count and entries
                        // are read. The upload path skips saveInterval for the same family to stay
                        // symmetric.
                        if (!SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) //510的模块 串口2没有间隔时间
                            if (!readInterval(bytSub, bytDev, intDeviceType, myConfig2)) return false;

                        // Progress 9 marks the end of the interval read, which is skipped for
                        // 4513.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(9);
                        // The count is read even for 4513 types, which have no interval on this
                        // slot.
                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig2)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

                        // Count 0 skips the loop, so the progress division below never divides by
                        // zero.
                        for (byte i = 1; i <= myConfig2.Count; i++)
                        {
                            // Each entry is fetched by its 1-based number on the slot chosen
                            // above.
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig2, i)) return false;
                            // Progress maps the entries onto 10..20. For example, with Count 8 and
                            // i 4, 10 + 10*4/8 = 15. Integer division truncates.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 + 10 * i / myConfig2.Count);//联系 说明0： 数字范围
                        }
                        // Default buttons are created only for 4513 types, after their list is
                        // read.
                        if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                        {
                            // Default buttons are built only when none exist yet, so buttons
                            // loaded from a file or an earlier read are kept. IDs run 1..num*6: 16
                            // rows give 96 buttons and 6 rows give 36.
                            if (myRENVETOButton == null || myRENVETOButton.Count == 0)
                            {
                                // A new list is made only when the old one is null or empty, so a
                                // filled list is never replaced here.
                                myRENVETOButton = new List<RENVETOButton>();
                                //下面的代码是万能开关、场景面板等 兼容510-联动模块所生成的默认 按钮。
                                byte num = 16;
                                // Inside the 4513 branch, six rows apply only to a type that is
                                // also in the six-port list.
                                if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                                {
                                    num = 6;
                                }
                                // i counts rows from 0 and j counts columns from 1, so IDs run
                                // from 1 without a gap.
                                for (byte i = 0; i < num; i++)
                                {
                                    for (byte j = 1; j <= 6; j++)
                                    {
                                        // Each default button starts with an empty target list and
                                        // no remark or mode read from the device.
                                        RENVETOButton ButtonTmp = new RENVETOButton();
                                        // The ID is row*6 + column. For example, row 2, column 3
                                        // gives 15.
                                        ButtonTmp.ID = Convert.ToByte(i * 6 + j);
                                        // An empty list rather than null lets later code add
                                        // targets without a null check.
                                        ButtonTmp.KeyTargets = new List<UVCMD.ControlTargets>();
                                        myRENVETOButton.Add(ButtonTmp);
                                    }
                                }
                            }

                        }
                    }
                }
                MyRead2UpFlags[2] = true;
            }

            //读取相应课模块“RS485-1”
            if (intActivePage == 0 || intActivePage == 4)
            {
                // Page 4 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // && binds tighter than ||, so the test is (not 4512 and not 4513) or
                    // six-port. A six-port type reads this page even when it is in 4512 or 4513.
                    if (!SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType) || SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType)) //此段代码如果是8路或16路模块，则 “RS485-1”不存在；相关说明见 说明1
                    {
                        // The fresh ConfigParam replaces whatever page 4 held before.
                        myConfig3 = new ConfigParam();
                        // RSID is set before DeviceType here. Count is not assigned until
                        // readCount runs, so the setter still sees both values.
                        myConfig3.RSID = 3;
                        myConfig3.DeviceType = intDeviceType;

                        // For ACM485500 types this page reads and writes slot 1.
                        if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                        {
                            // These families share list slot 1 with the sampler config, so this
                            // section reads and writes the same device list as myConfig1.
                            myConfig3.RSID = 1; //“A00020”“ACM485550”系列 RS485与血氧1等共用一个定时采集数据列表，因此把 myConfig3的定义改为myConfig1
                        }
                        else if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                        {
                            // 4534 types map RS485-1 to slot 2.
                            myConfig3.RSID = 2;
                        }

                        // readList needs a live list to append to.
                        myConfig3.myList = new List<ListParam>();

                        // The order is interval, count, entries, as on the other pages.
                        if (!readInterval(bytSub, bytDev, intDeviceType, myConfig3)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);

                        // A count above the family limit is clamped by the setter and flagged for
                        // writing back.
                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig3)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(21);


                        // Entries 1..Count, each requested with this config's RSID.
                        for (byte i = 1; i <= myConfig3.Count; i++)
                        {
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig3, i)) return false;
                            // Progress runs 22..32 across the entries.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(22 + 10 * i / myConfig3.Count);//联系 说明0： 数字范围
                        }

                    }
                }
                // Set once the section is done, including for types the condition skipped.
                MyRead2UpFlags[3] = true;
            }

            //读取相应课模块“RS485-2”
            if (intActivePage == 0 || intActivePage == 5)
            {
                // Page 5 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // Apart from the 4539 check there is no family test here, so every page-5 read
                    // replaces myConfig4.
                    myConfig4 = new ConfigParam();
                    myConfig4.DeviceType = intDeviceType;
                    // Slot 4 by default. The else-if chain below picks the first matching family.
                    myConfig4.RSID = 4;
                    if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                    {
                        // ACM485500 types read RS485-2 from slot 2.
                        myConfig4.RSID = 2; //“A00020”“ACM485550”系列 RS485-1 与 RS485-2 于串口1之下，可进行复用
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4522.Contains(intDeviceType))
                    {
                        // 4512 and 4522 types read RS485-2 from slot 1.
                        myConfig4.RSID = 1;
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                    {
                        // 4513 types use slot 2, the same slot page 3 uses for other families.
                        myConfig4.RSID = 2;
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4523.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4525.Contains(intDeviceType))
                    {
                        // RSID 5 is chosen here for these families. The save path sends whatever
                        // RSID this object holds, so the read and write stay on the same slot.
                        myConfig4.RSID = 5; //官方未给出4523-RS485-2的数据结构，此处自行修改。
                    }

                    // A new entry list for this read.
                    myConfig4.myList = new List<ListParam>();
                    // The interval is not read for this family. The upload path skips saveInterval
                    // for the same family, so Time stays at its default and is never written.
                    if (!SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType)) {
                        if (!readInterval(bytSub, bytDev, intDeviceType, myConfig4)) return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(22);
                    // The count is read for every family that reaches here, six-port included.
                    if (!readCount(bytSub, bytDev, intDeviceType, myConfig4)) return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(23);

                    for (byte i = 1; i <= myConfig4.Count; i++)
                    {
                        if (!readList(bytSub, bytDev, intDeviceType, myConfig4, i)) return false;
                        // Progress runs 24..34, which overlaps the values of the previous page.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(24 + 10 * i / myConfig4.Count);//联系 说明0： 数字范围
                    }
                }
                MyRead2UpFlags[4] = true;
            }

            //读取相应课模块“RS485-3”
            if (intActivePage == 0 || intActivePage == 6)
            {
                // Page 6 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // Both families are inside one negated group, so, unlike on page 4, a six-port
                    // type gets no exception here.
                    if (!(SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))) //此段代码如果是510联动模块，则此项不存在；相关说明见 说明1
                    {
                        myConfig5 = new ConfigParam();
                        myConfig5.DeviceType = intDeviceType;
                        // Slot 5 by default. The three checks below are separate ifs, not else-if,
                        // so the last match wins: 4525 over 4523, and 4523 over ACM485500 or 4534.
                        myConfig5.RSID = 5;
                        if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                        {
                            // ACM485500 and 4534 types read RS485-3 from slot 3.
                            myConfig5.RSID = 3; //“A00020”“ACM485550”系列 RS485-1 与 RS485-2 于串口1之下，可进行复用
                        }
                        if (SH5106BGDeviceType.SH5106BGDeviceType4523.Contains(intDeviceType))
                        {
                            // 4523 types use slot 2.
                            myConfig5.RSID = 2;
                        }
                        if (SH5106BGDeviceType.SH5106BGDeviceType4525.Contains(intDeviceType))
                        {
                            // 4525 types use slot 1.
                            myConfig5.RSID = 1;
                        }

                        myConfig5.myList = new List<ListParam>();

                        // The interval is read on every family that reaches this branch.
                        if (!readInterval(bytSub, bytDev, intDeviceType, myConfig5)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(34);

                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig5)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(35);

                        for (byte i = 1; i <= myConfig5.Count; i++)
                        {
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig5, i)) return false;
                            // Progress runs 36..46 across the entries.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(36 + 10 * i / myConfig5.Count);//联系 说明0： 数字范围
                        }
                    }
                }
                MyRead2UpFlags[5] = true;
            }

            //读取相应课模块“海科光照传感器”
            if (intActivePage == 0 || intActivePage == 7)
            {
                // Page 7 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // This block replaces myConfig1 with the light-sensor slot. When intActivePage
                    // is 0, this runs after the sampler section, so for the 4510 family the
                    // sampler data read earlier is overwritten.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType)) //510脚本模块对应的RS485-1 也可以充当海科光照传感器数据的采集口。该采集口还是采集 A00020-光照传感器。  510脚本模块只支持采集 A00020-光照传感器。
                    {
                        myConfig1 = new ConfigParam();
                        // DeviceType goes on the new object before any count is assigned.
                        myConfig1.DeviceType = intDeviceType;
                        // Slot 1 by default for the 4510 light-sensor list.
                        myConfig1.RSID = 1;
                        // This test runs inside the 4510 branch, so slot 4 applies only to types
                        // that are in 4510 and also in one of these four lists.
                        if (SH5106BGDeviceType.SH5106BGDeviceType4522.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4523.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4525.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                        {
                            myConfig1.RSID = 4;
                        }
                        myConfig1.myList = new List<ListParam>();

                        // Reads the interval of the light-sensor slot chosen above.
                        if (!readInterval(bytSub, bytDev, intDeviceType, myConfig1)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(47);

                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig1)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(48);


                        for (byte i = 1; i <= myConfig1.Count; i++)
                        {
                            // Entries 1..Count of the light-sensor slot. For 4510 types they
                            // replace the sampler entries read on page 2.
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig1, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(49 + 10 * i / myConfig1.Count);//联系 说明0： 数字范围
                        }

                        //光照强度模式阀值 这里可读所有固件版本的 发现光照传感器的值始终是寒冷、黑暗、 没必要读 只需要写入相对应的档次值到这个位置。
                        myRange = new List<DralatoRange>();
                        // Reply layout for the light thresholds is three 8-byte records starting
                        // at offset 25. Each record holds range2 in its first 4 bytes and range1
                        // in the next 4. For example, record 2 uses bytes 41..44 and 45..48.
                        if (CsConst.mySends.AddBufToSndList(null, 0x6010, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP,0))
                        {
                            // Exactly three records are read, whatever the sensor reports.
                            for (byte i = 0; i < 3; i++)
                            {
                                // Each record gets its own DralatoRange, and its ID 0..2 also
                                // picks its INI display name.
                                DralatoRange tmp = new DralatoRange();
                                tmp.ID = i;
                                byte[] btyTmp = new byte[4];
                                // The first 4 bytes of record i start at offset 25 + 8*i.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + 8 * i, btyTmp, 0, btyTmp.Length);
                                byte[] btyTmp2 = new byte[4];
                                // The wire carries each float in the opposite byte order from
                                // BitConverter on a little-endian host, so the 4 bytes are
                                // reversed before the setter turns them into a float.
                                btyTmp2[0] = btyTmp[3];
                                btyTmp2[1] = btyTmp[2];
                                btyTmp2[2] = btyTmp[1];
                                btyTmp2[3] = btyTmp[0];
                                btyTmp = btyTmp2;
                                // Assigning through aryRange2 turns the reversed bytes into
                                // fRange2 with BitConverter.ToSingle.
                                tmp.aryRange2 = btyTmp;
                                btyTmp = new byte[4];
                                // The second half of each record, 4 bytes later, becomes fRange1.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29 + 8 * i, btyTmp, 0, btyTmp.Length);
                                btyTmp2 = new byte[4];
                                btyTmp2[0] = btyTmp[3];
                                btyTmp2[1] = btyTmp[2];
                                btyTmp2[2] = btyTmp[1];
                                btyTmp2[3] = btyTmp[0];
                                btyTmp = btyTmp2;
                                tmp.aryRange1 = btyTmp;
                                // Records are appended in order 0, 1, 2, which is the order the
                                // upload packs them in.
                                myRange.Add(tmp);
                            }
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            // A failed threshold read returns after myConfig1 has already been
                            // replaced with the new light-sensor list.
                            return false;
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType)) //SH5106BGDeviceType4514模块对应的RS485-2 也可以充当海科光照传感器数据的采集口。该采集口还是采集 A00045-光照传感器。 SH5106BGDeviceType4514模块同样只支持采集 A00045-光照传感器。
                    {
                        // For 4514 types this page rebuilds myConfig4 on slot 4. On a full read
                        // that replaces what page 5 read.
                        myConfig4 = new ConfigParam();
                        myConfig4.DeviceType = intDeviceType;
                        myConfig4.RSID = 4;
                        myConfig4.myList = new List<ListParam>();

                        // Same interval, count, entries order as the other pages, on slot 4.
                        if (!readInterval(bytSub, bytDev, intDeviceType, myConfig4)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(47);

                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig4)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(48);


                        for (byte i = 1; i <= myConfig4.Count; i++)
                        {
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig4, i)) return false;
                            // Progress runs 49..59 across the entries.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(49 + 10 * i / myConfig4.Count);//联系 说明0： 数字范围
                        }

                        //光照强度模式阀值
                        myRange = new List<DralatoRange>();
                        // Same three-record layout and byte reversal as the 4510 branch, applied
                        // to the port-4 slot.
                        if (CsConst.mySends.AddBufToSndList(null, 0x6010, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0)) //这里可读所有固件版本的 发现光照传感器的值始终是寒冷、黑暗、 没必要读 只需要写入相对应的档次值到这个位置。
                        {
                            for (byte i = 0; i < 3; i++)
                            {
                                DralatoRange tmp = new DralatoRange();
                                // Record IDs 0..2, the same numbering as the 4510 branch.
                                tmp.ID = i;
                                byte[] btyTmp = new byte[4];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + 8 * i, btyTmp, 0, btyTmp.Length);
                                byte[] btyTmp2 = new byte[4];
                                btyTmp2[0] = btyTmp[3];
                                btyTmp2[1] = btyTmp[2];
                                btyTmp2[2] = btyTmp[1];
                                btyTmp2[3] = btyTmp[0];
                                btyTmp = btyTmp2;
                                tmp.aryRange2 = btyTmp;

                                btyTmp = new byte[4];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29 + 8 * i, btyTmp, 0, btyTmp.Length);
                                btyTmp2 = new byte[4];
                                btyTmp2[0] = btyTmp[3];
                                btyTmp2[1] = btyTmp[2];
                                btyTmp2[2] = btyTmp[1];
                                btyTmp2[3] = btyTmp[0];
                                btyTmp = btyTmp2;
                                tmp.aryRange1 = btyTmp;
                                myRange.Add(tmp);
                            }
                            // One 20 ms pause after the whole threshold reply has been copied.
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Set after either branch, and also when neither light-sensor family matched.
                MyRead2UpFlags[6] = true;
            }

            //添加支持继电得参数读取
            if (intActivePage == 0 || intActivePage == 8)
            {
                // Page 8 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // Logic blocks are read for 4510 or 4514 types that are in neither 4534 nor
                    // 4538.
                    if ((SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType)) && !SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(intDeviceType))// 只有510无线灯控模块才有
                    {
                        // The enable table has one byte per logic block, 32 in all, copied from
                        // reply offset 25. A value of 1 means enabled. Only enabled blocks are
                        // queried further, and the upload path uses the same test.
                        arayLogicEnable = new byte[32];
                        // 0x6014 with no payload returns all 32 enable bytes in one reply.
                        if (CsConst.mySends.AddBufToSndList(null, 0x6014, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                        {
                            // Copies exactly 32 bytes, the length of the new array.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayLogicEnable, 0, arayLogicEnable.Length);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                        // Existing LogicInfo entries are reused, so remarks and targets already in
                        // memory for disabled blocks survive a re-read. Only missing slots are
                        // created.
                        if (myLogicInfo == null) myLogicInfo = new LogicInfo[32];
                        // i is a byte running 1..32, the 1-based block numbers the device uses.
                        // Arrays are indexed with i - 1.
                        for (byte i = 1; i <= arayLogicEnable.Length; i++)
                        {
                            if (myLogicInfo[i - 1] == null)
                            {
                                // A missing block gets empty inputs, targets and remark, so the
                                // upload can walk it without null checks on those members.
                                myLogicInfo[i - 1] = new LogicInfo();
                                myLogicInfo[i - 1].myInputs = new List<LogicInput>();
                                myLogicInfo[i - 1].TargetList = new List<UVCMD.ControlTargets>();
                                myLogicInfo[i - 1].strRemark = "";
                            }
                            // The ID is assigned on every read, also for slots that already
                            // existed.
                            myLogicInfo[i - 1].ID = i;
                            // Only enabled blocks have their relation and remark fetched. Disabled
                            // blocks keep only their ID.
                            if (arayLogicEnable[i - 1] == 1)
                            {
                                // IsCheckParam1 and bytParam1 tie the expected reply to this block
                                // number.
                                CsConst.IsCheckParam1 = true;
                                buf = new byte[1];
                                buf[0] = i;
                                CsConst.bytParam1 = buf[0];

                                // 0x6018 with the block number returns the relation at offset 26
                                // and a 20-byte remark from 27.
                                if (CsConst.mySends.AddBufToSndList(buf, 0x6018, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                {
                                    // Reply byte 26 becomes the block's relation value.
                                    myLogicInfo[i - 1].LogicRelaytion = CsConst.myReceiveTmp.myRevBuf[26];
                                    byte[] remark = new byte[20];
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, remark, 0, remark.Length);
                                    myLogicInfo[i - 1].strRemark = HDLPF.Byte2String(remark);
                                    // Clearing both flags marks the block as matching the device.
                                    myLogicInfo[i - 1].isSaveRemark = false;
                                    myLogicInfo[i - 1].isSaveRelaytion = false;

                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam1 = false;
                                // Inputs and targets are fetched only for the block whose
                                // zero-based index equals num1, or for every enabled block during
                                // backup. This keeps a single-page read down to one block.
                                if ((i - 1) == num1 || CsConst.isBackUp)
                                {
                                    // The input list is replaced before the inputs are read again.
                                    myLogicInfo[i - 1].myInputs = new List<LogicInput>();
                                    // Each block has 8 inputs numbered 1..8. The list is rebuilt,
                                    // so a failed read leaves the block with only the inputs
                                    // fetched before the failure.
                                    for (byte j = 1; j <= 8; j++)
                                    {
                                        // IsCheckParam2 with bytParam1 and bytParam2 ties the
                                        // expected reply to both the block and the input number.
                                        CsConst.IsCheckParam2 = true;
                                        buf = new byte[2];
                                        buf[0] = i;
                                        buf[1] = j;
                                        CsConst.bytParam1 = i;
                                        CsConst.bytParam2 = j;

                                        if (CsConst.mySends.AddBufToSndList(buf, 0x601C, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                        {
                                            LogicInput tmp = new LogicInput();
                                            // The input ID is the loop counter 1..8, not a value
                                            // from the reply.
                                            tmp.ID = j;
                                            // Enable, DralatoID, bytType and bytLevel come from
                                            // reply offsets 27..30 in that order.
                                            tmp.Enable = CsConst.myReceiveTmp.myRevBuf[27];
                                            tmp.DralatoID = CsConst.myReceiveTmp.myRevBuf[28];
                                            tmp.bytType = CsConst.myReceiveTmp.myRevBuf[29];
                                            tmp.bytLevel = CsConst.myReceiveTmp.myRevBuf[30];
                                            // A freshly read input is not flagged for writing.
                                            tmp.isSaveLogicInput = false;
                                            myLogicInfo[i - 1].myInputs.Add(tmp);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam2 = false;

                                    }
                                    // Targets are rebuilt from scratch, and all 20 slots are added
                                    // whatever their type. Read232ControlGroup, by contrast, stops
                                    // at the first invalid slot.
                                    myLogicInfo[i - 1].TargetList = new List<UVCMD.ControlTargets>();
                                    // Each block has 20 target slots numbered 1..20. Unlike the
                                    // other requests, the sixth argument here is false.
                                    for (byte j = 1; j <= 20; j++)
                                    {
                                        buf = new byte[2];
                                        buf[0] = i;
                                        buf[1] = j;
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = buf[0];
                                        CsConst.bytParam2 = buf[1];
                                        // 0xE000 with block and slot numbers returns one target.
                                        if (CsConst.mySends.AddBufToSndList(buf, 0xE000, bytSub, bytDev, false, false,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                        {
                                            UVCMD.ControlTargets tmp = new UVCMD.ControlTargets();
                                            // The slot ID is the loop counter 1..20.
                                            tmp.ID = j;
                                            // Target layout from reply offset 27: type, subnet,
                                            // device, then Param1..Param4 at 30..33.
                                            tmp.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                            tmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                            tmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                            tmp.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                            tmp.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                            tmp.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                            tmp.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                            // A freshly read target is not flagged for writing.
                                            tmp.isSave = false;
                                            myLogicInfo[i - 1].TargetList.Add(tmp);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam2 = false;

                                    }
                                }

                            }
                            // Progress maps the 32 blocks onto 60..70. For example, block 16 gives
                            // 60 + 10*16/32 = 65.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(60 + 10 * i / arayLogicEnable.Length);
                        }
                    }
                    // This flag sits inside the 4539 check, so for 4539 types index 7 is never
                    // set, unlike the other pages.
                    MyRead2UpFlags[7] = true;
                }
            }

            //联系说明7： 读取房间模式
            if (intActivePage == 0 || intActivePage == 9)
            {
                // The button-mode section runs for every family except 4534. Only the six-port
                // family actually loads modes, because the inner test below limits it.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                {
                    // 16 rows by default and 6 for six-port types. num also sizes btyRevTmp and
                    // bounds the button loop.
                    byte num = 16;
                    if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                    {
                        // Six-port types have 6 rows of 6 buttons, so 36 buttons.
                        num = 6;
                    }
                    // Buffer size is rows*6 mode bytes: 96 for 16 rows and 36 for 6 rows. It is
                    // filled from reply offset 25, one byte per button in ID order.
                    byte[] btyRevTmp = new byte[num * 6];
                    // Only six-port types read mode bytes in one request. Every other family
                    // leaves myRENVETOButton as it was.
                    if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType)) //此段代码主要用于 6路开关模块-支持透传设定的按键模式。
                    {
                        // This request passes true for the wireless argument regardless of device
                        // type, unlike the other requests in this file.
                        if (CsConst.mySends.AddBufToSndList(new byte[] { 0x01 }, 0xE008, bytSub, bytDev, false, true,true, true, DevicestrIP,0))
                        {
                            // Copies num*6 mode bytes from reply offset 25, 36 bytes for six-port
                            // types.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, btyRevTmp, 0, btyRevTmp.Length);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                        // The list is rebuilt here, so default buttons created on page 3 are
                        // replaced.
                        myRENVETOButton = new List<RENVETOButton>();
                        for (byte i = 0; i < num; i++)
                        {
                            for (byte j = 1; j <= 6; j++)
                            {
                                RENVETOButton tmp = new RENVETOButton();
                                // The ID is row*6 + column, the same numbering as the page-3
                                // defaults.
                                tmp.ID = Convert.ToByte(i * 6 + j);
                                tmp.KeyTargets = new List<UVCMD.ControlTargets>();
                                // buf[0] stays 0 and buf[1] holds the button ID, which is then
                                // used as the index into the mode bytes.
                                buf = new byte[2];
                                buf[1] = Convert.ToByte(i * 6 + j);
                                if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                                {
                                    // Button ID minus 1 is the index into the mode bytes, because
                                    // IDs start at 1.
                                    tmp.Mode =btyRevTmp[buf[1] - 1];
                                    // A freshly read button is not flagged for a remark or mode
                                    // write.
                                    tmp.isSaveRemark = false;
                                }
                                else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                                {
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = buf[0];
                                    CsConst.bytParam2 = buf[1];

                                    if (CsConst.mySends.AddBufToSndList(buf, 0xD210, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                    {
                                        byte[] remark = new byte[20];
                                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, remark, 0, remark.Length);
                                        tmp.Remark = HDLPF.Byte2String(remark);
                                        tmp.Mode = CsConst.myReceiveTmp.myRevBuf[48];
                                        tmp.isSaveRemark = false;
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam2 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }
                                // Target lists are read only during backup. Otherwise KeyTargets
                                // stays empty, to be filled later by page-specific reads.
                                if (CsConst.isBackUp)//有预控按键，都告訴他反轉状态也可以反轉按键后面的目标
                                {
                                    int id = 20;//这里默认目标数量为20
                                    // readTargetInfo fills this button's KeyTargets from the
                                    // device, asking for up to 20 targets. A failure aborts the
                                    // whole download.
                                    if (!tmp.readTargetInfo(bytSub, bytDev, intDeviceType, true, 0, id,DevicestrIP)) return false;
                                }
                                // The button is added only after its mode and any targets have
                                // been read.
                                myRENVETOButton.Add(tmp);
                            }
                            // Progress runs 70..80 across the rows.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70 + 10 * i / num);//联系 说明0： 数字范围
                        }

                        //针对 510无线灯控模块的——自定义2~自定义8 的Remark 好地方
                        for (int i = 0; i < myRENVETOButton.Count; i++)
                        {
                            // Mode 17 marks a button with a second page. A companion button with
                            // ID +96 holds that page's targets, so button 5 in mode 17 gets
                            // companion 101. The loop bound is re-read on each pass, so appended
                            // companions are visited too.
                            if (myRENVETOButton[i].Mode == 17)
                            {
                                RENVETOButton tmp = new RENVETOButton();
                                // With main IDs up to 96, the largest companion ID is 192, which
                                // fits in a byte.
                                tmp.ID = Convert.ToByte(myRENVETOButton[i].ID + 96);
                                tmp.KeyTargets = new List<UVCMD.ControlTargets>();

                                // Companion targets, like the main ones, are fetched only during
                                // backup.
                                if (CsConst.isBackUp)//有预控按键，都告訴他反轉状態也可以反轉按鍵後面的目標
                                {
                                    int id = 20;//這裏默認目標數量為20
                                    if (!tmp.readTargetInfo(bytSub, bytDev, intDeviceType, true, 0, id,DevicestrIP)) return false;
                                }
                                // Companions go after all main buttons, so the first num*6 entries
                                // keep their ID order.
                                myRENVETOButton.Add(tmp);
                            }
                        }
                    }
                }
                MyRead2UpFlags[8] = true;
            }

            //第三方通信协议
            if (intActivePage == 0 || intActivePage == 10)
            {
                // Third-party groups exist only for 4512 types.
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    // The list is created only when missing, so groups from earlier reads are
                    // kept.
                    if (myThirdPartToBus == null) myThirdPartToBus = new List<ThirdPartToBus>();
                    // Third-party protocol groups are numbered 1..4. Only group num1 is read, or
                    // all four during backup. An existing group object is reused so its ID and
                    // DIndex stay intact.
                    for (byte bytI = 1; bytI <= 4; bytI++)
                    {
                        // Outside backup, num1 is the 1-based group number to read.
                        if (bytI == num1 || CsConst.isBackUp)
                        {
                            ThirdPartToBus tmp = null;
                            if (myThirdPartToBus.Where(item => item.ID == bytI).Count() > 0)
                            {
                                // Where(...).FirstOrDefault() takes the first group with this ID.
                                // IDs are expected to be unique.
                                tmp = myThirdPartToBus.Where(item => item.ID == bytI).FirstOrDefault();
                                // The result of this refresh is not checked, unlike the new-group
                                // path below, which aborts on failure.
                                tmp.readCount();
                            }
                            else
                            {
                                // A new group gets this device's DIndex, so its properties can
                                // find the device in CsConst.myOnlines.
                                tmp = new ThirdPartToBus();
                                tmp.DIndex = DIndex;
                                tmp.ID = bytI;
                                // A new group is added only after a successful read, so a failure
                                // leaves the list without it.
                                if (!tmp.readCount()) return false;
                                myThirdPartToBus.Add(tmp);
                            }
                        }
                        // Progress runs 81..84 across the four groups.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80 + bytI); //联系 说明0： 数字范围
                    }
                }
                MyRead2UpFlags[9] = true;
            }

            //读取RS232-RS485命令下发.
            if (intActivePage == 0 || intActivePage == 11)
            {
                // Only 4534 types have serial-to-bus commands.
                if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                {
                    // The list is rebuilt every time, so it holds only commands num1..num2 from
                    // this read, and the upload then writes only those.
                    myRS2BUS = new List<RS232.RS2BUS>();
                    // Backup forces the full command range 1..48. Otherwise num1..num2 come from
                    // the caller and are treated as 1-based command numbers.
                    if (CsConst.isBackUp)
                    {
                        // Backup forces the full range, whatever the caller passed.
                        num1 = 1;
                        num2 = 48;
                    }
                    // All 400 command slots are marked for reading, so in this method every
                    // command in range is queried. Indexing uses i - 1, so num2 must not exceed
                    // 400.
                    for (int i = 0; i < 400; i++)
                    { isReadArray232ToBus[i] = true; }
                    buf = new byte[1];
                    buf[0] = 0x01;
                    // num1 must be at least 1 here, because isReadArray232ToBus is indexed with i
                    // - 1.
                    for (int i = num1; i <= num2; i++)
                    {
                        // Each command starts with an empty 34-byte body, an empty remark and no
                        // targets, and it is added to the list even if its flag is false.
                        RS232.RS2BUS tmp = new RS232.RS2BUS();

                        tmp.TmpRS232 = new RS232.RS232Param();
                        tmp.Remark = "";
                        tmp.TmpRS232.RSCMD = new byte[34];
                        // The command number is the 1-based loop value, sent later as two bytes.
                        tmp.ID = i;

                        tmp.BUSCMD = new List<UVCMD.ControlTargets>();
                        // Every flag is true at this point, so this test always passes within this
                        // method.
                        if (isReadArray232ToBus[i - 1])
                        {
                            buf = new byte[2];
                            // Command numbers travel as two bytes, high then low. For example, 300
                            // -> 0x01, 0x2C.
                            buf[0] = Convert.ToByte(i / 256);
                            // The low byte, i % 256. Command 48 gives 0x00, 0x30.
                            buf[1] = Convert.ToByte(i % 256);

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = buf[0];
                            CsConst.bytParam2 = buf[1];
                            // 0xE410 returns the command's enable and type bytes and its serial
                            // body.
                            if (CsConst.mySends.AddBufToSndList(buf, 0xE410, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                tmp.TmpRS232.blnEnable = CsConst.myReceiveTmp.myRevBuf[28];
                                tmp.TmpRS232.bytType = CsConst.myReceiveTmp.myRevBuf[29];
                                tmp.TmpRS232.RSCMD = new byte[34];
                                // Reply bytes 28 and 29 hold the enable and type, followed by a
                                // 34-byte serial command body from offset 30.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 30, tmp.TmpRS232.RSCMD, 0, tmp.TmpRS232.RSCMD.Length);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                // Failure clears both check flags and aborts the download with the
                                // list holding the earlier commands.
                                CsConst.IsCheckParam1 = false;
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }

                            // The remark request uses the same two-byte command number.
                            buf = new byte[2];
                            buf[0] = Convert.ToByte(i / 256);
                            buf[1] = Convert.ToByte(i % 256);

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = buf[0];
                            CsConst.bytParam2 = buf[1];
                            // 0xE418 returns a 20-byte remark from reply offset 28.
                            if (CsConst.mySends.AddBufToSndList(buf, 0xE418, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                byte[] remark = new byte[20];
                                for (int j = 0; j < 20; j++)
                                {
                                    remark[j] = CsConst.myReceiveTmp.myRevBuf[28 + j];
                                }
                                // The remark is converted to text only after all 20 bytes are
                                // copied.
                                tmp.Remark = HDLPF.Byte2String(remark);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }

                            CsConst.IsCheckParam1 = false;
                            CsConst.IsCheckParam2 = false;

                            // Targets are fetched only in backup, so a normal page read leaves
                            // BUSCMD empty.
                            if (CsConst.isBackUp)
                            {
                                int id = 20;
                                // The target read command is passed in, so Read232ControlGroup
                                // works for any command code.
                                int cmd = 0xE414;
                                // Bus targets for a command are fetched only during backup, up to
                                // 20 per command.
                                if (!Read232ControlGroup(id, intDeviceType, i, ref tmp, cmd, bytSub, bytDev)) return false;
                                CsConst.IsCheckParam2 = false;
                                CsConst.IsCheckParam3 = false;

                            }
                        }

                        myRS2BUS.Add(tmp);

                        // Progress maps the command range onto 60..70. For example, with num1 1,
                        // num2 48 and i 25, 60 + 10*24/48 = 65.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(60 + 10 * (i-num1) / (num2+1- num1)); //联系 说明0： 数字范围
                    }
                }
                // Set also when the type is not 4534 and nothing was read.
                MyRead2UpFlags[10] = true;
            }

            //读取相应课模块“RS485-4”276277
            if (intActivePage == 0 || intActivePage == 12)
            {
                // RS485-4 exists only for 4534 types.
                if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                {
                    myConfig7 = new ConfigParam();
                    myConfig7.DeviceType = intDeviceType;
                    // Slot 7, read in the order interval, count, entries.
                    myConfig7.RSID = 7;
                    myConfig7.myList = new List<ListParam>();
                    // The interval is skipped only for a type that is also in the six-port list.
                    if (!SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                    {
                        if (!readInterval(bytSub, bytDev, intDeviceType, myConfig7)) return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(68);
                    if (!readCount(bytSub, bytDev, intDeviceType, myConfig7)) return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(69);

                    for (byte i = 1; i <= myConfig7.Count; i++)
                    {
                        if (!readList(bytSub, bytDev, intDeviceType, myConfig7, i)) return false;
                        // Progress runs 70..80 across the entries.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70 + 10 * i / myConfig7.Count);//联系 说明0： 数字范围
                    }
                }
                MyRead2UpFlags[11] = true;
            }

            //读取相应课模块“RS485-5”充当“远程升级接口”
            if (intActivePage == 0 || intActivePage == 13)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // RS485-5 is read only for 4534 types.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                    {
                        myConfig8 = new ConfigParam();
                        myConfig8.DeviceType = intDeviceType;
                        // Slot 8, in the same order as slot 7.
                        myConfig8.RSID = 8;
                        myConfig8.myList = new List<ListParam>();
                        if (!SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                        {
                            if (!readInterval(bytSub, bytDev, intDeviceType, myConfig8)) return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(78);
                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig8)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(79);

                        for (byte i = 1; i <= myConfig8.Count; i++)
                        {
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig8, i)) return false;
                            // Progress runs 80..90 across the entries.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80 + 10 * i / myConfig8.Count);//联系 说明0： 数字范围
                        }
                    }
                }
                MyRead2UpFlags[12] = true;
            }

            //读取相应课模块“RS485-6”充当“工程信息修改接口”
            if (intActivePage == 0 || intActivePage == 14)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // RS485-6 is read only for 4534 types.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                    {
                        myConfig9 = new ConfigParam();
                        myConfig9.DeviceType = intDeviceType;
                        // Slot 9, in the same order as the other 4534 slots.
                        myConfig9.RSID = 9;
                        myConfig9.myList = new List<ListParam>();
                        if (!SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                        {
                            if (!readInterval(bytSub, bytDev, intDeviceType, myConfig9)) return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(83);
                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig9)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(84);

                        for (byte i = 1; i <= myConfig9.Count; i++)
                        {
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig9, i)) return false;
                            // Progress runs 85..95 across the entries.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(85 + 10 * i / myConfig9.Count);//联系 说明0： 数字范围
                        }
                    }
                }
                MyRead2UpFlags[13] = true;
            }

            //读取相应课模块“RS485-7”充当“四线出风面板接口”
            if (intActivePage == 0 || intActivePage == 15)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // RS485-7 is read only for 4534 types.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                    {
                        myConfig10 = new ConfigParam();
                        myConfig10.DeviceType = intDeviceType;
                        // Slot 10, in the same order as the other 4534 slots.
                        myConfig10.RSID = 10;
                        myConfig10.myList = new List<ListParam>();
                        if (!SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                        {
                            if (!readInterval(bytSub, bytDev, intDeviceType, myConfig10)) return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(88);
                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig10)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(89);

                        for (byte i = 1; i <= myConfig10.Count; i++)
                        {
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig10, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(90 + 10 * i / myConfig10.Count);//联系 说明0： 数字范围
                        }
                    }
                }
                MyRead2UpFlags[14] = true;
            }

            //读取相应课模块“RS485-8”充当“工程部联动按键接口”
            if (intActivePage == 0 || intActivePage == 16)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // RS485-8 belongs to the 4537 family, not 4534, and its interval is always
                    // read.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4537.Contains(intDeviceType))
                    {
                        myConfig11 = new ConfigParam();
                        myConfig11.DeviceType = intDeviceType;
                        // Slot 11 for this family's list.
                        myConfig11.RSID = 11;
                        myConfig11.myList = new List<ListParam>();

                        if (!readInterval(bytSub, bytDev, intDeviceType, myConfig11)) return false;
                        // Progress here goes back to 9..20, the same range page 3 uses.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(9);
                        if (!readCount(bytSub, bytDev, intDeviceType, myConfig11)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

                        for (byte i = 1; i <= myConfig11.Count; i++)
                        {
                            if (!readList(bytSub, bytDev, intDeviceType, myConfig11, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 + 10 * i / myConfig11.Count);//联系 说明0： 数字范围
                        }
                    }
                }
                MyRead2UpFlags[15] = true;
            }

            //读取场景按键 彻底安装场景上位机AM的说明（实测了510、813都是16个場景）修改为510-100个场景。
            if (intActivePage == 0)
            {
                // Scene count is 10 by default and 20 for the six-port family. Scenes are read
                // only during backup.
                byte num = 10;
                // The 4512 test keeps the default of 10, so only the six-port test changes the
                // count.
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    num = 10;
                }
                else if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))
                {
                    num = 20;
                }
                if (CsConst.isBackUp)
                {
                    // The scene list is replaced only in backup. Outside backup it keeps its
                    // earlier contents.
                    mySceneList = new List<RENVETOButton>();
                    for (byte i = 1; i <= num; i++)
                    {
                        RENVETOButton tmp = new RENVETOButton();
                        // Scenes are numbered 1..num.
                        tmp.ID = i;
                        tmp.KeyTargets = new List<UVCMD.ControlTargets>();
                        // A failed scene read aborts the download. mySceneList then holds the
                        // scenes read before it, because this one is added only after success.
                        if (!tmp.ReadButtonRemarkAndCMDFromDevice(bytSub, bytDev, intDeviceType, false, 0,DevicestrIP)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(84 + i);
                        mySceneList.Add(tmp);
                    }
                }
            }
            // Reaching here means every requested section succeeded.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Reads up to num bus targets of one serial-to-bus command into temp.BUSCMD, one request
        /// per slot 1..num, with CMD as the request code. It returns false when a send call fails
        /// or when an exception is raised inside the loop. A slot that
        /// RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor rejects ends the loop early with true.
        /// </summary>
        public bool Read232ControlGroup(int num, int intDeviceType, int CmdId, ref RS232.RS2BUS temp, int CMD, byte bytSubID, byte bytDevID)
        {
            // blnErr stays true on success, and only the catch sets it false.
            bool blnErr = true;
            try
            {
                // This global marks that target reads are in progress. It is cleared after the
                // loop, but not on the early-return path or on an exception.
                CsConst.bIsSmartReadCommands = true;   //用来区分如果能获取的到数据 说明命令是正确的 注：（获取220V留意） 
                // j is a byte running 1..num, so num above 255 would never end the loop. The only
                // caller here passes 20.
                for (byte j = 1; j <= num; j++)
                {
                    byte[] Buf = new byte[3];
                    // Buf is command number high byte, low byte, then the 1-based target slot. For
                    // example, command 300, slot 4 gives 0x01, 0x2C, 0x04.
                    Buf[0] = Convert.ToByte(CmdId / 256);
                    Buf[1] = Convert.ToByte(CmdId % 256);
                    // The target slot is the third byte of the payload.
                    Buf[2] = j;
                    // IsCheckParam3 and the three bytParam values tie the reply to command and
                    // slot.
                    CsConst.IsCheckParam3 = true;
                    CsConst.bytParam1 = Buf[0];
                    CsConst.bytParam2 = Buf[1];
                    CsConst.bytParam3 = Buf[2];

                    if (CsConst.mySends.AddBufToSndList(Buf, CMD, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        // The slot number comes from the loop, not from the reply.
                        UVCMD.ControlTargets tmp = new UVCMD.ControlTargets();
                        tmp.ID = j;
                        // Target fields sit two bytes later here than in the logic-target reply
                        // (offset 29 instead of 27), because of the two-byte command number.
                        tmp.Type = CsConst.myReceiveTmp.myRevBuf[29];
                        // Subnet, device and Param1..Param4 follow at offsets 30..35.
                        tmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[30];
                        tmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[31];
                        tmp.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                        tmp.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                        tmp.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                        tmp.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                        // The first slot whose type the helper reports as invalid ends the list.
                        // That slot and all later ones are not added, so BUSCMD holds only the
                        // leading valid targets.
                        if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(tmp.Type))
                        {
                            break;
                        }
                        // Only targets that passed the validity check are appended.
                        temp.BUSCMD.Add(tmp);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        // Failure clears the check flags and returns false without a pause.
                        CsConst.IsCheckParam2 = false;
                        CsConst.IsCheckParam3 = false;
                        return false;
                    }
                    CsConst.IsCheckParam2 = false;
                    CsConst.IsCheckParam3 = false;
                }
                // Cleared only when the loop finishes or breaks.
                CsConst.bIsSmartReadCommands = false;  //用来区分如果能获取的到数据 说明命令是正确的 注：（获取220V留意） 
            }
            catch
            {
                // An exception anywhere in the loop becomes a false result, and the flags set
                // before it are left as they were.
                blnErr = false;
            }
            return blnErr;
        }

        /// <summary>
        /// Writes the in-memory sections back to the device, using the same page numbers as
        /// DownloadDeviceToBuf. Under CsConst.isRestore every item is sent. Otherwise most sections
        /// send only flagged items, and some clear the flags after a successful write. It returns
        /// false at the first send call that returns false, so sections after that are not written.
        /// </summary>
        public bool UploadDeviceInfosToDevice(string DevName, int intActivePage, int DeviceType, int num1, int num2)
        {
            // Same "subnet-device\remark" contract as the download path. Here the remark part is
            // used: on restore it is written back as the device's main remark.
            string devRemark = DevName.Split('\\')[1].Trim();
            // DevName is cut back to "subnet-device" before the two bytes are parsed.
            DevName = DevName.Split('\\')[0].Trim();
            byte bytSub = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytDev = byte.Parse(DevName.Split('-')[1].ToString());
            byte[] buf = new byte[20];
            // Restore writes the device remark before anything else. A failure here stops the
            // whole upload.
            if (CsConst.isRestore)
            {
                // The remark parsed from DevName is written back as the device's main remark.
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSub, bytDev, devRemark,DeviceType,DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

            }

            // Progress 1 marks that the remark step, if any, is done.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

            if (intActivePage == 0 || intActivePage == 1)
            {

                // Ports go out in list order. Each payload carries the port ID, so the order does
                // not change the result.
                for (int i = 0; i < myRSParam.Count; i++)
                {
                    // Outside restore, only ports flagged as edited are written, including ports
                    // the setters flagged after replacing an out-of-range value.
                    if (CsConst.isRestore || myRSParam[i].isSaveRsParam)
                    {
                        // The payload is port ID, rate code, stop/parity code, the same values the
                        // read took from reply bytes 26 and 27.
                        buf = new byte[3];
                        buf[0] = myRSParam[i].ID;
                        buf[1] = myRSParam[i].bytRate;
                        buf[2] = myRSParam[i].bytStopAndParity;
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = buf[0];
                        if (CsConst.mySends.AddBufToSndList(buf, 0x6002, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP,0))
                        {
                            // Writes wait 50 ms afterwards, where most reads wait 20.
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            // A failed port write stops the upload, and the ports already written
                            // stay written.
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                }
            }

            //输入模块 采样器参数设置 从模块 上传 需要修改的 采样器参数到
            if (intActivePage == 0 || intActivePage == 2)
            {
                // This condition differs from the read side. Here it controls whether myConfig1 is
                // written as the sampler list, and no 4539 check is applied.
                if (!(SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) || SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion1.Contains(intDeviceType))
                {
                    // saveInterval, saveCount and savedList each decide whether to send, so a
                    // config with nothing flagged costs no requests.
                    if (!saveInterval(bytSub, bytDev, DeviceType, myConfig1)) return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                    // The count goes before the entries, following the read order of interval,
                    // count, entries.
                    if (!saveCount(bytSub, bytDev, DeviceType, myConfig1)) return false;

                    // List indexes here are 0-based positions in myList. Each entry's own
                    // bytListID, not the position, is what gets sent.
                    for (byte i = 0; i < myConfig1.myList.Count; i++) if (!savedList(bytSub, bytDev, DeviceType, myConfig1, i)) return false;
                    // Progress 3 closes this page.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
                }
            }


            //输入模块 继电器参数设置 从模块 上传 需要修改的 继电器参数到
            if (intActivePage == 0 || intActivePage == 3)
            {
                // Page 3 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // ACM485500 types have no myConfig2 section to write, matching the read.
                    if (!SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType)) //此段代码如果是485（A00020）模块，则 串口2 和 串口4不存在；相关说明见 说明1
                    {
                        if (!SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) //510模块 此项不存在
                            if (!saveInterval(bytSub, bytDev, DeviceType, myConfig2)) return false;

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(4);

                        // The count is written even for 4513 types, whose interval is skipped.
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig2)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);

                        for (byte i = 0; i < myConfig2.myList.Count; i++)
                        {
                            // i is a position in myList, so savedList looks the entry up by
                            // position.
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig2, i)) return false;
                            // Progress maps the entries onto 5..15. For example, with 8 entries
                            // and i 4, 5 + 4*10/8 = 10.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5 + i * 10 / myConfig2.myList.Count);
                        }
                    }
                }
            }

            //输入模块 RS485-1参数设置 从模块 上传 需要修改的 485-1采样器参数到
            if (intActivePage == 0 || intActivePage == 4)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // Same test as the read: a six-port type is included even when it is in 4512
                    // or 4513.
                    if (!(SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) || SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType)) //此段代码如果是8路或16路模块，则此项不存在；相关说明见 说明1
                    {
                        // myConfig3 carries the RSID chosen on read, so the write goes to the same
                        // slot.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig3)) return false;

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig3)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(16);

                        for (byte i = 0; i < myConfig3.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig3, i)) return false;
                            // Progress runs 17..27 across the entries.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(17 + i * 10 / myConfig3.myList.Count);
                        }
                    }
                }
            }
            //输入模块 RS485-2参数设置 从模块 上传 需要修改的 采样器参数到。
            if (intActivePage == 0 || intActivePage == 5)
            {
                // Page 5 is skipped for 4539 types, and apart from that it runs for every family,
                // as on read.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    if (!SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(DeviceType)) { 
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig4)) return false;
                    }
                    
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(27);
                    // The count is written on every family that reaches here.
                    if (!saveCount(bytSub, bytDev, DeviceType, myConfig4)) return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(28);

                    for (byte i = 0; i < myConfig4.myList.Count; i++)
                    {
                        if (!savedList(bytSub, bytDev, DeviceType, myConfig4, i)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(29 + i * 10 / myConfig4.myList.Count);
                    }
                }
            }

            //输入模块 RS485-3参数设置 从模块 上传 需要修改的 采样器参数到
            if (intActivePage == 0 || intActivePage == 6)
            {
                // Page 6 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    if (!(SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))) //此段代码如果是510模块，则此项不存在；相关说明见 说明1
                    {
                        // myConfig5 carries the last-matching RSID from the read.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig5)) return false;

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(29);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig5)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

                        for (byte i = 0; i < myConfig5.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig5, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(31 + i * 10 / myConfig5.myList.Count);
                        }
                    }
                }
            }

            //光照传感器对应串口 参数设置  读取相应课模块“海科光照传感器”
            if (intActivePage == 0 || intActivePage == 7)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // For 4510 types the light-sensor list lives in myConfig1. Page 2's write
                    // excludes 4510 unless the type is also six-port V1.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType)) //510脚本模块对应的RS485-1 也可以充当海科光照传感器数据的采集口。该采集口还是采集 A00020-光照传感器。  510脚本模块只支持采集 A00020-光照传感器。
                    {
                        // Sent on myConfig1's RSID, which the read set to 1 or 4.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig1)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(42);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig1)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(43);

                        for (byte i = 0; i < myConfig1.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig1, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(44 + i * 10 / myConfig1.myList.Count);
                        }

                        //光照模式阀值上传
                        byte[] arayTmp1 = new byte[24];
                        // myRange should hold at most three records, since a fourth would run past
                        // the 24-byte buffer. A missing record leaves its 8 bytes zero.
                        for (int i = 0; i < myRange.Count; i++)
                        {
                            // aryRange2 and aryRange1 already return big-endian bytes, so they are
                            // copied as they are.
                            Array.Copy(myRange[i].aryRange2, 0, arayTmp1, i * 8, 4);
                            // Range1 goes in the second half of each record, at i*8 + 4.
                            Array.Copy(myRange[i].aryRange1, 0, arayTmp1, i * 8 + 4, 4);
                        }
                        // isCheckF5orF8 is raised only around this write and cleared on both
                        // outcomes.
                        CsConst.isCheckF5orF8 = true;
                        // The thresholds are written on every upload of this page, with no save
                        // flag.
                        if (CsConst.mySends.AddBufToSndList(arayTmp1, 0x6012, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP,0))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            // Failure clears isCheckF5orF8 before returning.
                            CsConst.isCheckF5orF8 = false;
                            return false;
                        }
                        CsConst.isCheckF5orF8 = false;
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType)) //SH5106BGDeviceType4514模块对应的RS485-2 也可以充当海科光照传感器数据的采集口。该采集口还是采集 A00045-光照传感器。 SH5106BGDeviceType4514模块同样只支持采集 A00045-光照传感器。
                    {
                        // For 4514 types the light-sensor list is myConfig4, the same object page
                        // 5 writes.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig4)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(42);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig4)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(43);

                        for (byte i = 0; i < myConfig4.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig4, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(44 + i * 10 / myConfig4.myList.Count);
                        }

                        //光照模式阀值上传
                        byte[] arayTmp1 = new byte[24];
                        for (int i = 0; i < myRange.Count; i++)
                        {
                            // Same 24-byte packing as the 4510 branch.
                            Array.Copy(myRange[i].aryRange2, 0, arayTmp1, i * 8, 4);
                            Array.Copy(myRange[i].aryRange1, 0, arayTmp1, i * 8 + 4, 4);
                        }
                        CsConst.isCheckF5orF8 = true;
                        if (CsConst.mySends.AddBufToSndList(arayTmp1, 0x6012, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP,0))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.isCheckF5orF8 = false;
                            return false;
                        }
                        CsConst.isCheckF5orF8 = false;

                    }
                }
            }

            //AddbyHand510Project是510脚本联动的软件所扩展的功能
            if (intActivePage == 0 || intActivePage == 8)
            {
                // Skips 4534 types. The read side also excludes 4538, but this test does not.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                    if ((SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType))) // 只有510无线灯控模块才有
                    {
                        // The whole 32-byte enable table is written first. Block details follow
                        // only for blocks whose byte is 1, so a disabled block's remark and
                        // targets are never sent.
                        if (CsConst.mySends.AddBufToSndList(arayLogicEnable, 0x6016, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                        {
                            // The enable table write waits 50 ms before block details follow.
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                            return false;
                        // arayLogicEnable is indexed by the same i as myLogicInfo, so both must
                        // have 32 entries. arayLogicEnable is set only by the read, so this page
                        // expects a prior read or a loaded backup.
                        for (int i = 0; i < myLogicInfo.Length; i++)
                        {
                            // arayLogicEnable must be non-null and at least as long as
                            // myLogicInfo, since it is indexed by the same i.
                            if (arayLogicEnable[i] == 1)
                            {
                                // Null slots are skipped, so a block that is enabled but was never
                                // read sends only its enable byte.
                                if (myLogicInfo[i] != null)
                                {

                                    // Payload is ID, relation, then up to 20 remark bytes. A
                                    // longer remark is cut to 20 and a shorter one is zero-padded
                                    // by the new buffer.
                                    if (myLogicInfo[i].isSaveRemark || myLogicInfo[i].isSaveRelaytion || CsConst.isRestore)
                                    {
                                        CsConst.IsCheckParam1 = true;
                                        // The 22-byte buffer is zero-filled, so a short remark
                                        // ends in zeros.
                                        buf = new byte[22];
                                        buf[0] = myLogicInfo[i].ID;
                                        buf[1] = myLogicInfo[i].LogicRelaytion;
                                        CsConst.bytParam1 = buf[0];
                                        byte[] remark = HDLUDP.StringToByte(myLogicInfo[i].strRemark);

                                        // The remark is cut at 20 bytes to fit bytes 2..21.
                                        if (remark.Length <= 20)
                                            Array.Copy(remark, 0, buf, 2, remark.Length);
                                        else
                                            Array.Copy(remark, 0, buf, 2, 20);
                                        if (CsConst.mySends.AddBufToSndList(buf, 0x601A, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP,0))
                                        {
                                            // The flags are cleared only after the device accepted
                                            // the write, so a failed upload leaves them set for
                                            // the next try.
                                            myLogicInfo[i].isSaveRemark = false;
                                            myLogicInfo[i].isSaveRelaytion = false;
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam1 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam1 = false;
                                    }
                                    // Inputs are written in list order, and each carries its own
                                    // ID.
                                    if (myLogicInfo[i].myInputs != null && myLogicInfo[i].myInputs.Count > 0)
                                        for (int j = 0; j < myLogicInfo[i].myInputs.Count; j++)
                                        {
                                            // Input payload is block ID, input ID, enable, sensor
                                            // id, type, level. It matches the read layout from
                                            // reply offset 27.
                                            if (myLogicInfo[i].myInputs[j].isSaveLogicInput || CsConst.isRestore)
                                            {
                                                // Six bytes, matching the four input fields read
                                                // from offsets 27..30 plus the block and input IDs.
                                                buf = new byte[6];
                                                buf[0] = myLogicInfo[i].ID;
                                                buf[1] = myLogicInfo[i].myInputs[j].ID;
                                                buf[2] = myLogicInfo[i].myInputs[j].Enable;
                                                buf[3] = myLogicInfo[i].myInputs[j].DralatoID;
                                                buf[4] = myLogicInfo[i].myInputs[j].bytType;
                                                buf[5] = myLogicInfo[i].myInputs[j].bytLevel;

                                                CsConst.IsCheckParam2 = true;
                                                CsConst.bytParam1 = buf[0];
                                                CsConst.bytParam2 = buf[1];
                                                if (CsConst.mySends.AddBufToSndList(buf, 0x601E, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                                {
                                                    // The input flag is cleared only after a successful
                                                    // write.
                                                    myLogicInfo[i].myInputs[j].isSaveLogicInput = false;
                                                    HDLUDP.TimeBetwnNext(20);
                                                }
                                                else
                                                {
                                                    CsConst.IsCheckParam2 = false;
                                                    return false;
                                                }
                                                CsConst.IsCheckParam2 = false;
                                            }
                                        }
                                    // Targets are written in list order, each with its own slot
                                    // ID.
                                    if (myLogicInfo[i].TargetList != null && myLogicInfo[i].TargetList.Count > 0)
                                        for (int j = 0; j < myLogicInfo[i].TargetList.Count; j++)
                                        {
                                            if (myLogicInfo[i].TargetList[j].isSave || CsConst.isRestore)
                                            {
                                                // Target payload is block ID, slot ID, type, subnet,
                                                // device and four parameters. It is sent with the
                                                // write command paired with the read above.
                                                buf = new byte[9];
                                                // The block ID comes first, so the device knows
                                                // which block's slot to write.
                                                buf[0] = myLogicInfo[i].ID;
                                                buf[1] = myLogicInfo[i].TargetList[j].ID;
                                                buf[2] = myLogicInfo[i].TargetList[j].Type;
                                                buf[3] = myLogicInfo[i].TargetList[j].SubnetID;
                                                buf[4] = myLogicInfo[i].TargetList[j].DeviceID;
                                                buf[5] = myLogicInfo[i].TargetList[j].Param1;
                                                buf[6] = myLogicInfo[i].TargetList[j].Param2;
                                                buf[7] = myLogicInfo[i].TargetList[j].Param3;
                                                buf[8] = myLogicInfo[i].TargetList[j].Param4;
                                                CsConst.bytParam1 = buf[0];
                                                CsConst.bytParam2 = buf[1];
                                                CsConst.IsCheckParam2 = true;
                                                if (CsConst.mySends.AddBufToSndList(buf, 0xE002, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                                {
                                                    // The target flag is cleared only after a successful
                                                    // write.
                                                    myLogicInfo[i].TargetList[j].isSave = false;
                                                    HDLUDP.TimeBetwnNext(20);
                                                }
                                                else
                                                {
                                                    CsConst.IsCheckParam2 = false;
                                                    return false;
                                                }
                                                CsConst.IsCheckParam2 = false;
                                            }
                                        }
                                }



                            }
                            // Progress runs 45..55 over the 32 blocks, reported for disabled
                            // blocks too.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(45 + 10 * i / myLogicInfo.Length);

                        }
                    }
            }


            //模块房间参数
            if (intActivePage == 0 || intActivePage == 9)
            {
                // Nothing is written when the button list is null or empty.
                if (myRENVETOButton != null && myRENVETOButton.Count > 0)
                {
                    if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType)) //这段代码主要用于6路继电得模块的透传，网关上位机只能发送透传协议，设备接收到透传协议再发送相关的透传协议给继电模块，实现6路模块的均可设定模式。
                    {
                        // Mode bytes are sent in list order, followed by a trailing 0x01. With the
                        // list order from the read, byte n is button n+1. Companion buttons with
                        // IDs above 96 are included if present.
                        byte[] btyMode = new byte[myRENVETOButton.Count + 1];
                        // i is a byte, so this loop needs fewer than 256 buttons.
                        for (byte i = 0; i < myRENVETOButton.Count; i++)
                        {
                            // With the 36 buttons of a six-port read, btyMode is 37 bytes, the
                            // last one being 0x01.
                            btyMode[i ] = myRENVETOButton[i].Mode;
                        }
                        btyMode[myRENVETOButton.Count] = 0x01;

                        // The result of this send is not checked, so the section goes on to the
                        // target writes whatever the device answered.
                        CsConst.mySends.AddBufToSndList(btyMode, 0xE00A, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),DevicestrIP,0);
                        // A 50 ms pause follows whatever the send returned.
                        HDLUDP.TimeBetwnNext(50);
                        // Targets go out only on restore, when SaveTargetInfo writes each button's
                        // KeyTargets.
                        if (CsConst.isRestore)
                            for (int i = 0; i < myRENVETOButton.Count; i++)
                            {
                            if (!myRENVETOButton[i].SaveTargetInfo(bytSub, bytDev, intDeviceType, true, 0,DevicestrIP)) return false;//开关面板也有预控，无线灯控也无预控，因为记录的值有所不一样所以单独写入了
                            // Progress runs 55..65 across the buttons.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(55 + i * 10 / myRENVETOButton.Count);

                        }
                    }
                    else
                    {
                        // Outside the six-port family each button is handled on its own: remark
                        // and mode for 4513 types, then targets on restore.
                        for (int i = 0; i < myRENVETOButton.Count; i++)
                        {
                            // A button is skipped entirely, progress included, unless restoring or
                            // its remark flag is set.
                            if (CsConst.isRestore || myRENVETOButton[i].isSaveRemark)
                            {
                                // Only 4513 types get the remark and mode write.
                                if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) //7432是万能开关面板，设置remark的方式不一样。
                                {
                                    // Only main-page buttons (ID 1..96) take the remark/mode
                                    // write. Companions above 96 have only targets.
                                    if (myRENVETOButton[i].ID <= 96) //如果是510联动模块96个引导序1的场景按键，跳过此代码
                                    {
                                        // The 29-byte payload is: byte 0 left 0, byte 1 the ID,
                                        // bytes 2..21 the remark, byte 22 the mode, byte 27 the ID
                                        // again, byte 28 the companion ID. For example, ID 5 gives
                                        // byte 28 = 101.
                                        buf = new byte[29];
                                        // buf[0] stays 0, and that 0 is also what bytParam1
                                        // records.
                                        buf[1] = myRENVETOButton[i].ID;

                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = buf[0];
                                        CsConst.bytParam2 = buf[1];
                                        // The remark text becomes bytes that are cut or
                                        // zero-padded into bytes 2..21.
                                        byte[] remark = HDLUDP.StringToByte(myRENVETOButton[i].Remark);
                                        if (remark.Length <= 20)
                                            Array.Copy(remark, 0, buf, 2, remark.Length);
                                        else
                                            Array.Copy(remark, 0, buf, 2, 20);
                                        buf[22] = myRENVETOButton[i].Mode;
                                        buf[27] = myRENVETOButton[i].ID;
                                        buf[28] = Convert.ToByte(myRENVETOButton[i].ID + 96); //因为510联动模块 3~8按键 有第二界面。

                                        // 0xD218 carries remark, mode and both IDs in one request.
                                        if (CsConst.mySends.AddBufToSndList(buf, 0xD218, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP,0))
                                        {
                                            // The companion is created only during normal editing.
                                            // On restore the list is taken as it is.
                                            if (!CsConst.isRestore)
                                            {
                                                // When a button has just been switched to mode 17 in
                                                // normal editing, a companion with ID +96 is created
                                                // if missing, so the next save of that page includes
                                                // its targets. It is appended while the list is
                                                // being walked, so it is reached later in this same
                                                // loop.
                                                if (myRENVETOButton[i].Mode == 17) //自定义 因为DeviceType代表的510联动模块，加载按键记录。
                                                {
                                                    if (myRENVETOButton.Where(P => P.ID == Convert.ToByte(myRENVETOButton[i].ID + 96)).ToList() == null || myRENVETOButton.Where(P => P.ID == Convert.ToByte(myRENVETOButton[i].ID + 96)).ToList().Count == 0)
                                                    {
                                                        // The companion starts with an empty target list.
                                                        // Its ID is above 96, so it skips the remark write
                                                        // and only matters for targets.
                                                        RENVETOButton tmp = new RENVETOButton();
                                                        tmp.ID = Convert.ToByte(myRENVETOButton[i].ID + 96);
                                                        tmp.KeyTargets = new List<UVCMD.ControlTargets>();
                                                        myRENVETOButton.Add(tmp);
                                                    }
                                                }
                                            }
                                            // Cleared only after the device accepted the write.
                                            myRENVETOButton[i].isSaveRemark = false;
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam2 = false;
                                    }
                                }
                                // Button targets are written only during restore. Normal edits
                                // save targets elsewhere.
                                if (CsConst.isRestore) //视频会议就会出现这个地方，不需要. 如果有，会导致保存失败严重后果。
                                {
                                    if (!myRENVETOButton[i].SaveTargetInfo(bytSub, bytDev, intDeviceType, true, 0,DevicestrIP)) return false;//开关面板也有预控，无线灯控也无预控，因为记录的值有所不一样所以单独写入了

                                }
                                // Progress is reported only for buttons that were written.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(55 + i * 10 / myRENVETOButton.Count);

                            }
                        }
                    }
                }
            }

            //第三方通信协
            if (intActivePage == 0 || intActivePage == 10)
            {
                // Only 4512 types have third-party groups, matching the read side.
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    // Each group writes its count before its entries, so the device knows how many
                    // entries to expect.
                    for (int i = 0; i < myThirdPartToBus.Count; i++)
                    {
                        // Each group uses its own DIndex to find subnet, device and IP, not the
                        // bytSub and bytDev parsed from DevName.
                        ThirdPartToBus tmp = myThirdPartToBus[i];
                        //保存用户Count个数.
                        if (!tmp.saveCount()) return false;
                        //保存用户的配置....
                        if (!tmp.saveConfigInfo()) return false;
                        // Progress runs 65.. by group index.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(65 + i); //联系 说明0： 数字范围
                    }

                }
            }

            //RS232-RS485命令下发.
            if (intActivePage == 0)
            {
                // Commands are written only when all pages are uploaded, not when page 11 is
                // uploaded alone.
                if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                {
                    if (myRS2BUS != null)
                    {
                        // Each command is written as header, then remark, then targets.
                        for (int i = 0; i < myRS2BUS.Count; i++)
                        {
                            // The 11-byte header is command number high/low, enable, type and the
                            // first byte of the serial body. Byte 10 is 0x01 and bytes 5..9 stay
                            // zero.
                            byte[] mybuf = new byte[11];
                            // The command number is split into high and low bytes, so 300 gives
                            // 0x01, 0x2C.
                            mybuf[0] = Convert.ToByte(myRS2BUS[i].ID / 256);
                            mybuf[1] = Convert.ToByte(myRS2BUS[i].ID % 256);
                            mybuf[2] = Convert.ToByte(myRS2BUS[i].TmpRS232.blnEnable);
                            mybuf[3] = myRS2BUS[i].TmpRS232.bytType;
                            // Only the first byte of the 34-byte serial body goes into this
                            // header.
                            mybuf[4] = myRS2BUS[i].TmpRS232.RSCMD[0];
                            mybuf[10] = 0x01;
                            // An enable byte of 0xFF skips the header write, but the remark and
                            // targets for that command are still sent.
                            if (mybuf[2] != 0xFF)
                            {
                                // 0xE40A writes the header.
                                if (CsConst.mySends.AddBufToSndList(mybuf, 0xE40A, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                            // Remark payload is the command number followed by up to 20 remark
                            // bytes, cut or zero-padded to fit the 22-byte buffer.
                            mybuf = new byte[22];
                            // The remark payload starts with the same two-byte command number.
                            mybuf[0] = Convert.ToByte(myRS2BUS[i].ID / 256);
                            mybuf[1] = Convert.ToByte(myRS2BUS[i].ID % 256);
                            byte[] remark = HDLUDP.StringToByte(myRS2BUS[i].Remark);
                            // CopyTo copies the whole array, which fits because it is at most 20
                            // bytes.
                            if (remark.Length <= 20)
                                remark.CopyTo(mybuf, 2);
                            else
                                Array.Copy(remark, 0, mybuf, 2, 20);
                            // 0xE41A writes the remark.
                            if (CsConst.mySends.AddBufToSndList(mybuf, 0xE41A, bytSub, bytDev, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                            CsConst.IsCheckParam2 = false;
                            // The stored command ID minus 1 is passed on. The callee
                            // adds 1 to turn it back into a 1-based number.
                            if (!Modify232ToBusCommandsGroupFrmDeviceToBuf(bytSub, bytDev, intDeviceType, (byte)(myRS2BUS[i].ID - 1), myRS2BUS[i].BUSCMD)) return false;
                            // Progress runs 60..65 across the commands.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(60 + 5 * i / myRS2BUS.Count);
                        }
                    }
                }
            }

            //输入模块 RS485-4参数设置 从模块 上传 需要修改的 采样器参数到。
            if (intActivePage == 0 || intActivePage == 12)
            {
                // Pages 12..15 write for 4534 types and page 16 for 4537, mirroring the read.
                if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                {
                    // myConfig7 keeps RSID 7 from the read.
                    if (!saveInterval(bytSub, bytDev, DeviceType, myConfig7)) return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(71);
                    if (!saveCount(bytSub, bytDev, DeviceType, myConfig7)) return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(72);

                    for (byte i = 0; i < myConfig7.myList.Count; i++)
                    {
                        if (!savedList(bytSub, bytDev, DeviceType, myConfig7, i)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(73 + i * 10 / myConfig7.myList.Count);
                    }
                }
            }

            //输入模块 RS485-5参数设置 从模块 上传 需要修改的 采样器参数到。
            if (intActivePage == 0 || intActivePage == 13)
            {
                // Page 13 is skipped for 4539 types.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                    {
                        // myConfig8 keeps RSID 8 from the read.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig8)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(78);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig8)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(79);

                        for (byte i = 0; i < myConfig8.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig8, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80 + i * 10 / myConfig8.myList.Count);
                        }
                    }
                }
            }

            //输入模块 RS485-6参数设置 从模块 上传 需要修改的 采样器参数到。
            if (intActivePage == 0 || intActivePage == 14)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                    {
                        // myConfig9 keeps RSID 9 from the read.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig9)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(83);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig9)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(84);

                        for (byte i = 0; i < myConfig9.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig9, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(85 + i * 10 / myConfig9.myList.Count);
                        }
                    }
                }
            }

            //输入模块 RS485-7参数设置 从模块 上传 需要修改的 采样器参数到。
            if (intActivePage == 0 || intActivePage == 15)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(intDeviceType))
                    {
                        // myConfig10 keeps RSID 10 from the read.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig10)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(90);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig10)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(91);

                        for (byte i = 0; i < myConfig10.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig10, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(92 + i * 10 / myConfig10.myList.Count);
                        }
                    }
                }
            }

            //输入模块 RS485-8参数设置 从模块 上传 需要修改的 采样器参数到。
            if (intActivePage == 0 || intActivePage == 16)
            {
                if (!SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(intDeviceType))
                {
                    // RS485-8 is written only for 4537 types.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4537.Contains(intDeviceType))
                    {
                        // myConfig11 keeps RSID 11 from the read.
                        if (!saveInterval(bytSub, bytDev, DeviceType, myConfig11)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(4);
                        if (!saveCount(bytSub, bytDev, DeviceType, myConfig11)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);

                        for (byte i = 0; i < myConfig11.myList.Count; i++)
                        {
                            if (!savedList(bytSub, bytDev, DeviceType, myConfig11, i)) return false;
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5 + i * 10 / myConfig11.myList.Count);
                        }
                    }
                }
            }

            //场景按键 510不用
            if (intActivePage == 0 )
            {
                // Scenes are uploaded only on restore and only for these two families. Progress is
                // 70 + index.
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) || SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(intDeviceType))//万能开关面板，共有10個场景，彻底改为510共100个场景
                {
                    // Scenes go out only during restore. Normal edits do not write them here.
                    if (CsConst.isRestore)
                    {
                        // mySceneList is null-checked because it holds only scenes from a backup
                        // read or a loaded file.
                        if (mySceneList!=null)
                        {
                            for (int i = 0; i < mySceneList.Count; i++)
                            {
                                // Each scene writes its own remark and commands, and the first
                                // failure stops the upload.
                                if (!mySceneList[i].UploadButtonRemarkAndCMDToDevice(bytSub, bytDev, intDeviceType, 0, DevicestrIP, false)) return false;
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(70 + i);
                            }
                        }
                        
                    }

                } }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Writes every target in tempRs232ToBus for one command with 0xE40E, one request per
        /// target. cmdId is zero-based, and the number sent is cmdId + 1. A null list writes
        /// nothing and returns true, a send call returning false gives false, and an exception is
        /// caught and the method returns true.
        /// </summary>
        public bool Modify232ToBusCommandsGroupFrmDeviceToBuf(byte bytSubID, byte bytDevID, int DeviceType, byte cmdId, List<UVCMD.ControlTargets> tempRs232ToBus)
        {
            try
            {
                // With no target list there is nothing to send.
                if (tempRs232ToBus != null)
                {
                    foreach (UVCMD.ControlTargets tmp in tempRs232ToBus)
                    {
                        // Ten bytes per target: command number, slot, type, subnet, device and
                        // four parameters.
                        byte[] Buf = new byte[10];
                        // Buf is the 1-based command number (index + 1) as high and low byte,
                        // followed by the target slot and its seven fields. For example, index 0
                        // -> 0x00, 0x01.
                        Buf[0] = Convert.ToByte((cmdId + 1) / 256);
                        Buf[1] = Convert.ToByte((cmdId + 1) % 256);
                        // Each target's own ID is sent as its slot number, so gaps in the list
                        // stay gaps on the device.
                        Buf[2] = Convert.ToByte(tmp.ID);
                        Buf[3] = tmp.Type;
                        Buf[4] = tmp.SubnetID;
                        Buf[5] = tmp.DeviceID;
                        Buf[6] = tmp.Param1;
                        Buf[7] = tmp.Param2;
                        Buf[8] = tmp.Param3;
                        Buf[9] = tmp.Param4;

                        if (CsConst.mySends.AddBufToSndList(Buf, 0xE40E, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0))
                        {
                            // A 20 ms pause after each target.
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Asks the device for the interval of slot temp.RSID with 0x6004 and stores reply byte 26
        /// in temp.Time. When the send call returns false, Time is left as it was and the result is
        /// false.
        /// </summary>
        public bool readInterval(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            // A one-byte payload holding the slot number.
            byte[] buf = new byte[1];
            buf[0] = temp.RSID;
            // IsCheckParam1 and bytParam1 tie the reply to this slot.
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = buf[0];
            if (CsConst.mySends.AddBufToSndList(buf, 0x6004, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
            {
                // Reply byte 26 is the interval for the port selected by RSID.
                temp.Time = CsConst.myReceiveTmp.myRevBuf[26];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                CsConst.IsCheckParam1 = false; return false;
            }
            CsConst.IsCheckParam1 = false;
            return true;
        }

        /// <summary>
        /// Sends the slot number and Time with 0x6006. isSaveTime is not changed by this method.
        /// </summary>
        public bool saveInterval(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            // Interval is written on restore or when the user changed it. Otherwise nothing is
            // sent and the result is success.
            if (CsConst.isRestore || temp.isSaveTime)
            {
                // The payload is slot, then interval.
                byte[] buf = new byte[2];
                buf[0] = temp.RSID;
                buf[1] = temp.Time;
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = buf[0];
                if (CsConst.mySends.AddBufToSndList(buf, 0x6006, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    // Writes wait 50 ms, where reads wait 20.
                    HDLUDP.TimeBetwnNext(50);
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

        /// <summary>
        /// Reads the entry count of slot temp.RSID with 0x6008. The ConfigParam's DeviceType and
        /// RSID must already be set so its Count setter applies the right limit.
        /// </summary>
        public bool readCount(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            byte[] buf = new byte[1];
            // The slot number is the only payload byte.
            buf[0] = temp.RSID;
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = buf[0];
            if (CsConst.mySends.AddBufToSndList(buf, 0x6008, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
            {
                // The raw count goes through the ConfigParam setter, which may clamp it by device
                // family and RSID and flag it for saving.
                temp.Count = CsConst.myReceiveTmp.myRevBuf[26];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                CsConst.IsCheckParam1 = false; return false;
            }
            CsConst.IsCheckParam1 = false;
            return true;
        }

        /// <summary>
        /// Writes the slot number and Count with 0x600A when restoring or when isSaveCount is set.
        /// The count goes out as stored, after any clamping by its setter, and the flag is not
        /// changed here.
        /// </summary>
        public bool saveCount(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            if (CsConst.isRestore || temp.isSaveCount)
            {
                // The payload is slot, then count.
                byte[] buf = new byte[2];
                buf[0] = temp.RSID;
                buf[1] = temp.Count;
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = buf[0];
                if (CsConst.mySends.AddBufToSndList(buf, 0x600A, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.IsCheckParam1 = false; return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            return true;
        }

        /// <summary>
        /// Reads entry bytListID (1-based) of slot temp.RSID with 0x600C and appends it to
        /// temp.myList, which the caller must have created.
        /// </summary>
        public bool readList(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp, byte bytListID)
        {
            // The payload is slot and entry number.
            byte[] buf = new byte[2];
            buf[0] = temp.RSID;
            buf[1] = bytListID;
            CsConst.IsCheckParam2 = true;
            CsConst.bytParam1 = buf[0];
            CsConst.bytParam2 = buf[1];
            // IsCheckParam2 ties the reply to both slot and entry.
            if (CsConst.mySends.AddBufToSndList(buf, 0x600C, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
            {
                ListParam tmp = new ListParam();
                // The entry keeps its slot and device entry number, and savedList sends bytListID
                // back, not the list position.
                tmp.RSID = temp.RSID;
                tmp.bytListID = bytListID;
                // Reply layout is bus id at 27, two parameters at 28 and 29, extend byte at 30,
                // and a 10-byte remark from 31.
                tmp.bytBusID1 = CsConst.myReceiveTmp.myRevBuf[27];
                // Param1 and Param2 sit at offsets 28 and 29.
                tmp.bytParam1 = CsConst.myReceiveTmp.myRevBuf[28];
                tmp.bytParam2 = CsConst.myReceiveTmp.myRevBuf[29];
                tmp.bytExtend = CsConst.myReceiveTmp.myRevBuf[30];

                // The extend-byte adjustment applies only to 4508 and 4510 types.
                if (SH5106BGDeviceType.SH5106BGDeviceType4508.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType)) //为兼容8路8081旧协议模块，510打补丁
                {
                    // For these families, on list slot 3 an extend value above 1 is reset to 0.
                    // The entry is always flagged for saving, so the corrected values get written
                    // back on the next upload.
                    if (temp.RSID == 3)
                    {
                        // Values 0 and 1 are kept, and 2 or more becomes 0.
                        if (tmp.bytExtend > 1) tmp.bytExtend = 0;
                        tmp.isSave = true;
                    }
                }

                // The entry remark is 10 bytes, half the size of the other remarks in this class.
                byte[] remark = new byte[10];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 31, remark, 0, remark.Length);
                tmp.strRemark = HDLPF.Byte2String(remark);
                remark = null;
                // Appended in call order, so myList follows the device entry numbers.
                temp.myList.Add(tmp);
                // The extra subnet and device bytes are read only for 4525 types.
                if (SH5106BGDeviceType.SH5106BGDeviceType4525.Contains(intDeviceType)) //这段专门针对4525，AOK子网号设备ID
                {
                    // For this family the first entry of slot 1 also carries the extra subnet and
                    // device bytes at reply offsets 41 and 42.
                    if (temp.RSID == 1) // AOK子网号设备ID需要借用串口1的参数下发
                    {
                        // Only entry 1 of slot 1 carries them.
                        if (bytListID == 1)
                        {
                            AOKSubnetID = CsConst.myReceiveTmp.myRevBuf[41];
                            AOKDeviceID = CsConst.myReceiveTmp.myRevBuf[42];
                        }
                    }
                }


            }
            else
            {
                CsConst.IsCheckParam2 = false; return false;
            }
            CsConst.IsCheckParam2 = false;
            return true;
        }

        /// <summary>
        /// Writes one entry with 0x600E when restoring or when its isSave is set. bytListID must be
        /// a valid position in temp.myList, or the indexing throws. The 16-byte payload is slot,
        /// entry number, bus id, two parameters, extend, and a remark in bytes 6..15.
        /// </summary>
        public bool savedList(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp, byte bytListID)
        {
            // bytListID here is a 0-based position in myList, unlike readList, where it is the
            // device's 1-based entry number.
            if (CsConst.isRestore || temp.myList[bytListID].isSave)
            {
                // Zero-filled, so a short remark ends in zeros.
                byte[] buf = new byte[16];
                // Only 4525 types can get the longer payload.
                if (SH5106BGDeviceType.SH5106BGDeviceType4525.Contains(intDeviceType)) //这段专门针对4525，AOK子网号设备ID
                {
                    if (temp.RSID == 1) // AOK子网号设备ID需要借用串口1的参数下发
                    {
                        // Position 0 is the first entry in myList, which readList filled from
                        // device entry 1.
                        if (bytListID == 0)
                        {
                            // Only the first entry of slot 1 on this family uses an 18-byte
                            // payload. The two extra bytes at 16 and 17 carry the stored subnet
                            // and device values, and the rest of the layout is unchanged.
                            buf = new byte[18];
                            // Carries the values that readList took from reply offsets 41 and 42.
                            buf[16] = AOKSubnetID;
                            buf[17] = AOKDeviceID;
                        }
                    }
                }
                // The slot number goes first, as in every request of this class.
                buf[0] = temp.RSID;
                buf[1] = temp.myList[bytListID].bytListID;

                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = buf[0];
                CsConst.bytParam2 = buf[1];
                buf[2] = temp.myList[bytListID].bytBusID1;
                buf[3] = temp.myList[bytListID].bytParam1;
                buf[4] = temp.myList[bytListID].bytParam2;
                buf[5] = temp.myList[bytListID].bytExtend;
                // The remark text becomes bytes and is then cut to the 10-byte field.
                byte[] remark = HDLUDP.StringToByte(temp.myList[bytListID].strRemark);
                // Remark is cut to 10 bytes to match the 10-byte field read back from the device.
                if (remark.Length <= 10)
                    Array.Copy(remark, 0, buf, 6, remark.Length);
                else
                    Array.Copy(remark, 0, buf, 6, 10);
                // 0x600E writes the whole entry in one request.
                if (CsConst.mySends.AddBufToSndList(buf, 0x600E, bytSubID, bytDevID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.IsCheckParam2 = false; return false;
                }
                CsConst.IsCheckParam2 = false;
            }
            return true;
        }


        //第三方通信协议面板
        [Serializable]
        public class ThirdPartToBus
        {
            /// <summary>
            /// Links this group to its device entry in CsConst.myOnlines. It must be set before any
            /// property below is read.
            /// </summary>
            public int DIndex; //设备索引

            /// <summary>
            /// Each of these properties searches CsConst.myOnlines on every access for the first
            /// entry with this DIndex, so the device has to be listed there whenever a request is
            /// built.
            /// </summary>
            public string DevicestrIP { get { return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().strIP; } }

            public byte SubnetID { get { return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().bytSub; } }

            public byte DeviceID { get { return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().bytDev; } }

            public int intDeviceType { get { return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().DeviceType; } }

            /// <summary>
            /// The group number 1..4, sent as the first byte of every request for this group.
            /// </summary>
            public byte ID { get; set; }
            private byte _Count;
            public byte Count
            {
                get { return _Count; }
                // Maximum entries per group: 2 for group 3, 15 for group 4, 6 otherwise. A larger
                // value becomes 0 and is flagged for saving. ID must therefore be set before
                // Count.
                set
                {
                    // For example, group 3 with a device count of 5 becomes 0 and is flagged,
                    // while group 4 accepts up to 15.
                    _Count = value;
                    int maxCount = 6;
                    if (ID == 3) maxCount = 2;
                    else if (ID == 4) maxCount = 15;
                    if (_Count > maxCount)
                    {
                        _Count = 0;
                        isSaveCount = true;
                    }
                }
            }

            /// <summary>
            /// Set by the Count setter when it clamps, and cleared by readCount and by a successful
            /// saveCount.
            /// </summary>
            public bool isSaveCount = false;

            /// <summary>
            /// Reads the group's entry count with 0x7146 and then reads all its entries through
            /// readConfigInfo, so one call refreshes the whole group. It returns false if either
            /// step fails.
            /// </summary>
            public bool readCount()
            {
                byte[] buf = new byte[1];
                buf[0] = ID;
                CsConst.IsCheckParam1 = true; CsConst.bytParam1 = buf[0];
                // The group ID is the only payload byte.
                if (CsConst.mySends.AddBufToSndList(buf, 0x7146, SubnetID, DeviceID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    // The flag is reset on both sides of the assignment, so a count forced to 0 by
                    // the setter is not marked for saving by this read.
                    isSaveCount = false;
                    // Reply byte 26 goes through the setter, so an oversize count becomes 0 and
                    // readConfigInfo then reads no entries.
                    Count = CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                    isSaveCount = false;
                    //重新读取数据.
                    if (!readConfigInfo())
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
                return true;
            }

            /// <summary>
            /// Writes the group ID and Count with 0x7144 on restore or when isSaveCount is set, and
            /// clears the flag after a successful write.
            /// </summary>
            public bool saveCount()
            {
                if (CsConst.isRestore || isSaveCount)
                {
                    byte[] buf = new byte[2];
                    buf[0] = ID;
                    buf[1] = Count;
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = buf[0];
                    if (CsConst.mySends.AddBufToSndList(buf, 0x7144, SubnetID, DeviceID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        isSaveCount = false;
                        HDLUDP.TimeBetwnNext(20);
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

            /// <summary>
            /// Replaced by readConfigInfo, after which entry n sits at position n - 1.
            /// </summary>
            public List<ConfigInfo> myConfigInfo = new List<ConfigInfo>();

            /// <summary>
            /// One entry of a third-party group. The remark is stored as 20 bytes in arayRemark,
            /// and Remark converts it to and from text.
            /// </summary>
            [Serializable]
            public class ConfigInfo
            {
                /// <summary>
                /// The 1-based entry number, sent as the second byte of the read and write
                /// requests.
                /// </summary>
                public byte Index { get; set; }
                public string Remark
                {
                    get
                    {
                        return HDLPF.Byte2String(arayRemark);
                    }
                    // Setting the remark stores it in a fixed 20-byte field, cut or zero-padded.
                    set
                    {
                        // The text is converted to bytes, then cut or zero-padded into a new
                        // 20-byte array.
                        byte[] tmp = HDLUDP.StringToByte(value);
                        arayRemark = new byte[20];
                        if (tmp.Length <= 20) Array.Copy(tmp, 0, arayRemark, 0, tmp.Length);
                        else Array.Copy(tmp, 0, arayRemark, 0, 20);
                    }
                }

                /// <summary>
                /// The Remark setter replaces this array, and readConfigInfo copies the 20 reply
                /// bytes straight into it.
                /// </summary>
                public byte[] arayRemark = new byte[20];

                public byte bytParam1 { get; set; }
                public byte bytParam2 { get; set; }
                public byte SubnetID { get; set; }
                public byte DeviceID { get; set; }
                public byte ChannelID { get; set; }
                /// <summary>
                /// saveConfigInfo writes the entry when this is set or when restoring, then clears
                /// it.
                /// </summary>
                public bool isSave = false;
            }

            /// <summary>
            /// Rebuilds myConfigInfo with entries 1..Count using 0x714A. A Count of 0 leaves an
            /// empty list, and a failure leaves the entries read before it.
            /// </summary>
            public bool readConfigInfo()
            {
                myConfigInfo = new List<ConfigInfo>();
                // i is a byte running 1..Count, and Count never exceeds 15 after the setter.
                for (byte i = 1; i <= Count; i++)
                {
                    byte[] buf = new byte[] { ID, i };
                    CsConst.IsCheckParam2 = true; CsConst.bytParam1 = ID; CsConst.bytParam2 = i;
                    // Each entry is requested by group ID and entry number.
                    if (CsConst.mySends.AddBufToSndList(buf, 0x714A, SubnetID, DeviceID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        ConfigInfo tmp = new ConfigInfo();
                        tmp.Index = i;
                        tmp.arayRemark = new byte[20];
                        // Reply layout is a 20-byte remark from 27, then param1, param2, subnet,
                        // device and channel at 47..51.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, tmp.arayRemark, 0, tmp.arayRemark.Length);
                        // The five fields at 47..51 follow the 20-byte remark.
                        tmp.bytParam1 = CsConst.myReceiveTmp.myRevBuf[47];
                        tmp.bytParam2 = CsConst.myReceiveTmp.myRevBuf[48];
                        tmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[49];
                        tmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[50];
                        tmp.ChannelID = CsConst.myReceiveTmp.myRevBuf[51];
                        myConfigInfo.Add(tmp);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam2 = false; return false;
                    }
                    CsConst.IsCheckParam2 = false;

                }
                return true;
            }

            /// <summary>
            /// Writes each entry that is flagged, or every entry on restore, with 0x7148, and stops
            /// at the first failure.
            /// </summary>
            public bool saveConfigInfo()
            {
                for (int i = 0; i < myConfigInfo.Count; i++)
                {
                    // Entries are written in list order, each with its own Index.
                    if (myConfigInfo[i].isSave || CsConst.isRestore)
                    {
                        ConfigInfo tmp = myConfigInfo[i];
                        // The 27-byte payload is group ID, entry index, 20 remark bytes, then five
                        // fields, mirroring the read layout.
                        byte[] buf = new byte[27];
                        buf[0] = ID;
                        buf[1] = tmp.Index;
                        // arayRemark must be at most 20 bytes to fit bytes 2..21. The Remark
                        // setter and readConfigInfo both make it exactly 20.
                        Array.Copy(tmp.arayRemark, 0, buf, 2, tmp.arayRemark.Length);
                        buf[22] = tmp.bytParam1;
                        buf[23] = tmp.bytParam2;
                        buf[24] = tmp.SubnetID;
                        buf[25] = tmp.DeviceID;
                        buf[26] = tmp.ChannelID;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = ID;
                        CsConst.bytParam2 = tmp.Index;
                        if (CsConst.mySends.AddBufToSndList(buf, 0x7148, SubnetID, DeviceID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                        {
                            // The flag is cleared only after the device accepted the write.
                            tmp.isSave = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false; return false;
                        }
                        CsConst.IsCheckParam2 = false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// One logic block. The isSave flags mark fields edited since the last read or write.
        /// </summary>
        [Serializable]
        public class LogicInfo
        {
            /// <summary>
            /// The 1-based block number, set on every read, including for disabled blocks.
            /// </summary>
            public byte ID;
            /// <summary>
            /// Read from reply byte 26 of 0x6018 and sent as byte 1 of 0x601A.
            /// </summary>
            public byte LogicRelaytion;
            public bool isSaveRelaytion;
            /// <summary>
            /// Sent as up to 20 bytes after the ID and relation.
            /// </summary>
            public string strRemark;
            public bool isSaveRemark;
            /// <summary>
            /// Up to 8 inputs with IDs 1..8, filled only for the selected block or during backup.
            /// </summary>
            public List<LogicInput> myInputs;
            /// <summary>
            /// Up to 20 targets, read with 0xE000 and written with 0xE002.
            /// </summary>
            public List<UVCMD.ControlTargets> TargetList;
        }

        /// <summary>
        /// One of the 8 inputs of a logic block. The four byte fields follow reply offsets 27..30
        /// on read and payload bytes 2..5 on write.
        /// </summary>
        [Serializable]
        public class LogicInput
        {
            public byte ID;
            public byte Enable;
            public byte DralatoID;
            public byte bytType;
            public byte bytLevel;
            /// <summary>
            /// Cleared after a read and after a successful write.
            /// </summary>
            public bool isSaveLogicInput;
        }

        /// <summary>
        /// One light-threshold record with two floats. The byte-array properties convert between
        /// the floats and the device's reversed byte order.
        /// </summary>
        [Serializable]
        public class DralatoRange
        {
            /// <summary>
            /// Record number 0..2, which also picks the INI key for Remark.
            /// </summary>
            public byte ID;
            /// <summary>
            /// fRange1 is the second 4 bytes of a record on the wire, and fRange2 the first.
            /// </summary>
            public float fRange1;
            public float fRange2;

            /// <summary>
            /// The display name comes from the INI "Public" section, keyed by a fixed prefix plus
            /// the range ID.
            /// </summary>
            public string Remark
            {
                get
                {
                    return CsConst.mstrINIDefault.IniReadValue("Public", "0155" + ID.ToString(), "");
                }
            }

            /// <summary>
            /// The getter returns the float's bytes reversed, in device order. The setter reads the
            /// value with BitConverter directly, so it expects bytes already in host order, which
            /// is why the read path reverses them first.
            /// </summary>
            public byte[] aryRange1
            {
                get
                {
                    // BitConverter uses host byte order, so on a little-endian host the reversed
                    // copy below is big-endian.
                    byte[] tmp = BitConverter.GetBytes(fRange1);
                    byte[] btytp = new byte[tmp.Length];
                    btytp[0] = tmp[3];
                    btytp[1] = tmp[2];
                    btytp[2] = tmp[1];
                    btytp[3] = tmp[0];
                    return btytp;
                }
                set
                {
                    // ToSingle reads the first 4 bytes of value, so the array must hold at least
                    // 4.
                    fRange1 = BitConverter.ToSingle(value, 0);
                }
            }

            public byte[] aryRange2
            {
                get
                {
                    byte[] tmp = BitConverter.GetBytes(fRange2);
                    byte[] btytp = new byte[tmp.Length];
                    btytp[0] = tmp[3];
                    btytp[1] = tmp[2];
                    btytp[2] = tmp[1];
                    btytp[3] = tmp[0];
                    return btytp;
                }
                set
                {
                    // Same conversion as aryRange1, for the first half of the record.
                    fRange2 = BitConverter.ToSingle(value, 0);
                }
            }
        }

        /// <summary>
        /// One serial port's settings. Rate and stop/parity sit in private fields behind setters
        /// that replace invalid codes.
        /// </summary>
        [Serializable]
        public class RSParam
        {
            /// <summary>
            /// The 1-based port number, sent as the first byte of 0x6000 and 0x6002 and used by
            /// Remark.
            /// </summary>
            public byte ID;
            /// <summary>
            /// Chooses the INI key set Remark uses.
            /// </summary>
            public int DeviceType;
            private byte bytRateTmp;
            private byte bytStopAndParityTmp;

            /// <summary>
            /// Port name comes from INI keys chosen by device family and port ID. Inside the 4510
            /// branch, the checks after the first are cumulative ifs, so a type found in several of
            /// those lists takes the last matching name.
            /// </summary>
            public string Remark
            {
                get
                {
                    // The default key is a fixed prefix plus the port number. The family branches
                    // below may replace it.
                    string remark = CsConst.mstrINIDefault.IniReadValue("Public", "0305" + ID.ToString(), "");
                    if (SH5106BGDeviceType.ACM485500DeviceType.Contains(DeviceType)) //A00020这些特殊的模块 的串口命名
                    {
                        remark = CsConst.mstrINIDefault.IniReadValue("Public", "0325" + ID.ToString(), "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4530.Contains(DeviceType)) //特殊的继电模块 模块本体的3个串口 46000与45XX是不一样的
                    {
                        // For 4530 types, ports 1..5 each have their own key, and other IDs keep
                        // the default.
                        if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03103", "");
                        else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03104", "");
                        else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03053", "");
                        else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03054", "");
                        else if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03106", "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(DeviceType))
                    {
                        //SH5106BGDeviceType4520名称未找到
                        remark = CsConst.mstrINIDefault.IniReadValue("Public", "0327" + ID.ToString(), "");
                        // This test comes first, so port 2 of a 4516 type keeps its own name and
                        // skips the family tests below.
                        if (DeviceType == 4516 && ID == 2) //4516串口2名称跟其他不一样
                        {
                            remark = CsConst.mstrINIDefault.IniReadValue("Public", "03416", "");
                        }
                        else if (SH5106BGDeviceType.SH5106BGDeviceType4523.Contains(DeviceType)) //4523与其他的 模块本体的5个串口 名称不是统一的
                        {
                            if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03048", "");
                            else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03419", "");
                            else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03413", "");
                            else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03414", "");
                            else if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03274", "");
                        }
                        else if (SH5106BGDeviceType.SH5106BGDeviceType4524.Contains(DeviceType)) //4524与其他的 模块本体的5个串口 名称不是统一的
                        {
                            if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03773", "");
                            else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03774", "");
                            else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03418", "");
                            else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03054", "");
                            else if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03055", "");
                        }
                        else if (SH5106BGDeviceType.SH5106BGDeviceType4525.Contains(DeviceType)) //4525与其他的 模块本体的5个串口 名称不是统一的
                        {
                            if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03775", "");
                            else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03413", "");
                            else if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03271", "");
                            else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03776", "");
                        }
                        else if (SH5106BGDeviceType.SH5106BGDeviceType4517.Contains(DeviceType))
                        {
                            // 4517 types start from the same prefixed key, then the tests below
                            // may override it.
                            remark = CsConst.mstrINIDefault.IniReadValue("Public", "0327" + ID.ToString(), "");
                            if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03417", "");
                            else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03418", "");
                            if (SH5106BGDeviceType.SH5106BGDeviceType4518.Contains(DeviceType))
                            {
                                if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03049", "");
                                if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03050", "");
                            }
                            if (DeviceType == 4520)
                            {
                                if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03048", "");
                            }
                            if (SH5106BGDeviceType.SH5106BGDeviceType4519.Contains(DeviceType))
                            {
                                if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03053", "");
                                if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03059", "");
                            }
                            if (SH5106BGDeviceType.SH5106BGDeviceType4521.Contains(DeviceType))
                            {
                                if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03770", "");
                                if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03771", "");
                            }
                            if (SH5106BGDeviceType.SH5106BGDeviceType4522.Contains(DeviceType))
                            {
                                if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03772", "");
                                else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03413", "");
                                else if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03056", "");
                                else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03271", "");
                            }
                            if (SH5106BGDeviceType.SH5106BGDeviceType4532.Contains(DeviceType))
                            {
                                if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03271", "");
                                else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03049", "");
                                else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03276", "");
                                else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03050", "");
                                else if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03048", "");
                            }
                            if (SH5106BGDeviceType.SH5106BGDeviceType4533.Contains(DeviceType))
                            {
                                if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03271", "");
                                else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03277", "");
                                else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03276", "");
                                else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03050", "");
                                else if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03048", "");
                            }
                            // 4534 types name each port separately, and port 1 differs again for
                            // 4537 types.
                            if (SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(DeviceType))
                            {
                                if (ID == 1)
                                {
                                    if (SH5106BGDeviceType.SH5106BGDeviceType4537.Contains(DeviceType))
                                    {
                                        remark = CsConst.mstrINIDefault.IniReadValue("public", "03047", "");
                                    }
                                    else
                                        remark = CsConst.mstrINIDefault.IniReadValue("Public", "03049", "");
                                }
                                else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03273", "");
                                else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03777", "");
                                else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03778", "");
                                else if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03779", "");
                            }
                            // For 4539 types every port gets the same name. The read queries only
                            // one port for this family.
                            if (SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(DeviceType))
                            {
                                    remark = CsConst.mstrINIDefault.IniReadValue("Public", "03278", "");
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(DeviceType))
                    {
                        remark = CsConst.mstrINIDefault.IniReadValue("Public", "0331" + ID.ToString(), "");
                    }
                    else if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(DeviceType)) { 
                        // ID - 1 indexes the function-name list, so IDs start at 1 and must not
                        // exceed the list length.
                        remark = SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouFunctionsList[ID - 1];
                    } else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(DeviceType))
                    {
                        // 4513 types name only ports 1 and 2, and other IDs keep the default.
                        if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03350", "");
                        else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03360", "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(DeviceType))
                    {
                        
                        // 4514 types use their own prefix plus the port number.
                        remark = CsConst.mstrINIDefault.IniReadValue("Public", "0341" + ID.ToString(), "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType))
                    {
                        if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03056", "");
                        else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("Public", "03057", "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                    {
                        // Ports 1..3 of 4538 types share one base name with a "-1".."-3" suffix.
                        if (ID == 1) remark = CsConst.mstrINIDefault.IniReadValue("public", "04002", "") + "-1";
                        else if (ID == 2) remark = CsConst.mstrINIDefault.IniReadValue("public", "04002", "")+"-2";
                        else if (ID == 3) remark = CsConst.mstrINIDefault.IniReadValue("public", "04002", "") + "-3";
                        else if (ID == 4) remark = CsConst.mstrINIDefault.IniReadValue("public", "03048", "");
                        else if (ID == 5) remark = CsConst.mstrINIDefault.IniReadValue("public", "04003", "");
                    }
                    return remark;
                }
            }

            public byte bytRate
            {
                get
                {
                    return bytRateTmp;
                }
                // Rate codes above 8 become 0 and the port is flagged for saving, so the corrected
                // code is written back on the next upload.
                set
                {
                    bytRateTmp = value;
                    if (bytRateTmp > 8)
                    {
                        bytRateTmp = 0;
                        isSaveRsParam = true;
                    }
                }
            }

            public byte bytStopAndParity
            {
                get
                {
                    return bytStopAndParityTmp;
                }
                // Stop/parity codes outside 1..6 become 1 and are flagged for saving.
                set
                {
                    bytStopAndParityTmp = value;
                    if (bytStopAndParityTmp < 1 || bytStopAndParityTmp > 6)
                    {
                        bytStopAndParityTmp = 1;
                        isSaveRsParam = true;
                    }
                }
            }
            /// <summary>
            /// Set by the setters when they replace a code. The upload reads this flag but does not
            /// clear it.
            /// </summary>
            public bool isSaveRsParam = false;
        }

        /// <summary>
        /// Settings of one device sampling list: the slot it addresses (RSID), its interval, its
        /// entry count and its entries.
        /// </summary>
        [Serializable]
        public class ConfigParam
        {
            /// <summary>
            /// Chooses which Count limits apply, so it must be set before Count.
            /// </summary>
            public int DeviceType;
            /// <summary>
            /// The slot number sent as the first byte of every interval, count and list request.
            /// </summary>
            public byte RSID;
            private byte TimeTmp;
            private byte CountTmp;

            /// <summary>
            /// A plain byte with no range check. Its setter does not set isSaveTime.
            /// </summary>
            public byte Time
            {
                get
                {
                    return TimeTmp;
                }
                set
                {
                    TimeTmp = value;
                }
            }

            /// <summary>
            /// Limits for the list count, by family and slot. Most oversize values are clamped to
            /// the maximum and flagged for saving. For 4512 slot 1, more than 8 becomes 1. For 4508
            /// slot 1 the count is always 1. For 4515 and 4514 slot 1 the flag is set even when no
            /// clamping happens.
            /// </summary>
            public byte Count
            {
                get
                {
                    return CountTmp;
                }
                set
                {
                    CountTmp = value;
                    // The limits depend on DeviceType and RSID, so both must be set before Count.
                    // The read code always sets them first.
                    if (SH5106BGDeviceType.ACM485500DeviceType.Contains(DeviceType))
                    {
                        // For example, a count of 30 on slot 1 becomes 20 and is flagged, while
                        // slot 2 allows up to 64.
                        if (RSID == 1) // 485不用改，保持不变 
                        {
                            if (CountTmp > 20) //原来是50
                            {
                                CountTmp = 20;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 2) // 485不用改，保持不变
                        {
                            if (CountTmp > 64)
                            {
                                CountTmp = 64;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 3) //485不用改，保持不变
                        {
                            if (CountTmp > 20)
                            {
                                CountTmp = 20;
                                isSaveCount = true;
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(DeviceType)) // 外转422模块有一个不同
                    {
                        if (RSID == 1) // 不用改，保持不变
                        {
                            if (CountTmp > 8)
                            {
                                CountTmp = 1;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 2) // 不用改，保持不变
                        {
                            // Slot 2 allows 32, so a count of 40 becomes 32 and is flagged.
                            if (CountTmp > 32)
                            {
                                CountTmp = 32;  //原来是50
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 3) //  不用改，保持不变
                        {
                            if (CountTmp > 1)
                            {
                                CountTmp = 1;
                                isSaveCount = true;
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4508.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType)) // 外转422模块有一个不同
                    {
                        if (RSID == 1)
                        {
                            if (SH5106BGDeviceType.SH5106BGDeviceType4508.Contains(DeviceType))
                            {
                                // Forced to 1 without setting the save flag.
                                CountTmp = 1;
                            }
                            else if (SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType))
                            {
                                if (CountTmp > 8)
                                {
                                    CountTmp = 8;
                                }
                                // The flag is set whatever the value, so every read of 4515 slot 1
                                // marks the count for writing.
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 3)
                        {
                            if (CountTmp > 16)
                            {
                                CountTmp = 16;  //原来是50
                                isSaveCount = true;
                            }
                        }
                        else
                        {
                            // Slots other than 1 and 3 allow 32.
                            if (CountTmp > 32)
                            {
                                CountTmp = 32;  //原来是50
                                isSaveCount = true;
                            }
                        }
                    } else if (SH5106BGDeviceType.SixPortDeviceTypeLaiYingZhouSpecialVersion.Contains(DeviceType)) //支持600模块不能写死16/32
                    {
                        // Six-port types limit only slot 2, to 20, and other slots take any byte.
                        if (RSID == 2)
                        {
                            if (CountTmp > 20)
                            {
                                CountTmp = 20;  //原来是50
                                isSaveCount = true;
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(DeviceType)) 
                    {
                        // 4513 types allow 16 entries on slot 1 and 8 on slot 2.
                        if (RSID == 1)
                        {
                            if (CountTmp > 16)
                            {
                                CountTmp = 16;  //原来是50
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 2)
                        {
                            if (CountTmp > 8)
                            {
                                CountTmp = 8;  //原来是50
                                isSaveCount = true;
                            }
                        }

                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType))
                    {
                        // Only 4514 types reach here, because 4515 already matched the branch
                        // above. Slot 1 is capped at 4 and always flagged.
                        if (RSID == 1)
                        {
                            if (CountTmp > 4)
                            {
                                CountTmp = 4;
                            }
                            isSaveCount = true;
                        }
                        else if (RSID == 3)
                        {
                            if (CountTmp > 16)
                            {
                                CountTmp = 16;  //原来是50
                                isSaveCount = true;
                            }
                        }
                        else
                        {
                            if (CountTmp > 32)
                            {
                                CountTmp = 32;  //原来是50
                                isSaveCount = true;
                            }
                        }
                    }
                    
                }
            }

            /// <summary>
            /// saveInterval reads this flag but does not clear it.
            /// </summary>
            public bool isSaveTime = false;
            /// <summary>
            /// Set by the Count setter when it clamps. saveCount reads it but does not clear it.
            /// </summary>
            public bool isSaveCount = false;
            /// <summary>
            /// Entries in read order, which savedList indexes by position.
            /// </summary>
            public List<ListParam> myList = new List<ListParam>();
        }

        /// <summary>
        /// One entry of a sampling list, holding the bytes read with 0x600C and written with
        /// 0x600E.
        /// </summary>
        [Serializable]
        public class ListParam
        {
            /// <summary>
            /// The slot this entry came from.
            /// </summary>
            public byte RSID;
            /// <summary>
            /// The device entry number, starting at 1, sent back unchanged on write.
            /// </summary>
            public byte bytListID;
            public byte bytBusID1;
            public byte bytParam1;
            public byte bytParam2;

            private byte bytExtendTmp;

            /// <summary>
            /// A plain property. The only adjustment to it happens in readList for 4508 and 4510
            /// types.
            /// </summary>
            public byte bytExtend
            {
                get
                {
                    return bytExtendTmp;
                }
                set
                {
                    bytExtendTmp = value;
                }
            }

            /// <summary>
            /// Up to 10 bytes of this text survive a write.
            /// </summary>
            public string strRemark;

            /// <summary>
            /// Set by readList for the 4508/4510 slot-3 adjustment. savedList sends entries that
            /// are flagged or, on restore, all of them.
            /// </summary>
            public bool isSave = false;

        }
    }



}
