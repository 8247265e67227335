using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 加载中窗口：后台任务运行时显示，任务结束后由调用者关闭
    /// </summary>
    public class FrmLoading : Form
    {
        private ProgressBar pbLoading;
        private Label lbLoading;

        public FrmLoading()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbLoading = new Label();
            this.pbLoading = new ProgressBar();
            this.SuspendLayout();
            // 
            // lbLoading
            // 
            this.lbLoading.Dock = DockStyle.Top;
            this.lbLoading.Height = 30;
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Text = "Loading...";
            this.lbLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbLoading
            // 
            this.pbLoading.Location = new Point(20, 36);
            this.pbLoading.MarqueeAnimationSpeed = 30;
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new Size(200, 16);
            this.pbLoading.Style = ProgressBarStyle.Marquee;
            // 
            // FrmLoading
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(240, 70);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.lbLoading);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = Color.FromArgb(102, 102, 102);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmLoading";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmLoading_Load);
            this.ResumeLayout(false);
        }

        private void FrmLoading_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// 后台任务：在线程中依次执行订阅的任务事件，结束后触发 Finished
        /// </summary>
        public class LoadingTask : CustomTask
        {
            public event ControlCommonCscont.TaskDelegate TaskEventWithoutParam;
            public event ControlCommonCscont.TaskDelegateWithobject TaskEventWithObject;

            protected override void PerformTask(object param)
            {
                try
                {
                    if (TaskEventWithoutParam != null) TaskEventWithoutParam(this);
                    if (TaskEventWithObject != null) TaskEventWithObject(param, this);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
                OnFinished();
            }
        }
    }
}
