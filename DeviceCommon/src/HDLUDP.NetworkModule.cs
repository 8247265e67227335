namespace DeviceCommon
{
    /// <summary>
    /// 程序(ZalteRo)的网络模块搜索窗体和系统加锁用到的收发部分
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// 总线的 UDP 端口(C4 版本与 ConstPort 一起设为 5889)
        /// </summary>
        public static int UDPPort = 6000;

        /// <summary>
        /// 系统加锁的密码(加锁窗体设置，发给网络模块时放在数据的第1-16字节)
        /// </summary>
        public string sLockPassword = "";

        /// <summary>
        /// 发送一次、不等回复，发往发送地址(CsConst.myDestIP)：网络模块测试改了模块的 IP，回复不会回到原来的地址
        /// </summary>
        public bool AddBufToSndList4(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig)
        {
            return AddBufToSndList(dataPack, command, DesSubID, DesDevID, blnIsbig, false, false, false, CsConst.myDestIP);
        }
    }
}
