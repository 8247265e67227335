/*
 * Shows a small progress dialog, runs one unit of work on a BackgroundWorker once the dialog is
 * visible, and then closes the dialog from the UI thread. The work is chosen in a fixed order. The
 * first attached task event runs with the fields stored by the matching constructor. Otherwise the
 * shared command list is drained, and each entry becomes a DeviceJob that is offered to the
 * per-device handlers until one claims it. While the work runs, the worker is published in
 * CsConst.calculationWorker so device classes can report progress, and it is withdrawn when the
 * work ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 读写设备的进度窗体：显示后在后台线程里做一件事，做完自己关闭。
    /// 挂了任务事件(TaskEvent、TaskEvent3、TaskEvent4、TaskEvent5)时执行调用者的任务(用构造时给的参数)；
    /// 没有挂任务时按 CsConst.MyUPload2DownLists 逐个读写设备：CsConst.MyUpload2Down 为 0 时从设备读取(下载)，为 1 时写入设备(上传)，其它值是别的做法(RunOtherMode)，
    /// 读写用设备类自己的下载/上传函数(每类设备一个文件，见 FrmDownloadShow.Devices.cs)。
    /// 后台线程放在 CsConst.calculationWorker，设备类用它报告进度。
    /// </summary>
    public partial class FrmDownloadShow : Form
    {
        /// <summary>
        /// Each delegate shape matches the fields one constructor stores, and worker_DoWork passes
        /// those fields to the event of the same shape.
        /// </summary>
        public delegate void BoolTaskDelegate();
        public delegate void ObjectTaskDelegate(object MyObj);
        public delegate void TaskDelegate4(byte SubnetID, byte DeviceID, byte PageID, int DeviceType);
        public delegate void TaskDelegate5(byte ZoneID, byte SceneID, Panel myPanel);

        /// <summary>
        /// Only one event runs per dialog: worker_DoWork tests them in declaration order and runs
        /// the first non-null one.
        /// </summary>
        public event BoolTaskDelegate TaskEvent;
        public event ObjectTaskDelegate TaskEvent3;
        public event TaskDelegate4 TaskEvent4;
        public event TaskDelegate5 TaskEvent5;

        private ProgressBar pbProcess;
        private Label lbTip;
        private BackgroundWorker worker;

        /// <summary>
        /// These are filled by the overloaded constructors. The byte fields are subnet, device and
        /// page in the four-argument form, and zone and scene in the panel form.
        /// </summary>
        private object MyObj;
        private byte bytParam1;
        private byte bytParam2;
        private byte bytParam3;
        private int intParam4;
        private Panel myPanel;

        /// <summary>
        /// 上一次读写成功的设备数和总数
        /// </summary>
        public int SucceededCount { get; private set; }
        /// <summary>
        /// TotalCount includes entries that are skipped for being null or shorter than seven bytes,
        /// so SucceededCount can fall short of it even when every handled job succeeds.
        /// </summary>
        public int TotalCount { get; private set; }

        public FrmDownloadShow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the controls before the argument is stored; the other
        /// overloads do the same.
        /// </summary>
        public FrmDownloadShow(object obj) : this()
        {
            MyObj = obj;
        }

        public FrmDownloadShow(byte SubnetID, byte DeviceID, byte PageID, int DeviceType) : this()
        {
            bytParam1 = SubnetID;
            bytParam2 = DeviceID;
            bytParam3 = PageID;
            intParam4 = DeviceType;
        }

        public FrmDownloadShow(byte ZoneID, byte SceneID, Panel panel) : this()
        {
            bytParam1 = ZoneID;
            bytParam2 = SceneID;
            myPanel = panel;
        }

        /// <summary>
        /// Builds the dialog in code. WorkerReportsProgress must stay true, or ReportProgress calls
        /// made through CsConst.calculationWorker throw. With ControlBox off, the user cannot close
        /// the dialog while work runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbProcess = new ProgressBar();
            this.lbTip = new Label();
            this.worker = new BackgroundWorker();
            this.SuspendLayout();
            this.lbTip.Location = new Point(12, 10);
            this.lbTip.Size = new Size(360, 20);
            this.lbTip.Name = "lbTip";
            this.pbProcess.Location = new Point(12, 36);
            this.pbProcess.Size = new Size(360, 22);
            this.pbProcess.Minimum = 0;
            this.pbProcess.Maximum = 100;
            this.pbProcess.Name = "pbProcess";
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            this.ClientSize = new Size(384, 70);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.pbProcess);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmDownloadShow";
            this.Shown += new EventHandler(FrmDownloadShow_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Starting from Shown means the window handle exists before work begins, which ShowTip and
        /// the closing BeginInvoke depend on.
        /// </summary>
        private void FrmDownloadShow_Shown(object sender, EventArgs e)
        {
            CsConst.calculationWorker = worker;
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // CsConst.MyUpload2Down is consulted only when no task event is attached.
                if (TaskEvent != null) TaskEvent();
                else if (TaskEvent3 != null) TaskEvent3(MyObj);
                else if (TaskEvent4 != null) TaskEvent4(bytParam1, bytParam2, bytParam3, intParam4);
                else if (TaskEvent5 != null) TaskEvent5(bytParam1, bytParam2, myPanel);
                else if (CsConst.MyUpload2Down == 0 || CsConst.MyUpload2Down == 1) RunUpload2DownLists();
                else
                {
                    bool isKnown = false;
                    RunOtherMode(CsConst.MyUpload2Down, ref isKnown);
                    // The list is cleared after any other mode, recognized or not, so its entries
                    // are not left for the next run.
                    CsConst.MyUPload2DownLists.Clear();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to debug output; the finally block still closes the
                // dialog.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            finally
            {
                // 做完就回到窗体的线程关闭(不靠完成通知：它回到哪个线程要看当时的同步上下文)
                if (CsConst.calculationWorker == worker) CsConst.calculationWorker = null;
                // The check above leaves CsConst.calculationWorker alone if another dialog's
                // worker has replaced it. BeginInvoke queues Close on the form's thread because
                // this code runs on the worker thread.
                BeginInvoke(new Action(Close));
            }
        }

        /// <summary>
        /// 读写列表里的一项：cmd 是 子网ID、设备ID、类型高位、类型低位、页、DIndex高位、DIndex低位，之后是 num1、num2、num3(可以没有)；
        /// 设备名取在线列表里同一 DIndex 的(没有时为 "子网-设备\")，设备对象取打开过的(RENVETOSysPF.GetPublicDevice)
        /// </summary>
        public class DeviceJob
        {
            public byte SubnetID;
            public byte DeviceID;
            public int DeviceType;
            public int ActivePage;
            public int DIndex;
            public byte num1;
            public byte num2;
            public byte num3;
            public string DevName;
            public object Device;
            public bool isDownload;

            public DeviceJob(byte[] cmd, bool isDownload)
            {
                SubnetID = cmd[0];
                DeviceID = cmd[1];
                // Two-byte fields are high byte first, so cmd[2] = 0x01 and cmd[3] = 0x2C give
                // DeviceType 1 * 256 + 44 = 300. DIndex is built the same way from cmd[5] and
                // cmd[6].
                DeviceType = cmd[2] * 256 + cmd[3];
                ActivePage = cmd[4];
                DIndex = cmd[5] * 256 + cmd[6];
                // num1 to num3 stay 0 when the command is shorter. The indexes above need at least
                // seven bytes, which RunUpload2DownLists checks before it builds a job.
                if (cmd.Length > 7) num1 = cmd[7];
                if (cmd.Length > 8) num2 = cmd[8];
                if (cmd.Length > 9) num3 = cmd[9];
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
                DevName = online != null && !string.IsNullOrEmpty(online.DevName) ? online.DevName : SubnetID.ToString() + "-" + DeviceID.ToString() + "\\";
                // Each handler type-tests this object, so a null or unexpected object leaves the
                // job unclaimed.
                Device = RENVETOSysPF.GetPublicDevice(DIndex);
                this.isDownload = isDownload;
            }
        }

        /// <summary>
        /// 逐个读写 CsConst.MyUPload2DownLists 里的设备，做完清空列表
        /// </summary>
        public void RunUpload2DownLists()
        {
            // Snapshotting to an array and clearing before the loop means entries added during
            // this run are kept for a later run instead of being processed now.
            byte[][] jobs = CsConst.MyUPload2DownLists.ToArray();
            CsConst.MyUPload2DownLists.Clear();
            TotalCount = jobs.Length;
            SucceededCount = 0;
            foreach (byte[] cmd in jobs)
            {
                if (cmd == null || cmd.Length < 7) continue;
                DeviceJob job = new DeviceJob(cmd, CsConst.MyUpload2Down == 0);
                // The tip is the device name: the online name, or "subnet-device\" when none is
                // found.
                ShowTip(job.DevName);
                bool isKnown = false;
                bool isDone = false;
                // Handlers are tried in this fixed order, and the first one that sets isKnown ends
                // the chain. A partial method with no implementing declaration does nothing and
                // leaves isKnown false. An unclaimed job keeps isDone false.
                DownloadOrUploadLightingAndSensorDevice(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadHotelDevice(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadMHRCU(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadVingcard(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadGatewayDevice(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadMotionSensorAndDmx(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadSecurityAndWireless(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadDLPPanel(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadZigbeeConverter(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadRS232Converter(job, ref isKnown, ref isDone);
                if (!isKnown) DownloadOrUploadSensor12In1(job, ref isKnown, ref isDone);
                if (isDone) SucceededCount++;
            }
        }

        /// <summary>
        /// CsConst.MyUpload2Down 不是 0(读)、1(写) 时的其它做法，各自的文件里实现(认得 bytMode 时 isKnown)：
        /// 4/5 读/写按键的目标(列表项是各窗体自己的格式，读到的目标放进 CsConst.TargetsBuf)，3 面板图片，12 网关文件，
        /// 0x11 酒店主机的网络设置，18、19 等；没有实现的做法什么也不做，列表清空
        /// </summary>
        partial void RunOtherMode(byte bytMode, ref bool isKnown);

        /// <summary>
        /// 每一类设备在自己的文件里实现：认得 job.Device 时(isKnown)用设备类自己的下载(读)或上传(写)函数，成功时 isDone
        /// </summary>
        partial void DownloadOrUploadLightingAndSensorDevice(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadHotelDevice(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadMHRCU(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadVingcard(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadGatewayDevice(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadMotionSensorAndDmx(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadSecurityAndWireless(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadDLPPanel(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadZigbeeConverter(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadRS232Converter(DeviceJob job, ref bool isKnown, ref bool isDone);
        partial void DownloadOrUploadSensor12In1(DeviceJob job, ref bool isKnown, ref bool isDone);

        private void ShowTip(string strTip)
        {
            // Before the handle exists, the tip is dropped. From the worker thread, the label is
            // set asynchronously through BeginInvoke.
            if (!IsHandleCreated) return;
            if (lbTip.InvokeRequired) lbTip.BeginInvoke(new Action(() => lbTip.Text = strTip));
            else lbTip.Text = strTip;
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The handler re-posts itself when it is called off the UI thread. The value is
            // clamped because ProgressBar.Value throws outside Minimum..Maximum, so 130 becomes
            // 100 and -5 becomes 0.
            if (InvokeRequired) { BeginInvoke(new Action(() => worker_ProgressChanged(sender, e))); return; }
            pbProcess.Value = Math.Max(pbProcess.Minimum, Math.Min(pbProcess.Maximum, e.ProgressPercentage));
        }
    }
}
