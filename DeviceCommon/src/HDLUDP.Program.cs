namespace DeviceCommon
{
    /// <summary>
    /// 程序(ZalteRo)的收发调用中 HDLUDP.cs 没有的部分
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// 关闭总线收发的套接字(程序退出时)
        /// </summary>
        public static void CloseTheSocket()
        {
            closehjSocket();
            CloseHotelSocket();
            CloseGatewayReplySocket();
        }
    }
}
