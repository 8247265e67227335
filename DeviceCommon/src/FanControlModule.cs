/*
 * Reads and writes the configuration of a fan-coil control module: the names of its channels and,
 * for device types in RENVETOFanModuleWithPowerRestoreDeviceTypeList, the power-restore setting.
 * Reads go through ReadChannelInfo, which creates or reuses one FanFunctionBasic per loop from 1
 * to intMaxValue and fills in its name. Saves send only the names flagged isSaveName, or all of
 * them for AllInfo. isSaveName and isSavePowerOFFMemory act as dirty flags that successful sends
 * clear. Each channel added to myFanChannelList is subscribed, so its changes surface as the
 * module's own "myFanChannelList_" notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json;
using Shared;

namespace DeviceCommon
{
    /// <summary>
    /// 风机盘管控制模块 设备配置获与存取
    /// </summary>
    public class FanControlModule:DeviceBasic
    {
        private byte _PowerOFFMemory;
        /// <summary>
        /// Private but serialized through JsonProperty, which gives the JSON a fixed
        /// "FanControlModule" marker.
        /// </summary>
        [JsonProperty]
        private string _FanControlModuleJsonMark = "FanControlModule";

        /// <summary>
        /// 风机盘管的通道列表
        /// </summary>
        public ObservableCollection<FanFunctionBasic> myFanChannelList = new ObservableCollection<FanFunctionBasic>();

        /// <summary>
        /// 风机盘管控制模块
        /// </summary>
        public FanControlModule()
        {
            myFanChannelList.CollectionChanged += MyFanChannelList_CollectionChanged;
        }

        /// <summary>
        /// 风机盘管控制模块的标识
        /// </summary>
        public string FanControlModuleJsonMark
        {
            get { return _FanControlModuleJsonMark; }
        }

        /// <summary>
        /// MyFanChannelList_CollectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void MyFanChannelList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only added channels get subscribed; any collection change raises an empty-name
            // notification with a null sender.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var pItem in e.NewItems)
                {
                    if (pItem != null && pItem is FanFunctionBasic)
                    {
                        (pItem as FanFunctionBasic).PropertyChanged += FanControlModule_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(null, "");
        }

        /// <summary>
        /// FanFunctionBasic's event passes the sender, the new value and the property name. The
        /// value is dropped and the name is prefixed, so a channel property P is reported as
        /// "myFanChannelList_P".
        /// </summary>
        private void FanControlModule_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            this.NotifyPropertyChanged(obj, "myFanChannelList_" + propertyname);
        }

        /// <summary>
        /// 上电记忆 0 上电开 1 上电关 2 记忆
        /// </summary>
        public byte PowerOFFMemory
        {
            get { return _PowerOFFMemory; }
            set
            {
                _PowerOFFMemory = value;
                // The new value itself is passed as the notification's first argument.
                this.NotifyPropertyChanged(_PowerOFFMemory, "PowerOFFMemory");
            }
        }

        /// <summary>
        /// 风机盘管上电记忆 是否需要保存
        /// </summary>
        public bool isSavePowerOFFMemory { get; set; }

        /// <summary>
        /// 读取 风机盘管默认配置
        /// </summary>
        public void ReadFanControlModuleDefaulConfig()
        {
            // Runs a full read and discards its bool result.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// 获取风机盘管的配置
        /// </summary>
        /// <param name="PageIndex">DeviceReadPageDefine.AllInfo为所有信息</param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //通用设备信息
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;

            byte[] _Datas = null;

            // Channels and the power-restore setting belong to the RelayChannel page; other pages
            // read only the common info and remarks.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RelayChannel)
            {
                if (!ReadChannelInfo())
                    return false;

                if (FanModuleDeviceTypeList.RENVETOFanModuleWithPowerRestoreDeviceTypeList.Contains(DeviceType))
                {
                    // Command 13600 returns the setting in reply byte 25. Reading it clears the
                    // dirty flag, so a later partial save does not resend it.
                    if (HDLUDP.AddBufToSndList(ref _Datas, 13600, SubnetID, DeviceID, false,
                       true, false, DeviceIP, this))
                    {
                        PowerOFFMemory = _Datas[25];
                        isSavePowerOFFMemory = false;
                    }
                    else return false;
                }
            }

            if (!ReadDeviceRemarkAddSetReadPages(PageIndex))
                return false;
            return true;
        }

        /// <summary>
        /// 设置保存风机盘管的配置
        /// </summary>
        /// <param name="PageIndex">DeviceReadPageDefine.AllInfo为所有信息</param>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //通用设备信息
            if (!SaveDeviceBasciCommonConfig(PageIndex))
                return false;

            byte[] _Datas = null;

            // Names are sent in list order. A failed send stops the save, leaving the remaining
            // channels and the power-restore setting unsent.
            foreach (FanFunctionBasic f in myFanChannelList)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || f.isSaveName)
                {
                    // 23-byte frame: 0x10, 0x00, the loop number, then a 20-byte name field. The
                    // new array is zero-filled, so shorter names arrive zero-padded.
                    _Datas = new byte[23];
                    _Datas[0] = 0x10;//通道名称头
                    _Datas[1] = 0x00;
                    _Datas[2] = (byte)f.LoopID;

                    byte[] t = CommonFunction.StringToByte(f.Name);
                    //如果所选字符串转16进制后的字节数大于20 就截取20个字节
                    if (t.Length > 20)
                        Array.Copy(t, 0, _Datas, 3, 20);
                    else
                        Array.Copy(t, 0, _Datas, 3, t.Length);

                    //保存通道名称
                    if (HDLUDP.AddBufToSndList(ref _Datas, 58444, SubnetID, DeviceID, false,
                        true, false, DeviceIP, this))
                    {
                        f.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
                // Progress advances for every channel, even one whose name was not sent: loop 3
                // reports 30.
                OnProcess(10 * f.LoopID);
            }
            if (FanModuleDeviceTypeList.RENVETOFanModuleWithPowerRestoreDeviceTypeList.Contains(DeviceType))
            {
                // Sent only for power-restore types, and only on a full save or when flagged;
                // command 13602 carries the single setting byte.
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSavePowerOFFMemory)
                {
                    _Datas = new byte[] { PowerOFFMemory };
                    if (HDLUDP.AddBufToSndList(ref _Datas, 13602, SubnetID, DeviceID, false,
                        true, false, DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                        isSavePowerOFFMemory = false;
                    }
                    else return false;
                }
            }

            // Reached, and the change flag cleared, only when every send above succeeded.
            isDeviceInfoChanged = false;
            return true;
        }

        /// <summary>
        /// 读取风机盘管的所有通道
        /// </summary>
        /// <returns></returns>
        private bool ReadChannelInfo()
        {
            // Loops are one-based, 1 to intMaxValue inclusive. A channel already in the list for a
            // loop is reused, so its subscriptions and flags survive. Otherwise a new one is
            // created with the device and project GUIDs and appended, which subscribes it.
            for (byte _ii = 1; _ii <= intMaxValue; _ii++)
            {
                FanFunctionBasic f = null;
                if (myFanChannelList.Count > 0 && myFanChannelList.Where(p => p.LoopID == _ii).Count() > 0)
                {
                    f = (from _port in myFanChannelList where _port.LoopID == _ii select _port).FirstOrDefault();
                }
                else//新建一个
                {
                    f = new FanFunctionBasic(DeviceGuid, ProjectGuid);
                    f.LoopID = _ii;
                    myFanChannelList.Add(f);
                }

                byte[] _Datas = new byte[3];
                _Datas[0] = 0x10;
                _Datas[1] = 0x00;
                _Datas[2] = (byte)f.LoopID;
                // Sends the same 0x10, 0x00, loop header as the name save, with command 58442; the
                // header bytes are also passed as the trailing arguments.
                if (HDLUDP.AddBufToSndList(ref _Datas, 58442, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, _Datas[0], _Datas[1], _Datas[2]))
                {
                    // Reply bytes 28 to 47 hold the 20-byte name, which is turned into text by
                    // CommonFunction.Byte2String.
                    byte[] _Datas2 = new byte[20];
                    for (int _i = 0; _i < 20; _i++)
                    {
                        _Datas2[_i] = _Datas[28 + _i];
                    }
                    f.Name = CommonFunction.Byte2String(_Datas2);
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
                // Progress rises by 10 per loop, so a module with 8 loops ends the channel read at
                // 80.
                OnProcess(10 * _ii);
            }
            return true;
        }
    }    
}
