using System;
using System.Collections.Generic;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(云账号、地域服务器部分)
    /// </summary>
    public static partial class CsConst
    {
        #region 云服务
        /// <summary>
        /// 当前云账号(登陆后带 Token)
        /// </summary>
        public static AccountInfo myAccountInfo = new AccountInfo();
        /// <summary>
        /// 上次登陆云用的帐号和密码(登陆窗体打开时填入)
        /// </summary>
        public static string strUserEmail = "";
        public static string strUserPW = "";
        /// <summary>
        /// 对话框的返回标志(注册成功后自动登陆等)
        /// </summary>
        public static bool bl1 = false;
        /// <summary>
        /// 已登陆的云账号(旧版云服务)及其住宅；即 HTTPTransfer 登陆时填入的列表
        /// </summary>
        public static List<RENVETOCloud.CloudInfo> myCloundInfo = HTTPTransfer.myCloundInfo;
        /// <summary>
        /// 地域服务器列表(按地域名选登陆服务器)
        /// </summary>
        public static CloudServerList myServerInfos = null;

        /// <summary>
        /// 地域服务器列表应答: code/msg 与各地域的名称和地址
        /// </summary>
        [Serializable]
        public class CloudServerList
        {
            public int code { get; set; }
            public string msg { get; set; }
            public List<CloundStruct.GetAccountRegionRespon> data { get; set; }
        }
        #endregion
    }
}
