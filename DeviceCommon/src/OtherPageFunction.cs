/*
 * Keeps one Other-page function's target type and four parameter bytes, each of which raises a
 * change notification under its own property name when set.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 面板“其他”页的一个功能：目标类型和4个参数
    /// </summary>
    [Serializable]
    public class OtherPageFunction : FunctionBasic
    {
        /// <summary>
        /// Neither constructor sets Type, unlike MusicPanel's Guid constructor.
        /// </summary>
        public OtherPageFunction()
        {
        }
        public OtherPageFunction(Guid guid, Guid project) : base(guid, project)
        {
        }

        /// <summary>
        /// 目标类型
        /// </summary>
        private byte _TargetType;
        public byte TargetType
        {
            get { return _TargetType; }
            // Each setter stores the value first and then calls NotifyPropertyChanged, which it
            // does even when the new value equals the old one.
            set { _TargetType = value; NotifyPropertyChanged(_TargetType, "TargetType"); }
        }
        private byte _Param1;
        public byte Param1
        {
            get { return _Param1; }
            set { _Param1 = value; NotifyPropertyChanged(_Param1, "Param1"); }
        }
        private byte _Param2;
        public byte Param2
        {
            get { return _Param2; }
            set { _Param2 = value; NotifyPropertyChanged(_Param2, "Param2"); }
        }
        private byte _Param3;
        public byte Param3
        {
            get { return _Param3; }
            set { _Param3 = value; NotifyPropertyChanged(_Param3, "Param3"); }
        }
        private byte _Param4;
        public byte Param4
        {
            get { return _Param4; }
            set { _Param4 = value; NotifyPropertyChanged(_Param4, "Param4"); }
        }
    }
}
