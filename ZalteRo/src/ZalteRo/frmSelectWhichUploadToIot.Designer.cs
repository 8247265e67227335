namespace ZalteRo
{
    partial class frmSelectWhichUploadToIot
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectWhichUploadToIot));
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.clSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvtxtNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtFunctionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSpk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clBelong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSaveToLoac = new System.Windows.Forms.Button();
            this.chbOption = new System.Windows.Forms.CheckBox();
            this.btnSure = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTable
            // 
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTable.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSelected,
            this.dgvtxtNo,
            this.dgvtxtFunctionName,
            this.clSid,
            this.clSpk,
            this.clBelong,
            this.clAddress});
            this.dgvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTable.EnableHeadersVisualStyles = false;
            this.dgvTable.Location = new System.Drawing.Point(0, 0);
            this.dgvTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.RowTemplate.Height = 27;
            this.dgvTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTable.Size = new System.Drawing.Size(1032, 448);
            this.dgvTable.TabIndex = 3;
            this.dgvTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellValueChanged);
            this.dgvTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvTable_CurrentCellDirtyStateChanged);
            // 
            // clSelected
            // 
            this.clSelected.FillWeight = 30F;
            this.clSelected.HeaderText = "Selected";
            this.clSelected.Name = "clSelected";
            // 
            // dgvtxtNo
            // 
            this.dgvtxtNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvtxtNo.FillWeight = 118.6599F;
            this.dgvtxtNo.HeaderText = "ID";
            this.dgvtxtNo.Name = "dgvtxtNo";
            this.dgvtxtNo.ReadOnly = true;
            this.dgvtxtNo.Width = 48;
            // 
            // dgvtxtFunctionName
            // 
            this.dgvtxtFunctionName.FillWeight = 98.05922F;
            this.dgvtxtFunctionName.HeaderText = "Function Name";
            this.dgvtxtFunctionName.Name = "dgvtxtFunctionName";
            this.dgvtxtFunctionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSid
            // 
            this.clSid.HeaderText = "Sid";
            this.clSid.Name = "clSid";
            this.clSid.ReadOnly = true;
            this.clSid.Visible = false;
            // 
            // clSpk
            // 
            this.clSpk.FillWeight = 50F;
            this.clSpk.HeaderText = "Spk";
            this.clSpk.Name = "clSpk";
            this.clSpk.ReadOnly = true;
            // 
            // clBelong
            // 
            this.clBelong.HeaderText = "Belong Device Name";
            this.clBelong.Name = "clBelong";
            this.clBelong.ReadOnly = true;
            // 
            // clAddress
            // 
            this.clAddress.HeaderText = "Address";
            this.clAddress.Name = "clAddress";
            this.clAddress.ReadOnly = true;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.dgvTable);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1032, 448);
            this.pnlMain.TabIndex = 4;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSaveToLoac);
            this.pnlBottom.Controls.Add(this.chbOption);
            this.pnlBottom.Controls.Add(this.btnSure);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 448);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1032, 46);
            this.pnlBottom.TabIndex = 5;
            // 
            // btnSaveToLoac
            // 
            this.btnSaveToLoac.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnSaveToLoac.Location = new System.Drawing.Point(783, 10);
            this.btnSaveToLoac.Name = "btnSaveToLoac";
            this.btnSaveToLoac.Size = new System.Drawing.Size(114, 26);
            this.btnSaveToLoac.TabIndex = 142;
            this.btnSaveToLoac.Text = "Temporary save";
            this.btnSaveToLoac.UseVisualStyleBackColor = true;
            this.btnSaveToLoac.Visible = false;
            this.btnSaveToLoac.Click += new System.EventHandler(this.btnSaveToLoac_Click);
            // 
            // chbOption
            // 
            this.chbOption.AutoSize = true;
            this.chbOption.Location = new System.Drawing.Point(12, 13);
            this.chbOption.Name = "chbOption";
            this.chbOption.Size = new System.Drawing.Size(110, 21);
            this.chbOption.TabIndex = 141;
            this.chbOption.Text = "Select all/none";
            this.chbOption.UseVisualStyleBackColor = true;
            this.chbOption.CheckedChanged += new System.EventHandler(this.chbOption_CheckedChanged);
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnSure.Location = new System.Drawing.Point(903, 10);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(114, 26);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "Sure and upload";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // frmSelectWhichUploadToIot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1032, 494);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSelectWhichUploadToIot";
            this.Text = "Select functions for upload to IotCloud";
            this.Load += new System.EventHandler(this.frmSelectWhichUploadToIot_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvTable;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtFunctionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSid;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSpk;
        private System.Windows.Forms.DataGridViewTextBoxColumn clBelong;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAddress;
        private System.Windows.Forms.CheckBox chbOption;
        private System.Windows.Forms.Button btnSaveToLoac;
    }
}
