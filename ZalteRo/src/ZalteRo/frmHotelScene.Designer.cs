namespace ZalteRo
{
    partial class frmHotelScene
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHotelScene));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabSearch = new System.Windows.Forms.TabControl();
            this.tabLight = new System.Windows.Forms.TabPage();
            this.dgvLighting = new System.Windows.Forms.DataGridView();
            this.cl11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cl17 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl110 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabAc = new System.Windows.Forms.TabPage();
            this.dgAc = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnableAc = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgFan = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clCoolingT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clheatingT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clAutoT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clDryT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clLockAc = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabCurtain = new System.Windows.Forms.TabPage();
            this.dgvCurtain = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnableCurtain = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgCurtainMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabFan = new System.Windows.Forms.TabPage();
            this.dgSceneFan = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clFanEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgModeFan = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabBell = new System.Windows.Forms.TabPage();
            this.dgvLed = new System.Windows.Forms.DataGridView();
            this.dgLed1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgLed2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgLed3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgLed4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlShielding = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvShiled = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grpList = new System.Windows.Forms.GroupBox();
            this.dgvPanle = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chbShieldEnable = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.img3 = new System.Windows.Forms.ImageList(this.components);
            this.img2 = new System.Windows.Forms.ImageList(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabSearch.SuspendLayout();
            this.tabLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLighting)).BeginInit();
            this.tabAc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAc)).BeginInit();
            this.tabCurtain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurtain)).BeginInit();
            this.tabFan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSceneFan)).BeginInit();
            this.tabBell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLed)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.pnlShielding.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShiled)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPanle)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1024, 432);
            this.panel3.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 391);
            this.panel2.TabIndex = 2;
            // 
            // tabSearch
            // 
            this.tabSearch.Controls.Add(this.tabLight);
            this.tabSearch.Controls.Add(this.tabAc);
            this.tabSearch.Controls.Add(this.tabCurtain);
            this.tabSearch.Controls.Add(this.tabFan);
            this.tabSearch.Controls.Add(this.tabBell);
            this.tabSearch.Controls.Add(this.tabPage1);
            this.tabSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSearch.Location = new System.Drawing.Point(0, 0);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.SelectedIndex = 0;
            this.tabSearch.Size = new System.Drawing.Size(1024, 391);
            this.tabSearch.TabIndex = 0;
            // 
            // tabLight
            // 
            this.tabLight.BackColor = System.Drawing.SystemColors.Control;
            this.tabLight.Controls.Add(this.dgvLighting);
            this.tabLight.Location = new System.Drawing.Point(4, 24);
            this.tabLight.Name = "tabLight";
            this.tabLight.Padding = new System.Windows.Forms.Padding(3);
            this.tabLight.Size = new System.Drawing.Size(1016, 363);
            this.tabLight.TabIndex = 0;
            this.tabLight.Text = "Lighting";
            // 
            // dgvLighting
            // 
            this.dgvLighting.AllowUserToAddRows = false;
            this.dgvLighting.AllowUserToDeleteRows = false;
            this.dgvLighting.AllowUserToResizeRows = false;
            this.dgvLighting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLighting.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLighting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLighting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLighting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl11,
            this.cl14,
            this.clEnable,
            this.cl17,
            this.cl110,
            this.cl19});
            this.dgvLighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLighting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLighting.EnableHeadersVisualStyles = false;
            this.dgvLighting.Location = new System.Drawing.Point(3, 3);
            this.dgvLighting.Name = "dgvLighting";
            this.dgvLighting.RowHeadersVisible = false;
            this.dgvLighting.RowTemplate.Height = 25;
            this.dgvLighting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLighting.Size = new System.Drawing.Size(1010, 357);
            this.dgvLighting.TabIndex = 2;
            this.dgvLighting.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellClick);
            this.dgvLighting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLighting_CellValueChanged);
            this.dgvLighting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLighting_CurrentCellDirtyStateChanged);
            this.dgvLighting.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvLighting_Scroll);
            // 
            // cl11
            // 
            this.cl11.FillWeight = 56.66969F;
            this.cl11.HeaderText = "ID";
            this.cl11.Name = "cl11";
            this.cl11.ReadOnly = true;
            this.cl11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl14
            // 
            this.cl14.FillWeight = 122.6938F;
            this.cl14.HeaderText = "Remark";
            this.cl14.MaxInputLength = 20;
            this.cl14.Name = "cl14";
            this.cl14.ReadOnly = true;
            this.cl14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEnable
            // 
            this.clEnable.HeaderText = "Enable";
            this.clEnable.Name = "clEnable";
            // 
            // cl17
            // 
            this.cl17.FillWeight = 57.10679F;
            this.cl17.HeaderText = "Test";
            this.cl17.Name = "cl17";
            this.cl17.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl17.Visible = false;
            // 
            // cl110
            // 
            this.cl110.HeaderText = "Level";
            this.cl110.Name = "cl110";
            this.cl110.ReadOnly = true;
            this.cl110.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl19
            // 
            this.cl19.HeaderText = "Fade Time(0-250s)";
            this.cl19.Name = "cl19";
            this.cl19.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabAc
            // 
            this.tabAc.Controls.Add(this.dgAc);
            this.tabAc.Location = new System.Drawing.Point(4, 22);
            this.tabAc.Name = "tabAc";
            this.tabAc.Padding = new System.Windows.Forms.Padding(3);
            this.tabAc.Size = new System.Drawing.Size(1016, 365);
            this.tabAc.TabIndex = 4;
            this.tabAc.Text = "AC";
            this.tabAc.UseVisualStyleBackColor = true;
            // 
            // dgAc
            // 
            this.dgAc.AllowUserToAddRows = false;
            this.dgAc.AllowUserToDeleteRows = false;
            this.dgAc.AllowUserToResizeRows = false;
            this.dgAc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAc.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgAc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.clEnableAc,
            this.dataGridViewImageColumn1,
            this.dgMode,
            this.dgFan,
            this.clCoolingT,
            this.clheatingT,
            this.clAutoT,
            this.clDryT,
            this.clLockAc});
            this.dgAc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAc.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgAc.EnableHeadersVisualStyles = false;
            this.dgAc.Location = new System.Drawing.Point(3, 3);
            this.dgAc.Name = "dgAc";
            this.dgAc.RowHeadersVisible = false;
            this.dgAc.RowTemplate.Height = 25;
            this.dgAc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAc.Size = new System.Drawing.Size(1010, 359);
            this.dgAc.TabIndex = 3;
            this.dgAc.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAc_CellValueChanged);
            this.dgAc.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgAc_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.FillWeight = 56.66969F;
            this.dataGridViewTextBoxColumn22.HeaderText = "ID";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.FillWeight = 122.6938F;
            this.dataGridViewTextBoxColumn23.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn23.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEnableAc
            // 
            this.clEnableAc.HeaderText = "Enable";
            this.clEnableAc.Name = "clEnableAc";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 57.10679F;
            this.dataGridViewImageColumn1.HeaderText = "ON";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgMode
            // 
            this.dgMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgMode.HeaderText = "Mode";
            this.dgMode.Items.AddRange(new object[] {
            "Cooling",
            "Heating",
            "Fan",
            "Auto ",
            "Dry"});
            this.dgMode.Name = "dgMode";
            this.dgMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgFan
            // 
            this.dgFan.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgFan.HeaderText = "Fan";
            this.dgFan.Items.AddRange(new object[] {
            "Auto",
            "High",
            "Middle",
            "Low"});
            this.dgFan.Name = "dgFan";
            this.dgFan.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clCoolingT
            // 
            this.clCoolingT.HeaderText = "Cooling setpoint";
            this.clCoolingT.Name = "clCoolingT";
            // 
            // clheatingT
            // 
            this.clheatingT.HeaderText = "Heating setpoint";
            this.clheatingT.Name = "clheatingT";
            // 
            // clAutoT
            // 
            this.clAutoT.HeaderText = "Auto setpoint";
            this.clAutoT.Name = "clAutoT";
            // 
            // clDryT
            // 
            this.clDryT.HeaderText = "Dry setpoint";
            this.clDryT.Name = "clDryT";
            // 
            // clLockAc
            // 
            this.clLockAc.HeaderText = "Ac lock";
            this.clLockAc.Name = "clLockAc";
            // 
            // tabCurtain
            // 
            this.tabCurtain.BackColor = System.Drawing.SystemColors.Control;
            this.tabCurtain.Controls.Add(this.dgvCurtain);
            this.tabCurtain.Location = new System.Drawing.Point(4, 22);
            this.tabCurtain.Name = "tabCurtain";
            this.tabCurtain.Padding = new System.Windows.Forms.Padding(3);
            this.tabCurtain.Size = new System.Drawing.Size(1016, 365);
            this.tabCurtain.TabIndex = 1;
            this.tabCurtain.Text = "Curtain";
            // 
            // dgvCurtain
            // 
            this.dgvCurtain.AllowUserToAddRows = false;
            this.dgvCurtain.AllowUserToDeleteRows = false;
            this.dgvCurtain.AllowUserToResizeRows = false;
            this.dgvCurtain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCurtain.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCurtain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCurtain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurtain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn4,
            this.clEnableCurtain,
            this.dgCurtainMode});
            this.dgvCurtain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurtain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCurtain.EnableHeadersVisualStyles = false;
            this.dgvCurtain.Location = new System.Drawing.Point(3, 3);
            this.dgvCurtain.Name = "dgvCurtain";
            this.dgvCurtain.RowHeadersVisible = false;
            this.dgvCurtain.RowTemplate.Height = 25;
            this.dgvCurtain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCurtain.Size = new System.Drawing.Size(1010, 359);
            this.dgvCurtain.TabIndex = 3;
            this.dgvCurtain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurtain_CellValueChanged);
            this.dgvCurtain.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCurtain_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 56.66969F;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 122.6938F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEnableCurtain
            // 
            this.clEnableCurtain.HeaderText = "Enable";
            this.clEnableCurtain.Name = "clEnableCurtain";
            // 
            // dgCurtainMode
            // 
            this.dgCurtainMode.FillWeight = 116.2945F;
            this.dgCurtainMode.HeaderText = "Mode";
            this.dgCurtainMode.Items.AddRange(new object[] {
            "Stop",
            "Open",
            "Close"});
            this.dgCurtainMode.Name = "dgCurtainMode";
            this.dgCurtainMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tabFan
            // 
            this.tabFan.Controls.Add(this.dgSceneFan);
            this.tabFan.Location = new System.Drawing.Point(4, 22);
            this.tabFan.Name = "tabFan";
            this.tabFan.Padding = new System.Windows.Forms.Padding(3);
            this.tabFan.Size = new System.Drawing.Size(1016, 365);
            this.tabFan.TabIndex = 5;
            this.tabFan.Text = "Fan";
            this.tabFan.UseVisualStyleBackColor = true;
            // 
            // dgSceneFan
            // 
            this.dgSceneFan.AllowUserToAddRows = false;
            this.dgSceneFan.AllowUserToDeleteRows = false;
            this.dgSceneFan.AllowUserToResizeRows = false;
            this.dgSceneFan.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSceneFan.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSceneFan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgSceneFan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSceneFan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.clFanEnable,
            this.dgModeFan});
            this.dgSceneFan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSceneFan.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgSceneFan.EnableHeadersVisualStyles = false;
            this.dgSceneFan.Location = new System.Drawing.Point(3, 3);
            this.dgSceneFan.Name = "dgSceneFan";
            this.dgSceneFan.RowHeadersVisible = false;
            this.dgSceneFan.RowTemplate.Height = 25;
            this.dgSceneFan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSceneFan.Size = new System.Drawing.Size(1010, 359);
            this.dgSceneFan.TabIndex = 4;
            this.dgSceneFan.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSceneFan_CellValueChanged);
            this.dgSceneFan.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgSceneFan_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 56.66969F;
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 122.6938F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clFanEnable
            // 
            this.clFanEnable.HeaderText = "Enable";
            this.clFanEnable.Name = "clFanEnable";
            this.clFanEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgModeFan
            // 
            this.dgModeFan.FillWeight = 116.2945F;
            this.dgModeFan.HeaderText = "Mode";
            this.dgModeFan.Items.AddRange(new object[] {
            "Close",
            "Open"});
            this.dgModeFan.Name = "dgModeFan";
            this.dgModeFan.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tabBell
            // 
            this.tabBell.BackColor = System.Drawing.SystemColors.Control;
            this.tabBell.Controls.Add(this.dgvLed);
            this.tabBell.Location = new System.Drawing.Point(4, 24);
            this.tabBell.Name = "tabBell";
            this.tabBell.Padding = new System.Windows.Forms.Padding(3);
            this.tabBell.Size = new System.Drawing.Size(1016, 363);
            this.tabBell.TabIndex = 3;
            this.tabBell.Text = "Doorbell";
            // 
            // dgvLed
            // 
            this.dgvLed.AllowUserToAddRows = false;
            this.dgvLed.AllowUserToDeleteRows = false;
            this.dgvLed.AllowUserToResizeRows = false;
            this.dgvLed.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLed.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvLed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgLed1,
            this.dgLed2,
            this.dgLed3,
            this.dgLed4});
            this.dgvLed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLed.EnableHeadersVisualStyles = false;
            this.dgvLed.Location = new System.Drawing.Point(3, 3);
            this.dgvLed.Name = "dgvLed";
            this.dgvLed.RowHeadersVisible = false;
            this.dgvLed.RowTemplate.Height = 25;
            this.dgvLed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLed.Size = new System.Drawing.Size(1010, 357);
            this.dgvLed.TabIndex = 5;
            this.dgvLed.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLed_CellValueChanged);
            this.dgvLed.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLed_CurrentCellDirtyStateChanged);
            // 
            // dgLed1
            // 
            this.dgLed1.FillWeight = 16.16655F;
            this.dgLed1.HeaderText = "LED";
            this.dgLed1.Name = "dgLed1";
            this.dgLed1.ReadOnly = true;
            this.dgLed1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgLed2
            // 
            this.dgLed2.FillWeight = 64.38985F;
            this.dgLed2.HeaderText = "Enable";
            this.dgLed2.Name = "dgLed2";
            this.dgLed2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgLed3
            // 
            this.dgLed3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgLed3.FillWeight = 51.50549F;
            this.dgLed3.HeaderText = "ON";
            this.dgLed3.Name = "dgLed3";
            this.dgLed3.Width = 200;
            // 
            // dgLed4
            // 
            this.dgLed4.HeaderText = "Index";
            this.dgLed4.Name = "dgLed4";
            this.dgLed4.ReadOnly = true;
            this.dgLed4.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlShielding);
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1016, 365);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = "Panel shielding setting";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlShielding
            // 
            this.pnlShielding.Controls.Add(this.panel6);
            this.pnlShielding.Controls.Add(this.panel5);
            this.pnlShielding.Controls.Add(this.panel4);
            this.pnlShielding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShielding.Location = new System.Drawing.Point(3, 38);
            this.pnlShielding.Name = "pnlShielding";
            this.pnlShielding.Size = new System.Drawing.Size(1010, 324);
            this.pnlShielding.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(451, 324);
            this.panel6.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvShiled);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(451, 324);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Block list";
            // 
            // dgvShiled
            // 
            this.dgvShiled.AllowUserToAddRows = false;
            this.dgvShiled.AllowUserToDeleteRows = false;
            this.dgvShiled.AllowUserToResizeRows = false;
            this.dgvShiled.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShiled.BackgroundColor = System.Drawing.Color.White;
            this.dgvShiled.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShiled.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvShiled.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShiled.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.dgvShiled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShiled.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvShiled.EnableHeadersVisualStyles = false;
            this.dgvShiled.Location = new System.Drawing.Point(3, 20);
            this.dgvShiled.Name = "dgvShiled";
            this.dgvShiled.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShiled.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvShiled.RowHeadersVisible = false;
            this.dgvShiled.RowHeadersWidth = 10;
            this.dgvShiled.RowTemplate.Height = 23;
            this.dgvShiled.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShiled.Size = new System.Drawing.Size(445, 301);
            this.dgvShiled.TabIndex = 12;
            this.dgvShiled.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvShiled_RowsAdded);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.FillWeight = 63.06253F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Index";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle8.NullValue = "\"\"";
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn7.HeaderText = "Panel subnet ID";
            this.dataGridViewTextBoxColumn7.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Panel device ID";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Panel button ID";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btn2);
            this.panel5.Controls.Add(this.btn1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(451, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(131, 324);
            this.panel5.TabIndex = 1;
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(3, 156);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(125, 23);
            this.btn2.TabIndex = 3;
            this.btn2.Text = "----->>>";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(3, 127);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(125, 23);
            this.btn1.TabIndex = 2;
            this.btn1.Text = "<<<-----";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grpList);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(582, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(428, 324);
            this.panel4.TabIndex = 0;
            // 
            // grpList
            // 
            this.grpList.Controls.Add(this.dgvPanle);
            this.grpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpList.Location = new System.Drawing.Point(0, 0);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(428, 324);
            this.grpList.TabIndex = 0;
            this.grpList.TabStop = false;
            this.grpList.Text = "Panel list";
            // 
            // dgvPanle
            // 
            this.dgvPanle.AllowUserToAddRows = false;
            this.dgvPanle.AllowUserToDeleteRows = false;
            this.dgvPanle.AllowUserToResizeRows = false;
            this.dgvPanle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPanle.BackgroundColor = System.Drawing.Color.White;
            this.dgvPanle.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPanle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvPanle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPanle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewCheckBoxColumn4,
            this.Column1});
            this.dgvPanle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPanle.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPanle.EnableHeadersVisualStyles = false;
            this.dgvPanle.Location = new System.Drawing.Point(3, 20);
            this.dgvPanle.Name = "dgvPanle";
            this.dgvPanle.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPanle.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvPanle.RowHeadersVisible = false;
            this.dgvPanle.RowHeadersWidth = 10;
            this.dgvPanle.RowTemplate.Height = 23;
            this.dgvPanle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPanle.Size = new System.Drawing.Size(422, 301);
            this.dgvPanle.TabIndex = 12;
            this.dgvPanle.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvPanle_RowsAdded);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 63.06253F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Index";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewCellStyle11.NullValue = "\"\"";
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn8.HeaderText = "Panel subnet ID";
            this.dataGridViewTextBoxColumn8.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.HeaderText = "Panel device ID";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.ReadOnly = true;
            this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Panel button ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.chbShieldEnable);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1010, 35);
            this.panel7.TabIndex = 3;
            // 
            // chbShieldEnable
            // 
            this.chbShieldEnable.AutoSize = true;
            this.chbShieldEnable.Location = new System.Drawing.Point(5, 7);
            this.chbShieldEnable.Name = "chbShieldEnable";
            this.chbShieldEnable.Size = new System.Drawing.Size(65, 21);
            this.chbShieldEnable.TabIndex = 0;
            this.chbShieldEnable.Text = "Enable";
            this.chbShieldEnable.UseVisualStyleBackColor = true;
            this.chbShieldEnable.CheckedChanged += new System.EventHandler(this.chbShieldEnable_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRead);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 391);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 41);
            this.panel1.TabIndex = 1;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(345, 5);
            this.btnRead.Margin = new System.Windows.Forms.Padding(4);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(140, 32);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "Read";
            this.btnRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(513, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // img3
            // 
            this.img3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img3.ImageStream")));
            this.img3.TransparentColor = System.Drawing.Color.Transparent;
            this.img3.Images.SetKeyName(0, "SwitchClose.png");
            this.img3.Images.SetKeyName(1, "SwitchOpen.png");
            // 
            // img2
            // 
            this.img2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img2.ImageStream")));
            this.img2.TransparentColor = System.Drawing.Color.Transparent;
            this.img2.Images.SetKeyName(0, "CurtainOpenSelected.png");
            this.img2.Images.SetKeyName(1, "CurtainCloseSelected.png");
            this.img2.Images.SetKeyName(2, "CurtainTimeOutSelected.png");
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "if_Light Bulb Off_58568.ico");
            this.imgList.Images.SetKeyName(1, "if_lamp_56060.ico");
            // 
            // frmHotelScene
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 432);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHotelScene";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hotel Scene";
            this.Load += new System.EventHandler(this.FrmEasyDesign_Load);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabSearch.ResumeLayout(false);
            this.tabLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLighting)).EndInit();
            this.tabAc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAc)).EndInit();
            this.tabCurtain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurtain)).EndInit();
            this.tabFan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSceneFan)).EndInit();
            this.tabBell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLed)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.pnlShielding.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShiled)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.grpList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPanle)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabSearch;
        private System.Windows.Forms.TabPage tabLight;
        private System.Windows.Forms.DataGridView dgvLighting;
        private System.Windows.Forms.TabPage tabCurtain;
        private System.Windows.Forms.DataGridView dgvCurtain;
        private System.Windows.Forms.TabPage tabBell;
        private System.Windows.Forms.DataGridView dgvLed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ImageList img3;
        private System.Windows.Forms.ImageList img2;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgLed1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgLed2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgLed3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgLed4;
        private System.Windows.Forms.TabPage tabAc;
        private System.Windows.Forms.TabPage tabFan;
        private System.Windows.Forms.DataGridView dgAc;
        private System.Windows.Forms.DataGridView dgSceneFan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnableAc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgFan;
        private System.Windows.Forms.DataGridViewComboBoxColumn clCoolingT;
        private System.Windows.Forms.DataGridViewComboBoxColumn clheatingT;
        private System.Windows.Forms.DataGridViewComboBoxColumn clAutoT;
        private System.Windows.Forms.DataGridViewComboBoxColumn clDryT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clLockAc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnableCurtain;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgCurtainMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl11;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable;
        private System.Windows.Forms.DataGridViewImageColumn cl17;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl110;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clFanEnable;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgModeFan;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox grpList;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvPanle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridView dgvShiled;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.Panel pnlShielding;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox chbShieldEnable;
    }
}
