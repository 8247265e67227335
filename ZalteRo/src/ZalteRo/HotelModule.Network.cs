using System;

namespace ZalteRo
{
    public partial class HotelModule
    {
        #region 网络信息读写
        /// <summary>
        /// Reads IP, router, MAC, room remark and subnet mask (0x2040 with the module's 8-byte MAC;
        /// the reply repeats MAC, subnet and device, then the settings from byte 35).
        /// </summary>
        public bool ReadNetWorkInformation()
        {
            byte[] strBuff = new byte[8];
            Array.Copy(sMachineCode, 0, strBuff, 0, Math.Min(sMachineCode.Length, 8));
            if (CsConst.mySends.AddBufToSndList(strBuff, 0x2040, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
            {
                byte[] rev = CsConst.myReceiveTmp.myRevBuf;
                Array.Copy(rev, 35, IpAddress, 0, 4);
                Array.Copy(rev, 39, RouteIp, 0, 4);
                Array.Copy(rev, 43, IpMac, 0, 6);
                byte[] bt = new byte[20];
                Array.Copy(rev, 49, bt, 0, 20);
                sRemark = HDLPF.Byte2String(bt);
                Array.Copy(rev, 69, MaskIp, 0, 4);
                isReadNetworInfo = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the network settings (0x2042): MAC(8), subnet, device, IP(4), router(4), MAC of the
        /// IP port(6), room remark(20), subnet mask(4).
        /// </summary>
        public bool ModifyNetWorkInformation()
        {
            byte[] strBuff = new byte[48];
            Array.Copy(sMachineCode, 0, strBuff, 0, Math.Min(sMachineCode.Length, 8));
            strBuff[8] = bSubNetId;
            strBuff[9] = bDeviceId;
            Array.Copy(IpAddress, 0, strBuff, 10, 4);
            Array.Copy(RouteIp, 0, strBuff, 14, 4);
            Array.Copy(IpMac, 0, strBuff, 18, 6);
            byte[] bt = HDLUDP.StringToByte(sRemark ?? "");
            Array.Copy(bt, 0, strBuff, 24, Math.Min(bt.Length, 20));
            Array.Copy(MaskIp, 0, strBuff, 44, 4);
            return CsConst.mySends.AddBufToSndList(strBuff, 0x2042, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0);
        }

        /// <summary>
        /// Puts the module's network back to the default settings (192.168.10.250, router
        /// 192.168.10.1, mask 255.255.255.0) and writes them.
        /// </summary>
        public bool ResetHotelHostModule()
        {
            IpAddress = new byte[] { 192, 168, 10, 250 };
            RouteIp = new byte[] { 192, 168, 10, 1 };
            MaskIp = new byte[] { 255, 255, 255, 0 };
            return ModifyNetWorkInformation();
        }
        #endregion
    }
}
