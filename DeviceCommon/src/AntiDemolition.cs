using System;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// 干接点的防拆设置：使能、通断电压(0x1364读/0x1366写)，以及防拆报警时执行的8个目标
    /// (由所属设备读写)
    /// </summary>
    [Serializable]
    public class AntiDemolition
    {
        public delegate void PropertyChangeDelegate(object obj, object propervalue, string propertyname);
        public event PropertyChangeDelegate PropertyChanged;

        private byte _DryContactID;
        private byte _Enable;
        private byte _OnVoltage;
        private byte _OFFVoltage;

        public AntiDemolition()
        {
            AlarmTarget.CollectionChanged += (sender, e) => NotifyPropertyChanged(AlarmTarget, "AlarmTarget");
        }

        /// <summary>
        /// 报警目标的归属Guid
        /// </summary>
        public Guid AntiDemolitionGuid { get; set; }
        /// <summary>
        /// 干接点号，从1开始；总线上从0开始
        /// </summary>
        public byte DryContactID
        {
            get { return _DryContactID; }
            set { _DryContactID = value; NotifyPropertyChanged(_DryContactID, "DryContactID"); }
        }
        /// <summary>
        /// 允许检测防拆
        /// </summary>
        public byte Enable
        {
            get { return _Enable; }
            set { _Enable = value; NotifyPropertyChanged(_Enable, "Enable"); }
        }
        /// <summary>
        /// 输入接通电压
        /// </summary>
        public byte OnVoltage
        {
            get { return _OnVoltage; }
            set { _OnVoltage = value; NotifyPropertyChanged(_OnVoltage, "OnVoltage"); }
        }
        /// <summary>
        /// 输入断开电压
        /// </summary>
        public byte OFFVoltage
        {
            get { return _OFFVoltage; }
            set { _OFFVoltage = value; NotifyPropertyChanged(_OFFVoltage, "OFFVoltage"); }
        }
        public bool isSaveTamperSetupInformation { get; set; }
        /// <summary>
        /// 防拆报警目标
        /// </summary>
        public ObservableCollection<ControlTargets> AlarmTarget = new ObservableCollection<ControlTargets>();

        /// <summary>
        /// 读取防拆设置：发送干接点号，回复第26-28字节为使能、接通电压、断开电压
        /// </summary>
        public bool ReadDryContactTamperSetupInformation(byte SubnetID, byte DeviceID, int DeviceType, string DeviceIP, DeviceBasic device)
        {
            byte[] buf = new byte[] { (byte)(DryContactID - 1) };
            if (!HDLUDP.AddBufToSndList(ref buf, 0x1364, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, device, true, buf[0]))
                return false;
            Enable = buf[26];
            OnVoltage = buf[27];
            OFFVoltage = buf[28];
            isSaveTamperSetupInformation = false;
            CommonFunction.TimeBetwnNext(20, device);
            return true;
        }

        /// <summary>
        /// 保存防拆设置：干接点号、使能、接通电压、断开电压，后两字节为0
        /// </summary>
        public bool SaveDryContactTamperSetupInformation(byte SubnetID, byte DeviceID, int DeviceType, string DeviceIP, DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveTamperSetupInformation)
            {
                byte[] buf = new byte[6];
                buf[0] = (byte)(DryContactID - 1);
                buf[1] = Enable;
                buf[2] = OnVoltage;
                buf[3] = OFFVoltage;
                if (!HDLUDP.AddBufToSndList(ref buf, 0x1366, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, device))
                    return false;
                isSaveTamperSetupInformation = false;
                CommonFunction.TimeBetwnNext(20, device);
            }
            return true;
        }

        protected virtual void NotifyPropertyChanged(object property, string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, property, propertyName);
            }
        }
    }
}
