/*
 * Builds the form's layout and wires its events to the form's handler methods. A top bar holds the
 * house selector and the house buttons. Below it, a tab control holds four pages: a gateway grid,
 * six device-type tiles, a scene list with a detail area, and a room list with its bound-device
 * and bound-scene tabs. A status strip sits at the bottom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmRENVETOClound : Form
    {
        /// <summary>
        /// The container owns timer1, the only component created with it, so Dispose releases the
        /// timer along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Button btnDeleteZone;
        private Button btnNewZone;
        /// <summary>
        /// The caption reads "Modify house name", and the click goes to btnClear_Click.
        /// </summary>
        private Button btnClear;
        /// <summary>
        /// DropDownList style lets the user pick only listed entries, never type one. Each pick
        /// raises cbAccount_SelectedIndexChanged.
        /// </summary>
        private ComboBox cbAccount;
        private Label lbAccount;
        private Panel panel2;
        private GroupBox grpInfo;
        private Panel panel9;
        /// <summary>
        /// Page order is used as the MyRead2UpFlags index: 0 gateways, 1 devices, 2 scenes.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel10;
        /// <summary>
        /// Code reads columns by position: column 2 holds the hidden password, column 4 the hidden
        /// Id.
        /// </summary>
        private DataGridView dgvGateway;
        /// <summary>
        /// Headers differ from field names: clSubID shows project name, clDevID user name, clName
        /// password, Remark MAC, Column1 ID.
        /// </summary>
        private DataGridViewTextBoxColumn clSubID;
        private DataGridViewTextBoxColumn clDevID;
        private DataGridViewTextBoxColumn clName;
        private DataGridViewTextBoxColumn Remark;
        private DataGridViewTextBoxColumn Column1;
        private Panel panel8;
        private Button btnDeleteGateway;
        /// <summary>
        /// Shares btnGatewayDevice_Click with btn1 to btn6, which carry Tags "1" to "6". This
        /// button carries Tag "1", the same as btn1.
        /// </summary>
        private Button btnGatewayDevice;
        private Button btnModifyPassword;
        private Button btnAddNewGateway;
        private TabPage tabPage2;
        /// <summary>
        /// A 3 by 2 grid with equal percentage cells. By (column, row): Dimmer (0,0), Relay (1,0),
        /// AC panel (2,0), Curtain (0,1), RGB (1,1), Universal switch (2,1). Screen order therefore
        /// differs from Tag order.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel7;
        /// <summary>
        /// The count buttons are looked up as "btnCount" plus 1 to 6. Renaming one makes
        /// Controls.Find fail.
        /// </summary>
        private Button btnCount5;
        /// <summary>
        /// Each tile button fills its panel. Its disabled count button sits anchored bottom-right
        /// and starts at "0".
        /// </summary>
        private Button btn5;
        private Panel panel3;
        private Button btnCount1;
        private Button btn1;
        private Panel panel6;
        private Button btnCount4;
        private Button btn4;
        private Panel panel5;
        private Button btnCount3;
        private Button btn3;
        private Panel panel11;
        private Button btnCount6;
        private Button btn6;
        private Panel panel4;
        private Button btnCount2;
        private Button btn2;
        private TabPage tabPage3;
        private Panel panel15;
        private Panel panel16;
        private GroupBox grpScene;
        private Panel pnlInfo;
        private Panel panel13;
        /// <summary>
        /// Empty fill area below the scene button bar.
        /// </summary>
        private Panel pnlScene;
        private Panel panel17;
        private Button btnModifyScene;
        private Button btnUnpinless;
        private Button btnAddDeviceToScene;
        /// <summary>
        /// Dragging resizes pnlScene1, which is docked left at 200 wide, and raises
        /// pnlScene1_SizeChanged.
        /// </summary>
        private Splitter splitter1;
        private Panel pnlScene1;
        /// <summary>
        /// Tag "0" marks the expanded state that btnHide_Click toggles.
        /// </summary>
        private Button btnHide;
        /// <summary>
        /// Column 0 is the scene name and column 1 the hidden Id. Rows follow the order of the
        /// scene list.
        /// </summary>
        private DataGridView dgvScene;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn clS2;
        private Panel panel14;
        private Panel panel12;
        private Button btnDeleteScene;
        private Button btnAddScene;
        private Button btnModifySence;
        /// <summary>
        /// Input is capped at 20 characters; txtRoom has the same cap.
        /// </summary>
        private TextBox txtScene;
        private Label lbS1;
        private TabPage tabPage4;
        private Panel panel18;
        private Panel panel19;
        private GroupBox grpCurRoom;
        private Panel panel20;
        private Panel panel21;
        private Panel panel22;
        private Splitter splitter2;
        /// <summary>
        /// Mirrors pnlScene1, with btnHideRoom starting at Tag "0".
        /// </summary>
        private Panel pnlRoom1;
        private Button btnHideRoom;
        private DataGridView dgvRoom;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Panel panel25;
        private Panel panel26;
        private Button btnDeleteRoom;
        private Button btnAddNewRoom;
        private Button btnModifyRoomName;
        private TextBox txtRoom;
        private Label lbRoom;
        private TabControl tabRoomInfo;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Panel panel24;
        private Panel panel23;
        /// <summary>
        /// No Click handler is attached to this button or to the other three bind and unbind
        /// buttons on the room tabs.
        /// </summary>
        private Button btnUnpinlessDeviceInRoom;
        private Button btnBindDeviceToRoom;
        private Panel panel28;
        private Panel panel27;
        private Button btnUnpinlessSceneInRoom;
        private Button btnAddBindSceneToRoom;
        /// <summary>
        /// Shown during runs and hidden by timer1 after its 5000 ms interval.
        /// </summary>
        private Panel pnlStatus;
        private ToolStrip toolStrip1;
        private ToolStripLabel tslStatus;
        private ToolStripLabel tslProcess;
        private ToolStripProgressBar tsPorocessBar;
        private ToolStripLabel tslProcessValue;
        /// <summary>
        /// Enabled is never set here, so the timer starts stopped.
        /// </summary>
        private Timer timer1;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every container suspends layout before its properties are set, and each grid is wrapped
        /// in BeginInit and EndInit. The form's minimum size is 1020 by 600.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRENVETOClound));
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteZone = new System.Windows.Forms.Button();
            this.btnNewZone = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.lbAccount = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dgvGateway = new System.Windows.Forms.DataGridView();
            this.clSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnDeleteGateway = new System.Windows.Forms.Button();
            this.btnGatewayDevice = new System.Windows.Forms.Button();
            this.btnModifyPassword = new System.Windows.Forms.Button();
            this.btnAddNewGateway = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnCount5 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCount1 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnCount4 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnCount3 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnCount6 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCount2 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.grpScene = new System.Windows.Forms.GroupBox();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnlScene = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnModifyScene = new System.Windows.Forms.Button();
            this.btnUnpinless = new System.Windows.Forms.Button();
            this.btnAddDeviceToScene = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlScene1 = new System.Windows.Forms.Panel();
            this.btnHide = new System.Windows.Forms.Button();
            this.dgvScene = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnDeleteScene = new System.Windows.Forms.Button();
            this.btnAddScene = new System.Windows.Forms.Button();
            this.btnModifySence = new System.Windows.Forms.Button();
            this.txtScene = new System.Windows.Forms.TextBox();
            this.lbS1 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.grpCurRoom = new System.Windows.Forms.GroupBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.tabRoomInfo = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.btnUnpinlessDeviceInRoom = new System.Windows.Forms.Button();
            this.btnBindDeviceToRoom = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.btnUnpinlessSceneInRoom = new System.Windows.Forms.Button();
            this.btnAddBindSceneToRoom = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlRoom1 = new System.Windows.Forms.Panel();
            this.btnHideRoom = new System.Windows.Forms.Button();
            this.dgvRoom = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.btnDeleteRoom = new System.Windows.Forms.Button();
            this.btnAddNewRoom = new System.Windows.Forms.Button();
            this.btnModifyRoomName = new System.Windows.Forms.Button();
            this.txtRoom = new System.Windows.Forms.TextBox();
            this.lbRoom = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripLabel();
            this.tslProcess = new System.Windows.Forms.ToolStripLabel();
            this.tsPorocessBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tslProcessValue = new System.Windows.Forms.ToolStripLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateway)).BeginInit();
            this.panel8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.grpScene.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel17.SuspendLayout();
            this.pnlScene1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScene)).BeginInit();
            this.panel14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.grpCurRoom.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.tabRoomInfo.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel23.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel27.SuspendLayout();
            this.pnlRoom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoom)).BeginInit();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteZone);
            this.panel1.Controls.Add(this.btnNewZone);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.cbAccount);
            this.panel1.Controls.Add(this.lbAccount);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 34);
            this.panel1.TabIndex = 0;
            // 
            // btnDeleteZone
            // 
            this.btnDeleteZone.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnDeleteZone.Location = new System.Drawing.Point(826, 5);
            this.btnDeleteZone.Name = "btnDeleteZone";
            this.btnDeleteZone.Size = new System.Drawing.Size(160, 23);
            this.btnDeleteZone.TabIndex = 5;
            this.btnDeleteZone.Text = "Delete selected house";
            this.btnDeleteZone.UseVisualStyleBackColor = true;
            this.btnDeleteZone.Click += new System.EventHandler(this.btnDeleteZone_Click);
            // 
            // btnNewZone
            // 
            this.btnNewZone.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnNewZone.Location = new System.Drawing.Point(653, 4);
            this.btnNewZone.Name = "btnNewZone";
            this.btnNewZone.Size = new System.Drawing.Size(160, 23);
            this.btnNewZone.TabIndex = 4;
            this.btnNewZone.Text = "Add new house";
            this.btnNewZone.UseVisualStyleBackColor = true;
            this.btnNewZone.Click += new System.EventHandler(this.btnNewZone_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnClear.Location = new System.Drawing.Point(480, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(160, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Modify house name";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbAccount
            // 
            this.cbAccount.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.cbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.Location = new System.Drawing.Point(119, 4);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(345, 23);
            this.cbAccount.TabIndex = 1;
            this.cbAccount.SelectedIndexChanged += new System.EventHandler(this.cbAccount_SelectedIndexChanged);
            // 
            // lbAccount
            // 
            this.lbAccount.AutoSize = true;
            this.lbAccount.Location = new System.Drawing.Point(7, 7);
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.Size = new System.Drawing.Size(88, 17);
            this.lbAccount.TabIndex = 0;
            this.lbAccount.Text = "Choose house:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 528);
            this.panel2.TabIndex = 1;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.panel9);
            this.grpInfo.Controls.Add(this.pnlStatus);
            this.grpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInfo.Location = new System.Drawing.Point(0, 0);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(1004, 528);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Current house information";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tabControl1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 20);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(998, 480);
            this.panel9.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(998, 480);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel10);
            this.tabPage1.Controls.Add(this.panel8);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(990, 452);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Gateway";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.dgvGateway);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 39);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(984, 410);
            this.panel10.TabIndex = 52;
            // 
            // dgvGateway
            // 
            this.dgvGateway.AllowDrop = true;
            this.dgvGateway.AllowUserToAddRows = false;
            this.dgvGateway.AllowUserToDeleteRows = false;
            this.dgvGateway.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvGateway.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGateway.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGateway.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGateway.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGateway.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSubID,
            this.clDevID,
            this.clName,
            this.Remark,
            this.Column1});
            this.dgvGateway.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGateway.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvGateway.EnableHeadersVisualStyles = false;
            this.dgvGateway.Location = new System.Drawing.Point(0, 0);
            this.dgvGateway.MultiSelect = false;
            this.dgvGateway.Name = "dgvGateway";
            this.dgvGateway.ReadOnly = true;
            this.dgvGateway.RowHeadersVisible = false;
            this.dgvGateway.RowHeadersWidth = 48;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvGateway.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGateway.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvGateway.RowTemplate.Height = 23;
            this.dgvGateway.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGateway.Size = new System.Drawing.Size(984, 410);
            this.dgvGateway.TabIndex = 50;
            this.dgvGateway.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGateway_CellMouseDoubleClick);
            // 
            // clSubID
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.clSubID.DefaultCellStyle = dataGridViewCellStyle4;
            this.clSubID.FillWeight = 64.69871F;
            this.clSubID.HeaderText = "Project name";
            this.clSubID.Name = "clSubID";
            this.clSubID.ReadOnly = true;
            this.clSubID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDevID
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDevID.DefaultCellStyle = dataGridViewCellStyle5;
            this.clDevID.FillWeight = 66.71198F;
            this.clDevID.HeaderText = "User name";
            this.clDevID.Name = "clDevID";
            this.clDevID.ReadOnly = true;
            this.clDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clName
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.clName.DefaultCellStyle = dataGridViewCellStyle6;
            this.clName.FillWeight = 138.1457F;
            this.clName.HeaderText = "Password";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            this.clName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clName.Visible = false;
            // 
            // Remark
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.Remark.DefaultCellStyle = dataGridViewCellStyle7;
            this.Remark.FillWeight = 128.6904F;
            this.Remark.HeaderText = "MAC";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnDeleteGateway);
            this.panel8.Controls.Add(this.btnGatewayDevice);
            this.panel8.Controls.Add(this.btnModifyPassword);
            this.panel8.Controls.Add(this.btnAddNewGateway);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(984, 36);
            this.panel8.TabIndex = 51;
            // 
            // btnDeleteGateway
            // 
            this.btnDeleteGateway.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnDeleteGateway.Location = new System.Drawing.Point(643, 5);
            this.btnDeleteGateway.Name = "btnDeleteGateway";
            this.btnDeleteGateway.Size = new System.Drawing.Size(160, 25);
            this.btnDeleteGateway.TabIndex = 3;
            this.btnDeleteGateway.Text = "Delete selected gateway";
            this.btnDeleteGateway.UseVisualStyleBackColor = true;
            this.btnDeleteGateway.Click += new System.EventHandler(this.btnDeleteGateway_Click);
            // 
            // btnGatewayDevice
            // 
            this.btnGatewayDevice.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnGatewayDevice.Location = new System.Drawing.Point(470, 5);
            this.btnGatewayDevice.Name = "btnGatewayDevice";
            this.btnGatewayDevice.Size = new System.Drawing.Size(160, 25);
            this.btnGatewayDevice.TabIndex = 2;
            this.btnGatewayDevice.Tag = "1";
            this.btnGatewayDevice.Text = "Device under gateway";
            this.btnGatewayDevice.UseVisualStyleBackColor = true;
            this.btnGatewayDevice.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // btnModifyPassword
            // 
            this.btnModifyPassword.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnModifyPassword.Location = new System.Drawing.Point(295, 5);
            this.btnModifyPassword.Name = "btnModifyPassword";
            this.btnModifyPassword.Size = new System.Drawing.Size(160, 25);
            this.btnModifyPassword.TabIndex = 1;
            this.btnModifyPassword.Text = "Modify password";
            this.btnModifyPassword.UseVisualStyleBackColor = true;
            this.btnModifyPassword.Click += new System.EventHandler(this.btnModifyPassword_Click);
            // 
            // btnAddNewGateway
            // 
            this.btnAddNewGateway.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddNewGateway.Location = new System.Drawing.Point(120, 5);
            this.btnAddNewGateway.Name = "btnAddNewGateway";
            this.btnAddNewGateway.Size = new System.Drawing.Size(160, 25);
            this.btnAddNewGateway.TabIndex = 0;
            this.btnAddNewGateway.Text = "Add new";
            this.btnAddNewGateway.UseVisualStyleBackColor = true;
            this.btnAddNewGateway.Click += new System.EventHandler(this.btnAddNewGateway_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.tableLayoutPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(990, 452);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Device under gateway";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.panel7, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(984, 446);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnCount5);
            this.panel7.Controls.Add(this.btn5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(659, 226);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(322, 217);
            this.panel7.TabIndex = 5;
            // 
            // btnCount5
            // 
            this.btnCount5.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCount5.Enabled = false;
            this.btnCount5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount5.Location = new System.Drawing.Point(269, 190);
            this.btnCount5.Name = "btnCount5";
            this.btnCount5.Size = new System.Drawing.Size(50, 25);
            this.btnCount5.TabIndex = 5;
            this.btnCount5.Tag = "5";
            this.btnCount5.Text = "0";
            this.btnCount5.UseVisualStyleBackColor = true;
            // 
            // btn5
            // 
            this.btn5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5.Image = ((System.Drawing.Image)(resources.GetObject("btn5.Image")));
            this.btn5.Location = new System.Drawing.Point(0, 0);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(322, 217);
            this.btn5.TabIndex = 4;
            this.btn5.Tag = "5";
            this.btn5.Text = "Universal switch";
            this.btn5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn5.UseVisualStyleBackColor = true;
            this.btn5.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCount1);
            this.panel3.Controls.Add(this.btn1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(322, 217);
            this.panel3.TabIndex = 1;
            // 
            // btnCount1
            // 
            this.btnCount1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCount1.Enabled = false;
            this.btnCount1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount1.Location = new System.Drawing.Point(269, 190);
            this.btnCount1.Name = "btnCount1";
            this.btnCount1.Size = new System.Drawing.Size(50, 25);
            this.btnCount1.TabIndex = 1;
            this.btnCount1.Tag = "1";
            this.btnCount1.Text = "0";
            this.btnCount1.UseVisualStyleBackColor = true;
            // 
            // btn1
            // 
            this.btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.Image = ((System.Drawing.Image)(resources.GetObject("btn1.Image")));
            this.btn1.Location = new System.Drawing.Point(0, 0);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(322, 217);
            this.btn1.TabIndex = 0;
            this.btn1.Tag = "1";
            this.btn1.Text = "Dimmer";
            this.btn1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnCount4);
            this.panel6.Controls.Add(this.btn4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(331, 226);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(322, 217);
            this.panel6.TabIndex = 1;
            // 
            // btnCount4
            // 
            this.btnCount4.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCount4.Enabled = false;
            this.btnCount4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount4.Location = new System.Drawing.Point(269, 190);
            this.btnCount4.Name = "btnCount4";
            this.btnCount4.Size = new System.Drawing.Size(50, 25);
            this.btnCount4.TabIndex = 4;
            this.btnCount4.Tag = "4";
            this.btnCount4.Text = "0";
            this.btnCount4.UseVisualStyleBackColor = true;
            // 
            // btn4
            // 
            this.btn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn4.Image = ((System.Drawing.Image)(resources.GetObject("btn4.Image")));
            this.btn4.Location = new System.Drawing.Point(0, 0);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(322, 217);
            this.btn4.TabIndex = 3;
            this.btn4.Tag = "4";
            this.btn4.Text = "RGB";
            this.btn4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnCount3);
            this.panel5.Controls.Add(this.btn3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 226);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(322, 217);
            this.panel5.TabIndex = 1;
            // 
            // btnCount3
            // 
            this.btnCount3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCount3.Enabled = false;
            this.btnCount3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount3.Location = new System.Drawing.Point(269, 190);
            this.btnCount3.Name = "btnCount3";
            this.btnCount3.Size = new System.Drawing.Size(50, 25);
            this.btnCount3.TabIndex = 3;
            this.btnCount3.Tag = "3";
            this.btnCount3.Text = "0";
            this.btnCount3.UseVisualStyleBackColor = true;
            // 
            // btn3
            // 
            this.btn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn3.Image = ((System.Drawing.Image)(resources.GetObject("btn3.Image")));
            this.btn3.Location = new System.Drawing.Point(0, 0);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(322, 217);
            this.btn3.TabIndex = 2;
            this.btn3.Tag = "3";
            this.btn3.Text = "Curtain";
            this.btn3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnCount6);
            this.panel11.Controls.Add(this.btn6);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(331, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(322, 217);
            this.panel11.TabIndex = 6;
            // 
            // btnCount6
            // 
            this.btnCount6.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCount6.Enabled = false;
            this.btnCount6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount6.Location = new System.Drawing.Point(269, 190);
            this.btnCount6.Name = "btnCount6";
            this.btnCount6.Size = new System.Drawing.Size(50, 25);
            this.btnCount6.TabIndex = 1;
            this.btnCount6.Tag = "6";
            this.btnCount6.Text = "0";
            this.btnCount6.UseVisualStyleBackColor = true;
            // 
            // btn6
            // 
            this.btn6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn6.Image = ((System.Drawing.Image)(resources.GetObject("btn6.Image")));
            this.btn6.Location = new System.Drawing.Point(0, 0);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(322, 217);
            this.btn6.TabIndex = 0;
            this.btn6.Tag = "6";
            this.btn6.Text = "Relay";
            this.btn6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCount2);
            this.panel4.Controls.Add(this.btn2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(659, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(322, 217);
            this.panel4.TabIndex = 1;
            // 
            // btnCount2
            // 
            this.btnCount2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCount2.Enabled = false;
            this.btnCount2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount2.Location = new System.Drawing.Point(269, 190);
            this.btnCount2.Name = "btnCount2";
            this.btnCount2.Size = new System.Drawing.Size(50, 25);
            this.btnCount2.TabIndex = 2;
            this.btnCount2.Tag = "2";
            this.btnCount2.Text = "0";
            this.btnCount2.UseVisualStyleBackColor = true;
            // 
            // btn2
            // 
            this.btn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.Image = ((System.Drawing.Image)(resources.GetObject("btn2.Image")));
            this.btn2.Location = new System.Drawing.Point(0, 0);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(322, 217);
            this.btn2.TabIndex = 1;
            this.btn2.Tag = "2";
            this.btn2.Text = "AC panel";
            this.btn2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel15);
            this.tabPage3.Controls.Add(this.panel14);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(990, 452);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Scene";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Controls.Add(this.splitter1);
            this.panel15.Controls.Add(this.pnlScene1);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(3, 36);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(984, 413);
            this.panel15.TabIndex = 4;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.grpScene);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(203, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(781, 413);
            this.panel16.TabIndex = 4;
            // 
            // grpScene
            // 
            this.grpScene.Controls.Add(this.pnlInfo);
            this.grpScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScene.Location = new System.Drawing.Point(0, 0);
            this.grpScene.Name = "grpScene";
            this.grpScene.Size = new System.Drawing.Size(781, 413);
            this.grpScene.TabIndex = 0;
            this.grpScene.TabStop = false;
            this.grpScene.Text = "Current selected scene information";
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.panel13);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(3, 20);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(775, 390);
            this.pnlInfo.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.pnlScene);
            this.panel13.Controls.Add(this.panel17);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(775, 390);
            this.panel13.TabIndex = 1;
            // 
            // pnlScene
            // 
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(0, 28);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(775, 362);
            this.pnlScene.TabIndex = 1;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnModifyScene);
            this.panel17.Controls.Add(this.btnUnpinless);
            this.panel17.Controls.Add(this.btnAddDeviceToScene);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(775, 28);
            this.panel17.TabIndex = 0;
            // 
            // btnModifyScene
            // 
            this.btnModifyScene.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnModifyScene.Location = new System.Drawing.Point(610, 2);
            this.btnModifyScene.Name = "btnModifyScene";
            this.btnModifyScene.Size = new System.Drawing.Size(160, 23);
            this.btnModifyScene.TabIndex = 6;
            this.btnModifyScene.Text = "Save change";
            this.btnModifyScene.UseVisualStyleBackColor = true;
            this.btnModifyScene.Click += new System.EventHandler(this.btnModifyScene_Click);
            // 
            // btnUnpinless
            // 
            this.btnUnpinless.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnUnpinless.Location = new System.Drawing.Point(437, 2);
            this.btnUnpinless.Name = "btnUnpinless";
            this.btnUnpinless.Size = new System.Drawing.Size(160, 23);
            this.btnUnpinless.TabIndex = 5;
            this.btnUnpinless.Text = "Unpinless selected";
            this.btnUnpinless.UseVisualStyleBackColor = true;
            this.btnUnpinless.Click += new System.EventHandler(this.btnUnpinless_Click);
            // 
            // btnAddDeviceToScene
            // 
            this.btnAddDeviceToScene.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddDeviceToScene.Location = new System.Drawing.Point(264, 2);
            this.btnAddDeviceToScene.Name = "btnAddDeviceToScene";
            this.btnAddDeviceToScene.Size = new System.Drawing.Size(160, 23);
            this.btnAddDeviceToScene.TabIndex = 4;
            this.btnAddDeviceToScene.Text = "Add bind device";
            this.btnAddDeviceToScene.UseVisualStyleBackColor = true;
            this.btnAddDeviceToScene.Click += new System.EventHandler(this.btnAddDeviceToScene_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 413);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // pnlScene1
            // 
            this.pnlScene1.Controls.Add(this.btnHide);
            this.pnlScene1.Controls.Add(this.dgvScene);
            this.pnlScene1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScene1.Location = new System.Drawing.Point(0, 0);
            this.pnlScene1.Name = "pnlScene1";
            this.pnlScene1.Size = new System.Drawing.Size(200, 413);
            this.pnlScene1.TabIndex = 0;
            this.pnlScene1.SizeChanged += new System.EventHandler(this.pnlScene1_SizeChanged);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(177, 1);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(20, 48);
            this.btnHide.TabIndex = 52;
            this.btnHide.Tag = "0";
            this.btnHide.Text = "<";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // dgvScene
            // 
            this.dgvScene.AllowDrop = true;
            this.dgvScene.AllowUserToAddRows = false;
            this.dgvScene.AllowUserToDeleteRows = false;
            this.dgvScene.AllowUserToResizeColumns = false;
            this.dgvScene.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScene.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvScene.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScene.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScene.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvScene.ColumnHeadersHeight = 50;
            this.dgvScene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.clS2});
            this.dgvScene.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScene.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvScene.EnableHeadersVisualStyles = false;
            this.dgvScene.Location = new System.Drawing.Point(0, 0);
            this.dgvScene.MultiSelect = false;
            this.dgvScene.Name = "dgvScene";
            this.dgvScene.ReadOnly = true;
            this.dgvScene.RowHeadersVisible = false;
            this.dgvScene.RowHeadersWidth = 48;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScene.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvScene.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScene.RowTemplate.Height = 23;
            this.dgvScene.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScene.Size = new System.Drawing.Size(200, 413);
            this.dgvScene.TabIndex = 51;
            this.dgvScene.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScene_CellClick);
            this.dgvScene.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvScene_MouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 9F);
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn1.FillWeight = 64.69871F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS2
            // 
            this.clS2.HeaderText = "ID";
            this.clS2.Name = "clS2";
            this.clS2.ReadOnly = true;
            this.clS2.Visible = false;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel12);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(3, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(984, 33);
            this.panel14.TabIndex = 3;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.btnDeleteScene);
            this.panel12.Controls.Add(this.btnAddScene);
            this.panel12.Controls.Add(this.btnModifySence);
            this.panel12.Controls.Add(this.txtScene);
            this.panel12.Controls.Add(this.lbS1);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(984, 33);
            this.panel12.TabIndex = 0;
            // 
            // btnDeleteScene
            // 
            this.btnDeleteScene.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnDeleteScene.Location = new System.Drawing.Point(816, 4);
            this.btnDeleteScene.Name = "btnDeleteScene";
            this.btnDeleteScene.Size = new System.Drawing.Size(160, 23);
            this.btnDeleteScene.TabIndex = 7;
            this.btnDeleteScene.Text = "Delete selected scene";
            this.btnDeleteScene.UseVisualStyleBackColor = true;
            this.btnDeleteScene.Click += new System.EventHandler(this.btnDeleteScene_Click);
            // 
            // btnAddScene
            // 
            this.btnAddScene.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddScene.Location = new System.Drawing.Point(643, 4);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new System.Drawing.Size(160, 23);
            this.btnAddScene.TabIndex = 6;
            this.btnAddScene.Text = "Add new scene";
            this.btnAddScene.UseVisualStyleBackColor = true;
            this.btnAddScene.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnModifySence
            // 
            this.btnModifySence.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnModifySence.Location = new System.Drawing.Point(470, 4);
            this.btnModifySence.Name = "btnModifySence";
            this.btnModifySence.Size = new System.Drawing.Size(160, 23);
            this.btnModifySence.TabIndex = 3;
            this.btnModifySence.Text = "Modify scene name";
            this.btnModifySence.UseVisualStyleBackColor = true;
            this.btnModifySence.Click += new System.EventHandler(this.btnModifySence_Click);
            // 
            // txtScene
            // 
            this.txtScene.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.txtScene.Location = new System.Drawing.Point(109, 4);
            this.txtScene.MaxLength = 20;
            this.txtScene.Name = "txtScene";
            this.txtScene.Size = new System.Drawing.Size(345, 24);
            this.txtScene.TabIndex = 1;
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.Location = new System.Drawing.Point(3, 7);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(80, 17);
            this.lbS1.TabIndex = 0;
            this.lbS1.Text = "Scene name:";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.panel18);
            this.tabPage4.Controls.Add(this.panel25);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(990, 452);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Room";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.panel19);
            this.panel18.Controls.Add(this.splitter2);
            this.panel18.Controls.Add(this.pnlRoom1);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(3, 36);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(984, 413);
            this.panel18.TabIndex = 4;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.grpCurRoom);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(203, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(781, 413);
            this.panel19.TabIndex = 4;
            // 
            // grpCurRoom
            // 
            this.grpCurRoom.Controls.Add(this.panel20);
            this.grpCurRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCurRoom.Location = new System.Drawing.Point(0, 0);
            this.grpCurRoom.Name = "grpCurRoom";
            this.grpCurRoom.Size = new System.Drawing.Size(781, 413);
            this.grpCurRoom.TabIndex = 0;
            this.grpCurRoom.TabStop = false;
            this.grpCurRoom.Text = "Current selected room information";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.panel21);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(3, 20);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(775, 390);
            this.panel20.TabIndex = 0;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(0, 0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(775, 390);
            this.panel21.TabIndex = 1;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.tabRoomInfo);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(775, 390);
            this.panel22.TabIndex = 1;
            // 
            // tabRoomInfo
            // 
            this.tabRoomInfo.Controls.Add(this.tabPage5);
            this.tabRoomInfo.Controls.Add(this.tabPage6);
            this.tabRoomInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRoomInfo.Location = new System.Drawing.Point(0, 0);
            this.tabRoomInfo.Name = "tabRoomInfo";
            this.tabRoomInfo.SelectedIndex = 0;
            this.tabRoomInfo.Size = new System.Drawing.Size(775, 390);
            this.tabRoomInfo.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.panel24);
            this.tabPage5.Controls.Add(this.panel23);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(767, 362);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Current room binded device";
            // 
            // panel24
            // 
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel24.Location = new System.Drawing.Point(3, 36);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(761, 323);
            this.panel24.TabIndex = 1;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.btnUnpinlessDeviceInRoom);
            this.panel23.Controls.Add(this.btnBindDeviceToRoom);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Location = new System.Drawing.Point(3, 3);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(761, 33);
            this.panel23.TabIndex = 0;
            // 
            // btnUnpinlessDeviceInRoom
            // 
            this.btnUnpinlessDeviceInRoom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnUnpinlessDeviceInRoom.Location = new System.Drawing.Point(430, 5);
            this.btnUnpinlessDeviceInRoom.Name = "btnUnpinlessDeviceInRoom";
            this.btnUnpinlessDeviceInRoom.Size = new System.Drawing.Size(160, 23);
            this.btnUnpinlessDeviceInRoom.TabIndex = 6;
            this.btnUnpinlessDeviceInRoom.Text = "Unpinless selected";
            this.btnUnpinlessDeviceInRoom.UseVisualStyleBackColor = true;
            // 
            // btnBindDeviceToRoom
            // 
            this.btnBindDeviceToRoom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnBindDeviceToRoom.Location = new System.Drawing.Point(257, 5);
            this.btnBindDeviceToRoom.Name = "btnBindDeviceToRoom";
            this.btnBindDeviceToRoom.Size = new System.Drawing.Size(160, 23);
            this.btnBindDeviceToRoom.TabIndex = 4;
            this.btnBindDeviceToRoom.Text = "Add bind device";
            this.btnBindDeviceToRoom.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.panel28);
            this.tabPage6.Controls.Add(this.panel27);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(767, 362);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Current room binded scene";
            // 
            // panel28
            // 
            this.panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel28.Location = new System.Drawing.Point(3, 36);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(761, 323);
            this.panel28.TabIndex = 2;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.btnUnpinlessSceneInRoom);
            this.panel27.Controls.Add(this.btnAddBindSceneToRoom);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Location = new System.Drawing.Point(3, 3);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(761, 33);
            this.panel27.TabIndex = 1;
            // 
            // btnUnpinlessSceneInRoom
            // 
            this.btnUnpinlessSceneInRoom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnUnpinlessSceneInRoom.Location = new System.Drawing.Point(430, 5);
            this.btnUnpinlessSceneInRoom.Name = "btnUnpinlessSceneInRoom";
            this.btnUnpinlessSceneInRoom.Size = new System.Drawing.Size(160, 23);
            this.btnUnpinlessSceneInRoom.TabIndex = 7;
            this.btnUnpinlessSceneInRoom.Text = "Unpinless selected";
            this.btnUnpinlessSceneInRoom.UseVisualStyleBackColor = true;
            // 
            // btnAddBindSceneToRoom
            // 
            this.btnAddBindSceneToRoom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddBindSceneToRoom.Location = new System.Drawing.Point(257, 5);
            this.btnAddBindSceneToRoom.Name = "btnAddBindSceneToRoom";
            this.btnAddBindSceneToRoom.Size = new System.Drawing.Size(160, 23);
            this.btnAddBindSceneToRoom.TabIndex = 4;
            this.btnAddBindSceneToRoom.Text = "Add bind scene";
            this.btnAddBindSceneToRoom.UseVisualStyleBackColor = true;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(200, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 413);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // pnlRoom1
            // 
            this.pnlRoom1.Controls.Add(this.btnHideRoom);
            this.pnlRoom1.Controls.Add(this.dgvRoom);
            this.pnlRoom1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRoom1.Location = new System.Drawing.Point(0, 0);
            this.pnlRoom1.Name = "pnlRoom1";
            this.pnlRoom1.Size = new System.Drawing.Size(200, 413);
            this.pnlRoom1.TabIndex = 0;
            this.pnlRoom1.SizeChanged += new System.EventHandler(this.pnlRoom1_SizeChanged);
            // 
            // btnHideRoom
            // 
            this.btnHideRoom.Location = new System.Drawing.Point(177, 1);
            this.btnHideRoom.Name = "btnHideRoom";
            this.btnHideRoom.Size = new System.Drawing.Size(20, 48);
            this.btnHideRoom.TabIndex = 52;
            this.btnHideRoom.Tag = "0";
            this.btnHideRoom.Text = "<";
            this.btnHideRoom.UseVisualStyleBackColor = true;
            this.btnHideRoom.Click += new System.EventHandler(this.btnHideRoom_Click);
            // 
            // dgvRoom
            // 
            this.dgvRoom.AllowDrop = true;
            this.dgvRoom.AllowUserToAddRows = false;
            this.dgvRoom.AllowUserToDeleteRows = false;
            this.dgvRoom.AllowUserToResizeColumns = false;
            this.dgvRoom.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvRoom.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvRoom.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoom.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoom.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvRoom.ColumnHeadersHeight = 50;
            this.dgvRoom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvRoom.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRoom.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRoom.EnableHeadersVisualStyles = false;
            this.dgvRoom.Location = new System.Drawing.Point(0, 0);
            this.dgvRoom.MultiSelect = false;
            this.dgvRoom.Name = "dgvRoom";
            this.dgvRoom.ReadOnly = true;
            this.dgvRoom.RowHeadersVisible = false;
            this.dgvRoom.RowHeadersWidth = 48;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvRoom.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvRoom.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvRoom.RowTemplate.Height = 23;
            this.dgvRoom.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRoom.Size = new System.Drawing.Size(200, 413);
            this.dgvRoom.TabIndex = 51;
            this.dgvRoom.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRoom_CellClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 9F);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn2.FillWeight = 64.69871F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.panel26);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel25.Location = new System.Drawing.Point(3, 3);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(984, 33);
            this.panel25.TabIndex = 3;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.btnDeleteRoom);
            this.panel26.Controls.Add(this.btnAddNewRoom);
            this.panel26.Controls.Add(this.btnModifyRoomName);
            this.panel26.Controls.Add(this.txtRoom);
            this.panel26.Controls.Add(this.lbRoom);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel26.Location = new System.Drawing.Point(0, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(984, 33);
            this.panel26.TabIndex = 0;
            // 
            // btnDeleteRoom
            // 
            this.btnDeleteRoom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnDeleteRoom.Location = new System.Drawing.Point(816, 4);
            this.btnDeleteRoom.Name = "btnDeleteRoom";
            this.btnDeleteRoom.Size = new System.Drawing.Size(160, 23);
            this.btnDeleteRoom.TabIndex = 7;
            this.btnDeleteRoom.Text = "Delete selected room";
            this.btnDeleteRoom.UseVisualStyleBackColor = true;
            this.btnDeleteRoom.Click += new System.EventHandler(this.btnDeleteRoom_Click);
            // 
            // btnAddNewRoom
            // 
            this.btnAddNewRoom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddNewRoom.Location = new System.Drawing.Point(643, 4);
            this.btnAddNewRoom.Name = "btnAddNewRoom";
            this.btnAddNewRoom.Size = new System.Drawing.Size(160, 23);
            this.btnAddNewRoom.TabIndex = 6;
            this.btnAddNewRoom.Text = "Add new room";
            this.btnAddNewRoom.UseVisualStyleBackColor = true;
            this.btnAddNewRoom.Click += new System.EventHandler(this.btnAddNewRoom_Click);
            // 
            // btnModifyRoomName
            // 
            this.btnModifyRoomName.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnModifyRoomName.Location = new System.Drawing.Point(470, 4);
            this.btnModifyRoomName.Name = "btnModifyRoomName";
            this.btnModifyRoomName.Size = new System.Drawing.Size(160, 23);
            this.btnModifyRoomName.TabIndex = 3;
            this.btnModifyRoomName.Text = "Modify room name";
            this.btnModifyRoomName.UseVisualStyleBackColor = true;
            this.btnModifyRoomName.Click += new System.EventHandler(this.btnModifyRoomName_Click);
            // 
            // txtRoom
            // 
            this.txtRoom.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.txtRoom.Location = new System.Drawing.Point(109, 4);
            this.txtRoom.MaxLength = 20;
            this.txtRoom.Name = "txtRoom";
            this.txtRoom.Size = new System.Drawing.Size(345, 24);
            this.txtRoom.TabIndex = 1;
            // 
            // lbRoom
            // 
            this.lbRoom.AutoSize = true;
            this.lbRoom.Location = new System.Drawing.Point(3, 7);
            this.lbRoom.Name = "lbRoom";
            this.lbRoom.Size = new System.Drawing.Size(80, 17);
            this.lbRoom.TabIndex = 0;
            this.lbRoom.Text = "Room name:";
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.toolStrip1);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(3, 500);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(998, 25);
            this.pnlStatus.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus,
            this.tslProcess,
            this.tsPorocessBar,
            this.tslProcessValue});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(998, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            this.tslStatus.Size = new System.Drawing.Size(129, 22);
            this.tslStatus.Text = "Geting gateway list...";
            // 
            // tslProcess
            // 
            this.tslProcess.Name = "tslProcess";
            this.tslProcess.Size = new System.Drawing.Size(54, 22);
            this.tslProcess.Text = "process:";
            // 
            // tsPorocessBar
            // 
            this.tsPorocessBar.Name = "tsPorocessBar";
            this.tsPorocessBar.Size = new System.Drawing.Size(100, 22);
            // 
            // tslProcessValue
            // 
            this.tslProcessValue.Name = "tslProcessValue";
            this.tslProcessValue.Size = new System.Drawing.Size(25, 22);
            this.tslProcessValue.Text = "0%";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmRENVETOClound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 562);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1020, 600);
            this.Name = "FrmRENVETOClound";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RENVETO Clound";
            this.Load += new System.EventHandler(this.FrmRENVETOClound_Load);
            this.Shown += new System.EventHandler(this.FrmRENVETOClound_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateway)).EndInit();
            this.panel8.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.grpScene.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.pnlScene1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScene)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.grpCurRoom.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.tabRoomInfo.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.pnlRoom1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoom)).EndInit();
            this.panel25.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
