/*
 * Holds the settings of one clock entry as plain byte values: a clock type, hour, minute, month,
 * day, seven per-weekday enable flags and an interval in hours. Each property setter stores the
 * new value and then raises PropertyChanged, so a bound view or other listener sees every
 * assignment. Only ClockType and bytHour correct out-of-range input; every other setter stores
 * whatever byte it is given.
 */
using System;
using System.ComponentModel;

namespace DeviceCommon
{
    [Serializable]
    public class ClockInfo : INotifyPropertyChanged
    {
        private byte _ClockType;
        private byte _bytHour;
        private byte _bytMinute;
        private byte _bytMonth;
        private byte _bytDay;
        private byte _MondayEnable;
        private byte _TuesdayEnable;
        private byte _WednesdayEnable;
        private byte _ThursdayEnable;
        private byte _FridayEnable;
        private byte _SaturdayEnable;
        private byte _SundayEnable;
        private byte _IntervalHour;
        /// <summary>
        /// Leaves every field at 0, so ClockType reads 0 until its setter runs, even though the
        /// setter never stores 0.
        /// </summary>
        public ClockInfo()
        { }
        public byte ClockType
        {
            get { return _ClockType; }
            set
            {
                _ClockType = value;
                // Anything outside 1..3 falls back to 1, so setting 0 or 5 both store 1, while 2
                // stays 2.
                if (_ClockType > 3 || _ClockType < 1)
                    _ClockType = 1;
                this.NotifyPropertyChanged(_ClockType, "ClockType");
            }
        }
        public byte bytHour
        {
            get { return _bytHour; }
            set
            {
                _bytHour = value;
                // An hour above 23 wraps to 0 rather than being clamped, so setting 24 or 255
                // stores 0.
                if (_bytHour > 23)
                    _bytHour = 0;
                this.NotifyPropertyChanged(_bytHour, "bytHour");
            }
        }
        /// <summary>
        /// No range check here, so a minute such as 75 is kept as given.
        /// </summary>
        public byte bytMinute
        {
            get { return _bytMinute; }
            set
            {
                _bytMinute = value;
                this.NotifyPropertyChanged(_bytMinute, "bytMinute");
            }
        }
        /// <summary>
        /// Month and day are stored unchecked, so an impossible date like month 13 or day 0 is
        /// accepted.
        /// </summary>
        public byte bytMonth
        {
            get { return _bytMonth; }
            set
            {
                _bytMonth = value;
                this.NotifyPropertyChanged(_bytMonth, "bytMonth");
            }
        }
        public byte bytDay
        {
            get { return _bytDay; }
            set
            {
                _bytDay = value;
                this.NotifyPropertyChanged(_bytDay, "bytDay");
            }
        }
        /// <summary>
        /// The seven weekday flags are independent bytes with no check that they hold only 0 or 1.
        /// </summary>
        public byte MondayEnable
        {
            get { return _MondayEnable; }
            set
            {
                _MondayEnable = value;
                this.NotifyPropertyChanged(_MondayEnable, "MondayEnable");
            }
        }
        public byte TuesdayEnable
        {
            get { return _TuesdayEnable; }
            set
            {
                _TuesdayEnable = value;
                this.NotifyPropertyChanged(_TuesdayEnable, "TuesdayEnable");
            }
        }
        public byte WednesdayEnable
        {
            get { return _WednesdayEnable; }
            set
            {
                _WednesdayEnable = value;
                this.NotifyPropertyChanged(_WednesdayEnable, "WednesdayEnable");
            }
        }
        public byte ThursdayEnable
        {
            get { return _ThursdayEnable; }
            set
            {
                _ThursdayEnable = value;
                this.NotifyPropertyChanged(_ThursdayEnable, "ThursdayEnable");
            }
        }
        public byte FridayEnable
        {
            get { return _FridayEnable; }
            set
            {
                _FridayEnable = value;
                this.NotifyPropertyChanged(_FridayEnable, "FridayEnable");
            }
        }
        public byte SaturdayEnable
        {
            get { return _SaturdayEnable; }
            set
            {
                _SaturdayEnable = value;
                this.NotifyPropertyChanged(_SaturdayEnable, "SaturdayEnable");
            }
        }
        public byte SundayEnable
        {
            get { return _SundayEnable; }
            set
            {
                _SundayEnable = value;
                this.NotifyPropertyChanged(_SundayEnable, "SundayEnable");
            }
        }
        /// <summary>
        /// Stored unchecked, so 0 is accepted as an interval.
        /// </summary>
        public byte IntervalHour
        {
            get { return _IntervalHour; }
            set
            {
                _IntervalHour = value;
                this.NotifyPropertyChanged(_IntervalHour, "IntervalHour");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event fires on every assignment, even when the new value equals the old one;
        /// handlers get the new value, boxed, as the sender argument, not this ClockInfo.
        /// </summary>
        protected virtual void NotifyPropertyChanged(object property, string propertyName)
        {
            // Without this null check, setting any property before a handler is attached would
            // throw a NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
