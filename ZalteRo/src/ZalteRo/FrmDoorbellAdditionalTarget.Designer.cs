namespace ZalteRo
{
    partial class FrmDoorbellAdditionalTarget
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
            this.panel20 = new System.Windows.Forms.Panel();
            this.btnTargetCreat = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.lbHint2 = new System.Windows.Forms.Label();
            this.lbO1 = new System.Windows.Forms.Label();
            this.cbO1 = new System.Windows.Forms.ComboBox();
            this.rbO1 = new System.Windows.Forms.RadioButton();
            this.rbO2 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel20.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.btnTargetCreat);
            this.panel20.Controls.Add(this.btnSave);
            this.panel20.Controls.Add(this.btnSure);
            this.panel20.Controls.Add(this.lbHint2);
            this.panel20.Controls.Add(this.lbO1);
            this.panel20.Controls.Add(this.cbO1);
            this.panel20.Controls.Add(this.rbO1);
            this.panel20.Controls.Add(this.rbO2);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(1004, 99);
            this.panel20.TabIndex = 1;
            // 
            // btnTargetCreat
            // 
            this.btnTargetCreat.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTargetCreat.Location = new System.Drawing.Point(781, 6);
            this.btnTargetCreat.Name = "btnTargetCreat";
            this.btnTargetCreat.Size = new System.Drawing.Size(140, 27);
            this.btnTargetCreat.TabIndex = 16;
            this.btnTargetCreat.Text = "Targets create";
            this.btnTargetCreat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTargetCreat.UseVisualStyleBackColor = true;
            this.btnTargetCreat.Click += new System.EventHandler(this.btnTargetCreat_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(611, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 27);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(439, 6);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(140, 27);
            this.btnSure.TabIndex = 15;
            this.btnSure.Text = "Read";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // lbHint2
            // 
            this.lbHint2.AutoSize = true;
            this.lbHint2.Location = new System.Drawing.Point(622, 42);
            this.lbHint2.Name = "lbHint2";
            this.lbHint2.Size = new System.Drawing.Size(377, 51);
            this.lbHint2.TabIndex = 13;
            this.lbHint2.Text = "Hint: such as if “Please wait (Universal Switch 13), on” is selected, \r\nit means the following additional targets will be triggered \r\nwhen the host receives “Please wait” message.";
            // 
            // lbO1
            // 
            this.lbO1.AutoSize = true;
            this.lbO1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbO1.Location = new System.Drawing.Point(6, 10);
            this.lbO1.Name = "lbO1";
            this.lbO1.Size = new System.Drawing.Size(71, 17);
            this.lbO1.TabIndex = 9;
            this.lbO1.Text = "Select LED:";
            // 
            // cbO1
            // 
            this.cbO1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbO1.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbO1.FormattingEnabled = true;
            this.cbO1.Location = new System.Drawing.Point(92, 7);
            this.cbO1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbO1.Name = "cbO1";
            this.cbO1.Size = new System.Drawing.Size(319, 23);
            this.cbO1.TabIndex = 10;
            this.cbO1.SelectedIndexChanged += new System.EventHandler(this.cbO1_SelectedIndexChanged);
            // 
            // rbO1
            // 
            this.rbO1.AutoSize = true;
            this.rbO1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbO1.Location = new System.Drawing.Point(92, 52);
            this.rbO1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbO1.Name = "rbO1";
            this.rbO1.Size = new System.Drawing.Size(44, 21);
            this.rbO1.TabIndex = 11;
            this.rbO1.TabStop = true;
            this.rbO1.Text = "ON";
            this.rbO1.UseVisualStyleBackColor = true;
            this.rbO1.CheckedChanged += new System.EventHandler(this.rbO1_CheckedChanged);
            // 
            // rbO2
            // 
            this.rbO2.AutoSize = true;
            this.rbO2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbO2.Location = new System.Drawing.Point(213, 53);
            this.rbO2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbO2.Name = "rbO2";
            this.rbO2.Size = new System.Drawing.Size(47, 21);
            this.rbO2.TabIndex = 12;
            this.rbO2.TabStop = true;
            this.rbO2.Text = "OFF";
            this.rbO2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pnlTarget);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 99);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Size = new System.Drawing.Size(1004, 502);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Targets";
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.pnlTarget.Location = new System.Drawing.Point(3, 21);
            this.pnlTarget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(998, 477);
            this.pnlTarget.TabIndex = 4;
            // 
            // FrmDoorbellAdditionalTarget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 601);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.panel20);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmDoorbellAdditionalTarget";
            this.Text = "FrmDoorbellAdditionalTarget";
            this.Load += new System.EventHandler(this.FrmDoorbellAdditionalTarget_Load);
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label lbHint2;
        private System.Windows.Forms.Label lbO1;
        private System.Windows.Forms.ComboBox cbO1;
        private System.Windows.Forms.RadioButton rbO1;
        private System.Windows.Forms.RadioButton rbO2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Button btnTargetCreat;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSure;
    }
}
