// Stand-in for the MQTTnet library (client side only): an MQTT 3.1.1 client over a TCP socket,
// TLS through SslStream when the options ask for it. CONNECT/CONNACK, PUBLISH (QoS 0, 1, 2),
// SUBSCRIBE/SUBACK, UNSUBSCRIBE/UNSUBACK, PINGREQ on the keep-alive period, DISCONNECT.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Adapter;
using MQTTnet.Exceptions;
using MQTTnet.Protocol;
using MQTTnet.Serializer;

namespace MQTTnet.Client
{
    /// <summary>
    /// Carries no data in this stub, while MQTTnet's connected event args report whether the server
    /// kept a session (IsSessionPresent).
    /// </summary>
    public class MqttClientConnectedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Carries no data here, while MQTTnet's disconnected event args tell whether the client was
    /// connected and which exception, if any, ended the connection.
    /// </summary>
    public class MqttClientDisconnectedEventArgs : EventArgs
    {
    }

    public interface IMqttClient : IDisposable
    {
        bool IsConnected { get; }

        event EventHandler<MqttClientConnectedEventArgs> Connected;
        event EventHandler<MqttClientDisconnectedEventArgs> Disconnected;
        event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;

        Task ConnectAsync(IMqttClientOptions options);
        Task DisconnectAsync();
        Task PublishAsync(MqttApplicationMessage applicationMessage);
        Task<IList<MqttSubscribeResult>> SubscribeAsync(IEnumerable<TopicFilter> topicFilters);
        Task<IList<MqttSubscribeResult>> SubscribeAsync(params TopicFilter[] topicFilters);
        Task UnsubscribeAsync(params string[] topicFilters);
    }

    public class MqttClient : IMqttClient
    {
        private const byte PublishType = 3, PubAckType = 4, PubRecType = 5, PubRelType = 6, PubCompType = 7,
            SubAckType = 9, UnsubAckType = 11;

        private readonly object _sendLock = new object();
        private readonly MqttPacketIdentifierProvider _packetIdentifierProvider = new MqttPacketIdentifierProvider();
        private readonly ConcurrentDictionary<int, TaskCompletionSource<byte[]>> _awaitedPackets =
            new ConcurrentDictionary<int, TaskCompletionSource<byte[]>>();
        private IMqttClientOptions _options;
        private TcpClient _tcpClient;
        private Stream _stream;
        private Timer _keepAliveTimer;
        private int _isConnected;

        public bool IsConnected => _isConnected == 1;

        public event EventHandler<MqttClientConnectedEventArgs> Connected;
        public event EventHandler<MqttClientDisconnectedEventArgs> Disconnected;
        public event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;

        public async Task ConnectAsync(IMqttClientOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            if (IsConnected) throw new MqttCommunicationException("The client is already connected.");
            var tcpOptions = (MqttClientTcpOptions)options.ChannelOptions;
            _options = options;

            var tcpClient = new TcpClient();
            try
            {
                await WithTimeout(tcpClient.ConnectAsync(tcpOptions.Server, tcpOptions.GetPort()));
                Stream stream = tcpClient.GetStream();
                var tls = tcpOptions.TlsOptions;
                if (tls != null && tls.UseTls)
                {
                    var sslStream = new SslStream(stream, false, (sender, certificate, chain, errors) =>
                    {
                        if (tls.CertificateValidationCallback != null)
                            return tls.CertificateValidationCallback(certificate, chain, errors, options);
                        if (errors == SslPolicyErrors.None) return true;
                        return errors == SslPolicyErrors.RemoteCertificateChainErrors
                            && (tls.IgnoreCertificateChainErrors || tls.AllowUntrustedCertificates);
                    });
                    await WithTimeout(sslStream.AuthenticateAsClientAsync(tcpOptions.Server, null, tls.SslProtocol,
                        !tls.IgnoreCertificateRevocationErrors));
                    stream = sslStream;
                }
                _tcpClient = tcpClient;
                _stream = stream;

                Send(0x10, BuildConnectBody(options));
                var connAck = await WithTimeout(Task.Run(() => ReadPacket(stream)));
                if (connAck == null || connAck.FixedHeader >> 4 != 2 || connAck.Body.Length < 2)
                    throw new MqttCommunicationException("The server did not answer CONNECT with CONNACK.");
                var returnCode = (MqttConnectReturnCode)connAck.Body.ReadRemainingData()[1];
                if (returnCode != MqttConnectReturnCode.ConnectionAccepted)
                    throw new MqttConnectingFailedException(returnCode);
            }
            catch
            {
                tcpClient.Close();
                _tcpClient = null;
                _stream = null;
                throw;
            }

            _isConnected = 1;
            var receiver = new Thread(() => ReceivePackets(_stream)) { IsBackground = true, Name = "MQTT receive" };
            receiver.Start();
            if (options.KeepAlivePeriod > TimeSpan.Zero)
                _keepAliveTimer = new Timer(_ => SendPingRequest(), null, options.KeepAlivePeriod, options.KeepAlivePeriod);
            Connected?.Invoke(this, new MqttClientConnectedEventArgs());
        }

