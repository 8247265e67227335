/*
 * Opens a broadcast UDP socket on the local IP and sends gateway-search requests to multicast and
 * broadcast addresses. A raw capture socket, with the UDP async receive chain as fallback, feeds
 * parsed search replies into UDPReceive.SearchQueue. It also frames topic-plus-JSON commands and
 * delivers them to a gateway over MQTT, TLS or plain TCP. The waiting send registers a WaitSession
 * in the gateway's myWaitParam list, re-sends until that entry's watiforResponse turns false or
 * the retry limit is hit, then removes the entry. The static hjSocket and row are shared by every
 * method here, so IniTheSocket must run before SearchAGateWay or SendBufToRemote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using System.Diagnostics;
using CommonUserControl;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using DeviceCommon.Zigbee;
namespace DeviceCommon
{
    #region PubClass
        ///PubClass
        

     public class WaitSession : IDisposable
        {

        /// <summary>
        /// Each instance stands for one pending request in a gateway's myWaitParam list.
        /// FinalTcpSendArray finds it again by MessageID plus gateway id or oid, polls
        /// watiforResponse while waiting, and reads strContext as the reply body once the wait
        /// ends.
        /// </summary>
        public WaitSession()
        { }
        /// <summary>
        /// The finalizer runs the same cleanup with disposing false, so myAppSession is still
        /// disposed when Dispose was never called explicitly.
        /// </summary>
        ~WaitSession()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // Cleanup runs first and finalization is suppressed afterwards, so an explicit Dispose
            // is not followed by a second cleanup from the finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The attached AppSession is the only resource this class releases; a null session
            // makes disposal a no-op whatever disposing is.
            if (myAppSession != null)
                myAppSession.Dispose();
        } 
         private byte _waitNetid = 0;
        private byte _waitDevid = 0;
        private int _waitCommand = 0;
        /// <summary>
        /// Starts as true, so a freshly created session counts as still awaiting its reply until
        /// some code sets it to false.
        /// </summary>
        private bool _watiforResponse = true;
        public string strTopic { get; set; }
        public string DeviceAddr { get; set; }
        public string strCheckIPAddress { get; set; }
        public byte EndPoint { get; set; }

        /// <summary>
        /// Compared with the id passed to FinalTcpSendArray, so a second call with the same id and
        /// gateway reuses the existing entry instead of adding a duplicate.
        /// </summary>
        public string MessageID { get; set; }

        /// <summary>
        /// Filled from the gateway's objects.gatewayId when FinalTcpSendArray creates the entry;
        /// the reuse check compares this value with the device MAC string.
        /// </summary>
        public string gw_id { get; set; }
        /// <summary>
        /// Holds the slave gateway oid in MQTT mode and is empty otherwise; a matching non-empty
        /// value also lets an existing entry be reused.
        /// </summary>
        public string strOid { get; set; }
         public string gw_idTmp { get; set; }
        public string gw_mac { get; set; }
        public string gw_macTmp { get; set; }
        /// <summary>
        /// Reply body handed back to the caller's strContext when the wait ends with
        /// watiforResponse false.
        /// </summary>
        public string strContext { get; set; }
        /// <summary>
        /// Disposed together with this object, so the WaitSession owns the session it is given.
        /// </summary>
        public AppSession myAppSession { get; set; }

        #region 3字节指令定义
        #region 继电器控制
        public byte bytParam1 { get; set; }
        public byte bytParam2 { get; set; }
        public byte bytParam3 { get; set; }
        public byte bytParam4 { get; set; }
        public byte bytParam5 { get; set; }
        public bool isCheckF5orF8 { get; set; }
        #endregion
        #region 判断是否有参数回复
        public bool IsCheckParam1 { get; set; }
        public bool IsCheckParam2 { get; set; }
        public bool IsCheckParam3 { get; set; }
        public bool IsCheckParam4 { get; set; }
        public bool IsCheckParam5 { get; set; }
        public byte waitNetid { get => _waitNetid; set => _waitNetid = value; }
        public byte waitDevid { get => _waitDevid; set => _waitDevid = value; }
        public int waitCommand { get => _waitCommand; set => _waitCommand = value; }
        /// <summary>
        /// FinalTcpSendArray sets this true right before sending and keeps polling it; the wait
        /// counts as answered once it becomes false.
        /// </summary>
        public bool watiforResponse { get => _watiforResponse; set => _watiforResponse = value; }
        #endregion
        #endregion
    }
    #endregion

    #region HDLUDP
    public class KNXUDP
    {
        /// <summary>
        /// Shared broadcast UDP socket bound to the local IP on port 8585. It stays null until
        /// IniTheSocket succeeds and is reset to null when binding fails; sends, the async receive
        /// chain and the close logic all read it.
        /// </summary>
        private static Socket hjSocket = null;
        /// <summary>
        /// Raw capture socket created lazily by StartReceive and reused afterwards; closehjSocket
        /// closes it together with the UDP socket.
        /// </summary>
        private static RowSocket row= null;


        #region UDP
        /// <summary>
        /// UDP的异步发送
        /// </summary>
        /// <param name="iar"></param>
        static void OnEndSendCallback(IAsyncResult iar)
        {
            // Errors from EndSendTo, for example when the socket was closed while a send was still
            // in flight, are swallowed, so a failed broadcast is never reported.
            try
            {

                if (hjSocket != null)
                    hjSocket.EndSendTo(iar);
            }
            catch
            { }
        }

        //异步的接受数据
        private static void OnRecvCallback(IAsyncResult ar)
        {

            // A null socket means it was closed or never opened; the callback then does nothing
            // and no further receive is posted, which ends the chain.
            if (hjSocket!=null)
            {
                bool posted = false;
                try
                {
                    if (ar.AsyncState is AppSession)
                    {
                        AppSession session = (AppSession)ar.AsyncState;
                        // EndReceiveFrom overwrites UdpEndPoint with the sender's address and
                        // returns the number of bytes actually received.
                        session.ReceiveLength = session.WorkSocket.EndReceiveFrom(ar, ref session.UdpEndPoint);
                        session.ReceivedTime = DateTime.Now;
                        // Trims the fixed-size buffer to the received length, so a 40-byte
                        // datagram leaves a 40-byte BytesData.
                        session.BytesData = session.BytesData.Take(session.ReceiveLength).ToArray();
                        // The next receive is posted before the packet is handled, so time spent
                        // in RevBuf does not hold up the next datagram; posted records that the
                        // chain already continues.
                        StarAsyncDataReceive();
                        posted = true;
                        RevBuf(session);

                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex);
                    // When the failure happened before the next receive was posted and the session
                    // still belongs to the current socket, a fresh receive restarts the chain.
                    // Sessions from an earlier, replaced socket are ignored so two chains don't
                    // run at once.
                    if (!posted && ar.AsyncState is AppSession && ((AppSession)ar.AsyncState).WorkSocket == hjSocket)
                    {
                        try
                        {
                            StarAsyncDataReceive();
                        }
                        catch (Exception ex2)
                        {
                            Debug.WriteLine(ex2);
                        }
                    }
                }
            }
        }

        #endregion
        private static void StarAsyncDataReceive()
        {
            // Every receive gets its own AppSession and a buffer of CommonHelper.Len_Receive_Buf
            // bytes, passed as the async state so OnRecvCallback can recover both.
            AppSession so = new AppSession();
            so.WorkSocket = hjSocket;
            // Any address with port 0 only gives BeginReceiveFrom an endpoint to fill;
            // EndReceiveFrom replaces it with the real sender.
            so.UdpEndPoint = new IPEndPoint(IPAddress.Any, 0);
            so.BytesData = new byte[CommonHelper.Len_Receive_Buf];

            hjSocket.BeginReceiveFrom(so.BytesData, 0,
                 so.BytesData.Length,
                 SocketFlags.None,
                 ref so.UdpEndPoint,
                 new AsyncCallback(OnRecvCallback),
                 so
            );
        }

        public static void RevBuf(AppSession session)
        {

            string strSelectString = "HDLMIRACLE";
            if (session == null) return;
            if (session.BytesData == null) return;
            if (session.BytesData.Length <= 10) return;
            // Reads ten bytes starting at offset 4 and compares them with the marker text; only
            // packets carrying it are handed to DealWithRevDatas, all others are dropped silently.
            string strTmp = Encoding.Default.GetString(session.BytesData, 4, 10);
            if (strTmp == strSelectString)
            {
                DealWithRevDatas(session);
            }
        }

        private static void DealWithRevDatas(AppSession session)
        {
            try
            {

            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 关闭Socket
        /// </summary>
        private static void closehjSocket()
        {
            try
            {
                // Shutdown and Close run only for a bound socket. hjSocket keeps its reference
                // here; IniTheSocket replaces it with a new instance. Any error while closing
                // either socket is ignored.
                if (hjSocket != null)
                {
                    if (hjSocket.IsBound)
                    {
                        hjSocket.Shutdown(SocketShutdown.Both);
                        hjSocket.Close();
                    }
                }
                if (row != null)
                    row.Close();

            }
            catch
            { }
        }

        /// <summary>
        /// 初始化Socket
        /// </summary>
        public static void IniTheSocket(bool isStartRawSocket=true)
        {
            try
            {
                // The first call creates and binds the socket. Enabling Broadcast is what lets
                // SendTo reach the limited broadcast address without a socket error.
                if (hjSocket == null)
                {
                    hjSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);//UDP方式 广播方式

                    hjSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                    // A missing or invalid CommonHelper.myLocalIP makes IPAddress.Parse throw,
                    // which sends control to the catch block; a port already taken by another
                    // process fails the same way at Bind.
                    EndPoint point = new IPEndPoint(IPAddress.Parse(CommonHelper.myLocalIP), 8585);
                    hjSocket.Bind(point);
                }
                else
                {
                    //关闭后再开一次
                    closehjSocket();
                    // A later call closes both sockets and pauses three seconds before binding the
                    // same address and port again, giving the old socket time to release them; a
                    // bind that still fails ends up in the catch path.
                    Thread.Sleep(3000);
                    hjSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);//UDP方式 广播方式

                    hjSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                    EndPoint point = new IPEndPoint(IPAddress.Parse(CommonHelper.myLocalIP), 8585);
                    hjSocket.Bind(point);
                }



            }
            catch
            {
                // On any failure the socket is set to null, so senders and the receive callback
                // treat it as absent. A hint dialog is shown, then FrmCheckGateWayPort checks the
                // UDP port, and its own dialog opens only when that check listed at least one row.
                hjSocket = null;

                FrmHint frmhit = new FrmHint(ControlCommonCscont.myLanguageList[5].CurrentDisplay, System.Windows.Forms.DialogResult.OK);
                frmhit.ShowDialog();

                #region 自动检查出是否被占用
                FrmCheckGateWayPort frmCheck = new FrmCheckGateWayPort();
                frmCheck.checkUDPPort();
                if (frmCheck.dgvPro.RowCount > 0)
                {
                    frmCheck.ShowDialog();
                }
                #endregion


            }
            // Runs even after a failed bind; StartReceive then depends on the raw socket alone,
            // because the UDP fallback is skipped while hjSocket is null.
            if (isStartRawSocket)
                StartReceive();
        }
        /// <summary>
        /// 将byte数组转换为字符串 ABAB
        /// </summary>
        /// <param name="InBytes"></param>
        public static string ByteToString(byte[] InBytes)
        {
            // A null array gives null, and an empty array gives an empty string.
            if (InBytes == null)
            {
                return null;
            }

            string StringOut = "";
            for (int i = 0; i < InBytes.Length; i++)
            {
                // Each byte becomes two uppercase hex digits plus a space, so { 0x0A, 0xFF }
                // yields "0A FF " with a trailing space.
                StringOut = StringOut + String.Format("{0:X2}" + " ", InBytes[i]);
            }
            return StringOut;
        }

        private static void StartReceive()
        {
            // The raw socket object is created once and kept for later calls.
            if (row == null)
            {
                row = new RowSocket();
            }
            // When the raw socket cannot be created and bound on the local IP, the UDP socket's
            // async receive chain is started instead, as long as hjSocket exists.
            if (!row.CreateAndBindSocket(CommonHelper.myLocalIP))
            {
                EndPoint point = new IPEndPoint(IPAddress.Any, 0);
                if (hjSocket != null)
                    StarAsyncDataReceive();

            }
            // Packets captured by the raw socket are delivered to row_OnPacketArrival, which does
            // the parsing.
            row.OnPacketArrival += row_OnPacketArrival;
            row.Run();
        }

        private static void row_OnPacketArrival(object sender, RowSocket.PacketArrivedEventArgs e)
        {
            // Only UDP packets whose sender is an AppSession are parsed, and their payload is
            // decoded as UTF-8 text.
            if (e.Protocol == "UDP")
            {
                if (sender is AppSession)
                {
                    string strTmp = Encoding.UTF8.GetString((sender as AppSession).BytesData); 
                    // Payloads starting with "hex" are skipped. Others must be a header block, a
                    // blank line and a body, such as "Topic:x\r\nLength:5\r\n\r\n{...}".
                    if(!strTmp.StartsWith("hex"))
                    {
                        // Splitting on the blank line gives the header as the first part and the
                        // body as the second; at least two non-empty parts are required, and the
                        // body is stored in the session's strContext.
                        List<string> listrevData = strTmp.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        listrevData = listrevData.Where(s => !string.IsNullOrEmpty(s)).ToList();
                        if(listrevData.Count>1)
                        {
                            string strTop = listrevData[0];

                            (sender as AppSession).strContext= listrevData[1];
                            // The header has to contain at least two non-empty lines, such as the
                            // Topic and Length lines, before its topic is checked.
                            List<string> listrevDataInfo = strTop.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            listrevDataInfo = listrevDataInfo.Where(s => !string.IsNullOrEmpty(s)).ToList();
                            if(listrevDataInfo.Count>1)
                            {
                                if (strTop != null && strTop.Trim() != "")
                                {
                                    
 
                                    
                                    // Only replies whose header contains the gateway-search
                                    // response topic are queued into UDPReceive.SearchQueue; all
                                    // other topics are dropped here.
                                    if (strTop.Contains(GateWayCommon.searchGatewayResponseTopic))
                                    {
                                        UDPReceive.SearchQueue.Enqueue((AppSession)sender);  
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
        }
        #region 搜索网关
        /// <summary>
        /// Builds a search request with id "0" and a 13-digit timestamp, serializes it without null
        /// fields, and frames it through HDLUDP.CreatFinalSendContent without local encryption. The
        /// same frame is then sent repeatedly to a multicast and the broadcast address on port
        /// 8585.
        /// </summary>
        public static void SearchAGateWay()
        {


            DateTime now;
            DateTime lastTime;
            int icount = 0;

            UploadProjectInfoToClound.TopicObj mytopicObj = new UploadProjectInfoToClound.TopicObj();

            mytopicObj.id = "0"; //请求访问的id编号，唯一， 16^n （n>=13）,三个网关序列号组合加时间【重启后序列号清零】
            mytopicObj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString(); //13位时间戳；

            JsonSerializerSettings jsonSetting = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };


            string strJson = JsonConvert.SerializeObject(mytopicObj, Formatting.None, jsonSetting);
            string strTopic = DeviceCommon.GateWayCommon.searchGatewayTopic;
            byte[] buf = HDLUDP.CreatFinalSendContent(strTopic, strJson, false, "");
            // The sends come before the exit test. icount runs from 0 to 11, so each address
            // receives the frame twelve times, with eleven waits in between.
            while (true)
            {
                now = DateTime.Now;
                lastTime = DateTime.Now;
                SendBufToRemote(buf, "239.0.168.188", 8585);
                SendBufToRemote(buf, "255.255.255.255", 8585);
                if (icount > 10)
                    break;
                int count = 0;
                // Spins without sleeping until ControlCommonFunction.Compare between the two times
                // reaches 200, which blocks the calling thread for the whole search.
                while (count < 200)
                {
                    lastTime = DateTime.Now;
                    count = ControlCommonFunction.Compare(lastTime, now);
                }
                icount++;
            }


        }
        #endregion 
        #region GATEWAY
        /// <summary>
        /// Serializes JsonObj, or uses an empty string when it is null, and swaps the "gw_id"
        /// placeholder in the topic for the oid. The raw UTF-8 bytes go to TcpSendData without
        /// CreatFinalSendContent framing and with no socket or gateway, so only the MQTT path sends
        /// anything.
        /// </summary>
        public static void MQTTModeGetSlaveGatewayInfo(object JsonObj, string strTopic, string strOid)
        {
            JsonSerializerSettings jsonSetting = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore

            };
            string strTmp = "";
            if (JsonObj != null)
                strTmp = JsonConvert.SerializeObject(JsonObj, Formatting.None, jsonSetting);
            strTopic = strTopic.Replace("gw_id", strOid);
            byte[] buf = Encoding.UTF8.GetBytes(strTmp);
            TcpSendData(buf, strTopic, null, null, strOid);
        }
        public static void FinalTcpSendArray(Socket socket, string json, string strTopic, GateWayCommon GateWayCommonTmp)
        {
            // Fire-and-forget send: it builds the frame, sends it once and never waits for a
            // reply. The oid is set only in MQTT mode for a slave gateway, meaning objects.master
            // is the string "false".
            string newTopic = strTopic;
            string oid = "";
            if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
            {
                if (GateWayCommonTmp != null && GateWayCommonTmp.objects != null && GateWayCommonTmp.objects.master == "false")
                {
                    oid = GateWayCommonTmp.objects.oid;
                }
            }
            string devmac = "0000000000000000";
            // GateWayCommonTmp and its objects are dereferenced without a check, so both must be
            // non-null. The MAC is device_mac in upper case, or MAC with the dots removed when
            // device_mac is empty.
            devmac = GateWayCommonTmp.objects.device_mac.ToUpper();
            if (GateWayCommonTmp.objects.device_mac == "") devmac = GateWayCommonTmp.MAC.Replace(".", "");
            if (strTopic.Contains("gw_id") || strTopic.Contains("${gw_id}"))
            {
                string strGetwayId = "gw_id";
                // Every topic holding "${gw_id}" also contains "gw_id", so the longer form is
                // chosen first to replace the braces too. With oid "7", "a/${gw_id}/b" becomes
                // "a/7/b". MQTT uses the oid or the current remote gateway id, and local links use
                // the MAC.
                if (strTopic.Contains("${gw_id}"))
                    strGetwayId = "${gw_id}";
                if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
                {
                    if (oid != "")
                    {
                        newTopic = newTopic.Replace(strGetwayId, oid);
                    }
                    else
                    {
                        newTopic = newTopic.Replace(strGetwayId, CsConst.CurrentRemoteGateway.gatewayId.ToString()); 
                    }
                }
                else
                    newTopic = newTopic.Replace(strGetwayId, devmac);
            }



            bool bLocalSecret = false;
            // Local encryption applies only outside MQTT when isLocalEncrypt is "true". The secret
            // is used only when GetGatewaylocalSecret leaves a non-empty localSecret and
            // isUnlocalSecret is not set; otherwise an empty secret is passed with the flag still
            // true.
            if (GateWayCommonTmp.objects.isLocalEncrypt != null && GateWayCommonTmp.objects.isLocalEncrypt == "true"&& !(CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT))
                bLocalSecret = true;
            string strlocalSecret = "";
            if (bLocalSecret)
            {
                GateWayCommonTmp.GetGatewaylocalSecret();
                if (GateWayCommonTmp.localSecret != null && GateWayCommonTmp.localSecret != "" && !GateWayCommonTmp.isUnlocalSecret)
                {
                    strlocalSecret = GateWayCommonTmp.localSecret;
                }

            }


            byte[] buf = HDLUDP.CreatFinalSendContent(newTopic, json, bLocalSecret, strlocalSecret);


            TcpSendData(buf, newTopic, socket, GateWayCommonTmp, oid);

        }

        /// <summary>
        /// 最终要发送的地方
        /// </summary>
        /// <param name="strTopic"></param>
        /// <param name="socket"></param>
        /// <param name="JsonObj"></param>
        /// <returns></returns>
        public static bool FinalTcpSendArray(ref string strContext, Socket socket, object JsonObj, string id, string strTopic, GateWayCommon GateWayCommonTmp, bool isCheckTimeOut = true, byte[] arayTmp = null, int CheckTimOutTime = 3000)
        {
            // Returns true when a no-wait send went out, or when a reply cleared watiforResponse
            // before the retries ran out. Otherwise it returns false, including when
            // GateWayCommonTmp is null.
            bool sendSuccess = false;
            WaitSession mywaitst = null;
            try
            {
                if (GateWayCommonTmp != null)
                {
                    byte byrun = 0;
                    bool isDone = false;
                    //查看缓存连接中是否有该连接，如果有则发送，没有则添加一个再发送
                    //当没密钥要触发获取密钥的值
                    while (true)
                    {
                        // Before each full attempt that waits for a reply, RunTcpReceiveDel is
                        // called for this gateway with 0; "hex" sends and no-wait sends skip it.
                        if (isCheckTimeOut && strTopic != "hex")
                            GateWayCommon.RunTcpReceiveDel(GateWayCommonTmp, 0);

                        JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        };
                        string strJson = "";
                        if (JsonObj != null)
                            strJson = JsonConvert.SerializeObject(JsonObj, Formatting.None, jsonSetting);

                        #region KNX的透传指令的处理
                        string netTmp = strTopic;
                        string oid = "";
                        // KNX pass-through: the two knxDriverDown read and write topics become the
                        // bare knxDriverDown topic, with the operation moved into the body. A
                        // write with body {"a":1} is sent as "tele_route/write:{"a":1}".
                        if (netTmp == GateWayCommon.knxDriverDown + "tele_route/read:" || netTmp == GateWayCommon.knxDriverDown + "tele_route/write:")
                        {
                            if (netTmp == GateWayCommon.knxDriverDown + "tele_route/write:")
                                strJson = "tele_route/write:" + strJson;
                            else
                                strJson = "tele_route/read:" + strJson;
                            netTmp = GateWayCommon.knxDriverDown;
                        }
                        #endregion

                        #region zigbee和zigbee的透传指令的处理
                        // The listed Zigbee topic names are replaced with the Zigbee master down
                        // topic, or for an MQTT slave gateway with zigbeeSlaveDown plus the oid.
                        // The local oid stays empty in this branch, so later substitution uses the
                        // current remote gateway id.
                        if (strTopic == ZigbeeEnum.ZigbeeTopDefine.SearchNewDevice.ToString() || strTopic == ZigbeeEnum.ZigbeeTopDefine.GetDeviceInfo.ToString() ||
                            strTopic == ZigbeeEnum.ZigbeeTopDefine.GetDeviceStatus.ToString() || strTopic == ZigbeeEnum.ZigbeeTopDefine.SetWritableValue.ToString() ||
                            strTopic == ZigbeeEnum.ZigbeeTopDefine.GetDeviceBind.ToString() || strTopic == ZigbeeEnum.ZigbeeTopDefine.SetBind.ToString() ||
                            strTopic == ZigbeeEnum.ZigbeeTopDefine.RemoveBind.ToString() || strTopic == ZigbeeEnum.ZigbeeTopDefine.ClearBindInfo.ToString() ||
                             strTopic == ZigbeeEnum.ZigbeeTopDefine.GetDeviceMACDeviceList.ToString())
                        {
                            netTmp = GateWayCommon.zigbeeMasterDown;
                            if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
                            {
                                if (GateWayCommonTmp != null && GateWayCommonTmp.objects != null && GateWayCommonTmp.objects.master == "false")
                                {
                                    netTmp = GateWayCommon.zigbeeSlaveDown + GateWayCommonTmp.objects.oid;
                                }
                            }
                        }
                        else
                        {
                            if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
                            {
                                if (GateWayCommonTmp != null && GateWayCommonTmp.objects != null && GateWayCommonTmp.objects.master == "false")
                                {
                                    oid = GateWayCommonTmp.objects.oid;
                                }
                            }
                        }
                        #endregion

                        #region MyRegion原来的处理topic的地方
                        string devmac = "0000000000000000";
                        devmac = GateWayCommonTmp.objects.device_mac.ToUpper();
                        if (GateWayCommonTmp.objects.device_mac == "") devmac = GateWayCommonTmp.MAC.Replace(".", "");
                        // Raw "hex" sends skip placeholder substitution. Otherwise "gw_id" becomes
                        // the oid or the current remote gateway id under MQTT, and the device MAC
                        // on local links.
                        if (strTopic != "hex")
                        {
                            if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
                            {
                                if (oid != "")
                                {
                                    netTmp = netTmp.Replace("gw_id", oid);
                                }
                                else
                                {
                                    netTmp = netTmp.Replace("gw_id", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                                }
                            }
                            else
                                netTmp = netTmp.Replace("gw_id", devmac);
                        }
                        #endregion
                        // The resolved topic goes into CheckSecretTopic only when a reply is
                        // awaited and is cleared otherwise; CheckSecretTopicTmp is reset to 1 on
                        // every attempt.
                        if (isCheckTimeOut)
                            GateWayCommonTmp.CheckSecretTopic = netTmp;
                        else
                            GateWayCommonTmp.CheckSecretTopic = null;
                        GateWayCommonTmp.CheckSecretTopicTmp = 1;

                        bool bLocalSecret = false;
                        // Same local-encryption choice as the no-wait overload, evaluated again on
                        // each outer pass so a set isUnlocalSecret drops the secret.
                        if (GateWayCommonTmp.objects.isLocalEncrypt != null && GateWayCommonTmp.objects.isLocalEncrypt == "true"&&!(CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT))
                            bLocalSecret = true;
                        string strlocalSecret = "";
                        if (bLocalSecret)
                        {
                            GateWayCommonTmp.GetGatewaylocalSecret();
                            if (GateWayCommonTmp.localSecret != null && GateWayCommonTmp.localSecret != "" && !GateWayCommonTmp.isUnlocalSecret)
                            {
                                strlocalSecret = GateWayCommonTmp.localSecret;
                            }

                        }
                        byte[] buf = HDLUDP.CreatFinalSendContent(netTmp, strJson, bLocalSecret, strlocalSecret);
                        // A "hex" topic sends arayTmp exactly as given and discards the frame
                        // built just above.
                        if (strTopic == "hex")
                            buf = arayTmp;

                        //发送检查时间是否超时，如果超时则重发，最大重发3次，
                        //如果3次后还是超时则报错，返回超时

                        if (isCheckTimeOut)
                        {
                            // Looks for an existing entry with the same MessageID and either gw_id
                            // equal to the MAC or a matching non-empty oid; when several match,
                            // the last one wins.
                            foreach (WaitSession buf1 in GateWayCommonTmp.myWaitParam)
                            {
                                if (buf1 != null && buf1.MessageID == id &&
                                    ((buf1.gw_id != null && buf1.gw_id == devmac) || (oid != "" && buf1.strOid != null && buf1.strOid == oid)))
                                {
                                    mywaitst = buf1;
                                }
                            }

                            // No match means a new entry is added, filled with the gateway ids,
                            // MAC, oid and the caller's original topic.
                            if (mywaitst == null)
                            {
                                mywaitst = new WaitSession();
                                mywaitst.MessageID = id;
                                mywaitst.gw_id = GateWayCommonTmp.objects.gatewayId;
                                mywaitst.strOid = oid;
                                mywaitst.gw_idTmp = GateWayCommonTmp.gatewayIdTmp.ToString();
                                mywaitst.gw_mac = devmac;
                                mywaitst.gw_macTmp = GateWayCommonTmp.objects.device_mac;
                                mywaitst.strTopic = strTopic;
                                // Zigbee operation headers also pass their device address and
                                // endpoint to the entry.
                                if (JsonObj != null && JsonObj is GateWayCommon.ZigbeeOprationDataHeader)
                                {
                                    mywaitst.DeviceAddr = (JsonObj as GateWayCommon.ZigbeeOprationDataHeader).DeviceAddr;
                                    mywaitst.EndPoint = (JsonObj as GateWayCommon.ZigbeeOprationDataHeader).Epoint;
                                }
                                GateWayCommonTmp.myWaitParam.Add(mywaitst);
                            }
                        }
                        while (true)
                        {
                            try
                            {

                                // byrun is declared outside the outer loop, so it keeps counting
                                // across passes. From the second failure on, a pending clear
                                // request replaces byteList with a new list.
                                if (byrun >= 2)
                                {
                                    if (GateWayCommonTmp.isClearbyteListExpect)
                                    {
                                        GateWayCommonTmp.byteList = new List<byte>();
                                        GateWayCommonTmp.isClearbyteListExpect = false;
                                    }
                                }
                                // When a reply is awaited, leftover bytes in byteList are cleared
                                // before sending. An exception sets isClearbyteListExpect and
                                // retries; byrun values 1 to 3 retry, and 4 gives up.
                                if (isCheckTimeOut)
                                {

                                    if (GateWayCommonTmp != null)
                                    {
                                        if (GateWayCommonTmp.byteList.Count > 0)
                                            GateWayCommonTmp.byteList.Clear();
                                    }
                                }
                                GateWayCommonTmp.isClearbyteListExpect = false;
                                break;
                            }
                            catch
                            {
                                GateWayCommonTmp.isClearbyteListExpect = true;
                                byrun++;
                                if (byrun <= 3)
                                {
                                    continue;
                                }
                                break;
                            }
                        }
                        // Marks the entry as waiting before the first send, so a reply that clears
                        // it can only come after this point.
                        if (mywaitst != null)
                            mywaitst.watiforResponse = true;


                        // byrun1 starts at 1 and the limit check fires at 5, so a request is sent
                        // at most four times per pass, each followed by a full timeout when no
                        // reply comes.
                        int byrun1 = 1;
                        DateTime now;
                        DateTime lastTime;
                        bool isResend = false;



                        while (true)
                        {
                            if (byrun1 >= 5)
                            {
                                // When the retries run out while a local secret was in use and not
                                // yet abandoned, isUnlocalSecret is set and the outer loop repeats
                                // the whole send without the secret. Otherwise the call ends as
                                // failed with isDone set.
                                if (bLocalSecret && GateWayCommonTmp.localSecret != null && GateWayCommonTmp.localSecret != "" && !GateWayCommonTmp.isUnlocalSecret)
                                {
                                    GateWayCommonTmp.isUnlocalSecret = true;
                                    isResend = true;
                                    break;
                                }
                                sendSuccess = false;
                                isDone = true;
                                break;
                            }

                            TcpSendData(buf, netTmp, socket, GateWayCommonTmp, oid);

                            now = DateTime.Now;
                            lastTime = DateTime.Now;
                            if (isCheckTimeOut)
                            {
                                bool isTimeOut = false;
                                // Spins until watiforResponse turns false or the elapsed value
                                // from ControlCommonFunction.Compare reaches CheckTimOutTime,
                                // which is 3000 unless the caller passes another value.
                                while (mywaitst != null && mywaitst.watiforResponse)
                                {
                                    lastTime = DateTime.Now;
                                    int count = ControlCommonFunction.Compare(lastTime, now);
                                    if (count >= CheckTimOutTime)
                                    {
                                        isTimeOut = true;
                                        break;
                                    }
                                }
                                // A timeout counts one more attempt and sends again. Leaving the
                                // wait without a timeout means a reply arrived, and the break
                                // below ends the retry loop.
                                if (isTimeOut)
                                {
                                    byrun1++;
                                    continue;
                                }
                            }
                            else
                            {
                                // No-wait mode: the entry is marked answered and the call reports
                                // success straight after the single send.
                                if (mywaitst != null)
                                    mywaitst.watiforResponse = false;
                                sendSuccess = true;
                                isDone = true;
                            }
                            break;
                        }
                        // isResend restarts the outer loop, which rebuilds the frame and repeats
                        // all the retries without the local secret.
                        if (isResend)
                            continue;
                        break;

                    }

                    // Success through a reply needs isDone false, which excludes both the no-wait
                    // path and a timeout failure. The gateway is then marked online, the
                    // search-after-IP-change flag is cleared, and the reply body is copied to
                    // strContext.
                    if (!isDone && mywaitst != null && mywaitst.watiforResponse == false)
                    {
                        if (isCheckTimeOut && GateWayCommonTmp != null)
                        {
                            GateWayCommonTmp.DeviceOnlineStatus = true;
                            GateWayCommonTmp.isNeedSearchGatewayAfterChangeIP = false;
                        }
                        strContext= mywaitst.strContext;
                        sendSuccess = true;
                    }



                }

            }
            catch (System.Exception ex)
            {
                // Any exception is only logged, and sendSuccess keeps whatever value it had
                // reached.
                Debug.WriteLine(ex.ToString());
            }
            try
            {
                // Runs even after an exception. It walks backwards so RemoveAt does not shift
                // indices still to be visited, and removes null entries plus this call's own
                // WaitSession. A null gateway throws here and is ignored.
                for (int i = GateWayCommonTmp.myWaitParam.Count - 1; i >= 0; i--)
                {
                    if (GateWayCommonTmp.myWaitParam[i] == null)
                    {
                        GateWayCommonTmp.myWaitParam.RemoveAt(i);
                    }
                    else
                    {
                        if (mywaitst != null && GateWayCommonTmp.myWaitParam[i].Equals(mywaitst))
                        {
                            GateWayCommonTmp.myWaitParam.RemoveAt(i);
                        }
                    }
                }
            }
            catch
            { }
            return sendSuccess;
        }

        public static void TcpSendData(byte[] ArayTmp, string strTopic, Socket socket, GateWayCommon GateWayCommonTmp, string strOid = "")
        {
            // In MQTT mode the payload is always AES-encrypted with the current remote gateway's
            // aesKey before it is published; otherwise it goes out through the gateway's own TCP
            // or TLS connection.
            if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
            {
                byte[] senddataArray = ArayTmp;
                // Except for "hex" and the native driver topics, a text header is put in front. A
                // 12-byte payload on topic "a/b" becomes "Topic:a/b\r\nLength:12\r\n\r\n" followed
                // by those 12 bytes.
                if (strTopic != "hex"
                   && !strTopic.Contains("custom/native/knx/down")
                   && !strTopic.Contains("custom/native/modbusServer/down")
                   && !strTopic.Contains("custom/native/modbusServerHikvision/down")
                   && !strTopic.Contains("custom/native/zigbee/down")
                   && !strTopic.Contains("custom/native/HomeKit/down")
                   && !strTopic.Contains("custom/native/MerrytekSensor/down")
                   && !strTopic.Contains("custom/native/AirCircuitBreakerPlus/down"))
                {
                    string send1 = "Topic:" + strTopic + "\r\nLength:" + ArayTmp.Length.ToString() + "\r\n\r\n";
                    byte[] buf2 = Encoding.UTF8.GetBytes(send1);
                    senddataArray = new byte[buf2.Length + ArayTmp.Length];
                    buf2.CopyTo(senddataArray, 0);
                    Array.Copy(ArayTmp, 0, senddataArray, buf2.Length, ArayTmp.Length);
                }
                senddataArray = HDLUDP.AesEncryptByte(senddataArray, CsConst.CurrentRemoteGateway.aesKey);
                // A non-empty oid targets a slave gateway: sSlaveATopic plus the oid, or for
                // native driver topics the driver transfer topic with the driver name filled in
                // and the oid appended.
                if (strOid != "")
                {
                    var message = new MQTTnet.MqttApplicationMessage();
                    message.Topic = HDLUDP.sSlaveATopic + strOid;
                    if (strTopic.Contains("custom/native/knx/down"))
                        message.Topic = HDLUDP.sSlaveDriverTransTopic.Replace("my_Custom_Driver_Name", "knx") + strOid;
                    else if (strTopic.Contains("custom/native/HomeKit/down"))
                        message.Topic = HDLUDP.sSlaveDriverTransTopic.Replace("my_Custom_Driver_Name", "HomeKit") + strOid;
                   else if (strTopic.Contains("custom/native/modbusServer/down"))
                        message.Topic = HDLUDP.sSlaveDriverTransTopic.Replace("my_Custom_Driver_Name", "modbusServer") + strOid;
                   else if (strTopic.Contains("custom/native/modbusServerHikvision/down"))
                        message.Topic = HDLUDP.sSlaveDriverTransTopic.Replace("my_Custom_Driver_Name", "modbusServerHikvision") + strOid;
                   else if (strTopic.Contains("custom/native/zigbee/down"))
                        message.Topic = HDLUDP.sSlaveDriverTransTopic.Replace("my_Custom_Driver_Name", "zigbee") + strOid;
                   else if (strTopic.Contains("custom/native/AirCircuitBreakerPlus/down"))
                        message.Topic = HDLUDP.sSlaveDriverTransTopic.Replace("my_Custom_Driver_Name", "AirCircuitBreakerPlus") + strOid;
                   else if (strTopic.Contains("custom/native/MerrytekSensor/down"))
                        message.Topic = HDLUDP.sSlaveDriverTransTopic.Replace("my_Custom_Driver_Name", "MerrytekSensor") + strOid;
                    message.Payload = senddataArray; // 有效载荷，传乱码会导致收不到消息
                    message.QualityOfServiceLevel = MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce;
                    message.Retain = false;
                    // Published at least once and not retained; the returned task is not awaited,
                    // so the method returns before the publish has finished.
                    HDLUDP.mqttClient.PublishAsync(message);
                }
                else
                {
                    // Without an oid the framed, encrypted data goes to the link send topic, or to
                    // the master driver transfer topic for native driver topics.
                    var message = new MQTTnet.MqttApplicationMessage();
                    message.Topic = HDLUDP.sRENVETOLinkSendTopic;
                    if (strTopic.Contains("custom/native/knx/down"))
                        message.Topic = HDLUDP.sRENVETOMasterDriverTransSendTopic.Replace("my_Custom_Driver_Name", "knx");
                    else if (strTopic.Contains("custom/native/HomeKit/down"))
                        message.Topic = HDLUDP.sRENVETOMasterDriverTransSendTopic.Replace("my_Custom_Driver_Name", "HomeKit");
                else   if (strTopic.Contains("custom/native/modbusServer/down"))
                        message.Topic = HDLUDP.sRENVETOMasterDriverTransSendTopic.Replace("my_Custom_Driver_Name", "modbusServer");
                    else if (strTopic.Contains("custom/native/modbusServerHikvision/down"))
                        message.Topic = HDLUDP.sRENVETOMasterDriverTransSendTopic.Replace("my_Custom_Driver_Name", "modbusServerHikvision");
                    else if (strTopic.Contains("custom/native/zigbee/down"))
                        message.Topic = HDLUDP.sRENVETOMasterDriverTransSendTopic.Replace("my_Custom_Driver_Name", "zigbee");
                    else if (strTopic.Contains("custom/native/AirCircuitBreakerPlus/down"))
                        message.Topic = HDLUDP.sRENVETOMasterDriverTransSendTopic.Replace("my_Custom_Driver_Name", "AirCircuitBreakerPlus");
                    else if (strTopic.Contains("custom/native/MerrytekSensor/down"))
                        message.Topic = HDLUDP.sRENVETOMasterDriverTransSendTopic.Replace("my_Custom_Driver_Name", "MerrytekSensor");
                    message.Payload = senddataArray; // 有效载荷，传乱码会导致收不到消息
                    message.QualityOfServiceLevel = MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce;
                    message.Retain = false;
                    HDLUDP.mqttClient.PublishAsync(message);

                    // A second message is then published on strTopic itself, carrying the original
                    // unframed payload encrypted on its own, so each master send produces two
                    // messages.
                    ArayTmp = HDLUDP.AesEncryptByte(ArayTmp, CsConst.CurrentRemoteGateway.aesKey);
                    var message1 = new MQTTnet.MqttApplicationMessage();
                    message1.Topic = strTopic;
                    message1.Payload = ArayTmp; // 有效载荷，传乱码会导致收不到消息
                    message1.QualityOfServiceLevel = MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce;
                    message1.Retain = false;
                    HDLUDP.mqttClient.PublishAsync(message1);
                }
            }
            else
            {
                // A local send with no gateway object sends nothing. TLS is used only when
                // CsConst.isHoneyWell is set and tls_enable is "true"; otherwise the plain TCP
                // client is used.
                if (GateWayCommonTmp != null)
                {
                    if ( CsConst.isHoneyWell&&GateWayCommonTmp != null && GateWayCommonTmp.objects != null && GateWayCommonTmp.objects.tls_enable != null && GateWayCommonTmp.objects.tls_enable == "true")
                    {
                        // A missing or disconnected client is reconnected to
                        // IPAddressForConnectTmp on port 8586. When that fails, the method returns
                        // without sending or reporting the failure.
                        if (GateWayCommonTmp.tcpClientSsl == null && GateWayCommonTmp.objects != null)
                        {
                            if (!GateWayCommonTmp.TcpConnect(GateWayCommonTmp.IPAddressForConnectTmp, 8586))
                                return;

                        }
                        else if (GateWayCommonTmp.objects != null && !GateWayCommonTmp.tcpClientSsl.Connected)
                        {
                            if (!GateWayCommonTmp.TcpConnect(GateWayCommonTmp.IPAddressForConnectTmp, 8586))
                                return;
                        }

                        Byte[] readByf = new Byte[GateWayCommonTmp.tcpClientSsl.ReceiveBufferSize];
                        if (GateWayCommonTmp.objects != null && GateWayCommonTmp.tcpClientSsl.Connected)
                        {
                            // The data is written to the TLS stream and flushed, so it leaves
                            // right away instead of waiting in a buffer.
                            if (GateWayCommonTmp != null && GateWayCommonTmp.sslStream != null)
                            {
                                GateWayCommonTmp.sslStream.Write(ArayTmp);
                                GateWayCommonTmp.sslStream.Flush();
                            }
                        }
                    }
                    else
                    {
                        if (GateWayCommonTmp.tcpClient == null && GateWayCommonTmp.objects != null)
                        {
                            if (!GateWayCommonTmp.TcpConnect(GateWayCommonTmp.IPAddressForConnectTmp, 8586))
                                return;

                        }
                        else if (GateWayCommonTmp.objects != null && !GateWayCommonTmp.tcpClient.Connected)
                        {
                            if (!GateWayCommonTmp.TcpConnect(GateWayCommonTmp.IPAddressForConnectTmp, 8586))
                                return;
                        }

                        if (GateWayCommonTmp.objects != null && GateWayCommonTmp.tcpClient.Connected)
                        {

                            // The plain TCP path sends the whole array in a single Send call with
                            // no extra framing.
                            GateWayCommonTmp.tcpClient.Send(ArayTmp, ArayTmp.Length, SocketFlags.None);
                        }
                    }
                    

                }
            }

        }
        #endregion


        /// <summary>
        /// Starts an asynchronous send through the shared UDP socket; completion is handled by
        /// OnEndSendCallback.
        /// </summary>
        public static void SendBufToRemote(byte[] buf, string ip, int port)
        {

            try
            {

                // An unparsable IP or a null hjSocket throws here, and the exception is only
                // written to the debug output.
                EndPoint point = new IPEndPoint(IPAddress.Parse(ip), port);
                hjSocket.BeginSendTo(buf, 0, buf.Length, SocketFlags.None, point, new AsyncCallback(OnEndSendCallback), "Ok");
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
    #endregion
    #region RelayControl


    public  class  KNXUDPReceive
    {
        
        /// <summary>
        /// Shared static list of received backup packets, each holding a packet id and its raw
        /// bytes.
        /// </summary>
        public static ObservableCollection < GateBackUPReceive> BackupRecive = new ObservableCollection<GateBackUPReceive>();
        public class GateBackUPReceive
        {
            public int PackID { get; set; }
            public byte[] arayData { get; set; }
            /// <summary>
            /// Adds up the byte lengths of every stored packet and skips those without data. Arrays
            /// of 10 and 6 bytes plus one null entry give 16.
            /// </summary>
            public static int GetAllBackupRecive()
            {
                int allCount = BackupRecive.Where(p => p.arayData != null).Select(p => p.arayData).Sum(p => p.Length);
                return allCount;
            }
        }
       
    }

    #endregion
}
