using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 菜单与在线列表的处理：设计器挂接、但第一版中没有写出的处理
    /// </summary>
    internal partial class frmMain : Form
    {
        /// <summary>
        /// 菜单的功能从程序的代码中看不出来：告诉用户，不做别的
        /// </summary>
        private void ShowPurposeUnknown(object sender)
        {
            string name = (sender is ToolStripItem && ((ToolStripItem)sender).Text != "") ? ((ToolStripItem)sender).Text : (sender as ToolStripItem)?.Name ?? (sender as Control)?.Name;
            MessageBox.Show(name + ": what this item does can't be told from the program's code; it does nothing here.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region 在线列表

        /// <summary>
        /// 右键按下时先选中该行，使右键菜单作用于这个设备
        /// </summary>
        private void dgOnline_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.RowIndex < dgOnline.RowCount)
            {
                dgOnline.ClearSelection();
                dgOnline.Rows[e.RowIndex].Selected = true;
                dgOnline.CurrentCell = dgOnline[e.ColumnIndex >= 0 ? e.ColumnIndex : 2, e.RowIndex];
            }
        }

        /// <summary>
        /// 双击在线设备：按设备类型打开它的配置窗体
        /// </summary>
        private void dgOnline_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgOnline.RowCount) return;
            int intDIndex = Convert.ToInt32(dgOnline[9, e.RowIndex].Value.ToString());
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
            if (online == null) return;
            wdDeviceTypeCurrentSelected = online.DeviceType;
            Cursor.Current = Cursors.WaitCursor;
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(online.DevName, online.DeviceType, online.intDIndex);
            Cursor.Current = Cursors.Default;
            if (frm != null) RENVETOSysPF.FormShow(frm, online.DevName);
            else MessageBox.Show(online.DevName + ": no configuration form for device type " + online.DeviceType + " in this build.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 从在线列表删除选中的设备
        /// </summary>
        private void DeleteOneDevice_Click(object sender, EventArgs e)
        {
            if (dgOnline.CurrentRow == null)
                return;
            int intDIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());
            CsConst.myOnlines.RemoveAll(p => p.intDIndex == intDIndex);
            dgOnline.Rows.RemoveAt(dgOnline.CurrentRow.Index);
            ShowDeviceCount();
        }

        /// <summary>
        /// 从在线列表删除全部设备
        /// </summary>
        private void DelAll_Click(object sender, EventArgs e)
        {
            DeleteAllDevice();
        }

        /// <summary>
        /// 逐个读取在线设备的固件版本(0xEFFD，与 frmQCUpgrade 读版本相同)，结果显示在版本列
        /// </summary>
        private void autoReadVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgOnline.Rows.Count == 0 || (SearchDevicesVersion != null && SearchDevicesVersion.IsBusy))
                return;
            SearchDevicesVersion = new System.ComponentModel.BackgroundWorker();
            SearchDevicesVersion.DoWork += ReadVersionWorker_DoWork;
            SearchDevicesVersion.ProgressChanged += ReadVersionWorker_ProgressChanged;
            SearchDevicesVersion.RunWorkerCompleted += calculationWorker_RunWorkerCompleted7;
            SearchDevicesVersion.WorkerReportsProgress = true;
            SearchDevicesVersion.WorkerSupportsCancellation = true;
            SearchDevicesVersion.RunWorkerAsync();
        }

        private void ReadVersionWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var worker = (System.ComponentModel.BackgroundWorker)sender;
            var devices = new System.Collections.Generic.List<DevOnLine>(CsConst.myOnlines);
            for (int i = 0; i < devices.Count; i++)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                DevOnLine device = devices[i];
                if (CsConst.mySends.AddBufToSndList(null, 0xEFFD, device.bytSub, device.bytDev, false, false, true, false, device.strIP, 0))
                {
                    byte[] arayVersion = new byte[22];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayVersion, 0, arayVersion.Length);
                    device.strVersion = HDLPF.Byte2String(arayVersion);
                }
                else
                    device.strVersion = CsConst.mstrUnRead;
                worker.ReportProgress((i + 1) * 100 / devices.Count, device);
            }
        }

        private void ReadVersionWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            DevOnLine device = (DevOnLine)e.UserState;
            foreach (DataGridViewRow row in dgOnline.Rows)
            {
                if (row.Cells[9].Value.ToString() == device.intDIndex.ToString())
                    row.Cells[8].Value = device.strVersion;
            }
            tlbHint.Text = e.ProgressPercentage.ToString() + "%";
        }

        #endregion

        #region 帮助

        private void tbHelp_Click(object sender, EventArgs e)
        {
            toolStripMenuItem9.Visible = tsmAuto.Visible;
        }

        private void aboutZalteRoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Reflection.AssemblyName name = typeof(frmMain).Assembly.GetName();
            MessageBox.Show(name.Name + " " + name.Version, tsmH1.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region 打开其他窗体

        private void tsmHotel_Click(object sender, EventArgs e)
        {
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmHotelList"))
                new FrmHotelList().Show();
        }

        private void tsmLoadtest_Click(object sender, EventArgs e)
        {
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmLoadTest"))
                new FrmLoadTest().Show();
        }

        private void tsmClound_Click(object sender, EventArgs e)
        {
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmLoginCloud"))
                new FrmLoginCloud().Show();
        }

        private void targetsCreateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmEasyDesign"))
                new FrmEasyDesign().Show();
        }

        /// <summary>
        /// 全局场景：FrmGloableScene 还不能编译(见 README)，告诉用户
        /// </summary>
        private void tsmGlobelScenes_Click(object sender, EventArgs e)
        {
            MessageBox.Show(tsmGlobelScenes.Text + ": the global scene window (FrmGloableScene) is not in this build.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsmAutoAddress_Click(object sender, EventArgs e)
        {
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmAddDeviceByPressButton"))
                new FrmAddDeviceByPressButton().Show();
        }

        /// <summary>
        /// 搜索网络模块(RJ45)：在线搜索的窗体；工具菜单的 IP/MAC 打开的是项目中的网络模块
        /// </summary>
        private void tsmRJ45_Click(object sender, EventArgs e)
        {
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmSearchRJ45"))
                new FrmSearchRJ45().Show();
        }

        #endregion

        #region 功能看不出来的菜单

        private void ADV1_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void ADV3_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void CmdTest_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void DlpImage_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void autoUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void controllerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void ftmFind_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void iRLearnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void qCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tbFast_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tbOption_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tbUpload_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void toolColorDLP_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsbMAC_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsm1_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsm2_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsm3_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmCheckMac_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmCheck_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmExport_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmHardware1_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmHotel1_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmHotel2_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmImport_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmInitialization_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmRaw_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmSerial_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmSignal_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmTestLife_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmUpload_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void tsmVersion_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        private void upgradeDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        #endregion
    }
}