        public Task DisconnectAsync()
        {
            if (IsConnected)
            {
                try
                {
                    Send(0xE0, new byte[0]);
                }
                catch (MqttCommunicationException)
                {
                }
            }
            CloseConnection();
            return Task.FromResult(0);
        }

        public async Task PublishAsync(MqttApplicationMessage applicationMessage)
        {
            if (applicationMessage == null) throw new ArgumentNullException(nameof(applicationMessage));
            ThrowIfNotConnected();
            var qos = applicationMessage.QualityOfServiceLevel;
            var body = new List<byte>();
            WriteString(body, applicationMessage.Topic);
            ushort packetIdentifier = 0;
            if (qos != MqttQualityOfServiceLevel.AtMostOnce)
            {
                packetIdentifier = _packetIdentifierProvider.GetNewPacketIdentifier();
                WriteUInt16(body, packetIdentifier);
            }
            if (applicationMessage.Payload != null) body.AddRange(applicationMessage.Payload);
            byte header = (byte)(0x30 | ((byte)qos << 1) | (applicationMessage.Retain ? 1 : 0));

            if (qos == MqttQualityOfServiceLevel.AtMostOnce)
            {
                Send(header, body.ToArray());
            }
            else if (qos == MqttQualityOfServiceLevel.AtLeastOnce)
            {
                await SendAndWait(header, body.ToArray(), PubAckType, packetIdentifier);
            }
            else
            {
                await SendAndWait(header, body.ToArray(), PubRecType, packetIdentifier);
                await SendAndWait(0x62, PacketIdentifierBody(packetIdentifier), PubCompType, packetIdentifier);
            }
        }

        public async Task<IList<MqttSubscribeResult>> SubscribeAsync(IEnumerable<TopicFilter> topicFilters)
        {
            if (topicFilters == null) throw new ArgumentNullException(nameof(topicFilters));
            ThrowIfNotConnected();
            var filters = topicFilters.ToList();
            var packetIdentifier = _packetIdentifierProvider.GetNewPacketIdentifier();
            var body = new List<byte>();
            WriteUInt16(body, packetIdentifier);
            foreach (var filter in filters)
            {
                WriteString(body, filter.Topic);
                body.Add((byte)filter.QualityOfServiceLevel);
            }
            var subAck = await SendAndWait(0x82, body.ToArray(), SubAckType, packetIdentifier);
            var results = new List<MqttSubscribeResult>();
            // A SUBACK with fewer return codes than filters silently gives a shorter result list
            // here; MQTTnet throws a protocol violation exception when the counts differ.
            for (int i = 0; i < filters.Count && i + 2 < subAck.Length; i++)
                results.Add(new MqttSubscribeResult(filters[i], (MqttSubscribeReturnCode)subAck[i + 2]));
            return results;
        }

