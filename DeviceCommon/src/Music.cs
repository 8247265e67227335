/*
 * Models a networked music device whose settings live in a collection of MusicModule objects and
 * are read or written over UDP through HDLUDP.AddBufToSndList. ReadDeviceConfig and
 * SaveDeviceConfig run the common device steps first. They then step through per-feature reads or
 * saves chosen by device type, report progress through OnProcess, and return false as soon as one
 * step fails. KNX data moves as three consecutive blocks of device memory: group addresses with
 * the physical address, group-to-object associations, and object indices. These blocks are read
 * with command 0x4002 in 10- or 8-byte frames and written with 0x4000. Property changes of
 * contained modules are re-raised on the device with a "myMusicModule_" prefix.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// Marked serializable so device instances can be persisted; the members below carry their own
    /// Json.NET attributes.
    /// </summary>
    [Serializable]
    public class Music : NetworkDeviceBasic
    {
        /// <summary>
        /// JsonProperty makes Json.NET write this field even though it is private; it starts as
        /// "Music" and is exposed read-only through MusicJsonMark.
        /// </summary>
        [JsonProperty]
        private string _MusicJsonMark = "Music";

        /// <summary>
        /// Byte counts for the SD card, filled by ReadSDCardSpace.
        /// </summary>
        private long _SDUsedSpace;
        private long _SDUnusedSpace;
        private byte _SourceTest;
        /// <summary>
        /// Module settings of the device. ReadDeviceConfig uses only the first entry and creates it
        /// when the collection is empty, while SaveDeviceConfig saves every entry. The field is
        /// public, so assigning a new collection to it would drop the CollectionChanged hook set in
        /// the constructor.
        /// </summary>
        public ObservableCollection<MusicModule> myMusicModule = new ObservableCollection<MusicModule>();
        /// <summary>
        /// Hooks the collection before any module is added, so every module added later has its
        /// PropertyChanged forwarded.
        /// </summary>
        public Music():base()
        {
            myMusicModule.CollectionChanged += MyMusicModule_CollectionChanged;
        }
        /// <summary>
        /// Subscribes Music_PropertyChanged on each MusicModule in an Add notification; items of
        /// other types and other actions such as Replace get no subscription.
        /// </summary>
        private void MyMusicModule_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var tmp in e.NewItems)
                {
                    if (tmp		!= null && tmp is MusicModule)
                    {
                        (tmp as MusicModule).PropertyChanged += Music_PropertyChanged;
                    }
                }
            }
            // Every collection change, not only Add, raises one notification with an empty
            // property name.
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Re-raises a module's change on the device with the name prefixed, so a module property
        /// named X arrives as "myMusicModule_X" and listeners can tell module changes from the
        /// device's own.
        /// </summary>
        private void Music_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myMusicModule_" + propertyname);
        }
        public string MusicJsonMark
        {
            get { return _MusicJsonMark; }
        }
        /// <summary>
        /// Display text in megabytes with one decimal: bytes are divided by 1024 twice in float and
        /// rounded, e.g. 1572864 gives "1.5", with the current culture's decimal separator.
        /// JsonIgnore keeps this derived value out of JSON.
        /// </summary>
        [JsonIgnore]
        public string strSDUsedSpace
        {
            get
            {
                return Math.Round((double)(SDUsedSpace / 1024f / 1024f), 1).ToString();
            }
        }
        /// <summary>
        /// Same megabyte conversion as strSDUsedSpace, applied to the free space.
        /// </summary>
        [JsonIgnore]
        public string strSDUnusedSpace
        {
            get
            {
                return Math.Round((double)(SDUnusedSpace / 1024f / 1024f), 1).ToString();
            }
        }
        /// <summary>
        /// Used SD space in bytes, which ReadSDCardSpace sets as total minus free; the setter
        /// passes the new value and an empty name to NotifyPropertyChanged.
        /// </summary>
        public long SDUsedSpace
        {
            get
            {
                return _SDUsedSpace;
            }
            set
            {
                _SDUsedSpace = value;
                NotifyPropertyChanged(_SDUsedSpace, "");
            }
        }
        public long SDUnusedSpace
        {
            get
            {
                return _SDUnusedSpace;
            }
            set
            {
                _SDUnusedSpace = value;
                NotifyPropertyChanged(_SDUnusedSpace, "");
            }
        }
        /// <summary>
        /// No method in this class reads or writes this value; the setter only stores it and raises
        /// a change notification.
        /// </summary>
        public byte SourceTest
        {
            get
            {
                return _SourceTest;
            }
            set
            {
                _SourceTest = value;
                NotifyPropertyChanged(_SourceTest, "");
            }
        }
        //读取SD卡剩余空间信息
        public bool ReadSDCardSpace()
        {
            // The request payload is the single byte 0x0B sent with command 0x1384.
            byte[] tmpBuf = new byte[1];
            tmpBuf[0] = 0x0B;
            // AddBufToSndList takes the buffer by ref, and the code then indexes past byte 28 of
            // the same variable, so on success it holds the device's reply.
            if (HDLUDP.AddBufToSndList(ref tmpBuf, 0x1384, SubnetID, DeviceID, true, true, false, DeviceIP, this))
            {
                // Bytes 28–31 form a big-endian 32-bit count of free bytes: each byte becomes two
                // hex digits and the eight-digit string is parsed in base 16, e.g. 00 10 00 00
                // gives 0x00100000 = 1048576. Byte 32 is skipped, and bytes 33–36 hold the total
                // in the same way.
                string hexstr1 = CommonFunction.AddLeftZero(tmpBuf[28].ToString("X"), 2) +
                    CommonFunction.AddLeftZero(tmpBuf[29].ToString("X"), 2) +
                    CommonFunction.AddLeftZero(tmpBuf[30].ToString("X"), 2) +
                    CommonFunction.AddLeftZero(tmpBuf[31].ToString("X"), 2); //剩余的空间
                string hexstr2 = CommonFunction.AddLeftZero(tmpBuf[33].ToString("X"), 2) +
                    CommonFunction.AddLeftZero(tmpBuf[34].ToString("X"), 2) +
                    CommonFunction.AddLeftZero(tmpBuf[35].ToString("X"), 2) +
                    CommonFunction.AddLeftZero(tmpBuf[36].ToString("X"), 2); //总的空间
                // SDUnusedSpace must be set first because the next line subtracts the new value
                // from the total. When the send fails, neither value changes.
                SDUnusedSpace = Convert.ToInt64(hexstr1, 16);
                // Used space is derived as total minus free, e.g. a total of 0x00400000 (4194304)
                // and a free count of 1048576 give 3145728, which strSDUsedSpace shows as "3".
                SDUsedSpace = Convert.ToInt64(hexstr2, 16) - SDUnusedSpace;
            }
            return true;
        }
        /// <summary>
        /// Fills MusicModuleTmp from the device: the physical address, then up to 198 group
        /// addresses, then group-to-object associations that populate each KNXInfo's GroupList.
        /// Each request names a memory range as two address bytes and a length, sent with command
        /// 0x4002, and the requested data starts at reply byte 28. The first failed request returns
        /// false and leaves the module partly filled. Progress runs from 22 to about 41.
        /// </summary>
        public bool ReadKNXInfo(MusicModule MusicModuleTmp)
        {
            // Sizes in bytes that plan the two read loops: 400 for the group-address area and 800
            // for the association area, which holds 200 entries of 4 bytes each.
            int ChannelCount = 400;
            int LocalCount = 800;
            byte[] tmpBuf = new byte[3];
            tmpBuf[0] = 0x00;
            tmpBuf[1] = 0x00;
            tmpBuf[2] = 10;
            // The first request reads 10 bytes from address 0, but only the physical address in
            // reply bytes 30 and 31 is used here; the loop below fetches this block again for its
            // group addresses.
            if (HDLUDP.AddBufToSndList(ref tmpBuf, 0x4002, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // Byte 30 packs the first two address parts as its high and low nibble, and byte
                // 31 is the third part, e.g. 0x11 and 0x05 give "1.1.5". Padding to eight binary
                // digits keeps the nibble split correct for values below 0x80.
                string phyAddr =
                    CommonFunction.AddLeftZero(Convert.ToString(tmpBuf[30], 2), 8);
                string physubnet = phyAddr.Substring(0, 4);
                string phydevice = phyAddr.Substring(4, 4);
                int tmp01 = Convert.ToInt32(physubnet, 2);
                int tmp02 = Convert.ToInt32(phydevice, 2);
                MusicModuleTmp.PhysicalAddress =
                    tmp01.ToString() + "."
                    + tmp02.ToString() + "."
                    + tmpBuf[31].ToString();

                //读完物理地址后，需要停顿一段时间，否则DIN AD读不到”知识库信息“
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            OnProcess(22);
            // The list is rebuilt from the template CsConst.myMusicKNXInfo, so every known object
            // exists in template order before associations are attached; an empty template leaves
            // the list empty.
            MusicModuleTmp.myKNXInfoList.Clear();
            for (int i = 0; i < CsConst.myMusicKNXInfo.Count; i++)
            {
                MusicModule.KNXInfo knxInfo = new MusicModule.KNXInfo()
                {
                    ID = CsConst.myMusicKNXInfo[i].ID,
                    NoteInChn = CsConst.myMusicKNXInfo[i].NoteInChn,
                    NoteInEng = CsConst.myMusicKNXInfo[i].NoteInEng,
                    Length = CsConst.myMusicKNXInfo[i].Length,
                    DataType = CsConst.myMusicKNXInfo[i].DataType
                };
                MusicModuleTmp.myKNXInfoList.Add(knxInfo);
            }
            // 再读取AD的信息
            int tmpInt0 = ChannelCount / 2 - 1;
            // One 10-byte frame per 10 bytes of the 400-byte area gives 400 / 10 = 40 frames, and
            // a frame is added only when the size is not a multiple of 10. tmpInt0 = 199 caps the
            // group index.
            int tmpInt1 = ChannelCount / 10;
            if (ChannelCount % 10 != 0)
                tmpInt1++;
            List<string> Groups = new List<string>();
            for (int j = 0; j < tmpInt1; j++)
            {
                tmpBuf = new byte[3];
                // Frame j reads 10 bytes starting at address j * 10, split into high and low byte,
                // e.g. j = 30 gives address 300 as 0x01, 0x2C.
                tmpBuf[0] = Convert.ToByte((j * 10) / 256);
                tmpBuf[1] = Convert.ToByte((j * 10) % 256);
                tmpBuf[2] = 10;
                if (HDLUDP.AddBufToSndList(ref tmpBuf, 0x4002, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, tmpBuf[0], tmpBuf[1]))
                {
                    // Frame 0 begins with two length bytes and the two physical-address bytes at
                    // reply 28–31, the layout SaveKNXInfo writes, so only three group addresses
                    // fit, at bytes 32–37.
                    if (j == 0)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            byte tmpCommon = tmpBuf[32 + k * 2];
                            // Bits 7 to 3 give the first field and bits 2 to 0 the second, e.g.
                            // 0x1A gives "3/2/x". The third field is the next byte whole.
                            string SubnetTmp = ((tmpCommon & 0xF8) >> 3).ToString();
                            string DeviceTmp = (tmpCommon & 0x07).ToString();
                            string FuncTmp = tmpBuf[33 + k * 2].ToString();
                            string groupTmp = SubnetTmp + "/" + DeviceTmp + "/" + FuncTmp;
                            Groups.Add(groupTmp);
                        }
                    }
                    else
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            // In frames after the first, the k-th group has overall index 3 + 5 *
                            // (j - 1) + k = 5j + k - 2, e.g. j = 1 and k = 0 give 3. Indices from
                            // tmpInt0 on are not read. Each group takes two bytes at reply offset
                            // 28 + 2k and is decoded as in frame 0.
                            if (k + (j * 5) - 2 >= tmpInt0)
                                break;
                            byte tmpCommon = tmpBuf[28 + k * 2];
                            string SubnetTmp = ((tmpCommon & 0xF8) >> 3).ToString();
                            string DeviceTmp = (tmpCommon & 0x07).ToString();
                            string FuncTmp = tmpBuf[29 + k * 2].ToString();
                            string groupTmp = SubnetTmp + "/" + DeviceTmp + "/" + FuncTmp;
                            Groups.Add(groupTmp);
                        }
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
                // Progress moves from 22 toward 32 in proportion to frames done, using integer
                // division, e.g. j = 20 of 40 gives 22 + 200 / 40 = 27.
                OnProcess(22 + 10 * j / tmpInt1);
            }
            OnProcess(32);
            // CSV文件中的右边部分，地址对象
            int tmpInt2 = LocalCount / 4;
            // tmpInt2 = 200 caps the association entries. 800 / 8 gives 100 frames, and because
            // 100 % 8 is 4 the test adds one, making 101; frame 100 starts at entry 200 and breaks
            // at once.
            tmpInt1 = LocalCount / 8;
            if (tmpInt1 % 8 != 0)
                tmpInt1++;
            for (int j = 0; j < tmpInt1; j++)
            {
                tmpBuf = new byte[3];
                if (j == 0)
                {
                    // Associations start right after the group area, at address 402 (ChannelCount
                    // + 2). Frame 0 reads 10 bytes: two length bytes, then two 4-byte entries at
                    // reply bytes 30–37.
                    tmpBuf[0] = Convert.ToByte((ChannelCount + 2) / 256);
                    tmpBuf[1] = Convert.ToByte((ChannelCount + 2) % 256);
                    tmpBuf[2] = 10;
                }
                else
                {
                    // Later frames read 8 bytes, which is two entries, at 404 + 8j, e.g. j = 1
                    // gives 412, directly after frame 0's bytes 402–411.
                    tmpBuf[0] = Convert.ToByte((ChannelCount + j * 8 + 4) / 256);
                    tmpBuf[1] = Convert.ToByte((ChannelCount + j * 8 + 4) % 256);
                    tmpBuf[2] = 8;
                }

                if (HDLUDP.AddBufToSndList(ref tmpBuf, 0x4002, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, tmpBuf[0], tmpBuf[1]))
                {
                    if (j == 0)
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            // Each entry is a big-endian 1-based group index followed by a
                            // big-endian 0-based object index. Subtracting 1 turns the group index
                            // into a position in Groups, so a stored 0 becomes -1 and marks an
                            // empty slot, which is skipped.
                            int CoeffChannel = tmpBuf[30 + k * 4] * 256 + tmpBuf[31 + k * 4] - 1;
                            int ObjectID = tmpBuf[32 + k * 4] * 256 + tmpBuf[33 + k * 4];
                            if (CoeffChannel < 0)
                            {
                                continue;
                            }
                            // Only objects 0–97 and group positions that were actually read are
                            // linked. The object is looked up by its 1-based ID, e.g. ObjectID 4
                            // maps to the KNXInfo with ID 5, and a group already in its GroupList
                            // is not added twice.
                            if (0 <= ObjectID && ObjectID <= 97 && CoeffChannel < Groups.Count)
                            {
                                MusicModule.KNXInfo knxTmp = MusicModuleTmp.myKNXInfoList.Where(p => p.ID == ObjectID + 1).FirstOrDefault();
                                if (!knxTmp.GroupList.Contains(Groups[CoeffChannel]))
                                    knxTmp.GroupList.Add(Groups[CoeffChannel]);
                            }
                        }
                    }
                    else
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            // In frame j the entry index is 2j + k, and entries beyond index 199
                            // (tmpInt2 - 1) are not read. Offsets start at 28 here because only
                            // frame 0 carries the two length bytes.
                            if (k + (j * 2) > tmpInt2 - 1)
                            {
                                break;
                            }
                            int CoeffChannel = tmpBuf[28 + k * 4] * 256 + tmpBuf[29 + k * 4] - 1;
                            int ObjectID = tmpBuf[30 + k * 4] * 256 + tmpBuf[31 + k * 4];
                            if (CoeffChannel < 0)
                            {
                                continue;
                            }
                            if (0 <= ObjectID && ObjectID <= 97 && CoeffChannel < Groups.Count)
                            {
                                MusicModule.KNXInfo knxTmp = MusicModuleTmp.myKNXInfoList.Where(p => p.ID == ObjectID + 1).FirstOrDefault();
                                if (!knxTmp.GroupList.Contains(Groups[CoeffChannel]))
                                    knxTmp.GroupList.Add(Groups[CoeffChannel]);
                            }
                        }
                    }
                    //读取地址对象需要稍长时间，否则关联错乱
                    CommonFunction.TimeBetwnNext(15, this);
                }
                else return false;
                OnProcess(32 + 10 * j / tmpInt1);
            }
            // The data now matches the device, so the flag is cleared; SaveDeviceConfig will not
            // write the KNX blocks until something sets it again.
            MusicModuleTmp.isSaveKNXInfo = false;
            return true;
        }
        //保存KNX信息
        public bool SaveKNXInfo(MusicModule MusicModuleTmp)
        {
            // Writes the KNX configuration back as three consecutive memory blocks with command
            // 0x4000. The blocks are the physical address plus 199 group slots (bytes 0–401), 200
            // association entries (402–1203), and 98 object indices (from 1204). Each frame starts
            // with address high, address low and data length, and each block's first frame then
            // carries the block's total length in two bytes. Unfilled slots go out as zeros, and
            // the first failed send returns false.
            int ChannelsCount = 199,
                coeffCount = 200,
                AddressCount = 98;
            // PhysicalAddress must be three dot-separated numbers, each from 0 to 255, e.g.
            // "1.1.5"; otherwise the indexing or Convert.ToByte throws.
            byte tmpInt0 = Convert.ToByte(MusicModuleTmp.PhysicalAddress.Split('.')[0]),
                tmpInt1 = Convert.ToByte(MusicModuleTmp.PhysicalAddress.Split('.')[1]),
                tmpInt2 = Convert.ToByte(MusicModuleTmp.PhysicalAddress.Split('.')[2]);
            // The group block is 199 two-byte slots plus 4 bytes for length and physical address,
            // 402 in all, so it takes 40 full 10-byte frames and a 41st for the last 2 bytes.
            int LocalCount = ChannelsCount * 2 + 4;
            int SendCount = LocalCount / 10;
            int LeftCount = 0;
            if (LocalCount % 10 != 0)
            {
                SendCount++;
                LeftCount = SendCount % 10;
            }

            // CSV文件中的右边部分，地址对象转换
            byte[] tmpBuf = null;
            int LocalCount1 = 0;
            // Group_WriteContent holds each distinct group once, in first-seen order, and
            // knxUnitTmpList holds one entry per object-and-group pair. For example, object ID 1
            // with 1/0/1 and 1/0/2 and object ID 2 with 1/0/1 give groups [1/0/1, 1/0/2] and
            // entries (object 0, address 1), (0, 2) and (1, 1).
            List<String> Group_WriteContent = new List<string>();
            List<KNXUnitTmp> knxUnitTmpList = new List<KNXUnitTmp>();
            for (int i = 0; i < MusicModuleTmp.myKNXInfoList.Count; i++)
            {
                for (int j = 0; j < MusicModuleTmp.myKNXInfoList[i].GroupList.Count; j++)
                {
                    //获取不重复的组合地址，存入地址列表，并且获取对应的序列号
                    if (!Group_WriteContent.Contains(MusicModuleTmp.myKNXInfoList[i].GroupList[j]))
                    {
                        Group_WriteContent.Add(MusicModuleTmp.myKNXInfoList[i].GroupList[j]);
                    }
                    KNXUnitTmp knxUnitTmp = new KNXUnitTmp();
                    knxUnitTmp.ObjectID = MusicModuleTmp.myKNXInfoList[i].ID - 1;
                    // AddressID is the 1-based position in Group_WriteContent, which matches
                    // ReadKNXInfo subtracting 1 and leaves 0 to mean an empty slot.
                    knxUnitTmp.AddressID = Group_WriteContent.IndexOf(MusicModuleTmp.myKNXInfoList[i].GroupList[j]) + 1;
                    knxUnitTmpList.Add(knxUnitTmp);
                }
            }
            //保存AD
            LocalCount1 = 0;
            // LocalCount1 counts slots rather than groups: it advances for every slot even after
            // the groups run out, so each frame lines up with memory address i * 10 and leftover
            // slots stay zero.
            for (int i = 0; i < SendCount; i++)
            {
                if (i == 0)
                {
                    tmpBuf = new byte[13];
                    tmpBuf[0] = 00;
                    tmpBuf[1] = 00;
                    tmpBuf[2] = 10;
                    // Frame 0 writes 10 bytes at address 0: the block length 402, then the packed
                    // physical address as (first << 4) + second followed by the third part, e.g.
                    // "1.1.5" gives 0x11, 0x05, then three groups.
                    tmpBuf[3] = Convert.ToByte(LocalCount / 256);
                    tmpBuf[4] = Convert.ToByte(LocalCount % 256);
                    tmpBuf[5] = Convert.ToByte((tmpInt0 << 4) + tmpInt1);
                    tmpBuf[6] = tmpInt2;
                    for (int j = 0; j < 3; j++)
                    {
                        if (LocalCount1 < Group_WriteContent.Count)
                        {
                            String TmpString = Group_WriteContent[LocalCount1];
                            byte SubnetTmp, DeviceTmp, ChannelTmp;
                            SubnetTmp = Convert.ToByte(TmpString.Split('/')[0]);
                            DeviceTmp = Convert.ToByte(TmpString.Split('/')[1]);
                            ChannelTmp = Convert.ToByte(TmpString.Split('/')[2]);
                            // Packs a group as (first << 3) + second followed by the third part,
                            // the reverse of ReadKNXInfo's decoding. Convert.ToByte throws
                            // OverflowException when the sum passes 255, e.g. with a first part of
                            // 32.
                            tmpBuf[7 + j * 2] = Convert.ToByte((SubnetTmp << 3) + DeviceTmp);
                            tmpBuf[8 + j * 2] = ChannelTmp;
                        }
                        LocalCount1++;
                    }
                }
                else if (LeftCount != 0 && i == SendCount - 1)
                {
                    // The final short frame carries LeftCount / 2 groups at address i * 10, with a
                    // data length of twice that count.
                    int tmpInt22 = LeftCount / 2;
                    if (tmpInt22 == 1)
                    {
                        tmpBuf = new byte[5];
                        tmpBuf[0] = Convert.ToByte(i * 10 / 256);
                        tmpBuf[1] = Convert.ToByte(i * 10 % 256);
                        tmpBuf[2] = 2;
                        if (LocalCount1 < Group_WriteContent.Count)
                        {
                            string TmpString = Group_WriteContent[LocalCount1];
                            byte SubnetTmp, DeviceTmp, ChannelTmp;
                            SubnetTmp = Convert.ToByte(TmpString.Split('/')[0]);
                            DeviceTmp = Convert.ToByte(TmpString.Split('/')[1]);
                            ChannelTmp = Convert.ToByte(TmpString.Split('/')[2]);
                            tmpBuf[3] = Convert.ToByte((SubnetTmp << 3) + DeviceTmp);
                            tmpBuf[4] = ChannelTmp;
                        }
                        LocalCount1++;
                    }
                    else
                    {
                        tmpBuf = new byte[tmpInt22 * 2 + 3];
                        tmpBuf[0] = Convert.ToByte(i * 10 / 256);
                        tmpBuf[1] = Convert.ToByte(i * 10 % 256);
                        tmpBuf[2] = Convert.ToByte(tmpInt22 * 2);
                        for (int j = 0; j < tmpInt22; j++)
                        {
                            if (LocalCount1 < Group_WriteContent.Count)
                            {
                                String TmpString = Group_WriteContent[LocalCount1];
                                byte SubnetTmp, DeviceTmp, ChannelTmp;
                                SubnetTmp = Convert.ToByte(TmpString.Split('/')[0]);
                                DeviceTmp = Convert.ToByte(TmpString.Split('/')[1]);
                                ChannelTmp = Convert.ToByte(TmpString.Split('/')[2]);
                                tmpBuf[3 + j * 2] = Convert.ToByte((SubnetTmp << 3) + DeviceTmp);
                                tmpBuf[4 + j * 2] = ChannelTmp;
                            }
                            LocalCount1++;
                        }
                    }
                }
                else
                {
                    // Middle frames write 10 bytes, five groups, at address i * 10, e.g. i = 1
                    // covers bytes 10–19 and group slots 3–7.
                    tmpBuf = new byte[13];
                    tmpBuf[0] = Convert.ToByte(i * 10 / 256);
                    tmpBuf[1] = Convert.ToByte(i * 10 % 256);
                    tmpBuf[2] = 10;
                    for (int j = 0; j < 5; j++)
                    {
                        if (LocalCount1 < Group_WriteContent.Count)
                        {
                            String TmpString = Group_WriteContent[LocalCount1];
                            byte SubnetTmp, DeviceTmp, ChannelTmp;
                            SubnetTmp = Convert.ToByte(TmpString.Split('/')[0]);
                            DeviceTmp = Convert.ToByte(TmpString.Split('/')[1]);
                            ChannelTmp = Convert.ToByte(TmpString.Split('/')[2]);
                            tmpBuf[3 + j * 2] = Convert.ToByte((SubnetTmp << 3) + DeviceTmp);
                            tmpBuf[4 + j * 2] = ChannelTmp;
                        }
                        LocalCount1++;
                    }
                }
                // Each frame is sent and followed by a pause of 20 before the next. A failed send
                // ends the save, and the frames already sent stay written on the device.
                if (HDLUDP.AddBufToSndList(ref tmpBuf, 0x4000, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
                // Progress runs from 22 toward 32 across the group frames.
                OnProcess(22 + i * 10 / SendCount);
            }
            OnProcess(32);
            // 先保存模拟通道对象，再保存模拟地址对象
            LocalCount1 = 0;
            // LocalCount2 holds the start address of the next block, so the association block
            // begins right after the 402-byte group block. That block is 200 entries of 4 bytes
            // plus 2 length bytes, 802 in all.
            int LocalCount2 = LocalCount;
            LocalCount = coeffCount * 4 + 2;
            LeftCount = 0;
            // (802 - 10) / 8 is 99, plus frame 0 gives 100; 792 % 8 is 0, so LeftCount stays 0 and
            // the short-frame branch is not taken.
            SendCount = (LocalCount - 10) / 8;
            SendCount++;
            if ((LocalCount - 10) % 8 != 0)
            {
                SendCount++;
                LeftCount = LocalCount % 10;
            }
            for (int i = 0; i < SendCount; i++)
            {
                if (i == 0)
                {
                    // Frame 0 writes at address 402: two bytes of block length 802, then two
                    // entries, each a big-endian AddressID followed by a big-endian ObjectID, in
                    // the layout ReadKNXInfo parses.
                    tmpBuf = new byte[13];
                    tmpBuf[0] = Convert.ToByte(LocalCount2 / 256);
                    tmpBuf[1] = Convert.ToByte(LocalCount2 % 256);
                    tmpBuf[2] = 10;
                    tmpBuf[3] = Convert.ToByte(LocalCount / 256);
                    tmpBuf[4] = Convert.ToByte(LocalCount % 256);
                    for (int j = 0; j < 2; j++)
                    {
                        if (LocalCount1 < knxUnitTmpList.Count)
                        {
                            tmpBuf[5 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID / 256);
                            tmpBuf[6 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID % 256);
                            tmpBuf[7 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID / 256);
                            tmpBuf[8 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID % 256);
                        }
                        LocalCount1++;
                    }
                }
                else if (LeftCount != 0 && i == SendCount - 1)
                {
                    int tmpInt22 = LeftCount / 4;
                    if (tmpInt22 == 1)
                    {
                        tmpBuf = new byte[7];
                        tmpBuf[0] = Convert.ToByte((LocalCount2 + i * 8) / 256);
                        tmpBuf[1] = Convert.ToByte((LocalCount2 + i * 8) % 256);
                        tmpBuf[2] = 4;
                        if (LocalCount1 < knxUnitTmpList.Count)
                        {
                            tmpBuf[3] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID / 256);
                            tmpBuf[4] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID % 256);
                            tmpBuf[5] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID / 256);
                            tmpBuf[6] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID % 256);
                        }
                        LocalCount1++;
                    }
                    else
                    {
                        tmpBuf = new byte[tmpInt22 * 4 + 3];
                        tmpBuf[0] = Convert.ToByte((LocalCount2 + i * 8) / 256);
                        tmpBuf[1] = Convert.ToByte((LocalCount2 + i * 8) % 256);
                        tmpBuf[2] = Convert.ToByte(tmpInt22 * 4);
                        for (int j = 0; j < tmpInt22; j++)
                        {
                            if (LocalCount1 < knxUnitTmpList.Count)
                            {
                                tmpBuf[3 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID / 256);
                                tmpBuf[4 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID % 256);
                                tmpBuf[5 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID / 256);
                                tmpBuf[6 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID % 256);
                            }
                            LocalCount1++;
                        }
                    }
                }
                else
                {
                    // Frames i ≥ 1 write two entries at 402 + 8i + 2, e.g. i = 1 gives 412, right
                    // after frame 0's ten bytes. These 99 frames plus frame 0 hold 200 entries,
                    // and list entries beyond that are not sent.
                    tmpBuf = new byte[11];
                    tmpBuf[0] = Convert.ToByte((LocalCount2 + i * 8 + 2) / 256);
                    tmpBuf[1] = Convert.ToByte((LocalCount2 + i * 8 + 2) % 256);
                    tmpBuf[2] = 8;
                    for (int j = 0; j < 2; j++)
                    {
                        if (LocalCount1 < knxUnitTmpList.Count)
                        {
                            tmpBuf[3 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID / 256);
                            tmpBuf[4 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].AddressID % 256);
                            tmpBuf[5 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID / 256);
                            tmpBuf[6 + j * 4] = Convert.ToByte(knxUnitTmpList[LocalCount1].ObjectID % 256);
                        }
                        LocalCount1++;
                    }
                }
                if (HDLUDP.AddBufToSndList(ref tmpBuf, 0x4000, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
                // Progress runs from 32 toward 42 across the association frames.
                OnProcess(32 + i * 10 / SendCount);
            }
            OnProcess(42);
            // 保存本地变量
            LocalCount1 = 0;
            // The object-index block starts after the association block, at 402 + 802 = 1204. It
            // holds 98 indices of 2 bytes plus 2 length bytes, 198 in all.
            LocalCount2 += LocalCount;
            LocalCount = AddressCount * 2 + 2;
            LeftCount = 0;
            // 198 bytes give 19 full frames and a short one, so SendCount becomes 20 and LeftCount
            // 8, and the last frame carries 8 / 2 = 4 indices.
            SendCount = LocalCount / 10;
            if (LocalCount % 10 != 0)
            {
                SendCount++;
                LeftCount = LocalCount % 10;
            }
            for (int i = 0; i < SendCount; i++)
            {
                // Frame 0 at 1204 holds the length 198 and four indices. Frames 1–18 hold five
                // each at 1204 + 10i, and frame 19 at 1394 holds four, 98 slots in all. Each slot
                // is a KNXInfo's ID - 1 in list order, and slots past the end of the list stay
                // zero.
                if (i == 0)
                {
                    tmpBuf = new byte[13];
                    tmpBuf[0] = Convert.ToByte(LocalCount2 / 256);
                    tmpBuf[1] = Convert.ToByte(LocalCount2 % 256);
                    tmpBuf[2] = 10;
                    tmpBuf[3] = Convert.ToByte(LocalCount / 256);
                    tmpBuf[4] = Convert.ToByte(LocalCount % 256);
                    for (int j = 0; j < 4; j++)
                    {
                        if (LocalCount1 < MusicModuleTmp.myKNXInfoList.Count)
                        {
                            tmpBuf[5 + j * 2] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) / 256);
                            tmpBuf[6 + j * 2] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) % 256);
                        }
                        LocalCount1++;
                    }
                }
                else if (LeftCount != 0 && i == SendCount - 1)
                {
                    int tmpInt22 = LeftCount / 2;
                    if (tmpInt22 == 1)
                    {
                        tmpBuf = new byte[5];
                        tmpBuf[0] = Convert.ToByte((LocalCount2 + i * 10) / 256);
                        tmpBuf[1] = Convert.ToByte((LocalCount2 + i * 10) % 256);
                        tmpBuf[2] = 2;
                        if (LocalCount1 < MusicModuleTmp.myKNXInfoList.Count)
                        {
                            tmpBuf[3] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) / 256);
                            tmpBuf[4] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) % 256);
                        }
                        LocalCount1++;
                    }
                    else
                    {
                        tmpBuf = new byte[tmpInt22 * 2 + 3];
                        tmpBuf[0] = Convert.ToByte((LocalCount2 + i * 10) / 256);
                        tmpBuf[1] = Convert.ToByte((LocalCount2 + i * 10) % 256);
                        tmpBuf[2] = Convert.ToByte(tmpInt22 * 2);
                        for (int j = 0; j < tmpInt22; j++)
                        {
                            if (LocalCount1 < MusicModuleTmp.myKNXInfoList.Count)
                            {
                                tmpBuf[3 + j * 2] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) / 256);
                                tmpBuf[4 + j * 2] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) % 256);
                            }
                            LocalCount1++;
                        }
                    }
                }
                else
                {
                    tmpBuf = new byte[13];
                    tmpBuf[0] = Convert.ToByte((LocalCount2 + i * 10) / 256);
                    tmpBuf[1] = Convert.ToByte((LocalCount2 + i * 10) % 256);
                    tmpBuf[2] = 10;
                    for (int j = 0; j < 5; j++)
                    {
                        if (LocalCount1 < MusicModuleTmp.myKNXInfoList.Count)
                        {
                            tmpBuf[3 + j * 2] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) / 256);
                            tmpBuf[4 + j * 2] = Convert.ToByte((MusicModuleTmp.myKNXInfoList[LocalCount1].ID - 1) % 256);
                        }
                        LocalCount1++;
                    }
                }

                if (HDLUDP.AddBufToSndList(ref tmpBuf, 0x4000, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, tmpBuf[0], tmpBuf[1]))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
                OnProcess(42 + i * 10 / SendCount);
            }
            // The flag is cleared only after all three blocks were written; an earlier failure
            // returns false with the flag still set, so the next save writes the blocks again.
            MusicModuleTmp.isSaveKNXInfo = false;
            return true;
        }

        /// <summary>
        /// Reads every page, the same as calling ReadDeviceConfig with AllInfo.
        /// </summary>
        public void ReadMusicDefaulConfig()
        {
            ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
        }
        /// <summary>
        /// Returns the first module, creating and adding one when the collection is empty; adding
        /// it raises CollectionChanged, which hooks the new module's PropertyChanged.
        /// </summary>
        private MusicModule SetMusicModuleObject()
        {
            MusicModule MusicModuleTmp = null;
            if (myMusicModule.Count > 0)
            {
                MusicModuleTmp = myMusicModule[0];
            }
            else
            {
                MusicModuleTmp = new MusicModule(DeviceGuid, ProjectGuid);
                myMusicModule.Add(MusicModuleTmp);
            }
            return MusicModuleTmp;
        }

        /// <summary>
        /// Reads the pages selected by PageIndex: the common device settings come first and the
        /// remark and read-page step comes last. The steps run in a fixed order, and the first one
        /// that fails returns false and skips the rest. Progress values 1–17 belong to the basic
        /// settings and 21–42 to KNX.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (!ReadDeviceBasciCommonConfig(PageIndex)) return false;
            MusicModule MusicModuleTmp = SetMusicModuleObject();
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                PageIndex == DeviceBasic.DeviceReadPageDefine.MusicBasic)
            {
                if (!ReadNetworkInfo()) return false;
                OnProcess(1);
                // Types in AudioBoxD3DeviceType skip this whole set of feature reads. Types in
                // AudioBoxD3DeviceType5 get the separate Bluetooth and audio-in reads below,
                // whether or not this set ran.
                if (!AudioDeviceTypeList.AudioBoxD3DeviceType.Contains(DeviceType))
                {
                    if (!MusicModuleTmp.ReadSDEnable(this)) return false;
                    OnProcess(2);
                    if (!MusicModuleTmp.ReadFTPEnable(this)) return false;
                    OnProcess(3);
                    if (!MusicModuleTmp.ReadFMEnable(this)) return false;
                    OnProcess(4);
                    if (!MusicModuleTmp.ReadAudioInEnable(this)) return false;
                    OnProcess(5);
                    // DIN-rail types skip the SPDIF, Bluetooth, touch, buzzer and dry-contact
                    // reads.
                    if (!AudioDeviceTypeList.DinRailAudioDeviceType.Contains(DeviceType))
                    {
                        if (!MusicModuleTmp.ReadSPDIFEnable(this)) return false;
                        OnProcess(6);
                        if (!MusicModuleTmp.ReadBlueToothEnable(this)) return false;
                        OnProcess(7);
                        if (!MusicModuleTmp.ReadTouchEnable(this)) return false;
                        OnProcess(8);
                        if (!MusicModuleTmp.ReadBuzzEnable(this)) return false;
                        OnProcess(9);
                        if (!MusicModuleTmp.ReadDryContactOutputEnable(this)) return false;
                        OnProcess(10);
                    }
                    if (!MusicModuleTmp.ReadPAGroupInfo(this)) return false;
                    OnProcess(11);
                    // PA master info is read only for types in the 906 and 910 special lists.
                    if (AudioDeviceTypeList.AudioBoxDeviceTypeSpecial906.Contains(DeviceType) ||
                        AudioDeviceTypeList.AudioBoxDeviceTypeSpecial910.Contains(DeviceType))
                    {
                        if (!MusicModuleTmp.ReadPAMasterInfo(this)) return false;
                        OnProcess(12);
                    }
                    if (!MusicModuleTmp.ReadFTPInfo(this)) return false;
                    OnProcess(13);
                    if (!MusicModuleTmp.ReadFTPFilePathInfo(this)) return false;
                    OnProcess(14);
                    if (!MusicModuleTmp.ReadFMListInfo(this)) return false;
                    OnProcess(15);
                }
                if (AudioDeviceTypeList.AudioBoxD3DeviceType5.Contains(DeviceType))
                {
                    if (!MusicModuleTmp.ReadBlueToothEnable(this)) return false;
                    OnProcess(16);
                    if (!MusicModuleTmp.ReadAudioInEnable(this)) return false;
                    OnProcess(17);
                }
            }
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                PageIndex == DeviceBasic.DeviceReadPageDefine.MusicKNX)
            {
                if (AudioDeviceTypeList.HasKNXSettingDeviceType.Contains(DeviceType))
                {
                    // The object template is loaded from the database on first use, because
                    // ReadKNXInfo builds the module's object list from it.
                    if (CsConst.myMusicKNXInfo.Count == 0)
                        MusicModule.KNXInfo.LoadListFromDatabase();
                    OnProcess(21);
                    if (!ReadKNXInfo(MusicModuleTmp)) return false;
                    OnProcess(42);
                }
            }
            // Runs for every page selection, and progress then ends at 100.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, true)) return false;
            OnProcess(100);
            return true;
        }
        /// <summary>
        /// Writes settings back, starting with the base save. Then, for every module, each feature
        /// is written when PageIndex is AllInfo or that feature's own isSave flag is set, so a save
        /// with another PageIndex sends only the flagged features. The FM list save receives
        /// PageIndex and decides for itself. Network info is written after the modules, and
        /// isDeviceInfoChanged is cleared only if every step succeeded.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(1);
            // Every module is saved, although reads fill only the first one; the progress values
            // repeat for each module.
            for (int i = 0; i < myMusicModule.Count; i++)
            {
                MusicModule MusicModuleTmp = myMusicModule[i];
                if (!AudioDeviceTypeList.AudioBoxD3DeviceType.Contains(DeviceType))
                {
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.isSaveSDCardEnable)
                        if (!MusicModuleTmp.SaveSDEnable(this)) return false;
                    OnProcess(2);
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.isSaveFTPEnable)
                        if (!MusicModuleTmp.SaveFTPEnable(this)) return false;
                    OnProcess(3);
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.isSaveFMEnable)
                        if (!MusicModuleTmp.SaveFMEnable(this)) return false;
                    OnProcess(4);
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.isSaveAudioInEnable)
                        if (!MusicModuleTmp.SaveAudioInEnable(this)) return false;
                    OnProcess(5);
                    if (!AudioDeviceTypeList.DinRailAudioDeviceType.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                            MusicModuleTmp.isSaveSPDIFEnable)
                            if (!MusicModuleTmp.SaveSPDIFEnable(this)) return false;
                        OnProcess(6);
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                            MusicModuleTmp.isSaveBlueToothEnable)
                            if (!MusicModuleTmp.SaveBlueToothEnable(this)) return false;
                        OnProcess(7);
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                            MusicModuleTmp.isSaveTouchEnable)
                            if (!MusicModuleTmp.SaveTouchEnable(this)) return false;
                        OnProcess(8);
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                            MusicModuleTmp.isSaveBuzzEnable)
                            if (!MusicModuleTmp.SaveBuzzEnable(this)) return false;
                        OnProcess(9);
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                            MusicModuleTmp.isSaveDryContactOutputEnable)
                            if (!MusicModuleTmp.SaveDryContactOutputEnable(this)) return false;
                        OnProcess(10);
                    }
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.myPAInfo.isSavePAGroupInfo)
                        if (!MusicModuleTmp.SavePAGroupInfo(this)) return false;
                    OnProcess(11);
                    if (AudioDeviceTypeList.AudioBoxDeviceTypeSpecial906.Contains(DeviceType) ||
                        AudioDeviceTypeList.AudioBoxDeviceTypeSpecial910.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                            MusicModuleTmp.myPAInfo.isSavePAMasterInfo)
                            if (!MusicModuleTmp.SavePAMasterInfo(this)) return false;
                        OnProcess(12);
                    }
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.myFTPInfo.isSaveFTPInfo)
                        if (!MusicModuleTmp.SaveFTPInfo(this)) return false;
                    OnProcess(13);
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.myFTPInfo.isSaveFilePathInfo)
                        if (!MusicModuleTmp.SaveFTPFilePathInfo(this)) return false;
                    OnProcess(14);
                    if (!MusicModuleTmp.SaveFMListInfo(this, PageIndex)) return false;
                    OnProcess(15);
                }
                if (AudioDeviceTypeList.AudioBoxD3DeviceType5.Contains(DeviceType))
                {
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.isSaveBlueToothEnable)
                        if (!MusicModuleTmp.SaveBlueToothEnable(this)) return false;
                    OnProcess(16);
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                        MusicModuleTmp.isSaveAudioInEnable)
                        if (!MusicModuleTmp.SaveAudioInEnable(this)) return false;
                    OnProcess(17);
                }
                // AllInfo does not force this step: ReadKNXInfo clears isSaveKNXInfo, so the KNX
                // blocks are written only after the flag is set again.
                if (AudioDeviceTypeList.HasKNXSettingDeviceType.Contains(DeviceType))
                {
                    if (MusicModuleTmp.isSaveKNXInfo)
                    {
                        if (!SaveKNXInfo(MusicModuleTmp)) return false;
                    }
                }
            }
            // Network settings are written after all modules when PageIndex is AllInfo or
            // isSaveNetworkInfo is set.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                isSaveNetworkInfo)
            {
                if (!SaveNetworkInfo(PageIndex)) return false;
            }
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }
        /// <summary>
        /// One association to write: AddressID is a 1-based index into the distinct group list and
        /// ObjectID a 0-based object index.
        /// </summary>
        [Serializable]
        private class KNXUnitTmp
        {
            public int AddressID { get; set; }
            public int ObjectID { get; set; }
        }
    }
}
