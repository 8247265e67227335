/*
 * Holds the shared state of the QC upgrade form: a serializable record of one device upgrade,
 * small classes that pair an IP address with a sub-device address, a wait flag or two history
 * flags, and static counters, page indexes and failure texts. Every field is static, so all
 * instances of the form share the values, and they keep them after the form closes until code
 * assigns them again. The numbered fields are separate variables rather than arrays, so code must
 * name slot 1 through 10 directly.
 */
using static DeviceCommon.HDLUDP;
using static ZalteRo.HotelSystem;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmQCUpgrade : Form
    {
        /// <summary>
        /// All eight properties are strings, including the start date and the success and failure
        /// records, so dates and counts must be turned into text before they are stored and parsed
        /// back after reading; properties never set stay null.
        /// </summary>
        [Serializable]
        public class UpgradeRecordObj
        {
            public string strStartUpgradeDate
            {
                get;
                set;
            }

            public string strRoomName
            {
                get;
                set;
            }

            public string strIpAddress
            {
                get;
                set;
            }

            public string strDeviceAddress
            {
                get;
                set;
            }

            public string strDeviceModel
            {
                get;
                set;
            }

            public string strFwFilename
            {
                get;
                set;
            }

            public string strSuccessRecord
            {
                get;
                set;
            }

            public string strFailureRecord
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Starts false and, being static, is read and written by every instance of the form.
        /// </summary>
        public static bool bIsStartQC = false;

        /// <summary>
        /// Created once with the type; entries stay across form sessions unless some code clears
        /// the list.
        /// </summary>
        public static List<IPAddressAnd15FE> iPAddressAnd15FEs = new List<IPAddressAnd15FE>();

        public static List<IPAddressAndSubDev> ipAddressAndSubDevs = new List<IPAddressAndSubDev>();

        /// <summary>
        /// Both page values start at zero, so a total of zero means no paging has been worked out
        /// yet.
        /// </summary>
        public static int iTotalRoomsPage = 0;

        public static int iCurrenteRoomsPage = 0;

        public static int iMaxDevicesCount = 0;

        public static int iCurrentIndexOfDeviceListsOfMaxDevciesCount = 0;

        public static List<string> listStrIpAddress = new List<string>();

        private static bool isHKGWSpecialUpgrade = false;

        /// <summary>
        /// A byte holds 0 to 255; in C#'s default unchecked context, adding one to 255 gives 0.
        /// </summary>
        private static byte bytReUpgradeTime = 0;

        private static int iFaileTimeSecondOfRow1 = 0;

        private static int iFaileTimeSecondOfRow2 = 0;

        private static int iFaileTimeSecondOfRow3 = 0;

        private static int iFaileTimeSecondOfRow4 = 0;

        private static int iFaileTimeSecondOfRow5 = 0;

        private static int iFaileTimeSecondOfRow6 = 0;

        private static int iFaileTimeSecondOfRow7 = 0;

        private static int iFaileTimeSecondOfRow8 = 0;

        private static int iFaileTimeSecondOfRow9 = 0;

        private static int iFaileTimeSecondOfRow10 = 0;

        private static string strFailText1 = "";

        private static string strFailText2 = "";

        private static string strFailText3 = "";

        private static string strFailText4 = "";

        private static string strFailText5 = "";

        private static string strFailText6 = "";

        private static string strFailText7 = "";

        private static string strFailText8 = "";

        private static string strFailText9 = "";

        private static string strFailText10 = "";

        /// <summary>
        /// Neither field has an initializer, so both are null until assigned, unlike
        /// IPAddressAnd15FE, which defaults to an empty string and false.
        /// </summary>
        public class IPAddressAndSubDev
        {
            public string strAddress;

            public string strIpAddress;
        }

        public class IPAddressAnd15FE
        {
            public string strIPAddress = "";

            public bool bIsWaitFor15FE = false;
        }

        public class UpgradeHistoryOfGW
        {
            // the gateway's IP, as UpgradeDeviceInListBulkUpgrade finds its history by it
            public string strIPAddress
            {
                get;
                set;
            }

            /// <summary>
            /// Defaults to 0, which is also a valid first index, so an unset value can't be told
            /// from row 0.
            /// </summary>
            public int rowindex
            {
                get;
                set;
            }

            public bool history1
            {
                get;
                set;
            }

            public bool history2
            {
                get;
                set;
            }
        }

		/// <summary>
		/// Bytes with the same 0 to 255 range and wrap as the retry time above.
		/// </summary>
		private static byte bytNeedReTryUpgrade1 = 0;

		private static byte bytNeedReTryUpgrade2 = 0;

		private static byte bytNeedReTryUpgrade3 = 0;

		private static byte bytNeedReTryUpgrade4 = 0;

		private static byte bytNeedReTryUpgrade5 = 0;

		private static byte bytNeedReTryUpgrade6 = 0;

		private static byte bytNeedReTryUpgrade7 = 0;

		private static byte bytNeedReTryUpgrade8 = 0;

		private static byte bytNeedReTryUpgrade9 = 0;

		private static byte bytNeedReTryUpgrade10 = 0;

		/// <summary>
		/// Ten static ints that start at zero and are shared like the other numbered sets.
		/// </summary>
		private static int iValue1 = 0;

		private static int iValue2 = 0;

		private static int iValue3 = 0;

		private static int iValue4 = 0;

		private static int iValue5 = 0;

		private static int iValue6 = 0;

		private static int iValue7 = 0;

		private static int iValue8 = 0;

		private static int iValue9 = 0;

		private static int iValue10 = 0;
	}
}
