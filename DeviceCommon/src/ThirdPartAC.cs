/*
 * Holds the addressing for one air conditioner behind a third-party gateway, on top of what
 * ACCommon provides: the unit number, the gateway address and group, and, for a networked gateway,
 * its IP and third-party ID. The (guid, project) constructor passes both values to the base and
 * then sets Type to FunctionList.CoolMaster. The parameterless constructor does not set Type. Each
 * setter stores the new value first and then calls NotifyPropertyChanged with that value and the
 * property name.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 第三方空调网关(CoolMaster)下的一台空调
    /// </summary>
    [Serializable]
    public class ThirdPartAC : ACCommon
    {
        public ThirdPartAC()
        {
        }
        public ThirdPartAC(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.CoolMaster;
        }

        /// <summary>
        /// 第三方空调网关上的空调编号
        /// </summary>
        private byte _ACNum;
        public byte ACNum
        {
            get { return _ACNum; }
            set { _ACNum = value; NotifyPropertyChanged(_ACNum, "ACNum"); }
        }
        /// <summary>
        /// 空调网关地址
        /// </summary>
        private byte _CoolMasterGroupAddress;
        public byte CoolMasterGroupAddress
        {
            get { return _CoolMasterGroupAddress; }
            set { _CoolMasterGroupAddress = value; NotifyPropertyChanged(_CoolMasterGroupAddress, "CoolMasterGroupAddress"); }
        }
        /// <summary>
        /// 第三方空调组号
        /// </summary>
        private byte _CoolMasterGroupID;
        public byte CoolMasterGroupID
        {
            get { return _CoolMasterGroupID; }
            set { _CoolMasterGroupID = value; NotifyPropertyChanged(_CoolMasterGroupID, "CoolMasterGroupID"); }
        }
        /// <summary>
        /// 网络型空调网关的IP
        /// </summary>
        private string _CoolMasterNetHVACIP = "0.0.0.0";
        public string CoolMasterNetHVACIP
        {
            get { return _CoolMasterNetHVACIP; }
            set { _CoolMasterNetHVACIP = value; NotifyPropertyChanged(_CoolMasterNetHVACIP, "CoolMasterNetHVACIP"); }
        }
        /// <summary>
        /// 网络型空调网关的第三方编号
        /// </summary>
        private byte _CoolMasterNetThirdPartID;
        public byte CoolMasterNetThirdPartID
        {
            get { return _CoolMasterNetThirdPartID; }
            set { _CoolMasterNetThirdPartID = value; NotifyPropertyChanged(_CoolMasterNetThirdPartID, "CoolMasterNetThirdPartID"); }
        }
        /// <summary>
        /// This flag is a plain auto-property, so changing it raises no NotifyPropertyChanged call,
        /// unlike the properties above.
        /// </summary>
        public bool isSaveCoolMasterNetExtendInfo { get; set; }
    }
}
