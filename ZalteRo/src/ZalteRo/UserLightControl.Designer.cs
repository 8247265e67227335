namespace ZalteRo
{
    partial class UserLightControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLightControl));
            this.tbremark = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbsub = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbdev = new System.Windows.Forms.TextBox();
            this.cbSmallType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbchannel = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.P2 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.pnlRuntime = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.tbRuntime = new System.Windows.Forms.TextBox();
            this.lbRuntime = new System.Windows.Forms.Label();
            this.cbIconType = new System.Windows.Forms.ComboBox();
            this.lbIconType = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.pnlRuntime.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbremark
            // 
            this.tbremark.Location = new System.Drawing.Point(78, 3);
            this.tbremark.MaxLength = 20;
            this.tbremark.Name = "tbremark";
            this.tbremark.Size = new System.Drawing.Size(170, 24);
            this.tbremark.TabIndex = 6;
            this.tbremark.TextChanged += new System.EventHandler(this.tbremark_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Remark:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Subnet ID:";
            // 
            // tbsub
            // 
            this.tbsub.Location = new System.Drawing.Point(78, 5);
            this.tbsub.MaxLength = 3;
            this.tbsub.Name = "tbsub";
            this.tbsub.Size = new System.Drawing.Size(44, 24);
            this.tbsub.TabIndex = 8;
            this.tbsub.TextChanged += new System.EventHandler(this.tbsub_TextChanged);
            this.tbsub.Leave += new System.EventHandler(this.tbsub_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(128, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Device ID:";
            // 
            // tbdev
            // 
            this.tbdev.Location = new System.Drawing.Point(200, 5);
            this.tbdev.MaxLength = 3;
            this.tbdev.Name = "tbdev";
            this.tbdev.Size = new System.Drawing.Size(44, 24);
            this.tbdev.TabIndex = 10;
            this.tbdev.TextChanged += new System.EventHandler(this.tbsub_TextChanged);
            this.tbdev.Leave += new System.EventHandler(this.tbdev_Leave);
            // 
            // cbSmallType
            // 
            this.cbSmallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSmallType.FormattingEnabled = true;
            this.cbSmallType.Location = new System.Drawing.Point(78, 34);
            this.cbSmallType.Name = "cbSmallType";
            this.cbSmallType.Size = new System.Drawing.Size(121, 23);
            this.cbSmallType.TabIndex = 12;
            this.cbSmallType.SelectedIndexChanged += new System.EventHandler(this.cbSmallType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 17);
            this.label4.TabIndex = 13;
            this.label4.Text = "Type:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(250, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 17);
            this.label5.TabIndex = 15;
            this.label5.Text = "Channel:";
            // 
            // tbchannel
            // 
            this.tbchannel.Location = new System.Drawing.Point(313, 5);
            this.tbchannel.MaxLength = 3;
            this.tbchannel.Name = "tbchannel";
            this.tbchannel.Size = new System.Drawing.Size(44, 24);
            this.tbchannel.TabIndex = 14;
            this.tbchannel.TextChanged += new System.EventHandler(this.tbsub_TextChanged);
            this.tbchannel.Leave += new System.EventHandler(this.tbchannel_Leave);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(330, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(25, 25);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnDelete_MouseLeave);
            this.btnDelete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseMove);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.btnDelete);
            this.P2.Controls.Add(this.label1);
            this.P2.Controls.Add(this.tbremark);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(360, 30);
            this.P2.TabIndex = 17;
            this.P2.Visible = false;
            this.P2.VisibleChanged += new System.EventHandler(this.P3_VisibleChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pnlRuntime);
            this.P3.Controls.Add(this.cbIconType);
            this.P3.Controls.Add(this.lbIconType);
            this.P3.Controls.Add(this.label2);
            this.P3.Controls.Add(this.tbsub);
            this.P3.Controls.Add(this.label3);
            this.P3.Controls.Add(this.label5);
            this.P3.Controls.Add(this.tbdev);
            this.P3.Controls.Add(this.tbchannel);
            this.P3.Controls.Add(this.label4);
            this.P3.Controls.Add(this.cbSmallType);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 30);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(360, 99);
            this.P3.TabIndex = 18;
            this.P3.VisibleChanged += new System.EventHandler(this.P3_VisibleChanged);
            // 
            // pnlRuntime
            // 
            this.pnlRuntime.Controls.Add(this.tbRuntime);
            this.pnlRuntime.Controls.Add(this.label6);
            this.pnlRuntime.Controls.Add(this.lbRuntime);
            this.pnlRuntime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRuntime.Location = new System.Drawing.Point(0, 63);
            this.pnlRuntime.Name = "pnlRuntime";
            this.pnlRuntime.Size = new System.Drawing.Size(360, 36);
            this.pnlRuntime.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(205, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 17);
            this.label6.TabIndex = 17;
            this.label6.Text = "S";
            // 
            // tbRuntime
            // 
            this.tbRuntime.Location = new System.Drawing.Point(127, 7);
            this.tbRuntime.MaxLength = 4;
            this.tbRuntime.Name = "tbRuntime";
            this.tbRuntime.Size = new System.Drawing.Size(72, 24);
            this.tbRuntime.TabIndex = 15;
            this.tbRuntime.TextChanged += new System.EventHandler(this.tbRuntime_TextChanged);
            // 
            // lbRuntime
            // 
            this.lbRuntime.AutoSize = true;
            this.lbRuntime.Location = new System.Drawing.Point(7, 10);
            this.lbRuntime.Name = "lbRuntime";
            this.lbRuntime.Size = new System.Drawing.Size(87, 17);
            this.lbRuntime.TabIndex = 14;
            this.lbRuntime.Text = "Running time:";
            // 
            // cbIconType
            // 
            this.cbIconType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbIconType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIconType.Font = new System.Drawing.Font("Calibri", 11F);
            this.cbIconType.FormattingEnabled = true;
            this.cbIconType.Location = new System.Drawing.Point(265, 32);
            this.cbIconType.Name = "cbIconType";
            this.cbIconType.Size = new System.Drawing.Size(92, 26);
            this.cbIconType.TabIndex = 17;
            this.cbIconType.Visible = false;
            this.cbIconType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbIconType_DrawItem);
            this.cbIconType.SelectedIndexChanged += new System.EventHandler(this.cbIconType_SelectedIndexChanged);
            // 
            // lbIconType
            // 
            this.lbIconType.AutoSize = true;
            this.lbIconType.Location = new System.Drawing.Point(223, 34);
            this.lbIconType.Name = "lbIconType";
            this.lbIconType.Size = new System.Drawing.Size(36, 17);
            this.lbIconType.TabIndex = 16;
            this.lbIconType.Text = "Icon:";
            this.lbIconType.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "吊灯-关.png");
            this.imageList1.Images.SetKeyName(1, "灯泡-关-113.png");
            this.imageList1.Images.SetKeyName(2, "筒灯-关.png");
            this.imageList1.Images.SetKeyName(3, "壁灯-关-111.png");
            this.imageList1.Images.SetKeyName(4, "灯带-关-111.png");
            this.imageList1.Images.SetKeyName(5, "台灯-关-111.png");
            this.imageList1.Images.SetKeyName(6, "吊灯-2.png");
            this.imageList1.Images.SetKeyName(7, "灯泡-2.png");
            this.imageList1.Images.SetKeyName(8, "筒灯-2.png");
            this.imageList1.Images.SetKeyName(9, "壁灯-2.png");
            this.imageList1.Images.SetKeyName(10, "灯带-2.png");
            this.imageList1.Images.SetKeyName(11, "台灯-2.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Icon0.png");
            this.imageList2.Images.SetKeyName(1, "Icon1.png");
            this.imageList2.Images.SetKeyName(2, "Icon2.png");
            this.imageList2.Images.SetKeyName(3, "Icon3.png");
            this.imageList2.Images.SetKeyName(4, "Icon4.png");
            this.imageList2.Images.SetKeyName(5, "Icon5.png");
            this.imageList2.Images.SetKeyName(6, "Icon6.png");
            this.imageList2.Images.SetKeyName(7, "Icon7.png");
            this.imageList2.Images.SetKeyName(8, "Icon8.png");
            this.imageList2.Images.SetKeyName(9, "Icon9.png");
            this.imageList2.Images.SetKeyName(10, "Icon10.png");
            this.imageList2.Images.SetKeyName(11, "Icon11.png");
            this.imageList2.Images.SetKeyName(12, "Icon12.png");
            // 
            // UserLightControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserLightControl";
            this.Size = new System.Drawing.Size(360, 168);
            this.Load += new System.EventHandler(this.UserLightControl_Load);
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.pnlRuntime.ResumeLayout(false);
            this.pnlRuntime.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbremark;
        public System.Windows.Forms.TextBox tbsub;
        public System.Windows.Forms.TextBox tbdev;
        public System.Windows.Forms.ComboBox cbSmallType;
        public System.Windows.Forms.TextBox tbchannel;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.ComboBox cbIconType;
        private System.Windows.Forms.Label lbIconType;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel pnlRuntime;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbRuntime;
        private System.Windows.Forms.Label lbRuntime;
    }
}
