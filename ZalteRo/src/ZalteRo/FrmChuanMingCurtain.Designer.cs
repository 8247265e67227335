namespace ZalteRo
{
    partial class FrmChuanMingCurtain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbSList = new System.Windows.Forms.TabControl();
            this.tabRev = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbLED = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnP5 = new System.Windows.Forms.Button();
            this.btnP4 = new System.Windows.Forms.Button();
            this.btnP3 = new System.Windows.Forms.Button();
            this.btnP2 = new System.Windows.Forms.Button();
            this.btnP1 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.GbMotor = new System.Windows.Forms.GroupBox();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.chbDrag = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpTest = new System.Windows.Forms.GroupBox();
            this.lb4Value = new System.Windows.Forms.Label();
            this.lb3Value = new System.Windows.Forms.Label();
            this.lb4 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.cbTest = new System.Windows.Forms.ComboBox();
            this.lb1Value = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.btnrefence = new System.Windows.Forms.Button();
            this.lb2Value = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.lbSList.SuspendLayout();
            this.tabRev.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GbMotor.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.tsl3,
            this.tsbHint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 440);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(850, 30);
            this.statusStrip1.TabIndex = 92;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 25);
            this.toolStripStatusLabel1.Text = "Current device:";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(14, 25);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(68, 25);
            this.tsl3.Text = "                    ";
            // 
            // tsbHint
            // 
            this.tsbHint.Name = "tsbHint";
            this.tsbHint.Size = new System.Drawing.Size(0, 25);
            // 
            // lbSList
            // 
            this.lbSList.Controls.Add(this.tabRev);
            this.lbSList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSList.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbSList.Location = new System.Drawing.Point(0, 0);
            this.lbSList.Name = "lbSList";
            this.lbSList.SelectedIndex = 0;
            this.lbSList.Size = new System.Drawing.Size(850, 440);
            this.lbSList.TabIndex = 93;
            // 
            // tabRev
            // 
            this.tabRev.BackColor = System.Drawing.Color.White;
            this.tabRev.Controls.Add(this.panel8);
            this.tabRev.Location = new System.Drawing.Point(4, 24);
            this.tabRev.Name = "tabRev";
            this.tabRev.Padding = new System.Windows.Forms.Padding(3);
            this.tabRev.Size = new System.Drawing.Size(842, 412);
            this.tabRev.TabIndex = 0;
            this.tabRev.Text = "Curtain setting";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel7);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(836, 406);
            this.panel8.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel1);
            this.panel7.Controls.Add(this.panel2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(836, 406);
            this.panel7.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.GbMotor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 406);
            this.panel1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbLED);
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.btnP5);
            this.groupBox1.Controls.Add(this.btnP4);
            this.groupBox1.Controls.Add(this.btnP3);
            this.groupBox1.Controls.Add(this.btnP2);
            this.groupBox1.Controls.Add(this.btnP1);
            this.groupBox1.Controls.Add(this.btn4);
            this.groupBox1.Controls.Add(this.btn3);
            this.groupBox1.Controls.Add(this.btn2);
            this.groupBox1.Controls.Add(this.btn1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(541, 316);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // chkbLED
            // 
            this.chkbLED.AutoSize = true;
            this.chkbLED.Location = new System.Drawing.Point(15, 201);
            this.chkbLED.Name = "chkbLED";
            this.chkbLED.Size = new System.Drawing.Size(90, 21);
            this.chkbLED.TabIndex = 10;
            this.chkbLED.Text = "LED enable";
            this.chkbLED.UseVisualStyleBackColor = true;
            this.chkbLED.Visible = false;
            this.chkbLED.CheckedChanged += new System.EventHandler(this.chkbLED_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(15, 154);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(205, 25);
            this.btnReset.TabIndex = 9;
            this.btnReset.Text = "Initialize";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnP5
            // 
            this.btnP5.Location = new System.Drawing.Point(269, 197);
            this.btnP5.Name = "btnP5";
            this.btnP5.Size = new System.Drawing.Size(205, 25);
            this.btnP5.TabIndex = 8;
            this.btnP5.Tag = "6";
            this.btnP5.Text = "Stop";
            this.btnP5.UseVisualStyleBackColor = true;
            this.btnP5.Click += new System.EventHandler(this.btnP1_Click);
            // 
            // btnP4
            // 
            this.btnP4.Location = new System.Drawing.Point(269, 154);
            this.btnP4.Name = "btnP4";
            this.btnP4.Size = new System.Drawing.Size(205, 25);
            this.btnP4.TabIndex = 7;
            this.btnP4.Tag = "3";
            this.btnP4.Text = "Down big momentary";
            this.btnP4.UseVisualStyleBackColor = true;
            this.btnP4.Click += new System.EventHandler(this.btnP1_Click);
            // 
            // btnP3
            // 
            this.btnP3.Location = new System.Drawing.Point(269, 109);
            this.btnP3.Name = "btnP3";
            this.btnP3.Size = new System.Drawing.Size(205, 25);
            this.btnP3.TabIndex = 6;
            this.btnP3.Tag = "2";
            this.btnP3.Text = "Upward big momentary";
            this.btnP3.UseVisualStyleBackColor = true;
            this.btnP3.Click += new System.EventHandler(this.btnP1_Click);
            // 
            // btnP2
            // 
            this.btnP2.Location = new System.Drawing.Point(269, 65);
            this.btnP2.Name = "btnP2";
            this.btnP2.Size = new System.Drawing.Size(205, 25);
            this.btnP2.TabIndex = 5;
            this.btnP2.Tag = "5";
            this.btnP2.Text = "Down small momentary";
            this.btnP2.UseVisualStyleBackColor = true;
            this.btnP2.Click += new System.EventHandler(this.btnP1_Click);
            // 
            // btnP1
            // 
            this.btnP1.Location = new System.Drawing.Point(269, 23);
            this.btnP1.Name = "btnP1";
            this.btnP1.Size = new System.Drawing.Size(205, 25);
            this.btnP1.TabIndex = 4;
            this.btnP1.Tag = "4";
            this.btnP1.Text = "Upward small momentary";
            this.btnP1.UseVisualStyleBackColor = true;
            this.btnP1.Click += new System.EventHandler(this.btnP1_Click);
            // 
            // btn4
            // 
            this.btn4.Location = new System.Drawing.Point(15, 109);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(205, 25);
            this.btn4.TabIndex = 3;
            this.btn4.Text = "Delete all position";
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(15, 109);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(205, 25);
            this.btn3.TabIndex = 2;
            this.btn3.Text = "Delete all RF ID";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Visible = false;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(15, 65);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(205, 25);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "Sure off position";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(15, 23);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(205, 25);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "Sure open position";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // GbMotor
            // 
            this.GbMotor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.GbMotor.Controls.Add(this.rb3);
            this.GbMotor.Controls.Add(this.chbDrag);
            this.GbMotor.Controls.Add(this.btnSave);
            this.GbMotor.Controls.Add(this.btnRead);
            this.GbMotor.Controls.Add(this.rb2);
            this.GbMotor.Controls.Add(this.rb1);
            this.GbMotor.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbMotor.Font = new System.Drawing.Font("Calibri", 10F);
            this.GbMotor.Location = new System.Drawing.Point(0, 0);
            this.GbMotor.Name = "GbMotor";
            this.GbMotor.Size = new System.Drawing.Size(541, 90);
            this.GbMotor.TabIndex = 22;
            this.GbMotor.TabStop = false;
            this.GbMotor.Text = "Motor running";
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb3.Location = new System.Drawing.Point(282, 26);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(60, 21);
            this.rb3.TabIndex = 7;
            this.rb3.Tag = "1";
            this.rb3.Text = "Invert";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.Visible = false;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // chbDrag
            // 
            this.chbDrag.AutoSize = true;
            this.chbDrag.Location = new System.Drawing.Point(15, 59);
            this.chbDrag.Name = "chbDrag";
            this.chbDrag.Size = new System.Drawing.Size(126, 21);
            this.chbDrag.TabIndex = 6;
            this.chbDrag.Text = "Drag start enable";
            this.chbDrag.UseVisualStyleBackColor = true;
            this.chbDrag.CheckedChanged += new System.EventHandler(this.chbDrag_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(460, 57);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(358, 57);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb2.Location = new System.Drawing.Point(156, 26);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(87, 21);
            this.rb2.TabIndex = 3;
            this.rb2.Tag = "1";
            this.rb2.Text = "Backwards";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb1.Location = new System.Drawing.Point(15, 26);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(73, 21);
            this.rb1.TabIndex = 2;
            this.rb1.TabStop = true;
            this.rb1.Tag = "0";
            this.rb1.Text = "Forward";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpTest);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(541, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(295, 406);
            this.panel2.TabIndex = 2;
            // 
            // grpTest
            // 
            this.grpTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpTest.Controls.Add(this.lb4Value);
            this.grpTest.Controls.Add(this.lb3Value);
            this.grpTest.Controls.Add(this.lb4);
            this.grpTest.Controls.Add(this.lb3);
            this.grpTest.Controls.Add(this.btnTest);
            this.grpTest.Controls.Add(this.cbTest);
            this.grpTest.Controls.Add(this.lb1Value);
            this.grpTest.Controls.Add(this.lb2);
            this.grpTest.Controls.Add(this.lb1);
            this.grpTest.Controls.Add(this.btnrefence);
            this.grpTest.Controls.Add(this.lb2Value);
            this.grpTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTest.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTest.Location = new System.Drawing.Point(0, 0);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(295, 406);
            this.grpTest.TabIndex = 1;
            this.grpTest.TabStop = false;
            this.grpTest.Text = "Curtain test";
            // 
            // lb4Value
            // 
            this.lb4Value.AutoSize = true;
            this.lb4Value.Font = new System.Drawing.Font("Calibri", 10F);
            this.lb4Value.ForeColor = System.Drawing.Color.Blue;
            this.lb4Value.Location = new System.Drawing.Point(187, 115);
            this.lb4Value.Name = "lb4Value";
            this.lb4Value.Size = new System.Drawing.Size(15, 17);
            this.lb4Value.TabIndex = 113;
            this.lb4Value.Text = "0";
            // 
            // lb3Value
            // 
            this.lb3Value.AutoSize = true;
            this.lb3Value.Font = new System.Drawing.Font("Calibri", 10F);
            this.lb3Value.ForeColor = System.Drawing.Color.Blue;
            this.lb3Value.Location = new System.Drawing.Point(187, 84);
            this.lb3Value.Name = "lb3Value";
            this.lb3Value.Size = new System.Drawing.Size(15, 17);
            this.lb3Value.TabIndex = 112;
            this.lb3Value.Text = "0";
            // 
            // lb4
            // 
            this.lb4.AutoSize = true;
            this.lb4.Location = new System.Drawing.Point(6, 115);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(160, 17);
            this.lb4.TabIndex = 111;
            this.lb4.Text = "Position length when close:";
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(6, 84);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(160, 17);
            this.lb3.TabIndex = 110;
            this.lb3.Text = "Position length when open:";
            // 
            // btnTest
            // 
            this.btnTest.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTest.Location = new System.Drawing.Point(190, 185);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 27);
            this.btnTest.TabIndex = 109;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // cbTest
            // 
            this.cbTest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTest.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTest.FormattingEnabled = true;
            this.cbTest.Location = new System.Drawing.Point(9, 188);
            this.cbTest.Name = "cbTest";
            this.cbTest.Size = new System.Drawing.Size(152, 23);
            this.cbTest.TabIndex = 108;
            // 
            // lb1Value
            // 
            this.lb1Value.AutoSize = true;
            this.lb1Value.Font = new System.Drawing.Font("Calibri", 10F);
            this.lb1Value.ForeColor = System.Drawing.Color.Blue;
            this.lb1Value.Location = new System.Drawing.Point(127, 26);
            this.lb1Value.Name = "lb1Value";
            this.lb1Value.Size = new System.Drawing.Size(15, 17);
            this.lb1Value.TabIndex = 105;
            this.lb1Value.Text = "0";
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lb2.Location = new System.Drawing.Point(6, 26);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(94, 17);
            this.lb2.TabIndex = 104;
            this.lb2.Text = "Current length:";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lb1.Location = new System.Drawing.Point(6, 55);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(102, 17);
            this.lb1.TabIndex = 103;
            this.lb1.Text = "Current percent:";
            // 
            // btnrefence
            // 
            this.btnrefence.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnrefence.Location = new System.Drawing.Point(190, 151);
            this.btnrefence.Name = "btnrefence";
            this.btnrefence.Size = new System.Drawing.Size(100, 27);
            this.btnrefence.TabIndex = 100;
            this.btnrefence.Text = "Read";
            this.btnrefence.UseVisualStyleBackColor = true;
            this.btnrefence.Click += new System.EventHandler(this.btnrefence_Click);
            // 
            // lb2Value
            // 
            this.lb2Value.AutoSize = true;
            this.lb2Value.Font = new System.Drawing.Font("Calibri", 10F);
            this.lb2Value.ForeColor = System.Drawing.Color.Blue;
            this.lb2Value.Location = new System.Drawing.Point(127, 55);
            this.lb2Value.Name = "lb2Value";
            this.lb2Value.Size = new System.Drawing.Size(15, 17);
            this.lb2Value.TabIndex = 0;
            this.lb2Value.Text = "0";
            // 
            // FrmChuanMingCurtain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(850, 470);
            this.Controls.Add(this.lbSList);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmChuanMingCurtain";
            this.Text = "FrmChuanMingCurtain";
            this.Load += new System.EventHandler(this.FrmChuanMingCurtain_Load);
            this.Shown += new System.EventHandler(this.FrmChuanMingCurtain_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.lbSList.ResumeLayout(false);
            this.tabRev.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbMotor.ResumeLayout(false);
            this.GbMotor.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.grpTest.ResumeLayout(false);
            this.grpTest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripStatusLabel tsbHint;
        private System.Windows.Forms.TabControl lbSList;
        private System.Windows.Forms.TabPage tabRev;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox GbMotor;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.GroupBox grpTest;
        private System.Windows.Forms.Label lb1Value;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Button btnrefence;
        private System.Windows.Forms.Label lb2Value;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.ComboBox cbTest;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.Label lb4;
        private System.Windows.Forms.Label lb4Value;
        private System.Windows.Forms.Label lb3Value;        
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.CheckBox chbDrag;        
        private System.Windows.Forms.Button btnP4;
        private System.Windows.Forms.Button btnP3;
        private System.Windows.Forms.Button btnP2;
        private System.Windows.Forms.Button btnP1;        
        private System.Windows.Forms.Button btnP5;
        private System.Windows.Forms.Button btnReset;        
        private System.Windows.Forms.CheckBox chkbLED;
        private System.Windows.Forms.RadioButton rb3;

    }
}
