/*
 * Holds a device clock as separate year-to-second bytes plus two broadcast-time settings, and
 * moves that clock to and from a device through HDLUDP. ReaSystemTime sends a request and fills
 * the fields from the reply, or from the PC clock when default config is being read.
 * SaveSystemTime packs the fields plus a computed weekday into a seven-byte payload and sends it.
 * The isSaveSystemTme flag links the two: a successful read clears it, and a save sends when the
 * flag is set or the system-time page is requested. Every setter raises PropertyChanged with a
 * group name rather than its own name.
 */
namespace DeviceCommon
{
    using CommonUserControl;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.Linq;

    [Serializable]
    public class SystemTime : INotifyPropertyChanged
    {
        private byte _Year;
        private byte _Month;
        private byte _Day;
        private byte _Hour;
        private byte _Minute;
        private byte _Second;
        /// <summary>
        /// Marks the clock as pending; SaveSystemTime sends whenever this is true, even when
        /// another page is being saved.
        /// </summary>
        private bool _isSaveSystemTme = false;
        private byte _bytBroadCastTime;
        private byte _bytClockType;
        private bool _isSaveBroadcastTme = false;

        /// <summary>
        /// Year is stored as an offset from 2000 in one byte, so a stored Year of 5 gives 2005 here
        /// for building a DateTime.
        /// </summary>
        private int intYear
        {
            get
            {
                return 2000 + Year;
            }
        }

        public byte Year
        {
            get
            {
                return _Year;
            }
            set
            {
                _Year = value;
                // All six date and time setters raise the same name "SystemTime", so a listener
                // cannot tell which field changed.
                NotifyPropertyChanged(_Year, "SystemTime");
            }
        }

        public byte Month
        {
            get
            {
                return _Month;
            }
            set
            {
                _Month = value;
                NotifyPropertyChanged(_Month, "SystemTime");
            }
        }

        public byte Day
        {
            get
            {
                return _Day;
            }
            set
            {
                _Day = value;
                NotifyPropertyChanged(_Day, "SystemTime");
            }
        }

        public byte Hour
        {
            get
            {
                return _Hour;
            }
            set
            {
                _Hour = value;
                NotifyPropertyChanged(_Hour, "SystemTime");
            }
        }

        public byte Minute
        {
            get
            {
                return _Minute;
            }
            set
            {
                _Minute = value;
                NotifyPropertyChanged(_Minute, "SystemTime");
            }
        }

        public byte Second
        {
            get
            {
                return _Second;
            }
            set
            {
                _Second = value;
                NotifyPropertyChanged(_Second, "SystemTime");
            }
        }

        /// <summary>
        /// Derived from Year, Month and Day on every read, so it is kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public byte Week
        {
            get
            {
                // A Month of 0 or above 12, or a Day of 0, is replaced by 1 through the setters,
                // so reading Week can change the stored date and raise PropertyChanged.
                if (this.Month == 0 || this.Month > 12)
                    this.Month = 1;
                if (this.Day == 0)
                    this.Day = 1;
                // The hash code of a DayOfWeek is its enum value, so Sunday gives 0 and Saturday
                // gives 6.
                return Convert.ToByte(new DateTime(intYear, this.Month, this.Day).DayOfWeek.GetHashCode());
            }
        }

        public byte bytBroadCastTime
        {
            get
            {
                return _bytBroadCastTime;
            }
            set
            {
                _bytBroadCastTime = value;
                // Both broadcast settings report "BroadCastTime" as the changed name.
                NotifyPropertyChanged(_bytBroadCastTime, "BroadCastTime");
            }
        }

        public byte bytClockType
        {
            get
            {
                return _bytClockType;
            }
            set
            {
                _bytClockType = value;
                NotifyPropertyChanged(_bytClockType, "BroadCastTime");
            }
        }

        public bool isSaveSystemTme
        {
           
            get
            {
                return _isSaveSystemTme;
            }
            set
            {
                _isSaveSystemTme = value;
                NotifyPropertyChanged(_isSaveSystemTme, "");
            }
        }

        public bool isSaveBroadcastTme
        {
            get
            {
                return _isSaveBroadcastTme;
            }
            set
            {
                _isSaveBroadcastTme = value;
                NotifyPropertyChanged(_isSaveBroadcastTme, "");
            }
        }

        public bool ReaSystemTime(DeviceBasic device)
        {
            byte[] datagram = null;
            // datagram starts null and is passed by ref, and after a true return the reply bytes
            // are read from it; 55808 is the value sent, and a false return leaves every field
            // unchanged.
            if (HDLUDP.AddBufToSndList(ref datagram, 55808, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device))
            {
                // When default config is read, the reply is ignored and the fields take the PC's
                // current time, with the year stored minus 2000.
                if (device.isReadDefaultConfig)
                {
                    this.Year = Convert.ToByte(DateTime.Now.Year - 2000);
                    this.Month = (byte)DateTime.Now.Month;
                    this.Day = (byte)DateTime.Now.Day;
                    this.Hour = (byte)DateTime.Now.Hour;
                    this.Minute = (byte)DateTime.Now.Minute;
                    this.Second = (byte)DateTime.Now.Second;
                }
                else
                {
                    // Energy device types carry the time one byte earlier in the reply: year at
                    // index 25 instead of 26, through second at 30 instead of 31.
                    if (EnergyDeviceTypeList.AllEnergyDeviceTypeList.Contains(device.DeviceType))
                    {
                        this.Year = datagram[25];
                        this.Month = datagram[26];
                        this.Day = datagram[27];
                        this.Hour = datagram[28];
                        this.Minute = datagram[29];
                        this.Second = datagram[30];
                    }
                    else
                    {
                        this.Year = datagram[26];
                        this.Month = datagram[27];
                        this.Day = datagram[28];
                        this.Hour = datagram[29];
                        this.Minute = datagram[30];
                        this.Second = datagram[31];
                    }
                }
                // The fields now match the device, so nothing is left pending to save.
                isSaveSystemTme = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }

        public bool SaveSystemTime(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, bool isReSend = true)
        {
            // If neither condition holds, nothing is sent and the method still returns true.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.READ_DEVPAGESYSTIME || isSaveSystemTme)
            {
                // Bytes go in the order year, month, day, hour, minute, second, weekday, and
                // reading Week here may reset an out-of-range Month or Day.
                byte[] datagram = new byte[] { this.Year, this.Month, this.Day, this.Hour, this.Minute, this.Second,this.Week };
                if (HDLUDP.AddBufToSndList(ref datagram, 55810, device.SubnetID, device.DeviceID, false, isReSend, false, device.DeviceIP, device))
                {
                    // Without resend, the pending flag stays set and no TimeBetwnNext call
                    // follows.
                    if (isReSend)
                    {
                        isSaveSystemTme = false;
                        // Device types in RENVETOHotelHostGenerationTwoDeviceTypeList pass 50 to
                        // TimeBetwnNext, all others pass 20.
                        if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType))
                            CommonFunction.TimeBetwnNext(50, device);
                        else
                            CommonFunction.TimeBetwnNext(20, device);
                    }                         
                }
                else
                    return false;
            }
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached, and handlers receive only
        /// propertyName, which is one of the group names the setters pass.
        /// </summary>
        protected virtual void NotifyPropertyChanged(object property, string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
