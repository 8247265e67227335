/*
 * Holds one filter entry of a device port (its number, a device count and a 16-bit operation code)
 * and reads or writes it over UDP through HDLUDP.AddBufToSndList. The read sends the port and
 * filter number as command 4996 and unpacks the reply. The write packs all fields into five bytes
 * as command 4994. Both clear isSaveFilterInfo and call TimeBetwnNext only on success. Setting
 * either of the two properties raises PropertyChanged under the name "Info".
 */
using System.Linq;
using System.ComponentModel;
using System;

namespace DeviceCommon
{
    [Serializable]
    public class MBR06FilterInfo : INotifyPropertyChanged
    {
        public byte FilterNO { get; set; }
        private byte _bFilterDeviceNum;
        public byte bFilterDeviceNum
        {
            get { return _bFilterDeviceNum; }
            // Raises "Info" for both properties; the first argument is passed but
            // NotifyPropertyChanged ignores it.
            set { _bFilterDeviceNum = value; NotifyPropertyChanged(bOperationCode, "Info"); }
        }
        private int _bOperationCode;
        public int bOperationCode
        {
            get { return _bOperationCode; }
            set { _bOperationCode = value; NotifyPropertyChanged(bOperationCode, "Info"); }
        }
        public bool isSaveFilterInfo { get; set; }
        public bool ReadPortFilterInfo(byte Port, DeviceBasic device)
        {
            // After a successful send, the reply is read from Readbuff through ref, so indexes 27
            // to 29 must exist in the returned buffer.
            byte[] Readbuff = new byte[] { Port, FilterNO };
            if (HDLUDP.AddBufToSndList(ref Readbuff, 4996,
                device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                 device.DeviceIP, device, true, Readbuff[0], Readbuff[1]))
            {
                //更新数据
                bFilterDeviceNum = Readbuff[27];
                // Big-endian pair: bytes 1 and 44 give 1*256+44 = 300.
                bOperationCode = Readbuff[28] * 256 + Readbuff[29];
                CommonFunction.TimeBetwnNext(50, device);
                // Freshly read values have nothing pending to save.
                isSaveFilterInfo = false;
            }
            else
            {
                return false;
            }
            return true;
        }
        public bool ModifyPortFilterInfo(byte Port, DeviceBasic device)
        {
            // Splits the code back into high and low bytes: 300 gives 1 and 44; Convert.ToByte
            // throws if the code is negative or 65536 or above.
            byte[] Readbuff = new byte[] { Port, FilterNO, bFilterDeviceNum, Convert.ToByte(bOperationCode / 256), Convert.ToByte(bOperationCode % 256) };
            if (HDLUDP.AddBufToSndList(ref Readbuff, 4994,
                device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                 device.DeviceIP, device, true, Readbuff[0], Readbuff[1]))
            {
                //更新数据
                isSaveFilterInfo = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
       
        protected virtual void NotifyPropertyChanged(object property, string propertyName)
        {
            // The event is raised only when a handler is subscribed.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
