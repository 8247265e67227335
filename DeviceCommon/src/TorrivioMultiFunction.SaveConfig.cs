/*
 * Writes a panel's whole configuration to the device as a fixed sequence of save steps, then
 * defines the small notifying data holders that those settings are edited through.
 * SaveDeviceConfig runs the steps in order, gates each section on the device type and on either a
 * full save (ReadAll) or a per-item change flag, and aborts with false at the first failed write.
 * Before sending page drag data, it calls CheckInvalidFunction, which clears icon slots pointing
 * at disabled buttons and flags those pages for sending. Shared state is the button list, the page
 * drag list and the isSave flags, which decide what a partial save sends.
 */
using MQTTnet.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;


namespace DeviceCommon
{
    /// <summary>
    /// 面板拆分功能模块(金属开关面板)
    /// </summary>
    public partial class TorrivioMultiFunction : PanelBasic
    {
        /// <summary>
        /// 检查不合法的图符
        /// </summary>
        public void CheckInvalidFunction()
        {
            //当拖拽的数据源不为空时执行
            if (this.myPageDragIconInfoList.Count > 0)
            {
                //检查主界面的按键
                if (this.myButtonList.Count > 0)
                {
                    // Only buttons with LoopID 1..8 are checked here; icon slots of type 4 store
                    // that LoopID unchanged as their target.
                    List<ButtonBasic> PageDragIconButtonLoopIDList = this.myButtonList.Where(P => P.LoopID >= 1 && P.LoopID <= 8).ToList();
                    if (PageDragIconButtonLoopIDList != null && PageDragIconButtonLoopIDList.Count > 0)
                    {
                        for (int i = 0; i < PageDragIconButtonLoopIDList.Count; i++)
                        {
                            ButtonBasic tmpButtonInfo = PageDragIconButtonLoopIDList[i];
                            // Only disabled buttons cause clearing; for each one, every enabled
                            // page with icon data is scanned.
                            if (tmpButtonInfo.FunctionEnable == 0)
                            {
                                for (int PageDragIconPage = 0; PageDragIconPage < this.myPageDragIconInfoList.Count; PageDragIconPage++)
                                {
                                    DragInfo tmpPageInfo = this.myPageDragIconInfoList[PageDragIconPage];
                                    //仅允许在使能的界面当中自动替换完成
                                    if (tmpPageInfo.PageEnable == 1)
                                    {
                                        // A page with any icon data must hold at least 8 bytes,
                                        // because the loop below reads indices 0..7 (four slots of
                                        // two bytes).
                                        if (tmpPageInfo.DragIconInfo.Count > 0)
                                        {
                                            //检查界面图符参数
                                            for (int DragIconIndex = 0; DragIconIndex < 4; DragIconIndex++)
                                            {
                                                // Each slot is a pair: the byte at DragIconIndex*2
                                                // is the icon type and the next byte is the target
                                                // number. For example, slot 2 uses bytes 4 and 5.
                                                byte DragType = tmpPageInfo.DragIconInfo[DragIconIndex * 2];
                                                switch (DragType)
                                                {
                                                    //图符对应的按键未启用时清除数据
                                                    case 4:
                                                        {
                                                            // Example: DragIconInfo = [4,3,0,0,...] and the
                                                            // button with LoopID 3 is disabled, so slot 0
                                                            // matches and is reset to 0,0.
                                                            if (tmpPageInfo.DragIconInfo[DragIconIndex * 2 + 1] == tmpButtonInfo.LoopID)
                                                            {
                                                                // Writing by index on the ObservableCollection
                                                                // raises CollectionChanged, so the page also reports
                                                                // a "DragIconInfo" property change.
                                                                tmpPageInfo.DragIconInfo[DragIconIndex * 2] = 0;
                                                                tmpPageInfo.DragIconInfo[DragIconIndex * 2 + 1] = 0;
                                                                // Without this flag, a save that is not ReadAll
                                                                // would skip the page, and the device would keep the
                                                                // stale icon.
                                                                tmpPageInfo.isSavePageDragInfo = true;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //检查调光按键
                    List<ButtonBasic> PageDragIconLightButtonLoopIDList = this.myButtonList.Where(P => P.LoopID >= 33 && P.LoopID <= 48).ToList();
                    // These buttons have LoopID 33..48; type-1 slots store the offset number
                    // 1..16.
                    if (PageDragIconLightButtonLoopIDList != null && PageDragIconLightButtonLoopIDList.Count > 0)
                    {
                        for (int i = 0; i < PageDragIconLightButtonLoopIDList.Count; i++)
                        {
                            ButtonBasic tmpButtonInfo = PageDragIconLightButtonLoopIDList[i];
                            // Same scan as above, but only type-1 slots are compared, using LoopID
                            // minus 32.
                            if (tmpButtonInfo.FunctionEnable == 0)
                            {
                                for (int PageDragIconPage = 0; PageDragIconPage < this.myPageDragIconInfoList.Count; PageDragIconPage++)
                                {
                                    DragInfo tmpPageInfo = this.myPageDragIconInfoList[PageDragIconPage];
                                    //仅允许在使能的界面当中自动替换完成
                                    if (tmpPageInfo.PageEnable == 1)
                                    {
                                        if (tmpPageInfo.DragIconInfo.Count > 0)
                                        {
                                            //检查界面图符参数
                                            for (int DragIconIndex = 0; DragIconIndex < 4; DragIconIndex++)
                                            {
                                                byte DragType = tmpPageInfo.DragIconInfo[DragIconIndex * 2];
                                                switch (DragType)
                                                {
                                                    //图符对应的调光按键未启用时清除数据
                                                    case 1:
                                                        {
                                                            // Example: a disabled button with LoopID 35 matches
                                                            // a type-1 slot whose target byte is 3 (35 - 32).
                                                            if (tmpPageInfo.DragIconInfo[DragIconIndex * 2 + 1] == (tmpButtonInfo.LoopID - 32))
                                                            {
                                                                tmpPageInfo.DragIconInfo[DragIconIndex * 2] = 0;
                                                                tmpPageInfo.DragIconInfo[DragIconIndex * 2 + 1] = 0;

                                                                // The page is marked so that the partial save below
                                                                // sends the cleared slot.
                                                                tmpPageInfo.isSavePageDragInfo = true;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //检查PM2.5按键
                    List<ButtonBasic> PageDragIconAirButtonLoopIDList = this.myButtonList.Where(P => P.LoopID >= 97 && P.LoopID <= 100).ToList();
                    // These buttons have LoopID 97..100; type-2 slots store 1..4.
                    if (PageDragIconAirButtonLoopIDList != null && PageDragIconAirButtonLoopIDList.Count > 0)
                    {
                        for (int i = 0; i < PageDragIconAirButtonLoopIDList.Count; i++)
                        {
                            ButtonBasic tmpButtonInfo = PageDragIconAirButtonLoopIDList[i];
                            // Same scan again, but only type-2 slots are compared, using LoopID
                            // minus 96.
                            if (tmpButtonInfo.FunctionEnable == 0)
                            {
                                for (int PageDragIconPage = 0; PageDragIconPage < this.myPageDragIconInfoList.Count; PageDragIconPage++)
                                {
                                    DragInfo tmpPageInfo = this.myPageDragIconInfoList[PageDragIconPage];
                                    //仅允许在使能的界面当中自动替换完成
                                    if (tmpPageInfo.PageEnable == 1)
                                    {
                                        if (tmpPageInfo.DragIconInfo.Count > 0)
                                        {
                                            //检查界面图符参数
                                            for (int DragIconIndex = 0; DragIconIndex < 4; DragIconIndex++)
                                            {
                                                byte DragType = tmpPageInfo.DragIconInfo[DragIconIndex * 2];
                                                switch (DragType)
                                                {
                                                    //图符对应的按键未启用时清除数据
                                                    case 2:
                                                        {
                                                            // Example: a disabled button with LoopID 98 matches
                                                            // a type-2 slot whose target byte is 2 (98 - 96).
                                                            if (tmpPageInfo.DragIconInfo[DragIconIndex * 2 + 1] == (tmpButtonInfo.LoopID - 96))
                                                            {
                                                                tmpPageInfo.DragIconInfo[DragIconIndex * 2] = 0;
                                                                tmpPageInfo.DragIconInfo[DragIconIndex * 2 + 1] = 0;

                                                                // Flagged for the same reason as the other clears,
                                                                // so the change reaches the device on a partial
                                                                // save.
                                                                tmpPageInfo.isSavePageDragInfo = true;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each step returns false on failure and stops at once, so later sections are not sent and
        /// isDeviceInfoChanged stays set. With ReadAll every flag-gated section is sent; otherwise
        /// only items whose isSave flag is set go out. Per-item channel saves receive PageIndex and
        /// make that choice themselves.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //Basic Information
            if (!SaveDeviceBasciCommonConfig(PageIndex)) return false;

            // Progress goes to 1 once the basic information is written; the later sections report
            // in bands from 20 up to 100.
            OnProcess(1);

            //休眠组功能
            if (TorrivioMultiFunctionDeviceTypeList.
                TorrivioMutiFunctionDeviceWithSleepGroup.Contains(this.DeviceType))
            {
                // The sleep group is written only for device types in the sleep-group list.
                if (!SaveSleepGroup(PageIndex)) return false;
            }

            //背川旗舰型的还需要保存其他的配置
            if (TorrivioMultiFunctionDeviceTypeList.
                TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
            {
                //如果有数据更改
                if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                                    isSavePanelBrightness)
                    if (!SavePanelBrightness()) return false;
                // Press time has its own flag and is checked separately from brightness, so either
                // one can be sent without the other.
                if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                    isSavePanelPressTime)
                    if (!SavePanelPressTime()) return false;
            }

            // This call, with a null item and 0, 0, runs for every device type before the
            // type-specific sections.
            if (!SaveChannelPropertieValue(null, 0, 0, PageIndex)) return false;

            // Every device type outside the flagship list also gets the 5, 1 channel call.
            if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
                if (!SaveChannelPropertieValue(null, 5, 1, PageIndex)) return false;

            //旋钮墙装面板添加保存界面拖拽信息
            if (TorrivioMultiFunctionDeviceTypeList.
                XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
            {
                // This must run before the loop below so that pages it cleared already carry
                // isSavePageDragInfo and are sent even on a partial save.
                CheckInvalidFunction();
                if (this.myPageDragIconInfoList.Count > 0)
                {
                    for (int i = 0; i < this.myPageDragIconInfoList.Count; i++)
                    {
                        DragInfo tmpPageInfo = this.myPageDragIconInfoList[i];
                        //全部保存或界面拖拽信息有改动时保存
                        if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                            tmpPageInfo.isSavePageDragInfo)
                        {
                            // Frame layout: bytes 0..3 are a fixed header, byte 4 is the page ID
                            // and byte 5 is the enable flag. Bytes 6..13 are the icon pairs and
                            // bytes 14..33 are the name. Unused bytes stay 0 because a new array
                            // is zeroed.
                            byte[] PageDragSaveID = new byte[34];
                            PageDragSaveID[0] = 0x00;
                            PageDragSaveID[1] = 0x00;
                            PageDragSaveID[2] = 0x01;
                            PageDragSaveID[3] = 51;
                            PageDragSaveID[4] = tmpPageInfo.PageID;
                            PageDragSaveID[5] = tmpPageInfo.PageEnable;
                            // All DragIconInfo bytes are copied starting at offset 6; the layout
                            // expects exactly 8, so that the name at offset 14 does not overwrite
                            // them.
                            Array.Copy(tmpPageInfo.DragIconInfo.ToArray(), 0, PageDragSaveID, 6, tmpPageInfo.DragIconInfo.Count);
                            byte[] PageNameByte = CommonFunction.StringToByte(tmpPageInfo.Name);
                            // Names longer than 20 bytes are cut to 20. Example: a 25-byte name
                            // keeps its first 20 bytes, while a 6-byte name fills 14..19 and
                            // leaves 20..33 as zeros.
                            if (PageNameByte.Length > 20)
                            {
                                Array.Copy(PageNameByte, 0, PageDragSaveID, 14, 20);
                            }
                            else
                            {
                                Array.Copy(PageNameByte, 0, PageDragSaveID, 14, PageNameByte.Length);
                            }
                            // The frame is sent with 0x33; a failure on any page aborts the whole
                            // save. isSavePageDragInfo is not reset here.
                            if (!this.SaveInfo(null, PageDragSaveID, 0, 0, 0x33, true))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            //灯光组配置
            if (!TorrivioMultiFunctionDeviceTypeList.
    TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType)
&& !TorrivioMultiFunctionDeviceTypeList.
    TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) &&
    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType) &&
    !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)
)
            {
                // The counter starts at 1 so that progress reaches the band's end on the last
                // item. An empty list skips the loop, so the division below never sees zero.
                for (byte i = 1; i <= myCommonLight.Count; i++)
                {
                    if (!SaveChannelPropertieValue(myCommonLight[i - 1], 1, 12, PageIndex)) return false;
                    // Integer progress from 20 to 30: with 3 lights it reports 23, 26 and 30.
                    OnProcess(20 + 10 * i / myCommonLight.Count);
                }
            }


            //窗帘配置
            if (!TorrivioMultiFunctionDeviceTypeList.
    TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType)
&& !TorrivioMultiFunctionDeviceTypeList.
    TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) &&
    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType) &&
    !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType) &&
    !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)
)
            {
                for (byte i = 1; i <= myCommonCurtain.Count; i++)
                {
                    // Same pattern, with the band 30..40: with 4 curtains it reports 32, 35, 37
                    // and 40.
                    if (!SaveChannelPropertieValue(myCommonCurtain[i - 1], 2, 3, PageIndex)) return false;
                    OnProcess(30 + 10 * i / myCommonCurtain.Count);
                }
            }

            //背川旗舰型的还需要保存其他的配置
            if (TorrivioMultiFunctionDeviceTypeList.
                TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
            {
                // The flagship section sends LED status, dimming settings, button names, button
                // mode, button targets and mutex in that order, each gated by ReadAll or its own
                // flag.
                if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                    this.isSaveButtonLEDStatus)
                {
                    if (!this.SaveButtonLEDStatus()) return false;
                }

                if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                    this.isSaveButtonDimmingEnableAndMemory)
                {
                    // The argument 0 is passed unchanged to the dimming save.
                    if (!SaveButtonDimmingEnableAndDimmingMemoryEnable(0))
                        return false;
                }
                // Names are sent per button, and only for buttons whose isSaveName is set, unless
                // everything is being saved.
                for (int i = 0; i < this.myButtonList.Count; i++)
                {
                    if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                        (this.myButtonList[i].isSaveName))
                    {
                        if (!this.myButtonList[i].SaveRemark(this)) return false;
                    }
                    // The value does not depend on i, so each pass reports the same number: 4
                    // buttons give 200/4 + 1 = 51.
                    OnProcess(200 / this.myButtonList.Count + 1);
                }

                if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                    this.isSaveButtonMode)
                {
                    if (!this.SaveButtonMode(0)) return false;
                }

                for (int i = 0; i < this.myButtonList.Count; i++)
                {
                    // Targets are saved for every button with no flag check here; PageIndex is
                    // passed so that the button decides what to send.
                    if (!myButtonList[i].SaveTargets(this, PageIndex)) return false;
                    // The counter starts at 0, so progress runs from 45 to just under 55: 5
                    // buttons give 45, 47, 49, 51 and 53.
                    OnProcess(i * 10 / this.myButtonList.Count + 45);
                }

                if ((PageIndex == DeviceReadPageDefine.ReadAll) ||
                    this.isSaveButtonMutex)
                {
                    if (!this.SaveButtonMutex()) return false;
                }

            }

            //按键配置
            if (!TorrivioMultiFunctionDeviceTypeList.
                TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType)
            && !TorrivioMultiFunctionDeviceTypeList.
                TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) &&
                !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType) &&
                !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)
                )
            {
                // For each button, its channel value is sent first and then its trigger targets.
                // Both use PageIndex, and either failure aborts.
                for (byte i = 1; i <= this.myButtonList.Count; i++)
                {
                    if (!SaveChannelPropertieValue(myButtonList[i - 1], 4, 1, PageIndex)) return false;

                    //按键的触发配置
                    if (!myButtonList[i - 1].SaveTargets(this, PageIndex)) return false;

                    // Progress from 40 to 50: 2 buttons give 45 and 50.
                    OnProcess(40+10 * i / this.myButtonList.Count);
                }
            }
            //空调配置

            if (!TorrivioMultiFunctionDeviceTypeList.
                intDraleLorDimmerDeviceType.Contains(DeviceType) &&
                !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)
                )
            {
                // Air-conditioner channels are skipped only for the two intDraleLor lists; every
                // other type sends them, with progress from 50 to 60.
                for (byte i = 1; i <= this.myPanelACList.Count; i++)
                {
                    if (!SaveChannelPropertieValue(myPanelACList[i - 1], 7, 0, PageIndex)) return false;
                    OnProcess(50+ 10 * i / this.myPanelACList.Count);
                }
            }

            //地暖配置
            if (!TorrivioMultiFunctionDeviceTypeList.
                intDraleLorDimmerDeviceType.Contains(DeviceType) &&
                !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)
                )
            {
                for (byte i = 1; i <= this.myPanleFHList.Count; i++)
                {
                    // Floor-heating channels use the same exclusion and the band 60..70.
                    if (!SaveChannelPropertieValue(myPanleFHList[i - 1], 8, 2, PageIndex)) return false;
                    OnProcess(60+10 * i / this.myPanleFHList.Count);
                }
            }

            //音乐配置
            if (!TorrivioMultiFunctionDeviceTypeList.
                TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType)
                && !TorrivioMultiFunctionDeviceTypeList.
                TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) &&
                !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType) &&
                !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType)
                )
            {
                for (byte i = 1; i <= this.myPanelMusic.Count; i++)
                {
                    // Music channels are excluded for the panel lists and the dimmer list, but not
                    // for the music list, with progress from 70 to 80.
                    if (!SaveChannelPropertieValue(myPanelMusic[i - 1], 9, 1, PageIndex)) return false;
                    OnProcess(70+10 * i / this.myPanelMusic.Count);
                }
            }
            //新风配置
            if (!TorrivioMultiFunctionDeviceTypeList.
                intDraleLorDimmerDeviceType.Contains(DeviceType) &&
                !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)
                )
            {
                for (byte i = 1; i <= this.myPanelFreshAir.Count; i++)
                {
                    // Fresh-air channels use the same exclusion as air conditioning, with progress
                    // from 80 to 90.
                    if (!SaveChannelPropertieValue(myPanelFreshAir[i - 1], 19, 0, PageIndex)) return false;

                    OnProcess(80+10 * i / this.myPanelFreshAir.Count);
                }
            }
            //21通道新增：界面图片集合和其他功能集合
            if (TorrivioMultiFunctionDeviceTypeList.
                TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(this.DeviceType))
            {
                for (byte i = 1; i <= this.myCommonOther.Count; i++)
                {
                    // Only device types with the extra page list send these items, with progress
                    // from 90 to 95.
                    if (!SaveChannelPropertieValue(myCommonOther[i - 1], 21, 12, PageIndex)) return false;
                    OnProcess(90+5 * i / this.myCommonOther.Count);
                }
            }

            //最后保存基本信息
            if (TorrivioMultiFunctionDeviceTypeList.
                                TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
            {
                // Base info is saved last, and only for flagship types; 90 is passed along
                // unchanged.
                if (!this.SaveBaseInfo(PageIndex, 90)) return false;
            }
            
            // This is reached only if every step succeeded, so the change flag is cleared only
            // after a complete save.
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 温度保护设置类
        /// </summary>
        [Serializable()]
        public class TempPortectObj : INotifyPropertyChanged
        {
            #region 属性定义
            /// <summary>
            /// Enabled (1) by default, while the other source fields default to 0.
            /// </summary>
            private byte _bytEnable = 1;
            public byte bytEnable
            {
                get
                {
                    return _bytEnable;
                }
                set
                {
                    _bytEnable = value;
                    // Every setter in this class raises the single name "TempPortect" rather than
                    // its own property name, so listeners must watch that name.
                    NotifyPropertyChanged("TempPortect");
                }
            }
            private byte _bytTempPoint;
            /// <summary>
            /// 温度保护的启动点
            /// </summary>
            public byte bytTempPoint
            {
                get
                {
                    return _bytTempPoint;
                }
                set
                {
                    _bytTempPoint = value;
                    // Assigning the same value still raises the notice, because no equality check
                    // is made.
                    NotifyPropertyChanged("TempPortect");
                }
            }
            /// <summary>
            /// 传感器类型 
            /// </summary>
            public byte bytType = 0;
            /// <summary>
            /// The temperature source is held as several bytes (source, sub, device, channel), each
            /// with its own setter notice.
            /// </summary>
            private byte _bytTempSource = 0;
            public byte bytTempSource
            {
                get
                {
                    return _bytTempSource;
                }
                set
                {
                    _bytTempSource = value;
                    NotifyPropertyChanged("TempPortect");
                }
            }

            private byte _bytTempSourceSub = 0;
            public byte bytTempSourceSub
            {
                get
                {
                    return _bytTempSourceSub;
                }
                set
                {
                    _bytTempSourceSub = value;
                    NotifyPropertyChanged("TempPortect");
                }
            }

            private byte _bytTempSourceDev = 0;
            public byte bytTempSourceDev
            {
                get
                {
                    return _bytTempSourceDev;
                }
                set
                {
                    _bytTempSourceDev = value;
                    NotifyPropertyChanged("TempPortect");
                }
            }

            private byte _bytTempSourceChn = 0;
            public byte bytTempSourceChn
            {
                get
                {
                    return _bytTempSourceChn;
                }
                set
                {
                    _bytTempSourceChn = value;
                    NotifyPropertyChanged("TempPortect");
                }
            }
            #endregion

            /// <summary>
            /// This save flag is a plain auto-property and raises no change notice.
            /// </summary>
            public bool isSaveInfo { get; set; }

            #region 实现INotifyPropertyChanged接口
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }

        /// <summary>
        /// 情景灯类型
        /// </summary>
        [Serializable()]
        public class MoodLightObj : INotifyPropertyChanged
        {
            #region 需要通知界面的属性

            /// <summary>
            /// Every setter in this class raises "MoodLight", regardless of which property changed.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// 属性变更后通知目标对象
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// 功能开关状态属性
            /// </summary>
            private byte _bytOnOff = 1;
            /// <summary>
            /// Defaults are on, work brightness 100, sleep brightness 0, mode 1, direction 1, one
            /// step and color order 1.
            /// </summary>
            public byte bytOnOff
            {
                set
                {
                    _bytOnOff = value;
                    NotifyPropertyChanged("MoodLight");
                }
                get
                {
                    return _bytOnOff;
                }
            }
            /// <summary>
            /// 工作模式亮度属性
            /// </summary>
            private byte _bytWorkBrightness = 100;
            public byte bytWorkBrightness
            {
                set
                {
                    _bytWorkBrightness = value;
                    NotifyPropertyChanged("MoodLight");
                }
                get
                {
                    return _bytWorkBrightness;
                }
            }
            /// <summary>
            /// 休眠模式亮度属性
            /// </summary>
            private byte _bytSleepBrightness = 0;
            public byte bytSleepBrightness
            {
                set
                {
                    _bytSleepBrightness = value;
                    NotifyPropertyChanged("MoodLight");
                }
                get
                {
                    return _bytSleepBrightness;
                }
            }
            /// <summary>
            /// 执行模式（0自定义 1渐变）
            /// </summary>
            private byte _bytMode = 1;
            public byte bytMode
            {
                set
                {
                    _bytMode = value;
                    NotifyPropertyChanged("MoodLight");
                }
                get
                {
                    return _bytMode;
                }
            }
            /// <summary>
            /// 渐变方向
            /// </summary>
            private byte _bytMovementDirection = 1;
            public byte bytMovementDirection
            {
                set
                {
                    _bytMovementDirection = value;
                    NotifyPropertyChanged("MoodLight");
                }
                get
                {
                    return _bytMovementDirection;
                }
            }
            private byte _bytStepCount = 1;
            /// <summary>
            /// 步数(有多少种颜色)
            /// </summary>
            public byte bytStepCount
            {
                // The step table is resized to match before the notice is raised, so listeners see
                // the new count and table together.
                set
                {
                    _bytStepCount = value;
                    //检查检查颜色集合当中对应ID的值是否存在，不存在就新增
                    if (this.MoodLightStepTable.Count > _bytStepCount)
                    {
                        // The list is built before removal, so removing items does not disturb the
                        // enumeration.
                        var tmpColorList = (from P in MoodLightStepTable where P.bytIndex > _bytStepCount select P).ToList();
                        if (tmpColorList != null && tmpColorList.Count > 0)
                        {
                            for (int j = 0; j < tmpColorList.Count; j++)
                            {
                                MoodLightStepTable.Remove(tmpColorList[j]);
                            }
                        }
                    }
                    else if (this.MoodLightStepTable.Count < _bytStepCount)
                    {
                        for (int i = 0; i < _bytStepCount; i++)
                        {
                            MoodLightStepObj tmpObj = new MoodLightStepObj();
                            tmpObj.bytIndex = Convert.ToByte(i + 1);
                            tmpObj.bytR = 0xff;
                            tmpObj.bytG = 0xff;
                            tmpObj.bytB = 0xff;
                            tmpObj.bytTime = 20;
                            // An index that already exists is skipped, so user-set colors are
                            // never replaced.
                            if (MoodLightStepTable.Where(p => p.bytIndex == tmpObj.bytIndex).FirstOrDefault() == null)
                                MoodLightStepTable.Add(tmpObj);
                        }
                    }

                    NotifyPropertyChanged("MoodLight");
                }
                get
                {
                    return _bytStepCount;
                }
            }
            /// <summary>
            /// 颜色改变顺序(0顺序变色 1倒序变色)
            /// </summary>
            private byte _bytColorChangeOrder = 1;
            public byte bytColorChangeOrder
            {
                set
                {
                    _bytColorChangeOrder = value;
                    NotifyPropertyChanged("MoodLight");
                }
                get
                {
                    return _bytColorChangeOrder;
                }
            }

            #endregion
            /// <summary>
            /// 是否可保存情景灯信息
            /// </summary>
            public bool isSaveInfo { get; set; }

            /// <summary>
            /// 颜色集合
            /// </summary>
            public ObservableCollection<MoodLightStepObj> MoodLightStepTable = new ObservableCollection<MoodLightStepObj>();

            /// <summary>
            /// 情景灯默认颜色
            /// </summary>
            public MoodLightStepObj DefaultLightColor = new MoodLightStepObj();

        }

        /// <summary>
        /// 情景灯步骤
        /// </summary>
        [Serializable()]
        public class MoodLightStepObj : INotifyPropertyChanged
        {
            #region 实现INotifyPropertyChanged接口
            /// <summary>
            /// The step values below are plain auto-properties, so editing them raises no
            /// PropertyChanged.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
            /// <summary>
            /// 需要保存当前的Index,用于减少操作
            /// </summary>
            public bool isSaveCurrentStep { get; set; }

            /// <summary>
            /// 步骤索引
            /// </summary>
            public byte bytIndex { get; set; }
            /// <summary>
            /// R红色比例
            /// </summary>
            public byte bytR { get; set; }
            /// <summary>
            /// G绿色比例
            /// </summary>
            public byte bytG { get; set; }
            /// <summary>
            /// B兰色比例
            /// </summary>
            public byte bytB { get; set; }
            /// <summary>
            /// 执行时间
            /// </summary>
            public byte bytTime { get; set; }
        }

        #region 19通道新增
        /// <summary>
        /// 密码信息
        /// </summary>
        public class PassWordInfo : INotifyPropertyChanged
        {
            public PassWordInfo()
            {
                // Any add, remove or replace in DigitalPassword raises "PasswordInfo", the same
                // notice that the enable setters send.
                DigitalPassword.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(DigitalPassword_CollectionChanged1);
            }

            void DigitalPassword_CollectionChanged1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // The collection's own event arguments are ignored; only the shared name is
                // reported.
                NotifyPropertyChanged(this._PasswordEnable, "PasswordInfo");
            }
            /// <summary>
            /// 密码类型
            /// </summary>
            public byte PassworType { get; set; }

            private byte _PasswordEnable;
            /// <summary>
            /// 数字密码功能是否启用，0禁止，1启用
            /// </summary>
            public byte PasswordEnable
            {
                set
                {
                    _PasswordEnable = value;
                    // Setting the enable byte raises "PasswordInfo", not "PasswordEnable".
                    NotifyPropertyChanged(this._PasswordEnable, "PasswordInfo");
                }
                get
                {
                    return _PasswordEnable;
                }
            }

            /// <summary>
            /// 存储数字密码。
            /// 例：当前密码为1234 那么存储的数据为 00 00 00 00 00 01 02 03 04
            /// </summary>
            public ObservableCollection<byte> DigitalPassword = new ObservableCollection<byte>();

            private byte _UniversalPasswordEnable;
            /// <summary>
            /// 通用密码
            /// </summary>
            public byte UniversalPasswordEnable
            {
                set
                {
                    _UniversalPasswordEnable = value;
                    // This setter raises the same shared "PasswordInfo" name.
                    NotifyPropertyChanged(this._UniversalPasswordEnable, "PasswordInfo");
                }
                get
                {
                    return _UniversalPasswordEnable;
                }
            }


            /// <summary>
            /// 是否可保存密码信息
            /// </summary>
            public bool isSavePassWordInfo { get; set; }



            #region 实现INotifyPropertyChanged接口
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The notice carries only propertyName; the value passed as property does not appear
            /// in the event.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }
        #endregion
        #region 21通道新增
        /// <summary>
        /// 界面拖拽信息
        /// </summary>
        public class DragInfo : INotifyPropertyChanged
        {
            public DragInfo()
            {
                // In-place edits to DragIconInfo, such as the slot clearing in
                // CheckInvalidFunction, raise "DragIconInfo" through this handler.
                DragIconInfo.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(DragIconInfo_CollectionChanged1);
            }
            /// <summary>
            /// 界面名称
            /// </summary>
            public string Name { get; set; }
            void DragIconInfo_CollectionChanged1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Collection edits and PageEnable changes share the name "DragIconInfo".
                NotifyPropertyChanged(this._PageEnable, "DragIconInfo");
            }
            /// <summary>
            /// 界面类型
            /// </summary>
            public byte PageID { get; set; }

            /// <summary>
            /// CheckInvalidFunction alters only pages where this is 1, and the value is sent as
            /// byte 5 of the page frame.
            /// </summary>
            private byte _PageEnable;
            /// <summary>
            /// 界面图符功能是否启用，0禁止，1启用
            /// </summary>
            public byte PageEnable
            {
                set
                {
                    _PageEnable = value;
                    // The setter raises "DragIconInfo" rather than its own property name.
                    NotifyPropertyChanged(this._PageEnable, "DragIconInfo");
                }
                get
                {
                    return _PageEnable;
                }
            }

            /// <summary>
            /// 存储图符信息
            /// </summary>
            public ObservableCollection<byte> DragIconInfo = new ObservableCollection<byte>();

            /// <summary>
            /// 是否可保存界面拖拽信息
            /// </summary>
            public bool isSavePageDragInfo { get; set; }

            #region 实现INotifyPropertyChanged接口
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// As in the other classes, only propertyName reaches listeners.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }
        #endregion
    }
}
