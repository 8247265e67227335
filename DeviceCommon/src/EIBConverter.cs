/*
 * Holds the configuration of a converter between EIB group addresses and Buspro targets, and moves
 * it to and from the device over HDLUDP. ReadDeviceConfig first gets the converter's own group
 * address. It then queries 254 table slots one by one and merges each reply into
 * EIBConverterObjLists by Num. SaveDeviceConfig writes the address and then sends every list entry
 * back. Both stop with false at the first send that fails, and whatever was already applied stays
 * in place. Entries added to the list are subscribed, so any field change is re-raised by the
 * converter as a "myEIBConverterObjList_Info" notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonUserControl;
using Newtonsoft.Json;
using Shared;

namespace DeviceCommon
{
    /// <summary>
    /// EIB转Buspro转换器的配置
    /// </summary>
    [Serializable]
    public class EIBConverter : DeviceBasic
    {
        /// <summary>
        /// Group address of the converter itself, as three parts separated by '/'. The save parses
        /// each part with Convert.ToByte, which accepts the spaces around '/' that the read writes,
        /// as in "1 / 2 / 3".
        /// </summary>
        public string Address;
        /// <summary>
        /// iStartIndex and iEndIndex are used only to scale read progress; with the defaults 1 and
        /// 254 the divisor is 254.
        /// </summary>
        public int iStartIndex = 1;
        public int iEndIndex = 254;
        /// <summary>
        /// Serialized despite being private because of JsonProperty, so the saved JSON carries a
        /// fixed "EIBConverter" marker, readable through EIBToBusproConverterJsonMark.
        /// </summary>
        [JsonProperty]
        private string _EIBToBusproConverterJsonMark = "EIBConverter";

        /// <summary>
        /// EIBConverter自身需要的列表值
        /// </summary>
        public ObservableCollection<EIBConverterObj> EIBConverterObjLists = new ObservableCollection<EIBConverterObj>();
        /// <summary>
        /// 转换的功能列表，json忽略此项
        /// </summary>
        [JsonIgnore]
        public List<FunctionBasic> ConvertedFunctions = new List<FunctionBasic>();

        /// <summary>
        /// EIBConverter
        /// </summary>
        public EIBConverter()
        {
            // Subscribing here covers every entry added after construction; the handler in turn
            // subscribes to each new entry.
            EIBConverterObjLists.CollectionChanged += EIBConverterObjLists_CollectionChanged;
        }

        private void EIBConverterObjLists_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add events subscribe items, but every change of any kind still raises a
            // notification with an empty property name and the converter as sender.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var pItem in e.NewItems)
                {
                    if (pItem is EIBConverterObj)
                    {
                        (pItem as EIBConverterObj).PropertyChanged += EIBConverter_PropertyChanged;
                    }
                }
            }

            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Every field change of an entry is reported under one fixed name with the entry as
        /// sender, so the name alone does not tell listeners which field changed.
        /// </summary>
        private void EIBConverter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, "myEIBConverterObjList_Info");
        }

        public string EIBToBusproConverterJsonMark { get => _EIBToBusproConverterJsonMark; }

        /// <summary>
        /// 保存转换器设备的配置
        /// </summary>
        /// <param name="PageIndex">DeviceReadPageDefine.AllInfo是全部</param>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The base save runs first; if it fails, none of the converter-specific frames are
            // sent.
            if (!base.SaveDeviceConfig(PageIndex))
                return false;

            // EIB To Buspro Converter Address Settings
            byte[] _Datas = null;
            OnProcess(1);
            _Datas = new byte[2];
            String[] strEIB = Address.Split('/').ToArray();
            // Main and middle parts share one byte as high and low nibble, so "1/2/3" becomes 0x12
            // and 0x03. Convert.ToByte throws OverflowException when the shifted value exceeds
            // 255, for example with a main part of 16.
            _Datas[0] = Convert.ToByte(Convert.ToByte(strEIB[0]) << 4 | Convert.ToByte(strEIB[1]));
            _Datas[1] = Convert.ToByte(strEIB[2]);

            // Command 62039 carries the two address bytes, and a 10 ms pause follows before the
            // next frame.
            if (HDLUDP.AddBufToSndList(ref _Datas, 62039, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;

            OnProcess(2);
            if (EIBConverterObjLists != null && EIBConverterObjLists.Count != 0)
            {
                // Frame layout: slot index, two group-address bytes, Type, target subnet, target
                // device, ControlType, then Param1 to Param4.
                _Datas = new byte[11];
                foreach (EIBConverterObj _eibObj in EIBConverterObjLists)
                {
                    // Num is one-based while the device slot index is zero-based: Num 1 goes out
                    // as slot 0, matching the read, which sets Num to slot + 1.
                    _Datas[0] = (byte)(_eibObj.Num - 1);
                    if (_eibObj.GroupAddress.Contains('/'))
                        strEIB = _eibObj.GroupAddress.Split('/').ToArray();
                    else
                    {
                        // Without '/', GroupAddress is read as fixed-width digits 2+2+3, so
                        // "0102003" gives 1, 2 and 3. The pieces go into the array left by the
                        // address split, which has at least three elements because index 2 was
                        // used there; strings shorter than seven characters make Substring throw.
                        strEIB[0] = _eibObj.GroupAddress.Substring(0, 2);
                        strEIB[1] = _eibObj.GroupAddress.Substring(2, 2);
                        strEIB[2] = _eibObj.GroupAddress.Substring(4, 3);
                    }

                    // Here the main group takes bits 7–3 and the middle bits 2–0, unlike the
                    // nibble split of the converter address: "19/3/7" gives 19 << 3 | 3 = 155 and
                    // 7. Main 0–31 and middle 0–7 fit exactly; a main part of 32 or more exceeds
                    // 255, so Convert.ToByte throws.
                    _Datas[1] = Convert.ToByte(Convert.ToByte(strEIB[0]) << 3 | Convert.ToByte(strEIB[1]));
                    _Datas[2] = Convert.ToByte(strEIB[2]);
                    _Datas[3] = _eibObj.Type;
                    _Datas[4] = Convert.ToByte(_eibObj.SubnetID);
                    _Datas[5] = Convert.ToByte(_eibObj.DeviceID);
                    _Datas[6] = _eibObj.ControlType;
                    _Datas[7] = _eibObj.Param1;
                    _Datas[8] = _eibObj.Param2;
                    _Datas[9] = _eibObj.Param3;
                    _Datas[10] = _eibObj.Param4;

                    // Command 49282 writes one slot, with the slot index repeated in the trailing
                    // arguments; each slot is followed by a 20 ms pause.
                    if (HDLUDP.AddBufToSndList(ref _Datas, 49282, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _Datas[0]))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;

                    // Progress runs from 3 towards 93 by Num: with 9 entries, Num 5 reports 3 +
                    // 450 / 10 = 48.
                    OnProcess(3 + (90 * _eibObj.Num / (EIBConverterObjLists.Count + 1)));
                }
            }

            OnProcess(100);
            return true;
        }

        /// <summary>
        /// Runs a full read and discards its bool result.
        /// </summary>
        public void ReadEIBToBusproConverterDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Common device info is read first; if that fails, nothing converter-specific is
            // requested.
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;

            byte[] _Datas = null;
            OnProcess(1);
            // The request has no payload. The call replaces _Datas with the reply, whose bytes 25
            // and 26 hold the converter address.
            if (HDLUDP.AddBufToSndList(ref _Datas, 62037, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Decodes byte 25 as high and low nibble, the inverse of the save packing: 0x12
                // and 0x03 give "1 / 2 / 3", spaces included, which the save parser accepts.
                Address = ((_Datas[25] >> 4) & 0x0F).ToString() + " / " + (_Datas[25] & 0x0F).ToString() + " / " + _Datas[26].ToString();
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;

            OnProcess(2);

            // Queries all 254 slots, 0 through 253, however many entries the list already has; any
            // failed query ends the read with false.
            for (byte _byte = 0; _byte < 254; _byte++)
            {
                _Datas = new byte[1];
                EIBConverterObj _eibObj = new EIBConverterObj();
                _Datas[0] = _byte;
                if (HDLUDP.AddBufToSndList(ref _Datas, 49280, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, _Datas[0]))
                {
                    if (_Datas != null)
                    {
                        // Main group is bits 7–3 and middle is bits 2–0.
                        // Example: 0x9B = 10011011 gives main 10011 = 19 and middle 011 = 3.
                        string strTemp = CommonFunction.AddLeftZero(Convert.ToString(_Datas[26], 2), 8);
                        string str1 = strTemp.Substring(0, 5);
                        string str2 = strTemp.Substring(5, 3);
                        // The slot index becomes the one-based Num, so slot 0 is entry 1.
                        _eibObj.Num = Convert.ToByte(_byte + 1);
                        // Rebuilt as "main/middle/sub" without spaces, so 0x9B followed by 7 gives
                        // "19/3/7".
                        _eibObj.GroupAddress = Convert.ToInt32(str1, 2) + "/" + Convert.ToInt32(str2, 2) + "/" + _Datas[27];
                        _eibObj.Type = _Datas[28];
                        _eibObj.SubnetID = _Datas[29];
                        _eibObj.DeviceID = _Datas[30];
                        _eibObj.ControlType = _Datas[31];
                        _eibObj.Param1 = _Datas[32];
                        _eibObj.Param2 = _Datas[33];
                        _eibObj.Param3 = _Datas[34];
                        _eibObj.Param4 = _Datas[35];
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                    // Merging by Num keeps existing entry objects, and so their subscriptions,
                    // intact; each assignment below raises its own change notification. New slots
                    // are appended instead, which subscribes them through the collection handler.
                    if (EIBConverterObjLists.Where(p => p.Num == _eibObj.Num).FirstOrDefault() != null)
                    {
                        EIBConverterObj _myEIB = EIBConverterObjLists.Where(p => p.Num == _eibObj.Num).First();
                        _myEIB.GroupAddress = _eibObj.GroupAddress;
                        _myEIB.Type = _eibObj.Type;
                        _myEIB.SubnetID = _eibObj.SubnetID;
                        _myEIB.DeviceID = _eibObj.DeviceID;
                        _myEIB.ControlType = _eibObj.ControlType;
                        _myEIB.Param1 = _eibObj.Param1;
                        _myEIB.Param2 = _eibObj.Param2;
                        _myEIB.Param3 = _eibObj.Param3;
                        _myEIB.Param4 = _eibObj.Param4;
                    }
                    else
                    {
                        EIBConverterObjLists.Add(_eibObj);
                    }
                }
                else
                {
                    return false;
                }
                // iStartIndex and iEndIndex act only as the divisor here: with the defaults, slot
                // 127 reports 127 * 90 / 254 + 2 = 47.
                OnProcess((_byte * 90) / (iEndIndex - iStartIndex + 1) + 2);
            }            

            // Remarks are read only after all 254 slots have succeeded.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex))
                return false;

            OnProcess(100);
            return true;
        }

        /// <summary>
        /// One translation entry: a group address mapped to a Buspro target (SubnetID/DeviceID)
        /// plus Type, ControlType and four parameters, each of these one byte on the wire. The
        /// setters of the stored fields other than Num raise PropertyChanged with their own
        /// property name.
        /// </summary>
        [Serializable]
        public class EIBConverterObj : INotifyPropertyChanged
        {
            /// <summary>
            /// Num raises no change notification, so changing only Num does not reach the
            /// converter's listeners.
            /// </summary>
            public byte Num { get; set; }

            private string _GroupAddress;
            public string GroupAddress
            {
                get { return _GroupAddress; }
                set { _GroupAddress = value; NotifyPropertyChanged("GroupAddress"); }
            }

            private byte _Type;
            public byte Type
            {
                get { return _Type; }
                set { _Type = value; NotifyPropertyChanged("Type"); }
            }

            private byte _SubnetID;
            public byte SubnetID
            {
                get { return _SubnetID; }
                set { _SubnetID = value; NotifyPropertyChanged("SubnetID"); }
            }

            private byte _DeviceID;
            public byte DeviceID
            {
                get { return _DeviceID; }
                set { _DeviceID = value; NotifyPropertyChanged("DeviceID"); }
            }

            /// <summary>
            /// Write-only helper that fills SubnetID and DeviceID from "subnet/device" text such as
            /// "1/25". It acts only while both are still 0 and the text splits into exactly two
            /// parts, and each part goes through ControlCommonFunction.IsNumStringMode with bounds
            /// 0 and 255 before conversion.
            /// </summary>
            public string strDevName
            {
                set
                {
                    string str = value;
                    if (SubnetID == 0 && DeviceID == 0 && null != str && str.Contains("/"))
                    {
                        var strList = str.Split('/');
                        if (strList != null && 2 == strList.Length && strList[0] != null && strList[1] != null)
                        {
                            SubnetID = Convert.ToByte(Convert.ToByte(ControlCommonFunction.IsNumStringMode(strList[0], 0, 255)));
                            DeviceID = Convert.ToByte(Convert.ToByte(ControlCommonFunction.IsNumStringMode(strList[1], 0, 255)));
                        }
                    }
                }
            }

            private byte _ControlType;
            public byte ControlType
            {
                get { return _ControlType; }
                set { _ControlType = value; NotifyPropertyChanged("ControlType"); }
            }

            private byte _Param1;
            public byte Param1
            {
                get { return _Param1; }
                set { _Param1 = value; NotifyPropertyChanged("Param1"); }
            }

            private byte _Param2;
            public byte Param2
            {
                get { return _Param2; }
                set { _Param2 = value; NotifyPropertyChanged("Param2"); }
            }

            private byte _Param3;
            public byte Param3
            {
                get { return _Param3; }
                set { _Param3 = value; NotifyPropertyChanged("Param3"); }
            }

            private byte _Param4;
            public byte Param4
            {
                get { return _Param4; }
                set { _Param4 = value; NotifyPropertyChanged("Param4"); }
            }

            /// <summary>
            /// 当属性有变化时传递事件
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the event with this entry as sender; with no listeners nothing happens.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
