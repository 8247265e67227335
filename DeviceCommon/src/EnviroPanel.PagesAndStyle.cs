/*
 * Reads and writes a panel's page layout and display style over HDLUDP, with each step chosen by
 * which device-type lists contain DeviceType. SavePageInfo walks page numbers 1 to TotalPages and
 * sends that page's icon list, its HK-version button settings and its button combinations.
 * Per-item isSave… flags pick what is sent unless AllInfo is requested, and each flag is cleared
 * only after its send succeeds. A failed send returns false at once and skips the remaining pages.
 * ReadHKVersionPanelStyle fills the style fields from the device reply, and
 * SaveHKVersionPanelStyle writes HKVersionPanelStyle back. SetButtonPageID derives each button's
 * page from the icon lists already held in myPageInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    public partial class EnviroPanel : PanelBasic
    {
        /// <summary>
        /// Returns true when every required send succeeded, including when no page in 1..TotalPages
        /// exists in myPageInfo and nothing is sent.
        /// </summary>
        public bool SavePageInfo(DeviceReadPageDefine PageIndex)
        {
            byte[] buffer = null;

            for (byte i = 1; i <= TotalPages; i++)
            {
                // Page numbers with no entry in myPageInfo are skipped. If several entries share a
                // PageID, only the first one is saved.
                if (myPageInfo.Where(p => p.PageID == i).Count() > 0)
                {
                    PageInfo pageInfo = myPageInfo.Where(p => p.PageID == i).FirstOrDefault();
                    // Device types in the new-mode list never send the raw icon list here. They
                    // use the per-button HK saves further down instead.
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) == false)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || pageInfo.isSavePageInfo)
                        {
                            //编辑pagenum
                            buffer = new byte[1 + pageInfo.IConList.Count];
                            // The page number is added to a fixed base, so page 1 gives 0x14 and
                            // page 3 gives 0x16.
                            buffer[0] = (byte)(0x13 + i);
                            if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))
                            {

                                // 60-button and OBLEZA panels use a different base, so page 1
                                // uses 0x32 instead.
                                buffer[0] = (byte)(0x31 + i);
                            }

                            // Icons are copied in list order after the one-byte header. A page
                            // with an empty IConList still sends the header byte alone.
                            for (int j = 0; j < pageInfo.IConList.Count; j++)
                            {
                                buffer[1 + j] = pageInfo.IConList[j];
                            }
                            // On failure this returns before the flag is cleared, so the page
                            // stays marked for the next save.
                            if (HDLUDP.AddBufToSndList(ref buffer, 6580, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                pageInfo.isSavePageInfo = false;
                            }
                            else
                                return false;

                        }
                    }

                    // Only new-mode types that are in neither the HK test list nor the 191 list
                    // take this branch.
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) && EnviroPanelDeviceTypeList.EnviroPanelHKTestVersion.Contains(DeviceType) == false && EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList191.Contains(DeviceType) == false)
                    {
                        if (!pageInfo.SaveHKVersionPanelButtonDispalyAndEnable(PageIndex, this))
                            return false;

                        if (EnviroPanelDeviceTypeList.EnviroPanelWithSensitivityFucntion.Contains(DeviceType))
                        {
                            if (!pageInfo.SaveHKVersionPanelButtonSensitivity(PageIndex,this))
                                return false;
                        }

                        if (EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeListWithButtonClickHint.Contains(DeviceType))
                        {
                            if (!pageInfo.SaveHKVersionPanelButtonTouchHint(PageIndex, this))
                                return false;
                        }

                        //按键显示 更改成新版本型号选中进行保存
                        if (!EnviroPanelDeviceTypeList.EnviroPanelWithoutWhiteAndBlackSetting.Contains(DeviceType))
                        {
                            //这里进行左边分割线黑白显示配置
                            if (PageIndex == DeviceReadPageDefine.AllInfo || pageInfo.isSaveButtonDisPlayStyle)
                            {
                                if (!pageInfo.SaveButtonDisPlayStyle(this))
                                    return false;
                            }
                        }
                    }
                    // Because of the else-if, a type in both combination lists follows only this
                    // rule, where the send is gated on style 110 and not on
                    // ButtonCombinationEnable.
                    if (EnviroPanelDeviceTypeList.EnviroPanelWithButtonCombination.Contains(DeviceType))
                    {
                        if (HKVersionPanelStyle == 110)
                        {
                            // A null or empty combination list sends nothing and leaves
                            // isSaveButtonCombinationList unchanged.
                            if (pageInfo.ButtonCombinationList != null && pageInfo.ButtonCombinationList.Count > 0)
                            {
                                if (PageIndex == DeviceReadPageDefine.AllInfo || pageInfo.isSaveButtonCombinationList)
                                {
                                    // The message body is the combination bytes alone, with no
                                    // page number added, unlike the icon-list message above.
                                    buffer = new byte[pageInfo.ButtonCombinationList.Count];
                                    pageInfo.ButtonCombinationList.CopyTo(buffer, 0);
                                    if (HDLUDP.AddBufToSndList(ref buffer, 6641, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                                    {
                                        pageInfo.isSaveButtonCombinationList = false;
                                        CommonFunction.TimeBetwnNext(20, this);
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                    }
                    else if (EnviroPanelDeviceTypeList.EnviroPanelWithButtonCombinationEnable.Contains(DeviceType))
                    {
                        // For these types the combination send depends on the panel-wide
                        // ButtonCombinationEnable setting, not on the style value.
                        if (ButtonCombinationEnable)
                        {
                            if (pageInfo.ButtonCombinationList != null && pageInfo.ButtonCombinationList.Count > 0)
                            {
                                if (PageIndex == DeviceReadPageDefine.AllInfo || pageInfo.isSaveButtonCombinationList)
                                {
                                    buffer = new byte[pageInfo.ButtonCombinationList.Count];
                                    pageInfo.ButtonCombinationList.CopyTo(buffer, 0);
                                    if (HDLUDP.AddBufToSndList(ref buffer, 6641, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                                    {
                                        pageInfo.isSaveButtonCombinationList = false;
                                        CommonFunction.TimeBetwnNext(20, this);
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                    }

                }
            }
            return true;
        }
        

        public bool ReadHKVersionPanelStyle()
        {
            byte[] buffer = null;

            // The buffer starts as null and is passed by ref; on success it holds the device
            // reply, which the fixed offsets below index into.
            if (HDLUDP.AddBufToSndList(ref buffer, 6586, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // The byte at offset 16 minus 11 gives the payload length. For example, 15 gives
                // 4, which is enough to also read the start and end bytes at offsets 27 and 28.
                int iDataLength = buffer[16] - 11;
                if (iDataLength >= 4)
                {
                    isNewStyleSetWay = true;
                    bytPanelStyleStart= buffer[27];
                    bytPanelStyleEnd= buffer[28];
                }
                HKVersionPanelStyle = buffer[25];
                // A value of 13 or more means a payload of at least 2 bytes, so the style count at
                // offset 26 is present. Shorter replies leave HKVersionPanelStyleCount unchanged.
                if (buffer[16] >= 13)
                {
                    HKVersionPanelStyleCount = buffer[26];
                }
                CommonFunction.TimeBetwnNext(10, this);
                // After a successful read the local style matches the device, so nothing is
                // pending to save.
                isSaveHKVersionPanelStyle = false;
            }
            else
                return false;
            return true;
        }

        public bool SaveHKVersionPanelStyle(DeviceReadPageDefine PageIndex)
        {
            // If neither condition holds, nothing is sent and the method still returns true.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveHKVersionPanelStyle)
            {
                byte[] buffer = new byte[] { HKVersionPanelStyle };
                if (HDLUDP.AddBufToSndList(ref buffer, 6588, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo)
                    {
                        // A full save uses the two-argument wait instead of the 50-unit wait used
                        // for a single-item save.
                        CommonFunction.TimeBetwnNext(20000, 3000);
                    }
                    else
                        CommonFunction.TimeBetwnNext(50, this);
                    isSaveHKVersionPanelStyle = false;
                }
                else
                    return false;
            }
            return true;
        }
        
        public void ReadEnviroPanleDefaulConfig()
        {
            // Loads every configuration section through the general ReadDeviceConfig path with
            // AllInfo.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Expects myPageInfo to be loaded first; otherwise every button ends up with PageID 0.
        /// </summary>
        public void SetButtonPageID()
        {
            for (int i = 0; i < myButtonList.Count; i++)
            {
                // The icon ID is the loop ID shifted by LightIDStart. For example, LoopID 3 with
                // LightIDStart 10 gives icon 12.
                byte IConID = (byte)(myButtonList[i].LoopID + LightIDStart - 1);
                if (myPageInfo.Where(p => p.IConList.Contains(IConID)).Count() > 0)
                {
                    // If the icon appears on more than one page, the first matching page in
                    // myPageInfo wins.
                    myButtonList[i].PageID = myPageInfo.Where(p => p.IConList.Contains(IConID)).FirstOrDefault().PageID;
                }
                else
                {
                    myButtonList[i].PageID = 0x00;//未分配
                }
            }
        }



    }
}
