// Stand-in for the MQTTnet library (client side only): application messages and topic filters.
using System;
using System.Text;
using MQTTnet.Protocol;

namespace MQTTnet
{
    public class MqttApplicationMessage
    {
        public string Topic { get; set; }

        public byte[] Payload { get; set; }

        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }

        public bool Retain { get; set; }
    }

    public class MqttApplicationMessageBuilder
    {
        private string _topic;
        private byte[] _payload;
        private MqttQualityOfServiceLevel _qualityOfServiceLevel;
        private bool _retain;

        public MqttApplicationMessageBuilder WithTopic(string topic)
        {
            _topic = topic;
            return this;
        }

        public MqttApplicationMessageBuilder WithPayload(byte[] payload)
        {
            _payload = payload;
            return this;
        }

        public MqttApplicationMessageBuilder WithPayload(string payload)
        {
            _payload = payload == null ? null : Encoding.UTF8.GetBytes(payload);
            return this;
        }

        public MqttApplicationMessageBuilder WithAtMostOnceQoS()
        {
            _qualityOfServiceLevel = MqttQualityOfServiceLevel.AtMostOnce;
            return this;
        }

        public MqttApplicationMessageBuilder WithExactlyOnceQoS()
        {
            _qualityOfServiceLevel = MqttQualityOfServiceLevel.ExactlyOnce;
            return this;
        }

        public MqttApplicationMessageBuilder WithRetainFlag(bool value = true)
        {
            _retain = value;
            return this;
        }

        public MqttApplicationMessage Build()
        {
            // An unset or empty topic throws InvalidOperationException in this stub, while MQTTnet
            // throws its MqttProtocolViolationException with the same message.
            if (string.IsNullOrEmpty(_topic)) throw new InvalidOperationException("Topic is not set.");
            return new MqttApplicationMessage
            {
                Topic = _topic,
                Payload = _payload ?? new byte[0],
                QualityOfServiceLevel = _qualityOfServiceLevel,
                Retain = _retain
            };
        }
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage applicationMessage)
        {
            ApplicationMessage = applicationMessage;
        }

        public MqttApplicationMessage ApplicationMessage { get; }
    }

    public class TopicFilter
    {
        public TopicFilter(string topic, MqttQualityOfServiceLevel qualityOfServiceLevel)
        {
            Topic = topic;
            QualityOfServiceLevel = qualityOfServiceLevel;
        }

        public string Topic { get; set; }

        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
    }

    public class TopicFilterBuilder
    {
        private string _topic;
        private MqttQualityOfServiceLevel _qualityOfServiceLevel;

        public TopicFilterBuilder WithTopic(string topic)
        {
            _topic = topic;
            return this;
        }

        public TopicFilterBuilder WithAtMostOnceQoS()
        {
            _qualityOfServiceLevel = MqttQualityOfServiceLevel.AtMostOnce;
            return this;
        }

        public TopicFilter Build()
        {
            // Throws InvalidOperationException for a missing topic here, whereas MQTTnet throws
            // MqttProtocolViolationException.
            if (string.IsNullOrEmpty(_topic)) throw new InvalidOperationException("Topic is not set.");
            return new TopicFilter(_topic, _qualityOfServiceLevel);
        }
    }

    public class MqttFactory
    {
        public Client.IMqttClient CreateMqttClient()
        {
            return new Client.MqttClient();
        }
    }
}
