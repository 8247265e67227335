/*
 * Fills the target-scene panel with one UserChannel control per device channel, built either from
 * a zone's global-scene channel list or from the rows of a scene-target grid. Both paths find the
 * device, look it up in the dimmer, relay, DMX, dry-contact and RCU mix-module collections in that
 * order, and read channel remarks from the device when the channel is not cached yet. Each control
 * is then built from the cached channel object. The form fields DeviceChannelListTmp1 and
 * DeviceChannelListTmp2 record channels already shown so each one gets one control, and
 * RenvetoDeviceBackupAndRestoreTmp carries the matched device from the lookup step to the
 * channel-object step. On-site output to devices happens only when chbOutput is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using System.Reflection;
using System.Drawing.Printing;
using System.Management;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        #region 视图刷新封装

        /// <summary>
        /// Adds controls for one device's channels in one zone, then loads that scene's parameters
        /// into the panel. Controls are created through this.Invoke, so this may run off the UI
        /// thread, while the device reads inside the loop run on the calling thread. If a remark
        /// read fails, the method returns at once: controls already added stay, and
        /// ReadOneSceneInfo is not called.
        /// </summary>
        private void frmTmp_TaskEvent4(byte SubnetID, byte DeviceID, byte ZoneID, int SceneID)
        {
            //获得子网 编号 与 设备编号
            DevOnLine doh = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).FirstOrDefault();

            // readZoneInfo must succeed before any channel is built; on false the panel is left
            // unchanged.
            if (!readZoneInfo(doh.bytSub, doh.bytDev))
                return;

            //获得对应 Zone 的 场景列表
            int DIndex = doh.intDIndex;

            int MaxORZ = DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);
            if ((MS04DeviceTypeList.MS04HotelMixModuleHasArea).Contains(CurDeviceType))
                MaxORZ = 12;
            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))
            {
                MaxORZ = 22;
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType))
                {
                    MaxORZ = 20;
                }
            }

            //排列起来
            List<GloableScenChannelList> GloableScenChannel = CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault().myGloableScenChannelList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.ZoneID == ZoneID).OrderBy(P => P.ChannleID).ToList();
            // Channels come from the first global-scene entry whose ZoneID matches, filtered to
            // this subnet, device and zone and sorted by ChannleID, so stored channels 3, 1, 2
            // produce controls in the order 1, 2, 3.
            for (int i = 0; i < GloableScenChannel.Count; i++)
            {
                // temp is declared inside the loop, so the Invoke delegate below captures this
                // pass's channel.
                GloableScenChannelList temp = GloableScenChannel[i];

                //检查是否为其它情景已刷新的设备通道
                if (DeviceChannelListTmp2.Count > 0 && DeviceChannelListTmp2.Where(P => P.SubnetID == temp.SubnetID && P.DeviceID == temp.DeviceID && P.ChannleID == temp.ChannleID).Count() > 0)
                {

                }
                else
                {
                    // Reached only for channels not yet in DeviceChannelListTmp2, so a channel
                    // already shown for another scene gets no second control. Collections are
                    // searched by subnet and device ID, and the first one holding the device wins;
                    // it is stored in RenvetoDeviceBackupAndRestoreTmp for the channel lookup
                    // below.
                    if (CsConst.myDimmers.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                    {
                        Dimmer relayDimmer2 = CsConst.myDimmers.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                        RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                        // Remarks are read from the device only when Chans is null, empty or lacks
                        // this channel ID; a cached channel costs no device traffic.
                        if (!(relayDimmer2.Chans != null && relayDimmer2.Chans.Count != 0 &&
                            relayDimmer2.Chans.Where(P => P.ID == temp.ChannleID).Count() > 0))
                        {
                            // A false result ends the whole method, so ReadOneSceneInfo is skipped
                            // as well.
                            if (!relayDimmer2.readChannelRemark(true, true, temp.ChannleID))
                                return;
                        }
                    }
                    else if (CsConst.myRelays.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                    {
                        // Same pattern as the dimmer branch, using the relay's Chans list.
                        Relay relayDimmer2 = CsConst.myRelays.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                        RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                        if (!(relayDimmer2.Chans != null && relayDimmer2.Chans.Count != 0 &&
                         relayDimmer2.Chans.Where(P => P.ID == temp.ChannleID).Count() > 0))
                        {
                            if (!relayDimmer2.readChannelRemark(true, true, temp.ChannleID))
                                return;
                        }
                    }
                    else if (CsConst.myDmxs.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                    {
                        // Same pattern as the dimmer branch, using the DMX device's Chans list.
                        DMX relayDimmer2 = CsConst.myDmxs.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                        RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                        if (!(relayDimmer2.Chans != null && relayDimmer2.Chans.Count != 0 &&
                         relayDimmer2.Chans.Where(P => P.ID == temp.ChannleID).Count() > 0))
                        {
                            if (!relayDimmer2.readChannelRemark(true, true, temp.ChannleID))
                                return;
                        }
                    }
                    else if (CsConst.myDrys.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                    {
                        // Dry contacts keep channels in ChnList, and their readChannelRemark takes
                        // one flag before the channel ID instead of two.
                        DryContact relayDimmer2 = CsConst.myDrys.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                        RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                        if (!(relayDimmer2.ChnList != null && relayDimmer2.ChnList.Count != 0 &&
                         relayDimmer2.ChnList.Where(P => P.ID == temp.ChannleID).Count() > 0))
                        {
                            if (!relayDimmer2.readChannelRemark(true, temp.ChannleID))
                                return;
                        }
                    }
                    else if (CsConst.myRcuMixModules.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                    {
                        // RCU mix modules follow the dry-contact pattern: ChnList and a one-flag
                        // remark read.
                        LightDeviceWithZoneScene relayDimmer2 = CsConst.myRcuMixModules.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                        RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                        if (!(relayDimmer2.ChnList != null && relayDimmer2.ChnList.Count != 0 &&
                         relayDimmer2.ChnList.Where(P => P.ID == temp.ChannleID).Count() > 0))
                        {
                            if (!relayDimmer2.readChannelRemark(true, temp.ChannleID))
                                return;
                        }
                    }

                    // The channel object is taken from RenvetoDeviceBackupAndRestoreTmp rather
                    // than from a local variable, so it must already have been set by the matching
                    // device branch above. If no list holds the device, the value set on an
                    // earlier pass is used instead.
                    dynamic o = null;
                    // The type checks run in the same order as the lookups above; o stays null
                    // when nothing matches or when the channel is still absent after a remark
                    // read.
                    if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                    {
                        o = (RenvetoDeviceBackupAndRestoreTmp as Dimmer).Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is Relay)
                    {
                        o = (RenvetoDeviceBackupAndRestoreTmp as Relay).Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is DMX)
                    {
                        o = (RenvetoDeviceBackupAndRestoreTmp as DMX).Chans.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is DryContact)
                    {
                        o = (RenvetoDeviceBackupAndRestoreTmp as DryContact).ChnList.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is LightDeviceWithZoneScene)
                    {
                        o = (RenvetoDeviceBackupAndRestoreTmp as LightDeviceWithZoneScene).ChnList.Where(P => P.ID == temp.ChannleID).FirstOrDefault();
                    }

                    // The channel is recorded in DeviceChannelListTmp2 before its control exists,
                    // so later passes and later scenes skip it.
                    GloableScenChannelList userChannels = new GloableScenChannelList();
                    userChannels.SubnetID = temp.SubnetID;
                    userChannels.DeviceID = temp.DeviceID;
                    userChannels.ChannleID = temp.ChannleID;
                    DeviceChannelListTmp2.Add(userChannels);
                    // Invoke runs the delegate on the UI thread and waits for it, because controls
                    // must be created and added there.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        //刷新通道
                        UserChannel cus = new UserChannel(o, temp.SubnetID, temp.DeviceID, true);
                        // Both the on-site output and the save events are wired here, while
                        // tmp_ShowTargetEvent wires only the output event.
                        cus.mySingleChannelOuputOnsiteDeleget += new UserChannel.SingleChannelOuputOnsiteDeleget(TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget);
                        cus.SaveSingleChannelEvent += new UserChannel.SaveSingleChannelEventDeleget(TargetUserChannelTmp_SaveSingleChannelEvent);
                        // Tag takes the count of DeviceChannelListTmp1, which this method does not
                        // change, so every control added in one call gets the same Tag.
                        cus.Tag = DeviceChannelListTmp1.Count;
                        cus.lbHint.Visible = true;
                        pnlTargetScene.Controls.Add(cus);
                        // Moving pnlDevice to the last index of the control's own child collection
                        // puts it at the back of the z-order, which WinForms docks first.
                        cus.Controls.SetChildIndex(cus.pnlDevice, cus.Controls.Count - 1);
                    }));
                }
            }

            //刷新情景参数
            ReadOneSceneInfo(ZoneID, (byte)SceneID, pnlTargetScene);
        }

        /// <summary>
        /// Forwards an on-site output request only while chbOutput is checked; when it is unchecked
        /// the change stays in the UI. ZoneID arrives as the first argument but is passed third to
        /// OnSiteOutput.
        /// </summary>
        private void TargetUserChannelTmp_myOuputOnSiteWitchSceneIDDelegate(byte ZoneID, byte SubnetID, byte DeviceID, int SceneID, List<byte> LevelList)
        {
            if (chbOutput.Checked)
            {
                OnSiteOutput(SubnetID, DeviceID, ZoneID, SceneID, LevelList);
            }
        }

        /// <summary>
        /// Rebuilds the target view from a scene-target grid. The count label, both tracking lists
        /// and the pnlTarget4 layout are reset on every call. Controls are rebuilt from the rows,
        /// followed by loadSceneLevel, only when isLoadChannel is true. The on-site check runs
        /// either way if chbOutput is checked.
        /// </summary>
        private void tmp_ShowTargetEvent(DataGridView dgvTmp, bool isLoadChannel)
        {
            lbCount.Text = "";
            //清空
            DeviceChannelListTmp1 = new List<GloableScenChannelList>();
            // Replacing both lists also drops the record frmTmp_TaskEvent4 uses to skip channels,
            // so those channels can be shown again.
            DeviceChannelListTmp2 = new List<GloableScenChannelList>();
            // The size handler is called directly with null event args just to rerun its layout.
            pnlTarget4_SizeChanged(pnlTarget4, null);

            if (isLoadChannel)
            {
                // Existing channel controls are removed first, so the panel reflects only this
                // grid.
                pnlTargetScene.Controls.Clear();

                for (int i = 0; i < dgvTmp.RowCount; i++)
                {
                    // Column 1 holds the subnet ID and column 2 the device ID as text;
                    // Convert.ToByte throws on non-numeric text or values above 255. Rows whose
                    // device is not in the online list produce nothing.
                    byte bytSubnetID = Convert.ToByte(dgvTmp.Rows[i].Cells[1].Value.ToString());
                    byte bytDeviceID = Convert.ToByte(dgvTmp.Rows[i].Cells[2].Value.ToString());

                    if (CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).Count() > 0)
                    {
                        DevOnLine bDoh = CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).FirstOrDefault();
                        // DIndex, not subnet and device ID, is the key used to find the device in
                        // the collections below.
                        int DIndex = bDoh.intDIndex;

                        int MaxORZ = DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);
                        if ((MS04DeviceTypeList.MS04HotelMixModuleHasArea).Contains(CurDeviceType))
                            MaxORZ = 12;
                        else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))
                        {
                            MaxORZ = 22;
                            if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType))
                            {
                                MaxORZ = 20;
                            }
                        }
                        // Column 3 holds the target type, and columns 4 and 5 the two parameters.
                        // Text from the first "(" onward is dropped, so "3(Hall)" becomes "3"
                        // before parsing.
                        string tempType = dgvTmp.Rows[i].Cells[3].Value.ToString();
                        string tempChannel_1 = dgvTmp.Rows[i].Cells[4].Value.ToString();
                        string tempChannel_2 = dgvTmp.Rows[i].Cells[5].Value.ToString();
                        if (tempChannel_1.Contains("("))
                            tempChannel_1 = tempChannel_1.Split(new char[] { '(' })[0].ToString();

                        if (tempChannel_2.Contains("("))
                            tempChannel_2 = tempChannel_2.Split(new char[] { '(' })[0].ToString();

                        int SceneID = 0;
                        byte OrZ = 0;
                        string DevicestrIPTmp = "";
                        object o = null;
                        // Reset on every row, so a row whose device is in none of the collections
                        // yields a null channel object rather than the previous row's.
                        RenvetoDeviceBackupAndRestoreTmp = null;

                        // Only rows whose type text equals the INI entry TargetType/00005 are
                        // built; the code's own comment marks this type as a channel. Other rows
                        // get no control.
                        if (tempType == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))
                        {
                            //通道
                            byte ChannelID = Convert.ToByte(tempChannel_1);
                            // Column 4 was parsed as the channel ID and column 5 is the level
                            // later given to SetPercent; each must fit in a byte (0 to 255).
                            byte Value = Convert.ToByte(tempChannel_2);
                            //检查是否已刷新
                            if (DeviceChannelListTmp1.Count == 0 ||
                                (DeviceChannelListTmp1.Count > 0 && DeviceChannelListTmp1.Where(P => P.SubnetID == bytSubnetID &&
                                P.DeviceID == bytDeviceID && P.ChannleID == ChannelID).Count() == 0))
                            {
                                // Only the first row for a given subnet, device and channel gets a
                                // control; repeats are skipped through DeviceChannelListTmp1. OrZ
                                // chooses the panel the control shows: 0 shows P4 and 1 shows P5.
                                // Dimmers and DMX use 0, relays use 1.
                                if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    OrZ = 0;
                                    Dimmer relayDimmer2 = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                    RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;
                                    DevicestrIPTmp = relayDimmer2.DevicestrIP;

                                    // Sorting assigns a new ordered list to the shared device
                                    // object, so other code using this dimmer also sees its
                                    // channels in ID order.
                                    relayDimmer2.Chans = relayDimmer2.Chans.OrderBy(P => P.ID).ToList();

                                    // Remarks are read from the device only when the channel ID is
                                    // missing from the cached list.
                                    bool ReadRemarkEdAble=true;
                                    if (relayDimmer2.Chans != null && relayDimmer2.Chans.Count > 0 &&
                                        relayDimmer2.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                                    {
                                        ReadRemarkEdAble = false;
                                    }

                                    if (ReadRemarkEdAble)
                                    {
                                        // A false result ends the whole method: loadSceneLevel and
                                        // the on-site check are skipped, and controls added so far
                                        // stay in the panel.
                                        if (!relayDimmer2.readChannelRemark(true, true, ChannelID))
                                            return;
                                    }
                                }
                                else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    OrZ = 1;
                                    Relay relayDimmer2 = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                    DevicestrIPTmp = relayDimmer2.DevicestrIP;
                                    RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                                    relayDimmer2.Chans = relayDimmer2.Chans.OrderBy(P => P.ID).ToList();

                                    bool ReadRemarkEdAble = true;
                                    if (relayDimmer2.Chans != null && relayDimmer2.Chans.Count > 0 &&
                                        relayDimmer2.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                                    {
                                        ReadRemarkEdAble = false;
                                    }

                                    if (ReadRemarkEdAble)
                                    {
                                        if (!relayDimmer2.readChannelRemark(true, true, ChannelID))
                                            return;
                                    }
                                }
                                else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    OrZ = 0;
                                    DMX relayDimmer2 = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                    DevicestrIPTmp = relayDimmer2.DevicestrIP;
                                    RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                                    relayDimmer2.Chans = relayDimmer2.Chans.OrderBy(P => P.ID).ToList();

                                    bool ReadRemarkEdAble = true;
                                    if (relayDimmer2.Chans != null && relayDimmer2.Chans.Count > 0 &&
                                        relayDimmer2.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                                    {
                                        ReadRemarkEdAble = false;
                                    }

                                    if (ReadRemarkEdAble)
                                    {
                                        if (!relayDimmer2.readChannelRemark(true, true, ChannelID))
                                            return;
                                    }
                                }
                                else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    OrZ = 1;
                                    DryContact relayDimmer2 = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                    DevicestrIPTmp = relayDimmer2.DevicestrIP;
                                    RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                                    // Dry contacts sort ChnList in place on the shared device, as
                                    // the other branches do with Chans.
                                    relayDimmer2.ChnList = relayDimmer2.ChnList.OrderBy(P => P.ID).ToList();

                                    bool ReadRemarkEdAble = true;
                                    if (relayDimmer2.ChnList != null && relayDimmer2.ChnList.Count > 0 &&
                                        relayDimmer2.ChnList.Where(P => P.ID == ChannelID).Count() > 0)
                                    {
                                        ReadRemarkEdAble = false;
                                    }

                                    if (ReadRemarkEdAble)
                                    {
                                        if (!relayDimmer2.readChannelRemark(true, ChannelID))
                                            return;
                                    }

                                    // Dry contacts default to 1, but channels 1 and 2 switch to 0;
                                    // for example, channel 2 shows P4 and channel 5 shows P5.
                                    if (1 <= ChannelID && ChannelID <= 2)
                                        OrZ = 0;
                                }
                                else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                                {
                                    OrZ = 1;
                                    LightDeviceWithZoneScene relayDimmer2 = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                    DevicestrIPTmp = relayDimmer2.DevicestrIP;
                                    RenvetoDeviceBackupAndRestoreTmp = relayDimmer2;

                                    relayDimmer2.ChnList = relayDimmer2.ChnList.OrderBy(P => P.ID).ToList();

                                    bool ReadRemarkEdAble = true;
                                    if (relayDimmer2.ChnList != null && relayDimmer2.ChnList.Count > 0 &&
                                        relayDimmer2.ChnList.Where(P => P.ID == ChannelID).Count() > 0)
                                    {
                                        ReadRemarkEdAble = false;
                                    }

                                    if (ReadRemarkEdAble)
                                    {
                                        if (!relayDimmer2.readChannelRemark(true, ChannelID))
                                            return;
                                    }

                                    // RCU mix modules default to 1, but channels 18 to 21 switch
                                    // to 0; for example, channel 20 shows P4 and channel 17 shows
                                    // P5.
                                    if (18 <= ChannelID && ChannelID <= 21)
                                        OrZ = 0;
                                }

                                // RenvetoDeviceBackupAndRestoreTmp was set to null for this row,
                                // so when no collection held the device, none of these checks
                                // matches and o stays null.
                                if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                                {
                                    o = (RenvetoDeviceBackupAndRestoreTmp as Dimmer).Chans.Where(P => P.ID == ChannelID).FirstOrDefault();
                                }
                                else if (RenvetoDeviceBackupAndRestoreTmp is Relay)
                                {
                                    o = (RenvetoDeviceBackupAndRestoreTmp as Relay).Chans.Where(P => P.ID == ChannelID).FirstOrDefault();
                                }
                                else if (RenvetoDeviceBackupAndRestoreTmp is DMX)
                                {
                                    o = (RenvetoDeviceBackupAndRestoreTmp as DMX).Chans.Where(P => P.ID == ChannelID).FirstOrDefault();
                                }
                                else if (RenvetoDeviceBackupAndRestoreTmp is DryContact)
                                {
                                    o = (RenvetoDeviceBackupAndRestoreTmp as DryContact).ChnList.Where(P => P.ID == ChannelID).FirstOrDefault();
                                }
                                else if (RenvetoDeviceBackupAndRestoreTmp is LightDeviceWithZoneScene)
                                {
                                    o = (RenvetoDeviceBackupAndRestoreTmp as LightDeviceWithZoneScene).ChnList.Where(P => P.ID == ChannelID).FirstOrDefault();
                                }

                                GloableScenChannelList userChannels = new GloableScenChannelList();
                                userChannels.SubnetID = bytSubnetID;
                                userChannels.DeviceID = bytDeviceID;
                                userChannels.ChannleID = ChannelID;
                                // Recorded before the control is built, so later rows naming the
                                // same channel are skipped.
                                DeviceChannelListTmp1.Add(userChannels);

                                // SceneID is always 0 here, and false is passed where
                                // frmTmp_TaskEvent4 passes true; the device IP and OrZ are passed
                                // to the control as well.
                                UserChannel curUserChannel = new UserChannel(o, bytSubnetID, bytDeviceID, DevicestrIPTmp, SceneID,false,OrZ);

                                curUserChannel.mySingleChannelOuputOnsiteDeleget += new UserChannel.SingleChannelOuputOnsiteDeleget(TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget);
                                // Tag is the panel's control count before Add, which equals the
                                // new control's index once Add appends it; with three controls
                                // present, Tag is 3.
                                curUserChannel.Tag = pnlTargetScene.Controls.Count;
                                curUserChannel.lbHint.Visible = true;
                                pnlTargetScene.Controls.Add(curUserChannel);
                                //隐藏
                                curUserChannel.P2.Visible = false;

                                // P2 was hidden just above; OrZ is only ever 0 or 1 here, so
                                // exactly one of P4 and P5 is made visible.
                                if (OrZ == 0)
                                    curUserChannel.P4.Visible = true;
                                else if (OrZ == 1)
                                    curUserChannel.P5.Visible = true;

                                // Applies the level from column 5 to the new control.
                                curUserChannel.SetPercent(Value);

                                curUserChannel.Controls.SetChildIndex(curUserChannel.pnlDevice, curUserChannel.Controls.Count - 1);
                            }
                        }
                    }
                }

                // Runs once after every row has been built, and only when isLoadChannel is true
                // and no remark read aborted the method.
                loadSceneLevel(dgvTmp);
            }

            if (chbOutput.Checked)
            {
                // Runs whether or not the channels were reloaded.
                CheckOutputOnsite();
            }
        }

        #endregion
    }
}
