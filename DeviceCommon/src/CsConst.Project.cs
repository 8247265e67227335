using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 工程、网关与云端的全局状态(类型在工程/网关/云端文件中)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 公司工程列表
        /// </summary>
        public static List<CompanyProject> myCompanyProject = new List<CompanyProject>();
        /// <summary>
        /// 户型工程列表
        /// </summary>
        public static List<ProjectStruct> myProjectList = new List<ProjectStruct>();
        /// <summary>
        /// 正在诊断的 Link 网关
        /// </summary>
        public static List<GateWayCommon> LinkDiagnosisGateWayList = new List<GateWayCommon>();
        /// <summary>
        /// 软件使用记录(埋点)
        /// </summary>
        public static BuriedPointStruct BuriedPointStructTmp = new BuriedPointStruct();
        /// <summary>
        /// 需要校验MAC的第三方设备
        /// </summary>
        public static List<UploadProjectInfoToClound.CheckThirdPartSupplierAndDeviceType> ThirdPartDeviceNeedCheckMAC = new List<UploadProjectInfoToClound.CheckThirdPartSupplierAndDeviceType>();
    }
}
