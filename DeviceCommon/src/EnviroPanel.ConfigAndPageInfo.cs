/*
 * Reads and writes an EnviroPanel's configuration over HDLUDP, adding panel-specific steps on top
 * of the PanelBasic read and save. ReadDeviceConfig runs the base read, then the page count, page
 * info, panel style and password bytes, and the button list. It then walks each page's icon list
 * and turns icon IDs in the AC, FH and music ranges into PanelAC, PanelFH and MusicPanel entries,
 * read through ReadACInfo, ReadFHInfo and ReadMusicInfo. SaveDeviceConfig writes the same pieces
 * back, gated by device type lists, panel style and per-item save flags. The nested PageInfo class
 * holds one page's per-icon byte lists and raises change notifications when they or its save flags
 * change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Linq;
using System.ComponentModel;



namespace DeviceCommon
{
    public partial class EnviroPanel : DeviceCommon.PanelBasic
    {
        /// <summary>
        /// 读空气调节设置
        /// </summary>
        /// <param name="PageIndex">读设备的页数</param>
        /// <returns>读取是否正确</returns>
        public bool ReadACInfo(DeviceBasic.DeviceReadPageDefine PageIndex, PanelAC temp)
        {
            // Reads one AC icon's entry. Page settings come first, and any failed step returns
            // false at once, leaving later steps unread. The caller has already set LoopID, which
            // gates the extra reads below.
            if (!temp.ReadDLPACPageSettings(this)) return false;

            // Infrared and synchronous-list reads apply only to loops 0, 1 and 2, and only to
            // types outside EnviroPanelWithoutWhiteAndBlackSetting. For example, an icon with
            // LoopID 3 gets its page settings and possibly its status, nothing more.
            if (!EnviroPanelDeviceTypeList.EnviroPanelWithoutWhiteAndBlackSetting.Contains(DeviceType) && temp.LoopID <= 2)
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo)//如果是新加载 才读 不然数据变化后会读回最初数据
                    if (!temp.ReadInfrared(this, TemperatureUnit)) return false;

                // New-mode panel types skip the synchronous list; SaveDeviceConfig applies the
                // same rule when saving it.
                if (!EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))
                    if (!temp.ReadACSysnchronousList(this)) return false;
            }
            // Status is read only for enabled entries, using Enable as it stands after
            // ReadDLPACPageSettings, unless a default-config read forces it.
            if (temp.Enable == 1 || isReadDefaultConfig)
                if (!temp.ReadCurrentStatus(this)) return false;
            return true;
        }

        /// <summary>
        /// 读地暖设置
        /// </summary>
        /// <returns>读取是否正确</returns>
        public bool ReadFHInfo(PanelFH temp)
        {
            // Reads the four FH parts in a fixed order and stops at the first failure, so a false
            // return can leave the entry partly refreshed.
            if (!temp.ReadFHConfig(this)) return false;
            if (!temp.ReadCurrentStatus(this)) return false;
            if (!temp.ReadRelayChoose(this)) return false;

            if (!temp.ReadFHAdvTarget(this)) return false;
            return true;
        }

        /// <summary>
        /// 读音乐设置
        /// </summary>
        /// <returns>读取是否正确</returns>
        public bool ReadMusicInfo(MusicPanel temp)
        {
            // Same pattern as ReadFHInfo: basic info, then zone info, then targets, returning
            // false on the first failed read.
            if (!temp.ReadMusicBasicInfo(this)) return false;
            if (!temp.ReadMusicZoneInfo(this)) return false;

            if (!temp.ReadMusicTarget(this)) return false;
            return true;
        }

        /// <summary>
        /// 读取设备配置
        /// </summary>
        /// <param name="PageIndex">读取的页数</param>
        /// <returns>读取是否正确</returns>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Progress is reported through OnProcess at fixed checkpoints (33, 34, 35, then 50
            // plus each page number, then 100), so the caller's progress display moves forward
            // between stages.
            byte[] buf = null;
            // The PanelBasic part is read first; nothing panel-specific is attempted if it fails.
            if (!base.ReadDeviceConfig(PageIndex)) return false;
            // The page loop below runs from 1 to TotalPages, so the page count is refreshed for
            // every page kind that reaches that loop or shows the page overview.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBasic ||
                PageIndex == DeviceBasic.DeviceReadPageDefine.PanelButton || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelPageOverview)
                if (!ReadColorPagesCount()) return false;
            OnProcess(33);
            // ReadPageInfo fills myPageInfo. Each page's IConList then decides below which AC, FH
            // and music entries are read.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBasic ||
                PageIndex == DeviceBasic.DeviceReadPageDefine.PanelButton || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelPageOverview)
                if (!ReadPageInfo()) return false;
            OnProcess(34);
            //读取面板样式
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBasic)
            {
                // Only new-mode types have a panel style to read. SaveDeviceConfig relies on
                // HKVersionPanelStyle to decide whether AC settings are written.
                if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))//19版本新面板
                {
                  
                    if (!ReadHKVersionPanelStyle()) return false;
                }
            }
            //HDLUDP-82024查询
            OnProcess(35);
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBasic)
            {
                //读取密码设置的值
                if (EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList.Contains(DeviceType))
                {

                    // A null buffer sends command 6590 with no payload. On success buf holds the
                    // reply: bytes 25 to 28 are the four password number bytes, and bytes 29 and
                    // 30 are the two enable flags.
                    buf = null;
                    if (HDLUDP.AddBufToSndList(ref buf, 6590,
                            this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this)
                      )
                    {
                        PasswordEnable1 = buf[29];
                        PasswordEnable2 = buf[30];
                        PasswordNumber1 = buf[25];
                        PasswordNumber2 = buf[26];
                        PasswordNumber3 = buf[27];
                        PasswordNumber4 = buf[28];
                        // Pause before the next request to the same device.
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        // A failed password read aborts the whole read before any buttons or icons
                        // are touched.
                        return false;
                    }
                }
            }

            // The button list is read on a full read, or on the button page when a refresh is
            // requested or the list was never read; otherwise the cached list is kept.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo
                || (PageIndex == DeviceBasic.DeviceReadPageDefine.PanelButton && (isRefresh || !isReadedButtonList)))
            {
                if (!ReadButtonList(40)) return false;
            }
            //读取空调，地暖，音乐，温度等按钮信息
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelButton)
            {
                // Pages are numbered from 1. A full read visits every page; a button-page read
                // handles only the page matching CurrentSeletedPageIndex.
                for (byte i = 1; i <= TotalPages; i++)
                {
                    // On a button-page read, icons on other pages keep whatever an earlier read
                    // left in the AC, FH and music lists.
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || i == CurrentSeletedPageIndex)
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo)
                        {
                            // This loop sits inside the page loop, so on a full read it runs once
                            // per page. Targets are read only for devices added by online search,
                            // and not during a default-config read.
                            for (byte j = 0; j < myButtonList.Count; j++)
                            {
                                ButtonBasic temp = myButtonList[j];
                                if (DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch && !isReadDefaultConfig)
                                    if (!temp.ReadTargets(this, 0)) return false;
                            }
                        }
                        // myPageInfo is searched for entries whose PageID matches the current
                        // page. Each icon ID on such a page is sorted into the AC, FH or music
                        // range by its value.
                        for (int pageIndex = 0; pageIndex < myPageInfo.Count; pageIndex++)
                        {
                            if (myPageInfo[pageIndex].PageID == i)
                            {
                                for (int iconIndex = 0; iconIndex < myPageInfo[pageIndex].IConList.Count; iconIndex++)
                                {
                                    // Icon IDs from ACIDStart to ACIDEnd are AC icons, and the
                                    // loop number is the offset from ACIDStart; for example, icon
                                    // ACIDStart + 2 maps to LoopID 2.
                                    if (ACIDStart <= myPageInfo[pageIndex].IConList[iconIndex] && myPageInfo[pageIndex].IConList[iconIndex] <= ACIDEnd)
                                    {
                                        if (!EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))//酒店版不读取图标空调设置
                                        {
                                            // An existing PanelAC with the same LoopID is reused
                                            // and updated in place, so repeated reads add no
                                            // duplicates. Only a LoopID with no match creates a
                                            // new entry.
                                            bool isNew = true;
                                            PanelAC tempAC = null;
                                            for (int acIndex = 0; acIndex < myPanelACList.Count; acIndex++)
                                            {
                                                if (myPanelACList[acIndex].LoopID == myPageInfo[pageIndex].IConList[iconIndex] - ACIDStart)
                                                {
                                                    tempAC = myPanelACList[acIndex];
                                                    isNew = false;
                                                    break;
                                                }
                                            }
                                            if (isNew)
                                            {
                                                tempAC = new PanelAC(this.DeviceGuid, this.ProjectGuid);
                                            }
                                            // PageID, IconID and LoopID are set before ReadACInfo
                                            // because that method tests LoopID to choose which
                                            // extra reads to run.
                                            tempAC.PageID = i;
                                            tempAC.IconID = myPageInfo[pageIndex].IConList[iconIndex];
                                            tempAC.LoopID = (byte)(myPageInfo[pageIndex].IConList[iconIndex] - ACIDStart);
                                            // ReadACInfo receives PageIndex so infrared data is
                                            // re-read only on a full read. The default
                                            // temperature, mode and fan settings are read right
                                            // after, on every pass.
                                            if (!ReadACInfo(PageIndex, tempAC)) return false;

                                            //读取图标的默认温度模式风速
                                            if (!tempAC.ReadACDefaultSetting(this)) return false;


                                            // A new entry is appended only after all its reads
                                            // succeeded; an early false return drops it.
                                            if (isNew)
                                                myPanelACList.Add(tempAC);
                                        }
                                    }
                                    else if (FHIDStart <= myPageInfo[pageIndex].IConList[iconIndex] && myPageInfo[pageIndex].IConList[iconIndex] <= FHIDEnd)
                                    {
                                        // FH icons are handled only for types outside both the
                                        // new-mode and OBLEZA lists; for other types their icons
                                        // are skipped without error.
                                        if (!EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) &&
                                            !EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))//面板样式
                                        {
                                            // Same reuse-by-LoopID rule as the AC branch, with
                                            // LoopID counted from FHIDStart.
                                            PanelFH tempFH = null;
                                            bool isNew = true;
                                            for (int fhIndex = 0; fhIndex < myPanleFHList.Count; fhIndex++)
                                            {
                                                if (myPanleFHList[fhIndex].LoopID == (myPageInfo[pageIndex].IConList[iconIndex] - FHIDStart))
                                                {
                                                    tempFH = myPanleFHList[fhIndex];
                                                    isNew = false;
                                                    break;
                                                }
                                            }
                                            if (isNew)
                                            {
                                                tempFH = new PanelFH(this.DeviceGuid, this.ProjectGuid);
                                            }
                                            tempFH.PageID = i;
                                            tempFH.IconID = myPageInfo[pageIndex].IConList[iconIndex];
                                            tempFH.LoopID = (byte)(myPageInfo[pageIndex].IConList[iconIndex] - FHIDStart);
                                            // Any FH read failure aborts the whole device read,
                                            // and an existing entry may then be left partly
                                            // updated.
                                            if (!ReadFHInfo(tempFH)) return false;
                                            if (isNew)
                                                myPanleFHList.Add(tempFH);
                                        }
                                    }
                                    else if (MusicIDStart <= myPageInfo[pageIndex].IConList[iconIndex] && myPageInfo[pageIndex].IConList[iconIndex] <= MusicIDEnd)
                                    {
                                        // Music icons follow the same type rule as FH icons.
                                        if (!EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) &&
                                            !EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))//面板样式
                                        {
                                            // Same reuse-by-LoopID pattern, with LoopID counted
                                            // from MusicIDStart. A new MusicPanel is appended only
                                            // after ReadMusicInfo succeeds.
                                            MusicPanel tempFH = null;
                                            bool isNew = true;
                                            for (int fhIndex = 0; fhIndex < myPanelMusic.Count; fhIndex++)
                                            {
                                                if (myPanelMusic[fhIndex].LoopID == (myPageInfo[pageIndex].IConList[iconIndex] - MusicIDStart))
                                                {
                                                    tempFH = myPanelMusic[fhIndex];
                                                    isNew = false;
                                                    break;
                                                }
                                            }
                                            if (isNew)
                                            {
                                                tempFH = new MusicPanel(this.DeviceGuid, this.ProjectGuid);
                                            }
                                            tempFH.PageID = i;
                                            tempFH.IconID = myPageInfo[pageIndex].IConList[iconIndex];
                                            tempFH.LoopID = (byte)(myPageInfo[pageIndex].IConList[iconIndex] - MusicIDStart);
                                            if (!ReadMusicInfo(tempFH)) return false;
                                            if (isNew)
                                                myPanelMusic.Add(tempFH);
                                        }
                                    }
                                }
                            }
                        }
                        //记录已经读过的页数
                        if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo)
                            if (!ReadTargetPageList.Contains(CurrentSeletedPageIndex))
                                ReadTargetPageList.Add(CurrentSeletedPageIndex);
                        // Progress for page i is reported as i + 50; for example, page 3 reports
                        // 53.
                        OnProcess(i + 50);
                    }
                }

            }
            OnProcess(100);
            // Finishes with ReadDeviceRemarkAddSetReadPages, passing false; a failure there still
            // fails the whole read.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false)) return false;
            return true;
        }


        /// <summary>
        /// 保存设备配置
        /// </summary>
        /// <param name="PageIndex">读取的页数</param>
        /// <returns>读取是否正确</returns>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // On a full save the panel style is written before anything else; on a partial save it
            // is written last, near the end of this method.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo)
            {
                if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))//19新面板
                {
                    if (!SaveHKVersionPanelStyle(PageIndex)) return false;
                }
            }
            // The page count and page info are sent before the PanelBasic save. Any failure
            // returns false and leaves isDeviceInfoChanged set.
            if (!SaveColorPagesCount(PageIndex)) return false;
            if (!SavePageInfo(PageIndex)) return false;
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(34);

            // OBLEZA types skip all AC, FH and music saving and the late style save below, going
            // straight to clearing isDeviceInfoChanged.
            if (!EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))
            {
                // AC settings are saved by default. For new-mode types this flag is cleared unless
                // HKVersionPanelStyle is one of the styles listed below.
                bool isSaveEnviroACSet = true;

                if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))
                {
                    // The condition is true only when the style matches none of the listed values,
                    // so an unlisted style such as 3 turns AC saving off. Style 211 is not listed;
                    // the next check handles it.
                    if ((HKVersionPanelStyle != 2) && (HKVersionPanelStyle != 11)
                        && (HKVersionPanelStyle != 12) && (HKVersionPanelStyle != 22) && (HKVersionPanelStyle != 24)
                        && (HKVersionPanelStyle != 36) && (HKVersionPanelStyle != 41) && (HKVersionPanelStyle != 43) && (HKVersionPanelStyle != 42)&& (HKVersionPanelStyle != 51) && (HKVersionPanelStyle != 52) && (HKVersionPanelStyle != 53) && (HKVersionPanelStyle != 54)
                        && (HKVersionPanelStyle != 55) && (HKVersionPanelStyle != 56) && (HKVersionPanelStyle != 57) && (HKVersionPanelStyle != 58)
                        && (HKVersionPanelStyle != 63) && (HKVersionPanelStyle != 65) && (HKVersionPanelStyle != 66) && (HKVersionPanelStyle != 67)
                        && (HKVersionPanelStyle != 68)
                        && (HKVersionPanelStyle != 72) && (HKVersionPanelStyle != 73)
                        && (HKVersionPanelStyle != 75) && (HKVersionPanelStyle != 78)
                        && (HKVersionPanelStyle != 82) && (HKVersionPanelStyle != 84) && (HKVersionPanelStyle != 85)
                        && (HKVersionPanelStyle != 86) && (HKVersionPanelStyle != 87)
                        && ((HKVersionPanelStyle != 92) && (HKVersionPanelStyle != 93) && (HKVersionPanelStyle != 94) && (HKVersionPanelStyle != 95))
                        && (HKVersionPanelStyle != 98) && (HKVersionPanelStyle != 101) && (HKVersionPanelStyle != 102)
                        && (HKVersionPanelStyle != 105) && (HKVersionPanelStyle != 106)
                        && (HKVersionPanelStyle != 109) && (HKVersionPanelStyle != 110)
                        && (HKVersionPanelStyle != 112) && (HKVersionPanelStyle != 113)
                        && (HKVersionPanelStyle != 114) && (HKVersionPanelStyle != 115)
                        && !(HKVersionPanelStyle == 122)
                        && !(HKVersionPanelStyle == 206) && !(HKVersionPanelStyle == 208) && !(HKVersionPanelStyle == 209) && !(HKVersionPanelStyle == 210)
                        && !(HKVersionPanelStyle == 212) && !(HKVersionPanelStyle == 213) && !(HKVersionPanelStyle == 214) && !(HKVersionPanelStyle == 217 || HKVersionPanelStyle == 218) &&
                        HKVersionPanelStyle != 219 && HKVersionPanelStyle != 220 && HKVersionPanelStyle != 221 && HKVersionPanelStyle != 222 &&
                        HKVersionPanelStyle != 224 && HKVersionPanelStyle != 226 &&
                        HKVersionPanelStyle != 228 && HKVersionPanelStyle != 229 && HKVersionPanelStyle != 230 && HKVersionPanelStyle != 232 &&
                        HKVersionPanelStyle != 233 && HKVersionPanelStyle != 235 && HKVersionPanelStyle != 236 && HKVersionPanelStyle != 239 && !(HKVersionPanelStyle == 240))
                    {
                        isSaveEnviroACSet = false;
                    }
                }
                // For types in EnviroNewPanleDallaNorHotelOLDDeviceTypeList, style 211 turns AC
                // saving back on whatever the check above decided.
                if ((HKVersionPanelStyle == (byte)EnviroPanelDeviceTypeList.EnviroPanelHKVersionTypeStyle.EnviroPanelStyle211)
                    && EnviroPanelDeviceTypeList.EnviroNewPanleDallaNorHotelOLDDeviceTypeList.Contains(DeviceType))
                {
                    isSaveEnviroACSet = true;
                }
                if (isSaveEnviroACSet)
                {
                    // Each PanelAC writes its general page settings and its default settings on a
                    // full save or when its own flag is set. Its current status is written
                    // whenever the entry is enabled, on any save.
                    for (byte i = 0; i < myPanelACList.Count; i++)
                    {
                        PanelAC panelAC = myPanelACList[i];
                        //保存图标空调通用设置
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || panelAC.isSaveEnviroACSeting)
                            if (!panelAC.SaveDLPACPageSettings(this.TemperatureUnit, this)) return false;
                        //保存图标的状态
                        if (panelAC.Enable == 1)
                            if (!panelAC.SaveCurrentStatus(this)) return false;

                        //保存默认的设置温度风速等
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || panelAC.isSaveACDefaultSetting)
                            if (!panelAC.SaveACDefaultSetting(this)) return false;

                        // Same loop 0 to 2 and type rule as ReadACInfo. SaveInfrared receives
                        // PageIndex and is called on every pass through this branch.
                        if (!EnviroPanelDeviceTypeList.EnviroPanelWithoutWhiteAndBlackSetting.Contains(DeviceType) && panelAC.LoopID <= 2)
                        {
                            //保存图标空调非通讯设置
                            if (!EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))
                                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || panelAC.isSaveAddtionalACList)
                                    if (!panelAC.SaveACSysnchronousList(this)) return false;
                            //保存红外方案
                            if (!panelAC.SaveInfrared(this, PageIndex)) return false;
                        }
                        // Progress is 35 + i per AC entry; the FH and music loops use 45 + i and
                        // 53 + i.
                        OnProcess(35 + i);
                    }
                }
                if (!EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) &&
                    !EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))//面板版本
                {
                    // Each FH entry writes config, relay choice and status, each only on a full
                    // save or when its own flag is set. TemperatureUnit is passed to the config
                    // and status writes.
                    for (byte i = 0; i < myPanleFHList.Count; i++)
                    {
                        PanelFH panelFH = myPanleFHList[i];
                        //保存图标地暖通用设置
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || panelFH.isSaveFHConfig)
                            if (!panelFH.SaveFHConfig(this.TemperatureUnit, this)) return false;
                        //保存双路继电器的路数选择
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || panelFH.isSaveRelayChoose)
                            if (!panelFH.SaveRelayChoose(this)) return false;
                        //保存图标的状态
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || panelFH.isSaveFHStatus)
                            if (!panelFH.SaveCurrentStatus(this.TemperatureUnit, this)) return false;
                        OnProcess(45 + i);
                    }
                }
                if (!EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) &&   //面板版本
                     !EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))
                {
                    // Music basic info obeys its flag. Zone info and targets are always called and
                    // given PageIndex.
                    for (byte i = 0; i < myPanelMusic.Count; i++)
                    {
                        MusicPanel panelMusic = myPanelMusic[i];
                        //保存音乐基本设置
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || panelMusic.isSaveMusicBasicInfo)
                            if (!panelMusic.SaveMusicBasicInfo(this)) return false;
                        //保存音乐区域设置
                        if (!panelMusic.SaveMusicZoneInfo(this, PageIndex)) return false;
                        if (!panelMusic.SaveMusicTarget(this, PageIndex)) return false;
                        OnProcess(53 + i);
                    }
                }
                // Partial saves write the new-mode panel style last, after the icon entries; full
                // saves already wrote it at the top.
                if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo)
                {
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))//19新面板
                    {
                        if (!SaveHKVersionPanelStyle(PageIndex)) return false;
                    }
                }
            }
            
            // Reached only when every step above succeeded, since each failure returns before this
            // line.
            this.isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        [Serializable]
        public partial class PageInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Raised with a list's name when a button list changes, with "PageInfo" when IConList
            /// changes, and with an empty name when a save flag changes. By INotifyPropertyChanged
            /// convention an empty name signals that all properties may have changed.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// These two flags are plain auto-properties and raise no change event, unlike the
            /// flags with backing fields further down.
            /// </summary>
            public bool isSavePageInfo { get; set; }
            public bool isSaveButtonCombinationList { get; set; }

            /// <summary>
            /// Does nothing when no handler is subscribed.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// 图标列表
            /// </summary>
            public ObservableCollection<byte> IConList = new ObservableCollection<byte>();
            /// <summary>
            /// 按钮灵敏度
            /// </summary>
            public ObservableCollection<byte> ButtonTouchSensitivity = new ObservableCollection<byte>();
            /// <summary>
            /// 按钮显示效果
            /// </summary>
            public ObservableCollection<byte> ButtonDisPlayStyle = new ObservableCollection<byte>();
            /// <summary>
            /// 按钮操作和显示使能
            /// </summary>
            public ObservableCollection<byte> ButtonOprateAndDisplayEnable = new ObservableCollection<byte>();
            /// <summary>
            /// 按钮触控提示
            /// </summary>
            public ObservableCollection<byte> ButtonTouchHint = new ObservableCollection<byte>();
            /// <summary>
            /// 组合按钮
            /// </summary>
            public ObservableCollection<byte> ButtonCombinationList = new ObservableCollection<byte>();





            /// <summary>
            /// Backing fields for the notifying save-flag properties at the end of the class.
            /// </summary>
            private bool _isSaveButtonDisPlayStyle = false;

            private bool _isSaveButtonTouchHint = false;
            private bool _isSaveButtonTouchSensitivity = false;
            private bool _isSaveButtonOprateAndDisplayEnable = false;
            private bool _isSavePageInfo = false;
            private bool _isSaveButtonCombinationList = false;
            public PageInfo()
            {
                // Every per-icon list is wired to a handler, so adding, removing or clearing items
                // raises PropertyChanged. Because the read methods Clear and then refill the
                // lists, each read raises one event for the clear and one per added byte.
                IConList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(IConList_CollectionChanged);
                ButtonTouchSensitivity.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ButtonTouchSensitivity_CollectionChanged);
                ButtonOprateAndDisplayEnable.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ButtonOprateAndDisplayEnable_CollectionChanged);
                ButtonTouchHint.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ButtonTouchHint_CollectionChanged);
                ButtonDisPlayStyle.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ButtonDisPlayStyle_CollectionChanged);

                ButtonCombinationList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ButtonCombinationList_CollectionChanged);

            }


            void ButtonCombinationList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("ButtonCombinationList");
            }

            void ButtonDisPlayStyle_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("ButtonDisPlayStyle");
            }

            void ButtonTouchHint_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("ButtonTouchHint");
            }

            void ButtonOprateAndDisplayEnable_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("ButtonOprateAndDisplayEnable");
            }

            void ButtonTouchSensitivity_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("ButtonTouchSensitivity");
            }

            /// <summary>
            /// IConList changes are reported under the name "PageInfo" rather than the list's own
            /// name, so listeners must watch that name.
            /// </summary>
            void IConList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("PageInfo");
            }
            /// <summary>
            /// 页编号
            /// </summary>
            public byte PageID
            {
                get;
                set;
            }
            /// <summary>
            /// 读按钮显示效果
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool ReadButtonDisPlayStyle(DeviceBasic device)
            {
                // The payload is the 0-based page index PageID - 1, so page 1 sends 0. On success
                // AddBufToSndList replaces buf with the reply.
                byte[] buf = new byte[] { (byte)(this.PageID - 1)};
                if (HDLUDP.AddBufToSndList(ref buf, 6602, device.SubnetID, device.DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                {
                    // Each icon has three style bytes, starting at reply offset 26. The first
                    // reply carries at most 21 icons (63 bytes, offsets 26 to 88), so icons beyond
                    // 21 are skipped here.
                    this.ButtonDisPlayStyle.Clear();
                    for (int i = 0; i < this.IConList.Count; i++)
                    {
                        if (i < 21)
                        {
                            this.ButtonDisPlayStyle.Add(buf[26 + i * 3]);
                            this.ButtonDisPlayStyle.Add(buf[26 + i * 3 + 1]);
                            this.ButtonDisPlayStyle.Add(buf[26 + i * 3 + 2]);
                        }
                    }
                    // Pages with more than 21 icons need a second request whose index is PageID -
                    // 1 + 16; page 2, for example, asks for 17. Its reply holds icons from 21 on,
                    // again three bytes each from offset 26.
                    if (this.IConList.Count > 21)
                    {
                        buf = new byte[] { (byte)(this.PageID - 1 + 16) };
                        // The result of this second request does not change the return value. If
                        // it fails, the list keeps only the first 21 icons' bytes and the method
                        // still returns true.
                        if (HDLUDP.AddBufToSndList(ref buf, 6602, device.SubnetID, device.DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                        {
                            for (int i = 21; i < this.IConList.Count; i++)
                            {
                                // Checks that the third byte, at 26 + (i - 21) * 3 + 2, lies
                                // inside the reply; icons beyond a short reply are left out. With
                                // 24 icons, for example, icons 21 to 23 take offsets 26 to 34.
                                if (buf.Length > 28 + (i - 21) * 3)
                                {
                                    this.ButtonDisPlayStyle.Add(buf[26 + (i - 21) * 3]);
                                    this.ButtonDisPlayStyle.Add(buf[26 + (i - 21) * 3 + 1]);
                                    this.ButtonDisPlayStyle.Add(buf[26 + (i - 21) * 3 + 2]);
                                }
                            }
                        }
                    }

                    // Clearing the flag marks the list as matching the device and raises
                    // PropertyChanged with an empty name.
                    this.isSaveButtonDisPlayStyle = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// 保存按钮显示效果
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool SaveButtonDisPlayStyle(EnviroPanel device)
            {
                // Fixed 64-byte frame: byte 0 is the page index and bytes 1 to 63 hold the first
                // 21 icons' three style bytes. Shorter lists leave the tail zero.
                byte[] buf = new byte[64];
                buf[0] = (byte)(this.PageID - 1);
                // CopyTo would overrun the 63 free bytes for longer lists, so those are cut to 63
                // here and the rest goes in a second frame.
                if (this.ButtonDisPlayStyle.Count > 63)
                    Array.Copy(this.ButtonDisPlayStyle.ToArray(), 0, buf, 1, 63);
                else
                    this.ButtonDisPlayStyle.CopyTo(buf, 1);

                if (HDLUDP.AddBufToSndList(ref buf, 6604, device.SubnetID, device.DeviceID, false, true
                    , CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                {
                    // Writes are followed by a pause of 50, reads by a pause of 10.
                    CommonFunction.TimeBetwnNext(50, device);
                    if (this.ButtonDisPlayStyle.Count > 63)
                    {
                        buf = new byte[64];
                        // The second frame uses page index PageID - 1 + 16, matching the read
                        // side. It packs icons from 21 up to Count / 3 starting at byte 1; 72
                        // bytes (24 icons), for example, fill bytes 1 to 9.
                        buf[0] = (byte)(this.PageID - 1 + 16);
                        for (int i = 21; i < this.ButtonDisPlayStyle.Count / 3; i++)
                        {
                            buf[1 + (i - 21) * 3] = this.ButtonDisPlayStyle[i * 3];
                            buf[2 + (i - 21) * 3] = this.ButtonDisPlayStyle[i * 3 + 1];
                            buf[3 + (i - 21) * 3] = this.ButtonDisPlayStyle[i * 3 + 2];
                        }

                        if (HDLUDP.AddBufToSndList(ref buf, 6604, device.SubnetID, device.DeviceID, false, true
                            , CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                        {
                            CommonFunction.TimeBetwnNext(50, device);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // The flag is cleared only after every needed frame was accepted.
                    this.isSaveButtonDisPlayStyle = false;

                }
                else
                {
                    return false;
                }
                return true;
            }



            /// <summary>
            /// 读按钮操作和显示使能
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool ReadHKVersionPanelButtonDispalyAndEnable(DeviceBasic device)
            {
                // Expects one enable byte per icon from reply offset 26. IConList must already
                // hold this page's icons, because its count sets how many bytes are taken; an
                // empty IConList yields an empty list.
                byte[] buf = new byte[] { (byte)(this.PageID - 1)};
                if (HDLUDP.AddBufToSndList(ref buf, 6598, device.SubnetID, device.DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                {
                    this.ButtonOprateAndDisplayEnable.Clear();
                    for (int i = 0; i < this.IConList.Count; i++)
                        this.ButtonOprateAndDisplayEnable.Add(buf[26 + i]);
                    CommonFunction.TimeBetwnNext(10, device);
                    this.isSaveButtonOprateAndDisplayEnable = false;
                }
                else
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 保存按钮操作和显示使能
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool SaveHKVersionPanelButtonDispalyAndEnable(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Writes only on a full save or when the flag is set; otherwise returns true
                // without sending.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || this.isSaveButtonOprateAndDisplayEnable)
                {
                    // The payload length follows the list: byte 0 is PageID - 1, then one byte per
                    // item, so 4 icons give a 5-byte frame.
                    byte[] buf = new byte[1 + this.ButtonOprateAndDisplayEnable.Count];
                    buf[0] = (byte)(this.PageID - 1);
                    this.ButtonOprateAndDisplayEnable.CopyTo(buf, 1);
                    if (HDLUDP.AddBufToSndList(ref buf, 6600, device.SubnetID, device.DeviceID, false, true
                        , CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                    {
                        CommonFunction.TimeBetwnNext(50, device);
                        this.isSaveButtonOprateAndDisplayEnable = false;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// 读多面板页面按屏灵敏度
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool ReadHKVersionPanelButtonSensitivity(DeviceBasic device)
            {
                // Same layout as the enable read: the page index goes out and one sensitivity byte
                // per icon comes back from offset 26, sized by IConList.
                byte[] buf = new byte[] { (byte)(this.PageID - 1)};
                if (HDLUDP.AddBufToSndList(ref buf, 6614, device.SubnetID, device.DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                {
                    this.ButtonTouchSensitivity.Clear();
                    for (int i = 0; i < this.IConList.Count; i++)
                        this.ButtonTouchSensitivity.Add(buf[26 + i]);
                    CommonFunction.TimeBetwnNext(10, device);
                    this.isSaveButtonTouchSensitivity = false;
                }
                else
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 保存多面板页面按屏灵敏度
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool SaveHKVersionPanelButtonSensitivity(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Same gating and frame layout as SaveHKVersionPanelButtonDispalyAndEnable, sent
                // as command 6616.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || this.isSaveButtonTouchSensitivity)
                {
                    byte[] buf = new byte[this.ButtonTouchSensitivity.Count + 1];
                    buf[0] = (byte)(this.PageID - 1);
                    this.ButtonTouchSensitivity.CopyTo(buf, 1);
                    if (HDLUDP.AddBufToSndList(ref buf, 6616, device.SubnetID, device.DeviceID, false, true
                        , CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                    {
                        this.isSaveButtonTouchSensitivity = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// 读多面板按钮触控提示
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool ReadHKVersionPanelButtonTouchHint(DeviceBasic device)
            {
                // Touch hints use the same one-byte-per-icon layout from offset 26, sized by
                // IConList.
                byte[] buf = new byte[] { (byte)(this.PageID - 1)};
                if (HDLUDP.AddBufToSndList(ref buf, 6610, device.SubnetID, device.DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                {
                    this.ButtonTouchHint.Clear();
                    for (int i = 0; i < this.IConList.Count; i++)
                        this.ButtonTouchHint.Add(buf[26 + i]);
                    CommonFunction.TimeBetwnNext(10, device);
                    this.isSaveButtonTouchHint = false;
                }
                else
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 保存多面板按钮触控提示
            /// </summary>
            /// <param name="device"></param>
            /// <returns></returns>
            public bool SaveHKVersionPanelButtonTouchHint(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Sent only on a full save or when isSaveButtonTouchHint is set. The frame is
                // PageID - 1 followed by the hint bytes.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || this.isSaveButtonTouchHint)
                {
                    byte[] buf = new byte[1 + this.ButtonTouchHint.Count];
                    buf[0] = (byte)(this.PageID - 1);
                    this.ButtonTouchHint.CopyTo(buf, 1);
                    if (HDLUDP.AddBufToSndList(ref buf, 6612, device.SubnetID, device.DeviceID, false, true
                        , CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, buf[0]) == true)
                    {

                        CommonFunction.TimeBetwnNext(50, device);
                        this.isSaveButtonTouchHint = false;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }




            /// <summary>
            /// 是否保存按屏效果和调节指标
            /// </summary>
            public bool isSaveButtonDisPlayStyle
            {
                get { return this._isSaveButtonDisPlayStyle; }
                // Setting the flag, even to its current value, raises PropertyChanged with an
                // empty name.
                set { this._isSaveButtonDisPlayStyle = value; NotifyPropertyChanged(""); }
            }










            /// <summary>
            /// 是否保存按钮触控提示
            /// </summary>
            public bool isSaveButtonTouchHint
            {
                // Cleared after a touch-hint read or a successful save; while true, a partial save
                // sends ButtonTouchHint.
                get { return this._isSaveButtonTouchHint; }
                set { this._isSaveButtonTouchHint = value; NotifyPropertyChanged(""); }
            }

            /// <summary>
            /// Cleared by ReadHKVersionPanelButtonSensitivity and by a successful
            /// SaveHKVersionPanelButtonSensitivity; while true, a partial save sends the
            /// sensitivity list.
            /// </summary>
            public bool isSaveButtonTouchSensitivity
            {
                get { return this._isSaveButtonTouchSensitivity; }
                set { this._isSaveButtonTouchSensitivity = value; NotifyPropertyChanged(""); }
            }

            /// <summary>
            /// Cleared by the enable read and by a successful enable save; while true, a partial
            /// save sends ButtonOprateAndDisplayEnable.
            /// </summary>
            public bool isSaveButtonOprateAndDisplayEnable
            {
                get { return this._isSaveButtonOprateAndDisplayEnable; }
                set { this._isSaveButtonOprateAndDisplayEnable = value; NotifyPropertyChanged(""); }
            }

           
        }
    }

}
