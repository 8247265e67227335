namespace ZalteRo
{
    partial class _2ndCurtainUc
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_2ndCurtainUc));
            this.cbCloseChannel = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cbOpenChannel = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numRunTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numCloseDelay = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numOpenDelay = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.numQuery = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.txtCurtainDev = new System.Windows.Forms.TextBox();
            this.numCurtain = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtCurtainSub = new System.Windows.Forms.TextBox();
            this.pnlExternal = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSubtype = new System.Windows.Forms.ComboBox();
            this.pnlInternal = new System.Windows.Forms.Panel();
            this.pnlLable = new System.Windows.Forms.Panel();
            this.lblNo = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbACType = new System.Windows.Forms.Label();
            this.cbCurtainType = new System.Windows.Forms.ComboBox();
            this.pnlTemperatureType = new System.Windows.Forms.Panel();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.btnShow = new System.Windows.Forms.Button();
            this.pnlACBasic = new System.Windows.Forms.Panel();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRunTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCloseDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOpenDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurtain)).BeginInit();
            this.pnlExternal.SuspendLayout();
            this.pnlInternal.SuspendLayout();
            this.pnlLable.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlTemperatureType.SuspendLayout();
            this.pnlACBasic.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbCloseChannel
            // 
            this.cbCloseChannel.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbCloseChannel.FormattingEnabled = true;
            this.cbCloseChannel.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbCloseChannel.Location = new System.Drawing.Point(257, 8);
            this.cbCloseChannel.Name = "cbCloseChannel";
            this.cbCloseChannel.Size = new System.Drawing.Size(84, 23);
            this.cbCloseChannel.TabIndex = 128;
            this.cbCloseChannel.DropDown += new System.EventHandler(this.cbCloseChannel_DropDown);
            this.cbCloseChannel.SelectedIndexChanged += new System.EventHandler(this.cbCloseChannel_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(153, 10);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(66, 17);
            this.label36.TabIndex = 111;
            this.label36.Text = "Device ID:";
            // 
            // cbOpenChannel
            // 
            this.cbOpenChannel.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbOpenChannel.FormattingEnabled = true;
            this.cbOpenChannel.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbOpenChannel.Location = new System.Drawing.Point(75, 8);
            this.cbOpenChannel.Name = "cbOpenChannel";
            this.cbOpenChannel.Size = new System.Drawing.Size(87, 23);
            this.cbOpenChannel.TabIndex = 127;
            this.cbOpenChannel.DropDown += new System.EventHandler(this.cbOpenChannel_DropDown);
            this.cbOpenChannel.SelectedIndexChanged += new System.EventHandler(this.cbOpenChannel_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Gainsboro;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Dock = System.Windows.Forms.DockStyle.Top;
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(757, 22);
            this.label23.TabIndex = 131;
            this.label23.Text = "Channel Select";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 11);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 17);
            this.label21.TabIndex = 124;
            this.label21.Text = "Open:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(191, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 17);
            this.label22.TabIndex = 125;
            this.label22.Text = "Close:";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Gainsboro;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Location = new System.Drawing.Point(0, 62);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(757, 22);
            this.label16.TabIndex = 133;
            this.label16.Text = "Delay Setting";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cbCloseChannel);
            this.panel6.Controls.Add(this.cbOpenChannel);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.label22);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 22);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(757, 40);
            this.panel6.TabIndex = 132;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.numRunTime);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.numCloseDelay);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.numOpenDelay);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 84);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(757, 47);
            this.panel5.TabIndex = 134;
            // 
            // numRunTime
            // 
            this.numRunTime.Location = new System.Drawing.Point(559, 11);
            this.numRunTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRunTime.Name = "numRunTime";
            this.numRunTime.Size = new System.Drawing.Size(60, 24);
            this.numRunTime.TabIndex = 125;
            this.numRunTime.ValueChanged += new System.EventHandler(this.numRunTime_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(446, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 17);
            this.label3.TabIndex = 124;
            this.label3.Text = "Run Time(S):";
            // 
            // numCloseDelay
            // 
            this.numCloseDelay.Location = new System.Drawing.Point(344, 11);
            this.numCloseDelay.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numCloseDelay.Name = "numCloseDelay";
            this.numCloseDelay.Size = new System.Drawing.Size(60, 24);
            this.numCloseDelay.TabIndex = 123;
            this.numCloseDelay.ValueChanged += new System.EventHandler(this.numCloseDelay_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(240, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 122;
            this.label1.Text = "Close Delay(S):";
            // 
            // numOpenDelay
            // 
            this.numOpenDelay.Location = new System.Drawing.Point(121, 11);
            this.numOpenDelay.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numOpenDelay.Name = "numOpenDelay";
            this.numOpenDelay.Size = new System.Drawing.Size(60, 24);
            this.numOpenDelay.TabIndex = 119;
            this.numOpenDelay.ValueChanged += new System.EventHandler(this.numOpenDelay_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 17);
            this.label14.TabIndex = 118;
            this.label14.Text = "Open Delay(S):";
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.Color.Black;
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 235);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(757, 2);
            this.pnlButton.TabIndex = 15;
            // 
            // numQuery
            // 
            this.numQuery.Location = new System.Drawing.Point(559, 8);
            this.numQuery.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numQuery.Name = "numQuery";
            this.numQuery.Size = new System.Drawing.Size(60, 24);
            this.numQuery.TabIndex = 121;
            this.numQuery.ValueChanged += new System.EventHandler(this.numQuery_ValueChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(446, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(107, 17);
            this.label37.TabIndex = 120;
            this.label37.Text = "Query Interval(S):";
            // 
            // txtCurtainDev
            // 
            this.txtCurtainDev.Location = new System.Drawing.Point(221, 7);
            this.txtCurtainDev.Name = "txtCurtainDev";
            this.txtCurtainDev.Size = new System.Drawing.Size(62, 24);
            this.txtCurtainDev.TabIndex = 115;
            this.txtCurtainDev.TextChanged += new System.EventHandler(this.txtCurtainDev_TextChanged);
            // 
            // numCurtain
            // 
            this.numCurtain.Location = new System.Drawing.Point(375, 8);
            this.numCurtain.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCurtain.Name = "numCurtain";
            this.numCurtain.Size = new System.Drawing.Size(46, 24);
            this.numCurtain.TabIndex = 113;
            this.numCurtain.ValueChanged += new System.EventHandler(this.numCurtain_ValueChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(293, 10);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(76, 17);
            this.label34.TabIndex = 112;
            this.label34.Text = "Curtain No.:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 10);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(67, 17);
            this.label35.TabIndex = 110;
            this.label35.Text = "Subnet ID:";
            // 
            // txtCurtainSub
            // 
            this.txtCurtainSub.Location = new System.Drawing.Point(85, 7);
            this.txtCurtainSub.Name = "txtCurtainSub";
            this.txtCurtainSub.Size = new System.Drawing.Size(62, 24);
            this.txtCurtainSub.TabIndex = 114;
            this.txtCurtainSub.TextChanged += new System.EventHandler(this.txtCurtainSub_TextChanged);
            // 
            // pnlExternal
            // 
            this.pnlExternal.Controls.Add(this.label2);
            this.pnlExternal.Controls.Add(this.cbSubtype);
            this.pnlExternal.Controls.Add(this.numQuery);
            this.pnlExternal.Controls.Add(this.label37);
            this.pnlExternal.Controls.Add(this.txtCurtainDev);
            this.pnlExternal.Controls.Add(this.numCurtain);
            this.pnlExternal.Controls.Add(this.label34);
            this.pnlExternal.Controls.Add(this.label35);
            this.pnlExternal.Controls.Add(this.txtCurtainSub);
            this.pnlExternal.Controls.Add(this.label36);
            this.pnlExternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExternal.Location = new System.Drawing.Point(0, 165);
            this.pnlExternal.Name = "pnlExternal";
            this.pnlExternal.Size = new System.Drawing.Size(757, 70);
            this.pnlExternal.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 17);
            this.label2.TabIndex = 122;
            this.label2.Text = "Subtype:";
            // 
            // cbSubtype
            // 
            this.cbSubtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubtype.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSubtype.FormattingEnabled = true;
            this.cbSubtype.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbSubtype.Location = new System.Drawing.Point(85, 37);
            this.cbSubtype.Name = "cbSubtype";
            this.cbSubtype.Size = new System.Drawing.Size(130, 23);
            this.cbSubtype.TabIndex = 123;
            this.cbSubtype.SelectedIndexChanged += new System.EventHandler(this.cbSubtype_SelectedIndexChanged);
            // 
            // pnlInternal
            // 
            this.pnlInternal.Controls.Add(this.panel5);
            this.pnlInternal.Controls.Add(this.label16);
            this.pnlInternal.Controls.Add(this.panel6);
            this.pnlInternal.Controls.Add(this.label23);
            this.pnlInternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInternal.Location = new System.Drawing.Point(0, 34);
            this.pnlInternal.Name = "pnlInternal";
            this.pnlInternal.Size = new System.Drawing.Size(757, 131);
            this.pnlInternal.TabIndex = 11;
            // 
            // pnlLable
            // 
            this.pnlLable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.pnlLable.Controls.Add(this.lblNo);
            this.pnlLable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLable.Location = new System.Drawing.Point(0, 0);
            this.pnlLable.Name = "pnlLable";
            this.pnlLable.Size = new System.Drawing.Size(65, 34);
            this.pnlLable.TabIndex = 11;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(230)))));
            this.lblNo.Location = new System.Drawing.Point(4, 9);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(49, 17);
            this.lblNo.TabIndex = 1;
            this.lblNo.Text = "Curtain";
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(6, 8);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 1;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(71, 5);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(150, 24);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(65, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(235, 34);
            this.pnlRemark.TabIndex = 6;
            // 
            // lbACType
            // 
            this.lbACType.AutoSize = true;
            this.lbACType.Location = new System.Drawing.Point(6, 8);
            this.lbACType.Name = "lbACType";
            this.lbACType.Size = new System.Drawing.Size(81, 17);
            this.lbACType.TabIndex = 0;
            this.lbACType.Text = "Curtain type:";
            // 
            // cbCurtainType
            // 
            this.cbCurtainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurtainType.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbCurtainType.FormattingEnabled = true;
            this.cbCurtainType.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbCurtainType.Location = new System.Drawing.Point(92, 5);
            this.cbCurtainType.Name = "cbCurtainType";
            this.cbCurtainType.Size = new System.Drawing.Size(136, 23);
            this.cbCurtainType.TabIndex = 2;
            this.cbCurtainType.SelectedIndexChanged += new System.EventHandler(this.cbCurtainType_SelectedIndexChanged);
            // 
            // pnlTemperatureType
            // 
            this.pnlTemperatureType.Controls.Add(this.lbACType);
            this.pnlTemperatureType.Controls.Add(this.cbCurtainType);
            this.pnlTemperatureType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureType.Location = new System.Drawing.Point(300, 0);
            this.pnlTemperatureType.Name = "pnlTemperatureType";
            this.pnlTemperatureType.Size = new System.Drawing.Size(272, 34);
            this.pnlTemperatureType.TabIndex = 9;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "1");
            this.imageList2.Images.SetKeyName(1, "2");
            // 
            // btnShow
            // 
            this.btnShow.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.ImageIndex = 0;
            this.btnShow.ImageList = this.imageList2;
            this.btnShow.Location = new System.Drawing.Point(732, 0);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(25, 34);
            this.btnShow.TabIndex = 10;
            this.btnShow.Tag = "0";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // pnlACBasic
            // 
            this.pnlACBasic.AutoScroll = true;
            this.pnlACBasic.Controls.Add(this.btnShow);
            this.pnlACBasic.Controls.Add(this.pnlTemperatureType);
            this.pnlACBasic.Controls.Add(this.pnlRemark);
            this.pnlACBasic.Controls.Add(this.pnlLable);
            this.pnlACBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlACBasic.Location = new System.Drawing.Point(0, 0);
            this.pnlACBasic.Name = "pnlACBasic";
            this.pnlACBasic.Size = new System.Drawing.Size(757, 34);
            this.pnlACBasic.TabIndex = 8;
            // 
            // _2ndCurtainUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlExternal);
            this.Controls.Add(this.pnlInternal);
            this.Controls.Add(this.pnlACBasic);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_2ndCurtainUc";
            this.Size = new System.Drawing.Size(757, 36);
            this.Load += new System.EventHandler(this._2ndCurtainUc_Load);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRunTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCloseDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOpenDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurtain)).EndInit();
            this.pnlExternal.ResumeLayout(false);
            this.pnlExternal.PerformLayout();
            this.pnlInternal.ResumeLayout(false);
            this.pnlLable.ResumeLayout(false);
            this.pnlLable.PerformLayout();
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlTemperatureType.ResumeLayout(false);
            this.pnlTemperatureType.PerformLayout();
            this.pnlACBasic.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public bool isLoading;
        public HotelModule2nd oHotelModule2nd;
        public int iIndex;
        public System.Windows.Forms.DataGridView dgv;
        public string[] sCurtainUsed = new string[22];
        private System.Windows.Forms.ComboBox cbCloseChannel;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cbOpenChannel;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.NumericUpDown numRunTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numCloseDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numOpenDelay;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.NumericUpDown numQuery;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtCurtainDev;
        private System.Windows.Forms.NumericUpDown numCurtain;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtCurtainSub;
        private System.Windows.Forms.Panel pnlExternal;
        private System.Windows.Forms.Panel pnlInternal;
        private System.Windows.Forms.Panel pnlLable;
        public System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbACType;
        private System.Windows.Forms.ComboBox cbCurtainType;
        private System.Windows.Forms.Panel pnlTemperatureType;
        private System.Windows.Forms.ImageList imageList2;
        public System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Panel pnlACBasic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSubtype;
    }
}