        public Task<IList<MqttSubscribeResult>> SubscribeAsync(params TopicFilter[] topicFilters)
        {
            return SubscribeAsync((IEnumerable<TopicFilter>)topicFilters);
        }

        public async Task UnsubscribeAsync(params string[] topicFilters)
        {
            if (topicFilters == null) throw new ArgumentNullException(nameof(topicFilters));
            ThrowIfNotConnected();
            var packetIdentifier = _packetIdentifierProvider.GetNewPacketIdentifier();
            var body = new List<byte>();
            WriteUInt16(body, packetIdentifier);
            foreach (var topic in topicFilters) WriteString(body, topic);
            await SendAndWait(0xA2, body.ToArray(), UnsubAckType, packetIdentifier);
        }

        public void Dispose()
        {
            CloseConnection();
        }

        private static byte[] BuildConnectBody(IMqttClientOptions options)
        {
            var body = new List<byte>();
            WriteString(body, "MQTT");
            body.Add(4); // protocol level of MQTT 3.1.1
            // No will flag, will topic or will payload is ever written, so a will message set in
            // the options is not sent by this stub, unlike MQTTnet.
            byte flags = 0;
            if (options.CleanSession) flags |= 0x02;
            bool hasUserName = !string.IsNullOrEmpty(options.UserName);
            if (hasUserName) flags |= 0x80;
            if (hasUserName && options.Password != null) flags |= 0x40;
            body.Add(flags);
            WriteUInt16(body, (ushort)Math.Min(ushort.MaxValue, options.KeepAlivePeriod.TotalSeconds));
            WriteString(body, options.ClientId ?? string.Empty);
            if (hasUserName)
            {
                WriteString(body, options.UserName);
                if (options.Password != null) WriteString(body, options.Password);
            }
            return body.ToArray();
        }

        private void ReceivePackets(Stream stream)
        {
            try
            {
                while (true)
                {
                    var packet = ReadPacket(stream);
                    if (packet == null) break;
                    int type = packet.FixedHeader >> 4;
                    byte[] body = packet.Body.ReadRemainingData();
                    if (type == PublishType)
                    {
                        ReceivePublish(packet.FixedHeader, body);
                    }
                    else if (type == PubRelType)
                    {
                        Send(0x70, PacketIdentifierBody(ReadUInt16(body, 0)));
                    }
                    else if (type == PubAckType || type == PubRecType || type == PubCompType || type == SubAckType || type == UnsubAckType)
                    {
                        TaskCompletionSource<byte[]> awaited;
                        if (_awaitedPackets.TryRemove(AwaitKey(type, ReadUInt16(body, 0)), out awaited))
                            awaited.TrySetResult(body);
                    }
                }
            }
            catch (Exception)
            {
            }
            if (ReferenceEquals(stream, _stream)) CloseConnection();
        }

        private void ReceivePublish(byte header, byte[] body)
        {
            var qos = (MqttQualityOfServiceLevel)((header >> 1) & 0x03);
            int topicLength = ReadUInt16(body, 0);
            string topic = Encoding.UTF8.GetString(body, 2, topicLength);
            int offset = 2 + topicLength;
            ushort packetIdentifier = 0;
            if (qos != MqttQualityOfServiceLevel.AtMostOnce)
            {
                packetIdentifier = ReadUInt16(body, offset);
                offset += 2;
            }
            var payload = new byte[body.Length - offset];
            Array.Copy(body, offset, payload, 0, payload.Length);

            if (qos == MqttQualityOfServiceLevel.AtLeastOnce) Send(0x40, PacketIdentifierBody(packetIdentifier));
            else if (qos == MqttQualityOfServiceLevel.ExactlyOnce) Send(0x50, PacketIdentifierBody(packetIdentifier));

            var message = new MqttApplicationMessage
            {
                Topic = topic,
                Payload = payload,
                QualityOfServiceLevel = qos,
                Retain = (header & 0x01) != 0
            };
            try
            {
                ApplicationMessageReceived?.Invoke(this, new MqttApplicationMessageReceivedEventArgs(message));
            }
            catch (Exception)
            {
                // A failing handler must not end the receive loop.
            }
        }

