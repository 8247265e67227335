/*
 * Event data for a client accepted by a server adapter. The channel adapter must not be null, and
 * SessionTask is left settable for handlers to fill in.
 */
using System;
using System.Threading.Tasks;

namespace MQTTnet.Adapter
{
    public class MqttServerAdapterClientAcceptedEventArgs : EventArgs
    {
        public MqttServerAdapterClientAcceptedEventArgs(IMqttChannelAdapter client)
        {
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public IMqttChannelAdapter Client { get; }

        public Task SessionTask { get; set; }
    }
}
