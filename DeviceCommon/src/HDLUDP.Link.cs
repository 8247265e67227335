using MQTTnet;
using System.Windows.Forms;
using MQTTnet.Protocol;

namespace DeviceCommon
{
    /// <summary>
    /// 远程(MQTT)连接时发给网关(Link)的数据
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// 已经通过 MQTT 远程连接：网关的命令改经 MQTT 服务器转发
        /// </summary>
        public static bool bIsConnectedMqtt
        {
            get { return CsConst.myRemoteConnecType == CsConst.RemoteConnecType.MQTT; }
        }

        /// <summary>
        /// 把已经加上 Topic/Length 头的网关数据用当前远程网关的密钥加密后发布到 Link 的下行主题
        /// </summary>
        public void MqttSendDataToMqttServerForRENVETOLink(byte[] buf)
        {
            byte[] bytesFinaData = AesEncryptByte(buf, CsConst.CurrentRemoteGateway.aesKey);
            var applicationMessage = new MqttApplicationMessage
            {
                Topic = sRENVETOLinkSendTopic,
                Payload = bytesFinaData,
                QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce,
                Retain = false
            };
            mqttClient.PublishAsync(applicationMessage);
        }

        /// <summary>
        /// 在本机 IP 上重新打开共用的收发 socket(关闭网关窗口、断开网关的 TCP 连接之后)
        /// </summary>
        public void IniTheSocket(string strLocalIP)
        {
            CommonHelper.myLocalIP = strLocalIP;
            IniTheSocket((Form)null);
        }
    }
}
