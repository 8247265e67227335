using System.Windows.Forms;

namespace ZalteRo
{
    partial class ucSelectImage
    {
        private FlowLayoutPanel flpImages;
        private Panel pnlBottom;
        public Button btnSure;

        private void InitializeComponent()
        {
            this.flpImages = new FlowLayoutPanel();
            this.pnlBottom = new Panel();
            this.btnSure = new Button();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpImages
            // 
            this.flpImages.Dock = DockStyle.Fill;
            this.flpImages.Name = "flpImages";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSure);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 40;
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(250, 8);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(90, 26);
            this.btnSure.Text = "OK";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // ucSelectImage
            // 
            this.Controls.Add(this.flpImages);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ucSelectImage";
            this.Size = new System.Drawing.Size(350, 220);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
