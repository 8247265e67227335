/*
 * Reads a DMX light device's configuration into memory and writes it back, keeping it in
 * observable collections that forward every change to NotifyPropertyChanged. Each read sends a
 * request through AddBufToSndList and, on success, parses the reply from the same cmd buffer at
 * fixed offsets (25, 26 or 27 depending on the command). Each save packs the in-memory values into
 * a new buffer. ReadDeviceConfig and SaveDeviceConfig run the steps in a fixed order, stop at the
 * first failure and report progress through OnProcess. Branches depend on which DMXDeviceTypeList
 * lists hold DeviceType: 512-channel types, LEDDimmerSpecialDevice648 types and logic-channel
 * types. Save steps run only when the page is AllInfo or the matching isSave flag is set, and a
 * successful read or save clears its flag.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using myCustonForm;

namespace DeviceCommon
{
    /// <summary>
    /// Device model whose extra state is the path table, the ChangeAttridu table and the logic
    /// lights, each with its own isSave flag, on top of the dimmer list, curve list and flags kept
    /// by LightDeviceWithZoneScene.
    /// </summary>
    [Serializable()]
    public class DMX : LightDeviceWithZoneScene
    {
        /// <summary>
        /// Json.NET serializes this private field because of JsonProperty, so the saved JSON
        /// carries a type tag; DMXJsonMark exposes it read-only.
        /// </summary>
        [JsonProperty]
        string _DMXJsonMark = "DMX";

        /// <summary>
        /// Backing field for isSaveDMXPath, which SavePath checks when the page is not AllInfo.
        /// </summary>
        bool _isSaveDMXPath = false;
        /// <summary>
        /// Backing field for isSaveChangeAttridu; ReadDMXAttribute and SaveDMXAttribute set it to
        /// false after a successful transfer.
        /// </summary>
        bool _isSaveChangeAttridu = false;
        /// <summary>
        /// Backing field for isSaveLogicLight, which gates the logic-light block of
        /// SaveDeviceConfig when the page is not AllInfo.
        /// </summary>
        bool _isSaveLogicLight = false;
        /// <summary>
        /// Field initializers run before this body, so DMXPath, ChangeAttridu and myLogicLight
        /// already exist when their handlers are attached here.
        /// </summary>
        public DMX()
        {
            // The dimmer and curve handlers subscribe to each item as it is added, so item-level
            // changes also reach this device's NotifyPropertyChanged.
            myLightDimmerList.CollectionChanged += new NotifyCollectionChangedEventHandler(myLightDimmerList_CollectionChanged);
            myDimmingCurveSetting.CollectionChanged += new NotifyCollectionChangedEventHandler(myDimmingCurveSetting_CollectionChanged);
            // The path and ChangeAttridu handlers react only to Replace, meaning an indexer
            // assignment such as DMXPath[3] = x; the Clear and Add calls made while reading raise
            // no notification.
            DMXPath.CollectionChanged += new NotifyCollectionChangedEventHandler(DMXPath_CollectionChanged);
            ChangeAttridu.CollectionChanged += new NotifyCollectionChangedEventHandler(ChangeAttridu_CollectionChanged);
            myLogicLight.CollectionChanged += new NotifyCollectionChangedEventHandler(myLogicLight_CollectionChanged);
        }

        /// <summary>
        /// On Add, hooks each new LogicLight and raises one change for the device. On Remove,
        /// raises "myLogicLight" with a null sender. Reset, Replace and Move raise nothing, so the
        /// Clear of this list would go unnoticed.
        /// </summary>
        void myLogicLight_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is LogicLight)
                    {
                        (item as LogicLight).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(myLogicLight_PropertyChanged);
                    }
                }
                // Raised once per Add event, after all new items are hooked, with this as sender
                // and an empty property name.
                this.NotifyPropertyChanged(this, "");
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                this.NotifyPropertyChanged(null, "myLogicLight");
            }
        }

        /// <summary>
        /// Forwards any change inside a logic light under the single name "myLogicLight"; the inner
        /// property name and value are dropped, unlike the prefixed forms used for dimmers and
        /// curves.
        /// </summary>
        void myLogicLight_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            this.NotifyPropertyChanged(obj, "myLogicLight");
        }
        /// <summary>
        /// Only an element replacement notifies; bulk reloading with Clear and Add stays silent.
        /// </summary>
        void ChangeAttridu_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                this.NotifyPropertyChanged(ChangeAttridu, "ChangeAttridu");
            }
        }

        /// <summary>
        /// Same Replace-only rule as ChangeAttridu: only an assignment to an existing index is
        /// reported.
        /// </summary>
        void DMXPath_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                this.NotifyPropertyChanged(DMXPath, "DMXPath");
            }
        }

        /// <summary>
        /// Unlike the logic-light handler, this notifies for every action, so the Clear and each of
        /// the four Adds in ReadCustomCurve each raise a change.
        /// </summary>
        void myDimmingCurveSetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is DimmingCurveSetting)
                    {
                        (item as DimmingCurveSetting).PropertyChanged += myDimmingCurveSetting_PropertyChanged;
                    }
                }
            }
            // Sits outside the Add branch, so Remove and Reset notify as well.
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Hooks each added LightDimmer and, like the curve handler, notifies for every action;
        /// each channel that ReadDimmerChannelRemark creates therefore raises a change.
        /// </summary>
        void myLightDimmerList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is LightDimmer)
                    {
                        (item as LightDimmer).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(myLightDimmerList_PropertyChanged);
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Prefixes the inner name, so a dimmer change named "X" arrives as "myLightDimmerList_X"
        /// with the dimmer as sender.
        /// </summary>
        void myLightDimmerList_PropertyChanged(object sender, object property, string propertyname)
        {
            this.NotifyPropertyChanged(sender, "myLightDimmerList_" + propertyname);
        }

        /// <summary>
        /// DimmingCurveSetting raises the standard PropertyChangedEventArgs, not the three-argument
        /// FunctionBasic delegate used by dimmers and logic lights, so its name comes from
        /// e.PropertyName.
        /// </summary>
        void myDimmingCurveSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, "myDimmingCurveSetting_" + e.PropertyName);
        }

        public string DMXJsonMark
        {
            get { return _DMXJsonMark; }
        }
        
        //保存path通道路径
        public ObservableCollection<byte> DMXPath = new ObservableCollection<byte>();
        /// <summary>
        /// Each set notifies, even when the value is unchanged, with the new bool as sender and an
        /// empty name.
        /// </summary>
        public bool isSaveDMXPath { get { return _isSaveDMXPath; } set { _isSaveDMXPath = value; NotifyPropertyChanged(_isSaveDMXPath, ""); } }
        //保存Changeattridu通道路径
        public ObservableCollection<byte> ChangeAttridu = new ObservableCollection<byte>();
        /// <summary>
        /// Same pattern as isSaveDMXPath, for the ChangeAttridu table.
        /// </summary>
        public bool isSaveChangeAttridu { get { return _isSaveChangeAttridu; } set { _isSaveChangeAttridu = value; NotifyPropertyChanged(_isSaveChangeAttridu, ""); } }
        //保存DMX逻辑灯
        public ObservableCollection<LogicLight> myLogicLight = new ObservableCollection<LogicLight>();
        /// <summary>
        /// Same pattern, for the logic-light block of SaveDeviceConfig.
        /// </summary>
        public bool isSaveLogicLight { get { return _isSaveLogicLight; } set { _isSaveLogicLight = value; NotifyPropertyChanged(_isSaveLogicLight, ""); } }

        /// <summary>
        /// Rebuilds myDimmingCurveSetting as four curves (IDs 1 to 4) of 101 points, each read in
        /// two requests of 50 and 51 points. Device types outside
        /// DMXHasDimmingProfileDeviceTypeList end with an empty list and true. A failed request
        /// returns false at once, so the list keeps only the curves that were read in full.
        /// </summary>
        public bool ReadCustomCurve()
        {
            //定义数据包
            byte[] cmd = null;
            // Clearing first means the list never mixes old curves with newly read ones.
            myDimmingCurveSetting.Clear();
            if (DMXDeviceTypeList.DMXHasDimmingProfileDeviceTypeList.Contains(DeviceType))
            {
                for (byte i = 1; i <= 4; i++)
                {
                    DimmingCurveSetting dimming = new DimmingCurveSetting();
                    dimming.ID = i;
                    // Request payload is [curve ID, half]; half 1 asks for points 0 to 49.
                    cmd = new byte[2];
                    cmd[0] = i;
                    cmd[1] = 1;
                    // On success cmd now holds the reply, and the point data starts at offset 27.
                    if (HDLUDP.AddBufToSndList(ref cmd, 0xe600, SubnetID, DeviceID, false,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        for (byte j = 0; j < 50; j++)
                        {
                            // With isReadDefaultConfig the request is still sent, but the points
                            // become a linear ramp computed with integer division: j = 1 gives
                            // 255*1/100 = 2, and j = 49 gives 12495/100 = 124.
                            if (isReadDefaultConfig)
                                dimming.CurveData.Add((byte)(255 * j / 100));
                            else
                                dimming.CurveData.Add(cmd[27 + j]);
                        }
                        // Short pause between reads; writes below wait 200 instead of 10.
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    // Half 2 asks for the remaining 51 points, 50 to 100.
                    cmd = new byte[2];
                    cmd[0] = i;
                    cmd[1] = 2;
                    if (HDLUDP.AddBufToSndList(ref cmd, 0xe600, SubnetID, DeviceID, false,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Default ramp continues from point 50: j = 0 gives 12750/100 = 127, and j
                        // = 50 gives 25500/100 = 255, so the curve ends at full scale.
                        for (byte j = 0; j < 51; j++)
                        {
                            if (isReadDefaultConfig)
                                dimming.CurveData.Add((byte)(255 * (50 + j) / 100));
                            else
                                dimming.CurveData.Add(cmd[27 + j]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    // A freshly read curve counts as unchanged, so SaveCustomCurve skips it unless
                    // the page is AllInfo.
                    dimming.isSaveCurve = false;
                    myDimmingCurveSetting.Add(dimming);
                }
                cmd = null;
            }
            return true;
        }

        /// <summary>
        /// Writes curves back in the same two halves as the read, sending a curve only on AllInfo
        /// or when its isSaveCurve is set. Each CurveData must hold at least 101 points, or
        /// Array.Copy throws ArgumentException. Types without dimming profiles send nothing and
        /// return true.
        /// </summary>
        public bool SaveCustomCurve(DeviceReadPageDefine PageIndex)
        {
            byte[] cmd = null;
            if (DMXDeviceTypeList.DMXHasDimmingProfileDeviceTypeList.Contains(DeviceType))
            {
                for (int i = 0; i < myDimmingCurveSetting.Count; i++)
                {
                    DimmingCurveSetting dimming = myDimmingCurveSetting[i];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || dimming.isSaveCurve)
                    {
                        // 52 bytes = [ID, half 1] + 50 points taken from indices 0 to 49.
                        cmd = new byte[52];
                        cmd[0] = dimming.ID;
                        cmd[1] = 1;
                        Array.Copy(dimming.CurveData.ToArray(), 0, cmd, 2, 50);
                        if (HDLUDP.AddBufToSndList(ref cmd, 0xe602, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // A longer pause after each write than after reads.
                            CommonFunction.TimeBetwnNext(200, this);
                        }
                        else
                            return false;

                        // 53 bytes = [ID, half 2] + 51 points taken from indices 50 to 100.
                        cmd = new byte[53];
                        cmd[0] = dimming.ID;
                        cmd[1] = 2;
                        Array.Copy(dimming.CurveData.ToArray(), 50, cmd, 2, 51);
                        if (HDLUDP.AddBufToSndList(ref cmd, 0xe602, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(200, this);
                        }
                        else
                            return false;
                        // Cleared only after both halves succeed; an earlier failure returns with
                        // the flag still set, so a later save resends that curve.
                        dimming.isSaveCurve = false;
                    }
                }
                cmd = null;
            }
            return true;
        }

        /// <summary>
        /// 负载类型
        /// </summary>
        /// <returns></returns>
        public bool ReadLoadType()
        {
            // The command and its 512 flag depend on the type: DMXWith512DeviceType types use
            // 0x1104 with the flag set, and the rest use 0xF012. Values go to myLightDimmerList by
            // list position, not by LoopID.
            byte[] cmd = null;
            bool isDMX512 = false;
            int command = 0xF012;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                isDMX512 = true;
                command = 0x1104;
            }
            if (HDLUDP.AddBufToSndList(ref cmd, command, SubnetID, DeviceID, isDMX512, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // The 512 branch reads from offset 27 without a length check, so its reply must be
                // long enough for every dimmer. The other branch reads from offset 25 and leaves
                // dimmers past the end of a short reply unchanged.
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    for (int i = 0; i < myLightDimmerList.Count; i++)
                    {
                        myLightDimmerList[i].LoadType = cmd[27 + i];
                    }
                }
                else
                {
                    for (int i = 0; i < myLightDimmerList.Count; i++)
                    {
                        if (cmd.Length > 25 + i)
                            myLightDimmerList[i].LoadType = cmd[25 + i];
                    }
                }
                // isSaveLoadType comes from the base class and is cleared here, so a later
                // non-AllInfo save skips load types.
                isSaveLoadType = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Sends one load-type byte per dimmer in list order, using 0x1106 with the 512 flag or
        /// 0xF014. The buffer is always intMaxValue bytes long, so slots beyond the list stay 0,
        /// and a list longer than intMaxValue throws IndexOutOfRangeException.
        /// </summary>
        public bool SaveLoadType()
        {
            byte[] cmd = new byte[intMaxValue];
            bool isDMX512 = false;
            int command = 0xF014;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                isDMX512 = true;
                command = 0x1106;
            }
            for (int i = 0; i < myLightDimmerList.Count; i++)
            {
                cmd[i] = myLightDimmerList[i].LoadType;
            }
            if (HDLUDP.AddBufToSndList(ref cmd, command, SubnetID, DeviceID, isDMX512, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveLoadType = false;
                CommonFunction.TimeBetwnNext(200, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Parses the network reply at fixed offsets: 25 to 28 IP, 29 to 32 router, 33 to 38 MAC,
        /// 39 and 40 port. DMXChannel, DMXPort and the subnet mask are taken only when the reply is
        /// long enough; otherwise they keep their previous values.
        /// </summary>
        public bool ReadDMXNetworkInfo()
        {
            byte[] cmd = null;
            if (HDLUDP.AddBufToSndList(ref cmd, 0xF037, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                IP = cmd[25] + "." + cmd[26] + "." + cmd[27] + "." + cmd[28];
                RouterIP = cmd[29] + "." + cmd[30] + "." + cmd[31] + "." + cmd[32];
                // MAC bytes become two-digit hex joined by dots, such as "0A.1B.…", which
                // SaveDMXNetworkInfo later splits on '.' and parses in base 16.
                IPMac = cmd[33].ToString("X2") + "." + cmd[34].ToString("X2") + "." + cmd[35].ToString("X2") + "." +
                        cmd[36].ToString("X2") + "." + cmd[37].ToString("X2") + "." + cmd[38].ToString("X2");
                // High byte first: bytes 31 and 144 give 31*256 + 144 = 8080.
                Port = cmd[39] * 256 + cmd[40];
                // Length > 41 means index 41 exists; the same test pattern guards the port (index
                // 43) and the mask (index 47).
                if (cmd.Length > 41)
                    DMXChannel = cmd[41];
                if (cmd.Length > 43)
                    DMXPort = cmd[42] * 256 + cmd[43];
                if (cmd.Length > 47)
                {
                    SubnetMaskIP = cmd[44] + "." + cmd[45] + "." + cmd[46] + "." + cmd[47];
                }
                isSaveNetworkInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Builds a 23-byte payload: 0 to 3 IP, 4 to 7 router, 8 to 13 MAC, 14 and 15 fixed bytes,
        /// 16 DMXChannel, 17 and 18 DMXPort high and low, 19 to 22 subnet mask. Port is not part of
        /// it. Every address string needs enough dot-separated parts with values that fit a byte,
        /// or Parse, Convert or the array index throws.
        /// </summary>
        public bool SaveDMXNetworkInfo()
        {
            byte[] cmd = new byte[23];
            for (int i = 0; i < 4; i++)
            {
                cmd[i] = byte.Parse(IP.Split('.')[i]);
            }
            for (int i = 0; i < 4; i++)
            {
                cmd[i + 4] = byte.Parse(RouterIP.Split('.')[i]);
            }
            // Index i - 8 maps payload bytes 8 to 13 onto MAC parts 0 to 5, each read as hex.
            for (int i = 8; i < 14; i++)
            {
                cmd[i] = Convert.ToByte(IPMac.Split('.')[i - 8], 16);
            }
            cmd[14] = Convert.ToByte(23);
            cmd[15] = Convert.ToByte(112);
            cmd[16] = DMXChannel;
            // Big-endian split: a DMXPort of 1000 gives 3 and 232. Convert.ToByte throws
            // OverflowException when DMXPort / 256 exceeds 255.
            cmd[17] = Convert.ToByte(DMXPort / 256);
            cmd[18] = Convert.ToByte(DMXPort % 256);
            for (int i = 0; i < 4; i++)
            {
                cmd[i + 19] = byte.Parse(SubnetMaskIP.Split('.')[i]);
            }

            // Like the read, this call always passes false for the wireless argument instead of
            // checking minAllWirelessDeviceType.
            if (HDLUDP.AddBufToSndList(ref cmd, 0xF039, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                isSaveNetworkInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Makes sure myLightDimmerList has one LightDimmer for each LoopID from 1 to intMaxValue,
        /// reusing existing ones and appending missing ones. When isReadRemark is true it also
        /// reads each remark. Progress runs from 0 to 10 with integer division: if intMaxValue were
        /// 8, channel 4 would report 4*10/8 = 5. A failed remark read returns false, and the
        /// channels created so far stay in the list.
        /// </summary>
        public bool ReadDimmerChannelRemark(bool isReadRemark = true)
        {
            for (int i = 1; i <= intMaxValue; i++)
            {
                LightDimmer myChannel = null;
                // Matching is by LoopID, so the list order can differ from LoopID order when
                // channels already existed, and entries with other LoopIDs are left in place.
                if (myLightDimmerList.Count > 0 && myLightDimmerList.Where(p => p.LoopID == i).Count() > 0)
                    myChannel = myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault() as LightDimmer;
                else
                {
                    myChannel = new LightDimmer(DeviceGuid, ProjectGuid);
                    myChannel.LoopID = i;
                    myLightDimmerList.Add(myChannel);
                }

                if (isReadRemark)
                    if (!ReadChannelRemark(myChannel))
                        return false;
                OnProcess(i * 10 / intMaxValue);
            }
            return true;
        }

        /// <summary>
        /// Runs the channel reads in a fixed order and stops at the first failure. ReadLoadType
        /// fills dimmers by list position, so it relies on the list that ReadDimmerChannelRemark
        /// builds first. Progress moves from 10 to 14.
        /// </summary>
        public bool ReadChannelInfo()
        {
            if (!ReadDimmerChannelRemark())
                return false;
            OnProcess(10);
            if (!ReadMinimum())
                return false;
            OnProcess(11);
            if (!ReadMaxLimit())
                return false;
            OnProcess(12);
            if (!ReadMaxLevel())
                return false;
            OnProcess(13);
            if (!ReadPath())
                return false;
            OnProcess(14);
            if (!ReadDMXAttribute())
                return false;
            if (!ReadLoadType())
                return false;
            return true;
        }

        /// <summary>
        /// Rebuilds DMXPath. 512 types use one 0x1114 request and take up to 1024 bytes from offset
        /// 27, limited by the reply length. Other types read eight pages with 0xF059, each giving
        /// up to 64 bytes from offset 26, which is 512 entries when every reply is full. A failed
        /// request returns false and leaves a partial table.
        /// </summary>
        public bool ReadPath()
        {
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                DMXPath.Clear();
                byte[] cmd = null;
                if (HDLUDP.AddBufToSndList(ref cmd, 0x1114, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    for (int i = 0; i < 1024; i++)
                    {
                        if (cmd.Length > 27 + i)
                            DMXPath.Add(cmd[27 + i]);
                    }
                }
                else
                    return false;
            }
            else
            {
                DMXPath.Clear();
                for (int j = 0; j < 8; j++)
                {
                    // Request payload is [1, page] with page from 0 to 7; the pages are appended
                    // in order, so page j fills entries j*64 onward.
                    byte[] cmd = new byte[2];
                    cmd[0] = 1;
                    cmd[1] = (byte)j;
                    if (HDLUDP.AddBufToSndList(ref cmd, 0xF059, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        for (int i = 0; i < 64; i++)
                        {
                            if (cmd.Length > 26 + i)
                                DMXPath.Add(cmd[26 + i]);
                        }
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// On AllInfo or when isSaveDMXPath is set, 512 types send the whole table in one 0x1116
        /// packet of any length. Other types send eight 0xF05B packets of [page, 64 entries], so
        /// DMXPath must hold at least 512 entries, or Array.Copy throws ArgumentException.
        /// </summary>
        public bool SavePath(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveDMXPath)
            {
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    byte[] cmd = new byte[DMXPath.Count];
                    DMXPath.CopyTo(cmd, 0);
                    if (!HDLUDP.AddBufToSndList(ref cmd, 0x1116, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        return false;

                    CommonFunction.TimeBetwnNext(200, this);
                }
                else
                {
                    for (byte i = 0; i < 8; i++)
                    {
                        byte[] cmd = new byte[65];
                        cmd[0] = i;
                        // Page i takes entries i*64 to i*64 + 63; page 3 sends entries 192 to 255.
                        Array.Copy(DMXPath.ToArray(), i * 64, cmd, 1, 64);
                        if (!HDLUDP.AddBufToSndList(ref cmd, 0xF05B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            return false;
                        CommonFunction.TimeBetwnNext(200, this);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds ChangeAttridu. 512 types read 512 bytes from offset 27 with 0x1110. Types in
        /// DMXHas99SerialDeviceTypeLists that are not in old48DMXDeviceTypeLists read intMaxValue
        /// bytes from offset 25 with 0x1802. Any other type ends with an empty table and true.
        /// </summary>
        public bool ReadDMXAttribute()
        {
            ChangeAttridu.Clear();
            #region DMX512
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                byte[] cmd = null;

                if (HDLUDP.AddBufToSndList(ref cmd, 0x1110, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // No length check here: the reply needs at least 27 + 512 = 539 bytes, or the
                    // index throws.
                    for (int i = 0; i < 512; i++)
                    {
                        ChangeAttridu.Add(cmd[27 + i]);
                    }
                    isSaveChangeAttridu = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            #endregion
            else
            #region 非DMX512
                if (DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType))
                {
                    if (!DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) && !DMXDeviceTypeList.old48DMXDeviceTypeLists.Contains(DeviceType))
                    {
                        byte[] cmd = null;
                        if (HDLUDP.AddBufToSndList(ref cmd, 0x1802, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // Likewise, this reply needs at least 25 + intMaxValue bytes.
                            for (int i = 0; i < intMaxValue; i++)
                            {
                                ChangeAttridu.Add(cmd[25 + i]);
                            }
                            isSaveChangeAttridu = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }
            #endregion
            return true;                
        }

        /// <summary>
        /// Mirrors ReadDMXAttribute with the same type tests. The whole table goes in one packet,
        /// 0x1112 with the 512 flag or 0x1804, and other types send nothing. Runs on AllInfo or
        /// when isSaveChangeAttridu is set, and clears the flag after a successful send.
        /// </summary>
        public bool SaveDMXAttribute(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveChangeAttridu)
            {
                #region DMX512
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    byte[] cmd = new byte[ChangeAttridu.Count];
                    ChangeAttridu.CopyTo(cmd, 0);
                    if (HDLUDP.AddBufToSndList(ref cmd, 0x1112, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveChangeAttridu = false;
                        CommonFunction.TimeBetwnNext(200, this);
                    }
                    else
                        return false;
                }
                #endregion
                else
                #region 非DMX512
                    if (DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType))
                    {
                        if (!DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) && !DMXDeviceTypeList.old48DMXDeviceTypeLists.Contains(DeviceType))
                        {
                            byte[] cmd = new byte[ChangeAttridu.Count];
                            ChangeAttridu.CopyTo(cmd, 0);
                            if (HDLUDP.AddBufToSndList(ref cmd, 0x1804, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                isSaveChangeAttridu = false;
                                CommonFunction.TimeBetwnNext(200, this);
                            }
                            else
                                return false;
                        }
                    }
                #endregion        
            }
            return true;
        }

        /// <summary>
        /// Runs a full AllInfo read and discards its bool result.
        /// </summary>
        public void ReadDMXDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Read order: basic common config, then for AllInfo or DMXChannel (non-648 types only)
        /// network info, channel info and curves, then the area table, then logic lights, then
        /// scenes and sequences, and finally base.ReadDeviceConfig. Any false return stops the read
        /// at once. Progress goes through 20, 21 to 23, 30, 40 and 100.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;
            byte[] cmd = null;
            #region should read with basic
            //Read Custominfo          
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.DMXChannel)
            {
                if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
                {
                    if (!ReadDMXNetworkInfo())
                        return false;
                    if (!ReadChannelInfo())
                        return false;
                    if (!ReadCustomCurve())
                        return false;
                }
            }
            OnProcess(20);
            // Scene and sequence pages also need the area table, so they read it too; 648 types
            // skip it.
            switch (PageIndex)
            {
                case DeviceReadPageDefine.AllInfo:
                case DeviceReadPageDefine.DMXChannel:
                case DeviceReadPageDefine.GloadScene:
                case DeviceReadPageDefine.GloadSequence:
                    if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
                    {
                        if (!ReadTotalArea())
                            return false;
                    }
                    break;
                default:
                    break;
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.DMXLogicLight)
            {
                // Logic lights are read only for types in the logic-channel type list, on AllInfo
                // or the DMXLogicLight page.
                if (DMXDeviceTypeList.HDLDMXDeviceTypeWithLogicChannel.Contains(DeviceType))
                {
                    // A 648 type has exactly one logic light with LoopID 1, which is reused if
                    // present or else created with type argument 3, and only its remark is read;
                    // no slot map or names are requested.
                    if (DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
                    {
                        LogicLight newlogiclight = new LogicLight(DeviceGuid, ProjectGuid, 3);
                        if (myLogicLight.Where(p => p.LoopID == 1).Count() > 0)
                            newlogiclight = myLogicLight.Where(p => p.LoopID == 1).FirstOrDefault();
                        else
                        {
                            newlogiclight.LoopID = 1;
                            myLogicLight.Add(newlogiclight);
                        }
                        if (!ReadChannelRemark(newlogiclight))
                            return false;
                    }
                    else
                    {
                        // LogicType is reset on every existing light first, so a light that no
                        // longer appears in the device's map keeps 0 and is left out of the map on
                        // save.
                        myLogicLight.ToList().ForEach(t => t.LogicType = 0);
                        //read loadtype
                        if (HDLUDP.AddBufToSndList(ref cmd, 0x3017, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            //save temp 
                            byte[] arayTemp = new byte[48];
                            // Copies the 48-slot map from offset 27. Each slot holds the LoopID of
                            // the logic light that owns that physical channel, or 0 when the slot
                            // is empty, the same layout SaveDeviceConfig writes.
                            for (int i = 0; i < arayTemp.Length; i++)
                            {
                                arayTemp[i] = cmd[27 + i];
                            }
                            // For each slot with a LoopID from 1 to 48, the light's LogicType is
                            // the number of slots carrying that LoopID. For a map starting
                            // [5,5,5,0…], slots 0 to 2 each count 3, so light 5 gets type 3.
                            for (byte i = 0; i < arayTemp.Length; i++)
                            {
                                if (arayTemp[i] != 0 && arayTemp[i] <= 48)
                                {
                                    byte type = 1;
                                    for (int j = 0; j < arayTemp.Length; j++)
                                    {
                                        if (arayTemp[i] == arayTemp[j] && j != i)
                                        {
                                            type++;
                                        }
                                    }
                                    //添加数据
                                    if (!myLogicLight.Select(P => P.LoopID).ToList().Contains(arayTemp[i]))
                                    {
                                        LogicLight logiLight = new LogicLight(DeviceGuid, ProjectGuid, type);
                                        logiLight.DeviceGuid = this.DeviceGuid;
                                        logiLight.StarPhysicalAddress = (byte)(i + 1);
                                        logiLight.LoopID = arayTemp[i];
                                        myLogicLight.Add(logiLight);

                                    }
                                    else
                                    {
                                        var temp = myLogicLight.Where(P => P.LoopID == arayTemp[i]).FirstOrDefault();
                                        if (temp != null)
                                        {
                                            temp.LogicType = type;
                                        }
                                    }

                                }
                            }
                            //改变排序
                            int star = 0;
                            // Recomputes start addresses from list order: each light starts where
                            // the previous one's LogicType ends. For list entries LoopID 1 type 3,
                            // LoopID 2 type 1, LoopID 4 type 2, the addresses are 1, 4 and 5.
                            for (int j = 0; j < myLogicLight.Count; j++)
                            {
                                if (myLogicLight[j].LoopID == 1)
                                {
                                    star = 1;
                                    myLogicLight[j].StarPhysicalAddress = 1;
                                }
                                star = Convert.ToByte(star + myLogicLight[j].LogicType);
                                if (j + 1 < myLogicLight.Count)
                                    myLogicLight[j + 1].StarPhysicalAddress = (byte)(star);

                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        OnProcess(21);
                        // Reads every logic light's name, including lights kept at LogicType 0,
                        // with 0x301B keyed by LoopID; the 20 name bytes start at offset 27.
                        for (int j = 0; j < myLogicLight.Count; j++)
                        {
                            cmd = new byte[1];
                            cmd[0] = (byte)myLogicLight[j].LoopID;
                            if (HDLUDP.AddBufToSndList(ref cmd, 0x301B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0]))
                            {
                                byte[] temp = new byte[20];
                                for (int i = 0; i < 20; i++)
                                {
                                    temp[i] = cmd[27 + i];
                                }
                                myLogicLight[j].Name = CommonFunction.Byte2String(temp);
                            }
                            else
                                return false;
                            CommonFunction.TimeBetwnNext(10, this);

                        }

                    }
                    OnProcess(22);
                    // Library entries are read only for lights whose LoadType is not 0: four
                    // entries per light, or one on 648 types, each via 0x3047 with [LoopID,
                    // entry]. The library is cleared first. On 648 types a failed entry is skipped
                    // and the loop goes on; on other types the method returns false.
                    foreach (var item in myLogicLight)
                    {
                        if (item.LoadType != 0)
                        {
                            item.myLogicLightLibrary.Clear();
                            int star = 4;
                            if (DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
                                star = 1;
                            for (byte i = 1; i <= star; i++)
                            {
                                cmd = new byte[2];
                                cmd[0] = (byte)item.LoopID;
                                cmd[1] = i;
                                if (HDLUDP.AddBufToSndList(ref cmd, 0x3047, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd[0], cmd[1]))
                                {
                                    LogicLightLibrary temp = new LogicLightLibrary();
                                    // The reply keeps the entry ID at offset 26 and Param1 to
                                    // Param5 at 28 to 32; offset 27 is not used.
                                    temp.ID = cmd[26];
                                    temp.Param1 = cmd[28];
                                    temp.Param2 = cmd[29];
                                    temp.Param3 = cmd[30];
                                    temp.Param4 = cmd[31];
                                    temp.Param5 = cmd[32];
                                    item.myLogicLightLibrary.Add(temp);
                                }
                                else
                                {
                                    //648不处理读取失败
                                    if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
                                        return false;
                                }
                                CommonFunction.TimeBetwnNext(10, this);

                            }
                        }
                    }
                    OnProcess(23);
                }
            }


            #endregion
            #region sence
            // Scenes and sequences are skipped on 648 types; 30 and 40 are the progress bases
            // passed to their readers.
            OnProcess(30);
            //SPecial for LedDimmerDevice
            if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
            {

                if (!ReadSceneInfo(PageIndex, 30))
                    return false;

                #endregion
                #region Sequence

                OnProcess(40);

                if (!ReadSequenInfo(PageIndex, 40))
                    return false;
            }
            #endregion
            // The base class's part of the read comes last, after all DMX-specific data.
            if (!base.ReadDeviceConfig(PageIndex))
                return false;
            OnProcess(100);
            cmd = null;
            return true;
        }

        /// <summary>
        /// Save order: base.SaveDeviceConfig first (the reverse of the read, where base comes
        /// last), then non-648 channel data, then logic lights, then areas, scenes and sequences.
        /// Each step runs on AllInfo or when its own flag is set. isDeviceInfoChanged is cleared
        /// only when every step succeeds.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] cmd1 = null;
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(1);
            if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
            {
                // Network info has no AllInfo check; it is sent only while isSaveNetworkInfo is
                // set.
                if (isSaveNetworkInfo)
                    if (!SaveDMXNetworkInfo())
                        return false;
                OnProcess(2);
                //Save Custom Group Info
                foreach (var item in myLightDimmerList)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveName)
                    {
                        cmd1 = new byte[21];
                        if (!SaveChannelReamrk(item))
                            return false;
                    }
                    OnProcess(2 + 10 * item.LoopID / intMaxValue);
                }
                OnProcess(12);
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMinimum)
                {
                    if (!SaveMinimum())
                        return false;
                }
                OnProcess(13);
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMaxLimit)
                {
                    if (!SaveMaxLimit())
                        return false;
                }
                OnProcess(14);
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMaxLevel)
                {
                    if (!SaveMaxLevel())
                        return false;
                }
                OnProcess(15);
                // SavePath, SaveDMXAttribute and SaveCustomCurve check AllInfo and their own flags
                // inside, so they are called without a guard here.
                if (!SavePath(PageIndex))
                    return false;
                OnProcess(16);
                if (!SaveDMXAttribute(PageIndex))
                    return false;
                OnProcess(17);
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLoadType)
                {
                    if (!SaveLoadType())
                        return false;

                }
                OnProcess(18);
                if (!SaveCustomCurve(PageIndex))
                    return false;
            }
            //逻辑label
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicLight)
            {
                // Entered on AllInfo or when isSaveLogicLight is set, and acts only for
                // logic-channel types.
                if (DMXDeviceTypeList.HDLDMXDeviceTypeWithLogicChannel.Contains(DeviceType))
                {
                    // Non-648 types first send the slot map with 0x3019 and then one name packet
                    // per light with 0x301D.
                    if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
                    {
                        // Rebuilds the 48-channel map from list order: light j takes the next
                        // LogicType slots, tagged with its LoopID. Total types above 48 overflow the
                        // 50-byte buffer.
                        cmd1 = new byte[50];
                        // Header bytes are the slot count 48 and the number of lights; lights with
                        // LogicType 0 count here but take no slots.
                        cmd1[0] = 48;
                        cmd1[1] = (byte)myLogicLight.Count;
                        int k = 0;
                        for (byte j = 0; j < myLogicLight.Count; j++)
                        {
                            if (myLogicLight[j].LogicType != 0)
                            {
                                for (int i = 0; i < myLogicLight[j].LogicType; i++)
                                {
                                    // The slot holds the light's LoopID, as the read expects.
                                    cmd1[2 + k + i] = (byte)myLogicLight[j].LoopID;
                                }
                                // For LoopIDs 5 and 7 with types 3 and 1, bytes 2 to 4 become 5,
                                // byte 5 becomes 7, and the rest stay 0, which the read treats as
                                // empty slots.
                                k += myLogicLight[j].LogicType;
                            }
                        }

                        if (HDLUDP.AddBufToSndList(ref cmd1, 0x3019, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(200, this);
                        }
                        else
                            return false;
                        OnProcess(21);
                        for (int i = 0; i < myLogicLight.Count; i++)
                        {
                            // Name packet layout is [LoopID, 0, up to 20 name bytes]; a longer
                            // name is cut to 20 bytes, and a shorter one leaves trailing zeros.
                            cmd1 = new byte[22];
                            cmd1[0] = (byte)myLogicLight[i].LoopID;
                            cmd1[1] = 0;
                            byte[] temp = CommonFunction.StringToByte(myLogicLight[i].Name);
                            if (temp.Length <= 20)
                                temp.CopyTo(cmd1, 2);
                            else
                                Array.Copy(temp, 0, cmd1, 2, 20);
                            if (HDLUDP.AddBufToSndList(ref cmd1, 0x301D, SubnetID, DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                CommonFunction.TimeBetwnNext(200, this);
                            }
                            else
                                return false;
                        }
                    }
                    OnProcess(22);
                    //save params
                    foreach (var item in myLogicLight)
                    {
                        // On 648 types the single light's name goes out as a channel remark,
                        // because the name packets above are sent only for other types.
                        if (DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType) && (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveName))
                            if (!SaveChannelReamrk(item))
                                return false;

                        // Each library entry is written as [LoopID, entry ID, LogicType, Param1 to
                        // Param5] with 0x3049. As in the read, failures are ignored on 648 types.
                        for (byte k = 0; k < item.myLogicLightLibrary.Count; k++)
                        {
                            cmd1 = new byte[8];
                            cmd1[0] = (byte)item.LoopID;
                            cmd1[1] = item.myLogicLightLibrary[k].ID;
                            cmd1[2] = item.LogicType;
                            cmd1[3] = item.myLogicLightLibrary[k].Param1;
                            cmd1[4] = item.myLogicLightLibrary[k].Param2;
                            cmd1[5] = item.myLogicLightLibrary[k].Param3;
                            cmd1[6] = item.myLogicLightLibrary[k].Param4;
                            cmd1[7] = item.myLogicLightLibrary[k].Param5;
                            if (HDLUDP.AddBufToSndList(ref cmd1, 0x3049, SubnetID, DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, cmd1[0], cmd1[1]))
                            {
                                CommonFunction.TimeBetwnNext(200, this);
                            }
                            else
                            {
                                if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
                                    return false;
                            }
                        }
                    }
                    OnProcess(23);
                }
            }
            OnProcess(30);
            // Areas are saved before scenes and sequences, and 648 types skip all three.
            if (!DMXDeviceTypeList.LEDDimmerSpecialDevice648.Contains(DeviceType))
            {
                if (!SaveTotalArea(PageIndex))
                    return false;

                if (!SaveSceneInfo(PageIndex, 30))
                    return false;

                OnProcess(40);

                if (!SaveSequenInfo(PageIndex, 40))
                    return false;
            }
            // Reached only when every earlier step returned true; an earlier failure leaves the
            // device marked as changed.
            isDeviceInfoChanged = false;
            cmd1 = null;
            OnProcess(100);
            return true;
        }
    }

}
