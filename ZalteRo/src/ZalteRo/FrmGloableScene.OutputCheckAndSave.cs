/*
 * Pushes edited channel levels out to devices live, restacks channel controls in sort order, and
 * saves scene levels. CheckOutputOnsite sends the scene panel's values first. It then walks the
 * target-scene channel controls: those in scene view are merged into one full level list per
 * subnet, device, zone and scene and sent as whole scenes, and the rest go out as single-channel
 * messages that are only queued while chbOutput is ticked. pnlScene2_SizeChanged and
 * ChangeControlIndex share the isPaintSceneList flag as a re-entry guard. tsbSave_Click runs
 * sysSceneLevel behind a progress dialog, writes levels into the target grid and then triggers
 * that grid's save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles two independent outputs in order. The scene-list send runs only when dgvScenes
        /// has rows, a current row is selected and pnlScene2 holds at least one control; the target
        /// part runs only when pnlTarget is visible and pnlTargetScene has controls.
        /// </summary>
        void CheckOutputOnsite()
        {

            if (this.dgvScenes.RowCount > 0)
            {
                if (this.dgvScenes.CurrentRow != null)
                {
                    if (this.pnlScene2.Controls.Count > 0)
                    {
                        OnSiteOutput();
                    }
                }
            }

            if (pnlTarget.Visible)
            {
                if (this.pnlTargetScene.Controls.Count > 0)
                {
                    // Accumulates one entry per distinct subnet, device, zone and scene, each
                    // holding the whole level list of that scene. Several scene-view channels of
                    // the same scene then cause a single scene send instead of one send per
                    // channel.
                    List<GloableScenSceneLevele> myTargetKeyLevelTmp = new List<GloableScenSceneLevele>();
                    for (int g = 0; g < this.pnlTargetScene.Controls.Count; g++)
                    {
                        if (this.pnlTargetScene.Controls[g] is UserChannel)
                        {
                            if ((this.pnlTargetScene.Controls[g] as UserChannel).isSceneView)
                            {
                                // The first channel seen for a key creates the entry; later
                                // channels with the same key only patch the entry already in the
                                // list.
                                if (myTargetKeyLevelTmp.Where(P => P.SubnetID == (this.pnlTargetScene.Controls[g] as UserChannel).SubnetID &&
                                    P.DeviceID == (this.pnlTargetScene.Controls[g] as UserChannel).DeviceID &&
                                    P.ZoneID == (this.pnlTargetScene.Controls[g] as UserChannel).GloableScenTmp.ZoneID &&
                                    P.SceneID == (this.pnlTargetScene.Controls[g] as UserChannel).SceneID).Count() <= 0)
                                {
                                    GloableScenSceneLevele SceneTmp = new GloableScenSceneLevele();
                                    SceneTmp.SubnetID = (this.pnlTargetScene.Controls[g] as UserChannel).SubnetID;
                                    SceneTmp.DeviceID = (this.pnlTargetScene.Controls[g] as UserChannel).DeviceID;
                                    SceneTmp.ZoneID = (this.pnlTargetScene.Controls[g] as UserChannel).GloableScenTmp.ZoneID;
                                    SceneTmp.SceneID = (this.pnlTargetScene.Controls[g] as UserChannel).SceneID;
                                    // Seeds the levels from the stored scene in the channel's
                                    // GloableScenTmp. That lookup matches subnet, device and scene
                                    // only, not zone. ToArray gives a new array, so the overwrite
                                    // below leaves the stored LevelList unchanged.
                                    byte[] bytSceneTmp = (this.pnlTargetScene.Controls[g] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where(P => P.SubnetID == (this.pnlTargetScene.Controls[g] as UserChannel).SubnetID && P.DeviceID == (this.pnlTargetScene.Controls[g] as UserChannel).DeviceID && P.SceneID == (this.pnlTargetScene.Controls[g] as UserChannel).SceneID).FirstOrDefault().LevelList.ToArray();
                                    // ChannelID is 1-based while the level array is 0-based, so
                                    // channel 3 writes index 2.
                                    bytSceneTmp[(this.pnlTargetScene.Controls[g] as UserChannel).ChannelID - 1] = (this.pnlTargetScene.Controls[g] as UserChannel).bytLevel;
                                    SceneTmp.LevelList = bytSceneTmp.ToList();
                                    myTargetKeyLevelTmp.Add(SceneTmp);
                                }
                                else
                                {
                                    // Key already present: look up the accumulated entry and set
                                    // this channel's slot in its LevelList directly, so the change
                                    // is kept in the list that is sent later.
                                    GloableScenSceneLevele myGloableScenSceneLevele = myTargetKeyLevelTmp.Where(P => P.SubnetID == (this.pnlTargetScene.Controls[g] as UserChannel).SubnetID &&
                                    P.DeviceID == (this.pnlTargetScene.Controls[g] as UserChannel).DeviceID &&
                                    P.ZoneID == (this.pnlTargetScene.Controls[g] as UserChannel).GloableScenTmp.ZoneID &&
                                    P.SceneID == (this.pnlTargetScene.Controls[g] as UserChannel).SceneID).FirstOrDefault();

                                    myGloableScenSceneLevele.LevelList[(this.pnlTargetScene.Controls[g] as UserChannel).ChannelID - 1] = (this.pnlTargetScene.Controls[g] as UserChannel).bytLevel;
                                }
                            }
                            else
                            {
                                // Channels not in scene view are sent at once, one message per
                                // control, through the checkbox-gated single-channel sender.
                                TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget((this.pnlTargetScene.Controls[g] as UserChannel).SubnetID,
                                    (this.pnlTargetScene.Controls[g] as UserChannel).DeviceID,
                                    (this.pnlTargetScene.Controls[g] as UserChannel).ChannelID,
                                    (this.pnlTargetScene.Controls[g] as UserChannel).bytLevel,
                                    (this.pnlTargetScene.Controls[g] as UserChannel).DevicestrIP);
                            }
                        }

                    }
                    // Sends only after the whole scan, so each scene goes out once with every
                    // patched channel. Example: three scene-view channels of scene 1 and one of
                    // scene 2 on the same device and zone give two calls.
                    for (int m = 0; m < myTargetKeyLevelTmp.Count; m++)
                    {
                        OnSiteOutput(myTargetKeyLevelTmp[m].SubnetID, myTargetKeyLevelTmp[m].DeviceID, myTargetKeyLevelTmp[m].ZoneID, myTargetKeyLevelTmp[m].SceneID, myTargetKeyLevelTmp[m].LevelList);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing unless chbOutput is checked. The payload is four bytes: the channel number
        /// truncated to a byte, the level, then two zero bytes. It is queued for the given subnet,
        /// device and IP with 49 as the second argument.
        /// </summary>
        void TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget(byte bytSubnetID, byte bytDeviceID, int ChannelID, byte bytLevel, string DevicestrIP)
        {
            if (this.chbOutput.Checked)
            {
                byte[] bufTmp = new byte[4];
                bufTmp[0] = (byte)ChannelID;
                bufTmp[1] = bytLevel;
                bufTmp[2] = 0x00;
                bufTmp[3] = 0x00;
                CsConst.mySends.AddBufToSndList(bufTmp, 49, bytSubnetID, bytDeviceID, false, false, false, false, DevicestrIP, 0);
            }
        }

        /// <summary>
        /// Reads button data from the device held in RenvetoDeviceBackupAndRestoreTmp, chosen by
        /// its runtime type. Each branch returns silently at the first read that reports failure.
        /// Any other type does nothing.
        /// </summary>
        private void frmTargetTmp_TaskEvent()
        {

            if (RenvetoDeviceBackupAndRestoreTmp is PanelBasic)
            {
                PanelBasic panelTmp = RenvetoDeviceBackupAndRestoreTmp as PanelBasic;
                // The device type is found by matching the panel's DIndex against the online
                // device list.
                int intDeviceType = CsConst.myOnlines.Where(P => P.intDIndex == panelTmp.DIndex).FirstOrDefault().DeviceType;
                // Base key count for the type. It is multiplied only after the button-mode read
                // below succeeds: for a type in the DLP list a base of 8 becomes 32, and if it is
                // also a colorful type, 192.
                int MaxValueKeyLed = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);
                if (!panelTmp.ReadButtonModeFrmDeviceToBuf())
                    return;
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType))
                {
                    MaxValueKeyLed = MaxValueKeyLed * 4;
                    if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(intDeviceType))
                        MaxValueKeyLed = MaxValueKeyLed * 6;
                }
                // Walks key IDs 1 through the computed count and reads remarks only for keys not
                // yet in PanelKey, so keys already loaded are not read again.
                for (int i = 1; i <= MaxValueKeyLed; i++)
                {
                    if (panelTmp.PanelKey.Where(P => P.ID == i).Count() <= 0)
                    {
                        if (!panelTmp.readButtonRemark(true, true, i))
                            return;
                    }
                }
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is EnviroPanel)
            {
                // Enviro panels need only the button-mode read and one remark read.
                EnviroPanel buspro003HighTemperatureWarningTmp = RenvetoDeviceBackupAndRestoreTmp as EnviroPanel;
                if (!buspro003HighTemperatureWarningTmp.ReadButtonModeFrmDeviceToBuf())
                    return;
                if (!buspro003HighTemperatureWarningTmp.readButtonRemark(true))
                    return;
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is DryContact)
            {
                // Dry contacts and MHRCU devices only need their button mode read.
                DryContact buspro004MotionSensorTmp = RenvetoDeviceBackupAndRestoreTmp as DryContact;
                if (!buspro004MotionSensorTmp.readButtonMode())
                    return;
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
            {
                MHRCU buspro016HVACTmp = RenvetoDeviceBackupAndRestoreTmp as MHRCU;
                if (!buspro016HVACTmp.readButtonMode())
                    return;
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is Logic)
            {
                Logic Busprologic = RenvetoDeviceBackupAndRestoreTmp as Logic;
                // Subnet and device come from the online list by DIndex, because the remark read
                // below takes them as explicit arguments.
                byte bSubnetID = CsConst.myOnlines.Where(P => P.intDIndex == Busprologic.DIndex).FirstOrDefault().bytSub;
                byte bDeviceID = CsConst.myOnlines.Where(P => P.intDIndex == Busprologic.DIndex).FirstOrDefault().bytDev;
                // Reads design remarks for indexes 0 to 11, twelve reads, stopping at the first
                // failure.
                for (byte r = 0; r < 12; r++)
                {
                    if (!Busprologic.readDesignRemark(bSubnetID, bDeviceID, r))
                        return;
                }
            }
        }

        private void pnlTarget4_SizeChanged(object sender, EventArgs e)
        {
        }
        void pnlTarget4_Scroll(object sender, ScrollEventArgs e)
        {
        }
        /// <summary>
        /// Restacks the UserChannel controls of the sending panel in the current sort order.
        /// isPaintSceneList makes any nested call, such as a resize raised by the docking changes
        /// below, return at once; the flag is cleared at the end.
        /// </summary>
        private void pnlScene2_SizeChanged(object sender, EventArgs e)
        {
            if (this.isPaintSceneList)
                return;
            this.isPaintSceneList = true;
            // Snapshots each UserChannel's subnet, device, channel, remark text and level, so
            // sorting works on plain values rather than on the controls.
            List<GloableScenChannelList> myGloableScenChannelListTmp = new List<GloableScenChannelList>();
            int ipanelTop;
            for (int k = 0; k < (sender as Panel).Controls.Count; k++)
            {
                if ((sender as Panel).Controls[k] is UserChannel)
                {
                    GloableScenChannelList channelview = new GloableScenChannelList();
                    channelview.SubnetID = ((sender as Panel).Controls[k] as UserChannel).SubnetID;
                    channelview.DeviceID = ((sender as Panel).Controls[k] as UserChannel).DeviceID;
                    channelview.ChannleID = ((sender as Panel).Controls[k] as UserChannel).ChannelID;
                    channelview.ChannelRemark = ((sender as Panel).Controls[k] as UserChannel).txtRemark.Text;
                    channelview.Percent = ((sender as Panel).Controls[k] as UserChannel).bytLevel;
                    myGloableScenChannelListTmp.Add(channelview);
                }
            }
            ipanelTop = 0;
            if (myGloableScenChannelListTmp.Count > 0)
            {
                // The default order is subnet, device, channel. The first set flag, checked in the
                // order listed, replaces it, and with no flag set the default stays. isDeviceDown
                // reverses subnet and device but keeps channels ascending.
                myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                if (this.isDeviceDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.SubnetID).ThenByDescending(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isChannelUp)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.ChannleID).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ToList();
                }
                else if (isChannelDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.ChannleID).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ToList();
                }
                else if (isRemarkUp)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.ChannelRemark).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isRemarkDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.ChannelRemark).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isPercentUp)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.Percent).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isPercentDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.Percent).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                for (int c1 = 0; c1 < (sender as Panel).Controls.Count; c1++)//移动到顶部，从底部开始生排序，会比较平顺
                {
                    (sender as Panel).Controls[c1].Dock = DockStyle.None;
                    (sender as Panel).Controls[c1].BringToFront();
                }
                // Walks the sorted list from last to first, docking each match to Top and sending
                // it to back. Docking lays out from the back of the z-order, so the first item,
                // sent back last, ends on top. Tag counts from the bottom: for sorted A, B, C, C
                // gets 0, B 1 and A 2.
                for (int g = myGloableScenChannelListTmp.Count - 1; g >= 0; g--)
                {
                    // Searches controls from the highest index down and stops at the first match,
                    // so each list entry places at most one control.
                    int iDgvCount = 0;
                    if ((sender as Panel).Controls.Count > 0)
                        iDgvCount = (sender as Panel).Controls.Count - 1;
                    for (int d = iDgvCount; d >= 0; d--)
                    {
                        if ((sender as Panel).Controls[d] is UserChannel)
                        {
                            if (((sender as Panel).Controls[d] as UserChannel).SubnetID == myGloableScenChannelListTmp[g].SubnetID &&
                                ((sender as Panel).Controls[d] as UserChannel).DeviceID == myGloableScenChannelListTmp[g].DeviceID &&
                                ((sender as Panel).Controls[d] as UserChannel).ChannelID == myGloableScenChannelListTmp[g].ChannleID)
                            {
                                (sender as Panel).Controls[d].Top = ipanelTop * (sender as Panel).Controls[d].Height;
                                (sender as Panel).Controls[d].Tag = ipanelTop;
                                (sender as Panel).Controls[d].Dock = DockStyle.Top;

                                (sender as Panel).Controls[d].SendToBack();
                                ipanelTop++;
                                break;
                            }
                        }
                    }
                }
            }
            this.isPaintSceneList = false;
        }
        /// <summary>
        /// Does the same restack as pnlScene2_SizeChanged for whatever panel is passed in. It
        /// shares the isPaintSceneList flag, so neither runs while the other is running.
        /// </summary>
        private void ChangeControlIndex(object sender)
        {


            if (this.isPaintSceneList)
                return;
            this.isPaintSceneList = true;
            List<GloableScenChannelList> myGloableScenChannelListTmp = new List<GloableScenChannelList>();
            int ipanelTop;
            for (int k = 0; k < (sender as Panel).Controls.Count; k++)
            {
                if ((sender as Panel).Controls[k] is UserChannel)
                {
                    GloableScenChannelList channelview = new GloableScenChannelList();
                    channelview.SubnetID = ((sender as Panel).Controls[k] as UserChannel).SubnetID;
                    channelview.DeviceID = ((sender as Panel).Controls[k] as UserChannel).DeviceID;
                    channelview.ChannleID = ((sender as Panel).Controls[k] as UserChannel).ChannelID;
                    channelview.ChannelRemark = ((sender as Panel).Controls[k] as UserChannel).txtRemark.Text;
                    channelview.Percent = ((sender as Panel).Controls[k] as UserChannel).bytLevel;
                    myGloableScenChannelListTmp.Add(channelview);
                }
            }
            ipanelTop = 0;
            if (myGloableScenChannelListTmp.Count > 0)
            {
                myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                if (this.isDeviceDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.SubnetID).ThenByDescending(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isChannelUp)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.ChannleID).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ToList();
                }
                else if (isChannelDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.ChannleID).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ToList();
                }
                else if (isRemarkUp)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.ChannelRemark).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isRemarkDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.ChannelRemark).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isPercentUp)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderBy(P => P.Percent).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                else if (isPercentDown)
                {
                    myGloableScenChannelListTmp = myGloableScenChannelListTmp.OrderByDescending(P => P.Percent).ThenBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();
                }
                for (int c1 = 0; c1 < (sender as Panel).Controls.Count; c1++)//移动到顶部，从底部开始生排序，会比较平顺
                {
                    (sender as Panel).Controls[c1].Dock = DockStyle.None;
                    (sender as Panel).Controls[c1].BringToFront();
                }
                for (int g = myGloableScenChannelListTmp.Count - 1; g >= 0; g--)
                {
                    int iDgvCount = 0;
                    if ((sender as Panel).Controls.Count > 0)
                        iDgvCount = (sender as Panel).Controls.Count - 1;
                    for (int d = iDgvCount; d >= 0; d--)
                    {
                        if ((sender as Panel).Controls[d] is UserChannel)
                        {
                            if (((sender as Panel).Controls[d] as UserChannel).SubnetID == myGloableScenChannelListTmp[g].SubnetID &&
                                ((sender as Panel).Controls[d] as UserChannel).DeviceID == myGloableScenChannelListTmp[g].DeviceID &&
                                ((sender as Panel).Controls[d] as UserChannel).ChannelID == myGloableScenChannelListTmp[g].ChannleID)
                            {
                                (sender as Panel).Controls[d].Top = ipanelTop * (sender as Panel).Controls[d].Height;
                                (sender as Panel).Controls[d].Tag = ipanelTop;
                                (sender as Panel).Controls[d].Dock = DockStyle.Top;

                                (sender as Panel).Controls[d].SendToBack();
                                ipanelTop++;
                                break;
                            }
                        }
                    }
                }
            }
            this.isPaintSceneList = false;
        }

        /// <summary>
        /// Proceeds only after OK on a confirmation whose text is read from the INI file.
        /// ShowDialog blocks while the progress form runs sysSceneLevel, so the grid update below
        /// happens after that work ends.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99258", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                FrmDownloadShow tmpForm = new FrmDownloadShow();
                tmpForm.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(this.frmLevelTmp_TaskEvent);
                tmpForm.ShowDialog();
                if (pnlTarget.Visible)
                {
                    for (int i1 = 0; i1 < this.pnlTarget4.Controls.Count; i1++)
                    {
                        if (this.pnlTarget4.Controls[i1] is UserControlDeviceControl)
                        {
                            for (int u = 0; u < (pnlTarget4.Controls[i1] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows.Count; u++)
                            {
                                // Grid columns 1 to 4 are read as text: subnet, device, item type
                                // and item value. For a value like "3(x)", only the part before
                                // "(" is kept, leaving "3" for comparison with the channel ID.
                                string strSub = (pnlTarget4.Controls[i1] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[u].Cells[1].Value.ToString();
                                string strDevice = (pnlTarget4.Controls[i1] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[u].Cells[2].Value.ToString();
                                string strItemType = (pnlTarget4.Controls[i1] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[u].Cells[3].Value.ToString();
                                string strItemValue = (pnlTarget4.Controls[i1] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[u].Cells[4].Value.ToString();
                                if (strItemValue.Contains("("))
                                    strItemValue = strItemValue.Split('(')[0].ToString();
                                // Only rows whose type text equals the INI TargetType entry are
                                // compared, by string, against channels that are not in scene
                                // view. A match writes the level plus an INI suffix into column 5.
                                if (strItemType == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))
                                {
                                    for (int ii = 0; ii < this.pnlTargetScene.Controls.Count; ii++)
                                    {
                                        if (this.pnlTargetScene.Controls[ii] is UserChannel)
                                        {
                                            if (!(this.pnlTargetScene.Controls[ii] as UserChannel).isSceneView)
                                            {
                                                if ((this.pnlTargetScene.Controls[ii] as UserChannel).SubnetID.ToString() == strSub &&
                                                (this.pnlTargetScene.Controls[ii] as UserChannel).DeviceID.ToString() == strDevice &&
                                                strItemValue == (this.pnlTargetScene.Controls[ii] as UserChannel).ChannelID.ToString())
                                                {
                                                    (pnlTarget4.Controls[i1] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[u].Cells[5].Value = (this.pnlTargetScene.Controls[ii] as UserChannel).bytLevel.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")";
                                                    // Stops at the first matching channel for this row.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            (this.pnlTarget4.Controls[i1] as UserControlDeviceControl).btnSave_Click((this.pnlTarget4.Controls[i1] as UserControlDeviceControl).btnSave, null);
                            // Only the first UserControlDeviceControl is processed: its save
                            // handler runs once, with null event arguments, after all its rows are
                            // updated.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback that FrmDownloadShow runs during the save in tsbSave_Click; it performs the
        /// scene-level sync.
        /// </summary>
        private void frmLevelTmp_TaskEvent()
        {

            this.sysSceneLevel();

        }
    }
}
