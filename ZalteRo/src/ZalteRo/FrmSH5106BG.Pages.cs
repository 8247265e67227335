/*
 * Lets the user view and edit one SH5106BG converter, one tab page per settings page of the
 * device. The constructor takes the subnet and device ID from the device name, Load removes the
 * tabs this device type lacks, and Shown or any later tab change maps the selected tab to a page
 * number and reads that page. tsbDown_Click puts a single task into the static CsConst lists and
 * opens FrmDownloadShow as a modal dialog. On a read, the dialog's FormClosing refills the grids
 * from the shared oSH5106BG model. isRead stays raised for the whole time a refill runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 串口转换器(SH5106BG 系列)窗体：构造、各页的读写和显示(处理函数在 FrmSH5106BG.cs)。
    /// 页号同旧的读写页：11 RS232 转总线命令表(命令号 txt232ToBusFrm 到 txt232ToBusTo)，12、13、14 RS485 口 7、8、9，16 新风(口 11)；
    /// 读写经 FrmDownloadShow(FrmDownloadShow.RS232.cs)用 DeviceCommon SH5106BG 自己的读写
    /// </summary>
    public partial class FrmSH5106BG : Form
    {
        /// <summary>
        /// Device model that is shared with the transfer dialog; the grids are filled from the
        /// lists it holds.
        /// </summary>
        private SH5106BG oSH5106BG = null;
        /// <summary>
        /// Parsed from the device name in the constructor; sent as the first byte of every transfer
        /// task.
        /// </summary>
        private byte SubNetID = 0;
        private byte DeviceID = 0;
        private int mintDeviceType = 0;
        private string myDevName = null;
        /// <summary>
        /// Sent in the task as a high byte and a low byte.
        /// </summary>
        private int mintIDIndex = -1;
        private bool isRead = false;
        /// <summary>
        /// Gates SelectedIndexChanged, so the tab removals during Load, which can move the
        /// selection, do not start a read before the form is visible.
        /// </summary>
        private bool isShown = false;
        /// <summary>
        /// Starts on 11, the RS232 page; setPage leaves the previous number in place when no known
        /// tab is selected.
        /// </summary>
        private int MyActivePage = 11;

        public FrmSH5106BG(SH5106BG temp, string strName, int intDeviceType, int intDIndex)
        {
            oSH5106BG = temp;
            myDevName = strName;
            mintDeviceType = intDeviceType;
            mintIDIndex = intDIndex;
            // The name has the form "subnet-device\rest", e.g. "1-20\Name" gives SubNetID 1 and
            // DeviceID 20; text that is not numeric or is above 255 makes Convert.ToByte throw
            // before the controls exist.
            string strSubNetDevID = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(strSubNetDevID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSubNetDevID.Split('-')[1]);
            InitializeComponent();
        }

        /// <summary>
        /// 只留这个类型有的页：RS232 转总线和口 7 是 SH5106BGDeviceType4534 的，口 8、9 除去 SH5106BGDeviceType4539，新风是 SH5106BGDeviceType4537 除去 SH5106BGDeviceType4539 的
        /// </summary>
        private void FrmSH5106BG_Load(object sender, EventArgs e)
        {
            this.Text = myDevName;
            if (!SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(mintDeviceType))
            {
                tabControl1.TabPages.Remove(tab232ToBus);
                tabControl1.TabPages.Remove(tabPort7);
            }
            // A type listed in both SH5106BGDeviceType4534 and SH5106BGDeviceType4539 keeps the
            // RS232 and port 7 tabs but loses ports 8 and 9.
            if (!SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(mintDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(mintDeviceType))
            {
                tabControl1.TabPages.Remove(tabPort8);
                tabControl1.TabPages.Remove(tabPort9);
            }
            if (!SH5106BGDeviceType.SH5106BGDeviceType4537.Contains(mintDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(mintDeviceType))
                tabControl1.TabPages.Remove(tabDakinFreshAir);
        }

        private void FrmSH5106BG_Shown(object sender, EventArgs e)
        {
            // Set before the first read, so tab changes from now on also trigger reads.
            isShown = true;
            setPage();
            tsbDown_Click(0);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isShown) return;
            setPage();
            tsbDown_Click(0);
        }

        /// <summary>
        /// 当前页号取自选中的页
        /// </summary>
        private void setPage()
        {
            // If every tab has been removed, SelectedTab is null and MyActivePage keeps its old
            // value.
            if (tabControl1.SelectedTab == tab232ToBus) MyActivePage = 11;
            else if (tabControl1.SelectedTab == tabPort7) MyActivePage = 12;
            else if (tabControl1.SelectedTab == tabPort8) MyActivePage = 13;
            else if (tabControl1.SelectedTab == tabPort9) MyActivePage = 14;
            else if (tabControl1.SelectedTab == tabDakinFreshAir) MyActivePage = 16;
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }

        /// <summary>
        /// 0 读当前页，1 写当前页(只写改过的)：任务是 子网、设备、类型高低位、页、DIndex 高低位、命令号起止(RS232 转总线页)
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                // Only when MyEditMode is 1 does the request go through FrmDownloadShow; in any
                // other mode a read just redisplays the model and a save does nothing.
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Pages other than 11 send a range of 1 to 1.
                    byte num1 = 1;
                    byte num2 = 1;
                    if (MyActivePage == 11)
                    {
                        // Text that does not convert to a byte throws into the catch below, so no
                        // transfer dialog opens.
                        num1 = Convert.ToByte(txt232ToBusFrm.Text);
                        num2 = Convert.ToByte(txt232ToBusTo.Text);
                    }
                    // A new list replaces the tasks left from any earlier transfer.
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    // The task bytes are subnet, device, type high, type low, page, index high,
                    // index low, first command, last command; type 4534 splits into 17 and 182,
                    // and the default index -1 gives 0 and 255.
                    byte[] oByte = { SubNetID, DeviceID, (byte)(mintDeviceType / 256), (byte)(mintDeviceType % 256), (byte)MyActivePage,
                                     (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), num1, num2 };
                    CsConst.MyUPload2DownLists.Add(oByte);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow oFrmDownloadShow = new FrmDownloadShow();
                    // Only reads hook FormClosing, so the grids are refilled once the dialog
                    // closes; a save leaves the display as it was.
                    if (bytTag == 0) oFrmDownloadShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    oFrmDownloadShow.ShowDialog();
                }
                else if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
            }
            catch
            {
            }
            // Runs after the catch as well, so the wait cursor is always cleared.
            Cursor.Current = Cursors.Default;
        }

        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            isRead = true;
            try
            {
                if (MyActivePage == 11)
                {
                    showRs232ToBus();
                    // Cleared because the reloaded command list may no longer hold the command
                    // whose targets were shown.
                    dgv232ToBusTarget.Rows.Clear();
                }
                else if (MyActivePage == 12) ShowPortList(dgv7, oSH5106BG.GetPortList(7));
                else if (MyActivePage == 13) ShowPortList(dgv8, oSH5106BG.GetPortList(8));
                else if (MyActivePage == 14) ShowPortList(dgv9, oSH5106BG.GetPortList(9));
                else if (MyActivePage == 16)
                {
                    // Port 11 is the fresh-air port; each list item must be a FunctionBasic or the
                    // cast throws during enumeration.
                    ShowPortList(dgvDakinFreshAir, oSH5106BG.myFreshAirList.Cast<FunctionBasic>());
                    numTableDakinFreshAir.Value = oSH5106BG.GetPortSetting(11).ThirdPardRefreshInterval;
                    txtCountDakinFreshAir.Text = oSH5106BG.GetPortSetting(11).ThirdPardConfigCount.ToString();
                }
            }
            catch
            {
            }
            isRead = false;
        }

        /// <summary>
        /// 每项一行：编号、名字、4 个设置字节(总线 ID、参数 1、参数 2、扩展)
        /// </summary>
        private void ShowPortList(DataGridView dgv, IEnumerable<FunctionBasic> list)
        {
            dgv.Rows.Clear();
            foreach (FunctionBasic item in list)
            {
                // ElementAtOrDefault fills the default value into a column when the config holds
                // fewer than four entries.
                dgv.Rows.Add(item.LoopID.ToString(), item.Name,
                    item.ThirdPartConfig.ElementAtOrDefault(0).ToString(), item.ThirdPartConfig.ElementAtOrDefault(1).ToString(),
                    item.ThirdPartConfig.ElementAtOrDefault(2).ToString(), item.ThirdPartConfig.ElementAtOrDefault(3).ToString());
            }
        }

        /// <summary>
        /// 命令表：txt232ToBusFrm 到 txt232ToBusTo 的命令，编号和备注
        /// </summary>
        private void showRs232ToBus()
        {
            isRead = true;
            try
            {
                // Both bounds are parsed before the grid is cleared, so text that does not parse
                // leaves the old rows in place.
                int from = Convert.ToInt32(txt232ToBusFrm.Text);
                int to = Convert.ToInt32(txt232ToBusTo.Text);
                dgv232ToBus.Rows.Clear();
                // The bounds are inclusive: 1 and 48 show commands 1 through 48 in LoopID order,
                // and a from above the to gives an empty grid.
                foreach (RS232ToBus tmp in oSH5106BG.myRS232ToBus.Where(p => p.LoopID >= from && p.LoopID <= to).OrderBy(p => p.LoopID))
                    dgv232ToBus.Rows.Add(tmp.LoopID.ToString(), tmp.Name);
            }
            catch
            {
            }
            isRead = false;
        }
    }
}
