/*
 * Serializable panel and device-kind records, with one static list of panels shared by all code
 * and a settable current panel.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    [Serializable]
    public class YIPanel : Common
    {
        public byte SubnetID;
        public byte DeviceID;
        public string Name = "";
        public ModuleType Type = ModuleType.YIPanel;
        public List<DeviceIfon> DeviceTypeList = new List<DeviceIfon>();

        public static List<YIPanel> yIPaneList;
        static YIPanel()
        {
            // The new list is empty, so the check passes and the list starts with one panel at
            // subnet 3, device 1.
            yIPaneList = new List<YIPanel>();
            if (yIPaneList.Count == 0)
            {
                yIPaneList.Add(new YIPanel() { SubnetID = 3, DeviceID = 1, Name = "毅面板" });
            }
        }
        /// <summary>
        /// Not assigned here, so it stays null until set.
        /// </summary>
        public static YIPanel Current { get; set; }
    }

    [Serializable]
    public class DeviceIfon
    {

        public byte largeclass;        //大类
        public byte subclass;       //小类
        public byte channelnumber;     //通道数

        public DeviceIfon() { }
    }
}
