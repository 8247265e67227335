using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using ZalteRo.Properties;
using ZalteRo_Forms = ZalteRo;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
namespace ZalteRo
{
    public partial class frmGraphicalMonitoring : Form
    {
        #region Designer
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphicalMonitoring));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabFunction = new System.Windows.Forms.TabPage();
            this.dgvBusFuncitonDevice = new ZalteRo_Forms.RowMergeView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clProtocol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAreano = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clKnx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModuleGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clFunctionIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clKnxFeedback = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clBelongDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.currentTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLightTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabDevice = new System.Windows.Forms.TabPage();
            this.dgvBusOtherModule = new ZalteRo_Forms.RowMergeView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOtherBusModuleType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOtherBusDeviceDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceModuleIpaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clConnectWay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.pnlOnePort = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tbOnePortVersion = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnReadOnePort = new System.Windows.Forms.Button();
            this.tbOnePortDevID = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbOnePortSubID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMac = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbGUID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbClientID = new System.Windows.Forms.TextBox();
            this.cbConnectType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbOnePortIP = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnKnx = new System.Windows.Forms.Panel();
            this.cbSmallType = new System.Windows.Forms.ComboBox();
            this.sceneNumber = new System.Windows.Forms.NumericUpDown();
            this.numAddModulesCount = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.chbHeartBeat = new System.Windows.Forms.CheckBox();
            this.eibHeartBeat = new ZalteRo_Forms.EIBGroupAddress();
            this.pnMeter = new System.Windows.Forms.Panel();
            this.cbdataType4 = new System.Windows.Forms.ComboBox();
            this.cbdataType3 = new System.Windows.Forms.ComboBox();
            this.lbMeterOn = new System.Windows.Forms.Label();
            this.lbAllStatus = new System.Windows.Forms.Label();
            this.eibAllStatus = new ZalteRo_Forms.EIBGroupAddress();
            this.eibMeterOn = new ZalteRo_Forms.EIBGroupAddress();
            this.lbView = new System.Windows.Forms.Label();
            this.lbFactor = new System.Windows.Forms.Label();
            this.eibFactor = new ZalteRo_Forms.EIBGroupAddress();
            this.eibView = new ZalteRo_Forms.EIBGroupAddress();
            this.pnLight = new System.Windows.Forms.Panel();
            this.chbWarningVAddressUp = new System.Windows.Forms.CheckBox();
            this.chbWarningAddressUp = new System.Windows.Forms.CheckBox();
            this.labelTemp4 = new System.Windows.Forms.Label();
            this.labelTemp3 = new System.Windows.Forms.Label();
            this.eibWarningVAddressUp = new ZalteRo_Forms.EIBGroupAddress();
            this.eibWarningAddressUp = new ZalteRo_Forms.EIBGroupAddress();
            this.cbdataType1 = new System.Windows.Forms.ComboBox();
            this.eibWarningVAddress = new ZalteRo_Forms.EIBGroupAddress();
            this.eibWarningAddress = new ZalteRo_Forms.EIBGroupAddress();
            this.cbdataType2 = new System.Windows.Forms.ComboBox();
            this.chbCurrent = new System.Windows.Forms.CheckBox();
            this.lbCurrent = new System.Windows.Forms.Label();
            this.lbRunTime = new System.Windows.Forms.Label();
            this.eibRunTime = new ZalteRo_Forms.EIBGroupAddress();
            this.eibCurrent = new ZalteRo_Forms.EIBGroupAddress();
            this.chbWarningVAddress = new System.Windows.Forms.CheckBox();
            this.chbWarningAddress = new System.Windows.Forms.CheckBox();
            this.labelTemp = new System.Windows.Forms.Label();
            this.labelTemp1 = new System.Windows.Forms.Label();
            this.chbModifyAll = new System.Windows.Forms.CheckBox();
            this.btnModify = new System.Windows.Forms.Button();
            this.eibFeedback = new ZalteRo_Forms.EIBGroupAddress();
            this.eibControl = new ZalteRo_Forms.EIBGroupAddress();
            this.numMult = new System.Windows.Forms.NumericUpDown();
            this.lbSum = new System.Windows.Forms.Label();
            this.lbFeedback = new System.Windows.Forms.Label();
            this.lbControl = new System.Windows.Forms.Label();
            this.btnAddDevices = new System.Windows.Forms.Button();
            this.lbBigType = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.cbdataType = new System.Windows.Forms.ComboBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnAddParamName = new System.Windows.Forms.Button();
            this.btnCheckAllZone = new System.Windows.Forms.Button();
            this.btnDeleteZone = new System.Windows.Forms.Button();
            this.btnAddZone = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsDgvChannel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnOnline = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.tvDevices = new System.Windows.Forms.TreeView();
            this.cmsAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.addKnxControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addKnxFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlEnergyModulesChannelType = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlEnergyModulesChannelsCountSetting = new System.Windows.Forms.Panel();
            this.btnAddSpecial = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbChannelsCount = new System.Windows.Forms.TextBox();
            this.P9 = new System.Windows.Forms.Panel();
            this.P9Item2 = new System.Windows.Forms.Panel();
            this.P9Item1 = new System.Windows.Forms.Panel();
            this.pnDevice = new System.Windows.Forms.Panel();
            this.tvArea = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnChooseArea = new System.Windows.Forms.Button();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabBus = new System.Windows.Forms.TabPage();
            this.tabKnx = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnExportJSONs = new System.Windows.Forms.Button();
            this.btnEIB = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.btnExportJSON = new System.Windows.Forms.Button();
            this.btnStatistical = new System.Windows.Forms.Button();
            this.tabModbus = new System.Windows.Forms.TabPage();
            this.pnlModbus = new System.Windows.Forms.Panel();
            this.btnAddOnlyOne = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbStartAddress = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbModbusWirteOrRead = new System.Windows.Forms.ComboBox();
            this.cbSpkTypeFunctions = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.tabModbusPages = new System.Windows.Forms.TabControl();
            this.tabModbusA = new System.Windows.Forms.TabPage();
            this.dgvModbusA = new ZalteRo_Forms.RowMergeView();
            this.clModbusSpkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clspkValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clWirteOrRead = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clModbusStartAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModbusDataNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModbusWriteValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDivision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsModbusDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabModbusB = new System.Windows.Forms.TabPage();
            this.dgvModbusB = new ZalteRo_Forms.RowMergeView();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabModbusC = new System.Windows.Forms.TabPage();
            this.dgvModbusC = new ZalteRo_Forms.RowMergeView();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlModbusSure = new System.Windows.Forms.Panel();
            this.btnSureAddModbusDevice = new System.Windows.Forms.Button();
            this.btnAddModbus = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbModbusPort = new System.Windows.Forms.TextBox();
            this.tbSlaveId = new System.Windows.Forms.TextBox();
            this.tbModbusDeviceName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ipaddressModbus = new ZalteRo_Forms.IPAddressNew();
            this.tabOtherDevice = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAddOtherDevice = new System.Windows.Forms.Button();
            this.tbOtherDeviceRemark = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbOtherDeviceUVNo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbOtherDeviceDev = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbOtherDeviceSub = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.cbOtherDeviceType = new System.Windows.Forms.ComboBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.tabControl1.SuspendLayout();
            this.tabFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusFuncitonDevice)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusOtherModule)).BeginInit();
            this.pnlOnePort.SuspendLayout();
            this.pnKnx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sceneNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddModulesCount)).BeginInit();
            this.pnMeter.SuspendLayout();
            this.pnLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMult)).BeginInit();
            this.cmsDgvChannel.SuspendLayout();
            this.pnOnline.SuspendLayout();
            this.P10.SuspendLayout();
            this.cmsAdd.SuspendLayout();
            this.pnlEnergyModulesChannelType.SuspendLayout();
            this.pnlEnergyModulesChannelsCountSetting.SuspendLayout();
            this.P9.SuspendLayout();
            this.pnDevice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabBus.SuspendLayout();
            this.tabKnx.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabModbus.SuspendLayout();
            this.pnlModbus.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.tabModbusPages.SuspendLayout();
            this.tabModbusA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusA)).BeginInit();
            this.cmsModbusDelete.SuspendLayout();
            this.tabModbusB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusB)).BeginInit();
            this.tabModbusC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusC)).BeginInit();
            this.pnlModbusSure.SuspendLayout();
            this.tabOtherDevice.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabFunction);
            this.tabControl1.Controls.Add(this.tabDevice);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl1.Location = new System.Drawing.Point(251, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(905, 727);
            this.tabControl1.TabIndex = 2;
            // 
            // tabFunction
            // 
            this.tabFunction.Controls.Add(this.dgvBusFuncitonDevice);
            this.tabFunction.Location = new System.Drawing.Point(4, 24);
            this.tabFunction.Name = "tabFunction";
            this.tabFunction.Padding = new System.Windows.Forms.Padding(3);
            this.tabFunction.Size = new System.Drawing.Size(897, 699);
            this.tabFunction.TabIndex = 0;
            this.tabFunction.Text = "Function list";
            this.tabFunction.UseVisualStyleBackColor = true;
            // 
            // dgvBusFuncitonDevice
            // 
            this.dgvBusFuncitonDevice.AllowDrop = true;
            this.dgvBusFuncitonDevice.AllowUserToAddRows = false;
            this.dgvBusFuncitonDevice.AllowUserToDeleteRows = false;
            this.dgvBusFuncitonDevice.AllowUserToResizeRows = false;
            this.dgvBusFuncitonDevice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBusFuncitonDevice.BackgroundColor = System.Drawing.Color.White;
            this.dgvBusFuncitonDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBusFuncitonDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dgvType,
            this.clProtocol,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.clAreano,
            this.clKnx,
            this.clModuleGuid,
            this.clFunctionIndex,
            this.clKnxFeedback,
            this.clName,
            this.clBelongDeviceName,
            this.clDeviceGuid});
            this.dgvBusFuncitonDevice.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvBusFuncitonDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBusFuncitonDevice.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvBusFuncitonDevice.Location = new System.Drawing.Point(3, 3);
            this.dgvBusFuncitonDevice.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvBusFuncitonDevice.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvBusFuncitonDevice.MergeColumnNames")));
            this.dgvBusFuncitonDevice.Name = "dgvBusFuncitonDevice";
            this.dgvBusFuncitonDevice.RowHeadersVisible = false;
            this.dgvBusFuncitonDevice.RowTemplate.Height = 23;
            this.dgvBusFuncitonDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBusFuncitonDevice.Size = new System.Drawing.Size(891, 693);
            this.dgvBusFuncitonDevice.TabIndex = 34;
            this.dgvBusFuncitonDevice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBusFuncitonDevice_CellClick);
            this.dgvBusFuncitonDevice.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBusFuncitonDevice_CellDoubleClick);
            this.dgvBusFuncitonDevice.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvBusFuncitonDevice_CellMouseDown);
            this.dgvBusFuncitonDevice.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBusFuncitonDevice_CellValueChanged);
            this.dgvBusFuncitonDevice.CurrentCellChanged += new System.EventHandler(this.dgvBusFuncitonDevice_CurrentCellChanged);
            this.dgvBusFuncitonDevice.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvBusFuncitonDevice_CurrentCellDirtyStateChanged);
            this.dgvBusFuncitonDevice.SelectionChanged += new System.EventHandler(this.dgvBusFuncitonDevice_SelectionChanged);
            this.dgvBusFuncitonDevice.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvBusFuncitonDevice_DragDrop);
            this.dgvBusFuncitonDevice.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvBusFuncitonDevice_DragEnter);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn7.FillWeight = 120.9677F;
            this.dataGridViewTextBoxColumn7.HeaderText = "ID";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 48;
            // 
            // dgvType
            // 
            this.dgvType.FillWeight = 110.0565F;
            this.dgvType.HeaderText = "Type";
            this.dgvType.Items.AddRange(new object[] {
            "无效",
            "开关",
            "照明",
            "遮阳",
            "空调",
            "新风",
            "风扇",
            "影音",
            "能源",
            "环境",
            "通用开关",
            "其它",
            "设备场景"});
            this.dgvType.Name = "dgvType";
            this.dgvType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clProtocol
            // 
            this.clProtocol.HeaderText = "BUS/KNX";
            this.clProtocol.Items.AddRange(new object[] {
            "BUS",
            "KNX",
            "ZIGBEE",
            "MODBUS"});
            this.clProtocol.Name = "clProtocol";
            this.clProtocol.ReadOnly = true;
            this.clProtocol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clProtocol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.FillWeight = 101.345F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Subnet ID";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.FillWeight = 94.38994F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Device ID";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.FillWeight = 88.83707F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.FillWeight = 84.40375F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Zone ID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Device Type";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.Visible = false;
            // 
            // clAreano
            // 
            this.clAreano.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.clAreano.HeaderText = "Area";
            this.clAreano.Name = "clAreano";
            this.clAreano.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAreano.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // clKnx
            // 
            this.clKnx.HeaderText = "KNX ";
            this.clKnx.Name = "clKnx";
            this.clKnx.ReadOnly = true;
            // 
            // clModuleGuid
            // 
            this.clModuleGuid.HeaderText = "Module Guid";
            this.clModuleGuid.Name = "clModuleGuid";
            this.clModuleGuid.Visible = false;
            // 
            // clFunctionIndex
            // 
            this.clFunctionIndex.HeaderText = "Index";
            this.clFunctionIndex.Name = "clFunctionIndex";
            this.clFunctionIndex.ReadOnly = true;
            this.clFunctionIndex.Visible = false;
            // 
            // clKnxFeedback
            // 
            this.clKnxFeedback.HeaderText = "Knx Feedback";
            this.clKnxFeedback.Name = "clKnxFeedback";
            this.clKnxFeedback.ReadOnly = true;
            // 
            // clName
            // 
            this.clName.FillWeight = 150F;
            this.clName.HeaderText = "Relevant Module Name";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            // 
            // clBelongDeviceName
            // 
            this.clBelongDeviceName.FillWeight = 150F;
            this.clBelongDeviceName.HeaderText = "Name";
            this.clBelongDeviceName.MaxInputLength = 20;
            this.clBelongDeviceName.Name = "clBelongDeviceName";
            // 
            // clDeviceGuid
            // 
            this.clDeviceGuid.HeaderText = "DeviceGuid";
            this.clDeviceGuid.Name = "clDeviceGuid";
            this.clDeviceGuid.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.deleteToolStripMenuItem1,
            this.currentTypeToolStripMenuItem,
            this.changeLightTypeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 120);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem3.Text = "Delete select area";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(181, 6);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.deleteToolStripMenuItem1.Text = "Delete all";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // currentTypeToolStripMenuItem
            // 
            this.currentTypeToolStripMenuItem.Name = "currentTypeToolStripMenuItem";
            this.currentTypeToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.currentTypeToolStripMenuItem.Text = "Current Type:";
            this.currentTypeToolStripMenuItem.Visible = false;
            // 
            // changeLightTypeToolStripMenuItem
            // 
            this.changeLightTypeToolStripMenuItem.Name = "changeLightTypeToolStripMenuItem";
            this.changeLightTypeToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.changeLightTypeToolStripMenuItem.Text = "Change Light Type";
            this.changeLightTypeToolStripMenuItem.Visible = false;
            this.changeLightTypeToolStripMenuItem.Click += new System.EventHandler(this.changeLightTypeToolStripMenuItem_Click);
            // 
            // tabDevice
            // 
            this.tabDevice.Controls.Add(this.dgvBusOtherModule);
            this.tabDevice.Controls.Add(this.pnlOnePort);
            this.tabDevice.Location = new System.Drawing.Point(4, 24);
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tabDevice.Size = new System.Drawing.Size(897, 699);
            this.tabDevice.TabIndex = 1;
            this.tabDevice.Text = "Device list";
            this.tabDevice.UseVisualStyleBackColor = true;
            // 
            // dgvBusOtherModule
            // 
            this.dgvBusOtherModule.AllowDrop = true;
            this.dgvBusOtherModule.AllowUserToAddRows = false;
            this.dgvBusOtherModule.AllowUserToDeleteRows = false;
            this.dgvBusOtherModule.AllowUserToResizeRows = false;
            this.dgvBusOtherModule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBusOtherModule.BackgroundColor = System.Drawing.Color.White;
            this.dgvBusOtherModule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBusOtherModule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.clModuleName,
            this.clOtherBusModuleType,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.clVersion,
            this.clOtherBusDeviceDeviceType,
            this.clDeviceModuleIpaddress,
            this.clConnectWay});
            this.dgvBusOtherModule.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvBusOtherModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBusOtherModule.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvBusOtherModule.Location = new System.Drawing.Point(3, 196);
            this.dgvBusOtherModule.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvBusOtherModule.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvBusOtherModule.MergeColumnNames")));
            this.dgvBusOtherModule.Name = "dgvBusOtherModule";
            this.dgvBusOtherModule.RowHeadersVisible = false;
            this.dgvBusOtherModule.RowTemplate.Height = 23;
            this.dgvBusOtherModule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBusOtherModule.Size = new System.Drawing.Size(891, 500);
            this.dgvBusOtherModule.TabIndex = 34;
            this.dgvBusOtherModule.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBusOtherModule_CellValueChanged);
            this.dgvBusOtherModule.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvBusOtherModule_CurrentCellDirtyStateChanged);
            this.dgvBusOtherModule.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvBusOtherModule_DragDrop);
            this.dgvBusOtherModule.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvBusOtherModule_DragEnter);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 149.0323F;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 42;
            // 
            // clModuleName
            // 
            this.clModuleName.HeaderText = "ModuleName";
            this.clModuleName.MaxInputLength = 20;
            this.clModuleName.Name = "clModuleName";
            // 
            // clOtherBusModuleType
            // 
            this.clOtherBusModuleType.FillWeight = 89.14315F;
            this.clOtherBusModuleType.HeaderText = "Type";
            this.clOtherBusModuleType.Name = "clOtherBusModuleType";
            this.clOtherBusModuleType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clOtherBusModuleType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 82.08704F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Subnet ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 76.45361F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Device ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 71.95591F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Channel Count";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 68.36503F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Module Guid";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.FillWeight = 80.99763F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Mac";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clVersion
            // 
            this.clVersion.FillWeight = 80.99763F;
            this.clVersion.HeaderText = "Version";
            this.clVersion.Name = "clVersion";
            this.clVersion.Visible = false;
            // 
            // clOtherBusDeviceDeviceType
            // 
            this.clOtherBusDeviceDeviceType.HeaderText = "DeviceType";
            this.clOtherBusDeviceDeviceType.Name = "clOtherBusDeviceDeviceType";
            this.clOtherBusDeviceDeviceType.Visible = false;
            // 
            // clDeviceModuleIpaddress
            // 
            this.clDeviceModuleIpaddress.HeaderText = "IPaddress";
            this.clDeviceModuleIpaddress.Name = "clDeviceModuleIpaddress";
            // 
            // clConnectWay
            // 
            this.clConnectWay.HeaderText = "ConnectWay";
            this.clConnectWay.Items.AddRange(new object[] {
            "Local",
            "Remote"});
            this.clConnectWay.Name = "clConnectWay";
            // 
            // pnlOnePort
            // 
            this.pnlOnePort.Controls.Add(this.btnAdd);
            this.pnlOnePort.Controls.Add(this.tbOnePortVersion);
            this.pnlOnePort.Controls.Add(this.label13);
            this.pnlOnePort.Controls.Add(this.btnReadOnePort);
            this.pnlOnePort.Controls.Add(this.tbOnePortDevID);
            this.pnlOnePort.Controls.Add(this.label11);
            this.pnlOnePort.Controls.Add(this.tbOnePortSubID);
            this.pnlOnePort.Controls.Add(this.label12);
            this.pnlOnePort.Controls.Add(this.tbMac);
            this.pnlOnePort.Controls.Add(this.label10);
            this.pnlOnePort.Controls.Add(this.tbGUID);
            this.pnlOnePort.Controls.Add(this.label9);
            this.pnlOnePort.Controls.Add(this.tbClientID);
            this.pnlOnePort.Controls.Add(this.cbConnectType);
            this.pnlOnePort.Controls.Add(this.label8);
            this.pnlOnePort.Controls.Add(this.label5);
            this.pnlOnePort.Controls.Add(this.tbOnePortIP);
            this.pnlOnePort.Controls.Add(this.label7);
            this.pnlOnePort.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOnePort.Location = new System.Drawing.Point(3, 3);
            this.pnlOnePort.Name = "pnlOnePort";
            this.pnlOnePort.Size = new System.Drawing.Size(891, 193);
            this.pnlOnePort.TabIndex = 7;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(310, 125);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 27);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tbOnePortVersion
            // 
            this.tbOnePortVersion.Location = new System.Drawing.Point(473, 128);
            this.tbOnePortVersion.Name = "tbOnePortVersion";
            this.tbOnePortVersion.Size = new System.Drawing.Size(200, 24);
            this.tbOnePortVersion.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(404, 131);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 17);
            this.label13.TabIndex = 16;
            this.label13.Text = "Version:";
            // 
            // btnReadOnePort
            // 
            this.btnReadOnePort.Location = new System.Drawing.Point(310, 9);
            this.btnReadOnePort.Name = "btnReadOnePort";
            this.btnReadOnePort.Size = new System.Drawing.Size(71, 27);
            this.btnReadOnePort.TabIndex = 14;
            this.btnReadOnePort.Text = "Read";
            this.btnReadOnePort.UseVisualStyleBackColor = true;
            this.btnReadOnePort.Click += new System.EventHandler(this.btnReadOnePort_Click);
            // 
            // tbOnePortDevID
            // 
            this.tbOnePortDevID.Location = new System.Drawing.Point(310, 86);
            this.tbOnePortDevID.Name = "tbOnePortDevID";
            this.tbOnePortDevID.Size = new System.Drawing.Size(71, 24);
            this.tbOnePortDevID.TabIndex = 12;
            this.tbOnePortDevID.TextChanged += new System.EventHandler(this.tbOnePortDevID_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(238, 89);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 17);
            this.label11.TabIndex = 13;
            this.label11.Text = "Device ID:";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // tbOnePortSubID
            // 
            this.tbOnePortSubID.Location = new System.Drawing.Point(158, 86);
            this.tbOnePortSubID.Name = "tbOnePortSubID";
            this.tbOnePortSubID.Size = new System.Drawing.Size(71, 24);
            this.tbOnePortSubID.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(85, 89);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 17);
            this.label12.TabIndex = 11;
            this.label12.Text = "Subnet ID:";
            // 
            // tbMac
            // 
            this.tbMac.Location = new System.Drawing.Point(473, 86);
            this.tbMac.Name = "tbMac";
            this.tbMac.Size = new System.Drawing.Size(200, 24);
            this.tbMac.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(418, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 17);
            this.label10.TabIndex = 9;
            this.label10.Text = "MAC:";
            // 
            // tbGUID
            // 
            this.tbGUID.Location = new System.Drawing.Point(473, 47);
            this.tbGUID.Name = "tbGUID";
            this.tbGUID.Size = new System.Drawing.Size(200, 24);
            this.tbGUID.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(414, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 17);
            this.label9.TabIndex = 7;
            this.label9.Text = "GUID:";
            // 
            // tbClientID
            // 
            this.tbClientID.Location = new System.Drawing.Point(181, 47);
            this.tbClientID.Name = "tbClientID";
            this.tbClientID.Size = new System.Drawing.Size(200, 24);
            this.tbClientID.TabIndex = 2;
            // 
            // cbConnectType
            // 
            this.cbConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnectType.FormattingEnabled = true;
            this.cbConnectType.Items.AddRange(new object[] {
            "remote",
            "local"});
            this.cbConnectType.Location = new System.Drawing.Point(181, 12);
            this.cbConnectType.Name = "cbConnectType";
            this.cbConnectType.Size = new System.Drawing.Size(121, 23);
            this.cbConnectType.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(434, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 17);
            this.label8.TabIndex = 5;
            this.label8.Text = "IP:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "One port connection type:";
            // 
            // tbOnePortIP
            // 
            this.tbOnePortIP.Location = new System.Drawing.Point(473, 12);
            this.tbOnePortIP.Name = "tbOnePortIP";
            this.tbOnePortIP.Size = new System.Drawing.Size(200, 24);
            this.tbOnePortIP.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(85, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "MQTT Client id:";
            // 
            // pnKnx
            // 
            this.pnKnx.Controls.Add(this.cbSmallType);
            this.pnKnx.Controls.Add(this.sceneNumber);
            this.pnKnx.Controls.Add(this.numAddModulesCount);
            this.pnKnx.Controls.Add(this.label4);
            this.pnKnx.Controls.Add(this.eibHeartBeat);
            this.pnKnx.Controls.Add(this.pnMeter);
            this.pnKnx.Controls.Add(this.pnLight);
            this.pnKnx.Controls.Add(this.chbModifyAll);
            this.pnKnx.Controls.Add(this.btnModify);
            this.pnKnx.Controls.Add(this.eibFeedback);
            this.pnKnx.Controls.Add(this.eibControl);
            this.pnKnx.Controls.Add(this.numMult);
            this.pnKnx.Controls.Add(this.lbSum);
            this.pnKnx.Controls.Add(this.lbFeedback);
            this.pnKnx.Controls.Add(this.lbControl);
            this.pnKnx.Controls.Add(this.btnAddDevices);
            this.pnKnx.Controls.Add(this.lbBigType);
            this.pnKnx.Controls.Add(this.cbFunction);
            this.pnKnx.Controls.Add(this.cbdataType);
            this.pnKnx.Controls.Add(this.chbHeartBeat);
            this.pnKnx.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnKnx.Location = new System.Drawing.Point(0, 34);
            this.pnKnx.Name = "pnKnx";
            this.pnKnx.Size = new System.Drawing.Size(558, 656);
            this.pnKnx.TabIndex = 42;
            this.pnKnx.Visible = false;
            // 
            // cbSmallType
            // 
            this.cbSmallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSmallType.FormattingEnabled = true;
            this.cbSmallType.Items.AddRange(new object[] {
            "无效",
            "开关",
            "照明",
            "遮阳",
            "空调",
            "新风",
            "风扇",
            "影音",
            "能源",
            "环境",
            "通用开关",
            "其他",
            "设备场景"});
            this.cbSmallType.Location = new System.Drawing.Point(206, 8);
            this.cbSmallType.Name = "cbSmallType";
            this.cbSmallType.Size = new System.Drawing.Size(100, 23);
            this.cbSmallType.TabIndex = 70;
            this.cbSmallType.Visible = false;
            this.cbSmallType.SelectedIndexChanged += new System.EventHandler(this.cbSmallType_SelectedIndexChanged);
            // 
            // sceneNumber
            // 
            this.sceneNumber.Location = new System.Drawing.Point(310, 118);
            this.sceneNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.sceneNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sceneNumber.Name = "sceneNumber";
            this.sceneNumber.Size = new System.Drawing.Size(58, 24);
            this.sceneNumber.TabIndex = 69;
            this.sceneNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numAddModulesCount
            // 
            this.numAddModulesCount.Location = new System.Drawing.Point(236, 522);
            this.numAddModulesCount.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numAddModulesCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAddModulesCount.Name = "numAddModulesCount";
            this.numAddModulesCount.Size = new System.Drawing.Size(94, 24);
            this.numAddModulesCount.TabIndex = 68;
            this.numAddModulesCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 526);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 17);
            this.label4.TabIndex = 67;
            this.label4.Text = "Number of modules added:";
            // 
            // chbHeartBeat
            // 
            this.chbHeartBeat.AutoSize = true;
            this.chbHeartBeat.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbHeartBeat.Location = new System.Drawing.Point(11, 47);
            this.chbHeartBeat.Name = "chbHeartBeat";
            this.chbHeartBeat.Size = new System.Drawing.Size(84, 18);
            this.chbHeartBeat.TabIndex = 65;
            this.chbHeartBeat.Text = "Heartbeat:";
            this.chbHeartBeat.UseVisualStyleBackColor = true;
            // 
            // eibHeartBeat
            // 
            this.eibHeartBeat.BackColor = System.Drawing.Color.White;
            this.eibHeartBeat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibHeartBeat.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eibHeartBeat.Location = new System.Drawing.Point(152, 46);
            this.eibHeartBeat.Name = "eibHeartBeat";
            this.eibHeartBeat.Size = new System.Drawing.Size(154, 24);
            this.eibHeartBeat.TabIndex = 64;
            // 
            // pnMeter
            // 
            this.pnMeter.Controls.Add(this.cbdataType4);
            this.pnMeter.Controls.Add(this.cbdataType3);
            this.pnMeter.Controls.Add(this.lbMeterOn);
            this.pnMeter.Controls.Add(this.lbAllStatus);
            this.pnMeter.Controls.Add(this.eibAllStatus);
            this.pnMeter.Controls.Add(this.eibMeterOn);
            this.pnMeter.Controls.Add(this.lbView);
            this.pnMeter.Controls.Add(this.lbFactor);
            this.pnMeter.Controls.Add(this.eibFactor);
            this.pnMeter.Controls.Add(this.eibView);
            this.pnMeter.Location = new System.Drawing.Point(3, 378);
            this.pnMeter.Name = "pnMeter";
            this.pnMeter.Size = new System.Drawing.Size(426, 143);
            this.pnMeter.TabIndex = 62;
            this.pnMeter.Visible = false;
            this.pnMeter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnMeter_Paint);
            // 
            // cbdataType4
            // 
            this.cbdataType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbdataType4.FormattingEnabled = true;
            this.cbdataType4.Items.AddRange(new object[] {
            "1bit",
            "2bit",
            "4bit",
            "1byte",
            "2byte",
            "3byte",
            "4byte"});
            this.cbdataType4.Location = new System.Drawing.Point(305, 78);
            this.cbdataType4.Name = "cbdataType4";
            this.cbdataType4.Size = new System.Drawing.Size(58, 23);
            this.cbdataType4.TabIndex = 63;
            this.cbdataType4.Visible = false;
            // 
            // cbdataType3
            // 
            this.cbdataType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbdataType3.FormattingEnabled = true;
            this.cbdataType3.Items.AddRange(new object[] {
            "1bit",
            "2bit",
            "4bit",
            "1byte",
            "2byte",
            "3byte",
            "4byte"});
            this.cbdataType3.Location = new System.Drawing.Point(305, 10);
            this.cbdataType3.Name = "cbdataType3";
            this.cbdataType3.Size = new System.Drawing.Size(58, 23);
            this.cbdataType3.TabIndex = 62;
            this.cbdataType3.Visible = false;
            // 
            // lbMeterOn
            // 
            this.lbMeterOn.AutoSize = true;
            this.lbMeterOn.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbMeterOn.Location = new System.Drawing.Point(8, 84);
            this.lbMeterOn.Name = "lbMeterOn";
            this.lbMeterOn.Size = new System.Drawing.Size(87, 14);
            this.lbMeterOn.TabIndex = 58;
            this.lbMeterOn.Text = "Switch Control:";
            // 
            // lbAllStatus
            // 
            this.lbAllStatus.AutoSize = true;
            this.lbAllStatus.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbAllStatus.Location = new System.Drawing.Point(8, 116);
            this.lbAllStatus.Name = "lbAllStatus";
            this.lbAllStatus.Size = new System.Drawing.Size(62, 14);
            this.lbAllStatus.TabIndex = 59;
            this.lbAllStatus.Text = "All Status:";
            // 
            // eibAllStatus
            // 
            this.eibAllStatus.BackColor = System.Drawing.Color.White;
            this.eibAllStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibAllStatus.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibAllStatus.Location = new System.Drawing.Point(149, 109);
            this.eibAllStatus.Name = "eibAllStatus";
            this.eibAllStatus.Size = new System.Drawing.Size(154, 24);
            this.eibAllStatus.TabIndex = 61;
            // 
            // eibMeterOn
            // 
            this.eibMeterOn.BackColor = System.Drawing.Color.White;
            this.eibMeterOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibMeterOn.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibMeterOn.Location = new System.Drawing.Point(149, 77);
            this.eibMeterOn.Name = "eibMeterOn";
            this.eibMeterOn.Size = new System.Drawing.Size(154, 24);
            this.eibMeterOn.TabIndex = 60;
            // 
            // lbView
            // 
            this.lbView.AutoSize = true;
            this.lbView.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbView.Location = new System.Drawing.Point(8, 16);
            this.lbView.Name = "lbView";
            this.lbView.Size = new System.Drawing.Size(96, 14);
            this.lbView.TabIndex = 48;
            this.lbView.Text = "Apparent Power:";
            // 
            // lbFactor
            // 
            this.lbFactor.AutoSize = true;
            this.lbFactor.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbFactor.Location = new System.Drawing.Point(8, 51);
            this.lbFactor.Name = "lbFactor";
            this.lbFactor.Size = new System.Drawing.Size(77, 14);
            this.lbFactor.TabIndex = 49;
            this.lbFactor.Text = "Power factor:";
            // 
            // eibFactor
            // 
            this.eibFactor.BackColor = System.Drawing.Color.White;
            this.eibFactor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibFactor.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibFactor.Location = new System.Drawing.Point(149, 44);
            this.eibFactor.Name = "eibFactor";
            this.eibFactor.Size = new System.Drawing.Size(154, 24);
            this.eibFactor.TabIndex = 57;
            // 
            // eibView
            // 
            this.eibView.BackColor = System.Drawing.Color.White;
            this.eibView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibView.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibView.Location = new System.Drawing.Point(149, 9);
            this.eibView.Name = "eibView";
            this.eibView.Size = new System.Drawing.Size(154, 24);
            this.eibView.TabIndex = 56;
            // 
            // pnLight
            // 
            this.pnLight.Controls.Add(this.chbWarningVAddressUp);
            this.pnLight.Controls.Add(this.chbWarningAddressUp);
            this.pnLight.Controls.Add(this.labelTemp4);
            this.pnLight.Controls.Add(this.labelTemp3);
            this.pnLight.Controls.Add(this.eibWarningVAddressUp);
            this.pnLight.Controls.Add(this.eibWarningAddressUp);
            this.pnLight.Controls.Add(this.cbdataType1);
            this.pnLight.Controls.Add(this.eibWarningVAddress);
            this.pnLight.Controls.Add(this.eibWarningAddress);
            this.pnLight.Controls.Add(this.cbdataType2);
            this.pnLight.Controls.Add(this.chbCurrent);
            this.pnLight.Controls.Add(this.lbCurrent);
            this.pnLight.Controls.Add(this.lbRunTime);
            this.pnLight.Controls.Add(this.eibRunTime);
            this.pnLight.Controls.Add(this.eibCurrent);
            this.pnLight.Controls.Add(this.chbWarningVAddress);
            this.pnLight.Controls.Add(this.chbWarningAddress);
            this.pnLight.Controls.Add(this.labelTemp);
            this.pnLight.Controls.Add(this.labelTemp1);
            this.pnLight.Location = new System.Drawing.Point(2, 155);
            this.pnLight.Name = "pnLight";
            this.pnLight.Size = new System.Drawing.Size(427, 217);
            this.pnLight.TabIndex = 61;
            // 
            // chbWarningVAddressUp
            // 
            this.chbWarningVAddressUp.AutoSize = true;
            this.chbWarningVAddressUp.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbWarningVAddressUp.Location = new System.Drawing.Point(9, 191);
            this.chbWarningVAddressUp.Name = "chbWarningVAddressUp";
            this.chbWarningVAddressUp.Size = new System.Drawing.Size(105, 18);
            this.chbWarningVAddressUp.TabIndex = 72;
            this.chbWarningVAddressUp.Text = "Voltage alarm:";
            this.chbWarningVAddressUp.UseVisualStyleBackColor = true;
            this.chbWarningVAddressUp.Visible = false;
            this.chbWarningVAddressUp.CheckedChanged += new System.EventHandler(this.chbWarningVAddressUp_CheckedChanged);
            // 
            // chbWarningAddressUp
            // 
            this.chbWarningAddressUp.AutoSize = true;
            this.chbWarningAddressUp.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbWarningAddressUp.Location = new System.Drawing.Point(9, 162);
            this.chbWarningAddressUp.Name = "chbWarningAddressUp";
            this.chbWarningAddressUp.Size = new System.Drawing.Size(103, 18);
            this.chbWarningAddressUp.TabIndex = 70;
            this.chbWarningAddressUp.Text = "Current alarm:";
            this.chbWarningAddressUp.UseVisualStyleBackColor = true;
            this.chbWarningAddressUp.Visible = false;
            this.chbWarningAddressUp.CheckedChanged += new System.EventHandler(this.chbWarningAddressUp_CheckedChanged);
            // 
            // labelTemp4
            // 
            this.labelTemp4.AutoSize = true;
            this.labelTemp4.Font = new System.Drawing.Font("Calibri", 9F);
            this.labelTemp4.Location = new System.Drawing.Point(9, 192);
            this.labelTemp4.Name = "labelTemp4";
            this.labelTemp4.Size = new System.Drawing.Size(67, 14);
            this.labelTemp4.TabIndex = 74;
            this.labelTemp4.Text = "运行时间：";
            this.labelTemp4.Visible = false;
            // 
            // labelTemp3
            // 
            this.labelTemp3.AutoSize = true;
            this.labelTemp3.Font = new System.Drawing.Font("Calibri", 9F);
            this.labelTemp3.Location = new System.Drawing.Point(9, 163);
            this.labelTemp3.Name = "labelTemp3";
            this.labelTemp3.Size = new System.Drawing.Size(67, 14);
            this.labelTemp3.TabIndex = 73;
            this.labelTemp3.Text = "运行时间：";
            this.labelTemp3.Visible = false;
            // 
            // eibWarningVAddressUp
            // 
            this.eibWarningVAddressUp.BackColor = System.Drawing.Color.White;
            this.eibWarningVAddressUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibWarningVAddressUp.Enabled = false;
            this.eibWarningVAddressUp.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibWarningVAddressUp.Location = new System.Drawing.Point(150, 188);
            this.eibWarningVAddressUp.Name = "eibWarningVAddressUp";
            this.eibWarningVAddressUp.Size = new System.Drawing.Size(154, 24);
            this.eibWarningVAddressUp.TabIndex = 71;
            this.eibWarningVAddressUp.Visible = false;
            // 
            // eibWarningAddressUp
            // 
            this.eibWarningAddressUp.BackColor = System.Drawing.Color.White;
            this.eibWarningAddressUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibWarningAddressUp.Enabled = false;
            this.eibWarningAddressUp.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibWarningAddressUp.Location = new System.Drawing.Point(150, 156);
            this.eibWarningAddressUp.Name = "eibWarningAddressUp";
            this.eibWarningAddressUp.Size = new System.Drawing.Size(154, 24);
            this.eibWarningAddressUp.TabIndex = 69;
            this.eibWarningAddressUp.Visible = false;
            // 
            // cbdataType1
            // 
            this.cbdataType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbdataType1.FormattingEnabled = true;
            this.cbdataType1.Items.AddRange(new object[] {
            "1bit",
            "2bit",
            "4bit",
            "1byte",
            "2byte",
            "3byte",
            "4byte"});
            this.cbdataType1.Location = new System.Drawing.Point(308, 93);
            this.cbdataType1.Name = "cbdataType1";
            this.cbdataType1.Size = new System.Drawing.Size(58, 23);
            this.cbdataType1.TabIndex = 68;
            this.cbdataType1.Visible = false;
            // 
            // eibWarningVAddress
            // 
            this.eibWarningVAddress.BackColor = System.Drawing.Color.White;
            this.eibWarningVAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibWarningVAddress.Enabled = false;
            this.eibWarningVAddress.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibWarningVAddress.Location = new System.Drawing.Point(150, 124);
            this.eibWarningVAddress.Name = "eibWarningVAddress";
            this.eibWarningVAddress.Size = new System.Drawing.Size(154, 24);
            this.eibWarningVAddress.TabIndex = 64;
            this.eibWarningVAddress.Visible = false;
            // 
            // eibWarningAddress
            // 
            this.eibWarningAddress.BackColor = System.Drawing.Color.White;
            this.eibWarningAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibWarningAddress.Enabled = false;
            this.eibWarningAddress.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibWarningAddress.Location = new System.Drawing.Point(150, 92);
            this.eibWarningAddress.Name = "eibWarningAddress";
            this.eibWarningAddress.Size = new System.Drawing.Size(154, 24);
            this.eibWarningAddress.TabIndex = 62;
            // 
            // cbdataType2
            // 
            this.cbdataType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbdataType2.Enabled = false;
            this.cbdataType2.FormattingEnabled = true;
            this.cbdataType2.Items.AddRange(new object[] {
            "1bit",
            "2bit",
            "4bit",
            "1byte",
            "2byte",
            "3byte",
            "4byte"});
            this.cbdataType2.Location = new System.Drawing.Point(308, 28);
            this.cbdataType2.Name = "cbdataType2";
            this.cbdataType2.Size = new System.Drawing.Size(58, 23);
            this.cbdataType2.TabIndex = 60;
            // 
            // chbCurrent
            // 
            this.chbCurrent.AutoSize = true;
            this.chbCurrent.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbCurrent.Location = new System.Drawing.Point(9, 4);
            this.chbCurrent.Name = "chbCurrent";
            this.chbCurrent.Size = new System.Drawing.Size(154, 18);
            this.chbCurrent.TabIndex = 43;
            this.chbCurrent.Text = "Current && Running Time";
            this.chbCurrent.UseVisualStyleBackColor = true;
            this.chbCurrent.CheckedChanged += new System.EventHandler(this.chbCurrent_CheckedChanged);
            // 
            // lbCurrent
            // 
            this.lbCurrent.AutoSize = true;
            this.lbCurrent.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbCurrent.Location = new System.Drawing.Point(9, 35);
            this.lbCurrent.Name = "lbCurrent";
            this.lbCurrent.Size = new System.Drawing.Size(49, 14);
            this.lbCurrent.TabIndex = 48;
            this.lbCurrent.Text = "Current:";
            // 
            // lbRunTime
            // 
            this.lbRunTime.AutoSize = true;
            this.lbRunTime.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbRunTime.Location = new System.Drawing.Point(9, 66);
            this.lbRunTime.Name = "lbRunTime";
            this.lbRunTime.Size = new System.Drawing.Size(82, 14);
            this.lbRunTime.TabIndex = 49;
            this.lbRunTime.Text = "Running time:";
            // 
            // eibRunTime
            // 
            this.eibRunTime.BackColor = System.Drawing.Color.White;
            this.eibRunTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibRunTime.Enabled = false;
            this.eibRunTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibRunTime.Location = new System.Drawing.Point(150, 60);
            this.eibRunTime.Name = "eibRunTime";
            this.eibRunTime.Size = new System.Drawing.Size(154, 24);
            this.eibRunTime.TabIndex = 57;
            // 
            // eibCurrent
            // 
            this.eibCurrent.BackColor = System.Drawing.Color.White;
            this.eibCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibCurrent.Enabled = false;
            this.eibCurrent.Font = new System.Drawing.Font("Calibri", 10F);
            this.eibCurrent.Location = new System.Drawing.Point(150, 28);
            this.eibCurrent.Name = "eibCurrent";
            this.eibCurrent.Size = new System.Drawing.Size(154, 24);
            this.eibCurrent.TabIndex = 56;
            // 
            // chbWarningVAddress
            // 
            this.chbWarningVAddress.AutoSize = true;
            this.chbWarningVAddress.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbWarningVAddress.Location = new System.Drawing.Point(9, 130);
            this.chbWarningVAddress.Name = "chbWarningVAddress";
            this.chbWarningVAddress.Size = new System.Drawing.Size(105, 18);
            this.chbWarningVAddress.TabIndex = 65;
            this.chbWarningVAddress.Text = "Voltage alarm:";
            this.chbWarningVAddress.UseVisualStyleBackColor = true;
            this.chbWarningVAddress.Visible = false;
            this.chbWarningVAddress.CheckedChanged += new System.EventHandler(this.chbWarningVAddress_CheckedChanged);
            // 
            // chbWarningAddress
            // 
            this.chbWarningAddress.AutoSize = true;
            this.chbWarningAddress.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbWarningAddress.Location = new System.Drawing.Point(9, 98);
            this.chbWarningAddress.Name = "chbWarningAddress";
            this.chbWarningAddress.Size = new System.Drawing.Size(103, 18);
            this.chbWarningAddress.TabIndex = 63;
            this.chbWarningAddress.Text = "Current alarm:";
            this.chbWarningAddress.UseVisualStyleBackColor = true;
            this.chbWarningAddress.CheckedChanged += new System.EventHandler(this.chbWarningAddress_CheckedChanged);
            // 
            // labelTemp
            // 
            this.labelTemp.AutoSize = true;
            this.labelTemp.Font = new System.Drawing.Font("Calibri", 9F);
            this.labelTemp.Location = new System.Drawing.Point(9, 99);
            this.labelTemp.Name = "labelTemp";
            this.labelTemp.Size = new System.Drawing.Size(43, 14);
            this.labelTemp.TabIndex = 66;
            this.labelTemp.Text = "电流：";
            this.labelTemp.Visible = false;
            // 
            // labelTemp1
            // 
            this.labelTemp1.AutoSize = true;
            this.labelTemp1.Font = new System.Drawing.Font("Calibri", 9F);
            this.labelTemp1.Location = new System.Drawing.Point(9, 130);
            this.labelTemp1.Name = "labelTemp1";
            this.labelTemp1.Size = new System.Drawing.Size(67, 14);
            this.labelTemp1.TabIndex = 67;
            this.labelTemp1.Text = "运行时间：";
            this.labelTemp1.Visible = false;
            // 
            // chbModifyAll
            // 
            this.chbModifyAll.AutoSize = true;
            this.chbModifyAll.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbModifyAll.Location = new System.Drawing.Point(43, 620);
            this.chbModifyAll.Name = "chbModifyAll";
            this.chbModifyAll.Size = new System.Drawing.Size(227, 18);
            this.chbModifyAll.TabIndex = 59;
            this.chbModifyAll.Text = "Synchronously modify selected items";
            this.chbModifyAll.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnModify.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModify.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnModify.Location = new System.Drawing.Point(275, 613);
            this.btnModify.Margin = new System.Windows.Forms.Padding(2);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(61, 30);
            this.btnModify.TabIndex = 58;
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // eibFeedback
            // 
            this.eibFeedback.BackColor = System.Drawing.Color.White;
            this.eibFeedback.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibFeedback.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eibFeedback.Location = new System.Drawing.Point(152, 118);
            this.eibFeedback.Name = "eibFeedback";
            this.eibFeedback.Size = new System.Drawing.Size(154, 24);
            this.eibFeedback.TabIndex = 55;
            // 
            // eibControl
            // 
            this.eibControl.BackColor = System.Drawing.Color.White;
            this.eibControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eibControl.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eibControl.Location = new System.Drawing.Point(152, 80);
            this.eibControl.Name = "eibControl";
            this.eibControl.Size = new System.Drawing.Size(154, 24);
            this.eibControl.TabIndex = 54;
            this.eibControl.Load += new System.EventHandler(this.eibGroupAddress1_Load);
            // 
            // numMult
            // 
            this.numMult.Location = new System.Drawing.Point(236, 550);
            this.numMult.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numMult.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMult.Name = "numMult";
            this.numMult.Size = new System.Drawing.Size(94, 24);
            this.numMult.TabIndex = 53;
            this.numMult.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbSum
            // 
            this.lbSum.AutoSize = true;
            this.lbSum.Location = new System.Drawing.Point(17, 551);
            this.lbSum.Name = "lbSum";
            this.lbSum.Size = new System.Drawing.Size(213, 17);
            this.lbSum.TabIndex = 52;
            this.lbSum.Text = "Number of channels to add modules:";
            // 
            // lbFeedback
            // 
            this.lbFeedback.AutoSize = true;
            this.lbFeedback.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbFeedback.Location = new System.Drawing.Point(10, 119);
            this.lbFeedback.Name = "lbFeedback";
            this.lbFeedback.Size = new System.Drawing.Size(91, 14);
            this.lbFeedback.TabIndex = 45;
            this.lbFeedback.Text = "Status Address:";
            // 
            // lbControl
            // 
            this.lbControl.AutoSize = true;
            this.lbControl.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbControl.Location = new System.Drawing.Point(8, 86);
            this.lbControl.Name = "lbControl";
            this.lbControl.Size = new System.Drawing.Size(106, 14);
            this.lbControl.TabIndex = 44;
            this.lbControl.Text = "Switching ON/OFF:";
            // 
            // btnAddDevices
            // 
            this.btnAddDevices.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnAddDevices.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddDevices.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddDevices.Location = new System.Drawing.Point(274, 578);
            this.btnAddDevices.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddDevices.Name = "btnAddDevices";
            this.btnAddDevices.Size = new System.Drawing.Size(62, 30);
            this.btnAddDevices.TabIndex = 35;
            this.btnAddDevices.Text = "Add ";
            this.btnAddDevices.UseVisualStyleBackColor = false;
            this.btnAddDevices.Click += new System.EventHandler(this.btnAddDevices_Click);
            // 
            // lbBigType
            // 
            this.lbBigType.AutoSize = true;
            this.lbBigType.BackColor = System.Drawing.Color.White;
            this.lbBigType.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBigType.Location = new System.Drawing.Point(5, 11);
            this.lbBigType.Name = "lbBigType";
            this.lbBigType.Size = new System.Drawing.Size(82, 14);
            this.lbBigType.TabIndex = 38;
            this.lbBigType.Text = "Function type:";
            // 
            // cbFunction
            // 
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Items.AddRange(new object[] {
            "无效",
            "开关",
            "照明",
            "遮阳",
            "空调",
            "新风",
            "风扇",
            "影音",
            "能源",
            "环境",
            "通用开关",
            "其他",
            "设备场景"});
            this.cbFunction.Location = new System.Drawing.Point(90, 8);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(100, 23);
            this.cbFunction.TabIndex = 40;
            this.cbFunction.SelectedIndexChanged += new System.EventHandler(this.cbFunction_SelectedIndexChanged);
            // 
            // cbdataType
            // 
            this.cbdataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbdataType.FormattingEnabled = true;
            this.cbdataType.Items.AddRange(new object[] {
            "1bit",
            "2bit",
            "4bit",
            "1byte",
            "2byte",
            "3byte",
            "4byte"});
            this.cbdataType.Location = new System.Drawing.Point(310, 80);
            this.cbdataType.Name = "cbdataType";
            this.cbdataType.Size = new System.Drawing.Size(58, 23);
            this.cbdataType.TabIndex = 41;
            this.cbdataType.SelectedIndexChanged += new System.EventHandler(this.cbdataType_SelectedIndexChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnUpload.Location = new System.Drawing.Point(3, 72);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(245, 30);
            this.btnUpload.TabIndex = 35;
            this.btnUpload.Text = "Synchronous Data";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnAddParamName
            // 
            this.btnAddParamName.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnAddParamName.Location = new System.Drawing.Point(3, 36);
            this.btnAddParamName.Name = "btnAddParamName";
            this.btnAddParamName.Size = new System.Drawing.Size(79, 30);
            this.btnAddParamName.TabIndex = 38;
            this.btnAddParamName.Text = "Add project";
            this.btnAddParamName.UseVisualStyleBackColor = true;
            this.btnAddParamName.Click += new System.EventHandler(this.btnAddParamName_Click);
            // 
            // btnCheckAllZone
            // 
            this.btnCheckAllZone.Enabled = false;
            this.btnCheckAllZone.Location = new System.Drawing.Point(7, 72);
            this.btnCheckAllZone.Name = "btnCheckAllZone";
            this.btnCheckAllZone.Size = new System.Drawing.Size(107, 28);
            this.btnCheckAllZone.TabIndex = 30;
            this.btnCheckAllZone.Text = "查询所有区域";
            this.btnCheckAllZone.UseVisualStyleBackColor = true;
            this.btnCheckAllZone.Visible = false;
            this.btnCheckAllZone.Click += new System.EventHandler(this.button13_Click);
            // 
            // btnDeleteZone
            // 
            this.btnDeleteZone.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnDeleteZone.Location = new System.Drawing.Point(163, 36);
            this.btnDeleteZone.Name = "btnDeleteZone";
            this.btnDeleteZone.Size = new System.Drawing.Size(85, 30);
            this.btnDeleteZone.TabIndex = 27;
            this.btnDeleteZone.Text = "Delete zone";
            this.btnDeleteZone.UseVisualStyleBackColor = true;
            this.btnDeleteZone.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnAddZone
            // 
            this.btnAddZone.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnAddZone.Location = new System.Drawing.Point(85, 36);
            this.btnAddZone.Name = "btnAddZone";
            this.btnAddZone.Size = new System.Drawing.Size(75, 30);
            this.btnAddZone.TabIndex = 25;
            this.btnAddZone.Text = "Add zone";
            this.btnAddZone.UseVisualStyleBackColor = true;
            this.btnAddZone.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnLogin.Location = new System.Drawing.Point(3, 4);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(246, 28);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "Refresh";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // cmsDgvChannel
            // 
            this.cmsDgvChannel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
            this.cmsDgvChannel.Name = "cmsDgvChannel";
            this.cmsDgvChannel.Size = new System.Drawing.Size(114, 26);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(113, 22);
            this.tsmiDelete.Text = "Delete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // pnOnline
            // 
            this.pnOnline.Controls.Add(this.P10);
            this.pnOnline.Controls.Add(this.P9);
            this.pnOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOnline.Location = new System.Drawing.Point(3, 3);
            this.pnOnline.Name = "pnOnline";
            this.pnOnline.Size = new System.Drawing.Size(558, 693);
            this.pnOnline.TabIndex = 5;
            // 
            // P10
            // 
            this.P10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P10.Controls.Add(this.tvDevices);
            this.P10.Controls.Add(this.pnlEnergyModulesChannelType);
            this.P10.Controls.Add(this.pnlEnergyModulesChannelsCountSetting);
            this.P10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P10.Location = new System.Drawing.Point(0, 30);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(558, 663);
            this.P10.TabIndex = 5;
            // 
            // tvDevices
            // 
            this.tvDevices.CheckBoxes = true;
            this.tvDevices.ContextMenuStrip = this.cmsAdd;
            this.tvDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDevices.Location = new System.Drawing.Point(0, 0);
            this.tvDevices.Name = "tvDevices";
            this.tvDevices.Size = new System.Drawing.Size(556, 473);
            this.tvDevices.TabIndex = 0;
            this.tvDevices.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDevices_AfterCheck);
            this.tvDevices.Click += new System.EventHandler(this.tvDevices_Click);
            // 
            // cmsAdd
            // 
            this.cmsAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAdd,
            this.toolStripMenuItem1,
            this.addKnxControlToolStripMenuItem,
            this.addKnxFeedbackToolStripMenuItem});
            this.cmsAdd.Name = "cmsAdd";
            this.cmsAdd.Size = new System.Drawing.Size(186, 76);
            // 
            // tsmAdd
            // 
            this.tsmAdd.Name = "tsmAdd";
            this.tsmAdd.Size = new System.Drawing.Size(185, 22);
            this.tsmAdd.Text = "Add";
            this.tsmAdd.Click += new System.EventHandler(this.tsmAdd_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // addKnxControlToolStripMenuItem
            // 
            this.addKnxControlToolStripMenuItem.Name = "addKnxControlToolStripMenuItem";
            this.addKnxControlToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.addKnxControlToolStripMenuItem.Text = "Add Knx Control";
            // 
            // addKnxFeedbackToolStripMenuItem
            // 
            this.addKnxFeedbackToolStripMenuItem.Name = "addKnxFeedbackToolStripMenuItem";
            this.addKnxFeedbackToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.addKnxFeedbackToolStripMenuItem.Text = "Add Knx Feedback";
            // 
            // pnlEnergyModulesChannelType
            // 
            this.pnlEnergyModulesChannelType.Controls.Add(this.comboBox1);
            this.pnlEnergyModulesChannelType.Controls.Add(this.button1);
            this.pnlEnergyModulesChannelType.Controls.Add(this.label2);
            this.pnlEnergyModulesChannelType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEnergyModulesChannelType.Location = new System.Drawing.Point(0, 473);
            this.pnlEnergyModulesChannelType.Name = "pnlEnergyModulesChannelType";
            this.pnlEnergyModulesChannelType.Size = new System.Drawing.Size(556, 94);
            this.pnlEnergyModulesChannelType.TabIndex = 2;
            this.pnlEnergyModulesChannelType.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "普通电表",
            "脉冲水表",
            "脉冲气表",
            "脉冲电表"});
            this.comboBox1.Location = new System.Drawing.Point(71, 41);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 23);
            this.comboBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(205, 40);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Change";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(179, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Energy Modules Channel Type:";
            // 
            // pnlEnergyModulesChannelsCountSetting
            // 
            this.pnlEnergyModulesChannelsCountSetting.Controls.Add(this.btnAddSpecial);
            this.pnlEnergyModulesChannelsCountSetting.Controls.Add(this.label1);
            this.pnlEnergyModulesChannelsCountSetting.Controls.Add(this.tbChannelsCount);
            this.pnlEnergyModulesChannelsCountSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEnergyModulesChannelsCountSetting.Location = new System.Drawing.Point(0, 567);
            this.pnlEnergyModulesChannelsCountSetting.Name = "pnlEnergyModulesChannelsCountSetting";
            this.pnlEnergyModulesChannelsCountSetting.Size = new System.Drawing.Size(556, 94);
            this.pnlEnergyModulesChannelsCountSetting.TabIndex = 1;
            this.pnlEnergyModulesChannelsCountSetting.Visible = false;
            // 
            // btnAddSpecial
            // 
            this.btnAddSpecial.Location = new System.Drawing.Point(205, 40);
            this.btnAddSpecial.Name = "btnAddSpecial";
            this.btnAddSpecial.Size = new System.Drawing.Size(75, 23);
            this.btnAddSpecial.TabIndex = 2;
            this.btnAddSpecial.Text = "Add";
            this.btnAddSpecial.UseVisualStyleBackColor = true;
            this.btnAddSpecial.Click += new System.EventHandler(this.btnAddSpecial_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Energy Modules Channel Count:";
            // 
            // tbChannelsCount
            // 
            this.tbChannelsCount.Location = new System.Drawing.Point(99, 41);
            this.tbChannelsCount.Name = "tbChannelsCount";
            this.tbChannelsCount.Size = new System.Drawing.Size(100, 24);
            this.tbChannelsCount.TabIndex = 0;
            // 
            // P9
            // 
            this.P9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P9.Controls.Add(this.P9Item2);
            this.P9.Controls.Add(this.P9Item1);
            this.P9.Dock = System.Windows.Forms.DockStyle.Top;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(558, 30);
            this.P9.TabIndex = 4;
            // 
            // P9Item2
            // 
            this.P9Item2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P9Item2.Location = new System.Drawing.Point(0, 0);
            this.P9Item2.Name = "P9Item2";
            this.P9Item2.Size = new System.Drawing.Size(528, 28);
            this.P9Item2.TabIndex = 1;
            this.P9Item2.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.P9Item2_ControlAdded);
            // 
            // P9Item1
            // 
            this.P9Item1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P9Item1.BackgroundImage")));
            this.P9Item1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.P9Item1.Dock = System.Windows.Forms.DockStyle.Right;
            this.P9Item1.Location = new System.Drawing.Point(528, 0);
            this.P9Item1.Name = "P9Item1";
            this.P9Item1.Size = new System.Drawing.Size(28, 28);
            this.P9Item1.TabIndex = 0;
            this.P9Item1.Visible = false;
            this.P9Item1.Click += new System.EventHandler(this.P9Item1_Click);
            // 
            // pnDevice
            // 
            this.pnDevice.Controls.Add(this.tvArea);
            this.pnDevice.Controls.Add(this.panel1);
            this.pnDevice.Controls.Add(this.btnChooseArea);
            this.pnDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDevice.Location = new System.Drawing.Point(0, 0);
            this.pnDevice.Margin = new System.Windows.Forms.Padding(2);
            this.pnDevice.Name = "pnDevice";
            this.pnDevice.Size = new System.Drawing.Size(251, 727);
            this.pnDevice.TabIndex = 551;
            // 
            // tvArea
            // 
            this.tvArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvArea.Font = new System.Drawing.Font("Calibri", 9F);
            this.tvArea.HideSelection = false;
            this.tvArea.LabelEdit = true;
            this.tvArea.Location = new System.Drawing.Point(0, 37);
            this.tvArea.Name = "tvArea";
            this.tvArea.Size = new System.Drawing.Size(251, 576);
            this.tvArea.TabIndex = 49;
            this.tvArea.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvArea_AfterLabelEdit);
            this.tvArea.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvArea_AfterSelect);
            this.tvArea.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvArea_NodeMouseDoubleClick);
            this.tvArea.Click += new System.EventHandler(this.tvArea_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.btnAddZone);
            this.panel1.Controls.Add(this.btnUpload);
            this.panel1.Controls.Add(this.btnAddParamName);
            this.panel1.Controls.Add(this.btnCheckAllZone);
            this.panel1.Controls.Add(this.btnDeleteZone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 613);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 114);
            this.panel1.TabIndex = 50;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(7, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(152, 24);
            this.textBox1.TabIndex = 40;
            this.textBox1.Visible = false;
            // 
            // btnChooseArea
            // 
            this.btnChooseArea.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnChooseArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChooseArea.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseArea.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnChooseArea.ImageIndex = 1;
            this.btnChooseArea.Location = new System.Drawing.Point(0, 0);
            this.btnChooseArea.Margin = new System.Windows.Forms.Padding(2);
            this.btnChooseArea.Name = "btnChooseArea";
            this.btnChooseArea.Size = new System.Drawing.Size(251, 37);
            this.btnChooseArea.TabIndex = 0;
            this.btnChooseArea.Text = "Select Area  ∨";
            this.btnChooseArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChooseArea.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChooseArea.UseVisualStyleBackColor = false;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabBus);
            this.tabControl3.Controls.Add(this.tabKnx);
            this.tabControl3.Controls.Add(this.tabModbus);
            this.tabControl3.Controls.Add(this.tabOtherDevice);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(1156, 0);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(572, 727);
            this.tabControl3.TabIndex = 13;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabBus
            // 
            this.tabBus.Controls.Add(this.pnOnline);
            this.tabBus.Location = new System.Drawing.Point(4, 24);
            this.tabBus.Name = "tabBus";
            this.tabBus.Padding = new System.Windows.Forms.Padding(3);
            this.tabBus.Size = new System.Drawing.Size(564, 699);
            this.tabBus.TabIndex = 0;
            this.tabBus.Text = "BUS";
            this.tabBus.UseVisualStyleBackColor = true;
            // 
            // tabKnx
            // 
            this.tabKnx.Controls.Add(this.panel4);
            this.tabKnx.Location = new System.Drawing.Point(4, 24);
            this.tabKnx.Name = "tabKnx";
            this.tabKnx.Padding = new System.Windows.Forms.Padding(3);
            this.tabKnx.Size = new System.Drawing.Size(564, 699);
            this.tabKnx.TabIndex = 1;
            this.tabKnx.Text = "KNX";
            this.tabKnx.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnExportJSONs);
            this.panel4.Controls.Add(this.pnKnx);
            this.panel4.Controls.Add(this.btnEIB);
            this.panel4.Controls.Add(this.btnExportExcel);
            this.panel4.Controls.Add(this.btnExportJSON);
            this.panel4.Controls.Add(this.btnStatistical);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(558, 693);
            this.panel4.TabIndex = 4;
            // 
            // btnExportJSONs
            // 
            this.btnExportJSONs.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnExportJSONs.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportJSONs.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExportJSONs.Location = new System.Drawing.Point(112, 810);
            this.btnExportJSONs.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportJSONs.Name = "btnExportJSONs";
            this.btnExportJSONs.Size = new System.Drawing.Size(84, 34);
            this.btnExportJSONs.TabIndex = 10;
            this.btnExportJSONs.Text = "Export JSONs";
            this.btnExportJSONs.UseVisualStyleBackColor = false;
            // 
            // btnEIB
            // 
            this.btnEIB.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnEIB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEIB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEIB.Location = new System.Drawing.Point(27, 772);
            this.btnEIB.Margin = new System.Windows.Forms.Padding(2);
            this.btnEIB.Name = "btnEIB";
            this.btnEIB.Size = new System.Drawing.Size(332, 34);
            this.btnEIB.TabIndex = 8;
            this.btnEIB.Text = "Import knx project";
            this.btnEIB.UseVisualStyleBackColor = false;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnExportExcel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportExcel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExportExcel.Location = new System.Drawing.Point(215, 810);
            this.btnExportExcel.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(144, 34);
            this.btnExportExcel.TabIndex = 7;
            this.btnExportExcel.Text = "Export to excel";
            this.btnExportExcel.UseVisualStyleBackColor = false;
            // 
            // btnExportJSON
            // 
            this.btnExportJSON.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnExportJSON.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportJSON.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExportJSON.Location = new System.Drawing.Point(27, 810);
            this.btnExportJSON.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportJSON.Name = "btnExportJSON";
            this.btnExportJSON.Size = new System.Drawing.Size(81, 34);
            this.btnExportJSON.TabIndex = 6;
            this.btnExportJSON.Text = "Export JSON";
            this.btnExportJSON.UseVisualStyleBackColor = false;
            // 
            // btnStatistical
            // 
            this.btnStatistical.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnStatistical.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStatistical.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStatistical.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnStatistical.Location = new System.Drawing.Point(0, 0);
            this.btnStatistical.Margin = new System.Windows.Forms.Padding(2);
            this.btnStatistical.Name = "btnStatistical";
            this.btnStatistical.Size = new System.Drawing.Size(558, 34);
            this.btnStatistical.TabIndex = 3;
            this.btnStatistical.Text = "Import knx project";
            this.btnStatistical.UseVisualStyleBackColor = false;
            this.btnStatistical.Click += new System.EventHandler(this.btnStatistical_Click);
            // 
            // tabModbus
            // 
            this.tabModbus.Controls.Add(this.pnlModbus);
            this.tabModbus.Location = new System.Drawing.Point(4, 24);
            this.tabModbus.Name = "tabModbus";
            this.tabModbus.Padding = new System.Windows.Forms.Padding(3);
            this.tabModbus.Size = new System.Drawing.Size(564, 699);
            this.tabModbus.TabIndex = 3;
            this.tabModbus.Text = "Modbus Devices";
            this.tabModbus.UseVisualStyleBackColor = true;
            // 
            // pnlModbus
            // 
            this.pnlModbus.Controls.Add(this.btnAddOnlyOne);
            this.pnlModbus.Controls.Add(this.textBox3);
            this.pnlModbus.Controls.Add(this.label19);
            this.pnlModbus.Controls.Add(this.tbStartAddress);
            this.pnlModbus.Controls.Add(this.label18);
            this.pnlModbus.Controls.Add(this.cbModbusWirteOrRead);
            this.pnlModbus.Controls.Add(this.cbSpkTypeFunctions);
            this.pnlModbus.Controls.Add(this.label17);
            this.pnlModbus.Controls.Add(this.pnlButtom);
            this.pnlModbus.Controls.Add(this.btnAddModbus);
            this.pnlModbus.Controls.Add(this.comboBox2);
            this.pnlModbus.Controls.Add(this.label16);
            this.pnlModbus.Controls.Add(this.tbModbusPort);
            this.pnlModbus.Controls.Add(this.tbSlaveId);
            this.pnlModbus.Controls.Add(this.tbModbusDeviceName);
            this.pnlModbus.Controls.Add(this.label15);
            this.pnlModbus.Controls.Add(this.label14);
            this.pnlModbus.Controls.Add(this.label6);
            this.pnlModbus.Controls.Add(this.label3);
            this.pnlModbus.Controls.Add(this.ipaddressModbus);
            this.pnlModbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModbus.Location = new System.Drawing.Point(3, 3);
            this.pnlModbus.Name = "pnlModbus";
            this.pnlModbus.Size = new System.Drawing.Size(558, 693);
            this.pnlModbus.TabIndex = 0;
            // 
            // btnAddOnlyOne
            // 
            this.btnAddOnlyOne.Location = new System.Drawing.Point(333, 209);
            this.btnAddOnlyOne.Name = "btnAddOnlyOne";
            this.btnAddOnlyOne.Size = new System.Drawing.Size(75, 29);
            this.btnAddOnlyOne.TabIndex = 19;
            this.btnAddOnlyOne.Text = "Add";
            this.btnAddOnlyOne.UseVisualStyleBackColor = true;
            this.btnAddOnlyOne.Click += new System.EventHandler(this.btnAddOnlyOne_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(302, 124);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(106, 24);
            this.textBox3.TabIndex = 18;
            this.textBox3.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(240, 131);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 17);
            this.label19.TabIndex = 17;
            this.label19.Text = "sum:";
            this.label19.Visible = false;
            // 
            // tbStartAddress
            // 
            this.tbStartAddress.Location = new System.Drawing.Point(95, 131);
            this.tbStartAddress.Name = "tbStartAddress";
            this.tbStartAddress.Size = new System.Drawing.Size(139, 24);
            this.tbStartAddress.TabIndex = 16;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 131);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 17);
            this.label18.TabIndex = 15;
            this.label18.Text = "start address:";
            // 
            // cbModbusWirteOrRead
            // 
            this.cbModbusWirteOrRead.FormattingEnabled = true;
            this.cbModbusWirteOrRead.Items.AddRange(new object[] {
            "Read",
            "Write"});
            this.cbModbusWirteOrRead.Location = new System.Drawing.Point(243, 170);
            this.cbModbusWirteOrRead.Name = "cbModbusWirteOrRead";
            this.cbModbusWirteOrRead.Size = new System.Drawing.Size(72, 23);
            this.cbModbusWirteOrRead.TabIndex = 14;
            // 
            // cbSpkTypeFunctions
            // 
            this.cbSpkTypeFunctions.FormattingEnabled = true;
            this.cbSpkTypeFunctions.Location = new System.Drawing.Point(95, 170);
            this.cbSpkTypeFunctions.Name = "cbSpkTypeFunctions";
            this.cbSpkTypeFunctions.Size = new System.Drawing.Size(139, 23);
            this.cbSpkTypeFunctions.TabIndex = 13;
            this.cbSpkTypeFunctions.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 174);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 17);
            this.label17.TabIndex = 12;
            this.label17.Text = "Function list";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.tabModbusPages);
            this.pnlButtom.Controls.Add(this.pnlModbusSure);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 257);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(558, 436);
            this.pnlButtom.TabIndex = 11;
            // 
            // tabModbusPages
            // 
            this.tabModbusPages.Controls.Add(this.tabModbusA);
            this.tabModbusPages.Controls.Add(this.tabModbusB);
            this.tabModbusPages.Controls.Add(this.tabModbusC);
            this.tabModbusPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabModbusPages.Location = new System.Drawing.Point(0, 0);
            this.tabModbusPages.Name = "tabModbusPages";
            this.tabModbusPages.SelectedIndex = 0;
            this.tabModbusPages.Size = new System.Drawing.Size(558, 384);
            this.tabModbusPages.TabIndex = 37;
            // 
            // tabModbusA
            // 
            this.tabModbusA.Controls.Add(this.dgvModbusA);
            this.tabModbusA.Location = new System.Drawing.Point(4, 24);
            this.tabModbusA.Name = "tabModbusA";
            this.tabModbusA.Padding = new System.Windows.Forms.Padding(3);
            this.tabModbusA.Size = new System.Drawing.Size(550, 356);
            this.tabModbusA.TabIndex = 0;
            this.tabModbusA.Text = "A Phase";
            this.tabModbusA.UseVisualStyleBackColor = true;
            // 
            // dgvModbusA
            // 
            this.dgvModbusA.AllowDrop = true;
            this.dgvModbusA.AllowUserToAddRows = false;
            this.dgvModbusA.AllowUserToDeleteRows = false;
            this.dgvModbusA.AllowUserToResizeRows = false;
            this.dgvModbusA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvModbusA.BackgroundColor = System.Drawing.Color.White;
            this.dgvModbusA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModbusA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clModbusSpkName,
            this.clChannel,
            this.clspkValue,
            this.clWirteOrRead,
            this.clModbusStartAddress,
            this.clModbusDataNum,
            this.clModbusWriteValue,
            this.clDivision});
            this.dgvModbusA.ContextMenuStrip = this.cmsModbusDelete;
            this.dgvModbusA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvModbusA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvModbusA.Location = new System.Drawing.Point(3, 3);
            this.dgvModbusA.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvModbusA.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvModbusA.MergeColumnNames")));
            this.dgvModbusA.Name = "dgvModbusA";
            this.dgvModbusA.RowHeadersVisible = false;
            this.dgvModbusA.RowTemplate.Height = 23;
            this.dgvModbusA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvModbusA.Size = new System.Drawing.Size(544, 350);
            this.dgvModbusA.TabIndex = 36;
            this.dgvModbusA.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvModbusA_CellBeginEdit);
            this.dgvModbusA.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvModbusA_CellValueChanged);
            this.dgvModbusA.SelectionChanged += new System.EventHandler(this.dgvModbusA_SelectionChanged);
            // 
            // clModbusSpkName
            // 
            this.clModbusSpkName.FillWeight = 94.38994F;
            this.clModbusSpkName.HeaderText = "Function";
            this.clModbusSpkName.Name = "clModbusSpkName";
            this.clModbusSpkName.ReadOnly = true;
            this.clModbusSpkName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clChannel
            // 
            this.clChannel.HeaderText = "Chn";
            this.clChannel.Name = "clChannel";
            this.clChannel.ReadOnly = true;
            // 
            // clspkValue
            // 
            this.clspkValue.HeaderText = "spkValue";
            this.clspkValue.Name = "clspkValue";
            this.clspkValue.ReadOnly = true;
            this.clspkValue.Visible = false;
            // 
            // clWirteOrRead
            // 
            this.clWirteOrRead.FillWeight = 120F;
            this.clWirteOrRead.HeaderText = "ReadWrite";
            this.clWirteOrRead.Items.AddRange(new object[] {
            "WRITE",
            "READ"});
            this.clWirteOrRead.Name = "clWirteOrRead";
            this.clWirteOrRead.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clWirteOrRead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // clModbusStartAddress
            // 
            this.clModbusStartAddress.FillWeight = 88.83707F;
            this.clModbusStartAddress.HeaderText = "Start address:";
            this.clModbusStartAddress.Name = "clModbusStartAddress";
            this.clModbusStartAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clModbusDataNum
            // 
            this.clModbusDataNum.HeaderText = "dataNum";
            this.clModbusDataNum.Name = "clModbusDataNum";
            // 
            // clModbusWriteValue
            // 
            this.clModbusWriteValue.HeaderText = "writeValue";
            this.clModbusWriteValue.Name = "clModbusWriteValue";
            // 
            // clDivision
            // 
            this.clDivision.HeaderText = "division";
            this.clDivision.Name = "clDivision";
            // 
            // cmsModbusDelete
            // 
            this.cmsModbusDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem2});
            this.cmsModbusDelete.Name = "cmsModbusDelete";
            this.cmsModbusDelete.Size = new System.Drawing.Size(114, 26);
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Size = new System.Drawing.Size(113, 22);
            this.deleteToolStripMenuItem2.Text = "Delete";
            this.deleteToolStripMenuItem2.Click += new System.EventHandler(this.deleteToolStripMenuItem2_Click);
            // 
            // tabModbusB
            // 
            this.tabModbusB.Controls.Add(this.dgvModbusB);
            this.tabModbusB.Location = new System.Drawing.Point(4, 24);
            this.tabModbusB.Name = "tabModbusB";
            this.tabModbusB.Padding = new System.Windows.Forms.Padding(3);
            this.tabModbusB.Size = new System.Drawing.Size(550, 356);
            this.tabModbusB.TabIndex = 1;
            this.tabModbusB.Text = "B Phase";
            this.tabModbusB.UseVisualStyleBackColor = true;
            // 
            // dgvModbusB
            // 
            this.dgvModbusB.AllowDrop = true;
            this.dgvModbusB.AllowUserToAddRows = false;
            this.dgvModbusB.AllowUserToDeleteRows = false;
            this.dgvModbusB.AllowUserToResizeRows = false;
            this.dgvModbusB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvModbusB.BackgroundColor = System.Drawing.Color.White;
            this.dgvModbusB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModbusB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19});
            this.dgvModbusB.ContextMenuStrip = this.cmsModbusDelete;
            this.dgvModbusB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvModbusB.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvModbusB.Location = new System.Drawing.Point(3, 3);
            this.dgvModbusB.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvModbusB.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvModbusB.MergeColumnNames")));
            this.dgvModbusB.Name = "dgvModbusB";
            this.dgvModbusB.RowHeadersVisible = false;
            this.dgvModbusB.RowTemplate.Height = 23;
            this.dgvModbusB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvModbusB.Size = new System.Drawing.Size(544, 350);
            this.dgvModbusB.TabIndex = 37;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.FillWeight = 94.38994F;
            this.dataGridViewTextBoxColumn13.HeaderText = "Function";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "spkValue";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "ReadWrite";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.FillWeight = 88.83707F;
            this.dataGridViewTextBoxColumn16.HeaderText = "startAddress";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "dataNum";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "writeValue";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "division";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            // 
            // tabModbusC
            // 
            this.tabModbusC.Controls.Add(this.dgvModbusC);
            this.tabModbusC.Location = new System.Drawing.Point(4, 24);
            this.tabModbusC.Name = "tabModbusC";
            this.tabModbusC.Padding = new System.Windows.Forms.Padding(3);
            this.tabModbusC.Size = new System.Drawing.Size(550, 356);
            this.tabModbusC.TabIndex = 2;
            this.tabModbusC.Text = "C Phase";
            this.tabModbusC.UseVisualStyleBackColor = true;
            // 
            // dgvModbusC
            // 
            this.dgvModbusC.AllowDrop = true;
            this.dgvModbusC.AllowUserToAddRows = false;
            this.dgvModbusC.AllowUserToDeleteRows = false;
            this.dgvModbusC.AllowUserToResizeRows = false;
            this.dgvModbusC.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvModbusC.BackgroundColor = System.Drawing.Color.White;
            this.dgvModbusC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModbusC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26});
            this.dgvModbusC.ContextMenuStrip = this.cmsModbusDelete;
            this.dgvModbusC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvModbusC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvModbusC.Location = new System.Drawing.Point(3, 3);
            this.dgvModbusC.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvModbusC.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvModbusC.MergeColumnNames")));
            this.dgvModbusC.Name = "dgvModbusC";
            this.dgvModbusC.RowHeadersVisible = false;
            this.dgvModbusC.RowTemplate.Height = 23;
            this.dgvModbusC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvModbusC.Size = new System.Drawing.Size(544, 350);
            this.dgvModbusC.TabIndex = 37;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.FillWeight = 94.38994F;
            this.dataGridViewTextBoxColumn20.HeaderText = "Function";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "spkValue";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "ReadWrite";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.FillWeight = 88.83707F;
            this.dataGridViewTextBoxColumn23.HeaderText = "startAddress";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.HeaderText = "dataNum";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.HeaderText = "writeValue";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.HeaderText = "division";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            // 
            // pnlModbusSure
            // 
            this.pnlModbusSure.Controls.Add(this.btnSureAddModbusDevice);
            this.pnlModbusSure.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlModbusSure.Location = new System.Drawing.Point(0, 384);
            this.pnlModbusSure.Name = "pnlModbusSure";
            this.pnlModbusSure.Size = new System.Drawing.Size(558, 52);
            this.pnlModbusSure.TabIndex = 36;
            // 
            // btnSureAddModbusDevice
            // 
            this.btnSureAddModbusDevice.Location = new System.Drawing.Point(248, 13);
            this.btnSureAddModbusDevice.Name = "btnSureAddModbusDevice";
            this.btnSureAddModbusDevice.Size = new System.Drawing.Size(75, 29);
            this.btnSureAddModbusDevice.TabIndex = 11;
            this.btnSureAddModbusDevice.Text = "Sure";
            this.btnSureAddModbusDevice.UseVisualStyleBackColor = true;
            this.btnSureAddModbusDevice.Click += new System.EventHandler(this.btnSureAddModbusDevice_Click);
            // 
            // btnAddModbus
            // 
            this.btnAddModbus.Location = new System.Drawing.Point(251, 209);
            this.btnAddModbus.Name = "btnAddModbus";
            this.btnAddModbus.Size = new System.Drawing.Size(75, 29);
            this.btnAddModbus.TabIndex = 10;
            this.btnAddModbus.Text = "Auto Add";
            this.btnAddModbus.UseVisualStyleBackColor = true;
            this.btnAddModbus.Click += new System.EventHandler(this.btnAddModbus_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "安科瑞三相电表",
            "安科瑞水表"});
            this.comboBox2.Location = new System.Drawing.Point(302, 10);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(106, 23);
            this.comboBox2.TabIndex = 9;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(247, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 17);
            this.label16.TabIndex = 8;
            this.label16.Text = "Type";
            // 
            // tbModbusPort
            // 
            this.tbModbusPort.Location = new System.Drawing.Point(302, 48);
            this.tbModbusPort.Name = "tbModbusPort";
            this.tbModbusPort.Size = new System.Drawing.Size(106, 24);
            this.tbModbusPort.TabIndex = 7;
            // 
            // tbSlaveId
            // 
            this.tbSlaveId.Location = new System.Drawing.Point(95, 91);
            this.tbSlaveId.Name = "tbSlaveId";
            this.tbSlaveId.Size = new System.Drawing.Size(139, 24);
            this.tbSlaveId.TabIndex = 6;
            // 
            // tbModbusDeviceName
            // 
            this.tbModbusDeviceName.Location = new System.Drawing.Point(95, 9);
            this.tbModbusDeviceName.Name = "tbModbusDeviceName";
            this.tbModbusDeviceName.Size = new System.Drawing.Size(139, 24);
            this.tbModbusDeviceName.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(247, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 17);
            this.label15.TabIndex = 4;
            this.label15.Text = "Port";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 17);
            this.label14.TabIndex = 3;
            this.label14.Text = "Modbus IP";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "Slave Address";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Remark";
            // 
            // ipaddressModbus
            // 
            this.ipaddressModbus.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaddressModbus.Location = new System.Drawing.Point(95, 48);
            this.ipaddressModbus.Name = "ipaddressModbus";
            this.ipaddressModbus.Size = new System.Drawing.Size(139, 25);
            this.ipaddressModbus.TabIndex = 0;
            this.ipaddressModbus.UserControlText = "0.0.0.0";
            // 
            // tabOtherDevice
            // 
            this.tabOtherDevice.Controls.Add(this.panel3);
            this.tabOtherDevice.Controls.Add(this.panel5);
            this.tabOtherDevice.Controls.Add(this.panel2);
            this.tabOtherDevice.Location = new System.Drawing.Point(4, 24);
            this.tabOtherDevice.Name = "tabOtherDevice";
            this.tabOtherDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tabOtherDevice.Size = new System.Drawing.Size(564, 699);
            this.tabOtherDevice.TabIndex = 4;
            this.tabOtherDevice.Text = "Other Device";
            this.tabOtherDevice.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAddOtherDevice);
            this.panel3.Controls.Add(this.tbOtherDeviceRemark);
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.tbOtherDeviceUVNo);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.tbOtherDeviceDev);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.tbOtherDeviceSub);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 63);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(558, 533);
            this.panel3.TabIndex = 1;
            // 
            // btnAddOtherDevice
            // 
            this.btnAddOtherDevice.Location = new System.Drawing.Point(319, 171);
            this.btnAddOtherDevice.Name = "btnAddOtherDevice";
            this.btnAddOtherDevice.Size = new System.Drawing.Size(75, 29);
            this.btnAddOtherDevice.TabIndex = 27;
            this.btnAddOtherDevice.Text = "Sure";
            this.btnAddOtherDevice.UseVisualStyleBackColor = true;
            this.btnAddOtherDevice.Click += new System.EventHandler(this.btnAddOtherDevice_Click);
            // 
            // tbOtherDeviceRemark
            // 
            this.tbOtherDeviceRemark.Location = new System.Drawing.Point(127, 128);
            this.tbOtherDeviceRemark.Name = "tbOtherDeviceRemark";
            this.tbOtherDeviceRemark.Size = new System.Drawing.Size(267, 24);
            this.tbOtherDeviceRemark.TabIndex = 26;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(29, 131);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 17);
            this.label24.TabIndex = 25;
            this.label24.Text = "Remark:";
            // 
            // tbOtherDeviceUVNo
            // 
            this.tbOtherDeviceUVNo.Location = new System.Drawing.Point(127, 77);
            this.tbOtherDeviceUVNo.Name = "tbOtherDeviceUVNo";
            this.tbOtherDeviceUVNo.Size = new System.Drawing.Size(75, 24);
            this.tbOtherDeviceUVNo.TabIndex = 24;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(29, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 17);
            this.label23.TabIndex = 23;
            this.label23.Text = "UV No.:";
            // 
            // tbOtherDeviceDev
            // 
            this.tbOtherDeviceDev.Location = new System.Drawing.Point(319, 26);
            this.tbOtherDeviceDev.Name = "tbOtherDeviceDev";
            this.tbOtherDeviceDev.Size = new System.Drawing.Size(75, 24);
            this.tbOtherDeviceDev.TabIndex = 22;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(233, 29);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 17);
            this.label21.TabIndex = 21;
            this.label21.Text = "device ID:";
            // 
            // tbOtherDeviceSub
            // 
            this.tbOtherDeviceSub.Location = new System.Drawing.Point(127, 26);
            this.tbOtherDeviceSub.Name = "tbOtherDeviceSub";
            this.tbOtherDeviceSub.Size = new System.Drawing.Size(75, 24);
            this.tbOtherDeviceSub.TabIndex = 20;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(29, 29);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 17);
            this.label22.TabIndex = 19;
            this.label22.Text = "subnet ID:";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 596);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(558, 100);
            this.panel5.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.cbOtherDeviceType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(558, 60);
            this.panel2.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(29, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 17);
            this.label20.TabIndex = 9;
            this.label20.Text = "Type";
            // 
            // cbOtherDeviceType
            // 
            this.cbOtherDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOtherDeviceType.FormattingEnabled = true;
            this.cbOtherDeviceType.Items.AddRange(new object[] {
            "通用开关"});
            this.cbOtherDeviceType.Location = new System.Drawing.Point(83, 22);
            this.cbOtherDeviceType.Name = "cbOtherDeviceType";
            this.cbOtherDeviceType.Size = new System.Drawing.Size(121, 23);
            this.cbOtherDeviceType.TabIndex = 0;
            this.cbOtherDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbOtherDeviceType_SelectedIndexChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(1156, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 727);
            this.splitter1.TabIndex = 552;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(1725, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 727);
            this.splitter2.TabIndex = 553;
            this.splitter2.TabStop = false;
            // 
            // frmGraphicalMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1728, 727);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tabControl3);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnDevice);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmGraphicalMonitoring";
            this.Text = "图形监控软件数据共享";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGraphicalMonitoring_FormClosing);
            this.Load += new System.EventHandler(this.frmGraphicalMonitoring_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusFuncitonDevice)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusOtherModule)).EndInit();
            this.pnlOnePort.ResumeLayout(false);
            this.pnlOnePort.PerformLayout();
            this.pnKnx.ResumeLayout(false);
            this.pnKnx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sceneNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddModulesCount)).EndInit();
            this.pnMeter.ResumeLayout(false);
            this.pnMeter.PerformLayout();
            this.pnLight.ResumeLayout(false);
            this.pnLight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMult)).EndInit();
            this.cmsDgvChannel.ResumeLayout(false);
            this.pnOnline.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.cmsAdd.ResumeLayout(false);
            this.pnlEnergyModulesChannelType.ResumeLayout(false);
            this.pnlEnergyModulesChannelType.PerformLayout();
            this.pnlEnergyModulesChannelsCountSetting.ResumeLayout(false);
            this.pnlEnergyModulesChannelsCountSetting.PerformLayout();
            this.P9.ResumeLayout(false);
            this.pnDevice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tabBus.ResumeLayout(false);
            this.tabKnx.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabModbus.ResumeLayout(false);
            this.pnlModbus.ResumeLayout(false);
            this.pnlModbus.PerformLayout();
            this.pnlButtom.ResumeLayout(false);
            this.tabModbusPages.ResumeLayout(false);
            this.tabModbusA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusA)).EndInit();
            this.cmsModbusDelete.ResumeLayout(false);
            this.tabModbusB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusB)).EndInit();
            this.tabModbusC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusC)).EndInit();
            this.pnlModbusSure.ResumeLayout(false);
            this.tabOtherDevice.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Drawing.Font Font;
        private System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Panel P9Item1;
        private System.Windows.Forms.Panel P9Item2;
        private System.Windows.Forms.ToolStripMenuItem addKnxControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addKnxFeedbackToolStripMenuItem;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAddDevices;
        private System.Windows.Forms.Button btnAddModbus;
        private System.Windows.Forms.Button btnAddOnlyOne;
        private System.Windows.Forms.Button btnAddOtherDevice;
        private System.Windows.Forms.Button btnAddParamName;
        private System.Windows.Forms.Button btnAddSpecial;
        private System.Windows.Forms.Button btnAddZone;
        private System.Windows.Forms.Button btnCheckAllZone;
        private System.Windows.Forms.Button btnChooseArea;
        private System.Windows.Forms.Button btnDeleteZone;
        private System.Windows.Forms.Button btnEIB;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.Button btnExportJSON;
        private System.Windows.Forms.Button btnExportJSONs;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnReadOnePort;
        private System.Windows.Forms.Button btnStatistical;
        private System.Windows.Forms.Button btnSureAddModbusDevice;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cbConnectType;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.ComboBox cbModbusWirteOrRead;
        private System.Windows.Forms.ComboBox cbOtherDeviceType;
        private System.Windows.Forms.ComboBox cbSmallType;
        private System.Windows.Forms.ComboBox cbSpkTypeFunctions;
        private System.Windows.Forms.ComboBox cbdataType;
        private System.Windows.Forms.ComboBox cbdataType1;
        private System.Windows.Forms.ComboBox cbdataType2;
        private System.Windows.Forms.ComboBox cbdataType3;
        private System.Windows.Forms.ComboBox cbdataType4;
        private System.Windows.Forms.ToolStripMenuItem changeLightTypeToolStripMenuItem;
        private System.Windows.Forms.CheckBox chbCurrent;
        private System.Windows.Forms.CheckBox chbHeartBeat;
        private System.Windows.Forms.CheckBox chbModifyAll;
        private System.Windows.Forms.CheckBox chbWarningAddress;
        private System.Windows.Forms.CheckBox chbWarningAddressUp;
        private System.Windows.Forms.CheckBox chbWarningVAddress;
        private System.Windows.Forms.CheckBox chbWarningVAddressUp;
        private System.Windows.Forms.DataGridViewComboBoxColumn clAreano;
        private System.Windows.Forms.DataGridViewTextBoxColumn clBelongDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChannel;
        private System.Windows.Forms.DataGridViewComboBoxColumn clConnectWay;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeviceGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeviceModuleIpaddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDivision;
        private System.Windows.Forms.DataGridViewTextBoxColumn clFunctionIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clKnx;
        private System.Windows.Forms.DataGridViewTextBoxColumn clKnxFeedback;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModbusDataNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModbusSpkName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModbusStartAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModbusWriteValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModuleGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModuleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clOtherBusDeviceDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clOtherBusModuleType;
        private System.Windows.Forms.DataGridViewComboBoxColumn clProtocol;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVersion;
        private System.Windows.Forms.DataGridViewComboBoxColumn clWirteOrRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn clspkValue;
        private System.Windows.Forms.ContextMenuStrip cmsAdd;
        private System.Windows.Forms.ContextMenuStrip cmsDgvChannel;
        private System.Windows.Forms.ContextMenuStrip cmsModbusDelete;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem currentTypeToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
        private ZalteRo_Forms.RowMergeView dgvBusFuncitonDevice;
        private ZalteRo_Forms.RowMergeView dgvBusOtherModule;
        private ZalteRo_Forms.RowMergeView dgvModbusA;
        private ZalteRo_Forms.RowMergeView dgvModbusB;
        private ZalteRo_Forms.RowMergeView dgvModbusC;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvType;
        private ZalteRo_Forms.EIBGroupAddress eibAllStatus;
        private ZalteRo_Forms.EIBGroupAddress eibControl;
        private ZalteRo_Forms.EIBGroupAddress eibCurrent;
        private ZalteRo_Forms.EIBGroupAddress eibFactor;
        private ZalteRo_Forms.EIBGroupAddress eibFeedback;
        private ZalteRo_Forms.EIBGroupAddress eibHeartBeat;
        private ZalteRo_Forms.EIBGroupAddress eibMeterOn;
        private ZalteRo_Forms.EIBGroupAddress eibRunTime;
        private ZalteRo_Forms.EIBGroupAddress eibView;
        private ZalteRo_Forms.EIBGroupAddress eibWarningAddress;
        private ZalteRo_Forms.EIBGroupAddress eibWarningAddressUp;
        private ZalteRo_Forms.EIBGroupAddress eibWarningVAddress;
        private ZalteRo_Forms.EIBGroupAddress eibWarningVAddressUp;
        private ZalteRo_Forms.IPAddressNew ipaddressModbus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelTemp;
        private System.Windows.Forms.Label labelTemp1;
        private System.Windows.Forms.Label labelTemp3;
        private System.Windows.Forms.Label labelTemp4;
        private System.Windows.Forms.Label lbAllStatus;
        private System.Windows.Forms.Label lbBigType;
        private System.Windows.Forms.Label lbControl;
        private System.Windows.Forms.Label lbCurrent;
        private System.Windows.Forms.Label lbFactor;
        private System.Windows.Forms.Label lbFeedback;
        private System.Windows.Forms.Label lbMeterOn;
        private System.Windows.Forms.Label lbRunTime;
        private System.Windows.Forms.Label lbSum;
        private System.Windows.Forms.Label lbView;
        private System.Windows.Forms.NumericUpDown numAddModulesCount;
        private System.Windows.Forms.NumericUpDown numMult;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnDevice;
        private System.Windows.Forms.Panel pnKnx;
        private System.Windows.Forms.Panel pnLight;
        private System.Windows.Forms.Panel pnMeter;
        private System.Windows.Forms.Panel pnOnline;
        private System.Windows.Forms.Panel pnlButtom;
        private System.Windows.Forms.Panel pnlEnergyModulesChannelType;
        private System.Windows.Forms.Panel pnlEnergyModulesChannelsCountSetting;
        private System.Windows.Forms.Panel pnlModbus;
        private System.Windows.Forms.Panel pnlModbusSure;
        private System.Windows.Forms.Panel pnlOnePort;
        private System.Windows.Forms.NumericUpDown sceneNumber;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.TabPage tabBus;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabDevice;
        private System.Windows.Forms.TabPage tabFunction;
        private System.Windows.Forms.TabPage tabKnx;
        private System.Windows.Forms.TabPage tabModbus;
        private System.Windows.Forms.TabPage tabModbusA;
        private System.Windows.Forms.TabPage tabModbusB;
        private System.Windows.Forms.TabPage tabModbusC;
        private System.Windows.Forms.TabControl tabModbusPages;
        private System.Windows.Forms.TabPage tabOtherDevice;
        private System.Windows.Forms.TextBox tbChannelsCount;
        private System.Windows.Forms.TextBox tbClientID;
        private System.Windows.Forms.TextBox tbGUID;
        private System.Windows.Forms.TextBox tbMac;
        private System.Windows.Forms.TextBox tbModbusDeviceName;
        private System.Windows.Forms.TextBox tbModbusPort;
        private System.Windows.Forms.TextBox tbOnePortDevID;
        private System.Windows.Forms.TextBox tbOnePortIP;
        private System.Windows.Forms.TextBox tbOnePortSubID;
        private System.Windows.Forms.TextBox tbOnePortVersion;
        private System.Windows.Forms.TextBox tbOtherDeviceDev;
        private System.Windows.Forms.TextBox tbOtherDeviceRemark;
        private System.Windows.Forms.TextBox tbOtherDeviceSub;
        private System.Windows.Forms.TextBox tbOtherDeviceUVNo;
        private System.Windows.Forms.TextBox tbSlaveId;
        private System.Windows.Forms.TextBox tbStartAddress;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem tsmAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.TreeView tvArea;
        private System.Windows.Forms.TreeView tvDevices;
    }
}
