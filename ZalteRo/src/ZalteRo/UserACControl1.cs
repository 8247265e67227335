/*
 * Reads and writes one air-conditioner channel's settings on a bus device, addressed by subnet and
 * device IDs and an IP, through CsConst.mySends. On load the dropdowns are filled from the INI
 * text and a read runs at once. A read sends command 6456 with the AC number and decodes the reply
 * bytes into the temperature unit, the ambient temperature, four setpoint scroll bars, and the
 * mode, speed, power and sweep controls. Save packs the same controls into a command 6458 payload
 * and then reads back. When the device type is in the high-precision list and
 * TemperatureDisplayType is 1, the bars hold tenths of a degree instead of whole degrees.
 */
using AutoMapper;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using NPOI.SS.Formula.Functions;

namespace ZalteRo
{
    public partial class UserACControl1 : UserControl
    {
        /// <summary>
        /// Subnet and device IDs parsed by the constructor from the device name; every send
        /// addresses this pair at DevicestrIP.
        /// </summary>
        byte SubNetID;
        byte DevID;
        string DevicestrIP;
        /// <summary>
        /// Text pieces decoded from reply bytes 32 and 37; they are joined into the status label as
        /// "mode - speed - sweep".
        /// </summary>
        string TemCurMode;
        string TemCurSpeed;
        string TemCurSweep;
        private HVAC myHVAC = null;
        /// <summary>
        /// Set while a read writes into the controls, so that the combo-box and scroll-bar change
        /// handlers return early instead of starting another read or reformatting labels halfway
        /// through.
        /// </summary>
        bool isRead = false;
        /// <summary>
        /// Checked against HVACModuleDeviceTypeList.HDLHVACwithAcControlHighPrecision to choose
        /// between whole-degree and tenth-degree bar scales.
        /// </summary>
        int mywdDeviceType = -1;
        string myDevName = null;

