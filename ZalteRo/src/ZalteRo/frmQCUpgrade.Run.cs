/*
 * Fills two grids when the form loads: one row per online device and one row per device in each
 * imported room. Start then runs UpgradeTickedRows on a BackgroundWorker. Each ticked row that has
 * a file in column 7 first goes through its own upgrade step and is then sent by SendFirmware.
 * SendFirmware builds an EnviroPanel from the row's columns 2 to 4 and writes progress into column
 * 6. Closing the form sets CsConst.isStopDealUogradeBackground, which ends the loop between rows.
 * Both finish flags are set only after every row of both grids has been walked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 系统升级的界面流程：列出在线设备(dgvListA)与导入房间里待升级的设备(dgvBulkUpgrade)，
    /// 给勾选的行选固件文件，逐行进入升级(UpgradeDeviceInList / UpgradeDeviceInListBulkUpgrade)后
    /// 用程序的分包上传(EnviroPanel.UpgradeUIFirmwareFunction: 起始包、每包应答后发下一包、结束包)发送固件，
    /// 进度与结果显示在状态列。
    /// </summary>
    public partial class frmQCUpgrade : Form
    {
        /// <summary>
        /// A new worker is created on each Start; it is kept in this field so a second Start and
        /// the closing handler can see whether a run is still busy.
        /// </summary>
        private BackgroundWorker UpgradeBackground;

        private void frmQCUpgrade_Load(object sender, EventArgs e)
        {
            // The grid is cleared first so reloading never duplicates rows.
            dgvListA.Rows.Clear();
            foreach (DevOnLine online in CsConst.myOnlines)
            {
                string[] strDisplayInfo = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(online.DeviceType);
                // Column layout used by the other methods: 0 is the tick (starts unticked), 2 the
                // IP, 3 the subnet, 4 the device, 6 the status and 7 the firmware file.
                dgvListA.Rows.Add(false, online.Remark, online.strIP, online.bytSub, online.bytDev, strDisplayInfo[0], "", "");
            }
            dgvBulkUpgrade.Rows.Clear();
            foreach (HotelSystem.RoomListWithNeedUpgradeDevicesList room in CsConst.myRoomListWithNeedUpgradeDevicesList)
            {
                // Rows from a room marked isError start unticked, so they are skipped unless
                // ticked by hand; a room with no devices adds no rows.
                foreach (DeviceBasic device in room.arayNeedUpgradeDevices)
                    dgvBulkUpgrade.Rows.Add(!room.isError, room.sRoomName, room.sIp, device.SubnetID, device.DeviceID, "", "", "", "");
            }
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                SetFirmwareFile(openFileDialog1.FileName);
        }

        /// <summary>
        /// 勾选的行都用这个固件文件升级
        /// </summary>
        public void SetFirmwareFile(string strFile)
        {
            // Only rows ticked at the moment of the call get the file; a row ticked later keeps an
            // empty column 7 and is skipped by UpgradeTickedRows.
            foreach (DataGridView dgv in new[] { dgvListA, dgvBulkUpgrade })
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv[0, i].Value))
                        dgv[7, i].Value = strFile;
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Refuses a second run while one is in progress.
            if (UpgradeBackground != null && UpgradeBackground.IsBusy)
                return;
            // The button comes back in RunWorkerCompleted whether the loop finished, returned
            // early or threw.
            btnStart.Enabled = false;
            UpgradeBackground = new BackgroundWorker();
            UpgradeBackground.WorkerSupportsCancellation = true;
            // DoWork never reads CancellationPending, so stopping depends only on the shared flag.
            UpgradeBackground.DoWork += (o, ea) => UpgradeTickedRows();
            UpgradeBackground.RunWorkerCompleted += (o, ea) => btnStart.Enabled = true;
            UpgradeBackground.RunWorkerAsync();
        }

        /// <summary>
        /// 逐行升级勾选且选了固件文件的设备
        /// </summary>
        public void UpgradeTickedRows()
        {
            for (int i = 0; i < dgvListA.Rows.Count; i++)
            {
                // Convert.ToString(null) returns an empty string, so a file cell that was never
                // set counts as empty and the row is skipped.
                if (!Convert.ToBoolean(dgvListA[0, i].Value) || Convert.ToString(dgvListA[7, i].Value) == "")
                    continue;
                UpgradeDeviceInList(i);
                SendFirmware(dgvListA, i);
                // The flag is checked only after a row's send has returned, so closing the form
                // mid-transfer still lets the current row finish; an early return leaves both
                // finish flags unset.
                if (CsConst.isStopDealUogradeBackground)
                    return;
            }
            for (int i = 0; i < dgvBulkUpgrade.Rows.Count; i++)
            {
                if (!Convert.ToBoolean(dgvBulkUpgrade[0, i].Value) || Convert.ToString(dgvBulkUpgrade[7, i].Value) == "")
                    continue;
                // If this check writes non-percent text into column 6, for example an error, the
                // row is not sent and keeps that text.
                UpgradeDeviceInListBulkUpgrade(i);
                // 只有核对都通过的行状态列才是进度("0%")
                if (Convert.ToString(dgvBulkUpgrade[6, i].Value).EndsWith("%"))
                    SendFirmware(dgvBulkUpgrade, i);
                if (CsConst.isStopDealUogradeBackground)
                    return;
            }
            // Reached only when neither loop returned early.
            CsConst.MyUpgradeBlnFinish = true;
            CsConst.MyQCUpgradeBlnFinish = true;
        }

        /// <summary>
        /// 把 MystrPath 分包发给该行的设备，状态列显示进度，结束时 100% 或设备无应答的提示
        /// </summary>
        private void SendFirmware(DataGridView dgv, int intRowIndex)
        {
            // A fresh panel is built for every row, addressed from that row's subnet, device and
            // IP cells.
            EnviroPanel device = new EnviroPanel();
            device.SubnetID = Convert.ToByte(dgv[3, intRowIndex].Value.ToString());
            device.DeviceID = Convert.ToByte(dgv[4, intRowIndex].Value.ToString());
            device.OldSubnetID = device.SubnetID;
            device.OldDeviceID = device.DeviceID;
            device.DeviceIP = dgv[2, intRowIndex].Value.ToString().Trim();
            // The handler captures this row's index, so a reported 42 becomes "42%" in column 6 of
            // the same row.
            device.ProcessChanged += (sender, process) => dgv[6, intRowIndex].Value = process.ToString() + "%";
            // On success the last progress value is overwritten with 100%; on failure the status
            // shows the text read from the INI under public/99928.
            if (device.UpgradeUIFirmwareFunction(MystrPath))
                dgv[6, intRowIndex].Value = "100%";
            else
                dgv[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("public", "99928", "");
        }

        private void frmQCUpgrade_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set before CancelAsync, because CancelAsync only sets
            // CancellationPending, which this worker never reads.
            CsConst.isStopDealUogradeBackground = true;
            if (UpgradeBackground != null && UpgradeBackground.IsBusy)
                UpgradeBackground.CancelAsync();
        }
    }
}
