/*
 * Holds process-wide static collections, one for each command code or purpose. They buffer
 * received AppSession objects, device lists, raw byte arrays and upgrade progress strings. Because
 * every member is static, all code shares a single instance of each collection without any setup
 * call. The Serializable attribute affects instance fields only, so none of these collections
 * would be serialized with an instance. ClearQueueData is the only method, and it empties the
 * general receive queue under a lock on that queue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.IO.Ports;

namespace DeviceCommon
{
    [Serializable]
    public partial class UDPReceive
    {
        //UDP监听队列
        public static CustomQueue<AppSession> SearchQueue = new CustomQueue<AppSession>();
        //升级过程数据
        public static ObservableCollection<string> OTAProcess = new ObservableCollection<string>();

        /// <summary>
        /// 灯光场景初始化设置IRKey    1154
        /// </summary>
        public static ObservableCollection<AppSession> IniIRKeyQueue = new ObservableCollection<AppSession>();
        /// <summary>
        /// 转发  1801
        /// </summary>
        public static ObservableCollection<AppSession> CMD_1801Queue = new ObservableCollection<AppSession>();
        /// <summary>
        /// 声光探测器设置  数据全部存储方式使用 E5F6
        /// </summary>
        public static CustomQueue<AppSession> CMD_E5F6Queue = new CustomQueue<AppSession>();

        /// <summary>
        /// 远程控制器控制数据 FE04
        /// </summary>
        public static List<DeviceBasic> CMD_FE04Device = new List<DeviceBasic>();
        /// <summary>
        /// 远程控制器状态数据 FE06
        /// </summary>
        public static List<DeviceBasic> CMD_FE06Device = new List<DeviceBasic>();
        /// <summary>
        /// 网关钥匙码设置 E5F8
        /// </summary>
        public static List<DeviceBasic> CMD_E5F8Device = new List<DeviceBasic>();

        /// <summary>
        /// 允许修改信号强度TD_ENC28J60 A008
        /// </summary>
        public static Queue<AppSession> CMD_A008Queue = new Queue<AppSession>();
        /// <summary>
        /// 搜索TD_SCS100LS F006
        /// </summary>
        public static List<AppSession> CMD_F006Queue = new List<AppSession>();
        /// <summary>
        /// 强度回复 A003
        /// </summary>
        public static List<AppSession> CMD_A003Queue = new List<AppSession>();
        /// <summary>
        /// 请求设备模式灯数据 1604
        /// </summary>
        public static ObservableCollection<AppSession> CMD_1604Queue = new ObservableCollection<AppSession>();
        /// <summary>
        /// 灯测试 9984
        /// </summary>
        public static ObservableCollection<AppSession> CMD_9984Queue = new ObservableCollection<AppSession>();
        /// <summary>
        /// 向红外转发器查询温湿度数据 15CE
        /// </summary>
        public static ObservableCollection<AppSession> CMD_15CEQueue = new ObservableCollection<AppSession>();

        /// <summary>
        /// 查询温湿度数据回复 DA3D
        /// </summary>
        public static CustomQueue<AppSession> CMD_DA3DQueue = new CustomQueue<AppSession>();
        /// <summary>
        /// 设置红外转发器红外腺的地址 1617
        /// </summary>
        public static ObservableCollection<AppSession> CMD_1617Queue = new ObservableCollection<AppSession>();
        /// <summary>
        /// 读取红外转发器指定地址红外线的地址 E019
        /// </summary>
        public static ObservableCollection<AppSession> CMD_E019Queue = new ObservableCollection<AppSession>();
        /// <summary>
        /// 读取日历 E54D
        /// </summary>
        public static ObservableCollection<AppSession> CMD_E54DQueue = new ObservableCollection<AppSession>();
        #region //升级相关
        #region //单片机本地升级
        /// <summary>
        /// An ObservableCollection raises CollectionChanged on every add or remove. Bound views and
        /// other subscribers see each change as it happens, on the thread that made it.
        /// </summary>
        public static ObservableCollection<AppSession> LoadStatusQueue = new ObservableCollection<AppSession>();
        #endregion
        #region //OTA升级
        /// <summary>
        /// OTA升级命令  E4F9
        /// </summary>
        public static ObservableCollection<AppSession> CMD_E4F9Queue = new ObservableCollection<AppSession>();
        /// <summary>
        /// 开始返回命令  3389
        /// </summary>
        public static ObservableCollection<AppSession> CMD_3389Quene = new ObservableCollection<AppSession>();
        /// <summary>
        /// 传输内容信息D902
        /// </summary>
        public static ObservableCollection<AppSession> CMD_D902Quene = new ObservableCollection<AppSession>();
        /// <summary>
        /// 传平板APP数据
        /// </summary>
        public static ObservableCollection<AppSession> CMD_D908Quene = new ObservableCollection<AppSession>();
        /// <summary>
        /// 发送NB硬件端更新信息
        /// </summary>
        public static ObservableCollection<AppSession> CMD_D90AQuene = new ObservableCollection<AppSession>();
        /// <summary>
        /// 发送STM32升级的数据
        /// </summary>
        public static ObservableCollection<AppSession> CMD_D91AQuene = new ObservableCollection<AppSession>();
        /// <summary>
        /// 传输内容信息35B2
        /// </summary>
        public static ObservableCollection<AppSession> CMD_35B2Quene = new ObservableCollection<AppSession>();
        /// <summary>
        /// 传输状态信息E441
        /// </summary>
        public static ObservableCollection<AppSession> CMD_E441Quene = new ObservableCollection<AppSession>();
        #endregion
        /// <summary>
        /// 抓包
        /// </summary>
        public static Queue<AppSession> CaptureList = new Queue<AppSession>();
        /// <summary>
        /// 本地数据集合
        /// </summary>
        public static CustomQueue<Byte[]> LocalDataSave = new CustomQueue<byte[]>();
        #endregion
        /// <summary>
        /// 初始化监听
        /// </summary>
        public static ObservableCollection<AppSession> InitializeList = new ObservableCollection<AppSession>();
        /// <summary>
        /// 网关远程激活
        /// </summary>
        public static ObservableCollection<AppSession> GatewayActiveRemote = new ObservableCollection<AppSession>();

        /// <summary>
        /// Like the other static collections, this one keeps its items until code removes them.
        /// Entries build up across the whole process lifetime unless they are cleared or dequeued.
        /// </summary>
        public static ObservableCollection<AppSession> receiveQueueForAudio = new ObservableCollection<AppSession>();

        //窗帘
        public static Queue<AppSession> receiveQueueForCurtain = new Queue<AppSession>();

        //通用接收队列(网关搜索、IP 模块搜索前清空)
        public static Queue<AppSession> receiveQueue = new Queue<AppSession>();

        /// <summary>
        /// 清空通用接收队列
        /// </summary>
        public static void ClearQueueData()
        {
            // The lock excludes only code that also locks the receiveQueue object itself. Code
            // that adds to or dequeues from it without that lock is not held back.
            lock (receiveQueue)
            {
                // Clear drops every queued session and leaves the count at zero. On an already
                // empty queue it changes nothing.
                receiveQueue.Clear();
            }
        }
    }
}