        public UserACControl1(HVAC oHVAC, string strName, string TemDevicestrIP, int intDeviceType)
        {
            InitializeComponent();
            myHVAC = oHVAC;
            myDevName = strName;
            DevicestrIP = TemDevicestrIP;
            mywdDeviceType = intDeviceType;
            // The text before the first backslash must be "subnet-device", for example
            // "1-25\Living" gives SubNetID 1 and DevID 25; a missing part or a number above 255
            // makes the constructor throw.
            string strID = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(strID.Split('-')[0].ToString());
            DevID = Convert.ToByte(strID.Split('-')[1].ToString());
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                // The device is only contacted when MyEditMode is 1; otherwise only the label
                // refresh at the end runs.
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.isRead = true;
                    byte[] sendcmd = new byte[1];
                    // Defaults to the first AC so the request byte is always at least 1 (index 0
                    // is sent as 1).
                    if (cbACNO.SelectedIndex < 0) { cbACNO.SelectedIndex = 0; };
                    sendcmd[0] = Convert.ToByte(cbACNO.SelectedIndex + 1);
                    // Only when the send reports success does the code read the reply from
                    // CsConst.myReceiveTmp.myRevBuf, at offsets 25 to 42.
                    if (CsConst.mySends.AddBufToSndList(sendcmd, 6456, SubNetID, DevID, false, true, true, false, DevicestrIP))
                    {
                        // Byte 25 is the AC number, 1-based. This selection would normally fire
                        // cbACNO_SelectedIndexChanged, but isRead makes that handler return.
                        if (CsConst.myReceiveTmp.myRevBuf[25] < cbACNO.Items.Count) cbACNO.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[25] - 1;
                        // Byte 26 selects the unit: 0 for Celsius with bars from 0 to 30, 1 for
                        // Fahrenheit with bars from 32 to 86. In high-precision mode the ranges
                        // are ten times larger and move in steps of 5, so each step is half a
                        // degree.
                        if (CsConst.myReceiveTmp.myRevBuf[26] == 0)
                        {
                            lbTempTypeValue.Text = "C";
                            for (int i = 1; i <= 4; i++)
                            {
                                // The bars are looked up by name, so the designer names
                                // sbHeatTemp1 to sbHeatTemp4 must stay as they are.
                                HScrollBar myhs = this.Controls.Find("sbHeatTemp" + i, true)[0] as HScrollBar;
                                //1位小數 
                                myhs.Minimum = 0;
                                myhs.Maximum = 30;
                                if (HVACModuleDeviceTypeList.HDLHVACwithAcControlHighPrecision.Contains(mywdDeviceType) && myHVAC.TemperatureDisplayType == 1)
                                {
                                    myhs.Minimum = 0;
                                    myhs.Maximum = 300;
                                    myhs.SmallChange = 5;
                                    myhs.LargeChange = 5;
                                }
                            }

                        }
                        else if (CsConst.myReceiveTmp.myRevBuf[26] == 1)
                        {
                            lbTempTypeValue.Text = "F";
                            for (int i = 1; i <= 4; i++)
                            {
                                HScrollBar myhs = this.Controls.Find("sbHeatTemp" + i, true)[0] as HScrollBar;
                                //1位小數 
                                myhs.Minimum = 32;
                                myhs.Maximum = 86;
                                if (HVACModuleDeviceTypeList.HDLHVACwithAcControlHighPrecision.Contains(mywdDeviceType) && myHVAC.TemperatureDisplayType == 1)
                                {
                                    myhs.Minimum = 320;
                                    myhs.Maximum = 860;
                                    myhs.SmallChange = 5;
                                    myhs.LargeChange = 5;
                                }
                            }
                        }

                        //环境温度
                        if (CsConst.myReceiveTmp.myRevBuf[27] < 128)
                        {
                            // Byte 27 is the ambient temperature. Values of 128 and above are
                            // decoded as 128 minus the byte, for example 130 gives -2;
                            // btnSave_Click reverses this by adding 128.
                            lbCurTempValue.Text = CsConst.myReceiveTmp.myRevBuf[27].ToString() + " " + lbTempTypeValue.Text;
                        }
                        else
                        {
                            lbCurTempValue.Text = (128 - CsConst.myReceiveTmp.myRevBuf[27]).ToString() + " " + lbTempTypeValue.Text;
                        }
                        // Each setpoint byte (28 to 31) is applied only if it falls inside the
                        // bar's current range, because assigning a Value outside Minimum to
                        // Maximum throws.
                        if (sbHeatTemp1.Minimum <= CsConst.myReceiveTmp.myRevBuf[28] && CsConst.myReceiveTmp.myRevBuf[28] <= sbHeatTemp1.Maximum)
                            sbHeatTemp1.Value = CsConst.myReceiveTmp.myRevBuf[28];
                        if (sbHeatTemp2.Minimum <= CsConst.myReceiveTmp.myRevBuf[29] && CsConst.myReceiveTmp.myRevBuf[29] <= sbHeatTemp2.Maximum)
                            sbHeatTemp2.Value = CsConst.myReceiveTmp.myRevBuf[29];
                        if (sbHeatTemp3.Minimum <= CsConst.myReceiveTmp.myRevBuf[30] && CsConst.myReceiveTmp.myRevBuf[30] <= sbHeatTemp3.Maximum)
                            sbHeatTemp3.Value = CsConst.myReceiveTmp.myRevBuf[30];
                        if (sbHeatTemp4.Minimum <= CsConst.myReceiveTmp.myRevBuf[31] && CsConst.myReceiveTmp.myRevBuf[31] <= sbHeatTemp4.Maximum)
                            sbHeatTemp4.Value = CsConst.myReceiveTmp.myRevBuf[31];
                        //1位小数
                        if (HVACModuleDeviceTypeList.HDLHVACwithAcControlHighPrecision.Contains(mywdDeviceType) && myHVAC.TemperatureDisplayType == 1)
                        {
                            // High precision overwrites the text set just above with whole part
                            // "." tenths and the unit, with no space, for example bytes 25 and 3
                            // give "25.3C"; btnSave_Click splits on the unit letter and then the
                            // dot to parse this format.
                            lbCurTempValue.Text = CsConst.myReceiveTmp.myRevBuf[27].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[38].ToString() + lbTempTypeValue.Text;
                            // Setpoints are rebuilt in tenths from the whole-degree byte and its
                            // tenths byte (39 to 42), for example 25 and 5 give 255.
                            if (sbHeatTemp1.Minimum <= CsConst.myReceiveTmp.myRevBuf[28] * 10 + CsConst.myReceiveTmp.myRevBuf[39] && CsConst.myReceiveTmp.myRevBuf[28] * 10 + CsConst.myReceiveTmp.myRevBuf[39] <= sbHeatTemp1.Maximum)
                                sbHeatTemp1.Value = CsConst.myReceiveTmp.myRevBuf[28] * 10 + CsConst.myReceiveTmp.myRevBuf[39];
                            if (sbHeatTemp2.Minimum <= CsConst.myReceiveTmp.myRevBuf[29] * 10 + CsConst.myReceiveTmp.myRevBuf[40] && CsConst.myReceiveTmp.myRevBuf[29] * 10 + CsConst.myReceiveTmp.myRevBuf[40] <= sbHeatTemp2.Maximum)
                                sbHeatTemp2.Value = CsConst.myReceiveTmp.myRevBuf[29] * 10 + CsConst.myReceiveTmp.myRevBuf[40];
                            if (sbHeatTemp3.Minimum <= CsConst.myReceiveTmp.myRevBuf[30] * 10 + CsConst.myReceiveTmp.myRevBuf[41] && CsConst.myReceiveTmp.myRevBuf[30] * 10 + CsConst.myReceiveTmp.myRevBuf[41] <= sbHeatTemp3.Maximum)
                                sbHeatTemp3.Value = CsConst.myReceiveTmp.myRevBuf[30] * 10 + CsConst.myReceiveTmp.myRevBuf[41];
                            if (sbHeatTemp4.Minimum <= CsConst.myReceiveTmp.myRevBuf[31] * 10 + CsConst.myReceiveTmp.myRevBuf[42] && CsConst.myReceiveTmp.myRevBuf[31] * 10 + CsConst.myReceiveTmp.myRevBuf[42] <= sbHeatTemp4.Maximum)
                                sbHeatTemp4.Value = CsConst.myReceiveTmp.myRevBuf[31] * 10 + CsConst.myReceiveTmp.myRevBuf[42];
                        }

                        // Byte 32 holds the mode in its high nibble and the fan speed in its low
                        // nibble, for example 0x12 gives mode 1 and speed 2. A value with no
                        // matching branch leaves the previous text in place.
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0xF0) >> 4 == 0) TemCurMode = "制冷";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0xF0) >> 4 == 1) TemCurMode = "制热";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0xF0) >> 4 == 2) TemCurMode = "通风";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0xF0) >> 4 == 3) TemCurMode = "自动";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0xF0) >> 4 == 4) TemCurMode = "除湿";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0x0F) == 0) TemCurSpeed = "自动";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0x0F) == 1) TemCurSpeed = "高风";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0x0F) == 2) TemCurSpeed = "中风";
                        if ((CsConst.myReceiveTmp.myRevBuf[32] & 0x0F) == 3) TemCurSpeed = "低风";
                        // The sweep state is the high nibble of byte 37; the checkbox is only
                        // changed for values 0 and 1.
                        if ((CsConst.myReceiveTmp.myRevBuf[37] & 0xF0) >> 4 == 0) { TemCurSweep = "不扫风"; cBsweep.Checked = false; }
                        if ((CsConst.myReceiveTmp.myRevBuf[37] & 0xF0) >> 4 == 1) { TemCurSweep = "扫风"; cBsweep.Checked = true; }
                        lbCuRSta.Text = TemCurMode + " - " + TemCurSpeed + " - " + TemCurSweep;
                        // Byte 33 equal to 1 selects the second power entry and any other value
                        // the first, so cbPower must already hold two items; AddComboboxItem
                        // provides them.
                        if (CsConst.myReceiveTmp.myRevBuf[33] == 1) cbPower.SelectedIndex = 1;                         
						else cbPower.SelectedIndex = 0;
                        // Mode and speed indexes come from bytes 34 and 35 and are applied only
                        // when they fall inside the item lists; the lines below fall back to the
                        // first item whenever nothing ends up selected.
                        if (CsConst.myReceiveTmp.myRevBuf[34] < cbMode.Items.Count) cbMode.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[34];
                        if (CsConst.myReceiveTmp.myRevBuf[35] < cbSpeed.Items.Count) cbSpeed.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[35];
                        if (cbACNO.SelectedIndex < 0) { cbACNO.SelectedIndex = 0; };
                        if (cbMode.SelectedIndex < 0) { cbMode.SelectedIndex = 0; };
                        if (cbSpeed.SelectedIndex < 0) { cbSpeed.SelectedIndex = 0; };

                    }
                }
                // The flag is cleared before the handler calls below, because they return early
                // while isRead is true; those calls rebuild the four value labels from the new bar
                // values.
                this.isRead = false;
                Cursor.Current = Cursors.Default;
                sbHeatTemp1_ValueChanged(sbHeatTemp1, null);
                sbHeatTemp1_ValueChanged(sbHeatTemp2, null);
                sbHeatTemp1_ValueChanged(sbHeatTemp3, null);
                sbHeatTemp1_ValueChanged(sbHeatTemp4, null);

            }
            catch { };
        }

        private void cbACNO_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores index changes made by btnRead_Click itself; a change made by the user starts
            // a fresh read for the new AC number.
            if (this.isRead) return;
            btnRead_Click(null, null);
        }

        private void sbHeatTemp1_ValueChanged(object sender, EventArgs e)
        {
            if (this.isRead) return;
            // Each bar's Tag ("1" to "4") names its matching lbHeatTempValue label.
            int intindex = Convert.ToInt32((sender as HScrollBar).Tag);
            Label myLb = this.Controls.Find("lbHeatTempValue" + intindex, true)[0] as Label;

            // Whole-degree display: value followed by the unit, for example 24 gives "24C".
            myLb.Text = (sender as HScrollBar).Value + lbTempTypeValue.Text;
            // In high precision all four bars are snapped down to a multiple of 5. Since (v+5)%5
            // equals v%5, both branches subtract v%5, so 257 gives 255 and 253 gives 250. Setting
            // Value raises ValueChanged again for that bar, but on that pass it is already a
            // multiple of 5 and stays unchanged.
            if (HVACModuleDeviceTypeList.HDLHVACwithAcControlHighPrecision.Contains(mywdDeviceType) && myHVAC.TemperatureDisplayType == 1)
            {
                if (Convert.ToInt16(sbHeatTemp1.Value) % 10 > 5) { sbHeatTemp1.Value = Convert.ToInt16(sbHeatTemp1.Value) - Convert.ToInt16(sbHeatTemp1.Value + 5) % 5; }
                else { sbHeatTemp1.Value = Convert.ToInt16(sbHeatTemp1.Value) - Convert.ToInt16(sbHeatTemp1.Value) % 5; }
                if (Convert.ToInt16(sbHeatTemp2.Value) % 10 > 5) { sbHeatTemp2.Value = Convert.ToInt16(sbHeatTemp2.Value) - Convert.ToInt16(sbHeatTemp2.Value + 5) % 5; }
                else { sbHeatTemp2.Value = Convert.ToInt16(sbHeatTemp2.Value) - Convert.ToInt16(sbHeatTemp2.Value) % 5; }
                if (Convert.ToInt16(sbHeatTemp3.Value) % 10 > 5) { sbHeatTemp3.Value = Convert.ToInt16(sbHeatTemp3.Value) - Convert.ToInt16(sbHeatTemp3.Value + 5) % 5; }
                else { sbHeatTemp3.Value = Convert.ToInt16(sbHeatTemp3.Value) - Convert.ToInt16(sbHeatTemp3.Value) % 5; }
                if (Convert.ToInt16(sbHeatTemp4.Value) % 10 > 5) { sbHeatTemp4.Value = Convert.ToInt16(sbHeatTemp4.Value) - Convert.ToInt16(sbHeatTemp4.Value + 5) % 5; }
                else { sbHeatTemp4.Value = Convert.ToInt16(sbHeatTemp4.Value) - Convert.ToInt16(sbHeatTemp4.Value) % 5; }
                // Labels show tenths as "whole.tenth" plus the unit, for example 255 gives
                // "25.5C".
                lbHeatTempValue1.Text = (Convert.ToInt16(sbHeatTemp1.Value) / 10).ToString() + "." + (Convert.ToInt16(sbHeatTemp1.Value) % 10).ToString() + lbTempTypeValue.Text;
                lbHeatTempValue2.Text = (Convert.ToInt16(sbHeatTemp2.Value) / 10).ToString() + "." + (Convert.ToInt16(sbHeatTemp2.Value) % 10).ToString() + lbTempTypeValue.Text;
                lbHeatTempValue3.Text = (Convert.ToInt16(sbHeatTemp3.Value) / 10).ToString() + "." + (Convert.ToInt16(sbHeatTemp3.Value) % 10).ToString() + lbTempTypeValue.Text;
                lbHeatTempValue4.Text = (Convert.ToInt16(sbHeatTemp4.Value) / 10).ToString() + "." + (Convert.ToInt16(sbHeatTemp4.Value) % 10).ToString() + lbTempTypeValue.Text;
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (CsConst.MyEditMode == 1)
                {


                    // Payload layout: [0] AC number, [1] unit, [2] ambient temperature, [3]-[6]
                    // the four setpoints, [7] mode/speed nibbles, [8] power, [9] mode, [10] speed,
                    // [11] setpoint for the chosen mode, [12] sweep. High precision adds [13]
                    // ambient tenths and [14]-[17] setpoint tenths.
                    byte[] sendcmd = new byte[13];
                    if (HVACModuleDeviceTypeList.HDLHVACwithAcControlHighPrecision.Contains(mywdDeviceType) && myHVAC.TemperatureDisplayType == 1)
                    {
                        sendcmd = new byte[18];
                        if (lbTempTypeValue.Text == "C")
                        {
                            // The ambient value is parsed back from the label text. A minus sign
                            // is removed and 128 added, so "-2" becomes 130, mirroring the
                            // decoding in btnRead_Click.
                            if (lbCurTempValue.Text.Contains('-')) { sendcmd[2] = Convert.ToByte(Convert.ToByte(lbCurTempValue.Text.Split('C')[0].Split('.')[0].Replace("-", "")) + 128); }
                            else { sendcmd[2] = Convert.ToByte(lbCurTempValue.Text.Split('C')[0].Split('.')[0]); }
                            sendcmd[13] = Convert.ToByte(lbCurTempValue.Text.Split('C')[0].Split('.')[1]);
                        }
                        else if (lbTempTypeValue.Text == "F")
                        {
                            if (lbCurTempValue.Text.Contains('-')) { sendcmd[2] = Convert.ToByte(Convert.ToByte(lbCurTempValue.Text.Split('F')[0].Split('.')[0].Replace("-", "")) + 128); }
                            else { sendcmd[2] = Convert.ToByte(lbCurTempValue.Text.Split('F')[0].Split('.')[0]); }
                            sendcmd[13] = Convert.ToByte(lbCurTempValue.Text.Split('F')[0].Split('.')[1]);
                        }
                        // Tenth-degree bar values are split into whole degrees and remaining
                        // tenths, for example 255 gives 25 in [3] and 5 in [14].
                        sendcmd[3] = Convert.ToByte(sbHeatTemp1.Value / 10);
                        sendcmd[4] = Convert.ToByte(sbHeatTemp2.Value / 10);
                        sendcmd[5] = Convert.ToByte(sbHeatTemp3.Value / 10);
                        sendcmd[6] = Convert.ToByte(sbHeatTemp4.Value / 10);
                        sendcmd[14] = Convert.ToByte(sbHeatTemp1.Value % 10);
                        sendcmd[15] = Convert.ToByte(sbHeatTemp2.Value % 10);
                        sendcmd[16] = Convert.ToByte(sbHeatTemp3.Value % 10);
                        sendcmd[17] = Convert.ToByte(sbHeatTemp4.Value % 10);
                        // Byte 11 copies the setpoint of the bar for the selected mode: index 0
                        // uses the first bar, 1 the second, 2 and 3 both the third, and 4 the
                        // fourth. Any other index leaves it 0.
                        if (cbMode.SelectedIndex == 0) sendcmd[11] = Convert.ToByte(sbHeatTemp1.Value / 10);
                        else if (cbMode.SelectedIndex == 1) sendcmd[11] = Convert.ToByte(sbHeatTemp2.Value / 10);
                        else if (cbMode.SelectedIndex == 2) sendcmd[11] = Convert.ToByte(sbHeatTemp3.Value / 10);
                        else if (cbMode.SelectedIndex == 3) sendcmd[11] = Convert.ToByte(sbHeatTemp3.Value / 10);
                        else if (cbMode.SelectedIndex == 4) sendcmd[11] = Convert.ToByte(sbHeatTemp4.Value / 10);

                    }
                    else
                    {
                        if (lbTempTypeValue.Text == "C")
                        {
                            if (lbCurTempValue.Text.Contains('-')) { sendcmd[2] = Convert.ToByte(Convert.ToByte(lbCurTempValue.Text.Split('C')[0].Replace("-", "")) + 128); }
                            else { sendcmd[2] = Convert.ToByte(lbCurTempValue.Text.Split('C')[0]); }
                        }
                        else if (lbTempTypeValue.Text == "F")
                        {
                            if (lbCurTempValue.Text.Contains('-')) { sendcmd[2] = Convert.ToByte(Convert.ToByte(lbCurTempValue.Text.Split('F')[0].Replace("-", "")) + 128); }
                            else { sendcmd[2] = Convert.ToByte(lbCurTempValue.Text.Split('F')[0]); }
                        }
                        sendcmd[3] = Convert.ToByte(sbHeatTemp1.Value);
                        sendcmd[4] = Convert.ToByte(sbHeatTemp2.Value);
                        sendcmd[5] = Convert.ToByte(sbHeatTemp3.Value);
                        sendcmd[6] = Convert.ToByte(sbHeatTemp4.Value);
                        if (cbMode.SelectedIndex == 0) sendcmd[11] = Convert.ToByte(sbHeatTemp1.Value);
                        else if (cbMode.SelectedIndex == 1) sendcmd[11] = Convert.ToByte(sbHeatTemp2.Value);
                        else if (cbMode.SelectedIndex == 2) sendcmd[11] = Convert.ToByte(sbHeatTemp3.Value);
                        else if (cbMode.SelectedIndex == 3) sendcmd[11] = Convert.ToByte(sbHeatTemp3.Value);
                        else if (cbMode.SelectedIndex == 4) sendcmd[11] = Convert.ToByte(sbHeatTemp4.Value);
                    }
                    sendcmd[0] = Convert.ToByte(cbACNO.SelectedIndex + 1);
                    if (lbTempTypeValue.Text == "C") sendcmd[1] = 0;
                    else if (lbTempTypeValue.Text == "F") sendcmd[1] = 1;
                    // Packs mode into the high nibble and speed into the low nibble, the same
                    // layout btnRead_Click decodes from reply byte 32. For example mode 1 and
                    // speed 2 give 0x12.
                    sendcmd[7] = Convert.ToByte(((cbMode.SelectedIndex & 0x0F) << 4) + (cbSpeed.SelectedIndex & 0x0F));
                    sendcmd[8] = Convert.ToByte(cbPower.SelectedIndex);
                    sendcmd[9] = Convert.ToByte(cbMode.SelectedIndex);
                    sendcmd[10] = Convert.ToByte(cbSpeed.SelectedIndex);
                    // A checked box sends 0x10 plus 1, which is 0x11; an unchecked box sends 0.
                    if (cBsweep.Checked)
                        sendcmd[12] = Convert.ToByte(0x10 + Convert.ToByte(cBsweep.Checked));
                    else
                        sendcmd[12] = Convert.ToByte(cBsweep.Checked);
                    CsConst.mySends.AddBufToSndList(sendcmd, 6458, SubNetID, DevID, false, true, true, false, DevicestrIP);

                }
                Cursor.Current = Cursors.Default;
                // A read follows the save to refresh the controls from the device; it runs even
                // when edit mode is off.
                btnRead_Click(null, null);
            }
            catch { };
        }

        private void UserACControl1_Load(object sender, EventArgs e)
        {
            // Items must exist before the first read, because the read guards its selections with
            // Items.Count and sets cbPower by index.
            AddComboboxItem();
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            btnRead_Click(null, null);
        }

        private void AddComboboxItem()
        {
            cbPower.Items.Clear();
            cbPower.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
            cbPower.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
            cbSpeed.Items.Clear();
            // Four speed entries and five mode entries are read from the "Public" INI section;
            // their list indexes are the values sent in bytes 9 and 10.
            for (int i = 0; i < 4; i++) cbSpeed.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i, ""));
            cbMode.Items.Clear();
            for (int i = 0; i < 5; i++) cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i, ""));

        }
    }
}
