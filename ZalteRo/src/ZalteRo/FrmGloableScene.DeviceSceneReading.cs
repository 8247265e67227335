/*
 * Fills the global-scene table in CsConst with one device's level list and time for a given zone
 * and scene. If the zone already holds an entry for that subnet, device and scene, the entry is
 * refreshed from the device model already in memory and nothing is read from the device. Otherwise
 * the device model is found by its online index, its zone data is reloaded when missing or sized
 * for another channel count, the scene is read from the device, and a new entry is appended to the
 * zone. Device models are looked up in the dimmer, relay, DMX, dry-contact and RCU mix-module
 * collections in turn, and only the first collection that holds the index is used. Because the new
 * entry is appended, a second call with the same identifiers takes the refresh path. The method
 * returns false when the global-scene table is empty or a device scene read fails, and true
 * otherwise, including when nothing changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
       /// <summary>
       /// 读取当前通道的灯光状态
       /// </summary>
        public bool ReadOneSceneInfo(byte SubnetID, byte DeviceID, int DeviceType, int MaxChannelCount, string DevicestrIP, byte ZoneID, byte CurSceneID)
        {
            // A null or empty global-scene table returns false before any lookup. Entries are only
            // added to a zone already in the table, so an empty table is never filled by this
            // method.
            if (CsConst.myGloableScene == null || CsConst.myGloableScene.Count == 0) return false;
            // If no zone in the table has this ZoneID, nothing is read or added and the method
            // still returns true. When several zones share the ID, only the first is used, both
            // here and when an entry is appended.
            if (CsConst.myGloableScene.Where(p => p.ZoneID == ZoneID).Count() > 0)
            {
                // An entry matching subnet, device and scene in this zone selects the refresh
                // path, which copies values from the model held in memory without reading the
                // device.
                if (CsConst.myGloableScene.Where(p => p.ZoneID == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == CurSceneID).Count() > 0)
                {
                    GloableScenSceneLevele myModelGloableScenSceneLevele = CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == CurSceneID).FirstOrDefault();
                    // The online list maps the subnet and device address to the index that links
                    // the device to its model in the collections tested below.
                    int DIndex = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).FirstOrDefault().intDIndex;

                    // The collections are tested in turn and only the first one holding the index
                    // is used; if none holds it, the entry keeps its old values.
                    if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        Dimmer myDev = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        // The nested tests guard each step of the lookup: the model has areas, one
                        // area has ZoneID, that area has scenes, and one scene has CurSceneID. If
                        // any test fails the existing entry keeps its old time and levels.
                        if (myDev.Areas != null && myDev.Areas.Count > 0)
                        {
                            if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen != null && myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Count() > 0)
                                {
                                    if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                    {

                                        if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(myDev.intDeviceType))
                                        {
                                            myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                                        }
                                        else
                                        {
                                            myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                                        }
                                        // The entry's level list is replaced by the dimmer scene's
                                        // light list, with no check of its length against
                                        // MaxChannelCount.
                                        myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                        }
                    }
                    else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        Relay myDev = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        if (myDev.Areas != null && myDev.Areas.Count > 0)
                        {
                            if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen != null && myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Count() > 0)
                                {
                                    if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                    {
                                        // For relays both the time and the level list are
                                        // refreshed from the matching scene.
                                        myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                                        myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                        }
                    }
                    else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        DMX myDev = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        if (myDev.Areas != null && myDev.Areas.Count > 0)
                        {
                            if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen != null && myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Count() > 0)
                                {
                                    if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                    {
                                        // DMX models refresh only the level list; the entry's time
                                        // is left as it was.
                                        myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                        }
                    }
                    else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        DryContact myDev = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        if (myDev.Areas != null && myDev.Areas.Count > 0)
                        {
                            if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen != null && myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Count() > 0)
                                {
                                    if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                    {
                                        // Dry contacts, like DMX, refresh only the level list.
                                        myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                        }
                    }
                    else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        LightDeviceWithZoneScene myDev = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        if (myDev.Areas != null && myDev.Areas.Count > 0)
                        {
                            if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen != null && myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Count() > 0)
                                {
                                    if (myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                    {
                                        // RCU mix modules also refresh only the level list, and
                                        // this path applies no channel-count override.
                                        myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // New-entry path: the device index is looked up the same way, the device is
                    // read when needed, and a fresh entry is built and appended to the zone.
                    int DIndex = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).FirstOrDefault().intDIndex;
                    if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        Dimmer myDev = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        // Zone data is reloaded when the areas or the per-channel zone info are
                        // missing, or when the zone info length differs from MaxChannelCount. For
                        // example, info for 12 channels with MaxChannelCount 6 forces ReadZone,
                        // while 6 and 6 keeps the loaded data.
                        if (!(myDev.Areas != null && myDev.arayZoneChnInfo != null) || ((myDev.arayZoneChnInfo != null && myDev.arayZoneChnInfo.Length != MaxChannelCount)))
                        {
                            myDev.ReadZone(SubnetID, DeviceID, DeviceType);
                        }
                        if (myDev.Areas.Count > 0 && myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            // The scene is read only when the model has an area with ZoneID. A
                            // failed read returns false at once and adds no entry. The read must
                            // come before the copies below, which take the scene's values from the
                            // model.
                            if (!myDev.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }
                        // The new entry carries the zone, scene and device identity, so the next
                        // call with the same values finds it and takes the refresh path.
                        GloableScenSceneLevele myModelGloableScenSceneLevele = new GloableScenSceneLevele();
                        myModelGloableScenSceneLevele.ZoneID = ZoneID;
                        myModelGloableScenSceneLevele.SceneID = CurSceneID;
                        myModelGloableScenSceneLevele.SubnetID = SubnetID;
                        myModelGloableScenSceneLevele.DeviceID = DeviceID;
                        myModelGloableScenSceneLevele.DeviceType = DeviceType;
                        // The level list starts as MaxChannelCount zeros, for example eight zero
                        // bytes when MaxChannelCount is 8, until the scene's light list replaces
                        // it.
                        myModelGloableScenSceneLevele.LevelList = new byte[MaxChannelCount].ToList();
                        // DALI dimmer types store the scene's DaLiTime and other dimmers its Time,
                        // so the new entry gets only one of the two values.
                        if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(myDev.intDeviceType))
                        {
                            myModelGloableScenSceneLevele.DaLiTime = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().DaLiTime;
                        }
                        else
                        {
                            myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                        }
                        if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            // Once this replaces the zero list, the entry's length follows the
                            // device scene rather than MaxChannelCount.
                            myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                        };
                        myModelGloableScenSceneLevele.DevicestrIP = DevicestrIP;
                        // The entry goes into the first zone with ZoneID, which the test near the
                        // top has shown to exist.
                        CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myModelGloableScenSceneLevele);
                    }
                    else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        Relay myDev = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        // Relays, DMX, RCU mix modules and dry contacts follow the same reload,
                        // read and build steps as dimmers, but without the DALI time choice.
                        if (!(myDev.Areas != null && myDev.arayZoneChnInfo != null) || ((myDev.arayZoneChnInfo != null && myDev.arayZoneChnInfo.Length != MaxChannelCount)))
                            myDev.ReadZone(SubnetID, DeviceID, DeviceType);
                        if (myDev.Areas.Count > 0 && myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            // A failed read leaves the table unchanged and returns false.
                            if (!myDev.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }

                        GloableScenSceneLevele myModelGloableScenSceneLevele = new GloableScenSceneLevele();
                        myModelGloableScenSceneLevele.ZoneID = ZoneID;
                        myModelGloableScenSceneLevele.SceneID = CurSceneID;
                        myModelGloableScenSceneLevele.SubnetID = SubnetID;
                        myModelGloableScenSceneLevele.DeviceID = DeviceID;
                        myModelGloableScenSceneLevele.DeviceType = DeviceType;
                        myModelGloableScenSceneLevele.LevelList = new byte[MaxChannelCount].ToList();
                        // Here time and levels are set together, and only when the model has an
                        // area with ZoneID. Without one, the entry keeps the zero list and an
                        // unset time.
                        if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                        };
                        myModelGloableScenSceneLevele.DevicestrIP = DevicestrIP;
                        // After the append the method falls through to return true.
                        CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myModelGloableScenSceneLevele);
                    }
                    else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        DMX myDev = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        // The DMX reload test uses the caller's MaxChannelCount unchanged.
                        if (!(myDev.Areas != null && myDev.arayZoneChnInfo != null) || ((myDev.arayZoneChnInfo != null && myDev.arayZoneChnInfo.Length != MaxChannelCount)))
                            myDev.ReadZone(SubnetID, DeviceID, DeviceType);
                        if (myDev.Areas.Count > 0 && myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            if (!myDev.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }

                        GloableScenSceneLevele myModelGloableScenSceneLevele = new GloableScenSceneLevele();
                        myModelGloableScenSceneLevele.ZoneID = ZoneID;
                        myModelGloableScenSceneLevele.SceneID = CurSceneID;
                        myModelGloableScenSceneLevele.SubnetID = SubnetID;
                        myModelGloableScenSceneLevele.DeviceID = DeviceID;
                        myModelGloableScenSceneLevele.DeviceType = DeviceType;
                        myModelGloableScenSceneLevele.LevelList = new byte[MaxChannelCount].ToList();
                        if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            // On this path DMX entries take the scene time as well, although the
                            // refresh path leaves the time alone.
                            myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                        };
                        myModelGloableScenSceneLevele.DevicestrIP = DevicestrIP;
                        CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myModelGloableScenSceneLevele);
                    }
                    else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        // The caller's channel count is overridden for RCU mix modules: 22
                        // channels, or 20 for types in RENVETOMxRCUDevieTypeLists. This has to
                        // happen before the reload test and the zero-level list, since both of
                        // them use it.
                        MaxChannelCount = 22;
                        // For a type in the list, a model whose zone info holds 22 entries is
                        // reloaded, and the new entry starts with 20 zeros instead of 22.
                        if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                            MaxChannelCount = 20;
                        LightDeviceWithZoneScene myDev = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        if (!(myDev.Areas != null && myDev.arayZoneChnInfo != null) || ((myDev.arayZoneChnInfo != null && myDev.arayZoneChnInfo.Length != MaxChannelCount)))
                            myDev.ReadZone(SubnetID, DeviceID, DeviceType);
                        if (myDev.Areas.Count > 0 && myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            if (!myDev.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }

                        GloableScenSceneLevele myModelGloableScenSceneLevele = new GloableScenSceneLevele();
                        myModelGloableScenSceneLevele.ZoneID = ZoneID;
                        myModelGloableScenSceneLevele.SceneID = CurSceneID;
                        myModelGloableScenSceneLevele.SubnetID = SubnetID;
                        myModelGloableScenSceneLevele.DeviceID = DeviceID;
                        myModelGloableScenSceneLevele.DeviceType = DeviceType;
                        // The zero list has 20 or 22 entries depending on the override above, not
                        // on the caller's value.
                        myModelGloableScenSceneLevele.LevelList = new byte[MaxChannelCount].ToList();
                        if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                        {
                            myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                        };
                        myModelGloableScenSceneLevele.DevicestrIP = DevicestrIP;
                        CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myModelGloableScenSceneLevele);

                    }
                    else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        DryContact myDev = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        // Only the dry-contact branch tests the model for null. A null model adds
                        // no entry and still returns true.
                        if (myDev != null)
                        {
                            // Dry contacts are compared against the caller's MaxChannelCount
                            // without any override.
                            if (!(myDev.Areas != null && myDev.arayZoneChnInfo != null) || ((myDev.arayZoneChnInfo != null && myDev.arayZoneChnInfo.Length != MaxChannelCount)))
                                myDev.ReadZone(SubnetID, DeviceID, DeviceType);
                            if (myDev.Areas.Count > 0 && myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (!myDev.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                    return false;
                            }

                            GloableScenSceneLevele myModelGloableScenSceneLevele = new GloableScenSceneLevele();
                            myModelGloableScenSceneLevele.ZoneID = ZoneID;
                            myModelGloableScenSceneLevele.SceneID = CurSceneID;
                            myModelGloableScenSceneLevele.SubnetID = SubnetID;
                            myModelGloableScenSceneLevele.DeviceID = DeviceID;
                            myModelGloableScenSceneLevele.DeviceType = DeviceType;
                            myModelGloableScenSceneLevele.LevelList = new byte[MaxChannelCount].ToList();
                            if (myDev.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                myModelGloableScenSceneLevele.LevelList = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                myModelGloableScenSceneLevele.Time = myDev.Areas.Where(P => P.ID == ZoneID).FirstOrDefault().Scen.Where(p => p.ID == CurSceneID).FirstOrDefault().Time;
                            };
                            myModelGloableScenSceneLevele.DevicestrIP = DevicestrIP;
                            // As in the other branches, the entry is appended to the first zone
                            // with ZoneID.
                            CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myModelGloableScenSceneLevele);
                        }
                    }
                }
            }
            // True covers a refreshed entry, an appended entry, a zone missing from the table, and
            // a device found in none of the collections.
            return true;
        }

    }
}
