namespace DeviceCommon
{
    /// <summary>
    /// 设备类读回复包时用到的 HDLUDP 常量
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// Index of the first parameter byte in a received packet (after the 16-byte head, the length
        /// byte, source address, device type, command and target address), where the device classes
        /// read replies from (AckBuf[25 + i]).
        /// </summary>
        public const int ReadHDLUDP_ReceiveParaPosition = 25;
    }
}
