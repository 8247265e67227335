/*
 * Models a security module device that reads its configuration from the device and writes it back
 * over UDP, one request at a time. Each request goes through HDLUDP.AddBufToSndList, and the reply
 * bytes come back in the same array. ReadDeviceConfig reads the common settings first, then the
 * module's system time, summer time and broadcast time, then walks the areas by loop number and
 * creates any area that is missing. SaveDeviceConfig works in the opposite order: the base
 * settings first, then the module's own settings, then each area in the collection. The
 * constructor subscribes to the child objects, so their changes surface as this device's
 * notifications with prefixed property names.
 */
using System;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// Fixed list of device type codes; readonly fixes the array reference, but its elements can
    /// still be reassigned at runtime.
    /// </summary>
    [Serializable]
    public static class SecurityDeviceTypeList
    {
        /// <summary>
        /// 获取hdl设备类型
        /// </summary>
        public static readonly int[] RENVETOSecurityDeviceTypeList = new int[] { 3046, 3047, 13046 };
    }

    [Serializable]

    public class SecurityModule : DeviceBasic
    {
        /// <summary>
        /// The JsonProperty attribute makes Json.NET serialize this private field, so every
        /// serialized module carries the mark "SecurityModule", which can also be read through
        /// SecurityModuleJsonMark.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private string _SecurityModuleJsonMark = "SecurityModule";

        /// <summary>
        /// system time
        /// </summary>
        public SystemTime mySystemTime = new SystemTime();

        /// <summary>
        /// summers
        /// </summary>
        public Summers mySummers = new Summers();

        /// <summary>
        /// security areas
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<SecurityArea> mySecurityArea = new System.Collections.ObjectModel.ObservableCollection<SecurityArea>();

        /// <summary>
        /// 模块类
        /// </summary>
        public SecurityModule()
        {
            // Every area enters the collection after construction, so this handler gets the chance
            // to hook each added area's own change event.
            mySecurityArea.CollectionChanged += MySecurityArea_CollectionChanged;

            // These hooks are tied to the instances created by the field initializers, so a
            // SystemTime or Summers object assigned to these public fields later is not
            // subscribed.
            mySystemTime.PropertyChanged += MySystemTime_PropertyChanged;
            mySummers.PropertyChanged += MySummers_PropertyChanged;
        }

        private void MySummers_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The sender is kept, and the child's property name is prefixed, so a change of
            // "StartMonth" is raised as "mySummers_StartMonth".
            NotifyPropertyChanged(sender, "mySummers_" + e.PropertyName);
        }

        private void MySystemTime_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySystemTime_" + e.PropertyName);
        }

        private void MySecurityArea_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add actions subscribe; removed or replaced items are not unsubscribed here.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // The is test already fails for null, so a null entry is skipped without
                    // error.
                    if (item != null && item is SecurityArea)
                    {
                        (item as SecurityArea).PropertyChanged += SecurityModule_PropertyChanged;
                    }
                }

            }

            // Raised for every collection action, including remove and reset, with an empty
            // property name rather than a specific one.
            NotifyPropertyChanged(this, "");
        }


        /// <summary>
        /// The three-parameter signature matches SecurityArea's PropertyChanged delegate, which
        /// passes the changed value along with the sender and name.
        /// </summary>
        private void SecurityModule_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "mySecurityArea_" + propertyname);
        }

        /// <summary>
        /// 获取类名
        /// </summary>
        public string SecurityModuleJsonMark
        {
            get { return _SecurityModuleJsonMark; }
        }

        /// <summary>
        /// 读取默认配置
        /// </summary>
        public void ReadSecurityDefaulConfig()
        {
            // 读取范里设备常见的配置pageindex=all
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// 读取设备的配置
        /// </summary>
        /// <param name="PageIndex">页面的索引</param>
        /// <returns>读取结果</returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The common configuration must succeed first; if it fails, no module or area request
            // is sent.
            if(!ReadDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }

            // Passing null as config before each call sends a read request; the call fills config
            // by ref with the reply, whose payload bytes are then read from index 26 onward.
            byte[] config = null;

            // 读取基本的配置相关的
            if (PageIndex == DeviceReadPageDefine.AllInfo
                || PageIndex == DeviceReadPageDefine.SecurityBasic)
            {

                // Progress runs 1 to 4 for the module stage, 10 before the areas, i*10 up to
                // i*10+8 for each area, and 100 at the end; for example, area 3 reports 30 through
                // 38.
                OnProcess(1);
                // 读取security Module System Time

                if (!mySystemTime.ReaSystemTime(this))
                {
                    return false;
                }

                OnProcess(2);
                // 读取security module summers setting
                config = null;
                // Summer-time read; the wireless flag is set only when DeviceType is in
                // CsConst.minAllWirelessDeviceType, while the broadcast-time read below always
                // passes false.
                if (HDLUDP.AddBufToSndList(ref config, 0xDA04, this.SubnetID, this.DeviceID, false, true
                    , CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // Reply bytes 26 to 30 hold enable, start month, start day, end month and end
                    // day, the same order that SaveDeviceConfig writes with 0xDA06.
                    this.mySummers.StartEnable = config[26];
                    // 添加summers time start
                    this.mySummers.StartMonth = config[27];
                    this.mySummers.StartDay = config[28];
                    // 添加summers time end

                    this.mySummers.EndMonth = config[29];
                    this.mySummers.EndDay = config[30];

                    // When default config is requested, the dates are forced to 1/1 for both start
                    // and end, while StartEnable keeps the value read from the device.
                    if (this.isReadDefaultConfig)
                    {
                        this.mySummers.StartMonth = 1;
                        this.mySummers.StartDay = 1;
                        this.mySummers.EndMonth = 1;
                        this.mySummers.EndDay = 1;
                    }

                    // Clearing the dirty flag stops a later non-AllInfo save from writing values
                    // that were just read back to the device.
                    this.mySummers.isSaveInfo = false;
                    // Pauses before the next request so requests are not sent back to back.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }


                OnProcess(3);
                // 读取security module broadcast time
                config = null;
                if (HDLUDP.AddBufToSndList(ref config, 0xDA40, this.SubnetID, this.DeviceID, false, true
                    , false, this.DeviceIP, this))
                {
                    // Only one byte of the 0xDA40 reply, at index 26, is used; in default mode it
                    // is overwritten with 1.
                    this.mySystemTime.bytBroadCastTime = config[26];

                    if (this.isReadDefaultConfig)
                    {
                        this.mySystemTime.bytBroadCastTime = 1;
                    }

                    this.mySystemTime.isSaveBroadcastTme = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                OnProcess(4);
            }
            OnProcess(10);
            // Runs for every page index, so areas 1..intMaxValue always exist after a read, even
            // when the page reads no area data.
            for (byte i = 1; i <= intMaxValue; i++)
            {
                SecurityArea mySecurityAreaItem = null;

                // 获取loop id
                if (mySecurityArea.Count > 0 && mySecurityArea.Where(p => p.LoopID == i).Count() > 0)
                {
                    // Areas are matched by LoopID, not by position; if duplicates exist, the first
                    // match is used.
                    mySecurityAreaItem = mySecurityArea.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    // A missing loop gets a new area bound to this device's and project's GUIDs;
                    // adding it fires CollectionChanged, which subscribes to its changes.
                    mySecurityAreaItem = new SecurityArea(DeviceGuid, ProjectGuid);
                    mySecurityAreaItem.LoopID = i;
                    mySecurityArea.Add(mySecurityAreaItem);
                }


                // 读取基本的配置相关的
                if (PageIndex == DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceReadPageDefine.SecurityBasic)
                {
                    if (!mySecurityAreaItem.ReadAreaNameAndAreaEnable(this))
                    {
                        return false;
                    }
                    // Any failed area read returns false at once, leaving later areas and
                    // base.ReadDeviceConfig unread and the progress short of 100.
                    OnProcess(i * 10);

                    if (!mySecurityAreaItem.ReadAreaDelayParameters(this))
                    {
                        return false;
                    }
                    OnProcess(1 + i * 10);
                }

                // 读取报警设定相关的
                if (PageIndex == DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceReadPageDefine.SecurityBasicAlarm)
                {
                    if (!mySecurityAreaItem.ReadSecurityBasicAlarm(this))
                    {
                        return false;
                    }

                    OnProcess(2 + i * 10);
                }

                // 撤防相关
                if (PageIndex == DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceReadPageDefine.SecurityArmingAndDisarming)
                {
                    if (!mySecurityAreaItem.ReadSecurityArmingSetting(this))
                    {
                        return false;
                    }

                    OnProcess(3 + i * 10);

                    if (!mySecurityAreaItem.ReadModeParameters(this))
                    {
                        return false;
                    }

                    OnProcess(4 + i * 10);

                    if (!mySecurityAreaItem.ReadVacationSetting(this))
                    {
                        return false;
                    }

                    OnProcess(5 + i * 10);
                }

                // 旁路设定
                if (PageIndex == DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceReadPageDefine.SecurityBypass)
                {
                    if (!mySecurityAreaItem.ReadByPassArmingSetting(this))
                    {
                        return false;
                    }

                    OnProcess(6 + i * 10);

                    if (!mySecurityAreaItem.ReadAlarmByPassParameters(this))
                    {
                        return false;
                    }

                    OnProcess(7 + i * 10);
                }

                // 高级设定
                if (PageIndex == DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceReadPageDefine.SecurityAdvance)
                {
                    if (!mySecurityAreaItem.ReadSecurityAdvanceAlarmingSetting(this))
                    {
                        return false;
                    }

                    OnProcess(8 + i * 10);
                }
            }

            // The base read runs last, only after every module and area read has succeeded.
            if (!base.ReadDeviceConfig(PageIndex))
            {
                return false;
            }

            OnProcess(100);
            config = null;
            return true;
        }

        /// <summary>
        /// 保存设备的页面的配置
        /// </summary>
        /// <param name="PageIndex">页面的索引</param>
        /// <returns>保存的结果</returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] config = null;
            // The base save runs first; if it fails, nothing module-specific is written.
            if (!base.SaveDeviceConfig(PageIndex))
            {
                return false;
            }
            OnProcess(1);
            // 保存security module System Time
            if (!mySystemTime.SaveSystemTime(PageIndex, this, true))
            {
                return false;
            }

            OnProcess(2);
            // Written only for a full save or when the broadcast time is marked dirty; success
            // clears the flag.
            if (PageIndex == DeviceReadPageDefine.AllInfo
                || this.mySystemTime.isSaveBroadcastTme)
            {
                // The request payload is just the single broadcast-time byte.
                config = new byte[] { this.mySystemTime.bytBroadCastTime };
                if (HDLUDP.AddBufToSndList(ref config, 0xDA42, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
                {
                    this.mySystemTime.isSaveBroadcastTme = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }
            }

            OnProcess(3);

            // 保存security module summers setting
            if (PageIndex == DeviceReadPageDefine.AllInfo
                || this.mySummers.isSaveInfo)
            {
                // A five-byte payload in the same field order as the read reply's bytes 26 to 30.
                config = new byte[5];
                config[0] = this.mySummers.StartEnable;

                // 添加summers time start
                config[1] = this.mySummers.StartMonth;
                config[2] = this.mySummers.StartDay;
                // 添加summers time end

                config[3] = this.mySummers.EndMonth;
                config[4] = this.mySummers.EndDay;


                if (HDLUDP.AddBufToSndList(ref config, 0xDA06, this.SubnetID, this.DeviceID, false, true
                    , CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    this.mySummers.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }
            }

            OnProcess(4);

            // Walks the areas in collection order from index 0, so progress for the first area
            // starts at 0, unlike the read loop, which starts at loop 1.
            for (int j = 0; j < mySecurityArea.Count; j++)
            {
                // 保存security name
                if (PageIndex == DeviceReadPageDefine.AllInfo
                    || mySecurityArea[j].isSaveName)
                {

                    // The name and delay saves are gated here by AllInfo or their dirty flags; the
                    // remaining area saves get PageIndex and decide inside the area.
                    if (!mySecurityArea[j].SaveAreaNameAndAreaEnable(this))
                    {
                        return false;
                    }
                }
                OnProcess(j * 10);
                // 保存delay parameters
                if (PageIndex == DeviceReadPageDefine.AllInfo
                    || mySecurityArea[j].isSaveDelayParameters)
                {
                    if (!mySecurityArea[j].SaveAreaDelayParameters(this))
                    {
                        return false;
                    }
                }

                OnProcess(1 + j * 10);
                // 保存SecurityBasicAlarm
                if (!mySecurityArea[j].SaveSecurityBasicAlarm(PageIndex, this))
                {
                    return false;
                }

                OnProcess(2 + j * 10);

                if (!mySecurityArea[j].SaveSecurityArmingSetting(PageIndex, this))
                {
                    return false;
                }

                OnProcess(3 + j * 10);

                if (!mySecurityArea[j].SaveModeParameters(PageIndex, this))
                {
                    return false;
                }

                OnProcess(4 + j * 10);

                if (!mySecurityArea[j].SaveVacationSetting(PageIndex, this))
                {
                    return false;
                }

                OnProcess(5 + j * 10);

                if (!mySecurityArea[j].SaveByPassArmingSetting(PageIndex, this))
                {
                    return false;
                }

                OnProcess(6 + j * 10);

                if (!mySecurityArea[j].SaveAlarmByPassParameters(PageIndex, this))
                {
                    return false;
                }

                OnProcess(7 + j * 10);

                if (!mySecurityArea[j].SaveSecurityAdvanceAlarmingSetting(PageIndex, this))
                {
                    return false;
                }

                OnProcess(8 + j * 10);
            }

            // Cleared only after every save succeeds; any early return leaves the device marked as
            // changed.
            this.isDeviceInfoChanged = false;
            config = null;
            OnProcess(100);
            return true;
        }
    }
}
