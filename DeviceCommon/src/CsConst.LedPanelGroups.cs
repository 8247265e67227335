/*
 * Keeps one shared list of panel LED groups, and declares SerializableDictionary, which is a
 * Dictionary subclass marked Serializable that adds no members of its own.
 */
using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 面板 LED 的分组(ZalteRo.GloableSysLedPanelList，CsEventArgs.cs)
    /// </summary>
    public static partial class CsConst
    {
        public static List<ZalteRo.GloableSysLedPanelList> myGloableSysLedPanelList = new List<ZalteRo.GloableSysLedPanelList>();
    }
}

namespace ZalteRo
{
    /// <summary>
    /// 可序列化的字典(GloableSysLedPanelList.mySysList：设备序号 -> 按键号)
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
