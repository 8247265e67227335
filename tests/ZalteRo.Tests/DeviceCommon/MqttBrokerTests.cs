using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Adapter;
using MQTTnet.Client;
using MQTTnet.Protocol;
using Xunit;

namespace ZalteRo.Tests.DeviceCommon
{
    /// <summary>
    /// Starts Debian's mosquitto on two free loopback ports: one open to anonymous clients, one
    /// that refuses them. .ci/run installs mosquitto.
    /// </summary>
    public sealed class MosquittoFixture : IDisposable
    {
        private readonly Process _broker;
        private readonly string _dir;
        public int OpenPort { get; }
        public int ClosedPort { get; }

        public MosquittoFixture()
        {
            OpenPort = FreePort();
            ClosedPort = FreePort();
            _dir = Path.Combine(Path.GetTempPath(), "mosq-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            string conf = Path.Combine(_dir, "mosquitto.conf");
            File.WriteAllText(conf, "per_listener_settings true\n" +
                $"listener {OpenPort} 127.0.0.1\nallow_anonymous true\n" +
                $"listener {ClosedPort} 127.0.0.1\nallow_anonymous false\n");
            string exe = File.Exists("/usr/sbin/mosquitto") ? "/usr/sbin/mosquitto" : "mosquitto";
            _broker = Process.Start(new ProcessStartInfo(exe, "-c " + conf) { UseShellExecute = false, RedirectStandardError = true });
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!Listening(OpenPort) || !Listening(ClosedPort))
            {
                if (DateTime.UtcNow > deadline) throw new InvalidOperationException("mosquitto did not start");
                Thread.Sleep(100);
            }
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; } }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            try { if (!_broker.HasExited) _broker.Kill(); _broker.WaitForExit(5000); } catch { }
            try { Directory.Delete(_dir, true); } catch { }
        }
    }

    /// <summary>
    /// The bus-over-MQTT exchange as the remote connection builds it: options from the builder
    /// chain, TopicFilter subscription on Connected, binary bus frames published with a QoS and
    /// read back from ApplicationMessageReceived; a refused CONNACK surfaces as
    /// MqttConnectingFailedException with its return code.
    /// </summary>
    public class MqttBrokerTests : IClassFixture<MosquittoFixture>
    {
        private readonly MosquittoFixture _broker;

        public MqttBrokerTests(MosquittoFixture broker)
        {
            _broker = broker;
        }

        private IMqttClientOptions Options(int port, string clientId)
        {
            return new MqttClientOptionsBuilder()
                .WithClientId(clientId)
                .WithTcpServer("127.0.0.1", port)
                .WithCredentials("", "")
                .WithCommunicationTimeout(new TimeSpan(0, 0, 15))
                .WithKeepAlivePeriod(new TimeSpan(0, 0, 15))
                .Build();
        }

        [Theory]
        [InlineData(MqttQualityOfServiceLevel.AtMostOnce)]
        [InlineData(MqttQualityOfServiceLevel.AtLeastOnce)]
        [InlineData(MqttQualityOfServiceLevel.ExactlyOnce)]
        public async Task BusFrame_PublishedByOneClient_ArrivesAtTheSubscriber(MqttQualityOfServiceLevel qos)
        {
            string topic = "/BusToClient//Buspro/" + qos;
            var received = new BlockingCollection<MqttApplicationMessage>();
            var subscribed = new ManualResetEventSlim();
            var disconnected = new ManualResetEventSlim();

            IMqttClient listener = new MqttFactory().CreateMqttClient();
            listener.Connected += (s, e) =>
            {
                listener.SubscribeAsync(new List<TopicFilter> { new TopicFilter(topic, MqttQualityOfServiceLevel.AtLeastOnce) })
                    .ContinueWith(t => { if (t.Result[0].ReturnCode == MqttSubscribeReturnCode.SuccessMaximumQoS1) subscribed.Set(); });
            };
            listener.ApplicationMessageReceived += (s, e) => received.Add(e.ApplicationMessage);
            listener.Disconnected += (s, e) => disconnected.Set();
            await listener.ConnectAsync(Options(_broker.OpenPort, "listener" + qos));
            Assert.True(subscribed.Wait(5000));

            IMqttClient sender = new MqttFactory().CreateMqttClient();
            await sender.ConnectAsync(Options(_broker.OpenPort, "sender" + qos));
            byte[] frame = { 0xAA, 0xAA, 0x0B, 0x01, 0xFA, 0xFF, 0xFE, 0x00, 0x0E, 0xFF, 0xFF, 0x00, 0x00 };
            await sender.PublishAsync(new MqttApplicationMessage { Topic = topic, Payload = frame, QualityOfServiceLevel = qos, Retain = false });
            await sender.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(topic).WithPayload("{\"Cluster_ID\":0,\"Command\":93}").WithAtMostOnceQoS().Build());

            Assert.True(received.TryTake(out var first, 5000));
            Assert.Equal(topic, first.Topic);
            Assert.Equal(frame, first.Payload);
            Assert.True(received.TryTake(out var second, 5000));
            Assert.Equal("{\"Cluster_ID\":0,\"Command\":93}", Encoding.UTF8.GetString(second.Payload));

            await listener.DisconnectAsync();
            Assert.True(disconnected.Wait(5000));
            Assert.False(listener.IsConnected);
            await sender.DisconnectAsync();
        }

        [Fact]
        public async Task RefusedConnect_ThrowsWithTheBrokersReturnCode()
        {
            IMqttClient client = new MqttFactory().CreateMqttClient();
            bool connected = false;
            client.Connected += (s, e) => connected = true;
            var refused = await Assert.ThrowsAsync<MqttConnectingFailedException>(() => client.ConnectAsync(Options(_broker.ClosedPort, "refused")));
            Assert.Equal(MqttConnectReturnCode.ConnectionRefusedNotAuthorized, refused.ReturnCode);
            Assert.False(connected);
            Assert.False(client.IsConnected);
        }
    }
}
