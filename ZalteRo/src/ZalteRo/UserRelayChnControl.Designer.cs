namespace ZalteRo
{
    partial class UserRelayChnControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnRelay = new System.Windows.Forms.Panel();
            this.lblSecond = new System.Windows.Forms.Label();
            this.numBroadcastSeconds = new System.Windows.Forms.NumericUpDown();
            this.chbBroadcast1 = new System.Windows.Forms.CheckBox();
            this.chbBroadcast = new System.Windows.Forms.CheckBox();
            this.btnCurrent = new System.Windows.Forms.Button();
            this.DgChns = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cbType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOffDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnRelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBroadcastSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgChns)).BeginInit();
            this.SuspendLayout();
            // 
            // pnRelay
            // 
            this.pnRelay.Controls.Add(this.lblSecond);
            this.pnRelay.Controls.Add(this.numBroadcastSeconds);
            this.pnRelay.Controls.Add(this.chbBroadcast1);
            this.pnRelay.Controls.Add(this.chbBroadcast);
            this.pnRelay.Controls.Add(this.btnCurrent);
            this.pnRelay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnRelay.Location = new System.Drawing.Point(0, 439);
            this.pnRelay.Name = "pnRelay";
            this.pnRelay.Size = new System.Drawing.Size(1073, 51);
            this.pnRelay.TabIndex = 10;
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Location = new System.Drawing.Point(276, 21);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(22, 17);
            this.lblSecond.TabIndex = 80;
            this.lblSecond.Text = "(S)";
            // 
            // numBroadcastSeconds
            // 
            this.numBroadcastSeconds.Location = new System.Drawing.Point(233, 16);
            this.numBroadcastSeconds.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBroadcastSeconds.Name = "numBroadcastSeconds";
            this.numBroadcastSeconds.Size = new System.Drawing.Size(41, 24);
            this.numBroadcastSeconds.TabIndex = 79;
            this.numBroadcastSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBroadcastSeconds.Visible = false;
            // 
            // chbBroadcast1
            // 
            this.chbBroadcast1.AutoSize = true;
            this.chbBroadcast1.Location = new System.Drawing.Point(20, 16);
            this.chbBroadcast1.Name = "chbBroadcast1";
            this.chbBroadcast1.Size = new System.Drawing.Size(207, 21);
            this.chbBroadcast1.TabIndex = 78;
            this.chbBroadcast1.Text = "Broadcast channels states every";
            this.chbBroadcast1.UseVisualStyleBackColor = true;
            this.chbBroadcast1.Visible = false;
            // 
            // chbBroadcast
            // 
            this.chbBroadcast.AutoSize = true;
            this.chbBroadcast.Location = new System.Drawing.Point(20, 16);
            this.chbBroadcast.Name = "chbBroadcast";
            this.chbBroadcast.Size = new System.Drawing.Size(225, 21);
            this.chbBroadcast.TabIndex = 77;
            this.chbBroadcast.Text = "Broadcast channels states every 5s ";
            this.chbBroadcast.UseVisualStyleBackColor = true;
            // 
            // btnCurrent
            // 
            this.btnCurrent.Location = new System.Drawing.Point(847, 13);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new System.Drawing.Size(140, 25);
            this.btnCurrent.TabIndex = 31;
            this.btnCurrent.Tag = "5";
            this.btnCurrent.Text = "Current information";
            this.btnCurrent.UseVisualStyleBackColor = true;
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);
            // 
            // DgChns
            // 
            this.DgChns.AllowUserToAddRows = false;
            this.DgChns.AllowUserToDeleteRows = false;
            this.DgChns.AllowUserToResizeColumns = false;
            this.DgChns.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.DgChns.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgChns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgChns.BackgroundColor = System.Drawing.Color.White;
            this.DgChns.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgChns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgChns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgChns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.clEnable,
            this.cbType,
            this.cl4,
            this.cl5,
            this.clOffDelay,
            this.cl7,
            this.cl8});
            this.DgChns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgChns.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DgChns.EnableHeadersVisualStyles = false;
            this.DgChns.Location = new System.Drawing.Point(0, 0);
            this.DgChns.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.DgChns.Name = "DgChns";
            this.DgChns.RowHeadersVisible = false;
            this.DgChns.RowHeadersWidth = 10;
            this.DgChns.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.DgChns.RowTemplate.Height = 23;
            this.DgChns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgChns.Size = new System.Drawing.Size(1073, 439);
            this.DgChns.TabIndex = 76;
            this.DgChns.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgChns_CellClick);
            this.DgChns.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgChns_CellValueChanged);
            this.DgChns.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgChns_CurrentCellDirtyStateChanged);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 54.6006F;
            this.cl1.HeaderText = "Chn No.";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            dataGridViewCellStyle3.NullValue = "\"\"";
            this.cl2.DefaultCellStyle = dataGridViewCellStyle3;
            this.cl2.FillWeight = 144.5793F;
            this.cl2.HeaderText = "Name";
            this.cl2.MaxInputLength = 20;
            this.cl2.Name = "cl2";
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEnable
            // 
            this.clEnable.FillWeight = 92.67349F;
            this.clEnable.HeaderText = "Enable";
            this.clEnable.Name = "clEnable";
            // 
            // cbType
            // 
            this.cbType.FillWeight = 94.20908F;
            this.cbType.HeaderText = "Load type";
            this.cbType.Name = "cbType";
            this.cbType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cbType.Visible = false;
            // 
            // cl4
            // 
            this.cl4.FillWeight = 114.7072F;
            this.cl4.HeaderText = "ON delay(0-25.0S)";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl5
            // 
            dataGridViewCellStyle4.NullValue = "\"0\"";
            this.cl5.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl5.FillWeight = 113.8765F;
            this.cl5.HeaderText = "On Protect delay(0-60M)";
            this.cl5.MaxInputLength = 2;
            this.cl5.Name = "cl5";
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clOffDelay
            // 
            this.clOffDelay.FillWeight = 113.1465F;
            this.clOffDelay.HeaderText = "OFF delay(0-25.0S)";
            this.clOffDelay.Name = "clOffDelay";
            this.clOffDelay.ReadOnly = true;
            this.clOffDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl7
            // 
            this.cl7.FillWeight = 112.5051F;
            this.cl7.HeaderText = "OFF protect delay(0-60M)";
            this.cl7.MaxInputLength = 2;
            this.cl7.Name = "cl7";
            this.cl7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl8
            // 
            this.cl8.FillWeight = 59.70215F;
            this.cl8.HeaderText = "Test";
            this.cl8.Name = "cl8";
            this.cl8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // UserRelayChnControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DgChns);
            this.Controls.Add(this.pnRelay);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserRelayChnControl";
            this.Size = new System.Drawing.Size(1073, 490);
            this.Load += new System.EventHandler(this.UserDryContactControl_Load);
            this.pnRelay.ResumeLayout(false);
            this.pnRelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBroadcastSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgChns)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnRelay;
        private System.Windows.Forms.Button btnCurrent;
        private System.Windows.Forms.CheckBox chbBroadcast1;
        private System.Windows.Forms.CheckBox chbBroadcast;
        private System.Windows.Forms.DataGridView DgChns;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable;
        private System.Windows.Forms.DataGridViewComboBoxColumn cbType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn clOffDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cl8;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.NumericUpDown numBroadcastSeconds;
    }
}
