using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DeviceCommon
{
    /// <summary>
    /// 目标模板里的一个绑定：指向项目中的设备和功能，带自己的控制方式和参数；面板类(空调、
    /// 地热、音乐)的控制按 TargetChooseBitEnable 的位选择，每位的参数在 ChooseBitParam1/2 中。
    /// CommonFunction.GetTargetBindInfo 解包模板时用这些值替换调用者的控制方式和参数。
    /// </summary>
    [Serializable]
    public class BindFunctionInTargetTemplate : INotifyPropertyChanged
    {
        /// <summary>
        /// ID指向ProjectStruct里面的DeviceList List
        /// </summary>
        public Guid DeviceGuid { get; set; }
        /// <summary>
        /// ID指向设备里面的功能
        /// </summary>
        public Guid FunctionGuid { get; set; }
        public string FunctionType { get; set; }
        public CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp { get; set; }

        private byte _Param1;
        public byte Param1
        {
            get { return _Param1; }
            set { _Param1 = value; NotifyPropertyChanged("Param1"); }
        }

        private int _Param2;
        public int Param2
        {
            get { return _Param2; }
            set { _Param2 = value; NotifyPropertyChanged("Param2"); }
        }

        private int _TargetChooseBitEnable;
        /// <summary>
        /// 选中的控制项，每项一位
        /// </summary>
        public int TargetChooseBitEnable
        {
            get { return _TargetChooseBitEnable; }
            set { _TargetChooseBitEnable = value; NotifyPropertyChanged("TargetChooseBitEnable"); }
        }

        /// <summary>
        /// 每个控制项的参数
        /// </summary>
        public List<byte> ChooseBitParam1 = new List<byte>();
        public List<byte> ChooseBitParam2 = new List<byte>();

        /// <summary>
        /// Makes both parameter lists hold at least count entries (new ones 0).
        /// </summary>
        public void SetChooseBitParamCount(int count)
        {
            while (ChooseBitParam1.Count < count) ChooseBitParam1.Add(0);
            while (ChooseBitParam2.Count < count) ChooseBitParam2.Add(0);
            NotifyPropertyChanged("ChooseBitParam");
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
