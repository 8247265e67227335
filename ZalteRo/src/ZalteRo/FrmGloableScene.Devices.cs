/*
 * Maps the names the global scene window uses onto the opened device objects, through C# extension
 * members. Static device tables on CsConst become views over RENVETOSysPF's opened devices.
 * Function, device and light-device objects gain ID, Remark, DIndex and Areas. Areas builds new
 * ZoneArea and ZoneScene objects on every read and copies the brightness lists, so edits to what
 * it returns do not reach the device. The only state kept here is the static list behind
 * myGloableScene, shared by every caller for the life of the process.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 全局场景窗口按旧的设备模型写成(CsConst.myDimmers 等设备表，设备的 Areas/Chans/arayZoneChnInfo，
    /// readChannelRemark、ReadOneSceneInfo、SysSceneRemark)；这里把这些名字接到现在的设备对象上：
    /// 打开过的设备(RENVETOSysPF.myPublicDevices)，回路 myLightDimmerList，区域 TotalArea/myZoneRemark，
    /// 场景 myLightSceneClass 及其读写。回路、区域表、回路备注和场景的读写(Chans、arayZoneChnInfo、readChannelRemark ...)、
    /// 面板按键 PanelKey/MyKeys 和干接点输入 MSKeys 是 DeviceCommon 那些类自己的成员(*.OlderNames.cs)；这里留下要用到本程序的
    /// 设备表或 ZalteRo 类型的：设备表、设备的 DIndex、区域 Areas、功能的 ID/Remark。
    /// </summary>
    public static class GloableSceneOlderModel
    {
        /// <summary>全局场景(每个区域号一个)</summary>
        private static List<GloableScen> myGloableSceneList = new List<GloableScen>();

        /// <summary>区域：区域号、备注和读过的场景</summary>
        public class ZoneArea
        {
            public byte ID;
            public string Remark = "";
            public List<ZoneScene> Scen = new List<ZoneScene>();
        }

        /// <summary>区域里的一个场景：场景号、备注、运行时间(秒)、DALI 渐变时间和各回路亮度</summary>
        public class ZoneScene
        {
            public int ID;
            public string Remark = "";
            public int Time;
            public byte DaLiTime;
            public List<byte> light = new List<byte>();
        }

        /// <summary>
        /// Members of this block are static on CsConst, so code written as CsConst.myDimmers reads
        /// the opened-device table.
        /// </summary>
        extension(CsConst)
        {
            // Every read returns the same static list, so entries added or removed through it
            // persist across windows.
            public static List<GloableScen> myGloableScene => myGloableSceneList;
            public static List<Dimmer> myDimmers => RENVETOSysPF.GetPublicDevices<Dimmer>();
            public static List<Relay> myRelays => RENVETOSysPF.GetPublicDevices<Relay>();
            public static List<DMX> myDmxs => RENVETOSysPF.GetPublicDevices<DMX>();
            public static List<PanelBasic> myPanels => RENVETOSysPF.GetPublicDevices<PanelBasic>();
            public static List<EnviroPanel> myEnviroPanels => RENVETOSysPF.GetPublicDevices<EnviroPanel>();
            public static List<Logic> myLogics => RENVETOSysPF.GetPublicDevices<Logic>();
            public static List<DryContact> myDrys => RENVETOSysPF.GetPublicDevices<DryContact>();
            /// <summary>其余带区域和场景的设备(RCU 混合模块)</summary>
            public static List<LightDeviceWithZoneScene> myRcuMixModules => RENVETOSysPF.GetPublicDevices<LightDeviceWithZoneScene>()
                .Where(P => !(P is Dimmer || P is Relay || P is DMX || P is DryContact)).ToList();
        }

        extension(FunctionBasic oChannel)
        {
            // ID and Remark are aliases of LoopID and Name; setting Remark renames the function
            // object itself.
            public int ID => oChannel.LoopID;
            public string Remark { get => oChannel.Name; set => oChannel.Name = value; }
        }

        /// <summary>
        /// DIndex scans the opened-device dictionary for this exact instance; a device not in it
        /// yields 0, the default key.
        /// </summary>
        extension(DeviceBasic oDevice)
        {
            /// <summary>设备在打开过的设备表里的序号(对应 DevOnLine.intDIndex)</summary>
            public int DIndex => RENVETOSysPF.myPublicDevices.Where(P => P.Value == oDevice).Select(P => P.Key).FirstOrDefault();
            public string DevicestrIP => oDevice.DeviceIP;
            public int intDeviceType => oDevice.DeviceType;
        }

        extension(LightDeviceBasic oDevice)
        {

            /// <summary>区域 1..TotalArea 及读过的场景；没读过区域时为空</summary>
            public List<ZoneArea> Areas
            {
                get
                {
                    // No loops read yet is taken to mean the zones were never read, so callers get
                    // null rather than an empty list and must check for it.
                    if (oDevice.myLightDimmerList.Count == 0) return null;
                    List<ZoneArea> Areas = new List<ZoneArea>();
                    // Zone numbers run from 1 to TotalArea: a TotalArea of 3 gives zones 1, 2 and
                    // 3 even if no scene was read for one of them.
                    for (byte bytZoneID = 1; bytZoneID <= oDevice.TotalArea; bytZoneID++)
                    {
                        ZoneArea oArea = new ZoneArea { ID = bytZoneID };
                        // Remarks are taken by position, zone n from index n-1. A shorter list
                        // leaves the later zones blank: two remarks and three zones leave zone 3
                        // without a remark.
                        if (oDevice.myZoneRemark.Count >= bytZoneID) oArea.Remark = oDevice.myZoneRemark[bytZoneID - 1].Remark;
                        // Only scenes already present in myLightSceneClass for this zone are
                        // listed; their brightness list is copied with ToList.
                        foreach (LightSceneClass oScene in oDevice.myLightSceneClass.Where(P => P.ZoneID == bytZoneID))
                            oArea.Scen.Add(new ZoneScene
                            {
                                ID = oScene.LoopID, Remark = oScene.Name, Time = oScene.SceneRunTime, DaLiTime = oScene.DALIRunTime,
                                light = oScene.SceneBrightnessList.ToList()
                            });
                        Areas.Add(oArea);
                    }
                    return Areas;
                }
            }
        }
    }
}
