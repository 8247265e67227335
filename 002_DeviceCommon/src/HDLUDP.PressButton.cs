namespace DeviceCommon
{
    /// <summary>
    /// 程序(CsConst.mySends)另外使用的发送写法：酒店列表的搜索(AddBufToSndList2)和按键改地址(不带 IP 的 AddBufToSndList)
    /// </summary>
    public partial class HDLUDP
    {
        /// <summary>
        /// 不带目标 IP 的写法：发到 CsConst.myDestIP
        /// </summary>
        public bool AddBufToSndList(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig, bool blnShow, bool isReSend, bool isWireless, int intDeviceType)
        {
            return AddBufToSndList(dataPack, command, DesSubID, DesDevID, blnIsbig, blnShow, isReSend, isWireless, "", intDeviceType);
        }

        /// <summary>
        /// 只发一次、不等回复(回复由接收队列取)
        /// </summary>
        public void AddBufToSndList2(byte[] dataPack, int command, byte DesSubID, byte DesDevID, bool blnIsbig)
        {
            AddBufToSndList(dataPack, command, DesSubID, DesDevID, blnIsbig, false, false, false, "", 0);
        }
    }
}
