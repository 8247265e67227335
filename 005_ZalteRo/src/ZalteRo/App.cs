using ZalteRo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalteRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]//解决C#程序升级bug之结构体内存对齐问题
    [Serializable]//序列化串行化
    public class DeviceCommon
    {
        //应用软件独有
        #region 公共属性
        private byte _bytSubnetID;
        public byte bytSubnetID { get { return _bytSubnetID; } set { _bytSubnetID = value; this.ModifyName(); } }//系统subnetID
        private byte _bytDeviceID;
        public byte bytDeviceID { get { return _bytDeviceID; } set { _bytDeviceID = value; this.ModifyName(); } }//系统bytDeviceID
        private string _strRemark = "";
        /// <summary>
        /// A null remark is replaced by "" on read, so name building never sees null; a null set
        /// still passes null on to ModifyName, where the getter then turns it into "".
        /// </summary>
        public string strRemark { get { if (_strRemark == null) _strRemark = ""; return _strRemark; } set { _strRemark = value; this.ModifyName(); } }//有代表性的 备注
        private string _strVersion = "N/A";
        public string strVersion { get { return _strVersion; } set { _strVersion = value; } }
        private string _DeviceMAC = "00.00.00.00.00.00.00.00";
        public string DeviceMAC { get { return _DeviceMAC; } set { _DeviceMAC = value; } }
        private string _strHardware = "N/A";//名字+环境 不能有"\"
        public string strHardware { get { return _strHardware; } set { _strHardware = value; } }

        /// <summary>
        /// Every setter of subnet, device ID and remark calls this, so each derived type's own name
        /// field stays equal to "subnet-device\remark". The first matching type wins, so a class
        /// deriving from an earlier one in the chain only gets the earlier one's field. Types not
        /// listed are left unchanged.
        /// </summary>
        private void ModifyName()
        {
            // Example: subnet 1, device 12, remark "Hall" gives "1-12\Hall".
            string DevName= (bytSubnetID.ToString() + "-" + bytDeviceID.ToString() + "\\" + strRemark);
            if (this is IPModule) (this as IPModule).DeviceName = DevName;
            else if (this is Relay) (this as Relay).DeviceName = DevName;
            else if (this is Dimmer) (this as Dimmer).DeviceName = DevName;
            else if (this is BacNet) (this as BacNet).DeviceName = DevName;
            else if (this is Panel) (this as Panel).DeviceName = DevName;
            else if (this is Camera) (this as Camera).Devname = DevName;
            else if (this is ColorDLP) (this as ColorDLP).DeviceName = DevName;
            else if (this is EnviroPanel) (this as EnviroPanel).DeviceName = DevName;
            else if (this is CoolMaster) (this as CoolMaster).DeviceName = DevName;
            else if (this is MS04) (this as MS04).DeviceName = DevName;
            else if (this is Curtain) (this as Curtain).strName= DevName;
            else if (this is HVAC) (this as HVAC).strDevName = DevName;
            else if (this is FH) (this as FH).DeviceName = DevName;
            else if (this is DMX) (this as DMX).DeviceName = DevName;
            else if (this is RFSocket) (this as RFSocket).DeviceName = DevName;
            else if (this is MSPU) (this as MSPU).Devname = DevName;
            else if (this is Security) (this as Security).DeviceName = DevName;
            else if (this is MultiSensor) (this as MultiSensor).Devname = DevName;
            else if (this is Sensor_12in1) (this as Sensor_12in1).Devname = DevName;
            else if (this is Sensor_7in1) (this as Sensor_7in1).Devname = DevName;
            else if (this is MiniSensor) (this as MiniSensor).Devname = DevName;
            else if (this is MzBox) (this as MzBox).Devname = DevName;
            else if (this is Logic) (this as Logic).DevName = DevName;
            else if (this is MMC) (this as MMC).strName = DevName;
            else if (this is MHRCU) (this as MHRCU).Devname = DevName;
            else if (this is MHIC) (this as MHIC).DeviceName = DevName;
            else if (this is TempSensor) (this as TempSensor).Devname = DevName;
            else if (this is DS) (this as DS).Devname = DevName;
            else if (this is NewDS) (this as NewDS).Devname = DevName;
            else if (this is NewIR) (this as NewIR).strName = DevName;
            else if (this is RS232) (this as RS232).strName = DevName;
            else if (this is GPRS) (this as GPRS).Devname = DevName;
            else if (this is FANController) (this as FANController).Devname = DevName;
            else if (this is MSPUBRF) (this as MSPUBRF).DeviceName = DevName;
            else if (this is MSOUT) (this as MSOUT).Devname = DevName;
            else if (this is MSW) (this as MSW).Devname = DevName;
            else if (this is SixPortGateway) (this as SixPortGateway).DeviceName = DevName;
            else if (this is SendIR) (this as SendIR).strName = DevName;
            else if (this is HotelACPanel) (this as HotelACPanel).DeviceName = DevName;
            else if (this is EIBConverter) (this as EIBConverter).Devname = DevName;
            else if (this is MHBRF) (this as MHBRF).DeviceName = DevName;
            else if (this is Vingcard) (this as Vingcard).DeviceName = DevName;
            else if (this is DoorLock) (this as DoorLock).strName = DevName;
            else if (this is ThirdSensor) (this as ThirdSensor).Devname = DevName;
            else if (this is DralaToSensor) (this as DralaToSensor).Devname = DevName;
            else if (this is IRACC) (this as IRACC).strName = DevName;
            else if (this is HotelModule) (this as HotelModule).Devname = DevName;
            else if (this is MC01L1) (this as MC01L1).strName = DevName;
            else if (this is WirelessReceiver) (this as WirelessReceiver).DeviceName = DevName;
            else if (this is AdvanceGateway) (this as AdvanceGateway).DeviceName = DevName;
            else if (this is SH5106BG) (this as SH5106BG).strName = DevName;
            else if (this is NewBusRCU) (this as NewBusRCU).Devname = DevName;
            else if (this is MotionSensor) (this as MotionSensor).strName = DevName;
            else if (this is AdTouchPanle) (this as AdTouchPanle).strName = DevName;
            else if (this is CommonConfig) (this as CommonConfig).DeviceName = DevName;
        }
        #endregion
        public string DevicestrIP { get; set; } //此属性只在GateWay时有用
        /// <summary>
        /// Index 0 of the display information is the model and index 1 is the description; both are
        /// looked up again on each read.
        /// </summary>
        public string strModel { get { return DeviceTypeList.GetDisplayInformationFromPublicModeGroup(intDeviceType)[0].ToString(); } }//device 型号
        public string strDescription { get { return DeviceTypeList.GetDisplayInformationFromPublicModeGroup(intDeviceType)[1].ToString(); } }//device 的描述
        public int intOFFlineDeviceIndex;
        /// <summary>
        /// The getter builds the same text that ModifyName writes, so the two stay in step.
        /// </summary>
        public string myDeviceName
        {
            get
            {
                return bytSubnetID.ToString() + "-" + bytDeviceID.ToString() + "\\" + strRemark;
            }
            // Expects "subnet-device\remark" with both numbers in 0..255; a missing '\' or '-'
            // throws IndexOutOfRangeException, and a bad number throws from byte.Parse. Any '\'
            // inside the remark cuts it at the first one, so the remark round-trips only if it
            // contains no backslash.
            set
            {
                string strInfo = value.Split('\\')[1].Trim();
                string strLabel = value.Split('\\')[0].Trim();
                // Each assignment below calls ModifyName again, so the derived name is briefly
                // built from a mix of old and new parts; only the value after the last step is
                // complete.
                bytSubnetID = byte.Parse(strLabel.Split('-')[0].ToString());
                bytDeviceID = byte.Parse(strLabel.Split('-')[1].ToString());
                strRemark = strInfo;
            }
        }

        private string _strControlType = "";
        public string strControlType { get { return _strControlType; } set { _strControlType = value; } }//device 支持的控制方式   系数表示IP 否则为PUSH

        //APP共有属性
        public int intDeviceType { get; set; }//device 型号
        public int DeviceIndex { get; set; }
    }
    //该类用户自动化输出模块数据对象.
    [Serializable]
    public class CommonChannelParmam
    {
        /// <summary>
        /// Subnet, device ID and type are copied from the online list only when it is non-empty. If
        /// no entry has this index, Find returns null and the property read throws, so the index
        /// must already be in the list.
        /// </summary>
        public CommonChannelParmam(int index, int channelid)
        {
            DeviceIndex = index;
            ChannelID = channelid;
            if (CsConst.myOnlines != null && CsConst.myOnlines.Count > 0)
            {
                SubnetID = CsConst.myOnlines.Find(P => P.intDIndex == index).bytSub;
                DeviceID = CsConst.myOnlines.Find(P => P.intDIndex == index).bytDev;
                DeviceType = CsConst.myOnlines.Find(P => P.intDIndex == index).DeviceType;
            }
        }

        public int ChannelID { get; set; }

        public byte SubnetID { get; set; }
        public byte DeviceID { get; set; }

        //按键上面的备注
        public string ChannelRemak
        {
            // The remark is looked up again on each read from the global device lists by
            // DeviceIndex and ChannelID; it is "" when the family is not matched, the device is
            // missing or the channel is absent. The first matching family wins.
            get
            {
                var temp = "";
                if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myDimmers.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.Chans != null && dens.Chans.Count > 0)
                        if (dens.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.Chans.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myRelays.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.Chans != null && dens.Chans.Count > 0)
                        if (dens.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.Chans.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DeviceType))
                {
                    var start = CsConst.myDmxs.Where(P => P.DIndex == DeviceIndex);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.Chans != null && dens.Chans.Count > 0)
                        if (dens.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.Chans.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myHostLists.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.ChnList != null && dens.ChnList.Count > 0)
                        if (dens.ChnList.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.ChnList.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myDrys.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.MSKeys != null && dens.MSKeys.Count > 0)
                        if (dens.MSKeys.Where(P => P.ID == ChannelID).Count() > 0)
                        {
                            temp = dens.MSKeys.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                        }
                }
                else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myPanels.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.PanelKey != null && dens.PanelKey.Count > 0)
                        if (dens.PanelKey.Where(P => P.ID == ChannelID).Count() > 0)
                        {
                            temp = dens.PanelKey.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                        }
                }
                else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myFHs.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.myHeating != null && dens.myHeating.Count > 0)
                        if (dens.myHeating.Where(P => P.ID == ChannelID).Count() > 0)
                        {
                            temp = dens.myHeating.Where(P => P.ID == ChannelID).FirstOrDefault().strRemark;
                        }
                }
                else if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myCurtains.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.Curtains != null && dens.Curtains.Count > 0)
                        if (dens.Curtains.Where(P => P.id == (ChannelID * 2 - 1)).Count() > 0)
                        {
                            temp = dens.Curtains.Where(P => P.id == (ChannelID * 2 - 1)).FirstOrDefault().remark;
                        }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myEnviroPanels.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.MyKeys != null && dens.MyKeys.Count > 0)
                    {
                        // Only keys with IconID of 3 or more count as channels; when no such key
                        // matches, the channel is flagged as disabled as a side effect of reading
                        // the remark. The flag is never cleared here.
                        var x = dens.MyKeys.Where(P => P.ID == ChannelID && P.IconID >= 3).FirstOrDefault();
                        if (x != null)
                            temp = x.Remark;
                        else isUnEnableChann = true;
                    }

                }
                else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(DeviceType))
                {
                }
                else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myCurtains.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.Curtains != null && dens.Curtains.Count > 0)
                        if (dens.Curtains.Where(P => P.id == ChannelID).Count() > 0)
                        {
                            temp = dens.Curtains.Where(P => P.id == ChannelID).FirstOrDefault().remark;
                        }
                }
                return temp;
            }
        }

        public int DeviceType { get; set; }
        public int DeviceIndex { get; set; }
        private int _Type = 0;
        public int Type { get { return _Type; } set { _Type = value; } }

        //属性构头引用列
        public string userControlColumn { get; set; }
        public bool isUnEnableChann = false;
    }
    //根据GC进行分组
    [Serializable]
    public class InfoByIP
    {
        public List<string> strDevName;
        public string strRoom;
        public string strIP;
        public int Count;
        public List<int> DeviceType;
        public List<int> DIndex;
        public List<string> strIPList;
    }

    [Serializable]
    public class InfoByBuilding
    {
        public string strBuilding;
        public bool isUNNameIP;
        public int Count;
        public List<InfoByFloor> FloorList;
    }
    [Serializable]
    public class InfoByFloor
    {
        public string strFloor;
        public int Count;
        public List<InfoByIP> IPList;
    }
    #region 通道配置的模式
    [Serializable]
    public class Channel
    {
        public int ID;//序号
        public string Remark;//备注：KName
        public int LoadType;
        public int MinValue;
        public int MaxValue;
        public int MaxLevel;
        public int CurveID;
        public int PowerOnDelay;
        public byte ProtectDealy;
        /// <summary>
        /// 所属的调光器类型 [0表示主调光器，非0表示从调光器]
        /// </summary>
        public int intBelongs;
        public int AutoClose;
        public bool stairsEnable;
        /// <summary>
        /// False means the remark edit has not yet been saved in the configuration list.
        /// </summary>
        public bool isSaveRemark = false; //修改完备注返回配置列表 设置保存按钮无效  改了UI的备注 要保存按钮有效
    }
    #endregion
    #region 第三方空调参数设置
    [Serializable]
    public class ThirdPartAC
    {
        public byte ID;
        public byte Enable;//是否启用该模块
        public byte ACNO;//CS101编号
        public byte CoolMasterAddress;//CS101 自身ID
        public byte GroupID;//第三方空调组号 对应控制端空调组号 16#
        public string Remark; //备注
        public byte[] arayACinfo;
        public byte[] arayIP;
        public int ID1;
    }
    #endregion
}
