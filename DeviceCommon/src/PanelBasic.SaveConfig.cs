/*
 * Writes a panel's settings back to the device in a fixed order. The base class save runs first,
 * then button remarks, then blocks for each device-type feature, then local colours and off
 * delays, then button targets, and finally base info and touch sensitivity. Most blocks send only
 * when PageIndex is AllInfo or when their own isSave flag is set. Lists of device types decide
 * which blocks run at all. A failed step that is checked returns false at once, so no later step
 * is sent. OnProcess reports progress from 1 to 34 along the way.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using CommonUserControl;


namespace DeviceCommon
{
    public partial class PanelBasic : LightDeviceBasic
    {
        /// <summary>
        /// Returns true only when every checked step succeeds. Steps whose result is ignored cannot
        /// make the method fail.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)         //保存项目参数
        {
            // If the base save fails, nothing specific to the panel is sent.
            if (!base.SaveDeviceConfig(PageIndex))
            {
                return false;
            }
            // One buffer is rebuilt for each frame in the two per-loop loops below, because
            // AddBufToSndList takes it by ref.
            byte[] ValueATemp = null;
            OnProcess(1);
            // Each button sends its remark when all info is saved or when its isSaveName is set.
            // The first failure ends the save.
            for (int i = 0; i < myButtonList.Count; i++)  //保存按键名称备注
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || myButtonList[i].isSaveName)
                {
                    if (!myButtonList[i].SaveRemark(this))
                    {
                        return false;
                    }
                }
                // Progress runs from 1 to 10 by integer division. With 4 buttons, i = 0..3 gives
                // 0/4+1=1, 10/4+1=3, 20/4+1=6 and 30/4+1=8. With no buttons the loop body never
                // runs, so there is no division by zero.
                OnProcess(i * 10 / myButtonList.Count + 1);
            }

            OnProcess(10);
            // The sleep group is saved for a type in any of these three lists. SaveSleepGroup
            // receives PageIndex and decides for itself what to send.
            if (NormalPanelDeviceTypeList.minPanelHasSleepFunPanelDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.minPanelWithSleepMode.Contains(DeviceType)
                    || EnviroPanelDeviceTypeList.EnviroPanelWithSleepFunction.Contains(DeviceType))
            {//保存Sleep分组
                if (!SaveSleepGroup(PageIndex))
                {
                    return false;
                }
            }

            if (NormalPanelDeviceTypeList.minWithButtonGroupPanelDeviceType.Contains(DeviceType)) //方祝面板按键分组设置 实测
            {
                if (!SaveFangYueButtonGroup(PageIndex))
                {
                    return false;
                }
            }
            //主灯温度/湿度显示  
            if (DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.mintDLPWithHumidity.Contains(DeviceType))
            {
                // Types in the display-type-only list skip the enable setting but still save the
                // display type below.
                if (!DLPPanelDeviceTypeList.mintDLPJustWithHumidityAndTempDisplayType.Contains(DeviceType))
                {
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveFYPanleTempAndHumidityDisplayEnable)
                        if (!SaveFYPanelTempAndHumidityDisplayEnable()) return false;
                }
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveFYPanleTempAndHumidityDisplayType)
                    if (!SaveFYPanelTempAndHumidityDisplayType()) return false;
            }
            // No device-type check applies here, so every panel sends its language setting when
            // the condition holds.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveFZLanguageChoose)
                if (!SaveFZPanelLanguage()) return false;      //方指专用 ,多语言选择

            OnProcess(11);
            // Button mode is skipped for the server-type list and for both tile OLE lists. The 0
            // argument is passed as given.
            if (!NormalPanelDeviceTypeList.minNormalPanleWithServerTypeDeviceType.Contains(DeviceType) && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType)
                && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType2176.Contains(DeviceType))
            {//保存按键模式
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveButtonMode)
                {//保存按键模式
                    if (!SaveButtonMode(0))
                    {
                        return false;
                    }
                }
            }

            OnProcess(12);
            // LED status is sent for every type except new environment panels, doorbells, these
            // card readers and tile OLE panels.
            if (!EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) && !DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType)
                && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType))
            {   //保存按键LED指示灯状态
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveButtonLEDStatus)
                {
                    if (!SaveButtonLEDStatus())
                    {
                        return false;
                    }
                }
            }
            // The result is not checked here, so a failure in this block does not end the save.
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeWithButtonStattus.Contains(DeviceType))
            {    //新环境亮度面板单独新加的按键开关状态
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveButtonLEDStatus)
                {
                    SaveButtonLEDStatus();
                }
            }

            OnProcess(13);
            if (!DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType))
            {//保存按键渐亮加保存记忆
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveButtonDimmingEnableAndMemory)
                {
                    if (!SaveButtonDimmingEnableAndDimmingMemoryEnable(0))
                    {
                        return false;
                    }
                }
            }
            // Button combinations are not gated by device type.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveButtonCombination)
            {
                if (!SaveButtonCombinationInfo())
                {
                    return false;
                }
            }
            
            OnProcess(14);
            if (!DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType))
            {   //保存按键的互斥
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveButtonMutex)
                {
                    if (!SaveButtonMutex())
                    {
                        return false;
                    }
                }
            }

            OnProcess(15);
            if (!DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroNewPanelWithouButtonLink.Contains(DeviceType) && !DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType)
                && !NormalPanelDeviceTypeList.NormalButtonPanelFangZhiSeries.Contains(DeviceType))
            {//保存按键连动
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveButtonLink)
                {
                    if (!SaveButtonLink())
                    {
                        return false;
                    }
                }
            }

            // The temperature display type is saved for types in this list. The method receives
            // PageIndex and this panel.
            if (DLPPanelDeviceTypeList.mintDLPWithTemperatureUnitDisplayTypeDeviceType.Contains(DeviceType))
            {
                if (!SaveTemperatureDisplayType(PageIndex,this))
                {
                    return false;
                }
            }
            OnProcess(16);
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSavePanelBrightness)
            {//亮度设置 变化
                if (!SavePanelBrightness())
                {
                    return false;
                }
            }

            OnProcess(17);
            // This block is gated by a capability flag instead of a type list. The result of
            // SaveBroadcastTemperature is not checked.
            if (isHasBroadcastTemperature)  //TH面板温度广播开关
            {
                if (isSaveBroadcastTemperature || PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    SaveBroadcastTemperature();
                }
            }

            OnProcess(18);
            if (!DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType))
            {//保存按键长按
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSavePanelPressTime)
                {
                    if (!SavePanelPressTime())
                    {
                        return false;
                    }
                }
            }

            OnProcess(19);
            if (CsConst.AddAnalogValueFunctionDeviceType.Contains(DeviceType))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveAnalogInfoBroadcastsetting)
                {
                    if (!SaveAnalogBroadcastSetting())
                    {
                        return false;
                    }
                }
            }

            OnProcess(20);
            // && binds tighter than ||, so any new environment panel enters this block even if it
            // appears in one of the excluded lists.
            if (!DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(DeviceType)
                && !NormalPanelDeviceTypeList.KMLSpeicalBigButtonPanelDeviceType.Contains(DeviceType) && !NormalPanelDeviceTypeList.WithStandbyFunctionPanleDeviceType.Contains(DeviceType)
                || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {//保存面板待机模式
                // Types in this list send standby settings on every save, whether or not the flag
                // is set.
                if (((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveStandbySetting) || NormalPanelDeviceTypeList.PanelFangYue21VersionDeviceTypeList.Contains(DeviceType))
                {
                    if (!SaveStandbySetting())
                    {
                        return false;
                    }
                }
            }
            if (NormalPanelDeviceTypeList.minHasLEDSleepModePanleDeviceType.Contains(DeviceType))
            {   //(ZBG 12-20-3/6)
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveStandbySettingForOLED)
                {
                    if (!SaveStandbySettingForOLED())
                    {
                        return false;
                    }
                }
            }
            OnProcess(21);
            // These three savers are always called. Each one receives PageIndex and decides what
            // to send.
            if (!SavePanelButtonColor(PageIndex))
            {
                return false;
            }
            if (!SaveBacklightRGBInfo(PageIndex))
            {
                return false;
            }
            if (!SaveBacklightEcoInfo(PageIndex))
            {
                return false;
            }

            if (NormalPanelDeviceTypeList.minWithLocalColorPanelDeviceType.Contains(DeviceType))
            {   //FF 按键模块 和 FF 面板模块本地色
                for (byte i = 0; i < FyPanelLocalColor.Count; i++)
                {
                    ButtonColorInfo mybutton = FyPanelLocalColor[i];
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || mybutton.isSaveColor)
                    {
                        // Each frame is 7 bytes: the loop ID, then the on colour's R, G, B, then
                        // the off colour's R, G, B. For example, loop 2 with red on and black off
                        // gives 02 FF 00 00 00 00 00.
                        ValueATemp = new byte[7];
                        ValueATemp[0] = mybutton.LoopID;
                        ValueATemp[1] = mybutton.ONColor.R;
                        ValueATemp[2] = mybutton.ONColor.G;
                        ValueATemp[3] = mybutton.ONColor.B;
                        ValueATemp[4] = mybutton.OFFColor.R;
                        ValueATemp[5] = mybutton.OFFColor.G;
                        ValueATemp[6] = mybutton.OFFColor.B;
                        // Sends command 0x3551 to this subnet and device. The wireless argument
                        // comes from the wireless type list, and the loop ID is passed again as
                        // the final argument.
                        if (HDLUDP.AddBufToSndList(ref ValueATemp, 0x3551, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, ValueATemp[0]))
                        {
                            // The flag is cleared only after a successful send. TimeBetwnNext then
                            // runs before the next frame.
                            mybutton.isSaveColor = false;
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;
                    }
                }
            }

            if (EnviroPanelDeviceTypeList.enviroPanelWithMechineSwitch.Contains(DeviceType))
            {   //新环境亮度面板 和 支持机械开关的面板
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    ButtonBasic mybutton = myButtonList[i];
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || mybutton.isSaveOFFDelay)
                    {
                        // Each frame holds the zero-based loop index, 0, the high byte of OFFDelay
                        // and its low byte. For example, loop 1 with OFFDelay 300 gives 00 00 01
                        // 2C.
                        ValueATemp = new byte[] { (byte)(mybutton.LoopID - 1), 0x00, (byte)(mybutton.OFFDelay / 256), (byte)(mybutton.OFFDelay % 256) };
                        // Command 0xd20c is sent with the first two frame bytes as trailing
                        // arguments. A failure ends the save, and otherwise the flag is cleared.
                        if (HDLUDP.AddBufToSndList(ref ValueATemp, 0xd20c, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, ValueATemp[0], ValueATemp[1]))
                        {
                            mybutton.isSaveOFFDelay = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
            }

            OnProcess(22);
            // Every button saves its targets and decides from PageIndex what to send. Progress
            // runs from 22 to 31 using the same formula as the remark loop.
            for (int i = 0; i < myButtonList.Count; i++)
            {
                if (!myButtonList[i].SaveTargets(this, PageIndex))
                {
                    return false;
                }
                OnProcess(i * 10 / myButtonList.Count + 22);
            }
            OnProcess(32);
            // The whole conjunction is negated, so this block runs for a type in any of the four
            // lists, or for any new environment panel. OnProcess(33) is reported only inside it.
            if (!(!DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(DeviceType) &&
                !NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(DeviceType) && !NormalPanelDeviceTypeList.KMLSpeicalBigButtonPanelDeviceType.Contains(DeviceType))
            || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveTemperatureUnit)
                {//保存温度单位
                    if (!SaveTemperatureUnit())
                    {
                        return false;
                    }
                }
                OnProcess(33);
            }
            // The page enable list is saved for DLP types, excluding tile OLE panels.
            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSavePageEnableList)
                {
                    if (!SavePageEnableList())
                    {
                        return false;
                    }
                }
            }
            OnProcess(34);
            // This reads as (a DLP type that is not tile OLE) || a new environment panel.
            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType)
                || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveTimeAndDate)
                {
                    if (!SavePanelTimeFormat())
                    {
                        return false;
                    }
                }
            }


            // Base info goes last, with PageIndex and the value 34. Touch sensitivity follows, and
            // each of the two decides from PageIndex what to send.
            if (!SaveBaseInfo(PageIndex, 34))
            {
                return false;
            }
            if (!SaveTouchPanelSensitivity(PageIndex))
            {
                return false;
            }

            return true;
        }
    }
}
