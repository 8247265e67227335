using System;
using System.Runtime.InteropServices;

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
}
