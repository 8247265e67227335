/*
 * Holds the shared state of a partial form class that runs a QC and over-the-air upgrade pass:
 * address lists gathered during discovery, room paging counters, ten parallel groups of per-slot
 * counters, flags and failure texts, and small data types for upgrade records and gateway history.
 * Every field is static, so one copy lives for the whole process and is shared by all instances of
 * the form and any thread that reads it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Security.Policy;
using static System.Net.Mime.MediaTypeNames;
using static DeviceCommon.HDLUDP;
using static ZalteRo.HotelSystem;
using NPOI.XSSF.Model;
using Encoder = System.Drawing.Imaging.Encoder;

namespace ZalteRo
{
    public partial class frmQCOTAUpgrade : Form
    {
        /// <summary>
        /// 开始QC
        /// </summary>
        public static bool bIsStartQC = false;

        /// <summary>
        /// Starts empty. Each entry pairs an IP with a waiting flag, so the same list can hold
        /// devices still waiting and devices already finished.
        /// </summary>
        public static List<IPAddressAnd15FE> iPAddressAnd15FEs = new List<IPAddressAnd15FE>();
        /// <summary>
        /// 开始服务发现之前---也就是UDP无线升级判断失败的设备---重新判断这部分的设备归属于哪个房间和子设备
        /// </summary>
        public static List<IPAddressAndSubDev> ipAddressAndSubDevs = new List<IPAddressAndSubDev>();

        /// <summary>
        /// 总房间页数
        /// </summary>
        public static int iTotalRoomsPage = 0;
        /// <summary>
        /// Starts at 0 along with iTotalRoomsPage, so both read as zero until something assigns
        /// them.
        /// </summary>
        public static int iCurrenteRoomsPage = 0;
        /// <summary>
        /// 记录最大设备台数----要用来分配1号位--10号位
        /// </summary>
        public static int iMaxDevicesCount = 0;
        /// <summary>
        /// 最大设备台数里面避免重复使用
        /// </summary>
        public static int iCurrentIndexOfDeviceListsOfMaxDevciesCount = 0;
        /// <summary>
        /// 记录最大台数的1-10号位设备的IP地址---更新的全局变量值
        /// </summary>
        public static List<string> listStrIpAddress = new List<string>();
        /// <summary>
        /// Private and initially false, so only code inside this class can turn the special gateway
        /// path on.
        /// </summary>
        static bool isHKGWSpecialUpgrade = false;

        #region 10个号位的倒计时的变量 的定义

        /// <summary>
        /// A byte holds 0 to 255, so a retry count kept here wraps to 0 past 255 in the default
        /// unchecked context.
        /// </summary>
        static byte bytReUpgradeTime = 0;
        /// <summary>
        /// Slots 1 to 10 each get their own field instead of an array entry, so any code that picks
        /// a slot by number must name the matching field in each of these groups.
        /// </summary>
        static int iFaileTimeSecondOfRow1 = 0;
        static int iFaileTimeSecondOfRow2 = 0;
        static int iFaileTimeSecondOfRow3 = 0;
        static int iFaileTimeSecondOfRow4 = 0;
        static int iFaileTimeSecondOfRow5 = 0;
        static int iFaileTimeSecondOfRow6 = 0;
        static int iFaileTimeSecondOfRow7 = 0;
        static int iFaileTimeSecondOfRow8 = 0;
        static int iFaileTimeSecondOfRow9 = 0;
        static int iFaileTimeSecondOfRow10 = 0;
        /// <summary>
        /// Set to empty strings rather than null, so they can be concatenated or compared before
        /// any failure has been recorded.
        /// </summary>
        static string strFailText1 = "";
        static string strFailText2 = "";
        static string strFailText3 = "";
        static string strFailText4 = "";
        static string strFailText5 = "";
        static string strFailText6 = "";
        static string strFailText7 = "";
        static string strFailText8 = "";
        static string strFailText9 = "";
        static string strFailText10 = "";
        /// <summary>
        /// One byte per slot, all zero at start; like the slot counters above, each field is read
        /// and written by name.
        /// </summary>
        static byte bytNeedReTryUpgrade1 = 0;
        static byte bytNeedReTryUpgrade2 = 0;
        static byte bytNeedReTryUpgrade3 = 0;
        static byte bytNeedReTryUpgrade4 = 0;
        static byte bytNeedReTryUpgrade5 = 0;
        static byte bytNeedReTryUpgrade6 = 0;
        static byte bytNeedReTryUpgrade7 = 0;
        static byte bytNeedReTryUpgrade8 = 0;
        static byte bytNeedReTryUpgrade9 = 0;
        static byte bytNeedReTryUpgrade10 = 0;
        #endregion 10个号位的倒计时的变量 的定义
        #region 10个号位---记录对应的当前app正在升级的次数-----记录一台设备的话就是1-10  记录5台就是10--50--10--50---60---100
        /// <summary>
        /// 当前号位---记录当前app总共升级的次数
        /// </summary>
        private static int iValue1 = 0;
        /// <summary>
        /// Slots 2 to 10 follow the iValue1 summary. Following the region note, tracking five
        /// devices makes each slot run through 10 to 50, then 60 to 100.
        /// </summary>
        private static int iValue2 = 0;
        private static int iValue3 = 0;
        private static int iValue4 = 0;
        private static int iValue5 = 0;
        private static int iValue6 = 0;
        private static int iValue7 = 0;
        private static int iValue8 = 0;
        private static int iValue9 = 0;
        private static int iValue10 = 0;
        #endregion 10个号位---记录对应的当前app正在升级的次数-----记录一台设备的话就是1-10  记录5台就是10--50--10--50---60---100
        #region 升级记录数据
        /// <summary>
        /// Serializable only affects runtime serializers. The Newtonsoft and JavaScriptSerializer
        /// imports write the public string properties by name either way, and any property left
        /// unset is written as null.
        /// </summary>
        [Serializable]
        public class UpgradeRecordObj
        {
            /// <summary>
            /// "strStartUpgradeDate": "开始升级日期 ",
            /// </summary>
            public string strStartUpgradeDate { get; set; }

            /// <summary>
            /// "strRoomName": "房间名 ",
            /// </summary>
            public string strRoomName { get; set; }
            /// <summary>
            /// "strIpAddress": "IP地址",
            /// </summary>
            public string strIpAddress { get; set; }

            /// <summary>
            /// "strDeviceAddress": "设备地址 ",
            /// </summary>
            public string strDeviceAddress { get; set; }

            /// <summary>
            /// "strDeviceModel": "设备型号 ",
            /// </summary>
            public string strDeviceModel { get; set; }

            /// <summary>
            /// "strFwFilename": "升级固件文件名 ",
            /// </summary>
            public string strFwFilename { get; set; }
            /// <summary>
            /// "strSuccessRecord": "升级记录---升级成功的记录 ",
            /// </summary>
            public string strSuccessRecord { get; set; }

            /// <summary>
            /// "strFailureRecord": "升级记录---升级失败的记录 "
            /// </summary>
            public string strFailureRecord { get; set; }


        }
        #endregion 升级记录数据
        /// <summary>
        /// 酒店客户端的HDL按键服务发现---房间IP地址加上设备子网ID
        /// </summary>
        public class IPAddressAndSubDev
        {
            /// <summary>
            /// Public fields rather than properties, both null until set, so callers must fill each
            /// one before using it.
            /// </summary>
            public string strAddress;
            public string strIpAddress;
        }
        /// <summary>
        /// 服务发现的时候为了区别是15FE未升级还是已经升级完的15FE---需要设置一个bool变量
        /// </summary>
        public class IPAddressAnd15FE
        {
            /// <summary>
            /// Starts as an empty string, so an unset entry gives an empty address instead of null.
            /// </summary>
            public string strIPAddress = "";

            public bool bIsWaitFor15FE = false;
        }

        /// <summary>
        /// HKGW升级后搜索不到IP的特别处理 2023-02-03
        /// </summary>
        public class UpgradeHistoryOfGW
        {
            /// <summary>
            /// Row of the grid this gateway belongs to; history1 and history2 hold two successive
            /// upgrade outcomes for that row.
            /// </summary>
            // the gateway's IP, as UpgradeDeviceInListBulkUpgrade finds its history by it
            public string strIp { get; set; }
            /// <summary>
            /// Defaults to 0, which is also a valid row index, so an unset record points at the
            /// first row.
            /// </summary>
            public int rowindex { get; set; }

            /// <summary>
            /// history1 and history2 both start false, so a new record reads as two failed outcomes
            /// until it is assigned.
            /// </summary>
            public bool history1 { get; set; }

            public bool history2 { get; set; }
        }
    }
}
