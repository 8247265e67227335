/*
 * Represents a Zigbee mini gateway device whose config read and save do no device I/O and only
 * report progress. It talks to the gateway over MQTT on port 1883 of DeviceIP. IniMqtt creates and
 * connects the client, and the Connected and Disconnected handlers keep isMqttConnected current.
 * Incoming upgrade and debug messages are turned into OnProcess progress values. mqttSendData
 * publishes through the same client field, so IniMqtt must run first; before that, mqttClient is
 * null.
 */
using static DeviceCommon.GateWayCommon;
using MQTTnet;
using MQTTnet.Client;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Web.Security;
using static DeviceCommon.CommonFunction;

namespace DeviceCommon
{
    [Serializable]
    public class ZigbeeMiniGateway : DeviceBasic
    {
        /// <summary>
        /// Json.NET serializes this private field because of JsonProperty, so the fixed marker
        /// string is written out; the getter below exposes it read-only.
        /// </summary>
        [JsonProperty]
        private string _ZigbeeMiniGatewayJsonMark = "ZigbeeMiniGatewayJsonMark";
        public string ZigbeeMiniGatewayJsonMark
        {
            get
            {
                return _ZigbeeMiniGatewayJsonMark;
            }
        }
        public String HomeId { get; set; }
        public byte Command_Id { get; set; }
        public byte IsDomain { get; set; }
        public Int64 Time { get; set; }
        public byte GwNameLength { get; set; }
        public byte GwIdLength { get; set; }
        public string GwId { get; set; }
        public int PubKeyLength { get; set; }
        public string PubKey { get; set; }
        public byte VersionInfoLength { get; set; }
        public int ImageType { get; set; }
        public int HWVersion { get; set; }
        /// <summary>
        /// Reports 1, clears Downloading and reports 100, and returns true on every call.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            OnProcess(1);
            Downloading = false;
            OnProcess(100);
            return true;
        }
        /// <summary>
        /// Clears the change flag and reports completion without writing anything to the device.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// JsonIgnore keeps connection state out of serialized data; only the Connected and
        /// Disconnected handlers set it.
        /// </summary>
        [JsonIgnore]
        public bool isMqttConnected { get; private set; }

        IMqttClient mqttClient;

        public async void IniMqtt()
        {

            // Does nothing while connected; otherwise it builds a new client that replaces any
            // earlier one.
            if (!isMqttConnected)
            {


                var options = new MqttClientOptionsBuilder()
                   .WithClientId(Guid.NewGuid().ToString().Substring(0, 5))
                   .WithTcpServer(DeviceIP, 1883)
                   .WithCredentials("", "")
                   .WithCommunicationTimeout(new TimeSpan(0, 0, 15))
                   .WithKeepAlivePeriod(new TimeSpan(0, 0, 15)) // 设置保持连接时间
                   .Build();

                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.Connected += MqttClient_Connected;
                mqttClient.Disconnected += MqttClient_Disconnected;
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;

                // A failed connect is only written to debug output, so isMqttConnected stays
                // false.
                try
                {
                    await mqttClient.ConnectAsync(options);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }

        }

        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            isMqttConnected = false;
        }

        private void MqttClient_Connected(object sender, EventArgs e)
        {
            isMqttConnected = true;
        }

        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            try
            {
                // "LinuxUpgrade_Respon" also contains "Upgrade_Respon", so it is excluded here so
                // that Linux responses reach the next branch.
                if (e.ApplicationMessage.Topic.Contains("Upgrade_Respon") && !e.ApplicationMessage.Topic.Contains("LinuxUpgrade_Respon"))
                {
                    var payload = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
                    // Only the text from the first '{' to the end is parsed as JSON; with no '{',
                    // IndexOf gives -1, Substring throws, and the catch below absorbs it.
                    int start = payload.IndexOf('{');
                    ZigbeeDeviceUpgradProcess Process = JsonConvert.DeserializeObject<ZigbeeDeviceUpgradProcess>(payload.Substring(start, payload.Length - start));
                    if (Process != null && Process.data != null)
                    {
                        // Flag 2 forwards Percent unchanged; Result 3 with Size "binistoobig" is
                        // reported as 255, outside the 0–100 range.
                        if (Process.data.Flag == 2)
                            OnProcess(Process.data.Percent);
                        else if (Process.data.Result == 3 && Process.data.Size == "binistoobig")
                        {
                            OnProcess(255);
                        }
                    }

                }
                else if (e.ApplicationMessage.Topic.Contains("LinuxUpgrade_Respon"))
                {
                    var payload = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
                    int start = payload.IndexOf('{');
                    ZigbeeDeviceUpgradProcess Process = JsonConvert.DeserializeObject<ZigbeeDeviceUpgradProcess>(payload.Substring(start, payload.Length - start));
                    if (Process != null && Process.data != null)
                    {
                        // A null Remark throws here, and the outer catch absorbs it.
                        if (Process.data.Remark.Contains("start upgrading main_CheckMemFree"))
                            OnProcess(50);
                    }

                }
                else if (e.ApplicationMessage.Topic.Contains("DebugRsp"))
                {
                    var payload = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
                    int start = payload.IndexOf('{');
                    ZigbeeLinkUpgradProcess Process = JsonConvert.DeserializeObject<ZigbeeLinkUpgradProcess>(payload.Substring(start, payload.Length - start));
                    if (Process != null && Process.objects != null)
                    {
                        // The percentage string must equal "100" exactly; other values produce no
                        // progress report.
                        if (Process.objects.percentage == "100")
                            OnProcess(100);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or lookup failure in a message is written to debug output, so it does
                // not propagate from the handler.
                Debug.WriteLine(ex.ToString());
            }
        }
        public void mqttSendData(string inputString, string comMQTTTopic)
        {
            // Uses exactly-once QoS and sets no retain flag.
            var message = new MqttApplicationMessageBuilder()
                .WithTopic(comMQTTTopic)
                .WithPayload(inputString)
                .WithExactlyOnceQoS()
                .WithRetainFlag(false)
                .Build();
            // The returned task is not awaited, so this method returns before delivery finishes
            // and publish errors do not surface here.
            mqttClient.PublishAsync(message);

        }
    }
}
