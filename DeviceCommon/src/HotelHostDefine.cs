/*
 * Holds the shared definitions for the hotel host: scene codes that logic outputs bind to, a
 * delegate that reports a property's new value and name, two serializable settings holders for
 * analog ports and RFID card reading, and codes for room configuration categories. Members of the
 * scene enum without an explicit value take one more than the member before them, so NightWelcome
 * is 0x103 and NightBackHome is 0x108. Each settings holder raises PropertyChanged from the
 * setters of its field-backed properties. The event always uses the fixed name "Info", so
 * listeners learn that the object changed but not which field changed.
 */
using System;
using System.ComponentModel;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        public partial class HotelHostOwnerLogic
        {
            /// <summary>
            /// 输出绑定情景名称
            /// </summary>
            public enum LogicOuputBindSceneName
            {
                /// <summary>
                /// 白天欢迎
                /// </summary>
                DayWelcome = 0x102,
                /// <summary>
                /// 晚上欢迎
                /// </summary>
                NightWelcome,
                /// <summary>
                /// 白天回家
                /// </summary>
                DayBackHome = 0x107,
                /// <summary>
                /// 晚上回家
                /// </summary>
                NightBackHome,
                /// <summary>
                /// 自动无人房（1类卡）
                /// </summary>
                Class_I_unmanned = 0x203,
                /// <summary>
                /// 自动无人房（2类卡）
                /// </summary>
                Class_II_unmanned = 0x204,
                /// <summary>
                /// 自动无人房（持有卡）
                /// </summary>
                HasCard_unmanned = 0x205,
                /// <summary>
                /// 开门情景
                /// </summary>
                OpenDoorOnScene = 0x301,
                /// <summary>
                /// 开门情景关闭
                /// </summary>
                OpenDoorOffScene = 0x302,
                /// <summary>
                /// 门磁报警触发
                /// </summary>
                Door_MagneticAlarmTriggerScene = 0x602,
                /// <summary>
                /// 卷帘按键输出情景
                /// </summary>
                ScrollKeyOutputScene = 0x702,
                /// <summary>
                /// 睡眠模式输出情景
                /// </summary>
                SleepModeOutputScene = 0x902,
                /// <summary>
                /// 续住时间的情景
                /// </summary>
                CheckInTimeOutOutputScene = 0xE02,
                
            }
            /// <summary>
            /// 属性变更指示
            /// </summary>
            /// <param name="propervalue">属性值</param>
            /// <param name="propertyname">属性名称</param>
            public delegate void PropertyChangeDelegate(object obj,object propervalue, string propertyname);
        }

        #region "模拟量配置"
        /// <summary>
        /// 模拟量端口信息
        /// </summary>
        [Serializable]
        public class HotelHostPortInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// 端口ID
            /// </summary>
            public byte ID { get; set; }
            /// <summary>
            /// Backing field for Type. The setter writes here and then notifies, so code inside the
            /// class that assigns the field directly raises no event.
            /// </summary>
            private byte _Type;
            /// <summary>
            /// 类型
            /// </summary>
            public byte Type
            {
                get { return _Type; }
                set 
                { _Type = value;
                // This fires on every assignment, even when the new value equals the old one. A
                // bound view therefore refreshes on each write.
                NotifyPropertyChanged();
                }
            }
            private byte _Enable;
            /// <summary>
            /// 是否启动
            /// </summary>
            public byte Enable
            {
                // Enable is a plain byte with no coercion, so any value from 0 to 255 is stored as
                // given.
                get { return _Enable; }
                set 
                { _Enable = value;
                // Like the other setters, this raises the event only after the field is updated,
                // so a handler that reads the object sees the new value.
                NotifyPropertyChanged();
                }
            }
            private byte _Param1;
            /// <summary>
            /// 参数1
            /// </summary>
            public byte Param1
            {
                get { return _Param1; }
                set 
                { _Param1 = value;
                // The three Param setters all report "Info". A subscriber cannot tell from the
                // event args whether Param1, Param2 or Param3 changed, so it has to reread the
                // whole object.
                NotifyPropertyChanged();
                }
            }
            private byte _Param2;
            /// <summary>
            /// 参数2
            /// </summary>
            public byte Param2
            {
                get { return _Param2; }
                set 
                { _Param2 = value;
                NotifyPropertyChanged();
                }
            }
            private byte _Param3;
            /// <summary>
            /// 参数3
            /// </summary>
            public byte Param3
            {
                get { return _Param3; }
                set 
                { _Param3 = value;
                // Changing ID or isSaveInfo raises no event, because both are auto-properties that
                // never call NotifyPropertyChanged.
                NotifyPropertyChanged();
                }

            }
            /// <summary>
            /// 是否保存配置信息
            /// </summary>
            public bool isSaveInfo { get; set; }
            /// <summary>
            /// 属性变更
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 属性变更指示
            /// </summary>
            protected virtual void NotifyPropertyChanged()
            {
                // When nothing has subscribed, the event field is null and nothing is raised.
                // Otherwise every handler gets this object as the sender and "Info" as the
                // property name.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Info"));
            }
        }
        #endregion
        #region "RFID读卡方式"
        /// <summary>
        /// RFID读卡方式
        /// </summary>
        [Serializable]
        public class HostelHostCardReadWays : INotifyPropertyChanged
        {
            /// <summary>
            /// Ways holds a raw byte code, and this class places no range or meaning on it.
            /// </summary>
            private byte _Ways;
            /// <summary>
            /// 到店状态
            /// </summary>
            public byte Ways
            {
                get { return _Ways; }
                set {
                    _Ways = value;
                    // Setting Ways notifies in the same way as the detection times below, so a
                    // single handler covers all five settings.
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// The four detection times are ints with no range check. Zero or negative values are
            /// accepted and still raise the change event.
            /// </summary>
            private int _IndoorDetectionTime;
            /// <summary>
            /// 室内
            /// </summary>
            public int IndoorDetectionTime
            {
                get { return _IndoorDetectionTime; }
                set
                {
                    _IndoorDetectionTime = value;
                    // As with the port settings, assigning the same value twice raises the event
                    // twice.
                    NotifyPropertyChanged();
                }
            }
            private int _NoActionDetectionTime;
            /// <summary>
            /// 门前无动作
            /// </summary>
            public int NoActionDetectionTime
            {
                get { return _NoActionDetectionTime; }
                set
                {
                    _NoActionDetectionTime = value;
                    // The setter order is store first, then notify. If the order were swapped,
                    // handlers would read the old time.
                    NotifyPropertyChanged();
                }
            }
            private int _WithActionDetectionTime;
            /// <summary>
            /// 门前有动作
            /// </summary>
            public int WithActionDetectionTime
            {
                get { return _WithActionDetectionTime; }
                set
                {
                    _WithActionDetectionTime = value;
                    // A handler that saves the settings when it is notified would run once for
                    // each property that gets set. Setting all five fields one after another
                    // causes five notifications.
                    NotifyPropertyChanged();
                }
            }
            private int _OutdoorDetectionTime;
            /// <summary>
            /// 室外
            /// </summary>
            public int OutdoorDetectionTime
            {
                get { return _OutdoorDetectionTime; }
                set
                {
                    _OutdoorDetectionTime = value;
                    // OutdoorDetectionTime follows the same pattern as the other three times. Only
                    // the value and the event are involved, and no conversion or unit is applied
                    // here.
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// 是否保存
            /// </summary>
            public bool isSaveInfo { get; set; }
            
            /// <summary>
            /// 属性变更
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 属性变更指示
            /// </summary>
            protected virtual void NotifyPropertyChanged()
            {
                // This mirrors HotelHostPortInfo: with no subscribers nothing happens, and
                // otherwise the single name "Info" is reported for any of the five notifying
                // properties.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Info"));
            }
        }
        
        #endregion

        /// <summary>
        /// 房间配置类别
        /// </summary>
        public enum RoomConfigEnum
        {
            /// <summary>
            /// 房间状态输出情景
            /// </summary>
            StatesWithCardsScenes = 0x01,
            /// <summary>
            /// 空调、窗帘、门铃
            /// </summary>
            AcAndCurtainAndDoorbell = 0x02,
            /// <summary>
            /// 面板列表、健康开关
            /// </summary>
            PanelList = 0x04,
            /// <summary>
            /// 风机
            /// </summary>
            FanList = 0x05,
        }
        
    }
}
