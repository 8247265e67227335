namespace ZalteRo
{
    partial class frmSonosTest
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSonosTest));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvDriver = new System.Windows.Forms.TreeView();
            this.imagelisticon = new System.Windows.Forms.ImageList(this.components);
            this.btnChooseArea = new System.Windows.Forms.Button();
            this.lblProName = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.cmsType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteRoom = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvSidandValue = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.cmsType.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSidandValue)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvDriver);
            this.panel1.Controls.Add(this.btnChooseArea);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(265, 586);
            this.panel1.TabIndex = 0;
            // 
            // tvDriver
            // 
            this.tvDriver.BackColor = System.Drawing.SystemColors.Highlight;
            this.tvDriver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDriver.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvDriver.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDriver.ForeColor = System.Drawing.SystemColors.Window;
            this.tvDriver.HideSelection = false;
            this.tvDriver.ImageIndex = 2;
            this.tvDriver.ImageList = this.imagelisticon;
            this.tvDriver.ItemHeight = 40;
            this.tvDriver.LabelEdit = true;
            this.tvDriver.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.tvDriver.Location = new System.Drawing.Point(0, 42);
            this.tvDriver.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tvDriver.Name = "tvDriver";
            this.tvDriver.SelectedImageIndex = 0;
            this.tvDriver.ShowPlusMinus = false;
            this.tvDriver.Size = new System.Drawing.Size(265, 544);
            this.tvDriver.TabIndex = 1;
            this.tvDriver.Visible = false;
            this.tvDriver.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDriver_AfterCheck);
            this.tvDriver.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvDriver_DrawNode);
            this.tvDriver.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDriver_NodeMouseDoubleClick);
            // 
            // imagelisticon
            // 
            this.imagelisticon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelisticon.ImageStream")));
            this.imagelisticon.TransparentColor = System.Drawing.Color.Transparent;
            this.imagelisticon.Images.SetKeyName(0, "选择区域.png");
            this.imagelisticon.Images.SetKeyName(1, "选择区域点亮.png");
            this.imagelisticon.Images.SetKeyName(2, "楼层.png");
            this.imagelisticon.Images.SetKeyName(3, "楼层点亮.png");
            this.imagelisticon.Images.SetKeyName(4, "圆点.png");
            this.imagelisticon.Images.SetKeyName(5, "圆点点亮.png");
            // 
            // btnChooseArea
            // 
            this.btnChooseArea.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnChooseArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChooseArea.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseArea.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnChooseArea.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChooseArea.ImageIndex = 0;
            this.btnChooseArea.ImageList = this.imagelisticon;
            this.btnChooseArea.Location = new System.Drawing.Point(0, 0);
            this.btnChooseArea.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnChooseArea.Name = "btnChooseArea";
            this.btnChooseArea.Size = new System.Drawing.Size(265, 42);
            this.btnChooseArea.TabIndex = 0;
            this.btnChooseArea.Text = "Driver  ＞";
            this.btnChooseArea.UseVisualStyleBackColor = false;
            this.btnChooseArea.Click += new System.EventHandler(this.btnChooseArea_Click);
            // 
            // lblProName
            // 
            this.lblProName.BackColor = System.Drawing.Color.White;
            this.lblProName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProName.Font = new System.Drawing.Font("幼圆", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblProName.Location = new System.Drawing.Point(0, 28);
            this.lblProName.Name = "lblProName";
            this.lblProName.Size = new System.Drawing.Size(1313, 52);
            this.lblProName.TabIndex = 4;
            this.lblProName.Text = "   Program Name";
            // 
            // lblTop
            // 
            this.lblTop.BackColor = System.Drawing.Color.White;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTop.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblTop.Location = new System.Drawing.Point(0, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(1313, 28);
            this.lblTop.TabIndex = 5;
            this.lblTop.DoubleClick += new System.EventHandler(this.lblTop_DoubleClick);
            // 
            // cmsType
            // 
            this.cmsType.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteRoom});
            this.cmsType.Name = "contextMenuStrip2";
            this.cmsType.Size = new System.Drawing.Size(115, 30);
            // 
            // tsmiDeleteRoom
            // 
            this.tsmiDeleteRoom.Name = "tsmiDeleteRoom";
            this.tsmiDeleteRoom.Size = new System.Drawing.Size(114, 26);
            this.tsmiDeleteRoom.Text = "测试";
            this.tsmiDeleteRoom.Click += new System.EventHandler(this.tsmiTest_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvSidandValue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(265, 80);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1048, 586);
            this.panel2.TabIndex = 1;
            // 
            // dgvSidandValue
            // 
            this.dgvSidandValue.AllowUserToAddRows = false;
            this.dgvSidandValue.AllowUserToResizeRows = false;
            this.dgvSidandValue.BackgroundColor = System.Drawing.Color.White;
            this.dgvSidandValue.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dgvSidandValue.ColumnHeadersHeight = 46;
            this.dgvSidandValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl7,
            this.cl3,
            this.cl4,
            this.cl5,
            this.cl6});
            this.dgvSidandValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSidandValue.Location = new System.Drawing.Point(0, 0);
            this.dgvSidandValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvSidandValue.Name = "dgvSidandValue";
            this.dgvSidandValue.RowHeadersVisible = false;
            this.dgvSidandValue.RowTemplate.Height = 40;
            this.dgvSidandValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSidandValue.Size = new System.Drawing.Size(1048, 586);
            this.dgvSidandValue.TabIndex = 3;
            this.dgvSidandValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvSidandValue_Scroll);
            this.dgvSidandValue.SizeChanged += new System.EventHandler(this.dgvSidandValue_SizeChanged);
            this.dgvSidandValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSidandValue_MouseDown);
            // 
            // cl1
            // 
            this.cl1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl1.FillWeight = 20F;
            this.cl1.HeaderText = "类型";
            this.cl1.Name = "cl1";
            // 
            // cl2
            // 
            this.cl2.HeaderText = "属性类型";
            this.cl2.Name = "cl2";
            this.cl2.Visible = false;
            this.cl2.Width = 320;
            // 
            // cl7
            // 
            this.cl7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl7.FillWeight = 20F;
            this.cl7.HeaderText = "属性类型";
            this.cl7.Name = "cl7";
            // 
            // cl3
            // 
            this.cl3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl3.FillWeight = 20F;
            this.cl3.HeaderText = "SID";
            this.cl3.Name = "cl3";
            // 
            // cl4
            // 
            this.cl4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl4.FillWeight = 40F;
            this.cl4.HeaderText = "测试Value值";
            this.cl4.Name = "cl4";
            this.cl4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl4.Visible = false;
            // 
            // cl5
            // 
            this.cl5.HeaderText = "bytTargetType";
            this.cl5.Name = "cl5";
            this.cl5.Visible = false;
            // 
            // cl6
            // 
            this.cl6.HeaderText = "bytPropertie";
            this.cl6.Name = "cl6";
            this.cl6.Visible = false;
            // 
            // frmSonosTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1313, 666);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblProName);
            this.Controls.Add(this.lblTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmSonosTest";
            this.Opacity = 0D;
            this.Text = "SonosTest";
            this.Load += new System.EventHandler(this.frmSonosTest_Load);
            this.panel1.ResumeLayout(false);
            this.cmsType.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSidandValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnChooseArea;
        private System.Windows.Forms.TreeView tvDriver;
        public System.Windows.Forms.Label lblProName;
        public System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.ContextMenuStrip cmsType;
        private System.Windows.Forms.ImageList imagelisticon;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvSidandValue;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
    }
}
