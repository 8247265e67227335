/*
 * Reads and writes the configuration of an energy module over HDLUDP request/reply exchanges, and
 * keeps three observable lists of EnergyMeter channels (local, Modbus and pulse) in step with the
 * device. ReadDeviceConfig and SaveDeviceConfig are the entry points. Each walks a fixed sequence
 * of per-section helpers, reports progress through OnProcess, and returns false at the first
 * failed exchange, leaving earlier sections already applied. Most save helpers send only when the
 * page is AllInfo or their matching isSave flag is set, and they clear that flag after a
 * successful reply; read helpers clear the same flags so freshly read values count as unmodified.
 * ReadEnergyValue turns cumulative meter readings into per-hour, per-day or per-month consumption
 * rows in HistoryList.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 四回路能耗模块控制类
    /// </summary>
    public partial class EnergyModule : DeviceBasic
    {
        /// <summary>
        /// JsonProperty makes Json.NET serialize this private field. It is exposed only through the
        /// read-only EnergyModuleJsonMark property, and nothing in this class changes it after
        /// construction.
        /// </summary>
        [JsonProperty]
        private string _EnergyModuleJsonMark = "EnergyModule";
        /// <summary>
        /// Local metering loops, given LoopIDs 1 to intMaxValue by ReadMeterList. Local loop n maps
        /// to bit n-1 of the first channel-enable byte.
        /// </summary>
        public ObservableCollection<EnergyMeter> myEnergyMeterList = new ObservableCollection<EnergyMeter>();       //本地回路
        /// <summary>
        /// Modbus channels with LoopIDs 1 to 6. Loop n maps to bit n-1 of the second enable byte,
        /// and these are the only channels whose SlaveAddress is written.
        /// </summary>
        public ObservableCollection<EnergyMeter> myModbusChannelList = new ObservableCollection<EnergyMeter>();        //Modbus回路
        /// <summary>
        /// Pulse channels with LoopIDs 1 to 4. Loop n maps to bit n+3 of the first enable byte, so
        /// pulse loop 1 is bit 4. Their parameters are read and written, but no alarm data is
        /// handled for them.
        /// </summary>
        public ObservableCollection<EnergyMeter> myPulseChannelList = new ObservableCollection<EnergyMeter>();        //脉冲回路

        /// <summary>
        /// Device clock, read with ReaSystemTime and written with SaveSystemTime. Its property
        /// changes are re-raised with the "mySystemTime_" prefix.
        /// </summary>
        public SystemTime mySystemTime = new SystemTime();
        /// <summary>
        /// Routes the change sources into the module's own notifications: the three lists report
        /// additions, and the clock and the port settings forward their property changes. Field
        /// initializers run before the constructor body, so all five objects already exist when the
        /// handlers are attached.
        /// </summary>
        public EnergyModule()
        {
            myEnergyMeterList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyEnergyMeterList_CollectionChanged);
            myModbusChannelList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyModbusChannelList_CollectionChanged);
            myPulseChannelList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyPulseChannelList_CollectionChanged);
            mySystemTime.PropertyChanged += new PropertyChangedEventHandler(MySystemTime_PropertyChanged);
            ModbusRS232PortSetting.PropertyChanged += new PropertyChangedEventHandler(ModbusRS232PortSetting_PropertyChanged);

        }
        void ModbusRS232PortSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The prefix separates port-setting changes from same-named properties elsewhere. For
            // example, a change to Param2 is raised as "ModbusRS232PortSetting_Param2", with the
            // port settings object as sender.
            NotifyPropertyChanged(sender, "ModbusRS232PortSetting_" + e.PropertyName);
        }

        void MySystemTime_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySystemTime_" + e.PropertyName);
        }

        /// <summary>
        /// Only the Add action subscribes new items to MyPulseChannelList_PropertyChanged; Remove,
        /// Replace or Reset change no subscriptions. Whatever the action, the module then raises a
        /// notification from itself with an empty property name.
        /// </summary>
        void MyPulseChannelList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var temp in e.NewItems)
                {
                    // The collection is typed to EnergyMeter, so this check only filters out null
                    // entries.
                    if (temp is EnergyMeter)
                    {
                        (temp as EnergyMeter).PropertyChanged += MyPulseChannelList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards a pulse channel's change together with its new value. A Name change arrives as
        /// "myPulseChannelList_Name" with the channel as sender, so listeners can tell both the
        /// list and the channel.
        /// </summary>
        private void MyPulseChannelList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myPulseChannelList_" + propertyname);
        }

        /// <summary>
        /// Same pattern as the pulse handler, hooking added Modbus channels to
        /// MyModbusChannelList_PropertyChanged.
        /// </summary>
        void MyModbusChannelList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var temp in e.NewItems)
                {
                    if (temp is EnergyMeter)
                    {
                        (temp as EnergyMeter).PropertyChanged += MyModbusChannelList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void MyModbusChannelList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Modbus channel changes carry the "myModbusChannelList_" prefix.
            NotifyPropertyChanged(obj, propervalue, "myModbusChannelList_" + propertyname);
        }

        /// <summary>
        /// Same pattern again, for the local loops.
        /// </summary>
        void MyEnergyMeterList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var temp in e.NewItems)
                {
                    if (temp is EnergyMeter)
                    {
                        (temp as EnergyMeter).PropertyChanged += MyEnergyMeterList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void MyEnergyMeterList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Local loop changes carry the "myEnergyMeterList_" prefix.
            NotifyPropertyChanged(obj, propervalue, "myEnergyMeterList_" + propertyname);
        }

       


        #region 属性

        /// <summary>
        /// json字符串标识
        /// </summary>
        public string EnergyModuleJsonMark
        {
            get
            {
                return _EnergyModuleJsonMark;
            }
        }

        /// <summary>
        /// 修改通道
        /// </summary>
        public bool isSaveChannelEnable
        {
            // When true, SaveDeviceConfig writes the channel-enable bytes even on a partial save.
            // Both a successful read and a successful write of those bytes clear it.
            get; set;
        }

        /// <summary>
        /// Modbus serial port settings. Param1 and Param2 come from reply bytes 25 and 26 and are
        /// sent back followed by a fixed 1. isSavePortInfo marks them for writing on a partial
        /// save.
        /// </summary>
        public RS232PortParam ModbusRS232PortSetting = new RS232PortParam();

        /// <summary>
        /// Byte-sized, so the interval ranges from 0 to 255.
        /// </summary>
        byte _RefreshInterval;

        /// <summary>
        /// Every assignment raises a notification, even when the value is unchanged.
        /// </summary>
        public byte RefreshInterval
        {
            get
            {
                return _RefreshInterval;
            }
            set
            {
                _RefreshInterval = value;
                // The new value is passed as the sender argument of NotifyPropertyChanged,
                // together with the property name.
                NotifyPropertyChanged(_RefreshInterval, "RefreshInterval");
            }
        }

        /// <summary>
        /// 保存刷新时间
        /// </summary>
        public bool isSaveRefreshInterval
        {
            // When true, SaveModbusRefreshTime writes RefreshInterval on a partial save.
            // ReadModbusRefreshTime and a successful save both clear it.
            get; set;
        }


        #endregion

        /// <summary>
        /// 读取默认参数配置
        /// </summary>
        public void ReadEnergyModuleDefaulConfig()
        {
            // Same as ReadDeviceConfig with AllInfo. The history section is not included, since
            // ReadEnergyValue runs only for the history page.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// 读取设备配置
        /// </summary>
        /// <param name="PageIndex">设备参数部分</param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The common base section is read before anything module-specific; if it fails,
            // nothing else is touched.
            if (!ReadDeviceBasciCommonConfig(PageIndex)) return false;
            byte[] buf = null;
            OnProcess(1);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleBasicInfo)
            {
                // The clock, the Modbus port settings and the refresh interval are read only for
                // AllInfo and the basic-info page, in that order. Any failed exchange returns
                // false with the earlier values already applied.
                if (!mySystemTime.ReaSystemTime(this)) return false;


                OnProcess(2);
                // The request payload is one byte. The reply replaces buf, so the indexes below
                // address the reply frame.
                buf = new byte[] { 0x01 };
                // Unlike most requests here, this one and the port save pass true in the seventh
                // argument when DeviceType is listed in CsConst.minAllWirelessDeviceType.
                if (HDLUDP.AddBufToSndList(ref buf, 58396, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                {
                    ModbusRS232PortSetting.Param1 = buf[25];
                    ModbusRS232PortSetting.Param2 = buf[26];       //启用
                    // With isReadDefaultConfig set, Param2 is forced to 1 regardless of what the
                    // device reported.
                    if (isReadDefaultConfig)   ModbusRS232PortSetting.Param2 = 1;
                    // The values just read match the device, so the port settings are marked as
                    // not needing a save.
                    ModbusRS232PortSetting.isSavePortInfo = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;

                //读取modbus刷新时间
                OnProcess(3);
                if (!ReadModbusRefreshTime()) return false;
            }
            //建立本地回路
            ReadMeterList();
            //读取是否启用回路
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleLocalChannel ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleModbusChannel ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModulePulseChannel)
            {
                // Runs for AllInfo and for each of the three channel pages. ReadMeterList has just
                // ensured every list holds its full set of LoopIDs, so each loop takes its enable
                // bit from the reply. Byte 25 carries local loops (bit LoopID-1) and pulse loops
                // (bit LoopID+3); byte 26 carries Modbus loops (bit LoopID-1).
                if (HDLUDP.AddBufToSndList(ref buf, 13715, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {

                    foreach (var temp in this.myEnergyMeterList)
                    {
                        // Example: byte 25 = 0x13 has bits 0, 1 and 4 set. Local loops 1 and 2 and
                        // pulse loop 1 therefore get FunctionEnable from set bits, while local
                        // loops 3 and 4 get it from clear bits.
                        temp.FunctionEnable = CommonFunction.GetBit(buf[25], temp.LoopID - 1);
                    }
                    foreach (var temp in this.myPulseChannelList)
                    {
                        temp.FunctionEnable = CommonFunction.GetBit(buf[25], temp.LoopID + 3);
                    }
                    foreach (var temp in this.myModbusChannelList)
                    {
                        temp.FunctionEnable = CommonFunction.GetBit(buf[26], temp.LoopID - 1);
                    }

                    CommonFunction.TimeBetwnNext(10, this);
                    // The enable flags now match the device, so a later partial save does not
                    // resend them unless isSaveChannelEnable is set again.
                    isSaveChannelEnable = false;
                }
                else return false;
            }

            OnProcess(10);

            // Parameters for all three lists are fetched for any of the channel pages, not only
            // for the page of that list. The channel type codes are 0 for local, 1 for Modbus and
            // 3 for pulse.
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleLocalChannel ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleModbusChannel ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModulePulseChannel)
            //读取本地回路信息
            {
                foreach (var temp in myEnergyMeterList)
                {
                    // The first failing loop ends the whole read; loops before it keep their new
                    // values.
                    if (!ReadChannelParams(0, temp)) return false;
                    OnProcess(10 + temp.LoopID / myEnergyMeterList.Count);
                }
            }

            OnProcess(20);

            //读取modbus回路信息
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                 PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleLocalChannel ||
                  PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleModbusChannel ||
                  PageIndex == DeviceReadPageDefine.FourChannelEnergyModulePulseChannel)
            {
                foreach (var temp in myModbusChannelList)
                {
                    if (!ReadChannelParams(1, temp)) return false;
                    OnProcess(20 + temp.LoopID / myModbusChannelList.Count);
                }
            }

            OnProcess(30);
            //读取脉冲回路信息
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleLocalChannel ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleModbusChannel ||
                PageIndex == DeviceReadPageDefine.FourChannelEnergyModulePulseChannel)
            {
                foreach (var temp in myPulseChannelList)
                {
                    if (!ReadChannelParams(3, temp)) return false;
                    OnProcess(30 + temp.LoopID / myPulseChannelList.Count);
                }
            }


            OnProcess(40);


            // 读取本地回路报警
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleLocalChannel)
            {
                foreach (var temp in this.myEnergyMeterList)
                {
                    // ReadChannelAlarmTargetEnable only appends to this list, so it is cleared
                    // first. Without the Clear, a second read would duplicate every target.
                    temp.myAlaramTarget.Clear();
                    // Alarm types 0 to 3 are queried one by one. Each query adds the targets whose
                    // enable bit is set for that type.
                    for (byte i = 0; i < 4; i++)
                    {
                        if (!ReadChannelAlarmTargetEnable(0, i, temp)) return false;
                    }

                    if (!ReadChannelAlarmValue(0, temp)) return false;

                    // The turns ratio is read only when DeviceType is listed in
                    // EnergyDeviceTypeList.WithTransforRatio.
                    if (EnergyDeviceTypeList.WithTransforRatio.Contains(DeviceType))
                        if (!ReadSensorMultiple(temp)) return false;
                    OnProcess(40 + temp.LoopID / myEnergyMeterList.Count);
                }
            }


            OnProcess(50);



            // modbus回路报警
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleModbusChannel)
            {
                foreach (var temp in this.myModbusChannelList)
                {
                    temp.myAlaramTarget.Clear();
                    for (byte i = 0; i < 4; i++)
                        if (!ReadChannelAlarmTargetEnable(1, i, temp)) return false;
                    if (!ReadChannelAlarmValue(1, temp)) return false;
                    OnProcess(50 + temp.LoopID / myModbusChannelList.Count);
                }
            }


            OnProcess(60);
            // Historical consumption is read only for the history page; AllInfo does not include
            // it. The query depends on ReadHistoryType and on the date and hour range properties
            // being set beforehand.
            if (PageIndex == DeviceReadPageDefine.FourChannelEnergyModuleHistryInfo)
            {
                if (!ReadEnergyValue()) return false;
            }

            // The base class read runs last, after every module section has succeeded.
            if (!base.ReadDeviceConfig(PageIndex)) return false;
            OnProcess(100);
            buf = null;
            return true;
        }

        /// <summary>
        /// 保存设备参数配置
        /// </summary>
        /// <param name="PageIndex">设备参数配置的部分</param>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The base save runs first; if it fails, nothing module-specific is written.
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            byte[] buf = null;
            //回路使能
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveChannelEnable)
            {
                // Builds the two enable bytes as the inverse of the read in ReadDeviceConfig. Only
                // FunctionEnable equal to 1 sets a bit; any other value leaves it clear. Example:
                // enabling local loops 1 and 3 and pulse loop 2 sets bits 0, 2 and 5, giving byte
                // 0 = 0x25.
                buf = new byte[2];
                foreach (var temp in this.myEnergyMeterList)
                {
                    if (temp.FunctionEnable == 1)
                        buf[0] = CommonFunction.SetBit(buf[0], temp.LoopID - 1);
                }
                foreach (var temp in this.myPulseChannelList)
                {
                    if (temp.FunctionEnable == 1)
                        buf[0] = CommonFunction.SetBit(buf[0], temp.LoopID + 3);
                }
                foreach (var temp in this.myModbusChannelList)
                {
                    if (temp.FunctionEnable == 1)
                        buf[1] = CommonFunction.SetBit(buf[1], temp.LoopID - 1);
                }


                if (HDLUDP.AddBufToSndList(ref buf, 13735, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    isSaveChannelEnable = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false; ;

            }


            OnProcess(1);
            if (!mySystemTime.SaveSystemTime(PageIndex, this, true)) return false;

            OnProcess(2);
            // The port payload is Param1, Param2 and a fixed trailing 1, in that order. This
            // mirrors reply bytes 25 and 26 as read by ReadDeviceConfig.
            if (PageIndex == DeviceReadPageDefine.AllInfo || ModbusRS232PortSetting.isSavePortInfo)
            {
                buf = new byte[] { ModbusRS232PortSetting.Param1, ModbusRS232PortSetting.Param2, 1 };
                if (HDLUDP.AddBufToSndList(ref buf, 58398, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                {
                    ModbusRS232PortSetting.isSavePortInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }

            OnProcess(3);
            //保存modbus刷新时间
            if (!SaveModbusRefreshTime(PageIndex)) return false;

            OnProcess(10);
            // CheckChannel renumbers ChannelChoose across all three lists before any channel
            // parameters go out. This ensures the byte 23 values sent by SaveChannelParams are the
            // renumbered ones.
            CheckChannel();

            //写本地回路设备参数
            foreach (var temp in myEnergyMeterList)
            {
                // For each local loop, the parameters are written before its turns ratio. The
                // ratio is written only for device types in WithTransforRatio.
                if (!SaveChannelParams(0, temp, PageIndex)) return false;
                if (EnergyDeviceTypeList.WithTransforRatio.Contains(DeviceType))
                    if (!SaveSensorMultiple(PageIndex, temp)) return false;
                OnProcess(10 + temp.LoopID / myEnergyMeterList.Count);
            }

            OnProcess(20);

            //写modbus回路设备参数
            foreach (var temp in myModbusChannelList)
            {
                if (!SaveChannelParams(1, temp, PageIndex)) return false;
                OnProcess(20 + temp.LoopID / myModbusChannelList.Count);
            }

            OnProcess(30);
            //写脉冲回路设备参数
            foreach (var temp in myPulseChannelList)
            {
                // Pulse channels use channel type 3, and no alarm section follows for them.
                if (!SaveChannelParams(3, temp, PageIndex)) return false;
                OnProcess(30 + temp.LoopID / myPulseChannelList.Count);
            }

            //写回路报警
            OnProcess(40);
            foreach (var temp in myEnergyMeterList)
            {
                // Order matters here. SaveChannelAlarmTargetEnable picks its alarm types from
                // targets still flagged isSaveTargets, and SaveChannelAlarmTarget clears those
                // flags as it writes. Swapping the two calls would skip the enable maps on partial
                // saves.
                if (!SaveChannelAlarmTargetEnable(0, temp, PageIndex)) return false;
                if (!SaveChannelAlarmTarget(0, temp, PageIndex)) return false;
                if (!SaveChannelAlarmValue(0, temp, PageIndex)) return false;
                OnProcess(40 + temp.LoopID / myEnergyMeterList.Count);
            }

            OnProcess(50);
            //写modbus回路报警
            foreach (var temp in myModbusChannelList)
            {
                // Modbus channels follow the same three-step alarm save with channel type 1.
                if (!SaveChannelAlarmTargetEnable(1, temp, PageIndex)) return false;
                if (!SaveChannelAlarmTarget(1, temp, PageIndex)) return false;
                if (!SaveChannelAlarmValue(1, temp, PageIndex)) return false;
                OnProcess(50 + temp.LoopID / myModbusChannelList.Count);
            }

            OnProcess(60);
            // isDeviceInfoChanged is cleared only when every section above has succeeded; an early
            // return leaves it set.
            isDeviceInfoChanged = false;
            buf = null;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// Numbers qualifying channels consecutively from 1 across the three lists, in the order
        /// local, Modbus, pulse. A local loop qualifies when it is enabled with EnerygyType 1; a
        /// Modbus or pulse channel qualifies when enabled with EnerygyType 1 to 3. Every other
        /// channel gets ChannelChoose 1. Example: if local loops 1 and 3 and Modbus channel 2
        /// qualify, they get 1, 2 and 3, and all the rest get 1.
        /// </summary>
        private void CheckChannel()
        {

            byte chooseTemp = 0;
            chooseTemp = 1;
            for (int i = 0; i < myEnergyMeterList.Count; i++)
            {
                var temp = myEnergyMeterList[i];
                if (temp.FunctionEnable == 1 && temp.EnerygyType == 1)
                {
                    if (temp.ChannelChoose != chooseTemp) temp.ChannelChoose = chooseTemp;
                    chooseTemp++;
                }
                else
                {
                    if (temp.ChannelChoose != 1)
                        temp.ChannelChoose = 1;
                }
            }

            // chooseTemp is not reset here, so Modbus numbers continue after the last local one,
            // and pulse numbers continue after those.
            for (int i = 0; i < myModbusChannelList.Count; i++)
            {
                var temp = myModbusChannelList[i];
                if (temp.FunctionEnable == 1 && temp.EnerygyType >= 1 && temp.EnerygyType <= 3)
                {
                    if (temp.ChannelChoose != chooseTemp) temp.ChannelChoose = chooseTemp;
                    chooseTemp++;
                }
                else
                {
                    if (temp.ChannelChoose != 1)
                        temp.ChannelChoose = 1;
                }
            }

            for (int i = 0; i < myPulseChannelList.Count; i++)
            {
                var temp = myPulseChannelList[i];
                if (temp.FunctionEnable == 1 && temp.EnerygyType >= 1 && temp.EnerygyType <= 3)
                {
                    if (temp.ChannelChoose != chooseTemp) temp.ChannelChoose = chooseTemp;
                    chooseTemp++;
                }
                else
                {
                    if (temp.ChannelChoose != 1)
                        temp.ChannelChoose = 1;
                }
            }


        }


        /// <summary>
        /// 读取回路配置
        /// </summary>
        /// <param name="ChannelType">类型（本地0,modbus1,脉冲3）</param>
        /// <param name="temp">回路</param>
        /// <returns></returns>
        public bool ReadChannelParams(byte ChannelType, EnergyMeter temp)
        {
            // The request carries the channel type and loop number, and both are also passed again
            // as trailing arguments to AddBufToSndList. In the reply, bytes 27-46 hold the name,
            // bytes 47-49 hold EnerygyType, ChannelChoose and SlaveAddress, and bytes 50-51 hold
            // RegisterAddress as a big-endian pair, so 0x01 0x2C gives 300.
            byte[] buf = new byte[2] { ChannelType, (byte)temp.LoopID };
            if (HDLUDP.AddBufToSndList(ref buf, 13713, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1]))
            {
                byte[] desByte = new byte[20];
                System.Array.Copy(buf, 27, desByte, 0, desByte.Length);
                temp.Name = CommonFunction.Byte2String(desByte);
                temp.EnerygyType = buf[47];
                temp.ChannelChoose = buf[48];
                temp.SlaveAddress = buf[49];
                temp.RegisterAddress = buf[50] * 256 + buf[51];
 
                // Freshly read values count as saved, so a partial save does not rewrite this
                // record unless isSaveName is set again.
                temp.isSaveName = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;

            return true;
        }

        /// <summary>
        /// 写回路配置
        /// </summary>
        /// <param name="temp">回路</param>
        /// <returns></returns>
        public bool SaveChannelParams(byte ChannelType, EnergyMeter temp, DeviceReadPageDefine PageIndex)
        {
            // Writes on AllInfo or when isSaveName is set. isSaveName covers the whole record, not
            // only the name.
            if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName)
            {
                // The 27-byte payload holds the channel type, the loop, 20 name bytes,
                // EnerygyType, ChannelChoose, SlaveAddress, and RegisterAddress high and low.
                // Bytes that are not filled stay 0, because a new array is zero-filled.
                byte[] buf = new byte[27];
                buf[0] = ChannelType;
                buf[1] = (byte)temp.LoopID;
                byte[] desByte = CommonFunction.StringToByte(temp.Name);
                // A name that converts to more than 20 bytes is cut to its first 20; shorter names
                // are padded with zeros.
                if (desByte.Length > 20)
                {
                    System.Array.Copy(desByte, 0, buf, 2, 20);
                }
                else
                {
                    System.Array.Copy(desByte, 0, buf, 2, desByte.Length);
                }
                // An EnerygyType above 3 is not sent, and byte 22 stays 0.
                if (temp.EnerygyType <= 3)
                    buf[22] = temp.EnerygyType;
                buf[23] = temp.ChannelChoose;
                // Only Modbus channels (type 1) send a slave address; other types send 0.
                if (ChannelType == 1)
                    buf[24] = temp.SlaveAddress;
                // RegisterAddress is split high byte first, the reverse of the read: 300 becomes 1
                // and 44.
                buf[25] = Convert.ToByte(temp.RegisterAddress / 256);
                buf[26] = Convert.ToByte(temp.RegisterAddress % 256);
                if (HDLUDP.AddBufToSndList(ref buf, 13711, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1]))
                {
                    temp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            return true;
        }



        /// <summary>
        /// 读取回路报警触发属性
        /// </summary>
        /// <param name="ChannelType">0是本地回路，1是modbus回路</param>
        /// <param name="temp">temp</param>
        /// <returns></returns>
        public bool ReadChannelAlarmTargetEnable(byte ChannelType, byte AlaramType, EnergyMeter temp)
        {
            byte[] buf;
            // The request carries the channel type, the loop and the alarm type. Reply bytes 28-30
            // form a bit map of target IDs, and only IDs 1 to 20 are examined here.
            buf = new byte[3] { ChannelType, (byte)temp.LoopID, AlaramType };
            if (HDLUDP.AddBufToSndList(ref buf, 13725, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1]))
            {
                byte[] desByte = new byte[3];

                // The map is copied out before the loop because buf is replaced by each target
                // request's reply inside the loop.
                System.Array.Copy(buf, 27 + 1, desByte, 0, desByte.Length);

                for (byte i = 1; i <= 20; i++)
                {
                    // Target ID i is bit (i-1)%8 of map byte (i-1)/8. For example, ID 10 is bit 1
                    // of the second byte.
                    if (CommonFunction.GetBit(desByte[(i - 1) / 8], (i - 1) % 8) == 1)
                    {


                        // Each set bit costs one more exchange to fetch that target. A failure
                        // returns false, and the targets fetched so far stay in myAlaramTarget.
                        buf = new byte[4] { ChannelType, (byte)temp.LoopID, AlaramType, i };
                        if (HDLUDP.AddBufToSndList(ref buf, 13723, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1], buf[2], buf[3]))
                        {
                            // The target's fields come from reply bytes 29-35: type at 29, subnet
                            // and device IDs at 30 and 31, then four parameters. KeyID holds the
                            // loop and FunctionID holds the alarm type;
                            // SaveChannelAlarmTargetEnable later groups targets by FunctionID.
                            ControlTargets target = new ControlTargets(this.ProjectGuid, temp.FunctionGuid);
                            target.ID = i;
                            target.KeyID = (byte)temp.LoopID;
                            target.FunctionID = AlaramType;
                            target.SetSubnetIDAndDeviceID(buf[30], buf[31]);
                            target.Type = buf[29];
                            target.Param1 = buf[32];
                            target.Param2 = buf[33];
                            target.Param3 = buf[34];
                            target.Param4 = buf[35];
                            // Marked as saved, so a partial save does not resend it.
                            target.isSaveTargets = false;
                            temp.myAlaramTarget.Add(target);
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;
                    }
                }


            }
            else return false;

            return true;
        }

        /// <summary>
        /// 读传感器倍率
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool ReadSensorMultiple(EnergyMeter temp)
        {
            // The channel type is fixed at 0, so only local loops are addressed. The ratio is the
            // single byte at reply offset 27, ranging from 0 to 255.
            byte[] buf = new byte[2] { 0, (byte)temp.LoopID };
            if (HDLUDP.AddBufToSndList(ref buf, 13729, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1]))
            {
                temp.TurnsRatio = buf[27];
                temp.isSaveTurnsRatio = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// 写传感器倍率
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool SaveSensorMultiple(DeviceReadPageDefine PageIndex, EnergyMeter temp)
        {
            // Writes on AllInfo or when isSaveTurnsRatio is set.
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                temp.isSaveTurnsRatio)
            {
                byte[] buf = new byte[3] { 0, (byte)temp.LoopID, temp.TurnsRatio };
                if (HDLUDP.AddBufToSndList(ref buf, 13731, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1]))
                {
                    // After the write, TurnsRatio takes reply byte 27, so the stored value is the
                    // one the device returned, not necessarily the one sent.
                    temp.TurnsRatio = buf[27];
                    temp.isSaveTurnsRatio = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
            }

            return true;
        }

        /// <summary>
        /// 保存报警回路使能列表
        /// </summary>
        /// <param name="ChannelType">0是本地回路，1是modbus回路</param>
        /// <param name="temp">key</param>
        /// <param name="PageIndex">参数类型</param>
        /// <returns></returns>
        public bool SaveChannelAlarmTargetEnable(byte ChannelType, EnergyMeter temp, DeviceReadPageDefine PageIndex)
        {
            // PageIndex is not consulted. Only alarm types with at least one target flagged
            // isSaveTargets are written, and Distinct ensures each such type is written once. Each
            // type's map covers all of its targets, flagged or not, so unchanged targets keep
            // their bits.
            var alarmTypeList = temp.myAlaramTarget.Where(p => p.isSaveTargets).Select(t => t.FunctionID).Distinct().ToList();
            if (alarmTypeList != null && alarmTypeList.Count > 0)
            {
                foreach (var tmp in alarmTypeList)
                {
                    List<ControlTargets> alarmList;
                    alarmList = temp.myAlaramTarget.Where(p => p.FunctionID == tmp).ToList();
                    // The payload holds the channel type, the loop and the alarm type, followed by
                    // a 3-byte map in bytes 3-5. A target ID must lie between 1 and 24 to land
                    // inside that map.
                    byte[] buf = new byte[6];
                    buf[0] = ChannelType;
                    buf[1] = (byte)temp.LoopID;
                    buf[2] = tmp;

                    foreach (var temp1 in alarmList)
                    {
                        // Only targets with isValidTarget set get a bit; all other targets are
                        // sent as cleared.
                        if (temp1.isValidTarget)
                            buf[3 + (temp1.ID - 1) / 8] = CommonFunction.SetBit(buf[3 + (temp1.ID - 1) / 8], (temp1.ID - 1) % 8);
                    }
                    // Unlike the neighbouring calls, no payload bytes follow the trailing true
                    // argument.
                    if (HDLUDP.AddBufToSndList(ref buf, 13733, SubnetID, DeviceID, false, true, false, DeviceIP, this, true))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false; ;

                }
            }

            return true;
        }

        /// <summary>
        /// 保存报警的目标场景、设备
        /// </summary>
        /// <param name="ChannelType">0是本地回路，1是modbus回路</param>
        /// <param name="temp">key</param>
        /// <param name="PageIndex">类型</param>
        /// <returns></returns>
        public bool SaveChannelAlarmTarget(byte ChannelType, EnergyMeter temp, DeviceReadPageDefine PageIndex)
        {
            // On AllInfo every target is written; otherwise only targets flagged isSaveTargets are
            // written. Each flag is cleared right after its own target is written, so a failure
            // partway leaves the later targets flagged.
            foreach (var temp1 in temp.myAlaramTarget)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo ||
                     temp1.isSaveTargets)
                {

                    //写具体目标
                    byte[] buf = new byte[11];
                    // In the 11-byte payload, the type sits at 4, the subnet and device at 5 and
                    // 6, and the parameters at 7-10. These are the reply offsets 29-35 used when
                    // reading, shifted down by 25.
                    buf[0] = ChannelType;
                    buf[1] = (byte)temp.LoopID;
                    buf[2] = temp1.FunctionID;
                    buf[3] = (byte)temp1.ID;
                    buf[5] = temp1.SubnetID;
                    buf[6] = temp1.DeviceID;
                    buf[4] = temp1.Type;
                    buf[7] = temp1.Param1;
                    buf[8] = temp1.Param2;
                    buf[9] = temp1.Param3;
                    buf[10] = temp1.Param4;
                    if (HDLUDP.AddBufToSndList(ref buf, 13721,
                        SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1],
                        buf[2]))
                    {
                        temp1.isSaveTargets = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 读取回路报警触发值
        /// </summary>
        /// <param name="ChannelType"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool ReadChannelAlarmValue(byte ChannelType, EnergyMeter temp)
        {
            // The four thresholds come back as big-endian pairs spaced three bytes apart, at
            // 29-30, 32-33, 35-36 and 38-39, in the order overcurrent, overload, overvoltage, low
            // voltage. For example, bytes 0x03 0xE8 at 29-30 give an overcurrent threshold of
            // 1000.
            byte[] buf = new byte[2] { ChannelType, (byte)temp.LoopID };
            if (HDLUDP.AddBufToSndList(ref buf, 13719, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buf[0], buf[1]))
            {
                temp.OvercurrentAlarmValue = buf[29] * 256 + buf[30];
                temp.OverloadAlarmValue = buf[32] * 256 + buf[33];
                temp.OvervoltageAlarmValue = buf[35] * 256 + buf[36];
                temp.LowvoltageAlarmValue = buf[38] * 256 + buf[39];
                // The thresholds now match the device, so a partial save skips them until the flag
                // is set again.
                temp.isSaveTriggleAlarmValue = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;

            return true;
        }

        /// <summary>
        /// 读取modbus刷新时间
        /// </summary>
        /// <returns></returns>
        public bool ReadModbusRefreshTime()
        {
            // The request payload is the single byte 1, and the interval is reply byte 26.
            // Assigning through the RefreshInterval property raises its notification.
            byte[] buf = new byte[] { 1 };
            if (HDLUDP.AddBufToSndList(ref buf, 13709, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                RefreshInterval = buf[26];
                isSaveRefreshInterval = false;
                CommonFunction.TimeBetwnNext(10, this);

            }
            else return false;
            return true;
        }

        /// <summary>
        /// 保存刷新时间
        /// </summary>
        /// <returns></returns>
        public bool SaveModbusRefreshTime(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRefreshInterval)
            {
                // The payload is the same leading 1, followed by the interval.
                byte[] buf = new byte[2] { 1, RefreshInterval };
                if (HDLUDP.AddBufToSndList(ref buf, 13707, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    isSaveRefreshInterval = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
            }
            return true;
        }



        /// <summary>
        /// 写回路超阈值触发值
        /// </summary>
        /// <param name="ChannelType"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool SaveChannelAlarmValue(byte ChannelType, EnergyMeter temp, DeviceReadPageDefine PageIndex)
        {
            // Writes on AllInfo or when isSaveTriggleAlarmValue is set.
            if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveTriggleAlarmValue)
            {
                // The 15-byte payload holds the channel type, the loop, the value 4, and then the
                // four thresholds. Each threshold is a big-endian pair, and each pair after the
                // first follows a marker 1, 2 or 3. The order matches what ReadChannelAlarmValue
                // reads.
                byte[] buf = new byte[15];
                buf[0] = ChannelType;
                buf[1] = (byte)temp.LoopID;
                buf[2] = 4;
                buf[3] = 0;

                buf[4] = (byte)(temp.OvercurrentAlarmValue / 256);
                buf[5] = (byte)(temp.OvercurrentAlarmValue % 256);
                buf[6] = 1;

                buf[7] = (byte)(temp.OverloadAlarmValue / 256);
                buf[8] = (byte)(temp.OverloadAlarmValue % 256);
                buf[9] = 2;

                buf[10] = (byte)(temp.OvervoltageAlarmValue / 256);
                buf[11] = (byte)(temp.OvervoltageAlarmValue % 256);
                buf[12] = 3;

                buf[13] = (byte)(temp.LowvoltageAlarmValue / 256);
                buf[14] = (byte)(temp.LowvoltageAlarmValue % 256);

                if (HDLUDP.AddBufToSndList(ref buf, 13717,
                    SubnetID, DeviceID, false, true, false, DeviceIP, this
                    , true, buf[0], buf[1]))
                {
                    temp.isSaveTriggleAlarmValue = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
            }
            return true;
        }




        /// <summary>
        /// 建立空的回路列表
        /// </summary>
        /// <returns></returns>
        private bool ReadMeterList()
        {
            // Ensures each list has one entry per LoopID: 1 to intMaxValue for local loops, 1 to 6
            // for Modbus and 1 to 4 for pulse. Existing entries with a matching LoopID are kept
            // with their data. Missing ones are created empty and appended, which also subscribes
            // them through the CollectionChanged handlers. Entries with other LoopIDs are left in
            // place, and the method returns true in every case.
            for (byte i = 1; i <= intMaxValue; i++)
            {
                EnergyMeter motor = null;
                if (myEnergyMeterList.Count > 0 && myEnergyMeterList.Where(p => p.LoopID == i).Count() > 0)
                {
                    motor = myEnergyMeterList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    motor = new EnergyMeter(this.DeviceGuid, this.ProjectGuid);
                    motor.LoopID = i;
                    myEnergyMeterList.Add(motor);
                }
            }


            for (byte i = 1; i <= 6; i++)
            {
                EnergyMeter motor = null;
                if (myModbusChannelList.Count > 0 && myModbusChannelList.Where(p => p.LoopID == i).Count() > 0)
                {
                    motor = myModbusChannelList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    motor = new EnergyMeter(this.DeviceGuid, this.ProjectGuid);
                    motor.LoopID = i;
                    myModbusChannelList.Add(motor);
                }
            }

            for (byte i = 1; i <= 4; i++)
            {
                EnergyMeter pulseMotor = null;
                if (myPulseChannelList.Count > 0 && myPulseChannelList.Where(p => p.LoopID == i).Count() > 0)
                {
                    pulseMotor = myPulseChannelList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    pulseMotor = new EnergyMeter(this.DeviceGuid, this.ProjectGuid);
                    pulseMotor.LoopID = i;
                    myPulseChannelList.Add(pulseMotor);
                }
            }
            return true;
        }


        /// <summary>
        /// 用户自定义读取类型(1小时读取，2日读取，3月读取)
        /// </summary>
        [JsonIgnore]
        [DefaultValue(1)]
        public byte ReadHistoryType { get; set; }

        /// <summary>
        /// 用户自定义能耗类型（1电，2水）
        /// </summary>
        [JsonIgnore]
        [DefaultValue(1)]
        public byte ReadEnergyType { get; set; }

        /// <summary>
        /// Sent as byte 2 of every history request, next to ReadEnergyType in byte 1.
        /// </summary>
        [JsonIgnore]
        [DefaultValue(1)]
        public byte ReadEnergyChannel { get; set; }

        /// <summary>
        /// 用户自定义小时开始时间
        /// </summary>
        [JsonIgnore]
        public int StartHour { get; set; }
        /// <summary>
        /// 用户自定义小时结束时间
        /// </summary>
        [JsonIgnore]
        public int EndHour { get; set; }
        /// <summary>
        /// 用户自定义小时日期
        /// </summary>
        [JsonIgnore]
        public DateTime HourDate { get; set; }

        /// <summary>
        /// 用户自定义月份开始时间
        /// </summary>
        [JsonIgnore]
        public DateTime MonthStart { get; set; }
        /// <summary>
        /// 用户自定义月份结束时间
        /// </summary>
        [JsonIgnore]
        public DateTime MonthEnd { get; set; }

        /// <summary>
        /// 用户自定义日开始时间
        /// </summary>
        [JsonIgnore]
        public DateTime DayStart { get; set; }
        /// <summary>
        /// 用户自定义日结束时间
        /// </summary>
        [JsonIgnore]
        public DateTime DayEnd { get; set; }

        /// <summary>
        /// Holds the result of the last ReadEnergyValue, one object[2] per row: a period label and
        /// a text value with its unit, such as "1.5 kW•h".
        /// </summary>
        [JsonIgnore]
        public List<object[]> HistoryList = new List<object[]>();


        /// <summary>
        /// 读能耗值
        /// </summary>
        /// <returns></returns>
        public bool ReadEnergyValue()
        {
            // Rows from earlier calls are dropped first. If a later request fails, the rows
            // gathered before it remain.
            HistoryList.Clear();
            double shi = 0;
            double mo = 0;
            int min = StartHour;
            int max = EndHour;

            // kxmin and kxmax keep the original hour range, because the hourly loop advances min.
            int kxmin = min;
            int kxmax = max;
            // unit stays empty when ReadEnergyType is neither 1 nor 2, so those values are shown
            // without a unit.
            string unit = string.Empty;
            // 按日来读取
            if (ReadHistoryType == 2)
            {
                // Daily mode. If the start date is after the end date, the method returns true
                // with an empty list.
                if (DayStart.Year > DayEnd.Year || DayStart.Year == DayEnd.Year && DayStart.Month > DayEnd.Month ||
                    DayStart.Year == DayEnd.Year && DayStart.Month == DayEnd.Month && DayStart.Day > DayEnd.Day)
                    return true;

                // Each day's usage is its 23:59 reading minus the previous day's 23:59 reading, so
                // the walk starts one day before DayStart. Example: DayStart D and DayEnd D+1 give
                // a row for D (D minus D-1) and a row for D+1 (D+1 minus D).
                DateTime temp = DayStart;
                DateTime tempStart = temp.AddDays(-1);
                DateTime tempEnd = DayEnd;
                bool isFirst = false;
                DateTime tempNext = tempStart.AddDays(1);

                while (true)
                {
                    if (isFirst)
                    {
                        if (tempNext.Year == tempEnd.Year)
                        {
                            if (tempNext.DayOfYear >= tempEnd.DayOfYear)
                            {
                                break;
                            }
                        }
                    }
                    byte[] buf;


                    // Each history request is 10 bytes: 0x0d, energy type, channel, two zeros,
                    // then year minus 2000, month, day, hour and minute. A year before 2000 makes
                    // Convert.ToByte throw OverflowException.
                    buf = new byte[10];
                    //头一天23点59分能耗值 
                    buf[0] = 0x0d;
                    buf[1] = ReadEnergyType;
                    buf[2] = ReadEnergyChannel;
                    buf[3] = 0;
                    buf[4] = 0;
                    buf[5] = Convert.ToByte(tempStart.Year - 2000);
                    buf[6] = Convert.ToByte(tempStart.Month);
                    buf[7] = Convert.ToByte(tempStart.Day);
                    buf[8] = 23;
                    buf[9] = 59;

                    if (HDLUDP.AddBufToSndList(ref buf, 13727,
                      SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (ReadEnergyType == 2)
                        {
                            unit = "m³";
                        }
                        else if (ReadEnergyType == 1)
                        {
                            unit = "kW•h";
                        }
                        // On a little-endian host, reversing bytes 37-40 makes BitConverter read
                        // them as a big-endian unsigned 32-bit reading, so 00 00 05 DC gives 1500.
                        byte[] tmpbuff = new byte[4] { buf[40], buf[39], buf[38], buf[37] };
                        shi = System.BitConverter.ToUInt32(tmpbuff, 0);
                    }
                    else return false;

                    // After the first pass, tempNext advances together with tempStart, so each
                    // pass reads the day before tempNext and then tempNext itself.
                    if (isFirst)
                    {
                        tempNext = tempNext.AddDays(1);
                    }
                    tempStart = tempStart.AddDays(1);


                    buf = new byte[10];
                    //当天23点59分能耗值 
                    buf[0] = 0x0d;
                    buf[1] = ReadEnergyType;
                    buf[2] = ReadEnergyChannel;
                    buf[3] = 0;
                    buf[4] = 0;
                    buf[5] = Convert.ToByte(tempNext.Year - 2000);
                    buf[6] = Convert.ToByte(tempNext.Month);
                    buf[7] = Convert.ToByte(tempNext.Day);
                    buf[8] = 23;
                    buf[9] = 59;

                    if (HDLUDP.AddBufToSndList(ref buf, 13727,
                        SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (ReadEnergyType == 2)
                        {
                            unit = "m³";
                        }
                        else if (ReadEnergyType == 1)
                        {
                            unit = "kW•h";
                        }
                        byte[] tmpbuff = new byte[4] { buf[40], buf[39], buf[38], buf[37] };
                        mo = System.BitConverter.ToUInt32(tmpbuff, 0);
                    }
                    else return false;

                    // Each row value is the difference divided by 1000 and rounded to two decimal
                    // places, so 1500 shows as "1.5 kW•h". The label is tempStart written as
                    // year/month/day.
                    double abc = mo - shi;
                    object[] temp2 = new object[2] {tempStart.Year+"/"+tempStart.Month+"/"+tempStart.Day, Math.Round((abc/ 1000.0), 2).ToString() + " " + unit };
                    HistoryList.Add(temp2);

                    // The walk ends right after DayEnd's row is added, so a one-day range yields
                    // exactly one row.
                    if (tempStart.Year == tempEnd.Year && tempStart.Month == tempEnd.Month && tempStart.Day == tempEnd.Day)
                    {
                        break;

                    }
                    isFirst = true;
                }

            }


            // Monthly mode. Only the year and month of MonthStart and MonthEnd are used, and every
            // request asks for day 1 at 00:00. If the start month is after the end month, the
            // method returns true with an empty list.
            if (ReadHistoryType == 3)
            {
                DateTime start = MonthStart;
                DateTime LastTime = start;
                DateTime end = MonthEnd;
                if (MonthStart.Year > MonthEnd.Year || MonthStart.Year == MonthEnd.Year && MonthStart.Month > MonthEnd.Month)
                    return true;
                do
                {
                    // Each row covers one month: the reading at the start of the following month
                    // minus the reading at the start of this month. Example: MonthStart M and
                    // MonthEnd M+2 give rows labelled M-M+1 and M+1-M+2, and the loop stops when t
                    // reaches MonthEnd.
                    DateTime t = LastTime.AddMonths(1);

                    byte[] buf;
                    buf = new byte[10];
                    //当月结束能耗值 
                    buf[0] =  0x0d;
                    buf[1] = ReadEnergyType;
                    buf[2] = ReadEnergyChannel;
                    buf[3] = 0;
                    buf[4] = 0;
                    buf[5] = Convert.ToByte(t.Year - 2000);
                    buf[6] = Convert.ToByte(t.Month);
                    buf[7] = 0x01;
                    buf[8] = 0;
                    buf[9] = 0;



                    if (HDLUDP.AddBufToSndList(ref buf, 13727,
                       SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (ReadEnergyType == 2)
                        {
                            unit = "m³";
                        }
                        else if (ReadEnergyType == 1)
                        {
                            unit = "kW•h";
                        }
                        byte[] tmpbuff = new byte[4] { buf[40], buf[39], buf[38], buf[37] };
                        shi = System.BitConverter.ToUInt32(tmpbuff, 0);
                    }
                    else return false;

                    buf = new byte[10];
                    //当月开始能耗值 
                    buf[0] =  0x0d;
                    buf[1] = ReadEnergyType;
                    buf[2] = ReadEnergyChannel;
                    buf[3] = 0;
                    buf[4] = 0;
                    buf[5] = Convert.ToByte(LastTime.Year - 2000);
                    buf[6] = Convert.ToByte(LastTime.Month);
                    buf[7] = 0x01;
                    buf[8] = 0;
                    buf[9] = 0;

                    if (HDLUDP.AddBufToSndList(ref buf, 13727,
                        SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (ReadEnergyType == 2)
                        {
                            unit = "m³";
                        }
                        else if (ReadEnergyType == 1)
                        {
                            unit = "kW•h";
                        }
                        byte[] tmpbuff = new byte[4] { buf[40], buf[39], buf[38], buf[37] };
                        mo = System.BitConverter.ToUInt32(tmpbuff, 0);
                    }
                    else return false;

                    // In this branch shi holds the later reading and mo the earlier one, the
                    // reverse of the daily branch.
                    double abc = shi - mo;
                    object[] temp2 = new object[2] { LastTime.Year + "/" + LastTime.Month + "-" + t.Year + "/" + t.Month, Math.Round((abc / 1000.0), 2).ToString() + " " +unit };
                    // When start and end fall in the same month, the single row instead shows the
                    // raw reading at the start of that month, labelled with that month alone,
                    // rather than a difference.
                    if (start.Year == end.Year && start.Month == end.Month)
                    {
                        temp2 = new object[2] { start.Year + "/" + start.Month ,Math.Round((mo / 1000.0), 2).ToString() + " "+unit };
                        HistoryList.Add(temp2);
                        break;
                    }
                    HistoryList.Add(temp2);
                    if (t.Year == end.Year && t.Month == end.Month)
                    {
                        break;
                    }
                    LastTime = t;
                } while (true);

            }


            // Hourly mode on HourDate. Each row is the reading at hour min+1 minus the reading at
            // hour min, labelled with both hours. For example, StartHour 8 and EndHour 10 give
            // rows 8-9 and 9-10.
            if (ReadHistoryType == 1)
            {
                while (min <= max)
                {
                    byte[] buf;
                    buf = new byte[10];
                    buf[0] =  0x0d;
                    buf[1] = ReadEnergyType;
                    buf[2] = ReadEnergyChannel;
                    buf[3] = 0;
                    buf[4] = 0;
                    buf[5] = Convert.ToByte(HourDate.Year - 2000);
                    buf[6] = Convert.ToByte(HourDate.Month);
                    buf[7] = Convert.ToByte(HourDate.Day);
                    buf[8] = Convert.ToByte(min);
                    buf[9] = 0;

                    if (HDLUDP.AddBufToSndList(ref buf, 13727,
                      SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (ReadEnergyType == 2)
                        {
                            unit = "m³";
                        }
                        else if (ReadEnergyType == 1)
                        {
                            unit = "kW•h";
                        }
                        byte[] tmpbuff = new byte[4] { buf[40], buf[39], buf[38], buf[37] };
                        mo = System.BitConverter.ToUInt32(tmpbuff, 0);
                    }
                    else return false;

                    buf = new byte[10];
                    buf[0] =  0x0d;
                    buf[1] = ReadEnergyType;
                    buf[2] = ReadEnergyChannel;
                    buf[3] = 0;
                    buf[4] = 0;
                    buf[5] = Convert.ToByte(HourDate.Year - 2000);
                    buf[6] = Convert.ToByte(HourDate.Month);
                    buf[7] = Convert.ToByte(HourDate.Day);
                    // Byte 9, the minute, is left at 0 by the freshly created array.
                    buf[8] = Convert.ToByte(min + 1);

                    if (HDLUDP.AddBufToSndList(ref buf, 13727,
                        SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (ReadEnergyType == 2)
                        {
                            unit = "m³";
                        }
                        else if (ReadEnergyType == 1)
                        {
                            unit = "kW•h";
                        }
                        byte[] tmpbuff = new byte[4] { buf[40], buf[39], buf[38], buf[37] };
                        shi = System.BitConverter.ToUInt32(tmpbuff, 0);
                    }
                    else return false;
                    // Here shi is the later hour's reading and mo the earlier one.
                    double abc = shi - mo;
                    object[] temp = new object[2] {HourDate.ToShortDateString()+"  "+ min.ToString() + "(h)-" + (min + 1).ToString() + "(h)" , Math.Round((abc/1000.0),2).ToString()+" " +unit };
                    // When StartHour equals EndHour, the single row shows mo, the raw reading at
                    // that hour rather than a difference, and the loop ends after it.
                    if (kxmin == kxmax)
                    {
                        temp = new object[2] { HourDate.ToShortDateString() + "   " + min.ToString() + "(h)" , Math.Round((mo/1000.0),2).ToString()+" " +unit  };
                        HistoryList.Add(temp);
                        break;
                    }
                    if (min == max)
                    {
                        break;
                    }
                    HistoryList.Add(temp);
                    min = min + 1;
                    // Stops when min reaches EndHour, so the last listed span ends at EndHour. If
                    // StartHour is greater than EndHour, the loop is not entered and nothing is
                    // listed.
                    if (min == max)
                    {
                        break;
                    }
                }

            }
            return true;
        }
    }
}
