namespace ZalteRo
{
    partial class frmZigbeeManage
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

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.mqttDataGV = new System.Windows.Forms.DataGridView();
            this.deviceDeviceNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceIsOnline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceMACName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceDeviceZigbeeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceDeviceNwkAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceMAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceEP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceProfileID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceInCluster = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.deviceOutCluster = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.deviceDeviceJoinTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceAttributeStatus = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnSceneGetInfo = new System.Windows.Forms.Button();
            this.btnAddJson = new System.Windows.Forms.Button();
            this.btnbreak = new System.Windows.Forms.Button();
            this.tbHomeID = new System.Windows.Forms.TextBox();
            this.btnDeviceListRefresh = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage48 = new System.Windows.Forms.TabPage();
            this.txtMQTTReceiveMessage = new System.Windows.Forms.TextBox();
            this.txtGWDebug = new System.Windows.Forms.TextBox();
            this.btncnn = new System.Windows.Forms.Button();
            this.tbMQTTServerPort = new System.Windows.Forms.TextBox();
            this.btnSocketUDPUnBind = new System.Windows.Forms.Button();
            this.btnSocketUDPBind = new System.Windows.Forms.Button();
            this.cbMQTTServerIP = new System.Windows.Forms.ComboBox();
            this.btnUDPDiscoveryIP = new System.Windows.Forms.Button();
            this.lblHomeID = new System.Windows.Forms.Label();
            this.lblGWip = new System.Windows.Forms.Label();
            this.lbltcp = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.zigbeetv = new System.Windows.Forms.TreeView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnTCPDisc = new System.Windows.Forms.Button();
            this.btnTCPConnect = new System.Windows.Forms.Button();
            this.btnSendJsonToMM = new System.Windows.Forms.Button();
            this.tbMMIp = new System.Windows.Forms.TextBox();
            this.lblMagicMirror = new System.Windows.Forms.Label();
            this.btnExportJsonForZigbee = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mqttDataGV)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage48.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(896, 557);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 11;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.mqttDataGV);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(884, 529);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Zigbee";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // mqttDataGV
            // 
            this.mqttDataGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.mqttDataGV.BackgroundColor = System.Drawing.Color.Silver;
            this.mqttDataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mqttDataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deviceDeviceNum,
            this.deviceIsOnline,
            this.deviceMACName,
            this.deviceDeviceName,
            this.deviceDeviceZigbeeType,
            this.deviceDeviceNwkAddr,
            this.deviceMAC,
            this.deviceEP,
            this.deviceProfileID,
            this.deviceDeviceID,
            this.deviceDeviceType,
            this.deviceInCluster,
            this.deviceOutCluster,
            this.deviceDeviceJoinTime,
            this.deviceAttributeStatus});
            this.mqttDataGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mqttDataGV.Location = new System.Drawing.Point(2, 2);
            this.mqttDataGV.Name = "mqttDataGV";
            this.mqttDataGV.RowTemplate.Height = 23;
            this.mqttDataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mqttDataGV.Size = new System.Drawing.Size(880, 525);
            this.mqttDataGV.TabIndex = 2;
            // 
            // deviceDeviceNum
            // 
            this.deviceDeviceNum.HeaderText = "设备序号";
            this.deviceDeviceNum.Name = "deviceDeviceNum";
            this.deviceDeviceNum.Width = 69;
            // 
            // deviceIsOnline
            // 
            this.deviceIsOnline.HeaderText = "是否在线";
            this.deviceIsOnline.Name = "deviceIsOnline";
            this.deviceIsOnline.Width = 69;
            // 
            // deviceMACName
            // 
            this.deviceMACName.HeaderText = "设备MAC名字";
            this.deviceMACName.Name = "deviceMACName";
            this.deviceMACName.Width = 94;
            // 
            // deviceDeviceName
            // 
            this.deviceDeviceName.HeaderText = "设备端点名字";
            this.deviceDeviceName.Name = "deviceDeviceName";
            this.deviceDeviceName.Width = 82;
            // 
            // deviceDeviceZigbeeType
            // 
            this.deviceDeviceZigbeeType.HeaderText = "设备网络类型(终端/路由)";
            this.deviceDeviceZigbeeType.Name = "deviceDeviceZigbeeType";
            this.deviceDeviceZigbeeType.Width = 123;
            // 
            // deviceDeviceNwkAddr
            // 
            this.deviceDeviceNwkAddr.HeaderText = "短地址";
            this.deviceDeviceNwkAddr.Name = "deviceDeviceNwkAddr";
            this.deviceDeviceNwkAddr.Width = 69;
            // 
            // deviceMAC
            // 
            this.deviceMAC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.deviceMAC.HeaderText = "设备MAC";
            this.deviceMAC.Name = "deviceMAC";
            this.deviceMAC.Width = 81;
            // 
            // deviceEP
            // 
            this.deviceEP.HeaderText = "端点EP";
            this.deviceEP.Name = "deviceEP";
            this.deviceEP.Visible = false;
            this.deviceEP.Width = 61;
            // 
            // deviceProfileID
            // 
            this.deviceProfileID.HeaderText = "应用规范ID(应用范围分类)";
            this.deviceProfileID.Name = "deviceProfileID";
            this.deviceProfileID.Visible = false;
            this.deviceProfileID.Width = 110;
            // 
            // deviceDeviceID
            // 
            this.deviceDeviceID.HeaderText = "设备ID(标准设备分类)";
            this.deviceDeviceID.Name = "deviceDeviceID";
            this.deviceDeviceID.Width = 110;
            // 
            // deviceDeviceType
            // 
            this.deviceDeviceType.HeaderText = "Zone类型(安防设备IASZone分类)";
            this.deviceDeviceType.Name = "deviceDeviceType";
            this.deviceDeviceType.Visible = false;
            this.deviceDeviceType.Width = 121;
            // 
            // deviceInCluster
            // 
            this.deviceInCluster.HeaderText = "输入族";
            this.deviceInCluster.Name = "deviceInCluster";
            this.deviceInCluster.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.deviceInCluster.Sorted = true;
            this.deviceInCluster.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.deviceInCluster.Visible = false;
            this.deviceInCluster.Width = 61;
            // 
            // deviceOutCluster
            // 
            this.deviceOutCluster.HeaderText = "输出族";
            this.deviceOutCluster.Name = "deviceOutCluster";
            this.deviceOutCluster.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.deviceOutCluster.Sorted = true;
            this.deviceOutCluster.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.deviceOutCluster.Visible = false;
            this.deviceOutCluster.Width = 61;
            // 
            // deviceDeviceJoinTime
            // 
            this.deviceDeviceJoinTime.HeaderText = "入网时间";
            this.deviceDeviceJoinTime.Name = "deviceDeviceJoinTime";
            this.deviceDeviceJoinTime.Visible = false;
            this.deviceDeviceJoinTime.Width = 61;
            // 
            // deviceAttributeStatus
            // 
            this.deviceAttributeStatus.HeaderText = "最新上报属性";
            this.deviceAttributeStatus.Name = "deviceAttributeStatus";
            this.deviceAttributeStatus.Visible = false;
            this.deviceAttributeStatus.Width = 53;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnSceneGetInfo);
            this.tabPage3.Controls.Add(this.btnAddJson);
            this.tabPage3.Controls.Add(this.btnbreak);
            this.tabPage3.Controls.Add(this.tbHomeID);
            this.tabPage3.Controls.Add(this.btnDeviceListRefresh);
            this.tabPage3.Controls.Add(this.tabControl2);
            this.tabPage3.Controls.Add(this.txtGWDebug);
            this.tabPage3.Controls.Add(this.btncnn);
            this.tabPage3.Controls.Add(this.tbMQTTServerPort);
            this.tabPage3.Controls.Add(this.btnSocketUDPUnBind);
            this.tabPage3.Controls.Add(this.btnSocketUDPBind);
            this.tabPage3.Controls.Add(this.cbMQTTServerIP);
            this.tabPage3.Controls.Add(this.btnUDPDiscoveryIP);
            this.tabPage3.Controls.Add(this.lblHomeID);
            this.tabPage3.Controls.Add(this.lblGWip);
            this.tabPage3.Controls.Add(this.lbltcp);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage3.Size = new System.Drawing.Size(888, 529);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "zigbee Setting";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnSceneGetInfo
            // 
            this.btnSceneGetInfo.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSceneGetInfo.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSceneGetInfo.Location = new System.Drawing.Point(492, 108);
            this.btnSceneGetInfo.Name = "btnSceneGetInfo";
            this.btnSceneGetInfo.Size = new System.Drawing.Size(118, 33);
            this.btnSceneGetInfo.TabIndex = 550;
            this.btnSceneGetInfo.Text = "获取场景信息";
            this.btnSceneGetInfo.UseVisualStyleBackColor = false;
            this.btnSceneGetInfo.Click += new System.EventHandler(this.btnSceneGetInfo_Click);
            // 
            // btnAddJson
            // 
            this.btnAddJson.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAddJson.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddJson.Location = new System.Drawing.Point(616, 476);
            this.btnAddJson.Name = "btnAddJson";
            this.btnAddJson.Size = new System.Drawing.Size(262, 32);
            this.btnAddJson.TabIndex = 316;
            this.btnAddJson.Text = "Json添加当前网关设备";
            this.btnAddJson.UseVisualStyleBackColor = false;
            this.btnAddJson.Click += new System.EventHandler(this.btnAddJson_Click);
            // 
            // btnbreak
            // 
            this.btnbreak.BackColor = System.Drawing.Color.SteelBlue;
            this.btnbreak.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnbreak.Location = new System.Drawing.Point(492, 65);
            this.btnbreak.Name = "btnbreak";
            this.btnbreak.Size = new System.Drawing.Size(117, 32);
            this.btnbreak.TabIndex = 311;
            this.btnbreak.Text = "MQTT断开";
            this.btnbreak.UseVisualStyleBackColor = false;
            this.btnbreak.Click += new System.EventHandler(this.btnbreak_Click);
            // 
            // tbHomeID
            // 
            this.tbHomeID.Location = new System.Drawing.Point(90, 135);
            this.tbHomeID.Multiline = true;
            this.tbHomeID.Name = "tbHomeID";
            this.tbHomeID.Size = new System.Drawing.Size(262, 32);
            this.tbHomeID.TabIndex = 315;
            this.tbHomeID.Text = "getallgw";
            // 
            // btnDeviceListRefresh
            // 
            this.btnDeviceListRefresh.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDeviceListRefresh.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDeviceListRefresh.Location = new System.Drawing.Point(367, 108);
            this.btnDeviceListRefresh.Name = "btnDeviceListRefresh";
            this.btnDeviceListRefresh.Size = new System.Drawing.Size(119, 34);
            this.btnDeviceListRefresh.TabIndex = 314;
            this.btnDeviceListRefresh.Text = "获取设备列表";
            this.btnDeviceListRefresh.UseVisualStyleBackColor = false;
            this.btnDeviceListRefresh.Click += new System.EventHandler(this.btnDeviceListRefresh_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage48);
            this.tabControl2.Location = new System.Drawing.Point(616, 8);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(266, 462);
            this.tabControl2.TabIndex = 313;
            // 
            // tabPage48
            // 
            this.tabPage48.Controls.Add(this.txtMQTTReceiveMessage);
            this.tabPage48.Location = new System.Drawing.Point(4, 24);
            this.tabPage48.Name = "tabPage48";
            this.tabPage48.Size = new System.Drawing.Size(258, 434);
            this.tabPage48.TabIndex = 1;
            this.tabPage48.Text = "JSON数据";
            this.tabPage48.UseVisualStyleBackColor = true;
            // 
            // txtMQTTReceiveMessage
            // 
            this.txtMQTTReceiveMessage.BackColor = System.Drawing.Color.White;
            this.txtMQTTReceiveMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMQTTReceiveMessage.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMQTTReceiveMessage.ForeColor = System.Drawing.Color.Red;
            this.txtMQTTReceiveMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMQTTReceiveMessage.Multiline = true;
            this.txtMQTTReceiveMessage.Name = "txtMQTTReceiveMessage";
            this.txtMQTTReceiveMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMQTTReceiveMessage.Size = new System.Drawing.Size(258, 434);
            this.txtMQTTReceiveMessage.TabIndex = 4;
            // 
            // txtGWDebug
            // 
            this.txtGWDebug.Location = new System.Drawing.Point(11, 173);
            this.txtGWDebug.Multiline = true;
            this.txtGWDebug.Name = "txtGWDebug";
            this.txtGWDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtGWDebug.Size = new System.Drawing.Size(604, 335);
            this.txtGWDebug.TabIndex = 312;
            // 
            // btncnn
            // 
            this.btncnn.BackColor = System.Drawing.Color.SteelBlue;
            this.btncnn.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btncnn.Location = new System.Drawing.Point(367, 65);
            this.btncnn.Name = "btncnn";
            this.btncnn.Size = new System.Drawing.Size(119, 32);
            this.btncnn.TabIndex = 310;
            this.btncnn.Text = "MQTT连接";
            this.btncnn.UseVisualStyleBackColor = false;
            this.btncnn.Click += new System.EventHandler(this.btncnn_Click);
            // 
            // tbMQTTServerPort
            // 
            this.tbMQTTServerPort.Location = new System.Drawing.Point(90, 105);
            this.tbMQTTServerPort.Name = "tbMQTTServerPort";
            this.tbMQTTServerPort.Size = new System.Drawing.Size(262, 24);
            this.tbMQTTServerPort.TabIndex = 309;
            this.tbMQTTServerPort.Text = "1883";
            this.tbMQTTServerPort.Visible = false;
            // 
            // btnSocketUDPUnBind
            // 
            this.btnSocketUDPUnBind.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSocketUDPUnBind.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSocketUDPUnBind.Location = new System.Drawing.Point(229, 23);
            this.btnSocketUDPUnBind.Name = "btnSocketUDPUnBind";
            this.btnSocketUDPUnBind.Size = new System.Drawing.Size(117, 32);
            this.btnSocketUDPUnBind.TabIndex = 308;
            this.btnSocketUDPUnBind.Text = "停止监听";
            this.btnSocketUDPUnBind.UseVisualStyleBackColor = false;
            this.btnSocketUDPUnBind.Click += new System.EventHandler(this.btnSocketUDPUnBind_Click);
            // 
            // btnSocketUDPBind
            // 
            this.btnSocketUDPBind.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSocketUDPBind.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSocketUDPBind.Location = new System.Drawing.Point(90, 23);
            this.btnSocketUDPBind.Name = "btnSocketUDPBind";
            this.btnSocketUDPBind.Size = new System.Drawing.Size(119, 32);
            this.btnSocketUDPBind.TabIndex = 307;
            this.btnSocketUDPBind.Text = "进入监听";
            this.btnSocketUDPBind.UseVisualStyleBackColor = false;
            this.btnSocketUDPBind.Click += new System.EventHandler(this.btnSocketUDPBind_Click);
            // 
            // cbMQTTServerIP
            // 
            this.cbMQTTServerIP.FormattingEnabled = true;
            this.cbMQTTServerIP.Location = new System.Drawing.Point(90, 70);
            this.cbMQTTServerIP.Name = "cbMQTTServerIP";
            this.cbMQTTServerIP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbMQTTServerIP.Size = new System.Drawing.Size(262, 23);
            this.cbMQTTServerIP.TabIndex = 306;
            // 
            // btnUDPDiscoveryIP
            // 
            this.btnUDPDiscoveryIP.BackColor = System.Drawing.Color.SteelBlue;
            this.btnUDPDiscoveryIP.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUDPDiscoveryIP.Location = new System.Drawing.Point(367, 24);
            this.btnUDPDiscoveryIP.Name = "btnUDPDiscoveryIP";
            this.btnUDPDiscoveryIP.Size = new System.Drawing.Size(117, 31);
            this.btnUDPDiscoveryIP.TabIndex = 303;
            this.btnUDPDiscoveryIP.Text = "搜索网关";
            this.btnUDPDiscoveryIP.UseVisualStyleBackColor = false;
            this.btnUDPDiscoveryIP.Click += new System.EventHandler(this.btnUDPDiscoveryIP_Click_1);
            // 
            // lblHomeID
            // 
            this.lblHomeID.AutoSize = true;
            this.lblHomeID.Location = new System.Drawing.Point(8, 139);
            this.lblHomeID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHomeID.Name = "lblHomeID";
            this.lblHomeID.Size = new System.Drawing.Size(57, 17);
            this.lblHomeID.TabIndex = 317;
            this.lblHomeID.Text = "homeID:";
            // 
            // lblGWip
            // 
            this.lblGWip.AutoSize = true;
            this.lblGWip.Location = new System.Drawing.Point(8, 73);
            this.lblGWip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGWip.Name = "lblGWip";
            this.lblGWip.Size = new System.Drawing.Size(51, 17);
            this.lblGWip.TabIndex = 319;
            this.lblGWip.Text = "网关IP:";
            // 
            // lbltcp
            // 
            this.lbltcp.AutoSize = true;
            this.lbltcp.Location = new System.Drawing.Point(8, 108);
            this.lbltcp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbltcp.Name = "lbltcp";
            this.lbltcp.Size = new System.Drawing.Size(75, 17);
            this.lbltcp.TabIndex = 318;
            this.lbltcp.Text = "TCP服务端:";
            this.lbltcp.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.zigbeetv);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(884, 529);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "TreeViewForZigbee";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // zigbeetv
            // 
            this.zigbeetv.Dock = System.Windows.Forms.DockStyle.Top;
            this.zigbeetv.Location = new System.Drawing.Point(3, 3);
            this.zigbeetv.Name = "zigbeetv";
            this.zigbeetv.Size = new System.Drawing.Size(878, 376);
            this.zigbeetv.TabIndex = 10;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnTCPDisc);
            this.tabPage5.Controls.Add(this.btnTCPConnect);
            this.tabPage5.Controls.Add(this.btnSendJsonToMM);
            this.tabPage5.Controls.Add(this.tbMMIp);
            this.tabPage5.Controls.Add(this.lblMagicMirror);
            this.tabPage5.Controls.Add(this.btnExportJsonForZigbee);
            this.tabPage5.Location = new System.Drawing.Point(4, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(884, 529);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "MagicMirror";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnTCPDisc
            // 
            this.btnTCPDisc.BackColor = System.Drawing.Color.SteelBlue;
            this.btnTCPDisc.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTCPDisc.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTCPDisc.Location = new System.Drawing.Point(237, 70);
            this.btnTCPDisc.Margin = new System.Windows.Forms.Padding(2);
            this.btnTCPDisc.Name = "btnTCPDisc";
            this.btnTCPDisc.Size = new System.Drawing.Size(134, 34);
            this.btnTCPDisc.TabIndex = 17;
            this.btnTCPDisc.Text = "Disconnect";
            this.btnTCPDisc.UseVisualStyleBackColor = false;
            this.btnTCPDisc.Click += new System.EventHandler(this.btnTCPDisc_Click);
            // 
            // btnTCPConnect
            // 
            this.btnTCPConnect.BackColor = System.Drawing.Color.SteelBlue;
            this.btnTCPConnect.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTCPConnect.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTCPConnect.Location = new System.Drawing.Point(77, 70);
            this.btnTCPConnect.Margin = new System.Windows.Forms.Padding(2);
            this.btnTCPConnect.Name = "btnTCPConnect";
            this.btnTCPConnect.Size = new System.Drawing.Size(134, 34);
            this.btnTCPConnect.TabIndex = 16;
            this.btnTCPConnect.Text = "Connect";
            this.btnTCPConnect.UseVisualStyleBackColor = false;
            this.btnTCPConnect.Click += new System.EventHandler(this.btnTCPConnect_Click);
            // 
            // btnSendJsonToMM
            // 
            this.btnSendJsonToMM.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSendJsonToMM.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendJsonToMM.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSendJsonToMM.Location = new System.Drawing.Point(77, 108);
            this.btnSendJsonToMM.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendJsonToMM.Name = "btnSendJsonToMM";
            this.btnSendJsonToMM.Size = new System.Drawing.Size(294, 34);
            this.btnSendJsonToMM.TabIndex = 15;
            this.btnSendJsonToMM.Text = "Send";
            this.btnSendJsonToMM.UseVisualStyleBackColor = false;
            this.btnSendJsonToMM.Click += new System.EventHandler(this.btnSendJsonToMM_Click);
            // 
            // tbMMIp
            // 
            this.tbMMIp.Location = new System.Drawing.Point(145, 33);
            this.tbMMIp.Multiline = true;
            this.tbMMIp.Name = "tbMMIp";
            this.tbMMIp.Size = new System.Drawing.Size(223, 29);
            this.tbMMIp.TabIndex = 14;
            // 
            // lblMagicMirror
            // 
            this.lblMagicMirror.AutoSize = true;
            this.lblMagicMirror.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMagicMirror.Location = new System.Drawing.Point(78, 39);
            this.lblMagicMirror.Name = "lblMagicMirror";
            this.lblMagicMirror.Size = new System.Drawing.Size(64, 16);
            this.lblMagicMirror.TabIndex = 13;
            this.lblMagicMirror.Text = "魔镜IP:";
            // 
            // btnExportJsonForZigbee
            // 
            this.btnExportJsonForZigbee.BackColor = System.Drawing.Color.SteelBlue;
            this.btnExportJsonForZigbee.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportJsonForZigbee.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExportJsonForZigbee.Location = new System.Drawing.Point(77, 368);
            this.btnExportJsonForZigbee.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportJsonForZigbee.Name = "btnExportJsonForZigbee";
            this.btnExportJsonForZigbee.Size = new System.Drawing.Size(294, 34);
            this.btnExportJsonForZigbee.TabIndex = 12;
            this.btnExportJsonForZigbee.Text = "Export JSON";
            this.btnExportJsonForZigbee.UseVisualStyleBackColor = false;
            this.btnExportJsonForZigbee.Click += new System.EventHandler(this.btnExportJsonForZigbee_Click);
            // 
            // frmZigbeeManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(896, 557);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmZigbeeManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmZigbeeManage";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mqttDataGV)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage48.ResumeLayout(false);
            this.tabPage48.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView mqttDataGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceDeviceNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceIsOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceMACName;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceDeviceZigbeeType;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceDeviceNwkAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceMAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceEP;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceProfileID;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceDeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceDeviceType;
        private System.Windows.Forms.DataGridViewComboBoxColumn deviceInCluster;
        private System.Windows.Forms.DataGridViewComboBoxColumn deviceOutCluster;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceDeviceJoinTime;
        private System.Windows.Forms.DataGridViewComboBoxColumn deviceAttributeStatus;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnSceneGetInfo;
        private System.Windows.Forms.Button btnAddJson;
        private System.Windows.Forms.Button btnbreak;
        private System.Windows.Forms.TextBox tbHomeID;
        private System.Windows.Forms.Button btnDeviceListRefresh;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage48;
        private System.Windows.Forms.TextBox txtMQTTReceiveMessage;
        private System.Windows.Forms.TextBox txtGWDebug;
        private System.Windows.Forms.Button btncnn;
        private System.Windows.Forms.TextBox tbMQTTServerPort;
        private System.Windows.Forms.Button btnSocketUDPUnBind;
        private System.Windows.Forms.Button btnSocketUDPBind;
        private System.Windows.Forms.ComboBox cbMQTTServerIP;
        private System.Windows.Forms.Button btnUDPDiscoveryIP;
        private System.Windows.Forms.Label lblHomeID;
        private System.Windows.Forms.Label lblGWip;
        private System.Windows.Forms.Label lbltcp;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TreeView zigbeetv;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnTCPDisc;
        private System.Windows.Forms.Button btnTCPConnect;
        private System.Windows.Forms.Button btnSendJsonToMM;
        private System.Windows.Forms.TextBox tbMMIp;
        private System.Windows.Forms.Label lblMagicMirror;
        private System.Windows.Forms.Button btnExportJsonForZigbee;
    }
}
