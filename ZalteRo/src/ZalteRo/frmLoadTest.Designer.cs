using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class FrmLoadTest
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.lbInterval = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbStatusValue = new System.Windows.Forms.Label();
            this.lbCurrent = new System.Windows.Forms.Label();
            this.btnModifyRemark = new System.Windows.Forms.Button();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbChannleRemark = new System.Windows.Forms.Label();
            this.lbChn = new System.Windows.Forms.Label();
            this.numChn = new System.Windows.Forms.NumericUpDown();
            this.btnRead1A = new System.Windows.Forms.Button();
            this.numDevA = new System.Windows.Forms.NumericUpDown();
            this.lbDevIDA = new System.Windows.Forms.Label();
            this.numSub = new System.Windows.Forms.NumericUpDown();
            this.lbDevMA = new System.Windows.Forms.Label();
            this.btnGetDev = new System.Windows.Forms.Button();
            this.cboDevA = new System.Windows.Forms.ComboBox();
            this.lbDevA = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOFF = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(943, 65);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numInterval);
            this.groupBox1.Controls.Add(this.lbInterval);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(943, 65);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Interval of load test";
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(152, 27);
            this.numInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numInterval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(120, 24);
            this.numInterval.TabIndex = 1;
            this.numInterval.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numInterval.ValueChanged += new System.EventHandler(this.numInterval_ValueChanged);
            // 
            // lbInterval
            // 
            this.lbInterval.AutoSize = true;
            this.lbInterval.Location = new System.Drawing.Point(12, 29);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(95, 17);
            this.lbInterval.TabIndex = 0;
            this.lbInterval.Text = "Interval(2-60S):";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 65);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(943, 276);
            this.panel2.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbStatusValue);
            this.groupBox2.Controls.Add(this.lbCurrent);
            this.groupBox2.Controls.Add(this.btnModifyRemark);
            this.groupBox2.Controls.Add(this.txtRemark);
            this.groupBox2.Controls.Add(this.lbChannleRemark);
            this.groupBox2.Controls.Add(this.lbChn);
            this.groupBox2.Controls.Add(this.numChn);
            this.groupBox2.Controls.Add(this.btnRead1A);
            this.groupBox2.Controls.Add(this.numDevA);
            this.groupBox2.Controls.Add(this.lbDevIDA);
            this.groupBox2.Controls.Add(this.numSub);
            this.groupBox2.Controls.Add(this.lbDevMA);
            this.groupBox2.Controls.Add(this.btnGetDev);
            this.groupBox2.Controls.Add(this.cboDevA);
            this.groupBox2.Controls.Add(this.lbDevA);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(943, 276);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Please input device address and channel no.";
            // 
            // lbStatusValue
            // 
            this.lbStatusValue.AutoSize = true;
            this.lbStatusValue.Font = new System.Drawing.Font("Calibri", 11F);
            this.lbStatusValue.ForeColor = System.Drawing.Color.Green;
            this.lbStatusValue.Location = new System.Drawing.Point(149, 158);
            this.lbStatusValue.Name = "lbStatusValue";
            this.lbStatusValue.Size = new System.Drawing.Size(65, 18);
            this.lbStatusValue.TabIndex = 153;
            this.lbStatusValue.Text = "                   ";
            // 
            // lbCurrent
            // 
            this.lbCurrent.AutoSize = true;
            this.lbCurrent.Location = new System.Drawing.Point(6, 158);
            this.lbCurrent.Name = "lbCurrent";
            this.lbCurrent.Size = new System.Drawing.Size(92, 17);
            this.lbCurrent.TabIndex = 152;
            this.lbCurrent.Text = "Current status:";
            // 
            // btnModifyRemark
            // 
            this.btnModifyRemark.Location = new System.Drawing.Point(714, 105);
            this.btnModifyRemark.Name = "btnModifyRemark";
            this.btnModifyRemark.Size = new System.Drawing.Size(177, 26);
            this.btnModifyRemark.TabIndex = 151;
            this.btnModifyRemark.Text = "Modify channel remark";
            this.btnModifyRemark.UseVisualStyleBackColor = true;
            this.btnModifyRemark.Click += new System.EventHandler(this.btnModifyRemark_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(152, 107);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(506, 24);
            this.txtRemark.TabIndex = 150;
            // 
            // lbChannleRemark
            // 
            this.lbChannleRemark.AutoSize = true;
            this.lbChannleRemark.Location = new System.Drawing.Point(6, 110);
            this.lbChannleRemark.Name = "lbChannleRemark";
            this.lbChannleRemark.Size = new System.Drawing.Size(101, 17);
            this.lbChannleRemark.TabIndex = 149;
            this.lbChannleRemark.Text = "Channel remark:";
            // 
            // lbChn
            // 
            this.lbChn.AutoSize = true;
            this.lbChn.Location = new System.Drawing.Point(474, 69);
            this.lbChn.Name = "lbChn";
            this.lbChn.Size = new System.Drawing.Size(78, 17);
            this.lbChn.TabIndex = 148;
            this.lbChn.Text = "Channel no.:";
            // 
            // numChn
            // 
            this.numChn.Location = new System.Drawing.Point(558, 68);
            this.numChn.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numChn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numChn.Name = "numChn";
            this.numChn.Size = new System.Drawing.Size(100, 24);
            this.numChn.TabIndex = 147;
            this.numChn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numChn.ValueChanged += new System.EventHandler(this.numChn_ValueChanged);
            // 
            // btnRead1A
            // 
            this.btnRead1A.Location = new System.Drawing.Point(714, 66);
            this.btnRead1A.Name = "btnRead1A";
            this.btnRead1A.Size = new System.Drawing.Size(177, 26);
            this.btnRead1A.TabIndex = 146;
            this.btnRead1A.Text = "Read channel remark";
            this.btnRead1A.UseVisualStyleBackColor = true;
            this.btnRead1A.Click += new System.EventHandler(this.btnRead1A_Click);
            // 
            // numDevA
            // 
            this.numDevA.Location = new System.Drawing.Point(347, 68);
            this.numDevA.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDevA.Name = "numDevA";
            this.numDevA.Size = new System.Drawing.Size(100, 24);
            this.numDevA.TabIndex = 145;
            this.numDevA.ValueChanged += new System.EventHandler(this.numDevA_ValueChanged);
            // 
            // lbDevIDA
            // 
            this.lbDevIDA.AutoSize = true;
            this.lbDevIDA.ForeColor = System.Drawing.Color.Black;
            this.lbDevIDA.Location = new System.Drawing.Point(275, 69);
            this.lbDevIDA.Name = "lbDevIDA";
            this.lbDevIDA.Size = new System.Drawing.Size(66, 17);
            this.lbDevIDA.TabIndex = 144;
            this.lbDevIDA.Text = "Device ID:";
            // 
            // numSub
            // 
            this.numSub.Location = new System.Drawing.Point(152, 68);
            this.numSub.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSub.Name = "numSub";
            this.numSub.Size = new System.Drawing.Size(100, 24);
            this.numSub.TabIndex = 143;
            this.numSub.ValueChanged += new System.EventHandler(this.numSub_ValueChanged);
            // 
            // lbDevMA
            // 
            this.lbDevMA.AutoSize = true;
            this.lbDevMA.ForeColor = System.Drawing.Color.Black;
            this.lbDevMA.Location = new System.Drawing.Point(6, 69);
            this.lbDevMA.Name = "lbDevMA";
            this.lbDevMA.Size = new System.Drawing.Size(124, 17);
            this.lbDevMA.TabIndex = 142;
            this.lbDevMA.Text = "Manually SubNet ID:";
            // 
            // btnGetDev
            // 
            this.btnGetDev.Location = new System.Drawing.Point(714, 28);
            this.btnGetDev.Name = "btnGetDev";
            this.btnGetDev.Size = new System.Drawing.Size(177, 26);
            this.btnGetDev.TabIndex = 141;
            this.btnGetDev.Text = "Get Device List";
            this.btnGetDev.UseVisualStyleBackColor = true;
            this.btnGetDev.Click += new System.EventHandler(this.btnGetDev_Click);
            // 
            // cboDevA
            // 
            this.cboDevA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDevA.FormattingEnabled = true;
            this.cboDevA.Location = new System.Drawing.Point(152, 31);
            this.cboDevA.Name = "cboDevA";
            this.cboDevA.Size = new System.Drawing.Size(506, 23);
            this.cboDevA.TabIndex = 140;
            this.cboDevA.SelectedIndexChanged += new System.EventHandler(this.cboDevA_SelectedIndexChanged);
            // 
            // lbDevA
            // 
            this.lbDevA.AutoSize = true;
            this.lbDevA.ForeColor = System.Drawing.Color.Black;
            this.lbDevA.Location = new System.Drawing.Point(6, 32);
            this.lbDevA.Name = "lbDevA";
            this.lbDevA.Size = new System.Drawing.Size(87, 17);
            this.lbDevA.TabIndex = 139;
            this.lbDevA.Text = "Select Device:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.btnOFF);
            this.panel3.Controls.Add(this.btnStop);
            this.panel3.Controls.Add(this.btnStart);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 341);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(943, 39);
            this.panel3.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(731, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(200, 25);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOFF
            // 
            this.btnOFF.Location = new System.Drawing.Point(486, 6);
            this.btnOFF.Name = "btnOFF";
            this.btnOFF.Size = new System.Drawing.Size(200, 25);
            this.btnOFF.TabIndex = 2;
            this.btnOFF.Text = "Turn off load";
            this.btnOFF.UseVisualStyleBackColor = true;
            this.btnOFF.Click += new System.EventHandler(this.btnOFF_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(246, 6);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(200, 25);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop test";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(12, 6);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(200, 25);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start test";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // FrmLoadTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(943, 380);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmLoadTest";
            this.Text = "Relay/dimmer channel test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLoadTest_FormClosing);
            this.Load += new System.EventHandler(this.FrmLoadTest_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOFF;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private NumericUpDown numInterval;
        private Label lbInterval;
        private Button btnModifyRemark;
        private TextBox txtRemark;
        private Label lbChannleRemark;
        private Label lbChn;
        private NumericUpDown numChn;
        private Button btnRead1A;
        private NumericUpDown numDevA;
        private Label lbDevIDA;
        private NumericUpDown numSub;
        private Label lbDevMA;
        private Button btnGetDev;
        private ComboBox cboDevA;
        private Label lbDevA;
        private Label lbCurrent;
        private Label lbStatusValue;
    }
}
