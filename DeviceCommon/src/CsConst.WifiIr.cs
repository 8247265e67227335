using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(红外宝测试助手 frmWifiIr / frmMAC 部分)
    /// </summary>
    public static partial class CsConst
    {
        #region 红外宝测试
        /// <summary>
        /// 连到本机测试监听(TCP 8586)的红外宝模块，按 IP 记一个连接
        /// </summary>
        public static List<TcpClinetWithIpAddress> clients = new List<TcpClinetWithIpAddress>();
        /// <summary>
        /// 测试窗体已关闭：各接收线程在两次读取之间看到它就退出
        /// </summary>
        public static bool isStopWaitWifiIr = false;
        /// <summary>
        /// 组成发给红外宝的报文
        /// </summary>
        public static wifi_ir test_wifi_ir = null;
        /// <summary>
        /// 搜索到的 A_DEVICE 网关(红外宝)的 IP、网关ID、MAC，以及它是否为固定的辅助测试红外宝
        /// </summary>
        public static List<wifi_ir.IpaddressWithGatewayId> myIpaddressWithGatewayIds = new List<wifi_ir.IpaddressWithGatewayId>();
        /// <summary>
        /// 收到红外宝的修改 MAC 回复(/mac/edit_reply)
        /// </summary>
        public static bool isModifyWifiIrMacSuccess = false;
        /// <summary>
        /// 收到红外宝的初始化回复(custom/gateway/initialize_reply)
        /// </summary>
        public static bool isInitializeWifiIrSuccess = false;

        /// <summary>
        /// 一个红外宝模块的 IP 和它的 TCP 连接
        /// </summary>
        public class TcpClinetWithIpAddress
        {
            public string strIpaddress;
            public TcpClient client;
        }
        #endregion
    }
}
