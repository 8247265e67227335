/*
 * Edits the settings of one floor heating channel held in a CommonHeat object given to the
 * constructor. On Load the lists are filled, then showHeat shows each group according to its
 * isShow flag and copies stored values into the controls while isSetValue mutes the handlers.
 * Stored values outside a control's range are reset while loading and flagged for saving.
 * Afterwards each handler writes its control's value back into the same object and sets that
 * group's isSave flag, and some also raise UserControlChannged. The outer bands resize the control
 * as their visibility changes, and two panels take address values from a dropped grid row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using ValdaRix;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
   /// <summary>
   /// Settings panel for one floor heating channel. Each group is shown only when its isShow flag
   /// on CommonHeat is set. Each edit writes the matching field and its own isSave flag, so the
   /// host can save only the groups that changed.
   /// </summary>
   public class UserFloorHeatingControl : UserControl
    {
        /// <summary>
        /// With this constructor CommonHeatTmp stays null, so showHeat stops at its first access
        /// and the control keeps its designer values.
        /// </summary>
        public UserFloorHeatingControl()
        {
            InitializeComponent();
        }
        //设备类型
        private int DeviceType = 0;
        /// <summary>
        /// All edits are written into this object. UserControlChannged passes it back after an edit
        /// has been stored and its save flag set, and never while showHeat is loading.
        /// </summary>
        private CommonHeat CommonHeatTmp;
        /// <summary>
        /// DeviceType selects the device-specific mode list, remark handling, relay columns and
        /// limit bounds used below.
        /// </summary>
        public UserFloorHeatingControl(int devicetype, CommonHeat temp)
        {
            // Called first so that the controls exist. The two fields set next are not read here;
            // Load and the handlers read them later.
            InitializeComponent();
            this.DeviceType = devicetype;
            // Every handler writes into this field, and UserControlChannged passes it as its
            // second argument.
            this.CommonHeatTmp = temp;
        }
        /// <summary>
        /// 值改变事件签名
        /// </summary>
        public delegate void FHvalueChanged(object sender, CommonHeat e);

        /// <summary>
        /// 值改变事件
        /// </summary>
        public event FHvalueChanged UserControlChannged;
        /// <summary>
        /// While true, every handler below still updates its own display (labels, enabled state,
        /// bar bounds) but skips writing to CommonHeatTmp, setting save flags and raising
        /// UserControlChannged. showHeat sets it so that filling the controls is not taken for user
        /// edits.
        /// </summary>
        private bool isSetValue = false;
        /// <summary>
        /// The lists are filled before showHeat because showHeat selects stored indexes into them.
        /// An index beyond a list's count would throw and end loading.
        /// </summary>
        private void UserFloorHeatingControl_Load(object sender, EventArgs e)
        {
            // Runs before the lists are rebuilt and before showHeat, so whatever it applies to the
            // designer controls comes first.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // These keyboard handlers from HDLPF are attached to the five address boxes here
            // rather than in the designer.
            txtFHSub.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtFHDev.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTempSource1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTempSource2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTempSource3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            // Each of the five boxes gets one KeyPress and one KeyUp handler here. The designer
            // wires only their TextChanged and Leave handlers, so also adding these in the
            // designer would attach them twice.
            txtFHSub.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtFHDev.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTempSource1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTempSource2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTempSource3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            // cbCurrentMode is built here, before showHeat selects arayModeTemperature[0] - 1 in
            // it, so indexes 0 to 4 must exist by then.
            cbCurrentMode.Items.Clear();
            // The five mode names come from keys 00070 to 00074. The same keys label chbModeList,
            // so entry i means the same mode in both lists.
            for (int i = 0; i <= 4; i++)
            {
                cbCurrentMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString(), ""));
            }
            for (int i = 0; i <= 100; i++)
            {
                cbMinPWM.Items.Add(i.ToString() + "%");
                cbMaxPWM.Items.Add(i.ToString() + "%");
            }
            // Three source types from keys 03670 to 03672. The second entry, index 1, is the one
            // cbHeatSensor1_SelectedIndexChanged treats as enabling the address boxes. showHeat
            // stores the types 1 to 3 against these indexes.
            cbHeatSensor1.Items.Clear();
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03670", ""));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03671", ""));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03672", ""));

            // Two floor heating types, so a stored bytFHMode of 1 or 2 selects an entry in
            // showHeat. A value of 3 or more gives an index past the end of the list and ends
            // loading there.
            cbMode.Items.Clear();
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99886", ""));
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99887", ""));

          

            // Two control types. Index 0 is the one that keeps the relay, source and
            // mode-temperature groups enabled in cbControlType_SelectedIndexChanged.
            cbControlType.Items.Clear();
            cbControlType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03680", ""));
            cbControlType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03681", ""));

            // Five speeds from keys 00150 to 00154, so a stored bytSpeed of 0 to 4 can be shown.
            cbHeatSpeed.Items.Clear();
            for (int i = 0; i <= 4; i++)
            {
                cbHeatSpeed.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0015" + i.ToString(), ""));
            }
            // Called last because it selects stored indexes in every list filled above.
            showHeat();
        }
        /// <summary>
        /// Fills the controls in a fixed order: group visibility first, then each visible group's
        /// values, then a final refresh of the limit bounds and enabled state. Many steps test a
        /// panel's Visible that was set at the start, so a group whose flag is off is neither
        /// filled nor range-checked.
        /// </summary>
        private void showHeat()
        {
            // Any exception here ends loading at that point. An example is a stored value outside
            // a combo box's item range. The groups after it keep their designer values, and the
            // message goes only to the debug output.
            try
            {
                // Set before any control is touched, because each assignment below fires that
                // control's change handler. Without it every loaded value would be written back,
                // marked for saving and sent to the host.
                isSetValue = true;
                // pnlEnable and pnlFH share one flag, so the enable box and the module address are
                // shown or hidden together.
                pnlEnable.Visible = CommonHeatTmp.isShowPropetie;
                pnlFH.Visible = CommonHeatTmp.isShowPropetie;
                pnlRemark.Visible = CommonHeatTmp.ShowRemark;
                pnlShowTemperature.Visible = CommonHeatTmp.isShowTemperature;
                pnlFHType.Visible = CommonHeatTmp.isShowFHMode;
                pnlTemperatureType.Visible = CommonHeatTmp.isShowTemperatureType;
                pnlControlType.Visible = CommonHeatTmp.isShowControlType;
                chbModeList.Visible = CommonHeatTmp.isShowMode;
                this.PnlModeTempearature.Visible = CommonHeatTmp.isShowModeTemperature;
                // The mode box stays if either the mode list or the mode temperatures are shown.
                pnlMode.Visible = chbModeList.Visible || PnlModeTempearature.Visible;
                // pnlRange.Visible is tested again later here and in sbL1_ValueChanged and
                // sbH1_ValueChanged. It decides whether the mode-temperature bars follow the
                // limits or use a fixed 5 to 35.
                pnlRange.Visible = CommonHeatTmp.isShowLimit;
                pnlTempCompen.Visible = CommonHeatTmp.isShowCompensate;
                //PWM
                pnlPMW.Visible = CommonHeatTmp.isShowbytPMW;
                //速度
                pnlSpeed.Visible = CommonHeatTmp.isShowbytSpeed;
                pnlCycle.Visible = CommonHeatTmp.isShowbytCycle;
                pnlTime.Visible = CommonHeatTmp.isShowArayTime;
                // The control type can also disable these two groups. Visibility set here and that
                // enabled state are independent of each other.
                pnlTemperatureSource.Visible = CommonHeatTmp.isShowTemperatureSource;
                pnlChannel.Visible = CommonHeatTmp.isShowRelayChannel;
                // An outer band hides only when both of its groups are hidden, which in turn
                // shrinks the control through P1_VisibleChanged.
                P1.Visible = pnlEnable.Visible || pnlRemark.Visible;
                // Each of P2 and P3 pairs two 35-pixel groups, so either group being visible keeps
                // the band's full height.
                P2.Visible = pnlFHType.Visible || pnlTemperatureType.Visible;
                P3.Visible = pnlControlType.Visible || pnlShowTemperature.Visible;
                P6.Visible = pnlMode.Visible || pnlFH.Visible;
                P4.Visible = pnlRange.Visible || pnlTempCompen.Visible;
                pnlWorkSetting.Visible = pnlPMW.Visible || pnlSpeed.Visible || pnlCycle.Visible || pnlTime.Visible;
                // P5 holds both P4 and pnlWorkSetting, so it is set after both of them.
                P5.Visible = P4.Visible || pnlWorkSetting.Visible;
                P7.Visible = pnlTemperatureSource.Visible || pnlChannel.Visible;
                if (pnlRemark.Visible)
                {
                    // The remark is only read for device types in this list. A remark of all 255
                    // bytes counts as never set and leaves the box empty.
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                        if (!CommonFunction.isArrayAll255(CommonHeatTmp.aryRemark))
                            txtRemark.Text = Encoding.UTF8.GetString(CommonHeatTmp.aryRemark);
                }
                if (pnlEnable.Visible)
                {
                    // Only Enable == 1 counts as on; any other stored value shows unchecked. The
                    // next toggle stores 0 or 1.
                    chbEnable.Checked = CommonHeatTmp.myTargetChannelPropetie.Enable == 1 ? true : false;
                    // The IDs are written as decimal text. Their TextChanged handlers run but are
                    // muted, so nothing is parsed back.
                    txtFHSub.Text = CommonHeatTmp.myTargetChannelPropetie.SubnetID.ToString();
                    txtFHDev.Text = CommonHeatTmp.myTargetChannelPropetie.DeviceID.ToString();
                    NumFH.Text = CommonHeatTmp.myTargetChannelPropetie.Channel.ToString();
                }
                if (pnlFHType.Visible)
                {
                    // bytFHMode is 1-based: 1 selects the first entry and 2 the second. A 0 gives
                    // index -1, which clears the selection.
                    cbMode.SelectedIndex = CommonHeatTmp.bytFHMode - 1;
                }
                if (pnlTemperatureType.Visible)
                {
                    // The stored byte is the index into the designer's C and F entries: 0 selects
                    // C and 1 selects F. A value of 2 or more throws and ends loading.
                    cbTempType.SelectedIndex = CommonHeatTmp.bytTemperatureType;
                }
                if (pnlControlType.Visible)
                {
                    // bytControlType is the list index, 0 or 1. Selecting it also runs
                    // cbControlType_SelectedIndexChanged, whose enable step is not muted.
                    cbControlType.SelectedIndex = CommonHeatTmp.bytControlType;
                }
                if (pnlShowTemperature.Visible)
                {
                    // Only 1 shows as checked. A later toggle stores 1 or 0.
                    chbShowTemperature.Checked = CommonHeatTmp.bytShowTemperature == 1;
                }
                if (chbModeList.Visible)
                {
                    // The designer already lists five modes, so the list is cleared first and the
                    // stored count decides how many appear.
                    chbModeList.Items.Clear();
                    // The last element of arayMode gives how many modes to list. Indexes 0 to 4
                    // map to bitNormal, bitDay, bitNight, bitAway and bitAuto, the same mapping
                    // chbModeList_ItemCheck uses.
                    for (int i = 0; i < CommonHeatTmp.arayMode[CommonHeatTmp.arayMode.Length - 1]; i++)
                    {

                        chbModeList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString(), ""));
                    }
                    // SetItemChecked raises ItemCheck, which isSetValue mutes, so loading does not
                    // rewrite the five bits.
                    for (int i = 0; i < chbModeList.Items.Count; i++)
                    {
                        if (i == 0)
                            chbModeList.SetItemChecked(i, CommonHeatTmp.bitNormal);
                        else if (i == 1)
                            chbModeList.SetItemChecked(i, CommonHeatTmp.bitDay);
                        else if (i == 2)
                            chbModeList.SetItemChecked(i, CommonHeatTmp.bitNight);
                        else if (i == 3)
                            chbModeList.SetItemChecked(i, CommonHeatTmp.bitAway);
                        else if (i == 4)
                            chbModeList.SetItemChecked(i, CommonHeatTmp.bitAuto);
                    }
                    // These three device types list only the first three modes, whatever count
                    // arayMode gives.
                    if (DeviceType == 2190|| DeviceType == 2233|| DeviceType == 2236)
                    {
                        // The list built above is discarded. For these types, bitAway and bitAuto
                        // are not shown and cannot be changed here.
                        chbModeList.Items.Clear();
                        for (int i = 0; i < 3; i++)
                        {

                            chbModeList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString(), ""));
                        }
                        for (int i = 0; i < chbModeList.Items.Count; i++)
                        {
                            if (i == 0)
                                chbModeList.SetItemChecked(i, CommonHeatTmp.bitNormal);
                            else if (i == 1)
                                chbModeList.SetItemChecked(i, CommonHeatTmp.bitDay);
                            else if (i == 2)
                                chbModeList.SetItemChecked(i, CommonHeatTmp.bitNight);
                        }
                    }
                }
                if (pnlRange.Visible)
                {

                    // A missing or short limit array is rebuilt from the bars' current bounds and
                    // flagged for saving. Index 0 is the low limit and index 1 the high limit.
                    if (CommonHeatTmp.araLimit == null || CommonHeatTmp.araLimit.Length < 2)
                    {
                        // Every bar bound set in this file lies within 5 to 95, so the byte casts
                        // keep the value unchanged.
                        CommonHeatTmp.araLimit = new byte[] { (Byte)sbL1.Minimum,  (Byte)sbH1.Maximum };
                        CommonHeatTmp.isSaveLimit = true;

                    }
                    // sbL1 and sbH1 get their bounds from cbTempType_SelectedIndexChanged, which
                    // selecting the temperature type above triggers. A stored limit outside those
                    // bounds is replaced by the nearest end and flagged, so the corrected value is
                    // saved.
                    if (sbL1.Minimum <= CommonHeatTmp.araLimit[0] && CommonHeatTmp.araLimit[0] <= sbL1.Maximum)
                    {
                        sbL1.Value = CommonHeatTmp.araLimit[0];
                    }
                    else
                    {
                        // For example, with type C the bars run 5 to 35. A stored low limit of 18
                        // is shown as it is, while 40 lands here and becomes 5.
                        sbL1.Value = sbL1.Minimum;
                        CommonHeatTmp.araLimit[0] = (Byte)sbL1.Minimum;
                        CommonHeatTmp.isSaveLimit = true;

                    }
                    if (sbH1.Minimum <= CommonHeatTmp.araLimit[1] && CommonHeatTmp.araLimit[1] <= sbH1.Maximum)
                    {
                        sbH1.Value = CommonHeatTmp.araLimit[1];
                    }
                    else
                    {
                        // The high limit falls back to the top of the range instead, so with type
                        // F a stored 120 becomes 95.
                        sbH1.Value = sbH1.Maximum;
                        CommonHeatTmp.araLimit[1] = (Byte)sbH1.Maximum;
                        CommonHeatTmp.isSaveLimit = true;

                    }
                    // Pushes the loaded limits onto the four mode-temperature bars and refreshes
                    // the limit labels. isSetValue is still true, so nothing is written back.
                    sbH1_ValueChanged(null, null);
                    sbL1_ValueChanged(null, null);

                }
                // Runs after the limit group, because the mode bars take their bounds from the
                // limits just loaded.
                if (this.PnlModeTempearature.Visible)
                {
                    // The bounds are set before any Value below, so each stored temperature is
                    // checked against the limits in force.
                    for (int j = 1; j <= 4; j++)
                    {
                        // The bars are found by the names sbHeatTemp1 to sbHeatTemp4. Renaming one
                        // makes this lookup fail with an index error.
                        HScrollBar heatTemp = this.Controls.Find("sbHeatTemp" + j.ToString(), true)[0] as HScrollBar;

                        // When the limit group is shown, mode temperatures can only range between
                        // the low and high limits. Otherwise a fixed 5 to 35 applies.
                        if (pnlRange.Visible)
                        {
                            heatTemp.Minimum = sbL1.Value;
                            heatTemp.Maximum = sbH1.Value;

                        }
                        else
                        {
                            // Without the limit group, all four bars get the same fixed range
                            // whatever the temperature type.
                            heatTemp.Minimum = 5;
                            heatTemp.Maximum = 35;
                        }
                    }
                    // Index 0 holds the current mode, stored 1-based: 1 to 5 maps to list items 0
                    // to 4. Indexes 1 to 4 hold the temperatures shown by sbHeatTemp1 to
                    // sbHeatTemp4.
                    if (1 <= CommonHeatTmp.arayModeTemperature[0] && CommonHeatTmp.arayModeTemperature[0] <= 5)
                    {
                        // For example, a stored 3 selects index 2, the third mode name.
                        cbCurrentMode.SelectedIndex = CommonHeatTmp.arayModeTemperature[0] - 1;
                    }
                    else
                    {
                        // Any value outside 1 to 5, including 0, falls back to the first mode and
                        // is stored as 1.
                        cbCurrentMode.SelectedIndex = 0;
                        CommonHeatTmp.arayModeTemperature[0] = 1;
                        CommonHeatTmp.isSaveModeTemprature = true;
                    }
                    // An out-of-range stored temperature is replaced by the bar's minimum and
                    // flagged for saving.
                    if (sbHeatTemp1.Minimum <= CommonHeatTmp.arayModeTemperature[1] && CommonHeatTmp.arayModeTemperature[1] <= sbHeatTemp1.Maximum)
                        sbHeatTemp1.Value = CommonHeatTmp.arayModeTemperature[1];
                    else
                    {
                        // For example, with limits 18 and 26, a stored Normal temperature of 30
                        // becomes 18, the minimum, and not 26.
                        sbHeatTemp1.Value = sbHeatTemp1.Minimum;
                        CommonHeatTmp.arayModeTemperature[1] = (Byte)sbHeatTemp1.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;

                    }
                    if (sbHeatTemp2.Minimum <= CommonHeatTmp.arayModeTemperature[2] && CommonHeatTmp.arayModeTemperature[2] <= sbHeatTemp2.Maximum)
                        sbHeatTemp2.Value = CommonHeatTmp.arayModeTemperature[2];
                    else
                    {
                        sbHeatTemp2.Value = sbHeatTemp2.Minimum;
                        CommonHeatTmp.arayModeTemperature[2] = (Byte)sbHeatTemp2.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;

                    }
                    if (sbHeatTemp3.Minimum <= CommonHeatTmp.arayModeTemperature[3] && CommonHeatTmp.arayModeTemperature[3] <= sbHeatTemp3.Maximum)
                        sbHeatTemp3.Value = CommonHeatTmp.arayModeTemperature[3];
                    else
                    {
                        sbHeatTemp3.Value = sbHeatTemp3.Minimum;
                        CommonHeatTmp.arayModeTemperature[3] = (Byte)sbHeatTemp3.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;

                    }
                    if (sbHeatTemp4.Minimum <= CommonHeatTmp.arayModeTemperature[4] && CommonHeatTmp.arayModeTemperature[4] <= sbHeatTemp4.Maximum)
                        sbHeatTemp4.Value = CommonHeatTmp.arayModeTemperature[4];
                    else
                    {
                        sbHeatTemp4.Value = sbHeatTemp4.Minimum;
                        CommonHeatTmp.arayModeTemperature[4] = (Byte)sbHeatTemp4.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;

                    }
                    // Called directly because assigning a Value equal to the current one raises no
                    // event, and the °C labels still need their text.
                    sbHeatTemp1_ValueChanged(null, null);
                    sbHeatTemp2_ValueChanged(null, null);
                    sbHeatTemp3_ValueChanged(null, null);
                    sbHeatTemp4_ValueChanged(null, null);

                }
                //温度補償
                if (pnlTempCompen.Visible)
                {
                    // The stored compensation is offset by 100; see sbCompensate_ValueChanged.
                    sbCompensate.Value = CommonHeatTmp.bytCompensate;
                }
                //PWM
                if (pnlPMW.Visible)
                {
                    // The PWM lists hold 0% to 100% in order, so the stored byte is both the index
                    // and the percentage: 35 selects "35%".
                    cbMinPWM.SelectedIndex = CommonHeatTmp.bytPMW1;
                    // Only the list itself checks these indexes. A stored value above 100 has no
                    // entry, so it throws and ends loading before the later groups are filled.
                    cbMaxPWM.SelectedIndex = CommonHeatTmp.bytPMW2;
                }
                //速度
                if (pnlSpeed.Visible)
                {
                    // bytSpeed is the 0-based index into the five speed entries added in Load.
                    cbHeatSpeed.SelectedIndex = CommonHeatTmp.bytSpeed;
                }
                if (pnlCycle.Visible)
                {
                    // bytCycle is the 1-based position in the cycle list, not a number of minutes.
                    // For example, 4 selects "5(M)" and 7 selects "15(M)".
                    cbCycle.SelectedIndex = CommonHeatTmp.bytCycle - 1;
                }
                //時間
                if (pnlTime.Visible)
                {
                    // arayTime holds the day-start hour and minute, then the night-start hour and
                    // minute. A stored hour above 23 or minute above 59 becomes 0 and is flagged.
                    // The matching box is not set in that case.
                    if (CommonHeatTmp.arayTime[0] <= 23)
                        numStart1.Value = Convert.ToDecimal(CommonHeatTmp.arayTime[0]);
                    else
                    {
                        // The limits 23 and 59 match the time boxes' designer Maximum. Giving a
                        // NumericUpDown a Value above its Maximum throws, which would end loading.
                        CommonHeatTmp.arayTime[0] = 0;
                        CommonHeatTmp.isSaveArayTime = true;

                    }
                    if (CommonHeatTmp.arayTime[1] <= 59)
                        numStart2.Value = Convert.ToDecimal(CommonHeatTmp.arayTime[1]);
                    else
                    {
                        CommonHeatTmp.arayTime[1] = 0;
                        CommonHeatTmp.isSaveArayTime = true;

                    }
                    if (CommonHeatTmp.arayTime[2] <= 23)
                        numEnd1.Value = Convert.ToDecimal(CommonHeatTmp.arayTime[2]);
                    else
                    {
                        CommonHeatTmp.arayTime[2] = 0;
                        CommonHeatTmp.isSaveArayTime = true;

                    }

                    if (CommonHeatTmp.arayTime[3] <= 59)
                        numEnd2.Value = Convert.ToDecimal(CommonHeatTmp.arayTime[3]);
                    else
                    {
                        CommonHeatTmp.arayTime[3] = 0;
                        CommonHeatTmp.isSaveArayTime = true;
                    }
                }
                if (pnlTemperatureSource.Visible)
                {
                    // The source array needs five bytes; a missing or short one becomes five zeros
                    // and is flagged. Index 0 is the 1-based source type. Indexes 1 to 3 are the
                    // subnet ID, device ID and channel typed into txtTempSource1 to
                    // txtTempSource3.
                    if (CommonHeatTmp.arayTemperatureSource == null || CommonHeatTmp.arayTemperatureSource.Length < 5)
                    {
                        // A new byte array is all zeros, so its source type of 0 fails the check
                        // below and becomes 1.
                        CommonHeatTmp.arayTemperatureSource = new byte[5];
                        CommonHeatTmp.isSaveTemperatureSource = true;
                    }
                    // The upper bound is the item count, 3, so stored types 1 to 3 map to indexes
                    // 0 to 2.
                    if (1 <= CommonHeatTmp.arayTemperatureSource[0] && CommonHeatTmp.arayTemperatureSource[0] <= cbHeatSensor1.Items.Count)
                        cbHeatSensor1.SelectedIndex = CommonHeatTmp.arayTemperatureSource[0] - 1;
                    else
                    {
                        // Selecting index 0 also disables the three address boxes through
                        // cbHeatSensor1_SelectedIndexChanged, since that step is not muted.
                        cbHeatSensor1.SelectedIndex = 0;
                        CommonHeatTmp.arayTemperatureSource[0] = 1;
                        CommonHeatTmp.isSaveTemperatureSource = true;

                    }
                    // Index 4 of the five bytes is neither shown nor written anywhere in this
                    // control.
                    txtTempSource1.Text = CommonHeatTmp.arayTemperatureSource[1].ToString();
                    txtTempSource2.Text = CommonHeatTmp.arayTemperatureSource[2].ToString();
                    txtTempSource3.Text = CommonHeatTmp.arayTemperatureSource[3].ToString();

                }
                if (pnlChannel.Visible)
                {
                    // BindingList wraps the list it is given instead of copying it, so cell edits
                    // in the grid land directly in myRelayChannelPropertie.
                    dgvRelay.Rows.Clear();
                    // The grid's columns take the property names of FHRelayChannelPropertie. The
                    // name lookups below return null if a property is renamed.
                    dgvRelay.DataSource = new BindingList<FHRelayChannelPropertie>(CommonHeatTmp.myRelayChannelPropertie);
                    // The ID column is shown but cannot be edited.
                    dgvRelay.Columns["ID"].ReadOnly = true;
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    {
                        dgvRelay.Columns["Inversion"].Visible = false;
                    }
                    // Device types in this list show the Inversion column even if the check above
                    // hid it. With exactly eight rows, the first column is relabelled: rows 0 to 3
                    // get the text of key 02881 plus 1 to 4, and rows 4 to 7 the text of key 02882
                    // plus 1 to 4.
                    if (FourCunTouchPanleDeviceType.intPanelWithFloorHeatingInversionDeviceTypeList.Contains(DeviceType))
                    {
                        dgvRelay.Columns["Inversion"].Visible = true;
                        // The eight labels below need exactly eight rows. With any other count,
                        // the first column keeps its bound values.
                        if (dgvRelay.Rows.Count == 8)
                        {
                            dgvRelay[0, 0].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02881", "") + "1";
                            dgvRelay[0, 1].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02881", "") + "2";
                            dgvRelay[0, 2].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02881", "") + "3";
                            dgvRelay[0, 3].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02881", "") + "4";
                            dgvRelay[0, 4].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02882", "") + "1";
                            dgvRelay[0, 5].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02882", "") + "2";
                            dgvRelay[0, 6].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02882", "") + "3";
                            dgvRelay[0, 7].Value = CsConst.mstrINIDefault.IniReadValue("Public", "02882", "") + "4";
                        }
                    }
                    // These lookups use the property names, which the headers would otherwise
                    // show. Here the headers get INI text instead.
                    dgvRelay.Columns["Enable"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99817", "");
                    dgvRelay.Columns["SubnetID"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "01130", "");
                    dgvRelay.Columns["DeviceID"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "01131", "");
                    dgvRelay.Columns["Channel"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99416", "");
                    dgvRelay.Columns["Inversion"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99533", "");
                }

                // pnlAutomaticallyStaticSetting starts hidden in the designer and is made visible
                // only here, so it stays hidden unless this flag is set.
                if (CommonHeatTmp.isShowTemperatueDifferent)
                {
                    pnlAutomaticallyStaticSetting.Visible = true;
                    // The bar runs 1 to 5. An out-of-range stored value leaves the bar where it is
                    // and is not flagged.
                    if (sbDifferentSetting.Minimum <= CommonHeatTmp.bytTemperatueDifferent && CommonHeatTmp.bytTemperatueDifferent <= sbDifferentSetting.Maximum)
                    {
                        sbDifferentSetting.Value = CommonHeatTmp.bytTemperatueDifferent;
                    }
                    // Refreshes the label even when the bar's Value did not change.
                    sbDifferentSetting_ValueChanged(null, null);

                }
                // Applies the limit bounds once more after loading. When the temperature type
                // group is hidden, this is where its fixed bounds are set.
                cbTempType_SelectedIndexChanged(null, null);
                // Called directly so the enabled state matches the loaded checkbox even when
                // Checked did not change during loading.
                chbEnable_CheckedChanged(null, null);
            }
            catch (System.Exception excep)
            {
                Debug.WriteLine(excep.ToString());
            }
            // Reset outside the try, so a failure part-way through loading does not leave every
            // handler muted.
            isSetValue = false;
        }




        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing while chbEnable is not visible, such as when pnlEnable is hidden.
            // Otherwise it enables or disables every group except pnlEnable itself, so the channel
            // can always be switched back on.
            if (chbEnable.Visible)
            {
                // pnlRemark is disabled on its own rather than through P1, because P1 also holds
                // pnlEnable and this checkbox.
                pnlRemark.Enabled = chbEnable.Checked;
                P2.Enabled = chbEnable.Checked;
                P3.Enabled = chbEnable.Checked;
                P6.Enabled = chbEnable.Checked;
                // P4 and pnlWorkSetting sit inside P5, so disabling P5 covers the limit,
                // compensation and work setting groups.
                P5.Enabled = chbEnable.Checked;
                P7.Enabled = chbEnable.Checked;
                // This panel is docked outside all the bands, so it has to be listed separately.
                pnlAutomaticallyStaticSetting.Enabled = chbEnable.Checked;
                // The enabled state above is applied even while loading; only the stored value and
                // the notification are skipped.
                if (isSetValue)
                {
                    return;
                }
                // For example, unchecking stores 0. isSavepropetie also covers the module address
                // boxes, so the enable state and the address are saved as one group.
                if (chbEnable.Checked)
                    CommonHeatTmp.myTargetChannelPropetie.Enable = 1;
                else
                    CommonHeatTmp.myTargetChannelPropetie.Enable = 0;
                CommonHeatTmp.isSavepropetie = true;
                if (this.UserControlChannged != null)
                {
                    this.UserControlChannged(this, CommonHeatTmp);
                }
            }
        }
        /// <summary>
        /// Shared VisibleChanged handler for P1, P2, P3, P5, P6 and P7, which sets the control's
        /// height to the sum of the visible bands. With all six shown, 35 + 35 + 35 + 160 + 168 +
        /// 204 = 637. The 35 of pnlAutomaticallyStaticSetting is not counted.
        /// </summary>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            // The height is summed from zero on each call, so the result does not depend on which
            // band changed or in what order.
            int tmp = 0;
            if (P1.Visible) tmp += P1.Height;
            if (P2.Visible) tmp += P2.Height;
            if (P3.Visible) tmp += P3.Height;
            if (P6.Visible) tmp += P6.Height;
            if (P5.Visible) tmp += P5.Height;
            if (P7.Visible) tmp += P7.Height;
            // P4 and pnlWorkSetting are not added because they sit inside P5, whose height already
            // covers them.
            this.Height = tmp;

        }
        private void cbTempType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only while the type list is shown does its selection set the bounds and get stored.
            // Otherwise the else branch fixes the bounds and stores nothing.
            if (pnlTemperatureType.Visible)
            {

                // Index 0 is "C" and index 1 is "F". 41 to 95 °F spans the same temperatures as 5
                // to 35 °C.
                if (cbTempType.SelectedIndex == 0)
                {
                    // A selection of -1, meaning no item, matches neither branch and leaves the
                    // bounds as they were.
                    sbL1.Minimum = 5;
                    sbL1.Maximum = 35;
                    sbH1.Minimum = 5;
                    sbH1.Maximum = 35;
                }
                else if (cbTempType.SelectedIndex == 1)
                {
                    sbL1.Minimum = 41;
                    sbL1.Maximum = 95;
                    sbH1.Minimum = 41;
                    sbH1.Maximum = 95;
                }
                if (isSetValue)
                {
                    return;
                }

                // Stored as the list index: 0 for C, 1 for F.
                CommonHeatTmp.bytTemperatureType = Convert.ToByte(cbTempType.SelectedIndex);
                CommonHeatTmp.isSaveTemperatureType = true;
                if (this.UserControlChannged != null)
                {
                    this.UserControlChannged(this, CommonHeatTmp);
                }
            }
            else
            {
                // With the type group hidden, the bounds are 5 to 35, narrowed to 10 to 32 for
                // device types in the list checked below.
                sbL1.Minimum = 5;
                sbL1.Maximum = 35;
                sbH1.Minimum = 5;
                sbH1.Maximum = 35;
                if (FourCunTouchPanleDeviceType.intHoneyWellPanelDeviceTypeList.Contains(DeviceType))
                {
                    // Set after the 5 to 35 defaults, so for these types the narrower 10 to 32 is
                    // what remains.
                    sbL1.Minimum = 10;
                    sbL1.Maximum = 32;
                    sbH1.Minimum = 10;
                    sbH1.Maximum = 32;
                }
            }
        }
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // The buffer is always a fresh 20 zero bytes, so a shorter text is padded with zeros.
            // For device types outside the list it stays all zeros but is still flagged.
            CommonHeatTmp.aryRemark = new byte[20];
            // Reassigning Text re-enters this handler, which stops once the shortened text equals
            // what is already there. The caret is moved to the end because replacing Text resets
            // it.
            txtRemark.Text = CommonFunction.GetRightString(txtRemark.Text, 1, null, 13);
            txtRemark.SelectionStart = txtRemark.Text.Length;
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                // UTF-8 uses two to four bytes for each non-ASCII character, so the byte count can
                // exceed the character count. For example, seven CJK characters already need 21
                // bytes.
                byte[] RemarkBytes = Encoding.UTF8.GetBytes(txtRemark.Text);
                // Copies at most 20 bytes, so a long UTF-8 encoding cannot overrun the buffer.
                if (RemarkBytes.Length <= 20)
                    Array.Copy(RemarkBytes, 0, CommonHeatTmp.aryRemark, 0, RemarkBytes.Length);
                else
                    Array.Copy(RemarkBytes, 0, CommonHeatTmp.aryRemark, 0, 20);
            }
            CommonHeatTmp.isSaveRemark = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        /// <summary>
        /// Shared Leave handler for the three module address boxes and the three temperature source
        /// boxes. It rewrites the text through HDLPF.IsNumStringMode with bounds 0 and 255 and
        /// moves the caret to the end.
        /// </summary>
        private void txtFHSub_Leave(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }
        private void chbShowTemperature_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            if (chbShowTemperature.Checked)
                CommonHeatTmp.bytShowTemperature = 1;
            else
                CommonHeatTmp.bytShowTemperature = 0;

            CommonHeatTmp.isSaveShowTemperature = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }
        /// <summary>
        /// ItemCheck fires before the item's state changes, so the new state is taken from
        /// e.NewValue.
        /// </summary>
        private void chbModeList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            bool setchecked = false;
            // Indeterminate is stored as false, the same as Unchecked.
            if (e.NewValue == CheckState.Checked)
                setchecked = true;
            // An index above 4 changes no bit but still sets the save flag and notifies the host.
            if (e.Index == 0)
                CommonHeatTmp.bitNormal = setchecked;
            else if (e.Index == 1)
                CommonHeatTmp.bitDay = setchecked;
            else if (e.Index == 2)
                CommonHeatTmp.bitNight = setchecked;
            else if (e.Index == 3)
                CommonHeatTmp.bitAway = setchecked;
            else if (e.Index == 4)
                CommonHeatTmp.bitAuto = setchecked;
            // One save flag covers all five mode bits, so changing any one of them marks the whole
            // mode list.
            CommonHeatTmp.isSaveMode = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // Stored 1-based, matching showHeat. Only the save flag is set; the host is not
            // notified.
            CommonHeatTmp.bytFHMode = (byte)(cbMode.SelectedIndex + 1);
            CommonHeatTmp.isSaveFHMode = true;
        }

        private void cbControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only control type 0 keeps the relay channel, temperature source and mode temperature
            // groups usable. This runs before the isSetValue check, so loading applies it too.
            pnlChannel.Enabled = cbControlType.SelectedIndex == 0;
            pnlTemperatureSource.Enabled = cbControlType.SelectedIndex == 0;
            PnlModeTempearature.Enabled = cbControlType.SelectedIndex == 0;
            if (isSetValue)
            {
                return;
            }
            // Stored as the index itself, matching how showHeat selects bytControlType.
            CommonHeatTmp.bytControlType = (byte)(cbControlType.SelectedIndex);
            // Only marks the group for saving; this handler does not raise UserControlChannged.
            CommonHeatTmp.isSavebytControlType = true;
        }

        /// <summary>
        /// Does nothing while the limit group is hidden. The low limit becomes the Minimum of all
        /// four mode-temperature bars. Their handlers then rerun, so labels and stored temperatures
        /// follow any Value the new bound moved.
        /// </summary>
        private void sbL1_ValueChanged(object sender, EventArgs e)
        {
            if (pnlRange.Visible)
            {
                for (int j = 1; j <= 4; j++)
                {
                    HScrollBar heatTemp = this.Controls.Find("sbHeatTemp" + j.ToString(), true)[0] as HScrollBar;
                    heatTemp.Minimum = sbL1.Value;
                }
                // Outside loading, each of these calls also stores its bar's value into
                // arayModeTemperature, when that array exists, and sets isSaveModeTemprature.
                // Moving a limit therefore marks the mode temperatures for saving as well.
                sbHeatTemp1_ValueChanged(null, null);
                sbHeatTemp2_ValueChanged(null, null);
                sbHeatTemp3_ValueChanged(null, null);
                sbHeatTemp4_ValueChanged(null, null);
                lbLValue1.Text = sbL1.Value.ToString() + "°C";
                if (isSetValue)
                {
                    return;
                }
                // araLimit must already exist here; showHeat creates it whenever this group is
                // shown.
                CommonHeatTmp.araLimit[0] = Convert.ToByte(sbL1.Value);
                // The same isSaveLimit flag covers both the low and the high limit.
                CommonHeatTmp.isSaveLimit = true;
                if (this.UserControlChannged != null)
                {
                    this.UserControlChannged(this, CommonHeatTmp);
                }
            }
        }

        /// <summary>
        /// Counterpart of sbL1_ValueChanged for the high limit, which becomes the bars' Maximum.
        /// </summary>
        private void sbH1_ValueChanged(object sender, EventArgs e)
        {
            if (pnlRange.Visible)
            {
                for (int j = 1; j <= 4; j++)
                {
                    HScrollBar heatTemp = this.Controls.Find("sbHeatTemp" + j.ToString(), true)[0] as HScrollBar;
                    heatTemp.Maximum = sbH1.Value;
                }
                sbHeatTemp1_ValueChanged(null, null);
                sbHeatTemp2_ValueChanged(null, null);
                sbHeatTemp3_ValueChanged(null, null);
                sbHeatTemp4_ValueChanged(null, null);
                lbHValue1.Text = sbH1.Value.ToString() + "°C";
                if (isSetValue)
                {
                    return;
                }

                // Index 1 is the high limit, the same slot that showHeat checks against sbH1.
                CommonHeatTmp.araLimit[1] = Convert.ToByte(sbH1.Value);
                CommonHeatTmp.isSaveLimit = true;
                if (this.UserControlChannged != null)
                {
                    this.UserControlChannged(this, CommonHeatTmp);
                }
            }
        }
        private void cbHeatSensor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address boxes are usable only when the second source type is selected. This runs
            // before the isSetValue check, so loading applies it too.
            txtTempSource1.Enabled = cbHeatSensor1.SelectedIndex == 1;
            txtTempSource2.Enabled = cbHeatSensor1.SelectedIndex == 1;
            txtTempSource3.Enabled = cbHeatSensor1.SelectedIndex == 1;
            if (isSetValue)
            {
                return;
            }
            // Stored 1-based to match the range check in showHeat.
            CommonHeatTmp.arayTemperatureSource[0] = Convert.ToByte(cbHeatSensor1.SelectedIndex + 1);
            // The source type and the three address bytes share isSaveTemperatureSource, so
            // changing any of them marks the whole source group.
            CommonHeatTmp.isSaveTemperatureSource = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        private void txtTempSource1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // An empty box leaves the stored byte unchanged but still marks the group and notifies
            // the host.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.arayTemperatureSource[1] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource1.Text, 0, 255));


            }
            CommonHeatTmp.isSaveTemperatureSource = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        /// <summary>
        /// Same as txtTempSource1_TextChanged, but for index 2. txtTempSource3_TextChanged handles
        /// index 3.
        /// </summary>
        private void txtTempSource2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.arayTemperatureSource[2] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource2.Text, 0, 255));


            }
            CommonHeatTmp.isSaveTemperatureSource = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        private void txtTempSource3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.arayTemperatureSource[3] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource3.Text, 0, 255));

            }

            CommonHeatTmp.isSaveTemperatureSource = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }
        private void cbHeatSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // Stored as the 0-based index, unlike cbMode and cbCycle, which add 1. Only the save
            // flag is set; the host is not notified.
            CommonHeatTmp.bytSpeed = (byte)(cbHeatSpeed.SelectedIndex);
            CommonHeatTmp.isSavebytSpeed = true;
        }

        private void cbCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // Stores the 1-based list position; for example, "10(M)" at index 5 is stored as 6.
            CommonHeatTmp.bytCycle = (byte)(cbCycle.SelectedIndex + 1);
            CommonHeatTmp.isSavebytCycle = true;
        }
        private void cbMinPWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            CommonHeatTmp.bytPMW1 = (byte)(cbMinPWM.SelectedIndex);
            // Min and max share isSavebytPMW, so changing either one marks both for saving.
            CommonHeatTmp.isSavebytPMW = true;
        }

        private void cbMaxPWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            CommonHeatTmp.bytPMW2 = (byte)(cbMaxPWM.SelectedIndex);
            CommonHeatTmp.isSavebytPMW = true;
        }

        /// <summary>
        /// Shared by all four time boxes, so any change rewrites all four bytes of arayTime from
        /// the boxes.
        /// </summary>
        private void numStart1_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // The boxes' Maximum of 23 or 59 and default Minimum of 0 keep each value within a
            // byte, so Convert.ToByte does not overflow.
            CommonHeatTmp.arayTime[0] = Convert.ToByte(numStart1.Value);
            CommonHeatTmp.arayTime[1] = Convert.ToByte(numStart2.Value);
            CommonHeatTmp.arayTime[2] = Convert.ToByte(numEnd1.Value);
            CommonHeatTmp.arayTime[3] = Convert.ToByte(numEnd2.Value);
            // No host event is raised; only the time group is marked.
            CommonHeatTmp.isSaveArayTime = true;
        }

        private void sbCompensate_ValueChanged(object sender, EventArgs e)
        {
            // The bar runs 92 to 108 and is shown with 100 subtracted. A stored 97 reads -3°C and
            // 108 reads 8°C.
            lbCompenValue.Text = (sbCompensate.Value - 100).ToString() + "°C";
            if (isSetValue)
            {
                return;
            }
            CommonHeatTmp.bytCompensate = Convert.ToByte(sbCompensate.Value);
            CommonHeatTmp.isSaveCompensate = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        /// <summary>
        /// Handling this event keeps the grid from showing its default error dialog for a bad cell
        /// value.
        /// </summary>
        private void dgvRelay_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
        }

        private void NumFH_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // As with the temperature source boxes, empty text keeps the stored byte.
            if ((sender as TextBox).TextLength > 0)
            {
                // Subnet, device and channel all go into myTargetChannelPropetie under the one
                // isSavepropetie flag, which the enable box shares.
                CommonHeatTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(NumFH.Text, 0, 255));


            }
            CommonHeatTmp.isSavepropetie = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        private void txtFHDev_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(txtFHDev.Text, 0, 255));


            }
            CommonHeatTmp.isSavepropetie = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        private void txtFHSub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(txtFHSub.Text, 0, 255));


            }
            CommonHeatTmp.isSavepropetie = true;
            if (this.UserControlChannged != null)
            {
                this.UserControlChannged(this, CommonHeatTmp);
            }
        }

        private void dgvRelay_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // Header cells report index -1, and a cleared cell has no value; neither counts as a
            // change.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (dgvRelay[e.ColumnIndex, e.RowIndex].Value==null)
            {
                return;
            }
            // The grid writes the cell through its binding, so only the save flag is set here.
            CommonHeatTmp.isSaveRelayChannel = true;
        }

        private void pnlFH_DragDrop(object sender, DragEventArgs e)
        {
            // Tag "1" (pnlFH) fills the floor heating module address. Tag "2"
            // (pnlTemperatureSource) fills the temperature source address.
            int tag = Convert.ToInt32((sender as Panel).Tag);
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                DataGridView dataGridView = (DataGridView)e.Data.GetData(typeof(DataGridView));
                // If neither payload converts to a DataGridView, the drop changes nothing except
                // the panel color.
                if (dataGridView == null) dataGridView = e.Data.GetData(typeof(RowMergeView)) as DataGridView;
                if (dataGridView != null)
                {
                    // Only the first selected row is used. Setting the text boxes runs their
                    // TextChanged handlers, which store the values and notify the host.
                    for (int i = 0; i < dataGridView.RowCount; i++)
                    {
                        if (dataGridView.Rows[i].Selected)
                        {
                            // The dragged grid must have cells named SubnetID, DeviceID, ChannelID
                            // and DeviceType that hold values. A missing column, an empty cell, or
                            // a subnet, device or channel above 255 throws here.
                            byte SubnetID = Convert.ToByte(dataGridView.Rows[i].Cells["SubnetID"].Value.ToString());
                            byte DeviceID = Convert.ToByte(dataGridView.Rows[i].Cells["DeviceID"].Value.ToString());
                            int ChannelID = Convert.ToByte(dataGridView.Rows[i].Cells["ChannelID"].Value.ToString());
                            // This local hides the DeviceType field for the rest of the loop body.
                            int DeviceType = Convert.ToInt32(dataGridView.Rows[i].Cells["DeviceType"].Value.ToString());

                            // Any Tag other than 1 or 2 reads the row but fills nothing.
                            if (tag == 1)
                            {
                                txtFHSub.Text = SubnetID.ToString(); ;
                                txtFHDev.Text = DeviceID.ToString();
                                // The dropped channel goes through IsNumStringMode with bounds 1
                                // and 255, while typed channels use 0 and 255.
                                NumFH.Text = HDLPF.IsNumStringMode(ChannelID.ToString(), 1, 255);
                            }
                            else if (tag == 2)
                            {
                                txtTempSource1.Text = SubnetID.ToString();
                                txtTempSource2.Text = DeviceID.ToString();
                                txtTempSource3.Text = HDLPF.IsNumStringMode(ChannelID.ToString(), 1, 255);
                            }
                            break;
                        }
                    }
                }
            }
            (sender as Panel).BackColor = BackColor;
        }

        private void pnlFH_DragEnter(object sender, DragEventArgs e)
        {
            // Highlights the panel in orange while an accepted drag is over it. DragDrop and
            // DragLeave restore the control's background.
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                e.Effect = DragDropEffects.Copy;
                (sender as Panel).BackColor = Color.Orange;
            }
            else
            {
                // With no effect set, the drop is refused and DragDrop is not raised for this
                // payload.
                e.Effect = DragDropEffects.None;
            }
        }

        private void pnlFH_DragLeave(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = BackColor;
        }


        private void sbHeatTemp1_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue1.Text = sbHeatTemp1.Value.ToString() + "°C";
            if (isSetValue)
            {
                return;
            }
            // The label is refreshed even when no mode temperature array was loaded; only the
            // store is skipped.
            if (CommonHeatTmp.arayModeTemperature != null)
            {

                // Bar 1 writes index 1, bar 2 writes index 2, and so on; index 0 belongs to
                // cbCurrentMode. Like the other three bars, this one sets only the save flag and
                // raises no host event.
                CommonHeatTmp.arayModeTemperature[1] = Convert.ToByte(sbHeatTemp1.Value);
                CommonHeatTmp.isSaveModeTemprature = true;
            }
        }

        private void sbHeatTemp2_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue2.Text = sbHeatTemp2.Value.ToString() + "°C";
            if (isSetValue)
            {
                return;
            }
            if (CommonHeatTmp.arayModeTemperature != null)
            {

                CommonHeatTmp.arayModeTemperature[2] = Convert.ToByte(sbHeatTemp2.Value);
                CommonHeatTmp.isSaveModeTemprature = true;
            }
        }

        private void sbHeatTemp3_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue3.Text = sbHeatTemp3.Value.ToString() + "°C";
            if (isSetValue)
            {
                return;
            }
            if (CommonHeatTmp.arayModeTemperature != null)
            {

                CommonHeatTmp.arayModeTemperature[3] = Convert.ToByte(sbHeatTemp3.Value);
                CommonHeatTmp.isSaveModeTemprature = true;
            }
        }

        private void sbHeatTemp4_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue4.Text = sbHeatTemp4.Value.ToString() + "°C";
            if (isSetValue)
            {
                return;
            }
            if (CommonHeatTmp.arayModeTemperature != null)
            {

                CommonHeatTmp.arayModeTemperature[4] = Convert.ToByte(sbHeatTemp4.Value);
                CommonHeatTmp.isSaveModeTemprature = true;
            }
        }


        private void cbCurrentMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
            {
                return;
            }
            // Stored 1-based, matching the 1 to 5 check in showHeat.
            CommonHeatTmp.arayModeTemperature[0] = Convert.ToByte(cbCurrentMode.SelectedIndex + 1);
            CommonHeatTmp.isSaveModeTemprature = true;
        }

        private void lbHvac_Click(object sender, EventArgs e)
        {

        }



        private void sbDifferentSetting_ValueChanged(object sender, EventArgs e)
        {
            // The bar's value, 1 to 5, is shown as it is with °C.
            lbDifferentSetting.Text = sbDifferentSetting.Value.ToString() + "°C";
            if (isSetValue)
            {
                return;
            }
            // Stored as the raw bar value; only the save flag is set.
            CommonHeatTmp.bytTemperatueDifferent = Convert.ToByte(sbDifferentSetting.Value);
            CommonHeatTmp.isSaveTemperatueDifferent = true;
        }

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose only reaches
        /// base.Dispose, which disposes the child controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out five bands docked Top (P1, P2, P3, P6 and P5, top to bottom), then P7 docked
        /// Fill below them, with pnlAutomaticallyStaticSetting docked Bottom. Each band holds two
        /// groups side by side. Every band's VisibleChanged goes to P1_VisibleChanged. pnlFH and
        /// pnlTemperatureSource share the three drag handlers and are told apart by Tag 1 and 2.
        /// The six address boxes share txtFHSub_Leave, and the four time boxes share
        /// numStart1_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlTemperatureType = new System.Windows.Forms.Panel();
            this.lbTemperatureType = new System.Windows.Forms.Label();
            this.cbTempType = new System.Windows.Forms.ComboBox();
            this.pnlFHType = new System.Windows.Forms.Panel();
            this.lbFHType = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.pnlShowTemperature = new System.Windows.Forms.Panel();
            this.chbShowTemperature = new System.Windows.Forms.CheckBox();
            this.pnlControlType = new System.Windows.Forms.Panel();
            this.cbControlType = new System.Windows.Forms.ComboBox();
            this.lbControlType = new System.Windows.Forms.Label();
            this.P6 = new System.Windows.Forms.Panel();
            this.pnlFH = new System.Windows.Forms.Panel();
            this.pnlFH1 = new System.Windows.Forms.Panel();
            this.NumFH = new System.Windows.Forms.TextBox();
            this.txtFHDev = new System.Windows.Forms.TextBox();
            this.lbACNum = new System.Windows.Forms.Label();
            this.lbHVACSubID = new System.Windows.Forms.Label();
            this.txtFHSub = new System.Windows.Forms.TextBox();
            this.lbHVACDevID = new System.Windows.Forms.Label();
            this.lbHvac = new System.Windows.Forms.Label();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.PnlModeTempearature = new System.Windows.Forms.Panel();
            this.lbCurMode = new System.Windows.Forms.Label();
            this.cbCurrentMode = new System.Windows.Forms.ComboBox();
            this.lbHeatTemp2 = new System.Windows.Forms.Label();
            this.lbHeatTemp4 = new System.Windows.Forms.Label();
            this.lbHeatTemp3 = new System.Windows.Forms.Label();
            this.lbHeatTemp1 = new System.Windows.Forms.Label();
            this.lbHeatTempValue4 = new System.Windows.Forms.Label();
            this.lbHeatTempValue3 = new System.Windows.Forms.Label();
            this.lbHeatTempValue2 = new System.Windows.Forms.Label();
            this.lbHeatTempValue1 = new System.Windows.Forms.Label();
            this.sbHeatTemp4 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp3 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp2 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp1 = new System.Windows.Forms.HScrollBar();
            this.chbModeList = new System.Windows.Forms.CheckedListBox();
            this.lbFAN = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.pnlWorkSetting = new System.Windows.Forms.Panel();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.numEnd1 = new System.Windows.Forms.NumericUpDown();
            this.numStart1 = new System.Windows.Forms.NumericUpDown();
            this.numStart2 = new System.Windows.Forms.NumericUpDown();
            this.numEnd2 = new System.Windows.Forms.NumericUpDown();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.lbDay1 = new System.Windows.Forms.Label();
            this.lbDay2 = new System.Windows.Forms.Label();
            this.pnlCycle = new System.Windows.Forms.Panel();
            this.cbCycle = new System.Windows.Forms.ComboBox();
            this.lbCycle = new System.Windows.Forms.Label();
            this.pnlSpeed = new System.Windows.Forms.Panel();
            this.cbHeatSpeed = new System.Windows.Forms.ComboBox();
            this.lbHeatSpeed = new System.Windows.Forms.Label();
            this.pnlPMW = new System.Windows.Forms.Panel();
            this.lbMinPWM = new System.Windows.Forms.Label();
            this.cbMaxPWM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMinPWM = new System.Windows.Forms.ComboBox();
            this.P4 = new System.Windows.Forms.Panel();
            this.pnlTempCompen = new System.Windows.Forms.Panel();
            this.pnlTempCompen1 = new System.Windows.Forms.Panel();
            this.lbCompenValue = new System.Windows.Forms.Label();
            this.sbCompensate = new System.Windows.Forms.HScrollBar();
            this.lbCompen = new System.Windows.Forms.Label();
            this.lbTempCompensate = new System.Windows.Forms.Label();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.pnlRang1 = new System.Windows.Forms.Panel();
            this.lbHValue1 = new System.Windows.Forms.Label();
            this.sbH1 = new System.Windows.Forms.HScrollBar();
            this.lbLValue1 = new System.Windows.Forms.Label();
            this.sbL1 = new System.Windows.Forms.HScrollBar();
            this.lbH1 = new System.Windows.Forms.Label();
            this.lbL1 = new System.Windows.Forms.Label();
            this.lbRange = new System.Windows.Forms.Label();
            this.pnlTemperatureSource = new System.Windows.Forms.Panel();
            this.pnlTemperatureSource1 = new System.Windows.Forms.Panel();
            this.txtTempSource3 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource4 = new System.Windows.Forms.Label();
            this.txtTempSource2 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource2 = new System.Windows.Forms.Label();
            this.txtTempSource1 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource3 = new System.Windows.Forms.Label();
            this.lbTemperatureSource1 = new System.Windows.Forms.Label();
            this.cbHeatSensor1 = new System.Windows.Forms.ComboBox();
            this.lbTemperatureSource = new System.Windows.Forms.Label();
            this.P7 = new System.Windows.Forms.Panel();
            this.pnlChannel = new System.Windows.Forms.Panel();
            this.pnlChannel1 = new System.Windows.Forms.Panel();
            this.dgvRelay = new System.Windows.Forms.DataGridView();
            this.lbFHChannel = new System.Windows.Forms.Label();
            this.pnlAutomaticallyStaticSetting = new System.Windows.Forms.Panel();
            this.lbDifferentSetting = new System.Windows.Forms.Label();
            this.sbDifferentSetting = new System.Windows.Forms.HScrollBar();
            this.label3 = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlEnable.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlTemperatureType.SuspendLayout();
            this.pnlFHType.SuspendLayout();
            this.P3.SuspendLayout();
            this.pnlShowTemperature.SuspendLayout();
            this.pnlControlType.SuspendLayout();
            this.P6.SuspendLayout();
            this.pnlFH.SuspendLayout();
            this.pnlFH1.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.PnlModeTempearature.SuspendLayout();
            this.P5.SuspendLayout();
            this.pnlWorkSetting.SuspendLayout();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd2)).BeginInit();
            this.pnlCycle.SuspendLayout();
            this.pnlSpeed.SuspendLayout();
            this.pnlPMW.SuspendLayout();
            this.P4.SuspendLayout();
            this.pnlTempCompen.SuspendLayout();
            this.pnlTempCompen1.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.pnlRang1.SuspendLayout();
            this.pnlTemperatureSource.SuspendLayout();
            this.pnlTemperatureSource1.SuspendLayout();
            this.P7.SuspendLayout();
            this.pnlChannel.SuspendLayout();
            this.pnlChannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelay)).BeginInit();
            this.pnlAutomaticallyStaticSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.pnlRemark);
            this.P1.Controls.Add(this.pnlEnable);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(620, 35);
            this.P1.TabIndex = 1;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(85, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(235, 35);
            this.pnlRemark.TabIndex = 4;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(6, 8);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 1;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(71, 5);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(150, 24);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // pnlEnable
            // 
            this.pnlEnable.Controls.Add(this.chbEnable);
            this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnable.Location = new System.Drawing.Point(0, 0);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(85, 35);
            this.pnlEnable.TabIndex = 3;
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(8, 5);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 0;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.pnlTemperatureType);
            this.P2.Controls.Add(this.pnlFHType);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 35);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(620, 35);
            this.P2.TabIndex = 6;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlTemperatureType
            // 
            this.pnlTemperatureType.Controls.Add(this.lbTemperatureType);
            this.pnlTemperatureType.Controls.Add(this.cbTempType);
            this.pnlTemperatureType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureType.Location = new System.Drawing.Point(257, 0);
            this.pnlTemperatureType.Name = "pnlTemperatureType";
            this.pnlTemperatureType.Size = new System.Drawing.Size(241, 35);
            this.pnlTemperatureType.TabIndex = 8;
            // 
            // lbTemperatureType
            // 
            this.lbTemperatureType.AutoSize = true;
            this.lbTemperatureType.Location = new System.Drawing.Point(6, 8);
            this.lbTemperatureType.Name = "lbTemperatureType";
            this.lbTemperatureType.Size = new System.Drawing.Size(114, 17);
            this.lbTemperatureType.TabIndex = 0;
            this.lbTemperatureType.Text = "Temperature type:";
            // 
            // cbTempType
            // 
            this.cbTempType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempType.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTempType.FormattingEnabled = true;
            this.cbTempType.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbTempType.Location = new System.Drawing.Point(126, 5);
            this.cbTempType.Name = "cbTempType";
            this.cbTempType.Size = new System.Drawing.Size(107, 23);
            this.cbTempType.TabIndex = 2;
            this.cbTempType.SelectedIndexChanged += new System.EventHandler(this.cbTempType_SelectedIndexChanged);
            // 
            // pnlFHType
            // 
            this.pnlFHType.Controls.Add(this.lbFHType);
            this.pnlFHType.Controls.Add(this.cbMode);
            this.pnlFHType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFHType.Location = new System.Drawing.Point(0, 0);
            this.pnlFHType.Name = "pnlFHType";
            this.pnlFHType.Size = new System.Drawing.Size(257, 35);
            this.pnlFHType.TabIndex = 7;
            // 
            // lbFHType
            // 
            this.lbFHType.AutoSize = true;
            this.lbFHType.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFHType.Location = new System.Drawing.Point(5, 8);
            this.lbFHType.Name = "lbFHType";
            this.lbFHType.Size = new System.Drawing.Size(38, 17);
            this.lbFHType.TabIndex = 2;
            this.lbFHType.Text = "Type:";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(94, 7);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(154, 22);
            this.cbMode.TabIndex = 3;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pnlShowTemperature);
            this.P3.Controls.Add(this.pnlControlType);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 70);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(620, 35);
            this.P3.TabIndex = 7;
            this.P3.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlShowTemperature
            // 
            this.pnlShowTemperature.Controls.Add(this.chbShowTemperature);
            this.pnlShowTemperature.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlShowTemperature.Location = new System.Drawing.Point(257, 0);
            this.pnlShowTemperature.Name = "pnlShowTemperature";
            this.pnlShowTemperature.Size = new System.Drawing.Size(241, 35);
            this.pnlShowTemperature.TabIndex = 11;
            // 
            // chbShowTemperature
            // 
            this.chbShowTemperature.AutoSize = true;
            this.chbShowTemperature.Location = new System.Drawing.Point(9, 8);
            this.chbShowTemperature.Name = "chbShowTemperature";
            this.chbShowTemperature.Size = new System.Drawing.Size(133, 21);
            this.chbShowTemperature.TabIndex = 5;
            this.chbShowTemperature.Text = "Show temperature";
            this.chbShowTemperature.UseVisualStyleBackColor = true;
            this.chbShowTemperature.CheckedChanged += new System.EventHandler(this.chbShowTemperature_CheckedChanged);
            // 
            // pnlControlType
            // 
            this.pnlControlType.Controls.Add(this.cbControlType);
            this.pnlControlType.Controls.Add(this.lbControlType);
            this.pnlControlType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlControlType.Location = new System.Drawing.Point(0, 0);
            this.pnlControlType.Name = "pnlControlType";
            this.pnlControlType.Size = new System.Drawing.Size(257, 35);
            this.pnlControlType.TabIndex = 10;
            // 
            // cbControlType
            // 
            this.cbControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlType.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbControlType.FormattingEnabled = true;
            this.cbControlType.Location = new System.Drawing.Point(94, 6);
            this.cbControlType.Name = "cbControlType";
            this.cbControlType.Size = new System.Drawing.Size(154, 22);
            this.cbControlType.TabIndex = 4;
            this.cbControlType.SelectedIndexChanged += new System.EventHandler(this.cbControlType_SelectedIndexChanged);
            // 
            // lbControlType
            // 
            this.lbControlType.AutoSize = true;
            this.lbControlType.Location = new System.Drawing.Point(6, 8);
            this.lbControlType.Name = "lbControlType";
            this.lbControlType.Size = new System.Drawing.Size(81, 17);
            this.lbControlType.TabIndex = 0;
            this.lbControlType.Text = "Control type:";
            // 
            // P6
            // 
            this.P6.Controls.Add(this.pnlFH);
            this.P6.Controls.Add(this.pnlMode);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 105);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(620, 160);
            this.P6.TabIndex = 8;
            this.P6.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlFH
            // 
            this.pnlFH.AllowDrop = true;
            this.pnlFH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFH.Controls.Add(this.pnlFH1);
            this.pnlFH.Controls.Add(this.lbHvac);
            this.pnlFH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFH.Location = new System.Drawing.Point(339, 0);
            this.pnlFH.Name = "pnlFH";
            this.pnlFH.Size = new System.Drawing.Size(281, 160);
            this.pnlFH.TabIndex = 3;
            this.pnlFH.Tag = "1";
            this.pnlFH.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragDrop);
            this.pnlFH.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragEnter);
            this.pnlFH.DragLeave += new System.EventHandler(this.pnlFH_DragLeave);
            // 
            // pnlFH1
            // 
            this.pnlFH1.Controls.Add(this.NumFH);
            this.pnlFH1.Controls.Add(this.txtFHDev);
            this.pnlFH1.Controls.Add(this.lbACNum);
            this.pnlFH1.Controls.Add(this.lbHVACSubID);
            this.pnlFH1.Controls.Add(this.txtFHSub);
            this.pnlFH1.Controls.Add(this.lbHVACDevID);
            this.pnlFH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFH1.Location = new System.Drawing.Point(0, 22);
            this.pnlFH1.Name = "pnlFH1";
            this.pnlFH1.Size = new System.Drawing.Size(279, 136);
            this.pnlFH1.TabIndex = 1;
            // 
            // NumFH
            // 
            this.NumFH.Location = new System.Drawing.Point(184, 76);
            this.NumFH.MaxLength = 3;
            this.NumFH.Name = "NumFH";
            this.NumFH.Size = new System.Drawing.Size(90, 24);
            this.NumFH.TabIndex = 110;
            this.NumFH.TextChanged += new System.EventHandler(this.NumFH_TextChanged);
            this.NumFH.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // txtFHDev
            // 
            this.txtFHDev.Location = new System.Drawing.Point(183, 42);
            this.txtFHDev.MaxLength = 3;
            this.txtFHDev.Name = "txtFHDev";
            this.txtFHDev.Size = new System.Drawing.Size(90, 24);
            this.txtFHDev.TabIndex = 109;
            this.txtFHDev.TextChanged += new System.EventHandler(this.txtFHDev_TextChanged);
            this.txtFHDev.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbACNum
            // 
            this.lbACNum.AutoSize = true;
            this.lbACNum.Location = new System.Drawing.Point(5, 76);
            this.lbACNum.Name = "lbACNum";
            this.lbACNum.Size = new System.Drawing.Size(135, 17);
            this.lbACNum.TabIndex = 106;
            this.lbACNum.Text = "Floor Heating channel:";
            // 
            // lbHVACSubID
            // 
            this.lbHVACSubID.AutoSize = true;
            this.lbHVACSubID.Location = new System.Drawing.Point(5, 8);
            this.lbHVACSubID.Name = "lbHVACSubID";
            this.lbHVACSubID.Size = new System.Drawing.Size(67, 17);
            this.lbHVACSubID.TabIndex = 104;
            this.lbHVACSubID.Text = "Subnet ID:";
            // 
            // txtFHSub
            // 
            this.txtFHSub.Location = new System.Drawing.Point(183, 8);
            this.txtFHSub.MaxLength = 3;
            this.txtFHSub.Name = "txtFHSub";
            this.txtFHSub.Size = new System.Drawing.Size(90, 24);
            this.txtFHSub.TabIndex = 108;
            this.txtFHSub.TextChanged += new System.EventHandler(this.txtFHSub_TextChanged);
            this.txtFHSub.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbHVACDevID
            // 
            this.lbHVACDevID.AutoSize = true;
            this.lbHVACDevID.Location = new System.Drawing.Point(5, 42);
            this.lbHVACDevID.Name = "lbHVACDevID";
            this.lbHVACDevID.Size = new System.Drawing.Size(66, 17);
            this.lbHVACDevID.TabIndex = 105;
            this.lbHVACDevID.Text = "Device ID:";
            // 
            // lbHvac
            // 
            this.lbHvac.BackColor = System.Drawing.Color.Gainsboro;
            this.lbHvac.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHvac.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHvac.Location = new System.Drawing.Point(0, 0);
            this.lbHvac.Name = "lbHvac";
            this.lbHvac.Size = new System.Drawing.Size(279, 22);
            this.lbHvac.TabIndex = 0;
            this.lbHvac.Text = "Floor heating module";
            this.lbHvac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHvac.Click += new System.EventHandler(this.lbHvac_Click);
            // 
            // pnlMode
            // 
            this.pnlMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMode.Controls.Add(this.PnlModeTempearature);
            this.pnlMode.Controls.Add(this.chbModeList);
            this.pnlMode.Controls.Add(this.lbFAN);
            this.pnlMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMode.Location = new System.Drawing.Point(0, 0);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new System.Drawing.Size(339, 160);
            this.pnlMode.TabIndex = 0;
            // 
            // PnlModeTempearature
            // 
            this.PnlModeTempearature.Controls.Add(this.lbCurMode);
            this.PnlModeTempearature.Controls.Add(this.cbCurrentMode);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp2);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp4);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp3);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp1);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue4);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue3);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue2);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue1);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp4);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp3);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp2);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp1);
            this.PnlModeTempearature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlModeTempearature.Location = new System.Drawing.Point(97, 22);
            this.PnlModeTempearature.Name = "PnlModeTempearature";
            this.PnlModeTempearature.Size = new System.Drawing.Size(240, 136);
            this.PnlModeTempearature.TabIndex = 6;
            // 
            // lbCurMode
            // 
            this.lbCurMode.AutoSize = true;
            this.lbCurMode.Location = new System.Drawing.Point(6, 110);
            this.lbCurMode.Name = "lbCurMode";
            this.lbCurMode.Size = new System.Drawing.Size(45, 17);
            this.lbCurMode.TabIndex = 105;
            this.lbCurMode.Text = "Mode:";
            // 
            // cbCurrentMode
            // 
            this.cbCurrentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentMode.FormattingEnabled = true;
            this.cbCurrentMode.Location = new System.Drawing.Point(62, 107);
            this.cbCurrentMode.Name = "cbCurrentMode";
            this.cbCurrentMode.Size = new System.Drawing.Size(147, 23);
            this.cbCurrentMode.TabIndex = 104;
            this.cbCurrentMode.SelectedIndexChanged += new System.EventHandler(this.cbCurrentMode_SelectedIndexChanged);
            // 
            // lbHeatTemp2
            // 
            this.lbHeatTemp2.AutoSize = true;
            this.lbHeatTemp2.Location = new System.Drawing.Point(5, 33);
            this.lbHeatTemp2.Name = "lbHeatTemp2";
            this.lbHeatTemp2.Size = new System.Drawing.Size(34, 17);
            this.lbHeatTemp2.TabIndex = 28;
            this.lbHeatTemp2.Text = "Day:";
            // 
            // lbHeatTemp4
            // 
            this.lbHeatTemp4.AutoSize = true;
            this.lbHeatTemp4.Location = new System.Drawing.Point(6, 83);
            this.lbHeatTemp4.Name = "lbHeatTemp4";
            this.lbHeatTemp4.Size = new System.Drawing.Size(43, 17);
            this.lbHeatTemp4.TabIndex = 27;
            this.lbHeatTemp4.Text = "Away:";
            // 
            // lbHeatTemp3
            // 
            this.lbHeatTemp3.AutoSize = true;
            this.lbHeatTemp3.Location = new System.Drawing.Point(5, 58);
            this.lbHeatTemp3.Name = "lbHeatTemp3";
            this.lbHeatTemp3.Size = new System.Drawing.Size(43, 17);
            this.lbHeatTemp3.TabIndex = 26;
            this.lbHeatTemp3.Text = "Night:";
            // 
            // lbHeatTemp1
            // 
            this.lbHeatTemp1.AutoSize = true;
            this.lbHeatTemp1.Location = new System.Drawing.Point(5, 8);
            this.lbHeatTemp1.Name = "lbHeatTemp1";
            this.lbHeatTemp1.Size = new System.Drawing.Size(54, 17);
            this.lbHeatTemp1.TabIndex = 25;
            this.lbHeatTemp1.Text = "Normal:";
            // 
            // lbHeatTempValue4
            // 
            this.lbHeatTempValue4.AutoSize = true;
            this.lbHeatTempValue4.Location = new System.Drawing.Point(193, 84);
            this.lbHeatTempValue4.Name = "lbHeatTempValue4";
            this.lbHeatTempValue4.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue4.TabIndex = 24;
            this.lbHeatTempValue4.Text = "20C";
            // 
            // lbHeatTempValue3
            // 
            this.lbHeatTempValue3.AutoSize = true;
            this.lbHeatTempValue3.Location = new System.Drawing.Point(193, 57);
            this.lbHeatTempValue3.Name = "lbHeatTempValue3";
            this.lbHeatTempValue3.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue3.TabIndex = 23;
            this.lbHeatTempValue3.Text = "20C";
            // 
            // lbHeatTempValue2
            // 
            this.lbHeatTempValue2.AutoSize = true;
            this.lbHeatTempValue2.Location = new System.Drawing.Point(193, 32);
            this.lbHeatTempValue2.Name = "lbHeatTempValue2";
            this.lbHeatTempValue2.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue2.TabIndex = 22;
            this.lbHeatTempValue2.Text = "20C";
            // 
            // lbHeatTempValue1
            // 
            this.lbHeatTempValue1.AutoSize = true;
            this.lbHeatTempValue1.Location = new System.Drawing.Point(193, 7);
            this.lbHeatTempValue1.Name = "lbHeatTempValue1";
            this.lbHeatTempValue1.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue1.TabIndex = 21;
            this.lbHeatTempValue1.Text = "20C";
            // 
            // sbHeatTemp4
            // 
            this.sbHeatTemp4.LargeChange = 1;
            this.sbHeatTemp4.Location = new System.Drawing.Point(62, 83);
            this.sbHeatTemp4.Maximum = 35;
            this.sbHeatTemp4.Minimum = 5;
            this.sbHeatTemp4.Name = "sbHeatTemp4";
            this.sbHeatTemp4.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp4.TabIndex = 20;
            this.sbHeatTemp4.Value = 5;
            this.sbHeatTemp4.ValueChanged += new System.EventHandler(this.sbHeatTemp4_ValueChanged);
            // 
            // sbHeatTemp3
            // 
            this.sbHeatTemp3.LargeChange = 1;
            this.sbHeatTemp3.Location = new System.Drawing.Point(62, 57);
            this.sbHeatTemp3.Maximum = 35;
            this.sbHeatTemp3.Minimum = 5;
            this.sbHeatTemp3.Name = "sbHeatTemp3";
            this.sbHeatTemp3.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp3.TabIndex = 19;
            this.sbHeatTemp3.Value = 5;
            this.sbHeatTemp3.ValueChanged += new System.EventHandler(this.sbHeatTemp3_ValueChanged);
            // 
            // sbHeatTemp2
            // 
            this.sbHeatTemp2.LargeChange = 1;
            this.sbHeatTemp2.Location = new System.Drawing.Point(62, 31);
            this.sbHeatTemp2.Maximum = 35;
            this.sbHeatTemp2.Minimum = 5;
            this.sbHeatTemp2.Name = "sbHeatTemp2";
            this.sbHeatTemp2.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp2.TabIndex = 18;
            this.sbHeatTemp2.Value = 5;
            this.sbHeatTemp2.ValueChanged += new System.EventHandler(this.sbHeatTemp2_ValueChanged);
            // 
            // sbHeatTemp1
            // 
            this.sbHeatTemp1.LargeChange = 1;
            this.sbHeatTemp1.Location = new System.Drawing.Point(62, 7);
            this.sbHeatTemp1.Maximum = 35;
            this.sbHeatTemp1.Minimum = 2;
            this.sbHeatTemp1.Name = "sbHeatTemp1";
            this.sbHeatTemp1.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp1.TabIndex = 17;
            this.sbHeatTemp1.Value = 2;
            this.sbHeatTemp1.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // chbModeList
            // 
            this.chbModeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbModeList.CheckOnClick = true;
            this.chbModeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbModeList.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbModeList.FormattingEnabled = true;
            this.chbModeList.Items.AddRange(new object[] {
            "Normal",
            "Day",
            "Night",
            "Away",
            "Auto"});
            this.chbModeList.Location = new System.Drawing.Point(0, 22);
            this.chbModeList.Margin = new System.Windows.Forms.Padding(4);
            this.chbModeList.Name = "chbModeList";
            this.chbModeList.Size = new System.Drawing.Size(97, 136);
            this.chbModeList.TabIndex = 5;
            this.chbModeList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbModeList_ItemCheck);
            // 
            // lbFAN
            // 
            this.lbFAN.BackColor = System.Drawing.Color.Gainsboro;
            this.lbFAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFAN.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFAN.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFAN.Location = new System.Drawing.Point(0, 0);
            this.lbFAN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbFAN.Name = "lbFAN";
            this.lbFAN.Size = new System.Drawing.Size(337, 22);
            this.lbFAN.TabIndex = 4;
            this.lbFAN.Text = "Mode";
            this.lbFAN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.pnlWorkSetting);
            this.P5.Controls.Add(this.P4);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 265);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(620, 168);
            this.P5.TabIndex = 9;
            this.P5.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlWorkSetting
            // 
            this.pnlWorkSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWorkSetting.Controls.Add(this.pnlTime);
            this.pnlWorkSetting.Controls.Add(this.pnlCycle);
            this.pnlWorkSetting.Controls.Add(this.pnlSpeed);
            this.pnlWorkSetting.Controls.Add(this.pnlPMW);
            this.pnlWorkSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkSetting.Location = new System.Drawing.Point(339, 0);
            this.pnlWorkSetting.Name = "pnlWorkSetting";
            this.pnlWorkSetting.Size = new System.Drawing.Size(281, 168);
            this.pnlWorkSetting.TabIndex = 3;
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.numEnd1);
            this.pnlTime.Controls.Add(this.numStart1);
            this.pnlTime.Controls.Add(this.numStart2);
            this.pnlTime.Controls.Add(this.numEnd2);
            this.pnlTime.Controls.Add(this.lb2);
            this.pnlTime.Controls.Add(this.lb1);
            this.pnlTime.Controls.Add(this.lbDay1);
            this.pnlTime.Controls.Add(this.lbDay2);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime.Location = new System.Drawing.Point(0, 105);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(279, 61);
            this.pnlTime.TabIndex = 119;
            // 
            // numEnd1
            // 
            this.numEnd1.Location = new System.Drawing.Point(143, 33);
            this.numEnd1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numEnd1.Name = "numEnd1";
            this.numEnd1.Size = new System.Drawing.Size(60, 24);
            this.numEnd1.TabIndex = 95;
            this.numEnd1.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // numStart1
            // 
            this.numStart1.Location = new System.Drawing.Point(144, 3);
            this.numStart1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numStart1.Name = "numStart1";
            this.numStart1.Size = new System.Drawing.Size(60, 24);
            this.numStart1.TabIndex = 93;
            this.numStart1.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // numStart2
            // 
            this.numStart2.Location = new System.Drawing.Point(213, 3);
            this.numStart2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numStart2.Name = "numStart2";
            this.numStart2.Size = new System.Drawing.Size(60, 24);
            this.numStart2.TabIndex = 94;
            this.numStart2.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // numEnd2
            // 
            this.numEnd2.Location = new System.Drawing.Point(214, 33);
            this.numEnd2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numEnd2.Name = "numEnd2";
            this.numEnd2.Size = new System.Drawing.Size(60, 24);
            this.numEnd2.TabIndex = 96;
            this.numEnd2.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(205, 36);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(12, 17);
            this.lb2.TabIndex = 98;
            this.lb2.Text = ":";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(205, 5);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(12, 17);
            this.lb1.TabIndex = 97;
            this.lb1.Text = ":";
            // 
            // lbDay1
            // 
            this.lbDay1.AutoSize = true;
            this.lbDay1.Location = new System.Drawing.Point(4, 7);
            this.lbDay1.Name = "lbDay1";
            this.lbDay1.Size = new System.Drawing.Size(133, 17);
            this.lbDay1.TabIndex = 91;
            this.lbDay1.Text = "Day start at(HH:MM):";
            // 
            // lbDay2
            // 
            this.lbDay2.AutoSize = true;
            this.lbDay2.Location = new System.Drawing.Point(4, 36);
            this.lbDay2.Name = "lbDay2";
            this.lbDay2.Size = new System.Drawing.Size(142, 17);
            this.lbDay2.TabIndex = 92;
            this.lbDay2.Text = "Night start at(HH:MM):";
            // 
            // pnlCycle
            // 
            this.pnlCycle.Controls.Add(this.cbCycle);
            this.pnlCycle.Controls.Add(this.lbCycle);
            this.pnlCycle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCycle.Location = new System.Drawing.Point(0, 70);
            this.pnlCycle.Name = "pnlCycle";
            this.pnlCycle.Size = new System.Drawing.Size(279, 35);
            this.pnlCycle.TabIndex = 118;
            // 
            // cbCycle
            // 
            this.cbCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCycle.FormattingEnabled = true;
            this.cbCycle.Items.AddRange(new object[] {
            "1(M)",
            "2(M)",
            "3(M)",
            "5(M)",
            "7(M)",
            "10(M)",
            "15(M)"});
            this.cbCycle.Location = new System.Drawing.Point(129, 5);
            this.cbCycle.Name = "cbCycle";
            this.cbCycle.Size = new System.Drawing.Size(144, 23);
            this.cbCycle.TabIndex = 79;
            this.cbCycle.SelectedIndexChanged += new System.EventHandler(this.cbCycle_SelectedIndexChanged);
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Location = new System.Drawing.Point(4, 8);
            this.lbCycle.Name = "lbCycle";
            this.lbCycle.Size = new System.Drawing.Size(84, 17);
            this.lbCycle.TabIndex = 78;
            this.lbCycle.Text = "Control cycle:";
            // 
            // pnlSpeed
            // 
            this.pnlSpeed.Controls.Add(this.cbHeatSpeed);
            this.pnlSpeed.Controls.Add(this.lbHeatSpeed);
            this.pnlSpeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpeed.Location = new System.Drawing.Point(0, 35);
            this.pnlSpeed.Name = "pnlSpeed";
            this.pnlSpeed.Size = new System.Drawing.Size(279, 35);
            this.pnlSpeed.TabIndex = 117;
            // 
            // cbHeatSpeed
            // 
            this.cbHeatSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSpeed.FormattingEnabled = true;
            this.cbHeatSpeed.Location = new System.Drawing.Point(129, 5);
            this.cbHeatSpeed.Name = "cbHeatSpeed";
            this.cbHeatSpeed.Size = new System.Drawing.Size(144, 23);
            this.cbHeatSpeed.TabIndex = 77;
            this.cbHeatSpeed.SelectedIndexChanged += new System.EventHandler(this.cbHeatSpeed_SelectedIndexChanged);
            // 
            // lbHeatSpeed
            // 
            this.lbHeatSpeed.AutoSize = true;
            this.lbHeatSpeed.Location = new System.Drawing.Point(4, 8);
            this.lbHeatSpeed.Name = "lbHeatSpeed";
            this.lbHeatSpeed.Size = new System.Drawing.Size(93, 17);
            this.lbHeatSpeed.TabIndex = 76;
            this.lbHeatSpeed.Text = "Heating speed:";
            // 
            // pnlPMW
            // 
            this.pnlPMW.Controls.Add(this.lbMinPWM);
            this.pnlPMW.Controls.Add(this.cbMaxPWM);
            this.pnlPMW.Controls.Add(this.label2);
            this.pnlPMW.Controls.Add(this.cbMinPWM);
            this.pnlPMW.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPMW.Location = new System.Drawing.Point(0, 0);
            this.pnlPMW.Name = "pnlPMW";
            this.pnlPMW.Size = new System.Drawing.Size(279, 35);
            this.pnlPMW.TabIndex = 116;
            // 
            // lbMinPWM
            // 
            this.lbMinPWM.AutoSize = true;
            this.lbMinPWM.Location = new System.Drawing.Point(4, 8);
            this.lbMinPWM.Name = "lbMinPWM";
            this.lbMinPWM.Size = new System.Drawing.Size(101, 17);
            this.lbMinPWM.TabIndex = 112;
            this.lbMinPWM.Text = "Min.-Max.PWM:";
            // 
            // cbMaxPWM
            // 
            this.cbMaxPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxPWM.FormattingEnabled = true;
            this.cbMaxPWM.Location = new System.Drawing.Point(213, 5);
            this.cbMaxPWM.Name = "cbMaxPWM";
            this.cbMaxPWM.Size = new System.Drawing.Size(60, 23);
            this.cbMaxPWM.TabIndex = 114;
            this.cbMaxPWM.SelectedIndexChanged += new System.EventHandler(this.cbMaxPWM_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(195, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 17);
            this.label2.TabIndex = 115;
            this.label2.Text = "-";
            // 
            // cbMinPWM
            // 
            this.cbMinPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinPWM.FormattingEnabled = true;
            this.cbMinPWM.Location = new System.Drawing.Point(129, 5);
            this.cbMinPWM.Name = "cbMinPWM";
            this.cbMinPWM.Size = new System.Drawing.Size(60, 23);
            this.cbMinPWM.TabIndex = 113;
            this.cbMinPWM.SelectedIndexChanged += new System.EventHandler(this.cbMinPWM_SelectedIndexChanged);
            // 
            // P4
            // 
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.pnlTempCompen);
            this.P4.Controls.Add(this.pnlRange);
            this.P4.Dock = System.Windows.Forms.DockStyle.Left;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(339, 168);
            this.P4.TabIndex = 2;
            // 
            // pnlTempCompen
            // 
            this.pnlTempCompen.Controls.Add(this.pnlTempCompen1);
            this.pnlTempCompen.Controls.Add(this.lbTempCompensate);
            this.pnlTempCompen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTempCompen.Location = new System.Drawing.Point(0, 90);
            this.pnlTempCompen.Name = "pnlTempCompen";
            this.pnlTempCompen.Size = new System.Drawing.Size(337, 76);
            this.pnlTempCompen.TabIndex = 3;
            // 
            // pnlTempCompen1
            // 
            this.pnlTempCompen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTempCompen1.Controls.Add(this.lbCompenValue);
            this.pnlTempCompen1.Controls.Add(this.sbCompensate);
            this.pnlTempCompen1.Controls.Add(this.lbCompen);
            this.pnlTempCompen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTempCompen1.Location = new System.Drawing.Point(0, 22);
            this.pnlTempCompen1.Name = "pnlTempCompen1";
            this.pnlTempCompen1.Size = new System.Drawing.Size(337, 54);
            this.pnlTempCompen1.TabIndex = 1;
            // 
            // lbCompenValue
            // 
            this.lbCompenValue.AutoSize = true;
            this.lbCompenValue.Location = new System.Drawing.Point(277, 16);
            this.lbCompenValue.Name = "lbCompenValue";
            this.lbCompenValue.Size = new System.Drawing.Size(22, 17);
            this.lbCompenValue.TabIndex = 12;
            this.lbCompenValue.Text = "0C";
            // 
            // sbCompensate
            // 
            this.sbCompensate.LargeChange = 1;
            this.sbCompensate.Location = new System.Drawing.Point(136, 13);
            this.sbCompensate.Maximum = 108;
            this.sbCompensate.Minimum = 92;
            this.sbCompensate.Name = "sbCompensate";
            this.sbCompensate.Size = new System.Drawing.Size(134, 22);
            this.sbCompensate.TabIndex = 11;
            this.sbCompensate.Value = 108;
            this.sbCompensate.ValueChanged += new System.EventHandler(this.sbCompensate_ValueChanged);
            // 
            // lbCompen
            // 
            this.lbCompen.AutoSize = true;
            this.lbCompen.Location = new System.Drawing.Point(4, 15);
            this.lbCompen.Name = "lbCompen";
            this.lbCompen.Size = new System.Drawing.Size(128, 17);
            this.lbCompen.TabIndex = 0;
            this.lbCompen.Text = "Compensation value: ";
            // 
            // lbTempCompensate
            // 
            this.lbTempCompensate.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTempCompensate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTempCompensate.Location = new System.Drawing.Point(0, 0);
            this.lbTempCompensate.Name = "lbTempCompensate";
            this.lbTempCompensate.Size = new System.Drawing.Size(337, 22);
            this.lbTempCompensate.TabIndex = 0;
            this.lbTempCompensate.Text = "Temperature compensate";
            this.lbTempCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRange
            // 
            this.pnlRange.Controls.Add(this.pnlRang1);
            this.pnlRange.Controls.Add(this.lbRange);
            this.pnlRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRange.Location = new System.Drawing.Point(0, 0);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(337, 90);
            this.pnlRange.TabIndex = 2;
            // 
            // pnlRang1
            // 
            this.pnlRang1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRang1.Controls.Add(this.lbHValue1);
            this.pnlRang1.Controls.Add(this.sbH1);
            this.pnlRang1.Controls.Add(this.lbLValue1);
            this.pnlRang1.Controls.Add(this.sbL1);
            this.pnlRang1.Controls.Add(this.lbH1);
            this.pnlRang1.Controls.Add(this.lbL1);
            this.pnlRang1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRang1.Location = new System.Drawing.Point(0, 22);
            this.pnlRang1.Name = "pnlRang1";
            this.pnlRang1.Size = new System.Drawing.Size(337, 68);
            this.pnlRang1.TabIndex = 2;
            // 
            // lbHValue1
            // 
            this.lbHValue1.AutoSize = true;
            this.lbHValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHValue1.Location = new System.Drawing.Point(277, 40);
            this.lbHValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbHValue1.Name = "lbHValue1";
            this.lbHValue1.Size = new System.Drawing.Size(22, 17);
            this.lbHValue1.TabIndex = 11;
            this.lbHValue1.Text = "0C";
            // 
            // sbH1
            // 
            this.sbH1.LargeChange = 1;
            this.sbH1.Location = new System.Drawing.Point(84, 38);
            this.sbH1.Name = "sbH1";
            this.sbH1.Size = new System.Drawing.Size(186, 22);
            this.sbH1.TabIndex = 10;
            this.sbH1.ValueChanged += new System.EventHandler(this.sbH1_ValueChanged);
            // 
            // lbLValue1
            // 
            this.lbLValue1.AutoSize = true;
            this.lbLValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbLValue1.Location = new System.Drawing.Point(277, 10);
            this.lbLValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLValue1.Name = "lbLValue1";
            this.lbLValue1.Size = new System.Drawing.Size(22, 17);
            this.lbLValue1.TabIndex = 9;
            this.lbLValue1.Text = "0C";
            // 
            // sbL1
            // 
            this.sbL1.LargeChange = 1;
            this.sbL1.Location = new System.Drawing.Point(84, 8);
            this.sbL1.Name = "sbL1";
            this.sbL1.Size = new System.Drawing.Size(186, 22);
            this.sbL1.TabIndex = 8;
            this.sbL1.ValueChanged += new System.EventHandler(this.sbL1_ValueChanged);
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbH1.Location = new System.Drawing.Point(7, 41);
            this.lbH1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(69, 17);
            this.lbH1.TabIndex = 7;
            this.lbH1.Text = "Maximum:";
            // 
            // lbL1
            // 
            this.lbL1.AutoSize = true;
            this.lbL1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbL1.Location = new System.Drawing.Point(7, 10);
            this.lbL1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbL1.Name = "lbL1";
            this.lbL1.Size = new System.Drawing.Size(66, 17);
            this.lbL1.TabIndex = 6;
            this.lbL1.Text = "Minimum:";
            // 
            // lbRange
            // 
            this.lbRange.BackColor = System.Drawing.Color.Gainsboro;
            this.lbRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbRange.Location = new System.Drawing.Point(0, 0);
            this.lbRange.Name = "lbRange";
            this.lbRange.Size = new System.Drawing.Size(337, 22);
            this.lbRange.TabIndex = 0;
            this.lbRange.Text = "Temperature range";
            this.lbRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTemperatureSource
            // 
            this.pnlTemperatureSource.AllowDrop = true;
            this.pnlTemperatureSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTemperatureSource.Controls.Add(this.pnlTemperatureSource1);
            this.pnlTemperatureSource.Controls.Add(this.lbTemperatureSource);
            this.pnlTemperatureSource.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureSource.Location = new System.Drawing.Point(0, 0);
            this.pnlTemperatureSource.Name = "pnlTemperatureSource";
            this.pnlTemperatureSource.Size = new System.Drawing.Size(248, 204);
            this.pnlTemperatureSource.TabIndex = 10;
            this.pnlTemperatureSource.Tag = "2";
            this.pnlTemperatureSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragDrop);
            this.pnlTemperatureSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragEnter);
            this.pnlTemperatureSource.DragLeave += new System.EventHandler(this.pnlFH_DragLeave);
            // 
            // pnlTemperatureSource1
            // 
            this.pnlTemperatureSource1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource3);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource4);
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource2);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource2);
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource1);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource3);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource1);
            this.pnlTemperatureSource1.Controls.Add(this.cbHeatSensor1);
            this.pnlTemperatureSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTemperatureSource1.Location = new System.Drawing.Point(0, 22);
            this.pnlTemperatureSource1.Name = "pnlTemperatureSource1";
            this.pnlTemperatureSource1.Size = new System.Drawing.Size(246, 180);
            this.pnlTemperatureSource1.TabIndex = 1;
            // 
            // txtTempSource3
            // 
            this.txtTempSource3.Location = new System.Drawing.Point(91, 102);
            this.txtTempSource3.MaxLength = 3;
            this.txtTempSource3.Name = "txtTempSource3";
            this.txtTempSource3.Size = new System.Drawing.Size(134, 24);
            this.txtTempSource3.TabIndex = 115;
            this.txtTempSource3.TextChanged += new System.EventHandler(this.txtTempSource3_TextChanged);
            this.txtTempSource3.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbTemperatureSource4
            // 
            this.lbTemperatureSource4.AutoSize = true;
            this.lbTemperatureSource4.Location = new System.Drawing.Point(7, 105);
            this.lbTemperatureSource4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTemperatureSource4.Name = "lbTemperatureSource4";
            this.lbTemperatureSource4.Size = new System.Drawing.Size(53, 17);
            this.lbTemperatureSource4.TabIndex = 114;
            this.lbTemperatureSource4.Text = "Channel";
            // 
            // txtTempSource2
            // 
            this.txtTempSource2.Location = new System.Drawing.Point(91, 70);
            this.txtTempSource2.MaxLength = 3;
            this.txtTempSource2.Name = "txtTempSource2";
            this.txtTempSource2.Size = new System.Drawing.Size(134, 24);
            this.txtTempSource2.TabIndex = 113;
            this.txtTempSource2.TextChanged += new System.EventHandler(this.txtTempSource2_TextChanged);
            this.txtTempSource2.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbTemperatureSource2
            // 
            this.lbTemperatureSource2.AutoSize = true;
            this.lbTemperatureSource2.Location = new System.Drawing.Point(6, 42);
            this.lbTemperatureSource2.Name = "lbTemperatureSource2";
            this.lbTemperatureSource2.Size = new System.Drawing.Size(67, 17);
            this.lbTemperatureSource2.TabIndex = 110;
            this.lbTemperatureSource2.Text = "Subnet ID:";
            // 
            // txtTempSource1
            // 
            this.txtTempSource1.Location = new System.Drawing.Point(91, 39);
            this.txtTempSource1.MaxLength = 3;
            this.txtTempSource1.Name = "txtTempSource1";
            this.txtTempSource1.Size = new System.Drawing.Size(134, 24);
            this.txtTempSource1.TabIndex = 112;
            this.txtTempSource1.TextChanged += new System.EventHandler(this.txtTempSource1_TextChanged);
            this.txtTempSource1.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbTemperatureSource3
            // 
            this.lbTemperatureSource3.AutoSize = true;
            this.lbTemperatureSource3.Location = new System.Drawing.Point(7, 73);
            this.lbTemperatureSource3.Name = "lbTemperatureSource3";
            this.lbTemperatureSource3.Size = new System.Drawing.Size(66, 17);
            this.lbTemperatureSource3.TabIndex = 111;
            this.lbTemperatureSource3.Text = "Device ID:";
            // 
            // lbTemperatureSource1
            // 
            this.lbTemperatureSource1.AutoSize = true;
            this.lbTemperatureSource1.Location = new System.Drawing.Point(5, 13);
            this.lbTemperatureSource1.Name = "lbTemperatureSource1";
            this.lbTemperatureSource1.Size = new System.Drawing.Size(78, 17);
            this.lbTemperatureSource1.TabIndex = 4;
            this.lbTemperatureSource1.Text = "Source type:";
            // 
            // cbHeatSensor1
            // 
            this.cbHeatSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor1.FormattingEnabled = true;
            this.cbHeatSensor1.Location = new System.Drawing.Point(91, 10);
            this.cbHeatSensor1.Margin = new System.Windows.Forms.Padding(4);
            this.cbHeatSensor1.Name = "cbHeatSensor1";
            this.cbHeatSensor1.Size = new System.Drawing.Size(134, 23);
            this.cbHeatSensor1.TabIndex = 3;
            this.cbHeatSensor1.SelectedIndexChanged += new System.EventHandler(this.cbHeatSensor1_SelectedIndexChanged);
            // 
            // lbTemperatureSource
            // 
            this.lbTemperatureSource.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTemperatureSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTemperatureSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTemperatureSource.Location = new System.Drawing.Point(0, 0);
            this.lbTemperatureSource.Name = "lbTemperatureSource";
            this.lbTemperatureSource.Size = new System.Drawing.Size(246, 22);
            this.lbTemperatureSource.TabIndex = 0;
            this.lbTemperatureSource.Text = "Temperature source";
            this.lbTemperatureSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P7
            // 
            this.P7.Controls.Add(this.pnlChannel);
            this.P7.Controls.Add(this.pnlTemperatureSource);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 433);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(620, 204);
            this.P7.TabIndex = 11;
            this.P7.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlChannel
            // 
            this.pnlChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChannel.Controls.Add(this.pnlChannel1);
            this.pnlChannel.Controls.Add(this.lbFHChannel);
            this.pnlChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChannel.Location = new System.Drawing.Point(248, 0);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new System.Drawing.Size(372, 204);
            this.pnlChannel.TabIndex = 11;
            // 
            // pnlChannel1
            // 
            this.pnlChannel1.Controls.Add(this.dgvRelay);
            this.pnlChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChannel1.Location = new System.Drawing.Point(0, 22);
            this.pnlChannel1.Name = "pnlChannel1";
            this.pnlChannel1.Size = new System.Drawing.Size(370, 180);
            this.pnlChannel1.TabIndex = 1;
            // 
            // dgvRelay
            // 
            this.dgvRelay.AllowUserToAddRows = false;
            this.dgvRelay.AllowUserToDeleteRows = false;
            this.dgvRelay.AllowUserToResizeRows = false;
            this.dgvRelay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRelay.BackgroundColor = System.Drawing.Color.White;
            this.dgvRelay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRelay.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRelay.EnableHeadersVisualStyles = false;
            this.dgvRelay.Location = new System.Drawing.Point(0, 0);
            this.dgvRelay.Name = "dgvRelay";
            this.dgvRelay.RowHeadersVisible = false;
            this.dgvRelay.RowTemplate.Height = 23;
            this.dgvRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRelay.Size = new System.Drawing.Size(370, 180);
            this.dgvRelay.TabIndex = 0;
            this.dgvRelay.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRelay_CellValueChanged);
            this.dgvRelay.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRelay_DataError);
            // 
            // lbFHChannel
            // 
            this.lbFHChannel.BackColor = System.Drawing.Color.Gainsboro;
            this.lbFHChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFHChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFHChannel.Location = new System.Drawing.Point(0, 0);
            this.lbFHChannel.Name = "lbFHChannel";
            this.lbFHChannel.Size = new System.Drawing.Size(370, 22);
            this.lbFHChannel.TabIndex = 0;
            this.lbFHChannel.Text = "Relay channel";
            this.lbFHChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAutomaticallyStaticSetting
            // 
            this.pnlAutomaticallyStaticSetting.Controls.Add(this.lbDifferentSetting);
            this.pnlAutomaticallyStaticSetting.Controls.Add(this.sbDifferentSetting);
            this.pnlAutomaticallyStaticSetting.Controls.Add(this.label3);
            this.pnlAutomaticallyStaticSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAutomaticallyStaticSetting.Location = new System.Drawing.Point(0, 637);
            this.pnlAutomaticallyStaticSetting.Name = "pnlAutomaticallyStaticSetting";
            this.pnlAutomaticallyStaticSetting.Size = new System.Drawing.Size(620, 35);
            this.pnlAutomaticallyStaticSetting.TabIndex = 12;
            this.pnlAutomaticallyStaticSetting.Visible = false;
            // 
            // lbDifferentSetting
            // 
            this.lbDifferentSetting.AutoSize = true;
            this.lbDifferentSetting.Location = new System.Drawing.Point(359, 9);
            this.lbDifferentSetting.Name = "lbDifferentSetting";
            this.lbDifferentSetting.Size = new System.Drawing.Size(22, 17);
            this.lbDifferentSetting.TabIndex = 15;
            this.lbDifferentSetting.Text = "0C";
            // 
            // sbDifferentSetting
            // 
            this.sbDifferentSetting.LargeChange = 1;
            this.sbDifferentSetting.Location = new System.Drawing.Point(218, 6);
            this.sbDifferentSetting.Maximum = 5;
            this.sbDifferentSetting.Minimum = 1;
            this.sbDifferentSetting.Name = "sbDifferentSetting";
            this.sbDifferentSetting.Size = new System.Drawing.Size(134, 22);
            this.sbDifferentSetting.TabIndex = 14;
            this.sbDifferentSetting.Value = 5;
            this.sbDifferentSetting.ValueChanged += new System.EventHandler(this.sbDifferentSetting_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 17);
            this.label3.TabIndex = 13;
            this.label3.Text = "Automatically start settings:";
            // 
            // UserFloorHeatingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.pnlAutomaticallyStaticSetting);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserFloorHeatingControl";
            this.Size = new System.Drawing.Size(620, 672);
            this.Load += new System.EventHandler(this.UserFloorHeatingControl_Load);
            this.P1.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.P2.ResumeLayout(false);
            this.pnlTemperatureType.ResumeLayout(false);
            this.pnlTemperatureType.PerformLayout();
            this.pnlFHType.ResumeLayout(false);
            this.pnlFHType.PerformLayout();
            this.P3.ResumeLayout(false);
            this.pnlShowTemperature.ResumeLayout(false);
            this.pnlShowTemperature.PerformLayout();
            this.pnlControlType.ResumeLayout(false);
            this.pnlControlType.PerformLayout();
            this.P6.ResumeLayout(false);
            this.pnlFH.ResumeLayout(false);
            this.pnlFH1.ResumeLayout(false);
            this.pnlFH1.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.PnlModeTempearature.ResumeLayout(false);
            this.PnlModeTempearature.PerformLayout();
            this.P5.ResumeLayout(false);
            this.pnlWorkSetting.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd2)).EndInit();
            this.pnlCycle.ResumeLayout(false);
            this.pnlCycle.PerformLayout();
            this.pnlSpeed.ResumeLayout(false);
            this.pnlSpeed.PerformLayout();
            this.pnlPMW.ResumeLayout(false);
            this.pnlPMW.PerformLayout();
            this.P4.ResumeLayout(false);
            this.pnlTempCompen.ResumeLayout(false);
            this.pnlTempCompen1.ResumeLayout(false);
            this.pnlTempCompen1.PerformLayout();
            this.pnlRange.ResumeLayout(false);
            this.pnlRang1.ResumeLayout(false);
            this.pnlRang1.PerformLayout();
            this.pnlTemperatureSource.ResumeLayout(false);
            this.pnlTemperatureSource1.ResumeLayout(false);
            this.pnlTemperatureSource1.PerformLayout();
            this.P7.ResumeLayout(false);
            this.pnlChannel.ResumeLayout(false);
            this.pnlChannel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelay)).EndInit();
            this.pnlAutomaticallyStaticSetting.ResumeLayout(false);
            this.pnlAutomaticallyStaticSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// P1, P2, P3, P6, P5 and P7 are the outer bands whose heights P1_VisibleChanged adds. The
        /// pnl panels inside them are the groups that showHeat shows according to each flag.
        /// </summary>
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlEnable;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel pnlTemperatureType;
        private System.Windows.Forms.Label lbTemperatureType;
        private System.Windows.Forms.ComboBox cbTempType;
        private System.Windows.Forms.Panel pnlFHType;
        private System.Windows.Forms.Label lbFHType;
        /// <summary>
        /// cbMode holds the floor heating type stored in bytFHMode. The modes themselves are in
        /// chbModeList and cbCurrentMode.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel pnlControlType;
        private System.Windows.Forms.ComboBox cbControlType;
        private System.Windows.Forms.Label lbControlType;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel pnlMode;
        /// <summary>
        /// Its five designer entries are replaced in showHeat whenever the list is shown.
        /// </summary>
        private System.Windows.Forms.CheckedListBox chbModeList;
        private System.Windows.Forms.Label lbFAN;
        private System.Windows.Forms.Panel P5;
        /// <summary>
        /// pnlWorkSetting, pnlFH and pnlTemperatureSource are public, unlike the other controls
        /// here, so a caller holding this control can reach them directly.
        /// </summary>
        public System.Windows.Forms.Panel pnlWorkSetting;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel pnlTempCompen;
        private System.Windows.Forms.Panel pnlTempCompen1;
        private System.Windows.Forms.Label lbCompenValue;
        private System.Windows.Forms.HScrollBar sbCompensate;
        private System.Windows.Forms.Label lbCompen;
        private System.Windows.Forms.Label lbTempCompensate;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.Panel pnlRang1;
        private System.Windows.Forms.Label lbHValue1;
        /// <summary>
        /// sbL1 and sbH1 keep the ScrollBar defaults of 0 to 100 from the designer until
        /// cbTempType_SelectedIndexChanged sets their bounds.
        /// </summary>
        private System.Windows.Forms.HScrollBar sbH1;
        private System.Windows.Forms.Label lbLValue1;
        private System.Windows.Forms.HScrollBar sbL1;
        private System.Windows.Forms.Label lbH1;
        private System.Windows.Forms.Label lbL1;
        private System.Windows.Forms.Label lbRange;
        public System.Windows.Forms.Panel pnlFH;
        private System.Windows.Forms.Panel pnlFH1;
        private System.Windows.Forms.TextBox txtFHDev;
        private System.Windows.Forms.Label lbACNum;
        private System.Windows.Forms.Label lbHVACSubID;
        private System.Windows.Forms.TextBox txtFHSub;
        private System.Windows.Forms.Label lbHVACDevID;
        private System.Windows.Forms.Label lbHvac;
        private System.Windows.Forms.ComboBox cbMaxPWM;
        private System.Windows.Forms.ComboBox cbMinPWM;
        private System.Windows.Forms.Label lbMinPWM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlSpeed;
        private System.Windows.Forms.Panel pnlPMW;
        private System.Windows.Forms.ComboBox cbHeatSpeed;
        private System.Windows.Forms.Label lbHeatSpeed;
        private System.Windows.Forms.Panel pnlCycle;
        private System.Windows.Forms.ComboBox cbCycle;
        private System.Windows.Forms.Label lbCycle;
        private System.Windows.Forms.Panel pnlTime;
        /// <summary>
        /// Going by their labels, numStart1 and numStart2 hold the day-start hour and minute, and
        /// numEnd1 and numEnd2 hold the night-start hour and minute.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numEnd2;
        private System.Windows.Forms.Label lbDay1;
        private System.Windows.Forms.NumericUpDown numEnd1;
        private System.Windows.Forms.NumericUpDown numStart1;
        private System.Windows.Forms.NumericUpDown numStart2;
        private System.Windows.Forms.Label lbDay2;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lb1;
        public System.Windows.Forms.Panel pnlTemperatureSource;
        private System.Windows.Forms.Panel pnlTemperatureSource1;
        private System.Windows.Forms.TextBox txtTempSource3;
        private System.Windows.Forms.Label lbTemperatureSource4;
        private System.Windows.Forms.TextBox txtTempSource2;
        private System.Windows.Forms.Label lbTemperatureSource2;
        private System.Windows.Forms.TextBox txtTempSource1;
        private System.Windows.Forms.Label lbTemperatureSource3;
        private System.Windows.Forms.Label lbTemperatureSource1;
        private System.Windows.Forms.ComboBox cbHeatSensor1;
        private System.Windows.Forms.Label lbTemperatureSource;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel pnlChannel;
        private System.Windows.Forms.Panel pnlChannel1;
        private System.Windows.Forms.Label lbFHChannel;
        /// <summary>
        /// Users cannot add or delete rows, so the stored relay list fixes the row count.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvRelay;
        private System.Windows.Forms.Panel pnlShowTemperature;
        private System.Windows.Forms.CheckBox chbShowTemperature;
        /// <summary>
        /// NumFH is a TextBox limited to three characters that holds the module channel.
        /// </summary>
        private System.Windows.Forms.TextBox NumFH;
        private System.Windows.Forms.Panel PnlModeTempearature;
        private System.Windows.Forms.Label lbHeatTemp2;
        private System.Windows.Forms.Label lbHeatTemp4;
        private System.Windows.Forms.Label lbHeatTemp3;
        private System.Windows.Forms.Label lbHeatTemp1;
        private System.Windows.Forms.Label lbHeatTempValue4;
        private System.Windows.Forms.Label lbHeatTempValue3;
        private System.Windows.Forms.Label lbHeatTempValue2;
        private System.Windows.Forms.Label lbHeatTempValue1;
        private System.Windows.Forms.HScrollBar sbHeatTemp4;
        private System.Windows.Forms.HScrollBar sbHeatTemp3;
        private System.Windows.Forms.HScrollBar sbHeatTemp2;
        /// <summary>
        /// sbHeatTemp1 starts with a designer minimum of 2, while the other three start at 5. When
        /// the mode temperature group is shown, showHeat sets all four bounds before their values.
        /// </summary>
        private System.Windows.Forms.HScrollBar sbHeatTemp1;
        private System.Windows.Forms.Label lbCurMode;
        private System.Windows.Forms.ComboBox cbCurrentMode;
        private System.Windows.Forms.Panel pnlAutomaticallyStaticSetting;
        private System.Windows.Forms.Label lbDifferentSetting;
        private System.Windows.Forms.HScrollBar sbDifferentSetting;
        private System.Windows.Forms.Label label3;
    }
}
