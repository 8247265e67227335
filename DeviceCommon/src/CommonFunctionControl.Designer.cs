namespace DeviceCommon
{
    partial class CommonFunctionControl
    {
        /// <summary>
        /// 布局(defined nowhere，按用到的控件写)：上面场所、设备、功能类型、搜索和过滤备注，中间功能表(dgvFunction 在 Load 时放进 pnlFunction2)，
        /// 下面提示和添加、关闭按钮；功能表的右键菜单(反选)和场所菜单
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new CommonUserControl.UserPaintPanel();
            this.pnlFloorAndRoom = new CommonUserControl.CustomRoundPathPanel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.lbFoorAndRoom = new System.Windows.Forms.Label();
            this.cbDevice = new CommonUserControl.ImageCombo();
            this.cbFunction = new CommonUserControl.ImageCombo();
            this.txtSearch = new CommonUserControl.UserStringComboBox();
            this.lbFilterRemark = new CommonUserControl.UserCheckBox();
            this.pnlFunction2 = new CommonUserControl.UserPaintPanel();
            this.pnlFunction1 = new CommonUserControl.UserPaintPanel();
            this.lbHint = new System.Windows.Forms.Label();
            this.btnAdd = new CommonUserControl.CustomButton();
            this.btnOff = new CommonUserControl.CustomButton();
            this.cmsDev = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmReverseSelection = new CommonUserControl.CustomMenuStripMenuItem();
            this.cmsFloorAndRoom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.picTmp = new System.Windows.Forms.PictureBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Height = 40;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlFloorAndRoom.Location = new System.Drawing.Point(8, 6);
            this.pnlFloorAndRoom.Size = new System.Drawing.Size(160, 28);
            this.pnlFloorAndRoom.Name = "pnlFloorAndRoom";
            this.pnlFloorAndRoom.Click += new System.EventHandler(this.lbZone_Click);
            this.pic1.Location = new System.Drawing.Point(136, 6);
            this.pic1.Size = new System.Drawing.Size(16, 16);
            this.pic1.Name = "pic1";
            this.pic1.Click += new System.EventHandler(this.lbZone_Click);
            this.lbFoorAndRoom.Location = new System.Drawing.Point(4, 6);
            this.lbFoorAndRoom.Size = new System.Drawing.Size(130, 16);
            this.lbFoorAndRoom.Name = "lbFoorAndRoom";
            this.lbFoorAndRoom.Click += new System.EventHandler(this.lbZone_Click);
            this.pnlFloorAndRoom.Controls.Add(this.lbFoorAndRoom);
            this.pnlFloorAndRoom.Controls.Add(this.pic1);
            this.cbDevice.Location = new System.Drawing.Point(176, 9);
            this.cbDevice.Size = new System.Drawing.Size(160, 21);
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.SelectedIndexChanged += new System.EventHandler(this.cbDevice_SelectedIndexChanged);
            this.cbFunction.Location = new System.Drawing.Point(344, 9);
            this.cbFunction.Size = new System.Drawing.Size(140, 21);
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.SelectedIndexChanged += new System.EventHandler(this.cbFunction_SelectedIndexChanged);
            this.txtSearch.Location = new System.Drawing.Point(492, 8);
            this.txtSearch.Size = new System.Drawing.Size(160, 24);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.AccountChanged += new System.EventHandler(this.txtSearch_ImageClickEvent);
            this.lbFilterRemark.Location = new System.Drawing.Point(660, 10);
            this.lbFilterRemark.Size = new System.Drawing.Size(120, 20);
            this.lbFilterRemark.Name = "lbFilterRemark";
            this.pnlTitle.Controls.Add(this.pnlFloorAndRoom);
            this.pnlTitle.Controls.Add(this.cbDevice);
            this.pnlTitle.Controls.Add(this.cbFunction);
            this.pnlTitle.Controls.Add(this.txtSearch);
            this.pnlTitle.Controls.Add(this.lbFilterRemark);
            this.pnlFunction2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFunction2.Name = "pnlFunction2";
            this.pnlFunction1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFunction1.Height = 40;
            this.pnlFunction1.Name = "pnlFunction1";
            this.lbHint.Location = new System.Drawing.Point(8, 12);
            this.lbHint.Size = new System.Drawing.Size(400, 16);
            this.lbHint.Name = "lbHint";
            this.btnAdd.Location = new System.Drawing.Point(420, 8);
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnOff.Location = new System.Drawing.Point(508, 8);
            this.btnOff.Size = new System.Drawing.Size(80, 26);
            this.btnOff.Name = "btnOff";
            this.btnOff.Text = "Off";
            this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
            this.pnlFunction1.Controls.Add(this.lbHint);
            this.pnlFunction1.Controls.Add(this.btnAdd);
            this.pnlFunction1.Controls.Add(this.btnOff);
            this.tsmReverseSelection.Name = "tsmReverseSelection";
            this.tsmReverseSelection.Text = "Reverse selection";
            this.tsmReverseSelection.Click += new System.EventHandler(this.tsmReverseSelection_Click);
            this.cmsDev.Items.Add(this.tsmReverseSelection);
            this.cmsDev.Name = "cmsDev";
            this.cmsFloorAndRoom.Name = "cmsFloorAndRoom";
            this.picTmp.Name = "picTmp";
            this.picTmp.Visible = false;
            this.Controls.Add(this.pnlFunction2);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlFunction1);
            this.Controls.Add(this.picTmp);
            this.Name = "CommonFunctionControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.UserFunctionControl_Load);
            this.ResumeLayout(false);
        }
    }
}
