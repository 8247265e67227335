namespace ZalteRo
{
    partial class UserButtonControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserButtonControl));
            this.P1 = new System.Windows.Forms.Panel();
            this.cbButtonType = new System.Windows.Forms.ComboBox();
            this.cbIconType = new System.Windows.Forms.ComboBox();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.lbIconType = new System.Windows.Forms.Label();
            this.btnTarget = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.lbColor = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.chbSaveDimming = new System.Windows.Forms.CheckBox();
            this.chbStatus = new System.Windows.Forms.CheckBox();
            this.chbDimming = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.PnlView = new System.Windows.Forms.Panel();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbFrm = new System.Windows.Forms.Label();
            this.lbTarget = new System.Windows.Forms.Label();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.lbNum = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlTarget.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.lbNum);
            this.P1.Controls.Add(this.cbButtonType);
            this.P1.Controls.Add(this.cbIconType);
            this.P1.Controls.Add(this.chbEnable);
            this.P1.Controls.Add(this.lbIconType);
            this.P1.Controls.Add(this.btnTarget);
            this.P1.Controls.Add(this.txtRemark);
            this.P1.Controls.Add(this.lbRemark);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(600, 32);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // cbButtonType
            // 
            this.cbButtonType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonType.Font = new System.Drawing.Font("Calibri", 8F);
            this.cbButtonType.FormattingEnabled = true;
            this.cbButtonType.Location = new System.Drawing.Point(5, 5);
            this.cbButtonType.Name = "cbButtonType";
            this.cbButtonType.Size = new System.Drawing.Size(81, 21);
            this.cbButtonType.TabIndex = 5;
            this.cbButtonType.Visible = false;
            this.cbButtonType.SelectedIndexChanged += new System.EventHandler(this.cbButtonType_SelectedIndexChanged);
            // 
            // cbIconType
            // 
            this.cbIconType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbIconType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIconType.Font = new System.Drawing.Font("Calibri", 11F);
            this.cbIconType.FormattingEnabled = true;
            this.cbIconType.Location = new System.Drawing.Point(409, 2);
            this.cbIconType.Name = "cbIconType";
            this.cbIconType.Size = new System.Drawing.Size(105, 26);
            this.cbIconType.TabIndex = 1;
            this.cbIconType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbIconType_DrawItem);
            this.cbIconType.SelectedIndexChanged += new System.EventHandler(this.cbIconType_SelectedIndexChanged);
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(5, 5);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 4;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // lbIconType
            // 
            this.lbIconType.AutoSize = true;
            this.lbIconType.Location = new System.Drawing.Point(367, 7);
            this.lbIconType.Name = "lbIconType";
            this.lbIconType.Size = new System.Drawing.Size(36, 17);
            this.lbIconType.TabIndex = 0;
            this.lbIconType.Text = "Icon:";
            // 
            // btnTarget
            // 
            this.btnTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTarget.FlatAppearance.BorderSize = 0;
            this.btnTarget.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTarget.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTarget.ImageIndex = 0;
            this.btnTarget.ImageList = this.imageList2;
            this.btnTarget.Location = new System.Drawing.Point(571, 3);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(25, 25);
            this.btnTarget.TabIndex = 3;
            this.btnTarget.Tag = "0";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "1");
            this.imageList2.Images.SetKeyName(1, "2");
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(168, 4);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(180, 24);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(105, 7);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 0;
            this.lbRemark.Text = "Remark:";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbColor);
            this.P2.Controls.Add(this.pnlColor);
            this.P2.Controls.Add(this.chbSaveDimming);
            this.P2.Controls.Add(this.chbStatus);
            this.P2.Controls.Add(this.chbDimming);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 32);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(600, 32);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // lbColor
            // 
            this.lbColor.AutoSize = true;
            this.lbColor.Location = new System.Drawing.Point(388, 7);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(106, 17);
            this.lbColor.TabIndex = 4;
            this.lbColor.Text = "Status light color:";
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Location = new System.Drawing.Point(500, 3);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(40, 25);
            this.pnlColor.TabIndex = 3;
            this.pnlColor.BackColorChanged += new System.EventHandler(this.pnlColor_BackColorChanged);
            this.pnlColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // chbSaveDimming
            // 
            this.chbSaveDimming.AutoSize = true;
            this.chbSaveDimming.Location = new System.Drawing.Point(230, 5);
            this.chbSaveDimming.Name = "chbSaveDimming";
            this.chbSaveDimming.Size = new System.Drawing.Size(138, 21);
            this.chbSaveDimming.TabIndex = 2;
            this.chbSaveDimming.Text = "Save dimming value";
            this.chbSaveDimming.UseVisualStyleBackColor = true;
            this.chbSaveDimming.CheckedChanged += new System.EventHandler(this.chbSaveDimming_CheckedChanged);
            // 
            // chbStatus
            // 
            this.chbStatus.AutoSize = true;
            this.chbStatus.Location = new System.Drawing.Point(5, 5);
            this.chbStatus.Name = "chbStatus";
            this.chbStatus.Size = new System.Drawing.Size(115, 21);
            this.chbStatus.TabIndex = 1;
            this.chbStatus.Text = "Status indicator";
            this.chbStatus.UseVisualStyleBackColor = true;
            this.chbStatus.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chbDimming
            // 
            this.chbDimming.AutoSize = true;
            this.chbDimming.Location = new System.Drawing.Point(133, 5);
            this.chbDimming.Name = "chbDimming";
            this.chbDimming.Size = new System.Drawing.Size(78, 21);
            this.chbDimming.TabIndex = 0;
            this.chbDimming.Text = "Dimming";
            this.chbDimming.UseVisualStyleBackColor = true;
            this.chbDimming.CheckedChanged += new System.EventHandler(this.chbDimming_CheckedChanged);
            // 
            // pnlTarget
            // 
            this.pnlTarget.Controls.Add(this.PnlView);
            this.pnlTarget.Controls.Add(this.pnlInput);
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTarget.Location = new System.Drawing.Point(0, 64);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(600, 400);
            this.pnlTarget.TabIndex = 3;
            this.pnlTarget.Visible = false;
            this.pnlTarget.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // PnlView
            // 
            this.PnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlView.Location = new System.Drawing.Point(0, 32);
            this.PnlView.Name = "PnlView";
            this.PnlView.Size = new System.Drawing.Size(600, 368);
            this.PnlView.TabIndex = 4;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.btnSave);
            this.pnlInput.Controls.Add(this.txtTo);
            this.pnlInput.Controls.Add(this.txtFrm);
            this.pnlInput.Controls.Add(this.btnSure);
            this.pnlInput.Controls.Add(this.lbTo);
            this.pnlInput.Controls.Add(this.lbFrm);
            this.pnlInput.Controls.Add(this.lbTarget);
            this.pnlInput.Controls.Add(this.rbOff);
            this.pnlInput.Controls.Add(this.rbOn);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInput.Font = new System.Drawing.Font("Calibri", 12F);
            this.pnlInput.Location = new System.Drawing.Point(0, 0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(600, 32);
            this.pnlInput.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSave.Location = new System.Drawing.Point(496, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save target";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTo.Location = new System.Drawing.Point(246, 4);
            this.txtTo.MaxLength = 2;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(60, 24);
            this.txtTo.TabIndex = 4;
            this.txtTo.Text = "1";
            this.txtTo.Leave += new System.EventHandler(this.txtTo_Leave);
            // 
            // txtFrm
            // 
            this.txtFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtFrm.Location = new System.Drawing.Point(153, 4);
            this.txtFrm.MaxLength = 2;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(60, 24);
            this.txtFrm.TabIndex = 3;
            this.txtFrm.Text = "1";
            this.txtFrm.Leave += new System.EventHandler(this.txtFrm_Leave);
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(391, 3);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(100, 25);
            this.btnSure.TabIndex = 5;
            this.btnSure.Text = "Read target";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTo.Location = new System.Drawing.Point(219, 7);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(21, 17);
            this.lbTo.TabIndex = 2;
            this.lbTo.Text = "To";
            // 
            // lbFrm
            // 
            this.lbFrm.AutoSize = true;
            this.lbFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFrm.Location = new System.Drawing.Point(107, 7);
            this.lbFrm.Name = "lbFrm";
            this.lbFrm.Size = new System.Drawing.Size(37, 17);
            this.lbFrm.TabIndex = 1;
            this.lbFrm.Text = "From";
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTarget.Location = new System.Drawing.Point(3, 7);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(103, 17);
            this.lbTarget.TabIndex = 0;
            this.lbTarget.Text = "Target no.(1-99):";
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbOff.Location = new System.Drawing.Point(348, 7);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(45, 18);
            this.rbOff.TabIndex = 43;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "OFF";
            this.rbOff.UseVisualStyleBackColor = true;
            this.rbOff.Visible = false;
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbOn.Location = new System.Drawing.Point(309, 7);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new System.Drawing.Size(41, 18);
            this.rbOn.TabIndex = 44;
            this.rbOn.TabStop = true;
            this.rbOn.Text = "ON";
            this.rbOn.UseVisualStyleBackColor = true;
            this.rbOn.Visible = false;
            this.rbOn.CheckedChanged += new System.EventHandler(this.rbOn_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "回家.png");
            this.imageList1.Images.SetKeyName(1, "浪漫.png");
            this.imageList1.Images.SetKeyName(2, "用餐.png");
            this.imageList1.Images.SetKeyName(3, "睡眠.png");
            this.imageList1.Images.SetKeyName(4, "会议.png");
            this.imageList1.Images.SetKeyName(5, "布防.png");
            this.imageList1.Images.SetKeyName(6, "派对.png");
            this.imageList1.Images.SetKeyName(7, "度假.png");
            this.imageList1.Images.SetKeyName(8, "离家.png");
            this.imageList1.Images.SetKeyName(9, "起床.png");
            this.imageList1.Images.SetKeyName(10, "柔和.png");
            this.imageList1.Images.SetKeyName(11, "灯光.png");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "派对 (2).png");
            this.imageList3.Images.SetKeyName(1, "会议 (1).png");
            this.imageList3.Images.SetKeyName(2, "离家 (1).png");
            this.imageList3.Images.SetKeyName(3, "节能 (1).png");
            this.imageList3.Images.SetKeyName(4, "阅读 (1).png");
            this.imageList3.Images.SetKeyName(5, "音乐 (1).png");
            this.imageList3.Images.SetKeyName(6, "睡觉 (1).png");
            this.imageList3.Images.SetKeyName(7, "浪漫 (1).png");
            this.imageList3.Images.SetKeyName(8, "西餐 (1).png");
            this.imageList3.Images.SetKeyName(9, "烹饪 (2).png");
            this.imageList3.Images.SetKeyName(10, "聚会 (1).png");
            this.imageList3.Images.SetKeyName(11, "品茗 (1).png");
            this.imageList3.Images.SetKeyName(12, "回家 (1).png");
            this.imageList3.Images.SetKeyName(13, "全开 (1).png");
            this.imageList3.Images.SetKeyName(14, "全关 (1).png");
            this.imageList3.Images.SetKeyName(15, "柔和 (1).png");
            this.imageList3.Images.SetKeyName(16, "明亮 (1).png");
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbNum.Location = new System.Drawing.Point(528, 7);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(0, 14);
            this.lbNum.TabIndex = 6;
            // 
            // UserButtonControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlTarget);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserButtonControl";
            this.Size = new System.Drawing.Size(600, 483);
            this.Load += new System.EventHandler(this.UserButtonControl_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.pnlTarget.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.CheckBox chbDimming;
        private System.Windows.Forms.CheckBox chbSaveDimming;
        private System.Windows.Forms.CheckBox chbStatus;
        private System.Windows.Forms.Label lbColor;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lbIconType;
        private System.Windows.Forms.Panel pnlTarget;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.TextBox txtFrm;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.Label lbFrm;
        private System.Windows.Forms.Label lbTarget;
        public System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Panel PnlView;
        public System.Windows.Forms.Button btnTarget;
        private System.Windows.Forms.CheckBox chbEnable;
        public System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox cbIconType;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        public System.Windows.Forms.ComboBox cbButtonType;
        public System.Windows.Forms.RadioButton rbOff;
        public System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.Label lbNum;
    }
}
