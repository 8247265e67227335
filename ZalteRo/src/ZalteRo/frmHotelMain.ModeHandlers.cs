/*
 * Event handlers that copy user edits from check boxes, combo boxes, text boxes and numeric
 * spinners into the sleep-mode, no-card power, balcony, AC ECO, restore, cycle and logic settings
 * held by myHotelModule. Most handlers first update the visibility or enabled state of dependent
 * controls. They then return early while bIsReading is set, so that code filling the form from
 * stored settings does not write those values back. Otherwise they store the new value and raise
 * the matching isSave or isSaveECO flag. Text boxes are passed through HDLPF.IsNumStringMode on
 * Leave before parsing, and choosing a cycle entry reloads its controls under bIsReading. The
 * logic menu items rename, delete or clear the logic entries shown as UserZoneItem controls in L4.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {
        /// <summary>
        /// A sleep scene number of 0 means the option is off, so the check box and
        /// bytCallSceneNumSleep are kept in step. Checking turns on a nonzero scene and unchecking
        /// stores 0.
        /// </summary>
        private void chbSleep2_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is set before the bIsReading guard, so the text box also follows the
            // check box while the form is being filled from stored data.
            txtSleepScene2.Visible = chbSleep2.Checked;

            // While settings are being loaded into the controls, the handler must not write back
            // into the model or mark it for saving.
            if (this.bIsReading) return;
            if (chbSleep2.Checked)
            {
                // A stored 0 cannot be shown as an active scene, so checking the box with a stored
                // 0 switches it to 1. Example: stored 0, user checks, field becomes 1 and the text
                // box shows "1". A stored 5 stays 5.
                if (this.myHotelModule.myHotelSleepMode.bytCallSceneNumSleep == 0)
                    this.myHotelModule.myHotelSleepMode.bytCallSceneNumSleep = 1;
                txtSleepScene2.Text = this.myHotelModule.myHotelSleepMode.bytCallSceneNumSleep.ToString();
            }
            else
            {
                // Unchecking stores 0, which is how an off state is kept in bytCallSceneNumSleep.
                this.myHotelModule.myHotelSleepMode.bytCallSceneNumSleep = 0;
            }
            // The flag is raised on both branches, so any toggle marks the sleep-mode block as
            // changed.
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        /// <summary>
        /// Same scheme as the sleep scene above, applied to bytCallSceneNumWakeup and
        /// txtSleepScene3.
        /// </summary>
        private void chbSleep3_CheckedChanged(object sender, EventArgs e)
        {
            txtSleepScene3.Visible = chbSleep3.Checked;

            if (this.bIsReading) return;
            if (chbSleep3.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup == 0)
                    this.myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup = 1;
                txtSleepScene3.Text = this.myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        /// <summary>
        /// The combo's zero-based SelectedIndex is stored directly as the mode byte, so the item
        /// order in cbSleepMode must match the stored codes.
        /// </summary>
        private void cbSleepMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            // Nothing is written when myHotelSleepMode is null, and the save flag is not raised in
            // that case.
            if (this.myHotelModule.myHotelSleepMode != null)
            {
                this.myHotelModule.myHotelSleepMode.bytSleepMode = Convert.ToByte(cbSleepMode.SelectedIndex);
                this.myHotelModule.myHotelSleepMode.isSave = true;
            }
        }

        /// <summary>
        /// The backlight close type is stored as the combo index, and the panel-key list is only
        /// meaningful for index 1.
        /// </summary>
        private void cbCloseBacklight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // grpCloseBacklight is enabled only for index 1. For example, index 0 or 2 disables it
            // and index 1 enables it. This runs before the guard, so it also applies during
            // loading.
            grpCloseBacklight.Enabled = cbCloseBacklight.SelectedIndex == 1;

            if (this.bIsReading) return;
            if (this.myHotelModule.myHotelSleepMode != null)
            {
                this.myHotelModule.myHotelSleepMode.bytPanleBackLightCloseType = Convert.ToByte(cbCloseBacklight.SelectedIndex);
                this.myHotelModule.myHotelSleepMode.isSave = true;
            }

            // For indices 0 and 2 all panel keys are unchecked. bIsReading is set first so that
            // chbClosePanleList_ItemCheck returns early for these programmatic unchecks and leaves
            // arayClosePanleKey as it is.
            if (cbCloseBacklight.SelectedIndex == 0 || cbCloseBacklight.SelectedIndex == 2)
            {
                this.bIsReading = true;
                for (int i = 0; i < this.chbClosePanleList.Items.Count; i++)
                    this.chbClosePanleList.SetItemChecked(i, false);
            }

            // Every call that passes the early return ends with bIsReading false, whether or not
            // the branch above set it.
            this.bIsReading = false;
        }

        /// <summary>
        /// The delay is range-checked against 0..3600 and parsed with ToInt32 rather than ToByte,
        /// because values above 255 would not fit in a byte.
        /// </summary>
        private void txtSleepDelay_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            // The normalised text is written back into the box before parsing, so the box shows
            // exactly the value that is stored.
            txtSleepDelay.Text = HDLPF.IsNumStringMode(txtSleepDelay.Text, 0, 3600);
            if (this.myHotelModule.myHotelSleepMode != null)
            {
                this.myHotelModule.myHotelSleepMode.bytEnterSleepDelay = Convert.ToInt32(txtSleepDelay.Text);
                this.myHotelModule.myHotelSleepMode.isSave = true;
            }
        }

        /// <summary>
        /// The bus sleep group is checked against 1..10 and stored as a byte.
        /// </summary>
        private void txtBusSleepGroup_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtBusSleepGroup.Text = HDLPF.IsNumStringMode(txtBusSleepGroup.Text, 1, 10);
            if (this.myHotelModule.myHotelSleepMode != null)
            {
                this.myHotelModule.myHotelSleepMode.bytBusSleepGroup = Convert.ToByte(txtBusSleepGroup.Text);
                this.myHotelModule.myHotelSleepMode.isSave = true;
            }
        }

        /// <summary>
        /// The scene called for "all" is checked against 1..99. Unlike scenes 2 and 3, it has no
        /// enabling check box, so it is always a number.
        /// </summary>
        private void txtSleepScene1_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtSleepScene1.Text = HDLPF.IsNumStringMode(txtSleepScene1.Text, 1, 99);
            if (this.myHotelModule.myHotelSleepMode != null)
            {
                this.myHotelModule.myHotelSleepMode.bytCallSceneNumAll = Convert.ToByte(txtSleepScene1.Text);
                this.myHotelModule.myHotelSleepMode.isSave = true;
            }
        }

        /// <summary>
        /// Edits the sleep scene that chbSleep2 enables. A value of 0 cannot come back from here
        /// because the lower bound is 1.
        /// </summary>
        private void txtSleepScene2_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtSleepScene2.Text = HDLPF.IsNumStringMode(txtSleepScene2.Text, 1, 99);
            if (this.myHotelModule.myHotelSleepMode != null)
            {
                this.myHotelModule.myHotelSleepMode.bytCallSceneNumSleep = Convert.ToByte(txtSleepScene2.Text);
                this.myHotelModule.myHotelSleepMode.isSave = true;
            }
        }

        /// <summary>
        /// Edits the wake-up scene that chbSleep3 enables, with the same 1..99 bounds.
        /// </summary>
        private void txtSleepScene3_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtSleepScene3.Text = HDLPF.IsNumStringMode(txtSleepScene3.Text, 1, 99);
            if (this.myHotelModule.myHotelSleepMode != null)
            {
                this.myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup = Convert.ToByte(txtSleepScene3.Text);
                this.myHotelModule.myHotelSleepMode.isSave = true;
            }
        }

        /// <summary>
        /// Same on/off-by-zero scheme for key slot bytKeyAll1: checking turns 0 into 1 and shows
        /// it, and unchecking stores 0. chbKeyM2 to chbKeyM4 repeat this for bytKeyAll2 to
        /// bytKeyAll4.
        /// </summary>
        private void chbKeyM1_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyM1.Visible = chbKeyM1.Checked;

            if (this.bIsReading) return;
            if (chbKeyM1.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyAll1 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyAll1 = 1;
                txtKeyM1.Text = this.myHotelModule.myHotelSleepMode.bytKeyAll1.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyAll1 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        private void chbKeyM2_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyM2.Visible = chbKeyM2.Checked;

            if (this.bIsReading) return;
            if (chbKeyM2.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyAll2 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyAll2 = 1;
                txtKeyM2.Text = this.myHotelModule.myHotelSleepMode.bytKeyAll2.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyAll2 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        private void chbKeyM3_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyM3.Visible = chbKeyM3.Checked;

            if (this.bIsReading) return;
            if (chbKeyM3.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyAll3 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyAll3 = 1;
                txtKeyM3.Text = this.myHotelModule.myHotelSleepMode.bytKeyAll3.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyAll3 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        private void chbKeyM4_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyM4.Visible = chbKeyM4.Checked;

            if (this.bIsReading) return;
            if (chbKeyM4.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyAll4 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyAll4 = 1;
                txtKeyM4.Text = this.myHotelModule.myHotelSleepMode.bytKeyAll4.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyAll4 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        /// <summary>
        /// The same scheme for the night key slots: chbKeyN1 to chbKeyN4 map to bytKeyNight1 to
        /// bytKeyNight4 and txtKeyN1 to txtKeyN4.
        /// </summary>
        private void chbKeyN1_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyN1.Visible = chbKeyN1.Checked;

            if (this.bIsReading) return;
            if (chbKeyN1.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyNight1 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyNight1 = 1;
                txtKeyN1.Text = this.myHotelModule.myHotelSleepMode.bytKeyNight1.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyNight1 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        private void chbKeyN2_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyN2.Visible = chbKeyN2.Checked;

            if (this.bIsReading) return;
            if (chbKeyN2.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyNight2 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyNight2 = 1;
                txtKeyN2.Text = this.myHotelModule.myHotelSleepMode.bytKeyNight2.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyNight2 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        private void chbKeyN3_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyN3.Visible = chbKeyN3.Checked;

            if (this.bIsReading) return;
            if (chbKeyN3.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyNight3 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyNight3 = 1;
                txtKeyN3.Text = this.myHotelModule.myHotelSleepMode.bytKeyNight3.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyNight3 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        private void chbKeyN4_CheckedChanged(object sender, EventArgs e)
        {
            txtKeyN4.Visible = chbKeyN4.Checked;

            if (this.bIsReading) return;
            if (chbKeyN4.Checked)
            {
                if (this.myHotelModule.myHotelSleepMode.bytKeyNight4 == 0)
                    this.myHotelModule.myHotelSleepMode.bytKeyNight4 = 1;
                txtKeyN4.Text = this.myHotelModule.myHotelSleepMode.bytKeyNight4.ToString();
            }
            else
            {
                this.myHotelModule.myHotelSleepMode.bytKeyNight4 = 0;
            }
            this.myHotelModule.myHotelSleepMode.isSave = true;
        }

        /// <summary>
        /// ItemCheck is raised before the item's state changes, which is why e.NewValue is tested
        /// rather than the list's current state. Item indices are stored one-based so that 0 can
        /// mark a free slot in arayClosePanleKey.
        /// </summary>
        private void chbClosePanleList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.bIsReading) return;
            if (e.NewValue == CheckState.Checked)
            {
                // Checking an item writes its one-based number into the first free slot only.
                // Example: checking item index 2 with array {1,0,0} gives {1,3,0}. If no slot is
                // 0, nothing is recorded.
                for (int i = 0; i < this.myHotelModule.myHotelSleepMode.arayClosePanleKey.Length; i++)
                {
                    if (this.myHotelModule.myHotelSleepMode.arayClosePanleKey[i] == 0)
                    {
                        this.myHotelModule.myHotelSleepMode.arayClosePanleKey[i] = Convert.ToByte(e.Index + 1);
                        break;
                    }
                }
            }
            else
            {
                // Unchecking clears every slot holding that item's number, not just the first, so
                // duplicates are removed as well.
                for (int i = 0; i < this.myHotelModule.myHotelSleepMode.arayClosePanleKey.Length; i++)
                {
                    if (this.myHotelModule.myHotelSleepMode.arayClosePanleKey[i] == Convert.ToByte(e.Index + 1))
                    {
                        this.myHotelModule.myHotelSleepMode.arayClosePanleKey[i] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// bytEnable is 1 or 0 from the check box, and pnlE7 is enabled to match, including during
        /// loading.
        /// </summary>
        private void chbCard_CheckedChanged(object sender, EventArgs e)
        {
            pnlE7.Enabled = chbCard.Checked;

            if (this.bIsReading) return;
            if (chbCard.Checked) this.myHotelModule.myGetElectriWithoutCard.bytEnable = 1;
            else this.myHotelModule.myGetElectriWithoutCard.bytEnable = 0;
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        /// <summary>
        /// Balcony ECO enable works the same way, using pnlE11 and myBalconyACECO.
        /// </summary>
        private void chbBalcony_CheckedChanged(object sender, EventArgs e)
        {
            pnlE11.Enabled = chbBalcony.Checked;

            if (this.bIsReading) return;
            if (chbBalcony.Checked) this.myHotelModule.myBalconyACECO.bytEnable = 1;
            else this.myHotelModule.myBalconyACECO.bytEnable = 0;
            this.myHotelModule.myBalconyACECO.isSave = true;
        }

        /// <summary>
        /// The AC ECO settings use their own isSaveECO flag rather than isSave.
        /// </summary>
        private void chbAC_CheckedChanged(object sender, EventArgs e)
        {
            pnlE12.Enabled = chbAC.Checked;

            if (this.bIsReading) return;
            if (chbAC.Checked) this.myHotelModule.myACSleepECOMode.bytACECOEnable = 1;
            else this.myHotelModule.myACSleepECOMode.bytACECOEnable = 0;
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        /// <summary>
        /// The restore entry edited is the one selected in cbRestrore, and its enable flag is byte
        /// 1 of its bytData. The handler needs a valid selection in that combo when it runs outside
        /// loading.
        /// </summary>
        private void chbRestore_CheckedChanged(object sender, EventArgs e)
        {
            pnlE15.Enabled = chbRestore.Checked;

            if (this.bIsReading) return;
            if (chbRestore.Checked) this.myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[1] = 1;
            else this.myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[1] = 0;
            this.myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
        }

        /// <summary>
        /// The enable flag goes to the cycle entry selected in cbCycle, so the combo must have a
        /// valid selection when this handler runs outside loading.
        /// </summary>
        private void chbCycle_CheckedChanged(object sender, EventArgs e)
        {
            pnlE18.Enabled = chbCycle.Checked;

            if (this.bIsReading) return;
            if (chbCycle.Checked) this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].Enable = 1;
            else this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].Enable = 0;
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        /// <summary>
        /// Renames the logic entry held in myHotelLogicTmp, but only if some UserZoneItem in L4 is
        /// marked as clicked. Otherwise an information box with text read from the default INI is
        /// shown.
        /// </summary>
        private void tsmL2_Click(object sender, EventArgs e)
        {
            bool iUserZoneItemActive = false;
            for (int i = 0; i < L4.Controls.Count; i++)
            {
                if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                {
                    iUserZoneItemActive = true;
                    break;
                }
            }
            if (!iUserZoneItemActive)
            {
                DialogResult result = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99288", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // FrmModifyName returns its text through the shared CsConst.mstrInputString, so it is
            // cleared first. If it is still empty after the dialog closes, nothing is changed.
            CsConst.mstrInputString = "";
            FrmModifyName frm = new FrmModifyName(this.myHotelLogicTmp.LogicRemark);
            frm.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                // The remark goes to myHotelLogicTmp and isSaveRemark is raised. Then the label of
                // every clicked UserZoneItem is updated to the same text.
                this.myHotelLogicTmp.LogicRemark = CsConst.mstrInputString;
                this.myHotelLogicTmp.isSaveRemark = true;
                for (int i = 0; i < L4.Controls.Count; i++)
                {
                    if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                    {
                        (L4.Controls[i] as UserZoneItem).lbName.Text = CsConst.mstrInputString;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the logic in myHotelLogicTmp, using the same clicked-item check and message as
        /// the rename handler.
        /// </summary>
        private void tsmL3_Click(object sender, EventArgs e)
        {
            bool iUserZoneItemActive = false;
            for (int i = 0; i < L4.Controls.Count; i++)
            {
                if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                {
                    iUserZoneItemActive = true;
                    break;
                }
            }
            if (!iUserZoneItemActive)
            {
                DialogResult result = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99288", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // LogicID is one-based, so its enable byte is at LogicID - 1. For example, LogicID 3
            // clears bytLogicEnable[2].
            this.myHotelModule.bytLogicEnable[this.myHotelLogicTmp.LogicID - 1] = 0;
            this.myHotelModule.myHotelLogic.Remove(this.myHotelLogicTmp);
            this.myHotelModule.isSaveLogicEnable = true;
            for (int i = 0; i < L4.Controls.Count; i++)
            {
                if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                {
                    // Only the first clicked item is removed. Returning straight after Remove
                    // keeps the loop from going on over the shifted Controls indices.
                    L4.Controls.Remove(L4.Controls[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Clears all logic: it puts in a zero-filled enable array of the same length and an empty
        /// logic list, marks the enable array for saving and disposes the controls in L4.
        /// </summary>
        private void tsmL4_Click(object sender, EventArgs e)
        {
            this.myHotelModule.bytLogicEnable = new byte[this.myHotelModule.bytLogicEnable.Length];
            this.myHotelModule.myHotelLogic = new MyList<HotelModule.HotelLogic>();
            this.myHotelModule.isSaveLogicEnable = true;
            RENVETOSysPF.DisposePanel(L4);
        }

        /// <summary>
        /// Only sensor type index 0 uses the two key fields, so txtCard1 and txtCard2 are enabled
        /// for that index alone, including during loading.
        /// </summary>
        private void cbCard1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtCard1.Enabled = (cbCard1.SelectedIndex == 0);
            txtCard2.Enabled = (cbCard1.SelectedIndex == 0);
            if (this.bIsReading) return;
            this.myHotelModule.myGetElectriWithoutCard.bytSensorType = Convert.ToByte(cbCard1.SelectedIndex);
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        /// <summary>
        /// The scene and delay controls appear only while the call-scene option is checked.
        /// bytCallScene uses 0 for off and gets 1 when checked from 0, as the sleep scenes do.
        /// </summary>
        private void chbCard2_CheckedChanged(object sender, EventArgs e)
        {
            txtCard4.Visible = chbCard2.Checked;
            lbCard10.Visible = chbCard2.Checked;
            lbCard6.Visible = chbCard2.Checked;
            txtCard5.Visible = chbCard2.Checked;
            lbCard11.Visible = chbCard2.Checked;

            if (this.bIsReading) return;
            if (chbCard2.Checked)
            {
                if (this.myHotelModule.myGetElectriWithoutCard.bytCallScene == 0)
                    this.myHotelModule.myGetElectriWithoutCard.bytCallScene = 1;
                txtCard4.Text = this.myHotelModule.myGetElectriWithoutCard.bytCallScene.ToString();
            }
            else
            {
                this.myHotelModule.myGetElectriWithoutCard.bytCallScene = 0;
            }
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        /// <summary>
        /// The two card key numbers are checked against 1..120 before being stored as bytes.
        /// </summary>
        private void txtCard1_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCard1.Text = HDLPF.IsNumStringMode(txtCard1.Text, 1, 120);
            this.myHotelModule.myGetElectriWithoutCard.bytKey1 = Convert.ToByte(txtCard1.Text);
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        private void txtCard2_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCard2.Text = HDLPF.IsNumStringMode(txtCard2.Text, 1, 120);
            this.myHotelModule.myGetElectriWithoutCard.bytKey2 = Convert.ToByte(txtCard2.Text);
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        /// <summary>
        /// The delay time accepts 1..255, the full nonzero range of its byte field.
        /// </summary>
        private void txtCard3_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCard3.Text = HDLPF.IsNumStringMode(txtCard3.Text, 1, 255);
            this.myHotelModule.myGetElectriWithoutCard.bytDelayTime = Convert.ToByte(txtCard3.Text);
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        /// <summary>
        /// The scene number here accepts 1..255, while the check box handler above only defaults it
        /// to 1.
        /// </summary>
        private void txtCard4_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCard4.Text = HDLPF.IsNumStringMode(txtCard4.Text, 1, 255);
            this.myHotelModule.myGetElectriWithoutCard.bytCallScene = Convert.ToByte(txtCard4.Text);
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        /// <summary>
        /// The scene delay uses the same 1..255 bounds.
        /// </summary>
        private void txtCard5_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCard5.Text = HDLPF.IsNumStringMode(txtCard5.Text, 1, 255);
            this.myHotelModule.myGetElectriWithoutCard.bytCallSceneDelay = Convert.ToByte(txtCard5.Text);
            this.myHotelModule.myGetElectriWithoutCard.isSave = true;
        }

        /// <summary>
        /// This handler stores numAC1's value as the ECO start hour. Convert.ToByte turns the
        /// decimal Value into a byte.
        /// </summary>
        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            this.myHotelModule.myACSleepECOMode.bytStartH = Convert.ToByte(numAC1.Value);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        /// <summary>
        /// numAC2 to numAC4 give the start minute, end hour and end minute in the same way, each
        /// marking the ECO block for saving.
        /// </summary>
        private void numAC2_ValueChanged(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            this.myHotelModule.myACSleepECOMode.bytStartM = Convert.ToByte(numAC2.Value);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        private void numAC3_ValueChanged(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            this.myHotelModule.myACSleepECOMode.bytEndH = Convert.ToByte(numAC3.Value);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        private void numAC4_ValueChanged(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            this.myHotelModule.myACSleepECOMode.bytEndM = Convert.ToByte(numAC4.Value);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        /// <summary>
        /// The cooling rise is checked against 1..10, while the cooling limit below takes 16..30.
        /// </summary>
        private void txtAC1_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtAC1.Text = HDLPF.IsNumStringMode(txtAC1.Text, 1, 10);
            this.myHotelModule.myACSleepECOMode.CoolRiseTemp = Convert.ToByte(txtAC1.Text);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        private void txtAC2_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtAC2.Text = HDLPF.IsNumStringMode(txtAC2.Text, 16, 30);
            this.myHotelModule.myACSleepECOMode.bytMaxCool = Convert.ToByte(txtAC2.Text);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        /// <summary>
        /// The heating reduction uses 1..10 and the minimum heat uses 16..30, mirroring the two
        /// cooling fields.
        /// </summary>
        private void txtAC3_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtAC3.Text = HDLPF.IsNumStringMode(txtAC3.Text, 1, 10);
            this.myHotelModule.myACSleepECOMode.HeatReduceTemp = Convert.ToByte(txtAC3.Text);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        private void txtAC4_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtAC4.Text = HDLPF.IsNumStringMode(txtAC4.Text, 16, 30);
            this.myHotelModule.myACSleepECOMode.bytMinHeat = Convert.ToByte(txtAC4.Text);
            this.myHotelModule.myACSleepECOMode.isSaveECO = true;
        }

        /// <summary>
        /// The balcony key number is checked against 1..120.
        /// </summary>
        private void txtBalcony1_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtBalcony1.Text = HDLPF.IsNumStringMode(txtBalcony1.Text, 1, 120);
            this.myHotelModule.myBalconyACECO.bytKeyNo = Convert.ToByte(txtBalcony1.Text);
            this.myHotelModule.myBalconyACECO.isSave = true;
        }

        /// <summary>
        /// The scene and delay controls follow chbBalcony2, and bytCallSceneNo uses 0 for off with
        /// a default of 1 when checked.
        /// </summary>
        private void chbBalcony2_CheckedChanged(object sender, EventArgs e)
        {
            txtBalcony2.Visible = chbBalcony2.Checked;
            lbBalcony3.Visible = chbBalcony2.Checked;
            lbBalcony5.Visible = chbBalcony2.Checked;
            txtBalcony3.Visible = chbBalcony2.Checked;
            lbBalcony6.Visible = chbBalcony2.Checked;

            if (chbBalcony2.Checked)
            {
                if (this.myHotelModule.myBalconyACECO.bytCallSceneNo == 0)
                    this.myHotelModule.myBalconyACECO.bytCallSceneNo = 1;
                txtBalcony2.Text = this.myHotelModule.myBalconyACECO.bytCallSceneNo.ToString();
            }
            else
            {
                this.myHotelModule.myBalconyACECO.bytCallSceneNo = 0;
            }
            this.myHotelModule.myBalconyACECO.isSave = true;
        }

        /// <summary>
        /// The balcony scene accepts 1..50 here.
        /// </summary>
        private void txtBalcony2_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtBalcony2.Text = HDLPF.IsNumStringMode(txtBalcony2.Text, 1, 50);
            this.myHotelModule.myBalconyACECO.bytCallSceneNo = Convert.ToByte(txtBalcony2.Text);
            this.myHotelModule.myBalconyACECO.isSave = true;
        }

        /// <summary>
        /// The delay accepts 0..255, so 0 is a valid stored delay here, unlike the scene fields.
        /// </summary>
        private void txtBalcony3_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtBalcony3.Text = HDLPF.IsNumStringMode(txtBalcony3.Text, 0, 255);
            this.myHotelModule.myBalconyACECO.CallSceneDelay = Convert.ToByte(txtBalcony3.Text);
            this.myHotelModule.myBalconyACECO.isSave = true;
        }

        /// <summary>
        /// The door-close AC state combo and its label are hidden while closing the AC is checked,
        /// so they show only when bytCloseACEnable is 0.
        /// </summary>
        private void chbBalcony3_CheckedChanged(object sender, EventArgs e)
        {
            lbBalcony4.Visible = !chbBalcony3.Checked;
            cbBalcony.Visible = !chbBalcony3.Checked;

            if (this.bIsReading) return;
            if (chbBalcony3.Checked) this.myHotelModule.myBalconyACECO.bytCloseACEnable = 1;
            else this.myHotelModule.myBalconyACECO.bytCloseACEnable = 0;
            this.myHotelModule.myBalconyACECO.isSave = true;
        }

        /// <summary>
        /// The combo index is stored as the AC state code, so item order must match the stored
        /// codes.
        /// </summary>
        private void cbBalcony_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            this.myHotelModule.myBalconyACECO.bytACStateWhenCloseDoor = Convert.ToByte(cbBalcony.SelectedIndex);
            this.myHotelModule.myBalconyACECO.isSave = true;
        }

        /// <summary>
        /// Loads the selected cycle entry into the controls. bIsReading is set for the whole reload
        /// so the handlers it triggers only refresh visibility and do not write back into the
        /// model.
        /// </summary>
        private void cbCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            this.bIsReading = true;
            HotelModule.HotelCycleMode myHotelCycleMode = this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex];
            // Setting Checked may not raise CheckedChanged when the value is unchanged, so the
            // handler is then called directly to refresh pnlE18.
            chbCycle.Checked = myHotelCycleMode.Enable == 1 ? true : false;
            chbCycle_CheckedChanged(null, null);
            // A scene byte of 0 means that slot is off. The text box is only filled for nonzero
            // scenes and keeps its earlier text otherwise.
            if (myHotelCycleMode.bytCallScene1 == 0)
            {
                chbCycle1.Checked = false;
            }
            else
            {
                chbCycle1.Checked = true;
                txtCycle1.Text = myHotelCycleMode.bytCallScene1.ToString();
            }
            if (myHotelCycleMode.bytCallScene2 == 0)
            {
                chbCycle2.Checked = false;
            }
            else
            {
                chbCycle2.Checked = true;
                txtCycle2.Text = myHotelCycleMode.bytCallScene2.ToString();
            }
            if (myHotelCycleMode.bytCallScene3 == 0)
            {
                chbCycle3.Checked = false;
            }
            else
            {
                chbCycle3.Checked = true;
                txtCycle3.Text = myHotelCycleMode.bytCallScene3.ToString();
            }
            if (myHotelCycleMode.bytCallScene4 == 0)
            {
                chbCycle4.Checked = false;
            }
            else
            {
                chbCycle4.Checked = true;
                txtCycle4.Text = myHotelCycleMode.bytCallScene4.ToString();
            }
            if (myHotelCycleMode.bytCallScene5 == 0)
            {
                chbCycle5.Checked = false;
            }
            else
            {
                chbCycle5.Checked = true;
                txtCycle5.Text = myHotelCycleMode.bytCallScene5.ToString();
            }
            // The explicit calls make each scene text box's visibility match its check box, even
            // when Checked did not change and no event was raised.
            chbCycle1_CheckedChanged(null, null);
            chbCycle2_CheckedChanged(null, null);
            chbCycle3_CheckedChanged(null, null);
            chbCycle4_CheckedChanged(null, null);
            chbCycle5_CheckedChanged(null, null);
            // The flag is cleared only at the end, after every control has been set from the
            // selected entry.
            this.bIsReading = false;
        }

        /// <summary>
        /// Same on/off-by-zero scheme for scene 1 of the selected cycle entry. The guard comes
        /// after the visibility update, so the reload above can use this to show or hide txtCycle1.
        /// </summary>
        private void chbCycle1_CheckedChanged(object sender, EventArgs e)
        {
            txtCycle1.Visible = chbCycle1.Checked;
            if (this.bIsReading) return;
            if (chbCycle1.Checked)
            {
                if (this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 == 0)
                    this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 = 1;
                txtCycle1.Text = this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1.ToString();
            }
            else
            {
                this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 = 0;
            }
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        /// <summary>
        /// Cycle scene numbers accept 1..50 and go into the cycle entry selected in cbCycle.
        /// </summary>
        private void txtCycle1_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCycle1.Text = HDLPF.IsNumStringMode(txtCycle1.Text, 1, 50);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 = Convert.ToByte(txtCycle1.Text);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        /// <summary>
        /// The scheme for scene 1 repeats for scene 2 of the selected cycle entry.
        /// </summary>
        private void chbCycle2_CheckedChanged(object sender, EventArgs e)
        {
            txtCycle2.Visible = chbCycle2.Checked;

            if (this.bIsReading) return;
            if (chbCycle2.Checked)
            {
                if (this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 == 0)
                    this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 = 1;
                txtCycle2.Text = this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2.ToString();
            }
            else
            {
                this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 = 0;
            }
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        private void txtCycle2_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCycle2.Text = HDLPF.IsNumStringMode(txtCycle2.Text, 1, 50);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 = Convert.ToByte(txtCycle2.Text);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        /// <summary>
        /// The scheme for scene 1 repeats for scene 3 of the selected cycle entry.
        /// </summary>
        private void chbCycle3_CheckedChanged(object sender, EventArgs e)
        {
            txtCycle3.Visible = chbCycle3.Checked;

            if (this.bIsReading) return;
            if (chbCycle3.Checked)
            {
                if (this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 == 0)
                    this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 = 1;
                txtCycle3.Text = this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3.ToString();
            }
            else
            {
                this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 = 0;
            }
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        private void txtCycle3_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCycle3.Text = HDLPF.IsNumStringMode(txtCycle3.Text, 1, 50);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 = Convert.ToByte(txtCycle3.Text);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        /// <summary>
        /// The scheme for scene 1 repeats for scene 4 of the selected cycle entry.
        /// </summary>
        private void chbCycle4_CheckedChanged(object sender, EventArgs e)
        {
            txtCycle4.Visible = chbCycle4.Checked;

            if (this.bIsReading) return;
            if (chbCycle4.Checked)
            {
                if (this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 == 0)
                    this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 = 1;
                txtCycle4.Text = this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4.ToString();
            }
            else
            {
                this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 = 0;
            }
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }

        /// <summary>
        /// Scene 4 text also accepts 1..50 and marks the selected cycle entry for saving.
        /// </summary>
        private void txtCycle4_Leave(object sender, EventArgs e)
        {
            if (this.bIsReading) return;
            txtCycle4.Text = HDLPF.IsNumStringMode(txtCycle4.Text, 1, 50);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 = Convert.ToByte(txtCycle4.Text);
            this.myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
        }
    }
}
