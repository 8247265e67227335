/*
 * Serializable set of byte settings for a serial port, with save flags alongside, that reports
 * changes through PropertyChanged. Param1 and Param2 report under the shared name "Param". The two
 * third-party values report under their own names, and isSavePortInfo reports with an empty name.
 * ID and the isSaveThirdPard flags are plain properties that raise nothing.
 */
using System;
using System.ComponentModel;

namespace DeviceCommon
{
    [Serializable]
    public class RS232PortParam : INotifyPropertyChanged
    {
        private bool _isSavePortInfo = false;
        
        public byte ID
        {
            get;
            set;
        }

        private byte _Param1;
        public byte Param1
        {
            get
            {
                return _Param1;
            }

            set
            {
                _Param1 = value;
                // Param1 and Param2 both raise "Param", so a listener cannot tell from the event
                // alone which one changed.
                NotifyPropertyChanged(_Param1, "Param");
            }
        }

        private byte _Param2;
        public byte Param2
        {
            get
            {
                return _Param2;
            }

            set
            {
                _Param2 = value;
                NotifyPropertyChanged(_Param2, "Param");
            }
        }

        private byte _ThirdPardRefreshInterval;
        public byte ThirdPardRefreshInterval
        {
            get
            {
                return _ThirdPardRefreshInterval;
            }

            set
            {
                _ThirdPardRefreshInterval = value;
                // No name is given, so CallerMemberName supplies "ThirdPardRefreshInterval";
                // ThirdPardConfigCount works the same way.
                NotifyPropertyChanged(_ThirdPardRefreshInterval);
            }
        }

        private byte _ThirdPardConfigCount;
        public byte ThirdPardConfigCount
        {
            get
            {
                return _ThirdPardConfigCount;
            }

            set
            {
                _ThirdPardConfigCount = value;
                NotifyPropertyChanged(_ThirdPardConfigCount);
            }
        }

        public bool isSaveThirdPardRefreshInterval
        {
            get;
            set;
        }

        public bool isSaveThirdPardConfigCount
        {
            get;
            set;
        }

        public bool isSavePortInfo
        {
            get
            {
                return _isSavePortInfo;
            }

            set
            {
                _isSavePortInfo = value;
                // By INotifyPropertyChanged convention, an empty property name is read as a change
                // to every property.
                NotifyPropertyChanged(_isSavePortInfo, "");
            }
        }

        #region 属性更改通知方法
        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of binary serialization
        /// of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(object porperty, [System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
