/*
 * Loads scene data for the devices listed in a DataGridView, then prunes stored scene levels that
 * were not part of that load. For each grid row whose device is online and whose type matches the
 * configured target type, it reads the device's zone info and one scene, and records that scene in
 * myCurrentSceneInfo. It then walks the matching global scene's channels for that device, reads
 * each missing channel remark from its owning device, and records the channel in
 * DeviceChannelListTmp2. ClearInvalidScene runs after the loop and reads myCurrentSceneInfo, so it
 * must follow the full pass. loadSceneLevel opens a modal FrmDownloadShow for one scene, with
 * TaskEvent4 routed to frmTmp_TaskEvent4.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Management;

namespace ZalteRo
{
    /// <summary>
    /// MS04_Scene_settings 全局情景
    /// </summary>
    public partial class FrmGloableScene : Form
    {
        #region // 载入场景数据
        //生成子线程的委托。并订阅子线程事件
        private void frmloadSceneLevelTmp_TaskEvent3(object MyObj)
        {
            // Any argument that is not a DataGridView does nothing at all, and the invalid-scene
            // cleanup is skipped too.
            if (MyObj is DataGridView)
            {
                DataGridView FormGrid = (DataGridView)(MyObj);
                // The list is rebuilt on every call, so only scenes recorded in this pass protect
                // levels from ClearInvalidScene.
                myCurrentSceneInfo = new List<SceneInfo>();
                for (int i = 0; i < FormGrid.RowCount; i++)
                {
                    // Columns 1 to 5 hold subnet, device, type, zone and scene. Convert.ToByte
                    // throws on non-numeric text or on values above 255. A null cell throws on
                    // ToString. Nothing here catches these exceptions.
                    byte bytSubnetID = Convert.ToByte(FormGrid.Rows[i].Cells[1].Value.ToString());
                    byte bytDeviceID = Convert.ToByte(FormGrid.Rows[i].Cells[2].Value.ToString());
                    string type = FormGrid.Rows[i].Cells[3].Value.ToString();
                    string Zone_ID = FormGrid.Rows[i].Cells[4].Value.ToString();
                    string Scene_ID = FormGrid.Rows[i].Cells[5].Value.ToString();
                    // A cell such as "3(Lobby)" is cut at the first parenthesis, leaving "3" for
                    // the later byte conversion.
                    if (Zone_ID.Contains("("))
                        Zone_ID = Zone_ID.Split('(')[0].ToString();
                    if (Scene_ID.Contains("("))
                        Scene_ID = Scene_ID.Split('(')[0].ToString();
                    // Rows for offline devices, and below, rows of other types, are never added to
                    // myCurrentSceneInfo, so ClearInvalidScene later removes their stored scene
                    // levels.
                    if ((from p in (CsConst.myOnlines) where p.bytSub == bytSubnetID && p.bytDev == bytDeviceID select p).Count() > 0)
                    {
                        // The type text must equal the value read from the INI file, section
                        // "TargetType", key "00001".
                        if (type == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001"))
                        {
                            // Zone and scene are converted only for matching rows, so a
                            // non-numeric zone in a row of another type does not throw.
                            byte ZoneID = Convert.ToByte(Zone_ID);
                            byte SceneID = Convert.ToByte(Scene_ID);

                            #region// 获取最大通道值
                            // The Count check above guarantees a match, so FirstOrDefault does not
                            // return null here.
                            DevOnLine MyOnlineTmp = (from p in CsConst.myOnlines where p.bytSub == bytSubnetID && p.bytDev == bytDeviceID select p).FirstOrDefault();
                            // The channel limit comes from CurDeviceType, the form's current
                            // device type, not from this row's device. The list checks below
                            // override it.
                            int max = DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);
                            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(CurDeviceType))
                                max = 12;
                            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))
                            {
                                // A type in the RENVETO RCU list gets 22. If it is also in the Mx
                                // RCU list, it ends at 20.
                                max = 22;
                                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType))
                                {
                                    max = 20;
                                }
                            }
                            #endregion//

                            int DIndex = MyOnlineTmp.intDIndex;
                            // The zone read result decides whether the scene itself is read.
                            bool returnResult = readZoneInfo(MyOnlineTmp.bytSub, MyOnlineTmp.bytDev);//读取lzone信息

                            SceneInfo tmp = new SceneInfo();
                            tmp.bytsub = bytSubnetID;
                            tmp.bytdev = bytDeviceID;
                            tmp.bytzone = ZoneID;
                            tmp.bytscene = SceneID;
                            // The scene is recorded before it is read, so a failed zone read or
                            // ReadOneSceneInfo still keeps this scene's levels from being cleared
                            // by ClearInvalidScene.
                            myCurrentSceneInfo.Add(tmp);
                            // A failed zone read moves on to the next row. The scene was already
                            // recorded above.
                            if (!returnResult) continue;
                            // The row's own device type and IP are passed, together with the max
                            // computed above.
                            returnResult = ReadOneSceneInfo(bytSubnetID, bytDeviceID, MyOnlineTmp.DeviceType, max, MyOnlineTmp.strIP, ZoneID, SceneID);//读取一个场景的信息   
                            // A failed scene read also skips the channel work for this row only.
                            if (!returnResult) continue;

                            // Only the first global scene with this zone id is used. Its channels
                            // are filtered to this subnet and device and sorted by channel id.
                            if ((from p in CsConst.myGloableScene where p.ZoneID == ZoneID select p).Count() > 0)
                            {
                                //获取情景所有属性 "情景名字"，"情景移除"，匹配设备列表加入List
                                List<GloableScenChannelList> temp2 = ((from p in (from p in (from p in CsConst.myGloableScene where p.ZoneID == ZoneID select p).FirstOrDefault().myGloableScenChannelList where p.SubnetID == bytSubnetID && p.DeviceID == bytDeviceID select p) orderby p.ChannleID select p).ToList());

                                for (int j = 0; j < temp2.Count; j++)
                                {
                                    // A channel already in DeviceChannelListTmp2 is skipped, so
                                    // repeated rows for the same device do not read it again.
                                    GloableScenChannelList temp = temp2[j];

                                    //查找最后通道类型
                                    if (DeviceChannelListTmp2.Count == 0 || (from p in DeviceChannelListTmp2 where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID && p.ChannleID == temp.ChannleID select p).Count() <= 0)//如果已经读取就不读
                                    {
                                        #region //查找根据类型查找匹配设备依次查找各个类型列表，直到匹配设备
                                        // The device lists are tried in order: dimmers, relays,
                                        // DMX, dry contacts, RCU mix modules. The first list
                                        // holding the subnet and device decides the channel type.
                                        if ((from p in CsConst.myDimmers where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).Count() > 0)
                                        {
                                            Dimmer RenvetoDeviceBackupAndRestoreTmp2 = (from p in CsConst.myDimmers where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = RenvetoDeviceBackupAndRestoreTmp2;
                                            // A remark is read only when the device has no channel
                                            // list, or its list lacks this channel id.
                                            if (RenvetoDeviceBackupAndRestoreTmp2.Chans == null || RenvetoDeviceBackupAndRestoreTmp2.Chans.Count == 0 || (from p in RenvetoDeviceBackupAndRestoreTmp2.Chans where p.ID == temp.ChannleID select p).Count() <= 0)
                                            {
                                                bool re = RenvetoDeviceBackupAndRestoreTmp2.readChannelRemark(true, true, temp.ChannleID);
                                                if (re == false)
                                                {
                                                    // A failed remark read returns from the whole
                                                    // method. The remaining rows and ClearInvalidScene
                                                    // are then skipped.
                                                    return;
                                                }
                                            }
                                        }
                                        else if ((from p in CsConst.myRelays where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).Count() > 0)
                                        {
                                            Relay RenvetoDeviceBackupAndRestoreTmp2 = (from p in CsConst.myRelays where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = RenvetoDeviceBackupAndRestoreTmp2;
                                            if (RenvetoDeviceBackupAndRestoreTmp2.Chans == null || RenvetoDeviceBackupAndRestoreTmp2.Chans.Count == 0 || (from p in RenvetoDeviceBackupAndRestoreTmp2.Chans where p.ID == temp.ChannleID select p).Count() <= 0)
                                            {
                                                bool re = RenvetoDeviceBackupAndRestoreTmp2.readChannelRemark(true, true, temp.ChannleID);
                                                if (re == false)
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                        else if ((from p in CsConst.myDmxs where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).Count() > 0)
                                        {
                                            DMX RenvetoDeviceBackupAndRestoreTmp2 = (from p in CsConst.myDmxs where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = RenvetoDeviceBackupAndRestoreTmp2;
                                            if (RenvetoDeviceBackupAndRestoreTmp2.Chans == null || RenvetoDeviceBackupAndRestoreTmp2.Chans.Count == 0 || (from p in RenvetoDeviceBackupAndRestoreTmp2.Chans where p.ID == temp.ChannleID select p).Count() <= 0)
                                            {
                                                bool re = RenvetoDeviceBackupAndRestoreTmp2.readChannelRemark(true, true, temp.ChannleID);
                                                if (re == false)
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                        else if ((from p in CsConst.myDrys where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).Count() > 0)
                                        {
                                            DryContact RenvetoDeviceBackupAndRestoreTmp2 = (from p in CsConst.myDrys where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = RenvetoDeviceBackupAndRestoreTmp2;
                                            if (RenvetoDeviceBackupAndRestoreTmp2.ChnList == null || RenvetoDeviceBackupAndRestoreTmp2.ChnList.Count == 0 || (from p in RenvetoDeviceBackupAndRestoreTmp2.ChnList where p.ID == temp.ChannleID select p).Count() <= 0)
                                            {
                                                // Dry contacts use a two-argument readChannelRemark
                                                // overload and keep their channels in ChnList rather
                                                // than Chans.
                                                bool re = RenvetoDeviceBackupAndRestoreTmp2.readChannelRemark(true, temp.ChannleID);
                                                if (re == false)
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                        else if ((from p in CsConst.myRcuMixModules where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).Count() > 0)
                                        {
                                            LightDeviceWithZoneScene RenvetoDeviceBackupAndRestoreTmp2 = (from p in CsConst.myRcuMixModules where p.SubnetID == temp.SubnetID && p.DeviceID == temp.DeviceID select p).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = RenvetoDeviceBackupAndRestoreTmp2;
                                            if (RenvetoDeviceBackupAndRestoreTmp2.ChnList == null || RenvetoDeviceBackupAndRestoreTmp2.ChnList.Count == 0 || (from p in RenvetoDeviceBackupAndRestoreTmp2.ChnList where p.ID == temp.ChannleID select p).Count() <= 0)
                                            {
                                                // RCU mix modules also use the two-argument overload
                                                // and ChnList.
                                                bool re = RenvetoDeviceBackupAndRestoreTmp2.readChannelRemark(true, temp.ChannleID);
                                                if (re == false)
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                        #endregion//

                                        #region// 添加到列表

                                        // If none of the five device lists matched,
                                        // RenvetoDeviceBackupAndRestoreTmp keeps the device from
                                        // an earlier channel and the lookup runs against that one.
                                        object channel = null;
                                        //获取各通道类型
                                        if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                                        {
                                            // The lookup yields null if the channel id is still
                                            // absent after a successful remark read.
                                            channel = (from p in (RenvetoDeviceBackupAndRestoreTmp as Dimmer).Chans where p.ID == temp.ChannleID select p).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is Relay)
                                        {
                                            channel = (from p in (RenvetoDeviceBackupAndRestoreTmp as Relay).Chans where p.ID == temp.ChannleID select p).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is DMX)
                                        {
                                            channel = (from p in (RenvetoDeviceBackupAndRestoreTmp as DMX).Chans where p.ID == temp.ChannleID select p).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is DryContact)
                                        {
                                            channel = (from p in (RenvetoDeviceBackupAndRestoreTmp as DryContact).ChnList where p.ID == temp.ChannleID select p).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is LightDeviceWithZoneScene)
                                        {
                                            channel = (from p in (RenvetoDeviceBackupAndRestoreTmp as LightDeviceWithZoneScene).ChnList where p.ID == temp.ChannleID select p).FirstOrDefault();
                                        }
                                        // Only subnet, device and channel id are copied. That is
                                        // enough for the already-read check above to match this
                                        // channel next time.
                                        GloableScenChannelList tmpTempList = new GloableScenChannelList();
                                        tmpTempList.SubnetID = temp.SubnetID;
                                        tmpTempList.DeviceID = temp.DeviceID;
                                        tmpTempList.ChannleID = temp.ChannleID;
                                        //加入列表
                                        DeviceChannelListTmp2.Add(tmpTempList);

                                        // Invoke runs the empty delegate on the form's UI thread
                                        // and returns only after it has run.
                                        this.Invoke(new MethodInvoker(delegate
                                        {
                                        }));
                                        #endregion//
                                    }
                                }
                            }
                        }
                    }
                }
                //清除无效的场景数据
                ClearInvalidScene();
            }
        }
        /// <summary>
        /// Removes every scene level, in every global scene, whose subnet, device, zone and scene
        /// do not all match an entry recorded in myCurrentSceneInfo by the last load.
        /// </summary>
        void ClearInvalidScene()
        {
            // Any exception ends the cleanup silently, leaving levels already removed gone and the
            // rest untouched.
            try
            {
                for (int i = 0; i < CsConst.myGloableScene.Count; i++)
                {
                    // Global scenes with a null level list are skipped.
                    if (CsConst.myGloableScene[i].myGloableScenSceneLevele != null)
                    {
                        for (int j = 0; j < CsConst.myGloableScene[i].myGloableScenSceneLevele.Count; j++)
                        {
                            byte bytSub = CsConst.myGloableScene[i].myGloableScenSceneLevele[j].SubnetID;
                            byte bytDev = CsConst.myGloableScene[i].myGloableScenSceneLevele[j].DeviceID;
                            byte bytZoneId = CsConst.myGloableScene[i].myGloableScenSceneLevele[j].ZoneID;
                            // SceneID is cast to byte to match SceneInfo.bytscene. Under the
                            // default unchecked cast, 300 would become 44.
                            byte bytSceneId = (byte)CsConst.myGloableScene[i].myGloableScenSceneLevele[j].SceneID;

                            // All four fields must match. A level for zone 1 scene 2 survives only
                            // if that exact pair was recorded for the same subnet and device.
                            SceneInfo Tmp = myCurrentSceneInfo.Find(p => p.bytdev == bytDev && p.bytsub == bytSub && p.bytzone == bytZoneId && p.bytscene == bytSceneId);
                            if (Tmp == null)
                            {
                                // After RemoveAt, the next level shifts into index j. The j--
                                // makes the loop test it instead of skipping it. With levels A, B,
                                // C and A removed, B moves to index 0 and is checked next.
                                CsConst.myGloableScene[i].myGloableScenSceneLevele.RemoveAt(j);
                                j--;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion//


        #region//加载场景值
        /// <summary>
        /// Creates a download dialog for one subnet, device, zone and scene, and routes its
        /// TaskEvent4 to frmTmp_TaskEvent4.
        /// </summary>
        private void loadSceneLevel(byte bytSubnetID, byte bytDeviceID, byte ZoneID, int SceneID)
        {
            FrmDownloadShow frmTmp = new FrmDownloadShow(bytSubnetID, bytDeviceID, ZoneID, SceneID);
            //生成子线程的委托。并订阅子线程事件
            frmTmp.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmTmp_TaskEvent4);
            // ShowDialog blocks this caller until the dialog closes.
            frmTmp.ShowDialog();
        }
        #endregion//
    }
}
