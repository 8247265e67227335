/*
 * Reads and writes a panel's button settings (press times, sleep group, time and date format,
 * per-button mode, LED status and dimming flags) through HDLUDP.AddBufToSndList, passing arrData
 * by ref so it carries the payload out and the reply back. Device-type list membership picks the
 * command code, the payload layout and the reply offsets, so one field can sit at different bytes
 * on different panel families. Each successful read copies reply bytes into fields or into the
 * ButtonBasic entries of myButtonList and clears the matching isSave flag. A failed exchange
 * returns false at once and leaves that flag set. ReadButtonList runs the button reads in order:
 * ReadButtonMode first adds any missing ButtonBasic entries, and the later reads then map reply
 * bytes to buttons by their position in myButtonList.
 */
using System;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 面板 公共参数部分
    /// </summary>
    public partial class PanelBasic : LightDeviceBasic
    {
        #region Method - 公共方法   

        #region 面板三大按键属性

        ///读 面板三大参数：长按时间、双击时间、接收红外控制
        public bool ReadPanelPressTime()
        {
            // A null buffer goes out, and after a successful call the reply is read from this same
            // variable.
            byte[] arrData = null;
            if (HDLUDP.AddBufToSndList(ref arrData, 57568, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // DLP panels and new Enviro panels share one reply layout: long press at byte 29
                // and double click at byte 31, with the two display flags at 28 and 30 between
                // them.
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    IRReceiveEnable = arrData[26];
                    MinDimmingValue = arrData[27];
                    LongPressTime = arrData[29];
                    isDisPlayTemperatureInButtom = arrData[28];
                    isDisPlayTimeInButtom = arrData[30];
                    DoubleClickTime = arrData[31];
                    // Optional fields depend on byte 16 of the reply. If it is above 18, the time
                    // font size at byte 32 is read; if above 19, the temperature source at byte 33
                    // is read too. For example, byte 16 = 19 reads the font size and leaves
                    // TemperatureSource as it was.
                    if (arrData[16] > 18)
                    {
                        isHasTimeFontSize = true;
                        TimeFontSize = arrData[32];
                        if (arrData[16] > 19)
                        {
                            isHasTemperatureSource = true;
                            TemperatureSource = arrData[33];
                        }
                    }
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))  //新面板有调光 其他面板会报错 所以单独 没有添加到DLPPanelDeviceTypeList
                    {
                        // This check is separate from the byte-16 checks above, so a value of 15
                        // to 18 reads the dimming step at byte 34 without the font size.
                        if (arrData[16] >= 15)
                        {
                            isHasDimmingChangeValue = true;
                            DimmingChangeValue = arrData[34];
                        }
                    }
                    // Default config forces both display flags and the font size to 1 and marks
                    // the font size and temperature source as present, but TemperatureSource keeps
                    // the value it already had.
                    if (isReadDefaultConfig)
                    {
                        isDisPlayTemperatureInButtom = 1;
                        isDisPlayTimeInButtom = 1;
                        isHasTimeFontSize = true;
                        TimeFontSize = 1;
                        isHasTemperatureSource = true;
                    }
                }
                else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239.Contains(DeviceType))
                {
                    // Doorbells of this group take only the IR flag from the reply. The other
                    // press-time fields keep their old values unless default config sets them
                    // below.
                    IRReceiveEnable = arrData[26];
                }
                else if (NormalPanelDeviceTypeList.NormalTouchButtonPanelOldIcDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.NormalRoundButtonPanelE0E2SpecialDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.PanelBigButtonDeviceList.Contains(DeviceType) || NormalPanelDeviceTypeList.PanelWithAtmega32ICAlriZa.Contains(DeviceType) || NormalPanelDeviceTypeList.PanelTorlelorPanelWithOutTemperature.Contains(DeviceType) || NormalPanelDeviceTypeList.minPanle14KeyDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.ZenvidexPanleDeviceList.Contains(DeviceType) || NormalPanelDeviceTypeList.ZenvidexOldPanleDeviceList.Contains(DeviceType))
                {
                    // These normal panels pack the fields with no gaps: long press at byte 28,
                    // double click at byte 29.
                    IRReceiveEnable = arrData[26];
                    MinDimmingValue = arrData[27];
                    LongPressTime = arrData[28];
                    DoubleClickTime = arrData[29];
                }
                else
                {
                    // All other panels use the DLP offsets for long press (29) and double click
                    // (31) and ignore bytes 28 and 30.
                    IRReceiveEnable = arrData[26];
                    MinDimmingValue = arrData[27];
                    LongPressTime = arrData[29];
                    DoubleClickTime = arrData[31];
                }
                // For every family, default config replaces the device values with 3 and 1, the
                // same minimums that SavePanelPressTime enforces.
                if (isReadDefaultConfig)
                {
                    LongPressTime = 3;
                    DoubleClickTime = 1;
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            CommonFunction.TimeBetwnNext(10, this);
            // Cleared only on this success path, so a failed read leaves a pending save marked.
            isSavePanelPressTime = false;
            return true;
        }

        /// <summary>
        /// Builds a payload whose byte n matches reply byte 26 + n from ReadPanelPressTime. For
        /// example, long press is read from byte 29 and written at byte 3 on DLP panels, or read
        /// from 28 and written at 2 on normal panels. This lets a read followed by a save send the
        /// values back in place.
        /// </summary>
        public bool SavePanelPressTime()
        {
            // Eight bytes by default. Positions a family does not fill are sent as zero.
            byte[] arrData = new byte[8];
            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                // Only new Enviro panels get the ninth byte, which carries the dimming step that
                // was read from reply byte 34.
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                    arrData = new byte[9];
                arrData[0] = IRReceiveEnable;

                arrData[1] = MinDimmingValue;
                arrData[2] = isDisPlayTemperatureInButtom;
                // The minimum is written back to the field, so the object keeps the clamped value
                // that was sent. A stored 0 becomes 3.
                if (LongPressTime < 3) LongPressTime = 3;
                arrData[3] = LongPressTime;
                arrData[4] = isDisPlayTimeInButtom;
                if (DoubleClickTime < 1) DoubleClickTime = 1;
                arrData[5] = DoubleClickTime;

                arrData[6] = TimeFontSize;
                arrData[7] = TemperatureSource;

                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                    arrData[8] = DimmingChangeValue;
            }
            else if (NormalPanelDeviceTypeList.NormalTouchButtonPanelOldIcDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.NormalRoundButtonPanelE0E2SpecialDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.PanelBigButtonDeviceList.Contains(DeviceType) || NormalPanelDeviceTypeList.PanelWithAtmega32ICAlriZa.Contains(DeviceType) || NormalPanelDeviceTypeList.PanelTorlelorPanelWithOutTemperature.Contains(DeviceType) || NormalPanelDeviceTypeList.minPanle14KeyDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.ZenvidexPanleDeviceList.Contains(DeviceType) || NormalPanelDeviceTypeList.ZenvidexOldPanleDeviceList.Contains(DeviceType))
            {
                arrData[0] = IRReceiveEnable;
                arrData[1] = MinDimmingValue;
                if (LongPressTime < 3) LongPressTime = 3;
                // Normal panels take long press at byte 2 and double click at byte 3, and byte 4
                // stays zero.
                arrData[2] = LongPressTime;
                if (DoubleClickTime < 1) DoubleClickTime = 1;
                arrData[3] = DoubleClickTime;
            }
            else
            {
                // Other panels fill bytes 0, 1, 3 and 5 only; bytes 2, 4, 6 and 7 go out as zero.
                arrData[0] = IRReceiveEnable;
                arrData[1] = MinDimmingValue;
                if (LongPressTime < 3) LongPressTime = 3;
                arrData[3] = LongPressTime;
                if (DoubleClickTime < 1) DoubleClickTime = 1;
                arrData[5] = DoubleClickTime;
            }
            // If the send fails, isSavePanelPressTime stays set and the method returns false.
            if (!HDLUDP.AddBufToSndList(ref arrData, 57570, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this)) return false;
            else
            {
                CommonFunction.TimeBetwnNext(50, this);
                isSavePanelPressTime = false;
                arrData = null;
                return true;
            }
        }

        #endregion


        #region 读写 睡眠组

        /// <summary>
        /// 读 睡眠组
        /// </summary>
        public bool ReadSleepGroup()
        {
            // The sleep group is five bytes taken from reply bytes 25 to 29.
            byte[] arrData = null;
            if (HDLUDP.AddBufToSndList(ref arrData, 58618, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                SleepGroupList.Clear();
                for (int i = 0; i < 5; i++)
                {
                    SleepGroupList.Add(arrData[25 + i]);
                }
                CommonFunction.TimeBetwnNext(10, this);
                isSaveSleepGroup = false;
            }
            else
            {
                // On failure the list is reset to five zeros, so callers still find five entries
                // even though the method returns false.
                SleepGroupList.Clear();
                for (int i = 0; i < 5; i++)
                {
                    SleepGroupList.Add(0);
                }
                return false;
            }
            arrData = null;
            return true;
        }

        /// <summary>
        /// Sends only for a whole-device write (PageIndex All) or when the sleep group is marked
        /// changed. An empty list sends nothing and still returns true.
        /// </summary>
        public bool SaveSleepGroup(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.All || isSaveSleepGroup)
            {
                if (SleepGroupList.Count > 0)
                {
                    // The list goes out as stored, whatever its length, with no padding to five
                    // bytes.
                    byte[] arrData = SleepGroupList.ToArray();
                    if (HDLUDP.AddBufToSndList(ref arrData, 58616, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(50, this);
                        isSaveSleepGroup = false;
                    }
                    else return false;
                    arrData = null;
                }
            }
            return true;
        }

        #endregion


        #region 读写 按钮列表

        /// <summary>
        /// Runs every per-button read in a fixed order and reports progress through OnProcess.
        /// ReadButtonRemark reports bytStartProcess to bytStartProcess + 4, then the later steps
        /// report +5 to +9; with the default 10, progress runs from 10 to 19.
        /// </summary>
        public bool ReadButtonList(byte bytStartProcess = 10)
        {
            // Tile OLE panels skip ReadButtonMode. For them no buttons are added here, so the
            // later reads work only on entries already in myButtonList.
            if (!DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType) && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType2176.Contains(DeviceType))
            {
                // Runs first because it adds a ButtonBasic for every missing loop, and the
                // position-based reads below need those entries to exist.
                if (!ReadButtonMode(0)) return false;
            }
            if (!ReadButtonRemark(bytStartProcess)) return false;

            OnProcess(bytStartProcess + 5);

            // A failed LED status read aborts the whole read for most panels. Enviro panels listed
            // with button status read it too, but a failure there is ignored.
            if (!EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) && !DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType))
            {
                if (!ReadButtonLEDStatus()) return false;
            }
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeWithButtonStattus.Contains(DeviceType))
                ReadButtonLEDStatus();
            OnProcess(bytStartProcess + 6);

            // Doorbells and card readers skip the dimming and mutex reads. The combination read
            // below runs for every type.
            if (!DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType))
                if (!ReadButtonDimmingEnableAndDimmingMemoryEnable(0)) return false;

            if (!ReadButtonCombinationInfo()) return false;
            OnProcess(bytStartProcess + 7);
            if (!DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType))
                if (!ReadButtonMutex()) return false;
            OnProcess(bytStartProcess + 8);
            // Button links are not read for DLP panels, the listed Enviro panels, doorbells, card
            // readers or the BelriRo series.
            if (!DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroNewPanelWithouButtonLink.Contains(DeviceType) && !DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType) && !NormalPanelDeviceTypeList.NormalButtonPanelBelriRoSeries.Contains(DeviceType))
            {
                if (!ReadButtonLink()) return false;
            }

            //2014-10-09 读机械锁延时
            if (EnviroPanelDeviceTypeList.enviroPanelWithMechineSwitch.Contains(DeviceType))
            {
                // Only buttons in mode 14 are queried. The request holds the zero-based loop
                // number and a 0.
                foreach (ButtonBasic bt in myButtonList)
                {
                    if (bt.Mode == 14)
                    {
                        byte[] arrData = new byte[2] { (byte)(bt.LoopID - 1), 0 };
                        if (HDLUDP.AddBufToSndList(ref arrData, 53784, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The delay is a big-endian 16-bit value from reply bytes 28 and 29.
                            // For example, 0x01 and 0x2C give 1 × 256 + 44 = 300.
                            bt.OFFDelay = arrData[28] * 256 + arrData[29];
                            bt.isSaveOFFDelay = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;
                    }
                }
            }



            OnProcess(bytStartProcess + 9);

            //2014-08-27 14-44 单独写 用于设置面板各个按键所在的页数
            if (this is EnviroPanel)
            {
                (this as EnviroPanel).SetButtonPageID();
            }

            // Set only when every required step has succeeded, because any failure returns before
            // this line.
            isReadedButtonList = true;
            return true;
        }

        /// <summary>
        /// Reads each button's remark in list order and stops at the first failure.
        /// </summary>
        public bool ReadButtonRemark(byte Process = 10)
        {
            for (byte i = 0; i < myButtonList.Count; i++)
            {
                ButtonBasic bbTemp = myButtonList[i];
                if (!bbTemp.ReadRemark(this)) return false;
                // Integer division maps the loop index to a 0 to 4 progress offset. For example,
                // with MaxKey 8 and i 5, 25 / 8 = 3, so Process + 3 is reported.
                OnProcess(i * 5 / MaxKey + Process);
            }
            return true;
        }

        
        //2014-08-26 11-49 时间和日期模式
        public bool ReadPanelTimeFormat()
        {
            // Time format comes from reply byte 25 and date format from byte 26.
            byte[] arrData = null;
            if (HDLUDP.AddBufToSndList(ref arrData, 57640, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                TimeFormat = arrData[25];
                DateFormat = arrData[26];
                isSaveTimeAndDate = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            arrData = null;
            return true;
        }

        //设置时间模式和日期模式
        public bool SavePanelTimeFormat()
        {
            // Sent in the same order the read takes them from the reply.
            byte[] arrData = new byte[2] { TimeFormat, DateFormat };
            if (HDLUDP.AddBufToSndList(ref arrData, 57642, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveTimeAndDate = false;
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            arrData = null;
            return true;
        }



        /// <summary>
        /// 读 灯控方式
        /// </summary>
        public bool ReadButtonMode(byte RemoteAddress = 0)
        {
            // Makes sure there is one ButtonBasic for each loop from 1 to MaxKey. On wireless
            // gateways this is per RemoteAddress. Existing entries are kept as they are, and only
            // missing loops get a new object.
            for (byte i = 1; i <= MaxKey; i++)
            {
                ButtonBasic bt = null;
                if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
                {
                    if (myButtonList.Count > 0 && myButtonList.Where<ButtonBasic>(p => (p.LoopID == i && p.RemoteAddress == RemoteAddress)).Count() > 0)
                    {
                        bt = myButtonList.Where<ButtonBasic>(p => (p.LoopID == i && p.RemoteAddress == RemoteAddress)).FirstOrDefault();
                    }
                }
                else
                {
                    if (myButtonList.Count > 0 && myButtonList.Where<ButtonBasic>(p => (p.LoopID == i)).Count() > 0)
                    {
                        bt = myButtonList.Where<ButtonBasic>(p => (p.LoopID == i)).FirstOrDefault();
                    }
                }
                if (bt == null)
                {
                    bt = new ButtonBasic(DeviceGuid, ProjectGuid);
                    bt.LoopID = i;
                    // The icon follows the loop number, so loop 1 gets icon 3.
                    bt.IconID = Convert.ToByte(i + 2);
                    if (!EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        bt.PageID = (byte)((i - 1) / intMaxValue + 1);
                    if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
                    {
                        bt.RemoteAddress = RemoteAddress;
                        // Gateways override the page with groups of eight, so loop 9 gives (8 / 8)
                        // + 1 = page 2.
                        bt.PageID = (byte)((i - 1) / 8 + 1);
                    }
                    myButtonList.Add(bt);
                }
            }

            // Server-type normal panels are not queried: every button gets mode 1,
            // isSaveButtonMode is not cleared, and the method returns true.
            if (NormalPanelDeviceTypeList.minNormalPanleWithServerTypeDeviceType.Contains(DeviceType))
            {
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    myButtonList[i].Mode = 1;
                }
            }
            else
            {
                byte[] arrData = null;
                int addr = 57352;
                // New Enviro panels use a different command with a three-byte request, and their
                // modes start at reply byte 28. Gateways send the remote address. All other panels
                // send nothing.
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    arrData = new byte[3] { LihgtType, 0, ButtonSum };
                    addr = 6558;
                }
                else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
                {
                    arrData = new byte[1] { RemoteAddress };
                }

                if (HDLUDP.AddBufToSndList(ref arrData, addr, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
                    {
                        // For gateways, the mode for loop i + 1 is at byte 25 + i and goes only to
                        // the button under this remote address. The flag cleared is the one for
                        // remotes 0 to 3.
                        for (int i = 0; i < MaxKey; i++)
                        {
                            ButtonBasic bt = myButtonList.Where<ButtonBasic>(p => (p.LoopID == i + 1 && p.RemoteAddress == RemoteAddress)).FirstOrDefault();
                            if (bt != null)
                            {
                                bt.Mode = arrData[25 + i];
                            }
                        }
                        if (RemoteAddress == 0) isSaveButtonMode1 = false;
                        else if (RemoteAddress == 1) isSaveButtonMode2 = false;
                        else if (RemoteAddress == 2) isSaveButtonMode3 = false;
                        else if (RemoteAddress == 3) isSaveButtonMode4 = false;
                    }
                    else
                    {
                        // Here the mode at byte 25 + i (or 28 + i) goes to the button at list
                        // position i, so the order of myButtonList decides which button gets which
                        // mode.
                        for (int i = 0; i < myButtonList.Count; i++)
                        {
                            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                            {
                                myButtonList[i].Mode = arrData[28 + i];
                            }
                           
                            else
                            {
                                myButtonList[i].Mode = arrData[25 + i];
                            }
                        }
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
                // Cleared on every successful query path, including the gateway one.
                isSaveButtonMode = false;
                arrData = null;
            }
            return true;
        }

        public bool SaveButtonMode(int RemoteAddress = 0)
        {
            // With MaxKey 0 nothing is sent and the method returns true.
            byte[] arrData = new byte[MaxKey];
            if (MaxKey > 0)
            {
                // Panels with 60 buttons send type 5 and count 60 in the header of the alternate
                // command; other new Enviro panels send the 36/4 values on that path.
                byte btCount = 36; byte btType = 4;
                int addr = 57354;
                if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                {
                    btCount = 60; btType = 5;
                }
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    addr = 6560;
                    arrData = new byte[MaxKey + 3];
                    // The new Enviro request has a header of type, 0 and count, followed by one
                    // mode per key from byte 3.
                    arrData[0] = btType;
                    arrData[2] = btCount;
                    for (int i = 0; i < MaxKey; i++)
                    {
                        if (myButtonList.Count > i) arrData[i + 3] = myButtonList[i].Mode;
                    }
                }
                else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
                {
                    arrData = new byte[MaxKey + 1];
                    // The gateway frame appends the remote address after the per-button modes.
                    // Each position takes the mode of the button with that loop under this remote.
                    arrData[MaxKey] = (byte)RemoteAddress;
                    // A loop with no button under this remote address is sent as mode 0.
                    for (int i = 0; i < MaxKey; i++)
                    {
                        ButtonBasic bt = myButtonList.Where<ButtonBasic>(p => (p.LoopID == i + 1 && p.RemoteAddress == RemoteAddress)).FirstOrDefault();
                        if (bt != null) arrData[i] = bt.Mode;
                    }
                }
                else
                {
                    for (int i = 0; i < MaxKey; i++)
                    {
                        // Positions beyond the end of the list stay zero, so the payload is always
                        // MaxKey bytes long.
                        if (myButtonList.Count > i) arrData[i] = myButtonList[i].Mode;
                    }
                }
                if (HDLUDP.AddBufToSndList(ref arrData, addr, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
                isSaveButtonMode = false;
                // With the default RemoteAddress 0, non-gateway saves also clear
                // isSaveButtonMode1.
                if (RemoteAddress == 0) isSaveButtonMode1 = false;
                else if (RemoteAddress == 1) isSaveButtonMode2 = false;
                else if (RemoteAddress == 2) isSaveButtonMode3 = false;
                else if (RemoteAddress == 3) isSaveButtonMode4 = false;

                arrData = null;
            }
            return true;
        }

        //读按键LED开关状态
        public bool ReadButtonLEDStatus()
        {
            // The LED flag for the button at list position i is read from reply byte 25 + i.
            byte[] arrData = null;
            if (HDLUDP.AddBufToSndList(ref arrData, 57648, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    myButtonList[i].LEDDispalyEnable = arrData[25 + i];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            isSaveButtonLEDStatus = false;
            arrData = null;
            return true;
        }

        //写按键LED开关状态
        public bool SaveButtonLEDStatus()
        {
            // One byte per button in list order, the same order the read uses.
            byte[] arrData = new byte[myButtonList.Count];
            for (int i = 0; i < myButtonList.Count; i++)
            {
                arrData[i] = myButtonList[i].LEDDispalyEnable;
            }
            if (HDLUDP.AddBufToSndList(ref arrData, 57650, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            isSaveButtonLEDStatus = false;
            arrData = null;
            return true;
        }

        //按键是否可调光、调光记忆标志
        public bool ReadButtonDimmingEnableAndDimmingMemoryEnable(byte RemoteAddress = 0)
        {
            // Uses the same command selection as ReadButtonMode: a different command with a header
            // for new Enviro panels, and the remote address for gateways. When isReadDefaultConfig
            // is set, every button gets the fixed value 17 and the reply bytes are ignored.
            byte[] arrData = null;
            int addr = 57652;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                arrData = new byte[3] { LihgtType, 0, ButtonSum };
                addr = 6562;
            }
            else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
            {
                arrData = new byte[1] { RemoteAddress };
            }
            if (HDLUDP.AddBufToSndList(ref arrData, addr, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    for (int i = 0; i < myButtonList.Count; i++)
                    {
                        if (isReadDefaultConfig) myButtonList[i].DimmingEnableAndDimmingMemoryEnable = 17;
                        else myButtonList[i].DimmingEnableAndDimmingMemoryEnable = arrData[28 + i];
                    }
                }
                else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
                {
                    // The gateway loop covers loops 1 to 48 only, taking loop i from byte 24 + i.
                    // Buttons with a higher loop keep their old value.
                    for (int i = 1; i <= 48; i++)
                    {
                        ButtonBasic bt = myButtonList.Where<ButtonBasic>(p => (p.RemoteAddress == RemoteAddress && p.LoopID == i)).FirstOrDefault();
                        if (bt != null)
                        {
                            if (isReadDefaultConfig) bt.DimmingEnableAndDimmingMemoryEnable = 17;
                            else bt.DimmingEnableAndDimmingMemoryEnable = arrData[25 + i - 1];
                        }
                    }
                    // Like ReadButtonMode, this clears only the flag for remote addresses 0 to 3.
                    if (RemoteAddress == 0) isSaveButtonDimmingEnableAndMemory1 = false;
                    else if (RemoteAddress == 1) isSaveButtonDimmingEnableAndMemory2 = false;
                    else if (RemoteAddress == 2) isSaveButtonDimmingEnableAndMemory3 = false;
                    else if (RemoteAddress == 3) isSaveButtonDimmingEnableAndMemory4 = false;
                }
                else
                {
                    for (int i = 0; i < myButtonList.Count; i++)
                    {
                        if (isReadDefaultConfig) myButtonList[i].DimmingEnableAndDimmingMemoryEnable = 17;
                        else myButtonList[i].DimmingEnableAndDimmingMemoryEnable = arrData[25 + i];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            isSaveButtonDimmingEnableAndMemory = false;
            arrData = null;
            return true;
        }

        //写按键是否可调光、调光记忆标志
        public bool SaveButtonDimmingEnableAndDimmingMemoryEnable(int RemoteAddress = 0)
        {
            // The gateway payload is MaxKey flag bytes with the remote address appended, matching
            // SaveButtonMode. New Enviro panels send the LihgtType, 0 and ButtonSum header
            // followed by one flag per button. Other panels send one flag per button in list
            // order.
            int addr = 57654;
            byte[] arrData = new byte[myButtonList.Count];
            if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))
            {
                arrData = new byte[MaxKey + 1];
                arrData[MaxKey] = (byte)RemoteAddress;
                for (byte i = 1; i <= MaxKey; i++)
                {
                    ButtonBasic bt = myButtonList.Where<ButtonBasic>(p => (p.RemoteAddress == RemoteAddress && p.LoopID == i)).FirstOrDefault();
                    if (bt != null)
                    {
                        arrData[i - 1] = bt.DimmingEnableAndDimmingMemoryEnable;
                    }
                }
            }
            else if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                addr = 6564;
                arrData = new byte[myButtonList.Count + 3];
                arrData[0] = LihgtType;
                arrData[2] = ButtonSum;
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    arrData[3 + i] = myButtonList[i].DimmingEnableAndDimmingMemoryEnable;
                }
            }
            else
            {
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    arrData[i] = myButtonList[i].DimmingEnableAndDimmingMemoryEnable;
                }
            }

            if (HDLUDP.AddBufToSndList(ref arrData, addr, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;

            // Clears the general flag and the flag for this RemoteAddress. With the default 0,
            // non-gateway saves also clear isSaveButtonDimmingEnableAndMemory1.
            isSaveButtonDimmingEnableAndMemory = false;
            if (RemoteAddress == 0) isSaveButtonDimmingEnableAndMemory1 = false;
            else if (RemoteAddress == 1) isSaveButtonDimmingEnableAndMemory2 = false;
            else if (RemoteAddress == 2) isSaveButtonDimmingEnableAndMemory3 = false;
            else if (RemoteAddress == 3) isSaveButtonDimmingEnableAndMemory4 = false;
            arrData = null;
            return true;
        }


        #endregion


        #endregion method

    }
}