        private void SendPingRequest()
        {
            try
            {
                if (IsConnected) Send(0xC0, new byte[0]);
            }
            catch (Exception)
            {
            }
        }

        private void CloseConnection()
        {
            bool wasConnected = Interlocked.Exchange(ref _isConnected, 0) == 1;
            _keepAliveTimer?.Dispose();
            _keepAliveTimer = null;
            try
            {
                _stream?.Dispose();
                _tcpClient?.Close();
            }
            catch (Exception)
            {
            }
            foreach (var key in _awaitedPackets.Keys.ToList())
            {
                TaskCompletionSource<byte[]> awaited;
                if (_awaitedPackets.TryRemove(key, out awaited))
                    awaited.TrySetException(new MqttCommunicationException("The connection was closed."));
            }
            if (wasConnected) Disconnected?.Invoke(this, new MqttClientDisconnectedEventArgs());
        }

        private void ThrowIfNotConnected()
        {
            if (!IsConnected) throw new MqttCommunicationException("The client is not connected.");
        }

        private async Task<byte[]> SendAndWait(byte header, byte[] body, int answerType, ushort packetIdentifier)
        {
            var awaited = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            int key = AwaitKey(answerType, packetIdentifier);
            _awaitedPackets[key] = awaited;
            try
            {
                Send(header, body);
                return await WithTimeout(awaited.Task);
            }
            finally
            {
                _awaitedPackets.TryRemove(key, out awaited);
            }
        }

        private void Send(byte header, byte[] body)
        {
            var stream = _stream;
            if (stream == null) throw new MqttCommunicationException("The client is not connected.");
            var packet = new List<byte>(body.Length + 5) { header };
            int length = body.Length;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                if (length > 0) digit |= 0x80;
                packet.Add(digit);
            } while (length > 0);
            packet.AddRange(body);
            try
            {
                lock (_sendLock)
                {
                    stream.Write(packet.ToArray(), 0, packet.Count);
                    stream.Flush();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException)
            {
                throw new MqttCommunicationException(ex);
            }
        }

        /// <summary>Reads one control packet: fixed header byte and body; null at the end of the stream.</summary>
        private static ReceivedMqttPacket ReadPacket(Stream stream)
        {
            int header = stream.ReadByte();
            if (header < 0) return null;
            int length = 0, multiplier = 1, digit;
            do
            {
                digit = stream.ReadByte();
                if (digit < 0) return null;
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0);
            var body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0) return null;
                read += n;
            }
            return new ReceivedMqttPacket((byte)header, new MqttPacketBodyReader(body));
        }

        private async Task WithTimeout(Task task)
        {
            if (await Task.WhenAny(task, Task.Delay(_options.CommunicationTimeout)) != task)
                throw new MqttCommunicationException("The MQTT server did not answer in time.");
            await task;
        }

        private async Task<T> WithTimeout<T>(Task<T> task)
        {
            await WithTimeout((Task)task);
            return task.Result;
        }

        private static int AwaitKey(int packetType, ushort packetIdentifier)
        {
            return (packetType << 16) | packetIdentifier;
        }

        private static byte[] PacketIdentifierBody(ushort packetIdentifier)
        {
            return new[] { (byte)(packetIdentifier >> 8), (byte)packetIdentifier };
        }

        private static ushort ReadUInt16(byte[] buffer, int offset)
        {
            return (ushort)((buffer[offset] << 8) | buffer[offset + 1]);
        }

        private static void WriteUInt16(List<byte> buffer, ushort value)
        {
            buffer.Add((byte)(value >> 8));
            buffer.Add((byte)value);
        }

        private static void WriteString(List<byte> buffer, string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            WriteUInt16(buffer, (ushort)bytes.Length);
            buffer.AddRange(bytes);
        }
    }
}
