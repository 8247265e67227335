/*
 * Builds and tears down the main window. On load it applies texts from the language file, ticks
 * menu items from the CsConst settings, opens the bus socket and starts the count timer; on first
 * show it fills the online grid and docks the shortcut window. Other forms reach the grid dgOnline
 * through CsConst.DgvMain, and it is always rebuilt from CsConst.myOnlines, whose isOnline flags
 * feed the status bar counts. The hardware test reads a snapshot of that list on a background
 * worker and reports each device so the UI thread can write its result into the matching row.
 * Closing first asks busy workers to stop, then FormClosed closes the sockets and MQTT.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 主界面的构造、打开/关闭过程、语言切换与在线设备列表的维护
    /// </summary>
    internal partial class frmMain : Form
    {
        /// <summary>
        /// 正在自动读取硬件信息(硬件异常测试)
        /// </summary>
        private bool isAutoReadHardware = false;

        /// <summary>
        /// 在线列表中当前选中设备的设备类型
        /// </summary>
        private int wdDeviceTypeCurrentSelected = 0;

        /// <summary>
        /// 正在循环发送 0x2F08 测试命令
        /// </summary>
        private bool isAutoSend2F08 = false;

        public frmMain()
        {
            // dgOnline is created inside InitializeComponent, so the assignment below must come
            // after it.
            InitializeComponent();
            // 其他窗体(搜索、按键修改地址等)把找到的设备加到这个表格
            CsConst.DgvMain = dgOnline;
        }

        #region 打开与关闭

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Any exception skips the remaining steps, including the socket and the timer, and is
            // only written to the debug output.
            try
            {
                LoadLanguageTexts();
                // Each language item's Tag holds its language id, and the ids are compared as
                // strings; with iLanguageId 1, Chn (Tag "1") is ticked and Eng is not.
                Eng.Checked = (Eng.Tag.ToString() == CsConst.iLanguageId.ToString());
                Chn.Checked = (Chn.Tag.ToString() == CsConst.iLanguageId.ToString());
                // Both settings count as on only when they equal 1.
                hKUpdateToolStripMenuItem.Checked = (CsConst.isNeedVerify == 1);
                officialServerToolStripMenuItem.Checked = (CsConst.isOfficialServer == 1);
                tspIP.Text = CsConst.myLocalIP;

                // 建立总线的收发
                HDLUDP.IniTheSocket(this);
                // 状态栏的在线/离线数量定时刷新
                timer1.Start();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // 第一次显示在线设备列表
            UpdateDataGridViewOfOnlineDevice();
            // Shown is raised only the first time the form is displayed, so one shortcut window is
            // created.
            ShowShortCut();
        }

        /// <summary>
        /// 快捷窗口(按楼栋、楼层、房间分组的在线设备树，可搜索)停在屏幕右边，随主界面关闭；关掉它时显示它的小窗，点小窗再显示
        /// </summary>
        private void ShowShortCut()
        {
            FrmMainShortCut frmShortCut = new FrmMainShortCut();
            // The small window is owned by the shortcut window, so it is minimized and closed
            // together with it.
            frmShortCut.frmTmp = new FrmMainShortCutWhenHide();
            frmShortCut.frmTmp.Owner = frmShortCut;
            // Both windows sit at the top right of the working area of the screen holding the main
            // form; a 1920-wide area and a 300-wide window give X = 1620.
            Rectangle area = Screen.FromControl(this).WorkingArea;
            frmShortCut.Location = new Point(area.Right - frmShortCut.Width, area.Top);
            frmShortCut.frmTmp.Location = new Point(area.Right - frmShortCut.frmTmp.Width, area.Top);
            frmShortCut.isShow = true;
            // With the main form as owner, the shortcut window stays above it and closes with it;
            // showList runs only after Show.
            frmShortCut.Show(this);
            frmShortCut.showList();
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
            // 其他窗体可能改过 DgvMain 或设备列表，回到主界面时指回本表格并刷新数量
            CsConst.DgvMain = dgOnline;
            ShowDeviceCount();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 停止后台的读取与测试
            isAutoSend2F08 = false;
            // The timer stops so its Tick no longer updates the status bar while the form closes.
            timer1.Stop();
            foreach (BackgroundWorker worker in new[] { SearchDevicesMAC, SearchDevicesVersion, AutoReadDeviceMAC, Test2F08BackgroundWorker })
            {
                // CancelAsync throws on a worker without cancellation support, so such workers are
                // skipped. It only sets CancellationPending, which the worker must check itself,
                // as ReadEachOnlineDevice does between devices.
                if (worker != null && worker.IsBusy && worker.WorkerSupportsCancellation)
                    worker.CancelAsync();
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭总线的收发及远程连接
            HDLUDP.CloseTheSocket();
            // FormClosed comes after FormClosing, so these close only after the workers were asked
            // to stop.
            HDLUDP.CloseKnxSocket();
            HDLUDP.CloaseMqtt();
        }

        #endregion

        #region 语言

        /// <summary>
        /// 语言菜单: Eng 的 Tag 为 0(英文)，Chn 的 Tag 为 1(中文)
        /// </summary>
        private void Eng_Click(object sender, EventArgs e)
        {
            // Eng and Chn share this handler; the Tag of the clicked item gives the language id.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            byte languageId = Convert.ToByte(item.Tag.ToString());
            Eng.Checked = (item == Eng);
            Chn.Checked = (item == Chn);
            // Choosing the current language again only refreshes the ticks.
            if (languageId == CsConst.iLanguageId)
                return;

            CsConst.iLanguageId = languageId;
            CommonUserControl.ControlCommonCscont.LanguageID = languageId;
            // The text file is swapped before LoadLanguageTexts runs, because it reads from
            // CsConst.mstrINIDefault.
            CsConst.mstrINIDefault = new IniFile(Program.LanguageIniPath(languageId));
            Program.LoadIndexedTexts();
            IniFile iniFile = new IniFile(Program.DefaultIniPath);
            // Saving the id to the default INI file makes the choice persist.
            iniFile.IniWriteValue("LanguageID", "Value", languageId.ToString());
            LoadLanguageTexts();
            // Rebuilding also refills the grid's type and description cells, which
            // LoadLanguageTexts does not touch.
            UpdateDataGridViewOfOnlineDevice();
        }

        /// <summary>
        /// 主界面的文字从语言文件的 [frmMain] 节读取，键为控件名；没有的保持原样
        /// </summary>
        private void LoadLanguageTexts()
        {
            // The form's own Name is both the section and the key for its title.
            string text = CsConst.mstrINIDefault.IniReadValue(Name, Name, "");
            if (text != "")
                Text = text;
            // The overload below walks the items recursively, so menu items at any depth are
            // translated.
            foreach (ToolStrip strip in new ToolStrip[] { toolStrip1, statusStrip1, cmOnLine })
                LoadLanguageTexts(strip.Items);
            foreach (TabPage page in tabSim.TabPages)
            {
                text = CsConst.mstrINIDefault.IniReadValue(Name, page.Name, "");
                if (text != "")
                    page.Text = text;
            }
            // Only header texts change; column names stay as the keys.
            foreach (DataGridViewColumn column in dgOnline.Columns)
            {
                text = CsConst.mstrINIDefault.IniReadValue(Name, column.Name, "");
                if (text != "")
                    column.HeaderText = text;
            }
        }

        private void LoadLanguageTexts(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripSeparator)
                    continue;
                string text = CsConst.mstrINIDefault.IniReadValue(Name, item.Name, "");
                if (text != "")
                    item.Text = text;
                // Drop-down items recurse into their sub-items.
                if (item is ToolStripDropDownItem)
                    LoadLanguageTexts(((ToolStripDropDownItem)item).DropDownItems);
            }
        }

        #endregion

        #region 在线设备列表

        /// <summary>
        /// 按 CsConst.myOnlines 重建在线设备表格；列的顺序与 FrmAddDeviceByPressButton 加入的行相同
        /// </summary>
        private void UpdateDataGridViewOfOnlineDevice()
        {
            // The list is the source of the rows. A null list is replaced by an empty one so that
            // ShowDeviceCount can count it.
            dgOnline.Rows.Clear();
            if (CsConst.myOnlines == null)
                CsConst.myOnlines = new List<DevOnLine>();
            foreach (DevOnLine device in CsConst.myOnlines)
            {
                string[] strDisplayInfo = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(device.DeviceType);
                // Cells by index: 0 check box, 1 OK image, 2 running number (RowCount+1, so 1, 2,
                // 3…), 3 subnet, 4 device, 5 and 7 DeviceTypeList strings around the 6 remark, 8
                // version, 9 the index used to find the row again, 10-11 empty, 12 check box, 13
                // IP, 14 hardware.
                object[] objTmp = new object[15] { false, ZalteRo.Properties.Resources.OK, dgOnline.RowCount + 1,
                    device.bytSub.ToString(), device.bytDev.ToString(), strDisplayInfo[0],
                    device.Remark, strDisplayInfo[1], device.strVersion, device.intDIndex.ToString(), "", "",
                    false, device.strIP, device.strHardware};
                dgOnline.Rows.Add(objTmp);
            }
            ShowDeviceCount();
        }

        /// <summary>
        /// 清除缓存的设备数据(在线列表及当前选中的设备)
        /// </summary>
        private void ClearAllDevicesFromStruct()
        {
            // This assigns a new list rather than clearing the old one, and leaves the grid as it
            // is.
            CsConst.myOnlines = new List<DevOnLine>();
            wdDeviceTypeCurrentSelected = 0;
        }

        /// <summary>
        /// 删除在线列表中的全部设备
        /// </summary>
        private void DeleteAllDevice()
        {
            dgOnline.Rows.Clear();
            // Unlike ClearAllDevicesFromStruct, this empties the same list object and the grid
            // together.
            CsConst.myOnlines.Clear();
            ShowDeviceCount();
        }

        private void ShowDeviceCount()
        {
            // The total counts grid rows, while online and offline are counted from the list, so
            // the total can differ from their sum if the grid and the list get out of step.
            toolStripStatusLabelDeviceCountShow.Text = dgOnline.RowCount.ToString();
            tspOnline.Text = CsConst.myOnlines.Count(p => p.isOnline).ToString();
            tspOffline.Text = CsConst.myOnlines.Count(p => !p.isOnline).ToString();
        }

        /// <summary>
        /// Keeps the total current as rows are added, between timer ticks.
        /// </summary>
        private void dgOnline_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            toolStripStatusLabelDeviceCountShow.Text = dgOnline.RowCount.ToString();
        }

        private void dgOnline_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            toolStripStatusLabelDeviceCountShow.Text = dgOnline.RowCount.ToString();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ShowDeviceCount();
        }

        #endregion

        #region 硬件异常测试

        /// <summary>
        /// 逐个读取在线设备的硬件信息，结果显示在最后一列
        /// </summary>
        private void calculationWorker_DoWork7(object sender, DoWorkEventArgs e)
        {
            // 读硬件信息(与 frmQCUpgrade 所用的相同)
            ReadEachOnlineDevice((BackgroundWorker)sender, e, device =>
                device.strHardware = RenvetoUdpPublicFunctions.ReadDeviceHardwareInformation(device.bytSub, device.bytDev, false, false, device.strIP));
        }

        /// <summary>
        /// 后台逐个读取在线设备(read 读一个并记下结果)，每读完一个报告进度，设备为 UserState
        /// </summary>
        private static void ReadEachOnlineDevice(BackgroundWorker worker, DoWorkEventArgs e, Action<DevOnLine> read)
        {
            // The loop works on a copy, so changes to CsConst.myOnlines do not disturb it; the
            // DevOnLine objects are shared, so read writes its results into the list entries.
            List<DevOnLine> devices = new List<DevOnLine>(CsConst.myOnlines);
            for (int i = 0; i < devices.Count; i++)
            {
                // Cancellation is checked before each device, so a read already in progress
                // finishes first.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                read(devices[i]);
                // Multiplying before dividing keeps integer precision: the 3rd of 8 devices gives
                // 300/8 = 37, and the last device always gives 100.
                worker.ReportProgress((i + 1) * 100 / devices.Count, devices[i]);
            }
        }

        private void calculationWorker_ProgressChanged7(object sender, ProgressChangedEventArgs e)
        {
            // This runs on the UI thread, so the grid may be changed here. Every row whose column
            // 9 text equals the device index gets the hardware text.
            DevOnLine device = (DevOnLine)e.UserState;
            foreach (DataGridViewRow row in dgOnline.Rows)
            {
                if (row.Cells[9].Value.ToString() == device.intDIndex.ToString())
                    row.Cells[14].Value = device.strHardware;
            }
            tlbHint.Text = e.ProgressPercentage.ToString() + "%";
        }

        private void calculationWorker_RunWorkerCompleted7(object sender, RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared on every ending, including cancel and error.
            isAutoReadHardware = false;
            tlbHint.Text = "";
            // An exception thrown in DoWork arrives here as e.Error.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
