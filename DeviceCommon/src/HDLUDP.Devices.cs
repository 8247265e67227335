namespace DeviceCommon
{
    /// <summary>
    /// 设备类读回复包时用到的 HDLUDP 常量
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// Index of the first value byte in a received packet after the first parameter byte at 25
        /// (the 16-byte head, the length byte, source address, device type, command and target
        /// address come before it): a read sent with a sub-command gets it echoed at 25 (what the
        /// wait for the answer checks) and the device classes read the values from
        /// AckBuf[26 + i]; with more request bytes echoed they add the rest (+1, +3).
        /// </summary>
        public const int ReadHDLUDP_ReceiveParaPosition = 26;
    }
}
