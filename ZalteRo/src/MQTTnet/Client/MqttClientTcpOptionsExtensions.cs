/*
 * Works out the port to use. An explicit Port always wins; otherwise the port depends on whether
 * TLS is enabled.
 */
using System;

namespace MQTTnet.Client
{
    public static class MqttClientTcpOptionsExtensions
    {
        public static int GetPort(this MqttClientTcpOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));

            if (options.Port.HasValue)
            {
                return options.Port.Value;
            }
            // For example, with Port null and UseTls true this returns 8883; with UseTls false it
            // returns 1883.
            return options.TlsOptions.UseTls ? 8883 : 1883;
        }
    }
}
