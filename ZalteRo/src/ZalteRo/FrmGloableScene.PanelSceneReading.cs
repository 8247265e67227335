/*
 * Fills one zone's cached per-device scene levels and applies them to the channel controls on a
 * panel. For each scene-view UserChannel, a level record keyed by subnet, device and scene is
 * looked up in the zone's entry of CsConst.myGloableScene. When that record is missing, the device
 * object is found through CsConst.myOnlines and the device collections, its zones are re-read if
 * needed, the scene is read, and a new record is appended. When the record exists, its levels are
 * refreshed from zone data already in memory, with no device read. The first failed scene read
 * stops the walk and returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// 讀取一個場景回路的回路範圍內數值
        /// </summary>
        /// <param name="ZoneID">區域ID</param>
        /// <param name="CurSceneID">場景ID</param>
        /// <param name="MyPanel">自訓通道</param>
        /// <returns></returns>
        public bool ReadOneSceneInfo(byte ZoneID, byte CurSceneID, Panel MyPanel)
        {
            // Walks the controls by index because i also drives the progress value. Progress is
            // reported after every control, including controls that are not UserChannel, but only
            // while CsConst.calculationWorker exists and is busy. i * 100 / Count uses integer
            // division, so 4 controls report 0, 25, 50 and 75, and this loop never reports 100.
            for (int i = 0; i < MyPanel.Controls.Count; i++)
            {
                //判斷是否在場景畫面
                if (MyPanel.Controls[i] is UserChannel && (MyPanel.Controls[i] as UserChannel).isSceneView)
                {
                    // Subnet and device ID together key the device, both against the cached level
                    // records (with the scene ID added) and against the online list.
                    byte bytSub = (MyPanel.Controls[i] as UserChannel).SubnetID;
                    byte bytDev = (MyPanel.Controls[i] as UserChannel).DeviceID;
                    int bytDevType = (MyPanel.Controls[i] as UserChannel).DeviceType;
                    // MaxChannelCount sizes the zero-filled default level list. It is also
                    // compared with the length of the device's zone channel table to decide
                    // whether the zones must be re-read.
                    int bytMaxCount = (MyPanel.Controls[i] as UserChannel).MaxChannelCount;
                    string strIP = (MyPanel.Controls[i] as UserChannel).DevicestrIP;

                    //不存在的，表示還沒抓過，需要讀取
                    if (CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault()
                        .myGloableScenSceneLevele.Where(P => P.SubnetID == bytSub && P.DeviceID == bytDev && P.SceneID == CurSceneID).Count() == 0)
                    {
                        // The online list maps the subnet/device pair to DIndex, and each device
                        // collection below is searched by that index. The lookup expects a
                        // matching online entry to be present.
                        int DIndex = CsConst.myOnlines.Where(P => P.bytSub == bytSub && P.bytDev == bytDev).FirstOrDefault().intDIndex;

                        // The collections are tried in a fixed order: dimmer, relay, DMX, mixed
                        // RCU module, dry contact. Only the first one holding DIndex is used. If
                        // none holds it, no record is added, but the control is still updated at
                        // the end of the loop body.
                        if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            // Zones are re-read when none are loaded, when the zone channel table
                            // is missing, or when its length differs from the control's channel
                            // count. For example, a table of 6 entries against a MaxChannelCount
                            // of 12 triggers ReadZone before the zone check.
                            Dimmer myDevice = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            //有此區域ID在區域內，才讀取
                            if (myDevice.Areas == null || myDevice.arayZoneChnInfo == null || (myDevice.arayZoneChnInfo != null && myDevice.arayZoneChnInfo.Length != bytMaxCount))
                                myDevice.ReadZone(bytSub, bytDev, bytDevType);
                            // The scene is fetched from the device only when ZoneID is among its
                            // zones. A device without that zone skips the read and still gets a
                            // record. Scene 0 is read like any other scene here.
                            if (myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                // A failed scene read aborts the whole call with false. Records
                                // already appended for earlier controls stay cached, and the
                                // remaining controls are neither read nor updated.
                                if (!myDevice.ReadOneSceneInfo(bytSub, bytDev, bytDevType, ZoneID, CurSceneID))
                                    return false;
                            }

                            // The record is appended even when the device lacks this zone. The
                            // next call for the same subnet, device and scene therefore takes the
                            // cached branch instead of querying the device again.
                            GloableScenSceneLevele myGloableScenSceneLevele = new GloableScenSceneLevele();
                            myGloableScenSceneLevele.ZoneID = ZoneID;
                            myGloableScenSceneLevele.SceneID = CurSceneID;
                            myGloableScenSceneLevele.SubnetID = bytSub;
                            myGloableScenSceneLevele.DeviceID = bytDev;
                            myGloableScenSceneLevele.DeviceType = bytDevType;
                            // The default is a zero-filled list of MaxChannelCount bytes, for
                            // example 12 zeros for a 12-channel control. It is kept only when the
                            // device has no such zone.
                            myGloableScenSceneLevele.LevelList = new byte[bytMaxCount].ToList();
                            if (myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                // When the zone exists, the light levels of the scene just read
                                // replace the zero default. The record's length then follows the
                                // device's scene data, not MaxChannelCount.
                                myGloableScenSceneLevele.LevelList = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault()
                                     .Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            }
                            myGloableScenSceneLevele.DevicestrIP = strIP;
                            // Appending to the zone's entry in CsConst.myGloableScene is what
                            // makes the next call for this key take the cached branch. The zone's
                            // entry must already exist for ZoneID.
                            CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault()
                                .myGloableScenSceneLevele.Add(myGloableScenSceneLevele);
                        }
                        else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            // The relay, DMX, mixed RCU module and dry contact paths repeat the
                            // dimmer steps in the same order: find the device, re-read zones if
                            // stale, read the scene if the zone exists, build and append the
                            // record. Only the collection and device class differ, plus the
                            // channel count override for RCU modules.
                            Relay myDevice = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            //有此區域ID在區域內，才讀取
                            if (myDevice.Areas == null || myDevice.arayZoneChnInfo == null || (myDevice.arayZoneChnInfo != null && myDevice.arayZoneChnInfo.Length != bytMaxCount))
                                myDevice.ReadZone(bytSub, bytDev, bytDevType);
                            if (myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (!myDevice.ReadOneSceneInfo(bytSub, bytDev, bytDevType, ZoneID, CurSceneID))
                                    return false;
                            }
                            GloableScenSceneLevele myGloableScenSceneLevele = new GloableScenSceneLevele();
                            myGloableScenSceneLevele.ZoneID = ZoneID;
                            myGloableScenSceneLevele.SceneID = CurSceneID;
                            myGloableScenSceneLevele.SubnetID = bytSub;
                            myGloableScenSceneLevele.DeviceID = bytDev;
                            myGloableScenSceneLevele.DeviceType = bytDevType;
                            myGloableScenSceneLevele.LevelList = new byte[bytMaxCount].ToList();
                            if (myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                myGloableScenSceneLevele.LevelList = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault()
                                      .Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            }
                            myGloableScenSceneLevele.DevicestrIP = strIP;
                            CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault()
                                .myGloableScenSceneLevele.Add(myGloableScenSceneLevele);
                        }
                        else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            DMX myDevice = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            if (myDevice.Areas == null || myDevice.arayZoneChnInfo == null || (myDevice.arayZoneChnInfo != null && myDevice.arayZoneChnInfo.Length != bytMaxCount))
                                myDevice.ReadZone(bytSub, bytDev, bytDevType);
                            if (myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (!myDevice.ReadOneSceneInfo(bytSub, bytDev, bytDevType, ZoneID, CurSceneID))
                                    return false;
                            }
                            GloableScenSceneLevele myGloableScenSceneLevele = new GloableScenSceneLevele();
                            myGloableScenSceneLevele.ZoneID = ZoneID;
                            myGloableScenSceneLevele.SceneID = CurSceneID;
                            myGloableScenSceneLevele.SubnetID = bytSub;
                            myGloableScenSceneLevele.DeviceID = bytDev;
                            myGloableScenSceneLevele.DeviceType = bytDevType;
                            myGloableScenSceneLevele.LevelList = new byte[bytMaxCount].ToList();
                            if (myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                myGloableScenSceneLevele.LevelList = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault()
                                    .Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            }
                            myGloableScenSceneLevele.DevicestrIP = strIP;
                            CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault()
                                .myGloableScenSceneLevele.Add(myGloableScenSceneLevele);
                        }
                        else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            // For mixed RCU modules the control's MaxChannelCount is overridden:
                            // 22 by default, or 20 when the device type is in
                            // RENVETOMxRCUDevieTypeLists. The overridden value sizes the default
                            // list and is what the zone table length is checked against. For
                            // example, a listed type whose table holds 22 entries is compared with
                            // 20 and triggers a zone re-read.
                            bytMaxCount = 22;
                            if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(bytDevType))
                                bytMaxCount = 20;
                            // The mixed RCU module object exposes the same Areas, arayZoneChnInfo,
                            // ReadZone and ReadOneSceneInfo members the other branches use, so the
                            // steps stay identical.
                            LightDeviceWithZoneScene myDevice = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            if (myDevice.Areas == null || myDevice.arayZoneChnInfo == null || (myDevice.arayZoneChnInfo != null && myDevice.arayZoneChnInfo.Length != bytMaxCount))
                                myDevice.ReadZone(bytSub, bytDev, bytDevType);
                            if (myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (!myDevice.ReadOneSceneInfo(bytSub, bytDev, bytDevType, ZoneID, CurSceneID))
                                    return false;
                            }
                            GloableScenSceneLevele myGloableScenSceneLevele = new GloableScenSceneLevele();
                            myGloableScenSceneLevele.ZoneID = ZoneID;
                            myGloableScenSceneLevele.SceneID = CurSceneID;
                            myGloableScenSceneLevele.SubnetID = bytSub;
                            myGloableScenSceneLevele.DeviceID = bytDev;
                            myGloableScenSceneLevele.DeviceType = bytDevType;
                            myGloableScenSceneLevele.LevelList = new byte[bytMaxCount].ToList();
                            if (myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                myGloableScenSceneLevele.LevelList = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault()
                                 .Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            }
                            myGloableScenSceneLevele.DevicestrIP = strIP;
                            CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault()
                                .myGloableScenSceneLevele.Add(myGloableScenSceneLevele);
                        }
                        else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            // Dry contacts come last in this chain. A DIndex found in an earlier
                            // collection never reaches this branch.
                            DryContact myDevice = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            if (myDevice.Areas == null || myDevice.arayZoneChnInfo == null || (myDevice.arayZoneChnInfo != null && myDevice.arayZoneChnInfo.Length != bytMaxCount))
                                myDevice.ReadZone(bytSub, bytDev, bytDevType);
                            if (myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                if (!myDevice.ReadOneSceneInfo(bytSub, bytDev, bytDevType, ZoneID, CurSceneID))
                                    return false;
                            }
                            GloableScenSceneLevele myGloableScenSceneLevele = new GloableScenSceneLevele();
                            myGloableScenSceneLevele.ZoneID = ZoneID;
                            myGloableScenSceneLevele.SceneID = CurSceneID;
                            myGloableScenSceneLevele.SubnetID = bytSub;
                            myGloableScenSceneLevele.DeviceID = bytDev;
                            myGloableScenSceneLevele.DeviceType = bytDevType;
                            myGloableScenSceneLevele.LevelList = new byte[bytMaxCount].ToList();
                            if (myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                myGloableScenSceneLevele.LevelList = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault()
                                  .Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                            }
                            myGloableScenSceneLevele.DevicestrIP = strIP;
                            CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault()
                                .myGloableScenSceneLevele.Add(myGloableScenSceneLevele);
                        }
                    }
                    else
                    {
                        //存在已有的，表示已經抓過了，直接代入這個值
                        GloableScenSceneLevele myGloableScenSceneLevele = CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault()
                        .myGloableScenSceneLevele.Where(P => P.SubnetID == bytSub && P.DeviceID == bytDev && P.SceneID == CurSceneID).FirstOrDefault();
                        // Cached branch: the existing record is refreshed only from zone data the
                        // device object already holds. Nothing is read from the device and false
                        // is never returned here. If the zone or scene is absent, the record keeps
                        // its earlier levels.
                        int DIndex = CsConst.myOnlines.Where(P => P.bytSub == bytSub && P.bytDev == bytDev).FirstOrDefault().intDIndex;

                        // The order differs from the uncached branch: dry contacts are checked
                        // before mixed RCU modules. This matters only if one DIndex appears in
                        // both collections. No channel count override is applied in this branch.
                        if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            // Areas is checked for null here, because this branch never calls
                            // ReadZone and the device may never have loaded its zones.
                            Dimmer myDevice = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            //有此區域ID在區域內，才讀取
                            if (myDevice.Areas != null && myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                GloableSceneOlderModel.ZoneArea myDimmerScene = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault();
                                // Both the zone and the scene ID are checked before the light list
                                // is taken. A scene missing from the device's in-memory data
                                // leaves LevelList as it was.
                                if (myDimmerScene.Scen != null && myDimmerScene.Scen.Count() > 0 && myDimmerScene.Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                {
                                    // The record's level list becomes the light list of the
                                    // matching scene. Its length is whatever the device data
                                    // holds.
                                    myGloableScenSceneLevele.LevelList =
                                        myDimmerScene.Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                }
                            }
                        }
                        else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            Relay myDevice = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            //有此區域ID在區域內，才讀取
                            if (myDevice.Areas != null && myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                GloableSceneOlderModel.ZoneArea myDimmerScene = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault();
                                if (myDimmerScene.Scen != null && myDimmerScene.Scen.Count() > 0 && myDimmerScene.Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                {
                                    myGloableScenSceneLevele.LevelList =
                                        myDimmerScene.Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                }
                            }
                        }
                        else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            DMX myDevice = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            //有此區域ID在區域內，才讀取
                            if (myDevice.Areas != null && myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                GloableSceneOlderModel.ZoneArea myDimmerScene = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault();
                                if (myDimmerScene.Scen != null && myDimmerScene.Scen.Count() > 0 && myDimmerScene.Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                {
                                    myGloableScenSceneLevele.LevelList =
                                        myDimmerScene.Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                }
                            }
                        }
                        else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            DryContact myDevice = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            //有此區域ID在區域內，才讀取
                            if (myDevice.Areas != null && myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                GloableSceneOlderModel.ZoneArea myDimmerScene = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault();
                                if (myDimmerScene.Scen != null && myDimmerScene.Scen.Count() > 0 && myDimmerScene.Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                {
                                    myGloableScenSceneLevele.LevelList =
                                        myDimmerScene.Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                }
                            }
                        }
                        else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            // Mixed RCU modules refresh the same way as the other device kinds.
                            // The 22 or 20 channel override from the uncached branch plays no part
                            // here because no default list is built.
                            LightDeviceWithZoneScene myDevice = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                            //有此區域ID在區域內，才讀取
                            if (myDevice.Areas != null && myDevice.Areas.Count > 0 && myDevice.Areas.Where(P => P.ID == ZoneID).Count() > 0)
                            {
                                GloableSceneOlderModel.ZoneArea myDimmerScene = myDevice.Areas.Where(P => P.ID == ZoneID).FirstOrDefault();
                                if (myDimmerScene.Scen != null && myDimmerScene.Scen.Count() > 0 && myDimmerScene.Scen.Where(P => P.ID == CurSceneID).Count() > 0)
                                {
                                    myGloableScenSceneLevele.LevelList =
                                        myDimmerScene.Scen.Where(P => P.ID == CurSceneID).FirstOrDefault().light;
                                }
                            }
                        }
                    }

                    //如果是場景0不做取值，直接填入0就好了
                    if (CurSceneID == 0)
                        (MyPanel.Controls[i] as UserChannel).setZeroSceneInfo();//設定場景0時的值
                    else
                        (MyPanel.Controls[i] as UserChannel).SetSceneLevel();// 設定場景某個時段的值
                }

                //進度報告用的
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(i * 100 / MyPanel.Controls.Count);
            }
            // Reached only when no scene read failed. By then every scene-view control has had its
            // record added or refreshed before being updated: setZeroSceneInfo for scene 0,
            // SetSceneLevel for any other scene.
            return true;
        }
    }
}
