/*
 * Holds light-device settings (zone remarks, custom dimming curves and relay current detection) as
 * serializable objects that raise PropertyChanged. Each setter stores the new value first and then
 * notifies, so handlers already read the new value. The curve also turns any change to its point
 * collection into a CurveData notification, so adding or replacing a point is reported like a
 * property change.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DeviceCommon
{
    /// <summary>
    /// 灯光设备一个区域的备注(总线上20字节)
    /// </summary>
    [Serializable]
    public class ZoneRemark : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 区域备注
        /// </summary>
        private string _Remark = "";
        public string Remark
        {
            get { return _Remark; }
            // Setting Remark does not touch isSaveRemark; that flag changes only when it is
            // assigned directly.
            set { _Remark = value; NotifyPropertyChanged("Remark"); }
        }
        public bool isSaveRemark { get; set; }

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 一条自定义调光曲线：编号(从1开始)和101个点(0-100%对应的输出值)，总线上分两段读写
    /// </summary>
    [Serializable]
    public class DimmingCurveSetting : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public DimmingCurveSetting()
        {
            // CurveData is a field initializer, so it already exists when this runs. Only this
            // first collection is subscribed: if a new collection is assigned to the field, its
            // changes raise no notification.
            CurveData.CollectionChanged += (sender, e) => NotifyPropertyChanged("CurveData");
        }

        /// <summary>
        /// 曲线编号
        /// </summary>
        private byte _ID;
        public byte ID
        {
            get { return _ID; }
            set { _ID = value; NotifyPropertyChanged("ID"); }
        }
        /// <summary>
        /// This is a public field rather than a property, so assigning a new collection to it
        /// raises no notification of its own.
        /// </summary>
        public ObservableCollection<byte> CurveData = new ObservableCollection<byte>();
        public bool isSaveCurve { get; set; }

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 继电器回路电流检测设置；设置改变时通知所属设备
    /// </summary>
    [Serializable]
    public class RelayCurrentDetection : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
