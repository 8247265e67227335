/*
 * Keeps a virtual device's function list observable for its owner. Any add, remove or reset of
 * myFunctionBasic raises a "myFunctionBasic" change, and each added FunctionBasic's own changes
 * are passed on under a prefixed name.
 */
using System;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// 虚拟设备：总线上没有对应硬件(例如网关导入的第三方设备)，只有地址和功能列表，
    /// 功能变化通知所属项目
    /// </summary>
    [Serializable]
    public class VirtualDeviceBasic : DeviceBasic
    {
        public VirtualDeviceBasic()
        {
            DeviceAddType = CommonEnum.DeviceAddType.VirtualAdd;
            myFunctionBasic.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                    foreach (var item in e.NewItems)
                        if (item is FunctionBasic)
                            (item as FunctionBasic).PropertyChanged += (obj, value, name) => NotifyPropertyChanged(obj, value, "myFunctionBasic_" + name);
                NotifyPropertyChanged(this, "myFunctionBasic");
            };
        }

        public ObservableCollection<FunctionBasic> myFunctionBasic = new ObservableCollection<FunctionBasic>();
    }
}
