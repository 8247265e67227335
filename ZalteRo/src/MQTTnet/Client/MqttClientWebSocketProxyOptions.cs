/*
 * Plain settings for a WebSocket proxy: address, credentials with domain, whether to bypass local
 * addresses, and a bypass list.
 */
namespace MQTTnet.Client
{
    public class MqttClientWebSocketProxyOptions
    {
        public string Address { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }

        public bool BypassOnLocal { get; set; }

        public string[] BypassList { get; set; }
    }
}
