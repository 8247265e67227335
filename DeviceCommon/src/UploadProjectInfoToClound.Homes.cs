/*
 * Carries the signed request for a home's MQTT connection details, keyed by a numeric homeId and a
 * string gatewayId, and the reply with a client id, user name, password and broker url.
 */
using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        [Serializable]
        public class GetMQTTConnectInfoRequest : SignAutograph
        {
            public long homeId { get; set; }
            public string gatewayId { get; set; }
        }

        /// <summary>
        /// Broker of a remote connection: url is "host:port" or "tcp://host:port".
        /// </summary>
        [Serializable]
        public class MQTTConnectInfo
        {
            public string clientId { get; set; }
            public string userName { get; set; }
            public string passWord { get; set; }
            public string url { get; set; }
        }
    }
}
