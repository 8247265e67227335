/*
 * Builds the shared global-scene table from the zone layout of one device, identified by subnet
 * and device ID. The method finds that device among the online zone-capable modules and locates
 * its model object in one of five device collections. It asks the model to read its zones, then
 * merges each zone into CsConst.myGloableScene, creating a scene per zone ID when none exists. For
 * every channel mapped to a zone it records a channel entry, first reading the channel's remark
 * from the device when the model does not hold that channel yet. Progress goes through
 * CsConst.calculationWorker while that worker is busy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Returns false as soon as a zone read or a channel remark read reports failure. Otherwise
        /// it returns true, including when the IDs match no online entry, the entry is in none of
        /// the five collections, or an exception stops the scan part way. Changes made before a
        /// failure stay in the scene list, except that a newly created scene is only added after
        /// all its channels were handled.
        /// </summary>
        public bool readZoneInfo(byte bytSubnetID, byte bytDeviceID)
        {
            // The try wraps the whole scan, device reads included; the catch at the end decides
            // what an exception does to the result.
            try
            {
                // Holds every online device whose type is in one of the five zone-capable type
                // lists, whatever its subnet and device ID; its length is the denominator of the
                // progress percentage.
                List<DevOnLine> zoneDEVlines;//可用区域模块
                // Every scene's channel list is emptied, including scenes whose zones came from
                // other devices, while the scenes themselves and their zone remark lists are kept.
                // After this call, the channel lists hold only channels read in this call.
                for (int j = 0; j < CsConst.myGloableScene.Count; j++)
                {
                    if (CsConst.myGloableScene[j].myGloableScenChannelList.Count > 0)
                    {
                        CsConst.myGloableScene[j].myGloableScenChannelList.Clear();//不必要
                    }
                }
                // The last type list sits outside the inner parentheses, but every term is joined
                // with ||, so a device qualifies when its DeviceType appears in any of the five
                // lists.
                zoneDEVlines = CsConst.myOnlines.Where(P => (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(P.DeviceType)
                                                                || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(P.DeviceType)
                                                                || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(P.DeviceType)
                                                                || MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(P.DeviceType))
                                                                || HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(P.DeviceType)).ToList();
                // Counts matched online entries for the progress report. It is a byte, but
                // numZoneDEV * 100 is computed in int, so the product itself does not wrap.
                byte numZoneDEV = 0;
                // The full zone-capable list is walked and filtered inside the loop, so the
                // subnet/device pair chooses which entries are read while the whole list length
                // still drives the percentage.
                foreach (DevOnLine temp in zoneDEVlines)
                {
                    // Both IDs must match. If the online list holds the same pair more than once,
                    // each such entry is read in turn and merged into the same scenes.
                    if (temp.bytSub == bytSubnetID && temp.bytDev == bytDeviceID)
                    {
                        // The model is found by DIndex, tried in a fixed order: dimmers, relays,
                        // DMX, mixed RCU modules, then dry contacts. The first collection holding
                        // that DIndex wins, and the later ones are not checked.
                        if (CsConst.myDimmers.Where(P => P.DIndex == temp.intDIndex).Count() > 0)
                        {
                            Dimmer myDimmer = CsConst.myDimmers.Where(P => P.DIndex == temp.intDIndex).FirstOrDefault();
                            // ReadZone is called before Areas and arayZoneChnInfo are used below.
                            // A false result ends the method with false before any remark or
                            // channel entry is added for this device.
                            if (!myDimmer.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                            {
                                return false;
                            }
                            // Each area joins, or starts, the global scene whose ZoneID equals the
                            // area ID, so areas with the same ID on different devices end up in
                            // one scene.
                            foreach (GloableSceneOlderModel.ZoneArea areaTmp in myDimmer.Areas)
                            {
                                GloableScen gloableScenTmp = null;
                                //判断是否存在场景
                                bool isNewScenAdd = true;
                                // Scenes are matched on ZoneID alone; if several share an ID,
                                // FirstOrDefault takes the first one.
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    isNewScenAdd = false;
                                    gloableScenTmp = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    //判断是否存在内存集
                                    if (gloableScenTmp.myZoneRemarkList.Where(P => P.ZoneID == areaTmp.ID && P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev).Count() <= 0)
                                    {
                                        // One remark entry is kept per zone, subnet and device, so
                                        // a device joining an existing zone is listed once even
                                        // across repeated calls. ZoneRemark starts as an empty
                                        // string.
                                        ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                        newZoneRemarkTemp.SubnetID = temp.bytSub;
                                        newZoneRemarkTemp.DeviceID = temp.bytDev;
                                        newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                        newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                        newZoneRemarkTemp.ZoneRemark = "";
                                        gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                    }
                                }
                                else
                                {
                                    // The new scene gets its first remark entry now, but it joins
                                    // CsConst.myGloableScene only after its channels are filled,
                                    // under isNewScenAdd below.
                                    gloableScenTmp = new GloableScen();
                                    gloableScenTmp.ZoneID = areaTmp.ID;
                                    ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                    newZoneRemarkTemp.SubnetID = temp.bytSub;
                                    newZoneRemarkTemp.DeviceID = temp.bytDev;
                                    newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                    newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                    newZoneRemarkTemp.ZoneRemark = "";
                                    gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                }
                                // arayZoneChnInfo holds one zone ID per channel slot, and this
                                // collects the zero-based slots whose value equals the area ID.
                                // For example, {1,1,2,0} with area 1 gives slots 0 and 1, which
                                // become channels 1 and 2. Area 2 gives slot 2, which becomes
                                // channel 3.
                                List<int> ChannelList = myDimmer.arayZoneChnInfo.ToList().Select((n, i) => new { Value = n, Index = i })
                                    .Where(a => a.Value == areaTmp.ID).Select(b => b.Index).ToList();
                                for (byte i = 0; i < ChannelList.Count; i++)
                                {
                                    bool isNewAdd = true;
                                    if (gloableScenTmp.myGloableScenChannelList.Count > 0)
                                    {
                                        // A channel is skipped when this scene already has the
                                        // same subnet, device and one-based channel number. That
                                        // happens when the online list repeats a device or when
                                        // two areas of a device share one ID.
                                        if (gloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.ChannleID == Convert.ToByte(ChannelList[i] + 1)).Count() > 0)
                                        {
                                            isNewAdd = false;
                                        }
                                    }
                                    if (isNewAdd)
                                    {
                                        //没有读取过的添加新的通道
                                        GloableScenChannelList GloableScenChannelTmp = new GloableScenChannelList();
                                        GloableScenChannelTmp.SubnetID = temp.bytSub;
                                        GloableScenChannelTmp.DeviceID = temp.bytDev;
                                        GloableScenChannelTmp.DeviceType = temp.DeviceType;
                                        GloableScenChannelTmp.ZoneID = areaTmp.ID;
                                        GloableScenChannelTmp.DevicestrIP = myDimmer.DevicestrIP;
                                        // The slot index plus one is the channel number.
                                        // Convert.ToByte throws OverflowException for a result
                                        // above 255, and the outer catch then turns that into a
                                        // return of true.
                                        GloableScenChannelTmp.ChannleID = Convert.ToByte(ChannelList[i] + 1);
                                        // The remark is read from the device only when the model's
                                        // Chans is null, empty or lacks this channel number.
                                        // Otherwise no read is made for this channel.
                                        if (myDimmer.Chans == null || myDimmer.Chans.Count == 0 || myDimmer.Chans.Where(P => P.ID == GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            // A failed read returns false at once. A scene created
                                            // in this pass is then left out of the global list,
                                            // but an existing scene keeps the channels added to it
                                            // so far.
                                            if (!myDimmer.readChannelRemark(true, true, GloableScenChannelTmp.ChannleID))  //读取通道
                                            {
                                                return false;
                                            }
                                        }
                                        // Every dimmer channel is stored as type 0. The relay
                                        // branch stores 1, and the RCU and dry-contact branches
                                        // store 1 except for a few fixed channel numbers.
                                        GloableScenChannelTmp.ChannelType = 0;//0表示是通道入集
                                        gloableScenTmp.myGloableScenChannelList.Add(GloableScenChannelTmp);//通道表
                                    }
                                }
                                // Adding the new scene only here means one whose reads failed
                                // above never reaches the global list.
                                if (isNewScenAdd)
                                {
                                    CsConst.myGloableScene.Add(gloableScenTmp);
                                }
                            }

                        }
                        else if (CsConst.myRelays.Where(P => P.DIndex == temp.intDIndex).Count() > 0)
                        {
                            // The relay branch performs the same merge as the dimmer branch,
                            // reading remarks through Chans with the same three-argument call;
                            // only the stored channel type differs.
                            Relay myDimmer = CsConst.myRelays.Where(P => P.DIndex == temp.intDIndex).FirstOrDefault();
                            if (!myDimmer.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                            {
                                return false;
                            }
                            // Zone and remark handling below is the same as for dimmers: match on
                            // ZoneID, add one remark entry per device and zone.
                            foreach (GloableSceneOlderModel.ZoneArea areaTmp in myDimmer.Areas)
                            {
                                GloableScen gloableScenTmp = null;
                                //判断是否存在场景
                                bool isNewScenAdd = true;
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    isNewScenAdd = false;
                                    gloableScenTmp = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    //判断是否存在内存集
                                    if (gloableScenTmp.myZoneRemarkList.Where(P => P.ZoneID == areaTmp.ID && P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev).Count() <= 0)
                                    {
                                        ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                        newZoneRemarkTemp.SubnetID = temp.bytSub;
                                        newZoneRemarkTemp.DeviceID = temp.bytDev;
                                        newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                        newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                        newZoneRemarkTemp.ZoneRemark = "";
                                        gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                    }
                                }
                                else
                                {
                                    gloableScenTmp = new GloableScen();
                                    gloableScenTmp.ZoneID = areaTmp.ID;
                                    ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                    newZoneRemarkTemp.SubnetID = temp.bytSub;
                                    newZoneRemarkTemp.DeviceID = temp.bytDev;
                                    newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                    newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                    newZoneRemarkTemp.ZoneRemark = "";
                                    gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                }
                                // Same slot-to-zone mapping: slot n whose value equals the area ID
                                // becomes channel n + 1.
                                List<int> ChannelList = myDimmer.arayZoneChnInfo.ToList().Select((n, i) => new { Value = n, Index = i })
                                    .Where(a => a.Value == areaTmp.ID).Select(b => b.Index).ToList();
                                for (byte i = 0; i < ChannelList.Count; i++)
                                {
                                    bool isNewAdd = true;
                                    if (gloableScenTmp.myGloableScenChannelList.Count > 0)
                                    {
                                        if (gloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.ChannleID == Convert.ToByte(ChannelList[i] + 1)).Count() > 0)
                                        {
                                            isNewAdd = false;
                                        }
                                    }
                                    if (isNewAdd)
                                    {
                                        //没有读取过的添加新的通道
                                        GloableScenChannelList GloableScenChannelTmp = new GloableScenChannelList();
                                        GloableScenChannelTmp.SubnetID = temp.bytSub;
                                        GloableScenChannelTmp.DeviceID = temp.bytDev;
                                        GloableScenChannelTmp.DeviceType = temp.DeviceType;
                                        GloableScenChannelTmp.ZoneID = areaTmp.ID;
                                        GloableScenChannelTmp.DevicestrIP = myDimmer.DevicestrIP;
                                        GloableScenChannelTmp.ChannleID = Convert.ToByte(ChannelList[i] + 1);
                                        // As with dimmers, a read happens only when Chans is null,
                                        // empty or lacks this channel number.
                                        if (myDimmer.Chans == null || myDimmer.Chans.Count == 0 || myDimmer.Chans.Where(P => P.ID == GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            if (!myDimmer.readChannelRemark(true, true, GloableScenChannelTmp.ChannleID))  //读取通道
                                            {
                                                return false;
                                            }
                                        }
                                        // Relay channels are all stored as type 1, unlike dimmer
                                        // and DMX channels.
                                        GloableScenChannelTmp.ChannelType = 1;
                                        gloableScenTmp.myGloableScenChannelList.Add(GloableScenChannelTmp);//通道表
                                    }
                                }
                                if (isNewScenAdd)
                                {
                                    CsConst.myGloableScene.Add(gloableScenTmp);
                                }
                            }

                        }
                        else if (CsConst.myDmxs.Where(P => P.DIndex == temp.intDIndex).Count() > 0)
                        {
                            // The DMX branch matches the dimmer branch and stores type 0 for every
                            // channel. Channel numbers here go through Convert.ToInt32 instead of
                            // Convert.ToByte, so slot indices above 254 do not throw in this
                            // branch.
                            DMX myDimmer = CsConst.myDmxs.Where(P => P.DIndex == temp.intDIndex).FirstOrDefault();
                            if (!myDimmer.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                            {
                                return false;
                            }
                            // Areas from the DMX model merge into scenes by ZoneID exactly as in
                            // the branches above.
                            foreach (GloableSceneOlderModel.ZoneArea areaTmp in myDimmer.Areas)
                            {
                                GloableScen gloableScenTmp = null;
                                //判断是否存在场景
                                bool isNewScenAdd = true;
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    isNewScenAdd = false;
                                    gloableScenTmp = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    //判断是否存在内存集
                                    if (gloableScenTmp.myZoneRemarkList.Where(P => P.ZoneID == areaTmp.ID && P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev).Count() <= 0)
                                    {
                                        ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                        newZoneRemarkTemp.SubnetID = temp.bytSub;
                                        newZoneRemarkTemp.DeviceID = temp.bytDev;
                                        newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                        newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                        newZoneRemarkTemp.ZoneRemark = "";
                                        gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                    }
                                }
                                else
                                {
                                    gloableScenTmp = new GloableScen();
                                    gloableScenTmp.ZoneID = areaTmp.ID;
                                    ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                    newZoneRemarkTemp.SubnetID = temp.bytSub;
                                    newZoneRemarkTemp.DeviceID = temp.bytDev;
                                    newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                    newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                    newZoneRemarkTemp.ZoneRemark = "";
                                    gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                }
                                List<int> ChannelList = myDimmer.arayZoneChnInfo.ToList().Select((n, i) => new { Value = n, Index = i })
                                    .Where(a => a.Value == areaTmp.ID).Select(b => b.Index).ToList();
                                for (byte i = 0; i < ChannelList.Count; i++)
                                {
                                    bool isNewAdd = true;
                                    if (gloableScenTmp.myGloableScenChannelList.Count > 0)
                                    {
                                        // The duplicate test uses the same Int32 conversion as the
                                        // stored number, so both sides compare the same value.
                                        if (gloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.ChannleID == Convert.ToInt32(ChannelList[i] + 1)).Count() > 0)
                                        {
                                            isNewAdd = false;
                                        }
                                    }
                                    if (isNewAdd)
                                    {
                                        //没有读取过的添加新的通道
                                        GloableScenChannelList GloableScenChannelTmp = new GloableScenChannelList();
                                        GloableScenChannelTmp.SubnetID = temp.bytSub;
                                        GloableScenChannelTmp.DeviceID = temp.bytDev;
                                        GloableScenChannelTmp.DeviceType = temp.DeviceType;
                                        GloableScenChannelTmp.ZoneID = areaTmp.ID;
                                        GloableScenChannelTmp.DevicestrIP = myDimmer.DevicestrIP;
                                        GloableScenChannelTmp.ChannleID = Convert.ToInt32(ChannelList[i] + 1);
                                        // A remark is read only for channel numbers the model's
                                        // Chans does not already hold.
                                        if (myDimmer.Chans == null || myDimmer.Chans.Count == 0 || myDimmer.Chans.Where(P => P.ID == GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            if (!myDimmer.readChannelRemark(true, true, GloableScenChannelTmp.ChannleID))  //读取通道
                                            {
                                                return false;
                                            }
                                        }
                                        // Type 0 for every DMX channel, the same as dimmers.
                                        GloableScenChannelTmp.ChannelType = 0;//0表示是通道入集
                                        gloableScenTmp.myGloableScenChannelList.Add(GloableScenChannelTmp);//通道表
                                    }
                                }
                                if (isNewScenAdd)
                                {
                                    CsConst.myGloableScene.Add(gloableScenTmp);
                                }
                            }
                        }
                        else if (CsConst.myRcuMixModules.Where(P => P.DIndex == temp.intDIndex).Count() > 0)
                        {
                            // In the mixed RCU module branch, the model keeps its channels in
                            // ChnList rather than Chans, and readChannelRemark is called with one
                            // flag and the channel number instead of two flags.
                            LightDeviceWithZoneScene myDimmer = CsConst.myRcuMixModules.Where(P => P.DIndex == temp.intDIndex).FirstOrDefault();
                            if (!myDimmer.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                            {
                                return false;
                            }
                            // Zones merge into scenes by ZoneID, and remark entries are added per
                            // device, as in the other branches.
                            foreach (GloableSceneOlderModel.ZoneArea areaTmp in myDimmer.Areas)
                            {
                                GloableScen gloableScenTmp = null;
                                //判断是否存在场景
                                bool isNewScenAdd = true;
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    isNewScenAdd = false;
                                    gloableScenTmp = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    //判断是否存在内存集
                                    if (gloableScenTmp.myZoneRemarkList.Where(P => P.ZoneID == areaTmp.ID && P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev).Count() <= 0)
                                    {
                                        ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                        newZoneRemarkTemp.SubnetID = temp.bytSub;
                                        newZoneRemarkTemp.DeviceID = temp.bytDev;
                                        newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                        newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                        newZoneRemarkTemp.ZoneRemark = "";
                                        gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                    }
                                }
                                else
                                {
                                    gloableScenTmp = new GloableScen();
                                    gloableScenTmp.ZoneID = areaTmp.ID;
                                    ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                    newZoneRemarkTemp.SubnetID = temp.bytSub;
                                    newZoneRemarkTemp.DeviceID = temp.bytDev;
                                    newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                    newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                    newZoneRemarkTemp.ZoneRemark = "";
                                    gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                }
                                // Slot-to-channel mapping as above; a slot whose value matches no
                                // area is never turned into a channel.
                                List<int> ChannelList = myDimmer.arayZoneChnInfo.ToList().Select((n, i) => new { Value = n, Index = i })
                                    .Where(a => a.Value == areaTmp.ID).Select(b => b.Index).ToList();
                                for (byte i = 0; i < ChannelList.Count; i++)
                                {
                                    bool isNewAdd = true;
                                    if (gloableScenTmp.myGloableScenChannelList.Count > 0)
                                    {
                                        if (gloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.ChannleID == Convert.ToByte(ChannelList[i] + 1)).Count() > 0)
                                        {
                                            isNewAdd = false;
                                        }
                                    }
                                    if (isNewAdd)
                                    {
                                        //没有读取过的添加新的通道
                                        GloableScenChannelList GloableScenChannelTmp = new GloableScenChannelList();
                                        GloableScenChannelTmp.SubnetID = temp.bytSub;
                                        GloableScenChannelTmp.DeviceID = temp.bytDev;
                                        GloableScenChannelTmp.DeviceType = temp.DeviceType;
                                        GloableScenChannelTmp.ZoneID = areaTmp.ID;
                                        GloableScenChannelTmp.DevicestrIP = myDimmer.DevicestrIP;
                                        GloableScenChannelTmp.ChannleID = Convert.ToByte(ChannelList[i] + 1);
                                        // The check runs against ChnList: a remark read happens
                                        // only when that list is null, empty or lacks the channel
                                        // number.
                                        if (myDimmer.ChnList == null || myDimmer.ChnList.Count == 0 || myDimmer.ChnList.Where(P => P.ID == GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            // A failed read returns false immediately, with the
                                            // same effect on new and existing scenes as in the
                                            // dimmer branch.
                                            if (!myDimmer.readChannelRemark(true, GloableScenChannelTmp.ChannleID))  //读取通道
                                            {
                                                return false;
                                            }
                                        }
                                        GloableScenChannelTmp.ChannelType = 1;//1表示是MHRCU带区域
                                        // The condition reads as (18 <= ID <= 20) or ID == 21, so
                                        // channels 18, 19, 20 and 21 are stored as type 0. All
                                        // other channels on this module keep type 1; for example,
                                        // channel 5 stays 1 and channel 19 becomes 0.
                                        if (GloableScenChannelTmp.ChannleID >= 18 && GloableScenChannelTmp.ChannleID <= 20 || GloableScenChannelTmp.ChannleID == 21)
                                        {
                                            GloableScenChannelTmp.ChannelType = 0;//0表示是通道入集
                                        }
                                        gloableScenTmp.myGloableScenChannelList.Add(GloableScenChannelTmp);//通道表
                                    }
                                }
                                if (isNewScenAdd)
                                {
                                    CsConst.myGloableScene.Add(gloableScenTmp);
                                }
                            }
                        }
                        else if (CsConst.myDrys.Where(P => P.DIndex == temp.intDIndex).Count() > 0)
                        {
                            // In the dry-contact branch, like the RCU branch, channels live in
                            // ChnList and readChannelRemark takes one flag and the channel number.
                            DryContact myDimmer = CsConst.myDrys.Where(P => P.DIndex == temp.intDIndex).FirstOrDefault();


                            if (!myDimmer.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                            {
                                return false;
                            }
                            // Areas join scenes by ZoneID, and the device gets one remark entry
                            // per zone, as above.
                            foreach (GloableSceneOlderModel.ZoneArea areaTmp in myDimmer.Areas)
                            {
                                GloableScen gloableScenTmp = null;
                                //判断是否存在场景
                                bool isNewScenAdd = true;
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    isNewScenAdd = false;
                                    gloableScenTmp = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    //判断是否存在内存集
                                    if (gloableScenTmp.myZoneRemarkList.Where(P => P.ZoneID == areaTmp.ID && P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev).Count() <= 0)
                                    {
                                        ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                        newZoneRemarkTemp.SubnetID = temp.bytSub;
                                        newZoneRemarkTemp.DeviceID = temp.bytDev;
                                        newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                        newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                        newZoneRemarkTemp.ZoneRemark = "";
                                        gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                    }
                                }
                                else
                                {
                                    gloableScenTmp = new GloableScen();
                                    gloableScenTmp.ZoneID = areaTmp.ID;
                                    ZoneRemarkList newZoneRemarkTemp = new ZoneRemarkList();
                                    newZoneRemarkTemp.SubnetID = temp.bytSub;
                                    newZoneRemarkTemp.DeviceID = temp.bytDev;
                                    newZoneRemarkTemp.DeviceType = temp.DeviceType;
                                    newZoneRemarkTemp.ZoneID = gloableScenTmp.ZoneID;
                                    newZoneRemarkTemp.ZoneRemark = "";
                                    gloableScenTmp.myZoneRemarkList.Add(newZoneRemarkTemp);
                                }
                                // The same slot mapping applies: slot index plus one gives the
                                // channel number recorded for this area.
                                List<int> ChannelList = myDimmer.arayZoneChnInfo.ToList().Select((n, i) => new { Value = n, Index = i })
                                    .Where(a => a.Value == areaTmp.ID).Select(b => b.Index).ToList();
                                for (byte i = 0; i < ChannelList.Count; i++)
                                {
                                    bool isNewAdd = true;
                                    if (gloableScenTmp.myGloableScenChannelList.Count > 0)
                                    {
                                        if (gloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.ChannleID == Convert.ToByte(ChannelList[i] + 1)).Count() > 0)
                                        {
                                            isNewAdd = false;
                                        }
                                    }
                                    if (isNewAdd)
                                    {
                                        //没有读取过的添加新的通道
                                        GloableScenChannelList GloableScenChannelTmp = new GloableScenChannelList();
                                        GloableScenChannelTmp.SubnetID = temp.bytSub;
                                        GloableScenChannelTmp.DeviceID = temp.bytDev;
                                        GloableScenChannelTmp.DeviceType = temp.DeviceType;
                                        GloableScenChannelTmp.ZoneID = areaTmp.ID;
                                        GloableScenChannelTmp.DevicestrIP = myDimmer.DevicestrIP;
                                        GloableScenChannelTmp.ChannleID = Convert.ToByte(ChannelList[i] + 1);
                                        // A read is made only when ChnList is null, empty or lacks
                                        // this channel number.
                                        if (myDimmer.ChnList == null || myDimmer.ChnList.Count == 0 || myDimmer.ChnList.Where(P => P.ID == GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            if (!myDimmer.readChannelRemark(true, GloableScenChannelTmp.ChannleID))  //读取通道
                                            {
                                                return false;
                                            }
                                        }
                                        GloableScenChannelTmp.ChannelType = 1;//1表示是MS系列带区域
                                        // Only channels 1 and 2 of these devices become type 0;
                                        // for example, channel 3 keeps type 1.
                                        if (GloableScenChannelTmp.ChannleID == 1 || GloableScenChannelTmp.ChannleID == 2)
                                        {
                                            GloableScenChannelTmp.ChannelType = 0;//0表示是通道入集
                                        }
                                        gloableScenTmp.myGloableScenChannelList.Add(GloableScenChannelTmp);//通道表
                                    }
                                }

                                // A scene created in this pass is added once its channels are in,
                                // just as in the other branches.
                                if (isNewScenAdd)
                                {
                                    CsConst.myGloableScene.Add(gloableScenTmp);
                                }
                            }
                        }
                        // Counted once per matched online entry, after its branch ran or when no
                        // collection held it. With 8 zone devices online and one match, the single
                        // report is 1 * 100 / 8 = 12 in integer division. The percentage reaches
                        // 100 only when every entry in the list matches.
                        numZoneDEV += 1;
                        // Progress is reported only while the worker exists and is busy, so a call
                        // made outside a background run reports nothing.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress((numZoneDEV * 100) / zoneDEVlines.Count);

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only written to debug output, and control then falls through to
                // return true.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // Reached both on success and after a caught exception; only the explicit read
            // failures above return false.
            return true;
        }




    }
}
