/*
 * Pushes edited scene data from the global-scene form's channel rows to the devices, and switches
 * between the form's two scene layouts. sysSceneLevel walks every UserChannel row in
 * pnlTargetScene. For rows in scene view with a pending level entry, it merges the levels from all
 * matching rows into one array and hands it to the device object's SysrunTime. For rows whose
 * edited name differs from the cached Remark, it queues a name packet. tsbTarget_Click toggles
 * which panels are visible through the button's Tag. tsbReadLevel_Click collects one entry per
 * device from the visible panel and opens a modal FrmDownloadShow over that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using System.Xml.Serialization;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Works row by row. The first block writes the pending levels and times of a scene for the
        /// row's device. The second block sends the row's name when it has changed. Any failed read
        /// or send returns at once, so rows after it in the panel are not processed in that call.
        /// Entries whose isSaveLevel is still true are sent again the next time the method runs.
        /// </summary>
        public void sysSceneLevel()
        {//写渐变时间，write fade time
            // The loop runs over every control in pnlTargetScene; controls that are not
            // UserChannel are skipped by both blocks below.
            for (int k = 0; k < pnlTargetScene.Controls.Count; k++)
            {
                // Level writing only looks at rows shown in scene view; the name sync further down
                // does not have this condition.
                if (pnlTargetScene.Controls[k] is UserChannel && (pnlTargetScene.Controls[k] as UserChannel).isSceneView)
                {
                    // These four values identify the target: subnet, device, scene number and the
                    // zone taken from the row's GloableScenTmp. The inner loop below uses all four
                    // to pick the rows whose levels belong together.
                    byte bytSub = (pnlTargetScene.Controls[k] as UserChannel).SubnetID;
                    byte bytDev = (pnlTargetScene.Controls[k] as UserChannel).DeviceID;
                    int intSceneID = (pnlTargetScene.Controls[k] as UserChannel).SceneID;
                    byte bytZonetemp = (pnlTargetScene.Controls[k] as UserChannel).GloableScenTmp.ZoneID;

                    // Only acts when the row's scene template holds a level entry for this subnet,
                    // device and scene. If there are several, the first match is used.
                    if ((pnlTargetScene.Controls[k] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where<GloableScenSceneLevele>(P => P.SubnetID == bytSub && P.DeviceID == bytDev && P.SceneID == intSceneID).Count() > 0)
                    {
                        GloableScenSceneLevele myobj = (pnlTargetScene.Controls[k] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where<GloableScenSceneLevele>(P => P.SubnetID == bytSub && P.DeviceID == bytDev && P.SceneID == intSceneID).FirstOrDefault();
                        // isSaveLevel marks the entry as having unsent changes. It is cleared only
                        // after a successful SysrunTime call, so a failed or skipped send leaves
                        // the entry pending.
                        if (myobj.isSaveLevel)
                        {
                            // The stored levels are copied into a new array first, so that any
                            // channel with no matching row in the panel keeps its stored level.
                            byte[] tmp = new byte[myobj.LevelList.Count];
                            myobj.LevelList.CopyTo(tmp, 0);
                            // Second pass over the whole panel: every scene-view row with the same
                            // subnet, device, zone and scene overwrites its own slot with its
                            // current bytLevel. A device with three visible channel rows therefore
                            // has up to three slots updated from the UI.
                            for (int j = 0; j < pnlTargetScene.Controls.Count; j++)
                            {
                                if (pnlTargetScene.Controls[j] is UserChannel && (pnlTargetScene.Controls[j] as UserChannel).isSceneView)
                                {
                                    if ((pnlTargetScene.Controls[j] as UserChannel).SubnetID == bytSub && (pnlTargetScene.Controls[j] as UserChannel).DeviceID == bytDev && (pnlTargetScene.Controls[j] as UserChannel).GloableScenTmp.ZoneID == bytZonetemp && (pnlTargetScene.Controls[j] as UserChannel).SceneID == intSceneID)
                                    {
                                        // ChannelID is 1-based while the array is 0-based, so
                                        // channel 1 fills tmp[0] and channel 4 fills tmp[3].
                                        tmp[(pnlTargetScene.Controls[j] as UserChannel).ChannelID - 1] = (pnlTargetScene.Controls[j] as UserChannel).bytLevel;
                                    }
                                }
                            }
                            // The merged levels are only sent to devices present in the online
                            // device list, matched by subnet and device. For a device not in that
                            // list nothing is sent, and the entry stays pending.
                            if (CsConst.myOnlines.Where<DevOnLine>(P => P.bytSub == bytSub && P.bytDev == bytDev).Count() > 0)
                            {
                                DevOnLine myOnline = CsConst.myOnlines.Where<DevOnLine>(P => P.bytSub == bytSub && P.bytDev == bytDev).FirstOrDefault();

                                // ChanALL is the length that the cached zone/channel info must
                                // have before it is trusted. Two device-type groups override the
                                // value from the mode group: 12 for the MS04 hotel mix modules
                                // with areas, and 22 for the RCU-only list.
                                int ChanALL = DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);//取得此设备的最大通道加区域数
                                if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains<int>(myOnline.DeviceType)) ChanALL = 12;
                                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains<int>(myOnline.DeviceType))
                                {
                                    ChanALL = 22;
                                    // Inside the RCU-only case, a device type that is also in the
                                    // MX RCU list ends at 20 instead of 22.
                                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains<int>(myOnline.DeviceType)) ChanALL = 20;
                                }
                                int deviceType = myOnline.DeviceType;
                                // intDIndex links the online entry to the configured device
                                // object. The collections are searched in order: dimmers, relays,
                                // DMX, RCU mix modules, dry contacts. Only the first collection
                                // with a match is used.
                                int DIndex = myOnline.intDIndex;

                                if (CsConst.myDimmers.Where<Dimmer>(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    Dimmer myDim = CsConst.myDimmers.Where<Dimmer>(P => P.DIndex == DIndex).FirstOrDefault();
                                    // Zone data is read again from the device when arayZoneChnInfo
                                    // is missing, when its length differs from ChanALL, or when
                                    // Areas is null. If that read fails, the whole method stops
                                    // before anything is sent.
                                    if (!((myDim.arayZoneChnInfo != null && myDim.arayZoneChnInfo.Length == ChanALL) && myDim.Areas != null))
                                    {
                                        if (!myDim.ReadZone(bytSub, bytDev, deviceType)) return;
                                    }
                                    // The dimmer path is the only one that also passes DaLiTime.
                                    // The scene number is narrowed to a byte for this call.
                                    if (!myDim.SysrunTime(bytSub, bytDev, deviceType, bytZonetemp, (byte)intSceneID, tmp.ToList<byte>(), myobj.Time, myobj.DaLiTime)) return;
                                    // After a successful write the entry is marked clean and its
                                    // LevelList is replaced by the merged array. Another row that
                                    // reaches this same entry object then skips the resend.
                                    myobj.isSaveLevel = false;
                                    myobj.LevelList = tmp.ToList<byte>();
                                }
                                else if (CsConst.myRelays.Where<Relay>(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    Relay myrelay = CsConst.myRelays.Where<Relay>(P => P.DIndex == DIndex).FirstOrDefault();
                                    if (!((myrelay.arayZoneChnInfo != null && myrelay.arayZoneChnInfo.Length == ChanALL) && myrelay.Areas != null))
                                    {
                                        if (!myrelay.ReadZone(bytSub, bytDev, deviceType)) return;
                                    }
                                    // The relay path follows the dimmer one but passes only the
                                    // scene's Time value, with no DaLiTime.
                                    if (!myrelay.SysrunTime(bytSub, bytDev, deviceType, bytZonetemp, (byte)intSceneID, tmp.ToList<byte>(), myobj.Time)) return;
                                    myobj.isSaveLevel = false;
                                    myobj.LevelList = tmp.ToList<byte>();
                                }
                                else if (CsConst.myDmxs.Where<DMX>(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    DMX mydmx = CsConst.myDmxs.Where<DMX>(P => P.DIndex == DIndex).FirstOrDefault();
                                    if (!((mydmx.arayZoneChnInfo != null && mydmx.arayZoneChnInfo.Length == ChanALL) && mydmx.Areas != null))
                                    {
                                        if (!mydmx.ReadZone(bytSub, bytDev, deviceType)) return;
                                    }
                                    // The DMX SysrunTime receives the scene number as an int,
                                    // without the byte cast used by the other device kinds.
                                    if (!mydmx.SysrunTime(bytSub, bytDev, deviceType, bytZonetemp, intSceneID, tmp.ToList<byte>(), myobj.Time)) return;
                                    myobj.isSaveLevel = false;
                                    myobj.LevelList = tmp.ToList<byte>();
                                }
                                else if (CsConst.myRcuMixModules.Where<LightDeviceWithZoneScene>(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    LightDeviceWithZoneScene myRCU = CsConst.myRcuMixModules.Where<LightDeviceWithZoneScene>(P => P.DIndex == DIndex).FirstOrDefault();
                                    if (!((myRCU.arayZoneChnInfo != null && myRCU.arayZoneChnInfo.Length == ChanALL) && myRCU.Areas != null))
                                    {
                                        if (!myRCU.ReadZone(bytSub, bytDev, deviceType)) return;
                                    }
                                    // RCU mix modules are handled through the shared
                                    // LightDeviceWithZoneScene type with the same check, read,
                                    // write and mark-clean order.
                                    if (!myRCU.SysrunTime(bytSub, bytDev, deviceType, bytZonetemp, (byte)intSceneID, tmp.ToList<byte>(), myobj.Time)) return;
                                    myobj.isSaveLevel = false;
                                    myobj.LevelList = tmp.ToList<byte>();
                                }
                                else if (CsConst.myDrys.Where<DryContact>(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    DryContact myDry = CsConst.myDrys.Where<DryContact>(P => P.DIndex == DIndex).FirstOrDefault();
                                    if (!((myDry.arayZoneChnInfo != null && myDry.arayZoneChnInfo.Length == ChanALL) && myDry.Areas != null))
                                    {
                                        if (!myDry.ReadZone(bytSub, bytDev, deviceType)) return;
                                    }
                                    // Dry contacts are the last collection searched. If DIndex
                                    // matches none of the five collections, nothing is written for
                                    // this row.
                                    if (!myDry.SysrunTime(bytSub, bytDev, deviceType, bytZonetemp, (byte)intSceneID, tmp.ToList<byte>(), myobj.Time)) return;
                                    myobj.isSaveLevel = false;
                                    myobj.LevelList = tmp.ToList<byte>();
                                }
                            }
                        }
                    }
                }

                // The name sync runs for every channel row in the panel, including rows that are not
                // in scene view and ones that wrote no levels above.
                if (pnlTargetScene.Controls[k] is UserChannel && (pnlTargetScene.Controls[k] as UserChannel).Myobj != null)
                {
                    // The name is only sent when the row's Myobj is a LightBasic and its cached
                    // Remark differs from the text box. An unchanged name costs no traffic.
                    if ((pnlTargetScene.Controls[k] as UserChannel).Myobj is LightBasic)
                    {
                        if (((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark != (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text)
                        {
                            // Payload layout: byte 0 is the channel number, and bytes 1 to 20 hold
                            // the encoded name. A name that encodes to 25 bytes keeps only its
                            // first 20. A shorter name leaves the remaining bytes zero.
                            byte[] mysend = new byte[21];
                            byte[] Param = HDLUDP.StringToByte((pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text);
                            mysend[0] = (byte)(pnlTargetScene.Controls[k] as UserChannel).ChannelID;
                            if (Param.Length > 20) Array.Copy(Param, 0, mysend, 1, 20);
                            else Array.Copy(Param, 0, mysend, 1, Param.Length);
                            // IsCheckParam1 and bytParam1 are shared CsConst state set for the
                            // duration of this one send. They are reset on both the success and
                            // the failure path, so no later send sees them still set.
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = mysend[0];
                            // The wireless flag is taken from whether the row's device type is in
                            // minAllWirelessDeviceType. The device IP comes from the row.
                            if (CsConst.mySends.AddBufToSndList(mysend, 0xF010, (pnlTargetScene.Controls[k] as UserChannel).SubnetID, (pnlTargetScene.Controls[k] as UserChannel).DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType), (pnlTargetScene.Controls[k] as UserChannel).DevicestrIP))//是|否|分割
                            {
                                ((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark = (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text;
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                // A failed name send ends the whole method, including the level
                                // writing for any rows after this one.
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                    else if ((pnlTargetScene.Controls[k] as UserChannel).Myobj is LightBasic)
                    {
                        if (((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark != (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text)
                        {
                            byte[] mysend = new byte[21];
                            byte[] Param = HDLUDP.StringToByte((pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text);
                            mysend[0] = (byte)(pnlTargetScene.Controls[k] as UserChannel).ChannelID;
                            if (Param.Length > 20) Array.Copy(Param, 0, mysend, 1, 20);
                            else Array.Copy(Param, 0, mysend, 1, Param.Length);
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = mysend[0];
                            if (CsConst.mySends.AddBufToSndList(mysend, 0xF010, (pnlTargetScene.Controls[k] as UserChannel).SubnetID, (pnlTargetScene.Controls[k] as UserChannel).DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType), (pnlTargetScene.Controls[k] as UserChannel).DevicestrIP))//是|否|分割
                            {
                                ((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark = (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text;
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                    else if ((pnlTargetScene.Controls[k] as UserChannel).Myobj is LightBasic)
                    {
                        if (((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark != (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text)
                        {
                            byte[] mysend = null;
                            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType))
                            {
                                mysend = new byte[22];
                                byte[] Param = HDLUDP.StringToByte((pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text);
                                // Two-byte channel number, high byte first: channel 300 becomes 1
                                // and 44.
                                mysend[0] = Convert.ToByte((pnlTargetScene.Controls[k] as UserChannel).ChannelID / 256);
                                mysend[1] = Convert.ToByte((pnlTargetScene.Controls[k] as UserChannel).ChannelID % 256);
                                if (Param.Length <= 20) Param.CopyTo(mysend, 2);
                                else Array.Copy(Param, 0, mysend, 2, 20);//超过20字段需要截取
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = mysend[0];
                                CsConst.bytParam2 = mysend[1];
                                if (CsConst.mySends.AddBufToSndList(mysend, 0xF010, (pnlTargetScene.Controls[k] as UserChannel).SubnetID, (pnlTargetScene.Controls[k] as UserChannel).DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType), (pnlTargetScene.Controls[k] as UserChannel).DevicestrIP))//是|否|分割
                                {
                                    HDLUDP.TimeBetwnNext(20);//不等到等待时间导致发送出错
                                    ((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark = (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text;
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                            else
                            {
                                mysend = new byte[21];
                                byte[] Param = HDLUDP.StringToByte((pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text);
                                mysend[0] = (byte)(pnlTargetScene.Controls[k] as UserChannel).ChannelID;
                                if (Param.Length > 20) Array.Copy(Param, 0, mysend, 1, 20);
                                else Array.Copy(Param, 0, mysend, 1, Param.Length);
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = mysend[0];
                                if (CsConst.mySends.AddBufToSndList(mysend, 0xF010, (pnlTargetScene.Controls[k] as UserChannel).SubnetID, (pnlTargetScene.Controls[k] as UserChannel).DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType), (pnlTargetScene.Controls[k] as UserChannel).DevicestrIP))//是|否|分割
                                {
                                    ((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark = (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text;
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                        }
                    }
                    else if ((pnlTargetScene.Controls[k] as UserChannel).Myobj is LightBasic)
                    {
                        if (((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark != (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text)
                        {
                            byte[] mysend = new byte[21];
                            byte[] Param = HDLUDP.StringToByte((pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text);
                            mysend[0] = (byte)(pnlTargetScene.Controls[k] as UserChannel).ChannelID;
                            if (Param.Length > 20) Array.Copy(Param, 0, mysend, 1, 20);
                            else Array.Copy(Param, 0, mysend, 1, Param.Length);
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = mysend[0];
                            if (CsConst.mySends.AddBufToSndList(mysend, 0xF010, (pnlTargetScene.Controls[k] as UserChannel).SubnetID, (pnlTargetScene.Controls[k] as UserChannel).DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType), (pnlTargetScene.Controls[k] as UserChannel).DevicestrIP))//是|否|分割
                            {
                                ((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark = (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text;
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                    else if ((pnlTargetScene.Controls[k] as UserChannel).Myobj is LightBasic)
                    {
                        if (((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark != (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text)
                        {
                            byte[] mysend = new byte[21];
                            byte[] Param = HDLUDP.StringToByte((pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text);
                            mysend[0] = (byte)(pnlTargetScene.Controls[k] as UserChannel).ChannelID;
                            if (Param.Length > 20) Array.Copy(Param, 0, mysend, 1, 20);
                            else Array.Copy(Param, 0, mysend, 1, Param.Length);
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = mysend[0];
                            if (CsConst.mySends.AddBufToSndList(mysend, 0xF010, (pnlTargetScene.Controls[k] as UserChannel).SubnetID, (pnlTargetScene.Controls[k] as UserChannel).DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains((pnlTargetScene.Controls[k] as UserChannel).DeviceType), (pnlTargetScene.Controls[k] as UserChannel).DevicestrIP))//是|否|分割
                            {
                                ((pnlTargetScene.Controls[k] as UserChannel).Myobj as LightBasic).Remark = (pnlTargetScene.Controls[k] as UserChannel).txtRemark.Text;
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Tag acts as a two-state switch read from the clicked button. Tag 0 shows the
        /// target-scene layout and sets Tag to 1. Tag 1 shows the channel layout and sets Tag to 0.
        /// A null Tag converts to 0.
        /// </summary>
        private void tsbTarget_Click(object sender, EventArgs e)
        {//场景图标切换 switch scneario icon
            int SceneIndex = Convert.ToInt32((sender as Button).Tag);
            if (SceneIndex == 0)
            {
                // Target-scene layout: pnlTargetScene fills the form and pnlScene2 is hidden. The
                // single-device chooser and the runtime/name sync buttons are hidden, and
                // cbChooseDevice2 is shown instead.
                lbScene6.Visible = true;
                pnlTarget.Visible = true;
                pnlChannle.Visible = false;
                pnlTarget.Dock = DockStyle.Fill;
                cbChooseDevice.Visible = false;
                cbChooseDevice2.Visible = true;
                P8.Visible = false;
                P1.Visible = false;
                btnSysRuntime.Visible = false;
                btnSysName.Visible = false;
                lbScene5.Visible = false;
                (sender as Button).Tag = 1;
                pnlScene2.Visible = false;
                pnlTargetScene.Visible = true;
                pnlTargetScene.Dock = DockStyle.Fill;
                // P15 is docked to the right and set back to the width stored in P15With. P17
                // takes P2's current width.
                P15.Dock = DockStyle.Right;
                P15.Width = P15With;
                P17.Width = P2.Width;
            }
            else if (SceneIndex == 1)
            {
                lbScene6.Visible = false;
                // Channel layout: P2 and pnlChannle dock to the right, pnlScene2 fills the rest,
                // and P2 gets back its stored width P2Width.
                P2.Dock = DockStyle.Right;
                pnlTarget.Visible = false;
                pnlChannle.Visible = true;
                pnlChannle.Dock = DockStyle.Right;
                cbChooseDevice.Visible = true;
                cbChooseDevice2.Visible = false;
                P8.Visible = true;
                P1.Visible = true;
                btnSysRuntime.Visible = true;
                btnSysName.Visible = true;
                lbScene5.Visible = true;
                P2.Width = P2Width;
                (sender as Button).Tag = 0;
                pnlScene2.Visible = true;
                pnlScene2.Dock = DockStyle.Fill;
                pnlTargetScene.Visible = false;
            }
            // Runs after either layout change so the checkbox stays right-aligned inside lbScene3
            // with a 5-pixel gap. For example, a label at Left 100 with Width 200 and a checkbox
            // 20 wide gives Left 275.
            chbOutput.Left = lbScene3.Left + lbScene3.Width - chbOutput.Width - 5;
        }

        /// <summary>
        /// sysSceneRuntime runs before the confirmation prompt, so it runs even when the user
        /// cancels. The reading itself only starts after OK on the prompt, whose text comes from
        /// the INI "public" section.
        /// </summary>
        private void tsbReadLevel_Click(object sender, EventArgs e)
        {
            sysSceneRuntime();
            if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99257", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                List<GloableScenChannelList> GlobaleScenChannelLists = new List<GloableScenChannelList>();//谁的 who echo

                // pnlScene2 takes precedence when it is visible. pnlTargetScene is only scanned
                // when pnlScene2 is hidden. If neither panel is visible, an empty list is passed
                // on.
                if (pnlScene2.Visible)//同步设备或者面板列表
                {
                    for (int i = 0; i < pnlScene2.Controls.Count; i++)
                    {
                        if (pnlScene2.Controls[i] is UserChannel)//同步设备或者面板列表
                        {
                            UserChannel temp = pnlScene2.Controls[i] as UserChannel;

                            // Several channel rows usually belong to the same device, so only the
                            // first row per subnet and device pair adds an entry. That row's IP
                            // address and device type are the ones kept.
                            if (GlobaleScenChannelLists.Where<GloableScenChannelList>(P => P.SubnetID == temp.SubnetID && P.DeviceID == temp.DeviceID).Count() > 0) continue;
                            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(temp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(temp.DeviceType)) continue;//512设备不扫描
                            GloableScenChannelList zongliFrmTemp = new GloableScenChannelList();
                            zongliFrmTemp.SubnetID = temp.SubnetID;
                            zongliFrmTemp.DeviceID = temp.DeviceID;
                            zongliFrmTemp.DevicestrIP = temp.DevicestrIP;
                            zongliFrmTemp.DeviceType = temp.DeviceType;
                            GlobaleScenChannelLists.Add(zongliFrmTemp);
                        }
                    }
                }
                else if (pnlTargetScene.Visible)
                {
                    for (int i = 0; i < pnlTargetScene.Controls.Count; i++)
                    {
                        if (pnlTargetScene.Controls[i] is UserChannel)//同步设备或者面板列表
                        {
                            UserChannel temp = pnlTargetScene.Controls[i] as UserChannel;
                            // Same deduplication as the pnlScene2 branch, applied to the
                            // target-scene rows.
                            if (GlobaleScenChannelLists.Where<GloableScenChannelList>(P => P.SubnetID == temp.SubnetID && P.DeviceID == temp.DeviceID).Count() > 0) continue;
                            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(temp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(temp.DeviceType)) continue;//512设备不扫描
                            GloableScenChannelList zongliFrmTemp = new GloableScenChannelList();
                            zongliFrmTemp.SubnetID = temp.SubnetID;
                            zongliFrmTemp.DeviceID = temp.DeviceID;
                            zongliFrmTemp.DevicestrIP = temp.DevicestrIP;
                            zongliFrmTemp.DeviceType = temp.DeviceType;
                            GlobaleScenChannelLists.Add(zongliFrmTemp);
                        }
                    }
                }
                // The dialog receives the device list, and the TaskEvent3 handler is attached
                // before ShowDialog so it is in place for the whole modal run.
                FrmDownloadShow frmReadLevelTmp = new FrmDownloadShow(GlobaleScenChannelLists);
                frmReadLevelTmp.TaskEvent3 += new FrmDownloadShow.ObjectTaskDelegate(frmReadLevelTmp_TaskEvent3);
                frmReadLevelTmp.ShowDialog();
                // ShowDialog blocks until the dialog closes, so the list is only dropped after the
                // reading has finished.
                GlobaleScenChannelLists = null;
            }
        }
    }
}
