/*
 * Discovers gateways on the local network by sending a search packet to a multicast group and to
 * the broadcast address, lists them in a grid, and opens a detail window or sends find, restore
 * and OTA requests for a chosen row. Load subscribes four static events and FormClosing removes
 * the same four. Replies arrive on those events, are deserialized into GateWay objects and merged
 * into the shared GateWay.myAGatewayList, keyed by device_mac; the grid rows are built from that
 * cache. The search handler adds or refreshes rows, while the two info handlers only fill extra
 * fields into cached entries. Each row keeps its GateWay in hidden cell 4, and the hidden check
 * pass (button1_Click) runs after load and after a Search completes.
 */
using ValdaRix;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Lists gateways found on the local network. GateWay.myAGatewayList is the shared cache, and
    /// the grid shows it. Each row holds its GateWay object in cell 4.
    /// </summary>
    public class frmGateWayAList : Form
    {
        private Panel pnlBasic;
        private Button btnSearch;
        private Panel pnlList;
        private DataGridView dgvGatewayAList;
        private Label label1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem findItToolStripMenuItem;
        private ToolStripMenuItem backupToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private DataGridViewTextBoxColumn clName;
        private DataGridViewTextBoxColumn clGateWayType;
        private DataGridViewTextBoxColumn clIpAddress;
        private DataGridViewTextBoxColumn clMac;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn clIndex;
        private DataGridViewCheckBoxColumn clIsLocalEncrypt;
        private DataGridViewCheckBoxColumn clMasterOrSlaver;
        private ToolStripMenuItem oTAToolStripMenuItem;
        private Button button1;
        /// <summary>
        /// Collects the device_mac of each gateway that the search handler newly appends to the
        /// cache; the grid is not built from it.
        /// </summary>
        List<string> gatewayMachineCodes = new List<string>();
        bool isLoad = false;
        /// <summary>
        /// MAC taken from cell 3 of the double-clicked row; it is used to look the gateway up in
        /// the cache before its window opens.
        /// </summary>
        string sSelectedGatewayMac = "";
        private IContainer components = null;
        public frmGateWayAList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding WS_EX_COMPOSITED makes Windows paint this form and its child controls
        /// double-buffered, bottom to top, which reduces flicker while grid rows are added or
        /// rewritten by the reply handlers.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void frmGateWayAList_Load(object sender, EventArgs e)
        {
            // Handlers are attached before any search is sent, so replies that arrive at once
            // already reach this form.
            WYR_GatewayDelegateEvent.GroupSearchGateway += WYR_GatewayDelegateEvent_GroupSearchGateway;
            WYR_GatewayDelegateEvent.P2PGetGatewayInfo += WYR_GatewayDelegateEvent_P2PGetGatewayInfo;
            WYR_GatewayDelegateEvent.P2PReadGarewayRemote += WYR_GatewayDelegateEvent_P2PReadGarewayRemote;
            UDPReceive.SearchQueue.QueueChanged += SearchQueue_QueueChanged;
            // The grid is rebuilt from the cache, so cached gateways show straight away, and a
            // fresh search is sent only when the cache is null or empty. Example: three cached
            // gateways give three rows and no packet; zero cached gives no rows and one search.
            dgvGatewayAList.Rows.Clear();
            if (GateWay.myAGatewayList != null)
            {
                for (int i = 0; i < GateWay.myAGatewayList.Count; i++)
                {
                    addRow(GateWay.myAGatewayList[i]);
                }
                if (GateWay.myAGatewayList.Count == 0)
                {
                    SearchDeviceWithAProtocal();
                }
            }
            else
            {
                SearchDeviceWithAProtocal();
            }
            // Set true here and at each Search, and false on double-click and on close; what reads
            // it lies outside this class.
            CsConst.isThisComputerSearchAGateway = true;
            // Runs the check pass at once over the rows just built from the cache; rows that
            // arrive later from the search are not part of this pass.
            button1_Click(null, null);
        }

        /// <summary>
        /// Appends one row for a gateway unless a matching row already exists. A row matches when
        /// both its IP (cell 2) and its MAC (cell 3) equal the gateway's, or, when its IP cell is
        /// null, when the MAC alone is equal; so the same MAC with a different IP gets a second
        /// row. Any exception in here, such as a failed Convert.ToBoolean, is swallowed and no row
        /// is added.
        /// </summary>
        private void addRow(GateWay GWs)
        {
            try
            {
                // An empty grid skips the duplicate scan; the else branch builds the same row.
                if (dgvGatewayAList.Rows.Count > 0)
                {
                    bool hasRow = false;
                    for (int i = 0; i < dgvGatewayAList.Rows.Count; i++)
                    {
                        if (dgvGatewayAList.Rows[i].Cells[2].Value != null)
                        {
                            if (dgvGatewayAList.Rows[i].Cells[2].Value.ToString() == GWs.objects.ip_address.ToString() && dgvGatewayAList.Rows[i].Cells[3].Value.ToString() == GWs.objects.device_mac.ToString())
                            {
                                hasRow = true;
                                break;
                            }
                        }
                        else
                        {
                            if (dgvGatewayAList.Rows[i].Cells[3].Value.ToString() == GWs.objects.device_mac.ToString())
                            {
                                hasRow = true;
                                break;
                            }
                        }
                    }
                    if (!hasRow)
                    {
                        // The Local Encrypt box is false unless isLocalEncrypt is present and
                        // Convert.ToBoolean turns it into true.
                        bool tmpLocalEncrypt = false;
                        if (GWs.objects.isLocalEncrypt != null)
                        {
                            tmpLocalEncrypt = Convert.ToBoolean(GWs.objects.isLocalEncrypt);
                        }
                        bool tmpMasterOrSlaver = false;
                        // Only the exact lower-case text "true" marks a master; "True", "1" or
                        // null all leave the Master box unticked.
                        if (GWs.objects.master != null)
                        {
                            if(GWs.objects.master=="true")
                                tmpMasterOrSlaver = true;
                        }
                        // Value order must follow the column order: name, model, IP, MAC, the
                        // GateWay itself in hidden Column1 (cell 4), DIndex in hidden clIndex
                        // (cell 5), then the two check boxes. Other methods read cells 2, 3, 4 and
                        // 5 by position.
                        object[] row = new object[] { GWs.objects.device_name,
                    GWs.objects.device_model,
                    GWs.objects.ip_address,
                    GWs.objects.device_mac,
                    GWs,GWs.DIndex, tmpLocalEncrypt,tmpMasterOrSlaver};
                        dgvGatewayAList.Rows.Add(row);
                    }
                }
                else
                {
                    bool tmpLocalEncrypt = false;
                    if (GWs.objects.isLocalEncrypt != null)
                    {
                        tmpLocalEncrypt = Convert.ToBoolean(GWs.objects.isLocalEncrypt);
                    }
                    bool tmpMasterOrSlaver = false;
                    if (GWs.objects.master != null)
                    {
                        if (GWs.objects.master == "true")
                            tmpMasterOrSlaver = true;
                    }
                    object[] row = new object[] { GWs.objects.device_name,
                    GWs.objects.device_model,
                    GWs.objects.ip_address,
                    GWs.objects.device_mac,
                    GWs,GWs.DIndex, tmpLocalEncrypt,tmpMasterOrSlaver};
                    dgvGatewayAList.Rows.Add(row);
                }
            }
            catch
            {

            }
        }
        //<summary>
        //获取网关详细信息
        //</summary
        private void WYR_GatewayDelegateEvent_P2PReadGarewayRemote(string sReceiveJson, string sGwid)
        {
            // Merges a gateway's remote-read reply into the cached entry whose gatewayId equals
            // sGwid. Only seven fields are copied: group name, project name, user account, homeId,
            // device model, server address and connected; all other cached fields stay. The grid
            // is not touched, so no thread switch is made. An unknown sGwid copies nothing, while
            // null or unparsable JSON or a null cache list ends the handler in the catch.
            try
            {
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer json = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                GWs = json.Deserialize<GateWay>(sReceiveJson);
                if (GWs != null && GWs.objects != null)
                {
                    // Each copy below repeats the same Find; this method does not change the list
                    // in between, so every one of them reaches the entry found here.
                    GateWay oneGateway = GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid);
                    if (oneGateway != null)
                    {
                        GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid).objects.group_name = GWs.objects.group_name;
                        GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid).objects.project_name = GWs.objects.project_name; ;
                        GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid).objects.user_account = GWs.objects.user_account;
                        GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid).objects.homeId = GWs.objects.homeId;
                        GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid).objects.device_model = GWs.objects.device_model;
                        GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid).objects.server_addr = GWs.objects.server_addr;
                        GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid).objects.connected = GWs.objects.connected;
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Sends one gateway search request and returns at once without waiting; replies are
        /// handled later by the event handlers, not here. Called from Load and up to three times
        /// for each Search.
        /// </summary>
        public void SearchDeviceWithAProtocal() //搜索前清除资源
        {
            // Resets the capture flag and the myRenvetoGateway list before every search.
            CsConst.MyBlnCapture = false;
            GateWay.myRenvetoGateway = new List<GateWay>();
            try
            {

                DateTime dt = DateTime.Now;
                DateTime dt2 = DateTime.Now;
                // The receive queue is emptied here, and ClearQueueData is called again just
                // before sending, so packets left from an earlier exchange are dropped before
                // replies arrive.
                UDPReceive.receiveQueue.Clear();

                // The request body carries only a message id from getMessageID and a timestamp;
                // the serializer settings drop null members from the JSON.
                GateWay.TopicObj sGetDevice = new GateWay.TopicObj();
                GateWay GWs = new GateWay();
                sGetDevice.id = GWs.getMessageID();
                sGetDevice.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                JsonSerializerSettings js = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                string content = JsonConvert.SerializeObject(sGetDevice, Newtonsoft.Json.Formatting.None, js);

                if (GWs.objects == null)
                {
                    GWs.objects = new GateWay.gateWayOid();
                }
                // CreatFinalSendContent wraps the JSON together with the search topic into the
                // byte packet sent below.
                string strTopic = GateWay.searchGatewayTopic;
                byte[] send = GateWay.CreatFinalSendContent(strTopic, content);
                UDPReceive.ClearQueueData();
                // The same packet goes out twice on the same port, first to a multicast group
                // address and then to the limited broadcast address. A gateway reached by both
                // sends may answer twice, which the search handler's MAC check absorbs.
                CsConst.mySends.SendBufToRemote(send, GatewaySetting.SearchIP("239.0.168.188"), 8585);

                CsConst.mySends.SendBufToRemote(send, GatewaySetting.SearchIP("255.255.255.255"), 8585);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks one gateway for its details by a unicast packet to strIP on the same port as the
        /// search. The body names the gateway by strMac, and the topic is getGatewayTopic with the
        /// text gw_id replaced by strGwID. Returns without waiting for a reply, and failures are
        /// swallowed. The caller in this class, button1_Click, passes the MAC as both strMac and
        /// strGwID.
        /// </summary>
        public void GetGateWayInfoP2P(string strIP, string strMac, string strGwID) //搜索前清除资源
        {
            try
            {

                DateTime dt = DateTime.Now;
                DateTime dt2 = DateTime.Now;
                UDPReceive.receiveQueue.Clear();

                GateWay.GetGatewayInfo sGetDevice = new GateWay.GetGatewayInfo();
                GateWay GWs = new GateWay();
                sGetDevice.id = GWs.getMessageID();
                sGetDevice.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                sGetDevice.objects = new GateWay.DeviceMacObj();
                sGetDevice.objects.device_mac = strMac;

                JsonSerializerSettings js = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                string content = JsonConvert.SerializeObject(sGetDevice, Newtonsoft.Json.Formatting.None, js);
                string strTopic = GateWay.getGatewayTopic.Replace("gw_id", strGwID);
                byte[] send = GateWay.CreatFinalSendContent(strTopic, content);
                UDPReceive.ClearQueueData();
                CsConst.mySends.SendBufToRemote(send, strIP, 8585);
            }
            catch
            {
            }
        }

        #region 事件
        /// <summary>
        /// The receive path leaves a gateway's search reply (its JSON body) in UDPReceive.SearchQueue;
        /// it is handed on as the search reply event the list handles.
        /// </summary>
        private void SearchQueue_QueueChanged(object sender, object T)
        {
            // The as-cast yields null for anything that is not an AppSession, so such entries and
            // sessions without text raise no event.
            AppSession session = T as AppSession;
            if (session != null && session.strContext != null)
                WYR_GatewayDelegateEvent.GroupSearchGatewayEvent(session.strContext);
        }

        private void WYR_GatewayDelegateEvent_GroupSearchGateway(string sReceiveJson)
        {
            try
            {
                // A reply handled on the socket's thread goes to the window's thread, which touches the grid.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<string>(WYR_GatewayDelegateEvent_GroupSearchGateway), sReceiveJson);
                    return;
                }
                // Null or empty text ends here; anything else must deserialize into a GateWay with
                // non-null objects to be used.
                if(sReceiveJson== null || sReceiveJson.Length==0)return;
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer json = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                GWs = json.Deserialize<GateWay>(sReceiveJson);
                if (GWs != null && GWs.objects != null)
                {
                    // Gateways are told apart by device_mac alone; IP and name may change between
                    // replies.
                    if (GateWay.myAGatewayList.Where(P => P.objects.device_mac == GWs.objects.device_mac).Count() <= 0) //综合判断没有此网关
                    {
                        // DIndex is one more than the cache size before the add, so the first
                        // gateway gets 1 and the second 2. It ends up in hidden cell 5 and is
                        // later passed to the detail window.
                        GWs.DIndex = GateWay.myAGatewayList.Count + 1;
                        GateWay.myAGatewayList.Add(GWs);
                        gatewayMachineCodes.Add(GWs.objects.device_mac);
                        string sOneGW = string.Format("{0}-{1}", GWs.objects.device_model, GWs.objects.device_mac); 
                        addRow(GWs);
                    }
                    else
                    {
                        // For a known gateway the cached entry keeps its GateWay object and DIndex
                        // but takes the new reply's objects whole. Fields filled earlier by the
                        // info and remote-read handlers, such as dns or homeId, become whatever
                        // this reply carries.
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects = GWs.objects;
                        bool hasRow = false;
                        // The row is found by its MAC, and its name, model and IP cells are
                        // rewritten; the Local Encrypt and Master boxes keep their old values.
                        for (int i = 0; i < dgvGatewayAList.Rows.Count; i++)
                        {
                            string macTemp = dgvGatewayAList.Rows[i].Cells[3].Value.ToString();
                            if (GWs.objects.device_mac == macTemp)
                            {
                                dgvGatewayAList.Rows[i].Cells[0].Value = GWs.objects.device_name;
                                dgvGatewayAList.Rows[i].Cells[1].Value = GWs.objects.device_model;
                                dgvGatewayAList.Rows[i].Cells[2].Value = GWs.objects.ip_address;                                
                                // Cell 4 now holds the fresh GateWay, a different instance from
                                // the cache entry, but both point at the same objects instance, so
                                // later writes to the cache's fields are visible through the row.
                                dgvGatewayAList.Rows[i].Cells[4].Value = GWs;
                                hasRow = true;
                                break;
                            }
                        }
                        // No row exists yet, for example after Search cleared the grid, so the
                        // cached entry is added again with its original DIndex.
                        if(!hasRow)
                        {
                            addRow(GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               
            }
        }


        //<summary>
        //获取网关详细信息
        //</summary
        private void WYR_GatewayDelegateEvent_P2PGetGatewayInfo(string sReceiveJson)
        {
            // Fills detail fields into the cached entry with the same MAC: model, DNS, versions,
            // netmask, name, server, gateway, dhcp, remote, project, master, secret flag,
            // gatewayId and IP. Unlike the search handler it does not move to the window's thread
            // and never touches the grid, so the grid's name and IP cells are not updated here.
            // When the gateway reports remote as true, a remote-read request is then sent to it.
            try
            {
                if (sReceiveJson == null || sReceiveJson.Length == 0) return;
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer json = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                GWs = json.Deserialize<GateWay>(sReceiveJson);
                if (GWs != null && GWs.objects != null)
                {
                    GateWay EN = GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac);
                    if (EN != null)
                    {
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.device_model = GWs.objects.device_model;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dns1 = GWs.objects.dns1;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dns2 = GWs.objects.dns2;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.hw_version = GWs.objects.hw_version;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.netmask = GWs.objects.netmask;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.device_name = GWs.objects.device_name;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.server_addr = GWs.objects.server_addr;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.fw_version = GWs.objects.fw_version;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_gateway = GWs.objects.ip_gateway;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_mac = GWs.objects.ip_mac;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dhcp = GWs.objects.dhcp;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.remote = GWs.objects.remote;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.project_name = GWs.objects.project_name;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.master = GWs.objects.master;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.IsSetSecret = GWs.objects.IsSetSecret;
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects.gatewayId = GWs.objects.gatewayId;
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects.ip_address = GWs.objects.ip_address;
                        // gatewayType is copied only when the reply has one, so an older value
                        // survives a reply without it.
                        if (GWs.objects.gatewayType != null)
                        {
                            GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.gatewayType = GWs.objects.gatewayType;
                        }
                        if (GWs.objects.isLocalEncrypt != null)
                        {
                            GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.isLocalEncrypt = GWs.objects.local_encrypt;
                        }
                    }

                    // A reply whose MAC is not cached makes this lookup null, so the catch ends
                    // the handler and nothing is sent.
                    if (GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.remote != null)
                    {
                        // Only a remote value that converts to true leads to the remote read; a
                        // value that does not convert throws into the catch.
                        if (Convert.ToBoolean(GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.remote))
                        {
                            GateWay.TopicObj sGetGwRemote = new GateWay.TopicObj();
                            GateWay GWRemote = new GateWay();
                            sGetGwRemote.id = GWRemote.getMessageID();
                            sGetGwRemote.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                            GWRemote.objects = new GateWay.gateWayOid();
                            GWRemote.objects.gatewayId = GWs.objects.gatewayId;
                            GWRemote.objects.device_mac = GWs.objects.device_mac;
                            GWRemote.objects.ip_address = GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_address;
                            GWRemote.objects.gatewayId = GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.gatewayId;
                            // The request body holds only id and timestamp. The target's
                            // gatewayId, MAC and cached IP are set on GWRemote itself before
                            // FinalTcpSendArray sends it on the remote topic, and the handler then
                            // pauses with TimeBetwnNext(250).
                            GWRemote.FinalTcpSendArray(sGetGwRemote, GateWay.getGatewayRemoteTopic, false);
                            HDLUDP.TimeBetwnNext(250);
                        }
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Runs on the worker thread started by btnSearch_Click. Only the grid is cleared;
        /// GateWay.myAGatewayList keeps earlier gateways, and the search handler puts them back
        /// when they answer.
        /// </summary>
        void bu1_Click() //开始搜索
        {
            try
            {
                // This runs off the window's thread, so every grid or button access goes through
                // Invoke, which blocks until the window's thread has done it.
                this.Invoke((MethodInvoker)delegate { dgvGatewayAList.Rows.Clear(); });
                CsConst.isThisComputerSearchAGateway = true;
                SearchDeviceWithAProtocal();
                // Search stays disabled for the whole retry sequence and is enabled again below,
                // or in the catch.
                this.Invoke((MethodInvoker)delegate { btnSearch.Enabled = false; });
                HDLUDP.TimeBetwnNext(500);
                // The search handler adds rows through BeginInvoke while this thread waits, so the
                // row count read after each pause tells whether any reply has arrived. With
                // replies inside the first wait there is one send; with none at all there are
                // three sends and three waits.
                if ((int)this.Invoke(new Func<int>(() => dgvGatewayAList.Rows.Count)) == 0)
                {
                    SearchDeviceWithAProtocal();
                    HDLUDP.TimeBetwnNext(500);
                    if ((int)this.Invoke(new Func<int>(() => dgvGatewayAList.Rows.Count)) == 0)
                    {
                        SearchDeviceWithAProtocal();
                        HDLUDP.TimeBetwnNext(500);
                    }
                }
                this.Invoke((MethodInvoker)delegate { btnSearch.Enabled = true; });
                // The check pass then runs over whatever rows the searches produced.
                button1_Click(null, null);
            }
            catch
            {
                // Invoke can itself throw if the window has been closed and disposed meanwhile, so
                // the re-enable is wrapped on its own.
                try { this.Invoke((MethodInvoker)delegate { btnSearch.Enabled = true; }); } catch { }
            }
        }

        /// <summary>
        /// Search runs on its own thread so the pauses between sends do not freeze the window;
        /// IsBackground lets the process exit even while a search is still running.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Thread threadTmp = new Thread(() =>
            {
                bu1_Click();
            });
            threadTmp.IsBackground = true;
            threadTmp.Start();
        }

        private void dgvGatewayAList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // When the gateway's IP and the local IP both have four parts, the first three
                // parts must be equal or an MQTT connection must be up. For example, x.y.z.20
                // against x.y.z.7 passes, while x.y.9.20 against x.y.z.7 fails and shows a
                // message. When the part counts differ, the window opens from the row's own
                // GateWay without that check; equal counts other than four open nothing. A header
                // double-click (row index -1) throws into the catch.
                CsConst.isThisComputerSearchAGateway = false;
                string gwIpAddress = dgvGatewayAList.Rows[e.RowIndex].Cells[2].Value.ToString();
                string[] ipGwArray = gwIpAddress.Split(new char[] { '.' });
                string[] ipLocalAddress = CsConst.myLocalIP.Split(new char[] { '.' });
                if (ipGwArray.Length == ipLocalAddress.Length)
                {
                    if (ipGwArray.Length == 4)
                    {
                        if ((ipGwArray[0] == ipLocalAddress[0] && ipGwArray[1] == ipLocalAddress[1] && ipGwArray[2] == ipLocalAddress[2])
                            || HDLUDP.bIsConnectedMqtt)
                        {
                            sSelectedGatewayMac = dgvGatewayAList.Rows[e.RowIndex].Cells[3].Value.ToString();
                            bool isHasOpenedForm = RENVETOSysPF.IsAlreadyOpenedForm("frmGatewayA");
                            if (!isHasOpenedForm)
                            {
                                if (GateWay.myAGatewayList != null)
                                {
                                    if (GateWay.myAGatewayList.Find(P => P.objects.device_mac == sSelectedGatewayMac) != null)
                                    {
                                        // The cached entry for the MAC is passed along with 4599,
                                        // the row's DIndex from hidden cell 5, and true. Nothing
                                        // opens if IsAlreadyOpenedForm reports a detail window or
                                        // the MAC is not cached. The window is wrapped in
                                        // FrmBorder, sized 1600 by 900 and shown modeless.
                                        frmGatewayA frmTmp = new frmGatewayA(GateWay.myAGatewayList.Find(P => P.objects.device_mac == sSelectedGatewayMac), 4599, (int)dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[5].Value,true); 
                                        FrmBorder frmTest = new FrmBorder(frmTmp);
                                        frmTest.SetPicMain(dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[3].Value.ToString());
                                        frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                                        frmTest.Height = 900;
                                        frmTest.Width = 1600;
                                        frmTest.Show();
                                    }
                                }
                                
                            }
                        }
                        else
                        {
                            MessageBox.Show("当前ip与所选网关不在同一个网段 请修改后重试");
                        }
                    }
                }
                else
                {
                    sSelectedGatewayMac = dgvGatewayAList.Rows[e.RowIndex].Cells[3].Value.ToString();
                    bool isHasOpenedForm = RENVETOSysPF.IsAlreadyOpenedForm("frmGatewayA");
                    if (!isHasOpenedForm)
                    {
                        // This path passes the row's GateWay from cell 4 with -1, -1 and false
                        // instead of the cached entry.
                        frmGatewayA frmTmp = new frmGatewayA(((GateWay)dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[4].Value),-1,-1,false);                       
                        FrmBorder frmTest = new FrmBorder(frmTmp);
                        frmTest.SetPicMain(dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[3].Value.ToString());
                        frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                        frmTest.Height = 900;
                        frmTest.Width = 1600;
                        frmTest.Show();
                    }
                }                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attached to every detail window this list opens; its body is empty, so closing one
        /// changes nothing here.
        /// </summary>
        private void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        private void label1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                bool isHasOpenedForm = RENVETOSysPF.IsAlreadyOpenedForm("frmGatewayA");
                if (!isHasOpenedForm)
                {
                    // Opens a detail window through the parameterless constructor, with no gateway
                    // selected, under the same one-window rule as double-click.
                    frmGatewayA frmTmp = new frmGatewayA();
                    FrmBorder frmTest = new FrmBorder(frmTmp);
                    frmTest.SetPicMain("HDL-ON+");
                    frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                    frmTest.Height = 900;
                    frmTest.Width = 1600;
                    frmTest.Show();
                }
            }
            catch
            {
            }
        }

        private void findItToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvGatewayAList.CurrentRow == null) return;
                if (dgvGatewayAList.CurrentRow.Index < 0) return;
                // Builds a throwaway GateWay holding only the row's MAC and IP. The
                // PositioningDevice request for that MAC, with duration_time 10, goes out on
                // findDeviceTopic only if BuildConnectionWithGateway returns true; failures are
                // swallowed.
                GateWay tmpG = new GateWay();
                tmpG.objects.device_mac = dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[3].Value.ToString();
                tmpG.objects.ip_address = dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[2].Value.ToString();
                if (tmpG.BuildConnectionWithGateway())
                {
                    GateWay.PositioningDeviceInfo DeviceModificationAddressInfo = new GateWay.PositioningDeviceInfo();
                    DeviceModificationAddressInfo.id = tmpG.getMessageID();
                    DeviceModificationAddressInfo.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    DeviceModificationAddressInfo.objects = new GateWay.PositioningDevice();
                    DeviceModificationAddressInfo.objects.device_mac = tmpG.objects.device_mac;
                    DeviceModificationAddressInfo.objects.duration_time = 10;
                    tmpG.FinalTcpSendArray(DeviceModificationAddressInfo, GateWay.findDeviceTopic, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the chosen folder, or an empty string when the dialog is cancelled.
        /// </summary>
        private string SelectPath()
        {
            string path = string.Empty;
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == DialogResult.OK)
            {
                path = fb.SelectedPath;
            }

            return path;
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores a backup file into the selected row's gateway (GateWay.RestoreGateWay), as the
        /// gateway window's Restore does.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selected row or when the file dialog is cancelled.
            // Column1.Index is the same hidden cell 4 that holds the row's GateWay, and the
            // designer starts this menu item hidden.
            if (dgvGatewayAList.CurrentRow == null) return;
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() != DialogResult.OK) return;
            ((GateWay)dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[Column1.Index].Value).RestoreGateWay(ofd.FileName);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// The events are reached through static members, so without these removals they would keep
        /// this closed form reachable and keep calling its handlers.
        /// </summary>
        private void frmGateWayAList_FormClosing(object sender, FormClosingEventArgs e)
        {
            WYR_GatewayDelegateEvent.GroupSearchGateway -= WYR_GatewayDelegateEvent_GroupSearchGateway;
            WYR_GatewayDelegateEvent.P2PGetGatewayInfo -= WYR_GatewayDelegateEvent_P2PGetGatewayInfo;
            WYR_GatewayDelegateEvent.P2PReadGarewayRemote -= WYR_GatewayDelegateEvent_P2PReadGarewayRemote;
            UDPReceive.SearchQueue.QueueChanged -= SearchQueue_QueueChanged;
            CsConst.isThisComputerSearchAGateway = false;
        }

        /// <summary>
        /// OTA is offered only for rows whose Master box is not ticked; a null Master cell counts
        /// as not master. The item starts hidden, so it first appears once a non-master row is
        /// selected.
        /// </summary>
        private void dgvGatewayAList_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvGatewayAList.CurrentRow == null) return;
            bool isMaster = false;
            if (dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[clMasterOrSlaver.Index].Value != null)
            {
                if (Convert.ToBoolean(dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[clMasterOrSlaver.Index].Value))
                {
                    isMaster = true;
                }
            }
            if (isMaster)
            {
                oTAToolStripMenuItem.Visible = false;
            }
            else
            {
                oTAToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Finds which master in the cache lists the selected row's oid in its slaver_list. It
        /// scans in cache order, stops at the first hit, and takes that master's homeId and the
        /// slave's online flag. Example: master A lists oid X with device_online "True"; selecting
        /// X's row finds A, and ToUpper makes "True" count as online. No master found, or an
        /// offline slave, shows a message and sends nothing.
        /// </summary>
        private void oTAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Model text comes from cell 1 and the oid from the GateWay in cell 4; a null
                // value in either throws into the catch.
                string whichType = dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[clGateWayType.Index].Value.ToString();
                string whichOid = ((GateWay)dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[Column1.Index].Value).objects.oid.ToString();
                string homeIdFind = "";
                bool isFoundMaster = false;
                string newVersion = "";
                bool isSlaverOnline = false;
                GateWay whichOneGw = new GateWay();
                for (int i = 0; i < GateWay.myAGatewayList.Count; i++)
                {
                    if (GateWay.myAGatewayList[i].objects.master == "true")
                    {
                        if (GateWay.myAGatewayList[i].objects.slaver_list != null)
                        {
                            for (int j = 0; j < GateWay.myAGatewayList[i].objects.slaver_list.Count; j++)
                            {
                                if (GateWay.myAGatewayList[i].objects.slaver_list[j].oid == whichOid)
                                {
                                    homeIdFind = GateWay.myAGatewayList[i].objects.homeId;
                                    isFoundMaster = true;
                                    if (GateWay.myAGatewayList[i].objects.slaver_list[j].device_online.ToUpper() == "TRUE")
                                    {
                                        isSlaverOnline = true;
                                    }
                                    whichOneGw = GateWay.myAGatewayList[i];
                                    break;
                                }
                            }
                        }
                    }
                    if (isFoundMaster)
                    {
                        break;
                    }
                }
                
                if (isFoundMaster)
                {
                    if (isSlaverOnline)
                    {
                        // One specific model goes through the cloud firmware lookup; every other
                        // model opens the driver list window instead.
                        if (whichType == "MIR01R-LK.10")
                        {
                            IotCloud.FirmwareUploadObj deviceObj = new IotCloud.FirmwareUploadObj();
                            deviceObj.hardwareModel = whichType;
                            deviceObj.appKey = RenvetoMqttG2.APP_KEY;
                            deviceObj.timestamp = RenvetoMqttG2.GetTimestampInt();
                            deviceObj.sign = RENVETOSysPF.GetLoginSign(deviceObj);
                            JsonSerializerSettings js = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                            string content = JsonConvert.SerializeObject(deviceObj, Formatting.None, js);
                            string result = content.ToString();
                            // Signs the firmware query and POSTs it with the login token; a null
                            // reply ends this path with no message.
                            string obj2 = HttpHelper.GetObjectbyPostURLToCloundNew(IotCloud.strGetFirmware, result, RenvetoMqttG2.sAccountLoginToken); ;
                            if (obj2 != null)
                            {
                                JavaScriptSerializer json2 = new JavaScriptSerializer();
                                IotCloud.DownloadFirmwareObj collect = json2.Deserialize<IotCloud.DownloadFirmwareObj>(obj2);
                                if (collect != null)
                                {
                                    // Codes 200 and 0 count as success. Code 10004 shows a message
                                    // and opens the setup dialog modally with isOnlyGetTokenByForm
                                    // set, and any other code shows the server's message.
                                    if (collect.code != 200 && collect.code != 0)
                                    {
                                        if (collect.code == 10004)
                                        {
                                            MessageBox.Show("请先登陆账号后重试");
                                            frmSetup formSetup1 = new frmSetup();
                                            CsConst.isOnlyGetTokenByForm = true;
                                            formSetup1.ShowDialog();
                                        }
                                        else
                                            MessageBox.Show(collect.message.ToString());
                                    }
                                    else
                                    {
                                        if (collect.data != null)
                                        {
                                            if (collect.data.Count > 0)
                                            {
                                                // Only the first firmware entry in data is used; its
                                                // id, the master's homeId and the slave's oid make
                                                // up the OTA request.
                                                newVersion = collect.data[0].firmwareVersionId;
                                                //是需要进行OTA操作了
                                                RenvetoMqttG2.GatewayDeviceOTAObj objOta = new RenvetoMqttG2.GatewayDeviceOTAObj();
                                                objOta.homeId = homeIdFind;
                                                objOta.firmwareVersionId = newVersion;
                                                objOta.oid = whichOid;
                                                GatewayDeviceOta(objOta);
                                            }
                                            else
                                            {
                                                MessageBox.Show("未能匹配到合适固件 请重试");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the driver list is non-null, it is shown in a new modeless host
                            // form sized to the control plus 5 pixels, with the master GateWay
                            // found above and the slave's oid passed in.
                            List<RenvetoMqttG2.DriverListObj> sBlist = RenvetoMqttG2.GetDriverListFromIot();
                            if (sBlist != null)
                            {
                                ucIOTGatewayDriverListShow ucDriverList = new ucIOTGatewayDriverListShow(sBlist, whichOneGw, true, whichOid);
                                // The control's confirm button closes the host form through
                                // BtnImageSure_Click.
                                ucDriverList.btnSure.Click += this.BtnImageSure_Click;
                                Form ucForm = new Form();
                                ucForm.Controls.Add(ucDriverList);
                                ucForm.Width = ucDriverList.Width + 5;
                                ucForm.Height = ucDriverList.Height + 5;
                                ucDriverList.Dock = DockStyle.Fill;
                                ucForm.StartPosition = FormStartPosition.CenterScreen;
                                ucForm.Show();
                                ucForm.BringToFront();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("当前所选从机设备已离线 请确认后重试");
                    }
                }
                else
                {
                    MessageBox.Show("未发现当前设备入网主机信息");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Closes whatever form contains the clicked control; a control with no form does nothing.
        /// </summary>
        private void BtnImageSure_Click(object sender, EventArgs e)
        {
            if ((sender as Control).FindForm() != null)
                (sender as Control).FindForm().Close();
        }
        /// <summary>
        /// Builds the signed request JSON and POSTs it to the OTA endpoint; the response stays in a
        /// local, and no result goes back to the caller.
        /// </summary>
        public static void GatewayDeviceOta(RenvetoMqttG2.GatewayDeviceOTAObj tmpObj)
        {
            string strRequest = RenvetoMqttG2.GetSignRequestJson(tmpObj);
            string str11 = RenvetoMqttG2.NewMqttPOST(RenvetoMqttG2.GATEWAY_DEVICE_OTA_API, strRequest);
        }

        /// <summary>
        /// Check pass over all rows, run from Load and after each Search while its button stays
        /// hidden. For each row whose MAC appears, case-insensitively, in CsConst.mySnMacSecret, it
        /// asks that gateway for its info, pauses, and sets the listed secret unless IsSetSecret
        /// already reads TRUE. Rows not in the list are skipped. With three matching rows the pass
        /// sends three requests and waits through three TimeBetwnNext(500) pauses.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvGatewayAList.Rows.Count; i++)
            {
                var obj = dgvGatewayAList.Rows[i].Cells[4].Value as GateWay;
                if (CsConst.mySnMacSecret.Find(p => p.strMac.ToUpper() == obj.objects.device_mac.ToUpper()) != null)
                {
                    GetGateWayInfoP2P(obj.objects.ip_address, obj.objects.device_mac, obj.objects.device_mac);
                    HDLUDP.TimeBetwnNext(500);
                    // IsSetSecret is read through the objects instance the row shares with its
                    // cache entry, so a value the info handler copied into the cache during the
                    // pause is seen here; a null IsSetSecret skips the row.
                    if (obj.objects.IsSetSecret != null)
                    {
                        if (obj.objects.IsSetSecret.ToUpper() != "TRUE")
                        {
                            // isNeedShowEditSuccess is cleared before the call; the MAC is sent
                            // upper-cased, with the secret from the first matching list entry.
                            obj.isNeedShowEditSuccess = false;
                            obj.ModifyGatewayMac(
                        obj.objects.device_mac.ToUpper(),
                        true,
                        CsConst.mySnMacSecret.Find(p => p.strMac.ToUpper() == obj.objects.device_mac.ToUpper()).strSecret);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When disposing, releases the designer container, which owns the context menu, and then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order here fixes the cell indices the code reads: 0 name, 1 gateway type
        /// (model), 2 IP, 3 MAC, 4 hidden Column1 with the GateWay, 5 hidden clIndex with DIndex, 6
        /// Local Encrypt, 7 Master. The grid is read-only with full-row selection, the Backup,
        /// Restore, Delete and OTA items start hidden, and button1 is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBasic = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.pnlList = new System.Windows.Forms.Panel();
            this.dgvGatewayAList = new System.Windows.Forms.DataGridView();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGateWayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIsLocalEncrypt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clMasterOrSlaver = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.findItToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oTAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlBasic.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGatewayAList)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBasic
            // 
            this.pnlBasic.Controls.Add(this.button1);
            this.pnlBasic.Controls.Add(this.label1);
            this.pnlBasic.Controls.Add(this.btnSearch);
            this.pnlBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBasic.Location = new System.Drawing.Point(0, 0);
            this.pnlBasic.Name = "pnlBasic";
            this.pnlBasic.Size = new System.Drawing.Size(685, 46);
            this.pnlBasic.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Gateway List";
            this.label1.DoubleClick += new System.EventHandler(this.label1_DoubleClick);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSearch.Location = new System.Drawing.Point(601, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(73, 31);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dgvGatewayAList);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 46);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(685, 235);
            this.pnlList.TabIndex = 1;
            // 
            // dgvGatewayAList
            // 
            this.dgvGatewayAList.AllowUserToAddRows = false;
            this.dgvGatewayAList.AllowUserToResizeColumns = false;
            this.dgvGatewayAList.AllowUserToResizeRows = false;
            this.dgvGatewayAList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGatewayAList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGatewayAList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGatewayAList.ColumnHeadersHeight = 30;
            this.dgvGatewayAList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clName,
            this.clGateWayType,
            this.clIpAddress,
            this.clMac,
            this.Column1,
            this.clIndex,
            this.clIsLocalEncrypt,
            this.clMasterOrSlaver});
            this.dgvGatewayAList.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvGatewayAList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGatewayAList.Location = new System.Drawing.Point(0, 0);
            this.dgvGatewayAList.Name = "dgvGatewayAList";
            this.dgvGatewayAList.ReadOnly = true;
            this.dgvGatewayAList.RowHeadersVisible = false;
            this.dgvGatewayAList.RowTemplate.Height = 23;
            this.dgvGatewayAList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGatewayAList.Size = new System.Drawing.Size(685, 235);
            this.dgvGatewayAList.TabIndex = 5;
            this.dgvGatewayAList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGatewayAList_CellDoubleClick);
            this.dgvGatewayAList.SelectionChanged += new System.EventHandler(this.dgvGatewayAList_SelectionChanged);
            // 
            // clName
            // 
            this.clName.HeaderText = "Name";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            // 
            // clGateWayType
            // 
            this.clGateWayType.HeaderText = "Gateway Type";
            this.clGateWayType.Name = "clGateWayType";
            this.clGateWayType.ReadOnly = true;
            this.clGateWayType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clIpAddress
            // 
            this.clIpAddress.HeaderText = "Ip";
            this.clIpAddress.Name = "clIpAddress";
            this.clIpAddress.ReadOnly = true;
            // 
            // clMac
            // 
            this.clMac.HeaderText = "GW Mac";
            this.clMac.Name = "clMac";
            this.clMac.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // clIndex
            // 
            this.clIndex.HeaderText = "Index";
            this.clIndex.Name = "clIndex";
            this.clIndex.ReadOnly = true;
            this.clIndex.Visible = false;
            // 
            // clIsLocalEncrypt
            // 
            this.clIsLocalEncrypt.HeaderText = "Local Encrypt";
            this.clIsLocalEncrypt.Name = "clIsLocalEncrypt";
            this.clIsLocalEncrypt.ReadOnly = true;
            this.clIsLocalEncrypt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clIsLocalEncrypt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // clMasterOrSlaver
            // 
            this.clMasterOrSlaver.HeaderText = "Master";
            this.clMasterOrSlaver.Name = "clMasterOrSlaver";
            this.clMasterOrSlaver.ReadOnly = true;
            this.clMasterOrSlaver.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clMasterOrSlaver.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findItToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.oTAToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(122, 114);
            // 
            // findItToolStripMenuItem
            // 
            this.findItToolStripMenuItem.Name = "findItToolStripMenuItem";
            this.findItToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.findItToolStripMenuItem.Text = "Find it";
            this.findItToolStripMenuItem.Click += new System.EventHandler(this.findItToolStripMenuItem_Click);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.backupToolStripMenuItem.Text = "Backup";
            this.backupToolStripMenuItem.Visible = false;
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Visible = false;
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Visible = false;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // oTAToolStripMenuItem
            // 
            this.oTAToolStripMenuItem.Name = "oTAToolStripMenuItem";
            this.oTAToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.oTAToolStripMenuItem.Text = "OTA";
            this.oTAToolStripMenuItem.Visible = false;
            this.oTAToolStripMenuItem.Click += new System.EventHandler(this.oTAToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button1.Location = new System.Drawing.Point(522, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(73, 31);
            this.button1.TabIndex = 2;
            this.button1.Text = "检查";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmGateWayAList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(685, 281);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlBasic);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmGateWayAList";
            this.Text = "frmGateWayAList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGateWayAList_FormClosing);
            this.Load += new System.EventHandler(this.frmGateWayAList_Load);
            this.pnlBasic.ResumeLayout(false);
            this.pnlBasic.PerformLayout();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGatewayAList)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
