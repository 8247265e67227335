using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    public partial class FrmADTouchPanle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmADTouchPanle));
            this.P1 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.P8 = new System.Windows.Forms.Panel();
            this.P12 = new System.Windows.Forms.Panel();
            this.pnlRoomPage = new System.Windows.Forms.Panel();
            this.gbRoomsList = new System.Windows.Forms.GroupBox();
            this.tvAll = new System.Windows.Forms.TreeView();
            this.contextMenuStripDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlRoomAdd = new System.Windows.Forms.Panel();
            this.btnAddRoom = new System.Windows.Forms.Button();
            this.PnStyle = new System.Windows.Forms.Panel();
            this.PnSytyleLeft = new System.Windows.Forms.Panel();
            this.P26 = new System.Windows.Forms.Panel();
            this.pnBackground = new System.Windows.Forms.Panel();
            this.pBground = new System.Windows.Forms.Panel();
            this.chbDoorBell = new System.Windows.Forms.CheckBox();
            this.chbFaceDetect = new System.Windows.Forms.CheckBox();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lbCode = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnLogo = new System.Windows.Forms.Button();
            this.btnAddPic = new System.Windows.Forms.Button();
            this.pnLogo = new System.Windows.Forms.Panel();
            this.P25 = new System.Windows.Forms.Panel();
            this.S57Style3 = new System.Windows.Forms.Label();
            this.S57Style4 = new System.Windows.Forms.Label();
            this.rbtnBoth = new System.Windows.Forms.RadioButton();
            this.rbtnEnglish = new System.Windows.Forms.RadioButton();
            this.rbChn = new System.Windows.Forms.RadioButton();
            this.S57BG1 = new System.Windows.Forms.Label();
            this.S57BG2 = new System.Windows.Forms.Label();
            this.PnStypeRight = new System.Windows.Forms.Panel();
            this.lbHintPicture = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.P21 = new System.Windows.Forms.Panel();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.lbTimeHint = new System.Windows.Forms.Label();
            this.numTime2 = new System.Windows.Forms.NumericUpDown();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.numTime1 = new System.Windows.Forms.NumericUpDown();
            this.ckbScheduledRestart = new System.Windows.Forms.CheckBox();
            this.cbZone = new System.Windows.Forms.ComboBox();
            this.lbTime = new System.Windows.Forms.Label();
            this.cboSceneList = new System.Windows.Forms.ComboBox();
            this.lbLockScene = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.chbServerType = new System.Windows.Forms.CheckedListBox();
            this.lbServerType = new System.Windows.Forms.Label();
            this.btnAuto = new System.Windows.Forms.Button();
            this.pnRcuList = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbChooseRCU = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lbPort = new System.Windows.Forms.Label();
            this.IP = new ZalteRo.IPAddressNew();
            this.lbIP = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.lbDeviceID = new System.Windows.Forms.Label();
            this.txtSubnetID = new System.Windows.Forms.TextBox();
            this.lbSubnetID = new System.Windows.Forms.Label();
            this.P14 = new System.Windows.Forms.Panel();
            this.P16 = new System.Windows.Forms.Panel();
            this.P20 = new System.Windows.Forms.Panel();
            this.P19 = new System.Windows.Forms.Panel();
            this.lbimageSelcet = new System.Windows.Forms.Label();
            this.cbimageSelcet = new System.Windows.Forms.ComboBox();
            this.cbCycle = new System.Windows.Forms.ComboBox();
            this.lbCycle = new System.Windows.Forms.Label();
            this.btnSure = new System.Windows.Forms.Button();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.lbTarget = new System.Windows.Forms.Label();
            this.pSceneList = new System.Windows.Forms.Panel();
            this.csm1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDeleteScene1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteScene2 = new System.Windows.Forms.ToolStripMenuItem();
            this.P13 = new System.Windows.Forms.Panel();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.pnAdd = new System.Windows.Forms.Panel();
            this.pnAddScene = new System.Windows.Forms.Panel();
            this.TxtSceneEnglishRemark = new System.Windows.Forms.TextBox();
            this.lbSceneEnglishRemark = new System.Windows.Forms.Label();
            this.btnModifySceneName = new System.Windows.Forms.Button();
            this.btnScene = new System.Windows.Forms.Button();
            this.txtScene = new System.Windows.Forms.TextBox();
            this.lbScene = new System.Windows.Forms.Label();
            this.pnAddDevice = new System.Windows.Forms.Panel();
            this.lbMSub = new System.Windows.Forms.Label();
            this.btnManual = new System.Windows.Forms.Button();
              this.txtMSub = new System.Windows.Forms.TextBox();
            this.lbChannel = new System.Windows.Forms.Label();
            this.lbMDevice = new System.Windows.Forms.Label();
              this.txtChannle = new System.Windows.Forms.TextBox();
              this.txtMDev = new System.Windows.Forms.TextBox();
              this.splitter1 = new System.Windows.Forms.Splitter();
              this.P5 = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.pictureBoxLight = new System.Windows.Forms.PictureBox();
            this.P9 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P7 = new System.Windows.Forms.Panel();
            this.P6 = new System.Windows.Forms.Panel();
            this.btnHide = new System.Windows.Forms.Button();
            this.img1 = new System.Windows.Forms.ImageList(this.components);
            this.img2 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.P2 = new ZalteRo.BottomPanel();
            this.btnPase = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.P1.SuspendLayout();
            this.P4.SuspendLayout();
            this.P8.SuspendLayout();
            this.P12.SuspendLayout();
            this.pnlRoomPage.SuspendLayout();
            this.gbRoomsList.SuspendLayout();
            this.contextMenuStripDelete.SuspendLayout();
            this.pnlRoomAdd.SuspendLayout();
            this.PnStyle.SuspendLayout();
            this.PnSytyleLeft.SuspendLayout();
            this.P26.SuspendLayout();
            this.pBground.SuspendLayout();
            this.P25.SuspendLayout();
            this.PnStypeRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.P21.SuspendLayout();
            this.grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).BeginInit();
            this.pnRcuList.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.P14.SuspendLayout();
            this.P16.SuspendLayout();
            this.P19.SuspendLayout();
            this.csm1.SuspendLayout();
            this.P13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.pnAdd.SuspendLayout();
            this.pnAddScene.SuspendLayout();
            this.pnAddDevice.SuspendLayout();
            this.P5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLight)).BeginInit();
            this.P3.SuspendLayout();
            this.P6.SuspendLayout();
            this.cmsPicture.SuspendLayout();
            this.P2.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.P4);
            this.P1.Controls.Add(this.P3);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(1239, 646);
            this.P1.TabIndex = 1;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.P8);
            this.P4.Controls.Add(this.splitter1);
            this.P4.Controls.Add(this.P5);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(161, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(1078, 646);
            this.P4.TabIndex = 1;
            // 
            // P8
            // 
            this.P8.AutoScroll = true;
            this.P8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P8.Controls.Add(this.P12);
            this.P8.Controls.Add(this.pnAdd);
            this.P8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P8.Location = new System.Drawing.Point(0, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(783, 646);
            this.P8.TabIndex = 3;
            // 
            // P12
            // 
            this.P12.AllowDrop = true;
            this.P12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P12.Controls.Add(this.pnlRoomPage);
            this.P12.Controls.Add(this.PnStyle);
            this.P12.Controls.Add(this.P21);
            this.P12.Controls.Add(this.P14);
            this.P12.Controls.Add(this.P13);
            this.P12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P12.Location = new System.Drawing.Point(0, 30);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(781, 614);
            this.P12.TabIndex = 2;
            this.P12.DragEnter += new System.Windows.Forms.DragEventHandler(this.P8_DragEnter);
            // 
            // pnlRoomPage
            // 
            this.pnlRoomPage.Controls.Add(this.gbRoomsList);
            this.pnlRoomPage.Location = new System.Drawing.Point(533, 372);
            this.pnlRoomPage.Name = "pnlRoomPage";
            this.pnlRoomPage.Size = new System.Drawing.Size(514, 420);
            this.pnlRoomPage.TabIndex = 4;
            this.pnlRoomPage.Visible = false;
            // 
            // gbRoomsList
            // 
            this.gbRoomsList.Controls.Add(this.tvAll);
            this.gbRoomsList.Controls.Add(this.pnlRoomAdd);
            this.gbRoomsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRoomsList.Location = new System.Drawing.Point(0, 0);
            this.gbRoomsList.Name = "gbRoomsList";
            this.gbRoomsList.Size = new System.Drawing.Size(514, 420);
            this.gbRoomsList.TabIndex = 16;
            this.gbRoomsList.TabStop = false;
            this.gbRoomsList.Text = "Rooms list";
            // 
            // tvAll
            // 
            this.tvAll.AllowDrop = true;
            this.tvAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvAll.ContextMenuStrip = this.contextMenuStripDelete;
            this.tvAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAll.HideSelection = false;
            this.tvAll.Location = new System.Drawing.Point(3, 59);
            this.tvAll.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tvAll.Name = "tvAll";
            this.tvAll.Size = new System.Drawing.Size(508, 358);
            this.tvAll.TabIndex = 6;
            // 
            // contextMenuStripDelete
            // 
            this.contextMenuStripDelete.Font = new System.Drawing.Font("Calibri", 10F);
            this.contextMenuStripDelete.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDel,
            this.deleteAllToolStripMenuItem});
            this.contextMenuStripDelete.Name = "contextMenuStrip1";
            this.contextMenuStripDelete.Size = new System.Drawing.Size(132, 48);
            // 
            // toolStripMenuItemDel
            // 
            this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            this.toolStripMenuItemDel.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItemDel.Text = "Delete";
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.deleteAllToolStripMenuItem.Text = "Delete All";
            // 
            // pnlRoomAdd
            // 
            this.pnlRoomAdd.Controls.Add(this.btnAddRoom);
            this.pnlRoomAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRoomAdd.Location = new System.Drawing.Point(3, 20);
            this.pnlRoomAdd.Name = "pnlRoomAdd";
            this.pnlRoomAdd.Size = new System.Drawing.Size(508, 39);
            this.pnlRoomAdd.TabIndex = 7;
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddRoom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRoom.Location = new System.Drawing.Point(0, 0);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(176, 39);
            this.btnAddRoom.TabIndex = 1;
            this.btnAddRoom.Text = "Room";
            this.btnAddRoom.UseVisualStyleBackColor = true;
            this.btnAddRoom.Click += new System.EventHandler(this.btnAddRoom_Click);
            // 
            // PnStyle
            // 
            this.PnStyle.Controls.Add(this.PnSytyleLeft);
            this.PnStyle.Controls.Add(this.PnStypeRight);
            this.PnStyle.Location = new System.Drawing.Point(45, 12);
            this.PnStyle.Name = "PnStyle";
            this.PnStyle.Size = new System.Drawing.Size(725, 290);
            this.PnStyle.TabIndex = 4;
            this.PnStyle.Visible = false;
            // 
            // PnSytyleLeft
            // 
            this.PnSytyleLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnSytyleLeft.Controls.Add(this.P26);
            this.PnSytyleLeft.Controls.Add(this.P25);
            this.PnSytyleLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnSytyleLeft.Location = new System.Drawing.Point(0, 0);
            this.PnSytyleLeft.Name = "PnSytyleLeft";
            this.PnSytyleLeft.Size = new System.Drawing.Size(549, 290);
            this.PnSytyleLeft.TabIndex = 4;
            // 
            // P26
            // 
            this.P26.Controls.Add(this.pnBackground);
            this.P26.Controls.Add(this.pBground);
            this.P26.Controls.Add(this.pnLogo);
            this.P26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P26.Location = new System.Drawing.Point(0, 100);
            this.P26.Name = "P26";
            this.P26.Size = new System.Drawing.Size(547, 188);
            this.P26.TabIndex = 3;
            // 
            // pnBackground
            // 
            this.pnBackground.AutoScroll = true;
            this.pnBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBackground.Location = new System.Drawing.Point(0, 57);
            this.pnBackground.Name = "pnBackground";
            this.pnBackground.Size = new System.Drawing.Size(547, 131);
            this.pnBackground.TabIndex = 1;
            this.pnBackground.SizeChanged += new System.EventHandler(this.P28_SizeChanged);
            // 
            // pBground
            // 
            this.pBground.Controls.Add(this.chbDoorBell);
            this.pBground.Controls.Add(this.chbFaceDetect);
            this.pBground.Controls.Add(this.tbCode);
            this.pBground.Controls.Add(this.lbCode);
            this.pBground.Controls.Add(this.btnAdd);
            this.pBground.Controls.Add(this.btnLogo);
            this.pBground.Controls.Add(this.btnAddPic);
            this.pBground.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBground.Location = new System.Drawing.Point(0, 0);
            this.pBground.Name = "pBground";
            this.pBground.Size = new System.Drawing.Size(547, 57);
            this.pBground.TabIndex = 0;
            // 
            // chbDoorBell
            // 
            this.chbDoorBell.AutoSize = true;
            this.chbDoorBell.Location = new System.Drawing.Point(434, 30);
            this.chbDoorBell.Name = "chbDoorBell";
            this.chbDoorBell.Size = new System.Drawing.Size(78, 21);
            this.chbDoorBell.TabIndex = 6;
            this.chbDoorBell.Text = "Door bell";
            this.chbDoorBell.UseVisualStyleBackColor = true;
            this.chbDoorBell.CheckedChanged += new System.EventHandler(this.chbDoorBell_CheckedChanged);
            // 
            // chbFaceDetect
            // 
            this.chbFaceDetect.AutoSize = true;
            this.chbFaceDetect.Location = new System.Drawing.Point(288, 31);
            this.chbFaceDetect.Name = "chbFaceDetect";
            this.chbFaceDetect.Size = new System.Drawing.Size(95, 21);
            this.chbFaceDetect.TabIndex = 5;
            this.chbFaceDetect.Text = "Face Detect";
            this.chbFaceDetect.UseVisualStyleBackColor = true;
            this.chbFaceDetect.CheckedChanged += new System.EventHandler(this.chbFaceDetect_CheckedChanged);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(145, 29);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(131, 24);
            this.tbCode.TabIndex = 4;
            this.tbCode.TextChanged += new System.EventHandler(this.tbCode_TextChanged);
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Location = new System.Drawing.Point(11, 33);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(99, 17);
            this.lbCode.TabIndex = 3;
            this.lbCode.Text = "Activation code:";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(288, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(131, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "New add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnLogo
            // 
            this.btnLogo.Location = new System.Drawing.Point(145, 3);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(131, 23);
            this.btnLogo.TabIndex = 1;
            this.btnLogo.Tag = "1";
            this.btnLogo.Text = "LOGO";
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnAddPic_Click);
            // 
            // btnAddPic
            // 
            this.btnAddPic.Location = new System.Drawing.Point(9, 3);
            this.btnAddPic.Name = "btnAddPic";
            this.btnAddPic.Size = new System.Drawing.Size(131, 23);
            this.btnAddPic.TabIndex = 0;
            this.btnAddPic.Tag = "0";
            this.btnAddPic.Text = "Background image";
            this.btnAddPic.UseVisualStyleBackColor = true;
            this.btnAddPic.Click += new System.EventHandler(this.btnAddPic_Click);
            // 
            // pnLogo
            // 
            this.pnLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLogo.Location = new System.Drawing.Point(0, 0);
            this.pnLogo.Name = "pnLogo";
            this.pnLogo.Size = new System.Drawing.Size(547, 188);
            this.pnLogo.TabIndex = 2;
            // 
            // P25
            // 
            this.P25.Controls.Add(this.S57Style3);
            this.P25.Controls.Add(this.S57Style4);
            this.P25.Controls.Add(this.rbtnBoth);
            this.P25.Controls.Add(this.rbtnEnglish);
            this.P25.Controls.Add(this.rbChn);
            this.P25.Controls.Add(this.S57BG1);
            this.P25.Controls.Add(this.S57BG2);
            this.P25.Dock = System.Windows.Forms.DockStyle.Top;
            this.P25.Location = new System.Drawing.Point(0, 0);
            this.P25.Name = "P25";
            this.P25.Size = new System.Drawing.Size(547, 100);
            this.P25.TabIndex = 2;
            // 
            // S57Style3
            // 
            this.S57Style3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.S57Style3.Location = new System.Drawing.Point(178, 10);
            this.S57Style3.Name = "S57Style3";
            this.S57Style3.Size = new System.Drawing.Size(76, 36);
            this.S57Style3.TabIndex = 5;
            this.S57Style3.Tag = "0";
            this.S57Style3.Text = "Style3";
            this.S57Style3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.S57Style3.Click += new System.EventHandler(this.btnBackground1_Click);
            // 
            // S57Style4
            // 
            this.S57Style4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.S57Style4.Location = new System.Drawing.Point(260, 10);
            this.S57Style4.Name = "S57Style4";
            this.S57Style4.Size = new System.Drawing.Size(76, 36);
            this.S57Style4.TabIndex = 6;
            this.S57Style4.Tag = "0";
            this.S57Style4.Text = "Style4";
            this.S57Style4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.S57Style4.Click += new System.EventHandler(this.btnBackground1_Click);
            // 
            // rbtnBoth
            // 
            this.rbtnBoth.AutoSize = true;
            this.rbtnBoth.Location = new System.Drawing.Point(244, 73);
            this.rbtnBoth.Name = "rbtnBoth";
            this.rbtnBoth.Size = new System.Drawing.Size(113, 21);
            this.rbtnBoth.TabIndex = 4;
            this.rbtnBoth.Tag = "6";
            this.rbtnBoth.Text = "Chinese/English";
            this.rbtnBoth.UseVisualStyleBackColor = true;
            this.rbtnBoth.CheckedChanged += new System.EventHandler(this.rbChn_CheckedChanged);
            // 
            // rbtnEnglish
            // 
            this.rbtnEnglish.AutoSize = true;
            this.rbtnEnglish.Location = new System.Drawing.Point(131, 73);
            this.rbtnEnglish.Name = "rbtnEnglish";
            this.rbtnEnglish.Size = new System.Drawing.Size(65, 21);
            this.rbtnEnglish.TabIndex = 3;
            this.rbtnEnglish.Tag = "1";
            this.rbtnEnglish.Text = "English";
            this.rbtnEnglish.UseVisualStyleBackColor = true;
            this.rbtnEnglish.CheckedChanged += new System.EventHandler(this.rbChn_CheckedChanged);
            // 
            // rbChn
            // 
            this.rbChn.AutoSize = true;
            this.rbChn.Checked = true;
            this.rbChn.Location = new System.Drawing.Point(14, 73);
            this.rbChn.Name = "rbChn";
            this.rbChn.Size = new System.Drawing.Size(69, 21);
            this.rbChn.TabIndex = 2;
            this.rbChn.TabStop = true;
            this.rbChn.Tag = "0";
            this.rbChn.Text = "Chinese";
            this.rbChn.UseVisualStyleBackColor = true;
            this.rbChn.CheckedChanged += new System.EventHandler(this.rbChn_CheckedChanged);
            // 
            // S57BG1
            // 
            this.S57BG1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.S57BG1.Location = new System.Drawing.Point(14, 10);
            this.S57BG1.Name = "S57BG1";
            this.S57BG1.Size = new System.Drawing.Size(76, 36);
            this.S57BG1.TabIndex = 0;
            this.S57BG1.Tag = "0";
            this.S57BG1.Text = "Style1";
            this.S57BG1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.S57BG1.Click += new System.EventHandler(this.btnBackground1_Click);
            this.S57BG1.MouseLeave += new System.EventHandler(this.btnBackground1_MouseLeave);
            this.S57BG1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBackground1_MouseMove);
            // 
            // S57BG2
            // 
            this.S57BG2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.S57BG2.Location = new System.Drawing.Point(96, 10);
            this.S57BG2.Name = "S57BG2";
            this.S57BG2.Size = new System.Drawing.Size(76, 36);
            this.S57BG2.TabIndex = 1;
            this.S57BG2.Tag = "0";
            this.S57BG2.Text = "Style2";
            this.S57BG2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.S57BG2.Click += new System.EventHandler(this.btnBackground1_Click);
            this.S57BG2.MouseLeave += new System.EventHandler(this.btnBackground1_MouseLeave);
            this.S57BG2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBackground1_MouseMove);
            // 
            // PnStypeRight
            // 
            this.PnStypeRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnStypeRight.Controls.Add(this.lbHintPicture);
            this.PnStypeRight.Controls.Add(this.picImage);
            this.PnStypeRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.PnStypeRight.Location = new System.Drawing.Point(549, 0);
            this.PnStypeRight.Name = "PnStypeRight";
            this.PnStypeRight.Size = new System.Drawing.Size(176, 290);
            this.PnStypeRight.TabIndex = 3;
            // 
            // lbHintPicture
            // 
            this.lbHintPicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHintPicture.ForeColor = System.Drawing.Color.Blue;
            this.lbHintPicture.Location = new System.Drawing.Point(0, 0);
            this.lbHintPicture.Name = "lbHintPicture";
            this.lbHintPicture.Size = new System.Drawing.Size(174, 35);
            this.lbHintPicture.TabIndex = 3;
            this.lbHintPicture.Text = "图片大小应为: 589*454";
            this.lbHintPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picImage
            // 
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(174, 288);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            // 
            // P21
            // 
            this.P21.Controls.Add(this.grpInfo);
            this.P21.Location = new System.Drawing.Point(10, 150);
            this.P21.Name = "P21";
            this.P21.Size = new System.Drawing.Size(514, 420);
            this.P21.TabIndex = 3;
            this.P21.Visible = false;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.lbTimeHint);
            this.grpInfo.Controls.Add(this.numTime2);
            this.grpInfo.Controls.Add(this.lbTime1);
            this.grpInfo.Controls.Add(this.numTime1);
            this.grpInfo.Controls.Add(this.ckbScheduledRestart);
            this.grpInfo.Controls.Add(this.cbZone);
            this.grpInfo.Controls.Add(this.lbTime);
            this.grpInfo.Controls.Add(this.cboSceneList);
            this.grpInfo.Controls.Add(this.lbLockScene);
            this.grpInfo.Controls.Add(this.tbPassword);
            this.grpInfo.Controls.Add(this.lbPassword);
            this.grpInfo.Controls.Add(this.chbServerType);
            this.grpInfo.Controls.Add(this.lbServerType);
            this.grpInfo.Controls.Add(this.btnAuto);
            this.grpInfo.Controls.Add(this.pnRcuList);
            this.grpInfo.Controls.Add(this.txtPort);
            this.grpInfo.Controls.Add(this.lbPort);
            this.grpInfo.Controls.Add(this.IP);
            this.grpInfo.Controls.Add(this.lbIP);
            this.grpInfo.Controls.Add(this.txtRemark);
            this.grpInfo.Controls.Add(this.lbRemark);
            this.grpInfo.Controls.Add(this.txtDeviceID);
            this.grpInfo.Controls.Add(this.lbDeviceID);
            this.grpInfo.Controls.Add(this.txtSubnetID);
            this.grpInfo.Controls.Add(this.lbSubnetID);
            this.grpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInfo.Location = new System.Drawing.Point(0, 0);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(514, 420);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Information";
            // 
            // lbTimeHint
            // 
            this.lbTimeHint.AutoSize = true;
            this.lbTimeHint.Location = new System.Drawing.Point(334, 339);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.Size = new System.Drawing.Size(56, 17);
            this.lbTimeHint.TabIndex = 37;
            this.lbTimeHint.Text = "(hh:mm)";
            this.lbTimeHint.Visible = false;
            // 
            // numTime2
            // 
            this.numTime2.Location = new System.Drawing.Point(253, 337);
            this.numTime2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTime2.Name = "numTime2";
            this.numTime2.Size = new System.Drawing.Size(75, 24);
            this.numTime2.TabIndex = 36;
            this.numTime2.Visible = false;
            this.numTime2.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            // 
            // lbTime1
            // 
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new System.Drawing.Point(241, 341);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(12, 17);
            this.lbTime1.TabIndex = 35;
            this.lbTime1.Text = ":";
            this.lbTime1.Visible = false;
            // 
            // numTime1
            // 
            this.numTime1.Location = new System.Drawing.Point(167, 337);
            this.numTime1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numTime1.Name = "numTime1";
            this.numTime1.Size = new System.Drawing.Size(75, 24);
            this.numTime1.TabIndex = 34;
            this.numTime1.Visible = false;
            this.numTime1.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            // 
            // ckbScheduledRestart
            // 
            this.ckbScheduledRestart.AutoSize = true;
            this.ckbScheduledRestart.Location = new System.Drawing.Point(9, 337);
            this.ckbScheduledRestart.Name = "ckbScheduledRestart";
            this.ckbScheduledRestart.Size = new System.Drawing.Size(126, 21);
            this.ckbScheduledRestart.TabIndex = 33;
            this.ckbScheduledRestart.Text = "Scheduled restart";
            this.ckbScheduledRestart.UseVisualStyleBackColor = true;
            this.ckbScheduledRestart.Visible = false;
            this.ckbScheduledRestart.CheckedChanged += new System.EventHandler(this.ckbScheduledRestart_CheckedChanged);
            // 
            // cbZone
            // 
            this.cbZone.FormattingEnabled = true;
            this.cbZone.Location = new System.Drawing.Point(120, 299);
            this.cbZone.Name = "cbZone";
            this.cbZone.Size = new System.Drawing.Size(328, 23);
            this.cbZone.TabIndex = 32;
            this.cbZone.SelectedIndexChanged += new System.EventHandler(this.cbZone_SelectedIndexChanged);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(6, 302);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(70, 17);
            this.lbTime.TabIndex = 31;
            this.lbTime.Text = "Time zone:";
            // 
            // cboSceneList
            // 
            this.cboSceneList.FormattingEnabled = true;
            this.cboSceneList.Location = new System.Drawing.Point(166, 268);
            this.cboSceneList.Name = "cboSceneList";
            this.cboSceneList.Size = new System.Drawing.Size(282, 23);
            this.cboSceneList.TabIndex = 30;
            this.cboSceneList.SelectedIndexChanged += new System.EventHandler(this.cboSceneList_SelectedIndexChanged);
            // 
            // lbLockScene
            // 
            this.lbLockScene.AutoSize = true;
            this.lbLockScene.Location = new System.Drawing.Point(6, 271);
            this.lbLockScene.Name = "lbLockScene";
            this.lbLockScene.Size = new System.Drawing.Size(145, 17);
            this.lbLockScene.TabIndex = 29;
            this.lbLockScene.Text = "Open door call scene no.";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(120, 237);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(328, 24);
            this.tbPassword.TabIndex = 28;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(6, 240);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(102, 17);
            this.lbPassword.TabIndex = 27;
            this.lbPassword.Text = "Password setting";
            // 
            // chbServerType
            // 
            this.chbServerType.ColumnWidth = 160;
            this.chbServerType.Items.AddRange(new object[] {
            "UV switch.15(Clean)",
            "UV switch.14(DND)",
            "UV switch.13(Wait)",
            "UV switch.13(Laundry service)"});
            this.chbServerType.Location = new System.Drawing.Point(120, 166);
            this.chbServerType.MultiColumn = true;
            this.chbServerType.Name = "chbServerType";
            this.chbServerType.Size = new System.Drawing.Size(328, 42);
            this.chbServerType.TabIndex = 24;
            this.chbServerType.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbServerType_ItemCheck);
            this.chbServerType.SelectedIndexChanged += new System.EventHandler(this.chbServerType_SelectedIndexChanged);
            // 
            // lbServerType
            // 
            this.lbServerType.AutoSize = true;
            this.lbServerType.Location = new System.Drawing.Point(6, 178);
            this.lbServerType.Name = "lbServerType";
            this.lbServerType.Size = new System.Drawing.Size(48, 17);
            this.lbServerType.TabIndex = 12;
            this.lbServerType.Text = "Service";
            // 
            // btnAuto
            // 
            this.btnAuto.Location = new System.Drawing.Point(279, 132);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(169, 23);
            this.btnAuto.TabIndex = 11;
            this.btnAuto.Text = "Auto set RCU information";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // pnRcuList
            // 
            this.pnRcuList.Controls.Add(this.toolStrip1);
            this.pnRcuList.Location = new System.Drawing.Point(9, 122);
            this.pnRcuList.Name = "pnRcuList";
            this.pnRcuList.Size = new System.Drawing.Size(213, 33);
            this.pnRcuList.TabIndex = 10;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbChooseRCU});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(213, 33);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbChooseRCU
            // 
            this.tsbChooseRCU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbChooseRCU.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.tsbChooseRCU.Image = ((System.Drawing.Image)(resources.GetObject("tsbChooseRCU.Image")));
            this.tsbChooseRCU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChooseRCU.Name = "tsbChooseRCU";
            this.tsbChooseRCU.Size = new System.Drawing.Size(169, 30);
            this.tsbChooseRCU.Text = "Choose RCU in device list";
            this.tsbChooseRCU.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsbChooseRCU_DropDownItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(348, 89);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 24);
            this.txtPort.TabIndex = 9;
            this.txtPort.Text = "6006";
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Location = new System.Drawing.Point(276, 93);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(36, 17);
            this.lbPort.TabIndex = 8;
            this.lbPort.Text = "Port:";
            // 
            // IP
            // 
            this.IP.Font = new System.Drawing.Font("Calibri", 10F);
            this.IP.Location = new System.Drawing.Point(119, 89);
            this.IP.Name = "IP";
            this.IP.Size = new System.Drawing.Size(139, 25);
            this.IP.TabIndex = 7;
            this.IP.UserControlText = "0.0.0.0";
            this.IP.UserControlValueChanged += new ZalteRo.IPAddressNew.TextBoxChangedHandle(this.IP_UserControlValueChanged);
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Location = new System.Drawing.Point(6, 91);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new System.Drawing.Size(23, 17);
            this.lbIP.TabIndex = 6;
            this.lbIP.Text = "IP:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(119, 56);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(329, 24);
            this.txtRemark.TabIndex = 5;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(6, 57);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 4;
            this.lbRemark.Text = "Remark:";
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(348, 23);
            this.txtDeviceID.MaxLength = 3;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(100, 24);
            this.txtDeviceID.TabIndex = 3;
            this.txtDeviceID.TextChanged += new System.EventHandler(this.txtDeviceID_TextChanged);
            // 
            // lbDeviceID
            // 
            this.lbDeviceID.AutoSize = true;
            this.lbDeviceID.Location = new System.Drawing.Point(276, 26);
            this.lbDeviceID.Name = "lbDeviceID";
            this.lbDeviceID.Size = new System.Drawing.Size(66, 17);
            this.lbDeviceID.TabIndex = 2;
            this.lbDeviceID.Text = "Device ID:";
            // 
            // txtSubnetID
            // 
            this.txtSubnetID.Location = new System.Drawing.Point(119, 23);
            this.txtSubnetID.MaxLength = 3;
            this.txtSubnetID.Name = "txtSubnetID";
            this.txtSubnetID.Size = new System.Drawing.Size(100, 24);
            this.txtSubnetID.TabIndex = 1;
            this.txtSubnetID.TextChanged += new System.EventHandler(this.txtSubnetID_TextChanged);
            // 
            // lbSubnetID
            // 
            this.lbSubnetID.AutoSize = true;
            this.lbSubnetID.Location = new System.Drawing.Point(6, 24);
            this.lbSubnetID.Name = "lbSubnetID";
            this.lbSubnetID.Size = new System.Drawing.Size(67, 17);
            this.lbSubnetID.TabIndex = 0;
            this.lbSubnetID.Text = "Subnet ID:";
            // 
            // P14
            // 
            this.P14.Controls.Add(this.P16);
            this.P14.Controls.Add(this.pSceneList);
            this.P14.Location = new System.Drawing.Point(12, 76);
            this.P14.Name = "P14";
            this.P14.Size = new System.Drawing.Size(701, 69);
            this.P14.TabIndex = 2;
            this.P14.Visible = false;
            // 
            // P16
            // 
            this.P16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P16.Controls.Add(this.P20);
            this.P16.Controls.Add(this.P19);
            this.P16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P16.Location = new System.Drawing.Point(120, 0);
            this.P16.Name = "P16";
            this.P16.Size = new System.Drawing.Size(581, 69);
            this.P16.TabIndex = 1;
            // 
            // P20
            // 
            this.P20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P20.Location = new System.Drawing.Point(0, 35);
            this.P20.Name = "P20";
            this.P20.Size = new System.Drawing.Size(579, 32);
            this.P20.TabIndex = 5;
            // 
            // P19
            // 
            this.P19.Controls.Add(this.lbimageSelcet);
            this.P19.Controls.Add(this.cbimageSelcet);
            this.P19.Controls.Add(this.cbCycle);
            this.P19.Controls.Add(this.lbCycle);
            this.P19.Controls.Add(this.btnSure);
            this.P19.Controls.Add(this.txtFrm);
            this.P19.Controls.Add(this.lbTarget);
            this.P19.Dock = System.Windows.Forms.DockStyle.Top;
            this.P19.Location = new System.Drawing.Point(0, 0);
            this.P19.Name = "P19";
            this.P19.Size = new System.Drawing.Size(579, 35);
            this.P19.TabIndex = 4;
            // 
            // lbimageSelcet
            // 
            this.lbimageSelcet.AutoSize = true;
            this.lbimageSelcet.Location = new System.Drawing.Point(371, 9);
            this.lbimageSelcet.Name = "lbimageSelcet";
            this.lbimageSelcet.Size = new System.Drawing.Size(85, 17);
            this.lbimageSelcet.TabIndex = 9;
            this.lbimageSelcet.Text = "Select Image:";
            this.lbimageSelcet.Visible = false;
            // 
            // cbimageSelcet
            // 
            this.cbimageSelcet.AutoCompleteCustomSource.AddRange(new string[] {
            "温暖场景",
            "调试场景",
            "夜晚场景"});
            this.cbimageSelcet.FormattingEnabled = true;
            this.cbimageSelcet.Location = new System.Drawing.Point(460, 6);
            this.cbimageSelcet.Name = "cbimageSelcet";
            this.cbimageSelcet.Size = new System.Drawing.Size(121, 23);
            this.cbimageSelcet.TabIndex = 8;
            this.cbimageSelcet.Visible = false;
            this.cbimageSelcet.SelectedIndexChanged += new System.EventHandler(this.cbimageSelcet_SelectedIndexChanged);
            // 
            // cbCycle
            // 
            this.cbCycle.FormattingEnabled = true;
            this.cbCycle.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbCycle.Location = new System.Drawing.Point(91, 8);
            this.cbCycle.Name = "cbCycle";
            this.cbCycle.Size = new System.Drawing.Size(58, 23);
            this.cbCycle.TabIndex = 7;
            this.cbCycle.SelectedIndexChanged += new System.EventHandler(this.cbCycle_SelectedIndexChanged);
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Location = new System.Drawing.Point(5, 11);
            this.lbCycle.Name = "lbCycle";
            this.lbCycle.Size = new System.Drawing.Size(83, 17);
            this.lbCycle.TabIndex = 6;
            this.lbCycle.Text = "Choose cycle:";
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(285, 4);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(80, 28);
            this.btnSure.TabIndex = 5;
            this.btnSure.Text = "Add";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // txtFrm
            // 
            this.txtFrm.Location = new System.Drawing.Point(204, 7);
            this.txtFrm.MaxLength = 3;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(75, 24);
            this.txtFrm.TabIndex = 3;
            this.txtFrm.Text = "1";
            this.txtFrm.Leave += new System.EventHandler(this.txtFrm_Leave);
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Location = new System.Drawing.Point(155, 11);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(34, 17);
            this.lbTarget.TabIndex = 0;
            this.lbTarget.Text = "Add:";
            // 
            // pSceneList
            // 
            this.pSceneList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pSceneList.ContextMenuStrip = this.csm1;
            this.pSceneList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pSceneList.Location = new System.Drawing.Point(0, 0);
            this.pSceneList.Name = "pSceneList";
            this.pSceneList.Size = new System.Drawing.Size(120, 69);
            this.pSceneList.TabIndex = 0;
            // 
            // csm1
            // 
            this.csm1.Font = new System.Drawing.Font("Calibri", 10F);
            this.csm1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.csm1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDeleteScene1,
            this.tsmDeleteScene2});
            this.csm1.Name = "csm1";
            this.csm1.Size = new System.Drawing.Size(200, 48);
            // 
            // tsmDeleteScene1
            // 
            this.tsmDeleteScene1.Name = "tsmDeleteScene1";
            this.tsmDeleteScene1.Size = new System.Drawing.Size(199, 22);
            this.tsmDeleteScene1.Text = "Delete selected scene";
            this.tsmDeleteScene1.Click += new System.EventHandler(this.tsmDeleteScene1_Click);
            // 
            // tsmDeleteScene2
            // 
            this.tsmDeleteScene2.Name = "tsmDeleteScene2";
            this.tsmDeleteScene2.Size = new System.Drawing.Size(199, 22);
            this.tsmDeleteScene2.Text = "Delete all scene";
            this.tsmDeleteScene2.Click += new System.EventHandler(this.tsmDeleteScene2_Click);
            // 
            // P13
            // 
            this.P13.Controls.Add(this.dgvChannel);
            this.P13.Location = new System.Drawing.Point(12, 9);
            this.P13.Name = "P13";
            this.P13.Size = new System.Drawing.Size(514, 51);
            this.P13.TabIndex = 1;
            this.P13.Visible = false;
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowDrop = true;
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.White;
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannel.EnableHeadersVisualStyles = false;
            this.dgvChannel.Location = new System.Drawing.Point(0, 0);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowTemplate.Height = 25;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(514, 51);
            this.dgvChannel.TabIndex = 0;
            this.dgvChannel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellClick);
            this.dgvChannel.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvChannel_CurrentCellDirtyStateChanged);
            this.dgvChannel.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvChannel_EditingControlShowing);
            this.dgvChannel.DragDrop += new System.Windows.Forms.DragEventHandler(this.P8_DragDrop);
            this.dgvChannel.DragEnter += new System.Windows.Forms.DragEventHandler(this.P8_DragEnter);
            // 
            // pnAdd
            // 
            this.pnAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnAdd.Controls.Add(this.pnAddScene);
            this.pnAdd.Controls.Add(this.pnAddDevice);
            this.pnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAdd.Location = new System.Drawing.Point(0, 0);
            this.pnAdd.Name = "pnAdd";
            this.pnAdd.Size = new System.Drawing.Size(781, 30);
            this.pnAdd.TabIndex = 1;
            // 
            // pnAddScene
            // 
            this.pnAddScene.Controls.Add(this.TxtSceneEnglishRemark);
            this.pnAddScene.Controls.Add(this.lbSceneEnglishRemark);
            this.pnAddScene.Controls.Add(this.btnModifySceneName);
            this.pnAddScene.Controls.Add(this.btnScene);
            this.pnAddScene.Controls.Add(this.txtScene);
            this.pnAddScene.Controls.Add(this.lbScene);
            this.pnAddScene.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAddScene.Location = new System.Drawing.Point(0, 29);
            this.pnAddScene.Name = "pnAddScene";
            this.pnAddScene.Size = new System.Drawing.Size(779, 38);
            this.pnAddScene.TabIndex = 32;
            // 
            // TxtSceneEnglishRemark
            // 
            this.TxtSceneEnglishRemark.Location = new System.Drawing.Point(628, 3);
            this.TxtSceneEnglishRemark.Name = "TxtSceneEnglishRemark";
            this.TxtSceneEnglishRemark.Size = new System.Drawing.Size(147, 24);
            this.TxtSceneEnglishRemark.TabIndex = 34;
            this.TxtSceneEnglishRemark.Visible = false;
            // 
            // lbSceneEnglishRemark
            // 
            this.lbSceneEnglishRemark.AutoSize = true;
            this.lbSceneEnglishRemark.Location = new System.Drawing.Point(530, 6);
            this.lbSceneEnglishRemark.Name = "lbSceneEnglishRemark";
            this.lbSceneEnglishRemark.Size = new System.Drawing.Size(134, 17);
            this.lbSceneEnglishRemark.TabIndex = 33;
            this.lbSceneEnglishRemark.Text = "Scene English Remark:";
            this.lbSceneEnglishRemark.Visible = false;
            // 
            // btnModifySceneName
            // 
            this.btnModifySceneName.Location = new System.Drawing.Point(424, 2);
            this.btnModifySceneName.Name = "btnModifySceneName";
            this.btnModifySceneName.Size = new System.Drawing.Size(100, 25);
            this.btnModifySceneName.TabIndex = 32;
            this.btnModifySceneName.Text = "Modify name";
            this.btnModifySceneName.UseVisualStyleBackColor = true;
            this.btnModifySceneName.Click += new System.EventHandler(this.btnModifySceneName_Click);
            // 
            // btnScene
            // 
            this.btnScene.Location = new System.Drawing.Point(298, 2);
            this.btnScene.Name = "btnScene";
            this.btnScene.Size = new System.Drawing.Size(100, 25);
            this.btnScene.TabIndex = 31;
            this.btnScene.Text = "Add";
            this.btnScene.UseVisualStyleBackColor = true;
            this.btnScene.Click += new System.EventHandler(this.btnScene_Click);
            // 
            // txtScene
            // 
            this.txtScene.Location = new System.Drawing.Point(95, 3);
            this.txtScene.Name = "txtScene";
            this.txtScene.Size = new System.Drawing.Size(184, 24);
            this.txtScene.TabIndex = 1;
            // 
            // lbScene
            // 
            this.lbScene.AutoSize = true;
            this.lbScene.Location = new System.Drawing.Point(9, 6);
            this.lbScene.Name = "lbScene";
            this.lbScene.Size = new System.Drawing.Size(80, 17);
            this.lbScene.TabIndex = 0;
            this.lbScene.Text = "Scene name:";
            // 
            // pnAddDevice
            // 
            this.pnAddDevice.Controls.Add(this.lbMSub);
            this.pnAddDevice.Controls.Add(this.btnManual);
            this.pnAddDevice.Controls.Add(this.txtMSub);
            this.pnAddDevice.Controls.Add(this.lbChannel);
            this.pnAddDevice.Controls.Add(this.lbMDevice);
            this.pnAddDevice.Controls.Add(this.txtChannle);
            this.pnAddDevice.Controls.Add(this.txtMDev);
            this.pnAddDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAddDevice.Location = new System.Drawing.Point(0, 0);
            this.pnAddDevice.Name = "pnAddDevice";
            this.pnAddDevice.Size = new System.Drawing.Size(779, 29);
            this.pnAddDevice.TabIndex = 31;
            // 
            // lbMSub
            // 
            this.lbMSub.AutoSize = true;
            this.lbMSub.Location = new System.Drawing.Point(7, 6);
            this.lbMSub.Name = "lbMSub";
            this.lbMSub.Size = new System.Drawing.Size(67, 17);
            this.lbMSub.TabIndex = 24;
            this.lbMSub.Text = "Subnet ID:";
            // 
            // btnManual
            // 
            this.btnManual.Location = new System.Drawing.Point(424, 2);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(100, 25);
            this.btnManual.TabIndex = 30;
            this.btnManual.Text = "Manually add";
            this.btnManual.UseVisualStyleBackColor = true;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // txtMSub
            // 
            this.txtMSub.Location = new System.Drawing.Point(80, 3);
            this.txtMSub.MaxLength = 3;
            this.txtMSub.Name = "txtMSub";
            this.txtMSub.Size = new System.Drawing.Size(55, 24);
            this.txtMSub.TabIndex = 25;
            this.txtMSub.Text = "0";
            this.txtMSub.Leave += new System.EventHandler(this.txtMSub_Leave);
            // 
            // lbChannel
            // 
            this.lbChannel.AutoSize = true;
            this.lbChannel.Location = new System.Drawing.Point(295, 6);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(57, 17);
            this.lbChannel.TabIndex = 28;
            this.lbChannel.Text = "Channel:";
            // 
            // lbMDevice
            // 
            this.lbMDevice.AutoSize = true;
            this.lbMDevice.Location = new System.Drawing.Point(152, 6);
            this.lbMDevice.Name = "lbMDevice";
            this.lbMDevice.Size = new System.Drawing.Size(66, 17);
            this.lbMDevice.TabIndex = 26;
            this.lbMDevice.Text = "Device ID:";
            // 
            // txtChannle
            // 
            this.txtChannle.Location = new System.Drawing.Point(358, 3);
            this.txtChannle.MaxLength = 3;
            this.txtChannle.Name = "txtChannle";
            this.txtChannle.Size = new System.Drawing.Size(55, 24);
            this.txtChannle.TabIndex = 29;
            this.txtChannle.Text = "0";
            // 
            // txtMDev
            // 
            this.txtMDev.Location = new System.Drawing.Point(224, 3);
            this.txtMDev.MaxLength = 3;
            this.txtMDev.Name = "txtMDev";
            this.txtMDev.Size = new System.Drawing.Size(55, 24);
            this.txtMDev.TabIndex = 27;
            this.txtMDev.Text = "0";
            this.txtMDev.Leave += new System.EventHandler(this.txtMSub_Leave);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(783, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 646);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P10);
            this.P5.Controls.Add(this.pictureBoxLight);
            this.P5.Controls.Add(this.P9);
            this.P5.Dock = System.Windows.Forms.DockStyle.Right;
            this.P5.Location = new System.Drawing.Point(787, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(291, 646);
            this.P5.TabIndex = 0;
            // 
            // P10
            // 
            this.P10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P10.Location = new System.Drawing.Point(0, 301);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(291, 345);
            this.P10.TabIndex = 1;
            this.P10.Click += new System.EventHandler(this.P10_Click);
            // 
            // pictureBoxLight
            // 
            this.pictureBoxLight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxLight.Image = global::ZalteRo.Properties.Resources.Movie_mode;
            this.pictureBoxLight.Location = new System.Drawing.Point(0, 31);
            this.pictureBoxLight.Name = "pictureBoxLight";
            this.pictureBoxLight.Size = new System.Drawing.Size(291, 270);
            this.pictureBoxLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLight.TabIndex = 0;
            this.pictureBoxLight.TabStop = false;
            this.pictureBoxLight.Visible = false;
            // 
            // P9
            // 
            this.P9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P9.Dock = System.Windows.Forms.DockStyle.Top;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(291, 31);
            this.P9.TabIndex = 0;
            this.P9.Click += new System.EventHandler(this.P9_Click);
            this.P9.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.P9_ControlAdded);
            // 
            // P3
            // 
            this.P3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P3.Controls.Add(this.P7);
            this.P3.Controls.Add(this.P6);
            this.P3.Dock = System.Windows.Forms.DockStyle.Left;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(161, 646);
            this.P3.TabIndex = 0;
            // 
            // P7
            // 
            this.P7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 30);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(159, 614);
            this.P7.TabIndex = 2;
            // 
            // P6
            // 
            this.P6.Controls.Add(this.btnHide);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 0);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(159, 30);
            this.P6.TabIndex = 1;
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHide.FlatAppearance.BorderSize = 0;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHide.ImageIndex = 0;
            this.btnHide.ImageList = this.img1;
            this.btnHide.Location = new System.Drawing.Point(0, 0);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(159, 30);
            this.btnHide.TabIndex = 0;
            this.btnHide.Tag = "0";
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // img1
            // 
            this.img1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img1.ImageStream")));
            this.img1.TransparentColor = System.Drawing.Color.Transparent;
            this.img1.Images.SetKeyName(0, "0");
            this.img1.Images.SetKeyName(1, "1");
            // 
            // img2
            // 
            this.img2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img2.ImageStream")));
            this.img2.TransparentColor = System.Drawing.Color.Transparent;
            this.img2.Images.SetKeyName(0, "0");
            this.img2.Images.SetKeyName(1, "1");
            this.img2.Images.SetKeyName(2, "2");
            this.img2.Images.SetKeyName(3, "3");
            this.img2.Images.SetKeyName(4, "4");
            this.img2.Images.SetKeyName(5, "5");
            this.img2.Images.SetKeyName(6, "6");
            this.img2.Images.SetKeyName(7, "7");
            this.img2.Images.SetKeyName(8, "8");
            this.img2.Images.SetKeyName(9, "9");
            this.img2.Images.SetKeyName(10, "10");
            this.img2.Images.SetKeyName(11, "11");
            this.img2.Images.SetKeyName(12, "12");
            this.img2.Images.SetKeyName(13, "13");
            this.img2.Images.SetKeyName(14, "14");
            this.img2.Images.SetKeyName(15, "15");
            this.img2.Images.SetKeyName(16, "16");
            this.img2.Images.SetKeyName(17, "17");
            this.img2.Images.SetKeyName(18, "18");
            this.img2.Images.SetKeyName(19, "19");
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // cmsPicture
            // 
            this.cmsPicture.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDeleteSelected,
            this.tsmDeleteAll});
            this.cmsPicture.Name = "cmsPicture";
            this.cmsPicture.Size = new System.Drawing.Size(131, 48);
            // 
            // tsmDeleteSelected
            // 
            this.tsmDeleteSelected.Name = "tsmDeleteSelected";
            this.tsmDeleteSelected.Size = new System.Drawing.Size(130, 22);
            this.tsmDeleteSelected.Text = "Delete";
            this.tsmDeleteSelected.Click += new System.EventHandler(this.tsmDeleteSelected_Click);
            // 
            // tsmDeleteAll
            // 
            this.tsmDeleteAll.Name = "tsmDeleteAll";
            this.tsmDeleteAll.Size = new System.Drawing.Size(130, 22);
            this.tsmDeleteAll.Text = "Delete all";
            this.tsmDeleteAll.Click += new System.EventHandler(this.tsmDeleteAll_Click);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.btnPase);
            this.P2.Controls.Add(this.btnCopy);
            this.P2.Controls.Add(this.btnRef1);
            this.P2.Controls.Add(this.btnSave1);
            this.P2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P2.Location = new System.Drawing.Point(0, 646);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(1239, 30);
            this.P2.TabIndex = 0;
            // 
            // btnPase
            // 
            this.btnPase.Location = new System.Drawing.Point(779, 2);
            this.btnPase.Name = "btnPase";
            this.btnPase.Size = new System.Drawing.Size(140, 25);
            this.btnPase.TabIndex = 24;
            this.btnPase.Tag = "3";
            this.btnPase.Text = "Paste panel setting";
            this.btnPase.UseVisualStyleBackColor = true;
            this.btnPase.Click += new System.EventHandler(this.btnPase_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(619, 2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(140, 25);
            this.btnCopy.TabIndex = 23;
            this.btnCopy.Tag = "2";
            this.btnCopy.Text = "Copy panel setting";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(299, 2);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(140, 25);
            this.btnRef1.TabIndex = 22;
            this.btnRef1.Tag = "0";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.btnRef1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(459, 2);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 25);
            this.btnSave1.TabIndex = 21;
            this.btnSave1.Tag = "1";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // FrmADTouchPanle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1239, 676);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmADTouchPanle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmADTouchPanle";
            this.Load += new System.EventHandler(this.FrmADTouchPanle_Load);
            this.Shown += new System.EventHandler(this.FrmADTouchPanle_Shown);
            this.P1.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            this.pnlRoomPage.ResumeLayout(false);
            this.gbRoomsList.ResumeLayout(false);
            this.contextMenuStripDelete.ResumeLayout(false);
            this.pnlRoomAdd.ResumeLayout(false);
            this.PnStyle.ResumeLayout(false);
            this.PnSytyleLeft.ResumeLayout(false);
            this.P26.ResumeLayout(false);
            this.pBground.ResumeLayout(false);
            this.pBground.PerformLayout();
            this.P25.ResumeLayout(false);
            this.P25.PerformLayout();
            this.PnStypeRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.P21.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).EndInit();
            this.pnRcuList.ResumeLayout(false);
            this.pnRcuList.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.P14.ResumeLayout(false);
            this.P16.ResumeLayout(false);
            this.P19.ResumeLayout(false);
            this.P19.PerformLayout();
            this.csm1.ResumeLayout(false);
            this.P13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.pnAdd.ResumeLayout(false);
            this.pnAddScene.ResumeLayout(false);
            this.pnAddScene.PerformLayout();
            this.pnAddDevice.ResumeLayout(false);
            this.pnAddDevice.PerformLayout();
            this.P5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLight)).EndInit();
            this.P3.ResumeLayout(false);
            this.P6.ResumeLayout(false);
            this.cmsPicture.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
