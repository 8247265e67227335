/*
 * Finishes background scene loading for the global scene form and queues on-site scene output
 * frames for lighting devices. The worker completion handler either restarts the worker for a
 * newly chosen scene or filters and restacks the channel list, optionally sends the current
 * levels, and opens a modal dialog whose callback reads one scene's details. The three
 * OnSiteOutput overloads build the same frame and differ only in where the device address, device
 * type, zone and levels come from. They share the current row of dgvScenes, GloableScenTmp.ZoneID,
 * the CsConst device collections and the CsConst.mySends queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using System.ComponentModel;

namespace ZalteRo
{
    public partial class FrmGloableScene:Form
    {
        /// <summary>
        /// Any exception in this handler, such as a scene ID above 255 rejected by Convert.ToByte
        /// or a null current row, is only written to the debug output and the handler ends.
        /// </summary>
        private void myBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Another scene was picked while the worker ran, so the worker is rebuilt and
                // started for that scene. The early return skips the filtering and dialog below,
                // and the completion of the new worker runs this handler again.
                if (isChooseOtherScene)
                {
                    // pnlScene2 is handed to RENVETOSysPF.DisposePanel before the new load starts
                    // for the newly selected scene.
                    RENVETOSysPF.DisposePanel(pnlScene2);
                    // The scene ID is parsed from the first column of the current row as a byte,
                    // so a value above 255 throws here.
                    int CurSceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
                    // Both flags are cleared before the new worker starts.
                    isChooseOtherScene = false;
                    isStopBackground = false;
                    myBackgroundWorker = new BackgroundWorker();
                    myBackgroundWorker.DoWork +=new DoWorkEventHandler(myBackgroundWorker_DoWork);
                    myBackgroundWorker.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(myBackgroundWorker_RunWorkerCompleted);
                    // The scene ID is passed to DoWork as the worker's argument.
                    myBackgroundWorker.RunWorkerAsync(CurSceneID);
                    myBackgroundWorker.WorkerSupportsCancellation = true;
                    return;
                }

                if (dgvScenes.RowCount > 0 && dgvScenes.CurrentCell != null)
                {
                    int CurSceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());

                    for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                    {
                        if (pnlChannel4.Controls[i] is UserChannel)
                        {
                            // This query depends only on the scene ID and not on the control at
                            // index i, so its result is the same for every control in the loop.
                            var myGloableScene = CsConst.myGloableScene.Where(P => P.GloableSceneNumber == CurSceneID);

                            // If any entry in CsConst.myGloableScene already uses this scene
                            // number, the channel control is hidden and the range check below is
                            // skipped.
                            if (myGloableScene != null && myGloableScene.Count() > 0)
                            {
                                pnlChannel4.Controls[i].Visible = false;
                                continue;
                            }
                            
                            // A channel control is shown only when the zone ID and the scene ID
                            // fit its limits. For example, with MaxSceneCount 48, scene 50 hides
                            // the control and scene 48 shows it.
                            if (GloableScenTmp.ZoneID > (pnlChannel4.Controls[i] as UserChannel).MaxChannelCount || CurSceneID > (pnlChannel4.Controls[i] as UserChannel).MaxSceneCount)
                            {
                                pnlChannel4.Controls[i].Visible = false;
                            }
                            else
                            {
                                pnlChannel4.Controls[i].Visible = true;
                            }
                        }
                    }
                    // Called directly, with null event data, to restack the controls now that some
                    // visibility has changed.
                    pnlChannel4_SizeChanged(pnlChannel4, null);
                    if (chbOutput.Checked)
                    {
                        // When the output box is checked, the selected scene's levels are sent to
                        // the current device before the dialog opens.
                        OnSiteOutput();
                    }
                    // The dialog blocks until closed. While it is open, its TaskEvent5 callback
                    // forwards to ReadOneSceneInfo for the zone, scene and panel passed in here.
                    FrmDownloadShow frmReadSceneInfoTmp = new FrmDownloadShow(CurrentSelectedZoneID, (byte)CurSceneID, pnlScene2);
                    frmReadSceneInfoTmp.TaskEvent5 += new FrmDownloadShow.TaskDelegate5(frmReadSceneInfoTmp_TaskEvent);
                    frmReadSceneInfoTmp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Sends one scene's channel levels to the device named by a channel list entry. The scene
        /// ID comes from the current grid row and the zone from GloableScenTmp. LevelList is
        /// indexed by 0-based channel position and must be longer than the highest channel index
        /// that belongs to the zone.
        /// </summary>
        private void OnSiteOutput(GloableScenChannelList GloableScenChannelListtmp, List<byte> LevelList)
        {
            int CurSceneID = Convert.ToInt32(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
            byte bytSubnetID = GloableScenChannelListtmp.SubnetID;
            byte bytDeviceID = GloableScenChannelListtmp.DeviceID;
            int DeviceType = GloableScenChannelListtmp.DeviceType;
            string DevicestrIP = GloableScenChannelListtmp.DevicestrIP;

            // Maps the subnet and device address to the device's index in the online list. That
            // index is the key into the per-type collections below.
            int DIndex = CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).FirstOrDefault().intDIndex;

            List<int> IndexList = new List<int>();

            // The collections are checked in a fixed order (dimmers, relays, DMX, dry contacts,
            // RCU mix modules), and the first one holding the index wins. If none holds it,
            // IndexList stays empty and the frame carries only its header.
            if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                Dimmer myDimmer = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                // Collects the positions of every channel whose zone entry equals the current
                // zone. For example, zone info {1,2,1,1} with zone 1 gives indexes {0,2,3}.
                IndexList = myDimmer.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                Relay myRelay = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myRelay.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                DMX myDmx = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myDmx.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                DryContact myMS04 = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myMS04.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                LightDeviceWithZoneScene myMHRCU = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myMHRCU.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
            }

            byte ChannelValueFirstIndex = 2;
            var frameByte = new byte[2 + IndexList.Count];
            // DMX types listed in either 512 list get a two-byte scene number. For example, scene
            // 300 is written as 1 and 44. All other types get a single scene byte after the zone
            // byte.
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
            {
                ChannelValueFirstIndex = 3;
                frameByte = new byte[3 + IndexList.Count];
                frameByte[0] = this.GloableScenTmp.ZoneID;
                frameByte[1] = Convert.ToByte(CurSceneID / 256);
                frameByte[2] = Convert.ToByte(CurSceneID % 256);
            }
            else
            {
                frameByte[0] = this.GloableScenTmp.ZoneID;
                frameByte[1] = (byte)CurSceneID;
            }

            for (int i = 0; i < IndexList.Count; i++)
            {
                // Channel levels follow the header in zone order, so the device receives them in
                // the order that IndexList holds them.
                frameByte[ChannelValueFirstIndex + i] = LevelList[IndexList[i]];
            }
            // DMX 512 frames are queued with operation code 0x1120 and the fifth argument set to
            // true. All other frames use 0xF074 with that argument false.
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
            {
                CsConst.mySends.AddBufToSndList(frameByte, 0x1120, bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP, 0);
            }
            else
            {
                CsConst.mySends.AddBufToSndList(frameByte, 0xF074, bytSubnetID, bytDeviceID, false, false, false, false, DevicestrIP, 0);
            }
        }

        /// <summary>
        /// Sends the selected scene for the form's current device, using CurSubnetID, CurDeviceID,
        /// CurDeviceType and CurDevicestrIP. Stored levels are combined with any values edited in
        /// the scene panel before the frame is built.
        /// </summary>
        private void OnSiteOutput()
        {
            int CurSceneID = Convert.ToInt32(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
            {
                byte bytSubnetID = CurSubnetID;
                byte bytDeviceID = CurDeviceID;
                int DeviceType = CurDeviceType;

                // Takes the saved levels for this device and scene from GloableScenTmp. ToArray
                // makes a new array, so the overrides below do not change the stored list.
                byte[] LevelList = GloableScenTmp.myGloableScenSceneLevele.Where(P =>
                    P.SubnetID == bytSubnetID && P.DeviceID == bytDeviceID && P.SceneID == CurSceneID).FirstOrDefault().LevelList.ToArray();

                for (int i = 0; i < pnlScene2.Controls.Count; i++)
                {
                    // Only scene-view channel controls that match this device, zone and scene
                    // override the saved levels.
                    if (pnlScene2.Controls[i] is UserChannel && (pnlScene2.Controls[i] as UserChannel).isSceneView == true)
                    {
                        if ((pnlScene2.Controls[i] as UserChannel).SubnetID == bytSubnetID &&
                            (pnlScene2.Controls[i] as UserChannel).DeviceID == bytDeviceID &&
                            (pnlScene2.Controls[i] as UserChannel).GloableScenTmp.ZoneID == GloableScenTmp.ZoneID &&
                            (pnlScene2.Controls[i] as UserChannel).SceneID == CurSceneID)
                        {
                            // ChannelID is 1-based. For example, channel 3 writes index 2 of the
                            // level array.
                            LevelList[(pnlScene2.Controls[i] as UserChannel).ChannelID - 1] = (pnlScene2.Controls[i] as UserChannel).bytLevel;
                        }
                    }
                }

                // From here the lookup, header and send steps match the channel-list overload,
                // with the form's current device fields in place of the list entry.
                int DIndex = CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).FirstOrDefault().intDIndex;

                List<int> IndexList = new List<int>();

                if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    Dimmer myDimmer = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    IndexList = myDimmer.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    Relay myRelay = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    IndexList = myRelay.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    DMX myDmx = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    IndexList = myDmx.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    DryContact myMS04 = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    IndexList = myMS04.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    LightDeviceWithZoneScene myMHRCU = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    IndexList = myMHRCU.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == this.GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }

                byte ChannelValueFirstIndex = 2;
                var frameByte = new byte[2 + IndexList.Count];
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
                {
                    ChannelValueFirstIndex = 3;
                    frameByte = new byte[3 + IndexList.Count];
                    frameByte[0] = this.GloableScenTmp.ZoneID;
                    frameByte[1] = Convert.ToByte(CurSceneID / 256);
                    frameByte[2] = Convert.ToByte(CurSceneID % 256);
                }
                else
                {
                    frameByte[0] = this.GloableScenTmp.ZoneID;
                    frameByte[1] = (byte)CurSceneID;
                }

                for (int i = 0; i < IndexList.Count; i++)
                {
                    frameByte[ChannelValueFirstIndex + i] = LevelList[IndexList[i]];
                }
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
                {
                    CsConst.mySends.AddBufToSndList(frameByte, 0x1120, bytSubnetID, bytDeviceID, true, false, false, false, CurDevicestrIP, 0);
                }
                else
                {
                    CsConst.mySends.AddBufToSndList(frameByte, 0xF074, bytSubnetID, bytDeviceID, false, false, false, false, CurDevicestrIP, 0);
                }
            }
        }

        /// <summary>
        /// Sends a scene for an explicitly given device, zone and scene. The device type and IP are
        /// read from the online entry rather than from form fields, and the grid selection is not
        /// used.
        /// </summary>
        private void OnSiteOutput(byte SubnetID, byte DeviceID, byte ZoneID, int SceneID, List<byte> LevelList)
        {
            DevOnLine myOnline = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).FirstOrDefault();
            int DIndex = myOnline.intDIndex;
            // The IP and device type from the online entry decide the frame layout and destination
            // for the explicitly given device.
            string DevicestrIP = myOnline.strIP;
            int DeviceType = myOnline.DeviceType;

            List<int> IndexList = new List<int>();

            if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                Dimmer myDimmer = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                // Here the zone parameter, not GloableScenTmp.ZoneID, selects which channel
                // positions are sent.
                IndexList = myDimmer.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                Relay myRelay = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myRelay.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                DMX myDmx = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myDmx.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                DryContact myMS04 = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myMS04.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
            }
            else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
            {
                LightDeviceWithZoneScene myMHRCU = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                IndexList = myMHRCU.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
            }

            byte ChannelValueFirstIndex = 2;
            var frameByte = new byte[2 + IndexList.Count];
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
            {
                ChannelValueFirstIndex = 3;
                frameByte = new byte[3 + IndexList.Count];
                frameByte[0] = ZoneID;
                frameByte[1] = Convert.ToByte(SceneID / 256);
                frameByte[2] = Convert.ToByte(SceneID % 256);
            }
            else
            {
                frameByte[0] = ZoneID;
                frameByte[1] = (byte)SceneID;
            }

            for (int i = 0; i < IndexList.Count; i++)
            {
                frameByte[ChannelValueFirstIndex + i] = LevelList[IndexList[i]];
            }
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
            {
                CsConst.mySends.AddBufToSndList(frameByte, 0x1120, SubnetID, DeviceID, true, false, false, false , DevicestrIP, 0);
            }
            else
            {
                CsConst.mySends.AddBufToSndList(frameByte, 0xF074, SubnetID, DeviceID, false, false, false, false, DevicestrIP, 0);
            }
        }

        /// <summary>
        /// Callback wired to the download dialog's TaskEvent5. It forwards the dialog's zone, scene
        /// and panel to ReadOneSceneInfo.
        /// </summary>
        private void frmReadSceneInfoTmp_TaskEvent(byte ZoneID, byte bytSceneID, Panel myPanel)
        {
            ReadOneSceneInfo(ZoneID, bytSceneID, myPanel);
        }
        
        /// <summary>
        /// Stacks the visible controls of pnlChannel4 top to bottom in Controls order, and hidden
        /// controls take no space. For example, visible heights of 30 and 40 give tops 0 and 30.
        /// </summary>
        private void pnlChannel4_SizeChanged(object sender, EventArgs e)
        {
            // isPaintChannelList guards against nested calls, so a call made while the loop is
            // running returns without doing anything.
            if (isPaintChannelList == false)
            {
                isPaintChannelList = true;
                int TmpHeight = 0;
                for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                {
                    if (pnlChannel4.Controls[i].Visible)
                    {
                        pnlChannel4.Controls[i].Top = TmpHeight;
                        TmpHeight += pnlChannel4.Controls[i].Height;
                    }
                }
                // The flag is cleared so that later size changes or direct calls lay the controls
                // out again.
                isPaintChannelList = false;
            }
        }
	}
}
