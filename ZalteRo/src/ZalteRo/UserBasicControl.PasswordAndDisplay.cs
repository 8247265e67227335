/*
 * Event handlers for a panel-settings user control. They copy edits from password boxes, backlight
 * and sleep-light choices, standby time, display-mode lists, a backlight colour grid, a
 * white-balance grid, a temperature scroll bar and a Vcom number box into fields of
 * CommonBasicInfoTmp, and set the matching isSave flag for each field. Each handler that writes
 * into CommonBasicInfoTmp first checks isSetValue, so filling the controls from code does not mark
 * anything as changed. Some handlers then raise UserControlChannged with CommonBasicInfoTmp;
 * others only set the flag. Grid cells are edited through the txtR, txtG and txtB boxes or
 * pnlBacklightPanel, which RENVETOSysPF.addcontrols places over the clicked cell.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserBasicControl : UserControl
    {
        /// <summary>
        /// Toggles whether the password is shown. Tag holds the current state: 0 means masked and 1
        /// means plain text. Convert.ToInt16 turns a null Tag into 0, so a Tag that was never set
        /// counts as masked, and the first click reveals the text with image 1.
        /// </summary>
        private void pbPassword_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(pbPassword.Tag) == 0)
            {
                pbPassword.Image = imageList1.Images[1];
                tbPassword.UseSystemPasswordChar = false;
                pbPassword.Tag = 1;
            }
            else
            {
                pbPassword.Image = imageList1.Images[0];
                tbPassword.UseSystemPasswordChar = true;
                pbPassword.Tag = 0;
            }
        }

        private void sbAdjustHighPrecision_ValueChanged(object sender, EventArgs e)
        {
            // Each scroll step is 0.5 degrees, and i = 100 stands for zero. For example, Value 19
            // gives i = 95 and the label "-0.5", Value 20 gives "0.0", and Value 23 gives i = 115
            // and the label "1.5".
            int i = sbAdjustHighPrecision.Value * 5;
            if (i < 100)
            {
                lbAdjustHighPrecision.Text = "-" + ((100 - i) / 10).ToString() + "." + ((100 - i) % 10).ToString();
            }
            else
            {
                lbAdjustHighPrecision.Text = ((i - 100) / 10).ToString() + "." + ((i - 100) % 10).ToString();
            }

            // The label is updated before this check, so it also follows values set from code;
            // only the stored setting is skipped.
            if (isSetValue)
                return;

            // The stored value is i itself, offset by 100, not the signed label value.
            // Convert.ToByte throws when i is above 255, that is when Value is above 51, and this
            // handler has no catch.
            CommonBasicInfoTmp.arayTemperatureBroadcastHighPrecision[3] = Convert.ToByte(i);
            CommonBasicInfoTmp.isSaveTemperatureBroadcastHighPrecision = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void chkbPasswordEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The text box follows the check box even while isSetValue is on, so loaded
                // settings still show the right enabled state.
                tbPassword.Enabled = chkbPasswordEnable.Checked;

                if (isSetValue)
                    return;

                // This only sets the save flag and raises no UserControlChannged event, unlike the
                // password text handler.
                CommonBasicInfoTmp.isPasswordEnable = chkbPasswordEnable.Checked;
                CommonBasicInfoTmp.isSavePassword = true;
            }
            catch
            {
            }
        }

        private void chkbUniversalPasswordEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // Shares isSavePassword with the password text and its enable box, so any one of
                // the three marks the whole password group for saving.
                CommonBasicInfoTmp.isUniversalPasswordEnable = chkbUniversalPasswordEnable.Checked;
                CommonBasicInfoTmp.isSavePassword = true;
            }
            catch
            {
            }
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // Each of the first four characters is parsed as its own digit, so "1234" becomes
                // {1,2,3,4}. Text shorter than four characters makes Substring throw; the empty
                // catch swallows it, so nothing is stored until four digits exist. Characters
                // after the fourth are ignored.
                byte[] tmp = new byte[4];
                tmp[0] = Convert.ToByte(tbPassword.Text.Substring(0, 1));
                tmp[1] = Convert.ToByte(tbPassword.Text.Substring(1, 1));
                tmp[2] = Convert.ToByte(tbPassword.Text.Substring(2, 1));
                tmp[3] = Convert.ToByte(tbPassword.Text.Substring(3, 1));
                CommonBasicInfoTmp.arayPassword = tmp;
                CommonBasicInfoTmp.isSavePassword = true;

                if (UserControlChannged != null)
                    UserControlChannged(this, CommonBasicInfoTmp);
            }
            catch
            {
            }
        }

        private void tbPassword_Leave(object sender, EventArgs e)
        {
            // Pads the box with zeros to four characters. Each append fires
            // tbPassword_TextChanged, and only the final four-character text parses. For example,
            // "12" passes through "120", which is ignored, and then "1200" is stored.
            while (tbPassword.Text.Length < 4)
            {
                tbPassword.Text += "0";
            }
        }

        private void cbBackLight_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // 75 is kept when SelectedIndex matches no branch, for example -1, or index 5 on a
                // device outside the listed types.
                byte tmp = 75;

                // Devices in intJiesitePanelDeviceTypeList get six levels from 35 to 85 in steps
                // of 10. All other devices get the five levels 5, 20, 50, 75 and 100 below.
                if (FourCunTouchPanleDeviceType.intJiesitePanelDeviceTypeList.Contains(DeviceType))
                {
                    if (cbBackLight.SelectedIndex == 0)
                    {
                        tmp = 35;
                    }
                    else if (cbBackLight.SelectedIndex == 1)
                    {
                        tmp = 45;
                    }
                    else if (cbBackLight.SelectedIndex == 2)
                    {
                        tmp = 55;
                    }
                    else if (cbBackLight.SelectedIndex == 3)
                    {
                        tmp = 65;
                    }
                    else if (cbBackLight.SelectedIndex == 4)
                    {
                        tmp = 75;
                    }
                    else if (cbBackLight.SelectedIndex == 5)
                    {
                        tmp = 85;
                    }
                }
                else
                {
                    if (cbBackLight.SelectedIndex == 0)
                    {
                        tmp = 5;
                    }
                    else if (cbBackLight.SelectedIndex == 1)
                    {
                        tmp = 20;
                    }
                    else if (cbBackLight.SelectedIndex == 2)
                    {
                        tmp = 50;
                    }
                    else if (cbBackLight.SelectedIndex == 3)
                    {
                        tmp = 75;
                    }
                    else if (cbBackLight.SelectedIndex == 4)
                    {
                        tmp = 100;
                    }
                }


                // The label shows the raw level that is about to be stored, for example 50 for
                // index 2 on a device outside the list.
                lbv1.Text = tmp.ToString();

                CommonBasicInfoTmp.bytBacklight = tmp;
                CommonBasicInfoTmp.isSaveBacklight = true;
            }
            catch
            {
            }
        }

        private void chkbSleepLight_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // Reads the state from the sender instead of a named control. A sender that is not
                // a CheckBox throws InvalidCastException, which the empty catch swallows.
                CommonBasicInfoTmp.isEnableSleepLight = ((CheckBox)sender).Checked;
                CommonBasicInfoTmp.isSaveSleeplight = true;
            }
            catch
            {
            }
        }

        private void cbSleepLight_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // Indexes 0, 1 and 2 map to 0, 10 and 20. Any other index, including -1, stores
                // 100.
                byte tmp = 100;
                if (cbSleepLight.SelectedIndex == 0)
                {
                    tmp = 0;
                }
                else if (cbSleepLight.SelectedIndex == 1)
                {
                    tmp = 10;
                }
                else if (cbSleepLight.SelectedIndex == 2)
                {
                    tmp = 20;
                }

                CommonBasicInfoTmp.bytSleeplight = tmp;

                lbSleepLightValue.Text = tmp.ToString();
                // The sleep-light enable box and this level share isSaveSleeplight, so changing
                // either one marks both for saving.
                CommonBasicInfoTmp.isSaveSleeplight = true;
            }
            catch
            {
            }
        }

        private void tbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only backspace (character 8) and the digits 0 to 9. All other keys are
            // marked handled so they never reach the text.
            if (e.KeyChar != 8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        private void cbStandby_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
                return;

            // Listed device types offer 0, 30, 60, 120, 180, 240 or 300. Other devices offer 0, 15
            // or 60. An index with no branch leaves StandbyTime unchanged, but the flag is still
            // set and the event still fires. There is no try/catch here.
            if (FourCunTouchPanleDeviceType.intJiesitePanelDeviceTypeList.Contains(DeviceType))
            {
                if (cbStandby.SelectedIndex == 0)
                {
                    CommonBasicInfoTmp.StandbyTime = 0;
                }
                else if (cbStandby.SelectedIndex == 1)
                {
                    CommonBasicInfoTmp.StandbyTime = 30;
                }
                else if (cbStandby.SelectedIndex == 2)
                {
                    CommonBasicInfoTmp.StandbyTime = 60;
                }
                else if (cbStandby.SelectedIndex == 3)
                {
                    CommonBasicInfoTmp.StandbyTime = 120;
                }
                else if (cbStandby.SelectedIndex == 4)
                {
                    CommonBasicInfoTmp.StandbyTime = 180;
                }
                else if (cbStandby.SelectedIndex == 5)
                {
                    CommonBasicInfoTmp.StandbyTime = 240;
                }
                else if (cbStandby.SelectedIndex == 6)
                {
                    CommonBasicInfoTmp.StandbyTime = 300;
                }
            }
            else
            {
                if (cbStandby.SelectedIndex == 0)
                {
                    CommonBasicInfoTmp.StandbyTime = 0;
                }
                else if (cbStandby.SelectedIndex == 1)
                {
                    CommonBasicInfoTmp.StandbyTime = 15;
                }
                else if (cbStandby.SelectedIndex == 2)
                {
                    CommonBasicInfoTmp.StandbyTime = 60;
                }
            }

            CommonBasicInfoTmp.isSaveStandbyTime = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void dgvBacklight_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Hides every overlay editor first, so clicking a header (RowIndex -1) leaves none of
            // them showing.
            txtG.Visible = false;
            txtR.Visible = false;
            txtB.Visible = false;
            pnlBacklightPanel.Visible = false;

            if (e.RowIndex >= 0)
            {
                // The panel takes the colour of column 1 in the clicked row, and addcontrols
                // places it over that cell. It is then made one pixel narrower and shorter.
                pnlBacklightPanel.BackColor = dgvBacklight[1, e.RowIndex].Style.BackColor;
                RENVETOSysPF.addcontrols(1, e.RowIndex, pnlBacklightPanel, dgvBacklight);

                pnlBacklightPanel.Width -= 1;
                pnlBacklightPanel.Height -= 1;
            }

            // Any click in column 1, including its header, also opens the colour dialog through
            // pnlBacklight_Click.
            if (e.ColumnIndex == 1) //当点击背光颜色所在的第二列的时候触发打开颜色选择框
                pnlBacklight_Click(null, null);
        }

        // 自定义背光
        private void pnlBacklight_Click(object sender, EventArgs e)
        {
            // Both guards stop the dialog when the grid has no current row or no rows at all.
            if (dgvBacklight.CurrentRow == null || dgvBacklight.CurrentRow.Index < 0)
                return;

            if (!(dgvBacklight.RowCount > 0))
                return;

            int SelectedIndex = dgvBacklight.CurrentRow.Index;

            PanelColorDialog.Color = dgvBacklight[1, SelectedIndex].Style.BackColor;
            // This second assignment replaces the first, so the dialog opens with the cell's
            // SelectionBackColor.
            PanelColorDialog.Color = dgvBacklight[1, SelectedIndex].Style.SelectionBackColor;

            if (PanelColorDialog.ShowDialog() == DialogResult.OK)//响应颜色选择对话框的OK按钮
            {
                pnlBacklightPanel.BackColor = PanelColorDialog.Color;

                // Only whole selected rows are recoloured. A selection made only of cells leaves
                // SelectedRows empty, so the handler returns after the panel has already changed
                // colour.
                if (dgvBacklight.SelectedRows == null || dgvBacklight.SelectedRows.Count == 0)
                    return;

                if (dgvBacklight.Rows.Count > 0)
                {
                    // Every selected row gets the same colour, and grid row i maps directly to
                    // myBacklightChannelInfo[i]. The grid is repainted even while isSetValue is
                    // on; only the writes to the model are skipped. No UserControlChannged event
                    // is raised.
                    for (int i = 0; i < dgvBacklight.RowCount; i++)
                    {
                        if (dgvBacklight.Rows[i].Selected)
                        {
                            dgvBacklight[1, i].Style.BackColor = PanelColorDialog.Color;
                            dgvBacklight[1, i].Style.SelectionBackColor = PanelColorDialog.Color;

                            if (isSetValue) continue;

                            CommonBasicInfoTmp.myBacklightChannelInfo[i].bytR = PanelColorDialog.Color.R;
                            CommonBasicInfoTmp.myBacklightChannelInfo[i].bytG = PanelColorDialog.Color.G;
                            CommonBasicInfoTmp.myBacklightChannelInfo[i].bytB = PanelColorDialog.Color.B;
                            CommonBasicInfoTmp.isSaveBacklightRGB = true;
                        }
                    }
                }
            }
        }

        //白平衡
        private void dgvBalance_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Hides the backlight editors so that only the three white-balance boxes can show
            // after this click.
            txtG.Visible = false;
            txtR.Visible = false;
            txtB.Visible = false;
            pnlBacklightPanel.Visible = false;

            if (e.RowIndex >= 0)
            {
                //显示相关文本框以便于自动填入被选择行里的数值
                txtR.Text = dgvBalance[1, e.RowIndex].Value.ToString();
                // Setting each box's text already fires its TextChanged handler, before
                // addcontrols moves that box over column 1, 2 or 3 of the same row.
                RENVETOSysPF.addcontrols(1, e.RowIndex, txtR, dgvBalance);
                txtG.Text = dgvBalance[2, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(2, e.RowIndex, txtG, dgvBalance);
                txtB.Text = dgvBalance[3, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(3, e.RowIndex, txtB, dgvBalance);
            }

            // Runs the handler again for each box that is still visible after positioning, so the
            // clamped value is written back to the grid and the model.
            if (txtR.Visible) txtR_TextChanged(null, null);
            if (txtG.Visible) txtG_TextChanged(null, null);
            if (txtB.Visible) txtB_TextChanged(null, null);
        }

        private void txtB_TextChanged(object sender, EventArgs e)
        {
            // CurrentRow is used without a null check here, unlike in pnlBacklight_Click.
            if (dgvBalance.CurrentRow.Index < 0)
                return;

            if (!(dgvBalance.RowCount > 0))
                return;

            int SelectedIndex = dgvBalance.CurrentRow.Index;

            if (txtB.Text.Length > 0)
            {
                // Passes the text through HDLPF.IsNumStringMode with the bounds 0 and 255, then
                // puts the caret at the end again, because replacing Text moves it.
                txtB.Text = HDLPF.IsNumStringMode(txtB.Text, 0, 255);
                txtB.SelectionStart = txtB.Text.Length;
                dgvBalance[3, SelectedIndex].Value = txtB.Text;
                // The grid cell is updated before the isSetValue check, so values shown from code
                // still reach the grid and RENVETOSysPF.ModifyMultilinesIfNeeds.
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvBalance[3, SelectedIndex].Value.ToString(), 3, dgvBalance);

                if (isSetValue) return;

                if (CommonBasicInfoTmp.arayButtonBalance != null)
                {
                    // arayButtonBalance stores three bytes per row from index 1 onward, in the
                    // order R, G, B. Row 0 uses indexes 1 to 3, and row 2 writes R to 7, G to 8
                    // and B to 9. Nothing is stored when the array is null.
                    CommonBasicInfoTmp.arayButtonBalance[SelectedIndex * 3 + 3] = Convert.ToByte(dgvBalance[3, SelectedIndex].Value);
                    CommonBasicInfoTmp.isSaveWhiteBalance = true;
                }
            }
        }

        private void txtG_TextChanged(object sender, EventArgs e)
        {
            if (dgvBalance.CurrentRow.Index < 0)
                return;

            if (!(dgvBalance.RowCount > 0))
                return;

            int SelectedIndex = dgvBalance.CurrentRow.Index;

            if (txtG.Text.Length > 0)
            {
                txtG.Text = HDLPF.IsNumStringMode(txtG.Text, 0, 255);
                txtG.SelectionStart = txtG.Text.Length;
                dgvBalance[2, SelectedIndex].Value = txtG.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvBalance[2, SelectedIndex].Value.ToString(), 2, dgvBalance);

                if (isSetValue) return;

                if (CommonBasicInfoTmp.arayButtonBalance != null)
                {
                    // Green is the middle byte of the row's three, at SelectedIndex * 3 + 2.
                    CommonBasicInfoTmp.arayButtonBalance[SelectedIndex * 3 + 2] = Convert.ToByte(dgvBalance[2, SelectedIndex].Value);
                    CommonBasicInfoTmp.isSaveWhiteBalance = true;
                }
            }
        }

        private void txtR_TextChanged(object sender, EventArgs e)
        {
            if (dgvBalance.CurrentRow.Index < 0)
                return;

            if (!(dgvBalance.RowCount > 0))
                return;

            int SelectedIndex = dgvBalance.CurrentRow.Index;

            if (txtR.Text.Length > 0)
            {
                txtR.Text = HDLPF.IsNumStringMode(txtR.Text, 0, 255);
                txtR.SelectionStart = txtR.Text.Length;
                dgvBalance[1, SelectedIndex].Value = txtR.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvBalance[1, SelectedIndex].Value.ToString(), 1, dgvBalance);

                if (isSetValue) return;

                if (CommonBasicInfoTmp.arayButtonBalance != null)
                {
                    // Red is the first byte of the row's three, at SelectedIndex * 3 + 1, so index
                    // 0 of the array is never written by these handlers.
                    CommonBasicInfoTmp.arayButtonBalance[SelectedIndex * 3 + 1] = Convert.ToByte(dgvBalance[1, SelectedIndex].Value);
                    CommonBasicInfoTmp.isSaveWhiteBalance = true;
                }
            }
        }

        private void txtBroadSub_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.IsDigit accepts any Unicode decimal digit, not only ASCII 0 to 9. Backspace (8)
            // is also let through.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void dgvBacklight_BackgroundColorChanged(object sender, EventArgs e)
        {


        }

        private void cbTimeDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // The list index is stored as the mode byte. Index -1 (no selection) casts to 255
                // in this unchecked context.
                CommonBasicInfoTmp.bytTimeDisplayMode = (byte)cbTimeDisplayMode.SelectedIndex;
                // Time mode and date mode share one save flag, so changing either one marks both
                // for saving.
                CommonBasicInfoTmp.isSaveTimeAndDateDisplayMode = true;

                if (UserControlChannged != null)
                    UserControlChannged(this, CommonBasicInfoTmp);
            }
            catch
            {
            }

        }

        private void cbDateDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                CommonBasicInfoTmp.bytDateDisplayMode = (byte)cbDateDisplayMode.SelectedIndex;
                CommonBasicInfoTmp.isSaveTimeAndDateDisplayMode = true;

                if (UserControlChannged != null)
                    UserControlChannged(this, CommonBasicInfoTmp);
            }
            catch
            {
            }
        }

        private void cbTemperatureAccuracy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // The same pattern as the display modes: the selected index becomes the byte, and
                // the event is raised after the flag is set.
                CommonBasicInfoTmp.bytTemperatureAccuracy = (byte)cbTemperatureAccuracy.SelectedIndex;
                CommonBasicInfoTmp.isSaveTemperatureAccuracy = true;

                if (UserControlChannged != null)
                    UserControlChannged(this, CommonBasicInfoTmp);
            }
            catch
            {
            }
        }

        private void cbScreenDircetion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // The screen direction is stored as the raw list index and has its own save flag.
                CommonBasicInfoTmp.bytScreenDirection = (byte)cbScreenDircetion.SelectedIndex;
                CommonBasicInfoTmp.isSaveScreenDirection = true;

                if (UserControlChannged != null)
                    UserControlChannged(this, CommonBasicInfoTmp);
            }
            catch
            {
            }
        }

        private void chkbSystemPagePasswordEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the main password enable box, but works on the system-page password
                // fields.
                tbSystemPagePassword.Enabled = chkbSystemPagePasswordEnable.Checked;

                if (isSetValue)
                    return;

                CommonBasicInfoTmp.isSystemPagePasswordEnable = chkbSystemPagePasswordEnable.Checked;
                CommonBasicInfoTmp.isSaveSystemPagePassword = true;
            }
            catch
            {
            }
        }

        private void tbSystemPagePassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // Same four-digit parsing as tbPassword_TextChanged: each character becomes one
                // byte, and shorter text is dropped silently by the empty catch.
                byte[] tmp = new byte[4];
                tmp[0] = Convert.ToByte(tbSystemPagePassword.Text.Substring(0, 1));
                tmp[1] = Convert.ToByte(tbSystemPagePassword.Text.Substring(1, 1));
                tmp[2] = Convert.ToByte(tbSystemPagePassword.Text.Substring(2, 1));
                tmp[3] = Convert.ToByte(tbSystemPagePassword.Text.Substring(3, 1));
                CommonBasicInfoTmp.araySystemPagePassword = tmp;
                CommonBasicInfoTmp.isSaveSystemPagePassword = true;

                if (UserControlChannged != null)
                    UserControlChannged(this, CommonBasicInfoTmp);
            }
            catch
            {
            }
        }

        private void tbSystemPagePassword_Leave(object sender, EventArgs e)
        {
            // Zero-pads to four characters, so that the last TextChanged in the chain stores a
            // complete password.
            while (tbSystemPagePassword.Text.Length < 4)
            {
                tbSystemPagePassword.Text += "0";
            }
        }

        private void tbSystemPagePassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-and-backspace filter as tbPassword_KeyPress.
            if (e.KeyChar != 8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        private void chkbSystemPageUniversalPasswordEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue)
                    return;

                // Shares isSaveSystemPagePassword with the system-page password text and its
                // enable box.
                CommonBasicInfoTmp.isSystemPageUniversalPasswordEnable = chkbSystemPageUniversalPasswordEnable.Checked;
                CommonBasicInfoTmp.isSaveSystemPagePassword = true;
            }
            catch
            {
            }
        }

        private void pbSystemPagePassword_Click(object sender, EventArgs e)
        {
            // Uses the same Tag convention as pbPassword_Click: 0 or null means masked, and 1
            // means shown with image 1.
            if (Convert.ToInt16(pbSystemPagePassword.Tag) == 0)
            {
                pbSystemPagePassword.Image = imageList1.Images[1];
                tbSystemPagePassword.UseSystemPasswordChar = false;
                pbSystemPagePassword.Tag = 1;
            }
            else
            {
                pbSystemPagePassword.Image = imageList1.Images[0];
                tbSystemPagePassword.UseSystemPasswordChar = true;
                pbSystemPagePassword.Tag = 0;
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue)
                return;

            // Convert.ToByte rounds the decimal value and throws outside 0 to 255. This handler
            // has no catch and raises no UserControlChannged event.
            CommonBasicInfoTmp.VcomValue = Convert.ToByte(numVcom.Value);
            CommonBasicInfoTmp.isSaveVcomValue = true;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components container only when called through Dispose,
            // not from a finalizer, and then lets the base control release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
