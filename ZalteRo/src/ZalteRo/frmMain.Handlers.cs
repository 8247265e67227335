/*
 * Handlers for the main form's menus, toolbar and online-device grid. Most of them find a device
 * by reading grid column 9, the DIndex, of the clicked or current row and looking it up in
 * CsConst.myOnlines, so grid rows and that list must stay in step. Handlers that open
 * device-specific forms first make sure RENVETOSysPF holds an object for the DIndex, creating and
 * registering one from the online row if needed. Forms opened by name are guarded with
 * IsAlreadyOpenedForm. Items with no behaviour of their own only call ShowPurposeUnknown.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 菜单与在线列表的处理：设计器挂接、别处没有写出的处理
    /// </summary>
    internal partial class frmMain : Form
    {
        /// <summary>
        /// 菜单的功能从程序的代码中看不出来：告诉用户，不做别的
        /// </summary>
        private void ShowPurposeUnknown(object sender)
        {
            // Prefers a non-empty item Text, then the item Name, then a Control's Name; if the
            // sender is neither, the name is null and the message begins with the colon.
            string name = (sender is ToolStripItem && !string.IsNullOrEmpty(((ToolStripItem)sender).Text)) ? ((ToolStripItem)sender).Text : (sender as ToolStripItem)?.Name ?? (sender as Control)?.Name;
            MessageBox.Show(name + ": what this item does can't be told from the program's code; it does nothing here.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region 在线列表

        /// <summary>
        /// 右键按下时先选中该行，使右键菜单作用于这个设备
        /// </summary>
        private void dgOnline_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row -1 is the header, so header clicks and left clicks leave the selection alone.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.RowIndex < dgOnline.RowCount)
            {
                dgOnline.ClearSelection();
                dgOnline.Rows[e.RowIndex].Selected = true;
                // A click on the row header has ColumnIndex -1, so column 2 is used instead;
                // setting CurrentCell makes this the CurrentRow that the context-menu handlers
                // read.
                dgOnline.CurrentCell = dgOnline[e.ColumnIndex >= 0 ? e.ColumnIndex : 2, e.RowIndex];
            }
        }

        /// <summary>
        /// 双击在线设备：按设备类型打开它的配置窗体
        /// </summary>
        private void dgOnline_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgOnline.RowCount) return;
            // Column 9 holds the DIndex that links the row to its DevOnLine.
            int intDIndex = Convert.ToInt32(dgOnline[9, e.RowIndex].Value.ToString());
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
            if (online == null) return;
            // The field is set before the form is built, and it keeps this value even if no form
            // is found.
            wdDeviceTypeCurrentSelected = online.DeviceType;
            Cursor.Current = Cursors.WaitCursor;
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(online.DevName, online.DeviceType, online.intDIndex);
            Cursor.Current = Cursors.Default;
            // A null form means the device type has no configuration form, so the user is told
            // instead.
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
            // The list entry is removed first and the grid row second, keeping both in step;
            // RemoveAll drops every entry with that DIndex.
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
            // Returns when the grid is empty or a read pass is still running, so only one worker
            // reads at a time; each run builds a fresh worker.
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

        /// <summary>
        /// The per-device action stores the reply text in strVersion;
        /// ReadVersionWorker_ProgressChanged expects each progress report's UserState to be the
        /// DevOnLine just read.
        /// </summary>
        private void ReadVersionWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // 0xEFFD 的版本描述；读不到时为 N/A
            ReadEachOnlineDevice((System.ComponentModel.BackgroundWorker)sender, e, device =>
                device.strVersion = RenvetoUdpPublicFunctions.ReadDeviceHardwareInformation(device.bytSub, device.bytDev, false, false, device.strIP));
        }

        private void ReadVersionWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. Rows are matched by comparing column 9 text with the DIndex,
            // and the version goes into column 8; for DIndex 5, the row whose column 9 shows "5"
            // is updated.
            DevOnLine device = (DevOnLine)e.UserState;
            foreach (DataGridViewRow row in dgOnline.Rows)
            {
                if (row.Cells[9].Value.ToString() == device.intDIndex.ToString())
                    row.Cells[8].Value = device.strVersion;
            }
            tlbHint.Text = e.ProgressPercentage.ToString() + "%";
        }

        #endregion

        #region 升级

        /// <summary>
        /// 工具菜单的设备升级：与升级菜单的 sysUpda 相同，打开 frmQCUpgrade
        /// </summary>
        private void upgradeDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegating keeps both menu entries on one code path.
            sysUpdaToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// 升级菜单的 Raw：与 upgradeEnviroRaw 相同，打开 frmSysUpgradeRaw
        /// </summary>
        private void tsmRaw_Click(object sender, EventArgs e)
        {
            upgradeEnviroRawToolStripMenuItem_Click(sender, e);
        }

        #endregion

        #region 面板图片

        /// <summary>
        /// 彩色面板的图片(FrmNewPicture，上传时标记 CsConst.UploadColorDLPType)：作用于在线列表中选中的面板
        /// </summary>
        private void toolColorDLP_Click(object sender, EventArgs e)
        {
            if (dgOnline.CurrentRow == null) return;
            int intDIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
            if (online == null) return;
            // The as-cast is also null when the object registered at this DIndex is not an
            // EnviroPanel, and then a new panel is built.
            EnviroPanel oPanel = RENVETOSysPF.GetPublicDevice(intDIndex) as EnviroPanel;
            if (oPanel == null)
            {
                // The panel gets the address, type and IP from the online row, so FrmNewPicture
                // has an object even if the device was never read.
                oPanel = new EnviroPanel { SubnetID = online.bytSub, DeviceID = online.bytDev, DeviceType = online.DeviceType, DeviceIP = online.strIP, DIndex = intDIndex };
                RENVETOSysPF.AddBackupsBufferToPublicDevices(oPanel, online.DevName, intDIndex, true, false, false, online.DeviceType);
            }
            new FrmNewPicture(online.DevName, online.DeviceType, oPanel).ShowDialog();
        }

        /// <summary>
        /// 面板图片编辑(FrmEditPanlePicture)：作用于在线列表中选中的面板；彩屏面板像 toolColorDLP_Click 一样先有面板对象(上传时按 DIndex 找回)
        /// </summary>
        private void DlpImage_Click(object sender, EventArgs e)
        {
            if (dgOnline.CurrentRow == null) return;
            int intDIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
            if (online == null) return;
            // Only types in EnviroNewPanelDeviceTypeList get a panel object here; other types open
            // the editor with just the DIndex.
            if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(online.DeviceType) && RENVETOSysPF.GetPublicDevice(intDIndex) as EnviroPanel == null)
            {
                EnviroPanel oPanel = new EnviroPanel { SubnetID = online.bytSub, DeviceID = online.bytDev, DeviceType = online.DeviceType, DeviceIP = online.strIP, DIndex = intDIndex };
                RENVETOSysPF.AddBackupsBufferToPublicDevices(oPanel, online.DevName, intDIndex, true, false, false, online.DeviceType);
            }
            new FrmEditPanlePicture(online.DevName, online.DeviceType, intDIndex).ShowDialog();
        }

        #endregion

        #region 导出与导入

        /// <summary>
        /// 把在线设备表格导出到 Excel 文件(状态图片列没有文字，不导出)
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // An empty grid exports nothing and shows no dialog.
            if (dgOnline.RowCount == 0) return;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Excel(*.xls)|*.xls|Excel(*.xlsx)|*.xlsx";
            saveFileDialog.FileName = "OnlineDevices.xls";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            System.Data.DataTable dt = ExcelHelp.GetDgvToTable(dgOnline);
            // Removing column 1 shifts the later columns down one, so grid column 9 (DIndex)
            // becomes table column 8, as ImportOnlineDevices expects.
            dt.Columns.RemoveAt(1);
            ExcelUtility.DataTableToExcel(dt, saveFileDialog.FileName);
        }

        private void tsmExport_Click(object sender, EventArgs e)
        {
            tsbExport_Click(sender, e);
        }

        /// <summary>
        /// 从导出的 Excel 文件读回设备，加到在线列表
        /// </summary>
        private void tsmImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            ImportOnlineDevices(ExcelUtility.ExcelToDataTable(openFileDialog.FileName, true));
        }

        /// <summary>
        /// 导出表的列：0 选择, 1 序号, 2 子网, 3 设备, 4 型号, 5 备注, 6 描述, 7 版本, 8 DIndex, 12 IP, 13 硬件
        /// </summary>
        private void ImportOnlineDevices(System.Data.DataTable dt)
        {
            // A null table adds nothing and leaves the grid as it is.
            if (dt == null) return;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                DevOnLine temp = new DevOnLine();
                // Values above 255 or non-numeric cells make Convert.ToByte throw, and nothing
                // here catches it.
                temp.bytSub = Convert.ToByte(dr[2]);
                temp.bytDev = Convert.ToByte(dr[3]);
                // For subnet 1, device 12 and remark "Hall" the name is "1-12\Hall".
                temp.DevName = temp.bytSub.ToString() + "-" + temp.bytDev.ToString() + "\\" + dr[5].ToString();
                // The model text is compared with GetDeviceModel of each known type; without a
                // match DeviceType is 0.
                DeviceTypeList type = CsConst.myDeviceTypeLists.FirstOrDefault(P => DeviceTypeList.GetDeviceModel(P.DeviceType) == dr[4].ToString());
                temp.DeviceType = type == null ? 0 : type.DeviceType;
                temp.strVersion = dr[7].ToString();
                temp.strIP = dr[12].ToString();
                temp.strHardware = dr[13].ToString();
                // The DIndex in the file is not reused. Each row takes the current maximum plus
                // one, so with a maximum of 7 the imported rows get 8, 9 and so on; an empty list
                // starts at 1.
                temp.intDIndex = (CsConst.myOnlines.Count > 0 ? CsConst.myOnlines.Max(x => x.intDIndex) : 0) + 1;
                CsConst.myOnlines.Add(temp);
            }
            // The grid is rebuilt once, after all rows have been added.
            UpdateDataGridViewOfOnlineDevice();
        }

        #endregion

        #region 帮助

        private void tbHelp_Click(object sender, EventArgs e)
        {
            // Each click copies tsmAuto's visibility onto toolStripMenuItem9.
            toolStripMenuItem9.Visible = tsmAuto.Visible;
        }

        /// <summary>
        /// 版本(工具栏的 tsbUpdate 与帮助菜单的 tsmVersion)：显示程序的版本
        /// </summary>
        private void tsmVersion_Click(object sender, EventArgs e)
        {
            MessageBox.Show(CsConst.softwareverson, tsmVersion.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void aboutZalteRoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Reflection.AssemblyName name = typeof(frmMain).Assembly.GetName();
            // Shows the assembly's own name and version, not CsConst.softwareverson.
            MessageBox.Show(name.Name + " " + name.Version, tsmH1.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region 打开其他窗体

        private void tsmHotel_Click(object sender, EventArgs e)
        {
            // The check is by form name, so a second click does not open another hotel list.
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
            {
                // 放在 FrmBorder 里，同其它打开它的地方(串口、感应器窗体的"Targets create"找的是它的外框)
                FrmEasyDesign frmDesign = new FrmEasyDesign();
                // The design form is shown inside FrmBorder, whose title comes from the design
                // form's Text.
                FrmBorder frmBorder = new FrmBorder(frmDesign);
                frmBorder.SetPicMain(frmDesign.Text);
                frmBorder.Show();
            }
        }

        /// <summary>
        /// 全局场景：窗口从在线列表列出调光、继电器、DMX，读区域和场景用的是这些设备的对象(CsConst.myDimmers ...)，
        /// 像 DlpImage_Click 一样先给还没有对象的设备建好
        /// </summary>
        private void tsmGlobelScenes_Click(object sender, EventArgs e)
        {
            // Only devices with no LightDeviceBasic registered are handled; the as-cast is also
            // null when a different object type sits at that DIndex.
            foreach (DevOnLine online in CsConst.myOnlines.Where(P => RENVETOSysPF.GetPublicDevice(P.intDIndex) as LightDeviceBasic == null))
            {
                // Dimmer types are checked first, then relay, then DMX; the first match wins and
                // other device types are skipped.
                LightDeviceBasic oDevice = DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(online.DeviceType) ? new Dimmer()
                    : RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(online.DeviceType) ? new Relay()
                    : DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(online.DeviceType) ? (LightDeviceBasic)new DMX() : null;
                if (oDevice == null) continue;
                oDevice.SubnetID = online.bytSub; oDevice.DeviceID = online.bytDev; oDevice.DeviceType = online.DeviceType; oDevice.DeviceIP = online.strIP;
                // Registration by DIndex lets FrmGloableScene find these objects when it reads
                // areas and scenes.
                RENVETOSysPF.AddBackupsBufferToPublicDevices(oDevice, online.DevName, online.intDIndex, true, false, false, online.DeviceType);
            }
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmGloableScene"))
                new FrmGloableScene().Show();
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
            // Opens the online search form only; the dialog for modules in the project is reached
            // from the tools menu.
            if (!RENVETOSysPF.IsAlreadyOpenedForm("FrmSearchRJ45"))
                new FrmSearchRJ45().Show();
        }

        #endregion

        #region 功能看不出来的菜单

        /// <summary>
        /// Each handler below passes its sender so the message names the clicked item; none of them
        /// changes any state.
        /// </summary>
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

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ShowPurposeUnknown(sender);
        }

        /// <summary>
        /// Does not open frmMAC; it only shows the message.
        /// </summary>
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

        /// <summary>
        /// Sends no initialize command; it only shows the message.
        /// </summary>
        private void tsmInitialization_Click(object sender, EventArgs e)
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
            // Like the handlers above, it only reports that the item has no behaviour here.
            ShowPurposeUnknown(sender);
        }


        #endregion
    }
}
