using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUserControl;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(程序部分：主界面、语言与设置)；设备库部分见 CsConst.cs
    /// </summary>
    public static partial class CsConst
    {
        #region 语言与设置
        /// <summary>
        /// 界面语言：0 英文，1 中文
        /// </summary>
        public static byte iLanguageId = 0;
        /// <summary>
        /// 当前语言的文本文件，IniReadValue(节, 键, 默认值) 读出界面文字
        /// </summary>
        public static IniFile mstrINIDefault = new IniFile("");
        /// <summary>
        /// 升级固件时是否校验(ini\Default.ini [HKVerifyUpdateFW] isNeedVerify)
        /// </summary>
        public static int isNeedVerify = 1;
        /// <summary>
        /// 是否使用正式服务器(ini\Default.ini [Remote] isOfficialServer)；0 时用测试服务器
        /// </summary>
        public static int isOfficialServer = 1;
        /// <summary>
        /// 是否使用测试云
        /// </summary>
        public static bool bIsTestCloud = false;
        /// <summary>
        /// 本机用于总线收发的地址(ini\Default.ini [ProgramMode] IP)
        /// </summary>
        public static string myLocalIP = "";
        #endregion

        #region 版本与模式
        /// <summary>
        /// 软件名称与版本，显示在窗体标题上(程序启动时设置)
        /// </summary>
        public static string softwareverson = "";
        /// <summary>
        /// 打开其他窗体时是否一直显示选择项目的窗体
        /// </summary>
        public static bool isAllwaysShowChooseProject = false;
        /// <summary>
        /// 输入过正确的维护密码(FrmPassWord；密码哪里都没有给出，所以一直为 false)
        /// </summary>
        public static bool isRightPasswork = false;
        public static bool isBraroren = false;
        public static bool isIndia = false;
        /// <summary>
        /// 酒店模式(设备经酒店主机的 IP 访问)
        /// </summary>
        public static bool isSetHotelMode = false;
        /// <summary>
        /// 连接方式
        /// </summary>
        public static int myintProxy = 0;
        /// <summary>
        /// 0 离线编辑，1 在线(主界面的在线设备列表)
        /// </summary>
        public static byte MyEditMode = 1;
        /// <summary>
        /// 进入项目的方式
        /// </summary>
        public static int MyEnterProjectWay = 0;
        /// <summary>
        /// 总线上是否已建立点对点连接
        /// </summary>
        public static bool isSetPTPConnectionInBus = false;
        #endregion

        #region 主界面与在线设备
        /// <summary>
        /// 主界面的在线设备表格，其他窗体把找到的设备加到这里
        /// </summary>
        public static DataGridView DgvMain;
        /// <summary>
        /// 在线设备列表
        /// </summary>
        public static List<DevOnLine> myOnlines = new List<DevOnLine>();
        /// <summary>
        /// FrmDownloadShow 要做的读写操作
        /// </summary>
        public static byte MyUpload2Down = 0;
        /// <summary>
        /// 对话框间传递的输入文字
        /// </summary>
        public static string mstrInputString = "";
        public static string mstcurCardID = "";
        #endregion

        #region 序列号、MAC 与密钥
        public class SNMACSECRET
        {
            public string strSn { get; set; }
            public string strMac { get; set; }
            public string strSecret { get; set; }
        }

        public static List<SNMACSECRET> mySnMacSecret = new List<SNMACSECRET>();
        #endregion
    }
}
