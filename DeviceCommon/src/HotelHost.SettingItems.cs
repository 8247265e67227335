/*
 * Data items for the hotel host settings, each implementing INotifyPropertyChanged. Their byte
 * values are filled by the read methods and written back by the save methods in list order. Change
 * events report the name "Info" rather than the property name. No setter touches isSaveInfo, so
 * code that edits a value must also set that flag for a partial save to send it.
 * HotelHostOwnerLogic holds only private backing fields for the owner logic settings.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        /// <summary>
        /// Third-party panel entry: Enable, Address and Port raise change events; ID does not.
        /// </summary>
        [Serializable]
        public class HotelHosteThirdPartPanel : INotifyPropertyChanged
        {
            #region 私有变量
            private byte _Enable;
            private int _Address;
            private byte _Port;
            #endregion 私有变量
            #region 公共变量
            /// <summary>
            /// The 1-based position from ReadThirdPartDryContactPanelEnable, which is also sent as
            /// the panel number in the address read and write requests.
            /// </summary>
            public byte ID { set; get; }
            public byte Enable
            {
                set
                {
                    _Enable = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Enable;
                }
            }
            /// <summary>
            /// Stored as an int but sent as two bytes, high byte first, so only values from 0 to
            /// 65535 round-trip.
            /// </summary>
            public int Address
            {
                set
                {
                    _Address = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Address;
                }
            }
            /// <summary>
            /// SaveThirdPartDryContactPanelConfig writes only ports 1 and 2; any other value makes
            /// it skip this entry.
            /// </summary>
            public byte Port
            {
                set
                {
                    _Port = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Port;
                }
            }

            /// <summary>
            /// Cleared by ReadThirdPartDryContactPanelConfig and by a successful save; none of the
            /// code here sets it to true.
            /// </summary>
            public bool isSaveInfo { set; get; }
            #endregion 公共变量

            #region 公共事件
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Checks for subscribers first because invoking a null event would throw; the method
            /// is virtual, so a derived class can change what is reported.
            /// </summary>
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null)
                {
                    // Every property raises the same name, "Info", so listeners refresh the whole
                    // row rather than a single field.
                    PropertyChanged(this, new PropertyChangedEventArgs("Info"));
                }
            }
            #endregion 公共事件
        }

        /// <summary>
        /// Button mutex entry; the dry-contact list raises no change event when its contents
        /// change.
        /// </summary>
        [Serializable]
        public class HotelHostButtonMutex : INotifyPropertyChanged
        {
            #region 私有变量
            private byte _Enable;
            #endregion 私有变量
            #region 公共变量
            /// <summary>
            /// Numbered from 1 by ReadButtonMutex; SaveButtonMutex writes groups by list position
            /// and never sends the ID.
            /// </summary>
            public byte ID { set; get; }
            public byte Enable
            {
                set
                {
                    _Enable = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Enable;
                }
            }
            /// <summary>
            /// A public field rather than a property. The save pads every group to the longest
            /// list, and adding or removing contacts does not set isSaveInfo.
            /// </summary>
            public ObservableCollection<byte> bytDrycontact = new ObservableCollection<byte>();
            public bool isSaveInfo { set; get; }
            #endregion 公共变量

            #region 公共事件
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the same whole-row "Info" notification as the third-party panel entry.
            /// </summary>
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Info"));
                }
            }
            #endregion 公共事件
        }
        /// <summary>
        /// EC功能区空调设定关联子页面
        /// </summary>
        [Serializable]
        public class ACECOSettingInfo : INotifyPropertyChanged
        {
            #region 私有变量
            /// <summary>
            /// Eco schedule with start and end hour and minute; nothing here checks the ranges.
            /// </summary>
            private byte _Enable;
            private byte _Switch;
            private byte _Swing;
            private byte _FanSpeed;
            private byte _Mode;
            private byte _SetValue;
            private byte _StartHour;
            private byte _StartMin;
            private byte _EndHour;
            private byte _EndMin;
            #endregion 私有变量
            #region 公共变量
            /// <summary>
            /// Assigned 1-based by ReadACECOSetting; the save writes entries in list order and has
            /// no slot for ID.
            /// </summary>
            public byte ID { set; get; }
            /// <summary>
            /// Each of the ten byte properties maps to one byte of an entry, Enable first and
            /// EndMin last, in the same order as their backing fields.
            /// </summary>
            public byte Enable
            {
                set
                {
                    _Enable = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Enable;
                }
            }
            public byte Switch
            {
                set
                {
                    _Switch = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Switch;
                }
            }
            public byte Swing
            {
                set
                {
                    _Swing = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Swing;
                }
            }
            public byte FanSpeed
            {
                set
                {
                    _FanSpeed = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _FanSpeed;
                }
            }
            public byte Mode
            {
                set
                {
                    _Mode = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _Mode;
                }
            }
            public byte SetValue
            {
                set
                {
                    _SetValue = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _SetValue;
                }
            }
            public byte StartHour
            {
                set
                {
                    _StartHour = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _StartHour;
                }
            }
            public byte StartMin
            {
                set
                {
                    _StartMin = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _StartMin;
                }
            }
            public byte EndHour
            {
                set
                {
                    _EndHour = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _EndHour;
                }
            }
            public byte EndMin
            {
                set
                {
                    _EndMin = value;
                    NotifyPropertyChanged();
                }
                get
                {
                    return _EndMin;
                }
            }

            /// <summary>
            /// Any one dirty entry makes SaveACECOSetting resend the whole list and then clear this
            /// flag on every entry.
            /// </summary>
            public bool isSaveInfo { set; get; }
            #endregion 公共变量

            #region 公共事件
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null)
                {
                    // Every setter raises the same name, so a listener cannot tell which of the
                    // ten values changed.
                    PropertyChanged(this, new PropertyChangedEventArgs("Info"));
                }
            }
            #endregion 公共事件
        }

        [Serializable]
        public partial class HotelHostOwnerLogic
        {
            #region 私有变量
            /// <summary>
            /// Backing fields only: mostly single bytes plus the _Remark string, with a start time
            /// in _StarHour/_StarMinute and an end time in _EndHour/_EndMinute.
            /// </summary>
            private byte _Enable;
            private string _Remark;
            private byte _GateMagnetismAlarmType;
            private byte _GateMagnetismDrycontactEnable;
            private byte _bytNCNO;
            private byte _BalconyLightCloseDelay;
            private byte _StarHour;
            private byte _StarMinute;
            private byte _EndHour;
            private byte _EndMinute;
            private byte _LogicTrueOutputType;
            private byte _MasterControlOnBindScene;
            private byte _MasterControlOFFBindScene;
            private byte _SleepModeDryContactButton;
            private byte _SleepModeReadingLightBindDryContact;
            private byte _SleepModeACEnterECODelay;
            /// <summary>
            /// Declared as a byte, so any delay held here is limited to 0 to 255.
            /// </summary>
            private byte _SleepModeEnterDeepSleepModeDelay;
            /// <summary>
            /// An int copy stored next to the byte delay of the same name.
            /// </summary>
            private int _iSleepModeEnterDeepSleepModeDelay;
            /// <summary>
            /// The dry-contact area and the third-party panel area are each a start and end pair of
            /// bytes; nothing here checks that the start is not above the end.
            /// </summary>
            private byte _SleepModeAreaDryContactStart;
            private byte _SleepModeAreaDryContactEnd;
            private byte _SleepModeAreaThirdPartPanelStart;
            private byte _SleepModeAreaThirdPartPanelEnd;
            private byte _CheckInTimeoutTime;
            private byte _UnmannedModeDetectiontime;
            private byte _ShildFunctionListDelay;
            #endregion 私有变量
        }
    }
}
