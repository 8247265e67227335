/*
 * Models the Zigbee door lock function of a device and exchanges its data with the device through
 * HDLUDP request and reply frames. Reads depend on a set order: ReadValidUser marks which users
 * exist, ReadUserInfoList then fetches remarks only for those, and ReadControlTargets and
 * SaveControlTargets skip users marked invalid. Users, targets and history records sit in three
 * observable collections. Collection events subscribe to added users and targets so their edits
 * reach listeners through NotifyPropertyChanged. Save methods send entries whose dirty flag is
 * set, or all of them when the page is AllInfo, and every read or save returns false at the first
 * failed exchange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization.Json;

namespace DeviceCommon
{
    /// <summary>
    /// User slots are keyed by UserType 1..3 and UserID. Types 1 and 2 use IDs 0..99 and type 3
    /// uses 0..55, and every user loop in this class walks these same ranges.
    /// </summary>
    public class AlteVoZigbeeDoorLock : FunctionBasic
    {
        /// <summary>
        /// Json.NET serializes this private field because of the attribute, so the mask string is
        /// written with the object; ZigbeeDoorLockJsonMask exposes it read-only.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private string _ZigbeeDoorLockJsonMask = "ZigbeeDoorLock";
        /// <summary>
        /// 用户信息链表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<UserInfo> myUserInfoList = new System.Collections.ObjectModel.ObservableCollection<UserInfo>();
        /// <summary>
        /// 控制目标链表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ControlTargets> myControlTargets = new System.Collections.ObjectModel.ObservableCollection<ControlTargets>();
        /// <summary>
        /// 历史信息列表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<HistoryInfo> myHistoryInfo = new System.Collections.ObjectModel.ObservableCollection<HistoryInfo>();
        public List<byte> ReadedAlaramTargetType = new List<byte>();
        /// <summary>
        /// The parameterless constructor leaves Type unset but still wires the collection events,
        /// so items added later are observed.
        /// </summary>
        public AlteVoZigbeeDoorLock()
        {
            SetBindEvent();
        }

        public AlteVoZigbeeDoorLock(Guid guid,Guid project):base(guid,project)
        {
            Type = CommonEnum.FunctionList.ZigbeeDoorLock;
            SetBindEvent();
        }

        /// <summary>
        /// Only the user and target lists are observed; myHistoryInfo raises nothing through this
        /// object.
        /// </summary>
        private void SetBindEvent()
        {
            myUserInfoList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyUserInfoList_CollectionChanged);
            myControlTargets.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyControlTargets_CollectionChanged);
        }

        /// <summary>
        /// On Add, subscribes to each new target's PropertyChanged and raises a per-item change.
        /// Every action, including remove and reset, then raises a change on this object with an
        /// empty property name.
        /// </summary>
        private void MyControlTargets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object value in e.NewItems)
                {
                    if (value is ControlTargets)
                    {
                        (value as ControlTargets).PropertyChanged += new PropertyChangedEventHandler(MyControlTargets_PropertyChanged);
                        NotifyPropertyChanged(value, "myControlTargets");
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        
        private void MyControlTargets_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myControlTargets");
        }

        /// <summary>
        /// Unlike the target handler, added users raise no per-item change here; only the final
        /// change on this object is raised.
        /// </summary>
        private void MyUserInfoList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach(object value in e.NewItems)
                {
                    if(value is UserInfo)
                    {
                        (value as UserInfo).PropertyChanged += new PropertyChangedEventHandler(MyUserInfoList_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Fires only when a user's Remark is set, because UserInfo raises PropertyChanged from no
        /// other property.
        /// </summary>
        private void MyUserInfoList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myUserInfoList");
        }

        public string ZigbeeDoorLockJsonMask
        {
            get
            {
                return _ZigbeeDoorLockJsonMask;
            }
        }

        /// <summary>
        /// DefaultValueAttribute does not initialize an auto-property, so this starts at 0;
        /// ReadControlTargets turns 0 into 1 before using it.
        /// </summary>
        [DefaultValue(1)]
        public byte bytUserReadTargetType
        {
            get;
            set;
        }
        /// <summary>
        /// Used only outside AllInfo, where it picks the single user whose targets are read. An ID
        /// above the type's maximum (99, or 55 for type 3) matches nothing, so nothing is read.
        /// </summary>
        public byte bytUserReadTargetUserID
        {
            get;
            set;
        }

        /// <summary>
        /// Picks the one alarm group 1..6 that ReadControlTargets with bytType 2 reads outside
        /// AllInfo; 0 is turned into 1 there.
        /// </summary>
        [DefaultValue(1)]
        public byte bytAlarmTargetType
        {
            get;
            set;
        }
        #region 操作和读取函数
        /// <summary>
        /// 读取用户信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadUserInfoList(DeviceBasic device)
        {
            //首先在读用户备注之前，确定有哪些用户有效
            if (!ReadValidUser(device))
                return false;

            // Walks every slot with the same ID ranges that ReadValidUser marks.
            for (byte bytUserType = 1; bytUserType <= 3; bytUserType++)
            {
                byte[] bufsend = { bytUserType };
                byte bytMaxUserID = 99;
                if (bytUserType == 3)
                    bytMaxUserID = 55;
                for (byte bytUserID = 0; bytUserID <= bytMaxUserID; bytUserID++)
                {
                    UserInfo temp = new UserInfo();
                    // Creates a slot that is missing, so the list keeps one entry per type and ID;
                    // ReadValidUser has normally created them already.
                    if (myUserInfoList.Where(p=>p.UserType == bytUserType && p.UserID == bytUserID).Count() <= 0)
                    {
                        temp.UserType = bytUserType;
                        temp.UserID = bytUserID;

                        myUserInfoList.Add(temp);
                    }
                    else
                        temp = myUserInfoList.Where(p => p.UserType == bytUserType && p.UserID == bytUserID).FirstOrDefault();

                    //只读取有效用户的备注
                    if (temp.isValidUser)
                    {
                        // Request 0x1F4E carries the zero-based loop, the user type and the user
                        // ID; LoopID 1 is sent as 0.
                        bufsend = new byte[3];
                        
                        bufsend[0] = (byte)(LoopID - 1);
                        bufsend[1] = Convert.ToByte(bytUserType);
                        bufsend[2] = Convert.ToByte(bytUserID);

                        // On success the ref buffer holds the reply, and its bytes 28..47 are the
                        // 20-byte remark.
                        if (HDLUDP.AddBufToSndList(ref bufsend, 0x1F4E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                            , device.DeviceIP, device, true, bufsend[0], bufsend[1], bufsend[2]))
                        {
                            // A freshly read remark has no pending upload, so the dirty flag is
                            // cleared.
                            temp.isSaveRemark = false;
                            int intByteNums = 0;
                            byte[] result = new byte[20];
                            for (intByteNums = 0; intByteNums < 20; intByteNums++)
                            {
                                result[intByteNums] = bufsend[28 + intByteNums];
                            }
                            temp.Remark = CommonFunction.Byte2String(result);
                        }
                        else
                            return false;
                    }
                    
                }

                // Progress reaches 21, 22 and 23 as each user type finishes.
                device.OnProcess(20 + bytUserType);
            }
            
            return true;
        }

        /// <summary>
        /// 保存用户信息
        /// </summary>
        /// <param name="device"></param>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public bool SaveUserInfoList(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Only users marked valid are written. On AllInfo every one of them is sent; otherwise
            // only those with isSaveRemark set.
            for (int i = 0; i < myUserInfoList.Count; i++)
            {
                UserInfo temp = myUserInfoList[i];
                if (temp.isValidUser)
                {
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || temp.isSaveRemark)
                    {
                        // Frame 0x1F50 is 3 header bytes followed by a fixed 20-byte remark field,
                        // whose unused bytes stay zero from array creation.
                        byte[] bufsend = new byte[23];
                        bufsend[0] = (byte)(LoopID - 1);
                        bufsend[1] = temp.UserType;
                        bufsend[2] = temp.UserID;

                        byte[] Name = CommonFunction.StringToByte(temp.Remark);
                        // Longer remarks are cut to 20 bytes, so a 25-byte encoding sends its
                        // first 20; shorter ones are zero-padded.
                        if (Name.Length > 20)
                        {
                            Array.Copy(Name, 0, bufsend, 3, 20);
                        }
                        else
                        {
                            Array.Copy(Name, 0, bufsend, 3, Name.Length);
                        }

                        if (HDLUDP.AddBufToSndList(ref bufsend, 0x1F50, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                            , device.DeviceIP, device))
                        {
                            temp.isSaveRemark = false;
                            // Pauses between writes. A failed send returns false at once and
                            // leaves the later users unsent and still flagged.
                            CommonFunction.TimeBetwnNext(20, device);
                        }
                        else
                            return false;
                    }
                }
            }
            

            return true;
        }

        /// <summary>
        /// 读取控制目标
        /// </summary>
        /// <param name="device"></param>
        /// <param name="bytType"></param>
        /// <returns></returns>
        public bool ReadControlTargets(DeviceBasic device, byte bytType, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // bytType 1 reads per-user targets and bytType 2 reads the alarm targets of groups
            // 1..6; any other value reads nothing and returns true.
            if (bytType == 1)
            {
                byte[] bufsend = null;

                if (bytUserReadTargetType == 0)
                    bytUserReadTargetType = 1;

                for (byte bytUserType = 1; bytUserType <= 3;bytUserType++)
                {
                    // Outside AllInfo only the type in bytUserReadTargetType and, further down,
                    // the ID in bytUserReadTargetUserID pass, so one user's slots are fetched.
                    if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && bytUserType != bytUserReadTargetType)
                        continue;

                    byte minUserID = 0;
                    byte maxUserID = 99;
                    if (bytUserType == 3)
                    {
                        minUserID = 0;
                        maxUserID = 55;
                    }

                    for (byte bytUserID = minUserID; bytUserID <= maxUserID; bytUserID++)
                    {
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && bytUserID != bytUserReadTargetUserID)
                            continue;

                        // Users known to be invalid are skipped; a slot that is absent from the
                        // list is still read.
                        if (myUserInfoList.Where(p => p.UserType == bytUserType && p.UserID == bytUserID).Count() > 0)
                        {
                            UserInfo temp = myUserInfoList.Where(p => p.UserType == bytUserType && p.UserID == bytUserID).FirstOrDefault();
                            if (!temp.isValidUser)
                                continue;
                        }

                        byte bytFailedTime = 0;
                        // Each user has 20 target slots, 0..19. Each slot is requested by frame
                        // 0x1f58 carrying the loop, kind, user type, user ID and slot index.
                        for (byte bytIndex = 0; bytIndex <= (19); bytIndex++)
                        {
                            
                            bufsend = new byte[5];
                            bufsend[0] = (byte)(LoopID - 1);
                            bufsend[1] = bytType;
                            bufsend[2] = bytUserType;
                            bufsend[3] = bytUserID;
                            bufsend[4] = bytIndex;

                            if (HDLUDP.AddBufToSndList(ref bufsend, 0x1f58, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                                , device.DeviceIP, device, true, bufsend[0], bufsend[1], bufsend[2], bufsend[3], bufsend[4]))
                            {
                                ControlTargets temp = new ControlTargets(PorjectGuid,FunctionGuid);
                                // Entries are matched on FunctionID (kind), ACIRID (user type),
                                // KeyID (user ID) and ID (slot) and reused, so repeated reads
                                // update them in place.
                                if (myControlTargets.Where(p => p.FunctionID == bytType && p.ACIRID == bytUserType && p.KeyID == bytUserID && p.ID == bytIndex).Count() > 0)
                                {
                                    temp = myControlTargets.Where(p => p.FunctionID == bytType && p.ACIRID == bytUserType && p.KeyID == bytUserID && p.ID == bytIndex).FirstOrDefault();
                                }
                                else
                                {
                                    temp.ID = bytIndex;
                                    temp.KeyID = bytUserID;
                                    temp.FunctionID = bytType;
                                    temp.ACIRID = bytUserType;
                                    myControlTargets.Add(temp);
                                }
                                // Reply bytes 30..36 hold the target type, subnet ID, device ID
                                // and four parameters.
                                temp.Type = bufsend[30];
                                temp.SetSubnetIDAndDeviceID(bufsend[31], bufsend[32]);
                                temp.Param1 = bufsend[33];
                                temp.Param2 = bufsend[34];
                                temp.Param3 = bufsend[35];
                                temp.Param4 = bufsend[36];
                                temp.isSaveTargets = false;
                                // Three invalid slots in a row end this user's scan, so the
                                // remaining slots are not requested; a valid slot resets the
                                // count.
                                if (!temp.isValidTarget)
                                    bytFailedTime++;
                                else
                                    bytFailedTime = 0;
                                CommonFunction.TimeBetwnNext(10, device);
                                if (bytFailedTime >= 3)
                                    break;
                            }
                            else
                                return false;
                        }

                        // Progress within a type is 30 + (type-1)*10 + 10*ID/max. For example,
                        // type 2, ID 50 and max 99 give 30 + 10 + 5 = 45.
                        device.OnProcess(30 + (bytUserType - (1)) * 10 + 10 * bytUserID / maxUserID);
                    }
                    // After each user type, progress lands on 40, 50 or 60.
                    device.OnProcess(30 + bytUserType * 10);
                }
            }
            else if (bytType == 2)
            {
                byte[] bufsend = null;

                if (bytAlarmTargetType == 0)
                    bytAlarmTargetType = 1;
                // Alarm groups 1..6 are read; outside AllInfo only the group in bytAlarmTargetType
                // is read.
                for (byte bytAcirID = 1; bytAcirID <= 4 + 2; bytAcirID++)
                {
                    if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && bytAcirID != bytAlarmTargetType)
                        continue;

                    byte bytFailedTime = 0;
                    for (byte bytIndex = 0; bytIndex <= (19); bytIndex++)
                    {
                        bufsend = new byte[5];
                        bufsend[0] = (byte)(LoopID - 1);
                        bufsend[1] = bytType;
                        bufsend[2] = bytAcirID;
                        // Byte 3 stays 0 in this branch, and alarm entries are matched without
                        // KeyID.
                        bufsend[4] = bytIndex;

                        if (HDLUDP.AddBufToSndList(ref bufsend, 0x1f58, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                            , device.DeviceIP, device, true, bufsend[0], bufsend[1], bufsend[2], bufsend[3], bufsend[4]))
                        {
                            ControlTargets temp = new ControlTargets(PorjectGuid, FunctionGuid);
                            if (myControlTargets.Where(p => p.FunctionID == bytType && p.ACIRID == bytAcirID && p.ID == bytIndex).Count() > 0)
                            {
                                temp = myControlTargets.Where(p => p.FunctionID == bytType && p.ACIRID == bytAcirID && p.ID == bytIndex).FirstOrDefault();
                            }
                            else
                            {
                                temp.ID = bytIndex;
                                temp.ACIRID = bytAcirID;
                                temp.FunctionID = bytType;
                                myControlTargets.Add(temp);
                            }
                            temp.Type = bufsend[30];
                            temp.SetSubnetIDAndDeviceID(bufsend[31], bufsend[32]);
                            temp.Param1 = bufsend[33];
                            temp.Param2 = bufsend[34];
                            temp.Param3 = bufsend[35];
                            temp.Param4 = bufsend[36];
                            temp.isSaveTargets = false;
                            if (!temp.isValidTarget)
                                bytFailedTime++;
                            else
                                bytFailedTime = 0;
                            CommonFunction.TimeBetwnNext(10, device);
                            if (bytFailedTime >= 3)
                                break;
                        }
                        else
                            return false;
                    }

                    // Progress moves through 61..66, one step per alarm group.
                    device.OnProcess(60 + bytAcirID);
                }
            }
            
            return true;
        }

        /// <summary>
        /// 保存控制目标
        /// </summary>
        /// <param name="device"></param>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public bool SaveControlTargets(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            for (int i = 0; i < myControlTargets.Count; i++)
            {
                ControlTargets temp = myControlTargets[i];

                // User targets whose owner is marked invalid are skipped. Alarm targets, and
                // targets of users missing from the list, are still considered.
                if(temp.FunctionID == 1)
                {
                    if(myUserInfoList.Where(p=>p.UserType == temp.ACIRID && p.UserID == temp.KeyID).Count() > 0)
                    {
                        UserInfo tempUser = myUserInfoList.Where(p => p.UserType == temp.ACIRID && p.UserID == temp.KeyID).FirstOrDefault();
                        if (!tempUser.isValidUser)
                            continue;
                    }
                }

                // Sends a target when it is dirty or the page is AllInfo. Frame 0x1f5a holds the
                // loop, kind, group or user type, user ID and slot, then the type, subnet, device
                // and four parameters.
                if (temp.isSaveTargets || PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo)
                {
                    byte[] bufsend = new byte[12];
                   
                    bufsend[0] = (byte)(LoopID - 1);
                    bufsend[1] = temp.FunctionID;
                    bufsend[2] = temp.ACIRID;
                    bufsend[3] = temp.KeyID;
                    bufsend[4] = (byte)(temp.ID);

                    bufsend[5] = temp.Type;
                    bufsend[6] = temp.SubnetID;
                    bufsend[7] = temp.DeviceID;
                    bufsend[8] = temp.Param1;
                    bufsend[9] = temp.Param2;
                    bufsend[10] = temp.Param3;
                    bufsend[11] = temp.Param4;

                    if (HDLUDP.AddBufToSndList(ref bufsend, 0x1f5a, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                        , device.DeviceIP, device, true, bufsend[0], bufsend[1], bufsend[2], bufsend[3], bufsend[4]))
                    {
                        temp.isSaveTargets = false;
                        // Pauses between writes. The first failed send returns false and leaves
                        // the later targets flagged.
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                        return false;
                }


            }
            return true;
        }

        /// <summary>
        /// 读取历史信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadHistoryInfo(DeviceBasic device)
        {
            // The list is emptied before reading, so a failure part-way leaves only the records
            // read so far.
            myHistoryInfo.Clear();
            // Reads 100 records, 0..99, through frame 0x1F4b carrying the loop and the record ID.
            for (byte bytHistoryID = 0; bytHistoryID <= 99; bytHistoryID++)
            {
                byte[] bufsend = new byte[2];
                
                bufsend[0] = (byte)(LoopID - 1);
                bufsend[1] = bytHistoryID;

                if (HDLUDP.AddBufToSndList(ref bufsend, 0x1F4b, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                    , device.DeviceIP, device, true, bufsend[0], bufsend[1]))
                {
                    HistoryInfo temp = new HistoryInfo();
                    temp.HistoryID = bytHistoryID;
                    // Reply byte 27 is the record type and 28 the user ID. Bytes 29..34 are the
                    // year minus 2000, then month, day, hour, minute and second.
                    temp.HistoryInfoType = bufsend[27];
                    temp.UserID = bufsend[28];

                    // Out-of-range date fields are replaced with valid ones so the DateTime
                    // constructor does not throw. A day past the end of its month is replaced too.
                    byte month = bufsend[30];
                    // The month is fixed first because DaysInMonth, used next, throws for a month
                    // outside 1..12.
                    if (month > 12 || month < 1)
                        month = 1;
                    byte day = bufsend[31];
                    // The year is the byte plus 2000, so it always falls in 2000..2255. For
                    // example, day 30 with month 2 of year 2023 becomes 1.
                    if (day > DateTime.DaysInMonth(bufsend[29] + 2000, month) || day < 1)
                        day = 1;
                    byte hour = bufsend[32];
                    if (hour > 23)
                        hour = 0;
                    byte minute = bufsend[33];
                    if (minute > 59)
                        minute = 0;
                    byte second = bufsend[34];
                    if(second > 59)
                        second = 0;

                    temp.HistoryTime = new DateTime(bufsend[29] + 2000, month, day, hour, minute, second);
                    myHistoryInfo.Add(temp);

                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;

                // Progress runs from 70 to 80: record 50 gives 70 + 500/99 = 75, and record 99
                // gives 70 + 990/99 = 80.
                device.OnProcess(70 + bytHistoryID*10/99);
            }
            
            return true;
        }

        /// <summary>
        /// 读取有效用户
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadValidUser(DeviceBasic device)
        {
            // Each user type costs one 0x33A0 request, whose reply carries a bitmask of that
            // type's valid IDs.
            for (byte bytUserType = 1; bytUserType <= 3; bytUserType++)
            {
                byte[] bufsend = new byte[2];
                bufsend[0] = (byte)(LoopID - 1);
                bufsend[1] = bytUserType;
                if (!HDLUDP.AddBufToSndList(ref bufsend, 0x33A0, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                    , device.DeviceIP, device, true, bufsend[0], bufsend[1]))
                    return false;

                byte bytMaxUserID = 99;
                if (bytUserType == 3)
                    bytMaxUserID = 55;

                // Missing slots are created so every ID in range receives its flag.
                for(byte bytUserID = 0;bytUserID <= bytMaxUserID;bytUserID++)
                {
                    if (myUserInfoList.Where(p => p.UserType == bytUserType && p.UserID == bytUserID).Count() <= 0)
                        myUserInfoList.Add(new UserInfo() { UserType = bytUserType, UserID = bytUserID });
                    if (myUserInfoList.Where(p => p.UserType == bytUserType && p.UserID == bytUserID).Count() > 0)
                    {
                        UserInfo temp = myUserInfoList.Where(p => p.UserType == bytUserType && p.UserID == bytUserID).FirstOrDefault();

                        // User ID n reads byte 28 + n/8, bit n%8, as numbered by
                        // CommonFunction.GetBit. For example, ID 10 is bit 2 of byte 29, and type
                        // 3's IDs 0..55 span bytes 28..34.
                        temp.isValidUser = (CommonFunction.GetBit(Convert.ToInt16(bufsend[28 + bytUserID / 8]), bytUserID % 8) == 1);
                    }
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            
            return true;
        }
        #endregion
        /// <summary>
        /// One lock user slot. Only Remark raises PropertyChanged, so edits to the other properties
        /// raise nothing on the owner.
        /// </summary>
        [Serializable]
        public class UserInfo : INotifyPropertyChanged
        {
            private string _Remark = "";
            public byte UserID
            {
                get;
                set;
            }
            public byte UserType
            {
                get;
                set;
            }
            public string Remark
            {
                get
                {
                    return _Remark;
                }
                set
                {
                    _Remark = value;
                    NotifyPropertyChanged("Remark");
                }
            }
            /// <summary>
            /// Marks a remark waiting for upload by SaveUserInfoList outside AllInfo. A read or a
            /// successful write clears it.
            /// </summary>
            public bool isSaveRemark
            {
                get;
                set;
            }
            /// <summary>
            /// Set from the device bitmask by ReadValidUser. Invalid slots are skipped by the
            /// remark reads and saves and by the target reads and saves.
            /// </summary>
            public bool isValidUser
            {
                get;
                set;
            }
            public event PropertyChangedEventHandler PropertyChanged; protected virtual void NotifyPropertyChanged(String propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /// <summary>
        /// One record decoded by ReadHistoryInfo, whose HistoryTime already has its out-of-range
        /// fields replaced.
        /// </summary>
        [Serializable]
        public class HistoryInfo
        {
            public byte HistoryID
            {
                get;
                set;
            }
            public byte UserID
            {
                get;
                set;
            }
            public byte HistoryInfoType
            {
                get;
                set;
            }
            public DateTime HistoryTime
            {
                get;
                set;
            }
        }
    }
}
