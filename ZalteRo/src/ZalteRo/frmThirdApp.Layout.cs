/*
 * Builds the form's control tree: a room tree on the left, a device menu and toolbar on top, scene
 * and device grids in the centre, and a bus device tree on the right, each wired to handlers in
 * the partial class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using ZalteRo.Properties;
using System.Runtime.Serialization.Json;
using System.Management;
using System.Linq.Expressions;
using System.Web.Script.Serialization;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region Initialize

        /// <summary>
        /// Every container suspends layout before its properties are set and resumes it afterwards,
        /// so docking is computed once. The grids and picture box bracket their setup with
        /// BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThirdApp));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvAll = new System.Windows.Forms.TreeView();
            this.contextMenuStripDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListDevice = new System.Windows.Forms.ImageList(this.components);
            this.tabMode = new System.Windows.Forms.TabControl();
            this.tabManualMode = new System.Windows.Forms.TabPage();
            this.pnlConnetion = new System.Windows.Forms.Panel();
            this.tbLocalPsw = new System.Windows.Forms.TextBox();
            this.lbLocalPsw = new System.Windows.Forms.Label();
            this.ipAddressPreferredServer = new ZalteRo.IPAddressNew();
            this.txtNetDeviceID = new System.Windows.Forms.TextBox();
            this.lbDeviceID = new System.Windows.Forms.Label();
            this.txtNetSubID = new System.Windows.Forms.TextBox();
            this.lbSubnetID = new System.Windows.Forms.Label();
            this.lbMac = new System.Windows.Forms.Label();
            this.tbMACMan = new System.Windows.Forms.MaskedTextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lbport1 = new System.Windows.Forms.Label();
            this.lbPreferredServer = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lbUserName = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lbProjectName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lbGroupName = new System.Windows.Forms.Label();
            this.pnlRoomInfoAndDeviceInfo = new System.Windows.Forms.Panel();
            this.gbCMD = new System.Windows.Forms.GroupBox();
            this.dgvCMD = new System.Windows.Forms.DataGridView();
            this.Status = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvtxtIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtSub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtChn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvchkDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clIconType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clON = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDrySub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDryDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDryNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.clWallAppLightIcon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlRoomInfo = new System.Windows.Forms.Panel();
            this.gbRoomInfo = new System.Windows.Forms.GroupBox();
            this.txtFloor = new System.Windows.Forms.TextBox();
            this.lbFloor = new System.Windows.Forms.Label();
            this.picRoomPicture = new System.Windows.Forms.PictureBox();
            this.lbRoomPicture = new System.Windows.Forms.Label();
            this.txtRoomName = new System.Windows.Forms.TextBox();
            this.lbRoomName = new System.Windows.Forms.Label();
            this.pnlScenenformation = new System.Windows.Forms.Panel();
            this.gbDevA = new System.Windows.Forms.GroupBox();
            this.pnldgvListA = new System.Windows.Forms.Panel();
            this.dgvListA = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripCopyAndPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copy = new System.Windows.Forms.ToolStripMenuItem();
            this.paste = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSceneAddSaveNew = new System.Windows.Forms.Panel();
            this.cbSceneIconBox = new ZalteRo.ComboBoxEx();
            this.tbTemplates = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.btnUpdateA = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.lbTarget = new System.Windows.Forms.Label();
            this.menuStripDevice = new System.Windows.Forms.MenuStrip();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.relayToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.relayToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.relayToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.relayToolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.relayToolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
            this.channelDimmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem240 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRGB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbRGB = new System.Windows.Forms.ToolStripComboBox();
            this.cCTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCCT = new System.Windows.Forms.ToolStripComboBox();
            this.curtainToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.curtainModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemcurtainModel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemcurtainModel4 = new System.Windows.Forms.ToolStripMenuItem();
            this.channelCurtainModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelCurtainModuleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.channelCurtainModuleToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.curtainTrietexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.curtainRollerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rCUCurtainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFan = new System.Windows.Forms.ToolStripMenuItem();
            this.airConditionersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hVACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmbHVACCount = new System.Windows.Forms.ToolStripComboBox();
            this.coolmasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iRACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscPanelAC = new System.Windows.Forms.ToolStripComboBox();
            this.rcuACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aCTechnologyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmbACTechnologyCount = new System.Windows.Forms.ToolStripComboBox();
            this.terrestrialHeatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floorHeatingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floorHeatingPanleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floorHeatingThirdPartyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FloorHeatingThirdPartytscb = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemFreshAir = new System.Windows.Forms.ToolStripMenuItem();
            this.FreshAirtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbFreshAir = new System.Windows.Forms.ToolStripComboBox();
            this.FreshAirThirdPartytoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbFreshAirThirdParty = new System.Windows.Forms.ToolStripComboBox();
            this.onePortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onePortWirelessFRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onePortBusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infraredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmbInfraRed = new System.Windows.Forms.ToolStripComboBox();
            this.MusicStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.electricalControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.securityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddModule = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea4 = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea5 = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea6 = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea7 = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityArea8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSecurityDry = new System.Windows.Forms.ToolStripMenuItem();
            this.cbSecurityDry = new System.Windows.Forms.ToolStripComboBox();
            this.tsmUV = new System.Windows.Forms.ToolStripMenuItem();
            this.universalSwitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbUV = new System.Windows.Forms.ToolStripComboBox();
            this.tVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sTBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRoomScene = new System.Windows.Forms.ToolStripMenuItem();
            this.tscRoomScene = new System.Windows.Forms.ToolStripComboBox();
            this.tsmSpecial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBox = new System.Windows.Forms.ToolStripMenuItem();
            this.SensorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mobileDetectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbMobileDetection = new System.Windows.Forms.ToolStripComboBox();
            this.temperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbTemperature = new System.Windows.Forms.ToolStripComboBox();
            this.humidityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbHumidity = new System.Windows.Forms.ToolStripComboBox();
            this.illuminationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbIllumination = new System.Windows.Forms.ToolStripComboBox();
            this.tVOCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbTVOC = new System.Windows.Forms.ToolStripComboBox();
            this.pM25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbPM25 = new System.Windows.Forms.ToolStripComboBox();
            this.cO2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbCO2 = new System.Windows.Forms.ToolStripComboBox();
            this.lPGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbLPG = new System.Windows.Forms.ToolStripComboBox();
            this.cOH2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbCOH2 = new System.Windows.Forms.ToolStripComboBox();
            this.cH4ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbCH4 = new System.Windows.Forms.ToolStripComboBox();
            this.smokeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbSmoke = new System.Windows.Forms.ToolStripComboBox();
            this.panelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.longXiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doorLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRelayLock = new System.Windows.Forms.ToolStripMenuItem();
            this.cbRelayDoorLock = new System.Windows.Forms.ToolStripComboBox();
            this.yaleDoorLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.hutlonDoorLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thermostaticMixerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbThermostaticMixer = new System.Windows.Forms.ToolStripComboBox();
            this.gbRoomsList = new System.Windows.Forms.GroupBox();
            this.pnlAddRoomAndAddDevice = new System.Windows.Forms.Panel();
            this.toolStripXiaobai = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonXiaobai = new System.Windows.Forms.ToolStripButton();
            this.tsb1 = new System.Windows.Forms.ToolStripButton();
            this.tsb2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChineseEnglish = new System.Windows.Forms.ToolStripButton();
            this.btnAddScene = new System.Windows.Forms.Button();
            this.btnAddRoom = new System.Windows.Forms.Button();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabBus = new System.Windows.Forms.TabPage();
            this.pnOnline = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.tvDevices = new System.Windows.Forms.TreeView();
            this.cmsAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.P9 = new System.Windows.Forms.Panel();
            this.P9Item2 = new System.Windows.Forms.Panel();
            this.P9Item1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgSceneIcon = new System.Windows.Forms.ImageList(this.components);
            this.imgLightIcon = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripDelete.SuspendLayout();
            this.tabMode.SuspendLayout();
            this.tabManualMode.SuspendLayout();
            this.pnlConnetion.SuspendLayout();
            this.pnlRoomInfoAndDeviceInfo.SuspendLayout();
            this.gbCMD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCMD)).BeginInit();
            this.pnlRoomInfo.SuspendLayout();
            this.gbRoomInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRoomPicture)).BeginInit();
            this.pnlScenenformation.SuspendLayout();
            this.gbDevA.SuspendLayout();
            this.pnldgvListA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListA)).BeginInit();
            this.contextMenuStripCopyAndPaste.SuspendLayout();
            this.pnlSceneAddSaveNew.SuspendLayout();
            this.menuStripDevice.SuspendLayout();
            this.gbRoomsList.SuspendLayout();
            this.pnlAddRoomAndAddDevice.SuspendLayout();
            this.toolStripXiaobai.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabBus.SuspendLayout();
            this.pnOnline.SuspendLayout();
            this.P10.SuspendLayout();
            this.cmsAdd.SuspendLayout();
            this.P9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvAll
            // 
            this.tvAll.AllowDrop = true;
            this.tvAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvAll.ContextMenuStrip = this.contextMenuStripDelete;
            this.tvAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAll.HideSelection = false;
            this.tvAll.ImageIndex = 0;
            this.tvAll.ImageList = this.imageListDevice;
            this.tvAll.Location = new System.Drawing.Point(3, 20);
            this.tvAll.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tvAll.Name = "tvAll";
            this.tvAll.SelectedImageIndex = 0;
            this.tvAll.Size = new System.Drawing.Size(247, 618);
            this.tvAll.TabIndex = 6;
            this.tvAll.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.tvAll.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAll_AfterSelect);
            this.tvAll.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.tvAll.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            this.tvAll.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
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
            this.toolStripMenuItemDel.Click += new System.EventHandler(this.toolStripMenuItemDel_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.deleteAllToolStripMenuItem.Text = "Delete All";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // imageListDevice
            // 
            this.imageListDevice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDevice.ImageStream")));
            this.imageListDevice.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDevice.Images.SetKeyName(0, "设备.png");
            this.imageListDevice.Images.SetKeyName(1, "场景.png");
            this.imageListDevice.Images.SetKeyName(2, "灯光.png");
            this.imageListDevice.Images.SetKeyName(3, "开关.png");
            this.imageListDevice.Images.SetKeyName(4, "窗帘.png");
            this.imageListDevice.Images.SetKeyName(5, "红外.png");
            this.imageListDevice.Images.SetKeyName(6, "风扇.png");
            this.imageListDevice.Images.SetKeyName(7, "关.png");
            this.imageListDevice.Images.SetKeyName(8, "家电.png");
            this.imageListDevice.Images.SetKeyName(9, "开.png");
            this.imageListDevice.Images.SetKeyName(10, "空调.png");
            this.imageListDevice.Images.SetKeyName(11, "设备.png");
            this.imageListDevice.Images.SetKeyName(12, "停止.png");
            this.imageListDevice.Images.SetKeyName(13, "一端口交换机.png");
            this.imageListDevice.Images.SetKeyName(14, "音乐.png");
            this.imageListDevice.Images.SetKeyName(15, "地热.png");
            this.imageListDevice.Images.SetKeyName(16, "Device.png");
            this.imageListDevice.Images.SetKeyName(17, "Device.png");
            this.imageListDevice.Images.SetKeyName(18, "Device.png");
            this.imageListDevice.Images.SetKeyName(19, "Device.png");
            this.imageListDevice.Images.SetKeyName(20, "黄.png");
            this.imageListDevice.Images.SetKeyName(21, "Device.png");
            this.imageListDevice.Images.SetKeyName(22, "Lamp.png");
            this.imageListDevice.Images.SetKeyName(23, "Device.png");
            this.imageListDevice.Images.SetKeyName(24, "Scene.png");
            this.imageListDevice.Images.SetKeyName(25, "Scene.png");
            this.imageListDevice.Images.SetKeyName(26, "Device.png");
            this.imageListDevice.Images.SetKeyName(27, "Button.png");
            this.imageListDevice.Images.SetKeyName(28, "Device.png");
            this.imageListDevice.Images.SetKeyName(29, "Device.png");
            this.imageListDevice.Images.SetKeyName(30, "Device.png");
            this.imageListDevice.Images.SetKeyName(31, "doorLock.png");
            this.imageListDevice.Images.SetKeyName(32, "FreshAir.png");
            this.imageListDevice.Images.SetKeyName(33, "Thermostatic Mixer.png");
            // 
            // tabMode
            // 
            this.tabMode.Controls.Add(this.tabManualMode);
            this.tabMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMode.Location = new System.Drawing.Point(253, 42);
            this.tabMode.Name = "tabMode";
            this.tabMode.SelectedIndex = 0;
            this.tabMode.Size = new System.Drawing.Size(832, 599);
            this.tabMode.TabIndex = 11;
            this.tabMode.SelectedIndexChanged += new System.EventHandler(this.tabMode_SelectedIndexChanged);
            // 
            // tabManualMode
            // 
            this.tabManualMode.BackColor = System.Drawing.Color.White;
            this.tabManualMode.Controls.Add(this.pnlConnetion);
            this.tabManualMode.Controls.Add(this.pnlRoomInfoAndDeviceInfo);
            this.tabManualMode.Controls.Add(this.pnlScenenformation);
            this.tabManualMode.Location = new System.Drawing.Point(4, 24);
            this.tabManualMode.Name = "tabManualMode";
            this.tabManualMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabManualMode.Size = new System.Drawing.Size(824, 571);
            this.tabManualMode.TabIndex = 0;
            this.tabManualMode.Text = "Manual mode";
            // 
            // pnlConnetion
            // 
            this.pnlConnetion.Controls.Add(this.tbLocalPsw);
            this.pnlConnetion.Controls.Add(this.lbLocalPsw);
            this.pnlConnetion.Controls.Add(this.ipAddressPreferredServer);
            this.pnlConnetion.Controls.Add(this.txtNetDeviceID);
            this.pnlConnetion.Controls.Add(this.lbDeviceID);
            this.pnlConnetion.Controls.Add(this.txtNetSubID);
            this.pnlConnetion.Controls.Add(this.lbSubnetID);
            this.pnlConnetion.Controls.Add(this.lbMac);
            this.pnlConnetion.Controls.Add(this.tbMACMan);
            this.pnlConnetion.Controls.Add(this.txtPort);
            this.pnlConnetion.Controls.Add(this.lbport1);
            this.pnlConnetion.Controls.Add(this.lbPreferredServer);
            this.pnlConnetion.Controls.Add(this.txtPassword);
            this.pnlConnetion.Controls.Add(this.lbPassword);
            this.pnlConnetion.Controls.Add(this.txtUserName);
            this.pnlConnetion.Controls.Add(this.lbUserName);
            this.pnlConnetion.Controls.Add(this.txtProjectName);
            this.pnlConnetion.Controls.Add(this.lbProjectName);
            this.pnlConnetion.Controls.Add(this.txtGroupName);
            this.pnlConnetion.Controls.Add(this.lbGroupName);
            this.pnlConnetion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlConnetion.Location = new System.Drawing.Point(3, 348);
            this.pnlConnetion.Name = "pnlConnetion";
            this.pnlConnetion.Size = new System.Drawing.Size(818, 220);
            this.pnlConnetion.TabIndex = 8;
            this.pnlConnetion.Visible = false;
            // 
            // tbLocalPsw
            // 
            this.tbLocalPsw.Location = new System.Drawing.Point(549, 36);
            this.tbLocalPsw.Name = "tbLocalPsw";
            this.tbLocalPsw.Size = new System.Drawing.Size(100, 24);
            this.tbLocalPsw.TabIndex = 168;
            this.tbLocalPsw.Visible = false;
            this.tbLocalPsw.TextChanged += new System.EventHandler(this.tbLocalPsw_TextChanged);
            // 
            // lbLocalPsw
            // 
            this.lbLocalPsw.AutoSize = true;
            this.lbLocalPsw.Location = new System.Drawing.Point(449, 40);
            this.lbLocalPsw.Name = "lbLocalPsw";
            this.lbLocalPsw.Size = new System.Drawing.Size(97, 17);
            this.lbLocalPsw.TabIndex = 167;
            this.lbLocalPsw.Text = "Local Password:";
            this.lbLocalPsw.Visible = false;
            // 
            // ipAddressPreferredServer
            // 
            this.ipAddressPreferredServer.Font = new System.Drawing.Font("Calibri", 10F);
            this.ipAddressPreferredServer.Location = new System.Drawing.Point(200, 151);
            this.ipAddressPreferredServer.Name = "ipAddressPreferredServer";
            this.ipAddressPreferredServer.Size = new System.Drawing.Size(239, 25);
            this.ipAddressPreferredServer.TabIndex = 166;
            this.ipAddressPreferredServer.UserControlText = "0.0.0.0";
            this.ipAddressPreferredServer.Visible = false;
            // 
            // txtNetDeviceID
            // 
            this.txtNetDeviceID.Location = new System.Drawing.Point(549, 3);
            this.txtNetDeviceID.MaxLength = 3;
            this.txtNetDeviceID.Name = "txtNetDeviceID";
            this.txtNetDeviceID.Size = new System.Drawing.Size(100, 24);
            this.txtNetDeviceID.TabIndex = 165;
            this.txtNetDeviceID.Text = "0";
            this.txtNetDeviceID.TextChanged += new System.EventHandler(this.txtNetDeviceID_Leave);
            this.txtNetDeviceID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtNetDeviceID.Leave += new System.EventHandler(this.txtNetDeviceID_Leave);
            // 
            // lbDeviceID
            // 
            this.lbDeviceID.AutoSize = true;
            this.lbDeviceID.Location = new System.Drawing.Point(449, 7);
            this.lbDeviceID.Name = "lbDeviceID";
            this.lbDeviceID.Size = new System.Drawing.Size(66, 17);
            this.lbDeviceID.TabIndex = 164;
            this.lbDeviceID.Text = "Device ID:";
            // 
            // txtNetSubID
            // 
            this.txtNetSubID.Location = new System.Drawing.Point(200, 3);
            this.txtNetSubID.MaxLength = 3;
            this.txtNetSubID.Name = "txtNetSubID";
            this.txtNetSubID.Size = new System.Drawing.Size(153, 24);
            this.txtNetSubID.TabIndex = 163;
            this.txtNetSubID.Text = "0";
            this.txtNetSubID.TextChanged += new System.EventHandler(this.txtNetSubID_Leave);
            this.txtNetSubID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtNetSubID.Leave += new System.EventHandler(this.txtNetSubID_Leave);
            // 
            // lbSubnetID
            // 
            this.lbSubnetID.AutoSize = true;
            this.lbSubnetID.Location = new System.Drawing.Point(81, 7);
            this.lbSubnetID.Name = "lbSubnetID";
            this.lbSubnetID.Size = new System.Drawing.Size(67, 17);
            this.lbSubnetID.TabIndex = 162;
            this.lbSubnetID.Text = "Subnet ID:";
            // 
            // lbMac
            // 
            this.lbMac.AutoSize = true;
            this.lbMac.Location = new System.Drawing.Point(81, 40);
            this.lbMac.Name = "lbMac";
            this.lbMac.Size = new System.Drawing.Size(39, 17);
            this.lbMac.TabIndex = 161;
            this.lbMac.Text = "MAC:";
            // 
            // tbMACMan
            // 
            this.tbMACMan.Location = new System.Drawing.Point(200, 36);
            this.tbMACMan.Mask = "AA.AA.AA.AA.AA.AA.AA.AA";
            this.tbMACMan.Name = "tbMACMan";
            this.tbMACMan.PromptChar = ' ';
            this.tbMACMan.Size = new System.Drawing.Size(153, 24);
            this.tbMACMan.TabIndex = 160;
            this.tbMACMan.Text = "0000000000000000";
            this.tbMACMan.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.tbMACMan_MaskInputRejected);
            this.tbMACMan.Leave += new System.EventHandler(this.tbMACMan_Leave);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(549, 151);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 24);
            this.txtPort.TabIndex = 11;
            this.txtPort.Text = "9999";
            this.txtPort.Visible = false;
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            // 
            // lbport1
            // 
            this.lbport1.AutoSize = true;
            this.lbport1.Location = new System.Drawing.Point(449, 155);
            this.lbport1.Name = "lbport1";
            this.lbport1.Size = new System.Drawing.Size(36, 17);
            this.lbport1.TabIndex = 10;
            this.lbport1.Text = "Port:";
            this.lbport1.Visible = false;
            // 
            // lbPreferredServer
            // 
            this.lbPreferredServer.AutoSize = true;
            this.lbPreferredServer.Location = new System.Drawing.Point(81, 155);
            this.lbPreferredServer.Name = "lbPreferredServer";
            this.lbPreferredServer.Size = new System.Drawing.Size(104, 17);
            this.lbPreferredServer.TabIndex = 9;
            this.lbPreferredServer.Text = "Preferred server:";
            this.lbPreferredServer.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(549, 112);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 24);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.Visible = false;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(449, 115);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(65, 17);
            this.lbPassword.TabIndex = 6;
            this.lbPassword.Text = "Password:";
            this.lbPassword.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(200, 115);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(239, 24);
            this.txtUserName.TabIndex = 5;
            this.txtUserName.Visible = false;
            this.txtUserName.TextChanged += new System.EventHandler(this.tbUser_TextChanged);
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Location = new System.Drawing.Point(81, 115);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(73, 17);
            this.lbUserName.TabIndex = 4;
            this.lbUserName.Text = "User name:";
            this.lbUserName.Visible = false;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(200, 75);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(443, 24);
            this.txtProjectName.TabIndex = 3;
            this.txtProjectName.Visible = false;
            this.txtProjectName.TextChanged += new System.EventHandler(this.tbProject_TextChanged);
            // 
            // lbProjectName
            // 
            this.lbProjectName.AutoSize = true;
            this.lbProjectName.Location = new System.Drawing.Point(81, 75);
            this.lbProjectName.Name = "lbProjectName";
            this.lbProjectName.Size = new System.Drawing.Size(87, 17);
            this.lbProjectName.TabIndex = 2;
            this.lbProjectName.Text = "Project name:";
            this.lbProjectName.Visible = false;
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(200, 40);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(443, 24);
            this.txtGroupName.TabIndex = 1;
            this.txtGroupName.Visible = false;
            this.txtGroupName.TextChanged += new System.EventHandler(this.tbGroup_TextChanged);
            // 
            // lbGroupName
            // 
            this.lbGroupName.AutoSize = true;
            this.lbGroupName.Location = new System.Drawing.Point(81, 40);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(82, 17);
            this.lbGroupName.TabIndex = 0;
            this.lbGroupName.Text = "Group name:";
            this.lbGroupName.Visible = false;
            // 
            // pnlRoomInfoAndDeviceInfo
            // 
            this.pnlRoomInfoAndDeviceInfo.Controls.Add(this.gbCMD);
            this.pnlRoomInfoAndDeviceInfo.Controls.Add(this.pnlRoomInfo);
            this.pnlRoomInfoAndDeviceInfo.Location = new System.Drawing.Point(15, 153);
            this.pnlRoomInfoAndDeviceInfo.Name = "pnlRoomInfoAndDeviceInfo";
            this.pnlRoomInfoAndDeviceInfo.Size = new System.Drawing.Size(766, 319);
            this.pnlRoomInfoAndDeviceInfo.TabIndex = 7;
            // 
            // gbCMD
            // 
            this.gbCMD.Controls.Add(this.dgvCMD);
            this.gbCMD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCMD.Location = new System.Drawing.Point(0, 103);
            this.gbCMD.Name = "gbCMD";
            this.gbCMD.Size = new System.Drawing.Size(766, 216);
            this.gbCMD.TabIndex = 0;
            this.gbCMD.TabStop = false;
            this.gbCMD.Text = "Device information";
            // 
            // dgvCMD
            // 
            this.dgvCMD.AllowUserToAddRows = false;
            this.dgvCMD.AllowUserToDeleteRows = false;
            this.dgvCMD.AllowUserToResizeRows = false;
            this.dgvCMD.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCMD.BackgroundColor = System.Drawing.Color.White;
            this.dgvCMD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCMD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCMD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCMD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Status,
            this.dgvtxtIndex,
            this.dgvtxtSub,
            this.dgvtxtDev,
            this.dgvtxtChn,
            this.dgvtxtStatus,
            this.dgvtxtRemark,
            this.dgvchkDisplay,
            this.clIconType,
            this.clON,
            this.clOff,
            this.clDrySub,
            this.clDryDev,
            this.clDryNo,
            this.clDelete,
            this.clWallAppLightIcon});
            this.dgvCMD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCMD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCMD.EnableHeadersVisualStyles = false;
            this.dgvCMD.Location = new System.Drawing.Point(3, 20);
            this.dgvCMD.Name = "dgvCMD";
            this.dgvCMD.RowHeadersVisible = false;
            this.dgvCMD.RowTemplate.Height = 27;
            this.dgvCMD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCMD.Size = new System.Drawing.Size(760, 193);
            this.dgvCMD.TabIndex = 0;
            this.dgvCMD.EditModeChanged += new System.EventHandler(this.dgvCMD_EditModeChanged);
            this.dgvCMD.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCMD_CellClick);
            this.dgvCMD.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCMD_CellContentClick);
            this.dgvCMD.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCMD_CellValueChanged);
            this.dgvCMD.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCMD_CurrentCellDirtyStateChanged);
            this.dgvCMD.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvCMD_EditingControlShowing);
            this.dgvCMD.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCMD_RowEnter);
            this.dgvCMD.ImeModeChanged += new System.EventHandler(this.dgvCMD_ImeModeChanged);
            // 
            // Status
            // 
            this.Status.FillWeight = 30.45685F;
            this.Status.HeaderText = "";
            this.Status.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Status.Name = "Status";
            // 
            // dgvtxtIndex
            // 
            this.dgvtxtIndex.HeaderText = "Index";
            this.dgvtxtIndex.MaxInputLength = 20;
            this.dgvtxtIndex.Name = "dgvtxtIndex";
            this.dgvtxtIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvtxtIndex.Visible = false;
            // 
            // dgvtxtSub
            // 
            this.dgvtxtSub.FillWeight = 113.9086F;
            this.dgvtxtSub.HeaderText = "Subnet ID";
            this.dgvtxtSub.MaxInputLength = 3;
            this.dgvtxtSub.Name = "dgvtxtSub";
            this.dgvtxtSub.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtDev
            // 
            this.dgvtxtDev.FillWeight = 113.9086F;
            this.dgvtxtDev.HeaderText = "Device ID";
            this.dgvtxtDev.MaxInputLength = 3;
            this.dgvtxtDev.Name = "dgvtxtDev";
            this.dgvtxtDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtChn
            // 
            this.dgvtxtChn.FillWeight = 113.9086F;
            this.dgvtxtChn.HeaderText = "Chn.";
            this.dgvtxtChn.MaxInputLength = 3;
            this.dgvtxtChn.Name = "dgvtxtChn";
            this.dgvtxtChn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtStatus
            // 
            this.dgvtxtStatus.FillWeight = 113.9086F;
            this.dgvtxtStatus.HeaderText = "Status";
            this.dgvtxtStatus.Name = "dgvtxtStatus";
            this.dgvtxtStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtRemark
            // 
            this.dgvtxtRemark.HeaderText = "Remark";
            this.dgvtxtRemark.Name = "dgvtxtRemark";
            this.dgvtxtRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvchkDisplay
            // 
            this.dgvchkDisplay.FillWeight = 113.9086F;
            this.dgvchkDisplay.HeaderText = "Upload";
            this.dgvchkDisplay.Name = "dgvchkDisplay";
            // 
            // clIconType
            // 
            this.clIconType.HeaderText = "Icon type";
            this.clIconType.Name = "clIconType";
            this.clIconType.ReadOnly = true;
            this.clIconType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clIconType.Visible = false;
            // 
            // clON
            // 
            this.clON.HeaderText = "OFF hint";
            this.clON.Name = "clON";
            this.clON.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clON.Visible = false;
            // 
            // clOff
            // 
            this.clOff.HeaderText = "ON hint";
            this.clOff.Name = "clOff";
            this.clOff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clOff.Visible = false;
            // 
            // clDrySub
            // 
            this.clDrySub.HeaderText = "Dry contact subnet ID";
            this.clDrySub.MaxInputLength = 3;
            this.clDrySub.Name = "clDrySub";
            this.clDrySub.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clDrySub.Visible = false;
            // 
            // clDryDev
            // 
            this.clDryDev.HeaderText = "Dry contact device ID";
            this.clDryDev.MaxInputLength = 3;
            this.clDryDev.Name = "clDryDev";
            this.clDryDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clDryDev.Visible = false;
            // 
            // clDryNo
            // 
            this.clDryNo.HeaderText = "Dyr contact no.";
            this.clDryNo.MaxInputLength = 3;
            this.clDryNo.Name = "clDryNo";
            this.clDryNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clDryNo.Visible = false;
            // 
            // clDelete
            // 
            this.clDelete.HeaderText = "Delete";
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            this.clDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clDelete.Visible = false;
            // 
            // clWallAppLightIcon
            // 
            this.clWallAppLightIcon.HeaderText = "Icon";
            this.clWallAppLightIcon.Name = "clWallAppLightIcon";
            this.clWallAppLightIcon.Visible = false;
            // 
            // pnlRoomInfo
            // 
            this.pnlRoomInfo.Controls.Add(this.gbRoomInfo);
            this.pnlRoomInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRoomInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlRoomInfo.Name = "pnlRoomInfo";
            this.pnlRoomInfo.Size = new System.Drawing.Size(766, 103);
            this.pnlRoomInfo.TabIndex = 1;
            // 
            // gbRoomInfo
            // 
            this.gbRoomInfo.Controls.Add(this.txtFloor);
            this.gbRoomInfo.Controls.Add(this.lbFloor);
            this.gbRoomInfo.Controls.Add(this.picRoomPicture);
            this.gbRoomInfo.Controls.Add(this.lbRoomPicture);
            this.gbRoomInfo.Controls.Add(this.txtRoomName);
            this.gbRoomInfo.Controls.Add(this.lbRoomName);
            this.gbRoomInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRoomInfo.Location = new System.Drawing.Point(0, 0);
            this.gbRoomInfo.Name = "gbRoomInfo";
            this.gbRoomInfo.Size = new System.Drawing.Size(766, 103);
            this.gbRoomInfo.TabIndex = 0;
            this.gbRoomInfo.TabStop = false;
            this.gbRoomInfo.Text = "Room information";
            // 
            // txtFloor
            // 
            this.txtFloor.Location = new System.Drawing.Point(306, 48);
            this.txtFloor.Name = "txtFloor";
            this.txtFloor.Size = new System.Drawing.Size(95, 24);
            this.txtFloor.TabIndex = 6;
            this.txtFloor.TextChanged += new System.EventHandler(this.txtFloor_TextChanged);
            this.txtFloor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTemplates_KeyPress);
            // 
            // lbFloor
            // 
            this.lbFloor.AutoSize = true;
            this.lbFloor.Location = new System.Drawing.Point(254, 51);
            this.lbFloor.Name = "lbFloor";
            this.lbFloor.Size = new System.Drawing.Size(40, 17);
            this.lbFloor.TabIndex = 5;
            this.lbFloor.Text = "Floor:";
            // 
            // picRoomPicture
            // 
            this.picRoomPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picRoomPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRoomPicture.Location = new System.Drawing.Point(559, 30);
            this.picRoomPicture.Name = "picRoomPicture";
            this.picRoomPicture.Size = new System.Drawing.Size(70, 70);
            this.picRoomPicture.TabIndex = 4;
            this.picRoomPicture.TabStop = false;
            this.picRoomPicture.Visible = false;
            this.picRoomPicture.Click += new System.EventHandler(this.picRoomPicture_Click);
            // 
            // lbRoomPicture
            // 
            this.lbRoomPicture.AutoSize = true;
            this.lbRoomPicture.Location = new System.Drawing.Point(439, 54);
            this.lbRoomPicture.Name = "lbRoomPicture";
            this.lbRoomPicture.Size = new System.Drawing.Size(88, 17);
            this.lbRoomPicture.TabIndex = 3;
            this.lbRoomPicture.Text = "Room picture:";
            this.lbRoomPicture.Visible = false;
            // 
            // txtRoomName
            // 
            this.txtRoomName.Location = new System.Drawing.Point(120, 48);
            this.txtRoomName.Name = "txtRoomName";
            this.txtRoomName.Size = new System.Drawing.Size(95, 24);
            this.txtRoomName.TabIndex = 1;
            this.txtRoomName.TextChanged += new System.EventHandler(this.txtRoomName_TextChanged);
            this.txtRoomName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTemplates_KeyPress);
            // 
            // lbRoomName
            // 
            this.lbRoomName.AutoSize = true;
            this.lbRoomName.Location = new System.Drawing.Point(6, 53);
            this.lbRoomName.Name = "lbRoomName";
            this.lbRoomName.Size = new System.Drawing.Size(80, 17);
            this.lbRoomName.TabIndex = 0;
            this.lbRoomName.Text = "Room name:";
            // 
            // pnlScenenformation
            // 
            this.pnlScenenformation.Controls.Add(this.gbDevA);
            this.pnlScenenformation.Location = new System.Drawing.Point(50, 6);
            this.pnlScenenformation.Name = "pnlScenenformation";
            this.pnlScenenformation.Size = new System.Drawing.Size(772, 194);
            this.pnlScenenformation.TabIndex = 6;
            // 
            // gbDevA
            // 
            this.gbDevA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbDevA.Controls.Add(this.pnldgvListA);
            this.gbDevA.Controls.Add(this.pnlSceneAddSaveNew);
            this.gbDevA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDevA.Location = new System.Drawing.Point(0, 0);
            this.gbDevA.Name = "gbDevA";
            this.gbDevA.Size = new System.Drawing.Size(772, 194);
            this.gbDevA.TabIndex = 1;
            this.gbDevA.TabStop = false;
            this.gbDevA.Text = "Scene setting";
            // 
            // pnldgvListA
            // 
            this.pnldgvListA.Controls.Add(this.dgvListA);
            this.pnldgvListA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnldgvListA.Location = new System.Drawing.Point(3, 61);
            this.pnldgvListA.Name = "pnldgvListA";
            this.pnldgvListA.Size = new System.Drawing.Size(766, 130);
            this.pnldgvListA.TabIndex = 4;
            // 
            // dgvListA
            // 
            this.dgvListA.AllowDrop = true;
            this.dgvListA.AllowUserToAddRows = false;
            this.dgvListA.AllowUserToResizeRows = false;
            this.dgvListA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListA.BackgroundColor = System.Drawing.Color.White;
            this.dgvListA.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvListA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvListA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvListA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl5,
            this.cl6,
            this.cl7,
            this.cl8});
            this.dgvListA.ContextMenuStrip = this.contextMenuStripCopyAndPaste;
            this.dgvListA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListA.EnableHeadersVisualStyles = false;
            this.dgvListA.Location = new System.Drawing.Point(0, 0);
            this.dgvListA.Name = "dgvListA";
            this.dgvListA.ReadOnly = true;
            this.dgvListA.RowHeadersVisible = false;
            this.dgvListA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListA.Size = new System.Drawing.Size(766, 130);
            this.dgvListA.TabIndex = 1;
            this.dgvListA.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListA_CellClick);
            this.dgvListA.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListA_CellContentClick);
            this.dgvListA.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvListA_RowsAdded);
            this.dgvListA.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvListA_RowsRemoved);
            // 
            // cl1
            // 
            this.cl1.HeaderText = "ID";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            this.cl2.HeaderText = "Subnet ID";
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            this.cl3.HeaderText = "Device ID";
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            this.cl4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl4.HeaderText = "Type";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl5
            // 
            this.cl5.HeaderText = "Param1";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl6
            // 
            this.cl6.HeaderText = "Param2";
            this.cl6.Name = "cl6";
            this.cl6.ReadOnly = true;
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl7
            // 
            this.cl7.HeaderText = "Param3";
            this.cl7.Name = "cl7";
            this.cl7.ReadOnly = true;
            this.cl7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl8
            // 
            this.cl8.HeaderText = "Param4";
            this.cl8.Name = "cl8";
            this.cl8.ReadOnly = true;
            this.cl8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl8.Visible = false;
            // 
            // contextMenuStripCopyAndPaste
            // 
            this.contextMenuStripCopyAndPaste.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripCopyAndPaste.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripCopyAndPaste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copy,
            this.paste});
            this.contextMenuStripCopyAndPaste.Name = "contextMenuStrip1";
            this.contextMenuStripCopyAndPaste.Size = new System.Drawing.Size(150, 48);
            // 
            // copy
            // 
            this.copy.Font = new System.Drawing.Font("Calibri", 10F);
            this.copy.Name = "copy";
            this.copy.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C);
            this.copy.Size = new System.Drawing.Size(149, 22);
            this.copy.Text = "Copy";
            this.copy.Click += new System.EventHandler(this.copy_Click);
            // 
            // paste
            // 
            this.paste.Font = new System.Drawing.Font("Calibri", 10F);
            this.paste.Name = "paste";
            this.paste.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V);
            this.paste.Size = new System.Drawing.Size(149, 22);
            this.paste.Text = "Paste";
            this.paste.Click += new System.EventHandler(this.paste_Click);
            // 
            // pnlSceneAddSaveNew
            // 
            this.pnlSceneAddSaveNew.Controls.Add(this.cbSceneIconBox);
            this.pnlSceneAddSaveNew.Controls.Add(this.tbTemplates);
            this.pnlSceneAddSaveNew.Controls.Add(this.lbName);
            this.pnlSceneAddSaveNew.Controls.Add(this.btnUpdateA);
            this.pnlSceneAddSaveNew.Controls.Add(this.btnSure);
            this.pnlSceneAddSaveNew.Controls.Add(this.txtFrm);
            this.pnlSceneAddSaveNew.Controls.Add(this.lbTarget);
            this.pnlSceneAddSaveNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSceneAddSaveNew.Location = new System.Drawing.Point(3, 20);
            this.pnlSceneAddSaveNew.Name = "pnlSceneAddSaveNew";
            this.pnlSceneAddSaveNew.Size = new System.Drawing.Size(766, 41);
            this.pnlSceneAddSaveNew.TabIndex = 3;
            // 
            // cbSceneIconBox
            // 
            this.cbSceneIconBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbSceneIconBox.FormattingEnabled = true;
            this.cbSceneIconBox.ImageList = null;
            this.cbSceneIconBox.Location = new System.Drawing.Point(219, 5);
            this.cbSceneIconBox.Name = "cbSceneIconBox";
            this.cbSceneIconBox.Size = new System.Drawing.Size(121, 25);
            this.cbSceneIconBox.TabIndex = 148;
            this.cbSceneIconBox.SelectedIndexChanged += new System.EventHandler(this.cbSceneIconBox_SelectedIndexChanged);
            // 
            // tbTemplates
            // 
            this.tbTemplates.CausesValidation = false;
            this.tbTemplates.Location = new System.Drawing.Point(95, 5);
            this.tbTemplates.Name = "tbTemplates";
            this.tbTemplates.Size = new System.Drawing.Size(116, 24);
            this.tbTemplates.TabIndex = 147;
            this.tbTemplates.TextChanged += new System.EventHandler(this.tbTemplates_TextChanged);
            this.tbTemplates.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTemplates_KeyPress);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(9, 8);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(80, 17);
            this.lbName.TabIndex = 146;
            this.lbName.Text = "Scene name:";
            // 
            // btnUpdateA
            // 
            this.btnUpdateA.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnUpdateA.Location = new System.Drawing.Point(533, 5);
            this.btnUpdateA.Name = "btnUpdateA";
            this.btnUpdateA.Size = new System.Drawing.Size(58, 28);
            this.btnUpdateA.TabIndex = 141;
            this.btnUpdateA.UseVisualStyleBackColor = true;
            this.btnUpdateA.Click += new System.EventHandler(this.btnUpdateA_Click);
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(464, 5);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(58, 28);
            this.btnSure.TabIndex = 5;
            this.btnSure.Text = "+";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // txtFrm
            // 
            this.txtFrm.Location = new System.Drawing.Point(393, 6);
            this.txtFrm.MaxLength = 3;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(56, 24);
            this.txtFrm.TabIndex = 3;
            this.txtFrm.Text = "1";
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Location = new System.Drawing.Point(353, 9);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(34, 17);
            this.lbTarget.TabIndex = 0;
            this.lbTarget.Text = "Add:";
            // 
            // menuStripDevice
            // 
            this.menuStripDevice.AutoSize = false;
            this.menuStripDevice.BackColor = System.Drawing.Color.White;
            this.menuStripDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.menuStripDevice.Font = new System.Drawing.Font("Calibri", 10F);
            this.menuStripDevice.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStripDevice.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStripDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem});
            this.menuStripDevice.Location = new System.Drawing.Point(180, 0);
            this.menuStripDevice.Name = "menuStripDevice";
            this.menuStripDevice.Size = new System.Drawing.Size(154, 40);
            this.menuStripDevice.TabIndex = 12;
            this.menuStripDevice.Text = "menuStrip2";
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.AutoSize = false;
            this.deviceToolStripMenuItem.CheckOnClick = true;
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.relayToolStripMenuItem,
            this.dimmerToolStripMenuItem,
            this.tsmRGB,
            this.cCTToolStripMenuItem,
            this.curtainToolStripMenuItem3,
            this.tsmiFan,
            this.airConditionersToolStripMenuItem,
            this.terrestrialHeatToolStripMenuItem,
            this.toolStripMenuItemFreshAir,
            this.onePortToolStripMenuItem,
            this.infraredToolStripMenuItem,
            this.MusicStripMenuItem1,
            this.electricalControlToolStripMenuItem,
            this.securityToolStripMenuItem,
            this.tsmUV,
            this.tsmRoomScene,
            this.tsmSpecial,
            this.tsmBox,
            this.SensorToolStripMenuItem,
            this.panelToolStripMenuItem,
            this.longXiToolStripMenuItem,
            this.doorLockToolStripMenuItem,
            this.thermostaticMixerToolStripMenuItem});
            this.deviceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deviceToolStripMenuItem.Image")));
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.deviceToolStripMenuItem.Text = "Add device";
            this.deviceToolStripMenuItem.ToolTipText = "Add Device";
            // 
            // relayToolStripMenuItem
            // 
            this.relayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.relayToolStripMenuItem3,
            this.relayToolStripMenuItem4,
            this.relayToolStripMenuItem8,
            this.relayToolStripMenuItem12,
            this.relayToolStripMenuItem16,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.relayToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("relayToolStripMenuItem.Image")));
            this.relayToolStripMenuItem.Name = "relayToolStripMenuItem";
            this.relayToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.relayToolStripMenuItem.Tag = "1";
            this.relayToolStripMenuItem.Text = "Relay";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem10.Tag = "1";
            this.toolStripMenuItem10.Text = "1 Channel relay";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // relayToolStripMenuItem3
            // 
            this.relayToolStripMenuItem3.Name = "relayToolStripMenuItem3";
            this.relayToolStripMenuItem3.Size = new System.Drawing.Size(169, 22);
            this.relayToolStripMenuItem3.Tag = "1";
            this.relayToolStripMenuItem3.Text = "3 Channel relay";
            this.relayToolStripMenuItem3.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // relayToolStripMenuItem4
            // 
            this.relayToolStripMenuItem4.Name = "relayToolStripMenuItem4";
            this.relayToolStripMenuItem4.Size = new System.Drawing.Size(169, 22);
            this.relayToolStripMenuItem4.Tag = "1";
            this.relayToolStripMenuItem4.Text = "4 Channel relay";
            this.relayToolStripMenuItem4.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // relayToolStripMenuItem8
            // 
            this.relayToolStripMenuItem8.Name = "relayToolStripMenuItem8";
            this.relayToolStripMenuItem8.Size = new System.Drawing.Size(169, 22);
            this.relayToolStripMenuItem8.Tag = "1";
            this.relayToolStripMenuItem8.Text = "8 Channel relay";
            this.relayToolStripMenuItem8.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // relayToolStripMenuItem12
            // 
            this.relayToolStripMenuItem12.Name = "relayToolStripMenuItem12";
            this.relayToolStripMenuItem12.Size = new System.Drawing.Size(169, 22);
            this.relayToolStripMenuItem12.Tag = "1";
            this.relayToolStripMenuItem12.Text = "12 Channel relay";
            this.relayToolStripMenuItem12.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // relayToolStripMenuItem16
            // 
            this.relayToolStripMenuItem16.Name = "relayToolStripMenuItem16";
            this.relayToolStripMenuItem16.Size = new System.Drawing.Size(169, 22);
            this.relayToolStripMenuItem16.Tag = "1";
            this.relayToolStripMenuItem16.Text = "16 Channel relay";
            this.relayToolStripMenuItem16.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem6.Tag = "1";
            this.toolStripMenuItem6.Text = "22 Channel relay";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem7.Tag = "1";
            this.toolStripMenuItem7.Text = "48 Channel relay";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.relayToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem
            // 
            this.dimmerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dimmerToolStripMenuItem1,
            this.dimmerToolStripMenuItem2,
            this.dimmerToolStripMenuItem3,
            this.dimmerToolStripMenuItem4,
            this.dimmerToolStripMenuItem6,
            this.dimmerToolStripMenuItem48,
            this.channelDimmerToolStripMenuItem,
            this.dimmerToolStripMenuItem240});
            this.dimmerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dimmerToolStripMenuItem.Image")));
            this.dimmerToolStripMenuItem.Name = "dimmerToolStripMenuItem";
            this.dimmerToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.dimmerToolStripMenuItem.Tag = "1";
            this.dimmerToolStripMenuItem.Text = "Dimmer";
            // 
            // dimmerToolStripMenuItem1
            // 
            this.dimmerToolStripMenuItem1.Name = "dimmerToolStripMenuItem1";
            this.dimmerToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.dimmerToolStripMenuItem1.Tag = "0";
            this.dimmerToolStripMenuItem1.Text = "1 Channel dimmer";
            this.dimmerToolStripMenuItem1.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem2
            // 
            this.dimmerToolStripMenuItem2.Name = "dimmerToolStripMenuItem2";
            this.dimmerToolStripMenuItem2.Size = new System.Drawing.Size(192, 22);
            this.dimmerToolStripMenuItem2.Tag = "0";
            this.dimmerToolStripMenuItem2.Text = "2 Channel dimmer";
            this.dimmerToolStripMenuItem2.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem3
            // 
            this.dimmerToolStripMenuItem3.Name = "dimmerToolStripMenuItem3";
            this.dimmerToolStripMenuItem3.Size = new System.Drawing.Size(192, 22);
            this.dimmerToolStripMenuItem3.Tag = "0";
            this.dimmerToolStripMenuItem3.Text = "3 Channel dimmer";
            this.dimmerToolStripMenuItem3.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem4
            // 
            this.dimmerToolStripMenuItem4.Name = "dimmerToolStripMenuItem4";
            this.dimmerToolStripMenuItem4.Size = new System.Drawing.Size(192, 22);
            this.dimmerToolStripMenuItem4.Tag = "0";
            this.dimmerToolStripMenuItem4.Text = "4 Channel dimmer";
            this.dimmerToolStripMenuItem4.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem6
            // 
            this.dimmerToolStripMenuItem6.Name = "dimmerToolStripMenuItem6";
            this.dimmerToolStripMenuItem6.Size = new System.Drawing.Size(192, 22);
            this.dimmerToolStripMenuItem6.Tag = "0";
            this.dimmerToolStripMenuItem6.Text = "6 Channel dimmer";
            this.dimmerToolStripMenuItem6.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem48
            // 
            this.dimmerToolStripMenuItem48.Name = "dimmerToolStripMenuItem48";
            this.dimmerToolStripMenuItem48.Size = new System.Drawing.Size(192, 22);
            this.dimmerToolStripMenuItem48.Tag = "0";
            this.dimmerToolStripMenuItem48.Text = "48 Channel dimmer";
            this.dimmerToolStripMenuItem48.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // channelDimmerToolStripMenuItem
            // 
            this.channelDimmerToolStripMenuItem.Name = "channelDimmerToolStripMenuItem";
            this.channelDimmerToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.channelDimmerToolStripMenuItem.Tag = "0";
            this.channelDimmerToolStripMenuItem.Text = "64 Channel dimmer";
            this.channelDimmerToolStripMenuItem.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem240
            // 
            this.dimmerToolStripMenuItem240.Name = "dimmerToolStripMenuItem240";
            this.dimmerToolStripMenuItem240.Size = new System.Drawing.Size(192, 22);
            this.dimmerToolStripMenuItem240.Tag = "0";
            this.dimmerToolStripMenuItem240.Text = "240 Channel dimmer";
            this.dimmerToolStripMenuItem240.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // tsmRGB
            // 
            this.tsmRGB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRGB});
            this.tsmRGB.Image = ((System.Drawing.Image)(resources.GetObject("tsmRGB.Image")));
            this.tsmRGB.Name = "tsmRGB";
            this.tsmRGB.Size = new System.Drawing.Size(216, 26);
            this.tsmRGB.Tag = "3";
            this.tsmRGB.Text = "RGB";
            this.tsmRGB.Click += new System.EventHandler(this.tsmRGB_Click);
            // 
            // tsbRGB
            // 
            this.tsbRGB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbRGB.Name = "tsbRGB";
            this.tsbRGB.Size = new System.Drawing.Size(121, 25);
            this.tsbRGB.Tag = "3";
            this.tsbRGB.SelectedIndexChanged += new System.EventHandler(this.tsbRGB_SelectedIndexChanged);
            // 
            // cCTToolStripMenuItem
            // 
            this.cCTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCCT});
            this.cCTToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cCTToolStripMenuItem.Image")));
            this.cCTToolStripMenuItem.Name = "cCTToolStripMenuItem";
            this.cCTToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.cCTToolStripMenuItem.Text = "CCT";
            // 
            // tsbCCT
            // 
            this.tsbCCT.Name = "tsbCCT";
            this.tsbCCT.Size = new System.Drawing.Size(121, 25);
            this.tsbCCT.SelectedIndexChanged += new System.EventHandler(this.tsbCCT_SelectedIndexChanged);
            this.tsbCCT.Click += new System.EventHandler(this.tsbCCT_Click);
            // 
            // curtainToolStripMenuItem3
            // 
            this.curtainToolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.curtainModelToolStripMenuItem,
            this.curtainTrietexToolStripMenuItem,
            this.curtainRollerToolStripMenuItem,
            this.rCUCurtainToolStripMenuItem});
            this.curtainToolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("curtainToolStripMenuItem3.Image")));
            this.curtainToolStripMenuItem3.Name = "curtainToolStripMenuItem3";
            this.curtainToolStripMenuItem3.Size = new System.Drawing.Size(216, 26);
            this.curtainToolStripMenuItem3.Text = "Curtain";
            // 
            // curtainModelToolStripMenuItem
            // 
            this.curtainModelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemcurtainModel2,
            this.toolStripMenuItem1,
            this.toolStripMenuItem5,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.toolStripMenuItem8,
            this.toolStripMenuItemcurtainModel4,
            this.channelCurtainModuleToolStripMenuItem,
            this.channelCurtainModuleToolStripMenuItem1,
            this.channelCurtainModuleToolStripMenuItem2});
            this.curtainModelToolStripMenuItem.Name = "curtainModelToolStripMenuItem";
            this.curtainModelToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.curtainModelToolStripMenuItem.Tag = "2";
            this.curtainModelToolStripMenuItem.Text = "Curtain module";
            // 
            // toolStripMenuItemcurtainModel2
            // 
            this.toolStripMenuItemcurtainModel2.Name = "toolStripMenuItemcurtainModel2";
            this.toolStripMenuItemcurtainModel2.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemcurtainModel2.Tag = "2";
            this.toolStripMenuItemcurtainModel2.Text = "2 Channel Curtain module";
            this.toolStripMenuItemcurtainModel2.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem1.Tag = "2";
            this.toolStripMenuItem1.Text = "3 Channel Curtain module";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem5.Tag = "2";
            this.toolStripMenuItem5.Text = "4 Channel curtain module";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem4.Tag = "2";
            this.toolStripMenuItem4.Text = "5 Channel curtain module";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem3.Tag = "2";
            this.toolStripMenuItem3.Text = "6 Channel curtain module";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem2.Tag = "2";
            this.toolStripMenuItem2.Text = "7 Channel curtain module";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem8.Tag = "2";
            this.toolStripMenuItem8.Text = "8 Channel curtain module";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // toolStripMenuItemcurtainModel4
            // 
            this.toolStripMenuItemcurtainModel4.Name = "toolStripMenuItemcurtainModel4";
            this.toolStripMenuItemcurtainModel4.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemcurtainModel4.Tag = "2";
            this.toolStripMenuItemcurtainModel4.Text = "16 Channel curtain module";
            this.toolStripMenuItemcurtainModel4.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // channelCurtainModuleToolStripMenuItem
            // 
            this.channelCurtainModuleToolStripMenuItem.Name = "channelCurtainModuleToolStripMenuItem";
            this.channelCurtainModuleToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.channelCurtainModuleToolStripMenuItem.Tag = "2";
            this.channelCurtainModuleToolStripMenuItem.Text = "18 Channel curtain module";
            this.channelCurtainModuleToolStripMenuItem.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // channelCurtainModuleToolStripMenuItem1
            // 
            this.channelCurtainModuleToolStripMenuItem1.Name = "channelCurtainModuleToolStripMenuItem1";
            this.channelCurtainModuleToolStripMenuItem1.Size = new System.Drawing.Size(226, 22);
            this.channelCurtainModuleToolStripMenuItem1.Tag = "2";
            this.channelCurtainModuleToolStripMenuItem1.Text = "32 Channel curtain module";
            this.channelCurtainModuleToolStripMenuItem1.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // channelCurtainModuleToolStripMenuItem2
            // 
            this.channelCurtainModuleToolStripMenuItem2.Name = "channelCurtainModuleToolStripMenuItem2";
            this.channelCurtainModuleToolStripMenuItem2.Size = new System.Drawing.Size(226, 22);
            this.channelCurtainModuleToolStripMenuItem2.Tag = "2";
            this.channelCurtainModuleToolStripMenuItem2.Text = "36 Channel curtain module";
            this.channelCurtainModuleToolStripMenuItem2.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // curtainTrietexToolStripMenuItem
            // 
            this.curtainTrietexToolStripMenuItem.Name = "curtainTrietexToolStripMenuItem";
            this.curtainTrietexToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.curtainTrietexToolStripMenuItem.Tag = "0";
            this.curtainTrietexToolStripMenuItem.Text = "Retractable curtain";
            this.curtainTrietexToolStripMenuItem.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // curtainRollerToolStripMenuItem
            // 
            this.curtainRollerToolStripMenuItem.Name = "curtainRollerToolStripMenuItem";
            this.curtainRollerToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.curtainRollerToolStripMenuItem.Tag = "1";
            this.curtainRollerToolStripMenuItem.Text = "Roller curtain";
            this.curtainRollerToolStripMenuItem.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // rCUCurtainToolStripMenuItem
            // 
            this.rCUCurtainToolStripMenuItem.Name = "rCUCurtainToolStripMenuItem";
            this.rCUCurtainToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.rCUCurtainToolStripMenuItem.Tag = "100";
            this.rCUCurtainToolStripMenuItem.Text = "RCU curtain";
            this.rCUCurtainToolStripMenuItem.Visible = false;
            this.rCUCurtainToolStripMenuItem.Click += new System.EventHandler(this.curtainToolStripMenuItem_Click);
            // 
            // tsmiFan
            // 
            this.tsmiFan.Image = ((System.Drawing.Image)(resources.GetObject("tsmiFan.Image")));
            this.tsmiFan.Name = "tsmiFan";
            this.tsmiFan.Size = new System.Drawing.Size(216, 26);
            this.tsmiFan.Tag = "7";
            this.tsmiFan.Text = "Fan";
            this.tsmiFan.Click += new System.EventHandler(this.tsmiFan_Click);
            // 
            // airConditionersToolStripMenuItem
            // 
            this.airConditionersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hVACToolStripMenuItem,
            this.coolmasterToolStripMenuItem,
            this.iRACToolStripMenuItem,
            this.panelACToolStripMenuItem,
            this.rcuACToolStripMenuItem,
            this.aCTechnologyToolStripMenuItem});
            this.airConditionersToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("airConditionersToolStripMenuItem.Image")));
            this.airConditionersToolStripMenuItem.Name = "airConditionersToolStripMenuItem";
            this.airConditionersToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.airConditionersToolStripMenuItem.Tag = "7";
            this.airConditionersToolStripMenuItem.Text = "AC";
            this.airConditionersToolStripMenuItem.Click += new System.EventHandler(this.airConditionersToolStripMenuItem_Click);
            // 
            // hVACToolStripMenuItem
            // 
            this.hVACToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmbHVACCount});
            this.hVACToolStripMenuItem.Name = "hVACToolStripMenuItem";
            this.hVACToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.hVACToolStripMenuItem.Tag = "0";
            this.hVACToolStripMenuItem.Text = "HVAC";
            // 
            // tscmbHVACCount
            // 
            this.tscmbHVACCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbHVACCount.Font = new System.Drawing.Font("Calibri", 10F);
            this.tscmbHVACCount.Name = "tscmbHVACCount";
            this.tscmbHVACCount.Size = new System.Drawing.Size(121, 25);
            this.tscmbHVACCount.ToolTipText = "HVAC Count";
            this.tscmbHVACCount.SelectedIndexChanged += new System.EventHandler(this.tscmbHVACCount_SelectedIndexChanged);
            // 
            // coolmasterToolStripMenuItem
            // 
            this.coolmasterToolStripMenuItem.Name = "coolmasterToolStripMenuItem";
            this.coolmasterToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.coolmasterToolStripMenuItem.Tag = "1";
            this.coolmasterToolStripMenuItem.Text = "Coolmaster";
            this.coolmasterToolStripMenuItem.Visible = false;
            this.coolmasterToolStripMenuItem.Click += new System.EventHandler(this.hVACToolStripMenuItem_Click);
            // 
            // iRACToolStripMenuItem
            // 
            this.iRACToolStripMenuItem.Name = "iRACToolStripMenuItem";
            this.iRACToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.iRACToolStripMenuItem.Tag = "2";
            this.iRACToolStripMenuItem.Text = "IR-AC";
            this.iRACToolStripMenuItem.Click += new System.EventHandler(this.hVACToolStripMenuItem_Click);
            // 
            // panelACToolStripMenuItem
            // 
            this.panelACToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscPanelAC});
            this.panelACToolStripMenuItem.Name = "panelACToolStripMenuItem";
            this.panelACToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.panelACToolStripMenuItem.Tag = "3";
            this.panelACToolStripMenuItem.Text = "Panel AC";
            // 
            // tscPanelAC
            // 
            this.tscPanelAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscPanelAC.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.tscPanelAC.Name = "tscPanelAC";
            this.tscPanelAC.Size = new System.Drawing.Size(121, 25);
            this.tscPanelAC.SelectedIndexChanged += new System.EventHandler(this.tscPanelAC_SelectedIndexChanged);
            // 
            // rcuACToolStripMenuItem
            // 
            this.rcuACToolStripMenuItem.Name = "rcuACToolStripMenuItem";
            this.rcuACToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.rcuACToolStripMenuItem.Tag = "100";
            this.rcuACToolStripMenuItem.Text = "Rcu AC";
            this.rcuACToolStripMenuItem.Click += new System.EventHandler(this.hVACToolStripMenuItem_Click);
            // 
            // aCTechnologyToolStripMenuItem
            // 
            this.aCTechnologyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmbACTechnologyCount});
            this.aCTechnologyToolStripMenuItem.Name = "aCTechnologyToolStripMenuItem";
            this.aCTechnologyToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.aCTechnologyToolStripMenuItem.Text = "AC Technology";
            // 
            // tscmbACTechnologyCount
            // 
            this.tscmbACTechnologyCount.Name = "tscmbACTechnologyCount";
            this.tscmbACTechnologyCount.Size = new System.Drawing.Size(121, 25);
            this.tscmbACTechnologyCount.SelectedIndexChanged += new System.EventHandler(this.tscmbACTechnologyCount_SelectedIndexChanged);
            // 
            // terrestrialHeatToolStripMenuItem
            // 
            this.terrestrialHeatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.floorHeatingToolStripMenuItem,
            this.floorHeatingPanleToolStripMenuItem,
            this.floorHeatingThirdPartyToolStripMenuItem});
            this.terrestrialHeatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("terrestrialHeatToolStripMenuItem.Image")));
            this.terrestrialHeatToolStripMenuItem.Name = "terrestrialHeatToolStripMenuItem";
            this.terrestrialHeatToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.terrestrialHeatToolStripMenuItem.Tag = "8";
            this.terrestrialHeatToolStripMenuItem.Text = "Floor heating";
            this.terrestrialHeatToolStripMenuItem.ToolTipText = "Floor heating";
            // 
            // floorHeatingToolStripMenuItem
            // 
            this.floorHeatingToolStripMenuItem.Name = "floorHeatingToolStripMenuItem";
            this.floorHeatingToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.floorHeatingToolStripMenuItem.Tag = "0";
            this.floorHeatingToolStripMenuItem.Text = "Floor heating module";
            this.floorHeatingToolStripMenuItem.Click += new System.EventHandler(this.terrestrialHeatToolStripMenuItem_Click);
            // 
            // floorHeatingPanleToolStripMenuItem
            // 
            this.floorHeatingPanleToolStripMenuItem.Name = "floorHeatingPanleToolStripMenuItem";
            this.floorHeatingPanleToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.floorHeatingPanleToolStripMenuItem.Tag = "1";
            this.floorHeatingPanleToolStripMenuItem.Text = "Floor heating Panel";
            this.floorHeatingPanleToolStripMenuItem.Click += new System.EventHandler(this.floorHeatingPanleToolStripMenuItem_Click);
            // 
            // floorHeatingThirdPartyToolStripMenuItem
            // 
            this.floorHeatingThirdPartyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FloorHeatingThirdPartytscb});
            this.floorHeatingThirdPartyToolStripMenuItem.Name = "floorHeatingThirdPartyToolStripMenuItem";
            this.floorHeatingThirdPartyToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.floorHeatingThirdPartyToolStripMenuItem.Tag = "3";
            this.floorHeatingThirdPartyToolStripMenuItem.Text = "Floor heating Third Party";
            this.floorHeatingThirdPartyToolStripMenuItem.Click += new System.EventHandler(this.floorHeatingThirdPartyToolStripMenuItem_Click);
            // 
            // FloorHeatingThirdPartytscb
            // 
            this.FloorHeatingThirdPartytscb.Name = "FloorHeatingThirdPartytscb";
            this.FloorHeatingThirdPartytscb.Size = new System.Drawing.Size(121, 25);
            this.FloorHeatingThirdPartytscb.Tag = "3";
            this.FloorHeatingThirdPartytscb.SelectedIndexChanged += new System.EventHandler(this.FloorHeatingThirdPartytscb_SelectedIndexChanged);
            // 
            // toolStripMenuItemFreshAir
            // 
            this.toolStripMenuItemFreshAir.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FreshAirtoolStripMenuItem,
            this.FreshAirThirdPartytoolStripMenuItem});
            this.toolStripMenuItemFreshAir.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemFreshAir.Image")));
            this.toolStripMenuItemFreshAir.Name = "toolStripMenuItemFreshAir";
            this.toolStripMenuItemFreshAir.Size = new System.Drawing.Size(216, 26);
            this.toolStripMenuItemFreshAir.Tag = "8";
            this.toolStripMenuItemFreshAir.Text = "Fresh Air";
            this.toolStripMenuItemFreshAir.ToolTipText = "Floor heating";
            // 
            // FreshAirtoolStripMenuItem
            // 
            this.FreshAirtoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbFreshAir});
            this.FreshAirtoolStripMenuItem.Name = "FreshAirtoolStripMenuItem";
            this.FreshAirtoolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.FreshAirtoolStripMenuItem.Tag = "0";
            this.FreshAirtoolStripMenuItem.Text = "Fresh Air";
            this.FreshAirtoolStripMenuItem.Click += new System.EventHandler(this.FreshAirtoolStripMenuItem_Click);
            // 
            // tscbFreshAir
            // 
            this.tscbFreshAir.Name = "tscbFreshAir";
            this.tscbFreshAir.Size = new System.Drawing.Size(121, 25);
            this.tscbFreshAir.Tag = "0";
            this.tscbFreshAir.SelectedIndexChanged += new System.EventHandler(this.tscbFreshAir_SelectedIndexChanged);
            this.tscbFreshAir.Click += new System.EventHandler(this.tscbFreshAir_Click);
            // 
            // FreshAirThirdPartytoolStripMenuItem
            // 
            this.FreshAirThirdPartytoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbFreshAirThirdParty});
            this.FreshAirThirdPartytoolStripMenuItem.Name = "FreshAirThirdPartytoolStripMenuItem";
            this.FreshAirThirdPartytoolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.FreshAirThirdPartytoolStripMenuItem.Tag = "1";
            this.FreshAirThirdPartytoolStripMenuItem.Text = "Fresh Air Third Party";
            this.FreshAirThirdPartytoolStripMenuItem.Click += new System.EventHandler(this.FreshAirThirdPartytoolStripMenuItem_Click);
            // 
            // tscbFreshAirThirdParty
            // 
            this.tscbFreshAirThirdParty.Name = "tscbFreshAirThirdParty";
            this.tscbFreshAirThirdParty.Size = new System.Drawing.Size(121, 25);
            this.tscbFreshAirThirdParty.Tag = "1";
            this.tscbFreshAirThirdParty.SelectedIndexChanged += new System.EventHandler(this.tscbFreshAirThirdParty_SelectedIndexChanged);
            // 
            // onePortToolStripMenuItem
            // 
            this.onePortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onePortWirelessFRToolStripMenuItem,
            this.onePortBusToolStripMenuItem});
            this.onePortToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("onePortToolStripMenuItem.Image")));
            this.onePortToolStripMenuItem.Name = "onePortToolStripMenuItem";
            this.onePortToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.onePortToolStripMenuItem.Tag = "254";
            this.onePortToolStripMenuItem.Text = "OneIP";
            this.onePortToolStripMenuItem.ToolTipText = "OneIP";
            // 
            // onePortWirelessFRToolStripMenuItem
            // 
            this.onePortWirelessFRToolStripMenuItem.Name = "onePortWirelessFRToolStripMenuItem";
            this.onePortWirelessFRToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.onePortWirelessFRToolStripMenuItem.Tag = "1";
            this.onePortWirelessFRToolStripMenuItem.Text = "OneIP wireless";
            this.onePortWirelessFRToolStripMenuItem.ToolTipText = "OneIP wireless";
            this.onePortWirelessFRToolStripMenuItem.Click += new System.EventHandler(this.onePortWirelessFRToolStripMenuItem_Click);
            // 
            // onePortBusToolStripMenuItem
            // 
            this.onePortBusToolStripMenuItem.Name = "onePortBusToolStripMenuItem";
            this.onePortBusToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.onePortBusToolStripMenuItem.Tag = "0";
            this.onePortBusToolStripMenuItem.Text = "OnePortBus";
            this.onePortBusToolStripMenuItem.ToolTipText = "OnePortBus";
            this.onePortBusToolStripMenuItem.Click += new System.EventHandler(this.onePortWirelessFRToolStripMenuItem_Click);
            // 
            // infraredToolStripMenuItem
            // 
            this.infraredToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmbInfraRed});
            this.infraredToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("infraredToolStripMenuItem.Image")));
            this.infraredToolStripMenuItem.Name = "infraredToolStripMenuItem";
            this.infraredToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.infraredToolStripMenuItem.Text = "IR";
            // 
            // tscmbInfraRed
            // 
            this.tscmbInfraRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbInfraRed.Font = new System.Drawing.Font("Calibri", 10F);
            this.tscmbInfraRed.Name = "tscmbInfraRed";
            this.tscmbInfraRed.Size = new System.Drawing.Size(121, 25);
            this.tscmbInfraRed.SelectedIndexChanged += new System.EventHandler(this.tscmbInfraRed_SelectedIndexChanged);
            // 
            // MusicStripMenuItem1
            // 
            this.MusicStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("MusicStripMenuItem1.Image")));
            this.MusicStripMenuItem1.Name = "MusicStripMenuItem1";
            this.MusicStripMenuItem1.Size = new System.Drawing.Size(216, 26);
            this.MusicStripMenuItem1.Tag = "9";
            this.MusicStripMenuItem1.Text = "Music";
            this.MusicStripMenuItem1.ToolTipText = "Music";
            this.MusicStripMenuItem1.Click += new System.EventHandler(this.MusicStripMenuItem1_Click);
            // 
            // electricalControlToolStripMenuItem
            // 
            this.electricalControlToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("electricalControlToolStripMenuItem.Image")));
            this.electricalControlToolStripMenuItem.Name = "electricalControlToolStripMenuItem";
            this.electricalControlToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.electricalControlToolStripMenuItem.Text = "Electrical";
            this.electricalControlToolStripMenuItem.ToolTipText = "Electrical";
            this.electricalControlToolStripMenuItem.Visible = false;
            this.electricalControlToolStripMenuItem.Click += new System.EventHandler(this.electricalControlToolStripMenuItem_Click);
            // 
            // securityToolStripMenuItem
            // 
            this.securityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAddModule,
            this.SecurityArea1,
            this.SecurityArea2,
            this.SecurityArea3,
            this.SecurityArea4,
            this.SecurityArea5,
            this.SecurityArea6,
            this.SecurityArea7,
            this.SecurityArea8,
            this.tsmSecurityDry});
            this.securityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("securityToolStripMenuItem.Image")));
            this.securityToolStripMenuItem.Name = "securityToolStripMenuItem";
            this.securityToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.securityToolStripMenuItem.Tag = "10";
            this.securityToolStripMenuItem.Text = "Security";
            // 
            // tsmAddModule
            // 
            this.tsmAddModule.Name = "tsmAddModule";
            this.tsmAddModule.Size = new System.Drawing.Size(190, 22);
            this.tsmAddModule.Text = "Add security module";
            this.tsmAddModule.Click += new System.EventHandler(this.tsmAddModule_Click);
            // 
            // SecurityArea1
            // 
            this.SecurityArea1.Name = "SecurityArea1";
            this.SecurityArea1.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea1.Tag = "1";
            this.SecurityArea1.Text = "Area 1";
            this.SecurityArea1.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // SecurityArea2
            // 
            this.SecurityArea2.Name = "SecurityArea2";
            this.SecurityArea2.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea2.Tag = "2";
            this.SecurityArea2.Text = "Area 2";
            this.SecurityArea2.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // SecurityArea3
            // 
            this.SecurityArea3.Name = "SecurityArea3";
            this.SecurityArea3.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea3.Tag = "3";
            this.SecurityArea3.Text = "Area 3";
            this.SecurityArea3.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // SecurityArea4
            // 
            this.SecurityArea4.Name = "SecurityArea4";
            this.SecurityArea4.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea4.Tag = "4";
            this.SecurityArea4.Text = "Area 4";
            this.SecurityArea4.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // SecurityArea5
            // 
            this.SecurityArea5.Name = "SecurityArea5";
            this.SecurityArea5.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea5.Tag = "5";
            this.SecurityArea5.Text = "Area 5";
            this.SecurityArea5.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // SecurityArea6
            // 
            this.SecurityArea6.Name = "SecurityArea6";
            this.SecurityArea6.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea6.Tag = "6";
            this.SecurityArea6.Text = "Area 6";
            this.SecurityArea6.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // SecurityArea7
            // 
            this.SecurityArea7.Name = "SecurityArea7";
            this.SecurityArea7.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea7.Tag = "7";
            this.SecurityArea7.Text = "Area 7";
            this.SecurityArea7.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // SecurityArea8
            // 
            this.SecurityArea8.Name = "SecurityArea8";
            this.SecurityArea8.Size = new System.Drawing.Size(190, 22);
            this.SecurityArea8.Tag = "8";
            this.SecurityArea8.Text = "Area 8";
            this.SecurityArea8.Click += new System.EventHandler(this.SecurityArea1_Click);
            // 
            // tsmSecurityDry
            // 
            this.tsmSecurityDry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbSecurityDry});
            this.tsmSecurityDry.Name = "tsmSecurityDry";
            this.tsmSecurityDry.Size = new System.Drawing.Size(190, 22);
            this.tsmSecurityDry.Text = "Add dry contact";
            // 
            // cbSecurityDry
            // 
            this.cbSecurityDry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecurityDry.Name = "cbSecurityDry";
            this.cbSecurityDry.Size = new System.Drawing.Size(121, 25);
            this.cbSecurityDry.SelectedIndexChanged += new System.EventHandler(this.cbSecurityDry_SelectedIndexChanged);
            // 
            // tsmUV
            // 
            this.tsmUV.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.universalSwitchToolStripMenuItem,
            this.tVToolStripMenuItem,
            this.sTBToolStripMenuItem});
            this.tsmUV.Image = ((System.Drawing.Image)(resources.GetObject("tsmUV.Image")));
            this.tsmUV.Name = "tsmUV";
            this.tsmUV.Size = new System.Drawing.Size(216, 26);
            this.tsmUV.Text = "Universal device";
            this.tsmUV.Click += new System.EventHandler(this.tsmUV_Click);
            // 
            // universalSwitchToolStripMenuItem
            // 
            this.universalSwitchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbUV});
            this.universalSwitchToolStripMenuItem.Name = "universalSwitchToolStripMenuItem";
            this.universalSwitchToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.universalSwitchToolStripMenuItem.Text = "Universal switch";
            // 
            // cbUV
            // 
            this.cbUV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUV.Name = "cbUV";
            this.cbUV.Size = new System.Drawing.Size(121, 25);
            this.cbUV.SelectedIndexChanged += new System.EventHandler(this.cbUV_SelectedIndexChanged);
            // 
            // tVToolStripMenuItem
            // 
            this.tVToolStripMenuItem.Name = "tVToolStripMenuItem";
            this.tVToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.tVToolStripMenuItem.Tag = "4";
            this.tVToolStripMenuItem.Text = "TV";
            this.tVToolStripMenuItem.Click += new System.EventHandler(this.tVToolStripMenuItem_Click);
            // 
            // sTBToolStripMenuItem
            // 
            this.sTBToolStripMenuItem.Name = "sTBToolStripMenuItem";
            this.sTBToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.sTBToolStripMenuItem.Tag = "2";
            this.sTBToolStripMenuItem.Text = "Set top box";
            this.sTBToolStripMenuItem.Click += new System.EventHandler(this.tVToolStripMenuItem_Click);
            // 
            // tsmRoomScene
            // 
            this.tsmRoomScene.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscRoomScene});
            this.tsmRoomScene.Image = ((System.Drawing.Image)(resources.GetObject("tsmRoomScene.Image")));
            this.tsmRoomScene.Name = "tsmRoomScene";
            this.tsmRoomScene.Size = new System.Drawing.Size(216, 26);
            this.tsmRoomScene.Text = "Room scene";
            this.tsmRoomScene.Click += new System.EventHandler(this.tsmRoomScene_Click);
            // 
            // tscRoomScene
            // 
            this.tscRoomScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscRoomScene.Name = "tscRoomScene";
            this.tscRoomScene.Size = new System.Drawing.Size(121, 25);
            this.tscRoomScene.SelectedIndexChanged += new System.EventHandler(this.tsmRoomScene_Click);
            // 
            // tsmSpecial
            // 
            this.tsmSpecial.Image = ((System.Drawing.Image)(resources.GetObject("tsmSpecial.Image")));
            this.tsmSpecial.Name = "tsmSpecial";
            this.tsmSpecial.Size = new System.Drawing.Size(216, 26);
            this.tsmSpecial.Text = "10\" screen special scene";
            this.tsmSpecial.Click += new System.EventHandler(this.tsmSpecial_Click);
            // 
            // tsmBox
            // 
            this.tsmBox.Image = ((System.Drawing.Image)(resources.GetObject("tsmBox.Image")));
            this.tsmBox.Name = "tsmBox";
            this.tsmBox.Size = new System.Drawing.Size(216, 26);
            this.tsmBox.Text = "Set top box";
            this.tsmBox.Visible = false;
            this.tsmBox.Click += new System.EventHandler(this.tsmBox_Click);
            // 
            // SensorToolStripMenuItem
            // 
            this.SensorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mobileDetectionToolStripMenuItem,
            this.temperatureToolStripMenuItem,
            this.humidityToolStripMenuItem,
            this.illuminationToolStripMenuItem,
            this.tVOCToolStripMenuItem,
            this.pM25ToolStripMenuItem,
            this.cO2ToolStripMenuItem,
            this.lPGToolStripMenuItem,
            this.cOH2ToolStripMenuItem,
            this.cH4ToolStripMenuItem1,
            this.smokeToolStripMenuItem});
            this.SensorToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SensorToolStripMenuItem.Image")));
            this.SensorToolStripMenuItem.Name = "SensorToolStripMenuItem";
            this.SensorToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.SensorToolStripMenuItem.Text = "Sensor";
            this.SensorToolStripMenuItem.Click += new System.EventHandler(this.dgvCMD_EditModeChanged);
            // 
            // mobileDetectionToolStripMenuItem
            // 
            this.mobileDetectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbMobileDetection});
            this.mobileDetectionToolStripMenuItem.Name = "mobileDetectionToolStripMenuItem";
            this.mobileDetectionToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mobileDetectionToolStripMenuItem.Text = "Mobile Detection";
            // 
            // tscbMobileDetection
            // 
            this.tscbMobileDetection.Name = "tscbMobileDetection";
            this.tscbMobileDetection.Size = new System.Drawing.Size(121, 25);
            this.tscbMobileDetection.Tag = "1";
            this.tscbMobileDetection.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // temperatureToolStripMenuItem
            // 
            this.temperatureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbTemperature});
            this.temperatureToolStripMenuItem.Name = "temperatureToolStripMenuItem";
            this.temperatureToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.temperatureToolStripMenuItem.Text = "Temperature";
            // 
            // tscbTemperature
            // 
            this.tscbTemperature.Name = "tscbTemperature";
            this.tscbTemperature.Size = new System.Drawing.Size(121, 25);
            this.tscbTemperature.Tag = "2";
            this.tscbTemperature.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // humidityToolStripMenuItem
            // 
            this.humidityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbHumidity});
            this.humidityToolStripMenuItem.Name = "humidityToolStripMenuItem";
            this.humidityToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.humidityToolStripMenuItem.Text = "Humidity";
            // 
            // tscbHumidity
            // 
            this.tscbHumidity.Name = "tscbHumidity";
            this.tscbHumidity.Size = new System.Drawing.Size(121, 25);
            this.tscbHumidity.Tag = "3";
            this.tscbHumidity.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // illuminationToolStripMenuItem
            // 
            this.illuminationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbIllumination});
            this.illuminationToolStripMenuItem.Name = "illuminationToolStripMenuItem";
            this.illuminationToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.illuminationToolStripMenuItem.Text = "Illumination";
            this.illuminationToolStripMenuItem.Click += new System.EventHandler(this.illuminationToolStripMenuItem_Click);
            // 
            // tscbIllumination
            // 
            this.tscbIllumination.Name = "tscbIllumination";
            this.tscbIllumination.Size = new System.Drawing.Size(121, 25);
            this.tscbIllumination.Tag = "4";
            this.tscbIllumination.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // tVOCToolStripMenuItem
            // 
            this.tVOCToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbTVOC});
            this.tVOCToolStripMenuItem.Name = "tVOCToolStripMenuItem";
            this.tVOCToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.tVOCToolStripMenuItem.Text = "TVOC";
            // 
            // tscbTVOC
            // 
            this.tscbTVOC.Name = "tscbTVOC";
            this.tscbTVOC.Size = new System.Drawing.Size(121, 25);
            this.tscbTVOC.Tag = "5";
            this.tscbTVOC.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // pM25ToolStripMenuItem
            // 
            this.pM25ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbPM25});
            this.pM25ToolStripMenuItem.Name = "pM25ToolStripMenuItem";
            this.pM25ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.pM25ToolStripMenuItem.Tag = "";
            this.pM25ToolStripMenuItem.Text = "PM2.5";
            // 
            // tscbPM25
            // 
            this.tscbPM25.Name = "tscbPM25";
            this.tscbPM25.Size = new System.Drawing.Size(121, 25);
            this.tscbPM25.Tag = "6";
            this.tscbPM25.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // cO2ToolStripMenuItem
            // 
            this.cO2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbCO2});
            this.cO2ToolStripMenuItem.Name = "cO2ToolStripMenuItem";
            this.cO2ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.cO2ToolStripMenuItem.Text = "CO2";
            // 
            // tscbCO2
            // 
            this.tscbCO2.Name = "tscbCO2";
            this.tscbCO2.Size = new System.Drawing.Size(121, 25);
            this.tscbCO2.Tag = "7";
            this.tscbCO2.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // lPGToolStripMenuItem
            // 
            this.lPGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbLPG});
            this.lPGToolStripMenuItem.Name = "lPGToolStripMenuItem";
            this.lPGToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.lPGToolStripMenuItem.Text = "LPG";
            this.lPGToolStripMenuItem.Visible = false;
            // 
            // tscbLPG
            // 
            this.tscbLPG.Name = "tscbLPG";
            this.tscbLPG.Size = new System.Drawing.Size(121, 25);
            this.tscbLPG.Tag = "8";
            this.tscbLPG.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // cOH2ToolStripMenuItem
            // 
            this.cOH2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbCOH2});
            this.cOH2ToolStripMenuItem.Name = "cOH2ToolStripMenuItem";
            this.cOH2ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.cOH2ToolStripMenuItem.Text = "COH2";
            this.cOH2ToolStripMenuItem.Visible = false;
            // 
            // tscbCOH2
            // 
            this.tscbCOH2.Name = "tscbCOH2";
            this.tscbCOH2.Size = new System.Drawing.Size(121, 25);
            this.tscbCOH2.Tag = "9";
            this.tscbCOH2.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // cH4ToolStripMenuItem1
            // 
            this.cH4ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbCH4});
            this.cH4ToolStripMenuItem1.Name = "cH4ToolStripMenuItem1";
            this.cH4ToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.cH4ToolStripMenuItem1.Text = "CH4";
            this.cH4ToolStripMenuItem1.Visible = false;
            // 
            // tscbCH4
            // 
            this.tscbCH4.Name = "tscbCH4";
            this.tscbCH4.Size = new System.Drawing.Size(121, 25);
            this.tscbCH4.Tag = "10";
            this.tscbCH4.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // smokeToolStripMenuItem
            // 
            this.smokeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbSmoke});
            this.smokeToolStripMenuItem.Name = "smokeToolStripMenuItem";
            this.smokeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.smokeToolStripMenuItem.Tag = "";
            this.smokeToolStripMenuItem.Text = "Smoke";
            this.smokeToolStripMenuItem.Visible = false;
            // 
            // tscbSmoke
            // 
            this.tscbSmoke.Name = "tscbSmoke";
            this.tscbSmoke.Size = new System.Drawing.Size(121, 25);
            this.tscbSmoke.Tag = "11";
            this.tscbSmoke.SelectedIndexChanged += new System.EventHandler(this.tscbMobileDetection_SelectedIndexChanged);
            // 
            // panelToolStripMenuItem
            // 
            this.panelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("panelToolStripMenuItem.Image")));
            this.panelToolStripMenuItem.Name = "panelToolStripMenuItem";
            this.panelToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.panelToolStripMenuItem.Tag = "50";
            this.panelToolStripMenuItem.Text = "Panel";
            this.panelToolStripMenuItem.Click += new System.EventHandler(this.panelToolStripMenuItem_Click);
            // 
            // longXiToolStripMenuItem
            // 
            this.longXiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("longXiToolStripMenuItem.Image")));
            this.longXiToolStripMenuItem.Name = "longXiToolStripMenuItem";
            this.longXiToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.longXiToolStripMenuItem.Text = "Long xi";
            this.longXiToolStripMenuItem.Visible = false;
            this.longXiToolStripMenuItem.Click += new System.EventHandler(this.longXiToolStripMenuItem_Click);
            // 
            // doorLockToolStripMenuItem
            // 
            this.doorLockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRelayLock,
            this.yaleDoorLockToolStripMenuItem,
            this.toolStripMenuItem9,
            this.hutlonDoorLockToolStripMenuItem});
            this.doorLockToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("doorLockToolStripMenuItem.Image")));
            this.doorLockToolStripMenuItem.Name = "doorLockToolStripMenuItem";
            this.doorLockToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.doorLockToolStripMenuItem.Text = "Door Lock";
            // 
            // tsmRelayLock
            // 
            this.tsmRelayLock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbRelayDoorLock});
            this.tsmRelayLock.Image = ((System.Drawing.Image)(resources.GetObject("tsmRelayLock.Image")));
            this.tsmRelayLock.Name = "tsmRelayLock";
            this.tsmRelayLock.Size = new System.Drawing.Size(177, 26);
            this.tsmRelayLock.Text = "Relay door lock";
            // 
            // cbRelayDoorLock
            // 
            this.cbRelayDoorLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRelayDoorLock.Name = "cbRelayDoorLock";
            this.cbRelayDoorLock.Size = new System.Drawing.Size(121, 25);
            this.cbRelayDoorLock.SelectedIndexChanged += new System.EventHandler(this.tsmRelayLock_Click);
            // 
            // yaleDoorLockToolStripMenuItem
            // 
            this.yaleDoorLockToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("yaleDoorLockToolStripMenuItem.Image")));
            this.yaleDoorLockToolStripMenuItem.Name = "yaleDoorLockToolStripMenuItem";
            this.yaleDoorLockToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
            this.yaleDoorLockToolStripMenuItem.Text = "YaleDoorLock";
            this.yaleDoorLockToolStripMenuItem.Click += new System.EventHandler(this.yaleDoorLockToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem9.Image")));
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(177, 26);
            this.toolStripMenuItem9.Tag = "14";
            this.toolStripMenuItem9.Text = "Door Lock";
            this.toolStripMenuItem9.Visible = false;
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // hutlonDoorLockToolStripMenuItem
            // 
            this.hutlonDoorLockToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("hutlonDoorLockToolStripMenuItem.Image")));
            this.hutlonDoorLockToolStripMenuItem.Name = "hutlonDoorLockToolStripMenuItem";
            this.hutlonDoorLockToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
            this.hutlonDoorLockToolStripMenuItem.Text = "Hutlon Door Lock";
            this.hutlonDoorLockToolStripMenuItem.Click += new System.EventHandler(this.hutlonDoorLockToolStripMenuItem_Click);
            // 
            // thermostaticMixerToolStripMenuItem
            // 
            this.thermostaticMixerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbThermostaticMixer});
            this.thermostaticMixerToolStripMenuItem.Image = global::ZalteRo.Properties.Resources.Thermostatic_Mixer;
            this.thermostaticMixerToolStripMenuItem.Name = "thermostaticMixerToolStripMenuItem";
            this.thermostaticMixerToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.thermostaticMixerToolStripMenuItem.Text = "Thermostatic Mixer";
            // 
            // tscbThermostaticMixer
            // 
            this.tscbThermostaticMixer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbThermostaticMixer.Name = "tscbThermostaticMixer";
            this.tscbThermostaticMixer.Size = new System.Drawing.Size(121, 25);
            this.tscbThermostaticMixer.SelectedIndexChanged += new System.EventHandler(this.tscbThermostaticMixer_SelectedIndexChanged);
            // 
            // gbRoomsList
            // 
            this.gbRoomsList.Controls.Add(this.tvAll);
            this.gbRoomsList.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbRoomsList.Location = new System.Drawing.Point(0, 0);
            this.gbRoomsList.Name = "gbRoomsList";
            this.gbRoomsList.Size = new System.Drawing.Size(253, 641);
            this.gbRoomsList.TabIndex = 15;
            this.gbRoomsList.TabStop = false;
            this.gbRoomsList.Text = "Rooms list";
            // 
            // pnlAddRoomAndAddDevice
            // 
            this.pnlAddRoomAndAddDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAddRoomAndAddDevice.Controls.Add(this.toolStripXiaobai);
            this.pnlAddRoomAndAddDevice.Controls.Add(this.menuStripDevice);
            this.pnlAddRoomAndAddDevice.Controls.Add(this.btnAddScene);
            this.pnlAddRoomAndAddDevice.Controls.Add(this.btnAddRoom);
            this.pnlAddRoomAndAddDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddRoomAndAddDevice.Location = new System.Drawing.Point(253, 0);
            this.pnlAddRoomAndAddDevice.Name = "pnlAddRoomAndAddDevice";
            this.pnlAddRoomAndAddDevice.Size = new System.Drawing.Size(1232, 42);
            this.pnlAddRoomAndAddDevice.TabIndex = 11;
            // 
            // toolStripXiaobai
            // 
            this.toolStripXiaobai.AutoSize = false;
            this.toolStripXiaobai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripXiaobai.Font = new System.Drawing.Font("Calibri", 10F);
            this.toolStripXiaobai.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripXiaobai.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripXiaobai.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripButtonXiaobai,
            this.tsb1,
            this.tsb2,
            this.toolStripButtonSave,
            this.toolStripButton1,
            this.toolStripButtonChineseEnglish});
            this.toolStripXiaobai.Location = new System.Drawing.Point(334, 0);
            this.toolStripXiaobai.Name = "toolStripXiaobai";
            this.toolStripXiaobai.Size = new System.Drawing.Size(896, 40);
            this.toolStripXiaobai.TabIndex = 17;
            this.toolStripXiaobai.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripXiaobai_ItemClicked);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(40, 37);
            this.toolStripButton2.Text = "下载";
            this.toolStripButton2.ToolTipText = "小白";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButtonXiaobai
            // 
            this.toolStripButtonXiaobai.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonXiaobai.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonXiaobai.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonXiaobai.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonXiaobai.Name = "toolStripButtonXiaobai";
            this.toolStripButtonXiaobai.Size = new System.Drawing.Size(40, 37);
            this.toolStripButtonXiaobai.Text = "上传";
            this.toolStripButtonXiaobai.ToolTipText = "小白";
            this.toolStripButtonXiaobai.Click += new System.EventHandler(this.toolStripButtonXiaobai_Click);
            // 
            // tsb1
            // 
            this.tsb1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb1.Image = ((System.Drawing.Image)(resources.GetObject("tsb1.Image")));
            this.tsb1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb1.Name = "tsb1";
            this.tsb1.Size = new System.Drawing.Size(119, 37);
            this.tsb1.Text = "Open other project";
            this.tsb1.Click += new System.EventHandler(this.tsb1_Click);
            // 
            // tsb2
            // 
            this.tsb2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb2.Image = ((System.Drawing.Image)(resources.GetObject("tsb2.Image")));
            this.tsb2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb2.Name = "tsb2";
            this.tsb2.Size = new System.Drawing.Size(128, 37);
            this.tsb2.Text = "Import other project";
            this.tsb2.Visible = false;
            this.tsb2.Click += new System.EventHandler(this.tsb2_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(40, 37);
            this.toolStripButtonSave.Text = "保存";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 37);
            // 
            // toolStripButtonChineseEnglish
            // 
            this.toolStripButtonChineseEnglish.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonChineseEnglish.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonChineseEnglish.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonChineseEnglish.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChineseEnglish.Name = "toolStripButtonChineseEnglish";
            this.toolStripButtonChineseEnglish.Size = new System.Drawing.Size(26, 37);
            this.toolStripButtonChineseEnglish.Text = "中";
            this.toolStripButtonChineseEnglish.ToolTipText = "中英文切换";
            this.toolStripButtonChineseEnglish.Visible = false;
            this.toolStripButtonChineseEnglish.Click += new System.EventHandler(this.toolStripButtonChineseEnglish_Click);
            // 
            // btnAddScene
            // 
            this.btnAddScene.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddScene.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddScene.Location = new System.Drawing.Point(90, 0);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new System.Drawing.Size(90, 40);
            this.btnAddScene.TabIndex = 2;
            this.btnAddScene.Text = "Scene";
            this.btnAddScene.UseVisualStyleBackColor = true;
            this.btnAddScene.Click += new System.EventHandler(this.btnAddScene_Click);
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddRoom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRoom.Location = new System.Drawing.Point(0, 0);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(90, 40);
            this.btnAddRoom.TabIndex = 0;
            this.btnAddRoom.Text = "Room";
            this.btnAddRoom.UseVisualStyleBackColor = true;
            this.btnAddRoom.Click += new System.EventHandler(this.btnAddRoom_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 6);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDel1,
            this.tsmDelAll1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(132, 48);
            // 
            // tsmDel1
            // 
            this.tsmDel1.Name = "tsmDel1";
            this.tsmDel1.Size = new System.Drawing.Size(131, 22);
            this.tsmDel1.Text = "Delete";
            this.tsmDel1.Click += new System.EventHandler(this.tsmDel1_Click);
            // 
            // tsmDelAll1
            // 
            this.tsmDelAll1.Name = "tsmDelAll1";
            this.tsmDelAll1.Size = new System.Drawing.Size(131, 22);
            this.tsmDelAll1.Text = "Delete All";
            this.tsmDelAll1.Click += new System.EventHandler(this.tsmDelAll1_Click);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabBus);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabControl3.Location = new System.Drawing.Point(1085, 42);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(400, 599);
            this.tabControl3.TabIndex = 18;
            // 
            // tabBus
            // 
            this.tabBus.Controls.Add(this.pnOnline);
            this.tabBus.Location = new System.Drawing.Point(4, 24);
            this.tabBus.Name = "tabBus";
            this.tabBus.Padding = new System.Windows.Forms.Padding(3);
            this.tabBus.Size = new System.Drawing.Size(392, 571);
            this.tabBus.TabIndex = 0;
            this.tabBus.Text = "BUS";
            this.tabBus.UseVisualStyleBackColor = true;
            // 
            // pnOnline
            // 
            this.pnOnline.Controls.Add(this.P10);
            this.pnOnline.Controls.Add(this.P9);
            this.pnOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOnline.Location = new System.Drawing.Point(3, 3);
            this.pnOnline.Name = "pnOnline";
            this.pnOnline.Size = new System.Drawing.Size(386, 565);
            this.pnOnline.TabIndex = 5;
            // 
            // P10
            // 
            this.P10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P10.Controls.Add(this.tvDevices);
            this.P10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P10.Location = new System.Drawing.Point(0, 30);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(386, 535);
            this.P10.TabIndex = 5;
            // 
            // tvDevices
            // 
            this.tvDevices.CheckBoxes = true;
            this.tvDevices.ContextMenuStrip = this.cmsAdd;
            this.tvDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDevices.Location = new System.Drawing.Point(0, 0);
            this.tvDevices.Name = "tvDevices";
            this.tvDevices.Size = new System.Drawing.Size(384, 533);
            this.tvDevices.TabIndex = 0;
            this.tvDevices.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDevices_AfterCheck);
            // 
            // cmsAdd
            // 
            this.cmsAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAdd,
            this.toolStripSeparator1});
            this.cmsAdd.Name = "cmsAdd";
            this.cmsAdd.Size = new System.Drawing.Size(101, 32);
            // 
            // tsmAdd
            // 
            this.tsmAdd.Name = "tsmAdd";
            this.tsmAdd.Size = new System.Drawing.Size(100, 22);
            this.tsmAdd.Text = "Add";
            this.tsmAdd.Click += new System.EventHandler(this.tsmAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // P9
            // 
            this.P9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P9.Controls.Add(this.P9Item2);
            this.P9.Controls.Add(this.P9Item1);
            this.P9.Dock = System.Windows.Forms.DockStyle.Top;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(386, 30);
            this.P9.TabIndex = 4;
            // 
            // P9Item2
            // 
            this.P9Item2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P9Item2.Location = new System.Drawing.Point(0, 0);
            this.P9Item2.Name = "P9Item2";
            this.P9Item2.Size = new System.Drawing.Size(356, 28);
            this.P9Item2.TabIndex = 1;
            this.P9Item2.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.P9Item2_ControlAdded);
            // 
            // P9Item1
            // 
            this.P9Item1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P9Item1.BackgroundImage")));
            this.P9Item1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.P9Item1.Dock = System.Windows.Forms.DockStyle.Right;
            this.P9Item1.Location = new System.Drawing.Point(356, 0);
            this.P9Item1.Name = "P9Item1";
            this.P9Item1.Size = new System.Drawing.Size(28, 28);
            this.P9Item1.TabIndex = 0;
            this.P9Item1.Click += new System.EventHandler(this.P9Item1_Click);
            this.P9Item1.Paint += new System.Windows.Forms.PaintEventHandler(this.P9Item1_Paint);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // imgSceneIcon
            // 
            this.imgSceneIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSceneIcon.ImageStream")));
            this.imgSceneIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSceneIcon.Images.SetKeyName(0, "会客模式——这个索引要为0.png");
            this.imgSceneIcon.Images.SetKeyName(1, "K歌模式.png");
            this.imgSceneIcon.Images.SetKeyName(2, "公区全关.png");
            this.imgSceneIcon.Images.SetKeyName(3, "公区全开.png");
            this.imgSceneIcon.Images.SetKeyName(4, "喝茶模式.png");
            this.imgSceneIcon.Images.SetKeyName(5, "回家模式.png");
            this.imgSceneIcon.Images.SetKeyName(6, "节能模式.png");
            this.imgSceneIcon.Images.SetKeyName(7, "浪漫模式.png");
            this.imgSceneIcon.Images.SetKeyName(8, "离家模式.png");
            this.imgSceneIcon.Images.SetKeyName(9, "明亮模式.png");
            this.imgSceneIcon.Images.SetKeyName(10, "派对模式.png");
            this.imgSceneIcon.Images.SetKeyName(11, "烹饪模式.png");
            this.imgSceneIcon.Images.SetKeyName(12, "起夜模式.png");
            this.imgSceneIcon.Images.SetKeyName(13, "请求服务.png");
            this.imgSceneIcon.Images.SetKeyName(14, "请求清洁.png");
            this.imgSceneIcon.Images.SetKeyName(15, "请勿打扰.png");
            this.imgSceneIcon.Images.SetKeyName(16, "晚安模式.png");
            this.imgSceneIcon.Images.SetKeyName(17, "温馨模式.png");
            this.imgSceneIcon.Images.SetKeyName(18, "西餐模式.png");
            this.imgSceneIcon.Images.SetKeyName(19, "洗澡模式.png");
            this.imgSceneIcon.Images.SetKeyName(20, "休息模式.png");
            this.imgSceneIcon.Images.SetKeyName(21, "音乐模式.png");
            this.imgSceneIcon.Images.SetKeyName(22, "迎宾模式.png");
            this.imgSceneIcon.Images.SetKeyName(23, "阅读模式.png");
            this.imgSceneIcon.Images.SetKeyName(24, "早安模式.png");
            this.imgSceneIcon.Images.SetKeyName(25, "烛光模式.png");
            // 
            // imgLightIcon
            // 
            this.imgLightIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLightIcon.ImageStream")));
            this.imgLightIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLightIcon.Images.SetKeyName(0, "renveto_light_def.png");
            this.imgLightIcon.Images.SetKeyName(1, "灯带.png");
            this.imgLightIcon.Images.SetKeyName(2, "灯泡.png");
            this.imgLightIcon.Images.SetKeyName(3, "射灯.png");
            this.imgLightIcon.Images.SetKeyName(4, "台灯.png");
            this.imgLightIcon.Images.SetKeyName(5, "吸顶灯.png");
            // 
            // frmThirdApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1485, 641);
            this.Controls.Add(this.tabMode);
            this.Controls.Add(this.tabControl3);
            this.Controls.Add(this.pnlAddRoomAndAddDevice);
            this.Controls.Add(this.gbRoomsList);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmThirdApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Xiao bai/RENVETO ON";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.iLifeTest_FormClosing);
            this.Load += new System.EventHandler(this.iLifeTest_Load);
            this.Shown += new System.EventHandler(this.iLifeTest_Shown);
            this.contextMenuStripDelete.ResumeLayout(false);
            this.tabMode.ResumeLayout(false);
            this.tabManualMode.ResumeLayout(false);
            this.pnlConnetion.ResumeLayout(false);
            this.pnlConnetion.PerformLayout();
            this.pnlRoomInfoAndDeviceInfo.ResumeLayout(false);
            this.gbCMD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCMD)).EndInit();
            this.pnlRoomInfo.ResumeLayout(false);
            this.gbRoomInfo.ResumeLayout(false);
            this.gbRoomInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRoomPicture)).EndInit();
            this.pnlScenenformation.ResumeLayout(false);
            this.gbDevA.ResumeLayout(false);
            this.pnldgvListA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListA)).EndInit();
            this.contextMenuStripCopyAndPaste.ResumeLayout(false);
            this.pnlSceneAddSaveNew.ResumeLayout(false);
            this.pnlSceneAddSaveNew.PerformLayout();
            this.menuStripDevice.ResumeLayout(false);
            this.menuStripDevice.PerformLayout();
            this.gbRoomsList.ResumeLayout(false);
            this.pnlAddRoomAndAddDevice.ResumeLayout(false);
            this.toolStripXiaobai.ResumeLayout(false);
            this.toolStripXiaobai.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabBus.ResumeLayout(false);
            this.pnOnline.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.cmsAdd.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
