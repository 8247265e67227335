/*
 * Gives the global scene run-time editor what it needs from device objects. OpenedDevices yields
 * the opened device at a DIndex, but only when that device is of the requested type. ReadZone
 * makes sure every loop from 1 to MaxChannelCount exists on the device before it reads the zone
 * count. SysrunTime finds or creates the scene for a zone, fills it in and writes it back with
 * SaveSceneInfo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEditSceneRunTime : Form
    {
        /// <summary>
        /// 打开过的设备里这个 DIndex 的那个(是 T 类型时)，没有时为空
        /// </summary>
        private static IEnumerable<T> OpenedDevices<T>(int DIndex) where T : class
        {
            // The as-cast turns a device of another type into null, so the sequence has zero or
            // one element and callers need no type check of their own.
            T oDevice = RENVETOSysPF.GetPublicDevice(DIndex) as T;
            if (oDevice != null) yield return oDevice;
        }
    }

    /// <summary>
    /// 全局场景保存运行时间时对有区域和场景的设备(调光、继电器、DMX、干接点等)做的两件事：读区域、写一个场景
    /// </summary>
    public static class GloableSceneDevice
    {
        /// <summary>
        /// 读设备的区域(区域数和各回路所在区域)：区域读只记到已有的回路上，还没有的回路先读出(备注)加上
        /// </summary>
        public static bool ReadZone(this LightDeviceBasic oDevice, byte bytSubnetID, byte bytDeviceID, int wdDeviceType)
        {
            // Loops are numbered from 1. A loop already in myLightDimmerList is skipped; otherwise
            // its remark is read. The first failed read returns false before the zone count is
            // read.
            for (int i = 1; i <= oDevice.MaxChannelCount; i++)
                if (!oDevice.myLightDimmerList.Any(P => P.LoopID == i) && !oDevice.readChannelRemark(true, i)) return false;
            return oDevice.ReadTotalArea();
        }

        /// <summary>
        /// 区 bytZoneID 的场景 bytSceneID 的各回路亮度、运行时间(秒)和 DALI 渐变时间写到设备
        /// </summary>
        public static bool SysrunTime(this LightDeviceBasic oDevice, byte bytSubnetID, byte bytDeviceID, int wdDeviceType, byte bytZoneID, int bytSceneID,
            List<byte> LevelList, int intRunTime, byte bytDALITime = 0)
        {
            // A scene is keyed by zone plus LoopID, which serves as the scene number. When none
            // matches, a new one is added, so the write always has a target.
            LightSceneClass scene = oDevice.myLightSceneClass.FirstOrDefault(p => p.ZoneID == bytZoneID && p.LoopID == bytSceneID);
            if (scene == null)
            {
                scene = new LightSceneClass { ZoneID = bytZoneID, LoopID = bytSceneID };
                oDevice.myLightSceneClass.Add(scene);
            }
            // The brightness list is replaced, not merged: after a LevelList of three bytes the
            // scene holds exactly those three.
            scene.SceneBrightnessList.Clear();
            foreach (byte bytLevel in LevelList)
                scene.SceneBrightnessList.Add(bytLevel);
            scene.SceneRunTime = intRunTime;
            scene.DALIRunTime = bytDALITime;
            // Both save flags are raised on this scene object only; scenes not touched here keep
            // their flags as they were.
            scene.isSaveSceneRunningTime = true;
            scene.isSaveSceneLightBrightness = true;
            return oDevice.SaveSceneInfo(DeviceBasic.DeviceReadPageDefine.Scene, 0);
        }
    }
}
