/*
 * Event handlers for a sensor panel that lists IR codes in the dgvIR grid. The test button sends
 * the selected code and a mode choice to the device. Two buttons open, or bring forward, a target
 * window for this device index, with type 0 or type 1. The Delete key clears the selected codes in
 * both the grid and mySensor.IRCodes. The delay box is checked against a range before it is stored
 * in mySensor. The isRead flag is set while Delete edits the grid, and txtDelay_Leave skips
 * writing to mySensor while it is set.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 12合1 红外传感器面板
    /// </summary>
    public partial class frm12in1 : Form
    {

        #region 事件处理

        private void dgvIR_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the first cell of the current row, which is the same value btnTest_Click
            // sends.
            lbCurValue.Text = dgvIR[0, dgvIR.CurrentRow.Index].Value.ToString();            
        }


        private void btnTest_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                byte[] bytsend = new byte[2];
                // The grid numbers codes from 1 and the device byte counts from 0, so a row
                // showing 3 sends 2.
                bytsend[0] = Convert.ToByte(Convert.ToInt32(dgvIR[0, dgvIR.CurrentRow.Index].Value.ToString()) - 1);
                // The three radio buttons map to 0, 1 and 2. If none is checked, the byte stays 0,
                // the same as rb1.
                if (rb1.Checked)
                    bytsend[1] = 0;
                else if (rb2.Checked)
                    bytsend[1] = 1;
                else if (rb3.Checked)
                    bytsend[1] = 2;
                // Queues the two-byte payload as command 5788, addressed by SubNetID, DeviceID and
                // the sensor's IP.
                if (CsConst.mySends.AddBufToSndList(bytsend, 5788, SubNetID, DeviceID, false, false, false, false,
                    mySensor.DevicestrIP, 0))
                {
                }
            }
            // Runs in every edit mode, so the cursor is reset even when nothing was sent.
            Cursor.Current = Cursors.Default;
        }


        private void btnTure_Click_1(object sender, EventArgs e)
        {
            Form frmr = null;
            bool blnr = true;
            // Looks for an open target window with the same device index and type 0. If one
            // exists, toggling TopMost brings it to the front without keeping it on top. Otherwise
            // a new window opens, so this button keeps one window per index.
            foreach (Form frm2 in Application.OpenForms)
            {
                if (frm2.Name == "FrmTargetFor12In1" && (frm2 as FrmTargetFor12In1).DIndex == mintIDIndex && (frm2 as FrmTargetFor12In1).Type == 0)
                {
                    frmr = frm2;
                    frmr.TopMost = true;
                    frmr.WindowState = FormWindowState.Normal;
                    frmr.Activate();
                    frmr.TopMost = false;
                    blnr = false;
                    break;
                }
            }
            if (blnr)
            {
                FrmTargetFor12In1 frmIRLearn = new FrmTargetFor12In1(myDevName, mySensor, mySelectedLNo, mywdDevicerType, 0);
                frmIRLearn.Show();
            }
        }

        private void btnFalse_Click(object sender, EventArgs e)
        {
            Form frmr = null;
            bool blnr = true;
            foreach (Form frm2 in Application.OpenForms)
            {
                // Same search as btnTure_Click_1, but for type 1 windows.
                if (frm2.Name == "FrmTargetFor12In1" && (frm2 as FrmTargetFor12In1).DIndex == mintIDIndex && (frm2 as FrmTargetFor12In1).Type == 1)
                {
                    frmr = frm2;
                    frmr.TopMost = true;
                    frmr.WindowState = FormWindowState.Normal;
                    frmr.Activate();
                    frmr.TopMost = false;
                    blnr = false;
                    break;
                }
            }
            if (blnr)
            {
                FrmTargetFor12In1 frmIRLearn = new FrmTargetFor12In1(myDevName, mySensor, mySelectedLNo, mywdDevicerType, 1);
                frmIRLearn.Show();
            }
        }

        private void txtTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in txtTo starts a read with argument 0.
                tslRead_Click(0);
            }
        }

        private void dgvIR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                isRead = true;
                for (int i = 0; i < dgvIR.SelectedRows.Count; i++)
                {
                    // Rows whose third cell already shows the invalid text are skipped. Each other
                    // row disables the IRCodes entry at the same index as the grid row, marks it
                    // for deletion, and clears its remark and its grid text.
                    if (dgvIR.SelectedRows[i].Cells[2].Value.ToString() != CsConst.InvalidAndValid[0])
                    {
                        mySensor.IRCodes[dgvIR.SelectedRows[i].Index].Enable = 0;
                        mySensor.IRCodes[dgvIR.SelectedRows[i].Index].isDeletCodes = true;
                        mySensor.IRCodes[dgvIR.SelectedRows[i].Index].Remark1 = "";
                        dgvIR.SelectedRows[i].Cells[1].Value = "";
                        dgvIR.SelectedRows[i].Cells[2].Value = CsConst.InvalidAndValid[0];
                    }
                }
            }
            // Reset after every key, not only after Delete.
            isRead = false;
        }

        /// <summary>
        /// 环境值校准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            // The second check is needed because a correct entry in the password dialog sets the
            // flag. Once it is set, later clicks skip the dialog.
            if (!CsConst.isRightPasswork)
            {
                FrmPassWord frmz = new FrmPassWord();
                frmz.ShowDialog();
            }
            if (CsConst.isRightPasswork)
            {
                FrmCalibrationLux frmCalibrationLux = new FrmCalibrationLux(myDevName, mywdDevicerType, 5000, mySensor.DevicestrIP);
                frmCalibrationLux.ShowDialog();
            }
        }

        private void txtDelay_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtDelay_Leave(object sender, EventArgs e)
        {
            string strValue = txtDelay.Text;
            // Passes the range 0 to 120 to HDLPF.IsNumStringMode, shows its result, and moves the
            // caret to the end.
            txtDelay.Text = HDLPF.IsNumStringMode(strValue, 0, 120);
            txtDelay.SelectionStart = txtDelay.Text.Length;
            if (isRead) return;
            // Empty text leaves bytDelay unchanged. Values up to 120 fit in a byte.
            if (txtDelay.Text.Length > 0)
            {
                mySensor.bytDelay = Convert.ToByte(txtDelay.Text);
            }
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on explicit disposal, then lets the base form release
            // its handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
