/*
 * Handles the UI events of a WinForms control that edits a panel's basic settings. On Load it
 * fills combo boxes and checked lists with text read from the INI file, and DeviceType decides
 * which entries appear. Each handler first updates dependent UI state such as Enabled flags and
 * labels. It then returns early while isSetValue is true, so filling the controls from code marks
 * nothing as changed. Otherwise it copies the value into CommonBasicInfoTmp or CommonSensorTmp,
 * sets the matching isSave flag, and in many cases raises UserControlChannged or
 * UserSensorvalueChanged. readVolTage sends a request through CsConst.mySends and reads a two-byte
 * value from the reply buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserBasicControl : UserControl
    {
        /// <summary>
        /// The label follows the scroll bar even while isSetValue is set, so the shown number
        /// always matches the bar. Only user changes store the byte and set isSaveBacklight. This
        /// handler does not raise UserControlChannged.
        /// </summary>
        void sb1_ValueChanged(object sender, EventArgs e)
        {
            lbv1.Text = sbBackLight.Value.ToString();
            if (isSetValue) return;
            CommonBasicInfoTmp.bytBacklight = Convert.ToByte(sbBackLight.Value);
            CommonBasicInfoTmp.isSaveBacklight = true;
        }
        private void chbPageList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the item lists of every selector before shwoBasicInfo runs. Input boxes get the
        /// shared HDLPF key handlers, so numeric fields filter keys in one place.
        /// </summary>
        private void UserBasicControl_Load(object sender, EventArgs e)
        {
            //载入引用文本格式
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            //文本消息只能输入数字
            txtStandby.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtScreen.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtChannel1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtChannel2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtChannel3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtChannel4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtChannel5.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtChannel6.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtBroadSub.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtBroadDev.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            //文本消息只能输入数字
            txtStandby.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtScreen.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtChannel1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtChannel2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtChannel3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtChannel4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtChannel5.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtChannel6.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtBroadSub.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtBroadDev.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            // The two broadcast entries come from keys 00910 and 00911.
            // cbBroadcast_SelectedIndexChanged stores the selected index directly, so their order
            // matters.
            cbBroadcast.Items.Clear();
            cbBroadcast.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00910", ""));
            cbBroadcast.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00911", ""));

            //基础界面风格
            cbUIStyle.Items.Clear();
            cbUIStyle.Items.AddRange(CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleUIStyle"));
            //语言
            cbLanguage.Items.Clear();
            // Three language cases follow. Newer multi-language types take every key of the
            // section. Other multi-language types take twelve fixed keys, and the rest take four.
            if(FourCunTouchPanleDeviceType.intPanelNeedMoreLanguage.Contains(DeviceType))
            {
                if (FourCunTouchPanleDeviceType.intPanelNeedMoreLanguageWithNewVersion.Contains(DeviceType)) //语言数量比较宽泛，种类也多。
                {
                    cbLanguage.Items.AddRange(CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleLanguage"));
                }
                else
                {
                    // i.ToString("D2") pads to two digits, so i = 0 gives key "00000" and i = 11
                    // gives "00011". The list index later saved as Language is therefore the key
                    // number.
                    for (int i = 0; i <= 11; i++)
                    {
                        cbLanguage.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleLanguage", "000" + i.ToString("D2"), ""));//面板语言有中、英、日等等。
                    }
                }   
            }
            else
            {
                // Builds keys "00000" to "00003". The index saved as Language again equals the key
                // number.
                for (int i = 0; i <= 3; i++)
                {
                    cbLanguage.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleLanguage", "0000" + i, ""));
                }
            }
            //环境面板类型
            for (int i = 1; i <= 6; i++)
            {
                // Sources 4 to 6 get only keys 00001 and 00002. cbSource1_SelectedIndexChanged
                // maps their indexes 0 and 1 to codes 2 and 3, which is the key number plus one.
                if(i==4 || i==5 ||i==6)
                {
                    // Controls.Find searches child containers as well (the true argument).
                    // Indexing [0] assumes a control named cbSource1 to cbSource6 exists.
                    ComboBox cb = this.Controls.Find("cbSource" + i.ToString(), true)[0] as ComboBox;
                    cb.Items.Clear();
                    cb.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00001", ""));
                    cb.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00002", ""));
                }
                else
                {
                    ComboBox cb = this.Controls.Find("cbSource" + i.ToString(), true)[0] as ComboBox;
                    cb.Items.Clear();
                    // Sources 2 and 3 take the whole FourCunPanleEnviroment section on types in
                    // intPanelEnviroSourceWithBusTemp. Otherwise they take keys 00000 to 00004, as
                    // source 1 does.
                    if (i == 2 || i == 3)
                    {
                        if (FourCunTouchPanleDeviceType.intPanelEnviroSourceWithBusTemp.Contains(DeviceType))
                        {
                            cb.Items.AddRange(CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleEnviroment"));
                        }
                        else
                        {
                            for (int n = 0; n < 5; n++)
                            {
                                cb.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "0000" + n, ""));
                            }
                        }
                    }
                    else
                    {
                        // Source 1 always gets keys 00000 to 00004. Its stored code is
                        // SelectedIndex + 1, so key 00003 at index 3 is saved as 4.
                        for (int j = 0; j < 5; j++)
                        {
                            cb.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "0000" + j, ""));
                        }
                    }
                }
            }
            //日期显示方式
            chbDateList.Items.Clear();
            // Item order must stay week, time, date, because chbDateList_ItemCheck maps indexes 0,
            // 1 and 2 to bitWeek, bitTime and bitDate.
            chbDateList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00410", ""));
            chbDateList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00979", ""));
            chbDateList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00412", ""));
            //页面选择有效性
            chbPageList.Items.Clear();
            // A device type in both lists gets the page entries followed by the extra 00075 item.
            // chbPageList_ItemCheck maps only indexes 0 to 7 to page bits.
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                chbPageList.Items.AddRange(CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanlePageEnable"));
            } 
            if(FourCunTouchPanleDeviceType.intThermostatDeviceType.Contains(DeviceType))
            {
                chbPageList.Items.Add(CsConst.mstrINIDefault.IniReadValue("4PointTouchPanel", "00075", ""));
            }
            // Sets each column to an eighth of the list width, so up to eight entries share one
            // row.
            chbPageList.ColumnWidth = chbPageList.Width / 8;

            chbSleepList.Items.Clear();
            // Item index i - 1 stands for the label i. chbSleepList_ItemCheck turns that index
            // into a byte and bit of araySleepMode.
            for (int i = 1; i <= 32; i++)
            {
                chbSleepList.Items.Add(i.ToString());
            }

            if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType))
            {
                pnlEnviro3.Visible = false;
            }
            cbScreenDircetion.Items.Clear();
            cbScreenDircetion.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleScreenDirection", "00000", ""));
            cbScreenDircetion.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleScreenDirection", "00001", ""));


            // Runs last, once every list above holds its items.
            shwoBasicInfo();
        }

        private void cbTempType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The accuracy panel is shown only for index 0. The visibility update runs even during
            // code-driven loads, so the panel matches the loaded type.
            if (cbTempType.SelectedIndex == 0) pnlTemperatureAccuracy.Visible = true; else pnlTemperatureAccuracy.Visible = false;
            if (isSetValue) return;
            CommonBasicInfoTmp.GlobalTemperatureType =(byte) cbTempType.SelectedIndex;
            CommonBasicInfoTmp.isSaveGlobalTemperatureType = true;
        }
        /// <summary>
        /// 基础设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStandby_Leave(object sender, EventArgs e)
        {
            // Rewrites the text through HDLPF.IsNumStringMode with limits 0 and 65535. It then
            // moves the caret to the end, because replacing Text resets the selection.
            if (isSetValue) return;
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 65535);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }
        private void txtStandby_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // An empty box leaves StandbyTime at its last value but still sets the save flag and
            // raises the change event.
            if ((sender as TextBox).TextLength > 0)
            {
                // Reads txtStandby directly rather than sender, so this handler only fits the
                // standby box.
                CommonBasicInfoTmp.StandbyTime = Convert.ToInt32(HDLPF.IsNumStringMode(txtStandby.Text, 0, 65535));
            }
            CommonBasicInfoTmp.isSaveStandbyTime = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void txtScreen_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Works like the standby handler: empty text keeps the old ScreenTime, but the field
            // is still flagged for saving.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonBasicInfoTmp.ScreenTime = Convert.ToInt32(HDLPF.IsNumStringMode(txtScreen.Text, 0, 65535));
            }
            CommonBasicInfoTmp.isSaveScreenTime = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        private void chbDateList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Any exception from the mapping or the event call is swallowed, so a failing listener
            // does not surface here.
            try
            {
                    if (isSetValue) return;
                    // ItemCheck fires before the list commits the new state, so e.NewValue holds
                    // the state being set, not CheckedItems.
                    bool bit0 = false; if (e.NewValue == CheckState.Checked) bit0 = true;
                    if (e.Index == 0) CommonBasicInfoTmp.bitWeek = bit0;
                    else if (e.Index == 1) CommonBasicInfoTmp.bitTime = bit0;
                    else if (e.Index == 2) CommonBasicInfoTmp.bitDate = bit0;
                    CommonBasicInfoTmp.isSaveDateAndTime = true;
                    if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Index 0 to 7 maps to bitPage1 to bitPage8. An index of 8 or more, such as the thermostat
        /// item, changes no bit but still sets isSavePageEnable and raises the event.
        /// </summary>
        private void chbPageList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            bool bit0 = false; if (e.NewValue == CheckState.Checked) bit0 = true;
            if (e.Index == 0) CommonBasicInfoTmp.bitPage1 = bit0;
            else if (e.Index == 1) CommonBasicInfoTmp.bitPage2 = bit0;
            else if (e.Index == 2) CommonBasicInfoTmp.bitPage3 = bit0;
            else if (e.Index == 3) CommonBasicInfoTmp.bitPage4 = bit0;
            else if (e.Index == 4) CommonBasicInfoTmp.bitPage5 = bit0;
            else if (e.Index == 5) CommonBasicInfoTmp.bitPage6 = bit0;
            else if (e.Index == 6) CommonBasicInfoTmp.bitPage7 = bit0;
            else if (e.Index == 7) CommonBasicInfoTmp.bitPage8 = bit0;
            

            CommonBasicInfoTmp.isSavePageEnable = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);

            // After the page bits change, every UserSwitchPage inside pnlLink2 is told to rebuild
            // through SetItem.
            for (int i = 0; i < pnlLink2.Controls.Count; i++)
            {
                if (pnlLink2.Controls[i] is UserSwitchPage)
                {
                    (pnlLink2.Controls[i] as UserSwitchPage).SetItem();
                }
            }
        }
        /// <summary>
        /// 环境面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbEnviro1_CheckedChanged(object sender, EventArgs e)
        {
            // The source and channel inputs are enabled to match the checkbox even while
            // isSetValue is set. Only user changes update bitEnviro1. The Enviro handlers here set
            // the save flag without raising UserControlChannged.
            cbSource1.Enabled = chbEnviro1.Checked;
            txtChannel1.Enabled = chbEnviro1.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro1 = chbEnviro1.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }
        private void chbEnviro2_CheckedChanged(object sender, EventArgs e)
        {
            cbSource2.Enabled = chbEnviro2.Checked;
            txtChannel2.Enabled = chbEnviro2.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro2 = chbEnviro2.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }
        private void chbEnviro3_CheckedChanged(object sender, EventArgs e)
        {
            cbSource3.Enabled = chbEnviro3.Checked;
            txtChannel3.Enabled = chbEnviro3.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro3 = chbEnviro3.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }
        private void chbEnviro4_CheckedChanged(object sender, EventArgs e)
        {
            cbSource4.Enabled = chbEnviro4.Checked;
            txtChannel4.Enabled = chbEnviro4.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro4 = chbEnviro4.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }
        private void chbEnviro5_CheckedChanged(object sender, EventArgs e)
        {
            cbSource5.Enabled = chbEnviro5.Checked;
            txtChannel5.Enabled = chbEnviro5.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro5 = chbEnviro5.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }
        private void chbEnviro6_CheckedChanged(object sender, EventArgs e)
        {
            cbSource6.Enabled = chbEnviro6.Checked;
            txtChannel6.Enabled = chbEnviro6.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro6 = chbEnviro6.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }

        /// <summary>
        /// Same clean-up as txtStandby_Leave, but with limits 0 and 255, matching the byte the
        /// channel is stored in.
        /// </summary>
        private void txtChannel1_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }
        /// <summary>
        /// Serves every channel box, and the TextBox Tag gives its slot number from 1 to 6.
        /// </summary>
        private void txtChannel1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Tag is converted to a byte, so each channel box's Tag must hold a number from 0 to
            // 255. Here it is 1 to 6.
            int inttag = Convert.ToByte((sender as TextBox).Tag);
            ComboBox cs = this.Controls.Find("cbSource" + inttag.ToString(), true)[0] as ComboBox;
            // The text of the matching source combo decides the target array. Sources showing the
            // INI text of keys 00002 or 00005 store the channel in arayEnviromentTargetDevice. All
            // others use arayEnviroment.
            if (cs.Text != CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00002", "") && cs.Text != CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00005", ""))
            {
                if ((sender as TextBox).TextLength > 0)
                {
                    // arayEnviroment holds pairs after index 0: the source code at 1 + (tag - 1) *
                    // 2 and the channel at the next slot. For tag 3, the channel goes to index 6.
                    CommonBasicInfoTmp.arayEnviroment[1 + (inttag - 1) * 2 + 1] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
                }
                CommonBasicInfoTmp.isSaveEnviroment = true;
            }
            else
            {
                if ((sender as TextBox).TextLength > 0)
                {
                    // arayEnviromentTargetDevice holds three bytes per slot: tbsub, tbdev, then
                    // the channel. For tag 5, the channel lands at (5 - 1) * 3 + 2 = 14.
                    CommonBasicInfoTmp.arayEnviromentTargetDevice[(inttag - 1) * 3 + 2] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
                }
                CommonBasicInfoTmp.isSaveEnviromentTargetDevice = true;
            }
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        /// <summary>
        /// Serves all six source combos through Tag. For sources 1 to 3, index 0 disables the
        /// channel box.
        /// </summary>
        private void cbSource1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int inttag = Convert.ToByte((sender as ComboBox).Tag);
            TextBox tb = this.Controls.Find("txtChannel" + inttag.ToString(), true)[0] as TextBox;
            if (inttag == 2 || inttag == 3 || inttag == 1) tb.Enabled = ((sender as ComboBox).SelectedIndex != 0);
            if (isSetValue) return;
            byte bytValue = 0;
            // Sources 4 to 6 store code 2 for index 0 and code 3 for index 1. Any other index
            // leaves bytValue at 0.
            if (inttag == 5 || inttag == 6 || inttag == 4)
            {
                if (Convert.ToByte((sender as ComboBox).SelectedIndex) == 0) bytValue = 2;
                else if (Convert.ToByte((sender as ComboBox).SelectedIndex) == 1) bytValue = 3;
            }
            else
            {
                // Sources 1 to 3 store SelectedIndex + 1, so index 0 becomes 1 and index 4 becomes
                // 5.
                bytValue = Convert.ToByte((sender as ComboBox).SelectedIndex + 1);
            }
            // The source code uses the first slot of the tag's pair. Tag 4 writes index 1 + 3 * 2
            // = 7.
            CommonBasicInfoTmp.arayEnviroment[1 + (inttag - 1) * 2] = bytValue;
            CommonBasicInfoTmp.isSaveEnviroment = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
            // The tbsub and tbdev boxes are switched only when target devices are shown, and only
            // after the isSetValue check. The same two INI texts as in txtChannel1_TextChanged
            // enable them.
            if (CommonBasicInfoTmp.isShowEnviromentTargetDevice)
            {
                string value = (sender as ComboBox).Text;
                if (value == CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00002", "") || value == CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00005", ""))
                {
                    TextBox tbsub = this.Controls.Find("tbsub" + inttag.ToString(), true)[0] as TextBox;
                    tbsub.Enabled = true;
                    TextBox tbdev = this.Controls.Find("tbdev" + inttag.ToString(), true)[0] as TextBox;
                    tbdev.Enabled = true;
                }
                else
                {
                    TextBox tbsub1 = this.Controls.Find("tbsub" + inttag.ToString(), true)[0] as TextBox;
                    tbsub1.Enabled = false;
                    TextBox tbdev1 = this.Controls.Find("tbdev" + inttag.ToString(), true)[0] as TextBox;
                    tbdev1.Enabled = false;
                }
            }

        }
        /// <summary>
        /// 广播设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbBroadCast_CheckedChanged(object sender, EventArgs e)
        {
            // The subnet and device boxes follow the checkbox before the isSetValue check, so
            // their enabled state also matches loaded data.
            txtBroadSub.Enabled = chbBroadCast.Checked;
            txtBroadDev.Enabled = chbBroadCast.Checked;
            if (isSetValue) return;
            // The standard broadcast array takes priority. The high-precision array is written
            // only when isShowTemperatureBroadcast is false. Slot 0 holds 1 for on and 0 for off.
            if (CommonBasicInfoTmp.isShowTemperatureBroadcast)
            {
                if (chbBroadCast.Checked) CommonBasicInfoTmp.arayTemperatureBroadcast[0] = 1; else CommonBasicInfoTmp.arayTemperatureBroadcast[0] = 0;
                CommonBasicInfoTmp.isSaveTemperatureBroadcast = true;
            }
            else if (CommonBasicInfoTmp.isShowTemperatureBroadcastHighPrecision)
            {
                if (chbBroadCast.Checked) CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[0] = 1; else CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[0] = 0;
                CommonBasicInfoTmp.isSaveTemperatureBroadcastHighPrecision = true;
            }
        }
        /// <summary>
        /// The txtBroadSub value goes to slot 1 of whichever broadcast array is active. When
        /// neither is shown, nothing is stored, but the change event is still raised.
        /// </summary>
        private void txtBroadSub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonBasicInfoTmp.isShowTemperatureBroadcast)
            {
                if ((sender as TextBox).TextLength > 0)
                {
                    CommonBasicInfoTmp.arayTemperatureBroadcast[1] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
                }
                CommonBasicInfoTmp.isSaveTemperatureBroadcast = true;
            }
            else if (CommonBasicInfoTmp.isShowTemperatureBroadcastHighPrecision)
            {
                if ((sender as TextBox).TextLength > 0)
                {
                    CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[1] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
                }
                CommonBasicInfoTmp.isSaveTemperatureBroadcastHighPrecision = true;
            }
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        /// <summary>
        /// The txtBroadDev value goes to slot 2 of the active broadcast array, with the same
        /// priority as the txtBroadSub handler.
        /// </summary>
        private void txtBroadDev_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonBasicInfoTmp.isShowTemperatureBroadcast)
            {
                if ((sender as TextBox).TextLength > 0)
                {
                    CommonBasicInfoTmp.arayTemperatureBroadcast[2] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
                }
                CommonBasicInfoTmp.isSaveTemperatureBroadcast = true;
            }
            else if (CommonBasicInfoTmp.isShowTemperatureBroadcastHighPrecision)
            {
                if ((sender as TextBox).TextLength > 0)
                {
                    CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[2] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
                }
                CommonBasicInfoTmp.isSaveTemperatureBroadcastHighPrecision = true;
            }
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        private void sbAdjust_ValueChanged(object sender, EventArgs e)
        {
            // The label shows the bar value minus 10, while the raw bar value is stored. For
            // example, bar 7 shows "-3°C" and saves 7 in slot 3.
            lbAdjust.Text = (sbAdjust.Value - 10).ToString() + "°C";
            if (isSetValue) return;
            // Only the standard broadcast array receives this offset. The high-precision array is
            // not touched here.
            CommonBasicInfoTmp.arayTemperatureBroadcast[3] = Convert.ToByte(sbAdjust.Value);
            CommonBasicInfoTmp.isSaveTemperatureBroadcast = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        private void sbHumidityAdjust_ValueChanged(object sender, EventArgs e)
        {
            // Same offset of 10 as the temperature bar: bar 13 shows "3" and stores 13 in
            // bytHumidity.
            lbAdjust1.Text = (sbHumidityAdjust.Value - 10).ToString();
            if (isSetValue) return;
            CommonBasicInfoTmp.bytHumidity = Convert.ToByte(sbHumidityAdjust.Value);
            CommonBasicInfoTmp.isSaveHumidity = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        /// <summary>
        /// 界面风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbUIStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The selected index is saved as the UIStyle byte, so it follows the order of the
            // FourCunPanleUIStyle section.
            CommonBasicInfoTmp.UIStyle = (byte)cbUIStyle.SelectedIndex;
            CommonBasicInfoTmp.isSaveUIStyle = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        /// <summary>
        /// 语言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Saves the list index. Load builds the list so that the index matches the INI key
            // number, or the section order for newer types.
            CommonBasicInfoTmp.Language = (byte)cbLanguage.SelectedIndex;
            CommonBasicInfoTmp.isSaveLanguage = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        /// <summary>
        ///模拟广播设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                // Slot 3 of arayAnalogBroadcastInfo holds this value after HDLPF.IsNumStringMode
                // with limits 0 and 255. Empty text keeps the last value.
                CommonBasicInfoTmp.arayAnalogBroadcastInfo[3] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
            }
            CommonBasicInfoTmp.isSaveAnalogBroadcastInfo = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }
        /// <summary>
        /// 睡眠模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbSleep_CheckedChanged(object sender, EventArgs e)
        {
            // The day list and the "all" checkbox can be used only while sleep mode is enabled.
            chbSleepList.Enabled = chbSleep.Checked;
            chbAll.Enabled = chbSleep.Checked;
            if (isSetValue) return;

            CommonBasicInfoTmp.SleepModeEnable = chbSleep.Checked;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonBasicInfoTmp);
            CommonBasicInfoTmp.isSaveSleepMode = true;
        }
        private void chbSleepList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            bool bit0 = false; if (e.NewValue == CheckState.Checked) bit0 = true;
            // Each day item maps to one bit: byte 1 + index / 8, bit index % 8. Item index 10
            // (label "11") sets bit 2 of araySleepMode[2], and index 31 uses bit 7 of byte 4.
            if (bit0) CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8] = RENVETOSysPF.SetBit(CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8], e.Index % 8);
            else CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8] = RENVETOSysPF.ClearBit(CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8], e.Index % 8);
            CommonBasicInfoTmp.isSaveSleepMode = true;
        }
        /// <summary>
        /// Stores the broadcast mode index in slot 2 of arayAnalogBroadcastInfo. Any conversion
        /// error is swallowed.
        /// </summary>
        private void cbBroadcast_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue) return;

                CommonBasicInfoTmp.arayAnalogBroadcastInfo[2] =Convert.ToByte( cbBroadcast.SelectedIndex);
                CommonBasicInfoTmp.isSaveAnalogBroadcastInfo = true;
            }
            catch
            {

            }
        }
      
        private void btnRefStatus_Click(object sender, EventArgs e)
        {
            //读电压
            readVolTage();
        }
        /// <summary>
        /// Sends the two bytes 0x02, 0x00 with command 0xE400 to SubnetID/DeviceID. The wireless
        /// flag passed to AddBufToSndList depends on DeviceType being in minAllWirelessDeviceType.
        /// </summary>
        public void readVolTage()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                byte[] bytSend1 = new byte[2] { 0x02, 0x00 };
                if (CsConst.mySends.AddBufToSndList(bytSend1, 0xE400, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0))
                {
                    // Reads a big-endian value from reply bytes 27 and 28. It is shown with one
                    // decimal place, so bytes 0x00 and 0x7B give 123, shown as "12.3".
                    int volVlue1 = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                    lbVoltageValue.Text = (volVlue1 / 10).ToString() + "." + (volVlue1 % 10).ToString();
                    // Pauses through HDLUDP.TimeBetwnNext(20) after a successful read, before any
                    // further send.
                    HDLUDP.TimeBetwnNext(20);
                }

            }
            catch
            {
                
            }
            // Sits after the catch-all, so the wait cursor is reset whether the request succeeds,
            // fails or throws.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Calls SetItemChecked for every item, which raises ItemCheck for each one.
        /// chbSleepList_ItemCheck then sets or clears all 32 bits, unless isSetValue is set.
        /// </summary>
        private void chbAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chbSleepList.Items.Count; i++)
            {
                chbSleepList.SetItemChecked(i, chbAll.Checked);
            }
        }
        private void chbbSensitivity_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing while the checkbox is hidden, so device types without this option never
            // mark the sensor as changed.
            if (chbbSensitivity.Visible)
            {
                sbSensitivity.Enabled = chbbSensitivity.Checked;
                if (isSetValue) return;
                CommonSensorTmp.isSaveEnable = true;
                getCommonSensor();
                if (UserSensorvalueChanged != null) UserSensorvalueChanged(this, CommonSensorTmp);
            }
            
        }
        /// <summary>
        /// Copies only the visible sensor controls into CommonSensorTmp. Both the enable and
        /// sensitivity handlers call it before raising UserSensorvalueChanged.
        /// </summary>
        private void getCommonSensor()
        {
            if (chbbSensitivity.Visible)
            {
                if (chbbSensitivity.Checked) CommonSensorTmp.Enable = 1; else CommonSensorTmp.Enable = 0;
            }
            if (sbSensitivity.Visible)
            {
                CommonSensorTmp.bytSensitivity = Convert.ToByte(sbSensitivity.Value);
                // For intWelveTroDeviceType, the stored sensitivity is ten times the bar value,
                // matching the label those types show. Bar 5 stores 50.
                if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType))
                {
                    CommonSensorTmp.bytSensitivity = Convert.ToByte(sbSensitivity.Value * 10);
                }
            }
        }
        private void sbSensitivity_ValueChanged(object sender, EventArgs e)
        {
            // Three label formats. Types in intWelveTroDeviceType but not in the other list show
            // value × 10. Types in intBelriRoPanelSensorUsedOtherDescribeDeviceTypeList show value
            // × 10 with "cm". All others show the raw value.
            if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType) && !FourCunTouchPanleDeviceType.intBelriRoPanelSensorUsedOtherDescribeDeviceTypeList.Contains(DeviceType))
            {
                lbSensitivityValue.Text= (sbSensitivity.Value*10).ToString();
            }
            else  if (FourCunTouchPanleDeviceType.intBelriRoPanelSensorUsedOtherDescribeDeviceTypeList.Contains(DeviceType))
            {
                lbSensitivityValue.Text =(sbSensitivity.Value * 10).ToString()+"cm";
            }
            else
            {
                lbSensitivityValue.Text =sbSensitivity.Value.ToString();
            }
            if (isSetValue) return;
            CommonSensorTmp.isSaveSensitivity = true;
            getCommonSensor();
            if (UserSensorvalueChanged != null) UserSensorvalueChanged(this, CommonSensorTmp);
        }

        /// <summary>
        /// Serves the tbsub boxes through Tag, writing the first of the slot's three target-device
        /// bytes. Tag 5 writes index 12.
        /// </summary>
        private void tbsub5_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            int inttag = Convert.ToByte((sender as TextBox).Tag);
            if ((sender as TextBox).TextLength > 0)
            {
                CommonBasicInfoTmp.arayEnviromentTargetDevice[(inttag - 1) * 3] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
            }
            CommonBasicInfoTmp.isSaveEnviromentTargetDevice = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }

        /// <summary>
        /// Writes the second byte of the slot's target-device triple. Tag 5 writes index 13,
        /// between the tbsub byte and the channel byte.
        /// </summary>
        private void tbdev5_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            int inttag = Convert.ToByte((sender as TextBox).Tag);
            if ((sender as TextBox).TextLength > 0)
            {
                CommonBasicInfoTmp.arayEnviromentTargetDevice[(inttag - 1) * 3 + 1] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
            }
            CommonBasicInfoTmp.isSaveEnviromentTargetDevice = true;
            if (UserControlChannged != null) UserControlChannged(this, CommonBasicInfoTmp);
        }



    }
}
