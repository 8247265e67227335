namespace ZalteRo
{
    partial class frmDLP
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

        /// <summary>
        /// 上面 读取/保存；左边按键表格(按键号、备注、模式)，右键菜单 粘贴目标；右边 选中的按键和模式、目标的分组选项、定时按钮，下面目标表格(构造时放进 pnlTargets)
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRead = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clKeyNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clKeyRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clKeyMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmKey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.lbCurSelkey = new System.Windows.Forms.Label();
            this.lbCurSelkeyValue = new System.Windows.Forms.Label();
            this.lbCurMode = new System.Windows.Forms.Label();
            this.lbCurModeValue = new System.Windows.Forms.Label();
            this.pnlOnOff = new System.Windows.Forms.FlowLayoutPanel();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.pnlSwitch = new System.Windows.Forms.FlowLayoutPanel();
            this.rbSwitch = new System.Windows.Forms.RadioButton();
            this.rbDouble = new System.Windows.Forms.RadioButton();
            this.pnlPress = new System.Windows.Forms.FlowLayoutPanel();
            this.rbShort = new System.Windows.Forms.RadioButton();
            this.rbLong = new System.Windows.Forms.RadioButton();
            this.rbLongPress = new System.Windows.Forms.RadioButton();
            this.pnlHalf = new System.Windows.Forms.FlowLayoutPanel();
            this.rbR1 = new System.Windows.Forms.RadioButton();
            this.rbL1 = new System.Windows.Forms.RadioButton();
            this.rbR2 = new System.Windows.Forms.RadioButton();
            this.rbL2 = new System.Windows.Forms.RadioButton();
            this.pnlCombination = new System.Windows.Forms.FlowLayoutPanel();
            this.rbCombinationON = new System.Windows.Forms.RadioButton();
            this.rbCombinationOFF = new System.Windows.Forms.RadioButton();
            this.btnClock = new System.Windows.Forms.Button();
            this.pnlTargets = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbRead, this.tsbSave });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbRead.Name = "tsbRead";
            this.tsbRead.Text = "Read";
            this.tsbRead.Click += new System.EventHandler(this.tsbRead_Click);
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.MultiSelect = false;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clKeyNo, this.clKeyRemark, this.clKeyMode });
            this.clKeyNo.Name = "clKeyNo";
            this.clKeyNo.HeaderText = "No.";
            this.clKeyNo.ReadOnly = true;
            this.clKeyNo.Width = 50;
            this.clKeyRemark.Name = "clKeyRemark";
            this.clKeyRemark.HeaderText = "Remark";
            this.clKeyRemark.Width = 150;
            this.clKeyMode.Name = "clKeyMode";
            this.clKeyMode.HeaderText = "Mode";
            this.clKeyMode.ReadOnly = true;
            this.clKeyMode.Width = 120;
            this.dgvKey.ContextMenuStrip = this.cmKey;
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvKey.Width = 330;
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellClick);
            this.dgvKey.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKey_CellMouseDoubleClick);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            // 
            // cmKey
            // 
            this.cmKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmPaste });
            this.cmKey.Name = "cmKey";
            this.tsmPaste.Name = "tsmPaste";
            this.tsmPaste.Text = "Paste";
            this.tsmPaste.Click += new System.EventHandler(this.tsmPaste_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptions.Height = 90;
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Controls.AddRange(new System.Windows.Forms.Control[] { this.lbCurSelkey, this.lbCurSelkeyValue, this.lbCurMode, this.lbCurModeValue,
                this.pnlOnOff, this.pnlSwitch, this.pnlPress, this.pnlHalf, this.pnlCombination, this.btnClock });
            this.lbCurSelkey.AutoSize = true;
            this.lbCurSelkey.Name = "lbCurSelkey";
            this.lbCurSelkey.Text = "Key:";
            this.lbCurSelkeyValue.AutoSize = true;
            this.lbCurSelkeyValue.Name = "lbCurSelkeyValue";
            this.lbCurMode.AutoSize = true;
            this.lbCurMode.Name = "lbCurMode";
            this.lbCurMode.Text = "Mode:";
            this.lbCurModeValue.AutoSize = true;
            this.lbCurModeValue.Name = "lbCurModeValue";
            // 
            // option groups: each group is its own container, so its radio buttons exclude each other
            // 
            this.pnlOnOff.AutoSize = true;
            this.pnlOnOff.Name = "pnlOnOff";
            this.pnlOnOff.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbOn, this.rbOff });
            this.rbOn.AutoSize = true;
            this.rbOn.Name = "rbOn";
            this.rbOn.Text = "ON";
            this.rbOn.Visible = false;
            this.rbOff.AutoSize = true;
            this.rbOff.Name = "rbOff";
            this.rbOff.Text = "OFF";
            this.rbOff.Visible = false;
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            this.pnlSwitch.AutoSize = true;
            this.pnlSwitch.Name = "pnlSwitch";
            this.pnlSwitch.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbSwitch, this.rbDouble });
            this.rbSwitch.AutoSize = true;
            this.rbSwitch.Name = "rbSwitch";
            this.rbSwitch.Text = "Switch";
            this.rbSwitch.Visible = false;
            this.rbDouble.AutoSize = true;
            this.rbDouble.Name = "rbDouble";
            this.rbDouble.Text = "Double";
            this.rbDouble.Visible = false;
            this.pnlPress.AutoSize = true;
            this.pnlPress.Name = "pnlPress";
            this.pnlPress.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbShort, this.rbLong, this.rbLongPress });
            this.rbShort.AutoSize = true;
            this.rbShort.Name = "rbShort";
            this.rbShort.Text = "Short";
            this.rbShort.Visible = false;
            this.rbLong.AutoSize = true;
            this.rbLong.Name = "rbLong";
            this.rbLong.Text = "Long";
            this.rbLong.Visible = false;
            this.rbLongPress.AutoSize = true;
            this.rbLongPress.Name = "rbLongPress";
            this.rbLongPress.Text = "Long press";
            this.rbLongPress.Visible = false;
            this.pnlHalf.AutoSize = true;
            this.pnlHalf.Name = "pnlHalf";
            this.pnlHalf.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbR1, this.rbL1, this.rbR2, this.rbL2 });
            this.rbR1.AutoSize = true;
            this.rbR1.Name = "rbR1";
            this.rbR1.Text = "R1";
            this.rbR1.Visible = false;
            this.rbR1.CheckedChanged += new System.EventHandler(this.rbL1_CheckedChanged);
            this.rbL1.AutoSize = true;
            this.rbL1.Name = "rbL1";
            this.rbL1.Text = "L1";
            this.rbL1.Visible = false;
            this.rbL1.CheckedChanged += new System.EventHandler(this.rbL1_CheckedChanged);
            this.rbR2.AutoSize = true;
            this.rbR2.Name = "rbR2";
            this.rbR2.Text = "R2";
            this.rbR2.Visible = false;
            this.rbR2.CheckedChanged += new System.EventHandler(this.rbL1_CheckedChanged);
            this.rbL2.AutoSize = true;
            this.rbL2.Name = "rbL2";
            this.rbL2.Text = "L2";
            this.rbL2.Visible = false;
            this.rbL2.CheckedChanged += new System.EventHandler(this.rbL1_CheckedChanged);
            this.pnlCombination.AutoSize = true;
            this.pnlCombination.Name = "pnlCombination";
            this.pnlCombination.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbCombinationON, this.rbCombinationOFF });
            this.rbCombinationON.AutoSize = true;
            this.rbCombinationON.Name = "rbCombinationON";
            this.rbCombinationON.Text = "ON";
            this.rbCombinationON.Visible = false;
            this.rbCombinationOFF.AutoSize = true;
            this.rbCombinationOFF.Name = "rbCombinationOFF";
            this.rbCombinationOFF.Text = "OFF";
            this.rbCombinationOFF.Visible = false;
            this.rbCombinationOFF.CheckedChanged += new System.EventHandler(this.rbCombinationOFF_CheckedChanged);
            this.btnClock.Name = "btnClock";
            this.btnClock.Text = "Timer";
            this.btnClock.Visible = false;
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // pnlTargets
            // 
            this.pnlTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTargets.Name = "pnlTargets";
            // 
            // frmDLP
            // 
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.pnlTargets);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.dgvKey);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmDLP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmDLP_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbRead;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn clKeyNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clKeyRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clKeyMode;
        private System.Windows.Forms.ContextMenuStrip cmKey;
        private System.Windows.Forms.ToolStripMenuItem tsmPaste;
        private System.Windows.Forms.FlowLayoutPanel pnlOptions;
        private System.Windows.Forms.Label lbCurSelkey;
        private System.Windows.Forms.Label lbCurSelkeyValue;
        private System.Windows.Forms.Label lbCurMode;
        private System.Windows.Forms.Label lbCurModeValue;
        private System.Windows.Forms.FlowLayoutPanel pnlOnOff;
        private System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.FlowLayoutPanel pnlSwitch;
        private System.Windows.Forms.RadioButton rbSwitch;
        private System.Windows.Forms.RadioButton rbDouble;
        private System.Windows.Forms.FlowLayoutPanel pnlPress;
        private System.Windows.Forms.RadioButton rbShort;
        private System.Windows.Forms.RadioButton rbLong;
        private System.Windows.Forms.RadioButton rbLongPress;
        private System.Windows.Forms.FlowLayoutPanel pnlHalf;
        private System.Windows.Forms.RadioButton rbR1;
        private System.Windows.Forms.RadioButton rbL1;
        private System.Windows.Forms.RadioButton rbR2;
        private System.Windows.Forms.RadioButton rbL2;
        private System.Windows.Forms.FlowLayoutPanel pnlCombination;
        private System.Windows.Forms.RadioButton rbCombinationON;
        private System.Windows.Forms.RadioButton rbCombinationOFF;
        private System.Windows.Forms.Button btnClock;
        private System.Windows.Forms.Panel pnlTargets;
    }
}
