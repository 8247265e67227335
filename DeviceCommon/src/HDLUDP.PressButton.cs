/*
 * Thin overloads that forward to the full AddBufToSndList. Where the caller gives no value, they
 * fill in fixed flags, an empty IP string and device type 0.
 */
namespace DeviceCommon
{
    /// <summary>
    /// 程序(CsConst.mySends)另外使用的发送写法：酒店列表的搜索(AddBufToSndList2)、按包恢复(AddBufToSndList6)和按键改地址(不带 IP 的 AddBufToSndList)
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// 不带目标 IP 的写法：发到 CsConst.myDestIP
        /// </summary>
        public bool AddBufToSndList(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool blnShow, bool isReSend, bool isWireless, int intDeviceType)
        {
            // An empty IP string is passed in place of a target address.
            return AddBufToSndList(dataPack, command, DesSubID, DesDevID, blnIsbig, blnShow, isReSend, isWireless, "", intDeviceType);
        }

        /// <summary>
        /// 只发一次、不等回复(回复由接收队列取)
        /// </summary>
        public void AddBufToSndList2(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig)
        {
            // The show, resend and wireless flags are all passed as false.
            AddBufToSndList(dataPack, command, DesSubID, DesDevID, blnIsbig, false, false, false, "", 0);
        }

        /// <summary>
        /// 只发一次、不等回复，发往 strIP(空时 CsConst.myDestIP)：按包恢复时回设备要的包(NewProtocolClassForBackupOrRestore)；
        /// 发送总是用总线端口 ConstPort，port 是代码给的同一个端口
        /// </summary>
        public void AddBufToSndList6(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, string strIP, int port)
        {
            // Uses the same fixed flags as AddBufToSndList2, but forwards strIP as given.
            AddBufToSndList(dataPack, command, DesSubID, DesDevID, blnIsbig, false, false, false, strIP, 0);
        }
    }
}
