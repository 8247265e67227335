/*
 * Holds two groups of byte settings, a start group and an end group, each with enable, month, day,
 * week and time, and fills them from a device reply. ReadSummers sends a request through
 * HDLUDP.AddBufToSndList and copies fixed offsets of the returned buffer into the properties. Each
 * setter raises PropertyChanged named "Config" and passes the new value as the sender rather than
 * this object. A successful read therefore produces ten such events.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using CommonUserControl;
using System.Net.Sockets;
using System.Data.SqlClient;
using LogService;
using System.Diagnostics.Eventing.Reader;
using Newtonsoft.Json;

namespace DeviceCommon
{
    [Serializable]
    public class Summers : INotifyPropertyChanged
    {
        public byte StartEnable { get { return _StartEnable; } set { _StartEnable = value; NotifyPropertyChanged(_StartEnable, "Config"); } }
        public byte StartMonth { get { return _StartMonth; } set { _StartMonth = value; NotifyPropertyChanged(_StartMonth, "Config"); } }
        public byte StartDay { get { return _StartDay; } set { _StartDay = value; NotifyPropertyChanged(_StartDay, "Config"); } }
        public byte StartWeek { get { return _StartWeek; } set { _StartWeek = value; NotifyPropertyChanged(_StartWeek, "Config"); } }
        public byte StartTime { get { return _StartTime; } set { _StartTime = value; NotifyPropertyChanged(_StartTime, "Config"); } }

        public byte EndEnable { get { return _EndEnable; } set { _EndEnable = value; NotifyPropertyChanged(_EndEnable, "Config"); } }
        public byte EndMonth { get { return _EndMonth; } set { _EndMonth = value; NotifyPropertyChanged(_EndMonth, "Config"); } }
        public byte EndDay { get { return _EndDay; } set { _EndDay = value; NotifyPropertyChanged(_EndDay, "Config"); } }
        public byte EndWeek { get { return _EndWeek; } set { _EndWeek = value; NotifyPropertyChanged(_EndWeek, "Config"); } }
        public byte EndTime { get { return _EndTime; } set { _EndTime = value; NotifyPropertyChanged(_EndTime, "Config"); } }

        public bool isSaveInfo { get { return _isSaveInfo; } set { _isSaveInfo = value; NotifyPropertyChanged(_EndTime, ""); } }

        #region 属性更改通知方法
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(object property, [System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                // The sender is whatever value the caller passed, not this instance; the byte
                // setters pass their boxed new value.
                PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        private byte _StartEnable;
        private byte _StartMonth;
        private byte _StartDay;
        private byte _StartWeek;
        private byte _StartTime;

        private byte _EndEnable;
        private byte _EndMonth;
        private byte _EndDay;
        private byte _EndWeek;
        private byte _EndTime;

        private bool _isSaveInfo = false;

        /// <summary>
        /// Returns false without touching any property when the send call fails. The wireless flag
        /// passed on is whether DeviceType appears in CsConst.minAllWirelessDeviceType.
        /// </summary>
        public bool ReadSummers(byte SubnetID, byte DeviceID, int DeviceType, string DeviceIP, DeviceBasic device)
        {
            int datelen = 7450;
            byte[] Return_Buffer = null;
            if (HDLUDP.AddBufToSndList(ref Return_Buffer, datelen, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, device))
            {
                // The start group spans offsets 26 to 33 and is read as enable at 26, month at 29,
                // time at 31, week at 32 and day at 33; offsets 27, 28 and 30 are not read here.
                StartEnable = Return_Buffer[26];
                StartMonth = Return_Buffer[29];
                StartTime = Return_Buffer[31];
                StartWeek = Return_Buffer[32];
                StartDay = Return_Buffer[33];

                // The end group mirrors the start group eight bytes later, at 34, 37, 39, 40 and
                // 41.
                EndEnable = Return_Buffer[34];
                EndMonth = Return_Buffer[37];
                EndTime = Return_Buffer[39];
                EndWeek = Return_Buffer[40];
                EndDay = Return_Buffer[41];

                Return_Buffer = null;
            }
            else
                return false;

            return true;
        }
    }
}
