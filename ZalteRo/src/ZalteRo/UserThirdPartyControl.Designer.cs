namespace ZalteRo
{
    partial class UserThirdPartyControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserThirdPartyControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P2 = new System.Windows.Forms.Panel();
            this.plControls = new System.Windows.Forms.Panel();
            this.dgvChannels = new RowMergeView();
            this.cl41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cl44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clID3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clID4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plBaudrate = new System.Windows.Forms.Panel();
            this.lblbit = new System.Windows.Forms.Label();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.lbBit = new System.Windows.Forms.Label();
            this.lbRate = new System.Windows.Forms.Label();
            this.P2.SuspendLayout();
            this.plControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannels)).BeginInit();
            this.plBaudrate.SuspendLayout();
            this.SuspendLayout();
            // 
            // P2
            // 
            this.P2.AutoScroll = true;
            this.P2.Controls.Add(this.plControls);
            this.P2.Controls.Add(this.plBaudrate);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(964, 568);
            this.P2.TabIndex = 7;
            // 
            // plControls
            // 
            this.plControls.AutoScroll = true;
            this.plControls.Controls.Add(this.dgvChannels);
            this.plControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plControls.Location = new System.Drawing.Point(0, 38);
            this.plControls.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plControls.Name = "plControls";
            this.plControls.Size = new System.Drawing.Size(964, 530);
            this.plControls.TabIndex = 10;
            // 
            // dgvChannels
            // 
            this.dgvChannels.AllowDrop = true;
            this.dgvChannels.AllowUserToAddRows = false;
            this.dgvChannels.AllowUserToDeleteRows = false;
            this.dgvChannels.AllowUserToResizeRows = false;
            this.dgvChannels.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChannels.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannels.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl41,
            this.clEnable,
            this.cl44,
            this.clID1,
            this.clID2,
            this.clID3,
            this.clID4,
            this.clLevel});
            this.dgvChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannels.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannels.EnableHeadersVisualStyles = false;
            this.dgvChannels.GridColor = System.Drawing.Color.Purple;
            this.dgvChannels.Location = new System.Drawing.Point(0, 0);
            this.dgvChannels.Margin = new System.Windows.Forms.Padding(2);
            this.dgvChannels.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvChannels.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvChannels.MergeColumnNames")));
            this.dgvChannels.Name = "dgvChannels";
            this.dgvChannels.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvChannels.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChannels.RowTemplate.Height = 30;
            this.dgvChannels.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannels.Size = new System.Drawing.Size(964, 530);
            this.dgvChannels.TabIndex = 6;
            this.dgvChannels.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannels_CellClick);
            this.dgvChannels.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannels_CellValueChanged);
            this.dgvChannels.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvChannels_EditingControlShowing);
            // 
            // cl41
            // 
            this.cl41.FillWeight = 10F;
            this.cl41.HeaderText = "Channel ID";
            this.cl41.Name = "cl41";
            this.cl41.ReadOnly = true;
            this.cl41.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEnable
            // 
            this.clEnable.FillWeight = 10F;
            this.clEnable.HeaderText = "Enable";
            this.clEnable.Name = "clEnable";
            // 
            // cl44
            // 
            this.cl44.FillWeight = 25F;
            this.cl44.HeaderText = "Remark";
            this.cl44.MaxInputLength = 20;
            this.cl44.Name = "cl44";
            this.cl44.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clID1
            // 
            this.clID1.FillWeight = 5F;
            this.clID1.HeaderText = "ID1";
            this.clID1.MaxInputLength = 2;
            this.clID1.Name = "clID1";
            // 
            // clID2
            // 
            this.clID2.FillWeight = 5F;
            this.clID2.HeaderText = "ID2";
            this.clID2.MaxInputLength = 2;
            this.clID2.Name = "clID2";
            // 
            // clID3
            // 
            this.clID3.FillWeight = 5F;
            this.clID3.HeaderText = "ID3";
            this.clID3.MaxInputLength = 2;
            this.clID3.Name = "clID3";
            // 
            // clID4
            // 
            this.clID4.FillWeight = 5F;
            this.clID4.HeaderText = "ID4";
            this.clID4.MaxInputLength = 2;
            this.clID4.Name = "clID4";
            // 
            // clLevel
            // 
            this.clLevel.FillWeight = 35F;
            this.clLevel.HeaderText = "Levels";
            this.clLevel.Name = "clLevel";
            // 
            // plBaudrate
            // 
            this.plBaudrate.BackColor = System.Drawing.Color.DarkGray;
            this.plBaudrate.Controls.Add(this.lblbit);
            this.plBaudrate.Controls.Add(this.lblBaudrate);
            this.plBaudrate.Controls.Add(this.lbBit);
            this.plBaudrate.Controls.Add(this.lbRate);
            this.plBaudrate.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBaudrate.Location = new System.Drawing.Point(0, 0);
            this.plBaudrate.Name = "plBaudrate";
            this.plBaudrate.Size = new System.Drawing.Size(964, 38);
            this.plBaudrate.TabIndex = 9;
            // 
            // lblbit
            // 
            this.lblbit.AutoSize = true;
            this.lblbit.Location = new System.Drawing.Point(411, 10);
            this.lblbit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblbit.Name = "lblbit";
            this.lblbit.Size = new System.Drawing.Size(15, 17);
            this.lblbit.TabIndex = 6;
            this.lblbit.Text = "0";
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(109, 10);
            this.lblBaudrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(36, 17);
            this.lblBaudrate.TabIndex = 5;
            this.lblBaudrate.Text = "9600";
            // 
            // lbBit
            // 
            this.lbBit.AutoSize = true;
            this.lbBit.Location = new System.Drawing.Point(268, 10);
            this.lbBit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBit.Name = "lbBit";
            this.lbBit.Size = new System.Drawing.Size(135, 17);
            this.lbBit.TabIndex = 4;
            this.lbBit.Text = "Stop Bit and Parity Bit:";
            // 
            // lbRate
            // 
            this.lbRate.AutoSize = true;
            this.lbRate.Location = new System.Drawing.Point(30, 10);
            this.lbRate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(71, 17);
            this.lbRate.TabIndex = 3;
            this.lbRate.Text = "Baud Rate:";
            // 
            // UserThirdPartyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserThirdPartyControl";
            this.Size = new System.Drawing.Size(964, 568);
            this.Load += new System.EventHandler(this.UserThirdPartyControl_Load);
            this.P2.ResumeLayout(false);
            this.plControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannels)).EndInit();
            this.plBaudrate.ResumeLayout(false);
            this.plBaudrate.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel plControls;
        public RowMergeView dgvChannels;
        private System.Windows.Forms.Panel plBaudrate;
        private System.Windows.Forms.Label lblbit;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lbBit;
        private System.Windows.Forms.Label lbRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl41;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl44;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clLevel;
    }
}
