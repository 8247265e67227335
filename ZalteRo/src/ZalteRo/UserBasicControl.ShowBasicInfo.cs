/*
 * Loads one device's stored basic settings into this control's panels. The data comes from
 * CommonBasicInfoTmp, CommonSensorTmp and CommonButtonListTmp, and the layout depends on
 * DeviceType. The single method works in two passes. First it sets panel and group visibility from
 * the record's isShow flags and several device-type lists. Then it writes stored values only into
 * panels that ended up visible. It calls the class's own change handlers directly so that
 * dependent controls follow. Out-of-range stored values are replaced with a default in both
 * control and record, and the matching isSave flag is raised. A FangYue-only block near the end
 * overrides several earlier choices, so step order matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Management;


namespace ZalteRo
{
    public partial class UserBasicControl : UserControl
    {
       



        /// <summary>
        /// Returns nothing. All output goes into control properties and, for repaired values, back
        /// into CommonBasicInfoTmp. CommonBasicInfoTmp must be assigned before the call. If it is
        /// null, the first access throws, the catch swallows the exception, and no control is
        /// filled. Calling the method again rebuilds the shortcut, link, grid and combo contents
        /// from the record.
        /// </summary>
        public void shwoBasicInfo()
        {
            // The empty catch means that any exception ends the remaining steps with no report.
            // Controls filled before the failing step keep their new values, and those after it
            // keep their old ones.
            try
            {
                // Stays true for the whole fill and is cleared only at the last line, after the
                // try/catch. That reset runs whether the steps finished or were cut short by a
                // caught exception.
                isSetValue = true;
                #region 隐藏&显示
                // The sensor panel depends only on whether a sensor record exists. The sensor step
                // further down reads CommonSensorTmp only when this panel reports visible, so a
                // null record is not dereferenced there. WinForms also reports Visible as false
                // while any containing control is hidden, and all later "if (x.Visible)" checks
                // depend on that.
                this.PnlSensor.Visible = CommonSensorTmp != null;
                this.pnlBackLight.Visible = this.CommonBasicInfoTmp.isShowBacklight;
                this.pnlStanbyTime.Visible = this.CommonBasicInfoTmp.isShowStandbyTime;
                // P11 is the group row holding the sensor, backlight and standby panels. It is
                // shown when at least one of the three is shown. P1 is derived from it further
                // down.
                this.P11.Visible =
                    this.PnlSensor.Visible
                    || this.pnlBackLight.Visible
                    || this.pnlStanbyTime.Visible;

                // P2 holds the temperature unit selector. Its combo is filled in the value pass
                // only when this row is shown.
                this.P2.Visible = CommonBasicInfoTmp.isShowGlobalTemperatureType;

                // The shortcut and link panels are rebuilt later from arayShortCut and
                // arayLinkPage, and only when shown here.
                this.pnlShortcut2.Visible = this.CommonBasicInfoTmp.isShowShortCut;
                this.pnlLink2.Visible = this.CommonBasicInfoTmp.isShowLinkPage;


                this.pnlScreenTime.Visible = this.CommonBasicInfoTmp.isShowScreenTime;
                this.pnlUI.Visible = this.CommonBasicInfoTmp.isShowUIStyle;
                this.pnlLanguage.Visible = this.CommonBasicInfoTmp.isShowLanguage;
                // The date panel appears for either of two flags. The display-mode sub-panel
                // inside it appears only for isShowTimeAndDateDisplayMode.
                this.pnlDate.Visible = this.CommonBasicInfoTmp.isShowDateAndTime || CommonBasicInfoTmp.isShowTimeAndDateDisplayMode;
                this.plTimeDateDisplay.Visible = CommonBasicInfoTmp.isShowTimeAndDateDisplayMode;
                // The date panel is widened to 240 when the display-mode sub-panel is shown, and
                // is 150 otherwise.
                if (plTimeDateDisplay.Visible)
                    pnlDate.Width = 240;
                else
                    pnlDate.Width = 150;
                this.pnlPage.Visible = this.CommonBasicInfoTmp.isShowPageEnable;
                // P3 groups shortcut, link and page panels and is shown when any of them is.
                this.P3.Visible = pnlShortcut2.Visible || this.pnlLink2.Visible || this.pnlPage.Visible;

                this.P8.Visible = this.CommonBasicInfoTmp.isShowEnviroment;
                // The flag's value can still be overridden by the device-type check a few lines
                // below, before the direction combo is filled.
                this.pnlScreenDircetion.Visible = this.CommonBasicInfoTmp.isShowScreenDirection;
                #region 金属机械 支持Vcom显示调节
                // For the listed Vcom types, the stored VcomValue is always written into numVcom.
                // The panel is shown only when CsConst.isRightPasswork is true. For any other
                // type, pnlVcom's visibility is not touched here. A VcomValue outside numVcom's
                // Minimum..Maximum makes NumericUpDown throw, which ends the fill through the
                // catch.
                if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithVcom.Contains(DeviceType))
                {
                    this.numVcom.Value = CommonBasicInfoTmp.VcomValue;

                    if (CsConst.isRightPasswork)
                    {
                        this.pnlVcom.Visible = true;
                    }
                    else
                    {
                        this.pnlVcom.Visible = false;
                    }
                }
                #endregion

                #region 金属机械7寸支持更多的功能
                // These types hide screen direction whatever the flag says. Because this runs
                // before the direction check, no direction value is written for them.
                if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
                {
                    pnlScreenDircetion.Visible = false;
                }
                #endregion
                if (pnlScreenDircetion.Visible)
                {
                    // Only directions 0 and 1 are accepted. For example, a stored 5 selects index
                    // 0, rewrites the record to 0 and sets isSaveScreenDirection so that the
                    // corrected value is marked for saving.
                    if (this.CommonBasicInfoTmp.bytScreenDirection >= 0 && this.CommonBasicInfoTmp.bytScreenDirection <= 1)
                    {
                        this.cbScreenDircetion.SelectedIndex = this.CommonBasicInfoTmp.bytScreenDirection;
                    }
                    else
                    {
                        this.cbScreenDircetion.SelectedIndex = 0;
                        this.CommonBasicInfoTmp.bytScreenDirection = 0;
                        this.CommonBasicInfoTmp.isSaveScreenDirection = true;
                    }
                }

                // The temperature broadcast row is shown for either the normal or the
                // high-precision flag. Which array feeds it is decided in the temperature step
                // below.
                this.P9.Visible = (this.CommonBasicInfoTmp.isShowTemperatureBroadcast || CommonBasicInfoTmp.isShowTemperatureBroadcastHighPrecision);
                this.pnlTemperatureAccuracy.Visible = this.CommonBasicInfoTmp.isShowTemperatureAccuracy;
                // P5 and P7 are group rows derived from panels whose visibility is already settled
                // above. Moving these lines earlier would read stale visibility.
                this.P5.Visible = pnlScreenTime.Visible || pnlTemperatureAccuracy.Visible;

                this.P7.Visible = this.pnlDate.Visible || this.P8.Visible;
                this.pnlVoltage.Visible = this.CommonBasicInfoTmp.isShowAnalogBroadcastInfo;
                this.pnlSleep.Visible = this.CommonBasicInfoTmp.isShowSleepMode;
                // P12 gets its new value here, and P1 is derived from it afterwards.
                this.P12.Visible = pnlUI.Visible || this.pnlLanguage.Visible || this.pnlSleep.Visible;
                this.P1.Visible = this.P11.Visible || this.P12.Visible;

                // pnlHumidity depends only on the wet device-type list, while gbHumidity depends
                // only on isShowHumidity. The two are independent of each other.
                if (FourCunTouchPanleDeviceType.intCommonProtocolDeviceTypeWithWet.Contains(DeviceType))
                    pnlHumidity.Visible = true;
                else
                    pnlHumidity.Visible = false;
                this.gbHumidity.Visible = CommonBasicInfoTmp.isShowHumidity;
                #endregion
                #region 设置值
                // Assigning ScrollBar.Value raises ValueChanged only when the value actually
                // changes. The handler is therefore called directly so its follow-up work runs
                // even when the stored backlight equals the current position.
                if (this.pnlBackLight.Visible)
                {
                    sbBackLight.Value = CommonBasicInfoTmp.bytBacklight;
                    sb1_ValueChanged(null, null);
                }
                if (this.P2.Visible)
                {
                    // WinForms throws when SelectedIndex is set outside -1..Items.Count-1. The
                    // same holds for the other direct index assignments below. Such a stored value
                    // ends the fill through the catch instead of being corrected.
                    this.cbTempType.SelectedIndex = CommonBasicInfoTmp.GlobalTemperatureType;
                }
                if (this.pnlShortcut2.Visible)
                {
                    // The Left formula below counts controls already in the panel, so this call
                    // comes before the rebuild.
                    RENVETOSysPF.DisposePanel(this.pnlShortcut2);
                    // "NONE" is always the first choice. Only the four-inch types add button IDs,
                    // and only for buttons whose blEnable is set. Other types, or a null button
                    // list, get a one-entry list.
                    List<string> listx = new List<string>();
                    listx.Add("NONE");
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    {
                        if (CommonButtonListTmp != null)
                        {
                            for (int i = 0; i < CommonButtonListTmp.Count; i++)
                            {
                                if (CommonButtonListTmp[i].blEnable)
                                {
                                    listx.Add(CommonButtonListTmp[i].ID.ToString());
                                }
                            }
                        }
                    }

                    // The loop starts at 1, so element 0 of arayShortCut gets no button. An array
                    // of length 5 yields four buttons with indices and Tags 1 to 4.
                    for (int i = 1; i < CommonBasicInfoTmp.arayShortCut.Length; i++)
                    {
                        UserShortCutButton usc = new UserShortCutButton(i, listx, this.CommonBasicInfoTmp);
                        usc.Tag = i;
                        usc.Top = 1;
                        // Buttons are laid out left to right with a 10-pixel gap. For example,
                        // with a width of 80, the first three land at Left 0, 90 and 180.
                        usc.Left = (10 + usc.Width) * this.pnlShortcut2.Controls.Count;
                        this.pnlShortcut2.Controls.Add(usc);
                    }
                }

                if (this.pnlLink2.Visible)
                {
                    RENVETOSysPF.DisposePanel(this.pnlLink2);
                    // This uses the same layout as the shortcuts, starting at index 1 of
                    // arayLinkPage. Each page control also receives DeviceType.
                    for (int i = 1; i < CommonBasicInfoTmp.arayLinkPage.Length; i++)
                    {
                        UserSwitchPage usc = new UserSwitchPage(i, this.DeviceType, this.CommonBasicInfoTmp);
                        usc.Tag = i;
                        usc.Top = 1;
                        usc.Left = (10 + usc.Width) * this.pnlLink2.Controls.Count;
                        this.pnlLink2.Controls.Add(usc);
                    }
                }

                if (this.pnlStanbyTime.Visible)
                {
                    // Three-level types use a combo instead of the text box. Only stored times 0,
                    // 15 and 60 map to indices 0, 1 and 2. Any other value leaves the combo with
                    // no selection after Items.Clear. FangYue types refill this combo again in
                    // their own block below.
                    if (FourCunTouchPanleDeviceType.intSleepTimeOnlyWith3LevelsDeviceTypeList.Contains(DeviceType))
                    {
                        cbStandby.Visible = true;
                        txtStandby.Visible = false;
                        cbStandby.Items.Clear();
                        cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00000"));
                        cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00001"));
                        cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00002"));
                        if (this.CommonBasicInfoTmp.StandbyTime == 0)
                            cbStandby.SelectedIndex = 0;
                        else if (this.CommonBasicInfoTmp.StandbyTime == 15)
                            cbStandby.SelectedIndex = 1;
                        else if (this.CommonBasicInfoTmp.StandbyTime == 60)
                            cbStandby.SelectedIndex = 2;
                    }
                    else
                    {
                        // Other types show the raw stored standby number as text.
                        txtStandby.Text = this.CommonBasicInfoTmp.StandbyTime.ToString();
                    }
                }

                if (this.pnlScreenTime.Visible)
                {
                    // The screen time is shown as its raw number.
                    txtScreen.Text = this.CommonBasicInfoTmp.ScreenTime.ToString();
                }

                if (this.pnlUI.Visible)
                {
                    this.cbUIStyle.SelectedIndex = CommonBasicInfoTmp.UIStyle;
                }
                if (this.pnlLanguage.Visible)
                {
                    this.cbLanguage.SelectedIndex = CommonBasicInfoTmp.Language;
                }
                // Items 0, 1 and 2 of chbDateList map to bitWeek, bitTime and bitDate in that
                // order. The list must already hold at least three items.
                if (this.pnlDate.Visible)
                {
                    //日期
                    this.chbDateList.SetItemChecked(0, CommonBasicInfoTmp.bitWeek);
                    this.chbDateList.SetItemChecked(1, CommonBasicInfoTmp.bitTime);
                    this.chbDateList.SetItemChecked(2, CommonBasicInfoTmp.bitDate);
                }
                if (this.plTimeDateDisplay.Visible)
                {

                    // The combos are rebuilt on each call. Time modes use keys "00000" and
                    // "00001". Date modes use keys "10000" to "10024", because "100" is followed
                    // by i padded to two digits. The stored mode bytes are then used directly as
                    // indices.
                    cbTimeDisplayMode.Items.Clear();
                    for (int i = 0; i < 2; i++)
                    {
                        cbTimeDisplayMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleText", "0000" + i.ToString()));
                    }
                    cbDateDisplayMode.Items.Clear();
                    for (int i = 0; i < 25; i++)
                    {
                        cbDateDisplayMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleText", "100" + i.ToString("D2")));
                    }
                    cbTimeDisplayMode.SelectedIndex = CommonBasicInfoTmp.bytTimeDisplayMode;
                    cbDateDisplayMode.SelectedIndex = CommonBasicInfoTmp.bytDateDisplayMode;
                }
                if (this.pnlTemperatureAccuracy.Visible)
                {
                    //精度
                    this.cbTemperatureAccuracy.SelectedIndex = CommonBasicInfoTmp.bytTemperatureAccuracy;
                }
                if (this.pnlPage.Visible)
                {
                    // Only the first eight list items are mapped, to bitPage1..bitPage8. Any
                    // further items keep their current check state.
                    for (int i = 0; i < chbPageList.Items.Count; i++)
                    {
                        if (i == 0)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage1);
                        else if (i == 1)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage2);
                        else if (i == 2)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage3);
                        else if (i == 3)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage4);
                        else if (i == 4)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage5);
                        else if (i == 5)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage6);
                        else if (i == 6)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage7);
                        else if (i == 7)
                            chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage8);
                    }
                }

                // This runs whether or not P8 is visible. Controls.Find searches all nested
                // children, and taking [0] throws if any of lbsub1..6, tbsub1..6, lbdev1..6 or
                // tbdev1..6 is missing.
                if (!CommonBasicInfoTmp.isShowEnviromentTargetDevice)
                {
                    for (int i = 1; i <= 6; i++)
                    {
                        Label lb = this.Controls.Find("lbsub" + i, true)[0] as Label;
                        lb.Enabled = false;
                        TextBox tb = this.Controls.Find("tbsub" + i, true)[0] as TextBox;
                        tb.Enabled = false;
                        Label lb2 = this.Controls.Find("lbdev" + i, true)[0] as Label;
                        lb2.Enabled = false;
                        TextBox tb2 = this.Controls.Find("tbdev" + i, true)[0] as TextBox;
                        tb2.Enabled = false;
                    }
                }

                if (this.P8.Visible)
                {
                    this.chbEnviro1.Checked = CommonBasicInfoTmp.bitEnviro1;

                    this.chbEnviro2.Checked = CommonBasicInfoTmp.bitEnviro2;

                    this.chbEnviro3.Checked = CommonBasicInfoTmp.bitEnviro3;

                    this.chbEnviro4.Checked = CommonBasicInfoTmp.bitEnviro4;

                    this.chbEnviro5.Checked = CommonBasicInfoTmp.bitEnviro5;

                    this.chbEnviro6.Checked = CommonBasicInfoTmp.bitEnviro6;

                    // arayEnviroment holds two bytes per source: a source code at 1+(i-1)*2
                    // followed by a channel. For example, source 1 uses bytes 1 and 2, and source
                    // 6 uses bytes 11 and 12. Byte 0 is not read here.
                    for (int i = 1; i <= 6; i++)
                    {
                        ComboBox comb = this.Controls.Find("cbSource" + i, true)[0] as ComboBox;
                        // Sources 4 to 6 accept only codes 2 and 3, which select index 0 and index
                        // 1. Any other code leaves the combo's selection unchanged and flags
                        // nothing for saving.
                        if (i == 5 || i == 6 || i == 4)
                        {
                            if (CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] == 2)
                            {
                                comb.SelectedIndex = 0;
                            }
                            else if (CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] == 3)
                            {
                                comb.SelectedIndex = 1;
                            }
                        }
                        else
                        {
                            // Sources 1 to 3 store a 1-based code. For example, code 3 with four
                            // items selects index 2. A code of 0, or one greater than the item
                            // count, is rewritten to 1, selects index 0 and sets isSaveEnviroment.
                            if (CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] >= 1 && CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] <= comb.Items.Count)
                                comb.SelectedIndex = CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] - 1;
                            else
                            {
                                CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] = 1;
                                comb.SelectedIndex = 0;
                                CommonBasicInfoTmp.isSaveEnviroment = true;
                            }
                        }
                        // The shared handler is called with the combo as sender so it can act on
                        // the source just filled. It runs for all six sources, whether or not the
                        // selection changed.
                        cbSource1_SelectedIndexChanged(comb, null);
                    }
                    for (int i = 1; i <= 6; i++)
                    {
                        TextBox txt = this.Controls.Find("txtChannel" + i, true)[0] as TextBox;
                        // The channel is the byte right after each source code. For example,
                        // source 3 reads byte 6.
                        txt.Text = CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2 + 1].ToString();
                    }

                    // Only sources whose combo caption matches one of the two INI captions get
                    // target-device fields. The others have their tbsub and tbdev boxes disabled.
                    // arayEnviromentTargetDevice holds three bytes per source, at i*3-3, i*3-2 and
                    // i*3-1. For source 2 those are bytes 3, 4 and 5. The third byte overwrites
                    // the channel text written just above.
                    if (CommonBasicInfoTmp.isShowEnviromentTargetDevice)
                    {
                        for (int i = 1; i <= 6; i++)
                        {
                            ComboBox comb = this.Controls.Find("cbSource" + i, true)[0] as ComboBox;
                            if (comb.Text != CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00002") && comb.Text != CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00005"))
                            {
                                TextBox tb = this.Controls.Find("tbsub" + i, true)[0] as TextBox;
                                tb.Enabled = false;
                                TextBox tb2 = this.Controls.Find("tbdev" + i, true)[0] as TextBox;
                                tb2.Enabled = false;
                            }
                            else
                            {
                                TextBox tb = this.Controls.Find("tbsub" + i, true)[0] as TextBox;
                                tb.Text = CommonBasicInfoTmp.arayEnviromentTargetDevice[i * 3 - 3].ToString();
                                TextBox tb2 = this.Controls.Find("tbdev" + i, true)[0] as TextBox;
                                tb2.Text = CommonBasicInfoTmp.arayEnviromentTargetDevice[i * 3 - 2].ToString();
                                TextBox txt = this.Controls.Find("txtChannel" + i, true)[0] as TextBox;
                                txt.Text = CommonBasicInfoTmp.arayEnviromentTargetDevice[i * 3 - 1].ToString();
                            }
                        }
                    }

                    // These run after every source, channel and target field is set, so each
                    // checkbox handler sees the final values.
                    chbEnviro1_CheckedChanged(this.chbEnviro1, null);
                    chbEnviro2_CheckedChanged(this.chbEnviro2, null);
                    chbEnviro3_CheckedChanged(this.chbEnviro3, null);
                    chbEnviro4_CheckedChanged(this.chbEnviro4, null);
                    chbEnviro5_CheckedChanged(this.chbEnviro5, null);
                    chbEnviro6_CheckedChanged(this.chbEnviro6, null);
                }

                #region 温度湿度设置
                // && binds tighter than ||, so Ixraren types always enter this branch even when
                // P9 is hidden. Otherwise P9 must be visible and the type must not be a FangYue
                // type, except for the five listed FangYue types.
                if (this.P9.Visible && !(FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType) && DeviceType != 2192 && DeviceType != 2237 && DeviceType != 2281 && DeviceType != 2334 && DeviceType != 2335) || FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(this.DeviceType))
                {
                    // A null broadcast array skips the checkbox, address and adjust fill.
                    // sbAdjust_ValueChanged is still called below with the scrollbar's current
                    // value.
                    if (this.CommonBasicInfoTmp.arayTemperatureBroadcast != null)
                    {
                        this.chbBroadCast.Checked = this.CommonBasicInfoTmp.arayTemperatureBroadcast[0] == 1;
                        this.txtBroadSub.Text = this.CommonBasicInfoTmp.arayTemperatureBroadcast[1].ToString();
                        this.txtBroadDev.Text = this.CommonBasicInfoTmp.arayTemperatureBroadcast[2].ToString();

                        #region 温度调节设置
                        // The stored adjust byte must lie within sbAdjust's own Minimum..Maximum.
                        // Otherwise both the scrollbar and the record get 10, and
                        // isSaveTemperatureBroadcast is set.
                        if (sbAdjust.Minimum <= this.CommonBasicInfoTmp.arayTemperatureBroadcast[3] && this.CommonBasicInfoTmp.arayTemperatureBroadcast[3] <= sbAdjust.Maximum)
                        {
                            this.sbAdjust.Value = this.CommonBasicInfoTmp.arayTemperatureBroadcast[3];
                        }
                        else
                        {
                            this.sbAdjust.Value = 10;
                            this.CommonBasicInfoTmp.arayTemperatureBroadcast[3] = 10;
                            this.CommonBasicInfoTmp.isSaveTemperatureBroadcast = true;
                        }
                        chbBroadCast_CheckedChanged(null, null);
                        #endregion
                    }
                    sbAdjust_ValueChanged(null, null);

                    #region 湿度主动上报设置
                    // This handler runs here, before sbHumidityAdjust receives the stored humidity
                    // in the humidity step below.
                    if (FourCunTouchPanleDeviceType.intCommonProtocolDeviceTypeWithWet.Contains(DeviceType))
                    {

                        sbHumidityAdjust_ValueChanged(null, null);

                    }

                    #endregion
                }
                else if (this.P9.Visible && FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType))
                {
                    // This is the FangYue path not covered by the exceptions listed in the
                    // condition above. It reads the high-precision array and does no null check.
                    this.chbBroadCast.Checked = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[0] == 1;
                    this.txtBroadSub.Text = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[1].ToString();
                    this.txtBroadDev.Text = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[2].ToString();

                    #region 温度调节设置
                    // The high-precision byte is five times the scrollbar position, using integer
                    // division. For example, 100 gives 20 and 103 also gives 20. An out-of-range
                    // result sets the scrollbar to 20 and the record to 100, which is 20×5, and
                    // flags it for saving.
                    if (sbAdjustHighPrecision.Minimum <= this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] / 5 && this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] / 5 <= sbAdjustHighPrecision.Maximum)
                    {
                        this.sbAdjustHighPrecision.Value = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] / 5;
                    }
                    else
                    {
                        this.sbAdjustHighPrecision.Value = 20;
                        this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] = 100;
                        this.CommonBasicInfoTmp.isSaveTemperatureBroadcastHighPrecision = true;
                    }
                    chbBroadCast_CheckedChanged(null, null);
                    sbAdjustHighPrecision_ValueChanged(null, null);
                    #endregion

                    #region 湿度主动上报设置
                    if (FourCunTouchPanleDeviceType.intCommonProtocolDeviceTypeWithWet.Contains(DeviceType))
                    {

                        sbHumidityAdjust_ValueChanged(null, null);

                    }
                    #endregion
                }
                #region 湿度主动上报设置

                // This applies to any device whose humidity panel is visible, independent of the
                // temperature branches above. A stored humidity outside sbHumidityAdjust's range
                // becomes 10 in both the control and the record, and isSaveHumidity is set.
                if (pnlHumidity.Visible)
                {
                    if (sbHumidityAdjust.Minimum <= this.CommonBasicInfoTmp.bytHumidity && this.CommonBasicInfoTmp.bytHumidity <= sbHumidityAdjust.Maximum)
                    {
                        this.sbHumidityAdjust.Value = CommonBasicInfoTmp.bytHumidity;
                    }
                    else
                    {
                        this.sbHumidityAdjust.Value = 10;
                        this.CommonBasicInfoTmp.bytHumidity = 10;
                        this.CommonBasicInfoTmp.isSaveHumidity = true;
                    }
                }
                #endregion

                #endregion

                #region 模拟量上报设置

                if (pnlVoltage.Visible)
                {
                    // Byte 2 of arayAnalogBroadcastInfo is used as a 0-based index. Any value not
                    // below Items.Count is reset to 0 in both the control and the record, and
                    // flagged for saving.
                    if (CommonBasicInfoTmp.arayAnalogBroadcastInfo[2] < cbBroadcast.Items.Count)
                        cbBroadcast.SelectedIndex = CommonBasicInfoTmp.arayAnalogBroadcastInfo[2];
                    else
                    {
                        cbBroadcast.SelectedIndex = 0;
                        CommonBasicInfoTmp.arayAnalogBroadcastInfo[2] = 0;
                        CommonBasicInfoTmp.isSaveAnalogBroadcastInfo = true;
                    }
                    // Byte 3 is shown as the interval text before readVolTage runs.
                    txtInterval.Text = CommonBasicInfoTmp.arayAnalogBroadcastInfo[3].ToString();
                    readVolTage();
                }
                #endregion

                #region 睡眠模式设置
                if (pnlSleep.Visible)
                {
                    // Byte 0 is the sleep on/off switch. Item i reads bit i%8 of byte 1+i/8. For
                    // example, item 10 reads bit 2 of byte 2.
                    chbSleep.Checked = CommonBasicInfoTmp.araySleepMode[0] == 1;
                    for (int i = 0; i < chbSleepList.Items.Count; i++)
                    {
                        chbSleepList.SetItemChecked(i, RENVETOSysPF.GetBit(CommonBasicInfoTmp.araySleepMode[1 + (i / 8)], i % 8) == 1);
                    }
                    // This is called directly so that controls depending on the sleep checkbox
                    // follow its loaded state.
                    chbSleep_CheckedChanged(null, null);
                }
                #endregion

                if (this.PnlSensor.Visible)
                {
                    // Enable counts as checked only when it equals 1.
                    this.chbbSensitivity.Checked = CommonSensorTmp.Enable == 1;
                    // FangYue sensitivity is stored at ten times the scrollbar scale. For example,
                    // 55 becomes 5. It is assigned only when the result is at least the
                    // scrollbar's Minimum; otherwise the old position stays. This runs before the
                    // FangYue block below sets Maximum to 10 and possibly Minimum to 1.
                    if (FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType))
                    {
                        if (CommonSensorTmp.bytSensitivity / 10 >= sbSensitivity.Minimum)
                        {
                            this.sbSensitivity.Value = CommonSensorTmp.bytSensitivity / 10;
                        }
                    }
                    else
                    {
                        // Other types write the raw byte. A value outside the scrollbar's range
                        // throws and ends the fill.
                        this.sbSensitivity.Value = CommonSensorTmp.bytSensitivity;
                    }
                }
                #region 界面密码
                // The reveal picture starts at image 0 with Tag 0. The text is the four password
                // bytes joined as decimal digits. For example, {1,2,3,4} shows "1234", while a
                // byte of 12 would contribute two characters.
                if (CommonBasicInfoTmp.isShowPassword)
                {
                    pbPassword.Image = imageList1.Images[0];
                    pbPassword.Tag = 0;
                    chkbPasswordEnable.Visible = true;
                    chkbUniversalPasswordEnable.Visible = true;

                    tbPassword.Visible = true;
                    pbPassword.Visible = true;

                    chkbPasswordEnable.Checked = CommonBasicInfoTmp.isPasswordEnable;
                    chkbUniversalPasswordEnable.Checked = CommonBasicInfoTmp.isUniversalPasswordEnable;
                    tbPassword.Text = CommonBasicInfoTmp.arayPassword[0].ToString()
                        + CommonBasicInfoTmp.arayPassword[1].ToString()
                        + CommonBasicInfoTmp.arayPassword[2].ToString()
                        + CommonBasicInfoTmp.arayPassword[3].ToString();
                    // The system-page password is shown and filled in the same way, but only for
                    // the listed types. For other types it is left as it was.
                    if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithSystemPassWord.Contains(DeviceType))
                    {
                        pnlSystemPagePassword.Visible = true;
                        pbSystemPagePassword.Image = imageList1.Images[0];
                        pbSystemPagePassword.Tag = 0;
                        chkbSystemPagePasswordEnable.Visible = true;
                        chkbSystemPageUniversalPasswordEnable.Visible = true;

                        tbSystemPagePassword.Visible = true;
                        pbSystemPagePassword.Visible = true;

                        chkbSystemPagePasswordEnable.Checked = CommonBasicInfoTmp.isSystemPagePasswordEnable;
                        chkbSystemPageUniversalPasswordEnable.Checked = CommonBasicInfoTmp.isSystemPageUniversalPasswordEnable;
                        tbSystemPagePassword.Text = CommonBasicInfoTmp.araySystemPagePassword[0].ToString()
                            + CommonBasicInfoTmp.araySystemPagePassword[1].ToString()
                            + CommonBasicInfoTmp.araySystemPagePassword[2].ToString()
                            + CommonBasicInfoTmp.araySystemPagePassword[3].ToString();
                    }
                }
                #endregion


                #region 白平衡
                // The three RGB text boxes are placed inside the grid and hidden. They get the
                // shared txtBroadSub_KeyPress key filter plus their own TextChanged handlers.
                if (CommonBasicInfoTmp.isShowWhiteBalance)
                {
                    dgvBalance.Controls.Add(txtR);
                    dgvBalance.Controls.Add(txtG);
                    dgvBalance.Controls.Add(txtB);

                    txtR.TextChanged += txtR_TextChanged;
                    txtG.TextChanged += txtG_TextChanged;
                    txtB.TextChanged += txtB_TextChanged;

                    txtR.KeyPress += txtBroadSub_KeyPress;
                    txtG.KeyPress += txtBroadSub_KeyPress;
                    txtB.KeyPress += txtBroadSub_KeyPress;

                    txtB.Visible = txtG.Visible = txtR.Visible = false;
                    this.pnlWhiteBalanceRGB.Visible = gbBalance.Visible = true;
                    dgvBalance.Rows.Clear();
                    // Byte 0 of arayButtonBalance is the row count. Row i takes bytes i*3+1 to
                    // i*3+3. For example, a count of 2 fills rows from bytes 1–3 and 4–6, numbered
                    // "1" and "2".
                    for (int i = 0; i < CommonBasicInfoTmp.arayButtonBalance[0]; i++)
                    {
                        object[] obj = { (i + 1).ToString(), CommonBasicInfoTmp.arayButtonBalance[i * 3 + 1], CommonBasicInfoTmp.arayButtonBalance[i * 3 + 2], CommonBasicInfoTmp.arayButtonBalance[i * 3 + 3] };
                        dgvBalance.Rows.Add(obj);
                    }
                }
                #endregion


                #region 背光灯RGB
                if (CommonBasicInfoTmp.isShowBacklightRGB)
                {
                    pnlBackLightRGB.Visible = true;
                    // The rows are cleared first, as for the white balance grid above.
                    dgvBacklight.Rows.Clear();
                    // Each row starts as the channel ID with an empty second cell. For types 2203
                    // and 2223, only the first three rows get INI captions instead, and later rows
                    // keep their IDs.
                    for (int i = 0; i < CommonBasicInfoTmp.myBacklightChannelInfo.Count; i++)
                    {
                        BackLightRGBInfo bk = CommonBasicInfoTmp.myBacklightChannelInfo[i];
                        object[] obj = { bk.bytChannelID.ToString(), "" };
                        if (DeviceType == 2203 || DeviceType == 2223)
                        {
                            if (i == 0)
                                obj = new object[] { CsConst.mstrINIDefault.IniReadValue("4PointTouchPanel", "00007"), "" };
                            else if (i == 1)
                                obj = new object[] { CsConst.mstrINIDefault.IniReadValue("4PointTouchPanel", "00019"), "" };
                            else if (i == 2)
                                obj = new object[] { CsConst.mstrINIDefault.IniReadValue("4PointTouchPanel", "00008"), "" };
                        }
                        dgvBacklight.Rows.Add(obj);
                    }
                    // Rows were added one per channel entry, so row i matches
                    // myBacklightChannelInfo[i]. The second cell is coloured with that channel's
                    // RGB for both the normal and the selected state.
                    for (int i = 0; i < dgvBacklight.RowCount; i++)
                    {
                        BackLightRGBInfo bk = CommonBasicInfoTmp.myBacklightChannelInfo[i];
                        dgvBacklight[1, i].Style.BackColor = Color.FromArgb(bk.bytR, bk.bytG, bk.bytB);
                        dgvBacklight[1, i].Style.SelectionBackColor = Color.FromArgb(bk.bytR, bk.bytG, bk.bytB);
                    }

                }
                #endregion


                #region 四寸方位控件独有设置
                // Everything in this block runs after the general steps above and replaces some of
                // their results for FangYue types. The affected parts are sensitivity range,
                // standby choices, the backlight control, sleep light, passwords and
                // high-precision temperature.
                if (FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(this.DeviceType))
                {
                    if (PnlSensor.Visible)
                    {
                        // These range changes come after the sensitivity value was already written
                        // above.
                        sbSensitivity.Maximum = 10;
                        if (FourCunTouchPanleDeviceType.intFangZhiPanelSensorUsedOtherDescribeDeviceTypeList.Contains(DeviceType))
                        {
                            this.sbSensitivity.Minimum = 1;
                            chbbSensitivity.Text = CsConst.mstrINIDefault.IniReadValue("public", "10000");
                        }
                    }
                    // For FangYue, this replaces the standby choices set earlier. Ixraren types
                    // get seven steps from 0 to 300; any unlisted value leaves the selection
                    // unset.
                    if (this.pnlStanbyTime.Visible)
                    {
                        txtStandby.Visible = false;
                        cbStandby.Visible = true;
                        cbStandby.Items.Clear();

                        if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType))
                        {
                            cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00000"));
                            cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00003"));
                            cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00002"));
                            cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00004"));
                            cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00005"));
                            cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00006"));
                            cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "00007"));
                            if (CommonBasicInfoTmp.StandbyTime == 0)
                                cbStandby.SelectedIndex = 0;
                            else if (CommonBasicInfoTmp.StandbyTime == 30)
                                cbStandby.SelectedIndex = 1;
                            else if (CommonBasicInfoTmp.StandbyTime == 60)
                                cbStandby.SelectedIndex = 2;
                            else if (CommonBasicInfoTmp.StandbyTime == 120)
                                cbStandby.SelectedIndex = 3;
                            else if (CommonBasicInfoTmp.StandbyTime == 180)
                                cbStandby.SelectedIndex = 4;
                            else if (CommonBasicInfoTmp.StandbyTime == 240)
                                cbStandby.SelectedIndex = 5;
                            else if (CommonBasicInfoTmp.StandbyTime == 300)
                                cbStandby.SelectedIndex = 6;
                        }
                        else
                        {
                            // Non-Ixraren FangYue types get the same three choices and the same
                            // 0/15/60 mapping as the three-level standby step above.
                            for (int i = 0; i < 3; i++)
                            {
                                cbStandby.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleStandByTime", "0000" + i.ToString()));
                            }
                            if (this.CommonBasicInfoTmp.StandbyTime == 0)
                                cbStandby.SelectedIndex = 0;
                            else if (this.CommonBasicInfoTmp.StandbyTime == 15)
                                cbStandby.SelectedIndex = 1;
                            else if (this.CommonBasicInfoTmp.StandbyTime == 60)
                                cbStandby.SelectedIndex = 2;
                        }
                    }
                    // For FangYue, the backlight scrollbar is hidden and a preset combo is used
                    // instead. Only exact stored percentages select an item. For example, 60
                    // matches neither list and leaves no selection.
                    if (CommonBasicInfoTmp.isShowBacklight)
                    {
                        sbBackLight.Visible = false;
                        cbBackLight.Visible = true;
                        cbBackLight.Items.Clear();

                        object[] items = { "5%", "20%", "50%", "75%", "100%" };
                        cbBackLight.Items.AddRange(items);

                        if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType))
                        {
                            items = new object[] { "35%", "45%", "55%", "65%", "75%", "85%" };
                            cbBackLight.Items.Clear();
                            cbBackLight.Items.AddRange(items);
                            if (CommonBasicInfoTmp.bytBacklight == 35)
                                cbBackLight.SelectedIndex = 0;
                            else if (CommonBasicInfoTmp.bytBacklight == 45)
                                cbBackLight.SelectedIndex = 1;
                            else if (CommonBasicInfoTmp.bytBacklight == 55)
                                cbBackLight.SelectedIndex = 2;
                            else if (CommonBasicInfoTmp.bytBacklight == 65)
                                cbBackLight.SelectedIndex = 3;
                            else if (CommonBasicInfoTmp.bytBacklight == 75)
                                cbBackLight.SelectedIndex = 4;
                            else if (CommonBasicInfoTmp.bytBacklight == 85)
                                cbBackLight.SelectedIndex = 5;
                        }
                        else
                        {
                            if (CommonBasicInfoTmp.bytBacklight == 5)
                                cbBackLight.SelectedIndex = 0;
                            else if (CommonBasicInfoTmp.bytBacklight == 20)
                                cbBackLight.SelectedIndex = 1;
                            else if (CommonBasicInfoTmp.bytBacklight == 50)
                                cbBackLight.SelectedIndex = 2;
                            else if (CommonBasicInfoTmp.bytBacklight == 75)
                                cbBackLight.SelectedIndex = 3;
                            else if (CommonBasicInfoTmp.bytBacklight == 100)
                                cbBackLight.SelectedIndex = 4;
                        }

                    }

                    // Only 0, 10 and 20 select an item. The label always shows the raw stored
                    // value, so a stored 15 leaves the combo blank and the label showing "15".
                    if (CommonBasicInfoTmp.isShowSleeplight)
                    {
                        pnlSleeplight.Visible = true;
                        cbSleepLight.Items.Clear();

                        object[] items = { "0%", "10%", "20%" };
                        cbSleepLight.Items.AddRange(items);


                        if (CommonBasicInfoTmp.bytSleeplight == 0)
                            cbSleepLight.SelectedIndex = 0;
                        else if (CommonBasicInfoTmp.bytSleeplight == 10)
                            cbSleepLight.SelectedIndex = 1;
                        else if (CommonBasicInfoTmp.bytSleeplight == 20)
                            cbSleepLight.SelectedIndex = 2;

                        lbSleepLightValue.Text = CommonBasicInfoTmp.bytSleeplight.ToString();

                    }

                    #region 界面密码

                    // This fills the same password controls from the same record fields as the
                    // general password step above.
                    if (CommonBasicInfoTmp.isShowPassword)
                    {

                        pbPassword.Image = imageList1.Images[0];
                        pbPassword.Tag = 0;
                        chkbPasswordEnable.Visible = true;
                        chkbUniversalPasswordEnable.Visible = true;

                        tbPassword.Visible = true;
                        pbPassword.Visible = true;

                        chkbPasswordEnable.Checked = CommonBasicInfoTmp.isPasswordEnable;
                        chkbUniversalPasswordEnable.Checked = CommonBasicInfoTmp.isUniversalPasswordEnable;
                        tbPassword.Text = CommonBasicInfoTmp.arayPassword[0].ToString()
                            + CommonBasicInfoTmp.arayPassword[1].ToString()
                            + CommonBasicInfoTmp.arayPassword[2].ToString()
                            + CommonBasicInfoTmp.arayPassword[3].ToString();

                        if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithSystemPassWord.Contains(DeviceType))
                        {
                            #region 金属机械7寸需要设置配置软件系统界面密码
                            pnlSystemPagePassword.Visible = true;
                            pbSystemPagePassword.Image = imageList1.Images[0];
                            pbSystemPagePassword.Tag = 0;
                            chkbSystemPagePasswordEnable.Visible = true;
                            chkbSystemPageUniversalPasswordEnable.Visible = true;

                            tbSystemPagePassword.Visible = true;
                            pbSystemPagePassword.Visible = true;

                            chkbSystemPagePasswordEnable.Checked = CommonBasicInfoTmp.isSystemPagePasswordEnable;
                            chkbSystemPageUniversalPasswordEnable.Checked = CommonBasicInfoTmp.isSystemPageUniversalPasswordEnable;
                            tbSystemPagePassword.Text = CommonBasicInfoTmp.araySystemPagePassword[0].ToString()
                                + CommonBasicInfoTmp.araySystemPagePassword[1].ToString()
                                + CommonBasicInfoTmp.araySystemPagePassword[2].ToString()
                                + CommonBasicInfoTmp.araySystemPagePassword[3].ToString();
                            #endregion
                        }
                    }
                    #endregion


                    #region 高精度温度
                    // The high-precision scrollbar and label replace the normal ones. The
                    // broadcast checkbox and addresses are rewritten from the high-precision
                    // array, overriding whatever the temperature step above put there.
                    if (CommonBasicInfoTmp.isShowTemperatureBroadcastHighPrecision)
                    {
                        sbAdjust.Visible = false;
                        lbAdjust.Visible = false;

                        sbAdjustHighPrecision.Visible = true;
                        lbAdjustHighPrecision.Visible = true;


                        this.chbBroadCast.Checked = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[0] == 1;
                        this.txtBroadSub.Text = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[1].ToString();
                        this.txtBroadDev.Text = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[2].ToString();

                        #region 温度调节设置

                        // Same five-to-one scale as above. Here, an out-of-range value sets the
                        // scrollbar to 18, stores 100 and flags
                        // isSaveTemperatureBroadcastHighPrecision.
                        if (sbAdjustHighPrecision.Minimum <= CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] / 5
                           && CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] / 5 <= sbAdjustHighPrecision.Maximum)
                        {
                            this.sbAdjustHighPrecision.Value = this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] / 5;
                        }
                        else
                        {
                            this.sbAdjustHighPrecision.Value = 18;
                            this.CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] = 100;
                            this.CommonBasicInfoTmp.isSaveTemperatureBroadcastHighPrecision = true;
                        }
                        chbBroadCast_CheckedChanged(null, null);
                        sbAdjustHighPrecision_ValueChanged(null, null);
                        #endregion

                        #region 湿度主动上报设置
                        if (FourCunTouchPanleDeviceType.intCommonProtocolDeviceTypeWithWet.Contains(DeviceType))
                        {

                            sbHumidityAdjust_ValueChanged(null, null);

                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    // Non-FangYue types get the same sleep light combo and label behaviour as the
                    // FangYue block.
                    if (CommonBasicInfoTmp.isShowSleeplight)
                    {
                        pnlSleeplight.Visible = true;
                        cbSleepLight.Items.Clear();

                        object[] items = { "0%", "10%", "20%" };
                        cbSleepLight.Items.AddRange(items);


                        if (CommonBasicInfoTmp.bytSleeplight == 0)
                            cbSleepLight.SelectedIndex = 0;
                        else if (CommonBasicInfoTmp.bytSleeplight == 10)
                            cbSleepLight.SelectedIndex = 1;
                        else if (CommonBasicInfoTmp.bytSleeplight == 20)
                            cbSleepLight.SelectedIndex = 2;

                        lbSleepLightValue.Text = CommonBasicInfoTmp.bytSleeplight.ToString();

                    }
                }
                #endregion

                #region 版本号
                // The version label always gets sVersion when the panel is shown. The caption
                // beside it changes only for the listed types.
                if (CommonBasicInfoTmp.isShowVersion)
                {
                    this.pnlVersion.Visible = true;
                    // Ixraren types get one version caption. The metal font-version list below
                    // overrides it if a type is in both lists.
                    if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(this.DeviceType))
                    {
                        lbVersionTest.Text = CsConst.mstrINIDefault.IniReadValue("public", "03295");
                    }
                    lbVersion.Text = CommonBasicInfoTmp.sVersion;

                    // This runs after the Ixraren caption, so a type in both lists ends with this
                    // caption.
                    if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionWithFontTypeVersionDeviceTypeList.Contains(this.DeviceType))
                    {
                        lbVersionTest.Text = CsConst.mstrINIDefault.IniReadValue("FourCunPanelOtherText", "00000");
                    }
                }
                #endregion

                #endregion

            }
            catch (Exception)
            {
            }
            // This line lies outside the try, so the flag returns to false even when a step above
            // threw.
            isSetValue = false;
        }


  
        
    }
}
