/*
 * Edits one panel's floor-heating settings, held in oPanel.DLPFH, through a WinForms user control.
 * The Load handler builds the item lists for the device type from INI captions, then
 * ShowFHInformation selects entries from the stored values while isRead keeps the min/max handlers
 * silent. After loading, changing the min or max temperature writes straight into DLPFH and raises
 * a static FloorHeating event. UpdateFloorheatingSettingToStruct later packs every control into a
 * 38-byte buffer and copies it back into the same DLPFH object. The order matters: lists must
 * exist before they are selected, and TemperatureModeForFH must run before the stored min, max and
 * protection values are picked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Settings panel for a panel's floor heating. ShowFHInformation loads oPanel.DLPFH into the
    /// controls, and UpdateFloorheatingSettingToStruct writes them back.
    /// </summary>
    public class UserFHSetControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer constructor: oPanel stays null, and the Load handler swallows the resulting
        /// exceptions.
        /// </summary>
        public UserFHSetControl()
        {
            // After this call only the designer-built controls exist; the device fields keep their
            // defaults (type 0, index -1).
            InitializeComponent();
        }

        #region ----------User Code---------- 

        /// <summary>
        /// Stays true from construction until ShowFHInformation finishes. While true, the min/max
        /// temperature handlers return at once, so filling and selecting the lists does not write
        /// into oPanel.DLPFH or raise TemperatureChangeEvent.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Panel whose DLPFH object is read while loading and written by the min/max handlers and
        /// by UpdateFloorheatingSettingToStruct; the same reference is handed to both target
        /// dialogs.
        /// </summary>
        HotelACPanel oPanel = null;
        /// <summary>
        /// Full name as the caller passed it, backslash part included; handed unchanged to both
        /// target dialogs.
        /// </summary>
        private string MyDevName = null;
        /// <summary>
        /// Device type code checked against the DLPPanelDeviceTypeList sets to choose item lists,
        /// which controls are visible and what chbHeat3 means.
        /// </summary>
        private int mywdDevicerType = 0;

        /// <summary>
        /// Index passed by the caller; in this class it is only stored and exposed through
        /// mintIDIndex.
        /// </summary>
        private int _mintIDIndex = -1;

        /// <summary>
        /// Plain read/write wrapper with no checks, so any int is accepted.
        /// </summary>
        public int mintIDIndex
        {
            set { _mintIDIndex = value; }
            get { return _mintIDIndex; }
        }

        /// <summary>
        /// Address bytes parsed from the device name by the four-argument constructor.
        /// </summary>
        private byte SubNetID;
        private byte DeviceID;
        /// <summary>
        /// strName must start with "subnet-device" before any backslash. For example, "1-23\Room"
        /// gives SubNetID 1 and DeviceID 23. A missing '-' or a part outside 0..255 throws here.
        /// </summary>
        public UserFHSetControl(HotelACPanel oPan, string strName, int intDeviceType , int intDIndex)
        {
            // Set before anything else, so the muted period covers construction, Load and
            // ShowFHInformation.
            isRead = true;
            InitializeComponent();
            oPanel = oPan;
            mywdDevicerType = intDeviceType;
            MyDevName = strName;
            mintIDIndex = intDIndex;
            // Split always returns at least one element, so [0] exists; a name with no backslash
            // is used whole.
            string MyDevAddr = strName.Split(new char[] { '\\' })[0].ToString();
            // Each part comes from a fresh split on '-'. Text after a second '-' is ignored, so
            // "1-23-5" still gives 1 and 23.
            SubNetID = Convert.ToByte(MyDevAddr.Split(new char[] { '-' })[0]);
            DeviceID = Convert.ToByte(MyDevAddr.Split(new char[] { '-' })[1]);
        }

        #endregion


        /// <summary>
        /// Index 0 is off and disables the temperature, range and working groups. Not guarded by
        /// isRead, so the mode event is raised during loading too.
        /// </summary>
        private void cbHeatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabling a GroupBox also disables its child controls, so the sensor, range and
            // working groups lock as a whole when heating is off. Index -1 (nothing selected)
            // counts as on.
            grpHeatTemp.Enabled = (cbHeatType.SelectedIndex != 0);
            grpWorking.Enabled = (cbHeatType.SelectedIndex != 0);
            groupBox2.Enabled = (cbHeatType.SelectedIndex != 0);

            // The static event gets the raw combo index: 0 for off, HeatType + 1 otherwise, and -1
            // while nothing is selected.
            FloorHeating.FloorHeatingModeEvent(cbHeatType.SelectedIndex);
        }

        /// <summary>
        /// Index 0 shows the "Master" button and locks the sensor, range and working groups; index
        /// 1 shows the relay button and unlocks them. The group changes apply only while cbControl
        /// is visible.
        /// </summary>
        private void cbControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For index 0 or 1 exactly one of the two buttons shows; for -1 both are hidden.
            btnRelay.Visible = (cbControl.SelectedIndex == 1);
            btnSlaves.Visible = (cbControl.SelectedIndex == 0);

            // While cbControl is not visible, the three groups keep whatever enabled state they
            // already had.
            if (cbControl.Visible == true)
            {
                if (cbControl.SelectedIndex == 0)
                {
                    // Index 0 also locks pnlSensor, which cbHeatType_SelectedIndexChanged never
                    // touches.
                    pnlSensor.Enabled = false;
                    groupBox2.Enabled = false;
                    grpWorking.Enabled = false;
                }
                else if (cbControl.SelectedIndex == 1)
                {
                    // Index 1 re-enables the groups even when heating is off. ShowFHInformation
                    // calls the heat type handler afterwards so that off still wins.
                    pnlSensor.Enabled = true;
                    groupBox2.Enabled = true;
                    grpWorking.Enabled = true;
                }
            }
        }

        private void btnSlaves_Click(object sender, EventArgs e)
        {
            // The module count given to the dialog is fixed at 0.
            byte bytModules;
            bytModules = 0;

            FrmHeatTargets fSlaves = new FrmHeatTargets(MyDevName, mywdDevicerType, oPanel, bytModules);
            // Modal: control comes back here only when the dialog closes. The dialog gets the same
            // oPanel reference this control edits.
            fSlaves.ShowDialog();
        }

        private void btnRelay_Click(object sender, EventArgs e)
        {
            int intModules;
            // Fixed at 0, as for the slaves dialog.
            intModules = 0;

            FrmCalculateTargetForColorDLP f = new FrmCalculateTargetForColorDLP(MyDevName, mywdDevicerType, oPanel, intModules);
            // Modal, with the same panel reference as the other dialog.
            f.ShowDialog();
        }

        /// <summary>
        /// Shared by all three source radio buttons. The address columns for sensors 1 and 2 are
        /// shown only when a source other than the inner sensor is chosen.
        /// </summary>
        private void rbHeat1_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the radio selection fires CheckedChanged on both the old and the new
            // button. Each call gives the same result, because it reads only rbHeat1.
            bool isShow = !rbHeat1.Checked;
            lbHeatSub.Visible = isShow;
            lbHeatDev.Visible = isShow;
            lbHeatChn.Visible = isShow;

            // Covers sensors 1 and 2 only; the rows for sensors 3 and 4 keep their visibility.
            for (int i = 0; i < 2; i++)
            {
                // Controls.Find(...)[0] throws if no control has that name.
                ComboBox cb = grpHeatTemp.Controls.Find("cbHeatSensor" + (i + 1).ToString(), true)[0] as ComboBox;
                if (cb != null) cb.Visible = isShow;
                // With searchAllChildren set to true, Find reaches into pnlSensor, where these
                // controls sit below grpHeatTemp.
                NumericUpDown num = grpHeatTemp.Controls.Find("NumSub" + (i + 1).ToString(), true)[0] as NumericUpDown;
                num.Visible = isShow;
                num = grpHeatTemp.Controls.Find("NumDev" + (i + 1).ToString(), true)[0] as NumericUpDown;
                num.Visible = isShow;
                num = grpHeatTemp.Controls.Find("NumChn" + (i + 1).ToString(), true)[0] as NumericUpDown;
                num.Visible = isShow;
            }
        }

        /// <summary>
        /// Index 0 turns off sensor 3, so its address fields and the protection temperature are
        /// locked.
        /// </summary>
        private void cbHeatSensor3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 0, including -1 when nothing is selected, enables the fields.
            if (cbHeatSensor3.SelectedIndex == 0)
            {
                NumSub3.Enabled = false;
                NumDev3.Enabled = false;
                NumChn3.Enabled = false;
                cbMaxTemp.Enabled = false;
            }
            else
            {
                NumSub3.Enabled = true;
                NumDev3.Enabled = true;
                NumChn3.Enabled = true;
                cbMaxTemp.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as sensor 3 but without the protection list; index -1 also enables.
        /// </summary>
        private void cbHeatSensor4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbHeatSensor4.SelectedIndex == 0)
            {
                NumSub4.Enabled = false;
                NumDev4.Enabled = false;
                NumChn4.Enabled = false;
            }
            else
            {
                NumSub4.Enabled = true;
                NumDev4.Enabled = true;
                NumChn4.Enabled = true;
            }
        }

        /// <summary>
        /// Strips the unit suffix, for example "18C" gives 18, then reports the current min/max
        /// pair.
        /// </summary>
        private void cbHeatMinTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            // Writes into the shared DLPFH object at once, without waiting for
            // UpdateFloorheatingSettingToStruct.
            FloorHeating oPanelFH = oPanel.DLPFH;
            string strValue = cbHeatMinTemp.Text;
            strValue = strValue.Replace("<=", "");
            strValue = strValue.Replace("C", "");
            strValue = strValue.Replace("F", "");
            // Items are always a number plus C or F, built by TemperatureModeForFH, and stop at
            // 176. The parsed text therefore fits a byte.
            oPanelFH.minTemp = Convert.ToByte(strValue);

            // Both bounds are sent, so the unchanged maximum goes along with the new minimum.
            FloorHeating.TemperatureChangeEvent(oPanelFH.minTemp, oPanelFH.maxTemp);
        }

        private void cbHeatMaxTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            // Mirror of the min handler for the upper bound; it is muted by isRead in the same
            // way.
            FloorHeating oPanelFH = oPanel.DLPFH;
            string strValue = cbHeatMaxTemp.Text;
            strValue = strValue.Replace("<=", "");
            strValue = strValue.Replace("C", "");
            strValue = strValue.Replace("F", "");
            oPanelFH.maxTemp = Convert.ToByte(strValue);

            FloorHeating.TemperatureChangeEvent(oPanelFH.minTemp, oPanelFH.maxTemp);
        }

        private void sbModeChaneover_ValueChanged(object sender, EventArgs e)
        {
            // The suffix is always "C", whatever bytTempType is. The designer text "20C" stays
            // until the value first changes, so a stored CompenValue of 1, equal to the start
            // value, leaves it showing.
            lbModeChangeOverValue.Text = sbModeChaneover.Value.ToString() + "C";

        }

        /// <summary>
        /// Rebuilds the min, max and protection lists for the panel's unit and selects the first
        /// entry of each. The caller must reselect the stored values afterwards.
        /// </summary>
        private void TemperatureModeForFH()
        {
            // bytTempType 0 means Celsius and 1 Fahrenheit; any other value leaves the lists as
            // they were. The Fahrenheit ranges match the Celsius ones: 41F = 5C, 95F = 35C, 176F =
            // 80C.
            if (oPanel.bytTempType == 0)
            {
                // All three lists are emptied first, so calling this again does not duplicate
                // items.
                cbHeatMinTemp.Items.Clear();
                cbHeatMaxTemp.Items.Clear();
                cbMaxTemp.Items.Clear();

                // 31 items each, 5C to 35C; index n shows 5 + n, so index 13 is "18C".
                for (int i = 5; i <= 35; i++)
                {
                    cbHeatMinTemp.Items.Add(i.ToString() + "C");
                    cbHeatMaxTemp.Items.Add(i.ToString() + "C");
                }
                // 76 items, 5C to 80C, for the protection list.
                for (int i = 5; i <= 80; i++)
                {
                    cbMaxTemp.Items.Add(i.ToString() + "C");
                }
                // Listed device types, or the global flag, widen all three lists to 5..99C. This
                // replaces the ranges just built.
                if ((DLPPanelDeviceTypeList.mintFHMaxTemperatureWith99DeviceType.Contains(mywdDevicerType) == true) || CsConst.isFHMaxTemperatureWith99)
                {
                    cbMaxTemp.Items.Clear();
                    cbHeatMinTemp.Items.Clear();
                    cbHeatMaxTemp.Items.Clear();
                    // 95 items in each list, 5C to 99C.
                    for (int i = 5; i <= 99; i++)
                    {
                        cbHeatMinTemp.Items.Add(i.ToString() + "C");
                        cbHeatMaxTemp.Items.Add(i.ToString() + "C");
                        cbMaxTemp.Items.Add(i.ToString() + "C");
                    }
                }

                // Selecting index 0 works because each branch above adds at least one item to
                // every list. These assignments raise the min/max handlers.
                cbHeatMinTemp.SelectedIndex = 0;
                cbHeatMaxTemp.SelectedIndex = 0;
                cbMaxTemp.SelectedIndex = 0;


            }
            else if (oPanel.bytTempType == 1)
            {
                cbHeatMinTemp.Items.Clear();
                cbHeatMaxTemp.Items.Clear();
                cbMaxTemp.Items.Clear();

                // 55 items each, 41F to 95F; the 99-degree widening is applied only in Celsius.
                for (int i = 41; i <= 95; i++)
                {
                    cbHeatMinTemp.Items.Add(i.ToString() + "F");
                    cbHeatMaxTemp.Items.Add(i.ToString() + "F");
                }
                // 136 items, 41F to 176F.
                for (int i = 41; i <= 176; i++)
                {
                    cbMaxTemp.Items.Add(i.ToString() + "F");
                }

                cbHeatMinTemp.SelectedIndex = 0;
                cbHeatMaxTemp.SelectedIndex = 0;
                cbMaxTemp.SelectedIndex = 0;

            }

        }

        /// <summary>
        /// Fills the controls from oPanel.DLPFH. It needs the item lists built in the Load handler
        /// first, because most fields are set by index. Any exception is only logged.
        /// </summary>
        private void ShowFHInformation()
        {
            try
            {
                isRead = true;
                // Same object as oPanel.DLPFH, so the fallback writes at the end change the
                // panel's data.
                FloorHeating DLPFH = oPanel.DLPFH;

                // A HeatEnable other than 0 or 1 leaves cbHeatType at -1, the state Load leaves it
                // in after Items.Clear.
                if (DLPFH.HeatEnable == 0) cbHeatType.SelectedIndex = 0;
                if (DLPFH.HeatEnable == 1)
                {
                    // Combo index 0 means off; indexes 1 and up carry HeatType + 1. A HeatType
                    // above 2 falls back to off.
                    if (DLPFH.HeatType <= 2) cbHeatType.SelectedIndex = DLPFH.HeatType + 1;
                    else cbHeatType.SelectedIndex = 0;
                }

                // Values 0 and 1 map straight to the two cbControl entries.
                if (DLPFH.ControlMode <= 1) cbControl.SelectedIndex = DLPFH.ControlMode;
                else cbControl.SelectedIndex = 0;
                // Both handlers are called directly because setting an unchanged SelectedIndex
                // raises no event. Control runs first so that heat type index 0 can then disable
                // the groups control mode 1 just enabled.
                cbControl_SelectedIndexChanged(null, null);
                cbHeatType_SelectedIndexChanged(null, null);

                // Must run before the stored min, max and protection values are selected, because
                // it rebuilds those lists. Its SelectedIndex = 0 calls reach the temperature
                // handlers, which isRead keeps silent.
                TemperatureModeForFH();

                // A SourceTemp above 2 changes no radio button. If none is checked,
                // UpdateFloorheatingSettingToStruct writes 0, since bytValue[1] keeps its default.
                if (DLPFH.SourceTemp == 0) rbHeat1.Checked = true;
                else if (DLPFH.SourceTemp == 1) rbHeat2.Checked = true;
                else if (DLPFH.SourceTemp == 2) rbHeat3.Checked = true;

                // A stored source beyond the item list falls back to the first entry. The list
                // holds two or three items depending on device type.
                if (DLPFH.OutDoorParam[0] <= cbHeatSensor1.Items.Count - 1)
                    cbHeatSensor1.SelectedIndex = DLPFH.OutDoorParam[0];
                else cbHeatSensor1.SelectedIndex = 0;
                // NumSub and NumDev accept 0..255, so any stored byte fits.
                NumSub1.Value = Convert.ToDecimal(DLPFH.OutDoorParam[1]);
                NumDev1.Value = Convert.ToDecimal(DLPFH.OutDoorParam[2]);
                // NumChn controls have Minimum 1, and a Value below Minimum throws. So a stored
                // channel of 0 is shown as 1.
                if (Convert.ToDecimal(DLPFH.OutDoorParam[3]) <= 0) { NumChn1.Value = 1; }
                else { NumChn1.Value = Convert.ToDecimal(DLPFH.OutDoorParam[3]); }


                // The second sensor uses the upper half of OutDoorParam: the selector at 4, then
                // subnet, device and channel at 5..7.
                if (DLPFH.OutDoorParam[4] <= cbHeatSensor2.Items.Count - 1)
                    cbHeatSensor2.SelectedIndex = DLPFH.OutDoorParam[4];
                else cbHeatSensor2.SelectedIndex = 0;
                NumSub2.Value = Convert.ToDecimal(DLPFH.OutDoorParam[5]);
                NumDev2.Value = Convert.ToDecimal(DLPFH.OutDoorParam[6]);
                if (Convert.ToDecimal(DLPFH.OutDoorParam[7]) <= 0) NumChn2.Value = 1;
                else NumChn2.Value = Convert.ToDecimal(DLPFH.OutDoorParam[7]);

                // Sensors 3 and 4 share SourceParam with the same 4-byte layout. Selecting here
                // fires the sensor 3 handler, which enables or locks its fields and the protection
                // list.
                if (DLPFH.SourceParam[0] <= cbHeatSensor3.Items.Count - 1)
                    cbHeatSensor3.SelectedIndex = DLPFH.SourceParam[0];
                else cbHeatSensor3.SelectedIndex = 0;
                NumSub3.Value = Convert.ToDecimal(DLPFH.SourceParam[1]);
                NumDev3.Value = Convert.ToDecimal(DLPFH.SourceParam[2]);
                if (Convert.ToDecimal(DLPFH.SourceParam[3]) <= 0) NumChn3.Value = 1;
                else NumChn3.Value = Convert.ToDecimal(DLPFH.SourceParam[3]);

                // Selecting here fires the sensor 4 handler, which sets the enabled state of its
                // three fields.
                if (DLPFH.SourceParam[4] <= cbHeatSensor4.Items.Count - 1)
                    cbHeatSensor4.SelectedIndex = DLPFH.SourceParam[4];
                else cbHeatSensor4.SelectedIndex = 0;
                NumSub4.Value = Convert.ToDecimal(DLPFH.SourceParam[5]);
                NumDev4.Value = Convert.ToDecimal(DLPFH.SourceParam[6]);
                if (Convert.ToDecimal(DLPFH.SourceParam[7]) <= 0) NumChn4.Value = 1;
                else NumChn4.Value = Convert.ToDecimal(DLPFH.SourceParam[7]);

                // Chooses the entry by its text, for example protect 45 with Celsius gives "45C".
                // A value not in the list gives -1, which the next line replaces with 0.
                if (oPanel.bytTempType == 0) cbMaxTemp.SelectedIndex = cbMaxTemp.Items.IndexOf(DLPFH.ProtectTemperature.ToString() + "C");
                else if (oPanel.bytTempType == 1) cbMaxTemp.SelectedIndex = cbMaxTemp.Items.IndexOf(DLPFH.ProtectTemperature.ToString() + "F");

                if (cbMaxTemp.SelectedIndex < 0) cbMaxTemp.SelectedIndex = 0;


                // Each checkbox treats 1 as checked and any other stored value as unchecked.
                if (DLPFH.PIDEnable == 1) chbHeat2.Checked = true;
                else chbHeat2.Checked = false;
                if (DLPFH.Switch == 1) chbHeat1.Checked = true;
                else chbHeat1.Checked = false;
                if (DLPFH.SysEnable[0] == 1) chbHeat3.Checked = true;
                else chbHeat3.Checked = false;

                // On these device types chbHeat3 shows ControlMode (1 = checked) instead of
                // SysEnable[0].
                if (DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(mywdDevicerType) == true)
                {
                    if (DLPFH.ControlMode == 1) chbHeat3.Checked = true;
                    else chbHeat3.Checked = false;
                }

                // SysEnable[1..3] feed the three sync checkboxes. They are loaded even on the
                // device types where Load hides them.
                if (DLPFH.SysEnable[1] == 1) chbHeat4.Checked = true;
                else chbHeat4.Checked = false;
                if (DLPFH.SysEnable[2] == 1) chbHeat5.Checked = true;
                else chbHeat5.Checked = false;
                if (DLPFH.SysEnable[3] == 1) chbHeat6.Checked = true;
                else chbHeat6.Checked = false;

                // OutputType maps to cbOutput's two designer entries; above 1 it falls back to the
                // first.
                if (DLPFH.OutputType <= 1) cbOutput.SelectedIndex = DLPFH.OutputType;
                else cbOutput.SelectedIndex = 0;

                // List positions stand for the stored codes themselves, not minutes: code 3
                // selects "5(M)".
                if (DLPFH.Cycle < cbCycle.Items.Count) cbCycle.SelectedIndex = DLPFH.Cycle;
                else cbCycle.SelectedIndex = 0;

                // On the 0..100% list the index equals the percentage. Values above 100 fall back
                // to the first entry.
                if (DLPFH.minPWM <= 100) cbMinPWM.SelectedIndex = DLPFH.minPWM;
                else cbMinPWM.SelectedIndex = 0;
                // For maxPWM, index n shows n%, so 40 selects "40%".
                if (DLPFH.maxPWM <= 100) cbMaxPWM.SelectedIndex = DLPFH.maxPWM;
                else cbMaxPWM.SelectedIndex = 0;

                // Speed 0..4 matches the five INI captions added in Load.
                if (DLPFH.Speed <= 4) cbHeatSpeed.SelectedIndex = DLPFH.Speed;
                else cbHeatSpeed.SelectedIndex = 0;

                // Hours above 23 or minutes above 59 leave the control at its previous value.
                if (DLPFH.TimeAry[0] <= 23) numStart1.Value = Convert.ToDecimal(DLPFH.TimeAry[0]);
                if (DLPFH.TimeAry[1] <= 59) numStart2.Value = Convert.ToDecimal(DLPFH.TimeAry[1]);
                if (DLPFH.TimeAry[2] <= 23) numEnd1.Value = Convert.ToDecimal(DLPFH.TimeAry[2]);
                if (DLPFH.TimeAry[3] <= 59) numEnd2.Value = Convert.ToDecimal(DLPFH.TimeAry[3]);

                // ModeAry needs at least five entries. Element i checks mode item i, and only the
                // value 1 checks it.
                for (int i = 0; i < 5; i++) chbListHeatMode.SetItemChecked(i, (DLPFH.ModeAry[i] == 1));

                //temperature mode changeover
                if ((DLPFH.CompenValue <= 5) && (DLPFH.CompenValue >= 1))
                {
                    // Values outside 1..5 keep the bar where it was, which is 1 on a fresh
                    // control.
                    sbModeChaneover.Value = DLPFH.CompenValue;
                }

                // Searched by text after TemperatureModeForFH has rebuilt the list; in Celsius a
                // minTemp of 18 finds "18C".
                if (oPanel.bytTempType == 0)
                    cbHeatMinTemp.SelectedIndex = cbHeatMinTemp.Items.IndexOf(DLPFH.minTemp.ToString() + "C");
                else if (oPanel.bytTempType == 1)
                    cbHeatMinTemp.SelectedIndex = cbHeatMinTemp.Items.IndexOf(DLPFH.minTemp.ToString() + "F");

                // Same text search for the maximum, with the panel's unit suffix.
                if (oPanel.bytTempType == 0)
                    cbHeatMaxTemp.SelectedIndex = cbHeatMaxTemp.Items.IndexOf(DLPFH.maxTemp.ToString() + "C");
                else if (oPanel.bytTempType == 1)
                    cbHeatMaxTemp.SelectedIndex = cbHeatMaxTemp.Items.IndexOf(DLPFH.maxTemp.ToString() + "F");

                // The stored minimum is not in the list (IndexOf gave -1). Select the first entry
                // and write that value back, since the handler is muted by isRead and would not do
                // it.
                if (cbHeatMinTemp.SelectedIndex < 0)
                {
                    cbHeatMinTemp.SelectedIndex = 0;
                    //save in object directly
                    string strValue = cbHeatMinTemp.Text;
                    strValue = strValue.Replace("<=", "");
                    strValue = strValue.Replace("C", "");
                    strValue = strValue.Replace("F", "");
                    // Example: a stored minTemp of 3 in Celsius is not in 5..35, so "5C" is
                    // selected and minTemp becomes 5.
                    DLPFH.minTemp = Convert.ToByte(strValue);
                }

                if (cbHeatMaxTemp.SelectedIndex < 0)
                {
                    cbHeatMaxTemp.SelectedIndex = 0;
                    //save in object directly
                    string strValue = cbHeatMaxTemp.Text;
                    strValue = strValue.Replace("<=", "");
                    strValue = strValue.Replace("C", "");
                    strValue = strValue.Replace("F", "");
                    // Same fallback: a stored 40 against a 5..35 list selects "5C" and sets
                    // maxTemp to 5.
                    DLPFH.maxTemp = Convert.ToByte(strValue);
                }

            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }

            // Cleared after the catch, so the temperature handlers become live even if loading
            // threw part way.
            isRead = false;
        }

        /// <summary>
        /// Builds the device-specific item lists before ShowFHInformation selects from them. Any
        /// exception here is swallowed, leaving the panel partly filled.
        /// </summary>
        private void UserFHSetControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Clearing resets each SelectedIndex to -1; ShowFHInformation later sets these.
                cbHeatType.Items.Clear();
                cbMinPWM.Items.Clear();
                cbMaxPWM.Items.Clear();

                // These device types offer only two heat modes and a five-step minimum PWM list.
                // The max PWM list and three sync checkboxes are hidden.
                if (DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(mywdDevicerType) == true) 
                {
                    // Captions come from the Public section of the default INI by key, so the
                    // shown text depends on that file.
                    cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00055", ""));
                    cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99886", ""));

                    // Label text changes because the max list and the dash next to it are hidden
                    // below.
                    lbMinPWM.Text = "Min PWM:";
                    // Five items, so on these types a minPWM value is a step: 0 is OFF, 1 is 5%,
                    // up to 4 for 20%.
                    cbMinPWM.Items.Add("OFF");
                    cbMinPWM.Items.Add("5%");
                    cbMinPWM.Items.Add("10%");
                    cbMinPWM.Items.Add("15%");
                    cbMinPWM.Items.Add("20%");
                    // cbMaxPWM is still filled though hidden. This lets ShowFHInformation select
                    // from it and UpdateFloorheatingSettingToStruct read a valid index.
                    for (int i = 0; i <= 100; i++)
                    {
                        cbMaxPWM.Items.Add(i.ToString() + "%");
                    }


                    // New caption for chbHeat3; on these types it stands for ControlMode when
                    // loading and saving.
                    chbHeat3.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99533", "");
                    chbHeat5.Visible = false;
                    chbHeat4.Visible = false;
                    chbHeat6.Visible = false;

                    // label2 is the dash between the two PWM lists.
                    label2.Visible = false;
                    cbMaxPWM.Visible = false;
                }
                else
                {
                    // Four entries: index 0 for off plus three entries for HeatType 0..2.
                    cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00055", ""));
                    cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99886", ""));
                    cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99887", ""));
                    cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99888", ""));
                    // 101 entries each, 0% to 100%, so the index equals the percentage.
                    for (int i = 0; i <= 100; i++)
                    {
                        cbMinPWM.Items.Add(i.ToString() + "%");
                        cbMaxPWM.Items.Add(i.ToString() + "%");
                    }
                }

                // Two entries; index 0 shows the Master button, index 1 the Relay button.
                cbControl.Items.Clear();
                cbControl.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99889", ""));
                cbControl.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99890", ""));

                ComboBox cbTemp;
                for (int i = 1; i <= 4; i++)
                {
                    // Searches the whole control tree by Name. A missing name would make [0]
                    // throw, and the empty catch would end loading.
                    cbTemp = this.Controls.Find("cbHeatSensor" + i.ToString(), true)[0] as ComboBox;
                    cbTemp.Items.Clear();
                    // Two base source entries for every device type.
                    cbTemp.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99647", ""));
                    cbTemp.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99891", ""));
                    // Only the newer setup device types get the third sensor source option.
                    if (DLPPanelDeviceTypeList.mintNewDLPFHSetupDeviceType.Contains(mywdDevicerType) == true)
                        cbTemp.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99892", ""));
                }

                cbHeatSpeed.Items.Clear();
                for (int i = 0; i < 5; i++)
                {
                    // Speed captions come from keys "00150" to "00154"; their order gives the
                    // stored speed value 0..4.
                    cbHeatSpeed.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0015" + i.ToString(), ""));
                }

                chbListHeatMode.Items.Clear();
                // Replaces the designer's mode captions; the checked positions still map to
                // ModeAry[0..4].
                chbListHeatMode.Items.AddRange(CsConst.FloorheatingModeLists);


                #region temperature mode changeover display
                // The changeover bar is shown only for the newer setup types, excluding the
                // special 162 type.
                if ((DLPPanelDeviceTypeList.mintNewDLPFHSetupDeviceType.Contains(mywdDevicerType) == false)
                    || (DLPPanelDeviceTypeList.mintDLP4PLCDDLPSpecial162.Contains(mywdDevicerType) == true))
                {
                    sbModeChaneover.Visible = false;
                    lbModeChangeover.Visible = false;
                    lbModeChangeOverValue.Visible = false;
                }
                #endregion

                // Selects by index and by item text, so it must follow all the list building
                // above.
                ShowFHInformation();
                // Runs after the values are filled, on the whole control.
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects the control values into a 38-byte buffer laid out by index, then copies them
        /// into oPanel.DLPFH. Nothing is written to the panel object if oPanel or DLPFH is null.
        /// </summary>
        public void UpdateFloorheatingSettingToStruct()
        {
            try
            {
                // The wait cursor is reset after the catch, so a failed conversion still restores
                // it.
                Cursor.Current = Cursors.WaitCursor;

                // Bytes left unset stay 0. Flags that are only set when checked therefore read as
                // 0 when unchecked.
                byte[] bytValue = new byte[38];

                // 1 for any enabled mode; 0 for off and for -1 when nothing is selected.
                if (cbHeatType.SelectedIndex > 0) bytValue[0] = 1;
                if (rbHeat1.Checked) bytValue[1] = 0;
                else if (rbHeat2.Checked) bytValue[1] = 1;
                else if (rbHeat3.Checked) bytValue[1] = 2;

                // A SelectedIndex of -1 makes Convert.ToByte throw, and the update ends in the
                // catch before anything is copied to DLPFH.
                bytValue[2] = Convert.ToByte(cbHeatSensor1.SelectedIndex);
                // The designer limits these to 0..255, so they fit a byte.
                bytValue[3] = Convert.ToByte(NumSub1.Value);
                bytValue[4] = Convert.ToByte(NumDev1.Value);
                bytValue[5] = Convert.ToByte(NumChn1.Value);

                bytValue[6] = Convert.ToByte(cbHeatSensor2.SelectedIndex);
                bytValue[7] = Convert.ToByte(NumSub2.Value);
                bytValue[8] = Convert.ToByte(NumDev2.Value);
                bytValue[9] = Convert.ToByte(NumChn2.Value);

                // Bytes 10..17 follow the SourceParam layout read in ShowFHInformation.
                bytValue[10] = Convert.ToByte(cbHeatSensor3.SelectedIndex);
                bytValue[11] = Convert.ToByte(NumSub3.Value);
                bytValue[12] = Convert.ToByte(NumDev3.Value);
                bytValue[13] = Convert.ToByte(NumChn3.Value);

                bytValue[14] = Convert.ToByte(cbHeatSensor4.SelectedIndex);
                bytValue[15] = Convert.ToByte(NumSub4.Value);
                bytValue[16] = Convert.ToByte(NumDev4.Value);
                bytValue[17] = Convert.ToByte(NumChn4.Value);

                // Byte 18 is PIDEnable. Bytes 19..23 are saved as list positions, the same way
                // ShowFHInformation selected them.
                if (chbHeat2.Checked) bytValue[18] = 1;
                bytValue[19] = Convert.ToByte(cbOutput.SelectedIndex);
                bytValue[20] = Convert.ToByte(cbMinPWM.SelectedIndex);
                bytValue[21] = Convert.ToByte(cbMaxPWM.SelectedIndex);
                bytValue[22] = Convert.ToByte(cbHeatSpeed.SelectedIndex);
                // Cycle is saved as its position in the eight-entry list, so "10(M)" saves 5.
                bytValue[23] = Convert.ToByte(cbCycle.SelectedIndex);


                // s1 supplies three leading zeros, so the mode string totals eight characters.
                string s1 = "000";
                string  s2 = "0";
                string  s3 = "0";
                string  s4 = "0";
                string  s5 = "0";
                string  s6 = "0";
                 
                if (chbListHeatMode.GetItemChecked(0)) s2 = "1";
                if (chbListHeatMode.GetItemChecked(1)) s3 = "1";
                if (chbListHeatMode.GetItemChecked(2)) s4 = "1";
                if (chbListHeatMode.GetItemChecked(3)) s5 = "1";
                if (chbListHeatMode.GetItemChecked(4)) s6 = "1";

                // Builds an 8-character bit string with mode item 0 in position 7 and item 4 in
                // position 3. For example, items 0 and 2 checked give "00000101". The read-back
                // below relies on these same positions.
                string s = s1 + s6 + s5 + s4 + s3 + s2;
                // BitToInt turns the string into the byte. IntToBit(..., 8) below turns it back,
                // which is why both sides must use the same positions.
                bytValue[24] = Convert.ToByte(GlobalClass.BitToInt(s));

                // Byte 25 is Switch, set from the "Always ON" checkbox.
                if (chbHeat1.Checked) bytValue[25] = 1;

                // Bytes 26..29 hold the day start hour and minute, then the night start hour and
                // minute, as the labels name them.
                bytValue[26] = Convert.ToByte(numStart1.Value);
                bytValue[27] = Convert.ToByte(numStart2.Value);
                bytValue[28] = Convert.ToByte(numEnd1.Value);
                bytValue[29] = Convert.ToByte(numEnd2.Value);

                // Protection temperature from its list text, so "45C" gives 45. Byte 31 is never
                // set and stays 0.
                string strTemp = cbMaxTemp.Text;
                strTemp = strTemp.Replace("<=", "");
                strTemp = strTemp.Replace("C", "");
                strTemp = strTemp.Replace("F", "");
                bytValue[30] = Convert.ToByte(strTemp);

                //save Master/Slaves mode 0 master 1 slaves (bytValue[32])
                bytValue[32] = Convert.ToByte(cbControl.SelectedIndex);
                // Heat type is stored as combo index minus 1, undoing the +1 used when showing it.
                if (cbHeatType.SelectedIndex > 0) { bytValue[33] = Convert.ToByte(cbHeatType.SelectedIndex - 1); }

                // Byte 34 carries chbHeat3 and becomes SysEnable[0].
                if (chbHeat3.Checked) bytValue[34] = 1;

                // Reused for the sync string: five leading zeros, then three flags, eight
                // characters in all.
                s1 = "00000";
                s2 = "0";
                    s3 = "0";
                s4 = "0";
                if (chbHeat4.Checked) s2 = "1";
                if (chbHeat5.Checked) s3 = "1";
                if (chbHeat6.Checked) s4 = "1";

                // Packs the three sync checkboxes into positions 5 to 7 of an 8-character bit
                // string. They are unpacked into SysEnable[1..3] below.
                s = s1 + s4 + s3 + s2;
                // Example: with only chbHeat4 checked the string is "00000001", and position 7 is
                // read back into SysEnable[1].
                bytValue[35] = Convert.ToByte(GlobalClass.BitToInt(s));

                // Written even when the changeover bar is hidden; it then carries the bar's
                // current value, 1..5.
                bytValue[36] = Convert.ToByte(sbModeChaneover.Value);

                // Checked only after the buffer is built, so with a null panel all the control
                // reads above still run but nothing is changed.
                if (oPanel == null) return;
                if (oPanel.DLPFH == null) return;

                // Fields are written one at a time from here, so an exception later leaves the
                // earlier fields already updated.
                oPanel.DLPFH.HeatEnable = bytValue[0];
                oPanel.DLPFH.SourceTemp = bytValue[1];

                // Sensor parameter arrays are reused when present; bytes 2..9 fill OutDoorParam
                // and 10..17 fill SourceParam.
                if (oPanel.DLPFH.OutDoorParam == null) oPanel.DLPFH.OutDoorParam = new byte[8];
                // Any existing OutDoorParam must hold at least 8 bytes for this copy.
                Array.Copy(bytValue, 2, oPanel.DLPFH.OutDoorParam, 0, 8);

                if (oPanel.DLPFH.SourceParam == null) oPanel.DLPFH.SourceParam = new byte[8];
                // Any existing SourceParam must likewise hold at least 8 bytes.
                Array.Copy(bytValue, 10, oPanel.DLPFH.SourceParam, 0, 8);

                oPanel.DLPFH.PIDEnable = bytValue[18];
                oPanel.DLPFH.OutputType = bytValue[19];
                oPanel.DLPFH.minPWM = bytValue[20];
                oPanel.DLPFH.maxPWM = bytValue[21];
                oPanel.DLPFH.Speed = bytValue[22];
                oPanel.DLPFH.Cycle = bytValue[23];

                // ModeAry, TimeAry and SysEnable are replaced with fresh zeroed arrays, so only
                // the flags set below end up as 1.
                oPanel.DLPFH.ModeAry = new byte[5];
                // Byte 24 is read right to left: position 7 is mode item 0 and position 3 is item
                // 4, the reverse of how the string was built.
                strTemp = GlobalClass.IntToBit(Convert.ToInt32(bytValue[24]), 8);

                if (strTemp.Substring(7, 1) == "1")
                    oPanel.DLPFH.ModeAry[0] = 1;
                if (strTemp.Substring(6, 1) == "1")
                    oPanel.DLPFH.ModeAry[1] = 1;
                if (strTemp.Substring(5, 1) == "1")
                    oPanel.DLPFH.ModeAry[2] = 1;
                if (strTemp.Substring(4, 1) == "1")
                    oPanel.DLPFH.ModeAry[3] = 1;
                if (strTemp.Substring(3, 1) == "1")
                    oPanel.DLPFH.ModeAry[4] = 1;

                // Switch comes from byte 25, 1 only when "Always ON" was checked.
                oPanel.DLPFH.Switch = bytValue[25];

                // A new four-byte array filled from bytes 26..29 on each call.
                oPanel.DLPFH.TimeAry = new byte[4];
                Array.Copy(bytValue, 26, oPanel.DLPFH.TimeAry, 0, 4);

                // ProtectTemperature keeps the list's unit, so a Fahrenheit panel stores a
                // Fahrenheit number such as 113.
                oPanel.DLPFH.ProtectTemperature = bytValue[30];
                // May be overridden below on RENVETO3PLCDDLP types.
                oPanel.DLPFH.ControlMode = bytValue[32];

                // When heating is off, the earlier HeatType is kept, because byte 33 is only
                // filled for an enabled mode.
                if (cbHeatType.SelectedIndex != 0) oPanel.DLPFH.HeatType = bytValue[33];

                oPanel.DLPFH.SysEnable = new byte[4];
                // SysEnable[0] comes from chbHeat3 on every device type, including those where
                // chbHeat3 also sets ControlMode.
                if (bytValue[34] == 1)
                    oPanel.DLPFH.SysEnable[0] = 1;
                // Positions 7, 6 and 5 hold chbHeat4, chbHeat5 and chbHeat6, in that order.
                strTemp = GlobalClass.IntToBit(Convert.ToInt32(bytValue[35]), 8);

                if (strTemp.Substring(7, 1) == "1")
                    oPanel.DLPFH.SysEnable[1] = 1;
                if (strTemp.Substring(6, 1) == "1")
                    oPanel.DLPFH.SysEnable[2] = 1;
                if (strTemp.Substring(5, 1) == "1")
                    oPanel.DLPFH.SysEnable[3] = 1;

                // The bar's designer range is 1..5, so CompenValue always lands there.
                oPanel.DLPFH.CompenValue = bytValue[36];

                // On these device types chbHeat3 stands for the control mode. It overrides the
                // ControlMode taken from cbControl above, mirroring how ShowFHInformation fills
                // chbHeat3 from ControlMode.
                if (DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(mywdDevicerType) == true)
                {
                    if (chbHeat3.Checked)
                        oPanel.DLPFH.ControlMode = 1;
                    else
                        oPanel.DLPFH.ControlMode = 0;


                }

                // Min and max are parsed from the list text, for example "25C" gives 25. If a list
                // is empty its Text is empty and Convert.ToByte throws, and the catch ends the
                // update with the fields written so far.
                strTemp = cbHeatMinTemp.Text;
                strTemp = strTemp.Replace("<=", "");
                strTemp = strTemp.Replace("C", "");
                strTemp = strTemp.Replace("F", "");
                // Written here whether or not the min handler already stored the same value.
                oPanel.DLPFH.minTemp = Convert.ToByte(strTemp);

                strTemp = cbHeatMaxTemp.Text;
                strTemp = strTemp.Replace("<=", "");
                strTemp = strTemp.Replace("C", "");
                strTemp = strTemp.Replace("F", "");
                // Same parsing for the maximum.
                oPanel.DLPFH.maxTemp = Convert.ToByte(strTemp);
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }

            // Reached on success and after any caught exception.
            Cursor.Current = Cursors.Default;
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container; InitializeComponent adds nothing to it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Child controls are disposed by the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, lays them out and wires the handlers. The Names set here
        /// matter, because the Load handler and rbHeat1_CheckedChanged look some controls up by
        /// Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.btnRelay = new System.Windows.Forms.Button();
            this.lbHeatType = new System.Windows.Forms.Label();
            this.cbHeatType = new System.Windows.Forms.ComboBox();
            this.cbControl = new System.Windows.Forms.ComboBox();
            this.btnSlaves = new System.Windows.Forms.Button();
            this.grpHeatTemp = new System.Windows.Forms.GroupBox();
            this.pnlSensor = new System.Windows.Forms.Panel();
            this.lbHeatChn = new System.Windows.Forms.Label();
            this.rbHeat1 = new System.Windows.Forms.RadioButton();
            this.lbHeatDev = new System.Windows.Forms.Label();
            this.rbHeat2 = new System.Windows.Forms.RadioButton();
            this.lbHeatSub = new System.Windows.Forms.Label();
            this.rbHeat3 = new System.Windows.Forms.RadioButton();
            this.NumChn2 = new System.Windows.Forms.NumericUpDown();
            this.cbHeatSensor1 = new System.Windows.Forms.ComboBox();
            this.NumDev2 = new System.Windows.Forms.NumericUpDown();
            this.NumSub1 = new System.Windows.Forms.NumericUpDown();
            this.NumSub2 = new System.Windows.Forms.NumericUpDown();
            this.NumDev1 = new System.Windows.Forms.NumericUpDown();
            this.cbHeatSensor2 = new System.Windows.Forms.ComboBox();
            this.NumChn1 = new System.Windows.Forms.NumericUpDown();
            this.panel49 = new System.Windows.Forms.Panel();
            this.cbMaxTemp = new System.Windows.Forms.ComboBox();
            this.lbSensor3 = new System.Windows.Forms.Label();
            this.cbHeatSensor3 = new System.Windows.Forms.ComboBox();
            this.NumSub3 = new System.Windows.Forms.NumericUpDown();
            this.NumChn3 = new System.Windows.Forms.NumericUpDown();
            this.NumDev3 = new System.Windows.Forms.NumericUpDown();
            this.panel27 = new System.Windows.Forms.Panel();
            this.lbSensor4 = new System.Windows.Forms.Label();
            this.cbHeatSensor4 = new System.Windows.Forms.ComboBox();
            this.NumSub4 = new System.Windows.Forms.NumericUpDown();
            this.NumChn4 = new System.Windows.Forms.NumericUpDown();
            this.NumDev4 = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbHeatMinTemp = new System.Windows.Forms.ComboBox();
            this.cbHeatMaxTemp = new System.Windows.Forms.ComboBox();
            this.lbHeatMaxTemp = new System.Windows.Forms.Label();
            this.grpWorking = new System.Windows.Forms.GroupBox();
            this.chbListHeatMode = new System.Windows.Forms.CheckedListBox();
            this.chbHeat3 = new System.Windows.Forms.CheckBox();
            this.chbHeat4 = new System.Windows.Forms.CheckBox();
            this.chbHeat5 = new System.Windows.Forms.CheckBox();
            this.chbHeat6 = new System.Windows.Forms.CheckBox();
            this.chbHeat2 = new System.Windows.Forms.CheckBox();
            this.chbHeat1 = new System.Windows.Forms.CheckBox();
            this.numEnd2 = new System.Windows.Forms.NumericUpDown();
            this.lb2 = new System.Windows.Forms.Label();
            this.numEnd1 = new System.Windows.Forms.NumericUpDown();
            this.numStart2 = new System.Windows.Forms.NumericUpDown();
            this.lb1 = new System.Windows.Forms.Label();
            this.numStart1 = new System.Windows.Forms.NumericUpDown();
            this.lbModeChangeOverValue = new System.Windows.Forms.Label();
            this.sbModeChaneover = new System.Windows.Forms.HScrollBar();
            this.lbModeChangeover = new System.Windows.Forms.Label();
            this.lbModeEnable = new System.Windows.Forms.Label();
            this.cbMaxPWM = new System.Windows.Forms.ComboBox();
            this.cbCycle = new System.Windows.Forms.ComboBox();
            this.cbHeatSpeed = new System.Windows.Forms.ComboBox();
            this.cbMinPWM = new System.Windows.Forms.ComboBox();
            this.cbOutput = new System.Windows.Forms.ComboBox();
            this.lbCycle = new System.Windows.Forms.Label();
            this.lbDay2 = new System.Windows.Forms.Label();
            this.lbDay1 = new System.Windows.Forms.Label();
            this.lbHeatSpeed = new System.Windows.Forms.Label();
            this.lbMinPWM = new System.Windows.Forms.Label();
            this.lbOutput = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbDevice.SuspendLayout();
            this.grpHeatTemp.SuspendLayout();
            this.pnlSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn1)).BeginInit();
            this.panel49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev3)).BeginInit();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev4)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grpWorking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.btnRelay);
            this.gbDevice.Controls.Add(this.lbHeatType);
            this.gbDevice.Controls.Add(this.cbHeatType);
            this.gbDevice.Controls.Add(this.cbControl);
            this.gbDevice.Controls.Add(this.btnSlaves);
            this.gbDevice.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDevice.Location = new System.Drawing.Point(5, 4);
            this.gbDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDevice.Size = new System.Drawing.Size(671, 62);
            this.gbDevice.TabIndex = 22;
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = "Device Information";
            // 
            // btnRelay
            // 
            this.btnRelay.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnRelay.Location = new System.Drawing.Point(535, 24);
            this.btnRelay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRelay.Name = "btnRelay";
            this.btnRelay.Size = new System.Drawing.Size(75, 28);
            this.btnRelay.TabIndex = 112;
            this.btnRelay.Text = "Relay";
            this.btnRelay.UseVisualStyleBackColor = true;
            this.btnRelay.Click += new System.EventHandler(this.btnRelay_Click);
            // 
            // lbHeatType
            // 
            this.lbHeatType.AutoSize = true;
            this.lbHeatType.Location = new System.Drawing.Point(15, 26);
            this.lbHeatType.Name = "lbHeatType";
            this.lbHeatType.Size = new System.Drawing.Size(68, 26);
            this.lbHeatType.TabIndex = 0;
            this.lbHeatType.Text = "Mode:";
            // 
            // cbHeatType
            // 
            this.cbHeatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatType.FormattingEnabled = true;
            this.cbHeatType.Location = new System.Drawing.Point(148, 23);
            this.cbHeatType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatType.Name = "cbHeatType";
            this.cbHeatType.Size = new System.Drawing.Size(133, 34);
            this.cbHeatType.TabIndex = 1;
            this.cbHeatType.SelectedIndexChanged += new System.EventHandler(this.cbHeatType_SelectedIndexChanged);
            // 
            // cbControl
            // 
            this.cbControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControl.FormattingEnabled = true;
            this.cbControl.Location = new System.Drawing.Point(293, 23);
            this.cbControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbControl.Name = "cbControl";
            this.cbControl.Size = new System.Drawing.Size(133, 34);
            this.cbControl.TabIndex = 3;
            this.cbControl.SelectedIndexChanged += new System.EventHandler(this.cbControl_SelectedIndexChanged);
            // 
            // btnSlaves
            // 
            this.btnSlaves.Location = new System.Drawing.Point(446, 24);
            this.btnSlaves.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSlaves.Name = "btnSlaves";
            this.btnSlaves.Size = new System.Drawing.Size(73, 28);
            this.btnSlaves.TabIndex = 106;
            this.btnSlaves.Text = "Master";
            this.btnSlaves.UseVisualStyleBackColor = true;
            this.btnSlaves.Click += new System.EventHandler(this.btnSlaves_Click);
            // 
            // grpHeatTemp
            // 
            this.grpHeatTemp.BackColor = System.Drawing.Color.White;
            this.grpHeatTemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpHeatTemp.Controls.Add(this.pnlSensor);
            this.grpHeatTemp.Controls.Add(this.panel49);
            this.grpHeatTemp.Controls.Add(this.panel27);
            this.grpHeatTemp.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpHeatTemp.Location = new System.Drawing.Point(7, 70);
            this.grpHeatTemp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpHeatTemp.Name = "grpHeatTemp";
            this.grpHeatTemp.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpHeatTemp.Size = new System.Drawing.Size(669, 203);
            this.grpHeatTemp.TabIndex = 23;
            this.grpHeatTemp.TabStop = false;
            this.grpHeatTemp.Text = "Temperature sensor";
            // 
            // pnlSensor
            // 
            this.pnlSensor.Controls.Add(this.lbHeatChn);
            this.pnlSensor.Controls.Add(this.rbHeat1);
            this.pnlSensor.Controls.Add(this.lbHeatDev);
            this.pnlSensor.Controls.Add(this.rbHeat2);
            this.pnlSensor.Controls.Add(this.lbHeatSub);
            this.pnlSensor.Controls.Add(this.rbHeat3);
            this.pnlSensor.Controls.Add(this.NumChn2);
            this.pnlSensor.Controls.Add(this.cbHeatSensor1);
            this.pnlSensor.Controls.Add(this.NumDev2);
            this.pnlSensor.Controls.Add(this.NumSub1);
            this.pnlSensor.Controls.Add(this.NumSub2);
            this.pnlSensor.Controls.Add(this.NumDev1);
            this.pnlSensor.Controls.Add(this.cbHeatSensor2);
            this.pnlSensor.Controls.Add(this.NumChn1);
            this.pnlSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSensor.Location = new System.Drawing.Point(3, 30);
            this.pnlSensor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSensor.Name = "pnlSensor";
            this.pnlSensor.Size = new System.Drawing.Size(663, 94);
            this.pnlSensor.TabIndex = 24;
            // 
            // lbHeatChn
            // 
            this.lbHeatChn.AutoSize = true;
            this.lbHeatChn.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeatChn.Location = new System.Drawing.Point(524, 0);
            this.lbHeatChn.Name = "lbHeatChn";
            this.lbHeatChn.Size = new System.Drawing.Size(81, 26);
            this.lbHeatChn.TabIndex = 33;
            this.lbHeatChn.Text = "Channel";
            // 
            // rbHeat1
            // 
            this.rbHeat1.AutoSize = true;
            this.rbHeat1.Location = new System.Drawing.Point(3, 6);
            this.rbHeat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHeat1.Name = "rbHeat1";
            this.rbHeat1.Size = new System.Drawing.Size(141, 30);
            this.rbHeat1.TabIndex = 3;
            this.rbHeat1.TabStop = true;
            this.rbHeat1.Tag = "0";
            this.rbHeat1.Text = "Inner sensor";
            this.rbHeat1.UseVisualStyleBackColor = true;
            this.rbHeat1.CheckedChanged += new System.EventHandler(this.rbHeat1_CheckedChanged);
            // 
            // lbHeatDev
            // 
            this.lbHeatDev.AutoSize = true;
            this.lbHeatDev.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeatDev.Location = new System.Drawing.Point(443, 0);
            this.lbHeatDev.Name = "lbHeatDev";
            this.lbHeatDev.Size = new System.Drawing.Size(91, 26);
            this.lbHeatDev.TabIndex = 32;
            this.lbHeatDev.Text = "Device ID";
            // 
            // rbHeat2
            // 
            this.rbHeat2.AutoSize = true;
            this.rbHeat2.Location = new System.Drawing.Point(3, 37);
            this.rbHeat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHeat2.Name = "rbHeat2";
            this.rbHeat2.Size = new System.Drawing.Size(160, 30);
            this.rbHeat2.TabIndex = 4;
            this.rbHeat2.TabStop = true;
            this.rbHeat2.Tag = "1";
            this.rbHeat2.Text = "Read from bus";
            this.rbHeat2.UseVisualStyleBackColor = true;
            this.rbHeat2.CheckedChanged += new System.EventHandler(this.rbHeat1_CheckedChanged);
            // 
            // lbHeatSub
            // 
            this.lbHeatSub.AutoSize = true;
            this.lbHeatSub.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeatSub.Location = new System.Drawing.Point(371, 0);
            this.lbHeatSub.Name = "lbHeatSub";
            this.lbHeatSub.Size = new System.Drawing.Size(95, 26);
            this.lbHeatSub.TabIndex = 31;
            this.lbHeatSub.Text = "Subnet ID";
            // 
            // rbHeat3
            // 
            this.rbHeat3.AutoSize = true;
            this.rbHeat3.Location = new System.Drawing.Point(3, 66);
            this.rbHeat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHeat3.Name = "rbHeat3";
            this.rbHeat3.Size = new System.Drawing.Size(204, 30);
            this.rbHeat3.TabIndex = 5;
            this.rbHeat3.TabStop = true;
            this.rbHeat3.Tag = "2";
            this.rbHeat3.Text = "Average of In && Out";
            this.rbHeat3.UseVisualStyleBackColor = true;
            this.rbHeat3.CheckedChanged += new System.EventHandler(this.rbHeat1_CheckedChanged);
            // 
            // NumChn2
            // 
            this.NumChn2.Location = new System.Drawing.Point(527, 62);
            this.NumChn2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumChn2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumChn2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumChn2.Name = "NumChn2";
            this.NumChn2.Size = new System.Drawing.Size(60, 33);
            this.NumChn2.TabIndex = 30;
            this.NumChn2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cbHeatSensor1
            // 
            this.cbHeatSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor1.FormattingEnabled = true;
            this.cbHeatSensor1.Location = new System.Drawing.Point(217, 27);
            this.cbHeatSensor1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatSensor1.Name = "cbHeatSensor1";
            this.cbHeatSensor1.Size = new System.Drawing.Size(131, 34);
            this.cbHeatSensor1.TabIndex = 23;
            // 
            // NumDev2
            // 
            this.NumDev2.Location = new System.Drawing.Point(450, 62);
            this.NumDev2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumDev2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumDev2.Name = "NumDev2";
            this.NumDev2.Size = new System.Drawing.Size(60, 33);
            this.NumDev2.TabIndex = 29;
            // 
            // NumSub1
            // 
            this.NumSub1.Location = new System.Drawing.Point(376, 28);
            this.NumSub1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumSub1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumSub1.Name = "NumSub1";
            this.NumSub1.Size = new System.Drawing.Size(60, 33);
            this.NumSub1.TabIndex = 24;
            // 
            // NumSub2
            // 
            this.NumSub2.Location = new System.Drawing.Point(376, 62);
            this.NumSub2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumSub2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumSub2.Name = "NumSub2";
            this.NumSub2.Size = new System.Drawing.Size(60, 33);
            this.NumSub2.TabIndex = 28;
            // 
            // NumDev1
            // 
            this.NumDev1.Location = new System.Drawing.Point(450, 28);
            this.NumDev1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumDev1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumDev1.Name = "NumDev1";
            this.NumDev1.Size = new System.Drawing.Size(60, 33);
            this.NumDev1.TabIndex = 25;
            // 
            // cbHeatSensor2
            // 
            this.cbHeatSensor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor2.FormattingEnabled = true;
            this.cbHeatSensor2.Location = new System.Drawing.Point(217, 63);
            this.cbHeatSensor2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatSensor2.Name = "cbHeatSensor2";
            this.cbHeatSensor2.Size = new System.Drawing.Size(131, 34);
            this.cbHeatSensor2.TabIndex = 27;
            // 
            // NumChn1
            // 
            this.NumChn1.Location = new System.Drawing.Point(527, 28);
            this.NumChn1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumChn1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumChn1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumChn1.Name = "NumChn1";
            this.NumChn1.Size = new System.Drawing.Size(60, 33);
            this.NumChn1.TabIndex = 26;
            this.NumChn1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.cbMaxTemp);
            this.panel49.Controls.Add(this.lbSensor3);
            this.panel49.Controls.Add(this.cbHeatSensor3);
            this.panel49.Controls.Add(this.NumSub3);
            this.panel49.Controls.Add(this.NumChn3);
            this.panel49.Controls.Add(this.NumDev3);
            this.panel49.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel49.Location = new System.Drawing.Point(3, 124);
            this.panel49.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(663, 36);
            this.panel49.TabIndex = 22;
            // 
            // cbMaxTemp
            // 
            this.cbMaxTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxTemp.FormattingEnabled = true;
            this.cbMaxTemp.Location = new System.Drawing.Point(590, 3);
            this.cbMaxTemp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMaxTemp.Name = "cbMaxTemp";
            this.cbMaxTemp.Size = new System.Drawing.Size(49, 34);
            this.cbMaxTemp.TabIndex = 20;
            // 
            // lbSensor3
            // 
            this.lbSensor3.AutoSize = true;
            this.lbSensor3.Location = new System.Drawing.Point(4, 7);
            this.lbSensor3.Name = "lbSensor3";
            this.lbSensor3.Size = new System.Drawing.Size(219, 26);
            this.lbSensor3.TabIndex = 7;
            this.lbSensor3.Text = "Protection temperature:";
            // 
            // cbHeatSensor3
            // 
            this.cbHeatSensor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor3.FormattingEnabled = true;
            this.cbHeatSensor3.Location = new System.Drawing.Point(217, 3);
            this.cbHeatSensor3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatSensor3.Name = "cbHeatSensor3";
            this.cbHeatSensor3.Size = new System.Drawing.Size(131, 34);
            this.cbHeatSensor3.TabIndex = 9;
            this.cbHeatSensor3.SelectedIndexChanged += new System.EventHandler(this.cbHeatSensor3_SelectedIndexChanged);
            // 
            // NumSub3
            // 
            this.NumSub3.Location = new System.Drawing.Point(376, 2);
            this.NumSub3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumSub3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumSub3.Name = "NumSub3";
            this.NumSub3.Size = new System.Drawing.Size(60, 33);
            this.NumSub3.TabIndex = 13;
            // 
            // NumChn3
            // 
            this.NumChn3.Location = new System.Drawing.Point(527, 3);
            this.NumChn3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumChn3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumChn3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumChn3.Name = "NumChn3";
            this.NumChn3.Size = new System.Drawing.Size(60, 33);
            this.NumChn3.TabIndex = 17;
            this.NumChn3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // NumDev3
            // 
            this.NumDev3.Location = new System.Drawing.Point(450, 3);
            this.NumDev3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumDev3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumDev3.Name = "NumDev3";
            this.NumDev3.Size = new System.Drawing.Size(60, 33);
            this.NumDev3.TabIndex = 15;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.lbSensor4);
            this.panel27.Controls.Add(this.cbHeatSensor4);
            this.panel27.Controls.Add(this.NumSub4);
            this.panel27.Controls.Add(this.NumChn4);
            this.panel27.Controls.Add(this.NumDev4);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel27.Location = new System.Drawing.Point(3, 160);
            this.panel27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(663, 39);
            this.panel27.TabIndex = 21;
            // 
            // lbSensor4
            // 
            this.lbSensor4.AutoSize = true;
            this.lbSensor4.Location = new System.Drawing.Point(5, 5);
            this.lbSensor4.Name = "lbSensor4";
            this.lbSensor4.Size = new System.Drawing.Size(202, 26);
            this.lbSensor4.TabIndex = 8;
            this.lbSensor4.Text = "Outdoor temperature:";
            // 
            // cbHeatSensor4
            // 
            this.cbHeatSensor4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor4.FormattingEnabled = true;
            this.cbHeatSensor4.Location = new System.Drawing.Point(217, 3);
            this.cbHeatSensor4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatSensor4.Name = "cbHeatSensor4";
            this.cbHeatSensor4.Size = new System.Drawing.Size(131, 34);
            this.cbHeatSensor4.TabIndex = 10;
            this.cbHeatSensor4.SelectedIndexChanged += new System.EventHandler(this.cbHeatSensor4_SelectedIndexChanged);
            // 
            // NumSub4
            // 
            this.NumSub4.Location = new System.Drawing.Point(376, 3);
            this.NumSub4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumSub4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumSub4.Name = "NumSub4";
            this.NumSub4.Size = new System.Drawing.Size(60, 33);
            this.NumSub4.TabIndex = 14;
            // 
            // NumChn4
            // 
            this.NumChn4.Location = new System.Drawing.Point(527, 3);
            this.NumChn4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumChn4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumChn4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumChn4.Name = "NumChn4";
            this.NumChn4.Size = new System.Drawing.Size(60, 33);
            this.NumChn4.TabIndex = 18;
            this.NumChn4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // NumDev4
            // 
            this.NumDev4.Location = new System.Drawing.Point(450, 3);
            this.NumDev4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NumDev4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumDev4.Name = "NumDev4";
            this.NumDev4.Size = new System.Drawing.Size(60, 33);
            this.NumDev4.TabIndex = 16;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbHeatMinTemp);
            this.groupBox2.Controls.Add(this.cbHeatMaxTemp);
            this.groupBox2.Controls.Add(this.lbHeatMaxTemp);
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(8, 274);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(668, 50);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Temperature range";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 26);
            this.label3.TabIndex = 21;
            this.label3.Text = "Range from:";
            // 
            // cbHeatMinTemp
            // 
            this.cbHeatMinTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatMinTemp.FormattingEnabled = true;
            this.cbHeatMinTemp.Location = new System.Drawing.Point(222, 16);
            this.cbHeatMinTemp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatMinTemp.Name = "cbHeatMinTemp";
            this.cbHeatMinTemp.Size = new System.Drawing.Size(54, 34);
            this.cbHeatMinTemp.TabIndex = 18;
            this.cbHeatMinTemp.SelectedIndexChanged += new System.EventHandler(this.cbHeatMinTemp_SelectedIndexChanged);
            // 
            // cbHeatMaxTemp
            // 
            this.cbHeatMaxTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatMaxTemp.FormattingEnabled = true;
            this.cbHeatMaxTemp.Location = new System.Drawing.Point(319, 16);
            this.cbHeatMaxTemp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatMaxTemp.Name = "cbHeatMaxTemp";
            this.cbHeatMaxTemp.Size = new System.Drawing.Size(48, 34);
            this.cbHeatMaxTemp.TabIndex = 20;
            this.cbHeatMaxTemp.SelectedIndexChanged += new System.EventHandler(this.cbHeatMaxTemp_SelectedIndexChanged);
            // 
            // lbHeatMaxTemp
            // 
            this.lbHeatMaxTemp.AutoSize = true;
            this.lbHeatMaxTemp.Location = new System.Drawing.Point(282, 20);
            this.lbHeatMaxTemp.Name = "lbHeatMaxTemp";
            this.lbHeatMaxTemp.Size = new System.Drawing.Size(31, 26);
            this.lbHeatMaxTemp.TabIndex = 19;
            this.lbHeatMaxTemp.Text = "To";
            // 
            // grpWorking
            // 
            this.grpWorking.BackColor = System.Drawing.Color.White;
            this.grpWorking.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpWorking.Controls.Add(this.chbListHeatMode);
            this.grpWorking.Controls.Add(this.chbHeat3);
            this.grpWorking.Controls.Add(this.chbHeat4);
            this.grpWorking.Controls.Add(this.chbHeat5);
            this.grpWorking.Controls.Add(this.chbHeat6);
            this.grpWorking.Controls.Add(this.chbHeat2);
            this.grpWorking.Controls.Add(this.chbHeat1);
            this.grpWorking.Controls.Add(this.numEnd2);
            this.grpWorking.Controls.Add(this.lb2);
            this.grpWorking.Controls.Add(this.numEnd1);
            this.grpWorking.Controls.Add(this.numStart2);
            this.grpWorking.Controls.Add(this.lb1);
            this.grpWorking.Controls.Add(this.numStart1);
            this.grpWorking.Controls.Add(this.lbModeChangeOverValue);
            this.grpWorking.Controls.Add(this.sbModeChaneover);
            this.grpWorking.Controls.Add(this.lbModeChangeover);
            this.grpWorking.Controls.Add(this.lbModeEnable);
            this.grpWorking.Controls.Add(this.cbMaxPWM);
            this.grpWorking.Controls.Add(this.cbCycle);
            this.grpWorking.Controls.Add(this.cbHeatSpeed);
            this.grpWorking.Controls.Add(this.cbMinPWM);
            this.grpWorking.Controls.Add(this.cbOutput);
            this.grpWorking.Controls.Add(this.lbCycle);
            this.grpWorking.Controls.Add(this.lbDay2);
            this.grpWorking.Controls.Add(this.lbDay1);
            this.grpWorking.Controls.Add(this.lbHeatSpeed);
            this.grpWorking.Controls.Add(this.lbMinPWM);
            this.grpWorking.Controls.Add(this.lbOutput);
            this.grpWorking.Controls.Add(this.label2);
            this.grpWorking.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpWorking.Location = new System.Drawing.Point(8, 324);
            this.grpWorking.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpWorking.Name = "grpWorking";
            this.grpWorking.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpWorking.Size = new System.Drawing.Size(668, 227);
            this.grpWorking.TabIndex = 25;
            this.grpWorking.TabStop = false;
            this.grpWorking.Text = "Working setting";
            // 
            // chbListHeatMode
            // 
            this.chbListHeatMode.CheckOnClick = true;
            this.chbListHeatMode.ColumnWidth = 70;
            this.chbListHeatMode.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbListHeatMode.FormattingEnabled = true;
            this.chbListHeatMode.Items.AddRange(new object[] {
            "Normal",
            "Day",
            "Night",
            "Away",
            "Time"});
            this.chbListHeatMode.Location = new System.Drawing.Point(222, 126);
            this.chbListHeatMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.chbListHeatMode.MultiColumn = true;
            this.chbListHeatMode.Name = "chbListHeatMode";
            this.chbListHeatMode.Size = new System.Drawing.Size(391, 32);
            this.chbListHeatMode.TabIndex = 110;
            // 
            // chbHeat3
            // 
            this.chbHeat3.AutoSize = true;
            this.chbHeat3.Location = new System.Drawing.Point(315, 165);
            this.chbHeat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbHeat3.Name = "chbHeat3";
            this.chbHeat3.Size = new System.Drawing.Size(169, 30);
            this.chbHeat3.TabIndex = 102;
            this.chbHeat3.Text = "Sync command";
            this.chbHeat3.UseVisualStyleBackColor = true;
            // 
            // chbHeat4
            // 
            this.chbHeat4.AutoSize = true;
            this.chbHeat4.Location = new System.Drawing.Point(162, 186);
            this.chbHeat4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbHeat4.Name = "chbHeat4";
            this.chbHeat4.Size = new System.Drawing.Size(153, 30);
            this.chbHeat4.TabIndex = 101;
            this.chbHeat4.Text = "Sync ON/OFF";
            this.chbHeat4.UseVisualStyleBackColor = true;
            // 
            // chbHeat5
            // 
            this.chbHeat5.AutoSize = true;
            this.chbHeat5.Location = new System.Drawing.Point(14, 186);
            this.chbHeat5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbHeat5.Name = "chbHeat5";
            this.chbHeat5.Size = new System.Drawing.Size(133, 30);
            this.chbHeat5.TabIndex = 100;
            this.chbHeat5.Text = "Sync Mode";
            this.chbHeat5.UseVisualStyleBackColor = true;
            // 
            // chbHeat6
            // 
            this.chbHeat6.AutoSize = true;
            this.chbHeat6.Location = new System.Drawing.Point(314, 186);
            this.chbHeat6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbHeat6.Name = "chbHeat6";
            this.chbHeat6.Size = new System.Drawing.Size(191, 30);
            this.chbHeat6.TabIndex = 99;
            this.chbHeat6.Text = "Sync Temperature";
            this.chbHeat6.UseVisualStyleBackColor = true;
            // 
            // chbHeat2
            // 
            this.chbHeat2.AutoSize = true;
            this.chbHeat2.Location = new System.Drawing.Point(14, 165);
            this.chbHeat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbHeat2.Name = "chbHeat2";
            this.chbHeat2.Size = new System.Drawing.Size(129, 30);
            this.chbHeat2.TabIndex = 98;
            this.chbHeat2.Text = "Enable PID";
            this.chbHeat2.UseVisualStyleBackColor = true;
            // 
            // chbHeat1
            // 
            this.chbHeat1.AutoSize = true;
            this.chbHeat1.Location = new System.Drawing.Point(163, 165);
            this.chbHeat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbHeat1.Name = "chbHeat1";
            this.chbHeat1.Size = new System.Drawing.Size(131, 30);
            this.chbHeat1.TabIndex = 97;
            this.chbHeat1.Text = "Always ON";
            this.chbHeat1.UseVisualStyleBackColor = true;
            // 
            // numEnd2
            // 
            this.numEnd2.Location = new System.Drawing.Point(574, 90);
            this.numEnd2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEnd2.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numEnd2.Name = "numEnd2";
            this.numEnd2.Size = new System.Drawing.Size(60, 33);
            this.numEnd2.TabIndex = 90;
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(563, 95);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(18, 26);
            this.lb2.TabIndex = 89;
            this.lb2.Text = ":";
            // 
            // numEnd1
            // 
            this.numEnd1.Location = new System.Drawing.Point(503, 90);
            this.numEnd1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEnd1.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numEnd1.Name = "numEnd1";
            this.numEnd1.Size = new System.Drawing.Size(60, 33);
            this.numEnd1.TabIndex = 88;
            // 
            // numStart2
            // 
            this.numStart2.Location = new System.Drawing.Point(291, 88);
            this.numStart2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numStart2.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numStart2.Name = "numStart2";
            this.numStart2.Size = new System.Drawing.Size(60, 33);
            this.numStart2.TabIndex = 87;
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(282, 93);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(18, 26);
            this.lb1.TabIndex = 86;
            this.lb1.Text = ":";
            // 
            // numStart1
            // 
            this.numStart1.Location = new System.Drawing.Point(222, 88);
            this.numStart1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numStart1.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numStart1.Name = "numStart1";
            this.numStart1.Size = new System.Drawing.Size(60, 33);
            this.numStart1.TabIndex = 85;
            // 
            // lbModeChangeOverValue
            // 
            this.lbModeChangeOverValue.AutoSize = true;
            this.lbModeChangeOverValue.Location = new System.Drawing.Point(538, 157);
            this.lbModeChangeOverValue.Name = "lbModeChangeOverValue";
            this.lbModeChangeOverValue.Size = new System.Drawing.Size(45, 26);
            this.lbModeChangeOverValue.TabIndex = 84;
            this.lbModeChangeOverValue.Text = "20C";
            // 
            // sbModeChaneover
            // 
            this.sbModeChaneover.LargeChange = 1;
            this.sbModeChaneover.Location = new System.Drawing.Point(418, 157);
            this.sbModeChaneover.Maximum = 5;
            this.sbModeChaneover.Minimum = 1;
            this.sbModeChaneover.Name = "sbModeChaneover";
            this.sbModeChaneover.Size = new System.Drawing.Size(116, 16);
            this.sbModeChaneover.TabIndex = 83;
            this.sbModeChaneover.Value = 1;
            this.sbModeChaneover.ValueChanged += new System.EventHandler(this.sbModeChaneover_ValueChanged);
            // 
            // lbModeChangeover
            // 
            this.lbModeChangeover.AutoSize = true;
            this.lbModeChangeover.Location = new System.Drawing.Point(6, 156);
            this.lbModeChangeover.Name = "lbModeChangeover";
            this.lbModeChangeover.Size = new System.Drawing.Size(621, 26);
            this.lbModeChangeover.TabIndex = 82;
            this.lbModeChangeover.Text = "Mode Changeover(auto mode-between floor heating and floor cooling):";
            // 
            // lbModeEnable
            // 
            this.lbModeEnable.AutoSize = true;
            this.lbModeEnable.Location = new System.Drawing.Point(6, 130);
            this.lbModeEnable.Name = "lbModeEnable";
            this.lbModeEnable.Size = new System.Drawing.Size(68, 26);
            this.lbModeEnable.TabIndex = 81;
            this.lbModeEnable.Text = "Mode:";
            // 
            // cbMaxPWM
            // 
            this.cbMaxPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxPWM.FormattingEnabled = true;
            this.cbMaxPWM.Location = new System.Drawing.Point(574, 21);
            this.cbMaxPWM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMaxPWM.Name = "cbMaxPWM";
            this.cbMaxPWM.Size = new System.Drawing.Size(60, 34);
            this.cbMaxPWM.TabIndex = 78;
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
            "15(M)",
            "20(M)"});
            this.cbCycle.Location = new System.Drawing.Point(503, 56);
            this.cbCycle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCycle.Name = "cbCycle";
            this.cbCycle.Size = new System.Drawing.Size(131, 34);
            this.cbCycle.TabIndex = 77;
            // 
            // cbHeatSpeed
            // 
            this.cbHeatSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSpeed.FormattingEnabled = true;
            this.cbHeatSpeed.Location = new System.Drawing.Point(222, 56);
            this.cbHeatSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHeatSpeed.Name = "cbHeatSpeed";
            this.cbHeatSpeed.Size = new System.Drawing.Size(131, 34);
            this.cbHeatSpeed.TabIndex = 75;
            // 
            // cbMinPWM
            // 
            this.cbMinPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinPWM.FormattingEnabled = true;
            this.cbMinPWM.Location = new System.Drawing.Point(503, 21);
            this.cbMinPWM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMinPWM.Name = "cbMinPWM";
            this.cbMinPWM.Size = new System.Drawing.Size(60, 34);
            this.cbMinPWM.TabIndex = 74;
            // 
            // cbOutput
            // 
            this.cbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutput.FormattingEnabled = true;
            this.cbOutput.Items.AddRange(new object[] {
            "Relay ON/OFF",
            "PWM Value"});
            this.cbOutput.Location = new System.Drawing.Point(222, 21);
            this.cbOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbOutput.Name = "cbOutput";
            this.cbOutput.Size = new System.Drawing.Size(131, 34);
            this.cbOutput.TabIndex = 73;
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Location = new System.Drawing.Point(360, 60);
            this.lbCycle.Name = "lbCycle";
            this.lbCycle.Size = new System.Drawing.Size(131, 26);
            this.lbCycle.TabIndex = 72;
            this.lbCycle.Text = "Control Cycle:";
            // 
            // lbDay2
            // 
            this.lbDay2.AutoSize = true;
            this.lbDay2.Location = new System.Drawing.Point(358, 93);
            this.lbDay2.Name = "lbDay2";
            this.lbDay2.Size = new System.Drawing.Size(211, 26);
            this.lbDay2.TabIndex = 71;
            this.lbDay2.Text = "Night start at(HH:MM):";
            // 
            // lbDay1
            // 
            this.lbDay1.AutoSize = true;
            this.lbDay1.Location = new System.Drawing.Point(6, 97);
            this.lbDay1.Name = "lbDay1";
            this.lbDay1.Size = new System.Drawing.Size(197, 26);
            this.lbDay1.TabIndex = 70;
            this.lbDay1.Text = "Day start at(HH:MM):";
            // 
            // lbHeatSpeed
            // 
            this.lbHeatSpeed.AutoSize = true;
            this.lbHeatSpeed.Location = new System.Drawing.Point(7, 57);
            this.lbHeatSpeed.Name = "lbHeatSpeed";
            this.lbHeatSpeed.Size = new System.Drawing.Size(141, 26);
            this.lbHeatSpeed.TabIndex = 69;
            this.lbHeatSpeed.Text = "Heating Speed:";
            // 
            // lbMinPWM
            // 
            this.lbMinPWM.AutoSize = true;
            this.lbMinPWM.Location = new System.Drawing.Point(359, 24);
            this.lbMinPWM.Name = "lbMinPWM";
            this.lbMinPWM.Size = new System.Drawing.Size(152, 26);
            this.lbMinPWM.TabIndex = 67;
            this.lbMinPWM.Text = "Min.-Max.PWM:";
            // 
            // lbOutput
            // 
            this.lbOutput.AutoSize = true;
            this.lbOutput.Location = new System.Drawing.Point(7, 21);
            this.lbOutput.Name = "lbOutput";
            this.lbOutput.Size = new System.Drawing.Size(79, 26);
            this.lbOutput.TabIndex = 66;
            this.lbOutput.Text = "Output:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(564, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 26);
            this.label2.TabIndex = 111;
            this.label2.Text = "-";
            // 
            // UserFHSetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.grpWorking);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpHeatTemp);
            this.Controls.Add(this.gbDevice);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserFHSetControl";
            this.Size = new System.Drawing.Size(679, 568);
            this.Load += new System.EventHandler(this.UserFHSetControl_Load);
            this.gbDevice.ResumeLayout(false);
            this.gbDevice.PerformLayout();
            this.grpHeatTemp.ResumeLayout(false);
            this.pnlSensor.ResumeLayout(false);
            this.pnlSensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn1)).EndInit();
            this.panel49.ResumeLayout(false);
            this.panel49.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev3)).EndInit();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpWorking.ResumeLayout(false);
            this.grpWorking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The designer's controls follow; the lookups by Name depend on the Name each one is given
        /// in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.Button btnRelay;
        private System.Windows.Forms.Label lbHeatType;
        /// <summary>
        /// Index 0 is off; indexes 1 and up carry HeatType + 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cbHeatType;
        /// <summary>
        /// Index 0 shows the Master button, index 1 the Relay button; the index is saved as
        /// ControlMode.
        /// </summary>
        private System.Windows.Forms.ComboBox cbControl;
        private System.Windows.Forms.Button btnSlaves;
        private System.Windows.Forms.GroupBox grpHeatTemp;
        private System.Windows.Forms.Panel pnlSensor;
        private System.Windows.Forms.Label lbHeatChn;
        /// <summary>
        /// rbHeat1, rbHeat2 and rbHeat3 stand for SourceTemp 0, 1 and 2.
        /// </summary>
        private System.Windows.Forms.RadioButton rbHeat1;
        private System.Windows.Forms.Label lbHeatDev;
        private System.Windows.Forms.RadioButton rbHeat2;
        private System.Windows.Forms.Label lbHeatSub;
        private System.Windows.Forms.RadioButton rbHeat3;
        private System.Windows.Forms.NumericUpDown NumChn2;
        /// <summary>
        /// Sensors 1 and 2, with their subnet, device and channel fields, sit in pnlSensor and are
        /// saved to OutDoorParam.
        /// </summary>
        private System.Windows.Forms.ComboBox cbHeatSensor1;
        private System.Windows.Forms.NumericUpDown NumDev2;
        private System.Windows.Forms.NumericUpDown NumSub1;
        private System.Windows.Forms.NumericUpDown NumSub2;
        private System.Windows.Forms.NumericUpDown NumDev1;
        private System.Windows.Forms.ComboBox cbHeatSensor2;
        private System.Windows.Forms.NumericUpDown NumChn1;
        private System.Windows.Forms.Panel panel49;
        /// <summary>
        /// Protection temperature list, saved as ProtectTemperature; locked while sensor 3 is at
        /// index 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMaxTemp;
        private System.Windows.Forms.Label lbSensor3;
        /// <summary>
        /// The sensor 3 row sits in panel49 and the sensor 4 row in panel27; both are saved to
        /// SourceParam.
        /// </summary>
        private System.Windows.Forms.ComboBox cbHeatSensor3;
        private System.Windows.Forms.NumericUpDown NumSub3;
        private System.Windows.Forms.NumericUpDown NumChn3;
        private System.Windows.Forms.NumericUpDown NumDev3;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Label lbSensor4;
        private System.Windows.Forms.ComboBox cbHeatSensor4;
        private System.Windows.Forms.NumericUpDown NumSub4;
        private System.Windows.Forms.NumericUpDown NumChn4;
        private System.Windows.Forms.NumericUpDown NumDev4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Range lists whose text is parsed into minTemp and maxTemp.
        /// </summary>
        private System.Windows.Forms.ComboBox cbHeatMinTemp;
        private System.Windows.Forms.ComboBox cbHeatMaxTemp;
        private System.Windows.Forms.Label lbHeatMaxTemp;
        private System.Windows.Forms.GroupBox grpWorking;
        /// <summary>
        /// Five mode checkboxes mapped to ModeAry[0..4].
        /// </summary>
        private System.Windows.Forms.CheckedListBox chbListHeatMode;
        /// <summary>
        /// chbHeat1 to chbHeat6 map to Switch, PIDEnable, SysEnable[0] and SysEnable[1..3]; on
        /// RENVETO3PLCDDLP types chbHeat3 also sets ControlMode.
        /// </summary>
        private System.Windows.Forms.CheckBox chbHeat3;
        private System.Windows.Forms.CheckBox chbHeat4;
        private System.Windows.Forms.CheckBox chbHeat5;
        private System.Windows.Forms.CheckBox chbHeat6;
        private System.Windows.Forms.CheckBox chbHeat2;
        private System.Windows.Forms.CheckBox chbHeat1;
        /// <summary>
        /// Time fields limited by the designer to hours 0..23 and minutes 0..59, saved to TimeAry.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numEnd2;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.NumericUpDown numEnd1;
        private System.Windows.Forms.NumericUpDown numStart2;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.NumericUpDown numStart1;
        private System.Windows.Forms.Label lbModeChangeOverValue;
        /// <summary>
        /// Range 1..5 with LargeChange 1; its Value becomes CompenValue.
        /// </summary>
        private System.Windows.Forms.HScrollBar sbModeChaneover;
        private System.Windows.Forms.Label lbModeChangeover;
        private System.Windows.Forms.Label lbModeEnable;
        /// <summary>
        /// The positions in the PWM lists are saved as maxPWM and minPWM.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMaxPWM;
        /// <summary>
        /// Eight designer entries; the position is saved as Cycle.
        /// </summary>
        private System.Windows.Forms.ComboBox cbCycle;
        private System.Windows.Forms.ComboBox cbHeatSpeed;
        private System.Windows.Forms.ComboBox cbMinPWM;
        private System.Windows.Forms.ComboBox cbOutput;
        private System.Windows.Forms.Label lbCycle;
        private System.Windows.Forms.Label lbDay2;
        private System.Windows.Forms.Label lbDay1;
        private System.Windows.Forms.Label lbHeatSpeed;
        private System.Windows.Forms.Label lbMinPWM;
        private System.Windows.Forms.Label lbOutput;
        private System.Windows.Forms.Label label2;

        #endregion
    }
}
