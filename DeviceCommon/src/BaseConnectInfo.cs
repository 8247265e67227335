using System;
using System.Net.NetworkInformation;
using CommonUserControl;

namespace DeviceCommon
{
    /// <summary>
    /// Plain state record for one sub relay. Every member stays at zero, false or null until it is
    /// set.
    /// </summary>
    [Serializable]
    public class BaseConnectInfo
    {
        /// <summary>
        /// 副ID
        /// </summary>
        public byte ID { get; set; }
        /// <summary>
        /// 副中继型号（普通或者调光）
        /// </summary>
        public BaseType myBaseType { get; set; }
        /// <summary>
        /// 副中继连接状态
        /// </summary>
        public bool isConnected { get; set; }
        /// <summary>
        /// 通道数量
        /// </summary>
        public byte ChannelCount { get; set; }
        /// <summary>
        /// 副中继MAC
        /// </summary>
        public string MAC { get; set; }
        public BaseConnectInfo() { }
    }
}
