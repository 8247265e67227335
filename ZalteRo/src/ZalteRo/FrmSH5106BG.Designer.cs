namespace ZalteRo
{
    partial class FrmSH5106BG
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab232ToBus;
        private System.Windows.Forms.TabPage tabPort7;
        private System.Windows.Forms.TabPage tabPort8;
        private System.Windows.Forms.TabPage tabPort9;
        private System.Windows.Forms.TabPage tabDakinFreshAir;
        private System.Windows.Forms.Panel pnl232ToBus;
        private System.Windows.Forms.Label lb232ToBus;
        private System.Windows.Forms.TextBox txt232ToBusFrm;
        private System.Windows.Forms.TextBox txt232ToBusTo;
        private System.Windows.Forms.Button btn232ToBusSure;
        private System.Windows.Forms.DataGridView dgv232ToBus;
        private System.Windows.Forms.DataGridView dgv232ToBusTarget;
        private System.Windows.Forms.DataGridView dgv7;
        private System.Windows.Forms.DataGridView dgv8;
        private System.Windows.Forms.DataGridView dgv9;
        private System.Windows.Forms.Panel pnlDakinFreshAir;
        private System.Windows.Forms.Label lbTableDakinFreshAir;
        private System.Windows.Forms.NumericUpDown numTableDakinFreshAir;
        private System.Windows.Forms.Button BtnDakinFreshAirTime;
        private System.Windows.Forms.Label lbCountDakinFreshAir;
        private System.Windows.Forms.TextBox txtCountDakinFreshAir;
        private System.Windows.Forms.Button BtnDakinFreshAirConfig;
        private System.Windows.Forms.DataGridView dgvDakinFreshAir;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.Button btnSave;

        /// <summary>
        /// 布局：RS232 转总线(命令表和所选命令的目标)、RS485 口 7、8、9 和新风(口 11)各一页，每页的列表列为 编号、备注、总线 ID、参数 1、参数 2、扩展；
        /// 底部是读取、保存
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab232ToBus = new System.Windows.Forms.TabPage();
            this.tabPort7 = new System.Windows.Forms.TabPage();
            this.tabPort8 = new System.Windows.Forms.TabPage();
            this.tabPort9 = new System.Windows.Forms.TabPage();
            this.tabDakinFreshAir = new System.Windows.Forms.TabPage();
            this.pnl232ToBus = new System.Windows.Forms.Panel();
            this.lb232ToBus = new System.Windows.Forms.Label();
            this.txt232ToBusFrm = new System.Windows.Forms.TextBox();
            this.txt232ToBusTo = new System.Windows.Forms.TextBox();
            this.btn232ToBusSure = new System.Windows.Forms.Button();
            this.dgv232ToBus = new System.Windows.Forms.DataGridView();
            this.dgv232ToBusTarget = new System.Windows.Forms.DataGridView();
            this.dgv7 = new System.Windows.Forms.DataGridView();
            this.dgv8 = new System.Windows.Forms.DataGridView();
            this.dgv9 = new System.Windows.Forms.DataGridView();
            this.pnlDakinFreshAir = new System.Windows.Forms.Panel();
            this.lbTableDakinFreshAir = new System.Windows.Forms.Label();
            this.numTableDakinFreshAir = new System.Windows.Forms.NumericUpDown();
            this.BtnDakinFreshAirTime = new System.Windows.Forms.Button();
            this.lbCountDakinFreshAir = new System.Windows.Forms.Label();
            this.txtCountDakinFreshAir = new System.Windows.Forms.TextBox();
            this.BtnDakinFreshAirConfig = new System.Windows.Forms.Button();
            this.dgvDakinFreshAir = new System.Windows.Forms.DataGridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab232ToBus);
            this.tabControl1.Controls.Add(this.tabPort7);
            this.tabControl1.Controls.Add(this.tabPort8);
            this.tabControl1.Controls.Add(this.tabPort9);
            this.tabControl1.Controls.Add(this.tabDakinFreshAir);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tab232ToBus.Name = "tab232ToBus";
            this.tab232ToBus.Text = "RS232->BUS";
            this.tabPort7.Name = "tabPort7";
            this.tabPort7.Text = "RS485-4";
            this.tabPort8.Name = "tabPort8";
            this.tabPort8.Text = "RS485-5";
            this.tabPort9.Name = "tabPort9";
            this.tabPort9.Text = "RS485-6";
            this.tabDakinFreshAir.Name = "tabDakinFreshAir";
            this.tabDakinFreshAir.Text = "Fresh air";
            // 
            // RS232->BUS：命令号范围、命令表(编号、备注)、所选命令的目标(编号、子网、设备、类型、参数 1-3)
            // 
            this.pnl232ToBus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl232ToBus.Height = 32;
            this.pnl232ToBus.Name = "pnl232ToBus";
            this.lb232ToBus.AutoSize = true;
            this.lb232ToBus.Location = new System.Drawing.Point(6, 9);
            this.lb232ToBus.Name = "lb232ToBus";
            this.lb232ToBus.Text = "No.:";
            this.txt232ToBusFrm.Location = new System.Drawing.Point(60, 5);
            this.txt232ToBusFrm.Size = new System.Drawing.Size(50, 21);
            this.txt232ToBusFrm.Name = "txt232ToBusFrm";
            this.txt232ToBusFrm.Text = "1";
            this.txt232ToBusFrm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt232ToBusFrm_KeyDown);
            this.txt232ToBusFrm.Leave += new System.EventHandler(this.txt232ToBusFrm_Leave);
            this.txt232ToBusTo.Location = new System.Drawing.Point(120, 5);
            this.txt232ToBusTo.Size = new System.Drawing.Size(50, 21);
            this.txt232ToBusTo.Name = "txt232ToBusTo";
            this.txt232ToBusTo.Text = "48";
            this.txt232ToBusTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt232ToBusTo_KeyDown);
            this.txt232ToBusTo.Leave += new System.EventHandler(this.txt232ToBusTo_Leave);
            this.btn232ToBusSure.Location = new System.Drawing.Point(180, 4);
            this.btn232ToBusSure.Size = new System.Drawing.Size(75, 23);
            this.btn232ToBusSure.Name = "btn232ToBusSure";
            this.btn232ToBusSure.Text = "OK";
            this.btn232ToBusSure.Click += new System.EventHandler(this.btn232ToBusSure_Click);
            this.pnl232ToBus.Controls.Add(this.lb232ToBus);
            this.pnl232ToBus.Controls.Add(this.txt232ToBusFrm);
            this.pnl232ToBus.Controls.Add(this.txt232ToBusTo);
            this.pnl232ToBus.Controls.Add(this.btn232ToBusSure);
            this.dgv232ToBus.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgv232ToBus.Width = 300;
            this.dgv232ToBus.Name = "dgv232ToBus";
            this.dgv232ToBus.AllowUserToAddRows = false;
            this.dgv232ToBus.RowHeadersVisible = false;
            this.dgv232ToBus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv232ToBus.Columns.Add("cl232ID", "No.");
            this.dgv232ToBus.Columns.Add("cl232Remark", "Remark");
            this.dgv232ToBus.ReadOnly = true;
            this.dgv232ToBus.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv232ToBus_CellClick);
            this.dgv232ToBus.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv232ToBus_CellContentDoubleClick);
            this.dgv232ToBus.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv232ToBus_CellMouseDoubleClick);
            this.dgv232ToBusTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv232ToBusTarget.Name = "dgv232ToBusTarget";
            this.dgv232ToBusTarget.AllowUserToAddRows = false;
            this.dgv232ToBusTarget.RowHeadersVisible = false;
            this.dgv232ToBusTarget.ReadOnly = true;
            this.dgv232ToBusTarget.Columns.Add("clTargetID", "No.");
            this.dgv232ToBusTarget.Columns.Add("clTargetSubnet", "Subnet ID");
            this.dgv232ToBusTarget.Columns.Add("clTargetDevice", "Device ID");
            this.dgv232ToBusTarget.Columns.Add("clTargetType", "Type");
            this.dgv232ToBusTarget.Columns.Add("clTargetParam1", "Param1");
            this.dgv232ToBusTarget.Columns.Add("clTargetParam2", "Param2");
            this.dgv232ToBusTarget.Columns.Add("clTargetParam3", "Param3");
            this.dgv232ToBusTarget.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv232ToBusTarget_CellContentDoubleClick);
            this.dgv232ToBusTarget.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv232ToBusTarget_CellDoubleClick);
            this.tab232ToBus.Controls.Add(this.dgv232ToBusTarget);
            this.tab232ToBus.Controls.Add(this.dgv232ToBus);
            this.tab232ToBus.Controls.Add(this.pnl232ToBus);
            // 
            // dgv7
            // 
            this.dgv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv7.Name = "dgv7";
            this.dgv7.AllowUserToAddRows = false;
            this.dgv7.RowHeadersVisible = false;
            this.dgv7.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv7.Columns.Add("dgv7ID", "No.");
            this.dgv7.Columns.Add("dgv7Remark", "Remark");
            this.dgv7.Columns.Add("dgv7BusID", "Bus ID");
            this.dgv7.Columns.Add("dgv7Param1", "Param1");
            this.dgv7.Columns.Add("dgv7Param2", "Param2");
            this.dgv7.Columns.Add("dgv7Extend", "Extend");
            this.dgv7.Columns[0].ReadOnly = true;
            this.dgv7.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv7_CellValueChanged);
            this.tabPort7.Controls.Add(this.dgv7);
            // 
            // dgv8
            // 
            this.dgv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv8.Name = "dgv8";
            this.dgv8.AllowUserToAddRows = false;
            this.dgv8.RowHeadersVisible = false;
            this.dgv8.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv8.Columns.Add("dgv8ID", "No.");
            this.dgv8.Columns.Add("dgv8Remark", "Remark");
            this.dgv8.Columns.Add("dgv8BusID", "Bus ID");
            this.dgv8.Columns.Add("dgv8Param1", "Param1");
            this.dgv8.Columns.Add("dgv8Param2", "Param2");
            this.dgv8.Columns.Add("dgv8Extend", "Extend");
            this.dgv8.Columns[0].ReadOnly = true;
            this.dgv8.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv8_CellValueChanged);
            this.tabPort8.Controls.Add(this.dgv8);
            // 
            // dgv9
            // 
            this.dgv9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv9.Name = "dgv9";
            this.dgv9.AllowUserToAddRows = false;
            this.dgv9.RowHeadersVisible = false;
            this.dgv9.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv9.Columns.Add("dgv9ID", "No.");
            this.dgv9.Columns.Add("dgv9Remark", "Remark");
            this.dgv9.Columns.Add("dgv9BusID", "Bus ID");
            this.dgv9.Columns.Add("dgv9Param1", "Param1");
            this.dgv9.Columns.Add("dgv9Param2", "Param2");
            this.dgv9.Columns.Add("dgv9Extend", "Extend");
            this.dgv9.Columns[0].ReadOnly = true;
            this.dgv9.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv9_CellValueChanged);
            this.tabPort9.Controls.Add(this.dgv9);
            // 
            // dgvDakinFreshAir
            // 
            this.dgvDakinFreshAir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDakinFreshAir.Name = "dgvDakinFreshAir";
            this.dgvDakinFreshAir.AllowUserToAddRows = false;
            this.dgvDakinFreshAir.RowHeadersVisible = false;
            this.dgvDakinFreshAir.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDakinFreshAir.Columns.Add("dgvDakinFreshAirID", "No.");
            this.dgvDakinFreshAir.Columns.Add("dgvDakinFreshAirRemark", "Remark");
            this.dgvDakinFreshAir.Columns.Add("dgvDakinFreshAirBusID", "Bus ID");
            this.dgvDakinFreshAir.Columns.Add("dgvDakinFreshAirParam1", "Param1");
            this.dgvDakinFreshAir.Columns.Add("dgvDakinFreshAirParam2", "Param2");
            this.dgvDakinFreshAir.Columns.Add("dgvDakinFreshAirExtend", "Extend");
            this.dgvDakinFreshAir.Columns[0].ReadOnly = true;
            this.dgvDakinFreshAir.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDakinFreshAir_CellValueChanged);
            this.tabDakinFreshAir.Controls.Add(this.dgvDakinFreshAir);
            this.dgvDakinFreshAir.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDakinFreshAir_CurrentCellDirtyStateChanged);
            // 
            // 新风：采集间隔(保存按钮)、数目 0-8(保存按钮)
            // 
            this.pnlDakinFreshAir.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDakinFreshAir.Height = 32;
            this.pnlDakinFreshAir.Name = "pnlDakinFreshAir";
            this.lbTableDakinFreshAir.AutoSize = true;
            this.lbTableDakinFreshAir.Location = new System.Drawing.Point(6, 9);
            this.lbTableDakinFreshAir.Name = "lbTableDakinFreshAir";
            this.lbTableDakinFreshAir.Text = "Interval:";
            this.numTableDakinFreshAir.Location = new System.Drawing.Point(70, 5);
            this.numTableDakinFreshAir.Size = new System.Drawing.Size(60, 21);
            this.numTableDakinFreshAir.Maximum = 255;
            this.numTableDakinFreshAir.Name = "numTableDakinFreshAir";
            this.numTableDakinFreshAir.ValueChanged += new System.EventHandler(this.numTableDakinFreshAir_ValueChanged);
            this.BtnDakinFreshAirTime.Location = new System.Drawing.Point(136, 4);
            this.BtnDakinFreshAirTime.Size = new System.Drawing.Size(60, 23);
            this.BtnDakinFreshAirTime.Name = "BtnDakinFreshAirTime";
            this.BtnDakinFreshAirTime.Text = "Save";
            this.BtnDakinFreshAirTime.Click += new System.EventHandler(this.BtnDakinFreshAirTime_Click);
            this.lbCountDakinFreshAir.AutoSize = true;
            this.lbCountDakinFreshAir.Location = new System.Drawing.Point(216, 9);
            this.lbCountDakinFreshAir.Name = "lbCountDakinFreshAir";
            this.lbCountDakinFreshAir.Text = "Count(0-8):";
            this.txtCountDakinFreshAir.Location = new System.Drawing.Point(290, 5);
            this.txtCountDakinFreshAir.Size = new System.Drawing.Size(50, 21);
            this.txtCountDakinFreshAir.Name = "txtCountDakinFreshAir";
            this.txtCountDakinFreshAir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCountDakinFreshAir_KeyPress);
            this.txtCountDakinFreshAir.Leave += new System.EventHandler(this.txtCountDakinFreshAir_Leave);
            this.BtnDakinFreshAirConfig.Location = new System.Drawing.Point(346, 4);
            this.BtnDakinFreshAirConfig.Size = new System.Drawing.Size(60, 23);
            this.BtnDakinFreshAirConfig.Name = "BtnDakinFreshAirConfig";
            this.BtnDakinFreshAirConfig.Text = "Save";
            this.BtnDakinFreshAirConfig.Click += new System.EventHandler(this.BtnDakinFreshAirConfig_Click);
            this.pnlDakinFreshAir.Controls.Add(this.lbTableDakinFreshAir);
            this.pnlDakinFreshAir.Controls.Add(this.numTableDakinFreshAir);
            this.pnlDakinFreshAir.Controls.Add(this.BtnDakinFreshAirTime);
            this.pnlDakinFreshAir.Controls.Add(this.lbCountDakinFreshAir);
            this.pnlDakinFreshAir.Controls.Add(this.txtCountDakinFreshAir);
            this.pnlDakinFreshAir.Controls.Add(this.BtnDakinFreshAirConfig);
            this.tabDakinFreshAir.Controls.Add(this.pnlDakinFreshAir);
            // 
            // 底部：读取、保存(当前页)
            // 
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 36;
            this.pnlBottom.Name = "pnlBottom";
            this.btnRef.Location = new System.Drawing.Point(8, 6);
            this.btnRef.Size = new System.Drawing.Size(75, 23);
            this.btnRef.Name = "btnRef";
            this.btnRef.Text = "Read";
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            this.btnSave.Location = new System.Drawing.Point(90, 6);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.pnlBottom.Controls.Add(this.btnRef);
            this.pnlBottom.Controls.Add(this.btnSave);
            // 
            // FrmSH5106BG
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlBottom);
            this.Name = "FrmSH5106BG";
            this.Text = "FrmSH5106BG";
            this.Load += new System.EventHandler(this.FrmSH5106BG_Load);
            this.Shown += new System.EventHandler(this.FrmSH5106BG_Shown);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
