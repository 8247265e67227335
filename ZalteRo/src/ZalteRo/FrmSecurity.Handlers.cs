/*
 * Event handlers for the security module form: nearly every edit handler returns while isRead is
 * set, because it is raised while the display code fills controls. Otherwise it copies the
 * control's value into mySecurity or into the SecurityArea that CurrentArea returns for the page's
 * area combo, and sets a matching isSave flag so the value is later written. Read and save buttons
 * go to tsbDown_Click, and area changes go through SelectedAreaChanged, which picks between a
 * device read and a redisplay. ShowAutoDialOut and ShowAdvancedParameters fill controls from byte
 * arrays, using each control's Tag as the index, and they restore the previous isRead when done.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 安防模块窗体：布局接上的事件(值改了写回模型并标为要写入，读取/保存按钮经 tsbDown_Click)
    /// </summary>
    public partial class FrmSecurity : Form
    {
        #region 公共
        private void txtOutdoor_KeyPress(object sender, KeyPressEventArgs e)
        {
            HDLPF.txt_KeyPress(sender, e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // The save runs first, and the form closes only after btnSave_Click returns.
            btnSave_Click(sender, e);
            this.Close();
        }

        /// <summary>
        /// 表格里的勾选框一点就提交，CellValueChanged 马上收到
        /// </summary>
        private void DgvList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.IsCurrentCellDirty) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 目标范围框离开时限制在 1~intMax
        /// </summary>
        private void LimitTargetRange(object sender, int intMax)
        {
            TextBox txt = sender as TextBox;
            txt.Text = HDLPF.IsNumStringMode(txt.Text, 1, intMax);
        }

        /// <summary>
        /// 当前页选中的区换了：编辑模式下读取设备，否则刷新显示
        /// </summary>
        private void SelectedAreaChanged(ComboBox cmb)
        {
            // Programmatic refills of the area combos raise this too and must not start a reload.
            if (isRead)
                return;
            // A SelectedIndex of -1, meaning no selection, is mapped to area 0.
            iCurrentAreaID = Math.Max(0, cmb.SelectedIndex);
            // Pages are numbered from 1, so page p uses flag p-1; in edit mode the device is read
            // only for a page not yet read, and cached data is redisplayed otherwise.
            if (CsConst.MyEditMode == 1 && !mySecurity.MyRead2UpFlags[MyActivePage - 1])
                tsbDown_Click(0);
            else
                UpdateDisplayInformationAccordingly(null, null);
        }
        #endregion

        #region 基本信息：系统时间、夏令时、历史记录
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            // The century is dropped, so the model holds 0~99.
            mySecurity.mySystemTime.Year = (byte)(DatePicker.Value.Year % 100);
            mySecurity.mySystemTime.Month = (byte)DatePicker.Value.Month;
            mySecurity.mySystemTime.Day = (byte)DatePicker.Value.Day;
            lbWeek.Text = mySecurity.mySystemTime.Week.ToString();
            // Every date or time edit marks the system time for writing, even if only one field
            // changed.
            mySecurity.mySystemTime.isSaveSystemTme = true;
        }

        private void numTimeHour_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySystemTime.Hour = (byte)numTimeHour.Value;
            mySecurity.mySystemTime.isSaveSystemTme = true;
        }

        private void numTimeMinute_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySystemTime.Minute = (byte)numTimeMinute.Value;
            mySecurity.mySystemTime.isSaveSystemTme = true;
        }

        private void numTimeSecond_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySystemTime.Second = (byte)numTimeSecond.Value;
            mySecurity.mySystemTime.isSaveSystemTme = true;
        }

        /// <summary>
        /// 电脑的时间填到日期、时间框(各自的事件写回模型)
        /// </summary>
        private void btnPCTime_Click(object sender, EventArgs e)
        {
            // Taken once, so the date and all three time fields come from the same instant.
            DateTime now = DateTime.Now;
            DatePicker.Value = now.Date;
            // Called explicitly because setting the picker to the date it already shows raises no
            // ValueChanged, and the date would then not reach the model.
            DatePicker_ValueChanged(DatePicker, e);
            numTimeHour.Value = now.Hour;
            numTimeMinute.Value = now.Minute;
            numTimeSecond.Value = now.Second;
        }

        private void btnReadSystemTime_Click(object sender, EventArgs e)
        {
            // Forces page 1 whatever tab is selected, so these buttons always act on the time and
            // daylight-saving data.
            MyActivePage = 1;
            tsbDown_Click(0);
        }

        private void btnSaveSystemTime_Click(object sender, EventArgs e)
        {
            MyActivePage = 1;
            // Flagged even when nothing was edited, so the current values are always sent.
            mySecurity.mySystemTime.isSaveSystemTme = true;
            tsbDown_Click(1);
        }

        private void chkBroafcastTime_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySystemTime.bytBroadCastTime = (byte)(chkBroafcastTime.Checked ? 1 : 0);
            mySecurity.mySystemTime.isSaveBroadcastTme = true;
        }

        private void chkDaylightSavingEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySummers.StartEnable = (byte)(chkDaylightSavingEnable.Checked ? 1 : 0);
            mySecurity.mySummers.isSaveInfo = true;
        }

        private void cbM1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            // Indexes are zero-based: index 0 stores month 1, and no selection (-1) stores 0.
            mySecurity.mySummers.StartMonth = (byte)(cbM1.SelectedIndex + 1);
            mySecurity.mySummers.isSaveInfo = true;
        }

        private void cbD1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySummers.StartDay = (byte)(cbD1.SelectedIndex + 1);
            mySecurity.mySummers.isSaveInfo = true;
        }

        private void cbM2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySummers.EndMonth = (byte)(cbM2.SelectedIndex + 1);
            mySecurity.mySummers.isSaveInfo = true;
        }

        private void cbD2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            mySecurity.mySummers.EndDay = (byte)(cbD2.SelectedIndex + 1);
            mySecurity.mySummers.isSaveInfo = true;
        }

        private void btnRefDayLightSaving_Click(object sender, EventArgs e)
        {
            MyActivePage = 1;
            tsbDown_Click(0);
        }

        private void btnSaveDayLightSaving_Click(object sender, EventArgs e)
        {
            MyActivePage = 1;
            mySecurity.mySummers.isSaveInfo = true;
            tsbDown_Click(1);
        }

        /// <summary>
        /// 读取 DateTime1~DateTime2 之间的历史记录到表格(序号、日期、时间、地址、通道、类型、备注)
        /// </summary>
        private void btnReadHistory_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            dgvHistoryLog.Rows.Clear();
            // The end bound is midnight after DateTime2, so the records of that whole last day lie
            // inside the range.
            foreach (SecurityHistoryRecord record in mySecurity.ReadHistoryLog(DateTime1.Value.Date, DateTime2.Value.Date.AddDays(1)))
            {
                // The remark column stays empty.
                dgvHistoryLog.Rows.Add(record.Index.ToString(), record.Time.ToString("yyyy-MM-dd"), record.Time.ToString("HH:mm:ss"),
                    record.SubnetID.ToString() + "-" + record.DeviceID.ToString(), record.Channel.ToString(), record.Type.ToString(), "");
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnClearHistroy_Click(object sender, EventArgs e)
        {
            // The grid is kept when the clear call reports failure.
            if (mySecurity.ClearHistoryLog())
                dgvHistoryLog.Rows.Clear();
        }
        #endregion

        #region 基本设置：区名、使能、延时、基本报警和提示音
        private void txtBasicSettingSelectAreaRemark_TextChanged(object sender, EventArgs e)
        {
            // CurrentArea gives null when there is no area to edit, and the edit is then dropped.
            if (isRead || CurrentArea(cmbBasicSettingSelectArea) == null)
                return;
            CurrentArea(cmbBasicSettingSelectArea).Name = txtBasicSettingSelectAreaRemark.Text;
            CurrentArea(cmbBasicSettingSelectArea).isSaveName = true;
        }

        private void chkBasicSettingSelectAreaEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead || CurrentArea(cmbBasicSettingSelectArea) == null)
                return;
            CurrentArea(cmbBasicSettingSelectArea).FunctionEnable = (byte)(chkBasicSettingSelectAreaEnable.Checked ? 1 : 0);
            // The enable flag shares isSaveName with the area name, so both are written together.
            CurrentArea(cmbBasicSettingSelectArea).isSaveName = true;
        }

        private void dgvBasicSettingType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row.
            if (e.RowIndex < 0)
                return;
            ShowBasicSettingTypeInfo(e.RowIndex);
        }

        private void dgvBasicSettingType_SelectionChanged(object sender, EventArgs e)
        {
            // Covers keyboard moves and programmatic selection, which raise no CellClick.
            if (dgvBasicSettingType.CurrentRow != null)
                ShowBasicSettingTypeInfo(dgvBasicSettingType.CurrentRow.Index);
        }

        /// <summary>
        /// 换了提示音模式：显示该模式的目标
        /// </summary>
        private void rdoBeepModeDefault_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button losing and the one gaining the check, so
            // only the newly checked one redraws, and only while row 13 is selected.
            if ((sender as RadioButton).Checked && dgvBasicSettingType.CurrentRow != null && dgvBasicSettingType.CurrentRow.Index == 13)
                ShowBasicSettingTypeInfo(13);
        }
        #endregion

        #region 布撤防
        private void dgvArmingSettingType_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvArmingSettingType.CurrentRow != null)
                ShowArmingSettingTypeInfo(dgvArmingSettingType.CurrentRow.Index);
        }

        /// <summary>
        /// 离开时触发：勾上存 0，不勾存 1(同 ShowArmingSettingTypeInfo)
        /// </summary>
        private void chkAlarmCommandsTriggerWhenLeaving_CheckedChanged(object sender, EventArgs e)
        {
            SecurityArea area = CurrentArea(cmbArmingSettingSelectArea);
            // The grid can have more rows than the area has settings, so the row index is checked
            // against the list.
            if (isRead || area == null || dgvArmingSettingType.CurrentRow == null || dgvArmingSettingType.CurrentRow.Index >= area.mySecurityArmingSetting.Count)
                return;
            SecurityArea.SecurityArmingSetting setting = area.mySecurityArmingSetting[dgvArmingSettingType.CurrentRow.Index];
            // Inverted storage: checked stores 0, cleared stores 1.
            setting.ArmingTriggerEnableWhenLeaving = (byte)(chkAlarmCommandsTriggerWhenLeaving.Checked ? 0 : 1);
            setting.isSaveArmingTriggerEnableWhenLeaving = true;
        }

        /// <summary>
        /// 自动布防/撤防的时间：intEntry 为 0~5(0~2 布防、3~5 撤防)
        /// </summary>
        private void SetModeTime(int intEntry, NumericUpDown numHour, NumericUpDown numMinute)
        {
            SecurityArea area = CurrentArea(cmbArmingSettingSelectArea);
            // Entries past the end of the area's list are ignored.
            if (isRead || area == null || intEntry >= area.mySecurityArmingModeParameters.Count)
                return;
            area.mySecurityArmingModeParameters[intEntry].Hour = (byte)numHour.Value;
            area.mySecurityArmingModeParameters[intEntry].Minute = (byte)numMinute.Value;
            area.mySecurityArmingModeParameters[intEntry].isSaveInfo = true;
        }

        /// <summary>
        /// Either box of a pair writes both hour and minute; the A boxes are entries 0~2 and the D
        /// boxes entries 3~5.
        /// </summary>
        private void numA11_ValueChanged(object sender, EventArgs e) { SetModeTime(0, numA11, numA12); }
        private void numA12_ValueChanged(object sender, EventArgs e) { SetModeTime(0, numA11, numA12); }
        private void numA21_ValueChanged(object sender, EventArgs e) { SetModeTime(1, numA21, numA22); }
        private void numA22_ValueChanged(object sender, EventArgs e) { SetModeTime(1, numA21, numA22); }
        private void numA31_ValueChanged(object sender, EventArgs e) { SetModeTime(2, numA31, numA32); }
        private void numA32_ValueChanged(object sender, EventArgs e) { SetModeTime(2, numA31, numA32); }
        private void numD11_ValueChanged(object sender, EventArgs e) { SetModeTime(3, numD11, numD12); }
        private void numD12_ValueChanged(object sender, EventArgs e) { SetModeTime(3, numD11, numD12); }
        private void numD21_ValueChanged(object sender, EventArgs e) { SetModeTime(4, numD21, numD22); }
        private void numD22_ValueChanged(object sender, EventArgs e) { SetModeTime(4, numD21, numD22); }
        private void numD31_ValueChanged(object sender, EventArgs e) { SetModeTime(5, numD31, numD32); }
        private void numD32_ValueChanged(object sender, EventArgs e) { SetModeTime(5, numD31, numD32); }

        /// <summary>
        /// 撤防模式位(同 chkAutoDisArming1Away_CheckedChanged)：位 0 离家、1 夜间、2 夜间有客、3 白天
        /// </summary>
        private void SetDisArmingMode(int intEntry, CheckBox chkAway, CheckBox chkNight, CheckBox chkNightWithGuests, CheckBox chkDay)
        {
            SecurityArea area = CurrentArea(cmbArmingSettingSelectArea);
            if (isRead || area == null || intEntry >= area.mySecurityArmingModeParameters.Count)
                return;
            // The mode byte is rebuilt from all four boxes on each change rather than toggling one
            // bit.
            byte mode = 0;
            if (chkAway.Checked) mode = RENVETOSysPF.SetBit(mode, 0);
            if (chkNight.Checked) mode = RENVETOSysPF.SetBit(mode, 1);
            if (chkNightWithGuests.Checked) mode = RENVETOSysPF.SetBit(mode, 2);
            if (chkDay.Checked) mode = RENVETOSysPF.SetBit(mode, 3);
            area.mySecurityArmingModeParameters[intEntry].ModeChoose = mode;
            area.mySecurityArmingModeParameters[intEntry].isSaveInfo = true;
        }

        private void chkAutoDisArming2Away_CheckedChanged(object sender, EventArgs e)
        {
            // Auto disarm 2 and 3 are entries 4 and 5; entry 3 belongs to disarm 1.
            SetDisArmingMode(4, chkAutoDisArming2Away, chkAutoDisArming2Night, chkAutoDisArming2NightWithGuests, chkAutoDisArming2Day);
        }

        private void chkAutoDisArming3Away_CheckedChanged(object sender, EventArgs e)
        {
            SetDisArmingMode(5, chkAutoDisArming3Away, chkAutoDisArming3Night, chkAutoDisArming3NightWithGuests, chkAutoDisArming3Day);
        }

        /// <summary>
        /// Arming target numbers are limited to 1~32.
        /// </summary>
        private void txtArmingSettingReadNum1_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, 32); }
        private void txtArmingSettingReadNum2_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, 32); }

        private void txtArmingSettingReadNum2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the second box starts the read.
            if (e.KeyCode == Keys.Enter)
                btnArmingSettingRead_Click(sender, e);
        }
        #endregion

        #region 报警命令
        private void dgvAlarmCommandsType_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvAlarmCommandsType.CurrentRow != null)
                ShowAlarmCommandsTypeInfo(dgvAlarmCommandsType.CurrentRow.Index);
        }

        private void txtAlarmCommandsReadNum1_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, SecurityArea.FormTargetsCount); }
        private void txtAlarmCommandsReadNum2_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, SecurityArea.FormTargetsCount); }

        private void txtAlarmCommandsReadNum1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnAlarmCommandsRead_Click(sender, e);
        }
        #endregion

        #region 假期
        private void cmbVacationSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedAreaChanged(cmbVacationSettingSelectArea);
        }

        /// <summary>
        /// 假期表格：第 1 列使能，第 2、3 列开始、结束时间("时:分:秒")
        /// </summary>
        private void dgvVacationSettingType_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SecurityArea area = CurrentArea(cmbVacationSettingSelectArea);
            if (isRead || area == null || e.RowIndex < 0 || e.RowIndex >= area.mySecurityVacationAlarmSetting.Count)
                return;
            SecurityArea.SecurityVacationAlarmSetting setting = area.mySecurityVacationAlarmSetting[e.RowIndex];
            // Read from the cell rather than the event, after the dirty-state handler has
            // committed the edit.
            object value = dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value;
            DateTime time;
            // Convert.ToBoolean on a null cell gives false, so an empty check cell stores 0.
            if (e.ColumnIndex == 1)
                setting.Enable = (byte)(Convert.ToBoolean(value) ? 1 : 0);
            else if (e.ColumnIndex == 2 && value != null && DateTime.TryParse(value.ToString(), out time))
            {
                setting.StartHour = (byte)time.Hour;
                setting.StartMinute = (byte)time.Minute;
                setting.StartSecond = (byte)time.Second;
            }
            else if (e.ColumnIndex == 3 && value != null && DateTime.TryParse(value.ToString(), out time))
            {
                setting.EndHour = (byte)time.Hour;
                setting.EndMinute = (byte)time.Minute;
                setting.EndSecond = (byte)time.Second;
            }
            else
                return;
            // Reached only when a handled column was applied.
            setting.isSaveVacationTimeInfo = true;
        }

        private void dgvVacationSettingType_SelectionChanged(object sender, EventArgs e)
        {
            // Skips a reselection of the same row, so the redisplay below runs once per row
            // change.
            if (dgvVacationSettingType.CurrentRow == null || intVacationSettingType == dgvVacationSettingType.CurrentRow.Index)
                return;
            intVacationSettingType = dgvVacationSettingType.CurrentRow.Index;
            UpdateDisplayInformationAccordingly(null, null);
        }

        /// <summary>
        /// 开始、结束时间框改了：写回它所在的单元格(单元格的事件写回模型)
        /// </summary>
        private void timeVacation_ValueChanged(object sender, EventArgs e)
        {
            if (isRead || dgvVacationSettingType.CurrentRow == null)
                return;
            // The start picker writes column 2 and the end picker column 3, as 24-hour text; the
            // cell's CellValueChanged then parses it into the model.
            dgvVacationSettingType[sender == timeStartTime ? 2 : 3, dgvVacationSettingType.CurrentRow.Index].Value = (sender as DateTimePicker).Value.ToString("HH:mm:ss");
        }

        /// <summary>
        /// These range boxes clamp on Leave instead of on every keystroke.
        /// </summary>
        private void txtVacation1_Leave(object sender, EventArgs e) { LimitTargetRange(sender, 32); }
        private void txtVacation2_Leave(object sender, EventArgs e) { LimitTargetRange(sender, 32); }
        #endregion

        #region 旁路
        private void cmbByPassSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedAreaChanged(cmbByPassSettingSelectArea);
        }

        private void dgvAlarmPassType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SecurityArea area = CurrentArea(cmbByPassSettingSelectArea);
            if (e.RowIndex < 0 || area == null || e.RowIndex >= area.myAlarmByPassParameters.Count)
                return;
            ShowTargets(myTagetsView5, area.myAlarmByPassParameters[e.RowIndex].Target);
        }

        private void dgvAlarmPassType_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvAlarmPassType.CurrentRow != null)
                dgvAlarmPassType_CellClick(sender, new DataGridViewCellEventArgs(0, dgvAlarmPassType.CurrentRow.Index));
        }

        /// <summary>
        /// 模式列的按钮：报警旁路模式窗体(它自己写入设备)，关闭后刷新这一行的模式
        /// </summary>
        private void dgvAlarmPassType_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            SecurityArea area = CurrentArea(cmbByPassSettingSelectArea);
            // Only the mode button column opens the dialog.
            if (e.RowIndex < 0 || area == null || e.RowIndex >= area.myAlarmByPassParameters.Count || dgvAlarmPassType.Columns[e.ColumnIndex] != dgvbtnAlarmPassTypeMode)
                return;
            SecurityArea.AlarmByPassParameters alarm = area.myAlarmByPassParameters[e.RowIndex];
            FrmAlarmByPassMode frm = new FrmAlarmByPassMode(alarm, (byte)area.LoopID, mywdDevicerType, SubNetID, DevID);
            frm.ShowDialog();
            // isRead keeps the cell update from going through case 8 below and flagging the sensor
            // again.
            isRead = true;
            dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value = alarm.AlarmByPassAlarmMode.ToString();
            isRead = false;
        }

        /// <summary>
        /// 报警旁路表格：报警(1)、子网(2)、设备(3)、通道(4)、旁路(5)、触发(6)、状态(7)、模式(8)、备注(9)
        /// </summary>
        private void dgvAlarmPassType_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SecurityArea area = CurrentArea(cmbByPassSettingSelectArea);
            if (isRead || area == null || e.RowIndex < 0 || e.RowIndex >= area.myAlarmByPassParameters.Count)
                return;
            SecurityArea.AlarmByPassParameters alarm = area.myAlarmByPassParameters[e.RowIndex];
            // Every sensor column edits entry 0, so one is created when the list is empty.
            if (alarm.ByPassSensorInfo.Count == 0) alarm.ByPassSensorInfo.Add(new PanelAC.SensorInfo(mySecurity.ProjectGuid));
            PanelAC.SensorInfo sensor = alarm.ByPassSensorInfo[0];
            object value = dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value;
            string strValue = value == null ? "" : value.ToString();
            switch (e.ColumnIndex)
            {
                case 1: alarm.AlarmByPassAlarmEnable = (byte)(Convert.ToBoolean(value) ? 1 : 0); break;
                // Subnet and device are set together: column 2 keeps the current DeviceID, column
                // 3 the current SubnetID.
                case 2: sensor.SetSubnetIDAndDeviceIDManual(Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255)), sensor.DeviceID); break;
                case 3: sensor.SetSubnetIDAndDeviceIDManual(sensor.SubnetID, Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255))); break;
                case 4: sensor.ChannelID = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255)); break;
                case 5: sensor.Enable = (byte)(Convert.ToBoolean(value) ? 1 : 0); break;
                // A value that is not among the combo items gives IndexOf -1, which is stored as
                // 0.
                case 6: alarm.AlarmByPassTrigger = (byte)Math.Max(0, dgvcmbAlarmPassTypeTrigger.Items.IndexOf(value)); break;
                case 7: alarm.AlarmByPassStatus = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255)); break;
                case 8: alarm.AlarmByPassAlarmMode = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255)); break;
                case 9:
                    // The remark uses its own isSaveName flag and returns before the sensor flag
                    // is set.
                    alarm.Name = strValue;
                    alarm.isSaveName = true;
                    return;
                default: return;
            }
            // Every handled column except the remark sets this flag, including the alarm-level
            // columns 1 and 6~8.
            sensor.isSaveSensorInfo = true;
        }

        private void btnAlarmByPassTypeRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void txtAlarmByPassTypeNum1_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, SecurityArea.FormTargetsCount); }
        private void txtAlarmByPassTypeNum2_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, SecurityArea.FormTargetsCount); }

        private void txtAlarmByPassTypeNum1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnAlarmByPassTypeRead_Click(sender, e);
        }

        /// <summary>
        /// 布撤防时的群组表格：子网(1)、设备(2)、备注(3)
        /// </summary>
        private void dgvByPassSettingArmingSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SecurityArea area = CurrentArea(cmbByPassSettingSelectArea);
            if (isRead || area == null || e.RowIndex < 0 || e.RowIndex >= area.myByPassSettingArmingSetting.Count)
                return;
            // Each row maps directly to one sensor entry of the area.
            PanelAC.SensorInfo sensor = area.myByPassSettingArmingSetting[e.RowIndex];
            object value = dgvByPassSettingArmingSetting[e.ColumnIndex, e.RowIndex].Value;
            string strValue = value == null ? "" : value.ToString();
            if (e.ColumnIndex == 1)
                sensor.SetSubnetIDAndDeviceIDManual(Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255)), sensor.DeviceID);
            else if (e.ColumnIndex == 2)
                sensor.SetSubnetIDAndDeviceIDManual(sensor.SubnetID, Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255)));
            else if (e.ColumnIndex == 3)
                sensor.Remark = strValue;
            else
                return;
            sensor.isSaveSensorInfo = true;
        }

        private void btnByPassArmingSettingRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// These group numbers are limited to 1~16.
        /// </summary>
        private void txtArmingSettingsNum1_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, 16); }
        private void txtArmingSettingsNum2_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, 16); }
        #endregion

        #region 自动拨号
        private void cmbAutoDialOutSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedAreaChanged(cmbAutoDialOutSelectArea);
            // Runs after SelectedAreaChanged, so the controls show whichever area is now selected.
            ShowAutoDialOut();
        }

        /// <summary>
        /// 自动拨号参数显示到控件(AutoDialOutParameters 的位置为控件的 Tag)
        /// </summary>
        private void ShowAutoDialOut()
        {
            SecurityArea area = CurrentArea(cmbAutoDialOutSelectArea);
            if (area == null)
                return;
            // The old value is restored rather than cleared, so a caller that was already in a
            // display pass stays protected.
            bool isReadOld = isRead;
            isRead = true;
            // The array needs at least 29 bytes: the Tag-indexed controls plus fixed bytes 24~28.
            byte[] parameters = area.AutoDialOutParameters;
            foreach (CheckBox chk in new[] { chkMessage1, chkMessage2, chkMessage3, chkMessage4 })
                chk.Checked = parameters[Convert.ToInt32(chk.Tag)] == 1;
            foreach (TextBox txt in new[] { txtMessage1, txtMessage2, txtMessage3, txtMessage4 })
                txt.Text = parameters[Convert.ToInt32(txt.Tag)].ToString();
            foreach (NumericUpDown num in new[] { numericUpDown1, numericUpDown2, numericUpDown3, numericUpDown4, numericUpDown21, numericUpDown22, numericUpDown23, numericUpDown24,
                numericUpDown31, numericUpDown32, numericUpDown33, numericUpDown34, numericUpDown41, numericUpDown42, numericUpDown43, numericUpDown44 })
            {
                byte value = parameters[Convert.ToInt32(num.Tag)];
                // A byte above the box's Maximum is skipped, and the box keeps its previous value.
                if (value <= num.Maximum) num.Value = value;
            }
            chkEnableDelay.Checked = parameters[24] == 1;
            txtEnableDelay.Text = parameters[25].ToString();
            txtGPRSSubID.Text = parameters[26].ToString();
            txtGPRSDevID.Text = parameters[27].ToString();
            // A mode byte with no matching item leaves the combo as it was.
            if (parameters[28] < cmbAutoDialOutMode.Items.Count) cmbAutoDialOutMode.SelectedIndex = parameters[28];
            isRead = isReadOld;
        }

        /// <summary>
        /// 自动拨号参数的一个字节改了
        /// </summary>
        private void SetAutoDialOut(int intIndex, byte value)
        {
            SecurityArea area = CurrentArea(cmbAutoDialOutSelectArea);
            if (isRead || area == null)
                return;
            // Writes straight into the area's array, which is what ShowAutoDialOut displays.
            area.AutoDialOutParameters[intIndex] = value;
            area.isSaveAutoDialOutParameters = true;
        }

        private void cmbAutoDialOutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection (-1) stores 0.
            SetAutoDialOut(28, (byte)Math.Max(0, cmbAutoDialOutMode.SelectedIndex));
        }

        private void chkEnableDelay_CheckedChanged(object sender, EventArgs e)
        {
            SetAutoDialOut(24, (byte)(chkEnableDelay.Checked ? 1 : 0));
        }

        /// <summary>
        /// 延时 10~180s，离开输入框前不完整的数不改
        /// </summary>
        private void txtEnableDelay_TextChanged(object sender, EventArgs e)
        {
            // Typing 25 first shows 2, which fails the 10~180 check and is skipped; 25 then passes
            // and is stored.
            if (HDLPF.IsNumStringMode(txtEnableDelay.Text, 10, 180) == txtEnableDelay.Text.Trim())
                SetAutoDialOut(25, Convert.ToByte(txtEnableDelay.Text.Trim()));
        }

        private void txtGPRSSubID_TextChanged(object sender, EventArgs e)
        {
            SetAutoDialOut(26, Convert.ToByte(HDLPF.IsNumStringMode(txtGPRSSubID.Text, 0, 255)));
        }

        private void txtGPRSDevID_TextChanged(object sender, EventArgs e)
        {
            SetAutoDialOut(27, Convert.ToByte(HDLPF.IsNumStringMode(txtGPRSDevID.Text, 0, 255)));
        }

        private void chkMessage1_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all four message boxes; each box's Tag gives its byte index.
            SetAutoDialOut(Convert.ToInt32((sender as CheckBox).Tag), (byte)((sender as CheckBox).Checked ? 1 : 0));
        }

        private void txtMessage1_TextChanged(object sender, EventArgs e)
        {
            SetAutoDialOut(Convert.ToInt32((sender as TextBox).Tag), Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255)));
        }

        private void numericUpDown24_ValueChanged(object sender, EventArgs e)
        {
            SetAutoDialOut(Convert.ToInt32((sender as NumericUpDown).Tag), (byte)(sender as NumericUpDown).Value);
        }
        #endregion

        #region 高级：第 9、10 道防线
        private void cmbAdvancedSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedAreaChanged(cmbAdvancedSelectArea);
            ShowAdvancedParameters();
        }

        private void rdo9th_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
                ShowAdvanced();
        }

        /// <summary>
        /// 第 9、10 道防线参数显示到控件
        /// </summary>
        private void ShowAdvancedParameters()
        {
            SecurityArea area = CurrentArea(cmbAdvancedSelectArea);
            if (area == null)
                return;
            bool isReadOld = isRead;
            isRead = true;
            // AdvancedParameters[0] is the 9th line and [1] the 10th; bytes 0~3 are the alarm and
            // panic enables and values, and byte 4 holds the vacation bits.
            for (int i = 0; i < 2; i++)
            {
                byte[] parameters = area.AdvancedParameters[i];
                (i == 0 ? chk9thAlarmEnable : chk10thAlarmEnable).Checked = parameters[0] == 1;
                (i == 0 ? txt9thAlarmEnableValue : txt10thAlarmEnableValue).Text = parameters[1].ToString();
                (i == 0 ? chk9thPanicEnable : chk10thPanicEnable).Checked = parameters[2] == 1;
                (i == 0 ? txt9thPanicEnableValue : txt10thPanicEnableValue).Text = parameters[3].ToString();
                CheckBox[] bits = i == 0 ? new[] { chk9th1, chk9th2, chk9th3, chk9th4 } : new[] { chk10th1, chk10th2, chk10th3, chk10th4 };
                foreach (CheckBox chk in bits)
                    chk.Checked = (parameters[4] & Convert.ToInt32(chk.Tag)) != 0;
            }
            isRead = isReadOld;
        }

        /// <summary>
        /// 第 intLine(0 第 9、1 第 10) 道防线的参数 intIndex 改了
        /// </summary>
        private void SetAdvanced(int intLine, int intIndex, byte value)
        {
            SecurityArea area = CurrentArea(cmbAdvancedSelectArea);
            if (isRead || area == null)
                return;
            area.AdvancedParameters[intLine][intIndex] = value;
            area.isSaveAdvancedParameters = true;
        }

        private void chk9thAlarmEnable_CheckedChanged(object sender, EventArgs e) { SetAdvanced(0, 0, (byte)(chk9thAlarmEnable.Checked ? 1 : 0)); }
        private void txt9thAlarmEnableValue_TextChanged(object sender, EventArgs e) { SetAdvanced(0, 1, Convert.ToByte(HDLPF.IsNumStringMode(txt9thAlarmEnableValue.Text, 0, 255))); }
        private void chk9thPanicEnable_CheckedChanged(object sender, EventArgs e) { SetAdvanced(0, 2, (byte)(chk9thPanicEnable.Checked ? 1 : 0)); }
        private void txt9thPanicEnableValue_TextChanged(object sender, EventArgs e) { SetAdvanced(0, 3, Convert.ToByte(HDLPF.IsNumStringMode(txt9thPanicEnableValue.Text, 0, 255))); }
        private void chk10thAlarmEnable_CheckedChanged(object sender, EventArgs e) { SetAdvanced(1, 0, (byte)(chk10thAlarmEnable.Checked ? 1 : 0)); }
        private void txt10thAlarmEnableValue_TextChanged(object sender, EventArgs e) { SetAdvanced(1, 1, Convert.ToByte(HDLPF.IsNumStringMode(txt10thAlarmEnableValue.Text, 0, 255))); }
        private void chk10thPanicEnable_CheckedChanged(object sender, EventArgs e) { SetAdvanced(1, 2, (byte)(chk10thPanicEnable.Checked ? 1 : 0)); }
        private void txt10thPanicEnableValue_TextChanged(object sender, EventArgs e) { SetAdvanced(1, 3, Convert.ToByte(HDLPF.IsNumStringMode(txt10thPanicEnableValue.Text, 0, 255))); }

        /// <summary>
        /// 假期位：勾选框的 Tag 为位值(1、2、4、8)
        /// </summary>
        private void chk9thVacation_CheckedChanged(object sender, EventArgs e)
        {
            // The Tags are distinct powers of two, so summing the checked ones sets their bits: 1
            // and 4 checked give 5.
            SetAdvanced(0, 4, (byte)new[] { chk9th1, chk9th2, chk9th3, chk9th4 }.Where(p => p.Checked).Sum(p => Convert.ToInt32(p.Tag)));
        }

        private void chk10thVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetAdvanced(1, 4, (byte)new[] { chk10th1, chk10th2, chk10th3, chk10th4 }.Where(p => p.Checked).Sum(p => Convert.ToInt32(p.Tag)));
        }

        private void btnReadADV_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void txtAdvancedSecurityNum1_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, 32); }
        private void txtAdvancedSecurityNum2_TextChanged(object sender, EventArgs e) { LimitTargetRange(sender, 32); }

        /// <summary>
        /// Enter in the second box starts the read.
        /// </summary>
        private void txtAdvancedSecurityNum2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnReadADV_Click(sender, e);
        }
        #endregion
    }
}
