using System;
using System.Collections.Generic;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(IP 网关、网络模块部分)
    /// </summary>
    public static partial class CsConst
    {
        #region 网络模块(IP 模块搜索)
        /// <summary>
        /// 搜索到的 IP 模块
        /// </summary>
        public static List<DevOnLine> myOnlineRJ45 = new List<DevOnLine>();
        /// <summary>
        /// 从项目载入的 IP 模块列表，对话框关闭后由搜索窗体取走
        /// </summary>
        public static List<DevOnLine> myOnlineRJ45Tmp = null;
        /// <summary>
        /// 锁定状态文字：[0] 中文，[1] 英文；[x][0] 未锁定，[x][1] 已锁定
        /// </summary>
        public static string[][] LockEnableFlag = new string[][]
        {
            new string[] { "未锁定", "已锁定" },
            new string[] { "Unlocked", "Locked" },
        };
        /// <summary>
        /// C4 版本：总线端口固定为 5889
        /// </summary>
        public static bool isC4 = false;
        /// <summary>
        /// 尚未读到的值显示的文字
        /// </summary>
        public static string mstrUnRead = "N/A";
        #endregion

        #region IP 网关
        /// <summary>
        /// 本机发出了网关搜索(之后收到的搜索回复才处理)
        /// </summary>
        public static bool isThisComputerSearchAGateway = false;
        /// <summary>
        /// 是否已取得当前连接网关的本地密钥
        /// </summary>
        public static bool isGetCurrentLinkGatewayPassword = false;
        /// <summary>
        /// 当前连接网关的本地密钥(加解密网关报文)
        /// </summary>
        public static string sLinkLocalPassword = "";
        /// <summary>
        /// 当前连接网关所属住宅的 homeId
        /// </summary>
        public static string sCurrentLinkGatewayHomeId = null;
        /// <summary>
        /// 已为取密钥打开了登录窗体
        /// </summary>
        public static bool isOpenSetupFormForGetPassword = false;
        /// <summary>
        /// 修改网关 MAC：已成功、修改后重读信息已成功、修改成的 MAC
        /// </summary>
        public static bool isModifyMacSuccess = false;
        public static bool isModifyMacSuccessAndRereadInfoSuccess = false;
        public static string strMacCurrentModify = "";
        /// <summary>
        /// 已请求网关恢复出厂，等待回复
        /// </summary>
        public static bool isInitial = false;
        /// <summary>
        /// 抓取网关报文：打开时收发的网关报文放入 MyQueneLink
        /// </summary>
        public static bool MyBlnCaptureLink = false;
        public static Queue<string> MyQueneLink = new Queue<string>();
        #endregion

        #region 向网关上传文件(0xAEAE)
        /// <summary>
        /// 正在上传文件的网关地址；网关按这里的地址发来的取块请求(偏移4字节、长度2字节)放进队列
        /// </summary>
        public static byte CurrentUploadFiLeSubnetIDForAdvGateway = 0;
        public static byte CurrentUploadFiLeDeviceIDForAdvGateway = 0;
        public static Queue<byte[]> myUploadFileForAdvGateway = new Queue<byte[]>();
        /// <summary>
        /// 网关告知文件已收完
        /// </summary>
        public static bool isUploadFileFinishForAdvGateway = false;
        /// <summary>
        /// 要求停止后台的上传/图片处理
        /// </summary>
        public static bool isStopDealImageBackground = false;
        #endregion
    }
}
