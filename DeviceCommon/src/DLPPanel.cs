/*
 * Models a DLP-type panel and moves its configuration between this object and the device, page by
 * page, as HDLUDP request buffers. ReadDeviceConfig and SaveDeviceConfig first run the base class
 * step. They then go through feature groups: scene combination keys, humidity source, shortcuts,
 * air conditioning, floor heating, background music, fresh air and base info. Each group is gated
 * by the page requested and by whether DeviceType is in the DLPPanelDeviceTypeList sets. Most
 * steps return false on a failed exchange, and the caller stops at once. isSave flags mark edits
 * so a partial save writes only what changed, and the observable collections forward item edits as
 * property-change notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonUserControl;
using DeviceCommon;
using Newtonsoft.Json;
using static DeviceCommon.PanelAC;

namespace DeviceCommon
{
    /// <summary>
    /// The sub-model lists myPanelACList, myPanleFHList, myPanelMusic and myPanelFreshAir are
    /// reused or filled by the reads, usually through their first entry, and every entry in them is
    /// walked by the saves.
    /// </summary>
    public class DLPPanel : PanelBasic
    {
        /// <summary>
        /// JsonProperty makes Newtonsoft.Json serialize this private field, so the saved JSON
        /// carries this fixed marker string; DLPPanelJsonMark exposes it read-only.
        /// </summary>
        [JsonProperty]
        string _DLPPanelJsonMark = "DLPPanel";
        /// <summary>
        /// Filled by ReadPageCombinationWays with one entry per key, IDs 0 to 3, in ID order;
        /// SavePageCombinationWays relies on list position matching the key index.
        /// </summary>
        public ObservableCollection<PageCombinationWay> PageCombinationWays = new ObservableCollection<PageCombinationWay>();//组合方式

        /// <summary>
        /// Sensors of the humidity source; SaveHumidityOutdoorSource writes four bytes per entry,
        /// and edits on entries added here are reported as HumiditySourceInfo.
        /// </summary>
        public ObservableCollection<SensorInfo> HumidityOutdoorSensor = new ObservableCollection<SensorInfo>();

        /// <summary>
        /// FY-OLED自定义按键功能，包括第一个备用按键可以自定义按键值，后三个可以设置功能
        /// </summary>
        public ObservableCollection<byte> FYOLEDCustomButton = new ObservableCollection<byte>();

        //湿度源类型，4自动，5为直接，6人像传感器同步
        private byte _HumiditySourceType = 0;

        /// <summary>
        /// Subscribing in the constructor, before any item exists, means every later Add, including
        /// those done by the reads, is seen by the handlers below.
        /// </summary>
        public DLPPanel()
        {
            PageCombinationWays.CollectionChanged += PageCombinationWays_CollectionChanged;
            HumidityOutdoorSensor.CollectionChanged += HumidityOutdoorSensor_CollectionChanged;
            FYOLEDCustomButton.CollectionChanged += FYOLEDCustomButton_CollectionChanged;
        }

        /// <summary>
        /// Any change to the button list, including the Clear and the four Adds in
        /// ReadFYOLEDCustomButton, raises a FYOLEDCustomButton notification with the collection as
        /// sender.
        /// </summary>
        void FYOLEDCustomButton_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "FYOLEDCustomButton");
        }

        /// <summary>
        /// Only Add actions are handled: each new SensorInfo gets its PropertyChanged wired to
        /// HumidityOutdoorSensor_PropertyChanged. Unlike the other two collection handlers, the
        /// collection change itself raises no notification here.
        /// </summary>
        void HumidityOutdoorSensor_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var z in e.NewItems)
                {
                    if (z != null && z is SensorInfo)
                    {
                        (z as SensorInfo).PropertyChanged += HumidityOutdoorSensor_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Reports a sensor edit under HumiditySourceInfo, the same name the HumiditySourceType
        /// setter uses, so listeners watch one name for the whole humidity source.
        /// </summary>
        void HumidityOutdoorSensor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "HumiditySourceInfo");
        }


        /// <summary>
        /// Wires each added PageCombinationWay to PageCombinationWay_PropertyChanged, then notifies
        /// for every action, not only Add.
        /// </summary>
        void PageCombinationWays_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var z in e.NewItems)
                {
                    if (z != null && z is PageCombinationWay)
                    {
                        (z as PageCombinationWay).PropertyChanged += PageCombinationWay_PropertyChanged;
                    }
                }
            }
            // The empty name and this panel as sender are used for every action, so the Clear at
            // the start of ReadPageCombinationWays and each of its four Adds all produce this
            // notification.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Prefixes the item's property name: a CombinationWay edit is reported as
        /// PageCombinationWays_CombinationWay and a flag change as
        /// PageCombinationWays_isSaveCombinationWay, with the item as sender.
        /// </summary>
        void PageCombinationWay_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "PageCombinationWays_" + e.PropertyName);
        }

        public string DLPPanelJsonMark { get { return _DLPPanelJsonMark; } }

        /// <summary>
        /// The setter raises HumiditySourceInfo with the new byte value as the sender argument
        /// rather than the panel; ReadHumidityOutdoorSource assigns it from reply byte 29.
        /// </summary>
        public byte HumiditySourceType
        {
            get { return _HumiditySourceType; }
            set { _HumiditySourceType = value; NotifyPropertyChanged(_HumiditySourceType, "HumiditySourceInfo"); }
        }

        /// <summary>
        /// Cleared after a successful ReadHumidityOutdoorSource or SaveHumidityOutdoorSource; while
        /// true, a save for a page other than AllInfo still writes the humidity source.
        /// </summary>
        public bool isSaveHumiditySource { get; set; }//是否需要单独保存湿度源
        /// <summary>
        /// Cleared by ReadFYOLEDCustomButton and SaveFYOLEDCustomButton; a partial SaveDeviceConfig
        /// writes the buttons only while this is true.
        /// </summary>
        public bool isSaveFYOLEDCustomButton { get; set; }//是否需要单独保存按钮设置

        /// <summary>
        /// Reads every page by calling ReadDeviceConfig with AllInfo and discards its success
        /// result.
        /// </summary>
        public void ReadDLPPanleDefaulConfig()
        {
            this.ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// 读取场景组合按键
        /// </summary>
        /// <returns></returns>
        public bool ReadPageCombinationWays()
        {
            //读取
            PageCombinationWays.Clear();
            // Four requests, one per key index 0 to 3, each with the index as its one-byte
            // payload. A failure returns false at once, leaving only the entries read so far,
            // because the Clear above has already run.
            for (byte Zero = 0; Zero < 4; Zero++)
            {
                byte[] zero1 = { Zero };
                // zero1 is passed by ref and index 27 is read from it afterwards, so on success
                // the array holds the device's reply rather than the one-byte request.
                if (HDLUDP.AddBufToSndList(ref zero1, 57616,
                    SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, zero1[0]))
                {
                    PageCombinationWay pageCombinationWay = new PageCombinationWay();
                    pageCombinationWay.ID = Zero;//0--93
                    // Assigning through the setter turns any reply value above 7 into 0 and sets
                    // isSaveCombinationWay; the next line sets that flag false again, so the reset
                    // value is not queued for a partial save.
                    pageCombinationWay.CombinationWay = zero1[27];//0-93
                    pageCombinationWay.isSaveCombinationWay = false;
                    // The item is added only after its fields are set, so those assignments raise
                    // nothing through the panel; only the Add itself reaches the collection
                    // handler, which hooks the item from here on.
                    PageCombinationWays.Add(pageCombinationWay);
                    // Waits 10 between reads; SavePageCombinationWays waits 50 between writes.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            // True only when all four keys were read.
            return true;
        }

        /// <summary>
        /// 保存场景组合按键
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public bool SavePageCombinationWays(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            //保存
            for (byte Zero = 0; Zero < PageCombinationWays.Count; Zero++)
            {
                // With AllInfo every key is written; otherwise only keys whose
                // isSaveCombinationWay is true. An empty list sends nothing and returns true.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageCombinationWays[Zero].isSaveCombinationWay)
                {
                    // Two-byte payload, key index then combination way, e.g. {2, 5} for key 2 with
                    // way 5. The loop counter serves as the key index, which matches ID only while
                    // list position equals ID, as ReadPageCombinationWays builds it.
                    byte[] zero1 = { Zero, PageCombinationWays[Zero].CombinationWay };
                    if (HDLUDP.AddBufToSndList(ref zero1, 57618,
                        SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, zero1[0]))
                    {
                        // The flag is cleared only after a successful send. On a failure the
                        // method returns, so that key and the keys after it keep their flags for a
                        // later save.
                        PageCombinationWays[Zero].isSaveCombinationWay = false;
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the requested page, or all of them for AllInfo, and stops with false at the first
        /// failed step. The values passed to OnProcess rise through the read, and 100 comes only
        /// after the remark and additional-settings read succeeds.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // The base class read runs first; if it fails, nothing specific to this panel is read.
            if (!base.ReadDeviceConfig(PageIndex))
                return false;
            /********************************7按键--7*********************************/
            if (!DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(this.DeviceType))
            {
                /********************************页面33--33*********************************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelButton)
                {
                    // Scene combination keys are read only for types outside
                    // minTileOlePanelDeviceType, and those types also skip OnProcess(33).
                    if (!ReadPageCombinationWays())
                        return false;
                    this.OnProcess(33);
                }
            }
            /********************************页面0基本信息--34*********************************/
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBasic)
            {
                // The humidity source is read only for types in
                // mintDLPJustWithHumidityAndTempDisplayType, and this branch reports no progress
                // value.
                if (DLPPanelDeviceTypeList.mintDLPJustWithHumidityAndTempDisplayType.Contains(this.DeviceType))
                {

                    if (!ReadHumidityOutdoorSource())
                        return false;
                }
            }

            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelPageOverview)//快捷方式
            {
                // Shortcut links are read for AllInfo or the page-overview page, for every device
                // type.
                if (!this.ReadShortcutLink())
                    return false;
            }
            /********************************页面34空调页********************************/
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelAC)
            {

                // SetPanelAC reuses or creates the first AC model and resets its PageID to 0. The
                // AC reads then run in a fixed order: HVAC info, speed and mode, temperature
                // range, IRAC enable, power saving and swing, automatic control, sensor info.
                PanelAC myPanelAC = this.SetPanelAC();
                /********************空调控制34***********************/
                if (!myPanelAC.ReadHVACInfo(this))
                    return false;
                this.OnProcess(34);
                /********************空调风速模式选择35***********************/
                if (!myPanelAC.ReadACSpeedAndModeChoose(this))
                    return false;
                this.OnProcess(35);
                /********************空调温度范围36***********************/
                if (!myPanelAC.ReadPanelTemperatureRange(this))
                    return false;
                this.OnProcess(36);
                /********************控制器状态37***********************/
                if (!myPanelAC.ReadIRACEnable(this))
                    return false;

                this.OnProcess(37);
                /********************省电与扫风38***********************/
                if (!myPanelAC.ReadACSavePowerAndSwing(this))
                    return false;

                this.OnProcess(38);
                /********************自动控制39***********************/
                if (!myPanelAC.ReadIRAutomaticControl(this))
                    return false;
                this.OnProcess(39);


                /********************传感器信息40***********************/
                if (!myPanelAC.ReadACSensorInfo(this))
                    return false;

                this.OnProcess(40);




                /********************红外转发41***********************/
                if (!DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(this.DeviceType)
                    && !DLPPanelDeviceTypeList.mintDLPWithHumiditySource.Contains(this.DeviceType))
                {
                    // Infrared data is read only on a full read, even when the AC page alone was
                    // requested, and only for types outside both excluded lists; OnProcess(41) is
                    // reported either way.
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo)
                    {
                        if (!myPanelAC.ReadInfrared(this, this.TemperatureUnit, false))
                            return false;
                    }
                }
                this.OnProcess(41);
                /***********************************************************/
                /********************状态42***********************/
                if (myPanelAC.Enable == 1)
                {
                    if (!myPanelAC.ReadCurrentStatus(this))
                        return false;
                    /********************三同步与增机42-43***********************/
                    if (!DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(this.DeviceType)
                        && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(this.DeviceType))
                    {
                        if (!myPanelAC.ReadACSysnchronousList(this))
                            return false;

                        if (!myPanelAC.ReadPanelSlaveList(this))
                            return false;
                    }
                }

                // This check sits inside the AC page block, so the custom buttons are read only
                // for AllInfo or PanelAC.
                if (DLPPanelDeviceTypeList.dlpButtonAndItsFunction.Contains(this.DeviceType))//三按键加面板满足这个条件
                {
                    if (!ReadFYOLEDCustomButton())//4按键自定义功能需要读取
                        return false;
                }
            }

            //只有24寸，具备地暖的设备才有
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelFH)
            {
                /********************24，15寸地暖45***********************/
                if (!DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(this.DeviceType)
                    && !DLPPanelDeviceTypeList.RENVETO3PLCDSpecialDeviceType.Contains(this.DeviceType)
                    && !DLPPanelDeviceTypeList.mintDLPwithoutFloorHeating.Contains(this.DeviceType))
                {
                    // A newly created floor-heating model is added to myPanleFHList only after its
                    // reads finish, so a failed read leaves the list empty. An existing list is
                    // cut down to its first entry.
                    bool isNeedAdd = false;
                    PanelFH myPanelFH = null;
                    if (myPanleFHList.Count > 0)//24读第一个，清掉其他的地暖
                    {
                        myPanelFH = myPanleFHList[0];
                        // Removing from the last index down to 1 keeps the indices still to be
                        // visited valid. For example, with 3 entries, index 2 and then index 1 are
                        // removed, leaving entry 0.
                        if (myPanleFHList.Count > 1)
                            for (int Zero = myPanleFHList.Count - 1; Zero >= 1; Zero--)
                                myPanleFHList.RemoveAt(Zero);
                    }
                    else
                    {
                        isNeedAdd = true;
                        myPanelFH = new PanelFH(this.DeviceGuid, this.ProjectGuid);
                    }
                    PanelAC myPanelAC = null;
                    // Unlike the floor-heating model, a missing AC model is added to the list at
                    // once, before any read, so it stays even if the temperature range read below
                    // fails.
                    if (myPanelACList.Count > 0)//24读第一个，清掉其他的地暖
                    {
                        myPanelAC = myPanelACList[0];
                    }
                    else
                    {
                        myPanelAC = new PanelAC(this.DeviceGuid, this.ProjectGuid);
                        myPanelACList.Add(myPanelAC);
                    }
                    /********************温度范围44***********************/
                    if (!myPanelAC.ReadPanelTemperatureRange(this))
                        return false;
                    // The progress values 42 to 47 in this block are the same values that follow
                    // the AC page in a full read.
                    this.OnProcess(42);
                    /********************地暖配置45***********************/
                    if (!myPanelFH.ReadFHConfig(this))
                        return false;
                    this.OnProcess(43);
                    /********************地暖通道选择46***********************/
                    if (!myPanelFH.ReadFHChannelChoose(this))
                        return false;
                    this.OnProcess(44);
                    /********************继电器选择47***********************/
                    if (!myPanelFH.ReadRelayChoose(this))
                        return false;
                    this.OnProcess(45);
                    /********************高级设定48***********************/
                    if (!myPanelFH.ReadFHAdvTarget(this))
                        return false;
                    this.OnProcess(46);
                    /********************状态49***********************/
                    //换成针对于房间的目标温度，采样方式等配置
                    myPanelFH.ReadCurrentStatus(this);
                    this.OnProcess(47);
                    if (isNeedAdd)
                        myPanleFHList.Add(myPanelFH);
                }
            }
            /********************************背景音乐页50-52*********************************/
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelMusic)
            {
                //除24寸的新风面板、9.6寸24按键外所有面板都具有此功能
                if (!DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(this.DeviceType)
                    && !DLPPanelDeviceTypeList.ZenroviaDLPDeviceType9101.Contains(this.DeviceType)
                    && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(this.DeviceType))
                {
                    // Reuses the first music model, or creates one and stores it at once. The
                    // basic, zone and target reads then run in order, and any failure ends the
                    // whole read.
                    MusicPanel myMusicPanel = null;
                    if (myPanelMusic.Count > 0)
                        myMusicPanel = myPanelMusic[0];
                    else
                    {
                        myMusicPanel = new MusicPanel(this.DeviceGuid, this.ProjectGuid);
                        myPanelMusic.Add(myMusicPanel);
                    }
                    /********************背景音乐基础50***********************/
                    if (!myMusicPanel.ReadMusicBasicInfo(this))
                        return false;
                    this.OnProcess(48);
                    /********************背景音乐控制Zone区域情况51***********************/
                    if (!myMusicPanel.ReadMusicZoneInfo(this))
                        return false;
                    this.OnProcess(49);
                    /********************背景音乐目标的增加删除52***********************/
                    if (!myMusicPanel.ReadMusicTarget(this))
                        return false;
                    this.OnProcess(50);
                    /***********************************************************/
                }
            }
            /********************************24，15新风页53-54*********************************/
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelFreshAir)
            {
                //除24寸新风面板外 其他面板都具有此功能
                if ((DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(this.DeviceType)
                    || DLPPanelDeviceTypeList.RenveToDLPWithFreshAirDeviceType.Contains(this.DeviceType))
                    && !DLPPanelDeviceTypeList.NewWindPanleWithoutFreshAir.Contains(this.DeviceType))
                {
                    // Runs for types in minDLPWithNewWindDeviceType or
                    // RenveToDLPWithFreshAirDeviceType unless they are in
                    // NewWindPanleWithoutFreshAir. The first fresh-air model is reused, or created
                    // and stored before reading.
                    PanelFreshAir myFreshAir = null;
                    if (myPanelFreshAir.Count > 0)
                        myFreshAir = myPanelFreshAir[0];
                    else//第一次生成新风
                    {
                        myFreshAir = new PanelFreshAir(this.DeviceGuid, this.ProjectGuid);
                        myPanelFreshAir.Add(myFreshAir);
                    }
                    /********************新风通道组态53***********************/
                    if (!myFreshAir.ReadFreshAirChannel(this))
                        return false;
                    this.OnProcess(51);
                    /********************新风显示模式组态54***********************/
                    if (!myFreshAir.ReadDisplayType(this))
                        return false;
                    this.OnProcess(52);
                    /********************新风通道数量组态55***********************/
                    if (!myFreshAir.ReadChannelCount(this))
                        return false;
                    this.OnProcess(53);
                    /********************新风查询设置56***********************/
                    if (!myFreshAir.ReadQuerySetting(this))
                        return false;
                    this.OnProcess(54);
                    /***********************************************************/
                }
            }

            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBase)
            {
                if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType))
                {
                    // Base info is read only for types in NormalWIFIPanelDeviceType.
                    if (!ReadBaseInfo(54))
                        return false;
                }
            }
            /*****************************备注，附加设置---55/56-100********************************/
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex))
                return false;
            else
            {
                // Progress reaches 100 only when the remark and additional-settings read succeeds;
                // otherwise false is returned without it.
                this.OnProcess(100);
                return true;
            }

        }

        /// <summary>
        /// Writes sections in a fixed order after the base save; for AllInfo each section writes
        /// everything, otherwise only parts whose isSave flag is set, and the first failed write
        /// returns false. Unlike the read, it walks every AC, floor-heating, music and fresh-air
        /// model in the lists, not just the first.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            // Scene combination keys are saved for every device type, with no type check; an empty
            // list sends nothing.
            if (!SavePageCombinationWays(PageIndex))//保存设置
                return false;
            if (DLPPanelDeviceTypeList.mintDLPJustWithHumidityAndTempDisplayType.Contains(this.DeviceType))
            {
                if (!SaveHumidityOutdoorSource(PageIndex))
                    return false;
            }
            this.OnProcess(35);
            // Shortcut links go out for AllInfo or when isSaveShortcutLink is set.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || (isSaveShortcutLink))
            {
                if (!this.SaveShortcutLink())
                    return false;
            }

            // Each AC model runs the same sequence, so progress values repeat per model; with two
            // models, progress climbs from 36 to 44 or 45 twice.
            foreach (PanelAC myPanelAC in myPanelACList)
            {
                /********************空调控制36***********************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveHVACInfo)
                    if (!myPanelAC.SaveHVACInfo(this))
                        return false;
                this.OnProcess(36);
                /********************空调风速模式选择37***********************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveSpeedAndModeChoose)
                    if (!myPanelAC.SaveACSpeedAndModeChoose(this))
                        return false;
                this.OnProcess(37);
                /********************空调温度范围38***********************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveTemperatureRange)
                    if (!myPanelAC.SavePanelTemperatureRange(this.TemperatureUnit, this))
                        return false;
                this.OnProcess(38);
                /********************控制器状态39***********************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||myPanelAC.isSaveIRACEnable)
                    if (!myPanelAC.SaveIRACEnable(this))
                        return false;
                this.OnProcess(39);
                /********************省电与扫风40***********************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSavePowerAndSwing)
                    if (!myPanelAC.SaveACSavePowerAndSwing(this))
                        return false;
                this.OnProcess(40);
                /********************自动控制41***********************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveControlACRunning)
                    if (!myPanelAC.SaveIRAutomaticControl(this))
                        return false;
                this.OnProcess(41);
                /********************传感器信息42***********************/
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveSensorInfo)
                    if (!myPanelAC.SaveACSensorInfo(this))
                        return false;
                this.OnProcess(42);
                /********************状态43***********************/
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveACStatus) && (myPanelAC.Enable == 1))
                    if (!myPanelAC.SaveCurrentStatus(this))
                        return false;
                this.OnProcess(44);
                /********************红外转发44***********************/
                if (!DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(this.DeviceType)
                    && !DLPPanelDeviceTypeList.mintDLPWithHumiditySource.Contains(this.DeviceType))
                {
                    // SaveInfrared receives PageIndex and has no flag test here. The music zone
                    // and target saves and SaveFreshAirChannel below are called the same way.
                    if (!myPanelAC.SaveInfrared(this,PageIndex))
                        return false;
                    this.OnProcess(45);
                }
                /***********************************************************/
                if (!DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(this.DeviceType)
                    && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(this.DeviceType))
                {
                    /********************三同步与增机45-46***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveSynchronousACList)
                    {
                        if (!myPanelAC.SaveACSysnchronousList(this))
                            return false;
                    }

                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelAC.isSaveAddtionalACList)
                    {
                        if (!myPanelAC.SavePanelSlaveList(this))
                            return false;
                    }
                }
            }


            // Custom buttons are saved once per panel, outside the AC loop, for types in
            // dlpButtonAndItsFunction.
            if (DLPPanelDeviceTypeList.dlpButtonAndItsFunction.Contains(this.DeviceType))//三按键加面板满足这个条件
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveFYOLEDCustomButton)
                {
                    if (!this.SaveFYOLEDCustomButton())//4按键自定义功能需要保存
                        return false;
                }
            }
            //只有24寸，具备地暖的设备才有
            /********************24，15寸地暖48***********************/
            if (!DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(this.DeviceType)
                && !DLPPanelDeviceTypeList.RENVETO3PLCDSpecialDeviceType.Contains(this.DeviceType)
                && !DLPPanelDeviceTypeList.mintDLPwithoutFloorHeating.Contains(this.DeviceType))
            {
                // Each floor-heating step reports its progress value only when it actually writes,
                // so a partial save may skip several values.
                for (int Zero = 0; Zero < myPanleFHList.Count; Zero++)
                {
                    PanelFH myPanelFH = myPanleFHList[Zero];
                    /********************地暖配置48***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelFH.isSaveFHConfig)
                    {
                        if (!myPanelFH.SaveFHConfig(this.TemperatureUnit, this))
                            return false;
                        this.OnProcess(46);
                    }
                    /********************地暖通道选择49***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelFH.isSaveFHChannelChoose)
                    {
                        if (!myPanelFH.SaveFHChannelChoose(this))
                            return false;
                        this.OnProcess(47);
                    }
                    /********************继电器选择50***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelFH.isSaveRelayChoose)
                    {
                        if (!myPanelFH.SaveRelayChoose(this))
                            return false;
                        this.OnProcess(48);
                    }
                    /********************状态51***********************/
                    if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myPanelFH.isSaveFHStatus) && myPanelFH.Enable == 1)
                    {
                        if (!myPanelFH.SaveCurrentStatus(this.TemperatureUnit, this))
                            return false;
                        this.OnProcess(49);
                    }
                    /***********************************************************/
                }
            }
            /********************************背景音乐页52*********************************/
            if (!DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(this.DeviceType)
                && !DLPPanelDeviceTypeList.ZenroviaDLPDeviceType9101.Contains(this.DeviceType)
                && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(this.DeviceType))
            {
                // Each music model gets basic info under the usual page-or-flag rule, while zone
                // and target saves always run and take PageIndex.
                for (int Zero = 0; Zero < myPanelMusic.Count; Zero++)
                {
                    MusicPanel myMusicPanel = myPanelMusic[Zero];
                    /********************背景音乐基础52***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myMusicPanel.isSaveMusicBasicInfo)
                    {
                        if (!myMusicPanel.SaveMusicBasicInfo(this))
                            return false;
                    }
                    // OnProcess(50) is reported even when the basic info write was skipped.
                    this.OnProcess(50);
                    /********************背景音乐控制Zone区域情况53***********************/
                    if (!myMusicPanel.SaveMusicZoneInfo(this, PageIndex))
                        return false;
                    this.OnProcess(51);
                    /********************背景音乐目标的增加删除54***********************/
                    if (!myMusicPanel.SaveMusicTarget(this, PageIndex))
                        return false;
                    this.OnProcess(52);
                    /***********************************************************/
                }
            }
            /********************************24，15新风页55-58*********************************/
            if ((DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(this.DeviceType)
                || DLPPanelDeviceTypeList.RenveToDLPWithFreshAirDeviceType.Contains(this.DeviceType))
                && !DLPPanelDeviceTypeList.NewWindPanleWithoutFreshAir.Contains(this.DeviceType))
            {
                // The write order is channel, count, display type, then query setting, which
                // differs from the read order of display type before count. Only the channel save
                // runs without a page-or-flag test here.
                for (int Zero = 0; Zero < myPanelFreshAir.Count; Zero++)
                {
                    PanelFreshAir myFreshAir = myPanelFreshAir[Zero];
                    /********************新风通道组态55***********************/
                    if (!myFreshAir.SaveFreshAirChannel(this, PageIndex))
                        return false;
                    this.OnProcess(53);
                    /********************新风通道数量56***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myFreshAir.isSaveChannelCount)
                    {
                        if (!myFreshAir.SaveChannelCount(this))
                            return false;
                        this.OnProcess(54);
                    }
                    /********************新风显示模式57***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myFreshAir.isSaveDisplayType)
                    {
                        if (!myFreshAir.SaveDisplayType(this))
                            return false;
                        this.OnProcess(55);
                    }
                    /********************新风查询设置58***********************/
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || myFreshAir.isSaveQuerySetting)
                    {
                        if (!myFreshAir.SaveQuerySetting(this))
                            return false;
                        this.OnProcess(56);
                    }
                }
            }

            // Base info is written only for types in NormalWIFIPanelDeviceType, and SaveBaseInfo
            // receives PageIndex.
            if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType))
            {
                if (!SaveBaseInfo(PageIndex, 56))
                    return false;
            }

            /*****************************备注，附加设置---57/58-100********************************/
            this.isDeviceInfoChanged = false;//备注的修改要与全体配置写入分开
            /***********************************************************/
            this.OnProcess(100);//100
            return true;
        }

        /// <summary>
        /// Sends a single zero byte and, on success, copies reply bytes 26 to 29 into four button
        /// entries in order. The list is cleared only after a successful reply, so a failed read
        /// keeps the old buttons.
        /// </summary>
        public bool ReadFYOLEDCustomButton()
        {
            byte[] zero = { 0 };
            if (HDLUDP.AddBufToSndList(ref zero, 6578, SubnetID, DeviceID,
                   false, true, false, DeviceIP, this))
            {
                FYOLEDCustomButton.Clear();
                for (int Zero = 0; Zero < 4; Zero++)
                {
                    // zero was passed by ref, so these indices address the reply: bytes 26, 27, 28
                    // and 29 become entries 0 to 3.
                    FYOLEDCustomButton.Add(zero[26 + Zero]);
                }
                isSaveFYOLEDCustomButton = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Builds a five-byte payload, a leading 0 followed by the buttons at indices 1 to 4. For
        /// example, buttons {9, 1, 2, 3} give {0, 9, 1, 2, 3}. An empty list leaves all five bytes
        /// 0, and the list must hold at most four bytes to fit.
        /// </summary>
        public bool SaveFYOLEDCustomButton()
        {
            byte[] zero = { 0, 0, 0, 0, 0 };
            if (FYOLEDCustomButton.Count > 0)
                FYOLEDCustomButton.CopyTo(zero, 1);
            if (HDLUDP.AddBufToSndList(ref zero, 6580,
                SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                isSaveFYOLEDCustomButton = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Sends only for AllInfo or when isSaveHumiditySource is set; otherwise it returns true
        /// without sending.
        /// </summary>
        public bool SaveHumidityOutdoorSource(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveHumiditySource)
            {
                // Layout: four fixed leading bytes, the source type, the sensor count, then four
                // bytes per sensor (enable, subnet, device, channel). With two sensors the buffer
                // is 6 + 8 = 14 bytes, and the second sensor fills indices 10 to 13.
                byte[] zero = new byte[6 + 4 * HumidityOutdoorSensor.Count];
                zero[0] = 7;
                zero[1] = 3;
                zero[2] = 1;
                zero[3] = 3;
                zero[4] = HumiditySourceType;
                // Convert.ToByte throws OverflowException when there are more than 255 sensors.
                zero[5] = Convert.ToByte(HumidityOutdoorSensor.Count);
                for (int Zero = 0; Zero < HumidityOutdoorSensor.Count; Zero++)
                {
                    SensorInfo mySensroInfo = HumidityOutdoorSensor[Zero];
                    zero[6 + Zero * 4] = mySensroInfo.Enable;
                    zero[7 + Zero * 4] = mySensroInfo.SubnetID;
                    zero[8 + Zero * 4] = mySensroInfo.DeviceID;
                    zero[9 + Zero * 4] = mySensroInfo.ChannelID;
                }
                if (HDLUDP.AddBufToSndList(ref zero, 12364,
                     SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // The flag is cleared only after the send succeeds, so a failed write stays
                    // pending.
                    CommonFunction.TimeBetwnNext(50, this);
                    isSaveHumiditySource = false;
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the same four leading bytes the save uses and parses the reply. Byte 29 is the
        /// source type and byte 30 the sensor count, and each sensor takes four bytes from 31:
        /// sensor 1 has enable, subnet, device and channel at 35, 36, 37 and 38.
        /// </summary>
        public bool ReadHumidityOutdoorSource()
        {
            byte[] zero = { 7, 3, 1, 3 };
            if (HDLUDP.AddBufToSndList(ref zero, 12366, SubnetID, DeviceID,
                 false, true, false, DeviceIP, this))
            {
                HumiditySourceType = zero[29];
                // Clear runs only after a successful reply, so a failed request leaves the
                // existing sensors in place; each new sensor is hooked by the collection handler
                // as it is added.
                HumidityOutdoorSensor.Clear();
                int Zero1 = zero[30];
                // When isReadDefaultConfig is set, the count in the reply is ignored and exactly
                // one sensor is parsed, from bytes 31 to 34.
                if (isReadDefaultConfig)
                    Zero1 = 1;
                for (int Zero = 0; Zero < Zero1; Zero++)
                {
                    SensorInfo mySensroInfo = new SensorInfo(ProjectGuid);
                    mySensroInfo.Enable = zero[31 + Zero * 4];
                    mySensroInfo.SetSubnetIDAndDeviceIDManual(zero[32 + Zero * 4], zero[33 + Zero * 4]);
                    mySensroInfo.ChannelID = zero[34 + Zero * 4];
                    HumidityOutdoorSensor.Add(mySensroInfo);
                }
                isSaveHumiditySource = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        #region 弹框提示页面的编号
        /// <summary>
        /// Turns a page number into the text shown in a prompt, choosing labels by device group:
        /// minFZDLPDeviceType, minDLPWithNewWindDeviceType, or all others. A number with no label
        /// keeps the fallback of language entry 309, a hyphen and the number, e.g. page 12 gives
        /// entry 309 followed by -12, which GetPageValue parses back to 12.
        /// </summary>
        public string strGetPageHint(byte bytPage)
        {
            string str = CommonUserControl.ControlCommonCscont.myLanguageList[309] + "-" + bytPage.ToString();

            if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))//分控屏的
            {
                // For these types pages 1 to 6 show entry 255 followed by the digit, and pages 7,
                // 8 and 9 get entries 534, 537 and 535.
                for (int Zero = 1; Zero <= 6; Zero++)
                {
                    if (bytPage == Zero)
                        str = CommonUserControl.ControlCommonCscont.myLanguageList[255].CurrentDisplay + Zero;
                }
                if (bytPage == 7)
                    str = CommonUserControl.ControlCommonCscont.myLanguageList[534].CurrentDisplay;
                else if (bytPage == 8)
                    str = CommonUserControl.ControlCommonCscont.myLanguageList[537].CurrentDisplay;
                else if (bytPage == 9)
                    str = CommonUserControl.ControlCommonCscont.myLanguageList[535].CurrentDisplay;

            }
            else if (DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(DeviceType))//15.24
            {
                // Here only page 5, and pages 7 and 8 when the feature lists allow, get labels;
                // other pages, including 1 to 4, keep the numbered fallback.
                if (bytPage == 5)
                    str = CommonUserControl.ControlCommonCscont.myLanguageList[534].CurrentDisplay;
                if (!DLPPanelDeviceTypeList.mintDLPwithoutFloorHeating.Contains(DeviceType))//有地暖
                {
                    if (bytPage == 7)
                        str = CommonUserControl.ControlCommonCscont.myLanguageList[535].CurrentDisplay;
                }
                if (!DLPPanelDeviceTypeList.NewWindPanleWithoutFreshAir.Contains(DeviceType))//有新风
                {
                    if (bytPage == 8)
                        str = CommonUserControl.ControlCommonCscont.myLanguageList[536].CurrentDisplay;
                }
            }
            else
            {
                // Default group: pages 1 to 4 use entry 255 plus the digit and 5 and 6 use 534 and
                // 537. Page 7 is labelled unless the type is in ZenroviaDLPDeviceType or
                // RENVETO3PLCDSpecialDeviceType, and page 8 only for
                // RenveToDLPWithFreshAirDeviceType.
                for (int Zero = 1; Zero <= 4; Zero++)
                {
                    if (bytPage == Zero)
                        str = CommonUserControl.ControlCommonCscont.myLanguageList[255].CurrentDisplay + Zero;
                }
                if (bytPage == 5)
                    str = CommonUserControl.ControlCommonCscont.myLanguageList[534].CurrentDisplay;
                else if (bytPage == 6)
                    str = CommonUserControl.ControlCommonCscont.myLanguageList[537].CurrentDisplay;
                //71也没有
                if (!DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(DeviceType)
                && !DLPPanelDeviceTypeList.RENVETO3PLCDSpecialDeviceType.Contains(DeviceType))//没有地暖
                {
                    if (bytPage == 7)
                        str = CommonUserControl.ControlCommonCscont.myLanguageList[535].CurrentDisplay;
                }
                if (DLPPanelDeviceTypeList.RenveToDLPWithFreshAirDeviceType.Contains(DeviceType))//有新风
                {
                    if (bytPage == 8)
                        str = CommonUserControl.ControlCommonCscont.myLanguageList[536].CurrentDisplay;
                }
            }
            return str;
        }

        /// <summary>
        /// Reverses strGetPageHint for the same DeviceType. Text with a hyphen is the numbered
        /// fallback and yields the number after it, and other text is matched against the same
        /// labels; unmatched text returns 0. For example, for a type in minFZDLPDeviceType, entry
        /// 255 followed by 3 yields 3 and entry 537 yields 8.
        /// </summary>
        public byte GetPageValue(string strValue)
        {
            byte PageValue = 0;//

            if (strValue.Contains("-"))//排除联锁
            {
                // Only the piece after the first hyphen is used, and Convert.ToByte throws if that
                // piece is not a number from 0 to 255.
                PageValue = Convert.ToByte(strValue.Split('-')[1]);
            }
            else
            {
                if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))//分控屏的
                {
                    // Checks run in sequence and a later match overwrites an earlier one, so the
                    // last matching label decides the result.
                    for (byte Zero = 1; Zero <= 6; Zero++)
                    {
                        if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[255].CurrentDisplay + Zero)
                            PageValue = Zero;
                    }
                    if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[534].CurrentDisplay)
                        PageValue = 7;
                    else if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[537].CurrentDisplay)
                        PageValue = 8;
                    else if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[535].CurrentDisplay)
                        PageValue = 9;
                }
                else if (DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(DeviceType))//15.24
                {
                    if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[534].CurrentDisplay)
                        PageValue = 5;
                    if (!DLPPanelDeviceTypeList.mintDLPwithoutFloorHeating.Contains(DeviceType))//有地暖
                    {
                        if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[535].CurrentDisplay)
                            PageValue = 7;
                    }
                    if (!DLPPanelDeviceTypeList.NewWindPanleWithoutFreshAir.Contains(DeviceType))//有新风
                    {
                        if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[536].CurrentDisplay)
                            PageValue = 8;
                    }
                }
                else
                {
                    for (byte Zero = 1; Zero <= 4; Zero++)
                    {
                        if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[255].CurrentDisplay + Zero)
                            PageValue = Zero;
                    }
                    if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[534].CurrentDisplay)
                        PageValue = 5;
                    else if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[537].CurrentDisplay)
                        PageValue = 6;
                    //71也没有
                    if (!DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(DeviceType)
                    && !DLPPanelDeviceTypeList.RENVETO3PLCDSpecialDeviceType.Contains(DeviceType))//没有地暖
                    {
                        if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[535].CurrentDisplay)
                            PageValue = 7;
                    }
                    if (DLPPanelDeviceTypeList.RenveToDLPWithFreshAirDeviceType.Contains(DeviceType))//有新风
                    {
                        if (strValue == CommonUserControl.ControlCommonCscont.myLanguageList[536].CurrentDisplay)
                            PageValue = 8;
                    }
                }
            }
            return PageValue;
        }
        #endregion

        /// <summary>
        /// Returns the first AC model, creating and adding one if the list is empty, and sets its
        /// PageID to 0 on every call. Only the AC page of ReadDeviceConfig uses it; the
        /// floor-heating branch takes the first model itself and leaves PageID alone.
        /// </summary>
        private PanelAC SetPanelAC()
        {
            PanelAC myPanelAC = null;
            if (myPanelACList.Count > 0)//第一个设置原来的属性
            {
                myPanelAC = myPanelACList[0];
            }
            else//第一次生成空调
            {
                myPanelAC = new PanelAC(this.DeviceGuid, this.ProjectGuid);
                myPanelACList.Add(myPanelAC);
            }
            myPanelAC.PageID = 0;
            return myPanelAC;
        }

        /// <summary>
        /// 场景组合按键类
        /// </summary>
        [Serializable]
        public class PageCombinationWay : System.ComponentModel.INotifyPropertyChanged
        {

            /// <summary>
            /// 场景组合键ID值
            /// </summary>
            public byte ID
            {
                get;
                set;
            }
            /// <summary>
            /// Holds a value from 0 to 7 after any assignment through the setter below.
            /// </summary>
            private byte _CombinationWay = 0;
            /// <summary>
            /// 场景组合方式 0-7---1-8
            /// </summary>
            public byte CombinationWay
            {
                get { return _CombinationWay; }
                // Values 0 to 7 are stored as given. A value above 7 is stored as 0 and sets
                // isSaveCombinationWay so the corrected value goes out on the next partial save;
                // assigning 9 stores 0 and notifies isSaveCombinationWay first, then
                // CombinationWay.
                set
                {
                    _CombinationWay = value;
                    if (_CombinationWay > 7)
                    {
                        isSaveCombinationWay = true;//超过范围后修改此值
                        _CombinationWay = 0;
                    }
                    NotifyPropertyChanged("CombinationWay");
                }
            }
            private bool _isSaveCombinationWay = false;
            /// <summary>
            /// Every assignment notifies, even when the value doesn't change; DLPPanel forwards it
            /// as PageCombinationWays_isSaveCombinationWay.
            /// </summary>
            public bool isSaveCombinationWay
            {
                get { return _isSaveCombinationWay; }
                set
                {
                    _isSaveCombinationWay = value;
                    NotifyPropertyChanged("isSaveCombinationWay");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises nothing until a handler is attached, which DLPPanel does only when the item
            /// is added to PageCombinationWays.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
