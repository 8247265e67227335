/*
 * Edits one CommonAC record for a device and reports every change back to its owner. The
 * constructor stores the device type, the record and its CommonConfig, and Load fills the combo
 * boxes before calling shwoAC. shwoAC shows or hides each panel from the record's isShow flags and
 * copies the stored values into the controls. Along the way it repairs out-of-range values and
 * raises their isSave flags. While isSetValue is true, the control handlers only refresh their
 * labels; otherwise they write the new value into the record, set the matching isSave flag and
 * raise UserControlChannged. Rows dragged from a grid fill the address boxes, and the IR button
 * opens or focuses a FrmInfrared window.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
namespace ZalteRo
{
    public partial class UserAcControl : UserControl
    {
        /// <summary>
        /// Handlers receive this control and the CommonAC record after its field and its isSave
        /// flag have been updated.
        /// </summary>
        public delegate void ACvalueChanged(object sender, CommonAC e);

        /// <summary>
        /// Raised after each user edit; every raise is guarded by a null check, so the control
        /// works with no subscriber.
        /// </summary>
        public event ACvalueChanged UserControlChannged;
        /// <summary>
        /// Selects the per-device variants: remark encoding, fan and mode list layout, temperature
        /// ranges, the swing panel and the IR button.
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// True only while shwoAC is copying the record into the controls; each writing handler
        /// returns early when it is set, so these programmatic changes do not mark fields for
        /// saving or raise the event.
        /// </summary>
        private bool isSetValue = false;
        /// <summary>
        /// Record that every handler writes into and that is passed with each UserControlChannged
        /// event.
        /// </summary>
        CommonAC CommonACTmp;
        /// <summary>
        /// Read only by the IR button, for DIndex and DeviceName.
        /// </summary>
        CommonConfig CommonConfigTmp;
        /// <summary>
        /// Sets none of DeviceType, CommonACTmp or CommonConfigTmp; the three-argument constructor
        /// is the one that gives the handlers a record to write.
        /// </summary>
        public UserAcControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only stores its arguments; nothing is shown until the Load event runs shwoAC.
        /// </summary>
        public UserAcControl(int devicetype, CommonAC temp,CommonConfig tmpCommonConfig)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonACTmp = temp;
            CommonConfigTmp = tmpCommonConfig;
        }
        /// <summary>
        /// Loads the record into the controls: first the visibility of every panel, then the
        /// values, each group only when its isShow flag is set. Any exception ends the loading
        /// early and is swallowed.
        /// </summary>
        private void shwoAC()
        {
            try
            {
                // Set before any control is touched, so the SelectedIndex, Value and Checked
                // assignments below do not write back.
                isSetValue = true;
                // One flag, isShowPropetie, drives both the Enable checkbox and the HVAC address
                // panel.
                pnlEnable.Visible = CommonACTmp.isShowPropetie;
                pnlHvac.Visible = CommonACTmp.isShowPropetie;
                pnlRemark.Visible = CommonACTmp.ShowRemark;
                pnlWorkMode.Visible = CommonACTmp.isShowOperationType;
                pnlTemperatureType.Visible = CommonACTmp.isShowTemperatureType;
                pnlFan.Visible = CommonACTmp.isShowFan;
                pnlMode.Visible = CommonACTmp.isShowMode;
                pnlRange.Visible = CommonACTmp.isShowLimit;
                pnlTempCompen.Visible = CommonACTmp.isShowCompensate;
                pnlTemperatureSource.Visible = CommonACTmp.isShowTemperatureSource;
                chbPower.Visible = CommonACTmp.isShowEnenergy;

                chbShowTemperature.Visible = CommonACTmp.isShowTemperature;
                // A row panel is shown only when at least one of its parts is shown. P4 is
                // computed before P3 because P3 depends on it.
                P1.Visible = pnlEnable.Visible || pnlRemark.Visible;
                P6.Visible = pnlWorkMode.Visible || pnlTemperatureType.Visible;
                P2.Visible = pnlFan.Visible || pnlMode.Visible || pnlHvac.Visible;
                P4.Visible = pnlRange.Visible || pnlTempCompen.Visible;
                P3.Visible = pnlTemperatureSource.Visible || P4.Visible;
                P5.Visible = chbPower.Visible || chbWind.Visible || chbShowTemperature.Visible;
                P7.Visible = CommonACTmp.isShowLowTemperatureStartThreshold;
                if (CommonACTmp.isShowPropetie)
                {
                    chbEnable.Checked = CommonACTmp.myTargetChannelPropetie.Enable == 1 ? true : false;
                    txtHvacSub.Text = CommonACTmp.myTargetChannelPropetie.SubnetID.ToString();
                    txtHvacDev.Text = CommonACTmp.myTargetChannelPropetie.DeviceID.ToString();
                    // NumAC accepts 1 to 127, and assigning a value outside that range throws, so
                    // the range is checked first. A stored channel of 0 or 200 becomes 1 and is
                    // flagged for saving.
                    if (NumAC.Minimum <= CommonACTmp.myTargetChannelPropetie.Channel && CommonACTmp.myTargetChannelPropetie.Channel <= NumAC.Maximum)
                    {
                        NumAC.Value = CommonACTmp.myTargetChannelPropetie.Channel;
                    }
                    else
                    {
                        NumAC.Value = 1;
                        CommonACTmp.myTargetChannelPropetie.Channel = 1;
                        CommonACTmp.isSavepropetie = true;
                    }
                }
                if (CommonACTmp.ShowRemark)
                {
                    // The remark is decoded only for device types in
                    // intFourCunTouchPanleDeviceType. A buffer made entirely of 255 bytes leaves
                    // the box blank.
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    {
                        if (!CommonFunction.isArrayAll255(CommonACTmp.aryRemark)) txtRemark.Text = Encoding.UTF8.GetString(CommonACTmp.aryRemark);
                    }
                }
                if (CommonACTmp.isShowOperationType)
                {
                    // The byte is used directly as the index. cbMode has two items from Load, so a
                    // stored value of 2 or more throws and the catch ends the rest of the loading.
                    cbMode.SelectedIndex = CommonACTmp.bytOperationType;
                }
                if (CommonACTmp.isShowTemperatureType)
                {
                    // Index 0 is "C" and index 1 is "F" in the designer's item list.
                    cbTempType.SelectedIndex = CommonACTmp.bytTemperatureType;
                }
                //FAN 显示内容
                if (CommonACTmp.isShowFan)
                {
                    //默认
                    chbListFAN.Items.Clear();
                    // The item count comes from the last element of arayFan. For example, a last
                    // element of 4 reads the labels under the INI keys "00060" to "00063".
                    for (int i = 0; i < CommonACTmp.arayFan[CommonACTmp.arayFan.Length - 1]; i++)
                    {
                        chbListFAN.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));
                    }
                    //选择
                    for (int i = 0; i < chbListFAN.Items.Count; i++)
                    {
                        // List positions 0 to 3 map to the Auto, High, Medium and Low flags; any
                        // further positions stay unchecked.
                        if (i == 0) chbListFAN.SetItemChecked(i, CommonACTmp.bitFanAuto);
                        else if (i == 1) chbListFAN.SetItemChecked(i, CommonACTmp.bitFanHigh);
                        else if (i == 2) chbListFAN.SetItemChecked(i, CommonACTmp.bitFanMedium);
                        else if (i == 3) chbListFAN.SetItemChecked(i, CommonACTmp.bitFanLow);
                    }
                    // For this device set the list is rebuilt from index 1 to 3, so position 0 is
                    // High. This one-step shift is mirrored in chbListFAN_ItemCheck.
                    if (FourCunTouchPanleDeviceType.intHoneyWellPanelDeviceTypeList.Contains(DeviceType))
                    {
                        chbListFAN.Items.Clear();
                        for (int i = 1; i < 4; i++)
                        {
                            chbListFAN.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));
                        }
                        for (int i = 0; i < chbListFAN.Items.Count; i++)
                        {
                            if (i == 0) chbListFAN.SetItemChecked(i, CommonACTmp.bitFanHigh);
                            else if (i == 1) chbListFAN.SetItemChecked(i, CommonACTmp.bitFanMedium);
                            else if (i == 2) chbListFAN.SetItemChecked(i, CommonACTmp.bitFanLow);
                        }
                    }
                }
                //模式显示内容
                if (CommonACTmp.isShowMode)
                {
                    //默认
                    chbListMode.Items.Clear();
                    // The count comes from the last element of arayMode. For the
                    // intIxrarenPanelDeviceTypeList set, index 3 is skipped, so list position 3
                    // holds the label read with index 4.
                    for (int i = 0; i < CommonACTmp.arayMode[CommonACTmp.arayMode.Length - 1]; i++)
                    {
                        if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType) && i == 3) continue;
                        chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i.ToString(), ""));
                    }
                    //选择
                    for (int i = 0; i < chbListMode.Items.Count; i++)
                    {
                        if (i == 0) chbListMode.SetItemChecked(i, CommonACTmp.bitCool);
                        else if (i == 1) chbListMode.SetItemChecked(i, CommonACTmp.bitHeat);
                        else if (i == 2) chbListMode.SetItemChecked(i, CommonACTmp.bitFan);
                        else if (i == 3)
                        {
                            // Because of that skip, position 3 carries bitDry for this device set
                            // and bitAuto otherwise; chbListMode_ItemCheck uses the same mapping.
                            if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType))
                            {
                                chbListMode.SetItemChecked(i, CommonACTmp.bitDry);
                            }
                            else
                            {
                                chbListMode.SetItemChecked(i, CommonACTmp.bitAuto);
                            }
                        }
                        else if (i == 4) chbListMode.SetItemChecked(i, CommonACTmp.bitDry);
                    }
                }
                // Called here to set the scrollbar ranges for the current unit before the limits
                // are range-checked. isSetValue is still true, so it changes only the ranges.
                cbTempType_SelectedIndexChanged(null, null);
                if (CommonACTmp.isShowLimit)
                {
                    // A missing or short limit array is replaced by the lower bar's minimum and
                    // the upper bar's maximum. In Celsius that gives [0, 30], which is flagged for
                    // saving.
                    if (CommonACTmp.araLimit == null || CommonACTmp.araLimit.Length < 2)
                    {
                        CommonACTmp.araLimit = new byte[2] { (byte)sbL1.Minimum, (byte)sbH1.Maximum };
                        CommonACTmp.isSaveLimit = true;
                    }
                    // Each limit is checked against its own bar, because assigning a value outside
                    // the bar's range throws. A value out of range is replaced by that bound and
                    // flagged.
                    if (sbL1.Minimum <= CommonACTmp.araLimit[0] && CommonACTmp.araLimit[0] <= sbL1.Maximum)
                    {
                        sbL1.Value = CommonACTmp.araLimit[0];
                    }
                    else
                    {
                        sbL1.Value = (byte)sbL1.Minimum;
                        CommonACTmp.araLimit[0] = (byte)sbL1.Minimum;
                        CommonACTmp.isSaveLimit = true;
                    }
                    if (sbH1.Minimum <= CommonACTmp.araLimit[1] && CommonACTmp.araLimit[1] <= sbH1.Maximum)
                    {
                        sbH1.Value = CommonACTmp.araLimit[1];
                    }
                    else
                    {
                        sbH1.Value = (byte)sbH1.Maximum;
                        CommonACTmp.araLimit[1] = (byte)sbH1.Maximum;
                        CommonACTmp.isSaveLimit = true;
                    }
                    // Both handlers are called only to refresh their value labels; they return
                    // before writing because isSetValue is set.
                    sbH1_ValueChanged(null, null);
                    sbL1_ValueChanged(null, null);
                }
                if (CommonACTmp.isShowCompensate)
                {
                    // sbCompensate spans 92 to 108. A stored byte outside that range throws and
                    // the catch ends the loading.
                    sbCompensate.Value = CommonACTmp.bytCompensate;
                }
                if (CommonACTmp.isShowTemperatureSource)
                {
                    // Makes sure the array has at least five bytes. A new array is all zeros, so
                    // the type check below resets its first byte to 1.
                    if (CommonACTmp.arayTemperatureSource == null || CommonACTmp.arayTemperatureSource.Length < 5)
                    {
                        CommonACTmp.arayTemperatureSource = new byte[5];
                        CommonACTmp.isSaveTemperatureSource = true;
                    }
                    // The stored type is 1-based. A stored 2 selects index 1, which in turn
                    // enables the three address boxes through cbHeatSensor1_SelectedIndexChanged.
                    if (1 <= CommonACTmp.arayTemperatureSource[0] && CommonACTmp.arayTemperatureSource[0] <= cbHeatSensor1.Items.Count)
                        cbHeatSensor1.SelectedIndex = CommonACTmp.arayTemperatureSource[0] - 1;
                    else
                    {
                        cbHeatSensor1.SelectedIndex = 0;
                        CommonACTmp.arayTemperatureSource[0] = 0x01; CommonACTmp.isSaveTemperatureSource = true;
                    }
                    txtTempSource1.Text = CommonACTmp.arayTemperatureSource[1].ToString();
                    txtTempSource2.Text = CommonACTmp.arayTemperatureSource[2].ToString();
                    txtTempSource3.Text = CommonACTmp.arayTemperatureSource[3].ToString();
                }
                // There are two encodings. When chbWind is shown, the byte is a plain 0 or 1;
                // otherwise bits 3, 2, 1 and 0 drive the four swing checkboxes.
                if (CommonACTmp.isShwoSwingingWind)
                {
                    if (chbWind.Visible)
                    {
                        chbWind.Checked = CommonACTmp.bytSwingingWind == 1 ? true : false;

                    }
                    else
                    {

                        // For example, a byte of 0x0A has bits 3 and 1 set, which checks "No
                        // swing" and "Left/Right" and clears the other two.
                        if (RENVETOSysPF.GetBit(CommonACTmp.bytSwingingWind, 3) == 0x01) ckbNoswing.Checked = true; else ckbNoswing.Checked = false;
                        if (RENVETOSysPF.GetBit(CommonACTmp.bytSwingingWind, 2) == 0x01) chbSwing2.Checked = true; else chbSwing2.Checked = false;
                        if (RENVETOSysPF.GetBit(CommonACTmp.bytSwingingWind, 1) == 0x01) chbSwing3.Checked = true; else chbSwing3.Checked = false;
                        if (RENVETOSysPF.GetBit(CommonACTmp.bytSwingingWind, 0) == 0x01) chbSwing4.Checked = true; else chbSwing4.Checked = false;

                    }

                }
                if (CommonACTmp.isShowEnenergy)
                {
                    chbPower.Checked = CommonACTmp.bytEnenergy == 0x01 ? true : false;
                }
                if (CommonACTmp.isShowTemperature)
                {
                    chbShowTemperature.Checked = CommonACTmp.bytShowTemperature == 0x01 ? true : false;
                }
                if (CommonACTmp.isShowLowTemperatureStartThreshold)
                {
                    // A threshold outside 0 to 5 leaves the bar at its current value without
                    // setting a save flag; the label is refreshed in either case.
                    if (sbDifferentSetting.Minimum <= CommonACTmp.bytLowTemperatureStartThreshold && CommonACTmp.bytLowTemperatureStartThreshold <= sbDifferentSetting.Maximum)

                        sbDifferentSetting.Value = CommonACTmp.bytLowTemperatureStartThreshold;
                    hScrollBar1_ValueChanged(null, null);
                }

                // The IR codes button is shown only for device types in the IR-setting list.
                btnIrList.Visible = FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithIRACSetting.Contains(DeviceType) ? true : false;

                // Applies the loaded enable state to the other panels; the write-back is skipped
                // because isSetValue is still true.
                chbEnable_CheckedChanged(chbEnable, null);
            }
            catch
            {
            }
            // Reset after the try/catch, so an exception during loading cannot leave the handlers
            // muted.
            isSetValue = false;
        }
        /// <summary>
        /// Order matters here: cbMode and cbHeatSensor1 need their items before shwoAC sets
        /// SelectedIndex and tests Items.Count, and chbWind's visibility must be settled before
        /// shwoAC chooses a swing encoding.
        /// </summary>
        private void UserAcControl_Load(object sender, EventArgs e)
        {
            //显示文字
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            //ComBox显示内容
            cbMode.Items.Clear();
            // Each item label is read from the default INI file under the "Public" section, with
            // an empty default.
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03660", ""));
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03661", ""));
            cbHeatSensor1.Items.Clear();
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03670", ""));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03671", ""));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03672", ""));
            // For these device types the four-checkbox swing panel replaces the single Swing
            // checkbox.
            if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithACSwing.Contains(DeviceType))
            {
                pnlSwingDisplay.Visible = true;
                chbWind.Visible = false;
            }

            shwoAC();
        }
        //切换温度类型
        private void cbTempType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the range of both limit bars for the selected unit and, when the change comes
            // from the user, stores the unit. shwoAC also calls it with isSetValue set, only to
            // obtain the ranges.
            try
            {
                if (cbTempType.Visible)
                {
                    if (cbTempType.SelectedIndex == 0)//摄氏度
                    {
                        sbL1.Minimum = 0;
                        sbL1.Maximum = 30;
                        sbH1.Minimum = 0;
                        sbH1.Maximum = 30;
                    }
                    else if (cbTempType.SelectedIndex == 1)//华氏度
                    {
                        sbL1.Minimum = 32;
                        sbL1.Maximum = 86;
                        sbH1.Minimum = 32;
                        sbH1.Maximum = 86;
                        // This device set uses separate Fahrenheit bands: 42 to 76 for the minimum
                        // and 76 to 88 for the maximum.
                        if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType))
                        {
                            sbL1.Minimum = 42;
                            sbL1.Maximum = 76;
                            sbH1.Minimum = 76;
                            sbH1.Maximum = 88;

                        }
                    }
                    // The return comes after the ranges are set, so calls made during loading
                    // still get correct bounds.
                    if (isSetValue) return;
                    CommonACTmp.bytTemperatureType = Convert.ToByte(cbTempType.SelectedIndex);
                    CommonACTmp.isSaveTemperatureType = true;
                    if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
                }
                else
                {

                    // When the unit selector is hidden, Celsius ranges apply, with narrower bands
                    // for two device sets. For example, the intIxrarenPanelDeviceTypeList set uses
                    // 10 to 20 and 20 to 32.
                    sbL1.Minimum = 0;
                    sbL1.Maximum = 30;
                    sbH1.Minimum = 0;
                    sbH1.Maximum = 30;
                    if (FourCunTouchPanleDeviceType.intHoneyWellPanelDeviceTypeList.Contains(DeviceType))
                    {
                        sbL1.Minimum = 10;
                        sbL1.Maximum = 32;
                        sbH1.Minimum = 10;
                        sbH1.Maximum = 32;
                    }
                    else if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType))
                    {
                        sbL1.Minimum = 10;
                        sbL1.Maximum = 20;
                        sbH1.Minimum = 20;
                        sbH1.Maximum = 32;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The label is refreshed even while loading. Its suffix is "°C" whatever unit is selected.
        /// </summary>
        private void sbL1_ValueChanged(object sender, EventArgs e)
        {
            lbLValue1.Text = sbL1.Value.ToString() + "°C";
            if (isSetValue) return;
            // This writes araLimit[0], whose presence shwoAC guarantees only when isShowLimit is
            // set.
            CommonACTmp.araLimit[0] = Convert.ToByte(sbL1.Value);
            CommonACTmp.isSaveLimit = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void sbH1_ValueChanged(object sender, EventArgs e)
        {
            lbHValue1.Text = sbH1.Value.ToString() + "°C";
            if (isSetValue) return;
            CommonACTmp.araLimit[1] = Convert.ToByte(sbH1.Value);
            CommonACTmp.isSaveLimit = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void sbCompensate_ValueChanged(object sender, EventArgs e)
        {
            // The raw bar value is stored with an offset of 100 for display. For example, 97 shows
            // "-3°C" and 108 shows "8°C".
            lbCompenValue.Text = (sbCompensate.Value - 100).ToString() + "°C";
            if (isSetValue) return;
            CommonACTmp.bytCompensate = Convert.ToByte(sbCompensate.Value);
            CommonACTmp.isSaveCompensate = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The index itself is stored, so cbMode's item order defines the stored values.
            CommonACTmp.bytOperationType = Convert.ToByte(cbMode.SelectedIndex);
            CommonACTmp.isSaveOperationType = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        /// <summary>
        /// Acts only while chbEnable is visible. Unchecking disables every row except the checkbox
        /// itself; the enable state is stored as 0x01 or 0x00.
        /// </summary>
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnable.Visible)
            {
                pnlRemark.Enabled = chbEnable.Checked;
                P6.Enabled = chbEnable.Checked;
                P2.Enabled = chbEnable.Checked;
                P3.Enabled = chbEnable.Checked;
                P5.Enabled = chbEnable.Checked;
                pnlSwingDisplay.Enabled = chbEnable.Checked;
                btnIrList.Enabled = chbEnable.Checked;
                if (isSetValue) return;
                if (chbEnable.Checked) CommonACTmp.myTargetChannelPropetie.Enable = 0x01;
                else CommonACTmp.myTargetChannelPropetie.Enable = 0x00;
                CommonACTmp.isSavepropetie = true;
                if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
            }
        }

        /// <summary>
        /// Each edit replaces the remark with a fresh 20-byte zero buffer. For device types outside
        /// intFourCunTouchPanleDeviceType the buffer stays all zeros, but it is still flagged for
        /// saving.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonACTmp.aryRemark = new Byte[20];
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                // Assigning Text moves the caret, so the next line puts it back at the end.
                txtRemark.Text = CommonFunction.GetRightString(txtRemark.Text, 1, null, 13);
                txtRemark.SelectionStart = txtRemark.Text.Length;
                Byte[] rxByte = System.Text.Encoding.UTF8.GetBytes(txtRemark.Text);
                // The UTF-8 bytes are copied into the 20-byte buffer and cut at 20. For example,
                // an 11-byte remark leaves 9 trailing zeros.
                if (rxByte.Length <= 20)
                    Array.Copy(rxByte, 0, CommonACTmp.aryRemark, 0, rxByte.Length);
                else Array.Copy(rxByte, 0, CommonACTmp.aryRemark, 0, 20);
            }
            CommonACTmp.isSaveRemark = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the new state is read from e.NewValue
        /// rather than from the list.
        /// </summary>
        private void chbListFAN_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            bool bit = false;
            if (e.NewValue == CheckState.Checked) bit = true;
            // For this device set Auto is always cleared and positions 0 to 2 map to High, Medium
            // and Low, matching the shifted list that shwoAC builds.
            if (FourCunTouchPanleDeviceType.intHoneyWellPanelDeviceTypeList.Contains(DeviceType))
            {
                CommonACTmp.bitFanAuto = false;
                if (e.Index == 0) CommonACTmp.bitFanHigh = bit;
                else if (e.Index == 1) CommonACTmp.bitFanMedium = bit;
                else if (e.Index == 2) CommonACTmp.bitFanLow = bit;
            }
            else
            {
                if (e.Index == 0) CommonACTmp.bitFanAuto = bit;
                else if (e.Index == 1) CommonACTmp.bitFanHigh = bit;
                else if (e.Index == 2) CommonACTmp.bitFanMedium = bit;
                else if (e.Index == 3) CommonACTmp.bitFanLow = bit;
            }


            CommonACTmp.isSaveFan = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        /// <summary>
        /// Uses the same position-to-flag mapping that shwoAC uses, including the Dry flag at
        /// position 3 for the intIxrarenPanelDeviceTypeList set.
        /// </summary>
        private void chbListMode_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            bool bit = false;
            if (e.NewValue == CheckState.Checked) bit = true;
            if (e.Index == 0) CommonACTmp.bitCool = bit;
            else if (e.Index == 1) CommonACTmp.bitHeat = bit;
            else if (e.Index == 2) CommonACTmp.bitFan = bit;
            else if (e.Index == 3)
            {
                if (FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType))
                {
                    CommonACTmp.bitDry = bit;
                }
                else
                {
                    CommonACTmp.bitAuto = bit;
                }
            }
            else if (e.Index == 4) CommonACTmp.bitDry = bit;

            CommonACTmp.isSaveMode = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void txtHvacSub_TextChanged(object sender, EventArgs e)
        {
            // An empty box keeps the previously stored ID, yet the record is still flagged and the
            // event is still raised.
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                // The text is passed to IsNumStringMode with bounds 0 and 0xff, and the result is
                // converted to a byte.
                CommonACTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(txtHvacSub.Text, 0, 0xff));
            }
            CommonACTmp.isSavepropetie = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void txtHvacDev_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonACTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(txtHvacDev.Text, 0, 0xff));
            }
            CommonACTmp.isSavepropetie = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void NumAC_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // NumAC is limited to 1 to 127, so the conversion to a byte always fits.
            CommonACTmp.myTargetChannelPropetie.Channel = Convert.ToByte(NumAC.Value);
            CommonACTmp.isSavepropetie = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void cbHeatSensor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address boxes are enabled only for index 1. This runs before the isSetValue
            // check, so loading also updates their state.
            txtTempSource1.Enabled = cbHeatSensor1.SelectedIndex == 1 ? true : false;
            txtTempSource2.Enabled = cbHeatSensor1.SelectedIndex == 1 ? true : false;
            txtTempSource3.Enabled = cbHeatSensor1.SelectedIndex == 1 ? true : false;

            if (isSetValue) return;
            // The stored source type is the index plus one, the inverse of the mapping in shwoAC.
            CommonACTmp.arayTemperatureSource[0] = Convert.ToByte(cbHeatSensor1.SelectedIndex + 1);
            CommonACTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void txtTempSource1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                // Bytes 1 to 3 of the temperature source hold subnet, device and channel in the
                // same order as the three text boxes.
                CommonACTmp.arayTemperatureSource[1] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource1.Text, 0, 0xff));
            }
            CommonACTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void txtTempSource2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonACTmp.arayTemperatureSource[2] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource2.Text, 0, 0xff));
            }
            CommonACTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void txtTempSource3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonACTmp.arayTemperatureSource[3] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource3.Text, 0, 0xff));
            }
            CommonACTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void chbPower_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (chbPower.Checked) CommonACTmp.bytEnenergy = 0x01;
            else CommonACTmp.bytEnenergy = 0x00;
            CommonACTmp.isSaveEnenergy = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void chbWind_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // This single-checkbox encoding overwrites the whole byte with 0x01 or 0x00.
            if (chbWind.Checked) CommonACTmp.bytSwingingWind = 0x01;
            else CommonACTmp.bytSwingingWind = 0x00;
            CommonACTmp.isSaveSwingingWind = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }
        //显示室内温度
        private void chbShowTemperature_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The indoor-temperature display is stored as 0x01 when checked and 0x00 when not.
            if (chbShowTemperature.Checked) CommonACTmp.bytShowTemperature = 0x01;
            else CommonACTmp.bytShowTemperature = 0x00;
            CommonACTmp.isSaveShowTemperature = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        /// <summary>
        /// Shared Leave handler for the two HVAC boxes and the three temperature-source boxes.
        /// Rewriting Text fires that box's TextChanged handler, which stores the value.
        /// </summary>
        private void txtHvacSub_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 0xff);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }

        /// <summary>
        /// Shared VisibleChanged handler for panels P1, P2, P3, P5 and P6; it adds the heights of
        /// the visible rows into a local variable.
        /// </summary>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            int yy = 0;
            if (P1.Visible) yy += P1.Height;
            if (P6.Visible) yy += P6.Height;
            if (P2.Visible) yy += P2.Height;
            if (P3.Visible) yy += P3.Height;
            if (P5.Visible) yy += P5.Height;
        }

        private void pnlHvac_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // A drop is accepted only when it carries a DataGridView or a RowMergeView. The
                // panel turns orange as feedback, and DragDrop or DragLeave restores the control's
                // back colour.
                if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    e.Effect = DragDropEffects.Copy;
                    (sender as Panel).BackColor = System.Drawing.Color.Orange;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
            }
        }

        private void pnlHvac_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Tag "1" marks the HVAC panel and Tag "2" the temperature-source panel. Both
                // share these drag handlers.
                int tag = Convert.ToInt32((sender as Panel).Tag);
                if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    DataGridView grid1 = (DataGridView)e.Data.GetData(typeof(System.Windows.Forms.DataGridView));
                    if (grid1 == null) grid1 = e.Data.GetData(typeof(RowMergeView)) as DataGridView;
                    if (grid1 != null)
                    {
                        // Only the first selected row, in row order, is used; the loop then
                        // breaks. A missing column or a value above 255 throws and is swallowed,
                        // and the back colour is still restored after the catch.
                        for (int i = 0; i < grid1.RowCount; i++)
                        {
                            if (grid1.Rows[i].Selected)
                            {
                                byte SubnetID = Convert.ToByte(grid1.Rows[i].Cells["SubnetID"].Value.ToString());
                                byte DeviceID = Convert.ToByte(grid1.Rows[i].Cells["DeviceID"].Value.ToString());
                                int ChannelNumber = Convert.ToByte(grid1.Rows[i].Cells["ChannelID"].Value.ToString());
                                int DEVype = Convert.ToInt32(grid1.Rows[i].Cells["DeviceType"].Value.ToString());
                                //HVAC Sensor
                                if (tag == 1)
                                {
                                    // Setting these boxes fires their TextChanged handlers, which
                                    // store the address and raise the event.
                                    txtHvacSub.Text = SubnetID.ToString();
                                    txtHvacDev.Text = DeviceID.ToString();
                                }
                                //温度源类型
                                else if (tag == 2)
                                {
                                    txtTempSource1.Text = SubnetID.ToString();
                                    txtTempSource2.Text = DeviceID.ToString();
                                    // The channel goes through IsNumStringMode with a lower bound
                                    // of 1, unlike the subnet and device IDs.
                                    txtTempSource3.Text = HDLPF.IsNumStringMode(ChannelNumber.ToString(), 1, 0xff);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            (sender as Panel).BackColor = this.BackColor;
        }

        private void pnlHvac_DragLeave(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = this.BackColor;
        }

        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // The threshold bar spans 0 to 5; the label is refreshed even while loading.
            lbDifferentSetting.Text = sbDifferentSetting.Value.ToString() + "°C";
            if (isSetValue) return;
            CommonACTmp.bytLowTemperatureStartThreshold = Convert.ToByte(sbDifferentSetting.Value);
            CommonACTmp.isSaveLowTemperatureStartThreshold = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void chbSwing1_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // Only bit 3 is set or cleared and the other bits are kept, so each swing checkbox is
            // independent of the others.
            if (ckbNoswing.Checked) CommonACTmp.bytSwingingWind = RENVETOSysPF.SetBit(CommonACTmp.bytSwingingWind, 3); else CommonACTmp.bytSwingingWind = RENVETOSysPF.ClearBit(CommonACTmp.bytSwingingWind, 3);
            CommonACTmp.isSaveSwingingWind = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void chbSwing2_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (chbSwing2.Checked) CommonACTmp.bytSwingingWind = RENVETOSysPF.SetBit(CommonACTmp.bytSwingingWind, 2); else CommonACTmp.bytSwingingWind = RENVETOSysPF.ClearBit(CommonACTmp.bytSwingingWind, 2);
            CommonACTmp.isSaveSwingingWind = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void chbSwing3_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (chbSwing3.Checked) CommonACTmp.bytSwingingWind = RENVETOSysPF.SetBit(CommonACTmp.bytSwingingWind, 1); else CommonACTmp.bytSwingingWind = RENVETOSysPF.ClearBit(CommonACTmp.bytSwingingWind, 1);
            CommonACTmp.isSaveSwingingWind = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void chbSwing4_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (chbSwing4.Checked) CommonACTmp.bytSwingingWind = RENVETOSysPF.SetBit(CommonACTmp.bytSwingingWind, 0); else CommonACTmp.bytSwingingWind = RENVETOSysPF.ClearBit(CommonACTmp.bytSwingingWind, 0);

            CommonACTmp.isSaveSwingingWind = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonACTmp);
        }

        private void btnIrList_Click(object sender, EventArgs e)
        {
            // Keeps one FrmInfrared per DIndex. It scans the open forms by name and DIndex; a
            // match is restored and brought forward by briefly setting TopMost, and otherwise a
            // new window is created for this device and record ID.
            Form frm = null;
            bool isnewWindow = true;
            foreach (Form controlFrm in Application.OpenForms)
            {
                if (controlFrm.Name == "FrmInfrared")
                {
                    if ((controlFrm as FrmInfrared).DIndex == CommonConfigTmp.DIndex)
                    {
                        frm = controlFrm;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;
                        isnewWindow = false;
                        break;
                    }
                }
            }
            if (isnewWindow)
            {
                FrmInfrared r02 = new FrmInfrared(CommonConfigTmp.DeviceName, DeviceType, CommonConfigTmp, CommonACTmp.ID);
                r02.Show();
            }
        }
    }
}
