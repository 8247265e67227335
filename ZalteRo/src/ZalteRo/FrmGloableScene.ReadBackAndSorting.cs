/*
 * Refreshes channel levels read back from devices and handles the scene screen's grid edits,
 * sort-header clicks and run-time editor button for FrmGloableScene. frmReadLevelTmp_TaskEvent3
 * sends one request per device entry and, after each send that succeeds, copies the reply bytes
 * into the matching UserChannel controls of whichever scene panel is showing. The four header
 * handlers share seven sort flags: each click first clears all of them with setAllOrderFalse, then
 * sets one flag from the label's Tag and reuses pnlScene2_SizeChanged to refresh pnlTargetScene.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Media;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Management;


namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {

        /// <summary>
        /// Runs with a list of GloableScenChannelList entries passed as object. Each entry is sent
        /// in turn, and the UI update for that device runs through Invoke. Invoke blocks until the
        /// delegate finishes, so the reply buffer is read before the next iteration sends again.
        /// </summary>
        private void frmReadLevelTmp_TaskEvent3(object obj)
        {
            List<GloableScenChannelList> ReadStateTemp = (List<GloableScenChannelList>)obj;

            for (int i = 0; i < ReadStateTemp.Count; i++)
            {
                GloableScenChannelList temp = ReadStateTemp[i];
                // The UI is only touched when AddBufToSndList returns true; otherwise that
                // device's controls keep their old values.
                if (CsConst.mySends.AddBufToSndList(null, 51, temp.SubnetID, temp.DeviceID, false, true, true, false, temp.DevicestrIP, 0))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //#70707读单个回路状态
                        if (pnlTargetScene.Visible)
                        {
                            // Checks every control on the panel, so all channels of the same
                            // subnet and device are updated from the one reply.
                            for (int j = 0; j < pnlTargetScene.Controls.Count; j++)
                            {
                                // Level bytes sit at offset 25 plus ChannelID in myRevBuf, so
                                // ChannelID 3 is read from index 28.
                                if (pnlTargetScene.Controls[j] is UserChannel && (pnlTargetScene.Controls[j] as UserChannel).SubnetID == temp.SubnetID &&
                                    (pnlTargetScene.Controls[j] as UserChannel).DeviceID == temp.DeviceID)
                                {
                                    (pnlTargetScene.Controls[j] as UserChannel).isLoad = true;
                                    (pnlTargetScene.Controls[j] as UserChannel).SetPercent(CsConst.myReceiveTmp.myRevBuf[25 + (pnlTargetScene.Controls[j] as UserChannel).ChannelID]);
                                    // In scene view the read-back byte is also compared with the
                                    // stored scene level, to mark the scene as changed.
                                    if ((pnlTargetScene.Controls[j] as UserChannel).isSceneView == true)
                                    {
                                        //场景中的数据
                                        if ((pnlTargetScene.Controls[j] as UserChannel).GloableScenChannelListTmp != null)
                                        {
                                            (pnlTargetScene.Controls[j] as UserChannel).SetPercent(
                                                CsConst.myReceiveTmp.myRevBuf[25 + (pnlTargetScene.Controls[j] as UserChannel).ChannelID]);
                                            // Picks the first scene level entry with the same
                                            // subnet, device and scene as the control.
                                            GloableScenSceneLevele SceneTemp = (pnlTargetScene.Controls[j] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where(P => P.SubnetID == (pnlTargetScene.Controls[j] as UserChannel).SubnetID && P.DeviceID == (pnlTargetScene.Controls[j] as UserChannel).DeviceID && P.SceneID == (pnlTargetScene.Controls[j] as UserChannel).SceneID).FirstOrDefault();

                                            // LevelList is indexed from zero while ChannelID
                                            // counts from one, so channel 3 compares LevelList[2]
                                            // with myRevBuf[28].
                                            if (SceneTemp.LevelList[(pnlTargetScene.Controls[j] as UserChannel).ChannelID - 1] != CsConst.myReceiveTmp.myRevBuf[25 + (pnlTargetScene.Controls[j] as UserChannel).ChannelID])
                                            {
                                                // Only ever set to true here; a scene whose stored
                                                // level matches the device is left unchanged.
                                                SceneTemp.isSaveLevel = true;
                                            }
                                        }
                                        //场景中的数据end
                                    }

                                    (pnlTargetScene.Controls[j] as UserChannel).isLoad = false;
                                }
                            }
                        }
                        else if (pnlScene2.Visible)
                        {
                            // Same update as above for pnlScene2, used only when pnlTargetScene is
                            // hidden.
                            for (int j = 0; j < pnlScene2.Controls.Count; j++)
                            {
                                if (pnlScene2.Controls[j] is UserChannel && (pnlScene2.Controls[j] as UserChannel).SubnetID == temp.SubnetID &&
                                    (pnlScene2.Controls[j] as UserChannel).DeviceID == temp.DeviceID)
                                {
                                    (pnlScene2.Controls[j] as UserChannel).isLoad = true;
                                    (pnlScene2.Controls[j] as UserChannel).SetPercent(CsConst.myReceiveTmp.myRevBuf[25 + (pnlScene2.Controls[j] as UserChannel).ChannelID]);
                                    if ((pnlScene2.Controls[j] as UserChannel).isSceneView == true)
                                    {
                                        //场景中的数据
                                        if ((pnlScene2.Controls[j] as UserChannel).GloableScenChannelListTmp != null)
                                        {
                                            (pnlScene2.Controls[j] as UserChannel).SetPercent(
                                                CsConst.myReceiveTmp.myRevBuf[25 + (pnlScene2.Controls[j] as UserChannel).ChannelID]);
                                            GloableScenSceneLevele SceneTemp = (pnlScene2.Controls[j] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where(P => P.SubnetID == (pnlScene2.Controls[j] as UserChannel).SubnetID && P.DeviceID == (pnlScene2.Controls[j] as UserChannel).DeviceID && P.SceneID == (pnlScene2.Controls[j] as UserChannel).SceneID).FirstOrDefault();

                                            if (SceneTemp.LevelList[(pnlScene2.Controls[j] as UserChannel).ChannelID - 1] != CsConst.myReceiveTmp.myRevBuf[25 + (pnlScene2.Controls[j] as UserChannel).ChannelID])
                                            {
                                                SceneTemp.isSaveLevel = true;
                                            }
                                        }
                                        //场景中的数据end
                                    }
                                    (pnlScene2.Controls[j] as UserChannel).isLoad = false;
                                }
                            }
                        }



                    }));
                }
            }
        }



        /// <summary>
        /// Shows an in-cell editor over the clicked cell for the run-time and DALI-time columns
        /// only.
        /// </summary>
        private void dgvScenes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, which has no cell value to edit.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == SceneRuntimeIndex)
            {
                // Splits the cell text on ':' with HDLPF.GetTimeFromString to load the time editor
                // before placing it over the cell.
                TimeTextTmp.UserControlText = HDLPF.GetTimeFromString(dgvScenes[SceneRuntimeIndex, e.RowIndex].Value.ToString(), ':');
                RENVETOSysPF.addcontrols(SceneRuntimeIndex, e.RowIndex, TimeTextTmp, dgvScenes);
            }
            else if (e.ColumnIndex == SceneDALITimeIndex)
            {
                // IndexOf gives -1 when the cell text is not an item in the list, and setting
                // SelectedIndex to -1 leaves the combo box with no selection.
                ComboBoxTmp.SelectedIndex = ComboBoxTmp.Items.IndexOf(dgvScenes[SceneDALITimeIndex, e.RowIndex].Value.ToString());
                RENVETOSysPF.addcontrols(SceneDALITimeIndex, e.RowIndex, ComboBoxTmp, dgvScenes);
            }
        }

        /// <summary>
        /// Device-column header. Unlike the other three headers it has only one active order: the
        /// first click sets isDeviceDown, and the next click just resets Tag, leaving every sort
        /// flag false.
        /// </summary>
        private void lbScene6_Click(object sender, EventArgs e)
        {
            // Clearing all flags first means only one sort order can be set at a time, whichever
            // header was clicked last.
            setAllOrderFalse();

            // Nothing changes when pnlTargetScene is hidden, including the Tag, so the next click
            // starts from the same state.
            if (pnlTargetScene.Visible)
            {
                if (Convert.ToInt32((sender as Control).Tag) == 0)
                {
                    isDeviceDown = true;
                    (sender as Control).Tag = 1;
                }
                else if (Convert.ToInt32((sender as Control).Tag) == 1)
                {
                    (sender as Control).Tag = 0;
                }

                // Passes pnlTargetScene to the size-changed handler so that panel is refreshed
                // after the sort flags change.
                pnlScene2_SizeChanged(pnlTargetScene, e);
            }
        }

        /// <summary>
        /// Resets all seven sort flags; every header click calls this before setting its own flag.
        /// </summary>
        void setAllOrderFalse()
        {
            isDeviceDown = false;
            isChannelUp = false;
            isChannelDown = false;
            isRemarkUp = false;
            isRemarkDown = false;
            isPercentUp = false;
            isPercentDown = false;
        }

        /// <summary>
        /// Channel-column header: Tag alternates 0 and 1, so clicks alternate between isChannelDown
        /// and isChannelUp, starting with isChannelDown.
        /// </summary>
        private void lbScene1_Click(object sender, EventArgs e)
        {
            setAllOrderFalse();
            if (pnlTargetScene.Visible)
            {
                if (Convert.ToInt32((sender as Control).Tag) == 0)
                {
                    isChannelDown = true;
                    (sender as Control).Tag = 1;
                }
                else if (Convert.ToInt32((sender as Control).Tag) == 1)
                {
                    isChannelUp = true;
                    (sender as Control).Tag = 0;
                }
                pnlScene2_SizeChanged(pnlTargetScene, e);
            }
        }

        /// <summary>
        /// Remark-column header, alternating isRemarkDown and isRemarkUp in the same way as the
        /// channel header.
        /// </summary>
        private void lbScene2_Click(object sender, EventArgs e)
        {
            setAllOrderFalse();
            if (pnlTargetScene.Visible)
            {
                if (Convert.ToInt32((sender as Control).Tag) == 0)
                {
                    isRemarkDown = true;
                    (sender as Control).Tag = 1;
                }
                else if (Convert.ToInt32((sender as Control).Tag) == 1)
                {
                    isRemarkUp = true;
                    (sender as Control).Tag = 0;
                }

                pnlScene2_SizeChanged(pnlTargetScene, e);
            }
        }

        /// <summary>
        /// Percent-column header, alternating isPercentDown and isPercentUp in the same way.
        /// </summary>
        private void lbScene3_Click(object sender, EventArgs e)
        {
            setAllOrderFalse();
            if (pnlTargetScene.Visible)
            {
                if (Convert.ToInt32((sender as Control).Tag) == 0)
                {
                    isPercentDown = true;
                    (sender as Control).Tag = 1;
                }
                else if (Convert.ToInt32((sender as Control).Tag) == 1)
                {
                    isPercentUp = true;
                    (sender as Control).Tag = 0;
                }

                pnlScene2_SizeChanged(pnlTargetScene, e);
            }
        }

        /// <summary>
        /// Keeps at most one FrmEditSceneRunTime open: an existing one is brought forward,
        /// otherwise a new one is opened.
        /// </summary>
        private void btnSceneRunTimeEdit_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.FormCollection fc = System.Windows.Forms.Application.OpenForms;
                // Matches on the form's Name, so any open form with that name counts as the
                // existing editor.
                for (int i = 0; i < fc.Count; i++)
                {
                    if (fc[i].Name == "FrmEditSceneRunTime")
                    {
                        // Setting TopMost true and then back to false raises the window above
                        // others without leaving it always on top.
                        fc[i].TopMost = true;
                        fc[i].WindowState = FormWindowState.Normal;
                        fc[i].Activate();
                        fc[i].TopMost = false;
                        // Returning here stops a second editor from being created.
                        return;
                    }
                }

                // A new editor is only opened when CsConst.myGloableScene has been loaded.
                if (CsConst.myGloableScene != null)
                {
                    FrmEditSceneRunTime f = new FrmEditSceneRunTime(CsConst.myGloableScene);
                    f.Show();
                }

            }
            catch { }
        }

        /// <summary>
        /// Disposes the components container when called from Dispose(), then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
