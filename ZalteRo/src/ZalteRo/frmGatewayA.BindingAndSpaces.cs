/*
 * Handles the gateway form's editing actions. It moves checked devices and channels into the
 * gateway's OID/SID lists or into scene targets, and deletes OIDs and SIDs. It also builds and
 * renames the floor/room space hierarchy and creates scenes. The shared field isOidOrSid picks the
 * path: modes 0 and 1 work on tvDevices and the device grid, mode 2 on tvGWDevices and the scene
 * grids. Space edits change myGateway.spacesInfo.objects and tvSpace nodes in step, keyed by node
 * Name equal to the space uid. Calls that send to the gateway are followed by HDLUDP.TimeBetwnNext
 * pauses before the next send or reload.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        /// <summary>
        /// In modes 0 and 1, each checked top node of tvDevices is resolved to an online device and
        /// its checked channel nodes become SIDs through UpdateSidListToDeviceList. In mode 2,
        /// checked child nodes of checked tvGWDevices nodes become targets of the scene selected in
        /// dgvScenes. In both cases every check mark in both trees is cleared at the end.
        /// </summary>
        private void tsmAdd_Click(object sender, EventArgs e)
        {
            if (tvDevices.Nodes == null)
                return;
            try
            {
                if (isOidOrSid == 1 || isOidOrSid == 0)
                {
                    isHadAddFunctionModel = false;
                    foreach (TreeNode nTemp in tvDevices.Nodes)
                    {
                        if (nTemp.Checked)
                        {
                            // A top node's Name holds the device index matched against intDIndex;
                            // a non-numeric name throws and the outer catch ends the whole add
                            // pass.
                            int iDindex = Convert.ToInt32(nTemp.Name);
                            DevOnLine myDev = CsConst.myOnlines.Where(p => p.intDIndex == iDindex).FirstOrDefault();
                            if (myDev != null)
                            {
                                string oidForDeviceList = "";
                                // Only a 16-character OID lets the device continue; otherwise
                                // continue skips its channels and also the event raising and
                                // refresh below.
                                oidForDeviceList = UpdateOidListToDeviceList(myDev);
                                if (oidForDeviceList.Length != 16)
                                    continue;

                                if (nTemp.Nodes != null)
                                {

                                    // Running total of channels over all unit-module triples;
                                    // after the loop it equals the highest channel the modules
                                    // cover.
                                    int iChanelId = 0;//元模块通道序号的增加
                                    List<byte[]> unitModuleList = new List<byte[]>();
                                    // Stays 1 when no parameter bytes exist. Parameter bytes
                                    // shorter than three give 0, which later matches neither the
                                    // single nor the multiple branch.
                                    int simpleNum = 1;
                                    if (myDev.bytSimpleParam != null)
                                    {
                                        byte[] bytSimpleParam = myDev.bytSimpleParam;
                                        if (bytSimpleParam.Length != 0)
                                        {
                                            // The parameters are read as 3-byte triples, and the
                                            // third byte of each is a channel count; leftover
                                            // bytes past a multiple of three are ignored. Example:
                                            // {1,1,4, 2,1,3} gives simpleNum 2 and entries
                                            // {1,1,4,4} and {2,1,3,7}, whose last byte is the
                                            // cumulative channel end.
                                            simpleNum = bytSimpleParam.Length / 3;
                                            for (int j = 0; j < simpleNum; j++)
                                            {
                                                iChanelId = iChanelId + bytSimpleParam[2 + j * 3];
                                                byte[] unitModule = new byte[4];
                                                Array.Copy(bytSimpleParam, j * 3, unitModule, 0, 3);
                                                unitModule[3] = (byte)(iChanelId);
                                                // Triples whose first byte is outside 1..21 are
                                                // dropped from the list, but their channel count was
                                                // already added to iChanelId.
                                                if (unitModule[0] >= 1 && unitModule[0] <= 21)
                                                    unitModuleList.Add(unitModule);
                                            }
                                        }
                                    }
                                    // One-based position of the current child among non-RCU
                                    // children. It advances once per child below and once more for
                                    // each skipped module in the IR branch.
                                    int iCountHDLRCU = 1;//对于HDLRCU要用该字段作判断
                                    foreach (TreeNode tChild in nTemp.Nodes)
                                    {
                                        //通道号，子网ID，设备ID
                                        if (HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(myDev.DeviceType))
                                        {
                                            // For RCU device types the child Name is a hex string:
                                            // characters 0-1 subnet, 2-3 device, 4-5 channel. For
                                            // example "0A1403" gives subnet 10, device 20, channel
                                            // 3.
                                            string strSid = tChild.Name;
                                            byte subNetID = Convert.ToByte(strSid.Substring(0, 2), 16);
                                            byte devID = Convert.ToByte(strSid.Substring(2, 2), 16);
                                            int iChanel = Convert.ToInt32(strSid.Substring(4, 2), 16);

                                            if (tChild.Checked)
                                            {
                                                UpdateSidListToDeviceList(myDev, oidForDeviceList, iChanel, tChild.Text, true, subNetID, devID);
                                            }
                                        }
                                        else
                                        {
                                            // These defaults of 1 reach the SID when no unit
                                            // module supplies values.
                                            byte unitModuleSubID = 1;
                                            byte unitModuleChanelID = 1;
                                            int iChanel = Convert.ToInt32(tChild.Name);
                                            int iChanelIdFlag = 0;
                                            // Channels numbered above the modules' cumulative
                                            // total skip both module-matching branches.
                                            iChanelIdFlag = Convert.ToInt16(tChild.Name);
                                            if (iChanelIdFlag <= iChanelId)
                                            {
                                                // With a single triple the list holds at most one
                                                // entry, so a checked child takes that module's
                                                // first two bytes as its ids.
                                                if (simpleNum == 1)
                                                {
                                                    for (int ii = 0; ii < unitModuleList.Count; ii++)
                                                    {
                                                        unitModuleSubID = unitModuleList[ii][0];
                                                        unitModuleChanelID = unitModuleList[ii][1];
                                                        iChanel = Convert.ToInt32(tChild.Name);
                                                        if (tChild.Checked)
                                                        {
                                                            UpdateSidListToDeviceList(myDev, oidForDeviceList, iChanel, tChild.Text, true, unitModuleSubID, unitModuleChanelID);
                                                        }
                                                    }
                                                }
                                                else if (simpleNum > 1)
                                                {
                                                    // With several triples the module is chosen by the
                                                    // child's position, not by its channel number. The
                                                    // first entry whose cumulative end is at least the
                                                    // position wins. With ends 4 and 7, position 5 fails
                                                    // the first entry and matches the second.
                                                    if (iCountHDLRCU <= iChanelId)
                                                    {
                                                        for (int ii = 0; ii < unitModuleList.Count; ii++)
                                                        {
                                                            if (iCountHDLRCU <= unitModuleList[ii][3])
                                                            {
                                                                unitModuleSubID = unitModuleList[ii][0];
                                                                unitModuleChanelID = unitModuleList[ii][1];
                                                                iChanel = Convert.ToInt32(tChild.Name);
                                                                // For the listed IR sender types, a module whose
                                                                // first byte is 3 is passed over: the position
                                                                // advances and the search moves to the next module.
                                                                // The child can therefore land on a later module.
                                                                if (HDLIRSenderDeviceType.HDOldIrModuleDeviceTypeLists.Contains(myDev.DeviceType) || HDLIRSenderDeviceType.HDNewIrModuleDeviceTypeLists.Contains(myDev.DeviceType))
                                                                    if (unitModuleSubID == 3)
                                                                    {
                                                                        iCountHDLRCU++;
                                                                        continue;
                                                                    }
                                                                if (tChild.Checked)
                                                                {
                                                                    UpdateSidListToDeviceList(myDev, oidForDeviceList, iChanel, tChild.Text, true, unitModuleSubID, unitModuleChanelID);
                                                                }
                                                                // The search stops at the first matching module, so
                                                                // a child is added at most once in this branch.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Without any unit module, a checked child is added
                                            // with false and the default or unchanged ids. Its
                                            // channel number comes from its Name.
                                            if (unitModuleList.Count == 0)
                                            {
                                                if (tChild.Checked)
                                                {
                                                    UpdateSidListToDeviceList(myDev, oidForDeviceList, iChanel, tChild.Text, false, unitModuleSubID, unitModuleChanelID);
                                                }
                                            }
                                            // Advances for every non-RCU child, checked or not, so
                                            // positions follow tree order.
                                            iCountHDLRCU++;
                                        }
                                    }
                                }
                            }
                            // These run once per checked device that passed the OID check, so a
                            // multi-device add raises the events and refreshes the view several
                            // times.
                            WYR_GatewayDelegateEvent.UpdateOidGatewayEvent(true);
                            WYR_GatewayDelegateEvent.UpdateSidGatewayEvent(true);
                            ShowDevicesOidOrSid();
                        }
                    }
                }
                else if (isOidOrSid == 2)
                {
                    // The target scene is the row of the current cell in dgvScenes. With no
                    // current cell the access throws and the outer catch ends the pass.
                    foreach (TreeNode nTemp in tvGWDevices.Nodes)
                    {
                        if (nTemp.Checked)
                        {
                            if (nTemp.Nodes != null)
                            {
                                foreach (TreeNode oChildNode in nTemp.Nodes)
                                {
                                    if (oChildNode.Checked)
                                    {
                                        string sSceneidTmp = dgvScenes.Rows[dgvScenes.CurrentCell.RowIndex].Cells[2].Value.ToString();
                                        // An empty group cell is filled with "255" in the grid
                                        // itself before it is read.
                                        if (dgvScenes.Rows[dgvScenes.CurrentCell.RowIndex].Cells[4].Value == null)
                                            dgvScenes.Rows[dgvScenes.CurrentCell.RowIndex].Cells[4].Value = "255";
                                        int iSceneGroupIDTmp = Convert.ToInt16(dgvScenes.Rows[dgvScenes.CurrentCell.RowIndex].Cells[4].Value);//场景隶属的组号
                                        // If the scene sid is not found, no function is added, but
                                        // the scene is still marked for saving below.
                                        GateWay.sceneObj mySceneObjTmp = myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp);
                                        if (mySceneObjTmp != null)
                                        {
                                            GateWay.FuncObj tempObject = new GateWay.FuncObj();
                                            tempObject.sid = oChildNode.Name;
                                            tempObject.status = new List<GateWay.statusObj>();
                                            GateWay.statusObj myStutus = new GateWay.statusObj();
                                            // The status depends on the SID's spk text: "sensor"
                                            // or "dryContact" gives enable=true, anything else
                                            // gives on_off=on. A child Name missing from SidLists
                                            // makes Find return null and the access throws, ending
                                            // the pass.
                                            if (myGateway.SidLists.objects.ToList().Find(p => p.sid == oChildNode.Name).spk.Contains("sensor") || myGateway.SidLists.objects.ToList().Find(p => p.sid == oChildNode.Name).spk.Contains("dryContact"))
                                            {
                                                myStutus.key = "enable";
                                                myStutus.value = "true";
                                            }
                                            else
                                            {
                                                myStutus.key = "on_off";
                                                myStutus.value = "on";
                                            }
                                            tempObject.status.Add(myStutus);
                                            tempObject.delay = "0";
                                            if (myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions == null)
                                                myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions = new List<GateWay.FuncObj>();
                                            // A SID already in the scene is skipped entirely,
                                            // including its grid row and the save mark.
                                            if (myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Find(p => p.sid == tempObject.sid) != null)
                                            {
                                                continue;
                                            }
                                            myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Add(tempObject);
                                            // Status text is built as key(value); per entry, e.g.
                                            // "on_off(on);".
                                            string sstatus = "";
                                            for (int ii = 0; ii < tempObject.status.Count; ii++)
                                            {
                                                sstatus = sstatus + tempObject.status[ii].key + "(" + tempObject.status[ii].value.ToString() + ");";
                                            }
                                            // New target row: running number, node text, sid,
                                            // status text and 0.
                                            object[] oObject ={ (dgvSceneTargets.Rows.Count + 1).ToString(), oChildNode.Text, oChildNode.Name,
                                            sstatus, 0 };
                                            dgvSceneTargets.Rows.Add(oObject);
                                        }
                                        // Each scene sid gets at most one save entry here: an
                                        // existing entry's flag is set again, otherwise a new one
                                        // is added.
                                        if (myGateway.ScenesListWhichOneNeedSave == null)
                                            myGateway.ScenesListWhichOneNeedSave = new List<GateWay.SceneListWhichNeedSave>();
                                        GateWay.SceneListWhichNeedSave myOneScenes = new GateWay.SceneListWhichNeedSave();
                                        myOneScenes.sid = sSceneidTmp;
                                        myOneScenes.isSaveScene = true;
                                        if (myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp) != null)
                                        {
                                            myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp).isSaveScene = true;
                                        }
                                        else
                                        {
                                            myGateway.ScenesListWhichOneNeedSave.Add(myOneScenes);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Clears check marks on top nodes and their direct children only, in both trees.
                try
                {
                    // The flag is raised for the programmatic unchecking and lowered both on
                    // success and in the catch.
                    bIsDealingProcess = true;
                    for (int ii = 0; ii < tvDevices.Nodes.Count; ii++)
                    {
                        tvDevices.Nodes[ii].Checked = false;
                        if (tvDevices.Nodes[ii].Nodes != null)
                        {
                            for (int jj = 0; jj < tvDevices.Nodes[ii].Nodes.Count; jj++)
                            {
                                tvDevices.Nodes[ii].Nodes[jj].Checked = false;
                            }
                        }
                    }
                    for (int ii = 0; ii < tvGWDevices.Nodes.Count; ii++)
                    {
                        tvGWDevices.Nodes[ii].Checked = false;
                        if (tvGWDevices.Nodes[ii].Nodes != null)
                        {
                            for (int jj = 0; jj < tvGWDevices.Nodes[ii].Nodes.Count; jj++)
                            {
                                tvGWDevices.Nodes[ii].Nodes[jj].Checked = false;
                            }
                        }
                    }
                    bIsDealingProcess = false;
                }
                catch
                {
                    bIsDealingProcess = false;
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to debug output; additions made before the failure
                // stay in the lists and grids.
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// On the area tab it deletes the selected space. Otherwise it deletes the selected grid
        /// rows as SIDs (mode 1) or OIDs (any other mode) after confirmation, then rebuilds
        /// dgvDevices from the remaining list.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl2.SelectedTab == tabArea)
                {
                    if (tvSpace.SelectedNode == null)
                        return;
                    // The node Name is the space uid set when the floor or room was created.
                    string sGuid = tvSpace.SelectedNode.Name;
                    GateWay.Spaces mySpace = myGateway.spacesInfo.objects.Where(p => p.uid == sGuid).FirstOrDefault();
                    if (mySpace != null)
                    {
                        myGateway.spacesInfo.objects.Remove(mySpace);
                        // Removing a space with a null or empty parent replaces the whole list
                        // with an empty one, so deleting a floor drops every space.
                        if (mySpace.parentId == null || mySpace.parentId == "")
                        {
                            myGateway.spacesInfo.objects = new List<GateWay.Spaces>();
                        }
                        // For a room, spaces whose parentId equals its uid are removed; only
                        // direct children are removed, not deeper descendants.
                        if (mySpace.parentId != null)
                        {
                            for (int i = 0; i < myGateway.spacesInfo.objects.Count; i++)
                            {
                                if (myGateway.spacesInfo.objects[i].parentId == mySpace.uid)
                                {
                                    myGateway.spacesInfo.objects.RemoveAt(i);
                                    // After a removal at a position above zero the index steps
                                    // back, so the next step examines the element that moved into
                                    // the freed slot.
                                    if (i > 0)
                                    {
                                        i--;
                                    }
                                }
                            }

                        }
                    }
                    // The tree node and its child nodes are removed even when no matching space
                    // was found.
                    tvSpace.SelectedNode.Remove();

                }
                else
                {
                    if (isOidOrSid == 1)
                    {
                        ObservableCollection<GateWay.sidObject> sidRemoveList = new ObservableCollection<GateWay.sidObject>();
                        // The confirmation text comes from the INI file; Cancel is the default
                        // button.
                        DialogResult mydialogresult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00004", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (mydialogresult == DialogResult.OK)
                        {
                            for (int i = 0; i < dgvDevices.SelectedRows.Count; i++)
                            {
                                // Column 12 holds the sid or oid, as placed there when the grid
                                // rows are built below.
                                string sSid = dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[12].Value.ToString();
                                GateWay.sidObject tmp = new GateWay.sidObject();
                                tmp.sid = sSid;
                                sidRemoveList.Add(tmp);
                                // Each sid is removed from the local list one by one. The
                                // collected list is then sent to the gateway in one DeleteSid
                                // call.
                                myGateway.SidLists.objects.Remove(myGateway.SidLists.objects.ToList().Find(P => P.sid == sSid));
                            }
                            myGateway.DeleteSid(sidRemoveList);
                            HDLUDP.TimeBetwnNext(10);
                        }
                    }
                    else
                    {
                        // Every mode other than 1, including 0 and 2, takes the OID path.
                        List<GateWay.oidObject> oidRemoveList = new List<GateWay.oidObject>();
                        DialogResult mydialogresult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00004", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (mydialogresult == DialogResult.OK)
                        {
                            for (int i = 0; i < dgvDevices.SelectedRows.Count; i++)
                            {
                                string sSid = dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[12].Value.ToString();
                                GateWay.oidObject tmp = new GateWay.oidObject();
                                tmp.oid = sSid;
                                oidRemoveList.Add(tmp);
                                myGateway.OidLists.objects.Remove(myGateway.OidLists.objects.Find(P => P.oid == sSid));
                            }
                            myGateway.DeleteOid(oidRemoveList); //由此可知Oid绑定的最小单位根本就是设备本身，直接删除OID就完了
                            HDLUDP.TimeBetwnNext(10);
                        }
                    }
                    // The grid rebuild and the events below also run when the user cancels the
                    // confirmation.
                    if (tvOidAndSid.Nodes == null)
                        return;
                    try
                    {
                        // Column visibility is reset to a common state first, then adjusted per
                        // mode; mode 2 leaves the grid cleared and empty.
                        subnetID.Visible = true;
                        deviceID.Visible = true;
                        channelID.Visible = true;
                        clCreationTime.Visible = false;
                        clOidOrSid.Visible = false;
                        clAreano.Visible = false;
                        this.importRemarkToolStripMenuItem.Visible = false;
                        dgvDevices.Rows.Clear();
                        if (isOidOrSid == 0)
                        {
                            panel9.Visible = false;
                            tsmiDeleteAllOid.Visible = true;
                            panel7.Visible = true;
                            panel8.Visible = false;
                            dgvDevices.Visible = true;
                            panel7.Dock = DockStyle.Fill;
                            dgvDevices.Dock = DockStyle.Fill;
                            dgvSceneTargets.Visible = false;
                            if (myGateway.OidLists == null || myGateway.OidLists.objects == null)
                                return;
                            smallType.Visible = false;
                            largeType.Visible = false;
                            chkbTest.Visible = false;
                            remark.ReadOnly = false;
                            int i = 1;
                            foreach (GateWay.oidObject temp in myGateway.OidLists.objects)
                            {
                                string sSubID = "N/A";
                                string sDevID = "N/A";
                                string sChlV = "N/A";
                                string sM2 = "N/A";
                                string sIDex = "N/A";
                                // Values that GetParamsFromOid does not fill keep "N/A".
                                GetParamsFromOid(temp.oid, ref sSubID, ref sDevID, ref sChlV, ref sM2, ref sIDex);
                                string netIds = "0xFF";
                                string subIds = "0xFF";
                                // Net and sub ids default to "0xFF", which the hex parse below
                                // turns into 255.
                                GetNetSubIdFromAddress(temp.addresses, temp.driver_code, ref netIds, ref subIds);
                                //没有备注的话应该显示 N/A
                                object[] oObject ={ i.ToString(), temp.device_name,
                                    Convert.ToInt16(netIds,16), Convert.ToInt16(subIds,16), null, sSubID, sDevID, sChlV, null, null, null, sIDex, temp.oid ,false};
                                // OID row: running number, device name, net and sub ids, parsed
                                // OID parts, the oid in column 12 and false in column 13.
                                dgvDevices.Rows.Add(oObject);
                                i++;
                            }
                        }
                        else if (isOidOrSid == 1)
                        {
                            this.importRemarkToolStripMenuItem.Visible = true;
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
                            // The area column is shown only when the form is not in speaker-panel
                            // mode.
                            if (!isSpeakerPanel)
                            {
                                clAreano.Visible = true;
                            }
                            if (myGateway.SidLists == null || myGateway.SidLists.objects == null)
                                return;
                            int i = 1;
                            foreach (GateWay.sidObject tmp in myGateway.SidLists.objects)
                            {
                                // Position text comes from the home bind list. For each bind
                                // object whose functions contain this SID, it is the room name,
                                // plus "(parent name)" when the room has a parent, e.g.
                                // "Kitchen(New Floor)". A later match overwrites an earlier one.
                                string sPostionNode = "";
                                {
                                    if (myGateway.myHomeBindList != null)
                                    {
                                        if (myGateway.myHomeBindList.objects != null)
                                        {
                                            string sUids = "";
                                            for (int j = 0; j < myGateway.myHomeBindList.objects.Count; j++)
                                            {
                                                if (myGateway.myHomeBindList.objects[j].functions != null)
                                                {
                                                    if (myGateway.myHomeBindList.objects[j].functions.Find(p => p.sid == tmp.sid) != null)
                                                    {
                                                        sUids = myGateway.myHomeBindList.objects[j].uid;//获取多级绑定房间的UID
                                                        if (myGateway.spacesInfo.objects.Find(P => P.uid == sUids) != null)
                                                        {
                                                            sPostionNode = myGateway.spacesInfo.objects.Find(p => p.uid == sUids).name;
                                                            if (myGateway.spacesInfo.objects.Find(p => p.uid == sUids).parentId != null)
                                                            {
                                                                // If the parent uid is not in spacesInfo, Find
                                                                // yields null and .name throws. The surrounding
                                                                // empty catch then stops the rebuild with the rows
                                                                // added so far.
                                                                string sPostionNodeTMP = myGateway.spacesInfo.objects.Find(p => p.uid == myGateway.spacesInfo.objects.Find(qp => qp.uid == sUids).parentId).name;
                                                                sPostionNode = sPostionNode + "(" + sPostionNodeTMP + ")";

                                                            }
                                                        }
                                                        else
                                                        {
                                                            sPostionNode = sPostionNode ?? "";
                                                            //删除空房间的逻辑,由Spaces.inf进行删除
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // SID row: running number, name, blank net and sub, the sid in
                                // column 12, false, and the position text in column 14.
                                object[] oObject ={ i.ToString(), tmp.name, "","",
                                    null, null, null, null, null, null, null, null, tmp.sid ,false,sPostionNode};
                                dgvDevices.Rows.Add(oObject);
                                i++;
                            }
                        }
                    }
                    catch
                    {
                    }

                    WYR_GatewayDelegateEvent.UpdateOidGatewayEvent(true);
                    WYR_GatewayDelegateEvent.UpdateSidGatewayEvent(true);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清空网关所有的OID SID统一用新方法deleteSID和OID就可以了，无论是单个删除还是批量删除多个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // After confirmation, SIDs and OIDs are deleted with no list argument and a pause
            // after each. The list is then reloaded from the gateway, and the grid is cleared
            // after the reload call returns.
            try
            {
                DialogResult mydialogresult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00004", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (mydialogresult == DialogResult.OK)
                {
                    myGateway.DeleteSid();
                    HDLUDP.TimeBetwnNext(100);
                    myGateway.DeleteOid();
                    HDLUDP.TimeBetwnNext(100);
                    btnGetDeviceFromGateWay_Click(null, null);
                    dgvDevices.Rows.Clear();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加楼层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddParamName_Click(object sender, EventArgs e)
        {
            // A missing gateway object is created so the floor can be stored.
            if (myGateway == null)
                myGateway = new GateWay();
            try
            {
                if (myGateway.spacesInfo == null)
                    myGateway.spacesInfo = new GateWay.SpacesInfo();
                // Switches to the first tab before the single-floor check, so the tab changes even
                // when no floor is added.
                tabControl2.SelectedIndex = 0;
                if (myGateway.spacesInfo.objects != null)
                {
                    bool hadFloor = false;
                    // Only one floor is allowed: any space with a null parentId ends the handler.
                    // A space with an empty-string parent does not count as a floor.
                    for (int i = 0; i < myGateway.spacesInfo.objects.Count; i++)
                    {
                        if (myGateway.spacesInfo.objects[i].parentId == null)
                            hadFloor = true;
                    }
                    if (hadFloor)
                        return;
                }
                // The same GUID is the tree node key and the space uid; rename and delete map
                // nodes to spaces through it.
                string sSpaceGuid = System.Guid.NewGuid().ToString();
                tvSpace.Nodes.Add(sSpaceGuid, "New Floor");
                GateWay.Spaces spaceTmp = new GateWay.Spaces();
                spaceTmp.name = "New Floor";
                spaceTmp.parentId = null;
                spaceTmp.uid = sSpaceGuid;
                if (myGateway.spacesInfo.objects == null)
                    myGateway.spacesInfo.objects = new List<GateWay.Spaces>();
                myGateway.spacesInfo.objects.Add(spaceTmp);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加房间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddZone_Click(object sender, EventArgs e)
        {
            // Adds a child space under the selected node, with parentId set to that node's Name
            // (its uid).
            if (tvSpace.SelectedNode == null)
                return;
            try
            {
                TreeNode t = tvSpace.SelectedNode;
                // With myGateway null, the access throws and the catch shows the exception
                // message.
                if (myGateway.spacesInfo == null)
                    myGateway.spacesInfo = new GateWay.SpacesInfo();
                GateWay.Spaces space = new GateWay.Spaces();
                // A child of a top-level node is typed FLOOR; children of deeper nodes are typed
                // ROOM.
                if (tvSpace.SelectedNode.Level == 0)
                    space.roomType = "FLOOR";
                else
                    space.roomType = "ROOM";
                space.uid = System.Guid.NewGuid().ToString();
                space.name = "New Room";
                space.parentId = t.Name;
                t.Nodes.Add(space.uid, "New Room");
                while (t.Parent != null)
                {
                    t = t.Parent;
                }
                if (myGateway.spacesInfo.objects == null)
                    myGateway.spacesInfo.objects = new List<GateWay.Spaces>();
                myGateway.spacesInfo.objects.Add(space);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void btnDeleteZone_Click(object sender, EventArgs e)
        {
            // Sends the space configuration, then the room bindings, then the AI+ driver
            // configuration, with pauses between them. No catch is present, so exceptions reach
            // the caller.
            isResetGateway = false;
            myGateway.ConfigGateWaySpace(device_mac);
            HDLUDP.TimeBetwnNext(200);
            myGateway.addRoomBindCover();
            HDLUDP.TimeBetwnNext(300);
            //设置或解除房间绑定
            myGateway.myAddDeviceDBToGWDriverAiPlus.driver_name = "AI+"; //由原测试的AI替换成AI+
            // Each send gets a fresh message id and a millisecond Unix timestamp.
            myGateway.myAddDeviceDBToGWDriverAiPlus.id = myGateway.getMessageID();
            myGateway.myAddDeviceDBToGWDriverAiPlus.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();//最新的相关规定是13位时间戳
            // A missing or empty project id becomes "ProjectAiPlus_" followed by the gateway MAC.
            if (myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId == null || myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId == "")//若无则用网关的物理地址新建一个
                myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId = "ProjectAiPlus" + "_" + myGateway.objects.device_mac;
            myGateway.FinalTcpSendArray(myGateway.myAddDeviceDBToGWDriverAiPlus, GateWay.editDriverconfigTopic, false);//重新布置这一行代码是关键
        }

        private void tvSpace_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Starts label editing, which ends in tvSpace_AfterLabelEdit.
            e.Node.BeginEdit();
        }

        /// <summary>
        /// 修改楼层或房间名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvSpace_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (tvSpace.SelectedNode == null)
                return;
            try
            {
                // A null Label means the edit ended without a change.
                if (e.Label == null)
                    return;
                if (e.Label != null)
                {
                    // The limit is measured in bytes after HDLUDP.StringToByte, not in characters;
                    // longer names cancel the edit and keep the old label.
                    if (HDLUDP.StringToByte(e.Label).Length > 20)
                    {
                        e.CancelEdit = true;
                        return;
                    }
                }
                // The space is looked up by the edited node's uid. If none matches, the access
                // throws and the catch leaves the tree showing the new label while the stored name
                // stays unchanged.
                string sNewName = e.Label;
                if (tvSpace.SelectedNode.Index == 0 && tvSpace.SelectedNode.Level == 0)
                {
                    GateWay.Spaces myFloor = myGateway.spacesInfo.objects.Where(p => p.uid == e.Node.Name).FirstOrDefault();
                    myFloor.name = sNewName;
                }
                else
                {
                    GateWay.Spaces myRoom = myGateway.spacesInfo.objects.Where(p => p.uid == e.Node.Name).FirstOrDefault();
                    myRoom.name = sNewName;
                }
                e.Node.EndEdit(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取按钮的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetScene_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates the fetch to btnRef4_Click; on an exception the button is re-enabled.
                btnRef4_Click(null, null);
            }
            catch
            {
                btnGetScene.Enabled = true;
            }
        }

        /// <summary>
        /// 创建场景只是在原有的场景对象列表后面追加一个组合场景而已，删除场景可以删除原有的场景对象trscenecontrol.inf按钮获取即可，看来原厂的代码也不是完美的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreatScene_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvScenes.Rows.Count > 0)
                {
                    // At 256 or more scene rows a message is shown and no scene is created.
                    if (dgvScenes.Rows.Count >= 256)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00000", ""));
                        return;
                    }
                }
                tabControl2.SelectedIndex = 2;
                // When myGateway is null, the later access throws and the empty catch ends the
                // handler silently.
                if (myGateway != null)
                    if (myGateway.SceneLists == null)
                        myGateway.SceneLists = new GateWay.sceneLists();
                // With nothing selected, the first group entry is used.
                if (cbSceneGroupID.SelectedIndex < 0)
                    cbSceneGroupID.SelectedIndex = 0;
                int iSceneGroupID = Convert.ToInt16(cbSceneGroupID.Text);
                if (myGateway.SceneLists.objects == null)
                    myGateway.SceneLists.objects = new List<GateWay.sceneObj>();
                GateWay.sceneObj tempScene = new GateWay.sceneObj();
                tempScene.sid = FormingNewSceneid();
                // The name takes 4 characters starting 8 from the end of the sid; a 24-character
                // sid gives characters 16 to 19.
                tempScene.name = "Scene No:" + tempScene.sid.Substring(tempScene.sid.Length - 8, 4);//2字节分驱动模块编码+2字节场景编码，场景名字最后加实际的场景编码方便以后管理场景
                tempScene.delay = "0";//10辐场景的强制延时由1变为0意味以后硬件产品场景通过Aiplus平台来操作，非恐怖片影片播放和语音控制再也不需要那样延时了
                tempScene.group = "255";//默认不隶属统一分组，有界面界面输入设定
                tempScene.functions = new List<GateWay.FuncObj>();
                myGateway.SceneLists.objects.Add(tempScene);
                // A new save entry is always added, since the scene sid is newly formed.
                if (myGateway.ScenesListWhichOneNeedSave == null)
                    myGateway.ScenesListWhichOneNeedSave = new List<GateWay.SceneListWhichNeedSave>();
                GateWay.SceneListWhichNeedSave myOneScenes = new GateWay.SceneListWhichNeedSave();
                myOneScenes.sid = tempScene.sid;
                myOneScenes.isSaveScene = true;
                myGateway.ScenesListWhichOneNeedSave.Add(myOneScenes);
                // The last column parses sid characters 20 to 23 as hex, e.g. "00FF" gives 255.
                // This needs a sid of at least 24 characters, otherwise Substring throws and the
                // catch drops the row after the scene was already added.
                object[] oObject = new object[]{ (dgvScenes.Rows.Count + 1).ToString(), tempScene.name,tempScene.sid,tempScene.delay.ToString(), tempScene.group,
                    Convert.ToInt16(tempScene.sid.Substring(20,4),16).ToString() };
                dgvScenes.Rows.Add(oObject);
            }
            catch
            {
            }

        }

    }
}
