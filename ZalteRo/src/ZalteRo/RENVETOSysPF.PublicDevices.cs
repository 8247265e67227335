/*
 * Keeps one device object per DIndex in a shared dictionary, and every helper here locks the
 * dictionary itself. The form-opening handlers store objects with replace on, and later lookups by
 * DIndex or by class read them back. Also prepares empty channel remark arrays for online devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：打开过的设备对象
    /// </summary>
    public static partial class RENVETOSysPF
    {
        #region 打开过的设备
        /// <summary>
        /// 打开过(读过或离线备份过)的设备对象，按 DIndex；FrmDownloadShow 按读写列表里的 DIndex 在这里找设备
        /// </summary>
        public static Dictionary<int, object> myPublicDevices = new Dictionary<int, object>();

        /// <summary>
        /// 设备对象放进公共设备里(isReplace 时同一 DIndex 的旧对象被换掉)
        /// </summary>
        public static void AddBackupsBufferToPublicDevices(object oDevice, string strDevName, int DIndex, bool isReplace, bool bParam2, bool bParam3, int intDeviceType)
        {
            if (oDevice == null) return;
            lock (myPublicDevices)
            {
                // With isReplace false, the first object stored under a DIndex is kept.
                if (isReplace || !myPublicDevices.ContainsKey(DIndex))
                    myPublicDevices[DIndex] = oDevice;
            }
        }

        /// <summary>
        /// 按 DIndex 找打开过的设备对象，没有时为 null
        /// </summary>
        public static object GetPublicDevice(int DIndex)
        {
            lock (myPublicDevices)
            {
                object oDevice;
                return myPublicDevices.TryGetValue(DIndex, out oDevice) ? oDevice : null;
            }
        }

        /// <summary>
        /// 打开过的某类设备(myPublicDevices 里的)：FrmRS232BUSTargets 从中按 DIndex 找它编辑的设备，全局场景窗口的各类设备表
        /// </summary>
        public static List<T> GetPublicDevices<T>() where T : class
        {
            lock (myPublicDevices)
            {
                // OfType also returns subclasses of T, and the list is a copy, so callers can
                // enumerate it without holding the lock.
                return myPublicDevices.Values.OfType<T>().ToList();
            }
        }
        #endregion

        #region 在线设备的通道备注
        /// <summary>
        /// 在线设备(有简易编程参数的)还没有通道备注时，建好备注数组：一个数组，长度是各组里最多的通道数，
        /// 备注都为空(表格显示为未读)，简易编程表格按通道号写进去
        /// </summary>
        public static void IniDeviceChannelRemark()
        {
            foreach (DevOnLine devOnLine in CsConst.myOnlines)
            {
                if (!devOnLine.isHasSimpleDesign) continue;
                if (devOnLine.myEasyDesignChannelRemark != null && devOnLine.myEasyDesignChannelRemark.Count > 0) continue;
                // bytSimpleParam is read as 3-byte groups; a null array, or a length that is not a
                // multiple of 3, skips the device.
                if (devOnLine.bytSimpleParam == null || devOnLine.bytSimpleParam.Length < 3 || devOnLine.bytSimpleParam.Length % 3 != 0) continue;
                int intChannels = 0;
                // The third byte of each group is a channel count and the largest wins: groups
                // ending in 4 and 8 give 8.
                for (int i = 0; i < devOnLine.bytSimpleParam.Length / 3; i++)
                    intChannels = Math.Max(intChannels, devOnLine.bytSimpleParam[2 + i * 3]);
                // Creates one array of that length, with all entries null until the grid writes a
                // remark per channel.
                devOnLine.myEasyDesignChannelRemark = new List<string[]> { new string[intChannels] };
            }
        }
        #endregion
    }
}
