/*
 * Shows a DLP panel's keys in a grid, one page at a time, and starts reading or saving them. The
 * constructor takes the subnet and device bytes from the title string and embeds a TargetsView,
 * whose grid becomes dgvTarget. Shown and the Read button call tslRead_Click with 0, and Save
 * calls it with 1. In communication mode that queues one seven-byte request in
 * CsConst.MyUPload2DownLists and opens FrmDownloadShow as a modal dialog; after a read, the grid
 * is refilled when that dialog closes. isRead stays raised while the grids are refilled, so
 * dgvKey_CellValueChanged ignores rows being added and records only user edits to a key's remark.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// DLP 面板窗体：构造(同别的设备窗体，由 RENVETOSysPF 的类型打开函数调用)、读取/保存按键(FrmDownloadShow 用 DLP 的下载/上传)、按键表格的显示
    /// </summary>
    public partial class frmDLP : Form
    {
        private delegate void FlushClient(object[] tmp1);

        /// <summary>
        /// Panel data whose PanelKey list feeds the key grid; when it or PanelKey is null, the grid
        /// is simply left empty.
        /// </summary>
        private DLP oPanel = null;
        private string MyDevName = null;
        private int mywdDevicerType = 0;
        /// <summary>
        /// Device index given to the form, packed high byte then low byte into the last two bytes
        /// of the request.
        /// </summary>
        private int mintIDIndex = -1;
        /// <summary>
        /// Both bytes come from the part of strName before the backslash and open the request row.
        /// </summary>
        private byte SubNetID;
        private byte DeviceID;
        /// <summary>
        /// 显示的按键页(从 1 起)
        /// </summary>
        private int CurrentSelLightPage = 1;
        /// <summary>
        /// 选中按键的这一组选项能有的最多目标数
        /// </summary>
        private int maxcount = 1;
        private bool isRead = false;
        private BackgroundWorker TargetBackgroundworker;
        private TargetsView myTargetsView;
        private DataGridView dgvTarget;

        /// <summary>
        /// strName 为 "子网-设备\备注"，如 "1-12\Hall"
        /// </summary>
        public frmDLP(DLP oDLP, string strName, int intDIndex, int wdDeviceType)
        {
            InitializeComponent();
            oPanel = oDLP;
            MyDevName = strName;
            mintIDIndex = intDIndex;
            mywdDevicerType = wdDeviceType;
            // Example: "1-12\Hall" gives "1-12", so SubNetID is 1 and DeviceID is 12; a name
            // without '-' or with a number over 255 throws in the constructor.
            string strSubnetID = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(strSubnetID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSubnetID.Split('-')[1]);
            // The view is built for this device type and fills pnlTargets; dgvTarget points at its
            // grid so this form can clear it on every redraw.
            myTargetsView = new TargetsView(wdDeviceType);
            myTargetsView.Dock = DockStyle.Fill;
            pnlTargets.Controls.Add(myTargetsView);
            dgvTarget = myTargetsView.dgvTarget;
            this.Text = strName;
        }

        private void frmDLP_Shown(object sender, EventArgs e)
        {
            // Reads once on first show, so the key grid is filled without pressing Read.
            tslRead_Click(0);
        }

        private void tsbRead_Click(object sender, EventArgs e)
        {
            tslRead_Click(0);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            tslRead_Click(1);
        }

        /// <summary>
        /// 0 读取、1 保存按键(页 1)；连着设备编辑时经 FrmDownloadShow，读完后重新显示，否则只显示
        /// </summary>
        private void tslRead_Click(byte bytTag)
        {
            if (CsConst.MyEditMode == (int)MODE.MODE_COMM)
            {
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // Request row: subnet, device, device type high and low byte, a fixed 1, then
                // device index high and low byte. Example: type 291 gives 1 and 35, because
                // 291/256 = 1 and 291%256 = 35.
                byte[] cmd = new byte[] { SubNetID, DeviceID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256), 1, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256) };
                CsConst.MyUPload2DownLists.Add(cmd);
                // The request list and the direction are set before the dialog is created, since
                // they reach it only through these CsConst fields.
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow frm = new FrmDownloadShow();
                // Only a read hooks FormClosing to refresh the grid; after a save the grid is left
                // as it was.
                if (CsConst.MyUpload2Down == 0)
                    frm.FormClosing += UpdateDisplayInformationAccordingly;
                frm.ShowDialog();
            }
            else if (bytTag == 0)
                UpdateDisplayInformationAccordingly(null, null);
        }

        /// <summary>
        /// 按键表格：当前页的按键(按键号、备注、模式的文字)
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            isRead = true;
            dgvKey.Rows.Clear();
            dgvTarget.Rows.Clear();
            if (oPanel != null && oPanel.PanelKey != null)
            {
                // md is the number of keys per page. Example: with md 4 and page 2, i runs from 4
                // to 7 and these rows show as keys 1 to 4, stopping early if PanelKey is shorter.
                int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                for (int i = (CurrentSelLightPage - 1) * md; i < CurrentSelLightPage * md && i < oPanel.PanelKey.Count; i++)
                {
                    RENVETOButton oKey = oPanel.PanelKey[i];
                    // The mode text comes from the keyMode INI section under "000" plus the
                    // two-digit mode, so mode 5 looks up "00005"; a missing entry shows as empty
                    // text.
                    dgvKey.Rows.Add(i - (CurrentSelLightPage - 1) * md + 1, oKey.Remark, CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + oKey.Mode.ToString("D2"), ""));
                }
            }
            isRead = false;
        }

        /// <summary>
        /// 改了备注：记到按键上，保存时写入
        /// </summary>
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores events raised while the grid is refilled, the header row, and every column
            // except remark column 1.
            if (isRead || e.RowIndex < 0 || e.ColumnIndex != 1) return;
            int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
            // Maps the row back to PanelKey with the same page offset that was used to fill the
            // grid.
            RENVETOButton oKey = oPanel.PanelKey[((CurrentSelLightPage - 1) * md) + e.RowIndex];
            // An empty cell whose value is null is stored as an empty remark.
            oKey.Remark = dgvKey[1, e.RowIndex].Value == null ? "" : dgvKey[1, e.RowIndex].Value.ToString();
            oKey.isSaveRemark = true;
        }

        /// <summary>
        /// 目标表格上的编辑控件(读目标时先藏起来)
        /// </summary>
        private void setAllVisible(bool TF)
        {
            myTargetsView.setAllControlVisible(TF);
        }
    }
}
