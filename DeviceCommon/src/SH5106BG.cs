/*
 * Reads and writes the serial-port gateway settings of the SH5106BG device family through HDLUDP
 * request/reply exchanges. It keeps the results in observable collections that forward item
 * changes as property notifications. Which ports exist, and what each one carries, depends on
 * whether DeviceType is in the SH5106BGDeviceType 4541, 4542 or 4538 list. Per-port settings sit
 * in mySH5106BGRSPortSetting, and the devices behind each port are HVACFunction, FHModuleChannel
 * or FreshAirBasic entries found by LoopID. ReadDeviceConfig first fills the port list, then reads
 * each port's interval, count and loop configs; SaveDeviceConfig walks the same lists back and
 * stops with false at the first failed exchange.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using ZalteRo;

namespace DeviceCommon
{
    public partial class SH5106BG : RS232
    {
        /// <summary>
        /// The JsonProperty attribute makes Newtonsoft.Json serialize this private readonly mark
        /// along with the object; the SH5106BGJsonMark getter only exposes it.
        /// </summary>
        [JsonProperty]
        private readonly string _SH5106BGJsonMark = "SH5106BG";

        /// <summary>
        /// Holds one RS232PortParam per serial port, matched by ID. Entries are only added while
        /// reading the RS232Basic (or AllInfo) page. Every later port section of ReadDeviceConfig
        /// walks only the entries already here, so a port-specific read against an empty collection
        /// reads nothing for that port.
        /// </summary>
        public ObservableCollection<RS232PortParam> mySH5106BGRSPortSetting = new ObservableCollection<RS232PortParam>();

        /// <summary>
        /// Port 2 loop entries on 4538 types, LoopID 1 to 10. myHVACFunction3 and myHVACFunction4
        /// hold ports 3 and 4 with LoopID 1 to 32, and port 1 uses myHVACFunction.
        /// </summary>
        public ObservableCollection<HVACFunction> myHVACFunction2 = new ObservableCollection<HVACFunction>();

        public ObservableCollection<HVACFunction> myHVACFunction3 = new ObservableCollection<HVACFunction>();

        public ObservableCollection<HVACFunction> myHVACFunction4 = new ObservableCollection<HVACFunction>();
        public SH5106BG()
        {
            // Subscribing here means every entry added later, including those created during a
            // read, passes through the collection handlers that hook its own PropertyChanged.
            mySH5106BGRSPortSetting.CollectionChanged += MySH5106BGRSPortSetting_CollectionChanged;
            // All three HVAC lists share one handler, so their item changes are forwarded under
            // the same myHVACFunction_ prefix, and a listener cannot tell the lists apart by name.
            myHVACFunction2.CollectionChanged += SH5106BGAC_CollectionChanged;
            myHVACFunction3.CollectionChanged += SH5106BGAC_CollectionChanged;
            myHVACFunction4.CollectionChanged += SH5106BGAC_CollectionChanged;
        }

        /// <summary>
        /// Only an Add action hooks the new items; a remove, replace or reset just raises the
        /// notification. Every action ends in NotifyPropertyChanged with an empty property name.
        /// </summary>
        private void SH5106BGAC_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // The type test lets only HVACFunction items get the forwarding handler; nulls
                    // and other objects are passed over.
                    if (item != null && item is HVACFunction)
                        (item as HVACFunction).PropertyChanged += MyThirdPartAC_PropertyChanged;
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// HVACFunction's PropertyChanged supplies the sender, the new value and the property name.
        /// They are passed on with the name prefixed, so a property reported as Name would arrive
        /// as myHVACFunction_Name.
        /// </summary>
        private void MyThirdPartAC_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myHVACFunction_" + propertyname);
        }

        /// <summary>
        /// Same scheme as the HVAC handler: Add hooks each new RS232PortParam, and any action
        /// raises an empty-name notification.
        /// </summary>
        private void MySH5106BGRSPortSetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is RS232PortParam)
                        (item as RS232PortParam).PropertyChanged += MySH5106BGRSPortSetting_PropertyChanged;
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Uses the standard PropertyChangedEventArgs and forwards the sender with a prefixed name,
        /// e.g. a change reported as Param1 becomes mySH5106BGRSPortSetting_Param1.
        /// </summary>
        private void MySH5106BGRSPortSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySH5106BGRSPortSetting_" + e.PropertyName);
        }

        public string SH5106BGJsonMark
        {
            get { return _SH5106BGJsonMark; }
        }

        /// <summary>
        /// Reads every page in one call. isReadDefaultConfig, which ReadDeviceConfig checks for
        /// Param2, is not set here, so it keeps whatever value the caller left.
        /// </summary>
        public void ReadSH5106BGDefaulConfig()
        {
            this.ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }
        /// <summary>
        /// 从设备中读取数据
        /// </summary>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Reads the page PageIndex, or every page for AllInfo. After the shared base pages,
            // the RS232Basic page creates and fills the port entries, then one section per port ID
            // 1 to 5 reads that port's refresh interval, device count and loop configs, and the
            // remark step runs last. Each section is gated by PageIndex and by the type lists
            // holding DeviceType. Progress goes out through OnProcess up to 100. A failed exchange
            // returns false at once, leaving values already read in the objects.
            byte[] sendbuf = null;
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232Basic)
            {
                if (SH5106BGDeviceType.SH5106BGDeviceType4541.Contains(DeviceType)
                    || SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                {
                    // Port IDs per type: 4542 types get {2, 3, 4}, 4538 types {1, 2, 3, 4, 5}, and
                    // types only in the 4541 list keep the default {2, 4}. The 4542 test comes
                    // first, so a type listed in both 4542 and 4538 gets {2, 3, 4}.
                    byte[] bRsList = new byte[] { 2, 4 };
                    if (SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType))
                        bRsList = new byte[] { 2, 3, 4 };
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                        bRsList = new byte[] { 1, 2, 3, 4, 5 };
                    foreach (var bytTmp in bRsList)
                    {
                        RS232PortParam RS232PortParamTmp = new RS232PortParam();
                        // Reuses the entry with this ID instead of replacing it. Only a missing ID
                        // gets a new entry, and adding it hooks its PropertyChanged through the
                        // collection handler.
                        if (this.mySH5106BGRSPortSetting.Where(p => p.ID == bytTmp).Count() > 0)
                            RS232PortParamTmp = this.mySH5106BGRSPortSetting.Where(p => p.ID == bytTmp).FirstOrDefault();
                        else
                        {
                            RS232PortParamTmp.ID = bytTmp;
                            mySH5106BGRSPortSetting.Add(RS232PortParamTmp);
                        }
                        // The request carries just the port ID. sendbuf is passed by ref and
                        // indexed at 26 and 27 afterwards, so on success it holds the device
                        // reply, not the one-byte request.
                        sendbuf = new byte[1] { bytTmp };
                        if (HDLUDP.AddBufToSndList(ref sendbuf, 0x6000, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0]))
                        {
                            RS232PortParamTmp.Param1 = sendbuf[26];
                            RS232PortParamTmp.Param2 = sendbuf[27];
                            // When reading defaults, Param2 from the reply is replaced by 1.
                            if (isReadDefaultConfig)
                                RS232PortParamTmp.Param2 = 1;
                            // Clearing isSavePortInfo marks these values as matching the device,
                            // so a later save without AllInfo does not resend them.
                            RS232PortParamTmp.isSavePortInfo = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        // Progress here equals the port ID, so it stays between 1 and 5 before the
                        // jump to 10.
                        OnProcess(bytTmp);
                    }
                }

            }
            OnProcess(10);
            // Port 1 exists only on 4538 types and carries up to 32 HVACFunction loops in
            // myHVACFunction.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232SH5106BGPort1Convert)
            {
                if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                {
                    int maxCountTmp = 32;
                    foreach (var RS232PortParamTmp in this.mySH5106BGRSPortSetting)
                    {
                        if (RS232PortParamTmp.ID == 1)
                        {
                            // The interval is read first, then the count. The count has to be in
                            // place before the loop below, because it decides which loops are
                            // enabled.
                            if (!ReadPortInterver(RS232PortParamTmp))
                                return false;
                            OnProcess(11);
                            if (!ReadPortCount(RS232PortParamTmp))
                                return false;
                            OnProcess(12);
                            // Loops 1 to 32 are visited whatever the count, so entries beyond the
                            // count are created as well and kept disabled.
                            for (int i = 1; i <= maxCountTmp; i++)
                            {
                                FunctionBasic temp = null;
                                HVACFunction temp2 = null;
                                if (this.myHVACFunction.Where(p => p.LoopID == i).Count() > 0)
                                    temp2 = this.myHVACFunction.Where(p => p.LoopID == i).FirstOrDefault();
                                else
                                {
                                    temp2 = new HVACFunction(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                    this.myHVACFunction.Add(temp2);
                                }
                                // A loop is enabled when its LoopID is within the port's count.
                                // With a count of 5, loops 1 to 5 get FunctionEnable 1 and loops 6
                                // to 32 get 0; a count of 0 disables all of them.
                                temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount ? 1 : 0);
                                temp = temp2;
                                // Disabled loops are not queried. Instead, the bytes 1, 0, 0, 0
                                // are appended to ThirdPartConfig without clearing it first.
                                // SaveThirdPartFunctionConfig only sends the first four entries of
                                // that list.
                                if (temp.FunctionEnable != 1)
                                {
                                    temp.ThirdPartConfig.Add(1);
                                    temp.ThirdPartConfig.Add(0);
                                    temp.ThirdPartConfig.Add(0);
                                    temp.ThirdPartConfig.Add(0);
                                }
                                else
                                {
                                    if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                        return false;
                                    // Integer division: 13 + i * 10 / 32 gives 18 for loop 16 and
                                    // 23 for loop 32. Only enabled loops report progress.
                                    OnProcess(13 + i * 10 / maxCountTmp);
                                }
                            }

                            OnProcess(23);
                        }
                    }
                }
            }
            OnProcess(20);
            // Port 2 holds 10 loops on every supported type: HVACFunction entries in
            // myHVACFunction2 on 4538 types, and FHModuleChannel entries in myFHChannel otherwise.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232SH5106BGPort2Convert)
            {
                if (SH5106BGDeviceType.SH5106BGDeviceType4541.Contains(DeviceType)
                    || SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                {
                    int maxCountTmp = 10;
                    foreach (var RS232PortParamTmp in this.mySH5106BGRSPortSetting)
                    {
                        if (RS232PortParamTmp.ID == 2)
                        {
                            if (!ReadPortInterver(RS232PortParamTmp))
                                return false;
                            OnProcess(24);
                            if (!ReadPortCount(RS232PortParamTmp))
                                return false;
                            OnProcess(25);
                            if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                            {
                                for (int i = 1; i <= maxCountTmp; i++)
                                {
                                    FunctionBasic temp = null;
                                    HVACFunction temp2 = null;
                                    // Lookup by LoopID keeps existing entries. A missing loop gets
                                    // a new HVACFunction tied to this device's DeviceGuid and
                                    // ProjectGuid, and adding it to myHVACFunction2 hooks its
                                    // PropertyChanged.
                                    if (this.myHVACFunction2.Where(p => p.LoopID == i).Count() > 0)
                                        temp2 = this.myHVACFunction2.Where(p => p.LoopID == i).FirstOrDefault();
                                    else
                                    {
                                        temp2 = new HVACFunction(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                        this.myHVACFunction2.Add(temp2);
                                    }
                                    temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount ? 1 : 0);
                                    temp = temp2;
                                    if (temp.FunctionEnable != 1)
                                    {
                                        temp.ThirdPartConfig.Add(1);
                                        temp.ThirdPartConfig.Add(0);
                                        temp.ThirdPartConfig.Add(0);
                                        temp.ThirdPartConfig.Add(0);
                                    }
                                    else
                                    {
                                        if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                            return false;
                                        // 26 + i * 10 / 10 gives 27 for loop 1 and 36 for loop 10.
                                        OnProcess(26 + i * 10 / maxCountTmp);
                                    }
                                }
                            }
                            else
                            {
                                // On non-4538 types every loop 1 to 10 is queried whether enabled
                                // or not, and no placeholder bytes are added; FunctionEnable is
                                // still set from the count.
                                for (int i = 1; i <= maxCountTmp; i++)
                                {
                                    FunctionBasic temp = null;
                                    FHModuleChannel temp2 = null;
                                    if (this.myFHChannel.Where(p => p.LoopID == i).Count() > 0)
                                        temp2 = this.myFHChannel.Where(p => p.LoopID == i).FirstOrDefault();
                                    else
                                    {
                                        temp2 = new FHModuleChannel(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                        this.myFHChannel.Add(temp2);
                                    }
                                    temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount ? 1 : 0);
                                    temp = temp2;
                                    if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                        return false;
                                    OnProcess(26 + i * 10 / maxCountTmp);
                                }
                            }
                            OnProcess(36);
                        }
                    }
                }
            }
            OnProcess(40);
            // Port 3 exists on 4542 and 4538 types. On 4538 it has 32 HVACFunction loops in
            // myHVACFunction3. On 4542 it uses FreshAirBasic loops 11 to 20 in myFreshAirList,
            // apart from port 4's loops 1 to 10 in the same list.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232SH5106BGPort3Convert)
            {
                if (SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                {
                    int maxCountTmp = 20;
                    foreach (var RS232PortParamTmp in this.mySH5106BGRSPortSetting)
                    {
                        if (RS232PortParamTmp.ID == 3)
                        {
                            if (!ReadPortInterver(RS232PortParamTmp))
                                return false;
                            OnProcess(37);
                            if (!ReadPortCount(RS232PortParamTmp))
                                return false;
                            OnProcess(38);
                            if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                            {
                                // maxCountTmp is raised from 20 to 32 for this branch, which also
                                // changes the divisor of the progress value.
                                maxCountTmp = 32;
                                for (int i = 1; i <= maxCountTmp; i++)
                                {
                                    FunctionBasic temp = null;
                                    HVACFunction temp2 = null;
                                    if (this.myHVACFunction3.Where(p => p.LoopID == i).Count() > 0)
                                        temp2 = this.myHVACFunction3.Where(p => p.LoopID == i).FirstOrDefault();
                                    else
                                    {
                                        temp2 = new HVACFunction(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                        this.myHVACFunction3.Add(temp2);
                                    }
                                    temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount ? 1 : 0);
                                    temp = temp2;
                                    if (temp.FunctionEnable != 1)
                                    {
                                        temp.ThirdPartConfig.Add(1);
                                        temp.ThirdPartConfig.Add(0);
                                        temp.ThirdPartConfig.Add(0);
                                        temp.ThirdPartConfig.Add(0);
                                    }
                                    else
                                    {
                                        if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                            return false;
                                        OnProcess(38 + i * 10 / maxCountTmp);
                                    }
                                }
                            }
                            else
                            {
                                // Loop 11 is the port's first device. ReadThirdPartFunctionConfig
                                // takes 10 off the LoopID for port 3 on 4542 types, so loop 11
                                // goes out as loop 1.
                                for (int i = 11; i <= maxCountTmp; i++)
                                {
                                    FunctionBasic temp = null;
                                    FreshAirBasic temp2 = null;
                                    if (this.myFreshAirList.Where(p => p.LoopID == i).Count() > 0)
                                        temp2 = this.myFreshAirList.Where(p => p.LoopID == i).FirstOrDefault();
                                    else
                                    {
                                        temp2 = new FreshAirBasic(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                        this.myFreshAirList.Add(temp2);
                                    }
                                    // The + 10 matches the shifted LoopIDs to the count. With a
                                    // count of 3, loops 11, 12 and 13 are enabled and loops 14 to
                                    // 20 are not.
                                    temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount + 10 ? 1 : 0);
                                    temp = temp2;
                                    if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                        return false;
                                    // 38 + i * 10 / 20 gives 43 for loop 11 and 48 for loop 20.
                                    OnProcess(38 + i * 10 / maxCountTmp);
                                }
                            }
                            OnProcess(48);
                        }
                    }
                }
            }
            OnProcess(50);
            // Port 4 exists on all three type lists. 4538 types use 32 HVACFunction loops in
            // myHVACFunction4. Other types use FreshAirBasic loops 1 to 10 in myFreshAirList, each
            // queried whether enabled or not.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232SH5106BGPort4Convert)
            {
                if (SH5106BGDeviceType.SH5106BGDeviceType4541.Contains(DeviceType)
                    || SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                {
                    int maxCountTmp = 10;
                    foreach (var RS232PortParamTmp in this.mySH5106BGRSPortSetting)
                    {
                        if (RS232PortParamTmp.ID == 4)
                        {
                            if (!ReadPortInterver(RS232PortParamTmp))
                                return false;
                            OnProcess(51);
                            if (!ReadPortCount(RS232PortParamTmp))
                                return false;
                            OnProcess(52);
                            if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                            {
                                maxCountTmp = 32;
                                for (int i = 1; i <= maxCountTmp; i++)
                                {
                                    FunctionBasic temp = null;
                                    HVACFunction temp2 = null;
                                    if (this.myHVACFunction4.Where(p => p.LoopID == i).Count() > 0)
                                        temp2 = this.myHVACFunction4.Where(p => p.LoopID == i).FirstOrDefault();
                                    else
                                    {
                                        temp2 = new HVACFunction(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                        this.myHVACFunction4.Add(temp2);
                                    }
                                    temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount ? 1 : 0);
                                    temp = temp2;
                                    if (temp.FunctionEnable != 1)
                                    {
                                        temp.ThirdPartConfig.Add(1);
                                        temp.ThirdPartConfig.Add(0);
                                        temp.ThirdPartConfig.Add(0);
                                        temp.ThirdPartConfig.Add(0);
                                    }
                                    else
                                    {
                                        if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                            return false;
                                        // 53 + i * 10 / 32 ends at 63 for loop 32. The
                                        // FreshAirBasic branch, dividing by 10, also ends at 63.
                                        OnProcess(53 + i * 10 / maxCountTmp);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 1; i <= maxCountTmp; i++)
                                {
                                    FunctionBasic temp = null;
                                    FreshAirBasic temp2 = null;
                                    if (this.myFreshAirList.Where(p => p.LoopID == i).Count() > 0)
                                        temp2 = this.myFreshAirList.Where(p => p.LoopID == i).FirstOrDefault();
                                    else
                                    {
                                        temp2 = new FreshAirBasic(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                        this.myFreshAirList.Add(temp2);
                                    }
                                    temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount ? 1 : 0);
                                    temp = temp2;
                                    if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                        return false;
                                    OnProcess(53 + i * 10 / maxCountTmp);
                                }
                            }
                            OnProcess(63);
                        }
                    }
                }
            }
            // Port 5 is 4538 only. It stores its 10 FreshAirBasic loops in myFreshAirList, the
            // list that ports 3 and 4 use on other types, and it uses the same placeholder rule
            // for disabled loops as the HVAC ports.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232SH5106BGPort5Convert)
            {
                if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                {
                    int maxCountTmp = 10;
                    foreach (var RS232PortParamTmp in this.mySH5106BGRSPortSetting)
                    {
                        if (RS232PortParamTmp.ID == 5)
                        {
                            if (!ReadPortInterver(RS232PortParamTmp))
                                return false;
                            OnProcess(64);
                            if (!ReadPortCount(RS232PortParamTmp))
                                return false;
                            OnProcess(65);
                            for (int i = 1; i <= maxCountTmp; i++)
                            {
                                FunctionBasic temp = null;
                                FreshAirBasic temp2 = null;
                                if (this.myFreshAirList.Where(p => p.LoopID == i).Count() > 0)
                                    temp2 = this.myFreshAirList.Where(p => p.LoopID == i).FirstOrDefault();
                                else
                                {
                                    temp2 = new FreshAirBasic(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                                    this.myFreshAirList.Add(temp2);
                                }
                                temp2.FunctionEnable = (byte)(temp2.LoopID <= RS232PortParamTmp.ThirdPardConfigCount ? 1 : 0);
                                temp = temp2;
                                if (temp.FunctionEnable != 1)
                                {
                                    temp.ThirdPartConfig.Add(1);
                                    temp.ThirdPartConfig.Add(0);
                                    temp.ThirdPartConfig.Add(0);
                                    temp.ThirdPartConfig.Add(0);
                                }
                                else
                                {
                                    if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                                        return false;
                                    OnProcess(66 + i * 10 / maxCountTmp);
                                }
                            }
                            OnProcess(76);
                        }
                    }
                }
            }
            // The remark and read-page step runs last, and only if every selected port section
            // succeeded.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                return false;
            OnProcess(100); sendbuf = null;
            return true;
        }
        /// <summary>
        /// 把数据保存到设备中
        /// </summary>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Writes the settings back to the device. After the base pages, each entry of
            // mySH5106BGRSPortSetting is handled in collection order: its port parameters, refresh
            // interval and count, then the loop entries that belong to that port for this type.
            // With AllInfo every item is sent. With any other PageIndex, only items whose own
            // dirty flag is set are sent, whatever the page. A failed exchange returns false at
            // once.
            byte[] sendbuf = null;
            if (!SaveDeviceBasciCommonConfig(PageIndex))
                return false;
            OnProcess(1);
            // Ports are saved only for the three known type lists; other types go straight on to
            // clearing isDeviceInfoChanged.
            if (SH5106BGDeviceType.SH5106BGDeviceType4541.Contains(DeviceType)
                || SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
            {
                foreach (var temp in this.mySH5106BGRSPortSetting)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSavePortInfo)
                    {
                        // Three bytes: the port ID, then Param1 and Param2, as ReadDeviceConfig
                        // took them from reply bytes 26 and 27.
                        sendbuf = new byte[3] { temp.ID, temp.Param1, temp.Param2 };
                        if (HDLUDP.AddBufToSndList(ref sendbuf, 0x6002, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0]))
                        {
                            temp.isSavePortInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    // Progress is spaced by port ID. For port 3, (3 - 1) * 10 puts these steps at
                    // 22, 23 and 24 and the loop step at 27.
                    OnProcess(2 + (temp.ID - 1) * 10);
                    if (!SavePortInterver(PageIndex, temp))
                        return false;
                    OnProcess(3 + (temp.ID - 1) * 10);
                    if (!SavePortCount(PageIndex, temp))
                        return false;
                    OnProcess(4 + (temp.ID - 1) * 10);
                    if (temp.ID == 1)
                    {
                        if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                        {
                            // Port 1 (4538 only) passes every entry of myHVACFunction, disabled
                            // loops included. Each entry is still skipped inside unless AllInfo is
                            // given or its isSaveName is set.
                            if (myHVACFunction.Count > 0)
                            {
                                foreach (var item in myHVACFunction)
                                {
                                    if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                        return false;
                                }
                            }

                        }
                        OnProcess(5 + (temp.ID - 1) * 10);
                    }
                    else if (temp.ID == 2)
                    {
                        if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                        {
                            if (myHVACFunction2.Count > 0)
                            {
                                foreach (var item in myHVACFunction2)
                                {
                                    if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                        return false;
                                }
                            }

                        }
                        else
                        {
                            if (myFHChannel.Count > 0)
                            {
                                foreach (var item in myFHChannel)
                                {
                                    if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                        return false;
                                }
                            }
                        }
                        OnProcess(6 + (temp.ID - 1) * 10);
                    }
                    else if (temp.ID == 3)
                    {
                        if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                        {
                            if (myHVACFunction3.Count > 0)
                            {
                                foreach (var item in myHVACFunction3)
                                {
                                    if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                        return false;
                                }
                            }

                        }
                        else
                        {
                            if (myFreshAirList.Count > 0)
                            {
                                // Only loops 11 up to count + 10 are sent. With a count of 3 that
                                // is loops 11, 12 and 13, which leaves out port 4's loops and the
                                // disabled loops in the shared list.
                                List<FreshAirBasic> LST = myFreshAirList.Where(p => p.LoopID <= temp.ThirdPardConfigCount + 10 && p.LoopID > 10).ToList();
                                foreach (var item in LST)
                                {
                                    if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                        return false;
                                }
                            }

                        }
                        OnProcess(7 + (temp.ID - 1) * 10);
                    }
                    else if (temp.ID == 4)
                    {
                        // 4542 types send the myFreshAirList loops with LoopID up to the count.
                        // Types only in the 4541 list, in the last branch, pass every entry of the
                        // list.
                        if (SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType))
                        {
                            List<FreshAirBasic> LST = myFreshAirList.Where(p => p.LoopID <= temp.ThirdPardConfigCount).ToList();
                            foreach (var item in LST)
                            {
                                if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                    return false;
                            }

                        }
                        else if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                        {
                            if (myHVACFunction4.Count > 0)
                            {
                                foreach (var item in myHVACFunction4)
                                {
                                    if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                        return false;
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in myFreshAirList)
                            {
                                if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                    return false;
                            }
                        }
                        OnProcess(8 + (temp.ID - 1) * 10);
                    }
                    else if (temp.ID == 5)
                    {
                        if (SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType))
                        {
                            // On 4538 types port 5 passes every entry of myFreshAirList; each
                            // entry's isSaveName still decides outside AllInfo.
                            foreach (var item in myFreshAirList)
                            {
                                if (!SaveThirdPartFunctionConfig(PageIndex, temp, item))
                                    return false;
                            }
                        }
                        OnProcess(9 + (temp.ID - 1) * 10);
                    }
                }


            }
            // Reached only when every port and loop went through, so an early false return leaves
            // this flag as it was.
            isDeviceInfoChanged = false;
            sendbuf = null;
            OnProcess(100);
            return true;
        }
        /// <summary>
        /// 读取通讯口间隔时间
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool ReadPortInterver(RS232PortParam temp)
        {
            // Sends the port ID with command 0x6004. On a reply, byte 26 becomes the port's
            // refresh interval and the dirty flag is cleared, since the value now matches the
            // device. Returns false when the exchange fails.
            byte[] sendbuf = new byte[1] { temp.ID };
            if (HDLUDP.AddBufToSndList(ref sendbuf, 0x6004, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0]))
            {
                temp.ThirdPardRefreshInterval = sendbuf[26];
                temp.isSaveThirdPardRefreshInterval = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        public bool SavePortInterver(DeviceReadPageDefine PageIndex, RS232PortParam temp)
        {
            // Sends [ID, interval] with 0x6006 only for AllInfo or when
            // isSaveThirdPardRefreshInterval is set. Otherwise it returns true without any
            // exchange.
            if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveThirdPardRefreshInterval)
            {
                byte[] sendbuf = new byte[2] { temp.ID, temp.ThirdPardRefreshInterval };
                if (HDLUDP.AddBufToSndList(ref sendbuf, 0x6006, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0]))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                    temp.isSaveThirdPardRefreshInterval = false;
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 读取通讯口下挂地暖数目
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool ReadPortCount(RS232PortParam temp)
        {
            // Requests the port's device count with 0x6008. Reply byte 26 becomes
            // ThirdPardConfigCount, which ReadDeviceConfig then compares with each LoopID to set
            // FunctionEnable.
            byte[] sendbuf = new byte[1] { temp.ID };
            if (HDLUDP.AddBufToSndList(ref sendbuf, 0x6008, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0]))
            {
                temp.ThirdPardConfigCount = sendbuf[26];
                temp.isSaveThirdPardConfigCount = false;
                // On 4541 types a count outside 1 to 10 is replaced by 1 and marked dirty, so the
                // next save writes 1 back. A reply of 0 or 12 both end up as 1.
                if (SH5106BGDeviceType.SH5106BGDeviceType4541.Contains(DeviceType))
                {
                    if (temp.ThirdPardConfigCount > 10 || temp.ThirdPardConfigCount < 1)
                    {
                        temp.ThirdPardConfigCount = 1; temp.isSaveThirdPardConfigCount = true;
                    }
                }
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        public bool SavePortCount(DeviceReadPageDefine PageIndex, RS232PortParam temp)
        {
            // Follows the SavePortInterver pattern with 0x600A and [ID, count]. The dirty flag may
            // come from ReadPortCount's 4541 range correction rather than from an edit.
            if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveThirdPardConfigCount)
            {
                byte[] sendbuf = new byte[2] { temp.ID, temp.ThirdPardConfigCount };
                if (HDLUDP.AddBufToSndList(ref sendbuf, 0x600A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0]))
                {
                    temp.isSaveThirdPardConfigCount = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 读取第三方地暖
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool ReadThirdPartFunctionConfig(RS232PortParam RS232PortParamTmp, FunctionBasic temp)
        {
            // Requests one loop's config with 0x600C, sending [port ID, loop number] and passing
            // both bytes again as extra arguments. LoopID is cast to a byte, which holds for the
            // loop numbers 1 to 32 used by ReadDeviceConfig.
            byte[] sendbuf = new byte[2];
            sendbuf[0] = RS232PortParamTmp.ID;
            sendbuf[1] = (byte)temp.LoopID;
            // For port 3 on 4542 types the stored LoopIDs run 11 to 20, so 10 is taken off: LoopID
            // 14 is sent as 4. Other ports and types send the LoopID unchanged.
            if (SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType))
            {
                if (RS232PortParamTmp.ID == 3)
                {
                    //要减去10
                    if (sendbuf[1] > 10)
                    {
                        sendbuf[1] = (byte)(sendbuf[1] - 10);
                    }
                }
            }
            if (HDLUDP.AddBufToSndList(ref sendbuf, 0x600C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0], sendbuf[1]))
            {
                // Reply layout: bytes 27 to 30 are the four config bytes, which replace the old
                // list, and bytes 31 to 40 are the 10-byte name.
                temp.ThirdPartConfig.Clear();
                for (byte i = 27; i <= 30; i++)
                    temp.ThirdPartConfig.Add(sendbuf[i]);
                byte[] szTemp = new byte[10];
                Array.Copy(sendbuf, 31, szTemp, 0, szTemp.Length);
                temp.Name = CommonFunction.Byte2String(szTemp);
                // Name and config now match the device, so isSaveName is cleared.
                temp.isSaveName = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Builds a 16-byte 0x600E payload: byte 0 is the port ID, byte 1 the loop number (shifted
        /// as in the read), bytes 2 to 5 the config and bytes 6 to 15 the name. Outside AllInfo,
        /// isSaveName alone decides whether anything is sent.
        /// </summary>
        public bool SaveThirdPartFunctionConfig(DeviceReadPageDefine PageIndex, RS232PortParam RS232PortParamTmp, FunctionBasic temp)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName)
            {
                byte[] sendbuf = new byte[16];
                sendbuf[0] = RS232PortParamTmp.ID;
                sendbuf[1] = (byte)temp.LoopID;
                if (SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(DeviceType))
                {
                    if (RS232PortParamTmp.ID == 3)
                    {
                        //要减去10
                        if (sendbuf[1] > 10)
                        {
                            sendbuf[1] = (byte)(sendbuf[1] - 10);
                        }
                    }
                }
                if (temp.ThirdPartConfig.Count > 0)
                {
                    // Copies at most the first four config bytes. A shorter list leaves the rest
                    // 0: with two entries, bytes 2 and 3 are filled and bytes 4 and 5 stay 0.
                    for (var j = 0; j < 4; j++)
                    {
                        if (temp.ThirdPartConfig.Count > j)
                            sendbuf[2 + j] = temp.ThirdPartConfig[j];
                    }
                }
                var tempname = CommonFunction.StringToByte(temp.Name);
                // Names longer than 10 bytes are cut to 10. Shorter names leave the remaining name
                // bytes of the buffer at 0.
                if (tempname.Length <= 10)
                    Array.Copy(tempname, 0, sendbuf, 6, tempname.Length);
                else
                    Array.Copy(tempname, 0, sendbuf, 6, 10);

                if (HDLUDP.AddBufToSndList(ref sendbuf, 0x600E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sendbuf[0], sendbuf[1]))
                {
                    // isSaveName is cleared only after a successful exchange, so a failed save
                    // keeps the loop marked for the next attempt.
                    temp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

    }
}
