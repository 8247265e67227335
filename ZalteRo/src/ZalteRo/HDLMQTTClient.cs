/*
 * Keeps one MQTTnet client connected to a broker, publishes string or byte payloads to it, and
 * subscribes to topics. The connection uses TLS or plain TCP depending on the shared flag
 * HDLUDP.UseTLS_TCP. The event handlers are attached once, when the client is first created, and
 * they drive the rest of the cycle. On each connect the handler re-subscribes to the topics held
 * in HDLUDP. On each disconnect it reconnects, but only while isReconnect is true and only through
 * the instance stored in HDLUDP.myMQTTClientService. Every public operation catches and drops
 * exceptions, so callers never see an error.
 */
using MQTTnet;
using MQTTnet.Client;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace ZalteRo
{
    #region 客户端
    public class HDLMQTTClient
    {
        //单例模式
        private static volatile HDLMQTTClient _instance = null;
        private static readonly object LockHelper = new object();
        /// <summary>
        /// Double-checked locking. The outer test skips the lock once an instance exists, and the
        /// inner test stops two threads that both passed the outer test from each building a
        /// client. After the first call the arguments are ignored. Because the constructor is
        /// public, other instances can still be made directly.
        /// </summary>
        public static HDLMQTTClient CreateInstance(string ipAddress, int portValue, string mqttClientID, string clientUserName, string clientPassword)
        {
            if (_instance == null)
            {
                lock (LockHelper)
                {
                    if (_instance == null)
                        _instance = new HDLMQTTClient(ipAddress, portValue, mqttClientID, clientUserName, clientPassword);
                }
            }
            return _instance;
        }
        /// <summary>
        /// Stays null until the background task started by the constructor runs
        /// ConnectMqttServerAsync. It is created there only once and reused on later connects.
        /// </summary>
        public IMqttClient mqttClient { get; set; }

        /// <summary>
        /// Read by the Disconnected handler to decide whether to reconnect. Disconnect_Mqtt_Server
        /// clears it and Connect_Mqtt_Server sets it again.
        /// </summary>
        bool isReconnect = true;
        public HDLMQTTClient(string ipaddress, int port, string mqttclientid, string clientusername, string clientpassword)
        {
            isReconnect = true;
            // The task is not awaited, so the constructor returns before any connection exists and
            // a connect failure never reaches the caller.
            Task.Run(async () =>
            {
                await ConnectMqttServerAsync(ipaddress, port, mqttclientid, clientusername, clientpassword);
            });
        }
        private async Task ConnectMqttServerAsync(string ipAddress, int portValue, string mqttClientID, string clientUserName, string clientPassword)
        {
            // The handlers are attached only when the client is created. A repeated connect on the
            // same object therefore does not register them twice, which would double each
            // callback.
            if (mqttClient == null)
            {
                //创建客户端  
                var factory = new MqttFactory();
                mqttClient = factory.CreateMqttClient();

                //设置响应回调函数  接收到消息   
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                //设置响应回调函数   连接回调  
                mqttClient.Connected += MqttClient_Connected;
                //设置响应回调函数   掉线回调  
                mqttClient.Disconnected += MqttClient_Disconnected;
            }
            try
            {
                // Both branches use the same client ID, address and credentials. Only the TLS
                // branch records success in HDLUDP.bIsConnectedMqtt.
                if (HDLUDP.UseTLS_TCP)
                {
                    var tlsOptions = new MqttClientOptionsBuilderTlsParameters()
                    {
                        CertificateValidationCallback = (X509Certificate x509Certificate, X509Chain x509Chain, System.Net.Security.SslPolicyErrors sslPolicyErrors, IMqttClientOptions mqttClientTcpOptions) =>
                        {
                            // The certificate is accepted only if the platform reported no SSL
                            // policy errors and the options being used carry the client ID passed
                            // to this method. Any chain, name or revocation problem rejects the
                            // connection.
                            if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None && mqttClientTcpOptions.ClientId == mqttClientID)
                            {
                                return true;
                            }
                            else
                                return false;
                        },
                        AllowUntrustedCertificates = false,
                        IgnoreCertificateChainErrors = false,
                        IgnoreCertificateRevocationErrors = false,
                        UseTls = true,
                        SslProtocol = MQTTsslProtoclsHelper.SslProtocolType
                    };

                    var options = new MqttClientOptionsBuilder()
                      .WithClientId(mqttClientID)
                      .WithTcpServer(ipAddress, portValue)
                      .WithCredentials(clientUserName, clientPassword)
                      .WithTls(tlsOptions)
                      .WithCleanSession(true)//保持清除连接
                      .WithKeepAlivePeriod(TimeSpan.FromSeconds(5))
                      .Build();

                    await mqttClient.ConnectAsync(options);
                    // Reached only when ConnectAsync returns without throwing. An exception jumps
                    // to the catch and leaves the flag unchanged.
                    HDLUDP.bIsConnectedMqtt = true;
                }
                else
                {
                    var options = new MqttClientOptionsBuilder()
                      .WithClientId(mqttClientID)
                      .WithTcpServer(ipAddress, portValue)
                      .WithCredentials(clientUserName, clientPassword)
                      .WithCleanSession(true)//保持清除连接
                      .WithCommunicationTimeout(TimeSpan.FromMilliseconds(5000))
                      .WithKeepAlivePeriod(TimeSpan.FromSeconds(5))
                      .Build();

                    await mqttClient.ConnectAsync(options);
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// The options use a clean session, so under MQTT the broker drops this client's
        /// subscriptions on every connect. They must be re-issued here each time.
        /// </summary>
        private void MqttClient_Connected(object sender, EventArgs e)
        {
            //订阅消息,没有会创建主题 
            if (HDLUDP.subTopic != string.Empty)
            {
                // Both calls are fire-and-forget async void methods. The subscribe request may be
                // sent before the unsubscribe finishes, and neither result is checked.
                Client_UnSubscribe(HDLUDP.subTopic);
                Client_Subscribe(HDLUDP.subTopic);
            }
            if (HDLUDP.sWaitTopic != string.Empty)
            {
                Client_UnSubscribe(HDLUDP.sWaitTopic);
                Client_Subscribe(HDLUDP.sWaitTopic);
            }
        }

        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            if (isReconnect)
            {
                // This reconnects through the shared instance held in HDLUDP, not through this
                // object. It does so only when that instance exists and its client reports it is
                // not connected.
                if (HDLUDP.myMQTTClientService != null && !HDLUDP.myMQTTClientService.mqttClient.IsConnected)
                {
                    HDLUDP.myMQTTClientService.Repeat_Connect_Mqtt_ServerAsync();
                }
            }
        }


        /// <summary>
        /// Takes the broker address, port, ID and credentials from the HDLUDP fields, not from the
        /// arguments of the first connect. Those fields must hold the current settings before a
        /// drop occurs.
        /// </summary>
        public async void Repeat_Connect_Mqtt_ServerAsync()
        {
            try
            {
                if (!mqttClient.IsConnected)
                {
                    if (HDLUDP.UseTLS_TCP)
                    {
                        var tlsOptions = new MqttClientOptionsBuilderTlsParameters()
                        {
                            CertificateValidationCallback = (X509Certificate x509Certificate, X509Chain x509Chain, System.Net.Security.SslPolicyErrors sslPolicyErrors, IMqttClientOptions mqttClientTcpOptions) =>
                            {
                                if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None && mqttClientTcpOptions.ClientId == HDLUDP.MQTT_Client_ID)
                                {
                                    return true;
                                }
                                else
                                    return false;
                            },
                            AllowUntrustedCertificates = false,
                            IgnoreCertificateChainErrors = false,
                            IgnoreCertificateRevocationErrors = false,
                            UseTls = true,
                            SslProtocol = MQTTsslProtoclsHelper.SslProtocolType
                        };

                        // Unlike the first connect, no keep-alive or communication timeout is set
                        // here, so the library defaults apply to reconnects.
                        var options = new MqttClientOptionsBuilder()
                          .WithClientId(HDLUDP.MQTT_Client_ID)
                          .WithTcpServer(HDLUDP.MQTT_Server_IP_String, HDLUDP.MQTT_Server_Port)
                          .WithCredentials(HDLUDP.MQTT_User_Name, HDLUDP.MQTT_Password)
                          .WithTls(tlsOptions)
                          .WithCleanSession(true)//保持清除连接
                         .Build();

                        // Waits 5 seconds before each attempt. If this connect also fails and the
                        // client raises Disconnected again, the retries are spaced at least that
                        // far apart.
                        await Task.Delay(TimeSpan.FromSeconds(5));
                        await mqttClient.ConnectAsync(options);
                    }
                    else
                    {
                        var options = new MqttClientOptionsBuilder()
                          .WithClientId(HDLUDP.MQTT_Client_ID)
                          .WithTcpServer(HDLUDP.MQTT_Server_IP_String, HDLUDP.MQTT_Server_Port)
                          .WithCredentials(HDLUDP.MQTT_User_Name, HDLUDP.MQTT_Password)
                          .WithCleanSession(true)//保持清除连接
                         .Build();

                        await Task.Delay(TimeSpan.FromSeconds(5));
                        await mqttClient.ConnectAsync(options);
                    }
                }
            }
            catch (Exception EX)
            {
            }
        }

        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
        }

        /// <summary>
        /// 连接 MQTT 服务器
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="portValue"></param>
        /// <param name="mqttClientID"></param>
        /// <param name="clientUserName"></param>
        /// <param name="clientPassword"></param>
        public async void Connect_Mqtt_Server(string ipAddress, int portValue, string mqttClientID, string clientUserName, string clientPassword)
        {
            try
            {
                // Set again before connecting so that a later drop triggers automatic
                // reconnection, after an earlier Disconnect_Mqtt_Server turned it off.
                isReconnect = true;
                await Task.Run(async () =>
                {
                    await ConnectMqttServerAsync(ipAddress, portValue, mqttClientID, clientUserName, clientPassword);
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 断开 MQTT 服务器
        /// </summary>
        public async void Disconnect_Mqtt_Server()
        {
            try
            {
                // Cleared before disconnecting. When the Disconnected event raised by this
                // deliberate close reaches the handler, it does not start a reconnect.
                isReconnect = false;
                await Task.Run(async () =>
                {
                    await mqttClient.DisconnectAsync();
                });
            }
            catch (Exception)
            {
            }
        }

        #region  发布消息
        /// <summary>
        /// 发布消息
        /// </summary>
        /// <param name="txtSendMessage">发布的消息字符串</param>
        /// <param name="topic">主题</param>
        public async void Client_Publish(string topic, string txtSendMessage)
        {
            try
            {
                //发布消息
                await Publish(topic, txtSendMessage);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 发布消息
        /// </summary>
        /// <param name="txtSendMessage">发布的消息字符串</param>
        /// <param name="topic">主题</param>
        public async void Client_Publish(string topic, byte[] txtSendMessage)
        {
            try
            {
                //发布消息
                await Publish(topic, txtSendMessage);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 发布消息
        /// </summary>
        /// <param name="topic">发布主题</param>
        /// <param name="txtSendMessage">发布消息</param>
        /// <returns></returns>
        private async Task Publish(string topic, string txtSendMessage)
        {
            try
            {
                // QoS 0 sends the message once with no acknowledgement, so a message sent while
                // offline is lost. With the retain flag false, the broker does not keep it for
                // subscribers that join later.
                var message = new MqttApplicationMessageBuilder()
                    .WithTopic(topic)//发布任意消息，topic 表示主题
                    .WithPayload(txtSendMessage)
                    .WithAtMostOnceQoS()
                    .WithRetainFlag(false)
                    .Build();
                await mqttClient.PublishAsync(message);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 发布消息
        /// </summary>
        /// <param name="topic">发布主题</param>
        /// <param name="txtSendMessage">发布消息</param>
        /// <returns></returns>
        private async Task Publish(string topic, byte[] txtSendMessage)
        {
            try
            {
                // Same settings as the string overload; the byte array is sent unchanged as the
                // payload.
                var message = new MqttApplicationMessageBuilder()
                    .WithTopic(topic)//发布任意消息，topic 表示主题
                    .WithPayload(txtSendMessage)
                    .WithAtMostOnceQoS()
                    .WithRetainFlag(false)
                    .Build();
                await mqttClient.PublishAsync(message);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 订阅消息

        /// <summary>
        /// 订阅消息
        /// </summary>
        /// <param name="subTopic">订阅的主题</param>
        public async void Client_Subscribe(string subTopic)
        {
            try
            {
                await Subscribe(subTopic);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="subTopic"></param>
        public async void Client_UnSubscribe(string subTopic)
        {
            try
            {
                await UnSubscribe(subTopic);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 订阅消息
        /// </summary>
        /// <param name="subTopic">订阅的主题</param>
        /// <returns></returns>
        private async Task Subscribe(string subTopic)
        {
            try
            {
                // Subscribes at QoS 0, so the broker delivers matching messages at most once.
                // Incoming messages reach MqttClient_ApplicationMessageReceived.
                await mqttClient.SubscribeAsync(
                     new TopicFilterBuilder()
                     .WithTopic(subTopic)
                     .WithAtMostOnceQoS()
                     .Build());
            }
            catch (Exception)
            {
            }
        }

        private async Task UnSubscribe(string subTopic)
        {
            try
            {
                // Removes the broker-side subscription for this exact topic filter string. It is
                // called before re-subscribing in MqttClient_Connected.
                await mqttClient.UnsubscribeAsync(subTopic);
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
    #endregion
}
