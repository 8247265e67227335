namespace ZalteRo
{
    partial class UserFreshAirControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.P6 = new System.Windows.Forms.Panel();
            this.pnlTemperatureType = new System.Windows.Forms.Panel();
            this.lbTemperatureType = new System.Windows.Forms.Label();
            this.cbTempType = new System.Windows.Forms.ComboBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlFreshAir = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtFresh3 = new System.Windows.Forms.TextBox();
            this.txtFresh2 = new System.Windows.Forms.TextBox();
            this.lbFreshAir3 = new System.Windows.Forms.Label();
            this.lbFreshAir1 = new System.Windows.Forms.Label();
            this.txtFresh1 = new System.Windows.Forms.TextBox();
            this.lbFreshAir2 = new System.Windows.Forms.Label();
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
            this.chbOutdoor = new System.Windows.Forms.CheckBox();
            this.chbIndoor = new System.Windows.Forms.CheckBox();
            this.chbTVOC = new System.Windows.Forms.CheckBox();
            this.chbPM25 = new System.Windows.Forms.CheckBox();
            this.lbDisplay = new System.Windows.Forms.Label();
            this.chbCO2 = new System.Windows.Forms.CheckBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlTimedQuery = new System.Windows.Forms.Panel();
            this.chkbTimedQuery = new System.Windows.Forms.CheckBox();
            this.P7 = new System.Windows.Forms.Panel();
            this.plAirQualitySensor = new System.Windows.Forms.Panel();
            this.plAirQualitySensor1 = new System.Windows.Forms.Panel();
            this.cbOutdoor = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbIndoor = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbTVOC = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbPM25 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbCO2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbParameterSource = new System.Windows.Forms.Label();
            this.plParameterSource = new System.Windows.Forms.Panel();
            this.plParameterSource1 = new System.Windows.Forms.Panel();
            this.tbParameterSourceChn = new System.Windows.Forms.TextBox();
            this.tbParameterSourceDev = new System.Windows.Forms.TextBox();
            this.lbPschn = new System.Windows.Forms.Label();
            this.lbPssub = new System.Windows.Forms.Label();
            this.tbParameterSourceSub = new System.Windows.Forms.TextBox();
            this.lbPsdev = new System.Windows.Forms.Label();
            this.lbAirQualitySensor = new System.Windows.Forms.Label();
            this.P6.SuspendLayout();
            this.pnlTemperatureType.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlFreshAir.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.pnlEnable.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.P1.SuspendLayout();
            this.pnlTimedQuery.SuspendLayout();
            this.P7.SuspendLayout();
            this.plAirQualitySensor.SuspendLayout();
            this.plAirQualitySensor1.SuspendLayout();
            this.plParameterSource.SuspendLayout();
            this.plParameterSource1.SuspendLayout();
            this.SuspendLayout();
            // 
            // P6
            // 
            this.P6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P6.Controls.Add(this.pnlTemperatureType);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 35);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(674, 35);
            this.P6.TabIndex = 6;
            // 
            // pnlTemperatureType
            // 
            this.pnlTemperatureType.Controls.Add(this.lbTemperatureType);
            this.pnlTemperatureType.Controls.Add(this.cbTempType);
            this.pnlTemperatureType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureType.Location = new System.Drawing.Point(0, 0);
            this.pnlTemperatureType.Name = "pnlTemperatureType";
            this.pnlTemperatureType.Size = new System.Drawing.Size(252, 33);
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
            // P2
            // 
            this.P2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P2.Controls.Add(this.pnlFreshAir);
            this.P2.Controls.Add(this.pnlMode);
            this.P2.Controls.Add(this.pnlFan);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 70);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(674, 133);
            this.P2.TabIndex = 8;
            // 
            // pnlFreshAir
            // 
            this.pnlFreshAir.AllowDrop = true;
            this.pnlFreshAir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFreshAir.Controls.Add(this.panel2);
            this.pnlFreshAir.Controls.Add(this.lbHvac);
            this.pnlFreshAir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFreshAir.Location = new System.Drawing.Point(320, 0);
            this.pnlFreshAir.Name = "pnlFreshAir";
            this.pnlFreshAir.Size = new System.Drawing.Size(352, 131);
            this.pnlFreshAir.TabIndex = 2;
            this.pnlFreshAir.Tag = "1";
            this.pnlFreshAir.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlFreshAir_DragDrop);
            this.pnlFreshAir.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlFreshAir_DragEnter);
            this.pnlFreshAir.DragLeave += new System.EventHandler(this.pnlFreshAir_DragLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtFresh3);
            this.panel2.Controls.Add(this.txtFresh2);
            this.panel2.Controls.Add(this.lbFreshAir3);
            this.panel2.Controls.Add(this.lbFreshAir1);
            this.panel2.Controls.Add(this.txtFresh1);
            this.panel2.Controls.Add(this.lbFreshAir2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(350, 107);
            this.panel2.TabIndex = 1;
            // 
            // txtFresh3
            // 
            this.txtFresh3.Location = new System.Drawing.Point(125, 75);
            this.txtFresh3.Name = "txtFresh3";
            this.txtFresh3.Size = new System.Drawing.Size(107, 24);
            this.txtFresh3.TabIndex = 110;
            this.txtFresh3.TextChanged += new System.EventHandler(this.txtFresh3_TextChanged);
            this.txtFresh3.Leave += new System.EventHandler(this.txtFresh1_Leave);
            // 
            // txtFresh2
            // 
            this.txtFresh2.Location = new System.Drawing.Point(125, 41);
            this.txtFresh2.Name = "txtFresh2";
            this.txtFresh2.Size = new System.Drawing.Size(107, 24);
            this.txtFresh2.TabIndex = 109;
            this.txtFresh2.TextChanged += new System.EventHandler(this.txtFresh2_TextChanged);
            this.txtFresh2.Leave += new System.EventHandler(this.txtFresh1_Leave);
            // 
            // lbFreshAir3
            // 
            this.lbFreshAir3.AutoSize = true;
            this.lbFreshAir3.Location = new System.Drawing.Point(53, 78);
            this.lbFreshAir3.Name = "lbFreshAir3";
            this.lbFreshAir3.Size = new System.Drawing.Size(57, 17);
            this.lbFreshAir3.TabIndex = 106;
            this.lbFreshAir3.Text = "Channel:";
            // 
            // lbFreshAir1
            // 
            this.lbFreshAir1.AutoSize = true;
            this.lbFreshAir1.Location = new System.Drawing.Point(52, 11);
            this.lbFreshAir1.Name = "lbFreshAir1";
            this.lbFreshAir1.Size = new System.Drawing.Size(67, 17);
            this.lbFreshAir1.TabIndex = 104;
            this.lbFreshAir1.Text = "Subnet ID:";
            // 
            // txtFresh1
            // 
            this.txtFresh1.Location = new System.Drawing.Point(125, 7);
            this.txtFresh1.Name = "txtFresh1";
            this.txtFresh1.Size = new System.Drawing.Size(107, 24);
            this.txtFresh1.TabIndex = 108;
            this.txtFresh1.TextChanged += new System.EventHandler(this.txtFresh1_TextChanged);
            this.txtFresh1.Leave += new System.EventHandler(this.txtFresh1_Leave);
            // 
            // lbFreshAir2
            // 
            this.lbFreshAir2.AutoSize = true;
            this.lbFreshAir2.Location = new System.Drawing.Point(53, 45);
            this.lbFreshAir2.Name = "lbFreshAir2";
            this.lbFreshAir2.Size = new System.Drawing.Size(66, 17);
            this.lbFreshAir2.TabIndex = 105;
            this.lbFreshAir2.Text = "Device ID:";
            // 
            // lbHvac
            // 
            this.lbHvac.BackColor = System.Drawing.Color.Gainsboro;
            this.lbHvac.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHvac.Location = new System.Drawing.Point(0, 0);
            this.lbHvac.Name = "lbHvac";
            this.lbHvac.Size = new System.Drawing.Size(350, 22);
            this.lbHvac.TabIndex = 0;
            this.lbHvac.Text = "Fresh air";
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
            this.pnlMode.Size = new System.Drawing.Size(160, 131);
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
            this.chbListMode.Size = new System.Drawing.Size(158, 107);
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
            this.lbMode.Text = "Mode";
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
            this.pnlFan.Size = new System.Drawing.Size(160, 131);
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
            this.chbListFAN.Size = new System.Drawing.Size(158, 107);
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
            this.P3.Size = new System.Drawing.Size(674, 160);
            this.P3.TabIndex = 9;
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
            this.pnlTemperatureSource.Size = new System.Drawing.Size(354, 160);
            this.pnlTemperatureSource.TabIndex = 3;
            this.pnlTemperatureSource.Tag = "2";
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
            this.pnlTemperatureSource1.Size = new System.Drawing.Size(352, 136);
            this.pnlTemperatureSource1.TabIndex = 1;
            // 
            // txtTempSource3
            // 
            this.txtTempSource3.Location = new System.Drawing.Point(125, 101);
            this.txtTempSource3.Name = "txtTempSource3";
            this.txtTempSource3.Size = new System.Drawing.Size(107, 24);
            this.txtTempSource3.TabIndex = 115;
            this.txtTempSource3.TextChanged += new System.EventHandler(this.txtTempSource3_TextChanged);
            this.txtTempSource3.Leave += new System.EventHandler(this.txtFresh1_Leave);
            // 
            // lbTemperatureSource4
            // 
            this.lbTemperatureSource4.AutoSize = true;
            this.lbTemperatureSource4.Location = new System.Drawing.Point(7, 104);
            this.lbTemperatureSource4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTemperatureSource4.Name = "lbTemperatureSource4";
            this.lbTemperatureSource4.Size = new System.Drawing.Size(53, 17);
            this.lbTemperatureSource4.TabIndex = 114;
            this.lbTemperatureSource4.Text = "Channel";
            // 
            // txtTempSource2
            // 
            this.txtTempSource2.Location = new System.Drawing.Point(125, 69);
            this.txtTempSource2.Name = "txtTempSource2";
            this.txtTempSource2.Size = new System.Drawing.Size(107, 24);
            this.txtTempSource2.TabIndex = 113;
            this.txtTempSource2.TextChanged += new System.EventHandler(this.txtTempSource2_TextChanged);
            this.txtTempSource2.Leave += new System.EventHandler(this.txtFresh1_Leave);
            // 
            // lbTemperatureSource2
            // 
            this.lbTemperatureSource2.AutoSize = true;
            this.lbTemperatureSource2.Location = new System.Drawing.Point(6, 41);
            this.lbTemperatureSource2.Name = "lbTemperatureSource2";
            this.lbTemperatureSource2.Size = new System.Drawing.Size(67, 17);
            this.lbTemperatureSource2.TabIndex = 110;
            this.lbTemperatureSource2.Text = "Subnet ID:";
            // 
            // txtTempSource1
            // 
            this.txtTempSource1.Location = new System.Drawing.Point(125, 38);
            this.txtTempSource1.Name = "txtTempSource1";
            this.txtTempSource1.Size = new System.Drawing.Size(107, 24);
            this.txtTempSource1.TabIndex = 112;
            this.txtTempSource1.TextChanged += new System.EventHandler(this.txtTempSource1_TextChanged);
            this.txtTempSource1.Leave += new System.EventHandler(this.txtFresh1_Leave);
            // 
            // lbTemperatureSource3
            // 
            this.lbTemperatureSource3.AutoSize = true;
            this.lbTemperatureSource3.Location = new System.Drawing.Point(7, 72);
            this.lbTemperatureSource3.Name = "lbTemperatureSource3";
            this.lbTemperatureSource3.Size = new System.Drawing.Size(66, 17);
            this.lbTemperatureSource3.TabIndex = 111;
            this.lbTemperatureSource3.Text = "Device ID:";
            // 
            // lbTemperatureSource1
            // 
            this.lbTemperatureSource1.AutoSize = true;
            this.lbTemperatureSource1.Location = new System.Drawing.Point(5, 10);
            this.lbTemperatureSource1.Name = "lbTemperatureSource1";
            this.lbTemperatureSource1.Size = new System.Drawing.Size(78, 17);
            this.lbTemperatureSource1.TabIndex = 4;
            this.lbTemperatureSource1.Text = "Source type:";
            // 
            // cbHeatSensor1
            // 
            this.cbHeatSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor1.FormattingEnabled = true;
            this.cbHeatSensor1.Location = new System.Drawing.Point(125, 7);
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
            this.lbTemperatureSource.Size = new System.Drawing.Size(352, 22);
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
            this.P5.Controls.Add(this.chbOutdoor);
            this.P5.Controls.Add(this.chbIndoor);
            this.P5.Controls.Add(this.chbTVOC);
            this.P5.Controls.Add(this.chbPM25);
            this.P5.Controls.Add(this.lbDisplay);
            this.P5.Controls.Add(this.chbCO2);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 363);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(674, 70);
            this.P5.TabIndex = 10;
            // 
            // chbOutdoor
            // 
            this.chbOutdoor.AutoSize = true;
            this.chbOutdoor.Location = new System.Drawing.Point(281, 37);
            this.chbOutdoor.Name = "chbOutdoor";
            this.chbOutdoor.Size = new System.Drawing.Size(150, 21);
            this.chbOutdoor.TabIndex = 5;
            this.chbOutdoor.Text = "Outdoor temperature";
            this.chbOutdoor.UseVisualStyleBackColor = true;
            this.chbOutdoor.CheckedChanged += new System.EventHandler(this.chbOutdoor_CheckedChanged);
            // 
            // chbIndoor
            // 
            this.chbIndoor.AutoSize = true;
            this.chbIndoor.Location = new System.Drawing.Point(112, 37);
            this.chbIndoor.Name = "chbIndoor";
            this.chbIndoor.Size = new System.Drawing.Size(140, 21);
            this.chbIndoor.TabIndex = 4;
            this.chbIndoor.Text = "Indoor temperature";
            this.chbIndoor.UseVisualStyleBackColor = true;
            this.chbIndoor.CheckedChanged += new System.EventHandler(this.chbIndoor_CheckedChanged);
            // 
            // chbTVOC
            // 
            this.chbTVOC.AutoSize = true;
            this.chbTVOC.Location = new System.Drawing.Point(281, 8);
            this.chbTVOC.Name = "chbTVOC";
            this.chbTVOC.Size = new System.Drawing.Size(58, 21);
            this.chbTVOC.TabIndex = 3;
            this.chbTVOC.Text = "TVOC";
            this.chbTVOC.UseVisualStyleBackColor = true;
            this.chbTVOC.CheckedChanged += new System.EventHandler(this.chbTVOC_CheckedChanged);
            // 
            // chbPM25
            // 
            this.chbPM25.AutoSize = true;
            this.chbPM25.Location = new System.Drawing.Point(189, 8);
            this.chbPM25.Name = "chbPM25";
            this.chbPM25.Size = new System.Drawing.Size(64, 21);
            this.chbPM25.TabIndex = 2;
            this.chbPM25.Text = "PM2.5";
            this.chbPM25.UseVisualStyleBackColor = true;
            this.chbPM25.CheckedChanged += new System.EventHandler(this.chbPM25_CheckedChanged);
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
            // chbCO2
            // 
            this.chbCO2.AutoSize = true;
            this.chbCO2.Location = new System.Drawing.Point(112, 8);
            this.chbCO2.Name = "chbCO2";
            this.chbCO2.Size = new System.Drawing.Size(48, 21);
            this.chbCO2.TabIndex = 0;
            this.chbCO2.Text = "C02";
            this.chbCO2.UseVisualStyleBackColor = true;
            this.chbCO2.CheckedChanged += new System.EventHandler(this.chbCO2_CheckedChanged);
            // 
            // pnlEnable
            // 
            this.pnlEnable.Controls.Add(this.chbEnable);
            this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnable.Location = new System.Drawing.Point(0, 0);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(85, 33);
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
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(85, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(235, 33);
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
            // P1
            // 
            this.P1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P1.Controls.Add(this.pnlTimedQuery);
            this.P1.Controls.Add(this.pnlRemark);
            this.P1.Controls.Add(this.pnlEnable);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(674, 35);
            this.P1.TabIndex = 1;
            // 
            // pnlTimedQuery
            // 
            this.pnlTimedQuery.Controls.Add(this.chkbTimedQuery);
            this.pnlTimedQuery.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTimedQuery.Location = new System.Drawing.Point(320, 0);
            this.pnlTimedQuery.Name = "pnlTimedQuery";
            this.pnlTimedQuery.Size = new System.Drawing.Size(235, 33);
            this.pnlTimedQuery.TabIndex = 5;
            this.pnlTimedQuery.Visible = false;
            // 
            // chkbTimedQuery
            // 
            this.chkbTimedQuery.AutoSize = true;
            this.chkbTimedQuery.Location = new System.Drawing.Point(85, 6);
            this.chkbTimedQuery.Name = "chkbTimedQuery";
            this.chkbTimedQuery.Size = new System.Drawing.Size(102, 21);
            this.chkbTimedQuery.TabIndex = 1;
            this.chkbTimedQuery.Text = "Query enable";
            this.chkbTimedQuery.UseVisualStyleBackColor = true;
            this.chkbTimedQuery.CheckedChanged += new System.EventHandler(this.chkbTimedQuery_CheckedChanged);
            // 
            // P7
            // 
            this.P7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P7.Controls.Add(this.plAirQualitySensor);
            this.P7.Controls.Add(this.plParameterSource);
            this.P7.Dock = System.Windows.Forms.DockStyle.Top;
            this.P7.Location = new System.Drawing.Point(0, 433);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(674, 172);
            this.P7.TabIndex = 12;
            this.P7.Visible = false;
            // 
            // plAirQualitySensor
            // 
            this.plAirQualitySensor.AllowDrop = true;
            this.plAirQualitySensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plAirQualitySensor.Controls.Add(this.plAirQualitySensor1);
            this.plAirQualitySensor.Controls.Add(this.lbParameterSource);
            this.plAirQualitySensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plAirQualitySensor.Location = new System.Drawing.Point(320, 0);
            this.plAirQualitySensor.Name = "plAirQualitySensor";
            this.plAirQualitySensor.Size = new System.Drawing.Size(352, 170);
            this.plAirQualitySensor.TabIndex = 2;
            this.plAirQualitySensor.Tag = "1";
            // 
            // plAirQualitySensor1
            // 
            this.plAirQualitySensor1.Controls.Add(this.cbOutdoor);
            this.plAirQualitySensor1.Controls.Add(this.label14);
            this.plAirQualitySensor1.Controls.Add(this.cbIndoor);
            this.plAirQualitySensor1.Controls.Add(this.label13);
            this.plAirQualitySensor1.Controls.Add(this.cbTVOC);
            this.plAirQualitySensor1.Controls.Add(this.label12);
            this.plAirQualitySensor1.Controls.Add(this.cbPM25);
            this.plAirQualitySensor1.Controls.Add(this.label11);
            this.plAirQualitySensor1.Controls.Add(this.cbCO2);
            this.plAirQualitySensor1.Controls.Add(this.label9);
            this.plAirQualitySensor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plAirQualitySensor1.Location = new System.Drawing.Point(0, 22);
            this.plAirQualitySensor1.Name = "plAirQualitySensor1";
            this.plAirQualitySensor1.Size = new System.Drawing.Size(350, 146);
            this.plAirQualitySensor1.TabIndex = 1;
            // 
            // cbOutdoor
            // 
            this.cbOutdoor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbOutdoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutdoor.FormattingEnabled = true;
            this.cbOutdoor.Location = new System.Drawing.Point(33, 110);
            this.cbOutdoor.Margin = new System.Windows.Forms.Padding(4);
            this.cbOutdoor.Name = "cbOutdoor";
            this.cbOutdoor.Size = new System.Drawing.Size(110, 23);
            this.cbOutdoor.TabIndex = 23;
            this.cbOutdoor.Tag = "4";
            this.cbOutdoor.SelectedIndexChanged += new System.EventHandler(this.cbCO2_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(30, 90);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(131, 17);
            this.label14.TabIndex = 24;
            this.label14.Text = "Outdoor temperature";
            // 
            // cbIndoor
            // 
            this.cbIndoor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbIndoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIndoor.FormattingEnabled = true;
            this.cbIndoor.Location = new System.Drawing.Point(187, 64);
            this.cbIndoor.Margin = new System.Windows.Forms.Padding(4);
            this.cbIndoor.Name = "cbIndoor";
            this.cbIndoor.Size = new System.Drawing.Size(110, 23);
            this.cbIndoor.TabIndex = 21;
            this.cbIndoor.Tag = "3";
            this.cbIndoor.SelectedIndexChanged += new System.EventHandler(this.cbCO2_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(184, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(121, 17);
            this.label13.TabIndex = 22;
            this.label13.Text = "Indoor temperature";
            // 
            // cbTVOC
            // 
            this.cbTVOC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTVOC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTVOC.FormattingEnabled = true;
            this.cbTVOC.Location = new System.Drawing.Point(33, 64);
            this.cbTVOC.Margin = new System.Windows.Forms.Padding(4);
            this.cbTVOC.Name = "cbTVOC";
            this.cbTVOC.Size = new System.Drawing.Size(110, 23);
            this.cbTVOC.TabIndex = 19;
            this.cbTVOC.Tag = "2";
            this.cbTVOC.SelectedIndexChanged += new System.EventHandler(this.cbCO2_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(30, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 17);
            this.label12.TabIndex = 20;
            this.label12.Text = "TVOC";
            // 
            // cbPM25
            // 
            this.cbPM25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPM25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPM25.FormattingEnabled = true;
            this.cbPM25.Location = new System.Drawing.Point(187, 22);
            this.cbPM25.Margin = new System.Windows.Forms.Padding(4);
            this.cbPM25.Name = "cbPM25";
            this.cbPM25.Size = new System.Drawing.Size(110, 23);
            this.cbPM25.TabIndex = 17;
            this.cbPM25.Tag = "1";
            this.cbPM25.SelectedIndexChanged += new System.EventHandler(this.cbCO2_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(184, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 17);
            this.label11.TabIndex = 18;
            this.label11.Text = "PM2.5";
            // 
            // cbCO2
            // 
            this.cbCO2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCO2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCO2.FormattingEnabled = true;
            this.cbCO2.Location = new System.Drawing.Point(33, 21);
            this.cbCO2.Margin = new System.Windows.Forms.Padding(4);
            this.cbCO2.Name = "cbCO2";
            this.cbCO2.Size = new System.Drawing.Size(110, 23);
            this.cbCO2.TabIndex = 15;
            this.cbCO2.Tag = "0";
            this.cbCO2.SelectedIndexChanged += new System.EventHandler(this.cbCO2_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 17);
            this.label9.TabIndex = 16;
            this.label9.Text = "CO2";
            // 
            // lbParameterSource
            // 
            this.lbParameterSource.BackColor = System.Drawing.Color.Gainsboro;
            this.lbParameterSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbParameterSource.Location = new System.Drawing.Point(0, 0);
            this.lbParameterSource.Name = "lbParameterSource";
            this.lbParameterSource.Size = new System.Drawing.Size(350, 22);
            this.lbParameterSource.TabIndex = 0;
            this.lbParameterSource.Text = "Environment display";
            this.lbParameterSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plParameterSource
            // 
            this.plParameterSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plParameterSource.Controls.Add(this.plParameterSource1);
            this.plParameterSource.Controls.Add(this.lbAirQualitySensor);
            this.plParameterSource.Dock = System.Windows.Forms.DockStyle.Left;
            this.plParameterSource.Location = new System.Drawing.Point(0, 0);
            this.plParameterSource.Name = "plParameterSource";
            this.plParameterSource.Size = new System.Drawing.Size(320, 170);
            this.plParameterSource.TabIndex = 0;
            // 
            // plParameterSource1
            // 
            this.plParameterSource1.Controls.Add(this.tbParameterSourceChn);
            this.plParameterSource1.Controls.Add(this.tbParameterSourceDev);
            this.plParameterSource1.Controls.Add(this.lbPschn);
            this.plParameterSource1.Controls.Add(this.lbPssub);
            this.plParameterSource1.Controls.Add(this.tbParameterSourceSub);
            this.plParameterSource1.Controls.Add(this.lbPsdev);
            this.plParameterSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plParameterSource1.Location = new System.Drawing.Point(0, 22);
            this.plParameterSource1.Name = "plParameterSource1";
            this.plParameterSource1.Size = new System.Drawing.Size(318, 146);
            this.plParameterSource1.TabIndex = 5;
            // 
            // tbParameterSourceChn
            // 
            this.tbParameterSourceChn.Location = new System.Drawing.Point(139, 94);
            this.tbParameterSourceChn.Name = "tbParameterSourceChn";
            this.tbParameterSourceChn.Size = new System.Drawing.Size(107, 24);
            this.tbParameterSourceChn.TabIndex = 116;
            this.tbParameterSourceChn.Tag = "7";
            this.tbParameterSourceChn.TextChanged += new System.EventHandler(this.tbParameterSourceSub_TextChanged);
            // 
            // tbParameterSourceDev
            // 
            this.tbParameterSourceDev.Location = new System.Drawing.Point(139, 55);
            this.tbParameterSourceDev.Name = "tbParameterSourceDev";
            this.tbParameterSourceDev.Size = new System.Drawing.Size(107, 24);
            this.tbParameterSourceDev.TabIndex = 115;
            this.tbParameterSourceDev.Tag = "6";
            this.tbParameterSourceDev.TextChanged += new System.EventHandler(this.tbParameterSourceSub_TextChanged);
            // 
            // lbPschn
            // 
            this.lbPschn.AutoSize = true;
            this.lbPschn.Location = new System.Drawing.Point(67, 97);
            this.lbPschn.Name = "lbPschn";
            this.lbPschn.Size = new System.Drawing.Size(57, 17);
            this.lbPschn.TabIndex = 113;
            this.lbPschn.Text = "Channel:";
            // 
            // lbPssub
            // 
            this.lbPssub.AutoSize = true;
            this.lbPssub.Location = new System.Drawing.Point(66, 24);
            this.lbPssub.Name = "lbPssub";
            this.lbPssub.Size = new System.Drawing.Size(67, 17);
            this.lbPssub.TabIndex = 111;
            this.lbPssub.Text = "Subnet ID:";
            // 
            // tbParameterSourceSub
            // 
            this.tbParameterSourceSub.Location = new System.Drawing.Point(139, 20);
            this.tbParameterSourceSub.Name = "tbParameterSourceSub";
            this.tbParameterSourceSub.Size = new System.Drawing.Size(107, 24);
            this.tbParameterSourceSub.TabIndex = 114;
            this.tbParameterSourceSub.Tag = "5";
            this.tbParameterSourceSub.TextChanged += new System.EventHandler(this.tbParameterSourceSub_TextChanged);
            // 
            // lbPsdev
            // 
            this.lbPsdev.AutoSize = true;
            this.lbPsdev.Location = new System.Drawing.Point(67, 59);
            this.lbPsdev.Name = "lbPsdev";
            this.lbPsdev.Size = new System.Drawing.Size(66, 17);
            this.lbPsdev.TabIndex = 112;
            this.lbPsdev.Text = "Device ID:";
            // 
            // lbAirQualitySensor
            // 
            this.lbAirQualitySensor.BackColor = System.Drawing.Color.Gainsboro;
            this.lbAirQualitySensor.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbAirQualitySensor.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbAirQualitySensor.Location = new System.Drawing.Point(0, 0);
            this.lbAirQualitySensor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbAirQualitySensor.Name = "lbAirQualitySensor";
            this.lbAirQualitySensor.Size = new System.Drawing.Size(318, 22);
            this.lbAirQualitySensor.TabIndex = 4;
            this.lbAirQualitySensor.Text = "Air quality sensor";
            this.lbAirQualitySensor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserFreshAirControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserFreshAirControl";
            this.Size = new System.Drawing.Size(674, 620);
            this.Load += new System.EventHandler(this.UserFreshAirControl_Load);
            this.P6.ResumeLayout(false);
            this.pnlTemperatureType.ResumeLayout(false);
            this.pnlTemperatureType.PerformLayout();
            this.P2.ResumeLayout(false);
            this.pnlFreshAir.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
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
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.P1.ResumeLayout(false);
            this.pnlTimedQuery.ResumeLayout(false);
            this.pnlTimedQuery.PerformLayout();
            this.P7.ResumeLayout(false);
            this.plAirQualitySensor.ResumeLayout(false);
            this.plAirQualitySensor1.ResumeLayout(false);
            this.plAirQualitySensor1.PerformLayout();
            this.plParameterSource.ResumeLayout(false);
            this.plParameterSource1.ResumeLayout(false);
            this.plParameterSource1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel pnlTemperatureType;
        private System.Windows.Forms.Label lbTemperatureType;
        private System.Windows.Forms.ComboBox cbTempType;
        private System.Windows.Forms.Panel P2;
        public System.Windows.Forms.Panel pnlFreshAir;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtFresh2;
        private System.Windows.Forms.Label lbFreshAir3;
        private System.Windows.Forms.Label lbFreshAir1;
        private System.Windows.Forms.TextBox txtFresh1;
        private System.Windows.Forms.Label lbFreshAir2;
        private System.Windows.Forms.Label lbHvac;
        private System.Windows.Forms.Panel pnlMode;
        private System.Windows.Forms.CheckedListBox chbListMode;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Panel pnlFan;
        private System.Windows.Forms.CheckedListBox chbListFAN;
        private System.Windows.Forms.Label lbFAN;
        private System.Windows.Forms.Panel P3;
        public System.Windows.Forms.Panel pnlTemperatureSource;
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
        private System.Windows.Forms.CheckBox chbIndoor;
        private System.Windows.Forms.CheckBox chbTVOC;
        private System.Windows.Forms.CheckBox chbPM25;
        private System.Windows.Forms.Label lbDisplay;
        private System.Windows.Forms.CheckBox chbCO2;
        private System.Windows.Forms.CheckBox chbOutdoor;
        private System.Windows.Forms.TextBox txtFresh3;
        private System.Windows.Forms.Panel pnlEnable;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel pnlTimedQuery;
        private System.Windows.Forms.CheckBox chkbTimedQuery;
        private System.Windows.Forms.Panel P7;
        public System.Windows.Forms.Panel plAirQualitySensor;
        private System.Windows.Forms.Panel plAirQualitySensor1;
        private System.Windows.Forms.ComboBox cbOutdoor;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbIndoor;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbTVOC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbPM25;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbCO2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbParameterSource;
        private System.Windows.Forms.Panel plParameterSource;
        private System.Windows.Forms.Panel plParameterSource1;
        private System.Windows.Forms.TextBox tbParameterSourceChn;
        private System.Windows.Forms.TextBox tbParameterSourceDev;
        private System.Windows.Forms.Label lbPschn;
        private System.Windows.Forms.Label lbPssub;
        private System.Windows.Forms.TextBox tbParameterSourceSub;
        private System.Windows.Forms.Label lbPsdev;
        private System.Windows.Forms.Label lbAirQualitySensor;
    }
}
