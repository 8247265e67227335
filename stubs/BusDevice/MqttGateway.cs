// Stand-in for a remote site's bus gateway reached through the cloud's MQTT broker (no such
// gateway can be had here): it connects to a broker (Debian's mosquitto on 127.0.0.1), takes the
// bus packets the program publishes for gateway GATEWAY, lets the stand-in devices answer them as
// they do over UDP, and publishes the answers back.
//
//   mono BusDevice.exe --mqtt 127.0.0.1:PORT --gateway GATEWAY --aes-key KEY [--device ...]
//
// Topics and payloads are those of the program's remote connection (HDLUDP.SignMqttServer,
// SendBufToRemote, MqttClient_ApplicationMessageReceived): commands arrive on
// /user/GATEWAY/custom/native/buspro/down, answers go to /user/GATEWAY/custom/native/buspro/up
// (the program takes any topic under /user/GATEWAY/custom/ holding "buspro"; the "up" name is
// inferred from the code's other up/down topic pairs). Each payload is the whole bus packet as
// sent over UDP, AES-CBC encrypted with the gateway's key as key and IV (PKCS7), as the program
// encrypts it. KEY is the gateway's aesKey (16 characters: it is the IV too).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Protocol;

namespace BusDevice
{
    public class MqttGateway
    {
        readonly string host;
        readonly int port;
        readonly string aesKey;
        BusDeviceServer server;
        IMqttClient client;

        public MqttGateway(string hostAndPort, string gatewayId, string aesKey)
        {
            string[] parts = hostAndPort.Split(':');
            if (parts.Length != 2)
                throw new ArgumentException("mqtt needs HOST:PORT: " + hostAndPort);
            host = parts[0];
            port = int.Parse(parts[1]);
            this.aesKey = aesKey;
            DownTopic = "/user/" + gatewayId + "/custom/native/buspro/down";
            UpTopic = "/user/" + gatewayId + "/custom/native/buspro/up";
        }

        public string DownTopic { get; private set; }
        public string UpTopic { get; private set; }

        /// <summary>
        /// Connects and subscribes to the command topic; returns once the broker took the subscription.
        /// </summary>
        public void Start(BusDeviceServer server)
        {
            this.server = server;
            client = new MqttFactory().CreateMqttClient();
            client.ApplicationMessageReceived += Received;
            IMqttClientOptions options = new MqttClientOptionsBuilder()
                .WithClientId("busdevice-" + Guid.NewGuid().ToString("N"))
                .WithTcpServer(host, port)
                .WithCommunicationTimeout(new TimeSpan(0, 0, 15))
                .WithKeepAlivePeriod(new TimeSpan(0, 0, 15))
                .Build();
            Task.Run(async () =>
            {
                await client.ConnectAsync(options);
                await client.SubscribeAsync(new List<TopicFilter> { new TopicFilter(DownTopic, MqttQualityOfServiceLevel.AtMostOnce) });
            }).Wait();
            server.Log.WriteLine("mqtt {0}:{1}: commands on {2}, answers on {3}", host, port, DownTopic, UpTopic);
        }

        public void Stop()
        {
            if (client != null)
                client.DisconnectAsync();
        }

        void Received(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            byte[] packet = Crypt(e.ApplicationMessage.Payload, false);
            if (packet == null)
            {
                server.Log.WriteLine("mqtt: dropped a message on {0} that the key does not open", e.ApplicationMessage.Topic);
                return;
            }
            foreach (byte[] answer in server.AnswersTo(packet, "mqtt " + e.ApplicationMessage.Topic))
                client.PublishAsync(new MqttApplicationMessage
                {
                    Topic = UpTopic,
                    Payload = Crypt(answer, true),
                    QualityOfServiceLevel = MqttQualityOfServiceLevel.AtMostOnce,
                    Retain = false
                });
        }

        byte[] Crypt(byte[] data, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(aesKey);
                aes.IV = Encoding.UTF8.GetBytes(aesKey);
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                try
                {
                    ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
                catch (CryptographicException)
                {
                    return null;
                }
            }
        }
    }
}
