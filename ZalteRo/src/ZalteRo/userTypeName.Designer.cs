using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class userTypeName
    {
        public Panel P1;
        public Label lbName;
        public Label lbCount;

        private void InitializeComponent()
        {
            this.P1 = new Panel();
            this.lbName = new Label();
            this.lbCount = new Label();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Dock = DockStyle.Left;
            this.P1.Name = "P1";
            this.P1.Size = new Size(30, 35);
            // 
            // lbName
            // 
            this.lbName.Dock = DockStyle.Fill;
            this.lbName.Name = "lbName";
            this.lbName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbName.Click += new System.EventHandler(this.Item_Click);
            this.lbName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Item_MouseMove);
            this.lbName.MouseLeave += new System.EventHandler(this.Item_MouseLeave);
            // 
            // lbCount
            // 
            this.lbCount.Dock = DockStyle.Right;
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new Size(40, 35);
            this.lbCount.TextAlign = ContentAlignment.MiddleRight;
            this.lbCount.Click += new System.EventHandler(this.Item_Click);
            // 
            // userTypeName
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.P1);
            this.Name = "userTypeName";
            this.Size = new Size(195, 35);
            this.Click += new System.EventHandler(this.Item_Click);
            this.ResumeLayout(false);
        }
    }
}
