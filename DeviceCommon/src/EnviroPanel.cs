/*
 * Models a configurable touch-panel device: it holds page and button settings, reads them from the
 * panel, writes them back, and uploads raw data files and UI firmware over the HDLUDP send queue.
 * ReadColorPagesCount has to run before ReadPageInfo, because the page loop runs up to TotalPages,
 * which that read fills in. Setters raise change notifications through the inherited
 * NotifyPropertyChanged. The isSave… flags mark values that SaveColorPagesCount must write even
 * when a full save is not requested. Both upload paths switch this panel, and a helper device on
 * the same subnet, to the alternate baud-rate version, then switch them back when finished.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public partial class EnviroPanel : PanelBasic
    {
        /// <summary>
        /// JsonProperty makes Newtonsoft serialize this private field, so the JSON output always
        /// carries the marker string that the EnviroPanelJsonMark getter exposes.
        /// </summary>
        [JsonProperty]
        private string _EnviroPanelJsonMark = "EnviroPanel";  //用于解析Json字符串时判断此设备类型

        /// <summary>
        /// This public field is the collection the constructor subscribes to, so only PageInfo
        /// objects added to this same instance are hooked. Assigning a new collection to the field
        /// would leave it without the CollectionChanged handler.
        /// </summary>
        public ObservableCollection<PageInfo> myPageInfo = new ObservableCollection<PageInfo>();

        /// <summary>
        /// The handler is attached in the constructor, so pages added by any later path
        /// (ReadPageInfo or deserialization into this collection) have their PropertyChanged events
        /// forwarded.
        /// </summary>
        public EnviroPanel()
        {
            //EnviroPanel 新增修改和删除页面标识需要回调 因为需要监听不是绑定的属性 所有使用事件回调
            myPageInfo.CollectionChanged += new NotifyCollectionChangedEventHandler(EnviroPageInfo_CollectionChanged);
        }

        /// <summary>
        /// 页面信息发生变化是调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnviroPageInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only the Add action subscribes items. Clear and Remove fall through to the
            // notification below without unsubscribing.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // The `is` test already excludes null, so non-PageInfo entries are skipped
                    // without throwing.
                    if (item != null && item is PageInfo)
                    {
                        (item as PageInfo).PropertyChanged += new PropertyChangedEventHandler(EnviroPageInfo_PropertyChanged);
                    }
                }
            }

            // This runs for every collection action, including the Reset that ReadPageInfo's Clear
            // causes. It passes the panel itself with an empty property name.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// 页面信息中的属性发生变化时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnviroPageInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A page's property change is re-raised with the page as sender and a "myPageInfo_"
            // prefix. For example, a change to isSavePageInfo arrives as
            // "myPageInfo_isSavePageInfo".
            NotifyPropertyChanged(sender, "myPageInfo_" + e.PropertyName);
        }
        /// <summary>
        /// 灯光起始ID 【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte LightIDStart
        {
            get
            {
                // The first button-light ID is 3 for every device type. Only the end points of the
                // ranges below depend on the 36-button list.
                return 3;
            }
        }

        /// <summary>
        /// 灯光结束ID  【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte LightIDEnd
        {
            get
            {
                // The light range ends at 62 by default, giving 3..62 (60 IDs, matching MaxLight
                // 60). For a type in EnviroPanelHas36Buttons it is 3..38 (36 IDs, matching
                // MaxLight 36).
                byte tmp = 62;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 38;
                return tmp;
            }
        }

        /// <summary>
        /// 空调  【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte ACIDStart
        {
            get
            {
                // Each range starts right after the previous one ends: 62+1 = 63 by default and
                // 38+1 = 39 on 36-button types. Changing one end point means shifting every later
                // range too.
                byte tmp = 63;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 39;
                return tmp;
            }
        }

        /// <summary>
        /// 空调  【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte ACIDEnd
        {
            get
            {
                // The range 63..71 (or 39..47) spans 9 IDs. The next two ranges keep the same 9-ID
                // width.
                byte tmp = 71;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 47;
                return tmp;
            }
        }

        /// <summary>
        /// 地暖  【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte FHIDStart
        {
            get
            {
                // This range starts at 72 (or 48), one past ACIDEnd.
                byte tmp = 72;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 48;
                return tmp;
            }
        }

        /// <summary>
        /// 地暖  【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte FHIDEnd
        {
            get
            {
                // The range ends at 80 (or 56), so 72..80 or 48..56.
                byte tmp = 80;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 56;
                return tmp;
            }
        }

        /// <summary>
        /// 音乐  【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte MusicIDStart
        {
            get
            {
                // This range starts at 81 (or 57), one past FHIDEnd. It ends at 89 or 65.
                byte tmp = 81;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 57;
                return tmp;
            }
        }

        /// <summary>
        /// 音乐  【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte MusicIDEnd
        {
            get
            {
                byte tmp = 89;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 65;
                return tmp;
            }
        }

        /// <summary>
        /// 最大 【按键灯】
        /// </summary>
        [JsonIgnore]
        public byte MaxLight
        {
            get
            {
                // This must equal the number of IDs from LightIDStart to LightIDEnd inclusive:
                // 62-3+1 = 60 and 38-3+1 = 36.
                byte tmp = 60;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 36;
                return tmp;
            }
        }

        /// <summary>
        /// 设置出发链接的软件模块       
        /// //起始地址90 高级设置（页面其余设置） 
        /// Initiator踢除 Initiator可以选择Scene|Link|Function|Relay|Condition|CurtainControl|Status      Cloud立联动在连链接 终点也是连链接 
        /// Scene 场景   Link 连链接 Function 电器反馈   Relay 门口机        Condition 灯光场景灯  CurtainControl 窗控   Status 状态转换器
        /// </summary>
        [JsonIgnore]
        public byte FrmLink
        {
            get
            {
                // Unlike the button ranges, this start address is fixed at 90 for every device
                // type.
                byte tmp = 90;
                return tmp;
            }
        }
        /// <summary>
        /// 当前终点链接
        /// 起始地址99
        /// 当此站点为终点时,可以选择Scene|Link|Schedule，
        /// 当此站点为起点时，可以选择Scene|Link|Function|Condition|Schedule|CurtainControl      Cloud立联动起始是连链接（连流水灯） 终点也是连链接
        /// 这里其实还包括一个模式切换提醒软件模块，不过和输入状态其实是一样的操作，因此不做更改。
        /// </summary>
        [JsonIgnore]
        public byte ToLink
        {
            get
            {
                // This value is fixed at 99 for every device type, nine above FrmLink.
                byte tmp = 99;
                return tmp;
            }
        }
        /// <summary>
        /// 文字【图标】
        /// </summary>
        [JsonIgnore]
        public int FontStartAddress
        {
            get
            {
                // The checks run in order, so a type found in both the 36-button list and the
                // OBLEZA list gets the OBLEZA value, because that assignment comes last.
                int tmp = 0x25111C;

                if (EnviroPanelDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                    tmp = 0x2278B4;
                //2-1-154版本对应升级地址要改变 2019-07-05
                if (EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))
                    tmp = 0x1742B4;
                return tmp;
            }
        }

        public string EnviroPanelJsonMark
        {
            get
            {
                // The getter is read-only. The value can only come from the field initializer or
                // from JSON that sets the JsonProperty field.
                return _EnviroPanelJsonMark;
            }
        }

        private byte _TotalPages = 0;
        public byte TotalPages
        {
            get
            {
                return _TotalPages;
            }
            set
            {
                // The notification passes the new value as sender under the shared name
                // "PageInfo", the same name MainPage uses. Listeners therefore cannot tell which
                // of the two changed from the name alone.
                _TotalPages = value;
                NotifyPropertyChanged(_TotalPages, "PageInfo");
            }
        }

        private byte _MainPage = 0;
        public byte MainPage
        {
            get
            {
                return _MainPage;
            }
            set
            {
                // ReadColorPagesCount sets this after TotalPages, so a full read raises two
                // "PageInfo" notifications.
                _MainPage = value;
                NotifyPropertyChanged(_MainPage, "PageInfo");
            }
        }

        /// <summary>
        /// The default is 12 buttons per page. ReadPageInfo only ever raises this value when a page
        /// reports more, and never resets it between reads.
        /// </summary>
        private byte _ButtonCountInOnePage = 0x0C;
        /// <summary>
        /// 固定每页12个按键
        /// </summary>
        public byte ButtonCountInOnePage
        {
            get
            {
                return _ButtonCountInOnePage;
            }
            set
            {
                _ButtonCountInOnePage = value;
            }
        }

        private byte _HKVersionPanelStyle = 0;
        /// <summary>
        /// 面板风格
        /// </summary>
        public byte HKVersionPanelStyle
        {
            get
            {
                return _HKVersionPanelStyle;
            }
            set
            {
                _HKVersionPanelStyle = value;
                // This notification is raised under its own name, unlike the page-count pair.
                NotifyPropertyChanged(_HKVersionPanelStyle, "HKVersionPanelStyle");
            }
        }

        /// <summary>
        /// 是否支持此面板的风格设置方式
        /// </summary>
        public bool isNewStyleSetWay { set; get; }

        /// <summary>
        /// 保存面板风格返回结果
        /// </summary>
        public byte bytPanelStyleStart { set; get; }
        /// <summary>
        /// This value is paired with bytPanelStyleStart; no code in this class reads or writes
        /// either one.
        /// </summary>
        public byte bytPanelStyleEnd { set; get; }
        public byte HKVersionPanelStyleCount { set; get; }
        /// <summary>
        /// 标记是否是单独保存面板风格
        /// </summary>
        public bool isSaveHKVersionPanelStyle { set; get; }

        private byte _PasswordEnable1 = 0;
        /// <summary>
        /// 密碼登錄啟用
        /// </summary>
        public byte PasswordEnable1
        {
            get
            {
                return _PasswordEnable1;
            }
            set
            {
                _PasswordEnable1 = value;
                // All six password properties notify under the single name "Password", so one
                // handler covers any of them.
                NotifyPropertyChanged(_PasswordEnable1, "Password");
            }
        }

        private byte _PasswordEnable2 = 0;
        /// <summary>
        /// 密碼登錄鎖定
        /// </summary>
        public byte PasswordEnable2
        {
            get
            {
                return _PasswordEnable2;
            }
            set
            {
                _PasswordEnable2 = value;
                NotifyPropertyChanged(_PasswordEnable2, "Password");
            }
        }

        private byte _PasswordNumber1 = 0;
        /// <summary>
        /// 个人密码
        /// </summary>
        public byte PasswordNumber1
        {
            get
            {
                return _PasswordNumber1;
            }
            set
            {
                _PasswordNumber1 = value;
                NotifyPropertyChanged(_PasswordNumber1, "Password");
            }
        }

        private byte _PasswordNumber2 = 0;
        public byte PasswordNumber2
        {
            get
            {
                return _PasswordNumber2;
            }
            set
            {
                _PasswordNumber2 = value;
                NotifyPropertyChanged(_PasswordNumber2, "Password");
            }
        }

        private byte _PasswordNumber3 = 0;
        /// <summary>
        /// 个人密码
        /// </summary>
        public byte PasswordNumber3
        {
            get
            {
                return _PasswordNumber3;
            }
            set
            {
                _PasswordNumber3 = value;
                NotifyPropertyChanged(_PasswordNumber3, "Password");
            }
        }

        private byte _PasswordNumber4 = 0;
        /// <summary>
        /// 个人密码
        /// </summary>
        public byte PasswordNumber4
        {
            get
            {
                return _PasswordNumber4;
            }
            set
            {
                _PasswordNumber4 = value;
                NotifyPropertyChanged(_PasswordNumber4, "Password");
            }
        }

        /// <summary>
        /// The default of 3 applies until ReadColorPagesCount replaces it, which happens only for
        /// 60-button types outside the new-mode list.
        /// </summary>
        private byte _TimerLight = 3;
        /// <summary>
        /// 进入页面点亮按键灯
        /// </summary>
        public byte TimerLight
        {
            get
            {
                return _TimerLight;
            }
            set
            {
                _TimerLight = value;
                // The notification passes the property's getter value, which by this point is the
                // value just stored.
                NotifyPropertyChanged(TimerLight, "TimerLight");
            }
        }

        private bool _isSaveMainPage = false;
        /// <summary>
        /// 是否保存主页
        /// </summary>
        public bool isSaveMainPage
        {
            get
            {
                return _isSaveMainPage;
            }
            set
            {
                _isSaveMainPage = value;
                // Only the flag changes here, and the notification carries an empty sender and an
                // empty name. SaveColorPagesCount reads the flag to decide whether a partial save
                // writes the page counts.
                NotifyPropertyChanged("", "");
            }
        }

        private bool _isSaveTimerLight = false;
        /// <summary>
        /// 是否保存灯光定时开光时间
        /// </summary>
        public bool isSaveTimerLight
        {
            get
            {
                return _isSaveTimerLight;
            }
            set
            {
                // This flag works like isSaveMainPage, but for the timer-light write in
                // SaveColorPagesCount.
                _isSaveTimerLight = value;
                NotifyPropertyChanged("", "");
            }
        }
        /// <summary>
        /// 组合按键启用
        /// </summary>
        public bool ButtonCombinationEnable { get; set; }

        /// <summary>
        /// 上传升级文件路径
        /// </summary>
        [JsonIgnore]
        public string UploadRawFilePath { get; set; }

        /// <summary>
        /// 是否上传RawFile
        /// </summary>
        [JsonIgnore]
        public bool isUploadRawFile { get; set; }

        /// <summary>
        /// 是否上传密码配置文件
        /// </summary>
        [JsonIgnore]
        public bool isUploadPasswordFile { get; set; }

        /// <summary>
        /// 是否开始RawFile
        /// </summary>
        [JsonIgnore]
        public bool isStartUploadRawFile { get; set; }

        /// <summary>
        /// 是否开始密码配置文件
        /// </summary>
        [JsonIgnore]
        public bool isStartUploadPasswordFile { get; set; }

        /// <summary>
        /// 升级Rawfile文件是否失败
        /// </summary>
        [JsonIgnore]
        public bool isUploadRawFileFail { get; set; }

        /// <summary>
        /// 升级Rawfile是否正在进行
        /// </summary>
        [JsonIgnore]
        public bool isUploadRawFileing { get; set; }

        /// <summary>
        /// Rufile文件已经升级
        /// </summary>
        [JsonIgnore]
        public bool isUploadRawed { get; set; }

        /// <summary>
        /// 面板滚动的位置
        /// </summary>
        [JsonIgnore]
        public int ScrollIndex { get; set; }

        //导出波特率变更前的版本
        [JsonIgnore]
        public string strExportLast { get; set; }
        //导入波特率变更前的版本
        [JsonIgnore]
        public string strImprotLast { get; set; }

        /// <summary>
        /// 上传Raw升级文件
        /// </summary>
        public bool UploadEnviroPanleRawFile()
        {
            // The status flags are reset before any I/O, so a caller polling them sees "in
            // progress, not failed, not done". isStartUploadPasswordFile stays false until the
            // raw-file step has passed.
            isUploadRawed = false;
            isUploadRawFileing = true;
            isUploadRawFileFail = false;
            isStartUploadRawFile = true;
            isStartUploadPasswordFile = false;
            bool ret = true;

            // The helper device shares this panel's subnet with device ID 0. It only exists so its
            // baud-rate version can be switched alongside this panel's.
            DeviceBasic NewDevice = new DeviceBasic();
            NewDevice.DeviceAddType = CommonEnum.DeviceAddType.OnlineSearch;
            NewDevice.SubnetID = SubnetID;
            NewDevice.OldSubnetID = OldSubnetID;
            NewDevice.DeviceID = 0;
            NewDevice.OldDeviceID = 0;

            // The switch to version true happens only when the helper's call with false returns
            // true. Otherwise both devices stay on their current setting for the upload.
            if (PanelBasic.ModifyDeviceBaudRateVersion(NewDevice, false))
            {
                PanelBasic.ModifyDeviceBaudRateVersion(this, true);
                PanelBasic.ModifyDeviceBaudRateVersion(NewDevice, true);
            }

            // The path is captured once, so changes to UploadRawFilePath during the upload do not
            // affect it.
            string strPath = UploadRawFilePath;

            try
            {
            // ret starts true, so when the raw file is skipped the password step can still run.
            if (isUploadRawFile)
            {
                ret = UploadRawFileFunction(0x041DB0, strPath);
            }

            // The password file is sent only after a successful or skipped raw-file upload. A
            // failed raw upload stops here with ret false.
            if (ret && isUploadPasswordFile)
            {
                isStartUploadPasswordFile = true;
                // The password file is loaded from a fixed StudioRawFile folder under the
                // application's startup directory and written from address 0.
                ret = UploadRawFileFunction(0x000000, System.Windows.Forms.Application.StartupPath + "\\StudioRawFile\\password.raw");
            }

            }
            finally
            {
            // The finally block restores both devices to version false even if reading a file
            // throws, and clears the in-progress flag.
            PanelBasic.ModifyDeviceBaudRateVersion(this, false);
            PanelBasic.ModifyDeviceBaudRateVersion(NewDevice, false);

            isUploadRawFileing = false;
            }
            // These flags are set only when no exception escaped. After an exception both stay
            // false and the exception reaches the caller.
            isUploadRawFileFail = !ret;
            isUploadRawed = ret;
            return ret;
        }

        private bool UploadRawFileFunction(int intStartAddress, string strPath)
        {
            // The whole file is loaded into memory in one buffer of the stream's length and then
            // handed to UploadRawDataFunction.
            FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
            byte[] lstData = new byte[fs.Length];
            fs.Read(lstData, 0, lstData.Length);
            fs.Flush();
            fs.Close();
            return UploadRawDataFunction(intStartAddress, lstData);
        }

        /// <summary>
        /// 把数据从 intStartAddress 起写进面板(Raw 文件、图片)
        /// </summary>
        private bool UploadRawDataFunction(int intStartAddress, byte[] lstData)
        {
            // Packets hold 64 data bytes each, and a partial tail counts as one more packet. For
            // 150 bytes, 150 % 64 = 22, so packets = 150/64 + 1 = 3. For 0 bytes, packets = 0,
            // nothing is sent and the method returns true.
            int packets = -1;
            int everyLength = 64;
            if ((lstData.Length % everyLength) != 0)
            {
                packets = Convert.ToInt32(lstData.Length / everyLength + 1);
            }
            else
            {
                packets = Convert.ToInt32(lstData.Length / everyLength);
            }

            for (int i = 0; i < packets; i++)
            {
                // Each packet is a 3-byte address header followed by data. This allocation is
                // replaced in both branches below.
                byte[] tmp = new byte[everyLength + 3];//Offset为3个字节 每包数据长度为64
                if (i != (packets - 1))
                {
                    tmp = new byte[everyLength + 3];
                    // The absolute address is written big-endian into three bytes. For a start of
                    // 0x041DB0, packet 1 has address 0x041DF0, giving bytes 04 1D F0. Only the low
                    // 24 bits of the address are carried.
                    int thisOffset = intStartAddress + (i) * 64;//上传是大端模式 所以主机要转大端
                    tmp[0] = Convert.ToByte((thisOffset & 0xFF0000) >> 16);
                    tmp[1] = Convert.ToByte((thisOffset & 0xFF00) >> 8);
                    tmp[2] = Convert.ToByte(thisOffset % 256);
                    Array.Copy(lstData, i * everyLength, tmp, 3, everyLength);
                }
                else
                {
                    // For 150 bytes the last packet is 3 + 22 = 25 bytes at start + 128. When the
                    // length is an exact multiple of 64, the last packet is a full 67 bytes.
                    if ((lstData.Length % everyLength) != 0)
                    {
                        tmp = new byte[3 + lstData.Length % everyLength];
                    }
                    else
                    {
                        tmp = new byte[3 + everyLength];
                    }
                    int thisOffset = intStartAddress + (i) * 64;//上传是大端模式 所以主机要转大端
                    tmp[0] = Convert.ToByte((thisOffset & 0xFF0000) >> 16);
                    tmp[1] = Convert.ToByte((thisOffset & 0xFF00) >> 8);
                    tmp[2] = Convert.ToByte(thisOffset % 256);
                    if ((lstData.Length % everyLength) != 0)
                    {
                        Array.Copy(lstData, i * everyLength, tmp, 3, lstData.Length % everyLength);
                    }
                    else
                    {
                        Array.Copy(lstData, i * everyLength, tmp, 3, everyLength);
                    }
                }
                // The three address bytes are passed again as trailing arguments alongside the
                // packet. A false return ends the whole upload immediately.
                if (HDLUDP.AddBufToSndList(ref tmp, 0xE46A
                    , SubnetID, DeviceID, false, true, true, DeviceIP, this, true, tmp[0], tmp[1], tmp[2]))
                {

                }
                else
                {
                    return false;
                }
                // Progress is reported after each packet as i*100/packets, so with 3 packets the
                // values are 0, 33 and 66; this loop never reports 100.
                OnProcess(i * 100 / packets);
            }
            return true;
        }


        /// <summary>
        /// 升级终端内部Moudle和MainDevice,传过来的strpath为M的地址
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public bool UpgradeUIFirmwareFunction(string strPath)
        {
            // The firmware file is read whole, and its MD5 is computed separately from the same
            // path for the header packet.
            FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
            byte[] lstData = new byte[fs.Length];
            fs.Read(lstData, 0, lstData.Length);
            fs.Flush();
            fs.Close();
            int packets = -1;
            // Firmware chunks are 63 data bytes behind a 4-byte header (one command byte plus a
            // 3-byte offset), so each full packet is 67 bytes, the same size as the raw-file
            // packets.
            int everyLength = 63;
            byte[] first_Check = new byte[20];
            string md5 = CommonFunction.GetMD5HashFromFile(strPath);
            bool ret = true;

            DeviceBasic NewDevice = new DeviceBasic();
            NewDevice.DeviceAddType = CommonEnum.DeviceAddType.OnlineSearch;
            NewDevice.SubnetID = SubnetID;
            NewDevice.OldSubnetID = OldSubnetID;
            NewDevice.DeviceID = 0;
            NewDevice.OldDeviceID = 0;

            if (PanelBasic.ModifyDeviceBaudRateVersion(NewDevice, false))
            {
                // This only goes further than the raw-file upload: the helper is switched to true
                // only if switching this panel succeeded.
                if (PanelBasic.ModifyDeviceBaudRateVersion(this, true))
                {
                    PanelBasic.ModifyDeviceBaudRateVersion(NewDevice, true);
                }
            }

            // The 20-byte opening packet is 0x11, the file length in three big-endian bytes, then
            // 16 digest bytes. For a 130-byte file the length bytes are 00 00 82.
            first_Check[0] = 0x11;
            first_Check[1] = Convert.ToByte((lstData.Length >> 16) & 0xff);
            first_Check[2] = Convert.ToByte((lstData.Length >> 8) & 0xff);
            first_Check[3] = Convert.ToByte(lstData.Length & 0xff);
            // Each pair of the 32-character hex MD5 string becomes one byte at index 4..19. Any
            // other length leaves those bytes at their initial value.
            if (md5 != null && md5.Length == 32)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (md5.Length >= ((i + 1) * 2))
                        first_Check[i + 4] = Convert.ToByte(md5.Substring(i * 2, 2), 16);
                }
            }
            // Every request in this protocol is paired with trailing values one higher than its
            // first byte: 0x11 with 0x12, 0x13 with 0x14, and 0x15 with 0x16.
            if (HDLUDP.AddBufToSndList(ref first_Check, 0xE46A
                , SubnetID, DeviceID, false, true, false, DeviceIP, this, true, 0x12, 0x00))
            {
                // For 130 bytes, 130 % 63 = 4, so there are 3 packets, and the last one is 4 + 4 =
                // 8 bytes at offset 126.
                if ((lstData.Length % everyLength) != 0)
                {
                    packets = Convert.ToInt32(lstData.Length / everyLength + 1);
                }
                else
                {
                    packets = Convert.ToInt32(lstData.Length / everyLength);
                }
                for (int i = 0; i < packets; i++)
                {
                    first_Check = new byte[everyLength + 4];
                    if (i != (packets - 1))
                    {
                        first_Check = new byte[everyLength + 4];
                        first_Check[0] = 0x13;//读M地址
                        // The offsets here are relative to the file start (i*63), unlike the raw
                        // upload, which adds a base address.
                        int thisOffset = (i) * everyLength;
                        first_Check[1] = Convert.ToByte((thisOffset >> 16) & 0xff);
                        first_Check[2] = Convert.ToByte((thisOffset >> 8) & 0xff);
                        first_Check[3] = Convert.ToByte((thisOffset) & 0xff);
                        Array.Copy(lstData, (i) * everyLength, first_Check, 4, everyLength);
                    }
                    else
                    {
                        if ((lstData.Length % everyLength) != 0)
                        {
                            first_Check = new byte[4 + lstData.Length % everyLength];
                        }
                        else
                        {
                            first_Check = new byte[4 + everyLength];
                        }
                        int thisOffset = (i) * everyLength;
                        first_Check[0] = 0x13;//读M地址
                        first_Check[1] = Convert.ToByte((thisOffset >> 16) & 0xff);
                        first_Check[2] = Convert.ToByte((thisOffset >> 8) & 0xff);
                        first_Check[3] = Convert.ToByte((thisOffset) & 0xff);
                        if ((lstData.Length % everyLength) != 0)
                        {
                            Array.Copy(lstData, i * everyLength, first_Check, 4, lstData.Length % everyLength);
                        }
                        else
                        {
                            Array.Copy(lstData, i * everyLength, first_Check, 4, everyLength);
                        }
                    }
                    // The offset bytes from the header are passed as trailing arguments. A failed
                    // send sets ret false and leaves the loop, so the closing 0x15 packet is
                    // skipped.
                    if (HDLUDP.AddBufToSndList(ref first_Check, 0xE46A
                        , SubnetID, DeviceID, false, true, true, DeviceIP, this, true, 0x14, 0x00, first_Check[1], first_Check[2], first_Check[3]))
                    {

                    }
                    else
                    {
                        ret = false;
                        break;
                    }
                    OnProcess(i * 100 / packets);
                }
            }
            else
            {
                ret = false;
            }

            // The finishing packet is sent only after every chunk has gone through, following a
            // pause from TimeBetwnNext(20, this).
            if (ret)
            {
                CommonFunction.TimeBetwnNext(20, this);
                first_Check = new byte[] { 0x15 };
                if (HDLUDP.AddBufToSndList(ref first_Check, 0xE46A
                   , SubnetID, DeviceID, false, true, false, DeviceIP, this, true, 0x16, 0x00))
                {

                }
                else
                {
                    ret = false;
                }
            }

            // Both devices go back to version false on success and on failure. An exception thrown
            // before this point, for example while opening the file, would skip it.
            PanelBasic.ModifyDeviceBaudRateVersion(this, false);
            PanelBasic.ModifyDeviceBaudRateVersion(NewDevice, false);

            return ret;
        }

        /// <summary>
        /// 读屏页数
        /// </summary>
        public bool ReadColorPagesCount()        //阅读彩屏页面数ReadColorPagesCount     有些面板读不了
        {
            // Buf starts null and is passed by ref. After a successful call the code reads the
            // reply bytes from Buf, so the reply fields below are indexed within that returned
            // buffer.
            byte[] Buf = null;

            // 页面数量
            if (HDLUDP.AddBufToSndList(ref Buf, 0x19B6, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Byte 25 of the reply holds the total page count and byte 26 the main page. Each
                // assignment goes through the notifying setters.
                TotalPages = Buf[25];
                MainPage = Buf[26];
                // A reported count of 0 is raised to one page with page 1 as main, so
                // ReadPageInfo's loop still reads at least one page.
                if (TotalPages < 1)
                {
                    TotalPages = 1;
                    MainPage = 1;
                }
                CommonFunction.TimeBetwnNext(10, this);
                // Offline-added devices always end up with 1 page and main page 1, whatever the
                // reply contained.
                if (DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd)
                {
                    TotalPages = 1;
                    MainPage = 1;
                }

                // Clearing the dirty flag after the reads marks the page counts as matching the
                // device, so a partial save will not write them back.
                isSaveMainPage = false;
            }
            // 页面数量
            else
            {
                return false;
            }
            // 从面板读回来的属性有问题 这里只能通过面板类型来判断是否具有按键灯的功能 按键灯开启值未知，需要收货到返回后解析--------

            if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))
            {
                //彩屏灯光按键定时开灯时间
                Buf = new byte[1] { 0x3C };
                // The request carries the single byte 0x3C, the same byte SaveColorPagesCount puts
                // first when writing the value. The timer value is taken from reply byte 26.
                if (HDLUDP.AddBufToSndList(ref Buf, 0x19B2, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // This runs only for 60-button types that are not new-mode; other types keep
                    // the current TimerLight value.
                    TimerLight = Buf[26];
                    CommonFunction.TimeBetwnNext(10, this);

                    isSaveTimerLight = false;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 保存页面数
        /// </summary>
        /// <param name="PageIndex"></param>
        public bool SaveColorPagesCount(DeviceReadPageDefine PageIndex)
        {

            // New-mode types skip the page-count write entirely, so TotalPages and MainPage are
            // never sent for them.
            if (!EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))//新模式没有总页数和主页
            {

                // A full save (DeviceReadAll) writes the counts unconditionally. Any other page
                // writes them only when isSaveMainPage is set.
                if (PageIndex == DeviceReadPageDefine.DeviceReadAll || isSaveMainPage)
                {
                    // The payload is two bytes, total pages then main page, mirroring bytes 25 and
                    // 26 of the read reply.
                    byte[] Buf = new byte[2] { TotalPages, MainPage };
                    if (HDLUDP.AddBufToSndList(ref Buf, 0x19B8, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveMainPage = false;
                        // The flag is cleared only after a successful send, then the code waits 50
                        // before the next request. On failure the flag stays set and the method
                        // returns false without attempting the timer-light write.
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            // The condition is the same type test as in ReadColorPagesCount, so the timer light is
            // saved only for types it was read from.
            if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.DeviceReadAll || isSaveTimerLight)
                {
                    //保存进入页面点亮灯光的时间
                    byte[] Buf = new byte[] { 0x3C, TimerLight };
                    // The payload is 0x3C followed by TimerLight, the same selector byte the read
                    // request uses.
                    if (HDLUDP.AddBufToSndList(ref Buf, 0x19B4, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveTimerLight = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;




        }

        /// <summary>
        /// 阅读页面信息
        /// </summary>
        public bool ReadPageInfo()
        {
            // The page list is cleared before reading, so a failed read leaves only the pages
            // added up to the failure.
            byte[] Buffer = null;

            // 按键数量可能不一致，重新读设置
            myPageInfo.Clear();

            // Offline-added new-mode types do not read pages from the device. They take their
            // button data from GetPanelStypeButtonInfo(true) instead and then return true.
            if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) && DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd)  //如果是本地添加单个设备获取新面板类型 需要屏蔽这个设备面板已有的属性 全用新面板类型的属性
            {
                //2019-12-14
                GetPanelStypeButtonInfo(true);
            }
            else
            {
                // Pages are numbered from 1 to TotalPages. With TotalPages 0 no page is read.
                for (byte i = 1; i <= TotalPages; i++)
                {
                    // The request byte is 19 + page number, e.g. 21 for page 2. For 60-button and
                    // OBLEZA types it becomes 49 + page, e.g. 51.
                    Buffer = new byte[1] { (byte)(19 + i) };


                    if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanleOBLEZAVersionDeviceTypeList.Contains(DeviceType))
                    {
                        Buffer = new byte[1] { (byte)(49 + i) };
                    }

                    PageInfo tmpPage = new PageInfo();


                    if (HDLUDP.AddBufToSndList(ref Buffer, 0x19B2, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, Buffer[0])) //面板按键
                    {
                        // Reply byte 16 minus 12 is the button count. For example, 28 gives 16,
                        // which exceeds 12, so the count grows to 16. Smaller results leave the
                        // count unchanged, so it never shrinks.
                        if (Buffer[16] - 12 > ButtonCountInOnePage)
                        {
                            ButtonCountInOnePage = (byte)(Buffer[16] - 12);
                        }

                        tmpPage.PageID = i;

                        // Icon IDs start at reply byte 26, one byte per button in page order.
                        for (int j = 0; j < ButtonCountInOnePage; j++)
                        {
                            tmpPage.IConList.Add(Buffer[26 + j]);
                        }

                        //  离线增加设备时要设置主页，主页为第一个按键，这些按键都是已经开启了指令功能的按键
                        // 开启  1号是主页，2、3、4、11号有控制功能，其余关闭
                        if (DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd && i == 1)
                        {
                            // These overrides on offline page 1 touch list indices 0-3, 10 and 11.
                            // They rely on at least 12 entries, which the default count of 12 and
                            // its grow-only update provide.
                            tmpPage.IConList[0] = 3;
                            tmpPage.IConList[1] = 4;
                            tmpPage.IConList[2] = 5;
                            tmpPage.IConList[3] = 6;
                            tmpPage.IConList[10] = 1;
                            tmpPage.IConList[11] = 2;
                        }

                        // A freshly read page starts clean, so it is not written back until
                        // something marks it dirty.
                        tmpPage.isSavePageInfo = false;
                        myPageInfo.Add(tmpPage);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    // 有的面板不能读基础配置  有的面板不能读风格配置
                    else
                    {
                        // Any failed page read aborts the whole method with false. Pages already
                        // added stay in myPageInfo.
                        return false;
                    }

                    // Extra per-page reads run only for new-mode types outside the HK test and 191
                    // lists. Each is done by the PageInfo itself using this panel for addressing,
                    // and any failure aborts the read.
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroPanelHKTestVersion.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList191.Contains(DeviceType))
                    {
                        //彩屏按键的显示和可用性
                        if (!tmpPage.ReadHKVersionPanelButtonDispalyAndEnable(this))
                            return false;

                        if (EnviroPanelDeviceTypeList.EnviroPanelWithSensitivityFucntion.Contains(DeviceType))
                        {
                            //彩屏按键的灵敏度
                            if (!tmpPage.ReadHKVersionPanelButtonSensitivity(this))
                                return false;
                        }

                        if (EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeListWithButtonClickHint.Contains(DeviceType))
                        {
                            //读按键处触碰提示
                            if (!tmpPage.ReadHKVersionPanelButtonTouchHint(this))
                                return false;
                        }


                    }


                    // Button-combination settings are read once, while processing page 1, and
                    // stored on page 1's PageInfo.
                    if ((i == 1))
                    {
                        if (EnviroPanelDeviceTypeList.EnviroPanelWithButtonCombinationEnable.Contains(DeviceType))
                        {
                            Buffer = new byte[1];
                            Buffer[0] = HKVersionPanelStyle;
                            // The request byte is the current HKVersionPanelStyle. Reply byte 26
                            // equal to 1 means enabled; any other value means disabled.
                            if (HDLUDP.AddBufToSndList(ref Buffer
                                             , 0x19FB
                                            , SubnetID, DeviceID, false, true, false, DeviceIP, this, true, Buffer[0]))
                            {

                                ButtonCombinationEnable = (Buffer[26] == 1) ? true : false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                            {
                                return false;
                            }
                        }


                        // The first type list takes precedence over the enable-only list. For it
                        // the list is cleared first and refilled only when the style is 0x6E, so
                        // any other style leaves it empty.
                        if (EnviroPanelDeviceTypeList.EnviroPanelWithButtonCombination.Contains(DeviceType))
                        {
                            tmpPage.ButtonCombinationList.Clear();
                            if (HKVersionPanelStyle == 0x6E)
                            {
                                Buffer = new byte[1];
                                Buffer[0] = 0x00;
                                if (HDLUDP.AddBufToSndList(ref Buffer
                                             , 0x19EF
                                            , SubnetID, DeviceID, false, true, false, DeviceIP, this))
                                {
                                    // The entry count is reply byte 16 minus 11, with entries read
                                    // from byte 25 onward. When isReadDefaultConfig is set,
                                    // exactly 22 entries are taken instead.
                                    int tmpInt = Buffer[16] - 11;
                                    if (isReadDefaultConfig)
                                    {
                                        tmpInt = 22;
                                    }
                                    for (int i3 = 0; i3 < tmpInt; i3++)
                                    {
                                        tmpPage.ButtonCombinationList.Add(Buffer[25 + i3]);

                                    }

                                    CommonFunction.TimeBetwnNext(10, this);

                                    tmpPage.isSaveButtonCombinationList = false;
                                }
                                else
                                {
                                    return false;
                                }
                            }


                            //组合按键
                        }
                        else if (EnviroPanelDeviceTypeList.EnviroPanelWithButtonCombinationEnable.Contains(DeviceType))
                        {
                            // For enable-only types the list is cleared and reread only when
                            // combination is enabled. Otherwise the page keeps its empty list from
                            // construction.
                            if (ButtonCombinationEnable)
                            {
                                tmpPage.ButtonCombinationList.Clear();
                                Buffer = new byte[1];
                                Buffer[0] = 0x00;
                                if (HDLUDP.AddBufToSndList(ref Buffer
                                             , 0x19EF
                                            , SubnetID, DeviceID, false, true, false, DeviceIP, this))
                                {
                                    // This is the same count rule as above: byte 16 minus 11, or
                                    // 22 when reading the default configuration.
                                    int tmpInt = Buffer[16] - 11;
                                    if (isReadDefaultConfig)
                                    {
                                        tmpInt = 22;
                                    }
                                    for (int i3 = 0; i3 < tmpInt; i3++)
                                    {
                                        tmpPage.ButtonCombinationList.Add(Buffer[25 + i3]);

                                    }

                                    CommonFunction.TimeBetwnNext(10, this);

                                    tmpPage.isSaveButtonCombinationList = false;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                // Backlight styles are read in a second pass after all pages exist. The type
                // filter matches the per-page reads above, plus the exclusion of types without
                // white/black settings.
                if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroPanelHKTestVersion.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList191.Contains(DeviceType) && !EnviroPanelDeviceTypeList.EnviroPanelWithoutWhiteAndBlackSetting.Contains(DeviceType))
                {

                    //遍历颜色模式是白天、晚上、夜晚、自定义的索引 2019-08-20 因为读背光和按键Index不同 对应关系见GetPanelStypeButtonInfo（）方法
                    List<ButtonInPageInfo> lstCurrentTotalButtonInfoAndColorMode = GetPanelStypeButtonInfo(false);
                    // The button list is used only to find the highest page ID. If it is empty, no
                    // backlight read happens and the method still returns true.
                    if (lstCurrentTotalButtonInfoAndColorMode.Count() > 0)
                    {
                        // Page IDs from 1 to the maximum are visited in turn. For example, with a
                        // maximum of 3, pages 1, 2 and 3 are looked up.
                        byte byteMaxPageIndex = lstCurrentTotalButtonInfoAndColorMode.Select(p => p.PageID).Max();
                        for (byte inti = 1; inti <= byteMaxPageIndex; inti++)
                        {
                            // A page ID with no matching page in myPageInfo is skipped without
                            // failing.
                            PageInfo currPage = myPageInfo.Where(p => p.PageID == inti).FirstOrDefault();
                            if (currPage != null)
                            {
                                //读按键在白天、晚上、夜晚的背光设置,这里是针对所有的页面进行设置
                                if (!currPage.ReadButtonDisPlayStyle(this))
                                    return false;
                            }
                        }
                    }
                }
            }
            // Returning true means every request that was attempted succeeded, including the case
            // of zero pages.
            return true;

        }

    }
}
