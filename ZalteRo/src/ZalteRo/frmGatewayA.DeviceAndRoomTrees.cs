/*
 * Fills and manages the device grid on the gateway form from two tree views: one lists the
 * gateway's oid or sid objects, the other lists rooms and the functions and scenes bound to them.
 * Each tree click clears dgvDevices, sets which columns and panels show, then adds one row per
 * object, always with the oid or sid at cell 12. The context-menu handlers later read that cell
 * back to find the sidObject they change and record it in SidListWhichOneNeedSave. Closing the
 * form copies the edited gateway back into the shared gateway and project lists, detaches the
 * static event handlers and restarts the shared socket.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
		/// <summary>
		/// Picks one of three views from the selected node: the root node at index 0 (or no
		/// selection) lists oids, the root at index 1 lists all sids, and any other node lists only
		/// the sids whose two-character code matches its Name. isOidOrSid records the view shown, 0
		/// for oids and 1 for sids.
		/// </summary>
		private void tvOidAndSid_Click(object sender, EventArgs e)
        {
            // Column and menu visibility are reset before the branch runs, so each branch only
            // needs to switch on the items that differ from that baseline.
            if (this.tvOidAndSid.Nodes == null)
            {
                return;
            }

            try
            {
                clIcon.Visible = false;
                subnetID.Visible = true;
                deviceID.Visible = true;
                channelID.Visible = false;
                clCreationTime.Visible = false;
                clOidOrSid.Visible = false;
                clAreano.Visible = false;
                importRemarkToolStripMenuItem.Visible = false;
                // The rows are cleared before any early return below, so an empty or missing list
                // leaves an empty grid and not the rows of the previous view.
                dgvDevices.Rows.Clear();
                selectAreaToolStripMenuItem.Visible = false;
                // Thanks to the MouseDown handler, a click on empty space sets SelectedNode to
                // null, which also lands in this oid branch.
                if (this.tvOidAndSid.SelectedNode == null || this.tvOidAndSid.SelectedNode.Index == 0 && this.tvOidAndSid.SelectedNode.Level == 0)
                {    
                    panel9.Visible = false;
                    tsmiDeleteAllOid.Visible = true;
                    channelID.Visible = false;
                    panel7.Visible = true;
                    panel8.Visible = false;
                    dgvDevices.Visible = true;
                    panel7.Dock = DockStyle.Fill;
                    dgvDevices.Dock = DockStyle.Fill;
                    dgvSceneTargets.Visible = false;
                    // Without an oid list the handler returns before setting isOidOrSid, so that
                    // flag keeps the value of the previous view.
                    if (myGateway.OidLists == null || myGateway.OidLists.objects == null)
                        return;
                    smallType.Visible = false;
                    largeType.Visible = false;
                    chkbTest.Visible = false;
                    remark.ReadOnly = false;
                    // Row numbers start at 1 and go up by one for each added row, independent of
                    // the list position.
                    int index = 1;
                    foreach (GateWay.oidObject item in myGateway.OidLists.objects)
                    {
                        string manufacturer = "N/A", uclass = "N/A", aType = "N/A", smallType = "N/A", largeType = "N/A";
                        // The five values start as "N/A" and stay that way for any that
                        // GetParamsFromOid does not fill from the oid.
                        GetParamsFromOid(item.oid, ref manufacturer, ref uclass, ref aType, ref smallType, ref largeType);
                        string netAddress = "0xFF", subAddress = "0xFF";
                        // Addresses start as "0xFF". Convert.ToInt16 with base 16 accepts the "0x"
                        // prefix, so an address that is not resolved shows as 255 in both address
                        // columns.
                        GetNetSubIdFromAddress(item.addresses, item.driver_code, ref netAddress, ref subAddress);
                        // Position 12 carries the oid. The menu handlers read this cell back by
                        // index, so the order of this array must match the grid's columns.
                        object[] obj = { index.ToString(), item.device_name, Convert.ToInt16(netAddress, 16), Convert.ToInt16(subAddress, 16), null, manufacturer, uclass, aType, null, null, null, largeType, item.oid, false };
                        dgvDevices.Rows.Add(obj);
                        index++;
                    }
                    isOidOrSid = 0; //oid
                }
                else if (this.tvOidAndSid.SelectedNode.Index == 1 && this.tvOidAndSid.SelectedNode.Level == 0)
                {
                    // The sid view turns on the area and remark menus and panel9, and turns off
                    // the address, type and manufacturer columns that the oid view filled.
                    selectAreaToolStripMenuItem.Visible = true;
                    importRemarkToolStripMenuItem.Visible = true;
                    panel9.Visible = true;
                    tsmiDeleteAllOid.Visible = false;
                    panel7.Visible = true;
                    panel8.Visible = false;
                    dgvDevices.Visible = true;
                    dgvDevices.Dock = DockStyle.Fill;
                    panel7.Dock = DockStyle.Fill;
                    dgvSceneTargets.Visible = false;
                    subnetID.Visible = false;
                    deviceID.Visible = false;
                    channelID.Visible = false;
                    largeType.Visible = false;
                    smallType.Visible = false;
                    clCommunicationMethod.Visible = false;
                    clCreationTime.Visible = false;
                    clManufacturer.Visible = false;
                    remark.ReadOnly = true;
                    clOidOrSid.Visible = true;
                    // On a speaker panel the area column stays hidden and the icon column is used
                    // instead.
                    if (isSpeakerPanel == false)
                    {
                        clAreano.Visible = true;
                    }
                    // As in the oid branch, a missing sid list returns early with an empty grid
                    // and leaves isOidOrSid unchanged.
                    if (myGateway.SidLists == null || myGateway.SidLists.objects == null)
                        return;

                    int index = 1;
                    foreach (GateWay.sidObject item in this.myGateway.SidLists.objects)
                    {
                        // Starts empty, so a sid bound to no room shows a blank room cell at
                        // position 14.
                        string roomname = "";

                        string sUids = "";
                        try
                        {
                            if (myGateway.myHomeBindList != null && myGateway.myHomeBindList.objects != null)
                            {
                                for (int i = 0; i < myGateway.myHomeBindList.objects.Count; i++)
                                {
                                    if (myGateway.myHomeBindList.objects[i].functions == null)
                                    {
                                        continue;
                                    }
                                    // Bind entries whose function list does not contain this sid
                                    // are skipped, so only rooms this sid is bound to can set the
                                    // room name.
                                    if (myGateway.myHomeBindList.objects[i].functions.Find(P => P.sid == item.sid) == null)
                                    {
                                        continue;
                                    }
                                    // Every matching bind entry overwrites roomname, so when a sid
                                    // is bound in several rooms the last entry in myHomeBindList
                                    // decides which room is shown.
                                    sUids = myGateway.myHomeBindList.objects[i].uid;
                                    GateWay.Spaces tmp = myGateway.spacesInfo.objects.Find(P => P.uid == sUids);
                                    if (tmp != null)
                                    {
                                        roomname = tmp.name;
                                        // A room with a parent shows both names, for example a
                                        // room "Bedroom" under a parent "Floor 1" becomes
                                        // "Bedroom(Floor 1)".
                                        if (tmp.parentId != null)
                                        {
                                            string parentRoomName = myGateway.spacesInfo.objects.Find(p => p.uid == tmp.parentId).name;
                                            roomname = roomname + "(" + parentRoomName + ")";
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        // The row array has 15 values. Position 14 holds the room name, and the
                        // speaker branch below adds a 16th value for the icon.
                        object[] obj = { index.ToString(), item.name, "", "", null, null, null, null, null, null, null, null, item.sid, false, roomname };
                        if (isSpeakerPanel == true)
                        {
                            // ToUpper makes the test case-insensitive, so an spk such as
                            // "light.switch" matches "LIGHT".
                            if (item.spk.ToUpper().Contains("LIGHT"))
                            {
                                Image img = Properties.Resources.sbkLight1;
                                // The icon defaults to sbkLight1, so a null icon or a value
                                // outside "1" to "12" still shows the first light image.
                                if (item.icon != null)
                                {
                                    if (item.icon == "1")
                                    {
                                        img = Properties.Resources.sbkLight1;
                                    }
                                    else if (item.icon == "2")
                                    {
                                        img = Properties.Resources.sbkLight2;
                                    }
                                    else if (item.icon == "3")
                                    {
                                        img = Properties.Resources.sbkLight3;
                                    }
                                    else if (item.icon == "4")
                                    {
                                        img = Properties.Resources.sbkLight4;
                                    }
                                    else if (item.icon == "5")
                                    {
                                        img = Properties.Resources.sbkLight5;
                                    }
                                    else if (item.icon == "6")
                                    {
                                        img = Properties.Resources.sbkLight6;
                                    }
                                    else if (item.icon == "7")
                                    {
                                        img = Properties.Resources.sbkLight7;
                                    }
                                    else if (item.icon == "8")
                                    {
                                        img = Properties.Resources.sbkLight8;
                                    }
                                    else if (item.icon == "9")
                                    {
                                        img = Properties.Resources.sbkLight9;
                                    }
                                    else if (item.icon == "10")
                                    {
                                        img = Properties.Resources.sbkLight10;
                                    }
                                    else if (item.icon == "11")
                                    {
                                        img = Properties.Resources.sbkLight11;
                                    }
                                    else if (item.icon == "12")
                                    {
                                        img = Properties.Resources.sbkLight12;
                                    }
                                }

                                obj = new object[] { index.ToString(), item.name, "", "", null, null, null, null, null, null, null, null, item.sid, false, roomname, img };
                                // clIcon is only turned on here and is hidden at the start of the
                                // handler, so the icon column shows when at least one row on a
                                // speaker panel is a light.
                                clIcon.Visible = true;
                            }
                        }
                        else
                        {
                            // Outside speaker panels the icon column stays hidden, and the rows
                            // keep the 15-value layout.
                            clIcon.Visible = false;
                        }
                        
                        dgvDevices.Rows.Add(obj);
                        index++;
                    }
                    // Set only after the whole list is added, so an exception in the loop leaves
                    // the previous value of isOidOrSid.
                    isOidOrSid = 1;
                }
                else
                {
                    // The node's Name is the two-character code that each sid must carry at
                    // characters 16 and 17 to be listed under this node.
                    string symbol = tvOidAndSid.SelectedNode.Name;
                    selectAreaToolStripMenuItem.Visible = true;
                    importRemarkToolStripMenuItem.Visible = true;
                    panel9.Visible = true;
                    tsmiDeleteAllOid.Visible = false;
                    panel7.Visible = true;
                    panel8.Visible = false;
                    dgvDevices.Visible = true;
                    dgvDevices.Dock = DockStyle.Fill;
                    panel7.Dock = DockStyle.Fill;
                    dgvSceneTargets.Visible = false;
                    subnetID.Visible = false;
                    deviceID.Visible = false;
                    channelID.Visible = false;
                    largeType.Visible = false;
                    smallType.Visible = false;
                    clCommunicationMethod.Visible = false;
                    clCreationTime.Visible = false;
                    clManufacturer.Visible = false;
                    remark.ReadOnly = true;
                    clOidOrSid.Visible = true;
                    if (isSpeakerPanel == false)
                    {
                        clAreano.Visible = true;
                    }
                    if (myGateway.SidLists == null || myGateway.SidLists.objects == null)
                        return;
                    int index = 1;
                    
                    foreach (GateWay.sidObject item in myGateway.SidLists.objects)
                    {
                        string roomname = "";
                        string sUids = "";
                        // For example, under a node named "0A" only sids whose 17th and 18th
                        // characters are "0A" are listed. A sid shorter than 18 characters throws
                        // here, and the outer catch stops the listing at that row.
                        if (item.sid.Substring(16, 2) != symbol)
                        {
                            continue;
                        }
                        // This room-name lookup works the same way as in the all-sids branch: the
                        // last bind entry that holds the sid decides the name, and a failed lookup
                        // just leaves the name it has reached.
                        try
                        {
                            if (myGateway.myHomeBindList != null && myGateway.myHomeBindList.objects != null)
                            {
                                for (int i = 0; i < myGateway.myHomeBindList.objects.Count; i++)
                                {
                                    if (myGateway.myHomeBindList.objects[i].functions == null)
                                    {
                                        continue;
                                    }
                                    if (myGateway.myHomeBindList.objects[i].functions.Find(P => P.sid == item.sid) == null)
                                    {
                                        continue;
                                    }
                                    sUids = myGateway.myHomeBindList.objects[i].uid;
                                    GateWay.Spaces tmp = myGateway.spacesInfo.objects.Find(P => P.uid == sUids);
                                    if (tmp != null)
                                    {
                                        roomname = tmp.name;
                                        if (tmp.parentId != null)
                                        {
                                            string parentRoomName = myGateway.spacesInfo.objects.Find(p => p.uid == tmp.parentId).name;
                                            roomname = roomname + "(" + parentRoomName + ")";
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        // This filtered view never adds the speaker icon, so its rows always have
                        // 15 values.
                        object[] obj = { index.ToString(), item.name, "", "", null, null, null, null, null, null, null, null, item.sid, false, roomname };
                        dgvDevices.Rows.Add(obj);
                        index++;
                    }
                    isOidOrSid = 1;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the rebuild and keeps the rows already added.
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Selects the node under the pointer before Click runs, for left or right buttons alike,
        /// so tvOidAndSid_Click works on the node that was actually clicked. GetNodeAt returns null
        /// over empty space, which clears the selection.
        /// </summary>
        private void tvOidAndSid_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is TreeView)
            {
                this.tvOidAndSid.SelectedNode = this.tvOidAndSid.GetNodeAt(e.X, e.Y);
            }
        }
        /// <summary>
        /// Runs after the form closes and hands the edited gateway back to the shared lists, resets
        /// the password state, removes the static event subscriptions and restarts the shared
        /// socket.
        /// </summary>
        private void frmGatewayA_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The first entry with the same device_mac is replaced by this form's gateway
                // object, so edits made here reach the shared list.
                if (GateWay.myAGatewayList != null)
                {
                    for (int i = 0; i < GateWay.myAGatewayList.Count; i++)
                    {
                        if (GateWay.myAGatewayList[i].objects.device_mac == myGateway.objects.device_mac)
                        {
                            GateWay.myAGatewayList[i] = myGateway;
                            break;
                        }
                    }
                }
                if (IotEdit.myProjects != null)
                {
                    if (IotEdit.myProjects.projects != null)
                    {
                        // For each project, the first gateway in the shared list with the same
                        // homeId becomes the project's gateway. This runs after the replacement
                        // above, so a project for this home picks up the edited object.
                        for (int i = 0; i < IotEdit.myProjects.projects.Count; i++)
                        {
                            if (GateWay.myAGatewayList != null)
                            {
                                for (int j = 0; j < GateWay.myAGatewayList.Count; j++)
                                {
                                    if (IotEdit.myProjects.projects[i].homeId == GateWay.myAGatewayList[j].objects.homeId)
                                    {
                                        IotEdit.myProjects.projects[i].gateway = GateWay.myAGatewayList[j];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Clears the shared password state so the next gateway form starts without the
                // password of this session.
                CsConst.isGetCurrentLinkGatewayPassword = false;
                CsConst.isOpenSetupFormForGetPassword = false;
                CsConst.sLinkLocalPassword = "";

                // The events are static, so each handler must be removed here. Otherwise the
                // events keep a reference to the closed form and go on calling its handlers.
                WYR_GatewayDelegateEvent.UpdateOidGateway -= WYR_GatewayDelegateEvent_UpdateOidGateway;
                WYR_GatewayDelegateEvent.UpdateSidGateway -= WYR_GatewayDelegateEvent_UpdateSidGateway;
                WYR_GatewayDelegateEvent.BackupSuccess -= WYR_GatewayDelegateEvent_BackupSuccess;
                WYR_GatewayDelegateEvent.GetSpaceInfo -= WYR_GatewayDelegateEvent_GetSpaceInfo;
                WYR_GatewayDelegateEvent.PercentShow -= WYR_GatewayDelegateEvent_PercentShow;
                WYR_GatewayDelegateEvent.GetGateDriverState -= WYR_GatewayDelegateEvent_GetGateDriverState;
                WYR_GatewayDelegateEvent.GetSceneInfo -= WYR_GatewayDelegateEvent_GetSceneInfo;
                WYR_GatewayDelegateEvent.GetLogicListInfo -= WYR_GatewayDelegateEvent_GetLogicListInfo;
                WYR_GatewayDelegateEvent.AddResponseState -= WYR_GatewayDelegateEvent_AddResponseState;
                WYR_GatewayDelegateEvent.ReadDeviceTime -= WYR_GatewayDelegateEvent_ReadDeviceTime;
                WYR_GatewayDelegateEvent.ReadDeviceLocation -= WYR_GatewayDelegateEvent_ReadDeviceLocation;
                WYR_GatewayDelegateEvent.ReadAiplusProjectId -= WYR_GatewayDelegateEvent_ReadAiplusProjectId;
                WYR_GatewayDelegateEvent.UpdateConnectState -= WYR_GatewayDelegateEvent_UpdateConnectState;
                WYR_GatewayDelegateEvent.ReadDriversNameAndCode -= WYR_GatewayDelegateEvent_ReadDriversNameAndCode;
                WYR_GatewayDelegateEvent.ReadSecurityLists -= WYR_GatewayDelegateEvent_ReadSecurityLists;
                WYR_GatewayDelegateEvent.InstallDriver -= WYR_GatewayDelegateEvent_InstallDriver;
                WYR_GatewayDelegateEvent.P2PReadGarewayRemote -= myGateway.WYR_GatewayDelegateEvent_P2PReadGarewayRemote;
                WYR_GatewayDelegateEvent.P2PGetGatewayInfo -= myGateway.WYR_GatewayDelegateEvent_P2PGetGatewayInfo;
                // Closing the client and re-initialising the socket on the local IP run on a
                // background task, so the UI thread does not wait on the network.
                Task.Run(() => {
                    myGateway.closeClient();
                    CsConst.mySends.IniTheSocket(CsConst.myLocalIP);
                });
            }
            catch
            {
                // If any step above throws, the shared socket is still re-initialised on the local
                // IP, but synchronously and without closing the client.
                CsConst.mySends.IniTheSocket(CsConst.myLocalIP);
            }
        }
        /// <summary>
        /// Lists in dgvDevices the functions and then the scenes bound to the selected room, whose
        /// uid is the node's Name, and shows that room's type in the menu text. Any exception, for
        /// example with no selected node, leaves the grid cleared or partly filled.
        /// </summary>
        private void tvSpace_Click(object sender, EventArgs e)
        {
            try
            {
                dgvDevices.Rows.Clear();

                // This view hides the area, address, manufacturer and relay-type items, and hides
                // panel9 unless the room has functions.
                clAreano.Visible = false;
                clCommunicationMethod.Visible = clManufacturer.Visible = subnetID.Visible = deviceID.Visible = false;
                tsmiCurrentRelayType.Visible = false;

                panel9.Visible = false;
                if (myGateway != null)
                {
                    if (myGateway.spacesInfo != null)
                    {
                        if (myGateway.spacesInfo.objects != null && myGateway.spacesInfo.objects.Count > 0)
                        {
                            if (myGateway.myHomeBindList != null)
                            {
                                if (myGateway.myHomeBindList.objects != null)
                                {
                                    if (myGateway.myHomeBindList.objects.Count > 0)
                                    {
                                        // The node Name is the room's uid. The bind entry with
                                        // that uid supplies the room's functions and scenes.
                                        string sGuid = tvSpace.SelectedNode.Name.ToString();
                                        GateWay.HomeBind n = myGateway.myHomeBindList.objects.Find(P => P.uid == sGuid);
                                        if (n != null)
                                        {
                                            if (n.functions != null)
                                            {
                                                // panel9 is shown only when the room has at least
                                                // one function, not when it has only scenes.
                                                if (n.functions.Count > 0)
                                                    panel9.Visible = true;
                                                for (int i = 0; i < n.functions.Count; i++)
                                                {
                                                    string sSid = n.functions[i].sid;
                                                    string sName = myGateway.SidLists.objects.ToList().Find(P => P.sid == sSid).name;
                                                    // Cell 12 holds the function's sid, and row names
                                                    // come from SidLists by matching sid.
                                                    object[] obj = { (i + 1).ToString(), sName, null, null, null, null, null, null, null, null, null, null, sSid, false };
                                                    dgvDevices.Rows.Add(obj);
                                                }
                                            }

                                            if (n.scenes != null)
                                            {
                                                if (n.scenes.Count > 0)
                                                {
                                                    for (int i = 0; i < n.scenes.Count; i++)
                                                    {
                                                        string sSid = n.scenes[i].sid;
                                                        string sName = myGateway.SceneLists.objects.ToList().Find(P => P.sid == sSid).name;
                                                        string xh = (i + 1).ToString();
                                                        if (n.functions != null)
                                                        {
                                                            // Scene row numbers continue after the functions.
                                                            // With 3 functions, the first scene is numbered 4
                                                            // and the second 5.
                                                            xh = (n.functions.Count + i + 1).ToString();
                                                        }
                                                        object[] obj = { xh, sName, null, null, null, null, null, null, null, null, null, null, sSid, false };
                                                        dgvDevices.Rows.Add(obj);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Runs even when the room has no bind entry, but only when the space
                            // list is not empty. It keeps the menu text before the first ':' and
                            // adds the room type, for example "Type:HOUSE".
                            if (myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()) != null)
                            {
                                if (myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType != null)
                                {
                                    sCurrentRoomTypeToolStripMenuItem.Text = sCurrentRoomTypeToolStripMenuItem.Text.Split(':')[0] + ":" + myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType;
                                }
                                else
                                {
                                    // A room without a type shows the literal text "null" after
                                    // the colon.
                                    sCurrentRoomTypeToolStripMenuItem.Text = sCurrentRoomTypeToolStripMenuItem.Text.Split(':')[0] + ":null";
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Selects the node under the pointer before Click runs, so tvSpace_Click reads the clicked
        /// room. Over empty space the selection becomes null.
        /// </summary>
        private void tvSpace_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is TreeView)
            {
                this.tvSpace.SelectedNode = this.tvSpace.GetNodeAt(e.X, e.Y);
            }
        }

        private void sCurrentRoomTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts on the space whose uid is the selected node's Name. A room whose roomType is null
        /// is left unchanged.
        /// </summary>
        private void sWillSetRoomTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvSpace.SelectedNode != null)
                {
                    if (myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()) != null)
                    {
                        if (myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType != null)
                        {
                            // Only the in-memory space is changed here. No entry is added to
                            // SidListWhichOneNeedSave.
                            myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType = "HOUSE";
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// For each selected grid row, reads the sid from cell 12, turns a "light.switch" object
        /// into "electrical.socket" and marks it for saving. Rows whose object has any other spk
        /// are left unchanged.
        /// </summary>
        private void electricalSocketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvDevices.SelectedRows.Count; i++)
                {
                    // Cell 12 is the sid position used by every row layout in this form. A row
                    // whose cell is empty throws, and the catch ends the loop for the remaining
                    // rows.
                    string sSidCurrent = dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[12].Value.ToString();
                    GateWay.sidObject sidItem = myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent);
                    if (sidItem != null)
                    {
                        if (sidItem.spk == "light.switch")
                        {
                            sidItem.spk = "electrical.socket";
                            // The attribute list is replaced, not extended, so any earlier
                            // attributes of the switch are dropped.
                            sidItem.attributes = new List<GateWay.Function>();
                            GateWay.Function tmp = new GateWay.Function();
                            tmp.key = "on_off";
                            tmp.data_type = "string";
                            tmp.value = new List<string>();
                            tmp.value.Add("on");
                            tmp.value.Add("off");
                            tmp.max = 1;
                            tmp.min = 0;
                            sidItem.attributes.Add(tmp);
                            // The delay attribute is an integer from 0 to 3600 with an empty value
                            // list, unlike on_off, which lists "on" and "off".
                            GateWay.Function tmp1 = new GateWay.Function();
                            tmp1.key = "delay";
                            tmp1.data_type = "integer";
                            tmp1.value = new List<string>();
                            tmp1.max = 3600;
                            tmp1.min = 0;
                            sidItem.attributes.Add(tmp1);
                            // The save list holds at most one entry per sid: an existing entry is
                            // flagged again and only a new sid is added.
                            GateWay.SidListWhichNeedSave tmpSave = new GateWay.SidListWhichNeedSave();
                            tmpSave.isSaveSid = true;
                            tmpSave.sid = sidItem.sid;
                            if (myGateway.SidListWhichOneNeedSave.Find(P => P.sid == tmpSave.sid) != null)
                            {
                                myGateway.SidListWhichOneNeedSave.Find(P => P.sid == tmpSave.sid).isSaveSid = true;
                            }
                            else
                            {
                                myGateway.SidListWhichOneNeedSave.Add(tmpSave);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Does the reverse of the socket conversion: selected objects whose spk is
        /// "electrical.socket" or "light.dimming" become "light.switch", and those with other spk
        /// values are left unchanged.
        /// </summary>
        private void 普通继电器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvDevices.SelectedRows.Count; i++)
                {
                    string sSidCurrent = dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[12].Value.ToString();
                    GateWay.sidObject sidItem = myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent);
                    if (sidItem != null)
                    {
                        if (sidItem.spk == "electrical.socket" || sidItem.spk == "light.dimming")
                        {
                            sidItem.spk = "light.switch";
                            // Replacing the list leaves only on_off, so a socket's delay attribute
                            // and any attributes of a dimming light are removed.
                            sidItem.attributes = new List<GateWay.Function>();
                            GateWay.Function tmp = new GateWay.Function();
                            tmp.key = "on_off";
                            tmp.data_type = "string";
                            tmp.value = new List<string>();
                            tmp.value.Add("on");
                            tmp.value.Add("off");
                            tmp.max = 1;
                            tmp.min = 0;
                            sidItem.attributes.Add(tmp);
                            // As in the socket conversion, the sid is flagged in
                            // SidListWhichOneNeedSave and added only when it is not already there.
                            GateWay.SidListWhichNeedSave tmpSave = new GateWay.SidListWhichNeedSave();
                            tmpSave.isSaveSid = true;
                            tmpSave.sid = sidItem.sid;
                            if (myGateway.SidListWhichOneNeedSave.Find(P => P.sid == tmpSave.sid) != null)
                            {
                                myGateway.SidListWhichOneNeedSave.Find(P => P.sid == tmpSave.sid).isSaveSid = true;
                            }
                            else
                            {
                                myGateway.SidListWhichOneNeedSave.Add(tmpSave);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        private void dgvLogicInput_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnReadAttr_Click(object sender, EventArgs e)
        {

        }

		public void ReadSidAttrCommand(string sName, string sid, string sValue, string sWillSetValue , bool needAddValue)
		{

		}
    }
}
