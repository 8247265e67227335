/*
 * Discovers gateways by UDP broadcast, then connects to a chosen one over MQTT. Device, status and
 * scene messages from the gateway fill a grid and a tree, and an upload model of lights, curtains,
 * security devices and scenes is built from them. The path is: bind the UDP socket, broadcast,
 * pick a replying IP, connect MQTT, then refresh to publish a device request. Responses are
 * handled on the MQTT thread and handed to textboxValue and zigbeetvNode on the UI thread.
 * btnAddJson then folds the current gateway into uidinfoZigbeeAll, which is sent over TCP or saved
 * as a file. The green or red BackColor of btncnn and btnTCPConnect is the shared flag the
 * handlers read as "connected".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MQTTnet;
using MQTTnet.Client;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using static ZalteRo.ZigbeeClass;
using System.Xml.Serialization;
using static ZalteRo.AdvanceGateway;
using System.Text;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Security.Permissions;

namespace ZalteRo
{
    public partial class frmZigbeeManage : Form
    {
        /// <summary>
        /// Signature for a UI callback that takes one string. ReceiveHandle wraps UpdateMsgTextBox
        /// in it.
        /// </summary>
        public delegate void MyInvoke(string strRecv);
        /// <summary>
        /// Signature used by ReceiveHandle to post each datagram to the UI thread with its sender
        /// endpoint and hex text. mySocketReceiveFromDelegateFunc matches it.
        /// </summary>
        public delegate void mySocketReceiveFromDelegate(TextBox txt, EndPoint RemotePoint, string value);
        /// <summary>
        /// Shared by the discovery click and the receive thread. The click sets it to the broadcast
        /// endpoint, and each ReceiveFrom overwrites it with the sender of the datagram just read.
        /// ReceiveHandle ends if data is waiting while this is still null.
        /// </summary>
        private EndPoint RemotePoint;
        /// <summary>
        /// Selects the decrypting branch of MqttClient_ApplicationMessageReceived. btncnn_Click
        /// sets it to false.
        /// </summary>
        private bool remoteMQTTFlag = false;
        /// <summary>
        /// Selects the plain-JSON branch of the message handler. btncnn_Click sets it to true once
        /// an MQTT connection is started.
        /// </summary>
        private bool localMQTTFlag = false;
        /// <summary>
        /// Only builds the controls. The UDP socket, receive thread and MQTT client are created
        /// later by the button handlers, so no network activity starts with the form.
        /// </summary>
        public frmZigbeeManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Counts every MQTT message received, in either branch. It is compared with
        /// RemessagenumCompare at the end of the handler to set isStopRev.
        /// </summary>
        int Remessagenum = 0;
        /// <summary>
        /// Counts publish attempts made by refresh, scene request and device-removal handling. It
        /// is incremented even when the publish throws and is caught.
        /// </summary>
        int Semessagenum = 0;
        /// <summary>
        /// Snapshot of Remessagenum taken at the start of local-branch handling. Its difference
        /// from Remessagenum after the increment decides isStopRev.
        /// </summary>
        int RemessagenumCompare = 0;
        /// <summary>
        /// Created on the first connect and reused for later connects. btnbreak_Click sets it back
        /// to null, so the next connect builds and wires a fresh client.
        /// </summary>
        MqttClient mqttClient = null;
        /// <summary>
        /// Loop condition for the UDP receive thread. The bind click sets it to true before the
        /// thread starts.
        /// </summary>
        bool RunningFlag = false;
        /// <summary>
        /// Upload model for the gateway currently being read. btnDeviceListRefresh_Click replaces
        /// it, and textboxValue and the scene handler append objects to it. Until the first refresh
        /// it is null, and those appends are skipped.
        /// </summary>
        UIDInfoForUploadZigbee uidInfoZigbee = null;
        /// <summary>
        /// Default file name offered by the export dialog. It equals the hex form of the starting
        /// iSidHeadForZigbee value.
        /// </summary>
        string sSidHeadForZigbee = "10075300";
        /// <summary>
        /// Middle four hex digits of a light sid. Every sid is head (8 hex digits) + middle (4) +
        /// counter (4), which gives 16 characters.
        /// </summary>
        string sSidMidForZigbeeLight = "0600";
        /// <summary>
        /// Middle part for the first function of a curtain. The second function uses
        /// sSidMidForZigbeeCurtain1, so one curtain yields two sids that differ only here.
        /// </summary>
        string sSidMidForZigbeeCurtain0 = "0500";
        /// <summary>
        /// Middle part for security-device sids built when an IAS zone device exposes the 1280
        /// input cluster.
        /// </summary>
        string sSidMidForZigbeeSecurity = "1000";
        /// <summary>
        /// Middle part for scene sids built from GetInfo_Respon messages.
        /// </summary>
        string sSidMidForZigbeeScene = "0000";
        /// <summary>
        /// 268915456 is 0x10075300, so ToString("x8") yields "10075300". btnAddJson_Click
        /// increments it, so the second gateway's sids start with "10075301".
        /// </summary>
        int iSidHeadForZigbee = 268915456;
        /// <summary>
        /// Middle part for the second curtain function. It is paired with "0500" under the same
        /// counter value.
        /// </summary>
        string sSidMidForZigbeeCurtain1 = "0501";
        /// <summary>
        /// Per-scene counter, formatted as four hex digits. btnAddJson_Click does not reset it, so
        /// scene sids keep counting across gateways.
        /// </summary>
        int iTargetNumForZigbeeScene=1;
        /// <summary>
        /// Light counter. It restarts at 1 when a gateway is added to the aggregate, so each
        /// gateway's lights begin at "...0001".
        /// </summary>
        int iTargetNumForZigbeeLight = 1;
        /// <summary>
        /// Curtain counter. One value is shared by both functions of a curtain, and it restarts at
        /// 1 when a gateway is added.
        /// </summary>
        int iTargetNumForZigbeeCurtain =1;
        /// <summary>
        /// Security counter. It is not reset by btnAddJson_Click, so it keeps counting across
        /// gateways.
        /// </summary>
        int iTargetNumForZigbeeSecurity = 1;
        /// <summary>
        /// Object being assembled for the device in the current textboxValue call, or for the
        /// current scene. The final check in textboxValue adds it only when it has at least one
        /// function.
        /// </summary>
        private UIDObjectInfoForUpload uidObjectInfoZigbee = null;
        /// <summary>
        /// Device kind picked by textboxValue from Device_ID under profile 260: 2, 514 or 1026,
        /// otherwise 0. The input-cluster loop reads it to decide which upload object to build.
        /// </summary>
        int iDeviceID = 0;
        /// <summary>
        /// UDP socket, created on bind and closed on unbind. The discovery click refuses to send
        /// while it is null, so binding must come first.
        /// </summary>
        private Socket mySocket;
        /// <summary>
        /// Local endpoint built from CsConst.myLocalIP and port 7624. The socket is bound here to
        /// receive discovery replies.
        /// </summary>
        private IPEndPoint ipLocalPoint;
        /// <summary>
        /// Background thread running ReceiveHandle. It is started on bind and aborted on unbind.
        /// </summary>
        Thread thread;
        /// <summary>
        /// Aggregate of added gateways. btnAddJson_Click creates it the first time it runs, and
        /// send and export return early while it is null.
        /// </summary>
        UIDInfoForUploadZigbeeUsed uidinfoZigbeeAll;
        /// <summary>
        /// True when the current gateway IP already has a tree node. zigbeetvNode then adds no
        /// device nodes, so a second refresh of the same gateway does not duplicate its tree.
        /// </summary>
        bool isGateWayRepeat = false;
        /// <summary>
        /// Set by the message handler's counter check and cleared on each refresh.
        /// </summary>
        bool isStopRev = false;
        /// <summary>
        /// Ensures the "ZigbeeInfo" root node is added only on the first refresh.
        /// </summary>
        bool isAddZigbeeInfoNode = true;
        /// <summary>
        /// Root tree node that holds one child per gateway IP.
        /// </summary>
        TreeNode oNodeHead = null;
        /// <summary>
        /// oNodeChild is the node of the gateway being read, and device nodes are added under it.
        /// oNodeThirdLevel holds the device node added last.
        /// </summary>
        TreeNode oNodeChild = null, oNodeThirdLevel = null;
        /// <summary>
        /// Parts of the last topic that contained '/'. Element 0 is stored as the gateway id.
        /// </summary>
        string[] sTopic;

        /// <summary>
        /// Stays true until the first btnAddJson_Click creates the aggregate.
        /// </summary>
        bool isthefisttimetoaddzigbeegatefalse = true;
        /// <summary>
        /// Address used for the TCP connection. btnTCPConnect_Click replaces it with the text of
        /// tbMMIp.
        /// </summary>
        public string strMagicMirrorIp = "192.168.1.1";
        /// <summary>
        /// TCP port used by btnTCPConnect_Click.
        /// </summary>
        public int iMagicMirrorPort = 8641;
        /// <summary>
        /// TCP client socket. btnTCPDisc_Click closes it and creates a new one, because a closed
        /// Socket cannot connect again.
        /// </summary>
        Socket clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        /// <summary>
        /// Broadcasts a 44-byte discovery frame to CsConst.myDestIP on port 7624. Replies arrive
        /// through ReceiveHandle and fill cbMQTTServerIP, so the listener must be bound first.
        /// </summary>
        private void btnUDPDiscoveryIP_Click_1(object sender, EventArgs e)
        {
            // The broadcast address comes from CsConst and must be chosen elsewhere. When it is
            // empty, only a prompt asking for a UDP broadcast address is shown.
            if (CsConst.myDestIP == "")
            {
                MessageBox.Show("请先选择UDP广播地址");
            }
            else
            {
                // Clears the debug log, the IP list and the device grid, so that they show only
                // this round of replies.
                txtGWDebug.Clear();
                cbMQTTServerIP.Items.Clear();
                mqttDataGV.Rows.Clear();
                // getValidIP returns null and logs to txtGWDebug when the text is not an IP
                // address.
                IPAddress sip = getValidIP(CsConst.myDestIP.ToString());
                // The same port 7624 is used for binding in btnSocketUDPBind_Click, so replies
                // sent back to this port reach the listener.
                int sport = getValidPort("7624");
                //创建广播EP
                //这里就是广播地址，如果是普通的udp，将IP地址换成localIP字符串变量

                IPEndPoint sFormPoint = new IPEndPoint(sip, sport);
                // Stored in the field so the receive loop can pass it to ReceiveFrom. Its presence
                // also keeps ReceiveHandle from exiting.
                RemotePoint = sFormPoint;
                try
                {

                    // mySocket exists only after "进入监听" (start listening) has been clicked.
                    // Without it the user is told to start listening first.
                    if (mySocket != null)//如果套接字实例不为空
                    {
                        // Converts the home ID text with Encoding.Default. The default text
                        // "getallgw" gives 8 bytes.
                        byte[] msgArray = System.Text.Encoding.Default.GetBytes(tbHomeID.Text);
                        // Frame layout: bytes 0–6 are a fixed header, 7–42 hold the text bytes,
                        // and 43 is a trailer. Unused text positions stay 0.
                        byte[] sendArray = new byte[44];
                        sendArray[0] = 254;//发送命令
                        sendArray[1] = 41;
                        sendArray[2] = 0;
                        sendArray[3] = 0;
                        sendArray[4] = 0;
                        sendArray[5] = 0;
                        sendArray[6] = 0;
                        // An empty text box skips the copy and leaves bytes 7–42 at zero.
                        if (msgArray.Length > 0)
                        {
                            for (int n = 0; n < msgArray.Length; n++)
                            {
                                sendArray[n + 7] = msgArray[n];
                            }
                        }
                        // Set after the copy, so the last byte is always 2, whatever the text
                        // length.
                        sendArray[43] = 2;


                        // The whole frame goes to RemotePoint, which at this moment is still the
                        // broadcast endpoint.
                        mySocket.SendTo(sendArray, sendArray.Length, SocketFlags.None, RemotePoint);//把数据发送给指定广播网址
                    }
                    else
                    {
                        // Reached when the socket has not been created by the bind button.
                        MessageBox.Show("请先进入监听");
                    }
                }
                catch (Exception ex)
                {
                    // Every send failure, including the overflow from a long home ID, shows the
                    // same "send error, start listening first" message.
                    MessageBox.Show("发送错误，请先进入监听");

                }
            }
        }
        /// <summary>
        /// Parses with IPAddress.TryParse. On failure it throws inside its own try only so that the
        /// catch can log one message to the console and to txtGWDebug, and then returns null.
        /// </summary>
        private IPAddress getValidIP(string ip)//检查IP地址是否有效
        {
            IPAddress validIP = null;
            try
            {
                if (!IPAddress.TryParse(ip, out validIP))//将字符串ip转换为IP地址
                {
                    // Thrown only to reach the catch block below. It never leaves the method.
                    throw new ArgumentException("IP无效，不能启动DUP");
                }
            }
            catch (Exception ee)
            {
                // The log goes to both the console and the on-form debug box, so a failure is
                // visible without a debugger.
                System.Console.WriteLine("无效的IP：" + ee.ToString());
                txtGWDebug.AppendText("无效的IP：" + ee.ToString() + "\n");
                return null;
            }
            return validIP;
        }
        /// <summary>
        /// Returns the parsed port or -1. An empty string and non-numeric text both become -1, and
        /// "7624" becomes 7624. No range check is made, so "70000" is returned as 70000.
        /// </summary>
        private int getValidPort(string port)//检查端口号是否有效
        {
            int validPort;
            try
            {
                // An empty string is treated as invalid before any conversion is attempted.
                if (port == "")
                {
                    throw new ArgumentException("端口号无效，不能启动DUP");
                }
                else
                {
                    // Convert.ToInt32 throws FormatException or OverflowException on bad text.
                    // Both land in the catch and give -1.
                    validPort = Convert.ToInt32(port);//将端口号转换为int
                }
            }
            catch (Exception ee)
            {
                System.Console.WriteLine("无效的端口号：" + ee.ToString());
                txtGWDebug.AppendText("无效的端口号：" + ee.ToString() + "\n");
                // -1 is the failure marker that callers receive instead of an exception.
                return -1;
            }
            return validPort;
        }


        /// <summary>
        /// Creates a UDP socket bound to the local IP on port 7624 and starts the polling receive
        /// thread. This must run before discovery, which sends through the same socket.
        /// </summary>
        private void btnSocketUDPBind_Click(object sender, EventArgs e)
        {

            // A new socket is made on every bind. Disabling the bind button below prevents a
            // second one while the first is open.
            mySocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // The local address comes from CsConst.myLocalIP, which is also used later to filter
            // out this machine's own packets.
            IPAddress sip = getValidIP(CsConst.myLocalIP.ToString());

            int sport = getValidPort("7624");

            //创建服务端EP

            ipLocalPoint = new IPEndPoint(sip, sport);

            // Binding to the local endpoint makes datagrams sent to port 7624 of this address
            // readable by ReceiveHandle.
            mySocket.Bind(ipLocalPoint);//绑定本地EP

            // Set before the thread starts, so the loop condition is already true on its first
            // check.
            RunningFlag = true;
            thread = new Thread(new ThreadStart(ReceiveHandle));
            thread.Start();
            // The button states mirror the listener state: bind is off while listening, and unbind
            // is on.
            btnSocketUDPBind.Enabled = false;
            btnSocketUDPUnBind.Enabled = true;
            //用一个线程来监听并接收客户端发送过来的数据
        }
        /// <summary>
        /// Worker loop that polls the socket. It reads each waiting datagram, formats it as spaced
        /// lowercase hex and posts it to the UI thread. It runs until RunningFlag is false, the
        /// socket is aborted, or data arrives while RemotePoint is null.
        /// </summary>
        private void ReceiveHandle()
        {

            // One 1024-byte buffer is reused for every datagram. Only the first `length` bytes of
            // each read are formatted.
            byte[] buffer = new byte[1024];


            MyInvoke mi = new MyInvoke(UpdateMsgTextBox);//创建委托实例
            // Rechecked on every pass, including after each 200 ms idle sleep.
            while (RunningFlag)
            {
                // Available is tested so the loop never blocks inside ReceiveFrom while no data is
                // present. The thread sleeps 200 ms when idle or when the socket is gone.
                if (mySocket == null || mySocket.Available < 1)
                {
                    Thread.Sleep(200);
                }
                else
                {
                    // ReceiveFrom needs a non-null endpoint reference. If data arrives before a
                    // discovery click has set RemotePoint, the method returns and the thread ends.
                    if (RemotePoint == null)
                    {
                        return;
                    }
                    // ReceiveFrom fills the buffer and replaces RemotePoint with the sender's
                    // endpoint. After a reply, RemotePoint therefore points at the gateway until
                    // the next discovery click resets it.
                    int length = mySocket.ReceiveFrom(buffer, ref RemotePoint);//从客户端发来的数据中得到数据长度
                    // BitConverter yields "FE-29-00" for bytes 0xFE 0x29 0x00. The replace and
                    // lowercase turn it into "fe 29 00".
                    string msg = BitConverter.ToString(buffer, 0, length).Replace("-", " ").ToLower();

                    // BeginInvoke queues the call on the UI thread and returns at once, so the
                    // text box and the IP combo box are only touched there.
                    txtGWDebug.BeginInvoke(new mySocketReceiveFromDelegate(mySocketReceiveFromDelegateFunc), txtGWDebug, RemotePoint, msg);

                }
            }
        }
        private void UpdateMsgTextBox(string msg)
        {

        }
        /// <summary>
        /// Runs on the UI thread for each datagram. It logs "address:hex" and offers every sender
        /// other than this machine as an MQTT server choice.
        /// </summary>
        public void mySocketReceiveFromDelegateFunc(TextBox txt, EndPoint RemotePoint, string value)
        {

            // The cast holds because the socket is an IPv4 UDP socket, so every sender endpoint is
            // an IPEndPoint.
            txt.AppendText(((IPEndPoint)RemotePoint).Address.ToString() + ":");
            txt.AppendText(value + "\r\n");

            // Packets whose sender address equals CsConst.myLocalIP are logged but not listed. A
            // gateway that replies twice appears twice in the combo box, since no duplicate check
            // is made.
            if (CsConst.myLocalIP != ((IPEndPoint)RemotePoint).Address.ToString())
            {

                cbMQTTServerIP.Items.Add(((IPEndPoint)RemotePoint).Address.ToString());
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }
        #region mqtt remote
        /// <summary>
        /// Stops listening. It swaps the button states, closes the socket, and aborts the receive
        /// thread if one was started.
        /// </summary>
        private void btnSocketUDPUnBind_Click(object sender, EventArgs e)
        {
            btnSocketUDPUnBind.Enabled = false;
            btnSocketUDPBind.Enabled = true;
            if (mySocket != null)
            {
                // Closing the socket also ends any read the receive thread is in the middle of.
                mySocket.Close();
            }
            if (thread != null)
            {
                thread.Abort();
            }

        }
        /// <summary>
        /// Starts an MQTT connection to the gateway selected in cbMQTTServerIP on a background
        /// task, and switches message handling to the local branch.
        /// </summary>
        private void btncnn_Click(object sender, EventArgs e)
        {
            string ip;
            int port;

            // 检查条件是否满足
            if (cbMQTTServerIP.Text == null || cbMQTTServerIP.Text == "")
            {
                // The message asks the user to search for gateways first, since the IP list is
                // filled only by discovery replies.
                MessageBox.Show("未选择网关IP，请先搜索网关！");
            }
            else
            {
                // The text can be a discovered address or one typed by hand, because the combo box
                // is editable.
                ip = cbMQTTServerIP.Text;
                // The port comes from the hidden box, whose designer default is "1883".
                port = int.Parse(tbMQTTServerPort.Text.ToString());

                // Task.Run keeps the UI thread free while connecting. The client id is the first
                // five characters of a new GUID, for example "3f2a9". User name and password are
                // empty.
                Task.Run(async () => { await ConnectMqttServerAsync(Guid.NewGuid().ToString().Substring(0, 5), ip, port, "", ""); });

                // The flags are set right after the task starts, before the connection completes.
                // Messages can only arrive after connecting, so the handler already sees the local
                // branch selected.
                remoteMQTTFlag = false;
                localMQTTFlag = true;
            }
        }
        /// <summary>
        /// Creates the client on first use and wires its three events, then connects with a 60 s
        /// communication timeout and a 15 s keep-alive. Success is reported through
        /// MqttClient_Connected. Failure is written to the message box and turns btncnn red.
        /// </summary>
        private async Task ConnectMqttServerAsync(string clientid, string ip, int port, string user, string pwd)
        {
            // The event handlers are attached only when the client is new, so repeated connects on
            // the same client do not raise each event twice.
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient() as MqttClient;
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_Connected;
                mqttClient.Disconnected += MqttClient_Disconnected;
            }
            try
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                // The options are built anew on each call, so a changed IP, port or client id
                // takes effect on the next connect.
                var options = new MqttClientOptionsBuilder()
                    .WithClientId(clientid)
                    .WithTcpServer(ip, port)
                    .WithCredentials(user, pwd)
                    .WithCommunicationTimeout(new TimeSpan(0, 0, 60))
                        .WithKeepAlivePeriod(new TimeSpan(0, 0, 15))
                    .Build();
                // On success, the library raises Connected, and MqttClient_Connected turns btncnn
                // green. Other handlers read that color as "connected".
                await mqttClient.ConnectAsync(options);
            }
            catch (Exception ex)
            {
                // Invoke is needed because this catch runs on a thread-pool thread, not on the UI
                // thread.
                this.Invoke(new Action(() =>
                {
                    txtMQTTReceiveMessage.AppendText("连接到MQTT服务器失败！" + Environment.NewLine + ex.Message + Environment.NewLine);
                    btncnn.BackColor = Color.Red;
                }));
            }
        }

        /// <summary>
        /// Runs on the MQTT client's thread for each message. It echoes topic and payload to
        /// txtMQTTReceiveMessage, then dispatches on substrings of the topic. Grid and tree updates
        /// are posted to the UI thread.
        /// </summary>
        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            // remote test
            if (remoteMQTTFlag)
            {
                // Invoke blocks until the UI thread has appended the text, so echoes appear in
                // arrival order.
                this.Invoke(new Action(() =>
                {
                    txtMQTTReceiveMessage.AppendText("\r\n主题:" + e.ApplicationMessage.Topic + "\r\n" + Encoding.UTF8.GetString(e.ApplicationMessage.Payload) + "\r\n" + "\r\n");
                }));
                // Topics are matched by substring, so "<gateway>/DeviceInfoRespon" and a bare
                // "DeviceInfoRespon" both match. Device-info and device-incoming replies are
                // handled the same way.
                if (e.ApplicationMessage.Topic.IndexOf("DeviceInfoRespon") != -1 
                    || e.ApplicationMessage.Topic.IndexOf("DeviceInComingRespon") != -1)
                {
                    
                    // In this branch the payload is DES-decrypted with
                    // EncryptionService.DESDecrypt before JSON parsing.
                    string source = EncryptionService.DESDecrypt(Encoding.UTF8.GetString(e.ApplicationMessage.Payload), "DES_KEY_PLACEHOLDER");
                    ZigbeeDeviceInfo myDeserializedClass = new ZigbeeDeviceInfo();
                    myDeserializedClass = JsonConvert.DeserializeObject<ZigbeeDeviceInfo>(source);
                    // Only the grid is updated in this branch. The tree is left alone.
                    mqttDataGV.BeginInvoke(new MyDelegate(textboxValue), mqttDataGV, myDeserializedClass);
                }
                if (e.ApplicationMessage.Topic.IndexOf("DeviceStatusReport") != -1)
                {
                    string source = EncryptionService.DESDecrypt(Encoding.UTF8.GetString(e.ApplicationMessage.Payload), "DES_KEY_PLACEHOLDER");
                    DeviceStatusReport myDeserializedClass = new DeviceStatusReport();
                    myDeserializedClass = JsonConvert.DeserializeObject<DeviceStatusReport>(source);
                }
                if (e.ApplicationMessage.Topic.IndexOf("SendFile_Respon") != -1)
                {
                    
                }
                // On a device-removal reply the grid's data source is cleared and the device list
                // is requested again, so the grid can be rebuilt.
                if (e.ApplicationMessage.Topic.IndexOf("RemoveDeviceRespon") != -1)
                {
                    mqttDataGV.DataSource = null;
                    // btncnn's green color, set in MqttClient_Connected, stands for an active
                    // connection. Any other color stops the request here.
                    if (btncnn.BackColor != Color.Green)
                    {
                        MessageBox.Show("请先连接网关");
                        return;
                    }
                    // Same payload as the device-list refresh, but published to the topic "test".
                    string payload = "{\"Cluster_ID\":0,\"Command\":93}";
                    var message = new MqttApplicationMessageBuilder()
                    .WithTopic("test")
                    .WithPayload(payload)
                    .WithAtMostOnceQoS()
                    .WithRetainFlag(false)
                    .Build();

                    // The publish is not awaited, so the handler continues at once. Semessagenum
                    // counts the attempt, not a confirmed delivery.
                    mqttClient.PublishAsync(message);
                    Semessagenum++;
                }
            }
            //local test
            if (localMQTTFlag)
            {
                // Snapshot used by the counter check at the end of the handler. In this branch the
                // difference after the increment is always 1.
                RemessagenumCompare = Remessagenum;
                this.Invoke(new Action(() =>
				{
					txtMQTTReceiveMessage.AppendText("\r\n主题:" + e.ApplicationMessage.Topic + "\r\n" + Encoding.UTF8.GetString(e.ApplicationMessage.Payload) + "\r\n" + "\r\n");
				}));
                // The first '/'-separated part of the topic becomes the gateway id. For example,
                // "gw01/DeviceInfoRespon" sets gatewayId to "gw01". Topics without '/' leave the
                // last split in place.
                if (e.ApplicationMessage.Topic.Contains("/"))
                {
                    sTopic = e.ApplicationMessage.Topic.Split('/');
                    if (uidInfoZigbee != null) uidInfoZigbee.gatewayId = sTopic[0];
                }
                // In the local branch the payload is plain JSON. Each device record adds a grid
                // row and a tree node.
                if (e.ApplicationMessage.Topic.IndexOf("DeviceInfoRespon") != -1
                    || e.ApplicationMessage.Topic.IndexOf("DeviceInComingRespon") != -1)
                {

                    string source = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
                    ZigbeeDeviceInfo myDeserializedClass = new ZigbeeDeviceInfo();
                    myDeserializedClass = JsonConvert.DeserializeObject<ZigbeeDeviceInfo>(source);
                    mqttDataGV.BeginInvoke(new MyDelegate(textboxValue), mqttDataGV, myDeserializedClass);
                    // The tree update goes through the same UI-thread queue as the grid row, so
                    // both see the record in the same order.
                    zigbeetv.BeginInvoke(new MyDelegate1(zigbeetvNode), zigbeetv, myDeserializedClass);

                }
                if (e.ApplicationMessage.Topic.IndexOf("DeviceStatusReport") != -1)
                {
                    string source = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
                    DeviceStatusReport myDeserializedClass = new DeviceStatusReport();
                    myDeserializedClass = JsonConvert.DeserializeObject<DeviceStatusReport>(source);
                }
                // Handles the scene list returned for command 805, which btnSceneGetInfo_Click
                // sends.
                if (e.ApplicationMessage.Topic.IndexOf("GetInfo_Respon") != -1)
                {
                    string source = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
                    ZigbeeGWSceneInfo myDeserializedClass = new ZigbeeGWSceneInfo();
                    myDeserializedClass = JsonConvert.DeserializeObject<ZigbeeGWSceneInfo>(source);
                    // The loop runs on the UI thread. Its use of the scene counter and of
                    // uidInfoZigbee is then serialized with textboxValue, which runs there too.
                    this.Invoke(new Action(() =>
                    {
                    // One upload object per scene. An empty ScenesList adds nothing.
                    for (int i = 0; i < myDeserializedClass.Data.ScenesList.Count; i++)
                    {
                        // Each scene gets its own object, so appending it to uidInfoZigbee.objects
                        // never reuses an earlier entry.
                        uidObjectInfoZigbee = new UIDObjectInfoForUpload();
                        attrInfoForUploadZigbee myattr = new attrInfoForUploadZigbee();
                        FunctionInfoForUpload myfunc = new FunctionInfoForUpload();
                        myfunc = new FunctionInfoForUpload();
                        myfunc.attr = new attrInfoForUploadZigbee();
                        uidObjectInfoZigbee.type = "scene";
                        // The scene's IsOpen value is stored in IsOnline, and its ScenesId in
                        // Device_ID.
                        myattr.IsOnline = myDeserializedClass.Data.ScenesList[i].IsOpen;
                        myattr.DeviceName = myDeserializedClass.Data.ScenesList[i].ScenesName;
                        myattr.Device_ID = myDeserializedClass.Data.ScenesList[i].ScenesId;
                        // Scenes are given the range 0 to 1.
                        myattr.maxValue = 1;
                        myattr.minValue = 0;
                        uidObjectInfoZigbee.function = new List<FunctionInfoForUpload>();
                        myfunc.attr = myattr;
                        // First scene on the first gateway: "10075300" + "0000" + "0001" =
                        // "1007530000000001".
                        myfunc.sid = iSidHeadForZigbee.ToString("x8") + sSidMidForZigbeeScene + iTargetNumForZigbeeScene.ToString("x4");
                        // Incremented per scene, so the second scene ends in "0002". The value
                        // carries over to later refreshes and gateways.
                        iTargetNumForZigbeeScene++;
                        uidObjectInfoZigbee.function.Add(myfunc);
                        //如果没有设备则不添加
                        if (uidObjectInfoZigbee != null)
                            if (uidObjectInfoZigbee.function != null)
                                if (uidObjectInfoZigbee.function.Count > 0 && uidInfoZigbee != null)
                                    uidInfoZigbee.objects.Add(uidObjectInfoZigbee);
                    }
                    }));
                }
                if (e.ApplicationMessage.Topic.IndexOf("SendFile_Respon") != -1)
                {
                   
                }
                // Same handling as in the remote branch: clear, check the green flag, and request
                // the device list again on "test".
                if (e.ApplicationMessage.Topic.IndexOf("RemoveDeviceRespon") != -1)
                {
                    mqttDataGV.DataSource = null;
                    if (btncnn.BackColor != Color.Green)
                    {
                        MessageBox.Show("请先连接网关");
                        return;
                    }
                    string payload = "{\"Cluster_ID\":0,\"Command\":93}";
                    var message = new MqttApplicationMessageBuilder()
                    .WithTopic("test")
                    .WithPayload(payload)
                    .WithAtMostOnceQoS()
                    .WithRetainFlag(false)
                    .Build();

                    mqttClient.PublishAsync(message);
                    Semessagenum++;
                }

            }
            // Worked case: in the local branch Compare = n, the count becomes n+1, and the
            // difference is 1, so nothing happens. When only the remote branch runs, Compare is
            // not refreshed, so two more messages give a difference of 2 and set isStopRev.
            Remessagenum++;
            if ((Remessagenum - RemessagenumCompare) > 1)
            {
                isStopRev = true;
            }
        }
        /// <summary>
        /// Delegate type used to post tree updates to the UI thread.
        /// </summary>
        public delegate void MyDelegate1(TreeView tv, ZigbeeDeviceInfo value);
        /// <summary>
        /// Adds one node under the current gateway node for a device endpoint. The label is
        /// "id/0xhex:name-DeviceAddr-Epoint", chosen from a table per profile, and the same string
        /// is the node key. Unknown ids or profiles fall back to "id-DeviceAddr-Epoint".
        /// </summary>
        public void zigbeetvNode(TreeView tvTest, ZigbeeDeviceInfo value )
        {
            // This guard covers the whole profile chain below. Nothing is added when the gateway
            // was already in the tree or when no refresh has created oNodeChild.
            if (!isGateWayRepeat && oNodeChild != null)
            if (value.data.Profile == 260)
            {
                // The lookup table for profile 260 (labelled 0x0104 in the grid).
                if (value.Device_ID == 0)
                {
                    // Example: Device_ID 0 at address A and endpoint 1 gives "0/0x0000:On/Off
                    // Switch-A-1".
                    oNodeThirdLevel = oNodeChild.Nodes.Add("0/0x0000:On/Off Switch-" + value.DeviceAddr + "-" + value.Epoint, "0/0x0000:On/Off Switch-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1/0x0001:Level Control Switch-" + value.DeviceAddr + "-" + value.Epoint, "1/0x0001:Level Control Switch-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2/0x0002:On/Off Output-" + value.DeviceAddr + "-" + value.Epoint, "2/0x0002:On/Off Output-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 3)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("3/0x0003:Level Controllable Output-" + value.DeviceAddr + "-" + value.Epoint, "3/0x0003:Level Controllable Output-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 4)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("4/0x0004:Scene Selector-" + value.DeviceAddr + "-" + value.Epoint, "4/0x0004:Scene Selector-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 5)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("5/0x0005:Configuration Tool-" + value.DeviceAddr + "-" + value.Epoint, "5/0x0005:Configuration Tool-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 6)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("6/0x0006:Remote Control-" + value.DeviceAddr + "-" + value.Epoint, "6/0x0006:Remote Control-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 7)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("7/0x0007:Combined interface-" + value.DeviceAddr + "-" + value.Epoint, "7/0x0007:Combined interface-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 8)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("8/0x0008:Range Extender-" + value.DeviceAddr + "-" + value.Epoint, "8/0x0008:Range Extender-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 9)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("9/0x0009:Mains Power Outlet-" + value.DeviceAddr + "-" + value.Epoint, "9/0x0009:Mains Power Outlet-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 10)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("10/0x000a:Door Lock-" + value.DeviceAddr + "-" + value.Epoint, "10/0x000a:Door Lock-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 11)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("11/0x000b:Door Lock Controller-" + value.DeviceAddr + "-" + value.Epoint, "11/0x000b:Door Lock Controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 12)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("12/0x000c:Simple Sensor-" + value.DeviceAddr + "-" + value.Epoint, "12/0x000c:Simple Sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 13)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("13/0x000d:Consumption Awareness Device-" + value.DeviceAddr + "-" + value.Epoint, "13/0x000d:Consumption Awareness Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 80)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("80/0x0050:Home Gateway/Energy Management System-" + value.DeviceAddr + "-" + value.Epoint, "80/0x0050:Home Gateway/Energy Management System-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 81)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("81/0x0051:Smart Plug-" + value.DeviceAddr + "-" + value.Epoint, "81/0x0051:Smart Plug-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 82)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("82/0x0052:White Goods-" + value.DeviceAddr + "-" + value.Epoint, "82/0x0052:White Goods-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 83)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("83/0x0053:Meter Interface-" + value.DeviceAddr + "-" + value.Epoint, "83/0x0053:Meter Interface-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 256)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("256/0x0100:On/off light-" + value.DeviceAddr + "-" + value.Epoint, "256/0x0100:On/off light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 257)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("257/0x0101:Dimmable light-" + value.DeviceAddr + "-" + value.Epoint, "257/0x0101:Dimmable light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 258)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("258/0x0102:Color dimmable light-" + value.DeviceAddr + "-" + value.Epoint, "258/0x0102:Color dimmable light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 259)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("259/0x0103:On/off light switch-" + value.DeviceAddr + "-" + value.Epoint, "259/0x0103:On/off light switch-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 260)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("260/0x0104:Dimmer switch-" + value.DeviceAddr + "-" + value.Epoint, "260/0x0104:Dimmer switch-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 261)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("261/0x0105:Color dimmer switch-" + value.DeviceAddr + "-" + value.Epoint, "261/0x0105:Color dimmer switch-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 262)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("262/0x0106:Light sensor-" + value.DeviceAddr + "-" + value.Epoint, "262/0x0106:Light sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 263)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("263/0x0107:Occupancy sensor-" + value.DeviceAddr + "-" + value.Epoint, "263/0x0107:Occupancy sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 264)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("264/0x0108:On/off ballast-" + value.DeviceAddr + "-" + value.Epoint, "264/0x0108:On/off ballast-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 265)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("265/0x0109:Dimmable ballast-" + value.DeviceAddr + "-" + value.Epoint, "265/0x0109:Dimmable ballast-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 266)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("266/0x010a:On/off plug-in unit-" + value.DeviceAddr + "-" + value.Epoint, "266/0x010a:On/off plug-in unit-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 267)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("267/0x010b:Dimmable plug-in unit-" + value.DeviceAddr + "-" + value.Epoint, "267/0x010b:Dimmable plug-in unit-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 268)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("268/0x010c:Color temperature light-" + value.DeviceAddr + "-" + value.Epoint, "268/0x010c:Color temperature light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 269)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("269/0x010d:Extended color light-" + value.DeviceAddr + "-" + value.Epoint, "269/0x010d:Extended color light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 270)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("270/0x010e:Light level sensor-" + value.DeviceAddr + "-" + value.Epoint, "270/0x010e:Light level sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2048)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2048/0x0800:Color controller-" + value.DeviceAddr + "-" + value.Epoint, "2048/0x0800:Color controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2064)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2064/0x0810:Color scene controller-" + value.DeviceAddr + "-" + value.Epoint, "2064/0x0810:Color scene controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2080)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2080/0x0820:Non-color controller-" + value.DeviceAddr + "-" + value.Epoint, "2080/0x0820:Non-color controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2096)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2096/0x0830:Non-color scene controller-" + value.DeviceAddr + "-" + value.Epoint, "2096/0x0830:Non-color scene controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2112)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2112/0x0840:Control bridge-" + value.DeviceAddr + "-" + value.Epoint, "2112/0x0840:Control bridge-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2128)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2128/0x0850:On/off sensor-" + value.DeviceAddr + "-" + value.Epoint, "2128/0x0850:On/off sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 512)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("512/0x0200:Shade-" + value.DeviceAddr + "-" + value.Epoint, "512/0x0200:Shade-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 513)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("513/0x0201:Shade Controller-" + value.DeviceAddr + "-" + value.Epoint, "513/0x0201:Shade Controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 514)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("514/0x0202:Window Covering Device-" + value.DeviceAddr + "-" + value.Epoint, "514/0x0202:Window Covering Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 515)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("515/0x0203:Window Covering Controller-" + value.DeviceAddr + "-" + value.Epoint, "515/0x0203:Window Covering Controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 768)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("768/0x0300:Heating/Cooling Unit-" + value.DeviceAddr + "-" + value.Epoint, "768/0x0300:Heating/Cooling Unit-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 769)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("769/0x0301:Thermostat-" + value.DeviceAddr + "-" + value.Epoint, "769/0x0301:Thermostat-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 770)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("770/0x0302:Temperature Sensor-" + value.DeviceAddr + "-" + value.Epoint, "770/0x0302:Temperature Sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 771)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("771/0x0303:Pump-" + value.DeviceAddr + "-" + value.Epoint, "771/0x0303:Pump-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 772)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("772/0x0304:Pump Controller-" + value.DeviceAddr + "-" + value.Epoint, "772/0x0304:Pump Controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 773)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("773/0x0305:Pressure Sensor-" + value.DeviceAddr + "-" + value.Epoint, "773/0x0305:Pressure Sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 774)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("774/0x0306:Flow Sensor-" + value.DeviceAddr + "-" + value.Epoint, "774/0x0306:Flow Sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 775)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("775/0x0307:Mini Split AC-" + value.DeviceAddr + "-" + value.Epoint, "775/0x0307:Mini Split AC-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1024)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1024/0x0400:IAS Control and Indicating Equipment (CIE)-" + value.DeviceAddr + "-" + value.Epoint, "1024/0x0400:IAS Control and Indicating Equipment (CIE)-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1025)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1025/0x0401:IAS Ancillary Control Equipment (ACE)-" + value.DeviceAddr + "-" + value.Epoint, "1025/0x0401:IAS Ancillary Control Equipment (ACE)-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1026)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1026/0x0402:IAS Zone-" + value.DeviceAddr + "-" + value.Epoint, "1026/0x0402:IAS Zone-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1027)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1027/0x0403:IAS Warning Device (WD)-" + value.DeviceAddr + "-" + value.Epoint, "1027/0x0403:IAS Warning Device (WD)-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1280)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1280/0x0500:Energy Service Interface-" + value.DeviceAddr + "-" + value.Epoint, "1280/0x0500:Energy Service Interface-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1281)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1281/0x0501:Metering Device-" + value.DeviceAddr + "-" + value.Epoint, "1281/0x0501:Metering Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1282)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1282/0x0502:In-Home Display-" + value.DeviceAddr + "-" + value.Epoint, "1282/0x0502:In-Home Display-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1283)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1283/0x0503:Programmable Communicating Thermostat (PCT)-" + value.DeviceAddr + "-" + value.Epoint, "1283/0x0503:Programmable Communicating Thermostat (PCT)-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1284)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1284/0x0504:Load Control Device-" + value.DeviceAddr + "-" + value.Epoint, "1284/0x0504:Load Control Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1285)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1285/0x0505:Smart Appliance-" + value.DeviceAddr + "-" + value.Epoint, "1285/0x0505:Smart Appliance-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1286)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1286/0x0506:Prepayment Terminal-" + value.DeviceAddr + "-" + value.Epoint, "1286/0x0506:Prepayment Terminal-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1287)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1287/0x0507:Physical Device-" + value.DeviceAddr + "-" + value.Epoint, "1287/0x0507:Physical Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1288)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1288/0x0508:Remote Communications Device-" + value.DeviceAddr + "-" + value.Epoint, "1288/0x0508:Remote Communications Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1289)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1289/0x0509:Reserved for Linky ‘ERL Interface’ Device-" + value.DeviceAddr + "-" + value.Epoint, "1289/0x0509:Reserved for Linky ‘ERL Interface’ Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else
                {
                    // An id missing from the table keeps its decimal value. For example, 999 gives
                    // "999-A-1".
                    oNodeThirdLevel = oNodeChild.Nodes.Add(value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint, value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint);
                }
            }
            else if (value.data.Profile == 49246)
            {
                // Profile 49246 uses its own table. Id 0 here is labelled "On/off light" rather
                // than "On/Off Switch".
                if (value.Device_ID == 0)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("0/0x0000:On/off light-" + value.DeviceAddr + "-" + value.Epoint, "0/0x0000:On/off light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 16)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("16/0x0010:On/off plug-in unit-" + value.DeviceAddr + "-" + value.Epoint, "16/0x0010:On/off plug-in unit-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 256)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("256/0x0100:Dimmable light-" + value.DeviceAddr + "-" + value.Epoint, "256/0x0100:Dimmable light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 272)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("272/0x0110:Dimmable plug-in unit-" + value.DeviceAddr + "-" + value.Epoint, "272/0x0110:Dimmable plug-in unit-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 512)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("512/0x0200:Color light-" + value.DeviceAddr + "-" + value.Epoint, "512/0x0200:Color light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 528)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("528/0x0210:Extended color light-" + value.DeviceAddr + "-" + value.Epoint, "528/0x0210:Extended color light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 544)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("544/0x0220:Color temperature light-" + value.DeviceAddr + "-" + value.Epoint, "544/0x0220:Color temperature light-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2048)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2048/0x0800:Color controller-" + value.DeviceAddr + "-" + value.Epoint, "2048/0x0800:Color controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2064)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2064/0x0810:Color scene controller-" + value.DeviceAddr + "-" + value.Epoint, "2064/0x0810:Color scene controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2080)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2080/0x0820:Non-color controller-" + value.DeviceAddr + "-" + value.Epoint, "2080/0x0820:Non-color controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2096)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2096/0x0830:Non-color scene controller-" + value.DeviceAddr + "-" + value.Epoint, "2096/0x0830:Non-color scene controller-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2112)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2112/0x0840:Control bridge-" + value.DeviceAddr + "-" + value.Epoint, "2112/0x0840:Control bridge-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 2128)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("2128/0x0850:On/off sensor-" + value.DeviceAddr + "-" + value.Epoint, "2128/0x0850:On/off sensor-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else
                {
                    // Fallback for ids not listed under profile 49246, with the same "id-addr-ep"
                    // form.
                    oNodeThirdLevel = oNodeChild.Nodes.Add(value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint, value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint);
                }
            }
            else if (value.data.Profile == 41440)
            {
                // Profile 41440 lists ids 96–102 only.
                if (value.Device_ID == 96)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("96/0x0060:GP Proxy-" + value.DeviceAddr + "-" + value.Epoint, "96/0x0060:GP Proxy-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 97)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("97/0x0061:GP Proxy Basic-" + value.DeviceAddr + "-" + value.Epoint, "97/0x0061:GP Proxy Basic-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 98)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("98/0x0062:GP Target Plus-" + value.DeviceAddr + "-" + value.Epoint, "98/0x0062:GP Target Plus-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 99)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("99/0x0063:GP Target-" + value.DeviceAddr + "-" + value.Epoint, "99/0x0063:GP Target-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 100)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("100/0x0064:GP Commissioning Tool-" + value.DeviceAddr + "-" + value.Epoint, "100/0x0064:GP Commissioning Tool-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 101)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("101/0x0065:GP Combo-" + value.DeviceAddr + "-" + value.Epoint, "101/0x0065:GP Combo-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 102)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("102/0x0066:GP Combo Basic-" + value.DeviceAddr + "-" + value.Epoint, "102/0x0066:GP Combo Basic-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else
                {
                    // Fallback for other ids under profile 41440.
                    oNodeThirdLevel = oNodeChild.Nodes.Add(value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint, value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint);
                }
            }
            else if (value.data.Profile == 265)
                if (value.Device_ID == 1280)
                {
                    // The profile 265 branch has no braces. Its inner chain ends with its own
                    // else, so the final else below binds to the profile test and catches every
                    // other profile.
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1280/0x0500:Energy Service Interface-" + value.DeviceAddr + "-" + value.Epoint, "1280/0x0500:Energy Service Interface-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1281)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1281/0x0501:Metering Device-" + value.DeviceAddr + "-" + value.Epoint, "1281/0x0501:Metering Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1282)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1282/0x0502:In-Home Display-" + value.DeviceAddr + "-" + value.Epoint, "1282/0x0502:In-Home Display-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1283)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1283/0x0503:Programmable Communicating Thermostat (PCT)-" + value.DeviceAddr + "-" + value.Epoint, "1283/0x0503:Programmable Communicating Thermostat (PCT)-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1284)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1284/0x0504:Load Control Device-" + value.DeviceAddr + "-" + value.Epoint, "1284/0x0504:Load Control Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1285)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1285/0x0505:Smart Appliance-" + value.DeviceAddr + "-" + value.Epoint, "1285/0x0505:Smart Appliance-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1286)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1286/0x0506:Prepayment Terminal-" + value.DeviceAddr + "-" + value.Epoint, "1286/0x0506:Prepayment Terminal-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1287)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1287/0x0507:Physical Device-" + value.DeviceAddr + "-" + value.Epoint, "1287/0x0507:Physical Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1288)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1288/0x0508:Remote Communications Device-" + value.DeviceAddr + "-" + value.Epoint, "1288/0x0508:Remote Communications Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else if (value.Device_ID == 1289)
                {
                    oNodeThirdLevel = oNodeChild.Nodes.Add("1289/0x0509:Reserved for Linky ‘ERL Interface’ Device-" + value.DeviceAddr + "-" + value.Epoint, "1289/0x0509:Reserved for Linky ‘ERL Interface’ Device-" + value.DeviceAddr + "-" + value.Epoint);
                }
                else
                {
                    // Fallback for ids outside 1280–1289 under profile 265.
                    oNodeThirdLevel = oNodeChild.Nodes.Add(value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint, value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint);
                }
            else
            {
                // Any profile outside the four tables gets the plain numeric label.
                oNodeThirdLevel = oNodeChild.Nodes.Add(value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint, value.Device_ID.ToString() + "-" + value.DeviceAddr + "-" + value.Epoint);
            }
        }
        /// <summary>
        /// Raised by the client after a successful connect. Turning btncnn green is the connection
        /// signal that the scene and removal handlers check.
        /// </summary>
        private void MqttClient_Connected(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                txtMQTTReceiveMessage.AppendText("已连接到MQTT服务器！" + Environment.NewLine);
                btncnn.BackColor = Color.Green;
            }));
        }

        /// <summary>
        /// Raised when the connection drops, including after btnbreak_Click. Red makes the scene
        /// request and device-removal handling refuse to publish.
        /// </summary>
        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                txtMQTTReceiveMessage.AppendText("已断开MQTT连接！" + Environment.NewLine);
                btncnn.BackColor = Color.Red;
            }));
        }
        /// <summary>
        /// 赋值
        /// </summary>
        public delegate void MyDelegate(DataGridView dg, ZigbeeDeviceInfo value);
        /// <summary>
        /// Runs on the UI thread once per device message. It adds a grid row, labels profile,
        /// device id and clusters, and builds an upload object for lights, curtains and IAS zone
        /// devices. The object is added to uidInfoZigbee at the end only when it holds a function.
        /// </summary>
        public void textboxValue(DataGridView dgv, ZigbeeDeviceInfo value)
        {
            // Each message adds a new row. A device reported twice between refreshes therefore
            // appears twice.
            int row = dgv.Rows.Add();
            // Reset for every device, so the kind chosen for the previous message cannot trigger
            // an upload object for this one.
            iDeviceID = 0;
            dgv.Rows[row].Cells["deviceDeviceNum"].Value = value.data.DeviceNum;
            dgv.Rows[row].Cells["deviceMAC"].Value = value.DeviceAddr;
            dgv.Rows[row].Cells["deviceEP"].Value = value.Epoint;
            dgv.Rows[row].Cells["deviceDeviceJoinTime"].Value = value.data.JoinTime;
            dgv.Rows[row].Cells["deviceDeviceNwkAddr"].Value = value.data.NwkAddr;
            // Values 1 and 2 get the labels router device and end device. Any other value is shown
            // as its number.
            if (value.data.ZigbeeType == 1)
            {
                dgv.Rows[row].Cells["deviceDeviceZigbeeType"].Value = "1-路由设备";
            }
            else if (value.data.ZigbeeType == 2)
            {
                dgv.Rows[row].Cells["deviceDeviceZigbeeType"].Value = "2-终端设备";
            }
            else
            {
                dgv.Rows[row].Cells["deviceDeviceZigbeeType"].Value = value.data.ZigbeeType;
            }

            dgv.Rows[row].Cells["deviceMACName"].Value = value.data.MACName;
            dgv.Rows[row].Cells["deviceDeviceName"].Value = value.data.DeviceName;
            // Values 1 and 0 get the labels online and offline. Other values are shown raw.
            if (value.data.IsOnline == 1)
            {
                dgv.Rows[row].Cells["deviceIsOnline"].Value = "1-在线";
            }
            else if (value.data.IsOnline== 0)
            {
                dgv.Rows[row].Cells["deviceIsOnline"].Value = "0-不在线";
            }
            else
            {
                dgv.Rows[row].Cells["deviceIsOnline"].Value = value.data.IsOnline;
            }
            // With TotalNum 0, a missing address or a null status list, the row keeps only the
            // basic columns above, and no upload object is built.
            if (value.data.TotalNum == 0)
            {
                return;
            }

            if (value.DeviceAddr == null)
            {
                return;
            }
            if (value.data.AttributeStatus == null)
            {
                return;
            }

            // Each status adds four separate combo items (cluster, attribute, data, time), so two
            // statuses give eight items in the cell.
            if (value.data.AttributeStatus.Count > 0)
            {
                for (int i = 0; i < value.data.AttributeStatus.Count; i++)
                {
                    ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceAttributeStatus"]).Items.Add(value.data.AttributeStatus[i].ClusterId);
                    ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceAttributeStatus"]).Items.Add(value.data.AttributeStatus[i].AttributeId);
                    ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceAttributeStatus"]).Items.Add(value.data.AttributeStatus[i].AttributeData);
                    ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceAttributeStatus"]).Items.Add(value.data.AttributeStatus[i].ReportTime);
                }
            }
            

            // Profile 260 rows get a profile label and a device-id label. Three ids also set
            // iDeviceID for the cluster loop.
            if (value.data.Profile == 260)
            {
                dgv.Rows[row].Cells["deviceProfileID"].Value = "260/0x0104:ZHA1.2/Z3.0标准设备";
                if (value.Device_ID == 0)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "0/0x0000:On/Off Switch";
                }
                else if (value.Device_ID == 1)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1/0x0001:Level Control Switch";
                }
                else if (value.Device_ID == 2)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2/0x0002:On/Off Output";
                    // Marks an on/off output, which becomes a "light" object if the on/off input
                    // cluster 6 is present.
                    iDeviceID = 2;
                }
                else if (value.Device_ID == 3)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "3/0x0003:Level Controllable Output";
                }
                else if (value.Device_ID == 4)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "4/0x0004:Scene Selector";
                }
                else if (value.Device_ID == 5)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "5/0x0005:Configuration Tool";
                }
                else if (value.Device_ID == 6)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "6/0x0006:Remote Control";
                }
                else if (value.Device_ID == 7)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "7/0x0007:Combined interface";
                }
                else if (value.Device_ID == 8)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "8/0x0008:Range Extender";
                }
                else if (value.Device_ID == 9)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "9/0x0009:Mains Power Outlet";
                }
                else if (value.Device_ID == 10)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "10/0x000a:Door Lock";
                }
                else if (value.Device_ID == 11)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "11/0x000b:Door Lock Controller";
                }
                else if (value.Device_ID == 12)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "12/0x000c:Simple Sensor";
                }
                else if (value.Device_ID == 13)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "13/0x000d:Consumption Awareness Device";
                }
                else if (value.Device_ID == 80)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "80/0x0050:Home Gateway/Energy Management System";
                }
                else if (value.Device_ID == 81)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "81/0x0051:Smart Plug";
                }
                else if (value.Device_ID == 82)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "82/0x0052:White Goods";
                }
                else if (value.Device_ID == 83)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "83/0x0053:Meter Interface";
                }
                else if (value.Device_ID == 256)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "256/0x0100:On/off light";
                }
                else if (value.Device_ID == 257)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "257/0x0101:Dimmable light";
                }
                else if (value.Device_ID == 258)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "258/0x0102:Color dimmable light";
                }
                else if (value.Device_ID == 259)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "259/0x0103:On/off light switch";
                }
                else if (value.Device_ID == 260)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "260/0x0104:Dimmer switch";
                }
                else if (value.Device_ID == 261)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "261/0x0105:Color dimmer switch";
                }
                else if (value.Device_ID == 262)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "262/0x0106:Light sensor";
                }
                else if (value.Device_ID == 263)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "263/0x0107:Occupancy sensor";
                }
                else if (value.Device_ID == 264)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "264/0x0108:On/off ballast";
                }
                else if (value.Device_ID == 265)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "265/0x0109:Dimmable ballast";
                }
                else if (value.Device_ID == 266)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "266/0x010a:On/off plug-in unit";
                }
                else if (value.Device_ID == 267)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "267/0x010b:Dimmable plug-in unit";
                }
                else if (value.Device_ID == 268)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "268/0x010c:Color temperature light";
                }
                else if (value.Device_ID == 269)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "269/0x010d:Extended color light";
                }
                else if (value.Device_ID == 270)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "270/0x010e:Light level sensor";
                }
                else if (value.Device_ID == 2048)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2048/0x0800:Color controller";
                }
                else if (value.Device_ID == 2064)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2064/0x0810:Color scene controller";
                }
                else if (value.Device_ID == 2080)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2080/0x0820:Non-color controller";
                }
                else if (value.Device_ID == 2096)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2096/0x0830:Non-color scene controller";
                }
                else if (value.Device_ID == 2112)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2112/0x0840:Control bridge";
                }
                else if (value.Device_ID == 2128)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2128/0x0850:On/off sensor";
                }
                else if (value.Device_ID == 512)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "512/0x0200:Shade";
                }
                else if (value.Device_ID == 513)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "513/0x0201:Shade Controller";
                }
                else if (value.Device_ID == 514)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "514/0x0202:Window Covering Device";
                    // Marks a window covering device, which becomes a "curtain" object if input
                    // cluster 0x102 is present.
                    iDeviceID = 514;
                }
                else if (value.Device_ID == 515)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "515/0x0203:Window Covering Controller";
                }
                else if (value.Device_ID == 768)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "768/0x0300:Heating/Cooling Unit ";
                }
                else if (value.Device_ID == 769)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "769/0x0301:Thermostat";
                }
                else if (value.Device_ID == 770)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "770/0x0302:Temperature Sensor";
                }
                else if (value.Device_ID == 771)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "771/0x0303:Pump";
                }
                else if (value.Device_ID == 772)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "772/0x0304:Pump Controller";
                }
                else if (value.Device_ID == 773)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "773/0x0305:Pressure Sensor";
                }
                else if (value.Device_ID == 774)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "774/0x0306:Flow Sensor";
                }
                else if (value.Device_ID == 775)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "775/0x0307:Mini Split AC";
                }
                else if (value.Device_ID == 1024)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1024/0x0400:IAS Control and Indicating Equipment (CIE)";
                }
                else if (value.Device_ID == 1025)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1025/0x0401:IAS Ancillary Control Equipment (ACE)";
                }
                else if (value.Device_ID == 1026)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1026/0x0402:IAS Zone";
                    #region 设备类型
                    // Marks an IAS zone, which becomes a "security" object if input cluster 1280
                    // is present. Its zone type is also labelled below.
                    iDeviceID = 1026;
                    // Zone types are matched against the hex values below. For example, 0x000d is
                    // shown as "13/0x000d:Motion sensor".
                    if (value.data.DeviceType == 0)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "0/0x0000:Standard CIE";
                    }
                    else if (value.data.DeviceType == 0x000d)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "13/0x000d:Motion sensor";
                    }
                    else if (value.data.DeviceType == 0x0015)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "21/0x0015:Contact switch";
                    }
                    else if (value.data.DeviceType == 0x0028)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "40/0x0028:Fire sensor";
                    }
                    else if (value.data.DeviceType == 0x002a)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "42/0x002a:Water sensor";
                    }
                    else if (value.data.DeviceType == 0x002b)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "43/0x002b:Carbon Monoxide(CO) sensor";
                    }
                    else if (value.data.DeviceType == 0x002c)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "44/0x002c:Personal emergency device";
                    }
                    else if (value.data.DeviceType == 0x002d)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "45/0x002d:Vibration/Movement sensor";
                    }
                    else if (value.data.DeviceType == 0x010f)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "271/0x010f:Remote Control";
                    }
                    else if (value.data.DeviceType == 0x0115)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "277/0x0115:Key fob";
                    }
                    else if (value.data.DeviceType == 0x021d)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "541/0x021d:keypad";
                    }
                    else if (value.data.DeviceType == 0x0225)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "549/0x0225:Standard Warning Device";
                    }
                    else if (value.data.DeviceType == 0x0226)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "550/0x0226:Glass break sensor";
                    }
                    else if (value.data.DeviceType == 0x0229)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "553/0x0229:Security repeater";
                    }
                    else if (value.data.DeviceType == 0xffff)
                    {
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = "65535/0xffff:Invalid Zone Type";
                    }
                    else
                    {
                        // Zone types not listed are shown as a decimal string.
                        dgv.Rows[row].Cells["deviceDeviceType"].Value = value.data.DeviceType.ToString();
                    }
                    #endregion
                }
                else if (value.Device_ID == 1027)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1027/0x0403:IAS Warning Device (WD)";
                }
                else if (value.Device_ID == 1280)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1280/0x0500:Energy Service Interface ";
                }
                else if (value.Device_ID == 1281)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1281/0x0501:Metering Device ";
                }
                else if (value.Device_ID == 1282)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1282/0x0502:In-Home Display ";
                }
                else if (value.Device_ID == 1283)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1283/0x0503:Programmable Communicating Thermostat (PCT) ";
                }
                else if (value.Device_ID == 1284)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1284/0x0504:Load Control Device ";
                }
                else if (value.Device_ID == 1285)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1285/0x0505:Smart Appliance ";
                }
                else if (value.Device_ID == 1286)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1286/0x0506:Prepayment Terminal ";
                }
                else if (value.Device_ID == 1287)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1287/0x0507:Physical Device ";
                }
                else if (value.Device_ID == 1288)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1288/0x0508:Remote Communications Device ";
                }
                else if (value.Device_ID == 1289)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1289/0x0509:Reserved for Linky ‘ERL Interface’ Device ";
                }
                else
                {
                    // Ids not listed under profile 260 are shown as plain numbers.
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = value.Device_ID.ToString();
                }

            }
            else if (value.data.Profile == 49246)
            {
                // Profile 49246 rows get their own label. No iDeviceID is set, so these devices
                // never yield upload objects.
                dgv.Rows[row].Cells["deviceProfileID"].Value = "49246/0xc05e:ZLL1.0标准设备";
                if (value.Device_ID == 0)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "0/0x0000:On/off light";
                }
                else if (value.Device_ID == 16)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "16/0x0010:On/off plug-in unit";
                }
                else if (value.Device_ID == 256)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "256/0x0100:Dimmable light";
                }
                else if (value.Device_ID == 272)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "272/0x0110:Dimmable plug-in unit";
                }
                else if (value.Device_ID == 512)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "512/0x0200:Color light";
                }
                else if (value.Device_ID == 528)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "528/0x0210:Extended color light";
                }
                else if (value.Device_ID == 544)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "544/0x0220:Color temperature light";
                }
                else if (value.Device_ID == 2048)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2048/0x0800:Color controller";
                }
                else if (value.Device_ID == 2064)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2064/0x0810:Color scene controller";
                }
                else if (value.Device_ID == 2080)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2080/0x0820:Non-color controller";
                }
                else if (value.Device_ID == 2096)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2096/0x0830:Non-color scene controller";
                }
                else if (value.Device_ID == 2112)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2112/0x0840:Control bridge";
                }
                else if (value.Device_ID == 2128)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "2128/0x0850:On/off sensor ";
                }
                else
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = value.Device_ID.ToString();
                }
            }
            else if (value.data.Profile == 41440)
            {
                // Profile 41440 rows are labelled only. No upload object is built for them.
                dgv.Rows[row].Cells["deviceProfileID"].Value = "41440/0xa1e0:ZGP3.0标准设备";
                if (value.Device_ID == 96)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "96/0x0060:GP Proxy";
                }
                else if (value.Device_ID == 97)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "97/0x0061:GP Proxy Basic";
                }
                else if (value.Device_ID == 98)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "98/0x0062:GP Target Plus";
                }
                else if (value.Device_ID == 99)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "99/0x0063:GP Target";
                }
                else if (value.Device_ID == 100)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "100/0x0064:GP Commissioning Tool";
                }
                else if (value.Device_ID == 101)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "101/0x0065:GP Combo";
                }
                else if (value.Device_ID == 102)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "102/0x0066:GP Combo Basic";
                }
                else
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = value.Device_ID.ToString();
                }
            }

            else if (value.data.Profile == 265)
            {
                // Profile 265 rows are labelled only. No upload object is built for them.
                dgv.Rows[row].Cells["deviceProfileID"].Value = "265/0x0109:ZSE1.4标准设备";
                if (value.Device_ID == 1280)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1280/0x0500:Energy Service Interface";
                }
                else if (value.Device_ID == 1281)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1281/0x0501:Metering Device";
                }
                else if (value.Device_ID == 1282)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1282/0x0502:In-Home Display";
                }
                else if (value.Device_ID == 1283)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1283/0x0503:Programmable Communicating Thermostat (PCT) ";
                }
                else if (value.Device_ID == 1284)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1284/0x0504:Load Control Device";
                }
                else if (value.Device_ID == 1285)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1285/0x0505:Smart Appliance ";
                }
                else if (value.Device_ID == 1286)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1286/0x0506:Prepayment Terminal";
                }
                else if (value.Device_ID == 1287)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1287/0x0507:Physical Device";
                }
                else if (value.Device_ID == 1288)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1288/0x0508:Remote Communications Device";
                }
                else if (value.Device_ID == 1289)
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = "1289/0x0509:Reserved for Linky ‘ERL Interface’ Device";
                }
                else
                {
                    dgv.Rows[row].Cells["deviceDeviceID"].Value = value.Device_ID.ToString();
                }

            }
            else
            {
                // An unknown profile leaves both cells as raw numbers.
                dgv.Rows[row].Cells["deviceProfileID"].Value = value.data.Profile.ToString();
                dgv.Rows[row].Cells["deviceDeviceID"].Value = value.Device_ID.ToString();
            }
            // Without an input cluster list the method ends before the upload object is reset. The
            // previous device's object is left in the field but is not added again.
            if (value.data.inClusterList == null)
            {
                return;
            }

            // A fresh object with no function list. It stays unadded unless one of the
            // kind-specific cases below fills in a function.
            uidObjectInfoZigbee = new UIDObjectInfoForUpload();
            attrInfoForUploadZigbee myattr = new attrInfoForUploadZigbee();
            FunctionInfoForUpload myfunc = new FunctionInfoForUpload();
            myfunc = new FunctionInfoForUpload();
            myfunc.attr = new attrInfoForUploadZigbee();

            // Each input cluster is labelled into the combo cell. The cases for clusters 6, 0x102
            // and 1280 also build upload objects when iDeviceID matches.
            if (value.data.inClusterList.Count > 0)
            {
                for (int i = 0; i < value.data.inClusterList.Count; i++)
                {
                    // The cluster labels are the same set as in the output-cluster chain, but they
                    // go into deviceInCluster.
                    if (value.data.inClusterList[i].InCluster == 0)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("0/0x0000:ZCL_CLUSTER_ID_GEN_BASIC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1/0x0001:ZCL_CLUSTER_ID_GEN_POWER_CFG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2/0x0002:ZCL_CLUSTER_ID_GEN_DEVICE_TEMP_CONFIG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 3)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("3/0x0003:ZCL_CLUSTER_ID_GEN_IDENTIFY");
                    }
                    else if (value.data.inClusterList[i].InCluster == 4)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("4/0x0004:ZCL_CLUSTER_ID_GEN_GROUPS");
                    }
                    else if (value.data.inClusterList[i].InCluster == 5)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("5/0x0005:ZCL_CLUSTER_ID_GEN_SCENES");
                    }
                    else if (value.data.inClusterList[i].InCluster == 6)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("6/0x0006:ZCL_CLUSTER_ID_GEN_ON_OFF");
                        if (iDeviceID == 2)
                        {
                            uidObjectInfoZigbee.name = value.data.DeviceName;
                            uidObjectInfoZigbee.type = "light";
                            myattr.DeviceAddr = value.DeviceAddr;
                            myattr.Device_ID = value.Device_ID;
                            myattr.Epoint = value.Epoint;
                            myattr.IsOnline = value.data.IsOnline;
                            myattr.maxValue = 1;
			                myattr.minValue = 0;
                            uidObjectInfoZigbee.function = new List<FunctionInfoForUpload>();
                            myfunc.attr = myattr;
                            // First light on the first gateway: "10075300" + "0600" + "0001" =
                            // "1007530006000001".
                            myfunc.sid = iSidHeadForZigbee.ToString("x8")+sSidMidForZigbeeLight + iTargetNumForZigbeeLight.ToString("x4");
                            // Advanced only when a light is actually built, so sids stay
                            // consecutive among lights.
                            iTargetNumForZigbeeLight++;
                            uidObjectInfoZigbee.function.Add(myfunc);
                        }
                    }
                    else if (value.data.inClusterList[i].InCluster == 7)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("7/0x0007:ZCL_CLUSTER_ID_GEN_ON_OFF_SWITCH_CONFIG ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 8)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("8/0x0008:ZCL_CLUSTER_ID_GEN_LEVEL_CONTROL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 9)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("9/0x0009:ZCL_CLUSTER_ID_GEN_ALARMS ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 10)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("10/0x000a:ZCL_CLUSTER_ID_GEN_TIME ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 11)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("11/0x000b:ZCL_CLUSTER_ID_GEN_LOCATION");
                    }
                    else if (value.data.inClusterList[i].InCluster == 12)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("12/0x000c:ZCL_CLUSTER_ID_GEN_ANALOG_INPUT_BASIC ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 13)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("13/0x000d:ZCL_CLUSTER_ID_GEN_ANALOG_OUTPUT_BASIC ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 14)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("14/0x000e:ZCL_CLUSTER_ID_GEN_ANALOG_VALUE_BASIC ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 15)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("15/0x000f:ZCL_CLUSTER_ID_GEN_BINARY_INPUT_BASIC ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 16)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("16/0x0010:ZCL_CLUSTER_ID_GEN_BINARY_OUTPUT_BASIC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 17)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("17/0x0011:ZCL_CLUSTER_ID_GEN_BINARY_VALUE_BASIC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 18)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("18/0x0012:ZCL_CLUSTER_ID_GEN_MULTISTATE_INPUT_BASIC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 19)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("19/0x0013:ZCL_CLUSTER_ID_GEN_MULTISTATE_OUTPUT_BASIC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 20)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("20/0x0014:ZCL_CLUSTER_ID_GEN_MULTISTATE_VALUE_BASIC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 21)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("21/0x0015:ZCL_CLUSTER_ID_GEN_COMMISSIONING");
                    }
                    else if (value.data.inClusterList[i].InCluster == 22)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("22/0x0016:ZCL_CLUSTER_ID_GEN_PARTITION ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 25)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("25/0x0019:ZCL_CLUSTER_ID_OTA");
                    }
                    else if (value.data.inClusterList[i].InCluster == 26)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("26/0x001a:ZCL_CLUSTER_ID_GEN_POWER_PROFILE");
                    }
                    else if (value.data.inClusterList[i].InCluster == 27)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("27/0x001b:ZCL_CLUSTER_ID_GEN_APPLIANCE_CONTROL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 32)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("32/0x0020:ZCL_CLUSTER_ID_GEN_POLL_CONTROL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 33)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("33/0x0021:ZCL_CLUSTER_ID_GREEN_POWER");
                    }
                    else if (value.data.inClusterList[i].InCluster == 34)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("34/0x0022:ZCL_CLUSTER_ID_MOBILE_DEVICE_CONFIGURATION");
                    }
                    else if (value.data.inClusterList[i].InCluster == 35)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("35/0x0023:ZCL_CLUSTER_ID_NEIGHBOR_CLEANING ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 36)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("36/0x0024:ZCL_CLUSTER_ID_NEAREST_GATEWAY ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x100)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("256/0x0100:ZCL_CLUSTER_ID_CLOSURES_SHADE_CONFIG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x101)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("257/0x0101:ZCL_CLUSTER_ID_CLOSURES_DOOR_LOCK ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x102)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("258/0x0102:ZCL_CLUSTER_ID_CLOSURES_WINDOW_COVERING");
                        // A curtain needs device id 514 and input cluster 0x102. It gets two
                        // functions that share one counter value.
                        if (iDeviceID == 514)
                        {
                            uidObjectInfoZigbee = new UIDObjectInfoForUpload();
                            uidObjectInfoZigbee.name = value.data.DeviceName;
                            uidObjectInfoZigbee.type = "curtain";
                            myattr.DeviceAddr = value.DeviceAddr;
                            myattr.Device_ID = value.Device_ID;
                            myattr.Epoint = value.Epoint;
                            myattr.IsOnline = value.data.IsOnline;
                            // The first curtain function spans 0 to 2. The second one below spans
                            // 0 to 100.
                            myattr.maxValue = 2;
                            myattr.minValue = 0;
                            myfunc.attr = myattr;
                            uidObjectInfoZigbee.function = new List<FunctionInfoForUpload>();
                            // First curtain, first function: "1007530005000001".
                            myfunc.sid = iSidHeadForZigbee.ToString("x8")+sSidMidForZigbeeCurtain0 + iTargetNumForZigbeeCurtain.ToString("x4");
                            uidObjectInfoZigbee.function.Add(myfunc);
                            // A new function and attribute are created so the second entry does
                            // not share fields with the first.
                            myfunc = new FunctionInfoForUpload();
                            myattr = new attrInfoForUploadZigbee();
                            myattr.DeviceAddr = value.DeviceAddr;
                            myattr.Device_ID = value.Device_ID;
                            myattr.Epoint = value.Epoint;
                            myattr.IsOnline = value.data.IsOnline;
                            myattr.maxValue = 100;
                            myattr.minValue = 0;
                            myfunc.attr = myattr;
                            // Same curtain, second function: "1007530005010001". Only the middle
                            // part differs.
                            myfunc.sid = iSidHeadForZigbee.ToString("x8")+sSidMidForZigbeeCurtain1 + iTargetNumForZigbeeCurtain.ToString("x4");
                            uidObjectInfoZigbee.function.Add(myfunc);
                            // Incremented once per curtain, after both functions, so the next
                            // curtain uses "...0002" for both.
                            iTargetNumForZigbeeCurtain++;
                        }
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x200)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("512/0x0200:ZCL_CLUSTER_ID_HVAC_PUMP_CONFIG_CONTROL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x201)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("513/0x0201:ZCL_CLUSTER_ID_HVAC_THERMOSTAT ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x202)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("514/0x0202:ZCL_CLUSTER_ID_HVAC_FAN_CONTROL ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x203)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("515/0x0203:ZCL_CLUSTER_ID_HVAC_DIHUMIDIFICATION_CONTROL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x204)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("516/0x0204:ZCL_CLUSTER_ID_HVAC_USER_INTERFACE_CONFIG ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x300)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("768/0x0300:ZCL_CLUSTER_ID_LIGHTING_COLOR_CONTROL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 0x301)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("769/0x0301:ZCL_CLUSTER_ID_LIGHTING_BALLAST_CONFIG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1024)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1024/0x0400:ZCL_CLUSTER_ID_MS_ILLUMINANCE_MEASUREMENT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1025)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1025/0x0401:ZCL_CLUSTER_ID_MS_ILLUMINANCE_LEVEL_SENSING_CONFIG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1026)
                    {
                        //温度传感
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1026/0x0402:ZCL_CLUSTER_ID_MS_TEMPERATURE_MEASUREMENT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1027)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1027/0x0403:ZCL_CLUSTER_ID_MS_PRESSURE_MEASUREMENT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1028)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1028/0x0404:ZCL_CLUSTER_ID_MS_FLOW_MEASUREMENT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1029)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1029/0x0405:ZCL_CLUSTER_ID_MS_RELATIVE_HUMIDITY");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1030)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1030/0x0406:ZCL_CLUSTER_ID_MS_OCCUPANCY_SENSING");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1280)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1280/0x0500:ZCL_CLUSTER_ID_SS_IAS_ZONE ");
                        // A security object needs device id 1026 and input cluster 1280. It gets
                        // one function with no min or max values set.
                        if (iDeviceID == 1026)
                        {
                            //安防设备
                            uidObjectInfoZigbee = new UIDObjectInfoForUpload();
                            uidObjectInfoZigbee.name = value.data.DeviceName;
                            uidObjectInfoZigbee.type = "security";
                            myattr.DeviceAddr = value.DeviceAddr;
                            myattr.Device_ID = value.Device_ID;
                            myattr.Epoint = value.Epoint;
                            myattr.IsOnline = value.data.IsOnline;
                            myfunc.attr = myattr;
                            uidObjectInfoZigbee.function = new List<FunctionInfoForUpload>();
                            // First security device on the first gateway: "1007530010000001".
                            myfunc.sid = iSidHeadForZigbee.ToString("x8")+sSidMidForZigbeeSecurity + iTargetNumForZigbeeSecurity.ToString("x4");
                            uidObjectInfoZigbee.function.Add(myfunc);
                            iTargetNumForZigbeeSecurity++;
                        }
                    }
                    else if (value.data.inClusterList[i].InCluster == 1281)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1281/0x0501:ZCL_CLUSTER_ID_SS_IAS_ACE");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1282)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1282/0x0502:ZCL_CLUSTER_ID_SS_IAS_WD");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1536)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1536/0x0600:ZCL_CLUSTER_ID_PI_GENERIC_TUNNEL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1537)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1537/0x0601:ZCL_CLUSTER_ID_PI_BACNET_PROTOCOL_TUNNEL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1538)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1538/0x0602:ZCL_CLUSTER_ID_PI_ANALOG_INPUT_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1539)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1539/0x0603:ZCL_CLUSTER_ID_PI_ANALOG_INPUT_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1540)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1540/0x0604:ZCL_CLUSTER_ID_PI_ANALOG_OUTPUT_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1541)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1541/0x0605:ZCL_CLUSTER_ID_PI_ANALOG_OUTPUT_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1542)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1542/0x0606:ZCL_CLUSTER_ID_PI_ANALOG_VALUE_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1543)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1543/0x0607:ZCL_CLUSTER_ID_PI_ANALOG_VALUE_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1544)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1544/0x0608:ZCL_CLUSTER_ID_PI_BINARY_INPUT_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1545)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1545/0x0609:ZCL_CLUSTER_ID_PI_BINARY_INPUT_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1546)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1546/0x060a:ZCL_CLUSTER_ID_PI_BINARY_OUTPUT_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1547)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1547/0x060b:ZCL_CLUSTER_ID_PI_BINARY_OUTPUT_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1548)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1548/0x060c:ZCL_CLUSTER_ID_PI_BINARY_VALUE_BACNET_REG ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1549)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1549/0x060d:ZCL_CLUSTER_ID_PI_BINARY_VALUE_BACNET_EXT ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1550)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1550/0x060e:ZCL_CLUSTER_ID_PI_MULTISTATE_INPUT_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1551)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1551/0x060f:ZCL_CLUSTER_ID_PI_MULTISTATE_INPUT_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1552)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1552/0x0610:ZCL_CLUSTER_ID_PI_MULTISTATE_OUTPUT_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1553)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1553/0x0611:ZCL_CLUSTER_ID_PI_MULTISTATE_OUTPUT_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1554)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1554/0x0612:ZCL_CLUSTER_ID_PI_MULTISTATE_VALUE_BACNET_REG");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1555)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1555/0x0613:ZCL_CLUSTER_ID_PI_MULTISTATE_VALUE_BACNET_EXT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1556)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1556/0x0614:ZCL_CLUSTER_ID_PI_11073_PROTOCOL_TUNNEL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1557)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1557/0x0615:ZCL_CLUSTER_ID_PI_ISO7818_PROTOCOL_TUNNEL ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1559)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1559/0x0617:ZCL_CLUSTER_ID_PI_RETAIL_TUNNEL");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1792)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1792/0x0700:ZCL_CLUSTER_ID_SE_PRICE");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1793)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1793/0x0701:ZCL_CLUSTER_ID_SE_DRLC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1794)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1794/0x0702:ZCL_CLUSTER_ID_SE_METERING");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1795)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1795/0x0703:ZCL_CLUSTER_ID_SE_MESSAGING");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1796)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1796/0x0704:ZCL_CLUSTER_ID_SE_TUNNELING");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1797)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1797/0x0705:ZCL_CLUSTER_ID_SE_PREPAYMENT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1798)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1798/0x0706:ZCL_CLUSTER_ID_SE_ENERGY_MGMT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1799)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1799/0x0707:ZCL_CLUSTER_ID_SE_CALENDAR");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1800)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1800/0x0708:ZCL_CLUSTER_ID_SE_DEVICE_MGMT ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1801)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1801/0x0709:ZCL_CLUSTER_ID_SE_EVENTS ");
                    }
                    else if (value.data.inClusterList[i].InCluster == 1802)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("1802/0x070a:ZCL_CLUSTER_ID_SE_MDU_PAIRING");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2048)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2048/0x0800:ZCL_CLUSTER_ID_SE_KEY_ESTABLISHMENT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2304)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2304/0x0900:ZCL_CLUSTER_ID_TELECOMMUNICATIONS_INFORMATION");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2308)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2308/0x0904:ZCL_CLUSTER_ID_TELECOMMUNICATIONS_CHATTING");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2309)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2309/0x0905:ZCL_CLUSTER_ID_TELECOMMUNICATIONS_VOICE_OVER_ZIGBEE");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2816)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2816/0x0B00:ZCL_CLUSTER_ID_HA_APPLIANCE_IDENTIFICATION");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2817)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2817/0x0B01:ZCL_CLUSTER_ID_HA_METER_IDENTIFICATION");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2818)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2818/0x0B02:ZCL_CLUSTER_ID_HA_APPLIANCE_EVENTS_ALERTS");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2819)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2819/0x0B03:ZCL_CLUSTER_ID_HA_APPLIANCE_STATISTICS");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2820)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2820/0x0B04:ZCL_CLUSTER_ID_HA_ELECTRICAL_MEASUREMENT");
                    }
                    else if (value.data.inClusterList[i].InCluster == 2821)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("2821/0x0B05:ZCL_CLUSTER_ID_HA_DIAGNOSTIC");
                    }
                    else if (value.data.inClusterList[i].InCluster == 4096)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add("4096/0x1000:ZCL_CLUSTER_ID_TOUCHLINK");
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceInCluster"]).Items.Add(value.data.inClusterList[i].InCluster.ToString());
                    }
                }

            
            }
            // Returning here also skips the add at the end. An object built from the input
            // clusters is recorded only when an output cluster list is present.
            if (value.data.outClusterList == null)
            {
                return;
            }
            // Output clusters are only labelled into deviceOutCluster. They do not affect upload
            // objects.
            if (value.data.outClusterList.Count > 0)
            {
                for (int i = 0; i < value.data.outClusterList.Count; i++)
                {
                    // Same label table as the input clusters, so a cluster number reads the same
                    // in both columns.
                    if (value.data.outClusterList[i].OutCluster == 0)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("0/0x0000:ZCL_CLUSTER_ID_GEN_BASIC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1/0x0001:ZCL_CLUSTER_ID_GEN_POWER_CFG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2/0x0002:ZCL_CLUSTER_ID_GEN_DEVICE_TEMP_CONFIG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 3)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("3/0x0003:ZCL_CLUSTER_ID_GEN_IDENTIFY");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 4)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("4/0x0004:ZCL_CLUSTER_ID_GEN_GROUPS");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 5)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("5/0x0005:ZCL_CLUSTER_ID_GEN_SCENES");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 6)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("6/0x0006:ZCL_CLUSTER_ID_GEN_ON_OFF");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 7)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("7/0x0007:ZCL_CLUSTER_ID_GEN_ON_OFF_SWITCH_CONFIG ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 8)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("8/0x0008:ZCL_CLUSTER_ID_GEN_LEVEL_CONTROL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 9)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("9/0x0009:ZCL_CLUSTER_ID_GEN_ALARMS ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 10)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("10/0x000a:ZCL_CLUSTER_ID_GEN_TIME ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 11)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("11/0x000b:ZCL_CLUSTER_ID_GEN_LOCATION");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 12)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("12/0x000c:ZCL_CLUSTER_ID_GEN_ANALOG_INPUT_BASIC ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 13)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("13/0x000d:ZCL_CLUSTER_ID_GEN_ANALOG_OUTPUT_BASIC ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 14)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("14/0x000e:ZCL_CLUSTER_ID_GEN_ANALOG_VALUE_BASIC ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 15)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("15/0x000f:ZCL_CLUSTER_ID_GEN_BINARY_INPUT_BASIC ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 16)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("16/0x0010:ZCL_CLUSTER_ID_GEN_BINARY_OUTPUT_BASIC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 17)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("17/0x0011:ZCL_CLUSTER_ID_GEN_BINARY_VALUE_BASIC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 18)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("18/0x0012:ZCL_CLUSTER_ID_GEN_MULTISTATE_INPUT_BASIC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 19)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("19/0x0013:ZCL_CLUSTER_ID_GEN_MULTISTATE_OUTPUT_BASIC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 20)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("20/0x0014:ZCL_CLUSTER_ID_GEN_MULTISTATE_VALUE_BASIC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 21)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("21/0x0015:ZCL_CLUSTER_ID_GEN_COMMISSIONING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 22)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("22/0x0016:ZCL_CLUSTER_ID_GEN_PARTITION ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 25)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("25/0x0019:ZCL_CLUSTER_ID_OTA");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 26)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("26/0x001a:ZCL_CLUSTER_ID_GEN_POWER_PROFILE");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 27)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("27/0x001b:ZCL_CLUSTER_ID_GEN_APPLIANCE_CONTROL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 32)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("32/0x0020:ZCL_CLUSTER_ID_GEN_POLL_CONTROL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 33)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("33/0x0021:ZCL_CLUSTER_ID_GREEN_POWER");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 34)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("34/0x0022:ZCL_CLUSTER_ID_MOBILE_DEVICE_CONFIGURATION");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 35)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("35/0x0023:ZCL_CLUSTER_ID_NEIGHBOR_CLEANING ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 36)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("36/0x0024:ZCL_CLUSTER_ID_NEAREST_GATEWAY ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x100)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("256/0x0100:ZCL_CLUSTER_ID_CLOSURES_SHADE_CONFIG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x101)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("257/0x0101:ZCL_CLUSTER_ID_CLOSURES_DOOR_LOCK ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x102)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("258/0x0102:ZCL_CLUSTER_ID_CLOSURES_WINDOW_COVERING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x200)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("512/0x0200:ZCL_CLUSTER_ID_HVAC_PUMP_CONFIG_CONTROL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x201)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("513/0x0201:ZCL_CLUSTER_ID_HVAC_THERMOSTAT ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x202)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("514/0x0202:ZCL_CLUSTER_ID_HVAC_FAN_CONTROL ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x203)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("515/0x0203:ZCL_CLUSTER_ID_HVAC_DIHUMIDIFICATION_CONTROL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x204)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("516/0x0204:ZCL_CLUSTER_ID_HVAC_USER_INTERFACE_CONFIG ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x300)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("768/0x0300:ZCL_CLUSTER_ID_LIGHTING_COLOR_CONTROL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 0x301)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("769/0x0301:ZCL_CLUSTER_ID_LIGHTING_BALLAST_CONFIG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1024)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1024/0x0400:ZCL_CLUSTER_ID_MS_ILLUMINANCE_MEASUREMENT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1025)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1025/0x0401:ZCL_CLUSTER_ID_MS_ILLUMINANCE_LEVEL_SENSING_CONFIG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1026)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1026/0x0402:ZCL_CLUSTER_ID_MS_TEMPERATURE_MEASUREMENT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1027)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1027/0x0403:ZCL_CLUSTER_ID_MS_PRESSURE_MEASUREMENT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1028)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1028/0x0404:ZCL_CLUSTER_ID_MS_FLOW_MEASUREMENT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1029)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1029/0x0405:ZCL_CLUSTER_ID_MS_RELATIVE_HUMIDITY");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1030)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1030/0x0406:ZCL_CLUSTER_ID_MS_OCCUPANCY_SENSING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1280)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1280/0x0500:ZCL_CLUSTER_ID_SS_IAS_ZONE ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1281)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1281/0x0501:ZCL_CLUSTER_ID_SS_IAS_ACE");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1282)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1282/0x0502:ZCL_CLUSTER_ID_SS_IAS_WD");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1536)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1536/0x0600:ZCL_CLUSTER_ID_PI_GENERIC_TUNNEL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1537)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1537/0x0601:ZCL_CLUSTER_ID_PI_BACNET_PROTOCOL_TUNNEL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1538)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1538/0x0602:ZCL_CLUSTER_ID_PI_ANALOG_INPUT_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1539)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1539/0x0603:ZCL_CLUSTER_ID_PI_ANALOG_INPUT_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1540)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1540/0x0604:ZCL_CLUSTER_ID_PI_ANALOG_OUTPUT_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1541)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1541/0x0605:ZCL_CLUSTER_ID_PI_ANALOG_OUTPUT_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1542)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1542/0x0606:ZCL_CLUSTER_ID_PI_ANALOG_VALUE_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1543)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1543/0x0607:ZCL_CLUSTER_ID_PI_ANALOG_VALUE_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1544)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1544/0x0608:ZCL_CLUSTER_ID_PI_BINARY_INPUT_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1545)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1545/0x0609:ZCL_CLUSTER_ID_PI_BINARY_INPUT_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1546)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1546/0x060a:ZCL_CLUSTER_ID_PI_BINARY_OUTPUT_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1547)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1547/0x060b:ZCL_CLUSTER_ID_PI_BINARY_OUTPUT_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1548)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1548/0x060c:ZCL_CLUSTER_ID_PI_BINARY_VALUE_BACNET_REG ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1549)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1549/0x060d:ZCL_CLUSTER_ID_PI_BINARY_VALUE_BACNET_EXT ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1550)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1550/0x060e:ZCL_CLUSTER_ID_PI_MULTISTATE_INPUT_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1551)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1551/0x060f:ZCL_CLUSTER_ID_PI_MULTISTATE_INPUT_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1552)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1552/0x0610:ZCL_CLUSTER_ID_PI_MULTISTATE_OUTPUT_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1553)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1553/0x0611:ZCL_CLUSTER_ID_PI_MULTISTATE_OUTPUT_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1554)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1554/0x0612:ZCL_CLUSTER_ID_PI_MULTISTATE_VALUE_BACNET_REG");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1555)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1555/0x0613:ZCL_CLUSTER_ID_PI_MULTISTATE_VALUE_BACNET_EXT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1556)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1556/0x0614:ZCL_CLUSTER_ID_PI_11073_PROTOCOL_TUNNEL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1557)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1557/0x0615:ZCL_CLUSTER_ID_PI_ISO7818_PROTOCOL_TUNNEL ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1559)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1559/0x0617:ZCL_CLUSTER_ID_PI_RETAIL_TUNNEL");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1792)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1792/0x0700:ZCL_CLUSTER_ID_SE_PRICE");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1793)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1793/0x0701:ZCL_CLUSTER_ID_SE_DRLC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1794)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1794/0x0702:ZCL_CLUSTER_ID_SE_METERING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1795)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1795/0x0703:ZCL_CLUSTER_ID_SE_MESSAGING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1796)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1796/0x0704:ZCL_CLUSTER_ID_SE_TUNNELING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1797)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1797/0x0705:ZCL_CLUSTER_ID_SE_PREPAYMENT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1798)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1798/0x0706:ZCL_CLUSTER_ID_SE_ENERGY_MGMT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1799)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1799/0x0707:ZCL_CLUSTER_ID_SE_CALENDAR");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1800)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1800/0x0708:ZCL_CLUSTER_ID_SE_DEVICE_MGMT ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1801)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1801/0x0709:ZCL_CLUSTER_ID_SE_EVENTS ");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 1802)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("1802/0x070a:ZCL_CLUSTER_ID_SE_MDU_PAIRING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2048)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2048/0x0800:ZCL_CLUSTER_ID_SE_KEY_ESTABLISHMENT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2304)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2304/0x0900:ZCL_CLUSTER_ID_TELECOMMUNICATIONS_INFORMATION");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2308)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2308/0x0904:ZCL_CLUSTER_ID_TELECOMMUNICATIONS_CHATTING");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2309)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2309/0x0905:ZCL_CLUSTER_ID_TELECOMMUNICATIONS_VOICE_OVER_ZIGBEE");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2816)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2816/0x0B00:ZCL_CLUSTER_ID_HA_APPLIANCE_IDENTIFICATION");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2817)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2817/0x0B01:ZCL_CLUSTER_ID_HA_METER_IDENTIFICATION");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2818)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2818/0x0B02:ZCL_CLUSTER_ID_HA_APPLIANCE_EVENTS_ALERTS");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2819)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2819/0x0B03:ZCL_CLUSTER_ID_HA_APPLIANCE_STATISTICS");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2820)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2820/0x0B04:ZCL_CLUSTER_ID_HA_ELECTRICAL_MEASUREMENT");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 2821)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("2821/0x0B05:ZCL_CLUSTER_ID_HA_DIAGNOSTIC");
                    }
                    else if (value.data.outClusterList[i].OutCluster == 4096)
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add("4096/0x1000:ZCL_CLUSTER_ID_TOUCHLINK");
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)dgv.Rows[row].Cells["deviceOutCluster"]).Items.Add(value.data.outClusterList[i].OutCluster.ToString());
                    }
                }
            }

            // Added only when a function was built and a refresh has created uidInfoZigbee. A
            // device with no matching kind leaves function null and adds nothing.
            if (uidObjectInfoZigbee != null)
                if (uidObjectInfoZigbee.function != null)
                    if (uidObjectInfoZigbee.function.Count > 0 && uidInfoZigbee != null)
                        uidInfoZigbee.objects.Add(uidObjectInfoZigbee);
        }
        #endregion
        /// <summary>
        /// Starts the disconnect without waiting and drops the client at once. The next connect
        /// creates a new client, and the old client's Disconnected event still turns btncnn red.
        /// </summary>
        private void btnbreak_Click(object sender, EventArgs e)
        {
            if (mqttClient != null)
            {
                mqttClient.DisconnectAsync();
                mqttClient = null;
            }
        }

        /// <summary>
        /// Starts a new read of the connected gateway. It resets the upload model and the grid,
        /// publishes "GetDeviceInfo", and makes sure the gateway has a tree node, so responses land
        /// in fresh state.
        /// </summary>
        private void btnDeviceListRefresh_Click(object sender, EventArgs e)
        {
            // Re-enabled because btnAddJson_Click disables itself after each use. A new refresh
            // allows the gateway to be added.
            btnAddJson.Enabled = true;
            btnAddJson.Text = "Json添加当前网关设备";
            isStopRev = false;
            // A new model per refresh, so objects from earlier reads are not carried into this
            // one.
            uidInfoZigbee = new UIDInfoForUploadZigbee();
            uidInfoZigbee.module = "zigbee";
            uidInfoZigbee.name = "混合模块";
            // 0x10075300 is 268915456, the same value iSidHeadForZigbee starts at. This uid stays
            // fixed even after the sid head is incremented.
            uidInfoZigbee.uid = Convert.ToInt32("10075300",16);
            // The gateway IP is the key btnAddJson_Click uses to detect a gateway that was already
            // added.
            uidInfoZigbee.gatewayIpAddress = cbMQTTServerIP.Text;
            isGateWayRepeat = false;
            // Cleared before publishing, so the rows added by the responses belong to this request
            // only.
            mqttDataGV.Rows.Clear();
            string payload = "{\"Cluster_ID\":0,\"Command\":93}";
            String topic = "GetDeviceInfo";

            var message = new MqttApplicationMessageBuilder()
            .WithTopic(topic)
            .WithPayload(payload)
            .WithAtMostOnceQoS()
            .WithRetainFlag(false)
            .Build();

            try
            {
                // With no client the call throws NullReferenceException, which is caught and shown
                // as "not connected". Semessagenum still increments.
                mqttClient.PublishAsync(message);
            }
            catch
            {
                MessageBox.Show("未连接！");
            }
            Semessagenum++;
            
            // The root is created on the first refresh only, and later refreshes reuse it.
            if (isAddZigbeeInfoNode)
            {
                oNodeHead = zigbeetv.Nodes.Add("ZigbeeInfo", "ZigbeeInfo");
                isAddZigbeeInfoNode = false;
            }
            String str = cbMQTTServerIP.Text;
            if (oNodeHead.Nodes.Count > 0)
            {
                foreach (TreeNode oNode in oNodeHead.Nodes)
                {
                    if (oNode.Text == str)
                        isGateWayRepeat = true;
                }
            }
            // Device responses are handled on this same UI thread only after the handler returns.
            // oNodeChild and isGateWayRepeat are therefore final before any node is added.
            if (!isGateWayRepeat)
                oNodeChild = oNodeHead.Nodes.Add(cbMQTTServerIP.Text, cbMQTTServerIP.Text);

            // The button is relabelled "refresh device list" after the first request.
            btnDeviceListRefresh.Text = "刷新设备列表";
        }

        /// <summary>
        /// Requests scene information with command 805 on the topic "test". The reply arrives as
        /// GetInfo_Respon and is turned into scene objects. A non-green btncnn stops the request.
        /// </summary>
        private void btnSceneGetInfo_Click(object sender, EventArgs e)
        {
            if (btncnn.BackColor != Color.Green)
            {
                MessageBox.Show("请先连接网关");
                return;
            }
            string payload = "{\"Cluster_ID\":0,\"Command\":805}";
            var message = new MqttApplicationMessageBuilder()
            .WithTopic("test")
            .WithPayload(payload)
            .WithAtMostOnceQoS()
            .WithRetainFlag(false)
            .Build();

            mqttClient.PublishAsync(message);
            Semessagenum++;
        }
        /// <summary>
        /// Adds the current gateway's model to the aggregate once per gateway IP. It then advances
        /// the sid head and resets the light and curtain counters so the next gateway's sids do not
        /// collide, and disables itself until the next refresh.
        /// </summary>
        private void btnAddJson_Click(object sender, EventArgs e)
        {
            // The aggregate and its list are created on the first add only.
            if (isthefisttimetoaddzigbeegatefalse)
            {
                uidinfoZigbeeAll = new UIDInfoForUploadZigbeeUsed();
                uidinfoZigbeeAll.gatewaysInfo = new List<UIDInfoForUploadZigbee>();
                isthefisttimetoaddzigbeegatefalse = false;
            }

            bool isrepeat = false;
            if (uidinfoZigbeeAll.gatewaysInfo != null)
            {
                // A linear scan by gateway IP. Any match marks the gateway as already added.
                for (int i = 0; i < uidinfoZigbeeAll.gatewaysInfo.Count; i++)
                {
                    if (uidInfoZigbee.gatewayIpAddress == uidinfoZigbeeAll.gatewaysInfo[i].gatewayIpAddress)
                        isrepeat = true;
                }
            }
            if (!isrepeat)
            {
                if (uidInfoZigbee != null)
                {
                    if (uidinfoZigbeeAll.gatewaysInfo == null)
                        uidinfoZigbeeAll.gatewaysInfo = new List<UIDInfoForUploadZigbee>();
                    // The home ID is taken at add time. Send and export set it again from the text
                    // box.
                    uidinfoZigbeeAll.homeId = tbHomeID.Text;
                    uidinfoZigbeeAll.gatewaysInfo.Add(uidInfoZigbee);
                    // The next gateway's sids start with "10075301" instead of "10075300".
                    iSidHeadForZigbee++;
                    // The light and curtain counters restart at 1. The scene and security counters
                    // keep counting.
                    iTargetNumForZigbeeLight = 1;
                    iTargetNumForZigbeeCurtain = 1;
                    btnAddJson.Text = "Json已添加当前网关";
                }
                else
                {
                    // No refresh has run yet, so there is no model to add.
                    btnAddJson.Text = "搜索设备后请重试";
                }
            }
            else
            {
                btnAddJson.Text = "Json已存在当前网关";
            }
            // Disabled whatever the outcome. btnDeviceListRefresh_Click enables it again.
            btnAddJson.Enabled = false;
        }
        //tcp server
        private void btnTCPConnect_Click(object sender, EventArgs e)
        {
            //几个判断
            if (tbMMIp.Text == null || tbMMIp.Text == "")
                if (tbMMIp.Text.Length < 6)
                {
                    // Shown only when the address box is empty, since the inner length test is
                    // reached only then.
                    MessageBox.Show("请填写魔镜的IP地址");
                    return;
                }
            // Kept in the field, so the address used for the connection stays available after the
            // box is edited.
            strMagicMirrorIp = tbMMIp.Text;
            try
            {
                // Set before connecting so a success already shows "Connected". A failure
                // overwrites it in the catch.
                btnTCPConnect.Text = "Connected";
                // A blocking connect on the UI thread. A green BackColor afterwards is what
                // btnSendJsonToMM_Click checks.
                clientSocket.Connect(strMagicMirrorIp, iMagicMirrorPort);
                btnTCPConnect.BackColor = Color.Green;
            }
            catch
            {
                btnTCPConnect.Text = "Connect Failed";
                btnTCPConnect.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Resets the button color, shuts down and closes the socket, and creates a new unconnected
        /// socket, so Connect can be used again.
        /// </summary>
        private void btnTCPDisc_Click(object sender, EventArgs e)
        {
            btnTCPConnect.BackColor = Color.SteelBlue;
            try
            {
                // Shutdown fails on a socket that never connected. That error is ignored so the
                // close and replacement still run.
                clientSocket.Shutdown(SocketShutdown.Both);
            }
            catch
            { }
            try
            {
                clientSocket.Close();
            }
            catch
            { }
            // The replacement is required because a closed Socket cannot be reconnected.
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            btnTCPConnect.Text = "Connect";
        }
        /// <summary>
        /// Serializes the aggregate with the current home ID and sends it over the TCP connection.
        /// It does nothing while no gateway has been added.
        /// </summary>
        private void btnSendJsonToMM_Click(object sender, EventArgs e)
        {
            //几个判断
            if (tbMMIp.Text == null || tbMMIp.Text == "")
                if (tbMMIp.Text.Length < 6)
                {
                    MessageBox.Show("请填写魔镜的IP地址");
                    return;
                }
            // The green color set by a successful connect is the only connection check.
            if (btnTCPConnect.BackColor != Color.Green)
            {
                MessageBox.Show("未连接");
                return;
            }
            // Returns silently until btnAddJson_Click has created the aggregate.
            if (uidinfoZigbeeAll == null)
                return;
            uidinfoZigbeeAll.homeId = tbHomeID.Text;
            // ZigbeeClass.ObjectToJson produces the text that is sent. The export uses the same
            // call.
            string str = ZigbeeClass.ObjectToJson(uidinfoZigbeeAll);
            TcpMessage(str);
        }
        /// <summary>
        /// Sends the text as UTF-8, then reads the reply in 4096-byte chunks with a 3-second
        /// timeout, stopping at the first short read. Errors are shown in a message box, and the
        /// collected bytes are decoded with Encoding.Default.
        /// </summary>
        private void TcpMessage(String msg)
        {
            if (msg == null)
                return;
            string str = msg;
            string rec = string.Empty;
            //发送请求。  
            clientSocket.Send(Encoding.UTF8.GetBytes(msg));
            //接收响应。  
            clientSocket.ReceiveTimeout = 3000;
            // Collects bytes across reads, so a reply split over several Receive calls is joined
            // in order.
            List<byte> data = new List<byte>();
            byte[] arrRecvmsg = new byte[1024 * 4];
            int length = 0;
            try
            {
                // Example: a 5000-byte reply read as 4096 + 904 bytes takes two passes and stops
                // after the 904-byte read.
                while ((length = clientSocket.Receive(arrRecvmsg)) > 0)
                {
                    for (int i = 0; i < length; i++)
                    {
                        data.Add(arrRecvmsg[i]);
                    }

                    // A read shorter than the buffer is taken as the end of the reply. A reply of
                    // exactly 4096 bytes leads to one more Receive, which waits up to the 3-second
                    // timeout.
                    if (length < arrRecvmsg.Length)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A timeout or socket error is shown in full in a message box. Whatever bytes
                // arrived before it are still decoded below.
                MessageBox.Show(ex.ToString());
            }

            //将字节数组转换为字符串。  
            if (data.Count > 0)
            {
                // Decoded only when at least one byte arrived.
                rec = Encoding.Default.GetString(data.ToArray(), 0, data.Count);
            }

        }
        /// <summary>
        /// Writes the aggregate as JSON to a file chosen by the user. Nothing happens before a
        /// gateway has been added.
        /// </summary>
        private void btnExportJsonForZigbee_Click(object sender, EventArgs e)
        {
            if (uidinfoZigbeeAll != null)
                uidinfoZigbeeAll.homeId = tbHomeID.Text;
            else
                return;
            string str = ZigbeeClass.ObjectToJson(uidinfoZigbeeAll);

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "JSON|*.json";
            // The suggested name is "10075300" with the .json filter. It does not follow later
            // increments of the sid head.
            sfd.FileName = sSidHeadForZigbee;
            if (sfd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            string pth = sfd.FileName;
            // StreamWriter with a path creates the file or overwrites an existing one. The text is
            // written in one call and the file is then closed.
            StreamWriter writer = new StreamWriter(pth);
            writer.Write(str);
            writer.Close();
            writer.Dispose();
        }

    }
}
