/*
 * Exception for a failed MQTT connect. The message includes the return code's enum name, and
 * ReturnCode exposes the same value so callers can inspect it.
 */
using MQTTnet.Exceptions;
using MQTTnet.Protocol;

namespace MQTTnet.Adapter
{
    public class MqttConnectingFailedException : MqttCommunicationException
    {
        public MqttConnectingFailedException(MqttConnectReturnCode returnCode)
            : base($"Connecting with MQTT server failed ({returnCode}).")
        {
            ReturnCode = returnCode;
        }

        public MqttConnectReturnCode ReturnCode { get; }
    }
}
