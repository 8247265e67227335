namespace ZalteRo
{
    partial class _2ndDimmerRelayUc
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DgChns = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLocalChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOpenDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCloseDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTest = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DgChns)).BeginInit();
            this.SuspendLayout();
            // 
            // DgChns
            // 
            this.DgChns.AllowUserToAddRows = false;
            this.DgChns.AllowUserToDeleteRows = false;
            this.DgChns.AllowUserToResizeRows = false;
            this.DgChns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgChns.BackgroundColor = System.Drawing.Color.White;
            this.DgChns.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgChns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.DgChns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgChns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl6,
            this.cl8,
            this.clLocalChannel,
            this.clOpenDelay,
            this.clCloseDelay,
            this.clSub,
            this.clDev,
            this.clChannel,
            this.clTest});
            this.DgChns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgChns.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DgChns.EnableHeadersVisualStyles = false;
            this.DgChns.Location = new System.Drawing.Point(0, 0);
            this.DgChns.Name = "DgChns";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgChns.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.DgChns.RowHeadersVisible = false;
            this.DgChns.RowHeadersWidth = 10;
            this.DgChns.RowTemplate.Height = 23;
            this.DgChns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgChns.Size = new System.Drawing.Size(1011, 568);
            this.DgChns.TabIndex = 9;
            this.DgChns.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgChns_CellBeginEdit);
            this.DgChns.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgChns_CellClick);
            this.DgChns.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgChns_CellValueChanged);
            this.DgChns.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgChns_CurrentCellDirtyStateChanged);
            this.DgChns.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DgChns_Scroll);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 10F;
            this.cl1.HeaderText = "Index";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            dataGridViewCellStyle16.NullValue = "\"\"";
            this.cl2.DefaultCellStyle = dataGridViewCellStyle16;
            this.cl2.FillWeight = 50F;
            this.cl2.HeaderText = "Name";
            this.cl2.MaxInputLength = 20;
            this.cl2.Name = "cl2";
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            this.cl3.FillWeight = 30F;
            this.cl3.HeaderText = "Load type";
            this.cl3.Name = "cl3";
            this.cl3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            dataGridViewCellStyle17.Format = "N0";
            this.cl4.DefaultCellStyle = dataGridViewCellStyle17;
            this.cl4.FillWeight = 20F;
            this.cl4.HeaderText = "Min Level";
            this.cl4.Name = "cl4";
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl6
            // 
            dataGridViewCellStyle18.Format = "N0";
            this.cl6.DefaultCellStyle = dataGridViewCellStyle18;
            this.cl6.FillWeight = 20F;
            this.cl6.HeaderText = "Max level";
            this.cl6.Name = "cl6";
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl8
            // 
            this.cl8.FillWeight = 20F;
            this.cl8.HeaderText = "Output type";
            this.cl8.Name = "cl8";
            this.cl8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clLocalChannel
            // 
            this.clLocalChannel.FillWeight = 30F;
            this.clLocalChannel.HeaderText = "Channel No.";
            this.clLocalChannel.Name = "clLocalChannel";
            this.clLocalChannel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clLocalChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clOpenDelay
            // 
            this.clOpenDelay.FillWeight = 20F;
            this.clOpenDelay.HeaderText = "ON delay(0-255S)";
            this.clOpenDelay.MaxInputLength = 3;
            this.clOpenDelay.Name = "clOpenDelay";
            this.clOpenDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clCloseDelay
            // 
            this.clCloseDelay.FillWeight = 20F;
            this.clCloseDelay.HeaderText = "Close delay(0-255S)";
            this.clCloseDelay.MaxInputLength = 3;
            this.clCloseDelay.Name = "clCloseDelay";
            this.clCloseDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSub
            // 
            this.clSub.FillWeight = 10F;
            this.clSub.HeaderText = "Sub";
            this.clSub.MaxInputLength = 3;
            this.clSub.Name = "clSub";
            this.clSub.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDev
            // 
            this.clDev.FillWeight = 10F;
            this.clDev.HeaderText = "Dev";
            this.clDev.MaxInputLength = 3;
            this.clDev.Name = "clDev";
            this.clDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clChannel
            // 
            this.clChannel.FillWeight = 10F;
            this.clChannel.HeaderText = "Chn";
            this.clChannel.MaxInputLength = 3;
            this.clChannel.Name = "clChannel";
            this.clChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clTest
            // 
            this.clTest.FillWeight = 10F;
            this.clTest.HeaderText = "Test";
            this.clTest.Name = "clTest";
            // 
            // _2ndDimmerRelayUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DgChns);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "_2ndDimmerRelayUc";
            this.Size = new System.Drawing.Size(1011, 568);
            this.Load += new System.EventHandler(this._2ndDimmerRelayUc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgChns)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView DgChns;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl8;
        private System.Windows.Forms.DataGridViewTextBoxColumn clLocalChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clOpenDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCloseDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSub;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChannel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clTest;
    }
}
