/*
 * Moves bus frames between this PC and field devices over several transports. These are UDP
 * sockets on ports 6000, 6008 and 3671, a raw packet listener, TLS over TCP on port 9000, and an
 * MQTT client in cloud or custom mode. Outgoing calls build a frame with PackAndSend, and
 * SendBufToRemote picks the transport from CsConst.myRemoteConnecType. AddBufToSndList can also
 * register a WaitSession in the shared myWaitParam list and poll it until a reply arrives or its
 * retries run out. Every incoming path ends in RevBuf and DealWithRevDatas, which check the frame,
 * fill the UDPReceive queues and release waiters. KNX traffic is tunnelled separately.
 * IniTheSocket or a Sign*MqttServer call must run before anything is sent, because the sockets,
 * topics and client are static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using Newtonsoft.Json;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Protocol;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using static DeviceCommon.CsConst;
using static CommonUserControl.ControlCommonFunction;
using static CommonUserControl.ControlCommonCscont;

namespace DeviceCommon
{
    public partial class HDLUDP
    {
        #region MQTT变量

        /// <summary>
        /// MQTT客户端
        /// </summary>
        public static IMqttClient mqttClient;
        /// <summary>
        /// 等待发送的订阅主题
        /// </summary>
        private static string sWaitTopic = "";
        /// <summary>
        /// OTA升级时订阅的主题
        /// </summary>
        private static string sOTAProcess = "";
        /// <summary>
        /// RENVETO Link 发布的主题
        /// </summary>
        public static string sRENVETOLinkSendTopic = "";
        /// <summary>
        /// 发送主板总线主题
        /// </summary>
        public static string sRENVETOMasterDriverTransSendTopic = "";
        /// <summary>
        /// 发送奇异果总线主题
        /// </summary>
        public static string sSlaveATopic = "";
        /// <summary>
        /// 发送自定义总线主题
        /// </summary>
        public static string sSlaveDriverTransTopic = "";
        /// <summary>
        /// 控制模块发送总线主题
        /// </summary>
        public static string sSendBusTopic = "";
        /// <summary>
        /// 发送总线主题(旧的主题，在硬件主控3.12.008不支持，已经ota的可以发布)
        /// </summary>
        public static string sSendBusOldTopic = "";
        /// <summary>
        /// 控制模块发送KNX主题
        /// </summary>
        public static string sSendKnxTopic = "";
        /// <summary>
        /// 远程变更模块无线HDL总线设置主题
        /// </summary>
        private static string sRemoteEditTopic = "";
        /// <summary>
        /// 自定义模式默认订阅MQTT频道
        /// </summary>
        public static string sCustomMQTTSubscriptionDefaultTopic = "/BusToClient//Buspro";
        /// <summary>
        /// 自定义模式默认发布MQTT频道
        /// </summary>
        public static string sCustomMQTTPublishingDefaultTopic = "/ClientToBus//";
        /// <summary>
        /// 自定义模式自定义订阅MQTT频道
        /// </summary>
        public static string sCustomMQTTSubscriptionCustomTopic = "";
        /// <summary>
        /// 自定义模式自定义发布MQTT频道
        /// </summary>
        public static string sCustomMQTTPublishingCustomTopic = "";
        /// <summary>
        /// 是否正在连接自定义MQTT模式
        /// </summary>
        private static bool isCustomMQTTConnecting = false;

        /// <summary>
        ///配置编辑类
        /// </summary>
        private class EditRemoteConfig
        {
            /// <summary>
            /// SendBufToRemote serializes this with null values ignored and publishes it once per
            /// sign-in to sRemoteEditTopic. driver_name is "buspro", enable is "enable" and
            /// time_stamp is the value of CommonFunction.ConvertDateTimeLong13.
            /// </summary>
            public string driver_name { get; set; }
            public string time_stamp { get; set; }
            public string enable { get; set; }

            public EditRemoteConfig()
            {

            }
        }
        #endregion

        /// <summary>
        /// 等待发送的变量集合
        /// </summary>
        static List<WaitSession> myWaitParam = new List<WaitSession>();
        /// <summary>
        /// 接收数据的UDPClient
        /// </summary>
        private static Socket hjSocket;
        /// <summary>
        /// 接收酒店数据的UDPClient
        /// </summary>
        private static Socket HotelSocket;
        /// <summary>
        /// KNX接收数据的UDPClient
        /// </summary>
        private static Socket KnxSocket;
        /// <summary>
        /// 网络相关
        /// </summary>
        private static RowSocket row;
        /// <summary>
        /// Bound with the cdecl convention. P/Invoke loads crc.dll only on the first call of this
        /// entry point, so the library is needed only by code that actually calls Check_crc.
        /// </summary>
        [DllImport("crc.dll", EntryPoint = "Check_crc", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Check_crc(byte[] ptr, int len);
        /// <summary>
        /// 计算 ptr[0..len-1] 的校验码，写到 ptr[len](高)、ptr[len+1](低)；原由 crc.dll 提供
        /// </summary>
        public static int Pack_crc(byte[] ptr, int len)
        {
            // ConCRC writes the check bytes in place at ptr[len] and ptr[len+1], so ptr must be at
            // least len+2 bytes long. PackAndSend and DealWithRevDatas both allocate these two
            // trailing bytes before calling.
            Shared.CRC.ConCRC(ref ptr, 0, len);
            // The two written bytes are returned as one number, high byte first: 0x12 followed by
            // 0x34 gives 0x1234, which is 4660.
            return ptr[len] * 256 + ptr[len + 1];
        }

        /// <summary>
        /// 是否正在MQTT的KNX心跳回复
        /// </summary>
        private static bool isHadNotReceiveHeartbeatAck = false;
        /// <summary>
        /// 远程MQTT没收到心跳回复计数，如果增加到3，那么停止心跳
        /// </summary>
        private static int iDoesNotReceiveHeartbeatAckCount = 0;
        /// <summary>
        /// 发送KNX心跳包定时器
        /// </summary>
        private static System.Threading.Timer timerForKnxRemoteHeartbeat;
        /// <summary>
        /// MQTT模式是否远程KNx
        /// </summary>
        public static bool isKnxGatewayRemote { get; set; }
        /// <summary>
        /// 是否需要触发启动控制模块KNX心跳线程
        /// </summary>
        public static bool isNeedSendHeartbeatToKNX = false;
        /// <summary>
        /// KNX远程服务器IP地址
        /// </summary>
        private static string strKnxRemoteIp = "";
        /// <summary>
        /// KNX指定本地IP地址
        /// </summary>
        public static string strKnxLocalIp = "";
        /// <summary>
        /// KNX远程服务器传上来的数据临时存储
        /// </summary>
        private static byte[] arrayKnxRemoteTmp = new byte[0];
        /// <summary>
        /// 是否KNX远程过来的数据第一次填充
        /// </summary>
        private static bool isTheFirstTimeForKnxRemote = true;
        /// <summary>
        /// 远程变更配置状态
        /// </summary>
        private static bool isSendRemotEidtEnable { get; set; }

        #region "remote sub and pub"
        /// <summary>
        /// 连接到服务器
        /// </summary>
        public static async void SignMqttServer()
        {
            try
            {
                // Arms the one-off remote-edit publish. The first MQTT send without a topic in
                // SendBufToRemote publishes the enable message and clears this flag, so each
                // sign-in sends it exactly once.
                isSendRemotEidtEnable = true;
                //下面这行代码是远程变更无线HDL参数主题
                sRemoteEditTopic = string.Format("/user/{0}/custom/remoteconfig/edit", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                ////下面这行代码是远程订阅网关返回的主题
                sWaitTopic = $"/user/{CsConst.CurrentRemoteGateway.gatewayId.ToString()}/custom/#";
                ////下面这行代码是远程发布数据的的主题
                sSendBusTopic = string.Format("/user/{0}/custom/native/buspro/down", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                // Old-style bus topic. SendBufToRemote publishes every plain frame both here and
                // to sSendBusTopic, so a gateway listening on either topic layout gets it.
                sSendBusOldTopic = string.Format("{0}{1}{2}", "/ClientToBusGateWay/", CsConst.CurrentRemoteGateway.gatewayId.ToString(), "/Common/");
                // Frames sent with a topic name are wrapped with a Topic/Length text header and
                // published here, and are also published unwrapped on sSendBusTopic.
                sRENVETOLinkSendTopic = string.Format("/user/{0}/custom/native/a/down", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                sRENVETOMasterDriverTransSendTopic = string.Format("/user/{0}/custom/native/my_Custom_Driver_Name/down", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                // The two slave topics end with a trailing slash, unlike the other down topics.
                // Replies on topics containing "slaveoid" are matched against objects.oid in
                // GetGateWayCommonByGateWayId.
                sSlaveATopic = string.Format("/user/{0}/custom/native/a/down/slaveoid/", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                sSlaveDriverTransTopic = string.Format("/user/{0}/custom/native/my_Custom_Driver_Name/down/slaveoid/", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                // MqttSendDataToMqttServerForKNX publishes the tunnelled KNX frames and the start,
                // stop and heartbeat commands to this topic.
                sSendKnxTopic = string.Format("/user/{0}/custom/native/knx/down", CsConst.CurrentRemoteGateway.gatewayId.ToString());
                //下面这行代码是ota消息收到消息后回复的主题
                sOTAProcess = $"/user/{CsConst.CurrentRemoteGateway.homeId.ToString()}/app/ota/device/progress/up";
                var options = new MqttClientOptionsBuilder()
                    .WithClientId(CsConst.CurrentRemoteGateway.clientId)
                    .WithTcpServer(CsConst.CurrentRemoteGateway.url.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries)[1].Split(':')[0], Convert.ToInt32(CsConst.CurrentRemoteGateway.url.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries)[1].Split(':')[1])) //mqtt服务器
                    .WithCredentials(CsConst.CurrentRemoteGateway.userName, CsConst.CurrentRemoteGateway.passWord)  //用户名，密码
                    .WithCommunicationTimeout(new TimeSpan(0, 0, 15))  //超时时间
                    .WithKeepAlivePeriod(new TimeSpan(0, 0, 15)) //保持连接打开的期限值，KeepAlivePeriod 设置发送 PINGREQ 包的时间间隔（单位：秒）。
                    .Build();

                // A new client is created on every sign-in and the three handlers are attached to
                // it. Subscriptions are therefore made fresh each time, in MqttClient_Connected.
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.Connected += MqttClient_Connected;
                mqttClient.Disconnected += MqttClient_Disconnected;
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                // The method is async void, so the caller never waits for the connection. Success
                // shows up only through MqttClient_Connected. A failed connect lands in the catch,
                // which just writes a debug line, and the mode stays unchanged.
                await mqttClient.ConnectAsync(options);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 连接到自定义MQTT服务器
        /// </summary>
        public static async void SignCustomMqttServer()
        {
            try
            {
                // Tells MqttClient_Connected that this connection is the custom one. That handler
                // consumes the flag, switches the mode to CustomMQTT and subscribes to the custom
                // topic instead of the cloud topics.
                isCustomMQTTConnecting = true;
                // Here the url holds only host:port with no scheme, so "h:1883" splits directly
                // into host "h" and port 1883. A missing port throws and is only logged.
                var options = new MqttClientOptionsBuilder()
                    .WithClientId(CsConst.CurrentRemoteGateway.clientId)
                    .WithTcpServer(CsConst.CurrentRemoteGateway.url.Split(':')[0], Convert.ToInt32(CsConst.CurrentRemoteGateway.url.Split(':')[1])) //mqtt服务器
                    .WithCredentials(CsConst.CurrentRemoteGateway.userName, CsConst.CurrentRemoteGateway.passWord)  //用户名，密码
                    .WithCommunicationTimeout(new TimeSpan(0, 0, 15))  //超时时间
                    .WithKeepAlivePeriod(new TimeSpan(0, 0, 15)) //保持连接打开的期限值，KeepAlivePeriod 设置发送 PINGREQ 包的时间间隔（单位：秒）。
                    .Build();

                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.Connected += MqttClient_Connected;
                mqttClient.Disconnected += MqttClient_Disconnected;
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                await mqttClient.ConnectAsync(options);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 启动KNX UDP接收Socket
        /// </summary>
        public static void StartKnxSocket()
        {
            // Nothing happens until strKnxLocalIp names a local address, so the KNX bridge stays
            // off by default.
            if (strKnxLocalIp != null && strKnxLocalIp != "")
            {
                if (KnxSocket != null)
                {
                    CloseKnxSocket();
                    // CloseKnxSocket also disposes the heartbeat timer. The calling thread then
                    // blocks for 3 s before a new socket is bound to the same address and port.
                    Thread.Sleep(3000);
                }
                KnxSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                KnxSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                // Port 3671 is the standard KNXnet/IP port. DealWithKnxRevDatas sends the
                // unwrapped remote frames from this socket, so local KNX tools see them coming
                // from strKnxLocalIp:3671.
                IPEndPoint localipendpoint = new IPEndPoint(IPAddress.Parse(strKnxLocalIp), 3671);
                KnxSocket.Bind(localipendpoint);
                // isKnxGatewayRemote enables the forwarding block at the end of
                // row_OnPacketArrival. Resetting isTheFirstTimeForKnxRemote makes the next
                // forwarded packet send "start" before its data.
                isKnxGatewayRemote = true;
                isTheFirstTimeForKnxRemote = true;
                // A due time of 0 fires the first tick at once, then every 60000 ms. Ticks do
                // nothing until ChangeBufferForSendToKnxRemote sets isNeedSendHeartbeatToKNX.
                timerForKnxRemoteHeartbeat = new System.Threading.Timer(SendHeartBeatToKnxRemote, null, 0, 60000);
            }
        }
        /// <summary>
        /// 给KNx远程服务器发送心跳包
        /// </summary>
        public static void SendHeartBeatToKnxRemote(object obj)
        {
            // isHadNotReceiveHeartbeatAck is set after every heartbeat and cleared by a
            // "heartbeat_ack" message in MqttClient_ApplicationMessageReceived. Finding it still
            // set on a tick means the previous heartbeat went unanswered.
            if (isNeedSendHeartbeatToKNX)
            {
                if (isHadNotReceiveHeartbeatAck == true)
                {
                    // The counter is reset only when it passes 3, never on an ack. So the fourth
                    // tick that finds an unanswered heartbeat sends "stop", clears
                    // isNeedSendHeartbeatToKNX and disposes the timer, which ends all later ticks.
                    iDoesNotReceiveHeartbeatAckCount += 1;
                    if (iDoesNotReceiveHeartbeatAckCount > 3)
                    {
                        iDoesNotReceiveHeartbeatAckCount = 0;
                        isNeedSendHeartbeatToKNX = false;
                        byte[] buf = new byte[4];
                        buf = CommonFunction.StringToByte("stop");
                        // The "stop" text is sent through the same encrypted KNX topic as the
                        // tunnelled data.
                        MqttSendDataToMqttServerForKNX(buf);
                        timerForKnxRemoteHeartbeat.Dispose();
                    }
                }
                // The heartbeat below is still published on the tick that sent "stop". Setting the
                // pending flag afterwards means an ack must arrive before the next tick.
                byte[] heartBeatData = new byte[9];
                heartBeatData = CommonFunction.StringToByte("heartbeat");
                MqttSendDataToMqttServerForKNX(heartBeatData);
                isHadNotReceiveHeartbeatAck = true;
            }
        }
        /// <summary>
        /// 关闭MQTT连接
        /// </summary>
        public static void CloaseMqtt()
        {
            // DisconnectAsync is not awaited, so this returns before the connection closes.
            // MqttClient_Disconnected fires later on the library's thread.
            if (mqttClient != null)
                mqttClient.DisconnectAsync();
        }


        /// <summary>
        /// MQTT断开事发
        /// </summary>
        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {
            // isManulDisConnectMQTT marks a disconnect the user asked for. It is consumed here and
            // the mode falls back to Local instead of reconnecting.
            if (CsConst.isManulDisConnectMQTT)
            {
                CsConst.isManulDisConnectMQTT = false;
                CsConst.myRemoteConnecType = CsConst.RemoteConnecType.Local;
            }
            else
            {
                // Any other drop, such as network loss or the broker closing the session, starts
                // an immediate reconnect attempt.
                ReConnectMQTT();
            }
        }
        /// <summary>
        /// 重新连接MQTT
        /// </summary>
        private static void ReConnectMQTT()
        {
            // Custom mode reconnects with the same CurrentRemoteGateway settings through
            // SignCustomMqttServer.
            if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.CustomMQTT)
            {
                CloaseMqtt();
                SignCustomMqttServer();
            }
            else
            {
                // Cloud mode needs a signed-in account. It takes the aesKey of the first gateway
                // returned for the current home and then calls GetMQTTConnectInfo. Without an
                // account or gateways, or with a non-zero status, nothing is done and the client
                // stays disconnected.
                AccountInfo accountInfoTemp = CommonHelper.myAccountInfo.Where(p => p.isSignIned == true).FirstOrDefault();
                if (accountInfoTemp != null)
                {
                    List<UploadProjectInfoToClound.GetGatewayListRespone> mGatewayInfoList = UploadProjectInfoToClound.GetGateWayList(CsConst.CurrentRemoteGateway.homeId, accountInfoTemp);//获取网关列表
                    if (mGatewayInfoList != null && mGatewayInfoList.Count > 0)
                    {
                        CsConst.CurrentRemoteGateway.aesKey = mGatewayInfoList[0].aesKey;
                        int connectiStatus = UploadProjectInfoToClound.GetMQTTConnectInfo(accountInfoTemp);//获取mqtt连接信息
                        // Only status 0 leads to closing the old client and signing in again with
                        // the refreshed CurrentRemoteGateway data.
                        if (connectiStatus == 0)
                        {
                            CloaseMqtt();//关闭mqtt
                            SignMqttServer();//重新连接mqtt
                        }
                    }
                }
            }
        }
        /// <summary>
        /// MQTT连接成功事发
        /// </summary>
        private static void MqttClient_Connected(object sender, EventArgs e)
        {
            try
            {
                // topicTemp gets a value only in custom mode. The cloud branch subscribes to the
                // fixed topics built in SignMqttServer instead.
                string topicTemp = "";
                // The flag set by SignCustomMqttServer is consumed once here. A connection opened
                // through SignMqttServer always lands in MQTT mode.
                if (isCustomMQTTConnecting)
                {
                    CsConst.myRemoteConnecType = CsConst.RemoteConnecType.CustomMQTT;
                    isCustomMQTTConnecting = false;
                    // A configured custom subscription topic takes precedence over
                    // sCustomMQTTSubscriptionDefaultTopic.
                    if (sCustomMQTTSubscriptionCustomTopic != "")
                    {
                        topicTemp = sCustomMQTTSubscriptionCustomTopic;
                    }
                    else
                    {
                        topicTemp = sCustomMQTTSubscriptionDefaultTopic;
                    }
                }
                else
                    CsConst.myRemoteConnecType = CsConst.RemoteConnecType.MQTT;

                if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.CustomMQTT)
                {
                    // SubscribeAsync is not awaited, so a failed subscription is not seen by the
                    // catch below. Only exceptions thrown while starting the call are swallowed.
                    mqttClient.SubscribeAsync(new System.Collections.Generic.List<TopicFilter>
                    {
                        new TopicFilter(topicTemp, MqttQualityOfServiceLevel.AtMostOnce)
                    });
                }
                else
                {
                    // Cloud mode subscribes to the gateway's custom wildcard, OTA progress,
                    // service topics, the old bus topic and the password-change topic.
                    // MqttClient_ApplicationMessageReceived tells them apart by substring tests on
                    // the topic.
                    mqttClient.SubscribeAsync(new System.Collections.Generic.List<TopicFilter>
                    {
                        new TopicFilter(sWaitTopic, MqttQualityOfServiceLevel.AtMostOnce), //订阅每个设备的回复主题
                        new TopicFilter(sOTAProcess, MqttQualityOfServiceLevel.AtMostOnce),  //订阅OTA主题
                        new TopicFilter("/base/"+CsConst.CurrentRemoteGateway.gatewayId.ToString()+"/thing/service/#",
                        MqttQualityOfServiceLevel.AtMostOnce),  //订阅网关更改IP主题
                        new TopicFilter(string.Format("{0}{1}{2}", "/BusGateWayToClient/", CsConst.CurrentRemoteGateway.gatewayId.ToString(), "/Common"),
                        MqttQualityOfServiceLevel.AtMostOnce),  //订阅旧的网关总线主题
                        new TopicFilter(String.Format("/user/{0}/custom/mqtt/secret/change",CsConst.CurrentRemoteGateway.gatewayId.ToString()),
                        MqttQualityOfServiceLevel.AtMostOnce),  //订阅网关更改MQTT密码主题
                    });
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// MQTT收到数据事发
        /// </summary>
        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            try
            {
                // In custom mode a message is accepted only when its topic is contained in one of
                // the configured subscription strings; a message on exactly "/BusToClient//Buspro"
                // matches the default. The payload is decrypted only when an aesKey is set,
                // otherwise it is used as received.
                if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.CustomMQTT)
                {
                    if (sCustomMQTTSubscriptionDefaultTopic.Contains(e.ApplicationMessage.Topic) || sCustomMQTTSubscriptionCustomTopic.Contains(e.ApplicationMessage.Topic))
                    {
                        byte[] BytesData = e.ApplicationMessage.Payload;
                        if (CsConst.CurrentRemoteGateway.aesKey != null && CsConst.CurrentRemoteGateway.aesKey != "")
                        {
                            // AesDecryptByte returns null for a wrong key, a wrong key size or bad
                            // padding. A null result is dropped by the check below, so the message
                            // is silently ignored.
                            BytesData = AesDecryptByte(e.ApplicationMessage.Payload, CsConst.CurrentRemoteGateway.aesKey);
                        }
                        if (BytesData != null)
                        {
                            AppSession session = new AppSession();
                            session.BytesData = BytesData;
                            session.ReceiveLength = session.BytesData.Length;
                            // PackAndSend writes the sender's IPv4 address into the first four
                            // bytes of every frame, so those bytes are joined with dots to give
                            // the session's IPAddress.
                            if (session.BytesData != null && session.BytesData.Length > 4)
                                session.IPAddress = session.BytesData[0].ToString() + "." + session.BytesData[1].ToString() + "." + session.BytesData[2].ToString() + "." + session.BytesData[3].ToString();
                            session.ReceivedTime = DateTime.Now;
                            // RevBuf applies the marker test for the current mode and then hands
                            // the frame to DealWithRevDatas, the same path used by local UDP.
                            RevBuf(session);
                        }
                    }
                }
                else
                {
                    // Topics are tested in this order by substring. A topic containing "buspro" or
                    // "BusGateWayToClient" is treated as bus data even if it also contains another
                    // keyword. In cloud mode bus payloads are ignored while no aesKey is known.
                    if (e.ApplicationMessage.Topic.Contains("buspro") || e.ApplicationMessage.Topic.Contains("BusGateWayToClient"))
                    {
                        if (CsConst.CurrentRemoteGateway.aesKey != null && CsConst.CurrentRemoteGateway.aesKey != "")
                        {
                            byte[] BytesData = AesDecryptByte(e.ApplicationMessage.Payload, CsConst.CurrentRemoteGateway.aesKey);
                            if (BytesData != null)
                            {
                                AppSession session = new AppSession();
                                session.BytesData = BytesData;
                                session.ReceiveLength = session.BytesData.Length;
                                if (session.BytesData != null && session.BytesData.Length > 4)
                                    session.IPAddress = session.BytesData[0].ToString() + "." + session.BytesData[1].ToString() + "." + session.BytesData[2].ToString() + "." + session.BytesData[3].ToString();
                                session.ReceivedTime = DateTime.Now;
                                RevBuf(session);
                            }
                        }
                    }
                    else if (e.ApplicationMessage.Topic.Contains("app/ota/device/progress/up"))
                    {
                        // OTA progress is encrypted with a key derived from the home id by
                        // GetAesKey, not with the gateway key. The decoded text is appended to
                        // UDPReceive.OTAProcess.
                        byte[] BytesData = AesDecryptByte(e.ApplicationMessage.Payload, GetAesKey(CsConst.CurrentRemoteGateway.homeId.ToString()));
                        if (BytesData != null)
                        {
                            string strOTA = Encoding.UTF8.GetString(BytesData);
                            UDPReceive.OTAProcess.Add(strOTA);
                        }
                    }
                    else if (e.ApplicationMessage.Topic.Contains("custom/native/a/up")) //如果是HDLLink发回来的主题
                    {
                        // Link replies are decrypted with the gateway key. Without a key they are
                        // ignored, like the other cloud topics.
                        if (CsConst.CurrentRemoteGateway.aesKey != null && CsConst.CurrentRemoteGateway.aesKey != "")
                        {
                            byte[] BytesData = AesDecryptByte(e.ApplicationMessage.Payload, CsConst.CurrentRemoteGateway.aesKey);
                            if (BytesData != null)
                            {
                                // Link payloads are text: a Topic line, a Length line, a blank
                                // line and then the body.
                                string strReceiveContext = Encoding.UTF8.GetString(BytesData);
                                if (e.ApplicationMessage.Topic.Contains("slaveoid"))
                                {
                                    if (strReceiveContext.Contains("custom/gateway/get_reply")) //如果是返回设备版本和网关地址信息的话
                                    {
                                        AppSession tt = new AppSession();
                                        // isSearchedSlave marks a get_reply that came through a
                                        // slave topic, so the search consumer can tell it from a
                                        // master reply.
                                        tt.isSearchedSlave = true;
                                        // Splitting on CRLF with empty entries removed leaves the
                                        // Topic line, the Length line and the body, so index 2 is
                                        // the body. For example "Topic:x\r\nLength:2\r\n\r\n{}"
                                        // gives "{}". A body containing CRLF keeps only its first
                                        // line.
                                        tt.strContext = strReceiveContext.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[2];
                                        UDPReceive.SearchQueue.Enqueue(tt);
                                    }
                                }
                                else
                                {//如果是主网关搜索的广播回复
                                    if (strReceiveContext.Contains("custom/gateway/search_reply"))
                                    {
                                        AppSession tt = new AppSession();
                                        tt.strContext = strReceiveContext.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[2];
                                        UDPReceive.SearchQueue.Enqueue(tt);
                                    }
                                }
                                // Apart from search handling, the whole decrypted payload goes to
                                // the gateway object whose gatewayId, or oid for slave topics,
                                // appears in the topic.
                                GateWayCommon GateWayCommonTmp = GetGateWayCommonByGateWayId(e.ApplicationMessage.Topic);//比对接收到的主题是否控制器内置的gatewayid相等
                                if (GateWayCommonTmp != null)
                                {
                                    GateWayCommonTmp.ReceiveMessageDel(BytesData.Length, BytesData, true); //异步接收网关发送过来的信息
                                }
                                // During a device search, a master get_reply is also delivered to
                                // the matching gateway in SearchDeviceList. In a network search it
                                // also goes to the one in SearchNetworkDeviceList, so one reply
                                // can reach up to three objects.
                                if (CsConst.isSearchingDevice && strReceiveContext.Contains("custom/gateway/get_reply") && !(e.ApplicationMessage.Topic.Contains("slaveoid"))) //如果是搜索控制器,与 是返回设备版本和网关地址信息,而且不是订阅的奇异果主题
                                {
                                    GateWayCommon GateWayCommonTmp1 = GetSearchMasterByGateWayId(e.ApplicationMessage.Topic);//比对接收到的主题是否控制器内置的gatewayid相等
                                    if (GateWayCommonTmp1 != null)
                                    {
                                        //异步接收网关发送过来的信息
                                        GateWayCommonTmp1.ReceiveMessageDel(BytesData.Length, BytesData, true);
                                    }
                                    if (CsConst.isSearchNetWorkDevice)
                                    {
                                        GateWayCommonTmp1 = GetSearchMasterByGateWayId(e.ApplicationMessage.Topic, true); //比对接收到的主题是否控制器内置的gatewayid相等
                                        if (GateWayCommonTmp1 != null)
                                        {
                                            //异步接收网关发送过来的信息
                                            GateWayCommonTmp1.ReceiveMessageDel(BytesData.Length, BytesData, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (e.ApplicationMessage.Topic.Contains("thing/service"))
                    {
                        // Service topics carry gateway messages such as IP changes. The decrypted
                        // bytes and their UTF-8 text go to GateWayCommon.Receive for the gateway
                        // named in the topic.
                        if (CsConst.CurrentRemoteGateway.aesKey != null && CsConst.CurrentRemoteGateway.aesKey != "")
                        {
                            byte[] BytesData = AesDecryptByte(e.ApplicationMessage.Payload, CsConst.CurrentRemoteGateway.aesKey);
                            if (BytesData != null)
                            {
                                string strContext = Encoding.UTF8.GetString(BytesData);
                                GateWayCommon GateWayCommonTmp = GetGateWayCommonByGateWayId(e.ApplicationMessage.Topic);
                                if (GateWayCommonTmp != null)
                                {
                                    GateWayCommon.Receive(GateWayCommonTmp, e.ApplicationMessage.Topic, BytesData.Length, strContext, BytesData);
                                }
                            }
                        }
                    }
                    else if (e.ApplicationMessage.Topic.Contains("custom/native/knx/up"))
                    {
                        if (CsConst.CurrentRemoteGateway.aesKey != null && CsConst.CurrentRemoteGateway.aesKey != "")
                        {
                            byte[] BytesData = AesDecryptByte(e.ApplicationMessage.Payload, CsConst.CurrentRemoteGateway.aesKey);
                            if (BytesData != null)
                            {
                                string strContext = Encoding.UTF8.GetString(BytesData);
                                // Read and write acknowledgements for group routing go to the
                                // gateway object like other gateway messages. Everything else on
                                // this topic is tunnelled KNX data or heartbeat control.
                                if (strContext != null && (strContext.Contains("tele_route/read_ack:") || strContext.Contains("tele_route/write_ack:")))  //如果是模拟ACC返回数据,组编号读写返回
                                {
                                    GateWayCommon GateWayCommonTmp = GetGateWayCommonByGateWayId(e.ApplicationMessage.Topic);
                                    if (GateWayCommonTmp != null)
                                    {
                                        GateWayCommon.Receive(GateWayCommonTmp, e.ApplicationMessage.Topic, BytesData.Length, strContext, BytesData);
                                    }
                                }
                                else
                                {
                                    if (strContext != null && strContext != "")
                                    {
                                        // The ack test ignores case. Clearing the flag keeps
                                        // SendHeartBeatToKnxRemote from counting this heartbeat as
                                        // unanswered.
                                        if (strContext.ToLower() == "heartbeat_ack")
                                        {
                                            isHadNotReceiveHeartbeatAck = false;
                                        }
                                    }
                                    // This comparison is case-sensitive, so only the exact
                                    // lower-case "heartbeat_ack" and "exit" are kept away from
                                    // DealWithKnxRevDatas. Any other text is passed on, and frames
                                    // not starting with 0xAA are ignored there.
                                    if (BytesData != null && strContext != "heartbeat_ack" && strContext != "exit")
                                    {
                                        DealWithKnxRevDatas(BytesData);
                                    }
                                }
                            }
                        }
                    }
                    else if (e.ApplicationMessage.Topic.Contains("custom/native/modbusServer/up") || e.ApplicationMessage.Topic.Contains("custom/native/modbusServerHikvision/up")
                        || e.ApplicationMessage.Topic.Contains("custom/native/zigbee/up") || e.ApplicationMessage.Topic.Contains("custom/native/AirCircuitBreakerPlus/up")
                        || e.ApplicationMessage.Topic.Contains("custom/native/MerrytekSensor/up"))
                    {
                        //如果是modbus透传校正数据过来

                        if (CsConst.CurrentRemoteGateway.aesKey != null && CsConst.CurrentRemoteGateway.aesKey != "")
                        {
                            // These native driver topics share the generic gateway handling. The
                            // decrypted bytes and their UTF-8 text go to GateWayCommon.Receive for
                            // the gateway named in the topic.
                            byte[] BytesData = AesDecryptByte(e.ApplicationMessage.Payload, CsConst.CurrentRemoteGateway.aesKey);
                            if (BytesData != null)
                            {
                                string strContext = Encoding.UTF8.GetString(BytesData);
                                GateWayCommon GateWayCommonTmp = GetGateWayCommonByGateWayId(e.ApplicationMessage.Topic);
                                if (GateWayCommonTmp != null)
                                {
                                    GateWayCommon.Receive(GateWayCommonTmp, e.ApplicationMessage.Topic, BytesData.Length, strContext, BytesData);
                                }
                            }
                        }
                    }
                    else if (e.ApplicationMessage.Topic.Contains("custom/mqtt/secret/change"))
                    {
                        //如果是用户改编了MQTT密码的话
                        ReConnectMQTT();
                    }
                    else
                    {
                        // Remaining topics, including replies under the custom wildcard, are
                        // decrypted and passed on as text. Empty text is dropped, and a topic with
                        // no matching gateway reaches only the search queue, if at all.
                        if (CsConst.CurrentRemoteGateway.aesKey != null && CsConst.CurrentRemoteGateway.aesKey != "")
                        {
                            byte[] BytesData = AesDecryptByte(e.ApplicationMessage.Payload, CsConst.CurrentRemoteGateway.aesKey);
                            if (BytesData != null)
                            {
                                string strContext = Encoding.UTF8.GetString(BytesData);
                                if (strContext != null && strContext != "")
                                {
                                    GateWayCommon GateWayCommonTmp = GetGateWayCommonByGateWayId(e.ApplicationMessage.Topic);
                                    //改变IP地址的回复
                                    if (e.ApplicationMessage.Topic.Contains("custom/gateway/search_reply"))
                                    {
                                        // A search_reply topic also feeds the search queue. The
                                        // decrypted JSON goes in strContext and BytesData stays
                                        // unset.
                                        AppSession tt = new AppSession();
                                        tt.strContext = strContext;
                                        UDPReceive.SearchQueue.Enqueue(tt);
                                    }
                                    if (GateWayCommonTmp != null)
                                    {
                                        GateWayCommon.Receive(GateWayCommonTmp, e.ApplicationMessage.Topic, BytesData.Length, strContext, BytesData);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so one malformed message does not stop the handling
                // of later ones.
                Debug.WriteLine(ex.ToString());//输出异常
            }
        }
        /// <summary>
        /// 根据家庭ID生成Aeskey
        /// </summary>
        private static string GetAesKey(string HomeId)
        {
            // Builds a 16-character key by reading the home id backwards until 16 characters are
            // taken, then pads with '0' on the right. Home id "123" gives "3210000000000000". A
            // longer id keeps only its last 16 characters, reversed.
            string AseKeyTmp = string.Empty;
            for (int i = HomeId.Length - 1; i >= 0; i--)
            {
                AseKeyTmp += HomeId[i].ToString();
                if (AseKeyTmp.Length == 16)
                {
                    break;
                }
            }
            // PadRight does nothing once 16 characters were taken, so the result is always 16
            // characters. For an ASCII id that is 16 UTF-8 bytes, which AesDecryptByte accepts as
            // a 128-bit key.
            AseKeyTmp = AseKeyTmp.PadRight(16, '0');
            return AseKeyTmp;
        }
        /// <summary>
        /// 获取控制模块通讯主题
        /// </summary>
        /// <param name="stTopic">接收到的主题关键字</param>
        public static GateWayCommon GetGateWayCommonByGateWayId(string stTopic)
        {
            // Only projects loaded from a local file are searched, walking every project
            // structure's device list in order. The first gateway whose identifier occurs anywhere
            // in the topic is returned, and null means no gateway owns the topic.
            GateWayCommon GateWayCommonTmp = null;
            foreach (CompanyProject myCompanyProject in CsConst.myCompanyProject)
            {
                // The null checks at each loop level make the outer loops stop as soon as an inner
                // loop has found a match.
                if (GateWayCommonTmp != null)
                {
                    break;
                }
                if (myCompanyProject != null && myCompanyProject.isLoadedFileFromLocal)
                {
                    foreach (ProjectStruct item in myCompanyProject.ProjectStructList)
                    {
                        if (item != null)
                        {
                            if (GateWayCommonTmp != null)
                            {
                                break;
                            }
                            foreach (DeviceBasic myDeviceListTmp in item.myDeviceList)
                            {
                                if (myDeviceListTmp != null && myDeviceListTmp is GateWayCommon)
                                {
                                    // Slave topics are matched on objects.oid and other topics on
                                    // objects.gatewayId. For the latter, a record whose master
                                    // field is the string "false" is never chosen.
                                    if (stTopic.Contains("slaveoid"))
                                    {
                                        if ((myDeviceListTmp as GateWayCommon).objects.oid != null && (myDeviceListTmp as GateWayCommon).objects.oid != "" && stTopic.Contains((myDeviceListTmp as GateWayCommon).objects.oid))
                                        {
                                            GateWayCommonTmp = (GateWayCommon)myDeviceListTmp;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Matching is by substring and the first hit in list order
                                        // wins. An id that is contained in another gateway's topic
                                        // can therefore match that topic as well.
                                        if (myDeviceListTmp is GateWayCommon && (myDeviceListTmp as GateWayCommon).objects != null && (myDeviceListTmp as GateWayCommon).objects.gatewayId != null && (myDeviceListTmp as GateWayCommon).objects.gatewayId != "" && (myDeviceListTmp as GateWayCommon).objects.master != "false" && stTopic.Contains((myDeviceListTmp as GateWayCommon).objects.gatewayId))
                                        {
                                            GateWayCommonTmp = (GateWayCommon)myDeviceListTmp;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return GateWayCommonTmp;
        }
        /// <summary>
        /// 获取控制模块通讯主题
        /// </summary>
        /// <param name="stTopic">接收到的主题关键字</param>
        public static GateWayCommon GetSearchMasterByGateWayId(string stTopic, bool isSearchNetwork = false)
        {
            // Uses the same substring match as GetGateWayCommonByGateWayId, but over devices found
            // by a search and without the master test. isSearchNetwork selects
            // SearchNetworkDeviceList; otherwise SearchDeviceList is used.
            GateWayCommon GateWayCommonTmp = null;
            foreach (CompanyProject myCompanyProject in CsConst.myCompanyProject)
            {
                if (GateWayCommonTmp != null)
                {
                    break;
                }
                if (myCompanyProject != null && myCompanyProject.isLoadedFileFromLocal)
                {
                    if (isSearchNetwork)
                    {
                        for (int j = 0; j < myCompanyProject.SearchNetworkDeviceList.Count; j++)
                        {
                            if (GateWayCommonTmp != null)
                            {
                                break;
                            }
                            DeviceBasic myDeviceListTmp = myCompanyProject.SearchNetworkDeviceList[j];
                            if (myDeviceListTmp != null && myDeviceListTmp is GateWayCommon)
                            {
                                if (myDeviceListTmp is GateWayCommon && (myDeviceListTmp as GateWayCommon).objects != null && (myDeviceListTmp as GateWayCommon).objects.gatewayId != null && (myDeviceListTmp as GateWayCommon).objects.gatewayId != "" && stTopic.Contains((myDeviceListTmp as GateWayCommon).objects.gatewayId))
                                {
                                    GateWayCommonTmp = (GateWayCommon)myDeviceListTmp;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < myCompanyProject.SearchDeviceList.Count; j++)
                        {
                            if (GateWayCommonTmp != null)
                            {
                                break;
                            }
                            DeviceBasic myDeviceListTmp = myCompanyProject.SearchDeviceList[j];
                            if (myDeviceListTmp != null && myDeviceListTmp is GateWayCommon)
                            {
                                if (myDeviceListTmp is GateWayCommon && (myDeviceListTmp as GateWayCommon).objects != null && (myDeviceListTmp as GateWayCommon).objects.gatewayId != null && (myDeviceListTmp as GateWayCommon).objects.gatewayId != "" && stTopic.Contains((myDeviceListTmp as GateWayCommon).objects.gatewayId))
                                {
                                    GateWayCommonTmp = (GateWayCommon)myDeviceListTmp;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return GateWayCommonTmp;
        }
        #endregion
        //处理Socket回调
        private static void OnEndSendCallback(IAsyncResult iar)
        {

            // Completes a BeginSendTo started on hjSocket. Errors, for example from a socket
            // closed while the send was pending, are swallowed because no caller waits on the
            // send.
            try
            {
                if (hjSocket != null)
                    hjSocket.EndSendTo(iar);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Completes sends started on HotelSocket, swallowing errors in the same way.
        /// </summary>
        private static void HotelOnEndSendCallback(IAsyncResult iar)
        {
            try
            {
                if (HotelSocket != null)
                    HotelSocket.EndSendTo(iar);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Completes one receive on hjSocket and then posts the next one. Exactly one receive is
        /// pending at a time, and processing happens on this callback thread before the next
        /// receive is posted.
        /// </summary>
        private static void OnRecvCallback(IAsyncResult ar)
        {
            if (hjSocket != null)
            {
                try
                {
                    if (ar.AsyncState is AppSession)
                    {
                        AppSession session = (AppSession)ar.AsyncState;
                        // EndReceiveFrom fills UdpEndPoint with the real sender and returns the
                        // byte count, which is used to trim the oversized buffer.
                        session.ReceiveLength = session.WorkSocket.EndReceiveFrom(ar, ref session.UdpEndPoint);
                        session.ReceivedTime = DateTime.Now;
                        // Take copies only the received bytes. A 40-byte datagram in a larger
                        // buffer leaves a 40-byte BytesData, so RevBuf sees the true length.
                        session.BytesData = session.BytesData.Take(session.ReceiveLength).ToArray();
                        RevBuf(session);

                        //重新等待接收数据
                        StarAsyncDataReceive();
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex);
                    // ObjectDisposedException means closehjSocket has closed the socket, so the
                    // receive loop ends there. Any other error posts a new receive so listening
                    // goes on.
                    if (!(ex is ObjectDisposedException))
                    {
                        try
                        {
                            //重新等待接收数据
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

        /// <summary>
        /// Hotel counterpart of OnRecvCallback. It uses HotelSocket and re-arms through
        /// StarAsyncDataReceiveForHotel.
        /// </summary>
        private static void HotelOnRecvCallback(IAsyncResult ar)
        {
            if (HotelSocket != null)
            {
                try
                {

                    if (ar.AsyncState is AppSession)
                    {
                        AppSession session = (AppSession)ar.AsyncState;
                        session.ReceiveLength = session.WorkSocket.EndReceiveFrom(ar, ref session.UdpEndPoint);
                        session.ReceivedTime = DateTime.Now;
                        byte[] byts = session.BytesData.Take(session.ReceiveLength).ToArray();
                        session.BytesData = byts;
                        RevBuf(session);

                        //重新等待接收数据
                        StarAsyncDataReceiveForHotel();
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                    if (!(ex is ObjectDisposedException))
                    {
                        try
                        {
                            //重新等待接收数据
                            StarAsyncDataReceiveForHotel();
                        }
                        catch (Exception ex2)
                        {
                            Debug.WriteLine(ex2);
                        }
                    }
                }
            }
        }

        //开始异步接收建筑模块数据
        public static void StarAsyncDataReceive()
        {
            // Each receive gets its own AppSession and buffer. A session already handed to RevBuf
            // and the queues is therefore never overwritten by the next datagram.
            if (hjSocket != null)
            {
                AppSession session = new AppSession();
                session.WorkSocket = hjSocket;
                // IPAddress.Any with port 0 accepts any sender. EndReceiveFrom replaces it with
                // the actual remote endpoint.
                session.UdpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                session.BytesData = new byte[CommonHelper.Len_Receive_Buf];
                hjSocket.BeginReceiveFrom(session.BytesData, 0, session.BytesData.Length, SocketFlags.None,
                    ref session.UdpEndPoint, OnRecvCallback, session);
            }
        }
        /// <summary>
        /// 开始异步接收酒店数据
        /// </summary>
        public static void StarAsyncDataReceiveForHotel()
        {
            if (HotelSocket != null)
            {
                AppSession session = new AppSession();
                session.WorkSocket = HotelSocket;
                session.UdpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                session.BytesData = new byte[CommonHelper.Len_Receive_Buf];
                HotelSocket.BeginReceiveFrom(session.BytesData, 0, session.BytesData.Length, SocketFlags.None,
                    ref session.UdpEndPoint, HotelOnRecvCallback, session);
            }
        }
        #region TCP SSL用
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        public static void ConnectToTCPSSL(string serverIp)
        {
            try
            {
                // A connection record keyed by the gateway IP is added before connecting, because
                // RunClient looks it up by that IP. Repeated calls add further records for the
                // same IP, and RunClient always uses the first one.
                CsConst.SSLConnectObj mySSLConnectObjTemp = new CsConst.SSLConnectObj();
                mySSLConnectObjTemp.strCurrentSSLGatewayIpAddress = serverIp;
                CsConst.mySSLConnectObjs.Add(mySSLConnectObjTemp);
                RunClient(serverIp);//启动client
            }
            catch
            {
                // After a failure the record stays in mySSLConnectObjs. Only its client and stream
                // are disposed and set to null.
                if (CsConst.mySSLConnectObjs.Find((P) => P.strCurrentSSLGatewayIpAddress == serverIp) != null)
                {
                    if (CsConst.mySSLConnectObjs.Find((P) => P.strCurrentSSLGatewayIpAddress == serverIp).client != null)
                    {
                        CsConst.mySSLConnectObjs.Find((P) => P.strCurrentSSLGatewayIpAddress == serverIp).client.Dispose();
                        CsConst.mySSLConnectObjs.Find((P) => P.strCurrentSSLGatewayIpAddress == serverIp).client = null;

                        CsConst.mySSLConnectObjs.Find((P) => P.strCurrentSSLGatewayIpAddress == serverIp).sslStream.Dispose();
                        CsConst.mySSLConnectObjs.Find((P) => P.strCurrentSSLGatewayIpAddress == serverIp).sslStream = null;
                    }
                }
            }
        }
        /// <summary>
        /// 全局使用的方法
        /// </summary>
        public static void ConnectToTCPSSLForGloable(string serverIp)
        {
            try
            {
                // The single global connection object is reused. Only its address changes before
                // RunClientForGloable connects again.
                CsConst.CurrentSSLConnectObjs.strCurrentSSLGatewayIpAddress = serverIp;
                RunClientForGloable(CsConst.CurrentSSLConnectObjs);
            }
            catch
            {
                if (CsConst.CurrentSSLConnectObjs != null)
                {
                    if (CsConst.CurrentSSLConnectObjs.client != null)
                    {
                        CsConst.CurrentSSLConnectObjs.client.Dispose();
                        CsConst.CurrentSSLConnectObjs.client = null;

                        CsConst.CurrentSSLConnectObjs.sslStream.Dispose();
                        CsConst.CurrentSSLConnectObjs.sslStream = null;
                    }
                }
            }
        }
        /// <summary>
        /// 全局使用的方法
        /// </summary>
        public static void RunClientForGloable(CsConst.SSLConnectObj SSLConnectObj)
        {
            try
            {
                // The TcpClient constructor connects synchronously on the calling thread to port
                // 9000. A refused or unreachable host throws into the catch, which only logs it.
                SSLConnectObj.client = new TcpClient(SSLConnectObj.strCurrentSSLGatewayIpAddress, 9000);
                Console.WriteLine("Client connected.");
                // The TLS handshake and RunTask run on a pool thread, so this method returns as
                // soon as TCP is connected.
                Task.Run(() =>
                {
                    // Create an SSL stream that will close the client's stream.
                    SSLConnectObj.sslStream = new System.Net.Security.SslStream(
                        SSLConnectObj.client.GetStream(),
                        false,
                        new RemoteCertificateValidationCallback(ValidateServerCertificate),
                        null
                    );
                    try
                    {
                        // The target host name given to the handshake is "TestServer" followed by
                        // the local IP. A failed handshake is swallowed and RunTask still starts.
                        SSLConnectObj.sslStream.AuthenticateAsClient("TestServer" + CommonHelper.myLocalIP);
                    }
                    catch
                    {

                    }
                    SSLConnectObj.RunTask();
                }
                );
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// SSL重连方法
        /// </summary>
        public static void SSLReConnect(CsConst.SSLConnectObj temp)
        {
            try
            {
                // Unlike RunClientForGloable, this runs the connect, handshake and RunTask on the
                // calling thread. SendBufToRemote calls it when isNeedReConnectSSL is set.
                temp.client = new TcpClient(temp.strCurrentSSLGatewayIpAddress, 9000);
                Console.WriteLine("Client connected.");
                // Create an SSL stream that will close the client's stream.
                temp.sslStream = new System.Net.Security.SslStream(
                    temp.client.GetStream(),
                    false,
                    new RemoteCertificateValidationCallback(ValidateServerCertificate),
                    null
                    );
                temp.sslStream.AuthenticateAsClient("TestServer" + CommonHelper.myLocalIP);
                temp.RunTask();
            }
            catch
            {
                // Cleanup runs only when a client was assigned. SendBufToRemote clears client
                // before calling, so a connect that threw leaves nothing to dispose.
                if (temp.client != null)
                {
                    temp.client.Dispose();
                    temp.client = null;

                    temp.sslStream.Dispose();
                    temp.sslStream = null;
                }
            }
        }
        public static void RunClient(string serverIp)
        {
            try
            {
                // Does nothing unless ConnectToTCPSSL has already registered a record for this IP.
                if (CsConst.mySSLConnectObjs.Find(p => p.strCurrentSSLGatewayIpAddress == serverIp) != null)
                {
                    SSLConnectObj myClientInfo = CsConst.mySSLConnectObjs.Where(p => p.strCurrentSSLGatewayIpAddress == serverIp).FirstOrDefault();
                    myClientInfo.client = new TcpClient(serverIp, 9000);
                    Console.WriteLine("Client connected.");
                    // The handshake and RunTask run on a pool thread. Exceptions thrown there are
                    // not seen by the catch below, which only covers the TCP connect.
                    Task.Run(() =>
                    {
                        // Create an SSL stream that will close the client's stream.
                        myClientInfo.sslStream = new System.Net.Security.SslStream(
                            myClientInfo.client.GetStream(),
                            false,
                            new RemoteCertificateValidationCallback(ValidateServerCertificate),
                            null
                        );
                        myClientInfo.sslStream.AuthenticateAsClient("TestServer" + CommonHelper.myLocalIP);
                        myClientInfo.RunTask();
                    }
                    );
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 接收缓冲区数据
        /// </summary>
        public static void RevBuf(AppSession session)
        {
            // Every incoming path passes through here. Null sessions and frames of 10 bytes or
            // less are dropped, then bytes 4 to 13 are compared with the ten-character marker that
            // PackAndSend writes.
            string strHDLMIRACLE = "HDLMIRACLE";
            if (session == null)
                return;
            if (session.BytesData == null)
                return;
            if (!((session.BytesData.Length > 10)))
                return;
            // The marker test is inverted in custom MQTT mode: only frames without the marker go
            // on. In every other mode only frames carrying the marker are processed.
            if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.CustomMQTT)
            {
                if (Encoding.Default.GetString(session.BytesData, 4, 10) != strHDLMIRACLE)
                {
                    DealWithRevDatas(session);
                }
            }
            else
            {
                if (Encoding.Default.GetString(session.BytesData, 4, 10) == strHDLMIRACLE)
                {
                    DealWithRevDatas(session);
                }
            }
        }

        /// <summary>
        /// 处理收到的数据
        /// </summary>
        /// <param name="session"></param>
        private static void DealWithRevDatas(AppSession session)
        {
            try
            {
                // Frame layout as PackAndSend builds it: bytes 0–3 are the sender IP, 4–13 the
                // marker, 14–15 hold 0xAA 0xAA, and 16 is the length, or 0xFF for a big pack. Then
                // come source subnet and device at 17–18, device type at 19–20, command at 21–22,
                // target at 23–24, and data from 25. Big packs carry a two-byte data length at
                // 25–26 and data from 27.
                byte[] BytesData = session.BytesData;
                string stIPAddress = session.IPAddress;
                if (BytesData[14] != 0xAA || BytesData[15] != 0xAA)
                {
                    return;
                }

                // The command is big-endian: bytes 0x00 and 0x0F give 0x000F.
                int mhjCommand = BytesData[21] * 0x100 + BytesData[22];
                bool blnIsBigPack = BytesData[16] == 0xFF;

                // Normal packs are checked only when isCheckCRCWhenReceive is on. Big packs are
                // never checked, because PackAndSend writes a length field instead of a CRC for
                // them.
                if (!blnIsBigPack && CsConst.isCheckCRCWhenReceive)
                {
                    // temp holds the packet starting at the length byte, and its last two bytes
                    // receive the recomputed CRC. With a length byte of 11 (no data), the CRC is
                    // computed over bytes 16 to 24 and compared with bytes 25 and 26.
                    byte[] temp = new byte[BytesData[16]];
                    Array.Copy(BytesData, 16, temp, 0, temp.Length - 2);
                    Pack_crc(temp, temp.Length - 2);
                    // 25 + length - 11 equals 14 + length, the first received CRC byte. The two
                    // length tests drop a frame too short to hold both CRC bytes before they are
                    // indexed.
                    if (BytesData.Length < 25 + BytesData[16] - 11)
                    {
                        return;
                    }
                    if (BytesData.Length < 25 + BytesData[16] - 10)
                    {
                        return;
                    }
                    if (temp[temp.Length - 2] != BytesData[25 + BytesData[16] - 11])
                        return;
                    if (temp[temp.Length - 1] != BytesData[25 + BytesData[16] - 10])
                        return;
                }

                if (mhjCommand == (int)CmdSet.CMD_000F || mhjCommand == (int)CmdSet.CMD_1D35 || mhjCommand == (int)CmdSet.CMD_E549 || mhjCommand == (int)CmdSet.CMD_F004 || mhjCommand == (int)CmdSet.CMD_E54B || mhjCommand == (int)CmdSet.CMD_204A || mhjCommand == (int)CmdSet.CMD_E441)
                {
                    //将UDP命令加入队列
                    try
                    {
                        // Search-type replies go to SearchQueue, except E441, which only updates
                        // diagnosis devices here and reaches CMD_E441Quene further down. If the
                        // enqueue throws, the queue is replaced by a new empty one, dropping this
                        // session and everything already queued.
                        if (mhjCommand != (int)CmdSet.CMD_E441)
                            UDPReceive.SearchQueue.Enqueue(session);
                    }
                    catch
                    {
                        UDPReceive.SearchQueue = new CustomQueue<AppSession>();
                    }

                    if (mhjCommand == (int)CmdSet.CMD_000F || mhjCommand == (int)CmdSet.CMD_E441)
                    {
                        foreach (DeviceBasic DiagnosisDeviceBasicTmp in CsConst.DiagnosisDeviceBasicList)
                        {
                            if (DiagnosisDeviceBasicTmp != null)
                            {
                                // A diagnosis device is matched on source subnet and device. A
                                // SendCount of 0 and the new timestamp mark it as answering. For
                                // E441 the voltage is bytes 27–28, big-endian: 0x01 and 0x2C give
                                // 300.
                                if (session.BytesData[17] == DiagnosisDeviceBasicTmp.SubnetID && session.BytesData[18] == DiagnosisDeviceBasicTmp.DeviceID)
                                {
                                    DiagnosisDeviceBasicTmp.SendCount = 0;
                                    DiagnosisDeviceBasicTmp.ReceivedTime = session.ReceivedTime;
                                    if (session.BytesData[21] * 0x100 + session.BytesData[22] == (int)CmdSet.CMD_E441)
                                    {
                                        DiagnosisDeviceBasicTmp.intVotage = session.BytesData[27] * 0x100 + session.BytesData[28];
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_E54D)
                {
                    //将UDP命令加入队列
                    UDPReceive.CMD_E54DQueue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_3001)
                {
                    //将UDP命令加入队列
                    UDPReceive.InitializeList.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_15FE || mhjCommand == (int)CmdSet.CMD_35FE || mhjCommand == (int)CmdSet.CMD_F820)
                {
                    // Data bytes 25–26 both zero mark the detailed upgrade reply. Its 20 bytes at
                    // 27–46 are kept through Byte2String, together with the device type from bytes
                    // 19–20 and the value at 47–48.
                    if (BytesData[25] == 0 && BytesData[26] == 0)
                    {
                        //serialNumber(2字节),deviceCategory(8字节)  homeId(3字节),device_mac(6字节),system_version(6字节),master(1字节)加起来20字节
                        byte[] byteFill = new byte[20];
                        Array.Copy(BytesData, 27, byteFill, 0, 20);

                        bool isCustomMQTTForOta = false;
                        string sTmpHotelDeviceIP = CsConst.myDestIP;
                        // Sessions that arrived on port 6006 or 6008 are flagged in the record and
                        // keep their own IP. Other sessions use CsConst.myDestIP. When IPAddress
                        // is missing, the first four frame bytes give the IP.
                        if (session != null && session.Port != null && (session.Port == "6006" || session.Port == "6008"))
                        {
                            isCustomMQTTForOta = true;
                            if (session.IPAddress != null)
                                sTmpHotelDeviceIP = session.IPAddress;
                            else if (session.BytesData != null && session.BytesData.Length > 4)
                                sTmpHotelDeviceIP = session.BytesData[0] + "." + session.BytesData[1] + "." + session.BytesData[2] + "." + session.BytesData[3];
                        }
                        bool blnNeedAddNewOtaResultForNew = true;
                        // Only the first reply per subnet and device pair is recorded. Later
                        // replies from the same pair leave arayUpgrade unchanged.
                        for (int i = 0; i < CsConst.arayUpgrade.Count; i++)
                        {
                            string[] OTAResultArayTmp = CsConst.arayUpgrade[i];
                            if (OTAResultArayTmp != null && OTAResultArayTmp.Length > 1 && OTAResultArayTmp[0] != null && OTAResultArayTmp[1] != null && OTAResultArayTmp[0] == BytesData[17].ToString() && OTAResultArayTmp[1] == BytesData[18].ToString())
                            {
                                blnNeedAddNewOtaResultForNew = false;
                                break;
                            }
                        }
                        if (blnNeedAddNewOtaResultForNew)
                        {
                            // Record layout is subnet, device, port flag, IP, device type, the
                            // value at 47–48, and the data text. Type bytes 0x01 and 0x2C become
                            // "300".
                            CsConst.arayUpgrade.Add(new string[] { BytesData[17].ToString(), BytesData[18].ToString(), isCustomMQTTForOta.ToString(), sTmpHotelDeviceIP, (BytesData[19] * 256 + BytesData[20]).ToString(), (BytesData[47] * 256 + BytesData[48]).ToString(), CommonFunction.Byte2String(byteFill) });
                        }

                    }

                    // Every upgrading device whose old or current address matches the source gets
                    // the session in its UpgradeQueue, whatever the first two data bytes were.
                    foreach (DeviceBasic UpgradingDeviceTmp in CsConst.UpgradingDeviceList)
                    {
                        if ((session.BytesData[17] == UpgradingDeviceTmp.OldSubnetID && session.BytesData[18] == UpgradingDeviceTmp.OldDeviceID)
                            || (session.BytesData[17] == UpgradingDeviceTmp.SubnetID && session.BytesData[18] == UpgradingDeviceTmp.DeviceID))
                        {
                            if ((UpgradingDeviceTmp is HotelHost || UpgradingDeviceTmp is UpgradeSensor) && UpgradingDeviceTmp.isBatchUpgrading && session.IPAddress == UpgradingDeviceTmp.DeviceIP)
                            {
                                UpgradingDeviceTmp.UpgradeQueue.Add(session);
                            }
                            else
                            {
                                //将UDP命令加入队列
                                UpgradingDeviceTmp.UpgradeQueue.Add(session);
                            }
                        }
                    }
                    // A reply with non-zero bytes 25–26 gets a shorter four-field record. Both
                    // branches dedupe on the same pair, so the first reply for a device decides
                    // which record form it gets.
                    if (BytesData[25] != 0 || BytesData[26] != 0)
                    {
                        bool isCustomMQTTForOta = false;
                        string sTmpHotelDeviceIP = CsConst.myDestIP;
                        if (session != null && session.Port != null && (session.Port == "6006" || session.Port == "6008"))
                        {
                            isCustomMQTTForOta = true;
                            if (session.IPAddress != null)
                                sTmpHotelDeviceIP = session.IPAddress;
                            else if (session.BytesData != null && session.BytesData.Length > 4)
                                sTmpHotelDeviceIP = session.BytesData[0] + "." + session.BytesData[1] + "." + session.BytesData[2] + "." + session.BytesData[3];
                        }
                        bool blnNeedAddNewOtaResultForNew = true;
                        for (int i = 0; i < CsConst.arayUpgrade.Count; i++)
                        {
                            string[] OTAResultArayTmp = CsConst.arayUpgrade[i];
                            if (OTAResultArayTmp != null && OTAResultArayTmp.Length > 1 && OTAResultArayTmp[0] != null && OTAResultArayTmp[1] != null && OTAResultArayTmp[0] == BytesData[17].ToString() && OTAResultArayTmp[1] == BytesData[18].ToString())
                            {
                                blnNeedAddNewOtaResultForNew = false;
                                break;
                            }
                        }
                        if (blnNeedAddNewOtaResultForNew)
                        {
                            CsConst.arayUpgrade.Add(new string[] { BytesData[17].ToString(), BytesData[18].ToString(), isCustomMQTTForOta.ToString(), sTmpHotelDeviceIP });
                        }
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_E5F6) //反馈当前设备状态。
                {
                    //将UDP命令加入队列
                    if (CsConst.isModifyDeviceAddressByPressButton)
                        UDPReceive.CMD_E5F6Queue.Enqueue(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_FE04)
                {
                    // Only devices registered in CMD_FE04Device receive FE04, and only for frames
                    // of at least 33 bytes whose source matches the device's old address.
                    for (int j = 0; j < UDPReceive.CMD_FE04Device.Count; j++)
                    {
                        DeviceBasic DeviceBasicTmp = UDPReceive.CMD_FE04Device[j];
                        if (DeviceBasicTmp != null)
                        {
                            if (session.BytesData.Length >= 33)
                            {
                                //源子网ID,ID,项目子网ID,ID(旧的地址，用于升级修改地址的)                                 
                                if ((session.BytesData[17] == DeviceBasicTmp.OldSubnetID && session.BytesData[18] == DeviceBasicTmp.OldDeviceID)
                                    && session.BytesData[21] == 0xfe && session.BytesData[22] == 0x04)
                                {
                                    DeviceBasicTmp.CMD_FE04Queue.Enqueue(session);
                                }
                            }
                        }
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_FE06)
                {
                    // FE06 goes to a registered device whose old or current address matches the
                    // source.
                    for (int j = 0; j < UDPReceive.CMD_FE06Device.Count; j++)
                    {
                        DeviceBasic DeviceBasicTmp = UDPReceive.CMD_FE06Device[j];
                        if (DeviceBasicTmp != null)
                        {
                            if (((session.BytesData[17] == DeviceBasicTmp.OldSubnetID && session.BytesData[18] == DeviceBasicTmp.OldDeviceID) || (session.BytesData[17] == DeviceBasicTmp.SubnetID && session.BytesData[18] == DeviceBasicTmp.DeviceID)) && session.BytesData[21] == 0xfe && session.BytesData[22] == 0x06)
                            {
                                DeviceBasicTmp.CMD_FE06Queue.Enqueue(session);
                            }
                        }
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_E5F8) //反馈当前设备状态。
                {
                    //将UDP命令加入队列
                    if (CsConst.isModifyDeviceAddressByPressButton)
                        UDPReceive.CMD_E5F6Queue.Enqueue(session);
                    // E5F8 also feeds the E5F6 queue while address changes by button press are
                    // active. It is then added to every registered device's queue with no address
                    // test.
                    for (int i = 0; i < UDPReceive.CMD_E5F8Device.Count; i++)
                    {
                        DeviceBasic DeviceBasicTmp = UDPReceive.CMD_E5F8Device[i];
                        if (DeviceBasicTmp != null)
                        {
                            DeviceBasicTmp.CMD_E5F8Queue.Enqueue(session);
                        }
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_F006)
                {
                    //将UDP命令加入队列
                    UDPReceive.CMD_F006Queue.Add(session);
                }

                // Second stage, independent of the queue routing above: pending AddBufToSndList
                // requests are completed here. A copy of the list is iterated, so a sender adding
                // or removing entries meanwhile does not break the enumeration.
                if (myWaitParam.Count > 0)
                {
                    List<WaitSession> myWaitParamTmp = myWaitParam.ToList();
                    foreach (WaitSession p in myWaitParamTmp)
                    {
                        // A waiter matches on its expected command, which is the request plus one,
                        // and on the source subnet and device. The flags below add payload tests,
                        // in most of which an optional 0xF8 byte may come before the parameters.
                        if (p != null && p.watiforResponse && p.waitCommand == mhjCommand)
                        {
                            if (p.waitNetid == session.BytesData[17] && p.waitDevid == session.BytesData[18])
                            {

                                if (p.isCheckF5orF8)
                                {
                                    // The F5/F8 check: in big packs the first data byte (27) must
                                    // be 0xF8, in normal packs byte 25 must not be 0xF5.
                                    if ((blnIsBigPack && BytesData.Length > 27 && BytesData[27] == 0xf8) || (!blnIsBigPack && BytesData.Length > 25 && BytesData[25] != 0xF5))
                                    {
                                        p.myAppSession = session;
                                        p.watiforResponse = false;
                                    }
                                }
                                else if (p.IsCheckParam1)
                                {
                                    // Param1 matches at the first data byte or right after a 0xF8
                                    // byte. For E019 and C081, normal packs match on address
                                    // alone.
                                    if ((blnIsBigPack && BytesData.Length > 28 && BytesData[27] == 0xf8 && BytesData[28] == p.bytParam1) || (blnIsBigPack && BytesData.Length > 27 && BytesData[27] == p.bytParam1) || (!blnIsBigPack && BytesData.Length > 26 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1) || (!blnIsBigPack && BytesData.Length > 25 && BytesData[25] == p.bytParam1) || (!blnIsBigPack && (p.waitCommand == (int)(CmdSet.CMD_E019) || p.waitCommand == (int)(CmdSet.CMD_C081))))
                                    {
                                        p.myAppSession = session;
                                        p.watiforResponse = false;
                                    }
                                }
                                else if (p.IsCheckParam2)
                                {
                                    // Param2 accepts the pair directly, after 0xF8, or with one
                                    // byte between them. An 0xF8 at byte 25 or 26 also allows the
                                    // pair at 27–28.
                                    if ((blnIsBigPack && BytesData.Length > 29 && BytesData[27] == 0xf8 && BytesData[28] == p.bytParam1 && BytesData[29] == p.bytParam2) || (blnIsBigPack && BytesData.Length > 28 && BytesData[27] == p.bytParam1 && BytesData[28] == p.bytParam2) || (!blnIsBigPack && BytesData.Length > 26 && BytesData[25] == p.bytParam1 && BytesData[26] == p.bytParam2) || (!blnIsBigPack && BytesData.Length > 27 && BytesData[25] == p.bytParam1 && BytesData[27] == p.bytParam2) || (!blnIsBigPack && (BytesData.Length > 27 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1 && BytesData[27] == p.bytParam2)) || (!blnIsBigPack && (BytesData.Length > 28 && (BytesData[25] == 0xf8 || BytesData[26] == 0xf8) && BytesData[27] == p.bytParam1 && BytesData[28] == p.bytParam2)))
                                    {
                                        p.myAppSession = session;
                                        p.watiforResponse = false;
                                    }
                                }
                                else if (p.IsCheckParam3)
                                {
                                    bool isSpecialMatched = false;
                                    // For 8013 and E3E3 the middle parameter may be ignored:
                                    // bytParam1 and bytParam3 at their positions are enough, with
                                    // or without a leading 0xF8.
                                    if (p.waitCommand == (int)(CmdSet.CMD_8013) || p.waitCommand == (int)(CmdSet.CMD_E3E3))
                                    {
                                        isSpecialMatched = (!blnIsBigPack && BytesData.Length > 28 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1 && BytesData[27] == p.bytParam2 && BytesData[28] == p.bytParam3) || (!blnIsBigPack && BytesData.Length > 28 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1 && BytesData[28] == p.bytParam3) || (!blnIsBigPack && BytesData.Length > 27 && BytesData[25] == p.bytParam1 && BytesData[26] == p.bytParam2 && BytesData[27] == p.bytParam3) || (!blnIsBigPack && BytesData.Length > 27 && BytesData[25] == p.bytParam1 && BytesData[27] == p.bytParam3);
                                    }
                                    if (isSpecialMatched)
                                    {
                                        p.myAppSession = session;
                                        p.watiforResponse = false;
                                    }
                                    else if (p.waitCommand == (int)CmdSet.CMD_E46B && p.strCheckIPAddress != null && p.strCheckIPAddress != "")
                                    {
                                        // E46B waiters that carry strCheckIPAddress also require
                                        // the reply to come from that IP before the three
                                        // parameters are compared.
                                        if (p.strCheckIPAddress == session.IPAddress)
                                        {
                                            if ((blnIsBigPack && BytesData.Length > 30 && BytesData[27] == 0xf8 && BytesData[28] == p.bytParam1 && BytesData[29] == p.bytParam2 && BytesData[30] == p.bytParam3) || (blnIsBigPack && BytesData.Length > 29 && BytesData[27] == p.bytParam1 && BytesData[28] == p.bytParam2 && BytesData[29] == p.bytParam3) || (!blnIsBigPack && BytesData.Length > 28 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1 && BytesData[27] == p.bytParam2 && BytesData[28] == p.bytParam3) || (!blnIsBigPack && BytesData.Length > 27 && BytesData[25] == p.bytParam1 && BytesData[26] == p.bytParam2 && BytesData[27] == p.bytParam3))
                                            {
                                                p.myAppSession = session;
                                                p.watiforResponse = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if ((blnIsBigPack && BytesData.Length > 30 && BytesData[27] == 0xf8 && BytesData[28] == p.bytParam1 && BytesData[29] == p.bytParam2 && BytesData[30] == p.bytParam3) || (blnIsBigPack && BytesData.Length > 29 && BytesData[27] == p.bytParam1 && BytesData[28] == p.bytParam2 && BytesData[29] == p.bytParam3) || (!blnIsBigPack && BytesData.Length > 28 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1 && BytesData[27] == p.bytParam2 && BytesData[28] == p.bytParam3) || (!blnIsBigPack && BytesData.Length > 27 && BytesData[25] == p.bytParam1 && BytesData[26] == p.bytParam2 && BytesData[27] == p.bytParam3))
                                        {
                                            p.myAppSession = session;
                                            p.watiforResponse = false;
                                        }
                                    }
                                }
                                else if (p.IsCheckParam4)
                                {
                                    if ((blnIsBigPack && BytesData.Length > 31 && BytesData[27] == 0xf8 && BytesData[28] == p.bytParam1 && BytesData[29] == p.bytParam2 && BytesData[30] == p.bytParam3 && BytesData[31] == p.bytParam4) || (blnIsBigPack && BytesData.Length > 30 && BytesData[27] == p.bytParam1 && BytesData[28] == p.bytParam2 && BytesData[29] == p.bytParam3 && BytesData[30] == p.bytParam4) || (!blnIsBigPack && BytesData.Length > 29 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1 && BytesData[27] == p.bytParam2 && BytesData[28] == p.bytParam3 && BytesData[29] == p.bytParam4) || (!blnIsBigPack && BytesData.Length > 28 && BytesData[25] == p.bytParam1 && BytesData[26] == p.bytParam2 && BytesData[27] == p.bytParam3 && BytesData[28] == p.bytParam4))
                                    {
                                        p.myAppSession = session;
                                        p.watiforResponse = false;
                                    }
                                }
                                else if (p.IsCheckParam5)
                                {
                                    if ((blnIsBigPack && BytesData.Length > 32 && BytesData[27] == 0xf8 && BytesData[28] == p.bytParam1 && BytesData[29] == p.bytParam2 && BytesData[30] == p.bytParam3 && BytesData[31] == p.bytParam4 && BytesData[32] == p.bytParam5) || (blnIsBigPack && BytesData.Length > 31 && BytesData[27] == p.bytParam1 && BytesData[28] == p.bytParam2 && BytesData[29] == p.bytParam3 && BytesData[30] == p.bytParam4 && BytesData[31] == p.bytParam5) || (!blnIsBigPack && BytesData.Length > 30 && BytesData[25] == 0xf8 && BytesData[26] == p.bytParam1 && BytesData[27] == p.bytParam2 && BytesData[28] == p.bytParam3 && BytesData[29] == p.bytParam4 && BytesData[30] == p.bytParam5) || (!blnIsBigPack && BytesData.Length > 29 && BytesData[25] == p.bytParam1 && BytesData[26] == p.bytParam2 && BytesData[27] == p.bytParam3 && BytesData[28] == p.bytParam4 && BytesData[29] == p.bytParam5))
                                    {
                                        p.myAppSession = session;
                                        p.watiforResponse = false;
                                    }
                                }
                                else
                                {
                                    // Without any payload test, any reply with the right command
                                    // and address completes the waiter. The exception is E41F with
                                    // a stored IP, which must also come from that IP.
                                    if (p.waitCommand == (int)CmdSet.CMD_E41F && p.strCheckIPAddress != null && p.strCheckIPAddress != "")
                                    {
                                        if (p.strCheckIPAddress == session.IPAddress)
                                        {
                                            p.myAppSession = session;
                                            p.watiforResponse = false;
                                        }
                                    }
                                    else
                                    {
                                        p.myAppSession = session;
                                        p.watiforResponse = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // 3020 is added to GatewayActiveRemote and completes every waiter for that
                // command, whatever the source address.
                if (mhjCommand == (int)CmdSet.CMD_3020)
                {
                    //将UDP命令加入队列
                    UDPReceive.GatewayActiveRemote.Add(session);
                    List<WaitSession> mySelftWaitParam = myWaitParam.Where(p => p != null && p.watiforResponse == true && p.waitCommand == mhjCommand).ToList();
                    if (mySelftWaitParam != null && mySelftWaitParam.Count > 0)
                    {
                        foreach (WaitSession p in mySelftWaitParam)
                        {
                            p.myAppSession = session;
                            p.watiforResponse = false;
                        }
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_1801)
                {
                    UDPReceive.CMD_1801Queue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_1385)
                {
                    UDPReceive.receiveQueueForAudio.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_A009)
                {
                    UDPReceive.CMD_A008Queue.Enqueue(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_A003)
                {
                    UDPReceive.CMD_A003Queue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_1365)
                {
                    // Audio replies are handled only as big packs, by sub-type at byte 27. 0x02
                    // frames are added only if no identical frame is already queued. 0x0C with
                    // 0xFF at byte 28 flags the end of the file transfer. 0x0D frames are always
                    // added.
                    if (BytesData[16] == 0xFF)
                    {
                        if (BytesData[27] == 0x02)
                        {
                            bool isNew = true;
                            foreach (AppSession tt in UDPReceive.receiveQueueForAudio)
                            {
                                if (tt.BytesData.SequenceEqual(session.BytesData))
                                {
                                    isNew = false;
                                    break;
                                }
                            }
                            if (isNew)
                                UDPReceive.receiveQueueForAudio.Add(session);
                        }
                        else if (BytesData[27] == 0x0C)
                        {
                            if (BytesData[28] == 0xFF)
                            {
                                CsConst.isEndReceiveAudioFileCMD = true;
                            }
                            UDPReceive.receiveQueueForAudio.Add(session);
                        }
                        else if (BytesData[27] == 0x0D)
                        {
                            UDPReceive.receiveQueueForAudio.Add(session);
                        }
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_E3E1 || mhjCommand == (int)CmdSet.CMD_1F0D)
                {
                    UDPReceive.receiveQueueForCurtain.Enqueue(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_1605 || mhjCommand == (int)CmdSet.CMD_1646)
                {
                    UDPReceive.CMD_1604Queue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_15CF)
                {
                    UDPReceive.CMD_15CEQueue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_9985)
                {
                    UDPReceive.CMD_9984Queue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_E4FA)
                {
                    UDPReceive.CMD_E4F9Queue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_1449)
                {
                    // A DALI reply goes to every dimmer in UpdateDALIList whose subnet and device
                    // match the source.
                    foreach (Dimmer dimmerTmp in CsConst.UpdateDALIList)
                    {
                        if (dimmerTmp.SubnetID == BytesData[17] && dimmerTmp.DeviceID == BytesData[18])
                            dimmerTmp.receiveQueueForDALI.Add(session);
                    }
                }
                else if (mhjCommand == (int)CmdSet.CMD_DA3D)
                {
                    UDPReceive.CMD_DA3DQueue.Enqueue(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_1617)
                {
                    UDPReceive.CMD_1617Queue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_E019)
                {
                    UDPReceive.CMD_E019Queue.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_D903)
                {
                    UDPReceive.CMD_D902Quene.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_D909)
                {
                    UDPReceive.CMD_D908Quene.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_D90B)
                {
                    UDPReceive.CMD_D90AQuene.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_D91B)
                {
                    UDPReceive.CMD_D91AQuene.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_35B2)
                {
                    UDPReceive.CMD_35B2Quene.Add(session);
                }
                else if (mhjCommand == (int)CmdSet.CMD_D9E1 || mhjCommand == (int)CmdSet.CMD_1699)
                {
                    // This return skips the logging at the end, so IR key replies never appear in
                    // the capture list or the data file.
                    UDPReceive.IniIRKeyQueue.Add(session);
                    return;
                }
                else if (mhjCommand == (int)CmdSet.CMD_300E || mhjCommand == (int)CmdSet.CMD_3010 || mhjCommand == (int)CmdSet.CMD_3012 || mhjCommand == (int)CmdSet.CMD_3014 || mhjCommand == (int)CmdSet.CMD_301E || mhjCommand == (int)CmdSet.CMD_3020)
                {
                    // These gateway commands complete every waiter for the command, whatever the
                    // source address.
                    List<WaitSession> mySelftWaitParam = myWaitParam.Where(p => p != null && p.watiforResponse == true && p.waitCommand == mhjCommand).ToList();
                    if (mySelftWaitParam != null && mySelftWaitParam.Count > 0)
                    {
                        foreach (WaitSession p in mySelftWaitParam)
                        {
                            p.myAppSession = session;
                            p.watiforResponse = false;
                        }
                    }
                }
                else if (mhjCommand == (int)(CmdSet.CMD_3389))
                {
                    UDPReceive.CMD_3389Quene.Add(session);
                }
                else if (mhjCommand == (int)(CmdSet.CMD_E441))
                {
                    UDPReceive.CMD_E441Quene.Add(session);
                }
                else if (mhjCommand == (int)CommonEnum.parameter.rt_zb_acc_set + 1)
                {
                    // The handler gets only the data section: from byte 27 for big packs and from
                    // byte 25 for normal ones.
                    UDPReceive.OnSpecialCommand3388Response(BytesData.Skip(blnIsBigPack ? 27 : 25).ToArray());
                }

                //写日志
                if (MyBlnCapture || CsConst.isAllowWriteDataInFile)
                {
                    // Received frames go to the file queue and the capture list. SendBufToRemote
                    // logs outgoing frames the same way.
                    if (CsConst.isAllowWriteDataInFile)
                    {
                        UDPReceive.LocalDataSave.Enqueue(BytesData);
                    }
                    if (MyBlnCapture)
                    {
                        UDPReceive.CaptureList.Enqueue(session);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 处理KNX设备收到的数据
        /// </summary>
        /// <param name="BytesData">收到的数据</param>
        private static void DealWithKnxRevDatas(byte[] BytesData)
        {
            if (BytesData == null)
                return;
            try
            {
                // Reverses ChangeBufferForSendToKnxRemote. Byte 0 is 0xAA, bytes 1–3 are length
                // and type, 4–15 the address header, then the KNX payload, then two CRC bytes that
                // are not checked here.
                if (BytesData[0] == 0xAA)
                {
                    byte[] sendBuffer = new byte[12];
                    // Address header: source IP, source port, destination IP and destination port,
                    // with ports big-endian, so bytes 0x0E and 0x57 give 3671.
                    Array.Copy(BytesData, 4, sendBuffer, 0, 12);
                    //发送端IP 
                    string sOriginationAddress = sendBuffer[0].ToString() + "." + sendBuffer[1].ToString() + "." + sendBuffer[2].ToString() + "." + sendBuffer[3].ToString();
                    //发送端Port 
                    int nOriginationPort = Convert.ToInt16(sendBuffer[4]) * 0x100 + Convert.ToInt16(sendBuffer[5]);

                    //目标IP
                    string sDestinationAddress = sendBuffer[6].ToString() + "." + sendBuffer[7].ToString() + "." + sendBuffer[8].ToString() + "." + sendBuffer[9].ToString();
                    //目标Port
                    int nDestinationPort = Convert.ToInt16(sendBuffer[10]) * 0x100 + Convert.ToInt16(sendBuffer[11]);
                    // The payload length is the total minus 4 header bytes, 12 address bytes and 2
                    // CRC bytes. A 40-byte frame yields 22 payload bytes copied from offset 16.
                    byte[] bytesTmp = new byte[BytesData.Length - 12 - 4 - 2];
                    Array.Copy(BytesData, 16, bytesTmp, 0, BytesData.Length - 16 - 2);
                    // The source of the latest remote frame becomes strKnxRemoteIp.
                    // row_OnPacketArrival uses it as the destination for unicast KNX packets it
                    // forwards.
                    if (strKnxRemoteIp == "" || sOriginationAddress != strKnxRemoteIp)
                        strKnxRemoteIp = sOriginationAddress;

                    IPAddress Remoteipa = null;
                    // The default destination is the chosen local KNX address, with the
                    // destination port from the header.
                    IPAddress.TryParse(strKnxLocalIp, out Remoteipa);
                    IPEndPoint Remoteipe = new IPEndPoint(Remoteipa, nDestinationPort); //创建终结点实例
                    EndPoint Remoteep = Remoteipe;

                    // Bytes 2–3 of a KNXnet/IP packet are its service type. For the two types
                    // handled here, the four address bytes of the endpoint inside the packet
                    // (offsets 8–11 or 10–13) are overwritten with strKnxLocalIp, so that endpoint
                    // names the local bridge address.
                    if (bytesTmp[2] == 0x02 && bytesTmp[3] == 0x02)
                    {
                        // For service type 0x0202 the packet is sent to CommonHelper.myLocalIP
                        // instead of strKnxLocalIp.
                        IPAddress.TryParse(CommonHelper.myLocalIP, out Remoteipa);
                        Remoteipe = new IPEndPoint(Remoteipa, nDestinationPort); //创建终结点实例
                        Remoteep = Remoteipe;

                        bytesTmp[8] = Convert.ToByte(strKnxLocalIp.Split('.')[0]);
                        bytesTmp[9] = Convert.ToByte(strKnxLocalIp.Split('.')[1]);
                        bytesTmp[10] = Convert.ToByte(strKnxLocalIp.Split('.')[2]);
                        bytesTmp[11] = Convert.ToByte(strKnxLocalIp.Split('.')[3]);
                    }
                    else if (bytesTmp[2] == 0x02 && bytesTmp[3] == 0x06)
                    {
                        bytesTmp[10] = Convert.ToByte(strKnxLocalIp.Split('.')[0]);
                        bytesTmp[11] = Convert.ToByte(strKnxLocalIp.Split('.')[1]);
                        bytesTmp[12] = Convert.ToByte(strKnxLocalIp.Split('.')[2]);
                        bytesTmp[13] = Convert.ToByte(strKnxLocalIp.Split('.')[3]);
                    }

                    // Sent from KnxSocket, which is bound to strKnxLocalIp:3671. If StartKnxSocket
                    // never ran, KnxSocket is null and the catch only logs the exception.
                    KnxSocket.SendTo(bytesTmp, bytesTmp.Length, SocketFlags.None, Remoteep);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        //关闭套接字
        private static void closehjSocket()
        {
            // Shutdown and Close run only for a bound socket. The raw listener is closed too, and
            // any error is ignored so that re-initialisation can go on.
            try
            {
                if (hjSocket != null && hjSocket.IsBound)
                {
                    hjSocket.Shutdown(SocketShutdown.Both);
                    hjSocket.Close();
                }
                if (row != null)
                    row.Close();
            }
            catch
            {

            }
        }

        private static void CloseHotelSocket()
        {
            // Same closing rules for HotelSocket; a null socket returns at once.
            if (HotelSocket == null)
                return;
            try
            {
                if (HotelSocket != null && HotelSocket.IsBound)
                {
                    HotelSocket.Shutdown(SocketShutdown.Both);
                    HotelSocket.Close();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 关闭KNX网关socket
        /// </summary>
        public static void CloseKnxSocket()
        {
            if (KnxSocket == null)
                return;
            try
            {
                if (KnxSocket != null && KnxSocket.IsBound)
                {
                    KnxSocket.Shutdown(SocketShutdown.Both);
                    KnxSocket.Close();
                }
            }
            catch
            {

            }
            // The heartbeat timer is disposed together with the KNX socket. StartKnxSocket creates
            // a new one.
            if (timerForKnxRemoteHeartbeat != null)
                timerForKnxRemoteHeartbeat.Dispose();
        }

        /// <summary>
        /// 初始化Socket
        /// </summary>
        /// <param name="FrmProcess">传入父窗体，为了显示端口被占用的记录</param>
        public static void IniTheSocket(Form FrmProcess)
        {
            // Both UDP sockets bind to CommonHelper.myLocalIP, so that value must be a dotted IPv4
            // address of a local interface. hjSocket binds port 6000 and HotelSocket binds port
            // 6008.
            try
            {
                //6000是起底层作用到2.2.9.13，基本没用，预留而已。6002后被用于升级，并在2.2.9.13时回收作为升级端口。6006是2.2.9.13里为蓝牙网关DALI网关保留。6008是为2.2.9.13里为HDL物业专用保留
                if (hjSocket != null)
                {
                    // An existing socket is closed and the thread sleeps 3 s before the same port
                    // is bound again.
                    closehjSocket();
                    Thread.Sleep(3000);
                }

                hjSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                hjSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                EndPoint localep = new IPEndPoint(IPAddress.Parse(CommonHelper.myLocalIP), 6000);
                hjSocket.Bind(localep);

                if (HotelSocket != null)
                {
                    CloseHotelSocket();
                    Thread.Sleep(3000);
                }

                HotelSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                localep = new IPEndPoint(IPAddress.Parse(CommonHelper.myLocalIP), 6008);
                HotelSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                HotelSocket.Bind(localep);
            }
            catch
            {
                // On any failure hjSocket is cleared and a hint dialog is shown.
                // FrmCheckGateWayPort then checks the UDP ports, and its dialog appears only when
                // its list has rows.
                hjSocket = null;

                CommonUserControl.FrmHint dialog = new CommonUserControl.FrmHint(myLanguageList[5].CurrentDisplay, DialogResult.OK);
                dialog.ShowDialog();

                FrmCheckGateWayPort frm = new FrmCheckGateWayPort(FrmProcess);
                frm.checkUDPPort();

                if (frm.dgvPro.RowCount > 0)
                {
                    frm.ShowDialog();
                }
            }
            // StartReceive runs even after a failure. If hjSocket is null, the fallback there
            // posts no receive for it.
            StartReceive();
        }

        /// <summary>
        /// 把byte[]转化为字符串
        /// </summary>
        public static string ByteToString(byte[] InBytes)
        {
            // Each byte becomes two upper-case hex digits and a space, so {0x0A, 0xFF} gives "0A
            // FF " with the trailing space. An empty array gives "" and null gives null.
            if (InBytes == null)
                return null;
            string StringOut = "";
            for (int i = 0; i < InBytes.Length; i++)
            {
                StringOut = StringOut + string.Format("{0:X2} ", InBytes[i]);
            }
            return StringOut;
        }
        /// <summary>
        /// Builds a whole frame: a 16-byte header (local IP, marker, 0xAA 0xAA) followed by the
        /// packet, and only normal packs get a CRC. For example, 3 data bytes give length byte 14,
        /// a 14-byte packet with its CRC over the first 12 bytes, and a 30-byte frame.
        /// </summary>
        public static byte[] PackAndSend(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsBigPack, bool isManualSrc = false, byte bytSrcSubTmp = 0xFD, byte bytSrcDevTmp = 0xFE, int intDeviceTypeTmp = 0xFFFE)
        {
            byte[] temp = null;

            //发送的源地址
            byte bytSrcSub = mbytLocalSubNetID;
            byte bytSrcDev = mbytLocalDeviceID;
            int intDeviceType = mintLocalDeviceType;

            //如果是为了手动添加设备到总网关
            if (isManualSrc)
            {
                // A manual source replaces the local address and type. When the caller passes
                // none, the defaults 0xFD, 0xFE and 0xFFFE apply.
                bytSrcSub = bytSrcSubTmp;
                bytSrcDev = bytSrcDevTmp;
                intDeviceType = intDeviceTypeTmp;
            }

            // CommonHelper.myLocalIP must be a dotted IPv4 string. Each octet is parsed into bytes
            // 0–3, which receivers read back as the sender address.
            byte[] statCode = new byte[16];

            //代表需要发送的默认头
            statCode[0] = Byte.Parse(CommonHelper.myLocalIP.Split('.')[0].ToString());
            statCode[1] = Byte.Parse(CommonHelper.myLocalIP.Split('.')[1].ToString());
            statCode[2] = Byte.Parse(CommonHelper.myLocalIP.Split('.')[2].ToString());
            statCode[3] = Byte.Parse(CommonHelper.myLocalIP.Split('.')[3].ToString());

            // Encoding.Default must give ten bytes for the marker, because exactly 10 are copied.
            // RevBuf decodes the marker with the same encoding.
            byte[] Micra = System.Text.Encoding.Default.GetBytes("HDLMIRACLE");
            Array.Copy(Micra, 0, statCode, 4, 10);
            statCode[14] = 0xAA;
            statCode[15] = 0xAA;

            byte[] len = new byte[9];
            //发信端设备信息，部分信息写死了，具体查看协议。如果添加新的设备类型，需要加在这儿。
            len[1] = bytSrcSub;//指定发送的子网
            len[2] = bytSrcDev;//指定发送的设备ID
            len[3] = Convert.ToByte(intDeviceType / 256);//硬件类型高
            len[4] = Convert.ToByte(intDeviceType % 256);//硬件类型低
            // The command is split high and low: 0x1D35 becomes 0x1D, 0x35.
            len[5] = Convert.ToByte(command / 256);//命令高
            len[6] = Convert.ToByte(command % 256);//命令低
            len[7] = DesSubID;//接收端子id
            len[8] = DesDevID;//接收端设备id
            int temlen = 0;
            if (dataPack != null)
                temlen = dataPack.Length;//获取数据长度
            byte[] newPack = null;
            if (!blnIsBigPack)
            {
                // The length byte counts the 9 header bytes, the data and the 2 CRC bytes. A
                // normal pack can hold at most 244 data bytes before the byte cast wraps.
                len[0] = (byte)(temlen + 9 + 2);//获取总数据长度，凑齐9项再加上crc校验
                //分配空间
                newPack = new byte[temlen + 9 + 2];
                //设备信息拷贝到newPack;
                len.CopyTo(newPack, 0);
                //数据拷贝到newPack;
                if (temlen > 0)
                    Array.Copy(dataPack, 0, newPack, 9, temlen);
                //加crc
                Pack_crc(newPack, newPack.Length - 2);
            }
            else if (blnIsBigPack)//大数据包 
            {
                // 0xFF marks a big pack. The real data length goes into the two bytes after the
                // header, so 300 bytes give 0x01 and 0x2C. No CRC is added, which is why
                // DealWithRevDatas reads big-pack data from byte 27.
                len[0] = 0xff;//大数据包标识
                //分配空间
                newPack = new byte[temlen + 9 + 2];
                //设备信息拷贝到newPack;
                len.CopyTo(newPack, 0);
                newPack[9] = Convert.ToByte(temlen / 256);//获取数据长度
                newPack[10] = Convert.ToByte(temlen % 256);//获取数据长度
                //数据拷贝到newPack;
                if (temlen > 0)
                    Array.Copy(dataPack, 0, newPack, 11, temlen);
            }
            // The header is prepended, so the frame is always 16 bytes longer than the packet.
            temp = new byte[newPack.Length + 16];
            statCode.CopyTo(temp, 0);
            Array.Copy(newPack, 0, temp, 16, newPack.Length);

            return temp;
        }

        /// <summary>
        /// 开始接收网络数据
        /// </summary>
        private static void StartReceive()
        {
            // The raw listener is created once and reused across calls.
            if (row == null)
            {
                row = new RowSocket();
            }

            // If the raw socket cannot be created or reports an error, the plain UDP receives and
            // the gateway reply receiver start instead. The packet handler is attached and Run is
            // called in both cases.
            if (!row.CreateAndBindSocket(CommonHelper.myLocalIP) || row.ErrorOccurred)
            {
                StarAsyncDataReceive();
                StarAsyncDataReceiveForHotel();
                StartGatewayReplyReceive();
            }
            row.OnPacketArrival += new RowSocket.PacketArrivedEventHandler(row_OnPacketArrival);
            row.Run();
        }

        //接收到网络包时触发的函数
        private static void row_OnPacketArrival(object sender, RowSocket.PacketArrivedEventArgs e)
        {
            // This branch takes only UDP packets whose source is not this PC's own address.
            if (e.Protocol == "UDP" && sender is AppSession && e.OriginationAddress != CommonHelper.myLocalIP)
            {
                // A packet is accepted when it is sent to 6000, 6006 or 6008, comes from port 9999
                // or 6000, or comes from CsConst.myDestIP.
                if (e.DestinationPort == "6000" || e.DestinationPort == "6006" ||
                    e.DestinationPort == "6008" || e.OriginationPort == "9999" ||
                    e.OriginationPort == "6000" || e.OriginationAddress == CsConst.myDestIP || (e.OriginationAddress == CsConst.myDestIP && e.DestinationPort == CsConst.myDesPort.ToString()))
                {
                    // In cloud MQTT mode local packets are ignored, so only broker messages feed
                    // the receive path.
                    if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
                        return;
                    // Replies from port 7624, where SendBufToHWminiGateway sends, are queued when
                    // they are at least 44 bytes long and start with 0xFE. They must also hold at
                    // least the little-endian length in bytes 1–2 and have 0xA2 at byte 43.
                    if (e.OriginationPort == "7624")
                    {
                        if ((sender as AppSession).BytesData != null && (sender as AppSession).BytesData.Length > 43 && (sender as AppSession).BytesData[0] == 0xFE && (sender as AppSession).BytesData.Length >= (sender as AppSession).BytesData[1] + (((sender as AppSession).BytesData[2]) * 256) && (sender as AppSession).BytesData[43] == 0xa2)
                        {
                            UDPReceive.SearchQueue.Enqueue((AppSession)sender);
                        }
                    }
                    else if (e.DestinationPort == "8585") //如果直连
                    {
                        // Port 8585 carries text messages: header lines, a blank line and then the
                        // body.
                        if ((sender as AppSession).BytesData != null)
                        {
                            string webData = Encoding.UTF8.GetString((sender as AppSession).BytesData);
                            if (!webData.StartsWith("hex"))
                            {
                                // Splitting on CRLF CRLF gives the header block and the body, and
                                // the first header line holds the topic.
                                // "Topic:custom/gateway/search_reply\r\nLength:2\r\n\r\n{}" gives
                                // header lines Topic and Length:2 and the body "{}".
                                List<string> strArrayWebSplitTemp = webData.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList<string>().Where(s => !String.IsNullOrEmpty(s)).ToList<string>();
                                if (strArrayWebSplitTemp.Count > 1)
                                {
                                    string strArrayWebHeadTemp = strArrayWebSplitTemp[0];
                                    string strContextTemp = strArrayWebSplitTemp[1];
                                    List<string> strArrayWebHeadSplitTemp = strArrayWebHeadTemp.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList<string>().Where(s => !String.IsNullOrEmpty(s)).ToList<string>();
                                    if (strArrayWebHeadSplitTemp.Count > 1)
                                    {
                                        if (strArrayWebHeadTemp != null && strArrayWebHeadTemp.Trim() != "")
                                        {
                                            // A search reply is queued with its body in strContext
                                            // and BytesData cleared. The null BytesData also keeps
                                            // it out of the forwarding loop below.
                                            if (strArrayWebHeadSplitTemp[0].Contains("custom/gateway/search_reply"))
                                            {
                                                (sender as AppSession).BytesData = null;
                                                (sender as AppSession).strContext = strContextTemp;
                                                UDPReceive.SearchQueue.Enqueue((AppSession)sender);
                                            }
                                            else if (strArrayWebHeadSplitTemp[0].Contains("custom/gateway/edit_reply"))//如果是修改返回确认
                                            {
                                                // An edit_reply header sets the shared success flag
                                                // that the IP-change logic reads.
                                                GateWayCommon.isModifyGatewayIPInfoSucceed = true;//收到修改成功的udp信息头
                                            }
                                        }
                                    }
                                }
                                if ((sender as AppSession).BytesData != null)
                                {
                                    // Other messages go to every connected diagnosis gateway that
                                    // matches by IP or whose homeId or device_mac appears in the
                                    // text. Each one gets the bytes appended to udpByteList before
                                    // its WEBSERVER handler runs.
                                    foreach (GateWayCommon GateWayCommonTmp in CsConst.LinkDiagnosisGateWayList)
                                    {
                                        if (GateWayCommonTmp.tcpClient != null && GateWayCommonTmp.tcpClient.Connected && e.OriginationAddress != CommonHelper.myLocalIP && ((GateWayCommonTmp.objects.ip_address != null && GateWayCommonTmp.objects.ip_address.ToLower() == e.OriginationAddress.ToLower()) || (GateWayCommonTmp.objects.homeId != null && GateWayCommonTmp.objects.homeId != "" && webData.Contains(GateWayCommonTmp.objects.homeId)) || (GateWayCommonTmp.objects.device_mac != null && GateWayCommonTmp.objects.device_mac != "" && webData.Contains(GateWayCommonTmp.objects.device_mac))))
                                        {
                                            GateWayCommonTmp.udpByteList.AddRange((sender as AppSession).BytesData);
                                            GateWayCommon.RunTcpReceiveDel(GateWayCommonTmp, (int)(TcpType.WEBSERVER));
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else RevBuf((AppSession)sender);
                }
                else if(e.DestinationPort == "8585") //如果直连
                {
                    // The same port 8585 handling, for senders that failed the port filter above.
                    if (CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT)
                        return;
                    if ((sender as AppSession).BytesData != null)
                    {
                        string webData = Encoding.UTF8.GetString((sender as AppSession).BytesData);
                        if (!webData.StartsWith("hex"))
                        {
                            List<string> strArrayWebSplitTemp = webData.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList<string>().Where(s => !String.IsNullOrEmpty(s)).ToList<string>();
                            if (strArrayWebSplitTemp.Count > 1)
                            {
                                string strArrayWebHeadTemp = strArrayWebSplitTemp[0];
                                string strContextTemp = strArrayWebSplitTemp[1];
                                List<string> strArrayWebHeadSplitTemp = strArrayWebHeadTemp.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList<string>().Where(s => !String.IsNullOrEmpty(s)).ToList<string>();
                                if (strArrayWebHeadSplitTemp.Count > 1)
                                {
                                    if (strArrayWebHeadTemp != null && strArrayWebHeadTemp.Trim() != "")
                                    {
                                        if (strArrayWebHeadSplitTemp[0].Contains("custom/gateway/search_reply"))
                                        {
                                            (sender as AppSession).BytesData = null;
                                            (sender as AppSession).strContext = strContextTemp;
                                            UDPReceive.SearchQueue.Enqueue((AppSession)sender);
                                        }
                                        else if (strArrayWebHeadSplitTemp[0].Contains("custom/gateway/edit_reply"))//如果是修改返回确认
                                        {
                                            GateWayCommon.isModifyGatewayIPInfoSucceed = true;//收到修改成功的udp信息头
                                        }
                                    }
                                }
                            }
                            if ((sender as AppSession).BytesData != null)
                            {
                                foreach (GateWayCommon GateWayCommonTmp in CsConst.LinkDiagnosisGateWayList)
                                {
                                    if (GateWayCommonTmp.tcpClient != null && GateWayCommonTmp.tcpClient.Connected && e.OriginationAddress != CommonHelper.myLocalIP && ((GateWayCommonTmp.objects.ip_address != null && GateWayCommonTmp.objects.ip_address.ToLower() == e.OriginationAddress.ToLower()) || (GateWayCommonTmp.objects.homeId != null && GateWayCommonTmp.objects.homeId != "" && webData.Contains(GateWayCommonTmp.objects.homeId)) || (GateWayCommonTmp.objects.device_mac != null && GateWayCommonTmp.objects.device_mac != "" && webData.Contains(GateWayCommonTmp.objects.device_mac))))
                                    {
                                        GateWayCommonTmp.udpByteList.AddRange((sender as AppSession).BytesData);
                                        GateWayCommon.RunTcpReceiveDel(GateWayCommonTmp, (int)(TcpType.WEBSERVER));
                                    }
                                }
                            }

                        }
                    }
                }
            }
            else if (e.Protocol == "TCP" && sender is AppSession && e.DestinationPort == "8586")//如果是网页
            {
                // TCP packets to 8586 are appended to the byteList of matching diagnosis gateways
                // and handled as HwMINIzigbee data. With no diagnosis gateways the session is
                // disposed.
                if ((sender as AppSession).BytesData != null && CsConst.LinkDiagnosisGateWayList.Count > 0)
                {
                    string dev = Encoding.UTF8.GetString((sender as AppSession).BytesData);
                    foreach (GateWayCommon GateWayCommonTmp in CsConst.LinkDiagnosisGateWayList)
                    {
                        if (GateWayCommonTmp.tcpClient != null && GateWayCommonTmp.tcpClient.Connected && e.OriginationAddress != CommonHelper.myLocalIP && ((GateWayCommonTmp.objects.ip_address != null && GateWayCommonTmp.objects.ip_address.ToLower() == e.OriginationAddress.ToLower()) || (GateWayCommonTmp.objects.homeId != null && GateWayCommonTmp.objects.homeId != "" && dev.Contains(GateWayCommonTmp.objects.homeId)) || (GateWayCommonTmp.objects.device_mac != null && GateWayCommonTmp.objects.device_mac != "" && dev.Contains(GateWayCommonTmp.objects.device_mac))))
                        {
                            GateWayCommonTmp.byteList.AddRange((sender as AppSession).BytesData);
                            GateWayCommon.RunTcpReceiveDel(GateWayCommonTmp, (int)(TcpType.HwMINIzigbee));
                        }
                    }
                }
                else
                {
                    //dispose掉不需要的websession
                    if (sender is AppSession)
                    {
                        ((AppSession)(sender)).Dispose();
                    }
                    // Setting e to null also skips the KNX block below.
                    sender = null;
                    e = null;
                }

            }
            // Only in cloud MQTT mode with the KNX bridge started are UDP packets to 3671
            // tunnelled to the broker.
            if (e != null && CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT && isKnxGatewayRemote && e.Protocol == "UDP" && e.DestinationPort == "3671")
            {
                // Packets to the KNXnet/IP multicast address are forwarded only when this PC sent
                // them. Packets from strKnxLocalIp are skipped, so the bridge's own output is not
                // sent back.
                if (e.DestinationAddress == "224.0.23.12" && e.DestinationPort == "3671" && e.OriginationAddress != strKnxLocalIp)
                {//如果不是回环 ，也不是KNX本地IP，那么 就是监听收到的数据
                    if (e.OriginationAddress == CommonHelper.myLocalIP)
                    {
                        // The payload length is raw bytes 24–25, big-endian, minus 8, which behind
                        // a 20-byte IPv4 header is the UDP length less its own header. A UDP
                        // length of 0x001E gives 22 bytes, copied from MessageBuffer offset 8.
                        arrayKnxRemoteTmp = new byte[e.ReceiveBuffer[24] * 256 + e.ReceiveBuffer[25] - 8];
                        Array.Copy(e.MessageBuffer, 8, arrayKnxRemoteTmp, 0, arrayKnxRemoteTmp.Length);
                        if (arrayKnxRemoteTmp.Length != 0)
                        {
                            ChangeBufferForSendToKnxRemote(arrayKnxRemoteTmp, e.OriginationAddress, e.OriginationPort, e.DestinationAddress, e.DestinationPort);
                        }
                    }
                }
                else if (e.DestinationPort == "3671" && e.DestinationAddress != "224.0.23.12")
                {
                    string strTmp = "";
                    for (int i = 0; i < arrayKnxRemoteTmp.Length; i++)
                    {
                        strTmp = strTmp + arrayKnxRemoteTmp[i] + " ";
                    }
                    // Unicast packets to 3671 are forwarded with the destination replaced by
                    // strKnxRemoteIp. Until a remote frame has set that value, they are not sent.
                    arrayKnxRemoteTmp = new byte[e.ReceiveBuffer[24] * 256 + e.ReceiveBuffer[25] - 8];
                    Array.Copy(e.MessageBuffer, 8, arrayKnxRemoteTmp, 0, arrayKnxRemoteTmp.Length);
                    if (arrayKnxRemoteTmp.Length != 0)
                    {
                        if (strKnxRemoteIp != null && strKnxRemoteIp != "")
                            ChangeBufferForSendToKnxRemote(arrayKnxRemoteTmp, e.OriginationAddress, e.OriginationPort, strKnxRemoteIp, e.DestinationPort);
                    }
                }
                else
                {
                    // Any other packet to 3671 is disposed and not forwarded.
                    if (sender is AppSession)
                    {
                        ((AppSession)(sender)).Dispose();
                    }
                    sender = null;
                    e = null;
                }
            }
        }
        /// <summary>
        /// 转化KNX远程的发送数据为数据的格式
        /// </summary>
        /// <param name="buffer">要打包的数据</param>
        /// <param name="sOriginationAddress">发信端ip</param>
        /// <param name="sOriginationPort">发信端端口</param>
        /// <param name="sDestinationAddress">目标ip</param>
        /// <param name="sDestinationPort">目标端口</param>
        public static bool ChangeBufferForSendToKnxRemote(byte[] buffer, string sOriginationAddress, string sOriginationPort, string sDestinationAddress, string sDestinationPort)
        {
            // The first forwarded packet after StartKnxSocket sends "start" first and enables the
            // heartbeat ticks.
            if (isTheFirstTimeForKnxRemote)
            {
                byte[] buf = new byte[5];
                buf = CommonFunction.StringToByte("start");
                MqttSendDataToMqttServerForKNX(buf);
                isNeedSendHeartbeatToKNX = true;
                isTheFirstTimeForKnxRemote = false;
            }
            // The 12-byte address header holds source IP, source port, destination IP and
            // destination port, with ports big-endian: 3671 becomes 0x0E, 0x57.
            byte[] myKnxRemoteBuffer = new byte[buffer.Length + 12];
            string[] strOriginationIp = (sOriginationAddress).Split(new Char[] { '.' });
            // An address that does not split into four parts returns false and nothing is sent.
            // Parts that are not numbers from 0 to 255 throw from Convert.ToByte.
            if (strOriginationIp.Length == 4)
            {
                myKnxRemoteBuffer[0] = Convert.ToByte(strOriginationIp[0]);
                myKnxRemoteBuffer[1] = Convert.ToByte(strOriginationIp[1]);
                myKnxRemoteBuffer[2] = Convert.ToByte(strOriginationIp[2]);
                myKnxRemoteBuffer[3] = Convert.ToByte(strOriginationIp[3]);
            }
            else
                return false;
            myKnxRemoteBuffer[4] = Convert.ToByte(Convert.ToInt32(sOriginationPort) / 0x100);
            myKnxRemoteBuffer[5] = Convert.ToByte(Convert.ToInt32(sOriginationPort) % 0x100);
            string[] strDestinationtIp = (sDestinationAddress).Split(new Char[] { '.' });
            if (strDestinationtIp.Length == 4)
            {
                myKnxRemoteBuffer[6] = Convert.ToByte(strDestinationtIp[0]);
                myKnxRemoteBuffer[7] = Convert.ToByte(strDestinationtIp[1]);
                myKnxRemoteBuffer[8] = Convert.ToByte(strDestinationtIp[2]);
                myKnxRemoteBuffer[9] = Convert.ToByte(strDestinationtIp[3]);
            }
            else
                return false;
            myKnxRemoteBuffer[10] = Convert.ToByte(Convert.ToInt32(sDestinationPort) / 0x100);
            myKnxRemoteBuffer[11] = Convert.ToByte(Convert.ToInt32(sDestinationPort) % 0x100);

            Array.Copy(buffer, 0, myKnxRemoteBuffer, 12, buffer.Length);

            // Outer frame: 0xAA, the total length in two bytes, type 0x06, then the address block
            // and payload, then two CRC bytes. A 10-byte payload gives a 22-byte block and a
            // 28-byte frame with length bytes 0x00 and 0x1C.
            byte[] bytesHead = new byte[4 + myKnxRemoteBuffer.Length + 2];
            bytesHead[0] = 0xAA;
            bytesHead[1] = Convert.ToByte(bytesHead.Length / 0x100);
            bytesHead[2] = Convert.ToByte(bytesHead.Length % 0x100);
            bytesHead[3] = 0x06;
            Array.Copy(myKnxRemoteBuffer, 0, bytesHead, 4, myKnxRemoteBuffer.Length);
            // The CRC covers everything except its own two bytes and is written into them by
            // crc_16_CCITT_False.
            byte[] bytesTmpFinalData = crc_16_CCITT_False(bytesHead, 0, bytesHead.Length - 2);

            MqttSendDataToMqttServerForKNX(bytesTmpFinalData);

            return true;
        }
        /// <summary>
        /// 数据crc16处理方式
        /// </summary>
        /// <param name="pucFrame">打包好的数据</param>
        /// <param name="offset">起始索引</param>
        /// <param name="usLen">数据长度</param>
        public static byte[] crc_16_CCITT_False(byte[] pucFrame, int offset, int usLen)
	    {
            // Returns a new array as long as the input. Bytes from offset up to offset+usLen are
            // copied and the CRC goes into the last two positions. Any other bytes stay zero, so
            // callers pass offset 0 and reserve the final two bytes.
            byte[] tmpTmp = new byte[pucFrame.Length];
            int i = offset;
            int len = offset + usLen;           
            // This is CRC-16/CCITT-FALSE: start value 0xFFFF, polynomial 0x1021, bits taken most
            // significant first, with no reflection and no final XOR. The ASCII text "123456789"
            // gives 0x29B1.
            ushort usCRCReg = 0xffff;//0xFFFF 或 0x0000
            ushort polynomial = 0x1021;//多项式:0x1021
            while (i < len)
            {
                byte b = pucFrame[i];
                tmpTmp[i] = b;
                for (int j = 0; j < 8; j++)// 处理个这 byte8位bit.
                {
                    // Each step shifts the register left and applies the polynomial when the bit
                    // shifted out differs from the data bit.
                    bool bit = ((b >> (7 - j) & 1) == 1); // 待处理的bit
                    bool c15 = ((usCRCReg >> 15 & 1) == 1); //crc寄存器的第15位.
                    usCRCReg <<= 1;
                    if (c15 ^ bit)//寄存器最高位和待处理的bit异或运算
                        usCRCReg ^= polynomial;
                }
                i++;
            }
            usCRCReg &= 0xffff;//特别之处，高位高字节，低位低字节，与以前的计算方式相反
            // The result is stored high byte first, so 0x29B1 becomes 0x29 then 0xB1.
            tmpTmp[tmpTmp.Length - 2] = (byte)(usCRCReg / 0x100);//高
            tmpTmp[tmpTmp.Length - 1] = (byte)(usCRCReg % 0x100);//低
            return tmpTmp;
        }
        /// <summary>
        /// MQTT发送数据给MQTT服务器
        /// </summary>
        /// <param name="sendData">数据</param>
        public static void MqttSendDataToMqttServerForKNX(byte[] sendData)
        {
            try
            {
                string hexStr = "";
                for (int i = 0; i < sendData.Length; i++)
                {
                    hexStr += sendData[i].ToString("X2") + " ";
                }
                // The payload is encrypted with the gateway key. A missing or wrongly sized key
                // throws, and the rethrow below passes the exception to the caller, which may be
                // the heartbeat timer callback.
                sendData = AesEncryptByte(sendData, CsConst.CurrentRemoteGateway.aesKey);
                MqttApplicationMessage applicationMessage = new MqttApplicationMessage();
                applicationMessage.Topic = sSendKnxTopic;
                applicationMessage.Payload = sendData;
                applicationMessage.QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce;
                applicationMessage.Retain = false;
                // The message is sent at QoS 1 and not retained. PublishAsync is not awaited, so
                // this returns before the broker accepts it, and a null mqttClient throws here.
                mqttClient.PublishAsync(applicationMessage);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 把数据放到缓冲区（IP地址修改了）
        /// </summary>
        /// <param name="strIP">目标IP</param>
        /// <param name="Port">目标Port</param>
        public static void AddBufToSndListWithIPAndPot(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, string strIP, int Port, bool isAddToCapture = true,bool isSSLSend=false,SSLConnectObj SSLConnectObjTmp=null)
        {
            // An empty IP falls back to CsConst.myDestIP and port 0 to myDesPort. The frame is
            // sent once and no reply is awaited.
            if (strIP == null || strIP == "")
                strIP = CsConst.myDestIP;
            if (Port == 0)
                Port = CsConst.myDesPort;
            byte[] temp = PackAndSend(dataPack, command, DesSubID, DesDevID, blnIsbig);
            SendBufToRemote(temp, strIP, Port, false, isAddToCapture,"",isSSLSend, SSLConnectObjTmp);
        }

        /// <summary>
        /// 把数据放到缓冲区
        /// </summary>
        /// <param name="isHotelSend">是否向设备发送使用子网网段为8</param>
        public static void AddBufToSndList(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, string strIP, bool isHotelSend = false)
        {
            // Sends once without waiting. isHotelSend selects HotelSocket, and port 6006 in Local
            // mode.
            byte[] temp = PackAndSend(dataPack, command, DesSubID, DesDevID, blnIsbig);
            SendBufToRemote(temp, strIP, isHotelSend);
        }
        /// <summary>
        /// This overload has no data: it passes a null buffer, which PackAndSend treats as zero
        /// data bytes.
        /// </summary>
        public static bool AddBufToSndList(int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isHotelSend = false)
        {
            byte[] dataPack = null;
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, isHotelSend);
        }
        /// <summary>
        /// This overload and the next pass isFastCheck false and no payload checks, so only command
        /// and address must match.
        /// </summary>
        public static bool AddBufToSndList(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isHotelSend = false)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, isHotelSend);
        }
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, false);
        }
        /// <summary>
        /// These overloads set exactly one check flag and its parameters. Every other flag is
        /// false, the remaining parameters are zero and isFastCheck is false.
        /// </summary>
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isCheckF5orF8)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, false, isCheckF5orF8, false, false, false, false, false, 0, 0, 0, 0, 0);
        }
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isCheckParam1, byte bytParam1)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, false, false, isCheckParam1, false, false, false, false, bytParam1, 0, 0, 0, 0);
        }
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isCheckParam2, byte bytParam1, byte bytParam2)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, false, false, false, isCheckParam2, false, false, false, bytParam1, bytParam2, 0, 0, 0);
        }
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isCheckParam3, byte bytParam1, byte bytParam2, byte bytParam3)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, false, false, false, false, isCheckParam3, false, false, bytParam1, bytParam2, bytParam3, 0, 0);   
        }
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isCheckParam4, byte bytParam1, byte bytParam2, byte bytParam3, byte bytParam4)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, false, false, false, false, false, isCheckParam4, false, bytParam1, bytParam2, bytParam3, bytParam4, 0);
        }
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireles, string strIP, DeviceBasic device, bool isCheckParam5, byte bytParam1, byte bytParam2, byte bytParam3, byte bytParam4, byte bytParam5)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireles, false, strIP, device, false, false, false, false, false, false, isCheckParam5, bytParam1, bytParam2, bytParam3, bytParam4, bytParam5);
        }
        /// <summary>
        /// SSL-capable entry point with no payload checks. isSSLSend and the connection object pass
        /// through to SendBufToRemote.
        /// </summary>
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireless, bool isFastCheck, string strIP, DeviceBasic device, bool isHotelSend = false,bool isSSLSend = false, SSLConnectObj SSLConnectObjTmp = null)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireless, isFastCheck, strIP, device, isHotelSend, false, false, false, false, false, false, 0, 0, 0, 0, 0,isSSLSend, SSLConnectObjTmp);
        }

        /// <summary>
        /// 把Data数据放到缓冲区并等待应答包,传入引用的数据会被刷新
        /// </summary>
        /// <param name="command">发送数据的协议命令</param>
        /// <param name="DesSubID">目标子ID</param>
        /// <param name="DesDevID">目标设备ID</param>
        /// <param name="blnIsbig">是否发送大数据包</param>
        /// <param name="isReSend">是否等待设备的回应</param>
        /// <param name="isWireless">是否无线设备</param>
        /// <returns>是否收到回应</returns>
        public static bool AddBufToSndList(ref byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireless, bool isFastCheck, string strIP, DeviceBasic device, bool isHotelSend, bool isCheckF5orF8, bool IsCheckParam1, bool IsCheckParam2, bool IsCheckParam3, bool IsCheckParam4, bool IsCheckParam5, byte bytParam1, byte bytParam2, byte bytParam3, byte bytParam4, byte bytParam5,bool isSSLSend=false, SSLConnectObj SSLConnectObjTmp=null)
        {
            // CurrentCMD is recorded even when nothing is sent.
            if (device != null)
            {
                device.CurrentCMD = command;
            }
            // Devices being filled from a default configuration or added offline never touch the
            // network. dataPack becomes a zeroed 1200-byte buffer and the call reports success.
            if (device != null && (device.isReadDefaultConfig || device.DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd))
            {
                dataPack = new byte[1200];
                return true;
            }
            else
            {
                bool myResult = false;
                WaitSession item = null;
                try
                {
                    // Hotel-type devices are switched to hotel sending. These are listed device
                    // types, HotelGatewayStruct, UpgradeSensor, or any device with isHotelSend
                    // set, and each attempt below then goes out twice.
                    if (!isHotelSend && device != null)
                    {
                        //如果是酒店主机、酒店网关或升级传感器类设备，使用酒店方式发送
                        if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(device.DeviceType)
                            || device is HotelGatewayStruct || device is UpgradeSensor || device.isHotelSend)
                        {
                            isHotelSend = true;
                        }
                    }
                    //发送次数，第一次是正常的，剩余的是尝试重新发送
                    int num = replytimes;

                    //时间间隔
                    int timeSpan = replySpanTimes;
                    // By default there are replytimes attempts of replySpanTimes each. Wireless
                    // targets get 12 attempts of 500 ms, and fast checks get 5 of 500 ms.
                    if (isWireless)
                    {
                        timeSpan = 500;
                        num = 12;
                    }
                    else if (isFastCheck)
                    {
                        timeSpan = 500;
                        num = 5;
                    }
                    // Slow commands wait 6000 ms per attempt. 201A also gets 12 attempts, up to 72
                    // s in total.
                    if (command == (int)CmdSet.CMD_201A
                        || command == (int)CmdSet.CMD_202C
                        || command == (int)CmdSet.CMD_DA47
                        || command == (int)CmdSet.CMD_F026
                        || command == (int)CmdSet.CMD_1804
                        || command == (int)CmdSet.CMD_F014)
                        timeSpan = 6000;
                    if (command == (int)CmdSet.CMD_201A)
                        num = 12;
                    // A waiter is registered only when isReSend is set. Without it the frame is
                    // sent once and the method returns false.
                    if (isReSend)//优化情景用
                    {
                        // The expected reply is the request plus one, so 0x000E expects 0x000F.
                        // 2090 is the exception and expects 0x209D.
                        int temCommand = command + 1;
                        if (command == (int)CmdSet.CMD_2090)
                            temCommand = 0x209D;
                        // An existing waiter with the same command, address, flags and parameters
                        // is reused and re-armed instead of adding a duplicate.
                        if (myWaitParam.Count > 0)
                        {
                            for (int i = 0; i < myWaitParam.Count; i++)
                            {
                                WaitSession myWaitParamTmp = myWaitParam[i];
                                if (myWaitParamTmp != null && myWaitParamTmp.strCheckIPAddress == null || myWaitParamTmp.strCheckIPAddress == "")
                                {
                                    if (myWaitParamTmp.waitCommand == temCommand && myWaitParamTmp.waitNetid == DesSubID &&
                                        myWaitParamTmp.waitDevid == DesDevID && myWaitParamTmp.isCheckF5orF8 == isCheckF5orF8 &&
                                        myWaitParamTmp.IsCheckParam1 == IsCheckParam1 && myWaitParamTmp.IsCheckParam2 == IsCheckParam2 &&
                                        myWaitParamTmp.IsCheckParam3 == IsCheckParam3 && myWaitParamTmp.IsCheckParam4 == IsCheckParam4 &&
                                        myWaitParamTmp.IsCheckParam5 == IsCheckParam5 && myWaitParamTmp.bytParam1 == bytParam1 &&
                                        myWaitParamTmp.bytParam2 == bytParam2 && myWaitParamTmp.bytParam3 == bytParam3 &&
                                        myWaitParamTmp.bytParam4 == bytParam4 && myWaitParamTmp.bytParam5 == bytParam5)
                                    {
                                        item = myWaitParamTmp;
                                        break;

                                    }
                                }
                            }
                        }
                        if (item == null)
                        {
                            item = new WaitSession();
                            item.waitCommand = temCommand;
                            item.waitNetid = DesSubID;
                            item.waitDevid = DesDevID;
                            item.watiforResponse = true;
                            item.isCheckF5orF8 = isCheckF5orF8;
                            item.IsCheckParam1 = IsCheckParam1;
                            item.IsCheckParam2 = IsCheckParam2;
                            item.IsCheckParam3 = IsCheckParam3;
                            item.IsCheckParam4 = IsCheckParam4;
                            item.IsCheckParam5 = IsCheckParam5;
                            item.bytParam1 = bytParam1;
                            item.bytParam2 = bytParam2;
                            item.bytParam3 = bytParam3;
                            item.bytParam4 = bytParam4;
                            item.bytParam5 = bytParam5;
                            if (myWaitParam.Count < 0)
                                myWaitParam = new List<WaitSession>();
                            try
                            {
                                myWaitParam.Add(item);
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            item.watiforResponse = true;
                        }
                    }

                    //重新发送
                    int i1 = 1;
                    // The frame is built once and sent unchanged on every attempt.
                    byte[] temp = PackAndSend(dataPack, command, DesSubID, DesDevID, blnIsbig);

                    while (true)
                    {
                        // Once num attempts are used up, a Logic device gets a second round at
                        // 6000 ms. i1 restarts at 0, so that round sends 7 times (i1 from 0 to 6)
                        // before false is returned.
                        if (i1 > num)
                        {
                            if (device != null && device is Logic && timeSpan != 6000)
                            {
                                i1 = 0;
                                timeSpan = 6000;
                                num = 6;
                                continue;
                            }
                            return false;
                        }

                        // Hotel sends go out twice, first through hjSocket with capture logging
                        // and then through HotelSocket without it, so the capture shows one copy.
                        if (isHotelSend && strIP != "")
                        {
                            SendBufToRemote(temp, strIP, false, true,isSSLSend,SSLConnectObjTmp);
                            SendBufToRemote(temp, strIP, true, false, isSSLSend, SSLConnectObjTmp);
                        }
                        else
                        {
                            // For UpgradeEnviroPanelRaw the waiter also stores strIP.
                            // DealWithRevDatas compares that IP only for E46B and E41F replies.
                            if (device != null && device is UpgradeEnviroPanelRaw && strIP != "")
                            {
                                item.strCheckIPAddress = strIP;
                                SendBufToRemote(temp, strIP, false, true, isSSLSend, SSLConnectObjTmp);
                            }
                            else
                            {
                                //两种情况，如果是主机DL的话，就发这个ip
                                if (device != null && strIP != "" && device is GateWayCommon && LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList.Contains(device.DeviceType))
                                {
                                    // Link-type gateways get the frame at strIP. Every other
                                    // device is sent to CsConst.myDestIP, whatever strIP holds.
                                    SendBufToRemote(temp, strIP, false, true, isSSLSend, SSLConnectObjTmp);
                                }
                                else
                                {
                                    SendBufToRemote(temp, CsConst.myDestIP, false, true, isSSLSend, SSLConnectObjTmp);
                                }
                            }
                        }

                        // SendTime starts the reply window for this attempt.
                        DateTime SendTime = DateTime.Now;
                        if (item != null)
                        {
                            try
                            {
                                // The waiter is added again if it was removed from the list in the
                                // meantime.
                                if (!myWaitParam.Contains(item))
                                    myWaitParam.Add(item);
                            }
                            catch
                            {

                            }
                            bool isTimeOut = false;
                            // Polls the flag that DealWithRevDatas clears, sleeping 1 ms per
                            // round. Compare of the current time and SendTime is tested against
                            // timeSpan to end the attempt.
                            while (item.watiforResponse)
                            {
                                if (!isReSend)
                                {
                                    break;
                                }
                                DateTime EndTime = DateTime.Now;
                                int iTmp = Compare(EndTime, SendTime);
                                if (iTmp >= timeSpan)
                                {
                                    i1++;
                                    isTimeOut = true;
                                    break;
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(1);
                                }
                            }
                            // On timeout the loop returns to the top, either to resend or to give
                            // up.
                            if (isTimeOut)
                                continue;
                            // On success the reply frame replaces the caller's dataPack, which is
                            // why it is passed by ref. The waiter is removed from the list and the
                            // device is marked online.
                            if (item.watiforResponse == false && item.myAppSession != null)
                            {
                                dataPack = item.myAppSession.BytesData;
                                myResult = true;
                                try
                                {
                                    for (int i = myWaitParam.Count - 1; i >= 0; i--)
                                    {
                                        if (myWaitParam[i] != null && myWaitParam[i].Equals(item))
                                        {
                                            myWaitParam.RemoveAt(i);
                                            break;
                                        }
                                    }
                                }
                                catch
                                {

                                }
                                if (isReSend && device != null)
                                    device.DeviceOnlineStatus = true;
                                return true;
                            }
                        }
                        // Reached when there is no waiter or the flag dropped without a session,
                        // and the method then returns false.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and the call reports false.
                    Debug.WriteLine(ex.ToString());//输出异常
                    myResult = false;
                }
                return myResult;
            }
        }
        public static byte[] AesEncryptByte(byte[] toEncryptArray, string key)
        {
            // AES in CBC mode with PKCS7 padding, using the key string's UTF-8 bytes, which must
            // be 16, 24 or 32 bytes long or the assignment throws. The output is the input rounded
            // up to the next 16-byte block: 20 bytes become 32, and 16 bytes become 32.
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = Encoding.UTF8.GetBytes(key);
            rDel.IV = Encoding.UTF8.GetBytes(key);
            rDel.Mode = CipherMode.CBC;
            rDel.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rDel.CreateEncryptor();
            return cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
        }
        public static byte[] AesDecryptByte(byte[] toEncryptArray, string key)
        {
            // Any failure, such as a bad key size, corrupt data or bad padding, returns null. The
            // MQTT handler uses this to drop the message.
            try
            {

                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = Encoding.UTF8.GetBytes(key);
                rDel.IV = Encoding.UTF8.GetBytes(key);
                rDel.Mode = CipherMode.CBC;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateDecryptor();
                return cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 发送Buf数据到远端
        /// </summary>
        private static void SendBufToRemote(byte[] buf, string ip, bool isHoteleSend, bool isAddToCapture = true, bool isSSLSend = false, SSLConnectObj SSLConnectObjTmp = null)
        {
            // The port defaults to CsConst.myDesPort, and hotel sends in Local mode use 6006. The
            // MQTT and SSL transports do not use the port.
            int port = CsConst.myDesPort;
            if (isHoteleSend && myRemoteConnecType == RemoteConnecType.Local)
            {
                port = 6006;
            }
            SendBufToRemote(buf, ip, port, isHoteleSend, isAddToCapture, "", isSSLSend, SSLConnectObjTmp);
        }

        /// <summary>
        /// 发送Buf数据到HWminiGateway
        /// </summary>
        public static void SendBufToHWminiGateway(byte[] buf, string ip)
        {
            // Sent to port 7624 through hjSocket. Nothing is sent until IniTheSocket has created
            // the socket.
            if (hjSocket != null)
            {
                EndPoint remoteep = new IPEndPoint(IPAddress.Parse(ip), 7624);
                hjSocket.BeginSendTo(buf, 0, buf.Length, SocketFlags.None,
                    remoteep, OnEndSendCallback, "Ok");
            }
        }

        /// <summary>
        /// 发送Buf数据到远端
        /// </summary>
        public static void SendBufToRemote(byte[] buf, string ip, int port, bool isHoteleSend, bool isAddToCapture = true, string strTopic = "", bool isSSLSend = false, SSLConnectObj SSLConnectObjTmp = null)
        {
            try
            {
                // The transport is chosen in this order: an explicit SSL connection object first,
                // then the global mode (cloud MQTT, custom MQTT, global SSL, otherwise local UDP).
                if (isSSLSend&&SSLConnectObjTmp!=null)
                {
                    if (SSLConnectObjTmp.sslStream != null)
                    {
                        // The write is synchronous. isNeedReConnectSSL is checked afterwards, and
                        // when it is set the client is disposed, 200 ms pass, and SSLReConnect
                        // rebuilds the connection on this thread.
                        SSLConnectObjTmp.sslStream.Write(buf);
                    }
                    if (SSLConnectObjTmp.isNeedReConnectSSL)
                    {
                        SSLConnectObjTmp.isNeedReConnectSSL = false;
                        if (SSLConnectObjTmp.client != null)
                        {
                            SSLConnectObjTmp.client.Dispose();
                            SSLConnectObjTmp.client = null;
                            CommonFunction.TimeBetwnNext(200);
                        }
                        SSLReConnect(SSLConnectObjTmp);
                    }
                }
                else
                {
                    if (myRemoteConnecType == RemoteConnecType.MQTT)
                    {
                        // With a topic name the frame is published twice, each copy encrypted
                        // separately. One copy is wrapped for the link topic with a Topic/Length
                        // header and the other is sent raw on the bus topic.
                        if (strTopic != "")
                        {
                            //向HDL Link发送的数据
                            byte[] bytesFinaData = buf;
                            // For topic "t" and a 30-byte frame the header is
                            // "Topic:t\r\nLength:30\r\n\r\n", which is 22 bytes, so 52 bytes are
                            // encrypted.
                            string strTopicTemp = "Topic:" + strTopic + "\r\n" + "Length:" + buf.Length.ToString() + "\r\n" + "\r\n";

                            byte[] bytesTemp = Encoding.UTF8.GetBytes(strTopicTemp);
                            bytesFinaData = new byte[bytesTemp.Length + buf.Length];
                            bytesTemp.CopyTo(bytesFinaData, 0);
                            Array.Copy(buf, 0, bytesFinaData, bytesTemp.Length, buf.Length);
                            bytesFinaData = AesEncryptByte(bytesFinaData, CsConst.CurrentRemoteGateway.aesKey);
                            var applicationMessage1 = new MqttApplicationMessage
                            {
                                Topic = sRENVETOLinkSendTopic,
                                Payload = bytesFinaData,
                                QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce,
                                Retain = false
                            };

                            mqttClient.PublishAsync(applicationMessage1);

                            bytesFinaData = AesEncryptByte(buf, CsConst.CurrentRemoteGateway.aesKey);
                            var applicationMessage2 = new MqttApplicationMessage
                            {
                                Topic = sSendBusTopic,
                                Payload = bytesFinaData,
                                QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce,
                                Retain = false
                            };

                            mqttClient.PublishAsync(applicationMessage2);
                        }
                        else
                        {
                            // After each SignMqttServer, the first send without a topic publishes
                            // the remote-edit enable JSON to sRemoteEditTopic before the frame
                            // itself.
                            if (isSendRemotEidtEnable)
                            {
                                isSendRemotEidtEnable = false;
                                //发送远程变更配置
                                EditRemoteConfig mEditRemoteConfig = new EditRemoteConfig();
                                mEditRemoteConfig.driver_name = "buspro";
                                mEditRemoteConfig.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                                mEditRemoteConfig.enable = "enable";
                                JsonSerializerSettings p = new JsonSerializerSettings();
                                p.NullValueHandling = NullValueHandling.Ignore;
                                string sBody = JsonConvert.SerializeObject(mEditRemoteConfig, Formatting.None, p);
                                byte[] strEditTmp = System.Text.Encoding.UTF8.GetBytes(sBody);
                                strEditTmp= AesEncryptByte(strEditTmp, CsConst.CurrentRemoteGateway.aesKey);
                                var applicationMessageTmp1 = new MqttApplicationMessage
                                {
                                    Topic = sRemoteEditTopic,
                                    Payload = strEditTmp,
                                    QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce,
                                    Retain = false
                                };

                                mqttClient.PublishAsync(applicationMessageTmp1);
                            }
                            // The same ciphertext is published to the current and the old bus
                            // topic.
                            byte[] bytesFinaData = AesEncryptByte(buf, CsConst.CurrentRemoteGateway.aesKey);
                            var applicationMessage1 = new MqttApplicationMessage
                            {
                                Topic = sSendBusTopic,
                                Payload = bytesFinaData,
                                QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce,
                                Retain = false
                            };

                            mqttClient.PublishAsync(applicationMessage1);
                            var applicationMessage2 = new MqttApplicationMessage
                            {
                                Topic = sSendBusOldTopic,
                                Payload = bytesFinaData,
                                QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce,
                                Retain = false
                            };
                            mqttClient.PublishAsync(applicationMessage2);
                        }
                    }
                    else if (myRemoteConnecType == RemoteConnecType.CustomMQTT)
                    {
                        // Custom mode encrypts only when an aesKey is configured. It publishes to
                        // the custom topic, or to the default one when none is set.
                        byte[] bytesFinaData = buf;
                        if (CurrentRemoteGateway.aesKey != null && CurrentRemoteGateway.aesKey != "")
                            bytesFinaData = AesEncryptByte(buf, CsConst.CurrentRemoteGateway.aesKey);
                        var applicationMessage1 = new MqttApplicationMessage();
                        if (sCustomMQTTPublishingCustomTopic != "")
                            applicationMessage1.Topic = sCustomMQTTPublishingCustomTopic;
                        else
                            applicationMessage1.Topic = sCustomMQTTPublishingDefaultTopic;
                        applicationMessage1.Payload = bytesFinaData;
                        applicationMessage1.QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce;
                        applicationMessage1.Retain = false;
                        mqttClient.PublishAsync(applicationMessage1);
                    }
                    else if (myRemoteConnecType == RemoteConnecType.SSL)
                    {
                        // Global SSL mode writes only when the client is connected and the stream
                        // exists. When a reconnect is flagged, the saved address is kept, the old
                        // client is disposed, and ConnectToTCPSSLForGloable reconnects 200 ms
                        // later.
                        if(CsConst.CurrentSSLConnectObjs!=null)
                        {
                            if (CsConst.CurrentSSLConnectObjs.client != null && CsConst.CurrentSSLConnectObjs.client.Connected == true)
                            {
                                if (CsConst.CurrentSSLConnectObjs.sslStream != null)
                                {
                                    CsConst.CurrentSSLConnectObjs.sslStream.Write(buf);
                                }
                            }
                            if (CsConst.CurrentSSLConnectObjs.isNeedReConnectSSL)
                            {
                                CsConst.CurrentSSLConnectObjs.isNeedReConnectSSL = false;
                                string strCurrentSSLGatewayIpAddress = CsConst.CurrentSSLConnectObjs.strCurrentSSLGatewayIpAddress;
                                if (CsConst.CurrentSSLConnectObjs.client != null)
                                {
                                    CsConst.CurrentSSLConnectObjs.client.Dispose();
                                    CsConst.CurrentSSLConnectObjs.client = null;
                                    CommonFunction.TimeBetwnNext(200);
                                }
                                ConnectToTCPSSLForGloable(strCurrentSSLGatewayIpAddress);
                            }
                        }
                    }
                    else
                    {

                        // Local mode sends asynchronously from HotelSocket or hjSocket. ip must be
                        // a literal address, because IPAddress.Parse does no name lookup.
                        if (isHoteleSend)
                        {
                            EndPoint remoteep = new IPEndPoint(IPAddress.Parse(ip), port);
                            HotelSocket.BeginSendTo(buf, 0, buf.Length, SocketFlags.None,
                                remoteep, HotelOnEndSendCallback, "Ok");
                        }
                        else
                        {
                            EndPoint remoteep = new IPEndPoint(IPAddress.Parse(ip), port);
                            hjSocket.BeginSendTo(buf, 0, buf.Length, SocketFlags.None, remoteep, OnEndSendCallback,
                                "Ok");
                        }
                    }
                }
                // Outgoing frames are logged like incoming ones, except when isAddToCapture is
                // false or the port is 8585, which carries text messages.
                if ((MyBlnCapture || isAllowWriteDataInFile) && isAddToCapture && port != 8585)
                {
                    //写日志
                    if (CsConst.isAllowWriteDataInFile)
                    {
                        UDPReceive.LocalDataSave.Enqueue(buf);
                    }

                    if (MyBlnCapture)
                    {
                        //将UDP命令加入队列
                        AppSession session = new AppSession();
                        session.BytesData = buf;
                        session.ReceiveLength = buf.Length;
                        session.ReceivedTime = DateTime.Now;
                        UDPReceive.CaptureList.Enqueue(session);
                    }
                }
                buf = null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 扫描主机
        /// </summary>
        public static void SearchAGateWay(GateWayCommon GateWayCommonTmp)
        {
            // Sends the gateway search message to a multicast group and to the broadcast address
            // on 8585, then resends every 200 ms. i carries over across rounds, giving 7 sends
            // over about 1.2 s unless isStopSearchGateway ends it early. Replies come back through
            // row_OnPacketArrival into SearchQueue.
            DateTime dt, dtNow;
            int i = 0;

            UploadProjectInfoToClound.TopicObj topcObjTmp1 = new UploadProjectInfoToClound.TopicObj();
            topcObjTmp1.id = "0";
            topcObjTmp1.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            JsonSerializerSettings p = new JsonSerializerSettings();
            p.NullValueHandling = NullValueHandling.Ignore;
            string sTemp = JsonConvert.SerializeObject(topcObjTmp1, Formatting.None, p);
            string stTopic = GateWayCommon.searchGatewayTopic;
            // Outside cloud MQTT mode CreatFinalSendContent adds the Topic/Length text header in
            // front of the JSON.
            byte[] temp = CreatFinalSendContent(stTopic, sTemp);

            while (true)
            {
                dt = DateTime.Now;
                dtNow = DateTime.Now;
                SendBufToRemote(temp, "239.0.168.188", 8585, false);
                SendBufToRemote(temp, "255.255.255.255", 8585, false);
                bool isNeedResend = false;
                // The inner loop checks the clock without sleeping. Once i reaches 6 it no longer
                // runs, isNeedResend stays false and the outer loop ends.
                while (i <= 5)
                {
                    if(GateWayCommonTmp.isStopSearchGateway)
                        return;
                    dtNow = DateTime.Now;
                    int iTmp = Compare(dtNow, dt);
                    if (iTmp >= 200)
                    {
                        i++;
                        isNeedResend = true;
                        break;
                    }
                }
                if (!isNeedResend)
                    break;
            }
        }
        public static byte[] CreatFinalSendContent(string sTopic, string sJson, bool isLoacalScurity = false, string straeskey = "")
        {
            // In cloud MQTT mode the JSON bytes are returned as they are, because the MQTT message
            // carries the topic. Otherwise they get the text header, so topic "a/b" and JSON "{}"
            // give "Topic:a/b\r\nLength:2\r\n\r\n{}".
            byte[] bytesFinaData = null;
            byte[] bytesJson = System.Text.Encoding.UTF8.GetBytes(sJson);
            // With local security and a key the JSON is encrypted first, so Length counts the
            // ciphertext bytes, a multiple of 16.
            if (isLoacalScurity && straeskey != "")
            {
                bytesJson = AesEncryptByte(bytesJson, straeskey);
            }
            if (myRemoteConnecType == RemoteConnecType.MQTT)
            {
                bytesFinaData = bytesJson;
            }
            else
            {
                string strTopicTemp = "Topic:" + sTopic + "\r\n" + "Length:" + bytesJson.Length.ToString() + "\r\n" + "\r\n";
                byte[] topicData = System.Text.Encoding.UTF8.GetBytes(strTopicTemp);
                bytesFinaData = new byte[topicData.Length + bytesJson.Length];
                topicData.CopyTo(bytesFinaData, 0);
                Array.Copy(bytesJson, 0, bytesFinaData, topicData.Length, bytesJson.Length);
            }
            return bytesFinaData;
        }

        #region 程序(CsConst.mySends)使用的发送方式
        /// <summary>
        /// 发送目标端口(即 CsConst.myDesPort)
        /// </summary>
        public static int ConstPort
        {
            // Reads and writes CsConst.myDesPort directly, so setting it changes the default port
            // for every later send.
            get { return CsConst.myDesPort; }
            set { CsConst.myDesPort = value; }
        }

        /// <summary>
        /// 两帧之间的等待(毫秒)
        /// </summary>
        public static void TimeBetwnNext(int intTime)
        {
            // Thin wrappers that forward to CommonFunction so callers of this class can use the
            // same helpers.
            CommonFunction.TimeBetwnNext(intTime);
        }

        public static byte[] StringToByte(string InString)
        {
            return CommonFunction.StringToByte(InString);
        }

        /// <summary>
        /// 打包发送并按需等待回复：回复要匹配的参数取自 CsConst.isCheckF5orF8、IsCheckParam1..4、bytParam1..4，
        /// 收到的回复(整包)放在 CsConst.myReceiveTmp.myRevBuf。blnShow 与 intDeviceType 在发送队列中没有对应，不使用。
        /// </summary>
        public bool AddBufToSndList(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool blnShow = false, bool isReSend = false, bool isWireless = false, string strIP = "", int intDeviceType = 0)
        {
            // The check flags and parameters come from the global CsConst settings.
            // IsCheckParam1andParam3 turns on both Param1 and Param3, and the matcher tests Param1
            // first, so with both set only bytParam1 is compared.
            byte[] buf = dataPack;
            bool isCheckParam1 = CsConst.IsCheckParam1 || CsConst.IsCheckParam1andParam3;
            bool isCheckParam3 = CsConst.IsCheckParam3 || CsConst.IsCheckParam1andParam3;
            bool result = AddBufToSndList(ref buf, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireless, false, strIP ?? "", null, false,
                CsConst.isCheckF5orF8, isCheckParam1, CsConst.IsCheckParam2, isCheckParam3, CsConst.IsCheckParam4, false,
                CsConst.bytParam1, CsConst.bytParam2, CsConst.bytParam3, CsConst.bytParam4, 0);
            // buf holds the reply only after a successful wait, so myRevBuf is updated only when
            // isReSend was set and a reply arrived.
            if (result && isReSend && buf != null)
                CsConst.myReceiveTmp.myRevBuf = buf;
            return result;
        }

        /// <summary>
        /// 直接发送已打包的数据到 ip(端口为 ConstPort)
        /// </summary>
        public void SendBufToRemote(byte[] buf, string ip)
        {
            // Sends to ConstPort on hjSocket without hotel routing, with capture logging on.
            SendBufToRemote(buf, ip, ConstPort, false);
        }

        public void SendBufToRemote(byte[] buf, string ip, int port)
        {
            SendBufToRemote(buf, ip, port, false);
        }
        #endregion
    }
}
