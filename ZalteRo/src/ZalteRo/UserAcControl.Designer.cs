namespace ZalteRo
{
    partial class UserAcControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.P6 = new System.Windows.Forms.Panel();
            this.pnlTemperatureType = new System.Windows.Forms.Panel();
            this.lbTemperatureType = new System.Windows.Forms.Label();
            this.cbTempType = new System.Windows.Forms.ComboBox();
            this.pnlWorkMode = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlHvac = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHvacDev = new System.Windows.Forms.TextBox();
            this.NumAC = new System.Windows.Forms.NumericUpDown();
            this.lbACNum = new System.Windows.Forms.Label();
            this.lbHVACSubID = new System.Windows.Forms.Label();
            this.txtHvacSub = new System.Windows.Forms.TextBox();
            this.lbHVACDevID = new System.Windows.Forms.Label();
            this.lbHvac = new System.Windows.Forms.Label();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.chbListMode = new System.Windows.Forms.CheckedListBox();
            this.lbMode = new System.Windows.Forms.Label();
            this.pnlFan = new System.Windows.Forms.Panel();
            this.chbListFAN = new System.Windows.Forms.CheckedListBox();
            this.lbFAN = new System.Windows.Forms.Label();
            this.P3 = new System.Windows.Forms.Panel();
            this.pnlTemperatureSource = new System.Windows.Forms.Panel();
            this.pnlTemperatureSource1 = new System.Windows.Forms.Panel();
            this.txtTempSource3 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource4 = new System.Windows.Forms.Label();
            this.txtTempSource2 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource2 = new System.Windows.Forms.Label();
            this.txtTempSource1 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource3 = new System.Windows.Forms.Label();
            this.lbTemperatureSource1 = new System.Windows.Forms.Label();
            this.cbHeatSensor1 = new System.Windows.Forms.ComboBox();
            this.lbTemperatureSource = new System.Windows.Forms.Label();
            this.P4 = new System.Windows.Forms.Panel();
            this.pnlTempCompen = new System.Windows.Forms.Panel();
            this.pnlTempCompen1 = new System.Windows.Forms.Panel();
            this.lbCompenValue = new System.Windows.Forms.Label();
            this.sbCompensate = new System.Windows.Forms.HScrollBar();
            this.lbCompen = new System.Windows.Forms.Label();
            this.lbTempCompensate = new System.Windows.Forms.Label();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.pnlRang1 = new System.Windows.Forms.Panel();
            this.lbHValue1 = new System.Windows.Forms.Label();
            this.sbH1 = new System.Windows.Forms.HScrollBar();
            this.lbLValue1 = new System.Windows.Forms.Label();
            this.sbL1 = new System.Windows.Forms.HScrollBar();
            this.lbH1 = new System.Windows.Forms.Label();
            this.lbL1 = new System.Windows.Forms.Label();
            this.lbRange = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.chbShowTemperature = new System.Windows.Forms.CheckBox();
            this.chbWind = new System.Windows.Forms.CheckBox();
            this.chbPower = new System.Windows.Forms.CheckBox();
            this.P7 = new System.Windows.Forms.Panel();
            this.lbDifferentSetting = new System.Windows.Forms.Label();
            this.sbDifferentSetting = new System.Windows.Forms.HScrollBar();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlSwingDisplay = new System.Windows.Forms.Panel();
            this.chbSwing4 = new System.Windows.Forms.CheckBox();
            this.chbSwing3 = new System.Windows.Forms.CheckBox();
            this.chbSwing2 = new System.Windows.Forms.CheckBox();
            this.ckbNoswing = new System.Windows.Forms.CheckBox();
            this.lbSwing = new System.Windows.Forms.Label();
            this.btnIrList = new System.Windows.Forms.Button();
            this.P1.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlEnable.SuspendLayout();
            this.P6.SuspendLayout();
            this.pnlTemperatureType.SuspendLayout();
            this.pnlWorkMode.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlHvac.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).BeginInit();
            this.pnlMode.SuspendLayout();
            this.pnlFan.SuspendLayout();
            this.P3.SuspendLayout();
            this.pnlTemperatureSource.SuspendLayout();
            this.pnlTemperatureSource1.SuspendLayout();
            this.P4.SuspendLayout();
            this.pnlTempCompen.SuspendLayout();
            this.pnlTempCompen1.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.pnlRang1.SuspendLayout();
            this.P5.SuspendLayout();
            this.P7.SuspendLayout();
            this.pnlSwingDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btnIrList);
            this.P1.Controls.Add(this.pnlRemark);
            this.P1.Controls.Add(this.pnlEnable);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(598, 35);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(85, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(235, 35);
            this.pnlRemark.TabIndex = 4;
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
            // pnlEnable
            // 
            this.pnlEnable.Controls.Add(this.chbEnable);
            this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnable.Location = new System.Drawing.Point(0, 0);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(85, 35);
            this.pnlEnable.TabIndex = 3;
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(8, 5);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 0;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // P6
            // 
            this.P6.Controls.Add(this.pnlTemperatureType);
            this.P6.Controls.Add(this.pnlWorkMode);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 35);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(598, 35);
            this.P6.TabIndex = 5;
            this.P6.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlTemperatureType
            // 
            this.pnlTemperatureType.Controls.Add(this.lbTemperatureType);
            this.pnlTemperatureType.Controls.Add(this.cbTempType);
            this.pnlTemperatureType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureType.Location = new System.Drawing.Point(320, 0);
            this.pnlTemperatureType.Name = "pnlTemperatureType";
            this.pnlTemperatureType.Size = new System.Drawing.Size(252, 35);
            this.pnlTemperatureType.TabIndex = 8;
            // 
            // lbTemperatureType
            // 
            this.lbTemperatureType.AutoSize = true;
            this.lbTemperatureType.Location = new System.Drawing.Point(6, 8);
            this.lbTemperatureType.Name = "lbTemperatureType";
            this.lbTemperatureType.Size = new System.Drawing.Size(114, 17);
            this.lbTemperatureType.TabIndex = 0;
            this.lbTemperatureType.Text = "Temperature type:";
            // 
            // cbTempType
            // 
            this.cbTempType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempType.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTempType.FormattingEnabled = true;
            this.cbTempType.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbTempType.Location = new System.Drawing.Point(126, 5);
            this.cbTempType.Name = "cbTempType";
            this.cbTempType.Size = new System.Drawing.Size(107, 23);
            this.cbTempType.TabIndex = 2;
            this.cbTempType.SelectedIndexChanged += new System.EventHandler(this.cbTempType_SelectedIndexChanged);
            // 
            // pnlWorkMode
            // 
            this.pnlWorkMode.Controls.Add(this.label1);
            this.pnlWorkMode.Controls.Add(this.cbMode);
            this.pnlWorkMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlWorkMode.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkMode.Name = "pnlWorkMode";
            this.pnlWorkMode.Size = new System.Drawing.Size(320, 35);
            this.pnlWorkMode.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 10F);
            this.label1.Location = new System.Drawing.Point(5, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Operation ways:";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(111, 6);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(121, 22);
            this.cbMode.TabIndex = 3;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.pnlHvac);
            this.P2.Controls.Add(this.pnlMode);
            this.P2.Controls.Add(this.pnlFan);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 70);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(598, 133);
            this.P2.TabIndex = 7;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlHvac
            // 
            this.pnlHvac.AllowDrop = true;
            this.pnlHvac.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHvac.Controls.Add(this.panel2);
            this.pnlHvac.Controls.Add(this.lbHvac);
            this.pnlHvac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHvac.Location = new System.Drawing.Point(320, 0);
            this.pnlHvac.Name = "pnlHvac";
            this.pnlHvac.Size = new System.Drawing.Size(278, 133);
            this.pnlHvac.TabIndex = 2;
            this.pnlHvac.Tag = "1";
            this.pnlHvac.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlHvac_DragDrop);
            this.pnlHvac.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlHvac_DragEnter);
            this.pnlHvac.DragLeave += new System.EventHandler(this.pnlHvac_DragLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtHvacDev);
            this.panel2.Controls.Add(this.NumAC);
            this.panel2.Controls.Add(this.lbACNum);
            this.panel2.Controls.Add(this.lbHVACSubID);
            this.panel2.Controls.Add(this.txtHvacSub);
            this.panel2.Controls.Add(this.lbHVACDevID);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(276, 109);
            this.panel2.TabIndex = 1;
            // 
            // txtHvacDev
            // 
            this.txtHvacDev.Location = new System.Drawing.Point(125, 41);
            this.txtHvacDev.Name = "txtHvacDev";
            this.txtHvacDev.Size = new System.Drawing.Size(107, 24);
            this.txtHvacDev.TabIndex = 109;
            this.txtHvacDev.TextChanged += new System.EventHandler(this.txtHvacDev_TextChanged);
            this.txtHvacDev.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // NumAC
            // 
            this.NumAC.Location = new System.Drawing.Point(125, 75);
            this.NumAC.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.NumAC.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumAC.Name = "NumAC";
            this.NumAC.Size = new System.Drawing.Size(107, 24);
            this.NumAC.TabIndex = 107;
            this.NumAC.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumAC.ValueChanged += new System.EventHandler(this.NumAC_ValueChanged);
            // 
            // lbACNum
            // 
            this.lbACNum.AutoSize = true;
            this.lbACNum.Location = new System.Drawing.Point(53, 78);
            this.lbACNum.Name = "lbACNum";
            this.lbACNum.Size = new System.Drawing.Size(66, 17);
            this.lbACNum.TabIndex = 106;
            this.lbACNum.Text = "HVAC No.:";
            // 
            // lbHVACSubID
            // 
            this.lbHVACSubID.AutoSize = true;
            this.lbHVACSubID.Location = new System.Drawing.Point(52, 11);
            this.lbHVACSubID.Name = "lbHVACSubID";
            this.lbHVACSubID.Size = new System.Drawing.Size(67, 17);
            this.lbHVACSubID.TabIndex = 104;
            this.lbHVACSubID.Text = "Subnet ID:";
            // 
            // txtHvacSub
            // 
            this.txtHvacSub.Location = new System.Drawing.Point(125, 7);
            this.txtHvacSub.Name = "txtHvacSub";
            this.txtHvacSub.Size = new System.Drawing.Size(107, 24);
            this.txtHvacSub.TabIndex = 108;
            this.txtHvacSub.TextChanged += new System.EventHandler(this.txtHvacSub_TextChanged);
            this.txtHvacSub.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // lbHVACDevID
            // 
            this.lbHVACDevID.AutoSize = true;
            this.lbHVACDevID.Location = new System.Drawing.Point(53, 45);
            this.lbHVACDevID.Name = "lbHVACDevID";
            this.lbHVACDevID.Size = new System.Drawing.Size(66, 17);
            this.lbHVACDevID.TabIndex = 105;
            this.lbHVACDevID.Text = "Device ID:";
            // 
            // lbHvac
            // 
            this.lbHvac.BackColor = System.Drawing.Color.Gainsboro;
            this.lbHvac.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHvac.Location = new System.Drawing.Point(0, 0);
            this.lbHvac.Name = "lbHvac";
            this.lbHvac.Size = new System.Drawing.Size(276, 22);
            this.lbHvac.TabIndex = 0;
            this.lbHvac.Text = "HVAC ";
            this.lbHvac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMode
            // 
            this.pnlMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMode.Controls.Add(this.chbListMode);
            this.pnlMode.Controls.Add(this.lbMode);
            this.pnlMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMode.Location = new System.Drawing.Point(160, 0);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new System.Drawing.Size(160, 133);
            this.pnlMode.TabIndex = 1;
            // 
            // chbListMode
            // 
            this.chbListMode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbListMode.CheckOnClick = true;
            this.chbListMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbListMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbListMode.FormattingEnabled = true;
            this.chbListMode.Items.AddRange(new object[] {
            "Cooling",
            "Heating",
            "FAN",
            "Auto",
            "Dry"});
            this.chbListMode.Location = new System.Drawing.Point(0, 22);
            this.chbListMode.Margin = new System.Windows.Forms.Padding(4);
            this.chbListMode.Name = "chbListMode";
            this.chbListMode.Size = new System.Drawing.Size(158, 109);
            this.chbListMode.TabIndex = 7;
            this.chbListMode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbListMode_ItemCheck);
            // 
            // lbMode
            // 
            this.lbMode.BackColor = System.Drawing.Color.Gainsboro;
            this.lbMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbMode.Location = new System.Drawing.Point(0, 0);
            this.lbMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(158, 22);
            this.lbMode.TabIndex = 6;
            this.lbMode.Text = "Mode:";
            this.lbMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFan
            // 
            this.pnlFan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFan.Controls.Add(this.chbListFAN);
            this.pnlFan.Controls.Add(this.lbFAN);
            this.pnlFan.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFan.Location = new System.Drawing.Point(0, 0);
            this.pnlFan.Name = "pnlFan";
            this.pnlFan.Size = new System.Drawing.Size(160, 133);
            this.pnlFan.TabIndex = 0;
            // 
            // chbListFAN
            // 
            this.chbListFAN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbListFAN.CheckOnClick = true;
            this.chbListFAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbListFAN.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbListFAN.FormattingEnabled = true;
            this.chbListFAN.Items.AddRange(new object[] {
            "Auto",
            "High",
            "Medium",
            "Low"});
            this.chbListFAN.Location = new System.Drawing.Point(0, 22);
            this.chbListFAN.Margin = new System.Windows.Forms.Padding(4);
            this.chbListFAN.Name = "chbListFAN";
            this.chbListFAN.Size = new System.Drawing.Size(158, 109);
            this.chbListFAN.TabIndex = 5;
            this.chbListFAN.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbListFAN_ItemCheck);
            // 
            // lbFAN
            // 
            this.lbFAN.BackColor = System.Drawing.Color.Gainsboro;
            this.lbFAN.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFAN.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFAN.Location = new System.Drawing.Point(0, 0);
            this.lbFAN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbFAN.Name = "lbFAN";
            this.lbFAN.Size = new System.Drawing.Size(158, 22);
            this.lbFAN.TabIndex = 4;
            this.lbFAN.Text = "FAN Speed";
            this.lbFAN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pnlTemperatureSource);
            this.P3.Controls.Add(this.P4);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 203);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(598, 160);
            this.P3.TabIndex = 8;
            this.P3.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlTemperatureSource
            // 
            this.pnlTemperatureSource.AllowDrop = true;
            this.pnlTemperatureSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTemperatureSource.Controls.Add(this.pnlTemperatureSource1);
            this.pnlTemperatureSource.Controls.Add(this.lbTemperatureSource);
            this.pnlTemperatureSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTemperatureSource.Location = new System.Drawing.Point(320, 0);
            this.pnlTemperatureSource.Name = "pnlTemperatureSource";
            this.pnlTemperatureSource.Size = new System.Drawing.Size(278, 160);
            this.pnlTemperatureSource.TabIndex = 3;
            this.pnlTemperatureSource.Tag = "2";
            this.pnlTemperatureSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlHvac_DragDrop);
            this.pnlTemperatureSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlHvac_DragEnter);
            this.pnlTemperatureSource.DragLeave += new System.EventHandler(this.pnlHvac_DragLeave);
            // 
            // pnlTemperatureSource1
            // 
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource3);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource4);
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource2);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource2);
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource1);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource3);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource1);
            this.pnlTemperatureSource1.Controls.Add(this.cbHeatSensor1);
            this.pnlTemperatureSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTemperatureSource1.Location = new System.Drawing.Point(0, 22);
            this.pnlTemperatureSource1.Name = "pnlTemperatureSource1";
            this.pnlTemperatureSource1.Size = new System.Drawing.Size(276, 136);
            this.pnlTemperatureSource1.TabIndex = 1;
            // 
            // txtTempSource3
            // 
            this.txtTempSource3.Location = new System.Drawing.Point(125, 98);
            this.txtTempSource3.Name = "txtTempSource3";
            this.txtTempSource3.Size = new System.Drawing.Size(107, 24);
            this.txtTempSource3.TabIndex = 115;
            this.txtTempSource3.TextChanged += new System.EventHandler(this.txtTempSource3_TextChanged);
            this.txtTempSource3.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // lbTemperatureSource4
            // 
            this.lbTemperatureSource4.AutoSize = true;
            this.lbTemperatureSource4.Location = new System.Drawing.Point(7, 101);
            this.lbTemperatureSource4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTemperatureSource4.Name = "lbTemperatureSource4";
            this.lbTemperatureSource4.Size = new System.Drawing.Size(53, 17);
            this.lbTemperatureSource4.TabIndex = 114;
            this.lbTemperatureSource4.Text = "Channel";
            // 
            // txtTempSource2
            // 
            this.txtTempSource2.Location = new System.Drawing.Point(125, 66);
            this.txtTempSource2.Name = "txtTempSource2";
            this.txtTempSource2.Size = new System.Drawing.Size(107, 24);
            this.txtTempSource2.TabIndex = 113;
            this.txtTempSource2.TextChanged += new System.EventHandler(this.txtTempSource2_TextChanged);
            this.txtTempSource2.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // lbTemperatureSource2
            // 
            this.lbTemperatureSource2.AutoSize = true;
            this.lbTemperatureSource2.Location = new System.Drawing.Point(6, 38);
            this.lbTemperatureSource2.Name = "lbTemperatureSource2";
            this.lbTemperatureSource2.Size = new System.Drawing.Size(67, 17);
            this.lbTemperatureSource2.TabIndex = 110;
            this.lbTemperatureSource2.Text = "Subnet ID:";
            // 
            // txtTempSource1
            // 
            this.txtTempSource1.Location = new System.Drawing.Point(125, 35);
            this.txtTempSource1.Name = "txtTempSource1";
            this.txtTempSource1.Size = new System.Drawing.Size(107, 24);
            this.txtTempSource1.TabIndex = 112;
            this.txtTempSource1.TextChanged += new System.EventHandler(this.txtTempSource1_TextChanged);
            this.txtTempSource1.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // lbTemperatureSource3
            // 
            this.lbTemperatureSource3.AutoSize = true;
            this.lbTemperatureSource3.Location = new System.Drawing.Point(7, 69);
            this.lbTemperatureSource3.Name = "lbTemperatureSource3";
            this.lbTemperatureSource3.Size = new System.Drawing.Size(66, 17);
            this.lbTemperatureSource3.TabIndex = 111;
            this.lbTemperatureSource3.Text = "Device ID:";
            // 
            // lbTemperatureSource1
            // 
            this.lbTemperatureSource1.AutoSize = true;
            this.lbTemperatureSource1.Location = new System.Drawing.Point(5, 7);
            this.lbTemperatureSource1.Name = "lbTemperatureSource1";
            this.lbTemperatureSource1.Size = new System.Drawing.Size(78, 17);
            this.lbTemperatureSource1.TabIndex = 4;
            this.lbTemperatureSource1.Text = "Source type:";
            // 
            // cbHeatSensor1
            // 
            this.cbHeatSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor1.FormattingEnabled = true;
            this.cbHeatSensor1.Location = new System.Drawing.Point(125, 4);
            this.cbHeatSensor1.Margin = new System.Windows.Forms.Padding(4);
            this.cbHeatSensor1.Name = "cbHeatSensor1";
            this.cbHeatSensor1.Size = new System.Drawing.Size(107, 23);
            this.cbHeatSensor1.TabIndex = 3;
            this.cbHeatSensor1.SelectedIndexChanged += new System.EventHandler(this.cbHeatSensor1_SelectedIndexChanged);
            // 
            // lbTemperatureSource
            // 
            this.lbTemperatureSource.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTemperatureSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTemperatureSource.Location = new System.Drawing.Point(0, 0);
            this.lbTemperatureSource.Name = "lbTemperatureSource";
            this.lbTemperatureSource.Size = new System.Drawing.Size(276, 22);
            this.lbTemperatureSource.TabIndex = 0;
            this.lbTemperatureSource.Text = "Temperature source";
            this.lbTemperatureSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P4
            // 
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.pnlTempCompen);
            this.P4.Controls.Add(this.pnlRange);
            this.P4.Dock = System.Windows.Forms.DockStyle.Left;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(320, 160);
            this.P4.TabIndex = 2;
            // 
            // pnlTempCompen
            // 
            this.pnlTempCompen.Controls.Add(this.pnlTempCompen1);
            this.pnlTempCompen.Controls.Add(this.lbTempCompensate);
            this.pnlTempCompen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTempCompen.Location = new System.Drawing.Point(0, 90);
            this.pnlTempCompen.Name = "pnlTempCompen";
            this.pnlTempCompen.Size = new System.Drawing.Size(318, 68);
            this.pnlTempCompen.TabIndex = 3;
            // 
            // pnlTempCompen1
            // 
            this.pnlTempCompen1.Controls.Add(this.lbCompenValue);
            this.pnlTempCompen1.Controls.Add(this.sbCompensate);
            this.pnlTempCompen1.Controls.Add(this.lbCompen);
            this.pnlTempCompen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTempCompen1.Location = new System.Drawing.Point(0, 22);
            this.pnlTempCompen1.Name = "pnlTempCompen1";
            this.pnlTempCompen1.Size = new System.Drawing.Size(318, 46);
            this.pnlTempCompen1.TabIndex = 1;
            // 
            // lbCompenValue
            // 
            this.lbCompenValue.AutoSize = true;
            this.lbCompenValue.Location = new System.Drawing.Point(277, 13);
            this.lbCompenValue.Name = "lbCompenValue";
            this.lbCompenValue.Size = new System.Drawing.Size(22, 17);
            this.lbCompenValue.TabIndex = 12;
            this.lbCompenValue.Text = "0C";
            // 
            // sbCompensate
            // 
            this.sbCompensate.LargeChange = 1;
            this.sbCompensate.Location = new System.Drawing.Point(136, 10);
            this.sbCompensate.Maximum = 108;
            this.sbCompensate.Minimum = 92;
            this.sbCompensate.Name = "sbCompensate";
            this.sbCompensate.Size = new System.Drawing.Size(134, 22);
            this.sbCompensate.TabIndex = 11;
            this.sbCompensate.Value = 108;
            this.sbCompensate.ValueChanged += new System.EventHandler(this.sbCompensate_ValueChanged);
            // 
            // lbCompen
            // 
            this.lbCompen.AutoSize = true;
            this.lbCompen.Location = new System.Drawing.Point(4, 12);
            this.lbCompen.Name = "lbCompen";
            this.lbCompen.Size = new System.Drawing.Size(128, 17);
            this.lbCompen.TabIndex = 0;
            this.lbCompen.Text = "Compensation value: ";
            // 
            // lbTempCompensate
            // 
            this.lbTempCompensate.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTempCompensate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTempCompensate.Location = new System.Drawing.Point(0, 0);
            this.lbTempCompensate.Name = "lbTempCompensate";
            this.lbTempCompensate.Size = new System.Drawing.Size(318, 22);
            this.lbTempCompensate.TabIndex = 0;
            this.lbTempCompensate.Text = "Temperature compensate";
            this.lbTempCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRange
            // 
            this.pnlRange.Controls.Add(this.pnlRang1);
            this.pnlRange.Controls.Add(this.lbRange);
            this.pnlRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRange.Location = new System.Drawing.Point(0, 0);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(318, 90);
            this.pnlRange.TabIndex = 2;
            // 
            // pnlRang1
            // 
            this.pnlRang1.Controls.Add(this.lbHValue1);
            this.pnlRang1.Controls.Add(this.sbH1);
            this.pnlRang1.Controls.Add(this.lbLValue1);
            this.pnlRang1.Controls.Add(this.sbL1);
            this.pnlRang1.Controls.Add(this.lbH1);
            this.pnlRang1.Controls.Add(this.lbL1);
            this.pnlRang1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRang1.Location = new System.Drawing.Point(0, 22);
            this.pnlRang1.Name = "pnlRang1";
            this.pnlRang1.Size = new System.Drawing.Size(318, 68);
            this.pnlRang1.TabIndex = 2;
            // 
            // lbHValue1
            // 
            this.lbHValue1.AutoSize = true;
            this.lbHValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHValue1.Location = new System.Drawing.Point(277, 40);
            this.lbHValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbHValue1.Name = "lbHValue1";
            this.lbHValue1.Size = new System.Drawing.Size(22, 17);
            this.lbHValue1.TabIndex = 11;
            this.lbHValue1.Text = "0C";
            // 
            // sbH1
            // 
            this.sbH1.LargeChange = 1;
            this.sbH1.Location = new System.Drawing.Point(84, 38);
            this.sbH1.Name = "sbH1";
            this.sbH1.Size = new System.Drawing.Size(186, 22);
            this.sbH1.TabIndex = 10;
            this.sbH1.ValueChanged += new System.EventHandler(this.sbH1_ValueChanged);
            // 
            // lbLValue1
            // 
            this.lbLValue1.AutoSize = true;
            this.lbLValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbLValue1.Location = new System.Drawing.Point(277, 10);
            this.lbLValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLValue1.Name = "lbLValue1";
            this.lbLValue1.Size = new System.Drawing.Size(22, 17);
            this.lbLValue1.TabIndex = 9;
            this.lbLValue1.Text = "0C";
            // 
            // sbL1
            // 
            this.sbL1.LargeChange = 1;
            this.sbL1.Location = new System.Drawing.Point(84, 8);
            this.sbL1.Name = "sbL1";
            this.sbL1.Size = new System.Drawing.Size(186, 22);
            this.sbL1.TabIndex = 8;
            this.sbL1.ValueChanged += new System.EventHandler(this.sbL1_ValueChanged);
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbH1.Location = new System.Drawing.Point(7, 41);
            this.lbH1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(69, 17);
            this.lbH1.TabIndex = 7;
            this.lbH1.Text = "Maximum:";
            // 
            // lbL1
            // 
            this.lbL1.AutoSize = true;
            this.lbL1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbL1.Location = new System.Drawing.Point(7, 10);
            this.lbL1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbL1.Name = "lbL1";
            this.lbL1.Size = new System.Drawing.Size(66, 17);
            this.lbL1.TabIndex = 6;
            this.lbL1.Text = "Minimum:";
            // 
            // lbRange
            // 
            this.lbRange.BackColor = System.Drawing.Color.Gainsboro;
            this.lbRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbRange.Location = new System.Drawing.Point(0, 0);
            this.lbRange.Name = "lbRange";
            this.lbRange.Size = new System.Drawing.Size(318, 22);
            this.lbRange.TabIndex = 0;
            this.lbRange.Text = "Temperature range";
            this.lbRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.chbShowTemperature);
            this.P5.Controls.Add(this.chbWind);
            this.P5.Controls.Add(this.chbPower);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 363);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(598, 35);
            this.P5.TabIndex = 9;
            this.P5.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // chbShowTemperature
            // 
            this.chbShowTemperature.AutoSize = true;
            this.chbShowTemperature.Location = new System.Drawing.Point(115, 7);
            this.chbShowTemperature.Name = "chbShowTemperature";
            this.chbShowTemperature.Size = new System.Drawing.Size(172, 21);
            this.chbShowTemperature.TabIndex = 4;
            this.chbShowTemperature.Text = "Show indoor temperature";
            this.chbShowTemperature.UseVisualStyleBackColor = true;
            this.chbShowTemperature.CheckedChanged += new System.EventHandler(this.chbShowTemperature_CheckedChanged);
            // 
            // chbWind
            // 
            this.chbWind.AutoSize = true;
            this.chbWind.Location = new System.Drawing.Point(293, 7);
            this.chbWind.Margin = new System.Windows.Forms.Padding(4);
            this.chbWind.Name = "chbWind";
            this.chbWind.Size = new System.Drawing.Size(60, 21);
            this.chbWind.TabIndex = 3;
            this.chbWind.Text = "Swing";
            this.chbWind.UseVisualStyleBackColor = true;
            this.chbWind.Visible = false;
            this.chbWind.CheckedChanged += new System.EventHandler(this.chbWind_CheckedChanged);
            // 
            // chbPower
            // 
            this.chbPower.AutoSize = true;
            this.chbPower.Location = new System.Drawing.Point(3, 7);
            this.chbPower.Margin = new System.Windows.Forms.Padding(4);
            this.chbPower.Name = "chbPower";
            this.chbPower.Size = new System.Drawing.Size(82, 21);
            this.chbPower.TabIndex = 2;
            this.chbPower.Text = "Eco mode";
            this.chbPower.UseVisualStyleBackColor = true;
            this.chbPower.CheckedChanged += new System.EventHandler(this.chbPower_CheckedChanged);
            // 
            // P7
            // 
            this.P7.Controls.Add(this.lbDifferentSetting);
            this.P7.Controls.Add(this.sbDifferentSetting);
            this.P7.Controls.Add(this.label3);
            this.P7.Dock = System.Windows.Forms.DockStyle.Top;
            this.P7.Location = new System.Drawing.Point(0, 398);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(598, 35);
            this.P7.TabIndex = 10;
            this.P7.Visible = false;
            // 
            // lbDifferentSetting
            // 
            this.lbDifferentSetting.AutoSize = true;
            this.lbDifferentSetting.Location = new System.Drawing.Point(359, 9);
            this.lbDifferentSetting.Name = "lbDifferentSetting";
            this.lbDifferentSetting.Size = new System.Drawing.Size(22, 17);
            this.lbDifferentSetting.TabIndex = 15;
            this.lbDifferentSetting.Text = "0C";
            // 
            // sbDifferentSetting
            // 
            this.sbDifferentSetting.LargeChange = 1;
            this.sbDifferentSetting.Location = new System.Drawing.Point(218, 6);
            this.sbDifferentSetting.Maximum = 5;
            this.sbDifferentSetting.Name = "sbDifferentSetting";
            this.sbDifferentSetting.Size = new System.Drawing.Size(134, 22);
            this.sbDifferentSetting.TabIndex = 14;
            this.sbDifferentSetting.Value = 5;
            this.sbDifferentSetting.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 17);
            this.label3.TabIndex = 13;
            this.label3.Text = "Low temperature start threshold:";
            // 
            // pnlSwingDisplay
            // 
            this.pnlSwingDisplay.Controls.Add(this.chbSwing4);
            this.pnlSwingDisplay.Controls.Add(this.chbSwing3);
            this.pnlSwingDisplay.Controls.Add(this.chbSwing2);
            this.pnlSwingDisplay.Controls.Add(this.ckbNoswing);
            this.pnlSwingDisplay.Controls.Add(this.lbSwing);
            this.pnlSwingDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSwingDisplay.Location = new System.Drawing.Point(0, 433);
            this.pnlSwingDisplay.Name = "pnlSwingDisplay";
            this.pnlSwingDisplay.Size = new System.Drawing.Size(598, 37);
            this.pnlSwingDisplay.TabIndex = 11;
            this.pnlSwingDisplay.Visible = false;
            // 
            // chbSwing4
            // 
            this.chbSwing4.AutoSize = true;
            this.chbSwing4.Location = new System.Drawing.Point(472, 7);
            this.chbSwing4.Margin = new System.Windows.Forms.Padding(4);
            this.chbSwing4.Name = "chbSwing4";
            this.chbSwing4.Size = new System.Drawing.Size(81, 21);
            this.chbSwing4.TabIndex = 55;
            this.chbSwing4.Text = "Up/Down";
            this.chbSwing4.UseVisualStyleBackColor = true;
            this.chbSwing4.CheckedChanged += new System.EventHandler(this.chbSwing4_CheckedChanged);
            // 
            // chbSwing3
            // 
            this.chbSwing3.AutoSize = true;
            this.chbSwing3.Location = new System.Drawing.Point(362, 7);
            this.chbSwing3.Margin = new System.Windows.Forms.Padding(4);
            this.chbSwing3.Name = "chbSwing3";
            this.chbSwing3.Size = new System.Drawing.Size(84, 21);
            this.chbSwing3.TabIndex = 54;
            this.chbSwing3.Text = "Left/Right";
            this.chbSwing3.UseVisualStyleBackColor = true;
            this.chbSwing3.CheckedChanged += new System.EventHandler(this.chbSwing3_CheckedChanged);
            // 
            // chbSwing2
            // 
            this.chbSwing2.AutoSize = true;
            this.chbSwing2.Location = new System.Drawing.Point(204, 7);
            this.chbSwing2.Margin = new System.Windows.Forms.Padding(4);
            this.chbSwing2.Name = "chbSwing2";
            this.chbSwing2.Size = new System.Drawing.Size(148, 21);
            this.chbSwing2.TabIndex = 53;
            this.chbSwing2.Text = "Up/Down&&Left/Right";
            this.chbSwing2.UseVisualStyleBackColor = true;
            this.chbSwing2.CheckedChanged += new System.EventHandler(this.chbSwing2_CheckedChanged);
            // 
            // ckbNoswing
            // 
            this.ckbNoswing.AutoSize = true;
            this.ckbNoswing.Location = new System.Drawing.Point(100, 7);
            this.ckbNoswing.Margin = new System.Windows.Forms.Padding(4);
            this.ckbNoswing.Name = "ckbNoswing";
            this.ckbNoswing.Size = new System.Drawing.Size(78, 21);
            this.ckbNoswing.TabIndex = 52;
            this.ckbNoswing.Text = "No swing";
            this.ckbNoswing.UseVisualStyleBackColor = true;
            this.ckbNoswing.CheckedChanged += new System.EventHandler(this.chbSwing1_CheckedChanged);
            // 
            // lbSwing
            // 
            this.lbSwing.AutoSize = true;
            this.lbSwing.Location = new System.Drawing.Point(7, 9);
            this.lbSwing.Name = "lbSwing";
            this.lbSwing.Size = new System.Drawing.Size(86, 17);
            this.lbSwing.TabIndex = 47;
            this.lbSwing.Tag = "0:0:12:9:0";
            this.lbSwing.Text = "Swing display:";
            // 
            // btnIrList
            // 
            this.btnIrList.Location = new System.Drawing.Point(331, 5);
            this.btnIrList.Name = "btnIrList";
            this.btnIrList.Size = new System.Drawing.Size(135, 24);
            this.btnIrList.TabIndex = 7;
            this.btnIrList.Text = "IR codes";
            this.btnIrList.UseVisualStyleBackColor = true;
            this.btnIrList.Click += new System.EventHandler(this.btnIrList_Click);
            // 
            // UserAcControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlSwingDisplay);
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserAcControl";
            this.Size = new System.Drawing.Size(598, 525);
            this.Load += new System.EventHandler(this.UserAcControl_Load);
            this.P1.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.P6.ResumeLayout(false);
            this.pnlTemperatureType.ResumeLayout(false);
            this.pnlTemperatureType.PerformLayout();
            this.pnlWorkMode.ResumeLayout(false);
            this.pnlWorkMode.PerformLayout();
            this.P2.ResumeLayout(false);
            this.pnlHvac.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).EndInit();
            this.pnlMode.ResumeLayout(false);
            this.pnlFan.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.pnlTemperatureSource.ResumeLayout(false);
            this.pnlTemperatureSource1.ResumeLayout(false);
            this.pnlTemperatureSource1.PerformLayout();
            this.P4.ResumeLayout(false);
            this.pnlTempCompen.ResumeLayout(false);
            this.pnlTempCompen1.ResumeLayout(false);
            this.pnlTempCompen1.PerformLayout();
            this.pnlRange.ResumeLayout(false);
            this.pnlRang1.ResumeLayout(false);
            this.pnlRang1.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P7.ResumeLayout(false);
            this.P7.PerformLayout();
            this.pnlSwingDisplay.ResumeLayout(false);
            this.pnlSwingDisplay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlEnable;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtHvacDev;
        private System.Windows.Forms.NumericUpDown NumAC;
        private System.Windows.Forms.Label lbACNum;
        private System.Windows.Forms.Label lbHVACSubID;
        private System.Windows.Forms.TextBox txtHvacSub;
        private System.Windows.Forms.Label lbHVACDevID;
        private System.Windows.Forms.Label lbHvac;
        private System.Windows.Forms.Panel pnlMode;
        private System.Windows.Forms.CheckedListBox chbListMode;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Panel pnlFan;
        private System.Windows.Forms.CheckedListBox chbListFAN;
        private System.Windows.Forms.Label lbFAN;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel pnlTemperatureSource1;
        private System.Windows.Forms.TextBox txtTempSource3;
        private System.Windows.Forms.Label lbTemperatureSource4;
        private System.Windows.Forms.TextBox txtTempSource2;
        private System.Windows.Forms.Label lbTemperatureSource2;
        private System.Windows.Forms.TextBox txtTempSource1;
        private System.Windows.Forms.Label lbTemperatureSource3;
        private System.Windows.Forms.Label lbTemperatureSource1;
        private System.Windows.Forms.ComboBox cbHeatSensor1;
        private System.Windows.Forms.Label lbTemperatureSource;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel pnlTempCompen;
        private System.Windows.Forms.Panel pnlTempCompen1;
        private System.Windows.Forms.Label lbCompenValue;
        private System.Windows.Forms.HScrollBar sbCompensate;
        private System.Windows.Forms.Label lbCompen;
        private System.Windows.Forms.Label lbTempCompensate;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.Panel pnlRang1;
        private System.Windows.Forms.Label lbHValue1;
        private System.Windows.Forms.HScrollBar sbH1;
        private System.Windows.Forms.Label lbLValue1;
        private System.Windows.Forms.HScrollBar sbL1;
        private System.Windows.Forms.Label lbH1;
        private System.Windows.Forms.Label lbL1;
        private System.Windows.Forms.Label lbRange;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.CheckBox chbShowTemperature;
        private System.Windows.Forms.CheckBox chbWind;
        private System.Windows.Forms.CheckBox chbPower;
        private System.Windows.Forms.Panel pnlTemperatureType;
        private System.Windows.Forms.Label lbTemperatureType;
        private System.Windows.Forms.ComboBox cbTempType;
        private System.Windows.Forms.Panel pnlWorkMode;
        public System.Windows.Forms.Panel pnlHvac;
        public System.Windows.Forms.Panel pnlTemperatureSource;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Label lbDifferentSetting;
        private System.Windows.Forms.HScrollBar sbDifferentSetting;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlSwingDisplay;
        private System.Windows.Forms.Label lbSwing;
        private System.Windows.Forms.CheckBox chbSwing4;
        private System.Windows.Forms.CheckBox chbSwing3;
        private System.Windows.Forms.CheckBox chbSwing2;
        private System.Windows.Forms.CheckBox ckbNoswing;
        private System.Windows.Forms.Button btnIrList;
    }
}
