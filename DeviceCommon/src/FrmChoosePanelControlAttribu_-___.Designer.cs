namespace DeviceCommon
{
    partial class FrmChoosePanelControlAttribu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChoosePanelControlAttribu));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P1 = new CommonUserControl.CustomRoundPathPanel();
            this.PageList = new CommonUserControl.BaseDataGirdViewControl();
            this.chbAll = new CommonUserControl.UserCheckBox();
            this.clCheck = new CommonUserControl.CustomCheckBoxColumn();
            this.clPrperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lb1 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlClose = new myCustonForm.CusImagePanel();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageList)).BeginInit();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.P1.Controls.Add(this.chbAll);
            this.P1.Controls.Add(this.pnlClose);
            this.P1.Controls.Add(this.lb1);
            this.P1.Controls.Add(this.PageList);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.P1.Image = null;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.PathColor = System.Drawing.Color.White;
            this.P1.Size = new System.Drawing.Size(769, 500);
            this.P1.TabIndex = 0;
            // 
            // PageList
            // 
            this.PageList.AllowUserToAddRows = false;
            this.PageList.AllowUserToDeleteRows = false;
            this.PageList.AllowUserToResizeColumns = false;
            this.PageList.AllowUserToResizeRows = false;
            this.PageList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PageList.BackgroundColor = System.Drawing.Color.White;
            this.PageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PageList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.PageList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.PageList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.PageList.ColumnHeadersHeight = 26;
            this.PageList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PageList.ColumnHeadersVisible = false;
            this.PageList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clCheck,
            this.clPrperty,
            this.clStatus,
            this.clObject});
            this.PageList.Cursor = System.Windows.Forms.Cursors.Default;
            this.PageList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.PageList.EnableHeadersVisualStyles = false;
            this.PageList.GridColor = System.Drawing.Color.White;
            this.PageList.Location = new System.Drawing.Point(12, 40);
            this.PageList.Margin = new System.Windows.Forms.Padding(2);
            this.PageList.Name = "PageList";
            this.PageList.RowHeadersVisible = false;
            this.PageList.RowHeadersWidth = 48;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.PageList.RowTemplate.DefaultCellStyle = dataGridViewCellStyle1;
            this.PageList.RowTemplate.Height = 26;
            this.PageList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PageList.Size = new System.Drawing.Size(745, 451);
            this.PageList.TabIndex = 55;
            this.PageList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.PageList_CellPainting);
            this.PageList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.PageList_CellValueChanged);
            this.PageList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.PageList_RowsAdded);
            this.PageList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PageList_Scroll);
            // 
            // chbAll
            // 
            this.chbAll.AutoSize = true;
            this.chbAll.BackColor = System.Drawing.Color.White;
            this.chbAll.CheckBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.chbAll.CheckLineColor = System.Drawing.Color.White;
            this.chbAll.CheckRectangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.chbAll.DeviceGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chbAll.isUseRadioImage = false;
            this.chbAll.ItemIndex = 0;
            this.chbAll.Location = new System.Drawing.Point(24, 12);
            this.chbAll.MinimumSize = new System.Drawing.Size(78, 0);
            this.chbAll.Name = "chbAll";
            this.chbAll.Size = new System.Drawing.Size(81, 21);
            this.chbAll.TabIndex = 58;
            this.chbAll.Text = "All/None";
            this.chbAll.UnCheckBackColor = System.Drawing.Color.White;
            this.chbAll.UseVisualStyleBackColor = false;
            this.chbAll.CheckedChanged += new System.EventHandler(this.chbAll_CheckedChanged);
            // 
            // clCheck
            // 
            this.clCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.clCheck.DefaultCellStyle = dataGridViewCellStyle2;
            this.clCheck.FillWeight = 7F;
            this.clCheck.HeaderText = "";
            this.clCheck.MinimumWidth = 40;
            this.clCheck.Name = "clCheck";
            this.clCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clCheck.Width = 40;
            // 
            // clPrperty
            // 
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.clPrperty.DefaultCellStyle = dataGridViewCellStyle3;
            this.clPrperty.FillWeight = 6F;
            this.clPrperty.HeaderText = "";
            this.clPrperty.MaxInputLength = 20;
            this.clPrperty.Name = "clPrperty";
            this.clPrperty.ReadOnly = true;
            this.clPrperty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clStatus
            // 
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.clStatus.DefaultCellStyle = dataGridViewCellStyle4;
            this.clStatus.FillWeight = 8F;
            this.clStatus.HeaderText = "";
            this.clStatus.Name = "clStatus";
            this.clStatus.ReadOnly = true;
            this.clStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clObject
            // 
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.clObject.DefaultCellStyle = dataGridViewCellStyle5;
            this.clObject.FillWeight = 10F;
            this.clObject.HeaderText = "";
            this.clObject.Name = "clObject";
            this.clObject.ReadOnly = true;
            this.clObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clObject.Visible = false;
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lb1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lb1.Location = new System.Drawing.Point(325, 13);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(132, 17);
            this.lb1.TabIndex = 56;
            this.lb1.Text = "Choose control type";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.FillWeight = 6F;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 302;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn2.FillWeight = 8F;
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 403;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn3.FillWeight = 10F;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // pnlClose
            // 
            this.pnlClose.BackColor = System.Drawing.Color.Transparent;
            this.pnlClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlClose.Image = ((System.Drawing.Image)(resources.GetObject("pnlClose.Image")));
            this.pnlClose.isCloseButton = true;
            this.pnlClose.Location = new System.Drawing.Point(728, 3);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(38, 32);
            this.pnlClose.TabIndex = 57;
            this.pnlClose.Click += new System.EventHandler(this.pnlClose_Click);
            // 
            // FrmChoosePanelControlAttribu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(769, 500);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmChoosePanelControlAttribu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmChooseZone";
            this.Deactivate += new System.EventHandler(this.FrmChooseZone_Deactivate);
            this.Load += new System.EventHandler(this.FrmChooseZone_Load);
            this.SizeChanged += new System.EventHandler(this.FrmNewChooseZone_SizeChanged);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonUserControl.BaseDataGirdViewControl PageList;
        private CommonUserControl.CustomCheckBoxColumn clCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPrperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clObject;
        private System.Windows.Forms.Label lb1;
        private CommonUserControl.CustomRoundPathPanel P1;
        private myCustonForm.CusImagePanel pnlClose;
        private CommonUserControl.UserCheckBox chbAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
