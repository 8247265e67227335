/*
 * Lets the user edit the remarks of a device's numbered commands in a grid, then read them from or
 * write them to the device through a download dialog. The grid shows commands 1 to MaxCount from
 * the device object's myRS232ToBus list. Editing a remark finds the entry with that number, or
 * creates it, and marks its name for saving. Read and Save each put one request into the shared
 * CsConst lists and open FrmDownloadShow modally. After a read, the grid is refilled when that
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// RS232 转总线命令表的编辑(FrmSH5106BG 双击命令表打开，defined nowhere，按调用写)：
    /// 设备的 1 到 maxcount 号命令，编号和备注；改过的备注由保存写入设备，读取重读这些命令(都经 FrmDownloadShow，页 11 同 FrmSH5106BG)
    /// </summary>
    public partial class FrmRS232BUS : Form
    {
        private SH5106BG oSH5106BG = null;
        private string strName = "";
        private int MyintDeviceType = 0;
        private int MaxCount = 0;
        /// <summary>
        /// 1:RS232--BUS
        /// </summary>
        public int Type = 0;
        private bool isRead = false;

        public FrmRS232BUS(string strname, object obj, int devicetype, int maxcount, int type)
        {
            oSH5106BG = obj as SH5106BG;
            strName = strname;
            MyintDeviceType = devicetype;
            MaxCount = maxcount;
            Type = type;
            InitializeComponent();
        }

        private void FrmRS232BUS_Load(object sender, EventArgs e)
        {
            this.Text = strName;
            ShowCommands();
        }

        /// <summary>
        /// 每号命令一行：编号、备注(没读过的备注为空)
        /// </summary>
        private void ShowCommands()
        {
            // While the grid is being filled, isRead makes CellValueChanged ignore the rows added
            // here.
            isRead = true;
            dgvCommand.Rows.Clear();
            for (int i = 1; i <= MaxCount; i++)
            {
                RS232ToBus tmp = oSH5106BG.myRS232ToBus.FirstOrDefault(p => p.LoopID == i);
                dgvCommand.Rows.Add(i.ToString(), tmp == null ? "" : tmp.Name);
            }
            isRead = false;
        }

        private void dgvCommand_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead || e.RowIndex < 0 || e.ColumnIndex != 1) return;
            // Row index maps to command number, so row 0 is command 1 and row 4 is command 5.
            int intID = e.RowIndex + 1;
            RS232ToBus tmp = oSH5106BG.myRS232ToBus.FirstOrDefault(p => p.LoopID == intID);
            if (tmp == null)
            {
                tmp = new RS232ToBus(oSH5106BG.DeviceGuid, oSH5106BG.ProjectGuid);
                tmp.LoopID = intID;
                oSH5106BG.myRS232ToBus.Add(tmp);
            }
            tmp.Name = Convert.ToString(dgvCommand[e.ColumnIndex, e.RowIndex].Value);
            // The isSaveName flag marks this entry's remark to be written by the next save.
            tmp.isSaveName = true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            RunDownloadShow(0);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so CellValueChanged records it before the
            // request is sent.
            dgvCommand.EndEdit();
            RunDownloadShow(1);
        }

        /// <summary>
        /// 0 读 1 到 MaxCount 号命令，1 写改过的备注
        /// </summary>
        private void RunDownloadShow(byte bytTag)
        {
            // Nothing is sent unless CsConst.MyEditMode is 1.
            if (CsConst.MyEditMode != 1) return;
            Cursor.Current = Cursors.WaitCursor;
            CsConst.MyUPload2DownLists = new List<byte[]>();
            // Device type and DIndex are each split into a high byte and a low byte; for example,
            // type 300 gives 1 and 44. Convert.ToByte throws if MaxCount is above 255.
            byte[] oByte = { oSH5106BG.SubnetID, oSH5106BG.DeviceID, (byte)(MyintDeviceType / 256), (byte)(MyintDeviceType % 256), 11,
                             (byte)(oSH5106BG.DIndex / 256), (byte)(oSH5106BG.DIndex % 256), 1, Convert.ToByte(MaxCount) };
            CsConst.MyUPload2DownLists.Add(oByte);
            CsConst.MyUpload2Down = bytTag;
            FrmDownloadShow oFrmDownloadShow = new FrmDownloadShow();
            // Only a read refreshes the grid, when the dialog closes, so the names it loaded
            // appear.
            if (bytTag == 0) oFrmDownloadShow.FormClosing += (s, e) => ShowCommands();
            oFrmDownloadShow.ShowDialog();
            Cursor.Current = Cursors.Default;
        }
    }
}
