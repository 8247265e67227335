// Stand-in for the MQTTnet library (client side only): connect options and their builder.
using System;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using MQTTnet.Channel;
using MQTTnet.Client.Options;

namespace MQTTnet.Client
{
    public interface IMqttClientOptions
    {
        string ClientId { get; }
        string UserName { get; }
        string Password { get; }
        bool CleanSession { get; }
        TimeSpan KeepAlivePeriod { get; }
        TimeSpan CommunicationTimeout { get; }
        IMqttClientChannelOptions ChannelOptions { get; }
    }

    public class MqttClientTlsOptions
    {
        public bool UseTls { get; set; }
        public bool AllowUntrustedCertificates { get; set; }
        public bool IgnoreCertificateChainErrors { get; set; }
        public bool IgnoreCertificateRevocationErrors { get; set; }
        public SslProtocols SslProtocol { get; set; } = SslProtocols.Tls12;
        public Func<X509Certificate, X509Chain, SslPolicyErrors, IMqttClientOptions, bool> CertificateValidationCallback { get; set; }
    }

    public class MqttClientOptionsBuilderTlsParameters : MqttClientTlsOptions
    {
    }

    public class MqttClientOptionsBuilder
    {
        private readonly MqttClientOptions _options = new MqttClientOptions();
        private MqttClientTlsOptions _tls;

        public MqttClientOptionsBuilder WithClientId(string value)
        {
            _options.ClientId = value;
            return this;
        }

        public MqttClientOptionsBuilder WithTcpServer(string server, int? port = null)
        {
            _options.ChannelOptions = new MqttClientTcpOptions { Server = server, Port = port };
            return this;
        }

        public MqttClientOptionsBuilder WithCredentials(string username, string password = null)
        {
            _options.UserName = username;
            _options.Password = password;
            return this;
        }

        public MqttClientOptionsBuilder WithCleanSession(bool value = true)
        {
            _options.CleanSession = value;
            return this;
        }

        public MqttClientOptionsBuilder WithKeepAlivePeriod(TimeSpan value)
        {
            _options.KeepAlivePeriod = value;
            return this;
        }

        public MqttClientOptionsBuilder WithCommunicationTimeout(TimeSpan value)
        {
            _options.CommunicationTimeout = value;
            return this;
        }

        public MqttClientOptionsBuilder WithTls(MqttClientOptionsBuilderTlsParameters parameters)
        {
            _tls = parameters;
            return this;
        }

        public IMqttClientOptions Build()
        {
            var tcp = _options.ChannelOptions as MqttClientTcpOptions;
            if (tcp == null) throw new InvalidOperationException("A channel (TCP server) must be set.");
            // The parameters object itself becomes the TCP channel's TLS options whatever its
            // UseTls value. The real MQTTnet builder copies the TLS settings into new options only
            // when UseTls is true. It also accepts a WebSocket channel, which this stub cannot
            // build because Build requires TCP options.
            if (_tls != null) tcp.TlsOptions = _tls;
            return _options;
        }
    }
}

namespace MQTTnet.Client.Options
{
    public class MqttClientOptions : IMqttClientOptions
    {
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool CleanSession { get; set; } = true;
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(15);
        public TimeSpan CommunicationTimeout { get; set; } = TimeSpan.FromSeconds(10);
        public IMqttClientChannelOptions ChannelOptions { get; set; }
    }
}
