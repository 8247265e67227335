/*
 * Builds and edits a project's device tree on this form. Context-menu handlers add rooms and
 * devices. A click in the property grid lays an editor control over the clicked cell. Text boxes
 * write cloud-module settings back to the model, and drag-and-drop reorders nodes. Every add
 * handler changes two structures in step: the TreeView tvAll and the model in myProjectList[0]
 * (RoomsList, each room's DevicesList, ScenesList); it calls FoundRoomID before the shared field
 * iRoomID picks the room. CurrentDevice decides how grid clicks and text edits are handled, and
 * the drag handlers share oMoveFromNode, NodeType and the tree's selected node across ItemDrag,
 * DragOver and DragDrop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Management;
using System.Drawing;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Xml.Serialization;
namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// tsc mbHVACC ount_ select edi ndex changed.HVAC更改处理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tscmbHVACCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is added unless a node is selected, the tree exists, a project list is
            // loaded and the drop-down has a chosen count.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if (tscmbHVACCount.SelectedIndex == -1) return;
            try
            {
                TreeNode oNode = tvAll.SelectedNode;
                // Image indexes 13, 17 and 18 mark module nodes; when one of them is selected the
                // handler adds nothing.
                if (oNode.ImageIndex != 13 && //在线单控模块
                    oNode.ImageIndex != 17 &&//六路继电器模块
                    oNode.ImageIndex != 18)//在线调光模块
                {
                    //2010.09.20 加入对区域节点的判断 start
                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        // A level-1 node sits under a root room node, so the target climbs to that
                        // room and the new device node is added beside the selected one rather
                        // than inside it.
                        oNode = oNode.Parent;
                        FoundRoomID(oNode);
                    }
                    //2010.09.20 加入对区域节点的判断 end
                    if (oNode != null && !selectNodeIsSenceType(tvAll))
                    {
                        // FoundRoomID runs on the resolved node right before iRoomID indexes
                        // RoomsList, so the room that gets the device is the one that call leaves
                        // in iRoomID.
                        FoundRoomID(oNode);

                        RoomInformation room = myProjectList[0].RoomsList[iRoomID];
                        if (room.DevicesList == null)
                        {
                            // A room with no device list yet gets an empty one on its first added
                            // device.
                            room.DevicesList = new List<RenvetoDevice>();
                        }

                        // The HVAC device gets fixed addressing: subnet 1, device 40, bigType 7,
                        // smallType 0.
                        RenvetoDevice device = new RenvetoSimpleHVAC() { subnetID = 1, deviceID = 40, bigType = 7, smallType = 0 ,remark = "HVAC"};
                        if (device != null)
                        {
                            RenvetoSimpleHVAC ac = (RenvetoSimpleHVAC)device;
                            ac.sumACChnnels = new List<ACChannel>();
                            // SelectedIndex is zero-based, so index 2 gives sumChns 3 and the loop
                            // creates channels with id 1, 2 and 3; the byte loop counter stays in
                            // range because sumChns is at most the combo's item count.
                            ac.sumChns = (byte)(tscmbHVACCount.SelectedIndex + 1);
                            for (byte i = 1; i <= ac.sumChns; i++)
                            {
                                ACChannel channel = new ACChannel();
                                channel.remark = CsConst.mstrINIDefault.IniReadValue("public", "01600");
                                // Status byte 1 is set to 248, as it is on every channel created
                                // in this file.
                                channel.id = i; channel.curStatus[1] = 248;
                                ac.sumACChnnels.Add(channel);
                            }
                            // The model entry is appended before the tree node, and both go to the
                            // end of their lists, so the device's position under the room node
                            // matches its position in DevicesList; the drag code relies on that
                            // match.
                            room.DevicesList.Add(device);
                        }
                        // The tree node carries only text and icon; it is tied to its device only
                        // by position under the room node.
                        TreeNode node = new TreeNode();
                        node.Text = "HVAC";
                        node.ImageIndex = 10;
                        node.SelectedImageIndex = 10;
                        oNode.Nodes.Add(node);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// tsc mbInf ra red_ select edi ndex changed.红外处理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tscmbInfraRed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the HVAC handler there is no check for SelectedIndex -1; in that case sumChns
            // becomes 0 and the loop adds no IR entries.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            try
            {
                TreeNode oNode = tvAll.SelectedNode;
                if (oNode.ImageIndex != 13 && //在线单控模块
                    oNode.ImageIndex != 17 &&//六路继电器模块
                    oNode.ImageIndex != 18)//在线调光模块
                {
                    //2010.09.20 加入对区域节点的判断 start
                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        // Same climb from a level-1 node to its room node as in the HVAC handler.
                        oNode = oNode.Parent;
                        FoundRoomID(oNode);
                    }
                    //2010.09.20 加入对区域节点的判断 end
                    if (oNode != null && !selectNodeIsSenceType(tvAll))
                    {
                        FoundRoomID(oNode);

                        RoomInformation room = myProjectList[0].RoomsList[iRoomID];
                        if (room.DevicesList == null)
                        {
                            room.DevicesList = new List<RenvetoDevice>();
                        }

                        // The IR device uses subnet 1, device 90, bigType 3; its remark, each
                        // entry's remark and the tree text all come from the same INI key, so node
                        // text and device remark match.
                        RenvetoDevice device = new RenvetoSimpleIR() { subnetID = 1, deviceID = 90, bigType = 3, smallType = 0, remark = CsConst.mstrINIDefault.IniReadValue("public", "01610") };
                        if (device != null)
                        {
                            RenvetoSimpleIR ir = (RenvetoSimpleIR)device;
                            ir.sumIRs = new List<BasicRenvetoSimpleIR>();
                            // Zero-based index plus one gives the entry count, e.g. index 0 gives
                            // one entry with id 1.
                            ir.sumChns = (byte)(tscmbInfraRed.SelectedIndex + 1);
                            for (byte i = 1; i <= ir.sumChns; i++)
                            {
                                BasicRenvetoSimpleIR basic = new BasicRenvetoSimpleIR { id = i, remark = CsConst.mstrINIDefault.IniReadValue("public", "01610") }; basic.curStatus[1] = 248;
                                ir.sumIRs.Add(basic);
                            }
                            room.DevicesList.Add(device);
                        }
                        TreeNode node = new TreeNode();
                        node.Text = CsConst.mstrINIDefault.IniReadValue("public", "01610");
                        node.ImageIndex = 5;
                        node.SelectedImageIndex = 5;
                        oNode.Nodes.Add(node);
                    }
                }
            }
            catch
            {
            }
        }

        #region dataGridView event
        /// <summary>
        /// Handles the CellClick event of the dgvProperty control. 属性表格列表选中处理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dgvCMD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the row or column header (index -1) are ignored.
                if (e.ColumnIndex == -1 || e.RowIndex == -1) return;
                // Every floating editor is hidden first, so only the one placed for this cell
                // stays visible.
                if (oChn != null) oChn.Visible = false;
                if (oRelay != null) oRelay.Visible = false;
                if (oCurtain != null) oCurtain.Visible = false;
                if (cbSecurity != null) cbSecurity.Visible = false;
                if (cbUVActionType != null) cbUVActionType.Visible = false;
                if (cbConventional != null) cbConventional.Visible = false;
                if (cbLightIconBox != null) cbLightIconBox.Visible = false;
                byte smallType = 0;
                if (dgvCMD[4, e.RowIndex].Value != null)
                {
                    if (RENVETOSysPF.IsNumeric(dgvCMD[4, e.RowIndex].Value.ToString()))
                    {
                        smallType = Convert.ToByte(dgvCMD[4, e.RowIndex].Value.ToString());
                    }
                }
                //调光处理
                if (CurrentDevice.bigType == 1 && (CurrentDevice.smallType == 0))
                {
                    // Dimmer rows (bigType 1, smallType 0) get the oChn editor over column 5
                    // whatever column was clicked; the cell text is passed with the bounds 0 and
                    // 100.
                    RENVETOSysPF.addcontrols(5, e.RowIndex, oChn, dgvCMD);
                    oChn.UserControlText = HDLPF.IsNumStringMode(dgvCMD[5, e.RowIndex].Value.ToString(), 0, 100);
                }
                else if (CurrentDevice.bigType == 1 && (CurrentDevice.smallType == 1))
                {
                    // Only a click on column 5 places the combo for bigType 1, smallType 1.
                    if (e.ColumnIndex == 5)
                    {
                        RENVETOSysPF.addcontrols(5, e.RowIndex, cbConventional, dgvCMD);
                        // IndexOf returns -1 when the cell text is not an item; the next line then
                        // falls back to the first item if the list is not empty.
                        cbConventional.SelectedIndex = cbConventional.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                        if (cbConventional.Items.Count > 0 && cbConventional.SelectedIndex < 0) cbConventional.SelectedIndex = 0;
                    }
                }
                //窗帘处理
                else if (CurrentDevice.bigType == 2)
                {
                    // Curtains get two editors on any column click: a time editor over column 5
                    // and an icon combo over column 8.
                    dgvtxtStatus.Visible = true;
                    RENVETOSysPF.addcontrols(5, e.RowIndex, txtCurtainTime, dgvCMD);
                    // Only the text before the first '(' is kept, e.g. "01:20(x)" gives "01:20";
                    // text without '(' passes whole.
                    string sTime=dgvCMD[5, e.RowIndex].Value.ToString().Split('(')[0].ToString();
                    txtCurtainTime.UserControlText = HDLPF.GetTimeFromString(sTime, ':');
                    #region 窗帘开合状态
                    // The icon list is rebuilt on each click with three curtain entries because
                    // the same combo is refilled with four light entries in the universal-device
                    // branch.
                    cbIconType.Items.Clear();
                    cbIconType.DropDownStyle = ComboBoxStyle.DropDownList;
                    cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01639"));
                    cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01640"));
                    cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01641"));
                    RENVETOSysPF.addcontrols(8, e.RowIndex, cbIconType, dgvCMD);
                    cbIconType.SelectedIndex = cbIconType.Items.IndexOf(dgvCMD[8, e.RowIndex].Value.ToString());
                    if (cbIconType.Items.Count > 0 && cbIconType.SelectedIndex < 0) cbIconType.SelectedIndex = 0;
                    #endregion
                }
                //其他设备处理(在线调光，继电器，地暖除外)
                else if (CurrentDevice.bigType != 4 && (CurrentDevice.bigType != 1 || CurrentDevice.smallType != 1) &&
                         CurrentDevice.bigType != 8)
                {   
                        // This branch is reached by devices the dimmer and curtain branches did
                        // not take, other than bigType 4 and 8; inside, the first matching case
                        // below is used.
                        if(CurrentDevice.bigType == 7)
                        {
                            // The relay combo is selected from the cell text and then placed over
                            // column 5; no fallback applies if the text is not an item.
                            oRelay.SelectedIndex = oRelay.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                            RENVETOSysPF.addcontrols(5, e.RowIndex, oRelay, dgvCMD);
                        }
                        else if (CurrentDevice.bigType == 10) // support security settings
                        {
                            // The security combo is placed only when the selected tree node is at
                            // level 3.
                            if (this.tvAll.SelectedNode.Level == 3)
                            {
                                RENVETOSysPF.addcontrols(5, e.RowIndex, cbSecurity, dgvCMD);
                                cbSecurity.SelectedIndex = cbSecurity.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                                if (cbSecurity.Items.Count > 0 && cbSecurity.SelectedIndex < 0) cbSecurity.SelectedIndex = 0;
                            }
                        }
                        else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {

                            if (e.ColumnIndex == 5)
                            {
                                // Column 5 of a universal device gets the action-type combo, with
                                // the same fallback to the first item.
                                RENVETOSysPF.addcontrols(5, e.RowIndex, cbUVActionType, dgvCMD);
                                cbUVActionType.SelectedIndex = cbUVActionType.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                                if (cbUVActionType.Items.Count > 0 && cbUVActionType.SelectedIndex < 0) cbUVActionType.SelectedIndex = 0;
                            }
                            if (e.ColumnIndex == 8)
                            {
                                #region 灯类图标
                                // Column 8 gets the icon combo, refilled with four entries for
                                // light icons.
                                cbIconType.Items.Clear();
                                cbIconType.DropDownStyle = ComboBoxStyle.DropDownList;
                                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01634"));
                                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01635"));
                                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01636"));
                                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01637"));
                                RENVETOSysPF.addcontrols(8, e.RowIndex, cbIconType, dgvCMD);
                                cbIconType.SelectedIndex = cbIconType.Items.IndexOf(dgvCMD[8, e.RowIndex].Value.ToString());
                                if (cbIconType.Items.Count > 0 && cbIconType.SelectedIndex < 0) cbIconType.SelectedIndex = 0;
                                #endregion
                            }
                        }
                        else if (CurrentDevice is RenvetoSimpleMusicModel)
                        {
                            if (e.ColumnIndex == 5)
                            {
                                // Column 5 of a music device gets the music-type combo.
                                RENVETOSysPF.addcontrols(5, e.RowIndex, cbMusicType, dgvCMD);
                                cbMusicType.SelectedIndex = cbMusicType.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                                if (cbMusicType.Items.Count > 0 && cbMusicType.SelectedIndex < 0) cbMusicType.SelectedIndex = 0;
                            }
                        }
                        else if (CurrentDevice is RelayDoorLock)
                        {
                            if (e.ColumnIndex == 14)
                            {
                                // Column 14 deletes the row and the channel with the same index,
                                // so grid rows and sumChannel must stay in the same order for the
                                // matching channel to be removed.
                                dgvCMD.Rows.RemoveAt(e.RowIndex);
                                (CurrentDevice as RelayDoorLock).sumChannel.RemoveAt(e.RowIndex);
                            }
                        }
                }



                //输入法
                if (e.ColumnIndex == 6)
                {
                    #region 输入法设置中英文
                    // Column 6 switches the input language: layouts are scanned in installed order
                    // and the first whose name contains either string is chosen, setting
                    // InInJapanese true only for the first string.
                    bool InInJapanese = false;//判断是否是中文输入法
                    foreach (InputLanguage ld in InputLanguage.InstalledInputLanguages)
                    {
                        if (ld.LayoutName.Contains("搜狗拼音"))
                        {
                            InputLanguage.CurrentInputLanguage = ld;
                            InInJapanese = true;
                            break;
                        }
                        else if (ld.LayoutName.Contains("美式键盘"))
                        {
                            InputLanguage.CurrentInputLanguage = ld;
                            InInJapanese = false;
                            break;
                        }
                    }

                    // The conversion mode is set on the form's input context; its value depends on
                    // the chosen layout and on whether the toolbar button shows "中", and a false
                    // return from ImmSetConversionStatus changes nothing.
                    IntPtr hIMC = ImmGetContext(this.Handle);
                    Int32 conversion = 1025;
                    Int32 sentence = 0;
                    if (InInJapanese)
                    {
                        if (toolStripButtonChineseEnglish.Text == "中")
                        {
                            conversion = 1025;
                        }
                        else
                        {
                            conversion = 0;
                        }
                        if (!ImmSetConversionStatus(hIMC, conversion, sentence))
                        {

                        }
                    }
                    else
                    {
                        if (toolStripButtonChineseEnglish.Text == "中")
                        {
                            // 0x80000401 and 0x80000000 exceed int.MaxValue, so they need an
                            // unchecked cast to become negative Int32 values.
                            conversion = unchecked((int)0x80000401);
                        }
                        else
                        {
                            conversion = unchecked((int)0x80000000);
                        }
                        if (!ImmSetConversionStatus(hIMC, conversion, sentence))
                        {
                        }
                    }
                    #endregion
                }

                //墙面板按键灯
                if (CurrentDevice.bigType == 1)
                {
                    // For bigType 1, a click on the wall-light icon column maps the cell text to
                    // one of six INI entries, indexes 0 to 5; text matching none leaves the
                    // combo's previous selection.
                    if (e.ColumnIndex == clWallAppLightIcon.Index)
                    {
                        String strText = this.dgvCMD.Rows[e.RowIndex].Cells[clWallAppLightIcon.Index].Value.ToString();
                        if (strText == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00000"))
                        {
                            this.cbLightIconBox.SelectedIndex = 0;
                        }
                        else if (strText == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00001"))
                        {
                            this.cbLightIconBox.SelectedIndex = 1;
                        }
                        else if (strText == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00002"))
                        {
                            this.cbLightIconBox.SelectedIndex = 2;
                        }
                        else if (strText == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00003"))
                        {
                            this.cbLightIconBox.SelectedIndex = 3;
                        }
                        else if (strText == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00004"))
                        {
                            this.cbLightIconBox.SelectedIndex = 4;
                        }
                        else if (strText == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00005"))
                        {
                            this.cbLightIconBox.SelectedIndex = 5;
                        }
                        // The combo is placed over the cell after its selection is set.
                        RENVETOSysPF.addcontrols(clWallAppLightIcon.Index, e.RowIndex, cbLightIconBox, dgvCMD);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Handles the Click event of the one port wireless Froolstrip menu item. 添加模块-单端口模块
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void onePortWirelessFRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;
            // Tag must hold a number from 0 to 255; it is parsed before the try block, so a bad
            // tag is not caught here.
            byte smallType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
            try
            {
                // Tag 0 gives subnet 100; any other tag gives subnet 200.
                byte subID = 100;
                if (smallType == 0)
                {
                    subID = 100;
                }
                else
                {
                    subID = 200;
                }
                // The menu item's tooltip becomes the room and device name; device ID is 0 and MAC
                // editing is allowed.
                AddOnePortDevice((sender as ToolStripMenuItem).ToolTipText, smallType, subID, 0, "00:00:00:00:00:00:00:00", true);
            }
            catch
            {
            }
        }

        //添加单端口设备
        private void AddOnePortDevice(string sName, Byte bytSmallType, Byte subID, Byte devID,String sMAC,bool isAllowToModifyMAC)
        {
            try
            {
                // Only root nodes are scanned; if any has image index 13 as both normal and
                // selected icon, nothing is added, so this method never adds a second such room.
                for (int i = 0; i < tvAll.Nodes.Count; i++)
                {
                    if (tvAll.Nodes[i].ImageIndex == 13 && tvAll.Nodes[i].SelectedImageIndex == 13)
                    {
                        return;
                    }
                }

                ProjectInformation myProject = null;
                // With no project yet, a new list and project are created; the project is stored
                // into the list after its room is added.
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    this.myProjectList = new List<ProjectInformation>();
                    myProject = new ProjectInformation();
                }
                else
                {
                    myProject = myProjectList[0];
                }
                if (myProject.RoomsList == null)
                    myProject.RoomsList = new List<RoomInformation>();

                if (myProject.ScenesList == null)
                    myProject.ScenesList = new List<ControlTemplates>();

                RoomInformation room = new RoomInformation();
                room.isOneIP = true;
                room.sRoomName = sName;
                // Room IDs are one-based by count, e.g. a project with 2 rooms gives the new room
                // ID 3; the tree node's Tag carries the same ID.
                room.iRoomId = myProject.RoomsList.Count + 1;
                myProject.RoomsList.Add(room);
                // A fresh list receives the project; otherwise slot 0 is reassigned with the
                // object it already held.
                if (myProjectList.Count == 0)
                {
                    myProjectList.Add(myProject);
                }
                else
                {
                    myProjectList[0] = myProject;
                }
                TreeNode rootRoomNode = new TreeNode();
                rootRoomNode.Text = sName; rootRoomNode.Tag = room.iRoomId;//空调场景用
                rootRoomNode.ImageIndex = 13;
                rootRoomNode.SelectedImageIndex = 13;
                tvAll.Nodes.Add(rootRoomNode);
                // bigType 254 is what the text-box handlers below test before casting
                // CurrentDevice to RenvetoSimpleIPModel.
                RenvetoDevice device = new RenvetoSimpleIPModel
                {
                    ID = 1,
                    deviceID = devID,
                    bigType = 254,
                    smallType = bytSmallType,
                    subnetID = subID,
                    remark = sName,
                    iDeviceTextID = -1,
                };
                if (device != null)
                {
                    RenvetoSimpleIPModel ipmodel = (RenvetoSimpleIPModel)device;
                    ipmodel.sumIPModels = new List<BasicRenvetoSimpleIPModel>();
                    // The cloud module gets one entry and default group, project, user, password,
                    // server address and port values.
                    ipmodel.sumChns = 1;
                    ipmodel.GroupName = "RENVETO";
                    ipmodel.ProjectName = "RENVETO";
                    ipmodel.UserName = "RENVETO";
                    ipmodel.Password = "123456";
                    ipmodel.IP1 = "203.0.113.10";
                    ipmodel.IP1_Port = "9999";
                    ipmodel.MAC = sMAC;
                    // The MAC is also stored as the project's sMachineCode, so both hold the same
                    // string.
                    myProjectList[0].sMachineCode = sMAC;
                    ipmodel.isAllowToModifyMAC = isAllowToModifyMAC;
                    BasicRenvetoSimpleIPModel bpmodel = new BasicRenvetoSimpleIPModel();
                    bpmodel.remark = device.remark;
                    bpmodel.id = 1; bpmodel.curStatus[1] = 248;
                    ipmodel.sumIPModels.Add(bpmodel);
                }
                // FoundRoomID runs on the new root node before iRoomID picks the room whose device
                // list receives the module.
                FoundRoomID(rootRoomNode);//更新房间ID
                if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                    myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the electrical ControlTo olstrip menu item.增加电气设备
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void electricalControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;
            // The parsed tag is not used below; the electrical device always gets smallType 0x88.
            byte smallType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
            try
            {
                TreeNode oNode = tvAll.SelectedNode;
                if (oNode.ImageIndex != 13 && //在线单控模块
                    oNode.ImageIndex != 17 &&//六路继电器模块
                    oNode.ImageIndex != 18)//在线调光模块
                {
                    //2010.09.20 加入对区域节点的判断 start
                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        oNode = oNode.Parent;
                        FoundRoomID(oNode);
                    }
                    //2010.09.20 加入对区域节点的判断 end
                    if (oNode != null && !selectNodeIsSenceType(tvAll))
                    {
                        FoundRoomID(oNode);
                        //增加一个设备到树节点与设备列表中
                        if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                            myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                        // ID is computed before the add, so a room holding 2 devices gives the new
                        // one ID 3.
                        RenvetoDevice device = new RenvetoSimpleLights
                        {
                            ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1,
                            subnetID = 1,
                            deviceID = 30,
                            bigType = 1,
                            smallType = 0x88,
                            remark = "Electrical",
                            iDeviceTextID = 265,
                        };
                        if (device != null)
                        {
                            RenvetoSimpleLights slight = (RenvetoSimpleLights)device;
                            slight.sumLightChns = new List<DimmerChannel>();
                            slight.sumChns = 1;
                            // The electrical device has a single dimmer channel with id 1.
                            DimmerChannel channel = new DimmerChannel();
                            channel.id = 1;
                            channel.remark = "Electrical";
                            channel.curStatus[1] = 248;
                            slight.sumLightChns.Add(channel);
                        }
                        myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device);
                        TreeNode node = new TreeNode();
                        // The tree text is taken from the device remark, so node and model show
                        // the same name.
                        node.Text = device.remark;
                        node.ImageIndex = 8;
                        node.SelectedImageIndex = 8;
                        oNode.Nodes.Add(node);
                    }
                }
            }
            catch
            {
            }
        }

        #region 第三方APP组态软件
        /// <summary>
        /// Handles the TextChanged event of the tb Group control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tbGroup_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // isRead suppresses the write-back. Only a cloud module (bigType 254, created as
                // RenvetoSimpleIPModel) holds these fields, so the cast relies on that pairing.
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    // The cast succeeds because devices created with bigType 254 in this file are
                    // RenvetoSimpleIPModel.
                    RenvetoSimpleIPModel IPModel = (RenvetoSimpleIPModel)CurrentDevice;
                    IPModel.GroupName = txtGroupName.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the tb Project control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tbProject_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel IPModel = (RenvetoSimpleIPModel)CurrentDevice;
                    // Each text change copies the whole box text, so the model field follows the
                    // box after every edit.
                    IPModel.ProjectName = txtProjectName.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the tb User control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tbUser_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel IPModel = (RenvetoSimpleIPModel)CurrentDevice;
                    // Same write-back as the group and project names, for the user name.
                    IPModel.UserName = txtUserName.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 密码更改处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel IPModel = (RenvetoSimpleIPModel)CurrentDevice;
                    // The password is stored as typed, with no change.
                    IPModel.Password = txtPassword.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the UserControlValueChanged event of the ip Address Preferred Server control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="IPAddressNew.TextChangeEventArgs"/> instance containing the event data.</param>
        private void ipAddressPreferredServer_UserControlValueChanged(object sender, IPAddressNew.TextChangeEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel IPModel = (RenvetoSimpleIPModel)CurrentDevice;
                    // The server address is taken from the control's whole text on each value
                    // change.
                    IPModel.IP1 = ipAddressPreferredServer.UserControlText;
                }
            }
            catch
            {
            }
        }
        #endregion


        /// <summary>
        /// Handles the Click event of the MusicStripMenuItem1 control.音源
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MusicStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;
            byte smallType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
            try
            {
                TreeNode oNode = tvAll.SelectedNode;
                if (oNode.ImageIndex != 13 && //在线单控模块
                    oNode.ImageIndex != 17 &&//六路继电器模块
                    oNode.ImageIndex != 18)//在线调光模块
                {
                    //2010.09.20 加入对区域节点的判断 start
                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        oNode = oNode.Parent;
                        FoundRoomID(oNode);
                    }
                    //2010.09.20 加入对区域节点的判断 end
                    if (oNode != null && !selectNodeIsSenceType(tvAll))
                    {
                        FoundRoomID(oNode);
                        //增加一个设备到树节点与设备列表中
                        if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                            myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                        // The music device uses subnet 1, device 30, bigType 9 and a remark from
                        // the INI file.
                        RenvetoDevice device = new RenvetoSimpleMusicModel
                        {
                            ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1,
                            subnetID = 1,
                            deviceID = 30,
                            bigType = 9,
                            smallType = 0,
                            remark = CsConst.mstrINIDefault.IniReadValue("public", "01427"),
                            iDeviceTextID = 44
                        };
                        if (device != null)
                        {
                            RenvetoSimpleMusicModel music = (RenvetoSimpleMusicModel)device;
                            music.sumChns = 1;
                            music.sumMusicModels = new List<BasicRenvetoSimpleMusicModel>();
                            // One music channel with id 1 is created, named like the device.
                            BasicRenvetoSimpleMusicModel channel = new BasicRenvetoSimpleMusicModel();
                            channel.id = 1;
                            channel.curStatus[1] = 248;
                            channel.remark = CsConst.mstrINIDefault.IniReadValue("public", "01427");
                            music.sumMusicModels.Add(channel);
                        }
                        myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device);
                        TreeNode node = new TreeNode();
                        node.Text = device.remark;
                        // Image index 14 is the music icon; the node is appended under the room
                        // like other devices.
                        node.ImageIndex = 14;
                        node.SelectedImageIndex = 14;
                        oNode.Nodes.Add(node);
                    }
                }
            }
            catch
            {
            }
        }

        //选中设备
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)//设备移动
        {
            try
            {
                // The dragged node and its image index are recorded; DragDrop uses NodeType to
                // choose room, scene or device handling, and DoDragDrop does not return until the
                // drop ends.
                oMoveFromNode = e.Item as TreeNode;
                NodeType = oMoveFromNode.ImageIndex;
                DoDragDrop(oMoveFromNode, System.Windows.Forms.DragDropEffects.Move);
            }
            catch
            {
            }
        }

        //进入动作判断
        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // Whatever effect the source allows, here Move, is accepted.
            e.Effect = e.AllowedEffect;
        }

        //拖过处理
        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            TreeView tv = sender as TreeView;
            // Screen coordinates are converted to tree coordinates and the node under the pointer
            // is selected, so DragDrop reads its target from SelectedNode; over empty space this
            // is null, which DragDrop rejects.
            tv.SelectedNode = tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));
        }

        /// <summary>
        /// 设备移动后处理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeView tv = sender as TreeView;
            // The source node is read again from the drag data rather than trusting the field set
            // in ItemDrag.
            oMoveFromNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            oMoveToNode = tv.SelectedNode;
            if (oMoveToNode == null || oMoveFromNode == null) return;
            // Both indexes are captured before Remove shifts sibling indexes; the device swap
            // needs these pre-move positions.
            int iMoveToId = oMoveToNode.Index;
            int iSourceId = oMoveFromNode.Index;
            // Dropping a node on itself does nothing.
            if (oMoveToNode.Equals(oMoveFromNode)) return;//如果两个节点是同一个结束
            if (e.Effect == DragDropEffects.Move)//移动处理
            {
                // A device or other child node dropped on a root node is refused; only room and
                // scene nodes may move among root nodes.
                if (NodeType != (int)EnumNodeType.TopPanelAP71a_Room && NodeType != (int)EnumNodeType.AP71a_Scene && oMoveToNode.Parent == null) return;
                // After removal the target's index is read again, e.g. siblings A,B,C,D with A
                // dropped on C: removal gives B,C,D, C's index is 1, insert gives B,A,C,D.
                oMoveFromNode.Remove();
                if (NodeType != (int)EnumNodeType.TopPanelAP71a_Room && NodeType != (int)EnumNodeType.AP71a_Scene)
                {
                    oMoveToNode.Parent.Nodes.Insert(oMoveToNode.Index, oMoveFromNode);
                }
                else
                {
                    this.tvAll.Nodes.Insert(oMoveToNode.Index, oMoveFromNode);
                }

                // Scenes and rooms are matched in the model by node text, devices by their
                // pre-move index in the room chosen by iRoomID.
                if (NodeType == (int)EnumNodeType.AP71a_Scene)//场景替换
                {
                    swap(myProjectList[0].ScenesList, oMoveToNode.Text, oMoveFromNode.Text);
                }
                else if (NodeType == (int)EnumNodeType.TopPanelAP71a_Room)//房间节点
                {
                    swap(myProjectList[0].RoomsList, oMoveToNode.Text, oMoveFromNode.Text);
                }
                else
                {
                    swap(myProjectList[0].RoomsList[iRoomID].DevicesList, iMoveToId, iSourceId);
                }
            }
        }

        //场景集合替换
        private static void swap(List<ControlTemplates> list, string sMoveNode, string sSourceNode)
        {
            try
            {
                // Each loop takes the first item whose name matches, so with duplicate names only
                // the first is moved; if either name is missing the list is unchanged.
                int sourceIndex = -1;
                int swapIndex = -1;
                int i = 0;
                foreach (ControlTemplates template in list)
                {
                    if (template.Name.Equals(sSourceNode))
                    {
                        sourceIndex = i;
                        break;
                    }
                    i++;
                }
                i = 0;
                foreach (ControlTemplates template in list)
                {
                    if (template.Name.Equals(sMoveNode))
                    {
                        swapIndex = i;
                        break;
                    }
                    i++;
                }

                if (sourceIndex != -1 && swapIndex != -1)
                {
                    // Moving down mirrors the tree move, e.g. A,B,C,D with source 0 and target 2:
                    // insert gives A,B,A,C,D, removing index 0 gives B,A,C,D.
                    if (swapIndex > sourceIndex)
                    {
                        list.Insert(swapIndex, list.ElementAt(sourceIndex));
                        list.RemoveAt(sourceIndex);
                    }
                    else
                    {
                        // Moving up shifts the original one place, e.g. source 3 and target 1:
                        // insert gives A,D,B,C,D, removing index 4 gives A,D,B,C.
                        list.Insert(swapIndex, list.ElementAt(sourceIndex));
                        list.RemoveAt(sourceIndex + 1);
                    }
                }
            }
            catch
            {
            }
        }

        //房间集合替换
        private static void swap(List<RoomInformation> list, string sMoveNode, string sSourceNode)
        {
            try
            {
                // Same first-match lookup and move as the scene overload, keyed by sRoomName.
                int sourceIndex = -1;
                int swapIndex = -1;
                int i = 0;
                foreach (RoomInformation room in list)
                {
                    if (room.sRoomName.Equals(sSourceNode))
                    {
                        sourceIndex = i;
                        break;
                    }
                    i++;
                }
                i = 0;
                foreach (RoomInformation room in list)
                {
                    if (room.sRoomName.Equals(sMoveNode))
                    {
                        swapIndex = i;
                        break;
                    }
                    i++;
                }

                if (sourceIndex != -1 && swapIndex != -1)
                {
                    if (swapIndex > sourceIndex)
                    {
                        list.Insert(swapIndex, list.ElementAt(sourceIndex));
                        list.RemoveAt(sourceIndex);
                    }
                    else
                    {
                        list.Insert(swapIndex, list.ElementAt(sourceIndex));
                        list.RemoveAt(sourceIndex + 1);
                    }
                }
            }
            catch
            {
            }
        }

        //设备集合替换
        private static void swap(List<RenvetoDevice> list, int iMoveToId, int iSourceId)
        {
            try
            {
                // Indexes come straight from tree positions, so this move matches the tree only
                // while devices and child nodes are in the same order.
                if (iSourceId != -1 && iMoveToId != -1)
                {
                    if (iMoveToId > iSourceId)
                    {
                        // Same insert-then-remove as the scene overload, e.g. source 1 and target
                        // 3 in A,B,C,D gives A,C,B,D.
                        list.Insert(iMoveToId, list.ElementAt(iSourceId));
                        list.RemoveAt(iSourceId);
                    }
                    else
                    {
                        list.Insert(iMoveToId, list.ElementAt(iSourceId));
                        list.RemoveAt(iSourceId + 1);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the terrestrial HeatTo olstrip menu item. 增加地暖模块
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void terrestrialHeatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;
            // The menu tag gives the floor-heating smallType; 1 selects the single-module variant.
            byte smallType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
            try
            {
                TreeNode oNode = tvAll.SelectedNode;
                if (oNode.ImageIndex != 13 && //在线单控模块
                    oNode.ImageIndex != 17 &&//六路继电器模块
                    oNode.ImageIndex != 18)//在线调光模块
                {
                    //2010.09.20 加入对区域节点的判断 start
                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        oNode = oNode.Parent;
                        FoundRoomID(oNode);
                    }
                    //2010.09.20 加入对区域节点的判断 end
                    if (oNode != null && !selectNodeIsSenceType(tvAll))
                    {
                        FoundRoomID(oNode);
                        //增加一个设备到树节点与设备列表中
                        if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                            myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                        // Floor heating uses subnet 1, device 50, bigType 8; its remark is
                        // replaced below for smallType 1.
                        RenvetoDevice device = new RenvetoSimpleFloorHeating
                        {
                            ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1,
                            subnetID = 1,
                            deviceID = 50,
                            bigType = 8,
                            smallType = smallType,
                            remark = CsConst.mstrINIDefault.IniReadValue("public", "01428"),
                            iDeviceTextID = 104
                        };
                        if (smallType == 1)
                            device.remark = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                        if (device != null)
                        {
                            RenvetoSimpleFloorHeating heat = (RenvetoSimpleFloorHeating)device;
                            // The default device holds 6 entries; smallType 1 holds 1.
                            heat.sumChns = 6;//全屋地暖特殊处理(目前代表一个模块)
                            if (smallType == 1) heat.sumChns = 1;//地暖模块特殊处理
                            heat.sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();
                            // Entries get ids 1 to sumChns, e.g. 1 to 6 for the default.
                            for (byte k = 1; k <= heat.sumChns; k++)//全屋地暖特殊处理(6个状态)
                            {
                                BasicRenvetoSimpleFloorHeating child = new BasicRenvetoSimpleFloorHeating();
                                child.id = k;
                                child.curStatus[1] = 248;
                                // Each entry's remark joins two INI values, so all entries share
                                // one name.
                                child.remark = CsConst.mstrINIDefault.IniReadValue("public", "01428") + CsConst.mstrINIDefault.IniReadValue("public", "99416");
                                if (smallType == 1) device.remark = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                                heat.sumFloorHeatings.Add(child);
                            }
                        }
                        myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device);
                        TreeNode node = new TreeNode();
                        // The tree text takes the remark after the smallType 1 override, so node
                        // and model names match.
                        node.Text = device.remark;
                        node.ImageIndex = 15;
                        node.SelectedImageIndex = 15;
                        oNode.Nodes.Add(node);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
