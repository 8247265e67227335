// Stand-in for the MQTTnet library (client side only): protocol enums of MQTT 3.1.1.
namespace MQTTnet.Protocol
{
    public enum MqttQualityOfServiceLevel : byte
    {
        AtMostOnce = 0x00,
        AtLeastOnce = 0x01,
        ExactlyOnce = 0x02
    }

    /// <summary>CONNACK return codes (MQTT 3.1.1, 3.2.2.3).</summary>
    public enum MqttConnectReturnCode : byte
    {
        ConnectionAccepted = 0x00,
        ConnectionRefusedUnacceptableProtocolVersion = 0x01,
        ConnectionRefusedIdentifierRejected = 0x02,
        ConnectionRefusedServerUnavailable = 0x03,
        ConnectionRefusedBadUsernameOrPassword = 0x04,
        ConnectionRefusedNotAuthorized = 0x05
    }

    /// <summary>SUBACK return codes (MQTT 3.1.1, 3.9.3).</summary>
    public enum MqttSubscribeReturnCode : byte
    {
        SuccessMaximumQoS0 = 0x00,
        SuccessMaximumQoS1 = 0x01,
        SuccessMaximumQoS2 = 0x02,
        Failure = 0x80
    }
}

namespace MQTTnet.Exceptions
{
    public class MqttCommunicationException : System.Exception
    {
        public MqttCommunicationException(string message) : base(message) { }

        public MqttCommunicationException(System.Exception innerException)
            : base(innerException.Message, innerException) { }
    }
}

namespace MQTTnet.Channel
{
    /// <summary>Marks the options of a transport channel (here only TCP).</summary>
    public interface IMqttClientChannelOptions
    {
    }
}
