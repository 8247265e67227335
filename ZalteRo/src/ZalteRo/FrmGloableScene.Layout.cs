/*
 * Builds the global scenes window and wires its control events to the form's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Layout stays suspended until every child is docked, then resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGloableScene));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.pnlZone = new Panel();
            this.pnlZone1 = new Panel();
            this.btnAddNewZone = new Button();
            this.lbZone2 = new Label();
            this.lbZone1 = new Label();
            this.pnlZone2 = new Panel();
            this.pnlChannle = new Panel();
            this.pnlChannel2 = new Panel();
            this.pnlChannel4 = new Panel();
            this.pnlChannel3 = new Panel();
            this.lbChannel3 = new Label();
            this.lbChannel2 = new Label();
            this.lbChannel1 = new Label();
            this.chbOutput = new CheckBox();
            this.pnlTarget = new Panel();
            this.pnlTarget4 = new Panel();
            this.pnlTarget1 = new Panel();
            this.cbChooseDevice2 = new ComboBox();
            this.cbChooseDevice = new ComboBox();
            this.P3 = new Panel();
            this.P5 = new Panel();
            this.P9 = new Panel();
            this.pnlTargetScene = new Panel();
            this.pnlScene2 = new Panel();
            this.pnlScene1 = new Panel();
            this.lbScene5 = new Label();
            this.lbScene3 = new Label();
            this.lbScene2 = new Label();
            this.lbScene1 = new Label();
            this.lbScene6 = new Label();
            this.pnlScene3 = new Panel();
            this.lbCount = new Label();
            this.btnRead = new Button();
            this.btnSave = new Button();
            this.P8 = new Panel();
            this.dgvScenes = new DataGridView();
            this.clS1 = new DataGridViewTextBoxColumn();
            this.clS2 = new DataGridViewTextBoxColumn();
            this.clS3 = new DataGridViewTextBoxColumn();
            this.clS4 = new DataGridViewTextBoxColumn();
            this.btnAddScene = new Button();
            this.P1 = new Panel();
            this.P13 = new Panel();
            this.P2 = new Panel();
            this.P15 = new Panel();
            this.P16 = new Panel();
            this.P14 = new Panel();
            this.P4 = new Panel();
            this.P18 = new Panel();
            this.btnSwitch = new Button();
            this.btnSysRuntime = new Button();
            this.btnSysName = new Button();
            this.P17 = new Panel();
            this.panel1 = new Panel();
            this.btnSceneRunTimeEdit = new Button();
            this.lbModel = new Label();
            this.P20 = new Panel();
            this.imageList1 = new ImageList(this.components);
            this.pnlZone.SuspendLayout();
            this.pnlZone1.SuspendLayout();
            this.pnlChannle.SuspendLayout();
            this.pnlChannel2.SuspendLayout();
            this.pnlChannel3.SuspendLayout();
            this.pnlTarget.SuspendLayout();
            this.P3.SuspendLayout();
            this.P5.SuspendLayout();
            this.P9.SuspendLayout();
            this.pnlScene1.SuspendLayout();
            this.pnlScene3.SuspendLayout();
            this.P8.SuspendLayout();
            ((ISupportInitialize)this.dgvScenes).BeginInit();
            this.P1.SuspendLayout();
            this.P13.SuspendLayout();
            this.P2.SuspendLayout();
            this.P15.SuspendLayout();
            this.P16.SuspendLayout();
            this.P14.SuspendLayout();
            this.P4.SuspendLayout();
            this.P18.SuspendLayout();
            this.P17.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P20.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlZone
            // 
            this.pnlZone.Controls.Add(this.pnlZone1);
            this.pnlZone.Controls.Add(this.pnlZone2);
            this.pnlZone.Dock = DockStyle.Fill;
            this.pnlZone.Location = new Point(0, 0);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new Size(212, 529);
            this.pnlZone.TabIndex = 1;
            // 
            // pnlZone1
            // 
            this.pnlZone1.Controls.Add(this.btnAddNewZone);
            this.pnlZone1.Controls.Add(this.lbZone2);
            this.pnlZone1.Controls.Add(this.lbZone1);
            this.pnlZone1.Dock = DockStyle.Top;
            this.pnlZone1.Location = new Point(0, 0);
            this.pnlZone1.Name = "pnlZone1";
            this.pnlZone1.Size = new Size(212, 22);
            this.pnlZone1.TabIndex = 0;
            // 
            // btnAddNewZone
            // 
            this.btnAddNewZone.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAddNewZone.BackColor = Color.Gainsboro;
            this.btnAddNewZone.FlatAppearance.BorderSize = 0;
            this.btnAddNewZone.FlatStyle = FlatStyle.Flat;
            this.btnAddNewZone.Image = (Image)resources.GetObject("btnAddNewZone.Image");
            this.btnAddNewZone.Location = new Point(182, 3);
            this.btnAddNewZone.Name = "btnAddNewZone";
            this.btnAddNewZone.Size = new Size(26, 17);
            this.btnAddNewZone.TabIndex = 0;
            this.btnAddNewZone.UseVisualStyleBackColor = false;
            this.btnAddNewZone.Click += new EventHandler(this.btnAddNewZone_Click);
            // 
            // lbZone2
            // 
            this.lbZone2.BackColor = Color.Gainsboro;
            this.lbZone2.BorderStyle = BorderStyle.FixedSingle;
            this.lbZone2.Dock = DockStyle.Fill;
            this.lbZone2.Location = new Point(60, 0);
            this.lbZone2.Name = "lbZone2";
            this.lbZone2.Size = new Size(152, 22);
            this.lbZone2.TabIndex = 4;
            this.lbZone2.Text = "Remark";
            this.lbZone2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbZone1
            // 
            this.lbZone1.BackColor = Color.Gainsboro;
            this.lbZone1.BorderStyle = BorderStyle.FixedSingle;
            this.lbZone1.Dock = DockStyle.Left;
            this.lbZone1.Location = new Point(0, 0);
            this.lbZone1.Name = "lbZone1";
            this.lbZone1.Size = new Size(60, 22);
            this.lbZone1.TabIndex = 3;
            this.lbZone1.Text = "Zone ID";
            this.lbZone1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlZone2
            // 
            this.pnlZone2.Dock = DockStyle.Fill;
            this.pnlZone2.Location = new Point(0, 0);
            this.pnlZone2.Name = "pnlZone2";
            this.pnlZone2.Size = new Size(212, 529);
            this.pnlZone2.TabIndex = 1;
            this.pnlZone2.ControlAdded += new ControlEventHandler(this.pnlZone_ControlAdded);
            // 
            // pnlChannle
            // 
            this.pnlChannle.Controls.Add(this.pnlChannel2);
            this.pnlChannle.Location = new Point(40, 16);
            this.pnlChannle.Name = "pnlChannle";
            this.pnlChannle.Size = new Size(361, 159);
            this.pnlChannle.TabIndex = 2;
            // 
            // pnlChannel2
            // 
            this.pnlChannel2.AutoScroll = true;
            this.pnlChannel2.Controls.Add(this.pnlChannel4);
            this.pnlChannel2.Controls.Add(this.pnlChannel3);
            this.pnlChannel2.Dock = DockStyle.Fill;
            this.pnlChannel2.Location = new Point(0, 0);
            this.pnlChannel2.Name = "pnlChannel2";
            this.pnlChannel2.Size = new Size(361, 159);
            this.pnlChannel2.TabIndex = 1;
            // 
            // pnlChannel4
            // 
            this.pnlChannel4.AutoScroll = true;
            this.pnlChannel4.Dock = DockStyle.Fill;
            this.pnlChannel4.Location = new Point(0, 22);
            this.pnlChannel4.Name = "pnlChannel4";
            this.pnlChannel4.Size = new Size(361, 137);
            this.pnlChannel4.TabIndex = 1;
            this.pnlChannel4.SizeChanged += new EventHandler(this.pnlChannel4_SizeChanged);
            // 
            // pnlChannel3
            // 
            this.pnlChannel3.Controls.Add(this.lbChannel3);
            this.pnlChannel3.Controls.Add(this.lbChannel2);
            this.pnlChannel3.Controls.Add(this.lbChannel1);
            this.pnlChannel3.Dock = DockStyle.Top;
            this.pnlChannel3.Location = new Point(0, 0);
            this.pnlChannel3.Name = "pnlChannel3";
            this.pnlChannel3.Size = new Size(361, 22);
            this.pnlChannel3.TabIndex = 0;
            // 
            // lbChannel3
            // 
            this.lbChannel3.BackColor = Color.Gainsboro;
            this.lbChannel3.BorderStyle = BorderStyle.FixedSingle;
            this.lbChannel3.Dock = DockStyle.Left;
            this.lbChannel3.Location = new Point(215, 0);
            this.lbChannel3.Name = "lbChannel3";
            this.lbChannel3.Size = new Size(80, 22);
            this.lbChannel3.TabIndex = 10;
            this.lbChannel3.Text = "Test";
            this.lbChannel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbChannel2
            // 
            this.lbChannel2.BackColor = Color.Gainsboro;
            this.lbChannel2.BorderStyle = BorderStyle.FixedSingle;
            this.lbChannel2.Dock = DockStyle.Left;
            this.lbChannel2.Location = new Point(55, 0);
            this.lbChannel2.Name = "lbChannel2";
            this.lbChannel2.Size = new Size(160, 22);
            this.lbChannel2.TabIndex = 9;
            this.lbChannel2.Text = "Remark";
            this.lbChannel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbChannel1
            // 
            this.lbChannel1.BackColor = Color.Gainsboro;
            this.lbChannel1.BorderStyle = BorderStyle.FixedSingle;
            this.lbChannel1.Dock = DockStyle.Left;
            this.lbChannel1.Location = new Point(0, 0);
            this.lbChannel1.Name = "lbChannel1";
            this.lbChannel1.Size = new Size(55, 22);
            this.lbChannel1.TabIndex = 7;
            this.lbChannel1.Text = "Chn no.";
            this.lbChannel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chbOutput
            // 
            this.chbOutput.AutoSize = true;
            this.chbOutput.BackColor = Color.Gainsboro;
            this.chbOutput.FlatAppearance.BorderSize = 0;
            this.chbOutput.FlatStyle = FlatStyle.Flat;
            this.chbOutput.Location = new Point(290, 1);
            this.chbOutput.Name = "chbOutput";
            this.chbOutput.Size = new Size(104, 21);
            this.chbOutput.TabIndex = 24;
            this.chbOutput.Text = "Output on site";
            this.chbOutput.UseVisualStyleBackColor = false;
            this.chbOutput.CheckedChanged += new EventHandler(this.chbOutput_CheckedChanged);
            // 
            // pnlTarget
            // 
            this.pnlTarget.Controls.Add(this.pnlTarget4);
            this.pnlTarget.Controls.Add(this.pnlTarget1);
            this.pnlTarget.Location = new Point(26, 203);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new Size(299, 119);
            this.pnlTarget.TabIndex = 3;
            this.pnlTarget.Visible = false;
            // 
            // pnlTarget4
            // 
            this.pnlTarget4.AutoScroll = true;
            this.pnlTarget4.Dock = DockStyle.Fill;
            this.pnlTarget4.Location = new Point(0, 30);
            this.pnlTarget4.Name = "pnlTarget4";
            this.pnlTarget4.Size = new Size(299, 89);
            this.pnlTarget4.TabIndex = 2;
            this.pnlTarget4.Scroll += new ScrollEventHandler(this.pnlTarget4_Scroll);
            this.pnlTarget4.SizeChanged += new EventHandler(this.pnlTarget4_SizeChanged);
            // 
            // pnlTarget1
            // 
            this.pnlTarget1.Dock = DockStyle.Top;
            this.pnlTarget1.Location = new Point(0, 0);
            this.pnlTarget1.Name = "pnlTarget1";
            this.pnlTarget1.Size = new Size(299, 30);
            this.pnlTarget1.TabIndex = 2;
            this.pnlTarget1.Visible = false;
            // 
            // cbChooseDevice2
            // 
            this.cbChooseDevice2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbChooseDevice2.FormattingEnabled = true;
            this.cbChooseDevice2.Location = new Point(6, 3);
            this.cbChooseDevice2.Name = "cbChooseDevice2";
            this.cbChooseDevice2.Size = new Size(300, 23);
            this.cbChooseDevice2.TabIndex = 2;
            this.cbChooseDevice2.Visible = false;
            this.cbChooseDevice2.SelectedIndexChanged += new EventHandler(this.cbChooseDevice2_SelectedIndexChanged);
            // 
            // cbChooseDevice
            // 
            this.cbChooseDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbChooseDevice.FormattingEnabled = true;
            this.cbChooseDevice.Location = new Point(6, 3);
            this.cbChooseDevice.Name = "cbChooseDevice";
            this.cbChooseDevice.Size = new Size(180, 23);
            this.cbChooseDevice.TabIndex = 0;
            this.cbChooseDevice.SelectedIndexChanged += new EventHandler(this.cbChooseDevice_SelectedIndexChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.P5);
            this.P3.Dock = DockStyle.Fill;
            this.P3.Location = new Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new Size(858, 531);
            this.P3.TabIndex = 2;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P9);
            this.P5.Controls.Add(this.P8);
            this.P5.Controls.Add(this.P1);
            this.P5.Dock = DockStyle.Fill;
            this.P5.Location = new Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new Size(858, 531);
            this.P5.TabIndex = 1;
            // 
            // P9
            // 
            this.P9.BorderStyle = BorderStyle.FixedSingle;
            this.P9.Controls.Add(this.pnlTargetScene);
            this.P9.Controls.Add(this.pnlScene2);
            this.P9.Controls.Add(this.pnlScene1);
            this.P9.Controls.Add(this.pnlScene3);
            this.P9.Dock = DockStyle.Fill;
            this.P9.Location = new Point(574, 0);
            this.P9.Name = "P9";
            this.P9.Size = new Size(284, 531);
            this.P9.TabIndex = 4;
            // 
            // pnlTargetScene
            // 
            this.pnlTargetScene.AllowDrop = true;
            this.pnlTargetScene.AutoScroll = true;
            this.pnlTargetScene.Location = new Point(17, 262);
            this.pnlTargetScene.Name = "pnlTargetScene";
            this.pnlTargetScene.Size = new Size(388, 118);
            this.pnlTargetScene.TabIndex = 2;
            this.pnlTargetScene.Visible = false;
            this.pnlTargetScene.SizeChanged += new EventHandler(this.pnlScene2_SizeChanged);
            this.pnlTargetScene.ControlAdded += new ControlEventHandler(this.pnlScene2_ControlAdded);
            this.pnlTargetScene.ControlRemoved += new ControlEventHandler(this.pnlScene2_ControlRemoved);
            // 
            // pnlScene2
            // 
            this.pnlScene2.AllowDrop = true;
            this.pnlScene2.AutoScroll = true;
            this.pnlScene2.Location = new Point(7, 97);
            this.pnlScene2.Name = "pnlScene2";
            this.pnlScene2.Size = new Size(388, 118);
            this.pnlScene2.TabIndex = 1;
            this.pnlScene2.Visible = false;
            this.pnlScene2.SizeChanged += new EventHandler(this.pnlScene2_SizeChanged);
            this.pnlScene2.ControlAdded += new ControlEventHandler(this.pnlScene2_ControlAdded);
            this.pnlScene2.ControlRemoved += new ControlEventHandler(this.pnlScene2_ControlRemoved);
            this.pnlScene2.DragDrop += new DragEventHandler(this.pnlScene2_DragDrop);
            this.pnlScene2.DragEnter += new DragEventHandler(this.pnlScene2_DragEnter);
            // 
            // pnlScene1
            // 
            this.pnlScene1.Controls.Add(this.chbOutput);
            this.pnlScene1.Controls.Add(this.lbScene5);
            this.pnlScene1.Controls.Add(this.lbScene3);
            this.pnlScene1.Controls.Add(this.lbScene2);
            this.pnlScene1.Controls.Add(this.lbScene1);
            this.pnlScene1.Controls.Add(this.lbScene6);
            this.pnlScene1.Dock = DockStyle.Top;
            this.pnlScene1.Location = new Point(0, 30);
            this.pnlScene1.Name = "pnlScene1";
            this.pnlScene1.Size = new Size(282, 23);
            this.pnlScene1.TabIndex = 4;
            // 
            // lbScene5
            // 
            this.lbScene5.BackColor = Color.Gainsboro;
            this.lbScene5.BorderStyle = BorderStyle.FixedSingle;
            this.lbScene5.Dock = DockStyle.Left;
            this.lbScene5.Location = new Point(530, 0);
            this.lbScene5.Name = "lbScene5";
            this.lbScene5.Size = new Size(60, 23);
            this.lbScene5.TabIndex = 12;
            this.lbScene5.Text = "Remove";
            this.lbScene5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbScene3
            // 
            this.lbScene3.BackColor = Color.Gainsboro;
            this.lbScene3.BorderStyle = BorderStyle.FixedSingle;
            this.lbScene3.Dock = DockStyle.Left;
            this.lbScene3.Location = new Point(360, 0);
            this.lbScene3.Name = "lbScene3";
            this.lbScene3.Size = new Size(170, 23);
            this.lbScene3.TabIndex = 11;
            this.lbScene3.Tag = "0";
            this.lbScene3.Text = "Level";
            this.lbScene3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbScene3.Click += new EventHandler(this.lbScene3_Click);
            // 
            // lbScene2
            // 
            this.lbScene2.BackColor = Color.Gainsboro;
            this.lbScene2.BorderStyle = BorderStyle.FixedSingle;
            this.lbScene2.Dock = DockStyle.Left;
            this.lbScene2.Location = new Point(220, 0);
            this.lbScene2.Name = "lbScene2";
            this.lbScene2.Size = new Size(140, 23);
            this.lbScene2.TabIndex = 10;
            this.lbScene2.Tag = "0";
            this.lbScene2.Text = "Channel remark";
            this.lbScene2.TextAlign = ContentAlignment.MiddleLeft;
            this.lbScene2.Click += new EventHandler(this.lbScene2_Click);
            // 
            // lbScene1
            // 
            this.lbScene1.BackColor = Color.Gainsboro;
            this.lbScene1.BorderStyle = BorderStyle.FixedSingle;
            this.lbScene1.Dock = DockStyle.Left;
            this.lbScene1.Location = new Point(180, 0);
            this.lbScene1.Name = "lbScene1";
            this.lbScene1.Size = new Size(40, 23);
            this.lbScene1.TabIndex = 9;
            this.lbScene1.Tag = "0";
            this.lbScene1.Text = "Chn no.";
            this.lbScene1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbScene1.Click += new EventHandler(this.lbScene1_Click);
            // 
            // lbScene6
            // 
            this.lbScene6.BackColor = Color.Gainsboro;
            this.lbScene6.BorderStyle = BorderStyle.FixedSingle;
            this.lbScene6.Dock = DockStyle.Left;
            this.lbScene6.Location = new Point(0, 0);
            this.lbScene6.Name = "lbScene6";
            this.lbScene6.Size = new Size(180, 23);
            this.lbScene6.TabIndex = 8;
            this.lbScene6.Tag = "0";
            this.lbScene6.Text = "Device";
            this.lbScene6.TextAlign = ContentAlignment.MiddleLeft;
            this.lbScene6.Visible = false;
            this.lbScene6.Click += new EventHandler(this.lbScene6_Click);
            // 
            // pnlScene3
            // 
            this.pnlScene3.Controls.Add(this.lbCount);
            this.pnlScene3.Controls.Add(this.btnRead);
            this.pnlScene3.Controls.Add(this.btnSave);
            this.pnlScene3.Dock = DockStyle.Top;
            this.pnlScene3.Location = new Point(0, 0);
            this.pnlScene3.Name = "pnlScene3";
            this.pnlScene3.Size = new Size(282, 30);
            this.pnlScene3.TabIndex = 3;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new Point(9, 6);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new Size(38, 17);
            this.lbCount.TabIndex = 5;
            this.lbCount.Text = "          ";
            // 
            // btnRead
            // 
            this.btnRead.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRead.Location = new Point(-20, 2);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(140, 25);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Read current level";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.tsbReadLevel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(125, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.tsbSave_Click);
            // 
            // P8
            // 
            this.P8.BorderStyle = BorderStyle.FixedSingle;
            this.P8.Controls.Add(this.dgvScenes);
            this.P8.Controls.Add(this.btnAddScene);
            this.P8.Dock = DockStyle.Left;
            this.P8.Location = new Point(214, 0);
            this.P8.Name = "P8";
            this.P8.Size = new Size(360, 531);
            this.P8.TabIndex = 3;
            // 
            // dgvScenes
            // 
            this.dgvScenes.AllowUserToAddRows = false;
            this.dgvScenes.AllowUserToDeleteRows = false;
            this.dgvScenes.AllowUserToResizeColumns = false;
            this.dgvScenes.AllowUserToResizeRows = false;
            this.dgvScenes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScenes.BackgroundColor = Color.White;
            this.dgvScenes.BorderStyle = BorderStyle.None;
            this.dgvScenes.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            dataGridViewCellStyle1.Font = new Font("Calibri", 10f);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvScenes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScenes.ColumnHeadersHeight = 22;
            this.dgvScenes.Columns.AddRange(new DataGridViewColumn[] { this.clS1, this.clS2, this.clS3, this.clS4 });
            this.dgvScenes.Dock = DockStyle.Fill;
            this.dgvScenes.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvScenes.EnableHeadersVisualStyles = false;
            this.dgvScenes.Location = new Point(0, 0);
            this.dgvScenes.MultiSelect = false;
            this.dgvScenes.Name = "dgvScenes";
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Calibri", 10f);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvScenes.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvScenes.RowHeadersVisible = false;
            this.dgvScenes.RowTemplate.Height = 30;
            this.dgvScenes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvScenes.Size = new Size(358, 529);
            this.dgvScenes.TabIndex = 2;
            this.dgvScenes.CellClick += new DataGridViewCellEventHandler(this.dgvScenes_CellClick);
            this.dgvScenes.CellValueChanged += new DataGridViewCellEventHandler(this.dgvScenes_CellValueChanged);
            this.dgvScenes.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvScenes_ColumnWidthChanged);
            this.dgvScenes.CurrentCellDirtyStateChanged += new EventHandler(this.dgvScenes_CurrentCellDirtyStateChanged);
            this.dgvScenes.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvScenes_RowsAdded);
            this.dgvScenes.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvScenes_RowsRemoved);
            this.dgvScenes.SelectionChanged += new EventHandler(this.dgvScenes_SelectionChanged);
            // 
            // clS1
            // 
            this.clS1.FillWeight = 58.82351f;
            this.clS1.HeaderText = "Scene no.";
            this.clS1.Name = "clS1";
            this.clS1.ReadOnly = true;
            this.clS1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // clS2
            // 
            this.clS2.FillWeight = 145.4217f;
            this.clS2.HeaderText = "Remark";
            this.clS2.MaxInputLength = 20;
            this.clS2.Name = "clS2";
            this.clS2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // clS3
            // 
            this.clS3.FillWeight = 95.75467f;
            this.clS3.HeaderText = "Runtime(mm:ss)";
            this.clS3.Name = "clS3";
            this.clS3.ReadOnly = true;
            this.clS3.Resizable = DataGridViewTriState.True;
            this.clS3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // clS4
            // 
            this.clS4.HeaderText = "Dali time";
            this.clS4.Name = "clS4";
            this.clS4.ReadOnly = true;
            this.clS4.Resizable = DataGridViewTriState.True;
            this.clS4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clS4.Visible = false;
            // 
            // btnAddScene
            // 
            this.btnAddScene.BackColor = Color.Gainsboro;
            this.btnAddScene.FlatAppearance.BorderSize = 0;
            this.btnAddScene.FlatStyle = FlatStyle.Flat;
            this.btnAddScene.Image = (Image)resources.GetObject("btnAddScene.Image");
            this.btnAddScene.Location = new Point(214, 2);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new Size(26, 26);
            this.btnAddScene.TabIndex = 19;
            this.btnAddScene.UseVisualStyleBackColor = false;
            this.btnAddScene.SizeChanged += new EventHandler(this.btnAddScene_SizeChanged);
            this.btnAddScene.Click += new EventHandler(this.btnAddScene_Click);
            // 
            // P1
            // 
            this.P1.BorderStyle = BorderStyle.FixedSingle;
            this.P1.Controls.Add(this.pnlZone);
            this.P1.Dock = DockStyle.Left;
            this.P1.Location = new Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new Size(214, 531);
            this.P1.TabIndex = 2;
            // 
            // P13
            // 
            this.P13.Controls.Add(this.P2);
            this.P13.Controls.Add(this.P15);
            this.P13.Controls.Add(this.P14);
            this.P13.Dock = DockStyle.Fill;
            this.P13.Location = new Point(0, 0);
            this.P13.Name = "P13";
            this.P13.Size = new Size(1298, 561);
            this.P13.TabIndex = 3;
            // 
            // P2
            // 
            this.P2.BorderStyle = BorderStyle.FixedSingle;
            this.P2.Controls.Add(this.pnlChannle);
            this.P2.Controls.Add(this.pnlTarget);
            this.P2.Dock = DockStyle.Fill;
            this.P2.Location = new Point(858, 30);
            this.P2.Name = "P2";
            this.P2.Size = new Size(440, 531);
            this.P2.TabIndex = 5;
            // 
            // P15
            // 
            this.P15.Controls.Add(this.P16);
            this.P15.Dock = DockStyle.Left;
            this.P15.Location = new Point(0, 30);
            this.P15.Name = "P15";
            this.P15.Size = new Size(858, 531);
            this.P15.TabIndex = 4;
            // 
            // P16
            // 
            this.P16.Controls.Add(this.P3);
            this.P16.Dock = DockStyle.Fill;
            this.P16.Location = new Point(0, 0);
            this.P16.Name = "P16";
            this.P16.Size = new Size(858, 531);
            this.P16.TabIndex = 3;
            // 
            // P14
            // 
            this.P14.Controls.Add(this.P4);
            this.P14.Dock = DockStyle.Top;
            this.P14.Location = new Point(0, 0);
            this.P14.Name = "P14";
            this.P14.Size = new Size(1298, 30);
            this.P14.TabIndex = 3;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.P18);
            this.P4.Controls.Add(this.P17);
            this.P4.Dock = DockStyle.Fill;
            this.P4.Location = new Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new Size(1298, 30);
            this.P4.TabIndex = 0;
            // 
            // P18
            // 
            this.P18.Controls.Add(this.btnSwitch);
            this.P18.Controls.Add(this.btnSysRuntime);
            this.P18.Controls.Add(this.btnSysName);
            this.P18.Dock = DockStyle.Fill;
            this.P18.Location = new Point(770, 0);
            this.P18.Name = "P18";
            this.P18.Size = new Size(528, 30);
            this.P18.TabIndex = 23;
            // 
            // btnSwitch
            // 
            this.btnSwitch.Location = new Point(174, 2);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new Size(130, 23);
            this.btnSwitch.TabIndex = 4;
            this.btnSwitch.Tag = "0";
            this.btnSwitch.Text = "Switch view";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Visible = false;
            this.btnSwitch.Click += new EventHandler(this.tsbTarget_Click);
            // 
            // btnSysRuntime
            // 
            this.btnSysRuntime.Location = new Point(175, 3);
            this.btnSysRuntime.Name = "btnSysRuntime";
            this.btnSysRuntime.Size = new Size(130, 23);
            this.btnSysRuntime.TabIndex = 3;
            this.btnSysRuntime.Text = "Sync scene runtime";
            this.btnSysRuntime.UseVisualStyleBackColor = true;
            this.btnSysRuntime.Click += new EventHandler(this.tsbRuntime_Click);
            // 
            // btnSysName
            // 
            this.btnSysName.Location = new Point(175, 2);
            this.btnSysName.Name = "btnSysName";
            this.btnSysName.Size = new Size(130, 23);
            this.btnSysName.TabIndex = 2;
            this.btnSysName.Text = "Sync scene name";
            this.btnSysName.UseVisualStyleBackColor = true;
            this.btnSysName.Click += new EventHandler(this.tsbRemark_Click);
            // 
            // P17
            // 
            this.P17.Controls.Add(this.panel1);
            this.P17.Controls.Add(this.P20);
            this.P17.Dock = DockStyle.Left;
            this.P17.Location = new Point(0, 0);
            this.P17.Name = "P17";
            this.P17.Size = new Size(770, 30);
            this.P17.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSceneRunTimeEdit);
            this.panel1.Controls.Add(this.lbModel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(311, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(459, 30);
            this.panel1.TabIndex = 6;
            // 
            // btnSceneRunTimeEdit
            // 
            this.btnSceneRunTimeEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSceneRunTimeEdit.Location = new Point(146, 4);
            this.btnSceneRunTimeEdit.Name = "btnSceneRunTimeEdit";
            this.btnSceneRunTimeEdit.Size = new Size(130, 23);
            this.btnSceneRunTimeEdit.TabIndex = 5;
            this.btnSceneRunTimeEdit.Text = "Run time";
            this.btnSceneRunTimeEdit.UseVisualStyleBackColor = true;
            this.btnSceneRunTimeEdit.Click += new EventHandler(this.btnSceneRunTimeEdit_Click);
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.Location = new Point(7, 6);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new Size(44, 17);
            this.lbModel.TabIndex = 3;
            this.lbModel.Text = "            ";
            // 
            // P20
            // 
            this.P20.Controls.Add(this.cbChooseDevice2);
            this.P20.Controls.Add(this.cbChooseDevice);
            this.P20.Dock = DockStyle.Left;
            this.P20.Location = new Point(0, 0);
            this.P20.Name = "P20";
            this.P20.Size = new Size(311, 30);
            this.P20.TabIndex = 5;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iconfinder_arrow-left_227602.png");
            this.imageList1.Images.SetKeyName(1, "iconfinder_arrow-right_227601.png");
            // 
            // FrmGloableScene
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1298, 561);
            this.Controls.Add(this.P13);
            this.Font = new Font("Calibri", 10f);
            this.Name = "FrmGloableScene";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Global scenes";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmGloableScene_Load);
            this.pnlZone.ResumeLayout(false);
            this.pnlZone1.ResumeLayout(false);
            this.pnlChannle.ResumeLayout(false);
            this.pnlChannel2.ResumeLayout(false);
            this.pnlChannel3.ResumeLayout(false);
            this.pnlTarget.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.pnlScene1.ResumeLayout(false);
            this.pnlScene1.PerformLayout();
            this.pnlScene3.ResumeLayout(false);
            this.pnlScene3.PerformLayout();
            this.P8.ResumeLayout(false);
            ((ISupportInitialize)this.dgvScenes).EndInit();
            this.P1.ResumeLayout(false);
            this.P13.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P15.ResumeLayout(false);
            this.P16.ResumeLayout(false);
            this.P14.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P18.ResumeLayout(false);
            this.P17.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.P20.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
