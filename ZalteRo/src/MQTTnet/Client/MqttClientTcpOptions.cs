/*
 * TCP client channel settings: host, optional port, a 4096-byte default buffer and a TLS options
 * object created by default.
 */
using MQTTnet.Channel;

namespace MQTTnet.Client
{
    public class MqttClientTcpOptions: IMqttClientChannelOptions
    {
        public string Server { get; set; }
        public int? Port { get; set; }
        public int BufferSize { get; set; } = 4096;
        public MqttClientTlsOptions TlsOptions { get; set; } = new MqttClientTlsOptions();
        /// <summary>
        /// Prints host:port through GetPort, so an unset port shows the TLS-dependent default.
        /// </summary>
        public override string ToString()
        {
            return $"{Server}:{this.GetPort()}";
        }
    }
}
