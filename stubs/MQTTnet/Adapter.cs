// Stand-in for the MQTTnet library: the adapter and serializer types the library's own files in
// ZalteRo/src/MQTTnet name (ReceivedMqttPacket, MqttServerAdapterClientAcceptedEventArgs).
namespace MQTTnet.Adapter
{
    /// <summary>The channel to one client a server accepted; this client-only stand-in has no server, so none is made.</summary>
    public interface IMqttChannelAdapter
    {
    }
}

namespace MQTTnet.Serializer
{
    /// <summary>The body of one received packet (everything after its fixed header and length).</summary>
    public class MqttPacketBodyReader
    {
        private readonly byte[] _buffer;

        public MqttPacketBodyReader(byte[] buffer)
        {
            _buffer = buffer;
        }

        public int Length
        {
            get { return _buffer.Length; }
        }

        public byte[] ReadRemainingData()
        {
            return _buffer;
        }
    }
}
