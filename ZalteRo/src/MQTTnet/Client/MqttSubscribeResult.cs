/*
 * Pairs a requested topic filter with the return code for that subscription; both are set once in
 * the constructor.
 */
using MQTTnet.Protocol;

namespace MQTTnet.Client
{
    public class MqttSubscribeResult
    {
        public MqttSubscribeResult(TopicFilter topicFilter, MqttSubscribeReturnCode returnCode)
        {
            TopicFilter = topicFilter;
            ReturnCode = returnCode;
        }

        public TopicFilter TopicFilter { get; }

        public MqttSubscribeReturnCode ReturnCode { get; }
    }
}
