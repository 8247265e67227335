using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DeviceCommon
{
    /// <summary>
    /// One function driven by a target template: the device and function it points at, the action
    /// (PanelControEnumTmp) with its parameters, and for multi-target functions (AC, floor heating,
    /// music) the enabled targets (bit i of TargetChooseBitEnable) with a parameter pair per target
    /// (ChooseBitParam1[i], ChooseBitParam2[i]).
    /// </summary>
    [Serializable]
    public class BindFunctionInTargetTemplate : INotifyPropertyChanged
    {
        /// <summary>
        ///  ID指向设备里面的功能
        /// </summary>
        public Guid FunctionGuid { get; set; }
        /// <summary>
        /// ID指向ProjectStruct里面的DeviceList List
        /// </summary>
        public Guid DeviceGuid { get; set; }
        /// <summary>
        /// 功能类型(GetFunctionBasicByGuid 用)
        /// </summary>
        public string FunctionType { get; set; }

        CommonEnum.InvalidFunctionAndTargetAddDefine _PanelControEnumTmp;
        public CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp
        {
            get { return _PanelControEnumTmp; }
            set { _PanelControEnumTmp = value; NotifyPropertyChanged("PanelControEnumTmp"); }
        }

        int _Param1;
        public int Param1
        {
            get { return _Param1; }
            set { _Param1 = value; NotifyPropertyChanged("Param1"); }
        }

        int _Param2;
        public int Param2
        {
            get { return _Param2; }
            set { _Param2 = value; NotifyPropertyChanged("Param2"); }
        }

        int _TargetChooseBitEnable;
        public int TargetChooseBitEnable
        {
            get { return _TargetChooseBitEnable; }
            set { _TargetChooseBitEnable = value; NotifyPropertyChanged("TargetChooseBitEnable"); }
        }

        /// <summary>
        /// 每个目标的参数1
        /// </summary>
        public List<byte> ChooseBitParam1 { get; set; } = new List<byte>();
        /// <summary>
        /// 每个目标的参数2
        /// </summary>
        public List<byte> ChooseBitParam2 { get; set; } = new List<byte>();

        /// <summary>
        /// Grows both per-target parameter lists with zeros to count entries.
        /// </summary>
        public void SetChooseBitParamCount(int count)
        {
            while (ChooseBitParam1.Count < count) ChooseBitParam1.Add(0);
            while (ChooseBitParam2.Count < count) ChooseBitParam2.Add(0);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
