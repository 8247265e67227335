/*
 * Copies settings edited on a hotel room-control form into logic objects held by oHotelModule2nd,
 * and fills two grids from that model. Most handlers return while isRead is set or when the target
 * is null, convert the control's value to a byte, store it, and set an isSaveInfo or isSaveInfo1
 * flag on the changed object. Combo items read "number-remark", so the number is the text before
 * the first hyphen. The master-switch drop-downs rebuild their 208-key lists each time they open.
 * The room-status grid copies one edited cell into every selected row before passing each row to
 * UpdateClassWithItsColomnAndDataRoomStatus.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalteRo.Properties;
using System.IO.Ports;
using System.Management;
using System.Runtime;

using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Media;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using ValdaRix;
using System.Security.Cryptography;

namespace ZalteRo
{
    public partial class frmHotelRCU2nd : Form
    {
        /// <summary>
        /// Stores the dry contact picked in the fourth ignore combo into slot 3 of
        /// igNoreDrycontacts, because the array is zero-based. An item such as "12-Window" splits
        /// to "12" and stores 12. If the text before the hyphen isn't a whole number from 0 to 255,
        /// Convert.ToByte throws, and there is no try block here to catch it.
        /// </summary>
        void cbIgnore4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While isRead is true the handler returns before touching the model, so values put
            // into the controls during that time are neither stored nor flagged for saving.
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[3].dryDryContactNo = Convert.ToByte(cbIgnore4.Text.Split('-')[0]);
            // The flag is set after the store, so it is raised only when the parse above
            // succeeded; a throwing Convert.ToByte leaves it untouched.
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// Same steps as the fourth combo; the fifth ignore combo maps to slot 4.
        /// </summary>
        void cbIgnore5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[4].dryDryContactNo = Convert.ToByte(cbIgnore5.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        void cbIgnore6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[5].dryDryContactNo = Convert.ToByte(cbIgnore6.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// Same steps; the seventh ignore combo maps to slot 6.
        /// </summary>
        void cbIgnore7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[6].dryDryContactNo = Convert.ToByte(cbIgnore7.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        void cbIgnore8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[7].dryDryContactNo = Convert.ToByte(cbIgnore8.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// Same steps; the ninth ignore combo maps to slot 8.
        /// </summary>
        void cbIgnore9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[8].dryDryContactNo = Convert.ToByte(cbIgnore9.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        void cbIgnore10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[9].dryDryContactNo = Convert.ToByte(cbIgnore10.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        void cbIgnore11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[10].dryDryContactNo = Convert.ToByte(cbIgnore11.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// The twelfth ignore combo writes slot 11, the highest index any of these handlers
        /// touches.
        /// </summary>
        void cbIgnore12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[11].dryDryContactNo = Convert.ToByte(cbIgnore12.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        private void plLogicHomeRecovery_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// One combo serves two logic families, chosen by iCurrentFixedLogic. Values 19 to 23 write
        /// the scroll-button logic at iCurrentScollButtonLogicID, and 31 or 32 write a
        /// balcony-light logic. Any other value stores nothing and raises no save flag.
        /// </summary>
        void cbAssociatedDryContact_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;

            if (iCurrentFixedLogic >= 19 && iCurrentFixedLogic <= 23)
            {
                if (oHotelModule2nd.myScrollButtonCommonLogics == null)
                    return;
                // The scroll-button entry is picked by iCurrentScollButtonLogicID, not by
                // iCurrentFixedLogic, so that index must already point at the logic being shown.
                oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].drycontactNo = Convert.ToByte(cbAssociatedDryContact.Text.Split('-')[0]);
                oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].isSaveInfo1 = true;
            }
            else if (iCurrentFixedLogic == 31 || iCurrentFixedLogic == 32)
            {
                if (oHotelModule2nd.myBalconyLightCommonLogics == null)
                    return;
                // Subtracting 31 maps logic 31 to balcony entry 0 and logic 32 to entry 1.
                oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].drycontactNo = Convert.ToByte(cbAssociatedDryContact.Text.Split('-')[0]);
                oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].isSaveInfo1 = true;
            }
            
        }

        void cbNightLamp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            // Parses the number before the hyphen, as the ignore combos do, and stores it as the
            // night reading light's dry contact.
            oHotelModule2nd.mySleepModeCommonLogic.nightreadinglightDrycontact = Convert.ToByte(cbNightLamp.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        void cbSleepButton_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            // Same parse, stored as the sleep-mode button's dry contact.
            oHotelModule2nd.mySleepModeCommonLogic.sleepmodebuttonDrycontact = Convert.ToByte(cbSleepButton.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// Writes the chosen AC text into column 2 of the current row of dgvSleepACList. Changing
        /// that cell raises dgvSleepACList_CellValueChanged, which parses the number and stores it
        /// in the model. The empty catch absorbs failures, for example when CurrentRow is null and
        /// reading its Index throws.
        /// </summary>
        void cbSleepACNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (dgvSleepACList.CurrentRow.Index < 0)
                    return;
                if (!(dgvSleepACList.RowCount > 0))
                    return;
                // The combo text is stored as the cell value unparsed; splitting out the number
                // happens in the cell-changed handler.
                int rowindex = dgvSleepACList.CurrentRow.Index;
                if (cbSleepACNo.Text != null)
                    dgvSleepACList[ 2 , rowindex].Value = cbSleepACNo.Text;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hides the cell combo on every click, so it can only come back over column 2. For that
        /// column it rebuilds the items: first an entry read from the INI file under section
        /// "APPControlDeviceType", key "20000", then one "number-remark" item per enabled AC.
        /// </summary>
        void dgvSleepACList_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                cbSleepACNo.Visible = false;
                if (e.RowIndex < 0)
                    return;
                if (e.ColumnIndex == 2)
                {
                    cbSleepACNo.Items.Clear();
                    cbSleepACNo.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
                    if (oHotelModule2nd.Acs != null)
                    {
                        for (int i = 0; i < oHotelModule2nd.Acs.Count; i++)
                        {
                            if (oHotelModule2nd.Acs[i].Enable)
                            {
                                // The number is the AC's array position plus one, not its position
                                // in the combo. Skipped disabled ACs therefore leave gaps: with
                                // Acs[0] disabled and Acs[1] enabled with remark "Bed", the first
                                // AC item is "2-Bed".
                                cbSleepACNo.Items.Add((i + 1)+"-"+oHotelModule2nd.Acs[i].Remark);
                            }
                        }
                    }
                    // Shows the cell's current value in the combo. A null cell value makes
                    // ToString throw; the catch absorbs it, addcontrols is not reached and the
                    // combo stays hidden.
                    cbSleepACNo.Text = dgvSleepACList.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // The combo, the grid and the clicked cell coordinates are handed to
                    // RENVETOSysPF.addcontrols only after the items and text are ready.
                    RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, cbSleepACNo, dgvSleepACList);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Maps the edited cell back to myEnergySavingOutputScene, using the grid row index
        /// directly as the array index, so row order must match array order. A conversion failure,
        /// such as 300 in a byte column, lands in the empty catch and leaves both the value and its
        /// isSaveInfo flag unchanged. oHotelModule2nd is not checked here, so a null model also
        /// ends in that catch.
        /// </summary>
        void dgvSleepACList_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (oHotelModule2nd.mySleepModeCommonLogic == null)
                    return;
                if (oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene == null)
                    return;
                if (e.ColumnIndex == 1)
                {
                    // Convert.ToByte on the checkbox value turns true into 1 and false into 0.
                    oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].enable = Convert.ToByte(dgvSleepACList.Rows[e.RowIndex].Cells[1].Value);
                    oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].isSaveInfo = true;
                }
                if (e.ColumnIndex == 2)
                {
                    // Only values in "number-remark" form are stored. Text without a hyphen leaves
                    // acno as it was.
                    if (dgvSleepACList.Rows[e.RowIndex].Cells[2].Value.ToString().Contains("-"))
                    {
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].acno = Convert.ToByte(dgvSleepACList.Rows[e.RowIndex].Cells[2].Value.ToString().Split('-')[0]);
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].isSaveInfo = true;
                    }
                }
                if (e.ColumnIndex == 3)
                {
                    // Null or empty cells are skipped, so clearing a cell keeps the previously
                    // stored reduction value.
                    if (dgvSleepACList.Rows[e.RowIndex].Cells[3].Value != null && dgvSleepACList.Rows[e.RowIndex].Cells[3].Value.ToString() != "")
                    {
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].ReducedValueWhenSavingEnergy = Convert.ToByte(dgvSleepACList.Rows[e.RowIndex].Cells[3].Value);
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].isSaveInfo = true;
                    }
                    
                }
                if (e.ColumnIndex == 4)
                {
                    // Same skip for column 4, so a cleared cell keeps the stored added value.
                    if (dgvSleepACList.Rows[e.RowIndex].Cells[4].Value != null && dgvSleepACList.Rows[e.RowIndex].Cells[4].Value.ToString() != "")
                    {
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].AddValueWhenSavingEnergy = Convert.ToByte(dgvSleepACList.Rows[e.RowIndex].Cells[4].Value);
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[e.RowIndex].isSaveInfo = true;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hides the AC combo whenever the grid scrolls; the next click on column 2 builds it
        /// again.
        /// </summary>
        void dgvSleepACList_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            cbSleepACNo.Visible = false;
        }

        /// <summary>
        /// Convert.ToByte on a decimal rounds to the nearest whole number, with halves going to the
        /// even one, so 2.5 gives 2. A value above 255 throws, and no try block surrounds this
        /// store.
        /// </summary>
        void numDelayTimeForECOmode_ValueChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null)
                return;
            oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForEcoMode = Convert.ToByte(numDelayTimeForECOmode.Value);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// The checkbox state becomes 1 when checked and 0 when not, in the enable byte of the
        /// first master-switch dry contact. The next three handlers do the same for drycontact2 to
        /// drycontact4.
        /// </summary>
        void chkbMasterSwitchDryContact1_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (oHotelModule2nd == null)
                    return;
                if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                    return;
                oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.enable = Convert.ToByte(chkbMasterSwitchDryContact1.Checked);
                oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
            }
            catch
            {

            }
        }

        void chkbMasterSwitchDryContact2_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (oHotelModule2nd == null)
                    return;
                if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                    return;
                oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.enable = Convert.ToByte(chkbMasterSwitchDryContact2.Checked);
                oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
            }
            catch
            {

            }
        }

        void chkbMasterSwitchDryContact3_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (oHotelModule2nd == null)
                    return;
                if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                    return;
                oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.enable = Convert.ToByte(chkbMasterSwitchDryContact3.Checked);
                oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
            }
            catch
            {

            }
        }

        void chkbMasterSwitchDryContact4_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (oHotelModule2nd == null)
                    return;
                if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                    return;
                oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.enable = Convert.ToByte(chkbMasterSwitchDryContact4.Checked);
                oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores the number before the hyphen as the first master-switch dry contact. Unlike the
        /// checkbox handlers, these combo handlers have no try block, so a failed parse leaves the
        /// method as an exception.
        /// </summary>
        void cbMasterSwitchDryContact1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                return;
            oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo = Convert.ToByte(cbMasterSwitchDryContact1.Text.Split('-')[0]);
            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
        }

        void cbMasterSwitchDryContact2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                return;
            oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo = Convert.ToByte(cbMasterSwitchDryContact2.Text.Split('-')[0]);
            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
        }

        void cbMasterSwitchDryContact3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                return;
            oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo = Convert.ToByte(cbMasterSwitchDryContact3.Text.Split('-')[0]);
            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
        }

        void cbMasterSwitchDryContact4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                return;
            oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo = Convert.ToByte(cbMasterSwitchDryContact4.Text.Split('-')[0]);
            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// Stores mode 1 when the revert-status button is checked and 2 otherwise, and shows the
        /// gbShieldingRestore group only in mode 1.
        /// </summary>
        void rbRevertStatusMasterSwitch_CheckedChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.myMasterSwitchCommonLogic == null)
                return;
            if (rbRevertStatusMasterSwitch.Checked)
                oHotelModule2nd.myMasterSwitchCommonLogic.sceneOutputType = 1;
            else
                oHotelModule2nd.myMasterSwitchCommonLogic.sceneOutputType = 2;
            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;

            // The visibility change comes after the isRead guard, so while isRead is set this
            // handler changes neither the mode nor the group's visibility.
            if (rbRevertStatusMasterSwitch.Checked)
            {
                gbShieldingRestore.Visible = true;
            }
            else
            {
                gbShieldingRestore.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the list each time it opens. GetDryContactSelected runs before the loop, which
        /// then reads isSelectedForRCULogicMode on each of the 208 entries of MSKeys; fewer entries
        /// make the loop throw into the empty catch.
        /// </summary>
        void cbMasterSwitchDryContact1_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                cbMasterSwitchDryContact1.Items.Clear();
                GetDryContactSelected();
                for (int i = 0; i < 208; i++)
                {
                    // A key is offered when it is enabled and not flagged for a logic mode. It is
                    // also offered when it is flagged but is this slot's own current contact, so
                    // the current choice stays in the list. Example: with drycontact1 at 5,
                    // flagged key 5 is listed and flagged key 6 is not. The second branch does not
                    // test bytEnable.
                    if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && !oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                    {
                        cbMasterSwitchDryContact1.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                    }
                    else
                    {
                        if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                        {
                            if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo == i + 1)
                            {
                                cbMasterSwitchDryContact1.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }
                        }
                    }

                }

                // Contact numbers are 1-based, so number n reads its remark from MSKeys[n - 1]. A
                // value of 0 or anything above 208 leaves the combo text alone.
                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo >= 1 && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo <= 208)
                {
                    string strkey = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo - 1].Remark;
                    // Setting Text to a listed item can select it and raise SelectedIndexChanged,
                    // which stores the same number and sets isSaveInfo1 unless isRead is set.
                    cbMasterSwitchDryContact1.Text = strkey;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same rebuilding as the first master-switch drop-down, filtered against drycontact2 so
        /// that slot's own key stays listed.
        /// </summary>
        void cbMasterSwitchDryContact2_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                cbMasterSwitchDryContact2.Items.Clear();
                GetDryContactSelected();
                for (int i = 0; i < 208; i++)
                {
                    if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && !oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                    {
                        cbMasterSwitchDryContact2.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                    }
                    else {
                        if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                        {
                            if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo == i + 1)
                            {
                                cbMasterSwitchDryContact2.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }
                        }
                    }
                   
                }
                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo >= 1 && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo <= 208)
                {
                    string strkey = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo - 1].Remark;
                    cbMasterSwitchDryContact2.Text = strkey;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same rebuilding, filtered against drycontact3.
        /// </summary>
        void cbMasterSwitchDryContact3_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                cbMasterSwitchDryContact3.Items.Clear();
                GetDryContactSelected();
                for (int i = 0; i < 208; i++)
                {
                    if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && !oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                    {
                        cbMasterSwitchDryContact3.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                    }
                    else
                    {
                        if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                        {
                            if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo == i + 1)
                            {
                                cbMasterSwitchDryContact3.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }
                        }
                    }
                }
                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo >= 1 && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo <= 208)
                {
                    string strkey = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo - 1].Remark;
                    cbMasterSwitchDryContact3.Text = strkey;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same rebuilding, filtered against drycontact4.
        /// </summary>
        void cbMasterSwitchDryContact4_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                cbMasterSwitchDryContact4.Items.Clear();
                GetDryContactSelected();
                for (int i = 0; i < 208; i++)
                {
                    if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && !oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                    {
                        cbMasterSwitchDryContact4.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                    }
                    else
                    {
                        if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                        {
                            if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo == i + 1)
                            {
                                cbMasterSwitchDryContact4.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }
                        }
                    }

                }
                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo >= 1 && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo <= 208)
                {
                    string strkey = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo - 1].Remark;
                    cbMasterSwitchDryContact4.Text = strkey;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores the check-in timeout as a byte and flags it through isSaveInfo rather than
        /// isSaveInfo1. Values over 255 throw, and the empty catch drops the change.
        /// </summary>
        void numCheckInTimeOut_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (oHotelModule2nd == null)
                    return;
                if (oHotelModule2nd.myCheckinTimeoutCommonLogic == null)
                    return;
                oHotelModule2nd.myCheckinTimeoutCommonLogic.TimeOut = Convert.ToByte(numCheckInTimeOut.Value);
                oHotelModule2nd.myCheckinTimeoutCommonLogic.isSaveInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Keeps the delay between 1 and 3: any value outside that range, such as 0 or 5, is
        /// replaced by 3.
        /// </summary>
        void numBalconyLightCloseDelay_ValueChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (numBalconyLightCloseDelay.Value > 3 || numBalconyLightCloseDelay.Value < 1)
            {
                // Assigning Value here raises ValueChanged again. The nested call finds 3 in range
                // and stores it, and this call then stores 3 once more.
                numBalconyLightCloseDelay.Value = 3;
            }
            // As in the combo handler, the index is 0 or 1 only when iCurrentFixedLogic is 31 or
            // 32. myBalconyLightCommonLogics is not null-checked on this path.
            oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].delayHour = Convert.ToByte(numBalconyLightCloseDelay.Value);
            oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].isSaveInfo1 = true;
        }

        /// <summary>
        /// Ignores header clicks (row -1), makes the clicked cell current and opens it for editing;
        /// BeginEdit(true) selects its contents. It also disables gpRecover and empties dgRecovery,
        /// so no recovery rows stay on screen after a new cell is picked.
        /// </summary>
        private void dgSceneRoomStatus_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;

                dgSceneRoomStatus.CurrentCell = dgSceneRoomStatus.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dgSceneRoomStatus.BeginEdit(true);
                gpRecover.Enabled = false;
                dgRecovery.Rows.Clear();
            }
            catch { }
        }


        /// <summary>
        /// Expands a packed bit array into dgRecovery rows, one checkbox per output. Byte 0 holds
        /// ACs 1–8, bytes 1–6 the 48 dimmers and relays, byte 7 bits 0–3 the four fans, byte 8 the
        /// eight curtains, and bytes 9–34 the 208 keys, so the array needs at least 35 bytes. Only
        /// enabled items get a row, but each item keeps its fixed bit position.
        /// </summary>
        private void DisplaydgRecovery(byte[] tempShielidngRestoreSetting)
        {
            dgRecovery.Rows.Clear();
            // isLoading is raised while rows are added and lowered at the end of the method.
            isLoading = true;
            for (int i = 0; i < 8; i++)
            {
                string remarks = "";
                if (oHotelModule2nd.Acs[i]!=null)
                {
                    if (oHotelModule2nd.Acs[i].Remark != null)
                        remarks = oHotelModule2nd.Acs[i].Remark;
                }
                // Column 0 reads "number-type" from ControlTypeList: entry 1 labels ACs, 0 dimmers
                // and relays, 3 fans, 2 curtains and 4 keys.
                object[] values = { string.Format("{0}-{1}", (i + 1).ToString(), ControlTypeList[1]), remarks, RENVETOSysPF.GetBit(tempShielidngRestoreSetting[0], i) == 1 };
                if (oHotelModule2nd.Acs[i].Enable)
                dgRecovery.Rows.Add(values);
            }
            for (int i = 0; i < 48; i++)
            {
                string remarks = "";
                if (oHotelModule2nd.DimmersAndRelays[i] != null)
                {
                    if (oHotelModule2nd.DimmersAndRelays[i].Remark != null)
                        remarks = oHotelModule2nd.DimmersAndRelays[i].Remark;
                }
                byte bt = 0;
                // Eight outputs share a byte: dimmer 11 (i = 10) reads byte 1 + 10 / 8 = 2, bit 10
                // % 8 = 2.
                bt= tempShielidngRestoreSetting[1 + i / 8];
                object[] values = { string.Format("{0}-{1}", (i + 1).ToString(), ControlTypeList[0]), remarks, RENVETOSysPF.GetBit(bt, i % 8) == 1 };
                if (oHotelModule2nd.DimmersAndRelays[i].Enable)
                dgRecovery.Rows.Add(values);
            }
            for (int i = 0; i < 4; i++)
            {
                string remarks = "";
                if (oHotelModule2nd.Fans[i] != null)
                {
                    if (oHotelModule2nd.Fans[i].Remark != null)
                        remarks = oHotelModule2nd.Fans[i].Remark;
                }
                object[] values = { string.Format("{0}-{1}", (i + 1).ToString(), ControlTypeList[3]), remarks, RENVETOSysPF.GetBit(tempShielidngRestoreSetting[7], i) == 1 };
                if (oHotelModule2nd.Fans[i].Enable)
                dgRecovery.Rows.Add(values);
            }
            for (int i = 0; i < 8; i++)
            {
                string remarks = "";
                if (oHotelModule2nd.Curtains[i] != null)
                {
                    if (oHotelModule2nd.Curtains[i].Remark != null)
                        remarks = oHotelModule2nd.Curtains[i].Remark;
                }
                object[] values = { string.Format("{0}-{1}", (i + 1).ToString(), ControlTypeList[2]), remarks, RENVETOSysPF.GetBit(tempShielidngRestoreSetting[8], i) == 1 };
                if (oHotelModule2nd.Curtains[i].Enable)
                dgRecovery.Rows.Add(values);
            }
            for (int i = 0; i < 208; i++)
            {
                byte bt = 0;
                // Keys start at byte 9: key 20 (i = 19) reads byte 9 + 19 / 8 = 11, bit 19 % 8 =
                // 3.
                bt = tempShielidngRestoreSetting[9 + i / 8];
                string remarks = "";
                if (oHotelModule2nd.MSKeys[i] != null)
                {
                    if (oHotelModule2nd.MSKeys[i].Remark != null)
                        remarks = oHotelModule2nd.MSKeys[i].Remark;
                }
                object[] values = { string.Format("{0}-{1}", (i + 1).ToString(), ControlTypeList[4]), remarks, RENVETOSysPF.GetBit(bt, i % 8) == 1 };
                if (oHotelModule2nd.MSKeys[i].bytEnable == 1)
                    dgRecovery.Rows.Add(values);
            }

            // Greys every column of a key row whose label matches a dry contact in use. That
            // covers the enabled door sensor's contact, an enabled card reader's contact when
            // iDeviceSmallType is 1, and any enabled PIR sensor's contact when iDeviceSmallType is
            // 1. Only key rows can match, because the label is built with ControlTypeList[4]. Only
            // the colour is changed here.
            for (int i = 0; i < dgRecovery.Rows.Count; i++)
            {
                if (oHotelModule2nd.Doorsensor.Enable)
                {
                    if (dgRecovery.Rows[i].Cells[0].Value.ToString() == string.Format("{0}-{1}", oHotelModule2nd.Doorsensor.DrycontactNo, ControlTypeList[4]))
                    {
                        for (int c = 0; c < dgRecovery.ColumnCount; c++)
                        {
                            dgRecovery.Rows[i].Cells[c].Style.BackColor = Color.Gray;
                        }
                    }
                }
                if (oHotelModule2nd.CardReader.Enable&&oHotelModule2nd.CardReader.iDeviceSmallType == 1)
                {
                    if (dgRecovery.Rows[i].Cells[0].Value.ToString() == string.Format("{0}-{1}", oHotelModule2nd.CardReader.iCardReader.DrycontactNo, ControlTypeList[4]))
                    {
                        for (int c = 0; c < dgRecovery.ColumnCount; c++)
                        {
                            dgRecovery.Rows[i].Cells[c].Style.BackColor = Color.Gray;
                        }
                    }
                }
                // Every PIR sensor is compared against every row, so one sensor with a matching
                // contact is enough to grey that row.
                for (int t = 0; t < oHotelModule2nd.PIRSensors.Count; t++)
                {
                    if (oHotelModule2nd.PIRSensors[t].Enable && oHotelModule2nd.PIRSensors[t].iDeviceSmallType==1)
                    {
                        if (dgRecovery.Rows[i].Cells[0].Value.ToString() == string.Format("{0}-{1}", oHotelModule2nd.PIRSensors[t].iPIRSensor.DrycontactNo, ControlTypeList[4]))
                        {
                            for (int c = 0; c < dgRecovery.ColumnCount; c++)
                            {
                                dgRecovery.Rows[i].Cells[c].Style.BackColor = Color.Gray;
                            }
                        }
                    }
                }
                
            }
            isLoading = false;
        }

        /// <summary>
        /// Applies one edit to every selected row. The edited cell's value is copied into the same
        /// column of each selected row; that row's field is then read and passed to
        /// UpdateClassWithItsColomnAndDataRoomStatus with the column index. Fields the column
        /// doesn't touch keep their defaults: 0 for enable and delay, an empty area name and a
        /// program id of -1.
        /// </summary>
        private void dgSceneRoomStatus_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgSceneRoomStatus.SelectedRows == null)
                return;
            if (isRead)
                return;
            try
            {
                if (oHotelModule2nd == null)
                    return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                    return;
                byte bytEnable = 0;
                int iProgramId = -1;
                int bytDelay = 0;
                int selectrow = -1;
                string strAreaname="";
                for (int i = 0; i < dgSceneRoomStatus.SelectedRows.Count; i++)
                {
                    selectrow = dgSceneRoomStatus.SelectedRows[i].Index;
                    dgSceneRoomStatus.SelectedRows[i].Cells[e.ColumnIndex].Value = dgSceneRoomStatus[e.ColumnIndex, e.RowIndex].Value;
                    switch (e.ColumnIndex)
                    {
                        case 1:
                            strAreaname = dgSceneRoomStatus[1, selectrow].Value.ToString();
                            break;
                        case 4:
                            // Enable is 1 only when the cell text is "true" in any letter case;
                            // anything else leaves 0.
                            if (dgSceneRoomStatus[4, selectrow].Value.ToString().ToUpper() == "TRUE")
                                bytEnable = 1;
                            break;
                        case 5:
                            string scenename = dgSceneRoomStatus[5, selectrow].Value.ToString();
                            // The program id is the scene's 1-based position in
                            // clSceneIDRoomStatus: the third item gives 3, and a name not in the
                            // list gives -1 + 1 = 0.
                            iProgramId = clSceneIDRoomStatus.Items.IndexOf(scenename)+1;
                            break;
                        case 6:
                            // A delay above 255 makes Convert.ToByte throw, and the catch below
                            // rethrows it.
                            bytDelay = Convert.ToByte(dgSceneRoomStatus[6, selectrow].Value);
                            break;
                    }
                    // The casts run unchecked, so the -1 default program id arrives as 255 for
                    // every column except 5.
                    UpdateClassWithItsColomnAndDataRoomStatus(selectrow, bytEnable, (byte)iProgramId, (byte)bytDelay, (byte)e.ColumnIndex, strAreaname);
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure here reaches the caller instead of being
                // swallowed as in most handlers of this form.
                throw;
            }
        }
    }
}
