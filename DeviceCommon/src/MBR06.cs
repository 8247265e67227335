/*
 * Manages the configuration of a six-port gateway. Each port has an enable flag, a filter-enable
 * flag, a start and an end device number, a list of filter entries, and read-only flow counters.
 * ReadDeviceConfig makes sure one MBR06PortStruct exists for each port from 0 to intMaxValue - 1.
 * Depending on the page, it then reads every port's flags and ID range and rebuilds each port's
 * filter list from entries 2 to 101. SaveDeviceConfig writes the flagged port settings and filter
 * entries, or all of them for AllInfo, then refreshes each port's flow. Change notifications
 * bubble from filter to port to gateway with the original object as sender.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using Shared;

namespace DeviceCommon
{
    /// <summary>
    /// 六路网关温控 ID 分配 端口过滤器 获取配置
    /// </summary>
    public class MBR06 : DeviceBasic
    {
        /// <summary>
        /// Private but serialized via JsonProperty, so the JSON carries a fixed "MBR06" marker.
        /// </summary>
        [JsonProperty]
        private readonly string _MBR06JsonMark = "MBR06";

        /// <summary>
        /// 端口列表
        /// </summary>
        public ObservableCollection<MBR06PortStruct> myMBR06PortList = new ObservableCollection<MBR06PortStruct>();

        /// <summary>
        /// 技术调试时设备的属性标识
        /// </summary>
        public string MBR06JsonMark
        {
            get { return _MBR06JsonMark; }
        }

        /// <summary>
        /// 页面上多路网关属性改变调用notifypropertychanged
        /// </summary>
        public MBR06()
        {
            myMBR06PortList.CollectionChanged += MyMBR06PortList_CollectionChanged;
        }

        /// <summary>
        /// Only added ports are subscribed; every collection change raises an empty-name
        /// notification with the gateway as sender.
        /// </summary>
        private void MyMBR06PortList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var pItem in e.NewItems)
                {
                    if (pItem != null && pItem is MBR06PortStruct)
                    {
                        (pItem as MBR06PortStruct).PropertyChanged += MBR06Port_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards the port's notification unchanged. Listeners see the port, or for filter
        /// changes the filter, as sender, with names such as "IDInfo", "EnableInfo" or
        /// "myFilterInfo_" plus the filter's property name.
        /// </summary>
        private void MBR06Port_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, e.PropertyName);
        }


        /// <summary>
        /// 读取六路网关默认设置项
        /// </summary>
        public void ReadMBR06DefaulConfig()
        {
            // Runs a full read and discards its bool result.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <param name="PageIndex">DeviceReadPageDefine.AllInfo为所有信息</param>
        /// <returns>获取成功没</returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //通用设备信息
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;


            // Ports are zero-based. Missing ones are appended, which subscribes them, and existing
            // ones are kept, so repeated reads do not duplicate ports.
            for (int i = 0; i < intMaxValue; i++)
            {
                if (myMBR06PortList.Where(p => p.Port == i).Count() <= 0)
                {
                    MBR06PortStruct item = new MBR06PortStruct();
                    item.Port = (byte)i;
                    myMBR06PortList.Add(item);
                }
            }

            // Each port needs two requests, flags first and then the device range; the first
            // failure aborts the whole read.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232MBR06BasicInfo)
            {
                foreach (MBR06PortStruct item in myMBR06PortList)
                {
                    if (!item.ReadPortAndFilterEnable(this))
                        return false;

                    if (!item.ReadStartAndEndDevicesNumber(this))
                        return false;

                    // Basic-info progress runs from 1 up to the port count, then jumps to 10.
                    OnProcess(item.Port + 1);
                }
            }
            OnProcess(10);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232MBR06FilterInfo)
            {
                foreach (MBR06PortStruct item in myMBR06PortList)
                {
                    // The filter list is rebuilt rather than merged: it is cleared, then 100 new
                    // entries numbered 2 to 101 are read and appended, each subscribed on Add.
                    item.myFilterInfo.Clear();
                    for (byte _index = 2; _index < 102; _index++)
                    {
                        MBR06FilterInfo info = new MBR06FilterInfo();
                        info.FilterNO = _index;
                        if (!info.ReadPortFilterInfo(item.Port, this))
                            return false;
                        item.myFilterInfo.Add(info);
                        // Each port gets a progress band of 10: port 0 at filter 51 reports 10 +
                        // 510 / 102 = 15, and port 5 at filter 101 reports 60 + 9 = 69.
                        OnProcess((item.Port + 1) * 10 + _index * 10 / 102);
                    }
                }
            }

            if (!ReadDeviceRemarkAddSetReadPages(PageIndex))
                return false;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 设置保存的配置信息
        /// </summary>
        /// <param name="PageIndex">DeviceReadPageDefine.AllInfo为所有信息</param>
        /// <returns>设置是否成功</returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //通用设备信息
            if (!SaveDeviceBasciCommonConfig(PageIndex))
                return false;

            // Enable flags and device range are written independently, each when AllInfo or its
            // own dirty flag calls for it.
            foreach (MBR06PortStruct port in myMBR06PortList)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || port.isSavePortEnable)
                {
                    if (!port.ModifyPortAndFilterEnable(this))
                        return false;
                }

                if (PageIndex == DeviceReadPageDefine.AllInfo || port.isSavePortIDInfo)
                {
                    if (!port.ModifyStartAndEndDevicesNumber(this))
                        return false;
                }
                OnProcess(port.Port + 1);
            }
            OnProcess(10);
            // Filters are saved after all port settings, and progress is reported only for filters
            // actually sent.
            foreach (MBR06PortStruct port in myMBR06PortList)
            {
                foreach (MBR06FilterInfo filter in port.myFilterInfo)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || filter.isSaveFilterInfo)
                    {
                        if (!filter.ModifyPortFilterInfo(port.Port, this))
                            return false;
                        OnProcess((port.Port + 1) * 10 + filter.FilterNO * 10 / 102);
                    }
                }
                // Flow is re-read after each port's filters. Its result is ignored, so a failed
                // flow read does not fail the save.
                port.ReadPortFlow(this);
            }
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }
    }

    /// <summary>
    /// 六路网关温控类型列表
    /// </summary>
    public class MBR06DeviceTypeList
    {
        /// <summary>
        /// 获取设备类型列表[4500,14500]
        /// </summary>
        public static readonly int[] RENVETOSixPortGatewayDeviceTypeDeviceTypeList = { 4500, 14500 };
    }

    /// <summary>
    /// 端口配置数据结构
    /// </summary>
    [Serializable]
    public class MBR06PortStruct : INotifyPropertyChanged
    {
        /// <summary>
        /// 端口的滤波信息列表
        /// </summary>
        public ObservableCollection<MBR06FilterInfo> myFilterInfo = new ObservableCollection<MBR06FilterInfo>();

        /// <summary>
        /// 滤波信息列表改变时调用notifypropertychanged
        /// </summary>
        public MBR06PortStruct()
        {
            myFilterInfo.CollectionChanged += MyFilterInfo_CollectionChanged;
        }

        /// <summary>
        /// Only added filters are subscribed; every change raises an empty-name notification with
        /// the port as sender.
        /// </summary>
        private void MyFilterInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var pItem in e.NewItems)
                {
                    if (pItem != null && pItem is MBR06FilterInfo)
                    {
                        (pItem as MBR06FilterInfo).PropertyChanged += MBR06FilterInfo_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Passes the filter itself as sender, with its property name prefixed by "myFilterInfo_".
        /// </summary>
        private void MBR06FilterInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, "myFilterInfo_" + e.PropertyName);
        }

        /// <summary>
        /// 端口号
        /// </summary>
        public byte Port { get; set; }

        private byte _bStartDeviceNum;
        /// <summary>
        /// 起始设备号
        /// </summary>
        public byte bStartDeviceNum
        {
            get { return _bStartDeviceNum; }
            // Start and end share the name "IDInfo", and the two enable flags share "EnableInfo",
            // matching the request pairs they are read and written with.
            set { _bStartDeviceNum = value; this.NotifyPropertyChanged(this, "IDInfo"); }
        }

        private byte _bEndDeviceNum;
        /// <summary>
        /// 结束设备号
        /// </summary>
        public byte bEndDeviceNum
        {
            get { return _bEndDeviceNum; }
            set { _bEndDeviceNum = value; this.NotifyPropertyChanged(this, "IDInfo"); }
        }

        private byte _bPortEnable;
        /// <summary>
        /// 该端口启用功能
        /// </summary>
        public byte bPortEnable
        {
            get { return _bPortEnable; }
            set { _bPortEnable = value; this.NotifyPropertyChanged(this, "EnableInfo"); }
        }

        private byte _bFilterEnable;
        /// <summary>
        /// 是否启用滤波
        /// </summary>
        public byte bFilterEnable
        {
            get { return _bFilterEnable; }
            set { _bFilterEnable = value; this.NotifyPropertyChanged(this, "EnableInfo"); }
        }

        /// <summary>
        /// 端口流量整数部分: 0-99999
        /// </summary>
        [JsonIgnore]
        public int bPortFlowInteger { get; set; }

        /// <summary>
        /// 端口流量小数小数部分: 0-99999
        /// </summary>
        [JsonIgnore]
        public int bPortFlowDouble { get; set; }

        /// <summary>
        /// 保存 端口启用 和 滤波启用选项
        /// </summary>
        public bool isSavePortEnable { get; set; }

        /// <summary>
        /// 保存 起始和结束设备号
        /// </summary>
        public bool isSavePortIDInfo { get; set; }


        /// <summary>
        /// 读取 端口启用 和 滤波启用选项
        /// </summary>
        /// <param name="device">HDL设备</param>
        /// <returns>是否读取成功</returns>
        public bool ReadPortAndFilterEnable(DeviceBasic device)
        {
            // Request 4996 with selector 0 asks for the enable pair. The call replaces Datas with
            // the reply, whose bytes 27 and 28 carry port enable and filter enable.
            byte[] Datas = new byte[] { Port, 0 };
            if (HDLUDP.AddBufToSndList(ref Datas, 4996, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                device.DeviceIP, device, true, Datas[0], Datas[1]))
            {
                bPortEnable = Datas[27];
                bFilterEnable = Datas[28];
                // Freshly read values match the device, so the dirty flag is cleared.
                isSavePortEnable = false;
                //间隔50毫秒延时
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;

            return true;
        }

        /// <summary>
        /// 修改 端口启用 和 滤波启用选项
        /// </summary>
        /// <param name="device">HDL设备</param>
        /// <returns>修改是否成功</returns>
        public bool ModifyPortAndFilterEnable(DeviceBasic device)
        {
            // Command 4994 writes selector 0 with both flags. If the send fails, isSavePortEnable
            // stays set, so a later flagged save sends it again.
            byte[] Datas = new byte[] { Port, 0, bPortEnable, bFilterEnable, 0 };
            if (HDLUDP.AddBufToSndList(ref Datas, 4994, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                device.DeviceIP, device, true, Datas[0], Datas[1]))
            {
                isSavePortEnable = false;
                //间隔50毫秒延时
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;

            return true;
        }

        /// <summary>
        /// 读取 起始和结束设备号
        /// </summary>
        /// <param name="device">HDL设备</param>
        /// <returns>是否读取成功</returns>
        public bool ReadStartAndEndDevicesNumber(DeviceBasic device)
        {
            // Selector 1 of the same request returns the start and end device numbers in reply
            // bytes 27 and 28.
            byte[] Datas = new byte[] { Port, 1 };
            if (HDLUDP.AddBufToSndList(ref Datas, 4996, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                device.DeviceIP, device, true, Datas[0], Datas[1]))
            {
                bStartDeviceNum = Datas[27];
                bEndDeviceNum = Datas[28];
                isSavePortIDInfo = false;
                //间隔50毫秒延时
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;

            return true;
        }

        /// <summary>
        /// 修改 起始和结束设备号
        /// </summary>
        /// <param name="device">HDL设备</param>
        /// <returns>修改是否成功</returns>
        public bool ModifyStartAndEndDevicesNumber(DeviceBasic device)
        {
            // Same write command with selector 1; isSavePortIDInfo is cleared only when the send
            // succeeds.
            byte[] Datas = new byte[] { Port, 1, bStartDeviceNum, bEndDeviceNum, 0 };
            if (HDLUDP.AddBufToSndList(ref Datas, 4994, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                device.DeviceIP, device, true, Datas[0], Datas[1]))
            {
                isSavePortIDInfo = false;
                //间隔50毫秒延时
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;

            return true;
        }

        /// <summary>
        /// 读取 端口流量
        /// </summary>
        /// <param name="device">HDL设备</param>
        /// <returns>是否读取成功</returns>
        public bool ReadPortFlow(DeviceBasic device)
        {
            byte[] Datas = new byte[] { Port, 0 };
            if (HDLUDP.AddBufToSndList(ref Datas, 4992, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), 
                device.DeviceIP, device))
            {
                // Each counter is two big-endian bytes: 0x01 and 0x2C at bytes 27 and 28 give an
                // integer part of 300. Unlike the other requests, no pause follows this one.
                bPortFlowInteger = Datas[27] * 256 + Datas[28];
                bPortFlowDouble = Datas[29] * 256 + Datas[30];
            }
            else return false;

            return true;
        }



        /// <summary>
        /// 当属性有变化时传递事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The first argument becomes the event's sender, which lets forwarded filter notifications
        /// keep the filter as sender.
        /// </summary>
        protected virtual void NotifyPropertyChanged(object property, string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
