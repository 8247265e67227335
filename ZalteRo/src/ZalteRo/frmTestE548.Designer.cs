namespace ZalteRo
{
    partial class frmTestE548
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numSub;
        private System.Windows.Forms.NumericUpDown numDev;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn clNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCount;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numSub = new System.Windows.Forms.NumericUpDown();
            this.numDev = new System.Windows.Forms.NumericUpDown();
            this.btnRead = new System.Windows.Forms.Button();
            this.lbState = new System.Windows.Forms.Label();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.clNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSubType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Subnet ID";
            // 
            // numSub
            // 
            this.numSub.Location = new System.Drawing.Point(90, 12);
            this.numSub.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.numSub.Name = "numSub";
            this.numSub.Size = new System.Drawing.Size(60, 25);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 16);
            this.label2.Name = "label2";
            this.label2.Text = "Device ID";
            // 
            // numDev
            // 
            this.numDev.Location = new System.Drawing.Point(248, 12);
            this.numDev.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.numDev.Name = "numDev";
            this.numDev.Size = new System.Drawing.Size(60, 25);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(326, 10);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 28);
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.Location = new System.Drawing.Point(420, 16);
            this.lbState.Name = "lbState";
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvResult.BackgroundColor = System.Drawing.Color.White;
            this.dgvResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clNo,
            this.clType,
            this.clSubType,
            this.clCount});
            this.dgvResult.Location = new System.Drawing.Point(12, 50);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowHeadersVisible = false;
            this.dgvResult.Size = new System.Drawing.Size(500, 320);
            // 
            // columns
            // 
            this.clNo.HeaderText = "No.";
            this.clNo.Name = "clNo";
            this.clType.HeaderText = "Type";
            this.clType.Name = "clType";
            this.clSubType.HeaderText = "Sub Type";
            this.clSubType.Name = "clSubType";
            this.clCount.HeaderText = "Count";
            this.clCount.Name = "clCount";
            // 
            // frmTestE548
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 382);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numSub);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numDev);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.dgvResult);
            this.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.Name = "frmTestE548";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "E548";
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
