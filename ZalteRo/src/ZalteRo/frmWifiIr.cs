/*
 * Runs a bench test for infrared modules that act as gateways. On load it subscribes to the static
 * gateway events and sends a UDP search. Each reply is stored by MAC in GateWay.myAGatewayList and
 * shown in the grid, then followed by a unicast info request. A_DEVICE replies are also recorded
 * by IP in CsConst.myIpaddressWithGatewayIds, where one entry can be the fixed helper. Modules
 * connect to a TCP listener on the local address; each connection is kept by remote IP in
 * CsConst.clients and read on its own thread, which answers heartbeats and sets the flags that the
 * UI thread waits on. The buttons are meant to run in order, learn, on, off, then the serial
 * editor, and closing the form unsubscribes and stops the listener.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// This window discovers gateways over UDP, accepts module TCP connections, and runs the learn,
    /// on and off checks before the serial-number editor can open.
    /// </summary>
    public class frmWifiIr : Form
    {
        /// <summary>
        /// Each receive thread reads into its own array of this size, and a single Read takes at
        /// most 1024 bytes.
        /// </summary>
        static byte[] result = new byte[1024];
        /// <summary>
        /// Load replaces this value with CsConst.myLocalIP before the listener binds.
        /// </summary>
        private static string IpStr = "127.0.0.1";

        private const int port = 8088;
        /// <summary>
        /// Created in Load and bound to the local IP, and shared by every accept callback.
        /// DoAcceptTcpclient re-arms on this field rather than on the listener passed in
        /// AsyncState. FormClosing disposes its socket and sets it to null.
        /// </summary>
        private static TcpListener server;

        /// <summary>
        /// This is set by a receive thread on any exception and cleared at the start of
        /// btnTest_Click.
        /// </summary>
        private bool isError = false;

        //0 刚开始  1 成功添加  2 失败了
        private int isAddKeySuccess = 0;
        /// <summary>
        /// This flag and isOffSuccess must both be true before button1 opens frmMAC. Each test
        /// button clears its own flag first, and only the operator's Yes sets it again.
        /// </summary>
        private bool isOnSuccess = false;
        /// <summary>
        /// Neither this flag nor isOnSuccess is cleared by btnTest_Click or btnClear_Click. A Yes
        /// recorded earlier still counts after step 1 is run again or the lists are cleared, until
        /// the on or off button is pressed again.
        /// </summary>
        private bool isOffSuccess = false;

        /// <summary>
        /// Owns the context menu and the timer created in InitializeComponent, and Dispose releases
        /// it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnOffAc;
        private Button btnOnAc;
        private TextBox txt_ServerPort;
        private TextBox txt_ServerIP;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Has three columns: a running number, the message text and the remote endpoint. ShowMsg
        /// finds rows by the endpoint column, at subitem index 2.
        /// </summary>
        private ListView lst_Receive;
        /// <summary>
        /// Set once in Load, after the listener has started.
        /// </summary>
        private Label lab_state;
        private ColumnHeader clId;
        private ColumnHeader clName;
        private ColumnHeader clIP;
        /// <summary>
        /// Starts disabled in the designer and is first enabled when a module connects.
        /// </summary>
        private Button btnTest;
        private Panel panel1;
        /// <summary>
        /// Other methods read the columns by position: cell 2 is the IP and cell 3 is the MAC in
        /// addRow, GroupSearchGateway and tsmAdd_Click, and cell 4 holds the GateWay object itself.
        /// Reordering the columns changes what those lookups read.
        /// </summary>
        private DataGridView dgvGatewayAList;
        private Panel pnlBasic;
        private Label label3;
        private Button btnSearch;
        private Button button1;
        /// <summary>
        /// The grid's context menu. Its single item, tsmAdd, marks the selected row's gateway as
        /// the fixed helper.
        /// </summary>
        private ContextMenuStrip cmsAdd;
        private ToolStripMenuItem tsmAdd;
        private CheckBox ckbRepeat;
        /// <summary>
        /// Its Tick is wired to btnOffAc_Click. ckbRepeat_CheckedChanged sets the interval to 100
        /// ms and turns it on or off.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Button btnClear;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn clGateWayType;
        private DataGridViewTextBoxColumn clIpAddress;
        private DataGridViewTextBoxColumn clMac;
        /// <summary>
        /// Hidden column that holds the GateWay object. GroupSearchGateway replaces it when a known
        /// MAC answers again.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Hidden column that holds DIndex, the 1-based order in which the gateway was first found.
        /// </summary>
        private DataGridViewTextBoxColumn clIndex;
        private DataGridViewCheckBoxColumn clIsLocalEncrypt;
        private DataGridViewTextBoxColumn clFwVersion;
        /// <summary>
        /// Shows 主机 or 从机, as chosen in addRow from the MAC comparison.
        /// </summary>
        private DataGridViewTextBoxColumn clMaster;

        //用IP（IP有记录） 判断客户端是否是这一次链接的

        private void DoAcceptTcpclient(IAsyncResult ar)
        {
            // Runs as the completion callback of BeginAcceptTcpClient, outside the UI thread, once
            // for each incoming connection.
            try
            {
                // The listener comes back through AsyncState, because Load and this method pass it
                // as the state argument.
                TcpListener myList = (TcpListener)ar.AsyncState;

                //等到一个客户端连接进来
                TcpClient client = myList.EndAcceptTcpClient(ar);

                // Clients are keyed by the remote host alone: the "host:port" text is split at ':'
                // and only the first piece is kept. A module that reconnects from a new port
                // therefore updates its entry instead of adding a second one.
                if (CsConst.clients.Find(p => p.strIpaddress == (client.Client.RemoteEndPoint).ToString().Split(':')[0]) == null)
                {
                    CsConst.TcpClinetWithIpAddress tmp = new CsConst.TcpClinetWithIpAddress();
                    tmp.strIpaddress = (client.Client.RemoteEndPoint).ToString().Split(':')[0];
                    tmp.client = client;
                    CsConst.clients.Add(tmp);
                }
                else
                {
                    // The previous TcpClient for this host is only replaced in the list, not
                    // closed. Its receive thread keeps running on the old connection until it ends
                    // by one of its own exits.
                    CsConst.clients.Find(p => p.strIpaddress == (client.Client.RemoteEndPoint).ToString().Split(':')[0]).client = client;
                }
                // Passes the full endpoint with its port. ShowMsg matches on the host part, so a
                // reconnect updates the existing row rather than adding one.
                ShowMsg("Client connected completed", client.Client.RemoteEndPoint.ToString());
                // Step 1 is enabled as soon as any module has connected, whether or not it is the
                // module under test.
                btnTest.Enabled = true;

                // There is one thread per accepted connection. It ends on the stop flag, a
                // disconnect, a zero-length read or any exception.
                Thread myThread = new Thread(ReceiveMessageFromClient);
                myThread.Start(client);

                // Accepting the next connection is re-armed only here, after this one is handled.
                // If anything above throws, the catch skips this line and the listener takes no
                // further connections.
                server.BeginAcceptTcpClient(DoAcceptTcpclient, server);
            }
            catch (Exception)
            {
            }
        }

        // 接收客户端信息
        private void ReceiveMessageFromClient(object reciveClient)
        {
            // The argument is typed object because the thread is started with a parameterized
            // start routine.
            TcpClient client = reciveClient as TcpClient;
            // This local array shadows the static field of the same name, so concurrent receive
            // threads never write into one buffer.
            byte[] result = new byte[1024];
            if (client == null)
            {
                MessageBox.Show("client error");
                return;
            }
            while (true)
            {
                try
                {
                    if (CsConst.isStopWaitWifiIr == true) return;
                    // 当连接后阻断，但客户端关闭程序时 会跳出异常
                    if (!client.Connected)
                    {
                        return;
                    }

                    // 客户端发过来的数据流管理 
                    NetworkStream stream = client.GetStream();
                    Console.WriteLine("waiting for data...");

                    // 通过流读取客户端数据 
                    // 没有数据时会一直阻断，客户端关闭流才会跳出
                    int length = stream.Read(result, 0, result.Length);

                    // 收到空数据时 长度可能为0，要跳过处理 否则会占用cpu资源
                    if (length != 0)
                    {
                        // Each Read is decoded on its own. A multi-byte UTF-8 character split
                        // across two reads decodes as replacement characters, which the substring
                        // tests below do not look inside.
                        string str = Encoding.UTF8.GetString(result, 0, length);
                        Console.WriteLine("数据长度：{0}，数据内容：{1}", length, str);
                        // Messages are matched by substring in this order and the first match
                        // wins. One Read can hold part of a message or more than one, and the
                        // whole text is matched as one string.
                        if (str.Contains("/custom/gateway/heartbeat"))
                        {
                            // 发送心跳包
                            string gatewayID = str.Split('/')[2];
                            // Every connection accepted by this listener has the same local
                            // endpoint (the local IP and port 8586), so this only checks that the
                            // client list holds at least one entry from the listener. After
                            // btnClear empties the list, the next heartbeat ends this thread
                            // without a reply.
                            if (CsConst.clients.Find(p => p.client.Client.LocalEndPoint.ToString() == client.Client.LocalEndPoint.ToString()) != null)
                            {
                                // The id is the piece after the second '/', taken by
                                // Split('/')[2]. For text that is exactly
                                // "/custom/gateway/heartbeat" the pieces are "", "custom",
                                // "gateway" and "heartbeat", so the id would be "gateway". The
                                // reply bytes from HeartbeatFeedback go back on the same stream.
                                byte[] buff = CsConst.test_wifi_ir.HeartbeatFeedback(gatewayID);
                                stream.Write(buff, 0, buff.Length);
                            }
                            else
                            {
                                return;
                            }
                        }
                        else if (str.Contains("/mac/edit_reply"))
                        {
                            // After setting the flag, the thread pauses 50 ms before reading
                            // again.
                            CsConst.isModifyWifiIrMacSuccess = true;
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else if (str.Contains("thing/event/irCodeStudyDone/up"))
                        {
                            // This is reset to 0 before parsing. A reply that does not split into
                            // exactly two non-empty parts (topic and JSON) leaves it at 0, and
                            // btnTest_Click keeps waiting.
                            isAddKeySuccess = 0;
                            List<string> parts = str.Split(new string[] { wifi_ir.sSplitChar }, StringSplitOptions.None).ToList();
                            // This removes the empty pieces produced when the separator sits at
                            // the start or end, or appears twice in a row.
                            parts = parts.Where(s => !string.IsNullOrEmpty(s)).ToList();
                            if (parts.Count == 2)
                            {
                                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                                // JavaScriptSerializer maps the JSON part onto set_wifi_feedback.
                                // Malformed JSON throws, and the catch below then drops this
                                // client and sets isError.
                                wifi_ir.set_wifi_feedback feedback = jsonSerializer.Deserialize<wifi_ir.set_wifi_feedback>(parts[1]);
                                // For the study-done event, a missing code counts as success and
                                // only "400" counts as failure. For the down_reply below, only
                                // "200" succeeds, so a missing code sets 2.
                                if (feedback.code != null)
                                {
                                    if (feedback.code == "400")
                                    {
                                        // LearnIrCode runs here on the receive thread, and
                                        // MessageBox.Show blocks it until the operator closes the
                                        // box. No further reads happen on this connection
                                        // meanwhile.
                                        WYR_GatewayDelegateEvent_LearnIrCode(false);
                                    }
                                    else
                                    {
                                        WYR_GatewayDelegateEvent_LearnIrCode(true);
                                    }
                                }
                                else
                                {
                                    WYR_GatewayDelegateEvent_LearnIrCode(true);
                                }
                            }
                        }
                        else if (str.Contains("/thing/service/irCodeStudy/down_reply"))
                        {
                            isAddKeySuccess = 0;
                            List<string> parts = str.Split(new string[] { wifi_ir.sSplitChar }, StringSplitOptions.None).ToList();
                            parts = parts.Where(s => !string.IsNullOrEmpty(s)).ToList();
                            if (parts.Count == 2)
                            {
                                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                                wifi_ir.set_wifi_feedback feedback = jsonSerializer.Deserialize<wifi_ir.set_wifi_feedback>(parts[1]);
                                // btnTest_Click polls this field. A value of 1 moves on to the
                                // helper's off code, and 2 shows the add-key failure box and ends
                                // the wait.
                                if (feedback.code == "200")
                                {
                                    isAddKeySuccess = 1;
                                }
                                else
                                {
                                    isAddKeySuccess = 2;
                                }
                            }
                        }
                        else if (str.Contains("custom/gateway/initialize_reply"))
                        {
                            // Both 200 and 400 count as initialized. The codes are matched
                            // anywhere in the text, not only in a code field.
                            if (str.Contains("200") || str.Contains("400"))
                            {
                                // The flag lives in CsConst and is never cleared here, so once a
                                // reply sets it, it stays true for later readers.
                                CsConst.isInitializeWifiIrSuccess = true;
                            }
                        }
                    }
                    else
                    {
                        Console.WriteLine("客户端关闭");
                        // A zero-length Read means the peer closed its side. This thread ends, but
                        // the client stays in CsConst.clients, so a later lookup by its IP still
                        // finds the closed connection until it reconnects.
                        return;
                    }
                }
                catch (Exception)
                {
                    // Any exception here forgets only this client. isError
                    // then makes the wait loop in btnTest_Click stop.
                    CsConst.clients.RemoveAll(p => p.client == client);
                    isError = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Only builds the controls. The listener, event subscriptions and first search all start
        /// in frmWifiIr_Load.
        /// </summary>
        public frmWifiIr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows are matched on the IP without its port, and a matching row only gets its address
        /// column refreshed. New rows are numbered count+1. An empty sIp is contained in any text,
        /// so it matches the first row.
        /// </summary>
        private void ShowMsg(string str, string sIp = "")
        {
            try
            {
                bool isExistIp = false;
                int iIndex = 0;
                if (lst_Receive.Items.Count > 0)
                {
                    for (int i = 0; i < lst_Receive.Items.Count; i++)
                    {

                        if (lst_Receive.Items[i].SubItems[2].Text.Contains(sIp.Split(':')[0]))
                        {
                            iIndex = i;
                            isExistIp = true;
                            break;
                        }
                    }
                }
                if (isExistIp)
                {
                    // Only the endpoint column is replaced, with the full host:port. The message
                    // text shown in column 1 stays as it was when the row was first added.
                    lst_Receive.Items[iIndex].SubItems[2].Text = sIp;
                }
                else
                {
                    // A new row takes its number from the current count, so after btnClear_Click
                    // empties the list the numbering starts at 1 again.
                    ListViewItem aItem = new ListViewItem();
                    aItem.Text = (lst_Receive.Items.Count + 1).ToString();
                    aItem.SubItems.Add(str);
                    aItem.SubItems.Add(sIp);
                    lst_Receive.Items.Add(aItem);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Events are subscribed before the first search so replies to it are caught. The client
        /// list and stop flag are reset before the listener starts.
        /// </summary>
        private void frmWifiIr_Load(object sender, EventArgs e)
        {
            // 初始化 客户端连接次数
            CsConst.clients = new List<CsConst.TcpClinetWithIpAddress>();
            // 还初始化CsConst.isStopWaitWifiIr ,确保该窗口打开时，设备不生效
            CsConst.isStopWaitWifiIr = false;
            // These are static events. FormClosing removes the same four handlers; otherwise a
            // closed window would stay subscribed and keep being called.
            WYR_GatewayDelegateEvent.GroupSearchGateway += WYR_GatewayDelegateEvent_GroupSearchGateway;
            WYR_GatewayDelegateEvent.P2PGetGatewayInfo += WYR_GatewayDelegateEvent_P2PGetGatewayInfo;
            WYR_GatewayDelegateEvent.P2PReadGarewayRemote += WYR_GatewayDelegateEvent_P2PReadGarewayRemote;
            UDPReceive.SearchQueue.QueueChanged += SearchQueue_QueueChanged;

            dgvGatewayAList.Rows.Clear();
            // 搜索设备
            btnSearch_Click(null, null);
            // 用于读取mac地址中的大小码
            CsConst.isThisComputerSearchAGateway = true;

            IpStr = CsConst.myLocalIP;
            // Parse throws if myLocalIP is not a valid address, and the listener is then never
            // started.
            IPAddress ip = IPAddress.Parse(IpStr);
            // The TCP listener uses port 8586, while UDP search and info requests go to port 8585.
            IPEndPoint ipEnd = new IPEndPoint(ip, 8586);

            // Binding to one specific address means only connections made to that interface reach
            // the listener, not those to other local interfaces.
            server = new TcpListener(ipEnd);
            server.Start();
            lab_state.Text = "开始监听...";
            //启动一个线程来监听是否有客户端连接
            server.BeginAcceptTcpClient(DoAcceptTcpclient, server);

            // Created after the listener is started. The receive threads (heartbeat replies) and
            // every test button build their messages through this one shared wifi_ir instance.
            CsConst.test_wifi_ir = new wifi_ir();

            // The IP box shows the address actually used for the listener. The port box beside it
            // is hidden.
            txt_ServerIP.Text = CsConst.myLocalIP;

        }

        /// <summary>
        /// A row is skipped when both its IP (column 2) and MAC (column 3) already appear. Only
        /// A_DEVICE gateways get a row. Beige marks not connected and green marks connected.
        /// </summary>
        private void addRow(GateWay GWs, bool bIsConnected = false)
        {
            try
            {
                int nIndex = 0;
                // In the branch for a non-empty grid, gateway_type is upper-cased without a null
                // test, so a reply with no type throws and the catch leaves the grid unchanged.
                // The empty-grid branch tests for null first.
                if (dgvGatewayAList.Rows.Count > 0)
                {
                    bool bAlready = false;
                    for (int i = 0; i < dgvGatewayAList.Rows.Count; i++)
                    {
                        // Both IP and MAC must match for a row to count as present. For the same
                        // MAC with a new IP, addRow on its own would add a second row, but
                        // GroupSearchGateway calls it only for MACs not seen before.
                        if (dgvGatewayAList.Rows[i].Cells[2].Value.ToString() == GWs.objects.ip_address.ToString() && dgvGatewayAList.Rows[i].Cells[3].Value.ToString() == GWs.objects.device_mac.ToString())
                        {
                            bAlready = true;
                            break;
                        }
                    }
                    if (!bAlready)
                    {
                        bool isLocalEncrypt = false;
                        if (GWs.objects.isLocalEncrypt != null)
                        {
                            // A value that Convert.ToBoolean cannot read throws here, and the
                            // catch then skips the row entirely.
                            isLocalEncrypt = Convert.ToBoolean(GWs.objects.isLocalEncrypt);
                        }
                        if (GWs.objects.gateway_type.ToUpper() == "A_DEVICE")
                        {
                            // A gateway whose MAC equals this literal is labelled 从机 and every
                            // other gateway 主机. The same literal marks the fixed helper in
                            // GroupSearchGateway.
                            string MasterOrSlave = "从机";
                            if (GWs.objects.device_mac != null && GWs.objects.device_mac == "5C84C203069AAAAA")
                            {
                            }
                            else
                            {
                                MasterOrSlave = "主机";
                            }
                            // The order must match the grid columns: name, model, IP, MAC, the
                            // GateWay object, index, local encrypt, firmware, master/slave.
                            object[] _aItem = { GWs.objects.device_name, GWs.objects.device_model, GWs.objects.ip_address, GWs.objects.device_mac, GWs, GWs.DIndex, isLocalEncrypt, GWs.objects.fw_version, MasterOrSlave };
                            // Rows.Add returns the index of the new row, which the colouring step
                            // below uses.
                            nIndex = dgvGatewayAList.Rows.Add(_aItem);
                        }
                    }
                }
                else
                {
                    bool isLocalEncrypt = false;
                    if (GWs.objects.isLocalEncrypt != null)
                    {
                        isLocalEncrypt = Convert.ToBoolean(GWs.objects.isLocalEncrypt);
                    }
                    if (GWs.objects.gateway_type != null)
                    {
                        if (GWs.objects.gateway_type.ToUpper() == "A_DEVICE")
                        {
                            string MasterOrSlave = "从机";
                            if (GWs.objects.device_mac != null && GWs.objects.device_mac == "5C84C203069AAAAA")
                            {
                            }
                            else
                            {
                                MasterOrSlave = "主机";
                            }
                            object[] _aItem = { GWs.objects.device_name, GWs.objects.device_model, GWs.objects.ip_address, GWs.objects.device_mac, GWs, GWs.DIndex, isLocalEncrypt, GWs.objects.fw_version, MasterOrSlave };
                            nIndex = dgvGatewayAList.Rows.Add(_aItem);
                        }
                    }


                }

                // Every call in this window passes only the gateway, so rows added here are always
                // coloured beige.
                if (!bIsConnected) dgvGatewayAList.Rows[nIndex].DefaultCellStyle.BackColor = Color.Beige; else dgvGatewayAList.Rows[nIndex].DefaultCellStyle.BackColor = Color.Green;
            }
            catch
            {
            }
        }

        /// <summary>
        /// This looks up the gateway by gatewayId, not MAC, and copies only the remote-related
        /// fields.
        /// </summary>
        private void WYR_GatewayDelegateEvent_P2PReadGarewayRemote(string sReceiveJson, string sGwid)
        {
            try
            {
                //数据列类 当有网关发送数据 转为网关列表
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                GateWay Gresults = new GateWay();
                Gresults = jsonSerializer.Deserialize<GateWay>(sReceiveJson);
                if (Gresults == null || Gresults.objects == null)
                {
                    return;
                }
                GateWay remoteGateway = GateWay.myAGatewayList.Find(P => P.objects.gatewayId == sGwid);
                if (remoteGateway != null)
                {
                    // Only these seven fields are copied onto the stored gateway. Its grid row is
                    // not refreshed, so these values show only where other code reads the stored
                    // object.
                    remoteGateway.objects.group_name = Gresults.objects.group_name;
                    remoteGateway.objects.project_name = Gresults.objects.project_name;
                    remoteGateway.objects.user_account = Gresults.objects.user_account;
                    remoteGateway.objects.homeId = Gresults.objects.homeId;
                    remoteGateway.objects.device_model = Gresults.objects.device_model;
                    remoteGateway.objects.server_addr = Gresults.objects.server_addr;
                    remoteGateway.objects.connected = Gresults.objects.connected;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The receive path leaves a gateway's search reply (its JSON body) in UDPReceive.SearchQueue;
        /// it is handed on as the search reply event (as in frmGateWayAList).
        /// </summary>
        private void SearchQueue_QueueChanged(object sender, object T)
        {
            // Anything other than an AppSession with text is ignored, so only actual reply bodies
            // reach the search handler.
            AppSession session = T as AppSession;
            if (session != null && session.strContext != null)
                WYR_GatewayDelegateEvent.GroupSearchGatewayEvent(session.strContext);
        }

        private void WYR_GatewayDelegateEvent_GroupSearchGateway(string sReceiveJson)
        {
            try
            {
                if (sReceiveJson == null || sReceiveJson.Length == 0) return;
                //数据列类 当有网关发送数据 转为网关列表
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                // A body that does not deserialize throws into the catch, and the reply is dropped
                // without trace.
                GWs = jsonSerializer.Deserialize<GateWay>(sReceiveJson);
                //搜索不到的设备分布在网关列表中
                if (GWs == null || GWs.objects == null) return;
                // Gateways are deduplicated by MAC, so a gateway that changes IP updates its
                // existing entry and grid row.
                if (GateWay.myAGatewayList.Where(P => P.objects.device_mac == GWs.objects.device_mac).Count() <= 0)
                {
                    // DIndex is 1-based in discovery order, so the third new gateway gets 3.
                    GWs.DIndex = GateWay.myAGatewayList.Count + 1;
                    // The new GateWay goes into the list before the info request, so the info
                    // reply handler can find it by MAC.
                    GateWay.myAGatewayList.Add(GWs);
                    string _mac = string.Format("{0}-{1}", GWs.objects.device_model, GWs.objects.device_mac);
                    // When the gateway reports no gatewayId, its MAC is used in the topic instead.
                    if (GWs.objects.gatewayId == null || GWs.objects.gatewayId == "")
                        GetGateWayInfoP2P(GWs.objects.ip_address, GWs.objects.device_mac, GWs.objects.device_mac);
                    else
                        GetGateWayInfoP2P(GWs.objects.ip_address, GWs.objects.device_mac, GWs.objects.gatewayId);

                    //延时
                    HDLUDP.TimeBetwnNext(250);
                    addRow(GWs);
                }
                else
                {
                    // The stored GateWay keeps its identity and DIndex. Only its objects member is
                    // replaced with the fields from the new reply.
                    GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects = GWs.objects;
                    if (GWs.objects.gatewayId == null || GWs.objects.gatewayId == "")
                        GetGateWayInfoP2P(GWs.objects.ip_address, GWs.objects.device_mac, GWs.objects.device_mac);
                    else
                        GetGateWayInfoP2P(GWs.objects.ip_address, GWs.objects.device_mac, GWs.objects.gatewayId);

                    for (int i = 0; i < dgvGatewayAList.Rows.Count; i++)
                    {
                        string device_mac = dgvGatewayAList.Rows[i].Cells[3].Value.ToString();
                        if (GWs.objects.device_mac == device_mac)
                        {
                            // Only name, model, IP and the GateWay object are refreshed. The
                            // firmware and master/slave cells keep the values from when the row
                            // was added.
                            dgvGatewayAList.Rows[i].Cells[0].Value = GWs.objects.device_name;
                            dgvGatewayAList.Rows[i].Cells[1].Value = GWs.objects.device_model;
                            dgvGatewayAList.Rows[i].Cells[2].Value = GWs.objects.ip_address;
                            dgvGatewayAList.Rows[i].Cells[4].Value = GWs;
                            break;
                        }
                    }
                }
                // Only A_DEVICE gateways go into myIpaddressWithGatewayIds, keyed by IP. The
                // stored id comes from oid, not gatewayId. isFixed is only ever set to true here
                // and is never cleared; tsmAdd is where it can be cleared.
                if (GWs.objects.gateway_type != null)
                {
                    if (GWs.objects.gateway_type.ToUpper() == "A_DEVICE")
                    {
                        wifi_ir.IpaddressWithGatewayId tmpAddressWithGatewayId = new wifi_ir.IpaddressWithGatewayId();
                        tmpAddressWithGatewayId.strGatewayId = GWs.objects.oid;
                        tmpAddressWithGatewayId.strIpadd = GWs.objects.ip_address;
                        tmpAddressWithGatewayId.strMac = GWs.objects.device_mac;
                        if (GWs.objects.device_mac != null && GWs.objects.device_mac == "5C84C203069AAAAA")
                        {
                            tmpAddressWithGatewayId.isFixed = true;
                        }
                        // 如果是A_DEVICE 把它加到 我的网关 触摸屏列表中
                        if (CsConst.myIpaddressWithGatewayIds.Find(p => p.strIpadd == GWs.objects.ip_address) == null)
                        {
                            // Entries are keyed by IP. A module that comes back at a new IP gets a
                            // second entry, and the old one stays in the list.
                            CsConst.myIpaddressWithGatewayIds.Add(tmpAddressWithGatewayId);
                        }
                        else
                        {
                            // For a known IP the entry is edited in place rather than replaced, so
                            // an isFixed set by tsmAdd_Click survives later search replies.
                            if (CsConst.myIpaddressWithGatewayIds.Find(p => p.strIpadd == tmpAddressWithGatewayId.strIpadd).strGatewayId != GWs.objects.oid)
                            {
                                CsConst.myIpaddressWithGatewayIds.Find(p => p.strIpadd == GWs.objects.ip_address).strGatewayId = GWs.objects.oid;
                            }
                            if (CsConst.myIpaddressWithGatewayIds.Find(p => p.strIpadd == tmpAddressWithGatewayId.strIpadd).strMac != GWs.objects.device_mac)
                            {
                                CsConst.myIpaddressWithGatewayIds.Find(p => p.strIpadd == GWs.objects.ip_address).strMac = GWs.objects.device_mac;
                                if (GWs.objects.device_mac != null && GWs.objects.device_mac == "5C84C203069AAAAA")
                                {
                                    CsConst.myIpaddressWithGatewayIds.Find(p => p.strIpadd == GWs.objects.ip_address).isFixed = true;
                                }
                            }
                        } 
                    }
                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Gives step 1's learn result to the operator. Success enables the off button and failure
        /// keeps it disabled. It is called on the receive thread when the study-done event arrives.
        /// </summary>
        private void WYR_GatewayDelegateEvent_LearnIrCode(bool isSuccess)
        {
            try
            {
                if (isSuccess)
                {
                    btnOffAc.Enabled = true;
                    MessageBox.Show("第一步(蓝牙+学码)测试通过");
                }
                else
                {
                    btnOffAc.Enabled = false;
                    MessageBox.Show("第一步(蓝牙+学码)测试不通过 请重试");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This asks one gateway for its details by unicast to strIP:8585. The topic's "gw_id"
        /// placeholder is replaced with strGwID, and null fields are left out of the JSON.
        /// </summary>
        public void GetGateWayInfoP2P(string strIP, string strMac, string strGwID)
        {
            try
            {
                DateTime st2 = DateTime.Now;
                DateTime st1 = DateTime.Now;

                // Pending entries in receiveQueue are dropped before the request is built, so
                // earlier packets are not taken for this reply.
                UDPReceive.receiveQueue.Clear();

                //根据Mac查询对应的Gateway的基本信息
                GateWay.GetGatewayInfo getGateway = new GateWay.GetGatewayInfo();
                GateWay GWs = new GateWay();
                // The message id comes from getMessageID on a GateWay instance made only for that
                // purpose.
                getGateway.id = GWs.getMessageID();
                getGateway.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                getGateway.objects = new GateWay.DeviceMacObj();
                getGateway.objects.device_mac = strMac;

                // #new [为新协议做的JSON序列化时过滤为NULL的方法]
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;

                // Formatting.None keeps the body on a single line before the topic is joined to
                // it.
                string sMsg = JsonConvert.SerializeObject(getGateway, Formatting.None, settings);
                string strSendTopic = GateWay.getGatewayTopic.Replace("gw_id", strGwID);

                // CreatFinalSendContent joins the topic and the JSON body into the bytes sent over
                // UDP.
                byte[] sendStr = GateWay.CreatFinalSendContent(strSendTopic, sMsg);
                UDPReceive.ClearQueueData();
                CsConst.mySends.SendBufToRemote(sendStr, strIP, 8585);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fields are copied onto the stored gateway that has the same MAC. gatewayType and
        /// isLocalEncrypt are overwritten only when the reply has them.
        /// </summary>
        private void WYR_GatewayDelegateEvent_P2PGetGatewayInfo(string sReceiveJson)
        {
            try
            {
                //数据列类 当有网关发送数据 转为网关列表
                if (sReceiveJson == null || sReceiveJson.Length == 0)
                {
                    return;
                }

                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                GWs = jsonSerializer.Deserialize<GateWay>(sReceiveJson);
                if (GWs == null || GWs.objects == null)
                {
                    return;
                }
                //赋值常用信息到 触摸屏对象;
                if(GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac) != null)
                {
                    // Each field is copied through its own Find by MAC. All of them reach the same
                    // stored gateway, the one GroupSearchGateway added.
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
                    GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.gatewayId = GWs.objects.gatewayId;
                    // The stored IP is overwritten from this reply, so the remote request below
                    // and later readers use the address the gateway reports here.
                    GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_address = GWs.objects.ip_address;
                    if (GWs.objects.gatewayType != null)
                    {
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.gatewayType = GWs.objects.gatewayType;
                    }
                    if (GWs.objects.isLocalEncrypt != null)
                    {
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.isLocalEncrypt = GWs.objects.isLocalEncrypt;
                    }

                    // When the gateway reports remote as true, a remote-info request goes out over
                    // TCP. The reply reaches P2PReadGarewayRemote, which looks up the gateway by
                    // gatewayId.
                    if (GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.remote != null)
                    {
                        if (Convert.ToBoolean(GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.remote))
                        {
                            // The message itself carries only id and time_stamp. The gateway id,
                            // MAC and IP for the request are set on GWs1.objects.
                            GateWay.TopicObj getGateway = new GateWay.TopicObj();
                            GateWay GWs1 = new GateWay();
                            getGateway.id = GWs1.getMessageID();
                            getGateway.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                            GWs1.objects = new GateWay.gateWayOid();
                            GWs1.objects.gatewayId = GWs.objects.gatewayId;
                            GWs1.objects.device_mac = GWs.objects.device_mac;
                            GWs1.objects.ip_address = GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_address;
                            GWs1.objects.gatewayId = GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.gatewayId;

                            GWs1.FinalTcpSendArray(getGateway, GateWay.getGatewayRemoteTopic, false);
                            //延时                        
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
        /// Step 1 tests the first non-fixed module: it sends Wi-Fi setup, waits 2 s, adds the AC
        /// remote, waits 3 s, then adds the key. It then loops until the receive thread sets
        /// isAddKeySuccess to 1 or 2, or sets isError. All of this runs on the UI thread.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Both flags are reset first, so a result or error left over from an earlier run
                // cannot end the wait loop below at once.
                isError = false;
                isAddKeySuccess = 0;
                // The button stays disabled for the whole run, and every return, break and the
                // catch below enable it again.
                btnTest.Enabled = false;

                if (CsConst.myIpaddressWithGatewayIds == null)
                {
                    // Each numbered box shows which lookup came back null. The method continues
                    // after the box, and the exception that follows is shown by the catch.
                    MessageBox.Show("1");
                }
                // The module under test is the first entry not marked fixed, in the order the
                // search handler added entries.
                if (CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed) == null)
                {
                    MessageBox.Show("当前未搜索到待测红外宝模块");
                    btnTest.Enabled = true;
                    return;
                }
                // The off button stays disabled until LearnIrCode reports a successful learn.
                btnOffAc.Enabled = false;

                //先搜索到红外宝的ID
                // 搜索搜索到的第一个红外宝ID
                if (CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strGatewayId == null)
                {
                    MessageBox.Show("2");
                }
                string thisTestGatewayId = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strGatewayId;
                if (CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strIpadd == null)
                {
                    MessageBox.Show("3");
                }
                string sThisTestIpaddress = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strIpadd;
                // Step1: 设置红外宝的无线SSID和密码
                byte[] buff = CsConst.test_wifi_ir.setupWirelessSSidAndPassword(thisTestGatewayId);
                if (CsConst.clients ==null)
                {
                    MessageBox.Show("4");
                }
                if (CsConst.clients.Find(p => p.strIpaddress == sThisTestIpaddress) == null)
                {
                    MessageBox.Show("5");
                }
                if(CsConst.clients.Find(p => p.strIpaddress == sThisTestIpaddress).client == null)
                {
                    MessageBox.Show("6");
                }
                // The module must already have connected to the listener from the same IP that the
                // search recorded. The stream is found through the client stored for that IP.
                NetworkStream stream = CsConst.clients.Find(p => p.strIpaddress == sThisTestIpaddress).client.GetStream();
                stream.Write(buff, 0, buff.Length);
                // Thread.Sleep runs on the UI thread, so the window does not repaint or respond
                // during this wait or the 3 s that follow.
                Thread.Sleep(2000);//等待两秒
                // Step2: 添加空调遥控器
                buff = CsConst.test_wifi_ir.AddRemoteAcCodeFromTool(thisTestGatewayId, "on");
                stream.Write(buff, 0, buff.Length);
                Thread.Sleep(1000);
                // Step3: 添加按键

                Thread.Sleep(2000);
                buff = CsConst.test_wifi_ir.AddRemoteKeyFromTool(thisTestGatewayId, "on");
                stream.Write(buff, 0, buff.Length);
                // The loop has no pause and runs on the UI thread, so the window handles no
                // messages until a receive thread sets isAddKeySuccess to 1 or 2 or sets isError.
                while (true)
                {
                    // 如果学完 返回第三步 开启空调
                    if (isAddKeySuccess == 1)
                    {
                        Thread.Sleep(1000);
                        if (CsConst.myIpaddressWithGatewayIds.Find(p => p.isFixed) == null)
                        {
                            MessageBox.Show("当前未搜索到固定的辅助测试红外宝模块");
                            btnTest.Enabled = true;
                            return;
                        }
                        string fixtestGatewayId = CsConst.myIpaddressWithGatewayIds.Find(p => p.isFixed).strGatewayId;
                        string sFixedTestIpaddress = CsConst.myIpaddressWithGatewayIds.Find(p => p.isFixed).strIpadd;
                        // The fixed helper module must also be connected. Its stream replaces the
                        // tested module's stream, so the "off" code is sent by the helper.
                        stream = CsConst.clients.Find(p => p.strIpaddress == sFixedTestIpaddress).client.GetStream();
                        // The helper's off code is built with TestAcCodeFromTool. The off button
                        // uses UseRemoteKeyFromTool, which sends the learned key through the
                        // module under test.
                        buff = CsConst.test_wifi_ir.TestAcCodeFromTool(fixtestGatewayId, "off");
                        stream.Write(buff, 0, buff.Length);
                        break;
                    }
                    else if (isAddKeySuccess == 2)
                    {
                        MessageBox.Show("添加按键失败 请重试");
                        btnTest.Enabled = true;
                        break;
                    }
                    if (isError)
                    {
                        break;
                    }
                }

                btnTest.Enabled = true;
            }
            catch (Exception ex)
            {
                btnTest.Enabled = true;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// This sends the search up to three times, waiting 500 ms after each, and stops repeating
        /// once the grid has a row. The list is emptied first, so gateways that do not answer are
        /// dropped.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            dgvGatewayAList.Rows.Clear();
            CsConst.isThisComputerSearchAGateway = true;
            GateWay.myAGatewayList = new List<GateWay>();
            SearchDeviceWithAProtocal();
            btnSearch.Enabled = false;
            HDLUDP.TimeBetwnNext(500);

            if (dgvGatewayAList.Rows.Count == 0)
            {
                SearchDeviceWithAProtocal();
                HDLUDP.TimeBetwnNext(500);
                if (dgvGatewayAList.Rows.Count == 0)
                {
                    SearchDeviceWithAProtocal();
                    HDLUDP.TimeBetwnNext(500);
                }
            }
            // This last pause runs even when the first search found rows, so every click keeps the
            // button disabled for at least 1 s.
            HDLUDP.TimeBetwnNext(500);
            btnSearch.Enabled = true;
        }
        /// <summary>
        /// The same packet goes to the multicast group and to the limited broadcast address, both
        /// on port 8585, so gateways reachable only one of those ways still answer.
        /// </summary>
        public void SearchDeviceWithAProtocal()
        {
            // The capture flag is cleared and myRenvetoGateway emptied before each search. This
            // happens before the try, so it also happens if building the packet fails.
            CsConst.MyBlnCapture = false;
            GateWay.myRenvetoGateway = new List<GateWay>();
            try
            {
                DateTime st2 = DateTime.Now;
                DateTime st1 = DateTime.Now;

                UDPReceive.receiveQueue.Clear();

                //使用A协议搜索（组播+广播）
                GateWay.TopicObj getGateway = new GateWay.TopicObj();
                GateWay GWs = new GateWay();
                getGateway.id = GWs.getMessageID();
                getGateway.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                // #new [为新协议做的JSON序列化时过滤为NULL的方法]
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;

                string sMsg = JsonConvert.SerializeObject(getGateway, Formatting.None, settings);
                if (GWs.objects == null) GWs.objects = new GateWay.gateWayOid();
                string strSendTopic = GateWay.searchGatewayTopic;
                byte[] sendStr = GateWay.CreatFinalSendContent(strSendTopic, sMsg);
                UDPReceive.ClearQueueData();
                CsConst.mySends.SendBufToRemote(sendStr, GatewaySetting.SearchIP("239.0.168.188"), 8585);
                CsConst.mySends.SendBufToRemote(sendStr, GatewaySetting.SearchIP("255.255.255.255"), 8585);
            }
            catch
            {
            }
        }

        private void frmWifiIr_FormClosing(object sender, FormClosingEventArgs e)
        {
            WYR_GatewayDelegateEvent.GroupSearchGateway -= WYR_GatewayDelegateEvent_GroupSearchGateway;
            WYR_GatewayDelegateEvent.P2PGetGatewayInfo -= WYR_GatewayDelegateEvent_P2PGetGatewayInfo;
            WYR_GatewayDelegateEvent.P2PReadGarewayRemote -= WYR_GatewayDelegateEvent_P2PReadGarewayRemote;
            UDPReceive.SearchQueue.QueueChanged -= SearchQueue_QueueChanged;
            CsConst.isStopWaitWifiIr = true;
            // 这一行很重要，不然界面会退出不成功，客户端还会上报数据
            if (server != null)
            {
                // Disposing the listener socket makes the pending BeginAcceptTcpClient callback
                // throw in EndAcceptTcpClient, and DoAcceptTcpclient's catch absorbs that. Receive
                // threads see isStopWaitWifiIr only between reads, so a thread blocked in Read
                // ends only when data arrives or the peer closes.
                server.Server.Dispose();
                server = null;
            }
            // 软件退出 清空连接次数列表
            CsConst.clients = new List<CsConst.TcpClinetWithIpAddress>();
        }

        /// <summary>
        /// frmMAC opens only after both AC checks pass in this session, and only one instance is
        /// allowed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Both flags are instance fields, so a newly opened window starts with neither
                // check passed.
                if (!isOnSuccess || !isOffSuccess)
                {
                    MessageBox.Show("有未测试通过项 请重试");
                    return;
                }
                bool isOpen = RENVETOSysPF.IsAlreadyOpenedForm("frmMAC");
                if (!isOpen)
                {
                    frmMAC f = new frmMAC();
                    f.Show();
                }

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// This sends the "on" test code through the module under test. Only the operator's answer
        /// decides the result.
        /// </summary>
        private void btnOnAc_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled while the code is sent and the operator answers. It is
                // enabled again on every path, including failures caught below.
                btnOnAc.Enabled = false;
                isOnSuccess = false;
                //开始测试按钮交互
                // 搜索搜索到的第一个红外宝ID
                if (CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed) == null)
                {
                    MessageBox.Show("当前未搜索到待测红外宝模块");
                    btnOnAc.Enabled = true;
                    return;
                }
                string thisTestGatewayId = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strGatewayId;
                string sThisTestIpaddress = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strIpadd;
                // The on code is sent through the module under test itself, while step 1's off
                // code comes from the fixed helper.
                byte[] buff = CsConst.test_wifi_ir.TestAcCodeFromTool(thisTestGatewayId, "on");
                // If the module has not connected from this IP, Find returns null and the
                // exception goes to the catch. The catch only enables the button again and shows
                // nothing.
                NetworkStream stream = CsConst.clients.Find(p => p.strIpaddress == sThisTestIpaddress).client.GetStream();
                stream.Write(buff, 0, buff.Length);
                // The modal box blocks here until answered, after the code has already been
                // written to the module.
                DialogResult a = MessageBox.Show("红外宝调试 空调是否成功开启?", "测试结果", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (a == DialogResult.Yes)
                {
                    // 测试成功 标记已经成功开启过空调
                    isOnSuccess = true;
                }
                else
                {
                    isOnSuccess = false;
                    MessageBox.Show("测试不通过，请重新确认！");
                }
                btnOnAc.Enabled = true;
            }
            catch (Exception)
            {
                btnOnAc.Enabled = true;
            }
        }

        /// <summary>
        /// This also handles timer1.Tick. In repeat mode it sends "off" through the tested module
        /// every 100 ms without asking the operator and leaves isOffSuccess unchanged. It turns
        /// itself off when no module under test is found.
        /// </summary>
        private void btnOffAc_Click(object sender, EventArgs e)
        {
            try
            {
                // Repeat mode is started by checking ckbRepeat, which starts timer1. Each tick
                // then comes here with the timer as sender.
                if (ckbRepeat.Checked)
                {
                    if (CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed) == null)
                    {
                        // The timer is stopped before the box is shown, because WinForms timer
                        // ticks keep firing during a modal box and would open more boxes.
                        // Unchecking ckbRepeat also runs ckbRepeat_CheckedChanged, which enables
                        // btnOffAc again.
                        timer1.Enabled = false;
                        ckbRepeat.Checked = false;
                        MessageBox.Show("当前未搜索到待测红外宝模块");
                        return;
                    }
                    //开始测试按钮交互
                    // 搜索搜索到的第一个红外宝ID
                    string thisTestGatewayId = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strGatewayId;
                    byte[] buff = CsConst.test_wifi_ir.UseRemoteKeyFromTool(thisTestGatewayId, "off");
                    string sThisTestIpaddress = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strIpadd;
                    // In repeat mode a missing client or a failed write throws on every tick. The
                    // catch absorbs it and the timer keeps running.
                    NetworkStream stream = CsConst.clients.Find(p => p.strIpaddress == sThisTestIpaddress).client.GetStream();
                    stream.Write(buff, 0, buff.Length);
                }
                else
                {
                    // Outside repeat mode the flow matches the on test: disable the button, clear
                    // the flag, send, and take the operator's answer.
                    btnOffAc.Enabled = false;
                    isOffSuccess = false;
                    //开始测试按钮交互
                    if (CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed) == null)
                    {
                        MessageBox.Show("当前未搜索到待测红外宝模块");
                        btnOffAc.Enabled = true;
                        return;
                    }

                    string thisTestGatewayId = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strGatewayId;
                    byte[] buff = CsConst.test_wifi_ir.UseRemoteKeyFromTool(thisTestGatewayId, "off");
                    string sThisTestIpaddress = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed).strIpadd;
                    NetworkStream stream = CsConst.clients.Find(p => p.strIpaddress == sThisTestIpaddress).client.GetStream();
                    stream.Write(buff, 0, buff.Length);
                    DialogResult a = MessageBox.Show("红外宝调试 空调是否成功关闭?", "测试结果", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (a == DialogResult.Yes)
                    {
                        // 测试成功 标记已经成功关闭过空调
                        isOffSuccess = true;
                    }
                    else
                    {
                        isOffSuccess = false;
                        MessageBox.Show("测试不通过，请重新确认！");
                    }
                    btnOffAc.Enabled = true;
                }
            }
            catch (Exception)
            {
                btnOffAc.Enabled = true;
            }

        }

        /// <summary>
        /// The selected row's IP (column 2) becomes the only fixed helper, and every other entry is
        /// cleared.
        /// </summary>
        private void tsmAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvGatewayAList.Rows.Count <= 0) { return; }
                if (dgvGatewayAList.CurrentRow.Index < 0) { return; }
                // Column 2 holds the IP, matched as text against strIpadd. If the selected gateway
                // has no entry in myIpaddressWithGatewayIds, every entry ends up not fixed.
                string setFixGatewayIpAddress = dgvGatewayAList.Rows[dgvGatewayAList.CurrentRow.Index].Cells[2].Value.ToString();
                for (int i = 0; i < CsConst.myIpaddressWithGatewayIds.Count; i++)
                {
                    if (CsConst.myIpaddressWithGatewayIds[i].strIpadd == setFixGatewayIpAddress)
                    {
                        CsConst.myIpaddressWithGatewayIds[i].isFixed = true;
                    }
                    else
                    {
                        CsConst.myIpaddressWithGatewayIds[i].isFixed = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// While repeating, btnOffAc is disabled so manual clicks do not mix with the 100 ms sends.
        /// </summary>
        private void ckbRepeat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ckbRepeat.Checked)
                {
                    btnOffAc.Enabled = false;
                    timer1.Interval = 100;
                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                    btnOffAc.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This forgets modules and clients but does not close any connection. Threads end on their
        /// next heartbeat because of the local-endpoint check.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the view is cleared. Connected sockets and their receive threads stay open.
            lst_Receive.Items.Clear();
            // The fixed-helper mark is lost too. A new search adds entries again, but only the MAC
            // literal checked in GroupSearchGateway comes back marked fixed without a manual
            // choice.
            CsConst.myIpaddressWithGatewayIds = new List<wifi_ir.IpaddressWithGatewayId>();

            // Modules that stay connected can no longer be found by the test buttons until they
            // reconnect, because every lookup goes through this list by IP.
            CsConst.clients = new List<CsConst.TcpClinetWithIpAddress>();

        }

        /// <summary>
        /// Releases the component container, which holds the menu and the timer, along with the
        /// form.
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
        /// Designer layout: the gateway grid with its context menu sits in the top panel, the
        /// receive list in the middle, and buttons ① to ④ along the bottom. timer1's Tick is wired
        /// to btnOffAc_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.btnOffAc = new Button();
            this.btnOnAc = new Button();
            this.txt_ServerPort = new TextBox();
            this.txt_ServerIP = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.lst_Receive = new ListView();
            this.clId = new ColumnHeader();
            this.clName = new ColumnHeader();
            this.clIP = new ColumnHeader();
            this.lab_state = new Label();
            this.btnTest = new Button();
            this.panel1 = new Panel();
            this.dgvGatewayAList = new DataGridView();
            this.pnlBasic = new Panel();
            this.btnClear = new Button();
            this.label3 = new Label();
            this.btnSearch = new Button();
            this.cmsAdd = new ContextMenuStrip(this.components);
            this.tsmAdd = new ToolStripMenuItem();
            this.button1 = new Button();
            this.ckbRepeat = new CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.clGateWayType = new DataGridViewTextBoxColumn();
            this.clIpAddress = new DataGridViewTextBoxColumn();
            this.clMac = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.clIndex = new DataGridViewTextBoxColumn();
            this.clIsLocalEncrypt = new DataGridViewCheckBoxColumn();
            this.clFwVersion = new DataGridViewTextBoxColumn();
            this.clMaster = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGatewayAList)).BeginInit();
            this.pnlBasic.SuspendLayout();
            this.cmsAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOffAc
            // 
            this.btnOffAc.Location = new Point(336, 901);
            this.btnOffAc.Margin = new Padding(3, 4, 3, 4);
            this.btnOffAc.Name = "btnOffAc";
            this.btnOffAc.Size = new Size(140, 40);
            this.btnOffAc.TabIndex = 15;
            this.btnOffAc.Text = "③关空调";
            this.btnOffAc.UseVisualStyleBackColor = true;
            this.btnOffAc.Click += new EventHandler(this.btnOffAc_Click);
            // 
            // btnOnAc
            // 
            this.btnOnAc.Location = new Point(189, 901);
            this.btnOnAc.Margin = new Padding(3, 4, 3, 4);
            this.btnOnAc.Name = "btnOnAc";
            this.btnOnAc.Size = new Size(140, 40);
            this.btnOnAc.TabIndex = 14;
            this.btnOnAc.Text = "②开空调";
            this.btnOnAc.UseVisualStyleBackColor = true;
            this.btnOnAc.Click += new EventHandler(this.btnOnAc_Click);
            // 
            // txt_ServerPort
            // 
            this.txt_ServerPort.Location = new Point(371, 829);
            this.txt_ServerPort.Margin = new Padding(3, 4, 3, 4);
            this.txt_ServerPort.Name = "txt_ServerPort";
            this.txt_ServerPort.Size = new Size(158, 25);
            this.txt_ServerPort.TabIndex = 13;
            this.txt_ServerPort.Text = "8585";
            this.txt_ServerPort.Visible = false;
            // 
            // txt_ServerIP
            // 
            this.txt_ServerIP.Location = new Point(106, 829);
            this.txt_ServerIP.Margin = new Padding(3, 4, 3, 4);
            this.txt_ServerIP.Name = "txt_ServerIP";
            this.txt_ServerIP.Size = new Size(158, 25);
            this.txt_ServerIP.TabIndex = 12;
            this.txt_ServerIP.Text = "172.16.10.201";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(299, 835);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 17);
            this.label2.TabIndex = 11;
            this.label2.Text = "端口:";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 835);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 17);
            this.label1.TabIndex = 10;
            this.label1.Text = "服务器IP:";
            // 
            // lst_Receive
            // 
            this.lst_Receive.Columns.AddRange(new ColumnHeader[] {
            this.clId,
            this.clName,
            this.clIP});
            this.lst_Receive.HideSelection = false;
            this.lst_Receive.Location = new Point(14, 390);
            this.lst_Receive.Margin = new Padding(3, 4, 3, 4);
            this.lst_Receive.Name = "lst_Receive";
            this.lst_Receive.Size = new Size(654, 418);
            this.lst_Receive.TabIndex = 9;
            this.lst_Receive.UseCompatibleStateImageBehavior = false;
            this.lst_Receive.View = View.Details;
            // 
            // clId
            // 
            this.clId.Text = "ID ";
            this.clId.Width = 32;
            // 
            // clName
            // 
            this.clName.Text = "名称";
            this.clName.Width = 400;
            // 
            // clIP
            // 
            this.clIP.Text = "IP ";
            this.clIP.Width = 150;
            // 
            // lab_state
            // 
            this.lab_state.AutoSize = true;
            this.lab_state.Location = new Point(537, 833);
            this.lab_state.Name = "lab_state";
            this.lab_state.Size = new Size(42, 17);
            this.lab_state.TabIndex = 8;
            this.lab_state.Text = "label1";
            // 
            // btnTest
            // 
            this.btnTest.BackColor = Color.FromArgb(224, 224, 224);
            this.btnTest.Enabled = false;
            this.btnTest.Location = new Point(42, 901);
            this.btnTest.Margin = new Padding(3, 4, 3, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(140, 40);
            this.btnTest.TabIndex = 16;
            this.btnTest.Text = " ①测试蓝牙 + 学码";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvGatewayAList);
            this.panel1.Controls.Add(this.pnlBasic);
            this.panel1.Location = new Point(14, 15);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(654, 368);
            this.panel1.TabIndex = 17;
            // 
            // dgvGatewayAList
            // 
            this.dgvGatewayAList.AllowUserToAddRows = false;
            this.dgvGatewayAList.AllowUserToResizeColumns = false;
            this.dgvGatewayAList.AllowUserToResizeRows = false;
            this.dgvGatewayAList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGatewayAList.BackgroundColor = Color.White;
            this.dgvGatewayAList.ContextMenuStrip = this.cmsAdd;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Calibri", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvGatewayAList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGatewayAList.ColumnHeadersHeight = 30;
            this.dgvGatewayAList.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.clGateWayType,
            this.clIpAddress,
            this.clMac,
            this.Column1,
            this.clIndex,
            this.clIsLocalEncrypt,
            this.clFwVersion,
            this.clMaster});
            this.dgvGatewayAList.Dock = DockStyle.Fill;
            this.dgvGatewayAList.Location = new Point(0, 66);
            this.dgvGatewayAList.Margin = new Padding(3, 4, 3, 4);
            this.dgvGatewayAList.Name = "dgvGatewayAList";
            this.dgvGatewayAList.ReadOnly = true;
            this.dgvGatewayAList.RowHeadersVisible = false;
            this.dgvGatewayAList.RowTemplate.Height = 23;
            this.dgvGatewayAList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGatewayAList.Size = new Size(654, 302);
            this.dgvGatewayAList.TabIndex = 7;
            // 
            // pnlBasic
            // 
            this.pnlBasic.Controls.Add(this.btnClear);
            this.pnlBasic.Controls.Add(this.label3);
            this.pnlBasic.Controls.Add(this.btnSearch);
            this.pnlBasic.Dock = DockStyle.Top;
            this.pnlBasic.Location = new Point(0, 0);
            this.pnlBasic.Margin = new Padding(3, 4, 3, 4);
            this.pnlBasic.Name = "pnlBasic";
            this.pnlBasic.Size = new Size(654, 66);
            this.pnlBasic.TabIndex = 6;
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(420, 11);
            this.btnClear.Margin = new Padding(3, 4, 3, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(130, 44);
            this.btnClear.TabIndex = 20;
            this.btnClear.Text = "清除客户端列表";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 23);
            this.label3.Name = "label3";
            this.label3.Size = new Size(62, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "A Devices";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnSearch.Location = new Point(556, 11);
            this.btnSearch.Margin = new Padding(3, 4, 3, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(85, 44);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // cmsAdd
            // 
            this.cmsAdd.Items.AddRange(new ToolStripItem[] {
            this.tsmAdd});
            this.cmsAdd.Name = "cmsAdd";
            this.cmsAdd.Size = new Size(197, 26);
            // 
            // tsmAdd
            // 
            this.tsmAdd.Name = "tsmAdd";
            this.tsmAdd.Size = new Size(196, 22);
            this.tsmAdd.Text = "设置为辅助测试红外宝";
            this.tsmAdd.Click += new EventHandler(this.tsmAdd_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(483, 901);
            this.button1.Margin = new Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(140, 40);
            this.button1.TabIndex = 18;
            this.button1.Text = "④修改机身号码";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // ckbRepeat
            // 
            this.ckbRepeat.AutoSize = true;
            this.ckbRepeat.Location = new Point(366, 876);
            this.ckbRepeat.Name = "ckbRepeat";
            this.ckbRepeat.Size = new Size(83, 21);
            this.ckbRepeat.TabIndex = 19;
            this.ckbRepeat.Text = "重复发送";
            this.ckbRepeat.UseVisualStyleBackColor = true;
            this.ckbRepeat.CheckedChanged += new EventHandler(this.ckbRepeat_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.btnOffAc_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // clGateWayType
            // 
            this.clGateWayType.HeaderText = "Type";
            this.clGateWayType.Name = "clGateWayType";
            this.clGateWayType.ReadOnly = true;
            this.clGateWayType.Resizable = DataGridViewTriState.True;
            this.clGateWayType.Visible = false;
            // 
            // clIpAddress
            // 
            this.clIpAddress.HeaderText = "Ip";
            this.clIpAddress.Name = "clIpAddress";
            this.clIpAddress.ReadOnly = true;
            // 
            // clMac
            // 
            this.clMac.HeaderText = "Mac";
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
            this.clIsLocalEncrypt.Resizable = DataGridViewTriState.True;
            this.clIsLocalEncrypt.SortMode = DataGridViewColumnSortMode.Automatic;
            this.clIsLocalEncrypt.Visible = false;
            // 
            // clFwVersion
            // 
            this.clFwVersion.HeaderText = "版本";
            this.clFwVersion.Name = "clFwVersion";
            this.clFwVersion.ReadOnly = true;
            // 
            // clMaster
            // 
            this.clMaster.HeaderText = "主/从机";
            this.clMaster.Name = "clMaster";
            this.clMaster.ReadOnly = true;
            // 
            // frmWifiIr
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(682, 954);
            this.Controls.Add(this.ckbRepeat);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnOffAc);
            this.Controls.Add(this.btnOnAc);
            this.Controls.Add(this.txt_ServerPort);
            this.Controls.Add(this.txt_ServerIP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lst_Receive);
            this.Controls.Add(this.lab_state);
            this.Font = new Font("Calibri", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximumSize = new Size(698, 993);
            this.MinimumSize = new Size(698, 993);
            this.Name = "frmWifiIr";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "红外宝测试助手";
            this.FormClosing += new FormClosingEventHandler(this.frmWifiIr_FormClosing);
            this.Load += new EventHandler(this.frmWifiIr_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGatewayAList)).EndInit();
            this.pnlBasic.ResumeLayout(false);
            this.pnlBasic.PerformLayout();
            this.cmsAdd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
