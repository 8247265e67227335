/*
 * Handles the global scene page of this form: it fills in missing channel remarks for a
 * backup-and-restore device, keeps the add-scene button placed over a grid header cell, and writes
 * grid edits back into the matching scene entries. It also lets selected channel controls be
 * dragged from the channel panel into the scene panel, and rebuilds that scene panel on a
 * background worker whenever a scene row is picked. These handlers share GloableScenTmp and its
 * channel list, the flags isAddScene, isLoadScene, isReadZone and isStopBackground, and
 * myBackgroundWorker. A selection change stops or starts the worker, and the worker creates one
 * UserChannel per stored channel on the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Fills the channel list of the device in RenvetoDeviceBackupAndRestoreTmp by checking its
        /// type in a fixed order (Dimmer, Relay, DMX, DryContact, LightDeviceWithZoneScene) and
        /// running only the first branch that matches. Channel IDs are 1-based. Any ID already in
        /// the list is skipped, so a repeated call reads only the missing ones. For example, with a
        /// maximum of 12 and channels 1–5 already present, it reads 6 through 12. The first failed
        /// read ends the method and keeps the channels read before it.
        /// </summary>
        private void frmTmp_TaskEvent()
        {
            if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)//調光回路
            {
                Dimmer TmpDimmer = RenvetoDeviceBackupAndRestoreTmp as Dimmer;
                // The channel count comes from the device type of the online record whose
                // intDIndex equals this device's DIndex, so the device must be present in
                // CsConst.myOnlines.
                int MaxChannelCount0 = DeviceTypeList.GetMaxValueFromPublicModeGroup(CsConst.myOnlines.Where(P => (P.intDIndex == TmpDimmer.DIndex)).FirstOrDefault().DeviceType);
                for (int aaa = 1; aaa <= MaxChannelCount0; aaa++)
                {
                    //  == 0 说明还没有读取这个锚点的数据
                    if (TmpDimmer.Chans.Where(P => P.ID == aaa).Count() > 0)
                        continue;
                    //  false 说明这个设备数据已经读取失败了，直接返回
                    if (!TmpDimmer.readChannelRemark(true, true, aaa))
                        return;
                }
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is Relay)//開關模塊
            {
                Relay TmpRelay = RenvetoDeviceBackupAndRestoreTmp as Relay;
                // Same lookup as the dimmer branch: the maximum channel number depends on the
                // online record's device type.
                int MaxChannelCount1 = DeviceTypeList.GetMaxValueFromPublicModeGroup(CsConst.myOnlines.Where(P => (P.intDIndex == TmpRelay.DIndex)).FirstOrDefault().DeviceType);
                for (int aaa = 1; aaa <= MaxChannelCount1; aaa++)
                {
                    if (TmpRelay.Chans.Where(P => P.ID == aaa).Count() > 0)
                        continue;
                    //  false 说明这个设备数据已经读取失败了，直接返回
                    if (!TmpRelay.readChannelRemark(true, true, aaa))
                        return;
                }
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is DMX)//RGBW模塊
            {
                DMX TmpDMX = RenvetoDeviceBackupAndRestoreTmp as DMX;
                // DMX devices take their channel count from the same public mode group lookup as
                // dimmers and relays.
                int MaxChannelCount1 = DeviceTypeList.GetMaxValueFromPublicModeGroup(CsConst.myOnlines.Where(P => (P.intDIndex == TmpDMX.DIndex)).FirstOrDefault().DeviceType);
                for (int aaa = 1; aaa <= MaxChannelCount1; aaa++)
                {
                    if (TmpDMX.Chans.Where(P => P.ID == aaa).Count() > 0)
                        continue;
                    //  false 说明这个设备数据已经读取失败了，直接返回
                    if (!TmpDMX.readChannelRemark(true, true, aaa))
                        return;
                }
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is DryContact)
            {
                DryContact TmpMixHotelModuleWithZone = RenvetoDeviceBackupAndRestoreTmp as DryContact;
                // Dry contact modules do not look up their type; this branch always walks channels
                // 1 to 12.
                int MaxChannelCount = 12;
                for (int aaa = 1; aaa <= MaxChannelCount; aaa++)
                {
                    //  == 0 说明还没有读取这个锚点的数据
                    if (TmpMixHotelModuleWithZone.ChnList.Where(P => P.ID == aaa).Count() > 0)
                        continue;
                    //  false 说明这个设备数据已经读取失败了，直接返回
                    if (!TmpMixHotelModuleWithZone.readChannelRemark(true, aaa))
                        return;
                }
            }
            else if (RenvetoDeviceBackupAndRestoreTmp is LightDeviceWithZoneScene)
            {
                LightDeviceWithZoneScene TmpMhrcu = RenvetoDeviceBackupAndRestoreTmp as LightDeviceWithZoneScene;
                // RCU modules default to 22 channels. The types in RENVETOMxRCUDevieTypeLists
                // have 20.
                int MaxChannelCount = 22;
                // The device type is read from the online record with a matching DIndex, so this
                // device must already appear in CsConst.myOnlines.
                int TmpDeviceType = CsConst.myOnlines.Where(P => (P.intDIndex == TmpMhrcu.DIndex)).FirstOrDefault().DeviceType;
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(TmpDeviceType))
                    MaxChannelCount = 20;
                for (int aaa = 1; aaa <= MaxChannelCount; aaa++)
                {
                    //  == 0 说明还没有读取这个锚点的数据
                    if (TmpMhrcu.ChnList.Where(P => P.ID == aaa).Count() > 0)
                        continue;
                    //  false 说明这个设备数据已经读取失败了，直接返回
                    if (!TmpMhrcu.readChannelRemark(true, aaa))
                        return;
                }
            }
        }
        /// <summary>
        /// Allows a copy drop only when the payload is a UserChannel; any other data shows the
        /// no-drop cursor.
        /// </summary>
        private void P9_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(UserChannel)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }



        private void btnAddScene_SizeChanged(object sender, EventArgs e)
        {
            // A row index of -1 returns the header cell of the clS2 column. The button is fitted
            // inside it with a 2-pixel margin at top and bottom and a 4-pixel inset from the right
            // edge. For example, with a header left of 100, width 80 and a 20-pixel button, Left =
            // 100 + 80 - 20 - 4 = 156.
            Rectangle dgvcl = dgvScenes.GetCellDisplayRectangle(dgvScenes.Columns[clS2.Name.ToString()].Index, -1, true);
            this.btnAddScene.Height = dgvcl.Size.Height - 4;
            this.btnAddScene.Top = dgvcl.Top + 2;
            this.btnAddScene.Left = dgvcl.Left + dgvcl.Width - btnAddScene.Width - 4;
        }





        private void dgvScenes_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Repeats the placement from btnAddScene_SizeChanged so the button follows the header
            // cell when a column is resized. The two calculations must be changed together.
            Rectangle dgvcl = dgvScenes.GetCellDisplayRectangle(dgvScenes.Columns[clS2.Name.ToString()].Index, -1, true);
            this.btnAddScene.Height = dgvcl.Size.Height - 4;
            this.btnAddScene.Top = dgvcl.Top + 2;
            this.btnAddScene.Left = dgvcl.Left + dgvcl.Width - btnAddScene.Width - 4;
        }






        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While a scene is being added or loaded, value changes are ignored so that filling
            // the grid from code does not write back into the scene entries.
            if (isAddScene)
                return;
            if (isLoadScene == true)
                return;
            // Header cells (index -1) and null values are skipped before any value is converted.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;
            if (dgvScenes.RowCount <= 0)
                return;
            if (dgvScenes[e.ColumnIndex, e.RowIndex].Value == null)
                return;
            // Column 0 holds the scene ID as text, and it must fit in a byte.
            byte SceneID = Convert.ToByte(dgvScenes[0, e.RowIndex].Value.ToString());

            // The scene entry is matched on CurSubnetID, CurDeviceID and the row's scene ID. The
            // code below expects this entry to exist.
            GloableSceneList GetDgetDataTmp = GloableScenTmp.myGloableSceneList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID
                && P.SceneID == SceneID).FirstOrDefault();

            if (e.ColumnIndex == this.SceneRemarkIndex)
            {
                GetDgetDataTmp.SceneRemark = dgvScenes[e.ColumnIndex, e.RowIndex].Value.ToString();
            }
            else if (e.ColumnIndex == this.SceneRuntimeIndex)
            {
                // The run time text is parsed by HDLPF.GetTimeFromString using ':' as the
                // separator. The isSave flag marks that this field was edited.
                GetDgetDataTmp.SceneRuntime = Convert.ToInt32(HDLPF.GetTimeFromString(dgvScenes[e.ColumnIndex, e.RowIndex].Value.ToString(), ':'));
                GetDgetDataTmp.isSaveSceneRuntime = true;
            }
            else if (e.ColumnIndex == this.SceneDALITimeIndex)
            {
                // The stored DALI time is the position of the cell text in CsConst.arayDALITime,
                // not the text itself, so the cell must hold one of that array's entries.
                GetDgetDataTmp.DALITime = Convert.ToByte(CsConst.arayDALITime.ToList().IndexOf(dgvScenes[e.ColumnIndex, e.RowIndex].Value.ToString()));
                GetDgetDataTmp.isSaveDALITime = true;
            }
        }

        private void dgvScenes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the edit as soon as the cell turns dirty, so that a combo box or check box
            // choice raises CellValueChanged at once instead of when focus leaves the cell.
            dgvScenes.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }



        private void dgvScenes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Hides the floating time and combo editors whenever rows are removed.
            TimeTextTmp.Visible = false;
            ComboBoxTmp.Visible = false;
        }

        private void dgvScenes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            TimeTextTmp.Visible = false;
            ComboBoxTmp.Visible = false;
            // Adding rows ends the add-scene state, which turns CellValueChanged write-backs back
            // on.
            isAddScene = false;
        }


        /// <summary> 
        /// 將錨點界面上的所有用戶控件隱藏
        /// </summary>
        private void setAllVisible(bool TF)
        {
            // Every child of the grid whose Name contains "Control" is set to invisible, whatever
            // value is passed in.
            for (int a = 0; a < dgvScenes.Controls.Count; a++)
            {
                if (dgvScenes.Controls[a].Name.Contains("Control"))
                {
                    dgvScenes.Controls[a].Visible = false;
                }
            }
        }




        #region 拖动
        /// <summary>
        /// Dropping onto the scene panel adds each clicked channel from the dragged Panel to the
        /// scene in the current grid row. Each channel is saved to the device, recorded in
        /// GloableScenTmp, copied as a new control, and its source control is hidden. A warning is
        /// shown if no scene row exists.
        /// </summary>
        private void pnlScene2_DragDrop(object sender, DragEventArgs e)
        {
            if (dgvScenes.RowCount <= 0)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99267", ""), "", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dgvScenes.CurrentRow.Index < 0) return;

            // The target scene ID is taken from column 0 of the current row, not from the row
            // under the mouse.
            byte SceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.Panel)))
            {
                Panel PanelTmp = (Panel)e.Data.GetData(typeof(Panel));

                for (int i = 0; i < PanelTmp.Controls.Count; i++)//遍歷行數
                {
                    // Only UserChannel children that the user has marked with isClicked are moved.
                    // Other controls in the source panel are left alone.
                    if (!(PanelTmp.Controls[i] is UserChannel)) continue;
                    if (!(PanelTmp.Controls[i] as UserChannel).isClicked)
                        continue;
                    UserChannel UserChannelTmp = PanelTmp.Controls[i] as UserChannel;
                    if (UserChannelTmp == null) continue;

                    // Collects every global scene whose channel list already holds this subnet,
                    // device and channel. Only the first one's ZoneID is compared with the current
                    // zone.
                    var Getdata23 = CsConst.myGloableScene.Where(p =>
                    p.myGloableScenChannelList.Where(ot1 => ot1.SubnetID == UserChannelTmp.SubnetID && ot1.DeviceID == UserChannelTmp.DeviceID && ot1.ChannleID == UserChannelTmp.ChannelID).Count() > 0
                    );
                    if (Getdata23 != null && Getdata23.Count() > 0)
                    {
                        List<GloableScen> GlobalSceneTmp = Getdata23.ToList();
                        // 谁之前的区域ID与现在将要设置的区域ID不一样才会警告
                        if (GlobalSceneTmp[0].ZoneID != GloableScenTmp.ZoneID)
                        {
                            if (MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("public", "99261", ""),
                                UserChannelTmp.SubnetID + "-" + UserChannelTmp.DeviceID, UserChannelTmp.ChannelID, GlobalSceneTmp[0].ZoneID, GloableScenTmp.ZoneID),
                                "", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                            {
                                // Cancelling ends the whole drop. Channels moved earlier in this
                                // loop stay in the scene, and later ones are not processed.
                                return;
                            }
                        }
                    }

                    // Writes the zone and scene to the device through the source control.
                    // isSetZoneSuccee reports the result, and a failure shows a warning and stops
                    // the remaining channels.
                    UserChannelTmp.SaveZoneInfo(GloableScenTmp.ZoneID, SceneID, false);

                    if (!UserChannelTmp.isSetZoneSuccee)
                    {
                        string strTmp = CsConst.mstrINIDefault.IniReadValue("public", "99266", "");
                        MessageBox.Show(strTmp, "", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // The source control's channel entry is added to the current scene's list
                    // before the new control is built around it.
                    GloableScenTmp.myGloableScenChannelList.Add(UserChannelTmp.GloableScenChannelListTmp);

                    UserChannel channel = new UserChannel(UserChannelTmp.Myobj, UserChannelTmp.SubnetID, UserChannelTmp.DeviceID,
                        UserChannelTmp.DevicestrIP, UserChannelTmp.DeviceType, true, UserChannelTmp.bytChannelType, UserChannelTmp.GloableScenChannelListTmp,
                        SceneID, GloableScenTmp);
                    // The tag is the panel's control count before the add, so the first dropped
                    // channel gets 0, the next 1, and so on.
                    channel.Tag = (sender as Panel).Controls.Count;



                    // Both delegates route back to this form, so removing or outputting from the
                    // new control updates GloableScenTmp and, when enabled, the live output.
                    channel.myRemovechannelDelegate += new UserChannel.RemovechannelDelegate(temp_myRemovechannelDelegate);
                    channel.myOuputOnSiteDelegate += new UserChannel.OuputOnSiteDelegate(temp_myOuputOnSiteDelegate);

                    (sender as Panel).Controls.Add(channel);
                    UserChannelTmp.isClicked = false;
                    UserChannelTmp.setNormalColor();
                    // The source control is hidden rather than removed, so
                    // temp_myRemovechannelDelegate can show it again when the channel is taken out
                    // of the scene.
                    UserChannelTmp.Visible = false;
                    // Scene 0 gets the extra setup from setZeroSceneInfo.
                    if (SceneID == 0)
                        channel.setZeroSceneInfo();


                    // 回調Panel4 SizeChanged方法，為的是控製用戶控件的Left數值
                    pnlChannel4_SizeChanged(pnlChannel4, null);

                    // When live output is on, the levels are taken from the scene level entry that
                    // matches the source control's subnet, device and SceneID, and are sent right
                    // away.
                    if (chbOutput.Checked)
                    {
                        byte[] Levels = UserChannelTmp.GloableScenTmp.myGloableScenSceneLevele.Where(P => P.SubnetID == UserChannelTmp.SubnetID
                            && P.DeviceID == UserChannelTmp.DeviceID && P.SceneID == UserChannelTmp.SceneID).FirstOrDefault().LevelList.ToArray();

                        OnSiteOutput(UserChannelTmp.GloableScenChannelListTmp, Levels.ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Sends a channel's levels only while the on-site output check box is ticked.
        /// </summary>
        void temp_myOuputOnSiteDelegate(GloableScenChannelList temp, List<byte> LevelList)
        {
            if (chbOutput.Checked)
                OnSiteOutput(temp, LevelList);
        }

        /// <summary>
        /// When a channel is removed from the scene, this sends its levels first if live output is
        /// on. It then drops the first matching entry from GloableScenTmp's channel list, matched
        /// on subnet, device and channel only. Finally it shows the hidden source control in
        /// pnlChannel4 again.
        /// </summary>
        private void temp_myRemovechannelDelegate(GloableScenChannelList temp, List<byte> LevelList)
        {
            if (chbOutput.Checked)
            {
                OnSiteOutput(temp, LevelList);
            }
            GloableScenTmp.myGloableScenChannelList.Remove(GloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == temp.SubnetID && P.DeviceID == temp.DeviceID
                 && P.ChannleID == temp.ChannleID).FirstOrDefault());
            for (int j = 0; j < pnlChannel4.Controls.Count; j++)//px 是layout.controls集合中的第x個控件
            {
                // A control is matched on subnet, device and channel ID, so every hidden source
                // control with that address becomes visible again.
                if ((pnlChannel4.Controls[j] is UserChannel) && (pnlChannel4.Controls[j] as UserChannel).SubnetID == temp.SubnetID
                    && (pnlChannel4.Controls[j] as UserChannel).DeviceID == temp.DeviceID
                     && (pnlChannel4.Controls[j] as UserChannel).ChannelID == temp.ChannleID)
                {
                    (pnlChannel4.Controls[j] as UserChannel).Visible = true;
                }
            }
            // 回調Panel4 SizeChanged方法，為的是控製用戶控件的Left數值
            pnlChannel4_SizeChanged(pnlChannel4, null);
        }


        /// <summary>
        /// Shows the copy cursor for a UserChannel, DataGridView or Panel payload.
        /// pnlScene2_DragDrop acts only on a Panel payload.
        /// </summary>
        private void pnlScene2_DragEnter(object sender, DragEventArgs e)
        {
            if ((e.Data.GetDataPresent(typeof(UserChannel)) || (e.Data.GetDataPresent(typeof(System.Windows.Forms.DataGridView)))) || e.Data.GetDataPresent(typeof(System.Windows.Forms.Panel)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion




        private void pnlScene2_ControlAdded(object sender, ControlEventArgs e)
        {
            // The label text is a localized prefix read from the INI file, followed by the panel's
            // current control count.
            this.lbCount.Text = CsConst.mstrINIDefault.IniReadValue("public", "99293", "") + ":" + (sender as Panel).Controls.Count.ToString();
            pnlScene2_SizeChanged(sender as Panel, null);
            // A control wider than the panel is shrunk to the panel width after the layout pass.
            if (e.Control.Width > (sender as Panel).Width)
                e.Control.Width = (sender as Panel).Width;
        }

        /// <summary>
        /// Removing a control lays the panel out again through the same size-changed handler.
        /// </summary>
        private void pnlScene2_ControlRemoved(object sender, ControlEventArgs e)
        {
            pnlScene2_SizeChanged(sender as Panel, null);
        }




        /// <summary>
        /// Picking a scene row rebuilds pnlScene2 from that scene's channels. Setting
        /// isStopBackground first makes a running worker leave its loops. If the worker is still
        /// busy, the new choice is only recorded in isChooseOtherScene and no second worker is
        /// started.
        /// </summary>
        private void dgvScenes_SelectionChanged(object sender, EventArgs e)
        {
            // The floating editors are hidden on every selection change, even when the rest of the
            // handler returns early.
            TimeTextTmp.Visible = false;
            ComboBoxTmp.Visible = false;
            //  當點擊讀取區域的按鈕而彈出來的窗口處於打開狀態的話
            //  在點擊讀取數據之後選中場景並觸發這個方法的話會出現DO進程卡死 - 並且重複出現多次的問題
            //  因此讀取數據時禁止切換選中項
            if (isReadZone == true)
                return;

            if (isLoadScene == true)
                return;

            if (dgvScenes.RowCount <= 0)
                return;
            // CurrentSelectSceneIndex keeps the row index so the chosen scene can be found again
            // later.
            CurrentSelectSceneIndex = dgvScenes.CurrentRow.Index;
            isStopBackground = true;
            isChooseOtherScene = false;

            if (myBackgroundWorker != null && myBackgroundWorker.IsBusy == true)
            {
                isChooseOtherScene = true;
            }
            else
            {
                // Only when no worker is busy is the stop flag cleared, the scene panel emptied
                // and a new worker started.
                isStopBackground = false;

                RENVETOSysPF.DisposePanel(pnlScene2);

                // The scene ID goes through Convert.ToByte, so it must be between 0 and 255 even
                // though it is stored as an int.
                int SceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
                myBackgroundWorker = new BackgroundWorker();
                myBackgroundWorker.DoWork += new DoWorkEventHandler(myBackgroundWorker_DoWork);
                myBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(myBackgroundWorker_RunWorkerCompleted);
                myBackgroundWorker.RunWorkerAsync(SceneID);
                // The completion handler is attached before RunWorkerAsync, and the scene ID is
                // passed as the worker argument.
                myBackgroundWorker.WorkerSupportsCancellation = true;
            }
        }


        /// <summary>
        /// Runs on a worker thread. It sorts the shared channel list, keeps the entries for
        /// CurSubnetID/CurDeviceID, and finds each entry's channel object from the cached device
        /// lists, reading it from the device if it is missing. It then builds each UserChannel on
        /// the UI thread.
        /// </summary>
        private void myBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int CurSceneID = Convert.ToInt32(e.Argument);

                //  先根据子网号和设备号进行排序
                GloableScenTmp.myGloableScenChannelList.Sort(new Comparison<GloableScenChannelList>(
                    delegate (GloableScenChannelList p1, GloableScenChannelList p2)
                    {
                        // The comparer orders by SubnetID, then DeviceID, then ChannleID, all
                        // ascending, and returns 0 only for equal triples. For example, (1,5,3),
                        // (1,2,9), (1,2,4) becomes (1,2,4), (1,2,9), (1,5,3).
                        int a = 0;
                        if (p1.SubnetID.CompareTo(p2.SubnetID) < 0)
                            a = -1;
                        else if (p1.SubnetID.CompareTo(p2.SubnetID) > 0)
                            a = 1;
                        else
                        {
                            if (p1.DeviceID.CompareTo(p2.DeviceID) < 0)
                                a = -1;
                            else if (p1.DeviceID.CompareTo(p2.DeviceID) > 0)
                                a = 1;
                            else
                            {
                                if (p1.ChannleID.CompareTo(p2.ChannleID) < 0)
                                    a = -1;
                                else if (p1.ChannleID.CompareTo(p2.ChannleID) > 0)
                                    a = 1;
                            }
                        }

                        return a;
                    }
                    ));

                // Sorting before filtering means the controls are added to the panel in device and
                // channel order.
                List<GloableScenChannelList> myGloableScenChannelList2 = GloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID).ToList();
                for (int i = 0; i < myGloableScenChannelList2.Count; i++)
                {
                    // isStopBackground is checked before each entry and inside each search loop,
                    // so a new selection makes the worker stop adding controls soon after.
                    if (isStopBackground)
                    {
                        break;
                    }

                    GloableScenChannelList temp = myGloableScenChannelList2[i];

                    // The channel limit starts from the device type's public mode group. It
                    // becomes 12 for the hotel mix modules with zones, and 22 for the RCU-only
                    // types, or 20 when the type is also in the twenty-channel list.
                    int CurDeviceMaxChannelCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(temp.DeviceType);

                    //  美居模塊-帶區域
                    if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(temp.DeviceType))
                        CurDeviceMaxChannelCount = 12;
                    //  RCU專用型的
                    else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(temp.DeviceType))
                    {
                        CurDeviceMaxChannelCount = 22;
                        if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(temp.DeviceType))
                            CurDeviceMaxChannelCount = 20;
                    }


                    // The scene limit comes from the device type.
                    int sScenesMaxCount = RENVETOSysPF.GetDeviceMaxSceneCount(temp.DeviceType);

                    // An entry is skipped when the current zone ID is larger than the channel
                    // limit or the scene ID is larger than the device's scene count. For example,
                    // zone 15 on a 12-channel module adds no control.
                    if (GloableScenTmp.ZoneID > CurDeviceMaxChannelCount || CurSceneID > sScenesMaxCount)
                        continue;
                    #region 情景页面->点击DataGridView的任意一行的情景，先把该场景里的回路全部出来

                    object sdd = null;
                    int CIndex = 0;
                    bool isOnline = false;
                    bool TmpChanOutput = false;
                    // CIndex becomes the intDIndex of the first online record with the same subnet
                    // and device. If no record matches, isOnline stays false and sdd stays null.
                    for (int j = 0; j < CsConst.myOnlines.Count; j++)
                    {
                        if (isStopBackground)
                        {
                            break;
                        }

                        if (CsConst.myOnlines[j].bytSub == temp.SubnetID && CsConst.myOnlines[j].bytDev == temp.DeviceID)
                        {
                            CIndex = CsConst.myOnlines[j].intDIndex;
                            isOnline = true;
                            break;
                        }
                    }
                    if (isOnline)
                    {
                        for (int z = 0; z < CsConst.myDimmers.Count; z++)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }

                            // TmpChanOutput is set by the first device list with a matching
                            // DIndex, and every later list is then skipped.
                            if (TmpChanOutput == true)
                                break;
                            if (CsConst.myDimmers[z].DIndex == CIndex)
                            {
                                TmpChanOutput = true;
                                // A channel already in the cache is used as it is, and the device
                                // IP is copied into the entry only on this cached path.
                                if (CsConst.myDimmers[z].Chans != null && // 不管回路输出状态如何，在得到的时候如果已经读取了，就不用再读取了
                                    CsConst.myDimmers[z].Chans.Where(P => P.ID == temp.ChannleID).Count() > 0)//ID都一樣，都是等於channel的順序
                                {
                                    temp.DevicestrIP = CsConst.myDimmers[z].DevicestrIP;
                                    sdd = CsConst.myDimmers[z].Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                else
                                {
                                    // A failed read returns from DoWork at once, so no control is
                                    // added for this entry or for any entry after it.
                                    if (!CsConst.myDimmers[z].readChannelRemark(true, true, temp.ChannleID))
                                        return;

                                    sdd = CsConst.myDimmers[z].Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                break;
                            }
                        }
                        for (int z = 0; z < CsConst.myRelays.Count; z++)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }

                            if (TmpChanOutput == true)
                                break;
                            if (CsConst.myRelays[z].DIndex == CIndex)
                            {
                                TmpChanOutput = true;
                                if (CsConst.myRelays[z].Chans != null && // 不管回路输出状态如何，在得到的时候如果已经读取了，就不用再读取了
                                    CsConst.myRelays[z].Chans.Where(P => P.ID == temp.ChannleID).Count() > 0)//ID都一樣，都是等於channel的順序
                                {
                                    temp.DevicestrIP = CsConst.myRelays[z].DevicestrIP;
                                    sdd = CsConst.myRelays[z].Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myRelays[z].readChannelRemark(true, true, temp.ChannleID))
                                        return;

                                    sdd = CsConst.myRelays[z].Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                break;
                            }
                        }
                        for (int z = 0; z < CsConst.myDmxs.Count; z++)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }

                            if (TmpChanOutput == true)
                                break;
                            if (CsConst.myDmxs[z].DIndex == CIndex)
                            {
                                TmpChanOutput = true;
                                if (CsConst.myDmxs[z].Chans != null && // 不管回路输出状态如何，在得到的时候如果已经读取了，就不用再读取了
                                    CsConst.myDmxs[z].Chans.Where(P => P.ID == temp.ChannleID).Count() > 0)//ID都一樣，都是等於channel的順序
                                {
                                    temp.DevicestrIP = CsConst.myDmxs[z].DevicestrIP;
                                    sdd = CsConst.myDmxs[z].Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myDmxs[z].readChannelRemark(true, true, temp.ChannleID))
                                        return;

                                    sdd = CsConst.myDmxs[z].Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                break;
                            }
                        }

                        // Dry contact and hotel mix module lists use ChnList and the two-argument
                        // readChannelRemark, but otherwise follow the same cache-or-read steps as
                        // the dimmer, relay and DMX lists.
                        for (int z = 0; z < CsConst.myDrys.Count; z++)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }

                            if (TmpChanOutput == true)
                                break;
                            if (CsConst.myDrys[z].DIndex == CIndex)
                            {
                                TmpChanOutput = true;
                                if (CsConst.myDrys[z].ChnList != null && // 不管回路输出状态如何，在得到的时候如果已经读取了，就不用再读取了
                                    CsConst.myDrys[z].ChnList.Where(P => P.ID == temp.ChannleID).Count() > 0)//ID都一樣，都是等於channel的順序
                                {
                                    temp.DevicestrIP = CsConst.myDrys[z].DevicestrIP;
                                    sdd = CsConst.myDrys[z].ChnList.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myDrys[z].readChannelRemark(true, temp.ChannleID))
                                        return;

                                    sdd = CsConst.myDrys[z].ChnList.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                break;
                            }
                        }

                        //  美居模塊-帶區域
                        for (int z = 0; z < CsConst.myRcuMixModules.Count; z++)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }

                            if (TmpChanOutput == true)
                                break;
                            if (CsConst.myRcuMixModules[z].DIndex == CIndex)
                            {
                                TmpChanOutput = true;
                                if (CsConst.myRcuMixModules[z].ChnList != null && // 不管回路输出状态如何，在得到的时候如果已经读取了，就不用再读取了
                                    CsConst.myRcuMixModules[z].ChnList.Where(P => P.ID == temp.ChannleID).Count() > 0)//ID都一樣，都是等於channel的順序
                                {
                                    temp.DevicestrIP = CsConst.myRcuMixModules[z].DevicestrIP;
                                    sdd = CsConst.myRcuMixModules[z].ChnList.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myRcuMixModules[z].readChannelRemark(true, temp.ChannleID))
                                        return;

                                    sdd = CsConst.myRcuMixModules[z].ChnList.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                                }
                                break;
                            }
                        }
                    }

                    // Invoke runs on the UI thread and waits for it, so controls are added one at
                    // a time in the sorted order. sdd can be null when the device is offline or no
                    // device list held it.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        UserChannel channel = new UserChannel(sdd, temp.SubnetID, temp.DeviceID, temp.DevicestrIP, temp.DeviceType, true, temp.ChannelType, temp, CurSceneID,
                       GloableScenTmp);
                        channel.myRemovechannelDelegate += new UserChannel.RemovechannelDelegate(temp_myRemovechannelDelegate);
                        channel.myOuputOnSiteDelegate += new UserChannel.OuputOnSiteDelegate(temp_myOuputOnSiteDelegate);
                        // The tag is the panel's count before the add, which numbers the controls
                        // 0, 1, 2 in the order they are created.
                        channel.Tag = this.pnlScene2.Controls.Count;
                        this.pnlScene2.Controls.Add(channel);
                        // Scene 0 gets the same extra setup as a dropped channel.
                        if (CurSceneID == 0)
                            channel.setZeroSceneInfo();
                    }));
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the debug output. The worker then finishes
                // without an error reported to its completion handler.
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
