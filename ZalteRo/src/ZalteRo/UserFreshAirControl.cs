/*
 * A WinForms user control that edits one CommonFreshAir settings object in place. The Load handler
 * fills the sensor list, hides the indoor and outdoor controls for some device types, then calls
 * showFreshAir, which shows or hides each panel from the object's isShow flags and copies its
 * values into the controls. Each change handler writes the edited value back into the same object
 * and sets the matching isSave flag, and many of them also raise UserControlChannged. The shared
 * isSetValue flag is true while showFreshAir runs, so handlers fired by those assignments skip the
 * write-back. Dragging a grid row onto an address panel fills its subnet, device and channel
 * boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;



namespace ZalteRo
{
    public partial class UserFreshAirControl : UserControl
    {
        /// <summary>
        /// Device type code from the constructor. It is checked against lists in
        /// FourCunTouchPanleDeviceType and against the literal codes 2190, 2233 and 2236 to choose
        /// remark handling, the mode list layout and whether the indoor and outdoor temperature
        /// controls are shown.
        /// </summary>
        int DeviceType;
        /// <summary>
        /// The object being edited. Handlers write straight into it, so the caller sees every
        /// change in the same instance it passed in.
        /// </summary>
        CommonFreshAir CommonFreshAirTmp;
        /// <summary>
        /// True only while showFreshAir fills the controls. Every handler tests it before writing
        /// back, so loading values into the controls never marks the object for saving and never
        /// raises the event.
        /// </summary>
        bool isSetValue = false;
        /// <summary>
        /// The event argument is the edited CommonFreshAir instance itself, not a copy of it.
        /// </summary>
        public delegate void FreshAirvalueChanged(object sender, CommonFreshAir e);

        /// <summary>
        /// Raised after enable, address, remark, temperature type, limit, compensation, temperature
        /// source and timed query edits. The fan, mode, display-enable and environment-source
        /// handlers only set their save flags and do not raise it.
        /// </summary>
        public event FreshAirvalueChanged UserControlChannged;
        public UserFreshAirControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the device type and the object. Nothing reaches the controls until the Load
        /// handler runs showFreshAir, which reads CommonFreshAirTmp and needs it set.
        /// </summary>
        public UserFreshAirControl(int devicetype, CommonFreshAir temp)//增加实例
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonFreshAirTmp = temp;
        }
        #region 把数据放到控件上通用类

        /// <summary>
        /// Pushes the object's values into the controls. Where stored data is missing or out of
        /// range, it also repairs the data in the object and sets the matching isSave flag, so the
        /// object can change just by being shown.
        /// </summary>
        private void showFreshAir()
        {
            // Must be set before any control is assigned, because each assignment below can fire a
            // handler that would otherwise write the value back.
            isSetValue = true;

            //使能 和 备注
            pnlEnable.Visible = CommonFreshAirTmp.isShowPropetie;
            // The fresh air address panel shares the isShowPropetie flag with the enable checkbox,
            // so the two are always shown or hidden together.
            pnlFreshAir.Visible = CommonFreshAirTmp.isShowPropetie;
            pnlRemark.Visible = CommonFreshAirTmp.ShowRemark;

            //温度类型
            pnlTemperatureType.Visible = CommonFreshAirTmp.isShowTemperatureType;
            //风速
            pnlFan.Visible = CommonFreshAirTmp.isShowFan;
            //模式
            pnlMode.Visible = CommonFreshAirTmp.isShowMode;

            //范围控制
            pnlRange.Visible = CommonFreshAirTmp.isShowLimit;
            //温度补偿
            pnlTempCompen.Visible = CommonFreshAirTmp.isShowCompensate;
            //温度来源
            pnlTemperatureSource.Visible = CommonFreshAirTmp.isShowTemperatureSource;
            //空气显示使能
            P5.Visible = CommonFreshAirTmp.isShowDisplayEnable;


            // Each row panel is shown only if at least one of its child panels is shown, so a row
            // whose children are all hidden takes no space. P4 is computed before P3 because P3's
            // visibility depends on it.
            P1.Visible = pnlEnable.Visible || pnlRemark.Visible;
            P6.Visible = pnlTemperatureType.Visible;
            P2.Visible = (pnlFan.Visible ||pnlMode.Visible) || pnlFreshAir.Visible;
            P4.Visible = pnlRange.Visible || pnlTempCompen.Visible;
            P3.Visible = pnlTemperatureSource.Visible || P4.Visible;

            // P7 and the timed-query panel follow their own flags directly, not their children,
            // and P7 does not depend on P5.
            P7.Visible = CommonFreshAirTmp.isShowEnvironmentalParametersSource;
            pnlTimedQuery.Visible = CommonFreshAirTmp.isShowEnableQueryStatus;




            // Enable is stored as 1 for checked and 0 for unchecked. The TextChanged handlers
            // fired by these assignments return early because isSetValue is set.
            if (CommonFreshAirTmp.isShowPropetie)
            {
                chbEnable.Checked = CommonFreshAirTmp.myTargetChannelPropetie.Enable == 1;
                txtFresh1.Text = CommonFreshAirTmp.myTargetChannelPropetie.SubnetID.ToString();
                txtFresh2.Text = CommonFreshAirTmp.myTargetChannelPropetie.DeviceID.ToString();
                txtFresh3.Text = CommonFreshAirTmp.myTargetChannelPropetie.Channel.ToString();
            }
            if (CommonFreshAirTmp.ShowRemark)
            {
                // The remark is decoded only for device types in intFourCunTouchPanleDeviceType. A
                // remark array that is all 255 is treated as unset and leaves the box empty.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    if (!CommonFunction.isArrayAll255(CommonFreshAirTmp.aryRemark))
                        txtRemark.Text = Encoding.UTF8.GetString(CommonFreshAirTmp.aryRemark);
            }
            if (CommonFreshAirTmp.isShowTemperatureType)
            {
                // Index 0 is the "C" item and index 1 is the "F" item. A stored value above 1
                // makes the SelectedIndex setter throw ArgumentOutOfRangeException.
                cbTempType.SelectedIndex = CommonFreshAirTmp.bytTemperatureType;
            }
            if (CommonFreshAirTmp.isShowFan)
            {
                // The designer's fan items are replaced by INI strings. The last element of
                // arayFan sets the item count. For example, a last element of 4 gives the "00055"
                // item plus keys "00061" to "00063", 4 items in all. A last element of 1 or less
                // gives only the first item.
                chbListFAN.Items.Clear();
                chbListFAN.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00055", ""));
                for (int i = 1; i < CommonFreshAirTmp.arayFan[CommonFreshAirTmp.arayFan.Length - 1]; i++)
                {
                    chbListFAN.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));
                }
                // The first four items map in order to the Auto, High, Medium and Low fan flags.
                // Any further items are left unchecked.
                for (int i = 0; i < chbListFAN.Items.Count; i++)
                {
                    if (i == 0)
                        chbListFAN.SetItemChecked(0, CommonFreshAirTmp.bitFanAuto);
                    else if (i == 1)
                        chbListFAN.SetItemChecked(1, CommonFreshAirTmp.bitFanHigh);
                    else if (i == 2)
                        chbListFAN.SetItemChecked(2, CommonFreshAirTmp.bitFanMedium);
                    else if (i == 3)
                        chbListFAN.SetItemChecked(3, CommonFreshAirTmp.bitFanLow);
                }
            }
            if (CommonFreshAirTmp.isShowMode)
            {
                chbListMode.Items.Clear();
                // At most four mode items are added, because only indexes 0 to 3 have keys, even
                // if the last element of arayMode is larger. The items map to bitAuto, bitManual,
                // bitTimmer and bitIntelligence.
                for (int i = 0; i < CommonFreshAirTmp.arayMode[CommonFreshAirTmp.arayMode.Length - 1]; i++)
                {
                    if (i == 0)
                        chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02261", ""));
                    else if (i == 1)
                        chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02260", ""));
                    else if (i == 2)
                        chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02263", ""));
                    else if (i == 3)
                        chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02262", ""));
                }
                for (int i = 0; i < chbListMode.Items.Count; i++)
                {
                    if (i == 0)
                        chbListMode.SetItemChecked(0, CommonFreshAirTmp.bitAuto);
                    else if (i == 1)
                        chbListMode.SetItemChecked(1, CommonFreshAirTmp.bitManual);
                    else if (i == 2)
                        chbListMode.SetItemChecked(2, CommonFreshAirTmp.bitTimmer);
                    else if (i == 3)
                        chbListMode.SetItemChecked(3, CommonFreshAirTmp.bitIntelligence);
                }
                // For these three device types the list is rebuilt without index 2, so the timer
                // flag is not shown. For example, a last element of 4 gives items for i = 0, 1 and
                // 3, which is 3 items. The third item then maps to bitIntelligence, and
                // chbListMode_ItemCheck uses the same layout.
                if ((DeviceType == 2190) || (DeviceType == 2233) || (DeviceType == 2236))
                {
                    chbListMode.Items.Clear();
                    for (int i = 0; i < CommonFreshAirTmp.arayMode[CommonFreshAirTmp.arayMode.Length - 1]; i++)
                    {
                        if (i == 0)
                            chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02261", ""));
                        else if (i == 1)
                            chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02260", ""));
                        else if (i == 3)
                            chbListMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02262", ""));
                    }
                    for (int i = 0; i < chbListMode.Items.Count; i++)
                    {
                        if (i == 0)
                            chbListMode.SetItemChecked(0, CommonFreshAirTmp.bitAuto);
                        else if (i == 1)
                            chbListMode.SetItemChecked(1, CommonFreshAirTmp.bitManual);
                        else if (i == 2)
                            chbListMode.SetItemChecked(2, CommonFreshAirTmp.bitIntelligence);
                    }
                }
            }
            if (CommonFreshAirTmp.isShowLimit)
            {
                // Missing or short limits are replaced by the scroll bars' current minimum and
                // maximum and marked for saving, so the indexing below is always valid.
                if (CommonFreshAirTmp.araLimit == null || CommonFreshAirTmp.araLimit.Length < 2)//如果为空不正确
                {
                    CommonFreshAirTmp.araLimit = new byte[2] { (byte)sbL1.Minimum, (byte)sbH1.Maximum };
                    CommonFreshAirTmp.isSaveLimit = true;
                }
                // A stored value outside the current range is clamped and written back. For
                // example, with a range of 0–30 and araLimit = {40, 25}, sbL1 becomes 0,
                // araLimit[0] becomes 0 and isSaveLimit becomes true.
                if (sbL1.Minimum <= CommonFreshAirTmp.araLimit[0] && CommonFreshAirTmp.araLimit[0] <= sbL1.Maximum)
                {
                    sbL1.Value = CommonFreshAirTmp.araLimit[0];
                }
                else
                {
                    sbL1.Value = (byte)sbL1.Minimum; 
                    CommonFreshAirTmp.araLimit[0] = (byte)sbL1.Minimum;
                    CommonFreshAirTmp.isSaveLimit = true;
                }
                if (sbH1.Minimum <= CommonFreshAirTmp.araLimit[1] && CommonFreshAirTmp.araLimit[1] <= sbH1.Maximum)
                {
                    sbH1.Value = CommonFreshAirTmp.araLimit[1];
                }
                else
                {
                    sbH1.Value = (byte)sbH1.Maximum;
                    CommonFreshAirTmp.araLimit[1] = (byte)sbH1.Maximum;
                    CommonFreshAirTmp.isSaveLimit = true;
                }
                // Called directly because ValueChanged does not fire when Value is unchanged, and
                // the labels still need their text. With isSetValue true, these calls only update
                // the labels.
                sbH1_ValueChanged(null, null);
                sbL1_ValueChanged(null, null);
            }
            if (CommonFreshAirTmp.isShowCompensate)
            {
                // The stored byte is used as the scroll value on the designer range 92–108. A
                // value outside that range makes the Value setter throw.
                sbCompensate.Value = CommonFreshAirTmp.bytCompensate;
            }
            if (CommonFreshAirTmp.isShowTemperatureSource)
            {
                // A missing or short array is replaced by five zero bytes. Byte 0 is a source type
                // counted from 1, while the combo index counts from 0.
                if (CommonFreshAirTmp.arayTemperatureSource == null || CommonFreshAirTmp.arayTemperatureSource.Length < 5)
                {
                    CommonFreshAirTmp.arayTemperatureSource = new byte[5];
                    CommonFreshAirTmp.isSaveTemperatureSource = true;
                }
                // cbHeatSensor1 gets its three items in the Load handler before this runs, so only
                // values 1 to 3 are kept. For example, a stored 2 selects index 1, which enables
                // the address boxes. A stored 0, as in the default array, resets to 1 and selects
                // the first item.
                if (1 <= CommonFreshAirTmp.arayTemperatureSource[0] && CommonFreshAirTmp.arayTemperatureSource[0] <= cbHeatSensor1.Items.Count)
                    cbHeatSensor1.SelectedIndex = CommonFreshAirTmp.arayTemperatureSource[0] - 1;
                else
                {
                    cbHeatSensor1.SelectedIndex = 0;
                    CommonFreshAirTmp.arayTemperatureSource[0] = 1;
                    CommonFreshAirTmp.isSaveTemperatureSource = true;
                }
                // Bytes 1, 2 and 3 are the subnet, device and channel. Byte 4 is not shown here.
                txtTempSource1.Text = CommonFreshAirTmp.arayTemperatureSource[1].ToString();
                txtTempSource2.Text = CommonFreshAirTmp.arayTemperatureSource[2].ToString();
                txtTempSource3.Text = CommonFreshAirTmp.arayTemperatureSource[3].ToString();
            }
            if (CommonFreshAirTmp.isShowDisplayEnable)
            {
                chbCO2.Checked = CommonFreshAirTmp.bitCO2;
                chbPM25.Checked = CommonFreshAirTmp.bitPM25;
                chbTVOC.Checked = CommonFreshAirTmp.bitTVOC;
                chbIndoor.Checked = CommonFreshAirTmp.bitIndoorTemperature;
                chbOutdoor.Checked = CommonFreshAirTmp.bitOutdoorTemperature;
            }

            // Each of the five source combos gets two items: item 0 from Public key 03720 and item
            // 1 from the same key as the panel caption. A stored 1 selects item 1, and any other
            // value selects item 0.
            if (CommonFreshAirTmp.isShowEnvironmentalParametersSource)
            {
                lbAirQualitySensor.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00505", "");
                cbCO2.Items.Clear();
                cbTVOC.Items.Clear();
                cbIndoor.Items.Clear();
                cbOutdoor.Items.Clear();
                cbPM25.Items.Clear();
                cbCO2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03720", ""));
                cbCO2.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00505", ""));
                cbTVOC.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03720", ""));
                cbTVOC.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00505", ""));
                cbIndoor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03720", ""));
                cbIndoor.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00505", ""));
                cbOutdoor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03720", ""));
                cbOutdoor.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00505", ""));
                cbPM25.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03720", ""));
                cbPM25.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00505", ""));

                // The array must hold at least 8 bytes. Bytes 0–4 match the combo Tags "0" to "4"
                // (CO2, PM2.5, TVOC, indoor, outdoor), and bytes 5–7 match the text box Tags "5"
                // to "7" (subnet, device, channel).
                if (P7.Visible && CommonFreshAirTmp.arayEnvironmentalParametersSource != null)//如果为空不正确
                {

                    if (CommonFreshAirTmp.arayEnvironmentalParametersSource[0] == 1)
                    {
                        cbCO2.SelectedIndex = 1;
                    }
                    else cbCO2.SelectedIndex = 0;
                    if (CommonFreshAirTmp.arayEnvironmentalParametersSource[1] == 1)
                    {
                        cbPM25.SelectedIndex = 1;
                    }
                    else cbPM25.SelectedIndex = 0;
                    if (CommonFreshAirTmp.arayEnvironmentalParametersSource[2] == 1)
                    {
                        cbTVOC.SelectedIndex = 1;
                    }
                    else cbTVOC.SelectedIndex = 0;
                    if (CommonFreshAirTmp.arayEnvironmentalParametersSource[3] == 1)
                    {
                        cbIndoor.SelectedIndex = 1;
                    }
                    else cbIndoor.SelectedIndex = 0;
                    if (CommonFreshAirTmp.arayEnvironmentalParametersSource[4] == 1)
                    {
                        cbOutdoor.SelectedIndex = 1;
                    }
                    else cbOutdoor.SelectedIndex = 0;
                    tbParameterSourceChn.Text = CommonFreshAirTmp.arayEnvironmentalParametersSource[7].ToString();
                    tbParameterSourceDev.Text = CommonFreshAirTmp.arayEnvironmentalParametersSource[6].ToString();
                    tbParameterSourceSub.Text = CommonFreshAirTmp.arayEnvironmentalParametersSource[5].ToString();
                }
            }
            // Only the checkbox is set here. The timed-query panel's visibility was already set
            // from isShowEnableQueryStatus.
            if (CommonFreshAirTmp.isShowEnableQueryStatus)
            {
                chkbTimedQuery.Checked = CommonFreshAirTmp.isEnableQueryStatus;
            }
            // Applies the scroll ranges for the selected unit after the limits were loaded. When a
            // range changes, the scroll bar clamps its own Value, which fires ValueChanged; this
            // only refreshes the label because isSetValue is still true.
            cbTempType_SelectedIndexChanged(null, null);
            // Sets the enabled state of the other panels from the loaded enable value.
            chbEnable_CheckedChanged(chbEnable, null);

            // From here on, every control change counts as a user edit.
            isSetValue = false;
        }
        #endregion

        #region 数据变化通用类

        #region "通用事件"
        /// <summary>
        /// Does nothing while chbEnable is hidden. Otherwise it enables or disables every row
        /// except the enable checkbox itself. P4 is not listed because it sits inside P3.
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
                P7.Enabled = chbEnable.Checked;
                pnlTimedQuery.Enabled = chbEnable.Checked;

                // Enabled states are applied even during loading. Only the object write, the save
                // flag and the event are skipped then.
                if (isSetValue) return;
                if (chbEnable.Checked)
                    CommonFreshAirTmp.myTargetChannelPropetie.Enable = 1;
                else
                    CommonFreshAirTmp.myTargetChannelPropetie.Enable = 0;
                CommonFreshAirTmp.isSavepropetie = true;
                if (UserControlChannged != null)
                    UserControlChannged(this, CommonFreshAirTmp);
            }
        }
        /// <summary>
        /// The designer attaches this single Leave handler to all six address boxes. It normalizes
        /// the text to the range 0–255 and moves the caret to the end. Rewriting the text fires
        /// that box's TextChanged handler, which stores the value again.
        /// </summary>
        private void txtFresh1_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;

        }
        /// <summary>
        /// ItemCheck fires before the list changes, so the new state must be read from e.NewValue.
        /// Only isSaveFan is set; no event is raised.
        /// </summary>
        private void chbListFAN_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            bool bitok = false;
            if (e.NewValue == CheckState.Checked)
                bitok = true;
            if (e.Index == 0)
                CommonFreshAirTmp.bitFanAuto = bitok;
            else if (e.Index == 1)
                CommonFreshAirTmp.bitFanHigh = bitok;
            else if (e.Index == 2)
                CommonFreshAirTmp.bitFanMedium = bitok;
            else if (e.Index == 3)
                CommonFreshAirTmp.bitFanLow = bitok;
            CommonFreshAirTmp.isSaveFan = true;
        }



        #endregion
        /// <summary>
        /// Celsius (index 0) gives a range of 0–30 and Fahrenheit (index 1) gives 32–86. While the
        /// combo is hidden, the Celsius range is always used.
        /// </summary>
        private void cbTempType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTempType.Visible)
            {
                // With no selection (index -1), neither branch runs and the ranges stay as they
                // were.
                if (cbTempType.SelectedIndex == 0)
                {
                    sbL1.Minimum = 0;
                    sbL1.Maximum = 30;
                    sbH1.Minimum = 0;
                    sbH1.Maximum = 30;
                }
                else if (cbTempType.SelectedIndex == 1)
                {
                    sbL1.Minimum = 32;
                    sbL1.Maximum = 86;
                    sbH1.Minimum = 32;
                    sbH1.Maximum = 86;
                }
                // The ranges above are applied even during loading. Only the stored unit and the
                // event wait for a user change.
                if (isSetValue) return;
                CommonFreshAirTmp.bytTemperatureType = Convert.ToByte(cbTempType.SelectedIndex);
                CommonFreshAirTmp.isSaveTemperatureType = true;
                if (UserControlChannged != null)
                    UserControlChannged(this, CommonFreshAirTmp);
            }
            else
            {
                sbL1.Minimum = 0;
                sbL1.Maximum = 30;
                sbH1.Minimum = 0;
                sbH1.Maximum = 30;
            }
        }

        /// <summary>
        /// For most devices, indexes 0–3 map to Auto, Manual, Timmer and Intelligence. For the
        /// three special types, the first chain handles only 0 and 1, and the block below maps
        /// index 2 to Intelligence to match the reduced list built in showFreshAir.
        /// </summary>
        private void chbListMode_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            bool bitok = false;
            if (e.NewValue == CheckState.Checked)
                bitok = true;
            if (e.Index == 0)
                CommonFreshAirTmp.bitAuto = bitok;
            else if (e.Index == 1)
                CommonFreshAirTmp.bitManual = bitok;
            else if (e.Index == 2 && !((DeviceType == 2190) || (DeviceType == 2233) || (DeviceType == 2236)))
                CommonFreshAirTmp.bitTimmer = bitok;
            else if (e.Index == 3)
                CommonFreshAirTmp.bitIntelligence = bitok;
            if ((DeviceType == 2190) || (DeviceType == 2233) || (DeviceType == 2236))
            {
                if (e.Index == 0)
                    CommonFreshAirTmp.bitAuto = bitok;
                else if (e.Index == 1)
                    CommonFreshAirTmp.bitManual = bitok;
                else if (e.Index == 2)
                    CommonFreshAirTmp.bitIntelligence = bitok;
            }
            CommonFreshAirTmp.isSaveMode = true;
        }

        /// <summary>
        /// Empty text leaves the stored byte unchanged, but the object is still marked for saving
        /// and the event is still raised. The text is normalized to 0–255 before Convert.ToByte.
        /// </summary>
        private void txtFresh1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonFreshAirTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(txtFresh1.Text, 0, 255));
            }
            CommonFreshAirTmp.isSavepropetie = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// Same as the subnet handler, but for DeviceID.
        /// </summary>
        private void txtFresh2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonFreshAirTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(txtFresh2.Text, 0, 255));
            }
            CommonFreshAirTmp.isSavepropetie = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// Same as the subnet handler, but for Channel.
        /// </summary>
        private void txtFresh3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonFreshAirTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(txtFresh3.Text, 0, 255));
            }
            CommonFreshAirTmp.isSavepropetie = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }
        /// <summary>
        /// The label always shows the raw value. The write assumes araLimit exists, which
        /// showFreshAir ensures when the limit panel is shown.
        /// </summary>
        private void sbL1_ValueChanged(object sender, EventArgs e)
        {
            lbLValue1.Text = sbL1.Value.ToString();
            if (isSetValue) return;
            CommonFreshAirTmp.araLimit[0] = Convert.ToByte(sbL1.Value);
            CommonFreshAirTmp.isSaveLimit = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// Stores the maximum in araLimit[1]. Neither handler checks that the minimum stays at or
        /// below the maximum.
        /// </summary>
        private void sbH1_ValueChanged(object sender, EventArgs e)
        {
            lbHValue1.Text = sbH1.Value.ToString();
            if (isSetValue) return;
            CommonFreshAirTmp.araLimit[1] = Convert.ToByte(sbH1.Value);
            CommonFreshAirTmp.isSaveLimit = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// Stored with an offset of 100. For example, a Value of 95 shows "-5" and stores the byte
        /// 95, and the designer range 92–108 shows as -8 to +8.
        /// </summary>
        private void sbCompensate_ValueChanged(object sender, EventArgs e)
        {
            lbCompenValue.Text = (sbCompensate.Value - 100).ToString();
            if (isSetValue) return;
            CommonFreshAirTmp.bytCompensate = Convert.ToByte(sbCompensate.Value);
            CommonFreshAirTmp.isSaveCompensate = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// The address boxes are enabled only when the second source type is selected. The index is
        /// stored plus 1, so index 2 stores 3.
        /// </summary>
        private void cbHeatSensor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtTempSource1.Enabled = cbHeatSensor1.SelectedIndex == 1;
            txtTempSource2.Enabled = cbHeatSensor1.SelectedIndex == 1;
            txtTempSource3.Enabled = cbHeatSensor1.SelectedIndex == 1;

            if (isSetValue) return;
            CommonFreshAirTmp.arayTemperatureSource[0] = Convert.ToByte(cbHeatSensor1.SelectedIndex + 1);
            CommonFreshAirTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// Writes byte 1 (subnet) of the temperature source. As with the other address boxes, empty
        /// text keeps the previous byte.
        /// </summary>
        private void txtTempSource1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonFreshAirTmp.arayTemperatureSource[1] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource1.Text, 0, 255));
            }
            CommonFreshAirTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// Writes byte 2 (device) of the temperature source.
        /// </summary>
        private void txtTempSource2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonFreshAirTmp.arayTemperatureSource[2] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource2.Text, 0, 255));
            }
            CommonFreshAirTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// Writes byte 3 (channel) of the temperature source.
        /// </summary>
        private void txtTempSource3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonFreshAirTmp.arayTemperatureSource[3] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource3.Text, 0, 255));
            }
            CommonFreshAirTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// This and the next four display-enable handlers only set isSaveDisplayEnable; none of
        /// them raises UserControlChannged.
        /// </summary>
        private void chbCO2_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonFreshAirTmp.bitCO2 = chbCO2.Checked;
            CommonFreshAirTmp.isSaveDisplayEnable = true;
        }

        private void chbPM25_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonFreshAirTmp.bitPM25 = chbPM25.Checked;
            CommonFreshAirTmp.isSaveDisplayEnable = true;
        }

        private void chbTVOC_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonFreshAirTmp.bitTVOC = chbTVOC.Checked;
            CommonFreshAirTmp.isSaveDisplayEnable = true;
        }

        private void chbIndoor_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonFreshAirTmp.bitIndoorTemperature = chbIndoor.Checked;
            CommonFreshAirTmp.isSaveDisplayEnable = true;
        }

        private void chbOutdoor_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonFreshAirTmp.bitOutdoorTemperature = chbOutdoor.Checked;
            CommonFreshAirTmp.isSaveDisplayEnable = true;
        }

        /// <summary>
        /// Control texts are translated first. The sensor list is filled before showFreshAir, which
        /// picks an index from these three items.
        /// </summary>
        private void UserFreshAirControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);


            cbHeatSensor1.Items.Clear();
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03670", ""));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03671", ""));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03672", ""));

            // For these device types, the indoor and outdoor controls are hidden in both the
            // display-enable row and the environment-source panel. The hidden checkboxes still
            // receive their loaded values.
            if (FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType) || FourCunTouchPanleDeviceType.intPanelFreshAirWithoutOutDoorInDoorTemperature.Contains(DeviceType))
            {
                chbIndoor.Visible = false;
                chbOutdoor.Visible = false;
                label13.Visible = false;
                label14.Visible = false;
                cbIndoor.Visible = false;
                cbOutdoor.Visible = false;
            }
            showFreshAir();
        }

        /// <summary>
        /// Each edit replaces aryRemark with a fresh array of 20 zero bytes. For device types
        /// outside intFourCunTouchPanleDeviceType, it stays all zeros.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {

            if (isSetValue) return;
            CommonFreshAirTmp.aryRemark = new byte[20];
            txtRemark.Text = CommonFunction.GetRightString(txtRemark.Text, 1, null, 13);
            txtRemark.SelectionStart = txtRemark.Text.Length;
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                // The UTF-8 bytes are cut to 20. For example, text that encodes to 25 bytes keeps
                // only its first 20, even if that splits a character.
                Byte[] byttmp = Encoding.UTF8.GetBytes(txtRemark.Text);
                if (byttmp.Length > 20)
                    Array.Copy(byttmp, 0, CommonFreshAirTmp.aryRemark, 0, 20);
                else
                    Array.Copy(byttmp, 0, CommonFreshAirTmp.aryRemark, 0, byttmp.Length);
            }
            CommonFreshAirTmp.isSaveRemark = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonFreshAirTmp);
        }

        /// <summary>
        /// The panel's Tag chooses the target: "1" fills the fresh air boxes and "2" fills the
        /// temperature source boxes. Only the first selected row is used. Setting the text fires
        /// those boxes' TextChanged handlers, which store the values and raise the event.
        /// </summary>
        private void pnlFreshAir_DragDrop(object sender, DragEventArgs e)
        {
            int flag = Convert.ToInt32((sender as Panel).Tag);
            // The data may be a plain DataGridView or a RowMergeView; the second is read through
            // an "as" cast.
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                DataGridView gv = (DataGridView)e.Data.GetData(typeof(DataGridView));
                if (gv == null) gv = e.Data.GetData(typeof(RowMergeView)) as DataGridView;
                if (gv != null)
                {
                    for (int i = 0; i < gv.RowCount; i++)
                    {
                        if (gv.Rows[i].Selected)
                        {
                            byte byteSubnetID = Convert.ToByte(gv.Rows[i].Cells["SubnetID"].Value.ToString());
                            byte byteDeviceID = Convert.ToByte(gv.Rows[i].Cells["DeviceID"].Value.ToString());
                            // The channel is normalized to 1–255 when it is written to the box,
                            // unlike the 0–255 range used when typing.
                            int intChannelID = Convert.ToByte(gv.Rows[i].Cells["ChannelID"].Value.ToString());
                            int interDeviceType = Convert.ToInt32(gv.Rows[i].Cells["DeviceType"].Value.ToString());
                            if (flag == 1)
                            {
                                txtFresh1.Text = byteSubnetID.ToString();
                                txtFresh2.Text = byteDeviceID.ToString();
                                txtFresh3.Text = HDLPF.IsNumStringMode(intChannelID.ToString(), 1, 255);
                            }
                            else if (flag == 2)
                            {
                                txtTempSource1.Text = byteSubnetID.ToString();
                                txtTempSource2.Text = byteDeviceID.ToString();
                                txtTempSource3.Text = HDLPF.IsNumStringMode(intChannelID.ToString(), 1, 255);
                            }
                            break;
                        }
                    }
                }
            }
            (sender as Panel).BackColor = this.BackColor;
        }

        /// <summary>
        /// Accepts only grid data, as a copy, and highlights the panel in orange. The DragDrop and
        /// DragLeave handlers restore the panel's color.
        /// </summary>
        private void pnlFreshAir_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                e.Effect = DragDropEffects.Copy;
                (sender as Panel).BackColor = Color.Orange;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pnlFreshAir_DragLeave(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = this.BackColor;
        }
        #endregion

        /// <summary>
        /// Any exception thrown while storing the value or raising the event is swallowed.
        /// </summary>
        private void chkbTimedQuery_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue) return;
                CommonFreshAirTmp.isEnableQueryStatus = chkbTimedQuery.Checked;
                CommonFreshAirTmp.isSaveEnableQueryStatus = true;
                if (UserControlChannged != null)
                    UserControlChannged(this, CommonFreshAirTmp);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared by the five source combos. Each combo's Tag ("0" to "4") is the index into
        /// arayEnvironmentalParametersSource, and the stored value is the selected index, 0 or 1.
        /// No event is raised.
        /// </summary>
        private void cbCO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            ComboBox tete = (ComboBox)sender;
            CommonFreshAirTmp.arayEnvironmentalParametersSource[Convert.ToInt16(tete.Tag)] = Convert.ToByte(tete.SelectedIndex);
            CommonFreshAirTmp.isSaveEnvironmentalParametersSource  = true;

        }

        /// <summary>
        /// Shared by the three parameter source boxes, whose Tags "5" to "7" index the same array.
        /// Empty text keeps the previous byte.
        /// </summary>
        private void tbParameterSourceSub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            TextBox tete = (TextBox)sender;
            if (tete.TextLength > 0)
            {
                CommonFreshAirTmp.arayEnvironmentalParametersSource[Convert.ToInt16(tete.Tag)] = Convert.ToByte(HDLPF.IsNumStringMode(tete.Text, 0, 255));
            }
            CommonFreshAirTmp.isSaveEnvironmentalParametersSource = true;
        }
    }
}
