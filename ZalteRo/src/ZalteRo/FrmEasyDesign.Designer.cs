namespace ZalteRo
{
    partial class FrmEasyDesign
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEasyDesign));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabSearch = new System.Windows.Forms.TabControl();
            this.tab1 = new System.Windows.Forms.TabPage();
            this.tab2 = new System.Windows.Forms.TabPage();
            this.dgvSeach = new System.Windows.Forms.DataGridView();
            this.clS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvTargetTmp = new System.Windows.Forms.DataGridView();
            this.cms2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmL1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmL2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmL3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTemperature = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.importRemarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDFun1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbSearchlist = new System.Windows.Forms.ToolStripButton();
            this.tsbText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbList = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbAllRemark = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbEditTarget = new System.Windows.Forms.ToolStripButton();
            this.panel17 = new System.Windows.Forms.Panel();
            this.chbSearch = new System.Windows.Forms.CheckBox();
            this.tabDevice = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvLighting = new ZalteRo.RowMergeView();
            this.cl11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl17 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl110 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl111 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl112 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsL1 = new System.Windows.Forms.ToolStripButton();
            this.tsL2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsL3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsL4 = new System.Windows.Forms.ToolStripButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel14 = new System.Windows.Forms.Panel();
            this.dgvRelay = new ZalteRo.RowMergeView();
            this.clR1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.clR8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel13 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsR1 = new System.Windows.Forms.ToolStripButton();
            this.tsR2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsR3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsR4 = new System.Windows.Forms.ToolStripButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel16 = new System.Windows.Forms.Panel();
            this.dgvDMX = new ZalteRo.RowMergeView();
            this.clD1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.clD8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clD12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel15 = new System.Windows.Forms.Panel();
            this.toolStrip7 = new System.Windows.Forms.ToolStrip();
            this.tsD1 = new System.Windows.Forms.ToolStripButton();
            this.tsD2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsD3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsD4 = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgvCurtain = new ZalteRo.RowMergeView();
            this.cl21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl27 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl210 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl211 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl212 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCFun1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsC1 = new System.Windows.Forms.ToolStripButton();
            this.tsC2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsC3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsC4 = new System.Windows.Forms.ToolStripButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvMusic = new System.Windows.Forms.DataGridView();
            this.cl31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl37 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cl38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl310 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl311 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl312 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmM1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmM2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMFun1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel7 = new System.Windows.Forms.Panel();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.tsM1 = new System.Windows.Forms.ToolStripButton();
            this.tsM2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsM3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dgvButton = new ZalteRo.RowMergeView();
            this.cl41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl47 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl410 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl411 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmB1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmB2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFun1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFun2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFun3 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel9 = new System.Windows.Forms.Panel();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.tsB1 = new System.Windows.Forms.ToolStripButton();
            this.tsB2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsB3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsB4 = new System.Windows.Forms.ToolStripButton();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.img2 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabButton = new System.Windows.Forms.TabControl();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.imgList2 = new System.Windows.Forms.ImageList(this.components);
            this.img3 = new System.Windows.Forms.ImageList(this.components);
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.tabSearch.SuspendLayout();
            this.tab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeach)).BeginInit();
            this.cms6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetTmp)).BeginInit();
            this.cms2.SuspendLayout();
            this.cms.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tabDevice.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLighting)).BeginInit();
            this.panel3.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelay)).BeginInit();
            this.panel13.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDMX)).BeginInit();
            this.panel15.SuspendLayout();
            this.toolStrip7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurtain)).BeginInit();
            this.cms3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMusic)).BeginInit();
            this.cms5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).BeginInit();
            this.cms4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.tabButton.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel20.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabSearch);
            this.panel1.Controls.Add(this.dgvTargetTmp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1159, 246);
            this.panel1.TabIndex = 0;
            // 
            // tabSearch
            // 
            this.tabSearch.Controls.Add(this.tab1);
            this.tabSearch.Controls.Add(this.tab2);
            this.tabSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSearch.Location = new System.Drawing.Point(0, 0);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.SelectedIndex = 0;
            this.tabSearch.Size = new System.Drawing.Size(1159, 246);
            this.tabSearch.TabIndex = 2;
            // 
            // tab1
            // 
            this.tab1.BackColor = System.Drawing.Color.White;
            this.tab1.Location = new System.Drawing.Point(4, 24);
            this.tab1.Name = "tab1";
            this.tab1.Padding = new System.Windows.Forms.Padding(3);
            this.tab1.Size = new System.Drawing.Size(1151, 218);
            this.tab1.TabIndex = 0;
            this.tab1.Text = "Globle scenes";
            // 
            // tab2
            // 
            this.tab2.BackColor = System.Drawing.SystemColors.Control;
            this.tab2.Controls.Add(this.dgvSeach);
            this.tab2.Location = new System.Drawing.Point(4, 22);
            this.tab2.Name = "tab2";
            this.tab2.Padding = new System.Windows.Forms.Padding(3);
            this.tab2.Size = new System.Drawing.Size(1151, 220);
            this.tab2.TabIndex = 1;
            this.tab2.Text = "Search list";
            // 
            // dgvSeach
            // 
            this.dgvSeach.AllowUserToAddRows = false;
            this.dgvSeach.AllowUserToResizeRows = false;
            this.dgvSeach.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSeach.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSeach.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSeach.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSeach.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clS1,
            this.clS2,
            this.clS3,
            this.clS4,
            this.clS5,
            this.clS6,
            this.clS7,
            this.clS8});
            this.dgvSeach.ContextMenuStrip = this.cms6;
            this.dgvSeach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSeach.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSeach.EnableHeadersVisualStyles = false;
            this.dgvSeach.Location = new System.Drawing.Point(3, 3);
            this.dgvSeach.Name = "dgvSeach";
            this.dgvSeach.RowHeadersVisible = false;
            this.dgvSeach.RowTemplate.Height = 25;
            this.dgvSeach.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSeach.Size = new System.Drawing.Size(1145, 214);
            this.dgvSeach.TabIndex = 3;
            // 
            // clS1
            // 
            this.clS1.FillWeight = 56.66969F;
            this.clS1.HeaderText = "Channel";
            this.clS1.Name = "clS1";
            this.clS1.ReadOnly = true;
            this.clS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS2
            // 
            this.clS2.HeaderText = "Subnet ID";
            this.clS2.Name = "clS2";
            this.clS2.ReadOnly = true;
            this.clS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS2.Visible = false;
            // 
            // clS3
            // 
            this.clS3.HeaderText = "Device ID";
            this.clS3.Name = "clS3";
            this.clS3.ReadOnly = true;
            this.clS3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS3.Visible = false;
            // 
            // clS4
            // 
            this.clS4.FillWeight = 122.6938F;
            this.clS4.HeaderText = "Remark";
            this.clS4.Name = "clS4";
            this.clS4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS5
            // 
            this.clS5.FillWeight = 116.2945F;
            this.clS5.HeaderText = "Model";
            this.clS5.Name = "clS5";
            this.clS5.ReadOnly = true;
            this.clS5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS6
            // 
            this.clS6.FillWeight = 101.4385F;
            this.clS6.HeaderText = "Device name";
            this.clS6.Name = "clS6";
            this.clS6.ReadOnly = true;
            this.clS6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS7
            // 
            this.clS7.HeaderText = "DIndex";
            this.clS7.Name = "clS7";
            this.clS7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS7.Visible = false;
            // 
            // clS8
            // 
            this.clS8.HeaderText = "Type";
            this.clS8.Name = "clS8";
            this.clS8.ReadOnly = true;
            this.clS8.Visible = false;
            // 
            // cms6
            // 
            this.cms6.Font = new System.Drawing.Font("Calibri", 10F);
            this.cms6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAdd,
            this.tsmDelete});
            this.cms6.Name = "contextMenuStrip1";
            this.cms6.Size = new System.Drawing.Size(196, 48);
            // 
            // tsmAdd
            // 
            this.tsmAdd.Name = "tsmAdd";
            this.tsmAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmAdd.Size = new System.Drawing.Size(195, 22);
            this.tsmAdd.Text = "Copy to scene";
            this.tsmAdd.Click += new System.EventHandler(this.tsmAdd_Click);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(195, 22);
            this.tsmDelete.Text = "Clear";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // dgvTargetTmp
            // 
            this.dgvTargetTmp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTargetTmp.Location = new System.Drawing.Point(12, 25);
            this.dgvTargetTmp.Name = "dgvTargetTmp";
            this.dgvTargetTmp.RowTemplate.Height = 23;
            this.dgvTargetTmp.Size = new System.Drawing.Size(240, 150);
            this.dgvTargetTmp.TabIndex = 0;
            this.dgvTargetTmp.Visible = false;
            // 
            // cms2
            // 
            this.cms2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopy,
            this.tsmPaste});
            this.cms2.Name = "cms";
            this.cms2.Size = new System.Drawing.Size(170, 48);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new System.Drawing.Size(169, 22);
            this.tsmCopy.Text = "Copy select row";
            // 
            // tsmPaste
            // 
            this.tsmPaste.Name = "tsmPaste";
            this.tsmPaste.Size = new System.Drawing.Size(169, 22);
            this.tsmPaste.Text = "Paste";
            // 
            // cms
            // 
            this.cms.Font = new System.Drawing.Font("Calibri", 10F);
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmL1,
            this.tsmL2,
            this.tsmL3,
            this.tsmTemperature,
            this.toolStripMenuItem1,
            this.importRemarkToolStripMenuItem,
            this.tsmDFun1});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(303, 142);
            this.cms.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Opening);
            // 
            // tsmL1
            // 
            this.tsmL1.Name = "tsmL1";
            this.tsmL1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmL1.Size = new System.Drawing.Size(302, 22);
            this.tsmL1.Text = "Create single channel target";
            this.tsmL1.Click += new System.EventHandler(this.creatTargetInformationToolStripMenuItem_Click);
            // 
            // tsmL2
            // 
            this.tsmL2.Name = "tsmL2";
            this.tsmL2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmL2.Size = new System.Drawing.Size(302, 22);
            this.tsmL2.Text = "Create broadcast channel target";
            this.tsmL2.Click += new System.EventHandler(this.tsm2_Click);
            // 
            // tsmL3
            // 
            this.tsmL3.Name = "tsmL3";
            this.tsmL3.Size = new System.Drawing.Size(302, 22);
            this.tsmL3.Text = "Modify device name";
            this.tsmL3.Click += new System.EventHandler(this.tsm3_Click);
            // 
            // tsmTemperature
            // 
            this.tsmTemperature.Name = "tsmTemperature";
            this.tsmTemperature.Size = new System.Drawing.Size(302, 22);
            this.tsmTemperature.Text = "Read temperature";
            this.tsmTemperature.Visible = false;
            this.tsmTemperature.Click += new System.EventHandler(this.tsmTemperature_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(299, 6);
            // 
            // importRemarkToolStripMenuItem
            // 
            this.importRemarkToolStripMenuItem.Name = "importRemarkToolStripMenuItem";
            this.importRemarkToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.importRemarkToolStripMenuItem.Text = "Import remark";
            this.importRemarkToolStripMenuItem.Click += new System.EventHandler(this.importRemarkToolStripMenuItem_Click);
            // 
            // tsmDFun1
            // 
            this.tsmDFun1.Name = "tsmDFun1";
            this.tsmDFun1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q)));
            this.tsmDFun1.Size = new System.Drawing.Size(302, 22);
            this.tsmDFun1.Text = "Edit device";
            this.tsmDFun1.Click += new System.EventHandler(this.tsmDFun1_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip2.Font = new System.Drawing.Font("Calibri", 10F);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearchlist,
            this.tsbText,
            this.toolStripSeparator1,
            this.tsbList,
            this.tsbAllRemark,
            this.tsbExport,
            this.tsbEditTarget});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1159, 32);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbSearchlist
            // 
            this.tsbSearchlist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearchlist.Image = global::ZalteRo.Properties.Resources.Search;
            this.tsbSearchlist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchlist.Name = "tsbSearchlist";
            this.tsbSearchlist.Size = new System.Drawing.Size(23, 29);
            this.tsbSearchlist.Text = "toolStripButton1";
            this.tsbSearchlist.Click += new System.EventHandler(this.tsbSearchlist_Click);
            // 
            // tsbText
            // 
            this.tsbText.AutoSize = false;
            this.tsbText.Name = "tsbText";
            this.tsbText.Size = new System.Drawing.Size(120, 45);
            this.tsbText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tsbText_KeyPress);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // tsbList
            // 
            this.tsbList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbList.Image = ((System.Drawing.Image)(resources.GetObject("tsbList.Image")));
            this.tsbList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbList.Name = "tsbList";
            this.tsbList.Size = new System.Drawing.Size(81, 29);
            this.tsbList.Text = "Search List";
            this.tsbList.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsbList_DropDownItemClicked);
            // 
            // tsbAllRemark
            // 
            this.tsbAllRemark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAllRemark.Image = ((System.Drawing.Image)(resources.GetObject("tsbAllRemark.Image")));
            this.tsbAllRemark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllRemark.Name = "tsbAllRemark";
            this.tsbAllRemark.Size = new System.Drawing.Size(148, 29);
            this.tsbAllRemark.Text = "Read all channel remark";
            this.tsbAllRemark.Click += new System.EventHandler(this.tsbAllRemark_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(112, 29);
            this.tsbExport.Tag = "0";
            this.tsbExport.Text = "Export remark list";
            this.tsbExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbExport.Click += new System.EventHandler(this.tsbDrag_Click);
            // 
            // tsbEditTarget
            // 
            this.tsbEditTarget.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditTarget.Image")));
            this.tsbEditTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditTarget.Name = "tsbEditTarget";
            this.tsbEditTarget.Size = new System.Drawing.Size(76, 29);
            this.tsbEditTarget.Tag = "0";
            this.tsbEditTarget.Text = "Edit target ";
            this.tsbEditTarget.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEditTarget.Visible = false;
            this.tsbEditTarget.Click += new System.EventHandler(this.tsbEditTarget_Click);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.chbSearch);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(1159, 27);
            this.panel17.TabIndex = 2;
            // 
            // chbSearch
            // 
            this.chbSearch.AutoSize = true;
            this.chbSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.chbSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbSearch.Location = new System.Drawing.Point(7, 3);
            this.chbSearch.Name = "chbSearch";
            this.chbSearch.Size = new System.Drawing.Size(206, 21);
            this.chbSearch.TabIndex = 3;
            this.chbSearch.Text = "Remove search list when search";
            this.chbSearch.UseVisualStyleBackColor = true;
            // 
            // tabDevice
            // 
            this.tabDevice.Controls.Add(this.tabPage1);
            this.tabDevice.Controls.Add(this.tabPage5);
            this.tabDevice.Controls.Add(this.tabPage6);
            this.tabDevice.Controls.Add(this.tabPage2);
            this.tabDevice.Controls.Add(this.tabPage4);
            this.tabDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabDevice.Location = new System.Drawing.Point(0, 0);
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.SelectedIndex = 0;
            this.tabDevice.Size = new System.Drawing.Size(592, 373);
            this.tabDevice.TabIndex = 0;
            this.tabDevice.SelectedIndexChanged += new System.EventHandler(this.tabDevice_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(584, 345);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Lighting";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dgvLighting);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 44);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(578, 298);
            this.panel4.TabIndex = 4;
            // 
            // dgvLighting
            // 
            this.dgvLighting.AllowUserToAddRows = false;
            this.dgvLighting.AllowUserToDeleteRows = false;
            this.dgvLighting.AllowUserToResizeRows = false;
            this.dgvLighting.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLighting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLighting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLighting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl11,
            this.cl12,
            this.cl13,
            this.cl14,
            this.cl15,
            this.cl16,
            this.cl17,
            this.cl18,
            this.cl19,
            this.cl110,
            this.cl111,
            this.cl112});
            this.dgvLighting.ContextMenuStrip = this.cms;
            this.dgvLighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLighting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLighting.EnableHeadersVisualStyles = false;
            this.dgvLighting.Location = new System.Drawing.Point(0, 0);
            this.dgvLighting.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvLighting.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvLighting.MergeColumnNames")));
            this.dgvLighting.Name = "dgvLighting";
            this.dgvLighting.RowHeadersVisible = false;
            this.dgvLighting.RowTemplate.Height = 30;
            this.dgvLighting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLighting.Size = new System.Drawing.Size(578, 298);
            this.dgvLighting.TabIndex = 2;
            this.dgvLighting.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellClick);
            this.dgvLighting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellValueChanged);
            this.dgvLighting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLighting_CurrentCellDirtyStateChanged);
            this.dgvLighting.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvLighting_Scroll);
            this.dgvLighting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvLighting_MouseDown);
            // 
            // cl11
            // 
            this.cl11.FillWeight = 34.97826F;
            this.cl11.HeaderText = "Channel";
            this.cl11.Name = "cl11";
            this.cl11.ReadOnly = true;
            this.cl11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl11.Visible = false;
            this.cl11.Width = 14;
            // 
            // cl12
            // 
            this.cl12.HeaderText = "Subnet ID";
            this.cl12.Name = "cl12";
            this.cl12.ReadOnly = true;
            this.cl12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl12.Visible = false;
            // 
            // cl13
            // 
            this.cl13.HeaderText = "Device ID";
            this.cl13.Name = "cl13";
            this.cl13.ReadOnly = true;
            this.cl13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl13.Visible = false;
            // 
            // cl14
            // 
            this.cl14.FillWeight = 73.92628F;
            this.cl14.HeaderText = "Remark";
            this.cl14.MaxInputLength = 20;
            this.cl14.Name = "cl14";
            this.cl14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl14.Width = 120;
            // 
            // cl15
            // 
            this.cl15.FillWeight = 116.2945F;
            this.cl15.HeaderText = "Model";
            this.cl15.Name = "cl15";
            this.cl15.ReadOnly = true;
            this.cl15.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl15.Visible = false;
            // 
            // cl16
            // 
            this.cl16.FillWeight = 101.4385F;
            this.cl16.HeaderText = "Device name/Model";
            this.cl16.Name = "cl16";
            this.cl16.ReadOnly = true;
            this.cl16.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl16.Visible = false;
            // 
            // cl17
            // 
            this.cl17.FillWeight = 45.43423F;
            this.cl17.HeaderText = "Test";
            this.cl17.Name = "cl17";
            this.cl17.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl17.Width = 74;
            // 
            // cl18
            // 
            this.cl18.HeaderText = "ID";
            this.cl18.Name = "cl18";
            this.cl18.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl18.Visible = false;
            // 
            // cl19
            // 
            this.cl19.FillWeight = 78.10839F;
            this.cl19.HeaderText = "Dimming value";
            this.cl19.Name = "cl19";
            this.cl19.ReadOnly = true;
            this.cl19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl19.Width = 127;
            // 
            // cl110
            // 
            this.cl110.HeaderText = "DeviceType";
            this.cl110.Name = "cl110";
            this.cl110.ReadOnly = true;
            this.cl110.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl110.Visible = false;
            // 
            // cl111
            // 
            this.cl111.FillWeight = 98.38815F;
            this.cl111.HeaderText = "Device name/Model";
            this.cl111.Name = "cl111";
            this.cl111.ReadOnly = true;
            this.cl111.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl111.Width = 159;
            // 
            // cl112
            // 
            this.cl112.FillWeight = 58.37305F;
            this.cl112.HeaderText = "Channel";
            this.cl112.Name = "cl112";
            this.cl112.ReadOnly = true;
            this.cl112.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl112.Width = 95;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.toolStrip3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(578, 41);
            this.panel3.TabIndex = 3;
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.White;
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsL1,
            this.tsL2,
            this.tsL3,
            this.tsL4});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(578, 41);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Tag = "0";
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsL1
            // 
            this.tsL1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsL1.Image = ((System.Drawing.Image)(resources.GetObject("tsL1.Image")));
            this.tsL1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsL1.Name = "tsL1";
            this.tsL1.Size = new System.Drawing.Size(60, 38);
            this.tsL1.Text = "Show all";
            this.tsL1.Click += new System.EventHandler(this.tsL1_Click);
            // 
            // tsL2
            // 
            this.tsL2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsL2.Image = ((System.Drawing.Image)(resources.GetObject("tsL2.Image")));
            this.tsL2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsL2.Name = "tsL2";
            this.tsL2.Size = new System.Drawing.Size(106, 38);
            this.tsL2.Tag = "1";
            this.tsL2.Text = "Choose model";
            this.tsL2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsL2_DropDownItemClicked);
            // 
            // tsL3
            // 
            this.tsL3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsL3.Image = ((System.Drawing.Image)(resources.GetObject("tsL3.Image")));
            this.tsL3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsL3.Name = "tsL3";
            this.tsL3.Size = new System.Drawing.Size(106, 38);
            this.tsL3.Tag = "2";
            this.tsL3.Text = "Choose device";
            this.tsL3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsL2_DropDownItemClicked);
            // 
            // tsL4
            // 
            this.tsL4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsL4.Image = ((System.Drawing.Image)(resources.GetObject("tsL4.Image")));
            this.tsL4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsL4.Name = "tsL4";
            this.tsL4.Size = new System.Drawing.Size(150, 38);
            this.tsL4.Text = "Save current list remark";
            this.tsL4.Click += new System.EventHandler(this.tsL4_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.panel14);
            this.tabPage5.Controls.Add(this.panel13);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(584, 345);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Relay";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.dgvRelay);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(3, 44);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(578, 298);
            this.panel14.TabIndex = 5;
            // 
            // dgvRelay
            // 
            this.dgvRelay.AllowUserToAddRows = false;
            this.dgvRelay.AllowUserToDeleteRows = false;
            this.dgvRelay.AllowUserToResizeRows = false;
            this.dgvRelay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRelay.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRelay.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRelay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clR1,
            this.clR2,
            this.clR3,
            this.clR4,
            this.clR5,
            this.clR6,
            this.clR7,
            this.clR8,
            this.clR9,
            this.clR10,
            this.clR11,
            this.clR12});
            this.dgvRelay.ContextMenuStrip = this.cms;
            this.dgvRelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRelay.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRelay.EnableHeadersVisualStyles = false;
            this.dgvRelay.Location = new System.Drawing.Point(0, 0);
            this.dgvRelay.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvRelay.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvRelay.MergeColumnNames")));
            this.dgvRelay.Name = "dgvRelay";
            this.dgvRelay.RowHeadersVisible = false;
            this.dgvRelay.RowTemplate.Height = 30;
            this.dgvRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRelay.Size = new System.Drawing.Size(578, 298);
            this.dgvRelay.TabIndex = 2;
            this.dgvRelay.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellClick);
            this.dgvRelay.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellValueChanged);
            this.dgvRelay.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLighting_CurrentCellDirtyStateChanged);
            this.dgvRelay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvLighting_MouseDown);
            // 
            // clR1
            // 
            this.clR1.FillWeight = 56.66969F;
            this.clR1.HeaderText = "Channel";
            this.clR1.Name = "clR1";
            this.clR1.ReadOnly = true;
            this.clR1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR1.Visible = false;
            // 
            // clR2
            // 
            this.clR2.HeaderText = "Subnet ID";
            this.clR2.Name = "clR2";
            this.clR2.ReadOnly = true;
            this.clR2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR2.Visible = false;
            // 
            // clR3
            // 
            this.clR3.HeaderText = "Device ID";
            this.clR3.Name = "clR3";
            this.clR3.ReadOnly = true;
            this.clR3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR3.Visible = false;
            // 
            // clR4
            // 
            this.clR4.FillWeight = 104.7447F;
            this.clR4.HeaderText = "Remark";
            this.clR4.MaxInputLength = 20;
            this.clR4.Name = "clR4";
            this.clR4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clR5
            // 
            this.clR5.FillWeight = 116.2945F;
            this.clR5.HeaderText = "Model";
            this.clR5.Name = "clR5";
            this.clR5.ReadOnly = true;
            this.clR5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clR5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR5.Visible = false;
            // 
            // clR6
            // 
            this.clR6.FillWeight = 101.4385F;
            this.clR6.HeaderText = "Device name/Model";
            this.clR6.Name = "clR6";
            this.clR6.ReadOnly = true;
            this.clR6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clR6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR6.Visible = false;
            // 
            // clR7
            // 
            this.clR7.FillWeight = 58.76185F;
            this.clR7.HeaderText = "Test";
            this.clR7.Name = "clR7";
            this.clR7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clR8
            // 
            this.clR8.HeaderText = "ID";
            this.clR8.Name = "clR8";
            this.clR8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clR8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR8.Visible = false;
            // 
            // clR9
            // 
            this.clR9.HeaderText = "Dimming value";
            this.clR9.Name = "clR9";
            this.clR9.ReadOnly = true;
            this.clR9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR9.Visible = false;
            // 
            // clR10
            // 
            this.clR10.HeaderText = "DeviceType";
            this.clR10.Name = "clR10";
            this.clR10.ReadOnly = true;
            this.clR10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clR10.Visible = false;
            // 
            // clR11
            // 
            this.clR11.FillWeight = 107.3648F;
            this.clR11.HeaderText = "Device name/Model";
            this.clR11.Name = "clR11";
            this.clR11.ReadOnly = true;
            this.clR11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clR12
            // 
            this.clR12.FillWeight = 65.59895F;
            this.clR12.HeaderText = "Channel";
            this.clR12.Name = "clR12";
            this.clR12.ReadOnly = true;
            this.clR12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.toolStrip1);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(3, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(578, 41);
            this.panel13.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsR1,
            this.tsR2,
            this.tsR3,
            this.tsR4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(578, 41);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Tag = "0";
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsR1
            // 
            this.tsR1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsR1.Image = ((System.Drawing.Image)(resources.GetObject("tsR1.Image")));
            this.tsR1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsR1.Name = "tsR1";
            this.tsR1.Size = new System.Drawing.Size(60, 38);
            this.tsR1.Text = "Show all";
            this.tsR1.Click += new System.EventHandler(this.tsR1_Click);
            // 
            // tsR2
            // 
            this.tsR2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsR2.Image = ((System.Drawing.Image)(resources.GetObject("tsR2.Image")));
            this.tsR2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsR2.Name = "tsR2";
            this.tsR2.Size = new System.Drawing.Size(106, 38);
            this.tsR2.Tag = "3";
            this.tsR2.Text = "Choose model";
            this.tsR2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsL2_DropDownItemClicked);
            // 
            // tsR3
            // 
            this.tsR3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsR3.Image = ((System.Drawing.Image)(resources.GetObject("tsR3.Image")));
            this.tsR3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsR3.Name = "tsR3";
            this.tsR3.Size = new System.Drawing.Size(106, 38);
            this.tsR3.Tag = "4";
            this.tsR3.Text = "Choose device";
            this.tsR3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsL2_DropDownItemClicked);
            // 
            // tsR4
            // 
            this.tsR4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsR4.Image = ((System.Drawing.Image)(resources.GetObject("tsR4.Image")));
            this.tsR4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsR4.Name = "tsR4";
            this.tsR4.Size = new System.Drawing.Size(150, 38);
            this.tsR4.Text = "Save current list remark";
            this.tsR4.Click += new System.EventHandler(this.tsL4_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.panel16);
            this.tabPage6.Controls.Add(this.panel15);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(584, 347);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "DMX";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.dgvDMX);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(3, 44);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(578, 300);
            this.panel16.TabIndex = 5;
            // 
            // dgvDMX
            // 
            this.dgvDMX.AllowUserToAddRows = false;
            this.dgvDMX.AllowUserToDeleteRows = false;
            this.dgvDMX.AllowUserToResizeRows = false;
            this.dgvDMX.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDMX.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDMX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDMX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDMX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clD1,
            this.clD2,
            this.clD3,
            this.clD4,
            this.clD5,
            this.clD6,
            this.clD7,
            this.clD8,
            this.clD9,
            this.clD10,
            this.clD11,
            this.clD12});
            this.dgvDMX.ContextMenuStrip = this.cms;
            this.dgvDMX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDMX.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDMX.EnableHeadersVisualStyles = false;
            this.dgvDMX.Location = new System.Drawing.Point(0, 0);
            this.dgvDMX.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvDMX.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvDMX.MergeColumnNames")));
            this.dgvDMX.Name = "dgvDMX";
            this.dgvDMX.RowHeadersVisible = false;
            this.dgvDMX.RowTemplate.Height = 30;
            this.dgvDMX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDMX.Size = new System.Drawing.Size(578, 300);
            this.dgvDMX.TabIndex = 2;
            this.dgvDMX.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellClick);
            this.dgvDMX.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellValueChanged);
            this.dgvDMX.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLighting_CurrentCellDirtyStateChanged);
            this.dgvDMX.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvDMX_Scroll);
            this.dgvDMX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvLighting_MouseDown);
            // 
            // clD1
            // 
            this.clD1.FillWeight = 56.66969F;
            this.clD1.HeaderText = "Channel";
            this.clD1.Name = "clD1";
            this.clD1.ReadOnly = true;
            this.clD1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clD1.Visible = false;
            // 
            // clD2
            // 
            this.clD2.HeaderText = "Subnet ID";
            this.clD2.Name = "clD2";
            this.clD2.ReadOnly = true;
            this.clD2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clD2.Visible = false;
            // 
            // clD3
            // 
            this.clD3.HeaderText = "Device ID";
            this.clD3.Name = "clD3";
            this.clD3.ReadOnly = true;
            this.clD3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clD3.Visible = false;
            // 
            // clD4
            // 
            this.clD4.FillWeight = 122.662F;
            this.clD4.HeaderText = "Remark";
            this.clD4.MaxInputLength = 20;
            this.clD4.Name = "clD4";
            this.clD4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clD5
            // 
            this.clD5.FillWeight = 116.2945F;
            this.clD5.HeaderText = "Model";
            this.clD5.Name = "clD5";
            this.clD5.ReadOnly = true;
            this.clD5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clD5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clD5.Visible = false;
            // 
            // clD6
            // 
            this.clD6.FillWeight = 101.4385F;
            this.clD6.HeaderText = "Device name/Model";
            this.clD6.Name = "clD6";
            this.clD6.ReadOnly = true;
            this.clD6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clD6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clD6.Visible = false;
            // 
            // clD7
            // 
            this.clD7.FillWeight = 62.47914F;
            this.clD7.HeaderText = "Test";
            this.clD7.Name = "clD7";
            this.clD7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clD8
            // 
            this.clD8.HeaderText = "ID";
            this.clD8.Name = "clD8";
            this.clD8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clD8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clD8.Visible = false;
            // 
            // clD9
            // 
            this.clD9.FillWeight = 113.7413F;
            this.clD9.HeaderText = "Dimming value";
            this.clD9.Name = "clD9";
            this.clD9.ReadOnly = true;
            this.clD9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clD10
            // 
            this.clD10.HeaderText = "DeviceType";
            this.clD10.Name = "clD10";
            this.clD10.ReadOnly = true;
            this.clD10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clD10.Visible = false;
            // 
            // clD11
            // 
            this.clD11.FillWeight = 119.1823F;
            this.clD11.HeaderText = "Device name/Model";
            this.clD11.Name = "clD11";
            this.clD11.ReadOnly = true;
            this.clD11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clD12
            // 
            this.clD12.FillWeight = 61.7358F;
            this.clD12.HeaderText = "Channel";
            this.clD12.Name = "clD12";
            this.clD12.ReadOnly = true;
            this.clD12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.toolStrip7);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(3, 3);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(578, 41);
            this.panel15.TabIndex = 4;
            // 
            // toolStrip7
            // 
            this.toolStrip7.BackColor = System.Drawing.Color.White;
            this.toolStrip7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsD1,
            this.tsD2,
            this.tsD3,
            this.tsD4});
            this.toolStrip7.Location = new System.Drawing.Point(0, 0);
            this.toolStrip7.Name = "toolStrip7";
            this.toolStrip7.Size = new System.Drawing.Size(578, 41);
            this.toolStrip7.TabIndex = 0;
            this.toolStrip7.Tag = "0";
            this.toolStrip7.Text = "toolStrip7";
            // 
            // tsD1
            // 
            this.tsD1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsD1.Image = ((System.Drawing.Image)(resources.GetObject("tsD1.Image")));
            this.tsD1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsD1.Name = "tsD1";
            this.tsD1.Size = new System.Drawing.Size(60, 38);
            this.tsD1.Text = "Show all";
            this.tsD1.Click += new System.EventHandler(this.tsD1_Click);
            // 
            // tsD2
            // 
            this.tsD2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsD2.Image = ((System.Drawing.Image)(resources.GetObject("tsD2.Image")));
            this.tsD2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsD2.Name = "tsD2";
            this.tsD2.Size = new System.Drawing.Size(106, 38);
            this.tsD2.Tag = "5";
            this.tsD2.Text = "Choose model";
            this.tsD2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsL2_DropDownItemClicked);
            // 
            // tsD3
            // 
            this.tsD3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsD3.Image = ((System.Drawing.Image)(resources.GetObject("tsD3.Image")));
            this.tsD3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsD3.Name = "tsD3";
            this.tsD3.Size = new System.Drawing.Size(106, 38);
            this.tsD3.Tag = "6";
            this.tsD3.Text = "Choose device";
            this.tsD3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsL2_DropDownItemClicked);
            // 
            // tsD4
            // 
            this.tsD4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsD4.Image = ((System.Drawing.Image)(resources.GetObject("tsD4.Image")));
            this.tsD4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsD4.Name = "tsD4";
            this.tsD4.Size = new System.Drawing.Size(150, 38);
            this.tsD4.Text = "Save current list remark";
            this.tsD4.Click += new System.EventHandler(this.tsL4_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(584, 347);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Curtain";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgvCurtain);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 44);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(578, 300);
            this.panel6.TabIndex = 5;
            // 
            // dgvCurtain
            // 
            this.dgvCurtain.AllowUserToAddRows = false;
            this.dgvCurtain.AllowUserToDeleteRows = false;
            this.dgvCurtain.AllowUserToResizeRows = false;
            this.dgvCurtain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCurtain.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCurtain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCurtain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurtain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl21,
            this.cl22,
            this.cl23,
            this.cl24,
            this.cl25,
            this.cl26,
            this.cl27,
            this.cl28,
            this.cl29,
            this.cl210,
            this.cl211,
            this.cl212});
            this.dgvCurtain.ContextMenuStrip = this.cms3;
            this.dgvCurtain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurtain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCurtain.EnableHeadersVisualStyles = false;
            this.dgvCurtain.Location = new System.Drawing.Point(0, 0);
            this.dgvCurtain.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvCurtain.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvCurtain.MergeColumnNames")));
            this.dgvCurtain.Name = "dgvCurtain";
            this.dgvCurtain.RowHeadersVisible = false;
            this.dgvCurtain.RowTemplate.Height = 30;
            this.dgvCurtain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCurtain.Size = new System.Drawing.Size(578, 300);
            this.dgvCurtain.TabIndex = 3;
            this.dgvCurtain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurtain_CellClick);
            this.dgvCurtain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurtain_CellValueChanged);
            this.dgvCurtain.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCurtain_CurrentCellDirtyStateChanged);
            this.dgvCurtain.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvCurtain_RowsAdded);
            this.dgvCurtain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvLighting_MouseDown);
            // 
            // cl21
            // 
            this.cl21.FillWeight = 78.91342F;
            this.cl21.HeaderText = "Channel";
            this.cl21.Name = "cl21";
            this.cl21.ReadOnly = true;
            this.cl21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl21.Visible = false;
            // 
            // cl22
            // 
            this.cl22.HeaderText = "Subnet ID";
            this.cl22.Name = "cl22";
            this.cl22.ReadOnly = true;
            this.cl22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl22.Visible = false;
            // 
            // cl23
            // 
            this.cl23.HeaderText = "Device ID";
            this.cl23.Name = "cl23";
            this.cl23.ReadOnly = true;
            this.cl23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl23.Visible = false;
            // 
            // cl24
            // 
            this.cl24.FillWeight = 99.36371F;
            this.cl24.HeaderText = "Remark";
            this.cl24.MaxInputLength = 20;
            this.cl24.Name = "cl24";
            this.cl24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl25
            // 
            this.cl25.FillWeight = 91.959F;
            this.cl25.HeaderText = "Model";
            this.cl25.Name = "cl25";
            this.cl25.ReadOnly = true;
            this.cl25.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl25.Visible = false;
            // 
            // cl26
            // 
            this.cl26.FillWeight = 104.9591F;
            this.cl26.HeaderText = "Device name/Model";
            this.cl26.Name = "cl26";
            this.cl26.ReadOnly = true;
            this.cl26.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl26.Visible = false;
            // 
            // cl27
            // 
            this.cl27.FillWeight = 66.51298F;
            this.cl27.HeaderText = "Test";
            this.cl27.Name = "cl27";
            this.cl27.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl28
            // 
            this.cl28.HeaderText = "ID";
            this.cl28.Name = "cl28";
            this.cl28.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl28.Visible = false;
            // 
            // cl29
            // 
            this.cl29.HeaderText = "N/A";
            this.cl29.Name = "cl29";
            this.cl29.ReadOnly = true;
            this.cl29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl29.Visible = false;
            // 
            // cl210
            // 
            this.cl210.HeaderText = "DeviceType";
            this.cl210.Name = "cl210";
            this.cl210.ReadOnly = true;
            this.cl210.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl210.Visible = false;
            // 
            // cl211
            // 
            this.cl211.FillWeight = 141.9101F;
            this.cl211.HeaderText = "Device name/Model";
            this.cl211.Name = "cl211";
            this.cl211.ReadOnly = true;
            this.cl211.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl212
            // 
            this.cl212.FillWeight = 70.58496F;
            this.cl212.HeaderText = "Channel";
            this.cl212.Name = "cl212";
            this.cl212.ReadOnly = true;
            this.cl212.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cms3
            // 
            this.cms3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmC1,
            this.tsmC2,
            this.tsmCFun1});
            this.cms3.Name = "cms3";
            this.cms3.Size = new System.Drawing.Size(270, 70);
            // 
            // tsmC1
            // 
            this.tsmC1.Name = "tsmC1";
            this.tsmC1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmC1.Size = new System.Drawing.Size(269, 22);
            this.tsmC1.Text = "Create target information";
            this.tsmC1.Click += new System.EventHandler(this.tsmC1_Click);
            // 
            // tsmC2
            // 
            this.tsmC2.Name = "tsmC2";
            this.tsmC2.Size = new System.Drawing.Size(269, 22);
            this.tsmC2.Text = "Modify device name";
            this.tsmC2.Click += new System.EventHandler(this.tsmC2_Click);
            // 
            // tsmCFun1
            // 
            this.tsmCFun1.Name = "tsmCFun1";
            this.tsmCFun1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q)));
            this.tsmCFun1.Size = new System.Drawing.Size(269, 22);
            this.tsmCFun1.Text = "Edit device";
            this.tsmCFun1.Click += new System.EventHandler(this.tsmCFun1_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.toolStrip4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(578, 41);
            this.panel5.TabIndex = 4;
            // 
            // toolStrip4
            // 
            this.toolStrip4.BackColor = System.Drawing.Color.White;
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsC1,
            this.tsC2,
            this.tsC3,
            this.tsC4});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(578, 41);
            this.toolStrip4.TabIndex = 1;
            this.toolStrip4.Tag = "0";
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsC1
            // 
            this.tsC1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsC1.Image = ((System.Drawing.Image)(resources.GetObject("tsC1.Image")));
            this.tsC1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsC1.Name = "tsC1";
            this.tsC1.Size = new System.Drawing.Size(60, 38);
            this.tsC1.Text = "Show all";
            this.tsC1.Click += new System.EventHandler(this.tsC1_Click);
            // 
            // tsC2
            // 
            this.tsC2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsC2.Image = ((System.Drawing.Image)(resources.GetObject("tsC2.Image")));
            this.tsC2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsC2.Name = "tsC2";
            this.tsC2.Size = new System.Drawing.Size(106, 38);
            this.tsC2.Tag = "1";
            this.tsC2.Text = "Choose model";
            this.tsC2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsC2_DropDownItemClicked);
            // 
            // tsC3
            // 
            this.tsC3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsC3.Image = ((System.Drawing.Image)(resources.GetObject("tsC3.Image")));
            this.tsC3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsC3.Name = "tsC3";
            this.tsC3.Size = new System.Drawing.Size(106, 38);
            this.tsC3.Tag = "2";
            this.tsC3.Text = "Choose device";
            this.tsC3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsC2_DropDownItemClicked);
            // 
            // tsC4
            // 
            this.tsC4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsC4.Image = ((System.Drawing.Image)(resources.GetObject("tsC4.Image")));
            this.tsC4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsC4.Name = "tsC4";
            this.tsC4.Size = new System.Drawing.Size(150, 38);
            this.tsC4.Text = "Save current list remark";
            this.tsC4.Click += new System.EventHandler(this.tsC4_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.panel8);
            this.tabPage4.Controls.Add(this.panel7);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(584, 347);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Music";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgvMusic);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 44);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(578, 300);
            this.panel8.TabIndex = 7;
            // 
            // dgvMusic
            // 
            this.dgvMusic.AllowUserToAddRows = false;
            this.dgvMusic.AllowUserToDeleteRows = false;
            this.dgvMusic.AllowUserToResizeRows = false;
            this.dgvMusic.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMusic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvMusic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMusic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl31,
            this.cl32,
            this.cl33,
            this.cl34,
            this.cl35,
            this.cl36,
            this.cl37,
            this.cl38,
            this.cl39,
            this.cl310,
            this.cl311,
            this.cl312});
            this.dgvMusic.ContextMenuStrip = this.cms5;
            this.dgvMusic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMusic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMusic.EnableHeadersVisualStyles = false;
            this.dgvMusic.Location = new System.Drawing.Point(0, 0);
            this.dgvMusic.Name = "dgvMusic";
            this.dgvMusic.RowHeadersVisible = false;
            this.dgvMusic.RowTemplate.Height = 30;
            this.dgvMusic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMusic.Size = new System.Drawing.Size(578, 300);
            this.dgvMusic.TabIndex = 5;
            this.dgvMusic.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMusic_CellClick);
            this.dgvMusic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvLighting_MouseDown);
            // 
            // cl31
            // 
            this.cl31.FillWeight = 56.66969F;
            this.cl31.HeaderText = "Index";
            this.cl31.Name = "cl31";
            this.cl31.ReadOnly = true;
            this.cl31.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl31.Visible = false;
            this.cl31.Width = 87;
            // 
            // cl32
            // 
            this.cl32.HeaderText = "Subnet ID";
            this.cl32.Name = "cl32";
            this.cl32.ReadOnly = true;
            this.cl32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl32.Visible = false;
            // 
            // cl33
            // 
            this.cl33.HeaderText = "Device ID";
            this.cl33.Name = "cl33";
            this.cl33.ReadOnly = true;
            this.cl33.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl33.Visible = false;
            // 
            // cl34
            // 
            this.cl34.FillWeight = 122.6938F;
            this.cl34.HeaderText = "Remark";
            this.cl34.Name = "cl34";
            this.cl34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl34.Visible = false;
            // 
            // cl35
            // 
            this.cl35.FillWeight = 98.91167F;
            this.cl35.HeaderText = "Model";
            this.cl35.Name = "cl35";
            this.cl35.ReadOnly = true;
            this.cl35.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl35.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl35.Width = 179;
            // 
            // cl36
            // 
            this.cl36.FillWeight = 145.4861F;
            this.cl36.HeaderText = "Device name";
            this.cl36.Name = "cl36";
            this.cl36.ReadOnly = true;
            this.cl36.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl36.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl36.Width = 263;
            // 
            // cl37
            // 
            this.cl37.FillWeight = 57.10679F;
            this.cl37.HeaderText = "Test";
            this.cl37.Name = "cl37";
            this.cl37.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl37.Visible = false;
            // 
            // cl38
            // 
            this.cl38.HeaderText = "ID";
            this.cl38.Name = "cl38";
            this.cl38.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl38.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl38.Visible = false;
            // 
            // cl39
            // 
            this.cl39.HeaderText = "N/A";
            this.cl39.Name = "cl39";
            this.cl39.ReadOnly = true;
            this.cl39.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl39.Visible = false;
            // 
            // cl310
            // 
            this.cl310.HeaderText = "DeviceType";
            this.cl310.Name = "cl310";
            this.cl310.ReadOnly = true;
            this.cl310.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl310.Visible = false;
            // 
            // cl311
            // 
            this.cl311.HeaderText = "Device name/Model";
            this.cl311.Name = "cl311";
            this.cl311.ReadOnly = true;
            this.cl311.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl311.Visible = false;
            // 
            // cl312
            // 
            this.cl312.FillWeight = 73.33518F;
            this.cl312.HeaderText = "Index";
            this.cl312.Name = "cl312";
            this.cl312.ReadOnly = true;
            this.cl312.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl312.Width = 133;
            // 
            // cms5
            // 
            this.cms5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmM1,
            this.tsmM2,
            this.tsmMFun1});
            this.cms5.Name = "cms5";
            this.cms5.Size = new System.Drawing.Size(270, 70);
            // 
            // tsmM1
            // 
            this.tsmM1.Name = "tsmM1";
            this.tsmM1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmM1.Size = new System.Drawing.Size(269, 22);
            this.tsmM1.Text = "Create target information";
            this.tsmM1.Click += new System.EventHandler(this.tsmM1_Click);
            // 
            // tsmM2
            // 
            this.tsmM2.Name = "tsmM2";
            this.tsmM2.Size = new System.Drawing.Size(269, 22);
            this.tsmM2.Text = "Modify device name";
            this.tsmM2.Click += new System.EventHandler(this.tsmM2_Click);
            // 
            // tsmMFun1
            // 
            this.tsmMFun1.Name = "tsmMFun1";
            this.tsmMFun1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q)));
            this.tsmMFun1.Size = new System.Drawing.Size(269, 22);
            this.tsmMFun1.Text = "Edit device";
            this.tsmMFun1.Click += new System.EventHandler(this.tsmMFun1_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.toolStrip5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(578, 41);
            this.panel7.TabIndex = 6;
            // 
            // toolStrip5
            // 
            this.toolStrip5.BackColor = System.Drawing.Color.White;
            this.toolStrip5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsM1,
            this.tsM2,
            this.tsM3});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(578, 41);
            this.toolStrip5.TabIndex = 1;
            this.toolStrip5.Tag = "0";
            this.toolStrip5.Text = "toolStrip5";
            // 
            // tsM1
            // 
            this.tsM1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsM1.Image = ((System.Drawing.Image)(resources.GetObject("tsM1.Image")));
            this.tsM1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsM1.Name = "tsM1";
            this.tsM1.Size = new System.Drawing.Size(60, 38);
            this.tsM1.Text = "Show all";
            this.tsM1.Click += new System.EventHandler(this.tsM1_Click);
            // 
            // tsM2
            // 
            this.tsM2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsM2.Image = ((System.Drawing.Image)(resources.GetObject("tsM2.Image")));
            this.tsM2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsM2.Name = "tsM2";
            this.tsM2.Size = new System.Drawing.Size(106, 38);
            this.tsM2.Tag = "1";
            this.tsM2.Text = "Choose model";
            this.tsM2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsM2_DropDownItemClicked);
            // 
            // tsM3
            // 
            this.tsM3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsM3.Image = ((System.Drawing.Image)(resources.GetObject("tsM3.Image")));
            this.tsM3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsM3.Name = "tsM3";
            this.tsM3.Size = new System.Drawing.Size(106, 38);
            this.tsM3.Tag = "2";
            this.tsM3.Text = "Choose device";
            this.tsM3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsM2_DropDownItemClicked);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel10);
            this.tabPage3.Controls.Add(this.panel9);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(555, 345);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Button";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.dgvButton);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 44);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(549, 298);
            this.panel10.TabIndex = 8;
            // 
            // dgvButton
            // 
            this.dgvButton.AllowDrop = true;
            this.dgvButton.AllowUserToAddRows = false;
            this.dgvButton.AllowUserToDeleteRows = false;
            this.dgvButton.AllowUserToResizeRows = false;
            this.dgvButton.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvButton.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvButton.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvButton.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvButton.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl41,
            this.cl42,
            this.cl43,
            this.cl44,
            this.cl45,
            this.cl46,
            this.cl47,
            this.cl48,
            this.cl49,
            this.cl410,
            this.cl411});
            this.dgvButton.ContextMenuStrip = this.cms4;
            this.dgvButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvButton.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvButton.EnableHeadersVisualStyles = false;
            this.dgvButton.Location = new System.Drawing.Point(0, 0);
            this.dgvButton.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvButton.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvButton.MergeColumnNames")));
            this.dgvButton.Name = "dgvButton";
            this.dgvButton.RowHeadersVisible = false;
            this.dgvButton.RowTemplate.Height = 30;
            this.dgvButton.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvButton.Size = new System.Drawing.Size(549, 298);
            this.dgvButton.TabIndex = 4;
            this.dgvButton.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvButton_CellClick);
            this.dgvButton.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvButton_CellValueChanged);
            this.dgvButton.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvButton_DragDrop);
            this.dgvButton.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvButton_DragEnter);
            this.dgvButton.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvButton_DragOver);
            this.dgvButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvButton_MouseDown);
            // 
            // cl41
            // 
            this.cl41.FillWeight = 56.26968F;
            this.cl41.HeaderText = "Button ID";
            this.cl41.Name = "cl41";
            this.cl41.ReadOnly = true;
            this.cl41.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl42
            // 
            this.cl42.HeaderText = "Subnet ID";
            this.cl42.Name = "cl42";
            this.cl42.ReadOnly = true;
            this.cl42.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl42.Visible = false;
            // 
            // cl43
            // 
            this.cl43.HeaderText = "Device ID";
            this.cl43.Name = "cl43";
            this.cl43.ReadOnly = true;
            this.cl43.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl43.Visible = false;
            // 
            // cl44
            // 
            this.cl44.FillWeight = 124.3089F;
            this.cl44.HeaderText = "Remark";
            this.cl44.Name = "cl44";
            this.cl44.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl45
            // 
            this.cl45.FillWeight = 118.6344F;
            this.cl45.HeaderText = "Model";
            this.cl45.Name = "cl45";
            this.cl45.ReadOnly = true;
            this.cl45.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl45.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl45.Visible = false;
            // 
            // cl46
            // 
            this.cl46.FillWeight = 105.8616F;
            this.cl46.HeaderText = "Device name/Model";
            this.cl46.Name = "cl46";
            this.cl46.ReadOnly = true;
            this.cl46.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl46.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl46.Visible = false;
            // 
            // cl47
            // 
            this.cl47.FillWeight = 59.97596F;
            this.cl47.HeaderText = "Test";
            this.cl47.Name = "cl47";
            this.cl47.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl48
            // 
            this.cl48.HeaderText = "ID";
            this.cl48.Name = "cl48";
            this.cl48.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl48.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl48.Visible = false;
            // 
            // cl49
            // 
            this.cl49.FillWeight = 89.15281F;
            this.cl49.HeaderText = "Target count";
            this.cl49.Name = "cl49";
            this.cl49.ReadOnly = true;
            this.cl49.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl49.Visible = false;
            // 
            // cl410
            // 
            this.cl410.HeaderText = "DeviceType";
            this.cl410.Name = "cl410";
            this.cl410.ReadOnly = true;
            this.cl410.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl410.Visible = false;
            // 
            // cl411
            // 
            this.cl411.HeaderText = "Device name/Model";
            this.cl411.Name = "cl411";
            this.cl411.ReadOnly = true;
            this.cl411.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cms4
            // 
            this.cms4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmB1,
            this.tsmB2,
            this.tsmFun1,
            this.tsmFun2,
            this.tsmFun3});
            this.cms4.Name = "contextMenuStrip1";
            this.cms4.Size = new System.Drawing.Size(270, 114);
            // 
            // tsmB1
            // 
            this.tsmB1.Name = "tsmB1";
            this.tsmB1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmB1.Size = new System.Drawing.Size(269, 22);
            this.tsmB1.Text = "Create target information";
            this.tsmB1.Click += new System.EventHandler(this.tsmB1_Click);
            // 
            // tsmB2
            // 
            this.tsmB2.Name = "tsmB2";
            this.tsmB2.Size = new System.Drawing.Size(269, 22);
            this.tsmB2.Text = "Modify device name";
            this.tsmB2.Click += new System.EventHandler(this.tsmB2_Click);
            // 
            // tsmFun1
            // 
            this.tsmFun1.Name = "tsmFun1";
            this.tsmFun1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.tsmFun1.Size = new System.Drawing.Size(269, 22);
            this.tsmFun1.Text = "Edit button mode";
            this.tsmFun1.Click += new System.EventHandler(this.tsmFun1_Click);
            // 
            // tsmFun2
            // 
            this.tsmFun2.Name = "tsmFun2";
            this.tsmFun2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.W)));
            this.tsmFun2.Size = new System.Drawing.Size(269, 22);
            this.tsmFun2.Text = "Edit button target";
            this.tsmFun2.Click += new System.EventHandler(this.tsmFun2_Click);
            // 
            // tsmFun3
            // 
            this.tsmFun3.Name = "tsmFun3";
            this.tsmFun3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q)));
            this.tsmFun3.Size = new System.Drawing.Size(269, 22);
            this.tsmFun3.Text = "Edit device";
            this.tsmFun3.Click += new System.EventHandler(this.tsmFun3_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.toolStrip6);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(549, 41);
            this.panel9.TabIndex = 7;
            // 
            // toolStrip6
            // 
            this.toolStrip6.BackColor = System.Drawing.Color.White;
            this.toolStrip6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsB1,
            this.tsB2,
            this.tsB3,
            this.tsB4});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(549, 41);
            this.toolStrip6.TabIndex = 1;
            this.toolStrip6.Tag = "0";
            this.toolStrip6.Text = "toolStrip6";
            // 
            // tsB1
            // 
            this.tsB1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsB1.Image = ((System.Drawing.Image)(resources.GetObject("tsB1.Image")));
            this.tsB1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsB1.Name = "tsB1";
            this.tsB1.Size = new System.Drawing.Size(60, 38);
            this.tsB1.Text = "Show all";
            this.tsB1.Click += new System.EventHandler(this.tsB1_Click_1);
            // 
            // tsB2
            // 
            this.tsB2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsB2.Image = ((System.Drawing.Image)(resources.GetObject("tsB2.Image")));
            this.tsB2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsB2.Name = "tsB2";
            this.tsB2.Size = new System.Drawing.Size(106, 38);
            this.tsB2.Tag = "1";
            this.tsB2.Text = "Choose model";
            this.tsB2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsB2_DropDownItemClicked);
            // 
            // tsB3
            // 
            this.tsB3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsB3.Image = ((System.Drawing.Image)(resources.GetObject("tsB3.Image")));
            this.tsB3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsB3.Name = "tsB3";
            this.tsB3.Size = new System.Drawing.Size(106, 38);
            this.tsB3.Tag = "2";
            this.tsB3.Text = "Choose device";
            this.tsB3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsB2_DropDownItemClicked);
            // 
            // tsB4
            // 
            this.tsB4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsB4.Image = ((System.Drawing.Image)(resources.GetObject("tsB4.Image")));
            this.tsB4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsB4.Name = "tsB4";
            this.tsB4.Size = new System.Drawing.Size(150, 38);
            this.tsB4.Text = "Save current list remark";
            this.tsB4.Click += new System.EventHandler(this.tsB4_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "灯.png");
            this.imgList.Images.SetKeyName(1, "灯开2.png");
            // 
            // img2
            // 
            this.img2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img2.ImageStream")));
            this.img2.TransparentColor = System.Drawing.Color.Transparent;
            this.img2.Images.SetKeyName(0, "CurtainOpenSelected.png");
            this.img2.Images.SetKeyName(1, "CurtainCloseSelected.png");
            this.img2.Images.SetKeyName(2, "CurtainTimeOutSelected.png");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "dat files (*.dat)|*.dat";
            // 
            // tabButton
            // 
            this.tabButton.Controls.Add(this.tabPage3);
            this.tabButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabButton.Location = new System.Drawing.Point(0, 0);
            this.tabButton.Name = "tabButton";
            this.tabButton.SelectedIndex = 0;
            this.tabButton.Size = new System.Drawing.Size(563, 373);
            this.tabButton.TabIndex = 8;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.splitter2);
            this.panel11.Controls.Add(this.tabDevice);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1159, 373);
            this.panel11.TabIndex = 9;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.tabButton);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(596, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(563, 373);
            this.panel12.TabIndex = 10;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter2.Location = new System.Drawing.Point(592, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(4, 373);
            this.splitter2.TabIndex = 9;
            this.splitter2.TabStop = false;
            // 
            // imgList2
            // 
            this.imgList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList2.ImageStream")));
            this.imgList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList2.Images.SetKeyName(0, "if_Close_Icon_Dark_1398917.png");
            this.imgList2.Images.SetKeyName(1, "if_Tick_Mark_Dark_1398912.png");
            // 
            // img3
            // 
            this.img3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img3.ImageStream")));
            this.img3.TransparentColor = System.Drawing.Color.Transparent;
            this.img3.Images.SetKeyName(0, "关.png");
            this.img3.Images.SetKeyName(1, "开.png");
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.panel25);
            this.panel19.Controls.Add(this.splitter1);
            this.panel19.Controls.Add(this.panel24);
            this.panel19.Controls.Add(this.panel2);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(1159, 682);
            this.panel19.TabIndex = 13;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.panel22);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel25.Location = new System.Drawing.Point(0, 59);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(1159, 373);
            this.panel25.TabIndex = 17;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.panel11);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(1159, 373);
            this.panel22.TabIndex = 13;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 432);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1159, 4);
            this.splitter1.TabIndex = 16;
            this.splitter1.TabStop = false;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.panel21);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel24.Location = new System.Drawing.Point(0, 436);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(1159, 246);
            this.panel24.TabIndex = 15;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.panel1);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(0, 0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(1159, 246);
            this.panel21.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel20);
            this.panel2.Controls.Add(this.panel17);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1159, 59);
            this.panel2.TabIndex = 10;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.toolStrip2);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(0, 27);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(1159, 32);
            this.panel20.TabIndex = 3;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Excel File|*.xls";
            // 
            // FrmEasyDesign
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1159, 682);
            this.Controls.Add(this.panel19);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEasyDesign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Targets template";
            this.Load += new System.EventHandler(this.FrmEasyDesign_Load);
            this.Shown += new System.EventHandler(this.FrmEasyDesign_Shown);
            this.LocationChanged += new System.EventHandler(this.hide_LocationChanged);
            this.panel1.ResumeLayout(false);
            this.tabSearch.ResumeLayout(false);
            this.tab2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeach)).EndInit();
            this.cms6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetTmp)).EndInit();
            this.cms2.ResumeLayout(false);
            this.cms.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.tabDevice.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLighting)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelay)).EndInit();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDMX)).EndInit();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurtain)).EndInit();
            this.cms3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMusic)).EndInit();
            this.cms5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).EndInit();
            this.cms4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.tabButton.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
