/*
 * Handles the gateway form's driver grid and related controls. Uninstall asks for confirmation and
 * then removes the current row. Toggling an enable cell sends the new state to the gateway.
 * Double-clicking driver 15 opens a modal JSON editor. The handlers share the fields myGateway,
 * iDriver, SubNetID, DevID, iRow and isLoad, and iDriver is also set by the double-click handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;


namespace ZalteRo
{
    public partial class frmGateway : Form
    {
        #region MyRegion
        private void tsmiUninstallDriver_Click(object sender, EventArgs e)
        {
            // The prompt is an INI template, and sSelectDriver fills its {0} placeholder.
            DialogResult result = MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00002", "")
                    , sSelectDriver),
                    "",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk);
                    if (result == DialogResult.OK)
                    {
                        // The grid is changed only when the gateway reports that the uninstall
                        // succeeded; on false nothing else happens.
                        if (myGateway.UninstallDriver(iDriver, SubNetID, DevID))
                        {
                            myGateway.isRereadForUninstallDriver = true;
                            // The row removed is the one holding the current cell, and iRow is
                            // decremented to match the removed row before the list is refreshed
                            // with null arguments.
                            dgvDrivers.Rows.Remove(dgvDrivers.Rows[dgvDrivers.CurrentCell.RowIndex]);
                            iRow--;
                            btnRefreshDriverList_Click(null, null);
                        }
                    }
        }
        #endregion
        private void dgvDrivers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // While isLoad is true, cell changes are not sent to the gateway.
                if (!isLoad)
                    if (e.ColumnIndex == iEnable)
                    {
                        // The driver number and checkbox values are converted from the row's
                        // cells, and any conversion or call exception is caught and ignored.
                        myGateway.DriverEnable(Convert.ToInt16(dgvDrivers.Rows[e.RowIndex].Cells[iDriverNum].Value),
                                                Convert.ToBoolean(dgvDrivers.Rows[e.RowIndex].Cells[iEnable].Value),
                                                SubNetID, DevID);
                    }
            }
            catch
            {

            }
        }
        #region Code/MouseEnter
        private void btnRefreshDriverList_MouseEnter(object sender, EventArgs e)
        {
            //悬浮显现提示框
            ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
            // ShowAlways lets the tip appear even when the form is not active.
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(btnRefreshDriverList,
                    CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00007", "")
                    );
        }

        private void btnUploadConfig_MouseEnter(object sender, EventArgs e)
        {
            //悬浮显现提示框
            ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(btnUploadConfig,
                    CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00008", "")
                    );
        }
        #endregion

        private void frmGateway_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disabling the timer stops progress-bar ticks once the form begins closing.
            TimerReflashProgressBar.Enabled = false;
        }
        private void dgvDrivers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            iDriver = Convert.ToInt16(dgvDrivers.Rows[e.RowIndex].Cells[iDriverNum].Value);
            // Other driver numbers only update iDriver.
            if (iDriver == 15)
            {
                // The editor is wrapped in a border frame, scaled, and shown modally.
                FrmJsonManage frm = new FrmJsonManage(3, myGateway);
                FrmBorder FBorder = new FrmBorder(frm);
                FBorder.lbName.Text = "GC Ir";
                FBorder.Text = "GC Ir";
                RENVETOSysPF.AutoScale(FBorder);
                FBorder.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
