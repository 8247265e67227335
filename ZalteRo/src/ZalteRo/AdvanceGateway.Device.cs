namespace ZalteRo
{
    public partial class AdvanceGateway
    {
        /// <summary>
        /// The gateway's name in the online list, "subnet-device\remark" (JsonManage takes the
        /// bus address from it).
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// The IP address the gateway is reached at (JsonManage sends its file reads there).
        /// </summary>
        public string DevicestrIP { get; set; }
    }
}
