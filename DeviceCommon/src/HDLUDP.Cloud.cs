namespace DeviceCommon
{
    /// <summary>
    /// 远程(云)连接时用到的 HDLUDP 设置
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// 连接云 MQTT 时是否要求(重定向到)带 AES 密钥的服务器
        /// </summary>
        public static bool bIsNeedAesKey = false;
    }
}
