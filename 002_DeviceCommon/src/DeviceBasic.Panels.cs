namespace DeviceCommon
{
    public partial class DeviceBasic
    {
        /// <summary>
        /// 转发子设备(网关、串口、红外发射等)的属性改变：保留原来的设备作为发送者
        /// </summary>
        protected virtual void NotifyPropertyChanged(DeviceBasic device, object function, object propervalue, string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(device, function, propervalue, propertyName);
            }
        }
    }
}
