/*
 * Searches the bus for devices and fills the online list and grid. When the form is shown, it
 * marks the devices at the searched address offline, subscribes to the search reply queue and
 * starts a background worker. The worker broadcasts the remark-read command several times, waiting
 * after each one and reporting progress. Each reply raised by the queue goes through
 * AddFoundDevice, which, under lockFound, marks a known device online or appends a new one with
 * the next DIndex. The grid then gets a new row or an updated remark. When the broadcasts end, the
 * worker unsubscribes and closes the form on the form's thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 搜索总线上的设备：广播读备注(0x000E 到子网255、设备255)，每个回答(0x000F)的设备放进 CsConst.myOnlines 和在线表格。
    /// 经网关(strIP)搜索时发往该网关；搜索期间显示进度，搜完自己关闭。
    /// </summary>
    public partial class FrmProcess : Form
    {
        /// <summary>
        /// 广播的次数和每次等待回答的时间(毫秒)
        /// </summary>
        public static int SearchTimes = 3;
        /// <summary>
        /// Both values are static, so changing them affects every later search; with the defaults a
        /// search lasts about three seconds.
        /// </summary>
        public static int SearchWaitMilliseconds = 1000;

        private DataGridView dgvOnline;
        private string strIP;
        private string strMAC;
        private byte bytSubnetID;
        private byte bytDeviceID;
        private bool isShowProgressBar;

        private ProgressBar pbProcess;
        private BackgroundWorker worker;
        /// <summary>
        /// The highest DIndex handed out so far; AddFoundDevice raises it by one under lockFound
        /// for each new device.
        /// </summary>
        private int intDIndex;
        /// <summary>
        /// Guards FoundList and intDIndex, which are touched both by reply handling and by the
        /// worker's network-info read.
        /// </summary>
        private readonly object lockFound = new object();

        public FrmProcess(DataGridView dgv, string strIP, string strMAC, byte bytSubnetID, byte bytDeviceID, bool isShowProgressBar)
        {
            this.dgvOnline = dgv;
            this.strIP = strIP ?? "";
            this.strMAC = strMAC ?? "";
            this.bytSubnetID = bytSubnetID;
            this.bytDeviceID = bytDeviceID;
            this.isShowProgressBar = isShowProgressBar;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pbProcess = new ProgressBar();
            this.worker = new BackgroundWorker();
            this.SuspendLayout();
            this.pbProcess.Location = new Point(12, 12);
            this.pbProcess.Size = new Size(360, 22);
            this.pbProcess.Maximum = 100;
            this.pbProcess.Name = "pbProcess";
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            this.ClientSize = new Size(384, 46);
            this.Controls.Add(this.pbProcess);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmProcess";
            this.Shown += new EventHandler(FrmProcess_Shown);
            this.ResumeLayout(false);
        }

        private void FrmProcess_Shown(object sender, EventArgs e)
        {
            pbProcess.Visible = isShowProgressBar;
            // New devices get numbers after the highest existing one: with a maximum of 7, the
            // first new device gets 8.
            intDIndex = FoundList.Count > 0 ? FoundList.Max(p => p.intDIndex) : 0;
            // 所搜地址(strIP，空为全部)上的设备先标为离线，回答了的再标为在线
            FoundList.Where(p => strIP == "" || p.strIP == strIP).ToList().ForEach(p => p.isOnline = false);
            // Removing the handler before adding it means it is never attached twice.
            UDPReceive.SearchQueue.QueueChanged -= SearchQueue_QueueChanged;
            UDPReceive.SearchQueue.QueueChanged += SearchQueue_QueueChanged;
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                for (int i = 0; i < SearchTimes; i++)
                {
                    // Subnet and device 0xFF address every device; the request goes to the given
                    // gateway, or to CsConst.myDestIP when none was given.
                    HDLUDP.AddBufToSndList(null, 0x000E, 0xFF, 0xFF, false, strIP == "" ? CsConst.myDestIP : strIP);
                    Thread.Sleep(SearchWaitMilliseconds);
                    // Integer division: with 3 rounds the progress values are 33, 66 and 100.
                    worker.ReportProgress((i + 1) * 100 / SearchTimes);
                }
                if (isSearchRJ45) ReadNetworkInfoOfFoundModules();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            finally
            {
                // 搜完就回到窗体的线程关闭(不靠完成通知：它回到哪个线程要看当时的同步上下文)
                UDPReceive.SearchQueue.QueueChanged -= SearchQueue_QueueChanged;
                // BeginInvoke queues the close on the form's thread without the worker waiting for
                // it.
                BeginInvoke(new Action(Close));
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (InvokeRequired) { BeginInvoke(new Action(() => worker_ProgressChanged(sender, e))); return; }
            pbProcess.Value = Math.Min(pbProcess.Maximum, e.ProgressPercentage);
        }

        private void SearchQueue_QueueChanged(object sender, object T)
        {
            AppSession session = T as AppSession;
            if (session == null || session.BytesData == null) return;
            // A reply that carries no IP address is credited to the searched address.
            DevOnLine found = AddFoundDevice(session.BytesData, string.IsNullOrEmpty(session.IPAddress) ? strIP : session.IPAddress);
            if (found != null && !isSearchRJ45) AddRowToGrid(found);
        }

        /// <summary>
        /// 一个回答(整包：第17、18字节是子网ID、设备ID，19、20是类型，21、22是命令，第25字节起20字节备注)：
        /// 已经在列表里的设备(子网、设备、类型都一样)标为在线并更新备注(列表和表格)，返回 null；新设备加进列表(CsConst.myOnlines，搜网络模块时 CsConst.myOnlineRJ45)并返回
        /// </summary>
        public DevOnLine AddFoundDevice(byte[] BytesData, string strReplyIP)
        {
            // The remark runs from byte 25 to byte 44, so shorter packets, and any packet whose
            // command is not 0x000F, are ignored.
            if (BytesData.Length < 45 || BytesData[21] * 256 + BytesData[22] != 0x000F) return null;
            byte bytSub = BytesData[17];
            byte bytDev = BytesData[18];
            int intDeviceType = BytesData[19] * 256 + BytesData[20];
            byte[] arayRemark = new byte[20];
            Array.Copy(BytesData, 25, arayRemark, 0, 20);
            // In a network-module search, device types outside the IP-module list are dropped.
            if (isSearchRJ45 && !GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists.Contains(intDeviceType)) return null;
            string strDevName = bytSub.ToString() + "-" + bytDev.ToString() + "\\" + CommonFunction.Byte2String(arayRemark);
            lock (lockFound)
            {
                // A device counts as the same only if subnet, device and type all match; "1-25"
                // with a different type is added as a new entry.
                DevOnLine old = FoundList.FirstOrDefault(p => p.bytSub == bytSub && p.bytDev == bytDev && p.DeviceType == intDeviceType);
                if (old != null)
                {
                    old.isOnline = true;
                    old.DevName = strDevName;
                    if (!isSearchRJ45) ShowRemarkInGrid(old);
                    // Returning null stops the caller from adding a second grid row for a device
                    // that is already listed.
                    return null;
                }
                DevOnLine online = new DevOnLine();
                online.isOnline = true;
                online.bytSub = bytSub;
                online.bytDev = bytDev;
                online.DeviceType = intDeviceType;
                online.DevName = strDevName;
                online.strIP = strReplyIP;
                // Every device found in one search gets the MAC that was passed to this form.
                online.MAC = strMAC;
                intDIndex++;
                online.intDIndex = intDIndex;
                FoundList.Add(online);
                return online;
            }
        }

        /// <summary>
        /// 已在表格里的设备(第9列是 DIndex)：备注(第6列)换成这次回答的
        /// </summary>
        private void ShowRemarkInGrid(DevOnLine online)
        {
            if (dgvOnline == null) return;
            try
            {
                if (dgvOnline.InvokeRequired) { dgvOnline.BeginInvoke(new Action(() => ShowRemarkInGrid(online))); return; }
                foreach (DataGridViewRow row in dgvOnline.Rows)
                    if (Convert.ToString(row.Cells[9].Value) == online.intDIndex.ToString()) row.Cells[6].Value = online.DevName.Split('\\')[1];
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private delegate void FlushClient(object[] tmp1);
        private void ThreadFunction(object[] obj)
        {
            dgvOnline.Rows.Add(obj);
        }

        /// <summary>
        /// 在线表格的一行：列的顺序是 选择、状态图、序号、子网ID、设备ID、型号、备注、描述、版本、DIndex、...、IP、硬件
        /// </summary>
        private void AddRowToGrid(DevOnLine online)
        {
            if (dgvOnline == null) return;
            try
            {
                string[] strDisplayInfo = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(online.DeviceType);
                // The row number is the current row count plus one, so rows are numbered in the
                // order the replies arrive.
                object[] objTmp = new object[15] { false, ZalteRo.Properties.Resources.OK, dgvOnline.RowCount + 1,
                    online.bytSub.ToString(), online.bytDev.ToString(), strDisplayInfo[0],
                    online.DevName.Split('\\')[1].ToString(), strDisplayInfo[1], online.strVersion, online.intDIndex.ToString(), "", "",
                    false, online.strIP, online.strHardware};
                // Invoke waits until the UI thread has added the row.
                if (dgvOnline.InvokeRequired)
                    dgvOnline.Invoke(new FlushClient(ThreadFunction), new object[] { objTmp });
                else
                    ThreadFunction(objTmp);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
