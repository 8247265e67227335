/*
 * A WinForms user control that shows and edits one door sensor's settings held in a HotelModule2nd
 * object: the sensor's enable flag, remark, dry contact number and NO/NC mode, the door-sensor
 * alarm logic, and the open-the-door on/off scenes and timeout. The Load handler copies the model
 * into the controls while isRead is true, so the change handlers, which test isRead before
 * writing, do not echo those values back. After loading, each change handler writes its value into
 * the model and raises a save flag on the object it changed. Other code is left to act on those
 * flags: isSaveDoorSensorInfo on Doorsensor, isSaveInfo1 or isSaveInfo2 on the alarm logic, and
 * isSaveInfo1, 2 or 3 on the open-the-door logic.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class _2ndDoorSensorUc : UserControl
    {
        /// <summary>
        /// The model this control reads on Load and writes on every edit; the constructor stores
        /// the caller's reference, so edits land directly on the caller's object.
        /// </summary>
        public HotelModule2nd oHotelModule2nd;
        /// <summary>
        /// True only while Load fills the controls; every handler returns before touching the model
        /// when it is set.
        /// </summary>
        public bool isRead = false;
        /// <summary>
        /// InitializeComponent runs first so all controls exist; the model is only read later, in
        /// Load.
        /// </summary>
        public _2ndDoorSensorUc(HotelModule2nd temp)
        {
            InitializeComponent();
            oHotelModule2nd = temp;
        }

        private void _2ndDoorSensorUc_Load(object sender, EventArgs e)
        {
            try
            {
                // With no model the controls keep their designer defaults and isRead stays false.
                if (oHotelModule2nd == null)
                    return;
                isRead = true;
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);

                // The two entries replace the designer's "NO"/"NC" with text read from the INI
                // file; their order matters because index 0 and 1 map straight to bytNoNc 0 and 1,
                // both here and in cbNONC_SelectedIndexChanged.
                cbNONC.Items.Clear();
                cbNONC.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "10071", ""));
                cbNONC.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "10072", ""));

                chbEnable.Checked = Convert.ToBoolean(oHotelModule2nd.Doorsensor.Enable);
                txtRemark.Text = oHotelModule2nd.Doorsensor.Remark;
                tbDryContact.Text = oHotelModule2nd.Doorsensor.DrycontactNo.ToString();
                // A bytNoNc other than 0 or 1 leaves the combo with no selection.
                if (oHotelModule2nd.Doorsensor.bytNoNc == 0)
                {
                    cbNONC.SelectedIndex = 0;
                }
                else if (oHotelModule2nd.Doorsensor.bytNoNc == 1)
                {
                    cbNONC.SelectedIndex = 1;
                }

                if (oHotelModule2nd.myDoorSensorAlarmCommonLogic != null)
                {
                    chkbDoorSensorAlarm.Checked = oHotelModule2nd.myDoorSensorAlarmCommonLogic.enable == 1;

                    // alarmMethod 1 checks Single and 2 checks Multiple; any other value leaves
                    // both radio buttons as designed.
                    if (oHotelModule2nd.myDoorSensorAlarmCommonLogic.alarmMethod == 1)
                    {
                        rbSingle.Checked = true;
                    }
                    else if (oHotelModule2nd.myDoorSensorAlarmCommonLogic.alarmMethod == 2)
                    {
                        rbMultiple.Checked = true;
                    }

                    // The 1..10 check matches numDetectionTime's Minimum and Maximum; a Value
                    // outside that range would throw and jump to the catch, skipping every later
                    // step of the load.
                    if (oHotelModule2nd.myDoorSensorAlarmCommonLogic.detectionTime >= 1 && oHotelModule2nd.myDoorSensorAlarmCommonLogic.detectionTime <= 10)
                    {
                        numDetectionTime.Value = oHotelModule2nd.myDoorSensorAlarmCommonLogic.detectionTime;
                    }
                }

                cbOpenTheDoorOnScene.Items.Clear();
                cbDoorSensorScene.Items.Clear();
                cbOpenTheDoorOffScene.Items.Clear();

                // Only the first area's scenes are listed, each as "id-remark", and in the same
                // order in all three combos, so index i names the same scene in each.
                for (int i = 0; i < oHotelModule2nd.myArea[0].myScenes.Count; i++)
                {
                    cbOpenTheDoorOnScene.Items.Add(oHotelModule2nd.myArea[0].myScenes[i].id.ToString() + "-" + oHotelModule2nd.myArea[0].myScenes[i].remark);
                    cbDoorSensorScene.Items.Add(oHotelModule2nd.myArea[0].myScenes[i].id.ToString() + "-" + oHotelModule2nd.myArea[0].myScenes[i].remark);
                    cbOpenTheDoorOffScene.Items.Add(oHotelModule2nd.myArea[0].myScenes[i].id.ToString() + "-" + oHotelModule2nd.myArea[0].myScenes[i].remark);
                }

                if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
                {
                    chkbOpenTheDoorOnScene.Checked = oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.enable == 1;
                    // sceneNo is 1-based: sceneNo 3 selects index 2, and only when 1 <= sceneNo <=
                    // Items.Count, otherwise nothing is selected. Selection here is by position,
                    // while the SelectedIndexChanged handlers write back the id parsed from the
                    // text; the two agree when the scene at index i has id i + 1.
                    if (oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.sceneNo - 1 < cbOpenTheDoorOnScene.Items.Count && oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.sceneNo > 0)
                        cbOpenTheDoorOnScene.SelectedIndex = oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.sceneNo-1;
                    // The delay boxes keep the default NumericUpDown range 0..100; a stored delay
                    // above 100 throws here and ends the load in the catch.
                    numDelayOpenTheDoorOnScene.Value = oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.delay;

                    chkbOpenTheDoorOffScene.Checked = oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.enable == 1;
                    if (oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.sceneNo - 1 < cbOpenTheDoorOffScene.Items.Count && oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.sceneNo > 0)
                        cbOpenTheDoorOffScene.SelectedIndex = oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.sceneNo - 1;
                    numDelayOpenTheDoorOffScene.Value = oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.delay;
                }

                if (oHotelModule2nd.myDoorSensorAlarmCommonLogic != null)
                {
                    chkbDoorSensorScene.Checked = oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.enable == 1;
                    if (oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.sceneNo - 1 < cbDoorSensorScene.Items.Count && oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.sceneNo > 0)
                        cbDoorSensorScene.SelectedIndex = oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.sceneNo - 1;
                    numDelayDoorSensorScene.Value = oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.delay;
                }

                if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
                {
                    // numSecondWithoutCard accepts 10..250 only, so a stored timeout outside that
                    // range throws here.
                    numSecondWithoutCard.Value = oHotelModule2nd.myOpenTheDoorCommonLogic.timeout;
                }

                // The catch clears isRead as well, so the handlers work again even after a failed
                // load.
                isRead = false;
            }
            catch
            {
                isRead = false;
            }
        }

        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                oHotelModule2nd.Doorsensor.Enable = chbEnable.Checked;
                oHotelModule2nd.Doorsensor.isSaveDoorSensorInfo = true;
            }
            catch
            {
            }
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                // The remark is copied to both Doorsensor and the alarm logic, keeping them equal
                // after an edit; the designer caps its length at 20.
                oHotelModule2nd.Doorsensor.Remark = txtRemark.Text;
                oHotelModule2nd.Doorsensor.isSaveDoorSensorInfo = true;

                if (oHotelModule2nd.myDoorSensorAlarmCommonLogic != null)
                {
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.remark = txtRemark.Text;
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo1 = true;
                }
            }
            catch
            {
            }
        }

        private void tbDryContact_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                // Convert.ToByte throws on empty, non-numeric or out-of-range text (for example
                // "300"); the catch then leaves the old DrycontactNo and raises no save flag, so
                // half-typed input is simply ignored until it parses.
                oHotelModule2nd.Doorsensor.DrycontactNo = Convert.ToByte(tbDryContact.Text);
                oHotelModule2nd.Doorsensor.isSaveDoorSensorInfo = true;
            }
            catch
            {
            }
        }

        private void cbNONC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                // Index 0 stores 0 and index 1 stores 1; an index of -1 would fail the byte
                // conversion and be swallowed by the catch.
                oHotelModule2nd.Doorsensor.bytNoNc = Convert.ToByte(cbNONC.SelectedIndex);
                oHotelModule2nd.Doorsensor.isSaveDoorSensorInfo = true;
            }
            catch
            {
            }
        }

        private void rbSingle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                // Switching between the radio buttons fires this for the button losing its check
                // as well, so only the newly checked one writes alarmMethod.
                if (rbSingle.Checked)
                {
                    // No null check on the alarm logic here; a null object throws and the catch
                    // swallows it.
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.alarmMethod = 1;
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo1 = true;
                }
            }
            catch
            {
            }
        }

        private void rbMultiple_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                if (rbMultiple.Checked)
                {
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.alarmMethod = 2;
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo1 = true;
                }
            }
            catch
            {
            }
        }

        private void numDetectionTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                // The designer range 1..10 always fits in a byte.
                oHotelModule2nd.myDoorSensorAlarmCommonLogic.detectionTime = Convert.ToByte(numDetectionTime.Value);
                oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo1 = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The enabled state of the scene combo and delay box is set before the isRead test, so
        /// checking the box during Load also unlocks the two controls it governs.
        /// </summary>
        private void chkbDoorSensorScene_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbDoorSensorScene.Checked)
            {
                numDelayDoorSensorScene.Enabled = cbDoorSensorScene.Enabled = true;
            }
            else
            {
                numDelayDoorSensorScene.Enabled = cbDoorSensorScene.Enabled = false;
            }

            if (isRead)
                return;

            if (oHotelModule2nd.myDoorSensorAlarmCommonLogic != null)
            {
                if (chkbDoorSensorScene.Checked)
                {
                    // Scene settings of the alarm logic raise isSaveInfo2, separate from
                    // isSaveInfo1 used for its enable, method, detection time and remark.
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.enable = 1;
                }
                else
                {
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.enable = 0;
                }

                oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo2 = true;
            }
        }

        private void chkbOpenTheDoorScene_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the alarm scene: the combo and delay follow the checkbox even while
            // loading.
            if (chkbOpenTheDoorOnScene.Checked)
            {
                numDelayOpenTheDoorOnScene.Enabled = cbOpenTheDoorOnScene.Enabled = true;
            }
            else
            {
                numDelayOpenTheDoorOnScene.Enabled = cbOpenTheDoorOnScene.Enabled = false;
            }

            if (isRead)
                return;

            if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
            {
                if (chkbOpenTheDoorOnScene.Checked)
                {
                    oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.enable = 1;
                }
                else
                {
                    oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.enable = 0;
                }

                // The on scene raises isSaveInfo1 of the open-the-door logic, while the off scene
                // raises isSaveInfo2 and the timeout raises isSaveInfo3.
                oHotelModule2nd.myOpenTheDoorCommonLogic.isSaveInfo1 = true;
            }
        }

        private void cbDoorSensorScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (oHotelModule2nd.myDoorSensorAlarmCommonLogic != null)
            {
                // The scene number is the text before the first '-', for example "5-Hall" gives 5,
                // so it stores the scene's id rather than the list position.
                oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.sceneNo = Convert.ToByte(cbDoorSensorScene.Text.Split('-')[0]);
                oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo2 = true;
            }
        }

        private void cbOpenTheDoorScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
            {
                oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.sceneNo = Convert.ToByte(cbOpenTheDoorOnScene.Text.Split('-')[0]);
                oHotelModule2nd.myOpenTheDoorCommonLogic.isSaveInfo1 = true;
            }
        }

        private void numDelayDoorSensorScene_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (oHotelModule2nd.myDoorSensorAlarmCommonLogic != null)
            {
                // The delay box range 0..100 always fits in a byte.
                oHotelModule2nd.myDoorSensorAlarmCommonLogic.Scene.delay = Convert.ToByte(numDelayDoorSensorScene.Value);
                oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo2 = true;
            }
        }

        private void numDelayOpenTheDoorScene_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
            {
                oHotelModule2nd.myOpenTheDoorCommonLogic.OnScene.delay = Convert.ToByte(numDelayOpenTheDoorOnScene.Value);
                oHotelModule2nd.myOpenTheDoorCommonLogic.isSaveInfo1 = true;
            }
        }

        /// <summary>
        /// Unchecking stores 0 and checking stores 1; both raise isSaveInfo1, and a null alarm
        /// logic is swallowed by the catch.
        /// </summary>
        private void chkbDoorSensorAlarm_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;

                if (chkbDoorSensorAlarm.Checked)
                {
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.enable = 1;
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo1 = true;
                }
                else
                {
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.enable = 0;
                    oHotelModule2nd.myDoorSensorAlarmCommonLogic.isSaveInfo1 = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Off-scene settings are written to OffScene and flagged with isSaveInfo2 of the
        /// open-the-door logic.
        /// </summary>
        private void chkbOpenTheDoorOffScene_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbOpenTheDoorOffScene.Checked)
            {
                numDelayOpenTheDoorOffScene.Enabled = cbOpenTheDoorOffScene.Enabled = true;
            }
            else
            {
                numDelayOpenTheDoorOffScene.Enabled = cbOpenTheDoorOffScene.Enabled = false;
            }

            if (isRead)
                return;

            if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
            {
                if (chkbOpenTheDoorOffScene.Checked)
                {
                    oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.enable = 1;
                }
                else
                {
                    oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.enable = 0;
                }

                oHotelModule2nd.myOpenTheDoorCommonLogic.isSaveInfo2 = true;
            }
        }

        private void cbOpenTheDoorOffScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
            {
                // As with the other scene combos, the id before '-' is stored, not the index.
                oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.sceneNo = Convert.ToByte(cbOpenTheDoorOffScene.Text.Split('-')[0]);
                oHotelModule2nd.myOpenTheDoorCommonLogic.isSaveInfo2 = true;
            }
        }

        private void numDelayOpenTheDoorOffScene_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
            {
                oHotelModule2nd.myOpenTheDoorCommonLogic.OffScene.delay = Convert.ToByte(numDelayOpenTheDoorOffScene.Value);
                oHotelModule2nd.myOpenTheDoorCommonLogic.isSaveInfo2 = true;
            }
        }

        private void numSecondWithoutCard_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (oHotelModule2nd.myOpenTheDoorCommonLogic != null)
            {
                // The designer range 10..250 always fits in a byte; the change raises isSaveInfo3.
                oHotelModule2nd.myOpenTheDoorCommonLogic.timeout = Convert.ToByte(numSecondWithoutCard.Value);
                oHotelModule2nd.myOpenTheDoorCommonLogic.isSaveInfo3 = true;
            }
        }
    }
}
