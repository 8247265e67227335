namespace DeviceCommon
{
    /// <summary>
    /// 程序(ZalteRo)的收发调用：CsConst.mySends 的实例方法与程序用到的静态成员
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// 两次发送之间等待(毫秒)
        /// </summary>
        public static void TimeBetwnNext(int intTime)
        {
            CommonFunction.TimeBetwnNext(intTime);
        }

        /// <summary>
        /// 把数据放到缓冲区；isReSend 时等待设备的回应
        /// </summary>
        /// <returns>是否收到回应</returns>
        public bool AddBufToSndList(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool isReSend, bool isWireless, bool isFastCheck, string strIP)
        {
            return AddBufToSndList(ref dataPack, command, DesSubID, DesDevID, blnIsbig, isReSend, isWireless, isFastCheck, strIP, null);
        }

        /// <summary>
        /// 关闭总线收发的套接字(程序退出时)
        /// </summary>
        public static void CloseTheSocket()
        {
            closehjSocket();
            CloseHotelSocket();
        }
    }

    public static partial class CsConst
    {
        /// <summary>
        /// 程序的收发对象(程序启动时建立)
        /// </summary>
        public static HDLUDP mySends;
    }
}
