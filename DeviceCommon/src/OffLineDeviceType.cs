using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using CommonUserControl;
using System.Linq;

namespace DeviceCommon
{

    /// <summary>
    /// 存储从服务器端返回的设备描述等数据
    /// </summary>
    [System.Serializable]

    public class OffLineDeviceType
    {
        /// <summary>
        /// MemberwiseClone gives a shallow copy; reference-typed members such as the strings are
        /// shared with the source, which is harmless only while they are replaced rather than
        /// mutated.
        /// </summary>
        public OffLineDeviceType Clone()
        {
            return (OffLineDeviceType)this.MemberwiseClone();
        }


        public int DeviceType { get; set; }
        /// <summary>
        /// LanguageID 0 selects ModelEng and 1 selects Model; any other value leaves the result
        /// empty unless the isJALRITRO branch below overwrites it.
        /// </summary>
        public string CurrentModel
        {
            get
            {
                string str = "";
                if (ControlCommonCscont.LanguageID == 0) str = ModelEng;
                else if (ControlCommonCscont.LanguageID == 1) str = Model;

                // In isJALRITRO mode every model not starting with "ST" gets its name from
                // DeviceTypeList by DeviceType, replacing the language choice above. A null Model
                // throws here.
                if (ControlCommonCscont.isJALRITRO)
                {
                    if (!Model.StartsWith("ST"))
                    {
                        str = DeviceTypeList.GetDeviceModel(DeviceType);
                        if (LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList.Contains(DeviceType))
                        {
                            // This one model in the RENVETO link-gateway type list is shown under
                            // a fixed "ST" name instead of the DeviceTypeList one.
                            if (Model == "MGWSIPD-LK.18")
                            {
                                str = "ST-TB-MB312";
                            }
                        }

                    }
                }

                return str;
            }
        }
        public string Model { get; set; }
        public string ModelEng { get; set; }

        /// <summary>
        /// Follows the same language and isJALRITRO rules as CurrentModel, so both properties
        /// change together for a given device.
        /// </summary>
        public string Describe
        {
            get
            {


                string str = "";

                if (ControlCommonCscont.LanguageID == 0) str = DescribeInEng;
                else if (ControlCommonCscont.LanguageID == 1) str = DescribeInChn;


                if (ControlCommonCscont.isJALRITRO)
                {
                    if (!Model.StartsWith("ST"))
                    {
                        str = DeviceTypeList.GetDeviceDescribe(DeviceType).ToString();
                        // Only the text before the first '(' is kept, e.g. "Panel(4 keys)" becomes
                        // "Panel".
                        if (str.Contains('('))
                            str = str.Split('(')[0].ToString();


                        if (LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList.Contains(DeviceType))
                        {
                            if (Model == "MGWSIPD-LK.18")
                            {
                                str = ControlCommonCscont.myLanguageList[2442].CurrentDisplay;
                            }
                        }
                    }
                }



                return str;
            }
        }
        public string DescribeInChn { get; set; }
        public string DescribeInEng { get; set; }
        public string strDeviceType { get; set; }
        public string strDeviceTypeEng { get; set; }
        /// <summary>
        /// LanguageID 0 returns strDeviceTypeEng and 1 returns strDeviceType, as Model and
        /// Describe pair their English and Chinese texts.
        /// </summary>
        public string strDeviceFunction
        {
            get
            {
                string str = "";
                if (ControlCommonCscont.LanguageID == 0) str = strDeviceTypeEng;
                else if (ControlCommonCscont.LanguageID == 1) str = strDeviceType;
                return str;
            }
        }
        public string FunctionDescri { get; set; }
        public string FunctionDescriEng { get; set; }
        public int FunctionType { get; set; }
        public int OrderIndex { get; set; }
        private int _Count = 0;
        public int Count
        {
            get
            {
                return _Count;
            }
            set
            {
                _Count = value;
            }
        }
        public string HardwareVersion { get; set; }

        /// <summary>
        /// 加载设备型号类型，设备类型内容
        /// </summary>
        public static void LoadDeviceTypeListFromDatabaseToPublicClass()
        {

            // The list is replaced before the query runs, so after a failed load it is empty
            // rather than holding the previous contents.
            CsConst.myOffLineDeviceList = new List<OffLineDeviceType>();

            try
            {

                string strComm = string.Format("select * from OFFLineDeviceTypeList");
                //使用模块级别共享的方法执行一条 Select 查询语句
                DataSet dsDevice = DataModule.SearchResultsSQLDB(strComm);

                // Rows are mapped onto this type by DataTableHelper, so renaming a property can
                // silently break loading from the OFFLineDeviceTypeList table.
                CsConst.myOffLineDeviceList = DataTableHelper.ToDataList<OffLineDeviceType>(dsDevice.Tables[0]);
            }
            catch (System.Exception ex)
            {
                // Load errors are only written to the debug output; the caller cannot tell an
                // empty table from a failure.
                Debug.WriteLine(ex.ToString());
            }

        }
   

    }
}
