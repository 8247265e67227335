using System;
using System.Timers;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Management;
using System.Device;
using System.Security.Cryptography;

namespace ZalteRo
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbOption = new System.Windows.Forms.ToolStripButton();
            this.tbFast = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tbUpload = new System.Windows.Forms.ToolStripButton();
            this.tbDownload = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmRJ45 = new System.Windows.Forms.ToolStripMenuItem();
            this.ADV1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ADV3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHotel = new System.Windows.Forms.ToolStripMenuItem();
            this.searchGatewayAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbTemplates = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmTargetCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGlobelScenes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbTool = new System.Windows.Forms.ToolStripDropDownButton();
            this.upgradeDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolColorDLP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.DlpImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.iRLearnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controllerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmTestLife = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWallApp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClound = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRENVETOUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLoadtest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmIPMAC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckMac = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAutoAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInitialization = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.oPCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbLanguage = new System.Windows.Forms.ToolStripDropDownButton();
            this.Eng = new System.Windows.Forms.ToolStripMenuItem();
            this.Chn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbLock = new System.Windows.Forms.ToolStripButton();
            this.tsbUpgrade = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbMAC = new System.Windows.Forms.ToolStripMenuItem();
            this.红外宝测试助手ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oTABatchUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysUpdaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRaw = new System.Windows.Forms.ToolStripMenuItem();
            this.timerCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeEnviroRawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hKUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.fangzePanelRegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getServersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.officialServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiE548Result = new System.Windows.Forms.ToolStripMenuItem();
            this.CmdTest = new System.Windows.Forms.ToolStripButton();
            this.tbHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmH1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tlbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspIP = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDeviceCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDeviceCountShow = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspOnline = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspOffline = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlslModeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslSelected = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslSetting = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmOnLine = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmHotel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHotel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPTP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPTP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tbSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.ftmFind = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteOneDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.DelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAutoVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHardware1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHardware2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHotel3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.importADGatewayJsonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUploadDeviceToClound = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReadPanelBaseVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabSim = new System.Windows.Forms.TabControl();
            this.tabDev = new System.Windows.Forms.TabPage();
            this.dgOnline = new System.Windows.Forms.DataGridView();
            this.clSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clEnable = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDesp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndexID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cl13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmOnLine.SuspendLayout();
            this.tabSim.SuspendLayout();
            this.tabDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbOption,
            this.tbFast,
            this.tsbExport,
            this.tbUpload,
            this.tbDownload,
            this.tbTemplates,
            this.tsbTool,
            this.tsbLanguage,
            this.tsbUpdate,
            this.tsbLock,
            this.tsbUpgrade,
            this.CmdTest,
            this.tbHelp,
            this.toolStripButton1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // tbOption
            // 
            resources.ApplyResources(this.tbOption, "tbOption");
            this.tbOption.Name = "tbOption";
            this.tbOption.Click += new System.EventHandler(this.tbOption_Click);
            // 
            // tbFast
            // 
            resources.ApplyResources(this.tbFast, "tbFast");
            this.tbFast.Name = "tbFast";
            this.tbFast.Click += new System.EventHandler(this.tbFast_Click);
            // 
            // tsbExport
            // 
            resources.ApplyResources(this.tsbExport, "tsbExport");
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tbUpload
            // 
            resources.ApplyResources(this.tbUpload, "tbUpload");
            this.tbUpload.Name = "tbUpload";
            this.tbUpload.Click += new System.EventHandler(this.tbUpload_Click);
            // 
            // tbDownload
            // 
            this.tbDownload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRJ45,
            this.ADV1,
            this.ADV3,
            this.tsmHotel,
            this.searchGatewayAToolStripMenuItem});
            resources.ApplyResources(this.tbDownload, "tbDownload");
            this.tbDownload.Name = "tbDownload";
            // 
            // tsmRJ45
            // 
            this.tsmRJ45.Name = "tsmRJ45";
            resources.ApplyResources(this.tsmRJ45, "tsmRJ45");
            this.tsmRJ45.Click += new System.EventHandler(this.tsmRJ45_Click);
            // 
            // ADV1
            // 
            this.ADV1.Name = "ADV1";
            resources.ApplyResources(this.ADV1, "ADV1");
            this.ADV1.Click += new System.EventHandler(this.ADV1_Click);
            // 
            // ADV3
            // 
            this.ADV3.Name = "ADV3";
            resources.ApplyResources(this.ADV3, "ADV3");
            this.ADV3.Click += new System.EventHandler(this.ADV3_Click);
            // 
            // tsmHotel
            // 
            this.tsmHotel.Name = "tsmHotel";
            resources.ApplyResources(this.tsmHotel, "tsmHotel");
            this.tsmHotel.Click += new System.EventHandler(this.tsmHotel_Click);
            // 
            // searchGatewayAToolStripMenuItem
            // 
            this.searchGatewayAToolStripMenuItem.Name = "searchGatewayAToolStripMenuItem";
            resources.ApplyResources(this.searchGatewayAToolStripMenuItem, "searchGatewayAToolStripMenuItem");
            this.searchGatewayAToolStripMenuItem.Click += new System.EventHandler(this.searchGatewayAToolStripMenuItem_Click);
            // 
            // tbTemplates
            // 
            resources.ApplyResources(this.tbTemplates, "tbTemplates");
            this.tbTemplates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTargetCreate,
            this.tsmGlobelScenes});
            this.tbTemplates.Name = "tbTemplates";
            // 
            // tsmTargetCreate
            // 
            this.tsmTargetCreate.Name = "tsmTargetCreate";
            resources.ApplyResources(this.tsmTargetCreate, "tsmTargetCreate");
            this.tsmTargetCreate.Click += new System.EventHandler(this.targetsCreateToolStripMenuItem_Click);
            // 
            // tsmGlobelScenes
            // 
            this.tsmGlobelScenes.Name = "tsmGlobelScenes";
            resources.ApplyResources(this.tsmGlobelScenes, "tsmGlobelScenes");
            this.tsmGlobelScenes.Click += new System.EventHandler(this.tsmGlobelScenes_Click);
            // 
            // tsbTool
            // 
            resources.ApplyResources(this.tsbTool, "tsbTool");
            this.tsbTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upgradeDeviceToolStripMenuItem,
            this.toolColorDLP,
            this.toolStripSeparator6,
            this.DlpImage,
            this.toolStripSeparator2,
            this.iRLearnerToolStripMenuItem,
            this.controllerToolStripMenuItem,
            this.tsmSerial,
            this.toolStripSeparator1,
            this.tsmTestLife,
            this.tsmWallApp,
            this.tsmClound,
            this.tsmRENVETOUpload,
            this.toolStripSeparator4,
            this.tsmLoadtest,
            this.tsmSignal,
            this.toolStripSeparator3,
            this.tsmIPMAC,
            this.tsmCheckMac,
            this.tsmCheck,
            this.toolStripSeparator7,
            this.tsmAutoAddress,
            this.tsmInitialization,
            this.testToolStripMenuItem,
            this.toolStripMenuItem2,
            this.oPCToolStripMenuItem});
            this.tsbTool.Name = "tsbTool";
            this.tsbTool.Click += new System.EventHandler(this.tsbTool_Click);
            // 
            // upgradeDeviceToolStripMenuItem
            // 
            this.upgradeDeviceToolStripMenuItem.Name = "upgradeDeviceToolStripMenuItem";
            resources.ApplyResources(this.upgradeDeviceToolStripMenuItem, "upgradeDeviceToolStripMenuItem");
            this.upgradeDeviceToolStripMenuItem.Click += new System.EventHandler(this.upgradeDeviceToolStripMenuItem_Click);
            // 
            // toolColorDLP
            // 
            this.toolColorDLP.Name = "toolColorDLP";
            resources.ApplyResources(this.toolColorDLP, "toolColorDLP");
            this.toolColorDLP.Click += new System.EventHandler(this.toolColorDLP_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // DlpImage
            // 
            this.DlpImage.Name = "DlpImage";
            resources.ApplyResources(this.DlpImage, "DlpImage");
            this.DlpImage.Click += new System.EventHandler(this.DlpImage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // iRLearnerToolStripMenuItem
            // 
            this.iRLearnerToolStripMenuItem.Name = "iRLearnerToolStripMenuItem";
            resources.ApplyResources(this.iRLearnerToolStripMenuItem, "iRLearnerToolStripMenuItem");
            this.iRLearnerToolStripMenuItem.Click += new System.EventHandler(this.iRLearnerToolStripMenuItem_Click);
            // 
            // controllerToolStripMenuItem
            // 
            this.controllerToolStripMenuItem.Name = "controllerToolStripMenuItem";
            resources.ApplyResources(this.controllerToolStripMenuItem, "controllerToolStripMenuItem");
            this.controllerToolStripMenuItem.Click += new System.EventHandler(this.controllerToolStripMenuItem_Click);
            // 
            // tsmSerial
            // 
            this.tsmSerial.Name = "tsmSerial";
            resources.ApplyResources(this.tsmSerial, "tsmSerial");
            this.tsmSerial.Click += new System.EventHandler(this.tsmSerial_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmTestLife
            // 
            this.tsmTestLife.Name = "tsmTestLife";
            resources.ApplyResources(this.tsmTestLife, "tsmTestLife");
            this.tsmTestLife.Click += new System.EventHandler(this.tsmTestLife_Click);
            // 
            // tsmWallApp
            // 
            this.tsmWallApp.Name = "tsmWallApp";
            resources.ApplyResources(this.tsmWallApp, "tsmWallApp");
            this.tsmWallApp.Click += new System.EventHandler(this.tsmWallApp_Click);
            // 
            // tsmClound
            // 
            this.tsmClound.Name = "tsmClound";
            resources.ApplyResources(this.tsmClound, "tsmClound");
            this.tsmClound.Click += new System.EventHandler(this.tsmClound_Click);
            // 
            // tsmRENVETOUpload
            // 
            this.tsmRENVETOUpload.Name = "tsmRENVETOUpload";
            resources.ApplyResources(this.tsmRENVETOUpload, "tsmRENVETOUpload");
            this.tsmRENVETOUpload.Click += new System.EventHandler(this.tsmRENVETOUpload_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsmLoadtest
            // 
            this.tsmLoadtest.Name = "tsmLoadtest";
            resources.ApplyResources(this.tsmLoadtest, "tsmLoadtest");
            this.tsmLoadtest.Click += new System.EventHandler(this.tsmLoadtest_Click);
            // 
            // tsmSignal
            // 
            this.tsmSignal.Name = "tsmSignal";
            resources.ApplyResources(this.tsmSignal, "tsmSignal");
            this.tsmSignal.Click += new System.EventHandler(this.tsmSignal_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmIPMAC
            // 
            this.tsmIPMAC.Name = "tsmIPMAC";
            resources.ApplyResources(this.tsmIPMAC, "tsmIPMAC");
            this.tsmIPMAC.Click += new System.EventHandler(this.iPMACToolStripMenuItem_Click);
            // 
            // tsmCheckMac
            // 
            this.tsmCheckMac.Name = "tsmCheckMac";
            resources.ApplyResources(this.tsmCheckMac, "tsmCheckMac");
            this.tsmCheckMac.Click += new System.EventHandler(this.tsmCheckMac_Click);
            // 
            // tsmCheck
            // 
            this.tsmCheck.Name = "tsmCheck";
            resources.ApplyResources(this.tsmCheck, "tsmCheck");
            this.tsmCheck.Click += new System.EventHandler(this.tsmCheck_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsmAutoAddress
            // 
            this.tsmAutoAddress.Name = "tsmAutoAddress";
            resources.ApplyResources(this.tsmAutoAddress, "tsmAutoAddress");
            this.tsmAutoAddress.Click += new System.EventHandler(this.tsmAutoAddress_Click);
            // 
            // tsmInitialization
            // 
            this.tsmInitialization.Name = "tsmInitialization";
            resources.ApplyResources(this.tsmInitialization, "tsmInitialization");
            this.tsmInitialization.Click += new System.EventHandler(this.tsmInitialization_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // oPCToolStripMenuItem
            // 
            this.oPCToolStripMenuItem.Name = "oPCToolStripMenuItem";
            resources.ApplyResources(this.oPCToolStripMenuItem, "oPCToolStripMenuItem");
            this.oPCToolStripMenuItem.Click += new System.EventHandler(this.oPCToolStripMenuItem_Click);
            // 
            // tsbLanguage
            // 
            resources.ApplyResources(this.tsbLanguage, "tsbLanguage");
            this.tsbLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Eng,
            this.Chn});
            this.tsbLanguage.Name = "tsbLanguage";
            // 
            // Eng
            // 
            resources.ApplyResources(this.Eng, "Eng");
            this.Eng.Name = "Eng";
            this.Eng.Tag = "0";
            this.Eng.Click += new System.EventHandler(this.Eng_Click);
            // 
            // Chn
            // 
            this.Chn.Checked = true;
            this.Chn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.Chn, "Chn");
            this.Chn.Name = "Chn";
            this.Chn.Tag = "1";
            this.Chn.Click += new System.EventHandler(this.Eng_Click);
            // 
            // tsbUpdate
            // 
            resources.ApplyResources(this.tsbUpdate, "tsbUpdate");
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Click += new System.EventHandler(this.tsmVersion_Click);
            // 
            // tsbLock
            // 
            resources.ApplyResources(this.tsbLock, "tsbLock");
            this.tsbLock.Image = global::ZalteRo.Properties.Resources.locked_folder;
            this.tsbLock.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsbLock.Name = "tsbLock";
            this.tsbLock.Click += new System.EventHandler(this.tsbLock_Click);
            // 
            // tsbUpgrade
            // 
            resources.ApplyResources(this.tsbUpgrade, "tsbUpgrade");
            this.tsbUpgrade.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMAC,
            this.红外宝测试助手ToolStripMenuItem,
            this.oTABatchUpgradeToolStripMenuItem,
            this.qCToolStripMenuItem,
            this.sysUpdaToolStripMenuItem,
            this.tsmRaw,
            this.timerCheckToolStripMenuItem,
            this.upgradeEnviroRawToolStripMenuItem,
            this.hKUpdateToolStripMenuItem,
            this.toolStripMenuItem1,
            this.fangzePanelRegistrationToolStripMenuItem,
            this.getServersToolStripMenuItem,
            this.officialServerToolStripMenuItem,
            this.tsmiE548Result});
            this.tsbUpgrade.Name = "tsbUpgrade";
            // 
            // tsbMAC
            // 
            this.tsbMAC.Name = "tsbMAC";
            resources.ApplyResources(this.tsbMAC, "tsbMAC");
            this.tsbMAC.Click += new System.EventHandler(this.tsbMAC_Click);
            // 
            // 红外宝测试助手ToolStripMenuItem
            // 
            this.红外宝测试助手ToolStripMenuItem.Name = "红外宝测试助手ToolStripMenuItem";
            resources.ApplyResources(this.红外宝测试助手ToolStripMenuItem, "红外宝测试助手ToolStripMenuItem");
            this.红外宝测试助手ToolStripMenuItem.Click += new System.EventHandler(this.红外宝测试助手ToolStripMenuItem_Click);
            // 
            // oTABatchUpgradeToolStripMenuItem
            // 
            this.oTABatchUpgradeToolStripMenuItem.Name = "oTABatchUpgradeToolStripMenuItem";
            resources.ApplyResources(this.oTABatchUpgradeToolStripMenuItem, "oTABatchUpgradeToolStripMenuItem");
            this.oTABatchUpgradeToolStripMenuItem.Click += new System.EventHandler(this.oTABatchUpgradeToolStripMenuItem_Click);
            // 
            // qCToolStripMenuItem
            // 
            this.qCToolStripMenuItem.Name = "qCToolStripMenuItem";
            resources.ApplyResources(this.qCToolStripMenuItem, "qCToolStripMenuItem");
            this.qCToolStripMenuItem.Click += new System.EventHandler(this.qCToolStripMenuItem_Click);
            // 
            // sysUpdaToolStripMenuItem
            // 
            this.sysUpdaToolStripMenuItem.Name = "sysUpdaToolStripMenuItem";
            resources.ApplyResources(this.sysUpdaToolStripMenuItem, "sysUpdaToolStripMenuItem");
            this.sysUpdaToolStripMenuItem.Click += new System.EventHandler(this.sysUpdaToolStripMenuItem_Click);
            // 
            // tsmRaw
            // 
            this.tsmRaw.Name = "tsmRaw";
            resources.ApplyResources(this.tsmRaw, "tsmRaw");
            this.tsmRaw.Click += new System.EventHandler(this.tsmRaw_Click);
            // 
            // timerCheckToolStripMenuItem
            // 
            this.timerCheckToolStripMenuItem.Name = "timerCheckToolStripMenuItem";
            resources.ApplyResources(this.timerCheckToolStripMenuItem, "timerCheckToolStripMenuItem");
            this.timerCheckToolStripMenuItem.Click += new System.EventHandler(this.timerCheckToolStripMenuItem_Click);
            // 
            // upgradeEnviroRawToolStripMenuItem
            // 
            this.upgradeEnviroRawToolStripMenuItem.Name = "upgradeEnviroRawToolStripMenuItem";
            resources.ApplyResources(this.upgradeEnviroRawToolStripMenuItem, "upgradeEnviroRawToolStripMenuItem");
            this.upgradeEnviroRawToolStripMenuItem.Click += new System.EventHandler(this.upgradeEnviroRawToolStripMenuItem_Click);
            // 
            // hKUpdateToolStripMenuItem
            // 
            resources.ApplyResources(this.hKUpdateToolStripMenuItem, "hKUpdateToolStripMenuItem");
            this.hKUpdateToolStripMenuItem.Checked = true;
            this.hKUpdateToolStripMenuItem.CheckOnClick = true;
            this.hKUpdateToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hKUpdateToolStripMenuItem.Name = "hKUpdateToolStripMenuItem";
            this.hKUpdateToolStripMenuItem.CheckedChanged += new System.EventHandler(this.hKUpdateToolStripMenuItem_CheckedChanged);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // fangzePanelRegistrationToolStripMenuItem
            // 
            this.fangzePanelRegistrationToolStripMenuItem.Name = "fangzePanelRegistrationToolStripMenuItem";
            resources.ApplyResources(this.fangzePanelRegistrationToolStripMenuItem, "fangzePanelRegistrationToolStripMenuItem");
            this.fangzePanelRegistrationToolStripMenuItem.Click += new System.EventHandler(this.fangzePanelRegistrationToolStripMenuItem_Click);
            // 
            // getServersToolStripMenuItem
            // 
            this.getServersToolStripMenuItem.Name = "getServersToolStripMenuItem";
            resources.ApplyResources(this.getServersToolStripMenuItem, "getServersToolStripMenuItem");
            this.getServersToolStripMenuItem.Click += new System.EventHandler(this.getServersToolStripMenuItem_Click);
            // 
            // officialServerToolStripMenuItem
            // 
            this.officialServerToolStripMenuItem.CheckOnClick = true;
            this.officialServerToolStripMenuItem.Name = "officialServerToolStripMenuItem";
            resources.ApplyResources(this.officialServerToolStripMenuItem, "officialServerToolStripMenuItem");
            this.officialServerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.officialServerToolStripMenuItem_CheckedChanged);
            this.officialServerToolStripMenuItem.Click += new System.EventHandler(this.officialServerToolStripMenuItem_Click);
            // 
            // tsmiE548Result
            // 
            this.tsmiE548Result.Name = "tsmiE548Result";
            resources.ApplyResources(this.tsmiE548Result, "tsmiE548Result");
            this.tsmiE548Result.Click += new System.EventHandler(this.tsmiE548Result_Click);
            // 
            // CmdTest
            // 
            resources.ApplyResources(this.CmdTest, "CmdTest");
            this.CmdTest.Name = "CmdTest";
            this.CmdTest.Click += new System.EventHandler(this.CmdTest_Click);
            // 
            // tbHelp
            // 
            resources.ApplyResources(this.tbHelp, "tbHelp");
            this.tbHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAuto,
            this.toolStripMenuItem9,
            this.tsmH1,
            this.tsmVersion,
            this.tsmUpload});
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);
            // 
            // tsmAuto
            // 
            this.tsmAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsmAuto, "tsmAuto");
            this.tsmAuto.Name = "tsmAuto";
            this.tsmAuto.Click += new System.EventHandler(this.autoUpgradeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // tsmH1
            // 
            resources.ApplyResources(this.tsmH1, "tsmH1");
            this.tsmH1.Name = "tsmH1";
            this.tsmH1.Click += new System.EventHandler(this.aboutZalteRoToolStripMenuItem_Click);
            // 
            // tsmVersion
            // 
            resources.ApplyResources(this.tsmVersion, "tsmVersion");
            this.tsmVersion.Name = "tsmVersion";
            this.tsmVersion.Click += new System.EventHandler(this.tsmVersion_Click);
            // 
            // tsmUpload
            // 
            resources.ApplyResources(this.tsmUpload, "tsmUpload");
            this.tsmUpload.Name = "tsmUpload";
            this.tsmUpload.Click += new System.EventHandler(this.tsmUpload_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbHint,
            this.tspIP,
            this.toolStripStatusLabelDeviceCount,
            this.toolStripStatusLabelDeviceCountShow,
            this.toolStripStatusLabel4,
            this.tspOnline,
            this.toolStripStatusLabel5,
            this.tspOffline,
            this.toolStripStatusLabel2,
            this.tlslModeValue,
            this.tslSelected,
            this.tslSetting});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tlbHint
            // 
            this.tlbHint.Name = "tlbHint";
            resources.ApplyResources(this.tlbHint, "tlbHint");
            // 
            // tspIP
            // 
            resources.ApplyResources(this.tspIP, "tspIP");
            this.tspIP.Name = "tspIP";
            this.tspIP.Click += new System.EventHandler(this.tspIP_Click);
            // 
            // toolStripStatusLabelDeviceCount
            // 
            this.toolStripStatusLabelDeviceCount.Name = "toolStripStatusLabelDeviceCount";
            resources.ApplyResources(this.toolStripStatusLabelDeviceCount, "toolStripStatusLabelDeviceCount");
            // 
            // toolStripStatusLabelDeviceCountShow
            // 
            resources.ApplyResources(this.toolStripStatusLabelDeviceCountShow, "toolStripStatusLabelDeviceCountShow");
            this.toolStripStatusLabelDeviceCountShow.Name = "toolStripStatusLabelDeviceCountShow";
            this.toolStripStatusLabelDeviceCountShow.Click += new System.EventHandler(this.toolStripStatusLabelDeviceCountShow_Click);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            // 
            // tspOnline
            // 
            resources.ApplyResources(this.tspOnline, "tspOnline");
            this.tspOnline.Name = "tspOnline";
            this.tspOnline.Click += new System.EventHandler(this.tspOnline_Click);
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            resources.ApplyResources(this.toolStripStatusLabel5, "toolStripStatusLabel5");
            // 
            // tspOffline
            // 
            resources.ApplyResources(this.tspOffline, "tspOffline");
            this.tspOffline.Name = "tspOffline";
            this.tspOffline.Click += new System.EventHandler(this.tspOffline_Click);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // tlslModeValue
            // 
            resources.ApplyResources(this.tlslModeValue, "tlslModeValue");
            this.tlslModeValue.Name = "tlslModeValue";
            // 
            // tslSelected
            // 
            resources.ApplyResources(this.tslSelected, "tslSelected");
            this.tslSelected.Name = "tslSelected";
            // 
            // tslSetting
            // 
            this.tslSetting.Name = "tslSetting";
            resources.ApplyResources(this.tslSetting, "tslSetting");
            // 
            // cmOnLine
            // 
            resources.ApplyResources(this.cmOnLine, "cmOnLine");
            this.cmOnLine.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmOnLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHotel1,
            this.tsmHotel2,
            this.tsmPTP1,
            this.tsmPTP2,
            this.tbSearch,
            this.ftmFind,
            this.tsm3,
            this.tsm2,
            this.toolStripMenuItem5,
            this.DeleteOneDevice,
            this.toolStripMenuItem3,
            this.DelAll,
            this.toolStripMenuItem6,
            this.tsm1,
            this.tsmAutoVersion,
            this.tsmHardware1,
            this.tsmHardware2,
            this.toolStripMenuItem7,
            this.tsmExport,
            this.tsmHotel3,
            this.tsmImport,
            this.importADGatewayJsonToolStripMenuItem,
            this.tsmUploadDeviceToClound,
            this.tsmReadPanelBaseVersion});
            this.cmOnLine.Name = "cmOnLine";
            this.cmOnLine.Opening += new System.ComponentModel.CancelEventHandler(this.cmOnLine_Opening);
            // 
            // tsmHotel1
            // 
            this.tsmHotel1.Name = "tsmHotel1";
            resources.ApplyResources(this.tsmHotel1, "tsmHotel1");
            this.tsmHotel1.Click += new System.EventHandler(this.tsmHotel1_Click);
            // 
            // tsmHotel2
            // 
            this.tsmHotel2.Name = "tsmHotel2";
            resources.ApplyResources(this.tsmHotel2, "tsmHotel2");
            this.tsmHotel2.Click += new System.EventHandler(this.tsmHotel2_Click);
            // 
            // tsmPTP1
            // 
            this.tsmPTP1.Name = "tsmPTP1";
            resources.ApplyResources(this.tsmPTP1, "tsmPTP1");
            this.tsmPTP1.Click += new System.EventHandler(this.tsmPTP1_Click);
            // 
            // tsmPTP2
            // 
            this.tsmPTP2.Name = "tsmPTP2";
            resources.ApplyResources(this.tsmPTP2, "tsmPTP2");
            this.tsmPTP2.Click += new System.EventHandler(this.tsmPTP2_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.Name = "tbSearch";
            resources.ApplyResources(this.tbSearch, "tbSearch");
            this.tbSearch.Click += new System.EventHandler(this.tbSearch_Click);
            // 
            // ftmFind
            // 
            this.ftmFind.Name = "ftmFind";
            resources.ApplyResources(this.ftmFind, "ftmFind");
            this.ftmFind.Click += new System.EventHandler(this.ftmFind_Click);
            // 
            // tsm3
            // 
            this.tsm3.Name = "tsm3";
            resources.ApplyResources(this.tsm3, "tsm3");
            this.tsm3.Click += new System.EventHandler(this.tsm3_Click);
            // 
            // tsm2
            // 
            this.tsm2.Name = "tsm2";
            resources.ApplyResources(this.tsm2, "tsm2");
            this.tsm2.Click += new System.EventHandler(this.tsm2_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // DeleteOneDevice
            // 
            this.DeleteOneDevice.Name = "DeleteOneDevice";
            resources.ApplyResources(this.DeleteOneDevice, "DeleteOneDevice");
            this.DeleteOneDevice.Click += new System.EventHandler(this.DeleteOneDevice_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // DelAll
            // 
            this.DelAll.Name = "DelAll";
            resources.ApplyResources(this.DelAll, "DelAll");
            this.DelAll.Click += new System.EventHandler(this.DelAll_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // tsm1
            // 
            this.tsm1.Name = "tsm1";
            resources.ApplyResources(this.tsm1, "tsm1");
            this.tsm1.Click += new System.EventHandler(this.tsm1_Click);
            // 
            // tsmAutoVersion
            // 
            this.tsmAutoVersion.Name = "tsmAutoVersion";
            resources.ApplyResources(this.tsmAutoVersion, "tsmAutoVersion");
            this.tsmAutoVersion.Tag = "0";
            this.tsmAutoVersion.Click += new System.EventHandler(this.autoReadVersionToolStripMenuItem_Click);
            // 
            // tsmHardware1
            // 
            this.tsmHardware1.Name = "tsmHardware1";
            resources.ApplyResources(this.tsmHardware1, "tsmHardware1");
            this.tsmHardware1.Click += new System.EventHandler(this.tsmHardware1_Click);
            // 
            // tsmHardware2
            // 
            this.tsmHardware2.Name = "tsmHardware2";
            resources.ApplyResources(this.tsmHardware2, "tsmHardware2");
            this.tsmHardware2.Click += new System.EventHandler(this.tsmHardware2_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            resources.ApplyResources(this.tsmExport, "tsmExport");
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsmHotel3
            // 
            this.tsmHotel3.Name = "tsmHotel3";
            resources.ApplyResources(this.tsmHotel3, "tsmHotel3");
            this.tsmHotel3.Click += new System.EventHandler(this.tsmHotel3_Click);
            // 
            // tsmImport
            // 
            this.tsmImport.Name = "tsmImport";
            resources.ApplyResources(this.tsmImport, "tsmImport");
            this.tsmImport.Click += new System.EventHandler(this.tsmImport_Click);
            // 
            // importADGatewayJsonToolStripMenuItem
            // 
            this.importADGatewayJsonToolStripMenuItem.Name = "importADGatewayJsonToolStripMenuItem";
            resources.ApplyResources(this.importADGatewayJsonToolStripMenuItem, "importADGatewayJsonToolStripMenuItem");
            this.importADGatewayJsonToolStripMenuItem.Click += new System.EventHandler(this.importADGatewayJsonToolStripMenuItem_Click);
            // 
            // tsmUploadDeviceToClound
            // 
            this.tsmUploadDeviceToClound.Name = "tsmUploadDeviceToClound";
            resources.ApplyResources(this.tsmUploadDeviceToClound, "tsmUploadDeviceToClound");
            this.tsmUploadDeviceToClound.Click += new System.EventHandler(this.tsmUploadDeviceToClound_Click);
            // 
            // tsmReadPanelBaseVersion
            // 
            this.tsmReadPanelBaseVersion.Name = "tsmReadPanelBaseVersion";
            resources.ApplyResources(this.tsmReadPanelBaseVersion, "tsmReadPanelBaseVersion");
            this.tsmReadPanelBaseVersion.Click += new System.EventHandler(this.tsmReadPanelBaseVersion_Click);
            // 
            // tabSim
            // 
            this.tabSim.Controls.Add(this.tabDev);
            resources.ApplyResources(this.tabSim, "tabSim");
            this.tabSim.Name = "tabSim";
            this.tabSim.SelectedIndex = 0;
            // 
            // tabDev
            // 
            this.tabDev.Controls.Add(this.dgOnline);
            resources.ApplyResources(this.tabDev, "tabDev");
            this.tabDev.Name = "tabDev";
            this.tabDev.UseVisualStyleBackColor = true;
            // 
            // dgOnline
            // 
            this.dgOnline.AllowDrop = true;
            this.dgOnline.AllowUserToAddRows = false;
            this.dgOnline.AllowUserToDeleteRows = false;
            this.dgOnline.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgOnline.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgOnline.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOnline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgOnline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSelect,
            this.clEnable,
            this.Column4,
            this.clSubID,
            this.clDevID,
            this.clName,
            this.Remark,
            this.clDesp,
            this.Column14,
            this.IndexID,
            this.cl10,
            this.cl11,
            this.cl12,
            this.cl13,
            this.cl14});
            this.dgOnline.ContextMenuStrip = this.cmOnLine;
            this.dgOnline.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.dgOnline, "dgOnline");
            this.dgOnline.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgOnline.EnableHeadersVisualStyles = false;
            this.dgOnline.MultiSelect = false;
            this.dgOnline.Name = "dgOnline";
            this.dgOnline.ReadOnly = true;
            this.dgOnline.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgOnline.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowTemplate.Height = 23;
            this.dgOnline.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgOnline.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgOnline_CellMouseDoubleClick);
            this.dgOnline.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgOnline_CellMouseDown);
            this.dgOnline.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgOnline_RowsAdded);
            this.dgOnline.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgOnline_RowsRemoved);
            this.dgOnline.SelectionChanged += new System.EventHandler(this.dgOnline_SelectionChanged);
            // 
            // clSelect
            // 
            resources.ApplyResources(this.clSelect, "clSelect");
            this.clSelect.Name = "clSelect";
            this.clSelect.ReadOnly = true;
            // 
            // clEnable
            // 
            this.clEnable.FillWeight = 71.28524F;
            resources.ApplyResources(this.clEnable, "clEnable");
            this.clEnable.Name = "clEnable";
            this.clEnable.ReadOnly = true;
            this.clEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSubID
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.clSubID.DefaultCellStyle = dataGridViewCellStyle5;
            this.clSubID.FillWeight = 72.546F;
            resources.ApplyResources(this.clSubID, "clSubID");
            this.clSubID.Name = "clSubID";
            this.clSubID.ReadOnly = true;
            // 
            // clDevID
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDevID.DefaultCellStyle = dataGridViewCellStyle6;
            this.clDevID.FillWeight = 72.13373F;
            resources.ApplyResources(this.clDevID, "clDevID");
            this.clDevID.Name = "clDevID";
            this.clDevID.ReadOnly = true;
            // 
            // clName
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.clName.DefaultCellStyle = dataGridViewCellStyle7;
            this.clName.FillWeight = 112.2394F;
            resources.ApplyResources(this.clName, "clName");
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            // 
            // Remark
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 9F);
            this.Remark.DefaultCellStyle = dataGridViewCellStyle8;
            this.Remark.FillWeight = 135.08F;
            resources.ApplyResources(this.Remark, "Remark");
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // clDesp
            // 
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDesp.DefaultCellStyle = dataGridViewCellStyle9;
            this.clDesp.FillWeight = 124.1566F;
            resources.ApplyResources(this.clDesp, "clDesp");
            this.clDesp.Name = "clDesp";
            this.clDesp.ReadOnly = true;
            // 
            // Column14
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 9F);
            this.Column14.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column14.FillWeight = 111.9931F;
            resources.ApplyResources(this.Column14, "Column14");
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IndexID
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 9F);
            this.IndexID.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.IndexID, "IndexID");
            this.IndexID.Name = "IndexID";
            this.IndexID.ReadOnly = true;
            // 
            // cl10
            // 
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl10.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.cl10, "cl10");
            this.cl10.Name = "cl10";
            this.cl10.ReadOnly = true;
            this.cl10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl11
            // 
            this.cl11.FillWeight = 100.4713F;
            resources.ApplyResources(this.cl11, "cl11");
            this.cl11.Name = "cl11";
            this.cl11.ReadOnly = true;
            this.cl11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl12
            // 
            resources.ApplyResources(this.cl12, "cl12");
            this.cl12.Name = "cl12";
            this.cl12.ReadOnly = true;
            // 
            // cl13
            // 
            resources.ApplyResources(this.cl13, "cl13");
            this.cl13.Name = "cl13";
            this.cl13.ReadOnly = true;
            this.cl13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl14
            // 
            this.cl14.FillWeight = 100.0947F;
            resources.ApplyResources(this.cl14, "cl14");
            this.cl14.Name = "cl14";
            this.cl14.ReadOnly = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            resources.ApplyResources(this.openFileDialog2, "openFileDialog2");
            this.openFileDialog2.Multiselect = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "jiami.png");
            this.img.Images.SetKeyName(1, "jiemi.png");
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabSim);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "frmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmOnLine.ResumeLayout(false);
            this.tabSim.ResumeLayout(false);
            this.tabDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbOption;
        private System.Windows.Forms.ToolStripButton tbFast;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tbUpload;
        private System.Windows.Forms.ToolStripDropDownButton tbDownload;
        private System.Windows.Forms.ToolStripMenuItem tsmRJ45;
        private System.Windows.Forms.ToolStripMenuItem ADV1;
        private System.Windows.Forms.ToolStripMenuItem ADV3;
        private System.Windows.Forms.ToolStripMenuItem tsmHotel;
        private System.Windows.Forms.ToolStripMenuItem searchGatewayAToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tbTemplates;
        private System.Windows.Forms.ToolStripMenuItem tsmTargetCreate;
        private System.Windows.Forms.ToolStripMenuItem tsmGlobelScenes;
        private System.Windows.Forms.ToolStripDropDownButton tsbTool;
        private System.Windows.Forms.ToolStripMenuItem upgradeDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolColorDLP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem DlpImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem iRLearnerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controllerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmSerial;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmTestLife;
        private System.Windows.Forms.ToolStripMenuItem tsmWallApp;
        private System.Windows.Forms.ToolStripMenuItem tsmClound;
        private System.Windows.Forms.ToolStripMenuItem tsmRENVETOUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmLoadtest;
        private System.Windows.Forms.ToolStripMenuItem tsmSignal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmIPMAC;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckMac;
        private System.Windows.Forms.ToolStripMenuItem tsmCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsmAutoAddress;
        private System.Windows.Forms.ToolStripMenuItem tsmInitialization;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem oPCToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsbLanguage;
        private System.Windows.Forms.ToolStripMenuItem Eng;
        private System.Windows.Forms.ToolStripMenuItem Chn;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tsbLock;
        private System.Windows.Forms.ToolStripDropDownButton tsbUpgrade;
        private System.Windows.Forms.ToolStripMenuItem tsbMAC;
        private System.Windows.Forms.ToolStripMenuItem 红外宝测试助手ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oTABatchUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysUpdaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmRaw;
        private System.Windows.Forms.ToolStripMenuItem timerCheckToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeEnviroRawToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hKUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fangzePanelRegistrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getServersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem officialServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiE548Result;
        private System.Windows.Forms.ToolStripButton CmdTest;
        private System.Windows.Forms.ToolStripDropDownButton tbHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmAuto;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tsmH1;
        private System.Windows.Forms.ToolStripMenuItem tsmVersion;
        private System.Windows.Forms.ToolStripMenuItem tsmUpload;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tlbHint;
        private System.Windows.Forms.ToolStripStatusLabel tspIP;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDeviceCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDeviceCountShow;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tspOnline;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tspOffline;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tlslModeValue;
        private System.Windows.Forms.ToolStripStatusLabel tslSelected;
        private System.Windows.Forms.ToolStripStatusLabel tslSetting;
        private System.Windows.Forms.ContextMenuStrip cmOnLine;
        private System.Windows.Forms.ToolStripMenuItem tsmHotel1;
        private System.Windows.Forms.ToolStripMenuItem tsmHotel2;
        private System.Windows.Forms.ToolStripMenuItem tsmPTP1;
        private System.Windows.Forms.ToolStripMenuItem tsmPTP2;
        private System.Windows.Forms.ToolStripMenuItem tbSearch;
        private System.Windows.Forms.ToolStripMenuItem ftmFind;
        private System.Windows.Forms.ToolStripMenuItem tsm3;
        private System.Windows.Forms.ToolStripMenuItem tsm2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem DeleteOneDevice;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem DelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsm1;
        private System.Windows.Forms.ToolStripMenuItem tsmAutoVersion;
        private System.Windows.Forms.ToolStripMenuItem tsmHardware1;
        private System.Windows.Forms.ToolStripMenuItem tsmHardware2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmHotel3;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private System.Windows.Forms.ToolStripMenuItem importADGatewayJsonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmUploadDeviceToClound;
        private System.Windows.Forms.ToolStripMenuItem tsmReadPanelBaseVersion;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabSim;
        private System.Windows.Forms.TabPage tabDev;
        private System.Windows.Forms.DataGridView dgOnline;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSelect;
        private System.Windows.Forms.DataGridViewImageColumn clEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDesp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndexID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl10;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cl12;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl13;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl14;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList img;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
    }
}
