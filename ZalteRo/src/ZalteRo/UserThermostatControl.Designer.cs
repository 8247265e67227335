namespace ZalteRo
{
    partial class UserThermostatControl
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
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.pnlRang1 = new System.Windows.Forms.Panel();
            this.lbHValue1 = new System.Windows.Forms.Label();
            this.sbH1 = new System.Windows.Forms.HScrollBar();
            this.lbLValue1 = new System.Windows.Forms.Label();
            this.sbL1 = new System.Windows.Forms.HScrollBar();
            this.lbH1 = new System.Windows.Forms.Label();
            this.lbL1 = new System.Windows.Forms.Label();
            this.lbRange = new System.Windows.Forms.Label();
            this.pnlCapillaryAC = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHvacDev = new System.Windows.Forms.TextBox();
            this.NumAC = new System.Windows.Forms.NumericUpDown();
            this.lbACNum = new System.Windows.Forms.Label();
            this.lbHVACSubID = new System.Windows.Forms.Label();
            this.txtHvacSub = new System.Windows.Forms.TextBox();
            this.lbHVACDevID = new System.Windows.Forms.Label();
            this.lbHvac = new System.Windows.Forms.Label();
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
            this.cbSourceT = new System.Windows.Forms.ComboBox();
            this.lbTemperatureSource = new System.Windows.Forms.Label();
            this.pnlTempCompen = new System.Windows.Forms.Panel();
            this.pnlTempCompen1 = new System.Windows.Forms.Panel();
            this.lbCompenValueT = new System.Windows.Forms.Label();
            this.sbCompensateT = new System.Windows.Forms.HScrollBar();
            this.lbCompen = new System.Windows.Forms.Label();
            this.lbTempCompensate = new System.Windows.Forms.Label();
            this.P4 = new System.Windows.Forms.Panel();
            this.pnlHumiditySource = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtHumiditySource3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHumiditySource2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHumiditySource1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSourceH = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlHmidityCompensate = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbCompenValueH = new System.Windows.Forms.Label();
            this.sbCompensateH = new System.Windows.Forms.HScrollBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlDisplayEnable = new System.Windows.Forms.Panel();
            this.chbH = new System.Windows.Forms.CheckBox();
            this.chbT = new System.Windows.Forms.CheckBox();
            this.lbDisplay = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlEnable.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.pnlRang1.SuspendLayout();
            this.pnlCapillaryAC.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).BeginInit();
            this.P3.SuspendLayout();
            this.pnlTemperatureSource.SuspendLayout();
            this.pnlTemperatureSource1.SuspendLayout();
            this.pnlTempCompen.SuspendLayout();
            this.pnlTempCompen1.SuspendLayout();
            this.P4.SuspendLayout();
            this.pnlHumiditySource.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlHmidityCompensate.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlDisplayEnable.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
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
            this.pnlRemark.Size = new System.Drawing.Size(485, 35);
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
            this.txtRemark.Location = new System.Drawing.Point(85, 5);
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
            // P2
            // 
            this.P2.Controls.Add(this.pnlRange);
            this.P2.Controls.Add(this.pnlCapillaryAC);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 35);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(598, 136);
            this.P2.TabIndex = 7;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlRange
            // 
            this.pnlRange.Controls.Add(this.pnlRang1);
            this.pnlRange.Controls.Add(this.lbRange);
            this.pnlRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRange.Location = new System.Drawing.Point(0, 0);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(306, 121);
            this.pnlRange.TabIndex = 3;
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
            this.pnlRang1.Size = new System.Drawing.Size(306, 99);
            this.pnlRang1.TabIndex = 2;
            // 
            // lbHValue1
            // 
            this.lbHValue1.AutoSize = true;
            this.lbHValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHValue1.Location = new System.Drawing.Point(245, 55);
            this.lbHValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbHValue1.Name = "lbHValue1";
            this.lbHValue1.Size = new System.Drawing.Size(22, 17);
            this.lbHValue1.TabIndex = 11;
            this.lbHValue1.Text = "0C";
            // 
            // sbH1
            // 
            this.sbH1.LargeChange = 1;
            this.sbH1.Location = new System.Drawing.Point(80, 55);
            this.sbH1.Name = "sbH1";
            this.sbH1.Size = new System.Drawing.Size(151, 22);
            this.sbH1.TabIndex = 10;
            this.sbH1.ValueChanged += new System.EventHandler(this.sbH1_ValueChanged_1);
            // 
            // lbLValue1
            // 
            this.lbLValue1.AutoSize = true;
            this.lbLValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbLValue1.Location = new System.Drawing.Point(245, 25);
            this.lbLValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLValue1.Name = "lbLValue1";
            this.lbLValue1.Size = new System.Drawing.Size(22, 17);
            this.lbLValue1.TabIndex = 9;
            this.lbLValue1.Text = "0C";
            // 
            // sbL1
            // 
            this.sbL1.LargeChange = 1;
            this.sbL1.Location = new System.Drawing.Point(80, 25);
            this.sbL1.Name = "sbL1";
            this.sbL1.Size = new System.Drawing.Size(151, 22);
            this.sbL1.TabIndex = 8;
            this.sbL1.ValueChanged += new System.EventHandler(this.sbL1_ValueChanged_1);
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbH1.Location = new System.Drawing.Point(10, 55);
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
            this.lbL1.Location = new System.Drawing.Point(10, 25);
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
            this.lbRange.Size = new System.Drawing.Size(306, 22);
            this.lbRange.TabIndex = 0;
            this.lbRange.Text = "Temperature range";
            this.lbRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCapillaryAC
            // 
            this.pnlCapillaryAC.AllowDrop = true;
            this.pnlCapillaryAC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCapillaryAC.Controls.Add(this.panel2);
            this.pnlCapillaryAC.Controls.Add(this.lbHvac);
            this.pnlCapillaryAC.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCapillaryAC.Location = new System.Drawing.Point(306, 0);
            this.pnlCapillaryAC.Name = "pnlCapillaryAC";
            this.pnlCapillaryAC.Size = new System.Drawing.Size(292, 136);
            this.pnlCapillaryAC.TabIndex = 2;
            this.pnlCapillaryAC.Tag = "1";
            this.pnlCapillaryAC.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlHvac_DragDrop);
            this.pnlCapillaryAC.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlHvac_DragEnter);
            this.pnlCapillaryAC.DragLeave += new System.EventHandler(this.pnlHvac_DragLeave);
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
            this.panel2.Size = new System.Drawing.Size(290, 112);
            this.panel2.TabIndex = 1;
            // 
            // txtHvacDev
            // 
            this.txtHvacDev.Location = new System.Drawing.Point(124, 40);
            this.txtHvacDev.Name = "txtHvacDev";
            this.txtHvacDev.Size = new System.Drawing.Size(107, 24);
            this.txtHvacDev.TabIndex = 109;
            this.txtHvacDev.TextChanged += new System.EventHandler(this.txtHvacDev_TextChanged);
            this.txtHvacDev.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // NumAC
            // 
            this.NumAC.Location = new System.Drawing.Point(124, 74);
            this.NumAC.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.NumAC.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumAC.Name = "NumAC";
            this.NumAC.Size = new System.Drawing.Size(107, 24);
            this.NumAC.TabIndex = 107;
            this.NumAC.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumAC.ValueChanged += new System.EventHandler(this.NumAC_ValueChanged);
            // 
            // lbACNum
            // 
            this.lbACNum.AutoSize = true;
            this.lbACNum.Location = new System.Drawing.Point(52, 76);
            this.lbACNum.Name = "lbACNum";
            this.lbACNum.Size = new System.Drawing.Size(50, 17);
            this.lbACNum.TabIndex = 106;
            this.lbACNum.Text = "AC No.:";
            // 
            // lbHVACSubID
            // 
            this.lbHVACSubID.AutoSize = true;
            this.lbHVACSubID.Location = new System.Drawing.Point(51, 10);
            this.lbHVACSubID.Name = "lbHVACSubID";
            this.lbHVACSubID.Size = new System.Drawing.Size(67, 17);
            this.lbHVACSubID.TabIndex = 104;
            this.lbHVACSubID.Text = "Subnet ID:";
            // 
            // txtHvacSub
            // 
            this.txtHvacSub.Location = new System.Drawing.Point(124, 6);
            this.txtHvacSub.Name = "txtHvacSub";
            this.txtHvacSub.Size = new System.Drawing.Size(107, 24);
            this.txtHvacSub.TabIndex = 108;
            this.txtHvacSub.TextChanged += new System.EventHandler(this.txtHvacSub_TextChanged);
            this.txtHvacSub.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // lbHVACDevID
            // 
            this.lbHVACDevID.AutoSize = true;
            this.lbHVACDevID.Location = new System.Drawing.Point(52, 44);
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
            this.lbHvac.Size = new System.Drawing.Size(290, 22);
            this.lbHvac.TabIndex = 0;
            this.lbHvac.Text = "Capillary AC";
            this.lbHvac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pnlTemperatureSource);
            this.P3.Controls.Add(this.pnlTempCompen);
            this.P3.Controls.Add(this.P4);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 171);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(598, 218);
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
            this.pnlTemperatureSource.Location = new System.Drawing.Point(306, 65);
            this.pnlTemperatureSource.Name = "pnlTemperatureSource";
            this.pnlTemperatureSource.Size = new System.Drawing.Size(292, 153);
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
            this.pnlTemperatureSource1.Controls.Add(this.cbSourceT);
            this.pnlTemperatureSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTemperatureSource1.Location = new System.Drawing.Point(0, 22);
            this.pnlTemperatureSource1.Name = "pnlTemperatureSource1";
            this.pnlTemperatureSource1.Size = new System.Drawing.Size(290, 129);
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
            // cbSourceT
            // 
            this.cbSourceT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceT.FormattingEnabled = true;
            this.cbSourceT.Location = new System.Drawing.Point(125, 4);
            this.cbSourceT.Margin = new System.Windows.Forms.Padding(4);
            this.cbSourceT.Name = "cbSourceT";
            this.cbSourceT.Size = new System.Drawing.Size(107, 23);
            this.cbSourceT.TabIndex = 3;
            this.cbSourceT.SelectedIndexChanged += new System.EventHandler(this.cbHeatSensor1_SelectedIndexChanged);
            // 
            // lbTemperatureSource
            // 
            this.lbTemperatureSource.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTemperatureSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTemperatureSource.Location = new System.Drawing.Point(0, 0);
            this.lbTemperatureSource.Name = "lbTemperatureSource";
            this.lbTemperatureSource.Size = new System.Drawing.Size(290, 22);
            this.lbTemperatureSource.TabIndex = 0;
            this.lbTemperatureSource.Text = "Temperature source";
            this.lbTemperatureSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTempCompen
            // 
            this.pnlTempCompen.Controls.Add(this.pnlTempCompen1);
            this.pnlTempCompen.Controls.Add(this.lbTempCompensate);
            this.pnlTempCompen.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTempCompen.Location = new System.Drawing.Point(306, 0);
            this.pnlTempCompen.Name = "pnlTempCompen";
            this.pnlTempCompen.Size = new System.Drawing.Size(292, 65);
            this.pnlTempCompen.TabIndex = 6;
            // 
            // pnlTempCompen1
            // 
            this.pnlTempCompen1.Controls.Add(this.lbCompenValueT);
            this.pnlTempCompen1.Controls.Add(this.sbCompensateT);
            this.pnlTempCompen1.Controls.Add(this.lbCompen);
            this.pnlTempCompen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTempCompen1.Location = new System.Drawing.Point(0, 22);
            this.pnlTempCompen1.Name = "pnlTempCompen1";
            this.pnlTempCompen1.Size = new System.Drawing.Size(292, 43);
            this.pnlTempCompen1.TabIndex = 1;
            // 
            // lbCompenValueT
            // 
            this.lbCompenValueT.AutoSize = true;
            this.lbCompenValueT.Location = new System.Drawing.Point(244, 12);
            this.lbCompenValueT.Name = "lbCompenValueT";
            this.lbCompenValueT.Size = new System.Drawing.Size(22, 17);
            this.lbCompenValueT.TabIndex = 12;
            this.lbCompenValueT.Text = "0C";
            // 
            // sbCompensateT
            // 
            this.sbCompensateT.LargeChange = 1;
            this.sbCompensateT.Location = new System.Drawing.Point(126, 9);
            this.sbCompensateT.Maximum = 108;
            this.sbCompensateT.Minimum = 92;
            this.sbCompensateT.Name = "sbCompensateT";
            this.sbCompensateT.Size = new System.Drawing.Size(115, 22);
            this.sbCompensateT.TabIndex = 11;
            this.sbCompensateT.Value = 108;
            this.sbCompensateT.ValueChanged += new System.EventHandler(this.sbCompensateT_ValueChanged);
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
            this.lbTempCompensate.Size = new System.Drawing.Size(292, 22);
            this.lbTempCompensate.TabIndex = 0;
            this.lbTempCompensate.Text = "Temperature compensate";
            this.lbTempCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P4
            // 
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.pnlHumiditySource);
            this.P4.Controls.Add(this.pnlHmidityCompensate);
            this.P4.Dock = System.Windows.Forms.DockStyle.Left;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(306, 218);
            this.P4.TabIndex = 2;
            // 
            // pnlHumiditySource
            // 
            this.pnlHumiditySource.AllowDrop = true;
            this.pnlHumiditySource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHumiditySource.Controls.Add(this.panel6);
            this.pnlHumiditySource.Controls.Add(this.label9);
            this.pnlHumiditySource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHumiditySource.Location = new System.Drawing.Point(0, 64);
            this.pnlHumiditySource.Name = "pnlHumiditySource";
            this.pnlHumiditySource.Size = new System.Drawing.Size(304, 152);
            this.pnlHumiditySource.TabIndex = 4;
            this.pnlHumiditySource.Tag = "2";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtHumiditySource3);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.txtHumiditySource2);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.txtHumiditySource1);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.cbSourceH);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 22);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(302, 128);
            this.panel6.TabIndex = 1;
            // 
            // txtHumiditySource3
            // 
            this.txtHumiditySource3.Location = new System.Drawing.Point(125, 98);
            this.txtHumiditySource3.Name = "txtHumiditySource3";
            this.txtHumiditySource3.Size = new System.Drawing.Size(107, 24);
            this.txtHumiditySource3.TabIndex = 115;
            this.txtHumiditySource3.TextChanged += new System.EventHandler(this.txtHumiditySource3_TextChanged);
            this.txtHumiditySource3.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 101);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 17);
            this.label5.TabIndex = 114;
            this.label5.Text = "Channel";
            // 
            // txtHumiditySource2
            // 
            this.txtHumiditySource2.Location = new System.Drawing.Point(125, 66);
            this.txtHumiditySource2.Name = "txtHumiditySource2";
            this.txtHumiditySource2.Size = new System.Drawing.Size(107, 24);
            this.txtHumiditySource2.TabIndex = 113;
            this.txtHumiditySource2.TextChanged += new System.EventHandler(this.txtHumiditySource2_TextChanged);
            this.txtHumiditySource2.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 17);
            this.label6.TabIndex = 110;
            this.label6.Text = "Subnet ID:";
            // 
            // txtHumiditySource1
            // 
            this.txtHumiditySource1.Location = new System.Drawing.Point(125, 35);
            this.txtHumiditySource1.Name = "txtHumiditySource1";
            this.txtHumiditySource1.Size = new System.Drawing.Size(107, 24);
            this.txtHumiditySource1.TabIndex = 112;
            this.txtHumiditySource1.TextChanged += new System.EventHandler(this.txtHumiditySource1_TextChanged);
            this.txtHumiditySource1.Leave += new System.EventHandler(this.txtHvacSub_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 17);
            this.label7.TabIndex = 111;
            this.label7.Text = "Device ID:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 17);
            this.label8.TabIndex = 4;
            this.label8.Text = "Source type:";
            // 
            // cbSourceH
            // 
            this.cbSourceH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceH.FormattingEnabled = true;
            this.cbSourceH.Location = new System.Drawing.Point(125, 4);
            this.cbSourceH.Margin = new System.Windows.Forms.Padding(4);
            this.cbSourceH.Name = "cbSourceH";
            this.cbSourceH.Size = new System.Drawing.Size(107, 23);
            this.cbSourceH.TabIndex = 3;
            this.cbSourceH.SelectedIndexChanged += new System.EventHandler(this.cbSourceH_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Gainsboro;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(302, 22);
            this.label9.TabIndex = 0;
            this.label9.Text = "Humidity source";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlHmidityCompensate
            // 
            this.pnlHmidityCompensate.Controls.Add(this.panel4);
            this.pnlHmidityCompensate.Controls.Add(this.label4);
            this.pnlHmidityCompensate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHmidityCompensate.Location = new System.Drawing.Point(0, 0);
            this.pnlHmidityCompensate.Name = "pnlHmidityCompensate";
            this.pnlHmidityCompensate.Size = new System.Drawing.Size(304, 64);
            this.pnlHmidityCompensate.TabIndex = 6;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbCompenValueH);
            this.panel4.Controls.Add(this.sbCompensateH);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 22);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(304, 42);
            this.panel4.TabIndex = 1;
            // 
            // lbCompenValueH
            // 
            this.lbCompenValueH.AutoSize = true;
            this.lbCompenValueH.Location = new System.Drawing.Point(254, 13);
            this.lbCompenValueH.Name = "lbCompenValueH";
            this.lbCompenValueH.Size = new System.Drawing.Size(22, 17);
            this.lbCompenValueH.TabIndex = 12;
            this.lbCompenValueH.Text = "0C";
            // 
            // sbCompensateH
            // 
            this.sbCompensateH.LargeChange = 1;
            this.sbCompensateH.Location = new System.Drawing.Point(136, 10);
            this.sbCompensateH.Maximum = 108;
            this.sbCompensateH.Minimum = 92;
            this.sbCompensateH.Name = "sbCompensateH";
            this.sbCompensateH.Size = new System.Drawing.Size(115, 22);
            this.sbCompensateH.TabIndex = 11;
            this.sbCompensateH.Value = 108;
            this.sbCompensateH.ValueChanged += new System.EventHandler(this.sbCompensateH_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Compensation value: ";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(304, 22);
            this.label4.TabIndex = 0;
            this.label4.Text = "Humidity compensate";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDisplayEnable
            // 
            this.pnlDisplayEnable.Controls.Add(this.chbH);
            this.pnlDisplayEnable.Controls.Add(this.chbT);
            this.pnlDisplayEnable.Controls.Add(this.lbDisplay);
            this.pnlDisplayEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDisplayEnable.Location = new System.Drawing.Point(0, 389);
            this.pnlDisplayEnable.Name = "pnlDisplayEnable";
            this.pnlDisplayEnable.Size = new System.Drawing.Size(598, 41);
            this.pnlDisplayEnable.TabIndex = 11;
            // 
            // chbH
            // 
            this.chbH.AutoSize = true;
            this.chbH.Location = new System.Drawing.Point(228, 8);
            this.chbH.Name = "chbH";
            this.chbH.Size = new System.Drawing.Size(78, 21);
            this.chbH.TabIndex = 5;
            this.chbH.Text = "Humidity";
            this.chbH.UseVisualStyleBackColor = true;
            this.chbH.CheckedChanged += new System.EventHandler(this.chbH_CheckedChanged);
            // 
            // chbT
            // 
            this.chbT.AutoSize = true;
            this.chbT.Location = new System.Drawing.Point(111, 8);
            this.chbT.Name = "chbT";
            this.chbT.Size = new System.Drawing.Size(101, 21);
            this.chbT.TabIndex = 4;
            this.chbT.Text = "Temperature";
            this.chbT.UseVisualStyleBackColor = true;
            this.chbT.CheckedChanged += new System.EventHandler(this.chbT_CheckedChanged);
            // 
            // lbDisplay
            // 
            this.lbDisplay.AutoSize = true;
            this.lbDisplay.Location = new System.Drawing.Point(6, 8);
            this.lbDisplay.Name = "lbDisplay";
            this.lbDisplay.Size = new System.Drawing.Size(93, 17);
            this.lbDisplay.TabIndex = 1;
            this.lbDisplay.Text = "Display enable:";
            // 
            // UserThermostatControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlDisplayEnable);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserThermostatControl";
            this.Size = new System.Drawing.Size(598, 439);
            this.Load += new System.EventHandler(this.UserAcControl_Load);
            this.P1.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.P2.ResumeLayout(false);
            this.pnlRange.ResumeLayout(false);
            this.pnlRang1.ResumeLayout(false);
            this.pnlRang1.PerformLayout();
            this.pnlCapillaryAC.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).EndInit();
            this.P3.ResumeLayout(false);
            this.pnlTemperatureSource.ResumeLayout(false);
            this.pnlTemperatureSource1.ResumeLayout(false);
            this.pnlTemperatureSource1.PerformLayout();
            this.pnlTempCompen.ResumeLayout(false);
            this.pnlTempCompen1.ResumeLayout(false);
            this.pnlTempCompen1.PerformLayout();
            this.P4.ResumeLayout(false);
            this.pnlHumiditySource.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlHmidityCompensate.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlDisplayEnable.ResumeLayout(false);
            this.pnlDisplayEnable.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlEnable;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtHvacDev;
        private System.Windows.Forms.NumericUpDown NumAC;
        private System.Windows.Forms.Label lbACNum;
        private System.Windows.Forms.Label lbHVACSubID;
        private System.Windows.Forms.TextBox txtHvacSub;
        private System.Windows.Forms.Label lbHVACDevID;
        private System.Windows.Forms.Label lbHvac;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel pnlTemperatureSource1;
        private System.Windows.Forms.TextBox txtTempSource3;
        private System.Windows.Forms.Label lbTemperatureSource4;
        private System.Windows.Forms.TextBox txtTempSource2;
        private System.Windows.Forms.Label lbTemperatureSource2;
        private System.Windows.Forms.TextBox txtTempSource1;
        private System.Windows.Forms.Label lbTemperatureSource3;
        private System.Windows.Forms.Label lbTemperatureSource1;
        private System.Windows.Forms.ComboBox cbSourceT;
        private System.Windows.Forms.Label lbTemperatureSource;
        private System.Windows.Forms.Panel P4;
        public System.Windows.Forms.Panel pnlCapillaryAC;
        public System.Windows.Forms.Panel pnlTemperatureSource;
        private System.Windows.Forms.Panel pnlDisplayEnable;
        private System.Windows.Forms.CheckBox chbH;
        private System.Windows.Forms.CheckBox chbT;
        private System.Windows.Forms.Label lbDisplay;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.Panel pnlRang1;
        private System.Windows.Forms.Label lbHValue1;
        private System.Windows.Forms.HScrollBar sbH1;
        private System.Windows.Forms.Label lbLValue1;
        private System.Windows.Forms.HScrollBar sbL1;
        private System.Windows.Forms.Label lbH1;
        private System.Windows.Forms.Label lbL1;
        private System.Windows.Forms.Label lbRange;
        private System.Windows.Forms.Panel pnlTempCompen;
        private System.Windows.Forms.Panel pnlTempCompen1;
        private System.Windows.Forms.Label lbCompenValueT;
        private System.Windows.Forms.HScrollBar sbCompensateT;
        private System.Windows.Forms.Label lbCompen;
        private System.Windows.Forms.Label lbTempCompensate;
        public System.Windows.Forms.Panel pnlHumiditySource;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txtHumiditySource3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHumiditySource2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHumiditySource1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbSourceH;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlHmidityCompensate;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbCompenValueH;
        private System.Windows.Forms.HScrollBar sbCompensateH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
