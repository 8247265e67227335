/*
 * Event handlers copy control values straight into fields of myRCU, and every such write is
 * skipped while isLoad is set, so filling the form never writes back into the model. Byte arrays
 * in the model are created or replaced at their fixed length on first write, and an array that is
 * null or too short is never indexed. The table pages build their rows from myRCU's command lists,
 * and a row click finds its item again by the ID in column 0. Context-menu actions find their key
 * through the menu's SourceControl. copiedTargets carries targets from a copy to later pastes, and
 * iStartRow and iEndRow must both be set before automatic sorting does anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 混合酒店中控窗体的其余各页：空调(第 9 页)、RS232/485 转换(10、11、14、15)、安防(7)、系统时间和逻辑(13、17、18)、
    /// 按键目标的复制粘贴、输入框的检查。保存/读按钮写/读当前页；这些页的数据是 MHRCU 的字段，设备读(下载)还不读它们。
    /// </summary>
    public partial class FrmMHRCU
    {
        #region 输入框
        private void txtScene_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shares the common key filter with txtSlaveDev, so both boxes accept the same
            // characters.
            HDLPF.txt_KeyPress(sender, e);
        }

        private void txtSlaveDev_KeyPress(object sender, KeyPressEventArgs e)
        {
            HDLPF.txt_KeyPress(sender, e);
        }

        /// <summary>
        /// 地址、温度等数字框离开时把值限在 min..max
        /// </summary>
        private static void KeepInRange(object sender, int min, int max)
        {
            // Handlers for other control types fall through the cast and leave nothing changed.
            TextBox txt = sender as TextBox;
            // Whatever HDLPF.IsNumStringMode returns replaces the text, so a typed value outside
            // the range is rewritten when the box loses focus.
            if (txt != null) txt.Text = HDLPF.IsNumStringMode(txt.Text, min, max);
        }

        private void txtSubS1_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        private void txtSlaveDev_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        /// <summary>
        /// Wired to TextChanged rather than Leave, so the range check runs on every keystroke in
        /// this box.
        /// </summary>
        private void txtSlaveSub_TextChanged(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        private void txtHeatSub_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        private void txtHeatDev_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        /// <summary>
        /// Channel boxes start at 1 while address boxes allow 0.
        /// </summary>
        private void txtHeatChn_Leave(object sender, EventArgs e) { KeepInRange(sender, 1, 255); }
        private void txtHeat1_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 99); }
        private void txtHeat2_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 99); }
        private void txtExtend1_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        private void txtExtend2_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        private void txtExtend3_Leave(object sender, EventArgs e) { KeepInRange(sender, 1, 255); }
        private void txtExtend4_Leave(object sender, EventArgs e) { KeepInRange(sender, 0, 255); }
        // 命令号 1-49(标签上写的范围)
        private void txt232ToBusFrm_Leave(object sender, EventArgs e) { KeepInRange(sender, 1, 49); }
        private void txt232ToBusTo_Leave(object sender, EventArgs e) { KeepInRange(sender, 1, 49); }
        private void txtBusFrm_Leave(object sender, EventArgs e) { KeepInRange(sender, 1, 49); }
        private void txtBusTo_Leave(object sender, EventArgs e) { KeepInRange(sender, 1, 49); }
        #endregion

        #region 勾选后才能改的输入
        /// <summary>
        /// Each checkbox only enables or disables its inputs; no model field changes here.
        /// </summary>
        private void chbEnableExtend_CheckedChanged(object sender, EventArgs e) { pnlExtenInfo.Enabled = chbEnableExtend.Checked; }
        private void chbHVAC_CheckedChanged(object sender, EventArgs e) { grpMode.Enabled = chbHVAC.Checked; }
        private void chbHeat_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox and its save button are left out, so the user can still tick the box
            // again or save while the rest of the group is disabled.
            foreach (Control ctrl in grpHeat.Controls)
                if (ctrl != chbHeat && ctrl != btnSaveHeat) ctrl.Enabled = chbHeat.Checked;
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e) { grpHost.Enabled = chbHost.Checked; }
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            // Both slave address boxes follow the one checkbox together.
            txtSlaveSub.Enabled = chbSlave.Checked;
            txtSlaveDev.Enabled = chbSlave.Checked;
        }

        /// <summary>
        /// 传感器 n 勾上时它的子网、设备、回路才能改
        /// </summary>
        private void chbSensor1_CheckedChanged(object sender, EventArgs e)
        {
            // All four rows are recomputed on every call, so any of the four checkboxes and cbOper
            // can share this handler.
            CheckBox[] chbs = { chbSensor1, chbSensor2, chbSensor3, chbSensor4 };
            TextBox[] subs = { txtSubS1, txtSubS2, txtSubS3, txtSubS4 };
            TextBox[] devs = { txtDevS1, txtDevS2, txtDevS3, txtDevS4 };
            ComboBox[] chns = { cbChnS1, cbChnS2, cbChnS3, cbChnS4 };
            for (int i = 0; i < chbs.Length; i++)
                subs[i].Enabled = devs[i].Enabled = chns[i].Enabled = chbs[i].Checked;
        }
        #endregion

        #region 空调(第 9 页)
        /// <summary>
        /// 空调延时(myHVAC.arayTime，上传用 0xE3F6 写)：和 DeviceCommon Relay 的空调延时一样，0 风机启动保护、1 风机关延时、4 压缩机关延时；
        /// 压缩机启动延时放在 DeviceCommon 不读的第 2 字节
        /// </summary>
        private void SetHVACDelay(int index, ComboBox cb)
        {
            // A cleared combo (index -1) and changes made while the form is loading are ignored,
            // so loading never overwrites the delay bytes.
            if (isLoad || cb.SelectedIndex < 0) return;
            // A missing or short array is replaced by a new zeroed 5-byte array, so any bytes it
            // held before are not carried over.
            if (myRCU.myHVAC.arayTime == null || myRCU.myHVAC.arayTime.Length < 5) myRCU.myHVAC.arayTime = new byte[5];
            // The combo index is stored as the byte value. For example, picking entry 3 in
            // cbDelay2 stores 3 in arayTime[4].
            myRCU.myHVAC.arayTime[index] = (byte)cb.SelectedIndex;
        }

        /// <summary>
        /// The combo order does not follow the byte order: cbDelay1 writes byte 2, cbDelay2 byte 4,
        /// cbDelay3 byte 0 and cbDelay4 byte 1.
        /// </summary>
        private void cbDelay1_SelectedIndexChanged(object sender, EventArgs e) { SetHVACDelay(2, cbDelay1); }
        private void cbDelay2_SelectedIndexChanged(object sender, EventArgs e) { SetHVACDelay(4, cbDelay2); }
        private void cbDelay3_SelectedIndexChanged(object sender, EventArgs e) { SetHVACDelay(0, cbDelay3); }
        private void cbDelay4_SelectedIndexChanged(object sender, EventArgs e) { SetHVACDelay(1, cbDelay4); }

        private void rbM_CheckedChanged(object sender, EventArgs e)
        {
            // Only the four unit labels change; the stored delay bytes stay as they are.
            string unit = rbM.Checked ? "(M)" : "(S)";
            lbU1.Text = lbU2.Text = lbU3.Text = lbU4.Text = unit;
        }

        /// <summary>
        /// 读温度的间隔(上传单独用 0x1C90 写)
        /// </summary>
        private void cbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the delays, the interval is the combo's index written as a byte.
            if (!isLoad && cbInterval.SelectedIndex >= 0) myRCU.myHVAC.Interval = (byte)cbInterval.SelectedIndex;
        }

        /// <summary>
        /// 几个传感器怎么合用(运算类型)：换了类型重新按勾选放开各传感器的地址
        /// </summary>
        private void cbOper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sensor handler ignores its arguments, so it is safe to call here with nulls and
            // re-apply the enabled states.
            chbSensor1_CheckedChanged(null, null);
        }

        private void sbTempAdjust_ValueChanged(object sender, EventArgs e)
        {
            // The label shows the scroll bar's raw value followed by "C".
            lbTempAdjustValue.Text = sbTempAdjust.Value.ToString() + "C";
        }

        private void cbHeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry 0 disables the heating sensor's address boxes, and any later entry enables
            // them.
            bool isBusSensor = cbHeat.SelectedIndex > 0;
            txtHeatSub.Enabled = txtHeatDev.Enabled = txtHeatChn.Enabled = isBusSensor;
        }

        private void cbHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The slave checkbox can be used only after some host entry is selected.
            chbSlave.Enabled = cbHost.SelectedIndex >= 0;
        }

        private void cbChnS1_TextChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // If typed text matches no item and the list is not empty, the combo goes back to its
            // first item, so a channel combo never stays without a selection.
            if (cb != null && cb.SelectedIndex < 0 && cb.Items.Count > 0) cb.SelectedIndex = 0;
        }

        /// <summary>
        /// All save buttons on these pages call the same path with 1; the refresh buttons below
        /// call it with 0.
        /// </summary>
        private void btnSaveHeat_Click(object sender, EventArgs e) { tsbDown_Click(1); }
        private void btnSaveHost_Click(object sender, EventArgs e) { tsbDown_Click(1); }
        private void btnSaveTest_Click(object sender, EventArgs e) { tsbDown_Click(1); }
        private void button1_Click_1(object sender, EventArgs e) { tsbDown_Click(1); }
        private void btnRefTest_Click(object sender, EventArgs e) { tsbDown_Click(0); }
        private void button3_Click(object sender, EventArgs e) { tsbDown_Click(0); }

        /// <summary>
        /// 继电器测试状态(myHVAC.arayTest，上传用 0xE3F6 后的 0x1C94 写，和 DeviceCommon HVAC 的 RelayTestStatus 一样三个字节)：
        /// 0 测试使能(chbTest)，1 模式 I..III，2 风速 高/中/低
        /// </summary>
        private byte[] RelayTestStatus()
        {
            // Creates the three-byte buffer on first use so the index writes below can never go
            // out of range.
            if (myRCU.myHVAC.arayTest == null || myRCU.myHVAC.arayTest.Length < 3) myRCU.myHVAC.arayTest = new byte[3];
            return myRCU.myHVAC.arayTest;
        }

        private void chbTest_CheckedChanged(object sender, EventArgs e)
        {
            grotestmode.Enabled = chbTest.Checked;
            // The group is enabled even while loading; only the model byte is protected by isLoad.
            if (!isLoad) RelayTestStatus()[0] = (byte)(chbTest.Checked ? 1 : 0);
        }

        private void btnTest1_Click(object sender, EventArgs e)
        {
            // btnTest1 gives 1, btnTest2 gives 2 and any other sender gives 3. The new mode is
            // saved right away.
            RelayTestStatus()[1] = (byte)(sender == btnTest1 ? 1 : sender == btnTest2 ? 2 : 3);
            tsbDown_Click(1);
        }

        private void btnTest4_Click(object sender, EventArgs e)
        {
            // Same mapping for the fan-speed buttons (btnTest4 gives 1, btnTest5 gives 2, others
            // give 3), followed by an immediate save.
            RelayTestStatus()[2] = (byte)(sender == btnTest4 ? 1 : sender == btnTest5 ? 2 : 3);
            tsbDown_Click(1);
        }

        /// <summary>
        /// 空调设置、更多：转到空调页
        /// </summary>
        private void btnACSetup_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabHVAC;
            // The AC group is always shown after the jump, while btnAC below toggles it.
            grpAC.Visible = true;
        }

        private void btnAC_Click(object sender, EventArgs e)
        {
            grpAC.Visible = !grpAC.Visible;
        }
        #endregion

        #region RS232/485 与总线互转(第 10、11、14、15 页)
        /// <summary>
        /// 范围 frm..to 里的命令显示在表里
        /// </summary>
        private void ShowRSCommands(DataGridView dgv, TextBox txtFrm, TextBox txtTo, IEnumerable<object[]> rows)
        {
            // The lower bound is limited to 1..49 before parsing.
            int frm = int.Parse(HDLPF.IsNumStringMode(txtFrm.Text, 1, 49));
            // The upper bound is limited to frm..49, so the filtered range is never reversed.
            int to = int.Parse(HDLPF.IsNumStringMode(txtTo.Text, frm, 49));
            dgv.Rows.Clear();
            // Rows are filtered on element 0, the command ID. The other elements become the cells
            // in the order given.
            foreach (object[] row in rows.Where(p => Convert.ToInt32(p[0]) >= frm && Convert.ToInt32(p[0]) <= to))
                dgv.Rows.Add(row);
        }

        private static string BytesText(byte[] data)
        {
            // Each byte becomes two uppercase hex digits separated by spaces; for example 0x0A and
            // 0xFF give "0A FF". A null array gives an empty string.
            return data == null ? "" : string.Join(" ", data.Select(b => b.ToString("X2")));
        }

        private void btn232ToBusSure_Click(object sender, EventArgs e)
        {
            // A command without rs232Param still gets a row, with empty enable, type and data
            // cells. The trailing "" fills the last column.
            ShowRSCommands(dgv232ToBus, txt232ToBusFrm, txt232ToBusTo, myRCU.myRS2BUS.Select(p => new object[] { p.ID, p.remark,
                p.rs232Param == null ? "" : p.rs232Param.enable.ToString(), p.rs232Param == null ? "" : p.rs232Param.type.ToString(),
                p.rs232Param == null ? "" : BytesText(p.rs232Param.RSCMD), "" }));
        }

        private void btnBus_Click(object sender, EventArgs e)
        {
            // Bus-to-RS232 rows take type and the two parameters directly from each BUS2RS entry.
            ShowRSCommands(dgvBUSto232, txtBusFrm, txtBusTo, myRCU.myBUS2RS.Select(p => new object[] { p.ID, p.Remark, p.bytType, p.bytParam1, p.bytParam2 }));
        }

        private void btn485Bus_Click(object sender, EventArgs e)
        {
            // The 485 page uses the same row layout as the RS232 page, but draws from my4852BUS.
            ShowRSCommands(dgv485Bus, txtFrm485Bus, txtTo485Bus, myRCU.my4852BUS.Select(p => new object[] { p.ID, p.remark,
                p.rs232Param == null ? "" : p.rs232Param.enable.ToString(), p.rs232Param == null ? "" : p.rs232Param.type.ToString(),
                p.rs232Param == null ? "" : BytesText(p.rs232Param.RSCMD), "" }));
        }

        /// <summary>
        /// 选中的 RS232 命令触发的总线目标
        /// </summary>
        private void ShowBusTargets(DataGridView dgvTargets, List<UVCMD.ControlTargets> targets)
        {
            // The table is cleared first, so a command with no target list shows an empty table.
            dgvTargets.Rows.Clear();
            if (targets == null) return;
            foreach (UVCMD.ControlTargets t in targets)
                dgvTargets.Rows.Add(t.ID, t.SubnetID, t.DeviceID, t.Type, t.Param1, t.Param2, t.Param3);
        }

        private Rs232ToBus RSCommandOfRow(DataGridView dgv, List<Rs232ToBus> list, int row)
        {
            // Header clicks (row -1) and out-of-range rows return null, and callers then leave the
            // target table as it is.
            if (row < 0 || row >= dgv.Rows.Count) return null;
            // The command is found by the ID in column 0, not by row position, so filtering by
            // range does not break the lookup. If IDs repeat, the first match wins.
            int id = Convert.ToInt32(dgv[0, row].Value);
            return list.FirstOrDefault(p => p.ID == id);
        }

        private void dgv232ToBus_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Rs232ToBus cmd = RSCommandOfRow(dgv232ToBus, myRCU.myRS2BUS, e.RowIndex);
            if (cmd != null) ShowBusTargets(dgv232ToBusTarget, cmd.busTargets);
        }

        private void dgv232ToBus_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double click does the same lookup as a single click, then switches to tabPage1.
            dgv232ToBus_CellClick(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
            tabControl.SelectedTab = tabPage1;
        }

        private void dgv232ToBusTarget_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a target row opens the cell for editing with its text selected.
            if (e.RowIndex >= 0) dgv232ToBusTarget.BeginEdit(true);
        }

        private void dgv485Bus_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Rs232ToBus cmd = RSCommandOfRow(dgv485Bus, myRCU.my4852BUS, e.RowIndex);
            // Targets of a 485 command go to dgv484BusTargets.
            if (cmd != null) ShowBusTargets(dgv484BusTargets, cmd.busTargets);
        }

        private void dgv485Bus_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgv485Bus_CellClick(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
        }

        /// <summary>
        /// 选中的总线命令发出的 RS232 命令
        /// </summary>
        private void dgvBUSto232_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike the RS232 tables, the target table is not cleared when the click is outside
            // the rows.
            if (e.RowIndex < 0 || e.RowIndex >= dgvBUSto232.Rows.Count) return;
            int id = Convert.ToInt32(dgvBUSto232[0, e.RowIndex].Value);
            MHRCU.BUS2RS cmd = myRCU.myBUS2RS.FirstOrDefault(p => p.ID == id);
            dgvBusTarget.Rows.Clear();
            // The table is cleared before the null checks, so an unknown ID or an empty command
            // list leaves it empty.
            if (cmd == null || cmd.RS232CMD == null) return;
            foreach (Rs232ToBus.RS232Param p in cmd.RS232CMD)
                dgvBusTarget.Rows.Add(p.Index, p.enable, p.type, BytesText(p.RSCMD), "");
        }

        private void dgvBUSto232_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvBUSto232_CellClick(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
        }

        private void dgvBusTarget_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) dgvBusTarget.BeginEdit(true);
        }
        #endregion

        #region 安防(第 7 页)
        private void dgvSec_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits made while loading and header-row events are skipped.
            if (isLoad || e.RowIndex < 0) return;
            // 子网、设备列限在 0..255
            if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
            {
                string value = Convert.ToString(dgvSec[e.ColumnIndex, e.RowIndex].Value);
                string text = HDLPF.IsNumStringMode(value, 0, 255);
                // The cell is written only when the range check changed the text. Writing it
                // raises this event again, but the second time the text already matches, so the
                // loop stops.
                if (value != text) dgvSec[e.ColumnIndex, e.RowIndex].Value = text;
            }
        }

        private void dgvSec_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each edit at once, so checkbox and combo cells raise CellValueChanged
            // without the user having to leave the cell.
            if (dgvSec.IsCurrentCellDirty) dgvSec.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvSec_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click moves the current cell to the clicked row, so the context menu works
            // on that row; Math.Max maps the row-header column (-1) to column 0.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                dgvSec.CurrentCell = dgvSec[Math.Max(0, e.ColumnIndex), e.RowIndex];
        }
        #endregion

        #region 系统时间、逻辑(第 13、17、18 页)
        private void button7_Click(object sender, EventArgs e)
        {
            // Reads the clock once, so the date and the hour, minute and second all come from the
            // same moment.
            DateTime now = DateTime.Now;
            numPicker.Value = now;
            numLogicTime1.Value = now.Hour;
            numLogicTime2.Value = now.Minute;
            numLogicTime3.Value = now.Second;
        }

        /// <summary>
        /// 逻辑时间：年 - 2000、月、日、时、分、秒(和 frmRENVETOZigbee 的 0xDA02 一样)、星期(arayTime 0..6，上传用 0xDA02 写)
        /// </summary>
        private void SetLogicTime()
        {
            if (isLoad) return;
            DateTime date = numPicker.Value;
            // Allocates the eight-byte time buffer if needed; byte 7 belongs to the broadcast flag
            // and is left unchanged here.
            if (myRCU.arayTime == null || myRCU.arayTime.Length < 8) myRCU.arayTime = new byte[8];
            // The year is stored as an offset from 2000 in one byte.
            myRCU.arayTime[0] = (byte)(date.Year - 2000);
            myRCU.arayTime[1] = (byte)date.Month;
            myRCU.arayTime[2] = (byte)date.Day;
            // Hour, minute and second come from the three number boxes, not from the picker.
            myRCU.arayTime[3] = (byte)numLogicTime1.Value;
            myRCU.arayTime[4] = (byte)numLogicTime2.Value;
            myRCU.arayTime[5] = (byte)numLogicTime3.Value;
            // DayOfWeek counts Sunday as 0 through Saturday as 6, which gives the 0..6 range in
            // the summary.
            myRCU.arayTime[6] = (byte)date.DayOfWeek;
            // The label shows the enum name, not a localised day name.
            lbLogicWeek.Text = date.DayOfWeek.ToString();
        }

        /// <summary>
        /// The date picker and the time boxes both rebuild the whole buffer, so every byte always
        /// reflects the current controls.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e) { SetLogicTime(); }
        private void numericUpDown3_ValueChanged(object sender, EventArgs e) { SetLogicTime(); }

        /// <summary>
        /// 广播时间(arayTime 第 7 字节，上传用 0xDA42 写)
        /// </summary>
        private void chbTime_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (myRCU.arayTime == null || myRCU.arayTime.Length < 8) myRCU.arayTime = new byte[8];
            // Shares the buffer with SetLogicTime, so the time bytes and this flag each keep their
            // own positions.
            myRCU.arayTime[7] = (byte)(chbTime.Checked ? 1 : 0);
        }

        private void button4_Click_1(object sender, EventArgs e) { tsbDown_Click(1); }
        private void button6_Click(object sender, EventArgs e) { tsbDown_Click(0); }

        /// <summary>
        /// 执行装置使能、上电恢复 UV 状态(3527 的智能场景，DeviceCommon.Logic)
        /// </summary>
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad || myRCU.myNewLogic == null) return;
            // Enabled is stored as 255 and disabled as 0, unlike the UV flag below, which uses 1.
            myRCU.myNewLogic.EquipmentEnable = (byte)(chbEnable.Checked ? 255 : 0);
        }

        private void chbUV_CheckedChanged(object sender, EventArgs e)
        {
            // Without a logic object nothing is stored; btnOR_Click is the only code here that
            // creates one.
            if (isLoad || myRCU.myNewLogic == null) return;
            myRCU.myNewLogic.UVSwitchRestoreEnable = (byte)(chbUV.Checked ? 1 : 0);
        }

        /// <summary>
        /// 新建 或/与/与非/或非 表：逻辑块里加一个表格，表格类型是按钮的 Tag(或 0、与 1、与非 3、或非 4)
        /// </summary>
        private void btnOR_Click(object sender, EventArgs e)
        {
            // Creates the logic object and its first block (LoopID 1) on demand, so a new table
            // always goes into block 0.
            if (myRCU.myNewLogic == null) myRCU.myNewLogic = new DeviceCommon.Logic();
            if (myRCU.myNewLogic.myLogicBlock.Count == 0) myRCU.myNewLogic.myLogicBlock.Add(new DeviceCommon.Logic.LogicBlock { LoopID = 1 });
            DeviceCommon.Logic.LogicBlock block = myRCU.myNewLogic.myLogicBlock[0];
            // The table type comes from the clicked button's Tag, so one handler serves all four
            // buttons.
            DeviceCommon.Logic.LogicTableInfo table = DeviceCommon.Logic.CreatTableStruct(myRCU.myNewLogic, Convert.ToByte(((Button)sender).Tag), block);
            // If CreatTableStruct returns null, nothing is added and the flag is not set.
            if (table == null) return;
            block.TableList.Add(table);
            // Set after each add to mark the block's table count for saving.
            block.isSaveTableCount = true;
        }

        private void gbLogic_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces the group to repaint after scrolling so its drawn contents follow the new
            // position.
            gbLogic.Invalidate();
        }
        #endregion

        #region 按键目标的复制、粘贴(按键控件的 Tag 是 MS04Key)
        private MS04Key KeyOfMenu()
        {
            // SourceControl is the control that opened the context menu. A control whose Tag is
            // not an MS04Key yields null, and every menu action then does nothing.
            return CmsCopy.SourceControl == null ? null : CmsCopy.SourceControl.Tag as MS04Key;
        }

        private void tmiCopy_Click(object sender, EventArgs e)
        {
            MS04Key key = KeyOfMenu();
            if (key == null) return;
            // A key without targets copies as an empty list. ToList gives a new list, so later
            // adds or deletes on the source key's list do not change what is pasted.
            copiedTargets = key.KeyTargets == null ? new List<UVCMD.ControlTargets>() : key.KeyTargets.ToList();
        }

        private void tmiPaste_Click(object sender, EventArgs e)
        {
            MS04Key key = KeyOfMenu();
            if (key == null || copiedTargets == null) return;
            // Each paste gets its own new list, so pasting one copy onto several keys does not
            // make them share a list.
            key.KeyTargets = copiedTargets.ToList();
        }

        private void tmiDel_Click(object sender, EventArgs e)
        {
            MS04Key key = KeyOfMenu();
            // Clears by giving the key a new empty list rather than null.
            if (key != null) key.KeyTargets = new List<UVCMD.ControlTargets>();
        }

        /// <summary>
        /// 加目标：按键的目标表加一行空目标(目标号接着排)
        /// </summary>
        private void addCommandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MS04Key key = KeyOfMenu();
            if (key == null) return;
            if (key.KeyTargets == null) key.KeyTargets = new List<UVCMD.ControlTargets>();
            // The ID is taken from the count before adding; for example, a key with 3 targets gets
            // a new target with ID 4.
            key.KeyTargets.Add(new UVCMD.ControlTargets { ID = (byte)(key.KeyTargets.Count + 1) });
        }

        /// <summary>
        /// 引脚设置：转到干接点页
        /// </summary>
        private void tsmPin_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabDry;
        }
        #endregion

        #region 回路表的起止点和排序(标签页的右键菜单)
        /// <summary>
        /// -1 means the point is not set yet, and automatic sorting does nothing until both points
        /// are set.
        /// </summary>
        private int iStartRow = -1;
        private int iEndRow = -1;

        private void tsmStart_Click(object sender, EventArgs e)
        {
            if (DgChns.CurrentRow != null) iStartRow = DgChns.CurrentRow.Index;
        }

        private void tsmEnd_Click(object sender, EventArgs e)
        {
            if (DgChns.CurrentRow != null) iEndRow = DgChns.CurrentRow.Index;
        }

        /// <summary>
        /// 自动排序：起点到终点的回路按次序放进选中的区域(没有选区域时不动)
        /// </summary>
        private void tsmAuto_Click(object sender, EventArgs e)
        {
            int zone = SelectedZoneID();
            // Requires both points, an end not above the start, and a chosen zone (0 means none).
            if (iStartRow < 0 || iEndRow < iStartRow || zone == 0) return;
            for (int row = iStartRow; row <= iEndRow; row++)
            {
                MHRCU.Channel ch = ChannelOfRow(DgChns, row);
                // Rows without a channel are skipped; every other channel in the range is moved to
                // the zone.
                if (ch != null) ch.intBelongs = zone;
            }
            // Cleared after the channels are regrouped.
            myRCU.arayZoneChnInfo = null;
        }

        /// <summary>
        /// 开始测试：每 10 秒重读当前页(timer1)，再点停止
        /// </summary>
        private void startTestingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same menu item starts and stops the timer, and its check mark shows which state
            // it is in.
            timer1.Enabled = !timer1.Enabled;
            startTestingToolStripMenuItem.Checked = timer1.Enabled;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick runs the refresh path (argument 0), like the refresh buttons.
            tsbDown_Click(0);
        }
        #endregion
    }
}
