namespace ZalteRo
{
    partial class NewIRKeyID
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton tsbID;
        private System.Windows.Forms.ToolStripMenuItem tsm1;
        private System.Windows.Forms.ToolStripMenuItem tsm2;
        private System.Windows.Forms.ToolStripMenuItem tsm3;
        private System.Windows.Forms.ToolStripMenuItem tsm4;
        private System.Windows.Forms.ToolStripMenuItem tsm5;
        private System.Windows.Forms.ToolStripMenuItem tsm6;
        private System.Windows.Forms.ToolStripMenuItem tsm1K1;
        private System.Windows.Forms.ToolStripMenuItem tsm1K2;
        private System.Windows.Forms.ToolStripMenuItem tsm1K3;
        private System.Windows.Forms.ToolStripMenuItem tsm1K4;
        private System.Windows.Forms.ToolStripMenuItem tsm1K5;
        private System.Windows.Forms.ToolStripMenuItem tsm1K6;
        private System.Windows.Forms.ToolStripMenuItem tsm1K7;
        private System.Windows.Forms.ToolStripMenuItem tsm1K8;
        private System.Windows.Forms.ToolStripMenuItem tsm1K9;
        private System.Windows.Forms.ToolStripMenuItem tsm1K10;
        private System.Windows.Forms.ToolStripMenuItem tsm1K11;
        private System.Windows.Forms.ToolStripMenuItem tsm1K12;
        private System.Windows.Forms.ToolStripMenuItem tsm1K13;
        private System.Windows.Forms.ToolStripMenuItem tsm1K14;
        private System.Windows.Forms.ToolStripMenuItem tsm1K15;
        private System.Windows.Forms.ToolStripMenuItem tsm1K16;
        private System.Windows.Forms.ToolStripMenuItem tsm1K17;
        private System.Windows.Forms.ToolStripMenuItem tsm1K18;
        private System.Windows.Forms.ToolStripMenuItem tsm1K19;
        private System.Windows.Forms.ToolStripMenuItem tsm1K20;
        private System.Windows.Forms.ToolStripMenuItem tsm1K21;
        private System.Windows.Forms.ToolStripMenuItem tsm1K22;
        private System.Windows.Forms.ToolStripMenuItem tsm2K1;
        private System.Windows.Forms.ToolStripMenuItem tsm2K2;
        private System.Windows.Forms.ToolStripMenuItem tsm2K3;
        private System.Windows.Forms.ToolStripMenuItem tsm2K4;
        private System.Windows.Forms.ToolStripMenuItem tsm2K5;
        private System.Windows.Forms.ToolStripMenuItem tsm2K6;
        private System.Windows.Forms.ToolStripMenuItem tsm2K7;
        private System.Windows.Forms.ToolStripMenuItem tsm2K9;
        private System.Windows.Forms.ToolStripMenuItem tsm2K10;
        private System.Windows.Forms.ToolStripMenuItem tsm2K11;
        private System.Windows.Forms.ToolStripMenuItem tsm2K12;
        private System.Windows.Forms.ToolStripMenuItem tsm2K13;
        private System.Windows.Forms.ToolStripMenuItem tsm2K14;
        private System.Windows.Forms.ToolStripMenuItem tsm2K15;
        private System.Windows.Forms.ToolStripMenuItem tsm2K16;
        private System.Windows.Forms.ToolStripMenuItem tsm2K17;
        private System.Windows.Forms.ToolStripMenuItem tsm2K18;
        private System.Windows.Forms.ToolStripMenuItem tsm2K19;
        private System.Windows.Forms.ToolStripMenuItem tsm2K21;
        private System.Windows.Forms.ToolStripMenuItem tsm2K22;
        private System.Windows.Forms.ToolStripMenuItem tsm3K1;
        private System.Windows.Forms.ToolStripMenuItem tsm3K2;
        private System.Windows.Forms.ToolStripMenuItem tsm3K3;
        private System.Windows.Forms.ToolStripMenuItem tsm3K4;
        private System.Windows.Forms.ToolStripMenuItem tsm3K5;
        private System.Windows.Forms.ToolStripMenuItem tsm3K6;
        private System.Windows.Forms.ToolStripMenuItem tsm3K7;
        private System.Windows.Forms.ToolStripMenuItem tsm3K8;
        private System.Windows.Forms.ToolStripMenuItem tsm3K9;
        private System.Windows.Forms.ToolStripMenuItem tsm3K10;
        private System.Windows.Forms.ToolStripMenuItem tsm3K11;
        private System.Windows.Forms.ToolStripMenuItem tsm3K12;
        private System.Windows.Forms.ToolStripMenuItem tsm3K13;
        private System.Windows.Forms.ToolStripMenuItem tsm3K14;
        private System.Windows.Forms.ToolStripMenuItem tsm3K15;
        private System.Windows.Forms.ToolStripMenuItem tsm3K16;
        private System.Windows.Forms.ToolStripMenuItem tsm3K17;
        private System.Windows.Forms.ToolStripMenuItem tsm3K18;
        private System.Windows.Forms.ToolStripMenuItem tsm3K19;
        private System.Windows.Forms.ToolStripMenuItem tsm3K20;
        private System.Windows.Forms.ToolStripMenuItem tsm3K21;
        private System.Windows.Forms.ToolStripMenuItem tsm3K22;
        private System.Windows.Forms.ToolStripMenuItem tsm3K23;
        private System.Windows.Forms.ToolStripMenuItem tsm4K1;
        private System.Windows.Forms.ToolStripMenuItem tsm4K2;
        private System.Windows.Forms.ToolStripMenuItem tsm4K3;
        private System.Windows.Forms.ToolStripMenuItem tsm4K4;
        private System.Windows.Forms.ToolStripMenuItem tsm4K5;
        private System.Windows.Forms.ToolStripMenuItem tsm4K6;
        private System.Windows.Forms.ToolStripMenuItem tsm4K7;
        private System.Windows.Forms.ToolStripMenuItem tsm4K8;
        private System.Windows.Forms.ToolStripMenuItem tsm4K9;
        private System.Windows.Forms.ToolStripMenuItem tsm4K10;
        private System.Windows.Forms.ToolStripMenuItem tsm4K11;
        private System.Windows.Forms.ToolStripMenuItem tsm4K12;
        private System.Windows.Forms.ToolStripMenuItem tsm4K13;
        private System.Windows.Forms.ToolStripMenuItem tsm4K14;
        private System.Windows.Forms.ToolStripMenuItem tsm4K15;
        private System.Windows.Forms.ToolStripMenuItem tsm4K16;
        private System.Windows.Forms.ToolStripMenuItem tsm4K17;
        private System.Windows.Forms.ToolStripMenuItem tsm4K18;
        private System.Windows.Forms.ToolStripMenuItem tsm4K19;
        private System.Windows.Forms.ToolStripMenuItem tsm5K1;
        private System.Windows.Forms.ToolStripMenuItem tsm5K2;
        private System.Windows.Forms.ToolStripMenuItem tsm5K3;
        private System.Windows.Forms.ToolStripMenuItem tsm5K4;
        private System.Windows.Forms.ToolStripMenuItem tsm5K5;
        private System.Windows.Forms.ToolStripMenuItem tsm5K6;
        private System.Windows.Forms.ToolStripMenuItem tsm5K7;
        private System.Windows.Forms.ToolStripMenuItem tsm5K8;
        private System.Windows.Forms.ToolStripMenuItem tsm5K9;
        private System.Windows.Forms.ToolStripMenuItem tsm5K10;
        private System.Windows.Forms.ToolStripMenuItem tsm5K11;
        private System.Windows.Forms.ToolStripMenuItem tsm5K12;
        private System.Windows.Forms.ToolStripMenuItem tsm5K13;
        private System.Windows.Forms.ToolStripMenuItem tsm5K14;
        private System.Windows.Forms.ToolStripMenuItem tsm5K15;
        private System.Windows.Forms.ToolStripMenuItem tsm5K16;
        private System.Windows.Forms.ToolStripMenuItem tsm5K17;
        private System.Windows.Forms.ToolStripMenuItem tsm5K18;
        private System.Windows.Forms.ToolStripMenuItem tsm5K19;
        private System.Windows.Forms.ToolStripMenuItem tsm5K20;
        private System.Windows.Forms.ToolStripMenuItem tsm5K21;
        private System.Windows.Forms.ToolStripMenuItem tsm5K22;
        private System.Windows.Forms.ToolStripMenuItem tsm5K23;
        private System.Windows.Forms.ToolStripMenuItem tsm5K24;
        private System.Windows.Forms.ToolStripMenuItem tsm5K25;
        private System.Windows.Forms.ToolStripMenuItem tsm6K1;
        private System.Windows.Forms.ToolStripMenuItem tsm6K2;
        private System.Windows.Forms.ToolStripMenuItem tsm6K3;
        private System.Windows.Forms.ToolStripMenuItem tsm6K4;
        private System.Windows.Forms.ToolStripMenuItem tsm6K5;
        private System.Windows.Forms.ToolStripMenuItem tsm6K6;
        private System.Windows.Forms.ToolStripMenuItem tsm6K7;
        private System.Windows.Forms.ToolStripMenuItem tsm2K8;
        private System.Windows.Forms.ToolStripMenuItem tsm2K20;
        private System.Windows.Forms.ToolStripMenuItem tsm7;
        private System.Windows.Forms.ToolStripComboBox tscbLearner;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewIRKeyID));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbID = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsm1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K16 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K17 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K18 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K19 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K21 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm1K22 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K16 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K17 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K18 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K19 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K21 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2K22 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K16 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K17 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K18 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K19 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K21 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K22 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3K23 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K16 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K17 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K18 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm4K19 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K16 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K17 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K18 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K19 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K21 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K22 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K23 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K24 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm5K25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6K1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6K2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6K3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6K4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6K5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6K6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm6K7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbLearner = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbID});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(130, 18);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "0";
            // 
            // tsbID
            // 
            this.tsbID.AutoSize = false;
            this.tsbID.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbID.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm1,
            this.tsm2,
            this.tsm3,
            this.tsm4,
            this.tsm5,
            this.tsm6,
            this.tsm7});
            this.tsbID.Image = ((System.Drawing.Image)(resources.GetObject("tsbID.Image")));
            this.tsbID.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbID.Name = "tsbID";
            this.tsbID.Size = new System.Drawing.Size(100, 22);
            this.tsbID.Text = "0";
            // 
            // tsm1
            // 
            this.tsm1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm1K1,
            this.tsm1K2,
            this.tsm1K3,
            this.tsm1K4,
            this.tsm1K5,
            this.tsm1K6,
            this.tsm1K7,
            this.tsm1K8,
            this.tsm1K9,
            this.tsm1K10,
            this.tsm1K11,
            this.tsm1K12,
            this.tsm1K13,
            this.tsm1K14,
            this.tsm1K15,
            this.tsm1K16,
            this.tsm1K17,
            this.tsm1K18,
            this.tsm1K19,
            this.tsm1K20,
            this.tsm1K21,
            this.tsm1K22});
            this.tsm1.Name = "tsm1";
            this.tsm1.Size = new System.Drawing.Size(160, 22);
            this.tsm1.Text = "Projecter";
            // 
            // tsm1K1
            // 
            this.tsm1K1.Name = "tsm1K1";
            this.tsm1K1.Size = new System.Drawing.Size(150, 22);
            this.tsm1K1.Tag = "1";
            this.tsm1K1.Text = "Power ON";
            this.tsm1K1.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K2
            // 
            this.tsm1K2.Name = "tsm1K2";
            this.tsm1K2.Size = new System.Drawing.Size(150, 22);
            this.tsm1K2.Tag = "2";
            this.tsm1K2.Text = "Power OFF";
            this.tsm1K2.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K3
            // 
            this.tsm1K3.Name = "tsm1K3";
            this.tsm1K3.Size = new System.Drawing.Size(150, 22);
            this.tsm1K3.Tag = "3";
            this.tsm1K3.Text = "Computer";
            this.tsm1K3.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K4
            // 
            this.tsm1K4.Name = "tsm1K4";
            this.tsm1K4.Size = new System.Drawing.Size(150, 22);
            this.tsm1K4.Tag = "4";
            this.tsm1K4.Text = "Video";
            this.tsm1K4.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K5
            // 
            this.tsm1K5.Name = "tsm1K5";
            this.tsm1K5.Size = new System.Drawing.Size(150, 22);
            this.tsm1K5.Tag = "5";
            this.tsm1K5.Text = "Signal Source";
            this.tsm1K5.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K6
            // 
            this.tsm1K6.Name = "tsm1K6";
            this.tsm1K6.Size = new System.Drawing.Size(150, 22);
            this.tsm1K6.Tag = "6";
            this.tsm1K6.Text = "Zoom+";
            this.tsm1K6.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K7
            // 
            this.tsm1K7.Name = "tsm1K7";
            this.tsm1K7.Size = new System.Drawing.Size(150, 22);
            this.tsm1K7.Tag = "7";
            this.tsm1K7.Text = "Zoom-";
            this.tsm1K7.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K8
            // 
            this.tsm1K8.Name = "tsm1K8";
            this.tsm1K8.Size = new System.Drawing.Size(150, 22);
            this.tsm1K8.Tag = "8";
            this.tsm1K8.Text = "Screen+";
            this.tsm1K8.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K9
            // 
            this.tsm1K9.Name = "tsm1K9";
            this.tsm1K9.Size = new System.Drawing.Size(150, 22);
            this.tsm1K9.Tag = "9";
            this.tsm1K9.Text = "Screen-";
            this.tsm1K9.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K10
            // 
            this.tsm1K10.Name = "tsm1K10";
            this.tsm1K10.Size = new System.Drawing.Size(150, 22);
            this.tsm1K10.Tag = "10";
            this.tsm1K10.Text = "Menu";
            this.tsm1K10.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K11
            // 
            this.tsm1K11.Name = "tsm1K11";
            this.tsm1K11.Size = new System.Drawing.Size(150, 22);
            this.tsm1K11.Tag = "11";
            this.tsm1K11.Text = "OK";
            this.tsm1K11.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K12
            // 
            this.tsm1K12.Name = "tsm1K12";
            this.tsm1K12.Size = new System.Drawing.Size(150, 22);
            this.tsm1K12.Tag = "12";
            this.tsm1K12.Text = "UP";
            this.tsm1K12.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K13
            // 
            this.tsm1K13.Name = "tsm1K13";
            this.tsm1K13.Size = new System.Drawing.Size(150, 22);
            this.tsm1K13.Tag = "13";
            this.tsm1K13.Text = "Left";
            this.tsm1K13.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K14
            // 
            this.tsm1K14.Name = "tsm1K14";
            this.tsm1K14.Size = new System.Drawing.Size(150, 22);
            this.tsm1K14.Tag = "14";
            this.tsm1K14.Text = "Right";
            this.tsm1K14.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K15
            // 
            this.tsm1K15.Name = "tsm1K15";
            this.tsm1K15.Size = new System.Drawing.Size(150, 22);
            this.tsm1K15.Tag = "15";
            this.tsm1K15.Text = "Down";
            this.tsm1K15.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K16
            // 
            this.tsm1K16.Name = "tsm1K16";
            this.tsm1K16.Size = new System.Drawing.Size(150, 22);
            this.tsm1K16.Tag = "16";
            this.tsm1K16.Text = "Exit";
            this.tsm1K16.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K17
            // 
            this.tsm1K17.Name = "tsm1K17";
            this.tsm1K17.Size = new System.Drawing.Size(150, 22);
            this.tsm1K17.Tag = "17";
            this.tsm1K17.Text = "Volume+";
            this.tsm1K17.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K18
            // 
            this.tsm1K18.Name = "tsm1K18";
            this.tsm1K18.Size = new System.Drawing.Size(150, 22);
            this.tsm1K18.Tag = "18";
            this.tsm1K18.Text = "Volume-";
            this.tsm1K18.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K19
            // 
            this.tsm1K19.Name = "tsm1K19";
            this.tsm1K19.Size = new System.Drawing.Size(150, 22);
            this.tsm1K19.Tag = "19";
            this.tsm1K19.Text = "Mute";
            this.tsm1K19.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K20
            // 
            this.tsm1K20.Name = "tsm1K20";
            this.tsm1K20.Size = new System.Drawing.Size(150, 22);
            this.tsm1K20.Tag = "20";
            this.tsm1K20.Text = "Auto";
            this.tsm1K20.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K21
            // 
            this.tsm1K21.Name = "tsm1K21";
            this.tsm1K21.Size = new System.Drawing.Size(150, 22);
            this.tsm1K21.Tag = "21";
            this.tsm1K21.Text = "Pause";
            this.tsm1K21.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm1K22
            // 
            this.tsm1K22.Name = "tsm1K22";
            this.tsm1K22.Size = new System.Drawing.Size(150, 22);
            this.tsm1K22.Tag = "22";
            this.tsm1K22.Text = "Brightness";
            this.tsm1K22.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2
            // 
            this.tsm2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm2K1,
            this.tsm2K2,
            this.tsm2K3,
            this.tsm2K4,
            this.tsm2K5,
            this.tsm2K6,
            this.tsm2K7,
            this.tsm2K8,
            this.tsm2K9,
            this.tsm2K10,
            this.tsm2K11,
            this.tsm2K12,
            this.tsm2K13,
            this.tsm2K14,
            this.tsm2K15,
            this.tsm2K16,
            this.tsm2K17,
            this.tsm2K18,
            this.tsm2K19,
            this.tsm2K20,
            this.tsm2K21,
            this.tsm2K22});
            this.tsm2.Name = "tsm2";
            this.tsm2.Size = new System.Drawing.Size(160, 22);
            this.tsm2.Text = "Fan";
            // 
            // tsm2K1
            // 
            this.tsm2K1.Name = "tsm2K1";
            this.tsm2K1.Size = new System.Drawing.Size(160, 22);
            this.tsm2K1.Tag = "1";
            this.tsm2K1.Text = "Switch";
            this.tsm2K1.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K2
            // 
            this.tsm2K2.Name = "tsm2K2";
            this.tsm2K2.Size = new System.Drawing.Size(160, 22);
            this.tsm2K2.Tag = "2";
            this.tsm2K2.Text = "Turn ON";
            this.tsm2K2.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K3
            // 
            this.tsm2K3.Name = "tsm2K3";
            this.tsm2K3.Size = new System.Drawing.Size(160, 22);
            this.tsm2K3.Tag = "3";
            this.tsm2K3.Text = "Pivoting FAN";
            this.tsm2K3.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K4
            // 
            this.tsm2K4.Name = "tsm2K4";
            this.tsm2K4.Size = new System.Drawing.Size(160, 22);
            this.tsm2K4.Tag = "4";
            this.tsm2K4.Text = "Speed Mode";
            this.tsm2K4.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K5
            // 
            this.tsm2K5.Name = "tsm2K5";
            this.tsm2K5.Size = new System.Drawing.Size(160, 22);
            this.tsm2K5.Tag = "5";
            this.tsm2K5.Text = "Timing";
            this.tsm2K5.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K6
            // 
            this.tsm2K6.Name = "tsm2K6";
            this.tsm2K6.Size = new System.Drawing.Size(160, 22);
            this.tsm2K6.Tag = "6";
            this.tsm2K6.Text = "Lighting";
            this.tsm2K6.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K7
            // 
            this.tsm2K7.Name = "tsm2K7";
            this.tsm2K7.Size = new System.Drawing.Size(160, 22);
            this.tsm2K7.Tag = "7";
            this.tsm2K7.Text = "Anion";
            this.tsm2K7.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K8
            // 
            this.tsm2K8.Name = "tsm2K8";
            this.tsm2K8.Size = new System.Drawing.Size(160, 22);
            this.tsm2K8.Tag = "8";
            this.tsm2K8.Text = "1";
            this.tsm2K8.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K9
            // 
            this.tsm2K9.Name = "tsm2K9";
            this.tsm2K9.Size = new System.Drawing.Size(160, 22);
            this.tsm2K9.Tag = "9";
            this.tsm2K9.Text = "2";
            this.tsm2K9.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K10
            // 
            this.tsm2K10.Name = "tsm2K10";
            this.tsm2K10.Size = new System.Drawing.Size(160, 22);
            this.tsm2K10.Tag = "10";
            this.tsm2K10.Text = "3";
            this.tsm2K10.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K11
            // 
            this.tsm2K11.Name = "tsm2K11";
            this.tsm2K11.Size = new System.Drawing.Size(160, 22);
            this.tsm2K11.Tag = "11";
            this.tsm2K11.Text = "4";
            this.tsm2K11.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K12
            // 
            this.tsm2K12.Name = "tsm2K12";
            this.tsm2K12.Size = new System.Drawing.Size(160, 22);
            this.tsm2K12.Tag = "12";
            this.tsm2K12.Text = "5";
            this.tsm2K12.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K13
            // 
            this.tsm2K13.Name = "tsm2K13";
            this.tsm2K13.Size = new System.Drawing.Size(160, 22);
            this.tsm2K13.Tag = "13";
            this.tsm2K13.Text = "6";
            this.tsm2K13.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K14
            // 
            this.tsm2K14.Name = "tsm2K14";
            this.tsm2K14.Size = new System.Drawing.Size(160, 22);
            this.tsm2K14.Tag = "14";
            this.tsm2K14.Text = "7";
            this.tsm2K14.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K15
            // 
            this.tsm2K15.Name = "tsm2K15";
            this.tsm2K15.Size = new System.Drawing.Size(160, 22);
            this.tsm2K15.Tag = "15";
            this.tsm2K15.Text = "8";
            this.tsm2K15.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K16
            // 
            this.tsm2K16.Name = "tsm2K16";
            this.tsm2K16.Size = new System.Drawing.Size(160, 22);
            this.tsm2K16.Tag = "16";
            this.tsm2K16.Text = "9";
            this.tsm2K16.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K17
            // 
            this.tsm2K17.Name = "tsm2K17";
            this.tsm2K17.Size = new System.Drawing.Size(160, 22);
            this.tsm2K17.Tag = "17";
            this.tsm2K17.Text = "Sleep group setting";
            this.tsm2K17.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K18
            // 
            this.tsm2K18.Name = "tsm2K18";
            this.tsm2K18.Size = new System.Drawing.Size(160, 22);
            this.tsm2K18.Tag = "18";
            this.tsm2K18.Text = "Cooling";
            this.tsm2K18.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K19
            // 
            this.tsm2K19.Name = "tsm2K19";
            this.tsm2K19.Size = new System.Drawing.Size(160, 22);
            this.tsm2K19.Tag = "19";
            this.tsm2K19.Text = "Air Flow";
            this.tsm2K19.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K20
            // 
            this.tsm2K20.Name = "tsm2K20";
            this.tsm2K20.Size = new System.Drawing.Size(160, 22);
            this.tsm2K20.Tag = "20";
            this.tsm2K20.Text = "Low Speed";
            this.tsm2K20.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K21
            // 
            this.tsm2K21.Name = "tsm2K21";
            this.tsm2K21.Size = new System.Drawing.Size(160, 22);
            this.tsm2K21.Tag = "21";
            this.tsm2K21.Text = "Medium Speed";
            this.tsm2K21.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm2K22
            // 
            this.tsm2K22.Name = "tsm2K22";
            this.tsm2K22.Size = new System.Drawing.Size(160, 22);
            this.tsm2K22.Tag = "22";
            this.tsm2K22.Text = "High Speed";
            this.tsm2K22.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3
            // 
            this.tsm3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm3K1,
            this.tsm3K2,
            this.tsm3K3,
            this.tsm3K4,
            this.tsm3K5,
            this.tsm3K6,
            this.tsm3K7,
            this.tsm3K8,
            this.tsm3K9,
            this.tsm3K10,
            this.tsm3K11,
            this.tsm3K12,
            this.tsm3K13,
            this.tsm3K14,
            this.tsm3K15,
            this.tsm3K16,
            this.tsm3K17,
            this.tsm3K18,
            this.tsm3K19,
            this.tsm3K20,
            this.tsm3K21,
            this.tsm3K22,
            this.tsm3K23});
            this.tsm3.Name = "tsm3";
            this.tsm3.Size = new System.Drawing.Size(160, 22);
            this.tsm3.Text = "Set top box";
            // 
            // tsm3K1
            // 
            this.tsm3K1.Name = "tsm3K1";
            this.tsm3K1.Size = new System.Drawing.Size(182, 22);
            this.tsm3K1.Tag = "1";
            this.tsm3K1.Text = "Standby";
            this.tsm3K1.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K2
            // 
            this.tsm3K2.Name = "tsm3K2";
            this.tsm3K2.Size = new System.Drawing.Size(182, 22);
            this.tsm3K2.Tag = "2";
            this.tsm3K2.Text = "1";
            this.tsm3K2.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K3
            // 
            this.tsm3K3.Name = "tsm3K3";
            this.tsm3K3.Size = new System.Drawing.Size(182, 22);
            this.tsm3K3.Tag = "3";
            this.tsm3K3.Text = "2";
            this.tsm3K3.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K4
            // 
            this.tsm3K4.Name = "tsm3K4";
            this.tsm3K4.Size = new System.Drawing.Size(182, 22);
            this.tsm3K4.Tag = "4";
            this.tsm3K4.Text = "3";
            this.tsm3K4.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K5
            // 
            this.tsm3K5.Name = "tsm3K5";
            this.tsm3K5.Size = new System.Drawing.Size(182, 22);
            this.tsm3K5.Tag = "5";
            this.tsm3K5.Text = "4";
            this.tsm3K5.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K6
            // 
            this.tsm3K6.Name = "tsm3K6";
            this.tsm3K6.Size = new System.Drawing.Size(182, 22);
            this.tsm3K6.Tag = "6";
            this.tsm3K6.Text = "5";
            this.tsm3K6.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K7
            // 
            this.tsm3K7.Name = "tsm3K7";
            this.tsm3K7.Size = new System.Drawing.Size(182, 22);
            this.tsm3K7.Tag = "7";
            this.tsm3K7.Text = "6";
            this.tsm3K7.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K8
            // 
            this.tsm3K8.Name = "tsm3K8";
            this.tsm3K8.Size = new System.Drawing.Size(182, 22);
            this.tsm3K8.Tag = "8";
            this.tsm3K8.Text = "7";
            this.tsm3K8.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K9
            // 
            this.tsm3K9.Name = "tsm3K9";
            this.tsm3K9.Size = new System.Drawing.Size(182, 22);
            this.tsm3K9.Tag = "9";
            this.tsm3K9.Text = "8";
            this.tsm3K9.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K10
            // 
            this.tsm3K10.Name = "tsm3K10";
            this.tsm3K10.Size = new System.Drawing.Size(182, 22);
            this.tsm3K10.Tag = "10";
            this.tsm3K10.Text = "9";
            this.tsm3K10.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K11
            // 
            this.tsm3K11.Name = "tsm3K11";
            this.tsm3K11.Size = new System.Drawing.Size(182, 22);
            this.tsm3K11.Tag = "11";
            this.tsm3K11.Text = "Guide[Home Page]";
            this.tsm3K11.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K12
            // 
            this.tsm3K12.Name = "tsm3K12";
            this.tsm3K12.Size = new System.Drawing.Size(182, 22);
            this.tsm3K12.Tag = "12";
            this.tsm3K12.Text = "0";
            this.tsm3K12.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K13
            // 
            this.tsm3K13.Name = "tsm3K13";
            this.tsm3K13.Size = new System.Drawing.Size(182, 22);
            this.tsm3K13.Tag = "13";
            this.tsm3K13.Text = "Get Back";
            this.tsm3K13.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K14
            // 
            this.tsm3K14.Name = "tsm3K14";
            this.tsm3K14.Size = new System.Drawing.Size(182, 22);
            this.tsm3K14.Tag = "14";
            this.tsm3K14.Text = "Up";
            this.tsm3K14.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K15
            // 
            this.tsm3K15.Name = "tsm3K15";
            this.tsm3K15.Size = new System.Drawing.Size(182, 22);
            this.tsm3K15.Tag = "15";
            this.tsm3K15.Text = "Left";
            this.tsm3K15.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K16
            // 
            this.tsm3K16.Name = "tsm3K16";
            this.tsm3K16.Size = new System.Drawing.Size(182, 22);
            this.tsm3K16.Tag = "16";
            this.tsm3K16.Text = "OK";
            this.tsm3K16.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K17
            // 
            this.tsm3K17.Name = "tsm3K17";
            this.tsm3K17.Size = new System.Drawing.Size(182, 22);
            this.tsm3K17.Tag = "17";
            this.tsm3K17.Text = "Right";
            this.tsm3K17.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K18
            // 
            this.tsm3K18.Name = "tsm3K18";
            this.tsm3K18.Size = new System.Drawing.Size(182, 22);
            this.tsm3K18.Tag = "18";
            this.tsm3K18.Text = "Down";
            this.tsm3K18.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K19
            // 
            this.tsm3K19.Name = "tsm3K19";
            this.tsm3K19.Size = new System.Drawing.Size(182, 22);
            this.tsm3K19.Tag = "19";
            this.tsm3K19.Text = "Volume+";
            this.tsm3K19.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K20
            // 
            this.tsm3K20.Name = "tsm3K20";
            this.tsm3K20.Size = new System.Drawing.Size(182, 22);
            this.tsm3K20.Tag = "20";
            this.tsm3K20.Text = "Volume-";
            this.tsm3K20.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K21
            // 
            this.tsm3K21.Name = "tsm3K21";
            this.tsm3K21.Size = new System.Drawing.Size(182, 22);
            this.tsm3K21.Tag = "21";
            this.tsm3K21.Text = "Channel+";
            this.tsm3K21.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K22
            // 
            this.tsm3K22.Name = "tsm3K22";
            this.tsm3K22.Size = new System.Drawing.Size(182, 22);
            this.tsm3K22.Tag = "22";
            this.tsm3K22.Text = "Channel-";
            this.tsm3K22.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm3K23
            // 
            this.tsm3K23.Name = "tsm3K23";
            this.tsm3K23.Size = new System.Drawing.Size(182, 22);
            this.tsm3K23.Tag = "23";
            this.tsm3K23.Text = "Menu";
            this.tsm3K23.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4
            // 
            this.tsm4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm4K1,
            this.tsm4K2,
            this.tsm4K3,
            this.tsm4K4,
            this.tsm4K5,
            this.tsm4K6,
            this.tsm4K7,
            this.tsm4K8,
            this.tsm4K9,
            this.tsm4K10,
            this.tsm4K11,
            this.tsm4K12,
            this.tsm4K13,
            this.tsm4K14,
            this.tsm4K15,
            this.tsm4K16,
            this.tsm4K17,
            this.tsm4K18,
            this.tsm4K19});
            this.tsm4.Name = "tsm4";
            this.tsm4.Size = new System.Drawing.Size(160, 22);
            this.tsm4.Text = "DVD/EVD/VCD";
            // 
            // tsm4K1
            // 
            this.tsm4K1.Name = "tsm4K1";
            this.tsm4K1.Size = new System.Drawing.Size(158, 22);
            this.tsm4K1.Tag = "1";
            this.tsm4K1.Text = "Left";
            this.tsm4K1.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K2
            // 
            this.tsm4K2.Name = "tsm4K2";
            this.tsm4K2.Size = new System.Drawing.Size(158, 22);
            this.tsm4K2.Tag = "2";
            this.tsm4K2.Text = "Up";
            this.tsm4K2.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K3
            // 
            this.tsm4K3.Name = "tsm4K3";
            this.tsm4K3.Size = new System.Drawing.Size(158, 22);
            this.tsm4K3.Tag = "3";
            this.tsm4K3.Text = "OK";
            this.tsm4K3.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K4
            // 
            this.tsm4K4.Name = "tsm4K4";
            this.tsm4K4.Size = new System.Drawing.Size(158, 22);
            this.tsm4K4.Tag = "4";
            this.tsm4K4.Text = "Down";
            this.tsm4K4.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K5
            // 
            this.tsm4K5.Name = "tsm4K5";
            this.tsm4K5.Size = new System.Drawing.Size(158, 22);
            this.tsm4K5.Tag = "5";
            this.tsm4K5.Text = "Right";
            this.tsm4K5.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K6
            // 
            this.tsm4K6.Name = "tsm4K6";
            this.tsm4K6.Size = new System.Drawing.Size(158, 22);
            this.tsm4K6.Tag = "6";
            this.tsm4K6.Text = "Power";
            this.tsm4K6.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K7
            // 
            this.tsm4K7.Name = "tsm4K7";
            this.tsm4K7.Size = new System.Drawing.Size(158, 22);
            this.tsm4K7.Tag = "7";
            this.tsm4K7.Text = "Mute";
            this.tsm4K7.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K8
            // 
            this.tsm4K8.Name = "tsm4K8";
            this.tsm4K8.Size = new System.Drawing.Size(158, 22);
            this.tsm4K8.Tag = "8";
            this.tsm4K8.Text = "Fast Backward";
            this.tsm4K8.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K9
            // 
            this.tsm4K9.Name = "tsm4K9";
            this.tsm4K9.Size = new System.Drawing.Size(158, 22);
            this.tsm4K9.Tag = "9";
            this.tsm4K9.Text = "Play";
            this.tsm4K9.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K10
            // 
            this.tsm4K10.Name = "tsm4K10";
            this.tsm4K10.Size = new System.Drawing.Size(158, 22);
            this.tsm4K10.Tag = "10";
            this.tsm4K10.Text = "Fast Forward";
            this.tsm4K10.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K11
            // 
            this.tsm4K11.Name = "tsm4K11";
            this.tsm4K11.Size = new System.Drawing.Size(158, 22);
            this.tsm4K11.Tag = "11";
            this.tsm4K11.Text = "Previous Song";
            this.tsm4K11.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K12
            // 
            this.tsm4K12.Name = "tsm4K12";
            this.tsm4K12.Size = new System.Drawing.Size(158, 22);
            this.tsm4K12.Tag = "12";
            this.tsm4K12.Text = "Stop";
            this.tsm4K12.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K13
            // 
            this.tsm4K13.Name = "tsm4K13";
            this.tsm4K13.Size = new System.Drawing.Size(158, 22);
            this.tsm4K13.Tag = "13";
            this.tsm4K13.Text = "Next Song";
            this.tsm4K13.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K14
            // 
            this.tsm4K14.Name = "tsm4K14";
            this.tsm4K14.Size = new System.Drawing.Size(158, 22);
            this.tsm4K14.Tag = "14";
            this.tsm4K14.Text = "System Mode";
            this.tsm4K14.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K15
            // 
            this.tsm4K15.Name = "tsm4K15";
            this.tsm4K15.Size = new System.Drawing.Size(158, 22);
            this.tsm4K15.Tag = "15";
            this.tsm4K15.Text = "Pause";
            this.tsm4K15.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K16
            // 
            this.tsm4K16.Name = "tsm4K16";
            this.tsm4K16.Size = new System.Drawing.Size(158, 22);
            this.tsm4K16.Tag = "16";
            this.tsm4K16.Text = "Title";
            this.tsm4K16.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K17
            // 
            this.tsm4K17.Name = "tsm4K17";
            this.tsm4K17.Size = new System.Drawing.Size(158, 22);
            this.tsm4K17.Tag = "17";
            this.tsm4K17.Text = "Switch";
            this.tsm4K17.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K18
            // 
            this.tsm4K18.Name = "tsm4K18";
            this.tsm4K18.Size = new System.Drawing.Size(158, 22);
            this.tsm4K18.Tag = "18";
            this.tsm4K18.Text = "Menu";
            this.tsm4K18.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm4K19
            // 
            this.tsm4K19.Name = "tsm4K19";
            this.tsm4K19.Size = new System.Drawing.Size(158, 22);
            this.tsm4K19.Tag = "19";
            this.tsm4K19.Text = "Get Back";
            this.tsm4K19.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5
            // 
            this.tsm5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm5K1,
            this.tsm5K2,
            this.tsm5K3,
            this.tsm5K4,
            this.tsm5K5,
            this.tsm5K6,
            this.tsm5K7,
            this.tsm5K8,
            this.tsm5K9,
            this.tsm5K10,
            this.tsm5K11,
            this.tsm5K12,
            this.tsm5K13,
            this.tsm5K14,
            this.tsm5K15,
            this.tsm5K16,
            this.tsm5K17,
            this.tsm5K18,
            this.tsm5K19,
            this.tsm5K20,
            this.tsm5K21,
            this.tsm5K22,
            this.tsm5K23,
            this.tsm5K24,
            this.tsm5K25});
            this.tsm5.Name = "tsm5";
            this.tsm5.Size = new System.Drawing.Size(160, 22);
            this.tsm5.Text = "TV";
            // 
            // tsm5K1
            // 
            this.tsm5K1.Name = "tsm5K1";
            this.tsm5K1.Size = new System.Drawing.Size(128, 22);
            this.tsm5K1.Tag = "1";
            this.tsm5K1.Text = "Volume-";
            this.tsm5K1.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K2
            // 
            this.tsm5K2.Name = "tsm5K2";
            this.tsm5K2.Size = new System.Drawing.Size(128, 22);
            this.tsm5K2.Tag = "2";
            this.tsm5K2.Text = "Channel+";
            this.tsm5K2.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K3
            // 
            this.tsm5K3.Name = "tsm5K3";
            this.tsm5K3.Size = new System.Drawing.Size(128, 22);
            this.tsm5K3.Tag = "3";
            this.tsm5K3.Text = "Menu";
            this.tsm5K3.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K4
            // 
            this.tsm5K4.Name = "tsm5K4";
            this.tsm5K4.Size = new System.Drawing.Size(128, 22);
            this.tsm5K4.Tag = "4";
            this.tsm5K4.Text = "Channel-";
            this.tsm5K4.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K5
            // 
            this.tsm5K5.Name = "tsm5K5";
            this.tsm5K5.Size = new System.Drawing.Size(128, 22);
            this.tsm5K5.Tag = "5";
            this.tsm5K5.Text = "Volume+";
            this.tsm5K5.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K6
            // 
            this.tsm5K6.Name = "tsm5K6";
            this.tsm5K6.Size = new System.Drawing.Size(128, 22);
            this.tsm5K6.Tag = "6";
            this.tsm5K6.Text = "Switch";
            this.tsm5K6.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K7
            // 
            this.tsm5K7.Name = "tsm5K7";
            this.tsm5K7.Size = new System.Drawing.Size(128, 22);
            this.tsm5K7.Tag = "7";
            this.tsm5K7.Text = "Mute";
            this.tsm5K7.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K8
            // 
            this.tsm5K8.Name = "tsm5K8";
            this.tsm5K8.Size = new System.Drawing.Size(128, 22);
            this.tsm5K8.Tag = "8";
            this.tsm5K8.Text = "1";
            this.tsm5K8.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K9
            // 
            this.tsm5K9.Name = "tsm5K9";
            this.tsm5K9.Size = new System.Drawing.Size(128, 22);
            this.tsm5K9.Tag = "9";
            this.tsm5K9.Text = "2";
            this.tsm5K9.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K10
            // 
            this.tsm5K10.Name = "tsm5K10";
            this.tsm5K10.Size = new System.Drawing.Size(128, 22);
            this.tsm5K10.Tag = "10";
            this.tsm5K10.Text = "3";
            this.tsm5K10.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K11
            // 
            this.tsm5K11.Name = "tsm5K11";
            this.tsm5K11.Size = new System.Drawing.Size(128, 22);
            this.tsm5K11.Tag = "11";
            this.tsm5K11.Text = "4";
            this.tsm5K11.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K12
            // 
            this.tsm5K12.Name = "tsm5K12";
            this.tsm5K12.Size = new System.Drawing.Size(128, 22);
            this.tsm5K12.Tag = "12";
            this.tsm5K12.Text = "5";
            this.tsm5K12.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K13
            // 
            this.tsm5K13.Name = "tsm5K13";
            this.tsm5K13.Size = new System.Drawing.Size(128, 22);
            this.tsm5K13.Tag = "13";
            this.tsm5K13.Text = "6";
            this.tsm5K13.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K14
            // 
            this.tsm5K14.Name = "tsm5K14";
            this.tsm5K14.Size = new System.Drawing.Size(128, 22);
            this.tsm5K14.Tag = "14";
            this.tsm5K14.Text = "7";
            this.tsm5K14.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K15
            // 
            this.tsm5K15.Name = "tsm5K15";
            this.tsm5K15.Size = new System.Drawing.Size(128, 22);
            this.tsm5K15.Tag = "15";
            this.tsm5K15.Text = "8";
            this.tsm5K15.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K16
            // 
            this.tsm5K16.Name = "tsm5K16";
            this.tsm5K16.Size = new System.Drawing.Size(128, 22);
            this.tsm5K16.Tag = "16";
            this.tsm5K16.Text = "9";
            this.tsm5K16.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K17
            // 
            this.tsm5K17.Name = "tsm5K17";
            this.tsm5K17.Size = new System.Drawing.Size(128, 22);
            this.tsm5K17.Tag = "17";
            this.tsm5K17.Text = "-/--";
            this.tsm5K17.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K18
            // 
            this.tsm5K18.Name = "tsm5K18";
            this.tsm5K18.Size = new System.Drawing.Size(128, 22);
            this.tsm5K18.Tag = "18";
            this.tsm5K18.Text = "0";
            this.tsm5K18.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K19
            // 
            this.tsm5K19.Name = "tsm5K19";
            this.tsm5K19.Size = new System.Drawing.Size(128, 22);
            this.tsm5K19.Tag = "19";
            this.tsm5K19.Text = "AV/TV";
            this.tsm5K19.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K20
            // 
            this.tsm5K20.Name = "tsm5K20";
            this.tsm5K20.Size = new System.Drawing.Size(128, 22);
            this.tsm5K20.Tag = "20";
            this.tsm5K20.Text = "Get Back";
            this.tsm5K20.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K21
            // 
            this.tsm5K21.Name = "tsm5K21";
            this.tsm5K21.Size = new System.Drawing.Size(128, 22);
            this.tsm5K21.Tag = "21";
            this.tsm5K21.Text = "OK";
            this.tsm5K21.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K22
            // 
            this.tsm5K22.Name = "tsm5K22";
            this.tsm5K22.Size = new System.Drawing.Size(128, 22);
            this.tsm5K22.Tag = "22";
            this.tsm5K22.Text = "Up";
            this.tsm5K22.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K23
            // 
            this.tsm5K23.Name = "tsm5K23";
            this.tsm5K23.Size = new System.Drawing.Size(128, 22);
            this.tsm5K23.Tag = "23";
            this.tsm5K23.Text = "Left";
            this.tsm5K23.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K24
            // 
            this.tsm5K24.Name = "tsm5K24";
            this.tsm5K24.Size = new System.Drawing.Size(128, 22);
            this.tsm5K24.Tag = "24";
            this.tsm5K24.Text = "Right";
            this.tsm5K24.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm5K25
            // 
            this.tsm5K25.Name = "tsm5K25";
            this.tsm5K25.Size = new System.Drawing.Size(128, 22);
            this.tsm5K25.Tag = "25";
            this.tsm5K25.Text = "Down";
            this.tsm5K25.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm6
            // 
            this.tsm6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm6K1,
            this.tsm6K2,
            this.tsm6K3,
            this.tsm6K4,
            this.tsm6K5,
            this.tsm6K6,
            this.tsm6K7});
            this.tsm6.Name = "tsm6";
            this.tsm6.Size = new System.Drawing.Size(160, 22);
            this.tsm6.Text = "AC";
            // 
            // tsm6K1
            // 
            this.tsm6K1.Name = "tsm6K1";
            this.tsm6K1.Size = new System.Drawing.Size(157, 22);
            this.tsm6K1.Tag = "1";
            this.tsm6K1.Text = "Power";
            this.tsm6K1.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm6K2
            // 
            this.tsm6K2.Name = "tsm6K2";
            this.tsm6K2.Size = new System.Drawing.Size(157, 22);
            this.tsm6K2.Tag = "2";
            this.tsm6K2.Text = "Mode";
            this.tsm6K2.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm6K3
            // 
            this.tsm6K3.Name = "tsm6K3";
            this.tsm6K3.Size = new System.Drawing.Size(157, 22);
            this.tsm6K3.Tag = "3";
            this.tsm6K3.Text = "Speed";
            this.tsm6K3.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm6K4
            // 
            this.tsm6K4.Name = "tsm6K4";
            this.tsm6K4.Size = new System.Drawing.Size(157, 22);
            this.tsm6K4.Tag = "4";
            this.tsm6K4.Text = "Auto FAN";
            this.tsm6K4.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm6K5
            // 
            this.tsm6K5.Name = "tsm6K5";
            this.tsm6K5.Size = new System.Drawing.Size(157, 22);
            this.tsm6K5.Tag = "5";
            this.tsm6K5.Text = "Manual FAN";
            this.tsm6K5.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm6K6
            // 
            this.tsm6K6.Name = "tsm6K6";
            this.tsm6K6.Size = new System.Drawing.Size(157, 22);
            this.tsm6K6.Tag = "6";
            this.tsm6K6.Text = "Temperature+";
            this.tsm6K6.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm6K7
            // 
            this.tsm6K7.Name = "tsm6K7";
            this.tsm6K7.Size = new System.Drawing.Size(157, 22);
            this.tsm6K7.Tag = "7";
            this.tsm6K7.Text = "Temperature-";
            this.tsm6K7.Click += new System.EventHandler(this.tsm1K1_Click);
            // 
            // tsm7
            // 
            this.tsm7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbLearner});
            this.tsm7.Name = "tsm7";
            this.tsm7.Size = new System.Drawing.Size(160, 22);
            this.tsm7.Text = "Learner key ID";
            // 
            // tscbLearner
            // 
            this.tscbLearner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbLearner.Name = "tscbLearner";
            this.tscbLearner.Size = new System.Drawing.Size(121, 25);
            this.tscbLearner.SelectedIndexChanged += new System.EventHandler(this.tscbLearner_SelectedIndexChanged);
            // 
            // NewIRKeyID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "NewIRKeyID";
            this.Size = new System.Drawing.Size(130, 18);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
